/*
 * Shows buy and sell market depth for one trading code, with two exchange legs side by side, and
 * keeps the hosting workspace informed of what it watches. When the search editor's value changes,
 * the control sends a remove notice for the old symbol and passes the new selection's code to
 * GetDepthData. GetDepthData looks the code up in the cache, clears both sides, and calls
 * SetDataSource for each "Normal" board entry: CSE entries bind to the Nse grids and DSE entries
 * to the Bse grids, and each bound leg raises an add notice. The details panels report net change
 * through UpdateIndicator, which sets an arrow image on each details caption on the UI thread. The
 * IPersistentWidget members save or delete the four grids' layout files under the workspace path.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout.Utils;

using Dapfor.Net.Data;
using Dapfor.Net.Theming;
using Dapfor.Net.Ui;

using FenbeNor.BaseControls.Controls;
using FenbeNor.BaseUI.Properties;
using FenbeNor.CacheManager;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.Utilities;

using TxLayoutControl = FenbeNor.BaseControls.Controls.TxLayoutControl;
using UserLookAndFeel = DevExpress.LookAndFeel.UserLookAndFeel;

namespace FenbeNor.BaseUI.Common
{
    public partial class CseDseMarketDepth : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {

        #region Fields

        /// <summary>
        /// The lists bound to grdNseBuy and grdNseSell. SetDataSource swaps in the instrument's own
        /// lists, and ClearDepth swaps in fresh empty ones. Field initializers run before the
        /// constructor body, so these lists exist before InitializeComponent runs.
        /// </summary>
        private ThreadSafeBindingList<BidPriceInfo> BidInfo1 = new ThreadSafeBindingList<BidPriceInfo>();
        private ThreadSafeBindingList<OfferPriceInfo> OfferInfo1 = new ThreadSafeBindingList<OfferPriceInfo>();

        /// <summary>
        /// The same pair for grdBseBuy and grdBseSell, which show the DSE leg.
        /// </summary>
        private ThreadSafeBindingList<BidPriceInfo> BidInfo2 = new ThreadSafeBindingList<BidPriceInfo>();
        private ThreadSafeBindingList<OfferPriceInfo> OfferInfo2 = new ThreadSafeBindingList<OfferPriceInfo>();

        /// <summary>
        /// Holds grid settings only while LoadDepthGrids runs. That method replaces it with
        /// "Depth_Buy", then with "Depth_Sell", and sets it to null in its finally block.
        /// </summary>
        private GridSettingsMaster m_GridSettingMaster = new GridSettingsMaster();

        #endregion


        #region Event region

        /// <summary>
        /// Raised with a BaseObject whose APITopic is a UniqueSymbol, together with
        /// "MarketwatchScriptAdd" or "MarketwatchScriptRemove". With no handler attached, neither
        /// kind of notice is sent.
        /// </summary>
        public event OperationCompeled OperationCompleted;

        #endregion


        #region Constructor

        public CseDseMarketDepth()
        {
            // This must run first, because BindControl and LoadDepthGrids use the controls it
            // creates.
            InitializeComponent();

            // The search list is bound to these two strings, so both exchange legs can be chosen
            // from one editor.
            this.ScriptSearch.BindControl(new string[] { "CSE_EQUITY", "DSE_EQUITY" });
            LoadDepthGrids();
        }

        /// <summary>
        /// Chains to the default constructor, so grids and search are ready before the value is
        /// set. A null ObjItems throws when StockItemData is read. _currentItem is the fallback
        /// GetDepthData binds when the cache returns an empty list.
        /// </summary>
        public CseDseMarketDepth(InstrumentMaster ObjItems)
            : this()
        {
            this.ScriptSearch.EditValue = ObjItems.StockItemData.UniqueSymbol;
            this._currentItem = ObjItems;

        }

        #endregion

        #region Event functions

        private void CseDseMarketDepth_Load(object sender, EventArgs e)
        {
            // Focus is requested only when the editor is visible, so a hidden search never takes
            // focus on load.
            if (ScriptSearch.Visible)
            {
                this.ScriptSearch.Focus();
            }
        }

        #endregion


        #region Other functions
        /// <summary>
        /// Steps run in this order: hook StyleChanged, restore layouts, apply "Depth_Buy" settings
        /// to both buy grids and "Depth_Sell" settings to both sell grids, set stretch and caption
        /// padding, set colours, and hook the indicator events. An exception at any step is logged
        /// and skips every step after it.
        /// </summary>
        private void LoadDepthGrids()
        {
            String strFileName;

            try
            {
                // This handler runs on each look-and-feel style change, not now. This method
                // therefore sets no grid theme itself.
                LookAndFeel.StyleChanged += delegate
                {
                    if (CacheManager.CacheManager.CurrentTheme != null)
                    {
                        // Enum.Parse is called with ignoreCase true, so the stored name matches a
                        // KnownTheme whatever its letter case. A name that matches no member makes
                        // Parse throw.
                        var kownTheme = (KnownTheme)
                            Enum.Parse(typeof(KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                        grdNseBuy.Theme = Theme.FromKnownTheme(kownTheme);
                        grdNseSell.Theme = Theme.FromKnownTheme(kownTheme);
                        grdBseBuy.Theme = Theme.FromKnownTheme(kownTheme);
                        grdBseSell.Theme = Theme.FromKnownTheme(kownTheme);
                    }
                    else
                    {
                        // With no current theme in the cache, all four grids fall back to
                        // YellowNight.
                        grdNseBuy.Theme = Theme.YellowNight;
                        grdNseSell.Theme = Theme.YellowNight;
                        grdBseBuy.Theme = Theme.YellowNight;
                        grdBseSell.Theme = Theme.YellowNight;
                    }
                };
                //Loading Grid Header
                strFileName = CacheManager.CacheManager.GetLayoutFileName(@"Depth_Buy.xml");

                // Both buy grids restore from the Depth_Buy.xml name and both sell grids from
                // Depth_Sell.xml. Configurable is set after each restore, so it is not overwritten
                // by the restored layout.
                grdNseBuy.RestoreLayout(strFileName);
                grdNseBuy.Headers[0].Configurable = false;

                strFileName = CacheManager.CacheManager.GetLayoutFileName(@"Depth_Sell.xml");
                grdNseSell.RestoreLayout(strFileName);
                grdNseSell.Headers[0].Configurable = false;

                strFileName = CacheManager.CacheManager.GetLayoutFileName(@"Depth_Buy.xml");

                grdBseBuy.RestoreLayout(strFileName);
                grdBseBuy.Headers[0].Configurable = false;

                strFileName = CacheManager.CacheManager.GetLayoutFileName(@"Depth_Sell.xml");
                grdBseSell.RestoreLayout(strFileName);
                grdBseSell.Headers[0].Configurable = false;


                //Configure Grid Settings
                m_GridSettingMaster = CacheManager.CacheManager.GetGridSettings("Depth_Buy");

                // These values come from the "Depth_Buy" entry fetched just above. grdBseBuy gets
                // the same object, so the two buy grids are set up alike.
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

                grdNseBuy.Selection.MultipleEnabled = false;
                grdNseBuy.ShowNegative = m_GridSettingMaster.ShowNegative;
                // This overrides the designer's ShowZeroValue of true. ShowNegative, in contrast,
                // comes from the settings.
                grdNseBuy.ShowZeroValue = false;

                grdNseBuy.Selection.Color = CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;

                // Application fonts are used only when both ApplicationFont and GridHeaderFont are
                // set. If only one of them is set, both fonts come from the grid settings instead.
                if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null &&
                    CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                {
                    foreach (Header objHeader in grdNseBuy.Headers)
                    {
                        objHeader.Appearance.RowFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                        objHeader.Appearance.ColumnCaptionFont = CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                    }
                }
                else
                {
                    foreach (Header objHeader in grdNseBuy.Headers)
                    {
                        objHeader.Appearance.RowFont = m_GridSettingMaster.GridFont;
                        objHeader.Appearance.ColumnCaptionFont = m_GridSettingMaster.GridHeaderFont;
                    }
                }

                grdNseBuy.HeaderAutoStrech = m_GridSettingMaster.HeaderAutoStrech;
                // Called after HeaderAutoStrech is assigned, so the header update sees the new
                // value.
                grdNseBuy.UpdateHeaderSettings();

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

                if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null &&
                    CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                {
                    foreach (Header objHeader in grdBseBuy.Headers)
                    {
                        objHeader.Appearance.RowFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                        objHeader.Appearance.ColumnCaptionFont = CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                    }
                }
                else
                {
                    foreach (Header objHeader in grdBseBuy.Headers)
                    {
                        objHeader.Appearance.RowFont = m_GridSettingMaster.GridFont;
                        objHeader.Appearance.ColumnCaptionFont = m_GridSettingMaster.GridHeaderFont;
                    }
                }

                grdBseBuy.HeaderAutoStrech = m_GridSettingMaster.HeaderAutoStrech;
                grdBseBuy.UpdateHeaderSettings();


                // From here on, every setting comes from "Depth_Sell" and is applied to both sell
                // grids.
                m_GridSettingMaster = CacheManager.CacheManager.GetGridSettings("Depth_Sell");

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
                // Only the sell grids also take the control-level Font from GridFont. The buy
                // grids set fonts on headers only.
                grdNseSell.Font = m_GridSettingMaster.GridFont;
                grdNseSell.Selection.Color = CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;

                grdNseSell.ShowZeroValue = false;
                grdNseSell.ShowNegative = m_GridSettingMaster.ShowNegative;

                if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null &&
                    CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                {
                    foreach (Header objHeader in grdNseSell.Headers)
                    {
                        objHeader.Appearance.RowFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                        objHeader.Appearance.ColumnCaptionFont = CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                    }
                }
                else
                {
                    foreach (Header objHeader in grdNseSell.Headers)
                    {
                        objHeader.Appearance.RowFont = m_GridSettingMaster.GridFont;
                        objHeader.Appearance.ColumnCaptionFont = m_GridSettingMaster.GridHeaderFont;
                    }
                }

                grdNseSell.HeaderAutoStrech = m_GridSettingMaster.HeaderAutoStrech;
                grdNseSell.UpdateHeaderSettings();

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

                if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null &&
                    CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                {
                    foreach (Header objHeader in grdBseSell.Headers)
                    {
                        objHeader.Appearance.RowFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                        objHeader.Appearance.ColumnCaptionFont = CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                    }
                }
                else
                {
                    foreach (Header objHeader in grdBseSell.Headers)
                    {
                        objHeader.Appearance.RowFont = m_GridSettingMaster.GridFont;
                        objHeader.Appearance.ColumnCaptionFont = m_GridSettingMaster.GridHeaderFont;
                    }
                }

                grdBseSell.HeaderAutoStrech = m_GridSettingMaster.HeaderAutoStrech;
                grdBseSell.UpdateHeaderSettings();

                // These are assigned after each grid's UpdateHeaderSettings, so StretchMode.All is
                // the last value set on header 0 of each grid.
                grdNseBuy.Headers[0].StretchMode = ColumnStretchMode.All;
                grdNseSell.Headers[0].StretchMode = ColumnStretchMode.All;
                grdBseBuy.Headers[0].StretchMode = ColumnStretchMode.All;
                grdBseSell.Headers[0].StretchMode = ColumnStretchMode.All;

                // The padding is 5 on the left only, which separates the caption image placed
                // before the text. The image itself is set later by the DoUpdateIndicatorImage
                // methods.
                DevExpress.XtraLayout.Utils.Padding padding = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
                lciNseDepthDetails.CaptionImageLocation = DevExpress.Utils.GroupElementLocation.BeforeText;
                lciNseDepthDetails.CaptionImagePadding = padding;
                lciBseDepthDetails.CaptionImageLocation = DevExpress.Utils.GroupElementLocation.BeforeText;
                lciBseDepthDetails.CaptionImagePadding = padding;

                // The designer colours are replaced with the application's BuyColor and SellColor.
                // Even and odd rows get the same colour, so rows show no alternating stripe.
                grdNseBuy.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(Color.White, CacheManager.CacheManager.ApplicationSettings.BuyColor);
                grdNseBuy.Appearance.HorizontalLines = true;
                grdNseBuy.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(Color.White, CacheManager.CacheManager.ApplicationSettings.BuyColor);
                grdNseBuy.Appearance.VerticalLines = true;
                grdNseBuy.BackColor = CacheManager.CacheManager.ApplicationSettings.BuyColor;

                grdNseSell.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(Color.White, CacheManager.CacheManager.ApplicationSettings.SellColor);
                grdNseSell.Appearance.HorizontalLines = true;
                grdNseSell.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(Color.White, CacheManager.CacheManager.ApplicationSettings.SellColor);
                grdNseSell.Appearance.VerticalLines = true;
                grdNseSell.BackColor = CacheManager.CacheManager.ApplicationSettings.SellColor;

                grdBseBuy.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(Color.White, CacheManager.CacheManager.ApplicationSettings.BuyColor);
                grdBseBuy.Appearance.HorizontalLines = true;
                grdBseBuy.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(Color.White, CacheManager.CacheManager.ApplicationSettings.BuyColor);
                grdBseBuy.Appearance.VerticalLines = true;
                grdBseBuy.BackColor = CacheManager.CacheManager.ApplicationSettings.BuyColor;

                grdBseSell.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(Color.White, CacheManager.CacheManager.ApplicationSettings.SellColor);
                grdBseSell.Appearance.HorizontalLines = true;
                grdBseSell.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(Color.White, CacheManager.CacheManager.ApplicationSettings.SellColor);
                grdBseSell.Appearance.VerticalLines = true;
                grdBseSell.BackColor = CacheManager.CacheManager.ApplicationSettings.SellColor;

                // Each details panel drives only its own caption: NSEDepthDetails drives
                // lciNseDepthDetails, and BSEDepthDetails drives lciBseDepthDetails.
                this.NSEDepthDetails.UpdateIndicator += new UpdateIndicatorImage(NSEDepthDetails_UpdateIndicator);
                this.BSEDepthDetails.UpdateIndicator += new UpdateIndicatorImage(BSEDepthDetails_UpdateIndicator);

            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
            finally
            {
                // Runs on success and on failure alike, so the field is always null once
                // construction finishes.
                m_GridSettingMaster = null;
            }
        }

        /// <summary>
        /// When called off the UI thread, the method re-enters itself through a blocking Invoke,
        /// but only while the control is Visible. Otherwise the update is dropped. Worked values:
        /// -0.5 gives arrow_down_red, 1.25 gives Stock_Index_Up, and 0 gives arrow_resize. NaN
        /// fails both comparisons, so it also gives arrow_resize.
        /// </summary>
        private void DoUpdateIndicatorImageNSE(double dblNetChangeValue)
        {
            if (this.InvokeRequired)
            {
                if (this.Visible)
                    this.Invoke(new UpdateIndicatorImage(DoUpdateIndicatorImageNSE), new object[] { dblNetChangeValue });
            }
            else
            {
                if (dblNetChangeValue < 0)
                {
                    lciNseDepthDetails.CaptionImage = Resources.arrow_down_red;
                }
                else if (dblNetChangeValue > 0)
                {
                    lciNseDepthDetails.CaptionImage = Resources.Stock_Index_Up;
                }
                else
                {
                    lciNseDepthDetails.CaptionImage = Resources.arrow_resize;
                }
            }
        }

        /// <summary>
        /// Mirror of DoUpdateIndicatorImageNSE, writing to lciBseDepthDetails instead.
        /// </summary>
        private void DoUpdateIndicatorImageBSE(double dblNetChangeValue)
        {
            if (this.InvokeRequired)
            {
                if (this.Visible)
                    this.Invoke(new UpdateIndicatorImage(DoUpdateIndicatorImageBSE), new object[] { dblNetChangeValue });
            }
            else
            {
                if (dblNetChangeValue < 0)
                {
                    lciBseDepthDetails.CaptionImage = Resources.arrow_down_red;
                }
                else if (dblNetChangeValue > 0)
                {
                    lciBseDepthDetails.CaptionImage = Resources.Stock_Index_Up;
                }
                else
                {
                    lciBseDepthDetails.CaptionImage = Resources.arrow_resize;
                }
            }
        }

        /// <summary>
        /// Forwards the DSE details panel's net change to the method that does any thread
        /// marshalling.
        /// </summary>
        void BSEDepthDetails_UpdateIndicator(double dblNetChangeValue)
        {
            DoUpdateIndicatorImageBSE(dblNetChangeValue);

        }

        /// <summary>
        /// Forwards the CSE details panel's net change the same way.
        /// </summary>
        void NSEDepthDetails_UpdateIndicator(double dblNetChangeValue)
        {
            DoUpdateIndicatorImageNSE(dblNetChangeValue);
        }

        /// <summary>
        /// New empty lists are bound instead of clearing the old ones in place. After
        /// SetDataSource, the old lists are the instrument's own MarketItemData lists, and clearing
        /// them would empty the cached depth.
        /// </summary>
        private void ClearDepth()
        {
            try
            {
                BidInfo1 = new ThreadSafeBindingList<BidPriceInfo>();
                OfferInfo1 = new ThreadSafeBindingList<OfferPriceInfo>();

                grdNseBuy.DataSource = BidInfo1;
                grdNseSell.DataSource = OfferInfo1;
                // Rows are cleared after the empty source is bound, so no rows from the previous
                // source stay on screen.
                grdNseBuy.Rows.Clear();
                grdNseSell.Rows.Clear();

                NSEDepthDetails.ClearDataSource();


                BidInfo2 = new ThreadSafeBindingList<BidPriceInfo>();
                OfferInfo2 = new ThreadSafeBindingList<OfferPriceInfo>();

                grdBseBuy.DataSource = BidInfo2;
                grdBseSell.DataSource = OfferInfo2;
                grdBseBuy.Rows.Clear();
                grdBseSell.Rows.Clear();

                BSEDepthDetails.ClearDataSource();
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// IsNSE true fills the left side (Nse grids and NSEDepthDetails), and false fills the
        /// right side. A null instrument does nothing. If Parent is set but Parent.Parent is null,
        /// the title line throws, the exception is logged, and nothing is bound.
        /// </summary>
        private void SetDataSource(InstrumentMaster InstMaster, bool IsNSE)
        {
            try
            {
                if (InstMaster != null)
                {
                    if (this.Parent != null)
                    {
                        // For an instrument whose DisplayName is "ABC", the caption becomes "CSE
                        // DSE Market Depth - ABC".
                        this.Parent.Parent.Text = "CSE DSE Market Depth - " + InstMaster.StockItemData.DisplayName;
                    }

                    if (IsNSE)
                    {
                        // The grids are bound to the instrument's own lists rather than copies, so
                        // changes written into those lists appear in the grids.
                        BidInfo1 = InstMaster.MarketItemData.BidInfo.m_BidInfoList;
                        OfferInfo1 = InstMaster.MarketItemData.OfferInfo.m_OfferInfoList;

                        grdNseBuy.DataSource = BidInfo1;
                        grdNseSell.DataSource = OfferInfo1;

                        ThreadSafeBindingList<MarketInfo> lstMarketInfo = new ThreadSafeBindingList<MarketInfo>();
                        lstMarketInfo.Add(InstMaster.MarketItemData);

                        NSEDepthDetails.SetDataSource(InstMaster);

                        // One add notice is sent per leg bound, so a code found on both exchanges
                        // produces two notices, one per UniqueSymbol.
                        if (OperationCompleted != null)
                        {
                            BaseObject objBase = new BaseObject();
                            objBase.APITopic = InstMaster.StockItemData.UniqueSymbol;
                            OperationCompleted(objBase, "MarketwatchScriptAdd");
                        }

                    }
                    else
                    {
                        BidInfo2 = InstMaster.MarketItemData.BidInfo.m_BidInfoList;
                        OfferInfo2 = InstMaster.MarketItemData.OfferInfo.m_OfferInfoList;

                        grdBseBuy.DataSource = BidInfo2;
                        grdBseSell.DataSource = OfferInfo2;

                        ThreadSafeBindingList<MarketInfo> lstMarketInfo = new ThreadSafeBindingList<MarketInfo>();
                        lstMarketInfo.Add(InstMaster.MarketItemData);

                        BSEDepthDetails.SetDataSource(InstMaster);

                        if (OperationCompleted != null)
                        {
                            BaseObject objBase = new BaseObject();
                            objBase.APITopic = InstMaster.StockItemData.UniqueSymbol;
                            OperationCompleted(objBase, "MarketwatchScriptAdd");
                        }

                    }
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// The exchange and code are stored before any lookup, so Refresh repeats this same request
        /// even when it fails. A null code, or a null list from the cache, clears both sides and
        /// shows a message. A found list clears both sides before binding the legs it holds.
        /// </summary>
        private void GetDepthData(string Exchange, string TradingCode)
        {
            try
            {
                strExchange = Exchange;
                strTradingCode = TradingCode;

                if (TradingCode != null)
                {

                    ThreadSafeBindingList<InstrumentMaster> lstInsMaster = CacheManager.CacheManager.GetInstrumentMasterForTC(TradingCode);

                    if (lstInsMaster != null)
                    {
                        ClearDepth();
                        // An empty list with a known _currentItem binds that item to the left
                        // side, whatever its exchange. The loop below then has nothing to iterate.
                        if (lstInsMaster.Count <= 0 && _currentItem != null)
                        {
                            SetDataSource(_currentItem, true);
                        }
                        // Only "Normal" board entries are shown, and other ExDestination values
                        // are ignored. If two Normal CSE entries appear, the later one wins,
                        // because each SetDataSource call replaces the left-side binding.
                        foreach (InstrumentMaster InstMaster in lstInsMaster)
                        {
                            if (InstMaster.StockItemData.Board == "Normal")
                            {
                                if (InstMaster.StockItemData.ExDestination == "CSE")
                                {
                                    SetDataSource(InstMaster, true);
                                }
                                else if (InstMaster.StockItemData.ExDestination == "DSE")
                                {
                                    SetDataSource(InstMaster, false);
                                }
                            }
                        }


                    }
                    else
                    {
                        ClearDepth();
                        // Both sides are already cleared, so the message appears over empty grids.
                        CacheManager.CacheManager.CustomMessageBox.Show(this, TradingCode + " instrument not found!", "CseDse Depth", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    ClearDepth();
                    // This is reached when the trading code is null, including a Refresh before
                    // any selection has stored a code.
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Instrument not found!", "CseDse Depth", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);


                }

            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }


        public void PerformRefreshClick()
        {
            // Goes through the button's own click path, so a programmatic refresh runs the same
            // cmdRefresh_Click handler as a user click.
            this.cmdRefresh.PerformClick();
        }
        #endregion

        #region Control events

        private void cmdRefresh_Click(object sender, EventArgs e)
        {
            // Repeats the last stored exchange and code. Before any selection both are null, so
            // the grids clear and "Instrument not found!" is shown.
            GetDepthData(strExchange, strTradingCode);
        }

        #endregion

        #region Unsuscribe

        /// <summary>
        /// Sends "MarketwatchScriptRemove" for every instrument that has the trading code, so
        /// both exchange legs are released together. It does nothing when no one is listening or
        /// the code is empty.
        /// </summary>
        private void UnsuscribeScript(string TradingCode)
        {
            try
            {
                if (OperationCompleted != null && !string.IsNullOrEmpty(TradingCode))
                {
                    // The cache is asked again by trading code, so every instrument with that code
                    // gets a remove notice. That includes legs GetDepthData skipped, such as
                    // non-Normal boards.
                    ThreadSafeBindingList<InstrumentMaster> lstSelectedInsatrument = CacheManager.CacheManager.GetInstrumentMasterForTC(TradingCode);
                    // A null list sends nothing, and no message is shown.
                    if (lstSelectedInsatrument != null)
                    foreach (InstrumentMaster ObjInstrument1 in lstSelectedInsatrument)
                    {
                        BaseObject objBase = new BaseObject();
                        objBase.APITopic = ObjInstrument1.StockItemData.UniqueSymbol;
                        OperationCompleted(objBase, "MarketwatchScriptRemove");
                    }

                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        #endregion

        #region ScriptSearch
        /// <summary>
        /// The remove notice for the previous value is sent before the new selection is loaded and
        /// its add notice is sent. Any exception here is swallowed without logging.
        /// </summary>
        private void ScriptSearch_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Kept in the field only while this handler runs and reset to null at the end.
                ObjSelected = ScriptSearch.GetSelectedRow();

                // The != compares the two object references, not their text. The old value must be
                // a key in GetInstrumentMaster, because its trading code is read from that entry.
                if (ScriptSearch.OldEditValue != null && ScriptSearch.OldEditValue != ScriptSearch.EditValue && OperationCompleted != null && CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(ScriptSearch.OldEditValue.ToString()))
                {
                    // The old symbol is turned into its trading code, so all legs of the previous
                    // instrument are removed, not just the one symbol.
                    UnsuscribeScript(CacheManager.CacheManager.GetInstrumentMaster[ScriptSearch.OldEditValue.ToString()].StockItemData.TradingCode);
                }

                if (ObjSelected != null)
                {
                    // Exchange_Product is stored as the exchange that Refresh passes back.
                    GetDepthData(ObjSelected.StockItemData.Exchange_Product, ObjSelected.StockItemData.TradingCode);
                }
                ObjSelected = null;
            }
            catch
            {

            }

        }
        #endregion
        #region IPersistentWidget Members

        public void RestoreIDefaultGridLayout()
        {
            // Interface entry point that runs RestoreDefaultGridLayout.
            RestoreDefaultGridLayout();
        }

        public void SaveIGridLayout()
        {
            // Interface entry point that runs SaveGridLayout.
            SaveGridLayout();
        }

        public bool ShowGridLayoutContextMenu
        {
            // Always false, so this widget offers no grid layout context menu.
            get { return false; }
        }

        public string WorkspaceName { get; set; }

        /// <summary>
        /// Saves only when WorkspaceName is set and at least one grid reports LayoutChanged. All
        /// four grids are then written, not only the changed ones. Each path is the workspace
        /// layout path and the grid's LayoutFilePath joined by plain string concatenation.
        /// </summary>
        public void SaveGridLayout()
        {

            try
            {
                if (WorkspaceName != null)
                {
                    if (grdNseBuy.LayoutChanged ||
                        grdNseSell.LayoutChanged
                        || grdBseBuy.LayoutChanged || grdBseSell.LayoutChanged)
                    {
                        if (!System.IO.Directory.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName)))
                        {
                            System.IO.Directory.CreateDirectory(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName));
                        }

                        grdNseBuy.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + grdNseBuy.LayoutFilePath);
                        // Each flag is reset right after its grid saves, so the next call skips
                        // saving until a layout changes again.
                        grdNseBuy.LayoutChanged = false;

                        grdNseSell.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + grdNseSell.LayoutFilePath);

                        grdNseSell.LayoutChanged = false;

                        grdBseBuy.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + grdBseBuy.LayoutFilePath);
                        grdBseBuy.LayoutChanged = false;

                        grdBseSell.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + grdBseSell.LayoutFilePath);

                        grdBseSell.LayoutChanged = false;
                    }
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }



        /// <summary>
        /// Deletes each grid's saved layout file if it exists, then closes the hosting dock panel.
        /// With WorkspaceName null, nothing happens.
        /// </summary>
        public void RestoreDefaultGridLayout()
        {

            try
            {
                if (WorkspaceName != null)
                {
                    if (System.IO.File.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + grdNseBuy.LayoutFilePath))
                    {
                        System.IO.File.Delete(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + grdNseBuy.LayoutFilePath);
                    }
                    if (System.IO.File.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + grdNseSell.LayoutFilePath))
                    {
                        System.IO.File.Delete(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + grdNseSell.LayoutFilePath);
                    }

                    if (System.IO.File.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + grdBseBuy.LayoutFilePath))
                    {
                        System.IO.File.Delete(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + grdBseBuy.LayoutFilePath);
                    }
                    if (System.IO.File.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + grdBseSell.LayoutFilePath))
                    {
                        System.IO.File.Delete(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + grdBseSell.LayoutFilePath);
                    }
               
                    // Uses an exact type match, so a class derived from DockPanel is not closed.
                    // If Parent is null, this throws after the files are already deleted, and the
                    // exception is logged.
                    if (this.Parent.Parent != null && this.Parent.Parent.GetType().Equals(typeof(DevExpress.XtraBars.Docking.DockPanel)))
                    {
                        (this.Parent.Parent as DevExpress.XtraBars.Docking.DockPanel).Close();
                    }
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }

        }



        #endregion

        #region IPersistentWidget Members


        public string WidgetClassName
        {
            // A constant that identifies this widget type to the workspace code.
            get { return "CSEDSEMARKETDEPTH"; }
        }

        /// <summary>
        /// The search editor's current value as text, or an empty string when nothing is selected.
        /// </summary>
        public string WidgetClassUSymbol
        {
            get
            {
                string strReturn = string.Empty;
                if (ScriptSearch.EditValue != null)
                {
                    strReturn = ScriptSearch.EditValue.ToString();
                }

                return strReturn;
            }
        }

        /// <summary>
        /// Does nothing: grids and search keep their state.
        /// </summary>
        public void ResetData()
        {

        }

        /// <summary>
        /// Does nothing: all setup happens in the constructor.
        /// </summary>
        public void InitializeControl()
        {

        }

        /// <summary>
        /// Returns an empty string, so there is no internal layout to store.
        /// </summary>
        public string SaveInternalLayout()
        {
            return string.Empty;
        }

        /// <summary>
        /// Does nothing with the file name it receives.
        /// </summary>
        public void LoadInternalLayout(string FileName)
        {

        }

        #endregion

        #region ILayoutSupport Members


        /// <summary>
        /// Ignores both the file name and the values.
        /// </summary>
        public void LoadInternalLayout(string FileName, params object[] Values)
        {

        }

        /// <summary>
        /// Returns an empty string whatever values are passed in.
        /// </summary>
        public string SaveInternalLayout(params object[] Values)
        {
            return string.Empty;

        }

        #endregion

        #region ISyncSupport Members
        /// <summary>
        /// Backing field for UIMode, stored as given.
        /// </summary>
        private string _uiMode;

        /// <summary>
        /// Returns and stores the value with no checks or side effects.
        /// </summary>
        public string UIMode
        {
            get
            {
                return _uiMode;
            }
            set
            {
                _uiMode = value;
            }
        }
        /// <summary>
        /// Backing field for SyncLink, stored as given.
        /// </summary>
        private string _syncLink;
        /// <summary>
        /// Returns and stores the value with no checks or side effects.
        /// </summary>
        public string SyncLink
        {
            get
            {
                return _syncLink;
            }
            set
            {
                _syncLink = value;
            }
        }

        #endregion
    }
}
