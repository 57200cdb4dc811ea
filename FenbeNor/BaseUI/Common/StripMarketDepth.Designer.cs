namespace FenbeNor.BaseUI.Common
{
    using FenbeNor.BaseControls.Controls;
    using Dapfor.Net.Ui;
    using DevExpress.XtraEditors;
    using FenbeNor.Interfaces;
    using DevExpress.XtraBars;
    partial class StripMarketDepth
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Dapfor.Net.Ui.Header header1 = new Dapfor.Net.Ui.Header();
            Dapfor.Net.Ui.Column LTPH = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column LTQH = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column SNo = new Dapfor.Net.Ui.Column();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FenbeNor.BaseUI.Common.StripMarketDepth));
            this.tabStripDepth = new FenbeNor.BaseControls.Controls.TxTabStripControl();
            this.pageDefault = new DevExpress.XtraTab.XtraTabPage();
            this.layMain = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.lblTotalSellQty = new FenbeNor.BaseControls.Controls.TxLabelNumericControl();
            this.lblTotalBuyQty = new FenbeNor.BaseControls.Controls.TxLabelNumericControl();
            this.txNavBar = new FenbeNor.BaseControls.Controls.TxNavBar();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.grdHistroy = new FenbeNor.BaseControls.Controls.TxGrid();
            this.OrderEntryHeader = new FenbeNor.BaseUI.Common.QuickOrderEntryHeader();
            this.marketDepthDetails1 = new FenbeNor.BaseUI.Common.MarketDepthDetails();
            this.nMarketDepthHeader = new FenbeNor.BaseUI.Common.nMarketDepthHeader();
            this.grdSell = new FenbeNor.BaseControls.Controls.TxGrid();
            this.grdBuy = new FenbeNor.BaseControls.Controls.TxGrid();
            this.depthOrderEntry = new FenbeNor.BaseUI.Common.DepthOrderEntry();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layMainGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcGrpDetails = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcMDD = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcGrpOrderEntry = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layScript = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGroupOEHeader = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layOEHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcTotalBuyQty = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcTotalSellQty = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.txContextMenu = new FenbeNor.BaseControls.Controls.TxPopupMenu(this.components);
            this.txBarMenuManager = new FenbeNor.BaseControls.Controls.TxBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.contextImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabStripDepth)).BeginInit();
            this.tabStripDepth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layMain)).BeginInit();
            this.layMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txNavBar)).BeginInit();
            this.txNavBar.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdHistroy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdBuy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layMainGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcGrpDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcMDD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcGrpOrderEntry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layScript)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGroupOEHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOEHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcTotalBuyQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcTotalSellQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txBarMenuManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // tabStripDepth
            // 
            this.tabStripDepth.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InAllTabPageHeaders;
            this.tabStripDepth.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabStripDepth.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
            this.tabStripDepth.Link = null;
            this.tabStripDepth.Location = new System.Drawing.Point(0, 223);
            this.tabStripDepth.Name = "tabStripDepth";
            this.tabStripDepth.SelectedTabPage = this.pageDefault;
            this.tabStripDepth.Size = new System.Drawing.Size(532, 29);
            this.tabStripDepth.TabIndex = 4;
            this.tabStripDepth.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageDefault});
            this.tabStripDepth.USymbol = null;
            // 
            // pageDefault
            // 
            this.pageDefault.Name = "pageDefault";
            this.pageDefault.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
            this.pageDefault.Size = new System.Drawing.Size(526, 1);
            this.pageDefault.Text = "Default";
            // 
            // layMain
            // 
            this.layMain.AllowCustomizationMenu = false;
            this.layMain.Controls.Add(this.lblTotalSellQty);
            this.layMain.Controls.Add(this.lblTotalBuyQty);
            this.layMain.Controls.Add(this.txNavBar);
            this.layMain.Controls.Add(this.OrderEntryHeader);
            this.layMain.Controls.Add(this.marketDepthDetails1);
            this.layMain.Controls.Add(this.nMarketDepthHeader);
            this.layMain.Controls.Add(this.grdSell);
            this.layMain.Controls.Add(this.grdBuy);
            this.layMain.Controls.Add(this.depthOrderEntry);
            this.layMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layMain.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layMain.Location = new System.Drawing.Point(0, 0);
            this.layMain.Name = "layMain";
            this.layMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(858, 216, 250, 350);
            this.layMain.OptionsFocus.EnableAutoTabOrder = false;
            this.layMain.OptionsView.HighlightFocusedItem = true;
            this.layMain.Root = this.layMainGroup;
            this.layMain.Size = new System.Drawing.Size(532, 223);
            this.layMain.TabIndex = 1;
            this.layMain.Text = "txLayoutControl1";
            // 
            // lblTotalSellQty
            // 
            this.lblTotalSellQty.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTotalSellQty.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblTotalSellQty.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblTotalSellQty.FormatString = "{0:#,#0}";
            this.lblTotalSellQty.Location = new System.Drawing.Point(363, 180);
            this.lblTotalSellQty.Name = "lblTotalSellQty";
            this.lblTotalSellQty.ShowZeroValue = true;
            this.lblTotalSellQty.Size = new System.Drawing.Size(167, 13);
            this.lblTotalSellQty.StyleController = this.layMain;
            this.lblTotalSellQty.TabIndex = 25;
            this.lblTotalSellQty.Text = "0";
            // 
            // lblTotalBuyQty
            // 
            this.lblTotalBuyQty.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTotalBuyQty.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblTotalBuyQty.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblTotalBuyQty.FormatString = "{0:#,#0}";
            this.lblTotalBuyQty.Location = new System.Drawing.Point(73, 180);
            this.lblTotalBuyQty.Name = "lblTotalBuyQty";
            this.lblTotalBuyQty.ShowZeroValue = true;
            this.lblTotalBuyQty.Size = new System.Drawing.Size(165, 13);
            this.lblTotalBuyQty.StyleController = this.layMain;
            this.lblTotalBuyQty.TabIndex = 24;
            this.lblTotalBuyQty.Text = "0";
            // 
            // txNavBar
            // 
            this.txNavBar.ActiveGroup = this.navBarGroup1;
            this.txNavBar.Controls.Add(this.navBarGroupControlContainer1);
            this.txNavBar.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1});
            this.txNavBar.Location = new System.Drawing.Point(651, 306);
            this.txNavBar.Name = "txNavBar";
            this.txNavBar.OptionsNavPane.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
            this.txNavBar.OptionsNavPane.ExpandedWidth = 41;
            this.txNavBar.OptionsNavPane.ShowOverflowButton = false;
            this.txNavBar.OptionsNavPane.ShowOverflowPanel = false;
            this.txNavBar.OptionsNavPane.ShowSplitter = false;
            this.txNavBar.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.txNavBar.Size = new System.Drawing.Size(41, 142);
            this.txNavBar.TabIndex = 7;
            this.txNavBar.Text = "txNavBar1";
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Caption = "Trade History";
            this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupClientHeight = 80;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.Name = "navBarGroup1";
            this.navBarGroup1.NavigationPaneVisible = false;
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.grdHistroy);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(41, 109);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // grdHistroy
            // 
            this.grdHistroy.Appearance.ColumnPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.LightYellow, System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58))))), true, System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104))))), Dapfor.Net.Ui.GradientDirection.Vertical);
            this.grdHistroy.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(29)))), ((int)(((byte)(29))))));
            this.grdHistroy.Appearance.GroupPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.LightYellow, System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58))))), true, System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104))))), Dapfor.Net.Ui.GradientDirection.Vertical);
            this.grdHistroy.Appearance.GroupRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(29)))), ((int)(((byte)(29))))));
            this.grdHistroy.Appearance.HorizontalLines = true;
            this.grdHistroy.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(52)))), ((int)(((byte)(52))))));
            this.grdHistroy.Appearance.VerticalLines = true;
            this.grdHistroy.AutoAdjustRowHeight = true;
            this.grdHistroy.DataConnection.AllowEdit = false;
            this.grdHistroy.DataConnection.AllowNew = false;
            this.grdHistroy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdHistroy.EnableBaloonToolTip = true;
            this.grdHistroy.EnableLayoutChangeNotification = false;
            this.grdHistroy.EnableOneTimeSort = false;
            this.grdHistroy.EnablePattrenNotification = false;
            this.grdHistroy.EnableToolTip = false;
            this.grdHistroy.ExportFieldDelimiter = ",";
            this.grdHistroy.ExportFieldWrapper = "\"";
            this.grdHistroy.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.MouseEnter;
            this.grdHistroy.HeaderAutoStrech = false;
            LTPH.Configurable = false;
            LTPH.Groupable = false;
            LTPH.Id = "LTPHistory";
            LTPH.Name = "LTP";
            LTPH.Sortable = false;
            LTPH.Width = 58;
            LTQH.Configurable = false;
            LTQH.Groupable = false;
            LTQH.Id = "LTQHistory";
            LTQH.Name = "LTQ";
            LTQH.Sortable = false;
            LTQH.Width = 58;
            SNo.Configurable = false;
            SNo.Editable = true;
            SNo.Groupable = false;
            SNo.Id = "SNo";
            SNo.Name = "SNo";
            SNo.Resizable = false;
            SNo.Sortable = false;
            SNo.Visible = false;
            SNo.Width = 10;
            header1.Columns.Add(LTPH);
            header1.Columns.Add(LTQH);
            header1.Columns.Add(SNo);
            header1.Configurable = false;
            this.grdHistroy.Headers.Add(header1);
            this.grdHistroy.HideHeaderMenu = false;
            this.grdHistroy.HideScroolBars = false;
            this.grdHistroy.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.OnClick;
            this.grdHistroy.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Stay;
            this.grdHistroy.Highlighting.Enabled = false;
            this.grdHistroy.Highlighting.Fading = false;
            this.grdHistroy.LayoutChanged = false;
            this.grdHistroy.LayoutChangeWarningCaptionResID = null;
            this.grdHistroy.LayoutChangeWarningResID = null;
            this.grdHistroy.LayoutFilePath = null;
            this.grdHistroy.Location = new System.Drawing.Point(0, 0);
            this.grdHistroy.MatchType = FenbeNor.ObjectFactory.SearchMatchType.MatchSubString;
            this.grdHistroy.Name = "grdHistroy";
            this.grdHistroy.NotifyRowChange = false;
            this.grdHistroy.RegularExpression = null;
            this.grdHistroy.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.grdHistroy.SearchField = null;
            this.grdHistroy.ShowNegative = true;
            this.grdHistroy.ShowZeroValue = true;
            this.grdHistroy.Size = new System.Drawing.Size(41, 109);
            this.grdHistroy.TabIndex = 4;
            this.grdHistroy.TabStop = false;
            this.grdHistroy.Text = "txGrid3";
            this.grdHistroy.TreatTabAsNextRowNavigation = false;
            // 
            // OrderEntryHeader
            // 
            this.OrderEntryHeader.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.OrderEntryHeader.Appearance.Options.UseBackColor = true;
            this.OrderEntryHeader.Location = new System.Drawing.Point(0, 32);
            this.OrderEntryHeader.Name = "OrderEntryHeader";
            this.OrderEntryHeader.Size = new System.Drawing.Size(513, 20);
            this.OrderEntryHeader.TabIndex = 10;
            // 
            // marketDepthDetails1
            // 
            this.marketDepthDetails1.Location = new System.Drawing.Point(2, 197);
            this.marketDepthDetails1.Name = "marketDepthDetails1";
            this.marketDepthDetails1.Size = new System.Drawing.Size(520, 115);
            this.marketDepthDetails1.TabIndex = 9;
            // 
            // nMarketDepthHeader
            // 
            this.nMarketDepthHeader.FireRefreshEvent = true;
            this.nMarketDepthHeader.Location = new System.Drawing.Point(0, 0);
            this.nMarketDepthHeader.Name = "nMarketDepthHeader";
            this.nMarketDepthHeader.Size = new System.Drawing.Size(532, 32);
            this.nMarketDepthHeader.TabIndex = 0;
            // 
            // grdSell
            // 
            this.grdSell.Appearance.HorizontalLines = true;
            this.grdSell.Appearance.VerticalLines = true;
            this.grdSell.AutoAdjustRowHeight = true;
            this.grdSell.DataConnection.AllowNew = false;
            this.grdSell.EnableBaloonToolTip = true;
            this.grdSell.EnableLayoutChangeNotification = false;
            this.grdSell.EnableOneTimeSort = false;
            this.grdSell.EnablePattrenNotification = false;
            this.grdSell.EnableToolTip = false;
            this.grdSell.ExportFieldDelimiter = ",";
            this.grdSell.ExportFieldWrapper = "\"";
            this.grdSell.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.MouseEnter;
            this.grdSell.HeaderAutoStrech = false;
            this.grdSell.HideHeaderMenu = false;
            this.grdSell.HideScroolBars = false;
            this.grdSell.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.OnClick;
            this.grdSell.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Stay;
            this.grdSell.Highlighting.Enabled = false;
            this.grdSell.Highlighting.Fading = false;
            this.grdSell.LayoutChanged = false;
            this.grdSell.LayoutChangeWarningCaptionResID = null;
            this.grdSell.LayoutChangeWarningResID = null;
            this.grdSell.LayoutFilePath = null;
            this.grdSell.Location = new System.Drawing.Point(265, 37);
            this.grdSell.MatchType = FenbeNor.ObjectFactory.SearchMatchType.MatchSubString;
            this.grdSell.Name = "grdSell";
            this.grdSell.NotifyRowChange = false;
            this.grdSell.RegularExpression = null;
            this.grdSell.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.grdSell.SearchField = null;
            this.grdSell.ShowNegative = true;
            this.grdSell.ShowZeroValue = true;
            this.grdSell.Size = new System.Drawing.Size(265, 136);
            this.grdSell.TabIndex = 2;
            this.grdSell.TreatTabAsNextRowNavigation = false;
            // 
            // grdBuy
            // 
            this.grdBuy.Appearance.HorizontalLines = true;
            this.grdBuy.Appearance.VerticalLines = true;
            this.grdBuy.AutoAdjustRowHeight = true;
            this.grdBuy.DataConnection.AllowNew = false;
            this.grdBuy.EnableBaloonToolTip = true;
            this.grdBuy.EnableLayoutChangeNotification = false;
            this.grdBuy.EnableOneTimeSort = false;
            this.grdBuy.EnablePattrenNotification = false;
            this.grdBuy.EnableToolTip = false;
            this.grdBuy.ExportFieldDelimiter = ",";
            this.grdBuy.ExportFieldWrapper = "\"";
            this.grdBuy.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.MouseEnter;
            this.grdBuy.HeaderAutoStrech = false;
            this.grdBuy.HideHeaderMenu = false;
            this.grdBuy.HideScroolBars = false;
            this.grdBuy.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.OnClick;
            this.grdBuy.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Stay;
            this.grdBuy.Highlighting.Enabled = false;
            this.grdBuy.Highlighting.Fading = false;
            this.grdBuy.LayoutChanged = false;
            this.grdBuy.LayoutChangeWarningCaptionResID = null;
            this.grdBuy.LayoutChangeWarningResID = null;
            this.grdBuy.LayoutFilePath = null;
            this.grdBuy.Location = new System.Drawing.Point(2, 37);
            this.grdBuy.MatchType = FenbeNor.ObjectFactory.SearchMatchType.MatchSubString;
            this.grdBuy.Name = "grdBuy";
            this.grdBuy.NotifyRowChange = false;
            this.grdBuy.RegularExpression = null;
            this.grdBuy.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.grdBuy.SearchField = null;
            this.grdBuy.ShowNegative = true;
            this.grdBuy.ShowZeroValue = true;
            this.grdBuy.Size = new System.Drawing.Size(259, 136);
            this.grdBuy.TabIndex = 1;
            this.grdBuy.TreatTabAsNextRowNavigation = false;
            // 
            // depthOrderEntry
            // 
            this.depthOrderEntry.IsDepthOrderEntry = false;
            this.depthOrderEntry.Location = new System.Drawing.Point(2, 175);
            this.depthOrderEntry.Name = "depthOrderEntry";
            this.depthOrderEntry.RequestOrderObject = null;
            this.depthOrderEntry.Size = new System.Drawing.Size(559, 73);
            this.depthOrderEntry.TabIndex = 3;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.txNavBar;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(574, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(136, 450);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layMainGroup
            // 
            this.layMainGroup.CustomizationFormText = "layMainGroup";
            this.layMainGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layMainGroup.GroupBordersVisible = false;
            this.layMainGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcGrpDetails,
            this.lcGrpOrderEntry,
            this.layScript,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layGroupOEHeader,
            this.lcTotalBuyQty,
            this.lcTotalSellQty,
            this.emptySpaceItem});
            this.layMainGroup.Location = new System.Drawing.Point(0, 0);
            this.layMainGroup.Name = "Root";
            this.layMainGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layMainGroup.Size = new System.Drawing.Size(532, 223);
            this.layMainGroup.Text = "Root";
            this.layMainGroup.TextVisible = false;
            // 
            // lcGrpDetails
            // 
            this.lcGrpDetails.CustomizationFormText = "Details";
            this.lcGrpDetails.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
            this.lcGrpDetails.ExpandButtonVisible = true;
            this.lcGrpDetails.Expanded = false;
            this.lcGrpDetails.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcMDD});
            this.lcGrpDetails.Location = new System.Drawing.Point(0, 195);
            this.lcGrpDetails.Name = "lcGrpDetails";
            this.lcGrpDetails.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.lcGrpDetails.Size = new System.Drawing.Size(532, 28);
            this.lcGrpDetails.Text = "Details";
            // 
            // lcMDD
            // 
            this.lcMDD.Control = this.marketDepthDetails1;
            this.lcMDD.CustomizationFormText = "layoutControlItem1";
            this.lcMDD.Location = new System.Drawing.Point(0, 0);
            this.lcMDD.MaxSize = new System.Drawing.Size(0, 119);
            this.lcMDD.MinSize = new System.Drawing.Size(104, 119);
            this.lcMDD.Name = "lcMDD";
            this.lcMDD.Size = new System.Drawing.Size(524, 119);
            this.lcMDD.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcMDD.Text = "lcMDD";
            this.lcMDD.TextSize = new System.Drawing.Size(0, 0);
            this.lcMDD.TextToControlDistance = 0;
            this.lcMDD.TextVisible = false;
            // 
            // lcGrpOrderEntry
            // 
            this.lcGrpOrderEntry.CustomizationFormText = "OrderEntry";
            this.lcGrpOrderEntry.ExpandButtonVisible = true;
            this.lcGrpOrderEntry.Expanded = false;
            this.lcGrpOrderEntry.GroupBordersVisible = false;
            this.lcGrpOrderEntry.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.lcGrpOrderEntry.Location = new System.Drawing.Point(0, 175);
            this.lcGrpOrderEntry.Name = "lcGrpOrderEntry";
            this.lcGrpOrderEntry.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcGrpOrderEntry.Size = new System.Drawing.Size(532, 3);
            this.lcGrpOrderEntry.Text = "OrderEntry";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.depthOrderEntry;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 73);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(104, 73);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 0);
            this.layoutControlItem3.Size = new System.Drawing.Size(563, 73);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layScript
            // 
            this.layScript.Control = this.nMarketDepthHeader;
            this.layScript.CustomizationFormText = "layoutControlItem6";
            this.layScript.Location = new System.Drawing.Point(0, 0);
            this.layScript.MaxSize = new System.Drawing.Size(0, 32);
            this.layScript.MinSize = new System.Drawing.Size(104, 32);
            this.layScript.Name = "layScript";
            this.layScript.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layScript.Size = new System.Drawing.Size(532, 32);
            this.layScript.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layScript.Text = "layScript";
            this.layScript.TextSize = new System.Drawing.Size(0, 0);
            this.layScript.TextToControlDistance = 0;
            this.layScript.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.grdBuy;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 35);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(263, 140);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.grdSell;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(263, 35);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(269, 140);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layGroupOEHeader
            // 
            this.layGroupOEHeader.CustomizationFormText = "layGroupOEHeader";
            this.layGroupOEHeader.Expanded = false;
            this.layGroupOEHeader.GroupBordersVisible = false;
            this.layGroupOEHeader.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layOEHeader});
            this.layGroupOEHeader.Location = new System.Drawing.Point(0, 32);
            this.layGroupOEHeader.Name = "layGroupOEHeader";
            this.layGroupOEHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layGroupOEHeader.Size = new System.Drawing.Size(532, 3);
            this.layGroupOEHeader.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layGroupOEHeader.Text = "layGroupOEHeader";
            this.layGroupOEHeader.TextVisible = false;
            // 
            // layOEHeader
            // 
            this.layOEHeader.Control = this.OrderEntryHeader;
            this.layOEHeader.CustomizationFormText = "layOEHeader";
            this.layOEHeader.Location = new System.Drawing.Point(0, 0);
            this.layOEHeader.Name = "layOEHeader";
            this.layOEHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layOEHeader.Size = new System.Drawing.Size(513, 20);
            this.layOEHeader.Text = "layOEHeader";
            this.layOEHeader.TextSize = new System.Drawing.Size(0, 0);
            this.layOEHeader.TextToControlDistance = 0;
            this.layOEHeader.TextVisible = false;
            // 
            // lcTotalBuyQty
            // 
            this.lcTotalBuyQty.Control = this.lblTotalBuyQty;
            this.lcTotalBuyQty.CustomizationFormText = "Total Buy Qty";
            this.lcTotalBuyQty.Location = new System.Drawing.Point(0, 178);
            this.lcTotalBuyQty.Name = "lcTotalBuyQty";
            this.lcTotalBuyQty.Size = new System.Drawing.Size(240, 17);
            this.lcTotalBuyQty.Text = "Total Buy Qty";
            this.lcTotalBuyQty.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lcTotalBuyQty.TextSize = new System.Drawing.Size(66, 13);
            this.lcTotalBuyQty.TextToControlDistance = 5;
            this.lcTotalBuyQty.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lcTotalSellQty
            // 
            this.lcTotalSellQty.Control = this.lblTotalSellQty;
            this.lcTotalSellQty.CustomizationFormText = "Total Sell Qty";
            this.lcTotalSellQty.Location = new System.Drawing.Point(292, 178);
            this.lcTotalSellQty.Name = "lcTotalSellQty";
            this.lcTotalSellQty.Size = new System.Drawing.Size(240, 17);
            this.lcTotalSellQty.Text = "Total Sell Qty";
            this.lcTotalSellQty.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lcTotalSellQty.TextSize = new System.Drawing.Size(64, 13);
            this.lcTotalSellQty.TextToControlDistance = 5;
            this.lcTotalSellQty.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItem
            // 
            this.emptySpaceItem.AllowHotTrack = false;
            this.emptySpaceItem.CustomizationFormText = "emptySpaceItem";
            this.emptySpaceItem.Location = new System.Drawing.Point(240, 178);
            this.emptySpaceItem.MaxSize = new System.Drawing.Size(52, 0);
            this.emptySpaceItem.MinSize = new System.Drawing.Size(52, 10);
            this.emptySpaceItem.Name = "emptySpaceItem";
            this.emptySpaceItem.Size = new System.Drawing.Size(52, 17);
            this.emptySpaceItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem.Text = "emptySpaceItem";
            this.emptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // txContextMenu
            // 
            this.txContextMenu.Manager = this.txBarMenuManager;
            this.txContextMenu.Name = "txContextMenu";
            // 
            // txBarMenuManager
            // 
            this.txBarMenuManager.DockControls.Add(this.barDockControlTop);
            this.txBarMenuManager.DockControls.Add(this.barDockControlBottom);
            this.txBarMenuManager.DockControls.Add(this.barDockControlLeft);
            this.txBarMenuManager.DockControls.Add(this.barDockControlRight);
            this.txBarMenuManager.Form = this;
            this.txBarMenuManager.HideBarsWhenMerging = false;
            this.txBarMenuManager.MaxItemId = 5;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(532, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 252);
            this.barDockControlBottom.Size = new System.Drawing.Size(532, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 252);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(532, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 252);
            // 
            // contextImageCollection
            // 
            this.contextImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("contextImageCollection.ImageStream")));
            this.contextImageCollection.Images.SetKeyName(0, "Buy.png");
            this.contextImageCollection.Images.SetKeyName(1, "Sell.png");
            this.contextImageCollection.Images.SetKeyName(2, "Trades.png");
            this.contextImageCollection.Images.SetKeyName(3, "Cancel  Menu.png");
            // 
            // StripMarketDepth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layMain);
            this.Controls.Add(this.tabStripDepth);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "StripMarketDepth";
            this.Size = new System.Drawing.Size(532, 252);
            ((System.ComponentModel.ISupportInitialize)(this.tabStripDepth)).EndInit();
            this.tabStripDepth.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layMain)).EndInit();
            this.layMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txNavBar)).EndInit();
            this.txNavBar.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdHistroy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdBuy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layMainGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcGrpDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcMDD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcGrpOrderEntry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layScript)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGroupOEHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOEHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcTotalBuyQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcTotalSellQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txBarMenuManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextImageCollection)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
