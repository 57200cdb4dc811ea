/*
 * Hosts eight report views in one panel and lets the user switch between them: order book, trade
 * book, stock statement, margin statement, and four position views. Navigation is through a
 * left-hand bar and Ctrl+digit shortcuts, and a header above the views holds an investor selector.
 * The constructor replaces the designer-made views with configured instances and restores optional
 * XML layout and header files from CFG\Layout under the startup folder. It adds a position view
 * only when its product is enabled, then opens the order book. Every navigation path ends in
 * navBarItem_LinkClicked, which hides all views, shows the matching one and renames the enclosing
 * DockPanel. Public events forward subscriptions to the child views, and the IPersistentWidget
 * members only store or return simple values.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraCharts;
using System.Collections.Generic;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Accounting;
using FenbeNor.Utilities;
using FenbeNor.BaseControls.Controls;
using DevExpress.XtraGrid.Columns;
using FenbeNor.Interfaces;
using FenbeNor.VersionControler;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraGrid.Views.Grid;
using TranscationsQueryRequest = FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest;


namespace FenbeNor.BaseUI.Common
{
    /// <summary>
    /// A composite user control that holds no report data itself. All report data lives in the
    /// child views hosted in pnlMain, and this class only builds them, switches between them and
    /// forwards their events.
    /// </summary>
    public class Reports : DevExpress.XtraEditors.XtraUserControl, FenbeNor.Interfaces.IPersistentWidget
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Left navigation pane, 160 pixels wide, with an Options group and a Positions group.
        /// navBarItem_LinkClicked compares the item Name strings set in InitializeComponent, so
        /// those Name values are part of the control flow and not just designer labels.
        /// </summary>
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup navGrpOptions;
        private DevExpress.XtraNavBar.NavBarItem navItemGeneral;
        /// <summary>
        /// A 5-pixel splitter placed at x = 160, between the navigation pane and splitContainer1.
        /// </summary>
        private FenbeNor.BaseControls.Controls.TxSplitControl txSplitControl1;
        private DevExpress.XtraNavBar.NavBarItem navItemQueryOrderBook;
        private DevExpress.XtraNavBar.NavBarItem navItemQueryTradeBook;
        private DevExpress.XtraNavBar.NavBarItem navItemStockStatement;
        /// <summary>
        /// Horizontal split. Panel1 is the fixed panel, 26 pixels high, and holds the investor
        /// header layout. Panel2 holds pnlMain with the report views. Because Panel1 is fixed,
        /// resizing the whole control only grows or shrinks the report area.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevExpress.XtraNavBar.NavBarItem navItemMarginStatement;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        /// <summary>
        /// Investor selector. The designer sets AllowNewInvestor to false and the constructor
        /// switches it on before BindControl. After construction, its EditValueChanged event is
        /// what rewrites lblInvestorName.
        /// </summary>
        private FenbeNor.BaseControls.Controls.InvestorCombo cmbInvestor;
        private FenbeNor.BaseControls.Controls.TxGridControl investorCombo1View;
        /// <summary>
        /// Root of the header layout. Its borders are hidden and its padding is zero, so its four
        /// items sit flush inside the 26-pixel Panel1.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layInvestor;
        private FenbeNor.BaseControls.Controls.CommandButton btnRefresh;
        /// <summary>
        /// MinSize and MaxSize are equal and the constraints type is Custom, so the refresh item
        /// stays 78 by 26 pixels when the header widens. The empty space item absorbs the extra
        /// width instead.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layRefresh;
        /// <summary>
        /// Hosts the report views. Each is docked to Fill and stacked on the others, so visibility,
        /// not z-order, decides which one the user sees.
        /// </summary>
        private System.Windows.Forms.Panel pnlMain;
        /// <summary>
        /// Shows the selected investor's UserID after a fixed prefix. The designer text remains
        /// only until the first selection change.
        /// </summary>
        private FenbeNor.BaseControls.Controls.Label lblInvestorName;
        private DevExpress.XtraLayout.LayoutControlItem layInvName;
        private DevExpress.XtraLayout.EmptySpaceItem layEmpty;
        private DevExpress.XtraNavBar.NavBarGroup navBarPossitionGroup;
        private DevExpress.XtraNavBar.NavBarItem navItemEquityPossition;
        private DevExpress.XtraNavBar.NavBarItem navItemEquityDerivativePossition;
        private DevExpress.XtraNavBar.NavBarItem navItemCurrencyPossition;
        private DevExpress.XtraNavBar.NavBarItem navItemCommodityPossition;
        /// <summary>
        /// Backing fields for the IPersistentWidget WorkspaceName, UIMode and SyncLink properties.
        /// Nothing in this class reads them, and they are separate from the WorkspaceName given to
        /// each child view.
        /// </summary>
        private string _wsName;
        private string _uiMode;
        private string _syncLink;
        /// <summary>
        /// Only components registered in the container are disposed here, which covers the label,
        /// refresh button and investor combo that were constructed with it. base.Dispose handles
        /// the control tree, including the views that are still in pnlMain.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region [ Component Designer Generated Code ]
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarPossitionGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.navItemEquityPossition = new DevExpress.XtraNavBar.NavBarItem();
            this.navItemEquityDerivativePossition = new DevExpress.XtraNavBar.NavBarItem();
            this.navItemCurrencyPossition = new DevExpress.XtraNavBar.NavBarItem();
            this.navItemCommodityPossition = new DevExpress.XtraNavBar.NavBarItem();
            this.navGrpOptions = new DevExpress.XtraNavBar.NavBarGroup();
            this.navItemQueryOrderBook = new DevExpress.XtraNavBar.NavBarItem();
            this.navItemQueryTradeBook = new DevExpress.XtraNavBar.NavBarItem();
            this.navItemMarginStatement = new DevExpress.XtraNavBar.NavBarItem();
            this.navItemStockStatement = new DevExpress.XtraNavBar.NavBarItem();
            this.navItemGeneral = new DevExpress.XtraNavBar.NavBarItem();
            this.txSplitControl1 = new FenbeNor.BaseControls.Controls.TxSplitControl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.lblInvestorName = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.btnRefresh = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmbInvestor = new FenbeNor.BaseControls.Controls.InvestorCombo(this.components);
            this.investorCombo1View = new FenbeNor.BaseControls.Controls.TxGridControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layInvestor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layEmpty = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layRefresh = new DevExpress.XtraLayout.LayoutControlItem();
            this.layInvName = new DevExpress.XtraLayout.LayoutControlItem();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.commodityPosition = new Market.Positions();
            this.currencyPosition = new Market.Positions();
            this.equityDerivPosition = new Market.Positions();
            this.equityPositions = new Market.Positions();
            this.queryTradeBook = new FenbeNor.BaseUI.Common.TransactionBooks();
            this.queryOrderBook = new FenbeNor.BaseUI.Common.TransactionBooks();
            this.marginStatement = new FenbeNor.BaseUI.Common.Statement();
            this.stockStatement = new FenbeNor.BaseUI.Common.StockStatement();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.investorCombo1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layInvestor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layEmpty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layRefresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layInvName)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.navBarPossitionGroup;
            this.navBarControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navGrpOptions,
            this.navBarPossitionGroup});
            this.navBarControl1.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.navItemGeneral,
            this.navItemQueryOrderBook,
            this.navItemQueryTradeBook,
            this.navItemStockStatement,
            this.navItemMarginStatement,
            this.navItemEquityPossition,
            this.navItemEquityDerivativePossition,
            this.navItemCurrencyPossition,
            this.navItemCommodityPossition});
            this.navBarControl1.Location = new System.Drawing.Point(0, 0);
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = 160;
            this.navBarControl1.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.navBarControl1.Size = new System.Drawing.Size(160, 371);
            this.navBarControl1.TabIndex = 6;
            this.navBarControl1.Text = "navBarControl1";
            // 
            // navBarPossitionGroup
            // 
            this.navBarPossitionGroup.Caption = "Possitions";
            this.navBarPossitionGroup.Expanded = true;
            this.navBarPossitionGroup.Hint = "Possitions (Ctrl+2)";
            this.navBarPossitionGroup.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navItemEquityPossition),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navItemEquityDerivativePossition),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navItemCurrencyPossition),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navItemCommodityPossition)});
            this.navBarPossitionGroup.Name = "navBarPossitionGroup";
            // 
            // navItemEquityPossition
            // 
            this.navItemEquityPossition.Caption = "Equity";
            this.navItemEquityPossition.Hint = "Equity (Ctrl+7)";
            this.navItemEquityPossition.Name = "navItemEquityPossition";
            this.navItemEquityPossition.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem_LinkClicked);
            // 
            // navItemEquityDerivativePossition
            // 
            this.navItemEquityDerivativePossition.Caption = "Equity Derivatives";
            this.navItemEquityDerivativePossition.Hint = "Equity Derivatives (Ctrl+8)";
            this.navItemEquityDerivativePossition.Name = "navItemEquityDerivativePossition";
            this.navItemEquityDerivativePossition.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem_LinkClicked);
            // 
            // navItemCurrencyPossition
            // 
            this.navItemCurrencyPossition.Caption = "Currency";
            this.navItemCurrencyPossition.Hint = "Currency (Ctrl+9)";
            this.navItemCurrencyPossition.Name = "navItemCurrencyPossition";
            this.navItemCurrencyPossition.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem_LinkClicked);
            // 
            // navItemCommodityPossition
            // 
            this.navItemCommodityPossition.Caption = "Commodity";
            this.navItemCommodityPossition.Hint = "Commodity (Ctrl+0)";
            this.navItemCommodityPossition.Name = "navItemCommodityPossition";
            this.navItemCommodityPossition.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem_LinkClicked);
            // 
            // navGrpOptions
            // 
            this.navGrpOptions.Caption = "Options";
            this.navGrpOptions.Expanded = true;
            this.navGrpOptions.Hint = "Options (Ctrl+1)";
            this.navGrpOptions.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navItemQueryOrderBook),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navItemQueryTradeBook),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navItemMarginStatement),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navItemStockStatement)});
            this.navGrpOptions.Name = "navGrpOptions";
            // 
            // navItemQueryOrderBook
            // 
            this.navItemQueryOrderBook.Caption = "Query Order Book";
            this.navItemQueryOrderBook.Hint = "Query Order Book (Ctrl+3)";
            this.navItemQueryOrderBook.Name = "navItemQueryOrderBook";
            this.navItemQueryOrderBook.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem_LinkClicked);
            // 
            // navItemQueryTradeBook
            // 
            this.navItemQueryTradeBook.Caption = "Query Trade Book";
            this.navItemQueryTradeBook.Hint = "Query Trade Book (Ctrl+4)";
            this.navItemQueryTradeBook.Name = "navItemQueryTradeBook";
            this.navItemQueryTradeBook.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem_LinkClicked);
            // 
            // navItemMarginStatement
            // 
            this.navItemMarginStatement.Caption = "Margin Statement";
            this.navItemMarginStatement.Hint = "Margin Statement (Ctrl+5)";
            this.navItemMarginStatement.Name = "navItemMarginStatement";
            this.navItemMarginStatement.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem_LinkClicked);
            // 
            // navItemStockStatement
            // 
            this.navItemStockStatement.Caption = "Stock Statement";
            this.navItemStockStatement.Hint = "Stock Statement (Ctrl+6)";
            this.navItemStockStatement.Name = "navItemStockStatement";
            this.navItemStockStatement.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem_LinkClicked);
            // 
            // navItemGeneral
            // 
            this.navItemGeneral.Caption = "General";
            this.navItemGeneral.Name = "navItemGeneral";
            // 
            // txSplitControl1
            // 
            this.txSplitControl1.Location = new System.Drawing.Point(160, 0);
            this.txSplitControl1.Name = "txSplitControl1";
            this.txSplitControl1.Size = new System.Drawing.Size(5, 371);
            this.txSplitControl1.TabIndex = 7;
            this.txSplitControl1.TabStop = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(165, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.txLayoutControl1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.pnlMain);
            this.splitContainer1.Size = new System.Drawing.Size(1053, 371);
            this.splitContainer1.SplitterDistance = 26;
            this.splitContainer1.TabIndex = 8;
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.lblInvestorName);
            this.txLayoutControl1.Controls.Add(this.btnRefresh);
            this.txLayoutControl1.Controls.Add(this.cmbInvestor);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(1053, 26);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // lblInvestorName
            // 
            this.lblInvestorName.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblInvestorName.Location = new System.Drawing.Point(443, 2);
            this.lblInvestorName.Name = "lblInvestorName";
            this.lblInvestorName.Size = new System.Drawing.Size(84, 13);
            this.lblInvestorName.StyleController = this.txLayoutControl1;
            this.lblInvestorName.TabIndex = 22;
            this.lblInvestorName.Text = "Investor Name";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = global::FenbeNor.BaseUI.Properties.Resources.arrow_circle_double_135;
            this.btnRefresh.Location = new System.Drawing.Point(365, 2);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(74, 22);
            this.btnRefresh.StyleController = this.txLayoutControl1;
            this.btnRefresh.TabIndex = 9;
            this.btnRefresh.Text = "Refresh";
            // 
            // cmbInvestor
            // 
            this.cmbInvestor.ActionObject = null;
            this.cmbInvestor.AllowNewInvestor = false;
            this.cmbInvestor.EnableAutoFocus = true;
            this.cmbInvestor.Location = new System.Drawing.Point(61, 2);
            this.cmbInvestor.Name = "cmbInvestor";
            this.cmbInvestor.Properties.AutoComplete = false;
            this.cmbInvestor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.cmbInvestor.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbInvestor.Properties.NullText = "";
            this.cmbInvestor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbInvestor.Properties.View = this.investorCombo1View;
            this.cmbInvestor.Size = new System.Drawing.Size(300, 20);
            this.cmbInvestor.StyleController = this.txLayoutControl1;
            this.cmbInvestor.TabIndex = 4;
            // 
            // investorCombo1View
            // 
            this.investorCombo1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.investorCombo1View.Name = "investorCombo1View";
            this.investorCombo1View.OptionsFilter.AllowColumnMRUFilterList = false;
            this.investorCombo1View.OptionsFilter.AllowFilterEditor = false;
            this.investorCombo1View.OptionsFilter.AllowMRUFilterList = false;
            this.investorCombo1View.OptionsMenu.EnableColumnMenu = false;
            this.investorCombo1View.OptionsMenu.EnableFooterMenu = false;
            this.investorCombo1View.OptionsMenu.EnableGroupPanelMenu = false;
            this.investorCombo1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.investorCombo1View.OptionsView.ShowGroupPanel = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layInvestor,
            this.layEmpty,
            this.layRefresh,
            this.layInvName});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1053, 26);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layInvestor
            // 
            this.layInvestor.Control = this.cmbInvestor;
            this.layInvestor.CustomizationFormText = "Investor ID";
            this.layInvestor.Location = new System.Drawing.Point(0, 0);
            this.layInvestor.Name = "layInvestor";
            this.layInvestor.Size = new System.Drawing.Size(363, 26);
            this.layInvestor.Text = "Investor ID";
            this.layInvestor.TextSize = new System.Drawing.Size(55, 13);
            // 
            // layEmpty
            // 
            this.layEmpty.AllowHotTrack = false;
            this.layEmpty.CustomizationFormText = "emptySpaceItem1";
            this.layEmpty.Location = new System.Drawing.Point(529, 0);
            this.layEmpty.Name = "layEmpty";
            this.layEmpty.Size = new System.Drawing.Size(524, 26);
            this.layEmpty.Text = "layEmpty";
            this.layEmpty.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layRefresh
            // 
            this.layRefresh.Control = this.btnRefresh;
            this.layRefresh.CustomizationFormText = "layoutControlItem2";
            this.layRefresh.Location = new System.Drawing.Point(363, 0);
            this.layRefresh.MaxSize = new System.Drawing.Size(78, 26);
            this.layRefresh.MinSize = new System.Drawing.Size(78, 26);
            this.layRefresh.Name = "layRefresh";
            this.layRefresh.Size = new System.Drawing.Size(78, 26);
            this.layRefresh.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layRefresh.Text = "layRefresh";
            this.layRefresh.TextSize = new System.Drawing.Size(0, 0);
            this.layRefresh.TextToControlDistance = 0;
            this.layRefresh.TextVisible = false;
            // 
            // layInvName
            // 
            this.layInvName.Control = this.lblInvestorName;
            this.layInvName.CustomizationFormText = "layInvName";
            this.layInvName.Location = new System.Drawing.Point(441, 0);
            this.layInvName.Name = "layInvName";
            this.layInvName.Size = new System.Drawing.Size(88, 26);
            this.layInvName.Text = "layInvName";
            this.layInvName.TextSize = new System.Drawing.Size(0, 0);
            this.layInvName.TextToControlDistance = 0;
            this.layInvName.TextVisible = false;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.commodityPosition);
            this.pnlMain.Controls.Add(this.currencyPosition);
            this.pnlMain.Controls.Add(this.equityDerivPosition);
            this.pnlMain.Controls.Add(this.equityPositions);
            this.pnlMain.Controls.Add(this.queryTradeBook);
            this.pnlMain.Controls.Add(this.queryOrderBook);
            this.pnlMain.Controls.Add(this.marginStatement);
            this.pnlMain.Controls.Add(this.stockStatement);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1053, 341);
            this.pnlMain.TabIndex = 8;
            // 
            // commodityPosition
            // 
            this.commodityPosition.Location = new System.Drawing.Point(276, 111);
            this.commodityPosition.Name = "commodityPosition";
            this.commodityPosition.RequestObject = null;
            this.commodityPosition.RequestType = null;
            this.commodityPosition.Size = new System.Drawing.Size(721, 285);
            this.commodityPosition.TabIndex = 9;
            this.commodityPosition.WorkspaceName = null;
            // 
            // currencyPosition
            // 
            this.currencyPosition.Location = new System.Drawing.Point(239, 80);
            this.currencyPosition.Name = "currencyPosition";
            this.currencyPosition.RequestObject = null;
            this.currencyPosition.RequestType = null;
            this.currencyPosition.Size = new System.Drawing.Size(721, 285);
            this.currencyPosition.TabIndex = 8;
            this.currencyPosition.WorkspaceName = null;
            // 
            // equityDerivPosition
            // 
            this.equityDerivPosition.Location = new System.Drawing.Point(196, 80);
            this.equityDerivPosition.Name = "equityDerivPosition";
            this.equityDerivPosition.RequestObject = null;
            this.equityDerivPosition.RequestType = null;
            this.equityDerivPosition.Size = new System.Drawing.Size(721, 285);
            this.equityDerivPosition.TabIndex = 7;
            this.equityDerivPosition.WorkspaceName = null;
            // 
            // equityPositions
            // 
            this.equityPositions.Location = new System.Drawing.Point(172, 53);
            this.equityPositions.Name = "equityPositions";
            this.equityPositions.RequestObject = null;
            this.equityPositions.RequestType = null;
            this.equityPositions.Size = new System.Drawing.Size(721, 285);
            this.equityPositions.TabIndex = 6;
            this.equityPositions.WorkspaceName = null;
            // 
            // queryTradeBook
            // 
            this.queryTradeBook.IsFilterDisabled = false;
            this.queryTradeBook.IsOrderModifyMode = false;
            this.queryTradeBook.Location = new System.Drawing.Point(136, 35);
            this.queryTradeBook.Name = "queryTradeBook";
            this.queryTradeBook.RequestObject = null;
            this.queryTradeBook.RequestType = null;
            this.queryTradeBook.Size = new System.Drawing.Size(781, 270);
            this.queryTradeBook.TabIndex = 5;
            this.queryTradeBook.WorkspaceName = null;
            // 
            // queryOrderBook
            // 
            this.queryOrderBook.IsFilterDisabled = false;
            this.queryOrderBook.IsOrderModifyMode = false;
            this.queryOrderBook.Location = new System.Drawing.Point(81, 26);
            this.queryOrderBook.Name = "queryOrderBook";
            this.queryOrderBook.RequestObject = null;
            this.queryOrderBook.RequestType = null;
            this.queryOrderBook.Size = new System.Drawing.Size(781, 270);
            this.queryOrderBook.TabIndex = 4;
            this.queryOrderBook.WorkspaceName = null;
            // 
            // marginStatement
            // 
            this.marginStatement.IsReqSent = false;
            this.marginStatement.Location = new System.Drawing.Point(46, 3);
            this.marginStatement.Name = "marginStatement";
            this.marginStatement.RequestType = null;
            this.marginStatement.Size = new System.Drawing.Size(476, 362);
            this.marginStatement.TabIndex = 1;
            // 
            // stockStatement
            // 
            this.stockStatement.Location = new System.Drawing.Point(29, 13);
            this.stockStatement.Name = "stockStatement";
            this.stockStatement.RequestObject = null;
            this.stockStatement.RequestType = null;
            this.stockStatement.Size = new System.Drawing.Size(595, 309);
            this.stockStatement.TabIndex = 0;
            this.stockStatement.WorkspaceName = null;
            // 
            // Reports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.txSplitControl1);
            this.Controls.Add(this.navBarControl1);
            this.Name = "Reports";
            this.Size = new System.Drawing.Size(1218, 371);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.investorCombo1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layInvestor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layEmpty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layRefresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layInvName)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// These view fields are declared outside the designer region. InitializeComponent first
        /// assigns designer instances to them. The constructor then always replaces the four
        /// non-position views, and replaces each position view only when its product is enabled.
        /// </summary>
        TransactionBooks queryOrderBook;
        Statement marginStatement;
        StockStatement stockStatement;

        /// <summary>
        /// These events forward subscriptions directly to the child views. They bind to whatever
        /// instance the field holds at the moment of subscribing, so a handler added before the
        /// constructor reassigns a field stays on the old instance.
        /// </summary>
        public event ProgressChangedEventHandler QueryOrderBookProcessCompleted
        {
            // The fields are assigned only in InitializeComponent and the constructor. After
            // construction, add and remove therefore reach the same child instance, so a handler
            // can be detached again.
            add { queryOrderBook.ProcessCompleted += value; }
            remove { queryOrderBook.ProcessCompleted -= value; }
        }

        /// <summary>
        /// OperationCompeled is the delegate type used for operation and UI-request events. Of the
        /// two TransactionBooks views, it is forwarded only from the order book.
        /// </summary>
        public event OperationCompeled QueryOrderBookOperationCompleted
        {
            add { queryOrderBook.OperationCompleted += value; }
            remove { queryOrderBook.OperationCompleted -= value; }
        }

        TransactionBooks queryTradeBook;

        public event ProgressChangedEventHandler QueryTradeBookProcessCompleted
        {
            add { queryTradeBook.ProcessCompleted += value; }
            remove { queryTradeBook.ProcessCompleted -= value; }
        }

        public event ProgressChangedEventHandler StockStatementProcessCompleted
        {
            add { stockStatement.ProcessCompleted += value; }
            remove { stockStatement.ProcessCompleted -= value; }
        }

        /// <summary>
        /// Uses the DevExpress bars ItemClickEventHandler signature, so subscribers receive the
        /// stock statement's own bar-item arguments, not an argument built by Reports.
        /// </summary>
        public event DevExpress.XtraBars.ItemClickEventHandler StockSellClicked
        {
            add { stockStatement.StockSellClicked +=  value; }
            remove { stockStatement.StockSellClicked -= value; }
        }

        public event ProgressChangedEventHandler MarginStatementProcessCompleted
        {
            add { marginStatement.ProcessCompleted += value; }
            remove { marginStatement.ProcessCompleted -= value; }
        }
        
        /// <summary>
        /// MarginLinksClicked and CashLinkClicked both come from the margin statement. The first
        /// uses the WebPageRequested delegate and the second a bar ItemClickEventHandler.
        /// </summary>
        public event WebPageRequested MarginLinksClicked
        {
            add { marginStatement.MarginLinksClicked += value; }
            remove { marginStatement.MarginLinksClicked -= value; }
        }

        public event DevExpress.XtraBars.ItemClickEventHandler CashLinkClicked
        {
            add { marginStatement.CashLinkClicked += value; }
            remove { marginStatement.CashLinkClicked -= value; }
        }

        /// <summary>
        /// Four views of the same Market.Positions type. They differ only by field, by the menu
        /// item name set before each is built, and by the product check that guards it.
        /// </summary>
        Market.Positions equityPositions;
        Market.Positions equityDerivPosition;
        Market.Positions currencyPosition;
        Market.Positions commodityPosition;

        public event ProgressChangedEventHandler EquityPossitionProcessCompleted
        {
            add { equityPositions.ProcessCompleted += value; }
            remove { equityPositions.ProcessCompleted -= value; }
        }

        /// <summary>
        /// Each position view's UIRequestRaised is re-exposed under a product-specific name, so a
        /// host can tell which position view raised the request.
        /// </summary>
        public event OperationCompeled EquityPossitionUIRequestRaised
        {
            add { equityPositions.UIRequestRaised += value; }
            remove { equityPositions.UIRequestRaised -= value; }
        }

        public event ProgressChangedEventHandler EquityDerivativePossitionProcessCompleted
        {
            add { equityDerivPosition.ProcessCompleted += value; }
            remove { equityDerivPosition.ProcessCompleted -= value; }
        }

        public event OperationCompeled EquityDerivativePossitionUIRequestRaised
        {
            add { equityDerivPosition.UIRequestRaised += value; }
            remove { equityDerivPosition.UIRequestRaised -= value; }
        }

        public event ProgressChangedEventHandler CurrencyPossitionProcessCompleted
        {
            add { currencyPosition.ProcessCompleted += value; }
            remove { currencyPosition.ProcessCompleted -= value; }
        }

        public event OperationCompeled CurrencyPossitionUIRequestRaised
        {
            add { currencyPosition.UIRequestRaised += value; }
            remove { currencyPosition.UIRequestRaised -= value; }
        }

        public event ProgressChangedEventHandler CommodityPossitionProcessCompleted
        {
            add { commodityPosition.ProcessCompleted += value; }
            remove { commodityPosition.ProcessCompleted -= value; }
        }

        public event OperationCompeled CommodityPossitionUIRequestRaised
        {
            add { commodityPosition.UIRequestRaised += value; }
            remove { commodityPosition.UIRequestRaised -= value; }
        }

        #region [ Constructors ]
        /// <summary>
        /// Builds the views in a fixed order: order book, trade book, stock statement, margin
        /// statement, then the product-dependent position views. It then adds the views to pnlMain,
        /// opens the order book and wires the investor combo.
        /// </summary>
        public Reports()
        {
            // InitializeComponent has to run first, because everything below uses pnlMain, the
            // navigation items and cmbInvestor, all of which it creates.
            InitializeComponent();
            
            // pnlMain layout stays suspended while views are removed and added. It is resumed
            // once, after the last Add, so docking is computed a single time.
            this.pnlMain.SuspendLayout();
            // InitializeComponent added designer-made instances of all eight views to the panel;
            // they are cleared here because the fields are reassigned to new instances below, and
            // only those new instances are added back to the panel.
            this.pnlMain.Controls.Clear();        // Hide / remove all controls

            // mnuItem is never added to a bar here. It only carries a Name into each view's
            // constructor through the event arguments.
            DevExpress.XtraBars.BarButtonItem mnuItem = new DevExpress.XtraBars.BarButtonItem();
            DevExpress.XtraBars.ItemClickEventArgs e = new DevExpress.XtraBars.ItemClickEventArgs(mnuItem, null);
            e = new DevExpress.XtraBars.ItemClickEventArgs(mnuItem, null);

            // One menu item is shared by every view. Each view is constructed right after the Name
            // is set, so it sees the name meant for it when it is built. Renaming later changes
            // the same item for the views built earlier.
            e.Item.Name = "MNU_QUERYORDERBOOK";
            queryOrderBook = null;
            // The final bool is true for the order book and false for the trade book. It is the
            // only constructor argument that differs between the two TransactionBooks views.
            queryOrderBook = new TransactionBooks(new BindingList<BaseObject>(), new TranscationsQueryRequest(), e, true);

            // Every saved layout or header file is optional. When the file is missing, the view
            // keeps its built-in layout.
            if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Layout\\QueryOrderBook_Layout.xml"))
            {
                queryOrderBook.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\QueryOrderBook_Layout.xml");
            }

            if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Layout\\QueryOrderBook_Header.xml"))
            {
                queryOrderBook.RestoreOrderBookHeader(Application.StartupPath + "\\CFG\\Layout\\QueryOrderBook_Header.xml", false);
            }
            
            queryOrderBook.Dock = DockStyle.Fill;
            // ActiveWSName is read once, here. This class does not pass a later change of the
            // active workspace on to the view.
            queryOrderBook.WorkspaceName = CacheManager.CacheManager.ActiveWSName;

            // Query Trade Book 
            e = new DevExpress.XtraBars.ItemClickEventArgs(mnuItem, null);
            e.Item.Name = "MNU_QUERYTRADEBOOK";
            queryTradeBook = new TransactionBooks(new BindingList<BaseObject>(), new TranscationsQueryRequest(), e, false);
            
            // This path joins "\\CFG\\Layout\\" and "\\QueryTradeBook_Layout.xml", which produces
            // a doubled separator before the file name.
            if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Layout\\" + "\\QueryTradeBook_Layout.xml"))
            {
                queryTradeBook.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\" + "\\QueryTradeBook_Layout.xml");
            }

            if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Layout\\QueryTradeBook_Header.xml"))
            {
                queryTradeBook.RestoreOrderBookHeader(Application.StartupPath + "\\CFG\\Layout\\QueryTradeBook_Header.xml", false);
            }

            queryTradeBook.Dock = DockStyle.Fill;
            queryTradeBook.WorkspaceName = CacheManager.CacheManager.ActiveWSName;

            // Stock Statement
            e = new DevExpress.XtraBars.ItemClickEventArgs(mnuItem, null);
            e.Item.Name = "MNU_STOCK";

            // The stock statement and margin statement each start with one empty detail row. The
            // other views start with an empty list.
            BindingList<BaseObject> stmtDetails = new BindingList<BaseObject>();
            stmtDetails.Add(new StockStatementDetailInfo());
            stockStatement = null;
            // The first StockStatement is this namespace's view class. The second is fully
            // qualified because FenbeNor.ObjectFactory.Accounting, imported above, has a type with
            // the same name. It is passed where the other views pass their request object.
            stockStatement = new StockStatement(stmtDetails, new FenbeNor.ObjectFactory.Accounting.StockStatement(), e);
            if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Layout\\Exp_Prt_Header_Layout.xml"))
            {
                // Unlike the two order books, the stock statement restores no Layoutcontrol XML.
                // It loads its two header files through its own settings methods.
                stockStatement.HeaderorderBookSettings(Application.StartupPath + "\\CFG\\Layout\\Exp_Prt_Header_Layout.xml");
            }

            if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Layout\\StatementHeader.xml"))
            {
                stockStatement.StatementHeaderSettings(Application.StartupPath + "\\CFG\\Layout\\StatementHeader.xml");
            }

            stockStatement.Dock = DockStyle.Fill;
            stockStatement.WorkspaceName = CacheManager.CacheManager.ActiveWSName;

            // Margin Statement
            e = new DevExpress.XtraBars.ItemClickEventArgs(mnuItem, null);
            e.Item.Name = "MNU_MARGINSUMMARY";

            BindingList<BaseObject> mrgnStmtDetails = new BindingList<BaseObject>();
            mrgnStmtDetails.Add(new MarginStatementDetailInfo());
            marginStatement = null;
            // The margin statement is built with an AccoutingQueryRequest. It is the only view
            // here whose WorkspaceName this constructor does not assign.
            marginStatement = new Statement(mrgnStmtDetails, new AccoutingQueryRequest(), e);
            if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Layout\\MarginStatementLay.xml"))
            {
                marginStatement.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\MarginStatementLay.xml");
            }
            
            if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Layout\\MarginStatementHeaderLay.xml"))
            {
                marginStatement.StatementHeaderSettings(Application.StartupPath + "\\CFG\\Layout\\MarginStatementHeaderLay.xml");
            }

            marginStatement.Dock = DockStyle.Fill;

            // For an investor login the margin statement is refreshed at construction, without
            // waiting for a user click.
            if (CacheManager.CacheManager.IsInvestor)
            {
                // This refresh runs before the view is added to pnlMain, so it acts on a control
                // that does not yet belong to this panel.
                marginStatement.PerformRefreshClick();
            }
            // Performing the show-margin click when the setting is off relies on it acting as a
            // toggle away from the control's default state.
            if (!CacheManager.CacheManager.ApplicationSettings.ShowMargin)
            {
                marginStatement.PerformShowMarginClick();
            }



            // Each position view is built and added to the panel only when its product is enabled.
            // When the product is disabled the field keeps the designer instance, which is no
            // longer in the panel. Event subscriptions made through the public events then attach
            // to that instance.
            if (CacheManager.CacheManager.IsProductEnabled("5"))
            {
                //Equity Positions
                e = new DevExpress.XtraBars.ItemClickEventArgs(mnuItem, null);
                e.Item.Name = "MNU_EQUITYPOSITIONS";
                // Market.Positions takes a list, a request and the event arguments. Unlike the
                // order books, no Layoutcontrol XML is restored for any position view.
                equityPositions = new Market.Positions(new BindingList<BaseObject>(), new TranscationsQueryRequest(), e);

                if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Layout\\EquityPositionHeader.xml"))
                {
                    equityPositions.LocalPositionHeaderSettings(Application.StartupPath + "\\CFG\\Layout\\EquityPositionHeader.xml");
                }

                if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Layout\\Positions_NonSplit.xml"))
                {
                    equityPositions.HeaderorderBookSettings(Application.StartupPath + "\\CFG\\Layout\\Positions_NonSplit.xml");
                }

                equityPositions.Dock = DockStyle.Fill;
                equityPositions.WorkspaceName = CacheManager.CacheManager.ActiveWSName;
                // This is the only branch that sets the item to visible. The other position items
                // rely on their default visibility when enabled.
                this.navItemEquityPossition.Visible = true;
                // The Add is inside the branch, so a disabled product's view is never a child of
                // pnlMain and HideControls never touches it.
                this.pnlMain.Controls.Add(this.equityPositions);
            }
            else
            {
                this.navItemEquityPossition.Visible = false;
            }
            // Each product check is independent, so any combination of the four position views can
            // be present. For example, with only products "5" and "4" enabled, pnlMain ends up
            // with six views.
            if (CacheManager.CacheManager.IsProductEnabled("13"))
            {
                //Equity Derivatives Positions
                e = new DevExpress.XtraBars.ItemClickEventArgs(mnuItem, null);
                e.Item.Name = "MNU_EQUITYDERIVATIVEPOSITION";
                equityDerivPosition = new Market.Positions(new BindingList<BaseObject>(), new TranscationsQueryRequest(), e);

                // All position views share the same equity header and non-split files, so a change
                // saved for one view applies to all of them the next time the panel is built.
                if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Layout\\EquityPositionHeader.xml"))
                {
                    equityDerivPosition.LocalPositionHeaderSettings(Application.StartupPath + "\\CFG\\Layout\\EquityPositionHeader.xml");
                }

                if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Layout\\Positions_NonSplit.xml"))
                {
                    equityDerivPosition.HeaderorderBookSettings(Application.StartupPath + "\\CFG\\Layout\\Positions_NonSplit.xml");
                }

                equityDerivPosition.Dock = DockStyle.Fill;
                equityDerivPosition.WorkspaceName = CacheManager.CacheManager.ActiveWSName;
                this.pnlMain.Controls.Add(this.equityDerivPosition);
            }
            else
            {
                // Hiding the item does not remove its link from navBarPossitionGroup. The link
                // indexes used in ProcessCmdKey therefore stay the same whichever products are
                // enabled.
                this.navItemEquityDerivativePossition.Visible = false;
            }

            if (CacheManager.CacheManager.IsProductEnabled("4"))
            {
                //Currency Positions
                e = new DevExpress.XtraBars.ItemClickEventArgs(mnuItem, null);
                e.Item.Name = "MNU_CURRENCYDERIVATIVEPOSITION";
                currencyPosition = new Market.Positions(new BindingList<BaseObject>(), new TranscationsQueryRequest(), e);

                if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Layout\\EquityPositionHeader.xml"))
                {
                    currencyPosition.LocalPositionHeaderSettings(Application.StartupPath + "\\CFG\\Layout\\EquityPositionHeader.xml");
                }

                if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Layout\\Positions_NonSplit.xml"))
                {
                    currencyPosition.HeaderorderBookSettings(Application.StartupPath + "\\CFG\\Layout\\Positions_NonSplit.xml");
                }

                currencyPosition.Dock = DockStyle.Fill;
                currencyPosition.WorkspaceName = CacheManager.CacheManager.ActiveWSName;
                this.pnlMain.Controls.Add(this.currencyPosition);
            }
            else
            {
                this.navItemCurrencyPossition.Visible = false;
            }
            if (CacheManager.CacheManager.IsProductEnabled("2"))
            {
                //Commodity
                e = new DevExpress.XtraBars.ItemClickEventArgs(mnuItem, null);
               e.Item.Name = "MNU_COMMODITYDERIVATIVEPOSITION";
                commodityPosition = new Market.Positions(new BindingList<BaseObject>(), new TranscationsQueryRequest(), e);

                if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Layout\\EquityPositionHeader.xml"))
                {
                    commodityPosition.LocalPositionHeaderSettings(Application.StartupPath + "\\CFG\\Layout\\EquityPositionHeader.xml");
                }

                if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Layout\\Positions_NonSplit.xml"))
                {
                    commodityPosition.HeaderorderBookSettings(Application.StartupPath + "\\CFG\\Layout\\Positions_NonSplit.xml");
                }

                commodityPosition.Dock = DockStyle.Fill;
                commodityPosition.WorkspaceName = CacheManager.CacheManager.ActiveWSName;
                this.pnlMain.Controls.Add(this.commodityPosition);
            }
            else
            {
                this.navItemCommodityPossition.Visible = false;
            }
            // The four fixed views are added after the position views. All views are hidden before
            // any one is shown, so the add order only sets z-order and the order in which
            // HideControls visits them.
            this.pnlMain.Controls.Add(this.queryOrderBook);
            this.pnlMain.Controls.Add(this.queryTradeBook);
            this.pnlMain.Controls.Add(this.stockStatement);
            this.pnlMain.Controls.Add(this.marginStatement);
            
            // Resumes the layout suspended before the panel was cleared. Every view docks to Fill
            // in one pass.
            this.pnlMain.ResumeLayout();

            // Index 0 of the Options group is the Query Order Book link, so the panel opens on the
            // order book.
            int itemNum = 0;
            DevExpress.XtraNavBar.NavBarGroup grp = navGrpOptions;

            navBarControl1.ActiveGroup = grp;
            // The handler is called directly below with the same link, so the view shown matches
            // the highlighted link.
            grp.SelectedLinkIndex = itemNum;

            // show the current item
            navBarItem_LinkClicked(navBarControl1, new DevExpress.XtraNavBar.NavBarLinkEventArgs(grp.ItemLinks[itemNum]));
            // The investor handler is attached only after the first view is shown, so setting up
            // the combo and the initial navigation never updates the name label. Removing before
            // adding keeps a single subscription if this code runs again.
            this.cmbInvestor.AllowNewInvestor = true;
            // AllowNewInvestor is switched on before BindControl, which overrides the designer's
            // false. The binding then uses the new setting.
            this.cmbInvestor.BindControl();
            this.cmbInvestor.EditValueChanged -= new EventHandler(cmbInvestor_EditValueChanged);
            this.cmbInvestor.EditValueChanged += new EventHandler(cmbInvestor_EditValueChanged);
        }

        #endregion
        /// <summary>
        /// Runs on every investor change after construction. It rebuilds the label text from
        /// SelectedItem.UserID after the "Investor Name : " prefix and sets the tooltip to match.
        /// </summary>
        private void cmbInvestor_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.cmbInvestor.SelectedItem != null)
                {
                    // Names longer than 70 characters are cut to their first 70 characters,
                    // followed by "...", and the full name is put in the tooltip. A 75-character
                    // name shows 70 characters plus "...".
                    if (this.cmbInvestor.SelectedItem.UserID.Length > 70)
                    {
                        lblInvestorName.ToolTip = this.cmbInvestor.SelectedItem.UserID;
                        lblInvestorName.Text = "Investor Name : " + this.cmbInvestor.SelectedItem.UserID.Substring(0, 70) + "...";
                    }
                    else
                    {
                        // Clearing the tooltip for a short name stops an earlier long name from
                        // staying on as the tooltip.
                        lblInvestorName.ToolTip = null;
                        lblInvestorName.Text = "Investor Name : " + this.cmbInvestor.SelectedItem.UserID;
                    }
                }
                else
                {
                    // When the selection is cleared, the label text is emptied. The tooltip is not
                    // reset, so an earlier long name can remain as the tooltip.
                    lblInvestorName.Text = String.Empty;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, and the label keeps whatever text and
                // tooltip it already had.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #region [ Events ]
        /// <summary>
        /// One handler serves all eight navigation items. Besides real clicks, the constructor
        /// calls it directly and ProcessCmdKey reaches it through PerformClick.
        /// </summary>
        private void navBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            try
            {
                // The enclosing DockPanel is looked up once per click. Only its Text is changed,
                // to name the view now shown.
                Control dockPanel = CacheManager.CacheManager.FindControlParent(this, typeof(DockPanel));

                // HideControls hides every view in the panel before one is made visible, so
                // exactly one view is shown after a matched click. If no branch matches, or the
                // item is hidden, all views stay hidden.
                HideControls();
                // Links are matched by item Name, not by caption. Renaming a navigation item in
                // the designer silently breaks its branch.
                if (e.Link.Item.Name.Equals("navItemQueryOrderBook") && this.navItemQueryOrderBook.Visible)
                {
                    // Every branch passes Always, so the investor header is visible for every
                    // view. No other mode is used anywhere in this handler.
                    ShowHideLayouts(DevExpress.XtraLayout.Utils.LayoutVisibility.Always);
                    queryOrderBook.Visible = true;
                    // Select and Focus each run only when CanSelect or CanFocus is true. Both are
                    // false while the control or one of its parents is hidden or disabled.
                    if (queryOrderBook.CanSelect) queryOrderBook.Select();
                    if (queryOrderBook.CanFocus) queryOrderBook.Focus();
                    // dockPanel is the DockPanel found above this control. The test is on Parent
                    // rather than on dockPanel, so a parent chain without a DockPanel ends in the
                    // catch below, after the view has already been shown.
                    if (this.Parent != null) dockPanel.Text = "Reports - [Query Order Book]";
                }
                else if (e.Link.Item.Name.Equals("navItemQueryTradeBook") && this.navItemQueryTradeBook.Visible)
                {
                    ShowHideLayouts(DevExpress.XtraLayout.Utils.LayoutVisibility.Always);
                    queryTradeBook.Visible = true;
                    if (queryTradeBook.CanSelect) queryTradeBook.Select();
                    if (queryTradeBook.CanFocus) queryTradeBook.Focus();
                    if (this.Parent != null) dockPanel.Text = "Reports - [Query Trade Book]";
                }
                else if (e.Link.Item.Name.Equals("navItemStockStatement") && this.navItemStockStatement.Visible)
                {
                    ShowHideLayouts(DevExpress.XtraLayout.Utils.LayoutVisibility.Always);
                    stockStatement.Visible = true;
                    if (stockStatement.CanSelect) stockStatement.Select();
                    if (stockStatement.CanFocus) stockStatement.Focus();
                    if (this.Parent != null) dockPanel.Text = "Reports - [Stock Statement]";
                }
                else if (e.Link.Item.Name.Equals("navItemMarginStatement") && this.navItemMarginStatement.Visible)
                {
                    ShowHideLayouts(DevExpress.XtraLayout.Utils.LayoutVisibility.Always);
                    marginStatement.Visible = true;
                    if (marginStatement.CanSelect) marginStatement.Select();
                    if (marginStatement.CanFocus) marginStatement.Focus();
                    if (this.Parent != null) dockPanel.Text = "Reports - [Margin Statement]";
                }
                else if (e.Link.Item.Name.Equals("navItemEquityPossition") && this.navItemEquityPossition.Visible)
                {
                    ShowHideLayouts(DevExpress.XtraLayout.Utils.LayoutVisibility.Always);
                    this.equityPositions.Visible = true;
                    if (this.equityPositions.CanSelect) this.equityPositions.Select();
                    if (this.equityPositions.CanFocus) this.equityPositions.Focus();
                    if (this.Parent != null) dockPanel.Text = "Reports - [Equity Possition]";
                }
                else if (e.Link.Item.Name.Equals("navItemEquityDerivativePossition") && this.navItemEquityDerivativePossition.Visible)
                {
                    ShowHideLayouts(DevExpress.XtraLayout.Utils.LayoutVisibility.Always);
                    equityDerivPosition.Visible = true;
                    if (equityDerivPosition.CanSelect) equityDerivPosition.Select();
                    if (equityDerivPosition.CanFocus) equityDerivPosition.Focus();
                    if (this.Parent != null) dockPanel.Text = "Reports - [Equity Derivatives Position]";
                }
                else if (e.Link.Item.Name.Equals("navItemCurrencyPossition") && this.navItemCurrencyPossition.Visible)
                {
                    ShowHideLayouts(DevExpress.XtraLayout.Utils.LayoutVisibility.Always);
                    this.currencyPosition.Visible = true;
                    if (this.currencyPosition.CanSelect) this.currencyPosition.Select();
                    if (this.currencyPosition.CanFocus) this.currencyPosition.Focus();
                    if (this.Parent != null) dockPanel.Text = "Reports - [Currency Position]";
                }
                else if (e.Link.Item.Name.Equals("navItemCommodityPossition") && this.navItemCommodityPossition.Visible)
                {
                    ShowHideLayouts(DevExpress.XtraLayout.Utils.LayoutVisibility.Always);
                    this.commodityPosition.Visible = true;
                    if (this.commodityPosition.CanSelect) this.commodityPosition.Select();
                    if (this.commodityPosition.CanFocus) this.commodityPosition.Focus();
                    if (this.Parent != null) dockPanel.Text = "Reports - [Commodity Position]";
                }
            }
            catch (Exception ex)
            {
                // A failure anywhere, including the title update, is only logged. Views already
                // hidden or shown keep that state.
                Log4FenbeNor.LogError(ex.ToString());
            }

        }
        #endregion [ Events ]

        #region [ Private Methods ]
        /// <summary>
        /// Every child is forced to Fill docking before it is hidden, so whichever view is shown
        /// next takes up the whole panel.
        /// </summary>
        private void HideControls()
        {
            // Visits only controls currently in pnlMain. After construction these are the four
            // fixed views plus the enabled position views.
            foreach (Control c in pnlMain.Controls)
            {
                if (c.Dock != DockStyle.Fill)
                    c.Dock = DockStyle.Fill;
                c.Visible = false;
            }
        }
        /// <summary>
        /// ShowPanel only affects panels that have a Tag, showing the one whose Tag text equals the
        /// caption and hiding the others.
        /// </summary>
        private void ShowPanel(string caption)
        {
            foreach (Control c in pnlMain.Controls)
            {
                if (c is Panel || c is DevExpress.XtraEditors.XtraPanel)
                {
                    if (c.Tag != null)
                    {
                        c.Dock = DockStyle.Fill;
                        // Tag is turned into text with ToString and compared with ordinary string
                        // equality. The match is exact and case-sensitive, so a Tag of "stock"
                        // does not match a caption of "Stock".
                        c.Visible = c.Tag.ToString() == caption;
                    }
                }
            }
        }
        /// <summary>
        /// The four header items are toggled together between BeginUpdate and EndUpdate, so the
        /// layout is recalculated once. The finally block makes sure EndUpdate is always paired
        /// with BeginUpdate.
        /// </summary>
        private void ShowHideLayouts(DevExpress.XtraLayout.Utils.LayoutVisibility Mode)
        {
            // Every visibility change below is applied at once when EndUpdate runs.
            this.txLayoutControl1.BeginUpdate();
            try
            {
                this.layInvestor.Visibility = Mode;
                this.layInvName.Visibility = Mode;
                this.layEmpty.Visibility = Mode;
                this.layRefresh.Visibility = Mode;
             
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                this.txLayoutControl1.EndUpdate();
            }
        }
        #endregion [ Private Methods ]

        #region Shortcut Keys

        /// <summary>
        /// Each Ctrl+digit matches the hint text on its group or item. Ctrl+1 only expands the
        /// Options group. Ctrl+2 and Ctrl+7 both open the first Positions link. The item indexes
        /// follow the ItemLinks order in the designer, which differs from the Items order, so
        /// reordering links changes which view each shortcut opens.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Each test compares the whole keyData, so a shortcut fires only for Ctrl plus that
            // digit and no other modifier. Ctrl+Shift+1 matches none of them. The tests are
            // separate ifs, but at most one can be true for a given key.
            if (keyData == (Keys.Control | Keys.D1))
            {
                this.navGrpOptions.Expanded = true;
            }
            if (keyData == (Keys.Control | Keys.D2))
            {
                this.navBarPossitionGroup.Expanded = true;
                // ItemLinks keeps the link even when its item is hidden because the product is
                // disabled. The click then reaches navBarItem_LinkClicked, where the Visible check
                // stops it from showing anything.
                this.navBarPossitionGroup.ItemLinks[0].PerformClick();
            }
            if (keyData == (Keys.Control | Keys.D3))
            {
                this.navGrpOptions.Expanded = true;
                // The Options links are ordered order book, trade book, margin statement, stock
                // statement. Ctrl+3 clicks index 0, the order book.
                this.navGrpOptions.ItemLinks[0].PerformClick();
            }
            if (keyData == (Keys.Control | Keys.D4))
            { 
                this.navGrpOptions.Expanded = true;
                this.navGrpOptions.ItemLinks[1].PerformClick();
                
            }
            if (keyData == (Keys.Control | Keys.D5))
            {
                this.navGrpOptions.Expanded = true;
                // Index 2 of the Options links is the margin statement, so Ctrl+5 opens it. Ctrl+6
                // opens index 3, the stock statement.
                this.navGrpOptions.ItemLinks[2].PerformClick();
                
            }
            if (keyData == (Keys.Control | Keys.D6))
            {
                this.navGrpOptions.Expanded = true;
                this.navGrpOptions.ItemLinks[3].PerformClick();
            }
            if (keyData == (Keys.Control | Keys.D7))
            {
                this.navBarPossitionGroup.Expanded = true;
                this.navBarPossitionGroup.ItemLinks[0].PerformClick();
            }
            if (keyData == (Keys.Control | Keys.D8))
            {
                this.navBarPossitionGroup.Expanded = true;
                this.navBarPossitionGroup.ItemLinks[1].PerformClick();
            }
            if (keyData == (Keys.Control | Keys.D9))
            {
                this.navBarPossitionGroup.Expanded = true;
                // The Positions links are ordered equity, equity derivatives, currency, commodity.
                // Ctrl+9 clicks index 2, the currency link.
                this.navBarPossitionGroup.ItemLinks[2].PerformClick();
            }
            if (keyData == (Keys.Control | Keys.D0))
            {
                this.navBarPossitionGroup.Expanded = true;
                this.navBarPossitionGroup.ItemLinks[3].PerformClick();
            }
            // The key is always passed on to the base class, even when it was handled here, so
            // parent controls can still see the shortcut.
            return base.ProcessCmdKey(ref msg, keyData);
        }
   #endregion
   #region [ IPersistentWidget Members ]
        /// <summary>
        /// The IPersistentWidget methods below have empty bodies or return empty values, so calling
        /// them through the interface changes nothing on this panel or its views.
        /// </summary>
        public void InitializeControl()
        { }
        public void LoadInternalLayout(string FileName, params object[] Values)
        { }
        public void LoadInternalLayout(string FileName)
        { }
        public void ResetData()
        { }
        public void RestoreIDefaultGridLayout()
        { }
        public void SaveIGridLayout()
        { }
        public string SaveInternalLayout(params object[] Values)
        { return String.Empty; }
        public string SaveInternalLayout()
        { return String.Empty; }
        /// <summary>
        /// Always false: this widget reports that it offers no grid layout context menu.
        /// </summary>
        public bool ShowGridLayoutContextMenu
        { get { return false; } }
        /// <summary>
        /// This is a fixed class key used for persistence. The layout methods below do nothing and
        /// return empty text, so no state of this panel is saved through them.
        /// </summary>
        public string WidgetClassName
        { get { return "REPORTS"; } }
        public string WidgetClassUSymbol
        { get { return String.Empty; } }
        /// <summary>
        /// A plain stored value. It is not pushed to the child views, which took ActiveWSName from
        /// CacheManager during construction.
        /// </summary>
        public string WorkspaceName
        {
            get { return _wsName; }
            set { _wsName = value; }
        }
        /// <summary>
        /// UIMode and SyncLink are stored and returned unchanged. Nothing in this class acts on
        /// either value.
        /// </summary>
        public string UIMode
        {
            get { return _uiMode; }
            set { _uiMode = value; }
        }
        public string SyncLink
        {
            get { return _syncLink; }
            set { _syncLink = value; }
        }
   #endregion
    }
}
