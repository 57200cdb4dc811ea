namespace FenbeNor.BaseUI.Query
{
    partial class HistoricalGraph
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
            FenbeNor.DataLayer.RequestHandler.DisposeDelegate(new string[] { "OHLCHIST" });
            FenbeNor.CacheManager.CacheManager.DisposeAllChilds(this);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HistoricalGraph));
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.cmdRefresh = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.dtToDate = new FenbeNor.BaseControls.Controls.TxDatePicker();
            this.txBarManager1 = new FenbeNor.BaseControls.Controls.TxBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barZoomIn = new DevExpress.XtraBars.BarButtonItem();
            this.barZoomOut = new DevExpress.XtraBars.BarButtonItem();
            this.barCustomZoom = new DevExpress.XtraBars.BarButtonItem();
            this.barResetZoom = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barForeColor = new DevExpress.XtraBars.BarButtonItem();
            this.barBackColor = new DevExpress.XtraBars.BarButtonItem();
            this.barMaxValue = new DevExpress.XtraBars.BarButtonItem();
            this.barMinValue = new DevExpress.XtraBars.BarButtonItem();
            this.barLineChart = new DevExpress.XtraBars.BarButtonItem();
            this.barBarChart = new DevExpress.XtraBars.BarButtonItem();
            this.dtFromDate = new FenbeNor.BaseControls.Controls.TxDatePicker();
            this.lblLegend = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.tabStripStockGraph = new FenbeNor.BaseControls.Controls.TxTabStripControl();
            this.pageDefault = new DevExpress.XtraTab.XtraTabPage();
            this.lblStatus = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.txPanelControl1 = new FenbeNor.BaseControls.Controls.TxPanelControl();
            this.grcLegend = new DevExpress.XtraEditors.GroupControl();
            this.pnlCandleChart = new DevExpress.XtraEditors.PanelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblSeriesColor = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblDownColor = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lblUpColor = new DevExpress.XtraEditors.LabelControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.lstSeries = new DevExpress.XtraEditors.ListBoxControl();
            this.lblLowMax = new DevExpress.XtraEditors.LabelControl();
            this.lblHighMax = new DevExpress.XtraEditors.LabelControl();
            this.lblCloseMax = new DevExpress.XtraEditors.LabelControl();
            this.lblOpenMax = new DevExpress.XtraEditors.LabelControl();
            this.lblLowMin = new DevExpress.XtraEditors.LabelControl();
            this.lblHighMin = new DevExpress.XtraEditors.LabelControl();
            this.lblCloseMin = new DevExpress.XtraEditors.LabelControl();
            this.lblOpenMin = new DevExpress.XtraEditors.LabelControl();
            this.pnlLineChart = new DevExpress.XtraEditors.PanelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.lblLowColor = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.lblHighColor = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.lblCloseColor = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.lblOpenColor = new DevExpress.XtraEditors.LabelControl();
            this.AxChart = new AxSTOCKCHARTXLib.AxStockChartX();
            this.cmdScriptSelect = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmdRemoveAll = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.MyIndexSearch = new FenbeNor.BaseControls.Controls.TxIndexCombo();
            this.MyScriptSearch = new FenbeNor.BaseControls.Controls.TxScriptSearch();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciScrip = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciIndex = new DevExpress.XtraLayout.LayoutControlItem();
            this.layScriptSelect = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciStatus = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLegend = new DevExpress.XtraLayout.LayoutControlItem();
            this.layFromDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layToDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySpace = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.txPopupMenu1 = new FenbeNor.BaseControls.Controls.TxPopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txBarManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFromDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFromDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabStripStockGraph)).BeginInit();
            this.tabStripStockGraph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txPanelControl1)).BeginInit();
            this.txPanelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grcLegend)).BeginInit();
            this.grcLegend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCandleChart)).BeginInit();
            this.pnlCandleChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLineChart)).BeginInit();
            this.pnlLineChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AxChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyIndexSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciScrip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layScriptSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLegend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layFromDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layToDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txPopupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.cmdRefresh);
            this.txLayoutControl1.Controls.Add(this.dtToDate);
            this.txLayoutControl1.Controls.Add(this.dtFromDate);
            this.txLayoutControl1.Controls.Add(this.lblLegend);
            this.txLayoutControl1.Controls.Add(this.tabStripStockGraph);
            this.txLayoutControl1.Controls.Add(this.lblStatus);
            this.txLayoutControl1.Controls.Add(this.txPanelControl1);
            this.txLayoutControl1.Controls.Add(this.cmdScriptSelect);
            this.txLayoutControl1.Controls.Add(this.cmdRemoveAll);
            this.txLayoutControl1.Controls.Add(this.MyIndexSearch);
            this.txLayoutControl1.Controls.Add(this.MyScriptSearch);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(442, 93, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(707, 357);
            this.txLayoutControl1.TabIndex = 1;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // cmdRefresh
            // 
            this.cmdRefresh.Image = FenbeNor.BaseUI.Properties.Resources.refresh;
            this.cmdRefresh.Location = new System.Drawing.Point(649, 16);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Size = new System.Drawing.Size(26, 22);
            this.cmdRefresh.StyleController = this.txLayoutControl1;
            this.cmdRefresh.TabIndex = 5;
            this.cmdRefresh.ToolTip = "Refresh";
            this.cmdRefresh.Click += new System.EventHandler(this.cmdRefresh_Click);
            // 
            // dtToDate
            // 
            this.dtToDate.EditValue = null;
            this.dtToDate.EnableAutoFocus = true;
            this.dtToDate.Location = new System.Drawing.Point(547, 18);
            this.dtToDate.MenuManager = this.txBarManager1;
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dtToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dtToDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtToDate.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dtToDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtToDate.Size = new System.Drawing.Size(98, 20);
            this.dtToDate.StyleController = this.txLayoutControl1;
            this.dtToDate.TabIndex = 4;
            // 
            // txBarManager1
            // 
            this.txBarManager1.DockControls.Add(this.barDockControlTop);
            this.txBarManager1.DockControls.Add(this.barDockControlBottom);
            this.txBarManager1.DockControls.Add(this.barDockControlLeft);
            this.txBarManager1.DockControls.Add(this.barDockControlRight);
            this.txBarManager1.Form = this;
            this.txBarManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barZoomIn,
            this.barZoomOut,
            this.barCustomZoom,
            this.barResetZoom,
            this.barSubItem1,
            this.barForeColor,
            this.barBackColor,
            this.barMaxValue,
            this.barMinValue,
            this.barLineChart,
            this.barBarChart});
            this.txBarManager1.MaxItemId = 11;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(707, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 357);
            this.barDockControlBottom.Size = new System.Drawing.Size(707, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 357);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(707, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 357);
            // 
            // barZoomIn
            // 
            this.barZoomIn.Caption = "Zoom In";
            this.barZoomIn.Id = 0;
            this.barZoomIn.Name = "barZoomIn";
            this.barZoomIn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barZoomIn_ItemClick);
            // 
            // barZoomOut
            // 
            this.barZoomOut.Caption = "Zoom Out";
            this.barZoomOut.Id = 1;
            this.barZoomOut.Name = "barZoomOut";
            this.barZoomOut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barZoomOut_ItemClick);
            // 
            // barCustomZoom
            // 
            this.barCustomZoom.Caption = "Custom Zoom";
            this.barCustomZoom.Id = 2;
            this.barCustomZoom.Name = "barCustomZoom";
            this.barCustomZoom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCustomZoom_ItemClick);
            // 
            // barResetZoom
            // 
            this.barResetZoom.Caption = "Reset Zoom";
            this.barResetZoom.Id = 3;
            this.barResetZoom.Name = "barResetZoom";
            this.barResetZoom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barResetZoom_ItemClick);
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "Color Settings";
            this.barSubItem1.Id = 4;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barForeColor),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBackColor, true)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // barForeColor
            // 
            this.barForeColor.Caption = "Fore Color";
            this.barForeColor.Id = 5;
            this.barForeColor.Name = "barForeColor";
            this.barForeColor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barForeColor_ItemClick);
            // 
            // barBackColor
            // 
            this.barBackColor.Caption = "Back Color";
            this.barBackColor.Id = 6;
            this.barBackColor.Name = "barBackColor";
            this.barBackColor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBackColor_ItemClick);
            // 
            // barMaxValue
            // 
            this.barMaxValue.Caption = "Maximuim Value Reached";
            this.barMaxValue.Id = 7;
            this.barMaxValue.Name = "barMaxValue";
            this.barMaxValue.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barMaxValue_ItemClick);
            // 
            // barMinValue
            // 
            this.barMinValue.Caption = "Minimuim Value Reached";
            this.barMinValue.Id = 8;
            this.barMinValue.Name = "barMinValue";
            this.barMinValue.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barMinValue_ItemClick);
            // 
            // barLineChart
            // 
            this.barLineChart.Caption = "Line Chart";
            this.barLineChart.Enabled = false;
            this.barLineChart.Id = 9;
            this.barLineChart.Name = "barLineChart";
            this.barLineChart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLineChart_ItemClick);
            // 
            // barBarChart
            // 
            this.barBarChart.Caption = "Bar Chart";
            this.barBarChart.Id = 10;
            this.barBarChart.Name = "barBarChart";
            this.barBarChart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBarChart_ItemClick);
            // 
            // dtFromDate
            // 
            this.dtFromDate.EditValue = null;
            this.dtFromDate.EnableAutoFocus = true;
            this.dtFromDate.Location = new System.Drawing.Point(431, 18);
            this.dtFromDate.MenuManager = this.txBarManager1;
            this.dtFromDate.Name = "dtFromDate";
            this.dtFromDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dtFromDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFromDate.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dtFromDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtFromDate.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dtFromDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtFromDate.Size = new System.Drawing.Size(112, 20);
            this.dtFromDate.StyleController = this.txLayoutControl1;
            this.dtFromDate.TabIndex = 3;
            // 
            // lblLegend
            // 
            this.lblLegend.Location = new System.Drawing.Point(5, 297);
            this.lblLegend.Name = "lblLegend";
            this.lblLegend.Size = new System.Drawing.Size(39, 13);
            this.lblLegend.StyleController = this.txLayoutControl1;
            this.lblLegend.TabIndex = 6;
            this.lblLegend.Text = "Legend:";
            // 
            // tabStripStockGraph
            // 
            this.tabStripStockGraph.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InAllTabPageHeaders;
            this.tabStripStockGraph.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
            this.tabStripStockGraph.Link = null;
            this.tabStripStockGraph.Location = new System.Drawing.Point(2, 331);
            this.tabStripStockGraph.Name = "tabStripStockGraph";
            this.tabStripStockGraph.SelectedTabPage = this.pageDefault;
            this.tabStripStockGraph.Size = new System.Drawing.Size(703, 24);
            this.tabStripStockGraph.TabIndex = 8;
            this.tabStripStockGraph.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageDefault});
            this.tabStripStockGraph.USymbol = null;
            // 
            // pageDefault
            // 
            this.pageDefault.Name = "pageDefault";
            this.pageDefault.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
            this.pageDefault.Size = new System.Drawing.Size(697, 0);
            this.pageDefault.Text = "Default";
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(5, 314);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(700, 13);
            this.lblStatus.StyleController = this.txLayoutControl1;
            this.lblStatus.TabIndex = 6;
            this.lblStatus.Text = "Status:";
            // 
            // txPanelControl1
            // 
            this.txPanelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txPanelControl1.Appearance.Options.UseBackColor = true;
            this.txPanelControl1.Controls.Add(this.grcLegend);
            this.txPanelControl1.Controls.Add(this.AxChart);
            this.txPanelControl1.Location = new System.Drawing.Point(2, 42);
            this.txPanelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txPanelControl1.LookAndFeel.UseWindowsXPTheme = true;
            this.txPanelControl1.Name = "txPanelControl1";
            this.txPanelControl1.Size = new System.Drawing.Size(703, 251);
            this.txPanelControl1.TabIndex = 2;
            // 
            // grcLegend
            // 
            this.grcLegend.Controls.Add(this.pnlCandleChart);
            this.grcLegend.Controls.Add(this.btnClose);
            this.grcLegend.Controls.Add(this.btnRefresh);
            this.grcLegend.Controls.Add(this.lstSeries);
            this.grcLegend.Controls.Add(this.lblLowMax);
            this.grcLegend.Controls.Add(this.lblHighMax);
            this.grcLegend.Controls.Add(this.lblCloseMax);
            this.grcLegend.Controls.Add(this.lblOpenMax);
            this.grcLegend.Controls.Add(this.lblLowMin);
            this.grcLegend.Controls.Add(this.lblHighMin);
            this.grcLegend.Controls.Add(this.lblCloseMin);
            this.grcLegend.Controls.Add(this.lblOpenMin);
            this.grcLegend.Controls.Add(this.pnlLineChart);
            this.grcLegend.Location = new System.Drawing.Point(136, 78);
            this.grcLegend.Name = "grcLegend";
            this.grcLegend.Size = new System.Drawing.Size(270, 170);
            this.grcLegend.TabIndex = 23;
            this.grcLegend.Text = "Legend";
            // 
            // pnlCandleChart
            // 
            this.pnlCandleChart.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlCandleChart.Controls.Add(this.labelControl4);
            this.pnlCandleChart.Controls.Add(this.lblSeriesColor);
            this.pnlCandleChart.Controls.Add(this.labelControl2);
            this.pnlCandleChart.Controls.Add(this.lblDownColor);
            this.pnlCandleChart.Controls.Add(this.labelControl5);
            this.pnlCandleChart.Controls.Add(this.lblUpColor);
            this.pnlCandleChart.Location = new System.Drawing.Point(5, 24);
            this.pnlCandleChart.Name = "pnlCandleChart";
            this.pnlCandleChart.Size = new System.Drawing.Size(90, 75);
            this.pnlCandleChart.TabIndex = 30;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(32, 39);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(29, 13);
            this.labelControl4.TabIndex = 13;
            this.labelControl4.Text = "Series";
            // 
            // lblSeriesColor
            // 
            this.lblSeriesColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSeriesColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblSeriesColor.LineColor = System.Drawing.Color.White;
            this.lblSeriesColor.Location = new System.Drawing.Point(2, 40);
            this.lblSeriesColor.Name = "lblSeriesColor";
            this.lblSeriesColor.Size = new System.Drawing.Size(24, 12);
            this.lblSeriesColor.TabIndex = 12;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(32, 20);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 13);
            this.labelControl2.TabIndex = 11;
            this.labelControl2.Text = "Down Tick";
            // 
            // lblDownColor
            // 
            this.lblDownColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDownColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblDownColor.LineColor = System.Drawing.Color.White;
            this.lblDownColor.Location = new System.Drawing.Point(2, 21);
            this.lblDownColor.Name = "lblDownColor";
            this.lblDownColor.Size = new System.Drawing.Size(24, 12);
            this.lblDownColor.TabIndex = 10;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(32, 1);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(34, 13);
            this.labelControl5.TabIndex = 9;
            this.labelControl5.Text = "Up Tick";
            // 
            // lblUpColor
            // 
            this.lblUpColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblUpColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblUpColor.LineColor = System.Drawing.Color.White;
            this.lblUpColor.Location = new System.Drawing.Point(2, 2);
            this.lblUpColor.Name = "lblUpColor";
            this.lblUpColor.Size = new System.Drawing.Size(24, 12);
            this.lblUpColor.TabIndex = 8;
            // 
            // btnClose
            // 
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(246, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(24, 20);
            this.btnClose.TabIndex = 30;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(223, 0);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(24, 20);
            this.btnRefresh.TabIndex = 29;
            // 
            // lstSeries
            // 
            this.lstSeries.HorizontalScrollbar = true;
            this.lstSeries.Location = new System.Drawing.Point(101, 24);
            this.lstSeries.Name = "lstSeries";
            this.lstSeries.Size = new System.Drawing.Size(164, 75);
            this.lstSeries.TabIndex = 26;
            // 
            // lblLowMax
            // 
            this.lblLowMax.Location = new System.Drawing.Point(135, 121);
            this.lblLowMax.Name = "lblLowMax";
            this.lblLowMax.Size = new System.Drawing.Size(62, 13);
            this.lblLowMax.TabIndex = 24;
            this.lblLowMax.Text = "Low Max = 0";
            // 
            // lblHighMax
            // 
            this.lblHighMax.Location = new System.Drawing.Point(5, 153);
            this.lblHighMax.Name = "lblHighMax";
            this.lblHighMax.Size = new System.Drawing.Size(64, 13);
            this.lblHighMax.TabIndex = 23;
            this.lblHighMax.Text = "High Max = 0";
            // 
            // lblCloseMax
            // 
            this.lblCloseMax.Location = new System.Drawing.Point(135, 153);
            this.lblCloseMax.Name = "lblCloseMax";
            this.lblCloseMax.Size = new System.Drawing.Size(69, 13);
            this.lblCloseMax.TabIndex = 22;
            this.lblCloseMax.Text = "Close Max = 0";
            // 
            // lblOpenMax
            // 
            this.lblOpenMax.Location = new System.Drawing.Point(5, 121);
            this.lblOpenMax.Name = "lblOpenMax";
            this.lblOpenMax.Size = new System.Drawing.Size(69, 13);
            this.lblOpenMax.TabIndex = 21;
            this.lblOpenMax.Text = "Open Max = 0";
            // 
            // lblLowMin
            // 
            this.lblLowMin.Location = new System.Drawing.Point(135, 105);
            this.lblLowMin.Name = "lblLowMin";
            this.lblLowMin.Size = new System.Drawing.Size(58, 13);
            this.lblLowMin.TabIndex = 20;
            this.lblLowMin.Text = "Low Min = 0";
            // 
            // lblHighMin
            // 
            this.lblHighMin.Location = new System.Drawing.Point(5, 137);
            this.lblHighMin.Name = "lblHighMin";
            this.lblHighMin.Size = new System.Drawing.Size(60, 13);
            this.lblHighMin.TabIndex = 19;
            this.lblHighMin.Text = "High Min = 0";
            // 
            // lblCloseMin
            // 
            this.lblCloseMin.Location = new System.Drawing.Point(135, 137);
            this.lblCloseMin.Name = "lblCloseMin";
            this.lblCloseMin.Size = new System.Drawing.Size(65, 13);
            this.lblCloseMin.TabIndex = 18;
            this.lblCloseMin.Text = "Close Min = 0";
            // 
            // lblOpenMin
            // 
            this.lblOpenMin.Location = new System.Drawing.Point(5, 105);
            this.lblOpenMin.Name = "lblOpenMin";
            this.lblOpenMin.Size = new System.Drawing.Size(65, 13);
            this.lblOpenMin.TabIndex = 17;
            this.lblOpenMin.Text = "Open Min = 0";
            // 
            // pnlLineChart
            // 
            this.pnlLineChart.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlLineChart.Controls.Add(this.labelControl8);
            this.pnlLineChart.Controls.Add(this.lblLowColor);
            this.pnlLineChart.Controls.Add(this.labelControl10);
            this.pnlLineChart.Controls.Add(this.lblHighColor);
            this.pnlLineChart.Controls.Add(this.labelControl12);
            this.pnlLineChart.Controls.Add(this.lblCloseColor);
            this.pnlLineChart.Controls.Add(this.labelControl14);
            this.pnlLineChart.Controls.Add(this.lblOpenColor);
            this.pnlLineChart.Location = new System.Drawing.Point(5, 24);
            this.pnlLineChart.Name = "pnlLineChart";
            this.pnlLineChart.Size = new System.Drawing.Size(90, 75);
            this.pnlLineChart.TabIndex = 16;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(32, 58);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(19, 13);
            this.labelControl8.TabIndex = 17;
            this.labelControl8.Text = "Low";
            // 
            // lblLowColor
            // 
            this.lblLowColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblLowColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblLowColor.LineColor = System.Drawing.Color.White;
            this.lblLowColor.Location = new System.Drawing.Point(2, 59);
            this.lblLowColor.Name = "lblLowColor";
            this.lblLowColor.Size = new System.Drawing.Size(24, 12);
            this.lblLowColor.TabIndex = 16;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(32, 39);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(21, 13);
            this.labelControl10.TabIndex = 15;
            this.labelControl10.Text = "High";
            // 
            // lblHighColor
            // 
            this.lblHighColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblHighColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblHighColor.LineColor = System.Drawing.Color.White;
            this.lblHighColor.Location = new System.Drawing.Point(2, 40);
            this.lblHighColor.Name = "lblHighColor";
            this.lblHighColor.Size = new System.Drawing.Size(24, 12);
            this.lblHighColor.TabIndex = 14;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(32, 20);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(26, 13);
            this.labelControl12.TabIndex = 13;
            this.labelControl12.Text = "Close";
            // 
            // lblCloseColor
            // 
            this.lblCloseColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCloseColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblCloseColor.LineColor = System.Drawing.Color.White;
            this.lblCloseColor.Location = new System.Drawing.Point(2, 21);
            this.lblCloseColor.Name = "lblCloseColor";
            this.lblCloseColor.Size = new System.Drawing.Size(24, 12);
            this.lblCloseColor.TabIndex = 12;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(32, 1);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(26, 13);
            this.labelControl14.TabIndex = 11;
            this.labelControl14.Text = "Open";
            // 
            // lblOpenColor
            // 
            this.lblOpenColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblOpenColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblOpenColor.LineColor = System.Drawing.Color.White;
            this.lblOpenColor.Location = new System.Drawing.Point(2, 2);
            this.lblOpenColor.Name = "lblOpenColor";
            this.lblOpenColor.Size = new System.Drawing.Size(24, 12);
            this.lblOpenColor.TabIndex = 10;
            // 
            // AxChart
            // 
            this.AxChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AxChart.Enabled = true;
            this.AxChart.Location = new System.Drawing.Point(4, 4);
            this.AxChart.Name = "AxChart";
            this.AxChart.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("AxChart.OcxState")));
            this.AxChart.Size = new System.Drawing.Size(695, 242);
            this.AxChart.TabIndex = 3;
            // 
            // cmdScriptSelect
            // 
            this.cmdScriptSelect.Image = FenbeNor.BaseUI.Properties.Resources.taskbar;
            this.cmdScriptSelect.Location = new System.Drawing.Point(247, 16);
            this.cmdScriptSelect.Name = "cmdScriptSelect";
            this.cmdScriptSelect.Size = new System.Drawing.Size(26, 22);
            this.cmdScriptSelect.StyleController = this.txLayoutControl1;
            this.cmdScriptSelect.TabIndex = 1;
            // 
            // cmdRemoveAll
            // 
            this.cmdRemoveAll.Image = FenbeNor.BaseUI.Properties.Resources.Close_all;
            this.cmdRemoveAll.Location = new System.Drawing.Point(679, 16);
            this.cmdRemoveAll.Name = "cmdRemoveAll";
            this.cmdRemoveAll.Size = new System.Drawing.Size(26, 22);
            this.cmdRemoveAll.StyleController = this.txLayoutControl1;
            this.cmdRemoveAll.TabIndex = 6;
            this.cmdRemoveAll.ToolTip = "Remove All";
            // 
            // MyIndexSearch
            // 
            this.MyIndexSearch.EnableAutoFocus = true;
            this.MyIndexSearch.Location = new System.Drawing.Point(277, 18);
            this.MyIndexSearch.Name = "MyIndexSearch";
            this.MyIndexSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.MyIndexSearch.Properties.NullText = "";
            this.MyIndexSearch.Size = new System.Drawing.Size(150, 20);
            this.MyIndexSearch.StyleController = this.txLayoutControl1;
            this.MyIndexSearch.TabIndex = 2;
            // 
            // MyScriptSearch
            // 
            this.MyScriptSearch.EnableAutoFocus = true;
            this.MyScriptSearch.Location = new System.Drawing.Point(2, 18);
            this.MyScriptSearch.Name = "MyScriptSearch";
            this.MyScriptSearch.Size = new System.Drawing.Size(241, 20);
            this.MyScriptSearch.StyleController = this.txLayoutControl1;
            this.MyScriptSearch.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciScrip,
            this.lciIndex,
            this.layScriptSelect,
            this.layoutControlItem1,
            this.lciStatus,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.lciLegend,
            this.layFromDate,
            this.layToDate,
            this.laySpace,
            this.emptySpaceItem2,
            this.layoutControlItem4,
            this.emptySpaceItem3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(707, 357);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciScrip
            // 
            this.lciScrip.Control = this.MyScriptSearch;
            this.lciScrip.CustomizationFormText = "lciScrip";
            this.lciScrip.Location = new System.Drawing.Point(0, 0);
            this.lciScrip.Name = "lciScrip";
            this.lciScrip.Size = new System.Drawing.Size(245, 40);
            this.lciScrip.Text = "Scrip";
            this.lciScrip.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciScrip.TextSize = new System.Drawing.Size(50, 13);
            // 
            // lciIndex
            // 
            this.lciIndex.Control = this.MyIndexSearch;
            this.lciIndex.CustomizationFormText = "Index";
            this.lciIndex.Location = new System.Drawing.Point(275, 0);
            this.lciIndex.Name = "lciIndex";
            this.lciIndex.Size = new System.Drawing.Size(154, 40);
            this.lciIndex.Text = "Index";
            this.lciIndex.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciIndex.TextSize = new System.Drawing.Size(50, 13);
            // 
            // layScriptSelect
            // 
            this.layScriptSelect.Control = this.cmdScriptSelect;
            this.layScriptSelect.CustomizationFormText = "layScriptSelect";
            this.layScriptSelect.Location = new System.Drawing.Point(245, 14);
            this.layScriptSelect.MaxSize = new System.Drawing.Size(30, 26);
            this.layScriptSelect.MinSize = new System.Drawing.Size(30, 26);
            this.layScriptSelect.Name = "layScriptSelect";
            this.layScriptSelect.Size = new System.Drawing.Size(30, 26);
            this.layScriptSelect.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layScriptSelect.Text = "layScriptSelect";
            this.layScriptSelect.TextSize = new System.Drawing.Size(0, 0);
            this.layScriptSelect.TextToControlDistance = 0;
            this.layScriptSelect.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.txPanelControl1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(707, 255);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // lciStatus
            // 
            this.lciStatus.Control = this.lblStatus;
            this.lciStatus.CustomizationFormText = "lciStatus";
            this.lciStatus.Location = new System.Drawing.Point(0, 312);
            this.lciStatus.MaxSize = new System.Drawing.Size(0, 17);
            this.lciStatus.MinSize = new System.Drawing.Size(39, 17);
            this.lciStatus.Name = "lciStatus";
            this.lciStatus.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 2, 2);
            this.lciStatus.Size = new System.Drawing.Size(707, 17);
            this.lciStatus.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciStatus.Text = "lciStatus";
            this.lciStatus.TextSize = new System.Drawing.Size(0, 0);
            this.lciStatus.TextToControlDistance = 0;
            this.lciStatus.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.tabStripStockGraph;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 329);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 28);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(104, 28);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(707, 28);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cmdRemoveAll;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(677, 14);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // lciLegend
            // 
            this.lciLegend.Control = this.lblLegend;
            this.lciLegend.CustomizationFormText = "lciLegend";
            this.lciLegend.Location = new System.Drawing.Point(0, 295);
            this.lciLegend.Name = "lciLegend";
            this.lciLegend.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 2, 2);
            this.lciLegend.Size = new System.Drawing.Size(707, 17);
            this.lciLegend.Text = "lciLegend";
            this.lciLegend.TextSize = new System.Drawing.Size(0, 0);
            this.lciLegend.TextToControlDistance = 0;
            this.lciLegend.TextVisible = false;
            // 
            // layFromDate
            // 
            this.layFromDate.Control = this.dtFromDate;
            this.layFromDate.CustomizationFormText = "From Date";
            this.layFromDate.Location = new System.Drawing.Point(429, 0);
            this.layFromDate.MaxSize = new System.Drawing.Size(116, 40);
            this.layFromDate.MinSize = new System.Drawing.Size(116, 40);
            this.layFromDate.Name = "layFromDate";
            this.layFromDate.Size = new System.Drawing.Size(116, 40);
            this.layFromDate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layFromDate.Text = "From Date";
            this.layFromDate.TextLocation = DevExpress.Utils.Locations.Top;
            this.layFromDate.TextSize = new System.Drawing.Size(50, 13);
            // 
            // layToDate
            // 
            this.layToDate.Control = this.dtToDate;
            this.layToDate.CustomizationFormText = "To Date";
            this.layToDate.Location = new System.Drawing.Point(545, 0);
            this.layToDate.MaxSize = new System.Drawing.Size(102, 40);
            this.layToDate.MinSize = new System.Drawing.Size(102, 40);
            this.layToDate.Name = "layToDate";
            this.layToDate.Size = new System.Drawing.Size(102, 40);
            this.layToDate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layToDate.Text = "To Date";
            this.layToDate.TextLocation = DevExpress.Utils.Locations.Top;
            this.layToDate.TextSize = new System.Drawing.Size(50, 13);
            // 
            // laySpace
            // 
            this.laySpace.AllowHotTrack = false;
            this.laySpace.CustomizationFormText = "emptySpaceItem1";
            this.laySpace.Location = new System.Drawing.Point(245, 0);
            this.laySpace.Name = "laySpace";
            this.laySpace.Size = new System.Drawing.Size(30, 14);
            this.laySpace.Text = "laySpace";
            this.laySpace.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(677, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(30, 14);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.cmdRefresh;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(647, 14);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(647, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(30, 14);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // txPopupMenu1
            // 
            this.txPopupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barZoomIn),
            new DevExpress.XtraBars.LinkPersistInfo(this.barZoomOut, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barMaxValue, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barMinValue, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLineChart, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBarChart, true)});
            this.txPopupMenu1.Manager = this.txBarManager1;
            this.txPopupMenu1.Name = "txPopupMenu1";
            // 
            // HistoricalGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "HistoricalGraph";
            this.Size = new System.Drawing.Size(707, 357);
            this.Load += new System.EventHandler(this.StockGraph_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txBarManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFromDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFromDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabStripStockGraph)).EndInit();
            this.tabStripStockGraph.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txPanelControl1)).EndInit();
            this.txPanelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grcLegend)).EndInit();
            this.grcLegend.ResumeLayout(false);
            this.grcLegend.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCandleChart)).EndInit();
            this.pnlCandleChart.ResumeLayout(false);
            this.pnlCandleChart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLineChart)).EndInit();
            this.pnlLineChart.ResumeLayout(false);
            this.pnlLineChart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AxChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyIndexSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciScrip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layScriptSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLegend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layFromDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layToDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txPopupMenu1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private FenbeNor.BaseControls.Controls.CommandButton cmdScriptSelect;
        private FenbeNor.BaseControls.Controls.TxIndexCombo MyIndexSearch;
        private FenbeNor.BaseControls.Controls.TxScriptSearch MyScriptSearch;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lciScrip;
        private DevExpress.XtraLayout.LayoutControlItem lciIndex;
        private DevExpress.XtraLayout.LayoutControlItem layScriptSelect;
        private FenbeNor.BaseControls.Controls.TxPanelControl txPanelControl1;
        private AxSTOCKCHARTXLib.AxStockChartX AxChart;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.GroupControl grcLegend;
        private DevExpress.XtraEditors.PanelControl pnlCandleChart;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lblSeriesColor;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblDownColor;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl lblUpColor;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraEditors.ListBoxControl lstSeries;
        private DevExpress.XtraEditors.LabelControl lblLowMax;
        private DevExpress.XtraEditors.LabelControl lblHighMax;
        private DevExpress.XtraEditors.LabelControl lblCloseMax;
        private DevExpress.XtraEditors.LabelControl lblOpenMax;
        private DevExpress.XtraEditors.LabelControl lblLowMin;
        private DevExpress.XtraEditors.LabelControl lblHighMin;
        private DevExpress.XtraEditors.LabelControl lblCloseMin;
        private DevExpress.XtraEditors.LabelControl lblOpenMin;
        private DevExpress.XtraEditors.PanelControl pnlLineChart;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl lblLowColor;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl lblHighColor;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl lblCloseColor;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl lblOpenColor;
        private FenbeNor.BaseControls.Controls.Label lblStatus;
        private DevExpress.XtraLayout.LayoutControlItem lciStatus;
        private FenbeNor.BaseControls.Controls.TxTabStripControl tabStripStockGraph;
        private DevExpress.XtraTab.XtraTabPage pageDefault;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private FenbeNor.BaseControls.Controls.CommandButton cmdRemoveAll;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private FenbeNor.BaseControls.Controls.Label lblLegend;
        private DevExpress.XtraLayout.LayoutControlItem lciLegend;
        private FenbeNor.BaseControls.Controls.TxBarManager txBarManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barZoomIn;
        private DevExpress.XtraBars.BarButtonItem barZoomOut;
        private DevExpress.XtraBars.BarButtonItem barCustomZoom;
        private DevExpress.XtraBars.BarButtonItem barResetZoom;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barForeColor;
        private DevExpress.XtraBars.BarButtonItem barBackColor;
        private DevExpress.XtraBars.BarButtonItem barMaxValue;
        private DevExpress.XtraBars.BarButtonItem barMinValue;
        private DevExpress.XtraBars.BarButtonItem barLineChart;
        private DevExpress.XtraBars.BarButtonItem barBarChart;
        private FenbeNor.BaseControls.Controls.TxPopupMenu txPopupMenu1;
        private FenbeNor.BaseControls.Controls.TxDatePicker dtFromDate;
        private DevExpress.XtraLayout.LayoutControlItem layFromDate;
        private FenbeNor.BaseControls.Controls.TxDatePicker dtToDate;
        private DevExpress.XtraLayout.LayoutControlItem layToDate;
        private DevExpress.XtraLayout.EmptySpaceItem laySpace;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private FenbeNor.BaseControls.Controls.CommandButton cmdRefresh;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
    }
}
