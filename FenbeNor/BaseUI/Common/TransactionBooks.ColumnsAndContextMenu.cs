/*
 * Both order-book grids, QueryOB_Buy and QueryOB_Sell, report layout changes by raising the shared
 * CacheManager.IsWorkSpaceChanged flag; the two column-appearance handlers are the exception and
 * do nothing. A link-colour change or a NOTIFREP server message re-filters the grids from a
 * fallback chain: the kept _filterObject, then the market watch selection, then the first local
 * order-book cache entry. CreateContextMenu turns a dictionary of menu definitions into DevExpress
 * bar items. It stores each built item back on its definition so later entries can nest under it,
 * and it routes every click to ContextMenuItemClick, which dispatches by item name. The assign
 * handler marks the order selected in the cache, then shows a preview dialog or passes a clone to
 * operationCompleted, and clears that shared selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using FenbeNor.BaseControls.Controls;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.UIFocusHelper;
using FenbeNor.Utilities;
using Dapfor.Net.Ui;

namespace FenbeNor.BaseUI.Common
{
    /// <summary>
    /// Transaction Books
    /// </summary>
    public partial class TransactionBooks : XtraUserControl, IPersistentWidget
    {
        /// <summary>
        /// Handles the ColumnWidthChanged event of the QueryOB_Sell control.
        /// To save the current column width into cache
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">Grid Column Event Args.</param>
        private void QueryOB_Sell_ColumnWidthChanged(object sender, GridColumnEventArgs e)
        {            
           // No width value is stored here; the handler only raises the shared workspace-changed
           // flag for whatever later reads it.
           CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }
        /// <summary>
        /// Handles the ColumnVisibilityChanged event of the QueryOB_Sell control.
        /// To save the current column visibility into cache
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">Grid Column Event Args.</param>
        private void QueryOB_Sell_ColumnVisibilityChanged(object sender, GridColumnEventArgs e)
        {           
            // Showing or hiding a sell-grid column is treated like any other layout change: only
            // the shared flag is set.
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }
        
        /// <summary>
        /// Handles the ColumnRemoved event of the QueryOB_Sell control.
        /// To save the current column removed into cache.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">Grid Column Event Args.</param>
        private void QueryOB_Sell_ColumnRemoved(object sender, GridColumnEventArgs e)
        {            
            // Removing a column flags the workspace, so the sell grid's new column set counts as
            // an unsaved layout change.
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }
        /// <summary>
        /// Handles the ColumnMoved event of the QueryOB_Sell control.
        /// To save the current column moved into cache.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">Grid Column Event Args.</param>
        private void QueryOB_Sell_ColumnMoved(object sender, GridColumnEventArgs e)
        {
            // A column drag in the sell grid raises the same flag; the new position is not
            // recorded here.
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }
        /// <summary>
        /// Handles the ColumnAppearanceChanged event of the QueryOB_Sell control.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">Grid Column Event Args.</param>
        private void QueryOB_Sell_ColumnAppearanceChanged(object sender, GridColumnEventArgs e)
        {
        }
        /// <summary>
        /// Handles the ColumnAdded event of the QueryOB_Sell control.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">Grid Column Event Args.</param>
        private void QueryOB_Sell_ColumnAdded(object sender, GridColumnEventArgs e)
        {
            // Adding a column also flags the workspace, mirroring the removal handler.
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }
        /// <summary>
        /// Handles the AppearanceChanged event of the QueryOB_Sell control.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event argument.</param>
        private void QueryOB_Sell_AppearanceChanged(object sender, EventArgs e)
        {
            // This event covers the sell grid as a whole. Unlike the empty column-appearance
            // handler above, it does flag the workspace.
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }
        
        /// <summary>
        /// Handles the ColumnWidthChanged event of the QueryOB_Buy control.
        /// To save the current column width into cache.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">Grid Column Event Args.</param>
        private void QueryOB_Buy_ColumnWidthChanged(object sender, GridColumnEventArgs e)
        {
            // The buy-grid handlers repeat the sell-grid set one for one, so both grids mark the
            // workspace for the same kinds of change.
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }
        /// <summary>
        /// Handles the ColumnVisibilityChanged event of the QueryOB_Buy control.
        /// To save the current column visibility into cache.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">Grid Column Event Args.</param>
        private void QueryOB_Buy_ColumnVisibilityChanged(object sender, GridColumnEventArgs e)
        {
            // Column visibility changes in the buy grid only set the flag.
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }
        /// <summary>
        /// Handles the ColumnRemoved event of the QueryOB_Buy control.
        /// To save the current column Removed position into cache.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">Grid Column Event Args.</param>
        private void QueryOB_Buy_ColumnRemoved(object sender, GridColumnEventArgs e)
        {
            // A removed buy-grid column only sets the flag; nothing about the column is kept.
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }
        /// <summary>
        /// Handles the ColumnMoved event of the QueryOB_Buy control.
        /// To save the current column moved position into cache.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">Grid Column Event Args.</param>
        private void QueryOB_Buy_ColumnMoved(object sender, GridColumnEventArgs e)
        {
            // Moving a buy-grid column only sets the flag.
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }
        /// <summary>
        /// Handles the ColumnAppearanceChanged event of the QueryOB_Buy control.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">Grid Column Event Args.</param>
        private void QueryOB_Buy_ColumnAppearanceChanged(object sender, GridColumnEventArgs e)
        {
        }
        /// <summary>
        /// Handles the ColumnAdded event of the QueryOB_Buy control.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">Grid Column Event Args.</param>
        private void QueryOB_Buy_ColumnAdded(object sender, GridColumnEventArgs e)
        {
            // An added buy-grid column only sets the flag.
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }
        /// <summary>
        /// Handles the AppearanceChanged event of the QueryOB_Buy control.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event argument.</param>
        private void QueryOB_Buy_AppearanceChanged(object sender, EventArgs e)
        {
            // An appearance change to the whole buy grid flags the workspace, while the
            // column-level appearance handler above stays empty.
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }

        /// <summary>
        /// Handles the cmbLinkColor control.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event argument.</param>
        private void cmbLinkColor_EditValueChanged(object sender, EventArgs e)
        {
            // The sync-link filter text and both grid filters are cleared and refreshed first, so
            // the grids briefly show all rows before any local filter is reapplied.
            _getSyncLinkFilter = string.Empty;
            QueryOB_Buy.Filter = null;
            QueryOB_Sell.Filter = null;
            QueryOB_Buy.FilterRefresh();
            QueryOB_Sell.FilterRefresh();
            // The filter is rebuilt only while the local order-book filter is open; when it is
            // closed, the grids stay unfiltered after the reset above.
            if (CacheManager.CacheManager.IsLocalOrderBookFilterClosed == false)
            {
                // _filterObject outlives this call, so once set it wins over the current market
                // watch selection on later colour changes.
                if (_filterObject == null)
                {
                    _filterObject = CacheManager.CacheManager.MarketWatchSelectedItem;
                }
                if (_filterObject == null)
                {
                    // Last fallback: the first local order-book cache entry's UniqueSymbol is
                    // looked up in the instrument master; for example, symbol S picks the
                    // instrument keyed S.
                    if (CacheManager.CacheManager.GetLocalOrderBookCache != null && CacheManager.CacheManager.GetLocalOrderBookCache.Count > 0)
                    {
                        string uniqueSymbolSelected = CacheManager.CacheManager.GetLocalOrderBookCache[0].UniqueSymbol;
                        _filterObject = CacheManager.CacheManager.GetInstrumentMaster[uniqueSymbolSelected];
                    }
                }
                // This call can receive null when the kept object, the market watch selection and
                // the cache all yield nothing.
                ApplyFilterForLocalOrderBook(_filterObject);
            }
        }

        /// <summary>
        /// Called when server data recived.
        /// </summary>
        /// <param name="Data">The data.</param>
        /// <param name="Topic">The topic.</param>
        /// <param name="UID">The uid.</param>
        private void CacheManager_ServerDataRecived(object Data = null, string Topic = null, string UID = null)
        {
            // Only the ONCHANNELIDUPDATE branch uses this delegate, and only when the call arrives
            // off the UI thread.
            MethodInvoker methodInvoker = null;
           
            try
            {
                // All parameters are optional, so a null Topic skips every branch. Topic names are
                // matched with case-sensitive string equality.
                if (Topic != null)
                {
                    if (Topic.Equals("ORBQRDOWNLOADCOMPLETED"))
                    {
                        // When the download completes, each non-empty grid has its selection
                        // cleared and its first row selected and scrolled into view, so exactly
                        // row 0 is selected in each.
                        if (QueryOB_Buy.Rows.Count > 0)
                        {
                            QueryOB_Buy.Selection.Clear();
                            QueryOB_Buy.Rows[0].Selected = true;
                            QueryOB_Buy.Rows[0].EnsureVisible();
                        }
                        if (QueryOB_Sell.Rows.Count > 0)
                        {
                            QueryOB_Sell.Selection.Clear();
                            QueryOB_Sell.Rows[0].Selected = true;
                            QueryOB_Sell.Rows[0].EnsureVisible();
                        }
                    }
                    else if (Topic.Equals("UI_TRDCANRQ"))
                    {
                        // The cancellation response is acted on only by an instance opened for
                        // trade cancellation; other RequestType values ignore this topic.
                        if (RequestType == "MNU_TRADES_CANCELLATION")
                        {
                            Log4FenbeNor.LogInformation("TransactionBooks > TradesCancellation Response Received");

                            if (CacheManager.CacheManager.RetainedUser.UserCode != null)
                            {
                                // The user code is placed on the refresh button's Tag before
                                // PerformClick, so it is already set when the button's click
                                // handlers run.
                                orderBookHeader1.RefreshButton.Tag = CacheManager.CacheManager.RetainedUser.UserCode;
                            }
                            this.orderBookHeader1.RefreshButton.PerformClick();
                        }
                    }
                    else if (Topic.Equals("ONCHANNELIDUPDATE"))
                    {
                        // Only the three local trade-book request types react to a channel id
                        // update, by enabling and checking the all-trades box.
                        if (RequestType == "MNU_LOCALTRADEBOOK" || RequestType == "MNU_LOCALTRADEBOOK_EQUITY" || RequestType == "MNU_LOCALTRADEBOOK_DEBT")
                        {
                            if (this.InvokeRequired)
                            {
                                if (methodInvoker == null)
                                {
                                    methodInvoker = delegate { headerOrderBookSettings1.ChkAllTrades.Enabled = true; headerOrderBookSettings1.ChkAllTrades.Checked = true; };
                                }
                                // Invoke runs the delegate synchronously on the control's UI
                                // thread, so the checkbox is changed only from that thread.
                                this.Invoke(methodInvoker);
                            }
                            else
                            {
                                headerOrderBookSettings1.ChkAllTrades.Enabled = true;
                                headerOrderBookSettings1.ChkAllTrades.Checked = true;
                            }
                        }
                    }
                    else if (Topic.Equals("NOTIFREP"))
                    {
                        // NOTIFREP repeats the fallback chain from cmbLinkColor_EditValueChanged,
                        // but it does not clear the existing filters first.
                        if (CacheManager.CacheManager.IsLocalOrderBookFilterClosed == false)
                        {
                            if (_filterObject == null)
                            {
                                _filterObject = CacheManager.CacheManager.MarketWatchSelectedItem;
                            }
                            if (_filterObject == null)
                            {
                                if (CacheManager.CacheManager.GetLocalOrderBookCache != null && CacheManager.CacheManager.GetLocalOrderBookCache.Count > 0)
                                {
                                    string uniqueSymbolSelected = CacheManager.CacheManager.GetLocalOrderBookCache[0].UniqueSymbol;
                                    _filterObject = CacheManager.CacheManager.GetInstrumentMaster[uniqueSymbolSelected];
                                }
                            }
                            ApplyFilterForLocalOrderBook(_filterObject);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the branches is logged and swallowed, so the caller raising
                // the server-data event continues unaffected.
                Log4FenbeNor.LogError("CacheManager.ServerDataRecived :: " + ex.ToString());
            }
        }

        /// <summary>
        /// Creates the context menu.
        /// </summary>
        /// <param name="MenuItem">The menu item.</param>
        /// <param name="MenuManager">The menu manager.</param>
        /// <param name="CForm">The c form.</param>
        /// <param name="Menu">The menu.</param>
        public void CreateContextMenu(Dictionary<string, FenbeNorMenuMaster> MenuItem, ref TxBarManager MenuManager, Control CForm, ref TxPopupMenu Menu)
        {
            try
            {
                // The manager is bound to the host control and the popup to the manager before any
                // item is created, so every item below registers with this manager.
                MenuManager.Form = CForm;
                Menu.Manager = MenuManager;

                // Captions come from this resource manager keyed by MenuID, and descriptions by
                // MenuID plus "_DES". A null lookup keeps the text already on the definition, and
                // a found value overwrites it on the shared definition object.
                ResourceManager.Manager objResourceManager = CacheManager.CacheManager.LanguageResource;

                // ParentItem and ParentItemType live outside the loop, so their values carry over
                // between entries. A button entry resets the parent type before its parent id is
                // checked.
                object Item = null;
                object ParentItem = "";
                string ParentItemType = "";


                // The ImageIndex values copied from each definition index into this SmallIcons
                // list.
                MenuManager.Images = CacheManager.CacheManager.SmallIcons;

                // Each entry has its own try block, so a failing entry is logged and skipped while
                // the rest of the menu is still built.
                foreach (KeyValuePair<string, FenbeNorMenuMaster> lRow in MenuItem)
                {
                    try
                    {
                        switch (lRow.Value.MenuType)
                        {
                            case MenuTypes.BarButtonItem:
                                BarButtonItem buttonitem = new BarButtonItem();
                                string buttonItemTitle = objResourceManager.GetString(lRow.Value.MenuID);
                                if (buttonItemTitle != null)
                                    lRow.Value.Text = buttonItemTitle;
                                buttonitem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
                                // GetNewItemId gives each created item its own id within this
                                // manager.
                                buttonitem.Id = MenuManager.GetNewItemId();
                                // Name holds the MenuID, and ContextMenuItemClick later dispatches
                                // on this name.
                                buttonitem.Name = lRow.Value.MenuID.ToString();
                                buttonitem.Caption = lRow.Value.Text;
                                string buttonItemDesc = objResourceManager.GetString(lRow.Value.MenuID + "_DES");
                                if (buttonItemDesc != null)
                                    lRow.Value.Decription = buttonItemDesc;
                                buttonitem.Hint = lRow.Value.Decription;
                                buttonitem.Description = lRow.Value.Decription;
                                buttonitem.ImageIndex = Convert.ToInt32(lRow.Value.ImageIndex);
                                buttonitem.ImageIndexDisabled = Convert.ToInt32(lRow.Value.ImageIndexDisabled);
                                buttonitem.LargeImageIndex = Convert.ToInt32(lRow.Value.LargeImageIndex);
                                buttonitem.LargeImageIndexDisabled = Convert.ToInt32(lRow.Value.LargeImageIndexDisabled);
                                Item = buttonitem;
                                // Item refers to the same object as buttonitem, so the shortcut
                                // set through the ref parameter lands on this button.
                                AssignShortcut(lRow.Value.Shortcut, lRow.Value.MenuID, ref Item);

                                if (lRow.Value.Visible)
                                {
                                    buttonitem.Visibility = BarItemVisibility.Always;
                                }
                                else
                                {
                                    buttonitem.Visibility = BarItemVisibility.Never;
                                    // Hidden entries are also disabled, not just made invisible.
                                    buttonitem.Enabled = false;
                                }
                                // The built item is stored back on its definition so that later
                                // entries naming this one as parent can find it through
                                // MenuItem[ParentMenuID].Item.
                                lRow.Value.Item = buttonitem;

                                ParentItemType = "";
                                if (lRow.Value.ParentMenuID != null)
                                {
                                    // The parent entry must already have been processed in the
                                    // dictionary's enumeration order. Otherwise its Item is null,
                                    // GetType throws, and the inner catch logs it before this
                                    // button is added or linked. A parent id missing from the
                                    // dictionary throws there as well.
                                    ParentItem = MenuItem[lRow.Value.ParentMenuID].Item;
                                    ParentItemType = ParentItem.GetType().Name;
                                }
                                MenuManager.Items.Add((BarButtonItem)lRow.Value.Item);
                                // SUB_ITEM is compared with the runtime type name of the parent. A
                                // sub-item parent receives the link in its LinksPersistInfo; any
                                // other parent, or none, puts the button straight on the popup.
                                if (ParentItemType.Equals(SUB_ITEM))
                                {
                                    BarSubItem subitem = (BarSubItem)ParentItem;

                                    subitem.LinksPersistInfo.Add(new LinkPersistInfo((BarButtonItem)lRow.Value.Item));
                                }
                                else
                                {
                                    // PageBeginGrp decides whether this link starts a new group on
                                    // the popup.
                                    Menu.ItemLinks.Add((BarButtonItem)lRow.Value.Item, (bool)(lRow.Value.PageBeginGrp), buttonitem.Description);
                                }

                                // Removing the handler before adding it leaves exactly one
                                // subscription even if the same item is hooked twice; on a new
                                // item the removal does nothing.
                                buttonitem.ItemClick -= new ItemClickEventHandler(ContextMenuItemClick);
                                buttonitem.ItemClick += new ItemClickEventHandler(ContextMenuItemClick);
                                break;
                            case MenuTypes.BarSubItem:
                                BarSubItem barsubitem = new BarSubItem();
                                string subitemTitle = objResourceManager.GetString(lRow.Value.MenuID);
                                if (subitemTitle != null)
                                    lRow.Value.Text = subitemTitle;
                                barsubitem.Id = MenuManager.GetNewItemId();
                                barsubitem.Name = lRow.Value.MenuID.ToString();
                                // Description is set from the definition here, before the "_DES"
                                // lookup further down, so only Hint gets the looked-up text on sub
                                // items.
                                barsubitem.Description = lRow.Value.Decription;
                                Item = barsubitem;
                                AssignShortcut(lRow.Value.Shortcut, lRow.Value.MenuID, ref Item);
                                if (lRow.Value.Visible)
                                {
                                    barsubitem.Visibility = BarItemVisibility.Always;
                                }
                                else
                                {
                                    barsubitem.Visibility = BarItemVisibility.Never;
                                    barsubitem.Enabled = false;
                                }
                                // Image indexes are copied after visibility here, the reverse of
                                // the button branch; both orders give the same item state.
                                barsubitem.ImageIndex = Convert.ToInt32(lRow.Value.ImageIndex);
                                barsubitem.ImageIndexDisabled = Convert.ToInt32(lRow.Value.ImageIndexDisabled);
                                barsubitem.LargeImageIndex = Convert.ToInt32(lRow.Value.LargeImageIndex);
                                barsubitem.LargeImageIndexDisabled = Convert.ToInt32(lRow.Value.LargeImageIndexDisabled);
                                barsubitem.Caption = lRow.Value.Text;
                                string barsubitemTitle = objResourceManager.GetString(lRow.Value.MenuID + "_DES");
                                if (barsubitemTitle != null)
                                    lRow.Value.Decription = barsubitemTitle;
                                barsubitem.Hint = lRow.Value.Decription;
                                lRow.Value.Item = barsubitem;
                                barsubitem.ItemClick -= new ItemClickEventHandler(ContextMenuItemClick);
                                // Sub items get the same click handler, but ContextMenuItemClick
                                // acts only on the listed button names.
                                barsubitem.ItemClick += new ItemClickEventHandler(ContextMenuItemClick);

                                // ParentMenuID is upper-cased here. A sub item with no parent id
                                // is linked directly on the popup.
                                if (lRow.Value.ParentMenuID == null)
                                {
                                    Menu.ItemLinks.Add(barsubitem, lRow.Value.PageBeginGrp, barsubitem.Description);
                                }
                                else if (MenuItem.ContainsKey(lRow.Value.ParentMenuID.ToUpper()))
                                {
                                    // Example: a parent id of "mnu_x" is looked up as "MNU_X". If
                                    // the upper-cased id is not a key, the sub item is linked
                                    // nowhere.
                                    ParentItem = MenuItem[lRow.Value.ParentMenuID.ToUpper()].Item;
                                    ParentItemType = ParentItem.GetType().Name;
                                    if (ParentItemType.Equals(SUB_ITEM))
                                    {
                                        BarSubItem subitem = (BarSubItem)ParentItem;

                                        subitem.LinksPersistInfo.Add(new LinkPersistInfo((BarSubItem)lRow.Value.Item));
                                    }
                                    else
                                    {
                                        Menu.ItemLinks.Add((BarSubItem)lRow.Value.Item, lRow.Value.PageBeginGrp, barsubitem.Description);
                                    }
                                }
                                break;
                            // Check-edit and combo-box definitions create no item, and any other
                            // MenuType value falls through the switch untouched.
                            case MenuTypes.RepositoryItemCheckEdit:
                                break;
                            case MenuTypes.RepositoryItemComboBox:
                                break;

                        }

                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError(ex.ToString());
                    }

                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
                return;
            }
        }

        /// <summary>
        /// Contexts the menu item click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void ContextMenuItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Names match the MenuIDs assigned in CreateContextMenu. Each listed name forwards
                // the click to the same header handler as the matching header action. Any unlisted
                // name does nothing.
                if (e.Item.Name == "MNU_MODIFY_ORDER")
                {
                    this.headerBookDetails1_OnModifyClicked(sender, e);
                }
                else if (e.Item.Name == "MNU_CANCEL_ORDER")
                {
                   this.headerBookDetails1_OnCancelClicked(sender, e);
                }
                else if (e.Item.Name == "MNU_HISTORY_ORDER")
                {
                    this.headerBookDetails1_OnHistoryClicked(sender, e);
                }
                else if (e.Item.Name == "MNU_COPY_ORDER")
                {
                    this.headerBookDetails1_OnCopyClicked(sender, e);
                }
                else if (e.Item.Name == "MNU_CANCELALL")
                {
                    // The ItemClickEventArgs is passed on as plain event arguments to the header
                    // handlers.
                    this.headerBookDetails1_OnCancelAllClicked(sender, e);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Assigns the shortcut.
        /// </summary>
        /// <param name="Shortcut">The shortcut.</param>
        /// <param name="menuName">Name of the menu.</param>
        /// <param name="Item">The item.</param>
        private void AssignShortcut(string Shortcut, string menuName, ref object Item)
        {
            try
            {


                // Nothing is assigned when the definition has no shortcut text, so a
                // ShortcutDictonary override is never consulted for such an entry.
                if (Shortcut != null && !string.IsNullOrEmpty(Shortcut))
                {
                    KeysConverter keyscoverter = new KeysConverter();
                    Keys shortkey = Keys.None;
                    // The text is normalised to KeysConverter form. For example, "Ctrl, 0, F2"
                    // becomes "Ctrl,0,F2", then "Ctrl+0+F2", then "Ctrl+F2" once "0+" is removed.
                    Shortcut = Shortcut.Replace(" ", "").Replace(",", "+").Replace("0+", "");

                    // A ShortcutDictonary entry for the menu replaces the normalised text
                    // completely; the override is used as stored, without the normalisation above.
                    if (CacheManager.CacheManager.ShortcutDictonary.ContainsKey(menuName))
                    {
                        CacheManager.CacheManager.ShortcutDictonary.TryGetValue(menuName, out Shortcut);
                    }


                    // If the override is empty, shortkey stays Keys.None and the item gets a
                    // BarShortcut of None.
                    if (!string.IsNullOrEmpty(Shortcut))
                    {
                        // ConvertFromString throws on text it cannot parse, and the catch below
                        // logs it, leaving the item without a new shortcut.
                        shortkey = (Keys)keyscoverter.ConvertFromString(Shortcut);
                    }
                    // Items are told apart by runtime type name; any type other than the two
                    // constants gets no shortcut.
                    switch (Item.GetType().Name)
                    {
                        case BUTTON_ITEM: ((BarButtonItem)Item).ItemShortcut = new BarShortcut(shortkey); break;
                        case SUB_ITEM: ((BarSubItem)Item).ItemShortcut = new BarShortcut(shortkey); break;
                    }
                    keyscoverter = null;
                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        
        /// <summary>
        /// Load - Event Handler for headerBookDetails1_OnAssignClicked
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event argument.</param>

        private void headerBookDetails1_OnAssignClicked(object sender, EventArgs e)
        {
            try
            {
                // The selected order held in the shared cache is marked "T" before anything else.
                // Local book types use the local selection and query book types the query
                // selection, and any other RequestType marks nothing.
                if (RequestType == "MNU_LOCALORDERBOOK" ||
                    RequestType == "MNU_LOCALORDERBOOK_EQUITY" ||
                    RequestType == "MNU_LOCALORDERBOOK_DEBT")
                {
                    CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.AROrderStatus = "T";
                }
                else if (RequestType == "MNU_QUERYORDERBOOK" ||
                         RequestType == "MNU_DEALERQUERYORDERBOOK" ||
                         RequestType == "MNU_QUERYORDERBOOK_MM")
                {
                    CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.AROrderStatus = "T";
                }
                // The form is created on both paths but configured and shown only when order
                // preview is on.
                TxForm ARorderform = new TxForm();
                // With order preview enabled, the order is shown in a confirmation dialog.
                // Otherwise it is sent straight to the operationCompleted callback.
                if (CacheManager.CacheManager.ApplicationSettings.EnableOrderPreview)
                {
                    AROrderPreview objview = new AROrderPreview();
                    // Removing before adding leaves a single OperationCompleted subscription on
                    // the new view.
                    objview.OperationCompleted -= new OperationCompeled(objview_OperationCompleted);
                    objview.OperationCompleted += new OperationCompeled(objview_OperationCompleted);

                    ARorderform.Text = "Order Confirmation";
                    // The form starts 40 pixels larger than the view in each direction.
                    // SetControlSize is then called with the form and the "Order Preview" key.
                    ARorderform.Size = new Size(objview.Width + 40, objview.Height + 40);
                    CacheManager.CacheManager.SetControlSize(ARorderform, "Order Preview");
                    ARorderform.Controls.Add(objview);
                    ARorderform.KeyPreview = true;
                    ARorderform.KeyUp += new System.Windows.Forms.KeyEventHandler(form_keyup);
                    ARorderform.FormBorderStyle = FormBorderStyle.FixedDialog;
                    ARorderform.MinimizeBox = false;
                    ARorderform.MaximizeBox = false;
                    ARorderform.StartPosition = FormStartPosition.CenterScreen;
                    ARorderform.ShowInTaskbar = false;
                    if (RequestType == "MNU_LOCALORDERBOOK" ||
                        RequestType == "MNU_LOCALORDERBOOK_EQUITY" ||
                        RequestType == "MNU_LOCALORDERBOOK_DEBT")
                    {
                        // Both grid selections are cleared and the header controls reset with only
                        // the last of the nine flags true. The view receives the result of
                        // ObjectCopier.Clone rather than the cached item, and the cached selection
                        // is then set to null.
                        QueryOB_Buy.Selection.Clear();
                        QueryOB_Sell.Selection.Clear();
                        headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false, true);
                        objview.PopulateOrderView(ObjectCopier.Clone(CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem), RequestType);
                        CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem = null;
                    }
                    else if (RequestType == "MNU_QUERYORDERBOOK" || RequestType == "MNU_DEALERQUERYORDERBOOK" || RequestType == "MNU_QUERYORDERBOOK_MM")
                    {
                        QueryOB_Buy.Selection.Clear();
                        QueryOB_Sell.Selection.Clear();
                        headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false, true);
                        objview.PopulateOrderView(ObjectCopier.Clone(CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem), RequestType);
                        CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem = null;
                    }
                    // ShowDialog is marshalled onto the UI manager form's thread when needed, and
                    // it is modal in both cases, so execution continues only after the dialog
                    // closes.
                    if (CacheManager.CacheManager.UIManagerForm.InvokeRequired)
                    {
                        MethodInvoker methodInvoker = delegate { ARorderform.ShowDialog(CacheManager.CacheManager.UIManagerForm); };
                        CacheManager.CacheManager.UIManagerForm.Invoke(methodInvoker);
                    }
                    else
                    {
                        ARorderform.ShowDialog(CacheManager.CacheManager.UIManagerForm);
                    }
                }
                else if (operationCompleted != null)
                {
                    // Without preview, tmpHead stays null if RequestType matches neither group;
                    // the assignment below then throws and the outer catch only logs it.
                    Orders tmpHead = null;
                    if (RequestType == "MNU_LOCALORDERBOOK" ||
                        RequestType == "MNU_LOCALORDERBOOK_EQUITY" ||
                        RequestType == "MNU_LOCALORDERBOOK_DEBT")
                    {
                        QueryOB_Buy.Selection.Clear();
                        QueryOB_Sell.Selection.Clear();
                        headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false, true);
                        tmpHead = ObjectCopier.Clone(CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem);
                        CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem = null;
                    }
                    else if (RequestType == "MNU_QUERYORDERBOOK" || RequestType == "MNU_DEALERQUERYORDERBOOK" || RequestType == "MNU_QUERYORDERBOOK_MM")
                    {
                        QueryOB_Buy.Selection.Clear();
                        QueryOB_Sell.Selection.Clear();
                        headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false, true);
                        // As in the preview path, the clone is taken before the shared query
                        // selection is cleared, so the cleared cache value does not affect
                        // tmpHead.
                        tmpHead = ObjectCopier.Clone(CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem);
                        CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem = null;
                    }

                    tmpHead.AROrderStatus = "T";
                    tmpHead.ExchRemarks = "Order AssignedTo";
                    // The length is derived from the remarks just set; "Order AssignedTo" has 16
                    // characters, so ExchRemarksLen becomes 16.
                    tmpHead.ExchRemarksLen = (short)tmpHead.ExchRemarks.Length;
                    tmpHead.AssignedTo = "";
                    if (operationCompleted != null)
                    {
                        // The clone, now carrying status "T", the assignment remarks and an empty
                        // AssignedTo, goes to the operationCompleted callback with the message "AR
                        // Order Assigned".
                        operationCompleted.Invoke(tmpHead, "AR Order Assigned");
                    }
                }

                if (ARorderform != null)
                {
                    // ARorderform is always non-null here, so focus handling runs after the assign
                    // action on both paths, even when no dialog was shown.
                    ApplicationFocus.ProcessFormClosureFocus(ARorderform);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from either path are logged and not rethrown, so a failed assign
                // leaves the UI as it was at the point of failure.
                Log4FenbeNor.LogError(ex.ToString());
            }

        }

    }
}
