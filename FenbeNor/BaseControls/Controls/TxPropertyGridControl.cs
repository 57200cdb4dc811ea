/*
 * A DevExpress property grid that adds only a private component container: the constructor creates
 * it through InitializeComponent, and Dispose releases it before the base grid when disposing is
 * true.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Permissions;
using Microsoft.Win32.SafeHandles;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using System.Drawing.Design;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraEditors.Repository;
namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// Represents a TxPropertyGridControl UI control which inherit all functionality of DevExpress.XtraVerticalGrid.PropertyGridControl
    /// </summary>
    public class TxPropertyGridControl : PropertyGridControl
    {
        private IContainer components;

        public TxPropertyGridControl()
            : base()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The null check matters only if InitializeComponent did not run; releasing the container
        /// first leaves the base grid's own teardown for last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
