namespace FenbeNor.RestoreApplication
{
    using FenbeNor.RestoreApplication.Properties;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class frmMain : Form
    {

        #region private

        private IContainer components;
        private Button btnRestore;
        private Button btnClose;
        private TxProgressBar pbRestoreStatus;
        private Label lblStatus;

        #endregion private
      
        #region protected

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion protected
      
        #region private

        private void InitializeComponent()
        {
            this.btnRestore = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.pbRestoreStatus = new FenbeNor.RestoreApplication.TxProgressBar();
            this.SuspendLayout();

            // btnRestore
            this.btnRestore.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRestore.Image = Resources.refresh;
            this.btnRestore.Location = new System.Drawing.Point(352, 34);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(26, 23);
            this.btnRestore.TabIndex = 1;
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);

            // btnClose
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Image = Resources.cross_circle_frame;
            this.btnClose.Location = new System.Drawing.Point(384, 34);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(28, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);

            //lblStatus
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(5, 15);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(43, 13);
            this.lblStatus.TabIndex = 5;
            this.lblStatus.Text = "Status :";

            //pbRestoreStatus
            this.pbRestoreStatus.CustomText = null;
            this.pbRestoreStatus.DisplayStyle = FenbeNor.RestoreApplication.ProgressBarDisplayText.Percentage;
            this.pbRestoreStatus.Location = new System.Drawing.Point(8, 34);
            this.pbRestoreStatus.Name = "pbRestoreStatus";
            this.pbRestoreStatus.Size = new System.Drawing.Size(338, 23);
            this.pbRestoreStatus.TabIndex = 4;

            // frmMain
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(417, 67);
            this.ControlBox = false;
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.pbRestoreStatus);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnRestore);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmMain";
            this.Text = "Restore Application";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion private
     
    }
}
