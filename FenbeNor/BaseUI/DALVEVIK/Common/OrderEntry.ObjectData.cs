/*
 * Handles edits on the order entry form and turns its current values into an Orders object. Leave
 * and value-change handlers on price, yield and quantity either request a computation or recompute
 * the order value. Board and settlement changes rebind dependent lookups and switch which fields
 * can be edited. PopulateObjectData builds a new order from the form, while
 * PopulateTransactionObjectData builds one for an existing order, taking its identifiers and
 * quantities from CacheManager.OrderModifySelectedItem. Both replace the shared m_Orders field and
 * return true only when every field was assigned, logging any exception and returning false.
 * BindControls fills the lookups in the order exchange, product, board, settlement, script, then
 * price type, segment and fill type, because each later binding is keyed by earlier selections.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FenbeNor.BaseControls;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.ResourceManager;
using FenbeNor.Utilities;
using FenbeNor.VersionControler;

namespace FenbeNor.BaseUI.DALVEVIK.Common
{
    using CacheManager = FenbeNor.CacheManager.CacheManager;

    /// <summary>
    /// Order Entry Class
    /// </summary>
    public partial class OrderEntry : DevExpress.XtraEditors.XtraUserControl, FenbeNor.Interfaces.IOrderEntry
    {
        /// <summary>
        /// On Pre Closing Event
        /// </summary>
        public void OnPreClosing()
        {
            // Any exception while resetting the link color is logged and not rethrown, so the
            // method returns normally whatever happens.
            try
            {
                this.cmbLinkColor.Text = "None";
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void lnkTradingHolidays_Click(object sender, EventArgs e)
        {
            // A new BarButtonItem is created so the link can go through OnMenuClick, which
            // receives ItemClickEventArgs whose item is named MNU_TRADINGHOLIDAYS.
            BarButtonItem Item = new BarButtonItem();

            ItemClickEventArgs args = new ItemClickEventArgs(Item, null);
            args.Item.Name = "MNU_TRADINGHOLIDAYS";
            OnMenuClick(sender, args);
        }

        private void cmbEffectiveYield_Leave(object sender, EventArgs e)
        {
            // A computation tagged "E" is requested only when the box is shown and the product is
            // not EQUITY; the yield and price handlers below use the same rule with "Y" and "P".
            if ((this.cmbEffectiveYield.Visible) && (this.cmbProduct.Text != "EQUITY"))
            {
                this.SendComputeRequest("E");
            }
        }

        private void cmbYield_Leave(object sender, EventArgs e)
        {
            if ((this.cmbYield.Visible) && (this.cmbProduct.Text != "EQUITY"))
            {
                this.SendComputeRequest("Y");
            }
        }

        private void txtPrice_Leave(object sender, EventArgs e)
        {
            if ((this.txtPrice.Visible) && (this.cmbProduct.Text != "EQUITY"))
            {
                this.SendComputeRequest("P");
            }
        }

        private void txtPrice_EditValueChanged(object sender, EventArgs e)
        {
            // qty and price stay 0 when the editor value is null, and TryParse also leaves them 0
            // when the text is not a number. For example, quantity "100" and price "12.5" give
            // 1250 when the product APIValue is "5"; any other product gets a value of 0.
            double qty = 0.0;
            double price = 0.0;
            if (this.txtQty.EditValue != null)
            {
                double.TryParse(this.txtQty.EditValue.ToString(), out qty);
            }
            if (this.txtPrice.EditValue != null)
            {
                double.TryParse(this.txtPrice.EditValue.ToString(), out price);
            }
            // The display format is switched together with the value: a number format when value
            // is qty times price, and a currency format when the value is forced to 0.
            if (this.cmbProduct.SelectedItem.APIValue == "5")
            {
                this.txtValue.EditValue = qty * price;
                this.txtValue.Properties.DisplayFormat.FormatString = CacheManager.ActiveLanguage.NumberFormat;
            }
            else
            {
                this.txtValue.EditValue = 0;
                this.txtValue.Properties.DisplayFormat.FormatString = CacheManager.ActiveLanguage.CurrencyFormat;
            }
        }

        private void txtQty_EditValueChanged(object sender, EventArgs e)
        {
            // Same computation as txtPrice_EditValueChanged, so the order value follows whichever
            // of quantity or price changed.
            double qty = 0.0;
            double price = 0.0;
            if (this.txtQty.EditValue != null)
            {
                double.TryParse(this.txtQty.EditValue.ToString(), out qty);
            }
            if (this.txtPrice.EditValue != null)
            {
                double.TryParse(this.txtPrice.EditValue.ToString(), out price);
            }
            if (this.cmbProduct.SelectedItem.APIValue == "5")
            {
                this.txtValue.EditValue = qty * price;
                this.txtValue.Properties.DisplayFormat.FormatString = CacheManager.ActiveLanguage.NumberFormat;
            }
            else
            {
                this.txtValue.EditValue = 0;
                this.txtValue.Properties.DisplayFormat.FormatString = CacheManager.ActiveLanguage.CurrencyFormat;
            }
        }

        /// <summary>
        /// Called on Value Change in BoardChanged Event
        /// </summary>
        private void cmbBoard_EditValueChanged(object sender, EventArgs e)
        {
            OnBoardChanged();
        }

        /// <summary>
        /// On Board Change
        /// </summary>
        private void OnBoardChanged()
        {
            try
            {
                // Nothing changes unless a board is selected. A common set of enabled states is
                // applied first and Compute("Default") is run, then the board-specific branches
                // below override parts of it.
                if (cmbBoard.SelectedItem != null)
                {
                    if ((!string.IsNullOrEmpty(cmbBoard.Text)) && (cmbProduct.Text.Equals("EQUITY")))
                    {
                        // For EQUITY, the script list is rebound by the exchange and product key
                        // from GetExchangeProdAPIKey, "A" and the board's APIValue, so only
                        // instruments for that board are offered.
                        this.cmbScript.BindControl(GetExchangeProdAPIKey(), "A", cmbBoard.SelectedItem.APIValue);
                    }
                    this.txtValue.Enabled = false;
                    this.cmbProduct.Enabled = true;
                    this.cmbScript.Enabled = true;
                    this.cmbLinkColor.Enabled = true;
                    this.cmbBoard.Enabled = true;
                    this.cmbSide.Enabled = true;
                    this.cmbSegment.Enabled = true;
                    this.txtQty.Enabled = true;
                    this.cmbSettlement.Enabled = true;
                    this.cmbCseFees.Enabled = false;
                    this.cmbCommission.Enabled = false;
                    this.cmbYield.Enabled = true;
                    this.cmbEffectiveYield.Enabled = true;
                    Compute("Default");
                    // For the OM, OM_IPO, DM and DM_IPO boards the board combo is locked,
                    // OnPriceTypeChange sets the price-dependent fields, and fill type, price
                    // type, settlor ID and disclosed quantity become editable.
                    if ((cmbBoard.SelectedItem.APIValue.Equals(FenbeNor.ObjectFactory.OrderQryBoardID.OM.ToString())) ||(cmbBoard.SelectedItem.APIValue.Equals(FenbeNor.ObjectFactory.OrderQryBoardID.OM_IPO.ToString())) || (cmbBoard.SelectedItem.APIValue.Equals(FenbeNor.ObjectFactory.OrderQryBoardID.DM.ToString())) || (cmbBoard.SelectedItem.APIValue.Equals(FenbeNor.ObjectFactory.OrderQryBoardID.DM_IPO.ToString())))
                    {
                        this.txtValue.Enabled = false;
                        this.cmbProduct.Enabled = true;
                        this.cmbScript.Enabled = true;
                        this.cmbLinkColor.Enabled = true;
                        this.cmbBoard.Enabled = false;
                        this.cmbSide.Enabled = true;
                        this.txtQty.Enabled = true;
                        OnPriceTypeChange();
                        this.cmbFillType.Enabled = true;
                        this.cmbPriceType.Enabled = true;
                        this.EnableSettlorID();
                        // The investor combo is only ever enabled here, never disabled, so for
                        // investor users it keeps whatever state it already had. Unlike the CM
                        // branch, having entries in UGMInvestorDetailsBinding does not enable it.
                        if (!FenbeNor.CacheManager.CacheManager.IsInvestor)
                        {
                            this.cmbInvestor.Enabled = true;
                        }
                        if (FenbeNor.CacheManager.CacheManager.IsInvestor)
                        {
                            this.cmbBrokerClient.Enabled = false;
                        }
                        else
                        {
                            this.cmbBrokerClient.Enabled = true;
                        }
                        this.txtDisscQty.Enabled = true;
                    }
                    else if (cmbBoard.SelectedItem.APIValue.Equals(FenbeNor.ObjectFactory.OrderQryBoardID.CM.ToString()))
                    {
                        // For the CM board, fill type, validity date, price type, trigger price,
                        // settlor ID and disclosed quantity are disabled. The trigger, settlor and
                        // disclosed values are cleared so that values typed under a previous board
                        // are not picked up when the order is populated.
                        this.txtValue.Enabled = false;
                        this.cmbProduct.Enabled = true;
                        this.cmbScript.Enabled = true;
                        this.cmbLinkColor.Enabled = true;
                        this.cmbBoard.Enabled = false;
                        this.cmbSide.Enabled = true;
                        this.txtQty.Enabled = true;
                        this.txtPrice.Enabled = true;
                        this.cmbFillType.Enabled = false;
                        this.dtValidityDate.Enabled = false;
                        this.cmbPriceType.Enabled = false;
                        this.txtTriggerPrice.Enabled = false;
                        this.txtTriggerPrice.Text = "";
                        this.txtSettlorID.Enabled = false;
                        this.txtSettlorID.EditValue = null;
                        // The investor combo is enabled for non-investor users, and also for
                        // investor users with at least one entry in UGMInvestorDetailsBinding.
                        if (!FenbeNor.CacheManager.CacheManager.IsInvestor || FenbeNor.CacheManager.CacheManager.UGMInvestorDetailsBinding.Count > 0)
                        {
                            this.cmbInvestor.Enabled = true;
                        }
                        if (FenbeNor.CacheManager.CacheManager.IsInvestor)
                        {
                            this.cmbBrokerClient.Enabled = false;
                        }
                        else
                        {
                            this.cmbBrokerClient.Enabled = true;
                        }
                        this.txtDisscQty.Enabled = false;
                        this.txtDisscQty.EditValue = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


        /// <summary>
        /// OnSettlementChanged
        /// </summary>
        private void OnSettlementChanged()
        {
            try
            {
                // Price type and segment are rebound by the key from GetExchangeProdKey and fill
                // type by the key from GetExchangeProdPTypeKey, before the enabled states and
                // Compute("Default") are applied.
                cmbPriceType.BindControl(GetExchangeProdKey());
                cmbSegment.BindControl(GetExchangeProdKey());
                cmbFillType.BindControl(GetExchangeProdPTypeKey());

                this.txtValue.Enabled = false;
                this.cmbProduct.Enabled = true;
                this.cmbScript.Enabled = true;
                this.cmbLinkColor.Enabled = true;
                this.cmbSide.Enabled = true;
                this.txtQty.Enabled = true;
                OnPriceTypeChange();
                this.cmbCseFees.Enabled = false;
                this.cmbCommission.Enabled = false;
                this.cmbYield.Enabled = true;
                this.cmbEffectiveYield.Enabled = true;
                Compute("Default");
                // cmbBoard.SelectedItem is read without a null check. If no board is selected, the
                // exception is caught and logged, and the settings made above stay in place.
                if ((cmbBoard.SelectedItem.APIValue.Equals(FenbeNor.ObjectFactory.OrderQryBoardID.OM.ToString())) || (cmbBoard.SelectedItem.APIValue.Equals(FenbeNor.ObjectFactory.OrderQryBoardID.BOND_OM.ToString())) || (cmbBoard.SelectedItem.APIValue.Equals(FenbeNor.ObjectFactory.OrderQryBoardID.BOND_DM.ToString())))
                {
                    // OM, BOND_OM and BOND_DM boards: fill type, price type, settlor ID and
                    // disclosed quantity become editable. Market protection percent and reference
                    // ID are disabled and cleared.
                    this.cmbFillType.Enabled = true;
                    this.cmbPriceType.Enabled = true;
                    this.EnableSettlorID();
                    if (!FenbeNor.CacheManager.CacheManager.IsInvestor || FenbeNor.CacheManager.CacheManager.UGMInvestorDetailsBinding.Count > 0)
                    {
                        this.cmbInvestor.Enabled = true;
                    }

                    if (FenbeNor.CacheManager.CacheManager.IsInvestor)
                    {
                        this.cmbBrokerClient.Enabled = false;
                    }
                    else
                    {
                        this.cmbBrokerClient.Enabled = true;
                    }

                    this.txtDisscQty.Enabled = true;

                    this.txtProtectPercent.Enabled = false;
                    this.txtProtectPercent.EditValue = null;
                    this.txtRefID.Enabled = false;
                    this.txtRefID.EditValue = null;
                }
                else if (cmbBoard.SelectedItem.APIValue.Equals(FenbeNor.ObjectFactory.OrderQryBoardID.CM.ToString()))
                {
                    // CM board: the reverse of the branch above. Protection percent and reference
                    // ID become editable, while fill type, validity, price type, trigger price and
                    // disclosed quantity are disabled. Minimum fill is disabled and forced to 0.
                    this.cmbFillType.Enabled = false;
                    this.dtValidityDate.Enabled = false;
                    this.cmbPriceType.Enabled = false;
                    this.txtTriggerPrice.Enabled = false;
                    this.txtTriggerPrice.Text = "";
                    if (!FenbeNor.CacheManager.CacheManager.IsInvestor || FenbeNor.CacheManager.CacheManager.UGMInvestorDetailsBinding.Count > 0)
                    {
                        this.cmbInvestor.Enabled = true;
                    }

                    if (FenbeNor.CacheManager.CacheManager.IsInvestor)
                    {
                        this.cmbBrokerClient.Enabled = false;
                    }
                    else
                    {
                        this.cmbBrokerClient.Enabled = true;
                    }
                    this.txtDisscQty.Enabled = false;
                    this.txtDisscQty.EditValue = null;
                    this.txtMinFill.Enabled = false;
                    this.txtMinFill.EditValue = 0;
                    this.txtProtectPercent.Enabled = true;
                    this.txtRefID.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


        void txtDisscQty_Spin(object sender, SpinEventArgs e)
        {
        }

        private bool PopulateObjectData()
        {
            // m_Orders is replaced with a new Orders on every call, so no field from an earlier
            // order survives. ReturnValue stays false unless the end of the assignments is
            // reached.
            bool ReturnValue = false;
            try
            {
                m_Orders = new Orders();
                m_OrderVerb = FenbeNor.CacheManager.CacheManager.OrderVerb;
                if (m_Orders != null)
                {
                    // The selected script row is cast to InstrumentMaster. A row of another type
                    // throws InvalidCastException, which is caught below and makes the method
                    // return false.
                    object sRow = this.cmbScript.GetSelectedDataRow();
                    InstrumentMaster sRecord = null;
                    if (sRow != null)
                    {
                        sRecord = (InstrumentMaster)sRow;
                    }
                    else
                    {
                        // Without a selected instrument no order is built, and false is returned
                        // at once.
                        return ReturnValue = false;
                    }
                    m_Orders.ClientOrderID = "Test";
                    // With a selected investor row, ClientID and ClientName come from its UserCode
                    // and UserID. Otherwise they come from the typed combo text and the name
                    // label. A row that is not EQInvesterDetails gives null from the as cast, and
                    // the next line then throws, which is caught and logged.
                    object rowInv = this.cmbInvestor.GetSelectedDataRow();
                    if (rowInv != null)
                    {
                        EQInvesterDetails sRecordInv = rowInv as EQInvesterDetails;
                        m_Orders.ClientID = sRecordInv.UserCode;
                        m_Orders.ClientName = sRecordInv.UserID;
                    }
                    else
                    {
                        m_Orders.ClientID = this.cmbInvestor.Text;
                        m_Orders.ClientName = this.lblInvestorName.Text;
                    }
                    
                    m_Orders.NoOfOrderLegs = 0;
                    m_Orders.OrderLegNo = 0;
                    m_Orders.Symbol = sRecord.StockItemData.UniqueSymbolAPI;

                    m_Orders.Product = this.cmbProduct.SelectedItem.APIValue;
                    m_Orders.UniqueSymbol = sRecord.StockItemData.UniqueSymbol;

                    // Only products "5" and "9" take CiffCode from the instrument; every other
                    // product sends "NA".
                    if ((m_Orders.Product == "5") || (m_Orders.Product == "9"))
                    {
                        m_Orders.CiffCode = sRecord.StockItemData.CIFFCode;
                    }
                    else
                    {
                        m_Orders.CiffCode = "NA";
                    }
                    m_Orders.ExDestination = this.cmbExchange.SelectedItem.APIValue;
                    m_Orders.CashMargin = this.cmbSegment.SelectedItem.DisplayString;
                    m_Orders.OrderType = this.cmbPriceType.SelectedItem.DisplayString;
                    // Side is assigned only when m_OrderVerb's string form is not "0". A checked
                    // short-sell box sends the ShortSell verb name; otherwise the place-order
                    // button's text is sent as the side.
                    if (m_OrderVerb.ToString() != "0")
                    {
                        if (chkShortSell.Checked)
                        {
                            m_Orders.Side = FenbeNor.ObjectFactory.OrderVerb.ShortSell.ToString();
                        }
                        else
                        {
                            m_Orders.Side = this.btnPlaceOrder.Text;
                        }
                    }
                    m_Orders.Price = CacheManager.GetDoubleValue(this.txtPrice.EditValue);
                    // The stop price is read only when the trigger field is both enabled and
                    // visible, so a stale value left in a hidden or disabled field is sent as 0.0.
                    if (this.txtTriggerPrice.Enabled && this.txtTriggerPrice.Visible)
                    {
                        m_Orders.StopPrice = CacheManager.GetDoubleValue(this.txtTriggerPrice.EditValue);
                    }
                    else
                    {
                        m_Orders.StopPrice = 0.0;
                    }
                    // A null protection percent is written back to the control as 0 before it is
                    // converted. Disclosed quantity and minimum fill below get the same treatment,
                    // so the form shows 0 in those fields afterwards.
                    if (this.txtProtectPercent.EditValue==null)
                    {
                        this.txtProtectPercent.EditValue = 0;
                    }
                    m_Orders.MktProtectionPercent = CacheManager.GetLongValue((this.txtProtectPercent.EditValue).ToString());
                    m_Orders.OrderQty = CacheManager.GetLongValue(this.txtQty.EditValue);
                    if (this.txtDisscQty.EditValue == null)
                    {
                        this.txtDisscQty.EditValue = 0;
                    }
                    m_Orders.MaxFloor = CacheManager.GetLongValue(this.txtDisscQty.EditValue);
                    if (this.txtMinFill.EditValue == null)
                    {
                        this.txtMinFill.EditValue = 0;
                    }
                    m_Orders.MinQty = CacheManager.GetLongValue(this.txtMinFill.EditValue);
                    m_Orders.ExecInst = "";
                    m_Orders.OrderCapacity = "I";

                    m_Orders.TimeInForce = this.cmbFillType.SelectedItem.APIValue;
                    m_Orders.TimeInForceDisplay = this.cmbFillType.SelectedItem.DisplayString;
                    string sDate = null;
                    // The expiry is the validity date when that field is enabled and visible,
                    // otherwise today. It is formatted as yyyyMMdd and parsed to a long, which
                    // gives an eight-digit number with year, month and day in that order.
                    if (this.dtValidityDate.Enabled && this.dtValidityDate.Visible)
                    {
                        sDate = System.DateTime.Parse(this.dtValidityDate.EditValue.ToString()).ToString("yyyyMMdd");
                        m_Orders.ExpiryDate = long.Parse(sDate);
                    }
                    else
                    {
                        sDate = System.DateTime.Parse(System.DateTime.Now.ToString()).ToString("yyyyMMdd");
                        m_Orders.ExpiryDate = long.Parse(sDate);  //Default Day
                    }
                    m_Orders.ApplicationType = CacheManager.ApplicationSettings.ApplicationType;
                    // isPriceDeviated is sent as the text flag "Y" or "N".
                    if (isPriceDeviated)
                    {
                        m_Orders.PriceViolateOverrideFlag = "Y";
                    }
                    else
                    {
                        m_Orders.PriceViolateOverrideFlag = "N"; ;
                    }
                    m_Orders.SettlorID = this.txtSettlorID.Text;
                    // The transaction date is always today in the same yyyyMMdd form, and the time
                    // is sent as 0.
                    sDate = System.DateTime.Parse(System.DateTime.Now.ToString()).ToString("yyyyMMdd");
                    m_Orders.TransactionDate = long.Parse(sDate);
                    m_Orders.TransactionTime = 0;
                    m_Orders.IsSpreadContract = sRecord.StockItemData.IsSpreadContract;
                    m_Orders.IsCurrency = sRecord.StockItemData.IsCurrency;
                    // Unlike PopulateTransactionObjectData, which derives the broker client type
                    // from the combo, a new order always sends "Local-Local" and a single space as
                    // contra broker.
                    m_Orders.BrokerClientType = "Local-Local";
                    m_Orders.BoardID = sRecord.StockItemData.BoardType;
                    m_Orders.ContraBrokerID = " ";
                    // A reference ID made only of whitespace is sent as an empty string.
                    if (!(string.IsNullOrWhiteSpace(this.txtRefID.Text)))
                    {
                        m_Orders.ReferenceID = this.txtRefID.Text;
                    }
                    else
                    {
                        m_Orders.ReferenceID = ""; 
                    }
                    // Fees and commission are read from the combos' Text here, but from EditValue
                    // in PopulateTransactionObjectData.
                    m_Orders.CseFees = CacheManager.GetDoubleValue(this.cmbCseFees.Text);
                    m_Orders.Commission = CacheManager.GetDoubleValue(this.cmbCommission.Text);
                    m_Orders.Yield = CacheManager.GetDoubleValue(this.cmbYield.EditValue);
                    m_Orders.Reason = " ";
                    // true is set only after every field is assigned, so an exception at any
                    // earlier step leaves the result false.
                    ReturnValue = true;

                    // The retained quantity is stored after ReturnValue is already true, so an
                    // exception here is logged but the method still returns true.
                    if (CacheManager.ApplicationSettings.RetainInformation.RetainEQOrderQty)
                    {
                        CacheManager.RetainedQty = CacheManager.GetLongValue(this.txtQty.EditValue);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ReturnValue;
        }
        private bool PopulateTransactionObjectData()
        {
            // Builds the order for an existing order. CacheManager.OrderModifySelectedItem must be
            // set; if it is null, the first access throws, the exception is caught, and false is
            // returned.
            bool ReturnValue = false;
            try
            {
                m_Orders = new Orders();
                if (m_Orders != null)
                {
                    object sRow = this.cmbScript.GetSelectedDataRow();
                    InstrumentMaster sRecord = null;
                    if (sRow != null)
                    {
                        sRecord = (InstrumentMaster)sRow;
                    }
                    else
                    {
                        return ReturnValue;
                    }

                    // When the selected order's exchange is a key in ExchangeDictonary, its
                    // APIValue is sent; otherwise the stored value is passed through unchanged.
                    if (CacheManager.ExchangeDictonary.ContainsKey(CacheManager.OrderModifySelectedItem.ExDestination))
                    {
                        m_Orders.ExDestination = CacheManager.ExchangeDictonary[CacheManager.OrderModifySelectedItem.ExDestination].APIValue;
                    }
                    else
                    {
                        m_Orders.ExDestination = CacheManager.OrderModifySelectedItem.ExDestination;
                    }
                    m_Orders.OrderID = CacheManager.OrderModifySelectedItem.OrderID.Trim();
                    m_Orders.OriginalOrderID = "OrigClOrdId";
                    m_Orders.ClientOrderID = "Test";
                    m_Orders.ClientID = CacheManager.OrderModifySelectedItem.ClientID;
                    m_Orders.NoOfOrderLegs = 0;
                    m_Orders.OrderLegNo = 0;
                    // Symbol is blanked here and assigned again from the instrument further down,
                    // after the dates are set.
                    m_Orders.Symbol = "";
                    m_Orders.CashMargin = this.cmbSegment.SelectedItem.DisplayString;
                    m_Orders.OrderType = this.cmbPriceType.SelectedItem.DisplayString;
                    // Side comes from the control's Side property rather than the place-order
                    // button or the short-sell box.
                    m_Orders.Side = this.Side;
                    m_Orders.Price = CacheManager.GetDoubleValue(this.txtPrice.EditValue);
                    if (this.txtTriggerPrice.Enabled && this.txtTriggerPrice.Visible)
                    {
                        m_Orders.StopPrice = CacheManager.GetDoubleValue(this.txtTriggerPrice.EditValue);
                    }
                    else
                    {
                        m_Orders.StopPrice = 0.0;
                    }
                    // As in PopulateObjectData, a null protection value is replaced by 0 here.
                    if (this.txtProtectPercent.EditValue == null)
                    {
                        this.txtProtectPercent.EditValue = 0;
                    }
                    m_Orders.MktProtectionPercent = CacheManager.GetLongValue((this.txtProtectPercent.EditValue).ToString());
                    m_Orders.OrderQty = CacheManager.GetLongValue(this.txtQty.EditValue);
                    // Remaining, cumulative and executed quantities are copied from the selected
                    // order, not read from the form.
                    m_Orders.RemainingQty = CacheManager.OrderModifySelectedItem.RemainingQty;
                    m_Orders.CummulativeQty = CacheManager.OrderModifySelectedItem.CummulativeQty;
                    m_Orders.ExecutedQty = CacheManager.OrderModifySelectedItem.ExecutedQty;
                    // Unlike PopulateObjectData, null disclosed quantity and minimum fill values
                    // are not first written back as 0; they are passed to GetLongValue as they
                    // are.
                    m_Orders.MaxFloor = CacheManager.GetLongValue(this.txtDisscQty.EditValue);
                    m_Orders.MinQty = CacheManager.GetLongValue(this.txtMinFill.EditValue);
                    m_Orders.ExecInst = "";
                    m_Orders.OrderCapacity = "I";
                    m_Orders.TimeInForce = this.cmbFillType.SelectedItem.APIValue;
                    m_Orders.TimeInForceDisplay = this.cmbFillType.SelectedItem.DisplayString;
                    string sDate = null;
                    if (this.dtValidityDate.Enabled && this.dtValidityDate.Visible)
                    {
                        sDate = System.DateTime.Parse(this.dtValidityDate.EditValue.ToString()).ToString("yyyyMMdd");
                        m_Orders.ExpiryDate = long.Parse(sDate);
                    }
                    else
                    {
                        sDate = System.DateTime.Parse(System.DateTime.Now.ToString()).ToString("yyyyMMdd");
                        m_Orders.ExpiryDate = long.Parse(sDate);  //Default Day
                    }
                    m_Orders.ApplicationType = CacheManager.ApplicationSettings.ApplicationType;
                    if (isPriceDeviated)
                    {
                        m_Orders.PriceViolateOverrideFlag = "Y";
                    }
                    else
                    {
                        m_Orders.PriceViolateOverrideFlag = "N"; ;
                    }
                    // sDate is reset to today here, since it may hold the expiry date.
                    sDate = System.DateTime.Parse(System.DateTime.Now.ToString()).ToString("yyyyMMdd");
                    m_Orders.TransactionDate = long.Parse(sDate);
                    m_Orders.TransactionTime = 0;
                    m_Orders.Product = this.cmbProduct.SelectedItem.APIValue;
                    m_Orders.IsSpreadContract = sRecord.StockItemData.IsSpreadContract;
                    m_Orders.IsCurrency = sRecord.StockItemData.IsCurrency;
                    m_Orders.DisplaySymbol = CacheManager.OrderModifySelectedItem.ExchangeSymbol;
                    m_Orders.Symbol = sRecord.StockItemData.UniqueSymbolAPI;
                    m_Orders.UniqueSymbol = sRecord.StockItemData.UniqueSymbol;
                    // The broker client type is mapped from the combo's display text by
                    // GetBrokerClientAPIValue.
                    m_Orders.BrokerClientType = this.GetBrokerClientAPIValue(this.cmbBrokerClient.Text);
                    m_Orders.BoardID = sRecord.StockItemData.BoardType;
                    // The reference ID is copied as typed, with no whitespace check.
                    m_Orders.ReferenceID = this.txtRefID.Text;
                    m_Orders.CseFees = CacheManager.GetDoubleValue(this.cmbCseFees.EditValue);
                    m_Orders.Commission = CacheManager.GetDoubleValue(this.cmbCommission.EditValue);
                    m_Orders.Yield = CacheManager.GetDoubleValue(this.cmbYield.EditValue);
                    m_Orders.Reason = " ";
                    ReturnValue = true;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ReturnValue;
        }


        /// <summary>
        /// Rebinding the exchange and selecting its first item happens only when BindExchange is
        /// true. Product rebinding is skipped while bOverrideProdBind is set, which keeps the
        /// current product.
        /// </summary>
        public void BindControls(bool BindExchange = false)
        {
            if (BindExchange)
            {
                this.cmbExchange.BindControl();
                this.cmbExchange.EditValue = this.cmbExchange.Properties.GetDataSourceValue(this.cmbExchange.Properties.ValueMember, 0);
            }
            if (!bOverrideProdBind)
            {
                this.cmbProduct.BindControl(this.cmbExchange.Text, false);
                this.cmbProduct.EditValue = this.cmbProduct.Properties.GetDataSourceValue(this.cmbProduct.Properties.ValueMember, 0);
            }
            this.cmbBoard.BindControl(this.cmbProduct.Text);
            // Clearing the board first means the following assignment of the first item differs
            // from the current value, even when that item was already selected.
            this.cmbBoard.EditValue = (object)string.Empty;
            this.cmbBoard.EditValue = this.cmbBoard.Properties.GetDataSourceValue(this.cmbBoard.Properties.ValueMember, 0);
            // Only BILL, ZBOND and CORPBOND bind settlement with "ALL", select its first entry the
            // same way, and run OnSettlementChanged.
            if (this.cmbProduct.Text == "BILL" || this.cmbProduct.Text == "ZBOND" || this.cmbProduct.Text == "CORPBOND")
            {
                this.cmbSettlement.BindControl("ALL");
                this.cmbSettlement.EditValue = (object)string.Empty;
                this.cmbSettlement.EditValue = this.cmbSettlement.Properties.GetDataSourceValue(this.cmbSettlement.Properties.ValueMember, 0);
                OnSettlementChanged();
            }

            if (this.cmbBoard.SelectedItem != null)
            {
                // For non-EQUITY products with a settlement chosen, scripts are filtered by
                // security type, board and settlement as well. Otherwise only the exchange and
                // product key, "A" and the board are used.
                if ((cmbBoard.SelectedItem != null) && (!string.IsNullOrEmpty(cmbSettlement.Text)) && (!(cmbProduct.Text.Equals("EQUITY"))))
                {
                    this.cmbScript.BindControl(GetExchangeProdAPIKey(), GetSecurityTypeKey(), "A", cmbBoard.SelectedItem.APIValue, cmbSettlement.SelectedItem.APIValue);
                }
                else
                {
                    this.cmbScript.BindControl(GetExchangeProdAPIKey(), "A", cmbBoard.SelectedItem.APIValue);
                }
            }
            // Price type, segment and fill type are always rebound last, since their keys come
            // from the exchange and product just selected.
            cmbPriceType.BindControl(GetExchangeProdKey());
            cmbSegment.BindControl(GetExchangeProdKey());
            cmbFillType.BindControl(GetExchangeProdPTypeKey());
        }


        /// <summary>
        /// To Get the Exchange + Product from the list box selection
        /// </summary>
        /// <returns>As per Comm Key format</returns>
        private string GetExchangeProdAPIKey()
        {
            // Joins the exchange display string and the product text with an underscore, so an
            // exchange shown as X with product EQUITY gives "X_EQUITY". An empty string is
            // returned if either combo has no selection.
            if (this.cmbExchange.SelectedItem != null && this.cmbProduct.SelectedItem != null)
            {
                return (this.cmbExchange.SelectedItem.DisplayString + "_" + this.cmbProduct.Text.ToString()).ToString();
            }
            return "";
        }
    }
}
