/*
 * Builds the position, margin, trade-book, local order/trade-book and market-news controls that
 * the startup form docks as panels inside the active workspace. Each Create method works the same
 * way. It reads the active tabbed document as a TxWorkspace and calls FindPanel with a fixed panel
 * name. If a panel with that name exists, it activates it (most also reset it) and returns null.
 * Otherwise a matching BaseControl factory builds the control, restores any XML layouts found
 * under CFG\Layout, hooks the control's events to the form's handlers and starts its auto refresh.
 * The two CreateFiltered methods also dock the new book on the right, record it in the logged-in
 * user's cached workspace controls and collapse its header. Exceptions are logged and swallowed,
 * so a null result means there is no new control to dock.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using FenbeNor.BaseUI;
using FenbeNor.BaseUI.DALVEVIK.Market;
using FenbeNor.BaseUI.Query;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraLayout.Utils;
using FenbeNor.Workspace;
using FenbeNor.BaseUI.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using FenbeNor.BaseUI.DALVEVIK.Common;
using System.IO;
using FenbeNor.Utilities;
using FenbeNor.BaseUI.DALVEVIK;
using DevExpress.Utils;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using FenbeNor.UIFocusHelper;
using FenbeNor.Strategies.CacheManager;
using FenbeNor.Graph.Utilities;
using System.ComponentModel;
using System.Collections.Concurrent;

namespace FenbeNor.BaseUIManager
{
    using CacheManager = FenbeNor.CacheManager.CacheManager;
    using TransactionBooks = FenbeNor.BaseUI.Common.TransactionBooks;
    using Margins = FenbeNor.BaseUI.Common.Margins;
    using Positions = FenbeNor.BaseUI.Market.Positions;
    using TranscationsQueryRequest = FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest;

    public partial class ApplicationStartupForm : RibbonForm, IMessageFilter, IUIManager
    {
        /// <summary>
        /// Creates the equity position.
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private Control CreateEquityPosition(ItemClickEventArgs e)
        {
            // CT stays null when there is no active document, when the panel already exists, or
            // when creation throws, and the caller gets that null.
            Positions CT = null;
            try
            {
                // Both null checks come before the as-cast below. If the document's control is not
                // a TxWorkspace, txWS is null and that null is what FindPanel receives.
                if (this.viewWorkspace.ActiveDocument != null && this.viewWorkspace.ActiveDocument.Control != null)
                {
                    DockPanel refPanel = null;
                    TxWorkspace txWS = this.viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    // No Duplicate
                    refPanel = FindPanel(txWS, "EquityPosition");
                    // A panel named "EquityPosition" already in this workspace means the book is
                    // open, so no second copy is built.
                    if (refPanel != null)
                    {
                        // Activate Existing Panel
                        ActivatePanel(refPanel);
                        // The open book is reset instead of being recreated. The null return tells
                        // the caller there is nothing new to dock.
                        ResetBook(refPanel);
                        return null;
                    }

                    // All construction and wiring is left to the base-control factory, so this
                    // method only decides between reuse and creation.
                    CT =  CreateEquityPositionBaseControl(e);
                }                
            }
            catch (Exception ex)
            {
                // The error is only logged. CT is assigned as the last step of the try, so after
                // an exception the method returns null.
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return CT ;
        }
        /// <summary>
        /// Builds the equity Positions control. It applies up to three layout files, wires the
        /// form's handlers and starts auto refresh. Any exception leaves a partly configured
        /// control or null to return.
        /// </summary>
        private FenbeNor.BaseUI.Market.Positions CreateEquityPositionBaseControl(ItemClickEventArgs e)       
        {
            Positions CT = null;            
            try
            {
                // The control is constructed with an empty BindingList and a default
                // TranscationsQueryRequest, together with the ribbon click arguments.
                CT = new FenbeNor.BaseUI.Market.Positions(new BindingList<BaseObject>(), new TranscationsQueryRequest(), e);
                // The three layout files are checked separately, so any subset of them may be
                // applied. A missing file leaves that part as the constructor set it.
                if (File.Exists(Application.StartupPath + @"\CFG\Layout\LocalEquityTradePositionLay.xml"))
                {
                    CT.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + @"\CFG\Layout\LocalEquityTradePositionLay.xml");
                }
                if (File.Exists(Application.StartupPath + @"\CFG\Layout\EquityPositionHeader.xml"))
                {
                    CT.LocalPositionHeaderSettings(Application.StartupPath + @"\CFG\Layout\EquityPositionHeader.xml");
                }
                if (File.Exists(Application.StartupPath + @"\CFG\Layout\Positions_NonSplit.xml"))
                {
                    CT.HeaderorderBookSettings(Application.StartupPath + @"\CFG\Layout\Positions_NonSplit.xml");
                }
                // Fill docking makes the control take the whole body of the panel it is placed in.
                CT.Dock = DockStyle.Fill;
                // The control is tied to whichever workspace is active at the moment of creation.
                CT.WorkspaceName = CacheManager.ActiveWSName;
                // Removing before adding keeps exactly one subscription even if this handler was
                // already attached. Removing a handler that is not attached does nothing in C#.
                CT.ProcessCompleted -= QueryOB_ProcessCompleted;
                CT.ProcessCompleted += QueryOB_ProcessCompleted;//For WARNING
                CT.UIRequestRaised -= UI_OperationCompleted;
                CT.UIRequestRaised += UI_OperationCompleted;
                // The positions' commands (convert to delivery, square off, cancel) come to the menu
                // dispatcher; a position is also squared off from its "+" and "-" keys (OnQuickOrderEntry).
                CT.IsBuySellAllowed = true;
                // Menu clicks from the positions grid go to the same MenuItemClick dispatcher that
                // the ribbon and other books use.
                CT.OnMenuClicked -= MenuItemClick;
                CT.OnMenuClicked += MenuItemClick;
                CT.OnQuickOrderEntry -= Widget_OnQuickOrderEntry;
                CT.OnQuickOrderEntry += Widget_OnQuickOrderEntry;
                // Auto refresh starts last, after every handler is attached, so completion events
                // raised once the refresh is running already have their receivers.
                CT.InvokeAutoRefresh();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return CT;
        }

        /// <summary>
        /// Creates the equity margin.
        /// </summary>
        /// <param name="e"></param>
        /// <param name="refPanel"></param>
        /// <returns></returns>
        private Control CreateEquityMargin(ItemClickEventArgs e, ref DockPanel refPanel)
        {
            // Same reuse-or-create flow as the other creators, but the existing panel is also
            // handed back through refPanel.
            Margins CT = null;
            try
            {
                if (this.viewWorkspace.ActiveDocument != null && this.viewWorkspace.ActiveDocument.Control != null)
                {
                    DockPanel existingPanel = null;
                    TxWorkspace txWS = this.viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    // No Duplicate
                    existingPanel = FindPanel(txWS, "UIMaster_EquityMargins");
                    if (existingPanel != null)
                    {
                        // Activate Existing Panel
                        ActivatePanel(existingPanel);
                        // Only on reuse does the method write the found panel into refPanel. On
                        // creation or error refPanel keeps whatever value the caller passed in.
                        refPanel = existingPanel;
                        return null;
                    }

                    // A new margins control is returned without resetting any book. Margins has no
                    // reset step here, unlike positions.
                    CT = CreateEquityMarginBaseControl(e);                      
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return CT;
        }
        /// <summary>
        /// Builds the Margins control. At most one layout file is restored, only OperationCompleted
        /// is subscribed, and no auto refresh is started.
        /// </summary>
        private FenbeNor.BaseUI.Common.Margins CreateEquityMarginBaseControl(ItemClickEventArgs e)
        {
            Margins CT = null;
            try
            {
                CT = new FenbeNor.BaseUI.Common.Margins(new BindingList<BaseObject>(), new TranscationsQueryRequest(), e);
                CT.WorkspaceName = CacheManager.ActiveWSName;
                
                #region Restore layout
                // The print-header layout takes priority. The margins layout is used only when the
                // print-header file is absent. For example, if both files exist, only
                // Exp_Prt_Header_Layout.xml is applied.
                if (File.Exists(Application.StartupPath + @"\CFG\Layout\Exp_Prt_Header_Layout.xml"))
                {
                    CT.RestorePrintSettingHeaderLayout(Application.StartupPath + @"\CFG\Layout\Exp_Prt_Header_Layout.xml");
                }
                else if (File.Exists(Application.StartupPath + @"\CFG\Layout\EquityMarginsLayout_CA.xml"))
                {
                    CT.RestoreMarginsLayout(Application.StartupPath + @"\CFG\Layout\EquityMarginsLayout_CA.xml");
                }
                #endregion
                // The control fills its panel. Only operation results are routed back to the form;
                // there is no ProcessCompleted warning hook on this control.
                CT.Dock = DockStyle.Fill;
                CT.OperationCompleted -= UI_OperationCompleted;
                CT.OperationCompleted += UI_OperationCompleted;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return CT;
        }

        /// <summary>
        /// Creates the query Trade book.
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private Control CreateQueryTradeBook(ItemClickEventArgs e)
        {
            // Creates or reuses the query trade book under the panel name "QueryTradeBook". In
            // both branches the book's date is set to the current time.
            TransactionBooks CT = null;
            try
            {
                if (this.viewWorkspace.ActiveDocument != null && this.viewWorkspace.ActiveDocument.Control != null)
                {
                    DockPanel refPanel = null;
                    TxWorkspace txWS = this.viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    // No Duplicate
                    refPanel = FindPanel(txWS, "QueryTradeBook");
                    if (refPanel != null)
                    {
                        // Activate Existing Panel
                        ActivatePanel(refPanel);
                        // Reactivating an existing book also moves its date to now, so a book left
                        // open from an earlier day is reset to today.
                        ResetTransactionBookDate(refPanel, DateTime.Now);
                        return null;
                    }

                    CT = CreateQueryTradeBookBaseControl(e);
                    // The new book gets the same date reset. This call runs after the factory has
                    // already called InvokeAutoRefresh.
                    ResetTransactionBookDate(CT, DateTime.Now);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return CT;
        }


        /// <summary>
        /// Same flow as CreateQueryTradeBook, but under the panel name "MMQueryTradeBook" and with
        /// its own factory, so both books can be open at once.
        /// </summary>
        private Control CreateMMQueryTradeBook(ItemClickEventArgs e)
        {
            TransactionBooks CT = null;
            try
            {
                if (this.viewWorkspace.ActiveDocument != null && this.viewWorkspace.ActiveDocument.Control != null)
                {
                    DockPanel refPanel = null;
                    TxWorkspace txWS = this.viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    // No Duplicate
                    refPanel = FindPanel(txWS, "MMQueryTradeBook");
                    if (refPanel != null)
                    {
                        // Activate Existing Panel
                        ActivatePanel(refPanel);
                        ResetTransactionBookDate(refPanel, DateTime.Now);
                        return null;
                    }

                    CT = CreateMMQueryTradeBookBaseControl(e);
                    ResetTransactionBookDate(CT, DateTime.Now);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return CT;
        }

        /// <summary>
        /// Builds a TransactionBooks query trade book. The optional UID is read as a boolean text
        /// that can switch on the split view.
        /// </summary>
        private FenbeNor.BaseUI.Common.TransactionBooks CreateQueryTradeBookBaseControl(ItemClickEventArgs e, string UID = null)
        {
            TransactionBooks CT = null;
            try
            {
                CT = new TransactionBooks(new BindingList<BaseObject>(), new TranscationsQueryRequest(), e);
                if (UID != null)
                {
                    bool Showsplit;
                    // TryParse accepts "true" or "false" in any letter case. Any other text,
                    // including empty, gives false, and then the split status is left unchanged.
                    bool.TryParse(UID, out Showsplit);
                    if (Showsplit)
                    {
                        // Showsplit is true on this branch, so the OR always passes true. The
                        // ShowSplitBook setting cannot turn it off. For example, UID "True" leads
                        // to ChangeCheckStatus(true).
                        CT.ChangeCheckStatus(Showsplit | CacheManager.ApplicationSettings.ShowSplitBook);
                    }
                }
                // The header file and the DALVEVIK layout file are applied independently of each
                // other, each only when it exists.
                if (File.Exists(Application.StartupPath + @"\CFG\Layout\QueryTradeBook_Header.xml"))
                {
                    CT.RestoreOrderBookHeader(Application.StartupPath + @"\CFG\Layout\QueryTradeBook_Header.xml");
                }
                if (File.Exists(Application.StartupPath + @"\CFG\Layout\QueryTradeBook_Layout_DALVEVIK.xml"))
                {
                    CT.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + @"\CFG\Layout\QueryTradeBook_Layout_DALVEVIK.xml");
                }
                CT.Dock = DockStyle.Fill;
                CT.WorkspaceName = CacheManager.ActiveWSName;
                CT.ProcessCompleted -= QueryOB_ProcessCompleted;
                CT.ProcessCompleted += QueryOB_ProcessCompleted;//For WARNING
                // The trades cancellation screen sends its requests (TRDCANRQ) as the other books do.
                CT.OperationCompleted -= UI_OperationCompleted;
                CT.OperationCompleted += UI_OperationCompleted;
                // Refresh starts only after both the warning handler and the operation handler are
                // attached.
                CT.InvokeAutoRefresh();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return CT;
        }


        /// <summary>
        /// Builds the MM trade book. It uses the non-DALVEVIK QueryTradeBook_Layout.xml, restores
        /// the layout before the header, and subscribes only ProcessCompleted.
        /// </summary>
        private FenbeNor.BaseUI.Common.TransactionBooks CreateMMQueryTradeBookBaseControl(ItemClickEventArgs e)
        {
            TransactionBooks CT = null;
            try
            {
                CT = new TransactionBooks(new BindingList<BaseObject>(), new TranscationsQueryRequest(), e);
                if (File.Exists(Application.StartupPath + @"\CFG\Layout\QueryTradeBook_Layout.xml"))
                {
                    CT.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + @"\CFG\Layout\QueryTradeBook_Layout.xml");
                }
                if (File.Exists(Application.StartupPath + @"\CFG\Layout\QueryTradeBook_Header.xml"))
                {
                    CT.RestoreOrderBookHeader(Application.StartupPath + @"\CFG\Layout\QueryTradeBook_Header.xml");
                }
                CT.Dock = DockStyle.Fill;
                CT.WorkspaceName = CacheManager.ActiveWSName;
                CT.ProcessCompleted -= QueryOB_ProcessCompleted;
                CT.ProcessCompleted += QueryOB_ProcessCompleted; //For WARNING                                
                // No OperationCompleted handler is attached here, so operation results from this
                // book do not reach UI_OperationCompleted.
                CT.InvokeAutoRefresh();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return CT;
        }
        /// <summary>
        /// Craeted in the changes proposed in FenbeNor 12.0 specification to filter support for local trade books
        /// </summary>
        /// <param name="e"></param>
        private void CreateFilteredLocalOrderBook(ItemClickEventArgs e)
        {
            // With no workspace document open, the click does nothing.
            if (this.viewWorkspace.Documents.Count > 0)
            {
                // Null here covers two cases: an existing panel was already activated and
                // filtered, or creation failed. Either way nothing is docked.
                Control book = CreateLocalOrderBook(e);
                if (book == null) return;
                book.Dock = DockStyle.Fill;
                // The book's Text becomes the panel caption, and the panel is docked on the right
                // side of the active workspace.
                DockPanel transPanel = (this.viewWorkspace.ActiveDocument.Control as TxWorkspace).CreateBook(book.Text, book, ControlLocation.Right);
                if (transPanel != null)
                {
                    // Removing before adding keeps a single ClosingPanel subscription on the
                    // panel.
                    transPanel.ClosingPanel -= TransPanel_ClosingPanel;
                    transPanel.ClosingPanel += TransPanel_ClosingPanel;
                    // The panel gets the name "LocalOrderBook", which is the name
                    // CreateLocalOrderBook passes to FindPanel on later clicks.
                    SetPanelParams(transPanel, "LocalOrderBook");

                    // The workspace-controls cache is looked up by logged-in user and then by the
                    // active document's caption. The LOCALORDERBOOK entry is added only when its
                    // key is missing, which keeps the key unique.
                    if (!CacheManager.WorkspacesManager[CacheManager.LoggedInUser][this.viewWorkspace.ActiveDocument.Caption].WorkspaceControls.ContainsKey("LOCALORDERBOOK"))
                    {
                        WorkspaceControlsDetails wsDetails = new WorkspaceControlsDetails()
                        {
                            Caption = "Local Order Book",
                            ControlName = "LOCALORDERBOOK",
                            GridLayoutFile = "",
                            MarketwatchFile = "",
                            Name = "LocalOrderBook",
                            UILayoutFile = ""
                        };
                        CacheManager.WorkspacesManager[CacheManager.LoggedInUser][this.viewWorkspace.ActiveDocument.Caption].WorkspaceControls.Add(wsDetails.ControlName, wsDetails);
                    }


                    // The panel is positioned and its custom control is added only after the
                    // workspace cache has been updated.
                    ResetPanelLocation(transPanel);
                    CreatePanelCustomCountrol(transPanel, true);

                    (book as TransactionBooks).UIMode = "HeaderCollapsed";
                }
            }
        }

        /// <summary>
        /// Craeted in the changes proposed in FenbeNor 12.0 specification to filter support for local trade books
        /// </summary>
        private Control CreateLocalOrderBook(ItemClickEventArgs e)
        {
            // Creates or reuses the local order book. Unlike the trade books, the existing book
            // has the current filter applied again before it is shown.
            TransactionBooks CT = null;
            try
            {
                if (this.viewWorkspace.ActiveDocument != null && this.viewWorkspace.ActiveDocument.Control != null)
                {

                    DockPanel refPanel = null;
                    TxWorkspace txWS = this.viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    // No Duplicate
                    refPanel = FindPanel(txWS, "LocalOrderBook");
                    // The existing panel's ControlContainer is read as a Control, and its first
                    // child is taken as the TransactionBooks that receives the filter.
                    if (refPanel != null)
                    {
                        //Filter functionality added to implemt filter support for local order books
                        ApplyTransactionBooksFilter((refPanel.ControlContainer as Control).Controls[0] as TransactionBooks);

                        // Activate Existing Panel
                        ActivatePanel(refPanel);
                        // The order matters: the filter is applied first, then the panel is
                        // activated, then the book is reset.
                        ResetBook(refPanel);

                        return null;
                    }

                    CT = CreateLocalOrderBookBaseControl(e);

                    //Filter functionality added to implemt filter support for local order books
                    ApplyTransactionBooksFilter(CT);

                    // The workspace is marked as changed only when a new book is created, not when
                    // an open one is reused.
                    CacheManager.IsWorkSpaceChanged = true;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return CT;
        }
        /// <summary>
        /// Builds the local order book. The filter is applied straight after construction, before
        /// the split flag, the layout restore and the event wiring.
        /// </summary>
        private FenbeNor.BaseUI.Common.TransactionBooks CreateLocalOrderBookBaseControl(ItemClickEventArgs e, string UID = null)
        {
            TransactionBooks CT = null;
            try
            {
                CT = new TransactionBooks(new BindingList<BaseObject>(), new TranscationsQueryRequest(), e);

                //Filter functionality added to implemt filter support for local order books
                this.ApplyTransactionBooksFilter(CT);

                if (UID != null)
                {
                    bool Showsplit;
                    // As in the query trade book, only "true" in any letter case turns on the
                    // split view; any other UID leaves it alone.
                    bool.TryParse(UID, out Showsplit);
                    if (Showsplit)
                    {
                        CT.ChangeCheckStatus(Showsplit | CacheManager.ApplicationSettings.ShowSplitBook);
                    }
                }

                #region Restore layout
                // The header-minimized layout takes priority over the full
                // LocalTransactionsBook.xml layout. At most one of the two is applied.
                if (File.Exists(Application.StartupPath + @"\CFG\Layout\LocalTransactionsBook_HeaderMinimized.xml"))
                {
                    CT.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + @"\CFG\Layout\LocalTransactionsBook_HeaderMinimized.xml");
                }
                else if (File.Exists(Application.StartupPath + @"\CFG\Layout\LocalTransactionsBook.xml"))
                {
                    CT.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + @"\CFG\Layout\LocalTransactionsBook.xml");
                }

                #endregion

                CT.Dock = DockStyle.Fill;
                CT.WorkspaceName = CacheManager.ActiveWSName;
                CT.ProcessCompleted -= QueryOB_ProcessCompleted;
                CT.ProcessCompleted += QueryOB_ProcessCompleted; //For WARNING
                CT.OperationCompleted -= UI_OperationCompleted;
                CT.OperationCompleted += UI_OperationCompleted;
                // Order clicks inside the book go to the same MenuItemClick dispatcher that the
                // ribbon uses.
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
        /// <summary>
        /// ///Filter functionality added to implemt filter support for local trade books
        /// </summary>
        /// <param name="e"></param>
        private void CreateFilteredLocalTradeBook(ItemClickEventArgs e)
        {
            // Same docking flow as CreateFilteredLocalOrderBook, but with the LocalTradeBook panel
            // name and the LOCALTRADEBOOK cache key.
            if (this.viewWorkspace.Documents.Count > 0)
            {
                Control book = CreateLocalTradeBook(e);
                if (book == null) return;
                book.Dock = DockStyle.Fill;
                // The active document's control is cast to TxWorkspace again here.
                // CreateLocalTradeBook has already returned null when there was no active
                // document.
                DockPanel transPanel = (this.viewWorkspace.ActiveDocument.Control as TxWorkspace).CreateBook(book.Text, book, ControlLocation.Right);
                if (transPanel != null)
                {
                    transPanel.ClosingPanel -= TransPanel_ClosingPanel;
                    transPanel.ClosingPanel += TransPanel_ClosingPanel;
                    SetPanelParams(transPanel, "LocalTradeBook");

                    // Registers LOCALTRADEBOOK for the current user and workspace caption only if
                    // that key is not already there.
                    if (!CacheManager.WorkspacesManager[CacheManager.LoggedInUser][this.viewWorkspace.ActiveDocument.Caption].WorkspaceControls.ContainsKey("LOCALTRADEBOOK"))
                    {
                        WorkspaceControlsDetails wsDetails = new WorkspaceControlsDetails()
                        {
                            Caption = "Local Trade Book",
                            ControlName = "LOCALTRADEBOOK",
                            GridLayoutFile = "",
                            MarketwatchFile = "",
                            Name = "LocalTradeBook",
                            UILayoutFile = ""
                        };
                        CacheManager.WorkspacesManager[CacheManager.LoggedInUser][this.viewWorkspace.ActiveDocument.Caption].WorkspaceControls.Add(wsDetails.ControlName, wsDetails);
                    }

                    ResetPanelLocation(transPanel);

                    // The custom control is added after the panel has been repositioned, and the
                    // header is collapsed last, through a cast to TransactionBooks.
                    CreatePanelCustomCountrol(transPanel, true);
                    (book as TransactionBooks).UIMode = "HeaderCollapsed";
                }
            }
        }
        /// <summary>
        /// ///Filter functionality added to implemt filter support for local trade books
        /// </summary>
        private Control CreateLocalTradeBook(ItemClickEventArgs e)
        {
            // Reuse-or-create for the local trade book. Unlike the local order book, no extra
            // filter call is made on either branch.
            TransactionBooks CT = null;
            try
            {
                if (this.viewWorkspace.ActiveDocument != null && this.viewWorkspace.ActiveDocument.Control != null)
                {
                    DockPanel refPanel = null;
                    TxWorkspace txWS = this.viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    // No Duplicate
                    refPanel = FindPanel(txWS, "LocalTradeBook");
                    if (refPanel != null)
                    {
                        // Activate Existing Panel
                        ActivatePanel(refPanel);
                        // An open local trade book is activated and then reset, and nothing new is
                        // returned.
                        ResetBook(refPanel);
                        return null;
                    }

                    CT = CreateLocalTradeBookBaseControl(e);

                    // Only the creation branch marks the workspace as changed.
                    CacheManager.IsWorkSpaceChanged = true;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return CT;
        }

        /// <summary>
        /// Creates the Market News Control.
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private Control CreateMarketNews(ItemClickEventArgs e)
        {
            // Market news follows the same duplicate check, but an existing panel is only
            // activated and never reset.
            FenbeNor.BaseUI.Query.MarketNews CT = null;
            try
            {
                if (this.viewWorkspace.ActiveDocument != null && this.viewWorkspace.ActiveDocument.Control != null)
                {
                    DockPanel refPanel = null;
                    TxWorkspace txWS = this.viewWorkspace.ActiveDocument.Control as TxWorkspace;
                    // No Duplicate
                    refPanel = FindPanel(txWS, "MarketNews");
                    if (refPanel != null)
                    {
                        // Activate Existing Panel
                        ActivatePanel(refPanel);
                        return null;
                    }

                    // Creation is delegated to CreateMarketNewsBaseControl, with the click
                    // arguments passed through.
                    CT = CreateMarketNewsBaseControl(e);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return CT;
        }

        /// <summary>
        /// Craeted in the changes proposed in FenbeNor 12.0 specification to filter support for local trade books
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private FenbeNor.BaseUI.Common.TransactionBooks CreateLocalTradeBookBaseControl(ItemClickEventArgs e, string UID = null)
        {
            // Builds the local trade book. It restores its layouts, sets the filter state and
            // applies the filter, then wires only ProcessCompleted before starting auto refresh.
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

                #region Restore layout
                // The order-book header file is applied whenever it exists, whichever of the two
                // layout files below is chosen.
                if (File.Exists(Application.StartupPath + @"\CFG\Layout\localTradebookHeaderDetail_layout.xml"))
                {
                    CT.RestoreOrderBookHeader(Application.StartupPath + @"\CFG\Layout\localTradebookHeaderDetail_layout.xml");
                }
                // The DALVEVIK header-minimized layout wins over the generic one; the order-book header
                // file above is applied independently of either.
                if (File.Exists(Application.StartupPath + @"\CFG\Layout\LocalTradeBook_HeaderMinimized_DALVEVIK.xml"))
                {
                    CT.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + @"\CFG\Layout\LocalTradeBook_HeaderMinimized_DALVEVIK.xml");
                }
                else if (File.Exists(Application.StartupPath + @"\CFG\Layout\LocalTradeBook_HeaderMinimized.xml"))
                {
                    CT.Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + @"\CFG\Layout\LocalTradeBook_HeaderMinimized.xml");
                }
                #endregion
                //Filter functionality added to implemt filter support for local trade books
                CT.IsFilterDisabled = true;
                // ApplyFilter runs with IsFilterDisabled already set to true, and before Dock,
                // WorkspaceName and the event handler are set.
                CT.ApplyFilter();
                CT.Dock = DockStyle.Fill;
                
                CT.WorkspaceName = CacheManager.ActiveWSName;
                CT.ProcessCompleted -= QueryOB_ProcessCompleted;
                CT.ProcessCompleted += QueryOB_ProcessCompleted; //For WARNING
                // This book gets no OperationCompleted or menu-click handlers, so only
                // ProcessCompleted reaches the form.
                CT.InvokeAutoRefresh();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return CT;
        }
    }
}
