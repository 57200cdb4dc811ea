namespace FenbeNor.BaseUI.Market
{
    partial class TopNpage
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel3 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TopNpage));
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel2 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel4 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel5 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            this.layoutMain = new DevExpress.XtraLayout.LayoutControl();
            this.navBarControl2 = new FenbeNor.BaseControls.Controls.TxNavBar();
            this.navBarGroup2 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutTrade = new DevExpress.XtraLayout.LayoutControl();
            this.rbtnTradeIndex = new FenbeNor.BaseControls.Controls.RadioButton(this.components);
            this.rbtnTradeAll = new FenbeNor.BaseControls.Controls.RadioButton(this.components);
            this.chartTrade = new FenbeNor.BaseControls.Controls.TxXtraChart();
            this.gridTrade = new FenbeNor.BaseControls.Controls.TxGrid();
            this.btnTradeGrid = new DevExpress.XtraEditors.SimpleButton();
            this.btnTradeChart = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup9 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciBtnTradeChart = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnTradeGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem6 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lciTradeGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTradeChart = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRbtnTradeAll = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRbtnTradeIndex = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutValue = new DevExpress.XtraLayout.LayoutControl();
            this.rbtnValueIndex = new FenbeNor.BaseControls.Controls.RadioButton(this.components);
            this.rbtnValueAll = new FenbeNor.BaseControls.Controls.RadioButton(this.components);
            this.chartValue = new FenbeNor.BaseControls.Controls.TxXtraChart();
            this.gridValue = new FenbeNor.BaseControls.Controls.TxGrid();
            this.btnValueGrid = new DevExpress.XtraEditors.SimpleButton();
            this.btnValueChart = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciBtnValueChart = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnValueGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem4 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lciValueGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciValueChart = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRbtnValueAll = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRbtnValueIndex = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutVolume = new DevExpress.XtraLayout.LayoutControl();
            this.rbtnVolumeIndex = new FenbeNor.BaseControls.Controls.RadioButton(this.components);
            this.rbtnVolumeAll = new FenbeNor.BaseControls.Controls.RadioButton(this.components);
            this.chartVolume = new FenbeNor.BaseControls.Controls.TxXtraChart();
            this.gridVolume = new FenbeNor.BaseControls.Controls.TxGrid();
            this.btnVolumeGrid = new DevExpress.XtraEditors.SimpleButton();
            this.btnVolumeChart = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciBtnVolumeChart = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnVolumeGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem3 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lciVolumeGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciVolumeChart = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRbtnVolumeAll = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRbtnVolumeIndex = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciVolumeGroup = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciValueGroup = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterValue = new DevExpress.XtraLayout.SplitterItem();
            this.lciTradeGroup = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterTrade = new DevExpress.XtraLayout.SplitterItem();
            this.navBarControl1 = new FenbeNor.BaseControls.Controls.TxNavBar();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutLooser = new DevExpress.XtraLayout.LayoutControl();
            this.rbtnLooserIndex = new FenbeNor.BaseControls.Controls.RadioButton(this.components);
            this.rbtnLooserAll = new FenbeNor.BaseControls.Controls.RadioButton(this.components);
            this.gridLooser = new FenbeNor.BaseControls.Controls.TxGrid();
            this.chartLooser = new FenbeNor.BaseControls.Controls.TxXtraChart();
            this.btnLooserGrid = new DevExpress.XtraEditors.SimpleButton();
            this.btnLooserChart = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciBtnLooserChart = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnLooserGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem2 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lciLooserChart = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLooserGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRbtnLooserAll = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRbtnLooserIndex = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutGainer = new DevExpress.XtraLayout.LayoutControl();
            this.rbtnGainerIndex = new FenbeNor.BaseControls.Controls.RadioButton(this.components);
            this.rbtnGainerAll = new FenbeNor.BaseControls.Controls.RadioButton(this.components);
            this.chartGainer = new FenbeNor.BaseControls.Controls.TxXtraChart();
            this.gridGainer = new FenbeNor.BaseControls.Controls.TxGrid();
            this.btnGainerGrid = new DevExpress.XtraEditors.SimpleButton();
            this.btnGainerChart = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciBtnGainerChart = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnGainerGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lciGainerGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciGainerChart = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRbtnGainerAll = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRbtnGainerIndex = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciGainerGroup = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLooserGroup = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterLooser = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterVolume = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.chartControl2 = new DevExpress.XtraCharts.ChartControl();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem5 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lciLooser = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutMain)).BeginInit();
            this.layoutMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl2)).BeginInit();
            this.navBarControl2.SuspendLayout();
            this.navBarGroupControlContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutTrade)).BeginInit();
            this.layoutTrade.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnTradeIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnTradeAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartTrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnTradeChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnTradeGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTradeGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTradeChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRbtnTradeAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRbtnTradeIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutValue)).BeginInit();
            this.layoutValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnValueIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnValueAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnValueChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnValueGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciValueGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciValueChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRbtnValueAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRbtnValueIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutVolume)).BeginInit();
            this.layoutVolume.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnVolumeIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnVolumeAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnVolumeChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnVolumeGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciVolumeGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciVolumeChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRbtnVolumeAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRbtnVolumeIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciVolumeGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciValueGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTradeGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterTrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.navBarControl1.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutLooser)).BeginInit();
            this.layoutLooser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnLooserIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnLooserAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLooser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartLooser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnLooserChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnLooserGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLooserChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLooserGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRbtnLooserAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRbtnLooserIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGainer)).BeginInit();
            this.layoutGainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnGainerIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnGainerAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartGainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridGainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnGainerChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnGainerGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGainerGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGainerChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRbtnGainerAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRbtnGainerIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGainerGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLooserGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterLooser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).BeginInit();
            this.layoutControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLooser)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutMain
            // 
            this.layoutMain.Controls.Add(this.navBarControl2);
            this.layoutMain.Controls.Add(this.navBarControl1);
            this.layoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutMain.Location = new System.Drawing.Point(0, 0);
            this.layoutMain.Name = "layoutMain";
            this.layoutMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(481, 278, 250, 350);
            this.layoutMain.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutMain.Root = this.layoutControlGroup1;
            this.layoutMain.Size = new System.Drawing.Size(850, 550);
            this.layoutMain.TabIndex = 0;
            this.layoutMain.Text = "layoutControl1";
            // 
            // navBarControl2
            // 
            this.navBarControl2.ActiveGroup = this.navBarGroup2;
            this.navBarControl2.Controls.Add(this.navBarGroupControlContainer2);
            this.navBarControl2.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup2});
            this.navBarControl2.Location = new System.Drawing.Point(560, 2);
            this.navBarControl2.Name = "navBarControl2";
            this.navBarControl2.OptionsNavPane.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
            this.navBarControl2.OptionsNavPane.ExpandedWidth = 288;
            this.navBarControl2.OptionsNavPane.ShowOverflowPanel = false;
            this.navBarControl2.OptionsNavPane.ShowSplitter = false;
            this.navBarControl2.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.navBarControl2.Size = new System.Drawing.Size(288, 546);
            this.navBarControl2.StoreDefaultPaintStyleName = true;
            this.navBarControl2.TabIndex = 5;
            this.navBarControl2.Text = "navBarControl2";
            // 
            // navBarGroup2
            // 
            this.navBarGroup2.Caption = "Volume, Value, Trade";
            this.navBarGroup2.ControlContainer = this.navBarGroupControlContainer2;
            this.navBarGroup2.Expanded = true;
            this.navBarGroup2.GroupClientHeight = 80;
            this.navBarGroup2.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup2.Name = "navBarGroup2";
            this.navBarGroup2.NavigationPaneVisible = false;
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Controls.Add(this.layoutControl2);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            this.navBarGroupControlContainer2.Size = new System.Drawing.Size(288, 513);
            this.navBarGroupControlContainer2.TabIndex = 0;
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.layoutTrade);
            this.layoutControl2.Controls.Add(this.layoutValue);
            this.layoutControl2.Controls.Add(this.layoutVolume);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(343, 269, 250, 350);
            this.layoutControl2.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(288, 513);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // layoutTrade
            // 
            this.layoutTrade.Controls.Add(this.rbtnTradeIndex);
            this.layoutTrade.Controls.Add(this.rbtnTradeAll);
            this.layoutTrade.Controls.Add(this.chartTrade);
            this.layoutTrade.Controls.Add(this.gridTrade);
            this.layoutTrade.Controls.Add(this.btnTradeGrid);
            this.layoutTrade.Controls.Add(this.btnTradeChart);
            this.layoutTrade.Location = new System.Drawing.Point(91, 0);
            this.layoutTrade.Name = "layoutTrade";
            this.layoutTrade.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(591, 282, 250, 350);
            this.layoutTrade.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutTrade.Root = this.layoutControlGroup9;
            this.layoutTrade.Size = new System.Drawing.Size(197, 497);
            this.layoutTrade.TabIndex = 1;
            this.layoutTrade.Text = "layoutControl1";
            // 
            // rbtnTradeIndex
            // 
            this.rbtnTradeIndex.Location = new System.Drawing.Point(74, 2);
            this.rbtnTradeIndex.Name = "rbtnTradeIndex";
            this.rbtnTradeIndex.Properties.Caption = "Index";
            this.rbtnTradeIndex.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.rbtnTradeIndex.Properties.RadioGroupIndex = 5;
            this.rbtnTradeIndex.Size = new System.Drawing.Size(61, 19);
            this.rbtnTradeIndex.StyleController = this.layoutTrade;
            this.rbtnTradeIndex.TabIndex = 17;
            this.rbtnTradeIndex.TabStop = false;
            this.rbtnTradeIndex.CheckedChanged += new System.EventHandler(this.rbtnTradeIndex_CheckedChanged);
            // 
            // rbtnTradeAll
            // 
            this.rbtnTradeAll.EditValue = true;
            this.rbtnTradeAll.Location = new System.Drawing.Point(34, 2);
            this.rbtnTradeAll.Name = "rbtnTradeAll";
            this.rbtnTradeAll.Properties.Caption = "All";
            this.rbtnTradeAll.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.rbtnTradeAll.Properties.RadioGroupIndex = 5;
            this.rbtnTradeAll.Size = new System.Drawing.Size(36, 19);
            this.rbtnTradeAll.StyleController = this.layoutTrade;
            this.rbtnTradeAll.TabIndex = 16;
            this.rbtnTradeAll.CheckedChanged += new System.EventHandler(this.rbtnTradeAll_CheckedChanged);
            // 
            // chartTrade
            // 
            this.chartTrade.Location = new System.Drawing.Point(2, 308);
            this.chartTrade.Name = "chartTrade";
            this.chartTrade.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            sideBySideBarSeriesLabel3.LineVisible = true;
            this.chartTrade.SeriesTemplate.Label = sideBySideBarSeriesLabel3;
            this.chartTrade.Size = new System.Drawing.Size(193, 187);
            this.chartTrade.TabIndex = 7;
            this.chartTrade.TabStop = false;
            // 
            // gridTrade
            // 
            this.gridTrade.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Black, System.Drawing.Color.White);
            this.gridTrade.Appearance.HorizontalLines = true;
            this.gridTrade.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Black, System.Drawing.Color.White);
            this.gridTrade.Appearance.VerticalLines = true;
            this.gridTrade.DataConnection.AllowNew = false;
            this.gridTrade.EnableBaloonToolTip = true;
            this.gridTrade.EnableLayoutChangeNotification = false;
            this.gridTrade.EnableOneTimeSort = false;
            this.gridTrade.EnablePattrenNotification = false;
            this.gridTrade.EnableToolTip = false;
            this.gridTrade.ExportFieldDelimiter = ",";
            this.gridTrade.ExportFieldWrapper = "\"";
            this.gridTrade.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.CellFocus;
            this.gridTrade.HeaderAutoStrech = false;
            this.gridTrade.HideHeaderMenu = false;
            this.gridTrade.HideScroolBars = false;
            this.gridTrade.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.ExpansableCells;
            this.gridTrade.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.BackColor;
            this.gridTrade.Highlighting.Enabled = false;
            this.gridTrade.Highlighting.Fading = false;
            this.gridTrade.LayoutChanged = false;
            this.gridTrade.LayoutChangeWarningCaptionResID = null;
            this.gridTrade.LayoutChangeWarningResID = null;
            this.gridTrade.LayoutFilePath = null;
            this.gridTrade.Location = new System.Drawing.Point(2, 28);
            this.gridTrade.MatchType = FenbeNor.ObjectFactory.SearchMatchType.FuzzySearch;
            this.gridTrade.Name = "gridTrade";
            this.gridTrade.NotifyRowChange = false;
            this.gridTrade.RegularExpression = null;
            this.gridTrade.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.gridTrade.SearchField = null;
            this.gridTrade.ShowNegative = true;
            this.gridTrade.ShowZeroValue = true;
            this.gridTrade.Size = new System.Drawing.Size(193, 276);
            this.gridTrade.TabIndex = 6;
            this.gridTrade.TabStop = false;
            this.gridTrade.Text = "txGrid1";
            this.gridTrade.Threadsafety.AsynchronousUpdates = false;
            this.gridTrade.TreatTabAsNextRowNavigation = false;
            // 
            // btnTradeGrid
            // 
            this.btnTradeGrid.Image = ((System.Drawing.Image)(resources.GetObject("btnTradeGrid.Image")));
            this.btnTradeGrid.Location = new System.Drawing.Point(169, 2);
            this.btnTradeGrid.Name = "btnTradeGrid";
            this.btnTradeGrid.Size = new System.Drawing.Size(26, 22);
            this.btnTradeGrid.StyleController = this.layoutTrade;
            this.btnTradeGrid.TabIndex = 19;
            this.btnTradeGrid.ToolTip = "Show Grid";
            this.btnTradeGrid.Click += new System.EventHandler(this.btnTradeGrid_Click);
            // 
            // btnTradeChart
            // 
            this.btnTradeChart.Image = ((System.Drawing.Image)(resources.GetObject("btnTradeChart.Image")));
            this.btnTradeChart.Location = new System.Drawing.Point(139, 2);
            this.btnTradeChart.Name = "btnTradeChart";
            this.btnTradeChart.Size = new System.Drawing.Size(26, 22);
            this.btnTradeChart.StyleController = this.layoutTrade;
            this.btnTradeChart.TabIndex = 18;
            this.btnTradeChart.ToolTip = "Show Chart";
            this.btnTradeChart.Click += new System.EventHandler(this.btnTradeChart_Click);
            // 
            // layoutControlGroup9
            // 
            this.layoutControlGroup9.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup9.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup9.GroupBordersVisible = false;
            this.layoutControlGroup9.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciBtnTradeChart,
            this.lciBtnTradeGrid,
            this.simpleLabelItem6,
            this.lciTradeGrid,
            this.lciTradeChart,
            this.lciRbtnTradeAll,
            this.lciRbtnTradeIndex});
            this.layoutControlGroup9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup9.Name = "Root";
            this.layoutControlGroup9.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup9.Size = new System.Drawing.Size(197, 497);
            this.layoutControlGroup9.Text = "Root";
            this.layoutControlGroup9.TextVisible = false;
            // 
            // lciBtnTradeChart
            // 
            this.lciBtnTradeChart.Control = this.btnTradeChart;
            this.lciBtnTradeChart.CustomizationFormText = "layoutControlItem5";
            this.lciBtnTradeChart.Location = new System.Drawing.Point(137, 0);
            this.lciBtnTradeChart.MaxSize = new System.Drawing.Size(30, 26);
            this.lciBtnTradeChart.MinSize = new System.Drawing.Size(30, 26);
            this.lciBtnTradeChart.Name = "lciBtnTradeChart";
            this.lciBtnTradeChart.Size = new System.Drawing.Size(30, 26);
            this.lciBtnTradeChart.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnTradeChart.Text = "lciBtnTradeChart";
            this.lciBtnTradeChart.TextSize = new System.Drawing.Size(0, 0);
            this.lciBtnTradeChart.TextToControlDistance = 0;
            this.lciBtnTradeChart.TextVisible = false;
            // 
            // lciBtnTradeGrid
            // 
            this.lciBtnTradeGrid.Control = this.btnTradeGrid;
            this.lciBtnTradeGrid.CustomizationFormText = "layoutControlItem6";
            this.lciBtnTradeGrid.Location = new System.Drawing.Point(167, 0);
            this.lciBtnTradeGrid.MaxSize = new System.Drawing.Size(30, 26);
            this.lciBtnTradeGrid.MinSize = new System.Drawing.Size(30, 26);
            this.lciBtnTradeGrid.Name = "lciBtnTradeGrid";
            this.lciBtnTradeGrid.Size = new System.Drawing.Size(30, 26);
            this.lciBtnTradeGrid.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnTradeGrid.Text = "lciBtnTradeGrid";
            this.lciBtnTradeGrid.TextSize = new System.Drawing.Size(0, 0);
            this.lciBtnTradeGrid.TextToControlDistance = 0;
            this.lciBtnTradeGrid.TextVisible = false;
            // 
            // simpleLabelItem6
            // 
            this.simpleLabelItem6.AllowHotTrack = false;
            this.simpleLabelItem6.CustomizationFormText = " Volume";
            this.simpleLabelItem6.Location = new System.Drawing.Point(0, 0);
            this.simpleLabelItem6.Name = "simpleLabelItem3";
            this.simpleLabelItem6.Size = new System.Drawing.Size(32, 26);
            this.simpleLabelItem6.Text = "Trade";
            this.simpleLabelItem6.TextSize = new System.Drawing.Size(28, 13);
            // 
            // lciTradeGrid
            // 
            this.lciTradeGrid.Control = this.gridTrade;
            this.lciTradeGrid.CustomizationFormText = "lciTradeGrid";
            this.lciTradeGrid.Location = new System.Drawing.Point(0, 26);
            this.lciTradeGrid.Name = "lciTradeGrid";
            this.lciTradeGrid.Size = new System.Drawing.Size(197, 280);
            this.lciTradeGrid.Text = "lciTradeGrid";
            this.lciTradeGrid.TextSize = new System.Drawing.Size(0, 0);
            this.lciTradeGrid.TextToControlDistance = 0;
            this.lciTradeGrid.TextVisible = false;
            // 
            // lciTradeChart
            // 
            this.lciTradeChart.Control = this.chartTrade;
            this.lciTradeChart.CustomizationFormText = "lciTradeChart";
            this.lciTradeChart.Location = new System.Drawing.Point(0, 306);
            this.lciTradeChart.Name = "lciTradeChart";
            this.lciTradeChart.Size = new System.Drawing.Size(197, 191);
            this.lciTradeChart.Text = "lciTradeChart";
            this.lciTradeChart.TextSize = new System.Drawing.Size(0, 0);
            this.lciTradeChart.TextToControlDistance = 0;
            this.lciTradeChart.TextVisible = false;
            // 
            // lciRbtnTradeAll
            // 
            this.lciRbtnTradeAll.Control = this.rbtnTradeAll;
            this.lciRbtnTradeAll.CustomizationFormText = "lciRbtnTradeAll";
            this.lciRbtnTradeAll.Location = new System.Drawing.Point(32, 0);
            this.lciRbtnTradeAll.Name = "lciRbtnTradeAll";
            this.lciRbtnTradeAll.Size = new System.Drawing.Size(40, 26);
            this.lciRbtnTradeAll.Text = "lciRbtnTradeAll";
            this.lciRbtnTradeAll.TextSize = new System.Drawing.Size(0, 0);
            this.lciRbtnTradeAll.TextToControlDistance = 0;
            this.lciRbtnTradeAll.TextVisible = false;
            // 
            // lciRbtnTradeIndex
            // 
            this.lciRbtnTradeIndex.Control = this.rbtnTradeIndex;
            this.lciRbtnTradeIndex.CustomizationFormText = "lciRbtnTradeIndex";
            this.lciRbtnTradeIndex.Location = new System.Drawing.Point(72, 0);
            this.lciRbtnTradeIndex.Name = "lciRbtnTradeIndex";
            this.lciRbtnTradeIndex.Size = new System.Drawing.Size(65, 26);
            this.lciRbtnTradeIndex.Text = "lciRbtnTradeIndex";
            this.lciRbtnTradeIndex.TextSize = new System.Drawing.Size(0, 0);
            this.lciRbtnTradeIndex.TextToControlDistance = 0;
            this.lciRbtnTradeIndex.TextVisible = false;
            // 
            // layoutValue
            // 
            this.layoutValue.Controls.Add(this.rbtnValueIndex);
            this.layoutValue.Controls.Add(this.rbtnValueAll);
            this.layoutValue.Controls.Add(this.chartValue);
            this.layoutValue.Controls.Add(this.gridValue);
            this.layoutValue.Controls.Add(this.btnValueGrid);
            this.layoutValue.Controls.Add(this.btnValueChart);
            this.layoutValue.Location = new System.Drawing.Point(-109, 0);
            this.layoutValue.Name = "layoutValue";
            this.layoutValue.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(525, 291, 250, 350);
            this.layoutValue.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutValue.Root = this.layoutControlGroup7;
            this.layoutValue.Size = new System.Drawing.Size(195, 497);
            this.layoutValue.TabIndex = 1;
            this.layoutValue.Text = "layoutControl1";
            // 
            // rbtnValueIndex
            // 
            this.rbtnValueIndex.Location = new System.Drawing.Point(72, 2);
            this.rbtnValueIndex.Name = "rbtnValueIndex";
            this.rbtnValueIndex.Properties.Caption = "Index";
            this.rbtnValueIndex.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.rbtnValueIndex.Properties.RadioGroupIndex = 4;
            this.rbtnValueIndex.Size = new System.Drawing.Size(61, 19);
            this.rbtnValueIndex.StyleController = this.layoutValue;
            this.rbtnValueIndex.TabIndex = 13;
            this.rbtnValueIndex.TabStop = false;
            this.rbtnValueIndex.CheckedChanged += new System.EventHandler(this.rbtnValueIndex_CheckedChanged);
            // 
            // rbtnValueAll
            // 
            this.rbtnValueAll.EditValue = true;
            this.rbtnValueAll.Location = new System.Drawing.Point(32, 2);
            this.rbtnValueAll.Name = "rbtnValueAll";
            this.rbtnValueAll.Properties.Caption = "All";
            this.rbtnValueAll.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.rbtnValueAll.Properties.RadioGroupIndex = 4;
            this.rbtnValueAll.Size = new System.Drawing.Size(36, 19);
            this.rbtnValueAll.StyleController = this.layoutValue;
            this.rbtnValueAll.TabIndex = 12;
            this.rbtnValueAll.CheckedChanged += new System.EventHandler(this.rbtnValueAll_CheckedChanged);
            // 
            // chartValue
            // 
            this.chartValue.Location = new System.Drawing.Point(2, 308);
            this.chartValue.Name = "chartValue";
            this.chartValue.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            sideBySideBarSeriesLabel2.LineVisible = true;
            this.chartValue.SeriesTemplate.Label = sideBySideBarSeriesLabel2;
            this.chartValue.Size = new System.Drawing.Size(191, 187);
            this.chartValue.TabIndex = 7;
            this.chartValue.TabStop = false;
            // 
            // gridValue
            // 
            this.gridValue.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Black, System.Drawing.Color.White);
            this.gridValue.Appearance.HorizontalLines = true;
            this.gridValue.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Black, System.Drawing.Color.White);
            this.gridValue.Appearance.VerticalLines = true;
            this.gridValue.DataConnection.AllowNew = false;
            this.gridValue.EnableBaloonToolTip = true;
            this.gridValue.EnableLayoutChangeNotification = false;
            this.gridValue.EnableOneTimeSort = false;
            this.gridValue.EnablePattrenNotification = false;
            this.gridValue.EnableToolTip = false;
            this.gridValue.ExportFieldDelimiter = ",";
            this.gridValue.ExportFieldWrapper = "\"";
            this.gridValue.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.CellFocus;
            this.gridValue.HeaderAutoStrech = false;
            this.gridValue.HideHeaderMenu = false;
            this.gridValue.HideScroolBars = false;
            this.gridValue.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.ExpansableCells;
            this.gridValue.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.BackColor;
            this.gridValue.Highlighting.Enabled = false;
            this.gridValue.Highlighting.Fading = false;
            this.gridValue.LayoutChanged = false;
            this.gridValue.LayoutChangeWarningCaptionResID = null;
            this.gridValue.LayoutChangeWarningResID = null;
            this.gridValue.LayoutFilePath = null;
            this.gridValue.Location = new System.Drawing.Point(2, 28);
            this.gridValue.MatchType = FenbeNor.ObjectFactory.SearchMatchType.FuzzySearch;
            this.gridValue.Name = "gridValue";
            this.gridValue.NotifyRowChange = false;
            this.gridValue.RegularExpression = null;
            this.gridValue.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.gridValue.SearchField = null;
            this.gridValue.ShowNegative = true;
            this.gridValue.ShowZeroValue = true;
            this.gridValue.Size = new System.Drawing.Size(191, 276);
            this.gridValue.TabIndex = 6;
            this.gridValue.TabStop = false;
            this.gridValue.Text = "txGrid1";
            this.gridValue.Threadsafety.AsynchronousUpdates = false;
            this.gridValue.TreatTabAsNextRowNavigation = false;
            // 
            // btnValueGrid
            // 
            this.btnValueGrid.Image = ((System.Drawing.Image)(resources.GetObject("btnValueGrid.Image")));
            this.btnValueGrid.Location = new System.Drawing.Point(167, 2);
            this.btnValueGrid.Name = "btnValueGrid";
            this.btnValueGrid.Size = new System.Drawing.Size(26, 22);
            this.btnValueGrid.StyleController = this.layoutValue;
            this.btnValueGrid.TabIndex = 15;
            this.btnValueGrid.ToolTip = "Show Grid";
            this.btnValueGrid.Click += new System.EventHandler(this.btnValueGrid_Click);
            // 
            // btnValueChart
            // 
            this.btnValueChart.Image = ((System.Drawing.Image)(resources.GetObject("btnValueChart.Image")));
            this.btnValueChart.Location = new System.Drawing.Point(137, 2);
            this.btnValueChart.Name = "btnValueChart";
            this.btnValueChart.Size = new System.Drawing.Size(26, 22);
            this.btnValueChart.StyleController = this.layoutValue;
            this.btnValueChart.TabIndex = 14;
            this.btnValueChart.ToolTip = "Show Chart";
            this.btnValueChart.Click += new System.EventHandler(this.btnValueChart_Click);
            // 
            // layoutControlGroup7
            // 
            this.layoutControlGroup7.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup7.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup7.GroupBordersVisible = false;
            this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciBtnValueChart,
            this.lciBtnValueGrid,
            this.simpleLabelItem4,
            this.lciValueGrid,
            this.lciValueChart,
            this.lciRbtnValueAll,
            this.lciRbtnValueIndex});
            this.layoutControlGroup7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup7.Name = "Root";
            this.layoutControlGroup7.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup7.Size = new System.Drawing.Size(195, 497);
            this.layoutControlGroup7.Text = "Root";
            this.layoutControlGroup7.TextVisible = false;
            // 
            // lciBtnValueChart
            // 
            this.lciBtnValueChart.Control = this.btnValueChart;
            this.lciBtnValueChart.CustomizationFormText = "layoutControlItem5";
            this.lciBtnValueChart.Location = new System.Drawing.Point(135, 0);
            this.lciBtnValueChart.MaxSize = new System.Drawing.Size(30, 26);
            this.lciBtnValueChart.MinSize = new System.Drawing.Size(30, 26);
            this.lciBtnValueChart.Name = "lciBtnValueChart";
            this.lciBtnValueChart.Size = new System.Drawing.Size(30, 26);
            this.lciBtnValueChart.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnValueChart.Text = "lciBtnValueChart";
            this.lciBtnValueChart.TextSize = new System.Drawing.Size(0, 0);
            this.lciBtnValueChart.TextToControlDistance = 0;
            this.lciBtnValueChart.TextVisible = false;
            // 
            // lciBtnValueGrid
            // 
            this.lciBtnValueGrid.Control = this.btnValueGrid;
            this.lciBtnValueGrid.CustomizationFormText = "layoutControlItem6";
            this.lciBtnValueGrid.Location = new System.Drawing.Point(165, 0);
            this.lciBtnValueGrid.MaxSize = new System.Drawing.Size(30, 26);
            this.lciBtnValueGrid.MinSize = new System.Drawing.Size(30, 26);
            this.lciBtnValueGrid.Name = "lciBtnValueGrid";
            this.lciBtnValueGrid.Size = new System.Drawing.Size(30, 26);
            this.lciBtnValueGrid.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnValueGrid.Text = "lciBtnValueGrid";
            this.lciBtnValueGrid.TextSize = new System.Drawing.Size(0, 0);
            this.lciBtnValueGrid.TextToControlDistance = 0;
            this.lciBtnValueGrid.TextVisible = false;
            // 
            // simpleLabelItem4
            // 
            this.simpleLabelItem4.AllowHotTrack = false;
            this.simpleLabelItem4.CustomizationFormText = " Volume";
            this.simpleLabelItem4.Location = new System.Drawing.Point(0, 0);
            this.simpleLabelItem4.Name = "simpleLabelItem3";
            this.simpleLabelItem4.Size = new System.Drawing.Size(30, 26);
            this.simpleLabelItem4.Text = "Value";
            this.simpleLabelItem4.TextSize = new System.Drawing.Size(26, 13);
            // 
            // lciValueGrid
            // 
            this.lciValueGrid.Control = this.gridValue;
            this.lciValueGrid.CustomizationFormText = "lciValueGrid";
            this.lciValueGrid.Location = new System.Drawing.Point(0, 26);
            this.lciValueGrid.Name = "lciValueGrid";
            this.lciValueGrid.Size = new System.Drawing.Size(195, 280);
            this.lciValueGrid.Text = "lciValueGrid";
            this.lciValueGrid.TextSize = new System.Drawing.Size(0, 0);
            this.lciValueGrid.TextToControlDistance = 0;
            this.lciValueGrid.TextVisible = false;
            // 
            // lciValueChart
            // 
            this.lciValueChart.Control = this.chartValue;
            this.lciValueChart.CustomizationFormText = "lciValueChart";
            this.lciValueChart.Location = new System.Drawing.Point(0, 306);
            this.lciValueChart.Name = "lciValueChart";
            this.lciValueChart.Size = new System.Drawing.Size(195, 191);
            this.lciValueChart.Text = "lciValueChart";
            this.lciValueChart.TextSize = new System.Drawing.Size(0, 0);
            this.lciValueChart.TextToControlDistance = 0;
            this.lciValueChart.TextVisible = false;
            // 
            // lciRbtnValueAll
            // 
            this.lciRbtnValueAll.Control = this.rbtnValueAll;
            this.lciRbtnValueAll.CustomizationFormText = "lciRbtnValueAll";
            this.lciRbtnValueAll.Location = new System.Drawing.Point(30, 0);
            this.lciRbtnValueAll.Name = "lciRbtnValueAll";
            this.lciRbtnValueAll.Size = new System.Drawing.Size(40, 26);
            this.lciRbtnValueAll.Text = "lciRbtnValueAll";
            this.lciRbtnValueAll.TextSize = new System.Drawing.Size(0, 0);
            this.lciRbtnValueAll.TextToControlDistance = 0;
            this.lciRbtnValueAll.TextVisible = false;
            // 
            // lciRbtnValueIndex
            // 
            this.lciRbtnValueIndex.Control = this.rbtnValueIndex;
            this.lciRbtnValueIndex.CustomizationFormText = "lciRbtnValueIndex";
            this.lciRbtnValueIndex.Location = new System.Drawing.Point(70, 0);
            this.lciRbtnValueIndex.Name = "lciRbtnValueIndex";
            this.lciRbtnValueIndex.Size = new System.Drawing.Size(65, 26);
            this.lciRbtnValueIndex.Text = "lciRbtnValueIndex";
            this.lciRbtnValueIndex.TextSize = new System.Drawing.Size(0, 0);
            this.lciRbtnValueIndex.TextToControlDistance = 0;
            this.lciRbtnValueIndex.TextVisible = false;
            // 
            // layoutVolume
            // 
            this.layoutVolume.Controls.Add(this.rbtnVolumeIndex);
            this.layoutVolume.Controls.Add(this.rbtnVolumeAll);
            this.layoutVolume.Controls.Add(this.chartVolume);
            this.layoutVolume.Controls.Add(this.gridVolume);
            this.layoutVolume.Controls.Add(this.btnVolumeGrid);
            this.layoutVolume.Controls.Add(this.btnVolumeChart);
            this.layoutVolume.Location = new System.Drawing.Point(-320, 0);
            this.layoutVolume.Name = "layoutVolume";
            this.layoutVolume.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(895, 257, 250, 350);
            this.layoutVolume.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutVolume.Root = this.layoutControlGroup6;
            this.layoutVolume.Size = new System.Drawing.Size(206, 497);
            this.layoutVolume.TabIndex = 1;
            this.layoutVolume.Text = "layoutControl1";
            // 
            // rbtnVolumeIndex
            // 
            this.rbtnVolumeIndex.Location = new System.Drawing.Point(83, 2);
            this.rbtnVolumeIndex.Name = "rbtnVolumeIndex";
            this.rbtnVolumeIndex.Properties.Caption = "Index";
            this.rbtnVolumeIndex.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.rbtnVolumeIndex.Properties.RadioGroupIndex = 3;
            this.rbtnVolumeIndex.Size = new System.Drawing.Size(61, 19);
            this.rbtnVolumeIndex.StyleController = this.layoutVolume;
            this.rbtnVolumeIndex.TabIndex = 9;
            this.rbtnVolumeIndex.TabStop = false;
            this.rbtnVolumeIndex.CheckedChanged += new System.EventHandler(this.rbtnVolumeIndex_CheckedChanged);
            // 
            // rbtnVolumeAll
            // 
            this.rbtnVolumeAll.EditValue = true;
            this.rbtnVolumeAll.Location = new System.Drawing.Point(43, 2);
            this.rbtnVolumeAll.Name = "rbtnVolumeAll";
            this.rbtnVolumeAll.Properties.Caption = "All";
            this.rbtnVolumeAll.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.rbtnVolumeAll.Properties.RadioGroupIndex = 3;
            this.rbtnVolumeAll.Size = new System.Drawing.Size(36, 19);
            this.rbtnVolumeAll.StyleController = this.layoutVolume;
            this.rbtnVolumeAll.TabIndex = 8;
            this.rbtnVolumeAll.CheckedChanged += new System.EventHandler(this.rbtnVolumeAll_CheckedChanged);
            // 
            // chartVolume
            // 
            this.chartVolume.Location = new System.Drawing.Point(2, 308);
            this.chartVolume.Name = "chartVolume";
            this.chartVolume.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            sideBySideBarSeriesLabel1.LineVisible = true;
            this.chartVolume.SeriesTemplate.Label = sideBySideBarSeriesLabel1;
            this.chartVolume.Size = new System.Drawing.Size(202, 187);
            this.chartVolume.TabIndex = 7;
            this.chartVolume.TabStop = false;
            // 
            // gridVolume
            // 
            this.gridVolume.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Black, System.Drawing.Color.White);
            this.gridVolume.Appearance.HorizontalLines = true;
            this.gridVolume.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Black, System.Drawing.Color.White);
            this.gridVolume.Appearance.VerticalLines = true;
            this.gridVolume.DataConnection.AllowNew = false;
            this.gridVolume.EnableBaloonToolTip = true;
            this.gridVolume.EnableLayoutChangeNotification = false;
            this.gridVolume.EnableOneTimeSort = false;
            this.gridVolume.EnablePattrenNotification = false;
            this.gridVolume.EnableToolTip = false;
            this.gridVolume.ExportFieldDelimiter = ",";
            this.gridVolume.ExportFieldWrapper = "\"";
            this.gridVolume.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.CellFocus;
            this.gridVolume.HeaderAutoStrech = false;
            this.gridVolume.HideHeaderMenu = false;
            this.gridVolume.HideScroolBars = false;
            this.gridVolume.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.ExpansableCells;
            this.gridVolume.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.BackColor;
            this.gridVolume.Highlighting.Enabled = false;
            this.gridVolume.Highlighting.Fading = false;
            this.gridVolume.LayoutChanged = false;
            this.gridVolume.LayoutChangeWarningCaptionResID = null;
            this.gridVolume.LayoutChangeWarningResID = null;
            this.gridVolume.LayoutFilePath = null;
            this.gridVolume.Location = new System.Drawing.Point(2, 28);
            this.gridVolume.MatchType = FenbeNor.ObjectFactory.SearchMatchType.FuzzySearch;
            this.gridVolume.Name = "gridVolume";
            this.gridVolume.NotifyRowChange = false;
            this.gridVolume.RegularExpression = null;
            this.gridVolume.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.gridVolume.SearchField = null;
            this.gridVolume.ShowNegative = true;
            this.gridVolume.ShowZeroValue = true;
            this.gridVolume.Size = new System.Drawing.Size(202, 276);
            this.gridVolume.TabIndex = 6;
            this.gridVolume.TabStop = false;
            this.gridVolume.Text = "txGrid1";
            this.gridVolume.Threadsafety.AsynchronousUpdates = false;
            this.gridVolume.TreatTabAsNextRowNavigation = false;
            // 
            // btnVolumeGrid
            // 
            this.btnVolumeGrid.Image = ((System.Drawing.Image)(resources.GetObject("btnVolumeGrid.Image")));
            this.btnVolumeGrid.Location = new System.Drawing.Point(178, 2);
            this.btnVolumeGrid.Name = "btnVolumeGrid";
            this.btnVolumeGrid.Size = new System.Drawing.Size(26, 22);
            this.btnVolumeGrid.StyleController = this.layoutVolume;
            this.btnVolumeGrid.TabIndex = 11;
            this.btnVolumeGrid.ToolTip = "Show Grid";
            this.btnVolumeGrid.Click += new System.EventHandler(this.btnVolumeGrid_Click);
            // 
            // btnVolumeChart
            // 
            this.btnVolumeChart.Image = ((System.Drawing.Image)(resources.GetObject("btnVolumeChart.Image")));
            this.btnVolumeChart.Location = new System.Drawing.Point(148, 2);
            this.btnVolumeChart.Name = "btnVolumeChart";
            this.btnVolumeChart.Size = new System.Drawing.Size(26, 22);
            this.btnVolumeChart.StyleController = this.layoutVolume;
            this.btnVolumeChart.TabIndex = 10;
            this.btnVolumeChart.ToolTip = "Show Chart";
            this.btnVolumeChart.Click += new System.EventHandler(this.btnVolumeChart_Click);
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup6.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup6.GroupBordersVisible = false;
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciBtnVolumeChart,
            this.lciBtnVolumeGrid,
            this.simpleLabelItem3,
            this.lciVolumeGrid,
            this.lciVolumeChart,
            this.lciRbtnVolumeAll,
            this.lciRbtnVolumeIndex});
            this.layoutControlGroup6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup6.Name = "Root";
            this.layoutControlGroup6.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup6.Size = new System.Drawing.Size(206, 497);
            this.layoutControlGroup6.Text = "Root";
            this.layoutControlGroup6.TextVisible = false;
            // 
            // lciBtnVolumeChart
            // 
            this.lciBtnVolumeChart.Control = this.btnVolumeChart;
            this.lciBtnVolumeChart.CustomizationFormText = "layoutControlItem5";
            this.lciBtnVolumeChart.Location = new System.Drawing.Point(146, 0);
            this.lciBtnVolumeChart.MaxSize = new System.Drawing.Size(30, 26);
            this.lciBtnVolumeChart.MinSize = new System.Drawing.Size(30, 26);
            this.lciBtnVolumeChart.Name = "lciBtnVolumeChart";
            this.lciBtnVolumeChart.Size = new System.Drawing.Size(30, 26);
            this.lciBtnVolumeChart.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnVolumeChart.Text = "lciBtnVolumeChart";
            this.lciBtnVolumeChart.TextSize = new System.Drawing.Size(0, 0);
            this.lciBtnVolumeChart.TextToControlDistance = 0;
            this.lciBtnVolumeChart.TextVisible = false;
            // 
            // lciBtnVolumeGrid
            // 
            this.lciBtnVolumeGrid.Control = this.btnVolumeGrid;
            this.lciBtnVolumeGrid.CustomizationFormText = "layoutControlItem6";
            this.lciBtnVolumeGrid.Location = new System.Drawing.Point(176, 0);
            this.lciBtnVolumeGrid.MaxSize = new System.Drawing.Size(30, 26);
            this.lciBtnVolumeGrid.MinSize = new System.Drawing.Size(30, 26);
            this.lciBtnVolumeGrid.Name = "lciBtnVolumeGrid";
            this.lciBtnVolumeGrid.Size = new System.Drawing.Size(30, 26);
            this.lciBtnVolumeGrid.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnVolumeGrid.Text = "lciBtnVolumeGrid";
            this.lciBtnVolumeGrid.TextSize = new System.Drawing.Size(0, 0);
            this.lciBtnVolumeGrid.TextToControlDistance = 0;
            this.lciBtnVolumeGrid.TextVisible = false;
            // 
            // simpleLabelItem3
            // 
            this.simpleLabelItem3.AllowHotTrack = false;
            this.simpleLabelItem3.CustomizationFormText = " Volume";
            this.simpleLabelItem3.Location = new System.Drawing.Point(0, 0);
            this.simpleLabelItem3.Name = "simpleLabelItem3";
            this.simpleLabelItem3.Size = new System.Drawing.Size(41, 26);
            this.simpleLabelItem3.Text = " Volume";
            this.simpleLabelItem3.TextSize = new System.Drawing.Size(37, 13);
            // 
            // lciVolumeGrid
            // 
            this.lciVolumeGrid.Control = this.gridVolume;
            this.lciVolumeGrid.CustomizationFormText = "lciVolumeGrid";
            this.lciVolumeGrid.Location = new System.Drawing.Point(0, 26);
            this.lciVolumeGrid.Name = "lciVolumeGrid";
            this.lciVolumeGrid.Size = new System.Drawing.Size(206, 280);
            this.lciVolumeGrid.Text = "lciVolumeGrid";
            this.lciVolumeGrid.TextSize = new System.Drawing.Size(0, 0);
            this.lciVolumeGrid.TextToControlDistance = 0;
            this.lciVolumeGrid.TextVisible = false;
            // 
            // lciVolumeChart
            // 
            this.lciVolumeChart.Control = this.chartVolume;
            this.lciVolumeChart.CustomizationFormText = "lciVolumeChart";
            this.lciVolumeChart.Location = new System.Drawing.Point(0, 306);
            this.lciVolumeChart.Name = "lciVolumeChart";
            this.lciVolumeChart.Size = new System.Drawing.Size(206, 191);
            this.lciVolumeChart.Text = "lciVolumeChart";
            this.lciVolumeChart.TextSize = new System.Drawing.Size(0, 0);
            this.lciVolumeChart.TextToControlDistance = 0;
            this.lciVolumeChart.TextVisible = false;
            // 
            // lciRbtnVolumeAll
            // 
            this.lciRbtnVolumeAll.Control = this.rbtnVolumeAll;
            this.lciRbtnVolumeAll.CustomizationFormText = "lciRbtnVolumeAll";
            this.lciRbtnVolumeAll.Location = new System.Drawing.Point(41, 0);
            this.lciRbtnVolumeAll.Name = "lciRbtnVolumeAll";
            this.lciRbtnVolumeAll.Size = new System.Drawing.Size(40, 26);
            this.lciRbtnVolumeAll.Text = "lciRbtnVolumeAll";
            this.lciRbtnVolumeAll.TextSize = new System.Drawing.Size(0, 0);
            this.lciRbtnVolumeAll.TextToControlDistance = 0;
            this.lciRbtnVolumeAll.TextVisible = false;
            // 
            // lciRbtnVolumeIndex
            // 
            this.lciRbtnVolumeIndex.Control = this.rbtnVolumeIndex;
            this.lciRbtnVolumeIndex.CustomizationFormText = "lciRbtnVolumeIndex";
            this.lciRbtnVolumeIndex.Location = new System.Drawing.Point(81, 0);
            this.lciRbtnVolumeIndex.Name = "lciRbtnVolumeIndex";
            this.lciRbtnVolumeIndex.Size = new System.Drawing.Size(65, 26);
            this.lciRbtnVolumeIndex.Text = "lciRbtnVolumeIndex";
            this.lciRbtnVolumeIndex.TextSize = new System.Drawing.Size(0, 0);
            this.lciRbtnVolumeIndex.TextToControlDistance = 0;
            this.lciRbtnVolumeIndex.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Root";
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciVolumeGroup,
            this.lciValueGroup,
            this.splitterValue,
            this.lciTradeGroup,
            this.splitterTrade});
            this.layoutControlGroup2.Location = new System.Drawing.Point(-320, 0);
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(608, 497);
            this.layoutControlGroup2.Text = "Root";
            this.layoutControlGroup2.TextVisible = false;
            // 
            // lciVolumeGroup
            // 
            this.lciVolumeGroup.Control = this.layoutVolume;
            this.lciVolumeGroup.CustomizationFormText = "layoutControlItem3";
            this.lciVolumeGroup.Location = new System.Drawing.Point(0, 0);
            this.lciVolumeGroup.Name = "lciVolumeGroup";
            this.lciVolumeGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lciVolumeGroup.Size = new System.Drawing.Size(206, 497);
            this.lciVolumeGroup.Text = "lciVolumeGroup";
            this.lciVolumeGroup.TextSize = new System.Drawing.Size(0, 0);
            this.lciVolumeGroup.TextToControlDistance = 0;
            this.lciVolumeGroup.TextVisible = false;
            // 
            // lciValueGroup
            // 
            this.lciValueGroup.Control = this.layoutValue;
            this.lciValueGroup.CustomizationFormText = "layoutControlItem10";
            this.lciValueGroup.Location = new System.Drawing.Point(211, 0);
            this.lciValueGroup.Name = "lciValueGroup";
            this.lciValueGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lciValueGroup.Size = new System.Drawing.Size(195, 497);
            this.lciValueGroup.Text = "lciValueGroup";
            this.lciValueGroup.TextSize = new System.Drawing.Size(0, 0);
            this.lciValueGroup.TextToControlDistance = 0;
            this.lciValueGroup.TextVisible = false;
            // 
            // splitterValue
            // 
            this.splitterValue.AllowHotTrack = true;
            this.splitterValue.CustomizationFormText = "splitterItem3";
            this.splitterValue.Location = new System.Drawing.Point(206, 0);
            this.splitterValue.Name = "splitterValue";
            this.splitterValue.Size = new System.Drawing.Size(5, 497);
            // 
            // lciTradeGroup
            // 
            this.lciTradeGroup.Control = this.layoutTrade;
            this.lciTradeGroup.CustomizationFormText = "layoutControlItem19";
            this.lciTradeGroup.Location = new System.Drawing.Point(411, 0);
            this.lciTradeGroup.Name = "lciTradeGroup";
            this.lciTradeGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lciTradeGroup.Size = new System.Drawing.Size(197, 497);
            this.lciTradeGroup.Text = "lciTradeGroup";
            this.lciTradeGroup.TextSize = new System.Drawing.Size(0, 0);
            this.lciTradeGroup.TextToControlDistance = 0;
            this.lciTradeGroup.TextVisible = false;
            // 
            // splitterTrade
            // 
            this.splitterTrade.AllowHotTrack = true;
            this.splitterTrade.CustomizationFormText = "splitterItem4";
            this.splitterTrade.Location = new System.Drawing.Point(406, 0);
            this.splitterTrade.Name = "splitterTrade";
            this.splitterTrade.Size = new System.Drawing.Size(5, 497);
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.navBarGroup1;
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1});
            this.navBarControl1.Location = new System.Drawing.Point(2, 2);
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = 549;
            this.navBarControl1.OptionsNavPane.ShowExpandButton = false;
            this.navBarControl1.OptionsNavPane.ShowOverflowPanel = false;
            this.navBarControl1.OptionsNavPane.ShowSplitter = false;
            this.navBarControl1.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.navBarControl1.Size = new System.Drawing.Size(549, 546);
            this.navBarControl1.StoreDefaultPaintStyleName = true;
            this.navBarControl1.TabIndex = 4;
            this.navBarControl1.Text = "navBarControl1";
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Caption = "Gainer and Loser";
            this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupClientHeight = 80;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.Name = "navBarGroup1";
            this.navBarGroup1.NavigationPaneVisible = false;
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.layoutControl1);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(549, 513);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.layoutLooser);
            this.layoutControl1.Controls.Add(this.layoutGainer);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(665, 341, 250, 350);
            this.layoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControl1.Root = this.layoutControlGroup3;
            this.layoutControl1.Size = new System.Drawing.Size(549, 513);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // layoutLooser
            // 
            this.layoutLooser.Controls.Add(this.rbtnLooserIndex);
            this.layoutLooser.Controls.Add(this.rbtnLooserAll);
            this.layoutLooser.Controls.Add(this.gridLooser);
            this.layoutLooser.Controls.Add(this.chartLooser);
            this.layoutLooser.Controls.Add(this.btnLooserGrid);
            this.layoutLooser.Controls.Add(this.btnLooserChart);
            this.layoutLooser.Location = new System.Drawing.Point(277, 0);
            this.layoutLooser.Name = "layoutLooser";
            this.layoutLooser.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(895, 257, 250, 350);
            this.layoutLooser.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutLooser.Root = this.layoutControlGroup5;
            this.layoutLooser.Size = new System.Drawing.Size(272, 513);
            this.layoutLooser.TabIndex = 2;
            this.layoutLooser.Text = "layoutControl1";
            // 
            // rbtnLooserIndex
            // 
            this.rbtnLooserIndex.Location = new System.Drawing.Point(149, 2);
            this.rbtnLooserIndex.Name = "rbtnLooserIndex";
            this.rbtnLooserIndex.Properties.Caption = "Index";
            this.rbtnLooserIndex.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.rbtnLooserIndex.Properties.RadioGroupIndex = 2;
            this.rbtnLooserIndex.Size = new System.Drawing.Size(61, 19);
            this.rbtnLooserIndex.StyleController = this.layoutLooser;
            this.rbtnLooserIndex.TabIndex = 5;
            this.rbtnLooserIndex.TabStop = false;
            this.rbtnLooserIndex.CheckedChanged += new System.EventHandler(this.rbtnLooserIndex_CheckedChanged);
            // 
            // rbtnLooserAll
            // 
            this.rbtnLooserAll.EditValue = true;
            this.rbtnLooserAll.Location = new System.Drawing.Point(109, 2);
            this.rbtnLooserAll.Name = "rbtnLooserAll";
            this.rbtnLooserAll.Properties.Caption = "All";
            this.rbtnLooserAll.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.rbtnLooserAll.Properties.RadioGroupIndex = 2;
            this.rbtnLooserAll.Size = new System.Drawing.Size(36, 19);
            this.rbtnLooserAll.StyleController = this.layoutLooser;
            this.rbtnLooserAll.TabIndex = 4;
            this.rbtnLooserAll.CheckedChanged += new System.EventHandler(this.rbtnLooserAll_CheckedChanged);
            // 
            // gridLooser
            // 
            this.gridLooser.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Black, System.Drawing.Color.White);
            this.gridLooser.Appearance.HorizontalLines = true;
            this.gridLooser.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Black, System.Drawing.Color.White);
            this.gridLooser.Appearance.VerticalLines = true;
            this.gridLooser.DataConnection.AllowNew = false;
            this.gridLooser.EnableBaloonToolTip = true;
            this.gridLooser.EnableLayoutChangeNotification = false;
            this.gridLooser.EnableOneTimeSort = false;
            this.gridLooser.EnablePattrenNotification = false;
            this.gridLooser.EnableToolTip = false;
            this.gridLooser.ExportFieldDelimiter = ",";
            this.gridLooser.ExportFieldWrapper = "\"";
            this.gridLooser.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.CellFocus;
            this.gridLooser.HeaderAutoStrech = false;
            this.gridLooser.HideHeaderMenu = false;
            this.gridLooser.HideScroolBars = false;
            this.gridLooser.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.ExpansableCells;
            this.gridLooser.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.BackColor;
            this.gridLooser.Highlighting.Enabled = false;
            this.gridLooser.Highlighting.Fading = false;
            this.gridLooser.LayoutChanged = false;
            this.gridLooser.LayoutChangeWarningCaptionResID = null;
            this.gridLooser.LayoutChangeWarningResID = null;
            this.gridLooser.LayoutFilePath = null;
            this.gridLooser.Location = new System.Drawing.Point(2, 28);
            this.gridLooser.MatchType = FenbeNor.ObjectFactory.SearchMatchType.FuzzySearch;
            this.gridLooser.Name = "gridLooser";
            this.gridLooser.NotifyRowChange = false;
            this.gridLooser.RegularExpression = null;
            this.gridLooser.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.gridLooser.SearchField = null;
            this.gridLooser.ShowNegative = true;
            this.gridLooser.ShowZeroValue = true;
            this.gridLooser.Size = new System.Drawing.Size(268, 286);
            this.gridLooser.TabIndex = 7;
            this.gridLooser.TabStop = false;
            this.gridLooser.Text = "txGrid1";
            this.gridLooser.Threadsafety.AsynchronousUpdates = false;
            this.gridLooser.TreatTabAsNextRowNavigation = false;
            // 
            // chartLooser
            // 
            this.chartLooser.Location = new System.Drawing.Point(2, 318);
            this.chartLooser.Name = "chartLooser";
            this.chartLooser.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            sideBySideBarSeriesLabel.LineVisible = true;
            this.chartLooser.SeriesTemplate.Label = sideBySideBarSeriesLabel;
            this.chartLooser.Size = new System.Drawing.Size(268, 193);
            this.chartLooser.TabIndex = 6;
            this.chartLooser.TabStop = false;
            // 
            // btnLooserGrid
            // 
            this.btnLooserGrid.Image = ((System.Drawing.Image)(resources.GetObject("btnLooserGrid.Image")));
            this.btnLooserGrid.Location = new System.Drawing.Point(244, 2);
            this.btnLooserGrid.Name = "btnLooserGrid";
            this.btnLooserGrid.Size = new System.Drawing.Size(26, 22);
            this.btnLooserGrid.StyleController = this.layoutLooser;
            this.btnLooserGrid.TabIndex = 7;
            this.btnLooserGrid.ToolTip = "Show Grid";
            this.btnLooserGrid.Click += new System.EventHandler(this.btnLooserGrid_Click);
            // 
            // btnLooserChart
            // 
            this.btnLooserChart.Image = ((System.Drawing.Image)(resources.GetObject("btnLooserChart.Image")));
            this.btnLooserChart.Location = new System.Drawing.Point(214, 2);
            this.btnLooserChart.Name = "btnLooserChart";
            this.btnLooserChart.Size = new System.Drawing.Size(26, 22);
            this.btnLooserChart.StyleController = this.layoutLooser;
            this.btnLooserChart.TabIndex = 6;
            this.btnLooserChart.ToolTip = "Show Chart";
            this.btnLooserChart.Click += new System.EventHandler(this.btnLooserChart_Click);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciBtnLooserChart,
            this.lciBtnLooserGrid,
            this.simpleLabelItem2,
            this.lciLooserChart,
            this.lciLooserGrid,
            this.lciRbtnLooserAll,
            this.lciRbtnLooserIndex});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup5.Name = "Root";
            this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup5.Size = new System.Drawing.Size(272, 513);
            this.layoutControlGroup5.Text = "Root";
            this.layoutControlGroup5.TextVisible = false;
            // 
            // lciBtnLooserChart
            // 
            this.lciBtnLooserChart.Control = this.btnLooserChart;
            this.lciBtnLooserChart.CustomizationFormText = "layoutControlItem5";
            this.lciBtnLooserChart.Location = new System.Drawing.Point(212, 0);
            this.lciBtnLooserChart.MaxSize = new System.Drawing.Size(30, 26);
            this.lciBtnLooserChart.MinSize = new System.Drawing.Size(30, 26);
            this.lciBtnLooserChart.Name = "lciBtnLooserChart";
            this.lciBtnLooserChart.Size = new System.Drawing.Size(30, 26);
            this.lciBtnLooserChart.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnLooserChart.Text = "lciBtnLooserChart";
            this.lciBtnLooserChart.TextSize = new System.Drawing.Size(0, 0);
            this.lciBtnLooserChart.TextToControlDistance = 0;
            this.lciBtnLooserChart.TextVisible = false;
            // 
            // lciBtnLooserGrid
            // 
            this.lciBtnLooserGrid.Control = this.btnLooserGrid;
            this.lciBtnLooserGrid.CustomizationFormText = "layoutControlItem6";
            this.lciBtnLooserGrid.Location = new System.Drawing.Point(242, 0);
            this.lciBtnLooserGrid.MaxSize = new System.Drawing.Size(30, 26);
            this.lciBtnLooserGrid.MinSize = new System.Drawing.Size(30, 26);
            this.lciBtnLooserGrid.Name = "lciBtnLooserGrid";
            this.lciBtnLooserGrid.Size = new System.Drawing.Size(30, 26);
            this.lciBtnLooserGrid.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnLooserGrid.Text = "lciBtnLooserGrid";
            this.lciBtnLooserGrid.TextSize = new System.Drawing.Size(0, 0);
            this.lciBtnLooserGrid.TextToControlDistance = 0;
            this.lciBtnLooserGrid.TextVisible = false;
            // 
            // simpleLabelItem2
            // 
            this.simpleLabelItem2.AllowHotTrack = false;
            this.simpleLabelItem2.CustomizationFormText = " Volume";
            this.simpleLabelItem2.Location = new System.Drawing.Point(0, 0);
            this.simpleLabelItem2.Name = "simpleLabelItem3";
            this.simpleLabelItem2.Size = new System.Drawing.Size(107, 26);
            this.simpleLabelItem2.Text = "Loser";
            this.simpleLabelItem2.TextSize = new System.Drawing.Size(26, 13);
            // 
            // lciLooserChart
            // 
            this.lciLooserChart.Control = this.chartLooser;
            this.lciLooserChart.CustomizationFormText = "lciLooserChart";
            this.lciLooserChart.Location = new System.Drawing.Point(0, 316);
            this.lciLooserChart.Name = "lciLooserChart";
            this.lciLooserChart.Size = new System.Drawing.Size(272, 197);
            this.lciLooserChart.Text = "lciLooserChart";
            this.lciLooserChart.TextSize = new System.Drawing.Size(0, 0);
            this.lciLooserChart.TextToControlDistance = 0;
            this.lciLooserChart.TextVisible = false;
            // 
            // lciLooserGrid
            // 
            this.lciLooserGrid.Control = this.gridLooser;
            this.lciLooserGrid.CustomizationFormText = "lciLooserGrid";
            this.lciLooserGrid.Location = new System.Drawing.Point(0, 26);
            this.lciLooserGrid.Name = "lciLooserGrid";
            this.lciLooserGrid.Size = new System.Drawing.Size(272, 290);
            this.lciLooserGrid.Text = "lciLooserGrid";
            this.lciLooserGrid.TextSize = new System.Drawing.Size(0, 0);
            this.lciLooserGrid.TextToControlDistance = 0;
            this.lciLooserGrid.TextVisible = false;
            // 
            // lciRbtnLooserAll
            // 
            this.lciRbtnLooserAll.Control = this.rbtnLooserAll;
            this.lciRbtnLooserAll.CustomizationFormText = "lciRbtnLooserAll";
            this.lciRbtnLooserAll.Location = new System.Drawing.Point(107, 0);
            this.lciRbtnLooserAll.Name = "lciRbtnLooserAll";
            this.lciRbtnLooserAll.Size = new System.Drawing.Size(40, 26);
            this.lciRbtnLooserAll.Text = "lciRbtnLooserAll";
            this.lciRbtnLooserAll.TextSize = new System.Drawing.Size(0, 0);
            this.lciRbtnLooserAll.TextToControlDistance = 0;
            this.lciRbtnLooserAll.TextVisible = false;
            // 
            // lciRbtnLooserIndex
            // 
            this.lciRbtnLooserIndex.Control = this.rbtnLooserIndex;
            this.lciRbtnLooserIndex.CustomizationFormText = "layoutControlItem4";
            this.lciRbtnLooserIndex.Location = new System.Drawing.Point(147, 0);
            this.lciRbtnLooserIndex.Name = "lciRbtnLooserIndex";
            this.lciRbtnLooserIndex.Size = new System.Drawing.Size(65, 26);
            this.lciRbtnLooserIndex.Text = "lciRbtnLooserIndex";
            this.lciRbtnLooserIndex.TextSize = new System.Drawing.Size(0, 0);
            this.lciRbtnLooserIndex.TextToControlDistance = 0;
            this.lciRbtnLooserIndex.TextVisible = false;
            // 
            // layoutGainer
            // 
            this.layoutGainer.Controls.Add(this.rbtnGainerIndex);
            this.layoutGainer.Controls.Add(this.rbtnGainerAll);
            this.layoutGainer.Controls.Add(this.chartGainer);
            this.layoutGainer.Controls.Add(this.gridGainer);
            this.layoutGainer.Controls.Add(this.btnGainerGrid);
            this.layoutGainer.Controls.Add(this.btnGainerChart);
            this.layoutGainer.Location = new System.Drawing.Point(0, 0);
            this.layoutGainer.Name = "layoutGainer";
            this.layoutGainer.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(895, 257, 250, 350);
            this.layoutGainer.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutGainer.Root = this.layoutControlGroup4;
            this.layoutGainer.Size = new System.Drawing.Size(272, 513);
            this.layoutGainer.TabIndex = 2;
            this.layoutGainer.Text = "layoutControl1";
            // 
            // rbtnGainerIndex
            // 
            this.rbtnGainerIndex.Location = new System.Drawing.Point(149, 2);
            this.rbtnGainerIndex.Name = "rbtnGainerIndex";
            this.rbtnGainerIndex.Properties.Caption = "Index";
            this.rbtnGainerIndex.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.rbtnGainerIndex.Properties.RadioGroupIndex = 1;
            this.rbtnGainerIndex.Size = new System.Drawing.Size(61, 19);
            this.rbtnGainerIndex.StyleController = this.layoutGainer;
            this.rbtnGainerIndex.TabIndex = 1;
            this.rbtnGainerIndex.TabStop = false;
            this.rbtnGainerIndex.CheckedChanged += new System.EventHandler(this.rbtnGainerIndex_CheckedChanged);
            // 
            // rbtnGainerAll
            // 
            this.rbtnGainerAll.EditValue = true;
            this.rbtnGainerAll.Location = new System.Drawing.Point(109, 2);
            this.rbtnGainerAll.Name = "rbtnGainerAll";
            this.rbtnGainerAll.Properties.Caption = "All";
            this.rbtnGainerAll.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.rbtnGainerAll.Properties.RadioGroupIndex = 1;
            this.rbtnGainerAll.Size = new System.Drawing.Size(36, 19);
            this.rbtnGainerAll.StyleController = this.layoutGainer;
            this.rbtnGainerAll.TabIndex = 0;
            this.rbtnGainerAll.CheckedChanged += new System.EventHandler(this.rbtnGainerAll_CheckedChanged);
            // 
            // chartGainer
            // 
            this.chartGainer.Location = new System.Drawing.Point(2, 318);
            this.chartGainer.Name = "chartGainer";
            this.chartGainer.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            sideBySideBarSeriesLabel4.LineVisible = true;
            this.chartGainer.SeriesTemplate.Label = sideBySideBarSeriesLabel4;
            this.chartGainer.Size = new System.Drawing.Size(268, 193);
            this.chartGainer.TabIndex = 7;
            this.chartGainer.TabStop = false;
            // 
            // gridGainer
            // 
            this.gridGainer.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Black, System.Drawing.Color.White);
            this.gridGainer.Appearance.HorizontalLines = true;
            this.gridGainer.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Black, System.Drawing.Color.White);
            this.gridGainer.Appearance.VerticalLines = true;
            this.gridGainer.DataConnection.AllowNew = false;
            this.gridGainer.EnableBaloonToolTip = true;
            this.gridGainer.EnableLayoutChangeNotification = false;
            this.gridGainer.EnableOneTimeSort = false;
            this.gridGainer.EnablePattrenNotification = false;
            this.gridGainer.EnableToolTip = false;
            this.gridGainer.ExportFieldDelimiter = ",";
            this.gridGainer.ExportFieldWrapper = "\"";
            this.gridGainer.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.CellFocus;
            this.gridGainer.HeaderAutoStrech = false;
            this.gridGainer.HideHeaderMenu = false;
            this.gridGainer.HideScroolBars = false;
            this.gridGainer.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.ExpansableCells;
            this.gridGainer.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.BackColor;
            this.gridGainer.Highlighting.Enabled = false;
            this.gridGainer.Highlighting.Fading = false;
            this.gridGainer.LayoutChanged = false;
            this.gridGainer.LayoutChangeWarningCaptionResID = null;
            this.gridGainer.LayoutChangeWarningResID = null;
            this.gridGainer.LayoutFilePath = null;
            this.gridGainer.Location = new System.Drawing.Point(2, 28);
            this.gridGainer.MatchType = FenbeNor.ObjectFactory.SearchMatchType.FuzzySearch;
            this.gridGainer.Name = "gridGainer";
            this.gridGainer.NotifyRowChange = false;
            this.gridGainer.RegularExpression = null;
            this.gridGainer.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.gridGainer.SearchField = null;
            this.gridGainer.ShowNegative = true;
            this.gridGainer.ShowZeroValue = true;
            this.gridGainer.Size = new System.Drawing.Size(268, 286);
            this.gridGainer.TabIndex = 6;
            this.gridGainer.TabStop = false;
            this.gridGainer.Text = "txGrid1";
            this.gridGainer.Threadsafety.AsynchronousUpdates = false;
            this.gridGainer.TreatTabAsNextRowNavigation = false;
            // 
            // btnGainerGrid
            // 
            this.btnGainerGrid.Image = ((System.Drawing.Image)(resources.GetObject("btnGainerGrid.Image")));
            this.btnGainerGrid.Location = new System.Drawing.Point(244, 2);
            this.btnGainerGrid.Name = "btnGainerGrid";
            this.btnGainerGrid.Size = new System.Drawing.Size(26, 22);
            this.btnGainerGrid.StyleController = this.layoutGainer;
            this.btnGainerGrid.TabIndex = 3;
            this.btnGainerGrid.ToolTip = "Show Grid";
            this.btnGainerGrid.Click += new System.EventHandler(this.btnGainerGrid_Click);
            // 
            // btnGainerChart
            // 
            this.btnGainerChart.Image = ((System.Drawing.Image)(resources.GetObject("btnGainerChart.Image")));
            this.btnGainerChart.Location = new System.Drawing.Point(214, 2);
            this.btnGainerChart.Name = "btnGainerChart";
            this.btnGainerChart.Size = new System.Drawing.Size(26, 22);
            this.btnGainerChart.StyleController = this.layoutGainer;
            this.btnGainerChart.TabIndex = 2;
            this.btnGainerChart.ToolTip = "Show Chart";
            this.btnGainerChart.Click += new System.EventHandler(this.btnGainerChart_Click);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciBtnGainerChart,
            this.lciBtnGainerGrid,
            this.simpleLabelItem1,
            this.lciGainerGrid,
            this.lciGainerChart,
            this.lciRbtnGainerAll,
            this.lciRbtnGainerIndex});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "Root";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(272, 513);
            this.layoutControlGroup4.Text = "Root";
            this.layoutControlGroup4.TextVisible = false;
            // 
            // lciBtnGainerChart
            // 
            this.lciBtnGainerChart.Control = this.btnGainerChart;
            this.lciBtnGainerChart.CustomizationFormText = "layoutControlItem5";
            this.lciBtnGainerChart.Location = new System.Drawing.Point(212, 0);
            this.lciBtnGainerChart.MaxSize = new System.Drawing.Size(30, 26);
            this.lciBtnGainerChart.MinSize = new System.Drawing.Size(30, 26);
            this.lciBtnGainerChart.Name = "lciBtnGainerChart";
            this.lciBtnGainerChart.Size = new System.Drawing.Size(30, 26);
            this.lciBtnGainerChart.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnGainerChart.Text = "lciBtnGainerChart";
            this.lciBtnGainerChart.TextSize = new System.Drawing.Size(0, 0);
            this.lciBtnGainerChart.TextToControlDistance = 0;
            this.lciBtnGainerChart.TextVisible = false;
            // 
            // lciBtnGainerGrid
            // 
            this.lciBtnGainerGrid.Control = this.btnGainerGrid;
            this.lciBtnGainerGrid.CustomizationFormText = "layoutControlItem6";
            this.lciBtnGainerGrid.Location = new System.Drawing.Point(242, 0);
            this.lciBtnGainerGrid.MaxSize = new System.Drawing.Size(30, 26);
            this.lciBtnGainerGrid.MinSize = new System.Drawing.Size(30, 26);
            this.lciBtnGainerGrid.Name = "lciBtnGainerGrid";
            this.lciBtnGainerGrid.Size = new System.Drawing.Size(30, 26);
            this.lciBtnGainerGrid.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnGainerGrid.Text = "lciBtnGainerGrid";
            this.lciBtnGainerGrid.TextSize = new System.Drawing.Size(0, 0);
            this.lciBtnGainerGrid.TextToControlDistance = 0;
            this.lciBtnGainerGrid.TextVisible = false;
            // 
            // simpleLabelItem1
            // 
            this.simpleLabelItem1.AllowHotTrack = false;
            this.simpleLabelItem1.CustomizationFormText = " Volume";
            this.simpleLabelItem1.Location = new System.Drawing.Point(0, 0);
            this.simpleLabelItem1.Name = "simpleLabelItem3";
            this.simpleLabelItem1.Size = new System.Drawing.Size(107, 26);
            this.simpleLabelItem1.Text = "Gainer";
            this.simpleLabelItem1.TextSize = new System.Drawing.Size(31, 13);
            // 
            // lciGainerGrid
            // 
            this.lciGainerGrid.Control = this.gridGainer;
            this.lciGainerGrid.CustomizationFormText = "lciGainerGrid";
            this.lciGainerGrid.Location = new System.Drawing.Point(0, 26);
            this.lciGainerGrid.Name = "lciGainerGrid";
            this.lciGainerGrid.Size = new System.Drawing.Size(272, 290);
            this.lciGainerGrid.Text = "lciGainerGrid";
            this.lciGainerGrid.TextSize = new System.Drawing.Size(0, 0);
            this.lciGainerGrid.TextToControlDistance = 0;
            this.lciGainerGrid.TextVisible = false;
            // 
            // lciGainerChart
            // 
            this.lciGainerChart.Control = this.chartGainer;
            this.lciGainerChart.CustomizationFormText = "lciGainerChart";
            this.lciGainerChart.Location = new System.Drawing.Point(0, 316);
            this.lciGainerChart.Name = "lciGainerChart";
            this.lciGainerChart.Size = new System.Drawing.Size(272, 197);
            this.lciGainerChart.Text = "lciGainerChart";
            this.lciGainerChart.TextSize = new System.Drawing.Size(0, 0);
            this.lciGainerChart.TextToControlDistance = 0;
            this.lciGainerChart.TextVisible = false;
            // 
            // lciRbtnGainerAll
            // 
            this.lciRbtnGainerAll.Control = this.rbtnGainerAll;
            this.lciRbtnGainerAll.CustomizationFormText = "layoutControlItem3";
            this.lciRbtnGainerAll.Location = new System.Drawing.Point(107, 0);
            this.lciRbtnGainerAll.Name = "lciRbtnGainerAll";
            this.lciRbtnGainerAll.Size = new System.Drawing.Size(40, 26);
            this.lciRbtnGainerAll.Text = "lciRbtnGainerAll";
            this.lciRbtnGainerAll.TextSize = new System.Drawing.Size(0, 0);
            this.lciRbtnGainerAll.TextToControlDistance = 0;
            this.lciRbtnGainerAll.TextVisible = false;
            // 
            // lciRbtnGainerIndex
            // 
            this.lciRbtnGainerIndex.Control = this.rbtnGainerIndex;
            this.lciRbtnGainerIndex.CustomizationFormText = "layoutControlItem4";
            this.lciRbtnGainerIndex.Location = new System.Drawing.Point(147, 0);
            this.lciRbtnGainerIndex.Name = "lciRbtnGainerIndex";
            this.lciRbtnGainerIndex.Size = new System.Drawing.Size(65, 26);
            this.lciRbtnGainerIndex.Text = "lciRbtnGainerIndex";
            this.lciRbtnGainerIndex.TextSize = new System.Drawing.Size(0, 0);
            this.lciRbtnGainerIndex.TextToControlDistance = 0;
            this.lciRbtnGainerIndex.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "Root";
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciGainerGroup,
            this.lciLooserGroup,
            this.splitterLooser});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "Root";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(549, 513);
            this.layoutControlGroup3.Text = "Root";
            this.layoutControlGroup3.TextVisible = false;
            // 
            // lciGainerGroup
            // 
            this.lciGainerGroup.Control = this.layoutGainer;
            this.lciGainerGroup.CustomizationFormText = "layoutControlItem22";
            this.lciGainerGroup.Location = new System.Drawing.Point(0, 0);
            this.lciGainerGroup.Name = "lciGainerGroup";
            this.lciGainerGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lciGainerGroup.Size = new System.Drawing.Size(272, 513);
            this.lciGainerGroup.Text = "lciGainerGroup";
            this.lciGainerGroup.TextSize = new System.Drawing.Size(0, 0);
            this.lciGainerGroup.TextToControlDistance = 0;
            this.lciGainerGroup.TextVisible = false;
            // 
            // lciLooserGroup
            // 
            this.lciLooserGroup.Control = this.layoutLooser;
            this.lciLooserGroup.CustomizationFormText = "layoutControlItem27";
            this.lciLooserGroup.Location = new System.Drawing.Point(277, 0);
            this.lciLooserGroup.Name = "lciLooserGroup";
            this.lciLooserGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lciLooserGroup.Size = new System.Drawing.Size(272, 513);
            this.lciLooserGroup.Text = "lciLooserGroup";
            this.lciLooserGroup.TextSize = new System.Drawing.Size(0, 0);
            this.lciLooserGroup.TextToControlDistance = 0;
            this.lciLooserGroup.TextVisible = false;
            // 
            // splitterLooser
            // 
            this.splitterLooser.AllowHotTrack = true;
            this.splitterLooser.CustomizationFormText = "splitterItem2";
            this.splitterLooser.Location = new System.Drawing.Point(272, 0);
            this.splitterLooser.Name = "splitterLooser";
            this.splitterLooser.Size = new System.Drawing.Size(5, 513);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.splitterVolume});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(850, 550);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.navBarControl1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(553, 550);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.navBarControl2;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(558, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(292, 550);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // splitterVolume
            // 
            this.splitterVolume.AllowHotTrack = true;
            this.splitterVolume.CustomizationFormText = "splitterItem1";
            this.splitterVolume.Location = new System.Drawing.Point(553, 0);
            this.splitterVolume.Name = "splitterVolume";
            this.splitterVolume.Size = new System.Drawing.Size(5, 550);
            // 
            // layoutControl4
            // 
            this.layoutControl4.Controls.Add(this.simpleButton3);
            this.layoutControl4.Controls.Add(this.simpleButton4);
            this.layoutControl4.Controls.Add(this.chartControl2);
            this.layoutControl4.Controls.Add(this.gridControl2);
            this.layoutControl4.Location = new System.Drawing.Point(332, 2);
            this.layoutControl4.Name = "layoutControl4";
            this.layoutControl4.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(895, 257, 250, 350);
            this.layoutControl4.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControl4.Root = this.layoutControlGroup8;
            this.layoutControl4.Size = new System.Drawing.Size(100, 534);
            this.layoutControl4.TabIndex = 0;
            this.layoutControl4.Text = "layoutControl1";
            // 
            // simpleButton3
            // 
            this.simpleButton3.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton3.Image")));
            this.simpleButton3.Location = new System.Drawing.Point(104, 2);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(57, 22);
            this.simpleButton3.StyleController = this.layoutControl4;
            this.simpleButton3.TabIndex = 4;
            this.simpleButton3.Text = "Grid";
            this.simpleButton3.Click += new System.EventHandler(this.btnVolumeGrid_Click);
            // 
            // simpleButton4
            // 
            this.simpleButton4.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton4.Image")));
            this.simpleButton4.Location = new System.Drawing.Point(43, 2);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new System.Drawing.Size(57, 22);
            this.simpleButton4.StyleController = this.layoutControl4;
            this.simpleButton4.TabIndex = 3;
            this.simpleButton4.Text = "Chart";
            this.simpleButton4.Click += new System.EventHandler(this.btnVolumeChart_Click);
            // 
            // chartControl2
            // 
            this.chartControl2.Location = new System.Drawing.Point(2, 321);
            this.chartControl2.Name = "chartControl2";
            this.chartControl2.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            sideBySideBarSeriesLabel5.LineVisible = true;
            this.chartControl2.SeriesTemplate.Label = sideBySideBarSeriesLabel5;
            this.chartControl2.Size = new System.Drawing.Size(159, 195);
            this.chartControl2.TabIndex = 5;
            // 
            // gridControl2
            // 
            this.gridControl2.Location = new System.Drawing.Point(2, 28);
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.Size = new System.Drawing.Size(159, 289);
            this.gridControl2.TabIndex = 4;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.Name = "gridView2";
            // 
            // layoutControlGroup8
            // 
            this.layoutControlGroup8.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup8.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup8.GroupBordersVisible = false;
            this.layoutControlGroup8.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.simpleLabelItem5});
            this.layoutControlGroup8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup8.Name = "Root";
            this.layoutControlGroup8.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup8.Size = new System.Drawing.Size(163, 518);
            this.layoutControlGroup8.Text = "Root";
            this.layoutControlGroup8.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.gridControl2;
            this.layoutControlItem11.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem11.Name = "lciVolumeGrid";
            this.layoutControlItem11.Size = new System.Drawing.Size(163, 293);
            this.layoutControlItem11.Text = "lciVolumeGrid";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextToControlDistance = 0;
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.chartControl2;
            this.layoutControlItem12.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 319);
            this.layoutControlItem12.Name = "lciVolumeChart";
            this.layoutControlItem12.Size = new System.Drawing.Size(163, 199);
            this.layoutControlItem12.Text = "lciVolumeChart";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextToControlDistance = 0;
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.simpleButton4;
            this.layoutControlItem13.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem13.Location = new System.Drawing.Point(41, 0);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(61, 26);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(61, 26);
            this.layoutControlItem13.Name = "lciBtnVolumeChart";
            this.layoutControlItem13.Size = new System.Drawing.Size(61, 26);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.Text = "lciBtnVolumeChart";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextToControlDistance = 0;
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.simpleButton3;
            this.layoutControlItem14.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem14.Location = new System.Drawing.Point(102, 0);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(61, 26);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(61, 26);
            this.layoutControlItem14.Name = "lciBtnVolumeGrid";
            this.layoutControlItem14.Size = new System.Drawing.Size(61, 26);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.Text = "lciBtnVolumeGrid";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextToControlDistance = 0;
            this.layoutControlItem14.TextVisible = false;
            // 
            // simpleLabelItem5
            // 
            this.simpleLabelItem5.AllowHotTrack = false;
            this.simpleLabelItem5.CustomizationFormText = " Volume";
            this.simpleLabelItem5.Location = new System.Drawing.Point(0, 0);
            this.simpleLabelItem5.Name = "simpleLabelItem3";
            this.simpleLabelItem5.Size = new System.Drawing.Size(41, 26);
            this.simpleLabelItem5.Text = " Volume";
            this.simpleLabelItem5.TextSize = new System.Drawing.Size(37, 13);
            // 
            // lciLooser
            // 
            this.lciLooser.CustomizationFormText = "lciLooser";
            this.lciLooser.Location = new System.Drawing.Point(0, 0);
            this.lciLooser.Name = "lciLooser";
            this.lciLooser.Size = new System.Drawing.Size(0, 0);
            this.lciLooser.Text = "lciLooser";
            this.lciLooser.TextSize = new System.Drawing.Size(50, 20);
            this.lciLooser.TextToControlDistance = 5;
            // 
            // TopNpage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutMain);
            this.Name = "TopNpage";
            this.Size = new System.Drawing.Size(850, 550);
            this.Load += new System.EventHandler(this.TxTopNpage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutMain)).EndInit();
            this.layoutMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl2)).EndInit();
            this.navBarControl2.ResumeLayout(false);
            this.navBarGroupControlContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutTrade)).EndInit();
            this.layoutTrade.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rbtnTradeIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnTradeAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartTrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnTradeChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnTradeGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTradeGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTradeChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRbtnTradeAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRbtnTradeIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutValue)).EndInit();
            this.layoutValue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rbtnValueIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnValueAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnValueChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnValueGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciValueGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciValueChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRbtnValueAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRbtnValueIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutVolume)).EndInit();
            this.layoutVolume.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rbtnVolumeIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnVolumeAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnVolumeChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnVolumeGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciVolumeGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciVolumeChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRbtnVolumeAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRbtnVolumeIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciVolumeGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciValueGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTradeGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterTrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.navBarControl1.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutLooser)).EndInit();
            this.layoutLooser.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rbtnLooserIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnLooserAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLooser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartLooser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnLooserChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnLooserGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLooserChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLooserGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRbtnLooserAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRbtnLooserIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGainer)).EndInit();
            this.layoutGainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rbtnGainerIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnGainerAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartGainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridGainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnGainerChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnGainerGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGainerGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGainerChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRbtnGainerAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRbtnGainerIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGainerGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLooserGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterLooser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).EndInit();
            this.layoutControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLooser)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
