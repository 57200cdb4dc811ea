/*
 * Builds a query header for book screens from exchange, product, board, script, date range,
 * investor, status, hierarchy and office ID controls, and turns their values into a
 * TranscationsQueryRequest when Refresh is clicked. Selection changes cascade from exchange to
 * product to board and scripts. Spread mode limits the exchanges and drops the EQUITY product.
 * cmdRefresh_Click checks the input for each book type, fills the request object the owner
 * supplied through RequestObject, clears the shared CacheManager.SuccessDownload flag and raises
 * OnRefreshClicked. The header subscribes to static CacheManager events for investor names and
 * investor list rebinds, and removes both subscriptions in Dispose. AutoRefresh lets the owner run
 * the same click path for some book types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using FenbeNor.ResourceManager;
using TranscationsQueryRequest = FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest;

namespace FenbeNor.BaseUI.Common
{
    using CacheManager = FenbeNor.CacheManager.CacheManager;

    /// <summary>
    /// Normal order book Header - Child user control
    /// </summary>
    public class OrderBookHeader : XtraUserControl
    {
        #region Local Event Variable

        /// <summary>
        /// Refresh button click event handler
        /// </summary>
        public event ButtonClick OnRefreshClicked;

        /// <summary>
        /// Refresh button click event handler
        /// </summary>
        public event ButtonClick RefreshButtonClicked;

        #endregion

        #region Local Variable

        /// <summary>
        /// Created in the constructor outside design mode and used only to load the file-based
        /// English resources there; nothing else in this class reads it.
        /// </summary>
        private Manager m_ObjResManager;
        /// <summary>
        /// Owned by the caller, who assigns it through RequestObject; cmdRefresh_Click casts it and
        /// overwrites its query fields in place for each handled book type.
        /// </summary>
        private BaseObject m_RequestObject;
        /// <summary>
        /// Chooses which branch of cmdRefresh_Click and of AutoRefresh runs; book types those
        /// switches do not list fall to their default branches.
        /// </summary>
        private BookType m_BookType;

        /// <summary>
        /// Set to true only by PrepareSpreadQueryHeader and never set back, so once a header enters
        /// spread mode every later BindControls call takes the QueryBookProducts path.
        /// </summary>
        private bool _isInSpreadMode = false;
        /// <summary>
        /// Defaults to false, so until a caller turns it on, BindScript does nothing and every book
        /// except the dealer quote book sends an empty Symbol.
        /// </summary>
        private bool _symbolFilterEnabled = false;

        #endregion

        #region Public Method

        /// <summary>
        /// Book Type
        /// </summary>
        public BookType RequestObjectType
        {
            get { return m_BookType; }
            set { m_BookType = value; }
        }

        /// <summary>
        /// Request Object
        /// </summary>
        public BaseObject RequestObject
        {
            // No type check happens on assignment; the type is first tested by the cast inside
            // cmdRefresh_Click.
            get { return m_RequestObject; }
            set { m_RequestObject = value; }
        }

        /// <summary>
        /// Access Investor Combo
        /// </summary>
        public FenbeNor.BaseControls.Controls.InvestorCombo InvesterCombo
        {
            // The combo is handed out directly, so the owner can change its text or selection, and
            // that decides the ClientID the next refresh builds.
            get { return cmbInvestor; }
        }

        /// <summary>
        /// Access Refreh Button 
        /// </summary>
        public FenbeNor.BaseControls.Controls.CommandButton RefreshButton
        {
            // Besides its click, this button's Tag is read by the dealer quote book as a one-time
            // fallback client ID, so an owner can place one there through this property.
            get { return cmdRefresh; }
        }

        /// <summary>
        /// Access Refresh Order ID filter combo - to popup order id list
        /// </summary>
        public FenbeNor.BaseControls.Controls.TxComboBox OrderIDCombo
        {
            // Only the dealer quote book path reads this combo's text, as an optional order ID
            // filter.
            get { return cmbOrderID; }
        }

        /// <summary>
        /// Access Hierarchy level combo
        /// </summary>
        public FenbeNor.BaseControls.Controls.TxSORTypeCombo HierarchyCombo
        {
            // The cover order book reads SelectedItem.APIValue from this combo, and the investor
            // combo resets and locks it whenever an investor is selected.
            get { return cmbHierarchy; }
        }

        /// <summary>
        /// Turning this on rebinds products for the current exchange and reloads the script list.
        /// Turning it off changes nothing on screen, but refreshes then stop sending a symbol.
        /// </summary>
        public bool SymbolFilterEnabled
        {
            get { return _symbolFilterEnabled; }
            set
            {
                // The field is written first because BindScript below returns at once while it is
                // false.
                _symbolFilterEnabled = value;
                if (value)
                {
                    // This uses the exchange-text overload whatever _isInSpreadMode holds, unlike
                    // BindControls, which builds a filtered list in spread mode.
                    this.cmbProduct.BindControl(this.cmbExchange.Text, false);
                    BindScript();
                } 
            }
        }
        
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public OrderBookHeader()
        {
            // Every control used below is created here, so this call has to come first.
            InitializeComponent();

            if (!this.DesignMode)
            {
                // Each handler is removed before it is added so a second wiring never makes it
                // fire twice.
                this.cmbProduct.EditValueChanged -= new EventHandler(cmbProduct_EditValueChanged);
                // This handler is attached here rather than in InitializeComponent, and before the
                // first exchange is selected below, so that first selection also rebinds the board
                // through the product change.
                this.cmbProduct.EditValueChanged += new EventHandler(cmbProduct_EditValueChanged);

                m_ObjResManager = new Manager();

                // This is a static event. The handler stays attached to the shared cache for as
                // long as this subscription exists.
                CacheManager.BindInvestorCache -= new BindInvestorCache(CacheManager_BindInvestorCache);
                CacheManager.BindInvestorCache += new BindInvestorCache(CacheManager_BindInvestorCache);
                // The file-based English resources are loaded only when the resource file is
                // present. Otherwise the Manager is left without a resource source.
                if (System.IO.File.Exists(Application.StartupPath + @"\CFG\Language\English.Resources"))
                {
                    m_ObjResManager.ResourceManager(ResourceTypes.FileBased, "English", "en-US", Application.StartupPath + @"\CFG\Language\");
                }
                cmbInvestor.EditValueChanging -= new ChangingEventHandler(Investor_EditValueChanging);
                cmbInvestor.EditValueChanging += new ChangingEventHandler(Investor_EditValueChanging);
                cmbInvestor.EditValueChanged -= new EventHandler(cmbInvestor_EditValueChanged);
                cmbInvestor.EditValueChanged += new EventHandler(cmbInvestor_EditValueChanged);

                // The designer sets this true; it is turned off here for the investor combo only,
                // after InitializeComponent has run.
                cmbInvestor.EnableAutoFocus = false;

                this.cmbHierarchy.EditValueChanged -= new EventHandler(cmbHierarchy_EditValueChanged);
                this.cmbHierarchy.EditValueChanged += new EventHandler(cmbHierarchy_EditValueChanged);

                this.cmbOrderID.ShowToolTips = true;
                this.cmbOrderID.ToolTip = "To Populate OrderID list, Click Refresh with blank entry.";
                // Cleared so the dealer quote book sends an empty OrderID until the user types
                // one.
                this.cmbOrderID.Text = String.Empty;

                this.cmdRefresh.ShowToolTips = true;
                this.cmdRefresh.ToolTip = "Refresh";
                Image img = null;
                // The image is looked up by the key "refresh" in the shared grid image resource;
                // the text is then cleared so only the centered image shows.
                img = CacheManager.GridImageResource.GetImage("refresh");//refresh
                this.cmdRefresh.Image = img;
                this.cmdRefresh.Text = "";
                this.cmdRefresh.ImageLocation = ImageLocation.MiddleCenter;

                // Both pickers start on the current date and time, and To is read a moment after
                // From, so the first date check sees 0 whole days and passes.
                this.DTFrom.EditValue = DateTime.Now;
                this.DTTo.EditValue = DateTime.Now;

                // The exchange list must be bound before line 178 picks its first item. Setting
                // the exchange there fires cmbExchange_EditValueChanged, which binds products and
                // resets the product.
                this.BindControls(true);

                // These overwrite the designer values of false and null, and AllowNewInvestor is
                // set before the list is bound.
                cmbInvestor.AllowNewInvestor = true;
                cmbInvestor.BindControl();
                cmbInvestor.ActionObject = cmdRefresh;

                // The status list is bound here so its first value can be selected two lines
                // below.
                this.cmbStatus.BindControl();
                // Selecting the first exchange fires cmbExchange_EditValueChanged, which rebinds
                // products and selects the first product, and that product change in turn rebinds
                // the board and calls BindScript.
                this.cmbExchange.EditValue = this.cmbExchange.Properties.GetDataSourceValue(this.cmbExchange.Properties.ValueMember, 0);
                this.cmbStatus.EditValue = this.cmbStatus.Properties.GetDataSourceValue(this.cmbStatus.Properties.ValueMember, 0);

                // This starts the header with SuccessDownload true so the first Refresh click is
                // let through by cmdRefresh_Click.
                CacheManager.SuccessDownload = true;

                // This assumes cmbProduct has a value by now. A null EditValue would throw here in
                // the constructor, and the constructor has no catch.
                this.cmbBoard.BindControl(this.cmbProduct.EditValue.ToString());
                // The board is rebound and its first value selected again here, even when the
                // product handler has already done the same during the exchange selection.
                this.cmbBoard.EditValue = this.cmbBoard.Properties.GetDataSourceValue(this.cmbBoard.Properties.ValueMember, 0);

                // The hierarchy combo is bound only when the cache holds levels. With an empty
                // cache it stays empty, and cover order refreshes depend on it.
                if (CacheManager.Hierarchy.Count > 0)
                {
                    this.cmbHierarchy.BindControl(CacheManager.Hierarchy);
                }

                CacheManager.ServerDataRecived -= new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
                CacheManager.ServerDataRecived += new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
            }
        }

        /// <summary>
        /// This only updates the investor name label, and only for "USERNAMP" data whose UserCode
        /// or UserID matches the text typed in the investor combo.
        /// </summary>
        private void CacheManager_ServerDataRecived(object Data = null, string Topic = null, string UID = null)
        {
            // Every exception in this handler, including those from the cast or the label update,
            // is logged and not passed back to the cache that raised the event.
            try
            {
                if (Topic != null && Topic == "USERNAMP" && Data != null)
                {
                    // If Data is not an EQInvesterDetails, the as cast gives null and the next
                    // line throws; the catch logs it and no name is set.
                    EQInvesterDetails investorInformation = Data as EQInvesterDetails;
                    // The comparison is exact and case-sensitive against the combo text, which the
                    // designer forces to upper case; for example typed text "AB12" matches a
                    // UserCode of "AB12" but not "ab12".
                    if (this.cmbInvestor.Text == investorInformation.UserCode || this.cmbInvestor.Text == investorInformation.UserID)
                    {
                        CacheManager.SetInvestorName(this.cmbInvestor, this.lblInvestorName, Data as EQInvesterDetails);
                    }
                }
            }
            catch (Exception exp)
            {
                Log4FenbeNor.LogError(exp.ToString());
            }
        }

        #endregion

        #region Set Investor Name -Common code

        private void Investor_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // This checks the text before the change is applied, so the label is cleared once the
            // investor combo already shows blank.
            if (string.IsNullOrEmpty(this.cmbInvestor.Text))
            {
                this.lblInvestorName.Text = string.Empty;
            }
        }

        #endregion

        #region Combo Controls

        /// <summary>
        /// Every hierarchy change clears the office ID and limits it to 6 upper-case characters.
        /// The field is enabled only for APIValue "2".
        /// </summary>
        private void cmbHierarchy_EditValueChanged(object sender, EventArgs e)
        {
            // With no selected item the handler does nothing, so txtOrderID keeps whatever text
            // and enabled state it had.
            if (cmbHierarchy.SelectedItem != null)
            {
                this.txtOrderID.Text = string.Empty;
                // Length and casing are applied again on each change rather than once in the
                // designer; the cover order book later reads this text as the office ID.
                this.txtOrderID.Properties.MaxLength = 6;
                this.txtOrderID.Properties.CharacterCasing = CharacterCasing.Upper;
                // APIValue is compared as the exact string "2"; any other string disables the
                // field, and cmdRefresh_Click then sends an empty OfficeID for the cover order
                // book.
                if (cmbHierarchy.SelectedItem.APIValue == "2")
                {
                    this.txtOrderID.Enabled = true;
                }
                else
                {
                    this.txtOrderID.Enabled = false;
                }
            }
        }       

        /// <summary>
        /// The setter only replaces the field; it does not remove the old layout control from
        /// Controls or add the new one, and the getter returns the one created in
        /// InitializeComponent unless replaced.
        /// </summary>
        public FenbeNor.BaseControls.Controls.TxLayoutControl LayoutControl
        {
            get { return this.txLayoutControl1; }
            set { this.txLayoutControl1 = value; }
        }

        /// <summary>
        /// In spread mode, products come from QueryBookProducts for the current exchange, with
        /// EQUITY removed. An exchange missing from the cache gives an empty product list. Outside
        /// spread mode, the product combo binds by exchange text.
        /// </summary>
        private void BindControls(bool BindExchange = false)
        {
            // BindExchange is true only in the constructor call; PrepareSpreadQueryHeader and the
            // exchange handler pass false and leave the exchange list as it is.
            if (BindExchange)
            {
                this.cmbExchange.BindControl();
            }

            if (this._isInSpreadMode)
            {
                BindingList<FenbenorEnum> banking;
                BindingList<FenbenorEnum> products;

                // The lookup key is the exchange combo's Text, so the cache must be keyed by that
                // same display text for spread products to appear.
                if (CacheManager.QueryBookProducts.ContainsKey(this.cmbExchange.Text))
                {
                    banking = CacheManager.QueryBookProducts[this.cmbExchange.Text];
                }
                else
                {
                    banking = new BindingList<FenbenorEnum>();
                }
                //Remove the equity product as spreader is unable to handle it
                products = new BindingList<FenbenorEnum>();
                // The cached list is only read; the kept products go into a new list, so the
                // shared cache entry keeps its EQUITY item.
                foreach (FenbenorEnum obj in banking)
                {
                    // The match is exact and case-sensitive, so only a DisplayString of exactly
                    // "EQUITY" is dropped; for example a cached list of EQUITY, FUTURES and
                    // OPTIONS binds FUTURES and OPTIONS.
                    if (obj.DisplayString.Equals("EQUITY") == false)
                    {
                        products.Add(obj);
                    }
                }
                this.cmbProduct.BindControl(products);

                // Only the spread path selects the first product here.
                // cmbExchange_EditValueChanged selects it again after either path.
                this.cmbProduct.EditValue = this.cmbProduct.Properties.GetDataSourceValue(this.cmbProduct.Properties.ValueMember, 0);
                banking = null;
            }
            else
            {
                // No product is selected on this path; callers that need one select it themselves,
                // as cmbExchange_EditValueChanged does.
                this.cmbProduct.BindControl(this.cmbExchange.Text);
            }
        }

        /// <summary>
        /// Changing the exchange rebinds products, resets to the first product and reloads scripts.
        /// The product change itself rebinds the board.
        /// </summary>
        private void cmbExchange_EditValueChanged(object sender, EventArgs e)
        {          
            // Passing false keeps the exchange list bound, so changing the exchange never rebinds
            // the list it was chosen from.
            BindControls(false);

            // Setting the product fires cmbProduct_EditValueChanged, which also calls BindScript,
            // so with symbol filtering on the scripts can load twice for one exchange change.
            this.cmbProduct.EditValue = this.cmbProduct.Properties.GetDataSourceValue(this.cmbProduct.Properties.ValueMember, 0);

            BindScript();            
        }

        /// <summary>
        /// Changing the product rebinds the board list to that product and picks its first board.
        /// This assumes a product value is present.
        /// </summary>
        private void cmbProduct_EditValueChanged(object sender, EventArgs e)
        {
            // The board list is keyed by the product's EditValue string, not by its display text.
            this.cmbBoard.BindControl(this.cmbProduct.EditValue.ToString());           

            this.cmbBoard.EditValue = this.cmbBoard.Properties.GetDataSourceValue(this.cmbBoard.Properties.ValueMember, 0);

            // Scripts reload here because GetExchangeProdAPIKey includes the product text.
            BindScript();
        }

        #endregion

        #region Exchange Reference, Tag, ToString and From Date and To Date 
     
        /// <summary>
        /// Datefrom variable set and get
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime dateFrom
        {
            // Reads the picker's DateTime directly; setting it changes the picker, whose EditValue
            // the next refresh formats as yyyyMMdd.
            get { return this.DTFrom.DateTime; }
            set { this.DTFrom.DateTime = value; }
        }

        /// <summary>
        /// Date to Variable set and get
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime dateTo
        {
            get { return this.DTTo.DateTime; }
            set { this.DTTo.DateTime = value; }
        }        

        /// <summary>
        /// Here we are building request object and raising event
        /// </summary>
        private void cmdRefresh_Click(object sender, EventArgs e)
        {
            // Everything below is in one try, so an exception from a cast, a null SelectedItem or
            // a date parse ends the click with only a log entry and no event.
            try
            {
                // A refresh runs only while SuccessDownload is true. The constructor sets it true
                // and this method sets it false before raising OnRefreshClicked, so later clicks
                // do nothing until other code sets the flag true again.
                if (CacheManager.SuccessDownload)
                {
                    // DateDiff holds whole days of From minus To; each section rejects the click
                    // when it is above 0.
                    int DateDiff = 0;
                    // Book types not listed here fall to default, which writes no request field,
                    // yet the flag below is still cleared and OnRefreshClicked is still raised
                    // with the request object unchanged.
                    switch (this.m_BookType)
                    {
                        case BookType.NormalOrderBook:
                        case BookType.SpecialOrderBook:
                        case BookType.ORDERBOOK:
                        case BookType.DEALERORDERBOOK:
                        case BookType.SPREADORDERBOOK:
                        case BookType.TRADEBOOK:
                        case BookType.MMQUERYORDERBOOK:
                        case BookType.MMQUERYTRADEBOOK:
                            #region Normal and Special Order Book

                            // m_RequestObject must already hold a TranscationsQueryRequest
                            // supplied by the owner through RequestObject. Otherwise the cast
                            // throws, and the exception is only logged.
                            TranscationsQueryRequest OrderBook = (TranscationsQueryRequest)this.m_RequestObject;
                            // Text equal to the office code is treated the same as a blank entry.
                            // A specific investor is required for this book.
                            if (this.cmbInvestor.Text != null && this.cmbInvestor.Text.Trim() != "" && this.cmbInvestor.Text.Trim() != CacheManager.ApplicationSettings.RetainInformation.OfficeCode)
                            {
                                // This assumes the typed text matches a list entry. If
                                // SelectedItem is null, the exception is caught and logged, and no
                                // event is raised.
                                OrderBook.ClientID = this.cmbInvestor.SelectedItem.UserCode;
                            }
                            else 
                            {
                                CacheManager.CustomMessageBox.Show(this, "Please Enter the Investor ID", "Investor ID", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                this.cmbInvestor.Focus();
                                return;
                            }
                            // This counts whole days only. For example, From 6 March 00:00 and To
                            // 5 March 00:00 gives 1 and is rejected. A From value later than To by
                            // less than 24 hours gives 0 and passes.
                            DateDiff = (this.DTFrom.DateTime - this.DTTo.DateTime).Days;
                            if (DateDiff > 0)
                            {
                                CacheManager.CustomMessageBox.Show(this, "Start Date is greater than end date", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return;
                            }
                            // Each SelectedItem read on this path assumes a selection; a null one
                            // throws, and the click ends in the catch with the request only partly
                            // filled.
                            OrderBook.Product = this.cmbProduct.SelectedItem.APIValue;
                            OrderBook.CiffCode = "ES";
                            // The picker value goes through ToString and DateTime.Parse and is
                            // then written as a yyyyMMdd number. For example, 5 March 2024 becomes
                            // 20240305. The request carries dates as Int64 values in this form.
                            string date = this.DTFrom.EditValue.ToString();
                            string time = DateTime.Parse(date).ToString("yyyyMMdd");
                            OrderBook.StartDate = Int64.Parse(time);

                            // EndDate uses the same text round trip as StartDate and drops the
                            // time of day, so any To time on 5 March 2024 gives 20240305.
                            time = DateTime.Parse((this.DTTo.EditValue.ToString())).ToString("yyyyMMdd");
                            OrderBook.EndDate = Int64.Parse(time);
                            OrderBook.OrderStatus = this.cmbStatus.SelectedItem.APIValue;
                            // The symbol is sent only when symbol filtering is on and a script is
                            // picked. In every other case an empty string is sent.
                            if (_symbolFilterEnabled)
                            {
                                if (this.cmbScript.SelectedItem != null)
                                {
                                    OrderBook.Symbol = this.cmbScript.SelectedItem.StockItemData.UniqueSymbolAPI;
                                    Log4FenbeNor.LogInformation(string.Format("OrderBookHeader > {0} UniqueSymbolAPI {1}", this.m_BookType, OrderBook.Symbol));
                                }
                                else
                                {
                                    OrderBook.Symbol = "";
                                }
                            } else {
                                OrderBook.Symbol = "";
                            }
                            // ExDestination comes from the exchange's APIValue, not from the Text
                            // used for the product and script lookups.
                            OrderBook.ExDestination = this.cmbExchange.SelectedItem.APIValue;
                            OrderBook.CashMargin = " ";
                            // BoardID is written only when a board is selected and the combo is
                            // visible. Otherwise the request object keeps whatever BoardID it held
                            // before.
                            if (this.cmbBoard.SelectedItem != null && this.cmbBoard.Visible == true)
                            {
                                OrderBook.BoardID = this.cmbBoard.SelectedItem.APIValue;
                            }
                            // Both last-modified fields are reset to 0 on each refresh, so a
                            // reused request object does not carry earlier values forward.
                            OrderBook.LastModifiedDate = 0;
                            OrderBook.LastModifiedTime = 0;

                            // This applies only when the status has APIValue "0" and is shown as
                            // AMO, compared case-insensitively. In that case EndDate is moved
                            // forward by the number of days CacheManager.GetDoubleValue("5")
                            // returns.
                            if (this.cmbStatus.SelectedItem != null)
                                if (this.cmbStatus.SelectedItem.APIValue == "0") //Confirmed
                                    if (this.cmbStatus.SelectedItem.DisplayString.ToLower() == "AMO".ToLower())
                                    {
                                        /*Need to adjust the system date by Adding the configuration to the system 
                                                * date becuse system date may not be same as exchange date.
                                                */
                                        DateTime dtExchange = DateTime.Now;
                                        // This reads EndDate as already set above, so this step
                                        // must stay after the EndDate assignment.
                                        dtExchange = CacheManager.ConvertServerDateToLocal(OrderBook.EndDate);
                                        // GetDoubleValue("5") is added as a number of days, so a
                                        // negative result moves EndDate earlier and a result of 0
                                        // leaves the date unchanged.
                                        dtExchange = dtExchange.AddDays(CacheManager.GetDoubleValue("5"));

                                        long NewDate = 0;
                                        // The shifted date is turned back into yyyyMMdd. For
                                        // example, 20240305 plus 1 day gives 20240306. If the
                                        // parse fails, EndDate becomes 0.
                                        long.TryParse(dtExchange.ToString("yyyyMMdd"), out NewDate);

                                        OrderBook.EndDate = NewDate;
                                    }
                            // The same instance is stored back, so the owner sees the filled-in
                            // fields through RequestObject.
                            m_RequestObject = OrderBook;
                            #endregion
                            break;
                        case BookType.NormalModifyBook:
                        case BookType.SpecialModifyBook:

                            #region Normal and Special Modify Book
                            // This section reads no status and writes no OrderStatus, so the
                            // request keeps whatever OrderStatus it held before.
                            TranscationsQueryRequest ModifyBook = (TranscationsQueryRequest)this.m_RequestObject;
                            ModifyBook.Product = this.cmbProduct.SelectedItem.APIValue;
                            ModifyBook.CiffCode = "ES";
                            // date is declared in the first section of this switch and reused
                            // here; it is assigned before each read.
                            date = DateTime.Parse((this.DTFrom.EditValue.ToString())).ToString("yyyyMMdd");
                            ModifyBook.StartDate = Int64.Parse(date);
                            date = DateTime.Parse((this.DTTo.EditValue.ToString())).ToString("yyyyMMdd");
                            ModifyBook.EndDate = Int64.Parse(date);
                            if (_symbolFilterEnabled)
                            {
                                if (this.cmbScript.SelectedItem != null)
                                {
                                    ModifyBook.Symbol = this.cmbScript.SelectedItem.StockItemData.UniqueSymbolAPI;
                                    Log4FenbeNor.LogInformation(string.Format("OrderBookHeader > {0} UniqueSymbolAPI {1}", this.m_BookType, ModifyBook.Symbol));
                                }
                                else
                                {
                                    ModifyBook.Symbol = "";
                                }
                            }
                            else
                            {
                                ModifyBook.Symbol = "";
                            }
                            // The modify book always queries without an order ID filter.
                            ModifyBook.OrderID = "";
                            ModifyBook.ExDestination = this.cmbExchange.SelectedItem.APIValue;
                            ModifyBook.CashMargin = " ";
                            if (this.cmbBoard.SelectedItem != null && this.cmbBoard.Visible == true)
                            {
                                ModifyBook.BoardID = this.cmbBoard.SelectedItem.APIValue;
                            }
                            ModifyBook.LastModifiedDate = 0;
                            ModifyBook.LastModifiedTime = 0;
                            // Here the investor check comes after the product, date and symbol
                            // fields are written. A rejected click therefore leaves those fields
                            // already changed on the request object.
                            if (this.cmbInvestor.Text != null && this.cmbInvestor.Text.Trim() != "" && this.cmbInvestor.Text.Trim() != CacheManager.ApplicationSettings.RetainInformation.OfficeCode)
                            {
                                ModifyBook.ClientID = this.cmbInvestor.SelectedItem.UserCode;
                            }
                            else
                            {
                                CacheManager.CustomMessageBox.Show(this, "Please Enter the Investor ID", "Investor ID", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                this.cmbInvestor.Focus();
                                return;
                            }

                            // Because this check comes last, a reversed date range is reported
                            // only after a valid investor was found and ClientID was already
                            // written.
                            DateDiff = (this.DTFrom.DateTime - this.DTTo.DateTime).Days; 
                            if (DateDiff > 0)
                            {
                                CacheManager.CustomMessageBox.Show(this, "Start Date is greater than end date", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return;
                            }
                            m_RequestObject = ModifyBook;
                            #endregion
                            break;
                        case BookType.DealerQuoteBook:
                            #region Dealer Quote Book
                            // Like the modify book, this section writes no OrderStatus, so an
                            // earlier value stays on the request object.
                            TranscationsQueryRequest DealerQuoteBook = (TranscationsQueryRequest)this.m_RequestObject;
                            DealerQuoteBook.Product = this.cmbProduct.SelectedItem.APIValue;
                            DealerQuoteBook.CiffCode = "ES";
                            date = DateTime.Parse((this.DTFrom.EditValue.ToString())).ToString("yyyyMMdd");
                            DealerQuoteBook.StartDate = Int64.Parse(date);

                            date = DateTime.Parse((this.DTTo.EditValue.ToString())).ToString("yyyyMMdd");
                            DealerQuoteBook.EndDate = Int64.Parse(date);

                            // The dealer quote book sends the symbol whenever a script is picked,
                            // even when SymbolFilterEnabled is false.
                            if (this.cmbScript.SelectedItem != null)
                            {
                                if (this.cmbScript.SelectedItem != null)
                                {
                                    DealerQuoteBook.Symbol = this.cmbScript.SelectedItem.StockItemData.UniqueSymbolAPI;
                                    Log4FenbeNor.LogInformation(string.Format("OrderBookHeader > {0} UniqueSymbolAPI {1}", this.m_BookType, DealerQuoteBook.Symbol));
                                }
                                else
                                {
                                    DealerQuoteBook.Symbol = "";
                                }
                            } else {
                                DealerQuoteBook.Symbol = "";
                            }
                            // The order ID is optional. When given, it must contain no special
                            // characters, and it is sent trimmed.
                            if (this.cmbOrderID.Text.Trim().Length > 0)
                            {
                                // The special-character test runs on the untrimmed text while the
                                // value sent is trimmed; a rejected ID leaves the product, dates
                                // and symbol already written.
                                if (CacheManager.IsSpecialCharInString(this.cmbOrderID.Text))
                                {
                                    CacheManager.CustomMessageBox.Show(this, "Please Enter valid alphanumeric Order ID", "Order ID", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    return;
                                }
                                DealerQuoteBook.OrderID = this.cmbOrderID.Text.Trim();
                            }
                            else
                            {
                                DealerQuoteBook.OrderID = "";
                            }
                            DealerQuoteBook.ExDestination = this.cmbExchange.SelectedItem.APIValue;
                            DealerQuoteBook.CashMargin = " ";
                            // Unlike the other books, the board is sent here whether or not the
                            // board combo is visible.
                            if (this.cmbBoard.SelectedItem != null)
                            {
                                DealerQuoteBook.BoardID = this.cmbBoard.SelectedItem.APIValue;
                            }
                            DealerQuoteBook.LastModifiedDate = 0;
                            DealerQuoteBook.LastModifiedTime = 0;
                            // Unlike the order book, the investor here is checked after the order
                            // ID and board have been written.
                            if (this.cmbInvestor.Text != null && this.cmbInvestor.Text.Trim() != "" && this.cmbInvestor.Text.Trim() != CacheManager.ApplicationSettings.RetainInformation.OfficeCode)
                            {
                                DealerQuoteBook.ClientID = this.cmbInvestor.SelectedItem.UserCode;
                            }
                            else
                            {
                                // When no investor is entered, a client ID held in the Refresh
                                // button's Tag is used instead, if another caller has placed one
                                // there.
                                if (this.cmdRefresh.Tag == null)
                                {
                                    CacheManager.CustomMessageBox.Show(this, "Please Enter the Investor ID", "Investor ID", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    this.cmbInvestor.Focus();
                                    return;
                                }
                                else
                                {
                                    // Whatever object is in Tag is sent through ToString, so a
                                    // caller must place the client ID text there.
                                    DealerQuoteBook.ClientID = this.cmdRefresh.Tag.ToString();
                                }
                            }
                            // The Tag is cleared so a stored client ID is used for one click only.
                            // It is cleared even if the date check below then rejects the click.
                            this.cmdRefresh.Tag = null;
                            DateDiff = (this.DTFrom.DateTime - this.DTTo.DateTime).Days;
                            if (DateDiff > 0)
                            {
                                CacheManager.CustomMessageBox.Show(this, "Start Date is greater than end date", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return;
                            }
                            m_RequestObject = DealerQuoteBook;
                            #endregion
                            break;
                        case BookType.PercentageOrderBook:
                            #region Percentage Order Book
                            // BoardID, OrderID and OfficeID are not written in this section, so
                            // they keep whatever values the request object held.
                            TranscationsQueryRequest PercentageOrderBook = (TranscationsQueryRequest)m_RequestObject;
                            PercentageOrderBook.Product = this.cmbProduct.SelectedItem.APIValue;
                            // The percentage book uses "SP" where the other books use "ES". It
                            // also never filters by symbol or board, and sends an empty CashMargin
                            // rather than a space.
                            PercentageOrderBook.CiffCode = "SP";
                            date = DateTime.Parse((this.DTFrom.EditValue.ToString())).ToString("yyyyMMdd");
                            PercentageOrderBook.StartDate = Int64.Parse(date);
                            date = DateTime.Parse((this.DTTo.EditValue.ToString())).ToString("yyyyMMdd");
                            PercentageOrderBook.EndDate = Int64.Parse(date);
                            PercentageOrderBook.OrderStatus = this.cmbStatus.SelectedItem.APIValue;
                            PercentageOrderBook.Symbol = "";
                            PercentageOrderBook.ExDestination = this.cmbExchange.SelectedItem.APIValue;
                            PercentageOrderBook.CashMargin = "";
                            PercentageOrderBook.LastModifiedDate = 0;
                            PercentageOrderBook.LastModifiedTime = 0;
                            // The investor is checked after all other fields are written, as in
                            // the modify book.
                            if (this.cmbInvestor.Text != null && this.cmbInvestor.Text.Trim() != "" && this.cmbInvestor.Text.Trim() != CacheManager.ApplicationSettings.RetainInformation.OfficeCode)
                            {
                                PercentageOrderBook.ClientID = this.cmbInvestor.SelectedItem.UserCode;
                            }
                            else 
                            {
                                CacheManager.CustomMessageBox.Show(this, "Please Enter the Investor ID", "Investor ID", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                this.cmbInvestor.Focus();
                                return;
                            }
                            DateDiff = (this.DTFrom.DateTime - this.DTTo.DateTime).Days; 
                            if (DateDiff > 0)
                            {
                                CacheManager.CustomMessageBox.Show(this, "Start Date is greater than end date", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return;
                            }
                            m_RequestObject = PercentageOrderBook;
                            #endregion
                            break;
                        case BookType.CoverOrderBook:
                            #region Cover Order Book

                            TranscationsQueryRequest CoverOrderBook = (TranscationsQueryRequest)this.m_RequestObject;
                            // In the cover order book the investor is optional. A blank entry or
                            // the office code sends an empty ClientID rather than showing an
                            // error.
                            if (this.cmbInvestor.Text != null && this.cmbInvestor.Text.Trim() != "" && this.cmbInvestor.Text.Trim() != CacheManager.ApplicationSettings.RetainInformation.OfficeCode)
                            {
                                CoverOrderBook.ClientID = this.cmbInvestor.SelectedItem.UserCode;
                            }
                            else {
                                CoverOrderBook.ClientID = "";
                            }

                            // Here the date range is checked before any field except ClientID has
                            // been written.
                            TimeSpan dateDiff = this.DTFrom.DateTime - this.DTTo.DateTime;
                            DateDiff = dateDiff.Days;
                            if (DateDiff > 0)
                            {
                                CacheManager.CustomMessageBox.Show(this, "Start Date is greater than end date", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return;
                            }
                            // txtOrderID is enabled only when hierarchy level "2" is chosen. In
                            // that case an alphanumeric office ID is required. At any other level
                            // the office ID is sent empty.
                            if (this.txtOrderID.Enabled) {
                                if (this.txtOrderID.Text.Trim().Length > 0)
                                {
                                    if (CacheManager.IsSpecialCharInString(this.txtOrderID.Text))
                                    {
                                        CacheManager.CustomMessageBox.Show(this, "Please Enter valid alphanumeric Office ID", "Office ID", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        this.txtOrderID.Focus();
                                        return;
                                    }
                                    // The office ID is sent trimmed and, because
                                    // cmbHierarchy_EditValueChanged set upper casing and a limit
                                    // of 6, it holds at most 6 upper-case characters.
                                    CoverOrderBook.OfficeID = this.txtOrderID.Text.Trim();
                                }
                                else
                                {
                                    CacheManager.CustomMessageBox.Show(this, "Please Enter valid Office ID", "Office ID", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    this.txtOrderID.Focus();
                                                                            return;
                                }
                            }
                            else
                            {
                                CoverOrderBook.OfficeID = "";
                            }
                            // This assumes a hierarchy item is selected. The hierarchy combo is
                            // bound in the constructor only when CacheManager.Hierarchy is not
                            // empty.
                            CoverOrderBook.HierarchyLevel = this.cmbHierarchy.SelectedItem.APIValue;
                            // Product, dates, status and symbol are written only after investor,
                            // date range, office ID and hierarchy have passed, so a rejection
                            // above leaves them unchanged.
                            CoverOrderBook.Product = this.cmbProduct.SelectedItem.APIValue;
                            CoverOrderBook.CiffCode = "ES";
                            date = this.DTFrom.EditValue.ToString();
                            time = DateTime.Parse(date).ToString("yyyyMMdd");
                            CoverOrderBook.StartDate = Int64.Parse(time);

                            date = this.DTTo.EditValue.ToString();
                            time = DateTime.Parse(date).ToString("yyyyMMdd");
                            CoverOrderBook.EndDate = Int64.Parse(time);
                            CoverOrderBook.OrderStatus = this.cmbStatus.SelectedItem.APIValue;
                            if (_symbolFilterEnabled)
                            {
                                if (this.cmbScript.SelectedItem != null)
                                {
                                    CoverOrderBook.Symbol = this.cmbScript.SelectedItem.StockItemData.UniqueSymbolAPI;
                                }
                                else
                                {
                                    CoverOrderBook.Symbol = "";
                                }
                            } else {
                                CoverOrderBook.Symbol = "";
                            }
                            // LastClientID is reset to empty on each cover order refresh; no other
                            // book writes it.
                            CoverOrderBook.LastClientID = "";
                            CoverOrderBook.ExDestination = this.cmbExchange.SelectedItem.APIValue;
                            CoverOrderBook.CashMargin = " ";
                            if (this.cmbBoard.SelectedItem != null && this.cmbBoard.Visible == true)
                            {
                                CoverOrderBook.BoardID = this.cmbBoard.SelectedItem.APIValue;
                            }
                            CoverOrderBook.LastModifiedDate = 0;
                            CoverOrderBook.LastModifiedTime = 0;

                            // This applies the same AMO end-date shift as the order book, and it
                            // must also follow the EndDate assignment above.
                            if (this.cmbStatus.SelectedItem != null)
                                if (this.cmbStatus.SelectedItem.APIValue == "0") //Confirmed
                                    if (this.cmbStatus.SelectedItem.DisplayString.ToLower() == "AMO".ToLower())
                                    {
                                        /*Need to adjust the system date by Adding the configuration to the system 
                                                * date becuse system date may not be same as exchange date.
                                                */
                                        DateTime dtExchange = DateTime.Now;
                                        dtExchange = CacheManager.ConvertServerDateToLocal(CoverOrderBook.EndDate);
                                        dtExchange = dtExchange.AddDays(CacheManager.GetDoubleValue("5"));

                                        long NewDate = 0;
                                        long.TryParse(dtExchange.ToString("yyyyMMdd"), out NewDate);

                                        CoverOrderBook.EndDate = NewDate;
                                    }
                            
                            // The symbol, hierarchy level and office ID of each cover order
                            // request are logged, empty values included.
                            Log4FenbeNor.LogInformation(string.Format("OrderBookHeader > {0} UniqueSymbolAPI {1} HierarchyLevel {2} OfficeID {3}", m_BookType, CoverOrderBook.Symbol, CoverOrderBook.HierarchyLevel, CoverOrderBook.OfficeID));
                            m_RequestObject = CoverOrderBook;
                            #endregion
                            break;
                        default:
                            break;
                    }
                    // The flag is cleared only after a request object has been built. A validation
                    // failure returns earlier and leaves the flag set, so the user can correct the
                    // input and click again.
                    CacheManager.SuccessDownload = false;
                    // Subscribers receive the button's original sender and arguments; they see the
                    // built request only through RequestObject.
                    if (OnRefreshClicked != null)
                    {
                        // If a subscriber throws, the exception reaches the catch below after the
                        // flag is already false.
                        OnRefreshClicked(sender, e);
                    }
                }
            }
            catch (Exception exp)
            {
                Log4FenbeNor.LogError(exp.ToString());
            }
        }

        /// <summary>
        /// thiss click will populate the Investor Name even if Enter Key is pressed.
        /// </summary>
        private void cmbInvestor_EditValueChanged(object sender, EventArgs e)
        {
            // Names longer than 75 characters are cut to 75 characters followed by "...". The full
            // text goes to the tooltip. For example, an 80-character name shows its first 75
            // characters plus "...".
            this.lblInvestorName.Text = string.Empty;
            // The tooltip is reset so a short name never keeps the long tooltip of a previous
            // investor.
            this.lblInvestorName.ToolTip = null;
            if (this.cmbInvestor.SelectedItem != null)
            {
                // When GetDisplayValue returns null, the length test below is skipped and the
                // label text is set to null.
                string strCombineDesc = CacheManager.GetDisplayValue(this.cmbInvestor.SelectedItem);

                if (strCombineDesc != null && strCombineDesc.Length > 75)
                {                    
                    this.lblInvestorName.ToolTip = strCombineDesc;
                    this.lblInvestorName.Text = string.Format("{0}...", strCombineDesc.Substring(0, 75));
                }
                else
                {                    
                    this.lblInvestorName.Text = strCombineDesc;
                }
            }
            // With no investor selected, the hierarchy combo is enabled and RefreshButtonClicked
            // is raised. With an investor selected, the hierarchy resets to its first level and is
            // locked. That reset also runs cmbHierarchy_EditValueChanged and updates the office ID
            // field.
            if (this.cmbInvestor.SelectedItem == null)
            {
                this.cmbHierarchy.Enabled = true;               
                
                if (RefreshButtonClicked != null)
                {
                    // RefreshButtonClicked is raised only when the selection is empty, with this
                    // handler's own sender and arguments passed on.
                    RefreshButtonClicked(sender, e);                    
                }
            }
            else
            {
                // The first hierarchy value is set while the combo is still enabled and the combo
                // is disabled afterwards; that first item's APIValue decides whether txtOrderID
                // stays enabled.
                this.cmbHierarchy.EditValue = this.cmbHierarchy.Properties.GetDataSourceValue(this.cmbHierarchy.Properties.ValueMember, 0);
                this.cmbHierarchy.Enabled = false;
            }
        } 

        #endregion
              
        /// <summary>
        /// This function is used to prepare controls to show filters avaiable from spreer
        /// </summary>
        public void PrepareSpreadQueryHeader()
        {
            // Spread mode shows only NSE and MCX-SX, and only those marked Active. A missing key
            // throws and is logged, which leaves the exchange list unbound. _isInSpreadMode is
            // already true at that point.
            try
            {
                // The flag is set before binding so that BindControls below takes the spread path.
                this._isInSpreadMode = true;
                // NSE is added before MCX-SX, so when both are active NSE is the first exchange in
                // the list.
                BindingList<FenbenorEnum> exchanges = new BindingList<FenbenorEnum>();
                //NSE must be allowed to spread
                if (CacheManager.ExchangeDictonary["NSE"].Active)
                    exchanges.Add(CacheManager.ExchangeDictonary["NSE"]);
                //MCX-SX must be allowed to spread
                if (CacheManager.ExchangeDictonary["MCX-SX"].Active)
                    exchanges.Add(CacheManager.ExchangeDictonary["MCX-SX"]);
                this.cmbExchange.BindControl(exchanges);
                // Exchanges are not rebound here because the spread list was just bound directly;
                // only the products are rebuilt for the current exchange text.
                this.BindControls(false);
            }
            catch (Exception exp)
            {
                Log4FenbeNor.LogError(exp.ToString());
            }
        }
        
        /// <summary>
        /// First Time - You must set the data source
        /// </summary>
        private void CacheManager_BindInvestorCache()
        {
            // Any exception from the rebind is logged and not passed back to the cache that raised
            // the event.
            try
            { 
                // The investor list is rebound from the cache only while the header is not
                // visible.
                if (!Visible)
                {
                    this.cmbInvestor.BindControl();
                }
            }
            catch (Exception exp)
            {
                Log4FenbeNor.LogError(exp.ToString());
            }
        }

        /// <summary>
        /// Scripts are loaded for the key built from the selected exchange and product, and only
        /// when symbol filtering is on.
        /// </summary>
        public void BindScript()
        {
            if (_symbolFilterEnabled)
            {
                // The key is passed with the fixed arguments "A" and "NR"; when either combo lacks
                // a selection the key is an empty string and BindControl still runs with it.
                this.cmbScript.BindControl(GetExchangeProdAPIKey(), "A", "NR");
            }
        }

        /// <summary>
        /// This builds the key as "&lt;exchange display&gt;_&lt;product text&gt;". It returns an
        /// empty string when either combo has no selection.
        /// </summary>
        private string GetExchangeProdAPIKey()
        {
            if (this.cmbExchange.SelectedItem != null && this.cmbProduct.SelectedItem != null)
            {
                // The exchange part uses DisplayString while the product part uses Text; for
                // example exchange "NSE" with product text "FUTURES" gives "NSE_FUTURES".
                return string.Format("{0}_{1}", this.cmbExchange.SelectedItem.DisplayString, this.cmbProduct.Text.ToString());
            }
            else
            {
                return "";
            }
        }
        
        /// <summary>
        /// if invetor ID is not blank then time elapse will be automatically click on the refresh button.
        /// 
        /// Deciding point if user click on the second tab.
        /// </summary>
        public bool AutoRefresh()
        {
            // This returns true only when it called cmdRefresh_Click. That happens for order,
            // modify, dealer quote and percentage books, with a valid date range and a non-blank
            // investor that is not the office code. Cover order, trade and odd-lot books never
            // auto-refresh. A true result does not mean a request was sent, because the
            // SuccessDownload gate and the checks inside the click handler still apply.
            bool bstatus = false;

            try
            {
                bool bValueCheck = false;
                // This uses the same whole-day test as the click handler. A positive value means
                // From is later than To.
                bool bDateRange = (this.DTFrom.DateTime - this.DTTo.DateTime).Days > 0;
                // If the investor text is null, Trim throws here and the catch leaves the result
                // false.
                bool bInvestorID = !string.IsNullOrEmpty(this.cmbInvestor.Text.Trim());
                
                // ORDERBOOK, DEALERORDERBOOK, SPREADORDERBOOK, TRADEBOOK, the MMQUERY types and
                // CoverOrderBook are not listed and fall to default; TradeBook here is a different
                // member from the TRADEBOOK that cmdRefresh_Click handles.
                switch (m_BookType)
                {
                    case BookType.NormalOrderBook:
                        bValueCheck = true;
                        break;
                    case BookType.NormalModifyBook:
                    case BookType.SpecialModifyBook:
                        bValueCheck = true;
                        break;
                    case BookType.SpecialOrderBook:
                        bValueCheck = true;
                        break;
                    case BookType.DealerQuoteBook:
                        bValueCheck = true;
                        break;
                    case BookType.TradeBook:
                        bValueCheck = false;
                        break;
                    case BookType.OddLot:
                        bValueCheck = false;
                        break;
                    case BookType.PercentageOrderBook:
                        bValueCheck = true;
                        break;
                    default:
                        bValueCheck = false;
                        break;
                }
                // A From date at least one whole day later than To skips the call; a same-day or
                // earlier range goes on to the investor test.
                if (bValueCheck && !bDateRange)
                {
                    if (bInvestorID && this.cmbInvestor.Text.Trim() != CacheManager.ApplicationSettings.RetainInformation.OfficeCode)
                    {
                        // The click handler is called directly with cmdRefresh as sender, so
                        // OnRefreshClicked subscribers see the button as sender just as for a real
                        // click.
                        this.cmdRefresh_Click(this.cmdRefresh, EventArgs.Empty);
                        bstatus = true;
                    }
                }               
            }
            catch (Exception exp)
            {
                Log4FenbeNor.LogError(exp.ToString());
            }
            return bstatus;
        }

        /// <summary>
        /// Dispose all the object and destroy all child control
        /// 
        /// Event UnRegistry
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The ServerDataRecived subscription is removed before child controls are disposed, so
            // the static cache stops calling into a disposed control.
            CacheManager.ServerDataRecived -= CacheManager_ServerDataRecived;
            // The investor cache subscription is removed here as well; both removals run whether
            // disposing is true or false.
            CacheManager.BindInvestorCache -= new BindInvestorCache(CacheManager_BindInvestorCache);
            CacheManager.DisposeAllChilds(this);

            // components is disposed only when disposing is true, after the cache subscriptions
            // are already gone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Disable the date range - Pushed by some users.
        /// </summary>
        /// <param name="Enable"></param>
        public void DisableDateRange(bool Enable = false)
        {
            //Thread only can access.
            MethodInvoker methodSetColor = null;
            // Calls from another thread are marshalled to the UI thread with Invoke, which blocks
            // until the call completes, and then return.
            if (InvokeRequired)
            {
                if (methodSetColor == null)
                {
                    // The delegate calls this method again with the same Enable; on the UI thread
                    // InvokeRequired is false, so that second call sets the pickers.
                    methodSetColor = delegate() { DisableDateRange(Enable);};
                }
                Invoke(methodSetColor);
                return;
            }

            // Both pickers share one flag. Calling this with no argument disables both.
            this.DTFrom.Enabled = Enable;
            // Disabling the pickers keeps their values, and refreshes still read the dates they
            // hold.
            this.DTTo.Enabled = Enable;
        }

        #region Component Designer generated code

        /// <summary>
        /// Container for the designer-created components, disposed in Dispose when disposing is
        /// true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Hosts every child control; its layout items decide where each control sits in the 577 by
        /// 44 header.
        /// </summary>
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.TxDatePicker DTTo;
        private FenbeNor.BaseControls.Controls.TxDatePicker DTFrom;
        /// <summary>
        /// The board, script, order ID combo, office ID text box and hierarchy combo have their
        /// layout items in the layout control's hidden list, while the other controls are placed in
        /// the root group.
        /// </summary>
        private FenbeNor.BaseControls.Controls.BoardCombo cmbBoard;
        /// <summary>
        /// Bound two ways in this class: by exchange text outside spread mode, and by a filtered
        /// product list in spread mode.
        /// </summary>
        private FenbeNor.BaseControls.Controls.TxQueryBookProduct cmbProduct;
        private FenbeNor.BaseControls.Controls.ExchangeCombo cmbExchange;
        private FenbeNor.BaseControls.Controls.InvestorCombo cmbInvestor;
        private FenbeNor.BaseControls.Controls.CommandButton cmdRefresh;
        private FenbeNor.BaseControls.Controls.ScriptCombo cmbScript;
        private FenbeNor.BaseControls.Controls.OrderStatusCombo cmbStatus;
        private FenbeNor.BaseControls.Controls.Label lblInvestorName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        /// <summary>
        /// Holds the office ID for the cover order book; its length, casing and enabled state are
        /// set by cmbHierarchy_EditValueChanged.
        /// </summary>
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtOrderID;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        /// <summary>
        /// Source of the optional order ID for the dealer quote book.
        /// </summary>
        private FenbeNor.BaseControls.Controls.TxComboBox cmbOrderID;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private FenbeNor.BaseControls.Controls.TxSORTypeCombo cmbHierarchy;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;

        /// <summary>
        /// Creates the controls, sets their designer properties and builds the layout; only
        /// cmdRefresh.Click and cmbExchange.EditValueChanged are wired here, and every other
        /// handler is attached in the constructor. The date pickers get a dd/MM/yyyy display format
        /// and mask with null input disallowed, and the investor and script combos force upper
        /// case.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.cmbHierarchy = new FenbeNor.BaseControls.Controls.TxSORTypeCombo(this.components);
            this.cmbOrderID = new FenbeNor.BaseControls.Controls.TxComboBox(this.components);
            this.txtOrderID = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.lblInvestorName = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.cmbStatus = new FenbeNor.BaseControls.Controls.OrderStatusCombo(this.components);
            this.cmbScript = new FenbeNor.BaseControls.Controls.ScriptCombo();
            this.DTTo = new FenbeNor.BaseControls.Controls.TxDatePicker();
            this.DTFrom = new FenbeNor.BaseControls.Controls.TxDatePicker();
            this.cmbBoard = new FenbeNor.BaseControls.Controls.BoardCombo(this.components);
            this.cmbProduct = new FenbeNor.BaseControls.Controls.TxQueryBookProduct(this.components);
            this.cmdRefresh = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmbExchange = new FenbeNor.BaseControls.Controls.ExchangeCombo(this.components);
            this.cmbInvestor = new FenbeNor.BaseControls.Controls.InvestorCombo(this.components);
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHierarchy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOrderID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScript.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DTTo.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DTTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DTFrom.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DTFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.cmbHierarchy);
            this.txLayoutControl1.Controls.Add(this.cmbOrderID);
            this.txLayoutControl1.Controls.Add(this.txtOrderID);
            this.txLayoutControl1.Controls.Add(this.lblInvestorName);
            this.txLayoutControl1.Controls.Add(this.cmbStatus);
            this.txLayoutControl1.Controls.Add(this.cmbScript);
            this.txLayoutControl1.Controls.Add(this.DTTo);
            this.txLayoutControl1.Controls.Add(this.DTFrom);
            this.txLayoutControl1.Controls.Add(this.cmbBoard);
            this.txLayoutControl1.Controls.Add(this.cmbProduct);
            this.txLayoutControl1.Controls.Add(this.cmdRefresh);
            this.txLayoutControl1.Controls.Add(this.cmbExchange);
            this.txLayoutControl1.Controls.Add(this.cmbInvestor);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9,
            this.layoutControlItem4,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem13});
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Margin = new System.Windows.Forms.Padding(0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(558, 184, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(577, 44);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // cmbHierarchy
            // 
            this.cmbHierarchy.EnableAutoFocus = true;
            this.cmbHierarchy.Location = new System.Drawing.Point(479, 3);
            this.cmbHierarchy.Name = "cmbHierarchy";
            this.cmbHierarchy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbHierarchy.Properties.NullText = "";
            this.cmbHierarchy.Size = new System.Drawing.Size(50, 20);
            this.cmbHierarchy.StyleController = this.txLayoutControl1;
            this.cmbHierarchy.TabIndex = 9;
            // 
            // cmbOrderID
            // 
            this.cmbOrderID.EnableAutoFocus = true;
            this.cmbOrderID.Location = new System.Drawing.Point(479, 3);
            this.cmbOrderID.Name = "cmbOrderID";
            this.cmbOrderID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbOrderID.Size = new System.Drawing.Size(50, 20);
            this.cmbOrderID.StyleController = this.txLayoutControl1;
            this.cmbOrderID.TabIndex = 9;
            // 
            // txtOrderID
            // 
            this.txtOrderID.EnableAutoFocus = true;
            this.txtOrderID.Location = new System.Drawing.Point(479, 3);
            this.txtOrderID.Name = "txtOrderID";
            this.txtOrderID.Size = new System.Drawing.Size(50, 20);
            this.txtOrderID.StyleController = this.txLayoutControl1;
            this.txtOrderID.TabIndex = 10;
            // 
            // lblInvestorName
            // 
            this.lblInvestorName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblInvestorName.Location = new System.Drawing.Point(286, 27);
            this.lblInvestorName.Name = "lblInvestorName";
            this.lblInvestorName.Size = new System.Drawing.Size(167, 13);
            this.lblInvestorName.StyleController = this.txLayoutControl1;
            this.lblInvestorName.TabIndex = 1;
            // 
            // cmbStatus
            // 
            this.cmbStatus.EnableAutoFocus = true;
            this.cmbStatus.Location = new System.Drawing.Point(457, 3);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbStatus.Properties.NullText = "";
            this.cmbStatus.Size = new System.Drawing.Size(86, 20);
            this.cmbStatus.StyleController = this.txLayoutControl1;
            this.cmbStatus.TabIndex = 7;
            // 
            // cmbScript
            // 
            this.cmbScript.EnableAutoFocus = true;
            this.cmbScript.Exchange = null;
            this.cmbScript.Location = new System.Drawing.Point(198, 3);
            this.cmbScript.Name = "cmbScript";
            this.cmbScript.Properties.AutoComplete = false;
            this.cmbScript.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbScript.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbScript.Properties.NullText = "";
            this.cmbScript.Properties.PopupFormSize = new System.Drawing.Size(120, 20);
            this.cmbScript.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbScript.Size = new System.Drawing.Size(121, 20);
            this.cmbScript.StyleController = this.txLayoutControl1;
            this.cmbScript.TabIndex = 2;
            // 
            // DTTo
            // 
            this.DTTo.EditValue = null;
            this.DTTo.EnableAutoFocus = true;
            this.DTTo.Location = new System.Drawing.Point(233, 3);
            this.DTTo.Name = "DTTo";
            this.DTTo.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.DTTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DTTo.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.DTTo.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DTTo.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.DTTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.DTTo.Size = new System.Drawing.Size(87, 20);
            this.DTTo.StyleController = this.txLayoutControl1;
            this.DTTo.TabIndex = 5;
            // 
            // DTFrom
            // 
            this.DTFrom.EditValue = null;
            this.DTFrom.EnableAutoFocus = true;
            this.DTFrom.Location = new System.Drawing.Point(142, 3);
            this.DTFrom.Name = "DTFrom";
            this.DTFrom.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.DTFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DTFrom.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.DTFrom.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DTFrom.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.DTFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.DTFrom.Size = new System.Drawing.Size(87, 20);
            this.DTFrom.StyleController = this.txLayoutControl1;
            this.DTFrom.TabIndex = 4;
            // 
            // cmbBoard
            // 
            this.cmbBoard.EnableAutoFocus = true;
            this.cmbBoard.Location = new System.Drawing.Point(142, 3);
            this.cmbBoard.Name = "cmbBoard";
            this.cmbBoard.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBoard.Properties.NullText = "";
            this.cmbBoard.Size = new System.Drawing.Size(89, 20);
            this.cmbBoard.StyleController = this.txLayoutControl1;
            this.cmbBoard.TabIndex = 3;
            // 
            // cmbProduct
            // 
            this.cmbProduct.EnableAutoFocus = true;
            this.cmbProduct.Location = new System.Drawing.Point(70, 3);
            this.cmbProduct.Name = "cmbProduct";
            this.cmbProduct.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbProduct.Properties.NullText = "";
            this.cmbProduct.Size = new System.Drawing.Size(68, 20);
            this.cmbProduct.StyleController = this.txLayoutControl1;
            this.cmbProduct.TabIndex = 1;
            // 
            // cmdRefresh
            // 
            this.cmdRefresh.Location = new System.Drawing.Point(547, 3);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Size = new System.Drawing.Size(24, 20);
            this.cmdRefresh.StyleController = this.txLayoutControl1;
            this.cmdRefresh.TabIndex = 11;
            this.cmdRefresh.Click += new System.EventHandler(this.cmdRefresh_Click);
            // 
            // cmbExchange
            // 
            this.cmbExchange.EnableAutoFocus = true;
            this.cmbExchange.Location = new System.Drawing.Point(3, 3);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbExchange.Properties.NullText = "";
            this.cmbExchange.Size = new System.Drawing.Size(63, 20);
            this.cmbExchange.StyleController = this.txLayoutControl1;
            this.cmbExchange.TabIndex = 0;
            this.cmbExchange.EditValueChanged += new System.EventHandler(this.cmbExchange_EditValueChanged);
            // 
            // cmbInvestor
            // 
            this.cmbInvestor.ActionObject = null;
            this.cmbInvestor.AllowNewInvestor = false;
            this.cmbInvestor.EnableAutoFocus = true;
            this.cmbInvestor.Location = new System.Drawing.Point(324, 3);
            this.cmbInvestor.Name = "cmbInvestor";
            this.cmbInvestor.Properties.AutoComplete = false;
            this.cmbInvestor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbInvestor.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbInvestor.Properties.NullText = "";
            this.cmbInvestor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbInvestor.Size = new System.Drawing.Size(129, 20);
            this.cmbInvestor.StyleController = this.txLayoutControl1;
            this.cmbInvestor.TabIndex = 6;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.cmbScript;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(195, 0);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(125, 24);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(125, 24);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(125, 25);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "layoutControlItem9";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextToControlDistance = 0;
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.cmbBoard;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(139, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(93, 24);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(93, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(93, 24);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.txtOrderID;
            this.layoutControlItem11.CustomizationFormText = "layoutControlItem11";
            this.layoutControlItem11.Location = new System.Drawing.Point(544, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(54, 24);
            this.layoutControlItem11.Text = "layoutControlItem11";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextToControlDistance = 0;
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.cmbOrderID;
            this.layoutControlItem12.CustomizationFormText = "layoutControlItem12";
            this.layoutControlItem12.Location = new System.Drawing.Point(544, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(54, 24);
            this.layoutControlItem12.Text = "layoutControlItem12";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextToControlDistance = 0;
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.cmbHierarchy;
            this.layoutControlItem13.CustomizationFormText = "layoutControlItem13";
            this.layoutControlItem13.Location = new System.Drawing.Point(544, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(54, 24);
            this.layoutControlItem13.Text = "layoutControlItem13";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextToControlDistance = 0;
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem1,
            this.layoutControlItem8,
            this.layoutControlItem10,
            this.layoutControlItem7,
            this.emptySpaceItem1,
            this.emptySpaceItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(577, 44);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.cmbExchange;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(67, 24);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(67, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(67, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cmbProduct;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(67, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(72, 24);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(72, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(72, 24);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.DTFrom;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(139, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(91, 24);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(91, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(91, 24);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.DTTo;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(230, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(91, 24);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(91, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(91, 24);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cmbInvestor;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(321, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(133, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(133, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(133, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.cmdRefresh;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(544, 0);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(28, 24);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(28, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(31, 24);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "layoutControlItem8";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextToControlDistance = 0;
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.cmbStatus;
            this.layoutControlItem10.CustomizationFormText = "layoutControlItem10";
            this.layoutControlItem10.Location = new System.Drawing.Point(454, 0);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(90, 24);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(90, 24);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(90, 24);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.Text = "layoutControlItem10";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextToControlDistance = 0;
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.lblInvestorName;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(283, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(171, 18);
            this.layoutControlItem7.Text = "layoutControlItem7";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 24);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(283, 0);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(283, 10);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(283, 18);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(454, 24);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(118, 18);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(118, 18);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(121, 18);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // OrderBookHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "OrderBookHeader";
            this.Size = new System.Drawing.Size(577, 44);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbHierarchy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOrderID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScript.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DTTo.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DTTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DTFrom.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DTFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
