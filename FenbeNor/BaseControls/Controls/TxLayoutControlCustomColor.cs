/*
 * A DevExpress layout control whose only change from the base is that its layout work goes through
 * TxLayoutControlImplementor, which the implementor factory override returns.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Win32;
using DevExpress.XtraLayout;


namespace FenbeNor.BaseControls.Controls
{
    public class TxLayoutControlCustomColor : DevExpress.XtraLayout.LayoutControl 
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// components is disposed only once it exists; InitializeComponent is the sole place that
        /// creates it.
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
            components = new System.ComponentModel.Container();
        }

        #region Constructors

        public TxLayoutControlCustomColor() {}

        protected override DevExpress.XtraLayout.LayoutControlImplementor CreateILayoutControlImplementorCore()
        {
            return new TxLayoutControlImplementor(this);
        }
        #endregion
    }
}
