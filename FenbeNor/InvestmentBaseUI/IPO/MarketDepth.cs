/*
 * Shows an IPO issue's bid book in a grid and its issue details in labels, for an instrument
 * picked through exchange, product and symbol combos. Choosing an exchange fills the product combo
 * with active IPO products; choosing a product rebinds the symbol combo; choosing a symbol clicks
 * refresh, which rebinds the grid and labels through SetDataSource. The chosen item is kept in
 * _currentItem, which the cell painter, the volume handler and the widget symbol all read. After
 * each bind, and when the control loads with an item, ScriptEvent is raised so the host can
 * subscribe to that symbol.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using Dapfor.Net.Ui;
using DevExpress.XtraEditors;
using Dapfor.Net.Theming;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.CacheManager;
using FenbeNor.ResourceManager;
using FenbeNor.Interfaces;
using FenbeNor.Utilities;
namespace FenbeNor.InvestmentBaseUI.IPO
{
    public partial class MarketDepth : XtraUserControl, IPersistentWidget
    {
        #region private variables
        /// <summary>
        /// Instrument whose bids and details are shown; set by the constructor that takes an item,
        /// by refresh and by SetDataSource, and may stay null until a symbol is chosen.
        /// </summary>
        private InstrumentMaster _currentItem;
        #endregion

        #region Contructors
        public MarketDepth()
        {
            InitializeComponent();
            // Removing before adding keeps the handler attached once even if this line runs again
            // on the same instance.
            Load -= MarketDepth_Load;
            Load += MarketDepth_Load;
            //
            // Paint grid cells
            //
            grdDepth.PaintCell -= grdDepth_PaintCell;
            grdDepth.PaintCell += grdDepth_PaintCell;

            // These three handlers form the chain exchange, then product, then symbol, then
            // refresh, so each choice refills the combo below it.
            cmbExchange.EditValueChanged += cmbExchange_EditValueChanged;
            cmbProduct.EditValueChanged += cmbProduct_EditValueChanged;
            cmbSymbol.EditValueChanged += cmbSymbol_EditValueChanged;

            //
            // button
            //
            btnRefresh.Click += btnRefresh_Click;
            // The designer turns the formatter on for these three date labels with an "HH:mm:ss"
            // format; here it is turned off again, so the bound values are not passed through that
            // format.
            lblStartDate.UseFormater = false;
            lblEndDate.UseFormater = false;
            lblCutOffTime.UseFormater = false;
        }
        /// <summary>
        /// Replaces the shown text of a zero price in the price column of an IPO with a word that
        /// depends on the exchange destination, when the row still has a size above zero.
        /// </summary>
        void grdDepth_PaintCell(object sender, PaintCellEventArgs e)
        {
            try
            {
                if (e.Cell.Value != null)
                {
                    double result = 0;
                    // When parsing fails, result stays 0, so text that is not a number is treated
                    // like a zero price.
                    Double.TryParse(e.Cell.Value.ToString(), out result);
                    // Example: a row with MDEntryPx 0 and MDEntrySize 100 on an IPO item with
                    // destination NSE shows "ATO"; the same row with price 50, or with size 0,
                    // keeps its own text.
                    if ((_currentItem != null)
                        && (_currentItem.StockItemData.Product == "IPO")
                        && (e.Cell.Column.Id.Equals("MDEntryPx"))
                        && (result == 0)
                        && ((e.Cell.Row.DataObject as PriceInfo).MDEntrySize > 0))
                    {
                        // Any other destination leaves the cell text unchanged.
                        if (_currentItem.StockItemData.ExDestination == "NSE")
                        {
                            e.Text = "ATO";
                        }
                        else if (_currentItem.StockItemData.ExDestination == "BSE")
                        {
                            e.Text = "MKT";
                        }
                        else if (_currentItem.StockItemData.ExDestination == "MCX-SX")
                        {
                            e.Text = "MKT";
                        }
                    }
                }
            }
            catch (Exception ext)
            {
                // Errors, including a row whose data object is not a PriceInfo, are logged and the
                // cell is painted with its default text.
                Log4FenbeNor.LogError(ext.ToString());
            }
        }

        void btnRefresh_Click(object sender, EventArgs e)
        {
            // When no row is selected this is null; SetDataSource then does nothing and no
            // subscription is raised.
            _currentItem = cmbSymbol.GetSelectedDataRow() as InstrumentMaster;
            SetDataSource(_currentItem);
            if (_currentItem != null && ScriptEvent != null)
            {
                ScriptEvent(_currentItem.StockItemData.UniqueSymbol, "MarketwatchScriptAdd");
            }
        }
        //Event To Generate From UserControl As And When cmbSymbol_EditValueChanged
        void cmbSymbol_EditValueChanged(object sender, EventArgs e)
        {
            // Routes a symbol change through the refresh handler so both paths bind and subscribe
            // the same way.
            btnRefresh.PerformClick();
        }
        void cmbProduct_EditValueChanged(object sender, EventArgs e)
        {
            // The key joins the selected exchange and the product text, e.g. "NSE_IPO"; with no
            // exchange selected it is empty.
            cmbSymbol.BindControl(GetExchangeProdAPIKey(), "A", "NR");
        }
        void cmbExchange_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                var exchangeItem = cmbExchange.SelectedItem;
                if (exchangeItem != null)
                {
                    // Only products of type "T", named "IPO" and marked active for the selected
                    // exchange are offered.
                    BindingList<FenbenorEnum> newBindingList = new BindingList<FenbenorEnum>();
                    // When the exchange has no product list in the cache, the product combo keeps
                    // whatever it was bound to before.
                    if (CacheManager.CacheManager.Product.ContainsKey(exchangeItem.DisplayString))
                    {
                        foreach (FenbenorEnum productItem in CacheManager.CacheManager.Product[exchangeItem.DisplayString])
                        {
                            if ((productItem.Type == "T") && (productItem.DisplayString == "IPO") && (productItem.Active))
                            {
                                newBindingList.Add(productItem);
                            }
                        }
                        cmbProduct.BindControl(newBindingList);
                        if (newBindingList.Count > 0)
                        {
                            // Selecting the first product raises the product change when the value
                            // differs, which in turn rebinds the symbol combo; DropDownRows is 1
                            // since the filter keeps IPO products.
                            cmbProduct.EditValue = cmbProduct.Properties.GetDataSourceValue(cmbProduct.Properties.ValueMember, 0);
                            cmbProduct.Properties.DropDownRows = 1;
                        }
                    }
                 }
            }
            catch (Exception ext)
            {
                Log4FenbeNor.LogError(ext.ToString());
            }
        }
        /// <param name="Item"></param>
        public MarketDepth(BaseObject Item) : this() { _currentItem = Item as InstrumentMaster; }

        private void MarketDepth_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, where caches and data are not available.
            if (!DesignMode)
            {
                // Binding exchanges first starts the exchange, product and symbol chain before the
                // current item is shown.
                BindExchange();
                // Both groups open collapsed, so the grid takes most of the space.
                layDetails.Expanded = false;
                layHeader.Expanded = false;
                ApplyGridSettings();
                SetDataSource(_currentItem);
                // The issue it opens on is subscribed as a symbol chosen later is, so its bids arrive.
                if (_currentItem != null && ScriptEvent != null)
                {
                    ScriptEvent(_currentItem.StockItemData.UniqueSymbol, "MarketwatchScriptAdd");
                }
            }
        }

        /// <param name="Item"></param>
        public void SetDataSource(InstrumentMaster Item)
        {
            try
            {
                // A null item is ignored and the previous bindings and grid contents stay in
                // place.
                if (Item != null)
                {
                    _currentItem = Item;
                    grdDepth.Rows.Clear();
                    // The data source is set to null before the new list so the grid does not keep
                    // rows of the previous item.
                    grdDepth.DataSource = null;

                    grdDepth.DataSource = Item.MarketItemData.IPOBidInfo.IPOBidInfoList;

                    // Each label is cleared first because adding a second binding to the same
                    // "Text" property throws.
                    lblTotalBuyQty.DataBindings.Clear();
                    lblIssueSize.DataBindings.Clear();
                    lblIssueType.DataBindings.Clear();
                    lblStartDate.DataBindings.Clear();
                    lblEndDate.DataBindings.Clear();
                    lblLotSize.DataBindings.Clear();
                    lblFloorPrice.DataBindings.Clear();
                    lblCapPrice.DataBindings.Clear();
                    lblMinQty.DataBindings.Clear();
                    lblRetailMaxValue.DataBindings.Clear();
                    lblCutOffTime.DataBindings.Clear();

                    lblTotalBuyQty.DataBindings.Add("Text", _currentItem.MarketItemData.VolumeInfo, "TotalBuyQty");
                    lblIssueSize.DataBindings.Add("Text", _currentItem.IPOStockInfo, "IPOIssueSize");
                    lblIssueType.DataBindings.Add("Text", _currentItem.IPOStockInfo, "IPOBookBuildingFlag");
                    lblStartDate.DataBindings.Add("Text", _currentItem.IPOStockInfo, "IPOBidStartDate");
                    lblEndDate.DataBindings.Add("Text", _currentItem.IPOStockInfo, "IPOBidEndDate");
                    lblLotSize.DataBindings.Add("Text", _currentItem.IPOStockInfo, "IPOLotSize");
                    lblFloorPrice.DataBindings.Add("Text", _currentItem.IPOStockInfo, "IPOFloorPrice");
                    lblCapPrice.DataBindings.Add("Text", _currentItem.IPOStockInfo, "IPOCapPrice");
                    lblMinQty.DataBindings.Add("Text", _currentItem.IPOStockInfo, "IPOMinOrdQty");
                    lblRetailMaxValue.DataBindings.Add("Text", _currentItem.IPOStockInfo, "IPORetailInvMaxVal");
                    lblCutOffTime.DataBindings.Add("Text", _currentItem.IPOStockInfo, "IPOCutOffTime");
                    // Mono's bindings don't follow PropertyChanged of a plain object: the total is read again when it comes.
                    _currentItem.MarketItemData.VolumeInfo.PropertyChanged -= VolumeInfo_PropertyChanged;
                    // Detaching before attaching keeps one subscription when the same item is
                    // refreshed again.
                    _currentItem.MarketItemData.VolumeInfo.PropertyChanged += VolumeInfo_PropertyChanged;
                }
            }
            catch (Exception ext)
            {
                Log4FenbeNor.LogError(ext.ToString());
            }
        }

        /// <summary>
        /// Reads the total buy quantity into its label again when the bound volume object reports a
        /// change.
        /// </summary>
        private void VolumeInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // The sender check ignores events from an earlier item whose volume object still
                // has this handler; index 0 is the TotalBuyQty binding, the only one added to this
                // label.
                if (!IsDisposed && _currentItem != null && sender == _currentItem.MarketItemData.VolumeInfo && lblTotalBuyQty.DataBindings.Count > 0)
                {
                    lblTotalBuyQty.DataBindings[0].ReadValue();
                }
            }
            catch (Exception ext)
            {
                Log4FenbeNor.LogError(ext.ToString());
            }
        }

        /// <summary>
        /// Loads the saved layout and the grid settings stored under "IPOMarketDepth", and keeps
        /// the grid theme following the application theme.
        /// </summary>
        private void ApplyGridSettings()
        {
            try
            {
                //
                // Gridthemes
                //
                LookAndFeel.StyleChanged += delegate(object s, EventArgs e)
                {
                    if (CacheManager.CacheManager.CurrentTheme != null)
                    {
                        KnownTheme theme = (KnownTheme)Enum.Parse(typeof(KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                        grdDepth.Theme = Theme.FromKnownTheme(theme);
                    }
                    else
                    {
                        grdDepth.Theme = Dapfor.Net.Theming.Theme.YellowNight;
                    }
                };
                GridSettingsMaster GridSettings = CacheManager.CacheManager.GetGridSettings("IPOMarketDepth");
                // The layout is read from CFG\Layout\IPOMarketDepth.xml under the application's
                // startup folder.
                grdDepth.RestoreLayout(Application.StartupPath + "\\CFG\\Layout\\IPOMarketDepth.xml", null);
                grdDepth.Headers[0].Configurable = false;

                //
                // Grid settings
				//

                grdDepth.PattrenHighlightSettings = GridSettings.PattrenSettings;
                grdDepth.GridSettings = GridSettings.GridHeaderSettings;
                grdDepth.ColumnSettings = GridSettings.ColumnSettings;

                grdDepth.EnableLayoutChangeNotification = GridSettings.LayoutChangeWarning;
                grdDepth.LayoutChangeWarningCaptionResID = GridSettings.WarningMsgCaptionResID;
                grdDepth.LayoutChangeWarningResID = GridSettings.WarningMsgResID;

                grdDepth.ToolTipFieldList = GridSettings.TooltipFields;
                grdDepth.EnableToolTip = GridSettings.EnableToolTip;
                grdDepth.EnableBaloonToolTip = GridSettings.EnableBaloonToolTip;

                grdDepth.SearchField = GridSettings.SearchField;
                grdDepth.SearchType = GridSettings.SearchType;
                grdDepth.MatchType = GridSettings.MatchType;

                grdDepth.Selection.MultipleEnabled = false;

                grdDepth.ShowNegative = GridSettings.ShowNegative;
                foreach (Header header in grdDepth.Headers)
                {
                    header.Appearance.RowFont = GridSettings.GridFont;
                    header.Appearance.ColumnCaptionFont = GridSettings.GridHeaderFont;
                }
                // Overrides the designer's true, so zero values are not shown in the grid.
                grdDepth.ShowZeroValue = false;

                grdDepth.Selection.Color = CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;
                grdDepth.HeaderAutoStrech = GridSettings.HeaderAutoStrech;
                grdDepth.UpdateHeaderSettings();
                // Even and odd rows get the same appearance, so rows do not alternate in colour.
                grdDepth.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(Color.White, ColorTranslator.FromHtml("Blue"));
                grdDepth.Appearance.HorizontalLines = true;
                grdDepth.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(Color.White, ColorTranslator.FromHtml("Blue"));
                grdDepth.Appearance.VerticalLines = true;
                grdDepth.BackColor = CacheManager.CacheManager.ApplicationSettings.BuyColor;
                grdDepth.Headers[0].StretchMode = ColumnStretchMode.None;
                //
                //Clearing the variable
                //
                GridSettings = null;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Offers only the active NSE and BSE exchanges from the cache and selects the first, which
        /// starts the product and symbol chain; with none, the combo is bound empty and nothing is
        /// selected.
        /// </summary>
        private void BindExchange()
        {
            BindingList<FenbenorEnum> newBindingList = new BindingList<FenbenorEnum>();
            foreach (FenbenorEnum exchangeItem in CacheManager.CacheManager.Exchange)
            {
                if ((exchangeItem.DisplayString == "NSE") || (exchangeItem.DisplayString == "BSE"))
                {
                    if (exchangeItem.Active)
                    {
                        newBindingList.Add(exchangeItem);
                    }
                }
            }
            cmbExchange.BindControl(newBindingList);
            if (newBindingList.Count > 0)
            {
                cmbExchange.EditValue = cmbExchange.Properties.GetDataSourceValue(cmbExchange.Properties.ValueMember, 0);
                // DropDownRows equals the count so every listed exchange is visible without
                // scrolling.
                cmbExchange.Properties.DropDownRows = newBindingList.Count;
            }
        }
        private string GetExchangeProdAPIKey()
        {
            return cmbExchange.SelectedItem == null ? "" : (cmbExchange.SelectedItem.DisplayString + "_" +
                cmbProduct.Text.ToString()).ToString();
        }
        #endregion

        #region Events
        /// <summary>
        /// Raised with the item's unique symbol and "MarketwatchScriptAdd" after load and after
        /// each refresh that has an item; it is null when nobody subscribes, so callers check it
        /// first.
        /// </summary>
        public event ScriptOperations ScriptEvent;
        #endregion

        #region IPersistentWidget members
        public string WidgetClassName
        {
            get { return "IPOMARKETDEPTH"; }
        }
        /// <summary>
        /// The symbol of the shown item, or an empty string when none has been chosen yet.
        /// </summary>
        public string WidgetClassUSymbol
        {
            get
            {
                if (_currentItem != null)
                {
                    return _currentItem.StockItemData.UniqueSymbol;
                }

                return string.Empty;
            }
        }
        public string WorkspaceName { get; set; }
        public void InitializeControl() { }
        /// <param name="FileName"></param>
        /// <param name="Values"></param>
        public void LoadInternalLayout(string FileName, params object[] Values) { }
        /// <param name="FileName"></param>
        public void LoadInternalLayout(string FileName) { }
        public void ResetData() { }
        public void RestoreIDefaultGridLayout() { }
        public void SaveIGridLayout() { }
        /// <param name="Values"></param>
        /// <returns></returns>
        public string SaveInternalLayout(params object[] Values) { return string.Empty; }
        /// <returns></returns>
        public string SaveInternalLayout() { return string.Empty; }

        public string UIMode { get; set; }

        public string SyncLink { get; set; }

        public bool ShowGridLayoutContextMenu
        {
            // Always false: this widget offers no grid layout context menu.
            get { return false; }
        }

        #endregion
    }
}
