namespace FenbeNor.BaseUI.Common
{
  using System.Drawing;
  using System.Windows.Forms;

  using FenbeNor.BaseControls.Controls;
  /// <summary>
  /// Initialize component- default version
  /// </summary>
  public partial class MarketDepthDetails
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    private TxLayoutControl lcMain;
    private DevExpress.XtraLayout.LayoutControlGroup lcGrpMain;
    private TxLabelNumericControl lbl52WeekHigh;
    private TxLabelNumericControl lblOpenPrice;
    private TxLabelNumericControl lblHighPrice;
    private DevExpress.XtraLayout.LayoutControlItem lcHighPrice;
    private DevExpress.XtraLayout.LayoutControlItem lcOpenPrice;
    private DevExpress.XtraLayout.LayoutControlItem lc52WeekHigh;
    private TxLabelNumericControl lblVolume;
    private DevExpress.XtraLayout.LayoutControlItem lcVolume;
    private TxLabelNumericControl lblSpotOpen;
    private DevExpress.XtraLayout.LayoutControlItem lcSpotOpen;
    private TxLabelNumericControl lblLowPrice;
    private DevExpress.XtraLayout.LayoutControlItem lcLowPrice;
    private TxLabelNumericControl lblLastTrdPrice;
    private DevExpress.XtraLayout.LayoutControlItem lcLastTrdPrice;
    private TxLabelNumericControl lblClosePrice;
    private DevExpress.XtraLayout.LayoutControlItem lcClosePrice;
    private TxLabelNumericControl lbl52WeekLow;
    private DevExpress.XtraLayout.LayoutControlItem lc52WeekLow;
    private TxLabelNumericControl lblCircutHigh;
    private DevExpress.XtraLayout.LayoutControlItem lcCircutHigh;
    private TxLabelNumericControl lblCircutLow;
    private DevExpress.XtraLayout.LayoutControlItem lcCircutLow;
    private TxLabelDateTimeControl lblLastTrdTime;
    private DevExpress.XtraLayout.LayoutControlItem lcLastTrdTime;
    private TxLabelNumericControl lblSpotClose;
    private DevExpress.XtraLayout.LayoutControlItem lcSpotClose;
    private TxLabelNumericControl lblAvgTrdPrice;
    private DevExpress.XtraLayout.LayoutControlItem lcAvgTrdPrice;
    private TxLabelNumericControl lblSpotLTP;
    private TxLabelNumericControl lblNetChangePercentage;
    private TxLabelNumericControl lblNetchange;
    private DevExpress.XtraLayout.LayoutControlItem lcNetchange;
    private DevExpress.XtraLayout.LayoutControlItem lcNetChangePercentage;
    private DevExpress.XtraLayout.LayoutControlItem lcSpotLTP;
    private TxLabelNumericControl lblSpotNetChange;
    private DevExpress.XtraLayout.LayoutControlItem lcSpotNetChange;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    private TxLabelNumericControl lblTotalBuyQty;
    private DevExpress.XtraLayout.LayoutControlItem lcTotalBuyQty;
    private TxLabelNumericControl lblTotalSellQty;
    private DevExpress.XtraLayout.LayoutControlItem lcTotalSellQty;
    private TxLabelNumericControl lblLastTrdQty;
    private DevExpress.XtraLayout.LayoutControlItem lcLastTrdQty;
    private TxLabelNumericControl lblMarketLot;
    private TxLabelNumericControl lblMarketPE;
    private TxLabelNumericControl lblBuyOrdVWAP;
    private TxLabelNumericControl lblTickPrice;
    private TxLabelNumericControl lblSellOrdVWAP;
    private TxLabelNumericControl lblNoOfTrades;
    private TxLabelNumericControl lblPCP;
    private DevExpress.XtraLayout.LayoutControlItem lcPCP;
    private DevExpress.XtraLayout.LayoutControlItem lcNoOfTrades;
    private DevExpress.XtraLayout.LayoutControlItem lcSellOrdVWAP;
    private DevExpress.XtraLayout.LayoutControlItem lcTickPrice;
    private DevExpress.XtraLayout.LayoutControlItem lcBuyOrdVWAP;
    private DevExpress.XtraLayout.LayoutControlItem lcMarketPE;
    private DevExpress.XtraLayout.LayoutControlItem lcMarketLot;
    private TxLabelNumericControl lblPreviousClosePrice;
    private DevExpress.XtraLayout.LayoutControlItem lcPreviousClosePrice;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      try
      {
        // Disposes each control one by one; any exception is swallowed by the empty catch, so
        // controls after a failing one are skipped.
        this.lcMain.Dispose();
        this.lcGrpMain.Dispose();
        this.lbl52WeekHigh.Dispose();
        this.lblOpenPrice.Dispose();
        this.lblHighPrice.Dispose();
        this.lcHighPrice.Dispose();
        this.lcOpenPrice.Dispose();
        this.lc52WeekHigh.Dispose();
        this.lblVolume.Dispose();
        this.lcVolume.Dispose();
        this.lblSpotOpen.Dispose();
        this.lcSpotOpen.Dispose();
        this.lblLowPrice.Dispose();
        this.lcLowPrice.Dispose();
        this.lblLastTrdPrice.Dispose();
        this.lcLastTrdPrice.Dispose();
        this.lblClosePrice.Dispose();
        this.lcClosePrice.Dispose();
        this.lbl52WeekLow.Dispose();
        this.lc52WeekLow.Dispose();
        this.lblCircutHigh.Dispose();
        this.lcCircutHigh.Dispose();
        this.lblCircutLow.Dispose();
        this.lcCircutLow.Dispose();
        this.lblLastTrdTime.Dispose();
        this.lcLastTrdTime.Dispose();
        this.lblSpotClose.Dispose();
        this.lcSpotClose.Dispose();
        this.lblAvgTrdPrice.Dispose();
        this.lcAvgTrdPrice.Dispose();
        this.lblSpotLTP.Dispose();
        this.lblNetChangePercentage.Dispose();
        this.lblNetchange.Dispose();
        this.lcNetchange.Dispose();
        this.lcNetChangePercentage.Dispose();
        this.lcSpotLTP.Dispose();
        this.lblSpotNetChange.Dispose();
        this.lcSpotNetChange.Dispose();
        this.emptySpaceItem1.Dispose();
        this.emptySpaceItem2.Dispose();
        this.lblTotalBuyQty.Dispose();
        this.lcTotalBuyQty.Dispose();
        this.lblTotalSellQty.Dispose();
        this.lcTotalSellQty.Dispose();
        this.lblLastTrdQty.Dispose();
        this.lcLastTrdQty.Dispose();
      }
      catch
      {
      }

      // components is never assigned in either InitializeComponent shown, so this branch runs only
      // if another part assigns it.
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.lcMain = new TxLayoutControl();
      this.lblPreviousClosePrice = new TxLabelNumericControl();
      this.lblMarketLot = new TxLabelNumericControl();
      this.lblMarketPE = new TxLabelNumericControl();
      this.lblBuyOrdVWAP = new TxLabelNumericControl();
      this.lblTickPrice = new TxLabelNumericControl();
      this.lblSellOrdVWAP = new TxLabelNumericControl();
      this.lblNoOfTrades = new TxLabelNumericControl();
      this.lblPCP = new TxLabelNumericControl();
      this.lblLastTrdQty = new TxLabelNumericControl();
      this.lblTotalSellQty = new TxLabelNumericControl();
      this.lblTotalBuyQty = new TxLabelNumericControl();
      this.lblSpotNetChange = new TxLabelNumericControl();
      this.lblSpotLTP = new TxLabelNumericControl();
      this.lblNetChangePercentage = new TxLabelNumericControl();
      this.lblNetchange = new TxLabelNumericControl();
      this.lblAvgTrdPrice = new TxLabelNumericControl();
      this.lblSpotClose = new TxLabelNumericControl();
      this.lblLastTrdTime = new TxLabelDateTimeControl();
      this.lblCircutLow = new TxLabelNumericControl();
      this.lblCircutHigh = new TxLabelNumericControl();
      this.lbl52WeekLow = new TxLabelNumericControl();
      this.lblClosePrice = new TxLabelNumericControl();
      this.lblLastTrdPrice = new TxLabelNumericControl();
      this.lblLowPrice = new TxLabelNumericControl();
      this.lblSpotOpen = new TxLabelNumericControl();
      this.lblVolume = new TxLabelNumericControl();
      this.lbl52WeekHigh = new TxLabelNumericControl();
      this.lblOpenPrice = new TxLabelNumericControl();
      this.lblHighPrice = new TxLabelNumericControl();
      this.lcPCP = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcNoOfTrades = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcBuyOrdVWAP = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcSellOrdVWAP = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcTickPrice = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcMarketPE = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcMarketLot = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcPreviousClosePrice = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcGrpMain = new DevExpress.XtraLayout.LayoutControlGroup();
      this.lcHighPrice = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcOpenPrice = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc52WeekHigh = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcVolume = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcSpotOpen = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcLowPrice = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcLastTrdPrice = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcClosePrice = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc52WeekLow = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcCircutHigh = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcCircutLow = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcLastTrdTime = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcSpotClose = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcAvgTrdPrice = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcNetchange = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcNetChangePercentage = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcSpotLTP = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcSpotNetChange = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.lcTotalBuyQty = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcTotalSellQty = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcLastTrdQty = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.lcMain)).BeginInit();
      this.lcMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.lcPCP)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcNoOfTrades)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcBuyOrdVWAP)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcSellOrdVWAP)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcTickPrice)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcMarketPE)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcMarketLot)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcPreviousClosePrice)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcGrpMain)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcHighPrice)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcOpenPrice)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc52WeekHigh)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcVolume)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcSpotOpen)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcLowPrice)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcLastTrdPrice)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcClosePrice)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc52WeekLow)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcCircutHigh)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcCircutLow)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcLastTrdTime)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcSpotClose)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcAvgTrdPrice)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcNetchange)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcNetChangePercentage)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcSpotLTP)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcSpotNetChange)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcTotalBuyQty)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcTotalSellQty)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcLastTrdQty)).BeginInit();
      this.SuspendLayout();
      // 
      // lcMain
      // 
      this.lcMain.AllowCustomizationMenu = false;
      this.lcMain.Controls.Add(this.lblPreviousClosePrice);
      this.lcMain.Controls.Add(this.lblMarketLot);
      this.lcMain.Controls.Add(this.lblMarketPE);
      this.lcMain.Controls.Add(this.lblBuyOrdVWAP);
      this.lcMain.Controls.Add(this.lblTickPrice);
      this.lcMain.Controls.Add(this.lblSellOrdVWAP);
      this.lcMain.Controls.Add(this.lblNoOfTrades);
      this.lcMain.Controls.Add(this.lblPCP);
      this.lcMain.Controls.Add(this.lblLastTrdQty);
      this.lcMain.Controls.Add(this.lblTotalSellQty);
      this.lcMain.Controls.Add(this.lblTotalBuyQty);
      this.lcMain.Controls.Add(this.lblSpotNetChange);
      this.lcMain.Controls.Add(this.lblSpotLTP);
      this.lcMain.Controls.Add(this.lblNetChangePercentage);
      this.lcMain.Controls.Add(this.lblNetchange);
      this.lcMain.Controls.Add(this.lblAvgTrdPrice);
      this.lcMain.Controls.Add(this.lblSpotClose);
      this.lcMain.Controls.Add(this.lblLastTrdTime);
      this.lcMain.Controls.Add(this.lblCircutLow);
      this.lcMain.Controls.Add(this.lblCircutHigh);
      this.lcMain.Controls.Add(this.lbl52WeekLow);
      this.lcMain.Controls.Add(this.lblClosePrice);
      this.lcMain.Controls.Add(this.lblLastTrdPrice);
      this.lcMain.Controls.Add(this.lblLowPrice);
      this.lcMain.Controls.Add(this.lblSpotOpen);
      this.lcMain.Controls.Add(this.lblVolume);
      this.lcMain.Controls.Add(this.lbl52WeekHigh);
      this.lcMain.Controls.Add(this.lblOpenPrice);
      this.lcMain.Controls.Add(this.lblHighPrice);
      this.lcMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lcMain.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcPCP,
            this.lcNoOfTrades,
            this.lcBuyOrdVWAP,
            this.lcSellOrdVWAP,
            this.lcTickPrice,
            this.lcMarketPE,
            this.lcMarketLot,
            this.lcPreviousClosePrice});
      this.lcMain.Location = new System.Drawing.Point(0, 0);
      this.lcMain.Name = "lcMain";
      this.lcMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(616, 165, 250, 350);
      this.lcMain.OptionsFocus.EnableAutoTabOrder = false;
      this.lcMain.OptionsView.HighlightFocusedItem = true;
      this.lcMain.Root = this.lcGrpMain;
      this.lcMain.Size = new System.Drawing.Size(549, 92);
      this.lcMain.TabIndex = 0;
      this.lcMain.Text = "txLayoutControl1";
      // 
      // lblPreviousClosePrice
      // 
      this.lblPreviousClosePrice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblPreviousClosePrice.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblPreviousClosePrice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblPreviousClosePrice.FormatString = "{0:#,#0.00}";
      this.lblPreviousClosePrice.Location = new System.Drawing.Point(264, 91);
      this.lblPreviousClosePrice.Name = "lblPreviousClosePrice";
      this.lblPreviousClosePrice.ShowZeroValue = true;
      this.lblPreviousClosePrice.Size = new System.Drawing.Size(108, 13);
      this.lblPreviousClosePrice.StyleController = this.lcMain;
      this.lblPreviousClosePrice.TabIndex = 13;
      this.lblPreviousClosePrice.Text = "0.00";
      // 
      // lblMarketLot
      // 
      this.lblMarketLot.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblMarketLot.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblMarketLot.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblMarketLot.FormatString = "{0:#,#0}";
      this.lblMarketLot.Location = new System.Drawing.Point(448, 121);
      this.lblMarketLot.Name = "lblMarketLot";
      this.lblMarketLot.ShowZeroValue = true;
      this.lblMarketLot.Size = new System.Drawing.Size(99, 13);
      this.lblMarketLot.StyleController = this.lcMain;
      this.lblMarketLot.TabIndex = 25;
      this.lblMarketLot.Text = "0";
      // 
      // lblMarketPE
      // 
      this.lblMarketPE.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblMarketPE.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblMarketPE.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblMarketPE.FormatString = "{0:#,#0.0000}";
      this.lblMarketPE.Location = new System.Drawing.Point(261, 121);
      this.lblMarketPE.Name = "lblMarketPE";
      this.lblMarketPE.ShowZeroValue = true;
      this.lblMarketPE.Size = new System.Drawing.Size(80, 13);
      this.lblMarketPE.StyleController = this.lcMain;
      this.lblMarketPE.TabIndex = 25;
      this.lblMarketPE.Text = "0.0000";
      // 
      // lblBuyOrdVWAP
      // 
      this.lblBuyOrdVWAP.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblBuyOrdVWAP.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblBuyOrdVWAP.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblBuyOrdVWAP.FormatString = "{0:#,#0}";
      this.lblBuyOrdVWAP.Location = new System.Drawing.Point(85, 121);
      this.lblBuyOrdVWAP.Name = "lblBuyOrdVWAP";
      this.lblBuyOrdVWAP.ShowZeroValue = true;
      this.lblBuyOrdVWAP.Size = new System.Drawing.Size(69, 13);
      this.lblBuyOrdVWAP.StyleController = this.lcMain;
      this.lblBuyOrdVWAP.TabIndex = 25;
      this.lblBuyOrdVWAP.Text = "0";
      // 
      // lblTickPrice
      // 
      this.lblTickPrice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblTickPrice.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblTickPrice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblTickPrice.FormatString = "{0:#,#0}";
      this.lblTickPrice.Location = new System.Drawing.Point(261, 121);
      this.lblTickPrice.Name = "lblTickPrice";
      this.lblTickPrice.ShowZeroValue = true;
      this.lblTickPrice.Size = new System.Drawing.Size(80, 13);
      this.lblTickPrice.StyleController = this.lcMain;
      this.lblTickPrice.TabIndex = 25;
      this.lblTickPrice.Text = "0";
      // 
      // lblSellOrdVWAP
      // 
      this.lblSellOrdVWAP.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblSellOrdVWAP.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblSellOrdVWAP.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblSellOrdVWAP.FormatString = "{0:#,#0}";
      this.lblSellOrdVWAP.Location = new System.Drawing.Point(261, 121);
      this.lblSellOrdVWAP.Name = "lblSellOrdVWAP";
      this.lblSellOrdVWAP.ShowZeroValue = true;
      this.lblSellOrdVWAP.Size = new System.Drawing.Size(80, 13);
      this.lblSellOrdVWAP.StyleController = this.lcMain;
      this.lblSellOrdVWAP.TabIndex = 25;
      this.lblSellOrdVWAP.Text = "0";
      // 
      // lblNoOfTrades
      // 
      this.lblNoOfTrades.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblNoOfTrades.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblNoOfTrades.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblNoOfTrades.FormatString = "{0:#,#0}";
      this.lblNoOfTrades.Location = new System.Drawing.Point(85, 121);
      this.lblNoOfTrades.Name = "lblNoOfTrades";
      this.lblNoOfTrades.ShowZeroValue = true;
      this.lblNoOfTrades.Size = new System.Drawing.Size(69, 13);
      this.lblNoOfTrades.StyleController = this.lcMain;
      this.lblNoOfTrades.TabIndex = 25;
      this.lblNoOfTrades.Text = "0";
      // 
      // lblPCP
      // 
      this.lblPCP.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblPCP.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblPCP.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblPCP.FormatString = "{0:#,#0.00}";
      this.lblPCP.Location = new System.Drawing.Point(85, 121);
      this.lblPCP.Name = "lblPCP";
      this.lblPCP.ShowZeroValue = true;
      this.lblPCP.Size = new System.Drawing.Size(69, 13);
      this.lblPCP.StyleController = this.lcMain;
      this.lblPCP.TabIndex = 10;
      this.lblPCP.Text = "0.00";
      // 
      // lblLastTrdQty
      // 
      this.lblLastTrdQty.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblLastTrdQty.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblLastTrdQty.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblLastTrdQty.FormatString = "{0:#,#0}";
      this.lblLastTrdQty.Location = new System.Drawing.Point(452, 0);
      this.lblLastTrdQty.Name = "lblLastTrdQty";
      this.lblLastTrdQty.ShowZeroValue = true;
      this.lblLastTrdQty.Size = new System.Drawing.Size(97, 13);
      this.lblLastTrdQty.StyleController = this.lcMain;
      this.lblLastTrdQty.TabIndex = 25;
      this.lblLastTrdQty.Text = "0";
      // 
      // lblTotalSellQty
      // 
      this.lblTotalSellQty.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblTotalSellQty.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblTotalSellQty.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblTotalSellQty.FormatString = "{0:#,#0}";
      this.lblTotalSellQty.Location = new System.Drawing.Point(251, 0);
      this.lblTotalSellQty.Name = "lblTotalSellQty";
      this.lblTotalSellQty.ShowZeroValue = true;
      this.lblTotalSellQty.Size = new System.Drawing.Size(121, 13);
      this.lblTotalSellQty.StyleController = this.lcMain;
      this.lblTotalSellQty.TabIndex = 24;
      this.lblTotalSellQty.Text = "0";
      // 
      // lblTotalBuyQty
      // 
      this.lblTotalBuyQty.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblTotalBuyQty.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblTotalBuyQty.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblTotalBuyQty.FormatString = "{0:#,#0}";
      this.lblTotalBuyQty.Location = new System.Drawing.Point(71, 0);
      this.lblTotalBuyQty.Name = "lblTotalBuyQty";
      this.lblTotalBuyQty.ShowZeroValue = true;
      this.lblTotalBuyQty.Size = new System.Drawing.Size(101, 13);
      this.lblTotalBuyQty.StyleController = this.lcMain;
      this.lblTotalBuyQty.TabIndex = 23;
      this.lblTotalBuyQty.Text = "0";
      // 
      // lblSpotNetChange
      // 
      this.lblSpotNetChange.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblSpotNetChange.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblSpotNetChange.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblSpotNetChange.FormatString = "{0:#,#0}";
      this.lblSpotNetChange.Location = new System.Drawing.Point(467, 78);
      this.lblSpotNetChange.Name = "lblSpotNetChange";
      this.lblSpotNetChange.ShowZeroValue = true;
      this.lblSpotNetChange.Size = new System.Drawing.Size(82, 13);
      this.lblSpotNetChange.StyleController = this.lcMain;
      this.lblSpotNetChange.TabIndex = 22;
      this.lblSpotNetChange.Text = "0";
      // 
      // lblSpotLTP
      // 
      this.lblSpotLTP.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblSpotLTP.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblSpotLTP.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblSpotLTP.FormatString = "{0:#,#0.00}";
      this.lblSpotLTP.Location = new System.Drawing.Point(430, 65);
      this.lblSpotLTP.Name = "lblSpotLTP";
      this.lblSpotLTP.ShowZeroValue = true;
      this.lblSpotLTP.Size = new System.Drawing.Size(119, 13);
      this.lblSpotLTP.StyleController = this.lcMain;
      this.lblSpotLTP.TabIndex = 21;
      this.lblSpotLTP.Text = "0.00";
      // 
      // lblNetChangePercentage
      // 
      this.lblNetChangePercentage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblNetChangePercentage.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblNetChangePercentage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblNetChangePercentage.FormatString = "{0:#,#0.00}";
      this.lblNetChangePercentage.Location = new System.Drawing.Point(459, 52);
      this.lblNetChangePercentage.Name = "lblNetChangePercentage";
      this.lblNetChangePercentage.ShowZeroValue = true;
      this.lblNetChangePercentage.Size = new System.Drawing.Size(90, 13);
      this.lblNetChangePercentage.StyleController = this.lcMain;
      this.lblNetChangePercentage.TabIndex = 20;
      this.lblNetChangePercentage.Text = "0.00";
      // 
      // lblNetchange
      // 
      this.lblNetchange.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblNetchange.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblNetchange.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblNetchange.FormatString = "{0:#,#0}";
      this.lblNetchange.Location = new System.Drawing.Point(451, 39);
      this.lblNetchange.Name = "lblNetchange";
      this.lblNetchange.ShowZeroValue = true;
      this.lblNetchange.Size = new System.Drawing.Size(98, 13);
      this.lblNetchange.StyleController = this.lcMain;
      this.lblNetchange.TabIndex = 19;
      this.lblNetchange.Text = "0";
      // 
      // lblAvgTrdPrice
      // 
      this.lblAvgTrdPrice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblAvgTrdPrice.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblAvgTrdPrice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblAvgTrdPrice.FormatString = "{0:#,#0.00}";
      this.lblAvgTrdPrice.Location = new System.Drawing.Point(460, 26);
      this.lblAvgTrdPrice.Name = "lblAvgTrdPrice";
      this.lblAvgTrdPrice.ShowZeroValue = true;
      this.lblAvgTrdPrice.Size = new System.Drawing.Size(89, 13);
      this.lblAvgTrdPrice.StyleController = this.lcMain;
      this.lblAvgTrdPrice.TabIndex = 18;
      this.lblAvgTrdPrice.Text = "0.00";
      // 
      // lblSpotClose
      // 
      this.lblSpotClose.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblSpotClose.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblSpotClose.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblSpotClose.FormatString = "{0:#,#0.00}";
      this.lblSpotClose.Location = new System.Drawing.Point(238, 78);
      this.lblSpotClose.Name = "lblSpotClose";
      this.lblSpotClose.ShowZeroValue = true;
      this.lblSpotClose.Size = new System.Drawing.Size(134, 13);
      this.lblSpotClose.StyleController = this.lcMain;
      this.lblSpotClose.TabIndex = 17;
      this.lblSpotClose.Text = "0.00";
      // 
      // lblLastTrdTime
      // 
      this.lblLastTrdTime.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblLastTrdTime.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblLastTrdTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblLastTrdTime.FormatString = "HH:mm:ss";
      this.lblLastTrdTime.Location = new System.Drawing.Point(255, 65);
      this.lblLastTrdTime.Name = "lblLastTrdTime";
      this.lblLastTrdTime.Size = new System.Drawing.Size(117, 13);
      this.lblLastTrdTime.StyleController = this.lcMain;
      this.lblLastTrdTime.TabIndex = 16;
      this.lblLastTrdTime.UseFormater = true;
      // 
      // lblCircutLow
      // 
      this.lblCircutLow.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblCircutLow.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblCircutLow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblCircutLow.FormatString = "{0:#,#0.00}";
      this.lblCircutLow.Location = new System.Drawing.Point(239, 52);
      this.lblCircutLow.Name = "lblCircutLow";
      this.lblCircutLow.ShowZeroValue = true;
      this.lblCircutLow.Size = new System.Drawing.Size(133, 13);
      this.lblCircutLow.StyleController = this.lcMain;
      this.lblCircutLow.TabIndex = 15;
      this.lblCircutLow.Text = "0.00";
      // 
      // lblCircutHigh
      // 
      this.lblCircutHigh.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblCircutHigh.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblCircutHigh.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblCircutHigh.FormatString = "{0:#,#0.00}";
      this.lblCircutHigh.Location = new System.Drawing.Point(59, 52);
      this.lblCircutHigh.Name = "lblCircutHigh";
      this.lblCircutHigh.ShowZeroValue = true;
      this.lblCircutHigh.Size = new System.Drawing.Size(113, 13);
      this.lblCircutHigh.StyleController = this.lcMain;
      this.lblCircutHigh.TabIndex = 14;
      this.lblCircutHigh.Text = "0.00";
      // 
      // lbl52WeekLow
      // 
      this.lbl52WeekLow.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lbl52WeekLow.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lbl52WeekLow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lbl52WeekLow.FormatString = "{0:#,#0.00}";
      this.lbl52WeekLow.Location = new System.Drawing.Point(251, 39);
      this.lbl52WeekLow.Name = "lbl52WeekLow";
      this.lbl52WeekLow.ShowZeroValue = true;
      this.lbl52WeekLow.Size = new System.Drawing.Size(121, 13);
      this.lbl52WeekLow.StyleController = this.lcMain;
      this.lbl52WeekLow.TabIndex = 13;
      this.lbl52WeekLow.Text = "0.00";
      // 
      // lblClosePrice
      // 
      this.lblClosePrice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblClosePrice.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblClosePrice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblClosePrice.FormatString = "{0:#,#0.00}";
      this.lblClosePrice.Location = new System.Drawing.Point(239, 26);
      this.lblClosePrice.Name = "lblClosePrice";
      this.lblClosePrice.ShowZeroValue = true;
      this.lblClosePrice.Size = new System.Drawing.Size(133, 13);
      this.lblClosePrice.StyleController = this.lcMain;
      this.lblClosePrice.TabIndex = 12;
      this.lblClosePrice.Text = "0.00";
      // 
      // lblLastTrdPrice
      // 
      this.lblLastTrdPrice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblLastTrdPrice.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblLastTrdPrice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblLastTrdPrice.FormatString = "{0:#,#0.00}";
      this.lblLastTrdPrice.Location = new System.Drawing.Point(457, 13);
      this.lblLastTrdPrice.Name = "lblLastTrdPrice";
      this.lblLastTrdPrice.ShowZeroValue = true;
      this.lblLastTrdPrice.Size = new System.Drawing.Size(92, 13);
      this.lblLastTrdPrice.StyleController = this.lcMain;
      this.lblLastTrdPrice.TabIndex = 11;
      this.lblLastTrdPrice.Text = "0.00";
      // 
      // lblLowPrice
      // 
      this.lblLowPrice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblLowPrice.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblLowPrice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblLowPrice.FormatString = "{0:#,#0.00}";
      this.lblLowPrice.Location = new System.Drawing.Point(232, 13);
      this.lblLowPrice.Name = "lblLowPrice";
      this.lblLowPrice.ShowZeroValue = true;
      this.lblLowPrice.Size = new System.Drawing.Size(140, 13);
      this.lblLowPrice.StyleController = this.lcMain;
      this.lblLowPrice.TabIndex = 10;
      this.lblLowPrice.Text = "0.00";
      // 
      // lblSpotOpen
      // 
      this.lblSpotOpen.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblSpotOpen.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblSpotOpen.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblSpotOpen.FormatString = "{0:#,#0.00}";
      this.lblSpotOpen.Location = new System.Drawing.Point(56, 78);
      this.lblSpotOpen.Name = "lblSpotOpen";
      this.lblSpotOpen.ShowZeroValue = true;
      this.lblSpotOpen.Size = new System.Drawing.Size(116, 13);
      this.lblSpotOpen.StyleController = this.lcMain;
      this.lblSpotOpen.TabIndex = 9;
      this.lblSpotOpen.Text = "0.00";
      // 
      // lblVolume
      // 
      this.lblVolume.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblVolume.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblVolume.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblVolume.FormatString = "{0:#,#0}";
      this.lblVolume.Location = new System.Drawing.Point(42, 65);
      this.lblVolume.Name = "lblVolume";
      this.lblVolume.ShowZeroValue = true;
      this.lblVolume.Size = new System.Drawing.Size(130, 13);
      this.lblVolume.StyleController = this.lcMain;
      this.lblVolume.TabIndex = 8;
      this.lblVolume.Text = "0";
      // 
      // lbl52WeekHigh
      // 
      this.lbl52WeekHigh.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lbl52WeekHigh.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lbl52WeekHigh.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lbl52WeekHigh.FormatString = "{0:#,#0.00}";
      this.lbl52WeekHigh.Location = new System.Drawing.Point(71, 39);
      this.lbl52WeekHigh.Name = "lbl52WeekHigh";
      this.lbl52WeekHigh.ShowZeroValue = true;
      this.lbl52WeekHigh.Size = new System.Drawing.Size(101, 13);
      this.lbl52WeekHigh.StyleController = this.lcMain;
      this.lbl52WeekHigh.TabIndex = 6;
      this.lbl52WeekHigh.Text = "0.00";
      // 
      // lblOpenPrice
      // 
      this.lblOpenPrice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblOpenPrice.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblOpenPrice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblOpenPrice.FormatString = "{0:#,#0.00}";
      this.lblOpenPrice.Location = new System.Drawing.Point(57, 26);
      this.lblOpenPrice.Name = "lblOpenPrice";
      this.lblOpenPrice.ShowZeroValue = true;
      this.lblOpenPrice.Size = new System.Drawing.Size(115, 13);
      this.lblOpenPrice.StyleController = this.lcMain;
      this.lblOpenPrice.TabIndex = 5;
      this.lblOpenPrice.Text = "0.00";
      // 
      // lblHighPrice
      // 
      this.lblHighPrice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblHighPrice.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lblHighPrice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this.lblHighPrice.FormatString = "{0:#,#0.00}";
      this.lblHighPrice.Location = new System.Drawing.Point(52, 13);
      this.lblHighPrice.Name = "lblHighPrice";
      this.lblHighPrice.ShowZeroValue = true;
      this.lblHighPrice.Size = new System.Drawing.Size(120, 13);
      this.lblHighPrice.StyleController = this.lcMain;
      this.lblHighPrice.TabIndex = 4;
      this.lblHighPrice.Text = "0.00";
      // 
      // lcPCP
      // 
      this.lcPCP.Control = this.lblPCP;
      this.lcPCP.CustomizationFormText = "PCP";
      this.lcPCP.Location = new System.Drawing.Point(0, 119);
      this.lcPCP.Name = "lcPCP";
      this.lcPCP.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lcPCP.Size = new System.Drawing.Size(156, 17);
      this.lcPCP.Text = "PCP";
      this.lcPCP.TextSize = new System.Drawing.Size(50, 20);
      this.lcPCP.TextToControlDistance = 5;
      // 
      // lcNoOfTrades
      // 
      this.lcNoOfTrades.Control = this.lblNoOfTrades;
      this.lcNoOfTrades.CustomizationFormText = "No. of Trades";
      this.lcNoOfTrades.Location = new System.Drawing.Point(0, 119);
      this.lcNoOfTrades.Name = "lcNoOfTrades";
      this.lcNoOfTrades.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lcNoOfTrades.Size = new System.Drawing.Size(156, 17);
      this.lcNoOfTrades.Text = "No. of Trades";
      this.lcNoOfTrades.TextSize = new System.Drawing.Size(50, 20);
      this.lcNoOfTrades.TextToControlDistance = 5;
      // 
      // lcBuyOrdVWAP
      // 
      this.lcBuyOrdVWAP.Control = this.lblBuyOrdVWAP;
      this.lcBuyOrdVWAP.CustomizationFormText = "Buy Ord. VWAP";
      this.lcBuyOrdVWAP.Location = new System.Drawing.Point(0, 119);
      this.lcBuyOrdVWAP.Name = "lcBuyOrdVWAP";
      this.lcBuyOrdVWAP.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lcBuyOrdVWAP.Size = new System.Drawing.Size(156, 54);
      this.lcBuyOrdVWAP.Text = "Buy Ord. VWAP";
      this.lcBuyOrdVWAP.TextSize = new System.Drawing.Size(50, 20);
      this.lcBuyOrdVWAP.TextToControlDistance = 5;
      // 
      // lcSellOrdVWAP
      // 
      this.lcSellOrdVWAP.Control = this.lblSellOrdVWAP;
      this.lcSellOrdVWAP.CustomizationFormText = "Sell Ord. VWAP";
      this.lcSellOrdVWAP.Location = new System.Drawing.Point(176, 119);
      this.lcSellOrdVWAP.Name = "lcSellOrdVWAP";
      this.lcSellOrdVWAP.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lcSellOrdVWAP.Size = new System.Drawing.Size(167, 17);
      this.lcSellOrdVWAP.Text = "Sell Ord. VWAP";
      this.lcSellOrdVWAP.TextSize = new System.Drawing.Size(50, 20);
      this.lcSellOrdVWAP.TextToControlDistance = 5;
      // 
      // lcTickPrice
      // 
      this.lcTickPrice.Control = this.lblTickPrice;
      this.lcTickPrice.CustomizationFormText = "Tick Price";
      this.lcTickPrice.Location = new System.Drawing.Point(176, 119);
      this.lcTickPrice.Name = "lcTickPrice";
      this.lcTickPrice.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lcTickPrice.Size = new System.Drawing.Size(167, 17);
      this.lcTickPrice.Text = "Tick Price";
      this.lcTickPrice.TextSize = new System.Drawing.Size(50, 20);
      this.lcTickPrice.TextToControlDistance = 5;
      // 
      // lcMarketPE
      // 
      this.lcMarketPE.Control = this.lblMarketPE;
      this.lcMarketPE.CustomizationFormText = "Market P/E";
      this.lcMarketPE.Location = new System.Drawing.Point(176, 119);
      this.lcMarketPE.Name = "lcMarketPE";
      this.lcMarketPE.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lcMarketPE.Size = new System.Drawing.Size(167, 54);
      this.lcMarketPE.Text = "Market P/E";
      this.lcMarketPE.TextSize = new System.Drawing.Size(50, 20);
      this.lcMarketPE.TextToControlDistance = 5;
      // 
      // lcMarketLot
      // 
      this.lcMarketLot.Control = this.lblMarketLot;
      this.lcMarketLot.CustomizationFormText = "Market Lot";
      this.lcMarketLot.Location = new System.Drawing.Point(363, 119);
      this.lcMarketLot.Name = "lcMarketLot";
      this.lcMarketLot.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lcMarketLot.Size = new System.Drawing.Size(186, 54);
      this.lcMarketLot.Text = "Market Lot";
      this.lcMarketLot.TextSize = new System.Drawing.Size(50, 20);
      this.lcMarketLot.TextToControlDistance = 5;
      // 
      // lcPreviousClosePrice
      // 
      this.lcPreviousClosePrice.Control = this.lblPreviousClosePrice;
      this.lcPreviousClosePrice.CustomizationFormText = "Prev.Close Price";
      this.lcPreviousClosePrice.Location = new System.Drawing.Point(182, 91);
      this.lcPreviousClosePrice.Name = "lcPreviousClosePrice";
      this.lcPreviousClosePrice.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lcPreviousClosePrice.Size = new System.Drawing.Size(190, 14);
      this.lcPreviousClosePrice.Text = "Prev.Close Price";
      this.lcPreviousClosePrice.TextSize = new System.Drawing.Size(50, 20);
      this.lcPreviousClosePrice.TextToControlDistance = 5;
      // 
      // lcGrpMain
      // 
      this.lcGrpMain.CustomizationFormText = "lcGrpMain";
      this.lcGrpMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.lcGrpMain.GroupBordersVisible = false;
      this.lcGrpMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcHighPrice,
            this.lcOpenPrice,
            this.lc52WeekHigh,
            this.lcVolume,
            this.lcSpotOpen,
            this.lcLowPrice,
            this.lcLastTrdPrice,
            this.lcClosePrice,
            this.lc52WeekLow,
            this.lcCircutHigh,
            this.lcCircutLow,
            this.lcLastTrdTime,
            this.lcSpotClose,
            this.lcAvgTrdPrice,
            this.lcNetchange,
            this.lcNetChangePercentage,
            this.lcSpotLTP,
            this.lcSpotNetChange,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.lcTotalBuyQty,
            this.lcTotalSellQty,
            this.lcLastTrdQty});
      this.lcGrpMain.Location = new System.Drawing.Point(0, 0);
      this.lcGrpMain.Name = "lcGrpMain";
      this.lcGrpMain.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lcGrpMain.Size = new System.Drawing.Size(549, 92);
      this.lcGrpMain.Text = "lcGrpMain";
      this.lcGrpMain.TextVisible = false;
      // 
      // lcHighPrice
      // 
      this.lcHighPrice.Control = this.lblHighPrice;
      this.lcHighPrice.CustomizationFormText = "High Price";
      this.lcHighPrice.Location = new System.Drawing.Point(0, 13);
      this.lcHighPrice.Name = "lcHighPrice";
      this.lcHighPrice.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lcHighPrice.Size = new System.Drawing.Size(172, 13);
      this.lcHighPrice.Text = "High Price";
      this.lcHighPrice.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.lcHighPrice.TextSize = new System.Drawing.Size(47, 13);
      this.lcHighPrice.TextToControlDistance = 5;
      this.lcHighPrice.TrimClientAreaToControl = false;
      // 
      // lcOpenPrice
      // 
      this.lcOpenPrice.Control = this.lblOpenPrice;
      this.lcOpenPrice.CustomizationFormText = "Open Price";
      this.lcOpenPrice.Location = new System.Drawing.Point(0, 26);
      this.lcOpenPrice.Name = "lcOpenPrice";
      this.lcOpenPrice.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lcOpenPrice.Size = new System.Drawing.Size(172, 13);
      this.lcOpenPrice.Text = "Open Price";
      this.lcOpenPrice.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.lcOpenPrice.TextLocation = DevExpress.Utils.Locations.Left;
      this.lcOpenPrice.TextSize = new System.Drawing.Size(52, 13);
      this.lcOpenPrice.TextToControlDistance = 5;
      // 
      // lc52WeekHigh
      // 
      this.lc52WeekHigh.Control = this.lbl52WeekHigh;
      this.lc52WeekHigh.CustomizationFormText = "52 Week High";
      this.lc52WeekHigh.Location = new System.Drawing.Point(0, 39);
      this.lc52WeekHigh.Name = "lc52WeekHigh";
      this.lc52WeekHigh.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lc52WeekHigh.Size = new System.Drawing.Size(172, 13);
      this.lc52WeekHigh.Text = "52 Week High";
      this.lc52WeekHigh.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.lc52WeekHigh.TextSize = new System.Drawing.Size(66, 13);
      this.lc52WeekHigh.TextToControlDistance = 5;
      // 
      // lcVolume
      // 
      this.lcVolume.Control = this.lblVolume;
      this.lcVolume.CustomizationFormText = "Volume";
      this.lcVolume.Location = new System.Drawing.Point(0, 65);
      this.lcVolume.Name = "lcVolume";
      this.lcVolume.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lcVolume.Size = new System.Drawing.Size(172, 13);
      this.lcVolume.Text = "Volume ";
      this.lcVolume.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.lcVolume.TextSize = new System.Drawing.Size(37, 13);
      this.lcVolume.TextToControlDistance = 5;
      // 
      // lcSpotOpen
      // 
      this.lcSpotOpen.Control = this.lblSpotOpen;
      this.lcSpotOpen.CustomizationFormText = "Spot Open";
      this.lcSpotOpen.Location = new System.Drawing.Point(0, 78);
      this.lcSpotOpen.Name = "lcSpotOpen";
      this.lcSpotOpen.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lcSpotOpen.Size = new System.Drawing.Size(172, 14);
      this.lcSpotOpen.Text = "Spot Open";
      this.lcSpotOpen.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.lcSpotOpen.TextSize = new System.Drawing.Size(51, 13);
      this.lcSpotOpen.TextToControlDistance = 5;
      // 
      // lcLowPrice
      // 
      this.lcLowPrice.Control = this.lblLowPrice;
      this.lcLowPrice.CustomizationFormText = "Low Price";
      this.lcLowPrice.Location = new System.Drawing.Point(182, 13);
      this.lcLowPrice.Name = "lcLowPrice";
      this.lcLowPrice.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lcLowPrice.Size = new System.Drawing.Size(190, 13);
      this.lcLowPrice.Text = "Low Price";
      this.lcLowPrice.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.lcLowPrice.TextSize = new System.Drawing.Size(45, 13);
      this.lcLowPrice.TextToControlDistance = 5;
      // 
      // lcLastTrdPrice
      // 
      this.lcLastTrdPrice.Control = this.lblLastTrdPrice;
      this.lcLastTrdPrice.CustomizationFormText = "Last Trd.Price";
      this.lcLastTrdPrice.Location = new System.Drawing.Point(383, 13);
      this.lcLastTrdPrice.Name = "lcLastTrdPrice";
      this.lcLastTrdPrice.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lcLastTrdPrice.Size = new System.Drawing.Size(166, 13);
      this.lcLastTrdPrice.Text = "Last Trd. Price";
      this.lcLastTrdPrice.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.lcLastTrdPrice.TextSize = new System.Drawing.Size(69, 13);
      this.lcLastTrdPrice.TextToControlDistance = 5;
      // 
      // lcClosePrice
      // 
      this.lcClosePrice.Control = this.lblClosePrice;
      this.lcClosePrice.CustomizationFormText = "Close Price";
      this.lcClosePrice.Location = new System.Drawing.Point(182, 26);
      this.lcClosePrice.Name = "lcClosePrice";
      this.lcClosePrice.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lcClosePrice.Size = new System.Drawing.Size(190, 13);
      this.lcClosePrice.Text = "Close Price";
      this.lcClosePrice.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.lcClosePrice.TextSize = new System.Drawing.Size(52, 13);
      this.lcClosePrice.TextToControlDistance = 5;
      // 
      // lc52WeekLow
      // 
      this.lc52WeekLow.Control = this.lbl52WeekLow;
      this.lc52WeekLow.CustomizationFormText = "52 Week Low";
      this.lc52WeekLow.Location = new System.Drawing.Point(182, 39);
      this.lc52WeekLow.Name = "lc52WeekLow";
      this.lc52WeekLow.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lc52WeekLow.Size = new System.Drawing.Size(190, 13);
      this.lc52WeekLow.Text = "52 Week Low";
      this.lc52WeekLow.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.lc52WeekLow.TextSize = new System.Drawing.Size(64, 13);
      this.lc52WeekLow.TextToControlDistance = 5;
      // 
      // lcCircutHigh
      // 
      this.lcCircutHigh.Control = this.lblCircutHigh;
      this.lcCircutHigh.CustomizationFormText = "Circute High";
      this.lcCircutHigh.Location = new System.Drawing.Point(0, 52);
      this.lcCircutHigh.Name = "lcCircutHigh";
      this.lcCircutHigh.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lcCircutHigh.Size = new System.Drawing.Size(172, 13);
      this.lcCircutHigh.Text = "Circuit High";
      this.lcCircutHigh.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.lcCircutHigh.TextSize = new System.Drawing.Size(54, 13);
      this.lcCircutHigh.TextToControlDistance = 5;
      // 
      // lcCircutLow
      // 
      this.lcCircutLow.Control = this.lblCircutLow;
      this.lcCircutLow.CustomizationFormText = "Circute Low";
      this.lcCircutLow.Location = new System.Drawing.Point(182, 52);
      this.lcCircutLow.Name = "lcCircutLow";
      this.lcCircutLow.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lcCircutLow.Size = new System.Drawing.Size(190, 13);
      this.lcCircutLow.Text = "Circuit Low";
      this.lcCircutLow.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.lcCircutLow.TextSize = new System.Drawing.Size(52, 13);
      this.lcCircutLow.TextToControlDistance = 5;
      // 
      // lcLastTrdTime
      // 
      this.lcLastTrdTime.Control = this.lblLastTrdTime;
      this.lcLastTrdTime.CustomizationFormText = "Last Trd Time";
      this.lcLastTrdTime.Location = new System.Drawing.Point(182, 65);
      this.lcLastTrdTime.Name = "lcLastTrdTime";
      this.lcLastTrdTime.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lcLastTrdTime.Size = new System.Drawing.Size(190, 13);
      this.lcLastTrdTime.Text = "Last Trd. Time";
      this.lcLastTrdTime.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.lcLastTrdTime.TextSize = new System.Drawing.Size(68, 13);
      this.lcLastTrdTime.TextToControlDistance = 5;
      // 
      // lcSpotClose
      // 
      this.lcSpotClose.Control = this.lblSpotClose;
      this.lcSpotClose.CustomizationFormText = "Spot Close";
      this.lcSpotClose.Location = new System.Drawing.Point(182, 78);
      this.lcSpotClose.Name = "lcSpotClose";
      this.lcSpotClose.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lcSpotClose.Size = new System.Drawing.Size(190, 14);
      this.lcSpotClose.Text = "Spot Close";
      this.lcSpotClose.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.lcSpotClose.TextSize = new System.Drawing.Size(51, 13);
      this.lcSpotClose.TextToControlDistance = 5;
      // 
      // lcAvgTrdPrice
      // 
      this.lcAvgTrdPrice.Control = this.lblAvgTrdPrice;
      this.lcAvgTrdPrice.CustomizationFormText = "Avg Trd Price";
      this.lcAvgTrdPrice.Location = new System.Drawing.Point(383, 26);
      this.lcAvgTrdPrice.Name = "lcAvgTrdPrice";
      this.lcAvgTrdPrice.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lcAvgTrdPrice.Size = new System.Drawing.Size(166, 13);
      this.lcAvgTrdPrice.Text = "Avg. Trd. Price";
      this.lcAvgTrdPrice.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.lcAvgTrdPrice.TextSize = new System.Drawing.Size(72, 13);
      this.lcAvgTrdPrice.TextToControlDistance = 5;
      // 
      // lcNetchange
      // 
      this.lcNetchange.Control = this.lblNetchange;
      this.lcNetchange.CustomizationFormText = "Net Change*";
      this.lcNetchange.Location = new System.Drawing.Point(383, 39);
      this.lcNetchange.Name = "lcNetchange";
      this.lcNetchange.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lcNetchange.Size = new System.Drawing.Size(166, 13);
      this.lcNetchange.Text = "Net Change*";
      this.lcNetchange.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.lcNetchange.TextSize = new System.Drawing.Size(63, 13);
      this.lcNetchange.TextToControlDistance = 5;
      // 
      // lcNetChangePercentage
      // 
      this.lcNetChangePercentage.Control = this.lblNetChangePercentage;
      this.lcNetChangePercentage.CustomizationFormText = "Net Change %";
      this.lcNetChangePercentage.Location = new System.Drawing.Point(383, 52);
      this.lcNetChangePercentage.Name = "lcNetChangePercentage";
      this.lcNetChangePercentage.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lcNetChangePercentage.Size = new System.Drawing.Size(166, 13);
      this.lcNetChangePercentage.Text = "Net Change %";
      this.lcNetChangePercentage.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.lcNetChangePercentage.TextSize = new System.Drawing.Size(71, 13);
      this.lcNetChangePercentage.TextToControlDistance = 5;
      // 
      // lcSpotLTP
      // 
      this.lcSpotLTP.Control = this.lblSpotLTP;
      this.lcSpotLTP.CustomizationFormText = "Spot LTP";
      this.lcSpotLTP.Location = new System.Drawing.Point(383, 65);
      this.lcSpotLTP.Name = "lcSpotLTP";
      this.lcSpotLTP.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lcSpotLTP.Size = new System.Drawing.Size(166, 13);
      this.lcSpotLTP.Text = "Spot LTP";
      this.lcSpotLTP.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.lcSpotLTP.TextSize = new System.Drawing.Size(42, 13);
      this.lcSpotLTP.TextToControlDistance = 5;
      // 
      // lcSpotNetChange
      // 
      this.lcSpotNetChange.Control = this.lblSpotNetChange;
      this.lcSpotNetChange.CustomizationFormText = "Spot NetChange";
      this.lcSpotNetChange.Location = new System.Drawing.Point(383, 78);
      this.lcSpotNetChange.Name = "lcSpotNetChange";
      this.lcSpotNetChange.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lcSpotNetChange.Size = new System.Drawing.Size(166, 14);
      this.lcSpotNetChange.Text = "Spot NetChange";
      this.lcSpotNetChange.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.lcSpotNetChange.TextSize = new System.Drawing.Size(79, 13);
      this.lcSpotNetChange.TextToControlDistance = 5;
      // 
      // emptySpaceItem1
      // 
      this.emptySpaceItem1.AllowHotTrack = false;
      this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
      this.emptySpaceItem1.Location = new System.Drawing.Point(172, 0);
      this.emptySpaceItem1.Name = "emptySpaceItem1";
      this.emptySpaceItem1.Size = new System.Drawing.Size(10, 92);
      this.emptySpaceItem1.Text = "emptySpaceItem1";
      this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
      // 
      // emptySpaceItem2
      // 
      this.emptySpaceItem2.AllowHotTrack = false;
      this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
      this.emptySpaceItem2.Location = new System.Drawing.Point(372, 0);
      this.emptySpaceItem2.Name = "emptySpaceItem2";
      this.emptySpaceItem2.Size = new System.Drawing.Size(11, 92);
      this.emptySpaceItem2.Text = "emptySpaceItem2";
      this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
      // 
      // lcTotalBuyQty
      // 
      this.lcTotalBuyQty.Control = this.lblTotalBuyQty;
      this.lcTotalBuyQty.CustomizationFormText = "Total Buy Qty";
      this.lcTotalBuyQty.Location = new System.Drawing.Point(0, 0);
      this.lcTotalBuyQty.Name = "lcTotalBuyQty";
      this.lcTotalBuyQty.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lcTotalBuyQty.Size = new System.Drawing.Size(172, 13);
      this.lcTotalBuyQty.Text = "Total Buy Qty";
      this.lcTotalBuyQty.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.lcTotalBuyQty.TextSize = new System.Drawing.Size(66, 13);
      this.lcTotalBuyQty.TextToControlDistance = 5;
      // 
      // lcTotalSellQty
      // 
      this.lcTotalSellQty.Control = this.lblTotalSellQty;
      this.lcTotalSellQty.CustomizationFormText = "Total Sell Qty";
      this.lcTotalSellQty.Location = new System.Drawing.Point(182, 0);
      this.lcTotalSellQty.Name = "lcTotalSellQty";
      this.lcTotalSellQty.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lcTotalSellQty.Size = new System.Drawing.Size(190, 13);
      this.lcTotalSellQty.Text = "Total Sell Qty";
      this.lcTotalSellQty.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.lcTotalSellQty.TextSize = new System.Drawing.Size(64, 13);
      this.lcTotalSellQty.TextToControlDistance = 5;
      // 
      // lcLastTrdQty
      // 
      this.lcLastTrdQty.Control = this.lblLastTrdQty;
      this.lcLastTrdQty.CustomizationFormText = "Last Trd. Qty";
      this.lcLastTrdQty.Location = new System.Drawing.Point(383, 0);
      this.lcLastTrdQty.Name = "lcLastTrdQty";
      this.lcLastTrdQty.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.lcLastTrdQty.Size = new System.Drawing.Size(166, 13);
      this.lcLastTrdQty.Text = "Last Trd. Qty";
      this.lcLastTrdQty.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.lcLastTrdQty.TextSize = new System.Drawing.Size(64, 13);
      this.lcLastTrdQty.TextToControlDistance = 5;
      // 
      // MarketDepthDetails
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.lcMain);
      this.Name = "MarketDepthDetails";
      this.Size = new System.Drawing.Size(549, 92);
      ((System.ComponentModel.ISupportInitialize)(this.lcMain)).EndInit();
      this.lcMain.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.lcPCP)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcNoOfTrades)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcBuyOrdVWAP)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcSellOrdVWAP)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcTickPrice)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcMarketPE)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcMarketLot)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcPreviousClosePrice)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcGrpMain)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcHighPrice)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcOpenPrice)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc52WeekHigh)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcVolume)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcSpotOpen)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcLowPrice)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcLastTrdPrice)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcClosePrice)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc52WeekLow)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcCircutHigh)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcCircutLow)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcLastTrdTime)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcSpotClose)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcAvgTrdPrice)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcNetchange)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcNetChangePercentage)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcSpotLTP)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcSpotNetChange)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcTotalBuyQty)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcTotalSellQty)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcLastTrdQty)).EndInit();
      this.ResumeLayout(false);

    }
  }
}
