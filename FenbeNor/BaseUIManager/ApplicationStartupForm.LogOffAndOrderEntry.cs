/*
 * Handles two parts of the main ribbon window's life cycle: signing a user off, and registering
 * the order entry screens for the products enabled in the cache. ProcessLogOff saves layout and
 * workspace, then resets the session fields in CacheManager. It then either tears the UI down and
 * shows the logon form again, or ends the whole process. Most UI steps are marshalled to the
 * owning thread through Invoke, so logoff can be started from a worker thread. CreateOrderEntry
 * rebuilds the shared CacheManager.OrderEntry collection on each call, keyed by strings such as
 * "CSE_EQUITY", and attaches this form's handlers to each entry.
 */
#region "Name Spaces"

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Timers;
using System.Diagnostics;
using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using FenbeNor.ResourceManager;
using FenbeNor.Strategies.CacheManager;
using FenbeNor.Strategy.BaseUI;
using FenbeNor.Interfaces;
using FenbeNor.BaseControls.Controls;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using FenbeNor.VersionControler;
using FenbeNor.UIFocusHelper;
using FenbeNor.DataLayer;

using Market = FenbeNor.BaseUI.DALVEVIK.Market;
using Common = FenbeNor.BaseUI.DALVEVIK.Common;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using FenbeNor.Graph.UI;
using DevExpress.XtraLayout.Utils;

#endregion

namespace FenbeNor.BaseUIManager
{
    public partial class ApplicationStartupForm : RibbonForm, IMessageFilter, IUIManager
    {                       
        #region "UI Methods"

        ////Primary Function: Log out the Active User and Close all the open windows and Restart the UI.
        ////Return Value: Not Applicable.
        ////Dated: 28/04/12, For Handling Logoff and Exit Application
        public void ProcessLogOff(bool Exit = false)
        {
            // The user ID is kept here because LoggedInUser is set to null further down. The
            // server logoff and ticker list save near the end still need the ID.
            string strUserID = null;
            // This call sits outside the try block, so an exception from it reaches the caller and
            // none of the logoff steps run.
            SaveQATLayout();
            try
            {
                // The clock timer is stopped first so its handler does not update the status bar
                // while it is being cleared.
                _clockTimer.Enabled = false;
                // An expired password skips the workspace save, though the rest of the logoff
                // still runs.
                if (!CacheManager.CacheManager.IsPasswordExpired)
                {
                    SaveWorkspace();
                }

                CloseChangePassword();


                strUserID = CacheManager.CacheManager.LoggedInUser;
                CacheManager.CacheManager.LoggedInUser = null;
                CacheManager.CacheManager.IsWorkSpaceChanged = false;
                CacheManager.CacheManager.IsFirstTimeLogin = false;
                // Resetting these session fields before any branch means both logoff and exit
                // leave the cache with no user and no pending workspace change.
                CacheManager.CacheManager.lstBulkWatchSequences.Clear();

                // Logoff without exit tears down and rebuilds this window for the next user. With
                // Exit set, control goes to the else branch, and none of the clearing below runs.
                if (!Exit)
                {
                    if (ribbon != null)
                    {
                        // This body is copied in both branches. A change to the ribbon clearing
                        // must be made in both places or the two threads will behave differently.
                        if (ribbon.InvokeRequired)
                        {
                            ribbon.Invoke(new MethodInvoker(delegate()
                            {
                                // The ribbon layout clears its items and pages and removes the
                                // extra header links. The standard menu layout only clears its
                                // group items.
                                if (!CacheManager.CacheManager.ApplicationSettings.UseStandardMenuUI)
                                {
                                    //Clear all items from Page
                                    ribbon.Items.Clear();
                                    ribbon.Pages.Clear();
                                    // Hiding the expand button and removing the SENSEX, NIFTY and
                                    // market phase header links leaves a bare ribbon for the next
                                    // logon to build on.
                                    ribbon.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
                                    ribbon.PageHeaderItemLinks.Remove(ribbon.ExpandCollapseItem);
                                    ribbon.PageHeaderItemLinks.Remove(indexSENSEX);
                                    ribbon.PageHeaderItemLinks.Remove(indexNIFTY);
                                    ribbon.PageHeaderItemLinks.Remove(btnMarketPhase);
                                }
                                else
                                {
                                    ClearStandardMenuGroupItems();
                                }
                            }));
                        }
                        else
                        {

                            if (!CacheManager.CacheManager.ApplicationSettings.UseStandardMenuUI)
                            {
                                //Clear all items from Page
                                ribbon.Items.Clear();
                                ribbon.Pages.Clear();
                                ribbon.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
                                ribbon.PageHeaderItemLinks.Remove(ribbon.ExpandCollapseItem);
                                ribbon.PageHeaderItemLinks.Remove(indexSENSEX);
                                ribbon.PageHeaderItemLinks.Remove(indexNIFTY);
                                ribbon.PageHeaderItemLinks.Remove(btnMarketPhase);
                            }
                            else
                            {
                                ClearStandardMenuGroupItems();
                            }
                        }
                    }

                    if (ribbonStatusBar != null)
                    {
                        // Each control is checked for InvokeRequired on its own, so the status bar
                        // is cleared on the thread that owns it.
                        if (ribbonStatusBar.InvokeRequired)
                        {
                            ribbonStatusBar.Invoke(new MethodInvoker(delegate()
                            {
                                ClearStatusBar();
                            }));
                        }
                        else
                        {
                            ClearStatusBar();
                        }
                    }

                    // Workspaces are closed on this form's thread. This happens before _wsForms is
                    // cleared further down.
                    if (InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(delegate {
                            CloseWorkspaces();
                        }));
                    }
                    else
                    {
                        CloseWorkspaces();
                    }


                // The message center lists for admin, broadcast, chat and news messages are
                // cleared so the next user does not see this session's messages.
                CacheManager.CacheManager.GetMessageCenterDataSource(MessgeCenterType.Admin).Clear();
                        CacheManager.CacheManager.GetMessageCenterDataSource(MessgeCenterType.Broadcast).Clear();
                        CacheManager.CacheManager.GetMessageCenterDataSource(MessgeCenterType.Chat).Clear();
                        CacheManager.CacheManager.GetMessageCenterDataSource(MessgeCenterType.News).Clear();
                        // News Messages lists the market news, which the next logon downloads again.
                        CacheManager.CacheManager.GetMessageCenterDataSource(MessgeCenterType.MarketNews).Clear();
                        // The null check allows a logoff in which the market news list was never
                        // created.
                        if (_mktNews != null)
                        {
                            _mktNews.Clear();
                        }

                        // The market phase form is closed only if it exists and is visible.
                        if (InvokeRequired)
                        {
                            this.Invoke(new MethodInvoker(delegate
                            {
                                if (_marketPhaseForm != null && _marketPhaseForm.Visible)
                                {
                                    _marketPhaseForm.Close();
                                }
                            }));
                        }
                        else
                        {
                            if (_marketPhaseForm != null && _marketPhaseForm.Visible)
                            {
                                _marketPhaseForm.Close();
                            }
                        }
                    // Closing forms before LogoffMtas means no other window is still showing this
                    // user's data when the server logoff is sent.
                    CloseOpenedForms();
                    // Both calls get the ID saved at the top of the method, because LoggedInUser
                    // is already null by now.
                    LogoffMtas(strUserID);
                    SaveTickerSymbolLists(strUserID);

                    ShowWSListBox(BarItemVisibility.Never);

                    // The dictionary is cleared and then set to null so nothing in it is still
                    // referenced during the forced collection below. It is recreated empty right
                    // after the GC calls.
                    _wsForms.Clear();
                    _wsForms = null;

                    CacheManager.CacheManager.runGC(true);

                    // Waiting for finalizers after the collection lets forms closed above finish
                    // finalizing before the GC state is dumped.
                    GC.WaitForPendingFinalizers();

                    CacheManager.CacheManager.dumpGCInfo();

                    // A new empty map is needed because later workspace code indexes into
                    // _wsForms. Leaving it null would fail after the next logon.
                    _wsForms = new Dictionary<string, Dictionary<string, FenbeNor.BaseControls.Controls.TxForm>>();

                    // Giving the workspace manager a new parent form detaches it from this window
                    // as an MDI child, just before the logon form is shown.
                    this.txDocWSManager.MdiParent = new Form();
                    // ShowLogon is the last step. Any exception earlier in the try block is only
                    // logged, and then the logon form is not shown.
                    ShowLogon();
                }
                else
                {
                    try
                    {
                        // This flag is set before shutdown starts. Code elsewhere can read it to
                        // tell this exit apart from a normal close.
                        blCXLButtonPressed = true;
                        _clockTimer.Enabled = false;
                        if (_processCompleted != null)
                        {
                            // Dispose is called by name through _processCompleted.Invoke on a new BaseObject; any
                            // failure is only logged, so the exit in the finally block always
                            // runs.
                            _processCompleted.Invoke(new BaseObject(), "Dispose");
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError(ex.ToString());
                    }
                    finally
                    {
                        // The three exit calls run in order of force. ExitThread ends this
                        // thread's message loop, Exit asks all loops to close, and Kill ends the
                        // process no matter what. Nothing after Kill runs.
                        Log4FenbeNor.LogInformation("Logoff and Quit the Application...");
                        _clockTimer.Enabled = false;
                        Application.ExitThread();
                        Application.Exit(new System.ComponentModel.CancelEventArgs(false));
                        Process.GetCurrentProcess().Kill();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures anywhere in the logoff are logged and not rethrown, so the caller
                // cannot tell a partial logoff from a full one.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// CloseOpenedForms closes every open form except this one. If called from another thread,
        /// it re-enters itself through Invoke on this form's thread.
        /// </summary>
        private void CloseOpenedForms()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new InvokeProcessCallback(CloseOpenedForms));
            }
            else
            {
                // The loop counts down because closing a form removes it from
                // Application.OpenForms, which shifts later indexes. With three open forms,
                // indexes 2, 1 and 0 are visited, and each remains valid after the form above it
                // closes.
                for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                {
                    // Forms are matched by Name, not by reference, so any other form that has the
                    // same Name as this one is also left open.
                    if (Application.OpenForms[i].Name != this.Name)
                    {
                        ThreadSafeCloseForm(Application.OpenForms[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Closes the form on the thread that owns it.
        /// </summary>
        /// <param name="Item">This is the form that should be closed.</param>
        private void ThreadSafeCloseForm(System.Windows.Forms.Form Item)
        {
            if (Item.InvokeRequired)
            {
                // Invoke is synchronous, so the calling loop waits until each form has closed
                // before moving on.
                Item.Invoke(new InvokeThreadSafeCloseForm(ThreadSafeCloseForm), new Object[] { Item });
            }
            else
            {
                Item.Close();
            }
        }

        //// For Handling Logoff and Exit Application - End 

        //Return Object of Logon Form
        public System.Windows.Forms.Form LogonForm()
        {
            // Returns the stored logon form field as it stands. No form is created here.
            return ObjLogon;
        }

        /// <summary>
        /// Initialise and prepare the UI
        /// </summary>        
        public void Initialize(RibbonForm Item, RibbonStatusBar ItemStatus, ref TxRibbonControl Menu)
        {
            ////Added for splash form
            m_ObjSplash = new TxSplashScreenManager(Item, m_WaitForm.GetType(), false, false);
            // The wait form stays up only while the status bar is built. If CreateStatusBarNew
            // throws, CloseWaitForm is not reached.
            m_ObjSplash.ShowWaitForm();

            ////Prepare the Status Bar
            CreateStatusBarNew(ItemStatus);

            m_ObjSplash.CloseWaitForm();
                        
        }

        
        #endregion

        #region "Order Entry"

        //To create or get the selectionChanged event to get rates automatically.
        public void CreateOrderEntry()
        {
            // All registration is in one try block. An exception at any step is logged, and the
            // entries after it are not added, but those already added remain.
            try
            {
                // Clearing first means each call rebuilds the collection from nothing, so the Add
                // calls below do not meet keys left from an earlier call.
                CacheManager.CacheManager.OrderEntry.Clear();

                _OrderEntry = new TxForm();
                _OBOrderEntry = new TxForm();

                // The old tab controls have their pages cleared before being replaced with new
                // ones, so these fields must already be non-null when this runs.
                _tabCtrlOrderEntry.TabPages.Clear();
                _tabCtrlOrderEntry = new TxTabControl();
                
                _tabCtrlOBOrderEntry.TabPages.Clear();
                _tabCtrlOBOrderEntry = new TxTabControl();


                // Product "5" of DALVEVIK gates every CSE equity entry, including the board
                // entries below, which also need IsValidBoard for their board.
                if (CacheManager.CacheManager.IsProductEnabled("DALVEVIK", "5"))
                {
                    Common.OrderEntry oeEqtDalvevik = new Common.OrderEntry("CSE", "EQUITY", "A", "NR");
                    // Removing each handler before adding it ensures it is attached exactly once.
                    // On a freshly created object the removal does nothing, but the pattern keeps
                    // the result the same if this code is reused on an existing instance.
                    oeEqtDalvevik.OperationCompleted -= new OperationCompeled(UI_OperationCompleted);
                    oeEqtDalvevik.OperationCompleted += new OperationCompeled(UI_OperationCompleted);
                    oeEqtDalvevik.SelectionChanged -= new ScriptChanged(OrderEntry_ScriptSelectionChanged);
                    oeEqtDalvevik.SelectionChanged += new ScriptChanged(OrderEntry_ScriptSelectionChanged);
                    oeEqtDalvevik.ScriptEvent -= new ScriptOperations(ObjMktWatch_ScriptEvent);
                    oeEqtDalvevik.ScriptEvent += new ScriptOperations(ObjMktWatch_ScriptEvent);
                    oeEqtDalvevik.OELinkClicked -= new ItemClickEventHandler(ObjStatement_CashLinkClicked);
                    oeEqtDalvevik.OELinkClicked += new ItemClickEventHandler(ObjStatement_CashLinkClicked);
                    oeEqtDalvevik.LinkWindow -= new OperationCompeled(ObjMktWatch_LinkWindow);
                    oeEqtDalvevik.LinkWindow += new OperationCompeled(ObjMktWatch_LinkWindow);

                    CacheManager.CacheManager.OrderEntry.Add("CSE_EQUITY", oeEqtDalvevik);

                    // The general other-board entry is built with true. The odd lot, bulk, FRNEG
                    // and auction entries below are built with false, and they get only the
                    // OperationCompleted and SelectionChanged handlers.
                    Common.OtherBoardOrderEntry oeOtherBoards = new Common.OtherBoardOrderEntry(true);
                    oeOtherBoards.OperationCompleted -= new OperationCompeled(UI_OperationCompleted);
                    oeOtherBoards.OperationCompleted += new OperationCompeled(UI_OperationCompleted);
                    oeOtherBoards.SelectionChanged -= new ScriptChanged(OrderEntry_ScriptSelectionChanged);
                    oeOtherBoards.SelectionChanged += new ScriptChanged(OrderEntry_ScriptSelectionChanged);
                    CacheManager.CacheManager.OrderEntry.Add("CSE_EQUITY_OBOE", oeOtherBoards);
                }

                //Created new order entry form for odd lot board only when odd lot board is valid for the selected exchange
                //and the DALVEVIK equity product is enabled
                if (CacheManager.CacheManager.IsProductEnabled("DALVEVIK", "5") && CacheManager.CacheManager.IsValidBoard("ODDLOT"))
                {
                    Common.OtherBoardOrderEntry oeOddLot = new Common.OtherBoardOrderEntry(false);
                    oeOddLot.OperationCompleted -= new OperationCompeled(UI_OperationCompleted);
                    oeOddLot.OperationCompleted += new OperationCompeled(UI_OperationCompleted);
                    oeOddLot.SelectionChanged -= new ScriptChanged(OrderEntry_ScriptSelectionChanged);
                    oeOddLot.SelectionChanged += new ScriptChanged(OrderEntry_ScriptSelectionChanged);
                    CacheManager.CacheManager.OrderEntry.Add("CSE_EQUITY_ODDLOT", oeOddLot);
                }

                //Created new order entry form for BULK board only when BULK board is valid for the selected exchange
                //and the DALVEVIK equity product is enabled
                if (CacheManager.CacheManager.IsProductEnabled("DALVEVIK", "5") && CacheManager.CacheManager.IsValidBoard("BULK"))
                {
                    Common.OtherBoardOrderEntry oeBulk = new Common.OtherBoardOrderEntry(false);
                    oeBulk.OperationCompleted -= new OperationCompeled(UI_OperationCompleted);
                    oeBulk.OperationCompleted += new OperationCompeled(UI_OperationCompleted);
                    oeBulk.SelectionChanged -= new ScriptChanged(OrderEntry_ScriptSelectionChanged);
                    oeBulk.SelectionChanged += new ScriptChanged(OrderEntry_ScriptSelectionChanged);
                    CacheManager.CacheManager.OrderEntry.Add("CSE_EQUITY_BULK", oeBulk);
                }

                //Created new order entry form for FRNEG board only when FRNEG board is valid for the selected exchange
                //and the DALVEVIK equity product is enabled
                if (CacheManager.CacheManager.IsProductEnabled("DALVEVIK", "5") && CacheManager.CacheManager.IsValidBoard("FRNEG"))
                {
                    Common.OtherBoardOrderEntry oeFrneg = new Common.OtherBoardOrderEntry(false);
                    oeFrneg.OperationCompleted -= new OperationCompeled(UI_OperationCompleted);
                    oeFrneg.OperationCompleted += new OperationCompeled(UI_OperationCompleted);
                    oeFrneg.SelectionChanged -= new ScriptChanged(OrderEntry_ScriptSelectionChanged);
                    oeFrneg.SelectionChanged += new ScriptChanged(OrderEntry_ScriptSelectionChanged);
                    CacheManager.CacheManager.OrderEntry.Add("CSE_EQUITY_FRNEG", oeFrneg);
                }

                //Created new order entry form for Auction only when Auction is valid for the selected exchange
                //and the DALVEVIK equity product is enabled
                if (CacheManager.CacheManager.IsProductEnabled("DALVEVIK", "5") && CacheManager.CacheManager.IsValidBoard("AUCTION"))
                {
                    Common.OtherBoardOrderEntry oeAuction = new Common.OtherBoardOrderEntry(false);
                    oeAuction.OperationCompleted -= new OperationCompeled(UI_OperationCompleted);
                    oeAuction.OperationCompleted += new OperationCompeled(UI_OperationCompleted);
                    oeAuction.SelectionChanged -= new ScriptChanged(OrderEntry_ScriptSelectionChanged);
                    oeAuction.SelectionChanged += new ScriptChanged(OrderEntry_ScriptSelectionChanged);
                    CacheManager.CacheManager.OrderEntry.Add("CSE_EQUITY_AUCTION", oeAuction);
                }

                if (CacheManager.CacheManager.IsProductEnabled("DSE", "5"))
                {
                    // The DSE equity entry gets no ScriptEvent or LinkWindow handlers, unlike the
                    // CSE equity and debt entries.
                    Common.OrderEntry oeEqtDse = new Common.OrderEntry("DSE", "EQUITY", "A", "NR");
                    oeEqtDse.OperationCompleted -= new OperationCompeled(UI_OperationCompleted);
                    oeEqtDse.OperationCompleted += new OperationCompeled(UI_OperationCompleted);
                    oeEqtDse.SelectionChanged -= new ScriptChanged(OrderEntry_ScriptSelectionChanged);
                    oeEqtDse.SelectionChanged += new ScriptChanged(OrderEntry_ScriptSelectionChanged);
                    oeEqtDse.OELinkClicked -= new ItemClickEventHandler(ObjStatement_CashLinkClicked);
                    oeEqtDse.OELinkClicked += new ItemClickEventHandler(ObjStatement_CashLinkClicked);
                    CacheManager.CacheManager.OrderEntry.Add("DSE_EQUITY", oeEqtDse);
                }

                // The debt entry is registered only when product "9" is enabled for DALVEVIK.
                if (CacheManager.CacheManager.IsProductEnabled("DALVEVIK", "9"))
                {
                    //This instance of Order Entry is for the debt product sub types of the exchange
                    BindingList<FenbenorEnum> prodSubTypes = new BindingList<FenbenorEnum>();
                    // Only sub types with APIValue "9" are kept, so the debt screen lists just the
                    // debt products of the DALVEVIK exchange (BILL, ZBOND, CORPBOND), and it starts
                    // on the first of them: the product list holds no "DEBT".
                    foreach (FenbenorEnum enm in CacheManager.CacheManager.Product[CacheManager.CacheManager.GetExchangeByAPIValue("DALVEVIK").DisplayString])
                    {
                        if (enm.APIValue == "9")
                        {
                            prodSubTypes.Add(enm);
                        }
                    }
                    // The first kept sub type sets the starting instrument, and the full list is
                    // passed along for selection. If no sub type matches, indexing [0] throws, the
                    // catch logs it, and "CSE_DEBT" is not registered.
                    Common.OrderEntry oeDebtDalvevik = new Common.OrderEntry("CSE", prodSubTypes[0].DisplayString, "A", "NR", prodSubTypes);
                    oeDebtDalvevik.OperationCompleted -= new OperationCompeled(UI_OperationCompleted);
                    oeDebtDalvevik.OperationCompleted += new OperationCompeled(UI_OperationCompleted);
                    oeDebtDalvevik.SelectionChanged -= new ScriptChanged(OrderEntry_ScriptSelectionChanged);
                    oeDebtDalvevik.SelectionChanged += new ScriptChanged(OrderEntry_ScriptSelectionChanged);
                    oeDebtDalvevik.ScriptEvent -= new ScriptOperations(ObjMktWatch_ScriptEvent);
                    oeDebtDalvevik.ScriptEvent += new ScriptOperations(ObjMktWatch_ScriptEvent);
                    oeDebtDalvevik.OELinkClicked -= new ItemClickEventHandler(ObjStatement_CashLinkClicked);
                    oeDebtDalvevik.OELinkClicked += new ItemClickEventHandler(ObjStatement_CashLinkClicked);
                    oeDebtDalvevik.LinkWindow -= new OperationCompeled(ObjMktWatch_LinkWindow);
                    oeDebtDalvevik.LinkWindow += new OperationCompeled(ObjMktWatch_LinkWindow);
                    CacheManager.CacheManager.OrderEntry.Add("CSE_DEBT", oeDebtDalvevik);
                }

            }
            catch (Exception E)
            {
                // Errors are only logged here. Callers then see whatever entries were added before
                // the failure.
                Log4FenbeNor.LogError(E.ToString());
            }
        }

        #endregion       
    }
}
