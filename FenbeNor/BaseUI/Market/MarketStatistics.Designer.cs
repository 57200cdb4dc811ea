namespace FenbeNor.BaseUI.Market
{
    partial class MarketStatistics
    {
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
            FenbeNor.CacheManager.CacheManager.DisposeAllChilds(this);
            if (disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MarketStatistics));
            this.lc_MarketStat = new DevExpress.XtraLayout.LayoutControl();
            this.grcSummary = new DevExpress.XtraEditors.GroupControl();
            this.gridSummary = new DevExpress.XtraGrid.GridControl();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnRefreshSummary = new DevExpress.XtraEditors.SimpleButton();
            this.lblSummaryTime = new DevExpress.XtraEditors.LabelControl();
            this.MyXtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtpGainers = new DevExpress.XtraTab.XtraTabPage();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.grcBseGainers = new DevExpress.XtraEditors.GroupControl();
            this.btnBseGainersGrid = new DevExpress.XtraEditors.SimpleButton();
            this.gridBseGainers = new DevExpress.XtraGrid.GridControl();
            this.gridViewBseGainers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnBseGainersPie = new DevExpress.XtraEditors.SimpleButton();
            this.grcNseGainers = new DevExpress.XtraEditors.GroupControl();
            this.btnNseGainersGrid = new DevExpress.XtraEditors.SimpleButton();
            this.gridNseGainers = new DevExpress.XtraGrid.GridControl();
            this.gridViewNseGainers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnNseGainersPie = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtpLosers = new DevExpress.XtraTab.XtraTabPage();
            this.txLayoutControl2 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.grcBseLosers = new DevExpress.XtraEditors.GroupControl();
            this.btnBseLosersGrid = new DevExpress.XtraEditors.SimpleButton();
            this.gridBseLosers = new DevExpress.XtraGrid.GridControl();
            this.gridViewBseLosers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnBseLosersPie = new DevExpress.XtraEditors.SimpleButton();
            this.grcNseLosers = new DevExpress.XtraEditors.GroupControl();
            this.btnNseLosersGrid = new DevExpress.XtraEditors.SimpleButton();
            this.gridNseLosers = new DevExpress.XtraGrid.GridControl();
            this.gridViewNseLosers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnNseLosersPie = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcg_MarketStat = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lCI_MarketSummary = new DevExpress.XtraLayout.LayoutControlItem();
            this.lCI_GainersLosers = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.lc_MarketStat)).BeginInit();
            this.lc_MarketStat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grcSummary)).BeginInit();
            this.grcSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyXtraTabControl)).BeginInit();
            this.MyXtraTabControl.SuspendLayout();
            this.xtpGainers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grcBseGainers)).BeginInit();
            this.grcBseGainers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBseGainers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBseGainers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grcNseGainers)).BeginInit();
            this.grcNseGainers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridNseGainers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewNseGainers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.xtpLosers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl2)).BeginInit();
            this.txLayoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grcBseLosers)).BeginInit();
            this.grcBseLosers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBseLosers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBseLosers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grcNseLosers)).BeginInit();
            this.grcNseLosers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridNseLosers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewNseLosers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_MarketStat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lCI_MarketSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lCI_GainersLosers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // lc_MarketStat
            // 
            this.lc_MarketStat.Controls.Add(this.grcSummary);
            this.lc_MarketStat.Controls.Add(this.MyXtraTabControl);
            this.lc_MarketStat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lc_MarketStat.Location = new System.Drawing.Point(0, 0);
            this.lc_MarketStat.Name = "lc_MarketStat";
            this.lc_MarketStat.Root = this.lcg_MarketStat;
            this.lc_MarketStat.Size = new System.Drawing.Size(590, 409);
            this.lc_MarketStat.TabIndex = 0;
            this.lc_MarketStat.Text = "layoutControl1";
            // 
            // grcSummary
            // 
            this.grcSummary.Controls.Add(this.gridSummary);
            this.grcSummary.Controls.Add(this.btnRefreshSummary);
            this.grcSummary.Controls.Add(this.lblSummaryTime);
            this.grcSummary.Location = new System.Drawing.Point(0, 0);
            this.grcSummary.Name = "grcSummary";
            this.grcSummary.Size = new System.Drawing.Size(590, 107);
            this.grcSummary.TabIndex = 2;
            this.grcSummary.Text = "Market Summary";
            // 
            // gridSummary
            // 
            this.gridSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSummary.Location = new System.Drawing.Point(2, 21);
            this.gridSummary.MainView = this.gridView3;
            this.gridSummary.Name = "gridSummary";
            this.gridSummary.Size = new System.Drawing.Size(586, 84);
            this.gridSummary.TabIndex = 33;
            this.gridSummary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3});
            // 
            // gridView3
            // 
            this.gridView3.GridControl = this.gridSummary;
            this.gridView3.Name = "gridView3";
            // 
            // btnRefreshSummary
            // 
            this.btnRefreshSummary.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshSummary.Image")));
            this.btnRefreshSummary.Location = new System.Drawing.Point(539, 0);
            this.btnRefreshSummary.Name = "btnRefreshSummary";
            this.btnRefreshSummary.Size = new System.Drawing.Size(24, 20);
            this.btnRefreshSummary.TabIndex = 31;
            // 
            // lblSummaryTime
            // 
            this.lblSummaryTime.Location = new System.Drawing.Point(267, 3);
            this.lblSummaryTime.Name = "lblSummaryTime";
            this.lblSummaryTime.Size = new System.Drawing.Size(67, 13);
            this.lblSummaryTime.TabIndex = 30;
            this.lblSummaryTime.Text = "Last updated:";
            // 
            // MyXtraTabControl
            // 
            this.MyXtraTabControl.Location = new System.Drawing.Point(0, 107);
            this.MyXtraTabControl.Name = "MyXtraTabControl";
            this.MyXtraTabControl.SelectedTabPage = this.xtpGainers;
            this.MyXtraTabControl.Size = new System.Drawing.Size(590, 302);
            this.MyXtraTabControl.TabIndex = 2;
            this.MyXtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtpGainers,
            this.xtpLosers});
            // 
            // xtpGainers
            // 
            this.xtpGainers.Controls.Add(this.txLayoutControl1);
            this.xtpGainers.Name = "xtpGainers";
            this.xtpGainers.Size = new System.Drawing.Size(584, 274);
            this.xtpGainers.Text = "Gainers";
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.grcBseGainers);
            this.txLayoutControl1.Controls.Add(this.grcNseGainers);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(584, 274);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // grcBseGainers
            // 
            this.grcBseGainers.Controls.Add(this.btnBseGainersGrid);
            this.grcBseGainers.Controls.Add(this.gridBseGainers);
            this.grcBseGainers.Controls.Add(this.btnBseGainersPie);
            this.grcBseGainers.Location = new System.Drawing.Point(294, 2);
            this.grcBseGainers.Name = "grcBseGainers";
            this.grcBseGainers.Size = new System.Drawing.Size(288, 270);
            this.grcBseGainers.TabIndex = 2;
            this.grcBseGainers.Text = "BSE";
            // 
            // btnBseGainersGrid
            // 
            this.btnBseGainersGrid.Image = ((System.Drawing.Image)(resources.GetObject("btnBseGainersGrid.Image")));
            this.btnBseGainersGrid.Location = new System.Drawing.Point(219, 0);
            this.btnBseGainersGrid.Name = "btnBseGainersGrid";
            this.btnBseGainersGrid.Size = new System.Drawing.Size(24, 20);
            this.btnBseGainersGrid.TabIndex = 35;
            this.btnBseGainersGrid.ToolTip = "Show Tabular View";
            this.btnBseGainersGrid.Visible = false;
            // 
            // gridBseGainers
            // 
            this.gridBseGainers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBseGainers.Location = new System.Drawing.Point(2, 21);
            this.gridBseGainers.MainView = this.gridViewBseGainers;
            this.gridBseGainers.Name = "gridBseGainers";
            this.gridBseGainers.Size = new System.Drawing.Size(284, 247);
            this.gridBseGainers.TabIndex = 32;
            this.gridBseGainers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewBseGainers,
            this.gridView4});
            // 
            // gridViewBseGainers
            // 
            this.gridViewBseGainers.GridControl = this.gridBseGainers;
            this.gridViewBseGainers.Name = "gridViewBseGainers";
            // 
            // gridView4
            // 
            this.gridView4.GridControl = this.gridBseGainers;
            this.gridView4.Name = "gridView4";
            // 
            // btnBseGainersPie
            // 
            this.btnBseGainersPie.Image = ((System.Drawing.Image)(resources.GetObject("btnBseGainersPie.Image")));
            this.btnBseGainersPie.Location = new System.Drawing.Point(248, 0);
            this.btnBseGainersPie.Name = "btnBseGainersPie";
            this.btnBseGainersPie.Size = new System.Drawing.Size(24, 20);
            this.btnBseGainersPie.TabIndex = 30;
            this.btnBseGainersPie.ToolTip = "Show Pie-Chart View";
            // 
            // grcNseGainers
            // 
            this.grcNseGainers.Controls.Add(this.btnNseGainersGrid);
            this.grcNseGainers.Controls.Add(this.gridNseGainers);
            this.grcNseGainers.Controls.Add(this.btnNseGainersPie);
            this.grcNseGainers.Location = new System.Drawing.Point(2, 2);
            this.grcNseGainers.Name = "grcNseGainers";
            this.grcNseGainers.Size = new System.Drawing.Size(288, 270);
            this.grcNseGainers.TabIndex = 1;
            this.grcNseGainers.Text = "NSE";
            // 
            // btnNseGainersGrid
            // 
            this.btnNseGainersGrid.Image = ((System.Drawing.Image)(resources.GetObject("btnNseGainersGrid.Image")));
            this.btnNseGainersGrid.Location = new System.Drawing.Point(218, 0);
            this.btnNseGainersGrid.Name = "btnNseGainersGrid";
            this.btnNseGainersGrid.Size = new System.Drawing.Size(24, 20);
            this.btnNseGainersGrid.TabIndex = 34;
            this.btnNseGainersGrid.ToolTip = "Show Tabular View";
            this.btnNseGainersGrid.Visible = false;
            // 
            // gridNseGainers
            // 
            this.gridNseGainers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridNseGainers.Location = new System.Drawing.Point(2, 21);
            this.gridNseGainers.MainView = this.gridViewNseGainers;
            this.gridNseGainers.Name = "gridNseGainers";
            this.gridNseGainers.Size = new System.Drawing.Size(284, 247);
            this.gridNseGainers.TabIndex = 31;
            this.gridNseGainers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewNseGainers,
            this.gridView2});
            // 
            // gridViewNseGainers
            // 
            this.gridViewNseGainers.GridControl = this.gridNseGainers;
            this.gridViewNseGainers.Name = "gridViewNseGainers";
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gridNseGainers;
            this.gridView2.Name = "gridView2";
            // 
            // btnNseGainersPie
            // 
            this.btnNseGainersPie.Image = ((System.Drawing.Image)(resources.GetObject("btnNseGainersPie.Image")));
            this.btnNseGainersPie.Location = new System.Drawing.Point(248, 0);
            this.btnNseGainersPie.Name = "btnNseGainersPie";
            this.btnNseGainersPie.Size = new System.Drawing.Size(24, 20);
            this.btnNseGainersPie.TabIndex = 30;
            this.btnNseGainersPie.ToolTip = "Show Pie-Chart View";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(584, 274);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.grcBseGainers;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(292, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(292, 274);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.grcNseGainers;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(292, 274);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // xtpLosers
            // 
            this.xtpLosers.Controls.Add(this.txLayoutControl2);
            this.xtpLosers.Name = "xtpLosers";
            this.xtpLosers.Size = new System.Drawing.Size(584, 274);
            this.xtpLosers.Text = "Losers";
            // 
            // txLayoutControl2
            // 
            this.txLayoutControl2.AllowCustomizationMenu = false;
            this.txLayoutControl2.Controls.Add(this.grcBseLosers);
            this.txLayoutControl2.Controls.Add(this.grcNseLosers);
            this.txLayoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl2.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl2.Name = "txLayoutControl2";
            this.txLayoutControl2.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl2.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl2.Root = this.layoutControlGroup2;
            this.txLayoutControl2.Size = new System.Drawing.Size(584, 274);
            this.txLayoutControl2.TabIndex = 0;
            this.txLayoutControl2.Text = "txLayoutControl2";
            // 
            // grcBseLosers
            // 
            this.grcBseLosers.Controls.Add(this.btnBseLosersGrid);
            this.grcBseLosers.Controls.Add(this.gridBseLosers);
            this.grcBseLosers.Controls.Add(this.btnBseLosersPie);
            this.grcBseLosers.Location = new System.Drawing.Point(292, 12);
            this.grcBseLosers.Name = "grcBseLosers";
            this.grcBseLosers.Size = new System.Drawing.Size(280, 250);
            this.grcBseLosers.TabIndex = 4;
            this.grcBseLosers.Text = "BSE";
            // 
            // btnBseLosersGrid
            // 
            this.btnBseLosersGrid.Image = ((System.Drawing.Image)(resources.GetObject("btnBseLosersGrid.Image")));
            this.btnBseLosersGrid.Location = new System.Drawing.Point(219, 0);
            this.btnBseLosersGrid.Name = "btnBseLosersGrid";
            this.btnBseLosersGrid.Size = new System.Drawing.Size(24, 20);
            this.btnBseLosersGrid.TabIndex = 35;
            this.btnBseLosersGrid.ToolTip = "Show Tabular View";
            this.btnBseLosersGrid.Visible = false;
            // 
            // gridBseLosers
            // 
            this.gridBseLosers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBseLosers.Location = new System.Drawing.Point(2, 21);
            this.gridBseLosers.MainView = this.gridViewBseLosers;
            this.gridBseLosers.Name = "gridBseLosers";
            this.gridBseLosers.Size = new System.Drawing.Size(276, 227);
            this.gridBseLosers.TabIndex = 32;
            this.gridBseLosers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewBseLosers});
            // 
            // gridViewBseLosers
            // 
            this.gridViewBseLosers.GridControl = this.gridBseLosers;
            this.gridViewBseLosers.Name = "gridViewBseLosers";
            // 
            // btnBseLosersPie
            // 
            this.btnBseLosersPie.Image = ((System.Drawing.Image)(resources.GetObject("btnBseLosersPie.Image")));
            this.btnBseLosersPie.Location = new System.Drawing.Point(248, 0);
            this.btnBseLosersPie.Name = "btnBseLosersPie";
            this.btnBseLosersPie.Size = new System.Drawing.Size(24, 20);
            this.btnBseLosersPie.TabIndex = 30;
            this.btnBseLosersPie.ToolTip = "Show Pie-Chart View";
            // 
            // grcNseLosers
            // 
            this.grcNseLosers.Controls.Add(this.btnNseLosersGrid);
            this.grcNseLosers.Controls.Add(this.gridNseLosers);
            this.grcNseLosers.Controls.Add(this.btnNseLosersPie);
            this.grcNseLosers.Location = new System.Drawing.Point(12, 12);
            this.grcNseLosers.Name = "grcNseLosers";
            this.grcNseLosers.Size = new System.Drawing.Size(276, 250);
            this.grcNseLosers.TabIndex = 3;
            this.grcNseLosers.Text = "NSE";
            // 
            // btnNseLosersGrid
            // 
            this.btnNseLosersGrid.Image = ((System.Drawing.Image)(resources.GetObject("btnNseLosersGrid.Image")));
            this.btnNseLosersGrid.Location = new System.Drawing.Point(218, 0);
            this.btnNseLosersGrid.Name = "btnNseLosersGrid";
            this.btnNseLosersGrid.Size = new System.Drawing.Size(24, 20);
            this.btnNseLosersGrid.TabIndex = 34;
            this.btnNseLosersGrid.ToolTip = "Show Tabular View";
            this.btnNseLosersGrid.Visible = false;
            // 
            // gridNseLosers
            // 
            this.gridNseLosers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridNseLosers.Location = new System.Drawing.Point(2, 21);
            this.gridNseLosers.MainView = this.gridViewNseLosers;
            this.gridNseLosers.Name = "gridNseLosers";
            this.gridNseLosers.Size = new System.Drawing.Size(272, 227);
            this.gridNseLosers.TabIndex = 31;
            this.gridNseLosers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewNseLosers});
            // 
            // gridViewNseLosers
            // 
            this.gridViewNseLosers.GridControl = this.gridNseLosers;
            this.gridViewNseLosers.Name = "gridViewNseLosers";
            // 
            // btnNseLosersPie
            // 
            this.btnNseLosersPie.Image = ((System.Drawing.Image)(resources.GetObject("btnNseLosersPie.Image")));
            this.btnNseLosersPie.Location = new System.Drawing.Point(248, 0);
            this.btnNseLosersPie.Name = "btnNseLosersPie";
            this.btnNseLosersPie.Size = new System.Drawing.Size(24, 20);
            this.btnNseLosersPie.TabIndex = 30;
            this.btnNseLosersPie.ToolTip = "Show Pie-Chart View";
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(584, 274);
            this.layoutControlGroup2.Text = "layoutControlGroup2";
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.grcBseLosers;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(280, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(284, 254);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.grcNseLosers;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(280, 254);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // lcg_MarketStat
            // 
            this.lcg_MarketStat.CustomizationFormText = "lcg_MarketStat";
            this.lcg_MarketStat.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.lcg_MarketStat.GroupBordersVisible = false;
            this.lcg_MarketStat.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lCI_MarketSummary,
            this.lCI_GainersLosers});
            this.lcg_MarketStat.Location = new System.Drawing.Point(0, 0);
            this.lcg_MarketStat.Name = "lcg_MarketStat";
            this.lcg_MarketStat.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcg_MarketStat.Size = new System.Drawing.Size(590, 409);
            this.lcg_MarketStat.Text = "lcg_MarketStat";
            this.lcg_MarketStat.TextVisible = false;
            // 
            // lCI_MarketSummary
            // 
            this.lCI_MarketSummary.Control = this.grcSummary;
            this.lCI_MarketSummary.CustomizationFormText = "lCI_MarketSummary";
            this.lCI_MarketSummary.Location = new System.Drawing.Point(0, 0);
            this.lCI_MarketSummary.Name = "lCI_MarketSummary";
            this.lCI_MarketSummary.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lCI_MarketSummary.Size = new System.Drawing.Size(590, 107);
            this.lCI_MarketSummary.Text = "lCI_MarketSummary";
            this.lCI_MarketSummary.TextSize = new System.Drawing.Size(0, 0);
            this.lCI_MarketSummary.TextToControlDistance = 0;
            this.lCI_MarketSummary.TextVisible = false;
            // 
            // lCI_GainersLosers
            // 
            this.lCI_GainersLosers.Control = this.MyXtraTabControl;
            this.lCI_GainersLosers.CustomizationFormText = "layoutControlItem2";
            this.lCI_GainersLosers.Location = new System.Drawing.Point(0, 107);
            this.lCI_GainersLosers.Name = "lCI_GainersLosers";
            this.lCI_GainersLosers.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lCI_GainersLosers.Size = new System.Drawing.Size(590, 302);
            this.lCI_GainersLosers.Text = "lCI_GainersLosers";
            this.lCI_GainersLosers.TextSize = new System.Drawing.Size(0, 0);
            this.lCI_GainersLosers.TextToControlDistance = 0;
            this.lCI_GainersLosers.TextVisible = false;
            // 
            // gridView1
            // 
            this.gridView1.Name = "gridView1";
            // 
            // MarketStatistics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lc_MarketStat);
            this.Name = "MarketStatistics";
            this.Size = new System.Drawing.Size(590, 409);
            ((System.ComponentModel.ISupportInitialize)(this.lc_MarketStat)).EndInit();
            this.lc_MarketStat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grcSummary)).EndInit();
            this.grcSummary.ResumeLayout(false);
            this.grcSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyXtraTabControl)).EndInit();
            this.MyXtraTabControl.ResumeLayout(false);
            this.xtpGainers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grcBseGainers)).EndInit();
            this.grcBseGainers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridBseGainers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBseGainers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grcNseGainers)).EndInit();
            this.grcNseGainers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridNseGainers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewNseGainers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.xtpLosers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl2)).EndInit();
            this.txLayoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grcBseLosers)).EndInit();
            this.grcBseLosers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridBseLosers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBseLosers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grcNseLosers)).EndInit();
            this.grcNseLosers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridNseLosers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewNseLosers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_MarketStat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lCI_MarketSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lCI_GainersLosers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl lc_MarketStat;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_MarketStat;
        private DevExpress.XtraTab.XtraTabControl MyXtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtpGainers;
        private DevExpress.XtraTab.XtraTabPage xtpLosers;
        private DevExpress.XtraEditors.GroupControl grcBseLosers;
        private DevExpress.XtraEditors.SimpleButton btnBseLosersGrid;
        private DevExpress.XtraGrid.GridControl gridBseLosers;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewBseLosers;
        private DevExpress.XtraEditors.SimpleButton btnBseLosersPie;
        private DevExpress.XtraEditors.GroupControl grcNseLosers;
        private DevExpress.XtraEditors.SimpleButton btnNseLosersGrid;
        private DevExpress.XtraGrid.GridControl gridNseLosers;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewNseLosers;
        private DevExpress.XtraEditors.SimpleButton btnNseLosersPie;
        private DevExpress.XtraEditors.GroupControl grcSummary;
        private DevExpress.XtraGrid.GridControl gridSummary;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraEditors.SimpleButton btnRefreshSummary;
        private DevExpress.XtraEditors.LabelControl lblSummaryTime;
        private DevExpress.XtraLayout.LayoutControlItem lCI_MarketSummary;
        private DevExpress.XtraLayout.LayoutControlItem lCI_GainersLosers;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.GroupControl grcBseGainers;
        private DevExpress.XtraEditors.SimpleButton btnBseGainersGrid;
        private DevExpress.XtraGrid.GridControl gridBseGainers;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewBseGainers;
        private DevExpress.XtraEditors.SimpleButton btnBseGainersPie;
        private DevExpress.XtraEditors.GroupControl grcNseGainers;
        private DevExpress.XtraEditors.SimpleButton btnNseGainersGrid;
        private DevExpress.XtraGrid.GridControl gridNseGainers;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewNseGainers;
        private DevExpress.XtraEditors.SimpleButton btnNseGainersPie;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    }
}
