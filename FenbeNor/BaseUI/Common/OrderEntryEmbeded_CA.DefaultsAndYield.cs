/*
 * Sets up the order entry control's default values, switches between the equity and debt layouts,
 * and handles keyboard flow and the price/yield mode. SetOEDefaultValues is the entry point: it
 * picks the layout, fills the combos from cached per exchange-and-product defaults or from the
 * first list entries, then resets quantity, price, value, investor and broker client fields.
 * Compute makes one of price, yield and effective yield editable, and the three check box click
 * handlers drive it. Enter-key handlers move focus along the order fields toward the place-order
 * button. Dispose detaches the control from the cache's static data event.
 */
using DevExpress.XtraEditors;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.DB_Layers;
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using FenbeNor.Interfaces;
namespace FenbeNor.BaseUI.Common
{
    public partial class OrderEntryEmbeded_CA : XtraUserControl, IOrderEntry
    {
        /// <summary>
        /// When IsEqOrder is true the debt fields are hidden. When it is false they are shown, CSE
        /// fees are taken from settings and Compute("Default") makes price the editable field. Any
        /// exception is logged and swallowed, so a failure partway leaves the defaults only partly
        /// applied.
        /// </summary>
        public void SetOEDefaultValues(bool IsEqOrder=true)
        {
            try
            {
                // Stays null unless both exchange and product are selected, and is passed to
                // txtQty.SetLimits in that state.
                string OEName = null;
                ProcessRetainOfficeCode();
                if (IsEqOrder)
                {
                    ShowHideDebtLayout(false);
                }
                else
                {
                    ShowHideDebtLayout(true);
                    ((DevExpress.XtraEditors.BaseEdit)this.cmbCseFees).Text = CacheManager.CacheManager.ApplicationSettings.CseFees.ToString("#0.00");
                    Compute("Default");
                }

                if ((this.cmbExchange.EditValue != null) && (this.cmbProduct.EditValue != null))
                {
                    // The key joins the two values with an underscore, so exchange "X" with
                    // product "EQUITY" gives "X_EQUITY". It must match the key format of
                    // OEDefaultSettings exactly.
                    OEName = ((this.cmbExchange.EditValue).ToString() + "_" + (this.cmbProduct.EditValue).ToString());
                    // Checking the key before indexing avoids a KeyNotFoundException when no
                    // defaults are stored for this combination.
                    if (CacheManager.CacheManager.ApplicationSettings.OEDefaultSettings.ContainsKey(OEName))
                    {
                        var oedetails = CacheManager.CacheManager.ApplicationSettings.OEDefaultSettings[OEName];
                        this.cmbPriceType.EditValue = oedetails.PriceType;
                        this.cmbSegment.EditValue = oedetails.Segment;
                        this.cmbFillType.EditValue = oedetails.TimeInForce;
                        this.cmbBoard.EditValue = oedetails.Board;
                        this.cmbBrokerClient.EditValue = oedetails.BrokerClient;
                    }
                    else
                    {
                        // The fallback takes the first data source row of each lookup through its
                        // ValueMember. Broker client uses Items[0], which throws on an empty list,
                        // and the outer catch then ends the method early.
                        this.cmbPriceType.EditValue = cmbPriceType.Properties.GetDataSourceValue(cmbPriceType.Properties.ValueMember, 0);
                        this.cmbSegment.EditValue = cmbSegment.Properties.GetDataSourceValue(cmbSegment.Properties.ValueMember, 0);
                        this.cmbFillType.EditValue = this.cmbFillType.Properties.GetDataSourceValue(this.cmbFillType.Properties.ValueMember, 0);
                        this.cmbBoard.EditValue = this.cmbBoard.Properties.GetDataSourceValue(this.cmbBoard.Properties.ValueMember, 0);
                        this.cmbBrokerClient.EditValue = this.cmbBrokerClient.Properties.Items[0];
                    }
                }
                else
                {
                    // The same first-entry fallback is used when exchange or product has no value
                    // yet.
                    this.cmbPriceType.EditValue = cmbPriceType.Properties.GetDataSourceValue(cmbPriceType.Properties.ValueMember, 0);
                    this.cmbSegment.EditValue = cmbSegment.Properties.GetDataSourceValue(cmbSegment.Properties.ValueMember, 0);
                    this.cmbFillType.EditValue = this.cmbFillType.Properties.GetDataSourceValue(this.cmbFillType.Properties.ValueMember, 0);
                    this.cmbBoard.EditValue = this.cmbBoard.Properties.GetDataSourceValue(this.cmbBoard.Properties.ValueMember, 0);
                    this.cmbBrokerClient.EditValue = this.cmbBrokerClient.Properties.Items[0];
                }

                EnableSettlorID();

                // Called after the price type is assigned so that it sees the new value.
                OnPriceTypeChange();

                // Quantity limits are set only when both a market-watch selection and a selected
                // script exist. Otherwise the script is cleared, which makes the next block zero
                // quantity and price.
                if ((CacheManager.CacheManager.MarketWatchSelectedItem != null) && (_SelectedScript != null))
                {
                    txtQty.SetLimits(OEName, _SelectedScript.StockItemData.UniqueSymbol);
                }
                else
                {
                    this.cmbScript.EditValue = null;
                }

                if (cmbScript.EditValue == null)
                {
                    this.txtQty.EditValue = 0;
                    this.txtPrice.EditValue = 0;
                }
                // A zero quantity or price zeroes the order value. The display format follows the
                // product's Text rather than its EditValue: "EQUITY" uses the number format and
                // any other product uses the currency format.
                if (CacheManager.CacheManager.GetLongValue(txtQty.EditValue) == 0 || CacheManager.CacheManager.GetDoubleValue(txtPrice.EditValue) == 0)
                {
                    this.txtValue.EditValue = 0;
                    if (this.cmbProduct.EditValue != null)
                    {
                        if (this.cmbProduct.Text == "EQUITY")
                        {
                            this.txtValue.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                        }
                        else
                        {
                            this.txtValue.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                        }
                    }
                }

                // For non-investor logins, the investor is restored from RetainedUser only when
                // account-code retention is on and a market-watch item is selected. Otherwise the
                // investor, its name label and its tooltip are all cleared.
                if (!CacheManager.CacheManager.IsInvestor)
                {
                    if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainAccountCode && CacheManager.CacheManager.MarketWatchSelectedItem != null)
                    {
                        this.cmbInvestor.EditValue = CacheManager.CacheManager.RetainedUser.UserCode;
                    }
                    else
                    {
                        this.cmbInvestor.EditValue = null;
                        this.lblInvestorName.ToolTip = null;
                        this.lblInvestorName.Text = null;
                    }
                }
                // Runs last so that it reads the investor value set just above.
                SetBrokerClientForInvestor();
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Acts only for investor logins. It locks the broker client combo to Items[0] and switches
        /// to Items[1] when the last four characters of the investor code contain "FC" or "FI".
        /// Non-investor logins leave the combo untouched.
        /// </summary>
        private void SetBrokerClientForInvestor()
        {
            try
            {
                int BrokerLength = 4;
                if (CacheManager.CacheManager.IsInvestor)
                {
                    this.cmbBrokerClient.Enabled = false;
                    this.cmbBrokerClient.EditValue = this.cmbBrokerClient.Properties.Items[0];
                    if (this.cmbInvestor.EditValue != null)
                    {
                        string UserCode = this.cmbInvestor.EditValue.ToString();
                        // Only the last four characters are checked. For "A1B2FI09" the length is
                        // 8, Substring(4, 4) gives "FI09", and it matches "FI". Codes shorter than
                        // four characters are checked whole.
                        if (UserCode.Length >= BrokerLength)
                            UserCode = UserCode.Substring(UserCode.Length - BrokerLength, BrokerLength);

                        if (UserCode.Contains("FC") || UserCode.Contains("FI"))
                            this.cmbBrokerClient.EditValue = this.cmbBrokerClient.Properties.Items[1];
                    }
                }
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }


        /// <summary>
        /// Clears the fields and returns the entry to new-order mode.
        /// </summary>
        private void OnClear()
        {
            // Clears the fields first, then resets the button text prefix and colour for the
            // current Side and blanks the fields that ClearFields does not reset. OnBoardChanged
            // runs last so board-dependent state is rebuilt on the cleared form.
            this.ClearFields();
            btnText = "Order Requested ";
            SetButtonBackColor(this.Side);
            this.txtMinFill.EditValue = null;
            this.txtContraBrokerID.EditValue = null;
            this.txtBrokerRef.EditValue = null;
            this.OnBoardChanged();
        }

        /// <summary>
        /// Maps the display labels to API codes "1", "2" and "3", ignoring case. Any other string
        /// is returned unchanged, and a null argument throws a NullReferenceException. Example:
        /// "local-foreign" gives "2".
        /// </summary>
        private string GetBrokerClientAPIValue(string BrokerClient)
        {
            string strBrokerClient = BrokerClient;

            if (BrokerClient.Equals("Local-Local", StringComparison.InvariantCultureIgnoreCase))
                strBrokerClient = "1";
            else if (BrokerClient.Equals("Local-Foreign", StringComparison.InvariantCultureIgnoreCase))
                strBrokerClient = "2";
            else if (BrokerClient.Equals("Foreign-Foreign", StringComparison.InvariantCultureIgnoreCase))
                strBrokerClient = "3";

            return strBrokerClient;
        }

        /// <summary>
        /// Reverses GetBrokerClientAPIValue by matching the exact strings "1", "2" and "3"
        /// case-sensitively. Any other value passes through, so "2" gives "Local-Foreign".
        /// </summary>
        private string SetBrokerClientValue(string BrokerClient)
        {
            string strBrokerClient = BrokerClient;

            if (BrokerClient.Equals("1"))
                strBrokerClient = "Local-Local";
            else if (BrokerClient.Equals("2"))
                strBrokerClient = "Local-Foreign";
            else if (BrokerClient.Equals("3"))
                strBrokerClient = "Foreign-Foreign";

            return strBrokerClient;
        }

        /// <summary>
        /// On Enter, focus moves to the first enabled field in this fixed order: disclosed
        /// quantity, minimum fill, contra broker, broker reference, then the place-order button.
        /// Disabled fields are skipped.
        /// </summary>
        private void cmbBrokerClient_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.txtDisscQty.Enabled)
                    this.txtDisscQty.Focus();
                else if (this.txtMinFill.Enabled)
                    this.txtMinFill.Focus();
                else if (this.txtContraBrokerID.Enabled)
                    this.txtContraBrokerID.Focus();
                else if (this.txtBrokerRef.Enabled)
                    this.txtBrokerRef.Focus();
                else
                    this.btnPlaceOrder.Focus();
            }
        }

        /// <summary>
        /// Continues the same Enter chain from the contra broker field.
        /// </summary>
        private void txtContraBrokerID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.txtBrokerRef.Enabled)
                    this.txtBrokerRef.Focus();
                else
                    this.btnPlaceOrder.Focus();
            }
        }

        private void txtBrokerRef_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnPlaceOrder.Focus();
            }
        }

        /// <summary>
        /// Returns the UserID stored for the investor key, or an empty string when the key is not
        /// cached.
        /// </summary>
        public string GetInvestorValue(string strInvID)
        {
            string strInvName = string.Empty;
            if (CacheManager.CacheManager.InvestorDetails.ContainsKey(strInvID))
            {
                strInvName = CacheManager.CacheManager.InvestorDetails[strInvID].UserID;
            }
            return strInvName;
        }

        /// <summary>
        /// OnClear runs before Side changes, so it colours the button for the old side. The button
        /// is then recoloured for the new Side. The method returns false only when an exception was
        /// caught and logged.
        /// </summary>
        public bool SwapOrderEntryMode(string Side)
        {
            bool isSucces = false;
            try
            {
                OnClear();
                this.Side = Side;
                this.btnPlaceOrder.Text = Side;
                btnText = "Order Requested ";
                SetButtonBackColor(Side);
                this.txtQty.Focus();
                isSucces = true;
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return isSucces;
        }
        private void cmbSettlement_EditValueChanged(object sender, EventArgs e)
        {
            OnSettlementChanged();
        }

        /// <summary>
        /// Compute runs only when Checked reads false inside the Click handler. The yield and
        /// effective-yield handlers below follow the same rule.
        /// </summary>
        private void chkPrice_Click(object sender, EventArgs e)
        {
            if (!(this.chkPrice).Checked)
            {
                Compute("Price");
            }
        }

        private void chkYield_Click(object sender, EventArgs e)
        {
            if (!(this.chkYield).Checked)
            {
                Compute("Yield");
            }
        }
        private void chkEffYield_Click(object sender, EventArgs e)
        {
            if (!(this.chkEffectYield).Checked)
            {
                Compute("EffYield");
            }
        }
        /// <summary>
        /// Every call first zeroes yield, effective yield and commission and enables commission.
        /// Each named mode then unchecks the other two boxes and enables only its own input.
        /// "Default" checks price, enables all three boxes, and disables yield, effective yield,
        /// CSE fees and commission. An unknown name does only the initial reset.
        /// </summary>
        private void Compute(string Compfield)
        {
            this.cmbYield.EditValue = 0;
            this.cmbEffectiveYield.EditValue = 0;
            this.cmbCommission.EditValue = 0;
            ((DevExpress.XtraEditors.BaseEdit)this.cmbCommission).Enabled = true;
            switch (Compfield)
            {
                case "Price":
                    this.chkEffectYield.Checked = false;
                    this.chkYield.Checked = false;
                    ((DevExpress.XtraEditors.BaseEdit)this.cmbEffectiveYield).Enabled = false;
                    ((DevExpress.XtraEditors.BaseEdit)this.cmbYield).Enabled = false;
                    ((DevExpress.XtraEditors.BaseEdit)this.txtPrice).Enabled = true;
                    break;
                case "Yield":
                    this.chkEffectYield.Checked = false;
                    this.chkPrice.Checked = false;
                    ((DevExpress.XtraEditors.BaseEdit)this.cmbEffectiveYield).Enabled = false;
                    ((DevExpress.XtraEditors.BaseEdit)this.txtPrice).Enabled = false;
                    ((DevExpress.XtraEditors.BaseEdit)this.cmbYield).Enabled = true;
                    break;
                case "EffYield":
                    this.chkYield.Checked = false;
                    this.chkPrice.Checked = false;
                    ((DevExpress.XtraEditors.BaseEdit)this.cmbYield).Enabled = false;
                    ((DevExpress.XtraEditors.BaseEdit)this.txtPrice).Enabled = false;
                    ((DevExpress.XtraEditors.BaseEdit)this.cmbEffectiveYield).Enabled = true;
                    break;
                // Commission was enabled above and is disabled again here, so in Default mode it
                // is read-only.
                case "Default":
                    this.chkPrice.Checked = true;
                    this.chkYield.Checked = false;
                    this.chkEffectYield.Checked = false;

                    ((DevExpress.XtraEditors.BaseEdit)this.chkPrice).Enabled = true;
                    ((DevExpress.XtraEditors.BaseEdit)this.chkYield).Enabled = true;
                    ((DevExpress.XtraEditors.BaseEdit)this.chkEffectYield).Enabled = true;

                    ((DevExpress.XtraEditors.BaseEdit)this.cmbYield).Enabled = false;
                    ((DevExpress.XtraEditors.BaseEdit)this.cmbEffectiveYield).Enabled = false;
                    ((DevExpress.XtraEditors.BaseEdit)this.cmbCseFees).Enabled = false;
                    ((DevExpress.XtraEditors.BaseEdit)this.cmbCommission).Enabled = false;
                    ((DevExpress.XtraEditors.BaseEdit)this.txtPrice).Enabled = true;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Segment and settlement are never visible together. The debt layout (Show true) shows
        /// settlement, CSE fees, commission, yield, effective yield and the three check boxes, and
        /// hides segment. The equity layout reverses every one of these.
        /// </summary>
        public void ShowHideDebtLayout(bool Show)
        {
            if (Show)
            {
                this.lcicmbSettlement.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.lcicmbSegment.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.lcicmbCseFees.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.lcicmbCommision.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.lcicmbYield.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.lcicmbEffectiveYield.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.chkPrice.Visible = true;
                this.chkYield.Visible = true;
                this.chkEffectYield.Visible = true;
            }
            else
            {
                this.lcicmbSettlement.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.lcicmbSegment.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.lcicmbCseFees.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.lcicmbCommision.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.lcicmbYield.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.lcicmbEffectiveYield.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.chkPrice.Visible = false;
                this.chkYield.Visible = false;
                this.chkEffectYield.Visible = false;
            }
        }

        /// <summary>
        /// Places each floating control right-aligned just above its host editor. For example, a
        /// txtPrice with Left 100 and Width 120 and a chkPrice of width 20 give chkPrice.Left =
        /// 200, with Top = txtPrice.Top minus the box height. The trading-holidays link sits 3
        /// pixels further in and up. Any error is ignored.
        /// </summary>
        private void RePositionFlotingItems()
        {
            try
            {
                this.lnkTradingHolidays.Left = dtValidityDate.Left + dtValidityDate.Width - lnkTradingHolidays.Width - 3;
                this.lnkTradingHolidays.Top = dtValidityDate.Top - lnkTradingHolidays.Height - 3;
                this.chkPrice.Left = txtPrice.Left + txtPrice.Width - chkPrice.Width;
                this.chkPrice.Top = txtPrice.Top - chkPrice.Height;
                this.chkYield.Left = cmbYield.Left + cmbYield.Width - chkYield.Width;
                this.chkYield.Top = cmbYield.Top - chkYield.Height;
                this.chkEffectYield.Left = cmbEffectiveYield.Left + cmbEffectiveYield.Width - chkEffectYield.Width;
                this.chkEffectYield.Top = cmbEffectiveYield.Top - chkEffectYield.Height;
            }
            catch { }
        }

        public void EnableSettlorID()
        {
        }

        /// <summary>
        /// ServerDataRecived is a static event on CacheManager, so it must be detached here. If it
        /// stayed attached, the cache would keep this control alive and go on calling its handler
        /// after disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            CacheManager.CacheManager.ServerDataRecived -= new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
