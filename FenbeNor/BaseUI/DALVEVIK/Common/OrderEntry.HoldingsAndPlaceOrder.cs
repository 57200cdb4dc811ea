/*
 * Handles the order-entry control's events. Changes to product, segment and fill type adjust the
 * controls that depend on them. An investor change filters the grid, shows the investor's name and
 * may request that investor's holdings for the chosen script through OperationCompleted. The
 * place-order button validates the form, warns on large quantity or value, optionally shows a
 * preview dialog, and then raises OperationCompleted with the order and a request-kind string.
 * State shared between the methods includes _sendHoldingRequest, which gates every holdings
 * request; _matchString, which the grid filter reads; m_Orders, which the Populate methods fill;
 * and btnText, which chooses between a new order and a modification.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FenbeNor.BaseControls.Controls;
using FenbeNor.BaseUI.Common;
using FenbeNor.CacheManager;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Accounting;
using FenbeNor.Utilities;
using Dapfor.Net.Ui;
using DevExpress.XtraLayout.Utils;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.UIFocusHelper;

namespace FenbeNor.BaseUI.DALVEVIK.Common
{
    public partial class OrderEntry : XtraUserControl, IOrderEntry
    {
        #region Common Methods

        /// <summary>
        /// Rebinds the dependent controls with BindControls(false), then decides whether the chosen
        /// script survives the product change. Spread info is always hidden. SetOEDefaultValues
        /// gets false for the three bond-type products and true for every other product.
        /// </summary>
        private void cmbProduct_EditValueChanged(object sender, EventArgs e)
        {
            BindControls(false);

            // The product text match is case-sensitive, but the button text is upper-cased first,
            // so "Sell" and "Short Sell" also match.
            if (cmbProduct.Text.Equals("EQUITY") &&
                (btnPlaceOrder.Text.ToUpper() == "SELL" || btnPlaceOrder.Text.ToUpper() == "SHORT SELL"))
            {
                lciProduct.Visibility = LayoutVisibility.Always;
            }
            else
            {
                // For any other product and side combination the script selection is dropped, so
                // the user must pick a script again for the new product.
                cmbScript.EditValue = null;
            }


            OrderEntryHeader.ShowHideSpreadInfo(false);

            // BILL, ZBOND and CORPBOND take the false branch; any other product text, including an
            // empty one, takes the true branch.
            if (cmbProduct.Text.Equals("BILL") || cmbProduct.Text.Equals("ZBOND") || cmbProduct.Text.Equals("CORPBOND"))
            {
                SetOEDefaultValues(false);
            }
            else
                SetOEDefaultValues(true);

        }

        private void cmbSegment_EditValueChanged(object sender, EventArgs e)
        {
            // The fill-type list is rebuilt from the key GetExchangeProdPTypeKey returns for the
            // new segment.
            cmbFillType.BindControl(GetExchangeProdPTypeKey());
        }

        private void cmbFillType_EditValueChanged(object sender, EventArgs e)
        {
            // Only forwards to OnFillTypeChange.
            OnFillTypeChange();
        }

        /// <summary>
        /// Does nothing while no fill type is selected. A validity date can be entered only for
        /// GTD. Minimum fill is enabled only for MFL combined with price type MKT or STOPMKT. If
        /// MFL is chosen while the price type has no selected item, the lookup throws and the catch
        /// logs it; the validity-date state has already been set by then, but the min-fill value is
        /// not reset.
        /// </summary>
        private void OnFillTypeChange()
        {
            try
            {
                if (cmbFillType.SelectedItem != null)
                {
                    if (cmbFillType.SelectedItem.DisplayString.Equals("GTD"))
                    {
                        dtValidityDate.Enabled = true;
                    }
                    else
                    {
                        dtValidityDate.Enabled = false;
                    }

                    if (cmbFillType.SelectedItem.DisplayString.Equals("MFL"))
                    {
                        if (cmbPriceType.SelectedItem.DisplayString.Equals("MKT") || cmbPriceType.SelectedItem.DisplayString.Equals("STOPMKT"))
                        {
                            txtMinFill.Enabled = true;
                        }
                        else
                        {
                            txtMinFill.Enabled = false;
                        }

                    }
                    else
                    {
                        txtMinFill.Enabled = false;

                    }

                    // The minimum fill resets to 0 on every fill-type change, even when the box
                    // becomes disabled, so an earlier value is not carried into the new fill type.
                    txtMinFill.EditValue = 0;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// The grid filter compares against the investor's user code in lower case. With no
        /// investor selected, _matchString becomes an empty string. FilterRefresh makes the grid
        /// re-run its filter with the new value.
        /// </summary>
        private void RefreshGridFilter()
        {
            if (cmbInvestor.SelectedItem != null)
                _matchString = cmbInvestor.SelectedItem.UserCode.ToLower();
            else
                _matchString = string.Empty;
            txGrid.FilterRefresh();
        }

        private void Investor_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // If the investor box text is empty while its value changes, the name label is cleared
            // immediately instead of waiting for EditValueChanged.
            if (string.IsNullOrEmpty(cmbInvestor.Text))
            {
                lblInvestorName.Text = string.Empty;
            }
        }
        private void cmbInvestor_EditValueChanged(object sender, EventArgs e)
        {
            // The order matters: the grid is filtered and the name shown first, and then holdings
            // may be requested.
            RefreshGridFilter();
            ShowInvestorName();

            // When office-code retention is on and the investor equals the retained office code,
            // no holdings request is made and buying power is left as it is.
            if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainOfficeCode)
            {
                if (object.Equals(cmbInvestor.EditValue, CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode))
                {
                    return;
                }    
            }
            RequestHoldings();
        }

        /// <summary>
        /// Public entry point. The flag is stored in _sendHoldingRequest, which RequestHoldings
        /// also checks, so calling this with false also stops requests from later investor changes;
        /// those changes then only run ClearHoldings. The office-code guard is the same one
        /// cmbInvestor_EditValueChanged applies.
        /// </summary>
        public void DoRequestHoldings(bool SendHoldingRequest = true)
        {
            _sendHoldingRequest = SendHoldingRequest;
            if (_sendHoldingRequest)
            {
                if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainOfficeCode)
                {
                    if (object.Equals(cmbInvestor.EditValue, CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode))
                    {
                        return;
                    }
                }
                RequestHoldings();
            }
        }

        /// <summary>
        /// Builds an AccoutingQueryRequest for the selected investor and script. It is sent only
        /// when the flag is set, an investor and a script are selected, and OperationCompleted has
        /// a subscriber. If the flag is off or no investor is selected, buying power is cleared
        /// instead. Exceptions are logged and swallowed.
        /// </summary>
        private void RequestHoldings()
        {
            // ********************Request Holdings*****************************
            try
            {
                if (_sendHoldingRequest)
                {
                    if (cmbInvestor.SelectedItem != null)
                    {
                        AccoutingQueryRequest objAccountQueryRequest = new AccoutingQueryRequest();

                        // The outer check already ensures an investor is selected, so ClientID is
                        // always the investor's user code here.
                        if (cmbInvestor.SelectedItem != null)
                            objAccountQueryRequest.ClientID = cmbInvestor.SelectedItem.UserCode;
                        else
                            objAccountQueryRequest.ClientID = "";
                        if (cmbScript.SelectedItem != null)
                        {
                            objAccountQueryRequest.UniqueSymbolAPI = cmbScript.SelectedItem.StockItemData.UniqueSymbolAPI;
                            // LastInsKey gets the same symbol as UniqueSymbolAPI.
                            objAccountQueryRequest.LastInsKey = cmbScript.SelectedItem.StockItemData.UniqueSymbolAPI;
                        }
                        else
                        {
                            objAccountQueryRequest.UniqueSymbolAPI = "";
                            objAccountQueryRequest.LastInsKey = "";
                            // With no script selected, the method returns without sending anything
                            // and without clearing buying power.
                            return;
                        }

                        // These query-type, currency, view, settlement and accounting-head values
                        // are fixed for every holdings request; only client, symbol, exchange and
                        // product vary.
                        objAccountQueryRequest.AccountQueryType = "P";
                        objAccountQueryRequest.LastAccountQryReq = " ";
                        objAccountQueryRequest.Currency = "INS";
                        objAccountQueryRequest.ViewType = "D";
                        // ExDestination comes from the exchange box text. LastExDestination comes
                        // from the product's API value, or an empty string when no product is
                        // selected.
                        objAccountQueryRequest.ExDestination = cmbExchange.Text.ToString();
                        objAccountQueryRequest.LastKey = 0;
                        objAccountQueryRequest.NoOfRecords = 0;
                        objAccountQueryRequest.Date = 0;
                        objAccountQueryRequest.LastSettlementType = "6";
                        objAccountQueryRequest.LastAccountingHead = "OPEP";
                        objAccountQueryRequest.LastDate = 0;
                        if (cmbProduct.SelectedItem != null)
                            objAccountQueryRequest.LastExDestination = cmbProduct.SelectedItem.APIValue;
                        else
                            objAccountQueryRequest.LastExDestination = "";
                        objAccountQueryRequest.MarginGroupNo = 1;

                        if (OperationCompleted != null)
                        {
                            // Buying power is cleared before the request goes out, so the previous
                            // investor's figure does not stay on screen once a new request is
                            // issued.
                            ClearHoldings();
                            var objTransactions = new UIManagerTransactions();
                            objTransactions.RequestObject = objAccountQueryRequest;
                            // Each request gets a fresh number from GetUniqueNumber and is raised
                            // with the kind "MarginStatement".
                            objTransactions.UniqueRequestID = UtilitiesBase.GetUniqueNumber();
                            OperationCompleted(objTransactions, "MarginStatement");
                            Log4FenbeNor.LogInformation(string.Format("Holdings Request : UniqueSymbolAPI {0} ClientID {1} Product {2}",
                                objAccountQueryRequest.UniqueSymbolAPI, objAccountQueryRequest.ClientID,objAccountQueryRequest.LastExDestination));
                        }
                    }
                    else
                    {
                        ClearHoldings();
                    }
                }
                else
                {
                    ClearHoldings();
                }


            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Writes zero formatted with "#,#0.00", which shows as "0.00". When RetainAccountCode is
        /// set, the current buying power text is left untouched.
        /// </summary>
        private void ClearHoldings()
        {
            if (!CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainAccountCode)
            {
                txtBuyingPower.Text = 0.ToString("#,#0.00");
            }
        }

        /// <summary>
        /// Every label write except the final branch goes through Invoke when called off the UI
        /// thread. The name comes from the cache's display value for the selected investor. Names
        /// longer than 50 characters are cut to 50 with "..." added, and the full name goes in the
        /// tooltip. For example, a 60-character name shows its first 50 characters plus "...".
        /// Names of 50 characters or fewer are shown in full and the tooltip is cleared.
        /// </summary>
        private void ShowInvestorName()
        {
            try
            {
                if (cmbInvestor.SelectedItem == null)
                {
                    if (lblInvestorName.InvokeRequired)
                    {
                        lblInvestorName.Invoke((MethodInvoker)(() =>
                                                                   {
                                                                       lblInvestorName.Text = string.Empty;
                                                                   }));

                    }
                    else
                    {
                        lblInvestorName.Text = string.Empty;
                    }
                    return;
                }

                var strTmp = CacheManager.CacheManager.GetDisplayValue(cmbInvestor.SelectedItem);

                // Trimming means a whitespace-only investor box counts as empty, and the label
                // text is then set to null.
                if (cmbInvestor.Text.Trim().Length > 0)
                {
                    if (strTmp.Length > 50)
                    {
                        if (lblInvestorName.InvokeRequired)
                        {
                            lblInvestorName.Invoke((MethodInvoker)(() =>
                            {
                                lblInvestorName.Text = string.Format("{0}...", strTmp.Substring(0, 50));
                                lblInvestorName.ToolTip = strTmp;
                            }));
                        }
                        else
                        {
                            lblInvestorName.Text = string.Format("{0}...", strTmp.Substring(0, 50));
                            lblInvestorName.ToolTip = strTmp;
                        }
                    }
                    else
                    {
                        if (lblInvestorName.InvokeRequired)
                        {
                            lblInvestorName.Invoke((MethodInvoker)(() =>
                                                                       {
                                                                           lblInvestorName.Text = strTmp;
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
                    lblInvestorName.Text = null;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Same display rules as the parameterless overload, but the name comes from the supplied
        /// item rather than the combo selection. The combo must still be visible and hold non-blank
        /// text; otherwise the label text is set to null.
        /// </summary>
        private void ShowInvestorName(EQInvesterDetails Item)
        {
            try
            {
                if (Item == null)
                {
                    if (lblInvestorName.InvokeRequired)
                    {
                        lblInvestorName.Invoke((MethodInvoker)(() =>
                                                                   {
                                                                       lblInvestorName.Text = string.Empty;
                                                                   }));

                    }
                    else
                    {
                        lblInvestorName.Text = string.Empty;
                    }
                    return;
                }

                var strTmp = CacheManager.CacheManager.GetDisplayValue(Item);

                // A hidden investor box blanks the label even when an item is supplied.
                if (cmbInvestor.Visible && cmbInvestor.Text.Trim().Length > 0)
                {
                    if (strTmp.Length > 50)
                    {
                        if (lblInvestorName.InvokeRequired)
                        {
                            lblInvestorName.Invoke((MethodInvoker)(() =>
                            {
                                lblInvestorName.Text = string.Format("{0}...", strTmp.Substring(0, 50));
                                lblInvestorName.ToolTip = strTmp;
                            }));
                        }
                        else
                        {
                            lblInvestorName.Text = string.Format("{0}...", strTmp.Substring(0, 50));
                            lblInvestorName.ToolTip = strTmp;
                        }
                    }
                    else
                    {
                        if (lblInvestorName.InvokeRequired)
                        {
                            lblInvestorName.Invoke((MethodInvoker)(() =>
                                                                       {
                                                                           lblInvestorName.Text = strTmp;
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
                    if (lblInvestorName.InvokeRequired)
                    {
                        lblInvestorName.Invoke((MethodInvoker)(() =>
                                                                   {
                                                                       lblInvestorName.Text = null;
                                                                   }
                                                   ));
                    }
                    else
                    {
                        lblInvestorName.Text = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Entry point for both placing and modifying an order. Nothing happens unless
        /// CheckValidations passes. Any exception on either path is logged and swallowed, so the
        /// user gets no message from the catch.
        /// </summary>
        public virtual void btnPlaceOrder_Click(object sender, EventArgs e)
        {
            try
            {
                if (CheckValidations())
                {
                    // The button's mode decides the path. "Order Requested " places a new order
                    // and "Order Modification Requested " modifies one. Both strings end in a
                    // space and must match exactly. The same strings are passed to OperationCompleted as the
                    // request kind.
                    if (btnText == "Order Requested ")
                    {
                        // PopulateObjectData fills m_Orders from the form. If it returns false,
                        // the click ends here without a message from this method.
                        if (PopulateObjectData())
                        {
                            // The comparison uses <=, so a quantity equal to the maximum also
                            // warns. With a maximum of 10,000, entering 10,000 prompts. Answering
                            // No refocuses the quantity box if it is enabled and sends nothing.
                            if ((CacheManager.CacheManager.ApplicationCache.MaxOrderQty <= m_Orders.OrderQty))
                            {
                                string str = string.Format("Order Qty is greater than Max Order Qty {0}\nDo you want proceed?"
                                    , (CacheManager.CacheManager.ApplicationCache.MaxOrderQty.ToString(CacheManager.CacheManager.ActiveLanguage.QtyFormat)));

                                if (CacheManager.CacheManager.CustomMessageBox.Show(this,
                                                                                    str, "Warning",
                                                                                    MessageBoxButtons.YesNo,
                                                                                    MessageBoxIcon.Warning) == DialogResult.No)
                                {
                                    if (txtQty.Enabled) txtQty.Focus();
                                    return;
                                }
                            }
                            // Order value is quantity times price. For example, 500 at 40 gives
                            // 20,000, which is compared with MaxOrderValue; equality also triggers
                            // the warning.
                            if ((CacheManager.CacheManager.ApplicationCache.MaxOrderValue <= (m_Orders.OrderQty * m_Orders.Price)))
                            {
                                string str = string.Format("Order Value is greater than Max Order Value {0}\nDo you want proceed?"
                                    , (CacheManager.CacheManager.ApplicationCache.MaxOrderValue.ToString(CacheManager.CacheManager.ActiveLanguage.NumberFormat)));

                                if (CacheManager.CacheManager.CustomMessageBox.Show(this,
                                                                                    str, "Warning",
                                                                                    MessageBoxButtons.YesNo,
                                                                                    MessageBoxIcon.Warning) == DialogResult.No)
                                {
                                    if (txtQty.Enabled) txtQty.Focus();
                                    return;
                                }
                            }
                            // The order is placed in CacheManager.OrderValues before the preview
                            // control is built, and this happens whether or not preview is
                            // enabled.
                            CacheManager.CacheManager.OrderValues = m_Orders;

                            // A TxForm is created on every path, even without preview, and later
                            // passed to ProcessFormClosureFocus.
                            var form = new TxForm();
                            if (CacheManager.CacheManager.ApplicationSettings.EnableOrderPreview)
                            {
                                var ctrlOrderPreview = new OrderPreview();
                                form.Text = "Order Confirmation";
                                // The dialog is sized from the preview control. A 400 by 300
                                // control with a 9-point font gives a 460 by 349 form.
                                form.Size = new Size(ctrlOrderPreview.Width + 60, ctrlOrderPreview.Height + 40 + (int)form.Font.Size);
                                ctrlOrderPreview.Dock = DockStyle.Fill;
                                form.Controls.Add(ctrlOrderPreview);

                                form.KeyPreview = true;
                                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                                form.MinimizeBox = false;
                                form.MaximizeBox = false;
                                form.StartPosition = FormStartPosition.CenterScreen;
                                form.ShowInTaskbar = false;
                                // Detaching before attaching keeps exactly one form_keyup
                                // subscription. KeyPreview lets the form see key presses before
                                // its child controls.
                                form.KeyUp -= form_keyup;
                                form.KeyUp += form_keyup;
                                // Off the UI thread, the dialog is shown through
                                // UIManagerForm.Invoke. Invoke waits for the dialog to close, so
                                // the result check below sees the final answer.
                                if (CacheManager.CacheManager.UIManagerForm.InvokeRequired)
                                {
                                    CacheManager.CacheManager.UIManagerForm.Invoke((MethodInvoker)(() => form.ShowDialog(this)));
                                }
                                else
                                {
                                    form.ShowDialog(this);
                                }
                                
                                // Only an OK result from the preview sends the order and clears
                                // the form; any other result leaves the entries for further
                                // editing.
                                if (ctrlOrderPreview.m_OrderpreviewResult == DialogResult.OK)
                                {
                                    if (OperationCompleted != null) OperationCompleted(m_Orders, "Order Requested ");
                                    OnClear();
                                }
                            }
                            else
                            {
                                if (OperationCompleted != null) OperationCompleted(m_Orders, "Order Requested ");
                                OnClear();
                            }

                            // The form is always non-null here, so focus handling runs after every
                            // successful populate.
                            if (form != null)
                            {
                                ApplicationFocus.ProcessFormClosureFocus(form);
                            }
                        }
                    }

                    // This is a separate if rather than else, so both mode checks are evaluated on
                    // each click.
                    if (btnText == "Order Modification Requested ")
                    {
                        DateTime validityDate;
                        // A parsable validity date becomes its eight-digit yyyyMMdd number. An
                        // empty or unparsable date gives an empty string, which leaves expryDate
                        // at 0 for the comparisons below.
                        string strExpiryDate = DateTime.TryParse(Convert.ToString(dtValidityDate.EditValue), out validityDate) ? validityDate.ToString("yyyyMMdd") : string.Empty;

                        long expryDate = 0;
                        long.TryParse(strExpiryDate, out expryDate);

                        // The order being modified is taken from the cache's
                        // OrderModifySelectedItem.
                        Orders OrderSelected = CacheManager.CacheManager.OrderModifySelectedItem;

                        // Each price type compares only the fields that apply to it. LMT includes
                        // price, MKT omits price, STOP and STOPMKT compare the trigger instead of
                        // price, and STOPLMT compares both. If nothing differs, a message is shown
                        // and no request is sent. Any other price type skips this check.
                        if (cmbPriceType.Text == "LMT")
                        {
                            if ((OrderSelected.RemainingQty == CacheManager.CacheManager.GetLongValue(txtQty.EditValue)) &&
                                (OrderSelected.Price == CacheManager.CacheManager.GetDoubleValue(txtPrice.Text)) &&
                                (OrderSelected.OrderType == cmbPriceType.Text) &&
                                (OrderSelected.TimeInForce == cmbFillType.Text) &&
                                (OrderSelected.MaxFloor == CacheManager.CacheManager.GetLongValue(txtDisscQty.EditValue)) &&
                                (OrderSelected.ClientID.ToString().Trim() == cmbInvestor.Text) &&
                                (OrderSelected.Commission == Convert.ToDouble(cmbCommission.Text)) &&
                                (OrderSelected.ExpiryDate == expryDate))
                            {
                                // m_strOrderDetails gets the default text only when it is still
                                // null; any earlier value is kept and shown.
                                if (m_strOrderDetails == null) m_strOrderDetails = "Order Details Not Modified";
                                CacheManager.CacheManager.CustomMessageBox.Show(this, m_strOrderDetails, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                        else if (cmbPriceType.Text == "MKT")
                        {
                            if ((OrderSelected.RemainingQty == CacheManager.CacheManager.GetLongValue(txtQty.EditValue)) &&
                                (OrderSelected.OrderType == cmbPriceType.Text) &&
                                (OrderSelected.TimeInForce == cmbFillType.Text) &&
                                (OrderSelected.MaxFloor == CacheManager.CacheManager.GetLongValue(txtDisscQty.EditValue)) &&
                                (OrderSelected.ClientID.ToString().Trim() == cmbInvestor.Text) &&
                                (OrderSelected.Commission == Convert.ToDouble(cmbCommission.Text)) &&
                                (OrderSelected.ExpiryDate == expryDate))
                            {
                                if (m_strOrderDetails == null) m_strOrderDetails = "Order Details Not Modified";
                                CacheManager.CacheManager.CustomMessageBox.Show(this, m_strOrderDetails, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                        else if (cmbPriceType.Text == "STOP" || cmbPriceType.Text == "STOPMKT")
                        {
                            if ((OrderSelected.RemainingQty == CacheManager.CacheManager.GetLongValue(txtQty.EditValue)) &&
                                (OrderSelected.OrderType == cmbPriceType.Text) &&
                                (OrderSelected.TimeInForce == cmbFillType.Text) &&
                                (OrderSelected.MaxFloor == CacheManager.CacheManager.GetLongValue(txtDisscQty.EditValue)) &&
                                (OrderSelected.StopPrice == CacheManager.CacheManager.GetDoubleValue(txtTriggerPrice.Text)) &&
                                (OrderSelected.ClientID.ToString().Trim() == cmbInvestor.Text) &&
                                (OrderSelected.Commission == Convert.ToDouble(cmbCommission.Text)) &&
                                (OrderSelected.ExpiryDate == expryDate))
                            {
                                if (m_strOrderDetails == null)
                                    m_strOrderDetails = "Order Details Not Modified";
                                CacheManager.CacheManager.CustomMessageBox.Show(this,
                                                                                m_strOrderDetails,
                                                                                "Order Entry",
                                                                                MessageBoxButtons.OK,
                                                                                MessageBoxIcon.Information);
                                return;
                            }
                        }
                        else if (cmbPriceType.Text == "STOPLMT")
                        {
                            if ((OrderSelected.RemainingQty == CacheManager.CacheManager.GetLongValue(txtQty.EditValue)) &&
                                (OrderSelected.Price == CacheManager.CacheManager.GetDoubleValue(txtPrice.Text)) &&
                                (OrderSelected.OrderType == cmbPriceType.Text) &&
                                (OrderSelected.MaxFloor == CacheManager.CacheManager.GetLongValue(txtDisscQty.EditValue)) &&
                                (OrderSelected.TimeInForce == cmbFillType.Text) &&
                                (OrderSelected.StopPrice == CacheManager.CacheManager.GetDoubleValue(txtTriggerPrice.Text)) &&
                                (OrderSelected.ClientID.ToString().Trim() == cmbInvestor.Text) &&
                                (OrderSelected.Commission == Convert.ToDouble(cmbCommission.Text)) &&
                                (OrderSelected.ExpiryDate == expryDate))
                            {
                                if (m_strOrderDetails == null)
                                    m_strOrderDetails = "Order Details Not Modified";
                                CacheManager.CacheManager.CustomMessageBox.Show(this,
                                                                                m_strOrderDetails,
                                                                                "Order Entry",
                                                                                MessageBoxButtons.OK,
                                                                                MessageBoxIcon.Information);
                                return;
                            }
                        }

                        // The modification path fills m_Orders through
                        // PopulateTransactionObjectData and runs no maximum quantity or value
                        // warnings before preview.
                        if (PopulateTransactionObjectData())
                        {
                            CacheManager.CacheManager.OrderValues = m_Orders;

                            var form = new TxForm();
                            if (CacheManager.CacheManager.ApplicationSettings.EnableOrderPreview)
                            {
                                var ctrlOrderPreview = new OrderPreview();
                                form.Text = "Order Confirmation";
                                form.Size = new Size(ctrlOrderPreview.Width + 60, ctrlOrderPreview.Height + 40 + (int)form.Font.Size);
                                ctrlOrderPreview.Dock = DockStyle.Fill;
                                form.Controls.Add(ctrlOrderPreview);

                                // Unlike the new-order dialog, this one sets neither KeyPreview
                                // nor the form_keyup handler.
                                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                                form.MinimizeBox = false;
                                form.MaximizeBox = false;
                                form.StartPosition = FormStartPosition.CenterScreen;
                                form.ShowInTaskbar = false;

                                if (CacheManager.CacheManager.UIManagerForm.InvokeRequired)
                                {
                                    CacheManager.CacheManager.UIManagerForm.Invoke((MethodInvoker)(() => form.ShowDialog(this)));
                                }
                                else
                                {
                                    form.ShowDialog(this);
                                }

                                // As with new orders, only an OK preview result raises the
                                // modification request and clears the form.
                                if (ctrlOrderPreview.m_OrderpreviewResult == DialogResult.OK)
                                {
                                    if (OperationCompleted != null) OperationCompleted(m_Orders, "Order Modification Requested ");
                                    OnClear();
                                }
                            }
                            else
                            {
                                if (OperationCompleted != null) OperationCompleted(m_Orders, "Order Modification Requested ");
                                OnClear();
                            }

                            if (form != null)
                            {
                                // Focus handling runs after the dialog closes or after a direct
                                // send when preview is disabled.
                                ApplicationFocus.ProcessFormClosureFocus(form);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from validation, parsing, dialogs or the OperationCompleted subscribers
                // end up here and only reach the log.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion
    }
}
