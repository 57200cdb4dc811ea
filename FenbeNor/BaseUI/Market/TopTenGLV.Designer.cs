namespace FenbeNor.BaseUI.Market
{
    partial class TopTenGLV
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TopTenGLV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TopTenGLV";
            this.Size = new System.Drawing.Size(900, 351);
            this.Load += new System.EventHandler(this.TopTenGLV_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
