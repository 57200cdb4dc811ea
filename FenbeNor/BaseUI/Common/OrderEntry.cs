/*
 * Provides an order-entry user control that collects instrument, investor, product, exchange,
 * segment, price type, fill type, prices, quantities and validity date, and turns them into an
 * Orders object. Each constructor first calls InitializeComponent and then InitControls, because
 * InitControls binds and preselects the controls that InitializeComponent sets up; the overloads
 * then call PopulateScript. PopulateObjectData builds a new Orders from the current selections,
 * stores it in m_Orders (exposed as RequestOrderObject) and reports success. The control shares
 * state through the static CacheManager: settings, the investor cache, the current OrderVerb,
 * retained quantity and the ServerDataRecived event that fills in investor names.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.CacheManager;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.ObjectFactory.Transactional;

namespace FenbeNor.BaseUI.Common
{
    public partial class OrderEntry : DevExpress.XtraEditors.XtraUserControl, IOrderEntry
    {
        public bool CycleThroughOwnControls = false;
        private bool TabStopAndGo = false;

        public event ScriptChanged SelectionChanged;
        public event ButtonClick PriceTypeClick;
        public event ButtonClick SegmentTypeClick;
        public event OperationCompeled OperationCompleted;


        private string _language = "English";
        public OrderEntry()
        {
            try
            {
                InitializeComponent();

                // Binding is skipped when DesignMode is true. The empty catch swallows any
                // exception during construction, so the control can come up only partly
                // initialised.
                if (!this.DesignMode)
                {
                    // The ampersand makes the next character of Side the button's keyboard access
                    // key; PopulateObjectData strips it again when it reads the side back.
                    InitControls();

                    //Order Entry Side Buttons...

                    this.btnPlaceOrder.Text = "&" + Side;
                }
            }
            catch { }
        }

        #region private string m_Userid;

        string m_ValidProduct;
        string m_ValidSym;
        string m_ValidPriceType;
        string m_ValidSegment;
        string m_ValidFillType;
        string m_Validqty;
        string m_ValidPrice;
        string m_InValidPrice;
        string m_typetrigger;
        string m_TriggerlessValid;

        string m_DiscloseValid;

        string m_strTriggerSellValid;
        string m_typeinvestor;

        string m_disclosedqty;
        string m_pricepercentage;
        string m_ValidExchange;
        string m_ValidDisclosedQty;
        private string m_strOrderDetails;

        private string m_stockGrouping;
        private string m_indicativeMargin;

        private string m_investorSearch;
        private string m_investorName;
        #region Global Properpties
        private double dblprice;
        #endregion Global Properpties

      

        private double dbltrigprice;
        private int Intdisscqty;

        private int IntPriceProtect;
        private int IntQty;
        private double IntPrice;

        /// <summary>
        /// Used only to build the place-order button caption in every constructor; the order side
        /// is later read from that caption, not from this field.
        /// </summary>
        private string Side;
        private string btnText;
        private long lDisscQty;
        private int DiscQty;
        private bool bOverrideProdBind;


        public OrderEntry(string Exchange, string Product, string ScriptStatus, string Board)
        {
            try
            {
                InitializeComponent();

                if (!this.DesignMode)
                {
                    InitControls();
                    // Runs after InitControls so the script list is filled once exchange and
                    // product already have their default selections.
                    PopulateScript(Exchange, Product, ScriptStatus, Board);

                    SubscribeEvents();

                    //Order Entry Side Buttons...

                    this.btnPlaceOrder.Text = "&" + Side;
                }
            }
            catch { }
        }

        public OrderEntry(string Exchange, string Product, string ScriptStatus, string Board, OrderVerb Verb)
        {
            // This overload has no try/catch and no DesignMode check, so any exception from
            // binding or PopulateScript reaches the caller.
            InitializeComponent();
            InitControls();
            PopulateScript(Exchange, Product, ScriptStatus, Board);


            // Stored after PopulateScript, but PopulateObjectData overwrites m_OrderVerb with
            // CacheManager.OrderVerb before it builds an order.
            m_OrderVerb = Verb;

            this.SubscribeEvents();

            //Order Entry Side Buttons...

            this.btnPlaceOrder.Text = "&" + Side;
            
        }

        public OrderEntry(string Exchange, string Product, string ScriptStatus, string Board, BindingList<FenbenorEnum> Data)
        {
            try
            {
                InitializeComponent();

                if (!this.DesignMode)
                {
                    InitControls();
                    // Set before the product combo is bound to the caller-supplied list instead of
                    // its default data.
                    this.bOverrideProdBind = true;
                    cmbProduct.BindControl(Data);
                    PopulateScript(Exchange, Product, ScriptStatus, Board);
                    SubscribeEvents();

                    //Order Entry Side Buttons...

                    this.btnPlaceOrder.Text = "&" + Side;
                    // After PopulateScript, price type, segment and fill type go back to row 0 of
                    // their data sources, and BindControls(false) runs last on those selections.
                    this.cmbPriceType.EditValue = this.cmbPriceType.Properties.GetDataSourceValue(this.cmbPriceType.Properties.ValueMember, 0);
                    this.cmbSegment.EditValue = this.cmbSegment.Properties.GetDataSourceValue(this.cmbSegment.Properties.ValueMember, 0);
                    this.cmbFillType.EditValue = this.cmbFillType.Properties.GetDataSourceValue(this.cmbFillType.Properties.ValueMember, 0);
                    BindControls(false);
                }
            }
            catch { }
        }
        private void SubscribeEvents()
        {
        }

        public void ProcessRetainOfficeCode()
        {
            try
            {
                // Only non-investor users get the investor combo enabled and the retained office
                // code. EnableSettlorID below still runs for every user.
                if (!CacheManager.CacheManager.IsInvestor)
                {
                    if (!cmbInvestor.Enabled)
                    {
                        cmbInvestor.Enabled = true;
                    }
                    if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainOfficeCode)
                    {
                        // A missing retained code is filled from the logged-in user's OfficeID, so
                        // the check below is then passed whenever OfficeID is not null.
                        if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode == null)
                        {
                            CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode =
                                    CacheManager.CacheManager.UserContext.OfficeID;
                        }
                        if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode != null)
                        {
                            EQInvesterDetails entry = new EQInvesterDetails();
                            entry.UserCode = CacheManager.CacheManager.ApplicationSettings.RetainInformation.
                                    OfficeCode.Trim();
                            // The ContainsKey guard means a code is added once to both the
                            // InvestorDetails lookup and its binding list, so repeated calls don't
                            // duplicate the entry.
                            if (!CacheManager.CacheManager.InvestorDetails.ContainsKey(entry.UserCode))
                            {
                                CacheManager.CacheManager.InvestorDetails.Add(entry.UserCode, entry);
                                CacheManager.CacheManager.InvestorDetailsBinding.Add(entry);
                            }
                            // The cache key is the trimmed code, while the combo receives the code
                            // exactly as stored in settings.
                            cmbInvestor.EditValue = CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode;
                        }
                    }
                }
                EnableSettlorID();
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

        #region public Order Object

        /// <summary>
        /// Replaced by a fresh Orders on every PopulateObjectData call; the setter lets a caller
        /// supply its own order object.
        /// </summary>
        private Orders m_Orders;
        public Orders RequestOrderObject
        {
            get
            {
                return m_Orders;
            }
            set
            {
                m_Orders = value;
            }
        }
        OrderVerb m_OrderVerb;
        /// <summary>
        /// Hidden from designer serialization and the property grid, so the verb is set only at run
        /// time, through this property or the verb constructor.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public OrderVerb OrderVerb
        {
            get
            {
                return m_OrderVerb;
            }
            set
            {
                m_OrderVerb = value;
            }
        }

        #endregion public Order Object

        private InstrumentMaster _SelectedScript;

        /// <summary>
        /// Gates LookAndFeel_StyleChanged: when false, style changes leave colours and font alone.
        /// </summary>
        bool _readDefaultSettings = false;

        #region Change to Mask text with Header Text

        /// <summary>
        /// Changes the Captions
        /// For generic Labels like Uprice or Uqty for features like mask unit levels
        /// </summary>
        /// <param name="Caption">Caption for Uprice</param>
        public virtual void SetPriceText(string Caption)
        {
            try
            {
                InstrumentMaster Result = null;
                object sData = this.cmbScript.GetSelectedDataRow();
                if (sData != null)
                {
                    Result = ((InstrumentMaster)sData);
                }

                if (Result != null)
                {
                    // Only commodity futures get the unit suffix. For example, Caption "Price"
                    // with PriceUnit "KG" gives "Price(KG)". Other products, or no selected
                    // script, keep the current caption.
                    if (Result.StockItemData.Product == "FUTCOM")
                    {
                        this.oePrice.Text = Caption + "(" + Result.StockItemData.PriceUnit + ")";
                    }
                }
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Changes the Captions
        /// For generic Labels like Uprice or Uqty for features like mask unit levels
        /// </summary>
        /// <param name="Caption">Caption for Qty</param>
        public virtual void SetQtyText(string Caption)
        {
            try
            {
                InstrumentMaster Result = null;
                object sData = this.cmbScript.GetSelectedDataRow();
                if (sData != null)
                {
                    Result = ((InstrumentMaster)sData);
                }

                if (Result != null)
                {
                    // Same rule as SetPriceText but uses QtyUnit, e.g. "Qty" with unit "LOT" gives
                    // "Qty(LOT)".
                    if (Result.StockItemData.Product == "FUTCOM")
                    {
                        this.oeQuantity.Text = Caption + "(" + Result.StockItemData.QtyUnit + ")";
                    }
                }
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        public virtual void SetQtyTextFocus()
        {
            // Select and Focus are each tried only when allowed, so calling this while the box is
            // hidden or disabled does nothing instead of throwing.
            if (this.txtQty.CanSelect)
            {
                this.txtQty.Select();
            }
            if (this.txtQty.CanFocus)
            {
                this.txtQty.Focus();
            }


        }

        #endregion

        private void InitControls()
        {
            try
            {
                // StyleChanged is hooked here, before the rest of the setup, so that style changes
                // made while the control is initialising also reach LookAndFeel_StyleChanged.
                this.LookAndFeel.UseWindowsXPTheme = true;
                this.LookAndFeel.StyleChanged += new EventHandler(LookAndFeel_StyleChanged);

                UpdateUILanguage();

                this.layOrderEntry.AllowCustomizationMenu = false;

                BindControls(true);

                // Both investor flags are set before BindControl so the binding already allows new
                // investor codes and name requests. Name replies come back through
                // CacheManager_ServerDataRecived.
                this.cmbInvestor.AllowNewInvestor = true;
                this.cmbInvestor.SendUserNameRequest = true;
                this.cmbInvestor.BindControl();

                // Exchange defaults to row 1 of its data source, while product, price type,
                // segment and fill type default to row 0.
                this.cmbExchange.EditValue = this.cmbExchange.Properties.GetDataSourceValue(this.cmbExchange.Properties.ValueMember, 1);
                this.cmbProduct.EditValue = this.cmbProduct.Properties.GetDataSourceValue(this.cmbProduct.Properties.ValueMember, 0);
                this.cmbPriceType.EditValue = this.cmbPriceType.Properties.GetDataSourceValue(this.cmbPriceType.Properties.ValueMember, 0);
                this.cmbSegment.EditValue = this.cmbSegment.Properties.GetDataSourceValue(this.cmbSegment.Properties.ValueMember, 0);
                this.cmbFillType.EditValue = this.cmbFillType.Properties.GetDataSourceValue(this.cmbFillType.Properties.ValueMember, 0);
                this.cmbSettlorID.BindControl();
                // The settlor combo starts disabled; EnableSettlorID, called from
                // ProcessRetainOfficeCode, decides later whether it is used.
                this.cmbSettlorID.Enabled = false;
                this.dtValidityDate.EditValue = System.DateTime.Now;
                // Each handler is removed before it is added, so running InitControls more than
                // once still leaves exactly one subscription per handler.
                this.txtDisscQty.Spin -= new DevExpress.XtraEditors.Controls.SpinEventHandler(txtDisscQty_Spin);
                this.txtDisscQty.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(txtDisscQty_Spin);

                // With an increment of 0 the disclosed quantity cannot be stepped; the Spin
                // handler also marks spins as handled.
                this.txtDisscQty.Properties.Increment = 0;

                // MaxValue 100 is the limit that txtProtectPercent_EditValueChanging enforces and
                // that SetProtectPercentValue copies into the field.
                this.txtProtectPercent.Properties.MaxValue = 100;
                this.txtProtectPercent.Spin -= new DevExpress.XtraEditors.Controls.SpinEventHandler(txtProtectPercent_Spin);
                this.txtProtectPercent.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(txtProtectPercent_Spin);
                this.txtProtectPercent.EditValueChanging -= new DevExpress.XtraEditors.Controls.ChangingEventHandler(txtProtectPercent_EditValueChanging);
                this.txtProtectPercent.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(txtProtectPercent_EditValueChanging);
                txtProtectPercent.OverrideMappingQty = true;

                SetOEDefaultValues();
                // ServerDataRecived is a static event, so this subscription keeps the control
                // reachable from CacheManager until the handler is removed.
                CacheManager.CacheManager.ServerDataRecived -= new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
                CacheManager.CacheManager.ServerDataRecived += new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
                this.btnPlaceOrder.LostFocus -= new EventHandler(btnPlaceOrder_LostFocus);
                this.btnPlaceOrder.LostFocus += new EventHandler(btnPlaceOrder_LostFocus);
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }

        }

        private void btnPlaceOrder_LostFocus(object sender, EventArgs e)
        {
            // Uses the form's ActiveControl as the starting point: forward, tab stops only, nested
            // controls included, wrapping at the end. This moves focus to the tab stop after it.
            if ((this.ActiveControl != null))
            {
                this.btnPlaceOrder.SelectNextControl(this.ActiveControl,true,true,true,true);
            }
        }

        private void CacheManager_ServerDataRecived(object Data = null, string Topic = null, string UID = null)
        {
            try
            {
                // Only user-name replies with data are handled; other topics are ignored.
                if (Topic != null && Topic == "USERNAMP" && Data != null)
                {
                    // If Data is not an EQInvesterDetails, the cast gives null, the member access
                    // below throws, and the catch logs it.
                    EQInvesterDetails objInvestor = Data as EQInvesterDetails;
                    // The reply is applied only when the combo text matches its UserCode or
                    // UserID, so replies for other investors don't overwrite the label.
                    if ((this.cmbInvestor.Text == objInvestor.UserCode) || (this.cmbInvestor.Text == objInvestor.UserID))
                    {
                        CacheManager.CacheManager.SetInvestorName(this.cmbInvestor, lblInvestorName, (Data as EQInvesterDetails));
                    }

                }
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            try
            {
                if (_readDefaultSettings)
                {
                    this.layOrderEntryGroup.AppearanceItemCaption.ForeColor = Color.White;
                    this.Appearance.ForeColor = Color.White;
                    this.ctrlOrderEntryHeader.Appearance.ForeColor = Color.White;
                    // The default settings are loaded from disk on every style change, and only
                    // their font is applied; the colours are fixed to white.
                    ApplicationSettingsMaster settings = CacheManager.CacheManager.LoadApplicationSettingsDB(CacheManager.CacheManager.GetDefaultAppSettingsPath());
                    this.Appearance.Font = (Font)settings.ApplicationFont;
                }
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
        private void txtProtectPercent_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
                FenbeNor.BaseControls.Controls.QuantityTextBox textEdit = sender as FenbeNor.BaseControls.Controls.QuantityTextBox;
                int value = 0;
                // Text that doesn't parse as an int leaves value at 0 and is accepted. For
                // example, "150" is cancelled against MaxValue 100, "100" is kept, and "12.5"
                // parses to 0 and passes. A null NewValue throws into the empty catch, and the
                // change goes through.
                int.TryParse(e.NewValue.ToString(), out value);
                    if (value > textEdit.Properties.MaxValue)
                    {
                        e.Cancel = true;
                    }
            }
            catch { }
        }

        private void SetProtectPercentValue()
        {
            // Fills the field with its maximum, 100 after InitControls.
            this.txtProtectPercent.EditValue = this.txtProtectPercent.Properties.MaxValue;
        }
        private void txtProtectPercent_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            // Marking the spin as handled stops the editor from stepping the value, so the
            // percentage changes only by typing.
            e.Handled = true;
        }

        void txtDisscQty_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            e.Handled = true;
        }





        /// <summary>
        /// Returns true only when every field was read. If no script is selected, or any read or
        /// conversion throws (for example a null SelectedItem or an unparsable price), it returns
        /// false and logs the exception. In that case m_Orders already holds the new, partly filled
        /// order.
        /// </summary>
        private bool PopulateObjectData()
        {

            bool retVal = false;
            try
            {

                m_Orders = new Orders();
                // The verb always comes from CacheManager here, replacing any value passed to the
                // verb constructor.
                m_OrderVerb = CacheManager.CacheManager.OrderVerb;
                //Populate Valid Objects from UI for each Order Verb


                if (m_Orders != null)
                {
                    object objdata = this.cmbScript.GetSelectedDataRow();
                    InstrumentMaster objINSData = null;
                    if (objdata != null)
                    {
                        objINSData = ((InstrumentMaster)objdata);
                    }
                    else
                    {
                        return retVal = false;
                    }
                    m_Orders.ClientOrderID = "Test";
                    m_Orders.ClientID = this.cmbInvestor.SelectedItem.UserCode;
                    m_Orders.NoOfOrderLegs = 0;
                    m_Orders.OrderLegNo = 0;
                    m_Orders.Symbol = objINSData.StockItemData.UniqueSymbolAPI;
                    m_Orders.Product = this.cmbProduct.SelectedItem.APIValue;
                    m_Orders.UniqueSymbol = objINSData.StockItemData.UniqueSymbol;
                    // Only product API value "5" carries the instrument's CIFF code; every other
                    // product sends "NA".
                    if (m_Orders.Product == "5")
                    {
                        m_Orders.CiffCode = objINSData.StockItemData.CIFFCode;
                    }
                    else
                    {
                        m_Orders.CiffCode = "NA";
                    }
                    m_Orders.ExDestination = this.cmbExchange.SelectedItem.APIValue;
                    m_Orders.CashMargin = this.cmbSegment.SelectedItem.DisplayString;
                    m_Orders.OrderType = this.cmbPriceType.SelectedItem.DisplayString;
                    // The side comes from the button caption without its ampersand, e.g. "&BUY"
                    // becomes "BUY". A later checked short-sell box still replaces it.
                    if (m_OrderVerb.ToString() != "0")
                    {
                        if (!string.IsNullOrEmpty(this.btnPlaceOrder.Text))
                            m_Orders.Side = this.btnPlaceOrder.Text.Replace("&", string.Empty);
                        else
                            m_Orders.Side = this.btnPlaceOrder.Text;
                    }
                    // For a buy order the short-sell box is disabled as a side effect of building
                    // the order. Otherwise the box is left as it is.
                    if (m_Orders.Side == "BUY")
                    {
                        this.oechkShortSell.Enabled = false;
                    }
                    {
                            m_Orders.Price = Convert.ToDouble(this.txtPrice.EditValue.ToString());
                    }

                    // The trigger price counts only when its field is both enabled and visible;
                    // otherwise the stop price is 0.
                    if (this.txtTriggerPrice.Enabled && this.txtTriggerPrice.Visible)
                    {
                        m_Orders.StopPrice = Convert.ToDouble(this.txtTriggerPrice.EditValue.ToString());
                    }
                    else
                    {
                        m_Orders.StopPrice = 0;
                    }

                    //MktProtectionPercent
                    m_Orders.MktProtectionPercent = CacheManager.CacheManager.GetLongValue(this.txtProtectPercent.EditValue.ToString());

                    m_Orders.OrderQty = CacheManager.CacheManager.GetLongValue(txtQty.EditValue.ToString());
                    {
                        // Protection percent, quantity and disclosed quantity all go through
                        // CacheManager.GetLongValue applied to the editor text.
                        m_Orders.MaxFloor = CacheManager.CacheManager.GetLongValue(this.txtDisscQty.EditValue.ToString());

                    }

                    m_Orders.MinQty = 0;
                    m_Orders.ExecInst = "";
                    m_Orders.OrderCapacity = "I";
                    m_Orders.TimeInForce = this.cmbFillType.SelectedItem.DisplayString;

                    string ChangeDate;

                    if (this.dtValidityDate.Enabled && this.dtValidityDate.Visible)
                    {
                        // A yyyyMMdd string parsed as long gives an eight-digit number equal to
                        // year*10000 + month*100 + day. When the validity date is hidden or
                        // disabled, today's date is used.
                        ChangeDate = System.DateTime.Parse(dtValidityDate.EditValue.ToString()).ToString("yyyyMMdd");
                        m_Orders.ExpiryDate = long.Parse(ChangeDate);

                    }
                    else
                    {
                        ChangeDate = System.DateTime.Parse(System.DateTime.Now.ToString()).ToString("yyyyMMdd");
                        m_Orders.ExpiryDate = long.Parse(ChangeDate);
                    }

                    m_Orders.ApplicationType = CacheManager.CacheManager.ApplicationSettings.ApplicationType;

                    m_Orders.PriceViolateOverrideFlag = "N";
                    if (oechkShortSell.CheckState == CheckState.Checked)
                    {
                        // A checked short-sell box replaces the side with the enum member's name,
                        // overriding the side taken from the button caption.
                        m_Orders.Side = OrderVerb.ShortSell.ToString();
                    }
                    m_Orders.SettlorID = cmbSettlorID.Text;
                    // Transaction date is today in the same yyyyMMdd number form, and the
                    // transaction time is sent as 0.
                    ChangeDate = System.DateTime.Parse(System.DateTime.Now.ToString()).ToString("yyyyMMdd");
                    m_Orders.TransactionDate = long.Parse(ChangeDate);
                    m_Orders.TransactionTime = 0;
                    m_Orders.IsSpreadContract = objINSData.StockItemData.IsSpreadContract;
                    m_Orders.IsCurrency = objINSData.StockItemData.IsCurrency;
                    //OE Retention..
                    if (objINSData.StockItemData.Product == "EQUITY")
                    {
                        // For equities the quantity is kept in CacheManager.RetainedQty. The
                        // control only writes this value here; it doesn't read it.
                        CacheManager.CacheManager.RetainedQty = m_Orders.OrderQty;
                    }


                    retVal = true;
                }

            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return retVal;
        }

        ModifyBuyOrderClick m_ModifyBuyOrderClick;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Layout host for the editors. Each cmb/txt editor sits in a LayoutControlItem whose Text
        /// is its caption, as SetPriceText changes oePrice.Text for txtPrice.
        /// </summary>
        private FenbeNor.BaseControls.Controls.TxLayoutControl layOrderEntry;
        private DevExpress.XtraLayout.LayoutControlGroup layOrderEntryGroup;
        private OrderEntryHeader ctrlOrderEntryHeader;
        private DevExpress.XtraLayout.LayoutControlItem layOrderEntryHeader;
        private FenbeNor.BaseControls.Controls.ExchangeCombo cmbExchange;
        private DevExpress.XtraLayout.LayoutControlItem oeExchange;
        private FenbeNor.BaseControls.Controls.ProductCombo cmbProduct;
        private DevExpress.XtraLayout.LayoutControlItem oeProduct;
        private FenbeNor.BaseControls.Controls.ScriptCombo cmbScript;
        private DevExpress.XtraLayout.LayoutControlItem oeSymbol;
        private FenbeNor.BaseControls.Controls.PriceType cmbPriceType;
        private DevExpress.XtraLayout.LayoutControlItem oePriceType;
        private FenbeNor.BaseControls.Controls.SegmentCombo cmbSegment;
        private DevExpress.XtraLayout.LayoutControlItem oeSegment;
        private FenbeNor.BaseControls.Controls.PriceTextBox txtPrice;
        private FenbeNor.BaseControls.Controls.QuantityTextBox txtQty;
        private DevExpress.XtraLayout.LayoutControlItem oeQuantity;
        private DevExpress.XtraLayout.LayoutControlItem oePrice;
        private FenbeNor.BaseControls.Controls.FillType cmbFillType;
        private DevExpress.XtraLayout.LayoutControlItem oeFillType;
        private FenbeNor.BaseControls.Controls.TxDatePicker dtValidityDate;
        private DevExpress.XtraLayout.LayoutControlItem oeValidityDate;
        private FenbeNor.BaseControls.Controls.QuantityTextBox txtDisscQty;
        private DevExpress.XtraLayout.LayoutControlItem oeDisscQty;
        private FenbeNor.BaseControls.Controls.PriceTextBox txtTriggerPrice;
        private DevExpress.XtraLayout.LayoutControlItem oeTriggerPrice;
        private FenbeNor.BaseControls.Controls.InvestorCombo cmbInvestor;
        private DevExpress.XtraLayout.LayoutControlItem oeInvestorID;
        private FenbeNor.BaseControls.Controls.CustodianCombo cmbSettlorID;
        private DevExpress.XtraLayout.LayoutControlItem oeSettlorID;
        private FenbeNor.BaseControls.Controls.CommandButton btnPlaceOrder;
        private DevExpress.XtraLayout.LayoutControlItem OrderRequest;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private FenbeNor.BaseControls.Controls.Label lblInvestorName;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem InvestorName;
        private FenbeNor.BaseControls.Controls.QuantityTextBox txtProtectPercent;
        private DevExpress.XtraLayout.LayoutControlItem oeProtectPercent;
        private FenbeNor.BaseControls.Controls.CheckBox oechkShortSell;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private FenbeNor.BaseControls.Controls.LinkLabel lblInvestorSearch;
        private DevExpress.XtraLayout.LayoutControlItem layInvestorSearch;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private FenbeNor.BaseControls.Controls.LinkLabel lblIndicativeMargin;
        private DevExpress.XtraLayout.LayoutControlItem layIndicativeMargin;
        private FenbeNor.BaseControls.Controls.LinkLabel lblStockGrouping;
        private DevExpress.XtraLayout.LayoutControlItem layStockGrouping;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem layShortSellLayer;
    }
}
