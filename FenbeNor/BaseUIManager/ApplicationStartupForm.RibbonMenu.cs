/*
 * Builds the main ribbon menu from a dictionary of menu entries, then applies user rights and
 * product settings to it. LoadRibbonMenu first loads workspace, market watch, alert and theme data
 * into CacheManager. It then registers up to two configured indices as instruments and toolbar
 * monitors, and loads the small icon set. It walks the menu dictionary once, creating pages,
 * groups, buttons and sub-menus, and links each one to the Item already stored on its parent entry
 * in the same dictionary. Finally it enables or hides items by MTAS right, product codes, ticker
 * type, market key lists and dealer status, all on the ribbon's UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Web;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraTab;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils;
using System.ComponentModel.Design;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using FenbeNor.Strategy.BaseUI;
using DevExpress.XtraCharts;

namespace FenbeNor.BaseUIManager
{
    using FenbeNor.ObjectFactory;
    using FenbeNor.Utilities;
    using CacheManager = FenbeNor.CacheManager.CacheManager;

    public partial class ApplicationStartupForm
    {
        /// <summary>
        /// May be called from any thread, because it re-enters itself on the UI thread. Each
        /// FenbeNorMenuMaster value is both input and output: its Text and Decription can be
        /// overwritten with localized strings, and its Item receives the ribbon object created for
        /// it. Later entries look up that Item as their parent. Pages and groups whose Item is
        /// already set are treated as built, so a repeat call does not add them twice. Buttons and
        /// sub-menus are rebuilt and re-linked on every call.
        /// </summary>
        public void LoadRibbonMenu(Dictionary<string, FenbeNorMenuMaster> MenuItem)
        {
            // The outer catch logs any failure that escapes the per-entry handler in the loop. A
            // failure in the setup steps skips everything after it, including the rights and
            // visibility checks at the end of the method.
            try
            {
                // InvokeRequired is true when the caller runs on a thread other than the one that
                // created the ribbon.
                if (ribbon.InvokeRequired)
                {
                    // Invoke blocks until the marshalled call has finished on the UI thread. The
                    // rights and product checks after this if/else run once inside that call, so
                    // the calling thread returns here.
                    ribbon.Invoke(new ThreadSafeLoadRibbonMenu(LoadRibbonMenu), MenuItem);
                    return;
                }
                else
                {
                    // LoggedInUser is set here and read again in the strategy log line near the
                    // end of the method.
                    CacheManager.LoggedInUser = CacheManager.UserContext.UserCode;
                    // Localized captions and descriptions are looked up in this resource by
                    // MenuID. A null lookup leaves the text that came with the menu entry
                    // unchanged.
                    FenbeNor.ResourceManager.Manager Resource = CacheManager.LanguageResource;
                    // The workspace file is read from the startup folder, for example
                    // <startup>\CFG\DataSource\WS.xml. The market watch list path is
                    // GetActiveWSPath joined directly with the file name, so that path has to end
                    // with a separator.
                    CacheManager.LoadWorkspace(Application.StartupPath + "\\CFG\\DataSource\\WS.xml");
                    CacheManager.LoadMarketWatchDetails(CacheManager.GetActiveWSPath + "MarketwatchsList.xml");
                    CacheManager.LoadAlertInformation();
                    CacheManager.LoadMarketWatchTheme();
                    CacheManager.LoadOtherMarketWatchTheme();
                    #region security models for the indices
                    // The IndexCacheDict check makes registration run once per configured index
                    // name, so a repeat call goes straight to the monitor setup below. A null
                    // setting skips registration altogether, and the monitor then gets an empty
                    // detail object.
                    if (CacheManager.ApplicationSettings.IndexSettings.IndexOne != null && !CacheManager.IndexCacheDict.ContainsKey(CacheManager.ApplicationSettings.IndexSettings.IndexOne))
                    {
                        FenbeNor.ObjectFactory.MarketDetails.IndexStatDetailInfo IndexDetailOne = new FenbeNor.ObjectFactory.MarketDetails.IndexStatDetailInfo();
                        // Strips the prefix and suffix from the configured name. For example,
                        // "IDX_ABC_DALVEVIK" becomes "ABC". The cache itself stays keyed by the
                        // unstripped setting.
                        IndexDetailOne.IndexName = CacheManager.ApplicationSettings.IndexSettings.IndexOne.Replace("IDX_", string.Empty).Replace("_DALVEVIK", string.Empty);
                        // ExDestinationDisplay starts as the raw exchange value and is replaced by
                        // the enum's DisplayString when GetExchangeByAPIValue returns a match.
                        IndexDetailOne.ExDestination = CacheManager.ApplicationSettings.IndexSettings.IndexOneExchange;
                        IndexDetailOne.ExDestinationDisplay = IndexDetailOne.ExDestination;
                        ObjectFactory.FenbenorEnum fenbenorEnum = CacheManager.GetExchangeByAPIValue(IndexDetailOne.ExDestination);
                        if (fenbenorEnum != null)
                        {
                            IndexDetailOne.ExDestinationDisplay = fenbenorEnum.DisplayString;
                        }
                        else
                            IndexDetailOne.ExDestinationDisplay = IndexDetailOne.ExDestination;
                        // IsCurrency is looked up by the stripped name, so IndexCurrency has to be
                        // keyed without the prefix and suffix for a match.
                        if (CacheManager.IndexCurrency.ContainsKey(IndexDetailOne.IndexName))
                        {
                            IndexDetailOne.IsCurrency = true;
                        }
                        else
                        {
                            IndexDetailOne.IsCurrency = false;
                        }

                        // Adding the detail here is what makes the ContainsKey check above skip
                        // this index on later calls.
                        CacheManager.IndexCacheDict.Add(CacheManager.ApplicationSettings.IndexSettings.IndexOne, IndexDetailOne);
                        // only indices of a known sector are shown in the market watch headers
                        if (CacheManager.IsSectorFound(IndexDetailOne.IndexName))
                        {
                            CacheManager.IndexStatDetailsBinding.Add(IndexDetailOne);
                        }

                        // The BaseObject pairs the detail's DisplayName (in APITopic) with the raw
                        // configured name (in APIVersion), so the index string list holds both the
                        // shown name and the configured one.
                        ObjectFactory.BaseObject indexStringobjOne = new ObjectFactory.BaseObject();
                        indexStringobjOne.APITopic = IndexDetailOne.DisplayName;
                        indexStringobjOne.APIVersion = CacheManager.ApplicationSettings.IndexSettings.IndexOne;
                        CacheManager.IndexStatStringBinding.Add(indexStringobjOne);

                        // The index is also entered as an instrument, so it can be found like a
                        // stock. It gets a StockInfo marked IsIndex with status "S", product
                        // EQUITY, and an Exchange_Product of the exchange plus "_EQUITY"; for
                        // example, exchange "XYZ" gives "XYZ_EQUITY".
                        ObjectFactory.InstrumentMaster objinstrumentMasterone = new ObjectFactory.InstrumentMaster();
                        FenbeNor.ObjectFactory.StockMasters.StockInfo objstockInfoOne = new FenbeNor.ObjectFactory.StockMasters.StockInfo();
                        objstockInfoOne.ExDestination = IndexDetailOne.ExDestination;
                        objstockInfoOne.UniqueSymbol = IndexDetailOne.IndexName.Trim();
                        objstockInfoOne.UniqueSymbolAPI = IndexDetailOne.IndexName.Trim();
                        objstockInfoOne.DisplayName = IndexDetailOne.IndexName.Trim().Replace("IDX_", string.Empty).Replace("_DALVEVIK", string.Empty);
                        objstockInfoOne.ExchangeSymbol = IndexDetailOne.IndexName.Trim();
                        // Both index info objects inside MarketItemData carry the same stripped,
                        // trimmed name as UniqueSymbol.
                        objinstrumentMasterone.MarketItemData.IndexStatisticsInfo.IndexName = objstockInfoOne.UniqueSymbol;
                        objinstrumentMasterone.MarketItemData.IndexInfo.IndexName = objstockInfoOne.UniqueSymbol;
                        objstockInfoOne.Status = "S";
                        objstockInfoOne.IsIndex = true;
                        objinstrumentMasterone.MarketItemData.Exchange_Product = objstockInfoOne.ExDestination + "_EQUITY";
                        objinstrumentMasterone.MarketItemData.UniqueSymbol = objstockInfoOne.UniqueSymbol;
                        objinstrumentMasterone.MarketItemData.UniqueSymbolAPI = objstockInfoOne.UniqueSymbolAPI;
                        objstockInfoOne.Exchange_Product = objinstrumentMasterone.MarketItemData.Exchange_Product;
                        objinstrumentMasterone.MarketItemData.Product = "EQUITY";
                        objstockInfoOne.Product = objinstrumentMasterone.MarketItemData.Product;
                        objinstrumentMasterone.StockItemData = objstockInfoOne;
                        // Any instrument already stored under the raw setting is removed first,
                        // because Dictionary.Add throws on a duplicate key. The index entry then
                        // takes its place.
                        if (CacheManager.GetInstrumentMaster.ContainsKey(CacheManager.ApplicationSettings.IndexSettings.IndexOne))
                        {
                            CacheManager.GetInstrumentMaster.Remove(CacheManager.ApplicationSettings.IndexSettings.IndexOne);
                        }
                        CacheManager.GetInstrumentMaster.Add(CacheManager.ApplicationSettings.IndexSettings.IndexOne, objinstrumentMasterone);
                        // The same InstrumentMaster object is also filed under its
                        // Exchange_Product, in both the per-product dictionary and the per-product
                        // binding list.
                        CacheManager.AddInstrumentItemToExchangeProdDictionary(objstockInfoOne.Exchange_Product, objinstrumentMasterone);
                        CacheManager.AddInstrumentItemToExchangeProdBindingList(objstockInfoOne.Exchange_Product, objinstrumentMasterone);
                    }
                    // Same registration as for IndexOne, applied to the second configured index
                    // and its own exchange setting. It uses the same null and already-cached
                    // checks.
                    if (CacheManager.ApplicationSettings.IndexSettings.IndexTwo != null && !CacheManager.IndexCacheDict.ContainsKey(CacheManager.ApplicationSettings.IndexSettings.IndexTwo))
                    {
                        FenbeNor.ObjectFactory.MarketDetails.IndexStatDetailInfo IndexDetailTwo = new FenbeNor.ObjectFactory.MarketDetails.IndexStatDetailInfo();
                        IndexDetailTwo.IndexName = CacheManager.ApplicationSettings.IndexSettings.IndexTwo.Replace("IDX_", string.Empty).Replace("_DALVEVIK", string.Empty);
                        IndexDetailTwo.ExDestination = CacheManager.ApplicationSettings.IndexSettings.IndexTwoExchange;
                        // The exchange display text falls back to the raw exchange value when no
                        // enum matches.
                        ObjectFactory.FenbenorEnum fenbenorEnum = CacheManager.GetExchangeByAPIValue(IndexDetailTwo.ExDestination);
                        if (fenbenorEnum != null)
                        {
                            IndexDetailTwo.ExDestinationDisplay = fenbenorEnum.DisplayString;
                        }
                        else
                            IndexDetailTwo.ExDestinationDisplay = IndexDetailTwo.ExDestination;
                        if (CacheManager.IndexCurrency.ContainsKey(IndexDetailTwo.IndexName))
                        {
                            IndexDetailTwo.IsCurrency = true;
                        }
                        else
                        {
                            IndexDetailTwo.IsCurrency = false;
                        }
                        CacheManager.IndexCacheDict.Add(CacheManager.ApplicationSettings.IndexSettings.IndexTwo, IndexDetailTwo);

                        // As with IndexOne, only names that IsSectorFound accepts go into the
                        // detail binding list. The cache, string list and instrument entries are
                        // filled either way.
                        if (CacheManager.IsSectorFound(IndexDetailTwo.IndexName))
                        {
                            CacheManager.IndexStatDetailsBinding.Add(IndexDetailTwo);
                        }

                        ObjectFactory.BaseObject indexStringobjTwo = new ObjectFactory.BaseObject();
                        indexStringobjTwo.APITopic = IndexDetailTwo.DisplayName;
                        indexStringobjTwo.APIVersion = CacheManager.ApplicationSettings.IndexSettings.IndexTwo;
                        CacheManager.IndexStatStringBinding.Add(indexStringobjTwo);

                        ObjectFactory.InstrumentMaster objinstrumentMasterTwo = new ObjectFactory.InstrumentMaster();
                        FenbeNor.ObjectFactory.StockMasters.StockInfo objstockInfoTwo = new FenbeNor.ObjectFactory.StockMasters.StockInfo();
                        objstockInfoTwo.ExDestination = IndexDetailTwo.ExDestination;
                        objstockInfoTwo.UniqueSymbol = IndexDetailTwo.IndexName.Trim();
                        objstockInfoTwo.UniqueSymbolAPI = IndexDetailTwo.IndexName.Trim().Replace("IDX_", string.Empty).Replace("_DALVEVIK", string.Empty);
                        objinstrumentMasterTwo.MarketItemData.IndexStatisticsInfo.IndexName = objstockInfoTwo.UniqueSymbol;
                        objinstrumentMasterTwo.MarketItemData.IndexInfo.IndexName = objstockInfoTwo.UniqueSymbol;
                        objstockInfoTwo.DisplayName = IndexDetailTwo.IndexName.Trim();
                        objstockInfoTwo.ExchangeSymbol = IndexDetailTwo.IndexName.Trim();
                        objstockInfoTwo.Status = "S";
                        objstockInfoTwo.IsIndex = true;
                        objinstrumentMasterTwo.MarketItemData.Exchange_Product = objstockInfoTwo.ExDestination + "_EQUITY";
                        objinstrumentMasterTwo.MarketItemData.UniqueSymbol = objstockInfoTwo.UniqueSymbol;
                        objinstrumentMasterTwo.MarketItemData.UniqueSymbolAPI = objstockInfoTwo.UniqueSymbolAPI;
                        objstockInfoTwo.Exchange_Product = objinstrumentMasterTwo.MarketItemData.Exchange_Product;
                        objinstrumentMasterTwo.MarketItemData.Product = "EQUITY";
                        objstockInfoTwo.Product = objinstrumentMasterTwo.MarketItemData.Product;
                        objinstrumentMasterTwo.StockItemData = objstockInfoTwo;
                        // The instrument entry for IndexTwo is replaced the same way, by removing
                        // any existing entry before adding, to avoid a duplicate-key exception.
                        if (CacheManager.GetInstrumentMaster.ContainsKey(CacheManager.ApplicationSettings.IndexSettings.IndexTwo))
                        {
                            CacheManager.GetInstrumentMaster.Remove(CacheManager.ApplicationSettings.IndexSettings.IndexTwo);
                        }
                        CacheManager.GetInstrumentMaster.Add(CacheManager.ApplicationSettings.IndexSettings.IndexTwo, objinstrumentMasterTwo);
                        CacheManager.AddInstrumentItemToExchangeProdDictionary(objstockInfoTwo.Exchange_Product, objinstrumentMasterTwo);
                        CacheManager.AddInstrumentItemToExchangeProdBindingList(objstockInfoTwo.Exchange_Product, objinstrumentMasterTwo);
                    }
                    // The monitors are created on every call, whether or not registration ran
                    // above. When no cached detail exists, a new empty IndexStatDetailInfo is
                    // passed so that the toolbar slot is still built.
                    if (CacheManager.ApplicationSettings.IndexSettings.IndexOne != null && CacheManager.IndexCacheDict.ContainsKey(CacheManager.ApplicationSettings.IndexSettings.IndexOne))
                    {
                        CreateIndexMonitor(indexSENSEX, CacheManager.IndexCacheDict[CacheManager.ApplicationSettings.IndexSettings.IndexOne], "IndexOne");
                    }
                    else
                    {
                        CreateIndexMonitor(indexSENSEX, new FenbeNor.ObjectFactory.MarketDetails.IndexStatDetailInfo(), "IndexOne");
                    }

                    // indexNIFTY is paired with IndexTwo and indexSENSEX with IndexOne, each
                    // monitor getting its own settings label.
                    if (CacheManager.ApplicationSettings.IndexSettings.IndexTwo != null && CacheManager.IndexCacheDict.ContainsKey(CacheManager.ApplicationSettings.IndexSettings.IndexTwo))
                    {
                        CreateIndexMonitor(indexNIFTY, CacheManager.IndexCacheDict[CacheManager.ApplicationSettings.IndexSettings.IndexTwo], "IndexTwo");
                    }
                    else
                    {
                        CreateIndexMonitor(indexNIFTY, new FenbeNor.ObjectFactory.MarketDetails.IndexStatDetailInfo(), "IndexTwo");
                    }

                    #endregion

                    // The toolbar is cleared first so that repeat calls do not add the two index
                    // monitors a second time. At this point it holds just these two links.
                    if (ribbon.Toolbar.ItemLinks.Count > 0)
                    {
                        ribbon.Toolbar.ItemLinks.Clear();
                    }
                    ribbon.Toolbar.ItemLinks.Add(indexSENSEX);
                    ribbon.Toolbar.ItemLinks.Add(indexNIFTY);

                    CreateClock();

                    // BeginInit suspends ribbon updates while the style and every menu entry are
                    // applied. The matching EndInit comes after the loop.
                    this.ribbon.BeginInit();
                    ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
                    ribbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
                    ribbon.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.True;
                    ribbon.ShowToolbarCustomizeItem = false;
                    // These locals are shared by all loop passes. item is the object slot passed
                    // by reference to AssignShortcut, and it is later reused for the parent
                    // lookup.
                    Object item;
                    String strName;
                    Object currItem;
                    FenbeNor.ResourceManager.Manager iconManager = new FenbeNor.ResourceManager.Manager();
                    // Icons come from the MenuSmallIcons resource set under CFG\Resources in the
                    // startup folder, and are always read with the en-US culture.
                    iconManager.ResourceManager(FenbeNor.ResourceManager.ResourceTypes.FileSystem, "MenuSmallIcons", "en-US", Application.StartupPath + "\\CFG\\Resources\\");
                    string iconsCount = iconManager.GetString("NOOFICONS");

                    string imgResxKey = string.Empty;
                    int i = 0;
                    int v = 0;
                    // NOOFICONS must hold a whole number. A missing or non-numeric value makes
                    // int.Parse throw here, and the outer catch then skips the rest of the menu
                    // build and all later checks.
                    v = int.Parse(iconsCount);
                    // Clearing the image list first keeps repeat calls from appending a second
                    // copy of the icons.
                    m_ImgSmall.Images.Clear();

                    // The loop runs v + 1 times and reads keys built from a fixed "_0000" prefix.
                    // For example, i = 0 reads _00001 and i = 9 reads _000010. Keys that are
                    // missing or not an Image are skipped, which moves every later image down one
                    // index.
                    for (i = 0; i <= v; i++)
                    {
                        Object imageRes = null;
                        imgResxKey = "_0000" + (i + 1).ToString(); ;
                        imageRes = iconManager.GetObject(imgResxKey);
                        if (imageRes != null && imageRes is Image)
                        {
                            // The image found at i == 0 is added twice, so it fills indexes 0 and
                            // 1, and the image for key _0000n lands at index n. For example, with
                            // v = 2 and three images, the list is image1, image1, image2, image3.
                            if (i == 0)
                            {
                                m_ImgSmall.Images.Add((Image)imageRes);

                            }
                            m_ImgSmall.Images.Add((Image)imageRes);
                        }
                    }

                    // The same list serves both small and large images, so LargeImageIndex values
                    // from the menu data point at these same icons.
                    ribbon.Images = m_ImgSmall;
                    ribbon.LargeImages = m_ImgSmall;
                    iconManager = null;
                    RibbonPage objRibPg;
                    RibbonPageGroup objRibGrp;
                    RibbonPage submenu;
                    BarButtonItem objBarBtn;
                    RibbonPageGroup pageGrp;
                    BarSubItem objBarsubItem;
                    BarSubItem objBarsubItem1;
                    RibbonPageGroup parentObject1;
                    BarSubItem objsubBarsubItem;
                    FenbeNor.ObjectFactory.FenbeNorMenuMaster itemnew;

                    RibbonPageGroup Headerparrent;
                    BarSubItem ParentMenuTh;
                    FenbeNor.ObjectFactory.FenbeNorMenuMaster FenbenorItem;

                    // Entries are handled in enumeration order, and each child looks up its
                    // parent's Item, so every parent entry must come before its children. For
                    // example, if a PageGroup comes before its RibbonPage, the parent Item is null
                    // and the cast yields null. Groups.Add then throws, and the group is logged
                    // and skipped.
                    foreach (KeyValuePair<string, FenbeNorMenuMaster> ObjItem in MenuItem)
                    {
                        // A failure in one entry is logged together with that entry's
                        // ParentMenuID, and the loop moves on to the next entry.
                        try
                        {
                            switch (ObjItem.Value.MenuType)
                            {
                                case ObjectFactory.MenuTypes.RibbonPage:
                                    // A page is created only once. An entry whose Item is already
                                    // set is left as it is, so repeat calls keep the existing
                                    // page.
                                    if (ObjItem.Value.Item == null)
                                    {
                                        objRibPg = new RibbonPage();
                                        objRibPg.Name = ObjItem.Value.MenuID;
                                        objRibPg.Visible = ObjItem.Value.Visible;
                                        // A localized string under the MenuID, when present,
                                        // overwrites the entry's Text. The new text then stays on
                                        // the entry for this and later calls.
                                        if (Resource.GetString(ObjItem.Value.MenuID) != null)
                                        {
                                            ObjItem.Value.Text = Resource.GetString(ObjItem.Value.MenuID);
                                        }
                                        // Doubling each ampersand makes the caption show a literal
                                        // & rather than treat it as a mnemonic marker. For
                                        // example, "P&L" is shown with its ampersand instead of an
                                        // underlined L.
                                        objRibPg.Text = ObjItem.Value.Text.Replace("&", "&&");
                                        // Name is first set from MenuID, and this second
                                        // assignment from the entry's Name is the one that
                                        // remains.
                                        objRibPg.Name = ObjItem.Value.Name;
                                        ObjItem.Value.Item = objRibPg;

                                        if (ribbon.InvokeRequired)
                                        {
                                            ribbon.Invoke((MethodInvoker)(() => ribbon.Pages.Add((RibbonPage)ObjItem.Value.Item)));
                                        }
                                        else
                                        {
                                            ribbon.Pages.Add((RibbonPage)ObjItem.Value.Item);
                                        }
                                    }
                                    break;
                                case ObjectFactory.MenuTypes.PageGroup:
                                    // Groups are built once as well. The parent entry's Item must
                                    // already be a RibbonPage: a missing key throws
                                    // KeyNotFoundException, and a parent of another type throws
                                    // InvalidCastException. Both are caught by the per-entry
                                    // handler.
                                    if (ObjItem.Value.Item == null)
                                    {

                                        objRibGrp = new RibbonPageGroup();
                                        objRibGrp.Name = ObjItem.Value.MenuID;
                                        objRibGrp.Visible = ObjItem.Value.Visible;
                                        if (Resource.GetString(ObjItem.Value.MenuID) != null)
                                        {
                                            ObjItem.Value.Text = Resource.GetString(ObjItem.Value.MenuID);
                                        }
                                        objRibGrp.Text = ObjItem.Value.Text.Replace("&", "&&");
                                        objRibGrp.Name = ObjItem.Value.Name;
                                        ObjItem.Value.Item = objRibGrp;
                                        // The small caption button in the group's corner is turned
                                        // off for every generated group.
                                        objRibGrp.ShowCaptionButton = false;
                                        submenu = (RibbonPage)MenuItem[ObjItem.Value.ParentMenuID].Item;
                                        submenu.Groups.Add((RibbonPageGroup)ObjItem.Value.Item);
                                    }
                                    break;
                                // Buttons are handled differently from pages and groups. Their
                                // text, Id, images, shortcut and visibility are reapplied on every
                                // call, and the button is linked to its parent again each time.
                                case ObjectFactory.MenuTypes.BarButton:
                                    objBarBtn = null;
                                    if (Resource.GetString(ObjItem.Value.MenuID) != null)
                                    {
                                        ObjItem.Value.Text = Resource.GetString(ObjItem.Value.MenuID);
                                    }
                                    // The ampersand doubling is applied to the stored Text itself,
                                    // which is then used as the button caption below.
                                    ObjItem.Value.Text = ObjItem.Value.Text.Replace("&", "&&");
                                    // An existing button is reused rather than recreated. It still
                                    // gets a fresh Id, and keeps a single ItemClick subscription
                                    // across passes.
                                    if (ObjItem.Value.Item == null)
                                    {
                                        objBarBtn = new BarButtonItem(ribbon.Manager, ObjItem.Value.Text);
                                    }
                                    else
                                    {
                                        objBarBtn = (BarButtonItem)ObjItem.Value.Item;
                                    }
                                    objBarBtn.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
                                    // GetNewItemId returns an Id that is not yet used within the
                                    // ribbon's BarManager, so each pass gives the button a new
                                    // one.
                                    objBarBtn.Id = ribbon.Manager.GetNewItemId();
                                    objBarBtn.ItemClick -= new ItemClickEventHandler(MenuItemClick);
                                    objBarBtn.ItemClick += new ItemClickEventHandler(MenuItemClick);
                                    objBarBtn.Name = ObjItem.Value.MenuID;
                                    objBarBtn.Caption = ObjItem.Value.Text;
                                    // The description comes from the MenuID + "_DES" resource when
                                    // that exists, for example MNU_TICKER_DES. The same text is
                                    // used for both the hint and the description.
                                    if (Resource.GetString(ObjItem.Value.MenuID + "_DES") != null)
                                    {
                                        ObjItem.Value.Decription = Resource.GetString(ObjItem.Value.MenuID + "_DES");
                                    }
                                    objBarBtn.Hint = ObjItem.Value.Decription;
                                    objBarBtn.Description = ObjItem.Value.Decription;
                                    // Image indexes point into m_ImgSmall as filled above, where
                                    // key _0000n sits at index n.
                                    objBarBtn.ImageIndex = ObjItem.Value.ImageIndex;
                                    objBarBtn.ImageIndexDisabled = ObjItem.Value.ImageIndexDisabled;
                                    objBarBtn.LargeImageIndex = ObjItem.Value.LargeImageIndex;
                                    objBarBtn.LargeImageIndexDisabled = ObjItem.Value.LargeImageIndexDisabled;
                                    item = objBarBtn;
                                    // AssignShortcut receives the button by reference as an
                                    // object, together with the entry's shortcut text and MenuID.
                                    AssignShortcut(ObjItem.Value.Shortcut, ObjItem.Value.MenuID, ref item);
                                    // Visible maps to Always or Never, so a hidden entry still
                                    // gets its button and links.
                                    if (ObjItem.Value.Visible)
                                    {
                                        objBarBtn.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                                    }
                                    else
                                    {
                                        objBarBtn.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                                    }
                                    // For MNU_DEBT_MARKETS the entry's Visible flag is replaced by
                                    // the product check for DALVEVIK with code 9 as given.
                                    if (ObjItem.Value.MenuID.Equals("MNU_DEBT_MARKETS"))
                                    {
                                        if (CacheManager.IsProductEnabled("DALVEVIK", "9"))
                                        {
                                            objBarBtn.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                                        }
                                        else
                                        {
                                            objBarBtn.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                                        }
                                    }

                                    // The button is stored on the entry before the parent lookup,
                                    // so it stays recorded even if that lookup throws.
                                    ObjItem.Value.Item = objBarBtn;
                                    // Unlike the sub-menu case, the parent key is used as given,
                                    // with no ToUpper and no ContainsKey check. A missing parent
                                    // throws KeyNotFoundException, and a parent with a null Item
                                    // throws on GetType; both are logged by the per-entry catch.
                                    item = MenuItem[ObjItem.Value.ParentMenuID].Item;
                                    strName = item.GetType().Name;
                                    // The parent's runtime type name is compared with the
                                    // PAGE_GROUP and SUB_ITEM constants. For any other type no
                                    // link is added, but the quick launch step below still runs.
                                    switch (strName)
                                    {
                                        case PAGE_GROUP:
                                            pageGrp = (RibbonPageGroup)item;
                                            // In a page group, PageBeginGrp is passed as the
                                            // link's begin-group flag, which starts a new section
                                            // before this button.
                                            pageGrp.ItemLinks.Add((BarButtonItem)ObjItem.Value.Item, ObjItem.Value.PageBeginGrp);
                                            break;
                                        case SUB_ITEM:
                                            objBarsubItem = (BarSubItem)item;
                                            // A sub-menu parent receives the button as a
                                            // LinkPersistInfo entry, and PageBeginGrp is not used
                                            // on this path.
                                            objBarsubItem.LinksPersistInfo.Add(new LinkPersistInfo((BarButtonItem)ObjItem.Value.Item));
                                            break;
                                    }
                                    // Every button, whether or not it was linked to a parent, is
                                    // passed to CreateQuickLaunch with its QuickAccessMenuIndex.
                                    CreateQuickLaunch((BarButtonItem)ObjItem.Value.Item, ObjItem.Value.QuickAccessMenuIndex);
                                    break;
                                // Sub-menus follow the button path. An existing item is reused,
                                // gets a new Id, has its properties reapplied and is linked to its
                                // parent again on each call.
                                case ObjectFactory.MenuTypes.SubBarItem:
                                    objBarsubItem1 = null;
                                    if (Resource.GetString(ObjItem.Value.MenuID) != null)
                                    {
                                        ObjItem.Value.Text = Resource.GetString(ObjItem.Value.MenuID);
                                    }
                                    ObjItem.Value.Text = ObjItem.Value.Text.Replace("&", "&&");
                                    if (ObjItem.Value.Item == null)
                                    {
                                        // The new sub-menu is bound to the same BarManager as the
                                        // buttons, with the localized, ampersand-doubled text as
                                        // its caption.
                                        objBarsubItem1 = new BarSubItem(ribbon.Manager, ObjItem.Value.Text);
                                    }
                                    else
                                    {
                                        objBarsubItem1 = (BarSubItem)ObjItem.Value.Item;
                                    }
                                    objBarsubItem1.Id = ribbon.Manager.GetNewItemId();
                                    objBarsubItem1.Name = ObjItem.Value.MenuID;
                                    objBarsubItem1.Description = ObjItem.Value.Decription;
                                    item = objBarsubItem1;
                                    AssignShortcut(ObjItem.Value.Shortcut, ObjItem.Value.MenuID, ref item);
                                    if (ObjItem.Value.Visible)
                                    {
                                        objBarsubItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                                    }
                                    else
                                    {
                                        objBarsubItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                                    }
                                    // Sub-menu icons use the same m_ImgSmall indexes as the
                                    // buttons.
                                    objBarsubItem1.ImageIndex = ObjItem.Value.ImageIndex;
                                    objBarsubItem1.ImageIndexDisabled = ObjItem.Value.ImageIndexDisabled;
                                    objBarsubItem1.LargeImageIndex = ObjItem.Value.LargeImageIndex;
                                    objBarsubItem1.LargeImageIndexDisabled = ObjItem.Value.LargeImageIndexDisabled;

                                    objBarsubItem1.Caption = ObjItem.Value.Text;
                                    if (Resource.GetString(ObjItem.Value.MenuID + "_DES") != null)
                                    {
                                        ObjItem.Value.Decription = Resource.GetString(ObjItem.Value.MenuID + "_DES");
                                    }
                                    objBarsubItem1.Hint = ObjItem.Value.Decription;
                                    ObjItem.Value.Item = objBarsubItem1;

                                    // The parent key is upper-cased and checked first. A sub-menu
                                    // whose parent is missing is left unlinked without an
                                    // exception, but its Item is still stored.
                                    if (MenuItem.ContainsKey(ObjItem.Value.ParentMenuID.ToUpper()))
                                    {
                                        item = MenuItem[ObjItem.Value.ParentMenuID.ToUpper()].Item;
                                        strName = item.GetType().Name;
                                        switch (strName)
                                        {
                                            case PAGE_GROUP:
                                                parentObject1 = (RibbonPageGroup)item;
                                                parentObject1.ItemLinks.Add((BarSubItem)ObjItem.Value.Item, ObjItem.Value.PageBeginGrp);
                                                // The two user-defined list menus are filled by
                                                // CreateWorkspaceListMenu and
                                                // CreateMarketwatchListMenu, each passed the value
                                                // 78 as it stands.
                                                if (ObjItem.Value.MenuID.Equals("MNU_USER_DEFINED_WORKSPACE"))
                                                {
                                                    CreateWorkspaceListMenu((BarSubItem)ObjItem.Value.Item, 78);
                                                }
                                                if (ObjItem.Value.MenuID.Equals("MNU_USER_DEFINED_MARKETS"))
                                                {
                                                    CreateMarketwatchListMenu((BarSubItem)ObjItem.Value.Item, 78);
                                                }
                                                break;
                                            case SUB_ITEM:
                                                objsubBarsubItem = (BarSubItem)item;
                                                objsubBarsubItem.LinksPersistInfo.Add(new LinkPersistInfo((BarSubItem)ObjItem.Value.Item));
                                                // On this path the list-menu builders receive the
                                                // parent sub-menu objsubBarsubItem, whereas the
                                                // page-group path passes the new sub-item.
                                                if (ObjItem.Value.MenuID.Equals("MNU_USER_DEFINED_WORKSPACE"))
                                                {
                                                    CreateWorkspaceListMenu(objsubBarsubItem, 78);
                                                }
                                                if (ObjItem.Value.MenuID.Equals("MNU_USER_DEFINED_MARKETS"))
                                                {
                                                    CreateMarketwatchListMenu(objsubBarsubItem, 78);
                                                }
                                                break;
                                        }
                                    }
                                    // Only for the entry keyed MNU_NIFTY_MARKET_WATCH, one button
                                    // is generated for each key of SectorInstrumentList and linked
                                    // under this sub-menu. For example, a sector key "BANK" gives
                                    // MenuID "MNU_BANK", Name "mnuBANK" and the caption "BANK".
                                    if (ObjItem.Key == "MNU_NIFTY_MARKET_WATCH")
                                    {
                                        foreach (KeyValuePair<string, List<string>> kvp in CacheManager.SectorInstrumentList)
                                        {
                                            // The generated FenbeNorMenuMaster entries are held
                                            // only by these locals and by the ribbon links.
                                            // MenuItem is not changed while it is being
                                            // enumerated, which would throw.
                                            itemnew = new FenbeNorMenuMaster();
                                            itemnew.Decription = "Click to Sector";
                                            itemnew.DisplayString = null;
                                            itemnew.Enable = true;
                                            // Every sector button gets FunctionName NIFTY_CLICK
                                            // and ImageIndex 21. Its clicks go to MenuItemClick,
                                            // like those of the configured buttons.
                                            itemnew.FunctionName = "NIFTY_CLICK";
                                            itemnew.ImageIndex = 21;
                                            itemnew.ImageIndexDisabled = -1;
                                            itemnew.Item = null;
                                            itemnew.LargeImageIndex = -1;
                                            itemnew.LargeImageIndexDisabled = -1;
                                            itemnew.MenuID = "MNU_" + kvp.Key;
                                            itemnew.MenuType = ObjectFactory.MenuTypes.BarButton;
                                            itemnew.Name = "mnu" + kvp.Key;
                                            itemnew.PageBeginGrp = false;
                                            // ParentMenuID is this sub-menu's MenuID, which is the
                                            // key used for the parent lookup below.
                                            itemnew.ParentMenuID = ObjItem.Value.MenuID;
                                            itemnew.QuickAccessMenuIndex = -1;
                                            itemnew.SNo = "31";
                                            itemnew.Shortcut = null;
                                            itemnew.Text = kvp.Key;
                                            itemnew.Visible = true;

                                            FenbenorItem = itemnew;
                                            // A fresh entry always has a null Item, so the branch
                                            // below creates a BarButtonItem bound to
                                            // ribbon.Manager. That item replaces this
                                            // parameterless one.
                                            currItem = new BarButtonItem();

                                            if (FenbenorItem.Item == null)
                                            {
                                                currItem = new BarButtonItem(ribbon.Manager, FenbenorItem.Text);
                                            }
                                            else
                                            {
                                                currItem = (BarButtonItem)FenbenorItem.Item;
                                            }
                                            ((BarItem)currItem).PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
                                            ((BarItem)currItem).Id = ribbon.Manager.GetNewItemId();
                                            ((BarItem)currItem).ItemClick += new ItemClickEventHandler(MenuItemClick);
                                            ((BarItem)currItem).Name = FenbenorItem.MenuID;
                                            ((BarItem)currItem).Caption = FenbenorItem.Text;
                                            ((BarItem)currItem).Hint = FenbenorItem.Decription;
                                            ((BarItem)currItem).Description = FenbenorItem.Decription;
                                            ((BarItem)currItem).ImageIndex = FenbenorItem.ImageIndex;
                                            ((BarItem)currItem).ImageIndexDisabled = FenbenorItem.ImageIndexDisabled;
                                            ((BarItem)currItem).LargeImageIndex = FenbenorItem.LargeImageIndex;
                                            ((BarItem)currItem).LargeImageIndexDisabled = FenbenorItem.LargeImageIndexDisabled;
                                            item = currItem;

                                            // Generated entries set Visible to true, so sector
                                            // buttons are always shown.
                                            if (FenbenorItem.Visible)
                                            {
                                                ((BarItem)currItem).Visibility = BarItemVisibility.Always;
                                            }
                                            else
                                            {
                                                ((BarItem)currItem).Visibility = BarItemVisibility.Never;
                                            }

                                            FenbenorItem.Item = currItem;
                                            // The parent Item is the BarSubItem stored on the
                                            // NIFTY entry above. The link is added by whichever
                                            // case matches its type name.
                                            item = MenuItem[FenbenorItem.ParentMenuID].Item;
                                            strName = item.GetType().Name;
                                            switch (strName)
                                            {
                                                case PAGE_GROUP:
                                                    Headerparrent = (RibbonPageGroup)item;
                                                    Headerparrent.ItemLinks.Add((BarButtonItem)FenbenorItem.Item, FenbenorItem.PageBeginGrp);

                                                    break;
                                                case SUB_ITEM:
                                                    ParentMenuTh = (BarSubItem)item;
                                                    ParentMenuTh.LinksPersistInfo.Add(new LinkPersistInfo((BarButtonItem)FenbenorItem.Item));

                                                    break;
                                            }
                                        }
                                    }
                                    break;
                                // Separator entries create no ribbon object here.
                                case ObjectFactory.MenuTypes.SeperatorItem:
                                    break;
                            }

                        }
                        catch (Exception ex)
                        {
                            Log4FenbeNor.LogError(ex.ToString() + " : " + ObjItem.Value.ParentMenuID);
                        }
                    }
                    // EndInit closes the batch started before the loop, so all pages, groups and
                    // links take effect together. It is skipped if the ribbon has been disposed in
                    // the meantime.
                    if (ribbon != null && !ribbon.IsDisposed)
                        this.ribbon.EndInit();
                    // ApplyProductBasedMenu runs after EndInit, on the finished ribbon.
                    CacheManager.ApplyProductBasedMenu();
                }
                // Everything below runs once, on the UI thread, after the menu is built. An empty
                // or null MTAS value is logged as the literal text "null".
                FenbeNor.Utilities.Log4FenbeNor.LogInformation("IsMTASAllowed = " + (string.IsNullOrEmpty(CacheManager.UserContext.IsMTASAllowed) ? "null" : CacheManager.UserContext.IsMTASAllowed));
                // Only "Y", in either case, turns MTAS on. Any other value, including null or
                // empty, turns it off. The flag and the menu groups are set on every call either
                // way.
                if (!string.IsNullOrEmpty(CacheManager.UserContext.IsMTASAllowed) && CacheManager.UserContext.IsMTASAllowed.ToUpper() == "Y")
                {
                    MTAS_ENABLED_USER = true;
                    MtasMenuGroupsEnabled(true);
                }
                else
                {
                    MTAS_ENABLED_USER = false;
                    MtasMenuGroupsEnabled(false);
                }
                // Both strategy flags are reset first, so after a call they are true only when the
                // matching CSE product code is enabled at that moment. Code 5 sets
                // IsStrategyAllowed and code 13 sets IsStrategyOrderAllowed.
                FenbeNor.Strategies.CacheManager.CacheManager.IsStrategyAllowed = false;
                FenbeNor.Strategies.CacheManager.CacheManager.IsStrategyOrderAllowed = false;
                if (CacheManager.IsProductEnabled("CSE", "5"))
                {
                    FenbeNor.Strategies.CacheManager.CacheManager.IsStrategyAllowed = true;
                }
                if (CacheManager.IsProductEnabled("CSE", "13"))
                {
                    FenbeNor.Strategies.CacheManager.CacheManager.IsStrategyOrderAllowed = true;
                }
                // The strategy group is only disabled here and is never re-enabled. The null
                // checks cover menu data that defines no Analysis page or no mnuStrategy group.
                if (!FenbeNor.Strategies.CacheManager.CacheManager.IsStrategyAllowed && ribbon.Pages["Analysis"] != null && ribbon.Pages["Analysis"].Groups["mnuStrategy"] != null)
                {
                    ribbon.Pages["Analysis"].Groups["mnuStrategy"].Enabled = false;
                }
                // The log line records the user set from UserCode at the start of the method,
                // along with both strategy flags.
                Log4FenbeNor.LogInformation(string.Format("Strategy for user {0} IsStrategyAllowed={1} IsStrategyOrderAllowed={2}", CacheManager.LoggedInUser, FenbeNor.Strategies.CacheManager.CacheManager.IsStrategyAllowed, FenbeNor.Strategies.CacheManager.CacheManager.IsStrategyOrderAllowed));
                // MNU_TICKER and MNU_ROLLING_TICKER are switched as a pair. SimpleTicker enables
                // and shows the plain ticker and hides the rolling one; any other TickerType does
                // the opposite. Each item is null-checked, so menu data without one of them is
                // still handled.
                if (CacheManager.ApplicationSettings.TickerType == (int)TickerType.SimpleTicker)
                {
                    if (ribbon.Items["MNU_TICKER"] != null)
                    {
                        ribbon.Items["MNU_TICKER"].Enabled = true;
                        ribbon.Items["MNU_TICKER"].Visibility = BarItemVisibility.Always;
                    }
                    if (ribbon.Items["MNU_ROLLING_TICKER"] != null)
                    {
                        ribbon.Items["MNU_ROLLING_TICKER"].Enabled = false;
                        ribbon.Items["MNU_ROLLING_TICKER"].Visibility = BarItemVisibility.Never;
                    }
                }
                else
                {
                    if (ribbon.Items["MNU_TICKER"] != null)
                    {
                        ribbon.Items["MNU_TICKER"].Enabled = false;
                        ribbon.Items["MNU_TICKER"].Visibility = BarItemVisibility.Never;
                    }
                    if (ribbon.Items["MNU_ROLLING_TICKER"] != null)
                    {
                        ribbon.Items["MNU_ROLLING_TICKER"].Enabled = true;
                        ribbon.Items["MNU_ROLLING_TICKER"].Visibility = BarItemVisibility.Always;
                    }
                }

                // MNU_WHATSNEW is hidden when the startup product review is off. Nothing here
                // makes it visible when the setting is on.
                if (!CacheManager.ApplicationSettings.ShowProductReviewAtStartup)
                {
                    if (ribbon.Items["MNU_WHATSNEW"] != null)
                    {
                        ribbon.Items["MNU_WHATSNEW"].Visibility = BarItemVisibility.Never;
                    }
                }

                // Each market menu is disabled and hidden when its instrument key list is null or
                // empty. When keys are present, the item keeps the state set by the menu data and
                // the product pass above.
                if (CacheManager.SMEInstrumentMasterKeys == null || CacheManager.SMEInstrumentMasterKeys.Count == 0)
                {
                    if (ribbon.Items["MNU_SME_MARKETS"] != null)
                    {
                        ribbon.Items["MNU_SME_MARKETS"].Enabled = false;
                        ribbon.Items["MNU_SME_MARKETS"].Visibility = BarItemVisibility.Never;
                    }
                }
                // Same rule for the SPOT market menu and its key list.
                if (CacheManager.SPOTInstrumentMasterKeys == null || CacheManager.SPOTInstrumentMasterKeys.Count == 0)
                {
                    if (ribbon.Items["MNU_SPOT_MARKETS"] != null)
                    {
                        ribbon.Items["MNU_SPOT_MARKETS"].Enabled = false;
                        ribbon.Items["MNU_SPOT_MARKETS"].Visibility = BarItemVisibility.Never;
                    }
                }
                // Same rule for the ATB market menu and its key list.
                if (CacheManager.ATBInstrumentMasterKeys == null || CacheManager.ATBInstrumentMasterKeys.Count == 0)
                {
                    if (ribbon.Items["MNU_ATB_MARKETS"] != null)
                    {
                        ribbon.Items["MNU_ATB_MARKETS"].Enabled = false;
                        ribbon.Items["MNU_ATB_MARKETS"].Visibility = BarItemVisibility.Never;
                    }
                }

                // Dealer status switches four market-maker items together. For an MM dealer all
                // four are enabled and shown; otherwise all four are disabled and hidden. Each
                // item is null-checked separately.
                if (CacheManager.IsMMDealer)
                {
                    if (ribbon.Items["MNU_MMORDERENTRY"] != null)
                    { ribbon.Items["MNU_MMORDERENTRY"].Enabled = true; ribbon.Items["MNU_MMORDERENTRY"].Visibility = BarItemVisibility.Always; }

                    if (ribbon.Items["MNU_QUERYORDERBOOK_MM"] != null)
                    { ribbon.Items["MNU_QUERYORDERBOOK_MM"].Enabled = true; ribbon.Items["MNU_QUERYORDERBOOK_MM"].Visibility = BarItemVisibility.Always; }

                    if (ribbon.Items["MNU_QUERYTRADEBOOK_MM"] != null)
                    { ribbon.Items["MNU_QUERYTRADEBOOK_MM"].Enabled = true; ribbon.Items["MNU_QUERYTRADEBOOK_MM"].Visibility = BarItemVisibility.Always; }

                    if (ribbon.Items["MNU_MM_REPORT"] != null)
                    { ribbon.Items["MNU_MM_REPORT"].Enabled = true; ribbon.Items["MNU_MM_REPORT"].Visibility = BarItemVisibility.Always; }
                }
                else
                {
                    if (ribbon.Items["MNU_MMORDERENTRY"] != null)
                    { ribbon.Items["MNU_MMORDERENTRY"].Enabled = false; ribbon.Items["MNU_MMORDERENTRY"].Visibility = BarItemVisibility.Never; }

                    if (ribbon.Items["MNU_QUERYORDERBOOK_MM"] != null)
                    { ribbon.Items["MNU_QUERYORDERBOOK_MM"].Enabled = false; ribbon.Items["MNU_QUERYORDERBOOK_MM"].Visibility = BarItemVisibility.Never; }

                    if (ribbon.Items["MNU_QUERYTRADEBOOK_MM"] != null)
                    { ribbon.Items["MNU_QUERYTRADEBOOK_MM"].Enabled = false; ribbon.Items["MNU_QUERYTRADEBOOK_MM"].Visibility = BarItemVisibility.Never; }

                    if (ribbon.Items["MNU_MM_REPORT"] != null)
                    { ribbon.Items["MNU_MM_REPORT"].Enabled = false; ribbon.Items["MNU_MM_REPORT"].Visibility = BarItemVisibility.Never; }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
    }
}
