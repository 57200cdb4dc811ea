/*
 * A DevExpress scrollable panel that docks to fill its parent from either constructor. The second
 * constructor also adds the panel to a designer container. Dispose releases the private component
 * container before the base panel.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.Utils;
namespace FenbeNor.BaseControls.Controls
{
    public class TxScrollableControl : XtraScrollableControl
    {
        private IContainer components;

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
        public TxScrollableControl()
            : base()
        {
            this.InitializeComponent();
            // Fill docking makes the panel take its parent's whole client area and follow its
            // size.
            Dock = DockStyle.Fill;
            
        }
        public TxScrollableControl(IContainer container)
        {
            /// Required for Windows.Forms Class Composition Designer support
            container.Add(this);

            this.InitializeComponent();
            Dock = DockStyle.Fill;
        }
    }
}
