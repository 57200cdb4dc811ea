/*
 * Handles the market-watch grid's mouse events, its row selection and its right-click context
 * menu, and restores header layouts from XML. CreateContextMenu builds bar items from a dictionary
 * of menu definitions, and the mouse-up handler later finds those items by name in ObjMenuManager.
 * On a right click over a row, the mouse-up handler enables, disables, hides, adds or removes
 * items based on m_SelectedItem and the user's rights, then shows the popup. The selection handler
 * is what assigns m_SelectedItem, so the menu reflects the last single row selected. Mouse down
 * marks this control as the active market watch and closes any open popup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Dapfor.Net.Ui;
using FenbeNor.BaseControls.Controls;
using FenbeNor.BaseUI;
using FenbeNor.CacheManager;
using FenbeNor.DataLayer;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.UIFocusHelper;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUI.Common
{
    public partial class SplitMarketWatch : DevExpress.XtraEditors.XtraUserControl, FenbeNor.Interfaces.IMarketwatch, FenbeNor.Interfaces.IPersistentWidget
    {
        /// <summary>
        /// Only a right-button release does anything, and a release over a header shows no menu.
        /// Over a row, the popup is fitted to the selected instrument. Below the last row, the
        /// instrument items are disabled instead. Any exception is logged and swallowed; if it is
        /// thrown before ShowPopup, no menu appears.
        /// </summary>
        private void MarketWatchGrid_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    string mValue = null;
                    // HeaderTest is non-null when the point lies on a column header. In that case
                    // the whole right-click branch is skipped.
                    Header mHeader = MarketWatchGrid.HitTests.HeaderTest(e.Location);
                    if (mHeader == null)
                    {
                        Row mRow = MarketWatchGrid.HitTests.RowTest(e.Location);
                        if (mRow != null)
                        {
                            // Clearing first leaves only the clicked row selected.
                            // MarketWatchGrid_SelectionChanged returns early whenever more than
                            // one row is selected.
                            MarketWatchGrid.Selection.Clear();
                            mRow.Selected = true;
                            mRow.Focused = true;
                            mRow.EnsureVisible();

                            // The items are only reconfigured while the popup is closed, so an
                            // already open menu is not changed under the user.
                            if (!objPopupMenu.Visible)
                            {
                                // The exchange-specific items are removed by name here and
                                // re-created near the end of this branch when the instrument is on
                                // NSE or BSE. Other exchanges are left with none of them.
                                BarItem bar = ObjMenuManager.Items["NSE_HISTORICALCHART"];
                                if (bar != null)
                                {
                                    ObjMenuManager.Items.Remove(bar);
                                }

                                bar = ObjMenuManager.Items["BSE_ABOUT"];
                                if (bar != null)
                                {
                                    ObjMenuManager.Items.Remove(bar);
                                }
                                bar = ObjMenuManager.Items["NSE_ABOUT"];
                                if (bar != null)
                                {
                                    ObjMenuManager.Items.Remove(bar);
                                }

                                // If no instrument has been selected yet, none of the
                                // instrument-dependent items below are touched, and they keep
                                // whatever state an earlier click left them in.
                                if (m_SelectedItem != null)
                                {
                                    // Adding and removing scripts is enabled only outside a sector
                                    // watch. A volatile watch disables both again further down.
                                    if (ObjMenuManager.Items["MNU_ADDSCRIPT"] != null)
                                        if (!IsSectorWatch)
                                        {
                                            ObjMenuManager.Items["MNU_ADDSCRIPT"].Enabled = true;
                                        }
                                        else
                                        {
                                            ObjMenuManager.Items["MNU_ADDSCRIPT"].Enabled = false;
                                        }
                                    if (ObjMenuManager.Items["MNU_REMOVESCRIPT"] != null)
                                    {
                                        if (!IsSectorWatch)
                                        {
                                            ObjMenuManager.Items["MNU_REMOVESCRIPT"].Enabled = true;
                                        }
                                        else
                                        {
                                            ObjMenuManager.Items["MNU_REMOVESCRIPT"].Enabled = false;
                                        }
                                    }
                                    if (ObjMenuManager.Items["MNU_MARKETDEPTH"] != null)
                                        ObjMenuManager.Items["MNU_MARKETDEPTH"].Enabled = true;
                                    // Depth across both exchanges needs both conditions: an NSE or
                                    // BSE destination and an EQUITY product. For example, NSE with
                                    // any other product, or any other exchange with EQUITY, leaves
                                    // the item disabled.
                                    if (ObjMenuManager.Items["MNU_NSEBSEDEPTH"] != null)
                                    {
                                        // A null ExDestination, Product or BoardType makes Equals
                                        // throw. The outer catch then logs it, and the popup is
                                        // not shown for that click.
                                        if (m_SelectedItem.StockItemData.ExDestination.Equals("NSE") || m_SelectedItem.StockItemData.ExDestination.Equals("BSE"))
                                        {
                                            if (m_SelectedItem.StockItemData.Product.Equals("EQUITY"))
                                            {
                                                ObjMenuManager.Items["MNU_NSEBSEDEPTH"].Enabled = true;
                                            }
                                            else
                                            {
                                                ObjMenuManager.Items["MNU_NSEBSEDEPTH"].Enabled = false;
                                            }
                                        }
                                        else
                                        {
                                            ObjMenuManager.Items["MNU_NSEBSEDEPTH"].Enabled = false;
                                        }
                                    }
                                    if (ObjMenuManager.Items["MNU_OPTIONCHAIN"] != null)
                                        ObjMenuManager.Items["MNU_OPTIONCHAIN"].Enabled = true;
                                    if (ObjMenuManager.Items["MNU_INSTRUMENTDETAILS"] != null)
                                        ObjMenuManager.Items["MNU_INSTRUMENTDETAILS"].Enabled = true;
                                    if (ObjMenuManager.Items["MNU_MARKETMOVEMENT"] != null)
                                        ObjMenuManager.Items["MNU_MARKETMOVEMENT"].Enabled = true;
                                    // A click below the last row disabled the order entries too.
                                    if (ObjMenuManager.Items["MNU_BUYORDERENTRY"] != null)
                                        ObjMenuManager.Items["MNU_BUYORDERENTRY"].Enabled = true;
                                    if (ObjMenuManager.Items["MNU_SELLORDERENTRY"] != null)
                                        ObjMenuManager.Items["MNU_SELLORDERENTRY"].Enabled = true;

                                    // The market-maker order entry is shown and enabled only for
                                    // MM dealers, and hidden and disabled for everyone else.
                                    // CreateContextMenu applies the same rule when the menu is
                                    // built.
                                    if (CacheManager.CacheManager.IsMMDealer)
                                    {
                                        if (ObjMenuManager.Items["MNU_MMORDERENTRY"] != null)
                                        {
                                            ObjMenuManager.Items["MNU_MMORDERENTRY"].Enabled = true;
                                            ObjMenuManager.Items["MNU_MMORDERENTRY"].Visibility = BarItemVisibility.Always;
                                        }
                                    }
                                    else
                                    {
                                        if (ObjMenuManager.Items["MNU_MMORDERENTRY"] != null)
                                        {
                                            ObjMenuManager.Items["MNU_MMORDERENTRY"].Enabled = false;
                                            ObjMenuManager.Items["MNU_MMORDERENTRY"].Visibility = BarItemVisibility.Never;
                                        }
                                    }

                                    // Both price graph items are enabled only for instruments
                                    // whose board type is "NR", and disabled for every other
                                    // board.
                                    if (m_SelectedItem.StockItemData.BoardType.Equals("NR"))
                                    {
                                        if (ObjMenuManager.Items["MNU_PRICEGRAPH"] != null)
                                            ObjMenuManager.Items["MNU_PRICEGRAPH"].Enabled = true;

                                        if (ObjMenuManager.Items["MNU_HISTORICALPRICEGRAPH"] != null)
                                            ObjMenuManager.Items["MNU_HISTORICALPRICEGRAPH"].Enabled = true;
                                    }
                                    else
                                    {
                                        if (ObjMenuManager.Items["MNU_PRICEGRAPH"] != null)
                                            ObjMenuManager.Items["MNU_PRICEGRAPH"].Enabled = false;

                                        if (ObjMenuManager.Items["MNU_HISTORICALPRICEGRAPH"] != null)
                                            ObjMenuManager.Items["MNU_HISTORICALPRICEGRAPH"].Enabled = false;
                                    }

                                    if (ObjMenuManager.Items["MNU_TIMEANDSALES"] != null)
                                        ObjMenuManager.Items["MNU_TIMEANDSALES"].Enabled = true;

                                    // The yield curve item is the inverse of the equity checks:
                                    // disabled for EQUITY, enabled for any other product.
                                    if (m_SelectedItem.StockItemData.Product.Equals("EQUITY"))
                                    {
                                        if (ObjMenuManager.Items["MNU_YIELDCURVE"] != null)
                                            ObjMenuManager.Items["MNU_YIELDCURVE"].Enabled = false;
                                    }
                                    else
                                    {
                                        if (ObjMenuManager.Items["MNU_YIELDCURVE"] != null)
                                            ObjMenuManager.Items["MNU_YIELDCURVE"].Enabled = true;
                                    }
                                    // Each item created below is linked with the begin-group
                                    // argument set to true, so it starts a new group in the popup.
                                    BarButtonItem barBtn;
                                    // An NSE instrument gets the historical chart item followed by
                                    // its About item, and a BSE instrument gets only its About
                                    // item. The names used here match the ones removed at the
                                    // start, so repeated right clicks do not pile up duplicates.
                                    if (m_SelectedItem.StockItemData.ExDestination.Equals("NSE"))
                                    {
                                        barBtn = CreateBarButtonItem("NSE_HISTORICALCHART", m_HistoricalChart, m_HistoricalChart, 33);
                                        objPopupMenu.ItemLinks.Add(barBtn, true, m_HistoricalChart);
                                    }
                                    if (m_SelectedItem.StockItemData.ExDestination.Equals("BSE"))
                                    {
                                        barBtn = CreateBarButtonItem("BSE_ABOUT", m_About, m_About, 34);
                                        objPopupMenu.ItemLinks.Add(barBtn, true, m_About);
                                    }

                                    if (m_SelectedItem.StockItemData.ExDestination.Equals("NSE"))
                                    {
                                        barBtn = CreateBarButtonItem("NSE_ABOUT", m_About, m_About, 34);
                                        objPopupMenu.ItemLinks.Add(barBtn, true, m_About);
                                    }
                                }

                                // The caption is the localized title, or "Theme Editor" when no
                                // resource exists, followed by the current theme in brackets. For
                                // example, with _themeName "Blue" it reads "Theme Editor [Blue]".
                                // It is rebuilt on every right click, so a theme change shows up
                                // the next time the menu opens.
                                mValue = CacheManager.CacheManager.LanguageResource.GetString("TITLE_THEMEEDITOR");
                                if (mValue == null)
                                    mValue = "Theme Editor";

                                if (ObjMenuManager.Items["MNU_THEMEEDITOR"] != null)
                                    ObjMenuManager.Items["MNU_THEMEEDITOR"].Caption = mValue +" ["+_themeName+"]";

                                // This check sets the final state of the option chain item:
                                // enabled only when DerivativeAllowed is exactly "+", and disabled
                                // otherwise, including when nothing is selected.
                                if (m_SelectedItem != null && m_SelectedItem.StockItemData.DerivativeAllowed == "+")
                                {
                                    if (ObjMenuManager.Items["MNU_OPTIONCHAIN"] != null)
                                        ObjMenuManager.Items["MNU_OPTIONCHAIN"].Enabled = true;
                                }
                                else
                                {
                                    if (ObjMenuManager.Items["MNU_OPTIONCHAIN"] != null)
                                        ObjMenuManager.Items["MNU_OPTIONCHAIN"].Enabled = false;
                                }

                                // The MTAS items are kept only when IsMTASAllowed is "Y" in any
                                // letter case. Even then, they are enabled only for an EQUITY
                                // instrument on the "NR" board. Without the permission they are
                                // disabled and then removed.
                                if (FenbeNor.CacheManager.CacheManager.UserContext.IsMTASAllowed != null && FenbeNor.CacheManager.CacheManager.UserContext.IsMTASAllowed.ToUpper() == "Y")
                                {
                                    if (m_SelectedItem != null)
                                    {
                                        if (m_SelectedItem.StockItemData.Product.Equals("EQUITY") && m_SelectedItem.StockItemData.BoardType.Equals("NR"))
                                        {
                                            MtasMenuEnabled(ObjMenuManager, true);
                                        }
                                        else
                                        {
                                            MtasMenuEnabled(ObjMenuManager, false);
                                        }
                                    }
                                    else
                                    {
                                        MtasMenuEnabled(ObjMenuManager, false);
                                    }
                                }
                                else
                                {
                                    MtasMenuEnabled(ObjMenuManager, false);
                                    MtasMenuRemove(ObjMenuManager);
                                }

                                // This runs after the enabling above so that it overrides it. In a
                                // volatile watch, editing and saving items stay disabled whatever
                                // instrument is selected.
                                if (_isVolatile)
                                {
                                    if (ObjMenuManager.Items["MNU_ADDSCRIPT"] != null)
                                        ObjMenuManager.Items["MNU_ADDSCRIPT"].Enabled = false;
                                    if (ObjMenuManager.Items["MNU_INSTRUMENTADD"] != null)
                                        ObjMenuManager.Items["MNU_INSTRUMENTADD"].Enabled = false;
                                    if (ObjMenuManager.Items["MNU_REMOVESCRIPT"] != null)
                                        ObjMenuManager.Items["MNU_REMOVESCRIPT"].Enabled = false;
                                    if (ObjMenuManager.Items["MNU_SAVE"] != null)
                                        ObjMenuManager.Items["MNU_SAVE"].Enabled = false;
                                    if (ObjMenuManager.Items["MNU_SAVEAS"] != null)
                                        ObjMenuManager.Items["MNU_SAVEAS"].Enabled = false;
                                    if (ObjMenuManager.Items["MNU_EMPTYROW"] != null)
                                        ObjMenuManager.Items["MNU_EMPTYROW"].Enabled = false;
                                    if (ObjMenuManager.Items["MNU_SHOWHIDEHEADER"] != null)
                                        ObjMenuManager.Items["MNU_SHOWHIDEHEADER"].Enabled = false;
                                }
                                // Control.MousePosition is in screen coordinates, which ShowPopup
                                // needs. e.Location is relative to the grid and is only used for
                                // hit testing.
                                objPopupMenu.ShowPopup(Control.MousePosition);
                            }
                        }
                        else
                        {
                            // A right click below the last row disables every item that needs an
                            // instrument, including the MTAS charts. Add script is left as it was,
                            // and the theme caption is still refreshed.
                            if (!objPopupMenu.Visible)
                            {
                                if (ObjMenuManager.Items["MNU_REMOVESCRIPT"] != null)
                                    ObjMenuManager.Items["MNU_REMOVESCRIPT"].Enabled = false;
                                if (ObjMenuManager.Items["MNU_MARKETDEPTH"] != null)
                                    ObjMenuManager.Items["MNU_MARKETDEPTH"].Enabled = false;
                                if (ObjMenuManager.Items["MNU_NSEBSEDEPTH"] != null)
                                    ObjMenuManager.Items["MNU_NSEBSEDEPTH"].Enabled = false;
                                if (ObjMenuManager.Items["MNU_OPTIONCHAIN"] != null)
                                    ObjMenuManager.Items["MNU_OPTIONCHAIN"].Enabled = false;
                                if (ObjMenuManager.Items["MNU_INSTRUMENTDETAILS"] != null)
                                    ObjMenuManager.Items["MNU_INSTRUMENTDETAILS"].Enabled = false;
                                if (ObjMenuManager.Items["MNU_MARKETMOVEMENT"] != null)
                                    ObjMenuManager.Items["MNU_MARKETMOVEMENT"].Enabled = false;
                                if (ObjMenuManager.Items["MNU_BUYORDERENTRY"] != null)
                                    ObjMenuManager.Items["MNU_BUYORDERENTRY"].Enabled = false;
                                if (ObjMenuManager.Items["MNU_SELLORDERENTRY"] != null)
                                    ObjMenuManager.Items["MNU_SELLORDERENTRY"].Enabled = false;
                                if (ObjMenuManager.Items["MNU_MMORDERENTRY"] != null)
                                    ObjMenuManager.Items["MNU_MMORDERENTRY"].Enabled = false;
                                if (ObjMenuManager.Items["MNU_MTAS_HISTORICALCHART"] != null)
                                    ObjMenuManager.Items["MNU_MTAS_HISTORICALCHART"].Enabled = false;
                                if (ObjMenuManager.Items["MNU_MTAS_STREAMCHART"] != null)
                                    ObjMenuManager.Items["MNU_MTAS_STREAMCHART"].Enabled = false;
                                if (ObjMenuManager.Items["MNU_MTAS_STOCK_VS_INDEX"] != null)
                                    ObjMenuManager.Items["MNU_MTAS_STOCK_VS_INDEX"].Enabled = false;

                                if (ObjMenuManager.Items["MNU_TIMEANDSALES"] != null)
                                    ObjMenuManager.Items["MNU_TIMEANDSALES"].Enabled = false;

                                mValue = CacheManager.CacheManager.LanguageResource.GetString("TITLE_THEMEEDITOR");
                                if (mValue == null)
                                    mValue = "Theme Editor";
                                if (ObjMenuManager.Items["MNU_THEMEEDITOR"] != null)
                                    ObjMenuManager.Items["MNU_THEMEEDITOR"].Caption = mValue +" ["+_themeName+"]";

                                objPopupMenu.ShowPopup(Control.MousePosition);
                            }
                        }
                        mRow = null;
                    }
                    mHeader = null;
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, so a failed right click leaves the menu items in
                // whatever partly updated state they had reached.
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Runs on any mouse button. It records this control as the active market watch in the
        /// cache and closes an open popup, so the following mouse-up can find the popup closed and
        /// set it up again.
        /// </summary>
        private void MarketWatchGrid_MouseDown(object sender, MouseEventArgs e)
        {
            CacheManager.CacheManager.ActiveMarketwatch = (Control)this;
            if (objPopupMenu.Visible)
            {
                objPopupMenu.HidePopup();
            }
        }

        /// <summary>
        /// Exposes the control's layout control. The setter only replaces the field reference.
        /// </summary>
        public TxLayoutControl Layoutcontrol
        {
            get
            {
                return txLayoutControl1;
            }
            set
            {
                txLayoutControl1 = value;
            }
        }

        /// <summary>
        /// Restores the market-watch header's layout from the given XML file. Any exception is
        /// logged and not passed back to the caller.
        /// </summary>
        public void RestoreMarketWatchHeader(string Filename)
        {
            try
            {
                marketWatchHeader1.Layoutcontrol.RestoreLayoutFromXml(Filename);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Same as RestoreMarketWatchHeader, but for the order-book settings header's layout
        /// control.
        /// </summary>
        public void RestoreMarketWatchHeaderBookSetting(string Filename)
        {
            try
            {
                headerOrderBookSettings1.LayoutControl.RestoreLayoutFromXml(Filename);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #region Events
        /// <summary>
        /// Publishes the newly selected instrument. Subscribers are notified first, then this
        /// control's fields, the cache, linked windows and the split panel are updated. Exceptions
        /// are logged.
        /// </summary>
        private void MarketWatchGrid_SelectionChanged(object sender, GridRowEventArgs e)
        {
            try
            {
                // While several rows are selected, nothing is published, and the fields keep the
                // last single selection.
                if (MarketWatchGrid.Selection.Count > 1)
                {
                    return;
                }

                // SelectionChangedHandlers is raised before this control's own selection state is updated.
                if (SelectionChangedHandlers != null)
                {
                    SelectionChangedHandlers(sender, e);
                }
                // Reads e.Row without a null check; a null row throws and is logged.
                intRowSelected = e.Row.VisibleIndex;
                ObjGridSelected = e.Row;
                // The explicit casts throw if DataObject is not an InstrumentMaster, which the
                // catch logs. A null DataObject yields a null m_SelectedItem, and linking and
                // panel filling are then skipped.
                MarketWatchSelectedRow = (InstrumentMaster)(ObjGridSelected.DataObject);
                CacheManager.CacheManager.MarketWatchSelectedItem = (InstrumentMaster)(ObjGridSelected.DataObject);
                FenbeNor.CacheManager.CacheManager.ActiveMarketwatch = (Control)this;
                // m_SelectedItem is the field the right-click handler reads to decide which menu
                // items apply.
                m_SelectedItem = (InstrumentMaster)(ObjGridSelected.DataObject);

                if (m_SelectedItem != null)
                {
                    // Linked windows are told about the instrument only when the header's link
                    // selector has a value. The selector's displayed Text is passed along.
                    if (LinkWindowHandlers != null && marketWatchHeader1.LinkWindows.EditValue != null)
                    {
                       
                        LinkWindowHandlers(m_SelectedItem, marketWatchHeader1.LinkWindows.Text);
                    }
                        // The split panel is filled for every non-null selection, whether or not
                        // any window is linked.
                        marketWatchSplit1.FillSelectedRow(m_SelectedItem);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion Events
        #region Methods & Functions

        /// <summary>
        /// Rebuilds the menu from scratch, since both the manager's items and the popup's links are
        /// cleared first. Each item is read for its parent's Item, so a parent must come before its
        /// children in the dictionary's enumeration order. A failure on one item is logged and the
        /// remaining items are still processed.
        /// </summary>
        public void CreateContextMenu(Dictionary<string, FenbeNorMenuMaster> MenuItem, BarManager MenuManager, Control CForm,PopupMenu Menu)
        {
            try
            {
                MenuManager.Items.Clear();
                Menu.ItemLinks.Clear();
                MenuManager.Form = CForm;
                Menu.Manager = MenuManager;
                ResourceManager.Manager oManager = FenbeNor.CacheManager.CacheManager.LanguageResource;

                string strCaption;
                object objBarItem = null;
                object parent = "";
                string strParent = "";
                // The ImageIndex values set below refer to positions in this shared small-icon
                // collection.
                MenuManager.Images = CacheManager.CacheManager.SmallIcons;
                foreach (KeyValuePair<string, FenbeNorMenuMaster> item in MenuItem)
                {
                    try
                    {
                        #region Creationg Menu Items
                        // Only button and submenu definitions produce items; group and header
                        // definitions are skipped.
                        switch (item.Value.MenuType)
                        {
                            case MenuTypes.BARBUTTONITEM:
                                BarButtonItem barBtn = new BarButtonItem();
                                // A localized caption, when present, overwrites the definition's
                                // Text. The description is looked up under the ID with "_DES"
                                // appended, for example "MNU_SAVE" and then "MNU_SAVE_DES". The
                                // definitions in the dictionary are changed in place.
                                strCaption = oManager.GetString(item.Value.MenuID);
                                if (strCaption != null)
                                {
                                    item.Value.Text = strCaption;
                                }
                                barBtn.PaintStyle = BarItemPaintStyle.CaptionInMenu;
                                barBtn.Id = MenuManager.GetNewItemId();
                                barBtn.Name = item.Value.MenuID;
                                barBtn.Caption = item.Value.Text;

                                strCaption = oManager.GetString(item.Value.MenuID + "_DES");
                                if (strCaption != null)
                                {
                                    item.Value.Decription = strCaption;
                                }
                                barBtn.Hint = item.Value.Decription;
                                barBtn.Description = item.Value.Decription;
                                barBtn.ImageIndex = item.Value.ImageIndex;
                                barBtn.ImageIndexDisabled = item.Value.ImageIndexDisabled;
                                barBtn.LargeImageIndex = item.Value.LargeImageIndex;
                                barBtn.LargeImageIndexDisabled = item.Value.LargeImageIndexDisabled;

                                objBarItem = barBtn;

                                AssignShortcut(item.Value.Shortcut, item.Value.MenuID, ref objBarItem);

                                // An invisible item is also disabled, so a shortcut cannot trigger
                                // it.
                                if (item.Value.Visible)
                                {
                                    barBtn.Visibility = BarItemVisibility.Always;
                                }
                                else
                                {
                                    barBtn.Visibility = BarItemVisibility.Never;
                                    barBtn.Enabled = false;
                                }
                                // Storing the created item back in the definition is what lets
                                // later children find it as their parent.
                                item.Value.Item = barBtn;
                                

                                // strParent is reset for each button so that an earlier item's
                                // parent type cannot carry over. The lookup below throws if
                                // ParentMenuID is not a key, and the button is then left unlinked
                                // and without a click handler.
                                strParent = "";
                                if (item.Value.ParentMenuID != null)
                                {
                                    parent = MenuItem[item.Value.ParentMenuID].Item;
                                    strParent = parent.GetType().Name;
                                    
                                }

                                // A submenu parent receives the button as a nested link. Any other
                                // parent, or none, puts the button at the top level of the popup,
                                // where PageBeginGrp decides whether it starts a group.
                                if (strParent.Equals(SUB_ITEM))
                                {
                                    BarSubItem barSubItem = (BarSubItem)parent;
                                    barSubItem.LinksPersistInfo.Add(new LinkPersistInfo((BarButtonItem)item.Value.Item));
                                }
                                else
                                    Menu.ItemLinks.Add((BarButtonItem)item.Value.Item, item.Value.PageBeginGrp, barBtn.Description);

                                // Every created button shares one click handler, which tells items
                                // apart by sender or name.
                                barBtn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ContextMenuItemClick);
                                break;

                            case MenuTypes.BARSUBITEM:
                                BarSubItem barSubItemMenu = new BarSubItem();
                                strCaption = oManager.GetString(item.Value.MenuID);
                                if (strCaption != null)
                                {
                                    item.Value.Text = strCaption;
                                }
                                barSubItemMenu.Id = MenuManager.GetNewItemId();
                                barSubItemMenu.Name = item.Value.MenuID;
                                // Description is copied before the localized "_DES" text is read,
                                // so it keeps the definition's own text while Hint gets the
                                // localized one.
                                barSubItemMenu.Description = item.Value.Decription;

                                objBarItem = barSubItemMenu;

                                AssignShortcut(item.Value.Shortcut, item.Value.MenuID, ref objBarItem);

                                if (item.Value.Visible)
                                {
                                    barSubItemMenu.Visibility = BarItemVisibility.Always;
                                }
                                else
                                {
                                    barSubItemMenu.Visibility = BarItemVisibility.Never;
                                    barSubItemMenu.Enabled = false;
                                }
                                barSubItemMenu.ImageIndex = item.Value.ImageIndex;
                                barSubItemMenu.ImageIndexDisabled = item.Value.ImageIndexDisabled;
                                barSubItemMenu.LargeImageIndex = item.Value.LargeImageIndex;
                                barSubItemMenu.LargeImageIndexDisabled = item.Value.LargeImageIndexDisabled;
                                barSubItemMenu.Caption = item.Value.Text;

                                strCaption = oManager.GetString(item.Value.MenuID + "_DES");
                                if (strCaption != null)
                                {
                                    item.Value.Decription = strCaption;
                                }
                                barSubItemMenu.Hint = item.Value.Decription;
                                item.Value.Item = barSubItemMenu;

                                // Removing and then adding the handler leaves exactly one
                                // subscription on this new submenu.
                                barSubItemMenu.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.ContextMenuItemClick);
                                barSubItemMenu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ContextMenuItemClick);

                                // A submenu with no ParentMenuID goes straight into the popup. The
                                // parent key is upper-cased here but looked up unchanged for buttons.
                                if (item.Value.ParentMenuID == null)
                                    Menu.ItemLinks.Add(barSubItemMenu, item.Value.PageBeginGrp, barSubItemMenu.Description);
                                else if (MenuItem.ContainsKey(item.Value.ParentMenuID.ToUpper()))
                                {
                                    parent = MenuItem[item.Value.ParentMenuID.ToUpper()].Item;
                                    strParent = parent.GetType().Name;
                                    

                                    if (strParent.Equals(SUB_ITEM))
                                    {
                                        BarSubItem barSubItems = (BarSubItem)parent;
                                        barSubItems.LinksPersistInfo.Add(new LinkPersistInfo((BarSubItem)item.Value.Item));
                                    }
                                    else
                                        Menu.ItemLinks.Add((BarSubItem)item.Value.Item, item.Value.PageBeginGrp, barSubItemMenu.Description);
                                }
                                // A submenu whose upper-cased parent ID is not found is not linked
                                // anywhere.
                                break;
                            case MenuTypes.BARGROUPITEM:
                                break;
                            case MenuTypes.BARHEADERITEM:
                                break;
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError(ex.ToString());
                    }

                }
                // These final checks act on the ObjMenuManager field, not the MenuManager
                // argument. Without MTAS permission, the MTAS items are disabled and removed right
                // after being built.
                if (FenbeNor.CacheManager.CacheManager.UserContext.IsMTASAllowed == null || FenbeNor.CacheManager.CacheManager.UserContext.IsMTASAllowed.ToUpper() != "Y")
                {
                    MtasMenuEnabled(ObjMenuManager, false);
                    MtasMenuRemove(ObjMenuManager);
                }

                // Applies the same market-maker rule that the right-click handler repeats on each
                // click, so the item's state is right even before the first right click.
                if (FenbeNor.CacheManager.CacheManager.IsMMDealer)
                {
                    if (ObjMenuManager.Items["MNU_MMORDERENTRY"] != null)
                    {
                        ObjMenuManager.Items["MNU_MMORDERENTRY"].Enabled = true;
                        ObjMenuManager.Items["MNU_MMORDERENTRY"].Visibility = BarItemVisibility.Always;
                    }
                }
                else
                {
                    if (ObjMenuManager.Items["MNU_MMORDERENTRY"] != null)
                    {
                        ObjMenuManager.Items["MNU_MMORDERENTRY"].Enabled = false;
                        ObjMenuManager.Items["MNU_MMORDERENTRY"].Visibility = BarItemVisibility.Never;
                    }
                }
            }
            catch (Exception ex)
            {
                // An error outside the per-item loop, such as while clearing or during the final
                // checks, is logged, and the menu stays partly built.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


        #endregion Methods & Functions
    }
}
