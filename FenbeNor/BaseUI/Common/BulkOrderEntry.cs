/*
 * Lets a user fill in one order from a row of exchange, product, symbol, side, price type,
 * segment, quantity, price, trigger price and investor fields, then checks it and hands the built
 * Orders object to the OrderPlaced subscribers. Picking an exchange or product starts a cascade
 * through BindControls, which rebinds the product, symbol, price type and segment lists by an
 * exchange_product key and reapplies saved defaults. Submit runs CheckValidation, then
 * PopulateObjectData, then raises the event and clears only the per-order fields. FillOrderEntry
 * loads an existing order and disables the fields that identify it. With IsModifyMode set, an
 * order whose price, quantity and trigger are unchanged is refused. A static CacheManager event
 * supplies investor details for the name label.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory;
using FenbeNor.BaseControls.Controls;
using System.ComponentModel;

namespace FenbeNor.BaseUI.Common
{
    /// <summary>
    /// Order Entry Class to Enter Order
    /// </summary>
    public partial class BulkOrderEntry : DevExpress.XtraEditors.XtraUserControl
    {
        #region "Variables"
        /// <summary>
        /// Member Orders variable
        /// </summary>
        Orders m_Orders;

        /// <summary>
        /// Backing delegate for the OrderPlaced event. OnSubmitClick checks it for null and invokes
        /// it directly, which is why the event uses explicit add and remove accessors instead of a
        /// field-like event.
        /// </summary>
        OperationCompeled _OnOrderPlaced;

        /// <summary>
        /// The order last loaded by FillOrderEntry. CheckValidation compares the edited values
        /// against it in modify mode, and OnSubmitClick sets it back to null after each successful
        /// submit, so the next submit is not compared against an order that was already sent.
        /// </summary>
        Orders _objMOrders;

        /// <summary>
        /// Only the IsModifyMode property writes this flag. It decides whether CheckValidation runs
        /// the unchanged-order test, whether OnSubmitClick shows the modified message, and whether
        /// ChangeControlState resets the combos to their first items.
        /// </summary>
        bool _isModifyMode = false;

        /// <summary>
        /// The instrument that cmbScript_EditValueChanged last cached. CheckValidation reads it to
        /// skip the price checks for spread contracts. It becomes null when the symbol combo has no
        /// data row.
        /// </summary>
        private InstrumentMaster _SelectedScript;
        #endregion

        #region "Events & Delegates"
        /// <summary>
        /// On successfull for completion for trasaction
        /// </summary>
        public event OperationCompeled OrderPlaced
        {
            // Subscribers are combined into the private delegate. Each subscriber receives the new
            // Orders object and the tag "BULKORD".
            add { _OnOrderPlaced += value; }
            remove { _OnOrderPlaced -= value; }
        }
        #endregion

        #region "Constructor"
        /// <summary>
        /// To Initialize a new instance of OrderEntry
        /// </summary>
        public BulkOrderEntry()
        {
            // The designer controls must exist before any handler is wired or any list is bound.
            InitializeComponent();
            // Clears the designer caption "Investor Name" so the label stays blank until an
            // investor is picked.
            lblInvestorName.Text = string.Empty;
            // Replaces captions with localized text. This runs before binding, so the labels are
            // correct on first display.
            ProcessResources();
            // The handlers are wired before BindControls runs on purpose. When an exchange value
            // is set during binding, cmbExchange_EditValueChanged fires and cascades the product,
            // symbol, price type and segment rebinding.
            cmdSubmit.Click += new EventHandler(OnSubmitClick);
            cmbExchange.EditValueChanged += new EventHandler(cmbExchange_EditValueChanged);
            
            cmbProduct.EditValueChanged += new EventHandler(cmbProduct_EditValueChanged);
            
            cmbPriceType.EditValueChanged += new EventHandler(cmbPriceType_EditValueChanged);
            cmbSegment.EditValueChanged += new EventHandler(cmbSegment_EditValueChanged);
            cmbBuySell.EditValueChanged += new EventHandler(cmbBuySell_EditValueChanged);
            cmbScript.EditValueChanged += new EventHandler(cmbScript_EditValueChanged);
            cmbInvestor.EditValueChanged += new EventHandler(cmbInvestor_EditValueChanged);
            // BindControls(true, true) binds the exchange list and selects its first item, binds
            // products for that exchange, and then binds the dependent lists and applies defaults.
            BindControls(true, true);
            // The investor list is bound after the exchange cascade. SetOEDefaultValues, which
            // runs inside BindControls, may already have added a retained office-code entry to the
            // investor cache.
            cmbInvestor.BindControl();
            // AllowNewInvestor is turned on here, after the designer set it to false.
            cmbInvestor.AllowNewInvestor = true;
            // Default changes from the 1.11.1.1
            layShortSell.HideToCustomization();
            // Each combo is forced to its first data-source value. The exchange assignment fires
            // its handler again, which rebinds products and picks the first product.
            cmbExchange.EditValue = cmbExchange.Properties.GetDataSourceValue(cmbExchange.Properties.ValueMember, 0);
            cmbPriceType.EditValue = cmbPriceType.Properties.GetDataSourceValue(cmbPriceType.Properties.ValueMember, 0);
            cmbSegment.EditValue = cmbSegment.Properties.GetDataSourceValue(cmbSegment.Properties.ValueMember, 0);
            cmbBuySell.EditValue = cmbBuySell.Properties.GetDataSourceValue(cmbBuySell.Properties.ValueMember, 0);
            // Applies the enabled state of price and trigger for the selected price type. It also
            // rebinds the segment list and selects its first entry, so this overrides the segment
            // chosen on the line above.
            CheckPriceTypeChange();
            // End 
            txtQty.OverrideRetainQty = true;
            // To Reset the Investor ctrl
            cmbInvestor.OverrideRetainUserCode = true;
            // These Override flags on the quantity box and investor combo are interpreted inside
            // those controls. This class only sets them.
            cmbInvestor.OverrideRetainOfficeCode = true;

            // Removing before adding keeps this instance subscribed exactly once. The static event
            // keeps a reference to the control until Dispose in the designer file removes the
            // handler.
            CacheManager.CacheManager.ServerDataRecived -= new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
            // Re-subscribes the investor-details handler after the removal above.
            CacheManager.CacheManager.ServerDataRecived += new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
        }

        /// <summary>
        /// Handles pushed server data. It acts only on the "USERNAMP" topic, when the payload is
        /// investor details whose UserCode or UserID equals the text currently in the investor
        /// combo. Then it lets CacheManager.SetInvestorName fill the label. Any exception is logged
        /// and not rethrown, so a bad message cannot break the caller's loop.
        /// </summary>
        void CacheManager_ServerDataRecived(object Data = null, string Topic = null, string UID = null)
        {
            try
            {
                // The null check on Topic is implied by the equality test, but it keeps the intent
                // explicit. Data must be non-null before the cast is used.
                if (Topic != null && Topic == "USERNAMP" && Data != null)
                {
                    var oBJ = Data as EQInvesterDetails;
                    // The match works on the combo's displayed text. A user who has already typed
                    // a different investor does not get a stale name written into the label.
                    if (cmbInvestor.Text == oBJ.UserCode || cmbInvestor.Text == oBJ.UserID)
                    {
                        CacheManager.CacheManager.SetInvestorName(cmbInvestor, lblInvestorName, Data as EQInvesterDetails);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logging only; the label keeps whatever it showed before.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds the investor name label each time the investor changes. It starts blank with no
        /// tooltip, so clearing the combo also clears the name.
        /// </summary>
        void cmbInvestor_EditValueChanged(object sender, EventArgs e)
        {
            lblInvestorName.Text = string.Empty;
            lblInvestorName.ToolTip = null;

            if (cmbInvestor.SelectedItem != null)
            {
                // GetDisplayValue may return null. In that case the label is left blank, because
                // the null is assigned as the text.
                var _tempString = CacheManager.CacheManager.GetDisplayValue(cmbInvestor.SelectedItem);
                // Names longer than 75 characters are cut. For example, a 90-character name shows
                // its first 75 characters plus "...", and the tooltip holds all 90.
                if (_tempString != null && _tempString.Length > 75)
                {
                    lblInvestorName.ToolTip = _tempString;
                    lblInvestorName.Text = String.Format("{0}...", _tempString.Substring(0, 75));
                    // Returns early so the untruncated assignment below does not overwrite the
                    // shortened text.
                    return;
                }
                
                // Names of 75 characters or fewer are shown in full with no tooltip.
                lblInvestorName.Text = _tempString;
            }
        }
        /// <summary>
        /// Script Combo Edit Value Changed Event Handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cmbScript_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Caches the selected instrument for later validation. GetSelectedDataRow returns
                // null when nothing is picked, so _SelectedScript is cleared too.
                var _Script = cmbScript.GetSelectedDataRow() as InstrumentMaster;
                _SelectedScript = _Script;
                // Added for bringing respective exchange display format
                this.txtPrice.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                // Both price boxes are first reset to the language's plain number format. That way
                // a change from a currency instrument to any other instrument drops the currency
                // mask.
                this.txtPrice.Properties.EditMask = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                this.txtTriggerPrice.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                this.txtTriggerPrice.Properties.EditMask = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                if (_Script != null)
                {
                    // Currency instruments switch both boxes to the currency format of the active
                    // language.
                    if (_Script.StockItemData.IsCurrency)
                    {
                        this.txtPrice.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                        this.txtPrice.Properties.EditMask = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                        this.txtTriggerPrice.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                        this.txtTriggerPrice.Properties.EditMask = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                    }
                    // Price, trigger and quantity limits are set from the instrument's
                    // exchange_product value and unique symbol. The limits themselves are applied
                    // inside the boxes.
                    this.txtPrice.SetLimits(_Script.StockItemData.Exchange_Product, _Script.StockItemData.UniqueSymbol);
                    this.txtTriggerPrice.SetLimits(_Script.StockItemData.Exchange_Product, _Script.StockItemData.UniqueSymbol);
                    this.txtQty.SetLimits(_Script.StockItemData.Exchange_Product, _Script.StockItemData.UniqueSymbol);
                   
                    // Spread contracts can trade at negative prices, so the minus sign is allowed.
                    // Every other instrument blocks it again, because the flag persists between
                    // selections.
                    if (_Script.StockItemData.IsSpreadContract)
                    {
                        txtPrice.DisAllowNegativeSign = false;
                        txtTriggerPrice.DisAllowNegativeSign = false;
                    }
                    else
                    {
                        txtPrice.DisAllowNegativeSign = true;
                        txtTriggerPrice.DisAllowNegativeSign = true;
                    }
                    
                }
            }
            catch (Exception ex)
            {
                // Errors are logged. Formats and limits already applied before the failure stay in
                // place.
                Log4FenbeNor.LogError(ex.ToString());

            }
        }

        /// <summary>
        /// Exposes the price box itself, not its value, so the host can read or set it.
        /// </summary>
        public PriceTextBox Price
        {
            get
            {
                return txtPrice;
            }
        }

        /// <summary>
        /// Set by the host before FillOrderEntry or a submit to turn on modify behaviour. It is
        /// never set inside this class.
        /// </summary>
        public bool IsModifyMode
        {
            get
            {
                return _isModifyMode;
            }
            set
            {
                _isModifyMode = value;
            }
        }

        void cmbBuySell_EditValueChanged(object sender, EventArgs e)
        {
            // Short sell is offered only for a SELL in DELIVERY, so a change to either side or
            // segment re-runs the check.
            CheckShortSell();

        }

        /// <summary>
        /// Fixes the exchange and product for a host that does not want the user to choose them. It
        /// hides both layout items and sets the values, which fires the normal change handlers and
        /// rebinds the dependent lists. Failures are swallowed silently.
        /// </summary>
        public void RemoveItems(string Exchnage, string Product)
        {
            try
            {
                layExchange.HideToCustomization();
                layProduct.HideToCustomization();
                cmbExchange.EditValue = Exchnage;
                cmbProduct.EditValue = Product;
            }
            catch
            {

            }
        }
        void cmbSegment_EditValueChanged(object sender, EventArgs e)
        {
            // The same short-sell visibility check as for a change of side.
            CheckShortSell();

        }

        /// <summary>
        /// Applies the field rules for the selected price type by its EnumId. Limit (1) needs a
        /// price only. Market (2) needs neither a price nor a trigger. Stop (3) needs a trigger
        /// only. StopLimit (4) needs both. Any field that gets disabled is also cleared. An id
        /// outside 1 to 4 leaves the enabled states unchanged. Afterwards the segment list is
        /// rebound for the current exchange_product key and its first entry is selected. All
        /// errors, including a null selected item, are swallowed.
        /// </summary>
        void CheckPriceTypeChange()
        {
            try
            {
                FenbenorEnum type = this.cmbPriceType.SelectedItem;
                switch (type.EnumId)
                {
                    case 1: //Limit
                        this.txtTriggerPrice.Text = "";
                        this.txtTriggerPrice.Enabled = false;
                        this.txtPrice.Enabled = true;
                        break;
                    case 2: //Market
                        this.txtPrice.Text = "";
                        this.txtPrice.Enabled = false;
                        this.txtTriggerPrice.Enabled = false;
                        break;
                    case 3: //Stop
                        this.txtPrice.Text = "";
                        this.txtPrice.Enabled = false;
                        this.txtTriggerPrice.Enabled = true;
                        break;
                    case 4: //StopLimit
                        this.txtPrice.Enabled = true;
                        this.txtTriggerPrice.Enabled = true;
                        break;
                }
                // Rebinding the segment fires cmbSegment_EditValueChanged, so the short-sell
                // visibility is rechecked after each price type change.
                this.cmbSegment.BindControl(GetExchangeProdKey());
                this.cmbSegment.EditValue = this.cmbSegment.Properties.GetDataSourceValue(cmbSegment.Properties.ValueMember,0);
            }
            catch
            {

            }
        }
        void cmbPriceType_EditValueChanged(object sender, EventArgs e)
        {
            // Every price type change goes through the same rules as the constructor uses.
            CheckPriceTypeChange();

        }

        /// <summary>
        /// A product change rebinds the symbol, price type and segment lists without touching the
        /// exchange or product lists.
        /// </summary>
        void cmbProduct_EditValueChanged(object sender, EventArgs e)
        {
            BindControls(false, false);
        }

        /// <summary>
        /// An exchange change rebinds the product list for the new exchange. It then picks the
        /// first product, which fires cmbProduct_EditValueChanged and cascades the rest of the
        /// binding.
        /// </summary>
        void cmbExchange_EditValueChanged(object sender, EventArgs e)
        {
            BindControls(false, true);
            // Selecting the first product keeps the product value valid for the new exchange.
            cmbProduct.EditValue = cmbProduct.Properties.GetDataSourceValue(cmbProduct.Properties.ValueMember, 0);
        }

        /// <summary>
        /// To Load the order details.
        /// </summary>
        /// <param name="Order">Order object for editing</param>
        public void FillOrderEntry(Orders Order)
        {
            try
            {
                // Loads an existing order into the fields. The instrument is looked up by the
                // order's UniqueSymbol, and the exchange, product and symbol are set in that
                // order, so each cascade has finished before the next value depends on it. If the
                // symbol is not in the cache, the failure is logged and the fields stay partly
                // filled.
                InstrumentMaster oMaster = null;
                // Keeps the loaded order so that CheckValidation can detect an unchanged modify.
                _objMOrders = Order;
                oMaster = CacheManager.CacheManager.GetInstrumentMaster[Order.UniqueSymbol];
                cmbExchange.EditValue = oMaster.StockItemData.ExDestination;
                cmbProduct.EditValue = oMaster.StockItemData.Product;
                cmbScript.EditValue = oMaster.StockItemData ;
                cmbBuySell.EditValue = Order.Side;
                // Setting the price type fires CheckPriceTypeChange, which clears price or trigger
                // for some types. This is why price, quantity and trigger are assigned after it.
                cmbPriceType.EditValue = Order.OrderType;
                // A stored side of "SHORTSELL" is shown as SELL with the short-sell box ticked.
                // PopulateObjectData turns that pair back into "SHORTSELL".
                if (Order.Side.Equals("SHORTSELL"))
                {
                    cmbBuySell.EditValue = "SELL";
                    this.chkShorSell.CheckState = System.Windows.Forms.CheckState.Checked;
                }
                else
                {
                    cmbBuySell.EditValue = Order.Side;
                    this.chkShorSell.CheckState = System.Windows.Forms.CheckState.Unchecked;
                }
                // The segment is set after the price type because CheckPriceTypeChange resets the
                // segment to its first entry.
                cmbSegment.EditValue = Order.CashMargin;
                txtQty.EditValue = Order.OrderQty;
                txtPrice.EditValue = Order.Price;
                txtTriggerPrice.EditValue = Order.StopPrice;
                cmbInvestor.EditValue = Order.ClientID;

                // Disables the identifying fields so that only price, quantity and the short-sell
                // box can be edited. Outside modify mode this call also resets the combos to their
                // first items.
                ChangeControlState(false);
                oMaster = null;
            }
            catch(Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


        /// <summary>
        /// Enables or disables the exchange, product, symbol, side, price type, segment, trigger
        /// and investor fields together. Price and quantity are not toggled. The trigger's enabled
        /// state is then decided again from the price type.
        /// </summary>
        public void ChangeControlState(bool Show)
        {
            cmbExchange.Enabled = Show;
            cmbProduct.Enabled = Show;
            cmbScript.Enabled = Show;
            cmbBuySell.Enabled = Show;
            cmbPriceType.Enabled = Show;
            cmbSegment.Enabled = Show;
            txtTriggerPrice.Enabled = Show;
            cmbInvestor.Enabled = Show;


            // Outside modify mode, the combos are rebound and reset to their first items. This
            // replaces any values that FillOrderEntry had just loaded.
            if (!IsModifyMode)
            {
                // Default changes from the 1.11.1.1
                BindControls(false, false);
                cmbExchange.EditValue = cmbExchange.Properties.GetDataSourceValue(cmbExchange.Properties.ValueMember, 0);
                cmbProduct.EditValue = cmbProduct.Properties.GetDataSourceValue(cmbProduct.Properties.ValueMember, 0);
                cmbBuySell.EditValue = cmbBuySell.Properties.GetDataSourceValue(cmbBuySell.Properties.ValueMember, 0);
                cmbPriceType.EditValue = cmbPriceType.Properties.GetDataSourceValue(cmbPriceType.Properties.ValueMember, 0);
                cmbSegment.EditValue = cmbSegment.Properties.GetDataSourceValue(cmbSegment.Properties.ValueMember, 0);
                // End 
            }


            // The trigger box is enabled whenever the price type value is "STOPLMT" or "STOPMKT",
            // even when Show is false. For those types a loaded order's trigger stays editable. A
            // null EditValue throws here, and this method has no catch.
            if ((cmbPriceType.EditValue).ToString() == "STOPLMT" || (cmbPriceType.EditValue).ToString() == "STOPMKT")
            {
                txtTriggerPrice.Enabled = true;
            }
            else
            {
                txtTriggerPrice.Enabled = false;
            }
            // Focus moves to the symbol combo only when it is enabled, that is, when the form is
            // unlocked for a new order.
            if (cmbScript.Enabled)
            {
                cmbScript.Focus();
            }
        }
        /// <summary>
        /// Blanks every field and puts the placeholder caption back on the investor label. Errors
        /// raised by the change handlers that these assignments fire are swallowed.
        /// </summary>
        public void ClearData()
        {
            try
            {
                cmbExchange.EditValue = null;
                cmbProduct.EditValue = null;
                cmbScript.EditValue = null;
                cmbBuySell.EditValue = null;
                cmbPriceType.EditValue = null;
                cmbSegment.EditValue = null;
                txtTriggerPrice.EditValue = null;
                txtQty.EditValue = null;
                txtPrice.EditValue = null;
                chkShorSell.CheckState = System.Windows.Forms.CheckState.Unchecked;
                lblInvestorName.Text = "Investor Name";
                cmbInvestor.EditValue = null;
            }
            catch
            {
            }
        }
        #endregion

        #region "Event Handlers"
        /// <summary>
        /// Handles the Submit button. It validates, builds the order, notifies subscribers, and
        /// then clears only the per-order fields. Exchange, product, price type, segment, side and
        /// investor are kept, so the next order can reuse them. Any exception is logged and the
        /// form is left as it was.
        /// </summary>
        private void OnSubmitClick(object sender, EventArgs e)
        {
            try
            {
                // CheckValidation shows its own message and moves focus to the failing field, so a
                // false result needs no further handling here.
                if (CheckValidation())
                {

                    // If building fails, nothing is handed on and the form is left as it is.
                    if (!PopulateObjectData())
                    {
                        return;
                    }
                    // Without subscribers, no order is sent and no modify message appears, but the
                    // fields below are still cleared.
                    if (_OnOrderPlaced != null)
                    {
                        if (_isModifyMode && _objMOrders != null)
                            CacheManager.CacheManager.CustomMessageBox.Show(this, "Record Modified Successfully", "Modify Order", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // m_Orders was just built by PopulateObjectData. The tag "BULKORD" tells
                        // subscribers which screen raised the event.
                        _OnOrderPlaced(m_Orders, "BULKORD");
                    }
                    // Clearing the loaded order means a later submit is not refused as unchanged
                    // against an order that was already sent.
                    _objMOrders = null;

                    // Default Changes from the 1.11.1.1
                    txtTriggerPrice.Text = "";
                    txtTriggerPrice.EditValue = null;
                    txtQty.EditValue = null;
                    txtPrice.EditValue = null;
                    chkShorSell.CheckState = System.Windows.Forms.CheckState.Unchecked;
                    // An empty string clears the symbol and fires cmbScript_EditValueChanged. That
                    // resets both price formats to the number format and sets _SelectedScript to
                    // null.
                    cmbScript.EditValue = string.Empty;
                    cmbScript.Select();
                    cmbScript.Focus();
                    // End
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

        #region "Private Methods"
        /// <summary>
        /// To Process the resource files.
        /// </summary>
        private void ProcessResources()
        {
            // Replaces each caption with its localized string from CacheManager.LanguageResource.
            // A key without a string keeps the designer text. If the resource set is missing,
            // every caption stays as designed, and any error is swallowed.
            try
            {
                String TemporaryString = null;

                if (CacheManager.CacheManager.LanguageResource != null)
                {
                    TemporaryString = CacheManager.CacheManager.LanguageResource.GetString("Exchange");
                    if (TemporaryString != null)
                        this.layExchange.Text = TemporaryString;

                    TemporaryString = CacheManager.CacheManager.LanguageResource.GetString("Product");
                    if (TemporaryString != null)
                        this.layProduct.Text = TemporaryString;

                    TemporaryString = CacheManager.CacheManager.LanguageResource.GetString("Symbol");
                    if (TemporaryString != null)
                        this.laySymbol.Text = TemporaryString;

                    TemporaryString = CacheManager.CacheManager.LanguageResource.GetString("BUYSELL");
                    if (TemporaryString != null)
                        this.layBuySell.Text = TemporaryString;

                    TemporaryString = CacheManager.CacheManager.LanguageResource.GetString("PriceType");
                    if (TemporaryString != null)
                        this.layPriceType.Text = TemporaryString;

                    TemporaryString = CacheManager.CacheManager.LanguageResource.GetString("Segment");
                    if (TemporaryString != null)
                        this.laySegment.Text = TemporaryString;

                    TemporaryString = CacheManager.CacheManager.LanguageResource.GetString("Qty");
                    if (TemporaryString != null)
                        this.layQty.Text = TemporaryString;

                    TemporaryString = CacheManager.CacheManager.LanguageResource.GetString("Price");
                    if (TemporaryString != null)
                        this.layPrice.Text = TemporaryString;

                    TemporaryString = CacheManager.CacheManager.LanguageResource.GetString("TRIGGERPRICE");
                    if (TemporaryString != null)
                        this.layTriggerPrice.Text = TemporaryString;

                    TemporaryString = CacheManager.CacheManager.LanguageResource.GetString("INVESTOR");
                    if (TemporaryString != null)
                        this.layInvestorId.Text = TemporaryString;

                    TemporaryString = CacheManager.CacheManager.LanguageResource.GetString("SHORTSELL");
                    // The short-sell caption is set on the checkbox itself, because its layout
                    // item has its text hidden.
                    if (TemporaryString != null)
                        this.chkShorSell.Text = TemporaryString;

                    TemporaryString = CacheManager.CacheManager.LanguageResource.GetString("SUBMIT");
                    if (TemporaryString != null)
                        this.cmdSubmit.Text = TemporaryString;

                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Check Validations
        /// </summary>
        private bool CheckValidation()
        {
            // Checks the fields in screen order and stops at the first failure. At that point it
            // shows a message, focuses the field and returns false. Localized messages use
            // "text~title" form and are split on '~' into body and caption. The built-in fallbacks
            // follow the same form, except the quantity, price and trigger messages, which use a
            // fixed "Order Entry" title.
            bool bRetVal = false;
            string[] arrTitle = null;
            string szMessage = null;

            try
            {
                //
                //Check Ex/Dest Combobox for empty value
                //
                if (string.IsNullOrEmpty(this.cmbExchange.EditValue.ToString()))
                {
                    szMessage = CacheManager.CacheManager.LanguageResource.GetString("VALID_EXCHANGE");
                    if (szMessage == null)
                        szMessage = "Select the valid exchange~Order Entry";

                    // The message must contain '~'; the title is taken from arrTitle[1].
                    arrTitle = szMessage.Split('~');

                    CacheManager.CacheManager.CustomMessageBox.Show(this, arrTitle[0], arrTitle[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbExchange.Focus();
                    return bRetVal;
                }
                //
                //Check Product Combobox for empty value
                //
                if (this.cmbProduct.Text == "")
                {
                    szMessage = CacheManager.CacheManager.LanguageResource.GetString("VALID_PRODUCT");
                    if (szMessage == null)
                        szMessage = "Select the valid product~Order Entry";

                    arrTitle = szMessage.Split('~');

                    CacheManager.CacheManager.CustomMessageBox.Show(this, arrTitle[0], arrTitle[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbProduct.Focus();
                    return bRetVal;
                }
                //
                //Check Unique Symbol Combobox for empty value
                //
                if (this.cmbScript.Text == "")
                {
                    szMessage = CacheManager.CacheManager.LanguageResource.GetString("VALID_SYM");
                    if (szMessage == null)
                        szMessage = "Select the valid symbol~Order Entry";

                    arrTitle = szMessage.Split('~');

                    CacheManager.CacheManager.CustomMessageBox.Show(this, arrTitle[0], arrTitle[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbScript.Focus();
                    return bRetVal;
                }
                //
                //Check Priceyty[e Combobox for empty value
                //
                if (this.cmbPriceType.Text == "")
                {
                    szMessage = CacheManager.CacheManager.LanguageResource.GetString("VALID_PRICETYPE");
                    if (szMessage == null)
                        szMessage = "Select the valid price type~Order Entry";

                    arrTitle = szMessage.Split('~');

                    CacheManager.CacheManager.CustomMessageBox.Show(this, arrTitle[0], arrTitle[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbPriceType.Focus();
                    return bRetVal;
                }

                if (this.cmbSegment.Text == "")
                {
                    szMessage = CacheManager.CacheManager.LanguageResource.GetString("VALID_SEGMENT");
                    if (szMessage == null)
                        szMessage = "Select the valid segment~Order Entry";

                    arrTitle = szMessage.Split('~');

                    CacheManager.CacheManager.CustomMessageBox.Show(this, arrTitle[0], arrTitle[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbSegment.Focus();
                    return bRetVal;
                }

                // Quantity is parsed as an int. A parse failure leaves 0, so text, blanks and zero
                // are all rejected by the test below.
                int QtyValue = 0;
                //
                //Check Quantity Textbox for empty value
                //
                if (txtQty.EditValue != null)
                    int.TryParse(txtQty.EditValue.ToString(), out QtyValue);
                if (QtyValue <= 0)
                {
                    szMessage = CacheManager.CacheManager.LanguageResource.GetString("QTY_VALID");
                    if (szMessage == null)
                        szMessage = "Enter the valid quantity";

                    CacheManager.CacheManager.CustomMessageBox.Show(this, szMessage, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtQty.Focus();
                    return bRetVal;
                }

                // IsValidQtyLot shows its own message when the quantity is not a whole number of
                // lots.
                if (!IsValidQtyLot())
                {
                    return bRetVal;
                }

                // The price is parsed even when the price box is disabled, because the stop-limit
                // trigger comparisons below need it. A disabled or empty box gives 0.
                double dPrice = 0;
                if (txtPrice.EditValue != null)
                    double.TryParse(txtPrice.EditValue.ToString(), out dPrice);
                //
                //Check Price Textbox for empty value
                //
                if(this.txtPrice.Enabled)
                {
                    // The price box is enabled only for limit and stop-limit types. For a cached
                    // spread-contract instrument both price checks are skipped, because such
                    // prices may be zero or negative.
                    if (_SelectedScript != null)
                    {
                        if (!_SelectedScript.StockItemData.IsSpreadContract)
                        {
                            if (dPrice <= 0)
                            {
                                szMessage = CacheManager.CacheManager.LanguageResource.GetString("PRICE_VALID");
                                if (szMessage == null)
                                    szMessage = "Enter the valid price";

                                CacheManager.CacheManager.CustomMessageBox.Show(this, szMessage, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txtPrice.Focus();
                                return bRetVal;
                            }
                            // The price multiplied by 10000 must fit in an int. For example,
                            // 250000 gives 2.5e9, which is above 2147483647 and is rejected, while
                            // 214748.3647 is the largest price that passes.
                            if ((dPrice * 10000) > int.MaxValue)
                            {
                                szMessage = CacheManager.CacheManager.LanguageResource.GetString("PRICE_INVALID");
                                if (szMessage == null)
                                    szMessage = "Price Is too High";

                                CacheManager.CacheManager.CustomMessageBox.Show(this, szMessage, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txtPrice.Focus();
                                return bRetVal;

                            }
                        
                        }
                    }
                    else
                    {
                        // With no cached instrument, the same positive-price and upper-bound
                        // checks apply as for an instrument that is not a spread contract.
                        if (dPrice <= 0)
                        {
                            szMessage = CacheManager.CacheManager.LanguageResource.GetString("PRICE_VALID");
                            if (szMessage == null)
                                szMessage = "Enter the valid price";

                            CacheManager.CacheManager.CustomMessageBox.Show(this, szMessage, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtPrice.Focus();
                            return bRetVal;
                        }
                        if ((dPrice * 10000) > int.MaxValue)
                        {
                            szMessage = CacheManager.CacheManager.LanguageResource.GetString("PRICE_INVALID");
                            if (szMessage == null)
                                szMessage = "Price Is too High";

                            CacheManager.CacheManager.CustomMessageBox.Show(this, szMessage, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtPrice.Focus();
                            return bRetVal;

                        }

                    }
                }


                // The trigger is parsed from the box's text rather than its EditValue. Text that
                // fails to parse gives 0 and is rejected while the box is enabled.
                double dTriggerPrice = 0;
                if (txtTriggerPrice.Text != null)
                    double.TryParse(txtTriggerPrice.Text, out dTriggerPrice);
                //
                //Check Trigger Price Textbox for empty value
                //
                if (this.txtTriggerPrice.Enabled)
                {
                    if (dTriggerPrice <= 0)
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Enter the valid Trigger price", "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtTriggerPrice.Focus();
                        return bRetVal;
                    }
                    // For a sell or short sell of the stop-limit type, the trigger must be at
                    // least the price. For example, a price of 100 with a trigger of 95 is
                    // rejected. Other price types skip the comparison.
                    if ((cmbBuySell.Text == "SELL" || cmbBuySell.Text == "SHORTSELL"))
                    {
                        //
                        //Check Trigger Price Textbox should not be higher than price for "Stop Loss - Market"
                        //
                        if (this.txtTriggerPrice.Enabled)
                        {
                            if (dTriggerPrice < dPrice && cmbPriceType.EditValue.Equals(OrderType.STOPLIMIT.ToString()))
                            {
                                szMessage = CacheManager.CacheManager.LanguageResource.GetString("TRIGGER_SELLVALID");
                                if (szMessage == null)
                                    szMessage = "Trigger Price Should be greater than or equal to Price";

                                CacheManager.CacheManager.CustomMessageBox.Show(this, szMessage, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txtTriggerPrice.Focus();
                                return bRetVal;
                            }
                        }
                    }
                    else
                    {
                        //
                        //Check Trigger Price Textbox should not be lower than price for "Stop Loss - Market"
                        //
                        if (this.txtTriggerPrice.Enabled)
                        {
                            // For a buy of the stop-limit type, the trigger must not exceed the
                            // price. For example, a price of 100 with a trigger of 105 is
                            // rejected.
                            if (dTriggerPrice > dPrice && cmbPriceType.EditValue.Equals(OrderType.STOPLIMIT.ToString()))
                            {
                                szMessage = CacheManager.CacheManager.LanguageResource.GetString("TRIGGER_VALID");
                                if (szMessage == null)
                                    szMessage = "Trigger Price Should be lesser than or equal to Price";


                                CacheManager.CacheManager.CustomMessageBox.Show(this, szMessage, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txtTriggerPrice.Focus();
                                return bRetVal;
                            }

                        }
                    }


                    
                }

                //
                //Check Investor Combobox for empty value
                //
                if (this.cmbInvestor.Text.Trim() == "" || this.cmbInvestor.Text.Trim() == CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode)
                {
                    // An empty investor is refused. So is the retained office code, which
                    // ProcessRetainOfficeCode puts into the combo as a placeholder, so a real
                    // investor has to be chosen.
                    szMessage = CacheManager.CacheManager.LanguageResource.GetString("ENTER_INV_ID");
                    if (szMessage == null)
                        szMessage = "Select the valid Investor~Order Entry";

                    arrTitle = szMessage.Split('~');

                    CacheManager.CacheManager.CustomMessageBox.Show(this, arrTitle[0], arrTitle[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.cmbInvestor.Focus();
                    return bRetVal;
                }

                // Every field check has passed at this point. Only the modify comparison below can
                // still turn the result to false.
                bRetVal = true;

                //
                //Check for Order Modify
                //
                double UpdPrice;
                Int64 UpdQty;
                double UpdTriggerPrice;
                // In modify mode, an order whose price, quantity and trigger all equal the loaded
                // order is refused as unchanged. The success message is shown on submit, once the
                // order is built.
                if (_isModifyMode && _objMOrders != null)
                {
                    // Converts the current price, quantity and trigger in the same way
                    // PopulateObjectData does, so the equality tests compare like with like.
                    UpdPrice = System.Convert.ToDouble(txtPrice.EditValue.ToString());
                    UpdQty = CacheManager.CacheManager.GetLongValue(txtQty.EditValue.ToString());
                    UpdTriggerPrice = System.Convert.ToDouble(txtTriggerPrice.EditValue.ToString());


                    // The three comparisons are nested, so a change to any one of price, quantity
                    // or trigger lets the modify through.
                    if (_objMOrders.Price.Equals(UpdPrice))
                    {
                        if (_objMOrders.OrderQty.Equals(UpdQty))
                        {
                            if (_objMOrders.StopPrice.Equals(UpdTriggerPrice))
                            {
                                szMessage = CacheManager.CacheManager.LanguageResource.GetString("ORD_NOT_MODIFY");
                                if (szMessage == null)
                                    szMessage = "Order Details not modified~Order Entry";

                                arrTitle = szMessage.Split('~');

                                CacheManager.CacheManager.CustomMessageBox.Show(this, arrTitle[0], arrTitle[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                bRetVal = false;
                                return bRetVal;
                            }
                        }
                    }

                    bRetVal = true;
                }
                

            }
            catch (Exception ex)
            {
                // An exception is logged, and the current value of bRetVal is returned.
                Log4FenbeNor.LogError(ex.ToString());
            }

            return bRetVal;
        }

        /// <summary>
        /// Generates the Order Object from Text to object convertion.
        /// </summary>
        private bool PopulateObjectData()
        {
            // Builds a new Orders object in m_Orders from the fields. It returns false, leaving
            // m_Orders only partly filled, when no symbol data row is selected or when an error is
            // logged. It depends on CheckValidation having already ensured that the combos have
            // items and the quantity is set.
            bool bReturn = false;

            try
            {
                m_Orders = new Orders();
                if (m_Orders != null)
                {
                    //----Start of Mapping Script---
                    var _Script = cmbScript.GetSelectedDataRow() ;
                    InstrumentMaster _BranchInstrumentMaster = null;

                    if(_Script != null)
                    {
                        // The data row is cast directly, so the symbol combo must hold
                        // InstrumentMaster rows.
                        _BranchInstrumentMaster = (InstrumentMaster)_Script ;

                    }
                    else
                    {
                        return bReturn;
                    }
                    //----End of Mapping Script---

                    m_Orders.ClientOrderID = "BULK";
                    // The client id is the investor's UserCode, not the combo's display text.
                    m_Orders.ClientID = this.cmbInvestor.SelectedItem.UserCode;
                    m_Orders.NoOfOrderLegs = 0;
                    m_Orders.OrderLegNo = 0;
                    m_Orders.DisplaySymbol = _BranchInstrumentMaster.StockItemData.DisplayName;
                    m_Orders.UniqueSymbol = _BranchInstrumentMaster.StockItemData.UniqueSymbol;
                    m_Orders.Symbol = _BranchInstrumentMaster.StockItemData.UniqueSymbolAPI;

                    //
                    // Dummy Conditions to set the dummy product id for changing the allowSLM in the Product As placeholder.
                    //
                    if (cmbProduct.SelectedItem.DisplayString.Equals("EQUITY"))
                    {
                        // Added for the CIFFCode
                        m_Orders.CiffCode = _BranchInstrumentMaster.StockItemData.CIFFCode;
                       
                    }
                    else
                    {
                        // Products other than "EQUITY" send "NA" instead of the instrument's
                        // CIFFCode.
                        m_Orders.CiffCode   = "NA";
                    }
                    // The product's display string and its API value are both sent, under separate
                    // fields.
                    m_Orders.DummyProduct = cmbProduct.SelectedItem.DisplayString;
                    m_Orders.Product = cmbProduct.SelectedItem.APIValue;
                    m_Orders.ExDestination = cmbExchange.SelectedItem.DisplayString;
                    m_Orders.CashMargin = cmbSegment.SelectedItem.DisplayString;
                    m_Orders.IsCurrency = _BranchInstrumentMaster.StockItemData.IsCurrency;
                    m_Orders.IsSpreadContract = _BranchInstrumentMaster.StockItemData.IsSpreadContract;
                    m_Orders.OrderType = cmbPriceType.SelectedItem.DisplayString;

                    //
                    //Side
                    //
                    if(chkShorSell.Checked)
                    {
                        m_Orders.Side = "SHORTSELL";
                    }
                    else
                    {
                        // Without short sell, the side is the combo's value as it stands, for
                        // example "BUY" or "SELL".
                        m_Orders.Side = this.cmbBuySell.EditValue.ToString();
                    }
                    //
                    //Price
                    //
                    if (txtPrice.EditValue != null)
                    {
                        // A null price becomes 0. This covers market and stop types, whose price
                        // box was cleared by CheckPriceTypeChange.
                        m_Orders.Price = System.Convert.ToDouble(txtPrice.EditValue.ToString());
                    }
                    else
                    {
                        m_Orders.Price = 0;
                    }

                    //
                    //TriggerPrice
                    //
                    if (this.txtTriggerPrice.Enabled)
                    {
                        // A trigger is sent only when its box is both enabled and visible. Every
                        // other case sends 0.
                        if (this.txtTriggerPrice.Visible)
                        {
                            if (txtTriggerPrice.EditValue != null)
                            {
                                m_Orders.StopPrice = System.Convert.ToDouble(txtTriggerPrice.EditValue.ToString());
                            }
                            else
                            {
                                m_Orders.StopPrice = 0;
                            }
                        }
                        else
                        {
                            m_Orders.StopPrice = 0;
                        }
                    }
                    else
                    {
                        m_Orders.StopPrice = 0;
                    }

                    //
                    //Quantity
                    //
                    m_Orders.OrderQty = CacheManager.CacheManager.GetLongValue(this.txtQty.EditValue.ToString());
                    
                    //
                    //For Disclosed Quantity
                    //
                    m_Orders.MaxFloor = 0;

                    //
                    //For Market Protection Percentage
                    //
                    m_Orders.MktProtectionPercent = 0;

                    //
                    //For Minimum Quantity
                    //
                    m_Orders.MinQty = 0;

                    //For Venue
                    m_Orders.ExecInst = "";

                    //
                    //For Order Capacity
                    //
                    m_Orders.OrderCapacity = "I";

                    //
                    //For TIF
                    //
                    m_Orders.TimeInForce = "GFD";

                    //
                    //Expiry Date
                    //
                    string dateInString;
                    // The current local date in yyyyMMdd form, stored as an eight-digit Int64. The
                    // order expires on the day it is entered.
                    dateInString = DateTime.Parse(DateTime.Now.ToString()).ToString("yyyyMMdd");
                    m_Orders.ExpiryDate = Int64.Parse(dateInString);

                    m_Orders.ApplicationType = CacheManager.CacheManager.ApplicationSettings.ApplicationType;

                    //
                    //For Over Writing Client Code Violation Flag
                    //
                    m_Orders.PriceViolateOverrideFlag = "N";

                    //
                    //For Trasaction Date
                    //
                    dateInString = DateTime.Parse(DateTime.Now.ToString()).ToString("yyyyMMdd");
                    // The transaction date uses the same eight-digit form. The time is left at 0.
                    m_Orders.TransactionDate = Int64.Parse(dateInString);

                    //
                    //For Trasaction Time
                    //
                    m_Orders.TransactionTime = 0;

                    bReturn = true;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return bReturn;
        }
        /// <summary>
        /// Rebinds the lists that depend on exchange and product. It can optionally bind the
        /// exchange list first and select its first item, and it can optionally bind products for
        /// the current exchange text. Then it removes any product whose display string is "IPO",
        /// ignoring case. It binds symbols, price types and segments by the exchange_product key
        /// and applies the saved defaults.
        /// </summary>
        private void BindControls(bool BindExchange = false, bool BindProduct = false)
        {
            if (BindExchange)
            {
                // Selecting the first exchange fires cmbExchange_EditValueChanged, which calls
                // this method again with BindProduct set. The outer call then carries on with the
                // lists already rebound.
                this.cmbExchange.BindControl();
                this.cmbExchange.EditValue = this.cmbExchange.Properties.GetDataSourceValue(this.cmbExchange.Properties.ValueMember, 0);
            }
            if (BindProduct)
            {
                this.cmbProduct.BindControl(this.cmbExchange.Text,false);
            }

            BindingList<FenbenorEnum> objCollection = new BindingList<FenbenorEnum>();
            BindingList<FenbenorEnum> objCollection1 = new BindingList<FenbenorEnum>();
            objCollection1 = cmbProduct.Properties.DataSource as BindingList<FenbenorEnum>;
            // A new list is built from the products that are not IPO and is assigned as the data
            // source. For example, a source of EQUITY, IPO and ipo keeps only EQUITY. The product
            // list must be a BindingList of FenbenorEnum for this to work.
            for (int i = 0; i < objCollection1.Count; i++)
            {
                if (objCollection1[i].DisplayString.ToLower() != "IPO".ToLower())
                {
                    objCollection.Add(objCollection1[i]);
                }
            }
            cmbProduct.Properties.DataSource = objCollection;
            objCollection1 = null;
            objCollection = null;
            // Symbols are bound by the exchange_product key plus the two fixed arguments "A" and
            // "NR". When no exchange is selected, the key is an empty string.
            cmbScript.BindControl(GetExchangeProdAPIKey(), "A", "NR");
            this.cmbPriceType.BindControl(GetExchangeProdKey());
            cmbSegment.BindControl(GetExchangeProdKey());
            // Defaults are applied last, after every list has been rebound.
            SetOEDefaultValues();

            
        }

        
        /// <summary>
        /// Applies only to non-investor users who have RetainOfficeCode turned on. When no office
        /// code is stored yet, it takes the user's OfficeID and saves it into the settings. A
        /// placeholder investor carrying only that code is added to both investor caches, once per
        /// code because of the ContainsKey check. The combo is then set to the code, and
        /// CheckValidation later refuses that code as an investor.
        /// </summary>
        void ProcessRetainOfficeCode()
        {
            try
            {
                if (!CacheManager.CacheManager.IsInvestor)
                {
                    if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainOfficeCode)
                    {
                        if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode == null)
                            CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode = CacheManager.CacheManager.UserContext.OfficeID;

                        if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode != null)
                        {
                            // To Use Office code to work with
                            EQInvesterDetails OE = new EQInvesterDetails();
                            OE.UserCode = CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode.Trim();
                            if (!CacheManager.CacheManager.InvestorDetails.ContainsKey(OE.UserCode))
                            {
                                // The dictionary and the binding list are kept in step, so the
                                // combo can display the placeholder entry.
                                CacheManager.CacheManager.InvestorDetails.Add(OE.UserCode,OE);
                                CacheManager.CacheManager.InvestorDetailsBinding.Add(OE );
                            }        
                            this.cmbInvestor.EditValue = CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// To Set the Default Setting for Order Entry
        /// </summary>
        private void SetOEDefaultValues()
        {
            try
            {
                // Applies the saved price type and segment for the current exchange and product,
                // or the first item of each list. It also refreshes the quantity limits for the
                // selected symbol. The retained office code is applied first.
                string _Key = null;
                // To process the Retain Office code value for the retain informaiton.
                ProcessRetainOfficeCode();
                ObjectFactory.DB_Layers.OESettingsDetails _Section;

                if (this.cmbExchange.EditValue != null && this.cmbProduct.EditValue != null)
                {
                    // The key uses the combos' EditValue, joined by '_' as exchange_product, for
                    // example "EX_PRD". A missing key, or a null exchange or product, falls back
                    // to the first item of each list.
                    _Key = this.cmbExchange.EditValue.ToString() + "_" + this.cmbProduct.EditValue.ToString();
                    if (CacheManager.CacheManager.ApplicationSettings.OEDefaultSettings.ContainsKey(_Key))
                    {
                        _Section = CacheManager.CacheManager.ApplicationSettings.OEDefaultSettings[_Key];
                        this.cmbPriceType.EditValue = _Section.PriceType;
                        this.cmbSegment.EditValue = _Section.Segment;
                    }
                    else
                    {
                        this.cmbPriceType.EditValue = cmbPriceType.Properties.GetDataSourceValue(cmbPriceType.Properties.ValueMember, 0);
                        this.cmbSegment.EditValue = cmbSegment.Properties.GetDataSourceValue(cmbSegment.Properties.ValueMember, 0);
                    }
                }
                else
                {
                        this.cmbPriceType.EditValue = cmbPriceType.Properties.GetDataSourceValue(cmbPriceType.Properties.ValueMember, 0);
                        this.cmbSegment.EditValue = cmbSegment.Properties.GetDataSourceValue(cmbSegment.Properties.ValueMember, 0);
                }

                // For QTY Ratio method.
                InstrumentMaster _Script = null;
                _Script = cmbScript.GetSelectedDataRow() as InstrumentMaster;
                if (_Script != null)
                {
                    // _Key is null when the exchange or product is null, and the quantity limits
                    // are then set with a null key.
                    txtQty.SetLimits(_Key, _Script.StockItemData.UniqueSymbol);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private string GetExchangeProdPTypeKey()
        {
            // Joins the exchange, product and price type texts as "EX_PRD_TYPE".
            return (this.cmbExchange.Text + "_" + this.cmbProduct.Text + "_" + this.cmbPriceType.Text).ToString();
        }

        private string GetExchangeProdKey()
        {
            // Joins the selected exchange's display string and the product text as "EX_PRD".
            // Without a selected exchange it returns an empty string, so the lists bound with it
            // get an empty key.
            if (cmbExchange.SelectedItem != null)
            {
                return (cmbExchange.SelectedItem.DisplayString + "_" + this.cmbProduct.Text).ToString();
            }
            return "";
        }

        private string GetExchangeProdAPIKey()
        {
            // Builds the same string as GetExchangeProdKey, from the exchange display string and
            // the product text.
            if (cmbExchange.SelectedItem != null)
            {
                return (cmbExchange.SelectedItem.DisplayString + "_" + this.cmbProduct.Text).ToString();
            }
            return "";
        }

        /// <summary>
        /// To Verify the Short Sell Check state.
        /// </summary>
        void CheckShortSell()
        {
            try
            {
                // The short-sell box is placed just left of Submit only for a SELL in the DELIVERY
                // segment, and is hidden otherwise. If either value is null, Equals throws and the
                // empty catch leaves the layout unchanged.
                if (cmbSegment.EditValue.Equals("DELIVERY") && cmbBuySell.EditValue.Equals("SELL"))
                {
                    layShortSell.RestoreFromCustomization(laySubmit, DevExpress.XtraLayout.Utils.InsertType.Left);
                }
                else
                {
                    layShortSell.HideToCustomization();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// To Check Whether Quantity is valid or not
        /// </summary>
        /// <returns>True if valid or false if invalid</returns>
        public virtual bool IsValidQtyLot()
        {
            // Returns true when the instrument's lot size is 0, or when the quantity divides
            // evenly by it. For example, a lot of 50 accepts 150 and rejects 120, whose remainder
            // is 20, with a message. No symbol selected, a quantity that parses to 0, or an error
            // all return false without a message.
            bool result = false;
            try
            {

                var _Script = cmbScript.GetSelectedDataRow();
                InstrumentMaster _BranchInstrumentMaster = null;
                

                if (_Script != null)
                {
                    _BranchInstrumentMaster = (InstrumentMaster)_Script;

                }
                else
                {
                    return result;
                }

                Int64 lQty;
                if (_BranchInstrumentMaster.StockItemData.LotSize != 0)
                {
                    lQty = 0;
                    // Parses the quantity as Int64 from EditValue. A null EditValue throws and is
                    // logged, and the method returns false.
                    Int64.TryParse(txtQty.EditValue.ToString(), out lQty);
                    if (lQty != 0)
                    {
                        if ((lQty % _BranchInstrumentMaster.StockItemData.LotSize) != 0)
                        {
                            CacheManager.CacheManager.CustomMessageBox.Show(this, "Quantity is not in multiples of Lot size", "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.txtQty.Focus();
                            result = false;
                        }
                        else
                        {
                            result = true;
                        }
                    }
                    
                }
                else
                {
                    result = true;
                }


            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return result;
        }

        
        /// <summary>
        /// To abort the current process.
        /// </summary>
        public void AbortProcess()
        {
            // Unlocks the fields and, outside modify mode, resets the combos to their first items.
            // It then clears symbol, price, quantity and investor with empty strings and restores
            // the label placeholder. _objMOrders is left as it is.
            ChangeControlState(true);
            this.cmbScript.EditValue = string.Empty;
            // Empty strings are used instead of null, so the change handlers still fire, and
            // clearing the symbol also clears _SelectedScript.
            this.txtPrice.EditValue = string.Empty;
            this.txtQty.EditValue = string.Empty;
            this.cmbInvestor.EditValue = string.Empty;
            lblInvestorName.Text = "Investor Name";
        }
        #endregion
    }
}
