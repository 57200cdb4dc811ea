/*
 * Collects an exchange, underlying, market trend, strategy and expiry from cascading combos and,
 * on submit, packs them into a StrategyPayoffRequest raised through OnSubmitClick. Choices
 * cascade: changing the exchange rebinds the underlying list, changing the trend rebinds the
 * strategy list, and changing the strategy resets the expiry and enables it only for strategies
 * that allow it. Each combo change sets IsParamsChanged, which raises OnParamsChanged, and submit
 * clears it. InvokeFromFinder fills the combos from a request and submits at once, or at Load if
 * the control is not yet visible. The shared _requestFromFinder flag marks such a submit and is
 * cleared by the combo handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.ObjectFactory.Strategies;
using FenbeNor.ObjectFactory.StockMasters;
using FenbeNor.Strategies.CacheManager;


namespace FenbeNor.Strategy.BaseUI
{
    using CacheManager = FenbeNor.Strategies.CacheManager.CacheManager;

    public partial class PayOffHeader : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The designer code must run first because InitBindings binds and subscribes to the combos
        /// it creates. The lists come from whatever CacheManager holds when the control is
        /// constructed. No outside handler can be attached yet, so the cascade InitBindings sets
        /// off raises no event to a caller.
        /// </summary>
        public PayOffHeader()
        {
            InitializeComponent();
            InitBindings();
        }

        
        #region Events Declaration

        /// <summary>
        /// Raised with the built StrategyPayoffRequest as sender and EventArgs.Empty, only after
        /// ValidateInput passes.
        /// </summary>
        public event EventHandler OnSubmitClick;

        /// <summary>
        /// Raised with the selected StockInfo's UniqueSymbol and a new BaseObject whenever the
        /// underlying combo settles on a StockInfo row, including rows chosen by a cascade or by
        /// InvokeFromFinder.
        /// </summary>
        public event ScriptChanged SymbolComboChanged;

        /// <summary>
        /// Raised from the IsParamsChanged setter with the new value, boxed, as the sender.
        /// </summary>
        public event EventHandler OnParamsChanged;

        #endregion Events Declaration

        #region Properties

        private InstrumentMaster _selected;
        /// <summary>
        /// Set by InvokeFromFinder. While it is true, Load performs a submit and submit passes
        /// false to ThreadSafeEnableDisable. The submit and every user-driven change of script,
        /// strategy, exchange or trend reset it to false.
        /// </summary>
        private bool _requestFromFinder = false;
        /// <summary>
        /// Once a finder request has set this and the profile below, both are copied into every
        /// later request, because nothing in this class resets them.
        /// </summary>
        private BindingList<StrategyFinderResponseSpreadout> _finderDB = null;
        private string _strategyProfile = null;

        /// <summary>
        /// The setter raises OnParamsChanged on every assignment, even when the value does not
        /// change. So a submit that sets it to false notifies listeners with false even if
        /// validation then fails.
        /// </summary>
        public bool IsParamsChanged
        {
            get
            {
                return _IsParamsChanged;
            }
            set
            {
                _IsParamsChanged = value;
                if (OnParamsChanged != null)
                {
                    OnParamsChanged((_IsParamsChanged), EventArgs.Empty);
                }
            }
        }
        private bool _IsParamsChanged = false;

        #endregion Properties

        #region Events

        /// <summary>
        /// The button image and click handler are attached here, not in InitBindings. If
        /// InvokeFromFinder ran while the control was hidden, its pending submit is performed here.
        /// </summary>
        private void PayOffHeader_Load(object sender, EventArgs e)
        {
            this.btnStratDetail.Image = Resource.chart_up_color;
            this.btnStratDetail.Click += new System.EventHandler(this.btnStratDetail_Click);
            if (_requestFromFinder)
            {
                this.btnSubmit.PerformClick();
            }
        }

        /// <summary>
        /// Binds the active exchanges, or the full exchange list when none are active, then selects
        /// the first row. Once the change handler is attached, that selection rebinds the
        /// underlying combo. The method is public, so calling it again repeats the whole cascade.
        /// </summary>
        public void InitExchangeCombo()
        {
            if (CacheManager.StrategyWraperDB.ActiveExchange.Count > 0)
            {
                this.cmbExchange.BindControl(CacheManager.StrategyWraperDB.ActiveExchange, "DisplayString");
            }
            else
            {
                this.cmbExchange.BindControl(CacheManager.StrategyWraperDB.Exchange, "DisplayString");
            }           
            this.cmbExchange.EditValue = this.cmbExchange.Properties.GetDataSourceValue(this.cmbExchange.Properties.ValueMember, 0);
        }
        /// <summary>
        /// Can be called from any thread: the label update is marshalled to the UI thread when
        /// needed. For example, 1234.5 shows as "Underlying Price : 1,234.50" with comma grouping,
        /// while zero or a negative price shows the label with no number. Errors are logged and not
        /// rethrown.
        /// </summary>
        public void SetLTP(double Ltp)
        {
            try
            {
                MethodInvoker MIParam1 = delegate()
                {
                    string _ltp = "Underlying Price : ";
                    if (Ltp > 0)
                    {
                        _ltp = "Underlying Price : " + string.Format("{0:#,#0.00}", Ltp);
                    }
                    this.layUnderlyingPrice.Text = (_ltp);
                    this.layUnderlyingPrice.TextVisible = true;
                };
                if (this.InvokeRequired)
                {
                    // Invoke is synchronous, so the calling thread waits until the UI thread has
                    // updated the label.
                    Invoke(MIParam1);
                }
                else
                {
                    MIParam1();
                }
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Invoke From Strategy Finder
        /// </summary>
        /// <param name="Item"></param>
        public void InvokeFromFinder(StrategyPayoffRequest Item)
        {
            // Fields are applied in the order exchange, symbol, trend, strategy, expiry, and that
            // order matters. Each change handler overwrites the next combos: the exchange picks
            // the first underlying, the trend picks the first strategy, and the strategy resets
            // the expiry. Each value set later therefore replaces a default the cascade has just
            // chosen. Reversing the order would let the cascade discard the request's values.
            try
            {
                if (Item != null)
                {
                    // An exchange string the cache does not know gives null and leaves the
                    // exchange combo unchanged.
                    FenbenorEnum exchange = CacheManager.GetExchange(Item.Exchange);
                    if ((exchange) != null)
                    {
                        this.cmbExchange.EditValue = exchange;
                        this.cmbExchange.Text = Item.Exchange;
                        // The popup is closed so the value set in code is not left behind an open
                        // dropdown.
                        if (this.cmbExchange.IsPopupOpen)
                        {
                            this.cmbExchange.ClosePopup();
                        }
                    }

                    // The symbol is looked up in the instrument master, and that entry's
                    // StockItemData becomes the underlying selection. An unknown or null symbol
                    // keeps the first row chosen by the exchange cascade.
                    if (Item.Symbol != null && FenbeNor.CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(Item.Symbol))
                    {
                        this.cmbScript.EditValue = FenbeNor.CacheManager.CacheManager.GetInstrumentMaster[Item.Symbol].StockItemData;          
                    }

                    // The trend is matched by comparing APIValue with ParamObject's string form,
                    // and the first match wins. With no match, the trend combo keeps its current
                    // value.
                    foreach (FenbenorEnum item in CacheManager.StrategyWraperDB.MarketType)
                    {
                        if (item.APIValue == Item.ParamObject.ToString())
                        {
                            this.cmbMarketType.EditValue = item;
                            break;
                        }
                    }
                    if (CacheManager.StrategiesDetails.ContainsKey(Item.StrategyID))
                    {
                        this.cmbStrategys.EditValue = CacheManager.StrategiesDetails[Item.StrategyID];
                    }

                    // The expiry is matched on DisplayString, while submit reads APIValue back
                    // from the chosen row, so the request's date arrives in display form and
                    // leaves in API form.
                    foreach (FenbenorEnum item in CacheManager.StrategyWraperDB.ExpiryDate)
                    {
                        if (item.DisplayString == Item.ExpiryDate)
                        {
                            this.cmbExpDate.EditValue = item;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, and the finally block still marks the request and may
                // submit.
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                // The flag is set after all combo changes because each change handler clears it.
                // If the control is hidden, no submit happens here and Load performs it later.
                _requestFromFinder = true;
                _finderDB = Item.FinderDB;
                _strategyProfile = Item.StrategyProfile;
                if (this.Visible)
                {
                    this.btnSubmit.PerformClick();
                }
            } 
        }

        /// <summary>
        /// Reacts only to MarketTradePrice changes. Currency instruments get four decimals and
        /// others two; for example, 74.12345 shows "74.1235" and 250 shows "250.00". A zero price
        /// shows the label with no number. It sets the label directly without marshalling, so the
        /// event must be raised on the UI thread.
        /// </summary>
        private void TradeInfo_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
           
            if (e.PropertyName == "MarketTradePrice" && sender != null)
            {
                TradeInfo Ti = sender as TradeInfo;
                if (Ti.MarketTradePrice == 0)
                {
                    this.layUnderlyingPrice.Text = ("Underlying Price : ");
                    this.layUnderlyingPrice.TextVisible = true;
                    return;                    
                }
                if (Ti.IsCurrency)
                {
                    this.layUnderlyingPrice.Text = ("Underlying Price : " + string.Format("{0:###,#0.0000}", Ti.MarketTradePrice));
                }
                else
                {
                    this.layUnderlyingPrice.Text = ("Underlying Price : " + string.Format("{0:###,#0.00}", Ti.MarketTradePrice));
                }
                this.layUnderlyingPrice.TextVisible = true;
            }
        }

        /// <summary>
        /// Initialize Bindings
        /// </summary>
        private void InitBindings()
        {
            //market trend bind
            BindingList<FenbenorEnum> MarketType = new BindingList<FenbenorEnum>();
            // Entries whose DisplayString is "all", in any case, are dropped so that only concrete
            // trends are offered.
            foreach (FenbenorEnum item in CacheManager.StrategyWraperDB.MarketType)
            {
                if (item.DisplayString.ToLower() != "all")
                {
                    MarketType.Add(item);
                }
            }
            this.cmbMarketType.BindControl(MarketType, "DisplayString");
            this.cmbMarketType.EditValueChanged += new System.EventHandler(this.cmbMarketType_EditValueChanged);

            //Exchange example:nse/bse
            this.cmbExchange.EditValueChanged += new System.EventHandler(this.cmbExchange_EditValueChanged);
           
            //Strategy
            this.cmbStrategys.EditValueChanged += new System.EventHandler(this.cmbStrategys_EditValueChanged);
           
            //Script
            this.cmbScript.EditValueChanged += new System.EventHandler(this.cmbScript_EditValueChanged);
            
            //date-expiry date
            this.cmbExpDate.EditValueChanged += new System.EventHandler(this.cmbExpDate_EditValueChanged);

            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);


            // This first selection is made after every handler is attached, so it starts the
            // cascade. The strategy list is bound and its first entry chosen, and the strategy
            // handler resets the expiry combo. The expiry combo is bound and reset again just
            // below.
            this.cmbMarketType.EditValue = this.cmbMarketType.Properties.GetDataSourceValue(this.cmbMarketType.Properties.ValueMember, 0);

            // Expiries whose DisplayString is "all" are dropped here as well, so the first row is
            // always a concrete date when one exists.
            BindingList<FenbenorEnum> ExpDates = new BindingList<FenbenorEnum>();
            foreach (FenbenorEnum item in CacheManager.StrategyWraperDB.ExpiryDate)
            {
                if (item.DisplayString.ToLower() != "all")
                {
                    ExpDates.Add(item);
                }
            }
            this.cmbExpDate.BindControl(ExpDates, "DisplayString");
            this.cmbExpDate.EditValue = this.cmbExpDate.Properties.GetDataSourceValue(this.cmbExpDate.Properties.ValueMember, 0);

            // The exchange is bound last; its handler binds the underlying list and selects the
            // first row.
            this.InitExchangeCombo();
        }

        /// <summary>
        /// Expirty Date changed
        /// </summary>
        /// <param name="sender">control sender</param>
        /// <param name="e">event argument</param>
        private void cmbExpDate_EditValueChanged(object sender, EventArgs e)
        {
            // Only a non-null expiry marks the parameters as changed; clearing the combo leaves
            // the flag as it was.
            if (this.cmbExpDate.EditValue != null)
            {
                IsParamsChanged = true;
            }
        }

        /// <summary>
        /// Script Combo changed event
        /// </summary>
        /// <param name="sender">control sender</param>
        /// <param name="e">event argument</param>
        private void cmbScript_EditValueChanged(object sender, EventArgs e)
        {
            if (this.cmbScript.EditValue != null)
            {
                IsParamsChanged = true;
            }

            if (this.cmbScript.EditValue != null)
            {
                // Choosing a script by hand or by cascade cancels any pending finder submit. The
                // event is raised only when the selected row is a StockInfo.
                _requestFromFinder = false;
                object dr = this.cmbScript.GetSelectedDataRow();
                if (dr != null)
                {
                    StockInfo obj = dr as StockInfo;
                    if (obj != null)
                    {
                        if (SymbolComboChanged != null)
                        {
                            SymbolComboChanged(obj.UniqueSymbol, new BaseObject());
                        }
                    }
                }
            }
            
        }

        /// <summary>
        /// Strategy Changed Event
        /// </summary>
        /// <param name="sender">control sender</param>
        /// <param name="e">event argument</param>
        private void cmbStrategys_EditValueChanged(object sender, EventArgs e)
        {
            if (this.cmbStrategys.EditValue != null)
            {
                IsParamsChanged = true;
            }

            if (this.cmbStrategys.EditValue != null)
            {
                // The detail button is enabled for any selected strategy, even if the row turns
                // out not to be a StrategiesDetails.
                this.btnStratDetail.Enabled = true;
                _requestFromFinder = false;
                object dr = this.cmbStrategys.GetSelectedDataRow();
                if (dr != null)
                {
                    StrategiesDetails obj = dr as StrategiesDetails;
                    if (obj != null)
                    {
                        bool enabled = false;
                        // The expiry combo is enabled if at least one leg has AllowedMonths equal
                        // to "ALL", compared without case. Any other value or a null value on
                        // every leg disables it, and submit then sends no real date.
                        foreach (StrategyLegDetails leg in obj.LegDetails)
                        {
                            if (leg.AllowedMonths != null && leg.AllowedMonths.ToUpper() == "ALL")
                            {
                                enabled = true;
                                break;
                            }
                        }

                        // The expiry is reset to the first row on every strategy change. This
                        // fires the expiry handler, which marks the parameters as changed again.
                        this.cmbExpDate.EditValue = this.cmbExpDate.Properties.GetDataSourceValue(this.cmbExpDate.Properties.ValueMember, 0);
                        this.cmbExpDate.Enabled = enabled;

                        bool recomndation = false;
                        foreach (StrategyHelpText Text in obj.HelpText)
                        {
                            // Topics are lowercased and searched for either spelling. The first
                            // matching help text is cleaned and shown, and without a match the
                            // info box is emptied.
                            if (Text.Topic.ToLower().Contains("recommendation") || Text.Topic.ToLower().Contains("reccomendation"))
                            {
                                this.txtInfo.Text = (FormatMultiLineContent(Text.Text));
                                recomndation = true;
                                break;
                            }
                        }
                        if (recomndation == false)
                        {
                            this.txtInfo.Text = (string.Empty);
                        }
                    }
                }
            }
            else
            {
                // A cleared strategy disables only the detail button; the expiry state and the
                // info text stay as they were.
                this.btnStratDetail.Enabled = false;
            }           
            
        }

        /// <summary>
        /// Submit button click event
        /// </summary>
        /// <param name="sender">control sender</param>
        /// <param name="e">event argument</param>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            IsParamsChanged = false;
            // Because of short-circuit evaluation, validation and its message boxes run only when
            // something subscribes to OnSubmitClick.
            if (OnSubmitClick != null && ValidateInput())
            {
                StrategyPayoffRequest payOffRequest = new StrategyPayoffRequest();
                // Finder data and profile are forwarded only after a finder request has stored
                // them.
                if (_finderDB != null)
                {
                    payOffRequest.FinderDB = _finderDB;
                    payOffRequest.StrategyProfile = _strategyProfile;
                }

                object dr = this.cmbStrategys.GetSelectedDataRow();
                if (dr != null)
                {
                    StrategiesDetails obj = dr as StrategiesDetails;
                    if (obj != null)
                    {
                        payOffRequest.StrategyID = obj.StrategyID;
                    }
                }

                dr = this.cmbExchange.GetSelectedDataRow();
                if (dr != null)
                {
                    FenbenorEnum obj = dr as FenbenorEnum;
                    if (obj != null)
                    {
                        payOffRequest.Exchange = obj.APIValue;
                    }
                }

                // The symbol sent is the combo's display text, bound to ExchangeSymbol, not
                // UniqueSymbol.
                if (!string.IsNullOrEmpty(this.cmbScript.Text))
                {
                    payOffRequest.Symbol = (this.cmbScript.Text);
                }

                // The expiry is read only while the combo is enabled; a disabled combo sends a
                // single space instead.
                if (this.cmbExpDate.Enabled)
                {
                    dr = this.cmbExpDate.GetSelectedDataRow();
                    if (dr != null)
                    {
                        FenbenorEnum obj = dr as FenbenorEnum;
                        if (obj != null)
                        {
                            payOffRequest.ExpiryDate = obj.APIValue;
                        }
                    }
                }
                else
                {
                    payOffRequest.ExpiryDate = (" ");
                }
                if (_requestFromFinder)
                {
                    this.ThreadSafeEnableDisable(false);
                }
                // The flag is cleared before the event is raised, so a handler that submits again
                // is treated as a normal submit.
                _requestFromFinder = false;
                OnSubmitClick(payOffRequest, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Exchange Change Event
        /// </summary>
        /// <param name="sender">control sender</param>
        /// <param name="e">event argument</param>
        private void cmbExchange_EditValueChanged(object sender, EventArgs e)
        {
            // Any non-null exchange marks the parameters as changed before the underlying list is
            // rebuilt.
            if (this.cmbExchange.EditValue != null)
            {
                IsParamsChanged = true;
            }

            object dr = this.cmbExchange.GetSelectedDataRow();
            if (dr != null)
            {
                FenbenorEnum item = dr as FenbenorEnum;
                BaseObject filterOption = new BaseObject();
                // The filter code is the exchange's APIValue plus "_EQUITY"; for example, "NSE"
                // becomes "NSE_EQUITY".
                string FilterCode = item.APIValue + "_EQUITY";

                var DataSource = FenbeNor.CacheManager.CacheManager.GetStockBindingItems(FilterCode, "A", "NR", false);
                this.cmbScript.BindControl(DataSource, "ExchangeSymbol");
                // Setting null before the first row makes sure the script handler sees a change
                // and raises SymbolComboChanged, even when the first row equals the old value. The
                // null step itself does nothing in that handler.
                this.cmbScript.EditValue = null;
                this.cmbScript.EditValue = this.cmbScript.Properties.GetDataSourceValue(this.cmbScript.Properties.ValueMember, 0);
                _requestFromFinder = false;
            }
        }

        /// <summary>
        /// Market Changed Event
        /// </summary>
        /// <param name="sender">control sender</param>
        /// <param name="e">event argument</param>
        private void cmbMarketType_EditValueChanged(object sender, EventArgs e)
        {
            if (this.cmbMarketType != null)
            {
                IsParamsChanged = true;
            }

            try
            {                
                // The strategy list is filtered by the trend's DisplayString, and its first entry
                // is selected. That selection cascades into the strategy handler, which resets the
                // expiry and the info text.
                object dr = this.cmbMarketType.GetSelectedDataRow();
                if (dr != null)
                {                   
                    FenbenorEnum item = dr as FenbenorEnum;
                    BindingList<StrategiesDetails> res = CacheManager.GetStrategiesList(item.DisplayString, "ALL", "ALL");
                    cmbStrategys.BindControl(res, "StrategyName");
                    this.cmbStrategys.EditValue = this.cmbStrategys.Properties.GetDataSourceValue(this.cmbStrategys.Properties.ValueMember, 0);
                     _requestFromFinder = false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion Events

        #region Input Validation

        /// <summary>
        /// Validate Input
        /// </summary>
        /// <returns>status</returns>
        private bool ValidateInput()
        {
            // Checks run in the order exchange, underlying, trend, strategy, then expiry, the last
            // only when enabled. Each combo needs both a value and non-empty text. The first
            // failure shows a warning, focuses that combo and returns false.
            bool status = true;
            try
            {
                if ((this.cmbExchange.EditValue == null || String.IsNullOrEmpty(this.cmbExchange.Text)))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Please select the Exchange.", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.cmbExchange.Focus();
                    status = false;
                    return status;
                }

                if ((this.cmbScript.EditValue == null || String.IsNullOrEmpty(this.cmbScript.Text)))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Please select the Underlying.", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.cmbScript.Focus();
                    status = false;
                    return status;
                }

                if ((this.cmbMarketType.EditValue == null || String.IsNullOrEmpty(this.cmbMarketType.Text)))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Please select the Market Trend.", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.cmbMarketType.Focus();
                    status = false;
                    return status;
                }

                if ((this.cmbStrategys.EditValue == null || String.IsNullOrEmpty(this.cmbStrategys.Text)))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Please select the Strategy Name.", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.cmbStrategys.Focus();
                    status = false;
                    return status;
                }

                if (this.cmbExpDate.Enabled)
                {
                    if ((this.cmbExpDate.EditValue == null || String.IsNullOrEmpty(this.cmbExpDate.Text)))
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("Please select the Expiry Date.", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.cmbExpDate.Focus();
                        status = false;
                        return status;
                    }
                }
            }
            catch (Exception ex)
            {
                status = false;
                throw ex;
            }
            return status;
        }

        #endregion Input Validation

        #region Properties

        /// <summary>
        /// Get Exchange
        /// </summary>
        public FenbenorEnum Exchange
        {
            // Returns null when nothing is selected or the row is not a FenbenorEnum.
            get
            {                
                object dr = this.cmbExchange.GetSelectedDataRow();
                if (dr != null)
                {
                    return dr as FenbenorEnum;
                }
                return null;
            }
        }

        /// <summary>
        /// Get Script
        /// </summary>
        public string UniqueSymbol
        {
            // Returns null unless a StockInfo row is selected.
            get
            {
                if (this.cmbScript.EditValue != null)
                {
                    object dr = this.cmbScript.GetSelectedDataRow();
                    if (dr != null)
                    {
                        StockInfo obj = dr as StockInfo;
                        if (obj != null)
                        {
                            return obj.UniqueSymbol;
                        }
                        return null;
                    }
                    return null;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Get Script
        /// </summary>
        public string UniqueSymbolAPI
        {
            // Follows the same path as UniqueSymbol but returns the row's UniqueSymbolAPI.
            get
            {
                if (this.cmbScript.EditValue != null)
                {
                    object dr = this.cmbScript.GetSelectedDataRow();
                    if (dr != null)
                    {
                        StockInfo obj = dr as StockInfo;
                        if (obj != null)
                        {
                            return obj.UniqueSymbolAPI;
                        }
                        return null;
                    }
                    return null;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Get Strategy
        /// </summary>
        public StrategiesDetails Strategy
        {
            // Returns null unless the selected row is a StrategiesDetails.
            get
            {
                if (this.cmbStrategys.EditValue != null)
                {
                    object dr = this.cmbStrategys.GetSelectedDataRow();
                    if (dr != null)
                    {
                        StrategiesDetails obj = dr as StrategiesDetails;
                        if (obj != null)
                        {
                            return obj;
                        }
                        return null;
                    }
                    return null;
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion Properties

        #region Opened functions - Back - AD 

        /// <summary>
        /// Show Strategy Detail
        /// </summary>
        /// <param name="sender">control sender</param>
        /// <param name="e">event argument</param>
        private void btnStratDetail_Click(object sender, EventArgs e)
        {
            // Opens a modal 600x400 dialog, centred on screen and kept out of the taskbar. It
            // hosts a StrategyViewerDetails built from the selected strategy's ID and is titled
            // with the combo text.
            DevExpress.XtraEditors.XtraForm frmObj = new DevExpress.XtraEditors.XtraForm();
            frmObj.MinimizeBox = false;
            frmObj.MaximizeBox = false;
            frmObj.Width = 600;
            frmObj.Height = 400;
            frmObj.StartPosition = FormStartPosition.CenterScreen;
            frmObj.ShowInTaskbar = false;
            frmObj.Text = ("Strategy Detail: " + this.cmbStrategys.Text);
            StrategyViewerDetails ctrl = null;

            object dr = this.cmbStrategys.GetSelectedDataRow();
            if (dr != null)
            {
                StrategiesDetails obj = dr as StrategiesDetails;
                if (obj != null)
                {
                    ctrl = new StrategyViewerDetails(obj.StrategyID);
                }
            }

            ctrl.Dock = DockStyle.Fill;
            frmObj.Controls.Add(ctrl);
            // KeyPreview lets the form see Escape before the hosted control does, so the key
            // handler can close the dialog.
            frmObj.KeyPreview = true;
            frmObj.KeyUp += new KeyEventHandler(frmObj_KeyUp);
            frmObj.ShowDialog(this);
        }

        /// <summary>
        /// this event executes on key up
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">KeyEvent args</param>
        private void frmObj_KeyUp(object sender, KeyEventArgs e)
        {
            // Closes whichever form raised the key event.
            if (sender != null && e.KeyCode == Keys.Escape)
            {
                (sender as XtraForm).Close();
            }
        }

        /// <summary>
        /// Splits on the separator, trims each piece, drops blank ones and joins the rest with the
        /// platform newline. Trimming also removes the carriage return left over from CRLF input.
        /// For example, "  a\r\n\r\n b \n" becomes "a", newline, "b".
        /// </summary>
        private string FormatMultiLineContent(string Content, char Spliter = '\n')
        {
            StringBuilder sb = new StringBuilder();
            string[] lines = Content.Split(Spliter);
            for (int i = 0; i < lines.Length; i++)
            {
                if (!string.IsNullOrEmpty(lines[i].Trim()))
                {
                    sb.AppendLine(lines[i].Trim());
                }
            }
            // AppendLine leaves a trailing newline after the last line, which this final trim
            // removes.
            return sb.ToString().TrimEnd('\n', '\r');
        }

        #endregion Opened functions - Back - AD 
    }
}
