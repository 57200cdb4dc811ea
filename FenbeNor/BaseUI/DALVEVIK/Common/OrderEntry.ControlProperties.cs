/*
 * Helpers for the order entry control: they build lookup keys from the exchange, product and price
 * type combos, reset the form after an order, and fill the price from the cached market watch
 * symbol. Virtual properties expose the form's editors. The key builders read the combos' current
 * text, so each result reflects the selection at call time. ClearFields consults the cached retain
 * settings field by field and ends by focusing the script combo. ForceClearFields keeps
 * _sendHoldingRequest false while OnClear runs and the script is cleared, then sets it back to
 * true before ClearHoldings.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;
using FenbeNor.BaseUI.Common;
using FenbeNor.CacheManager;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory.Transactional;

namespace FenbeNor.BaseUI.DALVEVIK.Common
{
    using CacheManager = FenbeNor.CacheManager.CacheManager;

    public partial class OrderEntry : DevExpress.XtraEditors.XtraUserControl, IOrderEntry
    {

        #region Supporting Functions for orderEntry

        /// <summary>
        /// Joins the selected exchange's display string and the product text with an underscore, so
        /// exchange "X" and product "BILL" give "X_BILL". It returns an empty string when no
        /// exchange is selected, and the product text is not checked.
        /// </summary>
        private string GetExchangeProdKey()
        {
            if (cmbExchange.SelectedItem != null)
                return (cmbExchange.SelectedItem.DisplayString + "_" + cmbProduct.Text.ToString()).ToString();
            return "";
        }

        /// <summary>
        /// Maps the product text to a two letter security type: BILL gives BL, ZBOND gives BD,
        /// CORPBOND gives BC, and any other selected product gives EQ. The comparison is case
        /// sensitive, and it returns an empty string when no product is selected.
        /// </summary>
        private string GetSecurityTypeKey()
        {
            if (cmbProduct.SelectedItem != null)
            {
                if (cmbProduct.Text.Equals("BILL"))
                    return "BL";
                else if (cmbProduct.Text.Equals("ZBOND"))
                    return "BD";
                else if (cmbProduct.Text.Equals("CORPBOND"))
                    return "BC";
                else
                    return "EQ";
            }
            return "";
        }

        /// <summary>
        /// Works in the reverse direction from a slash-separated symbol, reading its second
        /// segment: BL gives BILL, BD gives ZBOND, and anything else gives CORPBOND. For example,
        /// "ABC/BD" gives ZBOND. A null input gives EQUITY; any other input needs at least one '/'.
        /// </summary>
        private string GetProductFromSymbol(string product)
        {
            if (product != null)
            {
                string[] temp = product.Split('/');
                if (temp[1].Equals("BL"))
                    return "BILL";
                else if (temp[1].Equals("BD"))
                    return "ZBOND";
                else
                    return "CORPBOND";
            }
            else
            {
                return "EQUITY";
            }
        }
        private string GetExchangeProdPTypeKey()
        {
            // Stays null when no exchange is selected or an exception occurs, whereas the other
            // key builders return an empty string.
            string key = null;
            try
            {
                if (cmbExchange.SelectedItem != null)
                {
                    string prod = "";

                        prod = cmbProduct.Text.ToString();
                    
                    string ptype = cmbPriceType.Text.ToString();
                    // STOP is renamed so that exchange "X", product "BILL" and price type STOP
                    // produce "X_BILL_STOPMKT".
                    if (ptype.Equals("STOP"))
                        ptype = "STOPMKT";
                    key = (cmbExchange.SelectedItem.DisplayString + "_" + prod + "_" + ptype).ToString();
                    
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return key;

        }

        /// <summary>
        /// Resetting fields after processing an order.
        /// </summary>
        void ClearFields()
        {
            try
            {
                // Price and quantity fall back to 0 unless their retain setting is on.
                if (!CacheManager.ApplicationSettings.RetainInformation.RetainEQOrderPrice)
                {
                    txtPrice.EditValue = 0;
                }
                if (!CacheManager.ApplicationSettings.RetainInformation.RetainEQOrderQty)
                {
                    txtQty.EditValue = 0;
                }
                if (!CacheManager.ApplicationSettings.RetainInformation.RetainEQOrderPrice)
                {
                    txtPrice.EditValue = 0;
                }
                // These fields are reset on every clear, whatever the retain settings say.
                txtDisscQty.EditValue = 0;
                txtProtectPercent.EditValue = 0;
                txtTriggerPrice.EditValue = 0;
                dtValidityDate.EditValue = DateTime.Now;
                chkEffectYield.CheckState = System.Windows.Forms.CheckState.Unchecked;
                chkYield.CheckState = System.Windows.Forms.CheckState.Unchecked;
                chkPrice.CheckState = System.Windows.Forms.CheckState.Unchecked;
                cmbCommission.EditValue = 0;
                cmbEffectiveYield.EditValue = 0;
                cmbYield.EditValue = 0;
                txtDirtyPrice.EditValue = 0;
                // Drops the cached transaction book selection so it does not carry into the next
                // order.
                CacheManager.TransactionBookSelectedItem = null;  // Reset Transaction Book Selected item

                if (!CacheManager.ApplicationSettings.RetainInformation.RetainSymbol)
                {
                    cmbScript.EditValue = null;
                }
                // Investor logins skip this block, so their investor combo stays as it is.
                if (!CacheManager.IsInvestor)
                {
                    if (CacheManager.ApplicationSettings.RetainInformation.RetainAccountCode == true
                        || CacheManager.ApplicationSettings.RetainInformation.RetainOfficeCode == true)
                    {
                        // When both retain flags are on, this branch runs first and then the
                        // office code branch overwrites the investor with the office code.
                        if (CacheManager.ApplicationSettings.RetainInformation.RetainAccountCode == true)
                        {
                            cmbInvestor.EditValue = CacheManager.RetainedUser.UserCode;
                            // Holdings are requested only after the retained account code has been
                            // put back into the combo.
                            DoRequestHoldings(true);
                        }
                        if (CacheManager.ApplicationSettings.RetainInformation.RetainOfficeCode == true)
                        {
                            cmbInvestor.EditValue = CacheManager.ApplicationSettings.RetainInformation.OfficeCode;
                            // Reset Values
                            txtBuyingPower.Text = 0.ToString("#,#0.00");
                            // Formats the zero with the quantity editor's display format, so
                            // holdings look the same as quantities.
                            txtHoldings.Text = 0.ToString(txtQty.Properties.DisplayFormat.FormatString);

                        }
                    }
                    else
                    {
                        // With neither retain flag on, the investor and the name label with its
                        // tooltip are cleared.
                        cmbInvestor.EditValue = null;
                        lblInvestorName.Text = null;
                        lblInvestorName.ToolTip = null;
                    }
                }
                // Focus is moved only when the script combo can take it.
                if (cmbScript.Enabled == true && cmbScript.Visible == true)
                    cmbScript.Focus();

            }
            catch (Exception ex)
            {
                // Errors are logged, and any resets after the failing step are skipped.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Clears the form regardless of the retain settings. Any exception is discarded without
        /// logging, unlike in ClearFields.
        /// </summary>
        public void ForceClearFields()
        {
            try
            {
                // The flag stays false across OnClear and the script reset, and it is restored
                // before ClearHoldings runs.
                _sendHoldingRequest = false;
                OnClear();
                cmbScript.EditValue = null;
                _sendHoldingRequest = true;
                ClearHoldings();
                txtQty.EditValue = 0;
                txtPrice.EditValue = 0;
            }
            catch { }
        }

        /// <summary>
        /// When the selected price type has EnumId 1 and an NSE market watch symbol is cached, the
        /// price is filled from the opposite side of the touchline. Any other selection leaves the
        /// price untouched.
        /// </summary>
        private void PriceTypeSelect(object sender, System.EventArgs e)
        {   
            if (PriceTypeCombo.SelectedItem != null)
            {
                FenbenorEnum ptSel = PriceTypeCombo.SelectedItem;
                if (ptSel.EnumId == 1)
                {
                    if (CacheManager.MarketWatchSymbolSelectedNSE != null)
                    {
                        // The side is read from the button caption by exact match. "BUY" takes
                        // SellEntryPx, and any other caption takes BuyEntryPx.
                        if (BuyOrderBtn.Text == "BUY")
                        {
                            TextBoxprice.Text = CacheManager.MarketWatchSymbolSelectedNSE.MarketItemData.TouchLineInfo.SellEntryPx.ToString();

                        }
                        else
                            TextBoxprice.Text = CacheManager.MarketWatchSymbolSelectedNSE.MarketItemData.TouchLineInfo.BuyEntryPx.ToString();


                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// These virtual properties let derived controls read or replace the underlying editors. A
        /// setter only reassigns the field, and the code here does not add the new control to any
        /// container.
        /// </summary>
        public virtual PriceType PriceTypeCombo
        {
            get { return cmbPriceType; }
            set { cmbPriceType = value; }
        }
        public virtual ExchangeCombo ExchangeCombo
        { get { return cmbExchange; } set { cmbExchange = value; } }

        public virtual ProductCombo ProductCombo
        {
            get { return cmbProduct; }
            set { cmbProduct = value; }
        }
        /// <summary>
        /// This is the editor that PriceTypeSelect writes into and that ClearFields resets.
        /// </summary>
        public virtual PriceTextBox TextBoxprice
        {

            get { return txtPrice; }
            set { txtPrice = value; }
        }

        /// <summary>
        /// PriceTypeSelect uses this button's Text to tell which side the order is on.
        /// </summary>
        public virtual CommandButton BuyOrderBtn
        {
            get { return btnPlaceOrder; }
            set { btnPlaceOrder = value; }
        }
        public virtual SegmentCombo SegmentCombo
        {
            get { return cmbSegment; }
            set { cmbSegment = value; }
        }

        public virtual QuantityTextBox TextBoxQty
        {
            get { return txtQty; }
            set { txtQty = value; }
        }

        public virtual QuantityTextBox TextBoxDiscQty
        {
            get { return txtDisscQty; }
            set { txtDisscQty = value; }
        }



        public virtual PriceTextBox TextBoxTrigPrice
        {
            get { return txtTriggerPrice; }
            set { txtTriggerPrice = value; }
        }
        public virtual FillType FillTypeCombo
        {
            get { return cmbFillType; }
            set { cmbFillType = value; }
        }

        public virtual InvestorCombo InvestorComboBox
        {
            get { return cmbInvestor; }
            set { cmbInvestor = value; }
        }

        public virtual ScriptCombo ScriptComboBox
        {
            get { return cmbScript; }
            set { cmbScript = value; }
        }

        public virtual TxDatePicker DateValidityCtl
        {
            get { return dtValidityDate; }
            set { dtValidityDate = value; }
        }
        public virtual RemarksTextBox SettlorID
        {
            get { return txtSettlorID; }
            set { txtSettlorID = value; }
        }




    }
}
