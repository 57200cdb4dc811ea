/*
 * Builds and updates the workspace market-watch menus, keeps a per-workspace cache of open forms,
 * watches window messages for user activity and ESC handling, and implements the IUIManager
 * members that other layers call on the main form. Every menu item is created against either the
 * ribbon's manager or the standalone barManager, chosen by
 * CacheManager.ApplicationSettings.UseStandardMenuUI; the same flag decides how links are attached
 * and which Items collection is searched later, so both paths must stay in step. Workspace data
 * comes from CacheManager.WorkspacesManager, keyed first by the logged-in user and then by
 * workspace name, while open forms live in _wsForms, keyed by workspace name and then by form key.
 * Many methods catch every exception and log it through Log4FenbeNor, so a failure leaves a partly
 * built menu instead of stopping the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraLayout;
using DevExpress.XtraBars.Ribbon;

using FenbeNor.Workspace;
using FenbeNor.Graph.UI;
using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using FenbeNor.ResourceManager;
using FenbeNor.Utilities;
using FenbeNor.BaseUI;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.BaseControls.Controls;

using FenbeNor.BaseUI.DALVEVIK.Common;
using FenbeNor.BaseUI.DALVEVIK.Market;
using DevExpress.XtraGrid.Views.Grid;
using FenbeNor.Strategies.CacheManager;
using FenbeNor.BaseUI.DALVEVIK;

namespace FenbeNor.BaseUIManager
{
    using CacheManager = FenbeNor.CacheManager.CacheManager;
    using Common = FenbeNor.BaseUI.Common;
    using Market = FenbeNor.BaseUI.Market;

    /// <summary>
    /// ApplicationStartupForm
    /// </summary>
    public partial class ApplicationStartupForm : DevExpress.XtraBars.Ribbon.RibbonForm, IMessageFilter, FenbeNor.ObjectFactory.IUIManager
    {
        /// <summary>
        /// CreateMarketwatchListMenu
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="ImageIndex"></param>
        private void CreateMarketwatchListMenu(BarSubItem parent, int ImageIndex)
        {
            // Any exception, including a missing workspace key, is logged and the menu keeps
            // whatever entries were added before it.
            try
            {
                // With no workspaces stored for the logged-in user there is nothing to list, so
                // the parent menu is left untouched.
                if (!CacheManager.WorkspacesManager.ContainsKey(CacheManager.LoggedInUser))
                {
                    return;
                }
                SerializableDictionary<string, WorkspaceManager> workspacesManager = CacheManager.WorkspacesManager[CacheManager.LoggedInUser];

                // One sub-menu is created per workspace name, in the dictionary's key order.
                foreach (string workspaceName in workspacesManager.Keys)
                {
                    BarSubItem barMarketWatchSubMenuItem = null;

                    // The item Id must come from the same manager that owns the item, so creation
                    // and GetNewItemId follow the same branch.
                    if (!CacheManager.ApplicationSettings.UseStandardMenuUI)
                    {
                        barMarketWatchSubMenuItem = new BarSubItem(ribbon.Manager, workspaceName);
                        barMarketWatchSubMenuItem.Id = ribbon.Manager.GetNewItemId();
                    }
                    else
                    {
                        barMarketWatchSubMenuItem = new BarSubItem(barManager, workspaceName);
                        barMarketWatchSubMenuItem.Id = barManager.GetNewItemId();
                    }

                    barMarketWatchSubMenuItem.Name = workspaceName;
                    barMarketWatchSubMenuItem.Description = workspaceName;
                    barMarketWatchSubMenuItem.Visibility = BarItemVisibility.Always;
                    // The workspace sub-item also routes clicks to MenuItemClick; its Tag is an
                    // empty string, unlike the market-watch buttons under it, which carry
                    // "MNU_USER_DEFINED_MARKETS".
                    barMarketWatchSubMenuItem.ItemClick += new ItemClickEventHandler(MenuItemClick);
                    barMarketWatchSubMenuItem.ImageIndex = ImageIndex;
                    // A single & in a caption marks a keyboard mnemonic, so it is doubled to show
                    // literally; for example "R&D" becomes "R&&D" and displays as "R&D".
                    barMarketWatchSubMenuItem.Caption = workspaceName.Replace("&", "&&");
                    barMarketWatchSubMenuItem.Tag = string.Empty;

                    // The ribbon path attaches the link through LinksPersistInfo, the standard
                    // menu through ItemLinks; the flag must match the one used to create the item.
                    if (!CacheManager.ApplicationSettings.UseStandardMenuUI)
                    {
                        parent.LinksPersistInfo.Add(new LinkPersistInfo(barMarketWatchSubMenuItem));
                    }
                    else
                    {
                        parent.ItemLinks.Add(barMarketWatchSubMenuItem);
                    }

                    // Only controls whose ControlName equals "MARKETWATCH" exactly (a
                    // case-sensitive comparison) become entries, and the dictionary key, not the
                    // control's caption, becomes the entry's name and caption.
                    foreach (KeyValuePair<string, WorkspaceControlsDetails> keyValuePair in workspacesManager[
                        workspaceName]
                        .WorkspaceControls)
                    {
                        if (keyValuePair.Value.ControlName.Equals("MARKETWATCH"))
                        {
                            BarButtonItem barMarketWatchMenuItem = CreateBarButtonItemMenuItem(
                                keyValuePair.Key, "MNU_USER_DEFINED_MARKETS", ImageIndex);

                            // CreateBarButtonItemMenuItem returns null when creation itself
                            // throws, so a failed entry is skipped instead of added.
                            if (barMarketWatchMenuItem != null)
                            {
                                barMarketWatchSubMenuItem.AddItem(barMarketWatchMenuItem);
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Logging here also covers exceptions from the nested loop, which end the whole
                // build, not just the current workspace.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Create BarButtonItemMenuItem
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="tag"></param>
        /// <param name="ImageIndex"></param>
        /// <returns></returns>
        private BarButtonItem CreateBarButtonItemMenuItem(string Name, string tag, int ImageIndex)
        {
            // If an exception is thrown, it is logged and whatever was assigned is returned: null
            // when creation failed, otherwise an item configured only up to the failing step.
            // Callers check for null before using it.
            BarButtonItem barItem = null;

            try
            {
                // Same manager choice as the menu builder; the Id must come from the manager that
                // owns the item.
                if (!CacheManager.ApplicationSettings.UseStandardMenuUI)
                {
                    barItem = new BarButtonItem(ribbon.Manager, Name);
                    barItem.Id = ribbon.Manager.GetNewItemId();
                }
                else
                {
                    barItem = new BarButtonItem(barManager, Name);
                    barItem.Id = barManager.GetNewItemId();
                }
                barItem.Name = Name;
                barItem.Description = Name;
                barItem.Visibility = BarItemVisibility.Always;
                // Every button shares the MenuItemClick handler, and the Tag set below is what
                // distinguishes one group of buttons from another; the market-watch entries pass
                // "MNU_USER_DEFINED_MARKETS".
                barItem.ItemClick += new ItemClickEventHandler(MenuItemClick);
                barItem.ImageIndex = ImageIndex;
                // Doubling & keeps names such as "A&B" from being read as a mnemonic.
                barItem.Caption = Name.Replace("&", "&&");
                barItem.Tag = tag;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            return barItem;
        }

        /// <summary>
        /// Create SubMenu
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="tag"></param>
        /// <param name="ImageIndex"></param>
        /// <returns></returns>
        private BarSubItem CreateBarSubMenuItem(string Name, string tag, int ImageIndex)
        {
            // Builds a sub-menu the same way as CreateBarButtonItemMenuItem, including the null or
            // partly configured result when an exception is caught.
            BarSubItem barItem = null;

            try
            {
                if (!CacheManager.ApplicationSettings.UseStandardMenuUI)
                {
                    barItem = new BarSubItem(ribbon.Manager, Name);
                    barItem.Id = ribbon.Manager.GetNewItemId();
                }
                else
                {
                    barItem = new BarSubItem(barManager, Name);
                    barItem.Id = barManager.GetNewItemId();
                }
                barItem.Name = Name;
                barItem.Description = Name;
                barItem.Visibility = BarItemVisibility.Always;
                // A sub-menu item gets the shared click handler too, so MenuItemClick can see
                // clicks on parents as well as leaves.
                barItem.ItemClick += new ItemClickEventHandler(MenuItemClick);
                barItem.ImageIndex = ImageIndex;
                barItem.Caption = Name.Replace("&", "&&");
                barItem.Tag = tag;

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return barItem;
        }

        /// <summary>
        /// AddMarketwatchDetailsToWS
        /// </summary>
        /// <param name="WatchName"></param>
        private void AddMarketwatchDetailsToWS(string WatchName)
        {
            // Registers a new market watch in the active workspace's cache entry and adds a
            // matching button to that workspace's sub-menu; a missing user or workspace key throws
            // KeyNotFoundException, which is logged below.
            try
            {
                // Nothing happens without an active document, or when the workspace already holds
                // a control with this name, so the same watch name is never registered twice in
                // one workspace.
                if (viewWorkspace.ActiveDocument != null &&
                   !CacheManager.WorkspacesManager[CacheManager.LoggedInUser][viewWorkspace.ActiveDocument.Caption].
                   WorkspaceControls.ContainsKey(WatchName))
                {
                    // The current market-watch selection is cleared before the new watch is
                    // registered.
                    CacheManager.MarketWatchSelectedItem = null;
                    // The new entry starts with empty layout and watch file paths; only its name,
                    // caption and control type are filled.
                    WorkspaceControlsDetails workspaceControl = new WorkspaceControlsDetails();
                    workspaceControl.Caption = WatchName;
                    workspaceControl.ControlName = "MARKETWATCH";
                    workspaceControl.GridLayoutFile = "";
                    workspaceControl.MarketwatchFile = "";
                    workspaceControl.Name = WatchName;
                    workspaceControl.UILayoutFile = "";

                    // The key is the watch name, which is what the ContainsKey test above checks,
                    // and ControlName "MARKETWATCH" makes CreateMarketwatchListMenu list it when
                    // menus are rebuilt.
                    CacheManager.WorkspacesManager[CacheManager.LoggedInUser][viewWorkspace.ActiveDocument.Caption].
                   WorkspaceControls.Add(workspaceControl.Name, workspaceControl);

                    BarSubItem MarketWatchListMenu;
                    // The parent menu is looked up by item name in the Items collection of
                    // whichever manager built the menus.
                    if (!CacheManager.ApplicationSettings.UseStandardMenuUI)
                    {
                        MarketWatchListMenu = ribbon.Items["MNU_USER_DEFINED_MARKETS"] as BarSubItem;
                    }
                    else
                    {
                        MarketWatchListMenu = barManager.Items["MNU_USER_DEFINED_MARKETS"] as BarSubItem;
                    }

                    foreach (BarItemLink link in MarketWatchListMenu.ItemLinks)
                    {
                        // Workspace sub-menus are matched by caption against
                        // CacheManager.ActiveWSName, and the new button goes under each match with
                        // image index 78.
                        if (link.Caption.Equals(CacheManager.ActiveWSName))
                        {
                            BarSubItem workspaceMenu = link.Item as BarSubItem;
                            BarButtonItem marketWatchMenuItem = CreateBarButtonItemMenuItem(
                            WatchName, "MNU_USER_DEFINED_MARKETS", 78);

                            if (workspaceMenu != null)
                            {
                                workspaceMenu.AddItem(marketWatchMenuItem);
                            }

                        }
                    }


                }

            }
            catch (Exception ex)
            {
                // Exceptions from the cache update or the menu update end here; a cache entry
                // added before a failing menu step stays in place.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Getes current workspace
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private static BaseView GetCurrentView(DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs e)
        {
            // Returns null unless the document hosts a TxWorkspace that has a
            // TabbedControlManager; otherwise returns that manager's View, the tab view nested
            // inside the workspace.
            BaseView view = null;

            if (e.Document.Control != null)
            {
                if ((e.Document.Control as TxWorkspace) != null && (e.Document.Control as TxWorkspace).TabbedControlManager != null)
                {
                    view = (e.Document.Control as TxWorkspace).TabbedControlManager.View;
                }
            }

            return view;

        }

        /// <summary>
        /// Getes current document.
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public BaseDocument GetCurentDocument(DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs e)
        {
            BaseDocument doc = null;
            // GetCurrentView is evaluated twice, both times on the same arguments; the result is
            // the nested view's active document, or null when there is no nested view.
            if (GetCurrentView(e) != null)
            {
                doc = GetCurrentView(e).ActiveDocument;
            }

            return doc;
        }

        /// <summary>
        /// AddFormToWSCache
        /// </summary>
        /// <param name="Item"></param>
        /// <param name="Key"></param>
        private void AddFormToWSCache(TxForm Item, string Key)
        {
            try
            {
                // Only workspaces that already have an entry in _wsForms are handled; this method
                // never creates the inner dictionary, so for an unknown workspace the form is not
                // cached.
                if (_wsForms.ContainsKey(CacheManager.ActiveWSName))
                {
                    // When the key is already cached, the stored form is shown again and the Item
                    // passed in is not stored; a new key stores Item without showing it.
                    if (_wsForms[CacheManager.ActiveWSName].ContainsKey(Key))
                    {
                        // A null stored under the key is left as it is, and no form is shown.
                        if (_wsForms[CacheManager.ActiveWSName][Key] != null)
                        {
                            _wsForms[CacheManager.ActiveWSName][Key].Show();
                        }
                    }
                    else
                    {
                        _wsForms[CacheManager.ActiveWSName].Add(Key, Item);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// ShowHideWSForms
        /// </summary>
        /// <param name="WSName"></param>
        /// <param name="State"></param>
        private void ShowHideWSForms(string WSName, bool State)
        {
            try
            {
                // An unknown workspace name does nothing; forms stay in the cache whether they are
                // shown or hidden.
                if (_wsForms.ContainsKey(WSName))
                {
                    Dictionary<string, TxForm> workspaceItems = _wsForms[WSName];
                    foreach (XtraForm workspaceitem in workspaceItems.Values)
                    {
                        if (workspaceitem != null)
                        {
                            // true shows every non-null cached form of the workspace, false hides
                            // them.
                            if (State)
                            {
                                workspaceitem.Show();
                            }
                            else
                            {
                                workspaceitem.Hide();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

        }

        /// <summary>
        /// PreFilterMessage
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public bool PreFilterMessage(ref System.Windows.Forms.Message m)
        {
            // Keyboard and mouse input (WM_KEYFIRST..WM_KEYLAST, WM_MOUSEFIRST..WM_MOUSELAST) is
            // the user activity that the idle timer measures the lock time from.
            if ((m.Msg >= 0x0100 && m.Msg <= 0x0109) || (m.Msg >= 0x0200 && m.Msg <= 0x020E))
            {
                // This timestamp is updated before the ESC helper runs, so input is counted even
                // when the helper consumes the message.
                CacheManager.LastUserInputTime = DateTime.Now;
            }
            // Every message, not only keyboard or mouse input, is passed to
            // DockPanelESCCloseHelper. Returning true tells WinForms the message was handled and
            // is not dispatched further.
            bool closed = DockPanelESCCloseHelper.ProcessMessage(m);
            return closed;
        }

        /// <summary>
        /// btnMarketPhase_ItemClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMarketPhase_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Acts only when a user context exists and its logged-on status is exactly the string
            // "1"; null, empty or any other value ignores the click.
            if (CacheManager.UserContext == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(CacheManager.UserContext.UserLoggedOnStatus))
            {
                return;
            }
            if (CacheManager.UserContext.UserLoggedOnStatus == "1")
            {
                // The button toggles: with no form or a hidden one CreateMarketPhase runs, and a
                // visible form is closed.
                if (_marketPhaseForm == null)
                {
                    CreateMarketPhase();
                }
                else
                {
                    if (_marketPhaseForm.Visible)
                    {
                        _marketPhaseForm.Close();
                    }
                    else
                    {
                        CreateMarketPhase();
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the market-phase button's tooltip from CacheManager.ActiveExchangeProduct, with
        /// a title and one line per non-null product.
        /// </summary>
        private void CreateMarketPhaseToolTip()
        {
            SuperToolTip st = new SuperToolTip();
            ToolTipTitleItem title = new ToolTipTitleItem();
            title.Text = "Market Phase [Last Updated state]";
            st.Items.Add(title);

            ToolTipItem item;
            foreach (ProductMap context in CacheManager.ActiveExchangeProduct)
            {
                // A ToolTipItem is created for every entry, but one for a null entry is never
                // added, so null products leave no line.
                item = new ToolTipItem();

                // Phases 0, 1 and 2 get the green image, any other phase red; for example a
                // product at phase 3 shows red.
                if (context != null && (context.Phase == 0 || context.Phase == 1 ||
                    context.Phase == 2))
                {
                    item.Image = Properties.Resources.Phase_Green;
                }
                else
                {
                    if (context != null)
                    {
                        item.Image = Properties.Resources.Phase_Red;
                    }
                }

                if (context != null)
                {
                    item.ImageAlign = ToolTipImageAlignment.Right;
                }

                if (context != null)
                {
                    // Each line reads "DisplayName : Session", with the image aligned to the
                    // right.
                    item.Text = context.DisplayName + " : " + context.Session;
                    st.Items.Add(item);
                }
            }

            // The new tooltip replaces the previous one as a whole, so removed products disappear
            // on the next rebuild.
            btnMarketPhase.SuperTip = st;
        }

        #region IUIManager Members

        /// <summary>
        /// These explicit accessors keep a single handler: add replaces any earlier subscriber
        /// instead of combining them, and remove clears the field whatever handler is passed.
        /// </summary>
        event OperationCompeled IUIManager.ProcessCompleted
        {
            add
            {
                _processCompleted = value;
            }
            remove
            {
                _processCompleted = null;
            }
        }

        /// <summary>
        /// Same single-handler storage as ProcessCompleted: the last subscriber wins and any remove
        /// clears it.
        /// </summary>
        event BatchUploadOperationCompeled IUIManager.BatchOrderUploadCompleted
        {
            add
            {
                _batchOrderUploadCompleted = value;
            }
            remove
            {
                _batchOrderUploadCompleted = null;
            }
        }

        /// <summary>
        /// Same single-handler storage: a second subscriber replaces the first, and remove leaves
        /// no handler at all.
        /// </summary>
        event MarketWatchScriptLoad IUIManager.MarketWatchLoad
        {
            add
            {
                _marketWatchLoad = value;
            }
            remove
            {
                _marketWatchLoad = null;
            }
        }

        /// <summary>
        /// The interface property reads and writes the form's own blCXLButtonPressed field, so both
        /// views of the flag stay equal.
        /// </summary>
        bool IUIManager.blCXLButtonPressed { set { blCXLButtonPressed = value; } get { return blCXLButtonPressed; } }

        /// <summary>
        /// Opens the OTP step of the logon screen again after a refused code.
        /// </summary>
        public void ActivateOTP()
        {
            // Without a logon screen the call does nothing.
            if (m_ObjLogon != null)
            {
                m_ObjLogon.ActivateOTP();
            }
        }

        /// <summary>
        /// CreateOTP: the logon screen shows its OTP step in place of the user and password; its
        /// code goes to the server from m_ObjLogon_OnOTPLogonClicked.
        /// </summary>
        /// <returns></returns>
        public DialogResult CreateOTP()
        {
            // Ignore means there is no logon screen to show the step on.
            if (m_ObjLogon == null)
            {
                return DialogResult.Ignore;
            }
            m_ObjLogon.ShowOTP();
            // OK only means the OTP step was shown; it says nothing about whether the code will be
            // accepted.
            return DialogResult.OK;
        }

        /// <summary>
        /// CloseOTP
        /// </summary>
        public void CloseOTP()
        {
        }
        /// <summary>
        /// Apply Product UI Based on the Product Configurations
        /// </summary>
        public void ApplyProductBasedMenu()
        {
            // The standard-menu path applies the same rules to barManager and returns, so the
            // ribbon code below runs only for the ribbon UI.
            if (CacheManager.ApplicationSettings.UseStandardMenuUI)
            {
                ApplyProductBasedStandardMenu();
                return;
            }

            try
            {
                // Position and margin entries follow product "5" of "DALVEVIK"; a missing item is left
                // alone.
                if (CacheManager.IsProductEnabled("DALVEVIK", "5"))
                {
                    if (ribbon.Items["MNU_EQUITYPOSITIONS"] != null)
                    {
                        ribbon.Items["MNU_EQUITYPOSITIONS"].Visibility = BarItemVisibility.Always;
                    }
                    if (ribbon.Items["MNU_EQUITYMARGINS"] != null)
                    {
                        ribbon.Items["MNU_EQUITYMARGINS"].Visibility = BarItemVisibility.Always;
                    }
                }
                else
                {
                    if (ribbon.Items["MNU_EQUITYPOSITIONS"] != null)
                    {
                        ribbon.Items["MNU_EQUITYPOSITIONS"].Visibility = BarItemVisibility.Never;
                    }
                    if (ribbon.Items["MNU_EQUITYMARGINS"] != null)
                    {
                        ribbon.Items["MNU_EQUITYMARGINS"].Visibility = BarItemVisibility.Never;
                    }
                }

                // Each board watch menu is shown only when CacheManager.IsValidBoard accepts its
                // board code and hidden otherwise; items not found are left alone.
                if (ribbon.Items["MNU_AUCTION_WATCH"] != null)
                {
                    if (CacheManager.IsValidBoard("AUCTION"))
                    {
                        ribbon.Items["MNU_AUCTION_WATCH"].Visibility = BarItemVisibility.Always;
                    }
                    else
                    {
                        ribbon.Items["MNU_AUCTION_WATCH"].Visibility = BarItemVisibility.Never;
                    }
                }

                // Same rule for the "BULK" board.
                if (ribbon.Items["MNU_BULK_WATCH"] != null)
                {
                    if (CacheManager.IsValidBoard("BULK"))
                    {
                        ribbon.Items["MNU_BULK_WATCH"].Visibility = BarItemVisibility.Always;
                    }
                    else
                    {
                        ribbon.Items["MNU_BULK_WATCH"].Visibility = BarItemVisibility.Never;
                    }
                }

                // Same rule for the "FRNEG" board.
                if (ribbon.Items["MNU_FOREIGN_WATCH"] != null)
                {
                    if (CacheManager.IsValidBoard("FRNEG"))
                    {
                        ribbon.Items["MNU_FOREIGN_WATCH"].Visibility = BarItemVisibility.Always;
                    }
                    else
                    {
                        ribbon.Items["MNU_FOREIGN_WATCH"].Visibility = BarItemVisibility.Never;
                    }
                }

                // Same rule for the "ODDLOT" board.
                if (ribbon.Items["MNU_ODDLOT_WATCH"] != null)
                {
                    if (CacheManager.IsValidBoard("ODDLOT"))
                    {
                        ribbon.Items["MNU_ODDLOT_WATCH"].Visibility = BarItemVisibility.Always;
                    }
                    else
                    {
                        ribbon.Items["MNU_ODDLOT_WATCH"].Visibility = BarItemVisibility.Never;
                    }
                }

            }
            catch (Exception ex)
            {
                // An exception here stops the remaining visibility updates, leaving later items in
                // their previous state.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Applies the same product and board rules as ApplyProductBasedMenu, but to
        /// barManager.Items; a change to one list of menu names or codes has to be made in both.
        /// </summary>
        private void ApplyProductBasedStandardMenu()
        {
            try
            {
                // Position and margin entries follow the same product check as the ribbon version.
                if (CacheManager.IsProductEnabled("DALVEVIK", "5"))
                {
                    if (barManager.Items["MNU_EQUITYPOSITIONS"] != null)
                    {
                        barManager.Items["MNU_EQUITYPOSITIONS"].Visibility = BarItemVisibility.Always;
                    }
                    if (barManager.Items["MNU_EQUITYMARGINS"] != null)
                    {
                        barManager.Items["MNU_EQUITYMARGINS"].Visibility = BarItemVisibility.Always;
                    }
                }
                else
                {
                    if (barManager.Items["MNU_EQUITYPOSITIONS"] != null)
                    {
                        barManager.Items["MNU_EQUITYPOSITIONS"].Visibility = BarItemVisibility.Never;
                    }
                    if (barManager.Items["MNU_EQUITYMARGINS"] != null)
                    {
                        barManager.Items["MNU_EQUITYMARGINS"].Visibility = BarItemVisibility.Never;
                    }
                }

                // Board watch menus use the same board codes as the ribbon version, and missing
                // items are skipped.
                if (barManager.Items["MNU_AUCTION_WATCH"] != null)
                {
                    if (CacheManager.IsValidBoard("AUCTION"))
                    {
                        barManager.Items["MNU_AUCTION_WATCH"].Visibility = BarItemVisibility.Always;
                    }
                    else
                    {
                        barManager.Items["MNU_AUCTION_WATCH"].Visibility = BarItemVisibility.Never;
                    }
                }

                if (barManager.Items["MNU_BULK_WATCH"] != null)
                {
                    if (CacheManager.IsValidBoard("BULK"))
                    {
                        barManager.Items["MNU_BULK_WATCH"].Visibility = BarItemVisibility.Always;
                    }
                    else
                    {
                        barManager.Items["MNU_BULK_WATCH"].Visibility = BarItemVisibility.Never;
                    }
                }

                if (barManager.Items["MNU_FOREIGN_WATCH"] != null)
                {
                    if (CacheManager.IsValidBoard("FRNEG"))
                    {
                        barManager.Items["MNU_FOREIGN_WATCH"].Visibility = BarItemVisibility.Always;
                    }
                    else
                    {
                        barManager.Items["MNU_FOREIGN_WATCH"].Visibility = BarItemVisibility.Never;
                    }
                }

                if (barManager.Items["MNU_ODDLOT_WATCH"] != null)
                {
                    if (CacheManager.IsValidBoard("ODDLOT"))
                    {
                        barManager.Items["MNU_ODDLOT_WATCH"].Visibility = BarItemVisibility.Always;
                    }
                    else
                    {
                        barManager.Items["MNU_ODDLOT_WATCH"].Visibility = BarItemVisibility.Never;
                    }
                }
            }
            catch (Exception ex)
            {
                // As in the ribbon version, a failure skips only the updates still to come.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Dates are cut to midnight through .Date; the flags let a caller move one end only, for
        /// example resetToDate false keeps the existing To date. Unlike the panel overload, this
        /// one triggers no refresh.
        /// </summary>
        public void ResetTransactionBookDate(Common.TransactionBooks book, DateTime date, bool resetFromDate = true, bool resetToDate = true)
        {
            if (resetFromDate)
            {
                book.OrderBookDateFrom = date.Date;
            }

            if (resetToDate)
            {
                book.OrderBookDateTo = date.Date;
            }
        }

        public void ResetTransactionBookDate(DevExpress.XtraBars.Docking.DockPanel dockPanel, DateTime date, bool resetFromDate = true, bool resetToDate = true)
        {
            Control control = null;
            // Only the first control in the panel's container is checked; an empty or missing
            // container does nothing.
            if (dockPanel.ControlContainer != null && dockPanel.ControlContainer.Controls != null && dockPanel.ControlContainer.Controls.Count > 0)
            {
                control = dockPanel.ControlContainer.Controls[0];
                // Any other control type is ignored, and the refresh below runs even when both
                // flags are false.
                if (control is Common.TransactionBooks)
                {
                    if (resetFromDate)
                    {
                        (control as Common.TransactionBooks).OrderBookDateFrom = date.Date;
                    }

                    if (resetToDate)
                    {
                        (control as Common.TransactionBooks).OrderBookDateTo = date.Date;
                    }

                    (control as Common.TransactionBooks).InvokeAutoRefresh();
                }
            }
        }

        /// <summary>
        /// Refreshes the book hosted in a dock panel, looking only at the first control of its
        /// container.
        /// </summary>
        public void ResetBook(DevExpress.XtraBars.Docking.DockPanel dockPanel)
        {
            Control control = null;
            if (dockPanel.ControlContainer != null && dockPanel.ControlContainer.Controls != null && dockPanel.ControlContainer.Controls.Count > 0)
            {
                control = dockPanel.ControlContainer.Controls[0];
                // Types are tested in this order and only the first match is refreshed; a control
                // of any other type is ignored.
                if (control is Common.CashStatement)
                {
                    (control as Common.CashStatement).InvokeAutoRefresh();
                }
                else if (control is Common.CashWithdrawal)
                {
                    (control as Common.CashWithdrawal).InvokeAutoRefresh();
                }
                else if (control is Market.Positions)
                {
                    (control as Market.Positions).InvokeAutoRefresh();
                }
                else if (control is Common.Margins)
                {
                    (control as Common.Margins).InvokeAutoRefresh();
                }
                else if (control is Common.Statement)
                {
                    (control as Common.Statement).InvokeAutoRefresh();
                }
                else if (control is Common.StockStatement)
                {
                    (control as Common.StockStatement).InvokeAutoRefresh();
                }
                else if (control is Common.StockTransfer)
                {
                    (control as Common.StockTransfer).InvokeAutoRefresh();
                }
                else if (control is Common.CtoDQueryCarryForward)
                {
                    (control as Common.CtoDQueryCarryForward).InvokeAutoRefresh();
                }
            }
        }

        /// <summary>
        /// Shows or hides the xtraTicker1 panel; exceptions are logged and the panel keeps its
        /// state.
        /// </summary>
        public void ShowTickerPanel(bool _show)
        {
            try
            {
                if (_show)
                {
                    xtraTicker1.Show();
                }
                else
                {
                    xtraTicker1.Hide();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Shows or hides the tickerTape1 panel, with the same exception logging as
        /// ShowTickerPanel.
        /// </summary>
        public void ShowRollingTickerPanel(bool _show)
        {
            try
            {
                if (_show)
                {
                    tickerTape1.Show();
                }
                else
                {
                    tickerTape1.Hide();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

    }
}
