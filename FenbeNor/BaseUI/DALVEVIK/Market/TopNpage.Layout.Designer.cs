namespace FenbeNor.BaseUI.DALVEVIK.Market
{
    partial class TopNpage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// The page: the gainer and loser lists in the upper row, volume, value and trade in the
        /// lower one. Each list is a group of layoutMain holding its own layout with the All/Index
        /// options, the refresh, print and chart/grid buttons, and the grid and chart, which share
        /// one place (one of the two is shown).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutMain = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layGrpGainer = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciGainerGroup = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutGainer = new DevExpress.XtraLayout.LayoutControl();
            this.layoutGainerRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.rbtnGainerAll = new FenbeNor.BaseControls.Controls.RadioButton(this.components);
            this.rbtnGainerIndex = new FenbeNor.BaseControls.Controls.RadioButton(this.components);
            this.btnGainerRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.btnGainerPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnGainerChart = new DevExpress.XtraEditors.SimpleButton();
            this.btnGainerGrid = new DevExpress.XtraEditors.SimpleButton();
            this.gridGainer = new FenbeNor.BaseControls.Controls.TxGrid();
            this.chartGainer = new FenbeNor.BaseControls.Controls.TxXtraChart();
            this.lciRbtnGainerAll = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRbtnGainerIndex = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnGainerRefresh = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnGainerPrint = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnGainerChart = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnGainerGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciGainerGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciGainerChart = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGrpLoser = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciLooserGroup = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutLooser = new DevExpress.XtraLayout.LayoutControl();
            this.layoutLooserRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.rbtnLooserAll = new FenbeNor.BaseControls.Controls.RadioButton(this.components);
            this.rbtnLooserIndex = new FenbeNor.BaseControls.Controls.RadioButton(this.components);
            this.btnLooserRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.btnLooserPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnLooserChart = new DevExpress.XtraEditors.SimpleButton();
            this.btnLooserGrid = new DevExpress.XtraEditors.SimpleButton();
            this.gridLooser = new FenbeNor.BaseControls.Controls.TxGrid();
            this.chartLooser = new FenbeNor.BaseControls.Controls.TxXtraChart();
            this.lciRbtnLooserAll = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRbtnLooserIndex = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnLooserRefresh = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnLooserPrint = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnLooserChart = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnLooserGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLooserGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLooserChart = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGrpVolume = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciVolumeGroup = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutVolume = new DevExpress.XtraLayout.LayoutControl();
            this.layoutVolumeRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.rbtnVolumeAll = new FenbeNor.BaseControls.Controls.RadioButton(this.components);
            this.rbtnVolumeIndex = new FenbeNor.BaseControls.Controls.RadioButton(this.components);
            this.btnVolumeRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.btnVolumePrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnVolumeChart = new DevExpress.XtraEditors.SimpleButton();
            this.btnVolumeGrid = new DevExpress.XtraEditors.SimpleButton();
            this.gridVolume = new FenbeNor.BaseControls.Controls.TxGrid();
            this.chartVolume = new FenbeNor.BaseControls.Controls.TxXtraChart();
            this.lciRbtnVolumeAll = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRbtnVolumeIndex = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnVolumeRefresh = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnVolumePrint = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnVolumeChart = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnVolumeGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciVolumeGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciVolumeChart = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGrpValue = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciValueGroup = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutValue = new DevExpress.XtraLayout.LayoutControl();
            this.layoutValueRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.rbtnValueAll = new FenbeNor.BaseControls.Controls.RadioButton(this.components);
            this.rbtnValueIndex = new FenbeNor.BaseControls.Controls.RadioButton(this.components);
            this.btnValueRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.btnValuePrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnValueChart = new DevExpress.XtraEditors.SimpleButton();
            this.btnValueGrid = new DevExpress.XtraEditors.SimpleButton();
            this.gridValue = new FenbeNor.BaseControls.Controls.TxGrid();
            this.chartValue = new FenbeNor.BaseControls.Controls.TxXtraChart();
            this.lciRbtnValueAll = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRbtnValueIndex = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnValueRefresh = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnValuePrint = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnValueChart = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnValueGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciValueGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciValueChart = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGrpTrade = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciTradeGroup = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutTrade = new DevExpress.XtraLayout.LayoutControl();
            this.layoutTradeRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.rbtnTradeAll = new FenbeNor.BaseControls.Controls.RadioButton(this.components);
            this.rbtnTradeIndex = new FenbeNor.BaseControls.Controls.RadioButton(this.components);
            this.btnTradeRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.btnTradePrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnTradeChart = new DevExpress.XtraEditors.SimpleButton();
            this.btnTradeGrid = new DevExpress.XtraEditors.SimpleButton();
            this.gridTrade = new FenbeNor.BaseControls.Controls.TxGrid();
            this.chartTrade = new FenbeNor.BaseControls.Controls.TxXtraChart();
            this.lciRbtnTradeAll = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRbtnTradeIndex = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnTradeRefresh = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnTradePrint = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnTradeChart = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnTradeGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTradeGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTradeChart = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutMain)).BeginInit();
            this.layoutMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGainer)).BeginInit();
            this.layoutGainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutLooser)).BeginInit();
            this.layoutLooser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutVolume)).BeginInit();
            this.layoutVolume.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutValue)).BeginInit();
            this.layoutValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutTrade)).BeginInit();
            this.layoutTrade.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutGainer
            // 
            this.layoutGainer.Controls.Add(this.rbtnGainerAll);
            this.layoutGainer.Controls.Add(this.rbtnGainerIndex);
            this.layoutGainer.Controls.Add(this.btnGainerRefresh);
            this.layoutGainer.Controls.Add(this.btnGainerPrint);
            this.layoutGainer.Controls.Add(this.btnGainerChart);
            this.layoutGainer.Controls.Add(this.btnGainerGrid);
            this.layoutGainer.Controls.Add(this.gridGainer);
            this.layoutGainer.Controls.Add(this.chartGainer);
            this.layoutGainer.Name = "layoutGainer";
            this.layoutGainer.Root = this.layoutGainerRoot;
            this.layoutGainer.Size = new System.Drawing.Size(392, 274);
            // 
            // rbtnGainerAll, rbtnGainerIndex
            // 
            this.rbtnGainerAll.EditValue = true;
            this.rbtnGainerAll.Name = "rbtnGainerAll";
            this.rbtnGainerAll.Properties.Caption = "All";
            this.rbtnGainerAll.Properties.RadioGroupIndex = 1;
            this.rbtnGainerAll.Size = new System.Drawing.Size(42, 22);
            this.rbtnGainerAll.StyleController = this.layoutGainer;
            this.rbtnGainerIndex.Name = "rbtnGainerIndex";
            this.rbtnGainerIndex.Properties.Caption = "Index";
            this.rbtnGainerIndex.Properties.RadioGroupIndex = 1;
            this.rbtnGainerIndex.Size = new System.Drawing.Size(60, 22);
            this.rbtnGainerIndex.StyleController = this.layoutGainer;
            // 
            // btnGainerRefresh
            // 
            this.btnGainerRefresh.Name = "btnGainerRefresh";
            this.btnGainerRefresh.Size = new System.Drawing.Size(56, 22);
            this.btnGainerRefresh.StyleController = this.layoutGainer;
            this.btnGainerRefresh.Text = "Refresh";
            // 
            // btnGainerPrint
            // 
            this.btnGainerPrint.Name = "btnGainerPrint";
            this.btnGainerPrint.Size = new System.Drawing.Size(40, 22);
            this.btnGainerPrint.StyleController = this.layoutGainer;
            this.btnGainerPrint.Text = "Print";
            this.btnGainerPrint.Click += new System.EventHandler(this.btnGainerPrint_Click);
            // 
            // btnGainerChart
            // 
            this.btnGainerChart.Name = "btnGainerChart";
            this.btnGainerChart.Size = new System.Drawing.Size(40, 22);
            this.btnGainerChart.StyleController = this.layoutGainer;
            this.btnGainerChart.Text = "Chart";
            // 
            // btnGainerGrid
            // 
            this.btnGainerGrid.Name = "btnGainerGrid";
            this.btnGainerGrid.Size = new System.Drawing.Size(40, 22);
            this.btnGainerGrid.StyleController = this.layoutGainer;
            this.btnGainerGrid.Text = "Grid";
            // 
            // gridGainer, chartGainer
            // 
            this.gridGainer.Name = "gridGainer";
            this.gridGainer.Size = new System.Drawing.Size(388, 244);
            this.chartGainer.Name = "chartGainer";
            this.chartGainer.Size = new System.Drawing.Size(388, 244);
            this.chartGainer.Visible = false;
            // 
            // layoutGainerRoot
            // 
            this.layoutGainerRoot.GroupBordersVisible = false;
            this.layoutGainerRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciRbtnGainerAll,
            this.lciRbtnGainerIndex,
            this.lciBtnGainerRefresh,
            this.lciBtnGainerPrint,
            this.lciBtnGainerChart,
            this.lciBtnGainerGrid,
            this.lciGainerGrid,
            this.lciGainerChart});
            this.layoutGainerRoot.Name = "Root";
            this.layoutGainerRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutGainerRoot.Size = new System.Drawing.Size(392, 274);
            this.layoutGainerRoot.TextVisible = false;
            // 
            // lciRbtnGainerAll
            // 
            this.lciRbtnGainerAll.Control = this.rbtnGainerAll;
            this.lciRbtnGainerAll.Location = new System.Drawing.Point(0, 0);
            this.lciRbtnGainerAll.MaxSize = new System.Drawing.Size(46, 26);
            this.lciRbtnGainerAll.MinSize = new System.Drawing.Size(46, 26);
            this.lciRbtnGainerAll.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciRbtnGainerAll.Name = "lciRbtnGainerAll";
            this.lciRbtnGainerAll.Size = new System.Drawing.Size(46, 26);
            this.lciRbtnGainerAll.TextVisible = false;
            // 
            // lciRbtnGainerIndex
            // 
            this.lciRbtnGainerIndex.Control = this.rbtnGainerIndex;
            this.lciRbtnGainerIndex.Location = new System.Drawing.Point(46, 0);
            this.lciRbtnGainerIndex.MaxSize = new System.Drawing.Size(64, 26);
            this.lciRbtnGainerIndex.MinSize = new System.Drawing.Size(64, 26);
            this.lciRbtnGainerIndex.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciRbtnGainerIndex.Name = "lciRbtnGainerIndex";
            this.lciRbtnGainerIndex.Size = new System.Drawing.Size(64, 26);
            this.lciRbtnGainerIndex.TextVisible = false;
            // 
            // lciBtnGainerRefresh
            // 
            this.lciBtnGainerRefresh.Control = this.btnGainerRefresh;
            this.lciBtnGainerRefresh.Location = new System.Drawing.Point(244, 0);
            this.lciBtnGainerRefresh.MaxSize = new System.Drawing.Size(60, 26);
            this.lciBtnGainerRefresh.MinSize = new System.Drawing.Size(60, 26);
            this.lciBtnGainerRefresh.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnGainerRefresh.Name = "lciBtnGainerRefresh";
            this.lciBtnGainerRefresh.Size = new System.Drawing.Size(60, 26);
            this.lciBtnGainerRefresh.TextVisible = false;
            // 
            // lciBtnGainerPrint
            // 
            this.lciBtnGainerPrint.Control = this.btnGainerPrint;
            this.lciBtnGainerPrint.Location = new System.Drawing.Point(304, 0);
            this.lciBtnGainerPrint.MaxSize = new System.Drawing.Size(44, 26);
            this.lciBtnGainerPrint.MinSize = new System.Drawing.Size(44, 26);
            this.lciBtnGainerPrint.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnGainerPrint.Name = "lciBtnGainerPrint";
            this.lciBtnGainerPrint.Size = new System.Drawing.Size(44, 26);
            this.lciBtnGainerPrint.TextVisible = false;
            // 
            // lciBtnGainerChart
            // 
            this.lciBtnGainerChart.Control = this.btnGainerChart;
            this.lciBtnGainerChart.Location = new System.Drawing.Point(348, 0);
            this.lciBtnGainerChart.MaxSize = new System.Drawing.Size(44, 26);
            this.lciBtnGainerChart.MinSize = new System.Drawing.Size(44, 26);
            this.lciBtnGainerChart.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnGainerChart.Name = "lciBtnGainerChart";
            this.lciBtnGainerChart.Size = new System.Drawing.Size(44, 26);
            this.lciBtnGainerChart.TextVisible = false;
            // 
            // lciBtnGainerGrid
            // 
            this.lciBtnGainerGrid.Control = this.btnGainerGrid;
            this.lciBtnGainerGrid.Location = new System.Drawing.Point(348, 0);
            this.lciBtnGainerGrid.MaxSize = new System.Drawing.Size(44, 26);
            this.lciBtnGainerGrid.MinSize = new System.Drawing.Size(44, 26);
            this.lciBtnGainerGrid.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnGainerGrid.Name = "lciBtnGainerGrid";
            this.lciBtnGainerGrid.Size = new System.Drawing.Size(44, 26);
            this.lciBtnGainerGrid.TextVisible = false;
            // 
            // lciGainerGrid
            // 
            this.lciGainerGrid.Control = this.gridGainer;
            this.lciGainerGrid.Location = new System.Drawing.Point(0, 26);
            this.lciGainerGrid.Name = "lciGainerGrid";
            this.lciGainerGrid.Size = new System.Drawing.Size(392, 248);
            this.lciGainerGrid.TextVisible = false;
            // 
            // lciGainerChart
            // 
            this.lciGainerChart.Control = this.chartGainer;
            this.lciGainerChart.Location = new System.Drawing.Point(0, 26);
            this.lciGainerChart.Name = "lciGainerChart";
            this.lciGainerChart.Size = new System.Drawing.Size(392, 248);
            this.lciGainerChart.TextVisible = false;
            // 
            // layGrpGainer
            // 
            this.layGrpGainer.ExpandButtonVisible = true;
            this.layGrpGainer.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciGainerGroup});
            this.layGrpGainer.Location = new System.Drawing.Point(0, 0);
            this.layGrpGainer.Name = "layGrpGainer";
            this.layGrpGainer.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layGrpGainer.Size = new System.Drawing.Size(400, 300);
            this.layGrpGainer.Text = "Gainers";
            // 
            // lciGainerGroup
            // 
            this.lciGainerGroup.Control = this.layoutGainer;
            this.lciGainerGroup.Location = new System.Drawing.Point(0, 0);
            this.lciGainerGroup.Name = "lciGainerGroup";
            this.lciGainerGroup.Size = new System.Drawing.Size(396, 278);
            this.lciGainerGroup.TextVisible = false;
            // 
            // layoutLooser
            // 
            this.layoutLooser.Controls.Add(this.rbtnLooserAll);
            this.layoutLooser.Controls.Add(this.rbtnLooserIndex);
            this.layoutLooser.Controls.Add(this.btnLooserRefresh);
            this.layoutLooser.Controls.Add(this.btnLooserPrint);
            this.layoutLooser.Controls.Add(this.btnLooserChart);
            this.layoutLooser.Controls.Add(this.btnLooserGrid);
            this.layoutLooser.Controls.Add(this.gridLooser);
            this.layoutLooser.Controls.Add(this.chartLooser);
            this.layoutLooser.Name = "layoutLooser";
            this.layoutLooser.Root = this.layoutLooserRoot;
            this.layoutLooser.Size = new System.Drawing.Size(392, 274);
            // 
            // rbtnLooserAll, rbtnLooserIndex
            // 
            this.rbtnLooserAll.EditValue = true;
            this.rbtnLooserAll.Name = "rbtnLooserAll";
            this.rbtnLooserAll.Properties.Caption = "All";
            this.rbtnLooserAll.Properties.RadioGroupIndex = 2;
            this.rbtnLooserAll.Size = new System.Drawing.Size(42, 22);
            this.rbtnLooserAll.StyleController = this.layoutLooser;
            this.rbtnLooserIndex.Name = "rbtnLooserIndex";
            this.rbtnLooserIndex.Properties.Caption = "Index";
            this.rbtnLooserIndex.Properties.RadioGroupIndex = 2;
            this.rbtnLooserIndex.Size = new System.Drawing.Size(60, 22);
            this.rbtnLooserIndex.StyleController = this.layoutLooser;
            // 
            // btnLooserRefresh
            // 
            this.btnLooserRefresh.Name = "btnLooserRefresh";
            this.btnLooserRefresh.Size = new System.Drawing.Size(56, 22);
            this.btnLooserRefresh.StyleController = this.layoutLooser;
            this.btnLooserRefresh.Text = "Refresh";
            // 
            // btnLooserPrint
            // 
            this.btnLooserPrint.Name = "btnLooserPrint";
            this.btnLooserPrint.Size = new System.Drawing.Size(40, 22);
            this.btnLooserPrint.StyleController = this.layoutLooser;
            this.btnLooserPrint.Text = "Print";
            this.btnLooserPrint.Click += new System.EventHandler(this.btnLooserPrint_Click);
            // 
            // btnLooserChart
            // 
            this.btnLooserChart.Name = "btnLooserChart";
            this.btnLooserChart.Size = new System.Drawing.Size(40, 22);
            this.btnLooserChart.StyleController = this.layoutLooser;
            this.btnLooserChart.Text = "Chart";
            // 
            // btnLooserGrid
            // 
            this.btnLooserGrid.Name = "btnLooserGrid";
            this.btnLooserGrid.Size = new System.Drawing.Size(40, 22);
            this.btnLooserGrid.StyleController = this.layoutLooser;
            this.btnLooserGrid.Text = "Grid";
            // 
            // gridLooser, chartLooser
            // 
            this.gridLooser.Name = "gridLooser";
            this.gridLooser.Size = new System.Drawing.Size(388, 244);
            this.chartLooser.Name = "chartLooser";
            this.chartLooser.Size = new System.Drawing.Size(388, 244);
            this.chartLooser.Visible = false;
            // 
            // layoutLooserRoot
            // 
            this.layoutLooserRoot.GroupBordersVisible = false;
            this.layoutLooserRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciRbtnLooserAll,
            this.lciRbtnLooserIndex,
            this.lciBtnLooserRefresh,
            this.lciBtnLooserPrint,
            this.lciBtnLooserChart,
            this.lciBtnLooserGrid,
            this.lciLooserGrid,
            this.lciLooserChart});
            this.layoutLooserRoot.Name = "Root";
            this.layoutLooserRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutLooserRoot.Size = new System.Drawing.Size(392, 274);
            this.layoutLooserRoot.TextVisible = false;
            // 
            // lciRbtnLooserAll
            // 
            this.lciRbtnLooserAll.Control = this.rbtnLooserAll;
            this.lciRbtnLooserAll.Location = new System.Drawing.Point(0, 0);
            this.lciRbtnLooserAll.MaxSize = new System.Drawing.Size(46, 26);
            this.lciRbtnLooserAll.MinSize = new System.Drawing.Size(46, 26);
            this.lciRbtnLooserAll.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciRbtnLooserAll.Name = "lciRbtnLooserAll";
            this.lciRbtnLooserAll.Size = new System.Drawing.Size(46, 26);
            this.lciRbtnLooserAll.TextVisible = false;
            // 
            // lciRbtnLooserIndex
            // 
            this.lciRbtnLooserIndex.Control = this.rbtnLooserIndex;
            this.lciRbtnLooserIndex.Location = new System.Drawing.Point(46, 0);
            this.lciRbtnLooserIndex.MaxSize = new System.Drawing.Size(64, 26);
            this.lciRbtnLooserIndex.MinSize = new System.Drawing.Size(64, 26);
            this.lciRbtnLooserIndex.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciRbtnLooserIndex.Name = "lciRbtnLooserIndex";
            this.lciRbtnLooserIndex.Size = new System.Drawing.Size(64, 26);
            this.lciRbtnLooserIndex.TextVisible = false;
            // 
            // lciBtnLooserRefresh
            // 
            this.lciBtnLooserRefresh.Control = this.btnLooserRefresh;
            this.lciBtnLooserRefresh.Location = new System.Drawing.Point(244, 0);
            this.lciBtnLooserRefresh.MaxSize = new System.Drawing.Size(60, 26);
            this.lciBtnLooserRefresh.MinSize = new System.Drawing.Size(60, 26);
            this.lciBtnLooserRefresh.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnLooserRefresh.Name = "lciBtnLooserRefresh";
            this.lciBtnLooserRefresh.Size = new System.Drawing.Size(60, 26);
            this.lciBtnLooserRefresh.TextVisible = false;
            // 
            // lciBtnLooserPrint
            // 
            this.lciBtnLooserPrint.Control = this.btnLooserPrint;
            this.lciBtnLooserPrint.Location = new System.Drawing.Point(304, 0);
            this.lciBtnLooserPrint.MaxSize = new System.Drawing.Size(44, 26);
            this.lciBtnLooserPrint.MinSize = new System.Drawing.Size(44, 26);
            this.lciBtnLooserPrint.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnLooserPrint.Name = "lciBtnLooserPrint";
            this.lciBtnLooserPrint.Size = new System.Drawing.Size(44, 26);
            this.lciBtnLooserPrint.TextVisible = false;
            // 
            // lciBtnLooserChart
            // 
            this.lciBtnLooserChart.Control = this.btnLooserChart;
            this.lciBtnLooserChart.Location = new System.Drawing.Point(348, 0);
            this.lciBtnLooserChart.MaxSize = new System.Drawing.Size(44, 26);
            this.lciBtnLooserChart.MinSize = new System.Drawing.Size(44, 26);
            this.lciBtnLooserChart.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnLooserChart.Name = "lciBtnLooserChart";
            this.lciBtnLooserChart.Size = new System.Drawing.Size(44, 26);
            this.lciBtnLooserChart.TextVisible = false;
            // 
            // lciBtnLooserGrid
            // 
            this.lciBtnLooserGrid.Control = this.btnLooserGrid;
            this.lciBtnLooserGrid.Location = new System.Drawing.Point(348, 0);
            this.lciBtnLooserGrid.MaxSize = new System.Drawing.Size(44, 26);
            this.lciBtnLooserGrid.MinSize = new System.Drawing.Size(44, 26);
            this.lciBtnLooserGrid.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnLooserGrid.Name = "lciBtnLooserGrid";
            this.lciBtnLooserGrid.Size = new System.Drawing.Size(44, 26);
            this.lciBtnLooserGrid.TextVisible = false;
            // 
            // lciLooserGrid
            // 
            this.lciLooserGrid.Control = this.gridLooser;
            this.lciLooserGrid.Location = new System.Drawing.Point(0, 26);
            this.lciLooserGrid.Name = "lciLooserGrid";
            this.lciLooserGrid.Size = new System.Drawing.Size(392, 248);
            this.lciLooserGrid.TextVisible = false;
            // 
            // lciLooserChart
            // 
            this.lciLooserChart.Control = this.chartLooser;
            this.lciLooserChart.Location = new System.Drawing.Point(0, 26);
            this.lciLooserChart.Name = "lciLooserChart";
            this.lciLooserChart.Size = new System.Drawing.Size(392, 248);
            this.lciLooserChart.TextVisible = false;
            // 
            // layGrpLoser
            // 
            this.layGrpLoser.ExpandButtonVisible = true;
            this.layGrpLoser.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciLooserGroup});
            this.layGrpLoser.Location = new System.Drawing.Point(400, 0);
            this.layGrpLoser.Name = "layGrpLoser";
            this.layGrpLoser.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layGrpLoser.Size = new System.Drawing.Size(400, 300);
            this.layGrpLoser.Text = "Losers";
            // 
            // lciLooserGroup
            // 
            this.lciLooserGroup.Control = this.layoutLooser;
            this.lciLooserGroup.Location = new System.Drawing.Point(0, 0);
            this.lciLooserGroup.Name = "lciLooserGroup";
            this.lciLooserGroup.Size = new System.Drawing.Size(396, 278);
            this.lciLooserGroup.TextVisible = false;
            // 
            // layoutVolume
            // 
            this.layoutVolume.Controls.Add(this.rbtnVolumeAll);
            this.layoutVolume.Controls.Add(this.rbtnVolumeIndex);
            this.layoutVolume.Controls.Add(this.btnVolumeRefresh);
            this.layoutVolume.Controls.Add(this.btnVolumePrint);
            this.layoutVolume.Controls.Add(this.btnVolumeChart);
            this.layoutVolume.Controls.Add(this.btnVolumeGrid);
            this.layoutVolume.Controls.Add(this.gridVolume);
            this.layoutVolume.Controls.Add(this.chartVolume);
            this.layoutVolume.Name = "layoutVolume";
            this.layoutVolume.Root = this.layoutVolumeRoot;
            this.layoutVolume.Size = new System.Drawing.Size(258, 274);
            // 
            // rbtnVolumeAll, rbtnVolumeIndex
            // 
            this.rbtnVolumeAll.EditValue = true;
            this.rbtnVolumeAll.Name = "rbtnVolumeAll";
            this.rbtnVolumeAll.Properties.Caption = "All";
            this.rbtnVolumeAll.Properties.RadioGroupIndex = 3;
            this.rbtnVolumeAll.Size = new System.Drawing.Size(42, 22);
            this.rbtnVolumeAll.StyleController = this.layoutVolume;
            this.rbtnVolumeIndex.Name = "rbtnVolumeIndex";
            this.rbtnVolumeIndex.Properties.Caption = "Index";
            this.rbtnVolumeIndex.Properties.RadioGroupIndex = 3;
            this.rbtnVolumeIndex.Size = new System.Drawing.Size(60, 22);
            this.rbtnVolumeIndex.StyleController = this.layoutVolume;
            // 
            // btnVolumeRefresh
            // 
            this.btnVolumeRefresh.Name = "btnVolumeRefresh";
            this.btnVolumeRefresh.Size = new System.Drawing.Size(56, 22);
            this.btnVolumeRefresh.StyleController = this.layoutVolume;
            this.btnVolumeRefresh.Text = "Refresh";
            // 
            // btnVolumePrint
            // 
            this.btnVolumePrint.Name = "btnVolumePrint";
            this.btnVolumePrint.Size = new System.Drawing.Size(40, 22);
            this.btnVolumePrint.StyleController = this.layoutVolume;
            this.btnVolumePrint.Text = "Print";
            this.btnVolumePrint.Click += new System.EventHandler(this.btnVolumePrint_Click);
            // 
            // btnVolumeChart
            // 
            this.btnVolumeChart.Name = "btnVolumeChart";
            this.btnVolumeChart.Size = new System.Drawing.Size(40, 22);
            this.btnVolumeChart.StyleController = this.layoutVolume;
            this.btnVolumeChart.Text = "Chart";
            // 
            // btnVolumeGrid
            // 
            this.btnVolumeGrid.Name = "btnVolumeGrid";
            this.btnVolumeGrid.Size = new System.Drawing.Size(40, 22);
            this.btnVolumeGrid.StyleController = this.layoutVolume;
            this.btnVolumeGrid.Text = "Grid";
            // 
            // gridVolume, chartVolume
            // 
            this.gridVolume.Name = "gridVolume";
            this.gridVolume.Size = new System.Drawing.Size(254, 244);
            this.chartVolume.Name = "chartVolume";
            this.chartVolume.Size = new System.Drawing.Size(254, 244);
            this.chartVolume.Visible = false;
            // 
            // layoutVolumeRoot
            // 
            this.layoutVolumeRoot.GroupBordersVisible = false;
            this.layoutVolumeRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciRbtnVolumeAll,
            this.lciRbtnVolumeIndex,
            this.lciBtnVolumeRefresh,
            this.lciBtnVolumePrint,
            this.lciBtnVolumeChart,
            this.lciBtnVolumeGrid,
            this.lciVolumeGrid,
            this.lciVolumeChart});
            this.layoutVolumeRoot.Name = "Root";
            this.layoutVolumeRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutVolumeRoot.Size = new System.Drawing.Size(258, 274);
            this.layoutVolumeRoot.TextVisible = false;
            // 
            // lciRbtnVolumeAll
            // 
            this.lciRbtnVolumeAll.Control = this.rbtnVolumeAll;
            this.lciRbtnVolumeAll.Location = new System.Drawing.Point(0, 0);
            this.lciRbtnVolumeAll.MaxSize = new System.Drawing.Size(46, 26);
            this.lciRbtnVolumeAll.MinSize = new System.Drawing.Size(46, 26);
            this.lciRbtnVolumeAll.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciRbtnVolumeAll.Name = "lciRbtnVolumeAll";
            this.lciRbtnVolumeAll.Size = new System.Drawing.Size(46, 26);
            this.lciRbtnVolumeAll.TextVisible = false;
            // 
            // lciRbtnVolumeIndex
            // 
            this.lciRbtnVolumeIndex.Control = this.rbtnVolumeIndex;
            this.lciRbtnVolumeIndex.Location = new System.Drawing.Point(46, 0);
            this.lciRbtnVolumeIndex.MaxSize = new System.Drawing.Size(64, 26);
            this.lciRbtnVolumeIndex.MinSize = new System.Drawing.Size(64, 26);
            this.lciRbtnVolumeIndex.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciRbtnVolumeIndex.Name = "lciRbtnVolumeIndex";
            this.lciRbtnVolumeIndex.Size = new System.Drawing.Size(64, 26);
            this.lciRbtnVolumeIndex.TextVisible = false;
            // 
            // lciBtnVolumeRefresh
            // 
            this.lciBtnVolumeRefresh.Control = this.btnVolumeRefresh;
            this.lciBtnVolumeRefresh.Location = new System.Drawing.Point(110, 0);
            this.lciBtnVolumeRefresh.MaxSize = new System.Drawing.Size(60, 26);
            this.lciBtnVolumeRefresh.MinSize = new System.Drawing.Size(60, 26);
            this.lciBtnVolumeRefresh.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnVolumeRefresh.Name = "lciBtnVolumeRefresh";
            this.lciBtnVolumeRefresh.Size = new System.Drawing.Size(60, 26);
            this.lciBtnVolumeRefresh.TextVisible = false;
            // 
            // lciBtnVolumePrint
            // 
            this.lciBtnVolumePrint.Control = this.btnVolumePrint;
            this.lciBtnVolumePrint.Location = new System.Drawing.Point(170, 0);
            this.lciBtnVolumePrint.MaxSize = new System.Drawing.Size(44, 26);
            this.lciBtnVolumePrint.MinSize = new System.Drawing.Size(44, 26);
            this.lciBtnVolumePrint.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnVolumePrint.Name = "lciBtnVolumePrint";
            this.lciBtnVolumePrint.Size = new System.Drawing.Size(44, 26);
            this.lciBtnVolumePrint.TextVisible = false;
            // 
            // lciBtnVolumeChart
            // 
            this.lciBtnVolumeChart.Control = this.btnVolumeChart;
            this.lciBtnVolumeChart.Location = new System.Drawing.Point(214, 0);
            this.lciBtnVolumeChart.MaxSize = new System.Drawing.Size(44, 26);
            this.lciBtnVolumeChart.MinSize = new System.Drawing.Size(44, 26);
            this.lciBtnVolumeChart.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnVolumeChart.Name = "lciBtnVolumeChart";
            this.lciBtnVolumeChart.Size = new System.Drawing.Size(44, 26);
            this.lciBtnVolumeChart.TextVisible = false;
            // 
            // lciBtnVolumeGrid
            // 
            this.lciBtnVolumeGrid.Control = this.btnVolumeGrid;
            this.lciBtnVolumeGrid.Location = new System.Drawing.Point(214, 0);
            this.lciBtnVolumeGrid.MaxSize = new System.Drawing.Size(44, 26);
            this.lciBtnVolumeGrid.MinSize = new System.Drawing.Size(44, 26);
            this.lciBtnVolumeGrid.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnVolumeGrid.Name = "lciBtnVolumeGrid";
            this.lciBtnVolumeGrid.Size = new System.Drawing.Size(44, 26);
            this.lciBtnVolumeGrid.TextVisible = false;
            // 
            // lciVolumeGrid
            // 
            this.lciVolumeGrid.Control = this.gridVolume;
            this.lciVolumeGrid.Location = new System.Drawing.Point(0, 26);
            this.lciVolumeGrid.Name = "lciVolumeGrid";
            this.lciVolumeGrid.Size = new System.Drawing.Size(258, 248);
            this.lciVolumeGrid.TextVisible = false;
            // 
            // lciVolumeChart
            // 
            this.lciVolumeChart.Control = this.chartVolume;
            this.lciVolumeChart.Location = new System.Drawing.Point(0, 26);
            this.lciVolumeChart.Name = "lciVolumeChart";
            this.lciVolumeChart.Size = new System.Drawing.Size(258, 248);
            this.lciVolumeChart.TextVisible = false;
            // 
            // layGrpVolume
            // 
            this.layGrpVolume.ExpandButtonVisible = true;
            this.layGrpVolume.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciVolumeGroup});
            this.layGrpVolume.Location = new System.Drawing.Point(0, 0);
            this.layGrpVolume.Name = "layGrpVolume";
            this.layGrpVolume.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layGrpVolume.Size = new System.Drawing.Size(266, 300);
            this.layGrpVolume.Text = "Volume";
            // 
            // lciVolumeGroup
            // 
            this.lciVolumeGroup.Control = this.layoutVolume;
            this.lciVolumeGroup.Location = new System.Drawing.Point(0, 0);
            this.lciVolumeGroup.Name = "lciVolumeGroup";
            this.lciVolumeGroup.Size = new System.Drawing.Size(262, 278);
            this.lciVolumeGroup.TextVisible = false;
            // 
            // layoutValue
            // 
            this.layoutValue.Controls.Add(this.rbtnValueAll);
            this.layoutValue.Controls.Add(this.rbtnValueIndex);
            this.layoutValue.Controls.Add(this.btnValueRefresh);
            this.layoutValue.Controls.Add(this.btnValuePrint);
            this.layoutValue.Controls.Add(this.btnValueChart);
            this.layoutValue.Controls.Add(this.btnValueGrid);
            this.layoutValue.Controls.Add(this.gridValue);
            this.layoutValue.Controls.Add(this.chartValue);
            this.layoutValue.Name = "layoutValue";
            this.layoutValue.Root = this.layoutValueRoot;
            this.layoutValue.Size = new System.Drawing.Size(259, 274);
            // 
            // rbtnValueAll, rbtnValueIndex
            // 
            this.rbtnValueAll.EditValue = true;
            this.rbtnValueAll.Name = "rbtnValueAll";
            this.rbtnValueAll.Properties.Caption = "All";
            this.rbtnValueAll.Properties.RadioGroupIndex = 4;
            this.rbtnValueAll.Size = new System.Drawing.Size(42, 22);
            this.rbtnValueAll.StyleController = this.layoutValue;
            this.rbtnValueIndex.Name = "rbtnValueIndex";
            this.rbtnValueIndex.Properties.Caption = "Index";
            this.rbtnValueIndex.Properties.RadioGroupIndex = 4;
            this.rbtnValueIndex.Size = new System.Drawing.Size(60, 22);
            this.rbtnValueIndex.StyleController = this.layoutValue;
            // 
            // btnValueRefresh
            // 
            this.btnValueRefresh.Name = "btnValueRefresh";
            this.btnValueRefresh.Size = new System.Drawing.Size(56, 22);
            this.btnValueRefresh.StyleController = this.layoutValue;
            this.btnValueRefresh.Text = "Refresh";
            // 
            // btnValuePrint
            // 
            this.btnValuePrint.Name = "btnValuePrint";
            this.btnValuePrint.Size = new System.Drawing.Size(40, 22);
            this.btnValuePrint.StyleController = this.layoutValue;
            this.btnValuePrint.Text = "Print";
            this.btnValuePrint.Click += new System.EventHandler(this.btnValuePrint_Click);
            // 
            // btnValueChart
            // 
            this.btnValueChart.Name = "btnValueChart";
            this.btnValueChart.Size = new System.Drawing.Size(40, 22);
            this.btnValueChart.StyleController = this.layoutValue;
            this.btnValueChart.Text = "Chart";
            // 
            // btnValueGrid
            // 
            this.btnValueGrid.Name = "btnValueGrid";
            this.btnValueGrid.Size = new System.Drawing.Size(40, 22);
            this.btnValueGrid.StyleController = this.layoutValue;
            this.btnValueGrid.Text = "Grid";
            // 
            // gridValue, chartValue
            // 
            this.gridValue.Name = "gridValue";
            this.gridValue.Size = new System.Drawing.Size(255, 244);
            this.chartValue.Name = "chartValue";
            this.chartValue.Size = new System.Drawing.Size(255, 244);
            this.chartValue.Visible = false;
            // 
            // layoutValueRoot
            // 
            this.layoutValueRoot.GroupBordersVisible = false;
            this.layoutValueRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciRbtnValueAll,
            this.lciRbtnValueIndex,
            this.lciBtnValueRefresh,
            this.lciBtnValuePrint,
            this.lciBtnValueChart,
            this.lciBtnValueGrid,
            this.lciValueGrid,
            this.lciValueChart});
            this.layoutValueRoot.Name = "Root";
            this.layoutValueRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutValueRoot.Size = new System.Drawing.Size(259, 274);
            this.layoutValueRoot.TextVisible = false;
            // 
            // lciRbtnValueAll
            // 
            this.lciRbtnValueAll.Control = this.rbtnValueAll;
            this.lciRbtnValueAll.Location = new System.Drawing.Point(0, 0);
            this.lciRbtnValueAll.MaxSize = new System.Drawing.Size(46, 26);
            this.lciRbtnValueAll.MinSize = new System.Drawing.Size(46, 26);
            this.lciRbtnValueAll.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciRbtnValueAll.Name = "lciRbtnValueAll";
            this.lciRbtnValueAll.Size = new System.Drawing.Size(46, 26);
            this.lciRbtnValueAll.TextVisible = false;
            // 
            // lciRbtnValueIndex
            // 
            this.lciRbtnValueIndex.Control = this.rbtnValueIndex;
            this.lciRbtnValueIndex.Location = new System.Drawing.Point(46, 0);
            this.lciRbtnValueIndex.MaxSize = new System.Drawing.Size(64, 26);
            this.lciRbtnValueIndex.MinSize = new System.Drawing.Size(64, 26);
            this.lciRbtnValueIndex.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciRbtnValueIndex.Name = "lciRbtnValueIndex";
            this.lciRbtnValueIndex.Size = new System.Drawing.Size(64, 26);
            this.lciRbtnValueIndex.TextVisible = false;
            // 
            // lciBtnValueRefresh
            // 
            this.lciBtnValueRefresh.Control = this.btnValueRefresh;
            this.lciBtnValueRefresh.Location = new System.Drawing.Point(111, 0);
            this.lciBtnValueRefresh.MaxSize = new System.Drawing.Size(60, 26);
            this.lciBtnValueRefresh.MinSize = new System.Drawing.Size(60, 26);
            this.lciBtnValueRefresh.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnValueRefresh.Name = "lciBtnValueRefresh";
            this.lciBtnValueRefresh.Size = new System.Drawing.Size(60, 26);
            this.lciBtnValueRefresh.TextVisible = false;
            // 
            // lciBtnValuePrint
            // 
            this.lciBtnValuePrint.Control = this.btnValuePrint;
            this.lciBtnValuePrint.Location = new System.Drawing.Point(171, 0);
            this.lciBtnValuePrint.MaxSize = new System.Drawing.Size(44, 26);
            this.lciBtnValuePrint.MinSize = new System.Drawing.Size(44, 26);
            this.lciBtnValuePrint.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnValuePrint.Name = "lciBtnValuePrint";
            this.lciBtnValuePrint.Size = new System.Drawing.Size(44, 26);
            this.lciBtnValuePrint.TextVisible = false;
            // 
            // lciBtnValueChart
            // 
            this.lciBtnValueChart.Control = this.btnValueChart;
            this.lciBtnValueChart.Location = new System.Drawing.Point(215, 0);
            this.lciBtnValueChart.MaxSize = new System.Drawing.Size(44, 26);
            this.lciBtnValueChart.MinSize = new System.Drawing.Size(44, 26);
            this.lciBtnValueChart.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnValueChart.Name = "lciBtnValueChart";
            this.lciBtnValueChart.Size = new System.Drawing.Size(44, 26);
            this.lciBtnValueChart.TextVisible = false;
            // 
            // lciBtnValueGrid
            // 
            this.lciBtnValueGrid.Control = this.btnValueGrid;
            this.lciBtnValueGrid.Location = new System.Drawing.Point(215, 0);
            this.lciBtnValueGrid.MaxSize = new System.Drawing.Size(44, 26);
            this.lciBtnValueGrid.MinSize = new System.Drawing.Size(44, 26);
            this.lciBtnValueGrid.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnValueGrid.Name = "lciBtnValueGrid";
            this.lciBtnValueGrid.Size = new System.Drawing.Size(44, 26);
            this.lciBtnValueGrid.TextVisible = false;
            // 
            // lciValueGrid
            // 
            this.lciValueGrid.Control = this.gridValue;
            this.lciValueGrid.Location = new System.Drawing.Point(0, 26);
            this.lciValueGrid.Name = "lciValueGrid";
            this.lciValueGrid.Size = new System.Drawing.Size(259, 248);
            this.lciValueGrid.TextVisible = false;
            // 
            // lciValueChart
            // 
            this.lciValueChart.Control = this.chartValue;
            this.lciValueChart.Location = new System.Drawing.Point(0, 26);
            this.lciValueChart.Name = "lciValueChart";
            this.lciValueChart.Size = new System.Drawing.Size(259, 248);
            this.lciValueChart.TextVisible = false;
            // 
            // layGrpValue
            // 
            this.layGrpValue.ExpandButtonVisible = true;
            this.layGrpValue.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciValueGroup});
            this.layGrpValue.Location = new System.Drawing.Point(266, 0);
            this.layGrpValue.Name = "layGrpValue";
            this.layGrpValue.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layGrpValue.Size = new System.Drawing.Size(267, 300);
            this.layGrpValue.Text = "Value";
            // 
            // lciValueGroup
            // 
            this.lciValueGroup.Control = this.layoutValue;
            this.lciValueGroup.Location = new System.Drawing.Point(0, 0);
            this.lciValueGroup.Name = "lciValueGroup";
            this.lciValueGroup.Size = new System.Drawing.Size(263, 278);
            this.lciValueGroup.TextVisible = false;
            // 
            // layoutTrade
            // 
            this.layoutTrade.Controls.Add(this.rbtnTradeAll);
            this.layoutTrade.Controls.Add(this.rbtnTradeIndex);
            this.layoutTrade.Controls.Add(this.btnTradeRefresh);
            this.layoutTrade.Controls.Add(this.btnTradePrint);
            this.layoutTrade.Controls.Add(this.btnTradeChart);
            this.layoutTrade.Controls.Add(this.btnTradeGrid);
            this.layoutTrade.Controls.Add(this.gridTrade);
            this.layoutTrade.Controls.Add(this.chartTrade);
            this.layoutTrade.Name = "layoutTrade";
            this.layoutTrade.Root = this.layoutTradeRoot;
            this.layoutTrade.Size = new System.Drawing.Size(259, 274);
            // 
            // rbtnTradeAll, rbtnTradeIndex
            // 
            this.rbtnTradeAll.EditValue = true;
            this.rbtnTradeAll.Name = "rbtnTradeAll";
            this.rbtnTradeAll.Properties.Caption = "All";
            this.rbtnTradeAll.Properties.RadioGroupIndex = 5;
            this.rbtnTradeAll.Size = new System.Drawing.Size(42, 22);
            this.rbtnTradeAll.StyleController = this.layoutTrade;
            this.rbtnTradeIndex.Name = "rbtnTradeIndex";
            this.rbtnTradeIndex.Properties.Caption = "Index";
            this.rbtnTradeIndex.Properties.RadioGroupIndex = 5;
            this.rbtnTradeIndex.Size = new System.Drawing.Size(60, 22);
            this.rbtnTradeIndex.StyleController = this.layoutTrade;
            // 
            // btnTradeRefresh
            // 
            this.btnTradeRefresh.Name = "btnTradeRefresh";
            this.btnTradeRefresh.Size = new System.Drawing.Size(56, 22);
            this.btnTradeRefresh.StyleController = this.layoutTrade;
            this.btnTradeRefresh.Text = "Refresh";
            // 
            // btnTradePrint
            // 
            this.btnTradePrint.Name = "btnTradePrint";
            this.btnTradePrint.Size = new System.Drawing.Size(40, 22);
            this.btnTradePrint.StyleController = this.layoutTrade;
            this.btnTradePrint.Text = "Print";
            this.btnTradePrint.Click += new System.EventHandler(this.btnTradePrint_Click);
            // 
            // btnTradeChart
            // 
            this.btnTradeChart.Name = "btnTradeChart";
            this.btnTradeChart.Size = new System.Drawing.Size(40, 22);
            this.btnTradeChart.StyleController = this.layoutTrade;
            this.btnTradeChart.Text = "Chart";
            // 
            // btnTradeGrid
            // 
            this.btnTradeGrid.Name = "btnTradeGrid";
            this.btnTradeGrid.Size = new System.Drawing.Size(40, 22);
            this.btnTradeGrid.StyleController = this.layoutTrade;
            this.btnTradeGrid.Text = "Grid";
            // 
            // gridTrade, chartTrade
            // 
            this.gridTrade.Name = "gridTrade";
            this.gridTrade.Size = new System.Drawing.Size(255, 244);
            this.chartTrade.Name = "chartTrade";
            this.chartTrade.Size = new System.Drawing.Size(255, 244);
            this.chartTrade.Visible = false;
            // 
            // layoutTradeRoot
            // 
            this.layoutTradeRoot.GroupBordersVisible = false;
            this.layoutTradeRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciRbtnTradeAll,
            this.lciRbtnTradeIndex,
            this.lciBtnTradeRefresh,
            this.lciBtnTradePrint,
            this.lciBtnTradeChart,
            this.lciBtnTradeGrid,
            this.lciTradeGrid,
            this.lciTradeChart});
            this.layoutTradeRoot.Name = "Root";
            this.layoutTradeRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutTradeRoot.Size = new System.Drawing.Size(259, 274);
            this.layoutTradeRoot.TextVisible = false;
            // 
            // lciRbtnTradeAll
            // 
            this.lciRbtnTradeAll.Control = this.rbtnTradeAll;
            this.lciRbtnTradeAll.Location = new System.Drawing.Point(0, 0);
            this.lciRbtnTradeAll.MaxSize = new System.Drawing.Size(46, 26);
            this.lciRbtnTradeAll.MinSize = new System.Drawing.Size(46, 26);
            this.lciRbtnTradeAll.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciRbtnTradeAll.Name = "lciRbtnTradeAll";
            this.lciRbtnTradeAll.Size = new System.Drawing.Size(46, 26);
            this.lciRbtnTradeAll.TextVisible = false;
            // 
            // lciRbtnTradeIndex
            // 
            this.lciRbtnTradeIndex.Control = this.rbtnTradeIndex;
            this.lciRbtnTradeIndex.Location = new System.Drawing.Point(46, 0);
            this.lciRbtnTradeIndex.MaxSize = new System.Drawing.Size(64, 26);
            this.lciRbtnTradeIndex.MinSize = new System.Drawing.Size(64, 26);
            this.lciRbtnTradeIndex.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciRbtnTradeIndex.Name = "lciRbtnTradeIndex";
            this.lciRbtnTradeIndex.Size = new System.Drawing.Size(64, 26);
            this.lciRbtnTradeIndex.TextVisible = false;
            // 
            // lciBtnTradeRefresh
            // 
            this.lciBtnTradeRefresh.Control = this.btnTradeRefresh;
            this.lciBtnTradeRefresh.Location = new System.Drawing.Point(111, 0);
            this.lciBtnTradeRefresh.MaxSize = new System.Drawing.Size(60, 26);
            this.lciBtnTradeRefresh.MinSize = new System.Drawing.Size(60, 26);
            this.lciBtnTradeRefresh.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnTradeRefresh.Name = "lciBtnTradeRefresh";
            this.lciBtnTradeRefresh.Size = new System.Drawing.Size(60, 26);
            this.lciBtnTradeRefresh.TextVisible = false;
            // 
            // lciBtnTradePrint
            // 
            this.lciBtnTradePrint.Control = this.btnTradePrint;
            this.lciBtnTradePrint.Location = new System.Drawing.Point(171, 0);
            this.lciBtnTradePrint.MaxSize = new System.Drawing.Size(44, 26);
            this.lciBtnTradePrint.MinSize = new System.Drawing.Size(44, 26);
            this.lciBtnTradePrint.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnTradePrint.Name = "lciBtnTradePrint";
            this.lciBtnTradePrint.Size = new System.Drawing.Size(44, 26);
            this.lciBtnTradePrint.TextVisible = false;
            // 
            // lciBtnTradeChart
            // 
            this.lciBtnTradeChart.Control = this.btnTradeChart;
            this.lciBtnTradeChart.Location = new System.Drawing.Point(215, 0);
            this.lciBtnTradeChart.MaxSize = new System.Drawing.Size(44, 26);
            this.lciBtnTradeChart.MinSize = new System.Drawing.Size(44, 26);
            this.lciBtnTradeChart.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnTradeChart.Name = "lciBtnTradeChart";
            this.lciBtnTradeChart.Size = new System.Drawing.Size(44, 26);
            this.lciBtnTradeChart.TextVisible = false;
            // 
            // lciBtnTradeGrid
            // 
            this.lciBtnTradeGrid.Control = this.btnTradeGrid;
            this.lciBtnTradeGrid.Location = new System.Drawing.Point(215, 0);
            this.lciBtnTradeGrid.MaxSize = new System.Drawing.Size(44, 26);
            this.lciBtnTradeGrid.MinSize = new System.Drawing.Size(44, 26);
            this.lciBtnTradeGrid.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnTradeGrid.Name = "lciBtnTradeGrid";
            this.lciBtnTradeGrid.Size = new System.Drawing.Size(44, 26);
            this.lciBtnTradeGrid.TextVisible = false;
            // 
            // lciTradeGrid
            // 
            this.lciTradeGrid.Control = this.gridTrade;
            this.lciTradeGrid.Location = new System.Drawing.Point(0, 26);
            this.lciTradeGrid.Name = "lciTradeGrid";
            this.lciTradeGrid.Size = new System.Drawing.Size(259, 248);
            this.lciTradeGrid.TextVisible = false;
            // 
            // lciTradeChart
            // 
            this.lciTradeChart.Control = this.chartTrade;
            this.lciTradeChart.Location = new System.Drawing.Point(0, 26);
            this.lciTradeChart.Name = "lciTradeChart";
            this.lciTradeChart.Size = new System.Drawing.Size(259, 248);
            this.lciTradeChart.TextVisible = false;
            // 
            // layGrpTrade
            // 
            this.layGrpTrade.ExpandButtonVisible = true;
            this.layGrpTrade.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciTradeGroup});
            this.layGrpTrade.Location = new System.Drawing.Point(533, 0);
            this.layGrpTrade.Name = "layGrpTrade";
            this.layGrpTrade.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layGrpTrade.Size = new System.Drawing.Size(267, 300);
            this.layGrpTrade.Text = "Trade";
            // 
            // lciTradeGroup
            // 
            this.lciTradeGroup.Control = this.layoutTrade;
            this.lciTradeGroup.Location = new System.Drawing.Point(0, 0);
            this.lciTradeGroup.Name = "lciTradeGroup";
            this.lciTradeGroup.Size = new System.Drawing.Size(263, 278);
            this.lciTradeGroup.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.GroupBordersVisible = false;
            this.layoutControlItem1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layGrpGainer,
            this.layGrpLoser});
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Size = new System.Drawing.Size(800, 300);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.GroupBordersVisible = false;
            this.layoutControlItem2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layGrpVolume,
            this.layGrpValue,
            this.layGrpTrade});
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 300);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem2.Size = new System.Drawing.Size(800, 300);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutMain
            // 
            this.layoutMain.Controls.Add(this.layoutGainer);
            this.layoutMain.Controls.Add(this.layoutLooser);
            this.layoutMain.Controls.Add(this.layoutVolume);
            this.layoutMain.Controls.Add(this.layoutValue);
            this.layoutMain.Controls.Add(this.layoutTrade);
            this.layoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutMain.Name = "layoutMain";
            this.layoutMain.Root = this.layoutControlGroup1;
            this.layoutMain.Size = new System.Drawing.Size(800, 600);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(800, 600);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // TopNpage
            // 
            this.Controls.Add(this.layoutMain);
            this.Name = "TopNpage";
            this.Size = new System.Drawing.Size(800, 600);
            this.Load += new System.EventHandler(this.TxTopNpage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutTrade)).EndInit();
            this.layoutTrade.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutValue)).EndInit();
            this.layoutValue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutVolume)).EndInit();
            this.layoutVolume.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutLooser)).EndInit();
            this.layoutLooser.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutGainer)).EndInit();
            this.layoutGainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutMain)).EndInit();
            this.layoutMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layGrpGainer;
        private DevExpress.XtraLayout.LayoutControlItem lciGainerGroup;
        private DevExpress.XtraLayout.LayoutControl layoutGainer;
        private DevExpress.XtraLayout.LayoutControlGroup layoutGainerRoot;
        private FenbeNor.BaseControls.Controls.RadioButton rbtnGainerAll;
        private FenbeNor.BaseControls.Controls.RadioButton rbtnGainerIndex;
        private DevExpress.XtraEditors.SimpleButton btnGainerRefresh;
        private DevExpress.XtraEditors.SimpleButton btnGainerPrint;
        private DevExpress.XtraEditors.SimpleButton btnGainerChart;
        private DevExpress.XtraEditors.SimpleButton btnGainerGrid;
        private FenbeNor.BaseControls.Controls.TxGrid gridGainer;
        private FenbeNor.BaseControls.Controls.TxXtraChart chartGainer;
        private DevExpress.XtraLayout.LayoutControlItem lciRbtnGainerAll;
        private DevExpress.XtraLayout.LayoutControlItem lciRbtnGainerIndex;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnGainerRefresh;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnGainerPrint;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnGainerChart;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnGainerGrid;
        private DevExpress.XtraLayout.LayoutControlItem lciGainerGrid;
        private DevExpress.XtraLayout.LayoutControlItem lciGainerChart;
        private DevExpress.XtraLayout.LayoutControlGroup layGrpLoser;
        private DevExpress.XtraLayout.LayoutControlItem lciLooserGroup;
        private DevExpress.XtraLayout.LayoutControl layoutLooser;
        private DevExpress.XtraLayout.LayoutControlGroup layoutLooserRoot;
        private FenbeNor.BaseControls.Controls.RadioButton rbtnLooserAll;
        private FenbeNor.BaseControls.Controls.RadioButton rbtnLooserIndex;
        private DevExpress.XtraEditors.SimpleButton btnLooserRefresh;
        private DevExpress.XtraEditors.SimpleButton btnLooserPrint;
        private DevExpress.XtraEditors.SimpleButton btnLooserChart;
        private DevExpress.XtraEditors.SimpleButton btnLooserGrid;
        private FenbeNor.BaseControls.Controls.TxGrid gridLooser;
        private FenbeNor.BaseControls.Controls.TxXtraChart chartLooser;
        private DevExpress.XtraLayout.LayoutControlItem lciRbtnLooserAll;
        private DevExpress.XtraLayout.LayoutControlItem lciRbtnLooserIndex;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnLooserRefresh;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnLooserPrint;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnLooserChart;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnLooserGrid;
        private DevExpress.XtraLayout.LayoutControlItem lciLooserGrid;
        private DevExpress.XtraLayout.LayoutControlItem lciLooserChart;
        private DevExpress.XtraLayout.LayoutControlGroup layGrpVolume;
        private DevExpress.XtraLayout.LayoutControlItem lciVolumeGroup;
        private DevExpress.XtraLayout.LayoutControl layoutVolume;
        private DevExpress.XtraLayout.LayoutControlGroup layoutVolumeRoot;
        private FenbeNor.BaseControls.Controls.RadioButton rbtnVolumeAll;
        private FenbeNor.BaseControls.Controls.RadioButton rbtnVolumeIndex;
        private DevExpress.XtraEditors.SimpleButton btnVolumeRefresh;
        private DevExpress.XtraEditors.SimpleButton btnVolumePrint;
        private DevExpress.XtraEditors.SimpleButton btnVolumeChart;
        private DevExpress.XtraEditors.SimpleButton btnVolumeGrid;
        private FenbeNor.BaseControls.Controls.TxGrid gridVolume;
        private FenbeNor.BaseControls.Controls.TxXtraChart chartVolume;
        private DevExpress.XtraLayout.LayoutControlItem lciRbtnVolumeAll;
        private DevExpress.XtraLayout.LayoutControlItem lciRbtnVolumeIndex;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnVolumeRefresh;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnVolumePrint;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnVolumeChart;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnVolumeGrid;
        private DevExpress.XtraLayout.LayoutControlItem lciVolumeGrid;
        private DevExpress.XtraLayout.LayoutControlItem lciVolumeChart;
        private DevExpress.XtraLayout.LayoutControlGroup layGrpValue;
        private DevExpress.XtraLayout.LayoutControlItem lciValueGroup;
        private DevExpress.XtraLayout.LayoutControl layoutValue;
        private DevExpress.XtraLayout.LayoutControlGroup layoutValueRoot;
        private FenbeNor.BaseControls.Controls.RadioButton rbtnValueAll;
        private FenbeNor.BaseControls.Controls.RadioButton rbtnValueIndex;
        private DevExpress.XtraEditors.SimpleButton btnValueRefresh;
        private DevExpress.XtraEditors.SimpleButton btnValuePrint;
        private DevExpress.XtraEditors.SimpleButton btnValueChart;
        private DevExpress.XtraEditors.SimpleButton btnValueGrid;
        private FenbeNor.BaseControls.Controls.TxGrid gridValue;
        private FenbeNor.BaseControls.Controls.TxXtraChart chartValue;
        private DevExpress.XtraLayout.LayoutControlItem lciRbtnValueAll;
        private DevExpress.XtraLayout.LayoutControlItem lciRbtnValueIndex;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnValueRefresh;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnValuePrint;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnValueChart;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnValueGrid;
        private DevExpress.XtraLayout.LayoutControlItem lciValueGrid;
        private DevExpress.XtraLayout.LayoutControlItem lciValueChart;
        private DevExpress.XtraLayout.LayoutControlGroup layGrpTrade;
        private DevExpress.XtraLayout.LayoutControlItem lciTradeGroup;
        private DevExpress.XtraLayout.LayoutControl layoutTrade;
        private DevExpress.XtraLayout.LayoutControlGroup layoutTradeRoot;
        private FenbeNor.BaseControls.Controls.RadioButton rbtnTradeAll;
        private FenbeNor.BaseControls.Controls.RadioButton rbtnTradeIndex;
        private DevExpress.XtraEditors.SimpleButton btnTradeRefresh;
        private DevExpress.XtraEditors.SimpleButton btnTradePrint;
        private DevExpress.XtraEditors.SimpleButton btnTradeChart;
        private DevExpress.XtraEditors.SimpleButton btnTradeGrid;
        private FenbeNor.BaseControls.Controls.TxGrid gridTrade;
        private FenbeNor.BaseControls.Controls.TxXtraChart chartTrade;
        private DevExpress.XtraLayout.LayoutControlItem lciRbtnTradeAll;
        private DevExpress.XtraLayout.LayoutControlItem lciRbtnTradeIndex;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnTradeRefresh;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnTradePrint;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnTradeChart;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnTradeGrid;
        private DevExpress.XtraLayout.LayoutControlItem lciTradeGrid;
        private DevExpress.XtraLayout.LayoutControlItem lciTradeChart;
    }
}
