using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// Exposed in the designer toolbox with the standard browser icon.
    /// </summary>
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(System.Windows.Forms.WebBrowser))]
    public class TxWebBrowser : System.Windows.Forms.WebBrowser
    {
        /// <summary>
        /// Nothing in this class calls InitializeComponent, so this stays null and Dispose only
        /// runs the base cleanup.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public TxWebBrowser()
            : base()
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

    }
}
