/*
 * Provides an NSE derivatives order-entry panel built on the shared base order-entry form, which
 * it sets up with exchange "NSE", a product, and the codes "A" and "NR". Both constructors run the
 * same sequence: designer setup, loading of localized validation messages outside design mode,
 * removal of the base form's exchange and short-sell options, and wiring of the fill-type handler.
 * CheckValidations hands off to CheckSPDValidations. That method parses the entry boxes into
 * fields and reads the minimum disclosed-quantity percentage from the application cache. It then
 * runs ordered checks that stop at the first failure with a message box and focus on the offending
 * control.
 */
#region USING DIRECTIVES

using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;

#endregion USING DIRECTIVES
namespace FenbeNor.Equity.Derivatives.NSE.Common
{
    using CacheManager = FenbeNor.CacheManager.CacheManager;

    public class OrderEntry : FenbeNor.BaseUI.Common.OrderEntry
    {

        #region Declarations

        /// <summary>
        /// Designer container released in Dispose; Dispose skips it while it is still null.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Validation messages loaded by InitControls from language resources; when a lookup leaves
        /// one null, the check using it assigns an English default on first use and keeps it.
        /// Selection messages hold text and caption separated by '~', while the others are shown
        /// whole under the caption "Tradeline".
        /// </summary>
        private string m_ValidProduct;
        private string m_ValidSym;
        private string m_ValidPriceType;
        private string m_ValidSegment;
        private string m_ValidFillType;
        private string m_Validqty;
        private string m_ValidPrice;
        private string m_InValidPrice;
        private string m_typetrigger;
        private string m_TriggerlessValid;
        /// <summary>
        /// InitControls does not load this message, so the lot-multiple check falls back to its
        /// English default the first time it fires.
        /// </summary>
        private string m_DiscloseValid;
        private string m_strTriggerSellValid;
        private string m_typeinvestor;
        private string m_disclosedqty;
        private string m_pricepercentage;
        private string m_ValidExchange;
        private string m_ValidDisclosedQty;
        private string m_strOrderDetails;

        /// <summary>
        /// Parsed box values, overwritten on each CheckSPDValidations call; dblprice and IntPrice
        /// both come from the price box, dblprice for the trigger comparison and IntPrice for the
        /// positive and range checks.
        /// </summary>
        double dblprice;
        double dbltrigprice;
        int Intdisscqty;
        int IntPriceProtect;
        int IntQty;
        double IntPrice;

        /// <summary>
        /// Minimum disclosed-quantity percentage from the exchange-product cache; it starts at 0
        /// and keeps its last loaded value when a later lookup finds nothing.
        /// </summary>
        long lDisscQty = 0;
        int DiscQty = 0;
        InstrumentMaster ObjItem;

        #endregion Declarations

        #region InitializeControls Members

        /// <summary>
        /// Attempts to clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only on an explicit dispose, not from a finalizer
            // pass; the base class is always disposed afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets font-based autoscaling against a 6 by 13 base size; ResumeLayout(false) applies the
        /// batched changes without forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // OrderEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "OrderEntry";




            this.ResumeLayout(false);

        }

        /// <summary>
        /// Parameterless form fixed to the FUTSTK product. InitControls is skipped in design mode
        /// so the designer does not need the language resource cache, and any exception is only
        /// logged, so a failure part way leaves later steps such as SubscribeEvents unrun.
        /// </summary>
        public OrderEntry()
            : base("NSE", "FUTSTK", "A", "NR")
        {
            try
            {
                InitializeComponent();
                if (!DesignMode)
                {
                    InitControls();
                }
                base.RemoveExchange();
                base.RemoveShortSell();

                SubscribeEvents();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        
        /// <summary>
        /// An IOC fill type disables the disclosed-quantity box, which makes CheckSPDValidations
        /// skip the checks gated on that box being enabled; the lot-multiple check on DiscQty still
        /// uses whatever value the box holds.
        /// </summary>
        private void FillTypeCombo_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (FillTypeCombo.Text == "IOC")
                {
                    TextBoxDiscQty.Enabled = false;
                }
                else
                {
                    TextBoxDiscQty.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// All lookups share one try block, so an exception stops the remaining ones; those
        /// messages stay null and their checks use the English defaults.
        /// </summary>
        private void InitControls()
        {
            try
            {
                m_ValidSym = CacheManager.LanguageResource.GetString("VALID_SYM");
                m_Validqty = CacheManager.LanguageResource.GetString("QTY_VALID");
                m_typetrigger = CacheManager.LanguageResource.GetString("TYPE_TRIGGER");
                m_TriggerlessValid = CacheManager.LanguageResource.GetString("TRIGGER_VALID");
                m_typeinvestor = CacheManager.LanguageResource.GetString("ENTER_INV_ID");
                m_disclosedqty = CacheManager.LanguageResource.GetString("DISCLOSED_ORD");
                m_pricepercentage = CacheManager.LanguageResource.GetString("PRICE_PER");
                m_ValidPrice = CacheManager.LanguageResource.GetString("PRICE_VALID");
                m_ValidExchange = CacheManager.LanguageResource.GetString("VALID_EXCHANGE");
                m_ValidProduct = CacheManager.LanguageResource.GetString("VALID_PRODUCT");
                m_ValidPriceType = CacheManager.LanguageResource.GetString("VALID_PRICETYPE");
                m_ValidSegment = CacheManager.LanguageResource.GetString("VALID_SEGMENT");
                m_ValidFillType = CacheManager.LanguageResource.GetString("VALID_FILLTYPE");
                m_ValidDisclosedQty = CacheManager.LanguageResource.GetString("ValidDisclosedQty");
                m_strTriggerSellValid = CacheManager.LanguageResource.GetString("TRIGGER_SELLVALID");
                m_strOrderDetails = CacheManager.LanguageResource.GetString("ORD_DETAILS");
                m_InValidPrice = CacheManager.LanguageResource.GetString("PRICE_INVALID");
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Same setup as the parameterless constructor, but the product comes from the caller's
        /// Products value as text and Data is passed to the base form.
        /// </summary>
        public OrderEntry(BindingList<FenbenorEnum> Data, Products Product)
            : base("NSE", Product.ToString(), "A", "NR", Data)
        {
            try
            {
                InitializeComponent();
                if (!DesignMode)
                {
                    InitControls();
                }
                base.RemoveExchange();
                base.RemoveShortSell();
                SubscribeEvents();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Called once per constructor, so the handler is attached only once per form.
        /// </summary>
        private void SubscribeEvents()
        {
            
            this.FillTypeCombo.EditValueChanged += new EventHandler(FillTypeCombo_EditValueChanged);

        }

        #endregion InitializeControls Members

        #region Check Functions

        /// <summary>
        /// Returns true only when every check passes, in this order: exchange, product, symbol,
        /// price type, segment, fill type, quantity, lot, price, trigger, stop-limit trigger side,
        /// disclosed lot multiple, disclosed versus quantity, disclosed minimum, price protection,
        /// investor. Any exception is logged and yields false.
        /// </summary>
        public virtual bool CheckSPDValidations()
        {
            bool bAllowClick = false;
            // A null box leaves its field with the value from the previous call, but the quantity
            // reads 0. Text that does not parse sets the field to 0, so the later checks treat it
            // as 0.
            if (TextBoxprice.EditValue != null)
            {
                double.TryParse(TextBoxprice.EditValue.ToString(), out dblprice);
            }
            if (TextBoxTrigPrice.EditValue != null)
            {
                double.TryParse(TextBoxTrigPrice.EditValue.ToString(), out dbltrigprice);
            }
            IntQty = 0;
            if (TextBoxQty.EditValue != null)
            {
                int.TryParse(TextBoxQty.EditValue.ToString(), out IntQty);
            }
            if (TextBoxDiscQty.EditValue != null)
            {
                int.TryParse(TextBoxDiscQty.EditValue.ToString(), out Intdisscqty);
            }
            if (TextBoxprice.EditValue != null)
            {
                double.TryParse(TextBoxprice.EditValue.ToString(), out IntPrice);
            }
            if (ProtectTextBox.EditValue != null)
            {
                int.TryParse(ProtectTextBox.EditValue.ToString(), out IntPriceProtect);
            }
            if (TextBoxDiscQty.EditValue != null)
            {
                int.TryParse(TextBoxDiscQty.EditValue.ToString(), out DiscQty);
            }
            string strkey;
            // The cache key is the exchange display text, an underscore, and the product's API
            // value. With no exchange or product selected, the lookup is skipped and the checks
            // below report the missing selection.
            ExchangeProductInfo EProductInfo = null;
            // The key is the exchange display text, "_", then the product API value; for example,
            // a display text E and an API value P give "E_P".
            if (ExchangeCombo.SelectedItem != null && ProductCombo.SelectedItem != null)
            {
                strkey = ExchangeCombo.SelectedItem.DisplayString + "_" + ProductCombo.SelectedItem.APIValue;
                EProductInfo = CacheManager.ApplicationCache.GetSysInfoCache(strkey);
            }
            if (EProductInfo != null)
            {
                lDisscQty = EProductInfo.MinDiscloseQtyPercent;
            }
            EProductInfo = null;

            string[] splitter = null;
            try
            {
                // Each selection check splits its message on '~' into text and caption; a loaded
                // resource without '~' makes splitter[1] throw, which the catch logs, and the
                // method then returns false.
                if (ExchangeCombo.Text == string.Empty)
                {
                    if (m_ValidExchange == null)
                    {
                        m_ValidExchange = "Select the valid exchange~Order Entry";
                    }
                    splitter = m_ValidExchange.Split('~');
                    XtraMessageBox.Show(CacheManager.UIManagerForm, splitter[0], splitter[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    ExchangeCombo.Focus();
                    return bAllowClick;
                }

                if (ProductCombo.Text == string.Empty)
                {
                    if (m_ValidProduct == null)
                    {
                        m_ValidProduct = "Select the valid product~Order Entry";
                    }
                    splitter = m_ValidProduct.Split('~');
                    XtraMessageBox.Show(CacheManager.UIManagerForm, splitter[0], splitter[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    ProductCombo.Focus();
                    return bAllowClick;
                }

                if (ScriptComboBox.Text == string.Empty)
                {
                    if (m_ValidSym == null)
                    {
                        m_ValidSym = "Select the valid symbol~Order Entry";
                    }
                    splitter = m_ValidSym.Split('~');
                    XtraMessageBox.Show(CacheManager.UIManagerForm, splitter[0], splitter[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    ScriptComboBox.Focus();
                    return bAllowClick;
                }

                if (PriceTypeCombo.Text == string.Empty)
                {
                    if (m_ValidPriceType == null)
                    {
                        m_ValidPriceType = "Select the valid price type~Order Entry";
                    }
                    splitter = m_ValidPriceType.Split('~');
                    XtraMessageBox.Show(CacheManager.UIManagerForm, splitter[0], splitter[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    PriceTypeCombo.Focus();
                    return bAllowClick;
                }

                if (SegmentCombo.Text == string.Empty)
                {
                    if (m_ValidSegment == null)
                    {
                        m_ValidSegment = "Select the valid segment~Order Entry";
                    }
                    splitter = m_ValidSegment.Split('~');
                    XtraMessageBox.Show(CacheManager.UIManagerForm, splitter[0], splitter[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    SegmentCombo.Focus();
                    return bAllowClick;
                }

                if (FillTypeCombo.Text == string.Empty)
                {
                    if (m_ValidFillType == null)
                    {
                        m_ValidFillType = "Select the valid fill type~Order Entry";
                    }
                    splitter = m_ValidFillType.Split('~');
                    XtraMessageBox.Show(CacheManager.UIManagerForm, splitter[0], splitter[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    FillTypeCombo.Focus();
                    return bAllowClick;
                }

                // IntQty was reset to 0 before parsing, so a blank, non-numeric or negative
                // quantity stops here.
                if (IntQty <= 0)
                {
                    if (m_Validqty == null)
                    {
                        m_Validqty = "Enter the valid quantity";
                    }
                    XtraMessageBox.Show(CacheManager.UIManagerForm, m_Validqty, "Tradeline", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    TextBoxQty.Focus();
                    return bAllowClick;
                }
                
                // When the base form's lot check returns false, this method returns false without
                // showing a message of its own.
                if (IsValidQtyLot() == false) 
                    return bAllowClick;

                InstrumentMaster objItem = this.ScriptComboBox.GetSelectedDataRow() as InstrumentMaster;
                if (objItem != null)
                {
                    // Spread contracts and a disabled price box skip both price checks.
                    if (!objItem.StockItemData.IsSpreadContract && this.TextBoxprice.Enabled)
                    {
                        if (IntPrice <= 0)
                        {
                            if (m_ValidPrice == null)
                            {
                                m_ValidPrice = "Enter the valid price";
                            }
                            XtraMessageBox.Show(CacheManager.UIManagerForm, m_ValidPrice, "Tradeline", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            TextBoxprice.Focus();
                            return bAllowClick;
                        }
                        // The price scaled by 10000 must fit in an int: 2147483647 / 10000 is
                        // 214748.3647, so 214748.37 gives 2147483700 and is rejected.
                        if ((IntPrice * 10000) > int.MaxValue)
                        {
                            if (m_InValidPrice == null)
                            {
                                m_InValidPrice = "Price Is too High";
                            }
                            XtraMessageBox.Show(CacheManager.UIManagerForm, m_InValidPrice, "Tradeline", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            TextBoxprice.Focus();
                            return bAllowClick;
                        }
                    }
                }

                // Whenever the trigger box is enabled, a zero, blank or unparsable trigger fails.
                if (TextBoxTrigPrice.Enabled == true)
                {
                    if (dbltrigprice <= 0)
                    {
                        if (m_typetrigger == null)
                        {
                            m_typetrigger = "Enter the valid Trigger price";
                        }
                        XtraMessageBox.Show(CacheManager.UIManagerForm, m_typetrigger, "Tradeline", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        TextBoxTrigPrice.Focus();
                        return bAllowClick;
                    }
                }

                // The side comes from the button caption, with "&SELL" being the mnemonic form.
                // For a sell stop-limit the trigger must be at least the price: price 100 with
                // trigger 99 is rejected. A null price-type value makes ToString throw, so the
                // method returns false through the catch.
                if (BuyOrderBtn.Text == "SELL" || BuyOrderBtn.Text == "&SELL")
                {
                    if (BuyOrderBtn.Enabled == true && (PriceTypeCombo.EditValue).ToString() != "STOPMKT")
                    {
                        if (dbltrigprice < dblprice)
                        {
                            if ((this.PriceTypeCombo.EditValue).Equals(OrderType.STOPLIMIT.ToString()))
                            {
                                if (m_strTriggerSellValid == null)
                                {
                                    m_strTriggerSellValid = "Trigger Price should be greater than or equal to Price";
                                }
                                XtraMessageBox.Show(CacheManager.UIManagerForm, m_strTriggerSellValid, "Tradeline", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                TextBoxTrigPrice.Focus();
                                return bAllowClick;
                            }
                        }
                    }
                }

                else if (TextBoxTrigPrice.Enabled == true && (PriceTypeCombo.EditValue).ToString() != "STOPMKT")
                {
                    {
                        {
                            // Buy side: for a stop-limit the trigger must not exceed the price, so
                            // price 100 with trigger 101 is rejected, while equal values pass.
                            if (dbltrigprice > dblprice)
                            {
                                if ((this.PriceTypeCombo.EditValue).Equals(OrderType.STOPLIMIT.ToString()))
                                {
                                    if (m_TriggerlessValid == null)
                                    {
                                        m_TriggerlessValid = "Trigger Price Should be lesser than or equal to Price";
                                    }
                                    XtraMessageBox.Show(CacheManager.UIManagerForm, m_TriggerlessValid, "Tradeline", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    TextBoxTrigPrice.Focus();
                                    return bAllowClick;
                                }

                            }
                        }
                    }
                }
                // A nonzero disclosed quantity must be a multiple of the lot size: with lot 50,
                // 120 % 50 is 20, so the box is cleared and the check fails. A lot size of 0 or no
                // selected instrument skips this.
                if (DiscQty != 0)
                {


                    InstrumentMaster instrumentMaster = this.ScriptComboBox.GetSelectedDataRow() as InstrumentMaster;
                    if (instrumentMaster != null)
                    {
                        if (instrumentMaster.StockItemData.LotSize != 0)
                        {
                            if (DiscQty % instrumentMaster.StockItemData.LotSize != 0)
                          {
                            if (m_DiscloseValid == null)
                            {
                                m_DiscloseValid = "Disclosed Qty Should be in Multiples of Lot size";
                            }
                            XtraMessageBox.Show(CacheManager.UIManagerForm, m_DiscloseValid, "Tradeline", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            TextBoxDiscQty.Focus();
                            TextBoxDiscQty.Text = "";
                            return bAllowClick;
                          }
                       }
                    }
                }

                // Only when the box is usable: quantity 100 with disclosed 150 fails and clears
                // the box; equal values pass.
                if (TextBoxDiscQty.Enabled == true && TextBoxDiscQty.Visible == true)
                {
                    if (IntQty < Intdisscqty)
                    {
                        if (m_disclosedqty == null)
                        {
                            m_disclosedqty = "Disclosed quantity greater than quantity";
                        }
                        XtraMessageBox.Show(CacheManager.UIManagerForm, m_disclosedqty, "Tradeline", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        TextBoxDiscQty.Focus();
                        TextBoxDiscQty.Text = "";
                        return bAllowClick;
                    }
                }
                if (DiscQty != 0)
                {
                    // Integer division runs first: lDisscQty 1000 gives 1000 / 100 = 10, so
                    // quantity 500 gives 5000 and then 5000 / 100.0 = 50, and a disclosed quantity
                    // below 50 fails. With lDisscQty 150 the factor is 1, so quantity 500 gives a
                    // minimum of 5. The multiplication is done in long.
                    long minDiscQtyScaled = IntQty * (lDisscQty / 100L);
                    double minDiscQty = minDiscQtyScaled / 100.0;
                    if (((this.TextBoxDiscQty.Enabled && this.TextBoxDiscQty.Visible) && (this.Intdisscqty < minDiscQty)))
                    {
                        // Formats the loaded message with the whole-number percentage; unlike the
                        // other messages this one has no English default, and this check does not
                        // clear the box.
                        string message = string.Format(this.m_ValidDisclosedQty, this.lDisscQty / 100L);
                        XtraMessageBox.Show(CacheManager.UIManagerForm, message, "Tradeline", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.TextBoxDiscQty.Focus();
                        return false;
                    }
                }
                // Only the upper bound of the protection percentage is checked here; 0 or a blank
                // box passes.
                if (IntPriceProtect > 100)
                {
                    if (m_pricepercentage == null)
                    {
                        m_pricepercentage = "Invalid price protected percentage";
                    }
                    XtraMessageBox.Show(CacheManager.UIManagerForm, m_pricepercentage, "Tradeline", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ProtectTextBox.Focus();
                    return bAllowClick;
                }

                // Investor is checked last, so a missing investor is reported only after all price
                // and quantity rules pass.
                if (InvestorComboBox.Text == string.Empty)
                {
                    if (m_typeinvestor == null)
                    {
                        m_typeinvestor = "Select the valid Investor~Order Entry";
                    }
                    splitter = m_typeinvestor.Split('~');
                    XtraMessageBox.Show(CacheManager.UIManagerForm, splitter[0], splitter[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    InvestorComboBox.Focus();
                    return bAllowClick;
                }

                // Reached only after every check above has passed.
                bAllowClick = true;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return bAllowClick;
        }

        #endregion Check Functions



        #region common Functions

        /// <summary>
        /// Runs the checks for their messages and focus only; the boolean result is discarded.
        /// </summary>
        private void btnPlaceOrder_Click(object sender, EventArgs e)
        {
            this.CheckSPDValidations();
        }

        /// <summary>
        /// Same as btnPlaceOrder_Click: the checks run and the result is discarded.
        /// </summary>
        private void btnPlaceOrder_Click_1(object sender, EventArgs e)
        {
            this.CheckSPDValidations();
        }

        /// <summary>
        /// Routes the base form's validation entry point to CheckSPDValidations; since that method
        /// is virtual, a subclass can replace the whole check sequence.
        /// </summary>
        public override bool CheckValidations()
        {
            return CheckSPDValidations();
        }

        #endregion common Functions

        private void cmbScript_EditValueChanged(object sender, EventArgs e)
        {
           
        }




    }
}
