/*
 * Validates NCDEX order entry on top of the shared base order entry form. Each constructor passes
 * NCDEX, a product and fixed mode codes to the base class. It then loads localized captions and
 * messages from the language resource cache and calls the base's RemoveItem and RemoveShortSell.
 * The overridden CheckValidations hands off to CheckNCDValidations. That method copies the base
 * form's edit values into fields and looks up a minimum disclosed-quantity percentage in the
 * application cache. It then runs its checks in a fixed order, stopping at the first failure with
 * a message box and focus on the failing control. Parsed values live in fields rather than locals,
 * so they carry over from one validation call to the next.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using FenbeNor.BaseUI;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using FenbeNor.BaseControls;
using DevExpress.XtraEditors;

namespace FenbeNor.Comm.Derivatives.NCD.Common
{
    using CacheManager = FenbeNor.CacheManager.CacheManager;

    /// <summary>
    /// Order entry control for NCDEX, inheriting its edit controls and combos from the common base
    /// form and adding exchange-specific checks.
    /// </summary>
    public class OrderEntry : FenbeNor.BaseUI.Common.OrderEntry
    {
        #region variables
        //String variable for Multi language Support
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
        private string m_InValidDate;
        /// <summary>
        /// dblprice and dbltrigprice are compared with each other only for STOPLIMIT orders, in the
        /// sell and buy trigger rules.
        /// </summary>
        private double dblprice;
        double dbltrigprice = 0;
        private int Intdisscqty;
        private int IntPriceProtect;
        private int IntQty;
        /// <summary>
        /// Despite its name this holds the same parsed double price as dblprice. It is the value
        /// tested for being positive and for the upper bound.
        /// </summary>
        private double IntPrice;
        /// <summary>
        /// Minimum disclosed percentage from the exchange-product cache. When a lookup finds no
        /// entry it keeps the value from the last successful lookup, and stays 0 until one
        /// succeeds.
        /// </summary>
        private long lDisscQty;
        /// <summary>
        /// Parsed from the same disclosed box as Intdisscqty. DiscQty decides whether the disclosed
        /// checks run at all, while Intdisscqty is the value compared with quantity and the
        /// minimum.
        /// </summary>
        int DiscQty;
        private System.ComponentModel.IContainer components;
        #endregion
        #region constructor
        /// <summary>
        /// Fixes the exchange to NCDEX and the product to commodity; the other constructor lets the
        /// caller choose the product.
        /// </summary>
        public OrderEntry()
            : base("NCDEX", Products.COMDTY.ToString(), "A", "NR")
        {
            // Exceptions are logged and not rethrown, so construction completes even when a step
            // fails partway.
            try
            {
                InitializeComponent();

                // Outside the designer, captions and messages come from the language cache. In the
                // designer the message fields stay null and every check uses its built-in English
                // text.
                if (this.DesignMode == false)
                {
                    InitControls();
                }

                // The base removals run after the captions are set and in both design and run
                // modes.
                RemoveItem();

                RemoveShortSell();

                SubscribeEvents();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// This Method will be used to initialize the controls
        /// Getting the labels from cache manager
        /// </summary>
        private void InitControls()
        {
            // Each lookup below is independent. An exception from the cache stops the remaining
            // assignments and leaves those fields null, which the checks then replace with
            // defaults.
            try
            {
                //Changing Quantity
                string strQty = null;
                strQty = CacheManager.LanguageResource.GetString("LOT");
                // A null resource leaves the base label text unchanged rather than blanking it.
                if (strQty != null)
                {
                    SetQtyText(strQty);
                }

                //Changing Price
                string strPrice = null;
                strPrice = CacheManager.LanguageResource.GetString("UNITPRICE");
                if (strPrice != null)
                {
                    SetPriceText(strPrice);
                }

                //String messages for MultiLanguage Support
                m_ValidSym = CacheManager.LanguageResource.GetString("VALID_SYM");
                // Messages shown with their own caption, such as symbol, exchange, product,
                // segment, fill type, price type and investor, are split on '~'. The first part
                // becomes the text and the second the caption.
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
                // Used as a string.Format pattern; the whole-number percent is passed as its first
                // argument.
                m_ValidDisclosedQty = CacheManager.LanguageResource.GetString("ValidDisclosedQty");
                m_strTriggerSellValid = CacheManager.LanguageResource.GetString("TRIGGER_SELLVALID");
                m_strOrderDetails = CacheManager.LanguageResource.GetString("ORD_DETAILS");
                m_InValidDate = CacheManager.LanguageResource.GetString("ExpiryDate_OB");
                m_InValidPrice = CacheManager.LanguageResource.GetString("PRICE_INVALID");

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        private void SubscribeEvents()
        {
        }
        /// <summary>
        /// Same start-up sequence as the parameterless constructor, but the product comes from the
        /// caller and the binding list Data is handed to the base constructor.
        /// </summary>
        public OrderEntry(BindingList<FenbenorEnum> Data, Products Product)
            : base("NCDEX", Product.ToString(), "A", "NR", Data)
        {
            try
            {
                InitializeComponent();

                if (this.DesignMode == false)
                {
                    InitControls();
                }

                RemoveItem();
                RemoveShortSell();
                SubscribeEvents();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

        #region "NCDEX validations"
        /// <summary>
        /// This method is responsible for validating the textboxes and comboboxes in NCDEX
        /// </summary>
        /// <returns></returns>
        private bool CheckNCDValidations()
        {
            // Starts false, so an exception caught below makes the method return false.
            bool blnValidForm = false;

            #region Initializing

            // A failed TryParse sets the field to 0, so non-numeric text fails the "<= 0" checks
            // below. A null EditValue skips the parse; the quantity then reads 0, and the other
            // fields keep their value from the previous call.
            if (TextBoxprice.EditValue != null)
            {
                double.TryParse(TextBoxprice.EditValue.ToString(), out dblprice);
            }

            if (TextBoxTrigPrice.EditValue != null)
            {
                double.TryParse(TextBoxTrigPrice.EditValue.ToString(), out dbltrigprice);
            }

            // Quantity is reset on every call, unlike the other parsed fields.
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
                // Parses the same price text again, into the field used by the positive and
                // upper-bound checks.
                double.TryParse(TextBoxprice.EditValue.ToString(), out IntPrice);
            }
            if (ProtectTextBox.EditValue != null)
            {
                // Price protection percent; only its upper limit of 100 is checked later.
                int.TryParse(ProtectTextBox.EditValue.ToString(), out IntPriceProtect);
            }
            if (TextBoxDiscQty.EditValue != null)
            {
                int.TryParse(TextBoxDiscQty.EditValue.ToString(), out DiscQty);
            }

            //for min disclose percentage
            string strkey = "";
            // This runs before the try block and before the checks for an empty exchange or
            // product, so it is skipped while either combo has no selection.
            if (ExchangeCombo.SelectedItem != null && ProductCombo.SelectedItem != null)
            {
                // For exchange display string E and product API value P the cache key is "E_P".
                strkey = ExchangeCombo.SelectedItem.DisplayString + "_" + ProductCombo.SelectedItem.APIValue;

                ExchangeProductInfo EProductInfo = CacheManager.ApplicationCache.GetSysInfoCache(strkey);
                // A missing cache entry leaves lDisscQty as it was, so the minimum disclosed check
                // uses the last known percentage or 0.
                if (EProductInfo != null)
                {
                    lDisscQty = EProductInfo.MinDiscloseQtyPercent;
                }
                EProductInfo = null;
            }


            #endregion

            try
            {
                #region Validations

                #region BasicValidations
                // Checks run in the order written and the first failure returns. Each
                // empty-selection check reads the Text of its combo, so any non-empty text passes.
                if (ExchangeCombo.Text == "")
                {
                    if (m_ValidExchange == null)
                    {
                        //Setting default label;
                        m_ValidExchange = "Select the valid exchange~Order Entry";
                    }
                    string[] strSplit = m_ValidExchange.Split('~');
                    DevExpress.XtraEditors.XtraMessageBox.Show(CacheManager.UIManagerForm, strSplit[0], strSplit[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ExchangeCombo.Focus();
                    blnValidForm = false;
                    return blnValidForm;
                }

                if (ProductCombo.Text == "")
                {
                    if (m_ValidProduct == null)
                    {
                        //Setting default label;
                        m_ValidProduct = "Select the valid product~Order Entry";
                    }
                    string[] strSplit = m_ValidProduct.Split('~');
                    DevExpress.XtraEditors.XtraMessageBox.Show(CacheManager.UIManagerForm, strSplit[0], strSplit[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ProductCombo.Focus();
                    blnValidForm = false;
                    return blnValidForm;
                }

                if (ScriptComboBox.Text == "")
                {
                    if (m_ValidSym == null)
                    {
                        //Setting default label;
                        m_ValidSym = "Select the valid symbol~Order Entry";
                    }
                    string[] strSplit = m_ValidSym.Split('~');
                    DevExpress.XtraEditors.XtraMessageBox.Show(CacheManager.UIManagerForm, strSplit[0], strSplit[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ScriptComboBox.Focus();
                    blnValidForm = false;
                    return blnValidForm;
                }

                if (PriceTypeCombo.Text == "")
                {
                    if (m_ValidPriceType == null)
                    {
                        //Setting default label;
                        m_ValidPriceType = "Select the valid price type~Order Entry";
                    }
                    string[] strSplit = m_ValidPriceType.Split('~');
                    DevExpress.XtraEditors.XtraMessageBox.Show(CacheManager.UIManagerForm, strSplit[0], strSplit[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    PriceTypeCombo.Focus();
                    blnValidForm = false;
                    return blnValidForm;
                }

                if (SegmentCombo.Text == "")
                {
                    if (m_ValidSegment == null)
                    {
                        //Setting default label;
                        m_ValidSegment = "Select the valid segment~Order Entry";
                    }
                    string[] strSplit = m_ValidSegment.Split('~');
                    DevExpress.XtraEditors.XtraMessageBox.Show(CacheManager.UIManagerForm, strSplit[0], strSplit[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    SegmentCombo.Focus();
                    blnValidForm = false;
                    return blnValidForm;
                }

                if (FillTypeCombo.Text == "")
                {
                    if (m_ValidFillType == null)
                    {
                        //Setting default label;
                        m_ValidFillType = "Select the valid fill type~Order Entry";
                    }
                    string[] strSplit = m_ValidFillType.Split('~');
                    DevExpress.XtraEditors.XtraMessageBox.Show(CacheManager.UIManagerForm, strSplit[0], strSplit[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    FillTypeCombo.Focus();
                    blnValidForm = false;
                    return blnValidForm;
                }

                // Quantity and price messages are shown whole, with the fixed caption DWS instead
                // of a '~' split.
                if (IntQty <= 0)
                {
                    if (m_Validqty == null)
                    {
                        //Setting default label;
                        m_Validqty = "Enter the valid quantity";
                    }
                    DevExpress.XtraEditors.XtraMessageBox.Show(CacheManager.UIManagerForm, m_Validqty, "DWS", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    TextBoxQty.Focus();
                    blnValidForm = false;
                    return blnValidForm;
                }

                // IsValidQtyLot comes from the base class. When it returns false this method
                // returns false without showing a message of its own.
                if (!IsValidQtyLot())
                {
                    blnValidForm = false;
                    return blnValidForm;
                }

                //Check the price only if the value is enabled
                if (TextBoxprice.Enabled)
                {
                    // Both price checks run only while the price box is enabled; a disabled box
                    // skips them regardless of its content.
                    if (IntPrice <= 0.0)
                    {
                        if (m_ValidPrice == null)
                        {
                            //Setting default label;
                            m_ValidPrice = "Enter the valid price";
                        }
                        DevExpress.XtraEditors.XtraMessageBox.Show(CacheManager.UIManagerForm, m_ValidPrice, "DWS", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        TextBoxprice.Focus();
                        blnValidForm = false;
                        return blnValidForm;
                    }

                    //if the price is too high throw InvalidPrice message
                    if (IntPrice * 10000 > int.MaxValue)
                    {

                        // Reached when the price times 10000 exceeds int.MaxValue (2147483647). A
                        // price of 214748.3647 gives exactly 2147483647 and passes, while 214748.5
                        // gives 2147485000 and fails.
                        if (m_InValidPrice == null)
                        {
                            //Setting default label;
                            m_InValidPrice = "Price Is too High";
                        }
                        DevExpress.XtraEditors.XtraMessageBox.Show(CacheManager.UIManagerForm, m_InValidPrice, "DWS", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        TextBoxprice.Focus();
                        blnValidForm = false;
                        return blnValidForm;
                    }
                }

                // A positive trigger is required whenever its box is enabled, whatever the price
                // type.
                if (TextBoxTrigPrice.Enabled)
                {
                    if (dbltrigprice <= 0.0)
                    {
                        if (m_typetrigger == null)
                        {
                            //Setting default label;
                            m_typetrigger = "Enter the valid Trigger price";
                        }
                        DevExpress.XtraEditors.XtraMessageBox.Show(CacheManager.UIManagerForm, m_typetrigger, "DWS", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        TextBoxTrigPrice.Focus();
                        blnValidForm = false;
                        return blnValidForm;
                    }
                }


                // The order side is read from the button caption. "SELL", or "&SELL" with its
                // mnemonic ampersand, selects the sell rule; any other caption falls to the buy
                // rule below.
                if (BuyOrderBtn.Text == "SELL" || BuyOrderBtn.Text == "&SELL")
                {
                    // For a STOPLIMIT sell the trigger must be at least the price. With price 100,
                    // a trigger of 99 is rejected and 100 passes. The rule also needs the button
                    // and trigger box enabled.
                    if (BuyOrderBtn.Enabled && TextBoxTrigPrice.Enabled && dbltrigprice < dblprice
                            && (PriceTypeCombo.EditValue).Equals(OrderType.STOPLIMIT.ToString()))
                    {
                        if (m_strTriggerSellValid == null)
                        {
                            //Setting default label;
                            m_strTriggerSellValid = "Trigger Price should be greater than or equal to Price";
                        }

                        DevExpress.XtraEditors.XtraMessageBox.Show(CacheManager.UIManagerForm, m_strTriggerSellValid, "DWS", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        TextBoxTrigPrice.Focus();
                        blnValidForm = false;
                        return blnValidForm;
                    }
                }
                else if (TextBoxTrigPrice.Enabled && dbltrigprice > dblprice && (PriceTypeCombo.EditValue).Equals(OrderType.STOPLIMIT.ToString()))
                {
                    if (m_TriggerlessValid == null)
                    {
                        m_TriggerlessValid = "Trigger Price Should be lesser than or equal to Price";
                    }
                    DevExpress.XtraEditors.XtraMessageBox.Show(CacheManager.UIManagerForm, m_TriggerlessValid, "DWS", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    TextBoxTrigPrice.Focus();
                    blnValidForm = false;
                    return blnValidForm;
                }

                #endregion BasicValidations


                // A non-zero disclosed quantity must be a whole number of lots of the selected
                // instrument. With lot size 10, 25 is rejected and 30 passes. A lot size of 0 or
                // no selected instrument row skips the check.
                if (DiscQty != 0)
                {
                    InstrumentMaster objInstrumentMaster = ScriptComboBox.GetSelectedDataRow() as InstrumentMaster;

                    if (objInstrumentMaster != null)
                    {
                        if (objInstrumentMaster.StockItemData.LotSize != 0
                            && DiscQty % objInstrumentMaster.StockItemData.LotSize != 0)
                        {
                            if (m_DiscloseValid == null)
                            {
                                //Setting default label;
                                m_DiscloseValid = "Disclosed Qty Should be in Multiples of Lot size";
                            }
                            DevExpress.XtraEditors.XtraMessageBox.Show(CacheManager.UIManagerForm, m_DiscloseValid, "DWS", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            TextBoxDiscQty.Focus();
                            blnValidForm = false;
                            return blnValidForm;
                        }
                    }
                }
                // Runs only while the disclosed box is enabled and visible. With quantity 50, a
                // disclosed quantity of 60 is rejected and 50 passes.
                if (TextBoxDiscQty.Enabled && TextBoxDiscQty.Visible)
                {
                    if (IntQty < Intdisscqty)
                    {
                        if (m_disclosedqty == null)
                        {
                            //Setting default label;
                            m_disclosedqty = "Disclosed quantity greater than quantity";
                        }
                        DevExpress.XtraEditors.XtraMessageBox.Show(CacheManager.UIManagerForm, m_disclosedqty, "DWS", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        TextBoxDiscQty.Focus();
                        blnValidForm = false;
                        return blnValidForm;
                    }
                }
                if (DiscQty != 0)
                {
                    // MinDiscloseQtyPercent appears to be held as percent times 100, and the
                    // integer division drops any fraction. For example, a stored 1000 gives 10, so
                    // a quantity of 50 gives 500 and minDiscQty = 5.0, and a disclosed quantity of 4 is
                    // rejected. A stored 1050 also gives 10.
                    long minDiscQtyScaled = (IntQty) * (lDisscQty / 100);
                    // Dividing by 100 as a double keeps fractional minimums. With quantity 7 and a
                    // stored 1000, minDiscQtyScaled is 70 and minDiscQty 0.7, so any disclosed
                    // quantity of 1 or more passes.
                    double minDiscQty = minDiscQtyScaled / 100d;

                    if (TextBoxDiscQty.Enabled && TextBoxDiscQty.Visible)
                    {
                        if (Intdisscqty < minDiscQty)
                        {
                            // The message shows the whole-number percent, the same truncated value
                            // used in the calculation above.
                            string strMessage = string.Format(m_ValidDisclosedQty, lDisscQty / 100);

                            DevExpress.XtraEditors.XtraMessageBox.Show(CacheManager.UIManagerForm, strMessage, "DWS", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            TextBoxDiscQty.Focus();
                            blnValidForm = false;
                            return blnValidForm;
                        }
                    }
                }

                // Only values above 100 are rejected; 100 itself passes and no lower limit is
                // checked here.
                if (IntPriceProtect > 100)
                {
                    if (m_pricepercentage == null)
                    {
                        //Setting default label;
                        m_pricepercentage = "Invalid price protected percentage";
                    }
                    DevExpress.XtraEditors.XtraMessageBox.Show(CacheManager.UIManagerForm, m_pricepercentage, "DWS", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ProtectTextBox.Focus();
                    blnValidForm = false;
                    return blnValidForm;
                }

                // Investor is checked after the numeric rules, so a numeric error is reported
                // first even when no investor is chosen.
                if (InvestorComboBox.Text == "")
                {
                    if (m_typeinvestor == null)
                    {
                        //Setting default label;
                        m_typeinvestor = "Select the valid Investor~Order Entry";
                    }
                    string[] strSplit = m_typeinvestor.Split('~');
                    DevExpress.XtraEditors.XtraMessageBox.Show(CacheManager.UIManagerForm, strSplit[0], strSplit[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk); InvestorComboBox.Focus();
                    blnValidForm = false;
                    return blnValidForm;
                }

                // The validity date is parsed with the current culture and reformatted as
                // yyyyMMdd. Year, month and day then sit in order as digits, so comparing the
                // numbers compares the dates.
                string dt = DateTime.Parse(DateValidityCtl.EditValue.ToString()).ToString("yyyyMMdd");
                long ldt = 0;
                long.TryParse(dt, out ldt);

                // SystemDate is converted to a long for the comparison. A validity date earlier
                // than it is rejected, and the same day passes.
                if (ldt < Convert.ToInt64(CacheManager.ApplicationCache.SystemDate))
                {
                    if (m_InValidDate == null)
                    {
                        //Setting default label;
                        m_InValidDate = "Invalid Validity Date";
                    }
                    DevExpress.XtraEditors.XtraMessageBox.Show(CacheManager.UIManagerForm, m_InValidDate, "DWS", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    DateValidityCtl.Focus();
                    blnValidForm = false;
                    return blnValidForm;
                }
                #endregion Validations

                // Reached only when every check above has passed.
                blnValidForm = true;
            }
            catch (Exception ex)
            {
                // Errors from parsing, conversion or null values land here, and the method returns
                // false without a message box.
                Log4FenbeNor.LogError(ex.ToString());
            }
            return blnValidForm;
        }

        /// <summary>
        /// Clicking runs the NCDEX checks. Any failure shows its message and moves focus to the
        /// failing control.
        /// </summary>
        private void btnPlaceOrder_Click(object sender, EventArgs e)
        {

            CheckNCDValidations();

        }
        #endregion

        #region"Public methods"

        /// <summary>
        /// This method is responsible for validating the textboxes and comboboxes in NCDEX
        /// </summary>
        /// <returns></returns>
        public override bool CheckValidations()
        {
            // Overrides the base hook so callers of CheckValidations get the NCDEX rules. It
            // returns true only after every check passes.
            return CheckNCDValidations();
        }

        #endregion

        /// <summary>
        /// Releases the designer's components container, if one was created, before the base class
        /// disposes its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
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

        #endregion

    }
}
