/*
 * Previews a strategy order request and turns it into exchange orders once the user confirms. The
 * two-argument constructor stores the request and order type, and Load fills the read-only header
 * fields, binds the request's order details to the grid and sets column visibility, captions and
 * number formats. The investor name label is refreshed both when the combo selection changes and
 * when the cache pushes investor data. On Confirm, PopulateObjectData builds one Orders record per
 * leg found in the instrument master. The list is then raised through OrderConfirmed, and the
 * control closes by clicking Cancel, which raises CloseButtonClicked.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.ObjectFactory.Strategies;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.Utilities;

namespace FenbeNor.Strategy.BaseUI
{
    public partial class OrderPreview : DevExpress.XtraEditors.XtraUserControl
    {
        #region Fields

        /// <summary>
        /// Order type text passed by the caller; the value "Market" switches orders to MKT with
        /// price 0 and changes how the premium column is drawn.
        /// </summary>
        private string _orderType;
        /// <summary>
        /// Request whose OrderDetails feed the grid and whose Underlying, Exchange, Strategy,
        /// StrategyID and NetValue feed the header and the built orders.
        /// </summary>
        private StrategyOrderRequest _payoffDetails;
        /// <summary>
        /// Orders built by PopulateObjectData; it is replaced on each successful build and handed
        /// to OrderConfirmed.
        /// </summary>
        private TxList<Orders> _ordersList = new TxList<Orders>();

        #endregion

        #region Constructor

        /// <summary>
        /// Wires handlers after InitializeComponent so the designer-created controls exist;
        /// AllowNewInvestor is set to true here, overriding the designer value of false, before
        /// BindControl runs.
        /// </summary>
        public OrderPreview()
        {
            InitializeComponent();

            this.Load += new EventHandler(OrderPreview_Load);
            this.cmbInvestor.EditValueChanged+=new EventHandler(cmbInvestor_EditValueChanged);
            this.cmbInvestor.AllowNewInvestor = true;
            this.cmbInvestor.BindControl();
            this.btnCancel.Click += new EventHandler(btnCancel_Click);
            this.btnConfirm.Click += new EventHandler(btnConfirm_Click);
            this.grdViewOrders.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(grdViewOrders_CustomDrawCell);
        }

        /// <summary>
        /// Chains to the parameterless constructor for wiring, then keeps the request and locks the
        /// grid down to a read-only view with no menus, group panel, indicator, filter editor or
        /// column moving.
        /// </summary>
        public OrderPreview(BaseObject Item, string OrderType)
            : this()
        {
            this._orderType = OrderType;
            // The as cast leaves the field null when Item is not a StrategyOrderRequest; Load and
            // PopulateObjectData both read it.
            this._payoffDetails = Item as StrategyOrderRequest;
            this.grdViewOrders.OptionsMenu.EnableColumnMenu = false;
            this.grdViewOrders.OptionsMenu.EnableGroupPanelMenu = false;
            this.grdViewOrders.OptionsMenu.EnableFooterMenu = false;
            this.grdViewOrders.OptionsFilter.AllowFilterEditor = false;
            this.grdViewOrders.OptionsView.ShowGroupPanel = false;
            this.grdViewOrders.OptionsView.ShowIndicator = false;
            this.grdViewOrders.OptionsBehavior.Editable = false;
            this.grdViewOrders.OptionsFilter.AllowFilterEditor = false;
            this.grdViewOrders.OptionsCustomization.AllowColumnMoving = false;
        }

        #endregion

        #region Events
    
        /// <summary>
        /// Raised by Confirm with the built order list.
        /// </summary>
        public event OrderPlaced OrderConfirmed;

        /// <summary>
        /// Raised by Cancel, and so also after a successful Confirm, which clicks Cancel in code.
        /// </summary>
        public event ButtonClick CloseButtonClicked;

        #endregion

        #region Button Events

        /// <summary>
        /// Confirm does nothing, not even validation, unless something has subscribed to
        /// OrderConfirmed.
        /// </summary>
        void btnConfirm_Click(object sender, EventArgs e)
        {
            if (this.OrderConfirmed != null)
            {
                if (this.PopulateObjectData())
                {
                    // A build can succeed yet produce no orders, because legs missing from the
                    // instrument master are skipped.
                    if (this._ordersList.Count <= 0)
                    {
                        XtraMessageBox.Show("No order(s) found. to proceed.", "Order Add",
                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    // The list is passed together with the fixed topic string "SOORARQ".
                    this.OrderConfirmed(this._ordersList, "SOORARQ");
                    // Clicking Cancel in code raises CloseButtonClicked, so the host closes the
                    // preview through the same path as a manual cancel.
                    this.btnCancel.PerformClick();
                }
            }
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            if (this.CloseButtonClicked != null)
            {
                CloseButtonClicked(this, e);
            }
        }

        #endregion

        #region Control Events

        /// <summary>
        /// Shows the selected item's UserID in the investor label, limited to 74 characters so the
        /// caption fits.
        /// </summary>
        void cmbInvestor_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.cmbInvestor.SelectedItem != null)
                {
                    // For example, an 80-character UserID is shown as its first 74 characters,
                    // with the full text placed in the tooltip.
                    if (this.cmbInvestor.SelectedItem.UserID.Length > 74)
                    {
                        this.layInvestorName.OptionsToolTip.ToolTip = this.cmbInvestor.SelectedItem.UserID;
                        this.layInvestorName.Text = "Investor Name : " + this.cmbInvestor.SelectedItem.UserID.Substring(0, 74);
                    }
                    else
                    {
                        this.layInvestorName.Text = "Investor Name : " + this.cmbInvestor.SelectedItem.UserID;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fills the grid before the column helpers run, because gv.Columns only has the fields to
        /// hide, rename and format after the DataSource is set.
        /// </summary>
        void OrderPreview_Load(object sender, EventArgs e)
        {
            // Marshals the DataSource assignment onto the grid's UI thread when Load is raised
            // from another thread.
            if (this.grdOrders.InvokeRequired)
            {
                this.grdOrders.Invoke(new MethodInvoker(() =>
                {
                    this.grdOrders.DataSource = this._payoffDetails.OrderDetails;
                }));
            }
            else
            {
                this.grdOrders.DataSource = this._payoffDetails.OrderDetails;
            }

            // Comma-separated field names to hide; ShowHideColumn skips any name that has no
            // matching column.
            this.ShowHideColumn("legNo,Exchange,Product,uniqueSymbol,ParamObject,APITopic,APIVersion,Action,StrategyNo,OrderStatus,MoneyNess,ClientOrderID,OrderID,SecondaryOrderID,ExchangeSymbol,LastMadifiedTime", false);
            // Each entry is "fieldName~Caption"; for example "quantity~Quantity" renames the
            // quantity column.
            this.SetColumnCaption("Lot~Lot Size,OptionType~Option Type,MoneyNess~Strike Price Selection,Verb~Verb,strikePrice~Strike Price,quantity~Quantity,premium~Premium,value~Value,expiryDate~Expiry Month");
            this.txtExchange.Text = this._payoffDetails.Exchange;
            this.txtOrderType.Text = this._orderType;
            // The script box shows the underlying's ExchangeSymbol only when the underlying key is
            // present in the instrument master; otherwise it stays empty.
            if (this._payoffDetails.Underlying != null)
            {
                if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(this._payoffDetails.Underlying))
                {
                    this.txtScript.Text = CacheManager.CacheManager.GetInstrumentMaster[this._payoffDetails.Underlying].StockItemData.ExchangeSymbol;
                }
                else
                {
                    this.txtScript.Text = string.Empty;
                }
            }
            else
            {
                this.txtScript.Text = string.Empty;
            }
            this.txtStrategy.Text = this._payoffDetails.Strategy;
            // The server system date is converted to local time and shown as day/month/year.
            this.txtOrderDate.Text = CacheManager.CacheManager.ConvertServerDateToLocal(CacheManager.CacheManager.ApplicationCache.SystemDate, null).ToString("dd/MM/yyyy");
            // NetValue is formatted with the active language's number format.
            this.layNetValue.Text = "Net Value : " + this._payoffDetails.NetValue.ToString(CacheManager.CacheManager.ActiveLanguage.NumberFormat);

            DevExpress.XtraGrid.Views.Grid.GridView gv = this.grdOrders.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            // Each column is formatted only if it exists. "#,#0" shows 12345 as 12,345, and
            // "#,#0.00" shows 1234.5 as 1,234.50, with separators taken from the current culture.
            if (gv.Columns["strikePrice"] != null)
            {
                gv.Columns["strikePrice"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gv.Columns["strikePrice"].DisplayFormat.FormatString = "#,#0";
            }
            if (gv.Columns["quantity"] != null)
            {
                gv.Columns["quantity"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gv.Columns["quantity"].DisplayFormat.FormatString = "#,#0";
            }
            if (gv.Columns["premium"] != null)
            {
                gv.Columns["premium"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gv.Columns["premium"].DisplayFormat.FormatString = "#,#0.00";
            }
            if (gv.Columns["value"] != null)
            {
                gv.Columns["value"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gv.Columns["value"].DisplayFormat.FormatString = "#,#0.00";
            }
            // Subscribes on every Load so that investor details pushed by the server can update
            // the name label.
            CacheManager.CacheManager.ServerDataRecived += new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
        }

        /// <summary>
        /// For Market orders the premium cell shows the word "Market" instead of a number, matching
        /// the price of 0 that PopulateObjectData sends.
        /// </summary>
        void grdViewOrders_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column.FieldName.Equals("premium") && this.txtOrderType.Text.Equals("Market"))
            {
                e.DisplayText = this.txtOrderType.Text;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shows or hides the given grid columns
        /// </summary>
        /// <param name="columns">comma separated column names</param>
        /// <param name="State">visibility to apply</param>
        private void ShowHideColumn(string columns, bool State)
        {
            // Splits on commas with no trimming, so the names must match the FieldName values
            // exactly.
            string[] _clms = columns.Split(',');
            DevExpress.XtraGrid.Columns.GridColumn _clm = null;
            DevExpress.XtraGrid.Views.Grid.GridView gv = this.grdOrders.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            foreach (var item in _clms)
            {
                _clm = gv.Columns[item];
                if (_clm != null)
                {
                    // Invoke runs the change synchronously on the grid's thread when called from
                    // another thread.
                    if (this.grdOrders.InvokeRequired)
                    {
                        this.grdOrders.Invoke(new MethodInvoker(() =>
                        {
                            _clm.Visible = State;
                        }));
                    }
                    else
                    {
                        _clm.Visible = State;
                    }
                }
            }
        }

        /// <summary>
        /// Takes comma-separated "field~caption" pairs, looks up each column by the part before "~"
        /// and sets its caption to the part after it.
        /// </summary>
        private void SetColumnCaption(string columns)
        {
            string[] _clms = columns.Split(',');
            DevExpress.XtraGrid.Columns.GridColumn _clm = null;
            string[] _caption;
            DevExpress.XtraGrid.Views.Grid.GridView gv = this.grdOrders.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            foreach (var item in _clms)
            {
                _caption = item.Split('~');
                _clm = gv.Columns[_caption[0]];
                if (_clm != null)
                {
                    if (this.grdOrders.InvokeRequired)
                    {
                        this.grdOrders.Invoke(new MethodInvoker(() =>
                        {
                            _clm.Caption = _caption[1];
                        }));
                    }
                    else
                    {
                        _clm.Caption = _caption[1];
                    }
                }
            }
        }

        /// <summary>
        /// Populates the object list with the transaction data
        /// </summary>
        /// <returns></returns>
        private bool PopulateObjectData()
        {
            // status stays false on every early return and on any exception, so the caller does
            // not raise OrderConfirmed in those cases.
            bool status = false;
            double orderPrice = 0.0;
            try
            {
                string _parntClOrdrID = string.Empty;
                string _userId = string.Empty;
                InstrumentMaster _stkData = new InstrumentMaster();

                // The underlying must be non-null and present in the instrument master; this
                // lookup only validates it, because _stkData is replaced per leg below.
                if (this._payoffDetails.Underlying != null)
                {
                    if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(this._payoffDetails.Underlying))
                    {
                        _stkData = CacheManager.CacheManager.GetInstrumentMaster[this._payoffDetails.Underlying];
                    }
                    else
                    {
                        XtraMessageBox.Show("Underlying not found", "Script Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return status = false;
                    }
                }
                else
                {
                    XtraMessageBox.Show("Underlying not found", "Script Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return status = false;
                }
                String _effectiveDate = null;
                // Today's date as an eight-digit yyyyMMdd string, later parsed to a long for both
                // ExpiryDate and TransactionDate.
                _effectiveDate = DateTime.Parse(DateTime.Now.ToString()).ToString("yyyyMMdd");

                // A selected investor with a non-empty UserCode is required; the UserCode becomes
                // each order's ClientID.
                if (this.cmbInvestor.SelectedItem != null && this.cmbInvestor.SelectedItem.UserCode != "")
                {
                    _userId = this.cmbInvestor.SelectedItem.UserCode;
                }
                else
                {
                    XtraMessageBox.Show("Please Enter the Client ID", "Investor Selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.cmbInvestor.Focus();
                    return status = false;
                }

                // A fresh list on each call keeps repeated Confirm clicks from adding orders
                // twice.
                _ordersList = new TxList<Orders>();
                // The parent ID is StrategyID followed by GenerateRandomKey(6); each leg's
                // ClientOrderID adds "~" and its leg number, so parent P and leg 2 give "P~2".
                _parntClOrdrID = this._payoffDetails.StrategyID + CacheManager.CacheManager.GenerateRandomKey(6);
                long _lStrategyId = 0;
                // A StrategyID that is not numeric leaves _lStrategyId at 0.
                long.TryParse(this._payoffDetails.StrategyID, out _lStrategyId);
                foreach (var obj in this._payoffDetails.OrderDetails)
                {
                    Orders _ord = new Orders();

                    _ord.ClientID = _userId;
                    _ord.ClientOrderID = _parntClOrdrID + "~" + obj.legNo.ToString();
                    _ord.StrategyID = _lStrategyId;
                    _ord.StrategyOrderCode = _parntClOrdrID;
                    // The leg's instrument key is Exchange, "-13-", then uniqueSymbol, for example
                    // "X-13-ABC". Legs whose key is not in the instrument master produce no order.
                    string _uniqueSymbol = obj.Exchange + "-" + 13.ToString() + "-" + obj.uniqueSymbol;
                    if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(_uniqueSymbol))
                    {
                        orderPrice = obj.premium;
                        _stkData = CacheManager.CacheManager.GetInstrumentMaster[_uniqueSymbol];
                        _ord.UniqueSymbol = _stkData.StockItemData.UniqueSymbol;
                        _ord.NoOfOrderLegs = 0;
                        _ord.OrderLegNo = 0;
                        _ord.Symbol = _stkData.StockItemData.UniqueSymbolAPI;
                        // When GetProduct finds no match, the product falls back to "5". Only
                        // product "5" carries the instrument's CIFF code; every other product gets
                        // "NA".
                        FenbenorEnum _product = CacheManager.CacheManager.GetProduct(_stkData.StockItemData.ExDestination, _stkData.StockItemData.Product);
                        if (_product != null)
                        {
                            _ord.Product = _product.APIValue;
                        }
                        else
                        {
                            _ord.Product = "5";
                        }
                        if (_ord.Product == "5")
                        {
                            _ord.CiffCode = _stkData.StockItemData.CIFFCode;
                        }
                        else
                        {
                            _ord.CiffCode = "NA";
                        }
                        // A missing exchange aborts the whole build and returns false, so any
                        // orders already added are never confirmed.
                        if (CacheManager.CacheManager.ExchangeDictonary.ContainsKey(this._payoffDetails.Exchange))
                        {
                            _ord.ExDestination = CacheManager.CacheManager.ExchangeDictonary[this._payoffDetails.Exchange].APIValue;
                        }
                        else
                        {
                            XtraMessageBox.Show("Exchange not found", "Script Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return status = false;
                        }
                        // OE default settings are keyed by ExDestination and Product joined with
                        // "_".
                        string _oeKey = _stkData.StockItemData.ExDestination + "_" + _stkData.StockItemData.Product;
                        bool _defaultAssigment = false;
                        if (CacheManager.CacheManager.ApplicationSettings.OEDefaultSettings.ContainsKey(_oeKey))
                        {
                            OESettingsDetails _oeSetting = CacheManager.CacheManager.ApplicationSettings.OEDefaultSettings[_oeKey];
                            if (_oeSetting != null)
                            {
                                // A default TimeInForce of "GTD" is sent as "DAY"; any other value
                                // passes through unchanged.
                                if (_oeSetting.TimeInForce == "GTD")
                                {
                                    _ord.TimeInForce = "DAY";
                                }
                                else
                                {
                                    _ord.TimeInForce = _oeSetting.TimeInForce;
                                }
                                if (this._orderType == "Market")
                                {
                                    _ord.OrderType = "MKT";
                                    _ord.Price = 0;
                                }
                                else
                                {
                                    _ord.OrderType = "LMT";
                                    _ord.Price = orderPrice;
                                }
                                _ord.CashMargin = _oeSetting.Segment;
                            }
                            else
                            {
                                _defaultAssigment = true;
                            }
                        }
                        else
                        {
                            _defaultAssigment = true;
                        }
                        _ord.Side = obj.Verb.ToUpper();
                        // Used when no setting exists for the key or the setting is null. Market
                        // orders become MKT at price 0 and all others LMT at the leg premium.
                        // TimeInForce is DAY, and CashMargin is CARYFWD for OPTSTK and INTRADAY
                        // for any other product.
                        if (_defaultAssigment)
                        {
                            if (this._orderType == "Market")
                            {
                                _ord.OrderType = "MKT";
                                _ord.Price = 0;
                            }
                            else
                            {
                                _ord.OrderType = "LMT";
                                _ord.Price = orderPrice;
                            }
                            _ord.TimeInForce = "DAY";
                            if (_stkData.StockItemData.Product == "OPTSTK")
                            {
                                _ord.CashMargin = "CARYFWD";
                            }
                            else
                            {
                                _ord.CashMargin = "INTRADAY";
                            }
                        }
                        _ord.StopPrice = 0;
                        _ord.MktProtectionPercent = 0;
                        // The quantity is given in lots, so 2 lots of size 50 give an OrderQty of
                        // 100.
                        _ord.OrderQty = obj.quantity * obj.Lot;
                        _ord.MaxFloor = 0;
                        _ord.MinQty = 0;
                        _ord.ExecInst = "";
                        _ord.OrderCapacity = "I";
                        _ord.ExpiryDate = long.Parse(_effectiveDate);
                        _ord.ApplicationType = "GU";
                        _ord.PriceViolateOverrideFlag = "N";
                        _ord.SettlorID = "";
                        _ord.TransactionDate = long.Parse(_effectiveDate);
                        _ord.TransactionTime = 0;
                        _ord.IsSpreadContract = _stkData.StockItemData.IsSpreadContract;
                        _ord.IsCurrency = _stkData.StockItemData.IsCurrency;
                        this._ordersList.Add(_ord);
                    }
                }
                // Reached only after every leg has been processed without an early return.
                status = true;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return status;
        }

        /// <summary>
        /// Handles cache pushes on the "USERNAMP" topic. The label changes only when the combo text
        /// equals the pushed investor's UserCode or UserID, so details for other investors are
        /// ignored.
        /// </summary>
        private void CacheManager_ServerDataRecived(object Data = null, string Topic = null, string UID = null)
        {
            try
            {
                if (Topic != null && ((Topic == "USERNAMP") && (Data != null)))
                {
                    FenbeNor.ObjectFactory.EQInvesterDetails investorDetails = (Data as FenbeNor.ObjectFactory.EQInvesterDetails);
                    if (this.cmbInvestor.Text == investorDetails.UserCode || this.cmbInvestor.Text == investorDetails.UserID)
                    {
                        // The display name uses the same 74-character limit and tooltip as the
                        // combo selection handler.
                        string _displayName = CacheManager.CacheManager.GetDisplayValue(Data as FenbeNor.ObjectFactory.EQInvesterDetails);
                        if (_displayName.Length > 74)
                        {
                            this.layInvestorName.OptionsToolTip.ToolTip = _displayName;
                            this.layInvestorName.Text = "Investor Name : " + _displayName.Substring(0, 74);
                        }
                        else
                        {
                            this.layInvestorName.Text = "Investor Name : " + _displayName;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from a push are logged rather than rethrown into the cache's event
                // raiser.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion
    }
}
