/*
 * Subclasses BarManager without added behaviour: both constructors defer to the base, and Dispose
 * releases the designer container before the base manager.
 */
using DevExpress.XtraBars;
using System.Drawing;

namespace FenbeNor.BaseControls.Controls
{
    [ToolboxBitmap(typeof(BarManager))]
    public class TxBarManager : DevExpress.XtraBars.BarManager
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #endregion

        #region Constructor
        public TxBarManager()
            : base()
        {
        }

        /// <summary>
        /// Hands the container to the BarManager constructor so the manager joins the form's
        /// components, as the designer expects.
        /// </summary>
        public TxBarManager(System.ComponentModel.IContainer container)
            : base((System.ComponentModel.IContainer)container)
        {
        }
        #endregion
    }
}
