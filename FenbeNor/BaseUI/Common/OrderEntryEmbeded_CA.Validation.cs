/*
 * Checks the embedded order-entry form before an order is sent, and responds to edits of the
 * exchange, product, segment, fill-type and investor pickers. CheckValidations first copies the
 * text boxes into numeric fields of the class. It then runs a fixed chain of checks from top to
 * bottom. The first check that fails shows a message box, moves focus to the control at fault
 * where it can, and returns false, so no later check runs. The change handlers rebind dependent
 * lists and reset defaults, and OnFillTypeChange turns on the validity date only for the DATE fill
 * type, which is the state the expiry check later depends on.
 */
#region Namespaces
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;


using DevExpress.Utils;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

using FenbeNor.Utilities;
using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using FenbeNor.Interfaces;
using FenbeNor.ResourceManager;
using FenbeNor.DataLayer;
using FenbeNor.BaseControls.Controls;

#endregion

namespace FenbeNor.BaseUI.Common
{
    #region OrderEntryEmbeded_CA

    /// <summary>
    /// For CA
    /// </summary>
    public partial class OrderEntryEmbeded_CA : XtraUserControl, IOrderEntry
    {
        #region CheckValidations()

            /// <summary>
            /// CheckValidations
            /// </summary>
            /// <returns></returns>
            public bool CheckValidations()
            {
                // IsValid stays false on every early return and in the catch block. Only reaching
                // the end of the try block sets it to true, so the method returns true only when
                // every check in the chain has passed.
                bool IsValid = false;
                // Receives a localized message split on '~'. The text before the tilde is shown as
                // the message and the text after it as the caption.
                string[] ValidMsg;

                #region fields not empty checking
                // A null EditValue gives 0, and text that double.TryParse rejects also leaves 0 in
                // dblprice. So input such as "abc" reaches the trigger comparisons as a price of
                // zero.
                if (txtPrice.EditValue != null)
                {
                    double.TryParse(txtPrice.EditValue.ToString(), out dblprice);
                }
                else
                {
                    dblprice = 0;
                }

                // dbltrigprice is filled whether or not the trigger box is enabled. Later checks
                // read it only when txtTriggerPrice.Enabled is true.
                if (txtTriggerPrice.EditValue != null)
                {
                    double.TryParse(txtTriggerPrice.EditValue.ToString(), out dbltrigprice);
                }
                else
                {
                    dbltrigprice = 0;
                }

                // For EQUITY the commission, yield and effective-yield fields are not assigned
                // here, so they keep whatever values an earlier call or other code left in them.
                if (cmbProduct.Text != "EQUITY")
                {
                    if (cmbCommission.EditValue != null)
                    {
                        double.TryParse(cmbCommission.EditValue.ToString(), out dblCommission);
                    }
                    else
                    {
                        dblCommission = 0;
                    }

                    if (cmbYield.EditValue != null)
                    {
                        double.TryParse(cmbYield.EditValue.ToString(), out dblYield);
                    }
                    else
                    {
                        dblYield = 0;
                    }

                    if (cmbEffectiveYield.EditValue != null)
                    {
                        double.TryParse(cmbEffectiveYield.EditValue.ToString(), out dblEffYield);
                    }
                    else
                    {
                        dblEffYield = 0;
                    }
                }

                // int.TryParse with default styles accepts neither decimals nor thousands
                // separators. So "12.5" or "1,000" becomes 0, and the quantity check below then
                // refuses it as if nothing had been entered.
                if (txtQty.EditValue != null)
                {
                    int.TryParse(txtQty.EditValue.ToString(), out IntQty);
                }
                else
                {
                    IntQty = 0;
                }

                // IntMQty is only compared with IntQty, in the min-fill section near the end.
                if (txtMinFill.EditValue != null)
                {
                    int.TryParse(txtMinFill.EditValue.ToString(), out IntMQty);
                }
                else
                {
                    IntMQty = 0;
                }

                // Intdisscqty is compared with the order quantity and with the minimum disclosed
                // quantity derived from the cached percentage.
                if (txtDisscQty.EditValue != null)
                {
                    int.TryParse(txtDisscQty.EditValue.ToString(), out Intdisscqty);
                }
                else
                {
                    Intdisscqty = 0;
                }

                // IntPrice drives the zero and upper-limit price checks, while dblprice, parsed
                // from the same box above, is used in the trigger-versus-price comparisons.
                if (txtPrice.EditValue != null)
                {
                    double.TryParse(txtPrice.EditValue.ToString(), out IntPrice);
                }
                else
                {
                    IntPrice = 0;
                }

                // DiscQty comes from the same box as Intdisscqty. A value of 0, whether entered,
                // empty or unparseable, skips both disclosure blocks that test it.
                if (txtDisscQty.EditValue != null)
                {
                    int.TryParse(txtDisscQty.EditValue.ToString(), out DiscQty);
                }
                else
                {
                    DiscQty = 0;
                }

                // With no exchange or product selected, the lookup is skipped and the checks below
                // report the missing selection.
                // The key has the form "<exchange display>_<product API value>".
                ExchangeProductInfo objTmpEP = null;
                if (cmbExchange.SelectedItem != null && cmbProduct.SelectedItem != null)
                {
                    string strTmpID = cmbExchange.SelectedItem.DisplayString + "_" + cmbProduct.SelectedItem.APIValue;

                    // The cache may have no entry for the key, which leaves objTmpEP null.
                    objTmpEP = CacheManager.CacheManager.ApplicationCache.GetSysInfoCache(strTmpID);
                }

                // When no entry is found, lDisscQty is not reset, so the minimum-disclosure check
                // uses the value it held before this call.
                if (objTmpEP != null)
                {
                    lDisscQty = objTmpEP.MinDiscloseQtyPercent;
                }

                #endregion

                // Any exception thrown inside the checks, such as a failed cast, is logged in the
                // catch block, and the method returns false without showing the user a message.
                try
                {
                    #region Valid Exchange,Product,Sym, Board checking

                    // The selection checks run in screen order: exchange, product, board, symbol
                    // and then price type. Each one falls back to an English default when its
                    // localized message field is still null. It stores that default in the field,
                    // so later calls reuse it.
                    if (cmbExchange.Text == "")
                    {
                        if (m_ValidExchange == null)
                        {
                            m_ValidExchange = "Select the valid exchange~Order Entry";
                        }
                        ValidMsg = m_ValidExchange.Split('~');
                        CacheManager.CacheManager.CustomMessageBox.Show(this, ValidMsg[0], ValidMsg[1],
                                                                        MessageBoxButtons.OK,
                                                                        MessageBoxIcon.Asterisk);
                        cmbExchange.Focus();
                        return IsValid;
                    }

                    if (cmbProduct.Text == "")
                    {
                        if (m_ValidProduct == null)
                        {
                            m_ValidProduct = "Select the valid product~Order Entry";
                        }
                        ValidMsg = m_ValidProduct.Split('~');
                        CacheManager.CacheManager.CustomMessageBox.Show(this, ValidMsg[0], ValidMsg[1],
                                                                        MessageBoxButtons.OK,
                                                                        MessageBoxIcon.Asterisk);
                        cmbProduct.Focus();
                        return IsValid;
                    }

                    if (cmbBoard.Text == "")
                    {
                        if (m_ValidBoard == null)
                        {
                            m_ValidBoard = "Select the valid board~Order Entry";
                        }
                        ValidMsg = m_ValidBoard.Split('~');
                        CacheManager.CacheManager.CustomMessageBox.Show(this, ValidMsg[0], ValidMsg[1],
                                                                        MessageBoxButtons.OK,
                                                                        MessageBoxIcon.Asterisk);
                        cmbBoard.Focus();
                        return IsValid;
                    }

                    // The symbol combo gets both Focus and Select, so its text is ready for typing
                    // when the message closes.
                    if (cmbScript.Text == "")
                    {
                        if (m_ValidSym == null)
                        {
                            m_ValidSym = "Select the valid symbol~Order Entry";
                        }
                        ValidMsg = m_ValidSym.Split('~');
                        CacheManager.CacheManager.CustomMessageBox.Show(this, ValidMsg[0], ValidMsg[1],
                                                                        MessageBoxButtons.OK,
                                                                        MessageBoxIcon.Asterisk);
                        cmbScript.Focus();
                        cmbScript.Select();
                        return IsValid;
                    }

                    #endregion

                    #region Pricetype checking

                    if (cmbPriceType.Text == "")
                    {
                        if (m_ValidPriceType == null)
                        {
                            m_ValidPriceType = "Select the valid price type~Order Entry";
                        }
                        ValidMsg = m_ValidPriceType.Split('~');
                        CacheManager.CacheManager.CustomMessageBox.Show(this, ValidMsg[0], ValidMsg[1],
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        cmbPriceType.Focus();
                        return IsValid;
                    }

                    #endregion

                    #region Segment checking

                    // A segment is required only while the settlement layout item is visible. When
                    // that item is hidden, an empty segment passes.
                    if (cmbSegment.Text == "" && lcicmbSettlement.Visible)
                    {
                        if (m_ValidSegment == null)
                        {
                            m_ValidSegment = "Select the valid segment~Order Entry";
                        }
                        ValidMsg = m_ValidSegment.Split('~');
                        CacheManager.CacheManager.CustomMessageBox.Show(this, ValidMsg[0], ValidMsg[1],
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        cmbSegment.Focus();
                        return IsValid;
                    }

                    #endregion

                    #region Settlement Changes
                    // The same visibility test gates the settlement check, so segment and
                    // settlement are demanded together or not at all.
                    if (lcicmbSettlement.Visible && cmbSettlement.Text == "")
                    {
                        if (m_ValidSettlement == null)
                        {
                            m_ValidSettlement = "Select the valid settlement~Order Entry";
                        }
                        ValidMsg = m_ValidSettlement.Split('~');
                        CacheManager.CacheManager.CustomMessageBox.Show(this, ValidMsg[0], ValidMsg[1],
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        cmbSettlement.Focus();
                        return IsValid;
                    }
                    #endregion

                    #region FillType checking

                    // Fill type is required for every order. The expiry-date section further down
                    // casts its selected item, so this check runs first.
                    if (cmbFillType.Text == "")
                    {
                        if (m_ValidFillType == null)
                        {
                            m_ValidFillType = "Select the valid fill type~Order Entry";
                        }
                        ValidMsg = m_ValidFillType.Split('~');
                        CacheManager.CacheManager.CustomMessageBox.Show(this, ValidMsg[0], ValidMsg[1],
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        cmbFillType.Focus();
                        return IsValid;
                    }

                    #endregion

                    #region qty,Price checking

                    // IntQty of zero covers an entered 0 as well as empty, null and unparseable
                    // input, and negative quantities are refused too. This message has no '~'
                    // part, so the caption is passed directly.
                    if (IntQty <= 0)
                    {
                        if (m_Validqty == null)
                        {
                            m_Validqty = "Enter the valid quantity";
                        }
                        CacheManager.CacheManager.CustomMessageBox.Show(this, m_Validqty, "Order Entry",
                                                                        MessageBoxButtons.OK,
                                                                        MessageBoxIcon.Asterisk);
                        txtQty.Focus();
                        return IsValid;
                    }

                    // No message is shown at this point. When IsValidQtyLot returns false,
                    // validation simply stops and returns false.
                    if (!IsValidQtyLot())
                        return IsValid;

                    // Price checks apply only while the price box is enabled. With a script
                    // selected, both checks are skipped for spread contracts. With no script
                    // selected, they run unconditionally.
                    if (txtPrice.Enabled)
                    {
                        if (_SelectedScript != null)
                        {
                            if (!_SelectedScript.StockItemData.IsSpreadContract)
                            {

                                if (IntPrice <= 0)
                                {
                                    if (m_ValidPrice == null)
                                    {
                                        m_ValidPrice = "Price Should be Greater than Zero.";
                                    }
                                    CacheManager.CacheManager.CustomMessageBox.Show(this, m_ValidPrice,
                                                                                    "Order Entry",
                                                                                    MessageBoxButtons.OK,
                                                                                    MessageBoxIcon.Asterisk);
                                    txtPrice.Focus();
                                    return IsValid;
                                }

                                // The limit keeps the price times 10000 within int range. For
                                // example, 214748.3647 × 10000 = 2147483647 passes, while
                                // 214748.37 × 10000 = 2147483700 exceeds int.MaxValue and is
                                // refused.
                                if (IntPrice * 10000 > int.MaxValue)
                                {
                                    if (m_InValidPrice == null)
                                    {
                                        m_InValidPrice = "Price Is too High";
                                    }
                                    CacheManager.CacheManager.CustomMessageBox.Show(this, m_InValidPrice, "Order Entry",
                                                                                    MessageBoxButtons.OK,
                                                                                    MessageBoxIcon.Asterisk);
                                    txtPrice.Focus();
                                    return IsValid;
                                }
                            }
                        }
                        else
                        {
                            if (IntPrice <= 0)
                            {
                                if (m_ValidPrice == null)
                                {
                                    m_ValidPrice = "Price Should be Greater than Zero.";
                                }
                                CacheManager.CacheManager.CustomMessageBox.Show(this, m_ValidPrice, "Order Entry",
                                                                                MessageBoxButtons.OK,
                                                                                MessageBoxIcon.Asterisk);
                                txtPrice.Focus();
                                return IsValid;
                            }

                            // Same upper bound as in the script branch, worked the same way: any
                            // price above 214748.3647 is refused.
                            if (IntPrice * 10000 > int.MaxValue)
                            {
                                if (m_InValidPrice == null)
                                {
                                    m_InValidPrice = "Price Is too High";
                                }
                                CacheManager.CacheManager.CustomMessageBox.Show(this, m_InValidPrice, "Order Entry",
                                                                                MessageBoxButtons.OK,
                                                                                MessageBoxIcon.Asterisk);
                                txtPrice.Focus();
                                return IsValid;
                            }
                        }
                    }

                    // When the price box is disabled for a product other than EQUITY, LMT and
                    // STOPLMT orders still need a positive price. Focus is not moved because a
                    // disabled box cannot take it.
                    if ((txtPrice.Enabled == false) && (cmbProduct.Text != "EQUITY"))
                    {
                        if (cmbPriceType.Text == "LMT" ||
                            cmbPriceType.Text == "STOPLMT")
                        {
                            if (IntPrice <= 0)
                            {
                                if (m_ValidPrice == null)
                                {
                                    m_ValidPrice = "Enter the valid price";
                                }
                                CacheManager.CacheManager.CustomMessageBox.Show(this, m_ValidPrice, "Order Entry",
                                                                                MessageBoxButtons.OK,
                                                                                MessageBoxIcon.Asterisk);
                                return IsValid;
                            }
                        }
                    }

                    // When the trigger box is enabled the trigger must be positive. Empty or
                    // unparseable text was turned into 0 earlier and so fails here.
                    if (txtTriggerPrice.Enabled)
                    {
                        if (dbltrigprice <= 0)
                        {
                            CacheManager.CacheManager.CustomMessageBox.Show(this, "Enter the valid Trigger price",
                                                                            "Order Entry", MessageBoxButtons.OK,
                                                                            MessageBoxIcon.Asterisk);
                            txtTriggerPrice.Focus();
                            return IsValid;
                        }
                    }

                    #endregion

                    #region Trigger Price Validation
                    //Fix for: Order is showing status as SB but as per system it should be B only
                    //The order is not showing negelect message
                    if (Side == "SELL" || Side == "SHORTSELL")
                    {
                        // For SELL and SHORTSELL stop-limit orders, the trigger must be at least
                        // the price. With price 100, a trigger of 99.5 fails and a trigger of 100
                        // passes. The price type is matched by comparing EditValue with the name
                        // of OrderType.STOPLMT.
                        if (txtTriggerPrice.Enabled && (dbltrigprice < dblprice) && ((cmbPriceType.EditValue).Equals(OrderType.STOPLMT.ToString())))
                        {
                            if (m_strTriggerSellValid == null)
                            {
                                m_strTriggerSellValid = "Trigger Price should be greater than or equal to Price";
                            }
                            CacheManager.CacheManager.CustomMessageBox.Show(this, m_strTriggerSellValid,
                                                                            "Order Entry",
                                                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtTriggerPrice.Focus();
                            return IsValid;
                        }
                    }
                    else
                    {
                        // Every other side reverses the rule: the trigger must not exceed the
                        // price. With price 100, a trigger of 100.5 fails and a trigger of 100
                        // passes.
                        if (txtTriggerPrice.Enabled && dbltrigprice > dblprice && (cmbPriceType.EditValue).Equals(OrderType.STOPLMT.ToString()))
                        {
                            if (m_TriggerlessValid == null)
                            {
                                m_TriggerlessValid = "Trigger Price Should be lesser than or equal to Price";
                            }
                            CacheManager.CacheManager.CustomMessageBox.Show(this, m_TriggerlessValid, "Order Entry",
                                                                            MessageBoxButtons.OK,
                                                                            MessageBoxIcon.Asterisk);
                            txtTriggerPrice.Focus();
                            return IsValid;
                        }
                    }
                    #endregion

                    #region Disisclose qty checking
                    // A disclosed quantity must be a whole multiple of the script's lot size. With
                    // lot size 100, 250 leaves a remainder of 50 and is refused, while 300 passes.
                    // A lot size of 0 is skipped, because an integer modulus by zero would throw.
                    if (DiscQty != 0)
                    {
                        if (_SelectedScript != null)
                        {
                            if (_SelectedScript.StockItemData.LotSize != 0)
                            {
                                if ((DiscQty % _SelectedScript.StockItemData.LotSize) != 0)
                                {
                                    CacheManager.CacheManager.CustomMessageBox.Show(this,
                                                                                    "Disclosed Qty Should be in Multiples of Lot size",
                                                                                    "Order Entry",
                                                                                    MessageBoxButtons.OK,
                                                                                    MessageBoxIcon.Asterisk);
                                    txtDisscQty.Focus();
                                    return IsValid;
                                }
                            }
                        }
                    }

                    // Checked only when the disclosure box is both enabled and visible. For
                    // example, quantity 500 with disclosed 600 is refused, while disclosed 500
                    // passes.
                    if (txtDisscQty.Enabled && txtDisscQty.Visible)
                    {
                        if (IntQty < Intdisscqty)
                        {
                            if (m_disclosedqty == null)
                            {
                                m_disclosedqty = "Disclosed quantity greater than quantity";
                            }
                            CacheManager.CacheManager.CustomMessageBox.Show(this, m_disclosedqty, "Order Entry",
                                                                            MessageBoxButtons.OK,
                                                                            MessageBoxIcon.Asterisk);
                            txtDisscQty.Focus();
                            return IsValid;
                        }
                    }

                    if (DiscQty != 0)
                    {
                        // Since the result is stored in a long, lDisscQty is integral and the
                        // division by 100 drops any remainder. With lDisscQty 1000 and IntQty 500:
                        // 1000/100 = 10, 500 × 10 = 5000 and lTmp = 50.0, so a disclosed quantity
                        // below 50 is refused. A value of 1050 gives the same 10.
                        long lMinDiscQty = IntQty * (lDisscQty / 100);
                        double lTmp = (double)lMinDiscQty / 100;

                        if (txtDisscQty.Enabled && txtDisscQty.Visible)
                        {
                            if (Intdisscqty < lTmp)
                            {
                                // Any {0} placeholder in m_ValidDisclosedQty receives lDisscQty /
                                // 100, for example 10 in the trace above.
                                var msg = string.Format(m_ValidDisclosedQty, lDisscQty / 100);

                                CacheManager.CacheManager.CustomMessageBox.Show(this, msg, "Order Entry",
                                                                                MessageBoxButtons.OK,
                                                                                MessageBoxIcon.Asterisk);
                                txtDisscQty.Focus();
                                return IsValid;
                            }
                        }
                    }

                    #endregion

                    #region MinFill qty checking
                    // When the min-fill box is enabled and visible, a min fill above the order
                    // quantity is refused. When it is visible but disabled, the same comparison
                    // runs with a different message. When it is hidden, nothing is checked. For
                    // example, quantity 100 with min fill 150 fails in both cases.
                    if (txtMinFill.Enabled)
                    {
                        if (IntMQty > IntQty && txtMinFill.Visible)
                        {
                            CacheManager.CacheManager.CustomMessageBox.Show(this,
                                                                            "Min Fill should be less than or equal to order quantity",
                                                                            "Order Entry",
                                                                            MessageBoxButtons.OK,
                                                                            MessageBoxIcon.Asterisk);
                            txtMinFill.Focus();
                            return IsValid;
                        }
                    }
                    else if (txtMinFill.Visible)
                    {
                        if (IntQty < IntMQty)
                        {
                            CacheManager.CacheManager.CustomMessageBox.Show(this,
                                                                            "Order quantity should be greater than or equal to Min Fill quantity",
                                                                            "Order Entry",
                                                                            MessageBoxButtons.OK,
                                                                            MessageBoxIcon.Asterisk);
                            txtMinFill.Focus();
                            return IsValid;
                        }
                    }
                    #endregion

                    #region Pricepercentage check
                    // IntPriceProtect is not read from a control in this method. A value of 100
                    // passes and anything above 100 is refused, with no control focused.
                    if (IntPriceProtect > 100)
                    {
                        if (m_pricepercentage == null)
                        {
                            m_pricepercentage = "Invalid price protected percentage";
                        }
                        CacheManager.CacheManager.CustomMessageBox.Show(this, m_pricepercentage, "Order Entry",
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return IsValid;
                    }
                    #endregion

                    #region Validating the investor
                    // The investor text is trimmed, so a text of only spaces counts as blank. A
                    // text equal to the office code from the retained settings is refused the same
                    // way.
                    if (cmbInvestor.Text.Trim() == "" || cmbInvestor.Text.Trim() == CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode)
                    {
                        if (m_typeinvestor == null)
                        {
                            m_typeinvestor = "Select the valid Investor~Order Entry";
                        }
                        ValidMsg = m_typeinvestor.Split('~');
                        CacheManager.CacheManager.CustomMessageBox.Show(this, ValidMsg[0], ValidMsg[1],
                                                                        MessageBoxButtons.OK,
                                                                        MessageBoxIcon.Asterisk);
                        cmbInvestor.Focus();
                        return IsValid;
                    }
                    #endregion

                    #region VenueCreditCard,VenueContraBroker,BrokerRef Validations
                    //Validate Contra Broker Length
                    if(txtContraBrokerID.Enabled == true )
                    {
                        // This runs only while the contra-broker box is enabled. An entry that is
                        // empty after trimming is refused first. Otherwise the untrimmed text must
                        // match the class's regex field.
                        if (txtContraBrokerID.Text.Trim().Length == 0)
                        {
                            CacheManager.CacheManager.CustomMessageBox.Show(this, "Enter the valid Contra Broker ID",
                                                                                "Order Entry", MessageBoxButtons.OK,
                                                                                MessageBoxIcon.Asterisk);
                            txtContraBrokerID.Focus();
                            return IsValid;
                        }

                        if (txtContraBrokerID.Text.Trim().Length > 0 && (!regex.IsMatch(txtContraBrokerID.Text)))
                        {
                            CacheManager.CacheManager.CustomMessageBox.Show(this, "Enter alphanumeric characters only",
                                                                                "Order Entry", MessageBoxButtons.OK,
                                                                                MessageBoxIcon.Asterisk);
                            txtContraBrokerID.Focus();
                            // SelectAll highlights the rejected entry so that typing replaces it.
                            txtContraBrokerID.SelectAll();
                            return IsValid;
                        }
                    }

                    //Validate Broker Ref Length
                    if(txtBrokerRef.Enabled == true)
                    {
                        // Follows the same rule as the contra-broker ID: required while the box is
                        // enabled, and checked against the same regex field.
                        if (txtBrokerRef.Text.Trim().Length == 0)
                        {
                            CacheManager.CacheManager.CustomMessageBox.Show(this,
                                                                            "Enter the valid Broker Reference",
                                                                            "Order Entry", MessageBoxButtons.OK,
                                                                            MessageBoxIcon.Asterisk);
                            txtBrokerRef.Focus();
                            return IsValid;
                        }

                        if (txtBrokerRef.Text.Trim().Length > 0 && (!regex.IsMatch(txtBrokerRef.Text)))
                        {
                            CacheManager.CacheManager.CustomMessageBox.Show(this, "Enter alphanumeric characters only",
                                                                                "Order Entry", MessageBoxButtons.OK,
                                                                                MessageBoxIcon.Asterisk);
                            // Focus and SelectAll together leave the rejected reference selected
                            // for retyping.
                            txtBrokerRef.Focus();
                            txtBrokerRef.SelectAll();
                            return IsValid;
                        }
                    }

                    #endregion

                    #region Expiry Date Validation
                    // Runs only when the fill type and the validity date are both enabled.
                    // OnFillTypeChange enables the date only for the DATE fill type.
                    if (cmbFillType.Enabled && dtValidityDate.Enabled)
                    {
                        FenbenorEnum objEnum;
                        // The direct cast assumes the fill-type items are FenbenorEnum. An empty
                        // selection gives null and throws, and that exception is logged as an
                        // invalid order.
                        objEnum = (FenbenorEnum)cmbFillType.SelectedItem;
                        // Only the DATE session type has its date checked. Other types pass even
                        // if the date control holds a past value.
                        if (objEnum.EnumId == (int)APIConstants.OrdSessionType.DATE)
                        {
                            DateTime tmpExpDate;
                            tmpExpDate = dtValidityDate.DateTime;
                            
                            // Only the date part is compared, against the local clock. A date of
                            // today passes whatever the time, and yesterday fails.
                            if (tmpExpDate.Date < System.DateTime.Now.Date)
                            {
                                CacheManager.CacheManager.CustomMessageBox.Show(this, "Invalid Validity Date for the Fill type", "Order Entry",
                                                                                MessageBoxButtons.OK,
                                                                                MessageBoxIcon.Asterisk);
                                dtValidityDate.Focus();
                                return IsValid;
                            }
                        }
                    }
                    #endregion

                    // Reached only after every check above has passed without returning.
                    IsValid = true;
                }
                catch (Exception exp)
                {
                    // The full exception text, including the stack trace, goes to the log. The
                    // user sees no message, and the caller receives false.
                    Log4FenbeNor.LogError(exp.ToString());
                }
                return IsValid;
            }

        #endregion

        #region PopulateScript

            /// <summary>
            /// PopulateScript
            /// </summary>
            /// <param name="Exchange"></param>
            /// <param name="Product"></param>
            /// <param name="ScriptStatus"></param>
            /// <param name="Board"></param>
            public void PopulateScript(string Exchange, string Product, string ScriptStatus, string Board)
            {
                try
                {
                    // The values are assigned in order: exchange, then product, then board. The
                    // board argument is converted by GetBoardEnumStringValue before it is
                    // assigned.
                    cmbExchange.EditValue = Exchange;
                    cmbProduct.EditValue = Product;
                    cmbBoard.EditValue = CacheManager.CacheManager.GetBoardEnumStringValue(Board);
                    // OnBoardChanged is called only after all three values are in place, so it
                    // runs against the new exchange, product and board.
                    OnBoardChanged();
                }
                catch (Exception ex)
                {
                    // If any assignment throws, the error is logged, and the values already
                    // assigned stay on the controls.
                    Log4FenbeNor.LogError(ex.ToString());
                }
            }

        #endregion

        #region Control Events

        #region cmbExchange_EditValueChanged

            /// <summary>
            /// cmbExchange_EditValueChanged
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void cmbExchange_EditValueChanged(object sender, EventArgs e)
            {
                // Dependent controls are rebound with BindControls(false) before the defaults
                // below are applied.
                BindControls(false);
                // When a data source is present, EditValue is set to the ValueMember of row 0 of
                // that data source, so the handler ends with that row's value in the exchange
                // combo.
                if (cmbExchange.DataSource != null)
                    cmbExchange.EditValue =
                        cmbExchange.Properties.GetDataSourceValue(cmbExchange.Properties.ValueMember, 0);
                // The products BILL, ZBOND and CORPBOND call SetOEDefaultValues(false). Every
                // other product, including an empty one, calls it with true.
                if (cmbProduct.Text.Equals("BILL") || cmbProduct.Text.Equals("ZBOND") || cmbProduct.Text.Equals("CORPBOND"))
                {
                    SetOEDefaultValues(false);
                }
                else
                {
                    // Default Boards from user groups settings
                    SetOEDefaultValues(true);
                }
            }

        #endregion

        #region cmbProduct_EditValueChanged

            /// <summary>
            /// cmbProduct_EditValueChanged
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void cmbProduct_EditValueChanged(object sender, EventArgs e)
            {
                BindControls(false);
                // The button text is upper-cased before comparison, so "Sell" or "short sell" also
                // match. EQUITY with a sell-type button keeps the product item visible and leaves
                // the script selection as it is. Any other combination clears the script.
                if (cmbProduct.Text.Equals("EQUITY") &&
                    (btnPlaceOrder.Text.ToUpper() == "SELL" || btnPlaceOrder.Text.ToUpper() == "SHORT SELL"))
                {
                    lcicmbProduct.Visibility = LayoutVisibility.Always;
                }
                else
                {
                    //Fix for: Even though i am reopening the order entry window it is showing the last selecteds cript OE price and quantity
                    cmbScript.EditValue = null;
                }

                // Same product rule as the exchange handler. The bond-type products get
                // SetOEDefaultValues(false), and all others get true.
                if (cmbProduct.Text.Equals("BILL") || cmbProduct.Text.Equals("ZBOND") || cmbProduct.Text.Equals("CORPBOND"))
                {
                    SetOEDefaultValues(false);
                }
                else
                {
                    // Default Boards from user groups settings
                    SetOEDefaultValues(true);
                }
            }

            #endregion

        #region cmbSegment_EditValueChanged
        /// <summary>
        /// cmbSegment_EditValueChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
            private void cmbSegment_EditValueChanged(object sender, EventArgs e)
            {
                // The fill-type list is rebound from the key returned by GetExchangeProdPTypeKey
                // each time the segment changes.
                cmbFillType.BindControl(GetExchangeProdPTypeKey());
            }

        #endregion

        #region cmbFillType_EditValueChanged
        /// <summary>
        /// cmbFillType_EditValueChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbFillType_EditValueChanged(object sender, EventArgs e)
        {
            // Fill-type changes are handled only by OnFillTypeChange, which decides whether the
            // validity date can be edited.
            OnFillTypeChange();
        }

        #endregion
        #region OnFillTypeChange
        private void OnFillTypeChange()
        {
            try
            {
                // With no selected item, the link and the date control keep whatever state they
                // already had.
                if (cmbFillType.SelectedItem != null)
                {
                    //Fix for: I've selected a fille type like "GTC upon Trade date" and validity date field is enabled
                    //Fix for: At the end of the month and year there are no trading holidays setuped for the following period fro NSEFNO and NSECD
                    lnkTradingHolidays.Enabled = false;
                    // The link is disabled and greyed before the switch, so only the DATE branch
                    // turns it back on.
                    lnkTradingHolidays.ForeColor = System.Drawing.SystemColors.GrayText;

                    // The selected item is cast directly to FenbenorEnum. If the cast fails, the
                    // exception is logged in the catch block and the controls keep the state set
                    // above.
                    switch (((FenbenorEnum)cmbFillType.SelectedItem).EnumId)
                    {
                        case (int)APIConstants.OrdSessionType.DAY: // "Day":
                            {
                                dtValidityDate.Enabled = false;
                                break;
                            }
                        case (int)APIConstants.OrdSessionType.EOS: // "EOS":
                            {
                                dtValidityDate.Enabled = false;
                                break;
                            }
                        case (int)APIConstants.OrdSessionType.GTC: //"GTC":
                            {
                                dtValidityDate.Enabled = false;
                                break;
                            }
                        case (int)APIConstants.OrdSessionType.GTD_DATE: //"GTC_PREV_DATE":
                            {
                                dtValidityDate.Enabled = false;
                                break;
                            }
                        case (int)APIConstants.OrdSessionType.DATE: //"Date": 
                            {
                                // DATE is the only fill type that enables the date.
                                // CheckValidations checks the date only in this state.
                                dtValidityDate.Enabled = true;
                                //Fix for: I've selected a fille type like "GTC upon Trade date" and validity date field is enabled
                                //Fix for: At the end of the month and year there are no trading holidays setuped for the following period fro NSEFNO and NSECD
                                lnkTradingHolidays.Enabled = true;
                                lnkTradingHolidays.ForeColor = System.Drawing.Color.Blue;
                                break;
                            }
                        case (int)APIConstants.OrdSessionType.MARKET: //"Market":
                            {
                                dtValidityDate.Enabled = false;
                                break;
                            }
                        default:
                            {
                                // Any session type not listed above also disables the date, so an
                                // unknown type never leaves the date editable.
                                dtValidityDate.Enabled = false;                                
                            }
                            break;
                    }
                }
            }
            catch (Exception exp)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(exp.ToString());
            }
        }
        #endregion
        #region Investor_EditValueChanging
        /// <summary>
        /// Investor_EditValueChanging
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Investor_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // The label is cleared whenever the investor text is empty at the moment the change is
            // signalled.
            if (string.IsNullOrEmpty(cmbInvestor.Text))
            {
                lblInvestorName.Text = string.Empty;
            }
        }

        #endregion

        #region cmbInvestor_EditValueChanged
        /// <summary>
        /// cmbInvestor_EditValueChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbInvestor_EditValueChanged(object sender, EventArgs e)
        {
            // The name label is refreshed before SetBrokerClientForInvestor runs, so both follow
            // the same selection.
            ShowInvestorName();
            //Fix for: During order entry, selected client code is getting deselected ("client" will be without any selection)
            SetBrokerClientForInvestor(); //Fix for: During order entry, selected client code is getting deselected ("client" will be without any selection)
        }

        /// <summary>
        /// ShowInvestorName
        /// </summary>
        private void ShowInvestorName()
        {
            try
            {
                // cmbInvestor is cast to TxInvestorComboEx to read its SelectedItem. If the cast
                // fails, the exception is logged.
                if (((TxInvestorComboEx)cmbInvestor).SelectedItem == null)
                {
                    // When the call arrives on another thread, the label update is marshalled to
                    // the UI thread through Invoke, which waits until the update is done.
                    if (lblInvestorName.InvokeRequired)
                    {
                        lblInvestorName.Invoke(new MethodInvoker(() =>
                        {
                            lblInvestorName.Text = string.Empty;
                        }));
                    }
                    else
                    {
                        lblInvestorName.Text = string.Empty;
                    }

                    // Returns right after clearing, so no display text is looked up for an empty
                    // selection.
                    return;
                }
                else
                {
                    // The label text comes from the cache's display value for the selected item,
                    // not from the combo's own text.
                    string strTmp = CacheManager.CacheManager.GetDisplayValue(((TxInvestorComboEx)cmbInvestor).SelectedItem);

                    if (cmbInvestor.Text.Trim().Length > 0)
                    {
                        // Names longer than 40 characters are shortened. A 55-character name shows
                        // its first 40 characters plus "...", 43 characters in all, with the full
                        // name in the tooltip. A name of exactly 40 characters is shown as it is.
                        if (strTmp.Length > 40)
                        {
                            //Fix for: Stock Exchange Code : NSE, Product : EQUITY, Security : ACCELERATOR, then BROKER SELF A at login level, therefore OE screen throws error
                            if (lblInvestorName.InvokeRequired)
                            {
                                lblInvestorName.Invoke(new MethodInvoker(() =>
                                {
                                    lblInvestorName.Text = string.Format("{0}...", strTmp.Substring(0, 40)); //Fix for: While Placing Blank Order it throws Exception.
                                    lblInvestorName.ToolTip = strTmp;
                                }));
                            }
                            else
                            {
                                lblInvestorName.Text = string.Format("{0}...", strTmp.Substring(0, 40)); //Fix for: While Placing Blank Order it throws Exception.
                                lblInvestorName.ToolTip = strTmp;
                            }
                        }
                        else
                        {
                            //Fix for: Stock Exchange Code : NSE, Product : EQUITY, Security : ACCELERATOR, then BROKER SELF A at login level, therefore OE screen throws error
                            if (lblInvestorName.InvokeRequired)
                            {
                                lblInvestorName.Invoke(new MethodInvoker(() =>
                                {
                                    lblInvestorName.Text = strTmp;
                                    // The tooltip is cleared so that a tooltip left over from an
                                    // earlier long name does not remain on a short one.
                                    lblInvestorName.ToolTip = null;
                                }));
                            }
                            else
                            {
                                lblInvestorName.Text = strTmp;
                                lblInvestorName.ToolTip = null;
                            }
                        }
                    }
                    else
                    {
                        // When the text is blank the label is set to null directly, without the
                        // InvokeRequired check used by the other branches.
                        lblInvestorName.Text = null;
                    }
                }
            }
            catch (Exception sysexp)
            {
                // The error is logged, and the label keeps whatever text it had before the
                // failure.
                Log4FenbeNor.LogError(sysexp.ToString());
            }
        }
        #endregion

        #endregion
    }
    #endregion
}
