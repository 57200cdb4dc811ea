/*
 * Shows the buy and sell depth for one instrument on NSE and BSE side by side. A pick in
 * ScriptSearch, or the instrument given to the item constructor, leads to GetDepthData. That
 * method fetches every cached instrument that has the trading code and binds each exchange's bid
 * and offer lists to its own pair of grids and its details panel. The refresh button repeats the
 * last lookup from the stored exchange and trading code. OperationCompleted carries
 * MarketwatchScriptAdd when a symbol is bound, and MarketwatchScriptRemove when the selection
 * changes or the control is disposed. Grid layouts are restored from shared files when the control
 * is built, and saved or deleted per workspace through the widget members.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenbeNor.BaseControls;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using FenbeNor.DataLayer;
using Dapfor.Net.Data;
using Dapfor.Net.Ui;
using Appearance = Dapfor.Net.Ui.Appearance;
using Dapfor.Net.Theming;
using FenbeNor.ObjectFactory.MarketDetails;
using DevExpress.XtraLayout.Utils;
using FenbeNor.BaseUI.Properties;

namespace FenbeNor.BaseUI.Common
{
    public partial class NseBseMarketDepth : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        /// <summary>
        /// Values of the last lookup; cmdRefresh_Click passes them back to GetDepthData. Both are
        /// null until the first selection, so a refresh before then takes the "Instrument not
        /// found!" branch.
        /// </summary>
        string strExchange, strTradingCode;
        /// <summary>
        /// ObjSelected holds the picked search row only while ScriptSearch_EditValueChanged runs,
        /// which sets it back to null. _currentItem keeps the instrument passed to the item
        /// constructor.
        /// </summary>
        InstrumentMaster ObjSelected, _currentItem;

        /// <summary>
        /// Raised with a BaseObject whose APITopic is a unique symbol, plus an action string:
        /// MarketwatchScriptAdd or MarketwatchScriptRemove. Every raise in this class checks for
        /// null first, so with no handler attached nothing is signalled.
        /// </summary>
        public event OperationCompeled OperationCompleted = null;

        /// <summary>
        /// Working settings for LoadDepthGrids. They are fetched once for the buy grids and again
        /// for the sell grids, then set to null in that method's finally block, so the field only
        /// means something during that call.
        /// </summary>
        GridSettingsMaster m_GridSettingMaster = new GridSettingsMaster();

        /// <summary>
        /// BidInfo1 and OfferInfo1 feed the NSE grids. ClearDepth replaces them with new empty
        /// lists, and GetDepthData points them at the bid and offer lists held by the NSE
        /// instrument.
        /// </summary>
        private ThreadSafeBindingList<BidPriceInfo> BidInfo1 = new ThreadSafeBindingList<BidPriceInfo>();

        private ThreadSafeBindingList<OfferPriceInfo> OfferInfo1 = new ThreadSafeBindingList<OfferPriceInfo>();

        /// <summary>
        /// BidInfo2 and OfferInfo2 are the BSE counterparts and follow the same replace-then-bind
        /// cycle.
        /// </summary>
        private ThreadSafeBindingList<BidPriceInfo> BidInfo2 = new ThreadSafeBindingList<BidPriceInfo>();

        private ThreadSafeBindingList<OfferPriceInfo> OfferInfo2 = new ThreadSafeBindingList<OfferPriceInfo>();

        /// <summary>
        /// InitializeComponent must run first, because LoadDepthGrids works on the grids, layout
        /// groups and details panels that it creates.
        /// </summary>
        public NseBseMarketDepth()
        {
            InitializeComponent();
            // Runs before LoadDepthGrids and before the item constructor assigns EditValue.
            ScriptSearch.BindControl();
            LoadDepthGrids();
        }

        /// <summary>
        /// Starts the control on a given instrument. Assigning its unique symbol to EditValue runs
        /// ScriptSearch_EditValueChanged, which loads depth for the instrument's trading code. No
        /// outside handler can be attached to OperationCompleted while the constructor runs, so
        /// this first load raises no MarketwatchScriptAdd. A later PerformRefreshClick repeats the
        /// load once a handler exists.
        /// </summary>
        public NseBseMarketDepth(InstrumentMaster ObjItems)
            : this()
        {
            ScriptSearch.EditValue = ObjItems.StockItemData.UniqueSymbol;
            _currentItem = ObjItems;
        }

        #region Form Events

        private void NseBseMarketDepth_Load(object sender, EventArgs e)
        {
            // Focus is only requested when the search box is visible.
            if (ScriptSearch.Visible)
                ScriptSearch.Focus();
        }

        #endregion

        #region GridConfigur
        /// <summary>
        /// Sets up all four grids in a fixed order. It restores the saved column layouts, applies
        /// the Depth_Buy settings to both buy grids and the Depth_Sell settings to both sell grids,
        /// stretches the columns, and colours the rows from the application's buy and sell colours.
        /// It also wires the theme handler and both details panels' indicator events. An exception
        /// is logged and ends the setup at that step, so grids handled after it keep only their
        /// designer settings.
        /// </summary>
        private void LoadDepthGrids()
        {
            try
            {
                #region FORM COLOR CHANGED
                // Re-themes all four grids whenever the look and feel changes. The cached
                // GridThemeName is parsed case-insensitively into KnownTheme, and Enum.Parse
                // throws for a name that is not a member. With no cached theme, every grid falls
                // back to YellowNight. This handler runs later than this method's try block, so
                // the try block does not cover it.
                LookAndFeel.StyleChanged += delegate
                {
                    if (CacheManager.CacheManager.CurrentTheme != null)
                    {
                        KnownTheme tItem = (KnownTheme)Enum.Parse(typeof(KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                        grdNseBuy.Theme = Theme.FromKnownTheme(tItem);
                        grdNseSell.Theme = Theme.FromKnownTheme(tItem);
                        grdBseBuy.Theme = Theme.FromKnownTheme(tItem);
                        grdBseSell.Theme = Theme.FromKnownTheme(tItem);
                    }
                    else
                    {
                        grdNseBuy.Theme = Theme.YellowNight;
                        grdNseSell.Theme = Theme.YellowNight;
                        grdBseBuy.Theme = Theme.YellowNight;
                        grdBseSell.Theme = Theme.YellowNight;
                    }
                };
                #endregion

                // Buy grids on both exchanges restore the same Depth_Buy.xml file, and sell grids
                // share Depth_Sell.xml, so NSE and BSE start with matching columns. Configurable
                // is set to false again after each restore, which keeps the first header fixed
                // whatever the file holds.
                string LayotFile = CacheManager.CacheManager.GetLayoutFileName("Depth_Buy.xml");
                grdNseBuy.RestoreLayout(LayotFile);
                grdNseBuy.Headers[0].Configurable = false;

                LayotFile = CacheManager.CacheManager.GetLayoutFileName("Depth_Sell.xml");
                grdNseSell.RestoreLayout(LayotFile);
                grdNseSell.Headers[0].Configurable = false;

                LayotFile = CacheManager.CacheManager.GetLayoutFileName("Depth_Buy.xml");
                grdBseBuy.RestoreLayout(LayotFile);
                grdBseBuy.Headers[0].Configurable = false;

                LayotFile = CacheManager.CacheManager.GetLayoutFileName("Depth_Sell.xml");
                grdBseSell.RestoreLayout(LayotFile);
                grdBseSell.Headers[0].Configurable = false;

                // One Depth_Buy settings object is applied to grdNseBuy and then to grdBseBuy, so
                // both buy grids share the same search, tooltip, font and column settings.
                m_GridSettingMaster = CacheManager.CacheManager.GetGridSettings("Depth_Buy");

                grdNseBuy.PattrenHighlightSettings = m_GridSettingMaster.PattrenSettings;
                grdNseBuy.GridSettings = m_GridSettingMaster.GridHeaderSettings;
                grdNseBuy.ColumnSettings = m_GridSettingMaster.ColumnSettings;
                grdNseBuy.EnableLayoutChangeNotification = m_GridSettingMaster.LayoutChangeWarning;
                grdNseBuy.LayoutChangeWarningCaptionResID = m_GridSettingMaster.WarningMsgCaptionResID;
                grdNseBuy.LayoutChangeWarningResID = m_GridSettingMaster.WarningMsgResID;
                grdNseBuy.ToolTipFieldList = m_GridSettingMaster.TooltipFields;
                grdNseBuy.EnableToolTip = m_GridSettingMaster.EnableToolTip;
                grdNseBuy.EnableBaloonToolTip = m_GridSettingMaster.EnableBaloonToolTip;
                grdNseBuy.SearchField = m_GridSettingMaster.SearchField;
                grdNseBuy.SearchType = m_GridSettingMaster.SearchType;
                grdNseBuy.MatchType = m_GridSettingMaster.MatchType;
                // Only one row can be selected. ShowZeroValue is forced off here whatever the
                // settings hold, which overrides the designer's true.
                grdNseBuy.Selection.MultipleEnabled = false;
                grdNseBuy.ShowNegative = m_GridSettingMaster.ShowNegative;
                grdNseBuy.ShowZeroValue = false;             
                grdNseBuy.Selection.Color = CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;

                // The application-wide fonts are used only when both the row font and the header
                // font are set. Otherwise both fonts come from the grid settings, so the two fonts
                // never come from different sources.
                if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null && CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                {
                    foreach (var itemHeader in grdNseBuy.Headers)
                    {
                        itemHeader.Appearance.RowFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                        itemHeader.Appearance.ColumnCaptionFont = CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                    }
                }
                else
                {
                    foreach (var itemHeader in grdNseBuy.Headers)
                    {
                        itemHeader.Appearance.RowFont = m_GridSettingMaster.GridFont;
                        itemHeader.Appearance.ColumnCaptionFont = m_GridSettingMaster.GridHeaderFont;
                    }
                }

                // HeaderAutoStrech comes from the settings even though the designer set it false.
                grdNseBuy.HeaderAutoStrech = m_GridSettingMaster.HeaderAutoStrech;

                // Runs after every header and settings property above has been assigned.
                grdNseBuy.UpdateHeaderSettings();

                // Same steps as for grdNseBuy, using the same Depth_Buy object.
                grdBseBuy.PattrenHighlightSettings = m_GridSettingMaster.PattrenSettings;
                grdBseBuy.GridSettings = m_GridSettingMaster.GridHeaderSettings;
                grdBseBuy.ColumnSettings = m_GridSettingMaster.ColumnSettings;
                grdBseBuy.EnableLayoutChangeNotification = m_GridSettingMaster.LayoutChangeWarning;
                grdBseBuy.LayoutChangeWarningCaptionResID = m_GridSettingMaster.WarningMsgCaptionResID;
                grdBseBuy.LayoutChangeWarningResID = m_GridSettingMaster.WarningMsgResID;
                grdBseBuy.ToolTipFieldList = m_GridSettingMaster.TooltipFields;
                grdBseBuy.EnableToolTip = m_GridSettingMaster.EnableToolTip;
                grdBseBuy.EnableBaloonToolTip = m_GridSettingMaster.EnableBaloonToolTip;
                grdBseBuy.SearchField = m_GridSettingMaster.SearchField;
                grdBseBuy.SearchType = m_GridSettingMaster.SearchType;
                grdBseBuy.MatchType = m_GridSettingMaster.MatchType;
                grdBseBuy.Selection.MultipleEnabled = false;
                grdBseBuy.ShowNegative = m_GridSettingMaster.ShowNegative;
                grdBseBuy.ShowZeroValue = false;
                grdBseBuy.Selection.Color = CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;

                if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null && CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                {
                    foreach (var itemHeader in grdBseBuy.Headers)
                    {
                        itemHeader.Appearance.RowFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                        itemHeader.Appearance.ColumnCaptionFont = CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                    }
                }
                else
                {
                    foreach (var itemHeader in grdBseBuy.Headers)
                    {
                        itemHeader.Appearance.RowFont = m_GridSettingMaster.GridFont;
                        itemHeader.Appearance.ColumnCaptionFont = m_GridSettingMaster.GridHeaderFont;
                    }
                }

                grdBseBuy.HeaderAutoStrech = m_GridSettingMaster.HeaderAutoStrech;

                grdBseBuy.UpdateHeaderSettings();

                //------------Sell grid-----------------
                m_GridSettingMaster = CacheManager.CacheManager.GetGridSettings("Depth_Sell");

                // From here m_GridSettingMaster holds the Depth_Sell settings, which both sell
                // grids share.
                grdNseSell.PattrenHighlightSettings = m_GridSettingMaster.PattrenSettings;
                grdNseSell.GridSettings = m_GridSettingMaster.GridHeaderSettings;
                grdNseSell.ColumnSettings = m_GridSettingMaster.ColumnSettings;
                grdNseSell.EnableLayoutChangeNotification = m_GridSettingMaster.LayoutChangeWarning;
                grdNseSell.LayoutChangeWarningCaptionResID = m_GridSettingMaster.WarningMsgCaptionResID;
                grdNseSell.LayoutChangeWarningResID = m_GridSettingMaster.WarningMsgResID;
                grdNseSell.ToolTipFieldList = m_GridSettingMaster.TooltipFields;
                grdNseSell.EnableToolTip = m_GridSettingMaster.EnableToolTip;
                grdNseSell.EnableBaloonToolTip = m_GridSettingMaster.EnableBaloonToolTip;
                grdNseSell.SearchField = m_GridSettingMaster.SearchField;
                grdNseSell.SearchType = m_GridSettingMaster.SearchType;
                grdNseSell.MatchType = m_GridSettingMaster.MatchType;
                grdNseSell.Selection.MultipleEnabled = false;
                // Only the sell grids also take the settings' GridFont as their control Font. The
                // buy grids get their fonts only through the header appearance below.
                grdNseSell.Font = m_GridSettingMaster.GridFont;
                grdNseSell.Selection.Color = CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;
                grdNseSell.ShowZeroValue = false;
                grdNseSell.ShowNegative = m_GridSettingMaster.ShowNegative;

                if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null && CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                {
                    foreach (var itemHeader in grdNseSell.Headers)
                    {
                        itemHeader.Appearance.RowFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                        itemHeader.Appearance.ColumnCaptionFont = CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                    }
                }
                else
                {
                    foreach (var itemHeader in grdNseSell.Headers)
                    {
                        itemHeader.Appearance.RowFont = m_GridSettingMaster.GridFont;
                        itemHeader.Appearance.ColumnCaptionFont = m_GridSettingMaster.GridHeaderFont;
                    }
                }

                grdNseSell.HeaderAutoStrech = m_GridSettingMaster.HeaderAutoStrech;

                grdNseSell.UpdateHeaderSettings();

                // Same steps as for grdNseSell, using the same Depth_Sell object.
                grdBseSell.PattrenHighlightSettings = m_GridSettingMaster.PattrenSettings;
                grdBseSell.GridSettings = m_GridSettingMaster.GridHeaderSettings;
                grdBseSell.ColumnSettings = m_GridSettingMaster.ColumnSettings;
                grdBseSell.EnableLayoutChangeNotification = m_GridSettingMaster.LayoutChangeWarning;
                grdBseSell.LayoutChangeWarningCaptionResID = m_GridSettingMaster.WarningMsgCaptionResID;
                grdBseSell.LayoutChangeWarningResID = m_GridSettingMaster.WarningMsgResID;
                grdBseSell.ToolTipFieldList = m_GridSettingMaster.TooltipFields;
                grdBseSell.EnableToolTip = m_GridSettingMaster.EnableToolTip;
                grdBseSell.EnableBaloonToolTip = m_GridSettingMaster.EnableBaloonToolTip;
                grdBseSell.SearchField = m_GridSettingMaster.SearchField;
                grdBseSell.SearchType = m_GridSettingMaster.SearchType;
                grdBseSell.MatchType = m_GridSettingMaster.MatchType;
                grdBseSell.Selection.MultipleEnabled = false;
                grdBseSell.Font = m_GridSettingMaster.GridFont;
                grdBseSell.Selection.Color = CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;
                grdBseSell.ShowZeroValue = false;
                grdBseSell.ShowNegative = m_GridSettingMaster.ShowNegative;

                if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null && CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                {
                    foreach (var itemHeader in grdBseSell.Headers)
                    {
                        itemHeader.Appearance.RowFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                        itemHeader.Appearance.ColumnCaptionFont = CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                    }
                }
                else
                {
                    foreach (var itemHeader in grdBseSell.Headers)
                    {
                        itemHeader.Appearance.RowFont = m_GridSettingMaster.GridFont;
                        itemHeader.Appearance.ColumnCaptionFont = m_GridSettingMaster.GridHeaderFont;
                    }
                }

                grdBseSell.HeaderAutoStrech = m_GridSettingMaster.HeaderAutoStrech;

                grdBseSell.UpdateHeaderSettings();
                //----------------------------------
                grdNseBuy.Headers[0].StretchMode = ColumnStretchMode.All;
                // Together with the line above, this makes every grid stretch the columns of its
                // first header across its full width.
                grdNseSell.Headers[0].StretchMode = ColumnStretchMode.All;
                grdBseBuy.Headers[0].StretchMode = ColumnStretchMode.All;
                grdBseSell.Headers[0].StretchMode = ColumnStretchMode.All;

                // A 5-pixel left padding keeps the arrow image, placed after each Details caption,
                // apart from the text. DoUpdateIndicatorImageNSE and DoUpdateIndicatorImageBSE set
                // the image itself.
                DevExpress.XtraLayout.Utils.Padding ImagePadding = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);

                lciNseDepthDetails.CaptionImageLocation = DevExpress.Utils.GroupElementLocation.AfterText;
                lciNseDepthDetails.CaptionImagePadding = ImagePadding;
                lciBseDepthDetails.CaptionImageLocation = DevExpress.Utils.GroupElementLocation.AfterText;
                lciBseDepthDetails.CaptionImagePadding = ImagePadding;

                // BuyColor and SellColor from the application settings replace the designer's
                // fixed row and background colours. Even and odd rows get the same colour, so the
                // rows are not striped.
                grdNseBuy.Appearance.EvenRows = new Appearance(Color.White, CacheManager.CacheManager.ApplicationSettings.BuyColor);
                grdNseBuy.Appearance.HorizontalLines = true;
                grdNseBuy.Appearance.OddRows = new Appearance(Color.White, CacheManager.CacheManager.ApplicationSettings.BuyColor);
                grdNseBuy.Appearance.VerticalLines = true;
                grdNseBuy.BackColor = CacheManager.CacheManager.ApplicationSettings.BuyColor;

                grdNseSell.Appearance.EvenRows = new Appearance(Color.White, CacheManager.CacheManager.ApplicationSettings.SellColor);
                grdNseSell.Appearance.HorizontalLines = true;
                grdNseSell.Appearance.OddRows = new Appearance(Color.White, CacheManager.CacheManager.ApplicationSettings.SellColor);
                grdNseSell.Appearance.VerticalLines = true;
                grdNseSell.BackColor = CacheManager.CacheManager.ApplicationSettings.SellColor;

                grdBseBuy.Appearance.EvenRows = new Appearance(Color.White, CacheManager.CacheManager.ApplicationSettings.BuyColor);
                grdBseBuy.Appearance.HorizontalLines = true;
                grdBseBuy.Appearance.OddRows = new Appearance(Color.White, CacheManager.CacheManager.ApplicationSettings.BuyColor);
                grdBseBuy.Appearance.VerticalLines = true;
                grdBseBuy.BackColor = CacheManager.CacheManager.ApplicationSettings.BuyColor;

                grdBseSell.Appearance.EvenRows = new Appearance(Color.White, CacheManager.CacheManager.ApplicationSettings.SellColor);
                grdBseSell.Appearance.HorizontalLines = true;
                grdBseSell.Appearance.OddRows = new Appearance(Color.White, CacheManager.CacheManager.ApplicationSettings.SellColor);
                grdBseSell.Appearance.VerticalLines = true;
                grdBseSell.BackColor = CacheManager.CacheManager.ApplicationSettings.SellColor;

                // Each details panel reports its net change through UpdateIndicator, which sets
                // the caption arrow of its own group.
                NSEDepthDetails.UpdateIndicator += new UpdateIndicatorImage(NSEDepthDetails_UpdateIndicator);
                BSEDepthDetails.UpdateIndicator += new UpdateIndicatorImage(BSEDepthDetails_UpdateIndicator);
            }
            catch (Exception ex)
            {
                // Only logged; the steps after the failing one do not run.
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                // The grids keep the settings objects already assigned to them, so only this field
                // is released.
                m_GridSettingMaster = null;
            }
        }
        /// <summary>
        /// Sets the NSE Details caption arrow from the sign of the net change. For example, -1.5
        /// gives arrow_down_red, 2.0 gives Stock_Index_Up and exactly 0.0 gives arrow_resize.
        /// Layout items belong to the UI thread, so a call from another thread re-enters this
        /// method there through Invoke.
        /// </summary>
        private void DoUpdateIndicatorImageNSE(double dblNetChangeValue)
        {
            if (this.InvokeRequired)
            {
                // A hidden control drops the cross-thread update, so the arrow can lag until the
                // next change arrives while the control is visible. Invoke blocks the calling
                // thread until the UI thread has run the update.
                if (this.Visible)
                    this.Invoke(new UpdateIndicatorImage(DoUpdateIndicatorImageNSE), dblNetChangeValue);
            }
            else
            {
                if (dblNetChangeValue < 0.00)
                    lciNseDepthDetails.CaptionImage = Resources.arrow_down_red;
                else if (dblNetChangeValue > 0.00)
                    lciNseDepthDetails.CaptionImage = Resources.Stock_Index_Up;
                else
                    lciNseDepthDetails.CaptionImage = Resources.arrow_resize;
            }
        }

        /// <summary>
        /// BSE counterpart that sets lciBseDepthDetails. It uses the same sign rule and the same
        /// cross-thread and visibility handling.
        /// </summary>
        private void DoUpdateIndicatorImageBSE(double dblNetChangeValue)
        {
            if (this.InvokeRequired)
            {
                // Hidden controls skip the marshalled update, as on the NSE side.
                if (this.Visible)
                    this.Invoke(new UpdateIndicatorImage(DoUpdateIndicatorImageBSE), dblNetChangeValue);
            }
            else
            {
                if (dblNetChangeValue < 0.00)
                    lciBseDepthDetails.CaptionImage = Resources.arrow_down_red;
                else if (dblNetChangeValue > 0.00)
                    lciBseDepthDetails.CaptionImage = Resources.Stock_Index_Up;
                else
                    lciBseDepthDetails.CaptionImage = Resources.arrow_resize;
            }
        }

        /// <summary>
        /// Forwards the BSE panel's net change to the caption update.
        /// </summary>
        private void BSEDepthDetails_UpdateIndicator(double dblNetChangeValue)
        {
            DoUpdateIndicatorImageBSE(dblNetChangeValue);
        }

        /// <summary>
        /// Forwards the NSE panel's net change to the caption update.
        /// </summary>
        private void NSEDepthDetails_UpdateIndicator(double dblNetChangeValue)
        {
            DoUpdateIndicatorImageNSE(dblNetChangeValue);
        }
        #endregion GridConfigur

        #region Normal Events

        /// <summary>
        /// Points every grid at a new empty list before clearing rows, so the grids no longer
        /// reference the previous instrument's bid and offer lists. The details panels are emptied
        /// too. A failure is logged, and any clearing after the failing step is skipped.
        /// </summary>
        private void ClearDepth()
        {
            try
            {
                BidInfo1 = new ThreadSafeBindingList<BidPriceInfo>();
                OfferInfo1 = new ThreadSafeBindingList<OfferPriceInfo>();
                grdNseBuy.DataSource = BidInfo1;
                grdNseSell.DataSource = OfferInfo1;
                grdNseBuy.Rows.Clear();
                grdNseSell.Rows.Clear();

                // Clears the NSE details panel after its two grids.
                NSEDepthDetails.ClearDataSource();

                BidInfo2 = new ThreadSafeBindingList<BidPriceInfo>();
                OfferInfo2 = new ThreadSafeBindingList<OfferPriceInfo>();
                grdBseBuy.DataSource = BidInfo2;
                grdBseSell.DataSource = OfferInfo2;
                grdBseBuy.Rows.Clear();
                grdBseSell.Rows.Clear();

                // Clears the BSE details panel after its two grids.
                BSEDepthDetails.ClearDataSource();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Looks up only by TradingCode. Exchange is stored so a refresh can repeat the call, but
        /// it takes no part in the lookup. Each entry whose ExDestination is "NSE" or "BSE" fills
        /// its own side, and any other destination is skipped. Both sides are cleared first, so a
        /// side with no matching entry shows nothing.
        /// </summary>
        private void GetDepthData(string Exchange, string TradingCode)
        {
            try
            {
                // Stored before the lookup, so a refresh repeats even a lookup that found nothing.
                strExchange = Exchange;
                strTradingCode = TradingCode;

                ThreadSafeBindingList<InstrumentMaster> InstList;
                // A null code skips the cache and goes straight to the not-found branch with the
                // generic message.
                if (TradingCode != null)
                    InstList = CacheManager.CacheManager.GetInstrumentMasterForTC(TradingCode);
                else
                    InstList = null;
                if (InstList != null)
                {
                    // Runs only when a list came back; the else branch clears on its own.
                    ClearDepth();
                    foreach (InstrumentMaster item in InstList)
                    {
                        // Puts the display name on the host's caption, the parent's parent. When
                        // both exchanges match, the instrument processed last sets the title.
                        if (this.Parent != null)
                            this.Parent.Parent.Text = "NSE BSE Market Depth - " + item.StockItemData.DisplayName;

                        // The == comparison is case-sensitive, so an ExDestination of "nse"
                        // matches neither branch and that side stays cleared.
                        if (item.StockItemData.ExDestination == "NSE")
                        {
                            // The grids are bound to the lists held in the instrument's
                            // MarketItemData, not to lists built here.
                            BidInfo1 = item.MarketItemData.BidInfo.m_BidInfoList;
                            OfferInfo1 = item.MarketItemData.OfferInfo.m_OfferInfoList;

                            grdNseBuy.DataSource = BidInfo1;
                            grdNseSell.DataSource = OfferInfo1;

                            ThreadSafeBindingList<MarketInfo> cFullMarketInfo = new ThreadSafeBindingList<MarketInfo>();
                            cFullMarketInfo.Add(item.MarketItemData);
                            // Hands the whole instrument to the panel; the panel's UpdateIndicator
                            // then drives the NSE caption arrow.
                            NSEDepthDetails.SetDataSource(item);

                            // Raised once for each exchange bound, so a code that lists on both
                            // exchanges yields two MarketwatchScriptAdd calls, one per unique
                            // symbol.
                            if (OperationCompleted != null)
                            {
                                BaseObject objBase = new BaseObject();
                                objBase.APITopic = item.StockItemData.UniqueSymbol;
                                OperationCompleted(objBase, "MarketwatchScriptAdd");
                            }
                        }
                        else if (item.StockItemData.ExDestination == "BSE")
                        {
                            // Same binding as the NSE branch, for the BSE grids and details panel.
                            BidInfo2 = item.MarketItemData.BidInfo.m_BidInfoList;
                            OfferInfo2 = item.MarketItemData.OfferInfo.m_OfferInfoList;

                            grdBseBuy.DataSource = BidInfo2;
                            grdBseSell.DataSource = OfferInfo2;

                            ThreadSafeBindingList<MarketInfo> cFullMarketInfo = new ThreadSafeBindingList<MarketInfo>();
                            cFullMarketInfo.Add(item.MarketItemData);
                            BSEDepthDetails.SetDataSource(item);

                            if (OperationCompleted != null)
                            {
                                BaseObject objBase = new BaseObject();
                                objBase.APITopic = item.StockItemData.UniqueSymbol;
                                OperationCompleted(objBase, "MarketwatchScriptAdd");
                            }
                        }
                    }
                }
                else
                {
                    // Clears both sides and tells the user. The message names the code when one
                    // was given.
                    ClearDepth();
                    if (TradingCode != null)
                        CacheManager.CacheManager.CustomMessageBox.Show(this, TradingCode + " instrument not found!", "NseBse Depth", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Instrument not found!", "NseBse Depth", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Lets outside callers run the same reload as the refresh button, through the button's
        /// click handler.
        /// </summary>
        public void PerformRefreshClick()
        {
            cmdRefresh.PerformClick();
        }

        private void cmdRefresh_Click(object sender, EventArgs e)
        {
            // Repeats the last lookup with the stored exchange and trading code.
            GetDepthData(strExchange, strTradingCode);
        }

        /// <summary>
        /// Does nothing unless a handler is attached and the code is non-empty. It then raises
        /// MarketwatchScriptRemove for every instrument that has this trading code, which covers
        /// both exchanges.
        /// </summary>
        private void UnsuscribeScript(string TradingCode)
        {
            try
            {
                if (OperationCompleted != null && !String.IsNullOrEmpty(TradingCode))
                {
                    // Looks up by trading code rather than by unique symbol.
                    ThreadSafeBindingList<InstrumentMaster> InstList = CacheManager.CacheManager.GetInstrumentMasterForTC(TradingCode);

                    if (InstList != null)
                    foreach (InstrumentMaster itemInst in InstList)
                    {
                        BaseObject objBase = new BaseObject();
                        objBase.APITopic = itemInst.StockItemData.UniqueSymbol;
                        OperationCompleted(objBase, "MarketwatchScriptRemove");
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Raises MarketwatchScriptRemove for the previous value first. Then it loads the new
        /// selection, which raises MarketwatchScriptAdd. Any exception in this handler is
        /// swallowed without logging.
        /// </summary>
        private void ScriptSearch_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The selected row is read before the old value is handled, so it reflects the new
                // selection.
                ObjSelected = ScriptSearch.GetSelectedRow();

                // Removal needs four things: an old value, a new value that differs, an attached
                // handler, and the old symbol still present as a key in the instrument master. The
                // != on the two object values compares references, so equal values held in
                // different objects still pass.
                if (ScriptSearch.OldEditValue != null && ScriptSearch.OldEditValue != ScriptSearch.EditValue &&
                        OperationCompleted != null && CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(ScriptSearch.OldEditValue.ToString()))
                {
                    // Removes by the old symbol's trading code, so the instruments of both
                    // exchanges that share it are signalled.
                    UnsuscribeScript(CacheManager.CacheManager.GetInstrumentMaster[ScriptSearch.OldEditValue.ToString()].StockItemData.TradingCode);
                }

                // A selection that gives no row leaves the current depth and the stored refresh
                // values as they were.
                if (ObjSelected != null)
                {
                    // Exchange_Product is stored as the exchange for refresh; the lookup itself
                    // uses only the trading code.
                    GetDepthData(ObjSelected.StockItemData.Exchange_Product, ObjSelected.StockItemData.TradingCode);
                }

                // Cleared so the field never outlives this handler.
                ObjSelected = null;
            }
            catch { }
        }
        #endregion Normal Events

        #region IWidget Members

        public void RestoreIDefaultGridLayout()
        {
            // Interface entry that forwards to RestoreDefaultGridLayout.
            RestoreDefaultGridLayout();
        }

        public void SaveIGridLayout()
        {
            // Interface entry that forwards to SaveGridLayout.
            SaveGridLayout();
        }
        public bool ShowGridLayoutContextMenu
        {
            // Returns false.
            get { return false; }
        }

        public string WorkspaceName { get; set; }

        /// <summary>
        /// Writes all four layouts when any one of them has changed, creating the workspace folder
        /// first if it does not exist. Each file path is the workspace layout path joined to the
        /// grid's LayoutFilePath by plain string concatenation, with no separator added. Without a
        /// workspace name nothing is saved.
        /// </summary>
        public void SaveGridLayout()
        {
            try
            {
                if (WorkspaceName == null)
                    return;
                if (this.grdNseBuy.LayoutChanged || this.grdNseSell.LayoutChanged || this.grdBseBuy.LayoutChanged || this.grdBseSell.LayoutChanged)
                {
                    if (!System.IO.Directory.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName)))
                    {
                        System.IO.Directory.CreateDirectory(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName));
                    }
                    this.grdNseBuy.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + grdNseBuy.LayoutFilePath);
                    // Each flag is reset right after its own save. An exception partway through
                    // leaves the later grids still flagged, so the next call writes all four
                    // again.
                    this.grdNseBuy.LayoutChanged = false;
                    this.grdNseSell.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + grdNseSell.LayoutFilePath);
                    this.grdNseSell.LayoutChanged = false;
                    this.grdBseBuy.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + grdBseBuy.LayoutFilePath);
                    this.grdBseBuy.LayoutChanged = false;
                    this.grdBseSell.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + grdBseSell.LayoutFilePath);
                    this.grdBseSell.LayoutChanged = false;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


        /// <summary>
        /// Deletes each grid's saved layout for the workspace when the file exists, then closes the
        /// host. Without a workspace name it returns before deleting or closing anything.
        /// </summary>
        public void RestoreDefaultGridLayout()
        {
            try
            {
                if (WorkspaceName == null)
                    return;

                if (System.IO.File.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + grdNseBuy.LayoutFilePath))
                    System.IO.File.Delete(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + grdNseBuy.LayoutFilePath);

                if (System.IO.File.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + grdNseSell.LayoutFilePath))
                    System.IO.File.Delete(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + grdNseSell.LayoutFilePath);

                if (System.IO.File.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + grdBseBuy.LayoutFilePath))
                    System.IO.File.Delete(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + grdBseBuy.LayoutFilePath);

                if (System.IO.File.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + grdBseSell.LayoutFilePath))
                    System.IO.File.Delete(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + grdBseSell.LayoutFilePath);
                // The grandparent is taken as the docking host. GetType().Equals needs exactly the
                // DockPanel type, so a subclass of it is not closed.
                if (this.Parent.Parent != null && this.Parent.Parent.GetType().Equals(typeof(DevExpress.XtraBars.Docking.DockPanel)))
                    (this.Parent.Parent as DevExpress.XtraBars.Docking.DockPanel).Close();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        public string WidgetClassName
        {
            // Returns the same text for every instance of this control.
            get { return "NSEBSEMARKETDEPTH"; }
        }

        public string WidgetClassUSymbol
        {
            // Returns the current search value as text, or an empty string when nothing is
            // selected.
            get
            {
                string uSymbol = string.Empty;
                if (ScriptSearch.EditValue != null)
                    uSymbol = ScriptSearch.EditValue.ToString();
                return uSymbol;
            }
        }

        #endregion

        #region IPersistentWidget Members

        public void ResetData()
        {

        }

        public void InitializeControl()
        {
        }

        //NOT IN USE
        public string SaveInternalLayout()
        {
            return string.Empty;
        }

        //NOT IN USE
        public void LoadInternalLayout(string FileName)
        {
        }

        public void LoadInternalLayout(string FileName, params object[] Values)
        {
        }

        public string SaveInternalLayout(params object[] Values)
        {
            //NOT IN USE
            return string.Empty;
        }

        /// <summary>
        /// Backing field for UIMode; this class stores the value and hands it back without reading
        /// it.
        /// </summary>
        private string _uiMode;
        public string UIMode
        {
            get { return _uiMode; }
            set { _uiMode = value; }
        }

        /// <summary>
        /// Backing field for SyncLink, stored and returned as given.
        /// </summary>
        private string _syncLink;
        public string SyncLink
        {
            get { return _syncLink; }
            set { _syncLink = value; }
        }
        #endregion

        #region IDispose
        /// <summary>
        /// Before releasing components, raises MarketwatchScriptRemove for the trading code of the
        /// selected row, then disposes the child controls through the cache manager. This cleanup
        /// runs whether or not disposing is true. Failures are logged, and the finally block still
        /// disposes components and calls base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // A remove is raised only for a selected row whose trading code is not null;
                // UnsuscribeScript also needs an attached handler.
                InstrumentMaster IMaster = ScriptSearch.GetSelectedRow();
                if (IMaster != null && IMaster.StockItemData.TradingCode != null)
                    UnsuscribeScript(IMaster.StockItemData.TradingCode);
                CacheManager.CacheManager.DisposeAllChilds(this);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                // components is disposed only on the disposing path; base.Dispose always runs.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
        }
        #endregion
    }
}
