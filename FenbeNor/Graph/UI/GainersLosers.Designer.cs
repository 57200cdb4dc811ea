namespace FenbeNor.Graph.UI
{
    partial class GainersLosers
    {
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GainersLosers));
            this.MyLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.MyXtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.gridSummary = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgSummary = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgGainersLosers = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblSummaryTime = new DevExpress.XtraEditors.LabelControl();
            this.btnRefreshSummary = new DevExpress.XtraEditors.SimpleButton();
            this.lblUpdateTime = new DevExpress.XtraEditors.LabelControl();
            this.btnRefreshUpdate = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.MyLayoutControl)).BeginInit();
            this.MyLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MyXtraTabControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgGainersLosers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // MyLayoutControl
            // 
            this.MyLayoutControl.Controls.Add(this.MyXtraTabControl);
            this.MyLayoutControl.Controls.Add(this.gridSummary);
            this.MyLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MyLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.MyLayoutControl.Name = "MyLayoutControl";
            this.MyLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(442, 136, 250, 350);
            this.MyLayoutControl.Root = this.layoutControlGroup1;
            this.MyLayoutControl.Size = new System.Drawing.Size(400, 350);
            this.MyLayoutControl.TabIndex = 0;
            this.MyLayoutControl.Text = "layoutControl1";
            // 
            // MyXtraTabControl
            // 
            this.MyXtraTabControl.Location = new System.Drawing.Point(5, 124);
            this.MyXtraTabControl.Name = "MyXtraTabControl";
            this.MyXtraTabControl.Size = new System.Drawing.Size(390, 221);
            this.MyXtraTabControl.TabIndex = 1;
            // 
            // gridSummary
            // 
            this.gridSummary.Location = new System.Drawing.Point(5, 24);
            this.gridSummary.MainView = this.gridView1;
            this.gridSummary.Name = "gridSummary";
            this.gridSummary.Size = new System.Drawing.Size(390, 71);
            this.gridSummary.TabIndex = 4;
            this.gridSummary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridSummary;
            this.gridView1.Name = "gridView1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgSummary,
            this.lcgGainersLosers});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(400, 350);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lcgSummary
            // 
            this.lcgSummary.CustomizationFormText = "Market Summary";
            this.lcgSummary.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.lcgSummary.Location = new System.Drawing.Point(0, 0);
            this.lcgSummary.Name = "lcgSummary";
            this.lcgSummary.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgSummary.Size = new System.Drawing.Size(400, 100);
            this.lcgSummary.Text = "Market Summary";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridSummary;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 75);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 75);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(394, 75);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // lcgGainersLosers
            // 
            this.lcgGainersLosers.CustomizationFormText = "Gainers Losers";
            this.lcgGainersLosers.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.lcgGainersLosers.Location = new System.Drawing.Point(0, 100);
            this.lcgGainersLosers.Name = "lcgGainersLosers";
            this.lcgGainersLosers.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgGainersLosers.Size = new System.Drawing.Size(400, 250);
            this.lcgGainersLosers.Text = "Gainers Losers";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.MyXtraTabControl;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(394, 225);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // lblSummaryTime
            // 
            this.lblSummaryTime.Location = new System.Drawing.Point(167, 5);
            this.lblSummaryTime.Name = "lblSummaryTime";
            this.lblSummaryTime.Size = new System.Drawing.Size(67, 13);
            this.lblSummaryTime.TabIndex = 31;
            this.lblSummaryTime.Text = "Last updated:";
            // 
            // btnRefreshSummary
            // 
            this.btnRefreshSummary.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshSummary.Image")));
            this.btnRefreshSummary.Location = new System.Drawing.Point(363, 4);
            this.btnRefreshSummary.Name = "btnRefreshSummary";
            this.btnRefreshSummary.Size = new System.Drawing.Size(24, 20);
            this.btnRefreshSummary.TabIndex = 32;
            // 
            // lblUpdateTime
            // 
            this.lblUpdateTime.Location = new System.Drawing.Point(167, 114);
            this.lblUpdateTime.Name = "lblUpdateTime";
            this.lblUpdateTime.Size = new System.Drawing.Size(67, 13);
            this.lblUpdateTime.TabIndex = 34;
            this.lblUpdateTime.Text = "Last updated:";
            // 
            // btnRefreshUpdate
            // 
            this.btnRefreshUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshUpdate.Image")));
            this.btnRefreshUpdate.Location = new System.Drawing.Point(363, 110);
            this.btnRefreshUpdate.Name = "btnRefreshUpdate";
            this.btnRefreshUpdate.Size = new System.Drawing.Size(24, 20);
            this.btnRefreshUpdate.TabIndex = 35;
            // 
            // GainersLosers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnRefreshUpdate);
            this.Controls.Add(this.lblUpdateTime);
            this.Controls.Add(this.btnRefreshSummary);
            this.Controls.Add(this.lblSummaryTime);
            this.Controls.Add(this.MyLayoutControl);
            this.Name = "GainersLosers";
            this.Size = new System.Drawing.Size(400, 350);
            this.Load += new System.EventHandler(this.GainersLosers_Load);
            this.Resize += new System.EventHandler(this.GainersLosers_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.MyLayoutControl)).EndInit();
            this.MyLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MyXtraTabControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgGainersLosers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraLayout.LayoutControl MyLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraGrid.GridControl gridSummary;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraTab.XtraTabControl MyXtraTabControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup lcgSummary;
        private DevExpress.XtraLayout.LayoutControlGroup lcgGainersLosers;
        private DevExpress.XtraEditors.LabelControl lblSummaryTime;
        private DevExpress.XtraEditors.SimpleButton btnRefreshSummary;
        private DevExpress.XtraEditors.LabelControl lblUpdateTime;
        private DevExpress.XtraEditors.SimpleButton btnRefreshUpdate;
    }
}
