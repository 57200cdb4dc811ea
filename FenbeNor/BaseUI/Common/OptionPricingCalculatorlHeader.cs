/*
 * Header for an option pricing screen: cascading pickers for exchange, product, symbol, expiry,
 * type and strike, plus a refresh button that packs the selection into OptionFormula.OpcArgs. Each
 * change handler empties every picker below it and refills from CacheManager lookups, so exchange
 * drives product, product drives symbols, and symbol drives expiry, then type and strike, each
 * keyed by the values above it. Defaults come from the market watch selection at construction, or
 * from a strategy finder response through ImportDefaults. Both assign EditValue from the top down,
 * so the handlers cascade. Refresh checks that every picker has text, then raises OnRefreshClicked
 * with the arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using FenbeNor.BaseControls.Controls;
using DevExpress.XtraGrid.Columns;

using FenbeNor.ObjectFactory.Strategies;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;
using System.Windows.Forms;
using FenbeNor.CacheManager;
using FenbeNor.Graph.Utilities;



namespace FenbeNor.BaseUI.Common
{
    public partial class OptionPricingCalculatorlHeader : DevExpress.XtraEditors.XtraUserControl
    {

        /// <summary>
        /// Raised by the refresh button once validation passes; its argument is an object array
        /// whose only element is the filled OpcArgs.
        /// </summary>
        public event GenricEvent OnRefreshClicked;
        /// <summary>
        /// Instrument row last read from the symbol picker. Both the symbol change handler and the
        /// refresh click overwrite it, so it holds the symbol seen by whichever of them ran last.
        /// </summary>
        private InstrumentMaster ObjSelected;
        #region Constructor

        public OptionPricingCalculatorlHeader()
        {
            InitializeComponent();
            // The cache-based setup below is skipped when DesignMode is true.
            if (!this.DesignMode)
            {
                #region Refresh Button Settings

                cmdRefresh.ShowToolTips = true;
                cmdRefresh.ToolTip = "Refresh";
                Image objimgRefresh = null;

                // The cached image replaces the one the designer assigned from resources, and Text
                // is cleared so the button shows only the centred icon.
                objimgRefresh = CacheManager.CacheManager.GridImageResource.GetImage("refresh");
                cmdRefresh.Image = objimgRefresh;
                cmdRefresh.Text = "";

                cmdRefresh.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
                // Detaching before attaching keeps each handler subscribed once, even if this
                // block runs again.
                cmdRefresh.Click -= cmdRefresh_Click;
                cmdRefresh.Click += cmdRefresh_Click;
                #endregion

                #region handling eventchanges
                // Handlers are attached before SetDefaults, so that the EditValue assignments
                // there fire the cascade that fills the product, symbol, expiry and strike lists.
                cmbExchange.EditValueChanged -= cmbExchange_EditValueChanged;
                cmbExchange.EditValueChanged += cmbExchange_EditValueChanged;

                cmbProduct.EditValueChanged -= cmbProduct_EditValueChanged;
                cmbProduct.EditValueChanged += cmbProduct_EditValueChanged;

                cmbSymbol.EditValueChanged -= cmbSymbol_EditValueChanged;
                cmbSymbol.EditValueChanged += cmbSymbol_EditValueChanged;
                #endregion
                // The exchange list is bound first because SetDefaults picks either the selected
                // item's exchange or the first row of this list.
                cmbExchange.BindControl();

                SetDefaults();
                // These run after SetDefaults and set only display and search options on the three
                // lists, not their data.
                BindExpiryControl();
                BindTypeControl();
                BindPriceControl();

            }

        }
        #endregion
        #region Set Default
        /// <summary>
        /// Seeds the pickers from the market watch selection if there is one, otherwise from the
        /// first exchange and its first option product.
        /// </summary>
        public void SetDefaults()
        {
            try
            {
                if (CacheManager.CacheManager.MarketWatchSelectedItem != null)
                {
                    // When the value differs, this fires the exchange handler, which empties the
                    // lower pickers and rebinds products. The product list is then bound again
                    // here with the two option product codes.
                    cmbExchange.EditValue = CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.ExDestination;
                    cmbProduct.BindControl(cmbExchange.Text, new System.String[] { Constants.PRODUCT_OPTSTK, Constants.PRODUCT_OPTIDX }, false);

                    // For an option selection, assigning the symbol fires the symbol handler,
                    // which selects the first expiry and strike. The split below then overwrites
                    // those with the contract's own expiry and strike.
                    if (CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.Product == Constants.PRODUCT_OPTSTK ||
                        CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.Product == Constants.PRODUCT_OPTIDX)
                    {
                        cmbProduct.EditValue = CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.Product;
                        cmbSymbol.EditValue = CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.ExchangeSymbol;
                        // Example: with ExchangeSymbol "ABC" and DisplayName
                        // "ABC-27MAR2025-1500-CE", removing the symbol leaves
                        // "-27MAR2025-1500-CE", which splits into "", "27MAR2025", "1500", "CE".
                        // That is four parts, so index 1 is the expiry and index 2 the strike. Any
                        // other count keeps the handler's first entries.
                        string[] SplitSelectedRowContractCode = CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.DisplayName.Replace(CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.ExchangeSymbol, string.Empty).Split('-');
                        if (SplitSelectedRowContractCode.Length == 4)
                        {
                            cmbExpiryDate.EditValue = SplitSelectedRowContractCode[1];
                            cmbPrice.EditValue = SplitSelectedRowContractCode[2];
                        }
                    }
                    else
                    {
                        // For a non-option selection, the first option product for the exchange is
                        // taken and only the symbol is carried over.
                        cmbProduct.EditValue = cmbProduct.Properties.GetDataSourceValue(cmbProduct.Properties.ValueMember, 0);
                        cmbSymbol.EditValue = CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.ExchangeSymbol;
                    }
                }
                else
                {
                    // With no selection, the first exchange row and then the first option product
                    // for it are chosen.
                    cmbExchange.EditValue = cmbExchange.Properties.GetDataSourceValue(cmbExchange.Properties.ValueMember, 0);
                    cmbProduct.BindControl(cmbExchange.Text, new System.String[] { Constants.PRODUCT_OPTSTK, Constants.PRODUCT_OPTIDX }, false);
                    cmbProduct.EditValue = cmbProduct.Properties.GetDataSourceValue(cmbProduct.Properties.ValueMember, 0);
                }
            }
            catch (Exception ex)
            {
                // A failure is logged and leaves the pickers in whatever state they had reached.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


        public void ImportDefaults(object data)
        {
            try
            {
                // Any data that is not a StrategyFinderResponseSpreadout, null included, falls
                // back to the first exchange and product, as SetDefaults does when nothing is
                // selected.
                if (data != null && data is StrategyFinderResponseSpreadout)
                {
                    // The product list is first bound for the exchange already shown. If the
                    // response's exchange differs, the exchange handler rebinds it again.
                    cmbProduct.BindControl(cmbExchange.Text, new System.String[] { Constants.PRODUCT_OPTSTK, Constants.PRODUCT_OPTIDX }, false);
                    cmbProduct.EditValue = cmbProduct.Properties.GetDataSourceValue(cmbProduct.Properties.ValueMember, 0);
                    StrategyFinderResponseSpreadout objResponse = data as StrategyFinderResponseSpreadout;
                    // Assigning the exchange raises its change handler when the value differs, and
                    // that handler clears product, symbol, expiry and strike, so it comes before the
                    // symbol, expiry and strike are set.
                    cmbExchange.EditValue = objResponse.Exchange;
                    // The instrument master is looked up by the exchange, the fixed segment "-13-"
                    // and the underlying symbol. With no match the symbol is not set here, but
                    // expiry and strike are still assigned.
                    string strKey = objResponse.Exchange + "-13-" + objResponse.USymbol;
                    if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(strKey))
                    {
                        cmbSymbol.EditValue = CacheManager.CacheManager.GetInstrumentMaster[strKey].StockItemData.ExchangeSymbol;
                    }
                    // ExpiryMonth is parsed with Convert.ToDateTime under the current culture and
                    // rewritten as ddMMMyyyy, the pattern SortDate orders by. For example, 27
                    // March 2025 becomes "27Mar2025" under an English culture.
                    DateTime result = Convert.ToDateTime(objResponse.ExpiryMonth);
                    cmbExpiryDate.EditValue = result.ToString("ddMMMyyyy");
                    // The strike is shown with group separators and two decimals, so 1500 becomes
                    // "1,500.00"; cmdRefresh_Click later passes this text to GetFloatValue.
                    cmbPrice.EditValue = objResponse.StrikePrice.ToString("#,#0.00");
                }
                else
                {
                    cmbExchange.EditValue = cmbExchange.Properties.GetDataSourceValue(cmbExchange.Properties.ValueMember, 0);
                    cmbProduct.BindControl(cmbExchange.Text, new System.String[] { Constants.PRODUCT_OPTSTK, Constants.PRODUCT_OPTIDX }, false);
                    cmbProduct.EditValue = cmbProduct.Properties.GetDataSourceValue(cmbProduct.Properties.ValueMember, 0);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion
        #region Events
        /// <summary>
        /// function for populating expiry, type and price details based on symbol
        /// </summary>
        private void cmbSymbol_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The lower pickers are emptied first, so a symbol with no cached data leaves them
                // blank instead of showing the previous symbol's values.
                cmbExpiryDate.Properties.DataSource = null;
                cmbExpiryDate.EditValue = null;
                cmbPrice.Properties.DataSource = null;
                cmbPrice.EditValue = null;
                ObjSelected = this.cmbSymbol.GetSelectedDataRow() as InstrumentMaster;
      
                if (ObjSelected != null)
                {
                    // Each list is filled only when its layout item is visible; layType is listed
                    // among the layout's hidden items. Expiry is filled first because type and
                    // strike both build their keys from the expiry it selects.
                    if (layExpiryDate.Visible)
                    {
                        PopulateExpDateDeatils(ObjSelected);
                    }
                    if (layType.Visible)
                    {
                        PopulateTypeDeatils(ObjSelected);
                    }
                    if (layStrikePrice.Visible)
                    {
                        PopulatePriceDeatils(ObjSelected);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// function for getting expiry details 
        /// </summary>
        public void PopulateExpDateDeatils(InstrumentMaster piSelectedInstrument)
        {
            try
            {
                string strKey = null;

                // The key is Exchange_Product, '-', then ExchangeSymbol, or CompanyName when the
                // symbol is null. For example, product "P" and symbol "ABC" give "P-ABC".
                strKey = piSelectedInstrument.StockItemData.Exchange_Product + '-' + (piSelectedInstrument.StockItemData.ExchangeSymbol != null ? piSelectedInstrument.StockItemData.ExchangeSymbol : piSelectedInstrument.StockItemData.CompanyName);
                cmbExpiryDate.Properties.DataSource = SortDate(CacheManager.CacheManager.QuickExpiryDate[strKey]);
                // DropDownRows shrinks to the count only below five; lists of five or more keep
                // the editor's existing row setting.
                if (CacheManager.CacheManager.QuickExpiryDate[strKey].Count < 5)
                {
                    cmbExpiryDate.Properties.DropDownRows = CacheManager.CacheManager.QuickExpiryDate[strKey].Count;
                }
                SetExpDate();
            }
            catch (Exception ex)
            {
                // Exceptions here are caught without logging, so the expiry picker keeps whatever
                // state it reached.
                ex.ToString();
            }
        }

        /// <summary>
        /// function for sorting the expiry date
        /// </summary>
        private BindingList<string> SortDate(BindingList<string> SourceDate)
        {
            // Entries of at most nine characters, the length of ddMMMyyyy, are sorted as dates.
            // Longer ones are sorted with the default string comparer and appended after them. For
            // example, "27MAR2025", "30JAN2025" and a longer label become "30JAN2025",
            // "27MAR2025", then the label. Null or empty input returns null.
            BindingList<string> sortedArray = null;
            try
            {

                if (SourceDate != null && SourceDate.Count > 0)
                {

                    List<string> blList = new List<string>();
                    List<string> clList = new List<string>();

                    foreach (string item in SourceDate)
                    {
                        if (item.Length <= 9)
                        {
                            blList.Add(item);
                        }
                        else
                        {
                            clList.Add(item);
                        }

                    }

                    if (blList.Count > 0)
                    {
                        blList.Sort(new TxDateComparer("ddMMMyyyy"));
                    }
                    if (clList.Count > 0)
                    {
                        clList.Sort();
                        blList.AddRange(clList);

                    }

                    sortedArray = new BindingList<string>(blList);
                }
            }
            catch (Exception ex)
            {
                // If sorting throws, the unsorted source is returned, so the list is still filled.
                Log4FenbeNor.LogError(ex.ToString());
                sortedArray = SourceDate;
            }
            return sortedArray;
        }

        public void SetExpDate()
        {
            // Precondition: DataSource must be a non-null BindingList<string>, or Count throws.
            // The first entry is selected; an empty list is unbound.
            if ((cmbExpiryDate.Properties.DataSource as BindingList<string>).Count > 0)
            {
                cmbExpiryDate.EditValue = ((cmbExpiryDate.Properties.DataSource as BindingList<string>)[0]);
            }
            else
            {
                cmbExpiryDate.Properties.DataSource = null;
            }
        }

        /// <summary>
        /// Builds the key for BindExchangeSymbol from the exchange display string, '_' and the
        /// product text, so "EX" and "PR" give "EX_PR". Returns Constants.EMPTY_STRING when no
        /// exchange is selected.
        /// </summary>
        private string GetExchangeProdAPIKey()
        {
            if (cmbExchange.SelectedItem != null)
                return cmbExchange.SelectedItem.DisplayString + '_' + cmbProduct.Text;
            return Constants.EMPTY_STRING;
        }

        private void cmbProduct_EditValueChanged(object sender, EventArgs e)
        {
            // Empties symbol, expiry and strike. Symbols are rebound only for the two option
            // product codes, so any other product leaves the symbol list empty. A null product
            // value throws on ToString, and the exception is only logged.
            try
            {
                cmbSymbol.Properties.DataSource = null;
                cmbSymbol.EditValue = null;

                cmbExpiryDate.Properties.DataSource = null;
                cmbExpiryDate.EditValue = null;

                cmbPrice.Properties.DataSource = null;
                cmbPrice.EditValue = null;
                if (cmbProduct.EditValue.ToString() == Constants.PRODUCT_OPTSTK || cmbProduct.EditValue.ToString() == Constants.PRODUCT_OPTIDX)
                {
                    cmbSymbol.BindExchangeSymbol(GetExchangeProdAPIKey(), cmbProduct.Text, false, "A");
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void cmbExchange_EditValueChanged(object sender, EventArgs e)
        {
            // Empties all lower pickers, rebinds products for the new exchange text and selects
            // the first row. That selection fires the product handler, which rebinds the symbols.
            try
            {
                cmbProduct.Properties.DataSource = null;
                cmbProduct.EditValue = null;

                cmbSymbol.Properties.DataSource = null;
                cmbSymbol.EditValue = null;

                cmbExpiryDate.Properties.DataSource = null;
                cmbExpiryDate.EditValue = null;

                cmbPrice.Properties.DataSource = null;
                cmbPrice.EditValue = null;
                cmbProduct.BindControl(cmbExchange.Text, new System.String[] { Constants.PRODUCT_OPTSTK, Constants.PRODUCT_OPTIDX }, false);
                cmbProduct.EditValue = cmbProduct.Properties.GetDataSourceValue(cmbProduct.Properties.ValueMember, 0);


            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion
        #region ExpiryDate
        /// <summary>
        /// Sets display options only: header and footer are hidden, the popup is sized to its
        /// content, the text box is hidden so values come only from the list, and type-ahead
        /// filters on the first column. ForceInitialize applies them at once, and type and strike
        /// use the same settings below.
        /// </summary>
        public void BindExpiryControl()
        {
            cmbExpiryDate.Properties.NullText = "[Select Symbol]";
            cmbExpiryDate.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            cmbExpiryDate.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
            cmbExpiryDate.Properties.PopupWidth = 0;
            cmbExpiryDate.Properties.ShowFooter = false;
            cmbExpiryDate.Properties.ShowHeader = false;
            cmbExpiryDate.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
            cmbExpiryDate.Properties.AutoSearchColumnIndex = 0;
            cmbExpiryDate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;

            cmbExpiryDate.Properties.ForceInitialize();
        }
        #endregion
        #region Type
        /// <summary>
        /// function for getting type details 
        /// </summary>
        public void PopulateTypeDeatils(InstrumentMaster piSelectedInstrument)
        {
            try
            {
                string strKey = null;
                string strExpiryKey = null;
                string[] strArray = piSelectedInstrument.StockItemData.ContractCode.Split('-');
                // With an expiry selected, the type key adds it to the expiry key, for example
                // "P-ABC-27MAR2025". With no expiry, nothing is bound, and SetType then finds no
                // list.
                if (cmbExpiryDate.EditValue != null)
                {
                    strExpiryKey = cmbExpiryDate.EditValue.ToString();
                    strKey = piSelectedInstrument.StockItemData.Exchange_Product + '-' + (piSelectedInstrument.StockItemData.ExchangeSymbol != null ? piSelectedInstrument.StockItemData.ExchangeSymbol : piSelectedInstrument.StockItemData.CompanyName) + '-' + strExpiryKey;
                    cmbType.Properties.DataSource = CacheManager.CacheManager.QuickType[strKey];
                    // Unlike the expiry list, DropDownRows is always set to the full count here.
                    cmbType.Properties.DropDownRows = CacheManager.CacheManager.QuickType[strKey].Count;
                }
                SetType();
            }
            catch (Exception ex)
            {
                // Caught without logging, so the type picker keeps whatever state it reached.
                ex.ToString();
            }
        }

        /// <summary>
        /// Same rule as SetExpDate: DataSource must already be a BindingList&lt;string&gt;, its
        /// first entry is selected, and an empty list is unbound.
        /// </summary>
        public void SetType()
        {
            if ((cmbType.Properties.DataSource as BindingList<string>).Count > 0)
            {
                cmbType.EditValue = ((cmbType.Properties.DataSource as BindingList<string>)[0]);
            }
            else
            {
                cmbType.Properties.DataSource = null;
            }
        }


        public void BindTypeControl()
        {
            cmbType.Properties.NullText = "[Select Symbol]";
            cmbType.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            cmbType.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
            cmbType.Properties.PopupWidth = 0;
            cmbType.Properties.ShowFooter = false;
            cmbType.Properties.ShowHeader = false;
            cmbType.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
            cmbType.Properties.AutoSearchColumnIndex = 0;
            cmbType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;

            cmbType.Properties.ForceInitialize();
        }
        #endregion
        #region Price
        /// <summary>
        /// function for getting price details 
        /// </summary>
        public void PopulatePriceDeatils(InstrumentMaster piSelectedInstrument)
        {
            try
            {
                string strKey = "";
                string strExpiryKey = null;

                // The strike key adds the selected expiry and the instrument row's own Type, not
                // the value chosen in cmbType; for example "P-ABC-27MAR2025-CE".
                if (cmbExpiryDate.EditValue != null)
                {
                    strExpiryKey = cmbExpiryDate.EditValue.ToString();
                    strKey = piSelectedInstrument.StockItemData.Exchange_Product + '-' + (piSelectedInstrument.StockItemData.ExchangeSymbol != null ? piSelectedInstrument.StockItemData.ExchangeSymbol : piSelectedInstrument.StockItemData.CompanyName) + '-' + strExpiryKey + '-' + piSelectedInstrument.StockItemData.Type;
                    cmbPrice.Properties.DataSource = CacheManager.CacheManager.QuickPrice[strKey];
                }
                SetPrice();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        public void SetPrice()
        {
            // Same rule as SetExpDate: the list must already be bound, its first strike is
            // selected, and an empty list is unbound.
            if ((cmbPrice.Properties.DataSource as BindingList<string>).Count > 0)
            {
                cmbPrice.EditValue = ((cmbPrice.Properties.DataSource as BindingList<string>)[0]);
            }
            else
            {
                cmbPrice.Properties.DataSource = null;
            }
        }

        public void BindPriceControl()
        {
            cmbPrice.Properties.NullText = "[Select Symbol]";
            cmbPrice.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            cmbPrice.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
            cmbPrice.Properties.PopupWidth = 0;
            cmbPrice.Properties.ShowFooter = false;
            cmbPrice.Properties.ShowHeader = false;
            cmbPrice.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
            cmbPrice.Properties.AutoSearchColumnIndex = 0;
            cmbPrice.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;

            cmbPrice.Properties.ForceInitialize();
        }



        #endregion

        #region "Methods"


        /// <summary>
        /// Clears all the controls
        /// </summary>
        public void ClearControls()
        {

            // Exchange and product keep their values and lists; only the symbol, expiry and strike
            // pickers are emptied.
            cmbSymbol.Properties.DataSource = null;
            cmbSymbol.EditValue = null;

            cmbExpiryDate.Properties.DataSource = null;
            cmbExpiryDate.EditValue = null;

            cmbPrice.Properties.DataSource = null;
            cmbPrice.EditValue = null;



        }



        private void cmdRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is raised unless every picker has text.
                if (CheckValidations())
                {
                    var objPricingCalc = new OptionFormula();
                    var objOpcArgs = new OptionFormula.OpcArgs();

                    // The symbol row is read again here instead of relying on the copy left by the
                    // symbol handler.
                    ObjSelected = this.cmbSymbol.GetSelectedDataRow() as InstrumentMaster;
                    if (ObjSelected != null)
                    {
                        // The symbol's row is one of its options; its underlying is keyed
                        // "ExDestination-ExchangeSymbol" in UnderlyingSymbols, as the option chain files it.
                        string underlyingKey = ObjSelected.StockItemData.ExDestination + "-" + ObjSelected.StockItemData.ExchangeSymbol;
                        // Falls back to the row's own UniqueSymbol when the underlying map has no
                        // entry. The result is then the key into GetInstrumentMaster for the price
                        // below.
                        objOpcArgs.UniqueSymbol = CacheManager.CacheManager.UnderlyingSymbols.ContainsKey(underlyingKey) ? CacheManager.CacheManager.UnderlyingSymbols[underlyingKey] : ObjSelected.StockItemData.UniqueSymbol;
                        objOpcArgs.ExpiryDate = cmbExpiryDate.Text;
                        // The underlying price is its last market trade price, narrowed to float.
                        objOpcArgs.UnderlyingPrice = (float)CacheManager.CacheManager.GetInstrumentMaster[objOpcArgs.UniqueSymbol].MarketItemData.TradeInfo.MarketTradePrice;
                        objOpcArgs.StrikePrice = CacheManager.CacheManager.GetFloatValue(cmbPrice.Text);
                        // The shown expiry text is parsed and reformatted as yyyy-MM-dd for
                        // GetExpiryTime, so a date of 27 March 2025 is passed as "2025-03-27".
                        objOpcArgs.TimeToExpiry = objPricingCalc.GetExpiryTime(new System.String[] { Convert.ToDateTime(cmbExpiryDate.Text).ToString("yyyy-MM-dd") }, 1, true, null);
                        // Interest 10, dividend 0 and volatility 25 are fixed values, not read
                        // from any picker.
                        objOpcArgs.Interest = 10;
                        objOpcArgs.Dividend = 0;
                        objOpcArgs.Volatility = 25;
                    }

                    // If no symbol row is selected, the event still fires, carrying arguments with
                    // none of the fields above set.
                    if (OnRefreshClicked != null)
                    {
                        OnRefreshClicked(this, new object[] { objOpcArgs });
                    }
                }
            }
            catch (Exception ep)
            {
                Log4FenbeNor.LogError(ep.ToString());
            }
        }
        
        /// <summary>
        /// Checks exchange, product, symbol, expiry and strike in that order and stops at the first
        /// one with empty text. It shows that message with its caption, split on '~' from
        /// "text~caption", focuses that picker and returns false. Returns true only when all five
        /// have text; an exception is logged and gives false. It is virtual, so a subclass can
        /// replace the checks.
        /// </summary>
        public virtual bool CheckValidations()
        {
            bool isVaild = false;
            string[] cMessageBox = null;
            string errorMessage = null;
            try
            {
                if (cmbExchange.Text == "")
                {
                    if (errorMessage == null) errorMessage = "Select the valid exchange~Pricing Calculator";
                    cMessageBox = errorMessage.Split('~');
                    CacheManager.CacheManager.CustomMessageBox.Show(this, cMessageBox[0], cMessageBox[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbExchange.Focus();
                    return isVaild;
                }
                if (cmbProduct.Text == "")
                {
                    if (errorMessage == null) errorMessage = "Select the valid product~Pricing Calculator";
                    cMessageBox = errorMessage.Split('~');
                    CacheManager.CacheManager.CustomMessageBox.Show(this, cMessageBox[0], cMessageBox[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbProduct.Focus();
                    return isVaild;
                }
                if (cmbSymbol.Text == "")
                {
                    if (errorMessage == null) errorMessage = "Select the valid symbol~Pricing Calculator";
                    cMessageBox = errorMessage.Split('~');
                    CacheManager.CacheManager.CustomMessageBox.Show(this, cMessageBox[0], cMessageBox[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbSymbol.Focus();
                    return isVaild;
                }
                if (cmbExpiryDate.Text == "")
                {
                    if (errorMessage == null) errorMessage = "Select the valid expiry~Pricing Calculator";
                    cMessageBox = errorMessage.Split('~');
                    CacheManager.CacheManager.CustomMessageBox.Show(this, cMessageBox[0], cMessageBox[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbExpiryDate.Focus();
                    return isVaild;
                }
                if (cmbPrice.Text == "")
                {
                    if (errorMessage == null) errorMessage = "Select the valid strike price~Pricing Calculator";
                    cMessageBox = errorMessage.Split('~');
                    CacheManager.CacheManager.CustomMessageBox.Show(this, cMessageBox[0], cMessageBox[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbPrice.Focus();
                    return isVaild;
                }
                return true;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
                return isVaild;
            }
        }
              
        #endregion

    }
}
