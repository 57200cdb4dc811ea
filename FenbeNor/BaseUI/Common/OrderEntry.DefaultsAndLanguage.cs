/*
 * Resets an order-entry form's defaults, switches it between buy and sell, applies localized
 * captions and messages, and releases its controls. SetOEDefaultValues first re-localizes if the
 * cached active language differs from the one last applied. It then sets price type, segment and
 * fill type from per exchange-and-product settings in the application cache, or else from the
 * first data-source row of each combo, and finally sets quantity limits for the selected
 * instrument. SwapOrderEntryMode sets the side and decides whether short sell is offered. All
 * methods but Dispose log exceptions instead of throwing.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using FenbeNor.Utilities;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.UIFocusHelper;
using FenbeNor.Interfaces;


namespace FenbeNor.BaseUI.Common
{
    public partial class OrderEntry : DevExpress.XtraEditors.XtraUserControl, IOrderEntry
    {
        #region Globilization
        /// <summary>
        /// Any exception stops the remaining steps and is only logged, so a failure part-way can
        /// leave some combos reset and others not.
        /// </summary>
        public void SetOEDefaultValues()
        {
            try
            {
                
                //Updating Language if selected last
                if (_language.ToLower() != CacheManager.CacheManager.ActiveLanguage.LocalDescription.ToLower())
                {
                    // The copy is compared case-insensitively on the next call, so re-localizing
                    // and repainting happen only when the language actually changed;
                    // Invalidate(true) repaints child controls too.
                    _language = string.Copy(CacheManager.CacheManager.ActiveLanguage.LocalDescription);
                    UpdateUILanguage();
                    ctrlOrderEntryHeader.Globilization();
                    this.Invalidate(true);
                }

                // Stays null unless both exchange and product are selected, and that null is what
                // txtQty.SetLimits receives in that case.
                string strExchangeProduct = null;
                ProcessRetainOfficeCode();
                             
                if (cmbExchange.EditValue != null && cmbProduct.EditValue != null)
                {
                    // Builds the settings key by joining exchange and product with an underscore,
                    // e.g. exchange "X" and product "Y" give "X_Y".
                    strExchangeProduct = cmbExchange.EditValue.ToString()
                    + "_" + cmbProduct.EditValue.ToString();

                    if (CacheManager.CacheManager.ApplicationSettings.OEDefaultSettings.ContainsKey(strExchangeProduct))
                    {
                        // The stored TimeInForce is the value placed in the fill-type combo.
                        OESettingsDetails oESettingsDetails = CacheManager.CacheManager.ApplicationSettings.OEDefaultSettings[strExchangeProduct];
                        cmbPriceType.EditValue = oESettingsDetails.PriceType;
                        cmbSegment.EditValue = oESettingsDetails.Segment;
                        cmbFillType.EditValue = oESettingsDetails.TimeInForce;
                    }
                    else
                    {
                        // No saved settings for this pair, so each combo takes the value-member
                        // value of row 0 of its data source.
                        cmbPriceType.EditValue = cmbPriceType.Properties.GetDataSourceValue(cmbPriceType.Properties.ValueMember, 0);
                        cmbSegment.EditValue = cmbSegment.Properties.GetDataSourceValue(cmbSegment.Properties.ValueMember, 0);
                        cmbFillType.EditValue = cmbFillType.Properties.GetDataSourceValue(cmbFillType.Properties.ValueMember, 0);
                    }
                }
                else
                {
                    // Same row-0 fallback as above, used when either exchange or product is
                    // unselected.
                    cmbPriceType.EditValue = cmbPriceType.Properties.GetDataSourceValue(cmbPriceType.Properties.ValueMember, 0);
                    cmbSegment.EditValue = cmbSegment.Properties.GetDataSourceValue(cmbSegment.Properties.ValueMember, 0);
                    cmbFillType.EditValue = cmbFillType.Properties.GetDataSourceValue(cmbFillType.Properties.ValueMember, 0);
                }
                // Runs only after the segment and other combos have their new values.
                EnableSettlorID();
                CacheManager.CacheManager.ProcessRetainInvesterCode(cmbInvestor);

				InstrumentMaster selectedItem = null;
                // Limits are set only when an instrument is selected; the key may be null here
                // when exchange or product is missing.
                selectedItem = this.cmbScript.GetSelectedDataRow() as InstrumentMaster;
                if (selectedItem != null)
				{
                    txtQty.SetLimits(strExchangeProduct, selectedItem.StockItemData.UniqueSymbol);
				}

			}
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

        #region Event Overrides
        /// <summary>
        /// Reacts only to Escape from a non-null sender; every other key is ignored.
        /// </summary>
        private void form_keyup(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender != null && e.KeyCode == Keys.Escape)
                {
                    ApplicationFocus.ProcessFormClosureFocus(sender);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns true only when every step finishes; on a logged exception it returns false, but
        /// Side keeps the value assigned at the start.
        /// </summary>
        public bool SwapOrderEntryMode(string Side)
        {
            bool swapped = false;
            try
            {      
                this.Side = Side;

                // Spread info is set only for a spread contract. It is hidden only when
                // StockItemData is null, so a non-spread item leaves the header as it was.
                InstrumentMaster selectedItem = this.cmbScript.GetSelectedDataRow() as InstrumentMaster;
                if (selectedItem != null)
                {
                    if(selectedItem.StockItemData != null)
                    {
                        if (selectedItem.StockItemData.IsSpreadContract)
                        {
                            ctrlOrderEntryHeader.SetSpreadInfo(selectedItem.StockItemData.UniqueSymbol, Side);
                        }
                    }
                    else
                    {
                        ctrlOrderEntryHeader.ShowHideSpreadInfo(false);
                    }
                    
                }

                // The ampersand makes the side's first letter the button's keyboard mnemonic, e.g.
                // "BUY" becomes "&BUY" with Alt+B as the shortcut.
                btnPlaceOrder.Text = "&" + Side;

                // Case-sensitive match: any other value, including "buy", takes the sell branch.
                if (Side == "BUY")
                {
                    oechkShortSell.CheckState = CheckState.Unchecked;
                    oechkShortSell.Enabled = false;
                    layoutControlItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
                else
                {
                    // Short sell is cleared on every swap, whatever the side, so a previous choice
                    // never carries over.
                    oechkShortSell.CheckState = CheckState.Unchecked;

                    // A non-DELIVERY sell hides short sell, and so does a DELIVERY sell of a
                    // non-equity item.
                    if (cmbSegment.Text == "DELIVERY")
                    {
                        // The only case that shows and enables short sell is a sell in the
                        // DELIVERY segment whose product is EQUITY.
                        if (selectedItem!=null && selectedItem.StockItemData.Product.Equals("EQUITY"))
                        {
                            layoutControlItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                            oechkShortSell.Enabled = true;
                        }
                        else
                        {
                            oechkShortSell.Enabled = false;
                            layoutControlItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                        }
                    }
                    else
                    {
                        oechkShortSell.Enabled = false;
                        layoutControlItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    }
                }

                btnText = "Order Requested ";
                SetButtonBackColor(Side);
                // Focus moves to quantity so the user can type it right after choosing a side.
                txtQty.Focus();
                swapped = true;

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return swapped;
        }
        #endregion

        #region Globilization

        /// <summary>
        /// Each layout item's Name serves as its resource key. A null lookup keeps the current
        /// caption, and a failure on one item is logged without stopping the rest.
        /// </summary>
        public void UpdateUILanguage()
        {
            try
            {
                string strLabelCaption = null;
                foreach (DevExpress.XtraLayout.LayoutControlItem item in layOrderEntryGroup.Items)
                {
                    try
                    {
                        // The per-item try lets the loop go on to later items after one lookup
                        // fails.
                        strLabelCaption = CacheManager.CacheManager.LanguageResource.GetString(item.Name);
                        if (strLabelCaption != null)
                        {
                            item.Text = strLabelCaption;
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError(ex.ToString());
                    }
                }
                //error Block
                m_ValidSym = CacheManager.CacheManager.LanguageResource.GetString("VALID_SYM");
                // Message texts are cached in fields, so they follow the language that was active
                // the last time this method ran.
                m_Validqty = CacheManager.CacheManager.LanguageResource.GetString("QTY_VALID");
                m_typetrigger = CacheManager.CacheManager.LanguageResource.GetString("TYPE_TRIGGER");
                m_TriggerlessValid = CacheManager.CacheManager.LanguageResource.GetString("TRIGGER_VALID");
                m_typeinvestor = CacheManager.CacheManager.LanguageResource.GetString("ENTER_INV_ID");
                m_disclosedqty = CacheManager.CacheManager.LanguageResource.GetString("DISCLOSED_ORD");
                m_pricepercentage = CacheManager.CacheManager.LanguageResource.GetString("PRICE_PER");
                m_ValidPrice = CacheManager.CacheManager.LanguageResource.GetString("PRICE_VALID");
                m_ValidExchange = CacheManager.CacheManager.LanguageResource.GetString("VALID_EXCHANGE");
                m_ValidProduct = CacheManager.CacheManager.LanguageResource.GetString("VALID_PRODUCT");
                m_ValidPriceType = CacheManager.CacheManager.LanguageResource.GetString("VALID_PRICETYPE");
                m_ValidSegment = CacheManager.CacheManager.LanguageResource.GetString("VALID_SEGMENT");
                m_ValidFillType = CacheManager.CacheManager.LanguageResource.GetString("VALID_FILLTYPE");
                m_ValidDisclosedQty = CacheManager.CacheManager.LanguageResource.GetString("ValidDisclosedQty");
                m_strTriggerSellValid = CacheManager.CacheManager.LanguageResource.GetString("TRIGGER_SELLVALID");
                m_strOrderDetails = CacheManager.CacheManager.LanguageResource.GetString("ORD_DETAILS");
                m_InValidPrice = CacheManager.CacheManager.LanguageResource.GetString("PRICE_INVALID");
                m_stockGrouping = CacheManager.CacheManager.LanguageResource.GetString("oeStockGrouping");
                m_indicativeMargin = CacheManager.CacheManager.LanguageResource.GetString("oeIndicativeMargin");
                m_investorSearch = CacheManager.CacheManager.LanguageResource.GetString("oeInvestorSearch");
                m_investorName = CacheManager.CacheManager.LanguageResource.GetString("oeInvestorName");

                m_DiscloseValid = CacheManager.CacheManager.LanguageResource.GetString("DISCLOSED_VALID");

                // These labels are controls inside layout items, not item captions, so the loop
                // above does not reach them and they are set here.
                this.lblStockGrouping.Text = m_stockGrouping;
                this.lblInvestorName.Text = m_investorName;
                this.lblIndicativeMargin.Text = m_indicativeMargin;
                this.lblInvestorSearch.Text = m_investorSearch;
                
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion       

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        ///
        protected override void Dispose(bool disposing)
        {
            // There is no catch, so if any Dispose call throws, the later calls in this list are
            // skipped and the exception propagates once the finally block has run.
            try
            {
                layOrderEntry.Dispose();
                layOrderEntryGroup.Dispose();
                ctrlOrderEntryHeader.Dispose();
                layOrderEntryHeader.Dispose();
                cmbExchange.Dispose();
                oeExchange.Dispose();
                cmbProduct.Dispose();
                oeProduct.Dispose();
                cmbScript.Dispose();
                oeSymbol.Dispose();
                cmbPriceType.Dispose();
                oePriceType.Dispose();
                cmbSegment.Dispose();
                oeSegment.Dispose();
                txtPrice.Dispose();
                txtQty.Dispose();
                oeQuantity.Dispose();
                oePrice.Dispose();
                cmbFillType.Dispose();
                oeFillType.Dispose();
                dtValidityDate.Dispose();
                oeValidityDate.Dispose();
                txtDisscQty.Dispose();
                oeDisscQty.Dispose();
                txtTriggerPrice.Dispose();
                oeTriggerPrice.Dispose();
                cmbInvestor.Dispose();
                oeInvestorID.Dispose();
                cmbSettlorID.Dispose();
                oeSettlorID.Dispose();
                btnPlaceOrder.Dispose();
                OrderRequest.Dispose();
                emptySpaceItem1.Dispose();
                lblInvestorName.Dispose();
                emptySpaceItem3.Dispose();
                InvestorName.Dispose();
                txtProtectPercent.Dispose();
                oeProtectPercent.Dispose();
                oechkShortSell.Dispose();
                layoutControlItem2.Dispose();
                lblInvestorSearch.Dispose();
                layInvestorSearch.Dispose();
                emptySpaceItem5.Dispose();
                lblIndicativeMargin.Dispose();
                layIndicativeMargin.Dispose();
                lblStockGrouping.Dispose();
                layStockGrouping.Dispose();
                emptySpaceItem6.Dispose();
                emptySpaceItem7.Dispose();
                emptySpaceItem8.Dispose();
                emptySpaceItem9.Dispose();
                emptySpaceItem2.Dispose();
                layShortSellLayer.Dispose();
            }
            finally
            {
                // Unsubscribing from the static cache event removes the cache's reference to this
                // control. A new delegate works here because delegates compare equal by target and
                // method.
                CacheManager.CacheManager.ServerDataRecived -= new ObjectFactory.ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
                // The container's components are released only on an explicit dispose, not when
                // disposing is false.
                if (disposing && components != null)
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
        }
        #endregion
    }
}
