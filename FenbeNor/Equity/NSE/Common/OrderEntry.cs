/*
 * Checks an NSE equity order form before an order goes out, and adjusts a few controls as the user
 * changes selections. The constructor loads localized message texts and hooks price type, segment
 * and fill type events on controls the base form owns. CheckValidations routes to
 * CheckNSEValidations. That method parses the form's text boxes into fields, looks up product
 * limits in the application cache, and then runs its checks in a fixed order. The first failing
 * check shows a message, moves focus to the faulty control and returns false. Any exception is
 * logged and also gives false.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using FenbeNor.BaseUI.Common;
using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using DevExpress.XtraEditors;
using FenbeNor.ResourceManager;
namespace FenbeNor.Equity.NSE.Common
{
    /// <summary>
    /// NSE equity order entry form built on the shared base form, which supplies the combos, text
    /// boxes and buttons used here.
    /// </summary>
    public class OrderEntry : FenbeNor.BaseUI.Common.OrderEntry
    {
        /// <summary>
        /// Validation messages loaded from the language resource. Most hold "text~caption", and the
        /// part after '~' becomes the message box caption.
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
        private string m_DiscloseValid;
        private string m_strTriggerSellValid;
        private string m_typeinvestor;
        private string m_disclosedqty;
        private string m_pricepercentage;
        private string m_ValidExchange;
        private string m_ValidDisclosedQty;
        private string m_strOrderDetails;
        /// <summary>
        /// The next fields hold values parsed from the form by CheckNSEValidations. They are kept
        /// between calls, so a field whose control is empty keeps its earlier value.
        /// </summary>
        private double dblprice;
        private double dbltrigprice;
        /// <summary>
        /// Disclosed quantity, compared against the order quantity and against the product's
        /// minimum.
        /// </summary>
        private int Intdisscqty;
        /// <summary>
        /// Price protection percentage; values above 100 are rejected.
        /// </summary>
        private int IntPriceProtect;
        private int IntQty;
        /// <summary>
        /// Price again, parsed from the same text box; used for the positive and upper range
        /// checks.
        /// </summary>
        private double IntPrice;
        /// <summary>
        /// Minimum disclose percentage from the product cache, held as percent times 100, since the
        /// message shows lDisscQty / 100. It stays 0 until a product with cache data has been
        /// validated.
        /// </summary>
        private long lDisscQty;
        /// <summary>
        /// Disclosed quantity again, used for the lot size multiple check.
        /// </summary>
        private int DiscQty;
        string m_InValidDate;
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Passes the exchange and product names and two further codes to the base form, which uses
        /// them to set itself up.
        /// </summary>
        public OrderEntry()
            : base("NSE","EQUITY","A","NR")
        {
            try
            {
                // Controls must exist before the event hooks below attach to FillTypeCombo and the
                // base click events.
                InitializeComponent(); 
               
                // Message texts come from the runtime cache, so they are not loaded in the
                // designer.
                if (!DesignMode)
                {
                    InitControls();
                }        
                
                RemoveItem();
                PriceTypeClick += new ButtonClick(PriceTypeSelect);
                SegmentTypeClick += new ButtonClick(SegmentTypeSelect);
                FillTypeCombo.EditValueChanged += new EventHandler(FillTypeCombo_EditValueChanged);  
            }
            catch (Exception er)
            {
                // Setup errors are only logged; the form still opens, with whichever hooks were
                // attached before the failure.
                Log4FenbeNor.LogError(er.ToString());
            }
           
            
        }

         /// <summary>
         /// Disables the disclosed quantity box for IOC and VTC fill types and enables it for the
         /// rest. Most disclosed quantity checks only run while the box is enabled, so this also
         /// turns them off.
         /// </summary>
         private void FillTypeCombo_EditValueChanged(object sender, EventArgs e)
        {
             try
             {
                 if (this.FillTypeCombo.Text == "IOC" || this.FillTypeCombo.Text == "VTC" )
                 {
                     TextBoxDiscQty.Enabled = false;

                 }

                 else
                 {
                     TextBoxDiscQty.Enabled = true;
                 }
             }
             catch (Exception er)
             {
                 Log4FenbeNor.LogError(er.ToString());
             }
            

        }
        /// <summary>
        /// Loads every message text from the language resource. A key that yields null is later
        /// replaced by the fixed English text in CheckNSEValidations.
        /// </summary>
        private void InitControls()
        { 
            try
            {
                m_ValidSym = CacheManager.CacheManager.LanguageResource.GetString("VALID_SYM");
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
                m_InValidDate = CacheManager.CacheManager.LanguageResource.GetString("ExpiryDate_OB");
            }
            catch (Exception er)
            {
                Log4FenbeNor.LogError(er.ToString());
            }

        }

        /// <summary>
        /// When the selected price type has EnumId 1 and a market watch symbol is selected, fills
        /// the price from that symbol's touch line. A buy order takes SellEntryPx and a sell order
        /// takes BuyEntryPx.
        /// </summary>
        private void PriceTypeSelect(object sender, EventArgs e)
        {
          FenbenorEnum pricetype = this.PriceTypeCombo.SelectedItem;
            if (pricetype.EnumId == 1)
            {
                if (CacheManager.CacheManager.MarketWatchSymbolSelectedNSE != null)
                {
                    // "&BUY" is the button text with a WinForms access key marker, so both forms
                    // mean a buy order.
                    if (this.BuyOrderBtn.Text == "BUY" || this.BuyOrderBtn.Text == "&BUY")
                    {
                        this.TextBoxprice.Text = CacheManager.CacheManager.MarketWatchSymbolSelectedNSE.MarketItemData.TouchLineInfo.SellEntryPx.ToString();
                    }
                    else
                    {
                        this.TextBoxprice.Text = CacheManager.CacheManager.MarketWatchSymbolSelectedNSE.MarketItemData.TouchLineInfo.BuyEntryPx.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Only acts on sell orders: segment EnumId 2 disables the short sell box, and EnumId 1
        /// enables it whatever the product is.
        /// </summary>
        private void SegmentTypeSelect(object sender, EventArgs e)
        {
            if (this.BuyOrderBtn.Text == "SELL" || this.BuyOrderBtn.Text == "&SELL")
            {
                FenbenorEnum segment = this.SegmentCombo.SelectedItem;

                if (segment.EnumId == 1)
                {
                    if (this.ProductCombo.Text.Equals("EQUITY"))
                    {
                        this.ShortSellChkBox.Enabled = true;
                    }
                    else
                    {
                        this.ShortSellChkBox.Enabled = true;
                    }

                }
                if (segment.EnumId == 2)
                {
                    this.ShortSellChkBox.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Runs the order checks in a fixed order and stops at the first failure. The first failure
        /// shows its message, focuses the control and returns false. True comes back only after
        /// every check passes. Virtual, so a derived form can replace the whole check set.
        /// </summary>
        public virtual bool CheckNSEValidations()
        { 
            bool valid = false;
            // These fields are only overwritten when EditValue is not null. Otherwise they keep
            // the value from the previous call, but the quantity reads 0. TryParse sets the field
            // to 0 when the text does not parse.
            if(TextBoxprice.EditValue != null)
                double.TryParse(TextBoxprice.EditValue.ToString(),out dblprice);

            if(TextBoxTrigPrice.EditValue != null)
                double.TryParse(TextBoxTrigPrice.EditValue.ToString(), out dbltrigprice);

            // Reset so that an empty quantity box reads as 0 and fails the quantity check, instead
            // of reusing an earlier quantity.
            IntQty = 0;
            if(TextBoxQty.EditValue != null)
                int.TryParse(TextBoxQty.EditValue.ToString(),out IntQty);

            if (TextBoxDiscQty.EditValue != null)
                int.TryParse(TextBoxDiscQty.EditValue.ToString(), out Intdisscqty);

            if (TextBoxprice.EditValue != null)
                double.TryParse(TextBoxprice.EditValue.ToString(), out IntPrice);

            if(ProtectTextBox.EditValue != null)
                int.TryParse(ProtectTextBox.EditValue.ToString(),out IntPriceProtect);                
            if (TextBoxDiscQty.EditValue != null)
                int.TryParse(TextBoxDiscQty.EditValue.ToString(), out DiscQty);

            // With no exchange or product selected, the lookup is skipped and the checks below
            // report the missing selection.
            ExchangeProductInfo EProductInfo = null;
            // The cache key is the exchange display string, an underscore, then the product API
            // value.
            if (this.ExchangeCombo.SelectedItem != null && this.ProductCombo.SelectedItem != null)
            {
                string strkey = this.ExchangeCombo.SelectedItem.DisplayString + "_" + this.ProductCombo.SelectedItem.APIValue;
                EProductInfo = CacheManager.CacheManager.ApplicationCache.GetSysInfoCache(strkey);
            }
            // If no product info is found, lDisscQty keeps its earlier value, which is 0 on a
            // first call.
            if (EProductInfo != null)
            {
                lDisscQty = EProductInfo.MinDiscloseQtyPercent;
            }
            EProductInfo = null;
            string[] splits = null;

            try
            {
                // The message texts at these checks must contain '~'. Without it, splits[1]
                // throws, the catch logs it, and false returns with no message shown.
                if (this.ExchangeCombo.Text == "")
                {
                    if (m_ValidExchange == null)

                        m_ValidExchange = "Select the valid exchange~Order Entry";
                        splits = m_ValidExchange.Split('~');
                        XtraMessageBox.Show(this, splits[0], splits[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ExchangeCombo.Focus();
                        return valid;
                    }

                    // Blank selections are checked in order: exchange, product, symbol, price
                    // type, segment, fill type. Only the first missing one is reported.
                    if (this.ProductCombo.Text == "")
                    {
                        if (m_ValidProduct == null)
                            m_ValidProduct = "Select the valid product~Order Entry";
                        splits = m_ValidProduct.Split('~');
                        XtraMessageBox.Show(this, splits[0], splits[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ProductCombo.Focus();
                        return valid;
                    }
                    if (this.ScriptComboBox.Text == "")
                    {
                        if (m_ValidSym == null)
                            m_ValidSym = "Select the valid symbol~Order Entry";
                        splits = m_ValidSym.Split('~');
                        XtraMessageBox.Show(this, splits[0], splits[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ScriptComboBox.Focus();
                        return valid;
                    }
                    if (this.PriceTypeCombo.Text == "")
                    {
                        if (m_ValidPriceType == null)
                            m_ValidPriceType = "Select the valid price type~Order Entry";
                        splits = m_ValidPriceType.Split('~');
                        XtraMessageBox.Show(this, splits[0], splits[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        PriceTypeCombo.Focus();
                        return valid;
                    }
                    if (this.SegmentCombo.Text == "")
                    {
                        if (m_ValidSegment == null)
                            m_ValidSegment = "Select the valid segment~Order Entry";
                        splits = m_ValidSegment.Split('~');
                        XtraMessageBox.Show(this, splits[0], splits[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        SegmentCombo.Focus();
                        return valid;
                    }
                    if (this.FillTypeCombo.Text == "")
                    {
                        if (m_ValidFillType == null)
                            m_ValidFillType = "Select the valid fill type~Order Entry";
                        splits = m_ValidFillType.Split('~');
                        XtraMessageBox.Show(this, splits[0], splits[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        FillTypeCombo.Focus();
                        return valid;
                    }

                    // Zero covers both an empty box and text that did not parse.
                    if (IntQty <= 0)
                    {
                        if (m_Validqty == null)
                            m_Validqty = "Enter the valid quantity";
                        XtraMessageBox.Show(this, m_Validqty, "DWS", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        TextBoxQty.Focus();
                        return valid;
                    }


                    // Lot checks for the quantity are done by the base class. A false result ends
                    // validation here without a further message from this method.
                    if (IsValidQtyLot() == false)
                        return valid;

                    // Price is only required while its box is enabled.
                    if (TextBoxprice.Enabled)
                    {
                        if (IntPrice <= 0.0)
                        {
                            if (m_ValidPrice == null)
                                m_ValidPrice = "Enter the valid price";
                            XtraMessageBox.Show(this, m_ValidPrice, "DWS", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            TextBoxprice.Focus();
                            return valid;
                        }
                        // The price times 10000 must fit in a 32-bit int, so the highest accepted
                        // price is about 214748.3647; 214749 gives 2147490000, which is rejected.
                        if ((IntPrice * 10000) > Int32.MaxValue)
                        {
                            if (m_InValidPrice == null)
                                m_InValidPrice = "Price Is too High";
                            XtraMessageBox.Show(this, m_InValidPrice, "DWS", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            TextBoxprice.Focus();
                            return valid;
                        }

                        
                    }
                    // The trigger price is required only while its box is enabled. dbltrigprice is
                    // not reset, so an empty box can keep an earlier value.
                    if (dbltrigprice <= 0.0 && TextBoxTrigPrice.Enabled == true)
                    {
                        if (m_typetrigger == null)
                            m_typetrigger = "Enter the valid Trigger price";
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, m_typetrigger, "DWS", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        TextBoxTrigPrice.Focus();
                        return valid;
                    }
                   

                    // For limit orders, a sell trigger must be at or above the price, for example
                    // price 100 with trigger 99 is rejected. A buy trigger must be at or below the
                    // price. The sell branch also needs the order button to be enabled.
                    if (this.BuyOrderBtn.Text == "SELL" || this.BuyOrderBtn.Text == "&SELL")
                    {
                        // PriceTypeCombo.EditValue is compared with the Limit enum name. A null
                        // EditValue throws here, which ends up as a logged false.
                        if (BuyOrderBtn.Enabled && TextBoxTrigPrice.Enabled && dbltrigprice < dblprice && PriceTypeCombo.EditValue.Equals(OrderType.Limit.ToString()))
                        {
                            if (m_strTriggerSellValid == null)
                                m_strTriggerSellValid = "Trigger Price should be greater than or equal to Price";
                            XtraMessageBox.Show(this, m_strTriggerSellValid, "DWS", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            TextBoxTrigPrice.Focus();
                            return valid;
                        }

                    }
                    else
                    {
                        if (TextBoxTrigPrice.Enabled && dbltrigprice > dblprice && PriceTypeCombo.EditValue.Equals(OrderType.Limit.ToString()))
                        {
                            if (m_TriggerlessValid == null)
                                m_TriggerlessValid = "Trigger Price Should be lesser than or equal to Price";
                            XtraMessageBox.Show(this, m_TriggerlessValid, "DWS", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            TextBoxTrigPrice.Focus();
                            return valid;
                        }
                    
                    }

                    // Disclosed quantity must be a whole number of lots, for example lot size 25
                    // accepts 50 but rejects 60 (60 % 25 = 10). A zero lot size skips the modulo,
                    // and so does a symbol with no selected data row. This check does not depend
                    // on the box being enabled.
                    if(DiscQty != 0)
                    {
                        InstrumentMaster instrumentmaster = this.ScriptComboBox.GetSelectedDataRow() as InstrumentMaster;
                        if (instrumentmaster != null)
                        {
                            if (instrumentmaster.StockItemData.LotSize != 0)
                            {
                                if(DiscQty % instrumentmaster.StockItemData.LotSize != 0)
                                {
                                    if(m_DiscloseValid == null)
                                        m_DiscloseValid = "Disclosed Qty Should be in Multiples of Lot size";
                                    XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, m_DiscloseValid, "DWS", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    TextBoxDiscQty.Focus();
                                    return valid;
                                }
                            }

                        }
                    }
                   
                    // Disclosed quantity may not exceed quantity, for example quantity 100 with
                    // disclosed 150 is rejected. This only applies while the box is enabled and
                    // visible.
                    if (TextBoxDiscQty.Enabled && TextBoxDiscQty.Visible && IntQty < Intdisscqty)
                    {
                        if (m_disclosedqty == null)
                            m_disclosedqty = "Disclosed quantity greater than quantity";
                        XtraMessageBox.Show(this, m_disclosedqty, "DWS", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        TextBoxDiscQty.Focus();
                        return valid;
                    }

                    if(DiscQty != 0)
                    {  
                        // Both divisions use integer arithmetic on the percent-times-100 value.
                        // With lDisscQty 1000 and quantity 500: 1000 / 100 = 10, 500 * 10 = 5000,
                        // 5000 / 100 = 50, so the disclosed quantity must be at least 50, or 10
                        // percent.
                        long minDiscQtyScaled = IntQty * (lDisscQty / 100);
                        double minDiscQty = minDiscQtyScaled / 100d;
                        if (TextBoxDiscQty.Enabled && TextBoxDiscQty.Visible && Intdisscqty < minDiscQty)
                        {
                            // m_ValidDisclosedQty is a format string; the percent, 10 in the
                            // example, fills its placeholder.
                            string strDiscValidation = string.Format(m_ValidDisclosedQty, lDisscQty / 100);
                            XtraMessageBox.Show(this, strDiscValidation, "DWS", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            TextBoxDiscQty.Focus();
                            return valid;
                        }
                    }
                   
                    // Only the upper bound of the protection percentage is checked here.
                    if (IntPriceProtect > 100)
                    {
                        if (m_pricepercentage == null)
                            m_pricepercentage = "Invalid price protected percentage";
                        XtraMessageBox.Show(this, m_pricepercentage, "DWS", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ProtectTextBox.Focus();
                        return valid;
                    }
                    if (this.InvestorComboBox.Text == "")
                    {
                        if (m_typeinvestor == null)
                            m_typeinvestor = "Select the valid Investor~Order Entry";
                        splits = m_typeinvestor.Split('~');
                        XtraMessageBox.Show(this, splits[0], splits[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        InvestorComboBox.Focus();
                        return valid;
                    }
             
                    // The chosen expiry date is turned into a yyyyMMdd number and compared
                    // numerically with the cached SystemDate. This only orders dates correctly if
                    // SystemDate uses the same form. A null EditValue throws, and the catch turns
                    // that into false.
                    if (DateValidityCtl.Enabled)
                    {
                        string strExpirydatefromdatetime = Convert.ToDateTime(DateValidityCtl.EditValue.ToString()).ToString("yyyyMMdd");
                        long iexpirydate = 0;
                        long.TryParse(strExpirydatefromdatetime, out iexpirydate);
                        if (iexpirydate < CacheManager.CacheManager.ApplicationCache.SystemDate)
                        {
                            if (m_InValidDate == null)
                                m_InValidDate = "Invalid Validity Date";
                            XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, m_InValidDate, "DWS", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            DateValidityCtl.Focus();
                            return valid; 
                        }
                    }
 
                    // Reached only after every check above has passed.
                    valid = true;

            }
            catch (Exception er)
            {
                // Any exception leaves valid false, so an error counts as a failed validation and
                // is only logged.
                Log4FenbeNor.LogError(er.ToString());
            }  
            return valid;
        }
     
        /// <summary>
        /// Runs the same checks for their messages and focus changes; the returned result is not
        /// used here.
        /// </summary>
        private void btnPlaceOrder_Click(object sender, EventArgs e)
        {
            CheckNSEValidations(); 
        }

        /// <summary>
        /// The base form's validation entry point, routed to the NSE checks.
        /// </summary>
        public override bool CheckValidations()
        {
            return CheckNSEValidations();
        }    

        /// <summary>
        /// Standard designer disposal: frees the component container, then lets the base form
        /// dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout for this form; the controls themselves come from the base
        /// form.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "OrderEntry";
            this.ResumeLayout(false);
        }
    }
}
