/*
 * Backs an option-pricing panel in which a host loads instrument arguments through SetOpcArgs,
 * which fills the editors and remembers the arguments in _opcArgs. If the cache has a last traded
 * price for the symbol, that price fills the stock price at once. Otherwise the panel subscribes
 * to the symbol's TradeInfo and asks the host, through LTPProcess, to start a feed. Changing
 * either date recomputes time to expiry through OptionFormula.GetExpiryTime. Calculate builds
 * fresh arguments from the editors, hands them to OnCalculateClicked, and fills implied volatility
 * when that editor is visible. Call setGrpHeader before Calculate so the option-type combo is
 * bound and has a selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using FenbeNor.Graph.Utilities;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.UIFocusHelper;
using System.ComponentModel;

namespace FenbeNor.BaseUI.Common
{
    using System.Windows.Forms;

    using FenbeNor.BaseControls.Controls;
    using FenbeNor.CacheManager;
    using FenbeNor.ObjectFactory;
    using FenbeNor.Utilities;

    using Timer = System.Windows.Forms.Timer;

    /// <summary>
    /// Option Pricing Calculator
    /// </summary>
    public class OptionPricingCalculatorDetail : XtraUserControl
    {
        #region OPC Component Events
        /// <summary>
        /// SCRIP name for LTP
        /// </summary>
        public event ScriptOperations LTPProcess;
        /// <summary>
        /// On Calculate clicked
        /// </summary>
        public event GenricEvent OnCalculateClicked;
        /// <summary>
        /// On Clear clicked
        /// </summary>
        public event ButtonClick OnClearClick;        
        #endregion

        #region private members
        /// <summary>
        /// Holds the arguments from the latest SetOpcArgs call or property assignment. Its
        /// UniqueSymbol decides which TradeInfo the next SetOpcArgs call detaches from, and its
        /// Type is the only value Calculate takes from it.
        /// </summary>
        private OptionFormula.OpcArgs _opcArgs;
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the opc args.
        /// </summary>
        /// <value>The opc args.</value>
        public OptionFormula.OpcArgs OpcArgs
        {
            // Setting this property alone does not refresh the editors; SetOpcArgs does.
            get { return _opcArgs; }
            // SetOpcArgs detaches its handler from whatever symbol this field holds when it runs,
            // so a value assigned here decides which TradeInfo that later call detaches from.
            set { _opcArgs = value; }
        }

        /// <summary>
        /// Gets or sets the layout control.
        /// </summary>
        public TxLayoutControl LayoutControl
        {
            // The layout is exposed so a host can rearrange or hide items, such as the implied
            // volatility row.
            get { return layBase; }
            // Assigning replaces only the field reference. The control that InitializeComponent
            // added to this.Controls stays in place.
            set { layBase = value; }
        }
        #endregion

        #region Override Methods
        /// <summary>
        /// Sets the grp header.
        /// </summary>
        /// <param name="headerName">Name of the header.</param>
        public void setGrpHeader(string headerName)
        {
            // The combo must be bound before the first data-source value (index 0) can be selected
            // as the default option type.
            cmbOptionType.BindControl();
            // The header text goes on the inner group that holds the input rows, not on the root
            // group.
            layGrpPricingOrImpliedCalc.Text = headerName;
            cmbOptionType.EditValue = this.cmbOptionType.Properties.GetDataSourceValue(this.cmbOptionType.Properties.ValueMember, 0);            
        }        
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="OptionPricingCalculatorDetail"/> class.
        /// </summary>
        public OptionPricingCalculatorDetail()
        {            
            // Must run first, because every statement below reads editors that the designer code
            // creates.
            InitializeComponent();
            // Handlers, masks and default dates are set only when DesignMode is false.
            if (DesignMode == false)
            {
                // Both date handlers are attached before the default dates are assigned at the end
                // of this block, so those assignments already trigger a time-to-expiry
                // calculation.
                dtpSypDate.EditValueChanged += dtpSypDate_EditValueChanged;
                dtpExpiryDate.EditValueChanged += dtpExpiryDate_EditValueChanged;
                // The buttons are wired only here, so an instance built in design mode does
                // nothing on click.
                cmdCalculate.Click += cmdCalculate_Click;
                cmdClear.Click += cmdClear_Click;

                // The price editors take their mask from the active language's currency format,
                // with ";" appended.
                edtStockPrice.SetMask(CacheManager.GetActiveLanguage().CurrencyFormat + ";");                
                // Strike price gets the same currency mask as stock price.
                edtStrikePrice.SetMask(CacheManager.GetActiveLanguage().CurrencyFormat + ";");                

                // These values replace the designer's range for this editor, which had a MaxValue
                // of Int32.MaxValue.
                edtRateOfInterest.Properties.MinValue = 0.0M;
                // The int 100 becomes a decimal upper bound, which edt_EditValueChanging compares
                // against on every change.
                edtRateOfInterest.Properties.MaxValue = 100;
                this.edtRateOfInterest.Properties.Increment = 0.01M;
                // A numeric mask with two fixed decimals, for example 7.5 is shown as 7.50.
                edtRateOfInterest.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                edtRateOfInterest.Properties.Mask.EditMask = "##0.00;";
                edtRateOfInterest.Properties.Mask.UseMaskAsDisplayFormat = true;
                // The shared range check is attached only to the three spin editors, not to the
                // price editors.
                this.edtRateOfInterest.EditValueChanging += edt_EditValueChanging;

                // Volatility and dividend copy every setting from the interest editor, so all
                // three share the 0 to 100 range, the 0.01 step and the "##0.00;" mask. To change
                // one field alone, stop copying for that field first.
                edtVolatility.Properties.MinValue = edtRateOfInterest.Properties.MinValue;
                // Copying happens once, so a later change to the interest editor's settings does
                // not reach this editor.
                edtVolatility.Properties.MaxValue = edtRateOfInterest.Properties.MaxValue;
                edtVolatility.Properties.Increment = edtRateOfInterest.Properties.Increment;
                edtVolatility.Properties.Mask.MaskType = edtRateOfInterest.Properties.Mask.MaskType;
                edtVolatility.Properties.MaxLength = edtRateOfInterest.Properties.MaxLength;
                edtVolatility.Properties.Mask.EditMask = edtRateOfInterest.Properties.Mask.EditMask;
                edtVolatility.Properties.Mask.UseMaskAsDisplayFormat = edtRateOfInterest.Properties.Mask.UseMaskAsDisplayFormat;
                // This editor now runs the same range check as interest.
                this.edtVolatility.EditValueChanging += edt_EditValueChanging;

                // Dividend receives the same copies as volatility, in the same order.
                edtDividend.Properties.MinValue = edtRateOfInterest.Properties.MinValue;
                edtDividend.Properties.MaxValue = edtRateOfInterest.Properties.MaxValue;
                edtDividend.Properties.Increment = edtRateOfInterest.Properties.Increment;
                edtDividend.Properties.Mask.MaskType = edtRateOfInterest.Properties.Mask.MaskType;
                edtDividend.Properties.MaxLength = edtRateOfInterest.Properties.MaxLength;
                edtDividend.Properties.Mask.EditMask = edtRateOfInterest.Properties.Mask.EditMask;
                edtDividend.Properties.Mask.UseMaskAsDisplayFormat = edtRateOfInterest.Properties.Mask.UseMaskAsDisplayFormat;
                // Dividend is the third and last editor wired to the range check.
                this.edtDividend.EditValueChanging += edt_EditValueChanging;

                // The option price starts at 1. SetOpcArgs sets it to 0 and Clear sets it to 0.
                edtPrice.EditValue = 1M;
                edtPrice.SetMask(CacheManager.GetActiveLanguage().CurrencyFormat + ";");
                
                // Implied volatility uses the currency mask, not the two-decimal percentage mask
                // of the input spin editors.
                edtImpliedVolatility.SetMask(CacheManager.GetActiveLanguage().CurrencyFormat + ";");
                // Implied volatility and time to expiry are outputs only. They are read-only and
                // skipped by Tab.
                edtImpliedVolatility.Properties.ReadOnly = true;
                // The value is written only by cmdCalculate_Click and cmdClear_Click.
                edtImpliedVolatility.TabStop = false;

                // Users cannot type a time to expiry. It changes only through the date handlers,
                // SetOpcArgs and Clear.
                edtTimeToExpiry.Properties.ReadOnly = true;
                edtTimeToExpiry.TabStop = false;

                // The expiry picker reuses the display format and mask of the SYP picker, so both
                // dates read the same way.
                dtpExpiryDate.Properties.DisplayFormat.FormatString = dtpSypDate.Properties.DisplayFormat.FormatString;
                dtpExpiryDate.Properties.EditMask = dtpSypDate.Properties.EditMask;

                // Both dates start from the same value, so time to expiry is first computed with
                // zero days between them.
                dtpSypDate.EditValue = CacheManager.ParseGwsDate(null);
                // Each assignment raises the handler attached above for that picker, so time to
                // expiry is set by this step.
                dtpExpiryDate.EditValue = dtpSypDate.EditValue;
            }
        }

        /// <summary>
        /// Shared by the interest, volatility and dividend editors. It runs before a new value is
        /// committed, so setting e.Cancel keeps the old value.
        /// </summary>
        void edt_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Senders that are not TxSpinEdit pass through without a range check.
            var edit = sender as TxSpinEdit;
            if (edit != null)
            {
                // Convert.ToDecimal throws on text it cannot parse. Nothing catches that here.
                var value = Convert.ToDecimal(e.NewValue);
                // Any change outside the editor's MinValue..MaxValue is refused, so typed or spun
                // values stay within 0 to 100 for interest, volatility and dividend. For example,
                // 100.01 is rejected and 100.00 is accepted.
                e.Cancel = value > edit.Properties.MaxValue || value < edit.Properties.MinValue;
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Handles the EditValueChanged event of the dtpExpiryDate control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void dtpExpiryDate_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A new OptionFormula is built on each call, so no state is carried between
                // calculations.
                var optionformula = new OptionFormula();
                // The expiry date is passed as "yyyy-MM-dd" inside an array and the SYP date as
                // "yyyyMMdd". GetExpiryTime receives these two different formats, so neither
                // format string should be changed alone. Errors are logged and the previous value
                // stays in place.
                edtTimeToExpiry.EditValue = optionformula.GetExpiryTime(new[] { dtpExpiryDate.DateTime.ToString("yyyy-MM-dd") }, 1.0F, true, dtpSypDate.DateTime.ToString("yyyyMMdd"));
            }
            catch (Exception ex)
            {
                // Only logged. The user sees no message and time to expiry keeps its earlier
                // value.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
 
        /// <summary>
        /// Handles the EditValueChanged event of the dtpSypDate control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void dtpSypDate_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The format strings and the constant arguments must match the expiry handler, or
                // the two dates would give different results.
                var optionformula = new OptionFormula();
                // This is the same calculation as for an expiry change, so moving either date
                // refreshes time to expiry.
                edtTimeToExpiry.EditValue = optionformula.GetExpiryTime(new[] { dtpExpiryDate.DateTime.ToString("yyyy-MM-dd") }, 1.0F, true, dtpSypDate.DateTime.ToString("yyyyMMdd"));
            }
            catch (Exception ex)
            {
                // Failures are logged in the same way as in the expiry handler.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }        

        /// <summary>
        /// Sets the opc args.
        /// </summary>
        /// <param name="opcArgs">The opc args.</param>
        public void SetOpcArgs(OptionFormula.OpcArgs opcArgs)
        {
            try
            {
                // The ContainsKey guard skips the detach when the old symbol is no longer in the
                // instrument master.
                if (_opcArgs != null && CacheManager.GetInstrumentMaster.ContainsKey(_opcArgs.UniqueSymbol))
                {
                    // Detaching first keeps ticks for the previous instrument from overwriting the
                    // stock price after the switch.
                    CacheManager.GetInstrumentMaster[_opcArgs.UniqueSymbol].MarketItemData.TradeInfo.PropertyChanged -= TradeInfo_PropertyChanged;
                }
                // A null argument is stored as is. The editors keep their values, and the next
                // call has nothing to detach.
                _opcArgs = opcArgs;
                if (_opcArgs != null)
                {
                    // These values come straight from the args and may be overwritten below by the
                    // last traded price.
                    edtStockPrice.EditValue = _opcArgs.UnderlyingPrice;
                    edtStrikePrice.EditValue = _opcArgs.StrikePrice;
                    edtRateOfInterest.EditValue = _opcArgs.Interest;
                    edtVolatility.EditValue = _opcArgs.Volatility;
                    edtDividend.EditValue = _opcArgs.Dividend;
                    // The option price starts at 0 for a new instrument, while the constructor
                    // seeds it with 1.
                    edtPrice.EditValue = 0;
                    // Both date editors raise EditValueChanged here, and each recomputes time to
                    // expiry from the dates. The explicit TimeToExpiry from the args is written
                    // afterwards, so it must stay after these two lines or the computed value
                    // would replace it.
                    dtpSypDate.EditValue = CacheManager.ParseGwsDate(null);
                    // If the expiry value cannot be converted, the catch below logs it, and time
                    // to expiry and the stock price are not updated.
                    dtpExpiryDate.EditValue = Convert.ToDateTime(_opcArgs.ExpiryDate);
                    // For example, an args TimeToExpiry of 30 is shown even if the two dates give
                    // a different result.
                    edtTimeToExpiry.EditValue = _opcArgs.TimeToExpiry;
                    // A zero last traded price means the cache has no trade yet. The panel then
                    // watches the instrument's TradeInfo and asks the host, through LTPProcess
                    // with "MarketwatchScriptAdd", to start a feed. Otherwise the cached price
                    // goes straight into the stock price.
                    if (CacheManager.GetInstrumentMaster[_opcArgs.UniqueSymbol].MarketItemData.TradeInfo.MarketTradePrice == 0.0)
                    {
                        // Removing the handler before adding it keeps only one handler attached
                        // when SetOpcArgs is called again for the same symbol. Without it the
                        // price would be set, and "Remove" raised, once for each extra call.
                        CacheManager.GetInstrumentMaster[_opcArgs.UniqueSymbol].MarketItemData.TradeInfo.PropertyChanged -= TradeInfo_PropertyChanged;
                        // The handler removes itself after the first MarketTradePrice change, so
                        // this subscription lasts for one tick.
                        CacheManager.GetInstrumentMaster[_opcArgs.UniqueSymbol].MarketItemData.TradeInfo.PropertyChanged += TradeInfo_PropertyChanged;
                        // With no LTPProcess subscriber, no feed is requested, and the stock price
                        // waits for a tick raised elsewhere.
                        if (LTPProcess != null)
                        {
                            // The request is keyed by UniqueSymbol. The matching "Remove" is sent
                            // from TradeInfo_PropertyChanged.
                            LTPProcess(_opcArgs.UniqueSymbol, "MarketwatchScriptAdd");
                        }
                    }
                    else
                    {
                        // A non-zero cached price replaces the UnderlyingPrice written above.
                        // SetLTP marshals the call to the UI thread if needed.
                        SetLTP(CacheManager.GetInstrumentMaster[_opcArgs.UniqueSymbol].MarketItemData.TradeInfo.MarketTradePrice);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure partway through leaves the editors filled up to that step.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Handles the PropertyChanged event of the TradeInfo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void TradeInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // This handler runs once per subscription. On the first MarketTradePrice change it
            // copies the price into the stock price, detaches itself, and tells the host to
            // "Remove" the symbol. Later ticks do not update the panel.
            if (sender != null && e.PropertyName == "MarketTradePrice")
            {
                // Only a TradeInfo sender is handled. Any other object passes silently.
                var tradeInfo = sender as TradeInfo;
                if (tradeInfo != null)
                {
                    // SetLTP switches to the UI thread before touching the editor.
                    SetLTP(tradeInfo.MarketTradePrice);
                    // The symbol is looked up again before detaching, because the sender may not
                    // still be in the instrument master.
                    if (CacheManager.GetInstrumentMaster.ContainsKey(tradeInfo.UniqueSymbol))
                    {
                        // The detach goes through the cache's current TradeInfo for the symbol,
                        // which may be a different object from the sender.
                        CacheManager.GetInstrumentMaster[tradeInfo.UniqueSymbol].MarketItemData.TradeInfo.PropertyChanged -= TradeInfo_PropertyChanged;
                    }
                    if (LTPProcess != null)
                    {
                        // The request to remove the symbol follows immediately after the single
                        // price update.
                        LTPProcess(tradeInfo.UniqueSymbol, "Remove");
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the cmdCalculate control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cmdCalculate_Click(object sender, EventArgs e)
        {
            try
            {
                // The values are built from what the editors show now, not from the stored args.
                // Only Type comes from the args, and only when args were set.
                var opcargs = new OptionFormula.OpcArgs();
                // All seven values are read from the editors, so edits typed after SetOpcArgs are
                // used.
                opcargs.UnderlyingPrice = CacheManager.GetFloatValue(edtStockPrice.EditValue);
                opcargs.StrikePrice = CacheManager.GetFloatValue(edtStrikePrice.EditValue);
                opcargs.Interest = CacheManager.GetFloatValue(edtRateOfInterest.EditValue);
                opcargs.Volatility = CacheManager.GetFloatValue(edtVolatility.EditValue);
                opcargs.Dividend = CacheManager.GetFloatValue(edtDividend.EditValue);
                // Either the value computed from the dates or the one set from the args, whichever
                // was written last.
                opcargs.TimeToExpiry = CacheManager.GetFloatValue(edtTimeToExpiry.EditValue);
                opcargs.Price = CacheManager.GetFloatValue(edtPrice.EditValue);
                // Without stored args, Type keeps the default of a new OpcArgs.
                if (_opcArgs != null)
                {
                    opcargs.Type = _opcArgs.Type;
                }

                // The host is notified before implied volatility is computed, and it receives the
                // same args object.
                if (OnCalculateClicked != null)
                {
                    // The handler receives a one-element array holding the new args, with this
                    // control as the sender.
                    OnCalculateClicked(this, new object[] { opcargs });
                }

                // Implied volatility is computed only while its editor is visible. Enum.Parse
                // needs the selected item's APIValue to be an OptionCalcType member name. If it is
                // not, or nothing is selected, the exception is logged and the old result stays.
                if (edtImpliedVolatility.Visible)
                {
                    // This initial value is always replaced on the next line.
                    OptionCalcType oct = OptionCalcType.Get_Option_Call_Price;
                    oct = (OptionCalcType)Enum.Parse(typeof(OptionCalcType), cmbOptionType.SelectedItem.APIValue);
                    // A fresh formula object, as in the date handlers.
                    var optionformula = new OptionFormula();
                    // The arguments go in this order: underlying, strike, time, interest,
                    // dividend, price. Interest comes after time, unlike the field order above, so
                    // keep that order when changing the call. Volatility is not passed, and Price
                    // is the observed option price.
                    edtImpliedVolatility.EditValue = optionformula.ImpliedVolatility(oct, opcargs.UnderlyingPrice, opcargs.StrikePrice, opcargs.TimeToExpiry, opcargs.Interest, opcargs.Dividend, opcargs.Price);
                }
            }
            catch (Exception ex)
            {
                // The host's OnCalculateClicked handler has already run when a later step fails
                // here.
                Log4FenbeNor.LogError(ex.ToString());                
            }            
        }

        /// <summary>
        /// Handles the Click event of the cmdClear control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cmdClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Clear zeroes the numbers but leaves both dates, the option type and the stored
                // args unchanged.
                edtDividend.EditValue = 0;
                // Option price goes to 0 here, not back to the constructor's 1.
                edtPrice.EditValue = 0;
                edtRateOfInterest.EditValue = 0;
                edtStockPrice.EditValue = 0;
                edtStrikePrice.EditValue = 0;
                edtVolatility.EditValue = 0;
                // Both output editors are reset along with the inputs.
                edtImpliedVolatility.EditValue = 0;
                edtTimeToExpiry.EditValue = 0;
                // The host is told after the editors are zeroed.
                if (OnClearClick != null)
                {
                    // The host receives null as the sender.
                    OnClearClick(null, e);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        
        /// <summary>
        /// Sets the LTP.
        /// </summary>
        /// <param name="Ltp">The LTP.</param>
        public void SetLTP(double Ltp)
        {
            // Public. It is called by SetOpcArgs and by the TradeInfo handler, and a host may also
            // call it directly.
            try
            {
                // PropertyChanged can be raised from a thread that does not own this control.
                // Invoke runs the assignment on the UI thread and blocks until it is done.
                if (this.InvokeRequired)
                {
                    // The delegate captures Ltp, so the value written on the UI thread is the one
                    // passed in.
                    MethodInvoker methodInvokerDelegate = delegate
                       {
                           edtStockPrice.EditValue = Ltp;
                       };
                    // Exceptions from Invoke, including those thrown by the assignment, reach the
                    // catch below.
                    this.Invoke(methodInvokerDelegate);
                }
                else
                {
                    // Already on the owning thread, so the assignment is direct.
                    edtStockPrice.EditValue = Ltp;
                }
            }
            catch (Exception ex)
            {
                // A failed update leaves the previous stock price shown.
                Log4FenbeNor.LogError(ex.ToString());
            }
        } 
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container holds only the editors built with this.components. The
            // other child controls are disposed through the Controls collection by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;       
        /// <summary>
        /// The root layout control, exposed through LayoutControl and docked to fill this control.
        /// </summary>
        private TxLayoutControl layBase;
        private LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// Bound in setGrpHeader. Calculate parses its SelectedItem.APIValue into an
        /// OptionCalcType.
        /// </summary>
        private OptionTypeCombo cmbOptionType;
        private PriceTextBox edtStrikePrice;
        private PriceTextBox edtStockPrice;
        private TxSpinEdit edtRateOfInterest;
        private PriceTextBox edtPrice;
        private TxSpinEdit edtDividend;
        /// <summary>
        /// Its Visible state decides whether Calculate computes implied volatility at all.
        /// </summary>
        private PriceTextBox edtImpliedVolatility;
        private CommandButton cmdClear;
        private CommandButton cmdCalculate;
        /// <summary>
        /// Sits outside the inner group, so it can be hidden without touching the input rows.
        /// </summary>
        private LayoutControlItem layImpliedVolatility;
        private EmptySpaceItem emptySpaceItem2;
        private LayoutControlItem layCalculate;
        private LayoutControlItem layClear;
        /// <summary>
        /// The group whose caption setGrpHeader replaces.
        /// </summary>
        private LayoutControlGroup layGrpPricingOrImpliedCalc;
        private EmptySpaceItem emptySpaceItem5;
        private TxSpinEdit edtVolatility;
        /// <summary>
        /// Read-only output, written by the date handlers, SetOpcArgs and Clear.
        /// </summary>
        private QuantityTextBox edtTimeToExpiry;
        private LayoutControlItem layTimeToExpiry;
        /// <summary>
        /// Reuses the SYP picker's format, set in the constructor.
        /// </summary>
        private TxDatePicker dtpExpiryDate;
        /// <summary>
        /// Its value is sent to GetExpiryTime as "yyyyMMdd".
        /// </summary>
        private TxDatePicker dtpSypDate;
        private LayoutControlItem layExpiryDate;
        private LayoutControlItem layDividend;
        private LayoutControlItem layPrice;
        private LayoutControlItem layStockPrice;
        private LayoutControlItem layOptionType;
        private LayoutControlItem layRateOfInterest;
        /// <summary>
        /// Despite its generic name, this item hosts the volatility editor.
        /// </summary>
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layStrikePrice;        
        private EmptySpaceItem emptySpaceItem1;
        private EmptySpaceItem emptySpaceItem4;     
        private EmptySpaceItem emptySpaceItem3;
        private LayoutControlItem laySypDate;

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layBase = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.dtpExpiryDate = new FenbeNor.BaseControls.Controls.TxDatePicker();
            this.dtpSypDate = new FenbeNor.BaseControls.Controls.TxDatePicker();
            this.edtTimeToExpiry = new FenbeNor.BaseControls.Controls.QuantityTextBox(this.components);
            this.edtVolatility = new FenbeNor.BaseControls.Controls.TxSpinEdit();
            this.cmdClear = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.edtImpliedVolatility = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.edtPrice = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.edtDividend = new FenbeNor.BaseControls.Controls.TxSpinEdit();
            this.edtRateOfInterest = new FenbeNor.BaseControls.Controls.TxSpinEdit();
            this.edtStrikePrice = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.edtStockPrice = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.cmbOptionType = new FenbeNor.BaseControls.Controls.OptionTypeCombo();
            this.cmdCalculate = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layCalculate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layClear = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGrpPricingOrImpliedCalc = new DevExpress.XtraLayout.LayoutControlGroup();            
            this.layDividend = new DevExpress.XtraLayout.LayoutControlItem();
            this.layPrice = new DevExpress.XtraLayout.LayoutControlItem();
            this.layStockPrice = new DevExpress.XtraLayout.LayoutControlItem();
            this.layOptionType = new DevExpress.XtraLayout.LayoutControlItem();
            this.layRateOfInterest = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layStrikePrice = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySypDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layExpiryDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layTimeToExpiry = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layImpliedVolatility = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBase)).BeginInit();
            this.layBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpExpiryDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpExpiryDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpSypDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpSypDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTimeToExpiry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtVolatility.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtImpliedVolatility.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDividend.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRateOfInterest.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStrikePrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStockPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOptionType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCalculate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpPricingOrImpliedCalc)).BeginInit();            
            ((System.ComponentModel.ISupportInitialize)(this.layDividend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layStockPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOptionType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layRateOfInterest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layStrikePrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySypDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExpiryDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layTimeToExpiry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layImpliedVolatility)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 50);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(356, 15);
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layBase
            // 
            this.layBase.AllowCustomizationMenu = false;
            this.layBase.Controls.Add(this.dtpExpiryDate);
            this.layBase.Controls.Add(this.dtpSypDate);
            this.layBase.Controls.Add(this.edtTimeToExpiry);
            this.layBase.Controls.Add(this.edtVolatility);
            this.layBase.Controls.Add(this.cmdClear);
            this.layBase.Controls.Add(this.edtImpliedVolatility);
            this.layBase.Controls.Add(this.edtPrice);
            this.layBase.Controls.Add(this.edtDividend);
            this.layBase.Controls.Add(this.edtRateOfInterest);
            this.layBase.Controls.Add(this.edtStrikePrice);
            this.layBase.Controls.Add(this.edtStockPrice);
            this.layBase.Controls.Add(this.cmbOptionType);
            this.layBase.Controls.Add(this.cmdCalculate);
            this.layBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layBase.Location = new System.Drawing.Point(0, 0);
            this.layBase.Name = "layBase";
            this.layBase.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(589, 87, 377, 602);
            this.layBase.OptionsFocus.EnableAutoTabOrder = false;
            this.layBase.OptionsView.HighlightFocusedItem = true;
            this.layBase.Root = this.layoutControlGroup1;
            this.layBase.Size = new System.Drawing.Size(236, 343);
            this.layBase.TabIndex = 0;
            this.layBase.Text = "txLayoutControl1";
            // 
            // dtpExpiryDate
            // 
            this.dtpExpiryDate.EditValue = null;
            this.dtpExpiryDate.EnableAutoFocus = true;
            this.dtpExpiryDate.Location = new System.Drawing.Point(119, 220);
            this.dtpExpiryDate.Name = "dtpExpiryDate";
            this.dtpExpiryDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dtpExpiryDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpExpiryDate.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dtpExpiryDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtpExpiryDate.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dtpExpiryDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpExpiryDate.Size = new System.Drawing.Size(108, 20);
            this.dtpExpiryDate.StyleController = this.layBase;
            this.dtpExpiryDate.TabIndex = 8;
            // 
            // dtpSypDate
            // 
            this.dtpSypDate.EditValue = null;
            this.dtpSypDate.EnableAutoFocus = true;
            this.dtpSypDate.Location = new System.Drawing.Point(119, 196);
            this.dtpSypDate.Name = "dtpSypDate";
            this.dtpSypDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dtpSypDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpSypDate.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dtpSypDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtpSypDate.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dtpSypDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpSypDate.Size = new System.Drawing.Size(108, 20);
            this.dtpSypDate.StyleController = this.layBase;
            this.dtpSypDate.TabIndex = 7;
            // 
            // edtTimeToExpiry
            // 
            this.edtTimeToExpiry.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtTimeToExpiry.EnableAutoFocus = true;
            this.edtTimeToExpiry.Location = new System.Drawing.Point(119, 244);
            this.edtTimeToExpiry.Name = "edtTimeToExpiry";
            this.edtTimeToExpiry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtTimeToExpiry.Properties.MaxLength = 7;
            this.edtTimeToExpiry.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.edtTimeToExpiry.Size = new System.Drawing.Size(108, 20);
            this.edtTimeToExpiry.StyleController = this.layBase;
            this.edtTimeToExpiry.TabIndex = 9;
            // 
            // edtVolatility
            // 
            this.edtVolatility.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtVolatility.Location = new System.Drawing.Point(119, 124);
            this.edtVolatility.Name = "edtVolatility";
            this.edtVolatility.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtVolatility.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.edtVolatility.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.edtVolatility.Size = new System.Drawing.Size(108, 20);
            this.edtVolatility.StyleController = this.layBase;
            this.edtVolatility.TabIndex = 4;
            // 
            // cmdClear
            // 
            this.cmdClear.Location = new System.Drawing.Point(120, 273);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(68, 22);
            this.cmdClear.StyleController = this.layBase;
            this.cmdClear.TabIndex = 11;
            this.cmdClear.Text = "Clear";
            // 
            // edtImpliedVolatility
            // 
            this.edtImpliedVolatility.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtImpliedVolatility.EnableAutoFocus = true;
            this.edtImpliedVolatility.Location = new System.Drawing.Point(119, 309);
            this.edtImpliedVolatility.Name = "edtImpliedVolatility";
            this.edtImpliedVolatility.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtImpliedVolatility.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.edtImpliedVolatility.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.edtImpliedVolatility.Size = new System.Drawing.Size(113, 20);
            this.edtImpliedVolatility.StyleController = this.layBase;
            this.edtImpliedVolatility.TabIndex = 12;
            // 
            // edtPrice
            // 
            this.edtPrice.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtPrice.EnableAutoFocus = true;
            this.edtPrice.Location = new System.Drawing.Point(119, 172);
            this.edtPrice.Name = "edtPrice";
            this.edtPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtPrice.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.edtPrice.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.edtPrice.Size = new System.Drawing.Size(108, 20);
            this.edtPrice.StyleController = this.layBase;
            this.edtPrice.TabIndex = 6;
            // 
            // edtDividend
            // 
            this.edtDividend.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtDividend.Location = new System.Drawing.Point(119, 148);
            this.edtDividend.Name = "edtDividend";
            this.edtDividend.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtDividend.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.edtDividend.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.edtDividend.Size = new System.Drawing.Size(108, 20);
            this.edtDividend.StyleController = this.layBase;
            this.edtDividend.TabIndex = 5;
            // 
            // edtRateOfInterest
            // 
            this.edtRateOfInterest.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtRateOfInterest.Location = new System.Drawing.Point(119, 100);
            this.edtRateOfInterest.Name = "edtRateOfInterest";
            this.edtRateOfInterest.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtRateOfInterest.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.edtRateOfInterest.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.edtRateOfInterest.Size = new System.Drawing.Size(108, 20);
            this.edtRateOfInterest.StyleController = this.layBase;
            this.edtRateOfInterest.TabIndex = 3;
            // 
            // edtStrikePrice
            // 
            this.edtStrikePrice.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtStrikePrice.EnableAutoFocus = true;
            this.edtStrikePrice.Location = new System.Drawing.Point(119, 76);
            this.edtStrikePrice.Name = "edtStrikePrice";
            this.edtStrikePrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtStrikePrice.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.edtStrikePrice.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.edtStrikePrice.Size = new System.Drawing.Size(108, 20);
            this.edtStrikePrice.StyleController = this.layBase;
            this.edtStrikePrice.TabIndex = 2;
            // 
            // edtStockPrice
            // 
            this.edtStockPrice.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtStockPrice.EnableAutoFocus = true;
            this.edtStockPrice.Location = new System.Drawing.Point(119, 52);
            this.edtStockPrice.Name = "edtStockPrice";
            this.edtStockPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtStockPrice.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.edtStockPrice.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.edtStockPrice.Size = new System.Drawing.Size(108, 20);
            this.edtStockPrice.StyleController = this.layBase;
            this.edtStockPrice.TabIndex = 1;
            // 
            // cmbOptionType
            // 
            this.cmbOptionType.EnableAutoFocus = true;
            this.cmbOptionType.Location = new System.Drawing.Point(119, 28);
            this.cmbOptionType.Name = "cmbOptionType";
            this.cmbOptionType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbOptionType.Properties.NullText = "";
            this.cmbOptionType.Size = new System.Drawing.Size(108, 20);
            this.cmbOptionType.StyleController = this.layBase;
            this.cmbOptionType.TabIndex = 0;
            // 
            // cmdCalculate
            // 
            this.cmdCalculate.Location = new System.Drawing.Point(48, 273);
            this.cmdCalculate.Name = "cmdCalculate";
            this.cmdCalculate.Size = new System.Drawing.Size(68, 22);
            this.cmdCalculate.StyleController = this.layBase;
            this.cmdCalculate.TabIndex = 10;
            this.cmdCalculate.Text = "Calculate";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem2,
            this.layCalculate,
            this.layClear,
            this.layGrpPricingOrImpliedCalc,
            this.emptySpaceItem1,
            this.emptySpaceItem3,
            this.layImpliedVolatility,
            this.emptySpaceItem5});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(236, 343);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(188, 269);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(44, 26);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layCalculate
            // 
            this.layCalculate.Control = this.cmdCalculate;
            this.layCalculate.CustomizationFormText = "layoutControlItem2";
            this.layCalculate.Location = new System.Drawing.Point(44, 269);
            this.layCalculate.MaxSize = new System.Drawing.Size(72, 26);
            this.layCalculate.MinSize = new System.Drawing.Size(72, 26);
            this.layCalculate.Name = "layCalculate";
            this.layCalculate.Size = new System.Drawing.Size(72, 26);
            this.layCalculate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layCalculate.Text = "layCalculate";
            this.layCalculate.TextSize = new System.Drawing.Size(0, 0);
            this.layCalculate.TextToControlDistance = 0;
            this.layCalculate.TextVisible = false;
            // 
            // layClear
            // 
            this.layClear.Control = this.cmdClear;
            this.layClear.CustomizationFormText = "layoutControlItem3";
            this.layClear.Location = new System.Drawing.Point(116, 269);
            this.layClear.MaxSize = new System.Drawing.Size(72, 26);
            this.layClear.MinSize = new System.Drawing.Size(72, 26);
            this.layClear.Name = "layClear";
            this.layClear.Size = new System.Drawing.Size(72, 26);
            this.layClear.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layClear.Text = "layClear";
            this.layClear.TextSize = new System.Drawing.Size(0, 0);
            this.layClear.TextToControlDistance = 0;
            this.layClear.TextVisible = false;
            // 
            // layGrpPricingOrImpliedCalc
            // 
            this.layGrpPricingOrImpliedCalc.CustomizationFormText = "Pricing Calculator";
            this.layGrpPricingOrImpliedCalc.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layDividend,
            this.layPrice,
            this.layStockPrice,
            this.layOptionType,
            this.layRateOfInterest,
            this.layoutControlItem1,
            this.layStrikePrice,
            this.laySypDate,
            this.layExpiryDate,
            this.layTimeToExpiry});
            this.layGrpPricingOrImpliedCalc.Location = new System.Drawing.Point(0, 0);
            this.layGrpPricingOrImpliedCalc.Name = "layGrpPricingOrImpliedCalc";
            this.layGrpPricingOrImpliedCalc.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layGrpPricingOrImpliedCalc.Size = new System.Drawing.Size(232, 269);
            this.layGrpPricingOrImpliedCalc.Text = "Pricing Calculator";
            // 
            // layDividend
            // 
            this.layDividend.Control = this.edtDividend;
            this.layDividend.CustomizationFormText = "Dividend";
            this.layDividend.Location = new System.Drawing.Point(0, 120);
            this.layDividend.Name = "layDividend";
            this.layDividend.Size = new System.Drawing.Size(222, 24);
            this.layDividend.Text = "Dividend %";
            this.layDividend.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layDividend.TextSize = new System.Drawing.Size(105, 13);
            this.layDividend.TextToControlDistance = 5;
            // 
            // layPrice
            // 
            this.layPrice.Control = this.edtPrice;
            this.layPrice.CustomizationFormText = "Price";
            this.layPrice.Location = new System.Drawing.Point(0, 144);
            this.layPrice.Name = "layPrice";
            this.layPrice.Size = new System.Drawing.Size(222, 24);
            this.layPrice.Text = "Price";
            this.layPrice.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layPrice.TextSize = new System.Drawing.Size(105, 13);
            this.layPrice.TextToControlDistance = 5;
            // 
            // layStockPrice
            // 
            this.layStockPrice.Control = this.edtStockPrice;
            this.layStockPrice.CustomizationFormText = "Stock Price";
            this.layStockPrice.Location = new System.Drawing.Point(0, 24);
            this.layStockPrice.Name = "layStockPrice";
            this.layStockPrice.Size = new System.Drawing.Size(222, 24);
            this.layStockPrice.Text = "Stock Price";
            this.layStockPrice.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layStockPrice.TextSize = new System.Drawing.Size(105, 13);
            this.layStockPrice.TextToControlDistance = 5;
            // 
            // layOptionType
            // 
            this.layOptionType.Control = this.cmbOptionType;
            this.layOptionType.CustomizationFormText = "Option Type";
            this.layOptionType.Location = new System.Drawing.Point(0, 0);
            this.layOptionType.Name = "layOptionType";
            this.layOptionType.Size = new System.Drawing.Size(222, 24);
            this.layOptionType.Text = "Option Type";
            this.layOptionType.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layOptionType.TextSize = new System.Drawing.Size(105, 13);
            this.layOptionType.TextToControlDistance = 5;
            // 
            // layRateOfInterest
            // 
            this.layRateOfInterest.Control = this.edtRateOfInterest;
            this.layRateOfInterest.CustomizationFormText = "Rate of Interest";
            this.layRateOfInterest.Location = new System.Drawing.Point(0, 72);
            this.layRateOfInterest.Name = "layRateOfInterest";
            this.layRateOfInterest.Size = new System.Drawing.Size(222, 24);
            this.layRateOfInterest.Text = "Rate of Interest %";
            this.layRateOfInterest.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layRateOfInterest.TextSize = new System.Drawing.Size(105, 13);
            this.layRateOfInterest.TextToControlDistance = 5;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.edtVolatility;
            this.layoutControlItem1.CustomizationFormText = "Volatility %";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(222, 24);
            this.layoutControlItem1.Text = "Volatility %";
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(105, 13);
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // layStrikePrice
            // 
            this.layStrikePrice.Control = this.edtStrikePrice;
            this.layStrikePrice.CustomizationFormText = "Strike Price";
            this.layStrikePrice.Location = new System.Drawing.Point(0, 48);
            this.layStrikePrice.Name = "layStrikePrice";
            this.layStrikePrice.Size = new System.Drawing.Size(222, 24);
            this.layStrikePrice.Text = "Strike Price";
            this.layStrikePrice.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layStrikePrice.TextSize = new System.Drawing.Size(105, 13);
            this.layStrikePrice.TextToControlDistance = 5;
            // 
            // laySypDate
            // 
            this.laySypDate.Control = this.dtpSypDate;
            this.laySypDate.CustomizationFormText = "layoutControlItem3";
            this.laySypDate.Location = new System.Drawing.Point(0, 168);
            this.laySypDate.Name = "laySypDate";
            this.laySypDate.Size = new System.Drawing.Size(222, 24);
            this.laySypDate.Text = "System (SYP) Date";
            this.laySypDate.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.laySypDate.TextSize = new System.Drawing.Size(105, 13);
            this.laySypDate.TextToControlDistance = 5;
            // 
            // layExpiryDate
            // 
            this.layExpiryDate.Control = this.dtpExpiryDate;
            this.layExpiryDate.CustomizationFormText = "layoutControlItem4";
            this.layExpiryDate.Location = new System.Drawing.Point(0, 192);
            this.layExpiryDate.Name = "layExpiryDate";
            this.layExpiryDate.Size = new System.Drawing.Size(222, 24);
            this.layExpiryDate.Text = "Expiry Date";
            this.layExpiryDate.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layExpiryDate.TextSize = new System.Drawing.Size(105, 13);
            this.layExpiryDate.TextToControlDistance = 5;
            // 
            // layTimeToExpiry
            // 
            this.layTimeToExpiry.Control = this.edtTimeToExpiry;
            this.layTimeToExpiry.CustomizationFormText = "Time Expiry (days)";
            this.layTimeToExpiry.Location = new System.Drawing.Point(0, 216);
            this.layTimeToExpiry.Name = "layTimeToExpiry";
            this.layTimeToExpiry.Size = new System.Drawing.Size(222, 24);
            this.layTimeToExpiry.Text = "Time Expiry (days)";
            this.layTimeToExpiry.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layTimeToExpiry.TextSize = new System.Drawing.Size(105, 20);
            this.layTimeToExpiry.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 269);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(44, 26);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 329);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(232, 10);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layImpliedVolatility
            // 
            this.layImpliedVolatility.Control = this.edtImpliedVolatility;
            this.layImpliedVolatility.CustomizationFormText = "Implied Volatility";
            this.layImpliedVolatility.Location = new System.Drawing.Point(0, 305);
            this.layImpliedVolatility.Name = "layImpliedVolatility";
            this.layImpliedVolatility.Size = new System.Drawing.Size(232, 24);
            this.layImpliedVolatility.Text = "Implied Volatility %";
            this.layImpliedVolatility.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layImpliedVolatility.TextSize = new System.Drawing.Size(110, 13);
            this.layImpliedVolatility.TextToControlDistance = 5;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 295);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(232, 10);
            this.emptySpaceItem5.Text = "emptySpaceItem5";
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // OptionPricingCalculatorDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layBase);
            this.Name = "OptionPricingCalculatorDetail";
            this.Size = new System.Drawing.Size(236, 343);
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBase)).EndInit();
            this.layBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtpExpiryDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpExpiryDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpSypDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpSypDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTimeToExpiry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtVolatility.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtImpliedVolatility.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDividend.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRateOfInterest.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStrikePrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStockPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOptionType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCalculate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpPricingOrImpliedCalc)).EndInit();            
            ((System.ComponentModel.ISupportInitialize)(this.layDividend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layStockPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOptionType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layRateOfInterest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layStrikePrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySypDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExpiryDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layTimeToExpiry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layImpliedVolatility)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
