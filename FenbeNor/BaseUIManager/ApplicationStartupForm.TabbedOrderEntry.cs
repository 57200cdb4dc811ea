/*
 * Builds and refreshes a tabbed order-entry window that hosts up to three cached OrderEntry
 * controls, stored in CacheManager.OrderEntry under "CSE_EQUITY", "DSE_EQUITY" and "CSE_DEBT". On
 * the first call, while the tab control is still empty, each control that is present is wrapped in
 * a new tab page, given a caption, filled and added, and then InitOrderEntryForm and
 * ActivateOrderEntry run. On later calls the existing controls are only updated for the new order
 * side, and the _OrderEntry form is shown if it is hidden. On both paths, every present control
 * then gets a new transaction book and has its completion handlers attached. Any exception is
 * logged and not rethrown.
 */
using System;
using System.ComponentModel;

using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

using System.Windows.Forms;
using System.Drawing;
using System.ServiceProcess;
using System.Resources;

using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Accounting;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.ObjectFactory.DB_Layers;
using TranscationsQueryRequest = FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest;

using FenbeNor.BaseUI;
using FenbeNor.BaseUI.DALVEVIK;
using FenbeNor.VersionControler;
using FenbeNor.BaseUI.DALVEVIK.Common;
using FenbeNor.CacheManager;
using FenbeNor.Graph.UI;
using FenbeNor.Graph.Utilities;
using FenbeNor.UIFocusHelper;


using FenbeNor.ResourceManager;
using FenbeNor.Workspace;


using System.Reflection;
using System.Security.Permissions;
using FenbeNor.Utilities;
using FenbeNor.CustomEditors;
using FenbeNor.BaseControls;
using FenbeNor.BaseControls.Controls;
using FenbeNor.BaseUI.DALVEVIK.Common;


using System.Diagnostics.CodeAnalysis;

namespace FenbeNor.BaseUIManager
{
    using CacheManager = FenbeNor.CacheManager.CacheManager;

    public partial class ApplicationStartupForm : RibbonForm, IMessageFilter, IUIManager
    {
        /// <summary>
        /// Opens order entry for the given side. Side is pushed into the shared cache and into
        /// every hosted control, and Mode is passed to FillSelectedRow and ActivateOrderEntry. When
        /// stockData is null, IsNewOrder and IsCopyOrder are ignored and ActivateOrderEntry
        /// receives false, false.
        /// </summary>
        private void CreateTabbedOrderEntry(OrderVerb Side, string Mode, object stockData = null, bool IsNewOrder = false, bool IsCopyOrder = false)
        {
            // Holds the UIMaster entry most recently looked up, and is used only to read a tab
            // caption. The three tab-page locals are assigned only on the first-time path.
            UIParent UI_Parent;
            TxTabPage TabPage_CSE_EQ, TabPage_DSE_EQ, TabPage_CSE_DEBT;

            // Everything below is inside one try block, so an exception stops all remaining steps,
            // including tab creation and handler wiring. Callers see no exception because the
            // catch only logs it.
            try
            {
                UI_Parent = null;
                // The shared order side is set before any control is touched, so it already
                // reflects Side even if a later step throws.
                CacheManager.OrderVerb = Side;

                // do it only once
                if (_tabCtrlOrderEntry.TabPages.Count <= 0)
                {
                    // Each market block runs only if its key is cached, so the tab control ends up
                    // with zero to three pages in the fixed order CSE equity, DSE equity, CSE
                    // debt.
                    if (CacheManager.OrderEntry.ContainsKey("CSE_EQUITY"))
                    {
                        #region Equity CSE
                        TabPage_CSE_EQ = new TxTabPage();                        
                        // The cache key is kept on the page so a page can be mapped back to its
                        // OrderEntry control.
                        TabPage_CSE_EQ.Tag = "CSE_EQUITY"; //adding equity key to the tab page for identification
                        
                        // Each block overwrites the tab control size, so the last present control
                        // wins. For example, with all three cached, the CSE_DEBT control's size is
                        // the one passed to InitOrderEntryForm.
                        _tabCtrlOrderEntry.Size = ((OrderEntry)CacheManager.OrderEntry["CSE_EQUITY"]).Size;

                        ((OrderEntry)CacheManager.OrderEntry["CSE_EQUITY"]).OrderVerb = Side;

                        // Uses the fixed caption when UIMaster has no "CSEOrderEntry" entry, and
                        // otherwise that entry's DisplayName.
                        if (!CacheManager.UIMasterDB.UIMaster.ContainsKey("CSEOrderEntry"))
                            TabPage_CSE_EQ.Text = "CSE EQUITY";
                        else
                        {
                            UI_Parent = CacheManager.UIMasterDB.UIMaster["CSEOrderEntry"];
                            TabPage_CSE_EQ.Text = UI_Parent.DisplayName;                            
                        }
                        // The control is parented to the page before Dock is set to Fill, so the
                        // fill is applied inside the page.
                        TabPage_CSE_EQ.Controls.Add(((OrderEntry)CacheManager.OrderEntry["CSE_EQUITY"]));
                        ((OrderEntry)CacheManager.OrderEntry["CSE_EQUITY"]).Dock = DockStyle.Fill;
                        ((OrderEntry)CacheManager.OrderEntry["CSE_EQUITY"]).FillSelectedRow(null, Mode);
                                              
                        // The page is added to the tab control only after its control has been
                        // filled with the Mode data.
                        _tabCtrlOrderEntry.TabPages.Add(TabPage_CSE_EQ);
                        ((OrderEntry)CacheManager.OrderEntry["CSE_EQUITY"]).UpdateInvCache();

                        #endregion
                    }

                    // Same steps as the CSE equity block, using the "DSE_EQUITY" key and the
                    // "DSEOrderEntry" caption entry.
                    if (CacheManager.OrderEntry.ContainsKey("DSE_EQUITY"))
                    {
                        #region Equity DSE
                        TabPage_DSE_EQ = new TxTabPage();
                        TabPage_DSE_EQ.Tag = "DSE_EQUITY"; //adding equity key to the tab page for identification

                        _tabCtrlOrderEntry.Size = ((OrderEntry)CacheManager.OrderEntry["DSE_EQUITY"]).Size;

                        ((OrderEntry)CacheManager.OrderEntry["DSE_EQUITY"]).OrderVerb = Side;

                        if (!CacheManager.UIMasterDB.UIMaster.ContainsKey("DSEOrderEntry"))
                            TabPage_DSE_EQ.Text = "DSE EQUITY";
                        else
                        {
                            UI_Parent = CacheManager.UIMasterDB.UIMaster["DSEOrderEntry"];
                            TabPage_DSE_EQ.Text = UI_Parent.DisplayName;
                        }
                        TabPage_DSE_EQ.Controls.Add(((OrderEntry)CacheManager.OrderEntry["DSE_EQUITY"]));
                        ((OrderEntry)CacheManager.OrderEntry["DSE_EQUITY"]).Dock = DockStyle.Fill;
                        ((OrderEntry)CacheManager.OrderEntry["DSE_EQUITY"]).FillSelectedRow(null, Mode);

                        _tabCtrlOrderEntry.TabPages.Add(TabPage_DSE_EQ);
                        ((OrderEntry)CacheManager.OrderEntry["DSE_EQUITY"]).UpdateInvCache();

                        #endregion
                    }

                    if (CacheManager.OrderEntry.ContainsKey("CSE_DEBT"))
                    {
                        #region Debt CSE

                        TabPage_CSE_DEBT = new TxTabPage();
                        // This caption is assigned again below, and is replaced by the UIMaster
                        // display name when "CSEDebtOrderEntry" exists.
                        TabPage_CSE_DEBT.Text = "CSE DEBT";
                        TabPage_CSE_DEBT.Tag = "CSE_DEBT";

                        // Unlike the equity blocks, the debt control is added to its page before
                        // its OrderVerb and Dock are set.
                        _tabCtrlOrderEntry.Size = ((OrderEntry)CacheManager.OrderEntry["CSE_DEBT"]).Size;
                        TabPage_CSE_DEBT.Controls.Add(((OrderEntry)CacheManager.OrderEntry["CSE_DEBT"]));

                        ((OrderEntry)CacheManager.OrderEntry["CSE_DEBT"]).OrderVerb = Side;
                        ((OrderEntry)CacheManager.OrderEntry["CSE_DEBT"]).Dock = DockStyle.Fill;

                        if (!CacheManager.UIMasterDB.UIMaster.ContainsKey("CSEDebtOrderEntry"))
                            TabPage_CSE_DEBT.Text = "CSE DEBT";
                        else
                        {
                            UI_Parent = CacheManager.UIMasterDB.UIMaster["CSEDebtOrderEntry"];
                            TabPage_CSE_DEBT.Text = UI_Parent.DisplayName;
                        }

                        ((OrderEntry)CacheManager.OrderEntry["CSE_DEBT"]).FillSelectedRow(null, Mode);

                        // After the page is added and the inventory cache is updated, the debt
                        // control's fields are cleared and its OEKey is set to "DEBT". This
                        // happens only on this first-time path.
                        _tabCtrlOrderEntry.TabPages.Add(TabPage_CSE_DEBT);

                        ((OrderEntry)CacheManager.OrderEntry["CSE_DEBT"]).UpdateInvCache();
                        ((OrderEntry)CacheManager.OrderEntry["CSE_DEBT"]).ForceClearFields();
                        ((OrderEntry)CacheManager.OrderEntry["CSE_DEBT"]).OEKey = "DEBT";

                        #endregion
                    }


                    // Both branches make the same call, so stockData does not change
                    // initialisation. It matters only for the ActivateOrderEntry arguments that
                    // follow.
                    if (stockData == null)
                        InitOrderEntryForm(_tabCtrlOrderEntry.Size, false);
                    else
                        InitOrderEntryForm(_tabCtrlOrderEntry.Size, false);

                    // Show the OrderEntry Form
                    if (stockData == null)
                        ActivateOrderEntry(Mode, null, false, false);
                    else
                        ActivateOrderEntry(Mode, stockData, IsNewOrder, IsCopyOrder);
                    
                }
                else
                {
                    #region Equity CSE
                    // Tabs already exist, so no pages are created here. Each present control is
                    // re-pointed to the new side and refreshed instead.
                    if (CacheManager.OrderEntry.ContainsKey("CSE_EQUITY"))
                    {
                        ((OrderEntry)CacheManager.OrderEntry["CSE_EQUITY"]).OrderVerb = Side;                        
                        ((OrderEntry)CacheManager.OrderEntry["CSE_EQUITY"]).EnableSettlorID();
                        ((OrderEntry)CacheManager.OrderEntry["CSE_EQUITY"]).FillSelectedRow(null, Mode);

                        // Short sell is enabled only when Side is SELL and disabled for any other
                        // side. The same choice is made for each market.
                        if (Side == OrderVerb.SELL)
                        {
                            ((OrderEntry)CacheManager.OrderEntry["CSE_EQUITY"]).EnableShortSell(true);
                        }
                        else
                        {
                            ((OrderEntry)CacheManager.OrderEntry["CSE_EQUITY"]).EnableShortSell(false);
                        }

                        ((OrderEntry)CacheManager.OrderEntry["CSE_EQUITY"]).UpdateInvCache();
                    }
                    #endregion

                    #region Equity DSE
                    if (CacheManager.OrderEntry.ContainsKey("DSE_EQUITY"))
                    {
                        ((OrderEntry)CacheManager.OrderEntry["DSE_EQUITY"]).OrderVerb = Side;
                        ((OrderEntry)CacheManager.OrderEntry["DSE_EQUITY"]).EnableSettlorID();
                        ((OrderEntry)CacheManager.OrderEntry["DSE_EQUITY"]).FillSelectedRow(null, Mode);

                        if (Side == OrderVerb.SELL)
                        {
                            ((OrderEntry)CacheManager.OrderEntry["DSE_EQUITY"]).EnableShortSell(true);
                        }
                        else
                        {
                            ((OrderEntry)CacheManager.OrderEntry["DSE_EQUITY"]).EnableShortSell(false);
                        }

                        ((OrderEntry)CacheManager.OrderEntry["DSE_EQUITY"]).UpdateInvCache();
                    }
                    #endregion

                    #region Debt CSE
                    // Unlike the equity refresh, the debt control gets no FillSelectedRow or
                    // UpdateInvCache call on this path.
                    if (CacheManager.OrderEntry.ContainsKey("CSE_DEBT"))
                    {
                        ((OrderEntry)CacheManager.OrderEntry["CSE_DEBT"]).OrderVerb = Side;
                        ((OrderEntry)CacheManager.OrderEntry["CSE_DEBT"]).EnableSettlorID();
                        if (Side == OrderVerb.SELL)
                        {
                            ((OrderEntry)CacheManager.OrderEntry["CSE_DEBT"]).EnableShortSell(true);
                        }
                        else
                        {
                            ((OrderEntry)CacheManager.OrderEntry["CSE_DEBT"]).EnableShortSell(false);
                        }
                    }
                    #endregion

                    // Show the OrderEntry Form
                    if (stockData == null)
                        ActivateOrderEntry(Mode, null, false, false);
                    else
                        ActivateOrderEntry(Mode, stockData, IsNewOrder, IsCopyOrder);

                    // Shows the form only when it is hidden. Its location is reset first, so a
                    // re-shown form does not keep its old position.
                    if (_OrderEntry.Visible == false)
                    {
                        ResetFormLocation(_OrderEntry);
                        // When called from a thread other than the one that owns this form, Show
                        // is marshalled onto the owning thread. Invoke blocks until the delegate
                        // has run.
                        if (InvokeRequired)
                        {
                            MethodInvoker cb = delegate()
                            {
                                // Passing this makes the main form the owner of the order-entry
                                // window.
                                _OrderEntry.Show(this);
                            };
                            Invoke(cb);
                        }
                        else
                        {
                            _OrderEntry.Show(this);
                        }
                    }
                }

                #region Set Events
                #region Equity CSE
                // Runs on both the first-time and the refresh path. Each present control is given
                // a new transaction book, built from an empty list and a fresh request under the
                // "MNU_LOCALORDERBOOK" key. Each handler is removed before it is added, so
                // repeated calls leave exactly one subscription of QueryOB_ProcessCompleted and
                // UI_OperationCompleted per control instead of stacking duplicates.
                if (CacheManager.OrderEntry.ContainsKey("CSE_EQUITY"))
                {
                    ((OrderEntry)CacheManager.OrderEntry["CSE_EQUITY"]).MakeTransactionBooks(new BindingList<BaseObject>(), new TranscationsQueryRequest(), null, "MNU_LOCALORDERBOOK");

                    ((OrderEntry)CacheManager.OrderEntry["CSE_EQUITY"]).ProcessCompleted -= new ProgressChangedEventHandler(QueryOB_ProcessCompleted);
                    ((OrderEntry)CacheManager.OrderEntry["CSE_EQUITY"]).ProcessCompleted += new ProgressChangedEventHandler(QueryOB_ProcessCompleted);

                    ((OrderEntry)CacheManager.OrderEntry["CSE_EQUITY"]).OperationCompleted -= new OperationCompeled(UI_OperationCompleted);
                    ((OrderEntry)CacheManager.OrderEntry["CSE_EQUITY"]).OperationCompleted += new OperationCompeled(UI_OperationCompleted);

                }
                #endregion

                #region Equity DSE
                // Same wiring as for CSE equity, applied to the DSE equity control.
                if (CacheManager.OrderEntry.ContainsKey("DSE_EQUITY"))
                {
                    ((OrderEntry)CacheManager.OrderEntry["DSE_EQUITY"]).MakeTransactionBooks(new BindingList<BaseObject>(), new TranscationsQueryRequest(), null, "MNU_LOCALORDERBOOK");

                    ((OrderEntry)CacheManager.OrderEntry["DSE_EQUITY"]).ProcessCompleted -= new ProgressChangedEventHandler(QueryOB_ProcessCompleted);
                    ((OrderEntry)CacheManager.OrderEntry["DSE_EQUITY"]).ProcessCompleted += new ProgressChangedEventHandler(QueryOB_ProcessCompleted);

                    ((OrderEntry)CacheManager.OrderEntry["DSE_EQUITY"]).OperationCompleted -= new OperationCompeled(UI_OperationCompleted);
                    ((OrderEntry)CacheManager.OrderEntry["DSE_EQUITY"]).OperationCompleted += new OperationCompeled(UI_OperationCompleted);

                }
                #endregion

                #region Debt CSE
                // Same wiring for the debt control, which also gets a book under the
                // "MNU_LOCALORDERBOOK" key.
                if (CacheManager.OrderEntry.ContainsKey("CSE_DEBT"))
                {
                    ((OrderEntry)CacheManager.OrderEntry["CSE_DEBT"]).MakeTransactionBooks(new BindingList<BaseObject>(), new TranscationsQueryRequest(), null, "MNU_LOCALORDERBOOK");

                    ((OrderEntry)CacheManager.OrderEntry["CSE_DEBT"]).ProcessCompleted -= new ProgressChangedEventHandler(QueryOB_ProcessCompleted);
                    ((OrderEntry)CacheManager.OrderEntry["CSE_DEBT"]).ProcessCompleted += new ProgressChangedEventHandler(QueryOB_ProcessCompleted);

                    ((OrderEntry)CacheManager.OrderEntry["CSE_DEBT"]).OperationCompleted -= new OperationCompeled(UI_OperationCompleted);
                    ((OrderEntry)CacheManager.OrderEntry["CSE_DEBT"]).OperationCompleted += new OperationCompeled(UI_OperationCompleted);

                }
                #endregion

                #endregion
            }
            catch (Exception ex)
            {
                // Logs the full exception text, including its stack trace. The method then returns
                // normally, leaving whatever state was reached before the failure.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

    }
}
