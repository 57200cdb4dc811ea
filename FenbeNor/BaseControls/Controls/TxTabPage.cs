/*
 * An XtraTabPage that starts with zero padding, so controls docked inside reach the page's edges.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraTab;

namespace FenbeNor.BaseControls.Controls
{
    [System.Drawing.ToolboxBitmap(typeof(XtraTabPage))]
    public class TxTabPage : DevExpress.XtraTab.XtraTabPage
	{
        private System.ComponentModel.IContainer components = null;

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

        public TxTabPage()
        {
            // Set after the base constructor, replacing any default padding the base page applies.
            this.Padding = new Padding(0);
           

        }

	}
}
