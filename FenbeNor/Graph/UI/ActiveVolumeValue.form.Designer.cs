namespace FenbeNor.Graph.UI
{
    partial class frmActiveVolumeValue
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmActiveVolumeValue));
            this.MyActiveVolumeValue = new ActiveVolumeValue();
            this.SuspendLayout();
            // 
            // MyActiveVolumeValue
            // 
            this.MyActiveVolumeValue.EnableCharts = false;
            this.MyActiveVolumeValue.EnableLaunchQuote = true;
            this.MyActiveVolumeValue.Location = new System.Drawing.Point(0, 0);
            this.MyActiveVolumeValue.Name = "MyActiveVolumeValue";
            this.MyActiveVolumeValue.Size = new System.Drawing.Size(400, 350);
            this.MyActiveVolumeValue.TabIndex = 0;
            this.MyActiveVolumeValue.EnableSinglePage = false;
            // 
            // frmActiveVolumeValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 366);
            this.Controls.Add(this.MyActiveVolumeValue);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmActiveVolumeValue";
            this.Text = "Active Volume";
            this.Activated += new System.EventHandler(this.frmActiveVolumeValue_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmActiveVolumeValue_FormClosed);
            this.Load += new System.EventHandler(this.frmActiveVolumeValue_Load);
            this.Shown += new System.EventHandler(this.frmActiveVolumeValue_Shown);
            this.Resize += new System.EventHandler(this.frmActiveVolumeValue_Resize);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabPage xtpValue;
        private DevExpress.XtraTab.XtraTabPage xtpVolume;
        private ActiveVolumeValue MyActiveVolumeValue;
    }
}
