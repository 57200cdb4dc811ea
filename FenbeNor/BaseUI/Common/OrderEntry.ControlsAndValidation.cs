/*
 * Part of the order-entry user control: it fills the dependent combos, validates the form, builds
 * an order object from the form, and lets callers hide layout items or swap controls. A change of
 * exchange, product, segment or fill type rebinds the combos that depend on it, and each combo's
 * lookup key is built from the texts of the combos above it. CheckValidations parses the text
 * boxes into numeric fields of the class and stops at the first failed rule.
 * PopulateTransactionObjectData merges the form values with the cached order-modify selection into
 * m_Orders. Errors in these methods are logged, not thrown.
 */
using System;
using System.Windows.Forms;
using FenbeNor.ObjectFactory;

namespace FenbeNor.BaseUI.Common
{
    public partial class OrderEntry : DevExpress.XtraEditors.XtraUserControl, FenbeNor.Interfaces.IOrderEntry
    {
        /// <summary>
        /// Builds a new m_Orders from the form controls and from
        /// CacheManager.OrderModifySelectedItem, and returns true only when every field was
        /// assigned. It returns false when no symbol row is selected, and also when any step
        /// throws, such as a parse of an unparseable price. The exception is logged, and m_Orders
        /// keeps whatever was set before the failure. Callers must check the result before using
        /// m_Orders.
        /// </summary>
        private bool PopulateTransactionObjectData()
        {
            bool tranDataStatus = false;

            try
            {
                // m_Orders is replaced before the symbol check, so after an early false return it
                // holds a new object with none of the fields below set.
                m_Orders = new ObjectFactory.Transactional.Orders();

                if (m_Orders != null)
                {
                    // The selected row must be an InstrumentMaster for the cast below. A row of
                    // any other type throws, which is caught and logged, and the method returns
                    // false.
                    object drv = cmbScript.GetSelectedDataRow();
                    InstrumentMaster ssd = null;

                    if (drv != null)
                    {
                        ssd = (ObjectFactory.InstrumentMaster)drv;
                    }
                    else
                    {
                        return tranDataStatus;
                    }



                    // Identity fields come from the cached order-modify selection rather than from
                    // the form. That selection must be set before this runs, or the property reads
                    // throw and the method returns false.
                    m_Orders.ExDestination = CacheManager.CacheManager.OrderModifySelectedItem.ExDestination;
                    m_Orders.OrderID = CacheManager.CacheManager.OrderModifySelectedItem.OrderID.Trim();
                    m_Orders.OriginalOrderID = "OrigClOrdId";
                    m_Orders.ClientOrderID = "Test";
                    m_Orders.ClientID = CacheManager.CacheManager.OrderModifySelectedItem.ClientID;
                    m_Orders.NoOfOrderLegs = 0;
                    m_Orders.OrderLegNo = 0;
                    m_Orders.Symbol = "";
                    m_Orders.CashMargin = cmbSegment.SelectedItem.DisplayString;
                    m_Orders.OrderType = cmbPriceType.SelectedItem.DisplayString; ;
                    m_Orders.Side = Side;
                    m_Orders.Price = Convert.ToDouble(txtPrice.EditValue.ToString());
                    // The trigger price is sent only while its box is both enabled and visible. In
                    // every other case StopPrice is 0, even if the box still holds a value.
                    if (txtTriggerPrice.Enabled && txtTriggerPrice.Visible)
                    {
                        m_Orders.StopPrice = CacheManager.CacheManager.GetDoubleValue(txtTriggerPrice.EditValue.ToString());
                    }
                    else
                    {
                        m_Orders.StopPrice = 0;
                    }
                    m_Orders.MktProtectionPercent = CacheManager.CacheManager.GetLongValue(txtProtectPercent.EditValue.ToString());
                    m_Orders.OrderQty = CacheManager.CacheManager.GetLongValue(txtQty.EditValue.ToString());
                    m_Orders.RemainingQty = CacheManager.CacheManager.OrderModifySelectedItem.RemainingQty;
                    m_Orders.CummulativeQty = CacheManager.CacheManager.OrderModifySelectedItem.CummulativeQty;
                    m_Orders.ExecutedQty = CacheManager.CacheManager.OrderModifySelectedItem.ExecutedQty;
                    m_Orders.MaxFloor = CacheManager.CacheManager.GetLongValue(txtDisscQty.EditValue.ToString());
                    m_Orders.MinQty = 0;
                    m_Orders.ExecInst = "";
                    m_Orders.OrderCapacity = "I";
                    m_Orders.TimeInForce = cmbFillType.SelectedItem.DisplayString;
                    string ExpDt = null;
                    // ExpiryDate is an eight-digit year-month-day number made by formatting a date
                    // as yyyyMMdd and parsing that text as a long. Today's date is used when the
                    // validity picker is disabled or hidden.
                    if (dtValidityDate.Enabled && dtValidityDate.Visible)
                    {
                        ExpDt = DateTime.Parse(dtValidityDate.EditValue.ToString()).ToString("yyyyMMdd");
                        m_Orders.ExpiryDate = long.Parse(ExpDt);
                    }
                    else
                    {
                        ExpDt = DateTime.Parse(DateTime.Now.ToString()).ToString("yyyyMMdd");
                        m_Orders.ExpiryDate = long.Parse(ExpDt);
                    }
                    m_Orders.ApplicationType = CacheManager.CacheManager.ApplicationSettings.ApplicationType;
                    m_Orders.PriceViolateOverrideFlag = "N";
                    // ExpDt is reset to today here, since it may hold the validity date.
                    ExpDt = DateTime.Parse(DateTime.Now.ToString()).ToString("yyyyMMdd");
                    m_Orders.TransactionDate = long.Parse(ExpDt);
                    m_Orders.TransactionTime = 0;
                    // The product uses the item's APIValue, while segment, price type and fill
                    // type above send their DisplayString.
                    m_Orders.Product = cmbProduct.SelectedItem.APIValue;
                    m_Orders.IsSpreadContract = ssd.StockItemData.IsSpreadContract;
                    m_Orders.IsCurrency = ssd.StockItemData.IsCurrency;
                    m_Orders.DisplaySymbol = CacheManager.CacheManager.OrderModifySelectedItem.ExchangeSymbol;
                    // Symbol was set to an empty string earlier and is overwritten here with the
                    // instrument's API symbol.
                    m_Orders.Symbol = ssd.StockItemData.UniqueSymbolAPI;
                    m_Orders.UniqueSymbol = ssd.StockItemData.UniqueSymbol;

                    tranDataStatus = true;
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }

            return tranDataStatus;
        }

        /// <summary>
        /// Rebinds the combos in dependency order. Product is bound first because the symbol,
        /// price-type and segment keys read cmbProduct.Text. Price type is bound before fill type
        /// because the fill-type key includes cmbPriceType.Text. The exchange list is rebound only
        /// when asked, and the product list is left alone while bOverrideProdBind is set.
        /// </summary>
        private void BindControls(bool BindExchange = false)
        {
            if (BindExchange)
            {
                cmbExchange.BindControl();
            }

            if (!bOverrideProdBind)
            {
                cmbProduct.BindControl(cmbExchange.Text, false);
            }
            // The symbol list is keyed by exchange and product. The two extra arguments are passed
            // through to the script combo unchanged.
            cmbScript.BindControl(GetExchangeProdAPIKey(), "A", "NR");
            cmbPriceType.BindControl(GetExchangeProdKey());
            cmbSegment.BindControl(GetExchangeProdKey());
            cmbFillType.BindControl(GetExchangeProdPTypeKey());
        }

        /// <summary>
        /// Returns the exchange's display string and the product text joined by an underscore, for
        /// example "X_EQUITY". It returns an empty string when no exchange item is selected.
        /// </summary>
        private string GetExchangeProdAPIKey()
        {
            string returnValue = "";

            if (cmbExchange.SelectedItem != null)
            {
                returnValue = (cmbExchange.SelectedItem.DisplayString + "_" + cmbProduct.Text).ToString();
            }

            return returnValue;
        }

        /// <summary>
        /// Builds the same exchange_product key as GetExchangeProdAPIKey, with the same empty
        /// result when no exchange is selected. The price-type and segment combos bind with it.
        /// </summary>
        private string GetExchangeProdKey()
        {
            string returnValue = "";

            if (cmbExchange.SelectedItem != null)
            {
                returnValue = (cmbExchange.SelectedItem.DisplayString + "_" + cmbProduct.Text).ToString();
            }

            return returnValue;
        }

        /// <summary>
        /// Joins the exchange, product and price-type texts with underscores, for example
        /// "X_EQUITY_LIMIT". It has no null check: blank combos give keys such as "__".
        /// </summary>
        private string GetExchangeProdPTypeKey()
        {
            return (cmbExchange.Text + "_" + cmbProduct.Text + "_" + cmbPriceType.Text).ToString();
        }

        /// <summary>
        /// Resets the entry fields after an order, while keeping the symbol and investor when the
        /// retain settings ask for it. Any exception is logged and the remaining resets are
        /// skipped.
        /// </summary>
        private void ClearFields()
        {
            try
            {
                txtPrice.EditValue = 0;
                txtDisscQty.EditValue = 0;
                txtProtectPercent.EditValue = 0;

                // The default quantity is taken from the symbol that is still selected, because
                // the symbol may only be cleared further down.
                InstrumentMaster ssd = cmbScript.GetSelectedDataRow() as InstrumentMaster;
                if (ssd != null)
                {
                    // For a non-equity product the quantity is lot size times the configured lot
                    // count. For example, a lot size of 50 with DerivativeOrderLot 2 gives 100.
                    // The equity branch assigns a string instead of a number.
                    if (ssd.StockItemData.Product == "EQUITY")
                    {
                        if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainEQOrderQty)
                        {
                            txtQty.EditValue = CacheManager.CacheManager.RetainedQty;
                        }
                        else
                        {
                            txtQty.EditValue = CacheManager.CacheManager.ApplicationSettings.LotsAndQtys.EquityOrderQty.ToString();
                        }
                    }
                    else
                    {
                        txtQty.EditValue = ssd.StockItemData.LotSize * CacheManager.CacheManager.ApplicationSettings.LotsAndQtys.DerivativeOrderLot;
                    }
                }

                txtTriggerPrice.EditValue = 0;
                // Clearing the cached transaction-book selection unlinks the form from any row
                // picked earlier.
                CacheManager.CacheManager.TransactionBookSelectedItem = null;

                oechkShortSell.CheckState = CheckState.Unchecked;
                if (!CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainSymbol)
                {
                    cmbScript.EditValue = null;
                }
                CacheManager.CacheManager.ProcessRetainInvesterCode(cmbInvestor);
                // Focus moves to the symbol box only when it can accept focus.
                if (cmbScript.Enabled && cmbScript.Visible)
                {
                    cmbScript.Focus();
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }


        }
        #region Public Properties
        /// <summary>
        /// Each property below exposes one of the form's controls to callers and subclasses. A
        /// setter replaces the field that the validation and order-building code read, so those
        /// methods then use the new control.
        /// </summary>
        public virtual FenbeNor.BaseControls.Controls.PriceType PriceTypeCombo
        {
            get { return cmbPriceType; }
            set { cmbPriceType = value; }
        }

        public virtual FenbeNor.BaseControls.Controls.QuantityTextBox ProtectTextBox
        {
            get { return this.txtProtectPercent; }
            set { this.txtProtectPercent = value; }
        }

        public virtual FenbeNor.BaseControls.Controls.ExchangeCombo ExchangeCombo
        {
            get { return cmbExchange; }
            set { this.cmbExchange = value; }
        }

        public virtual FenbeNor.BaseControls.Controls.ProductCombo ProductCombo
        {
            get { return cmbProduct; }
            set { this.cmbProduct = value; }
        }

        public virtual FenbeNor.BaseControls.Controls.CheckBox ShortSellChkBox
        {
            get { return this.oechkShortSell; }
            set { this.oechkShortSell = value; }
        }

        public virtual FenbeNor.BaseControls.Controls.PriceTextBox TextBoxprice
        {
            get { return this.txtPrice; }
            set { this.txtPrice = value; }
        }

        public virtual FenbeNor.BaseControls.Controls.CommandButton BuyOrderBtn
        {
            get { return this.btnPlaceOrder; }
            set { this.btnPlaceOrder = value; }
        }

        public virtual FenbeNor.BaseControls.Controls.SegmentCombo SegmentCombo
        {
            get { return this.cmbSegment; }
            set { this.cmbSegment = value; }
        }

        public virtual FenbeNor.BaseControls.Controls.QuantityTextBox TextBoxQty
        {
            get { return this.txtQty; }
            set { this.txtQty = value; }
        }

        public virtual FenbeNor.BaseControls.Controls.QuantityTextBox TextBoxDiscQty
        {
            get { return this.txtDisscQty; }
            set { this.txtDisscQty = value; }
        }

        public virtual FenbeNor.BaseControls.Controls.PriceTextBox TextBoxTrigPrice
        {
            get { return this.txtTriggerPrice; }
            set { this.txtTriggerPrice = value; }
        }

        public virtual FenbeNor.BaseControls.Controls.FillType FillTypeCombo
        {
            get { return this.cmbFillType; }
            set { this.cmbFillType = value; }
        }

        public virtual FenbeNor.BaseControls.Controls.InvestorCombo InvestorComboBox
        {
            get { return this.cmbInvestor; }
            set { this.cmbInvestor = value; }
        }

        public virtual FenbeNor.BaseControls.Controls.ScriptCombo ScriptComboBox
        {
            get { return this.cmbScript; }
            set { this.cmbScript = value; }
        }

        public virtual FenbeNor.BaseControls.Controls.TxDatePicker DateValidityCtl
        {
            get { return this.dtValidityDate; }
            set { this.dtValidityDate = value; }
        }

        public virtual FenbeNor.BaseControls.Controls.CustodianCombo SettlorCombo
        {
            get { return this.cmbSettlorID; }
            set { this.cmbSettlorID = value; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Checks the form in a fixed order: the six selection combos, quantity and lot, price,
        /// trigger price, disclosed quantity, protection percent, then investor. The first rule
        /// that fails shows its message, focuses the offending control and returns false. The texts
        /// come from the m_ fields and fall back to built-in English only when a field is null.
        /// Texts split on '~' carry the message and then the caption. An exception is logged and
        /// the method returns false.
        /// </summary>
        public virtual bool CheckValidations()
        {
            bool returnValue = false;

            // TryParse sets its out value to 0 when the text does not parse, so non-numeric input
            // fails the "<= 0" checks below. A null EditValue leaves the field's earlier value in
            // place, but the quantity then reads 0.
            if ((txtPrice.EditValue != null))
            {
                Double.TryParse(txtPrice.EditValue.ToString(), out dblprice);
            }

            if ((txtTriggerPrice.EditValue != null))
            {
                Double.TryParse(txtTriggerPrice.EditValue.ToString(), out dbltrigprice);
            }

            // Only the quantity is reset to 0 before parsing, so a null quantity box reads as 0
            // and fails the quantity rule.
            IntQty = 0;
            if ((txtQty.EditValue != null))
            {
                Int32.TryParse(txtQty.EditValue.ToString(), out IntQty);
            }

            if (txtDisscQty.EditValue != null)
            {
                Int32.TryParse(txtDisscQty.EditValue.ToString(), out Intdisscqty);
            }

            // IntPrice is filled by Double.TryParse from the same text as dblprice. The price
            // rules below use IntPrice, while the trigger rules use dblprice.
            if ((txtPrice.EditValue != null))
            {
                Double.TryParse(txtPrice.EditValue.ToString(), out IntPrice);
            }

            if ((txtProtectPercent.EditValue != null))
            {
                Int32.TryParse(txtProtectPercent.EditValue.ToString(), out IntPriceProtect);
            }

            if ((txtDisscQty.EditValue != null))
            {
                Int32.TryParse(txtDisscQty.EditValue.ToString(), out DiscQty);
            }

            ExchangeProductInfo md = null;
            // The minimum disclosed-quantity percent is read from the system-info cache under the
            // key exchange_productAPIValue. When either combo has no selection or the key is not
            // found, lDisscQty keeps its earlier value.
            if (cmbExchange.SelectedItem != null && cmbProduct.SelectedItem != null)
            {
                string ExchangeProduct = cmbExchange.SelectedItem.DisplayString + "_" + cmbProduct.SelectedItem.APIValue;
                md = CacheManager.CacheManager.ApplicationCache.GetSysInfoCache(ExchangeProduct);
            }
            if (md != null)
            {
                lDisscQty = md.MinDiscloseQtyPercent;
            }
            md = null;
            string[] str = null;
            try
            {
                if (cmbExchange.Text == "")
                {
                    if (m_ValidExchange == null)
                        m_ValidExchange = "Select the valid exchange~Order Entry";
                    str = m_ValidExchange.Split('~');
                    CacheManager.CacheManager.CustomMessageBox.Show(this, str[0], str[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbExchange.Focus();
                    return returnValue;
                }

                if (cmbProduct.Text == "")
                {
                    if (m_ValidProduct == null)
                        m_ValidProduct = "Select the valid product~Order Entry";
                    str = m_ValidProduct.Split('~');
                    CacheManager.CacheManager.CustomMessageBox.Show(this, str[0], str[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbProduct.Focus();
                    return returnValue;
                }

                if (cmbScript.Text == "")
                {
                    if (m_ValidSym == null)
                        m_ValidSym = "Select the valid symbol~Order Entry";
                    str = m_ValidSym.Split('~');
                    CacheManager.CacheManager.CustomMessageBox.Show(this, str[0], str[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbScript.Focus();
                    return returnValue;
                }

                if (cmbPriceType.Text == "")
                {
                    if (m_ValidPriceType == null)
                        m_ValidPriceType = "Select the valid price type~Order Entry";
                    str = m_ValidPriceType.Split('~');
                    CacheManager.CacheManager.CustomMessageBox.Show(this, str[0], str[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbPriceType.Focus();
                    return returnValue;
                }

                if (cmbSegment.Text == "")
                {
                    if (m_ValidSegment == null)
                        m_ValidSegment = "Select the valid segment~Order Entry";
                    str = m_ValidSegment.Split('~');
                    CacheManager.CacheManager.CustomMessageBox.Show(this, str[0], str[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbSegment.Focus();
                    return returnValue;
                }

                if (cmbFillType.Text == "")
                {
                    if (m_ValidFillType == null)
                        m_ValidFillType = "Select the valid fill type~Order Entry";
                    str = m_ValidFillType.Split('~');
                    CacheManager.CacheManager.CustomMessageBox.Show(this, str[0], str[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbFillType.Focus();
                    return returnValue;
                }

                if (IntQty <= 0)
                {
                    if (m_Validqty == null)
                        m_Validqty = "Enter the valid quantity";
                    CacheManager.CacheManager.CustomMessageBox.Show(this, m_Validqty, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtQty.Focus();
                    return returnValue;
                }
                // IsValidQtyLot shows its own message, so this branch returns without one.
                if (!IsValidQtyLot())
                {
                    return returnValue;
                }

                // Price rules apply only while the price box is enabled. When a script is
                // selected, spread contracts skip them. When no script is selected, the rules
                // still apply.
                if (txtPrice.Enabled)
                {
                    if (_SelectedScript != null)
                    {
                        if (!_SelectedScript.StockItemData.IsSpreadContract)
                        {
                            if (IntPrice <= 0)
                            {
                                if (m_ValidPrice == null)
                                    m_ValidPrice = "Enter the valid price";
                                CacheManager.CacheManager.CustomMessageBox.Show(this, m_ValidPrice, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txtPrice.Focus();
                                return returnValue;
                            }
                            // The price times 10000 must fit in Int32. For example, 214748.3647
                            // passes, and 214748.37 gives 2147483700, which is more than
                            // 2147483647 and is rejected.
                            if ((IntPrice * 10000) > Int32.MaxValue)
                            {
                                if (m_InValidPrice == null)
                                    m_InValidPrice = "Price Is too High";
                                CacheManager.CacheManager.CustomMessageBox.Show(this, m_InValidPrice, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txtPrice.Focus();
                                return returnValue;
                            }
                        }
                    }
                    else
                    {
                        if (IntPrice <= 0)
                        {
                            if (m_ValidPrice == null)
                                m_ValidPrice = "Enter the valid price";
                            CacheManager.CacheManager.CustomMessageBox.Show(this, m_ValidPrice, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtPrice.Focus();
                            return returnValue;
                        }
                        if ((IntPrice * 10000) > Int32.MaxValue)
                        {
                            if (m_InValidPrice == null)
                                m_InValidPrice = "Price Is too High";
                            CacheManager.CacheManager.CustomMessageBox.Show(this, m_InValidPrice, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtPrice.Focus();
                            return returnValue;
                        }
                    }

                }
                // An enabled trigger box requires a trigger price above zero. Text that does not
                // parse reads as 0 and is rejected here.
                if (txtTriggerPrice.Enabled && dbltrigprice <= 0)
                {
                    if (m_typetrigger == null)
                        m_typetrigger = "Enter the valid Trigger price";
                    CacheManager.CacheManager.CustomMessageBox.Show(this, m_typetrigger, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtTriggerPrice.Focus();
                    return returnValue;
                }

                // Stop-limit trigger rules depend on the side. A sell or short sell needs trigger
                // ≥ price, so price 100 with trigger 99 fails. Any other side needs trigger ≤
                // price, so price 100 with trigger 101 fails. The sell branch also requires the
                // order button to be enabled.
                if (Side == "SELL" || Side == "SHORTSELL")
                {
                    if (BuyOrderBtn.Enabled && TextBoxTrigPrice.Enabled && (dbltrigprice < dblprice) && PriceTypeCombo.EditValue.Equals(ObjectFactory.OrderType.STOPLIMIT.ToString()))
                    {
                        if (m_strTriggerSellValid == null)
                            m_strTriggerSellValid = "Trigger Price should be greater than or equal to Price";
                        CacheManager.CacheManager.CustomMessageBox.Show(this, m_strTriggerSellValid, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        TextBoxTrigPrice.Focus();
                        return returnValue;
                    }
                }
                else if (TextBoxTrigPrice.Enabled && dbltrigprice > dblprice && PriceTypeCombo.EditValue.Equals(ObjectFactory.OrderType.STOPLIMIT.ToString()))
                {
                    if (m_TriggerlessValid == null)
                        m_TriggerlessValid = "Trigger Price Should be lesser than or equal to Price";
                    CacheManager.CacheManager.CustomMessageBox.Show(this, m_TriggerlessValid, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    TextBoxTrigPrice.Focus();
                    return returnValue;
                }

                // A non-zero disclosed quantity must be a whole number of lots. For example, 150
                // with a lot size of 100 leaves 50 and is rejected. A lot size of 0 skips this
                // rule, which also prevents a modulo by zero.
                if ((DiscQty != 0) && (_SelectedScript != null) && _SelectedScript.StockItemData.LotSize != 0)
                {
                    if ((DiscQty % _SelectedScript.StockItemData.LotSize) != 0)
                    {
                        if (m_DiscloseValid == null)
                            m_DiscloseValid = "Disclosed Qty Should be in Multiples of Lot size";
                        CacheManager.CacheManager.CustomMessageBox.Show(this, m_DiscloseValid, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtDisscQty.Focus();
                        return returnValue;
                    }
                }
                // The disclosed quantity may not exceed the order quantity, and this is checked
                // only while its box is enabled and visible.
                if (txtDisscQty.Enabled && txtDisscQty.Visible && IntQty < Intdisscqty)
                {
                    if (m_disclosedqty == null)
                        m_disclosedqty = "Disclosed quantity greater than quantity";
                    CacheManager.CacheManager.CustomMessageBox.Show(this, m_disclosedqty, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtDisscQty.Focus();
                    return returnValue;
                }
                // The minimum disclosed quantity is quantity × (lDisscQty / 100) / 100, and the
                // message shows lDisscQty / 100 as the percent. For example, lDisscQty 1000 and
                // quantity 500 give 5000 / 100 = 50, so disclosing 40 fails with a 10 percent
                // message.
                if (DiscQty != 0)
                {
                    long blindSPrice = (IntQty * ((lDisscQty) / 100));
                    double val = (double)blindSPrice / (double)100;
                    if (txtDisscQty.Enabled && txtDisscQty.Visible && Intdisscqty < val)
                    {
                        string ValidDisclosedQty = string.Format(m_ValidDisclosedQty, (lDisscQty / 100));
                        CacheManager.CacheManager.CustomMessageBox.Show(this, ValidDisclosedQty, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtDisscQty.Focus();
                        return returnValue;
                    }
                }
                // The protection percent may be at most 100. Zero and negative values are not
                // rejected here.
                if (IntPriceProtect > 100)
                {
                    if (m_pricepercentage == null)
                        m_pricepercentage = "Invalid price protected percentage";
                    CacheManager.CacheManager.CustomMessageBox.Show(this, m_pricepercentage, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtProtectPercent.Focus();
                    return returnValue;
                }

                // An empty investor is rejected, and so is one equal to the configured office
                // code.
                if (cmbInvestor.Text.Trim() == "" || cmbInvestor.Text.Trim() == CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode)
                {
                    if (m_typeinvestor == null)
                        m_typeinvestor = "Select the valid Investor~Order Entry";
                    str = m_typeinvestor.Split('~');
                    CacheManager.CacheManager.CustomMessageBox.Show(this, str[0], str[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbInvestor.Focus();
                    return returnValue;
                }
                returnValue = true;
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return returnValue;
        }

        /// <summary>
        /// Hides the exchange and product layout items by moving them to the layout's customization
        /// list.
        /// </summary>
        public virtual void RemoveItem()
        {
            oeExchange.HideToCustomization();
            oeProduct.HideToCustomization();
        }

        /// <summary>
        /// Removes the short sell checkbox
        /// </summary>
        public virtual void RemoveShortSell()
        {
            // Unlike the Remove methods that call HideToCustomization, this one sets the
            // short-sell item's visibility to Never. The product and segment handlers set it back
            // to Always in some cases.
            this.layoutControlItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        public virtual void RemoveExchange()
        {
            oeExchange.HideToCustomization();
        }

        public virtual void RemoveHeader()
        {
            this.layOrderEntryHeader.HideToCustomization();
        }
        /// <summary>
        /// Selects the given exchange and product, then rebinds only the symbol list with the key
        /// built from them. The script-status and board arguments are not read. Failures are
        /// logged.
        /// </summary>
        public virtual void PopulateScript(string Exchange, string Product, string ScriptStatus, string Board)
        {
            try
            {
                cmbExchange.EditValue = Exchange;
                cmbProduct.EditValue = Product;
                cmbScript.BindControl(GetExchangeProdAPIKey(), "A", "NR");
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Each of the three methods below moves one link's layout item to the customization list,
        /// which hides it from the form.
        /// </summary>
        public virtual void RemoveInvestorSearchLink()
        {
            this.layInvestorSearch.HideToCustomization();
        }

        public virtual void RemoveStockGroupingLink()
        {
            this.layStockGrouping.HideToCustomization();
        }

        public virtual void RemoveIndicativeMarginLink()
        {
            this.layIndicativeMargin.HideToCustomization();
        }
        #endregion

        #region Control Events
        /// <summary>
        /// On change event for Exchange selection, this will bind the Product based on exchange selection
        /// </summary>
        private void cmbExchange_EditValueChanged(object sender, EventArgs e)
        {
            // Rebinding runs first, so the product list already matches the new exchange when its
            // first row is selected next.
            BindControls();

            // Selects the value of row 0 of the rebound product source as the new product. The
            // defaults are then applied for that exchange and product.
            this.cmbProduct.EditValue = cmbProduct.Properties.GetDataSourceValue(cmbProduct.Properties.ValueMember, 0);
            SetOEDefaultValues();
        }

        /// <summary>
        /// On change event for Product selection, this will bind the script info
        /// and filleType controls based on product 
        /// </summary>
        private void cmbProduct_EditValueChanged(object sender, EventArgs e)
        {
            // Short sell is offered only for an EQUITY product when the order button reads SELL or
            // SHORT SELL, compared case-insensitively. In every other case the checkbox is
            // disabled and unchecked.
            BindControls();

            if (cmbProduct.Text.Equals("EQUITY"))
            {
                if (this.btnPlaceOrder.Text.ToUpper() == "SELL" || this.btnPlaceOrder.Text.ToUpper() == "SHORT SELL")
                {
                    this.layoutControlItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    this.oechkShortSell.Enabled = true;
                }
                else
                {
                    this.oechkShortSell.Enabled = false;
                    oechkShortSell.Checked = false;
                }
            }
            else
            {
                this.oechkShortSell.Enabled = false;
                oechkShortSell.Checked = false;
            }
            // The spread information in the header is hidden on every product change.
            this.ctrlOrderEntryHeader.ShowHideSpreadInfo(false);

            SetOEDefaultValues();
        }
        /// <summary>
        /// Rebinds the fill types for the current exchange, product and price type. The short-sell
        /// rules here run only when the button text is exactly "&amp;SELL", including its
        /// ampersand, and the product is EQUITY. Segment id 1 enables short sell, id 2 disables it
        /// without unchecking it, and any other id leaves it as it was.
        /// </summary>
        private void cmbSegment_EditValueChanged(object sender, EventArgs e)
        {
            cmbFillType.BindControl(GetExchangeProdPTypeKey());
            FenbenorEnum selectedSegment = this.cmbSegment.SelectedItem;
            if (selectedSegment != null && this.btnPlaceOrder.Text == "&SELL" && cmbProduct.Text.Equals("EQUITY"))
            {
                if (selectedSegment.EnumId == 1)
                {
                    this.oechkShortSell.Enabled = true;
                    this.layoutControlItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
                else if (selectedSegment.EnumId == 2)
                {
                    this.oechkShortSell.Enabled = false;
                }
            }
            // The segment change is passed on to any subscriber through SegmentTypeClick after the local
            // updates.
            if (SegmentTypeClick != null) SegmentTypeClick(sender, e);
        }

        //When the Fill criteria change the control it would disable or enable based on it.
        private void cmbFillType_EditValueChanged(object sender, EventArgs e)
        {
            // Enables the validity-date picker for GTC and GTD, and disables it for DAY, AONC, FOK
            // and AON. IOC and any id not listed leave its enabled state as it was. The picker's
            // value is reset even when no fill type is selected. Exceptions are logged.
            try
            {
                if (this.cmbFillType.SelectedItem != null)
                {
                    FenbenorEnum selectedValidityItem = this.cmbFillType.SelectedItem;
                    switch (selectedValidityItem.EnumId)
                    {
                        case 4:  //IOC:
                            break;
                        case 3:  //DAY:
                        case 7:  //AONC:
                        case 5:  //FOK:
                        case 8:  //AON:
                            this.dtValidityDate.Enabled = false;
                            break;
                        case 6:   //GTC:
                        case 15:  //GTD:
                            this.dtValidityDate.Enabled = true;
                            break;
                    }

                }
                // The date is reset after the enable or disable step, so a date chosen under the
                // previous fill type is not kept.
                this.dtValidityDate.EditValue = CacheManager.CacheManager.ParseGwsDate(null);
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion
    }
}
