/*
 * Builds the market watch's right-click menu, keeps the grid's selected instrument in step with
 * the shared cache, and saves and restores layouts. CreateContextMenu turns a dictionary of menu
 * definitions into DevExpress bar items, using localized captions and nesting each item under its
 * parent submenu. It then strips the MTAS chart items from ObjMenuManager unless the user context
 * allows them. ActivateControls selects and focuses a grid row, then publishes its
 * InstrumentMaster as CacheManager.MarketWatchSelectedItem and this control as
 * CacheManager.ActiveMarketwatch. SaveGridLayout, ResetData and RestoreLayout share the grid's
 * LayoutChanged flag and the per-watch layout file named from _watchName.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Dapfor.Net.Ui;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using System.IO;
using System.Xml.Serialization;
using FenbeNor.Interfaces;
using DevExpress.XtraTab;
using DevExpress.XtraBars.Docking;
using FenbeNor.BaseUI.Common;
using FenbeNor.UIFocusHelper;

namespace FenbeNor.BaseUI.Common
{
    using CacheManager = FenbeNor.CacheManager.CacheManager;

    public partial class MarketWatch : DevExpress.XtraEditors.XtraUserControl, IMarketwatch, IPersistentWidget
    {
        #region BaseMethods

        /// <summary>
        /// Rebuilds the menu from nothing on every call and walks MenuItem in the dictionary's
        /// enumeration order. A child finds its parent through the parent definition's Item, so a
        /// parent entry must come before its children. If the parent key is missing, the indexer
        /// throws KeyNotFoundException, the per-entry catch logs it, and that entry gets no link.
        /// </summary>
        public void CreateContextMenu(Dictionary<string, FenbeNorMenuMaster> MenuItem, BarManager MenuManager, Control CForm, PopupMenu Menu)
        {
            try
            {
                // Clearing both collections first means a repeated call does not stack duplicate
                // items or links onto the same manager and popup.
                MenuManager.Items.Clear();
                Menu.ItemLinks.Clear();
                string strName;
                object Temp = null;
                // The manager is bound to the host control, and the popup to the manager, before
                // any item is created, so the ids from GetNewItemId and the links added below all
                // belong to this one manager.
                MenuManager.Form = CForm;
                Menu.Manager = MenuManager;
                FenbeNor.ResourceManager.Manager RCManager = CacheManager.LanguageResource;
                object parentItem = "";
                string parentTypeName = "";

                // ImageIndex values in the menu definitions index into this shared small-icon
                // list.
                MenuManager.Images = CacheManager.SmallIcons; //for image

                // Each entry has its own try block, so one bad definition is logged and skipped
                // while the rest of the menu is still built.
                foreach (KeyValuePair<string, FenbeNorMenuMaster> mtm in MenuItem)
                {
                    try
                    {
                        switch (mtm.Value.MenuType)
                        {
                            case MenuTypes.MenuItem:
                                BarButtonItem Itm = new BarButtonItem();
                                // A resource string keyed by MenuID overrides Text when one
                                // exists. It is written back onto the definition, so later reads
                                // of Text see the localized caption.
                                strName = RCManager.GetString(mtm.Value.MenuID);
                                if (strName != null)
                                {
                                    mtm.Value.Text = strName;
                                }
                                Itm.PaintStyle = BarItemPaintStyle.CaptionGlyph;

                                Itm.Id = MenuManager.GetNewItemId();
                                Itm.Name = mtm.Value.MenuID;
                                Itm.Caption = mtm.Value.Text;
                                // The description resource key is the MenuID plus "_DES", for
                                // example "MNU_BUY" looks up "MNU_BUY_DES". When no such resource
                                // exists, the definition's own Decription is kept.
                                strName = RCManager.GetString(mtm.Value.MenuID + "_DES");
                                if (strName != null)
                                {
                                    mtm.Value.Decription = strName;
                                }
                                Itm.Hint = mtm.Value.Decription;
                                Itm.Description = mtm.Value.Decription;
                                Itm.ImageIndex = mtm.Value.ImageIndex;
                                Itm.ImageIndexDisabled = mtm.Value.ImageIndexDisabled;
                                Itm.LargeImageIndex = mtm.Value.LargeImageIndex;
                                Itm.LargeImageIndexDisabled = mtm.Value.LargeImageIndexDisabled;
                                // AssignShortcut takes an object by ref, so the item passes
                                // through Temp. Itm itself cannot be reassigned by that call, and
                                // the code below keeps configuring Itm.
                                Temp = Itm;

                                AssignShortcut(mtm.Value.Shortcut, mtm.Value.MenuID, ref Temp);

                                // A hidden entry is also disabled, so it stays inactive while it
                                // is not shown.
                                if (mtm.Value.Visible)
                                {
                                    Itm.Visibility = BarItemVisibility.Always;
                                }
                                else
                                {
                                    Itm.Visibility = BarItemVisibility.Never;
                                    Itm.Enabled = false;
                                }
                                // Storing the created item on the definition is what lets later
                                // entries that name this MenuID as their parent find it.
                                mtm.Value.Item = Itm;
                                // parentTypeName and parentItem are declared outside the loop, so parentTypeName is
                                // cleared here and an item with no parent goes onto the popup
                                // menu.
                                parentTypeName = "";
                                if (mtm.Value.ParentMenuID != null)
                                {
                                    parentItem = MenuItem[mtm.Value.ParentMenuID].Item;
                                    parentTypeName = parentItem.GetType().Name;
                                }
                                // Only a parent whose runtime type name equals SUB_ITEM receives
                                // the child as a nested link. With any other parent type, or with
                                // no parent, the button goes straight onto the popup, and
                                // PageBeginGrp is passed as the begin-group flag.
                                if (parentTypeName.Equals(SUB_ITEM))
                                {
                                    BarSubItem objSubMenus = (BarSubItem)parentItem;
                                    objSubMenus.LinksPersistInfo.Add(new LinkPersistInfo((BarItem)mtm.Value.Item));
                                }
                                else
                                {
                                    Menu.ItemLinks.Add((BarButtonItem)mtm.Value.Item, mtm.Value.PageBeginGrp, Itm.Description);
                                }
                                // Every button routes its clicks to the single
                                // ContextMenuItemClick handler.
                                Itm.ItemClick += new ItemClickEventHandler(ContextMenuItemClick);
                                break;
                            case MenuTypes.SubMenu:
                                // Works like the MenuItem branch but creates a BarSubItem, the
                                // type that can hold nested links and that the SUB_ITEM check
                                // above matches.
                                BarSubItem SubBarMenu = new BarSubItem();
                                strName = RCManager.GetString(mtm.Value.MenuID);
                                if (strName != null)
                                {
                                    mtm.Value.Text = strName;
                                }
                                SubBarMenu.Id = MenuManager.GetNewItemId();
                                SubBarMenu.Name = mtm.Value.MenuID;
                                // Description is set here from the definition before the "_DES"
                                // lookup further down. The links added for this submenu use this
                                // value, while Hint receives the value after the lookup.
                                SubBarMenu.Description = mtm.Value.Decription;
                                Temp = SubBarMenu;
                                AssignShortcut(mtm.Value.Shortcut, mtm.Value.MenuID, ref Temp);

                                if (mtm.Value.Visible)
                                {
                                    SubBarMenu.Visibility = BarItemVisibility.Always;
                                }
                                else
                                {
                                    SubBarMenu.Visibility = BarItemVisibility.Never;
                                    SubBarMenu.Enabled = false;
                                }
                                SubBarMenu.ImageIndex = mtm.Value.ImageIndex;
                                SubBarMenu.ImageIndexDisabled = mtm.Value.ImageIndexDisabled;
                                SubBarMenu.LargeImageIndex = mtm.Value.LargeImageIndex;
                                SubBarMenu.LargeImageIndexDisabled = mtm.Value.LargeImageIndexDisabled;
                                SubBarMenu.Caption = mtm.Value.Text;
                                strName = RCManager.GetString(mtm.Value.MenuID + "_DES");
                                if (strName != null)
                                {
                                    mtm.Value.Decription = strName;
                                }
                                SubBarMenu.Hint = mtm.Value.Decription;
                                mtm.Value.Item = SubBarMenu;
                                // Removing the handler before adding it keeps ContextMenuItemClick
                                // attached to this item just once.
                                SubBarMenu.ItemClick -= new ItemClickEventHandler(ContextMenuItemClick);
                                SubBarMenu.ItemClick += new ItemClickEventHandler(ContextMenuItemClick);
                                // ParentMenuID is upper-cased for this lookup but not for menu
                                // items above, so a submenu only finds its parent when the
                                // dictionary key is upper case. A submenu with no ParentMenuID
                                // goes onto the popup menu.
                                if (mtm.Value.ParentMenuID == null)
                                {
                                    Menu.ItemLinks.Add(SubBarMenu, mtm.Value.PageBeginGrp, SubBarMenu.Description);
                                }
                                else if (MenuItem.ContainsKey(mtm.Value.ParentMenuID.ToUpper()))
                                {
                                    parentItem = MenuItem[mtm.Value.ParentMenuID.ToUpper()].Item;
                                    parentTypeName = parentItem.GetType().Name;
                                    if (parentTypeName.Equals(SUB_ITEM))
                                    {
                                        BarSubItem objSubMenus = (BarSubItem)parentItem;
                                        objSubMenus.LinksPersistInfo.Add(new LinkPersistInfo((BarSubItem)mtm.Value.Item));
                                    }
                                    else
                                    {
                                        Menu.ItemLinks.Add((BarItem)mtm.Value.Item, mtm.Value.PageBeginGrp, SubBarMenu.Description);
                                    }
                                }


                                break;
                            // None and Seperator entries create no bar item. Grouping on the popup
                            // comes only from the PageBeginGrp flag on items.
                            case MenuTypes.None:
                                break;
                            case MenuTypes.Seperator:
                                break;
                        }
                    }
                    catch (Exception E)
                    {
                        Log4FenbeNor.LogError(E.ToString());
                    }
                }

                // A null flag, or any value other than "Y" in any letter case, counts as not
                // allowed. The three MTAS items are disabled and then removed, looked up by name
                // on ObjMenuManager rather than on the MenuManager parameter.
                if (CacheManager.UserContext.IsMTASAllowed == null || CacheManager.UserContext.IsMTASAllowed.ToUpper() != "Y")
                {
                    MtasMenuEnabled(ObjMenuManager, false);
                    MtasMenuRemove(ObjMenuManager);
                }
            }
            catch (Exception e1)
            {
                Log4FenbeNor.LogError(e1.ToString());
            }
        }

        /// <summary>
        /// Makes this market watch the active one. With rows present, it selects and focuses the
        /// first selected row, or row 0 if nothing is selected, and stores that row's instrument.
        /// With an empty grid, both the cache value and m_SelectedItem become null.
        /// </summary>
        public void ActivateControls()
        {

            try
            {
                if (MarketWatchGrid.Rows.Count > 0)
                {
                    // Copying Selection into a list gives indexed access. When several rows are
                    // selected, only the first one in the list is used.
                    List<Row> SelectedRow = new List<Row>(MarketWatchGrid.Selection);
                    if (SelectedRow.Count <= 0)
                    {
                        MarketWatchGrid.Rows[0].Selected = true;
                        MarketWatchGrid.Rows[0].EnsureVisible();
                        MarketWatchGrid.Rows[0].Focused = true;
                        MarketWatchGrid.Select(); // to bring focus
                        MarketWatchGrid.Focus();
                        ObjGridSelected = MarketWatchGrid.Rows[0];
                    }
                    else
                    {
                        SelectedRow[0].Selected = false;
                        SelectedRow[0].Selected = true;
                        SelectedRow[0].EnsureVisible();
                        SelectedRow[0].Focused = true;
                        MarketWatchGrid.Select(); // to bring focus
                        MarketWatchGrid.Focus();
                        ObjGridSelected = SelectedRow[0];
                    }
                    // Each row's DataObject is cast to InstrumentMaster. Any other type throws,
                    // the catch logs it, and ActiveMarketwatch is then not updated on that call.
                    CacheManager.MarketWatchSelectedItem = (InstrumentMaster)ObjGridSelected.DataObject;
                    m_SelectedItem = (InstrumentMaster)ObjGridSelected.DataObject;
                }
                else
                {
                    CacheManager.MarketWatchSelectedItem = null;
                    m_SelectedItem = CacheManager.MarketWatchSelectedItem;
                }


                CacheManager.ActiveMarketwatch = this;
            }
            catch (Exception E)
            {
                Log4FenbeNor.LogError(E.ToString());
            }
        }


        #endregion

        #region User cretaed methods.
        /// <summary>
        /// Builds an always-visible button on ObjMenuManager with a fresh id and the shared click
        /// handler, without linking it to any menu, so the caller must add the link. The default
        /// ImageIndex of -1 means no glyph. The item is returned even when setup threw partway
        /// through.
        /// </summary>
        BarButtonItem CreateBarButtonItem(string Name, string Description, string Caption, int ImageIndex = -1)
        {
            BarButtonItem Itm = new BarButtonItem();
            try
            {
                Itm.PaintStyle = BarItemPaintStyle.CaptionGlyph;
                Itm.Id = ObjMenuManager.GetNewItemId();
                Itm.Name = Name;
                Itm.Caption = Caption;
                Itm.Description = Description;
                Itm.ImageIndex = ImageIndex;
                Itm.Visibility = BarItemVisibility.Always;
                Itm.ItemClick += new ItemClickEventHandler(ContextMenuItemClick);
            }
            catch (Exception E)
            {
                Log4FenbeNor.LogError(E.ToString());
            }
            return Itm;
        }


        /// <summary>
        /// Linear scan that compares trimmed UniqueSymbol values, so "ABC " matches "ABC". It stops
        /// at the first match and increments intInstrumentFound each time a match is found. If a
        /// row's data throws during the comparison, the error is logged and the result found so
        /// far, normally false, is returned.
        /// </summary>
        private bool ScriptAlreadyFound(InstrumentMaster Item)
        {
            bool Exist = false;
            try
            {
                for (int i = 0; i < MarketWatchGrid.Rows.Count; i++)
                {
                    Row Rw = MarketWatchGrid.Rows[i];
                    if (Rw != null)
                    {
                        if (((InstrumentMaster)Rw.DataObject).StockItemData.UniqueSymbol.Trim() == Item.StockItemData.UniqueSymbol.Trim())
                        {
                            Exist = true;
                            intInstrumentFound++;
                            break;
                        }
                    }
                }
            }
            catch (Exception E)
            {
                Log4FenbeNor.LogError(E.ToString());
            }
            return Exist;
        }


        /// <summary>
        /// Returns true only when the order-entry panel was expanded and has just been collapsed
        /// along with its header group, with focus handed back to the grid. False means nothing was
        /// open or an error was logged.
        /// </summary>
        public bool AbortOrderEntryMode()
        {
            bool isAborted = false;
            try
            {
                if (OrderEntry.Expanded)
                {
                    OrderEntry.Expanded = false;
                    layGroupOEHeader.Expanded = false;
                    isAborted = true;
                    MarketWatchGrid.Select();
                    MarketWatchGrid.Focus();
                }
                else
                    isAborted = false;
            }
            catch (Exception E)
            {
                isAborted = false;
                Log4FenbeNor.LogError(E.ToString());
            }
            return isAborted;
        }


        #endregion

        #region Grid Events

        /// <summary>
        /// Shows a hand cursor over any cell whose value equals "+", and the default cursor over
        /// other cells that have a value. Over empty space or a null cell value, the cursor is left
        /// as it was.
        /// </summary>
        private void MarketWatchGrid_MouseMove(object sender, MouseEventArgs e)
        {
            Row r = MarketWatchGrid.HitTests.RowTest(e.Location);
            Cell ce = MarketWatchGrid.HitTests.CellTest(e.Location);

            if (ce != null && r != null && ce.Value != null)
            {
                if (ce.Value.Equals("+") == true)
                {
                    MarketWatchGrid.Cursor = Cursors.Hand;
                }
                else
                    MarketWatchGrid.Cursor = Cursors.Default;
            }
        }
        #endregion
        #region MTAS
        /// <summary>
        /// Sets Enabled on each of the three MTAS items by name. A name missing from the manager is
        /// skipped.
        /// </summary>
        private void MtasMenuEnabled(DevExpress.XtraBars.BarManager _bManager, bool _enable)
        {
            DevExpress.XtraBars.BarItem _bItem;
            _bItem = _bManager.Items["MNU_MTAS_HISTORICALCHART"];
            if (_bItem != null) _bManager.Items["MNU_MTAS_HISTORICALCHART"].Enabled = _enable;
            _bItem = _bManager.Items["MNU_MTAS_STREAMCHART"];
            if (_bItem != null) _bManager.Items["MNU_MTAS_STREAMCHART"].Enabled = _enable;
            _bItem = _bManager.Items["MNU_MTAS_STOCK_VS_INDEX"];
            if (_bItem != null) _bManager.Items["MNU_MTAS_STOCK_VS_INDEX"].Enabled = _enable;
        }
        /// <summary>
        /// Removes each MTAS item that is present from the manager's Items collection. Missing
        /// names are skipped, so calling this again does nothing.
        /// </summary>
        private void MtasMenuRemove(DevExpress.XtraBars.BarManager _bManager)
        {
            DevExpress.XtraBars.BarItem _bItem;
            _bItem = _bManager.Items["MNU_MTAS_HISTORICALCHART"];
            if (_bItem != null) _bManager.Items.Remove(_bItem);
            _bItem = _bManager.Items["MNU_MTAS_STREAMCHART"];
            if (_bItem != null) _bManager.Items.Remove(_bItem);
            _bItem = _bManager.Items["MNU_MTAS_STOCK_VS_INDEX"];
            if (_bItem != null) _bManager.Items.Remove(_bItem);
        }

        #endregion
        #region ActionMethods

        /// <summary>
        /// Unlike ScriptAlreadyFound, the match here is exact, with no trimming. The existing
        /// selection is cleared only when a match is found. A null or empty symbol, or no match,
        /// leaves the selection unchanged.
        /// </summary>
        private void LocateRowUniqueSymbol(string UniqueSymbol)
        {
            try
            {
                if (!string.IsNullOrEmpty(UniqueSymbol))
                {
                    foreach (Row rw in MarketWatchGrid.Rows)
                    {
                        if (((InstrumentMaster)rw.DataObject).StockItemData.UniqueSymbol.Equals(UniqueSymbol))
                        {
                            MarketWatchGrid.Selection.Clear();
                            rw.Selected = true;
                            rw.Focused = true;
                            rw.EnsureVisible();
                            break;
                        }
                    }
                }
            }
            catch (Exception E)
            {
                Log4FenbeNor.LogError(E.ToString());
            }
        }

        #endregion

        #region IMarketwatch Methods

        public void DisposeMe()
        {
            this.Dispose();
        }

        /// <summary>
        /// With no WorkspaceName, it returns without saving and without clearing LayoutChanged.
        /// Otherwise it creates the workspace layout directory if needed and writes the file only
        /// when the layout changed. It clears the flag either way, so ResetData will not prompt
        /// again until the layout changes once more.
        /// </summary>
        public void SaveGridLayout()
        {
            try
            {
                if (WorkspaceName == null)
                {
                    return;
                }
				
                if (MarketWatchGrid.LayoutChanged)
                {
                    if (!Directory.Exists(CacheManager.GetSaveWSLayoutPath(WorkspaceName)))
                    {
                        Directory.CreateDirectory(CacheManager.GetSaveWSLayoutPath(WorkspaceName));
                    }
                    MarketWatchGrid.SaveLayout(CacheManager.GetMarketwatchLayoutFileName(_watchName));
                }
                MarketWatchGrid.LayoutChanged = false;
            }
            catch (Exception e)
            {
                Log4FenbeNor.LogError(e.ToString());
            }
        }
        /// <summary>
        /// Acts only when the grid layout has changed. The title defaults to "Market Watch" and may
        /// be replaced by the text of an enclosing DockPanel through the ref argument. Yes saves
        /// the layout. No discards the change by clearing the flag and reloading the saved layout
        /// file. There is no try block here, so exceptions reach the caller.
        /// </summary>
        public void ResetData()
        {

            if (MarketWatchGrid.LayoutChanged)
            {
                string Tit = "Market Watch";
                string rstVal = null;
                CacheManager.GetParentControlText(ref Tit, this, typeof(DockPanel));

                // Uses the localized ALERTLAYOUTCHANGE prompt, falling back to the English text
                // when the resource is missing.
                rstVal = CacheManager.LanguageResource.GetString("ALERTLAYOUTCHANGE");
                if (rstVal == null)
                {
                    rstVal = "Layout changed. " +
                           "Do you want to save the current layout";
                }
                if (CacheManager.CustomMessageBox.Show(null, rstVal, Tit, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    this.SaveGridLayout();
                }
                else
                {
                    MarketWatchGrid.LayoutChanged = false;
                    MarketWatchGrid.RestoreLayout(CacheManager.GetMarketwatchLayoutFileName(_watchName), null);

                }
            }

        }
        public void RestoreLayout()
        {
            try
            {
                string FileName = Application.StartupPath +
                   "\\CFG\\Workspace\\" +
                   CacheManager.LoggedInUser +
                   "\\Marketwatches\\" +
                   CacheManager.ActiveWSName +
                   "\\" +
                   _watchName +
                   "_Marketwatch_Layout.xml";

                if (File.Exists(FileName))
                    txLayoutControl1.RestoreLayoutFromXml(FileName);
            }
            catch (Exception e)
            {
                Log4FenbeNor.LogError(e.ToString());
            }
        }

        #endregion



    }
}
