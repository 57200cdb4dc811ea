using DevExpress.XtraEditors;

namespace FenbeNor.BaseUI.Common
{
    partial class TxPdfViewer
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TxPdfViewer));
            this.axAcroPDFviewer = new AxAcroPDFLib.AxAcroPDF();
            ((System.ComponentModel.ISupportInitialize)(this.axAcroPDFviewer)).BeginInit();
            this.SuspendLayout();
            // 
            // axAcroPDFviewer
            // 
            this.axAcroPDFviewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axAcroPDFviewer.Enabled = true;
            this.axAcroPDFviewer.Location = new System.Drawing.Point(0, 0);
            this.axAcroPDFviewer.Name = "axAcroPDFviewer";
            this.axAcroPDFviewer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axAcroPDFviewer.OcxState")));
            this.axAcroPDFviewer.Size = new System.Drawing.Size(150, 150);
            this.axAcroPDFviewer.TabIndex = 0;
            // 
            // TxPdfViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.axAcroPDFviewer);
            this.Name = "TxPdfViewer";
            ((System.ComponentModel.ISupportInitialize)(this.axAcroPDFviewer)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private AxAcroPDFLib.AxAcroPDF axAcroPDFviewer;

    }
}
