using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010.Views;
using Dapfor.Net.Data;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Accounting;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.Utilities;
using FenbeNor.Workspace;

namespace FenbeNor.BaseUIManager
{
    using CacheManager = FenbeNor.CacheManager.CacheManager;
    using TransactionBooks = FenbeNor.BaseUI.Common.TransactionBooks;
    using CashStatement = FenbeNor.BaseUI.Common.CashStatement;
    using CashWithdrawal = FenbeNor.BaseUI.Common.CashWithdrawal;
    using Positions = FenbeNor.BaseUI.Market.Positions;
    using StripMarketDepth = FenbeNor.BaseUI.Common.StripMarketDepth;
    using TopNpage = FenbeNor.BaseUI.DALVEVIK.Market.TopNpage;
    using TranscationsQueryRequest = FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest;

    public partial class ApplicationStartupForm
    {
        #region Menu Dispatcher

        /// <summary>
        /// The one handler of every menu item: the ribbon and standard menu buttons (named by their
        /// MenuID), the workspace and market watch lists (named by the workspace or watch, tagged
        /// MNU_USER_DEFINED_WORKSPACE or MNU_USER_DEFINED_MARKETS), the sector buttons (MNU_ plus
        /// the sector) and the synthetic items the screens raise, whose Tag carries the order,
        /// instrument or request the screen acts on. Names with no screen are only logged.
        /// </summary>
        private void MenuItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (e == null || e.Item == null || string.IsNullOrEmpty(e.Item.Name))
                {
                    return;
                }

                string Name = e.Item.Name;
                string ListTag = e.Item.Tag as string;

                // Entries of the workspace list open (or bring forward) the workspace of their name.
                if (ListTag == "MNU_USER_DEFINED_WORKSPACE")
                {
                    OpenListedWorkspace(Name);
                    return;
                }
                // Entries of the market watch list open the watch of their name; the workspace
                // sub-menus that hold them carry the same tag and open nothing.
                if (ListTag == "MNU_USER_DEFINED_MARKETS" || ListTag == string.Empty)
                {
                    if (ListTag.Length > 0 && !(e.Item is BarSubItem))
                    {
                        OpenListedMarketwatch(Name);
                    }
                    return;
                }

                Log4FenbeNor.LogInformation("Menu Clicked : " + Name);
                DockPanel refPanel = null;
                Control control = null;

                switch (Name)
                {
                    #region Session
                    case "MNU_LOGON":
                        ShowLogon();
                        break;
                    case "MNU_LOGOFF":
                        // Closing the workspaces of a log off asks nothing; the logon screen comes
                        // back with the LOGOFFP reply. Its save skips the alerts once the flag is
                        // set, so they are saved first, as Exit's save does.
                        CacheManager.SaveAlertInformation();
                        CacheManager.LogoffRequested = true;
                        if (_processCompleted != null)
                        {
                            _processCompleted(new BaseObject(), "LOGOFFQ");
                        }
                        break;
                    case "MNU_Quit":
                        ProcessLogOff(true);
                        break;
                    case "MNU_CHANGEPWD":
                        CreateChangePassword(true);
                        break;
                    case "MNU_RECONNECT":
                        if (_processCompleted != null)
                        {
                            _processCompleted(new BaseObject(), "CONNECTAGAIN");
                        }
                        break;
                    case "MNU_PRICEFEEDRECONNECT":
                        if (_processCompleted != null)
                        {
                            _processCompleted(new BaseObject(), "PRICEFEEDRECONNECT");
                        }
                        break;
                    case "MNU_MASTERDWD":
                        if (_processCompleted != null)
                        {
                            _processCompleted(new BaseObject(), "MENUMASTERDWD");
                        }
                        break;
                    case "MNU_BACKUPTRADE":
                        if (_processCompleted != null)
                        {
                            _processCompleted(new BaseObject(), "MNU_BACKUPTRADE");
                        }
                        break;
                    case "MNU_WHATSNEW":
                        ShowWhatsNew(null, null, false);
                        break;
                    case "MNU_LOCK":
                        LockApplication();
                        break;
                    case "MNU_SLPGENPWD":
                        CreateSLPOperations();
                        break;
                    case "MNU_SLPCHGPWD":
                        CreateSLPChangePassword();
                        break;
                    #endregion

                    #region Workspace
                    case "MNU_NEW_WORKSPACE":
                        CreateNewWorkspace();
                        break;
                    case "MNU_SAVE_WORKSPACE":
                        SaveWorkspace_Click(sender, e);
                        break;
                    case "MNU_RENAME_WORKSPACE":
                        RenameWorkspace_Click(sender, e);
                        break;
                    case "MNU_DEL_WORKSPACE":
                        DeleteWorkspace_Click(sender, e);
                        break;
                    case "MNU_CLOSE_WORKSPACE":
                        if (viewWorkspace.ActiveDocument != null)
                        {
                            viewWorkspace.Controller.Close(viewWorkspace.ActiveDocument);
                        }
                        break;
                    #endregion

                    #region Market Watch
                    case "MNU_NEW_MARKETS":
                        if (CacheManager.ApplicationSettings.CreatePanelMarketwatch)
                        {
                            CreateNewPanelMarketwatch();
                        }
                        else
                        {
                            CreateNewMarketwatch();
                        }
                        break;
                    case "MNU_SME_MARKETS":
                        OpenPredefinedMarketwatch("SMEWATCH", GetSMEInstrumentMaster());
                        break;
                    case "MNU_SPOT_MARKETS":
                        OpenPredefinedMarketwatch("SPOTWATCH", GetSPOTInstrumentMaster());
                        break;
                    case "MNU_ATB_MARKETS":
                        OpenPredefinedMarketwatch("ATBWATCH", GetATBInstrumentMaster());
                        break;
                    case "MNU_DEBT_MARKETS":
                        OpenPredefinedMarketwatch("DEBTWATCH", GetAllDebtNormalBoardInstruments());
                        break;
                    case "MARKETWATCH_SAVEAS":
                        // A watch saved under a new name (Caption) joins the list and opens.
                        OpenListedMarketwatch(e.Item.Caption);
                        break;
                    case "MNU_SECTOR_WATCH":
                        // The sector statistics double-click names the sector in Tag.
                        if (ListTag != null)
                        {
                            OpenPredefinedMarketwatch(ListTag, SectorMWBindData(ListTag));
                        }
                        break;
                    case "MNU_ODDLOT_WATCH":
                        DockMenuControl(CreateOtherBoardMarketWatch(e, OtherMarket.Oddlot), OtherMarket.Oddlot.ToString(), TransPanel_ClosingPanel);
                        break;
                    case "MNU_BULK_WATCH":
                        DockMenuControl(CreateOtherBoardMarketWatch(e, OtherMarket.Bulk), OtherMarket.Bulk.ToString(), TransPanel_ClosingPanel);
                        break;
                    case "MNU_FOREIGN_WATCH":
                        DockMenuControl(CreateOtherBoardMarketWatch(e, OtherMarket.FRNEG), OtherMarket.FRNEG.ToString(), TransPanel_ClosingPanel);
                        break;
                    case "MNU_AUCTION_WATCH":
                        DockMenuControl(CreateOtherBoardMarketWatch(e, OtherMarket.Auction), OtherMarket.Auction.ToString(), TransPanel_ClosingPanel);
                        break;
                    #endregion

                    #region Market Information
                    case "MNU_MARKETDEPTH":
                        OpenMarketDepth((e.Item.Tag as InstrumentMaster) ?? CacheManager.MarketWatchSelectedItem);
                        break;
                    case "MNU_CSEDSEDEPTH":
                        DockMenuControl(CreateCSEDSEMarketDepth(), null);
                        break;
                    case "MNU_TIMEANDSALES":
                        DockMenuControl(CreateTimeinSales(sender, e), "TimeinSales");
                        break;
                    case "MNU_INSTRUMENTDETAILS":
                        DockMenuControl(CreateInstrumentDetails(sender, e), "InstrumentDetails");
                        break;
                    case "MNU_MARKETSTATISTICS":
                        if (FindMenuPanel("MarketStatistics", false) == null)
                        {
                            DockMenuControl(CreateMarketStatisticsBaseControl(), "MarketStatistics");
                        }
                        break;
                    case "MNU_SECTORSTATISTICS":
                        CreateIndexStatistics();
                        break;
                    case "MNU_CIRCUITFILTERTRACKER":
                        DockMenuControl(CreateCircuitFilterTracker(e), "CircuitFilterTracker");
                        break;
                    case "MNU_MARKETNEWS":
                        DockMenuControl(CreateMarketNews(e), "MarketNews");
                        break;
                    case "MNU_INSTRUMENTSELECT":
                        DockMenuControl(CreateInstrumentSelect(), "InstrumentSelect");
                        break;
                    case "MNU_MARKETPHASE":
                        CreateMarketPhase();
                        break;
                    case "MNU_PRICEGRAPH":
                    case "MNU_INDEXGRAPH":
                        OpenGraph(Name, (e.Item.Tag as InstrumentMaster) ?? CacheManager.MarketWatchSelectedItem);
                        break;
                    case "MNU_HISTORICALPRICEGRAPH":
                    case "MNU_HISTORICALINDEXGRAPH":
                        OpenHistoricalGraph(Name, CacheManager.MarketWatchSelectedItem);
                        break;
                    case "MNU_OPTIONCHAIN":
                        OpenOptionChain(CacheManager.MarketWatchSelectedItem);
                        break;
                    case "MNU_GAINER":
                        DockMenuControl(CreateGainer(), "GainerStatistics");
                        break;
                    case "MNU_LOSER":
                        DockMenuControl(CreateLoser(), "LoserStatistics");
                        break;
                    case "MNU_VOLUME":
                        DockMenuControl(CreateTopNVolume(), "VolumeStatistics");
                        break;
                    case "MNU_VALUE":
                        DockMenuControl(CreateTopNValue(), "ValueStatistics");
                        break;
                    case "MNU_TRADE":
                        DockMenuControl(CreateTopNTrade(), "TradeStatistics");
                        break;
                    case "MNU_TICKER":
                        ShowTickerPanel(!xtraTicker1.Visible);
                        break;
                    case "MNU_ROLLING_TICKER":
                        ShowRollingTickerPanel(!tickerTape1.Visible);
                        break;
                    case "MNU_TICKER_SETTINGS":
                        CreateMarketTickerPreferenceWindow();
                        break;
                    case "MNU_TICKER_CUSTOMISE":
                        CreateMarketTickerCustomiseWindow();
                        break;
                    case "MNU_TICKER_CLOSE":
                        ShowTickerPanel(false);
                        break;
                    case "MNU_ROLLING_TICKER_SETTINGS":
                        CreateTickerTapePreferenceWindow();
                        break;
                    case "MNU_ROLLING_TICKER_CUSTOMISE":
                        CreateTickerTapeCustomiseWindow();
                        break;
                    case "MNU_ROLLING_TICKER_CLOSE":
                        ShowRollingTickerPanel(false);
                        break;
                    case "MNU_TRADINGHOLIDAYS":
                    case "MNU_ONLINEFUNDSTRANSFER":
                        // Web pages named by the menu id in WebPageURL.xml.
                        ObjStatement_MarginLinksClicked(Name);
                        break;
                    #endregion

                    #region Order Entry
                    case "MNU_BUYORDERENTRY":
                        CreateTabbedOrderEntry(OrderVerb.BUY, "BUY");
                        break;
                    case "MNU_SELLORDERENTRY":
                        CreateTabbedOrderEntry(OrderVerb.SELL, "SELL");
                        break;
                    case "MNU_OTHERMARKETBUYORDERENTRY":
                        CreateOtherBoardTabbedOrderEntry(OrderVerb.BUY, "BUY");
                        break;
                    case "MNU_OTHERMARKETSELLORDERENTRY":
                        CreateOtherBoardTabbedOrderEntry(OrderVerb.SELL, "SELL");
                        break;
                    case "MNU_STOCKBUYORDERENTRY":
                    case "MNU_MTASBUYORDERENTRY":
                        // A holding of the stock statement or the "BUY|..." text of a chart.
                        CreateTabbedOrderEntry(OrderVerb.BUY, "BUY", e.Item.Tag);
                        break;
                    case "MNU_STOCKSELLORDERENTRY":
                    case "MNU_MTASSELLORDERENTRY":
                        CreateTabbedOrderEntry(OrderVerb.SELL, "SELL", e.Item.Tag);
                        break;
                    case "MNU_DEPTHORDERENTRY":
                        // The depth puts the side in the instrument's APITopic.
                        if (e.Item.Tag is InstrumentMaster && "SELL".Equals((e.Item.Tag as InstrumentMaster).APITopic))
                        {
                            CreateTabbedOrderEntry(OrderVerb.SELL, "SELL", e.Item.Tag);
                        }
                        else
                        {
                            CreateTabbedOrderEntry(OrderVerb.BUY, "BUY", e.Item.Tag);
                        }
                        break;
                    case "MNU_OCBUYORDERENTRY":
                        // The option chain's "+" and "-" (the sender is the row's option) open the
                        // quick order entry on it, as the positions' "+" and "-" keys do.
                        Widget_OnQuickOrderEntry(sender as BaseObject, "BUY", null, null);
                        break;
                    case "MNU_OCSELLORDERENTRY":
                        Widget_OnQuickOrderEntry(sender as BaseObject, "SELL", null, null);
                        break;
                    case "MNU_TRANSACTIONORDERENTRY":
                        OpenTransactionOrderEntry(e.Item.Tag as Orders, false);
                        break;
                    case "MNU_COPYTRANSACTIONORDERENTRY":
                        OpenTransactionOrderEntry(e.Item.Tag as Orders, true);
                        break;
                    case "MNU_MMORDERENTRY":
                        CreateMMOrderEntry();
                        break;
                    case "MNU_CANCELALL":
                        CreateBulkDelete();
                        break;
                    case "MNU_BULKORDERUPLOAD":
                        CreateBulkOrders(e.Item);
                        break;
                    case "MNU_BASKETCREATOR":
                        CreateBasketCreator();
                        break;
                    case "MNU_BASKETORDER":
                        CreateBasketOrder();
                        break;
                    case "MNU_POSITION_BUYORDERENTRY":
                        // A position's square off, its Tag the position.
                        OpenPositionOrderEntry(e.Item.Tag, "BUY", sender);
                        break;
                    case "MNU_POSITION_SELLORDERENTRY":
                        OpenPositionOrderEntry(e.Item.Tag, "SELL", sender);
                        break;
                    case "MNU_MARKETDEPTH_MM":
                    case "MNU_TRANSACTIONORDERENTRY_MM":
                        CreateMMOrderEntry(e.Item.Tag);
                        break;
                    #endregion

                    #region Books
                    case "MNU_LOCALORDERBOOK":
                        CreateFilteredLocalOrderBook(e);
                        break;
                    case "MNU_LOCALTRADEBOOK":
                        CreateFilteredLocalTradeBook(e);
                        break;
                    case "MNU_LOCALORDERBOOK_EQUITY":
                    case "MNU_LOCALORDERBOOK_DEBT":
                        // The book shows the orders of the product its menu id names.
                        if (FindMenuPanel(Name, false) == null)
                        {
                            DockMenuControl(CreateLocalOrderBookBaseControl(e), Name, TransPanel_ClosingPanel);
                        }
                        break;
                    case "MNU_LOCALTRADEBOOK_EQUITY":
                    case "MNU_LOCALTRADEBOOK_DEBT":
                        if (FindMenuPanel(Name, false) == null)
                        {
                            DockMenuControl(CreateLocalTradeBookBaseControl(e), Name, TransPanel_ClosingPanel);
                        }
                        break;
                    case "MNU_LOCALORDERBOOK_FILTER":
                        // The local book, opened or brought forward, filtered to the instrument in use.
                        CreateFilteredLocalOrderBook(new ItemClickEventArgs(new BarButtonItem { Name = "MNU_LOCALORDERBOOK" }, null));
                        break;
                    case "MNU_LOCALTRADEBOOK_FILTER":
                        CreateFilteredLocalTradeBook(new ItemClickEventArgs(new BarButtonItem { Name = "MNU_LOCALTRADEBOOK" }, null));
                        break;
                    case "MNU_SPEADORDERBOOK":
                        if (FindMenuPanel("SpreadOrderBook", false) == null)
                        {
                            DockMenuControl(CreateLocalOrderBookBaseControl(e), "SpreadOrderBook", TransPanel_ClosingPanel);
                        }
                        break;
                    case "MNU_QUERYORDERBOOK":
                        OpenQueryBook("QueryOrderBook", () => CreateQueryOrderBookBaseControl(e));
                        break;
                    case "MNU_DEALERQUERYORDERBOOK":
                        OpenQueryBook("DealerQueryOrderBook", () => CreateQueryOrderBookBaseControl(e));
                        break;
                    case "MNU_QUERYSPREADORDERBOOK":
                        OpenQueryBook("QuerySpreadOrderBook", () => CreateQueryOrderBookBaseControl(e));
                        break;
                    case "MNU_QUERYORDERBOOK_MM":
                        OpenQueryBook("MMQueryOrderBook", () => CreateMMQueryOrderBookBaseControl(e));
                        break;
                    case "MNU_QUERYTRADEBOOK":
                        DockMenuControl(CreateQueryTradeBook(e), "QueryTradeBook", TransPanel_ClosingPanel);
                        break;
                    case "MNU_QUERYTRADEBOOK_MM":
                        DockMenuControl(CreateMMQueryTradeBook(e), "MMQueryTradeBook", TransPanel_ClosingPanel);
                        break;
                    case "MNU_SOR_QUERYORDERBOOK":
                    case "MNU_SOR_QUERYTRADEBOOK":
                        OpenRoutedBook(e);
                        break;
                    case "MNU_TRADES_CANCELLATION":
                        OpenQueryBook("TradesCancellation", () => CreateQueryTradeBookBaseControl(e));
                        break;
                    #endregion

                    #region Positions and Statements
                    case "MNU_TRADEPOSITION":
                        if (FindMenuPanel("TradePosition", true) == null)
                        {
                            DockMenuControl(CreateLocalTradePositionBaseControl(e), "TradePosition", TransPanel_ClosingPanel);
                        }
                        break;
                    case "MNU_EQUITYPOSITIONS":
                        DockMenuControl(CreateEquityPosition(e), "EquityPosition", TransPanel_ClosingPanel);
                        break;
                    case "POSBULKCONVERT":
                        OpenConvertToDelivery(sender as Positions, e.Item.Tag as System.Collections.Generic.List<BaseObject>);
                        break;
                    case "MNU_DEBTPOSITIONS":
                    case "MNU_EQUITYDERIVATIVEPOSITION":
                    case "MNU_CURRENCYDERIVATIVEPOSITION":
                    case "MNU_COMMODITYDERIVATIVEPOSITION":
                        // The positions control takes its product from the menu id.
                        if (FindMenuPanel(Name, true) == null)
                        {
                            DockMenuControl(CreateEquityPositionBaseControl(e), Name, TransPanel_ClosingPanel);
                        }
                        break;
                    case "MNU_ORDERSUMMARY":
                        DockMenuControl(CreateOrderPositionSummary(e), "UIMaster_OrderPositionSummary", TransPanel_ClosingPanel);
                        break;
                    case "MNU_ORDERSUMMARY_INV":
                        DockMenuControl(CreateOrderPositionInvSummary(e), "UIMaster_OrderPositionInvSummary", TransPanel_ClosingPanel);
                        break;
                    case "MNU_EQUITYMARGINS":
                        // A margin statement link names the investor and product in Tag.
                        control = CreateEquityMargin(e, ref refPanel);
                        DockMenuControl(control, "UIMaster_EquityMargins", TransPanel_ClosingPanel);
                        if (e.Item.Tag != null)
                        {
                            SetInvestorID(refPanel, control, e.Item.Tag);
                        }
                        break;
                    case "MNU_DEBTMARGINS":
                        if (FindMenuPanel("UIMaster_DebtMargins", true) == null)
                        {
                            DockMenuControl(CreateEquityMarginBaseControl(e), "UIMaster_DebtMargins", TransPanel_ClosingPanel);
                        }
                        break;
                    case "MNU_EQUITYDERIVATIVEMARGINS":
                        OpenDerivativeMargins("EQUITY");
                        break;
                    case "MNU_CURRENCYDERIVATIVEMARGINS":
                        OpenDerivativeMargins("CURRENCY");
                        break;
                    case "MNU_COMMODITYDERIVATIVEMARGINS":
                        OpenDerivativeMargins("COMMODITY");
                        break;
                    case "MNU_STOCK":
                        control = CreateStockStatement(e, ref refPanel);
                        DockMenuControl(control, "StockStatement", TransPanel_ClosingPanel);
                        if (e.Item.Tag != null)
                        {
                            SetInvestorID(refPanel, control, e.Item.Tag);
                        }
                        break;
                    case "MNU_STOCK_EQUITY":
                    case "MNU_STOCK_DEBT":
                        // The statement lists the holdings of the product its menu id names.
                        if (FindMenuPanel(Name, true) == null)
                        {
                            DockMenuControl(CreateStockStatementBaseControl(e), Name, TransPanel_ClosingPanel);
                        }
                        break;
                    case "MNU_REPORTS":
                        if (FindMenuPanel("Reports", false) == null)
                        {
                            DockMenuControl(CreateReports(), "Reports", TransPanel_ClosingPanel);
                        }
                        break;
                    case "MNU_CASH":
                        if (FindMenuPanel("CashStatement", true) == null)
                        {
                            DockMenuControl(CreateCashStatementBaseControl(e), "CashStatement", TransPanel_ClosingPanel);
                        }
                        break;
                    case "MNU_CASHWITHDRAWAL":
                        // The cash links of the statements name the investor in Tag.
                        refPanel = FindMenuPanel("CashWithdrawal", e.Item.Tag == null);
                        if (refPanel == null)
                        {
                            control = CreateCashWithdrawalBaseControl(e);
                            DockMenuControl(control, "CashWithdrawal", TransPanel_ClosingPanel);
                        }
                        if (e.Item.Tag != null)
                        {
                            SetInvestorID(refPanel, control, e.Item.Tag);
                        }
                        break;
                    case "MNU_MARGINSUMMARY":
                        DockMenuControl(CreateMarginStatement(e), "MarginStatement", TransPanel_ClosingPanel);
                        break;
                    case "MNU_PAYINPAYOUT":
                        DockMenuControl(CreatePayInPayOut(e), "PayinPayout", TransPanel_ClosingPanel);
                        break;
                    case "MNU_STOCKTRANSFER":
                        DockMenuControl(CreateStockTrasfer(e), "StockTransfer", TransPanel_ClosingPanel);
                        break;
                    case "MNU_TRADERLIMIT":
                        DockMenuControl(CreateTraderLimit(e), "TraderLimit");
                        break;
                    case "CTODQUERYCARRYFORWARD":
                        DockMenuControl(CreateCtoDQueryCarryForward(), "CtoDQueryCarryForward");
                        break;
                    case "MNU_INVESTORMAPPINGDETAILS":
                        if (FindMenuPanel("InvestorMappingDetails", true) == null)
                        {
                            DockMenuControl(CreateInvestorMappingDetails(e), "InvestorMappingDetails", TransPanel_ClosingPanel);
                        }
                        break;
                    #endregion

                    #region Analysis
                    case "MNU_MTAS_HISTORICALCHART":
                        DockMenuControl(CreateMtasHistchart(e), "MTAS_HISTORICALCHART", ClosingPanel);
                        break;
                    case "MNU_MTAS_STREAMCHART":
                        DockMenuControl(CreateMtasStreamchart(e), "MTAS_STREAMCHART", ClosingPanel);
                        break;
                    case "MNU_MTAS_STOCK_VS_INDEX":
                        // The panel keeps the chart's own caption, the key its closing removes.
                        DockMenuControl(CreateMtasStockVsIndex(e), null, ClosingPanel);
                        break;
                    case "MNU_MTAS_COMPARECHART":
                        DockMenuControl(CreateMtasComparechart(e), "MTAS_COMPARECHART", ClosingPanel);
                        break;
                    case "MNU_MTAS_PREFERENCES":
                        ShowMtasPreferences(e);
                        break;
                    case "MNU_MTAS_GAINERS_LOSERS":
                        if (FindMenuPanel("MTAS_GAINERS_LOSERS", false) == null)
                        {
                            DockMenuControl(new FenbeNor.Graph.UI.GainersLosers { WorkspaceName = CacheManager.ActiveWSName }, "MTAS_GAINERS_LOSERS");
                        }
                        break;
                    case "MNU_MTAS_PRICE_SHOCKERS":
                        DockMenuControl(CreateMtasPriceShockers(e), "MTAS_PRICE_SHOCKERS");
                        break;
                    case "MNU_MTAS_VOLUME_SHOCKERS":
                        DockMenuControl(CreateMtasVolumeShockers(e), "MTAS_VOLUME_SHOCKERS");
                        break;
                    case "MNU_MTAS_ONLY_BUYERS_SELLERS":
                        DockMenuControl(CreateMtasBuyerSeller(e), "MTAS_ONLY_BUYERS_SELLERS");
                        break;
                    case "MNU_MTAS_INDEX_DATA":
                        DockMenuControl(CreateMtasIndexData(e), "MTAS_INDEX_DATA");
                        break;
                    case "MNU_MTAS_ACTIVE_VOLUME_VALUE":
                        DockMenuControl(CreateMtasActiveVolumeValue(), "MTAS_ACTIVE_VOLUME_VALUE");
                        break;
                    case "STRATEGYFINDER":
                        DockMenuControl(CreateStrategyFinder(), "StrategyFinder");
                        break;
                    case "STRATEGYVIEWER":
                        DockMenuControl(CreateStrategyViewer(), "StrategyViewer");
                        break;
                    case "STRATEGYPAYOFFVIEWER":
                        StrategyFinder_PayoffViewerClicked(null);
                        break;
                    case "STRATEGYORDERBOOK":
                        DockMenuControl(CreateStrategyOrderBook(), WorkspaceControlName.StrategyOrderBook.ToString());
                        break;
                    case "TRACKSTRATEGY":
                        DockMenuControl(CreateTrackStrategy(), WorkspaceControlName.TrackStrategy.ToString());
                        break;
                    case "MNU_OPTIONCALCULATOR":
                        // The strategy finder sends the strategy it prices as the sender.
                        OpenOptionCalculator(sender);
                        break;
                    case "MNU_OPTIONPRICINGCALCULATOR":
                    case "MNU_OPTIONVOLATILITYCALCULATOR":
                        // The strategy finder sends the strategy it prices as the sender.
                        OpenOptionPricingCalculator(Name == "MNU_OPTIONVOLATILITYCALCULATOR", sender);
                        break;
                    #endregion

                    #region Investments
                    case "MNU_IPOWATCH":
                        DockMenuControl(CreateIPOWatch(), "IPOWatch");
                        break;
                    case "IPO_MARKETDEPTH":
                        DockMenuControl(CreateIPOMarketDepth(), "IPOMarketDepth");
                        break;
                    case "MNU_IPOORDERADD":
                    case "MNU_IPOBUYORDERENTRY":
                        OpenIPOOrderEntry();
                        break;
                    case "MNU_NAVWATCH":
                        DockMenuControl(CreateNAVWatch(), "NAVWatch");
                        break;
                    case "MNU_MFORDERENTRY":
                    case "MNU_MFWATCHORDERENTRY":
                        // The NAV watch names its scheme in Tag.
                        DockMenuControl(CreateMFOrderEntry(e.Item.Tag as MFInstrumentMaster), "MFOrderEntry");
                        break;
                    case "MNU_IPOORDERBOOK":
                    case "MNU_MFORDERBOOK":
                    case "MNU_MFSYSTEMATICORDERBOOK":
                    case "MNU_MFHOLDING":
                        OpenInvestmentBook(e);
                        break;
                    case "MNU_MFDPHOLDINGSBOOK":
                        DockMenuControl(CreateStockStatementBaseControl(e), "MFDPHoldings", TransPanel_ClosingPanel);
                        break;
                    #endregion

                    #region Tools
                    // Each list opens under the type its messages are stored under: the orders'
                    // and alerts' messages (Information), errors and refusals (Status), the
                    // requests' log (SystemInfoInDetail) and the market's news (MarketNews).
                    case "MNU_EXCHANGECONFIRM":
                        CreatePanelMessageCenter(MessgeCenterType.Information);
                        break;
                    case "MNU_MSGCENTERMARKETNEWS":
                        CreatePanelMessageCenter(MessgeCenterType.MarketNews);
                        break;
                    case "MNU_ALERT":
                        CreatePanelMessageCenter(MessgeCenterType.Status);
                        break;
                    case "MNU_GOTXLOG":
                        CreatePanelMessageCenter(MessgeCenterType.SystemInfoInDetail);
                        break;
                    case "MNU_MNU_MESSAGECENTER":
                        CreateLogViewer(MessgeCenterType.Information);
                        break;
                    case "MNU_STATUSBAR":
                        ShowHideStatusBar();
                        break;
                    case "MNU_ALERTSETTINGS":
                        DockMenuControl(CreateMarketAlerts(), "UIMaster_AlertSettings");
                        break;
                    case "MNU_SHORTCUTKEYS":
                        DockMenuControl(CreateShortcutKeys(), "ShortcutKeys");
                        break;
                    case "MNU_APPLICATIONSETTINGS":
                        CreateApplicationSettings();
                        break;
                    case "MNU_RESPONSECODES":
                        CreateResponseCodeWindow();
                        break;
                    case "MNU_ABOUT":
                        CreateAboutWindow();
                        break;
                    case "MNU_REGISTRATIONINFO":
                        CreateRegisterInfoWindow();
                        break;
                    case "MNU_ABOUTWORKSPACE":
                        CreateAboutWorkspace();
                        break;
                    #endregion

                    default:
                        // The sector buttons are named "MNU_" plus the sector.
                        if (Name.StartsWith("MNU_") && CacheManager.SectorInstrumentList.ContainsKey(Name.Substring(4)))
                        {
                            OpenPredefinedMarketwatch(Name.Substring(4), SectorMWBindData(Name.Substring(4)));
                        }
                        else
                        {
                            Log4FenbeNor.LogInformation("No screen for the menu : " + Name);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Docks a screen the menu built as a book of the active workspace, named and placed by
        /// its UI master entry. A null control (a panel already open was brought forward, or
        /// nothing could be built) docks nothing.
        /// </summary>
        private DockPanel DockMenuControl(Control Item, string PanelName, DockPanelCancelEventHandler ClosingPanelHandler = null)
        {
            DockPanel panel = null;
            try
            {
                TxWorkspace workspace = GetActiveWorkspaces();
                if (Item == null || workspace == null)
                {
                    return null;
                }
                Item.Dock = DockStyle.Fill;
                panel = workspace.CreateBook(Item.Text, Item, ControlLocation.Default);
                if (panel != null)
                {
                    if (ClosingPanelHandler != null)
                    {
                        panel.ClosingPanel -= ClosingPanelHandler;
                        panel.ClosingPanel += ClosingPanelHandler;
                    }
                    if (PanelName != null)
                    {
                        SetPanelParams(panel, PanelName);
                    }
                    ResetPanelLocation(panel);
                    CacheManager.IsWorkSpaceChanged = true;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return panel;
        }

        /// <summary>
        /// Brings forward the panel of that name in the active workspace, refreshing a book when
        /// asked; null when there is none.
        /// </summary>
        private DockPanel FindMenuPanel(string PanelName, bool Reset)
        {
            DockPanel panel = null;
            TxWorkspace workspace = GetActiveWorkspaces();
            if (workspace != null)
            {
                panel = FindPanel(workspace, PanelName);
                if (panel != null)
                {
                    ActivatePanel(panel);
                    if (Reset)
                    {
                        ResetBook(panel);
                    }
                }
            }
            return panel;
        }

        /// <summary>
        /// A query book opens on today's date, and so does one brought forward again.
        /// </summary>
        private void OpenQueryBook(string PanelName, Func<TransactionBooks> Create)
        {
            DockPanel panel = FindMenuPanel(PanelName, false);
            if (panel != null)
            {
                ResetTransactionBookDate(panel, DateTime.Now);
                return;
            }
            if (GetActiveWorkspaces() == null)
            {
                return;
            }
            TransactionBooks book = Create();
            if (book != null)
            {
                ResetTransactionBookDate(book, DateTime.Now);
                DockMenuControl(book, PanelName, TransPanel_ClosingPanel);
            }
        }

        /// <summary>
        /// The workspace is brought forward when it is open, else opened.
        /// </summary>
        private void OpenListedWorkspace(string WorkspaceName)
        {
            foreach (BaseDocument document in viewWorkspace.Documents)
            {
                if (document.Caption == WorkspaceName)
                {
                    viewWorkspace.Controller.Activate(document);
                    return;
                }
            }
            OpenWorkspace(WorkspaceName);
        }

        /// <summary>
        /// A saved watch opens from the data file of the active workspace, as a panel or a tab as
        /// the settings choose.
        /// </summary>
        private void OpenListedMarketwatch(string WatchName)
        {
            if (CacheManager.ApplicationSettings.CreatePanelMarketwatch)
            {
                CreatePanelMarketwatch(WatchName);
            }
            else
            {
                OpenMarketwatchControl(WatchName, CacheManager.GetActiveWSPath + "Marketwatches\\" + CacheManager.ActiveWSName + "\\" + WatchName + "_DATA.xml");
            }
        }

        /// <summary>
        /// The board and sector watches: a panel fills itself by its name, a tab is given the
        /// instruments.
        /// </summary>
        private void OpenPredefinedMarketwatch(string WatchName, ThreadSafeBindingList<InstrumentMaster> Instruments)
        {
            if (CacheManager.ApplicationSettings.CreatePanelMarketwatch)
            {
                CreatePanelMarketwatch(WatchName);
            }
            else
            {
                OpenMarketwatchControl(WatchName, Instruments);
            }
        }

        /// <summary>
        /// An order of a book opens in the order entry of its board: the other-board entry when
        /// one is kept for the order's board, else the normal one.
        /// </summary>
        private void OpenTransactionOrderEntry(Orders Order, bool IsCopyOrder)
        {
            if (Order == null)
            {
                return;
            }
            OrderVerb side = "SELL".Equals(Order.Side) ? OrderVerb.SELL : OrderVerb.BUY;
            string key = Order.ExDestination + "_" + Order.Product + "_" + (Order.BoardID ?? string.Empty).ToUpper();
            if (CacheManager.OrderEntry.ContainsKey(key) && CacheManager.OrderEntry[key] is FenbeNor.BaseUI.DALVEVIK.Common.OtherBoardOrderEntry)
            {
                CreateOtherBoardTabbedOrderEntry(side, Order.Side, Order, IsCopyOrder, IsCopyOrder);
            }
            else
            {
                CreateTabbedOrderEntry(side, Order.Side, Order, IsCopyOrder, IsCopyOrder);
            }
        }

        /// <summary>
        /// The depth of an instrument already shown in a depth panel brings that panel forward;
        /// any other opens a depth strip on it, set up as a restored one is.
        /// </summary>
        private void OpenMarketDepth(InstrumentMaster Instrument)
        {
            TxWorkspace workspace = GetActiveWorkspaces();
            if (workspace == null)
            {
                return;
            }
            if (Instrument != null)
            {
                DockPanel panel = FindMarketDepthPanel(workspace, Instrument.StockItemData.UniqueSymbol);
                if (panel != null)
                {
                    ActivatePanel(panel);
                    return;
                }
            }
            StripMarketDepth depth = new StripMarketDepth(Instrument, false);
            depth.Name = "MarketDepth";
            depth.ScriptEvent -= ObjMktWatch_ScriptEvent;
            depth.ScriptEvent += ObjMktWatch_ScriptEvent;
            depth.OperationCompleted -= UI_OperationCompleted;
            depth.OperationCompleted += UI_OperationCompleted;
            depth.TransactionOrderClicked -= MenuItemClick;
            depth.TransactionOrderClicked += MenuItemClick;
            depth.UnLoadScripts -= UnLoadScripts;
            depth.UnLoadScripts += UnLoadScripts;
            depth.DepthInstrumentDetailsClicked -= MenuItemClick;
            depth.DepthInstrumentDetailsClicked += MenuItemClick;
            depth.OnQuickOrderEntry -= Widget_OnQuickOrderEntry;
            depth.OnQuickOrderEntry += Widget_OnQuickOrderEntry;
            if (Instrument != null)
            {
                depth.CreateDepthStrib(Instrument.StockItemData.UniqueSymbol);
            }
            depth.WorkspaceName = CacheManager.ActiveWSName;
            depth.ExpandColapseDetailsSetion(false);
            DockMenuControl(depth, null, Depth_ClosingPanel);
        }

        /// <summary>
        /// The intraday price or index graph of the instrument, set up as a restored one is.
        /// </summary>
        private void OpenGraph(string MenuName, InstrumentMaster Instrument)
        {
            if (Instrument == null || GetActiveWorkspaces() == null)
            {
                return;
            }
            if (MenuName == "MNU_PRICEGRAPH")
            {
                FenbeNor.BaseUI.Market.StockGraph graph = new FenbeNor.BaseUI.Market.StockGraph(true, false);
                graph.Name = "StockGraph";
                graph.ScriptEvent -= ObjMktWatch_ScriptEvent;
                graph.ScriptEvent += ObjMktWatch_ScriptEvent;
                graph.UnLoadScripts -= UnLoadScripts;
                graph.UnLoadScripts += UnLoadScripts;
                if (CacheManager.PriceGraphInitialDataSource == "TIMEINSALES")
                {
                    graph.OperationCompleted -= UI_OperationCompleted;
                    graph.OperationCompleted += UI_OperationCompleted;
                }
                // "SYMBOL~SYMBOL", as a saved graph is listed, opens the symbol's tab selected.
                graph.CreateStockGraphStrip(Instrument.StockItemData.UniqueSymbol + "~" + Instrument.StockItemData.UniqueSymbol);
                graph.WorkspaceName = CacheManager.ActiveWSName;
                graph.EntireDayGraph -= StockGraph_EntireDayGraph;
                graph.EntireDayGraph += StockGraph_EntireDayGraph;
                DockMenuControl(graph, null);
            }
            else
            {
                FenbeNor.BaseUI.Market.WebGraph graph = new FenbeNor.BaseUI.Market.WebGraph(false, true);
                graph.Name = "IndexGraph";
                graph.EntireDayIndexGraph -= StockGraph_EntireDayIndexGraph;
                graph.EntireDayIndexGraph += StockGraph_EntireDayIndexGraph;
                graph.CreateStockGraphStrip(Instrument.StockItemData.UniqueSymbol);
                graph.WorkspaceName = CacheManager.ActiveWSName;
                DockMenuControl(graph, null);
            }
        }

        /// <summary>
        /// The margins of the derivative positions of one product, as a restored EQUITY_MARGINS
        /// panel is built.
        /// </summary>
        private void OpenDerivativeMargins(string Product)
        {
            string panelName = Product + "_MARGINS";
            if (GetActiveWorkspaces() == null || FindMenuPanel(panelName, false) != null)
            {
                return;
            }
            FenbeNor.BaseUI.Common.DerivativeMargins margins = new FenbeNor.BaseUI.Common.DerivativeMargins(Product);
            margins.OperationCompleted -= UI_OperationCompleted;
            margins.OperationCompleted += UI_OperationCompleted;
            DockMenuControl(margins, panelName, TransPanel_ClosingPanel);
        }

        /// <summary>
        /// The option calculator; a strategy of the strategy finder is priced in it.
        /// </summary>
        private void OpenOptionCalculator(object StrategyData)
        {
            if (GetActiveWorkspaces() == null)
            {
                return;
            }
            DockPanel panel = FindMenuPanel("OPTIONCALCULATOR", false);
            FenbeNor.BaseUI.Common.OptionCalc calculator = null;
            if (panel != null)
            {
                calculator = panel.ControlContainer.Controls[0] as FenbeNor.BaseUI.Common.OptionCalc;
            }
            else
            {
                calculator = new FenbeNor.BaseUI.Common.OptionCalc();
                DockMenuControl(calculator, "OPTIONCALCULATOR");
            }
            if (calculator != null && StrategyData != null)
            {
                calculator.StrategyFinderDataToBind(StrategyData);
            }
        }

        #endregion

        #region Create Widgets called by the menu and the workspace

        /// <summary>
        /// Creates the query order book, as the query trade book is created; UID "true" shows it
        /// split.
        /// </summary>
        private TransactionBooks CreateQueryOrderBookBaseControl(ItemClickEventArgs e, string UID = null)
        {
            TransactionBooks CT = null;
            try
            {
                CT = new TransactionBooks(new BindingList<BaseObject>(), new TranscationsQueryRequest(), e);
                if (UID != null)
                {
                    bool Showsplit;
                    bool.TryParse(UID, out Showsplit);
                    if (Showsplit)
                    {
                        CT.ChangeCheckStatus(Showsplit | CacheManager.ApplicationSettings.ShowSplitBook);
                    }
                }
                if (File.Exists(Application.StartupPath + @"\CFG\Layout\QueryOrderBook_Header.xml"))
                {
                    CT.RestoreOrderBookHeader(Application.StartupPath + @"\CFG\Layout\QueryOrderBook_Header.xml");
                }
                if (File.Exists(Application.StartupPath + @"\CFG\Layout\QueryOrderBook_Layout.xml"))
                {
                    CT.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + @"\CFG\Layout\QueryOrderBook_Layout.xml");
                }
                CT.Dock = DockStyle.Fill;
                CT.WorkspaceName = CacheManager.ActiveWSName;
                CT.ProcessCompleted -= QueryOB_ProcessCompleted;
                CT.ProcessCompleted += QueryOB_ProcessCompleted; //For WARNING
                // Orders of the book are modified and cancelled from it, as in the local order
                // book.
                CT.OperationCompleted -= UI_OperationCompleted;
                CT.OperationCompleted += UI_OperationCompleted;
                CT.TransactionOrderClicked -= MenuItemClick;
                CT.TransactionOrderClicked += MenuItemClick;
                CT.InvokeAutoRefresh();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return CT;
        }

        private TransactionBooks CreateMMQueryOrderBookBaseControl(ItemClickEventArgs e)
        {
            TransactionBooks CT = null;
            try
            {
                CT = new TransactionBooks(new BindingList<BaseObject>(), new TranscationsQueryRequest(), e);
                if (File.Exists(Application.StartupPath + @"\CFG\Layout\QueryOrderBook_Layout.xml"))
                {
                    CT.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + @"\CFG\Layout\QueryOrderBook_Layout.xml");
                }
                if (File.Exists(Application.StartupPath + @"\CFG\Layout\QueryOrderBook_Header.xml"))
                {
                    CT.RestoreOrderBookHeader(Application.StartupPath + @"\CFG\Layout\QueryOrderBook_Header.xml");
                }
                CT.Dock = DockStyle.Fill;
                CT.WorkspaceName = CacheManager.ActiveWSName;
                CT.ProcessCompleted -= QueryOB_ProcessCompleted;
                CT.ProcessCompleted += QueryOB_ProcessCompleted; //For WARNING
                // Its orders open in the market making order entry.
                CT.OperationCompleted -= UI_OperationCompleted;
                CT.OperationCompleted += UI_OperationCompleted;
                CT.TransactionOrderClicked -= MenuItemClick;
                CT.TransactionOrderClicked += MenuItemClick;
                CT.InvokeAutoRefresh();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return CT;
        }

        private CashStatement CreateCashStatementBaseControl(ItemClickEventArgs e)
        {
            CashStatement ObjCash = null;
            try
            {
                ObjCash = new CashStatement(new BindingList<BaseObject>(), new AccoutingQueryRequest(), e);
                if (!CacheManager.IsInvestor && File.Exists(Application.StartupPath + @"\CFG\Layout\" + "StatementHeaderLayout_Hierarchy.xml"))
                {
                    ObjCash.StatementHeaderSettings(Application.StartupPath + @"\CFG\Layout\" + "StatementHeaderLayout_Hierarchy.xml");
                }
                else if (File.Exists(Application.StartupPath + @"\CFG\Layout\" + "GrouplessStatementHeaderLayout.xml"))
                {
                    ObjCash.StatementHeaderSettings(Application.StartupPath + @"\CFG\Layout\" + "GrouplessStatementHeaderLayout.xml");
                }
                if (File.Exists(Application.StartupPath + @"\CFG\Layout\" + "CashStatement_StatusBar_Less.xml"))
                {
                    ObjCash.RestoreLayout(Application.StartupPath + @"\CFG\Layout\" + "CashStatement_StatusBar_Less.xml");
                }
                ObjCash.Dock = DockStyle.Fill;
                ObjCash.WorkspaceName = CacheManager.ActiveWSName;
                ObjCash.ProcessCompleted -= new ProgressChangedEventHandler(ObjStatement_ProcessCompleted);
                ObjCash.ProcessCompleted += new ProgressChangedEventHandler(ObjStatement_ProcessCompleted);
                // The free cash link opens the cash withdrawal through the menu.
                ObjCash.CashLinkClicked -= new ItemClickEventHandler(ObjCash_CashLinkClicked);
                ObjCash.CashLinkClicked += new ItemClickEventHandler(ObjCash_CashLinkClicked);
                ObjCash.InvokeAutoRefresh();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ObjCash;
        }

        private CashWithdrawal CreateCashWithdrawalBaseControl(ItemClickEventArgs e)
        {
            CashWithdrawal ObjCashWithdrawal = null;
            try
            {
                ObjCashWithdrawal = new CashWithdrawal(new BindingList<BaseObject>(), new AccoutingQueryRequest(), e);
                if (File.Exists(Application.StartupPath + @"\CFG\Layout\" + "StatementHeader.xml"))
                {
                    ObjCashWithdrawal.StatementHeaderSettings(Application.StartupPath + @"\CFG\Layout\" + "StatementHeader.xml");
                }
                ObjCashWithdrawal.Dock = DockStyle.Fill;
                ObjCashWithdrawal.ProcessCompleted -= new ProgressChangedEventHandler(ObjStatement_ProcessCompleted);
                ObjCashWithdrawal.ProcessCompleted += new ProgressChangedEventHandler(ObjStatement_ProcessCompleted);
                // The withdrawal request itself goes out through OperationCompleted.
                ObjCashWithdrawal.OperationCompleted -= new OperationCompeled(UI_OperationCompleted);
                ObjCashWithdrawal.OperationCompleted += new OperationCompeled(UI_OperationCompleted);
                ObjCashWithdrawal.OnButtonClick -= new ButtonClick(ObjCashQuery_OnButtonClick);
                ObjCashWithdrawal.OnButtonClick += new ButtonClick(ObjCashQuery_OnButtonClick);
                ObjCashWithdrawal.InvokeAutoRefresh();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ObjCashWithdrawal;
        }

        /// <summary>
        /// The investors mapped to the dealer, asked for as the statements are.
        /// </summary>
        private Control CreateInvestorMappingDetails(ItemClickEventArgs e)
        {
            FenbeNor.BaseUI.Common.InvestorMappingDetails details = new FenbeNor.BaseUI.Common.InvestorMappingDetails(new BindingList<BaseObject>(), new AccoutingQueryRequest(), e);
            details.ProcessCompleted -= ObjStatement_ProcessCompleted;
            details.ProcessCompleted += ObjStatement_ProcessCompleted;
            details.InvokeAutoRefresh();
            return details;
        }

        /// <summary>
        /// Builds the market statistics page with all five top lists and asks for them.
        /// </summary>
        private TopNpage CreateMarketStatisticsBaseControl()
        {
            TopNpage ObjMktStat = null;
            try
            {
                ObjMktStat = new TopNpage(true, true, true, true, true);
                ObjMktStat.Dock = DockStyle.Fill;
                ObjMktStat.WorkspaceName = CacheManager.ActiveWSName;
                // A refresh or a change of the All/Index options asks for the lists again.
                ObjMktStat.OnRefreshClicked -= new ButtonClick(TopTen_OnRefreshClicked);
                ObjMktStat.OnRefreshClicked += new ButtonClick(TopTen_OnRefreshClicked);
                ObjMktStat.OnOptionChanged -= new ButtonClick(TopTen_OnRefreshClicked);
                ObjMktStat.OnOptionChanged += new ButtonClick(TopTen_OnRefreshClicked);
                TopTen_OpeningRequest();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ObjMktStat;
        }

        private Positions CreateLocalTradePositionBaseControl(ItemClickEventArgs e)
        {
            Positions CT = null;
            try
            {
                CT = new Positions(new BindingList<BaseObject>(), new TranscationsQueryRequest(), e);
                if (File.Exists(Application.StartupPath + @"\CFG\Layout\LocalTradePositionLay.xml"))
                {
                    CT.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + @"\CFG\Layout\LocalTradePositionLay.xml");
                }
                if (File.Exists(Application.StartupPath + @"\CFG\Layout\Positions_NonSplit.xml"))
                {
                    CT.HeaderorderBookSettings(Application.StartupPath + @"\CFG\Layout\Positions_NonSplit.xml");
                }
                CT.Dock = DockStyle.Fill;
                CT.WorkspaceName = CacheManager.ActiveWSName;
                CT.ProcessCompleted -= QueryOB_ProcessCompleted;
                CT.ProcessCompleted += QueryOB_ProcessCompleted;//For WARNING
                CT.UIRequestRaised -= UI_OperationCompleted;
                CT.UIRequestRaised += UI_OperationCompleted;
                CT.InvokeAutoRefresh();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return CT;
        }

        /// <summary>
        /// Builds a live chart of the selected market watch row, as the historical chart is
        /// built. Null is returned when there is no selection, when the board type is not "NR"
        /// (after a warning), when the exchange is unknown, or when no more live charts may open.
        /// </summary>
        private FenbeNor.Graph.UI.AxStreamGraph CreateMtasStreamchartBaseControl(ItemClickEventArgs e)
        {
            FenbeNor.Graph.UI.AxStreamGraph ofrm = null;
            try
            {
                InstrumentMaster _marketWatchSelectedItem = CacheManager.MarketWatchSelectedItem;
                if (_marketWatchSelectedItem == null)
                {
                    return null;
                }
                if (!_marketWatchSelectedItem.StockItemData.BoardType.Equals("NR"))
                {
                    CacheManager.CustomMessageBox.Show(this, InstrumentDisclaimer[0],
                                                         InstrumentDisclaimer[1],
                                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return null;
                }
                FenbenorEnum market = CacheManager.GetExchangeByAPIValue(_marketWatchSelectedItem.StockItemData.ExDestination);
                if (market == null)
                {
                    market = CacheManager.GetExchangeByDisplayValue(_marketWatchSelectedItem.StockItemData.ExDestination);
                }
                if (market == null)
                {
                    return null;
                }
                FenbenorEnum _Product = CacheManager.GetProduct(market.DisplayString, _marketWatchSelectedItem.StockItemData.Product);
                // The live prices come over the stream handler, started once as the payoff viewer
                // starts it for its stream chart.
                if (FenbeNor.DataLayer.StreamHandler.WebInteractiveContext == null && !FenbeNor.DataLayer.StreamHandler.initstreamHandler(
                    FenbeNor.Graph.Utilities.Commons.HandlerParams.StreamUserCode, FenbeNor.Graph.Utilities.Commons.HandlerParams.StreamSession, CacheManager.MtasHttpParams))
                {
                    return null;
                }

                ofrm = new FenbeNor.Graph.UI.AxStreamGraph();
                ofrm.WorkspaceName = CacheManager.ActiveWSName;
                ofrm.WsKey = ofrm.WorkspaceName;
                ofrm.Dock = DockStyle.Fill;
                ofrm.Width = 600;
                ofrm.Height = 400;
                if (!FenbeNor.Graph.UI.StreamCharting.MakeChart.InitNewChartForm(ofrm.WsKey))
                {
                    ofrm.Dispose();
                    return null;
                }

                // The chart reads its RATE request from the streaming parameters and the '|'
                // fields of its tag: request, exchange, product, symbol, rate type, records, days,
                // last date, last time, volume type, device, then the series.
                string symbol = _marketWatchSelectedItem.StockItemData.UniqueSymbolAPI;
                FenbeNor.Graph.UI.StreamCharting.StreamingParams.WsKey = ofrm.WsKey;
                FenbeNor.Graph.UI.StreamCharting.StreamingParams.Symbol = symbol;
                FenbeNor.Graph.UI.StreamCharting.StreamingParams.UniqueSymbol = symbol;
                FenbeNor.Graph.UI.StreamCharting.StreamingParams.Exchange = market.APIValue;
                FenbeNor.Graph.UI.StreamCharting.StreamingParams.Product = _Product.DisplayString;
                // The chart subscribes to the stream with these once the RATE reply is in, which
                // can be before its Load copies them from the streaming parameters.
                ofrm.UniqueSymbol = symbol;
                ofrm.Exchange = market.APIValue;
                ofrm.Product = _Product.DisplayString;
                FenbeNor.Graph.UI.StreamCharting.MakeChart.StreamAxChartTagText = string.Join("|", new object[] { "RATE", market.APIValue,
                    _Product.DisplayString, symbol, "1", "0", "1", "0", "0", FenbeNor.Graph.Utilities.Preferences.ChartParams.VolumeDisplayType, "AW",
                    FenbeNor.Graph.Utilities.Preferences.ChartParams.SeriesType, FenbeNor.Graph.Utilities.Preferences.ChartParams.SeriesTypeInfo,
                    FenbeNor.Graph.Utilities.Preferences.ChartParams.PriceLine });
                ofrm.OpenChart(null, null);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ofrm;
        }

        #endregion
    }
}
