/*
 * Builds the WinForms control that a dock panel or widget should host, chosen by a control-type
 * string, and returns it to the caller. GetUIControl runs the string through a long series of
 * independent checks. The matching block creates the control, either through a Create…BaseControl
 * helper or a direct constructor, docks it to fill, and attaches the form's event handlers. Many
 * blocks also pick a collapsed or expanded layout XML file from CFG\Layout under the startup
 * folder, depending on Widget.UIMode. Any exception is logged rather than thrown, and the method
 * returns null when no block matches.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.Interfaces;
using DevExpress.XtraBars.Ribbon;
using System.IO;
using DevExpress.XtraNavBar;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars;
using DevExpress.XtraLayout.Utils;
using FenbeNor.BaseUI.DALVEVIK.Common;
using FenbeNor.BaseUI.Common;
using FenbeNor.BaseUI;
using FenbeNor.BaseUI.DALVEVIK.Market;
using FenbeNor.BaseUI.DALVEVIK;
using FenbeNor.BaseUI.Query;
using FenbeNor.BaseUI.Market;
using DevExpress.XtraSplashScreen;
using FenbeNor.Strategies.CacheManager;
using FenbeNor.Graph.Utilities;
using System.Security;
using System.Security.Cryptography;
using FenbeNor.Utilities;
using System.Runtime.InteropServices;
using FenbeNor.UIFocusHelper;
using FenbeNor.ObjectFactory;
using FenbeNor.VersionControler;
using FenbeNor.CustomEditors;
using FenbeNor.Graph.UI;
using FenbeNor.DataLayer;
using TransactionBooks = FenbeNor.BaseUI.Common.TransactionBooks;
using CashStatement = FenbeNor.BaseUI.Common.CashStatement;
using StockStatement = FenbeNor.BaseUI.Common.StockStatement;
using Statement = FenbeNor.BaseUI.Common.Statement;
using Margins = FenbeNor.BaseUI.Common.Margins;
using InstrumentDetails = FenbeNor.BaseUI.Common.InstrumentDetails;
using Positions = FenbeNor.BaseUI.Market.Positions;
using StockGraph = FenbeNor.BaseUI.Market.StockGraph;
using WebGraph = FenbeNor.BaseUI.Market.WebGraph;
using MarketNews = FenbeNor.BaseUI.Query.MarketNews;

namespace FenbeNor.BaseUIManager
{
    public partial class ApplicationStartupForm : IMessageFilter, IUIManager
    {
        #region To return UI controls
        
        #region To return UI controls
        /// <summary>
        /// To Return UI controls
        /// </summary>
        /// <param name="ControlType">Pass Control Type</param>
        /// <param name="UID">PASS UID</param>
        /// <param name="Panel"></param>
        /// <param name="WorkspaceName"></param>
        /// <returns>UIControl</returns>
        public Control GetUIControl(string ControlType, string UID, DockPanel Panel = null, string WorkspaceName = null, WidgetDetails Widget=null)
        {
            // Only the matching block assigns this. Each block tests a different literal, so at
            // most one block normally runs. An unknown type such as "FOO" matches nothing, and
            // null is returned.
            Control rControl = null;
            // One try covers the whole dispatch. If anything throws, the catch at the end logs it
            // and the method returns whatever rControl held at that moment. That is null if the
            // throw came before assignment, or the partly configured control if it came after.
            try
            {
                // The parent's move and resize events are hooked only when a panel is given; a
                // null Panel skips this block.
                if (Panel != null)
                {
                // Removing a handler first and then adding it keeps exactly one subscription, even
                // when the same panel passes through here many times, because removing a handler
                // that is not attached does nothing. The same remove-then-add pattern is used for
                // every event wired in this method.
                Panel.Parent.LocationChanged -= _panel_LocationChanged;
                Panel.Parent.LocationChanged += _panel_LocationChanged;
                Panel.Parent.SizeChanged -= _panel_SizeChanged;
                Panel.Parent.SizeChanged += _panel_SizeChanged;
                }

                // A throwaway bar item and click-args pair stand in for a menu click. Builders
                // that take an ItemClickEventArgs can then be reused here, with the requested type
                // carried in e.Item.Name.
                BarButtonItem objButtonItem = new BarButtonItem();
                ItemClickEventArgs e = new ItemClickEventArgs(objButtonItem, null);
                // Some blocks below overwrite this name before calling their builder, which
                // normalises alias control types to one menu name.
                e.Item.Name = ControlType;
                // Each request is logged before dispatch, including unknown types. A null
                // ControlType is logged too, and then throws at the first instance Equals call
                // that gets evaluated. The outer catch handles that throw.
                Log4FenbeNor.LogInformation("Get UI Control : " + ControlType);

                #region Marketwatch
                // All three conditions must hold. When the setting is off or UID is null, nothing
                // else matches "MARKETWATCH", so the call returns null. Because && short-circuits,
                // ControlType is not examined at all while the setting is off.
                if (CacheManager.CacheManager.ApplicationSettings.CreatePanelMarketwatch && ControlType.Equals("MARKETWATCH") && UID != null)
                {
                    // This is the only block that passes the WorkspaceName parameter on. Other
                    // blocks that set a workspace read CacheManager.ActiveWSName instead.
                    rControl = CreatePanelMarketwatchControl(UID, WorkspaceName);
                    rControl.Dock = DockStyle.Fill;
                    if (Panel != null)
                    {
                    // Marketwatch panels get their own closing handler and a dock-manager
                    // popup-menu handler, instead of the shared close subscription the other
                    // blocks use. Both are wired only when a panel exists.
                    Panel.ClosingPanel -= new DockPanelCancelEventHandler(pnlWatch_ClosingPanel);
                    Panel.ClosingPanel += new DockPanelCancelEventHandler(pnlWatch_ClosingPanel);
                    Panel.DockManager.PopupMenuShowing -= new PopupMenuShowingEventHandler(DockManager_PopupMenuShowing);
                    Panel.DockManager.PopupMenuShowing += new PopupMenuShowingEventHandler(DockManager_PopupMenuShowing);
                    }

                    // Only the exact, case-sensitive text "HeaderCollapsed" selects the collapsed
                    // layout. A null Widget, a null UIMode or any other value falls to the
                    // expanded branch. This same test is repeated in every block below that
                    // handles header modes.
                    if (Widget != null && Widget.UIMode != null && Widget.UIMode == "HeaderCollapsed")
                    {
                        // The panel's custom header is set up before the file check. It is
                        // therefore applied even when the layout file is missing.
                        CreatePanelCustomCountrol(Panel, true);
                        // The layout is restored only when the file exists. If it is missing, the
                        // control keeps the layout it was built with, and UIMode and SyncLink are
                        // not assigned at all. Every layout branch below follows this rule.
                        if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\Marketwatch_Layout_HeaderMinimized.xml"))
                        {
                            ((SplitMarketWatch)rControl).Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\Marketwatch_Layout_HeaderMinimized.xml");
                            ((SplitMarketWatch)rControl).UIMode = "HeaderCollapsed";
                            ((SplitMarketWatch)rControl).SyncLink = Widget.SyncLink;
                        }
                    }
                    else
                    {
                        // In this expanded branch Widget may still be null; SyncLink is then
                        // left unset.
                        CreatePanelCustomCountrol(Panel, false);
                        // The expanded branch uses a separate file from the collapsed one. Writing
                        // a layout for one mode therefore never affects the other.
                        if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\Marketwatch_Layout.xml"))
                        {
                            ((SplitMarketWatch)rControl).Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\Marketwatch_Layout.xml");
                            ((SplitMarketWatch)rControl).UIMode = "HeaderExpanded";
                            if (Widget != null) ((SplitMarketWatch)rControl).SyncLink = Widget.SyncLink;
                        }
                    }



                }
                #endregion

                #region For Other Board Marketwatch
                // UID must be the text of an OtherMarket member name. For this type there is no
                // fallback when UID is null; the block is skipped and null is returned.
                if (ControlType.Equals("OTHERBOARDMARKETWATCH") && UID != null)
                {
                    // Enum.Parse is case-sensitive and also accepts numeric text. A name that is
                    // not an OtherMarket member throws ArgumentException, which the outer catch
                    // logs, and null is returned. The raw UID string, not the parsed value, is
                    // then passed to SetActiveBoard.
                    rControl = CreateOtherBoardMarketwatchControl(null, (OtherMarket)Enum.Parse(typeof(OtherMarket), UID));
                    rControl.Dock = DockStyle.Fill;
                    (rControl as OtherBoardMarketWatch).SetActiveBoard(UID);
                    // This shared helper attaches the close handling used by most account and
                    // order views. It is called even when Panel is null.
                    SubscribePanelCloseEvent(Panel);
                }
                #endregion

              
                #region For Query Order Book
                // The query order book is one of the few builders that receives UID as well as the
                // synthetic click args.
                if (ControlType.Equals("MNU_QUERYORDERBOOK"))
                {
                    // The cast to TransactionBooks in both layout branches below requires the
                    // builder to return that type. Any other type throws InvalidCastException,
                    // which the outer catch logs.
                    rControl = CreateQueryOrderBookBaseControl(e, UID);
                    rControl.Dock = DockStyle.Fill;
                    SubscribePanelCloseEvent(Panel);
                    // Unlike the local order and trade books, neither branch of the query order
                    // book copies a SyncLink from the widget.
                    if (Widget != null && Widget.UIMode != null && Widget.UIMode == "HeaderCollapsed")
                    {                       
                        CreatePanelCustomCountrol(Panel, true);
                        if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\QueryOrderBook_HeaderMinimized.xml"))
                        {
                            ((TransactionBooks)rControl).Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\QueryOrderBook_HeaderMinimized.xml");
                            ((TransactionBooks)rControl).UIMode = "HeaderCollapsed";
                        }
                    }
                    else
                    {
                        CreatePanelCustomCountrol(Panel, false);
                        if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\QueryOrderBook_Layout.xml"))
                        {
                            ((TransactionBooks)rControl).Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\QueryOrderBook_Layout.xml");
                            ((TransactionBooks)rControl).UIMode = "HeaderExpanded";
                        }
                    }
                }
                #endregion
                #region For MM - Query Order Book
                // The MM variant ignores UID and has no header-mode or layout handling. It only
                // docks the control and hooks panel close.
                if (ControlType.Equals("MNU_QUERYORDERBOOK_MM"))
                {
                    rControl = CreateMMQueryOrderBookBaseControl(e);
                    rControl.Dock = DockStyle.Fill;
                    SubscribePanelCloseEvent(Panel);
                }
                #endregion

                #region for Market Depth

                // The market depth block has its own inner try. A failure while building or wiring
                // is logged here, so the remaining steps still run. Those steps are the assignment
                // to rControl and the Depth_ClosingPanel hook.
                if (ControlType.Equals("MARKETDEPTH"))
                {
                    // This stays null when UID is null. In that case rControl becomes null, but
                    // the close handler is still attached to a given panel.
                    StripMarketDepth objMktWatch = null;
                    // Exceptions here stop the remaining configuration of objMktWatch. Whatever
                    // instance was already created is still returned below.
                    try
                    {
                        if (UID != null)
                        {
                            // UID is split on '~'. For example, "X~ABC" gives ["X","ABC"], and
                            // "ABC" gives ["ABC"].
                            string[] arr = UID.Split('~');

                           // An instrument-specific strip is built only for exactly two parts
                           // whose second part is a key in the instrument master. For "X~ABC",
                           // that key is "ABC". A single-part UID, extra parts or an unknown
                           // symbol all fall back to the plain constructor.
                           if (arr.Length == 2 && CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(arr[1]))
                            {
                                objMktWatch = new StripMarketDepth(CacheManager.CacheManager.GetInstrumentMaster[arr[1]], false);
                            }
                            else
                            {
                                // In this fallback the strip is created without an instrument, but
                                // it still receives the full UID through CreateDepthStrib below.
                                objMktWatch = new StripMarketDepth(false);
                            }

                            // The fixed control name is set before the events are wired and the
                            // strip is created.
                            objMktWatch.Name = "MarketDepth";
                            // Six events are routed to form-level handlers. Both
                            // TransactionOrderClicked and DepthInstrumentDetailsClicked go to
                            // MenuItemClick, so order entry and instrument details from the depth
                            // strip use the menu-click path.
                            objMktWatch.ScriptEvent -= ObjMktWatch_ScriptEvent;
                            objMktWatch.ScriptEvent += ObjMktWatch_ScriptEvent;
                            objMktWatch.OperationCompleted -= UI_OperationCompleted;
                            objMktWatch.OperationCompleted += UI_OperationCompleted;
                            objMktWatch.TransactionOrderClicked -= MenuItemClick;
                            objMktWatch.TransactionOrderClicked += MenuItemClick;
                            objMktWatch.UnLoadScripts -=UnLoadScripts;
                            objMktWatch.UnLoadScripts += UnLoadScripts;
                            objMktWatch.DepthInstrumentDetailsClicked -= MenuItemClick;
                            objMktWatch.DepthInstrumentDetailsClicked += MenuItemClick;
                            objMktWatch.OnQuickOrderEntry -= Widget_OnQuickOrderEntry;
                            objMktWatch.OnQuickOrderEntry += Widget_OnQuickOrderEntry;
                            // CreateDepthStrib receives the whole UID, for example "X~ABC", not
                            // just the symbol part used for the lookup.
                            objMktWatch.CreateDepthStrib(UID);
                            objMktWatch.Dock = DockStyle.Fill;
                            // The workspace comes from the cache's active workspace name, not from
                            // the WorkspaceName parameter.
                            objMktWatch.WorkspaceName = CacheManager.CacheManager.ActiveWSName;
                            if (Widget != null && Widget.UIMode != null && Widget.UIMode == "HeaderCollapsed")
                            {
                                CreatePanelCustomCountrol(Panel, true);
                                if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\Market_Depth_Layout_HeaderMinimized.xml"))
                                {
                                    // Market depth restores its layout through its own
                                    // RestoreLayout method. Most other views here call
                                    // Layoutcontrol.RestoreLayoutFromXml directly.
                                    objMktWatch.RestoreLayout(Application.StartupPath + "\\CFG\\Layout\\Market_Depth_Layout_HeaderMinimized.xml");
                                    objMktWatch.UIMode = "HeaderCollapsed";
                                    objMktWatch.SyncLink = Widget.SyncLink;
                                }
                            }
                            else
                            {
                                CreatePanelCustomCountrol(Panel, false);
                                if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\Market_Depth_Layout.xml"))
                                {
                                    objMktWatch.RestoreLayout(Application.StartupPath + "\\CFG\\Layout\\Market_Depth_Layout.xml");
                                    objMktWatch.UIMode = "HeaderExpanded";
                                    if (Widget != null) objMktWatch.SyncLink = Widget.SyncLink;
                                }
                            }

                            // This call comes after the layout restore. So this step, not the
                            // restored XML, decides the final state of the details section.
                            objMktWatch.ExpandColapseDetailsSetion(false);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError(ex.ToString());                       
                    }
                    
                    // The control is assigned after the inner try, so the one created there is
                    // returned even if a later step failed. The Dock is not set again here; it was
                    // set inside the try.
                    rControl = objMktWatch;
                    // The close handler is attached only when a panel is given.
                    if (Panel!=null)
                    {
                        // Depth panels use a dedicated closing handler rather than
                        // SubscribePanelCloseEvent.
                        Panel.ClosingPanel -= new DockPanelCancelEventHandler(Depth_ClosingPanel);  
                        Panel.ClosingPanel += new DockPanelCancelEventHandler(Depth_ClosingPanel);  
                    }
                    
                }
                #endregion

                #region Market Depth - CSEDSE
                // Unlike MARKETDEPTH, this block uses UID directly as the instrument key, with no
                // '~' splitting.
                if (ControlType.Equals("CSEDSEMARKETDEPTH"))
                {
                    CseDseMarketDepth objCseDseMarketDepth = null;
                    try
                    {
                        // A UID that is not in the instrument master still produces a generic
                        // control, with no instrument and a plain title.
                        if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(UID))
                        {
                            objCseDseMarketDepth = new CseDseMarketDepth(CacheManager.CacheManager.GetInstrumentMaster[UID]);
                            objCseDseMarketDepth.Dock = DockStyle.Fill;
                            // The title includes the instrument's display name. For example, a
                            // DisplayName of "ABC" gives "CSE DSE Market Depth - ABC".
                            objCseDseMarketDepth.Text = "CSE DSE Market Depth - " + CacheManager.CacheManager.GetInstrumentMaster[UID].StockItemData.DisplayName;
                        }
                        else
                        {
                            objCseDseMarketDepth = new CseDseMarketDepth();
                            objCseDseMarketDepth.Dock = DockStyle.Fill;
                            objCseDseMarketDepth.Text = "CSE DSE Market Depth";
                        }
                        
                        // The completion handler and workspace are set before PerformRefreshClick.
                        // If that refresh raises OperationCompleted, the handler is already
                        // attached.
                        objCseDseMarketDepth.OperationCompleted -= UI_OperationCompleted;
                        objCseDseMarketDepth.OperationCompleted += UI_OperationCompleted;
                        objCseDseMarketDepth.WorkspaceName = CacheManager.CacheManager.ActiveWSName;
                        // The refresh is triggered immediately, so the control starts loading as
                        // soon as it is built.
                        objCseDseMarketDepth.PerformRefreshClick();
                    }
                    catch (Exception ex)
                    {
                        // Errors are logged here, and the block goes on to return whatever
                        // instance was created.
                        Log4FenbeNor.LogError(ex.ToString());
                    }

                    // The Dock is set again after the inner try. This covers the case where
                    // construction succeeded but a later step threw.
                    rControl = objCseDseMarketDepth;
                    rControl.Dock = DockStyle.Fill;
                }
                #endregion
                
                #region For cash Withdrawal

                // Cash withdrawal has no layout or header-mode handling. It only docks the control
                // and hooks panel close.
                if (ControlType.Equals("MNU_CASHWITHDRAWAL"))
                {                   
                    rControl = CreateCashWithdrawalBaseControl(e);
                    rControl.Dock = DockStyle.Fill;
                    SubscribePanelCloseEvent(Panel);

                }
                #endregion

                #region cashStatement

                // The expanded cash statement uses the file named StatusBar_Less. There is no file
                // named after the expanded mode.
                if (ControlType.Equals("MNU_CASH"))
                {
                    rControl = CreateCashStatementBaseControl(e);
                    rControl.Dock = DockStyle.Fill;
                    SubscribePanelCloseEvent(Panel);
                    if (Widget != null && Widget.UIMode != null && Widget.UIMode == "HeaderCollapsed")
                    {
                        
                    
                        CreatePanelCustomCountrol(Panel, true);
                        // The cash statement restores through its own RestoreLayout method, like
                        // market depth. The UIMode is set only after a successful restore.
                        if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\CashStatement_HeaderMinimized.xml"))
                        {
                            ((CashStatement)rControl).RestoreLayout(Application.StartupPath + "\\CFG\\Layout\\CashStatement_HeaderMinimized.xml");
                            ((CashStatement)rControl).UIMode = "HeaderCollapsed";
                        }
                    }
                    else
                    {
                        CreatePanelCustomCountrol(Panel, false);
                        if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\CashStatement_StatusBar_Less.xml"))
                        {
                            ((CashStatement)rControl).RestoreLayout(Application.StartupPath + "\\CFG\\Layout\\CashStatement_StatusBar_Less.xml");
                            ((CashStatement)rControl).UIMode = "HeaderExpanded";
                        }
                    }

                  
                }
                #endregion

                #region For trade position
                // The trade position view copies the widget's SyncLink in both branches, but only
                // when its layout file exists.
                if (ControlType.Equals("MNU_TRADEPOSITION"))
                {
                    rControl = CreateLocalTradePositionBaseControl(e);
                    rControl.Dock = DockStyle.Fill;
                    SubscribePanelCloseEvent(Panel);
                    if (Widget != null && Widget.UIMode != null && Widget.UIMode == "HeaderCollapsed")
                    {
                    
                        CreatePanelCustomCountrol(Panel, true);

                        if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\LocalTradePositionLay_HeaderMinimized.xml"))
                        {
                            ((Positions)rControl).Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\LocalTradePositionLay_HeaderMinimized.xml");
                            ((Positions)rControl).UIMode = "HeaderCollapsed";
                            ((Positions)rControl).SyncLink = Widget.SyncLink;
                        }
                    }
                    else
                    {
                        // In the expanded branch Widget may be null, so the SyncLink copy inside
                        // is guarded.
                        CreatePanelCustomCountrol(Panel, false);

                        if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\LocalTradePositionLay.xml"))
                        {
                            ((Positions)rControl).Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\LocalTradePositionLay.xml");
                            ((Positions)rControl).UIMode = "HeaderExpanded";
                            if (Widget != null) ((Positions)rControl).SyncLink = Widget.SyncLink;
                        }
                    }
                   
                }
                #endregion

                #region Order Position Summary
                // The order summary is a Positions control. After either layout branch, its order
                // view group is forced to collapsed, so the restored XML cannot leave that group
                // expanded.
                if (ControlType.Equals("MNU_ORDERSUMMARY")) 
                {
                    rControl = CreateOrderPositionSummaryBaseControl(e);
                    rControl.Dock = DockStyle.Fill;
                    SubscribePanelCloseEvent(Panel);
                    if (Widget != null && Widget.UIMode != null && Widget.UIMode == "HeaderCollapsed")
                    {
                        CreatePanelCustomCountrol(Panel, true);
                        if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\LocalOrderPositionSummaryLay_HeaderMinimized.xml"))
                        {
                            ((Positions)rControl).Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\LocalOrderPositionSummaryLay_HeaderMinimized.xml");
                            ((Positions)rControl).UIMode = "HeaderCollapsed";
                            ((Positions)rControl).SyncLink = Widget.SyncLink;
                        }
                    }
                    else
                    {
                        // The expanded layout file is shared with the inventory summary below.
                        // Saving a layout for one view therefore changes the other.
                        CreatePanelCustomCountrol(Panel, false);
                        if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\LocalOrderPositionSummaryLay.xml"))
                        {
                            ((Positions)rControl).Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\LocalOrderPositionSummaryLay.xml");
                            ((Positions)rControl).UIMode = "HeaderExpanded";
                            if (Widget != null) ((Positions)rControl).SyncLink = Widget.SyncLink;
                        }
                    }
                    ((Positions)rControl).lcgOrderView.Expanded=false;
                }
                #endregion
                #region Order Position Inventory Summary
                // The inventory summary uses the same two layout files and the same collapsed
                // order view as MNU_ORDERSUMMARY. Only its builder differs.
                if (ControlType.Equals("MNU_ORDERSUMMARY_INV"))
                {
                    rControl = CreateOrderPositionInvSummaryBaseControl(e);
                    rControl.Dock = DockStyle.Fill;
                    SubscribePanelCloseEvent(Panel);
                    if (Widget != null && Widget.UIMode != null && Widget.UIMode == "HeaderCollapsed")
                    {
                        CreatePanelCustomCountrol(Panel, true);
                        if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\LocalOrderPositionSummaryLay_HeaderMinimized.xml"))
                        {
                            ((Positions)rControl).Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\LocalOrderPositionSummaryLay_HeaderMinimized.xml");
                            ((Positions)rControl).UIMode = "HeaderCollapsed";
                            ((Positions)rControl).SyncLink = Widget.SyncLink;
                        }
                    }
                    else
                    {
                        CreatePanelCustomCountrol(Panel, false);
                        if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\LocalOrderPositionSummaryLay.xml"))
                        {
                            ((Positions)rControl).Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\LocalOrderPositionSummaryLay.xml");
                            ((Positions)rControl).UIMode = "HeaderExpanded";
                            if (Widget != null) ((Positions)rControl).SyncLink = Widget.SyncLink;
                        }
                    }
                    ((Positions)rControl).lcgOrderView.Expanded = false;  
                }
                #endregion
                #region for Equity Positions
                // Equity positions reuses the trade position layout files, LocalTradePositionLay,
                // but never copies a SyncLink.
                if (ControlType.Equals("MNU_EQUITYPOSITIONS"))
                {
                    rControl = CreateEquityPositionBaseControl(e);
                    rControl.Dock = DockStyle.Fill;
                    SubscribePanelCloseEvent(Panel);
                    if (Widget != null && Widget.UIMode != null && Widget.UIMode == "HeaderCollapsed")
                    {

                        CreatePanelCustomCountrol(Panel, true);

                        if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\LocalTradePositionLay_HeaderMinimized.xml"))
                        {
                            ((Positions)rControl).Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\LocalTradePositionLay_HeaderMinimized.xml");
                            ((Positions)rControl).UIMode = "HeaderCollapsed";
                        }
                    }
                    else
                    {
                        CreatePanelCustomCountrol(Panel, false);

                        if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\LocalTradePositionLay.xml"))
                        {
                            ((Positions)rControl).Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\LocalTradePositionLay.xml");
                            ((Positions)rControl).UIMode = "HeaderExpanded";
                        }
                    }

                }
                #endregion
            
                #region Market Stats
                // Market statistics and the ranking views below get no panel close subscription
                // and no layout restore.
                if (ControlType.Equals("MARKETSTATISTICS"))
                {
                    rControl = CreateMarketStatisticsBaseControl();
                    rControl.Dock = DockStyle.Fill;
                }

                // These five types form one else-if chain, so at most one of them runs. The static
                // String.Equals used here is null-safe and ordinal, unlike the instance Equals
                // calls elsewhere.
                if (String.Equals(ControlType, "GAINER"))
                {
                    rControl = CreateGainerBaseControl();
                    rControl.Dock = DockStyle.Fill;
                }
                else if (String.Equals(ControlType, "LOSER"))
                {
                    rControl = CreateLoserBaseControl();
                    rControl.Dock = DockStyle.Fill;
                }
                else if (String.Equals(ControlType, "TRADE"))
                {
                    rControl = CreateTradeBaseControl();
                    rControl.Dock = DockStyle.Fill;
                }
                else if (String.Equals(ControlType, "VALUE"))
                {
                    rControl = CreateValueBaseControl();
                    rControl.Dock = DockStyle.Fill;
                }
                else if (String.Equals(ControlType, "VOLUME"))
                {
                    rControl = CreateVolumeBaseControl();
                    rControl.Dock = DockStyle.Fill;
                }
                #endregion

                #region For Local Order Book (After CTO Broadcast)
                // The local order book receives UID and, in both branches, may copy SyncLink and
                // update its filter info.
                if (ControlType.Equals("MNU_LOCALORDERBOOK"))
                {
                    rControl = CreateLocalOrderBookBaseControl(e, UID);
                    rControl.Dock = DockStyle.Fill;
                    SubscribePanelCloseEvent(Panel);
                    if (Widget != null && Widget.UIMode != null && Widget.UIMode == "HeaderCollapsed")
                    {
                        CreatePanelCustomCountrol(Panel, true);
                        if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\LocalTransactionsBook_HeaderMinimized.xml"))
                        {
                            ((TransactionBooks)rControl).Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\LocalTransactionsBook_HeaderMinimized.xml");
                            ((TransactionBooks)rControl).UIMode = "HeaderCollapsed";
                            ((TransactionBooks)rControl).SyncLink = Widget.SyncLink;
                            // The filter info is updated only when the cache reports the local
                            // order book filter as closed, and only after the layout file was
                            // found and restored.
                            if (CacheManager.CacheManager.IsLocalOrderBookFilterClosed)
                            {
                                ((TransactionBooks)rControl).UpdateLocalOrderBookFilterInfo(false);
                            }
                        }
                    }
                    else
                    {
                        CreatePanelCustomCountrol(Panel, false);
                        if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\LocalTransactionsBook.xml"))
                        {
                            ((TransactionBooks)rControl).Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\LocalTransactionsBook.xml");
                            ((TransactionBooks)rControl).UIMode = "HeaderExpanded";
                            if (Widget != null) ((TransactionBooks)rControl).SyncLink = Widget.SyncLink;
                            // The same filter update runs in the expanded branch, after the
                            // guarded SyncLink copy. A missing layout file therefore skips both
                            // steps.
                            if (CacheManager.CacheManager.IsLocalOrderBookFilterClosed)
                            {
                                ((TransactionBooks)rControl).UpdateLocalOrderBookFilterInfo(false);
                            }
                        }
                    }
                    
                }
                #endregion
                #region For Local Trade Book
                // The local trade book reads the layout files with the DALVEVIK suffix, for both
                // header modes.
                if (ControlType.Equals("MNU_LOCALTRADEBOOK"))
                {
                    rControl = CreateLocalTradeBookBaseControl(e, UID);
                    rControl.Dock = DockStyle.Fill;
                    SubscribePanelCloseEvent(Panel);
                    if (Widget != null && Widget.UIMode != null && Widget.UIMode == "HeaderCollapsed")
                       {  
                           CreatePanelCustomCountrol(Panel, true);
                        if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\LocalTradeBook_HeaderMinimized_DALVEVIK.xml"))
                        {
                            ((TransactionBooks)rControl).Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\LocalTradeBook_HeaderMinimized_DALVEVIK.xml");
                            ((TransactionBooks)rControl).UIMode = "HeaderCollapsed";
                            ((TransactionBooks)rControl).SyncLink = Widget.SyncLink;
                        }
                    }
                    else
                    {
                         CreatePanelCustomCountrol(Panel, false);
                        if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\LocalTradeBook_Layout_DALVEVIK.xml"))
                        {
                            ((TransactionBooks)rControl).Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\LocalTradeBook_Layout_DALVEVIK.xml");
                            ((TransactionBooks)rControl).UIMode = "HeaderExpanded";
                            if (Widget != null) ((TransactionBooks)rControl).SyncLink = Widget.SyncLink;
                        }
                    }
                }
                #endregion
                #region For Query Trade Book
                // The query trade book also uses DALVEVIK-suffixed layouts but, like the query
                // order book, never sets a SyncLink.
                if (ControlType.Equals("MNU_QUERYTRADEBOOK"))
                {
                    rControl = CreateQueryTradeBookBaseControl(e, UID);
                    rControl.Dock = DockStyle.Fill;
                    SubscribePanelCloseEvent(Panel);
                    if (Widget != null && Widget.UIMode != null && Widget.UIMode == "HeaderCollapsed")
                    {
                        CreatePanelCustomCountrol(Panel, true);
                        if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\QueryTradeBook_HeaderMinimized_DALVEVIK.xml"))
                        {
                            ((TransactionBooks)rControl).Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\QueryTradeBook_HeaderMinimized_DALVEVIK.xml");
                            ((TransactionBooks)rControl).UIMode = "HeaderCollapsed";
                        }
                    }
                    else
                    {
                        CreatePanelCustomCountrol(Panel, false);
                        if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\QueryTradeBook_Layout_DALVEVIK.xml"))
                        {
                            ((TransactionBooks)rControl).Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\QueryTradeBook_Layout_DALVEVIK.xml");
                            ((TransactionBooks)rControl).UIMode = "HeaderExpanded";
                        }
                    }
                }
                #endregion
                #region For MM - Query Trade Book
                // The MM query trade book has no layout handling, mirroring the MM query order
                // book.
                if (ControlType.Equals("MNU_QUERYTRADEBOOK_MM"))
                {
                    rControl = CreateMMQueryTradeBookBaseControl(e);
                    rControl.Dock = DockStyle.Fill;
                    SubscribePanelCloseEvent(Panel);
                }
                #endregion

                #region Stock Statement
                // The stock statement's expanded layout is the StatusBar_Less file, matching the
                // cash statement's naming.
                if (ControlType.Equals("MNU_STOCK"))
                {
                    rControl = CreateStockStatementBaseControl(e);
                    rControl.Dock = DockStyle.Fill;
                    SubscribePanelCloseEvent(Panel);
                    if (Widget != null && Widget.UIMode != null && Widget.UIMode == "HeaderCollapsed")
                    {
                        CreatePanelCustomCountrol(Panel, true);
                        if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\StockStatement_HeaderMinimized.xml"))
                        {
                            ((StockStatement)rControl).Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\StockStatement_HeaderMinimized.xml");
                            ((StockStatement)rControl).UIMode = "HeaderCollapsed";
                        }
                    }
                    else
                    {
                        CreatePanelCustomCountrol(Panel, false);
                        if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\StockStatement_StatusBar_Less.xml"))
                        {
                            ((StockStatement)rControl).Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\StockStatement_StatusBar_Less.xml");
                            ((StockStatement)rControl).UIMode = "HeaderExpanded";
                        }
                    }
                }
                #endregion

                #region Margins
                // EQUITY_MARGINS builds a DerivativeMargins directly with the "EQUITY" argument.
                // This is separate from MNU_EQUITYMARGINS further down, which builds a different
                // control through its own builder.
                if (ControlType.Equals("EQUITY_MARGINS"))
                {
                    rControl = new DerivativeMargins("EQUITY");
                    (rControl as DerivativeMargins).OperationCompleted -= UI_OperationCompleted;
                    (rControl as DerivativeMargins).OperationCompleted += UI_OperationCompleted;
                    rControl.Dock = DockStyle.Fill;
                    SubscribePanelCloseEvent(Panel);
                }

                #endregion            

                #region For Margin Summary
                // The margin summary is cast to Statement, and its expanded layout is the file
                // with the _CA suffix.
                if (ControlType.Equals("MNU_MARGINSUMMARY"))
                {
                    rControl = CreateMarginStatementBaseControl(e);
                    rControl.Dock = DockStyle.Fill;
                    SubscribePanelCloseEvent(Panel);
                    if (Widget != null && Widget.UIMode != null && Widget.UIMode == "HeaderCollapsed")
                    {

                        CreatePanelCustomCountrol(Panel, true);
                        if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\MarginStatement_HeaderMinimized.xml"))
                        {
                            ((Statement)rControl).Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\MarginStatement_HeaderMinimized.xml");
                            ((Statement)rControl).UIMode = "HeaderCollapsed";
                        }
                    }
                    else
                    {

                        CreatePanelCustomCountrol(Panel, false);
                        if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\MarginStatementLay_CA.xml"))
                        {
                            ((Statement)rControl).Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\MarginStatementLay_CA.xml");  
                            ((Statement)rControl).UIMode = "HeaderExpanded";
                        }
                    }
                }

                #endregion
                #region MM - Equity Margins
                // The equity margins control is cast to Margins and follows the same collapsed and
                // expanded file pattern, with a _CA expanded layout.
                if (ControlType.Equals("MNU_EQUITYMARGINS")) 
                {
                    rControl = CreateEquityMarginBaseControl(e);
                    rControl.Dock = DockStyle.Fill;
                    SubscribePanelCloseEvent(Panel);
                    if (Widget != null && Widget.UIMode != null && Widget.UIMode == "HeaderCollapsed")
                    {

                        CreatePanelCustomCountrol(Panel, true);
                        if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\EquityMargins_HeaderMinimized.xml"))
                        {
                            ((Margins)rControl).Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\EquityMargins_HeaderMinimized.xml");
                            ((Margins)rControl).UIMode = "HeaderCollapsed";
                        }
                    }
                    else
                    {

                        CreatePanelCustomCountrol(Panel, false);
                        if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\EquityMarginsLayout_CA.xml"))
                        {
                            ((Margins)rControl).Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\EquityMarginsLayout_CA.xml");
                            ((Margins)rControl).UIMode = "HeaderExpanded";
                        }
                    }
                }
                #endregion

                
                #region For Index Statistics
                // The index statistics view has no panel hooks and no layout handling.
                if (ControlType.Equals("INDEXINDICES"))
                {
                    rControl = CreateIndexStatisticsBaseControl();
                    rControl.Dock = DockStyle.Fill;
                }
                #endregion

                #region For Holdings

                #region For StockTransfer
                // Both spellings are accepted. The click-args name is normalised to
                // "MNU_STOCKTRANSFER", so the builder sees the same name either way.
                if (ControlType.Equals("MNU_STOCKTRANSFER") || ControlType.Equals("STOCKTRANSFER"))
                {
                    e.Item.Name = "MNU_STOCKTRANSFER";
                    rControl = CreateStockTrasferBaseControl(e);
                    rControl.Dock = DockStyle.Fill;
                    SubscribePanelCloseEvent(Panel);
                }
                #endregion
                #endregion

                #region For Instrument Details
                // The instrument details view is created directly rather than through a builder.
                // Instrument data is loaded only when UID is given; otherwise the view starts
                // empty.
                if (ControlType.Equals("INSTRUMENTDETAILS"))
                {
                    rControl = new InstrumentDetails();
                    rControl.Dock = DockStyle.Fill;
                    (rControl as InstrumentDetails).OperationCompleted -= UI_OperationCompleted;
                    (rControl as InstrumentDetails).OperationCompleted += UI_OperationCompleted;
                    if (UID != null)
                    {
                        (rControl as InstrumentDetails).GetInstDetails(CacheManager.CacheManager.GetInstrumentMaster[UID]);
                    }
                    if (Panel != null)
                    {
                        // The hosting panel is renamed, so code that looks the panel up by name
                        // can find it as "InstrumentDetails".
                        Panel.Name = "InstrumentDetails";
                    }
                }
                #endregion

                #region For Option Calculator
                // The option calculator has no events, panel hooks or layout.
                if (ControlType.Equals("OPTIONCALCULATOR"))
                {
                    rControl = new OptionCalc();
                    rControl.Dock = DockStyle.Fill;
                }
                #endregion

                #region Pay In Pay Out

                // Pay-in/pay-out only docks the control and hooks panel close.
                if (ControlType.Equals("MNU_PAYINPAYOUT"))
                {
                    rControl = CreatePayInPayOutBaseControl(e);
                    rControl.Dock = DockStyle.Fill;
                    SubscribePanelCloseEvent(Panel);
                }
                #endregion

            
                #region CTODQUERYCARRYFORWARD

                // The carry-forward query has no click args, panel hooks or layout.
                if (ControlType.Equals("CTODQUERYCARRYFORWARD"))
                {
                    rControl = CreateCtoDQueryCarryForwardBaseControl();
                    rControl.Dock = DockStyle.Fill;
                }
                #endregion
                #region For Circuit Filter tracker

                // The click-args name is rewritten to the MNU_ form before the builder reads it.
                if (ControlType.Equals("CIRCUITFILTERTRACKER"))
                {
                    e.Item.Name = "MNU_CIRCUITFILTERTRACKER";
                    rControl = CreateCircuitFilterTrackerBaseControl(e);
                    rControl.Dock = DockStyle.Fill;
                }
                #endregion

           
                #region For Market Alerts

                // The market alerts view is created with no arguments and no panel hooks.
                if (ControlType.Equals("ALERTSETTINGS"))
                {
                    rControl = CreateMarketAlertsBaseControl();
                    rControl.Dock = DockStyle.Fill;
                }
                #endregion
                #region  Market News
                // Market news takes the widget's SyncLink whenever a widget is passed, with no
                // layout file involved.
                if(ControlType.Equals("MNU_MARKETNEWS"))
                {
                    rControl = CreateMarketNewsBaseControl(e);;
                    rControl.Dock = DockStyle.Fill;
                    if (Widget != null) ((MarketNews)rControl).SyncLink=Widget.SyncLink;
                }
                #endregion

                #region InstrumentSelect

                // The instrument selector is constructed directly and only docked.
                if (ControlType.Equals("InstrumentSelect"))
                {
                    rControl = new InstrumentSelect();
                    rControl.Dock = DockStyle.Fill;
                }
                #endregion

                #region Trader Limit

                // This assignment writes the value e.Item.Name already holds, because ControlType
                // is already "MNU_TRADERLIMIT" here.
                if (ControlType.Equals("MNU_TRADERLIMIT"))
                {
                    e.Item.Name = "MNU_TRADERLIMIT";
                    rControl = CreateTraderLimitBaseControl(e);
                    rControl.Dock = DockStyle.Fill;
                }
                #endregion

                #region TIME AND SALES - Strip Control

                // TIME AND SALES - Strip Control.
                if (ControlType.Equals("MNU_TIMEANDSALES"))
                {
                    // Time and sales is built only when UID is given. Like market depth, it has an
                    // inner try that logs construction errors.
                    TimeinSales objTimeinSales = null;
                    try
                    {
                        if (UID != null)
                        {
                            // The script and completion events are wired before
                            // CreateTimeinSalesStrib, so both handlers are attached before the
                            // strip is created.
                            objTimeinSales = new TimeinSales();
                            objTimeinSales.Name = "TimeinSales";
                            objTimeinSales.ScriptEvent -= ObjMktWatch_ScriptEvent;
                            objTimeinSales.ScriptEvent += ObjMktWatch_ScriptEvent;

                            objTimeinSales.OperationCompleted -= UI_OperationCompleted;
                            objTimeinSales.OperationCompleted += UI_OperationCompleted;
                            // The full UID goes to the strip builder unchanged.
                            objTimeinSales.CreateTimeinSalesStrib(UID);
                            objTimeinSales.Dock = DockStyle.Fill;                
                            objTimeinSales.WorkspaceName = CacheManager.CacheManager.ActiveWSName;
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError(ex.ToString());
                    }

                    // The instance is assigned after the inner try, so a control that was created
                    // but only partly configured is still returned.
                    rControl = objTimeinSales;
                    rControl.Dock = DockStyle.Fill;
                    
                }
                #endregion

                #region PRICE GRAPH - Stockgraph Strip Control

                // PRICE GRAPH -  - Stockgraph Strip Control.
                if (ControlType.Equals("PRICEGRAPH"))
                {
                    // The price graph is built only when UID is given. Its construction and wiring
                    // are guarded by their own try.
                    StockGraph objStockGraph = null;
                    try
                    {
                        if (UID != null)
                        {
                            objStockGraph = new StockGraph(true, false);
                            objStockGraph.Name = "StockGraph";
                            objStockGraph.ScriptEvent -= ObjMktWatch_ScriptEvent;
                            objStockGraph.ScriptEvent += ObjMktWatch_ScriptEvent;
                            objStockGraph.UnLoadScripts -= UnLoadScripts;
                            objStockGraph.UnLoadScripts += UnLoadScripts;
                            // The completion handler is attached only when the cache's initial
                            // price graph data source is exactly "TIMEINSALES". For any other
                            // value, the graph's OperationCompleted is not handled here.
                            if (CacheManager.CacheManager.PriceGraphInitialDataSource == "TIMEINSALES")
                            {
                                objStockGraph.OperationCompleted -= UI_OperationCompleted;
                                objStockGraph.OperationCompleted += UI_OperationCompleted;
                            }
                            // The strip is created after all conditional wiring, so the handlers
                            // chosen above are already attached when CreateStockGraphStrip runs.
                            objStockGraph.CreateStockGraphStrip(UID);
                            objStockGraph.Dock = DockStyle.Fill;
                            objStockGraph.WorkspaceName = CacheManager.CacheManager.ActiveWSName;
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError(ex.ToString());
                    }

                    // The entire-day event is attached outside the inner try and with += only.
                    // Unlike the other events, it has no removal beforehand.
                    objStockGraph.EntireDayGraph += StockGraph_EntireDayGraph;
                    rControl = objStockGraph;
                    rControl.Dock = DockStyle.Fill;
                }
                #endregion
                #region Index Graph

                // The index graph uses WebGraph rather than StockGraph, and routes its entire-day
                // request to a separate index handler.
                if (ControlType.Equals("INDEXGRAPH"))
                {
                    WebGraph objStockGraph = null;
                    try
                    {
                        if (UID != null)
                        {
                            objStockGraph = new WebGraph(false, true);
                            objStockGraph.Name = "IndexGraph";
                            objStockGraph.EntireDayIndexGraph += StockGraph_EntireDayIndexGraph;
                            objStockGraph.CreateStockGraphStrip(UID);
                            objStockGraph.Dock = DockStyle.Fill;
                            objStockGraph.WorkspaceName = CacheManager.CacheManager.ActiveWSName;
                            if (Panel != null)
                            {
                                // The panel caption is set only when a panel is given and the
                                // graph was built.
                                Panel.Text = "Index Graph";
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError(ex.ToString());
                    }
                   
                    rControl = objStockGraph;
                    rControl.Dock = DockStyle.Fill;
                }
                #endregion

                #region SHORTCUTKEYS

                // The shortcut help control is created and docked unconditionally.
                if (ControlType.Equals("MNU_SHORTCUTKEYS"))
                {
                    ShortCutHelp objShortCutHelp = null;
                    objShortCutHelp = new ShortCutHelp();
                    objShortCutHelp.Dock = DockStyle.Fill;
                    rControl = objShortCutHelp;
                }
                #endregion
                #region Message Center
                // The four message center types are matched against their enum member names.
                // ToString gives each name, so the comparison is case-sensitive, like the rest of
                // the dispatch.
                if (ControlType.Equals(MessgeCenterType.SOCIALMEDIA.ToString()) || ControlType.Equals(MessgeCenterType.Disclosures.ToString()) 
                    || ControlType.Equals(MessgeCenterType.PrivatePublisher.ToString()) || ControlType.Equals(MessgeCenterType.PublicPublisher.ToString()))
                {
                    // Enum.Parse cannot fail here, because ControlType has just matched one of the
                    // member names. The value is parsed twice, once for the builder and once for
                    // the panel setup.
                    rControl = CreateMessageCenterBaseControl((MessgeCenterType)Enum.Parse(typeof(MessgeCenterType), ControlType));
                    rControl.Dock = DockStyle.Fill;
                    // The panel attributes are set after the control is built, using the same
                    // parsed type.
                    SetMessageCenterAttributes(Panel, (MessgeCenterType)Enum.Parse(typeof(MessgeCenterType), ControlType));
                }
                #region MTAS
                // MTas - Historical Chart - Chart Tab
                if (MTAS_ENABLED_USER && ControlType.Equals("MTAS_HISTORICALCHART"))
                {
                    // The historical chart is offered only when MTAS_ENABLED_USER is true. When it
                    // is false, this type falls through and null is returned.
                    AxGraph objMtasGraphCtrl = null;
                    try
                    {
                        if (UID != null)
                        {
                            objMtasGraphCtrl = new AxGraph("GWS");
                            objMtasGraphCtrl.Name = "MTAS_HISTORICALCHART";
                            objMtasGraphCtrl.Dock = DockStyle.Fill;
                            objMtasGraphCtrl.WorkspaceName = CacheManager.CacheManager.ActiveWSName;
                            // WsKey is set to the same workspace name just taken from the cache.
                            objMtasGraphCtrl.WsKey = objMtasGraphCtrl.WorkspaceName;

                            // Both the compare-chart and order-entry menus route into
                            // MenuItemClick, like the depth strip's order clicks.
                            objMtasGraphCtrl.OnMenuCompareChart -= MenuItemClick;
                            objMtasGraphCtrl.OnMenuCompareChart += MenuItemClick;
                            objMtasGraphCtrl.OnMenuOE -= MenuItemClick;
                            objMtasGraphCtrl.OnMenuOE += MenuItemClick;
                            // The closing handler is wired with remove-then-add, as elsewhere, and
                            // this happens inside the inner try.
                            Panel.ClosingPanel -= new DockPanelCancelEventHandler(ClosingPanel);
                            Panel.ClosingPanel += new DockPanelCancelEventHandler(ClosingPanel);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError(ex.ToString());
                    }

                    // Unlike most blocks, there is no Dock assignment after the try. Fill docking
                    // happens only inside it.
                    rControl = objMtasGraphCtrl;
                }
                #endregion
                #region Strategy Viewer
                // The strategy viewer, finder, payoff viewer, order book and tracker are built
                // with no click args, panel hooks or layout.
                if (ControlType.Equals("STRATEGYVIEWER"))
                {
                    rControl = CreateStrategyViewerBaseControl();
                    rControl.Dock = DockStyle.Fill;
                }
                #endregion

                #region Strategy Finder
                if (ControlType.Equals("STRATEGYFINDER"))
                {
                    rControl = CreateStrategyFinderBaseControl();
                    rControl.Dock = DockStyle.Fill;
                }
                #endregion
                #region Strategy Payoff Viewer
                if (ControlType.Equals("STRATEGYPAYOFFVIEWER"))
                {
                    // The payoff viewer's builder is given null as its argument.
                    rControl = CreateStrategyPayoffBaseControl(null);
                    rControl.Dock = DockStyle.Fill;
                }
                #endregion
                #region Strategy Order Book
                if (ControlType.Equals("STRATEGYORDERBOOK"))
                {
                    rControl = CreateStrategyOrderBookBaseControl();
                    rControl.Dock = DockStyle.Fill;
                }
                #endregion
                #region Strategy Tracker
                if (ControlType.Equals("TRACKSTRATEGY"))
                {
                    rControl = CreateTrackStrategyBaseControl();
                    rControl.Dock = DockStyle.Fill;
                }
                #endregion
                #endregion
            }
            catch (Exception ex)
            {
                // This catch logs the exception and does not rethrow it, so callers see failures
                // only as a null or incomplete return value.
                Log4FenbeNor.LogError(ex.ToString());
            }
            // This returns the built control, or null when nothing matched or construction failed
            // before assignment.
            return rControl;
        }

        #endregion

        #endregion
    }
}
