/*
 * Shows an order-book strip: buy and sell depth grids, a trade history grid, a depth header and
 * order entry parts, all placed in one layout control. Bid and offer rows sit in thread-safe
 * binding lists, and trade rows sit in a plain binding list. The constructors read application
 * settings and call SubscribeEvents before any instrument is applied. When the cached exchange
 * list holds a "CSE" entry, they also set the BBO depth font on the Details group. The row-added
 * handlers and the visibility and focus routines keep _marketDepthBidItem and
 * _marketDepthOfferItem pointing at the selected row of each grid, or at its first row when
 * nothing is selected.
 */
#region Using directives

using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory;
using MarketDetails = FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.BaseControls.Controls;
using System.Linq.Expressions;
using System.IO;

//Dapfor.Net.Contrib.dll
using Dapfor.Net.Ui;
using Dapfor.Net.Data;
using DevExpress.XtraEditors;

using FenbeNor.Interfaces;
using FenbeNor.ResourceManager;

using DevExpress.XtraTab;//XtraTabPage

using DevExpress.XtraEditors.Controls;


#endregion

namespace FenbeNor.BaseUI.Common {
    public partial class StripMarketDepth : XtraUserControl, IPersistentWidget {
        // Sub items for context menu construction
        private const string SUB_ITEM = "BarSubItem";
        private const string BUTTON_ITEM = "BarButtonItem";
        /// <summary>
        /// Upper bound of order books; it is built into MAX_DEPTH_MSG, so the message ends with
        /// "(100)" at this value.
        /// </summary>
        private const int MAX_DEPTHS = 100;
        public event OperationCompeled OperationCompleted;
        public event ScriptOperations ScriptEvent;
        public event DevExpress.XtraBars.ItemClickEventHandler DepthInstrumentDetailsClicked;
        public event DevExpress.XtraBars.ItemClickEventHandler TransactionOrderClicked;
        public event MarketWatchScriptLoad UnLoadScripts;
        public event DevExpress.XtraBars.ItemClickEventHandler FireMenuClicked;
        /// <summary>
        /// These private getters return the event's current delegate, which is null while nothing
        /// is subscribed, so a caller has to check it before invoking.
        /// </summary>
        private OperationCompeled OperationCompletedHandlers { get { return OperationCompleted; } }
        private ScriptOperations ScriptEventHandlers { get { return ScriptEvent; } }
        private DevExpress.XtraBars.ItemClickEventHandler DepthInstrumentDetailsClickedHandlers { get { return DepthInstrumentDetailsClicked; } }
        private DevExpress.XtraBars.ItemClickEventHandler TransactionOrderClickedHandlers { get { return TransactionOrderClicked; } }
        private MarketWatchScriptLoad UnLoadScriptsHandlers { get { return UnLoadScripts; } }
        private DevExpress.XtraBars.ItemClickEventHandler FireMenuClickedHandlers { get { return FireMenuClicked; } }
        private QuickOrderEntryProcess QuickOrderEntryHandlers { get { return OnQuickOrderEntry; } }
        /// <summary>
        /// Write-only; it replaces the same _insItem that the instrument constructor sets, and it
        /// applies none of the board-type handling done there.
        /// </summary>
        public InstrumentMaster ActiveInstrumentMaster {

            set { _insItem = value; }
        }

        public MarketDepthDetails MarketDepthDetails_StripMarketDepth {
            get { return this.marketDepthDetails1; }
        }
        public bool IsSplitDepth {
            get { return _isSplitDepth; }
        }

        #region ** Ver 1.0.01 **
        public event QuickOrderEntryProcess OnQuickOrderEntry;
        /// <summary>
        /// Write-only pass-through to the header control's own FireRefreshEvent.
        /// </summary>
        public bool FireRefreshEvent
        {
            set { this.nMarketDepthHeader.FireRefreshEvent = value; }
        }
        #endregion

        /// <summary>
        /// Bid and offer rows use Dapfor's thread-safe binding lists; trade history at the next
        /// declaration uses a plain BindingList.
        /// </summary>
        private Dapfor.Net.Data.ThreadSafeBindingList<MarketDetails.BidPriceInfo> BidInfo = new Dapfor.Net.Data.ThreadSafeBindingList<MarketDetails.BidPriceInfo>();
        private Dapfor.Net.Data.ThreadSafeBindingList<MarketDetails.OfferPriceInfo> OfferInfo = new Dapfor.Net.Data.ThreadSafeBindingList<MarketDetails.OfferPriceInfo>();

        private BindingList<MarketDetails.TradeInfo> ObjHistory = new BindingList<MarketDetails.TradeInfo>();

        // ObjPopupMenu is a context menu for Market Depth/Orders/Trade Tabs
        private TxPopupMenu objPopupMenu;
        // ObjMenuManager is a Menu manager object, to create context menu and add context menu items to it
        private TxBarManager ObjMenuManager;

        /// <summary>
        /// Built once when the object is created, from the constant, e.g. "You have exceeded
        /// maximum Order books allowed (100)".
        /// </summary>
        private string MAX_DEPTH_MSG = "You have exceeded maximum Order books allowed (" + MAX_DEPTHS.ToString() + ")";
        /// <summary>
        /// Field initializers run before the constructor body, so this title comes from the cache
        /// before InitializeComponent is called.
        /// </summary>
        private string MAX_DEPTH_MSG_TITLE = FenbeNor.CacheManager.CacheManager.GetPanelTile("MarketDepth");

        //Variables storing instanceof grid Row objects 
        //It is changed inside sell/buy row added events
        private MarketDetails.BidPriceInfo _marketDepthBidItem = null;
        private MarketDetails.OfferPriceInfo _marketDepthOfferItem = null;

        public nMarketDepthHeader MarketDepthHeader
        {
            get { return this.nMarketDepthHeader; }
            set { this.nMarketDepthHeader = value; }
        }

        public bool SubscribeScriptOnLoad
        {
            get { return _subscribeScriptOnLoad; }
            set { _subscribeScriptOnLoad = value; }
        }

        private bool blSelected = false;
        string Exchange;
        string Symbol;
        InstrumentMaster _insItem = null;

        /// <summary>
        /// The constructor sets this to a new GUID plus ".xml", so each instance gets its own file
        /// name.
        /// </summary>
        string _internalLayoutFileName = string.Empty;

        Row _rowMenuOrderEntry;
        Row _rowBuyOrderEntry;
        Row _rowSellOrderEntry;

        private int intInstrumentSelected = 0;
        private int intInstrumentFound = 0;

        /// <summary>
        /// Set to true only around the RestoreLayoutFromXml call in RestoreLayout.
        /// </summary>
        private bool _internalLayooutLoad = false;

        private int _detailHeight = 100;
        private int _detailWidth = 480;

        private bool _isIntegratedOrderEntry = false;
        /// <summary>
        /// Copied from ApplicationSettings.ShowSplitDepth in the constructor and exposed read-only
        /// through IsSplitDepth.
        /// </summary>
        private bool _isSplitDepth = false;

        private string _grpDetailsText = "Details";

        /// <summary>
        /// Defaults to true until a caller sets SubscribeScriptOnLoad.
        /// </summary>
        private bool _subscribeScriptOnLoad = true;

        private string _uiMode;
        private string _syncLink;

        private System.ComponentModel.IContainer components;
        private TxTabStripControl tabStripDepth;
        private XtraTabPage pageDefault;
        private TxLayoutControl layMain;
        private DevExpress.XtraLayout.LayoutControlGroup layMainGroup;
        private DevExpress.XtraLayout.LayoutControlGroup lcGrpDetails;
        private DepthOrderEntry depthOrderEntry;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup lcGrpOrderEntry;
        private TxGrid grdBuy;
        private TxGrid grdSell;
        private nMarketDepthHeader nMarketDepthHeader;
        private DevExpress.XtraLayout.LayoutControlItem layScript;
        private TxNavBar txNavBar;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private TxGrid grdHistroy;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private TxPopupMenu txContextMenu;
        private TxBarManager txBarMenuManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.Utils.ImageCollection contextImageCollection;
        private MarketDepthDetails marketDepthDetails1;
        private DevExpress.XtraLayout.LayoutControlItem lcMDD;
        private QuickOrderEntryHeader OrderEntryHeader;
        private DevExpress.XtraLayout.LayoutControlItem layOEHeader;
        private DevExpress.XtraLayout.LayoutControlGroup layGroupOEHeader;
        private TxLabelNumericControl lblTotalBuyQty;
        private DevExpress.XtraLayout.LayoutControlItem lcTotalBuyQty;
        private TxLabelNumericControl lblTotalSellQty;
        private DevExpress.XtraLayout.LayoutControlItem lcTotalSellQty;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem;

        /// <summary>
        /// InitializeComponent must run first, because the steps below use lcGrpDetails,
        /// tabStripDepth and the header control that it creates.
        /// </summary>
        public StripMarketDepth(bool IsIntegratedOrderEntry = false)
        {
            InitializeComponent();

            if (!DesignMode) {

                _isIntegratedOrderEntry = IsIntegratedOrderEntry;
                // The setting is read once here, so a later change to ShowSplitDepth does not
                // reach an existing instance.
                _isSplitDepth = FenbeNor.CacheManager.CacheManager.ApplicationSettings.ShowSplitDepth;
                _insItem = null;
                _internalLayoutFileName = Guid.NewGuid().ToString() + ".xml";                

                lcGrpDetails.Text = _grpDetailsText;

                //Subscribe events
                SubscribeEvents();

                // This runs after SubscribeEvents, so it sees the controls with their handlers
                // already attached.
                EnableDisableRemoveAllButton();
                

                //setting font size to Details label in order book

                bool isCSE = false;
                // isCSE is true only when exactly one exchange has DisplayString "CSE". With no
                // match or with two matches, Single throws and the catch yields false. A null
                // DisplayString throws inside Equals and also yields false. For example, the list
                // {CSE, XYZ} gives true, and {XYZ} gives false.
                try { isCSE = (FenbeNor.CacheManager.CacheManager.Exchange != null && FenbeNor.CacheManager.CacheManager.Exchange.Count >= 1) ? (from e in FenbeNor.CacheManager.CacheManager.Exchange.Where(e => e.DisplayString.Equals("CSE")) select true).Single() : false; }
                catch (Exception) { isCSE = false; }

                if (isCSE)
                {
                    //Setting settings for "Details" label
                    lcGrpDetails.AppearanceGroup.Options.UseFont = true;
                    lcGrpDetails.AppearanceGroup.Font = FenbeNor.CacheManager.CacheManager.ApplicationSettings.BBODepthFont;
                    //Setting settings for tab-control labels
                    foreach (XtraTabPage item in this.tabStripDepth.TabPages)
                        item.Appearance.Header.Font = FenbeNor.CacheManager.CacheManager.ApplicationSettings.BBODepthFont;
                }

            }
            
        }
        

        /// <summary>
        /// The chained constructor runs in full first, so settings, event subscription and the CSE
        /// font are already applied before the instrument is handled.
        /// </summary>
        public StripMarketDepth(InstrumentMaster ObjItems, bool IsIntegratedOrderEntry = false) : this(IsIntegratedOrderEntry)
        {
            // With a null instrument, _insItem stays null as set by the chained constructor, and
            // the combo keeps its default source.
            if (ObjItems != null)
            {
                _insItem = ObjItems;

                // For board types "SM", "SP" and "AT", the script combo is bound to
                // GetStockBindingItems for the instrument's exchange product, "A" and its board
                // type. The script selector is then disabled, so the user cannot pick a different
                // script there.
                if (_insItem.StockItemData.BoardType == "SM" || _insItem.StockItemData.BoardType == "SP" || _insItem.StockItemData.BoardType == "AT")
                {
                    (this.nMarketDepthHeader.ScriptCombo).DataSource = FenbeNor.CacheManager.CacheManager.GetStockBindingItems(_insItem.StockItemData.Exchange_Product, "A", _insItem.StockItemData.BoardType);
                    (this.nMarketDepthHeader.ScriptSelect as Control).Enabled = false;
                }
            }

            //Setting settings for "Details" label
            bool isCSE = false;
            // Same single-"CSE" rule as in the first constructor; here it sets only the
            // Details-group font.
            try { isCSE = (FenbeNor.CacheManager.CacheManager.Exchange != null && FenbeNor.CacheManager.CacheManager.Exchange.Count >= 1) ? (from e in FenbeNor.CacheManager.CacheManager.Exchange.Where(e => e.DisplayString.Equals("CSE")) select true).Single() : false; }
            catch (Exception) { isCSE = false; }

            if (isCSE)
            {
                //Setting settings for "Details" label
                lcGrpDetails.AppearanceGroup.Options.UseFont = true;
                lcGrpDetails.AppearanceGroup.Font = FenbeNor.CacheManager.CacheManager.ApplicationSettings.BBODepthFont;
            }
        }

        /// <summary>
        /// A missing file leaves the layout unchanged. An exception during the restore is logged,
        /// not rethrown, so callers get no failure signal.
        /// </summary>
        public void RestoreLayout(string FileName)
        {
            try
            {
                if (System.IO.File.Exists(FileName))
                {
                    // _internalLayooutLoad is raised for the duration of the restore call.
                    _internalLayooutLoad = true;
                    this.layMain.RestoreLayoutFromXml(FileName);
                    _internalLayooutLoad = false;
                }
            }
            catch (Exception f)
            {
                Log4FenbeNor.LogError(f.ToString());
            }
        }

        /// <summary>
        /// The base call runs first, so normal VisibleChanged subscribers are notified before the
        /// grids are adjusted. The rest runs only when the control becomes visible.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (base.Visible)
            {

                // Each grid is handled on its own: the first selected row, or row 0 when nothing
                // is selected, is deselected and reselected, scrolled into view and cached. For
                // example, with bid rows A, B and C and B selected, the bid cache becomes B's
                // BidPriceInfo; with no selection it becomes A's.
                if (grdBuy.Rows.Count > 0)
                {
                    List<Row> selectedRows = (new List<Row>(grdBuy.Selection));
                    if (selectedRows.Count <= 0)
                    {
                        // Setting Selected to false and then true reapplies the selection even
                        // when the row is already selected.
                        grdBuy.Rows[0].Selected = false;
                        grdBuy.Rows[0].Selected = true;
                        grdBuy.Rows[0].EnsureVisible();

                        // A row with no data object leaves the cached item as it was.
                        if (grdBuy.Rows[0].DataObject != null)
                        {
                            _marketDepthBidItem = ((MarketDetails.BidPriceInfo)(grdBuy.Rows[0].DataObject));
                        }
                    }
                    else
                    {
                        selectedRows[0].Selected = false;
                        selectedRows[0].Selected = true;
                        selectedRows[0].EnsureVisible();
                        if (selectedRows[0].DataObject != null)
                        {
                            _marketDepthBidItem = ((MarketDetails.BidPriceInfo)(selectedRows[0].DataObject));
                        }
                    }

                    selectedRows = null;
                }

                // The sell grid is processed even when the buy grid is empty; an empty grid is
                // skipped and its cached offer item keeps its old value.
                if (grdSell.Rows.Count > 0)
                {
                    List<Row> selectedRows = (new List<Row>(grdSell.Selection));
                    if (selectedRows.Count <= 0)
                    {
                        grdSell.Rows[0].Selected = false;
                        grdSell.Rows[0].Selected = true;
                        grdSell.Rows[0].EnsureVisible();
                        if (grdSell.Rows[0].DataObject != null)
                        {
                            _marketDepthOfferItem = (MarketDetails.OfferPriceInfo)(grdSell.Rows[0].DataObject);
                        }
                    }
                    else
                    {
                        selectedRows[0].Selected = false;
                        selectedRows[0].Selected = true;
                        selectedRows[0].EnsureVisible();
                        if (selectedRows[0].DataObject != null)
                        {
                            _marketDepthOfferItem = (MarketDetails.OfferPriceInfo)(selectedRows[0].DataObject);
                        }
                    }

                    selectedRows = null;
                }
            }
        }

        /// <summary>
        /// Focus is passed to the header's script combo only while this control is visible.
        /// </summary>
        public void SetFocusToScript()
        {
            if (this.Visible)
            {
                this.nMarketDepthHeader.ScriptCombo.SetFocusToScript();
            }
        }

        /// <summary>
        /// Unlike OnVisibleChanged, this handler does not change the selection. It only scrolls to
        /// the selected row, or to row 0, and recaches the offer item from it.
        /// </summary>
        private void grdSell_RowAdded(object sender, GridRowEventArgs e)
        {
            if (grdSell.Rows.Count > 0)
            {
                List<Row> selectedRows = (new List<Row>(grdSell.Selection));
                if (selectedRows.Count <= 0)
                {
                    grdSell.Rows[0].EnsureVisible();
                    if (grdSell.Rows[0].DataObject != null)
                    {
                        // The cached offer item is the top row while none is selected.
                        _marketDepthOfferItem = (MarketDetails.OfferPriceInfo)(grdSell.Rows[0].DataObject);
                    }
                }
                else
                {
                    selectedRows[0].EnsureVisible();
                    if (selectedRows[0].DataObject != null)
                    {
                        _marketDepthOfferItem = (MarketDetails.OfferPriceInfo)(selectedRows[0].DataObject);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors grdSell_RowAdded for the bid side. After each added row, the cached bid item
        /// follows the current selection, or the top row when there is none.
        /// </summary>
        private void grdBuy_RowAdded(object sender, GridRowEventArgs e)
        {
            if (grdBuy.Rows.Count > 0)
            {
                List<Row> selectedRows = (new List<Row>(grdBuy.Selection));
                if (selectedRows.Count <= 0)
                {
                    grdBuy.Rows[0].EnsureVisible();
                    if (grdBuy.Rows[0].DataObject != null)
                    {
                        // The cached bid item is the top row while none is selected.
                        _marketDepthBidItem = (MarketDetails.BidPriceInfo)(grdBuy.Rows[0].DataObject);
                    }
                }
                else
                {
                    selectedRows[0].EnsureVisible();
                    if (selectedRows[0].DataObject != null)
                    {
                        _marketDepthBidItem = (MarketDetails.BidPriceInfo)(selectedRows[0].DataObject);
                    }
                }
                selectedRows = null;
            }
        }

        /// <summary>
        /// Each tab's Tag is split on '|', and its first field is compared to UID. For example, a
        /// Tag of "ABC|X" matches UID "ABC". The first matching tab becomes the selected tab as a
        /// side effect.
        /// </summary>
        public bool IsSymbolFound(string UID)
        {
            bool blIsFound = false;
            try
            {
                string[] fields;
                foreach (XtraTabPage item in this.tabStripDepth.TabPages)
                {
                    // A tab with a null Tag throws here; the catch logs it, and the method returns
                    // false even if a later tab would have matched.
                    fields = (((Control)item).Tag).ToString().Split('|');
                    if (fields.Length > 0 && fields[0] == UID)
                    {
                        blIsFound = true;
                        tabStripDepth.SelectedTabPage = item;
                        break;
                    }
                }
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
            return blIsFound;
        }

        /// <summary>
        /// Only scrolls rows into view, without changing selection or cached items. The buy grid
        /// takes priority, and the sell grid is used only when the buy grid has no rows.
        /// </summary>
        public void ActivateControls()
        {
            try
            {
                if (grdBuy.Rows.Count > 0)
                {
                    List<Row> selectedRows = (new List<Row>(grdBuy.Selection));
                    if (selectedRows.Count <= 0)
                    {
                        grdBuy.Rows[0].EnsureVisible();
                    }
                    else
                    {
                        selectedRows[0].EnsureVisible();
                    }
                    selectedRows = null;
                }
                else if (grdSell.Rows.Count > 0)
                {
                    List<Row> selectedRows = (new List<Row>(grdSell.Selection));
                    if (selectedRows.Count <= 0)
                    {
                        grdSell.Rows[0].EnsureVisible();
                    }
                    else
                    {
                        selectedRows[0].EnsureVisible();
                    }
                    selectedRows = null;
                }
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }

        /// <summary>
        /// Applies the same reselect, scroll and cache steps as OnVisibleChanged, but only while
        /// the control is visible. Any exception is logged and not rethrown.
        /// </summary>
        private void UpdateFocusToGrid()
        {
            try
            {
                if (this.Visible)
                {
                    // Buy and sell are handled on their own, so an empty buy grid does not stop
                    // the sell grid from being refreshed.
                    if (grdBuy.Rows.Count > 0)
                    {
                        List<Row> selectedRows = (new List<Row>(grdBuy.Selection));
                        if (selectedRows.Count <= 0)
                        {
                            grdBuy.Rows[0].Selected = false;
                            grdBuy.Rows[0].Selected = true;
                            grdBuy.Rows[0].EnsureVisible();
                            if (grdBuy.Rows[0].DataObject != null)
                            {
                                _marketDepthBidItem = (MarketDetails.BidPriceInfo)(grdBuy.Rows[0].DataObject);
                            }
                        }
                        else
                        {
                            selectedRows[0].Selected = false;
                            selectedRows[0].Selected = true;
                            selectedRows[0].EnsureVisible();
                            if (selectedRows[0].DataObject != null)
                            {
                                _marketDepthBidItem = (MarketDetails.BidPriceInfo)(selectedRows[0].DataObject);
                            }
                        }
                        selectedRows = null;
                    }

                    if (grdSell.Rows.Count > 0)
                    {
                        List<Row> selectedRows = (new List<Row>(grdSell.Selection));
                        if (selectedRows.Count <= 0)
                        {
                            // Deselecting and then reselecting row 0 gives it a fresh selection
                            // before its OfferPriceInfo is cached.
                            grdSell.Rows[0].Selected = false;
                            grdSell.Rows[0].Selected = true;
                            grdSell.Rows[0].EnsureVisible();
                            if (grdSell.Rows[0].DataObject != null)
                            {
                                _marketDepthOfferItem = (MarketDetails.OfferPriceInfo)(grdSell.Rows[0].DataObject);
                            }
                        }
                        else
                        {
                            selectedRows[0].Selected = false;
                            selectedRows[0].Selected = true;
                            selectedRows[0].EnsureVisible();
                            if (selectedRows[0].DataObject != null)
                            {
                                _marketDepthOfferItem = (MarketDetails.OfferPriceInfo)(selectedRows[0].DataObject);
                            }
                        }
                        selectedRows = null;
                    }
                }
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }
    }
}
