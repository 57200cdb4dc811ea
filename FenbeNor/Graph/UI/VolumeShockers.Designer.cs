namespace FenbeNor.Graph.UI
{
    partial class VolumeShockers
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(10);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VolumeShockers));
            this.btnRefreshUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.lblUpdateTime = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // btnRefreshUpdate
            // 
            this.btnRefreshUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshUpdate.Image")));
            this.btnRefreshUpdate.Location = new System.Drawing.Point(42, 75);
            this.btnRefreshUpdate.Name = "btnRefreshUpdate";
            this.btnRefreshUpdate.Size = new System.Drawing.Size(24, 20);
            this.btnRefreshUpdate.TabIndex = 44;
            this.btnRefreshUpdate.ToolTip = "Refresh";
            // 
            // lblUpdateTime
            // 
            this.lblUpdateTime.Location = new System.Drawing.Point(42, 56);
            this.lblUpdateTime.Name = "lblUpdateTime";
            this.lblUpdateTime.Size = new System.Drawing.Size(67, 13);
            this.lblUpdateTime.TabIndex = 45;
            this.lblUpdateTime.Text = "Last updated:";
            // 
            // VolumeShockers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnRefreshUpdate);
            this.Controls.Add(this.lblUpdateTime);
            this.Name = "VolumeShockers";
            this.Load += new System.EventHandler(this.VolumeShockers_Load);
            this.Resize += new System.EventHandler(this.VolumeShockers_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnRefreshUpdate;
        private DevExpress.XtraEditors.LabelControl lblUpdateTime;
    }
}
