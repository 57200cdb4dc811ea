#pragma warning disable 1591, 1573

namespace FenbeNor.BaseUI.DALVEVIK.Market
{
    partial class XtraTicker 
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && ( components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.MyWorker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // MyWorker
            // 
            this.MyWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.MyWorker_DoWork);
            this.MyWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.MyWorker_RunWorkerCompleted);
            // 
            // XtraTicker 
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "XtraTicker";
            this.Load += new System.EventHandler(this.XtraTicker_Load);
            this.Resize += new System.EventHandler(this.XtraTicker_Resize);
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.BackgroundWorker MyWorker;
#pragma warning restore 1591
    }
}
