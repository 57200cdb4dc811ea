/*
 * Embedded order entry control whose shown part sets up the form and sends yield computation
 * requests. The constructor runs SubscribeEvents and then InitControls, which loads localized
 * captions and messages, binds the combos, picks the first row of each as its default and attaches
 * the remaining handlers. The commission box is shown multiplied by 100 while focused and stored
 * as a fraction otherwise, with _commissionShownAsPercent tracking which form it is in.
 * SendComputeRequest turns price, yield, effective yield, commission, symbol, side and quantity
 * into a ComputeYield request and hands it out through the OperationCompleted event, storing the
 * request ID in _computeYieldUniqueRequestID.
 */
#region USING

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;

using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.Utilities;
using FenbeNor.Interfaces;

#endregion

namespace FenbeNor.BaseUI.Common
{
    public partial class OrderEntryEmbeded_CA : XtraUserControl, IOrderEntry
    {
        #region VALIDATION

        /// <summary>
        /// Localized validation and message texts; InitControls fills most of them from the
        /// language resource by key, and any may stay null if the lookup returns null.
        /// </summary>
        private string m_ValidProduct = null;
        private string m_ValidBoard = null;
        private string m_ValidSym = null;
        private string m_ValidPriceType = null;
        private string m_ValidSegment = null;
        private string m_ValidSettlement = null;
        private string m_ValidFillType = null;
        private string m_Validqty = null;
        private string m_ValidPrice = null;
        private string m_InValidPrice = null;
        private string m_typetrigger = null;
        private string m_TriggerlessValid = null;
        private string m_strTriggerSellValid = null;
        private string m_typeinvestor = null;
        private string m_disclosedqty = null;
        private string m_pricepercentage = null;
        private string m_ValidExchange = null;
        private string m_ValidDisclosedQty = null;
        private string m_strOrderDetails = null;

        /// <summary>
        /// The pattern's character set covers letters, digits, dot, space and hyphen, repeated any
        /// number of times.
        /// </summary>
        private System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("[a-zA-Z0-9. -]*");
        private string btnText = "Order Requested ";

        #endregion
        
        #region EVENTS HANDLING
        
        public event ScriptOperations ScriptEvent;
        public event ItemClickEventHandler OELinkClicked;
        /// <summary>
        /// Raised by SendComputeRequest with the transaction and the topic "CMPYLDRQ"; it is called
        /// without a null check, so with no handler the call throws and that method's catch only
        /// logs it.
        /// </summary>
        public event OperationCompeled OperationCompleted;
        
        #endregion

        #region DATA TYPES DECLARATION

        double dblprice = 0;
        double dbltrigprice = 0;
        double dblYield = 0;
        double dblEffYield = 0;
        double dblCommission = 0;
                
        int Intdisscqty = 0;
        int IntPriceProtect = 0;
        int IntQty = 0;
        int IntMQty = 0;
        double IntPrice = 0;
        string Side = null;
        long lDisscQty = 0;
        int DiscQty = 0;
        

        #endregion

        #region BOOLEAN DECLARATION
        
        /// <summary>
        /// Set to true and not changed anywhere in the code here.
        /// </summary>
        private bool _doBuySellChange = true;
        
        private bool bOverrideProdBind;
        private bool isSymbolLTPUpdatedOnce;
        /// <summary>
        /// True while cmbCommission holds the commission multiplied by 100; it stops a repeated
        /// GotFocus from scaling the value a second time.
        /// </summary>
        private bool _commissionShownAsPercent;

        #endregion

        #region OBJECT RELATED DECLARATION

        FenbeNor.ObjectFactory.Transactional.Orders m_Orders;
        /// <summary>
        /// ID of the most recent compute yield request; each new request overwrites it.
        /// </summary>
        string _computeYieldUniqueRequestID;
        /// <summary>
        /// Replaced with a new ComputeYield on every SendComputeRequest call that has a selected
        /// script.
        /// </summary>
        ComputeYield ObjCompute = null;
        OrderVerb m_OrderVerb;
        InstrumentMaster _SelectedScript;

        #endregion

        #region CONTROLS

        private System.ComponentModel.IContainer components = null;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.ProductCombo cmbProduct;
        private DevExpress.XtraLayout.LayoutControlItem lcicmbProduct;
        private FenbeNor.BaseControls.Controls.BoardCombo cmbBoard;
        private DevExpress.XtraLayout.LayoutControlItem lcicmbBoard;
        private FenbeNor.BaseControls.Controls.SettlementType cmbSettlement;
        private DevExpress.XtraLayout.LayoutControlItem lcicmbSettlement;
        private FenbeNor.BaseControls.Controls.ScriptCombo cmbScript;
        private DevExpress.XtraLayout.LayoutControlItem lcicmbScript;
        private FenbeNor.BaseControls.Controls.QuantityTextBox txtQty;
        private DevExpress.XtraLayout.LayoutControlItem lcitxtQty;
        private FenbeNor.BaseControls.Controls.PriceTextBox txtPrice;
        private DevExpress.XtraLayout.LayoutControlItem lcitxtPrice;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtValue;
        private DevExpress.XtraLayout.LayoutControlItem lcitxtValue;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private FenbeNor.BaseControls.Controls.FillType cmbFillType;
        private DevExpress.XtraLayout.LayoutControlItem lcicmbFillType;
        private FenbeNor.BaseControls.Controls.TxDatePicker dtValidityDate;
        private DevExpress.XtraLayout.LayoutControlItem lcidtValidityDate;
        private FenbeNor.BaseControls.Controls.PriceType cmbPriceType;
        private DevExpress.XtraLayout.LayoutControlItem lcicmbPriceType;
        private FenbeNor.BaseControls.Controls.PriceTextBox txtTriggerPrice;
        private DevExpress.XtraLayout.LayoutControlItem lcitxtTriggerPrice;
        private FenbeNor.BaseControls.Controls.SegmentCombo cmbSegment;
        private DevExpress.XtraLayout.LayoutControlItem lcicmbSegment;
        private FenbeNor.BaseControls.Controls.InvestorCombo cmbInvestor;
        private DevExpress.XtraLayout.LayoutControlItem lcicmbInvestor;
        private FenbeNor.BaseControls.Controls.PriceTextBox cmbCseFees;
        private DevExpress.XtraLayout.LayoutControlItem lcicmbCseFees;
        private FenbeNor.BaseControls.Controls.PriceTextBox cmbCommission;
        private DevExpress.XtraLayout.LayoutControlItem lcicmbCommision;
        private FenbeNor.BaseControls.Controls.PriceTextBox cmbYield;
        private DevExpress.XtraLayout.LayoutControlItem lcicmbYield;
        private FenbeNor.BaseControls.Controls.PriceTextBox cmbEffectiveYield;
        private DevExpress.XtraLayout.LayoutControlItem lcicmbEffectiveYield;
        private DevExpress.XtraEditors.ComboBoxEdit cmbBrokerClient;
        private DevExpress.XtraLayout.LayoutControlItem lcicmbBrokerClient;
        private FenbeNor.BaseControls.Controls.RemarksTextBox rtbRemarks;
        private DevExpress.XtraLayout.LayoutControlItem lcirtbRemarks;
        private FenbeNor.BaseControls.Controls.CommandButton btnPlaceOrder;
        private DevExpress.XtraLayout.LayoutControlItem lcibtnPlaceOrder;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private FenbeNor.BaseControls.Controls.QuantityTextBox txtDisscQty;
        private DevExpress.XtraLayout.LayoutControlItem lcitxtDisscQty;
        private FenbeNor.BaseControls.Controls.QuantityTextBox txtMinFill;
        private DevExpress.XtraLayout.LayoutControlItem lcitxtMinFill;
        private DevExpress.XtraEditors.TextEdit txtContraBrokerID;
        private DevExpress.XtraLayout.LayoutControlItem lcitxtContraBrokerID;
        private DevExpress.XtraEditors.TextEdit txtBrokerRef;
        private DevExpress.XtraLayout.LayoutControlItem lciBrokerRef;
        private FenbeNor.BaseControls.Controls.Label lblInvestorName;
        private DevExpress.XtraLayout.LayoutControlItem lciInvestorName;
        private FenbeNor.BaseControls.Controls.LinkLabel lnkTradingHolidays;
        /// <summary>
        /// The three check boxes pick which of price, yield or effective yield SendComputeRequest
        /// treats as the input value.
        /// </summary>
        private FenbeNor.BaseControls.Controls.CheckBox chkPrice;
        private FenbeNor.BaseControls.Controls.CheckBox chkYield;
        private FenbeNor.BaseControls.Controls.CheckBox chkEffectYield;
        private FenbeNor.BaseControls.Controls.ExchangeCombo cmbExchange;

        #endregion

        /// <summary>
        /// Any exception during construction is swallowed without logging, so a failure can leave
        /// the control only partly wired.
        /// </summary>
        public OrderEntryEmbeded_CA()
        {
            try
            {
                InitializeComponent();
                // When DesignMode reports true, only the designer components are built and no
                // events or data bindings are set up.
                if (!this.DesignMode)
                {
                    // Handlers are attached before InitControls assigns default values, so those
                    // assignments already raise the EditValueChanged handlers.
                    SubscribeEvents();
                    InitControls();
                    // The button text also carries the order side: SendComputeRequest sends side
                    // "1" when it reads "BUY" and "2" for any other text.
                    btnPlaceOrder.Text = Side;
                }
            }
            catch { }
        }
        
        #region INIT FUNCTIONS

        /// <summary>
        /// Runs on every invalidation of the layout control, so the floating items are repositioned
        /// after each relayout.
        /// </summary>
        private void txLayoutControl1_Invalidated(object sender, InvalidateEventArgs e)
        {
            RePositionFlotingItems();
        }
        /// <summary>
        /// Shows the stored fraction as a percent, for example 0.0125 becomes 1.25; the flag check
        /// keeps a second GotFocus from turning it into 125.
        /// </summary>
        private void cmbCommission_GotFocus(object sender, EventArgs e)
        {
            if (_commissionShownAsPercent)
            {
                return;
            }
            _commissionShownAsPercent = true;
            double value = CacheManager.CacheManager.GetDoubleValue(cmbCommission.EditValue);
            cmbCommission.EditValue = value * 100;
        }
        /// <summary>
        /// Turns the percent back into a fraction, for example 1.25 becomes 0.0125, then clears the
        /// flag so the next focus scales again.
        /// </summary>
        private void cmbCommission_Leave(object sender, EventArgs e)
        {
            double value = CacheManager.CacheManager.GetDoubleValue(cmbCommission.EditValue);
            cmbCommission.EditValue = value / 100;
            _commissionShownAsPercent = false;
            
            // For any product other than "EQUITY", leaving the commission box sends a fresh yield
            // computation, because commission is one of its inputs.
            if (cmbProduct.Text != "EQUITY")
            {
                SendComputeRequest();
            }
        }
        /// <summary>
        /// Every handler is removed before it is added; removing a delegate that is not attached
        /// does nothing, so repeated calls leave exactly one subscription for each handler.
        /// </summary>
        public void SubscribeEvents()
        {
            txLayoutControl1.Invalidated -= new InvalidateEventHandler(txLayoutControl1_Invalidated);
            txLayoutControl1.Invalidated += new InvalidateEventHandler(txLayoutControl1_Invalidated);


            cmbExchange.EditValueChanged -= new EventHandler(cmbExchange_EditValueChanged);
            cmbExchange.EditValueChanged += new EventHandler(cmbExchange_EditValueChanged);

            cmbScript.EditValueChanged -=new EventHandler(cmbScript_EditValueChanged);
            cmbScript.EditValueChanged +=new EventHandler(cmbScript_EditValueChanged);

            cmbProduct.EditValueChanged -= new EventHandler(cmbProduct_EditValueChanged);
            cmbProduct.EditValueChanged += new EventHandler(cmbProduct_EditValueChanged);

            cmbPriceType.EditValueChanged -= new EventHandler(cmbPriceType_EditValueChanged);
            cmbPriceType.EditValueChanged += new EventHandler(cmbPriceType_EditValueChanged);

            cmbSegment.EditValueChanged -= new EventHandler(cmbSegment_EditValueChanged);
            cmbSegment.EditValueChanged += new EventHandler(cmbSegment_EditValueChanged);

            cmbFillType.EditValueChanged -= new EventHandler(cmbFillType_EditValueChanged);
            cmbFillType.EditValueChanged += new EventHandler(cmbFillType_EditValueChanged);

            btnPlaceOrder.Click -= new EventHandler(btnPlaceOrder_Click);
            btnPlaceOrder.Click += new EventHandler(btnPlaceOrder_Click);            
            
            cmbInvestor.EditValueChanging -= new ChangingEventHandler(Investor_EditValueChanging);
            cmbInvestor.EditValueChanging += new ChangingEventHandler(Investor_EditValueChanging);

            cmbInvestor.EditValueChanged -= new EventHandler(cmbInvestor_EditValueChanged);
            cmbInvestor.EditValueChanged += new EventHandler(cmbInvestor_EditValueChanged);
            
            txtDisscQty.Spin -= new SpinEventHandler(txtDisscQty_Spin);
            txtDisscQty.Spin += new SpinEventHandler(txtDisscQty_Spin);

            txtQty.EditValueChanged -= new EventHandler(txtQty_EditValueChanged);
            txtQty.EditValueChanged += new EventHandler(txtQty_EditValueChanged);

            txtPrice.EditValueChanged -= new EventHandler(txtPrice_EditValueChanged);
            txtPrice.EditValueChanged += new EventHandler(txtPrice_EditValueChanged);

            cmbBoard.EditValueChanged -= new EventHandler(cmbBoard_EditValueChanged);
            cmbBoard.EditValueChanged += new EventHandler(cmbBoard_EditValueChanged);

            // Common Events
            CacheManager.CacheManager.ServerDataRecived -= new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
            // The static event keeps a reference to this control for as long as it stays
            // subscribed.
            CacheManager.CacheManager.ServerDataRecived += new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
        }

        /// <summary>
        /// The order of steps matters: captions and messages first, then BindControls, then the
        /// defaults, which read row 0 of each bound data source. The outer catch only logs, so an
        /// exception in any step skips all later steps, including SetOEDefaultValues and the
        /// handlers attached near the end.
        /// </summary>
        public void InitControls()
        {
            try
            {
                //QTY ZERO ALLOW
                txtQty.AllowZeroQuantity = CacheManager.CacheManager.ApplicationSettings.AllowZeroQuantityEntry;
                
                #region LANGUAGE RESOURCE MAPPING

                string strLangResourceString = null;
                try
                {
                    // Each layout item's caption is looked up by the item's Name, and the designer
                    // text is kept when the lookup returns null. The inner try lets one failing
                    // item be logged without stopping the rest.
                    foreach (object obj in this.txLayoutControl1.Items)
                    {
                        try
                        {
                            LayoutControlItem lciItem = obj as LayoutControlItem;

                            if (null != lciItem)
                            {
                                strLangResourceString = CacheManager.CacheManager.LanguageResource.GetString(lciItem.Name);

                                if (null != strLangResourceString)
                                {
                                    lciItem.Text = strLangResourceString;
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            Log4FenbeNor.LogError(ex.ToString());
                        }
                    }

                    // Runs after the loop, so the validity date caption from "ExpiryDate_OB"
                    // replaces whatever the loop set from the item's own name.
                    strLangResourceString = CacheManager.CacheManager.LanguageResource.GetString("ExpiryDate_OB");
                    if (null != strLangResourceString)
                    {
                        this.lcidtValidityDate.Text = strLangResourceString;
                    }

                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(ex.ToString());
                }

                #endregion

                #region VALIDATIONS

                // The board message is cleared rather than loaded from a resource key.
                m_ValidBoard = null;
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
                
                #endregion

                // Must run before the default selections below, because they read values from the
                // bound data sources.
                BindControls(true);
                                
                #region Set the Investor allowed or not 
                // Lets the investor combo take entries beyond its bound list before it is bound.
                cmbInvestor.AllowNewInvestor = true;
                cmbInvestor.BindControl();
                cmbInvestor.EnableAutoPopupWidth = true;
                #endregion

                //Product Combobox : Default
                cmbExchange.EditValue = this.cmbExchange.Properties.GetDataSourceValue(this.cmbExchange.Properties.ValueMember,0);
                // The product must be set before the board, because the board list is bound using
                // the product value. If the product list is empty, EditValue is null, the ToString
                // call below throws, and the outer catch skips the rest of the setup.
                cmbProduct.EditValue = this.cmbProduct.Properties.GetDataSourceValue(this.cmbProduct.Properties.ValueMember,0);

                //Board Combobox : Default
                cmbBoard.BindControl(cmbProduct.EditValue.ToString());
                // Defaults to the first board available for the chosen product.
                cmbBoard.EditValue = this.cmbBoard.Properties.GetDataSourceValue(this.cmbBoard.Properties.ValueMember,0);

                //Price Type : Default
                cmbPriceType.EditValue = this.cmbPriceType.Properties.GetDataSourceValue(this.cmbPriceType.Properties.ValueMember, 0);
                //Segment : Default
                cmbSegment.EditValue = this.cmbSegment.Properties.GetDataSourceValue(this.cmbSegment.Properties.ValueMember, 0);
                //Fill Type : Default
                cmbFillType.EditValue = this.cmbFillType.Properties.GetDataSourceValue(this.cmbFillType.Properties.ValueMember, 0);

                // The validity date starts at the current date and time.
                dtValidityDate.EditValue = DateTime.Now;
                
                // Added for Linear Inc./Dec.
                txtDisscQty.Properties.Increment = 0;
                                
                // The value box is disabled for input.
                txtValue.Enabled = false;

                // Contra broker ID is limited to 12 characters and broker reference to 10.
                txtContraBrokerID.Properties.MaxLength = 12;
                txtBrokerRef.Properties.MaxLength = 10;
                // Called after every combo has its default, so it can build on those selections.
                SetOEDefaultValues(true);
                // These Leave and settlement handlers are attached here rather than in
                // SubscribeEvents, so they attach only when InitControls runs.
                this.txtPrice.Leave -= new EventHandler(txtPrice_Leave);
                this.txtPrice.Leave += new EventHandler(txtPrice_Leave);
                this.cmbYield.Leave -= new EventHandler(cmbYield_Leave);
                this.cmbYield.Leave += new EventHandler(cmbYield_Leave);
                this.cmbEffectiveYield.Leave -= new EventHandler(cmbEffectiveYield_Leave);
                this.cmbEffectiveYield.Leave += new EventHandler(cmbEffectiveYield_Leave);
                this.cmbSettlement.EditValueChanged -= new EventHandler(cmbSettlement_EditValueChanged);
                this.cmbSettlement.EditValueChanged += new EventHandler(cmbSettlement_EditValueChanged);

                // GotFocus and Leave work as a pair: one multiplies the commission by 100 and the
                // other divides it back, so both must stay attached.
                this.cmbCommission.GotFocus -= cmbCommission_GotFocus;
                this.cmbCommission.GotFocus += cmbCommission_GotFocus;
                
                this.cmbCommission.Leave -= cmbCommission_Leave;
                this.cmbCommission.Leave += cmbCommission_Leave;
                
                // Compute Radio Buttons
                chkPrice.Click -= new EventHandler(chkPrice_Click);
                chkPrice.Click += new EventHandler(chkPrice_Click);

                chkYield.Click -= new EventHandler(chkYield_Click);
                chkYield.Click += new EventHandler(chkYield_Click);

                chkEffectYield.Click -= new EventHandler(chkEffYield_Click);
                chkEffectYield.Click += new EventHandler(chkEffYield_Click);

                txtBrokerRef.KeyDown -= new KeyEventHandler(txtBrokerRef_KeyDown);
                txtBrokerRef.KeyDown += new KeyEventHandler(txtBrokerRef_KeyDown);

                txtContraBrokerID.KeyDown -= new KeyEventHandler(txtContraBrokerID_KeyDown);
                txtContraBrokerID.KeyDown += new KeyEventHandler(txtContraBrokerID_KeyDown);

                cmbBrokerClient.KeyDown -= new KeyEventHandler(cmbBrokerClient_KeyDown);
                cmbBrokerClient.KeyDown += new KeyEventHandler(cmbBrokerClient_KeyDown);

                // Trading Holidays
                
                lnkTradingHolidays.Click -= lnkTradingHolidays_Click;
                lnkTradingHolidays.Click += lnkTradingHolidays_Click;
                lnkTradingHolidays.ToolTip = CacheManager.CacheManager.LanguageResource.GetString("MNU_TRADINGHOLIDAYS");
                // The trading holidays link starts disabled and drawn in the system gray text
                // color.
                lnkTradingHolidays.Enabled = false;
                lnkTradingHolidays.ForeColor = SystemColors.GrayText;
                
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
       
        #endregion

        #region COMPUTE YIELD

        /// <summary>
        /// InputIndicator, when given, overrides the check boxes. Otherwise the boxes are tested in
        /// the order price, effective yield, yield, and the first checked one wins. If none is
        /// checked, the indicator keeps whatever value ComputeYield starts with.
        /// </summary>
        private void SendComputeRequest(string InputIndicator = null)
        {
            try
            {
                object objSelectedRow = cmbScript.GetSelectedDataRow();
                InstrumentMaster objInstrument = null;

                // Without a selected script, nothing is sent and no field changes.
                if (objSelectedRow != null)
                {
                    ObjCompute = new ComputeYield();

                    if (string.IsNullOrEmpty(InputIndicator))
                    {
                        if (chkPrice.Checked)
                        {
                            ObjCompute.InputIndicator = "P";
                        }
                        else if (chkEffectYield.Checked)
                        {
                            ObjCompute.InputIndicator = "E";
                        }
                        else if (chkYield.Checked)
                        {
                            ObjCompute.InputIndicator = "Y";
                        }
                    }
                    else
                    {
                        ObjCompute.InputIndicator = InputIndicator;
                    }

                    ObjCompute.Price = CacheManager.CacheManager.GetDoubleValue(txtPrice.EditValue);
                    ObjCompute.Yield = CacheManager.CacheManager.GetDoubleValue(cmbYield.EditValue);
                    ObjCompute.EffectiveYield = CacheManager.CacheManager.GetDoubleValue(cmbEffectiveYield.EditValue);
                    ObjCompute.Commission = CacheManager.CacheManager.GetDoubleValue(cmbCommission.EditValue);

                    // A zero input value is not sent. For example, with indicator "P" and price 0,
                    // yield and effective yield are set to 0, the skip is logged and the method
                    // returns. Writing to txtPrice in the other two branches raises its
                    // EditValueChanged handler.
                    if (ObjCompute.InputIndicator.Equals("P") && ObjCompute.Price == 0)
                    {
                        cmbYield.EditValue = 0;
                        cmbEffectiveYield.EditValue = 0;
                        Log4FenbeNor.LogInformation(string.Format("{0} Not Sent [Indicator=P Price={1}]", "CMPYLDRQ", ObjCompute.Price));
                        return;
                    }

                    if (ObjCompute.InputIndicator.Equals("Y") && ObjCompute.Yield == 0)
                    {
                        txtPrice.EditValue = 0;
                        cmbEffectiveYield.EditValue = 0;
                        Log4FenbeNor.LogInformation(string.Format("{0} Not Sent [Indicator=Y Yield={1}]", "CMPYLDRQ", ObjCompute.Yield));
                        return;
                    }

                    if (ObjCompute.InputIndicator.Equals("E") && ObjCompute.EffectiveYield == 0)
                    {
                        txtPrice.EditValue = 0;
                        cmbYield.EditValue = 0;
                        Log4FenbeNor.LogInformation(string.Format("{0} Not Sent [Indicator=E EffectiveYield={1}]", "CMPYLDRQ", ObjCompute.EffectiveYield));
                        return;
                    }

                    // A selected row that is not an InstrumentMaster throws here, and the catch
                    // logs it.
                    objInstrument = (InstrumentMaster)objSelectedRow;
                    ObjCompute.Symbol = objInstrument.StockItemData.UniqueSymbolAPI;

                    if (btnPlaceOrder.Text == "BUY")
                    {
                        ObjCompute.Side = "1";
                    }
                    else
                    {
                        ObjCompute.Side = "2";
                    }

                    // Quantity is read as a long.
                    ObjCompute.OrderQty = CacheManager.CacheManager.GetLongValue(txtQty.EditValue);
                    ObjCompute.APITopic = "CMPYLDRQ";

                    UIManagerTransactions objTransaction = new UIManagerTransactions();
                    objTransaction.RequestObject = ObjCompute;
                    objTransaction.RequestType = "";
                    // The new unique ID is stored in _computeYieldUniqueRequestID, replacing the
                    // ID of any earlier request.
                    objTransaction.UniqueRequestID = UtilitiesBase.GetUniqueNumber();
                    _computeYieldUniqueRequestID = objTransaction.UniqueRequestID;

                    // The request leaves this control only through this event. The handler gets
                    // the transaction and the topic name, and the local reference is then dropped.
                    OperationCompleted(objTransaction, "CMPYLDRQ");
                    objTransaction = null;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion
    }
}
