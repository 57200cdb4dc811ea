/*
 * Checks an order ticket's inputs before it is sent, and switches parts of the order-entry layout
 * on and off. CheckValidations first parses the price, trigger, quantity, disclosed, min-fill and
 * protection boxes into fields of the control. It then reads the minimum disclosed percentage from
 * the application cache and runs its checks in a fixed order, stopping at the first failure. The
 * Remove and Hide methods only change layout visibility, and several empty virtual ones are left
 * for derived controls to override. PopulateScript and the exchange change handler fill the
 * exchange, product, board and settlement combos, then call OnBoardChanged or OnSettlementChanged
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;

using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using FenbeNor.Utilities;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;

namespace FenbeNor.BaseUI.DALVEVIK.Common
{
    public partial class OrderEntry : XtraUserControl, FenbeNor.Interfaces.IOrderEntry
    {
        /// <summary>
        /// Returns true only when every check below passes. Each failing check shows a message,
        /// usually moves focus to the control at fault, and returns false at once, so the user sees
        /// one problem per call. The two alert checks at the end ask Yes/No instead, and return
        /// false only on No. Side effects outlive the call: parsed values stay in the control's
        /// fields, lazily defaulted message texts stay cached, and isPriceDeviated and
        /// isQtyDeviated stay set after the user confirms.
        /// </summary>
        public virtual bool CheckValidations()
        {
            // Stays false until the last check passes, so every early return and the catch block
            // report failure.
            bool blnValid = false;

            #region Exchange / Symbol / Quantity Validation

            // TryParse leaves its output at zero when the text does not parse, so a blank or
            // non-numeric box reads the same as a null one: as zero, which the later
            // positive-value checks reject.
            if (txtPrice.EditValue != null)
                double.TryParse(txtPrice.EditValue.ToString(), out dblprice);
            else
                dblprice = 0;
            if (txtTriggerPrice.EditValue != null)
                double.TryParse(txtTriggerPrice.EditValue.ToString(), out dbltrigprice);
            else
                dbltrigprice = 0;

            // For EQUITY the commission, yield and effective yield fields are not touched and keep
            // whatever values an earlier call left in them.
            if (cmbProduct.Text != "EQUITY")
            {
                if (cmbCommission.EditValue != null)
                    double.TryParse(cmbCommission.EditValue.ToString(), out dblCommission);
                else
                    dblCommission = 0;
                if (cmbYield.EditValue != null)
                    double.TryParse(cmbYield.EditValue.ToString(), out dblYield);
                else
                    dblYield = 0;
                if (cmbEffectiveYield.EditValue != null)
                    double.TryParse(cmbEffectiveYield.EditValue.ToString(), out dblEffYield);
                else
                    dblEffYield = 0;
            }
            // Quantity parses as long, while min fill, disclosed quantity and protection percent
            // parse as int, so text outside the int range reads as zero for those three.
            if (txtQty.EditValue != null)
                long.TryParse(txtQty.EditValue.ToString(), out IntQty);
            else
                IntQty = 0;
            if (txtMinFill.EditValue != null)
                int.TryParse(txtMinFill.EditValue.ToString(), out IntMQty);
            else
                IntMQty = 0;

            if (txtDisscQty.EditValue != null)
                int.TryParse(txtDisscQty.EditValue.ToString(), out Intdisscqty);
            else
                Intdisscqty = 0;

            // The price box is parsed a second time into IntPrice, which the positive-price and
            // too-high checks read, while dblprice feeds the trigger and alert comparisons. The
            // disclosed box is likewise parsed into both Intdisscqty and DiscQty.
            if (txtPrice.EditValue != null)
                double.TryParse(txtPrice.EditValue.ToString(), out IntPrice);
            else
                IntPrice = 0;
            if (txtDisscQty.EditValue != null)
                int.TryParse(txtDisscQty.EditValue.ToString(), out DiscQty);
            else
                DiscQty = 0;
            if (txtProtectPercent.EditValue != null)
                int.TryParse(txtProtectPercent.EditValue.ToString(), out IntPriceProtect);
            else
                IntPriceProtect = 0;

            // The cache key is the exchange display text and the product API value joined by an
            // underscore. When no exchange or product is selected the lookup is skipped, and the
            // empty-exchange and empty-product checks below show the message.
            bool blnHasSelection = cmbExchange.SelectedItem != null && cmbProduct.SelectedItem != null;
            string strSysInfoKey = blnHasSelection ? cmbExchange.SelectedItem.DisplayString + "_" + cmbProduct.SelectedItem.APIValue : string.Empty;
            ExchangeProductInfo sysInfo = blnHasSelection ? CacheManager.CacheManager.ApplicationCache.GetSysInfoCache(strSysInfoKey) : null;
            // When no cache entry is found, lDisscQty keeps the value from an earlier call rather
            // than being reset.
            if (sysInfo != null)
                lDisscQty = sysInfo.MinDiscloseQtyPercent;
            sysInfo = null;

            try
            {
                // The selection checks run in this fixed order: exchange, product, board, symbol,
                // price type, segment and fill type. Only the first empty one is reported.
                if (string.IsNullOrEmpty(cmbExchange.Text))
                {
                    // Message fields get a default only while null, so a text set elsewhere wins.
                    // The part before '~' is the message and the part after is the caption. A text
                    // without '~' makes index 1 throw, which the catch below logs and turns into a
                    // false result.
                    if (m_ValidExchange == null)
                        m_ValidExchange = "Select the valid exchange~Order Entry";
                    string[] strExchange = m_ValidExchange.Split('~');
                    CacheManager.CacheManager.CustomMessageBox.Show
                        (this, strExchange[0], strExchange[1],
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbExchange.Focus();
                    return blnValid;
                }

                if (string.IsNullOrEmpty(cmbProduct.Text))
                {
                    if (m_ValidProduct == null)
                        m_ValidProduct = "Select the valid product~Order Entry";
                    string[] strExchange = m_ValidProduct.Split('~');
                    CacheManager.CacheManager.CustomMessageBox.Show
                        (this, strExchange[0], strExchange[1],
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbProduct.Focus();
                    return blnValid;
                }
                if (string.IsNullOrEmpty(cmbBoard.Text))
                {
                    if (m_ValidBoard == null)
                        m_ValidBoard = "Select the valid board~Order Entry";
                    string[] strExchange = m_ValidBoard.Split('~');
                    CacheManager.CacheManager.CustomMessageBox.Show
                        (this, strExchange[0], strExchange[1],
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbBoard.Focus();
                    return blnValid;
                }

                if (string.IsNullOrEmpty(cmbScript.Text))
                {
                    if (m_ValidSym == null)
                        m_ValidSym = "Select the valid symbol~Order Entry";
                    string[] strExchange = m_ValidSym.Split('~');
                    CacheManager.CacheManager.CustomMessageBox.Show
                        (this, strExchange[0], strExchange[1],
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbScript.Focus();
                    cmbScript.Select();
                    return blnValid;
                }
                if (string.IsNullOrEmpty(cmbPriceType.Text))
                {
                    if (m_ValidPriceType == null)
                        m_ValidPriceType = "Select the valid price type~Order Entry";
                    string[] strExchange = m_ValidPriceType.Split('~');
                    CacheManager.CacheManager.CustomMessageBox.Show
                        (this, strExchange[0], strExchange[1],
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbPriceType.Focus();
                    return blnValid;
                }

                if (string.IsNullOrEmpty(cmbSegment.Text))
                {
                    if (m_ValidSegment == null)
                        m_ValidSegment = "Select the valid segment~Order Entry";
                    string[] strExchange = m_ValidSegment.Split('~');
                    CacheManager.CacheManager.CustomMessageBox.Show
                        (this, strExchange[0], strExchange[1],
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbSegment.Focus();
                    return blnValid;
                }

                if (string.IsNullOrEmpty(cmbFillType.Text))
                {
                    if (m_ValidFillType == null)
                        m_ValidFillType = "Select the valid fill type~Order Entry";
                    string[] strExchange = m_ValidFillType.Split('~');
                    CacheManager.CacheManager.CustomMessageBox.Show
                        (this, strExchange[0], strExchange[1],
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbFillType.Focus();
                    return blnValid;
                }
                // Zero, negative and unparseable quantities all land here, since a failed parse
                // leaves IntQty at zero.
                if (IntQty <= 0)
                {
                    if (m_Validqty == null)
                        m_Validqty = "Enter the valid quantity";
                    CacheManager.CacheManager.CustomMessageBox.Show
                       (this, m_Validqty, "Order Entry",
                       MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtQty.Focus();
                    return blnValid;
                }
                // When IsValidQtyLot returns false, this method returns false without showing any
                // message of its own.
                if (!IsValidQtyLot())
                    return blnValid;

                // Price checks run only while the price box is enabled. For a selected script that
                // is a spread contract they are skipped, so a zero or negative price passes. With
                // no selected script, the same checks run as for a normal script.
                if (txtPrice.Enabled)
                {
                    /* if not deal script then price comparasion else move ahead */
                    if (_SelectedScript != null)
                    {
                        if (!(_SelectedScript.StockItemData.IsSpreadContract))
                        {
                            if (IntPrice <= 0)
                            {
                                if (m_ValidPrice == null)
                                    m_ValidPrice = "Price Should be Greater than Zero.";
                                CacheManager.CacheManager.CustomMessageBox.Show
                                    (this, m_ValidPrice, "Order Entry",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txtPrice.Focus();
                                return blnValid;
                            }
                            // Rejects a price whose value scaled by 10000 would not fit in a long.
                            // For example, 1e15 gives 1e19, which is above long.MaxValue of about
                            // 9.22e18.
                            if (IntPrice * 10000 > long.MaxValue)
                            {
                                if (m_InValidPrice == null)
                                    m_InValidPrice = "Price Is too High";
                                CacheManager.CacheManager.CustomMessageBox.Show
                                    (this, m_InValidPrice, "Order Entry",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txtPrice.Focus();
                                return blnValid;
                            }
                        }
                    }
                    else
                    {
                        if (IntPrice <= 0)
                        {
                            if (m_ValidPrice == null)
                                m_ValidPrice = "Price Should be Greater than Zero.";
                            CacheManager.CacheManager.CustomMessageBox.Show
                                (this, m_ValidPrice, "Order Entry",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtPrice.Focus();
                            return blnValid;
                        }
                        if (IntPrice * 10000 > long.MaxValue)
                        {
                            if (m_InValidPrice == null)
                                m_InValidPrice = "Price Is too High";
                            CacheManager.CacheManager.CustomMessageBox.Show
                                (this, m_InValidPrice, "Order Entry",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtPrice.Focus();
                            return blnValid;
                        }
                    }
                }
                // With the price box disabled, a non-EQUITY LMT or STOPLMT order still needs a
                // positive price. This branch uses XtraMessageBox with no owner and moves no
                // focus. Because m_ValidPrice is shared, whichever default text is set first, here
                // or in the branch above, is the one both branches show afterwards.
                if (!(txtPrice.Enabled) && cmbProduct.Text != "EQUITY")
                {
                    if (cmbPriceType.Text == "LMT" || cmbPriceType.Text == "STOPLMT")
                    {
                        if (IntPrice <= 0)
                        {
                            if (m_ValidPrice == null)
                                m_ValidPrice = "Enter the valid price";
                            XtraMessageBox.Show(m_ValidPrice, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return blnValid;
                        }
                    }
                }
                // The trigger checks form one chain. An enabled trigger must first be positive.
                // After that, sell and short-sell STOPLMT orders need the trigger at least equal
                // to the price, and all other sides need it at most equal to the price. A sell
                // side never reaches the buy-side test, even when its own condition is false.
                if ((txtTriggerPrice.Enabled) && dbltrigprice <= 0)
                {
                    CacheManager.CacheManager.CustomMessageBox.Show
                        (this, "Enter the valid Trigger price",
                         "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtTriggerPrice.Focus();
                    return blnValid;
                }
                else if (this.Side == "SELL" || this.Side == "SHORTSELL")
                {
                    // For a sell STOPLMT at price 100, a trigger of 99 is rejected, while 100 or
                    // 101 pass. This test reads BuyOrderBtn, TextBoxTrigPrice and PriceTypeCombo,
                    // and applies only while BuyOrderBtn and TextBoxTrigPrice are enabled.
                    if (BuyOrderBtn.Enabled && TextBoxTrigPrice.Enabled && dbltrigprice < dblprice && PriceTypeCombo.EditValue.Equals(OrderType.STOPLMT.ToString()))
                    {

                        if (m_strTriggerSellValid == null)
                            m_strTriggerSellValid = "Trigger Price should be greater than or equal to Price";
                        CacheManager.CacheManager.CustomMessageBox.Show
                        (this, m_strTriggerSellValid, "Order Entry",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        TextBoxTrigPrice.Focus();
                        return blnValid;
                    }
                }
                else if (TextBoxTrigPrice.Enabled && dbltrigprice > dblprice && PriceTypeCombo.EditValue.Equals(OrderType.STOPLMT.ToString()))
                {

                    // For a non-sell STOPLMT at price 100, a trigger of 101 is rejected, while 100
                    // or below passes.
                    if (m_TriggerlessValid == null)
                        m_TriggerlessValid = "Trigger Price Should be lesser than or equal to Price";
                    CacheManager.CacheManager.CustomMessageBox.Show
                     (this, m_TriggerlessValid, "Order Entry",
                     MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    TextBoxTrigPrice.Focus();
                    return blnValid;
                }

                // Disclosed quantity must be a whole number of lots: with lot size 100, 300
                // passes, but 250 leaves 50 and is rejected. The check is skipped when no script
                // is selected or the lot size is zero, which also keeps the modulo from dividing
                // by zero.
                if (DiscQty != 0)
                {
                    if (_SelectedScript != null && _SelectedScript.StockItemData.LotSize != 0)
                    {
                        if (((DiscQty) % (_SelectedScript.StockItemData.LotSize)) != 0)
                        {
                            if (m_disclosedqtyvalid == null)
                                m_disclosedqtyvalid = "Disclosed Qty Should be in Multiples of Lot size";
                            CacheManager.CacheManager.CustomMessageBox.Show
                                (this, m_disclosedqtyvalid, "Order Entry",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtDisscQty.Focus();
                            return blnValid;
                        }
                    }
                }

                // Applies only while the disclosed box is enabled and visible. With quantity 500,
                // a disclosed 600 is rejected and 500 passes.
                if ((txtDisscQty.Enabled && txtDisscQty.Visible) && (IntQty < Intdisscqty))
                {
                    if (m_disclosedqty == null)
                        m_disclosedqty = "Disclosed quantity greater than quantity";
                    CacheManager.CacheManager.CustomMessageBox.Show
                        (this, m_disclosedqty, "Order Entry",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtDisscQty.Focus();
                    return blnValid;
                }

                // The minimum disclosed quantity is quantity times lDisscQty / 100, divided by
                // 100. With lDisscQty 1000 and quantity 500: 1000 / 100 is 10, 500 * 10 is 5000,
                // and 5000 / 100d is 50, so a disclosed 40 is rejected. A disclosed quantity of
                // zero skips this check entirely.
                if (DiscQty != 0)
                {

                    var mincalc = IntQty * (lDisscQty / 100);
                    var minDiscQty = mincalc / 100d;


                    if ((txtDisscQty.Enabled && txtDisscQty.Visible) && (Intdisscqty < minDiscQty))
                    {

                        // m_ValidDisclosedQty is used as a format string whose {0} receives
                        // lDisscQty / 100, which is 10 in the example above.
                        var strDiscQtyValid = string.Format(m_ValidDisclosedQty, (lDisscQty / 100));
                        CacheManager.CacheManager.CustomMessageBox.Show
                             (this, strDiscQtyValid, "Order Entry",
                             MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtDisscQty.Focus();
                        return blnValid;
                    }
                }


                // When the min-fill box is enabled and visible, min fill may not exceed quantity.
                // Quantity 100 with min fill 150 fails, while min fill 100 passes.
                if (txtMinFill.Enabled && txtMinFill.Visible && IntMQty > IntQty)
                {
                    CacheManager.CacheManager.CustomMessageBox.Show
                        (this, "Min Fill should be less than or equal to order quantity", "Order Entry",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtMinFill.Focus();
                    return blnValid;
                }
                // When min fill is visible but disabled, the same comparison is made with a
                // message worded around the order quantity. Only if this condition is false does
                // the empty-text test for an enabled box run.
                if (!txtMinFill.Enabled && txtMinFill.Visible && (IntQty < IntMQty))
                {
                    CacheManager.CacheManager.CustomMessageBox.Show
                        (this, "Order quantity should be greater than or equal to Min Fill quantity", "Order Entry",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtMinFill.Focus();
                    return blnValid;
                }
                else if (txtMinFill.Enabled && string.IsNullOrEmpty(txtMinFill.Text))
                {
                    CacheManager.CacheManager.CustomMessageBox.Show
                        (this, "Enter the valid Min Fill quantity", "Order Entry",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtMinFill.Focus();
                    return blnValid;
                }

                // Only values above 100 are rejected here, and only while the box is enabled.
                if (txtProtectPercent.Enabled && IntPriceProtect > 100)
                {
                    if (m_pricepercentage == null)
                        m_pricepercentage = "Invalid price protected percentage";
                    CacheManager.CacheManager.CustomMessageBox.Show
                        (this, m_pricepercentage, "Order Entry",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtProtectPercent.Focus();
                    return blnValid;
                }
                // A blank investor is rejected, and so is one whose text equals the office code
                // from the retained settings.
                if (cmbInvestor.Text.Trim() == string.Empty || cmbInvestor.Text.Trim() == CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode)
                {
                    if (m_typeinvestor == null)
                        m_typeinvestor = "Select the valid Investor~Order Entry";
                    string[] strExchange = m_typeinvestor.Split('~');
                    CacheManager.CacheManager.CustomMessageBox.Show
                        (this, strExchange[0], strExchange[1],
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbInvestor.Focus();
                    return blnValid;
                }
                // An enabled broker reference must be non-blank after trimming and must match the
                // shared regex field. On a mismatch the whole text is selected for retyping.
                if (txtRefID.Enabled && txtRefID.Text.Trim().Length == 0)
                {
                    CacheManager.CacheManager.CustomMessageBox.Show
                        (this, "Enter the valid Broker Reference", "Order Entry",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtRefID.Focus();
                    return blnValid;
                }
                else if (txtRefID.Enabled && txtRefID.Text.Trim().Length > 0 && !regex.IsMatch(txtRefID.Text))
                {
                    CacheManager.CacheManager.CustomMessageBox.Show
                        (this, "Enter alphanumeric characters only", "Order Entry",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtRefID.Focus();
                    txtRefID.SelectAll();
                    return blnValid;
                }

                // Only the fill type with EnumId 6 checks the validity date, which may not be
                // before today's date on the local clock. Today itself passes.
                if ((cmbFillType.Enabled && dtValidityDate.Enabled))
                {
                    var fillType = cmbFillType.SelectedItem;
                    if (fillType.EnumId == 6)
                    {
                        var val = dtValidityDate.DateTime;
                        if (val.Date < DateTime.Now.Date)
                        {
                            CacheManager.CacheManager.CustomMessageBox.Show
                                (this, "Invalid Validity Date for the Fill type", "Order Entry",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            dtValidityDate.Focus();
                            return blnValid;
                        }
                    }
                }

                // This is a soft check. With an alert of 5% and a close of 200, prices outside 190
                // to 210 ask the user to confirm. A setting of 0 or less turns the check off, and
                // with no selected script there is no close price, so the check is skipped, as
                // the price checks above allow.
                double dblAlertPrice = CacheManager.CacheManager.ApplicationSettings.AlertPrice;
                if (dblAlertPrice > 0 && _SelectedScript != null)
                {
                    // The close price of the selected script is the centre of the band, and
                    // dblprice, parsed from the price box, is tested against it.
                    double dblLTP = _SelectedScript.MarketItemData.CloseInfo.ClosePrice;
                    double dblPlus = dblLTP + (dblLTP * dblAlertPrice) / 100;
                    double dblMinus = dblLTP - (dblLTP * dblAlertPrice) / 100;
                    // The band edges are allowed: with the 190 to 210 band, prices of exactly 190
                    // or 210 pass without a question.
                    if (dblprice < dblMinus || dblprice > dblPlus)
                    {
                        if (m_strAlertPrice == null)
                            m_strAlertPrice = "Price % Deviates, Do U want to Continue ?~Order Entry";
                        string[] strPriceQestn = m_strAlertPrice.Split('~');
                        // The flag is set before asking and cleared only on No, so after a Yes it
                        // stays true for code that reads it later. A call that never reaches this
                        // point leaves it as it was.
                        isPriceDeviated = true;
                        if (CacheManager.CacheManager.CustomMessageBox.Show
                            (this, strPriceQestn[0],
                            strPriceQestn[1],
                            MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                        {
                            isPriceDeviated = false;
                            txtPrice.Focus();
                            return blnValid;
                        }
                    }
                }

                // The quantity alert is counted in lots. With AlertQty 10 and lot size 100,
                // quantities above 1000 need confirmation. A setting of 0 or less, or no selected
                // script to give the lot size, turns the check off.
                int nAlertQty = CacheManager.CacheManager.ApplicationSettings.AlertQty;

                if (nAlertQty > 0 && _SelectedScript != null)
                {
                    long lStockQty = _SelectedScript.StockItemData.LotSize;
                    // An int times a long gives a long, which is stored as a double for the
                    // comparison with IntQty.
                    double dblMarketQty = nAlertQty * lStockQty;
                    // Fires only when quantity is strictly above the limit, so exactly 1000 in the
                    // example passes without asking.
                    if (dblMarketQty < IntQty)
                    {
                        if (m_strAlertQty == null)
                            m_strAlertQty = "Quantity % Deviates, Do U want to Continue ?~Order Entry";
                        string[] strQtyQestn = m_strAlertQty.Split('~');
                        // Same pattern as isPriceDeviated: true after a Yes, false after a No, and
                        // untouched when the check does not fire.
                        isQtyDeviated = true;
                        if (CacheManager.CacheManager.CustomMessageBox.Show
                            (this, strQtyQestn[0],
                            strQtyQestn[1],
                            MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                        {
                            isQtyDeviated = false;
                            txtQty.Focus();
                            return blnValid;
                        }
                    }
                }

                // Reached only after every check above has passed or been confirmed.
                blnValid = true;
            }
            catch (Exception ex)
            {
                // Any exception thrown by the checks is logged, no message is shown, and the
                // method returns false.
                Log4FenbeNor.LogError(ex.ToString());
            }
            #endregion
            return blnValid;
        }

        /// <summary>
        /// Moves the exchange, segment and create-custodian layout items into the layout's
        /// customization list, which takes them off the form, and hides the trading holidays link.
        /// </summary>
        public virtual void RemoveItems()
        {
            lciExchange.HideToCustomization();
            lciSegment.HideToCustomization();
            lciCreateCustodian.HideToCustomization();
            lnkTradingHolidays.Visible = false;
        }

        /// <summary>
        /// Empty virtual hooks like this one do nothing here, and a derived order entry can
        /// override them.
        /// </summary>
        public virtual void RemoveShortSell()
        {
        }

        //Keep Exchange combo to Hide
        public virtual void RemoveExchange()
        {
            // Sets Visibility to Never before moving the item to customization, so the exchange
            // item is hidden both ways.
            lciExchange.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciExchange.HideToCustomization();
        }

        /// <summary>
        /// Order matters here. RemoveSettlementType enables cmbProduct, so the product combo is
        /// disabled only after it runs; moving the Enabled line earlier would leave the combo
        /// enabled. The price label is also reset to the plain "Price".
        /// </summary>
        public virtual void RemoveDebtItems()
        {
            RemoveSettlementType();
            RemoveCseFees();
            RemoveYield();
            RemoveEffectiveYield();
            this.cmbProduct.Enabled = false;
            this.lblPrice.Text = "Price";
        }

        /// <summary>
        /// Enables the product combo as a side effect, which RemoveDebtItems then reverses.
        /// </summary>
        public virtual void RemoveSettlementType()
        {
            this.cmbProduct.Enabled = true;
            this.laySettlementType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layChkPrice.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layCompute.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Hides the CSE fees and commission labels and combos. CheckValidations still parses the
        /// commission value for non-EQUITY products.
        /// </summary>
        public virtual void RemoveCseFees()
        {
            this.laylblCseFees.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layCmbCseFees.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.laylblCommission.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layCmbCommission.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

        }

        public virtual void RemoveYield()
        {
            this.laylblYield.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layCmbYield.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layChkYield.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Hides the dirty price item along with the effective yield items.
        /// </summary>
        public virtual void RemoveEffectiveYield()
        {
            this.laylblEffYield.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layCmbEffYield.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layChkEffYield.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layDirtyPrice.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Passing true hides the exchange item. Passing false does nothing and does not show it
        /// again.
        /// </summary>
        public void HideExchange(bool _Visible)
        {
            if (_Visible)
            {
                lciExchange.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciExchange.HideToCustomization();
            }
        }
        public virtual void RemoveHeader()
        {
        }

        /// <summary>
        /// Exchange is set before product because cmbExchange_EditValueChanged, when it runs on
        /// that change, resets the product to the first item, and the caller's product then
        /// replaces it. Board text is converted with GetBoardEnumStringValue before it is assigned,
        /// and OnBoardChanged is called directly afterwards. Errors are logged and not rethrown.
        /// </summary>
        public virtual void PopulateScript(string Exchange, string Product, string ScriptStatus, string Board)
        {
            try
            {
                this.cmbExchange.EditValue = Exchange;
                this.cmbProduct.EditValue = Product;
                this.cmbBoard.EditValue = CacheManager.CacheManager.GetBoardEnumStringValue(Board);
                OnBoardChanged();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Works like the other overload. In addition, when the settlement layout item is visible,
        /// it converts and sets the settlement, then calls OnSettlementChanged.
        /// </summary>
        public virtual void PopulateScript(string Exchange, string Product, string ScriptStatus, string Board, string Settlement)
        {
            try
            {
                this.cmbExchange.EditValue = Exchange;
                this.cmbProduct.EditValue = Product;
                this.cmbBoard.EditValue = CacheManager.CacheManager.GetBoardEnumStringValue(Board);
                OnBoardChanged();
                if ((laySettlementType).Visible)
                {
                    this.cmbSettlement.EditValue = CacheManager.CacheManager.GetSettlementEnumStringValue(Settlement);
                    OnSettlementChanged();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


        public virtual void RemoveInvestorSearchLink()
        {

        }

        public virtual void RemoveStockGroupingLink()
        {

        }

        public virtual void RemoveIndicativeMarginLink()
        {

        }

        /// <summary>
        /// Rebinds with BindControls(false) and selects the exchange automatically when its data
        /// source holds exactly one entry. It then always resets the product to the first item of
        /// the product data source. BILL, ZBOND and CORPBOND products get
        /// SetOEDefaultValues(false), and every other product gets true.
        /// </summary>
        private void cmbExchange_EditValueChanged(object sender, EventArgs e)
        {
            BindControls(false);
            if (cmbExchange.DataSource != null && (cmbExchange.DataSource as System.Collections.IList).Count == 1)
                this.cmbExchange.EditValue = cmbExchange.Properties.GetDataSourceValue(cmbExchange.Properties.ValueMember, 0);
            this.cmbProduct.EditValue = cmbProduct.Properties.GetDataSourceValue(cmbProduct.Properties.ValueMember, 0);
            if (cmbProduct.Text.Equals("BILL") || cmbProduct.Text.Equals("ZBOND") || cmbProduct.Text.Equals("CORPBOND"))
            {
                SetOEDefaultValues(false);
            }
            else
            {
                SetOEDefaultValues(true);
            }
        }

    }
}
