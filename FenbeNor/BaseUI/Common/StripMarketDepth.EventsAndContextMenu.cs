using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FenbeNor.BaseUI.Common
{
    public partial class StripMarketDepth : DevExpress.XtraEditors.XtraUserControl, FenbeNor.Interfaces.IPersistentWidget
    {
        private void ReleaseEventHandlers()
        {
            try
            {
                this.tabStripDepth.SelectedPageChanged -= new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabStripDepth_SelectedPageChanged);
                this.tabStripDepth.CloseButtonClick -= new System.EventHandler(this.tabStripDepth_CloseButtonClick);

                this.nMarketDepthHeader.OnRefreshButtonClicked -= new FenbeNor.ObjectFactory.AddButtonClick(this.nMarketDepthHeader_OnRefreshButtonClicked);
                this.nMarketDepthHeader.OnBuyButtonClicked -= new FenbeNor.ObjectFactory.BuySellButtonClicked(this.nMarketDepthHeader_OnBuyButtonClicked);
                this.nMarketDepthHeader.OnSellButtonClicked -= new FenbeNor.ObjectFactory.BuySellButtonClicked(this.nMarketDepthHeader_OnSellButtonClicked);
                this.nMarketDepthHeader.OperationCompleted -= new FenbeNor.ObjectFactory.OperationCompeled(this.nMarketDepthHeader_OperationCompleted);
                this.nMarketDepthHeader.LinkChanged -= new FenbeNor.ObjectFactory.MarketwatchDeleted(this.nMarketDepthHeader_LinkChanged);
                this.nMarketDepthHeader.InstrumentDetailsClicked -= new DevExpress.XtraBars.ItemClickEventHandler(this.nMarketDepthHeader_InstrumentDetailsClicked);
                this.nMarketDepthHeader.OnRemoveAllButtonClicked -= new FenbeNor.ObjectFactory.ButtonClick(this.nMarketDepthHeader_OnRemoveAllButtonClicked);


                this.grdBuy.SelectionChanged -= new System.EventHandler<Dapfor.Net.Ui.GridRowEventArgs>(this.grdBuy_SelectionChanged);
                this.grdBuy.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.grdBuy_MouseUp);
                this.grdBuy.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.grdBuy_MouseDown);

                this.grdSell.SelectionChanged -= new System.EventHandler<Dapfor.Net.Ui.GridRowEventArgs>(this.grdSell_SelectionChanged);
                this.grdSell.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.grdSell_MouseDown);
                this.grdSell.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.grdSell_MouseUp);

                this.depthOrderEntry.OnDepthOrderClicked -= new FenbeNor.ObjectFactory.PlaceOrderButtonclick(this.depthOrderEntry_OnDepthOrderClicked);

                this.grdBuy.SelectionChanged -= new System.EventHandler<Dapfor.Net.Ui.GridRowEventArgs>(this.grdBuy_SelectionChanged);
                this.grdBuy.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.grdBuy_MouseDown);
                this.grdBuy.MouseDoubleClick -= new System.Windows.Forms.MouseEventHandler(this.grdBuy_MouseDoubleClick);

                this.grdSell.SelectionChanged -= new System.EventHandler<Dapfor.Net.Ui.GridRowEventArgs>(this.grdSell_SelectionChanged);
                this.grdSell.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.grdSell_MouseDown);
                this.grdSell.MouseDoubleClick -= new System.Windows.Forms.MouseEventHandler(this.grdSell_MouseDoubleClick);


                this.layMain.GroupExpandChanged -= new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(this.Main_GroupExpandChanged);

                this.marketDepthDetails1.UpdateIndicator -= new FenbeNor.ObjectFactory.UpdateIndicatorImage(this.marketDepthDetails1_UpdateIndicator);
                this.nMarketDepthHeader.ScriptCountValidate -= new InstrumentSelectedCount(this.nMarketDepthHeader_ScriptCountValidate);
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError( ex.ToString());
            }
        }

        public void CreateContextMenu(Dictionary<string, FenbeNor.ObjectFactory.FenbeNorMenuMaster> MenuItem, ref FenbeNor.BaseControls.Controls.TxBarManager MenuManager, System.Windows.Forms.Control CForm, ref FenbeNor.BaseControls.Controls.TxPopupMenu Menu)
        {
            try
            {
                string str;
                object obj = null;

                MenuManager.Form = CForm;
                Menu.Manager = MenuManager;

                FenbeNor.ResourceManager.Manager res = FenbeNor.CacheManager.CacheManager.LanguageResource;

                object ParentMenuItem = "";
                string ParentItem = "";
                MenuManager.Images = FenbeNor.CacheManager.CacheManager.SmallIcons;
                foreach (KeyValuePair<string, FenbeNor.ObjectFactory.FenbeNorMenuMaster> kp in MenuItem)
                {
                    try
                    {
                        switch (kp.Value.MenuType)
                        {
                            case FenbeNor.ObjectFactory.MenuTypes.MenuItem:
                                DevExpress.XtraBars.BarButtonItem mnuItem = new DevExpress.XtraBars.BarButtonItem();
                                str = res.GetString(kp.Value.MenuID);
                                if (str != null)
                                {
                                    kp.Value.Text = str;
                                }
                                mnuItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
                                mnuItem.Id = MenuManager.GetNewItemId();
                                mnuItem.Name = kp.Value.MenuID;
                                mnuItem.Caption = kp.Value.Text;

                                str = res.GetString(kp.Value.MenuID + "_DES");
                                if (str != null)
                                {
                                    kp.Value.Decription = str;
                                }

                                mnuItem.Hint = kp.Value.Decription;
                                mnuItem.Description = kp.Value.Decription;
                                mnuItem.ImageIndex = kp.Value.ImageIndex;
                                mnuItem.ImageIndexDisabled = kp.Value.ImageIndexDisabled;
                                mnuItem.LargeImageIndex = kp.Value.LargeImageIndex;
                                mnuItem.LargeImageIndexDisabled = kp.Value.LargeImageIndexDisabled;
                                obj = mnuItem;
                                AssignShortcut(kp.Value.Shortcut, kp.Value.MenuID, ref obj);

                                if (kp.Value.Visible)
                                {
                                    mnuItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                                }
                                else
                                {
                                    mnuItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                                    mnuItem.Enabled = false;
                                }
                                kp.Value.Item = mnuItem;

                                ParentItem = "";
                                if (kp.Value.ParentMenuID != null)
                                {
                                    ParentMenuItem = MenuItem[kp.Value.ParentMenuID].Item;
                                    ParentItem = ParentMenuItem.GetType().Name;
                                }


                                MenuManager.Items.Add(((DevExpress.XtraBars.BarButtonItem)kp.Value.Item));
                                if (ParentItem.Equals(SUB_ITEM))
                                {
                                    DevExpress.XtraBars.BarSubItem suMenu = (DevExpress.XtraBars.BarSubItem)ParentMenuItem;
                                    suMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(((DevExpress.XtraBars.BarButtonItem)kp.Value.Item)));
                                }
                                else
                                {
                                    Menu.ItemLinks.Add(((DevExpress.XtraBars.BarButtonItem)kp.Value.Item), kp.Value.PageBeginGrp, mnuItem.Description);
                                }

                                mnuItem.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(ContextMenuItemClick);
                                mnuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ContextMenuItemClick);
                                break;
                            case FenbeNor.ObjectFactory.MenuTypes.ParentMenu:
                                DevExpress.XtraBars.BarSubItem pMenu = new DevExpress.XtraBars.BarSubItem();
                                str = res.GetString(kp.Value.MenuID);
                                if (str != null)
                                {
                                    kp.Value.Text = str;
                                }

                                pMenu.Id = MenuManager.GetNewItemId();
                                pMenu.Name = kp.Value.MenuID;
                                pMenu.Description = kp.Value.Decription;
                                obj = pMenu;
                                AssignShortcut(kp.Value.Shortcut, kp.Value.MenuID, ref obj);

                                if (kp.Value.Visible)
                                {
                                    pMenu.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                                }
                                else
                                {
                                    pMenu.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                                    pMenu.Enabled = false;
                                }

                                pMenu.ImageIndex = kp.Value.ImageIndex;
                                pMenu.ImageIndexDisabled = kp.Value.ImageIndexDisabled;
                                pMenu.LargeImageIndex = kp.Value.LargeImageIndex;
                                pMenu.LargeImageIndexDisabled = kp.Value.LargeImageIndexDisabled;

                                pMenu.Caption = kp.Value.Text;

                                str = res.GetString(kp.Value.MenuID + "_DES");
                                if (str != null)
                                {
                                    kp.Value.Decription = str;
                                }

                                pMenu.Hint = kp.Value.Decription;

                                kp.Value.Item = pMenu;

                                pMenu.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(ContextMenuItemClick);
                                pMenu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ContextMenuItemClick);

                                if (kp.Value.ParentMenuID == null)
                                {
                                    Menu.ItemLinks.Add(pMenu, kp.Value.PageBeginGrp, pMenu.Description);
                                }
                                else if (MenuItem.ContainsKey(kp.Value.ParentMenuID.ToUpper()))
                                {
                                    ParentMenuItem = MenuItem[kp.Value.ParentMenuID.ToUpper()].Item;
                                    ParentItem = ParentMenuItem.GetType().Name;
                                    if (ParentItem.Equals(SUB_ITEM))
                                    {
                                        DevExpress.XtraBars.BarSubItem suMenu = (DevExpress.XtraBars.BarSubItem)ParentMenuItem;
                                        suMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(((DevExpress.XtraBars.BarSubItem)kp.Value.Item)));
                                    }
                                    else
                                    {
                                        Menu.ItemLinks.Add(((DevExpress.XtraBars.BarSubItem)kp.Value.Item), kp.Value.PageBeginGrp,pMenu.Description);
                                    }
                                }
                                break;
                            case FenbeNor.ObjectFactory.MenuTypes.Settings:
                                break;
                            case FenbeNor.ObjectFactory.MenuTypes.Separator:
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        Utilities.Log4FenbeNor.LogError( ex.ToString());
                    }
                }

                if (CacheManager.CacheManager.IsMMDealer)
                {
                    if (this.ObjMenuManager.Items["MNU_MM_ORDER"] != null)
                    {
                        this.ObjMenuManager.Items["MNU_MM_ORDER"].Enabled = true;
                        this.ObjMenuManager.Items["MNU_MM_ORDER"].Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    }
                }
                else
                {
                    if (this.ObjMenuManager.Items["MNU_MM_ORDER"] != null)
                    {
                        this.ObjMenuManager.Items["MNU_MM_ORDER"].Enabled = false;
                        this.ObjMenuManager.Items["MNU_MM_ORDER"].Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    }
                }
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError( ex.ToString());
            }
        }

        private void ContextMenuItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if (e.Item.Name == "MNU_BUYORDERENTRY")
                {
                    this.mnuBuyOrder_ItemClick(sender, e);
                }
                if (e.Item.Name == "MNU_SELLORDERENTRY")
                {
                    this.mnuSellOrder_ItemClick(sender, e);
                }
                if (e.Item.Name == "MNU_TRADES")
                {
                    this.mnuTrades_ItemClick(sender, e);
                }
                if (e.Item.Name == "MNU_MM_ORDER")
                {
                    this.mnuMMOrder_ItemClick(sender, e);
                }
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError( ex.ToString());
            }
        }
        private void AssignShortcut(string Shortcut, string menuName, ref object Item)
        {
            try
            {
                if (Shortcut != null && !String.IsNullOrEmpty(Shortcut))
                {
                    System.Windows.Forms.KeysConverter kc = new System.Windows.Forms.KeysConverter();
                    System.Windows.Forms.Keys objKey = System.Windows.Forms.Keys.None;
                    Shortcut = Shortcut.Replace(" ", "").Replace(",", "+").Replace("0+", "");

                    if (CacheManager.CacheManager.ShortcutDictonary.ContainsKey(menuName))
                    {
                        CacheManager.CacheManager.ShortcutDictonary.TryGetValue(menuName, out Shortcut);
                    }

                    if (!String.IsNullOrEmpty(Shortcut))
                    {
                        objKey = (System.Windows.Forms.Keys)kc.ConvertFromString(Shortcut);
                    }
                    switch (Item.GetType().Name)
                    {
                        case "BarButtonItem":
                            ((DevExpress.XtraBars.BarButtonItem)Item).ShortcutKeyDisplayString = kc.ConvertToString(objKey);
                            break;
                        case "BarSubItem":
                            ((DevExpress.XtraBars.BarSubItem)Item).ShortcutKeyDisplayString = kc.ConvertToString(objKey);
                            break;
                    }
                    kc = null;
                }
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError( ex.ToString());
            }
        }

        private void grdSell_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            _rowSellOrderEntry = grdSell.HitTests.RowTest(e.Location);
            Dapfor.Net.Ui.Header h = grdSell.HitTests.HeaderTest(e.Location);
            if (e.Button == System.Windows.Forms.MouseButtons.Right && h == null)
            {
                _rowMenuOrderEntry = grdSell.HitTests.RowTest(e.Location);
                Point pt = new Point(this.grdSell.Left + e.Location.X, this.grdSell.Top + e.Location.Y);
                pt = PointToScreen(pt);


                if (_rowMenuOrderEntry == null)
                {
                    if (objPopupMenu != null && !objPopupMenu.Visible)
                    {
                        if (this.ObjMenuManager.Items["MNU_BUYORDERENTRY"] != null)
                        {
                            this.ObjMenuManager.Items["MNU_BUYORDERENTRY"].Enabled = false;
                        }

                        if (this.ObjMenuManager.Items["MNU_SELLORDERENTRY"] != null)
                        {
                            this.ObjMenuManager.Items["MNU_SELLORDERENTRY"].Enabled = false;
                        }

                        if (this.ObjMenuManager.Items["MNU_MM_ORDER"] != null)
                        {
                            this.ObjMenuManager.Items["MNU_MM_ORDER"].Enabled = false;
                        }

                        objPopupMenu.ShowPopup(Cursor.Position);
                        return;
                    }
                }
                else
                {
                    this.grdSell.Selection.Clear();
                    _rowMenuOrderEntry.Selected = true;
                    _rowMenuOrderEntry.Focused = true;
                    _rowMenuOrderEntry.EnsureVisible();
                    if (objPopupMenu != null && !objPopupMenu.Visible)
                    {
                        if (this.ObjMenuManager.Items["MNU_BUYORDERENTRY"] != null)
                        {
                            this.ObjMenuManager.Items["MNU_BUYORDERENTRY"].Enabled = (_marketDepthOfferItem == null) ? false : true;
                        }

                        if (this.ObjMenuManager.Items["MNU_SELLORDERENTRY"] != null)
                        {
                            this.ObjMenuManager.Items["MNU_SELLORDERENTRY"].Enabled = (_marketDepthBidItem == null) ? false : true;
                        }

                        if (this.ObjMenuManager.Items["MNU_MM_ORDER"] != null)
                        {
                            this.ObjMenuManager.Items["MNU_MM_ORDER"].Enabled = (_marketDepthBidItem == null && _marketDepthOfferItem == null) ? false : true;
                        }


                        objPopupMenu.ShowPopup(Cursor.Position);

                    }

                }
            }
        }

        private void grdBuy_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            _rowBuyOrderEntry = grdBuy.HitTests.RowTest(e.Location);

            Dapfor.Net.Ui.Header h = grdBuy.HitTests.HeaderTest(e.Location);
            if (e.Button == System.Windows.Forms.MouseButtons.Right && h == null)
            {
                _rowMenuOrderEntry = grdBuy.HitTests.RowTest(e.Location);
                Point pt = new Point(this.grdBuy.Left + e.Location.X, this.grdBuy.Top + e.Location.Y);
                pt = PointToScreen(pt);


                if (_rowMenuOrderEntry == null)
                {
                    if (objPopupMenu != null && !objPopupMenu.Visible)
                    {
                        if (this.ObjMenuManager.Items["MNU_BUYORDERENTRY"] != null)
                        {
                            this.ObjMenuManager.Items["MNU_BUYORDERENTRY"].Enabled = false;
                        }

                        if (this.ObjMenuManager.Items["MNU_SELLORDERENTRY"] != null)
                        {
                            this.ObjMenuManager.Items["MNU_SELLORDERENTRY"].Enabled = false;
                        }



                        if (this.ObjMenuManager.Items["MNU_MM_ORDER"] != null)
                        {
                            this.ObjMenuManager.Items["MNU_MM_ORDER"].Enabled = false;
                        }

                        objPopupMenu.ShowPopup(System.Windows.Forms.Cursor.Position);

                        return;
                    }
                }
                else
                {
                    this.grdBuy.Selection.Clear();
                    _rowMenuOrderEntry.Selected = true;
                    _rowMenuOrderEntry.Focused = true;
                    _rowMenuOrderEntry.EnsureVisible();

                    if (objPopupMenu != null && !objPopupMenu.Visible)
                    {
                        if (this.ObjMenuManager.Items["MNU_BUYORDERENTRY"] != null)
                        {
                            this.ObjMenuManager.Items["MNU_BUYORDERENTRY"].Enabled = (_marketDepthOfferItem == null) ? false : true;
                        }

                        if (this.ObjMenuManager.Items["MNU_SELLORDERENTRY"] != null)
                        {
                            this.ObjMenuManager.Items["MNU_SELLORDERENTRY"].Enabled = (_marketDepthBidItem == null) ? false : true;
                        }



                        if (this.ObjMenuManager.Items["MNU_MM_ORDER"] != null)
                        {
                            this.ObjMenuManager.Items["MNU_MM_ORDER"].Enabled = (_marketDepthBidItem == null && _marketDepthOfferItem == null) ? false : true;
                        }
                        objPopupMenu.ShowPopup(System.Windows.Forms.Cursor.Position);
                    }

                }
            }
        }

        private void nMarketDepthHeader_InstrumentDetailsClicked(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (DepthInstrumentDetailsClickedHandlers != null && this.tabStripDepth.SelectedTabPage.Tag != null)
            {

                string strTag = string.Empty;
                string strMarketWatch = string.Empty;
                if (tabStripDepth.USymbol == null || tabStripDepth.Link == null)
                {
                    string[] SelectTag = this.tabStripDepth.SelectedTabPage.Tag.ToString().Split(new char[] { '|' });
                    strTag = SelectTag[0];
                    strMarketWatch = SelectTag[1];
                }
                else
                {
                    strTag = tabStripDepth.USymbol;
                    strMarketWatch = tabStripDepth.Link;
                }
                FenbeNor.ObjectFactory.InstrumentMaster Objinst = FenbeNor.CacheManager.CacheManager.GetInstrumentMaster[strTag];

                DevExpress.XtraBars.BarButtonItem item = new DevExpress.XtraBars.BarButtonItem();
                DevExpress.XtraBars.ItemClickEventArgs o = new DevExpress.XtraBars.ItemClickEventArgs(item, null);
                o.Item.Name = "MNU_INSTRUMENTDETAILS";
                o.Item.Tag = Objinst;
                DepthInstrumentDetailsClickedHandlers.Invoke(sender, o);
            }
        }
        private void nMarketDepthHeader_ScriptCountValidate(IList<FenbeNor.ObjectFactory.InstrumentMaster> Items, ref int count)
        {
            try
            {
                intInstrumentSelected = Items.Count;
                intInstrumentFound = 0;
                if (this.tabStripDepth.TabPages.Count + intInstrumentSelected > MAX_DEPTHS)
                {
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Maximum of 100 Symbols can be added\n\nYou have added : " + this.tabStripDepth.TabPages.Count.ToString() + "\nYou have selected : " + Items.Count.ToString(), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (Items.Count > 0)
                {
                    for (int i = 0; i < Items.Count; i++)
                    {
                        if (!ScriptAlreadyFound(Items[i].StockItemData.UniqueSymbol))
                        {
                            this.tabStripDepth.AddTab(Items[i].StockItemData.UniqueSymbol, "", Items[i].StockItemData.DisplayName);
                            pageDefault.ShowCloseButton = DevExpress.Utils.DefaultBoolean.True;
                            if (this.tabStripDepth.TabPages.Count > 1)
                            {
                                this.tabStripDepth.SelectedTabPage.ShowCloseButton = DevExpress.Utils.DefaultBoolean.True;
                            }
                            EnableDisableRemoveAllButton();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError( ex.ToString());
            }
        }
        private bool ScriptAlreadyFound(string UniqueSymbol)
        {
            bool found = false;
            try
            {
                foreach (DevExpress.XtraTab.XtraTabPage tPage in this.tabStripDepth.TabPages)
                {
                    if (tPage.Tag != null)
                    {
                        string[] SelectTag = tPage.Tag.ToString().Split(new char[] { '|' });
                        if (SelectTag.Length > 0)
                        {
                            string String_Tag = SelectTag[0];
                            if (String_Tag.Equals(UniqueSymbol))
                            {
                                found = true;
                                intInstrumentFound++;
                                break;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError( ex.ToString());
            }
            return found;
        }

        private void layMain_GroupExpandChanged(object sender, DevExpress.XtraLayout.Utils.LayoutGroupEventArgs e)
        {
            try
            {

                if (this.Visible)
                {
                    if (_internalLayooutLoad)
                        return;
                    if (e.Group.Name == "lcGrpDetails")
                    {
                        if (e.Group.Expanded == true)
                        {
                            if (this.Parent != null && this.Parent.Parent != null && this.Parent.Parent.Parent != null)
                            {
                                if (!(((this.Parent.Parent) as DevExpress.XtraBars.Docking.DockPanel).IsMdiDocument))
                                {
                                    if (this.Parent.Parent.Parent != null)
                                    {
                                        this.Parent.Parent.Parent.Height += 120;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (this.Parent != null && this.Parent.Parent != null && this.Parent.Parent.Parent != null)
                            {
                                if (!(((this.Parent.Parent) as DevExpress.XtraBars.Docking.DockPanel).IsMdiDocument))
                                {
                                    if (this.Parent.Parent.Parent != null)
                                    {
                                        this.Parent.Parent.Parent.Height -= 120;
                                    }
                                }
                            }
                        }



                    }

                }
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError( ex.ToString());
            }
        }
        private void Main_GroupExpandChanged(object sender, DevExpress.XtraLayout.Utils.LayoutGroupEventArgs e)
        {
            try
            {
                if (this.Visible)
                {
                    if (e.Group.Name == "lcGrpDetails")
                    {
                        CacheManager.CacheManager.IsWorkSpaceChanged = true;
                        System.Windows.Forms.Control parentControl = CacheManager.CacheManager.FindControlParent(this);
                        if (e.Group.Expanded == true)
                        {
                            if (parentControl != null && _isSplitDepth)
                            {
                                parentControl.Width += _detailWidth;
                            }
                        }
                        else
                        {
                            if (parentControl != null && _isSplitDepth)
                            {
                                parentControl.Width -= _detailWidth;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError( ex.ToString());
            }
        }
        private void marketDepthDetails1_UpdateIndicator(double dblNetChangeValue)
        {
            if (this.Visible && this.IsHandleCreated)
            {
                DoUpdateIndicatorImage(dblNetChangeValue);
            }
        }
    }
}
