/*
 * Drives the order-entry control's order-placing flow and its inputs. FillSelectedRow fills the
 * exchange, product, board, settlement, script, quantity and price from an instrument and a side,
 * and sets btnText to the string the click handler later tests. cmbScript_EditValueChanged and
 * OnPriceTypeChange then adjust formats, limits and which price fields are enabled.
 * btnPlaceOrder_Click validates, warns when the maximum quantity or value is reached, optionally
 * shows a modal preview, raises OperationCompleted and clears the entry. Label and dialog updates
 * are moved onto the owning UI thread with Invoke when called from another thread.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.Utilities;
using FenbeNor.Interfaces;
using FenbeNor.UIFocusHelper;
namespace FenbeNor.BaseUI.Common
{
    public partial class OrderEntryEmbeded_CA : XtraUserControl, IOrderEntry
    {
        #region Private Methods

        /// <summary>
        /// Writes the investor's display name into lblInvestorName, using Invoke when called off
        /// the label's thread. A null item sets the text to empty. Otherwise the name is shown only
        /// while cmbInvestor is visible and holds non-blank text. Names over 50 characters are cut
        /// and get the full name as tooltip. For example, a 62-character name shows its first 50
        /// characters followed by "...".
        /// </summary>
        private void ShowInvestorName(EQInvesterDetails Item)
        {
            MethodInvoker longNameInvoker, shortNameInvoker;
            MethodInvoker clearNameInvoker = null;
            MethodInvoker resetNameInvoker = null;
            try
            {                
                longNameInvoker = null;
                shortNameInvoker = null;
                if (Item == null)
                {
                    if (this.lblInvestorName.InvokeRequired)
                    {
                        FenbeNor.BaseControls.Controls.Label invokeTarget = this.lblInvestorName;
                        if (clearNameInvoker == null)
                        {
                            clearNameInvoker = delegate {
                                this.lblInvestorName.Text = string.Empty;
                            };
                        }
                        invokeTarget.Invoke(clearNameInvoker);
                    }
                    else
                    {
                        this.lblInvestorName.Text = string.Empty;
                    }
                }
                else
                {                    
                    // strTmp is captured by the delegates below, so the same display string is
                    // used whether the update runs inline or through Invoke.
                    string strTmp = CacheManager.CacheManager.GetDisplayValue(Item);
                    // A hidden or blank investor combo falls through to the final branches, which
                    // set the label text to null instead of the name.
                    if ((this.cmbInvestor.Visible) && (this.cmbInvestor.Text.Trim().Length > 0))
                    {
                        // Names of exactly 50 characters take the short-name path, so they get no
                        // "..." and their tooltip is set to null.
                        if (strTmp.Length > 50)
                        {
                            if (this.lblInvestorName.InvokeRequired)
                            {
                                FenbeNor.BaseControls.Controls.Label invokeTarget = this.lblInvestorName;
                                if (longNameInvoker == null)
                                {
                                    longNameInvoker = delegate {
                                        this.lblInvestorName.Text = string.Format("{0}...", strTmp.Substring(0, 50));
                                        this.lblInvestorName.ToolTip = strTmp;
                                    };
                                }
                                // Control.Invoke is synchronous: the delegate runs on the label's
                                // UI thread and this call blocks until it finishes.
                                invokeTarget.Invoke(longNameInvoker);
                            }
                            else
                            {
                                this.lblInvestorName.Text = string.Format("{0}...", strTmp.Substring(0, 50));
                                this.lblInvestorName.ToolTip = strTmp;
                            }
                        }
                        else if (this.lblInvestorName.InvokeRequired)
                        {
                            FenbeNor.BaseControls.Controls.Label invokeTarget = this.lblInvestorName;
                            if (shortNameInvoker == null)
                            {
                                shortNameInvoker = delegate {
                                    this.lblInvestorName.Text = strTmp;
                                    this.lblInvestorName.ToolTip = null;
                                };
                            }
                            invokeTarget.Invoke(shortNameInvoker);
                        }
                        else
                        {
                            this.lblInvestorName.Text = strTmp;
                            this.lblInvestorName.ToolTip = null;
                        }
                    }
                    else if (this.lblInvestorName.InvokeRequired)
                    {
                        FenbeNor.BaseControls.Controls.Label invokeTarget = this.lblInvestorName;
                        if (resetNameInvoker == null)
                        {
                            resetNameInvoker = delegate {
                                this.lblInvestorName.Text = null;
                            };
                        }
                        invokeTarget.Invoke(resetNameInvoker);
                    }
                    else
                    {
                        this.lblInvestorName.Text = null;
                    }
                }                
            }
            catch (Exception ex)
            {                
                // Any failure is logged and swallowed, so the label may keep its previous text.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion // Private Methods

        #region Control Events
        /// <summary>
        /// The three checks short-circuit from left to right. PopulateObjectData runs only after
        /// CheckValidations passes and btnText equals "Order Requested " with its trailing space.
        /// m_Orders is read only after all three succeed.
        /// </summary>
        public void btnPlaceOrder_Click(object sender, EventArgs e)
        {
            try
            {
                if (CheckValidations() && this.btnText == "Order Requested " && this.PopulateObjectData())
                {
                    // The comparison is <=, so a quantity equal to the maximum also prompts. With
                    // MaxOrderQty 1000 and OrderQty 1000 the warning appears. Answering No returns
                    // without placing the order and puts focus on the quantity box if it is
                    // enabled.
                    if (CacheManager.CacheManager.ApplicationCache.MaxOrderQty <= m_Orders.OrderQty)
                    {
                        string qtyMessage = string.Format("Order Qty is greater than Max Order Qty {0}\nDo you want proceed?", CacheManager.CacheManager.ApplicationCache.MaxOrderQty.ToString(CacheManager.CacheManager.ActiveLanguage.QtyFormat));
                        if (CacheManager.CacheManager.CustomMessageBox.Show(this, qtyMessage, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                        {
                            if (this.txtQty.Enabled)
                            {
                                this.txtQty.Focus();
                            }
                            return;
                        }
                    }
                    // The order value is quantity times price. For example, 200 × 25.5 = 5100,
                    // which prompts when MaxOrderValue is 5000. The quantity check runs first, so
                    // the user may see both warnings in turn.
                    if (CacheManager.CacheManager.ApplicationCache.MaxOrderValue <= (m_Orders.OrderQty * m_Orders.Price))
                    {
                        string valueMessage = string.Format("Order Value is greater than Max Order Value {0}\nDo you want proceed?", CacheManager.CacheManager.ApplicationCache.MaxOrderValue.ToString(CacheManager.CacheManager.ActiveLanguage.NumberFormat));
                        if (CacheManager.CacheManager.CustomMessageBox.Show(this, valueMessage, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                        {
                            if (this.txtQty.Enabled)
                            {
                                this.txtQty.Focus();
                            }
                            return;
                        }
                    }


                    // The order is published on CacheManager.OrderValues before the preview
                    // control is constructed.
                    CacheManager.CacheManager.OrderValues = m_Orders;
                    // The form is created in both branches, so ProcessFormClosureFocus at the end
                    // also receives it when no preview is shown.
                    TxForm form = new TxForm();
                    if (CacheManager.CacheManager.ApplicationSettings.EnableOrderPreview)
                    {
                        OrderPreview_CA preview = new OrderPreview_CA();
                        form.Text = "Order Confirmation";
                        // The dialog is sized from the preview plus margins. A 400×300 preview
                        // with an 8.25pt font gives 460 wide and 300+40+8 = 348 high, because the
                        // font size is truncated by the int cast.
                        form.Size = new Size(preview.Width + 60, (preview.Height + 40)+(int)form.Font.Size);
                        preview.Dock = DockStyle.Fill;
                        form.Controls.Add(preview);
                        form.KeyPreview = true;
                        form.FormBorderStyle = FormBorderStyle.FixedDialog;
                        form.MinimizeBox = false;
                        form.MaximizeBox = false;
                        form.StartPosition = FormStartPosition.CenterScreen;
                        form.ShowInTaskbar = false;
                        // Removing the handler before adding it keeps a single form_keyup
                        // subscription on this form.
                        form.KeyUp -= new KeyEventHandler(this.form_keyup);
                        form.KeyUp += new KeyEventHandler(this.form_keyup);
                        // ShowDialog is marshalled onto the UI manager form's thread when needed.
                        // Invoke blocks until the modal dialog closes, so the preview result read
                        // below has been set by then.
                        if (CacheManager.CacheManager.UIManagerForm.InvokeRequired)
                        {
                            Form uIManagerForm = CacheManager.CacheManager.UIManagerForm;
                            MethodInvoker method = null;
                            if (method == null)
                            {
                                method = delegate {
                                    form.ShowDialog(this);
                                };
                            }
                            uIManagerForm.Invoke(method);
                        }
                        else
                        {
                            form.ShowDialog(this);
                        }

                        // Only an OK result from the preview raises OperationCompleted and clears
                        // the entry. Any other result leaves the entered values in place.
                        if (preview.m_OrderpreviewResult == DialogResult.OK)
                        {
                            if (OperationCompleted != null)
                            {
                                // Subscribers receive the order object together with the literal
                                // action text "Order Requested ", including its trailing space.
                                OperationCompleted.Invoke(m_Orders, "Order Requested ");
                            }
                            this.OnClear();
                        }
                    }
                    else
                    {
                        // With preview disabled, the order is raised immediately after the
                        // warnings, with no confirmation step.
                        if (OperationCompleted != null)
                        {
                            OperationCompleted.Invoke(m_Orders, "Order Requested ");                            
                        }
                        this.OnClear();
                    }
                    if (form != null)
                    {
                        ApplicationFocus.ProcessFormClosureFocus(form);
                    }
                }
            }
            catch (Exception exception)
            {
                Log4FenbeNor.LogError(exception.ToString());
            }
        }
        /// <summary>
        /// On Escape, the form that raised the key event is handed to focus handling. The handler
        /// itself does not close the form. Other keys are ignored.
        /// </summary>
        private void form_keyup(object sender, KeyEventArgs e)
        {
            try
            {
                if ((sender != null) && (e.KeyCode == Keys.Escape))
                {
                    ApplicationFocus.ProcessFormClosureFocus(sender);
                }
            }
            catch (Exception exception)
            {
                Log4FenbeNor.LogError(exception.ToString());
            }
        }

        /// <summary>
        /// Remembers the selected instrument and resets the price and quantity captions to the
        /// localized "UNITPRICE" and "LOT" strings. For a non-null instrument it also requests
        /// depth data if needed and configures the price-related editors. The captions are reset
        /// even when nothing is selected.
        /// </summary>
        private void cmbScript_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                InstrumentMaster insThis = this.cmbScript.GetSelectedDataRow() as InstrumentMaster;
                this._SelectedScript = insThis;
                string txZeroTicks = null;
                // Initial setting of the labels for price and quantity.
                txZeroTicks = CacheManager.CacheManager.LanguageResource.GetString("UNITPRICE");
                this.SetPriceText(txZeroTicks);
                txZeroTicks = CacheManager.CacheManager.LanguageResource.GetString("LOT");
                this.SetQtyText(txZeroTicks);

               
                if (insThis != null)
                {
                    // A depth subscription is requested through ScriptEvent only when the
                    // instrument's trade info is not yet subscribed. isSymbolLTPUpdatedOnce is set
                    // back to false before the request.
                    if ((this.ScriptEvent != null) && !insThis.MarketItemData.TradeInfo.IsSubscribed)
                    {
                        this.isSymbolLTPUpdatedOnce = false;
                        this.ScriptEvent(insThis.StockItemData.UniqueSymbol, "DEPTHADDSCRIPT");
                    }
                    // Spread contracts allow a negative sign in the price box. All other
                    // instruments disallow it.
                    if (insThis.StockItemData.IsSpreadContract)
                    {
                        this.txtPrice.DisAllowNegativeSign = false;
                    }
                    else
                    {
                        this.txtPrice.DisAllowNegativeSign = true;
                    }
                    // The number format is applied to price and trigger price first. The currency
                    // branch below then overwrites it for currency instruments.
                    this.txtPrice.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                    this.txtPrice.Properties.EditMask = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                    this.txtTriggerPrice.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                    this.txtTriggerPrice.Properties.EditMask = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                    // For currency instruments, limits are set on price, commission and both yield
                    // editors, and their masks get the currency format with ";" appended. The
                    // trigger price gets the currency format but no SetLimits call in this branch.
                    if (insThis.StockItemData.IsCurrency)
                    {
                        this.txtPrice.SetLimits(insThis.StockItemData.Exchange_Product, insThis.StockItemData.UniqueSymbol);
                        this.cmbCommission.SetLimits(insThis.StockItemData.Exchange_Product, insThis.StockItemData.UniqueSymbol);
                        this.cmbYield.SetLimits(insThis.StockItemData.Exchange_Product, insThis.StockItemData.UniqueSymbol);
                        this.cmbEffectiveYield.SetLimits(insThis.StockItemData.Exchange_Product, insThis.StockItemData.UniqueSymbol);

                        this.txtPrice.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                        this.txtPrice.Properties.EditMask = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat + ";";
                        this.txtTriggerPrice.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                        this.txtTriggerPrice.Properties.EditMask = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat + ";";
                        this.cmbCommission.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                        this.cmbCommission.Properties.EditMask = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat + ";";

                        this.cmbYield.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                        this.cmbYield.Properties.EditMask = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat + ";";

                        this.cmbEffectiveYield.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                        this.cmbEffectiveYield.Properties.EditMask = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat + ";";
                    }
                    else if ((insThis != null) && !this.cmbPriceType.Text.Contains("MKT"))
                    {
                        this.txtPrice.SetLimits(insThis.StockItemData.Exchange_Product, insThis.StockItemData.UniqueSymbol);
                        this.txtTriggerPrice.SetLimits(insThis.StockItemData.Exchange_Product, insThis.StockItemData.UniqueSymbol);
                    }
                    // Quantity limits are set for every selected instrument. The price box is then
                    // prefilled with the last market trade price, whatever the current price type.
                    this.txtQty.SetLimits(insThis.StockItemData.Exchange_Product, insThis.StockItemData.UniqueSymbol);
                    this.txtPrice.EditValue = insThis.MarketItemData.TradeInfo.MarketTradePrice;                    
                    insThis = null;
                }
            }
            catch (Exception exception)
            {
                Log4FenbeNor.LogError(exception.ToString());
            }
        }

        /// <summary>
        /// Segment and fill-type lists are rebound from the new price type before the price fields
        /// are enabled or cleared.
        /// </summary>
        private void cmbPriceType_EditValueChanged(object sender, EventArgs e)
        {
            this.cmbSegment.BindControl(GetExchangeProdKey());
            this.cmbFillType.BindControl(GetExchangeProdPTypeKey());
            this.OnPriceTypeChange();
        }

        /// <summary>
        /// Maps the selected price type's EnumId to field states. 1 enables price only and clears
        /// the trigger. 2 disables and clears both. 3 clears and disables price and enables
        /// trigger. 4 enables both and keeps their values. Other ids change nothing.
        /// </summary>
        private void OnPriceTypeChange()
        {
            try
            {
                if (this.cmbPriceType.SelectedItem == null)
                {
                    return;
                }
                // A selected item that is not a FenbenorEnum throws InvalidCastException here,
                // which the catch below logs.
                FenbenorEnum selectedItem = ((FenbenorEnum)this.cmbPriceType.SelectedItem);
                if (selectedItem == null)
                {
                    return;
                }
                switch (selectedItem.EnumId)
                {
                    case 1:
                        this.txtTriggerPrice.Text = "";
                        this.txtTriggerPrice.Enabled = false;
                        this.txtPrice.Enabled = true;
                        break;

                    case 2:
                        this.txtPrice.Text = "";
                        this.txtPrice.Enabled = false;
                        this.txtTriggerPrice.Text = "";
                        this.txtTriggerPrice.Enabled = false;
                        break;

                    case 3:
                        this.txtPrice.Text = "";
                        this.txtPrice.Enabled = false;
                        this.txtTriggerPrice.Enabled = true;
                        break;

                    case 4:
                        this.txtPrice.Enabled = true;
                        this.txtTriggerPrice.Enabled = true;
                        break;
                }
            }
            catch (Exception exception)
            {
                Log4FenbeNor.LogError(exception.ToString());
            }
        }
        #endregion // Control Events

        #region Public Methods
        /// <summary>
        /// Populates the entry from an instrument and a side. The order matters: the exchange and
        /// product list are set before the product, and the settlement value is set before the
        /// script list is bound from it. The script is selected last, and then the quantity and
        /// price are filled. A null instrument skips all of this, but focus is still applied.
        /// </summary>
        public void FillSelectedRow(InstrumentMaster ObjInsMaster, string side, bool useFocus)
        {
            try
            {
                if (ObjInsMaster != null)
                {  
                    this.Side = side;
                    this.SetButtonBackColor(this.Side);
                    // Sets btnText to the exact string btnPlaceOrder_Click requires before it
                    // places an order.
                    this.btnText = "Order Requested ";     
                    
                    this.cmbExchange.EditValue = ObjInsMaster.StockItemData.ExDestination;
                    // When bOverrideProdBind is set, the product list is not rebound for the
                    // instrument's exchange.
                    if (!this.bOverrideProdBind)
                    {                        
                        this.cmbProduct.BindControl(ObjInsMaster.StockItemData.ExDestination, false);
                    }
                    this.cmbProduct.EditValue = ObjInsMaster.StockItemData.Product;
                    // BILL, ZBOND and CORPBOND products call SetOEDefaultValues with false. Every
                    // other product calls it with true.
                    if (this.cmbProduct.Text.Equals("BILL") || this.cmbProduct.Text.Equals("ZBOND") || this.cmbProduct.Text.Equals("CORPBOND"))
                    {
                        this.SetOEDefaultValues(false);
                    }
                    else
                    {
                        this.SetOEDefaultValues(true);
                    }

                    this.cmbBoard.EditValue = CacheManager.CacheManager.GetBoardEnumStringValue(ObjInsMaster.StockItemData.BoardType);


                    if (ObjInsMaster.StockItemData.SettlementType != null)
                    {
                        // The settlement text is uppercased so it matches the combo's items. The
                        // script binding below reads cmbSettlement.SelectedItem.APIValue.
                        this.cmbSettlement.EditValue = CacheManager.CacheManager.GetSettlementEnumStringValue(ObjInsMaster.StockItemData.SettlementType).ToUpper();
                    }

                    //Bind

                    if (ObjInsMaster.StockItemData.SettlementType != null)
                    {
                        // With a settlement type, the script list is filtered by exchange-product
                        // key, security type, "A", board and settlement. Without one, it is
                        // filtered by the key, "A" and board only.
                        this.cmbScript.BindControl(GetExchangeProdAPIKey(), GetSecurityTypeKey(), "A", ObjInsMaster.StockItemData.BoardType, this.cmbSettlement.SelectedItem.APIValue);
                    }
                    else
                    {
                        this.cmbScript.BindControl(GetExchangeProdAPIKey(), "A", ObjInsMaster.StockItemData.BoardType);
                    }

                    this.cmbScript.EditValue = ObjInsMaster.StockItemData;

                    // If assigning StockItemData did not produce display text, the instrument's
                    // DisplayName is written directly.
                    if (string.IsNullOrEmpty(this.cmbScript.Text))
                    {
                        this.cmbScript.Text = ObjInsMaster.StockItemData.DisplayName;
                    }

                    if (ObjInsMaster != null)
                    {
                        // Quantity is filled only for EQUITY products, and other products keep
                        // whatever quantity is present. When retention is on, a positive
                        // RetainedQty wins and otherwise the configured equity quantity is used.
                        // When retention is off, RetainedQty is zeroed and a buy takes the best
                        // sell-side size, so a sell size of 500 gives qty 500. A size of 0 gives
                        // "0".
                        if (this.Side == "BUY")
                        {
                            if(ObjInsMaster.StockItemData.Product == "EQUITY")
                            {
                                if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainEQOrderQty)
                                {     
                                    if(CacheManager.CacheManager.RetainedQty>0)
                                    {
                                        this.txtQty.Text = CacheManager.CacheManager.RetainedQty.ToString();
                                    }
                                    else
                                    {
                                        this.txtQty.Text = CacheManager.CacheManager.ApplicationSettings.LotsAndQtys.EquityOrderQty.ToString();
                                    }                                    
                                }
                                else
                                {
                                    CacheManager.CacheManager.RetainedQty = 0;
                                    if (ObjInsMaster.MarketItemData.TouchLineInfo.SellEntrySize > 0)
                                    {
                                        this.txtQty.Text = ObjInsMaster.MarketItemData.TouchLineInfo.SellEntrySize.ToString();
                                    }
                                    else
                                    {
                                        this.txtQty.Text = "0";
                                    }
                                }
                            }

                            // Here the price type must equal "MKT" exactly, which then forces the
                            // price to "0". Any other type takes the last trade price.
                            if (this.cmbPriceType.Text.Equals("MKT"))
                            {
                                this.txtPrice.Text = "0";
                            }
                            else
                            {
                                this.txtPrice.Text = ObjInsMaster.MarketItemData.TradeInfo.MarketTradePrice.ToString();
                            }
                        }
                        else
                        {
                            // Every side other than "BUY", including SELL and SHORTSELL, takes the
                            // best buy-side size, mirroring the buy branch.
                            if (ObjInsMaster.StockItemData.Product == "EQUITY")
                            {
                                if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainEQOrderQty)
                                {
                                    if(CacheManager.CacheManager.RetainedQty>0)
                                    {
                                        this.txtQty.Text = CacheManager.CacheManager.RetainedQty.ToString();
                                    }
                                    else
                                    {
                                        this.txtQty.Text = CacheManager.CacheManager.ApplicationSettings.LotsAndQtys.EquityOrderQty.ToString();
                                    }                                    
                                }
                                else
                                {
                                    CacheManager.CacheManager.RetainedQty = 0;
                                    if (ObjInsMaster.MarketItemData.TouchLineInfo.BuyEntrySize > 0)
                                    {
                                        this.txtQty.Text = ObjInsMaster.MarketItemData.TouchLineInfo.BuyEntrySize.ToString();
                                    }
                                    else
                                    {
                                        this.txtQty.Text = "0";
                                    }
                                }
                            }

                            if (this.cmbPriceType.Text.Equals("MKT"))
                            {
                                this.txtPrice.Text = "0";
                            }
                            else
                            {
                                this.txtPrice.Text = ObjInsMaster.MarketItemData.TradeInfo.MarketTradePrice.ToString();
                            }
                        }
                    }
                }
                // Focus moves to quantity when requested, even if no instrument was given.
                if (useFocus)
                {
                    if (this.txtQty.Enabled)
                    {
                        this.txtQty.Focus();
                    }
                }
            }
            catch (Exception ex)
            {

                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Sets the button caption to the side and colours the control. BUY gets blue bold text and
        /// the buy colour. SELL or SHORTSELL get red bold text and the sell colour. Any other side
        /// keeps the button's font and fore colour and sets the control's back colour to
        /// Transparent. _doBuySellChange is false while the caption is assigned and true
        /// afterwards.
        /// </summary>
        public void SetButtonBackColor(string Side)
        {
            this._doBuySellChange = false;
            this.btnPlaceOrder.Text = Side;
            this._doBuySellChange = true;

            Color btnColor = Color.Transparent;
            if (Side.Equals("BUY"))
            {
                this.btnPlaceOrder.Appearance.ForeColor = ColorTranslator.FromHtml("Blue");
                this.btnPlaceOrder.Font = new Font(this.btnPlaceOrder.Font.FontFamily, this.btnPlaceOrder.Font.Size, FontStyle.Bold);
                btnColor = CacheManager.CacheManager.ColorTemplate.ColorOEBuy;
            }
            else if (Side.Equals("SELL") || Side.Equals("SHORTSELL"))
            {
                this.btnPlaceOrder.Appearance.ForeColor = ColorTranslator.FromHtml("Red");
                this.btnPlaceOrder.Font = new Font(this.btnPlaceOrder.Font.FontFamily, this.btnPlaceOrder.Font.Size, FontStyle.Bold);
                btnColor = CacheManager.CacheManager.ColorTemplate.ColorOESell;
            }
            this.BackColor = btnColor;
        }

        /// <summary>
        /// Returns false when no script is selected. It returns true when the lot size is 0,
        /// whatever the quantity. Otherwise it needs a non-zero quantity that is a multiple of the
        /// lot size. With lot 100, qty 250 leaves remainder 50 and shows a message, while 300
        /// passes. A quantity of 0 or unparsable text returns false with no message.
        /// </summary>
        public bool IsValidQtyLot()
        {
            bool result = false;
            try
            {
                object selectedDataRow = this.cmbScript.GetSelectedDataRow();
                InstrumentMaster master = null;
                if (selectedDataRow != null)
                {
                    master = (InstrumentMaster)selectedDataRow;
                }
                else
                {
                    return result;
                }
                if (master.StockItemData.LotSize != (long)0)
                {
                    long qty = 0L;
                    // TryParse leaves qty at 0 on failure. A null EditValue throws on ToString,
                    // and the catch then returns false.
                    long.TryParse(this.txtQty.EditValue.ToString(), out qty);
                    if (qty != 0L)
                    {
                        if ((qty % master.StockItemData.LotSize) != 0L)
                        {
                            CacheManager.CacheManager.CustomMessageBox.Show(this, "Quantity is not in multiples of Lot size", "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.txtQty.Focus();
                            result = false;
                            return result;
                        }
                        result = true;
                    }
                    return result;
                }
                result = true;
            }
            catch (Exception exception)
            {
                Log4FenbeNor.LogError(exception.ToString());
            }
            return result;
        }

        /// <summary>
        /// Rebinds the investor combo and then refreshes the investor name through the
        /// parameterless ShowInvestorName overload. Failures are logged, not rethrown.
        /// </summary>
        public void UpdateInvCache()
        {
            try
            {
                this.cmbInvestor.BindControl();
                this.ShowInvestorName();
            }
            catch (Exception exception)
            {
                Log4FenbeNor.LogError(exception.ToString());
            }
        }

        #endregion // Public Methods
    }
}
