/*
 * Extends the DevExpress ProgressPanel with only a component container. Both constructors create
 * it, and the container overload first registers the panel so that disposing that container
 * disposes it too. Dispose releases the container before the base cleanup.
 */
using DevExpress.XtraWaitForm;

namespace FenbeNor.BaseControls.Controls
{
    public class ProgressStatusPanel : ProgressPanel
    {
        #region Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        public ProgressStatusPanel()
        {
            this.InitializeComponent();

        }

        public ProgressStatusPanel(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();

        }
    }

}
