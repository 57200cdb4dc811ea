/*
 * Shows the market depth of one instrument in a split panel. A bid ladder (grdBuy) and an offer
 * ladder (grdSell) sit side by side, a vertical details grid is fed from a hidden flat grid, and
 * an embedded order-entry pane sits above them, with the two areas in collapsible layout groups.
 * The constructor styles the grids and hooks their events, and FillSelectedRow points everything
 * at an instrument. FillSelectedRow rebinds the ladders to the instrument's bid and offer lists
 * and gives the hidden grid a one-item list, whose row events copy instrument fields into the
 * single RecordDetails record the vertical grid shows. Selection, right-click menus and
 * double-clicks cache a bid level, an offer level and the rows involved, turn them into a size and
 * a price written onto the current instrument, and then raise TransactionOrderClicked with a named
 * item. OnLoad builds the popup menu, so right-click menus appear only after the control has
 * loaded.
 */
namespace FenbeNor.BaseUI.Common
{
    using System;
    using Dapfor.Net.Ui;
    using Dapfor.Net.Data;
    using DevExpress.XtraEditors;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using FenbeNor.ObjectFactory;
    using FenbeNor.ObjectFactory.MarketDetails;
    using FenbeNor.BaseControls.Controls;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using DevExpress.XtraBars;
    using System.Linq;
    using System.IO;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Views.Grid;
    

    public partial class MarketWatchSplit : XtraUserControl
    {
        /// <summary>
        /// Scratch holder that LoadDepthGrids reuses for the settings of each grid in turn: buy,
        /// then sell, then the depth header. LoadDepthGrids sets it to null in its finally block,
        /// so no other method can rely on it holding settings.
        /// </summary>
        GridSettingsMaster m_GridSettingMaster = new GridSettingsMaster();

        /// <summary>
        /// Bound to grdBuy. The empty list made here is replaced by the bid list held in the
        /// instrument's market data, both in the instrument constructor and in FillSelectedRow, so
        /// the ladder shows that list through binding.
        /// </summary>
        ThreadSafeBindingList<BidPriceInfo> BidInfo = new ThreadSafeBindingList<BidPriceInfo>();
        ThreadSafeBindingList<OfferPriceInfo> OfferInfo = new ThreadSafeBindingList<OfferPriceInfo>();
        /// <summary>
        /// One-item list bound to the hidden grdDepthDetails. Callers clear it, bind it and only
        /// then add the instrument, so the grid receives the instrument as a new row, and that
        /// row's events are what fill rdDetails.
        /// </summary>
        BindingList<InstrumentMaster> ObjData = new BindingList<InstrumentMaster>();

        /// <summary>
        /// Compared with a menu item's runtime type name (GetType().Name) to tell a submenu from a
        /// command. The strings must equal the class names BarSubItem and BarButtonItem exactly, or
        /// parent linking and shortcut captions silently fall through.
        /// </summary>
        private const string SUB_ITEM = "BarSubItem";
        private const string BUTTON_ITEM = "BarButtonItem";

        /// <summary>
        /// When true, FillSelectedRow no longer forwards the instrument to the embedded order
        /// entry. ApplyNonEmbededOESettings sets it and also hides the order-entry group.
        /// </summary>
        public bool IsNonEmbededOE = false;
        /// <summary>
        /// Exchange and Symbol are set only by the instrument constructor, where they form the
        /// cache lookup key and Symbol also becomes the control's Tag.
        /// </summary>
        private String Exchange;
        private String Symbol;
        /// <summary>
        /// Cleared only for the one programmatic change of the header's script combo in the
        /// instrument constructor, then restored, so that change can be told apart from a user's
        /// choice.
        /// </summary>
        bool _fireRefreshEvent = true;

        /// <summary>
        /// Bid level last taken from grdBuy's selection, from its first row, or from a row that was
        /// just added. Selling hits the bid side, so this is the fallback size and price for SELL
        /// actions and the condition that enables the sell menu command.
        /// </summary>
        private BidPriceInfo _marketDepthBidItem;
        /// <summary>
        /// Offer level counterpart of _marketDepthBidItem. It is the fallback size and price for
        /// BUY actions and enables the buy menu command.
        /// </summary>
        private OfferPriceInfo _marketDepthOfferItem;
        /// <summary>
        /// Re-entrancy flag. While one ladder copies its selection onto the other, it is true, so
        /// the other ladder's SelectionChanged handler skips copying back. The MouseDown handlers
        /// raise and drop it within one call, so it is false whenever they return.
        /// </summary>
        bool blSelected = false;
        /// <summary>
        /// Raised with a newly created item whose Name selects the action (MNU_DEPTHORDERENTRY,
        /// MNU_TIMEANDSALES or MNU_MARKETDEPTH_MM) and whose Tag carries the current instrument.
        /// Link clicks from the embedded order entry are also forwarded through it with their
        /// original arguments.
        /// </summary>
        public event DevExpress.XtraBars.ItemClickEventHandler TransactionOrderClicked;
        /// <summary>
        /// Relays the embedded order entry's completion notice to this control's subscribers.
        /// </summary>
        public event OperationCompeled OperationCompleted;

        /// <summary>
        /// Stays null unless OnLoad found the menu definitions. The mouse handlers check it for
        /// null before use and touch ObjMenuManager only inside those checks.
        /// </summary>
        TxPopupMenu objPopupMenu;
        TxBarManager ObjMenuManager;

        /// <summary>
        /// Row under the last right-click in either ladder, or null when that click hit no row. The
        /// buy and sell menu commands do nothing while it is null.
        /// </summary>
        Row _rowMenuOrderEntry;
        /// <summary>
        /// Last grdBuy row hit by any mouse-up (null off the rows) or reached by a selection with
        /// data. GetSellCumulativeQty needs it to be non-null before it sums bid sizes.
        /// </summary>
        Row _rowBuyOrderEntry;
        /// <summary>
        /// Sell-ladder counterpart of _rowBuyOrderEntry, read by GetBuyCumulativeQty before it sums
        /// offer sizes.
        /// </summary>
        Row _rowSellOrderEntry;

        /// <summary>
        /// Instrument last passed to FillSelectedRow. Order actions write size and price onto its
        /// market data and send it as the item Tag. Until FillSelectedRow succeeds it is null, and
        /// InvokeCseSLOE raises nothing.
        /// </summary>
        InstrumentMaster _insItem;
        /// <summary>
        /// One flattened record, filled in full by the hidden grid's RowAdded handler and field by
        /// field by its RowUpdated handler, then shown in the vertical grid through blDetails. It
        /// is reused for every instrument rather than recreated.
        /// </summary>
        RecordDetails rdDetails = new RecordDetails();
        /// <summary>
        /// Data source for vGrdDepthDetails. After FillSelectedRow it holds only rdDetails, and
        /// after ClearScreen it is empty.
        /// </summary>
        BindingList<RecordDetails> blDetails = new BindingList<RecordDetails>();


        /// <summary>
        /// Designer-friendly constructor. The order of the three calls matters: InitializeComponent
        /// creates the grids, LoadDepthGrids configures them and hooks their events, and
        /// ApplyLayoutXml then forces the vertical grid into its final view.
        /// </summary>
        public MarketWatchSplit()
        {
            InitializeComponent();
            LoadDepthGrids();
            // Runs after LoadDepthGrids, so its single-record view with automatic scroll bars
            // replaces the bands view that LoadDepthGrids sets when the layout file exists.
            ApplyLayoutXml();
        }

        /// <summary>
        /// Builds the context menu only when the menu cache holds a non-null "MARKETDEPTHOPT"
        /// entry. When it does not, objPopupMenu stays null, and the MouseUp handlers show no
        /// popup. The empty catch hides any failure here,
        /// including failure to hook the layout and order-entry events.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                if (CacheManager.CacheManager.MenuDB.Menu != null && CacheManager.CacheManager.MenuDB.Menu.ContainsKey("MARKETDEPTHOPT")
                          && CacheManager.CacheManager.MenuDB.Menu["MARKETDEPTHOPT"] != null)
                {
                    objPopupMenu = new TxPopupMenu();
                    ObjMenuManager = new TxBarManager();
                    // This dictionary is the cached definition set itself. CreateContextMenu
                    // writes localized text and the created bar items back into its entries, so
                    // later readers of the cache see them.
                    Dictionary<string, FenbeNorMenuMaster> MenuItem = CacheManager.CacheManager.MenuDB.Menu["MARKETDEPTHOPT"];
                    // Passed by ref, but CreateContextMenu reassigns neither argument, so the
                    // fields keep the instances created just above.
                    CreateContextMenu(MenuItem, ref ObjMenuManager, this, ref objPopupMenu);

                    PopupMenuCloseHelper helper = new PopupMenuCloseHelper(objPopupMenu);

                }
                // Details start expanded and order entry collapsed. These assignments run before
                // the expand handler is attached, so they do not trigger it.
                lcgOE.Expanded = false;
                lcgDetails.Expanded = true;
                txLayoutControl1.GroupExpandChanged += new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(txLayoutControl1_GroupExpandChanged);
                
                // The order-entry events are hooked here rather than in the constructor, so they
                // are relayed only once the control has loaded.
                oeEmbeded_CA.OperationCompleted += new OperationCompeled(oeEmbeded_CA_OperationCompleted);
                oeEmbeded_CA.OELinkClicked += new ItemClickEventHandler(oeEmbeded_CA_OELinkClicked);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the control for one instrument. The argument supplies only the cache key and the
        /// combo text. The ladders bind to the bid and offer lists of the cached instrument found
        /// by that key, not to the argument's own lists. Neither _insItem nor the vertical grid is
        /// set here; FillSelectedRow does that.
        /// </summary>
        public MarketWatchSplit(InstrumentMaster ObjItems)
            : this()
        {
            try
            {
                if (ObjItems != null)
                {
                    grdBuy.DataSource = null;
                    grdSell.DataSource = null;
                    grdDepthDetails.DataSource = null;
                    // The exchange product and the unique symbol together form the key for the
                    // cache lookup below.
                    Exchange = ObjItems.StockItemData.Exchange_Product;
                    Symbol = ObjItems.StockItemData.UniqueSymbol;

                    this.Tag = Symbol;

                    // If the lookup yields null, the next line throws, the catch logs it, and the
                    // ladders stay unbound.
                    InstrumentMaster insItem = CacheManager.CacheManager.GetInstrumentMasterItem(Exchange, Symbol);
                    // The ladders bind to the cached instrument's own lists, so changes made to
                    // those lists reach the grids through binding.
                    BidInfo = insItem.MarketItemData.BidInfo.m_BidInfoList;
                    OfferInfo = insItem.MarketItemData.OfferInfo.m_OfferInfoList;
                    grdBuy.DataSource = BidInfo;
                    grdSell.DataSource = OfferInfo;

                    // Clear, bind, then add: the grid receives the instrument as a new row, and
                    // its RowAdded handler copies the instrument's fields into rdDetails.
                    ObjData.Clear();
                    grdDepthDetails.DataSource = ObjData;
                    ObjData.Add(insItem);

                    // The flag is false only while this assignment runs, which marks the combo
                    // change as made by code.
                    _fireRefreshEvent = false;
                    this.nMarketDepthHeader.ScriptCombo.EditValue = ObjItems.StockItemData.UniqueSymbol;
                    _fireRefreshEvent = true;
                }
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #region OE Links

        /// <summary>
        /// Relays the embedded order entry's completion unchanged, and only when something has
        /// subscribed.
        /// </summary>
        void oeEmbeded_CA_OperationCompleted(BaseObject Item, string Type)
        {
            if (OperationCompleted != null)
            {
                OperationCompleted(Item, Type);
            }
        }

        /// <summary>
        /// Relays order-entry link clicks through TransactionOrderClicked with the original sender
        /// and arguments.
        /// </summary>
        void oeEmbeded_CA_OELinkClicked(object sender, ItemClickEventArgs e)
        {
            if (TransactionOrderClicked != null)
            {
                TransactionOrderClicked(sender, e);
            }
        }

        #endregion


        #region MarketWatch Control

        /// <summary>
        /// Keeps the two groups from being expanded together. Expanding order entry collapses
        /// details, and expanding details collapses order entry. The nested collapse re-enters this
        /// handler with Expanded false and stops there. Collapsing a group changes nothing else, so
        /// both can end up collapsed. Groups are matched by Name, so renaming lcgOE or lcgDetails
        /// disables this rule.
        /// </summary>
        void txLayoutControl1_GroupExpandChanged(object sender, DevExpress.XtraLayout.Utils.LayoutGroupEventArgs e)
        {
            if (e.Group.Name.Equals("lcgOE"))
            {
                if (e.Group.Expanded)
                {
                    lcgDetails.Expanded = false;
                }
            }
            else if (e.Group.Name.Equals("lcgDetails"))
            {
                if (e.Group.Expanded)
                {
                    lcgOE.Expanded = false;
                }
            }
        }


        #endregion


        /// <summary>
        /// Sets the Grid Background based on Application Settings
        /// </summary>
        private void SetGridColors()
        {
            // Both ladders are put in update mode before any change and released in finally, so
            // repainting waits until the themes are in place, even when a step throws.
            grdBuy.BeginUpdate();
            grdSell.BeginUpdate();
                
            try
            {
                // The old themes are dropped first, so a failure further down leaves both ladders
                // with no theme rather than a half-built one.
                grdBuy.Theme = null;
                grdSell.Theme = null;

                Dapfor.Net.Theming.KnownTheme kg;

                if (CacheManager.CacheManager.CurrentTheme != null)
                {
                    // GridThemeName is parsed case-insensitively into a known theme. A name that
                    // matches no member throws, and the catch leaves both ladders without a theme.
                    // With no current theme, Black is the base.
                    kg = (Dapfor.Net.Theming.KnownTheme)Enum.Parse(typeof(Dapfor.Net.Theming.KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                }
                else
                {
                    kg = Dapfor.Net.Theming.KnownTheme.Black;
                }

                Dapfor.Net.Theming.Theme themeG = Dapfor.Net.Theming.Theme.FromKnownTheme(kg);
                // Two themes built on the same base let the buy and sell ladders differ in row,
                // background, row-selector and selection colours while sharing the rest of the
                // base look.
                Dapfor.Net.Theming.Theme buyTheme = new Dapfor.Net.Theming.Theme("TxThemeBuy", themeG);
                Dapfor.Net.Theming.Theme sellTheme = new Dapfor.Net.Theming.Theme("TxThemeSell", themeG);

                buyTheme.Renderers.GridRenderer.Appearance.OddRow = new Dapfor.Net.Ui.Appearance(CacheManager.CacheManager.ColorTemplate.ColorDepthBuyText, CacheManager.CacheManager.ColorTemplate.ColorDepthBuyRowOdd);
                buyTheme.Renderers.GridRenderer.Appearance.EvenRow = new Dapfor.Net.Ui.Appearance(CacheManager.CacheManager.ColorTemplate.ColorDepthBuyText, CacheManager.CacheManager.ColorTemplate.ColorDepthBuyRowEven);

                buyTheme.Renderers.GridRenderer.Appearance.BackColor = CacheManager.CacheManager.ColorTemplate.ColorDepthBuyBG;
                buyTheme.Renderers.GridRenderer.Appearance.RowSelectorNormal.ForeColor = CacheManager.CacheManager.ColorTemplate.ColorDepthBuyText;
                buyTheme.Renderers.GridRenderer.Appearance.RowSelectorNormal.BackColor = CacheManager.CacheManager.ColorTemplate.ColorDepthBuyRowHighlight;
                buyTheme.Renderers.GridRenderer.Appearance.RowSelectorPressed.ForeColor = CacheManager.CacheManager.ColorTemplate.ColorDepthBuyText;
                buyTheme.Renderers.GridRenderer.Appearance.RowSelectorPressed.BackColor = CacheManager.CacheManager.ColorTemplate.ColorDepthBuyRowHighlight;
				buyTheme.Renderers.GridRenderer.Appearance.SelectionColor = CacheManager.CacheManager.ColorTemplate.ColorDepthBuyRowHighlight;
			    // The highlight colour goes on the grid's own Selection as well as on the theme.
			    // This replaces the general GridSelectionColor that LoadDepthGrids assigned
			    // earlier, and the grid-line colours go on the grid's Appearance instead of the
			    // theme.
			    grdBuy.Selection.Color = CacheManager.CacheManager.ColorTemplate.ColorDepthBuyRowHighlight;
                grdBuy.Appearance.HorizontalLinesColor = CacheManager.CacheManager.ColorTemplate.ColorDepthBuyGridLine;
                grdBuy.Appearance.VerticalLinesColor = CacheManager.CacheManager.ColorTemplate.ColorDepthBuyGridLine;
                

                sellTheme.Renderers.GridRenderer.Appearance.OddRow = new Dapfor.Net.Ui.Appearance(CacheManager.CacheManager.ColorTemplate.ColorDepthSellText, CacheManager.CacheManager.ColorTemplate.ColorDepthSellRowOdd);
                sellTheme.Renderers.GridRenderer.Appearance.EvenRow = new Dapfor.Net.Ui.Appearance(CacheManager.CacheManager.ColorTemplate.ColorDepthSellText, CacheManager.CacheManager.ColorTemplate.ColorDepthSellRowEven);

                sellTheme.Renderers.GridRenderer.Appearance.BackColor = CacheManager.CacheManager.ColorTemplate.ColorDepthSellBG;
                sellTheme.Renderers.GridRenderer.Appearance.RowSelectorNormal.ForeColor = CacheManager.CacheManager.ColorTemplate.ColorDepthSellText;
                sellTheme.Renderers.GridRenderer.Appearance.RowSelectorNormal.BackColor = CacheManager.CacheManager.ColorTemplate.ColorDepthSellRowHighlight;
                sellTheme.Renderers.GridRenderer.Appearance.RowSelectorPressed.ForeColor = CacheManager.CacheManager.ColorTemplate.ColorDepthSellText;
                sellTheme.Renderers.GridRenderer.Appearance.RowSelectorPressed.BackColor = CacheManager.CacheManager.ColorTemplate.ColorDepthSellRowHighlight;
				sellTheme.Renderers.GridRenderer.Appearance.SelectionColor = CacheManager.CacheManager.ColorTemplate.ColorDepthSellRowHighlight;
			    grdSell.Selection.Color = CacheManager.CacheManager.ColorTemplate.ColorDepthSellRowHighlight;
                grdSell.Appearance.HorizontalLinesColor = CacheManager.CacheManager.ColorTemplate.ColorDepthSellGridLine;
                grdSell.Appearance.VerticalLinesColor = CacheManager.CacheManager.ColorTemplate.ColorDepthSellGridLine;

                // Themes are attached only after every colour is set. Odd and even rows use the
                // side's text colour on the side's own odd and even row colours.
                grdBuy.Theme = buyTheme;
                grdSell.Theme = sellTheme;		
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                grdBuy.EndUpdate();
                grdSell.EndUpdate();
            }
        }

        /// <summary>
        /// Configures the three flat grids from cached grid settings and saved layout files,
        /// applies fonts and colours, hooks the mouse, row and selection handlers, and finally
        /// hides grdDepthDetails. Any exception ends the remaining setup at that point; it is
        /// logged, and the grids keep whatever was applied before it.
        /// </summary>
        private void LoadDepthGrids()
        {
            try
            {
                // Recolours both ladders whenever the control's look-and-feel style changes, so a
                // theme switch at run time reaches the depth grids too.
                LookAndFeel.StyleChanged += (s, e) =>
                        {
                            SetGridColors();
                        };

                // Buy settings come from the cache under the key MWDepth_Buy. The column layout is
                // read from CFG\Layout under the application's startup folder.
                m_GridSettingMaster = CacheManager.CacheManager.GetGridSettings("MWDepth_Buy");
                string buyfilename = CacheManager.CacheManager.GetLayoutFileName("MWDepth_Buy.xml");
                grdBuy.RestoreLayout(Application.StartupPath + "\\CFG\\Layout\\" + "MWDepth_Buy.xml", null);
                // Locks the first header so the ladder's columns cannot be reconfigured from the
                // grid.
                grdBuy.Headers[0].Configurable = false;
                grdBuy.PattrenHighlightSettings = m_GridSettingMaster.PattrenSettings;
                grdBuy.GridSettings = m_GridSettingMaster.GridHeaderSettings;
                grdBuy.ColumnSettings = m_GridSettingMaster.ColumnSettings;
                grdBuy.EnableLayoutChangeNotification = m_GridSettingMaster.LayoutChangeWarning;
                grdBuy.LayoutChangeWarningCaptionResID = m_GridSettingMaster.WarningMsgCaptionResID;
                grdBuy.LayoutChangeWarningResID = m_GridSettingMaster.WarningMsgResID;
                grdBuy.ToolTipFieldList = m_GridSettingMaster.TooltipFields;
                grdBuy.EnableToolTip = m_GridSettingMaster.EnableToolTip;
                grdBuy.EnableBaloonToolTip = m_GridSettingMaster.EnableBaloonToolTip;
                grdBuy.SearchField = m_GridSettingMaster.SearchField;
                grdBuy.SearchType = m_GridSettingMaster.SearchType;
                grdBuy.MatchType = m_GridSettingMaster.MatchType;

                // Single selection keeps the ladders in step. The SelectionChanged handlers copy
                // one row by visible index, and the cumulative sums read only the first selected
                // row.
                grdBuy.Selection.MultipleEnabled = false;
                grdBuy.ShowNegative = m_GridSettingMaster.ShowNegative;
                grdBuy.HeaderAutoStrech = m_GridSettingMaster.HeaderAutoStrech;

                // hasCseExchange becomes true only when exactly one exchange has the display string "CSE".
                // With two or more matches, Single throws and the catch turns hasCseExchange into false.
                // With no match, Single also throws and hasCseExchange stays false.
                bool hasCseExchange = false;
                try
                {
                    if (CacheManager.CacheManager.Exchange != null && CacheManager.CacheManager.Exchange.Count >= 1)
                    {
                        hasCseExchange = (from e in (from e in CacheManager.CacheManager.Exchange where e.DisplayString.Equals("CSE") select e)
                                select true).Single();
                    }
                }
                catch (Exception)
                {
                    hasCseExchange = false;
                }

                // Font choice: when hasCseExchange is true, the grid settings' fonts are used.
                // Otherwise the application fonts are used when both are set, and the grid
                // settings' fonts again when either is missing. So only the middle case differs in
                // result.
                if (hasCseExchange)
                {
                    foreach (Header head in grdBuy.Headers)
                    {
                        head.Appearance.RowFont = m_GridSettingMaster.GridFont;
                        head.Appearance.ColumnCaptionFont = m_GridSettingMaster.GridHeaderFont;
                    }
                }
                else if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null &&
                         CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                {
                    foreach (Header head in grdBuy.Headers)
                    {
                        head.Appearance.RowFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                        head.Appearance.ColumnCaptionFont = CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                    }
                }
                else
                {
                    foreach (Header head in grdBuy.Headers)
                    {
                        head.Appearance.RowFont = m_GridSettingMaster.GridFont;
                        head.Appearance.ColumnCaptionFont = m_GridSettingMaster.GridHeaderFont;
                    }
                }

                grdBuy.Font = m_GridSettingMaster.GridFont;
                // This general selection colour is overwritten when SetGridColors runs below and
                // sets each ladder's Selection.Color to its own depth highlight colour.
                grdBuy.Selection.Color = CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;
                grdBuy.ShowZeroValue = false;
                grdBuy.ShowNegative = m_GridSettingMaster.ShowNegative;
                grdBuy.UpdateHeaderSettings();

                // The same variable is reused here, so from this point it holds the MWDepth_Sell
                // settings and no longer the buy ones.
                m_GridSettingMaster = CacheManager.CacheManager.GetGridSettings("MWDepth_Sell");
                string sellfilename = CacheManager.CacheManager.GetLayoutFileName("MWDepth_Sell.xml");
                grdSell.RestoreLayout(Application.StartupPath + "\\CFG\\Layout\\" + "MWDepth_Sell.xml", null);
                grdSell.Headers[0].Configurable = false;
                grdSell.PattrenHighlightSettings = m_GridSettingMaster.PattrenSettings;
                grdSell.GridSettings = m_GridSettingMaster.GridHeaderSettings;
                grdSell.ColumnSettings = m_GridSettingMaster.ColumnSettings;
                grdSell.EnableLayoutChangeNotification = m_GridSettingMaster.LayoutChangeWarning;
                grdSell.LayoutChangeWarningCaptionResID = m_GridSettingMaster.WarningMsgCaptionResID;
                grdSell.LayoutChangeWarningResID = m_GridSettingMaster.WarningMsgResID;
                grdSell.ToolTipFieldList = m_GridSettingMaster.TooltipFields;
                grdSell.EnableToolTip = m_GridSettingMaster.EnableToolTip;
                grdSell.EnableBaloonToolTip = m_GridSettingMaster.EnableBaloonToolTip;
                grdSell.SearchField = m_GridSettingMaster.SearchField;
                grdSell.SearchType = m_GridSettingMaster.SearchType;
                grdSell.MatchType = m_GridSettingMaster.MatchType;
                
                grdSell.Selection.MultipleEnabled = false;
                grdSell.HeaderAutoStrech = m_GridSettingMaster.HeaderAutoStrech;

                if (hasCseExchange)
                {
                    foreach (Header head in grdSell.Headers)
                    {
                        head.Appearance.RowFont = m_GridSettingMaster.GridFont;
                        head.Appearance.ColumnCaptionFont = m_GridSettingMaster.GridHeaderFont;
                    }
                }
                else if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null &&
                         CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                {
                    foreach (Header head in grdSell.Headers)
                    {
                        head.Appearance.RowFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                        head.Appearance.ColumnCaptionFont = CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                    }

                }
                else
                {
                    foreach (Header head in grdSell.Headers)
                    {
                        head.Appearance.RowFont = m_GridSettingMaster.GridFont;
                        head.Appearance.ColumnCaptionFont = m_GridSettingMaster.GridHeaderFont;
                    }

                }

                grdSell.Font = m_GridSettingMaster.GridFont;
                grdSell.Selection.Color = CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;
                grdSell.ShowZeroValue = false;
                grdSell.ShowNegative = m_GridSettingMaster.ShowNegative;
                grdSell.UpdateHeaderSettings();
                // Colours are applied once both ladders are configured, since SetGridColors themes
                // both grids in a single update.
                SetGridColors();
                
                // Removing a handler before adding it keeps one subscription for these pairs if
                // this method runs again.
                grdBuy.MouseDoubleClick -= new MouseEventHandler(grdBuy_MouseDoubleClick);
                grdBuy.MouseDoubleClick += new MouseEventHandler(grdBuy_MouseDoubleClick);
                grdSell.MouseDoubleClick -= new MouseEventHandler(grdSell_MouseDoubleClick);
                grdSell.MouseDoubleClick += new MouseEventHandler(grdSell_MouseDoubleClick);

                grdDepthDetails.RowAdded-= new EventHandler<GridRowEventArgs>(grdDepthDetails_RowAdded);
                grdDepthDetails.RowAdded += new EventHandler<GridRowEventArgs>(grdDepthDetails_RowAdded);

                grdDepthDetails.RowUpdated -= new EventHandler<GridRowUpdateEventArgs>(grdDepthDetails_RowUpdated);
                grdDepthDetails.RowUpdated += new EventHandler<GridRowUpdateEventArgs>(grdDepthDetails_RowUpdated);

                // The hidden grid is configured only when the English resource file exists;
                // otherwise it keeps its designer columns. Its settings are loaded from the
                // DepthHeaderGrid key after its layout is restored.
                if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Language\\English.Resources"))
                {
                    grdDepthDetails.RestoreLayout(Application.StartupPath + "\\CFG\\Layout\\" + "\\" + "Grid_NseBseDetails_Dapfor.xml", null);
                    m_GridSettingMaster = CacheManager.CacheManager.GetGridSettings("DepthHeaderGrid");
                    grdDepthDetails.Headers[0].Configurable = false;
                    grdDepthDetails.PattrenHighlightSettings = m_GridSettingMaster.PattrenSettings;
                    grdDepthDetails.GridSettings = m_GridSettingMaster.GridHeaderSettings;
                    grdDepthDetails.ColumnSettings = m_GridSettingMaster.ColumnSettings;
                    grdDepthDetails.EnableLayoutChangeNotification = m_GridSettingMaster.LayoutChangeWarning;
                    grdDepthDetails.LayoutChangeWarningCaptionResID = m_GridSettingMaster.WarningMsgCaptionResID;
                    grdDepthDetails.LayoutChangeWarningResID = m_GridSettingMaster.WarningMsgResID;
                    grdDepthDetails.ToolTipFieldList = m_GridSettingMaster.TooltipFields;
                    grdDepthDetails.EnableToolTip = m_GridSettingMaster.EnableToolTip;
                    grdDepthDetails.EnableBaloonToolTip = m_GridSettingMaster.EnableBaloonToolTip;
                    grdDepthDetails.SearchField = m_GridSettingMaster.SearchField;
                    grdDepthDetails.SearchType = m_GridSettingMaster.SearchType;
                    grdDepthDetails.MatchType = m_GridSettingMaster.MatchType;

                    // Unlike the ladders, there is no hasCseExchange branch here: the application
                    // fonts win whenever both are set.
                    if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null &&
                             CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                    {
                        foreach (Header head in grdDepthDetails.Headers)
                        {
                            head.Appearance.RowFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                            head.Appearance.ColumnCaptionFont = CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                        }

                    }
                    else
                    {
                        foreach (Header head in grdDepthDetails.Headers)
                        {
                            head.Appearance.RowFont = m_GridSettingMaster.GridFont;
                            head.Appearance.ColumnCaptionFont = m_GridSettingMaster.GridHeaderFont;
                        }


                    }
                    grdDepthDetails.Font = m_GridSettingMaster.GridFont;
                    grdDepthDetails.Selection.Color = CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;
                    grdDepthDetails.ShowZeroValue = false;
                    grdDepthDetails.ShowNegative = m_GridSettingMaster.ShowNegative;
                    grdDepthDetails.UpdateHeaderSettings();
                }

                // When the layout file exists, the vertical grid gets that layout in read-only
                // bands view. ApplyLayoutXml, which the constructor calls next, loads the same
                // file again and switches to single-record view, so bands view does not outlast
                // construction.
                if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\" + "\\" + "MWGrid_DepthDetails.xml"))
                {
                    vGrdDepthDetails.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\" + "\\" + "MWGrid_DepthDetails.xml");


                    vGrdDepthDetails.OptionsBehavior.Editable = false;
                    vGrdDepthDetails.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.BandsView;
                    vGrdDepthDetails.OptionsView.AutoScaleBands = true;
                    vGrdDepthDetails.ScrollVisibility = DevExpress.XtraVerticalGrid.ScrollVisibility.Never;
                }

                grdBuy.MouseUp -= new MouseEventHandler(grdBuy_MouseUp);
                grdBuy.MouseUp += new MouseEventHandler(grdBuy_MouseUp);
                grdBuy.MouseDown -= new MouseEventHandler(grdBuy_MouseDown);
                grdBuy.MouseDown += new MouseEventHandler(grdBuy_MouseDown);

                grdSell.MouseUp -= new MouseEventHandler(grdSell_MouseUp);
                grdSell.MouseUp += new MouseEventHandler(grdSell_MouseUp);
                grdSell.MouseDown -= new MouseEventHandler(grdSell_MouseDown);
                grdSell.MouseDown += new MouseEventHandler(grdSell_MouseDown);

                grdBuy.RowAdded -= new EventHandler<GridRowEventArgs>(grdBuy_RowAdded);
                grdBuy.RowAdded += new EventHandler<GridRowEventArgs>(grdBuy_RowAdded);

                grdSell.RowAdded -= new EventHandler<GridRowEventArgs>(grdSell_RowAdded);
                grdSell.RowAdded += new EventHandler<GridRowEventArgs>(grdSell_RowAdded);

                grdBuy.SelectionChanged -= new EventHandler<GridRowEventArgs>(grdBuy_SelectionChanged);
                grdBuy.SelectionChanged += new EventHandler<GridRowEventArgs>(grdBuy_SelectionChanged);

                grdBuy.SelectionChanged -= new EventHandler<GridRowEventArgs>(grdSell_SelectionChanged);
                grdSell.SelectionChanged += new EventHandler<GridRowEventArgs>(grdSell_SelectionChanged);

                // The flat details grid is never shown. It exists only so that its row events can
                // fill rdDetails.
                grdDepthDetails.Visible = false;
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                // Runs whether setup succeeded or failed, so the settings field never keeps values
                // after this method.
                m_GridSettingMaster = null;
            }
        }


        /// <summary>
        /// Refreshes only the property of rdDetails that matches the updated data field. The field
        /// id picks the branch, and an id with no branch is ignored. Values are read from row 0's
        /// instrument rather than e.Row; while ObjData holds its single item, that is the same
        /// instrument.
        /// </summary>
        void grdDepthDetails_RowUpdated(object sender, GridRowUpdateEventArgs e)
        {
            // Updates that name no data field, and updates on rows without a data object, change
            // nothing.
            if (e.DataField != null && e.DataField.Id != null)
            {
                if (e.Row.DataObject != null)
                {
                    Row row = grdDepthDetails.Rows[0];
                    if (row != null)
                    {
                        try
                        {
                            // If row 0 holds something other than an InstrumentMaster, ins is
                            // null. The first matching branch then throws, and the catch logs it
                            // without touching rdDetails.
                            InstrumentMaster ins = grdDepthDetails.Rows[0].DataObject as InstrumentMaster;

                            if (e.DataField.Id.Equals("DisplayName"))
                            {
                                rdDetails.DisplayName = ins.StockItemData.DisplayName;
                            }

                            if (e.DataField.Id.Equals("ExDestination"))
                            {
                                rdDetails.ExDestination = ins.StockItemData.ExDestination;
                            }

                            if (e.DataField.Id.Equals("BuyEntryPx"))
                            {
                                rdDetails.BuyEntryPx = ins.MarketItemData.TouchLineInfo.BuyEntryPx;
                            }

                            if (e.DataField.Id.Equals("BuyEntrySize"))
                            {
                                rdDetails.BuyEntrySize = ins.MarketItemData.TouchLineInfo.BuyEntrySize;
                            }

                            if (e.DataField.Id.Equals("SellEntrySize"))
                            {
                                rdDetails.SellEntrySize = ins.MarketItemData.TouchLineInfo.SellEntrySize;
                            }

                            if (e.DataField.Id.Equals("SellEntryPx"))
                            {
                                rdDetails.SellEntryPx = ins.MarketItemData.TouchLineInfo.SellEntryPx;
                            }

                            // A zero timestamp means no value yet and is shown as blank. Any other
                            // value is converted from server time and shown as local HH:mm:ss.
                            if (e.DataField.Id.Equals("LastModifiedTime"))
                            {
                                if (ins.MarketItemData.LastModifiedTime != 0)
                                {
                                    rdDetails.LastModifiedTime = CacheManager.CacheManager.ConvertServerTimeToLocal(ins.MarketItemData.LastModifiedTime).ToString("HH:mm:ss");
                                }
                                else
                                {
                                    rdDetails.LastModifiedTime = string.Empty;
                                }
                            }

                            if (e.DataField.Id.Equals("PreviousClosePrice"))
                            {
                                rdDetails.PreviousClosePrice = ins.MarketItemData.CloseInfo.PreviousClosePrice;
                            }

                            if (e.DataField.Id.Equals("ExpiryDate"))
                            {
                                rdDetails.ExpiryDate = CacheManager.CacheManager.ConvertServerTimeToLocal(ins.StockItemData.ExpiryDate).ToString();
                            }

                            if (e.DataField.Id.Equals("UniqueSymbol"))
                            {
                                rdDetails.UniqueSymbol = ins.StockItemData.UniqueSymbol;
                            }

                            if (e.DataField.Id.Equals("CorporateAction"))
                            {
                                rdDetails.CorporateAction = ins.StockItemData.CorporateAction;
                            }

                            if (e.DataField.Id.Equals("TotalDayTrades"))
                            {
                                rdDetails.TotalTrades = (double)ins.MarketItemData.DayTradeInfo.TotalDayTrades;
                            }

                            if (e.DataField.Id.Equals("TotalDayTradedValue"))
                            {
                                rdDetails.TotalTradedValue = ins.MarketItemData.DayTradeInfo.TotalDayTradedValue;
                            }

                            if (e.DataField.Id.Equals("TotalTradeValue"))
                            {
                                rdDetails.TradeValue = (double)ins.MarketItemData.VolumeInfo.TotalTradeValue;
                            }

                            if (e.DataField.Id.Equals("StockRating"))
                            {
                                rdDetails.StockRating = ins.StockItemData.StockRating;
                            }

                            if (e.DataField.Id.Equals("TotalBuyQty"))
                            {
                                rdDetails.TotalBuyQty = (double)ins.MarketItemData.VolumeInfo.TotalBuyQty;
                            }

                            if (e.DataField.Id.Equals("HighPrice"))
                            {
                                rdDetails.HighPrice = ins.MarketItemData.HighInfo.HighPrice;
                            }

                            if (e.DataField.Id.Equals("OpenPrice"))
                            {
                                rdDetails.OpenPrice = ins.MarketItemData.OpenInfo.OpenPrice;
                            }

                            if (e.DataField.Id.Equals("WeeksHigh52"))
                            {
                                rdDetails.WeekHigh52 = ins.MarketItemData.YearHighLowInfo.WeeksHigh52;
                            }

                            if (e.DataField.Id.Equals("UpperCktLimit"))
                            {
                                rdDetails.CircuitHigh = ins.MarketItemData.CircutFilter.UpperCktLimit;
                            }

                            if (e.DataField.Id.Equals("TotalSellQty"))
                            {
                                rdDetails.TotalSellQty = (double)ins.MarketItemData.VolumeInfo.TotalSellQty;
                            }

                            if (e.DataField.Id.Equals("LowPrice"))
                            {
                                rdDetails.LowPrice = ins.MarketItemData.LowInfo.LowPrice;
                            }

                            if (e.DataField.Id.Equals("ClosePrice"))
                            {
                                rdDetails.ClosePrice = ins.MarketItemData.CloseInfo.ClosePrice;
                            }
                            if (e.DataField.Id.Equals("WeeksLow52"))
                            {
                                rdDetails.WeekLow52 = ins.MarketItemData.YearHighLowInfo.WeeksLow52;
                            }

                            if (e.DataField.Id.Equals("LowerCktLimit"))
                            {
                                rdDetails.CircuitLow = ins.MarketItemData.CircutFilter.LowerCktLimit;
                            }

                            if (e.DataField.Id.Equals("MarketTradeQty"))
                            {
                                // If the traded quantity carries a fraction, the long cast drops
                                // it before the value widens to double: 12.7 becomes 12.
                                rdDetails.LastTradeQty = (double)(long)ins.MarketItemData.TradeInfo.MarketTradeQty;
                            }

                            if (e.DataField.Id.Equals("MarketTradePrice"))
                            {
                                rdDetails.LastTradePrice = ins.MarketItemData.TradeInfo.MarketTradePrice;
                            }

                            if (e.DataField.Id.Equals("VWAPPrice"))
                            {
                                rdDetails.AverageTradePrice = ins.MarketItemData.VWAPInfo.VWAPPrice;
                            }

                            if (e.DataField.Id.Equals("MarketLastTradeTime"))
                            {
                                if (ins.MarketItemData.TradeInfo.MarketLastTradeTime != 0)
                                {
                                    // Same rule as LastModifiedTime: a zero last-trade time is
                                    // shown as blank, and any other value is cast to long,
                                    // converted and shown as HH:mm:ss.
                                    rdDetails.LastTradeTime = CacheManager.CacheManager.ConvertServerTimeToLocal((long)ins.MarketItemData.TradeInfo.MarketLastTradeTime).ToString("HH:mm:ss");
                                }
                                else
                                {
                                    rdDetails.LastTradeTime = string.Empty;
                                }
                            }
                            if (e.DataField.Id.Equals("MarketNetChangeValue"))
                            {
                                rdDetails.NetChangeValue = ins.MarketItemData.TradeInfo.MarketNetChangeValue;
                            }

                            if (e.DataField.Id.Equals("MarketNetChangePercentage"))
                            {
                                rdDetails.NetChangePercentage = ins.MarketItemData.TradeInfo.MarketNetChangePercentage;
                            }

                            if (e.DataField.Id.Equals("TotalTradeQty"))
                            {
                                rdDetails.TotalTradeQty = ins.MarketItemData.VolumeInfo.TotalTradeQty;
                            }

                            // This branch also writes UniqueSymbol, so the record shows whichever
                            // of the two symbol fields changed last.
                            if (e.DataField.Id.Equals("UniqueSymbolAPI"))
                            {
                                rdDetails.UniqueSymbol = ins.StockItemData.UniqueSymbolAPI;
                            }

                            if (e.DataField.Id.Equals("Board"))
                            {
                                rdDetails.Board = ins.StockItemData.Board;
                            }

                            if (e.DataField.Id.Equals("InstrumentStatus"))
                            {
                                rdDetails.InstrumentStatus = ins.StockItemData.InstrumentStatus;
                            }

                            if (e.DataField.Id.Equals("SectorName"))
                            {
                                rdDetails.SectorName = ins.StockItemData.SectorName;
                            }

                            if (e.DataField.Id.Equals("CompanyName"))
                            {
                                rdDetails.CompanyName = ins.StockItemData.CompanyName;
                            }

                            // The foreign figures are stored as text, formatted by ToString with
                            // the current culture.
                            if (e.DataField.Id.Equals("ForeignBuys"))
                            {
                                rdDetails.ForeignBuys = ins.MarketItemData.ForiegnTradeInfo.ForeignBuys.ToString();
                            }

                            if (e.DataField.Id.Equals("ForeignSells"))
                            {
                                rdDetails.ForeignSells = ins.MarketItemData.ForiegnTradeInfo.ForeignSells.ToString();
                            }

                            if (e.DataField.Id.Equals("SectorDescription"))
                            {
                                rdDetails.SectorDescription = ins.StockItemData.SectorDescription;
                            }

                            if (e.DataField.Id.Equals("HighestBid"))
                            {
                                rdDetails.HighestBid = (double)ins.StockItemData.HighestBid;
                            }

                            if (e.DataField.Id.Equals("LowestOffer"))
                            {
                                rdDetails.LowestOffer = (double)ins.StockItemData.LowestOffer;
                            }

                            if (e.DataField.Id.Equals("Settlement"))
                            {
                                rdDetails.SettlementType = ins.StockItemData.Settlement;
                            }

                            if (e.DataField.Id.Equals("InstrumentGroup"))
                            {
                                rdDetails.InstrumentGroup = ins.StockItemData.InstrumentGroup;
                            }

                            if (e.DataField.Id.Equals("MarketPE"))
                            {
                                rdDetails.MarketPE = ins.StockItemData.MarketPE;
                            }

                            if (e.DataField.Id.Equals("VWAPBuyPrice"))
                            {
                                rdDetails.VWAPBuyPrice = ins.MarketItemData.BuyVWAPInfo.VWAPBuyPrice;
                            }

                            if (e.DataField.Id.Equals("VWAPSellPrice"))
                            {
                                rdDetails.VWAPSellPrice = ins.MarketItemData.SellVWAPInfo.VWAPSellPrice;
                            }

                            if (e.DataField.Id.Equals("Product"))
                            {
                                rdDetails.Product = ins.MarketItemData.Product;
                            }

                            if (e.DataField.Id.Equals("PresentValue"))
                            {
                                rdDetails.PresentValue = ins.StockItemData.PresentValue;
                            }

                            if (e.DataField.Id.Equals("YieldTillMaturity"))
                            {
                                rdDetails.YieldTillMaturity = ins.StockItemData.YieldTillMaturity;
                            }

                            if (e.DataField.Id.Equals("AccruedInterest"))
                            {
                                rdDetails.AccruedInterest = ins.StockItemData.AccruedInterest;
                            }
                        }
                        catch (Exception ex)
                        {
                            Utilities.Log4FenbeNor.LogError(ex.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills every rdDetails property from row 0's instrument when the hidden grid gains its
        /// row. This gives the vertical grid a full snapshot that RowUpdated then keeps current
        /// field by field. A throwing read ends the copy part-way, and the properties after it keep
        /// the previous instrument's values, since rdDetails is shared.
        /// </summary>
        void grdDepthDetails_RowAdded(object sender, GridRowEventArgs e)
        {
            if (e.Row.DataObject != null)
            {
                Row row = grdDepthDetails.Rows[0];
                if (row != null)
                {
                    try
                    {
                        InstrumentMaster ins = grdDepthDetails.Rows[0].DataObject as InstrumentMaster;
                        rdDetails.DisplayName = ins.StockItemData.DisplayName;
                        rdDetails.ExDestination = ins.StockItemData.ExDestination;
                        rdDetails.TotalTrades = (double)ins.MarketItemData.DayTradeInfo.TotalDayTrades;
                        rdDetails.TotalTradedValue = ins.MarketItemData.DayTradeInfo.TotalDayTradedValue;
                        rdDetails.TradeValue = (double)ins.MarketItemData.VolumeInfo.TotalTradeValue;

                        rdDetails.BuyEntryPx = ins.MarketItemData.TouchLineInfo.BuyEntryPx;
                        rdDetails.BuyEntrySize = ins.MarketItemData.TouchLineInfo.BuyEntrySize;
                        rdDetails.SellEntryPx = ins.MarketItemData.TouchLineInfo.SellEntryPx;
                        rdDetails.SellEntrySize = ins.MarketItemData.TouchLineInfo.SellEntrySize;
                        if (ins.MarketItemData.LastModifiedTime != 0)
                        {
                            rdDetails.LastModifiedTime = CacheManager.CacheManager.ConvertServerTimeToLocal(ins.MarketItemData.LastModifiedTime).ToString("HH:mm:ss");
                        }
                        else
                        {
                            rdDetails.LastModifiedTime = string.Empty;
                        }
                        rdDetails.PreviousClosePrice = ins.MarketItemData.CloseInfo.PreviousClosePrice;
                        // Expiry is converted with the date helper and shown as dd/MM/yyyy.
                        rdDetails.ExpiryDate = CacheManager.CacheManager.ConvertServerDateToLocal(ins.StockItemData.ExpiryDate, null).ToString("dd/MM/yyyy");
                        rdDetails.UniqueSymbol = ins.StockItemData.UniqueSymbol;
                        rdDetails.CorporateAction = ins.StockItemData.CorporateAction;
                        rdDetails.StockRating = ins.StockItemData.StockRating;
                        rdDetails.TotalBuyQty = (double)ins.MarketItemData.VolumeInfo.TotalBuyQty;
                        rdDetails.HighPrice = ins.MarketItemData.HighInfo.HighPrice;
                        rdDetails.OpenPrice = ins.MarketItemData.OpenInfo.OpenPrice;
                        rdDetails.WeekHigh52 = ins.MarketItemData.YearHighLowInfo.WeeksHigh52;
                        rdDetails.CircuitHigh = ins.MarketItemData.CircutFilter.UpperCktLimit;
                        rdDetails.TotalSellQty = (double)ins.MarketItemData.VolumeInfo.TotalSellQty;
                        rdDetails.LowPrice = ins.MarketItemData.LowInfo.LowPrice;
                        rdDetails.ClosePrice = ins.MarketItemData.CloseInfo.ClosePrice;
                        rdDetails.WeekLow52 = ins.MarketItemData.YearHighLowInfo.WeeksLow52;
                        rdDetails.CircuitLow = ins.MarketItemData.CircutFilter.LowerCktLimit;
                        rdDetails.LastTradeQty = (double)(long)ins.MarketItemData.TradeInfo.MarketTradeQty;
                        rdDetails.LastTradePrice = ins.MarketItemData.TradeInfo.MarketTradePrice;
                        rdDetails.AverageTradePrice = ins.MarketItemData.VWAPInfo.VWAPPrice;
                        if (ins.MarketItemData.TradeInfo.MarketLastTradeTime != 0)
                        {
                            rdDetails.LastTradeTime = CacheManager.CacheManager.ConvertServerTimeToLocal((long)ins.MarketItemData.TradeInfo.MarketLastTradeTime).ToString("HH:mm:ss");
                        }
                        else
                        {
                            rdDetails.LastTradeTime = string.Empty;
                        }
                        rdDetails.NetChangeValue = ins.MarketItemData.TradeInfo.MarketNetChangeValue;
                        rdDetails.NetChangePercentage = ins.MarketItemData.TradeInfo.MarketNetChangePercentage;
                        rdDetails.TotalTradeQty = ins.MarketItemData.VolumeInfo.TotalTradeQty;
                        // UniqueSymbol was set a few lines above. This later assignment leaves the
                        // API symbol in the record.
                        rdDetails.UniqueSymbol = ins.StockItemData.UniqueSymbolAPI;
                        rdDetails.Board = ins.StockItemData.Board;
                        rdDetails.InstrumentStatus = ins.StockItemData.InstrumentStatus;
                        rdDetails.SectorName = ins.StockItemData.SectorName;
                        rdDetails.CompanyName = ins.StockItemData.CompanyName;
                        rdDetails.ForeignBuys = ins.MarketItemData.ForiegnTradeInfo.ForeignBuys.ToString();
                        rdDetails.ForeignSells = ins.MarketItemData.ForiegnTradeInfo.ForeignSells.ToString();
                        rdDetails.SectorDescription = ins.StockItemData.SectorDescription;
                        rdDetails.HighestBid = (double)ins.StockItemData.HighestBid;
                        rdDetails.LowestOffer = (double)ins.StockItemData.LowestOffer;
                        rdDetails.SettlementType = ins.StockItemData.Settlement;
                        rdDetails.InstrumentGroup = ins.StockItemData.InstrumentGroup;
                        rdDetails.MarketPE = ins.StockItemData.MarketPE;
                        rdDetails.VWAPBuyPrice = ins.MarketItemData.BuyVWAPInfo.VWAPBuyPrice;
                        rdDetails.VWAPSellPrice = ins.MarketItemData.SellVWAPInfo.VWAPSellPrice;
                        rdDetails.Product = ins.StockItemData.Product;
                        rdDetails.PresentValue = ins.StockItemData.PresentValue;
                        rdDetails.YieldTillMaturity = ins.StockItemData.YieldTillMaturity;
                        rdDetails.AccruedInterest = ins.StockItemData.AccruedInterest;


                    }
                    catch (Exception ex)
                    {
                        Utilities.Log4FenbeNor.LogError(ex.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Loads the saved vertical-grid layout when the file exists. In either case it then makes
        /// the grid read-only, in single-record view with auto-scaled bands and automatic scroll
        /// bars. As the constructor's last step, these are the settings in force afterwards.
        /// </summary>
        private void ApplyLayoutXml()
        {
            if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\" + "\\" + "MWGrid_DepthDetails.xml"))
            {
                vGrdDepthDetails.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\" + "\\" + "MWGrid_DepthDetails.xml");
            }
     
            vGrdDepthDetails.OptionsBehavior.Editable = false;
            vGrdDepthDetails.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.SingleRecordView;
            vGrdDepthDetails.OptionsView.AutoScaleBands = true;
            vGrdDepthDetails.ScrollVisibility = DevExpress.XtraVerticalGrid.ScrollVisibility.Auto;
        }

        /// <summary>
        /// Switches the control to another instrument. It rebinds both ladders to the instrument's
        /// bid and offer lists and replaces the hidden grid's item so rdDetails is refilled. It
        /// binds the vertical grid to the single rdDetails record and, unless order entry is
        /// external, preloads the embedded order entry. _insItem is set last, so if an earlier step
        /// throws, the previous instrument stays current.
        /// </summary>
        public void FillSelectedRow(InstrumentMaster ObjInsMaster)
        {
            try
            {
                if (ObjInsMaster != null)
                {
                    // A disposed ladder makes the call return before any grid or field is touched;
                    // null input does the same.
                    if (grdBuy.IsDisposed || grdSell.IsDisposed)
                        return;

                    BidInfo = ObjInsMaster.MarketItemData.BidInfo.m_BidInfoList;
                    OfferInfo = ObjInsMaster.MarketItemData.OfferInfo.m_OfferInfoList;
                    // The ladders are unbound and their rows cleared before the new lists are
                    // bound, so no level from the previous instrument remains.
                    grdBuy.DataSource = null;
                    grdSell.DataSource = null;
                    grdBuy.Rows.Clear();
                    grdSell.Rows.Clear();
                    grdBuy.DataSource = BidInfo;
                    grdSell.DataSource = OfferInfo;

                    ObjData.Clear();
                    grdDepthDetails.DataSource = ObjData;
                    ObjData.Add(ObjInsMaster);

                    // After this call blDetails holds just the one shared record, and rebinding
                    // the vertical grid makes it show that record's current values.
                    blDetails.Clear();
                    blDetails.Add(rdDetails);

                    vGrdDepthDetails.DataSource = blDetails;

                    if (!IsNonEmbededOE)
                    {
                        // The embedded order entry is preloaded as BUY without taking focus or
                        // changing which group is expanded.
                        OE_FillSelectedRow(ObjInsMaster, "BUY", false);
                    }
                    _insItem = ObjInsMaster;
                }
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Passes an instrument and a side to the embedded order entry. With useFocus true, it
        /// first expands order entry and collapses details so the form is visible. With false, the
        /// layout is left as it is. Null input does nothing.
        /// </summary>
        public void OE_FillSelectedRow(InstrumentMaster ObjInsMaster, String Verb, bool useFocus)
        {
            try
            {
                if (ObjInsMaster != null)
                {
                    if (useFocus)
                    {
                        lcgOE.Expanded = true;
                        lcgDetails.Expanded = false;
                    }
                    oeEmbeded_CA.FillSelectedRow(ObjInsMaster, Verb, useFocus);
                }
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Empties every grid without changing the instrument's lists. The ladders are unbound and
        /// cleared, the hidden grid is rebound to the now-empty ObjData, and the vertical grid to
        /// the empty blDetails. rdDetails, _insItem and the cached levels keep their old values.
        /// </summary>
        public void ClearScreen()
        {
            grdBuy.DataSource = null;
            grdSell.DataSource = null;
            grdBuy.Rows.Clear();
            grdSell.Rows.Clear();

            ObjData.Clear();
            grdDepthDetails.DataSource = ObjData;

            blDetails.Clear();
            vGrdDepthDetails.DataSource = blDetails;

        }


        #region ContextMenu

        /// <summary>
        /// Turns a dictionary of menu definitions into bar items on MenuManager and links them into
        /// Menu. Entries are handled in the dictionary's enumeration order, and a child attaches to
        /// its parent's stored Item, so a parent must come before its children. A failure in one
        /// entry is logged and the loop moves on to the next entry.
        /// </summary>
        public void CreateContextMenu(Dictionary<string, FenbeNorMenuMaster> MenuItem, ref TxBarManager MenuManager, Control CForm, ref TxPopupMenu Menu)
        {
            try
            {
                string strMenuCaption;
                Object item = null;
                // The manager is tied to the host control, and the popup to the manager, before
                // any item is created, so new items and links belong to that manager.
                MenuManager.Form = CForm;
                Menu.Manager = MenuManager;
                FenbeNor.ResourceManager.Manager resManager = CacheManager.CacheManager.LanguageResource;

                // ParentType is declared outside the loop and is reset for each command before its
                // parent is looked up, so a command without a parent goes to the popup root.
                string ParentType = "";

                MenuManager.Images = CacheManager.CacheManager.SmallIcons;
                foreach (KeyValuePair<String, FenbeNorMenuMaster> row in MenuItem)
                {
                    try
                    {
                        switch (row.Value.MenuType)
                        {
                            case MenuTypes.Command:
                                {
                                    DevExpress.XtraBars.BarButtonItem MyButton = new DevExpress.XtraBars.BarButtonItem();

                                    // The resource key is the MenuID. A null result keeps the
                                    // definition's own text, and the localized text is written
                                    // back into the definition.
                                    strMenuCaption = resManager.GetString(row.Value.MenuID);
                                    if (strMenuCaption != null) row.Value.Text = strMenuCaption;

                                    MyButton.PaintStyle = BarItemPaintStyle.CaptionInMenu;
                                    MyButton.Id = MenuManager.GetNewItemId();
                                    MyButton.Name = row.Value.MenuID;

                                    MyButton.Caption = row.Value.Text;

                                    // The description uses the key MenuID plus _DES in the same
                                    // way, and the result feeds both Hint and Description.
                                    strMenuCaption = resManager.GetString(row.Value.MenuID + "_DES");
                                    if (strMenuCaption != null) row.Value.Decription = strMenuCaption;

                                    MyButton.Hint = row.Value.Decription;
                                    MyButton.Description = row.Value.Decription;

                                    MyButton.ImageIndex = row.Value.ImageIndex;
                                    MyButton.ImageIndexDisabled = row.Value.ImageIndexDisabled;
                                    MyButton.LargeImageIndex = row.Value.LargeImageIndex;
                                    MyButton.LargeImageIndexDisabled = row.Value.LargeImageIndexDisabled;

                                    item = MyButton;

                                    AssignShortcut(row.Value.Shortcut, row.Value.MenuID, ref item);

                                    if (row.Value.Visible)
                                    {
                                        MyButton.Visibility = BarItemVisibility.Always;
                                    }
                                    else
                                    {
                                        MyButton.Visibility = BarItemVisibility.Never;
                                        MyButton.Enabled = false;
                                    }
                                    // Storing the created item on the definition is what lets
                                    // later entries find it as their parent.
                                    row.Value.Item = MyButton;

                                    ParentType = "";
                                    // Command parents are looked up with ParentMenuID as given. A
                                    // missing key throws before the button is added to the
                                    // manager, and the entry's catch skips it. Submenu parents,
                                    // below, are upper-cased and checked first.
                                    if (row.Value.ParentMenuID != null)
                                    {
                                        item = MenuItem[row.Value.ParentMenuID].Item;
                                        ParentType = item.GetType().Name;
                                    }
                                    MenuManager.Items.Add(MyButton);

                                    // Under a submenu parent, the button becomes one of that
                                    // submenu's persisted links. With no parent, or a parent of
                                    // another type, it goes on the popup root, and PageBeginGrp
                                    // decides whether it starts a new group.
                                    if (ParentType.Equals(SUB_ITEM))
                                    {
                                        DevExpress.XtraBars.BarSubItem mItm = (DevExpress.XtraBars.BarSubItem)item;
                                        mItm.LinksPersistInfo.Add(new LinkPersistInfo(MyButton));
                                    }
                                    else
                                    {
                                        Menu.ItemLinks.Add(MyButton, row.Value.PageBeginGrp, MyButton.Description);
                                    }

                                    // Removing before adding keeps one click subscription per
                                    // item. Every item reports clicks to ContextMenuItemClick,
                                    // which dispatches by name.
                                    MyButton.ItemClick -= ContextMenuItemClick;
                                    MyButton.ItemClick += ContextMenuItemClick;
                                }
                                break;

                            case MenuTypes.Menu:
                                {
                                    // Submenus are built much like commands but without a paint
                                    // style, and their localized description reaches Hint.
                                    DevExpress.XtraBars.BarSubItem MySubMenu = new DevExpress.XtraBars.BarSubItem();

                                    strMenuCaption = resManager.GetString(row.Value.MenuID);
                                    if (strMenuCaption != null) row.Value.Text = strMenuCaption;

                                    MySubMenu.Id = MenuManager.GetNewItemId();
                                    MySubMenu.Name = row.Value.MenuID;
                                    MySubMenu.Description = row.Value.Decription;

                                    item = MySubMenu;

                                    AssignShortcut(row.Value.Shortcut, row.Value.MenuID, ref item);

                                    if (row.Value.Visible)
                                    {
                                        MySubMenu.Visibility = BarItemVisibility.Always;
                                    }
                                    else
                                    {
                                        MySubMenu.Visibility = BarItemVisibility.Never;
                                        MySubMenu.Enabled = false;
                                    }

                                    MySubMenu.ImageIndex = row.Value.ImageIndex;
                                    MySubMenu.ImageIndexDisabled = row.Value.ImageIndexDisabled;
                                    MySubMenu.LargeImageIndex = row.Value.LargeImageIndex;
                                    MySubMenu.LargeImageIndexDisabled = row.Value.LargeImageIndexDisabled;

                                    MySubMenu.Caption = row.Value.Text;

                                    strMenuCaption = resManager.GetString(row.Value.MenuID + "_DES");
                                    if (strMenuCaption != null) row.Value.Decription = strMenuCaption;

                                    MySubMenu.Hint = row.Value.Decription;
                                    row.Value.Item = MySubMenu;

                                    // Submenus report clicks to the same dispatcher, which ignores
                                    // any name other than the four command names.
                                    MySubMenu.ItemClick -= ContextMenuItemClick;
                                    MySubMenu.ItemClick += ContextMenuItemClick;
                                    
                                    // A top-level submenu with no parent is added to the popup
                                    // root. Otherwise ParentMenuID is upper-cased for the lookup.
                                    if (row.Value.ParentMenuID == null)
                                    {
                                        Menu.ItemLinks.Add(MySubMenu, row.Value.PageBeginGrp, MySubMenu.Description);
                                    }
                                    else if (MenuItem.ContainsKey(row.Value.ParentMenuID.ToUpper()))
                                    {
                                        item = MenuItem[row.Value.ParentMenuID.ToUpper()].Item;
                                        ParentType = item.GetType().Name;

                                        // A submenu under a submenu becomes one of its links;
                                        // under another item type it goes on the popup root. When
                                        // the upper-cased parent key is missing, the submenu is
                                        // linked nowhere, though it is still stored on its
                                        // definition.
                                        if (ParentType.Equals(SUB_ITEM))
                                        {
                                            DevExpress.XtraBars.BarSubItem mItm = (DevExpress.XtraBars.BarSubItem)item;
                                            mItm.LinksPersistInfo.Add(new LinkPersistInfo(MySubMenu));
                                        }
                                        else
                                        {
                                            Menu.ItemLinks.Add(MySubMenu, row.Value.PageBeginGrp, MySubMenu.Description);
                                        }
                                    }
                                }
                                break;
                            // Shortcut-only and None entries create no item.
                            case MenuTypes.Shotcut:
                                break;
                            case MenuTypes.None:
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        Utilities.Log4FenbeNor.LogError(ex.ToString());
                    }
                }

                
                // The market-maker order entry is shown and enabled only when IsMMDealer is set;
                // otherwise it is hidden and disabled. The ObjMenuManager field is used here
                // rather than MenuManager, and the two are the same object when OnLoad is the
                // caller.
                if (CacheManager.CacheManager.IsMMDealer)
                {
                    if (ObjMenuManager.Items["MNU_MM_ORDER"] != null)
                    {
                        ObjMenuManager.Items["MNU_MM_ORDER"].Enabled = true;
                        ObjMenuManager.Items["MNU_MM_ORDER"].Visibility = BarItemVisibility.Always;
                    }
                }
                else
                {
                    if (ObjMenuManager.Items["MNU_MM_ORDER"] != null)
                    {
                        ObjMenuManager.Items["MNU_MM_ORDER"].Enabled = false;
                        ObjMenuManager.Items["MNU_MM_ORDER"].Visibility = BarItemVisibility.Never;
                    }
                }
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Dispatches by item name to one of four actions. Any other name does nothing, and a
        /// failing action is logged here.
        /// </summary>
        private void ContextMenuItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if (e.Item.Name == "MNU_BUYORDERENTRY")
                {
                    mnuBuyOrder_ItemClick(sender, e);
                }
                if (e.Item.Name == "MNU_SELLORDERENTRY")
                {
                    mnuSellOrder_ItemClick(sender, e);
                }
                if (e.Item.Name == "MNU_TRADES")
                {
                    mnuTrades_ItemClick(sender, e);
                }
                if (e.Item.Name == "MNU_MM_ORDER")
                {
                    mnuMMOrder_ItemClick(sender, e);
                }
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
        
        /// <summary>
        /// Sets only the shortcut caption shown on a button or submenu; no key binding is made
        /// here. A null or empty stored shortcut leaves the item untouched. Unparseable text throws
        /// inside KeysConverter, and the error is logged without a caption being set.
        /// </summary>
        private void AssignShortcut(string Shortcut, string menuName, ref Object Item)
        {
            try
            {
                if (Shortcut != null)
                {
                    if (!string.IsNullOrEmpty(Shortcut))
                    {
                        KeysConverter keysConverter = new KeysConverter();
                        Keys keyEvent = Keys.None;

                        // Normalises the stored text by removing spaces, turning commas into '+'
                        // and dropping '0+'. For example, 'Ctrl, B' becomes 'Ctrl+B' and '0,F5'
                        // becomes 'F5'.
                        Shortcut = Shortcut.Replace(" ", "").Replace(",", "+").Replace("0+", "");

                        // An entry for the menu name in the shortcut dictionary replaces the
                        // stored text entirely, including the normalised form above.
                        if (CacheManager.CacheManager.ShortcutDictonary.ContainsKey(menuName))
                        {
                            CacheManager.CacheManager.ShortcutDictonary.TryGetValue(menuName, out Shortcut);
                        }

                        if (!string.IsNullOrEmpty(Shortcut))
                        {
                            // An empty replacement skips parsing, leaves Keys.None, and the
                            // converter's text for Keys.None is what gets displayed.
                            keyEvent = (Keys)keysConverter.ConvertFromString(Shortcut);

                        }

                        // The item is told apart by runtime type name, so other item types get no
                        // caption.
                        switch (Item.GetType().Name)
                        {
                            case BUTTON_ITEM:
                                ((DevExpress.XtraBars.BarButtonItem)Item).ShortcutKeyDisplayString = keysConverter.ConvertToString(keyEvent);
                                break;
                            case SUB_ITEM:
                                ((DevExpress.XtraBars.BarSubItem)Item).ShortcutKeyDisplayString = keysConverter.ConvertToString(keyEvent);
                                break;
                        }

                        keysConverter = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Acts only when the last right-click hit a row. Buying takes its size and price from the
        /// offer side.
        /// </summary>
        private void mnuBuyOrder_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (_rowMenuOrderEntry != null)
            {
                ProcessBuyGrid();
            }
        }

        /// <summary>
        /// Acts only when the last right-click hit a row. Selling takes its size and price from the
        /// bid side.
        /// </summary>
        private void mnuSellOrder_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (_rowMenuOrderEntry != null)
            {
                ProcessSellGrid();
            }
        }

        /// <summary>
        /// Raises TransactionOrderClicked with a new item named MNU_TIMEANDSALES that carries the
        /// current instrument. Nothing happens when there is no subscriber or before
        /// FillSelectedRow has set an instrument.
        /// </summary>
        private void mnuTrades_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (TransactionOrderClicked != null)
            {
                if (_insItem != null)
                {
                    DevExpress.XtraBars.BarButtonItem Item = new DevExpress.XtraBars.BarButtonItem();
                    DevExpress.XtraBars.ItemClickEventArgs args = new DevExpress.XtraBars.ItemClickEventArgs(Item, null);
                    args.Item.Name = "MNU_TIMEANDSALES";
                    args.Item.Tag = _insItem;
                    TransactionOrderClicked(sender, args);
                }
            }
        }

        /// <summary>
        /// Same as the trades action, with the item named MNU_MARKETDEPTH_MM.
        /// </summary>
        private void mnuMMOrder_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (TransactionOrderClicked != null)
            {
                if (_insItem != null)
                {
                    DevExpress.XtraBars.BarButtonItem Item = new DevExpress.XtraBars.BarButtonItem();
                    DevExpress.XtraBars.ItemClickEventArgs args = new DevExpress.XtraBars.ItemClickEventArgs(Item, null);
                    args.Item.Name = "MNU_MARKETDEPTH_MM";
                    args.Item.Tag = _insItem;
                    TransactionOrderClicked(sender, args);
                }
            }
        }

        /// <summary>
        /// Every mouse-up, whatever the button, records the grdBuy row under the pointer, or null.
        /// A right click outside the header opens the popup when it is not already showing. Over
        /// empty space the three order commands are disabled. Over a row, that row alone is
        /// selected and focused first, and the commands are enabled from the cached levels.
        /// </summary>
        private void grdBuy_MouseUp(object sender, MouseEventArgs e)
        {
            // The header is tested first, so a right click on the column headers opens no menu.
            Header header = grdBuy.HitTests.HeaderTest(e.Location);
            _rowBuyOrderEntry = grdBuy.HitTests.RowTest(e.Location);

            if (e.Button == MouseButtons.Right)
            {
                if (header == null)
                {
                    _rowMenuOrderEntry = grdBuy.HitTests.RowTest(e.Location);

                    Point p = new Point(grdBuy.Left + e.Location.X, grdBuy.Top + e.Location.Y);
                    p = PointToScreen(p);

                    if (_rowMenuOrderEntry == null)
                    {
                        if (objPopupMenu != null && !objPopupMenu.Visible)
                        {
                            if (ObjMenuManager.Items["MNU_BUYORDERENTRY"] != null)
                            {
                                ObjMenuManager.Items["MNU_BUYORDERENTRY"].Enabled = false;
                            }
                            if (ObjMenuManager.Items["MNU_SELLORDERENTRY"] != null)
                            {
                                ObjMenuManager.Items["MNU_SELLORDERENTRY"].Enabled = false;
                            }
                            if (ObjMenuManager.Items["MNU_MM_ORDER"] != null)
                            {
                                ObjMenuManager.Items["MNU_MM_ORDER"].Enabled = false;
                            }

                            objPopupMenu.ShowPopup(Control.MousePosition);
                        }
                    }
                    else
                    {
                        grdBuy.Selection.Clear();
                        _rowMenuOrderEntry.Selected = true;
                        _rowMenuOrderEntry.Focused = true;
                        _rowMenuOrderEntry.EnsureVisible();

                        if (objPopupMenu != null && !objPopupMenu.Visible)
                        {
                            // Buying hits the offer side and selling the bid side, so each command
                            // needs the opposite side's cached level. The market-maker order needs
                            // either level.
                            if (ObjMenuManager.Items["MNU_BUYORDERENTRY"] != null)
                            {
                                ObjMenuManager.Items["MNU_BUYORDERENTRY"].Enabled = (_marketDepthOfferItem != null);
                            }
                            if (ObjMenuManager.Items["MNU_SELLORDERENTRY"] != null)
                            {
                                ObjMenuManager.Items["MNU_SELLORDERENTRY"].Enabled = (_marketDepthBidItem != null);
                            }
                            if (ObjMenuManager.Items["MNU_MM_ORDER"] != null)
                            {
                                ObjMenuManager.Items["MNU_MM_ORDER"].Enabled = (_marketDepthBidItem != null || _marketDepthOfferItem != null);
                            }
                            objPopupMenu.ShowPopup(Control.MousePosition);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A press outside grdBuy's rows clears the offer ladder's selection, and any press hides
        /// an open popup. blSelected is raised around the clear, so if clearing raises a selection
        /// event, that handler does not copy the selection back.
        /// </summary>
        private void grdBuy_MouseDown(object sender, MouseEventArgs e)
        {
            blSelected = true;
            Row rw1 = grdBuy.HitTests.RowTest(e.Location);
            if (rw1 == null)
            {
                grdSell.Selection.Clear();
            }
            rw1 = null;
            blSelected = false;
            if (objPopupMenu != null)
            {
                objPopupMenu.HidePopup();
            }
        }

        /// <summary>
        /// Counterpart of grdBuy_MouseDown: a press outside the offer rows clears the bid ladder's
        /// selection, and any press hides the popup.
        /// </summary>
        private void grdSell_MouseDown(object sender, MouseEventArgs e)
        {
            blSelected = true;
            Row rw1 = grdSell.HitTests.RowTest(e.Location);
            if (rw1 == null)
            {
                grdBuy.Selection.Clear();
            }
            rw1 = null;
            blSelected = false;
            if (objPopupMenu != null)
            {
                objPopupMenu.HidePopup();
            }
        }

        /// <summary>
        /// Counterpart of grdBuy_MouseUp for the offer ladder, with the same header test, row
        /// selection and enabling rules.
        /// </summary>
        private void grdSell_MouseUp(object sender, MouseEventArgs e)
        {
            _rowSellOrderEntry = grdSell.HitTests.RowTest(e.Location);
            Header header = grdSell.HitTests.HeaderTest(e.Location);
            if (e.Button == MouseButtons.Right)
            {
                if (header == null)
                {
                    _rowMenuOrderEntry = grdSell.HitTests.RowTest(e.Location);

                    Point p = new Point(grdSell.Left + e.Location.X, grdSell.Top + e.Location.Y);
                    p = PointToScreen(p);

                    if (_rowMenuOrderEntry == null)
                    {
                        if (objPopupMenu != null && !objPopupMenu.Visible)
                        {
                            if (ObjMenuManager.Items["MNU_BUYORDERENTRY"] != null)
                            {
                                ObjMenuManager.Items["MNU_BUYORDERENTRY"].Enabled = false;
                            }
                            if (ObjMenuManager.Items["MNU_SELLORDERENTRY"] != null)
                            {
                                ObjMenuManager.Items["MNU_SELLORDERENTRY"].Enabled = false;
                            }
                            if (ObjMenuManager.Items["MNU_MM_ORDER"] != null)
                            {
                                ObjMenuManager.Items["MNU_MM_ORDER"].Enabled = false;
                            }
                            objPopupMenu.ShowPopup(Control.MousePosition);
                        }
                    }
                    else
                    {
                        grdSell.Selection.Clear();
                        _rowMenuOrderEntry.Selected = true;
                        _rowMenuOrderEntry.Focused = true;
                        _rowMenuOrderEntry.EnsureVisible();
                        if (objPopupMenu != null && !objPopupMenu.Visible)
                        {
                            if (ObjMenuManager.Items["MNU_BUYORDERENTRY"] != null)
                            {
                                ObjMenuManager.Items["MNU_BUYORDERENTRY"].Enabled = (_marketDepthOfferItem != null);
                            }
                            if (ObjMenuManager.Items["MNU_SELLORDERENTRY"] != null)
                            {
                                ObjMenuManager.Items["MNU_SELLORDERENTRY"].Enabled = (_marketDepthBidItem != null);
                            }
                            if (ObjMenuManager.Items["MNU_MM_ORDER"] != null)
                            {
                                ObjMenuManager.Items["MNU_MM_ORDER"].Enabled = (_marketDepthBidItem != null || _marketDepthOfferItem != null);
                            }
                            objPopupMenu.ShowPopup(Control.MousePosition);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a buy's size and price from the offer ladder. With an offer row recorded and one
        /// selected, the size is the sum of offer sizes from the top row down to the selected
        /// visible index, and the price is that row's offer price. APITopic carries the size text
        /// and ParamObject the price text. With no recorded row or no selection, it falls back to
        /// ProcessBuyOrder.
        /// </summary>
        private BaseObject GetBuyCumulativeQty()
        {
            BaseObject _objBidoffer = null;

            try
            {
                if (_rowSellOrderEntry != null)
                {
                    _objBidoffer = new BaseObject();

                    List<Row> Items = new List<Row>(grdSell.Selection);
                    int selectedIndex = -1;
                    if (Items.Count > 0)
                        selectedIndex = Items[0].VisibleIndex;
                    if (selectedIndex >= 0)
                    {
                        double TotalQty = 0;
                        // Inclusive loop. For example, offer sizes 100, 250 and 400 with visible
                        // index 1 selected give 100 + 250 = 350 at row 1's price.
                        for (int i = 0; i <= selectedIndex; i++)
                        {
                            TotalQty += (grdSell.Rows[i].DataObject as OfferPriceInfo).MDEntryOfferSize;
                        }
                        _objBidoffer.APITopic = TotalQty.ToString();
                        _objBidoffer.ParamObject = (grdSell.Rows[selectedIndex].DataObject as OfferPriceInfo).MDEntryOfferPx.ToString();
                    }
                    else
                    {
                        _objBidoffer = ProcessBuyOrder();
                    }
                    Items = null;
                }
                else
                {
                    _objBidoffer = ProcessBuyOrder();
                }
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return _objBidoffer;
        }

        /// <summary>
        /// Mirror for a sell. With a bid row recorded and one selected, it sums bid sizes from the
        /// top of grdBuy down to the selected row and uses that row's bid price. Otherwise it falls
        /// back to ProcessSellOrder. For example, bids 50, 75 and 20 with index 2 selected give
        /// 145.
        /// </summary>
        private BaseObject GetSellCumulativeQty()
        {
            BaseObject _objBidoffer = null;
            try
            {
                if (_rowBuyOrderEntry != null)
                {
                    _objBidoffer = new BaseObject();

                    List<Row> Items = new List<Row>(grdBuy.Selection);
                    int selectedIndex = -1;
                    if (Items.Count > 0)
                        selectedIndex = Items[0].VisibleIndex;
                    if (selectedIndex >= 0)
                    {
                        double TotalQty = 0;
                        for (int i = 0; i <= selectedIndex; i++)
                        {
                            TotalQty += (grdBuy.Rows[i].DataObject as BidPriceInfo).MDEntryBidSize;
                        }
                        _objBidoffer.APITopic = TotalQty.ToString();
                        _objBidoffer.ParamObject = (grdBuy.Rows[selectedIndex].DataObject as BidPriceInfo).MDEntryBidPx.ToString();
                    }
                    else
                    {
                        _objBidoffer = ProcessSellOrder();
                    }
                    Items = null;
                }
                else
                {
                    _objBidoffer = ProcessSellOrder();
                }

            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return _objBidoffer;
        }

        /// <summary>
        /// Fallback for a buy when no offer row is selected. If a bid row is selected, it sums the
        /// size of every row holding an offer and takes the last row's offer price. With no bid
        /// selection it returns an empty object rather than null, so callers skip their
        /// single-level fallback.
        /// </summary>
        private BaseObject ProcessBuyOrder()
        {
            BaseObject _objBidoffer = new BaseObject();
            try
            {
                List<Row> Items = new List<Row>(grdBuy.Selection);
                int selectedIndex = -1;
                if (Items.Count > 0)
                    selectedIndex = Items[0].VisibleIndex;
                if (selectedIndex >= 0)
                {
                    OfferPriceInfo _offerInfo = null;
                    double TotalQty = 0;
                    // For example, offer sizes 100, 250 and 400 give 750 at the third row's price.
                    // If the last row holds no offer, neither value is set.
                    foreach (Row rw in grdSell.Rows)
                    {
                        _offerInfo = rw.DataObject as OfferPriceInfo;
                        if (_offerInfo != null)
                        {
                            TotalQty += _offerInfo.MDEntryOfferSize;
                        }
                    }
                    if (_offerInfo != null)
                    {
                        _objBidoffer.APITopic = TotalQty.ToString();
                        _objBidoffer.ParamObject = _offerInfo.MDEntryOfferPx.ToString();

                    }
                }
                Items = null;
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return _objBidoffer;
        }

        /// <summary>
        /// Sell counterpart: when an offer row is selected, it sums every bid size in grdBuy and
        /// takes the last bid row's price. With no offer selection it returns an empty object.
        /// </summary>
        private BaseObject ProcessSellOrder()
        {
            BaseObject _objBidoffer = new BaseObject();
            try
            {
                List<Row> Items = new List<Row>(grdSell.Selection);
                int selectedIndex = -1;
                if (Items.Count > 0)
                    selectedIndex = Items[0].VisibleIndex;
                if (selectedIndex >= 0)
                {
                    BidPriceInfo _bidInfo = null;
                    double TotalQty = 0;
                    foreach (Row rw in grdBuy.Rows)
                    {
                        _bidInfo = rw.DataObject as BidPriceInfo;
                        if (_bidInfo != null)
                        {
                            TotalQty += _bidInfo.MDEntryBidSize;
                        }
                    }
                    if (_bidInfo != null)
                    {
                        _objBidoffer.APITopic = TotalQty.ToString();
                        _objBidoffer.ParamObject = _bidInfo.MDEntryBidPx.ToString();
                    }
                }
                Items = null;
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return _objBidoffer;
        }

        /// <summary>
        /// Prepares and raises a BUY from the menu. With CumulativeQty on, size and price come from
        /// GetBuyCumulativeQty. When that yields null, or the setting is off, the cached offer
        /// level supplies them. The chosen values are written onto the instrument's market data
        /// before InvokeCseSLOE raises the event.
        /// </summary>
        private void ProcessBuyGrid()
        {
            try
            {
                BaseObject _objBidoffer = null;

                if (CacheManager.CacheManager.ApplicationSettings.LotsAndQtys.CumulativeQty)
                {
                    _objBidoffer = GetBuyCumulativeQty();
                }

                // Null here means the cumulative path was off or failed before building its
                // object. An empty object from the fallbacks does not count as null, so it skips
                // this step.
                if (_objBidoffer == null)
                {
                    if (_marketDepthOfferItem != null)
                    {
                        _objBidoffer = new BaseObject();
                        _objBidoffer.APITopic = _marketDepthOfferItem.MDEntryOfferSize.ToString();
                        _objBidoffer.ParamObject = _marketDepthOfferItem.MDEntryOfferPx.ToString();
                    }
                }

                // With no values chosen, the instrument keeps its previous size and price. With
                // values but no current instrument, the write throws and the catch ends the
                // action.
                if (_objBidoffer != null)
                {
                    _insItem.MarketItemData.APITopic = _objBidoffer.APITopic;
                    _insItem.MarketItemData.ParamObject = _objBidoffer.ParamObject;
                }
                InvokeCseSLOE(null, CacheManager.CacheManager.MarketWatchSelectedItem, "BUY");
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// SELL counterpart of ProcessBuyGrid. GetSellCumulativeQty comes first, then the cached
        /// bid level.
        /// </summary>
        private void ProcessSellGrid()
        {
            try
            {
                BaseObject _objBidoffer = null;

                if (CacheManager.CacheManager.ApplicationSettings.LotsAndQtys.CumulativeQty)
                {
                    _objBidoffer = GetSellCumulativeQty();
                }

                if (_objBidoffer == null)
                {
                    if (_marketDepthBidItem != null)
                    {
                        _objBidoffer = new BaseObject();
                        _objBidoffer.APITopic = _marketDepthBidItem.MDEntryBidSize.ToString();
                        _objBidoffer.ParamObject = _marketDepthBidItem.MDEntryBidPx.ToString();
                    }
                }
                if (_objBidoffer != null)
                {
                    _insItem.MarketItemData.APITopic = _objBidoffer.APITopic;
                    _insItem.MarketItemData.ParamObject = _objBidoffer.ParamObject;
                }
                InvokeCseSLOE(null, CacheManager.CacheManager.MarketWatchSelectedItem, "SELL");
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Raises TransactionOrderClicked with a new item named MNU_DEPTHORDERENTRY whose Tag is
        /// the current instrument. Nothing is raised while _insItem is null.
        /// </summary>
        private void InvokeCseSLOE(object sender, InstrumentMaster ObjIns, string Side)
        {
            if (_insItem != null)
            {
                DevExpress.XtraBars.BarButtonItem Item = new DevExpress.XtraBars.BarButtonItem();
                DevExpress.XtraBars.ItemClickEventArgs args = new DevExpress.XtraBars.ItemClickEventArgs(Item, null);
                args.Item.Name = "MNU_DEPTHORDERENTRY";
                // The side (BUY or SELL) goes on the instrument's own APITopic, while the size and
                // price were written onto its market data.
                _insItem.APITopic = Side;
                args.Item.Tag = _insItem;
                TransactionOrderClicked(sender, args);
            }
        }
        #endregion

        #region Row Change

        /// <summary>
        /// When the control becomes visible, it reselects the current row, or the first row, in
        /// each ladder so the selection highlight is refreshed. The cached bid and offer are
        /// taken from the reselected row, or from row 0 when no row was selected.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible)
            {
                // An empty ladder is left alone, so its cached level keeps its last value.
                if (grdBuy.Rows.Count > 0)
                {
                    List<Row> rowCollection = new List<Row>(grdBuy.Selection);
                    if (rowCollection.Count <= 0)
                    {
                        grdBuy.Rows[0].Selected = false;
                        grdBuy.Rows[0].Selected = true;
                        grdBuy.Rows[0].EnsureVisible();
                        if (grdBuy.Rows[0].DataObject != null)
                        {
                            _marketDepthBidItem = (BidPriceInfo)grdBuy.Rows[0].DataObject;
                        }
                    }
                    else
                    {
                        rowCollection[0].Selected = false;
                        rowCollection[0].Selected = true;
                        rowCollection[0].EnsureVisible();
                        if (rowCollection[0].DataObject != null)
                        {
                            _marketDepthBidItem = (BidPriceInfo)rowCollection[0].DataObject;
                        }
                    }
                    rowCollection = null;
                }

                if (grdSell.Rows.Count > 0)
                {
                    List<Row> rowCollection = new List<Row>(grdSell.Selection);
                    if (rowCollection.Count <= 0)
                    {
                        grdSell.Rows[0].Selected = false;
                        grdSell.Rows[0].Selected = true;
                        grdSell.Rows[0].EnsureVisible();
                        if (grdSell.Rows[0].DataObject != null)
                        {
                            _marketDepthOfferItem = (OfferPriceInfo)grdSell.Rows[0].DataObject;
                        }
                    }
                    else
                    {
                        rowCollection[0].Selected = false;
                        rowCollection[0].Selected = true;
                        rowCollection[0].EnsureVisible();
                        if (rowCollection[0].DataObject != null)
                        {
                            _marketDepthOfferItem = (OfferPriceInfo)rowCollection[0].DataObject;
                        }
                    }
                    rowCollection = null;
                }
            }
        }

        #region Sell Grid Row Control

        /// <summary>
        /// Keeps the cached offer on the selected row, or on row 0 when no row is selected, as
        /// levels are added.
        /// </summary>
        private void grdSell_RowAdded(object sender, GridRowEventArgs e)
        {
            if (grdSell.Rows.Count > 0)
            {
                List<Row> rowCollection = new List<Row>(grdSell.Selection);
                if (rowCollection.Count <= 0)
                {
                    // Row 0 is scrolled into view but not selected, unlike in OnVisibleChanged, so
                    // the cumulative paths still find no selection.
                    grdSell.Rows[0].EnsureVisible();
                    if (grdSell.Rows[0].DataObject != null)
                    {
                        _marketDepthOfferItem = (OfferPriceInfo)grdSell.Rows[0].DataObject;
                    }
                }
                else
                {
                    rowCollection[0].EnsureVisible();
                    if (rowCollection[0].DataObject != null)
                    {
                        _marketDepthOfferItem = (OfferPriceInfo)rowCollection[0].DataObject;
                    }
                }
            }
        }

        #endregion

        #region Buy Grid Row Control

        /// <summary>
        /// Keeps the cached bid on the selected row, or on row 0 when no row is selected, as
        /// levels are added.
        /// </summary>
        private void grdBuy_RowAdded(object sender, GridRowEventArgs e)
        {
            if (grdBuy.Rows.Count > 0)
            {
                List<Row> rowCollection = new List<Row>(grdBuy.Selection);
                if (rowCollection.Count <= 0)
                {
                    // Same as the offer side: row 0 becomes the cached bid but is not selected.
                    grdBuy.Rows[0].EnsureVisible();
                    if (grdBuy.Rows[0].DataObject != null)
                    {
                        _marketDepthBidItem = (BidPriceInfo)grdBuy.Rows[0].DataObject;
                    }
                }
                else
                {
                    rowCollection[0].EnsureVisible();
                    if (rowCollection[0].DataObject != null)
                    {
                        _marketDepthBidItem = (BidPriceInfo)rowCollection[0].DataObject;
                    }
                }
                rowCollection = null;
            }
        }
        #endregion


        /// <summary>
        /// Mirrors a bid selection onto the offer row at the same visible index, so both sides of
        /// one depth level stay highlighted together. blSelected stops the mirrored selection from
        /// echoing back. An index beyond the offer rows mirrors nothing.
        /// </summary>
        void grdBuy_SelectionChanged(object sender, GridRowEventArgs e)
        {
            try
            {
                if (!blSelected)
                {
                    blSelected = true;
                    grdSell.Selection.Clear();
                    if (grdSell.Rows.Count > 0)
                    {
                        if (grdSell.Rows[e.Row.VisibleIndex] != null)
                        {
                            grdSell.Rows[e.Row.VisibleIndex].Selected = true;
                            grdSell.Rows[e.Row.VisibleIndex].Focused = true;
                            grdSell.Rows[e.Row.VisibleIndex].EnsureVisible();
                        }
                    }
                    blSelected = false;
                }
                // Caching runs even when copying was skipped, so the cached bid follows every
                // selection change. A row without data clears the cached bid but leaves
                // _rowBuyOrderEntry as it was.
                if (e.Row.DataObject != null)
                {
                    _marketDepthBidItem = (BidPriceInfo)e.Row.DataObject;
                    _rowBuyOrderEntry = e.Row;
                }
                else
                {
                    _marketDepthBidItem = null;
                }

            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Copies an offer selection onto the bid row at the same visible index, guarded by
        /// blSelected, then caches the offer level and row. Unlike the bid handler, it clears the
        /// bid selection only when the bid ladder has rows. A row without data clears the cached
        /// offer.
        /// </summary>
        void grdSell_SelectionChanged(object sender, GridRowEventArgs e)
        {
            try
            {
                if (!blSelected)
                {
                    blSelected = true;

                    if (grdBuy.Rows.Count > 0)
                    {
                        grdBuy.Selection.Clear();
                        if (grdBuy.Rows[e.Row.VisibleIndex] != null)
                        {
                            grdBuy.Rows[e.Row.VisibleIndex].Selected = true;
                            grdBuy.Rows[e.Row.VisibleIndex].Focused = true;
                            grdBuy.Rows[e.Row.VisibleIndex].EnsureVisible();
                        }
                    }
                    blSelected = false;
                }
                if (e.Row.DataObject != null)
                {
                    _marketDepthOfferItem = (OfferPriceInfo)e.Row.DataObject;
                    _rowSellOrderEntry = e.Row;
                }
                else
                {
                    _marketDepthOfferItem = null;
                }
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

        #region Double Click

        /// <summary>
        /// Double-clicking the bid ladder raises a SELL. With CumulativeQty on, the size is the
        /// cumulative bid size down to the selected row; otherwise the cached bid's size and price
        /// are used. Unlike the menu path, it does not need a row under the pointer.
        /// </summary>
        void grdBuy_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                BaseObject _objBidoffer = null;
                if (CacheManager.CacheManager.ApplicationSettings.LotsAndQtys.CumulativeQty)
                {
                    _objBidoffer = GetSellCumulativeQty();
                }
                if (_objBidoffer == null)
                {
                    if (_marketDepthBidItem != null)
                    {
                        _objBidoffer = new BaseObject();
                        _objBidoffer.APITopic = _marketDepthBidItem.MDEntryBidSize.ToString();
                        _objBidoffer.ParamObject = _marketDepthBidItem.MDEntryBidPx.ToString();
                    }
                }

                if (_objBidoffer != null)
                {
                    _insItem.MarketItemData.APITopic = _objBidoffer.APITopic;
                    _insItem.MarketItemData.ParamObject = _objBidoffer.ParamObject;

                }
                InvokeCseSLOE(null, null, "SELL");
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Double-clicking the offer ladder raises a BUY, using the cumulative offer size or the
        /// cached offer level, in the same way as the bid side.
        /// </summary>
        void grdSell_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                BaseObject _objBidoffer = null;
                if (CacheManager.CacheManager.ApplicationSettings.LotsAndQtys.CumulativeQty)
                {
                    _objBidoffer = GetBuyCumulativeQty();
                }
                if (_objBidoffer == null)
                {
                    if (_marketDepthOfferItem != null)
                    {
                        _objBidoffer = new BaseObject();
                        _objBidoffer.APITopic = _marketDepthOfferItem.MDEntryOfferSize.ToString();
                        _objBidoffer.ParamObject = _marketDepthOfferItem.MDEntryOfferPx.ToString();
                    }
                }

                if (_objBidoffer != null)
                {
                    _insItem.MarketItemData.APITopic = _objBidoffer.APITopic;
                    _insItem.MarketItemData.ParamObject = _objBidoffer.ParamObject;
                }

                InvokeCseSLOE(null, null, "BUY");

            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Switches to an external order entry. FillSelectedRow stops preloading the embedded one,
        /// the order-entry group is collapsed and hidden, and details stays expanded and visible,
        /// both groups without borders. OE_FillSelectedRow can still be called and would set the
        /// hidden group to expanded.
        /// </summary>
        public void ApplyNonEmbededOESettings()
        {
            try
            {
                IsNonEmbededOE = true;

                lcgOE.GroupBordersVisible = false;
                lcgOE.Expanded = false;
                lcgOE.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lcgDetails.GroupBordersVisible = false;
                lcgDetails.Expanded = true;
                lcgDetails.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// DisposeAllChilds runs on every Dispose call, whether disposing is true or false, before
        /// the designer components and the base control are disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            CacheManager.CacheManager.DisposeAllChilds(this);
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
