using FenbeNor.BaseUI.Common;
namespace FenbeNor.Strategy.BaseUI
{
    partial class PayoffViewer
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
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.txTab = new FenbeNor.BaseControls.Controls.TxTabControl();
            this.axStream = new FenbeNor.Graph.UI.AxStreamGraph();
            this.axHistory = new FenbeNor.Graph.UI.AxGraph();
            this.btnStockChart = new FenbeNor.BaseControls.Controls.CommandButton();
            this.btnRefresh = new FenbeNor.BaseControls.Controls.CommandButton();
            this.grdOrders = new FenbeNor.BaseControls.Controls.TxXtraGrid();
            this.grdOrderView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblNetValue = new FenbeNor.Strategy.BaseControls.TxLabelControl();
            this.btnBackTest = new FenbeNor.BaseControls.Controls.CommandButton();
            this.btnMarketOrder = new FenbeNor.BaseControls.Controls.CommandButton();
            this.btnLimitOrder = new FenbeNor.BaseControls.Controls.CommandButton();
            this.payOffHeader1 = new FenbeNor.Strategy.BaseUI.PayOffHeader();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layGrpOrderDetails = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGrpDetails = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layStockChart = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciHistoryChart = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciStreamChart = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layTab = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGrpPayoffHeader = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layPayoffHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOrderView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpOrderDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layStockChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHistoryChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStreamChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpPayoffHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPayoffHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.txTab);
            this.txLayoutControl1.Controls.Add(this.axStream);
            this.txLayoutControl1.Controls.Add(this.axHistory);
            this.txLayoutControl1.Controls.Add(this.btnStockChart);
            this.txLayoutControl1.Controls.Add(this.btnRefresh);
            this.txLayoutControl1.Controls.Add(this.grdOrders);
            this.txLayoutControl1.Controls.Add(this.lblNetValue);
            this.txLayoutControl1.Controls.Add(this.btnBackTest);
            this.txLayoutControl1.Controls.Add(this.btnMarketOrder);
            this.txLayoutControl1.Controls.Add(this.btnLimitOrder);
            this.txLayoutControl1.Controls.Add(this.payOffHeader1);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point( 0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(171, 27, 354, 423);
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size( 800, 555 );
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // txTab
            // 
            this.txTab.Location = new System.Drawing.Point( 5, 354 );
            this.txTab.Name = "txTab";
            this.txTab.Size = new System.Drawing.Size( 391, 196 );
            this.txTab.TabIndex = 1;
            // 
            // axStream
            // 
            this.axStream.caption = null;
            this.axStream.Exchange = null;
            this.axStream.IsDataBaseFetched = false;
            this.axStream.IsWidgetClassUSymbol = null;
            this.axStream.Key = "#";
            this.axStream.Location = new System.Drawing.Point( 599, 402 );
            this.axStream.Name = "axStream";
            this.axStream.Product = null;
            this.axStream.RequestDBSuccess = false;
            this.axStream.RequestInProgress = false;
            this.axStream.Size = new System.Drawing.Size( 193, 145 );
            this.axStream.TabIndex = 13;
            this.axStream.Terminate = false;
            this.axStream.UniqueSymbol = null;
            this.axStream.WorkspaceName = null;
            this.axStream.ZoomUnits = FenbeNor.Graph.Utilities.Commons.ChartConstants.ZoomUnits.Days;
            // 
            // axHistory
            // 
            this.axHistory.Location = new System.Drawing.Point( 408, 402 );
            this.axHistory.Name = "axHistory";
            this.axHistory.Size = new System.Drawing.Size( 187, 145 );
            this.axHistory.TabIndex = 12;
            this.axHistory.WorkspaceName = null;
            this.axHistory.ZoomUnits = FenbeNor.Graph.Utilities.Commons.ChartConstants.ZoomUnits.Days;
            // 
            // btnStockChart
            // 
            this.btnStockChart.EnableAutoFocus = true;
            this.btnStockChart.Location = new System.Drawing.Point( 689, 354 );
            this.btnStockChart.Name = "btnStockChart";
            this.btnStockChart.Size = new System.Drawing.Size( 106, 22 );
            this.btnStockChart.StyleController = this.txLayoutControl1;
            this.btnStockChart.TabIndex = 7;
            this.btnStockChart.Tag = "StreamChart";
            this.btnStockChart.Text = "Stream Chart";
            this.btnStockChart.ToolTip = "Show Stream Chart";
            // 
            // btnRefresh
            // 
            this.btnRefresh.EnableAutoFocus = true;
            this.btnRefresh.Location = new System.Drawing.Point( 5, 303 );
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size( 50, 22 );
            this.btnRefresh.StyleController = this.txLayoutControl1;
            this.btnRefresh.TabIndex = 5;
            this.btnRefresh.Text = "Refresh";
            // 
            // grdOrders
            // 
            this.grdOrders.EnableAutoFocus = true;
            this.grdOrders.Location = new System.Drawing.Point( 5, 174 );
            this.grdOrders.MainView = this.grdOrderView;
            this.grdOrders.Name = "grdOrders";
            this.grdOrders.Size = new System.Drawing.Size( 790, 108 );
            this.grdOrders.TabIndex = 1;
            this.grdOrders.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdOrderView});
            // 
            // grdOrderView
            // 
            this.grdOrderView.GridControl = this.grdOrders;
            this.grdOrderView.Name = "grdOrderView";
            // 
            // lblNetValue
            // 
            this.lblNetValue.Location = new System.Drawing.Point( 739, 286 );
            this.lblNetValue.Name = "lblNetValue";
            this.lblNetValue.Size = new System.Drawing.Size( 56, 13 );
            this.lblNetValue.StyleController = this.txLayoutControl1;
            this.lblNetValue.TabIndex = 10;
            this.lblNetValue.Text = "Net Value : ";
            // 
            // btnBackTest
            // 
            this.btnBackTest.EnableAutoFocus = true;
            this.btnBackTest.Location = new System.Drawing.Point( 642, 303 );
            this.btnBackTest.Name = "btnBackTest";
            this.btnBackTest.Size = new System.Drawing.Size( 153, 22 );
            this.btnBackTest.StyleController = this.txLayoutControl1;
            this.btnBackTest.TabIndex = 4;
            this.btnBackTest.Text = "&Back Test This Strategy";
            // 
            // btnMarketOrder
            // 
            this.btnMarketOrder.EnableAutoFocus = true;
            this.btnMarketOrder.Location = new System.Drawing.Point( 499, 303 );
            this.btnMarketOrder.Name = "btnMarketOrder";
            this.btnMarketOrder.Size = new System.Drawing.Size( 139, 22 );
            this.btnMarketOrder.StyleController = this.txLayoutControl1;
            this.btnMarketOrder.TabIndex = 3;
            this.btnMarketOrder.Text = "Place &Market Order";
            // 
            // btnLimitOrder
            // 
            this.btnLimitOrder.EnableAutoFocus = true;
            this.btnLimitOrder.Location = new System.Drawing.Point( 362, 303 );
            this.btnLimitOrder.Name = "btnLimitOrder";
            this.btnLimitOrder.Size = new System.Drawing.Size( 133, 22 );
            this.btnLimitOrder.StyleController = this.txLayoutControl1;
            this.btnLimitOrder.TabIndex = 2;
            this.btnLimitOrder.Text = "Place &Limit Order";
            // 
            // payOffHeader1
            // 
            this.payOffHeader1.IsParamsChanged = false;
            this.payOffHeader1.Location = new System.Drawing.Point( 8, 27 );
            this.payOffHeader1.Name = "payOffHeader1";
            this.payOffHeader1.Size = new System.Drawing.Size( 784, 115 );
            this.payOffHeader1.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layGrpOrderDetails,
            this.layGrpDetails,
            this.layGrpPayoffHeader});
            this.layoutControlGroup1.Location = new System.Drawing.Point( 0, 0 );
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size( 800, 555 );
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layGrpOrderDetails
            // 
            this.layGrpOrderDetails.CustomizationFormText = "Order Details";
            this.layGrpOrderDetails.ExpandButtonVisible = true;
            this.layGrpOrderDetails.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.emptySpaceItem1,
            this.layoutControlItem6,
            this.emptySpaceItem3,
            this.layoutControlItem1,
            this.layoutControlItem5});
            this.layGrpOrderDetails.Location = new System.Drawing.Point( 0, 150 );
            this.layGrpOrderDetails.Name = "layGrpOrderDetails";
            this.layGrpOrderDetails.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layGrpOrderDetails.Size = new System.Drawing.Size( 800, 180 );
            this.layGrpOrderDetails.Text = "Order Details";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btnLimitOrder;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point( 357, 129 );
            this.layoutControlItem2.MaxSize = new System.Drawing.Size( 137, 26 );
            this.layoutControlItem2.MinSize = new System.Drawing.Size( 137, 26 );
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size( 137, 26 );
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size( 0, 0 );
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.btnMarketOrder;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point( 494, 129 );
            this.layoutControlItem3.MaxSize = new System.Drawing.Size( 143, 26 );
            this.layoutControlItem3.MinSize = new System.Drawing.Size( 143, 26 );
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size( 143, 26 );
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size( 0, 0 );
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.btnBackTest;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point( 637, 129 );
            this.layoutControlItem4.MaxSize = new System.Drawing.Size( 157, 26 );
            this.layoutControlItem4.MinSize = new System.Drawing.Size( 157, 26 );
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size( 157, 26 );
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size( 0, 0 );
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point( 54, 129 );
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size( 0, 26 );
            this.emptySpaceItem1.MinSize = new System.Drawing.Size( 10, 26 );
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size( 303, 26 );
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size( 0, 0 );
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.lblNetValue;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point( 734, 112 );
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size( 60, 17 );
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new System.Drawing.Size( 0, 0 );
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point( 0, 112 );
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size( 0, 17 );
            this.emptySpaceItem3.MinSize = new System.Drawing.Size( 10, 17 );
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size( 734, 17 );
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size( 0, 0 );
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.grdOrders;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point( 0, 0 );
            this.layoutControlItem1.MaxSize = new System.Drawing.Size( 0, 112 );
            this.layoutControlItem1.MinSize = new System.Drawing.Size( 104, 112 );
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size( 794, 112 );
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size( 0, 0 );
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.btnRefresh;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point( 0, 129 );
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size( 54, 26 );
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size( 0, 0 );
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layGrpDetails
            // 
            this.layGrpDetails.CustomizationFormText = "Payoff Details";
            this.layGrpDetails.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layStockChart,
            this.layoutControlItem8,
            this.emptySpaceItem4,
            this.layTab,
            this.splitterItem1});
            this.layGrpDetails.Location = new System.Drawing.Point( 0, 330 );
            this.layGrpDetails.Name = "layGrpDetails";
            this.layGrpDetails.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layGrpDetails.Size = new System.Drawing.Size( 800, 225 );
            this.layGrpDetails.Text = "Payoff Details";
            // 
            // layStockChart
            // 
            this.layStockChart.CustomizationFormText = " ";
            this.layStockChart.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciHistoryChart,
            this.lciStreamChart});
            this.layStockChart.Location = new System.Drawing.Point( 400, 26 );
            this.layStockChart.Name = "layStockChart";
            this.layStockChart.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layStockChart.Size = new System.Drawing.Size( 394, 174 );
            this.layStockChart.Text = " ";
            // 
            // lciHistoryChart
            // 
            this.lciHistoryChart.Control = this.axHistory;
            this.lciHistoryChart.CustomizationFormText = "lciHistoryChart";
            this.lciHistoryChart.Location = new System.Drawing.Point( 0, 0 );
            this.lciHistoryChart.MinSize = new System.Drawing.Size( 104, 24 );
            this.lciHistoryChart.Name = "lciHistoryChart";
            this.lciHistoryChart.Size = new System.Drawing.Size( 191, 149 );
            this.lciHistoryChart.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciHistoryChart.Text = "lciHistoryChart";
            this.lciHistoryChart.TextSize = new System.Drawing.Size( 0, 0 );
            this.lciHistoryChart.TextToControlDistance = 0;
            this.lciHistoryChart.TextVisible = false;
            // 
            // lciStreamChart
            // 
            this.lciStreamChart.Control = this.axStream;
            this.lciStreamChart.CustomizationFormText = "lciStreamChart";
            this.lciStreamChart.Location = new System.Drawing.Point( 191, 0 );
            this.lciStreamChart.MinSize = new System.Drawing.Size( 104, 24 );
            this.lciStreamChart.Name = "lciStreamChart";
            this.lciStreamChart.Size = new System.Drawing.Size( 197, 149 );
            this.lciStreamChart.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciStreamChart.Text = "lciStreamChart";
            this.lciStreamChart.TextSize = new System.Drawing.Size( 0, 0 );
            this.lciStreamChart.TextToControlDistance = 0;
            this.lciStreamChart.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.btnStockChart;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point( 684, 0 );
            this.layoutControlItem8.MaxSize = new System.Drawing.Size( 110, 26 );
            this.layoutControlItem8.MinSize = new System.Drawing.Size( 110, 26 );
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size( 110, 26 );
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "layoutControlItem8";
            this.layoutControlItem8.TextSize = new System.Drawing.Size( 0, 0 );
            this.layoutControlItem8.TextToControlDistance = 0;
            this.layoutControlItem8.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point( 400, 0 );
            this.emptySpaceItem4.MinSize = new System.Drawing.Size( 104, 24 );
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size( 284, 26 );
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size( 0, 0 );
            // 
            // layTab
            // 
            this.layTab.Control = this.txTab;
            this.layTab.CustomizationFormText = "layoutControlItem7";
            this.layTab.Location = new System.Drawing.Point( 0, 0 );
            this.layTab.Name = "layoutControlItem7";
            this.layTab.Size = new System.Drawing.Size( 395, 200 );
            this.layTab.Text = "layoutControlItem7";
            this.layTab.TextSize = new System.Drawing.Size( 0, 0 );
            this.layTab.TextToControlDistance = 0;
            this.layTab.TextVisible = false;
            // 
            // layGrpPayoffHeader
            // 
            this.layGrpPayoffHeader.CustomizationFormText = "Payoff";
            this.layGrpPayoffHeader.ExpandButtonVisible = true;
            this.layGrpPayoffHeader.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layPayoffHeader});
            this.layGrpPayoffHeader.Location = new System.Drawing.Point( 0, 0 );
            this.layGrpPayoffHeader.Name = "layGrpPayoffHeader";
            this.layGrpPayoffHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layGrpPayoffHeader.Size = new System.Drawing.Size( 800, 150 );
            this.layGrpPayoffHeader.Text = "Payoff";
            // 
            // layPayoffHeader
            // 
            this.layPayoffHeader.Control = this.payOffHeader1;
            this.layPayoffHeader.CustomizationFormText = "layPayoffHeader";
            this.layPayoffHeader.Location = new System.Drawing.Point( 0, 0 );
            this.layPayoffHeader.MaxSize = new System.Drawing.Size( 0, 125 );
            this.layPayoffHeader.MinSize = new System.Drawing.Size( 110, 125 );
            this.layPayoffHeader.Name = "layPayoffHeader";
            this.layPayoffHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layPayoffHeader.Size = new System.Drawing.Size( 794, 125 );
            this.layPayoffHeader.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layPayoffHeader.Text = "layPayoffHeader";
            this.layPayoffHeader.TextSize = new System.Drawing.Size( 0, 0 );
            this.layPayoffHeader.TextToControlDistance = 0;
            this.layPayoffHeader.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.CustomizationFormText = "splitterItem1";
            this.splitterItem1.Location = new System.Drawing.Point( 395, 0 );
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size( 5, 200 );
            // 
            // PayoffViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "PayoffViewer";
            this.Size = new System.Drawing.Size( 800, 555 );
            this.Load += new System.EventHandler(this.PayoffViewer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOrderView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpOrderDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layStockChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHistoryChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStreamChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpPayoffHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPayoffHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private PayOffHeader payOffHeader1;
        private DevExpress.XtraLayout.LayoutControlItem layPayoffHeader;
        private FenbeNor.BaseControls.Controls.CommandButton btnBackTest;
        private FenbeNor.BaseControls.Controls.CommandButton btnMarketOrder;
        private FenbeNor.BaseControls.Controls.CommandButton btnLimitOrder;
        private DevExpress.XtraLayout.LayoutControlGroup layGrpDetails;
        private BaseControls.TxLabelControl lblNetValue;
        private DevExpress.XtraLayout.LayoutControlGroup layGrpOrderDetails;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private FenbeNor.BaseControls.Controls.TxXtraGrid grdOrders;
        private DevExpress.XtraGrid.Views.Grid.GridView grdOrderView;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private AxSTOCKCHARTXLib.AxStockChartX AxChartIntra;
        private AxSTOCKCHARTXLib.AxStockChartX AxChartHist;
        private DevExpress.XtraLayout.LayoutControlGroup layStockChart;
        private FenbeNor.BaseControls.Controls.CommandButton btnStockChart;
        private FenbeNor.BaseControls.Controls.CommandButton btnRefresh;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlGroup layGrpPayoffHeader;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private FenbeNor.Graph.UI.AxStreamGraph axStream;
        private FenbeNor.Graph.UI.AxGraph axHistory;
        private DevExpress.XtraLayout.LayoutControlItem lciHistoryChart;
        private DevExpress.XtraLayout.LayoutControlItem lciStreamChart;
        private FenbeNor.BaseControls.Controls.TxTabControl txTab;
        private DevExpress.XtraLayout.LayoutControlItem layTab;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
    }
}
