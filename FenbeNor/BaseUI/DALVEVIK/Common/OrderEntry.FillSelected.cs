using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraLayout.Utils;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUI.DALVEVIK.Common
{
    /// <summary>
    /// The side, symbol and price type handlers of the order entry, its fills from the market
    /// watch and the order book, and the checks and switches the other parts call.
    /// </summary>
    public partial class OrderEntry : DevExpress.XtraEditors.XtraUserControl, IOrderEntry
    {
        /// <summary>
        /// A side picked in the combo becomes the order's side; a side set through
        /// SetButtonBackColor only moves the combo.
        /// </summary>
        private void cmbSide_EditValueChanged(object sender, EventArgs e)
        {
            if (_doBuySellChange)
            {
                Side = cmbSide.Text;
                SetButtonBackColor(Side);
                EnableShortSell();
            }
        }

        /// <summary>
        /// A new symbol: its limits apply, the next traded price fills the price once, and the
        /// client's holdings of it are asked for.
        /// </summary>
        private void cmbScript_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                InstrumentMaster insThis = cmbScript.GetSelectedDataRow() as InstrumentMaster;
                _SelectedScript = insThis;
                isSymbolLTPUpdatedOnce = false;
                if (insThis != null)
                {
                    if (ScriptEvent != null && !insThis.MarketItemData.TradeInfo.IsSubscribed)
                    {
                        ScriptEvent(insThis.StockItemData.UniqueSymbol, "DEPTHADDSCRIPT");
                    }
                    txtQty.SetLimits(insThis.StockItemData.Exchange_Product, insThis.StockItemData.UniqueSymbol);
                    if (!cmbPriceType.Text.Contains("MKT"))
                    {
                        txtPrice.SetLimits(insThis.StockItemData.Exchange_Product, insThis.StockItemData.UniqueSymbol);
                    }
                }
                if (SelectionChanged != null)
                {
                    SelectionChanged(this, insThis);
                }
                if (!(FenbeNor.CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainOfficeCode && object.Equals(cmbInvestor.EditValue, FenbeNor.CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode)))
                {
                    RequestHoldings();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// The fill types depend on the price type, so they are rebound before the price fields
        /// are set.
        /// </summary>
        private void cmbPriceType_EditValueChanged(object sender, EventArgs e)
        {
            cmbFillType.BindControl(GetExchangeProdPTypeKey());
            OnPriceTypeChange();
            ApplySpotValidation();
        }

        /// <summary>
        /// Enables the price fields by the price type's EnumId. 1: price only, trigger cleared.
        /// 2: both cleared and disabled. 3: trigger only, price cleared. 4: both enabled.
        /// </summary>
        private void OnPriceTypeChange()
        {
            try
            {
                FenbenorEnum selectedItem = cmbPriceType.SelectedItem;
                if (selectedItem == null)
                {
                    return;
                }
                switch (selectedItem.EnumId)
                {
                    case 1:
                        txtTriggerPrice.Text = "";
                        txtTriggerPrice.Enabled = false;
                        txtPrice.Enabled = true;
                        break;
                    case 2:
                        txtPrice.Text = "";
                        txtPrice.Enabled = false;
                        txtTriggerPrice.Text = "";
                        txtTriggerPrice.Enabled = false;
                        break;
                    case 3:
                        txtPrice.Text = "";
                        txtPrice.Enabled = false;
                        txtTriggerPrice.Enabled = true;
                        break;
                    case 4:
                        txtPrice.Enabled = true;
                        txtTriggerPrice.Enabled = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Opens the stock statement, the client's holdings, as the trading holidays link opens
        /// its screen.
        /// </summary>
        private void btnStockHolding_Click(object sender, EventArgs e)
        {
            ItemClickEventArgs args = new ItemClickEventArgs(new BarButtonItem(), null);
            args.Item.Name = "MNU_STOCK";
            OnMenuClick(sender, args);
        }

        /// <summary>
        /// Passes a menu click from the entry to the screens that handle OELinkClicked.
        /// </summary>
        private void OnMenuClick(object sender, ItemClickEventArgs e)
        {
            if (OELinkClicked != null)
            {
                OELinkClicked(sender, e);
            }
        }

        /// <summary>
        /// False when no symbol is selected, or when the quantity is not a whole number of the
        /// symbol's lots (the message is shown); a lot size of 0 takes any quantity.
        /// </summary>
        public virtual bool IsValidQtyLot()
        {
            bool IsReturn = false;
            try
            {
                InstrumentMaster ObjInsMaster = cmbScript.GetSelectedDataRow() as InstrumentMaster;
                if (ObjInsMaster == null)
                    return IsReturn;

                if (ObjInsMaster.StockItemData.LotSize != 0)
                {
                    long longTemp = 0;
                    long.TryParse(txtQty.EditValue.ToString(), out longTemp);
                    if (longTemp != 0)
                    {
                        if (longTemp % ObjInsMaster.StockItemData.LotSize != 0)
                        {
                            FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Quantity is not in multiples of Lot size", "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtQty.Focus();
                        }
                        else
                        {
                            IsReturn = true;
                        }
                    }
                }
                else
                    IsReturn = true;
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
            return IsReturn;
        }

        /// <summary>
        /// The settlor ID is open only when the setting allows it and the user is not an
        /// investor; each call clears it.
        /// </summary>
        public void EnableSettlorID()
        {
            txtSettlorID.Enabled = FenbeNor.CacheManager.CacheManager.ApplicationSettings.EnableSettlorID && !FenbeNor.CacheManager.CacheManager.IsInvestor;
            txtSettlorID.EditValue = null;
        }

        /// <summary>
        /// Short sell is offered, unticked, only for a sell order.
        /// </summary>
        public void EnableShortSell(bool State)
        {
            chkShortSell.Checked = false;
            chkShortSell.Enabled = State;
            layShortSell.Visibility = State ? LayoutVisibility.Always : LayoutVisibility.Never;
        }

        /// <summary>
        /// The side on the order button decides.
        /// </summary>
        public void EnableShortSell()
        {
            EnableShortSell(btnPlaceOrder.Text == "SELL");
        }

        /// <summary>
        /// Shows the side on the order button and the side combo and colours the entry by it.
        /// _doBuySellChange is lowered so that the combo's handler does not call back here. Side
        /// must not be null.
        /// </summary>
        public void SetButtonBackColor(string Side)
        {
            _doBuySellChange = false;
            btnPlaceOrder.Text = Side;
            cmbSide.EditValue = Side;
            _doBuySellChange = true;
            Color clrTmp = Color.Transparent;
            if (Side.Equals("BUY"))
            {
                btnPlaceOrder.Appearance.ForeColor = ColorTranslator.FromHtml("Blue");
                clrTmp = FenbeNor.CacheManager.CacheManager.ColorTemplate.ColorOEBuy;
            }
            else if (Side.Equals("SELL") || Side.Equals("SHORTSELL"))
            {
                btnPlaceOrder.Appearance.ForeColor = ColorTranslator.FromHtml("Red");
                clrTmp = FenbeNor.CacheManager.CacheManager.ColorTemplate.ColorOESell;
            }
            this.BackColor = clrTmp;
        }

        /// <summary>
        /// Opens the entry for a side with the instrument (from the market watch) filled in, or
        /// with no instrument. A modification in progress must be aborted first. The price is the
        /// other side's best price, or 0 for a market order.
        /// </summary>
        public void FillSelectedRow(InstrumentMaster ObjInsMaster, string side, bool flgPopulateQty = false)
        {
            try
            {
                if (IsOrderModifyMode && btnText.Equals("Order Modification Requested "))
                {
                    AbortModification();
                    return;
                }
                Side = side;
                btnText = "Order Requested ";
                SetButtonBackColor(Side);
                // An investor trades for his own account only: it is the investor of every entry.
                if (FenbeNor.CacheManager.CacheManager.IsInvestor && string.IsNullOrWhiteSpace(cmbInvestor.Text))
                    cmbInvestor.EditValue = FenbeNor.CacheManager.CacheManager.UserContext.UserCode;
                if (ObjInsMaster != null)
                {
                    cmbExchange.EditValue = ObjInsMaster.StockItemData.ExDestination;
                    cmbProduct.EditValue = ObjInsMaster.StockItemData.Product;
                    cmbBoard.EditValue = FenbeNor.CacheManager.CacheManager.GetBoardEnumStringValue(ObjInsMaster.StockItemData.BoardType);
                    cmbScript.EditValue = ObjInsMaster.StockItemData;
                    if (cmbPriceType.Text.Equals("MKT"))
                        txtPrice.Text = "0";
                    else if (Side == "BUY")
                        txtPrice.Text = ObjInsMaster.MarketItemData.TouchLineInfo.SellEntryPx.ToString();
                    else
                        txtPrice.Text = ObjInsMaster.MarketItemData.TouchLineInfo.BuyEntryPx.ToString();
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// A linked window's instrument fills the entry on the side it already has.
        /// </summary>
        public void FillSelectedRow_Link(InstrumentMaster ObjInsMaster)
        {
            FillSelectedRow(ObjInsMaster, Side ?? btnPlaceOrder.Text);
        }

        /// <summary>
        /// Loads an order of the book. A new or copied order (IsNewOrder) is entered afresh, with
        /// the original quantity when copied; otherwise the order becomes
        /// OrderModifySelectedItem and the entry switches to modify mode, where only the terms
        /// can change.
        /// </summary>
        public void FillTransactionalSelectedRow(Orders ObjTransaction, string side, bool IsNewOrder = false, bool IsCopyOrder = false)
        {
            try
            {
                if (ObjTransaction == null)
                    return;
                if (IsOrderModifyMode && btnText.Equals("Order Modification Requested "))
                {
                    AbortModification();
                    return;
                }
                Side = side;
                if (!IsNewOrder)
                {
                    FenbeNor.CacheManager.CacheManager.OrderModifySelectedItem = ObjTransaction;
                }
                cmbExchange.EditValue = ObjTransaction.ExDestination;
                cmbProduct.EditValue = ObjTransaction.Product;
                // The local book keeps the board's display string (CacheManager.AddLocalOrderBookCache).
                cmbBoard.EditValue = ObjTransaction.BoardID;
                if (string.IsNullOrEmpty(ObjTransaction.UniqueSymbol))
                {
                    cmbScript.EditValue = ObjTransaction.ExchangeSymbol;
                    cmbScript.Text = ObjTransaction.ExchangeSymbol;
                }
                else
                    cmbScript.EditValue = ObjTransaction.UniqueSymbol;
                cmbPriceType.Text = ObjTransaction.OrderType;
                // The order holds the fill type's API value, as PopulateObjectData sent it.
                FenbenorEnum fillType = null;
                foreach (FenbenorEnum item in (System.Collections.IEnumerable)cmbFillType.Properties.DataSource ?? new FenbenorEnum[0])
                    if (item.APIValue == ObjTransaction.TimeInForce) fillType = item;
                cmbFillType.Text = fillType != null ? fillType.DisplayString : ObjTransaction.TimeInForce;
                txtQty.Text = (IsCopyOrder ? ObjTransaction.OrderQty : ObjTransaction.RemainingQty).ToString();
                txtPrice.Text = ObjTransaction.Price.ToString();
                if (txtTriggerPrice.Enabled)
                    txtTriggerPrice.Text = ObjTransaction.StopPrice.ToString();
                txtDisscQty.EditValue = ObjTransaction.MaxFloor;
                txtProtectPercent.EditValue = Math.Max(ObjTransaction.MktProtectionPercent, 0);
                // The order messages carry no commission: the order takes the box's, so that an unchanged modify compares equal.
                cmbCommission.EditValue = ObjTransaction.Commission = Math.Max(ObjTransaction.Commission, 0);
                // A debt order carries no yield: the entry asks for its price's, as on leaving the price box.
                if (cmbProduct.Text != "EQUITY")
                    SendComputeRequest("P");
                if (!string.IsNullOrEmpty(ObjTransaction.BrokerClientType))
                    cmbBrokerClient.EditValue = SetBrokerClientValue(ObjTransaction.BrokerClientType);
                // An entry filled from an instrument names no investor and keeps the one it has.
                if (!string.IsNullOrWhiteSpace(ObjTransaction.ClientID))
                    cmbInvestor.EditValue = ObjTransaction.ClientID.Trim();
                dtValidityDate.EditValue = FenbeNor.CacheManager.CacheManager.ConvertServerDateToLocal(ObjTransaction.ExpiryDate);

                SetButtonBackColor(Side);
                if (IsNewOrder)
                {
                    btnText = "Order Requested ";
                }
                else
                {
                    // Only the terms of an order can change: what it is for stays locked until
                    // OnClear.
                    IsOrderModifyMode = true;
                    cmbProduct.Enabled = false;
                    cmbBoard.Enabled = false;
                    cmbScript.Enabled = false;
                    cmbSide.Enabled = false;
                    btnStockHolding.Enabled = false;
                    btnClear.Enabled = false;
                    btnPlaceOrder.Text = _MODIFY;
                    btnText = "Order Modification Requested ";
                }
                SetFocusToQty();
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError("OrderEntry FillTransactionalSelectedRow >> " + Ex.ToString());
            }
        }

        public void SetFocusToQty()
        {
            if (txtQty.Enabled && txtQty.CanFocus)
                txtQty.Focus();
        }

        /// <summary>
        /// Rebinds the investors when the settings ask for it, and shows the selected one's name.
        /// </summary>
        public void UpdateInvCache()
        {
            try
            {
                if (FenbeNor.CacheManager.CacheManager.ApplicationSettings.DoUpdateInvCache)
                {
                    cmbInvestor.BindControl();
                    ShowInvestorName();
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }
    }
}
