/*
 * A data-entry panel for single orders, shown as a DevExpress user control. Exchange, product,
 * script, price type, segment and fill type pickers cascade, so that changing one rebinds the
 * lists after it. Submit runs CheckValidation, then PopulateObjectData builds m_Orders, and
 * OrderPlaced hands m_Orders to the host. In modify mode, FillOrderEntry loads an existing order
 * into _objMOrders and the editors, and validation rejects a submit that changes nothing. The
 * constructor subscribes to static CacheManager events, which keep investor data and the investor
 * name label current, and Dispose detaches the server-data handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.DB_Layers;
using Dapfor.Net.Data;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory.StockMasters;
using FenbeNor.CacheManager;
using SIDE = FenbeNor.ObjectFactory.OrderVerb;
using FenbeNor.BaseUI;
using FenbeNor.UIFocusHelper;
using DevExpress.XtraEditors.Controls;

namespace FenbeNor.BaseUI.DALVEVIK.Common
{
    /// <summary>
    /// Editors and their layout items are created in InitializeComponent. The host reads
    /// OrderPlaced and sets IsModifyMode, and may call FillOrderEntry, ChangeControlState,
    /// ClearData, AbortProcess, RemoveItems or SetDefaultScript from outside.
    /// </summary>
    public class BulkOrderEntry : DevExpress.XtraEditors.XtraUserControl
    {
        #region Private Variables...

        /// <summary>
        /// PopulateObjectData creates a new object here on every submit and passes it to
        /// OrderPlaced. It is not cleared afterwards, so between submits it still holds the last
        /// order sent.
        /// </summary>
        Orders m_Orders;
        /// <summary>
        /// Set by FillOrderEntry to the order being modified. CheckValidation compares the edited
        /// values against it, and OnSubmitClick sets it back to null after every successful submit.
        /// </summary>
        Orders _objMOrders;
        /// <summary>
        /// Backing field for IsModifyMode. When it is true, ChangeControlState keeps the loaded
        /// values instead of resetting the combos, and CheckValidation runs its unchanged-order
        /// check.
        /// </summary>
        bool _isModifyMode;
        /// <summary>
        /// Set on every script change, including to null. CheckValidation reads its spread flag to
        /// decide whether the price must be positive.
        /// </summary>
        InstrumentMaster _SelectedScript;

        #endregion

        #region Public Events...

        /// <summary>
        /// Raised only after both CheckValidation and PopulateObjectData succeed. It carries
        /// m_Orders and the tag "BULKORD". The form resets its quantity and price fields whether or
        /// not a handler is attached.
        /// </summary>
        public event OperationCompeled OrderPlaced;

        #endregion

        #region Properties...

        /// <summary>
        /// Returns the price editor control itself, not its value, so a host can read the value,
        /// set it or restyle the editor directly.
        /// </summary>
        public FenbeNor.BaseControls.Controls.PriceTextBox Price
        {
            get
            {
                return this.txtPrice;
            }
        }

        #endregion

        #region Constructor...

        /// <summary>
        /// Change handlers are attached before any default values are assigned. The default
        /// assignments below therefore run the same cascading rebinds that a user selection would.
        /// </summary>
        public BulkOrderEntry()
        {
            InitializeComponent();

            // All runtime wiring and data binding are skipped when DesignMode reports true.
            if (!base.DesignMode)
            {
                this.lblInvestorName.Text = string.Empty;
                this.ProcessResources();
                this.cmdSubmit.Click += new EventHandler(this.OnSubmitClick);

                this.cmbExchange.EditValueChanged += new EventHandler(this.cmbExchange_EditValueChanged);
                this.cmbProduct.EditValueChanged += new EventHandler(this.cmbProduct_EditValueChanged);
                this.cmbPriceType.EditValueChanged += new EventHandler(this.cmbPriceType_EditValueChanged);
                this.cmbSegment.EditValueChanged += new EventHandler(cmbSegment_EditValueChanged);
                this.cmbBuySell.EditValueChanged += new EventHandler(cmbBuySell_EditValueChanged);
                this.cmbScript.EditValueChanged += new EventHandler(this.cmbScript_EditValueChanged);
                this.cmbFillType.EditValueChanged += new EventHandler(cmbFillType_EditValueChanged);

                // Removing a handler before adding it keeps exactly one subscription. In C#,
                // removing a handler that is not attached does nothing.
                this.cmbInvestor.EditValueChanging -= new ChangingEventHandler(Investor_EditValueChanging);
                this.cmbInvestor.EditValueChanging += new ChangingEventHandler(Investor_EditValueChanging);
                this.cmbInvestor.EditValueChanged -= new EventHandler(cmbInvestor_EditValueChanged);
                this.cmbInvestor.EditValueChanged += new EventHandler(cmbInvestor_EditValueChanged);

                // BindInvestorCache is a static event, so this subscription keeps the control
                // reachable from CacheManager for as long as it stays attached.
                CacheManager.CacheManager.BindInvestorCache -= new BindInvestorCache(this.CacheManager_BindInvestorCache);
                CacheManager.CacheManager.BindInvestorCache += new BindInvestorCache(this.CacheManager_BindInvestorCache);

                // Binds the exchange list and selects its first row, binds products for that
                // exchange, then binds scripts, price types, segments and fill types. It ends by
                // applying any stored defaults for the exchange and product.
                this.BindControls(true, true);
                this.cmbInvestor.BindControl();
                this.cmbInvestor.AllowNewInvestor = true;

                // The short sell checkbox starts hidden from the layout. PopulateObjectData still
                // reads chkShorSell, so FillOrderEntry can check it while it is hidden.
                this.layShortSell.HideToCustomization();
                // GetDataSourceValue(ValueMember, 0) returns the value of the first row in each
                // bound list. Each combo therefore starts on its first entry.
                this.cmbExchange.EditValue = this.cmbExchange.Properties.GetDataSourceValue(this.cmbExchange.Properties.ValueMember, 0);
                this.cmbPriceType.EditValue = this.cmbPriceType.Properties.GetDataSourceValue(this.cmbPriceType.Properties.ValueMember, 0);
                this.cmbSegment.EditValue = this.cmbSegment.Properties.GetDataSourceValue(this.cmbSegment.Properties.ValueMember, 0);
                this.cmbBuySell.EditValue = this.cmbBuySell.Properties.GetDataSourceValue(this.cmbBuySell.Properties.ValueMember, 0);
                this.cmbFillType.EditValue = this.cmbFillType.Properties.GetDataSourceValue(this.cmbFillType.Properties.ValueMember, 0);
                // Called directly as well, so the enabled state of the price and trigger editors
                // matches the initial price type even when the assignment above raised no change
                // event.
                this.OnPriceTypeChange();

                this.txtQty.OverrideRetainQty = true;
                this.cmbInvestor.OverrideRetainUserCode = true;
                this.cmbInvestor.OverrideRetainOfficeCode = true;

                // The validity date defaults to today. CheckValidation rejects earlier dates only
                // for the fill type whose EnumId is 6.
                this.dtValidityDate.EditValue = DateTime.Now;
                // Investor logins cannot change the investor. Every other user can pick one.
                this.cmbInvestor.Enabled = !CacheManager.CacheManager.IsInvestor;

                // Bind data received events ...
                CacheManager.CacheManager.ServerDataRecived -= new ServerDataRecivedCompleted(this.CacheManager_ServerDataRecived);
                CacheManager.CacheManager.ServerDataRecived += new ServerDataRecivedCompleted(this.CacheManager_ServerDataRecived);
            }
        }

        #endregion

        #region Events...

        /// <summary>
        /// Acts only on Topic "USERNAMP" with non-null Data. If the received investor matches the
        /// combo text by user code or by user ID, the name label is refreshed. Data of any other
        /// type makes host null, and the exception that follows is caught and logged.
        /// </summary>
        private void CacheManager_ServerDataRecived(object Data = null, string Topic = null, string UID = null)
        {
            try
            {
                if (Topic != null && Topic == "USERNAMP" && Data != null)
                {
                    EQInvesterDetails host = Data as EQInvesterDetails;
                    // The comparison uses both fields because the combo text may hold either the
                    // code or the ID.
                    if (this.cmbInvestor.Text == host.UserCode || this.cmbInvestor.Text == host.UserID)
                    {
                        CacheManager.CacheManager.SetInvestorName(this.cmbInvestor, this.lblInvestorName, Data as EQInvesterDetails);
                    }
                }
            }
            catch (Exception _Exception)
            {
                Log4FenbeNor.LogError(_Exception.ToString());
            }
        }

        /// <summary>
        /// Runs before the new value is committed and clears the name label as soon as the investor
        /// text is empty, so no stale name stays next to a blank investor.
        /// </summary>
        private void Investor_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (string.IsNullOrEmpty(this.cmbInvestor.Text))
            {
                this.lblInvestorName.Text = string.Empty;
            }
        }

        /// <summary>
        /// Rebinds the investor list only while this control is not visible. A visible control
        /// keeps its current list when the investor cache changes.
        /// </summary>
        private void CacheManager_BindInvestorCache()
        {
            try
            {
                if (!base.Visible)
                {
                    this.cmbInvestor.BindControl();
                }
            }
            catch (Exception _Exception)
            {
                Log4FenbeNor.LogError(_Exception.ToString());
            }
        }

        /// <summary>
        /// Shows the cached display value of the selected investor. Values longer than 75
        /// characters are cut off: for example, a 100-character value shows its first 75 characters
        /// plus "..." and the tooltip holds all 100.
        /// </summary>
        private void cmbInvestor_EditValueChanged(object sender, EventArgs e)
        {
            // The label and tooltip are reset first, so clearing the selection leaves no stale
            // name or tooltip.
            this.lblInvestorName.Text = string.Empty;
            this.lblInvestorName.ToolTip = null;

            if (this.cmbInvestor.SelectedItem != null)
            {
                string investorDetails = CacheManager.CacheManager.GetDisplayValue(this.cmbInvestor.SelectedItem);
                if (investorDetails != null && investorDetails.Length > 75)
                {
                    this.lblInvestorName.ToolTip = investorDetails;
                    this.lblInvestorName.Text = string.Format("{0}...", investorDetails.Substring(0, 75));
                }
                else
                {
                    this.lblInvestorName.Text = investorDetails;
                }
            }

        }

        /// <summary>
        /// Gets the instrument behind the selected script and configures the price and trigger
        /// editors for it. Formats are reset to the number format and switched to the currency
        /// format for currency instruments. Limits come from the instrument's Exchange_Product and
        /// UniqueSymbol, and a negative sign is allowed only for spread contracts. With no row
        /// selected, only the formats are reset.
        /// </summary>
        private void cmbScript_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                InstrumentMaster _setInstrumnet = this.cmbScript.GetSelectedDataRow() as InstrumentMaster;

                this._SelectedScript = _setInstrumnet;

                // Resetting before the currency check restores the number format when the user
                // moves from a currency instrument to another kind.
                this.txtPrice.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                this.txtPrice.Properties.EditMask = CacheManager.CacheManager.ActiveLanguage.NumberFormat;

                this.txtTriggerPrice.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                this.txtTriggerPrice.Properties.EditMask = CacheManager.CacheManager.ActiveLanguage.NumberFormat;

                if (_setInstrumnet != null)
                {
                    if (_setInstrumnet.StockItemData.IsCurrency == true)
                    {
                        this.txtPrice.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                        this.txtPrice.Properties.EditMask = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;

                        this.txtTriggerPrice.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                        this.txtTriggerPrice.Properties.EditMask = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                    }

                    //Sets the limits for the price and quantity editors
                    this.txtPrice.SetLimits(_setInstrumnet.StockItemData.Exchange_Product, _setInstrumnet.StockItemData.UniqueSymbol);
                    this.txtTriggerPrice.SetLimits(_setInstrumnet.StockItemData.Exchange_Product, _setInstrumnet.StockItemData.UniqueSymbol);
                    this.txtQty.SetLimits(_setInstrumnet.StockItemData.Exchange_Product, _setInstrumnet.StockItemData.UniqueSymbol);

                    // Spread contracts may be priced below zero, which is also why CheckValidation
                    // skips the positive-price check for them.
                    if (_setInstrumnet.StockItemData.IsSpreadContract == true)
                    {
                        this.txtPrice.DisAllowNegativeSign = false;
                        this.txtTriggerPrice.DisAllowNegativeSign = false;
                    }
                    else
                    {
                        this.txtPrice.DisAllowNegativeSign = true;
                        this.txtTriggerPrice.DisAllowNegativeSign = true;
                    }
                }
            }
            catch (Exception _Exception)
            {
                Log4FenbeNor.LogError(_Exception.ToString());
            }
        }

        /// <summary>
        /// The validity date is editable only when the fill type's display string is exactly "GTD".
        /// If no fill type is selected, the current enabled state is left as it is.
        /// </summary>
        private void cmbFillType_EditValueChanged(object sender, EventArgs e)
        {
            if (this.cmbFillType.SelectedItem != null)
            {
                if (this.cmbFillType.SelectedItem.DisplayString.Equals("GTD"))
                {
                    this.dtValidityDate.Enabled = true;
                }
                else
                {
                    this.dtValidityDate.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Set by the host. It must be true before FillOrderEntry, or the ChangeControlState call
        /// inside FillOrderEntry replaces the loaded combo values with the first list entries.
        /// </summary>
        public bool IsModifyMode
        {
            get
            {
                return this._isModifyMode;
            }
            set
            {
                this._isModifyMode = value;
            }
        }

        private void cmbBuySell_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Pins exchange and product to the given values and hides their layout items, so the user
        /// cannot change them. Assigning the values raises the exchange and product change
        /// handlers, which rebind the dependent lists. Any exception is swallowed.
        /// </summary>
        public void RemoveItems(string Exchnage, string Product)
        {
            try
            {
                this.layExchange.HideToCustomization();
                this.layProduct.HideToCustomization();
                this.cmbExchange.EditValue = Exchnage;
                this.cmbProduct.EditValue = Product;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebinds fill types when the segment changes. The key is built from the exchange, product
        /// and price type text only.
        /// </summary>
        private void cmbSegment_EditValueChanged(object sender, EventArgs e)
        {
            this.cmbFillType.BindControl(GetExchangeProdPTypeKey());
        }

        /// <summary>
        /// Order matters here. Segments are rebound for the exchange and product, fill types are
        /// rebound for the new price type and reset to the first entry, and only then are the price
        /// editors updated to match the price type.
        /// </summary>
        private void cmbPriceType_EditValueChanged(object sender, EventArgs e)
        {
            cmbSegment.BindControl(this.GetExchangeProdKey());
            this.cmbFillType.BindControl(this.GetExchangeProdPTypeKey());
            this.cmbFillType.EditValue = this.cmbFillType.Properties.GetDataSourceValue(this.cmbFillType.Properties.ValueMember, 0);

            this.OnPriceTypeChange();
        }
        /// <Summary>
        /// Enables or disables the price and trigger price editors according to the selected price type.
        /// </summary>
        private void OnPriceTypeChange()
        {
            try
            {
                //Disable Price and Trigger Prices according to the price type selected.
                if (this.cmbPriceType.SelectedItem == null)
                {
                    return;
                }
                FenbenorEnum _OrderType = this.cmbPriceType.SelectedItem;
                if (_OrderType == null)
                {
                    return;
                }
                // EnumId is compared as a long against each OrderType member cast the same way.
                switch ((long)_OrderType.EnumId)
                {
                    case (long)OrderType.MARKET://Market
                        this.txtTriggerPrice.Text = "";
                        this.txtTriggerPrice.Enabled = false;
                        this.txtPrice.Enabled = true;
                        break;
                    // STOP clears and disables both editors here. ChangeControlState applies its
                    // own rule to the trigger editor afterwards when it runs.
                    case (long)OrderType.STOP://STOP
                        this.txtPrice.Text = "";
                        this.txtPrice.Enabled = false;
                        this.txtTriggerPrice.Text = "";
                        this.txtTriggerPrice.Enabled = false;
                        break;
                    case (long)OrderType.STOPMKT:
                        this.txtPrice.Text = "";
                        this.txtPrice.Enabled = false;
                        this.txtTriggerPrice.Enabled = true;
                        break;
                    case (long)OrderType.STOPLMT:
                        this.txtPrice.Enabled = true;
                        this.txtTriggerPrice.Enabled = true;
                        break;
                }
            }
            catch (Exception _Exception)
            {
                Log4FenbeNor.LogError(_Exception.ToString());
            }
        }

        /// <summary>
        /// A product change rebinds scripts, price types, segments and fill types, and reapplies
        /// stored defaults, without rebinding the exchange or product lists.
        /// </summary>
        private void cmbProduct_EditValueChanged(object sender, EventArgs e)
        {
            this.BindControls();
        }

        /// <summary>
        /// BindControls rebinds products for the new exchange while the old product may still be
        /// selected. Assigning the first product afterwards raises the product change handler,
        /// which binds the dependent lists again for the final product.
        /// </summary>
        private void cmbExchange_EditValueChanged(object sender, EventArgs e)
        {
            this.BindControls(false, true);
            this.cmbProduct.EditValue = this.cmbProduct.Properties.GetDataSourceValue(this.cmbProduct.Properties.ValueMember, 0);
        }
        
        #endregion

        #region Methods...

        /// <Summary>
        /// This method fills the values in the order entry from the selected row of the
        /// order tracker.
        /// </Summary>
        /// <param name="Order">
        /// It is the object of the Orders class, which is used to set the values 
        /// for the order entry.
        /// </param>
        public void FillOrderEntry(Orders Order)
        {
            try
            {
                InstrumentMaster _Stock = null;

                // Stored first, so it is in place for CheckValidation's unchanged-order comparison
                // even if a later assignment fails.
                this._objMOrders = Order;

                _Stock = CacheManager.CacheManager.GetInstrumentMaster[Order.UniqueSymbol];

                this.cmbExchange.EditValue = _Stock.StockItemData.ExDestination;
                this.cmbProduct.EditValue = _Stock.StockItemData.Product;
                this.cmbScript.EditValue = _Stock.StockItemData;
                this.cmbBuySell.EditValue = Order.Side;
                // Assigning the price type raises its change handler, which rebinds fill types and
                // selects the first one. That is why the fill type is assigned on the next line,
                // after the price type.
                this.cmbPriceType.EditValue = Order.OrderType;                
                this.cmbFillType.EditValue = Order.TimeInForceDisplay;                
                // The stored expiry is in server time and is converted before it is shown in the
                // date picker.
                this.dtValidityDate.EditValue = CacheManager.CacheManager.ConvertServerDateToLocal(Order.ExpiryDate, null);                

                // A short sell is shown as SELL with the checkbox ticked. PopulateObjectData
                // reverses this and sends SHORTSELL whenever the box is checked.
                if (Order.Side.Equals("SHORTSELL"))
                {
                    this.cmbBuySell.EditValue = "SELL";
                    this.chkShorSell.CheckState = System.Windows.Forms.CheckState.Checked;
                }
                else
                {
                    this.cmbBuySell.EditValue = Order.Side;
                    this.chkShorSell.CheckState = System.Windows.Forms.CheckState.Unchecked;
                }

                // Segment is assigned after the price type, because the price type change rebinds
                // the segment list.
                this.cmbSegment.EditValue = Order.CashMargin;
                this.txtQty.EditValue = Order.OrderQty;
                this.txtPrice.EditValue = Order.Price;
                this.txtTriggerPrice.EditValue = Order.StopPrice;
                this.cmbInvestor.EditValue = Order.ClientID;

                // Disables the identifying combos. The loaded values survive only if IsModifyMode
                // is already true.
                this.ChangeControlState(false);

                _Stock = null;
            }
            catch (Exception _Exception)
            {
                Log4FenbeNor.LogError(_Exception.ToString());
            }
        }

        /// <Summary>
        /// This Method enables/disables the order entry controls and,
        /// outside modify mode, resets them to their default values.
        /// </Summary>
        /// <param name="Show">
        /// True to enable the controls, False to disable them.
        /// </param>
        public void ChangeControlState(Boolean Show)
        {
            this.cmbExchange.Enabled = Show;
            this.cmbProduct.Enabled = Show;
            this.cmbScript.Enabled = Show;
            this.cmbBuySell.Enabled = Show;
            this.cmbPriceType.Enabled = Show;
            this.cmbSegment.Enabled = Show;
            this.txtTriggerPrice.Enabled = Show;
            this.cmbInvestor.Enabled = Show;            
            this.cmbInvestor.Enabled = !CacheManager.CacheManager.IsInvestor;

            if (!IsModifyMode)
            {
                // Rebinding runs before the first-entry assignments, so the assigned values come
                // from the current lists.
                this.BindControls();

                this.cmbExchange.EditValue = this.cmbExchange.Properties.GetDataSourceValue(this.cmbExchange.Properties.ValueMember, 0);
                this.cmbProduct.EditValue = this.cmbProduct.Properties.GetDataSourceValue(this.cmbProduct.Properties.ValueMember, 0);
                this.cmbBuySell.EditValue = this.cmbBuySell.Properties.GetDataSourceValue(this.cmbBuySell.Properties.ValueMember, 0);
                this.cmbPriceType.EditValue = this.cmbPriceType.Properties.GetDataSourceValue(this.cmbPriceType.Properties.ValueMember, 0);
                this.cmbSegment.EditValue = this.cmbSegment.Properties.GetDataSourceValue(this.cmbSegment.Properties.ValueMember, 0);
            }

            // The trigger editor's final state is decided by comparing the price type value's text
            // with the STOPLMT, STOPMKT and STOP enum names. A null EditValue throws here, and
            // this method has no catch.
            if (this.cmbPriceType.EditValue.ToString() == FenbeNor.ObjectFactory.OrderType.STOPLMT.ToString() || this.cmbPriceType.EditValue.ToString() == FenbeNor.ObjectFactory.OrderType.STOPMKT.ToString() || this.cmbPriceType.EditValue.ToString() == FenbeNor.ObjectFactory.OrderType.STOP.ToString())
            {
                this.txtTriggerPrice.Enabled = true;
            }
            else
            {
                this.txtTriggerPrice.Enabled = false;
            }
            // Focus moves to the script only when it was enabled, that is, when Show was true.
            if (this.cmbScript.Enabled)
            {
                this.cmbScript.Focus();
            }
        }
        #endregion
        #region Private Methods...
        /// <summary>
        /// Nulls the entry values and unticks short sell. Fill type and validity date keep their
        /// values. Each assignment can raise the matching change handler, and any exception is
        /// swallowed.
        /// </summary>
        public void ClearData()
        {
            try
            {
                this.cmbExchange.EditValue = null;
                this.cmbProduct.EditValue = null;
                this.cmbScript.EditValue = null;
                this.cmbBuySell.EditValue = null;
                this.cmbPriceType.EditValue = null;
                this.cmbSegment.EditValue = null;
                this.txtTriggerPrice.EditValue = null;
                this.cmbInvestor.EditValue = null;
                this.txtQty.EditValue = null;
                this.txtPrice.EditValue = null;
                this.chkShorSell.CheckState = System.Windows.Forms.CheckState.Unchecked;
            }
            catch { }
        }

        /// <Summary>
        /// Event triggered on click of the submit button. 
        /// This method is called on the submit button of the order entry,
        /// triggers appropriate methods for processing the data based on the intended 
        /// action.
        /// </Summary>
        /// <param name="sender">
        /// It is the object of the class sending the message.
        /// </param>
        /// <param name="e">
        /// It is the argument for processing the event triggered.
        /// </param>
        private void OnSubmitClick(object sender, EventArgs e)
        {
            try
            {
                if (this.CheckValidation() && this.PopulateObjectData())
                {
                    if (this.OrderPlaced != null)
                    {
                        // The host's handler leaves modify mode, so the message is shown first.
                        if (this._isModifyMode == true && this._objMOrders != null)
                        {
                            CacheManager.CacheManager.CustomMessageBox.Show(this, "Record Modified Successfully", "Modify Order", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }

                        this.OrderPlaced(this.m_Orders, "BULKORD");
                    }
                    
                    // Cleared even when no handler is attached, so the next submit is not compared
                    // against an order that has already been handled.
                    this._objMOrders = null;

                    this.txtTriggerPrice.EditValue = null;
                    this.txtQty.EditValue = null;
                    this.txtPrice.EditValue = null;
                    this.chkShorSell.CheckState = CheckState.Unchecked;
                    this.dtValidityDate.EditValue = DateTime.Now;
                    // Clearing the script with an empty string raises its change handler, which
                    // reconfigures the price editors for the new selection.
                    this.cmbScript.EditValue = string.Empty;

                    this.cmbScript.Select();
                    this.cmbScript.Focus();
                }
            }
            catch (Exception _Exception)
            {
                Log4FenbeNor.LogError(_Exception.ToString());
            }
        }

        /// <Summary>
        /// This method loads the translated captions of the controls
        /// from the language resource.
        /// </Summary>
        private void ProcessResources()
        {
            try
            {
                string _language = null;

                // Without a language resource, every designer caption stays as it is.
                if (CacheManager.CacheManager.LanguageResource != null)
                {
                    _language = CacheManager.CacheManager.LanguageResource.GetString("Exchange");
                    if (_language != null)
                    {
                        this.layExchange.Text = _language;
                    }

                    _language = CacheManager.CacheManager.LanguageResource.GetString("Product");
                    if (_language != null)
                    {
                        this.layProduct.Text = _language;
                    }

                    _language = CacheManager.CacheManager.LanguageResource.GetString("Symbol");
                    if (_language != null)
                    {
                        this.laySymbol.Text = _language;
                    }

                    _language = CacheManager.CacheManager.LanguageResource.GetString("BUYSELL");
                    if (_language != null)
                    {
                        this.layBuySell.Text = _language;
                    }

                    _language = CacheManager.CacheManager.LanguageResource.GetString("PriceType");
                    if (_language != null)
                    {
                        this.layPriceType.Text = _language;
                    }

                    _language = CacheManager.CacheManager.LanguageResource.GetString("Segment");
                    if (_language != null)
                    {
                        this.laySegment.Text = _language;
                    }

                    _language = CacheManager.CacheManager.LanguageResource.GetString("Qty");
                    if (_language != null)
                    {
                        this.layQty.Text = _language;
                    }

                    _language = CacheManager.CacheManager.LanguageResource.GetString("Price");
                    if (_language != null)
                    {
                        this.layPrice.Text = _language;
                    }

                    _language = CacheManager.CacheManager.LanguageResource.GetString("TRIGGERPRICE");
                    if (_language != null)
                    {
                        this.layTriggerPrice.Text = _language;
                    }

                    _language = CacheManager.CacheManager.LanguageResource.GetString("INVESTOR");
                    if (_language != null)
                    {
                        this.layInvestorId.Text = _language;
                    }

                    _language = CacheManager.CacheManager.LanguageResource.GetString("SHORTSELL");
                    if (_language != null)
                    {
                        this.chkShorSell.Text = _language;
                    }

                    _language = CacheManager.CacheManager.LanguageResource.GetString("SUBMIT");
                    if (_language != null)
                    {
                        this.cmdSubmit.Text = _language;
                    }
                }
            }
            catch
            {
                //LanguageKey can be null. It is possible that its not available in the translation.
            }
        }

        /// <Summary>
        /// All different kinds of validation needs to be written in this method.
        /// Validation for the different controls needs be added here.
        /// </Summary>
        /// <returns>
        /// Returns True if all the validations check out okey / valid.
        /// Otherwise Returns False.
        /// </returns>
        private bool CheckValidation()
        {
            bool _isValidationSuccess = false;
            string[] _language = null;
            string _message = null;

            try
            {
                // Exchange is tested through EditValue and the other combos through Text. A null
                // exchange value throws here and ends in the catch with a result of false.
                if (string.IsNullOrEmpty(this.cmbExchange.EditValue.ToString()))
                {
                    _message = CacheManager.CacheManager.LanguageResource.GetString("VALID_EXCHANGE");
                    if (_message == null)
                    {
                        _message = "Select the valid exchange~Order Entry";
                    }

                    _language = _message.Split(new char[] { '~' });

                    CacheManager.CacheManager.CustomMessageBox.Show(this, _language[0], _language[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.cmbExchange.Focus();
                    return _isValidationSuccess;
                }

                if (this.cmbProduct.Text == "")
                {
                    _message = CacheManager.CacheManager.LanguageResource.GetString("VALID_PRODUCT");
                    if (_message == null)
                    {
                        _message = "Select the valid product~Order Entry";
                    }

                    _language = _message.Split(new char[] { '~' });

                    CacheManager.CacheManager.CustomMessageBox.Show(this, _language[0], _language[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.cmbProduct.Focus();
                    return _isValidationSuccess;
                }

                if (this.cmbScript.Text == "")
                {
                    _message = CacheManager.CacheManager.LanguageResource.GetString("VALID_SYM");
                    if (_message == null)
                    {
                        _message = "Select the valid symbol~Order Entry";
                    }

                    _language = _message.Split(new char[] { '~' });

                    CacheManager.CacheManager.CustomMessageBox.Show(this, _language[0], _language[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.cmbScript.Focus();
                    return _isValidationSuccess;
                }

                if (this.cmbPriceType.Text == "")
                {
                    _message = CacheManager.CacheManager.LanguageResource.GetString("VALID_PRICETYPE");
                    if (_message == null)
                    {
                        _message = "Select the valid price type~Order Entry";
                    }

                    _language = _message.Split(new char[] { '~' });

                    CacheManager.CacheManager.CustomMessageBox.Show(this, _language[0], _language[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.cmbPriceType.Focus();
                    return _isValidationSuccess;
                }

                if (this.cmbSegment.Text == "")
                {
                    _message = CacheManager.CacheManager.LanguageResource.GetString("VALID_SEGMENT");
                    if (_message == null)
                    {
                        _message = "Select the valid segment~Order Entry";
                    }

                    _language = _message.Split(new char[] { '~' });

                    CacheManager.CacheManager.CustomMessageBox.Show(this, _language[0], _language[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.cmbSegment.Focus();
                    return _isValidationSuccess;
                }

                // Quantity must parse as a whole positive number. A null value, or text such as
                // "12.5" that long.TryParse rejects, leaves _val at 0 and fails the check.
                long _val = 0;
                if (this.txtQty.EditValue != null)
                {
                    long.TryParse(this.txtQty.EditValue.ToString(), out _val);
                }
                if (_val <= 0)
                {
                    _message = CacheManager.CacheManager.LanguageResource.GetString("QTY_VALID");
                    if (_message == null)
                    {
                        _message = "Enter the valid quantity";
                    }

                    CacheManager.CacheManager.CustomMessageBox.Show(this, _message, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtQty.Focus();
                    return _isValidationSuccess;
                }

                // IsValidQtyLot shows its own message on a lot-size failure. It is reached only
                // with a quantity above 0.
                if(!this.IsValidQtyLot())
                {
                    return _isValidationSuccess;
                }

                // Price is parsed even when its editor is disabled, because the trigger
                // comparisons below use it.
                double _ValPrice = 0;
                if (this.txtPrice.EditValue != null)
                {
                    double.TryParse(this.txtPrice.EditValue.ToString(), out _ValPrice);
                }
                // The positive-price and upper-bound checks apply only while the price editor is
                // enabled and the instrument is not a spread contract.
                if (this.txtPrice.Enabled == true)
                {
                    bool _IsSpreadContract = false;
                    if (this._SelectedScript != null)
                    {
                        _IsSpreadContract = _SelectedScript.StockItemData.IsSpreadContract;
                    }
                    if (_IsSpreadContract == false)
                    {
                        if (_ValPrice <= 0)
                        {
                        _message = CacheManager.CacheManager.LanguageResource.GetString("PRICE_VALID");
                        if (_message == null)
                        {
                            _message = "Enter the valid price";
                        }

                        CacheManager.CacheManager.CustomMessageBox.Show(this, _message, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.txtPrice.Focus();
                        return _isValidationSuccess;
                         }
                        // Price times 10000 must not exceed long.MaxValue. Any price above roughly
                        // 9.22e14 is rejected.
                        if (_ValPrice * 10000 > long.MaxValue)
                        {
                            _message = CacheManager.CacheManager.LanguageResource.GetString("PRICE_INVALID");
                            if (_message == null)
                            {
                                _message = "Price Is too High";
                            }

                            CacheManager.CacheManager.CustomMessageBox.Show(this, _message, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.txtPrice.Focus();
                            return _isValidationSuccess;
                        }
                      
                    }
                }


                // The trigger is parsed from the displayed text rather than EditValue. Text that
                // does not parse counts as 0.
                double _triggerPrice = 0;

                if (this.txtTriggerPrice.Text != null)
                {
                    double.TryParse(this.txtTriggerPrice.Text, out _triggerPrice);
                }
                if (this.txtTriggerPrice.Enabled == true && _triggerPrice <= 0)
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Enter the valid Trigger price", "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtTriggerPrice.Focus();
                    return _isValidationSuccess;
                }
                
                // For STOPLMT only, sells need a trigger at or above the price: price 100 with
                // trigger 99 fails. Buys need a trigger at or below the price: price 100 with
                // trigger 101 fails. The price type test requires EditValue to equal the string
                // "STOPLMT".
                if (this.cmbBuySell.Text == "SELL" || this.cmbBuySell.Text == "SHORTSELL")
                {
                    if (this.txtTriggerPrice.Enabled == true)
                    {
                        if (_triggerPrice < _ValPrice && this.cmbPriceType.EditValue.Equals(OrderType.STOPLMT.ToString()))
                        {
                            _message = CacheManager.CacheManager.LanguageResource.GetString("TRIGGER_SELLVALID");
                            if (_message == null)
                            {
                                _message = "Trigger Price Should be greater than or equal to Price";
                            }

                        CacheManager.CacheManager.CustomMessageBox.Show(this, _message, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.txtTriggerPrice.Focus();
                        return _isValidationSuccess;
                        }
                    }
                }
                else
                {
                    if (this.txtTriggerPrice.Enabled == true)
                    {
                        if (_triggerPrice > _ValPrice && this.cmbPriceType.EditValue.Equals(OrderType.STOPLMT.ToString()))
                        {
                            _message = CacheManager.CacheManager.LanguageResource.GetString("TRIGGER_VALID");
                            if (_message == null)
                            {
                                _message = "Trigger Price Should be lesser than or equal to Price";
                            }

                            CacheManager.CacheManager.CustomMessageBox.Show(this, _message, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.txtTriggerPrice.Focus();
                            return _isValidationSuccess;
                        }
                    }
                }
                // A blank investor is rejected, and so is the retained office code that
                // ProcessRetainOfficeCode may preselect. The user must choose an actual investor.
                if (this.cmbInvestor.Text.Trim() == "" || this.cmbInvestor.Text.Trim() == CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode)
                {
                    _message = CacheManager.CacheManager.LanguageResource.GetString("ENTER_INV_ID");
                    if (_message == null)
                    {
                        _message = "Select the valid Investor~Order Entry";
                    }

                    _language = _message.Split(new char[] { '~' });

                    CacheManager.CacheManager.CustomMessageBox.Show(this, _language[0], _language[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    this.cmbInvestor.Focus();
                    return _isValidationSuccess;
                }

                // Compares display text, so this rule applies only when exchange, product and
                // price type read exactly BSE, EQUITY and STOPMKT.
                if (this.cmbExchange.Text.Equals(GlobalConstants.Exchange.BSE.ToString()) && this.cmbProduct.Text.Equals("EQUITY") && this.cmbPriceType.Text.Equals("STOPMKT"))
                {
                    _message = "Cannot place STPMKT Order for BSE~Order Entry";

                    _language = _message.Split(new char[] { '~' });

                    CacheManager.CacheManager.CustomMessageBox.Show(this, _language[0], _language[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.cmbPriceType.Focus();
                    return _isValidationSuccess;
                }

                // Set to true here, because every later failure returns false directly.
                _isValidationSuccess = true;

                // In modify mode, price, quantity, trigger, fill type API value and expiry are
                // compared with the loaded order. Only when all five match is the submit refused
                // as unmodified. For example, changing just the quantity from 100 to 200 passes. A
                // null price, trigger or quantity value throws and ends in the catch with false.
                if (this._isModifyMode == true && this._objMOrders != null)
                {
                    double _Price = Convert.ToDouble(this.txtPrice.EditValue.ToString());
                    long _Qty = CacheManager.CacheManager.GetLongValue(this.txtQty.EditValue.ToString());
                    double _Trigger = Convert.ToDouble(this.txtTriggerPrice.EditValue.ToString());
                    // The day is packed as a yyyyMMdd number, year×10000 + month×100 + day, to
                    // match the stored ExpiryDate.
                    string validityDateValue = DateTime.Parse(this.dtValidityDate.EditValue.ToString()).ToString("yyyyMMdd");

                    if (this._objMOrders.Price.Equals(_Price))
                    {
                        if (this._objMOrders.OrderQty.Equals(_Qty))
                        {
                            if (this._objMOrders.StopPrice.Equals(_Trigger) && this._objMOrders.TimeInForce.Equals(this.cmbFillType.SelectedItem.APIValue))
                            {
                                if (this._objMOrders.ExpiryDate.Equals(long.Parse(validityDateValue)))
                                {
                                    _message = CacheManager.CacheManager.LanguageResource.GetString("ORD_NOT_MODIFY");
                                    if (_message == null)
                                    {
                                        _message = "Order Details not modified~Order Entry";
                                    }

                                    _language = _message.Split(new char[] { '~' });

                                    CacheManager.CacheManager.CustomMessageBox.Show(this, _language[0], _language[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return false;
                                }
                            }
                        }
                    }

                    _isValidationSuccess = true;
                }

                // A fill type is required in both new and modify mode. This is checked after the
                // modify comparison.
                if (this.cmbFillType.Text == "")
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Select the valid fill type", "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.cmbFillType.Focus();
                    return false;
                    }

                // Applies only when both the fill type and the date editors are enabled and the
                // fill type's EnumId is 6. Dates before today fail, and today itself passes.
                if (this.cmbFillType.Enabled && this.dtValidityDate.Enabled)
                {                    
                    FenbenorEnum _selectedFillType = this.cmbFillType.SelectedItem;
                    long _fillType = _selectedFillType.EnumId;
                    if (_fillType == 6)
                    {
                        DateTime _validityDate = this.dtValidityDate.DateTime;
                        if (_validityDate.Date < DateTime.Now.Date)
                        {
                            CacheManager.CacheManager.CustomMessageBox.Show(this, "Invalid Validity Date for the Fill type", "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.dtValidityDate.Focus();
                            return false;
                    }
                }
            }
            }
            catch (Exception _Exception)
            {
                Log4FenbeNor.LogError(_Exception.ToString());
                _isValidationSuccess = false;
            }
            return _isValidationSuccess;
        }

        /// <Summary>
        /// Populate the data in the object before sending the message.
        /// </Summary>
        /// <returns>
        /// Returns True if the data is stored successfully in the object.
        /// Otherwise Returns False.
        /// </returns>
        private bool PopulateObjectData() 
        {
            bool _isPopulationSuccess = false;
            try
            {
                // A new object each call means the instance given to earlier OrderPlaced handlers
                // is not changed by later submits.
                this.m_Orders = new Orders();
                if (this.m_Orders != null)
                {
                    object _selectedRow = this.cmbScript.GetSelectedDataRow();
                    InstrumentMaster _setInstrumnet = null;

                    if (_selectedRow != null)
                    {
                        _setInstrumnet = (InstrumentMaster)_selectedRow;
                    }
                    else
                    {
                        return _isPopulationSuccess;
                    }

                    this.m_Orders.ClientOrderID = "Test";
                    // ClientID is chosen in order: the selected investor's UserCode; otherwise the
                    // name label text when SearchByNameOrID is set; otherwise the raw combo text.
                    // A null SelectedItem throws and ends in the catch.
                    if (!string.IsNullOrEmpty(this.cmbInvestor.SelectedItem.UserCode))
                    {
                        this.m_Orders.ClientID = this.cmbInvestor.SelectedItem.UserCode;
                    }
                    else if (CacheManager.CacheManager.ApplicationSettings.SearchByNameOrID)
                    {
                        this.m_Orders.ClientID = lblInvestorName.Text;
                    }
                    else
                    {
                        this.m_Orders.ClientID = this.cmbInvestor.Text;
                    }

                    this.m_Orders.NoOfOrderLegs = Convert.ToInt16(0);
                    this.m_Orders.OrderLegNo = Convert.ToInt16(0);

                    // Three forms of the symbol are copied from the instrument: the display name,
                    // the unique cache key, and the API symbol.
                    this.m_Orders.DisplaySymbol = _setInstrumnet.StockItemData.DisplayName;
                    this.m_Orders.UniqueSymbol = _setInstrumnet.StockItemData.UniqueSymbol;
                    this.m_Orders.Symbol = _setInstrumnet.StockItemData.UniqueSymbolAPI;

                    this.m_Orders.DummyProduct = cmbProduct.SelectedItem.DisplayString;
                    // The CIFF code is sent only for the EQUITY product. Every other product sends
                    // "NA".
                    if (cmbProduct.SelectedItem.DisplayString.Equals("EQUITY"))
                    {
                        this.m_Orders.CiffCode = _setInstrumnet.StockItemData.CIFFCode;
                    }
                    else
                    {
                        this.m_Orders.CiffCode = "NA";
                    }

                    // Product goes out as its API value, while DummyProduct keeps the display
                    // string.
                    this.m_Orders.Product = cmbProduct.SelectedItem.APIValue;
                    this.m_Orders.ExDestination = cmbExchange.SelectedItem.DisplayString;
                    this.m_Orders.CashMargin = cmbSegment.SelectedItem.DisplayString;
                    this.m_Orders.IsCurrency = _setInstrumnet.StockItemData.IsCurrency;
                    this.m_Orders.IsSpreadContract = _setInstrumnet.StockItemData.IsSpreadContract;
                    this.m_Orders.OrderType = cmbPriceType.SelectedItem.DisplayString;
                    // A ticked short sell box overrides the B/S combo and sends SHORTSELL.
                    if (this.chkShorSell.Checked)
                    {
                        this.m_Orders.Side = Convert.ToString(SIDE.SHORTSELL);
                    }
                    else
                    {
                        this.m_Orders.Side = this.cmbBuySell.EditValue.ToString();
                    }

                    if (this.txtPrice.EditValue != null)
                    {
                        this.m_Orders.Price = Convert.ToDouble(this.txtPrice.EditValue.ToString());
                    }
                    else
                    {
                        this.m_Orders.Price = 0;
                    }

                    // A stop price is sent only while the trigger editor is enabled and visible.
                    // For a MARKET price type, for example, the trigger is disabled, so StopPrice
                    // is 0.
                    if (this.txtTriggerPrice.Enabled && this.txtTriggerPrice.Visible && this.txtTriggerPrice.EditValue != null)
                    {
                        this.m_Orders.StopPrice = Convert.ToDouble(this.txtTriggerPrice.EditValue.ToString());
                    }
                    else
                    {
                        this.m_Orders.StopPrice = 0;
                    }

                    this.m_Orders.OrderQty = CacheManager.CacheManager.GetLongValue(this.txtQty.EditValue.ToString());
                    this.m_Orders.MaxFloor = 0;
                    this.m_Orders.MktProtectionPercent = 0;
                    this.m_Orders.MinQty = 0;
                    this.m_Orders.ExecInst = "";
                    this.m_Orders.OrderCapacity = "I";
                    this.m_Orders.TimeInForce = cmbFillType.SelectedItem.APIValue;
                    this.m_Orders.TimeInForceDisplay = cmbFillType.SelectedItem.DisplayString;

                    string _expirydate = null;

                    // Expiry comes from the date picker only while it is enabled and visible.
                    // Otherwise today's date is used. Both are packed as yyyyMMdd numbers.
                    if (dtValidityDate.Enabled && dtValidityDate.Visible)
                    {
                        _expirydate = DateTime.Parse(this.dtValidityDate.EditValue.ToString()).ToString("yyyyMMdd");
                        this.m_Orders.ExpiryDate = long.Parse(_expirydate);
                    }
                    else
                    {
                        _expirydate = DateTime.Parse(DateTime.Now.ToString()).ToString("yyyyMMdd");
                        this.m_Orders.ExpiryDate = long.Parse(_expirydate);
                    }

                    this.m_Orders.ApplicationType = CacheManager.CacheManager.ApplicationSettings.ApplicationType;
                    this.m_Orders.PriceViolateOverrideFlag = "N";

                    // The transaction date is always today, and reuses the same variable.
                    _expirydate = DateTime.Parse(DateTime.Now.ToString()).ToString("yyyyMMdd");
                    this.m_Orders.TransactionDate = long.Parse(_expirydate);

                    this.m_Orders.TransactionTime = 0;
                    // Board ID is read from the cache again by the unique symbol just set. A
                    // missing entry throws and makes this method return false.
                    this.m_Orders.BoardID = CacheManager.CacheManager.GetInstrumentMaster[this.m_Orders.UniqueSymbol].StockItemData.BoardType;
                    this.m_Orders.Commission = 0;
                    this.m_Orders.CseFees = 0;

                    _isPopulationSuccess = true;
                }
            }
            catch (Exception _Exception)
            {
                Log4FenbeNor.LogError(_Exception.ToString());
            }
            return _isPopulationSuccess;
        }

        /// <Summary>
        /// This method is used to bind the different kinds of controls 
        /// used for the order entry.
        /// </Summary>
        private void BindControls(bool BindExchange = false, bool BindProduct = false)
        {
            if (BindExchange)
            {
                this.cmbExchange.BindControl();
                this.cmbExchange.EditValue = this.cmbExchange.Properties.GetDataSourceValue(this.cmbExchange.Properties.ValueMember, 0);
            }

            if (BindProduct)
            {
                this.cmbProduct.BindControl(this.cmbExchange.Text, false);
            }

            #region Temporary
            BindingList<FenbenorEnum> _newProductList = new BindingList<FenbenorEnum>();
            BindingList<FenbenorEnum> _entityList = new BindingList<FenbenorEnum>();

            // The product source must be a BindingList<FenbenorEnum>. Any other type makes
            // _entityList null, and the Count call throws to the caller because this method has no
            // catch.
            _entityList = this.cmbProduct.Properties.DataSource as BindingList<FenbenorEnum>;

            for (int i = 0; i < _entityList.Count; i++)
            {
                // Matching ignores case, so "IPO" and "ipo" are dropped and every other product,
                // such as "EQUITY", is kept in its original order.
                if (_entityList[i].DisplayString.ToLower() != "IPO".ToLower())
                {
                    _newProductList.Add(_entityList[i]);
                }
            }
            this.cmbProduct.Properties.DataSource = _newProductList;

            _entityList = null;
            _newProductList = null;
            #endregion

            // Scripts are rebound only when a product is selected. Otherwise the script list keeps
            // its previous binding.
            if (this.cmbProduct.SelectedItem != null)
            {
                if (this.cmbProduct.Text == "BILL" || this.cmbProduct.Text == "ZBOND" || this.cmbProduct.Text == "CORPBOND")
                {
                    // BILL, ZBOND and CORPBOND also pass a security type from GetSecurityTypeKey
                    // and one more filter string. The string arguments are passed through
                    // unchanged.
                    cmbScript.BindControl(this.GetExchangeProdAPIKey(), this.GetSecurityTypeKey(), "A", "NR", "DN");
                }
                else
                {
                    cmbScript.BindControl(this.GetExchangeProdAPIKey(), "A", "NR");
                }
            }

            // Price types and segments are keyed by exchange and product. The fill type key also
            // includes the current price type text. If SetOEDefaultValues then changes the price
            // type, its change handler rebinds fill types for the new value.
            this.cmbPriceType.BindControl(this.GetExchangeProdKey());
            this.cmbSegment.BindControl(this.GetExchangeProdKey());
            this.cmbFillType.BindControl(this.GetExchangeProdPTypeKey());

            this.SetOEDefaultValues();
        }

        /// <summary>
        /// Runs only for non-investor users with RetainOfficeCode enabled. A missing office code is
        /// first taken from the user context. The code is then selected in the investor combo.
        /// CheckValidation refuses this value, so it acts only as a starting point until the user
        /// picks a real investor.
        /// </summary>
        private void ProcessRetainOfficeCode()
        {
            try
            {
                if (!CacheManager.CacheManager.IsInvestor && CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainOfficeCode)
                {
                    if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode == null)
                    {
                        CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode = CacheManager.CacheManager.UserContext.OfficeID;
                    }

                    if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode != null)
                    {
                        // A stub carrying only a UserCode lets the combo show the office code even
                        // when no investor record has that code.
                        EQInvesterDetails host = new EQInvesterDetails();
                        host.UserCode = CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode.Trim();
                        // The dictionary and the binding list are updated together and only when
                        // the key is new. This avoids a duplicate-key exception and keeps the two
                        // collections in step.
                        if (!CacheManager.CacheManager.InvestorDetails.ContainsKey(host.UserCode))
                        {
                            CacheManager.CacheManager.InvestorDetails.Add(host.UserCode, host);
                            CacheManager.CacheManager.InvestorDetailsBinding.Add(host);
                        }

                        this.cmbInvestor.EditValue = CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode;
                    }
                }
            }
            catch (Exception _Exception)
            {
                Log4FenbeNor.LogError(_Exception.ToString());
            }
        }

        /// <Summary>
        /// This method is used to set the default session settings which
        /// are earlier stored in the setting database for the 
        /// order entry with the user.
        /// </Summary>
        private void SetOEDefaultValues()
        {
            try
            {
                string _key = null;

                this.ProcessRetainOfficeCode();

                OESettingsDetails _defSetting;

                if (this.cmbExchange.EditValue != null && this.cmbProduct.EditValue != null)
                {
                    // Uses edit values, not display text: exchange value E and product value P
                    // give the key "E_P".
                    _key = this.cmbExchange.EditValue.ToString() + "_" + this.cmbProduct.EditValue.ToString();

                    if (CacheManager.CacheManager.ApplicationSettings.OEDefaultSettings.ContainsKey(_key))
                    {
                        _defSetting = CacheManager.CacheManager.ApplicationSettings.OEDefaultSettings[_key];

                        this.cmbPriceType.EditValue = _defSetting.PriceType;
                        this.cmbSegment.EditValue = _defSetting.Segment;
                    }
                    else
                    {
                        this.cmbPriceType.EditValue = this.cmbPriceType.Properties.GetDataSourceValue(this.cmbPriceType.Properties.ValueMember, 0);
                        this.cmbSegment.EditValue = this.cmbSegment.Properties.GetDataSourceValue(this.cmbSegment.Properties.ValueMember, 0);
                    }
                }
                else
                {
                    this.cmbPriceType.EditValue = this.cmbPriceType.Properties.GetDataSourceValue(this.cmbPriceType.Properties.ValueMember, 0);
                    this.cmbSegment.EditValue = this.cmbSegment.Properties.GetDataSourceValue(this.cmbSegment.Properties.ValueMember, 0);
                }

                InstrumentMaster _script = null;
                _script = this.cmbScript.GetSelectedDataRow() as InstrumentMaster;

                if (_script != null)
                {
                    // _key is still null when exchange or product had no value, and it is passed
                    // to SetLimits as it is.
                    this.txtQty.SetLimits(_key, _script.StockItemData.UniqueSymbol);
                }
            }
            catch (Exception _Exception)
            {
                Log4FenbeNor.LogError(_Exception.ToString());
            }
        }

        /// <summary>
        /// Gets the key to retrive the exchange/product/fill type/price type details.
        /// </summary>
        /// <returns></returns>
        private string GetExchangeProdPTypeKey()
        {
            return (this.cmbExchange.Text + "_" + this.cmbProduct.Text + "_" + this.cmbPriceType.Text).ToString();
        }

        /// <summary>
        /// Gets the Exchange_Product combination used as key for retrieving instrument mapping dataset.
        /// </summary>
        /// <returns></returns>
        private string GetExchangeProdKey()
        {
            if (this.cmbExchange.SelectedItem != null)
            {
                return (this.cmbExchange.SelectedItem.DisplayString + "_" + this.cmbProduct.Text).ToString();
            }
            return "";
        }

        /// <summary>
        /// Builds the same string as GetExchangeProdKey. BindControls uses it as the key for
        /// binding scripts.
        /// </summary>
        private string GetExchangeProdAPIKey()
        {
            if (this.cmbExchange.SelectedItem != null)
            {
                return (this.cmbExchange.SelectedItem.DisplayString + "_" + this.cmbProduct.Text).ToString();
            }
            return "";
        }

        /// <summary>
        /// With a product selected, BILL maps to "BL", ZBOND to "BD", CORPBOND to "BC", and any
        /// other product to "EQ". With no product selected, it returns an empty string.
        /// </summary>
        private string GetSecurityTypeKey()
        {
            if (this.cmbProduct.SelectedItem != null)
            {
                if (this.cmbProduct.Text.Equals("BILL"))
                {
                    return "BL";
                }
                else if (this.cmbProduct.Text.Equals("ZBOND"))
                {
                    return "BD";
                }
                else if (this.cmbProduct.Text.Equals("CORPBOND"))
                {
                    return "BC";
                }
                return "EQ";
            }
            return "";
        }

        private void CheckShortSell()
        {
            try
            {
                if (cmbExchange.EditValue != null)
                {
                    if (this.cmbExchange.EditValue.Equals("CSE-SL"))
                    {
                        this.layShortSell.HideToCustomization();
                    }
                    else if (this.cmbSegment.EditValue.Equals(GlobalConstants.SegmentType.DELIVERY.ToString()) && this.cmbBuySell.EditValue.Equals(GlobalConstants.OrderSide.SELL.ToString()))
                    {
                        this.layShortSell.RestoreFromCustomization(laySubmit, DevExpress.XtraLayout.Utils.InsertType.Left);
                    }
                    else
                    {
                        this.layShortSell.HideToCustomization();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Because the method is virtual, a derived control can replace this rule. With no script
        /// row it returns false and shows no message. A lot size of 0 accepts any quantity. For
        /// example, with lot 100, a quantity of 250 leaves a remainder of 50 and is refused, while
        /// 300 passes.
        /// </summary>
        public virtual bool IsValidQtyLot()
        {
            bool _valid = false;
            try
            {
                object _selectedRow = this.cmbScript.GetSelectedDataRow();
                InstrumentMaster _setInstrumnet = null;

                if (_selectedRow != null)
                {
                    _setInstrumnet = (InstrumentMaster)_selectedRow;
                }
                else
                {
                    return _valid;
                }

                if (_setInstrumnet.StockItemData.LotSize != 0)
                {
                    long _val = 0;
                    // A null quantity value throws here. The exception is logged and the result is
                    // false.
                    long.TryParse(this.txtQty.EditValue.ToString(), out _val);

                    // A quantity of 0 falls through and returns false without a message.
                    // CheckValidation has already rejected it before this point.
                    if (_val != 0)
                    {
                        if (_val % _setInstrumnet.StockItemData.LotSize != 0)
                        {
                            CacheManager.CacheManager.CustomMessageBox.Show(this, "Quantity is not in multiples of Lot size", "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.txtQty.Focus();
                            _valid = false;
                            return _valid;
                        }
                        else
                        {
                            _valid = true;
                            return _valid;
                        }
                    }
                }
                else
                {
                    _valid = true;
                }
            }
            catch (Exception _Exception)
            {
                Log4FenbeNor.LogError(_Exception.ToString());
            }
            return _valid;
        }

        /// <summary>
        /// Re-enables the identifying editors. Outside modify mode this also rebinds the lists and
        /// resets them to their first entries, and then script, price, quantity and investor are
        /// cleared. With IsModifyMode still true, the loaded combo values stay.
        /// </summary>
        public void AbortProcess()
        {
            this.ChangeControlState(true);
            this.cmbScript.EditValue = string.Empty;
            this.txtPrice.EditValue = string.Empty;
            this.txtQty.EditValue = string.Empty;
            this.cmbInvestor.EditValue = string.Empty;
        }

        /// <summary>
        /// When EnableAutoScript is on, selects the first element of the script source. A source of
        /// another type makes the cast null and the indexing throw. That exception, and any other,
        /// is swallowed.
        /// </summary>
        public void SetDefaultScript()
        {
            try
            {
                if (CacheManager.CacheManager.ApplicationSettings.EnableAutoScript)
                {
                    this.cmbScript.EditValue = (cmbScript.DataSource as ThreadSafeBindingList<StockInfo>)[0];
                }
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Detaching from the static ServerDataRecived event stops CacheManager from calling into,
        /// or holding on to, a disposed control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            CacheManager.CacheManager.ServerDataRecived -= new ServerDataRecivedCompleted(this.CacheManager_ServerDataRecived);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the editors and places each one in a layout cell with its caption above it.
        /// layShortSell starts among the hidden items. The captions set here are the fallbacks that
        /// ProcessResources replaces when translations exist. B/S starts as "BUY", the investor and
        /// script text is forced to upper case, and the validity date shows dd/MM/yyyy and does not
        /// accept an empty value.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BulkOrderEntry));
            this.layControl = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.dtValidityDate = new FenbeNor.BaseControls.Controls.TxDatePicker();
            this.cmbFillType = new FenbeNor.BaseControls.Controls.FillType(this.components);
            this.txtPrice = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.cmbBuySell = new FenbeNor.BaseControls.Controls.TxBuySellCombo();
            this.cmdSubmit = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.chkShorSell = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.cmbInvestor = new FenbeNor.BaseControls.Controls.InvestorCombo(this.components);
            this.txtTriggerPrice = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.txtQty = new FenbeNor.BaseControls.Controls.QuantityTextBox(this.components);
            this.lblInvestorName = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.cmbSegment = new FenbeNor.BaseControls.Controls.SegmentCombo(this.components);
            this.cmbPriceType = new FenbeNor.BaseControls.Controls.PriceType(this.components);
            this.cmbScript = new FenbeNor.BaseControls.Controls.ScriptCombo();
            this.cmbProduct = new FenbeNor.BaseControls.Controls.ProductCombo(this.components);
            this.cmbExchange = new FenbeNor.BaseControls.Controls.ExchangeCombo(this.components);
            this.layShortSell = new DevExpress.XtraLayout.LayoutControlItem();
            this.layMainGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layExchange = new DevExpress.XtraLayout.LayoutControlItem();
            this.layProduct = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySymbol = new DevExpress.XtraLayout.LayoutControlItem();
            this.layPriceType = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySegment = new DevExpress.XtraLayout.LayoutControlItem();
            this.layQty = new DevExpress.XtraLayout.LayoutControlItem();
            this.layTriggerPrice = new DevExpress.XtraLayout.LayoutControlItem();
            this.layInvestorId = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySubmit = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layBuySell = new DevExpress.XtraLayout.LayoutControlItem();
            this.layPrice = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciFillType = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciValidityDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layControl)).BeginInit();
            this.layControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtValidityDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtValidityDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFillType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBuySell.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShorSell.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTriggerPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPriceType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScript.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layShortSell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layMainGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExchange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySymbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPriceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySegment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layTriggerPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layInvestorId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySubmit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBuySell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFillType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciValidityDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // layControl
            // 
            this.layControl.AllowCustomizationMenu = false;
            this.layControl.Controls.Add(this.dtValidityDate);
            this.layControl.Controls.Add(this.cmbFillType);
            this.layControl.Controls.Add(this.txtPrice);
            this.layControl.Controls.Add(this.cmbBuySell);
            this.layControl.Controls.Add(this.cmdSubmit);
            this.layControl.Controls.Add(this.chkShorSell);
            this.layControl.Controls.Add(this.cmbInvestor);
            this.layControl.Controls.Add(this.txtTriggerPrice);
            this.layControl.Controls.Add(this.txtQty);
            this.layControl.Controls.Add(this.lblInvestorName);
            this.layControl.Controls.Add(this.cmbSegment);
            this.layControl.Controls.Add(this.cmbPriceType);
            this.layControl.Controls.Add(this.cmbScript);
            this.layControl.Controls.Add(this.cmbProduct);
            this.layControl.Controls.Add(this.cmbExchange);
            this.layControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layControl.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layShortSell});
            this.layControl.Location = new System.Drawing.Point(0, 0);
            this.layControl.Name = "layControl";
            this.layControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(576, 246, 250, 350);
            this.layControl.OptionsFocus.EnableAutoTabOrder = false;
            this.layControl.OptionsView.HighlightFocusedItem = true;
            this.layControl.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layControl.Root = this.layMainGroup;
            this.layControl.Size = new System.Drawing.Size(790, 101);
            this.layControl.TabIndex = 0;
            this.layControl.Text = "txLayoutControl1";
            // 
            // dtValidityDate
            // 
            this.dtValidityDate.EditValue = null;
            this.dtValidityDate.EnableAutoFocus = true;
            this.dtValidityDate.Location = new System.Drawing.Point(94, 58);
            this.dtValidityDate.Name = "dtValidityDate";
            this.dtValidityDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dtValidityDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtValidityDate.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dtValidityDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtValidityDate.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dtValidityDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtValidityDate.Size = new System.Drawing.Size(88, 20);
            this.dtValidityDate.StyleController = this.layControl;
            this.dtValidityDate.TabIndex = 7;
            // 
            // cmbFillType
            // 
            this.cmbFillType.EnableAutoFocus = true;
            this.cmbFillType.Location = new System.Drawing.Point(2, 58);
            this.cmbFillType.Name = "cmbFillType";
            this.cmbFillType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbFillType.Properties.NullText = "";
            this.cmbFillType.Size = new System.Drawing.Size(88, 20);
            this.cmbFillType.StyleController = this.layControl;
            this.cmbFillType.TabIndex = 6;
            // 
            // txtPrice
            // 
            this.txtPrice.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPrice.EnableAutoFocus = true;
            this.txtPrice.Location = new System.Drawing.Point(278, 58);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtPrice.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.txtPrice.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.txtPrice.Size = new System.Drawing.Size(88, 20);
            this.txtPrice.StyleController = this.layControl;
            this.txtPrice.TabIndex = 9;
            // 
            // cmbBuySell
            // 
            this.cmbBuySell.EditValue = "BUY";
            this.cmbBuySell.EnableAutoFocus = true;
            this.cmbBuySell.Location = new System.Drawing.Point(463, 18);
            this.cmbBuySell.Name = "cmbBuySell";
            this.cmbBuySell.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.cmbBuySell.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBuySell.Properties.DropDownRows = 2;
            this.cmbBuySell.Properties.NullText = "";
            this.cmbBuySell.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
            this.cmbBuySell.Properties.ShowFooter = false;
            this.cmbBuySell.Properties.ShowHeader = false;
            this.cmbBuySell.Size = new System.Drawing.Size(88, 20);
            this.cmbBuySell.StyleController = this.layControl;
            this.cmbBuySell.TabIndex = 3;
            // 
            // cmdSubmit
            // 
            this.cmdSubmit.Location = new System.Drawing.Point(631, 60);
            this.cmdSubmit.Name = "cmdSubmit";
            this.cmdSubmit.Size = new System.Drawing.Size(157, 22);
            this.cmdSubmit.StyleController = this.layControl;
            this.cmdSubmit.TabIndex = 12;
            this.cmdSubmit.Text = "&Submit";
            // 
            // chkShorSell
            // 
            this.chkShorSell.EnableAutoFocus = true;
            this.chkShorSell.Location = new System.Drawing.Point(620, 56);
            this.chkShorSell.Name = "chkShorSell";
            this.chkShorSell.Properties.Caption = "Short Sell";
            this.chkShorSell.Size = new System.Drawing.Size(90, 19);
            this.chkShorSell.StyleController = this.layControl;
            this.chkShorSell.TabIndex = 10;
            // 
            // cmbInvestor
            // 
            this.cmbInvestor.ActionObject = null;
            this.cmbInvestor.AllowNewInvestor = false;
            this.cmbInvestor.EnableAutoFocus = true;
            this.cmbInvestor.Location = new System.Drawing.Point(464, 58);
            this.cmbInvestor.Name = "cmbInvestor";
            this.cmbInvestor.Properties.AutoComplete = false;
            this.cmbInvestor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbInvestor.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbInvestor.Properties.NullText = "";
            this.cmbInvestor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbInvestor.Size = new System.Drawing.Size(153, 20);
            this.cmbInvestor.StyleController = this.layControl;
            this.cmbInvestor.TabIndex = 11;
            // 
            // txtTriggerPrice
            // 
            this.txtTriggerPrice.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTriggerPrice.EnableAutoFocus = true;
            this.txtTriggerPrice.Location = new System.Drawing.Point(370, 58);
            this.txtTriggerPrice.Name = "txtTriggerPrice";
            this.txtTriggerPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtTriggerPrice.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.txtTriggerPrice.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.txtTriggerPrice.Size = new System.Drawing.Size(90, 20);
            this.txtTriggerPrice.StyleController = this.layControl;
            this.txtTriggerPrice.TabIndex = 10;
            // 
            // txtQty
            // 
            this.txtQty.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtQty.EnableAutoFocus = true;
            this.txtQty.Location = new System.Drawing.Point(186, 58);
            this.txtQty.Name = "txtQty";
            this.txtQty.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtQty.Properties.MaxLength = 10;
            this.txtQty.Properties.MaxValue = new decimal(new int[] {
            1410065407,
            0,
            0,
            0});
            this.txtQty.Size = new System.Drawing.Size(88, 20);
            this.txtQty.StyleController = this.layControl;
            this.txtQty.TabIndex = 8;
            // 
            // lblInvestorName
            // 
            this.lblInvestorName.Location = new System.Drawing.Point(544, 86);
            this.lblInvestorName.Name = "lblInvestorName";
            this.lblInvestorName.Size = new System.Drawing.Size(71, 13);
            this.lblInvestorName.StyleController = this.layControl;
            this.lblInvestorName.TabIndex = 18;
            this.lblInvestorName.Text = "Investor Name";
            // 
            // cmbSegment
            // 
            this.cmbSegment.EnableAutoFocus = true;
            this.cmbSegment.Location = new System.Drawing.Point(661, 18);
            this.cmbSegment.Name = "cmbSegment";
            this.cmbSegment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSegment.Properties.NullText = "";
            this.cmbSegment.Size = new System.Drawing.Size(127, 20);
            this.cmbSegment.StyleController = this.layControl;
            this.cmbSegment.TabIndex = 5;
            // 
            // cmbPriceType
            // 
            this.cmbPriceType.EnableAutoFocus = true;
            this.cmbPriceType.Location = new System.Drawing.Point(555, 18);
            this.cmbPriceType.Name = "cmbPriceType";
            this.cmbPriceType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPriceType.Properties.NullText = "";
            this.cmbPriceType.Size = new System.Drawing.Size(102, 20);
            this.cmbPriceType.StyleController = this.layControl;
            this.cmbPriceType.TabIndex = 4;
            // 
            // cmbScript
            // 
            this.cmbScript.EnableAutoFocus = true;
            this.cmbScript.Exchange = null;
            this.cmbScript.Location = new System.Drawing.Point(186, 18);
            this.cmbScript.Name = "cmbScript";
            this.cmbScript.Properties.AutoComplete = false;
            this.cmbScript.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbScript.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbScript.Properties.NullText = "";
            this.cmbScript.Properties.PopupFormSize = new System.Drawing.Size(272, 20);
            this.cmbScript.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbScript.Size = new System.Drawing.Size(273, 20);
            this.cmbScript.StyleController = this.layControl;
            this.cmbScript.TabIndex = 2;
            // 
            // cmbProduct
            // 
            this.cmbProduct.EnableAutoFocus = true;
            this.cmbProduct.Location = new System.Drawing.Point(94, 18);
            this.cmbProduct.Name = "cmbProduct";
            this.cmbProduct.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbProduct.Properties.NullText = "";
            this.cmbProduct.Size = new System.Drawing.Size(88, 20);
            this.cmbProduct.StyleController = this.layControl;
            this.cmbProduct.TabIndex = 1;
            // 
            // cmbExchange
            // 
            this.cmbExchange.EnableAutoFocus = true;
            this.cmbExchange.Location = new System.Drawing.Point(2, 18);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbExchange.Properties.NullText = "";
            this.cmbExchange.Size = new System.Drawing.Size(88, 20);
            this.cmbExchange.StyleController = this.layControl;
            this.cmbExchange.TabIndex = 0;
            // 
            // layShortSell
            // 
            this.layShortSell.Control = this.chkShorSell;
            this.layShortSell.CustomizationFormText = "layoutControlItem2";
            this.layShortSell.Location = new System.Drawing.Point(618, 54);
            this.layShortSell.MaxSize = new System.Drawing.Size(94, 23);
            this.layShortSell.MinSize = new System.Drawing.Size(94, 23);
            this.layShortSell.Name = "layShortSell";
            this.layShortSell.Size = new System.Drawing.Size(94, 26);
            this.layShortSell.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layShortSell.Text = "layShortSell";
            this.layShortSell.TextSize = new System.Drawing.Size(0, 0);
            this.layShortSell.TextToControlDistance = 0;
            this.layShortSell.TextVisible = false;
            // 
            // layMainGroup
            // 
            this.layMainGroup.CustomizationFormText = "layMainGroup";
            this.layMainGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layMainGroup.GroupBordersVisible = false;
            this.layMainGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layExchange,
            this.layProduct,
            this.laySymbol,
            this.layPriceType,
            this.laySegment,
            this.layQty,
            this.layTriggerPrice,
            this.layInvestorId,
            this.laySubmit,
            this.emptySpaceItem1,
            this.layoutControlItem3,
            this.emptySpaceItem2,
            this.layBuySell,
            this.layPrice,
            this.emptySpaceItem3,
            this.lciFillType,
            this.lciValidityDate,
            this.emptySpaceItem4});
            this.layMainGroup.Location = new System.Drawing.Point(0, 0);
            this.layMainGroup.Name = "Root";
            this.layMainGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layMainGroup.Size = new System.Drawing.Size(790, 101);
            this.layMainGroup.Text = "Root";
            this.layMainGroup.TextVisible = false;
            // 
            // layExchange
            // 
            this.layExchange.Control = this.cmbExchange;
            this.layExchange.CustomizationFormText = "Exchange";
            this.layExchange.Location = new System.Drawing.Point(0, 0);
            this.layExchange.MinSize = new System.Drawing.Size(90, 40);
            this.layExchange.Name = "layExchange";
            this.layExchange.Size = new System.Drawing.Size(92, 40);
            this.layExchange.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layExchange.Text = "Exchange";
            this.layExchange.TextLocation = DevExpress.Utils.Locations.Top;
            this.layExchange.TextSize = new System.Drawing.Size(86, 13);
            // 
            // layProduct
            // 
            this.layProduct.Control = this.cmbProduct;
            this.layProduct.CustomizationFormText = "Product";
            this.layProduct.Location = new System.Drawing.Point(92, 0);
            this.layProduct.MinSize = new System.Drawing.Size(90, 40);
            this.layProduct.Name = "layProduct";
            this.layProduct.Size = new System.Drawing.Size(92, 40);
            this.layProduct.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layProduct.Text = "Product";
            this.layProduct.TextLocation = DevExpress.Utils.Locations.Top;
            this.layProduct.TextSize = new System.Drawing.Size(86, 13);
            // 
            // laySymbol
            // 
            this.laySymbol.Control = this.cmbScript;
            this.laySymbol.CustomizationFormText = "Symbol";
            this.laySymbol.Location = new System.Drawing.Point(184, 0);
            this.laySymbol.MinSize = new System.Drawing.Size(90, 40);
            this.laySymbol.Name = "laySymbol";
            this.laySymbol.Size = new System.Drawing.Size(277, 40);
            this.laySymbol.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.laySymbol.Text = "Symbol";
            this.laySymbol.TextLocation = DevExpress.Utils.Locations.Top;
            this.laySymbol.TextSize = new System.Drawing.Size(86, 13);
            // 
            // layPriceType
            // 
            this.layPriceType.Control = this.cmbPriceType;
            this.layPriceType.CustomizationFormText = "Price Type";
            this.layPriceType.Location = new System.Drawing.Point(553, 0);
            this.layPriceType.MinSize = new System.Drawing.Size(90, 40);
            this.layPriceType.Name = "layPriceType";
            this.layPriceType.Size = new System.Drawing.Size(106, 40);
            this.layPriceType.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layPriceType.Text = "Price Type";
            this.layPriceType.TextLocation = DevExpress.Utils.Locations.Top;
            this.layPriceType.TextSize = new System.Drawing.Size(86, 13);
            // 
            // laySegment
            // 
            this.laySegment.Control = this.cmbSegment;
            this.laySegment.CustomizationFormText = "Segment";
            this.laySegment.Location = new System.Drawing.Point(659, 0);
            this.laySegment.MinSize = new System.Drawing.Size(90, 40);
            this.laySegment.Name = "laySegment";
            this.laySegment.Size = new System.Drawing.Size(131, 40);
            this.laySegment.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.laySegment.Text = "Segment";
            this.laySegment.TextLocation = DevExpress.Utils.Locations.Top;
            this.laySegment.TextSize = new System.Drawing.Size(86, 13);
            // 
            // layQty
            // 
            this.layQty.Control = this.txtQty;
            this.layQty.CustomizationFormText = "Qty";
            this.layQty.Location = new System.Drawing.Point(184, 40);
            this.layQty.MinSize = new System.Drawing.Size(90, 40);
            this.layQty.Name = "layQty";
            this.layQty.Size = new System.Drawing.Size(92, 44);
            this.layQty.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layQty.Text = "Qty";
            this.layQty.TextLocation = DevExpress.Utils.Locations.Top;
            this.layQty.TextSize = new System.Drawing.Size(86, 13);
            // 
            // layTriggerPrice
            // 
            this.layTriggerPrice.Control = this.txtTriggerPrice;
            this.layTriggerPrice.CustomizationFormText = "Trigger Price";
            this.layTriggerPrice.Location = new System.Drawing.Point(368, 40);
            this.layTriggerPrice.MinSize = new System.Drawing.Size(90, 40);
            this.layTriggerPrice.Name = "layTriggerPrice";
            this.layTriggerPrice.Size = new System.Drawing.Size(94, 44);
            this.layTriggerPrice.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layTriggerPrice.Text = "Trigger Price";
            this.layTriggerPrice.TextLocation = DevExpress.Utils.Locations.Top;
            this.layTriggerPrice.TextSize = new System.Drawing.Size(86, 13);
            // 
            // layInvestorId
            // 
            this.layInvestorId.Control = this.cmbInvestor;
            this.layInvestorId.CustomizationFormText = "Investor ID";
            this.layInvestorId.Location = new System.Drawing.Point(462, 40);
            this.layInvestorId.MinSize = new System.Drawing.Size(90, 40);
            this.layInvestorId.Name = "layInvestorId";
            this.layInvestorId.Size = new System.Drawing.Size(157, 44);
            this.layInvestorId.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layInvestorId.Text = "Investor ID/Name";
            this.layInvestorId.TextLocation = DevExpress.Utils.Locations.Top;
            this.layInvestorId.TextSize = new System.Drawing.Size(86, 13);
            // 
            // laySubmit
            // 
            this.laySubmit.Control = this.cmdSubmit;
            this.laySubmit.CustomizationFormText = "Submit";
            this.laySubmit.Location = new System.Drawing.Point(629, 58);
            this.laySubmit.MinSize = new System.Drawing.Size(54, 26);
            this.laySubmit.Name = "laySubmit";
            this.laySubmit.Size = new System.Drawing.Size(161, 26);
            this.laySubmit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.laySubmit.Text = "Submit";
            this.laySubmit.TextSize = new System.Drawing.Size(0, 0);
            this.laySubmit.TextToControlDistance = 0;
            this.laySubmit.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 84);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(542, 17);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.lblInvestorName;
            this.layoutControlItem3.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItem3.CustomizationFormText = "Investor Name";
            this.layoutControlItem3.Location = new System.Drawing.Point(542, 84);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(75, 17);
            this.layoutControlItem3.Text = "Investor Name";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(617, 84);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(173, 17);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layBuySell
            // 
            this.layBuySell.Control = this.cmbBuySell;
            this.layBuySell.CustomizationFormText = "B/S";
            this.layBuySell.Location = new System.Drawing.Point(461, 0);
            this.layBuySell.MinSize = new System.Drawing.Size(90, 40);
            this.layBuySell.Name = "layBuySell";
            this.layBuySell.Size = new System.Drawing.Size(92, 40);
            this.layBuySell.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layBuySell.Text = "B/S";
            this.layBuySell.TextLocation = DevExpress.Utils.Locations.Top;
            this.layBuySell.TextSize = new System.Drawing.Size(86, 13);
            // 
            // layPrice
            // 
            this.layPrice.Control = this.txtPrice;
            this.layPrice.CustomizationFormText = "Price";
            this.layPrice.Location = new System.Drawing.Point(276, 40);
            this.layPrice.MinSize = new System.Drawing.Size(90, 40);
            this.layPrice.Name = "layPrice";
            this.layPrice.Size = new System.Drawing.Size(92, 44);
            this.layPrice.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layPrice.Text = "Price";
            this.layPrice.TextLocation = DevExpress.Utils.Locations.Top;
            this.layPrice.TextSize = new System.Drawing.Size(86, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(619, 40);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(0, 18);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(10, 18);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(171, 18);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciFillType
            // 
            this.lciFillType.Control = this.cmbFillType;
            this.lciFillType.CustomizationFormText = "Fill Type";
            this.lciFillType.Location = new System.Drawing.Point(0, 40);
            this.lciFillType.MinSize = new System.Drawing.Size(90, 40);
            this.lciFillType.Name = "lciFillType";
            this.lciFillType.Size = new System.Drawing.Size(92, 44);
            this.lciFillType.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciFillType.Text = "Fill Type";
            this.lciFillType.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciFillType.TextSize = new System.Drawing.Size(86, 13);
            // 
            // lciValidityDate
            // 
            this.lciValidityDate.Control = this.dtValidityDate;
            this.lciValidityDate.CustomizationFormText = "Validity Date";
            this.lciValidityDate.Location = new System.Drawing.Point(92, 40);
            this.lciValidityDate.MinSize = new System.Drawing.Size(90, 40);
            this.lciValidityDate.Name = "lciValidityDate";
            this.lciValidityDate.Size = new System.Drawing.Size(92, 44);
            this.lciValidityDate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciValidityDate.Text = "Validity Date";
            this.lciValidityDate.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciValidityDate.TextSize = new System.Drawing.Size(86, 13);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(619, 58);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(10, 26);
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // BulkOrderEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layControl);
            this.Name = "BulkOrderEntry";
            this.Size = new System.Drawing.Size(790, 101);
            ((System.ComponentModel.ISupportInitialize)(this.layControl)).EndInit();
            this.layControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtValidityDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtValidityDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFillType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBuySell.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShorSell.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTriggerPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPriceType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScript.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layShortSell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layMainGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExchange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySymbol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPriceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySegment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layTriggerPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layInvestorId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySubmit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBuySell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFillType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciValidityDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Owns the components created with this container, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Hosts every editor. Its HiddenItems holds layShortSell until the item is restored from
        /// customization.
        /// </summary>
        private FenbeNor.BaseControls.Controls.TxLayoutControl layControl;
        private DevExpress.XtraLayout.LayoutControlGroup layMainGroup;
        private FenbeNor.BaseControls.Controls.ExchangeCombo cmbExchange;
        private DevExpress.XtraLayout.LayoutControlItem layExchange;
        /// <summary>
        /// Its selected row is the InstrumentMaster that drives the price formats, limits,
        /// validation and order symbols.
        /// </summary>
        private FenbeNor.BaseControls.Controls.ScriptCombo cmbScript;
        private FenbeNor.BaseControls.Controls.ProductCombo cmbProduct;
        private DevExpress.XtraLayout.LayoutControlItem layProduct;
        private DevExpress.XtraLayout.LayoutControlItem laySymbol;
        private FenbeNor.BaseControls.Controls.PriceType cmbPriceType;
        private DevExpress.XtraLayout.LayoutControlItem layPriceType;
        private FenbeNor.BaseControls.Controls.SegmentCombo cmbSegment;
        private DevExpress.XtraLayout.LayoutControlItem laySegment;
        private FenbeNor.BaseControls.Controls.QuantityTextBox txtQty;
        private DevExpress.XtraLayout.LayoutControlItem layQty;
        private FenbeNor.BaseControls.Controls.PriceTextBox txtTriggerPrice;
        private DevExpress.XtraLayout.LayoutControlItem layTriggerPrice;
        private FenbeNor.BaseControls.Controls.InvestorCombo cmbInvestor;
        private DevExpress.XtraLayout.LayoutControlItem layInvestorId;
        /// <summary>
        /// Read by PopulateObjectData even while its layout item is hidden. When ticked, the order
        /// side becomes SHORTSELL.
        /// </summary>
        private FenbeNor.BaseControls.Controls.CheckBox chkShorSell;
        private DevExpress.XtraLayout.LayoutControlItem layShortSell;
        private FenbeNor.BaseControls.Controls.CommandButton cmdSubmit;
        private DevExpress.XtraLayout.LayoutControlItem laySubmit;
        /// <summary>
        /// Shows the selected investor's display value, cut to 75 characters, with the full text in
        /// its tooltip.
        /// </summary>
        private FenbeNor.BaseControls.Controls.Label lblInvestorName;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private FenbeNor.BaseControls.Controls.TxBuySellCombo cmbBuySell;
        private DevExpress.XtraLayout.LayoutControlItem layBuySell;
        private FenbeNor.BaseControls.Controls.PriceTextBox txtPrice;
        private DevExpress.XtraLayout.LayoutControlItem layPrice;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        /// <summary>
        /// Rebound whenever the price type or segment changes. Its display string "GTD" enables the
        /// validity date.
        /// </summary>
        private FenbeNor.BaseControls.Controls.FillType cmbFillType;
        private DevExpress.XtraLayout.LayoutControlItem lciFillType;
        /// <summary>
        /// Enabled only for GTD. Its date becomes the order's yyyyMMdd ExpiryDate while it is
        /// enabled and visible.
        /// </summary>
        private FenbeNor.BaseControls.Controls.TxDatePicker dtValidityDate;
        private DevExpress.XtraLayout.LayoutControlItem lciValidityDate;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
    }
}
