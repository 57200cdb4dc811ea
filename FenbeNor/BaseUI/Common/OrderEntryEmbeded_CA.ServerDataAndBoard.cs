/*
 * Feeds server replies into the order-entry form and keeps its inputs consistent when the user
 * edits fields or switches board or settlement. CacheManager_ServerDataRecived picks a branch by
 * the Topic string, and applies each reply only if it matches the current investor, symbol or
 * pending compute request. PopulateComputeYield writes compute replies into the price, yield and
 * value fields and picks number or currency masks. OnBoardChanged and OnSettlementChanged rebind
 * the dependent lists and set a base enabled state, which the INX and CBLK boards then override.
 * State shared across calls includes _computeYieldUniqueRequestID, isSymbolLTPUpdatedOnce and the
 * static caches on CacheManager.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.ResourceManager;
using FenbeNor.Utilities;
namespace FenbeNor.BaseUI.Common
{
    public partial class OrderEntryEmbeded_CA : XtraUserControl, IOrderEntry
    {
        #region Private Members

        /// <summary>
        /// Chooses a branch by Topic, and the payload is cast to the type that branch expects. A
        /// null Topic, a null Data or a payload of the wrong type does nothing. Any exception is
        /// logged and swallowed, so a bad message never reaches the caller.
        /// </summary>
        void CacheManager_ServerDataRecived(object Data = null, string Topic = null, string UID = null)
        {
            try
            {
                if (Topic != null)
                {
                    // Shows the investor name only when the investor box text equals the reply's
                    // UserCode or UserID. Replies for any other investor are ignored.
                    if (Topic == "USERNAMP")
                    {
                        if (Data != null)
                        {
                            // The `as` cast gives null for any other payload type, so a mismatched
                            // message is dropped without error.
                            EQInvesterDetails ObjInfo = Data as EQInvesterDetails;
                            if (ObjInfo != null)
                            {
                                if (this.cmbInvestor.Text == ObjInfo.UserCode || this.cmbInvestor.Text == ObjInfo.UserID)
                                {
                                    ShowInvestorName(ObjInfo);
                                }
                            }
                        }
                    }
                    else if (Topic == "CMPYLDRP")
                    {
                        if (Data != null)
                        {
                            MethodInvoker showData = null;
                            var ObjInfo = Data as ComputeYield;
                            if (ObjInfo != null)
                            {
                                // Only the reply whose UniqueRequestID equals the stored
                                // _computeYieldUniqueRequestID is applied. For example, if the
                                // stored ID is "R2", a late reply tagged "R1" is discarded. While
                                // the stored ID is null or empty, every compute reply is dropped.
                                if (!string.IsNullOrEmpty(_computeYieldUniqueRequestID) && _computeYieldUniqueRequestID.Equals(ObjInfo.UniqueRequestID))
                                {
                                    // Equity values are computed locally as Qty * Price in the
                                    // EditValueChanged handlers, so compute replies are applied
                                    // only to non-equity products that have a product selected.
                                    if (cmbProduct.EditValue != null && !(cmbProduct.Text == "EQUITY"))
                                    {
                                        // The event may arrive on a non-UI thread. Invoke marshals
                                        // PopulateComputeYield onto the control's thread and
                                        // blocks until it finishes.
                                        if (this.InvokeRequired)
                                        {
                                            if (showData == null)
                                            {
                                                showData = () =>
                                                {
                                                    PopulateComputeYield(ObjInfo);
                                                };
                                            }
                                            base.Invoke(showData);
                                        }
                                        else
                                        {
                                            PopulateComputeYield(ObjInfo);
                                        }
                                    }
                                }
                            }
                        }

                    }
                    else if (Topic == "INVMTNRP")
                    {
                        if (Data != null)
                        {
                            EQInvesterDetails ObjInfo = Data as EQInvesterDetails;
                            if (ObjInfo != null)
                            {
                                // Unlike the USERNAMP branch, this reply does not check the
                                // current text first. It replaces the investor selection with the
                                // reply's UserCode and then shows the name.
                                this.cmbInvestor.EditValue = ObjInfo.UserCode;
                                ShowInvestorName(ObjInfo);
                            }
                        }
                    }

                    // This check stands apart from the else-if chain above, but all four topic
                    // strings differ, so at most one branch runs per message.
                    if (Topic == "OEUPDATEMARKETTRADEPRICE")
                    {
                        if (Data != null)
                        {
                            OrderEntryUpdate OEData = Data as OrderEntryUpdate;
                            if (OEData != null)
                            {
                                // The trade price is applied only to the symbol currently selected
                                // in cmbScript. Updates for any other instrument are ignored.
                                if (cmbScript.SelectedItem != null && cmbScript.SelectedItem.StockItemData.UniqueSymbolAPI == OEData.UniqueSymbolAPI)
                                {
                                    if (txtPrice.Enabled)
                                    {
                                        // Only the first matching trade price fills txtPrice, and
                                        // only while txtPrice is enabled. Once the flag is true,
                                        // later updates leave the user's price alone.
                                        if (!isSymbolLTPUpdatedOnce)
                                        {
                                            isSymbolLTPUpdatedOnce = true;
                                            txtPrice.Text = OEData.MarketTradePrice.ToString();
                                            Log4FenbeNor.LogInformation(string.Format("SymbolLTPUpdatedOnce : LTP Price {0} UniqueSymbolAPI {1}", this.txtPrice.Text, OEData.UniqueSymbolAPI));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Copies a compute reply into the form. For MKT and STOP price types the price is forced
        /// to "0" and the reply's price is ignored; otherwise, for example, a Price of 98.5 shows
        /// as "98.5". Yield, effective yield and total value are always copied. Masks are then
        /// chosen from the selected instrument's IsCurrency flag. Exceptions are logged and
        /// swallowed.
        /// </summary>
        public void PopulateComputeYield(ComputeYield ObjCompYield)
        {
            try
            {
                if (this.cmbPriceType.Text == "MKT" || this.cmbPriceType.Text == "STOP")
                {
                    this.txtPrice.EditValue = "0";
                }
                else
                {
                    this.txtPrice.EditValue = ObjCompYield.Price.ToString();
                }
                this.cmbYield.EditValue = ObjCompYield.Yield.ToString();
                this.cmbEffectiveYield.EditValue = ObjCompYield.EffectiveYield.ToString();
                this.txtValue.EditValue = ObjCompYield.Totalvalue.ToString();
                // GetSelectedDataRow returns null when nothing is selected. The `as` cast also
                // gives null for a non-InstrumentMaster row, and either case falls through to the
                // number-mask branch.
                InstrumentMaster SelScript = this.cmbScript.GetSelectedDataRow() as InstrumentMaster;
                if (SelScript != null)
                {
                    if (((InstrumentMaster)SelScript).StockItemData.IsCurrency)
                    {
                        // Currency instruments use the active language's CurrencyFormat for both
                        // display and edit masks. The price edit mask also gets a trailing ";"
                        // appended.
                        this.txtPrice.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                        this.txtPrice.Properties.EditMask = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat + ";";
                        this.txtValue.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                        this.txtValue.Properties.Mask.EditMask = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                        this.cmbYield.Properties.Mask.EditMask = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                        this.cmbEffectiveYield.Properties.Mask.EditMask = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                    }
                    else
                    {
                        this.txtPrice.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                        this.txtPrice.Properties.EditMask = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                        this.txtValue.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                        this.txtValue.Properties.Mask.EditMask = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                        this.cmbYield.Properties.Mask.EditMask = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                        this.cmbEffectiveYield.Properties.Mask.EditMask = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                    }
                }
                else
                {
                    // With no instrument selected, only the edit masks are reset to NumberFormat.
                    // The display formats keep whatever was set before.
                    this.txtPrice.Properties.Mask.EditMask = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                    this.txtValue.Properties.Mask.EditMask = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                    this.cmbYield.Properties.Mask.EditMask = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                    this.cmbEffectiveYield.Properties.Mask.EditMask = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                }
                Log4FenbeNor.LogInformation(string.Format("PopulateComputeYield : Price={0}, Yield={1}, EffectiveYield={2}, Value={3}", ObjCompYield.Price, ObjCompYield.Yield, ObjCompYield.EffectiveYield, ObjCompYield.Totalvalue));
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

        }

        /// <summary>
        /// Applies only to non-investor users who have RetainOfficeCode turned on. A missing office
        /// code defaults to the user's OfficeID and is written back into the settings. A stub
        /// investor holding only the trimmed code is added to the dictionary and the binding list
        /// when absent, so the investor combo has an entry to select. The combo is rebound only
        /// when DoUpdateInvCache is set.
        /// </summary>
        public void ProcessRetainOfficeCode()
        {
            try
            {
                if (!CacheManager.CacheManager.IsInvestor && CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainOfficeCode)
                {
                    if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode == null)
                    {
                        CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode = CacheManager.CacheManager.UserContext.OfficeID;
                    }
                    // Checked again because OfficeID may itself be null, and Trim below would then
                    // throw.
                    if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode != null)
                    {
                        EQInvesterDetails ObjInvester = new EQInvesterDetails();
                        ObjInvester.UserCode = CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode.Trim();
                        // The ContainsKey guard keeps duplicate entries out of both the dictionary
                        // and the binding list, because Add on the dictionary would throw for an
                        // existing key.
                        if (!CacheManager.CacheManager.InvestorDetails.ContainsKey(ObjInvester.UserCode))
                        {
                            CacheManager.CacheManager.InvestorDetails.Add(ObjInvester.UserCode, ObjInvester);
                            CacheManager.CacheManager.InvestorDetailsBinding.Add(ObjInvester);
                        }
                        if (CacheManager.CacheManager.ApplicationSettings.DoUpdateInvCache)
                        {
                            cmbInvestor.BindControl();
                        }
                        this.cmbInvestor.EditValue = CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Adds the price unit to the price label, but only for FUTCOM instruments. For example, a
        /// Caption of "Price" with PriceUnit "KG" gives "Price(KG)". For any other product, or with
        /// no selection, the label is left unchanged. A row that is not an InstrumentMaster throws
        /// in the cast, and that exception is logged.
        /// </summary>
        public void SetPriceText(string Caption)
        {
            try
            {
                InstrumentMaster SelScript = null;
                Object Data = this.cmbScript.GetSelectedDataRow();
                if (Data != null)
                {
                    SelScript = (InstrumentMaster)Data;
                }
                if (SelScript != null)
                {
                    if (SelScript.StockItemData.Product == "FUTCOM")
                    {
                        lcitxtPrice.Text = Caption + "(" + SelScript.StockItemData.PriceUnit + ")";
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Same rule as SetPriceText, applied to the quantity label with QtyUnit. A Caption of
        /// "Qty" with QtyUnit "KG" gives "Qty(KG)", and only FUTCOM instruments are changed.
        /// </summary>
        public void SetQtyText(string Caption)
        {
            try
            {
                InstrumentMaster SelScript = null;
                Object Data = this.cmbScript.GetSelectedDataRow();
                if (Data != null)
                {
                    SelScript = (InstrumentMaster)Data;
                }
                if (SelScript != null)
                {
                    if (SelScript.StockItemData.Product == "FUTCOM")
                    {
                        lcitxtQty.Text = Caption + "(" + SelScript.StockItemData.QtyUnit + ")";
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Builds a synthetic menu item named MNU_TRADINGHOLIDAYS and raises OELinkClicked with it,
        /// so the host handles the link the same way as that menu command.
        /// </summary>
        private void lnkTradingHolidays_Click(object sender, EventArgs e)
        {

            BarButtonItem Button = new BarButtonItem();
            var args = new ItemClickEventArgs(Button, null);
            args.Item.Name = "MNU_TRADINGHOLIDAYS";
            this.OELinkClicked(sender, args);

        }
        /// <summary>
        /// Leaving a visible effective-yield field on a non-equity product asks for a recompute.
        /// Each of the three Leave handlers passes its own one-letter code to SendComputeRequest.
        /// </summary>
        private void cmbEffectiveYield_Leave(object sender, EventArgs e)
        {
            if (cmbEffectiveYield.Visible && cmbProduct.Text != "EQUITY")
            {
                SendComputeRequest("E");
            }
        }
        /// <summary>
        /// Same recompute trigger as for effective yield, sent with the yield code.
        /// </summary>
        private void cmbYield_Leave(object sender, EventArgs e)
        {
            if (cmbYield.Visible && cmbProduct.Text != "EQUITY")
            {
                SendComputeRequest("Y");
            }
        }
        /// <summary>
        /// Same recompute trigger, sent with the price code.
        /// </summary>
        private void txtPrice_Leave(object sender, EventArgs e)
        {
            if (txtPrice.Visible && cmbProduct.Text != "EQUITY")
            {
                SendComputeRequest("P");

            }

        }
        /// <summary>
        /// Recalculates the order value whenever the price changes. For EQUITY, Qty 100 and Price
        /// 12.5 give 1250. Text that does not parse counts as 0, so the value becomes 0. For other
        /// products the value is set to 0 with a currency format, and the real value arrives later
        /// through PopulateComputeYield.
        /// </summary>
        private void txtPrice_EditValueChanged(object sender, EventArgs e)
        {
            double Qty = 0;
            double Price = 0;
            if (this.txtQty.EditValue != null)
                Double.TryParse(this.txtQty.EditValue.ToString(), out Qty);
            if (this.txtPrice.EditValue != null)
                Double.TryParse(this.txtPrice.EditValue.ToString(), out Price);
            if (cmbProduct.Text == "EQUITY")
            {
                this.txtValue.EditValue = (Qty * Price);
                this.txtValue.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
            }
            else
            {
                this.txtValue.EditValue = 0;
                this.txtValue.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
            }
        }
        /// <summary>
        /// Mirrors txtPrice_EditValueChanged so that editing either quantity or price gives the
        /// same value. Any change to one handler should be made to the other.
        /// </summary>
        private void txtQty_EditValueChanged(object sender, EventArgs e)
        {
            double Qty = 0;
            double Price = 0;
            if (this.txtQty.EditValue != null)
                Double.TryParse(this.txtQty.EditValue.ToString(), out Qty);
            if (this.txtPrice.EditValue != null)
                Double.TryParse(this.txtPrice.EditValue.ToString(), out Price);
            if (cmbProduct.Text == "EQUITY")
            {
                this.txtValue.EditValue = (Qty * Price);
                this.txtValue.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
            }
            else
            {
                this.txtValue.EditValue = 0;
                this.txtValue.Properties.DisplayFormat.FormatString = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
            }
        }
        private void cmbBoard_EditValueChanged(object sender, EventArgs e)
        {
            OnBoardChanged();
        }
        /// <summary>
        /// For BILL, ZBOND and CORPBOND the settlement list is rebound with "ALL", its first row is
        /// selected and OnSettlementChanged runs before the script list is bound. The script list
        /// is then bound with security type and settlement when a settlement is set, and by board
        /// alone otherwise. Nothing is rebound while the board text is empty. A base enabled state
        /// follows, then the INX and CBLK overrides.
        /// </summary>
        private void OnBoardChanged()
        {
            try
            {
                if (cmbProduct.Text == "BILL" || cmbProduct.Text == "ZBOND" || cmbProduct.Text == "CORPBOND")
                {
                    this.cmbSettlement.BindControl("ALL");
                    // GetDataSourceValue at index 0 selects the first settlement row's ValueMember
                    // as the default.
                    this.cmbSettlement.EditValue = this.cmbSettlement.Properties.GetDataSourceValue(cmbSettlement.Properties.ValueMember, 0);
                    OnSettlementChanged();
                }
                if (!string.IsNullOrEmpty(cmbBoard.Text))
                {
                    if (!string.IsNullOrEmpty(cmbSettlement.Text))
                    {
                        if (cmbProduct.Text == "BILL" || cmbProduct.Text == "ZBOND" || cmbProduct.Text == "CORPBOND")
                        {
                            this.cmbScript.BindControl(GetExchangeProdAPIKey(), GetSecurityTypeKey(), "A", cmbBoard.SelectedItem.APIValue, cmbSettlement.SelectedItem.APIValue);
                        }
                        else
                        {
                            this.cmbScript.BindControl(GetExchangeProdAPIKey(), "A", cmbBoard.SelectedItem.APIValue);
                        }
                    }
                    else
                    {
                        this.cmbScript.BindControl(GetExchangeProdAPIKey(), "A", cmbBoard.SelectedItem.APIValue);
                    }
                }
                // Base state shared by every board. Value, CSE fees and commission stay read-only,
                // and other boards keep this state unchanged.
                this.txtValue.Enabled = false;
                this.cmbProduct.Enabled = true;
                this.cmbScript.Enabled = true;
                this.cmbBoard.Enabled = true;
                this.cmbSegment.Enabled = true;
                this.txtQty.Enabled = true;
                this.cmbSettlement.Enabled = true;
                this.cmbCseFees.Enabled = false;
                this.cmbCommission.Enabled = false;
                this.cmbYield.Enabled = true;
                this.cmbEffectiveYield.Enabled = true;
                this.rtbRemarks.Enabled = true;
                // Remarks are cleared on every board change.
                this.rtbRemarks.EditValue = string.Empty;

                Compute("Default");
                // INX re-runs the price-type logic and enables the full set of order options,
                // while the contra broker and broker reference fields are cleared and disabled.
                if (cmbBoard.SelectedItem.APIValue.Equals(OrderQryBoardID.INX.ToString()))
                {
                    this.OnPriceTypeChange();
                    this.cmbFillType.Enabled = true;
                    this.cmbPriceType.Enabled = true;
                    EnableSettlorID();
                    // The investor combo is enabled for non-investor users, or for investors with
                    // at least one UGM binding entry. Otherwise its current state is kept.
                    if (!(CacheManager.CacheManager.IsInvestor) || (CacheManager.CacheManager.UGMInvestorDetailsBinding.Count > 0))
                    {
                        this.cmbInvestor.Enabled = true;
                    }
                    // The broker-client combo is enabled only for non-investor users.
                    if (CacheManager.CacheManager.IsInvestor)
                    {
                        this.cmbBrokerClient.Enabled = false;
                    }
                    else
                    {
                        this.cmbBrokerClient.Enabled = true;
                    }
                    this.txtDisscQty.Enabled = true;
                    this.txtMinFill.Enabled = true;
                    this.txtContraBrokerID.Enabled = false;
                    this.txtContraBrokerID.EditValue = null;
                    this.txtBrokerRef.Enabled = false;
                    this.txtBrokerRef.EditValue = null;
                }
                else if (cmbBoard.SelectedItem.APIValue.Equals(OrderQryBoardID.CBLK.ToString()))
                {
                    this.txtValue.Enabled = false;
                    this.cmbProduct.Enabled = true;
                    this.cmbScript.Enabled = true;
                    this.cmbBoard.Enabled = true;
                    this.txtQty.Enabled = true;
                    this.txtPrice.Enabled = true;
                    this.cmbFillType.Enabled = false;
                    this.dtValidityDate.Enabled = false;
                    this.lnkTradingHolidays.Enabled = false;
                    this.cmbPriceType.Enabled = false;
                    this.txtTriggerPrice.Enabled = false;
                    this.txtTriggerPrice.Text = "";
                    if (!(CacheManager.CacheManager.IsInvestor) || (CacheManager.CacheManager.UGMInvestorDetailsBinding.Count > 0))
                    {
                        this.cmbInvestor.Enabled = true;
                    }
                    if (CacheManager.CacheManager.IsInvestor)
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
                    this.txtContraBrokerID.Enabled = true;
                    this.txtBrokerRef.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Rebinds the script list with settlement when a settlement is set, then rebinds price
        /// type, segment and fill type from the exchange and product keys. OnPriceTypeChange runs
        /// before the board overrides, so the CBLK disables below take precedence over whatever it
        /// enabled. Exceptions are logged and swallowed.
        /// </summary>
        private void OnSettlementChanged()
        {
            try
            {
                if (!string.IsNullOrEmpty(cmbSettlement.Text))
                {
                    this.cmbScript.BindControl(GetExchangeProdAPIKey(), GetSecurityTypeKey(), "A", cmbBoard.SelectedItem.APIValue, cmbSettlement.SelectedItem.APIValue);
                }
                this.cmbPriceType.BindControl(GetExchangeProdKey());
                this.cmbSegment.BindControl(GetExchangeProdKey());
                this.cmbFillType.BindControl(GetExchangeProdPTypeKey());
                this.txtValue.Enabled = false;
                this.cmbProduct.Enabled = true;
                this.cmbScript.Enabled = true;
                this.cmbBoard.Enabled = true;
                this.txtQty.Enabled = true;
                this.OnPriceTypeChange();
                this.cmbCseFees.Enabled = false;
                this.cmbCommission.Enabled = false;
                this.cmbYield.Enabled = true;
                this.cmbEffectiveYield.Enabled = true;
                // Remarks are set to null here, where OnBoardChanged sets them to an empty string.
                this.rtbRemarks.EditValue = null;

                Compute("Default");
                // Board overrides mirror those in OnBoardChanged. INX enables order options and
                // clears the contra and broker reference fields, and CBLK does the reverse.
                if (cmbBoard.SelectedItem.APIValue.Equals(OrderQryBoardID.INX.ToString()))
                {
                    this.cmbFillType.Enabled = true;
                    this.cmbPriceType.Enabled = true;
                    EnableSettlorID();
                    if (!(CacheManager.CacheManager.IsInvestor) || (CacheManager.CacheManager.UGMInvestorDetailsBinding.Count > 0))
                    {
                        this.cmbInvestor.Enabled = true;
                    }
                    if (CacheManager.CacheManager.IsInvestor)
                    {
                        this.cmbBrokerClient.Enabled = false;
                    }
                    else
                    {
                        this.cmbBrokerClient.Enabled = true;
                    }
                    this.txtDisscQty.Enabled = true;
                    this.txtMinFill.Enabled = true;
                    this.txtContraBrokerID.Enabled = false;
                    this.txtContraBrokerID.EditValue = null;
                    this.txtBrokerRef.Enabled = false;
                    this.txtBrokerRef.EditValue = null;
                }
                else if (cmbBoard.SelectedItem.APIValue.Equals(OrderQryBoardID.CBLK.ToString()))
                {
                    this.cmbFillType.Enabled = false;
                    this.dtValidityDate.Enabled = false;
                    this.lnkTradingHolidays.Enabled = false;
                    this.cmbPriceType.Enabled = false;
                    this.txtTriggerPrice.Enabled = false;
                    this.txtTriggerPrice.Text = "";
                    if (!(CacheManager.CacheManager.IsInvestor) || (CacheManager.CacheManager.UGMInvestorDetailsBinding.Count > 0))
                    {
                        this.cmbInvestor.Enabled = true;
                    }
                    if (CacheManager.CacheManager.IsInvestor)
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
                    this.txtContraBrokerID.Enabled = true;
                    this.txtBrokerRef.Enabled = true;


                }


            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Marking the spin as handled blocks spin-button and mouse-wheel changes, so disclosed
        /// quantity can only be changed by typing.
        /// </summary>
        private void txtDisscQty_Spin(object sender, SpinEventArgs e)
        {
            e.Handled = true;
        }
        #endregion
    }
}
