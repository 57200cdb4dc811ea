/*
 * Builds the screens the ribbon form shows as panels in the active workspace document. Most Create
 * methods search that workspace for a panel with a fixed name. If one is found, they bring it
 * forward (resetting some of them) and return null. Otherwise they call a matching BaseControl
 * method that constructs the control, fills its dock, usually stamps the active workspace name,
 * restores optional XML layouts from CFG\Layout under the startup path and attaches the form's
 * handlers. A null result therefore means there is nothing new to host, and failures are logged
 * through Log4FenbeNor and not rethrown. ApplyTransactionBooksFilter separately picks an
 * instrument from shared cache state to filter a transaction book.
 */
using System;
using System.Linq;
using System.Media;
using FenbeNor.BaseControls;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using FenbeNor.Workspace;
using FenbeNor.BaseUI.DALVEVIK.Common;
using FenbeNor.BaseUI.Query;
using FenbeNor.BaseUI.Common;
using System.IO;
using FenbeNor.Graph.UI;
using FenbeNor.VersionControler;
using FenbeNor.CacheManager;
using FenbeNor.Strategy.BaseUI;

namespace FenbeNor.BaseUIManager
{
    public partial class ApplicationStartupForm : RibbonForm, IUIManager, IMessageFilter
    {
        #region Create Widgets

        /// <summary>
        /// Builds a market news control from a one-row news template, a news request and the click
        /// arguments. No panel lookup wraps it in this file, so each call yields a new control. If
        /// any step throws, the error is logged and whatever was built so far is returned: null if
        /// the constructor failed, or a control that was only partly configured if a later step
        /// failed.
        /// </summary>
        private MarketNews CreateMarketNewsBaseControl(ItemClickEventArgs e)
        {
            MarketNews objMarketNewsBaseControl = null;
            try
            {
                objMarketNewsBaseControl = new MarketNews(new System.ComponentModel.BindingList<BaseObject>() { new FenbeNor.ObjectFactory.MarketDetails.NewsInfo() }, new FenbeNor.ObjectFactory.MarketDetails.NewsInfo(), e);
                // The date part is DateTime's earliest day; with the HH:mm:ss mask set next, the
                // picker shows 09:30:00, so only the time of day is visible.
                objMarketNewsBaseControl.DTTimePicker.EditValue = new DateTime(1, 1, 1,9,30,0);
                objMarketNewsBaseControl.DTTimePicker.Properties.EditMask = "HH:mm:ss";
                // The DALVEVIK layout file takes precedence; the generic layout is used only when the
                // DALVEVIK file is absent, and with neither file the control keeps its designer layout.
                if (File.Exists(Application.StartupPath + @"\CFG\Layout\" + "MarketNews_Layout_DALVEVIK.xml"))
                {
                    objMarketNewsBaseControl.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + @"\CFG\Layout\" + "MarketNews_Layout_DALVEVIK.xml");
                }
                else if (File.Exists(Application.StartupPath + @"\CFG\Layout\" + "MarketNews_Layout.xml"))
                {
                    objMarketNewsBaseControl.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + @"\CFG\Layout\" + "MarketNews_Layout.xml");
                }
                // Fill docking makes the control take the whole hosting panel, and the workspace
                // name records which workspace was active when it was built.
                objMarketNewsBaseControl.Dock = DockStyle.Fill;
                objMarketNewsBaseControl.WorkspaceName = CacheManager.CacheManager.ActiveWSName;
                // Each handler is removed before it is added, so the control holds one
                // subscription even if this wiring runs again. Removing a delegate that was never
                // added changes nothing, so on a fresh control the removal is a no-op.
                objMarketNewsBaseControl.ProcessCompleted -= new System.ComponentModel.ProgressChangedEventHandler(MKTNews_ProcessCompleted);
                objMarketNewsBaseControl.ProcessCompleted += new System.ComponentModel.ProgressChangedEventHandler(MKTNews_ProcessCompleted);
                objMarketNewsBaseControl.OperationCompleted -= new OperationCompeled(MKTNews_OperationCompleted);
                objMarketNewsBaseControl.OperationCompleted += new OperationCompeled(MKTNews_OperationCompleted);
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return objMarketNewsBaseControl;
        }
        /// <summary>
        /// Filters a transaction book's local order view by one instrument. The instrument is
        /// chosen in priority order: the active symbol of a strip market depth, then the market
        /// watch selection, then the first entry of the local order book cache. A null book does
        /// nothing. The filter is still applied when all three sources come up empty, and in that
        /// case null is passed to ApplyFilterForLocalOrderBook.
        /// </summary>
        private void ApplyTransactionBooksFilter(TransactionBooks Book)
        {
            if (Book != null)
            {
                InstrumentMaster symbol = null;
                // Market depth is consulted only when an active workspace exists; without one, the
                // method goes straight to the cache fallbacks below.
                TxWorkspace txws = GetActiveWorkspaces();
                if (txws != null)
                {
                    StripMarketDepth msd = null;
                    //Get Market Depth From Floating Window
                    msd = this.GetFloatMarketDepth(typeof(StripMarketDepth)) as StripMarketDepth;
                    if (msd == null)
                    {
                        //Get Market Depth From Tabbed Window
                        msd = GetTabbedMarketDepth(typeof(StripMarketDepth)) as StripMarketDepth;
                    }
                    //Get Stock Master From Market Depth
                    if (msd != null)
                    {
                        string uniqueSymbol = msd.GetActiveSymbol();
                        // A symbol the depth reports but the instrument master lacks is treated
                        // like no symbol, so the search falls through to the market watch
                        // selection.
                        if (uniqueSymbol != null && CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(uniqueSymbol))
                        {
                            symbol = CacheManager.CacheManager.GetInstrumentMaster[uniqueSymbol];
                        }
                    }
                }
                //If symbol is not found from the market depth, then referring market watch selection
                if (symbol == null)
                {
                    symbol = CacheManager.CacheManager.MarketWatchSelectedItem;
                }
                //If symbol is still null, then most recently placed symbol should be retrived from local order cache
                if (symbol == null && CacheManager.CacheManager.GetLocalOrderBookCache != null && CacheManager.CacheManager.GetLocalOrderBookCache.Count > 0)
                {
                    string uniqueSymbol=CacheManager.CacheManager.GetLocalOrderBookCache[0].UniqueSymbol;
                    symbol = CacheManager.CacheManager.GetInstrumentMaster[uniqueSymbol];
                }
                Book.ApplyFilterForLocalOrderBook(symbol);
                // The shared flag is set to false after every filter, whatever instrument was
                // found, including none.
                CacheManager.CacheManager.IsLocalOrderBookFilterClosed = false;
            }
        }

        /// <summary>
        /// Opens the margin statement. A panel named MarginStatement that already exists in the
        /// active workspace is activated and reset, and null is returned so the caller adds
        /// nothing. Otherwise a new statement control is built. With no active document, or when an
        /// exception is logged here, the result is also null, because the assignment below is the
        /// last step that can run.
        /// </summary>
        private Control CreateMarginStatement(ItemClickEventArgs e)
        {
            Statement StockStatement = null;
            try
            {
                if (viewWorkspace.ActiveDocument != null && viewWorkspace.ActiveDocument.Control != null)
                {
                    DockPanel FindPanelRef = null;
                    // The as cast yields null when the active document's control is not a
                    // TxWorkspace, and that null is still passed to FindPanel.
                    TxWorkspace WorkSpace = viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    FindPanelRef = FindPanel(WorkSpace, "MarginStatement");
                    if (FindPanelRef != null)
                    {
                        ActivatePanel(FindPanelRef);
                        ResetBook(FindPanelRef);
                        return null;
                    }
                    else
                    {
                        StockStatement = CreateMarginStatementBaseControl(e);
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return StockStatement;
        }

        /// <summary>
        /// Builds the margin statement control from a detail template row and an accounting query
        /// request. It restores a body layout and a header layout only when their files exist,
        /// attaches the form's handlers for completion and for cash and margin links, and then
        /// invokes automatic refresh.
        /// </summary>
        private FenbeNor.BaseUI.Common.Statement CreateMarginStatementBaseControl(ItemClickEventArgs e)
        {
            Statement MarginStatement = null;
            try
            {
                MarginStatement = new Statement(new System.ComponentModel.BindingList<BaseObject>() { new FenbeNor.ObjectFactory.Accounting.MarginStatementDetailInfo() }, new FenbeNor.ObjectFactory.Accounting.AccoutingQueryRequest(), e);
                if (File.Exists(Application.StartupPath + @"\CFG\Layout\" + "MarginStatementLay_CA.xml"))
                {
                    MarginStatement.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + @"\CFG\Layout\" + "MarginStatementLay_CA.xml");
                }
                if (File.Exists(Application.StartupPath + @"\CFG\Layout\" + "MarginStatementHeaderLay.xml"))
                {
                    MarginStatement.StatementHeaderSettings(Application.StartupPath + @"\CFG\Layout\" + "MarginStatementHeaderLay.xml");
                }
                MarginStatement.Dock = DockStyle.Fill;
                MarginStatement.ProcessCompleted -= new System.ComponentModel.ProgressChangedEventHandler(ObjStatement_ProcessCompleted);
                MarginStatement.ProcessCompleted += new System.ComponentModel.ProgressChangedEventHandler(ObjStatement_ProcessCompleted);
                MarginStatement.CashLinkClicked -= new ItemClickEventHandler(ObjStatement_CashLinkClicked);
                MarginStatement.CashLinkClicked += new ItemClickEventHandler(ObjStatement_CashLinkClicked);
                MarginStatement.MarginLinksClicked -= new FenbeNor.ObjectFactory.WebPageRequested(ObjStatement_MarginLinksClicked);
                MarginStatement.MarginLinksClicked += new FenbeNor.ObjectFactory.WebPageRequested(ObjStatement_MarginLinksClicked);
                MarginStatement.InvokeAutoRefresh();
                // The show-margin button is clicked in code only when the ShowMargin application
                // setting is false; when it is true, the control keeps its own default state.
                if (!CacheManager.CacheManager.ApplicationSettings.ShowMargin)
                {
                    MarginStatement.PerformShowMarginClick();
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return MarginStatement;
        }

        /// <summary>
        /// Opens the CSE DSE market depth for the market watch selection. The panel name depends on
        /// the selection: with an instrument whose display name is ABC selected, the search is for
        /// CSE DSE Market Depth - ABC; with nothing selected, it is the bare title. A found panel
        /// is only activated, not reset, and null is returned.
        /// </summary>
        private Control CreateCSEDSEMarketDepth()
        {
            CseDseMarketDepth objCSEMD = null;
            try
            {
                if (viewWorkspace.ActiveDocument != null && viewWorkspace.ActiveDocument.Control != null)
                {
                    DockPanel FindPanelRef = null;
                    TxWorkspace WorkSpace = viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    // The selection comes from the shared cache, so the name searched for follows
                    // whatever instrument is selected in market watch at the moment of the call.
                    if (CacheManager.CacheManager.MarketWatchSelectedItem != null)
                    {
                        FindPanelRef = FindPanel(WorkSpace, "CSE DSE Market Depth" + " - " + CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.DisplayName);
                    }
                    else
                    {
                        FindPanelRef = FindPanel(WorkSpace, "CSE DSE Market Depth");
                    }
                    if (FindPanelRef != null)
                    {
                        ActivatePanel(FindPanelRef);
                        return null;
                    }
                    else
                    {
                        objCSEMD = CreateCSEDSEDepthBaseControl();
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return objCSEMD;
        }

        /// <summary>
        /// Builds the depth control around the current market watch selection when there is one, or
        /// an empty depth otherwise. The selection is read again here, separately from the read
        /// that chose the panel name.
        /// </summary>
        private CseDseMarketDepth CreateCSEDSEDepthBaseControl()
        {
            CseDseMarketDepth objCSEMD = null;
            try
            {
                if (CacheManager.CacheManager.MarketWatchSelectedItem != null)
                {
                    objCSEMD = new CseDseMarketDepth(CacheManager.CacheManager.MarketWatchSelectedItem);
                    objCSEMD.Dock = DockStyle.Fill;
                }
                else
                {
                    objCSEMD = new CseDseMarketDepth();
                    objCSEMD.Dock = DockStyle.Fill;
                    // The title is set only on this no-selection branch, and it is the same string
                    // as the bare name CreateCSEDSEMarketDepth searches for.
                    objCSEMD.Text = "CSE DSE Market Depth";
                }
                objCSEMD.OperationCompleted -= new OperationCompeled(UI_OperationCompleted);
                objCSEMD.OperationCompleted += new OperationCompeled(UI_OperationCompleted);
                objCSEMD.WorkspaceName = CacheManager.CacheManager.ActiveWSName;
                // The refresh is triggered only after OperationCompleted is subscribed, so
                // anything the refresh raises on that event reaches UI_OperationCompleted.
                objCSEMD.PerformRefreshClick();
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return objCSEMD;
        }

        /// <summary>
        /// Opens the stock statement. When an existing panel is found, it is activated and handed
        /// back through refPanel while null is returned. In every other case refPanel is left
        /// untouched, so the caller keeps its own value there. Unlike the margin statement, the
        /// found panel is not reset.
        /// </summary>
        private Control CreateStockStatement(ItemClickEventArgs e, ref DockPanel refPanel)
        {
            FenbeNor.BaseUI.Common.StockStatement StockStatement = null;
            try
            {
                if (viewWorkspace.ActiveDocument != null && viewWorkspace.ActiveDocument.Control != null)
                {
                    DockPanel FindPanelRef = null;
                    TxWorkspace WorkSpace = viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    FindPanelRef = FindPanel(WorkSpace, "StockStatement");
                    if (FindPanelRef != null)
                    {
                        ActivatePanel(FindPanelRef);
                        refPanel = FindPanelRef;
                        return null;
                    }
                    else
                    {
                        StockStatement = CreateStockStatementBaseControl(e);
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return StockStatement;
        }

        /// <summary>
        /// Opens stock transfer, activating and resetting an existing StockTransfer panel in the
        /// active workspace or building a new one.
        /// </summary>
        private Control CreateStockTrasfer(ItemClickEventArgs e)
        {
            FenbeNor.BaseUI.Common.StockTransfer objStockTransfer = null;
            try
            {
                if (viewWorkspace.ActiveDocument != null && viewWorkspace.ActiveDocument.Control != null)
                {
                    DockPanel FindPanelRef = null;
                    TxWorkspace WorkSpace = viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    FindPanelRef = FindPanel(WorkSpace, "StockTransfer");
                    if (FindPanelRef != null)
                    {
                        ActivatePanel(FindPanelRef);
                        ResetBook(FindPanelRef);
                        return null;
                    }
                    else
                    {
                        objStockTransfer = CreateStockTrasferBaseControl(e);
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return objStockTransfer;
        }

        /// <summary>
        /// Builds the stock statement from a detail template row and an accounting stock statement
        /// request. It restores an export and print header layout, one of two statement header
        /// layouts and a status-bar-less body layout, each only if its file exists. It then wires
        /// handlers for completion and for sell clicks.
        /// </summary>
        private FenbeNor.BaseUI.Common.StockStatement CreateStockStatementBaseControl(ItemClickEventArgs e)
        {
            FenbeNor.BaseUI.Common.StockStatement StockStatement = null;
            try
            {
                StockStatement = new FenbeNor.BaseUI.Common.StockStatement(new System.ComponentModel.BindingList<BaseObject>() { new FenbeNor.ObjectFactory.Accounting.StockStatementDetailInfo() }, new FenbeNor.ObjectFactory.Accounting.StockStatement(), e);
                if (File.Exists(Application.StartupPath + @"\CFG\Layout\" + "Exp_Prt_Header_Layout.xml"))
                {
                    StockStatement.HeaderorderBookSettings(Application.StartupPath + @"\CFG\Layout\" + "Exp_Prt_Header_Layout.xml");
                }
                // A non-investor gets the hierarchy header when that file exists. An investor, or
                // a non-investor whose hierarchy file is missing, falls to the groupless header,
                // and if that file is also missing no header layout is applied. Example:
                // IsInvestor true with both files present loads
                // GrouplessStatementHeaderLayout.xml.
                if (!CacheManager.CacheManager.IsInvestor && File.Exists(Application.StartupPath + @"\CFG\Layout\" + "StatementHeaderLayout_Hierarchy.xml"))
                {
                    StockStatement.StatementHeaderSettings(Application.StartupPath + @"\CFG\Layout\" + "StatementHeaderLayout_Hierarchy.xml");
                }
                else if (File.Exists(Application.StartupPath + @"\CFG\Layout\" + "GrouplessStatementHeaderLayout.xml"))
                {
                    StockStatement.StatementHeaderSettings(Application.StartupPath + @"\CFG\Layout\" + "GrouplessStatementHeaderLayout.xml");
                }

                if (File.Exists(Application.StartupPath + @"\CFG\Layout\" + "StockStatement_StatusBar_Less.xml"))
                {
                    // This body layout is applied through RestoreLayout on the statement itself,
                    // not through Layoutcontrol.RestoreLayoutFromXml as the news and margin
                    // widgets do.
                    StockStatement.RestoreLayout(Application.StartupPath + @"\CFG\Layout\" + "StockStatement_StatusBar_Less.xml");
                }
                StockStatement.Dock = DockStyle.Fill;
                StockStatement.WorkspaceName = CacheManager.CacheManager.ActiveWSName;
                StockStatement.ProcessCompleted -= new System.ComponentModel.ProgressChangedEventHandler(ObjStatement_ProcessCompleted);
                StockStatement.ProcessCompleted += new System.ComponentModel.ProgressChangedEventHandler(ObjStatement_ProcessCompleted);
                // Sell clicks raised by the statement are fed into MenuItemClick, so they take the
                // same path as the other item clicks routed there.
                StockStatement.StockSellClicked -= new ItemClickEventHandler(MenuItemClick);
                StockStatement.StockSellClicked += new ItemClickEventHandler(MenuItemClick);
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return StockStatement;
        }

        /// <summary>
        /// Builds the stock transfer control. It reuses the stock statement detail row as its
        /// template but queries with a stock detail request. It has a single statement header
        /// layout and no sell link, and it invokes auto refresh only after its completion handler
        /// is attached.
        /// </summary>
        private FenbeNor.BaseUI.Common.StockTransfer CreateStockTrasferBaseControl(ItemClickEventArgs e)
        {
            FenbeNor.BaseUI.Common.StockTransfer StockTransfer = null;
            try
            {
                StockTransfer = new FenbeNor.BaseUI.Common.StockTransfer(new System.ComponentModel.BindingList<BaseObject>() { new FenbeNor.ObjectFactory.Accounting.StockStatementDetailInfo() }, new FenbeNor.ObjectFactory.Accounting.StockDetailQuery(), e);
                if (File.Exists(Application.StartupPath + @"\CFG\Layout\" + "Exp_Prt_Header_Layout.xml"))
                {
                    StockTransfer.HeaderorderBookSettings(Application.StartupPath + @"\CFG\Layout\" + "Exp_Prt_Header_Layout.xml");
                }
                if (File.Exists(Application.StartupPath + @"\CFG\Layout\" + "StatementHeader.xml"))
                {
                    StockTransfer.StatementHeaderSettings(Application.StartupPath + @"\CFG\Layout\" + "StatementHeader.xml");
                }
                StockTransfer.Dock = DockStyle.Fill;
                StockTransfer.WorkspaceName = CacheManager.CacheManager.ActiveWSName;
                StockTransfer.ProcessCompleted -= new System.ComponentModel.ProgressChangedEventHandler(ObjStatement_ProcessCompleted);
                StockTransfer.ProcessCompleted += new System.ComponentModel.ProgressChangedEventHandler(ObjStatement_ProcessCompleted);
                StockTransfer.InvokeAutoRefresh();
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return StockTransfer;
        }

        /// <summary>
        /// Opens instrument selection, activating an existing InstrumentSelect panel or building
        /// one and giving it focus. If SetFocus throws, the exception is logged and the control
        /// that was already built is still returned.
        /// </summary>
        private Control CreateInstrumentSelect()
        {
            InstrumentSelect InstSltoObj = null;
            try
            {
                if (viewWorkspace.ActiveDocument != null && viewWorkspace.ActiveDocument.Control != null)
                {
                    DockPanel FindPanelRef = null;
                    TxWorkspace WorkSpace = viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    FindPanelRef = FindPanel(WorkSpace, "InstrumentSelect");
                    if (FindPanelRef != null)
                    {
                        ActivatePanel(FindPanelRef);
                        return null;
                    }
                    else
                    {
                        InstSltoObj = CreateInstrumentSelectBaseControl();
                        InstSltoObj.SetFocus();
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return InstSltoObj;
        }

        /// <summary>
        /// Opens instrument details, activating an existing InstrumentDetails panel without a
        /// reset, or building a new one from the click's sender and arguments.
        /// </summary>
        private Control CreateInstrumentDetails(object sender, ItemClickEventArgs e)
        {
            InstrumentDetails InstumentDtlsObj = null;
            try
            {
                if (viewWorkspace.ActiveDocument != null && viewWorkspace.ActiveDocument.Control != null)
                {
                    DockPanel FindPanelRef = null;
                    TxWorkspace WorkSpace = viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    FindPanelRef = FindPanel(WorkSpace, "InstrumentDetails");
                    if (FindPanelRef != null)
                    {
                        ActivatePanel(FindPanelRef);
                        return null;
                    }
                    else
                    {
                        InstumentDtlsObj = CreateInstrumentDetailsBaseControl(sender, e);
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return InstumentDtlsObj;
        }


        /// <summary>
        /// Opens time and sales the same way as instrument details, but a new control can come back
        /// null when the click has no tag and no market watch selection exists.
        /// </summary>
        private Control CreateTimeinSales(object sender, ItemClickEventArgs e)
        {
            TimeinSales timeinsalesObj = null;
            try
            {
                if (viewWorkspace.ActiveDocument != null && viewWorkspace.ActiveDocument.Control != null)
                {
                    DockPanel FindPanelRef = null;
                    TxWorkspace WorkSpace = viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    FindPanelRef = FindPanel(WorkSpace, "TimeinSales");
                    if (FindPanelRef != null)
                    {
                        ActivatePanel(FindPanelRef);
                        return null;
                    }
                    else
                    {
                        timeinsalesObj = CreateTimeinSalesBaseControl(sender, e);
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return timeinsalesObj;
        }

        /// <summary>
        /// Opens the circuit filter tracker, activating an existing CircuitFilterTracker panel or
        /// building a new one from the click arguments.
        /// </summary>
        private Control CreateCircuitFilterTracker(ItemClickEventArgs e)
        {
            CircuitFilterTracker CircuitFilterTrackerObj = null;
            try
            {
                if (viewWorkspace.ActiveDocument != null && viewWorkspace.ActiveDocument.Control != null)
                {
                    DockPanel FindPanelRef = null;
                    TxWorkspace WorkSpace = viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    FindPanelRef = FindPanel(WorkSpace, "CircuitFilterTracker");
                    if (FindPanelRef != null)
                    {
                        ActivatePanel(FindPanelRef);
                        return null;
                    }
                    else
                    {
                        CircuitFilterTrackerObj = CreateCircuitFilterTrackerBaseControl(e);
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return CircuitFilterTrackerObj;
        }

        /// <summary>
        /// Opens the trader limit view, activating an existing TraderLimit panel without a reset or
        /// building a new one.
        /// </summary>
        private Control CreateTraderLimit(ItemClickEventArgs e)
        {
            TraderLimit TraderLimitObj = null;
            try
            {
                if (viewWorkspace.ActiveDocument != null && viewWorkspace.ActiveDocument.Control != null)
                {
                    DockPanel FindPanelRef = null;
                    TxWorkspace WorkSpace = viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    FindPanelRef = FindPanel(WorkSpace, "TraderLimit");
                    if (FindPanelRef != null)
                    {
                        ActivatePanel(FindPanelRef);
                        return null;
                    }
                    else
                    {
                        TraderLimitObj = CreateTraderLimitBaseControl(e);
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return TraderLimitObj;
        }

        /// <summary>
        /// Opens pay-in and pay-out, whose control is a StockStatement. An existing panel named
        /// PayinPayout is activated and reset; otherwise a new one is built.
        /// </summary>
        private Control CreatePayInPayOut(ItemClickEventArgs e)
        {
            StockStatement objStockStatement = null;
            try
            {
                if (viewWorkspace.ActiveDocument != null && viewWorkspace.ActiveDocument.Control != null)
                {
                    DockPanel FindPanelRef = null;
                    TxWorkspace WorkSpace = viewWorkspace.ActiveDocument.Control as TxWorkspace;

                    FindPanelRef = FindPanel(WorkSpace, "PayinPayout");
                    if (FindPanelRef != null)
                    {
                        ActivatePanel(FindPanelRef);
                        ResetBook(FindPanelRef);
                        return null;
                    }
                    else
                    {
                        objStockStatement = CreatePayInPayOutBaseControl(e);
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return objStockStatement;
        }

        /// <summary>
        /// Opens the carry-forward query, activating and resetting an existing
        /// CtoDQueryCarryForward panel, or building a new one, which takes no click arguments.
        /// </summary>
        private Control CreateCtoDQueryCarryForward()
        {
            CtoDQueryCarryForward CtoDQueryCarryForwardCtrl = null;
            try
            {
                if (viewWorkspace.ActiveDocument != null && viewWorkspace.ActiveDocument.Control != null)
                {
                    DockPanel FindPanelRef = null;
                    TxWorkspace WorkSpace = viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    FindPanelRef = FindPanel(WorkSpace, "CtoDQueryCarryForward");
                    if (FindPanelRef != null)
                    {
                        ActivatePanel(FindPanelRef);
                        ResetBook(FindPanelRef);
                        return null;
                    }
                    else
                    {
                        CtoDQueryCarryForwardCtrl = CreateCtoDQueryCarryForwardBaseControl();
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return CtoDQueryCarryForwardCtrl;
        }

        /// <summary>
        /// Opens the shortcut key help. The panel name searched for is ShortcutKeys, not the
        /// control's type name ShortCutHelp.
        /// </summary>
        private Control CreateShortcutKeys()
        {
            ShortCutHelp SCHlpObj = null;
            try
            {
                if (viewWorkspace.ActiveDocument != null && viewWorkspace.ActiveDocument.Control != null)
                {
                    DockPanel FindPanelRef = null;
                    TxWorkspace WorkSpace = viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    FindPanelRef = FindPanel(WorkSpace, "ShortcutKeys");
                    if (FindPanelRef != null)
                    {
                        ActivatePanel(FindPanelRef);
                        return null;
                    }
                    else
                    {
                        SCHlpObj = CreateShortcutKeysBaseControl();
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return SCHlpObj;
        }

        /// <summary>
        /// Builds instrument details and picks the instrument. A tag on the clicked item wins and
        /// is cast to InstrumentMaster. Otherwise, for clicks whose sender is a TxBarManager or
        /// BarManager, the market watch selection is used. In every other case, the control is
        /// returned with no details loaded.
        /// </summary>
        private InstrumentDetails CreateInstrumentDetailsBaseControl(object sender, ItemClickEventArgs e)
        {
            InstrumentDetails InstumentDtlsObj = null;
            try
            {
                InstumentDtlsObj = new InstrumentDetails();
                InstumentDtlsObj.OperationCompleted -= new OperationCompeled(UI_OperationCompleted);
                InstumentDtlsObj.OperationCompleted += new OperationCompeled(UI_OperationCompleted);
                InstumentDtlsObj.Dock = DockStyle.Fill;
                if (e.Item.Tag != null)
                {
                    // A tag of any other type makes this cast throw; the exception is logged, and
                    // the control, already built and wired, is still returned without details.
                    InstumentDtlsObj.GetInstDetails((InstrumentMaster)(e.Item.Tag));
                }
                else if (sender is TxBarManager || sender is BarManager)
                {
                    // Unlike time and sales, a missing selection here still yields a control, just
                    // an empty one.
                    if (CacheManager.CacheManager.MarketWatchSelectedItem != null)
                        InstumentDtlsObj.GetInstDetails(CacheManager.CacheManager.MarketWatchSelectedItem);
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return InstumentDtlsObj;
        }
        /// <summary>
        /// Builds time and sales, choosing the instrument the same way instrument details does.
        /// </summary>
        private TimeinSales CreateTimeinSalesBaseControl(object sender, ItemClickEventArgs e)
        {
            TimeinSales timeinsalesObj = null;
            try
            {
                timeinsalesObj = new TimeinSales();
                timeinsalesObj.OperationCompleted -= new OperationCompeled(UI_OperationCompleted);
                timeinsalesObj.OperationCompleted += new OperationCompeled(UI_OperationCompleted);
                timeinsalesObj.Dock = DockStyle.Fill;
                if (e.Item.Tag != null)
                {
                    timeinsalesObj.GetInstDetails((InstrumentMaster)(e.Item.Tag));
                }
                else if (sender is TxBarManager || sender is BarManager)
                {
                    // With a bar-manager click and no selection, null is returned and the control
                    // just built is dropped, so the caller receives nothing to host.
                    if (CacheManager.CacheManager.MarketWatchSelectedItem != null)
                        timeinsalesObj.GetInstDetails(CacheManager.CacheManager.MarketWatchSelectedItem);
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return timeinsalesObj;
        }

        /// <summary>
        /// The reports hub: the query order and trade books, the stock and margin statements and
        /// the positions of the enabled products in one panel, each wired as its own screen is.
        /// </summary>
        private FenbeNor.BaseUI.Common.Reports CreateReports()
        {
            FenbeNor.BaseUI.Common.Reports ReportsHub = null;
            try
            {
                // The hub is built with its parameterless constructor; unlike the other widgets,
                // no dock style or workspace name is set on it here.
                ReportsHub = new FenbeNor.BaseUI.Common.Reports();
                ReportsHub.Text = "Reports";
                // Handlers are added without the remove-then-add step used elsewhere, because the
                // instance is brand new and none of the form's handlers can be on it yet.
                ReportsHub.QueryOrderBookProcessCompleted += QueryOB_ProcessCompleted;
                ReportsHub.QueryOrderBookOperationCompleted += UI_OperationCompleted;
                // Every book and position completion event shares QueryOB_ProcessCompleted, and
                // both statement completions share ObjStatement_ProcessCompleted, so each of those
                // handlers sees events from several reports.
                ReportsHub.QueryTradeBookProcessCompleted += QueryOB_ProcessCompleted;
                ReportsHub.StockStatementProcessCompleted += ObjStatement_ProcessCompleted;
                ReportsHub.StockSellClicked += MenuItemClick;
                ReportsHub.MarginStatementProcessCompleted += ObjStatement_ProcessCompleted;
                ReportsHub.CashLinkClicked += ObjStatement_CashLinkClicked;
                ReportsHub.MarginLinksClicked += ObjStatement_MarginLinksClicked;
                ReportsHub.EquityPossitionProcessCompleted += QueryOB_ProcessCompleted;
                // Position UI requests go to UI_OperationCompleted, the same handler the query
                // order book's operation-completed event uses.
                ReportsHub.EquityPossitionUIRequestRaised += UI_OperationCompleted;
                ReportsHub.EquityDerivativePossitionProcessCompleted += QueryOB_ProcessCompleted;
                ReportsHub.EquityDerivativePossitionUIRequestRaised += UI_OperationCompleted;
                ReportsHub.CurrencyPossitionProcessCompleted += QueryOB_ProcessCompleted;
                ReportsHub.CurrencyPossitionUIRequestRaised += UI_OperationCompleted;
                ReportsHub.CommodityPossitionProcessCompleted += QueryOB_ProcessCompleted;
                ReportsHub.CommodityPossitionUIRequestRaised += UI_OperationCompleted;
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return ReportsHub;
        }
        #endregion
    }
}
