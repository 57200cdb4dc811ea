namespace FenbeNor.BaseUI.Market
{
    using FenbeNor.BaseControls.Controls;

    public partial class StockGraph : DevExpress.XtraEditors.XtraUserControl, FenbeNor.Interfaces.IPersistentWidget
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockGraph));
            txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            cmdEntireDayGraph = new FenbeNor.BaseControls.Controls.CommandButton(components);
            lblLegend = new FenbeNor.BaseControls.Controls.Label(components);
            tabStripStockGraph = new FenbeNor.BaseControls.Controls.TxTabStripControl();
            pageDefault = new DevExpress.XtraTab.XtraTabPage();
            lblStatus = new FenbeNor.BaseControls.Controls.Label(components);
            txPanelControl1 = new FenbeNor.BaseControls.Controls.TxPanelControl();
            grcLegend = new DevExpress.XtraEditors.GroupControl();
            pnlCandleChart = new DevExpress.XtraEditors.PanelControl();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            lblSeriesColor = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            lblDownColor = new DevExpress.XtraEditors.LabelControl();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            lblUpColor = new DevExpress.XtraEditors.LabelControl();
            btnClose = new DevExpress.XtraEditors.SimpleButton();
            btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            lstSeries = new DevExpress.XtraEditors.ListBoxControl();
            lblLowMax = new DevExpress.XtraEditors.LabelControl();
            lblHighMax = new DevExpress.XtraEditors.LabelControl();
            lblCloseMax = new DevExpress.XtraEditors.LabelControl();
            lblOpenMax = new DevExpress.XtraEditors.LabelControl();
            lblLowMin = new DevExpress.XtraEditors.LabelControl();
            lblHighMin = new DevExpress.XtraEditors.LabelControl();
            lblCloseMin = new DevExpress.XtraEditors.LabelControl();
            lblOpenMin = new DevExpress.XtraEditors.LabelControl();
            pnlLineChart = new DevExpress.XtraEditors.PanelControl();
            labelControl8 = new DevExpress.XtraEditors.LabelControl();
            lblLowColor = new DevExpress.XtraEditors.LabelControl();
            labelControl10 = new DevExpress.XtraEditors.LabelControl();
            lblHighColor = new DevExpress.XtraEditors.LabelControl();
            labelControl12 = new DevExpress.XtraEditors.LabelControl();
            lblCloseColor = new DevExpress.XtraEditors.LabelControl();
            labelControl14 = new DevExpress.XtraEditors.LabelControl();
            lblOpenColor = new DevExpress.XtraEditors.LabelControl();
            AxChart = new AxSTOCKCHARTXLib.AxStockChartX();
            lblPcp = new FenbeNor.BaseControls.Controls.Label(components);
            lblChange = new FenbeNor.BaseControls.Controls.Label(components);
            lblLtp = new FenbeNor.BaseControls.Controls.Label(components);
            cmdScriptSelect = new FenbeNor.BaseControls.Controls.CommandButton(components);
            cmdRemoveAll = new FenbeNor.BaseControls.Controls.CommandButton(components);
            lblDate = new FenbeNor.BaseControls.Controls.Label(components);
            MyIndexSearch = new FenbeNor.BaseControls.Controls.TxIndexCombo();
            MyScriptSearch = new FenbeNor.BaseControls.Controls.TxScriptSearch();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            lciScrip = new DevExpress.XtraLayout.LayoutControlItem();
            lciIndex = new DevExpress.XtraLayout.LayoutControlItem();
            lciDate = new DevExpress.XtraLayout.LayoutControlItem();
            layScriptSelect = new DevExpress.XtraLayout.LayoutControlItem();
            lciLtp = new DevExpress.XtraLayout.LayoutControlItem();
            lciChange = new DevExpress.XtraLayout.LayoutControlItem();
            lciPcp = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            lciStatus = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            lciLegend = new DevExpress.XtraLayout.LayoutControlItem();
            layEntireDayGraph = new DevExpress.XtraLayout.LayoutControlItem();
            txBarManager1 = new FenbeNor.BaseControls.Controls.TxBarManager(components);
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            barZoomIn = new DevExpress.XtraBars.BarButtonItem();
            barZoomOut = new DevExpress.XtraBars.BarButtonItem();
            barCustomZoom = new DevExpress.XtraBars.BarButtonItem();
            barResetZoom = new DevExpress.XtraBars.BarButtonItem();
            barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            barForeColor = new DevExpress.XtraBars.BarButtonItem();
            barBackColor = new DevExpress.XtraBars.BarButtonItem();
            barMaxValue = new DevExpress.XtraBars.BarButtonItem();
            barMinValue = new DevExpress.XtraBars.BarButtonItem();
            barLineChart = new DevExpress.XtraBars.BarButtonItem();
            barBarChart = new DevExpress.XtraBars.BarButtonItem();
            txPopupMenu1 = new FenbeNor.BaseControls.Controls.TxPopupMenu(components);
            ((System.ComponentModel.ISupportInitialize)(txLayoutControl1)).BeginInit();
            txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tabStripStockGraph)).BeginInit();
            tabStripStockGraph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(txPanelControl1)).BeginInit();
            txPanelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(grcLegend)).BeginInit();
            grcLegend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pnlCandleChart)).BeginInit();
            pnlCandleChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(lstSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pnlLineChart)).BeginInit();
            pnlLineChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(AxChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(MyIndexSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciScrip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layScriptSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciLtp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciChange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciPcp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciLegend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layEntireDayGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txBarManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txPopupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            txLayoutControl1.AllowCustomizationMenu = false;
            txLayoutControl1.Controls.Add(this.cmdEntireDayGraph);
            txLayoutControl1.Controls.Add(this.lblLegend);
            txLayoutControl1.Controls.Add(this.tabStripStockGraph);
            txLayoutControl1.Controls.Add(this.lblStatus);
            txLayoutControl1.Controls.Add(this.txPanelControl1);
            txLayoutControl1.Controls.Add(this.lblPcp);
            txLayoutControl1.Controls.Add(this.lblChange);
            txLayoutControl1.Controls.Add(this.lblLtp);
            txLayoutControl1.Controls.Add(this.cmdScriptSelect);
            txLayoutControl1.Controls.Add(this.cmdRemoveAll);
            txLayoutControl1.Controls.Add(this.lblDate);
            txLayoutControl1.Controls.Add(this.MyIndexSearch);
            txLayoutControl1.Controls.Add(this.MyScriptSearch);
            txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            txLayoutControl1.Name = "txLayoutControl1";
            txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(659, 191, 250, 350);
            txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            txLayoutControl1.Root = layoutControlGroup1;
            txLayoutControl1.Size = new System.Drawing.Size(707, 357);
            txLayoutControl1.TabIndex = 1;
            txLayoutControl1.Text = "txLayoutControl1";
            // 
            // cmdEntireDayGraph
            // 
            cmdEntireDayGraph.Image = global::FenbeNor.BaseUI.Properties.Resources.statistics;
            cmdEntireDayGraph.Location = new System.Drawing.Point(679, 2);
            cmdEntireDayGraph.Name = "cmdEntireDayGraph";
            cmdEntireDayGraph.Size = new System.Drawing.Size(26, 29);
            cmdEntireDayGraph.StyleController = txLayoutControl1;
            cmdEntireDayGraph.TabIndex = 4;
            cmdEntireDayGraph.ToolTip = "Entire Day Graph";
            // 
            // lblLegend
            // 
            lblLegend.Location = new System.Drawing.Point(5, 297);
            lblLegend.Name = "lblLegend";
            lblLegend.Size = new System.Drawing.Size(39, 13);
            lblLegend.StyleController = txLayoutControl1;
            lblLegend.TabIndex = 6;
            lblLegend.Text = "Legend:";
            // 
            // tabStripStockGraph
            // 
            tabStripStockGraph.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InAllTabPageHeaders;
            tabStripStockGraph.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
            tabStripStockGraph.Link = null;
            tabStripStockGraph.Location = new System.Drawing.Point(2, 331);
            tabStripStockGraph.Name = "tabStripStockGraph";
            tabStripStockGraph.SelectedTabPage = pageDefault;
            tabStripStockGraph.Size = new System.Drawing.Size(703, 24);
            tabStripStockGraph.TabIndex = 8;
            tabStripStockGraph.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            pageDefault});
            tabStripStockGraph.USymbol = null;
            // 
            // pageDefault
            // 
            pageDefault.Name = "pageDefault";
            pageDefault.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
            pageDefault.Size = new System.Drawing.Size(697, 0);
            pageDefault.Text = "Default";
            // 
            // lblStatus
            // 
            lblStatus.Location = new System.Drawing.Point(5, 314);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new System.Drawing.Size(700, 13);
            lblStatus.StyleController = txLayoutControl1;
            lblStatus.TabIndex = 6;
            lblStatus.Text = "Status:";
            // 
            // txPanelControl1
            // 
            txPanelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            txPanelControl1.Appearance.Options.UseBackColor = true;
            txPanelControl1.Controls.Add(this.grcLegend);
            txPanelControl1.Controls.Add(this.AxChart);
            txPanelControl1.Location = new System.Drawing.Point(2, 58);
            txPanelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            txPanelControl1.LookAndFeel.UseWindowsXPTheme = true;
            txPanelControl1.Name = "txPanelControl1";
            txPanelControl1.Size = new System.Drawing.Size(703, 235);
            txPanelControl1.TabIndex = 2;
            // 
            // grcLegend
            // 
            grcLegend.Controls.Add(this.pnlCandleChart);
            grcLegend.Controls.Add(this.btnClose);
            grcLegend.Controls.Add(this.btnRefresh);
            grcLegend.Controls.Add(this.lstSeries);
            grcLegend.Controls.Add(this.lblLowMax);
            grcLegend.Controls.Add(this.lblHighMax);
            grcLegend.Controls.Add(this.lblCloseMax);
            grcLegend.Controls.Add(this.lblOpenMax);
            grcLegend.Controls.Add(this.lblLowMin);
            grcLegend.Controls.Add(this.lblHighMin);
            grcLegend.Controls.Add(this.lblCloseMin);
            grcLegend.Controls.Add(this.lblOpenMin);
            grcLegend.Controls.Add(this.pnlLineChart);
            grcLegend.Location = new System.Drawing.Point(136, 78);
            grcLegend.Name = "grcLegend";
            grcLegend.Size = new System.Drawing.Size(270, 170);
            grcLegend.TabIndex = 23;
            grcLegend.Text = "Legend";
            // 
            // pnlCandleChart
            // 
            pnlCandleChart.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlCandleChart.Controls.Add(this.labelControl4);
            pnlCandleChart.Controls.Add(this.lblSeriesColor);
            pnlCandleChart.Controls.Add(this.labelControl2);
            pnlCandleChart.Controls.Add(this.lblDownColor);
            pnlCandleChart.Controls.Add(this.labelControl5);
            pnlCandleChart.Controls.Add(this.lblUpColor);
            pnlCandleChart.Location = new System.Drawing.Point(5, 24);
            pnlCandleChart.Name = "pnlCandleChart";
            pnlCandleChart.Size = new System.Drawing.Size(90, 75);
            pnlCandleChart.TabIndex = 30;
            // 
            // labelControl4
            // 
            labelControl4.Location = new System.Drawing.Point(32, 39);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(29, 13);
            labelControl4.TabIndex = 13;
            labelControl4.Text = "Series";
            // 
            // lblSeriesColor
            // 
            lblSeriesColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblSeriesColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            lblSeriesColor.LineColor = System.Drawing.Color.White;
            lblSeriesColor.Location = new System.Drawing.Point(2, 40);
            lblSeriesColor.Name = "lblSeriesColor";
            lblSeriesColor.Size = new System.Drawing.Size(24, 12);
            lblSeriesColor.TabIndex = 12;
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(32, 20);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(48, 13);
            labelControl2.TabIndex = 11;
            labelControl2.Text = "Down Tick";
            // 
            // lblDownColor
            // 
            lblDownColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblDownColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            lblDownColor.LineColor = System.Drawing.Color.White;
            lblDownColor.Location = new System.Drawing.Point(2, 21);
            lblDownColor.Name = "lblDownColor";
            lblDownColor.Size = new System.Drawing.Size(24, 12);
            lblDownColor.TabIndex = 10;
            // 
            // labelControl5
            // 
            labelControl5.Location = new System.Drawing.Point(32, 1);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(34, 13);
            labelControl5.TabIndex = 9;
            labelControl5.Text = "Up Tick";
            // 
            // lblUpColor
            // 
            lblUpColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblUpColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            lblUpColor.LineColor = System.Drawing.Color.White;
            lblUpColor.Location = new System.Drawing.Point(2, 2);
            lblUpColor.Name = "lblUpColor";
            lblUpColor.Size = new System.Drawing.Size(24, 12);
            lblUpColor.TabIndex = 8;
            // 
            // btnClose
            // 
            btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            btnClose.Location = new System.Drawing.Point(246, 0);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(24, 20);
            btnClose.TabIndex = 30;
            // 
            // btnRefresh
            // 
            btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            btnRefresh.Location = new System.Drawing.Point(223, 0);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new System.Drawing.Size(24, 20);
            btnRefresh.TabIndex = 29;
            // 
            // lstSeries
            // 
            lstSeries.HorizontalScrollbar = true;
            lstSeries.Location = new System.Drawing.Point(101, 24);
            lstSeries.Name = "lstSeries";
            lstSeries.Size = new System.Drawing.Size(164, 75);
            lstSeries.TabIndex = 26;
            // 
            // lblLowMax
            // 
            lblLowMax.Location = new System.Drawing.Point(135, 121);
            lblLowMax.Name = "lblLowMax";
            lblLowMax.Size = new System.Drawing.Size(62, 13);
            lblLowMax.TabIndex = 24;
            lblLowMax.Text = "Low Max = 0";
            // 
            // lblHighMax
            // 
            lblHighMax.Location = new System.Drawing.Point(5, 153);
            lblHighMax.Name = "lblHighMax";
            lblHighMax.Size = new System.Drawing.Size(64, 13);
            lblHighMax.TabIndex = 23;
            lblHighMax.Text = "High Max = 0";
            // 
            // lblCloseMax
            // 
            lblCloseMax.Location = new System.Drawing.Point(135, 153);
            lblCloseMax.Name = "lblCloseMax";
            lblCloseMax.Size = new System.Drawing.Size(69, 13);
            lblCloseMax.TabIndex = 22;
            lblCloseMax.Text = "Close Max = 0";
            // 
            // lblOpenMax
            // 
            lblOpenMax.Location = new System.Drawing.Point(5, 121);
            lblOpenMax.Name = "lblOpenMax";
            lblOpenMax.Size = new System.Drawing.Size(69, 13);
            lblOpenMax.TabIndex = 21;
            lblOpenMax.Text = "Open Max = 0";
            // 
            // lblLowMin
            // 
            lblLowMin.Location = new System.Drawing.Point(135, 105);
            lblLowMin.Name = "lblLowMin";
            lblLowMin.Size = new System.Drawing.Size(58, 13);
            lblLowMin.TabIndex = 20;
            lblLowMin.Text = "Low Min = 0";
            // 
            // lblHighMin
            // 
            lblHighMin.Location = new System.Drawing.Point(5, 137);
            lblHighMin.Name = "lblHighMin";
            lblHighMin.Size = new System.Drawing.Size(60, 13);
            lblHighMin.TabIndex = 19;
            lblHighMin.Text = "High Min = 0";
            // 
            // lblCloseMin
            // 
            lblCloseMin.Location = new System.Drawing.Point(135, 137);
            lblCloseMin.Name = "lblCloseMin";
            lblCloseMin.Size = new System.Drawing.Size(65, 13);
            lblCloseMin.TabIndex = 18;
            lblCloseMin.Text = "Close Min = 0";
            // 
            // lblOpenMin
            // 
            lblOpenMin.Location = new System.Drawing.Point(5, 105);
            lblOpenMin.Name = "lblOpenMin";
            lblOpenMin.Size = new System.Drawing.Size(65, 13);
            lblOpenMin.TabIndex = 17;
            lblOpenMin.Text = "Open Min = 0";
            // 
            // pnlLineChart
            // 
            pnlLineChart.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlLineChart.Controls.Add(this.labelControl8);
            pnlLineChart.Controls.Add(this.lblLowColor);
            pnlLineChart.Controls.Add(this.labelControl10);
            pnlLineChart.Controls.Add(this.lblHighColor);
            pnlLineChart.Controls.Add(this.labelControl12);
            pnlLineChart.Controls.Add(this.lblCloseColor);
            pnlLineChart.Controls.Add(this.labelControl14);
            pnlLineChart.Controls.Add(this.lblOpenColor);
            pnlLineChart.Location = new System.Drawing.Point(5, 24);
            pnlLineChart.Name = "pnlLineChart";
            pnlLineChart.Size = new System.Drawing.Size(90, 75);
            pnlLineChart.TabIndex = 16;
            // 
            // labelControl8
            // 
            labelControl8.Location = new System.Drawing.Point(32, 58);
            labelControl8.Name = "labelControl8";
            labelControl8.Size = new System.Drawing.Size(19, 13);
            labelControl8.TabIndex = 17;
            labelControl8.Text = "Low";
            // 
            // lblLowColor
            // 
            lblLowColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblLowColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            lblLowColor.LineColor = System.Drawing.Color.White;
            lblLowColor.Location = new System.Drawing.Point(2, 59);
            lblLowColor.Name = "lblLowColor";
            lblLowColor.Size = new System.Drawing.Size(24, 12);
            lblLowColor.TabIndex = 16;
            // 
            // labelControl10
            // 
            labelControl10.Location = new System.Drawing.Point(32, 39);
            labelControl10.Name = "labelControl10";
            labelControl10.Size = new System.Drawing.Size(21, 13);
            labelControl10.TabIndex = 15;
            labelControl10.Text = "High";
            // 
            // lblHighColor
            // 
            lblHighColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblHighColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            lblHighColor.LineColor = System.Drawing.Color.White;
            lblHighColor.Location = new System.Drawing.Point(2, 40);
            lblHighColor.Name = "lblHighColor";
            lblHighColor.Size = new System.Drawing.Size(24, 12);
            lblHighColor.TabIndex = 14;
            // 
            // labelControl12
            // 
            labelControl12.Location = new System.Drawing.Point(32, 20);
            labelControl12.Name = "labelControl12";
            labelControl12.Size = new System.Drawing.Size(26, 13);
            labelControl12.TabIndex = 13;
            labelControl12.Text = "Close";
            // 
            // lblCloseColor
            // 
            lblCloseColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblCloseColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            lblCloseColor.LineColor = System.Drawing.Color.White;
            lblCloseColor.Location = new System.Drawing.Point(2, 21);
            lblCloseColor.Name = "lblCloseColor";
            lblCloseColor.Size = new System.Drawing.Size(24, 12);
            lblCloseColor.TabIndex = 12;
            // 
            // labelControl14
            // 
            labelControl14.Location = new System.Drawing.Point(32, 1);
            labelControl14.Name = "labelControl14";
            labelControl14.Size = new System.Drawing.Size(26, 13);
            labelControl14.TabIndex = 11;
            labelControl14.Text = "Open";
            // 
            // lblOpenColor
            // 
            lblOpenColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblOpenColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            lblOpenColor.LineColor = System.Drawing.Color.White;
            lblOpenColor.Location = new System.Drawing.Point(2, 2);
            lblOpenColor.Name = "lblOpenColor";
            lblOpenColor.Size = new System.Drawing.Size(24, 12);
            lblOpenColor.TabIndex = 10;
            // 
            // AxChart
            // 
            AxChart.Dock = System.Windows.Forms.DockStyle.Fill;
            AxChart.Enabled = true;
            AxChart.Location = new System.Drawing.Point(4, 4);
            AxChart.Name = "AxChart";
            AxChart.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("AxChart.OcxState")));
            AxChart.Size = new System.Drawing.Size(695, 226);
            AxChart.TabIndex = 3;
            // 
            // lblPcp
            // 
            lblPcp.Location = new System.Drawing.Point(138, 38);
            lblPcp.Name = "lblPcp";
            lblPcp.Size = new System.Drawing.Size(23, 13);
            lblPcp.StyleController = txLayoutControl1;
            lblPcp.TabIndex = 7;
            lblPcp.Text = "PCP:";
            // 
            // lblChange
            // 
            lblChange.Location = new System.Drawing.Point(73, 38);
            lblChange.Name = "lblChange";
            lblChange.Size = new System.Drawing.Size(55, 13);
            lblChange.StyleController = txLayoutControl1;
            lblChange.TabIndex = 7;
            lblChange.Text = "% Change:";
            // 
            // lblLtp
            // 
            lblLtp.Location = new System.Drawing.Point(42, 38);
            lblLtp.Name = "lblLtp";
            lblLtp.Size = new System.Drawing.Size(21, 13);
            lblLtp.StyleController = txLayoutControl1;
            lblLtp.TabIndex = 6;
            lblLtp.Text = "LTP:";
            // 
            // cmdScriptSelect
            // 
            cmdScriptSelect.Image = global::FenbeNor.BaseUI.Properties.Resources.taskbar;
            cmdScriptSelect.Location = new System.Drawing.Point(366, 2);
            cmdScriptSelect.Name = "cmdScriptSelect";
            cmdScriptSelect.Size = new System.Drawing.Size(26, 29);
            cmdScriptSelect.StyleController = txLayoutControl1;
            cmdScriptSelect.TabIndex = 1;
            // 
            // cmdRemoveAll
            // 
            cmdRemoveAll.Image = global::FenbeNor.BaseUI.Properties.Resources.Close_all;
            cmdRemoveAll.Location = new System.Drawing.Point(649, 2);
            cmdRemoveAll.Name = "cmdRemoveAll";
            cmdRemoveAll.Size = new System.Drawing.Size(26, 29);
            cmdRemoveAll.StyleController = txLayoutControl1;
            cmdRemoveAll.TabIndex = 3;
            cmdRemoveAll.ToolTip = "Remove All";
            // 
            // lblDate
            // 
            lblDate.Location = new System.Drawing.Point(5, 38);
            lblDate.Name = "lblDate";
            lblDate.Size = new System.Drawing.Size(27, 13);
            lblDate.StyleController = txLayoutControl1;
            lblDate.TabIndex = 4;
            lblDate.Text = "Date:";
            // 
            // MyIndexSearch
            // 
            MyIndexSearch.EnableAutoFocus = true;
            MyIndexSearch.Location = new System.Drawing.Point(434, 2);
            MyIndexSearch.Name = "MyIndexSearch";
            MyIndexSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            MyIndexSearch.Properties.NullText = "";
            MyIndexSearch.Size = new System.Drawing.Size(211, 20);
            MyIndexSearch.StyleController = txLayoutControl1;
            MyIndexSearch.TabIndex = 2;
            // 
            // MyScriptSearch
            // 
            MyScriptSearch.EnableAutoFocus = false;
            MyScriptSearch.EnableAutoFocusOverride = false;
            MyScriptSearch.Location = new System.Drawing.Point(40, 2);
            MyScriptSearch.Margin = new System.Windows.Forms.Padding(0);
            MyScriptSearch.Name = "MyScriptSearch";
            MyScriptSearch.Size = new System.Drawing.Size(322, 29);
            MyScriptSearch.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            lciScrip,
            lciIndex,
            lciDate,
            layScriptSelect,
            lciLtp,
            lciChange,
            lciPcp,
            layoutControlItem1,
            lciStatus,
            layoutControlItem2,
            layoutControlItem3,
            lciLegend,
            layEntireDayGraph});
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup1.Size = new System.Drawing.Size(707, 357);
            layoutControlGroup1.Text = "layoutControlGroup1";
            layoutControlGroup1.TextVisible = false;
            // 
            // lciScrip
            // 
            lciScrip.Control = MyScriptSearch;
            lciScrip.CustomizationFormText = "lciScrip";
            lciScrip.Location = new System.Drawing.Point(0, 0);
            lciScrip.MaxSize = new System.Drawing.Size(0, 33);
            lciScrip.MinSize = new System.Drawing.Size(142, 33);
            lciScrip.Name = "lciScrip";
            lciScrip.Size = new System.Drawing.Size(364, 33);
            lciScrip.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            lciScrip.Text = "Symbol";
            lciScrip.TextSize = new System.Drawing.Size(34, 13);
            // 
            // lciIndex
            // 
            lciIndex.Control = MyIndexSearch;
            lciIndex.CustomizationFormText = "Index";
            lciIndex.Location = new System.Drawing.Point(394, 0);
            lciIndex.MinSize = new System.Drawing.Size(92, 24);
            lciIndex.Name = "lciIndex";
            lciIndex.Size = new System.Drawing.Size(253, 33);
            lciIndex.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            lciIndex.Text = "Index";
            lciIndex.TextSize = new System.Drawing.Size(34, 13);
            // 
            // lciDate
            // 
            lciDate.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            lciDate.AppearanceItemCaption.Options.UseFont = true;
            lciDate.Control = lblDate;
            lciDate.CustomizationFormText = "lciInfo";
            lciDate.Location = new System.Drawing.Point(0, 33);
            lciDate.Name = "lciDate";
            lciDate.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            lciDate.Size = new System.Drawing.Size(37, 23);
            lciDate.Text = "lciDate";
            lciDate.TextSize = new System.Drawing.Size(0, 0);
            lciDate.TextToControlDistance = 0;
            lciDate.TextVisible = false;
            // 
            // layScriptSelect
            // 
            layScriptSelect.Control = cmdScriptSelect;
            layScriptSelect.CustomizationFormText = "layScriptSelect";
            layScriptSelect.Location = new System.Drawing.Point(364, 0);
            layScriptSelect.MaxSize = new System.Drawing.Size(30, 33);
            layScriptSelect.MinSize = new System.Drawing.Size(30, 33);
            layScriptSelect.Name = "layScriptSelect";
            layScriptSelect.Size = new System.Drawing.Size(30, 33);
            layScriptSelect.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layScriptSelect.Text = "layScriptSelect";
            layScriptSelect.TextSize = new System.Drawing.Size(0, 0);
            layScriptSelect.TextToControlDistance = 0;
            layScriptSelect.TextVisible = false;
            // 
            // lciLtp
            // 
            lciLtp.Control = lblLtp;
            lciLtp.CustomizationFormText = "lciLtp";
            lciLtp.Location = new System.Drawing.Point(37, 33);
            lciLtp.Name = "lciLtp";
            lciLtp.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            lciLtp.Size = new System.Drawing.Size(31, 23);
            lciLtp.Text = "lciLtp";
            lciLtp.TextSize = new System.Drawing.Size(0, 0);
            lciLtp.TextToControlDistance = 0;
            lciLtp.TextVisible = false;
            // 
            // lciChange
            // 
            lciChange.Control = lblChange;
            lciChange.CustomizationFormText = "lciChange";
            lciChange.Location = new System.Drawing.Point(68, 33);
            lciChange.Name = "lciChange";
            lciChange.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            lciChange.Size = new System.Drawing.Size(65, 23);
            lciChange.Text = "lciChange";
            lciChange.TextSize = new System.Drawing.Size(0, 0);
            lciChange.TextToControlDistance = 0;
            lciChange.TextVisible = false;
            // 
            // lciPcp
            // 
            lciPcp.Control = lblPcp;
            lciPcp.CustomizationFormText = "lciPcp";
            lciPcp.Location = new System.Drawing.Point(133, 33);
            lciPcp.Name = "lciPcp";
            lciPcp.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            lciPcp.Size = new System.Drawing.Size(574, 23);
            lciPcp.Text = "lciPcp";
            lciPcp.TextSize = new System.Drawing.Size(0, 0);
            lciPcp.TextToControlDistance = 0;
            lciPcp.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = txPanelControl1;
            layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            layoutControlItem1.Location = new System.Drawing.Point(0, 56);
            layoutControlItem1.MinSize = new System.Drawing.Size(104, 24);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(707, 239);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem1.Text = "layoutControlItem1";
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextToControlDistance = 0;
            layoutControlItem1.TextVisible = false;
            // 
            // lciStatus
            // 
            lciStatus.Control = lblStatus;
            lciStatus.CustomizationFormText = "lciStatus";
            lciStatus.Location = new System.Drawing.Point(0, 312);
            lciStatus.MaxSize = new System.Drawing.Size(0, 17);
            lciStatus.MinSize = new System.Drawing.Size(39, 17);
            lciStatus.Name = "lciStatus";
            lciStatus.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 2, 2);
            lciStatus.Size = new System.Drawing.Size(707, 17);
            lciStatus.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            lciStatus.Text = "lciStatus";
            lciStatus.TextSize = new System.Drawing.Size(0, 0);
            lciStatus.TextToControlDistance = 0;
            lciStatus.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = tabStripStockGraph;
            layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            layoutControlItem2.Location = new System.Drawing.Point(0, 329);
            layoutControlItem2.MaxSize = new System.Drawing.Size(0, 28);
            layoutControlItem2.MinSize = new System.Drawing.Size(104, 28);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(707, 28);
            layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem2.Text = "layoutControlItem2";
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextToControlDistance = 0;
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = cmdRemoveAll;
            layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            layoutControlItem3.Location = new System.Drawing.Point(647, 0);
            layoutControlItem3.MaxSize = new System.Drawing.Size(30, 33);
            layoutControlItem3.MinSize = new System.Drawing.Size(30, 33);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(30, 33);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.Text = "layoutControlItem3";
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextToControlDistance = 0;
            layoutControlItem3.TextVisible = false;
            // 
            // lciLegend
            // 
            lciLegend.Control = lblLegend;
            lciLegend.CustomizationFormText = "lciLegend";
            lciLegend.Location = new System.Drawing.Point(0, 295);
            lciLegend.Name = "lciLegend";
            lciLegend.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 2, 2);
            lciLegend.Size = new System.Drawing.Size(707, 17);
            lciLegend.Text = "lciLegend";
            lciLegend.TextSize = new System.Drawing.Size(0, 0);
            lciLegend.TextToControlDistance = 0;
            lciLegend.TextVisible = false;
            // 
            // layEntireDayGraph
            // 
            layEntireDayGraph.Control = cmdEntireDayGraph;
            layEntireDayGraph.CustomizationFormText = "layoutControlItem4";
            layEntireDayGraph.Location = new System.Drawing.Point(677, 0);
            layEntireDayGraph.MaxSize = new System.Drawing.Size(30, 33);
            layEntireDayGraph.MinSize = new System.Drawing.Size(30, 33);
            layEntireDayGraph.Name = "layEntireDayGraph";
            layEntireDayGraph.Size = new System.Drawing.Size(30, 33);
            layEntireDayGraph.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layEntireDayGraph.Text = "layEntireDayGraph";
            layEntireDayGraph.TextSize = new System.Drawing.Size(0, 0);
            layEntireDayGraph.TextToControlDistance = 0;
            layEntireDayGraph.TextVisible = false;
            // 
            // txBarManager1
            // 
            txBarManager1.DockControls.Add(barDockControlTop);
            txBarManager1.DockControls.Add(barDockControlBottom);
            txBarManager1.DockControls.Add(barDockControlLeft);
            txBarManager1.DockControls.Add(barDockControlRight);
            txBarManager1.Form = this;
            txBarManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            barZoomIn,
            barZoomOut,
            barCustomZoom,
            barResetZoom,
            barSubItem1,
            barForeColor,
            barBackColor,
            barMaxValue,
            barMinValue,
            barLineChart,
            barBarChart});
            txBarManager1.MaxItemId = 11;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Size = new System.Drawing.Size(707, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 357);
            barDockControlBottom.Size = new System.Drawing.Size(707, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Size = new System.Drawing.Size(0, 357);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(707, 0);
            barDockControlRight.Size = new System.Drawing.Size(0, 357);
            // 
            // barZoomIn
            // 
            barZoomIn.Caption = "Zoom In";
            barZoomIn.Id = 0;
            barZoomIn.Name = "barZoomIn";
            barZoomIn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barZoomIn_ItemClick);
            // 
            // barZoomOut
            // 
            barZoomOut.Caption = "Zoom Out";
            barZoomOut.Id = 1;
            barZoomOut.Name = "barZoomOut";
            barZoomOut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barZoomOut_ItemClick);
            // 
            // barCustomZoom
            // 
            barCustomZoom.Caption = "Custom Zoom";
            barCustomZoom.Id = 2;
            barCustomZoom.Name = "barCustomZoom";
            barCustomZoom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barCustomZoom_ItemClick);
            // 
            // barResetZoom
            // 
            barResetZoom.Caption = "Reset Zoom";
            barResetZoom.Id = 3;
            barResetZoom.Name = "barResetZoom";
            barResetZoom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barResetZoom_ItemClick);
            // 
            // barSubItem1
            // 
            barSubItem1.Caption = "Color Settings";
            barSubItem1.Id = 4;
            barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(barForeColor),
            new DevExpress.XtraBars.LinkPersistInfo(barBackColor, true)});
            barSubItem1.Name = "barSubItem1";
            // 
            // barForeColor
            // 
            barForeColor.Caption = "Fore Color";
            barForeColor.Id = 5;
            barForeColor.Name = "barForeColor";
            barForeColor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barForeColor_ItemClick);
            // 
            // barBackColor
            // 
            barBackColor.Caption = "Back Color";
            barBackColor.Id = 6;
            barBackColor.Name = "barBackColor";
            barBackColor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barBackColor_ItemClick);
            // 
            // barMaxValue
            // 
            barMaxValue.Caption = "Maximum Value Reached";
            barMaxValue.Id = 7;
            barMaxValue.Name = "barMaxValue";
            barMaxValue.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barMaxValue_ItemClick);
            // 
            // barMinValue
            // 
            barMinValue.Caption = "Minimum Value Reached";
            barMinValue.Id = 8;
            barMinValue.Name = "barMinValue";
            barMinValue.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barMinValue_ItemClick);
            // 
            // barLineChart
            // 
            barLineChart.Caption = "Line Chart";
            barLineChart.Enabled = false;
            barLineChart.Id = 9;
            barLineChart.Name = "barLineChart";
            barLineChart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barLineChart_ItemClick);
            // 
            // barBarChart
            // 
            barBarChart.Caption = "Bar Chart";
            barBarChart.Id = 10;
            barBarChart.Name = "barBarChart";
            barBarChart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barBarChart_ItemClick);
            // 
            // txPopupMenu1
            // 
            txPopupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(barZoomIn),
            new DevExpress.XtraBars.LinkPersistInfo(barZoomOut, true),
            new DevExpress.XtraBars.LinkPersistInfo(barSubItem1, true),
            new DevExpress.XtraBars.LinkPersistInfo(barMaxValue, true),
            new DevExpress.XtraBars.LinkPersistInfo(barMinValue, true),
            new DevExpress.XtraBars.LinkPersistInfo(barLineChart, true),
            new DevExpress.XtraBars.LinkPersistInfo(barBarChart, true)});
            txPopupMenu1.Manager = txBarManager1;
            txPopupMenu1.Name = "txPopupMenu1";
            // 
            // StockGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(txLayoutControl1);
            this.Controls.Add(barDockControlLeft);
            this.Controls.Add(barDockControlRight);
            this.Controls.Add(barDockControlBottom);
            this.Controls.Add(barDockControlTop);
            this.Name = "StockGraph";
            this.Size = new System.Drawing.Size(707, 357);
            this.Load += new System.EventHandler(this.StockGraph_Load);
            ((System.ComponentModel.ISupportInitialize)(txLayoutControl1)).EndInit();
            txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(tabStripStockGraph)).EndInit();
            tabStripStockGraph.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(txPanelControl1)).EndInit();
            txPanelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(grcLegend)).EndInit();
            grcLegend.ResumeLayout(false);
            grcLegend.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pnlCandleChart)).EndInit();
            pnlCandleChart.ResumeLayout(false);
            pnlCandleChart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(lstSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pnlLineChart)).EndInit();
            pnlLineChart.ResumeLayout(false);
            pnlLineChart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(AxChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(MyIndexSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciScrip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layScriptSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciLtp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciChange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciPcp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciLegend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layEntireDayGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txBarManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txPopupMenu1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
