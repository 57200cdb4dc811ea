/*
 * Builds the main window's menus and index monitors from a dictionary of menu definitions, after
 * loading workspace, market watch, alert and theme data into the shared CacheManager. It first
 * adds cache, binding and instrument entries for up to two configured indexes, then creates the
 * two index monitors and places them in either the ribbon toolbar or the page header. Next it
 * creates a new BarManager, fills the shared small-icon list from a resource set, and walks the
 * definitions to create sub menus and buttons, linking each to its parent. Finally it shows, hides
 * or disables items based on product, user and ticker settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using FenbeNor.ObjectFactory;
using DevExpress.XtraBars;
using DevExpress.Utils;
using FenbeNor.Utilities;
using DevExpress.XtraLayout;

namespace FenbeNor.BaseUIManager
{
    public partial class ApplicationStartupForm
    {
        #region "Standard Menu"

        /// <summary>
        /// Must run on the ribbon's UI thread; calls from other threads are marshalled there. A
        /// child definition is attached to its parent only if the parent's Item was already created
        /// when the child is reached in the dictionary's enumeration order; otherwise the child's
        /// item is created but stays unattached. Each definition's Text, Decription and Item are
        /// written back into the dictionary, so the caller's objects carry the created bar items
        /// afterwards.
        /// </summary>
        public void LoadStandardMenu(Dictionary<string, FenbeNorMenuMaster> MenuItem)
        {
            // Any exception outside the per-item loop ends the whole build and is only logged at
            // the bottom, so the menu can be left partly built.
            try
            {
                // Invoke re-enters this same method on the UI thread with the same dictionary and
                // blocks until it finishes; the return stops this thread from running the build a
                // second time.
                if (this.ribbon.InvokeRequired)
                {
                    this.ribbon.Invoke(new ThreadSafeLoadRibbonMenu(this.LoadStandardMenu), new object[] { MenuItem });
                    return;
                }
                // The logged-in user code is cached here and read again in the strategy log
                // message near the end.
                CacheManager.CacheManager.LoggedInUser = CacheManager.CacheManager.UserContext.UserCode;
                // This language resource is used below to replace each menu's text and description
                // by looking up its MenuID and MenuID + "_DES".
                FenbeNor.ResourceManager.Manager lResource = CacheManager.CacheManager.LanguageResource;
                // The workspace is loaded first because the market watch file path below is built
                // from GetActiveWSPath, which is read only after this load.
                CacheManager.CacheManager.LoadWorkspace(Application.StartupPath + "\\CFG\\DataSource\\WS.xml");
                CacheManager.CacheManager.LoadMarketWatchDetails(CacheManager.CacheManager.GetActiveWSPath +
                                                                 "MarketwatchsList.xml");
                CacheManager.CacheManager.LoadAlertInformation();
                CacheManager.CacheManager.LoadMarketWatchTheme();
                //Index Related
                FenbeNor.ObjectFactory.MarketDetails.IndexStatDetailInfo IndStatDetailInfo;
                // The first index block runs only when IndexOne is configured and not yet cached,
                // so a repeated call does not reach the Dictionary.Add below with a key it already
                // holds, which would throw.
                if (CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexOne != null && CacheManager.CacheManager.IndexCacheDict.ContainsKey(CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexOne) == false)
                {
                    IndStatDetailInfo = new FenbeNor.ObjectFactory.MarketDetails.IndexStatDetailInfo();
                    // The cache key stays the raw configured value while the stored name has the
                    // "IDX_" and "_CSE" parts removed; for example "IDX_ABC_CSE" is stored as
                    // "ABC" but cached under "IDX_ABC_CSE".
                    IndStatDetailInfo.IndexName = CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexOne.Replace("IDX_", string.Empty).Replace("_CSE", string.Empty);
                    IndStatDetailInfo.ExDestination = CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexOneExchange;
                    IndStatDetailInfo.ExDestinationDisplay = IndStatDetailInfo.ExDestination;
                    // The shown exchange name comes from the exchange lookup by API value; when
                    // that lookup returns null the raw API value is shown instead.
                    FenbenorEnum eachExchange = CacheManager.CacheManager.GetExchangeByAPIValue(IndStatDetailInfo.ExDestination);
                    if (eachExchange != null)
                    {
                        IndStatDetailInfo.ExDestinationDisplay = eachExchange.DisplayString;
                    }
                    else
                    {
                        IndStatDetailInfo.ExDestinationDisplay = IndStatDetailInfo.ExDestination;
                    }

                    // The index counts as a currency index when its stripped name is a key in
                    // IndexCurrency.
                    if (CacheManager.CacheManager.IndexCurrency.ContainsKey(IndStatDetailInfo.IndexName))
                    {
                        IndStatDetailInfo.IsCurrency = true;
                    }
                    else
                    {
                        IndStatDetailInfo.IsCurrency = false;
                    }
                    // Every new index goes into IndexCacheDict, but it enters the details binding
                    // list only when IsSectorFound accepts its stripped name.
                    CacheManager.CacheManager.IndexCacheDict.Add(CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexOne, IndStatDetailInfo);
                    if (CacheManager.CacheManager.IsSectorFound(IndStatDetailInfo.IndexName))
                    {
                        CacheManager.CacheManager.IndexStatDetailsBinding.Add(IndStatDetailInfo);
                    }

                    // The string binding pairs the index's display name (APITopic) with the raw
                    // configured key (APIVersion), so the raw key can be recovered from the shown
                    // name.
                    BaseObject eachBO = new BaseObject();
                    eachBO.APITopic = IndStatDetailInfo.DisplayName;
                    eachBO.APIVersion = CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexOne;
                    CacheManager.CacheManager.IndexStatStringBinding.Add(eachBO);

                    //Added for instrument
                    FenbeNor.ObjectFactory.InstrumentMaster insItem = new FenbeNor.ObjectFactory.InstrumentMaster();
                    // An instrument entry is built so the index can be handled like any other
                    // instrument: it is flagged as an index, with status "S" and product "EQUITY".
                    FenbeNor.ObjectFactory.StockMasters.StockInfo stockInfo = new FenbeNor.ObjectFactory.StockMasters.StockInfo();
                    stockInfo.ExDestination = IndStatDetailInfo.ExDestination;
                    stockInfo.UniqueSymbol = IndStatDetailInfo.IndexName.Trim();
                    stockInfo.UniqueSymbolAPI = IndStatDetailInfo.IndexName.Trim();
                    stockInfo.DisplayName = IndStatDetailInfo.IndexName.Trim().Replace("IDX_", string.Empty).Replace("_CSE", string.Empty);
                    stockInfo.ExchangeSymbol = IndStatDetailInfo.IndexName.Trim();
                    insItem.MarketItemData.IndexStatisticsInfo.IndexName = stockInfo.UniqueSymbol;
                    insItem.MarketItemData.IndexInfo.IndexName = stockInfo.UniqueSymbol;
                    stockInfo.Status = "S";
                    stockInfo.IsIndex = true;
                    // Exchange_Product is the exchange followed by "_EQUITY"; an index on exchange
                    // "X" gets "X_EQUITY", and this same value is used as the key when the
                    // instrument is registered below.
                    insItem.MarketItemData.Exchange_Product = stockInfo.ExDestination + "_EQUITY";
                    insItem.MarketItemData.UniqueSymbol = stockInfo.UniqueSymbol;
                    insItem.MarketItemData.UniqueSymbolAPI = stockInfo.UniqueSymbolAPI;
                    stockInfo.Exchange_Product = insItem.MarketItemData.Exchange_Product;
                    insItem.MarketItemData.Product = "EQUITY";
                    stockInfo.Product = insItem.MarketItemData.Product;
                    insItem.StockItemData = stockInfo;
                    // Any instrument already held under the raw index key is removed first,
                    // because Dictionary.Add throws on a duplicate key.
                    if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexOne))
                    {
                        CacheManager.CacheManager.GetInstrumentMaster.Remove(CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexOne);
                    }

                    CacheManager.CacheManager.GetInstrumentMaster.Add(CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexOne, insItem);
                    // The instrument is also registered in the per exchange-product dictionary and
                    // binding list, under the Exchange_Product key built above.
                    CacheManager.CacheManager.AddInstrumentItemToExchangeProdDictionary(stockInfo.Exchange_Product, insItem);
                    CacheManager.CacheManager.AddInstrumentItemToExchangeProdBindingList(stockInfo.Exchange_Product, insItem);
                }

                // Same steps as the IndexOne block, for the second configured index. The only
                // differences are that UniqueSymbolAPI gets the prefix stripping again and
                // DisplayName uses the trimmed name as is.
                if (CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexTwo != null && CacheManager.CacheManager.IndexCacheDict.ContainsKey(CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexTwo) == false)
                {
                    IndStatDetailInfo = new FenbeNor.ObjectFactory.MarketDetails.IndexStatDetailInfo();
                    IndStatDetailInfo.IndexName = CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexTwo.Replace("IDX_", string.Empty).Replace("_CSE", string.Empty);
                    IndStatDetailInfo.ExDestination = CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexTwoExchange;
                    FenbenorEnum eachExchange = CacheManager.CacheManager.GetExchangeByAPIValue(IndStatDetailInfo.ExDestination);
                    if (eachExchange != null)
                    {
                        IndStatDetailInfo.ExDestinationDisplay = eachExchange.DisplayString;
                    }
                    else
                    {
                        IndStatDetailInfo.ExDestinationDisplay = IndStatDetailInfo.ExDestination;
                    }

                    if (CacheManager.CacheManager.IndexCurrency.ContainsKey(IndStatDetailInfo.IndexName))
                    {
                        IndStatDetailInfo.IsCurrency = true;
                    }
                    else
                    {
                        IndStatDetailInfo.IsCurrency = false;
                    }
                    CacheManager.CacheManager.IndexCacheDict.Add(CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexTwo, IndStatDetailInfo);
                    if (CacheManager.CacheManager.IsSectorFound(IndStatDetailInfo.IndexName))
                    {
                        CacheManager.CacheManager.IndexStatDetailsBinding.Add(IndStatDetailInfo);
                    }

                    BaseObject eachBO = new BaseObject();
                    eachBO.APITopic = IndStatDetailInfo.DisplayName;
                    eachBO.APIVersion = CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexTwo;
                    CacheManager.CacheManager.IndexStatStringBinding.Add(eachBO);

                    //Added for instrument
                    FenbeNor.ObjectFactory.InstrumentMaster insItem = new FenbeNor.ObjectFactory.InstrumentMaster();
                    FenbeNor.ObjectFactory.StockMasters.StockInfo stockInfo = new FenbeNor.ObjectFactory.StockMasters.StockInfo();
                    stockInfo.ExDestination = IndStatDetailInfo.ExDestination;
                    stockInfo.UniqueSymbol = IndStatDetailInfo.IndexName.Trim();
                    // IndexName was already stripped when it was set above, so the extra Replace
                    // calls here normally leave it unchanged.
                    stockInfo.UniqueSymbolAPI = IndStatDetailInfo.IndexName.Trim().Replace("IDX_", string.Empty).Replace("_CSE", string.Empty);
                    insItem.MarketItemData.IndexStatisticsInfo.IndexName = stockInfo.UniqueSymbol;
                    insItem.MarketItemData.IndexInfo.IndexName = stockInfo.UniqueSymbol;
                    stockInfo.DisplayName = IndStatDetailInfo.IndexName.Trim();
                    stockInfo.ExchangeSymbol = IndStatDetailInfo.IndexName.Trim();
                    stockInfo.Status = "S";
                    stockInfo.IsIndex = true;
                    insItem.MarketItemData.Exchange_Product = stockInfo.ExDestination + "_EQUITY";
                    insItem.MarketItemData.UniqueSymbol = stockInfo.UniqueSymbol;
                    insItem.MarketItemData.UniqueSymbolAPI = stockInfo.UniqueSymbolAPI;
                    stockInfo.Exchange_Product = insItem.MarketItemData.Exchange_Product;
                    insItem.MarketItemData.Product = "EQUITY";
                    stockInfo.Product = insItem.MarketItemData.Product;
                    insItem.StockItemData = stockInfo;
                    if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexTwo))
                    {
                        CacheManager.CacheManager.GetInstrumentMaster.Remove(CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexTwo);
                    }

                    CacheManager.CacheManager.GetInstrumentMaster.Add(CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexTwo, insItem);
                    CacheManager.CacheManager.AddInstrumentItemToExchangeProdDictionary(stockInfo.Exchange_Product, insItem);
                    CacheManager.CacheManager.AddInstrumentItemToExchangeProdBindingList(stockInfo.Exchange_Product, insItem);
                }


                // When the index is cached, its monitor is bound to the cached entry; otherwise it
                // gets a fresh empty entry, so the monitor control is still created.
                if (CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexOne != null && CacheManager.CacheManager.IndexCacheDict.ContainsKey(CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexOne))
                {
                    CreateIndexMonitor(this.indexSENSEX, CacheManager.CacheManager.IndexCacheDict[CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexOne], "IndexOne");
                }
                else
                {
                    FenbeNor.ObjectFactory.MarketDetails.IndexStatDetailInfo indexcache = new FenbeNor.ObjectFactory.MarketDetails.IndexStatDetailInfo();
                    CreateIndexMonitor(this.indexSENSEX, indexcache, "IndexOne");
                }
                // Same choice for the second monitor, keyed "IndexTwo".
                if (CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexTwo != null && CacheManager.CacheManager.IndexCacheDict.ContainsKey(CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexTwo))
                {
                    CreateIndexMonitor(this.indexNIFTY, CacheManager.CacheManager.IndexCacheDict[CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexTwo], "IndexTwo");
                }
                else
                {
                    FenbeNor.ObjectFactory.MarketDetails.IndexStatDetailInfo indexcache = new FenbeNor.ObjectFactory.MarketDetails.IndexStatDetailInfo();
                    CreateIndexMonitor(this.indexNIFTY, indexcache, "IndexTwo");
                }



                // The monitor links are removed from the header and the toolbar is cleared before
                // the monitors are added, so a repeated call does not show each monitor twice.
                for (int li = ribbon.PageHeaderItemLinks.Count - 1; li >= 0; li--)
                    if (ribbon.PageHeaderItemLinks[li].Item == indexSENSEX || ribbon.PageHeaderItemLinks[li].Item == indexNIFTY)
                        ribbon.PageHeaderItemLinks.RemoveAt(li);
                // Clearing the toolbar also removes any other links placed on it earlier, not only
                // the two monitors.
                if (ribbon.Toolbar.ItemLinks.Count > 0)
                    ribbon.Toolbar.ItemLinks.Clear();

                // UseBarMenuUI decides where the monitors go: the ribbon toolbar in bar-menu mode,
                // otherwise the page header. The same flag later decides where top-level sub tabs
                // are placed.
                if (CacheManager.CacheManager.ApplicationSettings.UseBarMenuUI)
                {
                    ribbon.Toolbar.ItemLinks.Add(indexSENSEX);
                    ribbon.Toolbar.ItemLinks.Add(indexNIFTY);
                }
                else
                {
                    ribbon.PageHeaderItemLinks.Add(indexSENSEX);
                    ribbon.PageHeaderItemLinks.Add(indexNIFTY);
                }

                // CreateClock is called after the monitors are placed and before the ribbon enters
                // its BeginInit/EndInit batch below.
                this.CreateClock();

                ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();

                // These style settings, like the rest of the menu build, are made between the
                // ribbon's BeginInit and the EndInit further down, so the ribbon applies them as
                // one batch.
                this.ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
                this.ribbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
                this.ribbon.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
                this.ribbon.ShowToolbarCustomizeItem = false;

                // obj is reused: first as the ref argument to AssignShortcut, then to hold the
                // parent item whose runtime type name goes into itemType.
                object obj = null;

                string itemType = null;

                // submenu holds the sub item resolved by name in the SUB_ITEM branch; menusearch
                // holds the result of the latest language lookup.
                object submenu = null;
                string menusearch = null;

                // A new BarManager is created on every call and attached to the ribbon, with all
                // user customization, toolbar moving and toolbar popups turned off.
                this.barManager = new DevExpress.XtraBars.BarManager();
                this.barManager.AllowMoveBarOnToolbar = false;
                this.barManager.AllowQuickCustomization = false;
                this.barManager.AllowCustomization = false;
                this.barManager.AllowShowToolbarsPopup = false;
                this.barManager.ShowFullMenus = true;
                this.barManager.Form = this.ribbon;
                // In bar-menu mode a single-line main menu bar is docked at the bottom, and
                // top-level sub tabs are added to it.
                if (CacheManager.CacheManager.ApplicationSettings.UseBarMenuUI)
                {
                    barMainMenu = new Bar(barManager, "StandardMainMenu");

                    barMainMenu.DockStyle = BarDockStyle.Bottom;
                    barMainMenu.CanDockStyle = BarCanDockStyle.Bottom;
                    barMainMenu.DockCol = 0;
                    barMainMenu.DockRow = 0;
                    barMainMenu.OptionsBar.MultiLine = false;

                    barManager.MainMenu = barMainMenu;
                }

                // Small menu icons come from the "MenuSmallIcons" image resource set for "en-US",
                // read from CFG\Resources under the startup folder.
                ResourceManager.Manager iResource = new FenbeNor.ResourceManager.Manager();
                iResource.ResourceManager(ResourceManager.ResourceTypes.Image, "MenuSmallIcons", "en-US", Application.StartupPath + "\\CFG\\Resources\\");
                string imgCount = iResource.GetString("NOOFICONS");
                // NOOFICONS gives the loop bound; a missing or non-numeric value makes int.Parse
                // throw, and the outer catch then abandons the whole menu build.
                int imgCounter = int.Parse(imgCount);
                m_ImgSmall.Images.Clear();
                string imgName;
                System.Drawing.Image imgFrmRes;
                Object o;
                // Names are "_0000" followed by xx + 1 without extra padding, so xx = 0 reads
                // "_00001" and xx = 9 reads "_000010". The first image is added twice, putting it
                // at list positions 0 and 1, so image "_0000n" lands at position n as long as
                // every earlier image was found. A missing or non-image entry is skipped, and
                // every later image then moves down one place. The bound is inclusive, so
                // imgCounter + 1 names are tried.
                for (int xx = 0; xx <= imgCounter; xx++)
                {
                    o = null;
                    imgName = "_0000" + (xx + 1).ToString();
                    o = iResource.GetObject(imgName);
                    if (o != null)
                    {
                        if (o is Image)
                        {
                            if (xx == 0)
                            {
                                imgFrmRes = (Image)o;
                                m_ImgSmall.Images.Add(imgFrmRes);
                            }
                            imgFrmRes = (Image)o;
                            m_ImgSmall.Images.Add(imgFrmRes);
                        }
                    }
                }

                // The bar manager and the ribbon share one list, so every ImageIndex taken from a
                // menu definition refers to a position in it.
                barManager.Images = m_ImgSmall;
                ribbon.Images = m_ImgSmall;

                // The market phase button uses a fixed position in that shared list, so its icon
                // depends on the resource order described above.
                this.btnMarketPhase.ImageIndex = 115;

                iResource = null;
                // Each definition is handled inside its own try block, so a bad entry, such as a
                // failed cast of an existing Item, is logged with its parent ID and the loop goes
                // on to the next entry.
                foreach (KeyValuePair<string, FenbeNorMenuMaster> menuItem in MenuItem)
                {
                    try
                    {
                        switch (menuItem.Value.MenuType)
                        {
                            // A top-level tab is created only if it has no item yet, so on a
                            // repeated call the existing sub item is kept and is not placed again.
                            case MenuTypes.SubTab:

                                if (menuItem.Value.Item == null)
                                {
                                    DevExpress.XtraBars.BarSubItem barSubItem = new DevExpress.XtraBars.BarSubItem();

                                    barSubItem.Name = menuItem.Value.MenuID;

                                    if (menuItem.Value.Visible)
                                    {
                                        barSubItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                                    }
                                    else
                                    {
                                        barSubItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                                    }

                                    // The language resource text, when found, replaces the
                                    // definition's Text, so the stored definition keeps the
                                    // translated text.
                                    menusearch = lResource.GetString(menuItem.Value.MenuID);
                                    if (menusearch != null)
                                    {
                                        menuItem.Value.Text = menusearch;
                                    }

                                    // Ampersands are doubled so they appear as literal characters
                                    // instead of marking an access key; "A&B" becomes "A&&B". Here
                                    // only the caption gets the escaped form, and Text is left as
                                    // is.
                                    barSubItem.Caption = menuItem.Value.Text.Replace("&", "&&");

                                    barSubItem.Id = barManager.GetNewItemId();

                                    barSubItem.ImageIndex = menuItem.Value.ImageIndex;
                                    menuItem.Value.Item = barSubItem;

                                    if (CacheManager.CacheManager.ApplicationSettings.UseBarMenuUI == true)
                                    {
                                        barMainMenu.AddItem(barSubItem);
                                    }
                                    else
                                    {
                                        ribbon.PageHeaderItemLinks.Add(barSubItem, barSubItem.Caption);
                                    }
                                }

                                break;
                            // A group is a sub menu like a tab, but it has no image and is nested
                            // under its parent instead of being placed at top level.
                            case MenuTypes.MenuGroup:

                                if (menuItem.Value.Item == null)
                                {
                                    DevExpress.XtraBars.BarSubItem barSubItem = new DevExpress.XtraBars.BarSubItem();

                                    barSubItem.Name = menuItem.Value.MenuID;
                                    if (menuItem.Value.Visible)
                                    {
                                        barSubItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                                    }
                                    else
                                    {
                                        barSubItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                                    }

                                    menusearch = lResource.GetString(menuItem.Value.MenuID);
                                    if (menusearch != null)
                                    {
                                        menuItem.Value.Text = menusearch;
                                    }

                                    barSubItem.Caption = menuItem.Value.Text.Replace("&", "&&");

                                    barSubItem.Id = barManager.GetNewItemId();
                                    menuItem.Value.Item = barSubItem;

                                    // The parent is looked up by its exact ParentMenuID and must
                                    // already hold a BarSubItem; a null ParentMenuID makes
                                    // ContainsKey throw, which the per-item catch logs.
                                    if (MenuItem.ContainsKey(menuItem.Value.ParentMenuID))
                                    {
                                        if (MenuItem[menuItem.Value.ParentMenuID].Item is DevExpress.XtraBars.BarSubItem)
                                        {
                                            (MenuItem[menuItem.Value.ParentMenuID].Item as DevExpress.XtraBars.BarSubItem).AddItem(barSubItem);
                                        }
                                    }
                                }
                                break;
                            // Unlike tabs and groups, buttons are also reconfigured when an Item
                            // already exists; the existing Item is cast to a BarButtonItem, and
                            // that cast throws if the Item is another type.
                            case MenuTypes.MenuItem:
                                {
                                    DevExpress.XtraBars.BarButtonItem barButtonItem = null;

                                    menusearch = lResource.GetString(menuItem.Value.MenuID);
                                    if (menusearch != null)
                                    {
                                        menuItem.Value.Text = menusearch;
                                    }
                                    // Here the stored Text itself receives the escaped form, and
                                    // the button caption is set from it further down.
                                    menuItem.Value.Text = menuItem.Value.Text.Replace("&", "&&");

                                    if (menuItem.Value.Item == null)
                                    {
                                        barButtonItem = new DevExpress.XtraBars.BarButtonItem(barManager, menuItem.Value.Text);
                                    }
                                    else
                                    {
                                        barButtonItem = (DevExpress.XtraBars.BarButtonItem)menuItem.Value.Item;
                                    }
                                    barButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
                                    // A new item Id is taken from the new bar manager on every
                                    // call, even when an existing item is reused.
                                    barButtonItem.Id = barManager.GetNewItemId();
                                    // Any earlier subscription is removed first, so a reused
                                    // item keeps a single click handler.
                                    barButtonItem.ItemClick -= new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemClick);
                                    barButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuItemClick);
                                    barButtonItem.Name = menuItem.Value.MenuID;
                                    barButtonItem.Caption = menuItem.Value.Text;

                                    // The description is looked up under MenuID + "_DES" and, when
                                    // found, sets both the hint and the description.
                                    menusearch = lResource.GetString(menuItem.Value.MenuID + "_DES");
                                    if (menusearch != null)
                                    {
                                        menuItem.Value.Decription = menusearch;
                                    }

                                    barButtonItem.Hint = menuItem.Value.Decription;
                                    barButtonItem.Description = menuItem.Value.Decription;
                                    barButtonItem.ImageIndex = menuItem.Value.ImageIndex;
                                    barButtonItem.ImageIndexDisabled = menuItem.Value.ImageIndexDisabled;
                                    barButtonItem.LargeImageIndex = menuItem.Value.LargeImageIndex;
                                    barButtonItem.LargeImageIndexDisabled = menuItem.Value.LargeImageIndexDisabled;
                                    obj = barButtonItem;

                                    // AssignShortcut receives the button through the shared obj
                                    // variable, passed by reference.
                                    AssignShortcut(menuItem.Value.Shortcut, menuItem.Value.MenuID, ref obj);
                                    if (menuItem.Value.Visible)
                                    {
                                        barButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                                    }
                                    else
                                    {
                                        // Hidden buttons are also disabled, so they cannot be used
                                        // while hidden.
                                        barButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                                        barButtonItem.Enabled = false;
                                    }
                                    menuItem.Value.Item = barButtonItem;

                                    if (MenuItem.ContainsKey(menuItem.Value.ParentMenuID))
                                    {
                                        if (MenuItem[menuItem.Value.ParentMenuID].Item is DevExpress.XtraBars.BarSubItem)
                                        {
                                            (MenuItem[menuItem.Value.ParentMenuID].Item as DevExpress.XtraBars.BarSubItem).AddItem(barButtonItem);
                                        }
                                    }
                                    break;
                                }
                            // This type produces a sub menu that is nested under its parent and,
                            // for the two user-defined list IDs, is filled with a generated list.
                            case MenuTypes.MenuAndSubItemGroup:
                                {
                                    DevExpress.XtraBars.BarSubItem barButtonItem = null;

                                    menusearch = lResource.GetString(menuItem.Value.MenuID);
                                    if (menusearch != null)
                                    {
                                        menuItem.Value.Text = menusearch;
                                    }

                                    menuItem.Value.Text = menuItem.Value.Text.Replace("&", "&&");

                                    if (menuItem.Value.Item == null)
                                    {
                                        barButtonItem = new DevExpress.XtraBars.BarSubItem(barManager, menuItem.Value.Text);
                                    }
                                    else
                                    {
                                        barButtonItem = (DevExpress.XtraBars.BarSubItem)menuItem.Value.Item;
                                    }


                                    barButtonItem.Id = barManager.GetNewItemId();
                                    barButtonItem.Name = menuItem.Value.MenuID;
                                    // Description is set from the definition before the "_DES"
                                    // lookup below, while Hint is set after it.
                                    barButtonItem.Description = menuItem.Value.Decription;

                                    obj = barButtonItem;
                                    AssignShortcut(menuItem.Value.Shortcut, menuItem.Value.MenuID, ref obj);

                                    if (menuItem.Value.Visible)
                                    {
                                        barButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                                    }
                                    else
                                    {
                                        barButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                                        barButtonItem.Enabled = false;
                                    }
                                    barButtonItem.ImageIndex = menuItem.Value.ImageIndex;
                                    barButtonItem.ImageIndexDisabled = menuItem.Value.ImageIndexDisabled;
                                    barButtonItem.LargeImageIndex = menuItem.Value.LargeImageIndex;
                                    barButtonItem.LargeImageIndexDisabled = menuItem.Value.LargeImageIndexDisabled;
                                    barButtonItem.Caption = menuItem.Value.Text;
                                    menusearch = lResource.GetString(menuItem.Value.MenuID + "_DES");
                                    if (menusearch != null)
                                    {
                                        menuItem.Value.Decription = menusearch;
                                    }
                                    barButtonItem.Hint = menuItem.Value.Decription;
                                    menuItem.Value.Item = barButtonItem;

                                    if (MenuItem.ContainsKey(menuItem.Value.ParentMenuID))
                                    {
                                        if (MenuItem[menuItem.Value.ParentMenuID].Item is DevExpress.XtraBars.BarSubItem)
                                        {
                                            (MenuItem[menuItem.Value.ParentMenuID].Item as DevExpress.XtraBars.BarSubItem).AddItem(barButtonItem);
                                        }
                                    }
                                    // A second parent lookup uses the upper-cased parent ID. The
                                    // runtime type name of the parent's item then picks the
                                    // branch, compared with the PAGE_GROUP and SUB_ITEM constants.
                                    if (MenuItem.ContainsKey(menuItem.Value.ParentMenuID.ToUpper()))
                                    {
                                        obj = MenuItem[menuItem.Value.ParentMenuID.ToUpper()].Item;

                                        itemType = obj.GetType().Name;

                                        switch (itemType)
                                        {
                                            // In this branch the current item itself is passed on
                                            // to be filled with the workspace list or the market
                                            // watch list. The cast of obj throws if the parent's
                                            // item is not a BarSubItem.
                                            case PAGE_GROUP:
                                                {
                                                    object submenuitem = (DevExpress.XtraBars.BarSubItem)obj;

                                                    if (menuItem.Value.MenuID.Equals("MNU_USER_DEFINED_WORKSPACE"))
                                                    {
                                                        DevExpress.XtraBars.BarItem workspaceitem = barManager.Items["MNU_USER_DEFINED_WORKSPACE"];
                                                        CreateWorkspaceListMenu((BarSubItem)menuItem.Value.Item, 78);
                                                    }
                                                    if (menuItem.Value.MenuID.Equals("MNU_USER_DEFINED_MARKETS"))
                                                    {
                                                        DevExpress.XtraBars.BarItem workspaceitem = barManager.Items["MNU_USER_DEFINED_MARKETS"];
                                                        CreateMarketwatchListMenu((BarSubItem)menuItem.Value.Item, 78);
                                                    }
                                                }
                                                break;
                                            // In this branch the target is found again by name in
                                            // the bar manager's items. This works because Name was
                                            // set to the MenuID just above.
                                            case SUB_ITEM:
                                                {
                                                    submenu = (DevExpress.XtraBars.BarSubItem)obj;

                                                    if (menuItem.Value.MenuID.Equals("MNU_USER_DEFINED_WORKSPACE"))
                                                    {
                                                        submenu = barManager.Items["MNU_USER_DEFINED_WORKSPACE"] as DevExpress.XtraBars.BarSubItem;
                                                        CreateWorkspaceListMenu((DevExpress.XtraBars.BarSubItem)submenu, 78);
                                                    }
                                                    if (menuItem.Value.MenuID.Equals("MNU_USER_DEFINED_MARKETS"))
                                                    {
                                                        submenu = barManager.Items["MNU_USER_DEFINED_MARKETS"] as DevExpress.XtraBars.BarSubItem;
                                                        CreateMarketwatchListMenu((DevExpress.XtraBars.BarSubItem)submenu, 78);
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                    break;
                                }
                            // Anchor items, main menu entries and any other types create nothing
                            // here.
                            case MenuTypes.AnchorItem:
                                break;
                            case MenuTypes.MainMenu:
                                break;
                            default:
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // The parent menu ID is logged with the exception because a missing or
                        // wrong parent is a common cause of failure in this loop.
                        FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString() + " : " + menuItem.Value.ParentMenuID);
                    }
                }

                // EndInit closes the batch opened by BeginInit, and is skipped if the ribbon is
                // gone or disposed.
                if (ribbon != null && !ribbon.IsDisposed)
                    ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();

                // The product-based menu rules are applied only after every item exists, so they
                // can find the items they change.
                CacheManager.CacheManager.ApplyProductBasedMenu();

                //Check whether the login user enabled for MTAS.
                FenbeNor.Utilities.Log4FenbeNor.LogInformation("IsMTASAllowed = " + (string.IsNullOrEmpty(CacheManager.CacheManager.UserContext.IsMTASAllowed) == true ? "null" : CacheManager.CacheManager.UserContext.IsMTASAllowed));
                // MTAS access is granted only when IsMTASAllowed equals "Y" in any letter case.
                // Empty or null values count as no access, and the result is kept in
                // MTAS_ENABLED_USER.
                if (!string.IsNullOrEmpty(CacheManager.CacheManager.UserContext.IsMTASAllowed) && CacheManager.CacheManager.UserContext.IsMTASAllowed.ToUpper() == "Y")
                {
                    //If user enabled MTAS
                    MTAS_ENABLED_USER = true;
                    // The enabled case passes true, true, true to the group helper for the MTAS
                    // stock analysis menu.
                    StandardMenuGroupItemEnable(MenuItem, "MNU_MTAS_STOCK_ANALYSIS", true, true, true);
                }
                else
                {
                    //If user not enabled for MTAS
                    MTAS_ENABLED_USER = false;
                    // The disabled case passes false, false, true to the group helper for the same
                    // menu.
                    StandardMenuGroupItemEnable(MenuItem, "MNU_MTAS_STOCK_ANALYSIS", false, false, true);
                }

                // Both strategy flags are reset on every call and set again only from the product
                // checks below, so a previous user's rights do not carry over.
                FenbeNor.Strategies.CacheManager.CacheManager.IsStrategyAllowed = false;
                FenbeNor.Strategies.CacheManager.CacheManager.IsStrategyOrderAllowed = false;
                if (CacheManager.CacheManager.IsProductEnabled("CSE", "5"))
                {
                    FenbeNor.Strategies.CacheManager.CacheManager.IsStrategyAllowed = true;
                }
                if (CacheManager.CacheManager.IsProductEnabled("CSE", "13"))
                {
                    FenbeNor.Strategies.CacheManager.CacheManager.IsStrategyOrderAllowed = true;
                }

                // Without strategy rights the whole strategy group goes through the group helper
                // with false, false, false; with them, the item is only made visible if it exists.
                if (FenbeNor.Strategies.CacheManager.CacheManager.IsStrategyAllowed == false)
                {
                    StandardMenuGroupItemEnable(MenuItem, "MNU_STRATEGY", false, false, false);
                }
                else
                {
                    var item = barManager.Items["MNU_STRATEGY"];
                    if (null != item)
                    {
                        barManager.Items["MNU_STRATEGY"].Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    }
                }

                FenbeNor.Utilities.Log4FenbeNor.LogInformation(string.Format("Strategy for user {0} IsStrategyAllowed={1} IsStrategyOrderAllowed={2}", CacheManager.CacheManager.LoggedInUser, FenbeNor.Strategies.CacheManager.CacheManager.IsStrategyAllowed, FenbeNor.Strategies.CacheManager.CacheManager.IsStrategyOrderAllowed));

                // Exactly one of the two ticker menus is shown and enabled: the simple ticker when
                // TickerType is SimpleTicker, otherwise the rolling ticker. Each lookup is checked
                // for null, so a missing item is skipped.
                if (CacheManager.CacheManager.ApplicationSettings.TickerType == (int)TickerType.SimpleTicker)
                {
                    var item = barManager.Items["MNU_TICKER"];
                    if (null != item)
                    {
                        barManager.Items["MNU_TICKER"].Enabled = true;
                        barManager.Items["MNU_TICKER"].Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    }
                    item = barManager.Items["MNU_ROLLING_TICKER"];
                    if (null != item)
                    {
                        barManager.Items["MNU_ROLLING_TICKER"].Enabled = false;
                        barManager.Items["MNU_ROLLING_TICKER"].Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    }
                }
                else
                {
                    var item = barManager.Items["MNU_TICKER"];
                    if (null != item)
                    {
                        barManager.Items["MNU_TICKER"].Enabled = false;
                        barManager.Items["MNU_TICKER"].Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    }
                    item = barManager.Items["MNU_ROLLING_TICKER"];
                    if (null != item)
                    {
                        barManager.Items["MNU_ROLLING_TICKER"].Enabled = true;
                        barManager.Items["MNU_ROLLING_TICKER"].Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    }
                }
                // The what's-new item is hidden when product review at startup is off; otherwise
                // it keeps the visibility set by its definition.
                if (!CacheManager.CacheManager.ApplicationSettings.ShowProductReviewAtStartup)
                {
                    var item = barManager.Items["MNU_WHATSNEW"];
                    if (null != item)
                    {
                        barManager.Items["MNU_WHATSNEW"].Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    }
                }
            }
            catch (Exception ex)
            {
                // The failure is logged and not rethrown, so the caller gets no sign that the menu
                // may be incomplete.
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion
    }
}
