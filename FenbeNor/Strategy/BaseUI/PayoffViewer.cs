/*
 * Shows a strategy payoff and lets the user edit its option legs and place orders for them. The
 * header raises a submit carrying a StrategyPayoffRequest; payOffHeader1_OnSubmitClick sends it as
 * a PAYOFF request through RequestHandler.MTASRequest, and PayoffDllResponse stores the returned
 * StrategyPayoffDetails, binds its legs to the grid, shows the net value, fills the selected
 * payoff tab and opens the history chart. Grid edits to strike, quantity and premium recompute
 * each row's value and the net value, Refresh sends the edited legs back, and the limit and market
 * buttons validate the legs and raise StrategyOrderPlaced. When invoked from the strategy finder,
 * the legs are built from the finder rows of one profile and stay read-only until
 * RefreshInvokeFromFinder. Commons.ServerRequest is shared request state: each sender here checks
 * Complete, clears it before sending, and each callback or failed send sets it back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.ObjectFactory;
using FenbeNor.Strategy.BaseControls;
using DevExpress.XtraWaitForm;
using FenbeNor.ObjectFactory.Strategies;
using FenbeNor.Utilities;
using FenbeNor.DataLayer;
using DevExpress.XtraEditors.Repository;
using FenbeNor.Strategies.CacheManager;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using AxSTOCKCHARTXLib;
using DevExpress.XtraBars;
using System.IO;
using DevExpress.XtraGrid.Views.Base;
using FenbeNor.CacheManager;
using FenbeNor.Interfaces;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using FenbeNor.Graph.UI;
using FenbeNor.Graph.Utilities;
using FenbeNor.BaseUI.Common;
using FenbeNor.ResourceManager;
using FenbeNor.BaseControls.Controls;
using FenbeNor.Graph;

namespace FenbeNor.Strategy.BaseUI
{
    /// <summary>
    ///  This is the BaseUI of PayoffViewer
    /// </summary>
    public partial class PayoffViewer : XtraUserControl, IPersistentWidget
    {
        /// <summary>
        /// Holds the instrument passed to SetPriceSource.
        /// </summary>
        InstrumentMaster _selected;

        /// <summary>
        /// Set by OpenAxCharts once the history chart is built and cleared by OpenAxStreamCharts,
        /// so the stream chart is requested on the first switch to it after each payoff response,
        /// not on every switch.
        /// </summary>
        private bool _doOpenAxStreamCharts = false;

        /// <summary>
        /// Stores the argument of the one-parameter constructor.
        /// </summary>
        private object _Mode;
        /// <summary>
        /// True from InvokeFromFinder until RefreshInvokeFromFinder. While true, grid cells are
        /// read-only, legs come from the finder rows, no custom editors are attached, and Refresh
        /// stays disabled after every payoff response.
        /// </summary>
        private bool _FromFinder;
        /// <summary>
        /// The leg object of the row last clicked or focused. The editor handlers write edits
        /// straight into it, so a null value makes those handlers do nothing.
        /// </summary>
        private StrategyOrderDetails SelectedOrder;

        /// <summary>
        /// Repository editors created by ModifyCellProperty for the expiry, strike, quantity and
        /// premium columns; the two combo boxes are refilled from the cache each time their cells
        /// are clicked.
        /// </summary>
        private RepositoryItemComboBox riComboBox;
        private RepositoryItemComboBox riComboBoxPrice;
        private RepositoryItemSpinEdit riSpinEditQty;
        private RepositoryItemSpinEdit riSpinEditPremium;

        /// <summary>
        /// Record the increments last applied by SetQuantityLimits and SetPremiumLimits.
        /// </summary>
        private decimal _QuantityIncrement;
        private decimal _PremiumIncrement;

        /// <summary>
        /// Finder rows and the profile string chosen in the finder; GetOrderDetailsFromFinder keeps
        /// only the rows whose StrategyProfileString equals this profile.
        /// </summary>
        private BindingList<StrategyFinderResponseSpreadout> _finderDB;
        private string _strategyProfile;

        /// <summary>
        /// Underlying parameters for the charts, filled by OpenAxCharts from the header and the
        /// last payoff request and read by CreateHistoricalChart, OpenAxStreamCharts and
        /// CreateStreaminigChart.
        /// </summary>
        private int mtasProduct;
        private string mtasSymbol;
        private string mtasExpiryDate;
        private string mtasExchange;
        private string mtasDisplaySymbol;
        private string mtasExchangeProduct;

        /// <summary>
        /// Once the stream handler starts, InitialiseStreamHandler is not called again; the two
        /// chart flags make the first chart call open a chart and later calls reuse it.
        /// </summary>
        private bool IsStreamHandlerInitialised;
        private bool IsHistoricalChartCreated;
        private bool IsStreaminigChartCreated;

        /// <summary>
        /// The chart objects inside axHistory and axStream, captured in the constructor and read
        /// through AxHistoryChart and AxStreamChart.
        /// </summary>
        private AxSTOCKCHARTXLib.AxStockChartX _AxHistoryChart;
        private AxSTOCKCHARTXLib.AxStockChartX _AxStreamChart;
        /// <summary>
        /// Status bar items of each chart, taken from the chart controls in the constructor.
        /// </summary>
        private Dictionary<string, BarStaticItem> _dicStbHistory;
        private Dictionary<string, BarStaticItem> _dicStbStream;
        /// <summary>
        /// Either "HistoryChart" or "StreamChart", written by ShowHideStockChart when it changes
        /// the visible chart.
        /// </summary>
        private string _ActiveStockChart;

        /// <summary>
        /// References to the three designer layout groups, exposed through layHeader,
        /// layOrderDetails and layPayoffDetails.
        /// </summary>
        private LayoutGroup _layHeader;
        private LayoutGroup _layOrderDetails;
        private LayoutGroup _layPayoffDetails;

        //Delegates
        public event ScriptChanged SymbolComboChanged;
        /// <summary>
        /// Raised by the order buttons with the built request and "Limit" or "Market"; with no
        /// subscriber both buttons do nothing at all, not even validation.
        /// </summary>
        public event OrderPlaced StrategyOrderPlaced;
        /// <summary>
        /// Forwarded from the history chart's compare-chart menu by ObjGraph_OnMenuCompareChart.
        /// </summary>
        public event ItemClickEventHandler OnPayoffMenuCompareChart;

        #region Public Properties

        /// <summary>
        /// Gets or sets sub-Charts.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public AxSTOCKCHARTXLib.AxStockChartX AxHistoryChart
        {
            // Read-only; returns the chart captured from axHistory. It stays null in design mode
            // because the constructor skips that assignment there.
            get
            {
                return _AxHistoryChart;
            }
        }

        /// <summary>
        /// Gets or sets sub-Charts.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public AxSTOCKCHARTXLib.AxStockChartX AxStreamChart
        {
            // Read-only; returns the chart captured from axStream, null in design mode for the
            // same reason.
            get
            {
                return _AxStreamChart;
            }
        }


        /// <summary>
        /// Gets or sets the dictionay containing the controls in statusbar that currently updates for history chart.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Dictionary<string, BarStaticItem> DicStbHistory
        {
            // Starts as axHistory.DicStatusbar; assigning a new dictionary changes only the
            // reference kept here, not the one held by axHistory.
            get
            {
                return _dicStbHistory;
            }
            set
            {
                _dicStbHistory = value;
            }
        }

        /// <summary>
        /// Gets or sets the dictionay containing the controls in statusbar that currently updates for stream chart.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Dictionary<string, BarStaticItem> DicStbStream
        {
            // Starts as axStream.DicStatusbar; assigning replaces only the reference kept here.
            get
            {
                return _dicStbStream;
            }
            set
            {
                _dicStbStream = value;
            }
        }

        /// <summary>
        /// Gets or sets the type of the active stock chart.
        /// </summary>
        /// <value>The type of the active stock chart.</value>
        public string ActiveStockChart
        {
            // Setting this only changes the recorded name; switching the visible chart is done by
            // ShowHideStockChart.
            get
            {
                return _ActiveStockChart;
            }
            set
            {
                _ActiveStockChart = value;
            }
        }

        /// <summary>
        /// Starts as the designer group layGrpPayoffHeader; assigning replaces only this reference,
        /// not the group shown in the layout.
        /// </summary>
        public LayoutGroup layHeader
        {
            get
            {
                return _layHeader;
            }
            set
            {
                _layHeader = value;
            }
        }

        /// <summary>
        /// Starts as layGrpOrderDetails; assigning replaces only this reference.
        /// </summary>
        public LayoutGroup layOrderDetails
        {
            get
            {
                return _layOrderDetails;
            }
            set
            {
                _layOrderDetails = value;
            }
        }

        /// <summary>
        /// Starts as layGrpDetails; assigning replaces only this reference.
        /// </summary>
        public LayoutGroup layPayoffDetails
        {
            get
            {
                return _layPayoffDetails;
            }
            set
            {
                _layPayoffDetails = value;
            }
        }
        #endregion Public Properties

        /// <summary>
        /// Replaced by the header's request on every submit. Its Exchange and Symbol are reused by
        /// Refresh, by the expiry and strike lookups and by the charts, and its packet is resent
        /// for each continuation block.
        /// </summary>
        StrategyPayoffRequest _payoffRequest = new StrategyPayoffRequest();
        /// <summary>
        /// Replaced by each PAYOFF reply. The grid binds to its OrderDetails list, so grid edits
        /// change these legs, and the order buttons and Refresh read them from here.
        /// </summary>
        StrategyPayoffDetails _payoffDetails = new StrategyPayoffDetails();
        StrategyPayoffRequest _payoffDetailsRequest = new StrategyPayoffRequest();
        /// <summary>
        /// Shown and hidden through Commons.DoProgressPanel around each server request.
        /// </summary>
        ProgressPanel MyProgressPanel = new ProgressPanel();
        DevExpress.Utils.ToolTipController MyToolTipController = new DevExpress.Utils.ToolTipController();

        /// <summary>
        /// Each entry is "caption~name~tag". The caption becomes the tab text, the name names the
        /// tab page, its GridChartControl and its isDataComputed key, and the tag (two
        /// comma-separated series names) is copied to the control. For example
        /// "Delta~Delta~CallDelta,PutDelta" gives a tab titled Delta, named Delta, whose control
        /// has the tag "CallDelta,PutDelta".
        /// </summary>
        string[] pageList = new string[]{"P&L~PNL~CallOption,PutOption"
                                ,"Delta~Delta~CallDelta,PutDelta"
                                ,"Gamma~Gamma~Gamma,Gamma"
                                ,"Theta~Theta~CallTheta,PutTheta"
                                ,"Vega~Vega~Vega,Vega"
                                ,"Rho~Rho~CallRho,PutRho"
                                };

        /// <summary>
        /// One flag per payoff page name. False means the page must be computed when it is next
        /// selected; ProcessPayoffTab with resetData sets every flag back to false.
        /// </summary>
        Dictionary<string, bool> isDataComputed = new Dictionary<string, bool>();

        /// <summary>
        /// Keyed by legNo. The first strike change on a leg stores that leg's original strike and
        /// premium, so choosing the original strike again restores its premium.
        /// </summary>
        private Dictionary<int, List<LegValues>> OrderLegValues = new Dictionary<int, List<LegValues>>();

        /// <summary>
        /// Builds the designer layout and, at run time, sets up the grid and buttons; data arrives
        /// later through a header submit or InvokeFromFinder.
        /// </summary>
        public PayoffViewer()
        {
            InitializeComponent();

            // This property is static, so the setting applies to every DevExpress data controller
            // in the process, not only this grid.
            DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;

            // Event wiring, cache-dependent setup and the chart captures run only outside design
            // mode.
            if (!this.DesignMode)
            {
                this.InitControl();

                // Column, group and footer menus, grouping, filtering and column moving are off.
                // Editable is on for the whole view, and grdOrderView_CustomRowCellEdit then
                // narrows which columns may be edited.
                grdOrderView.OptionsMenu.EnableColumnMenu = false;
                grdOrderView.OptionsMenu.EnableGroupPanelMenu = false;
                grdOrderView.OptionsMenu.EnableFooterMenu = false;
                grdOrderView.OptionsFilter.AllowFilterEditor = false;
                grdOrderView.OptionsView.ShowGroupPanel = false;
                grdOrderView.OptionsView.ShowIndicator = false;
                grdOrderView.OptionsBehavior.Editable = true;
                grdOrderView.OptionsCustomization.AllowGroup = false;
                grdOrderView.OptionsCustomization.AllowFilter = false;
                grdOrderView.OptionsFilter.AllowFilterEditor = false;
                grdOrderView.OptionsCustomization.AllowColumnMoving = false;

                grdOrderView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(grdOrderView_CustomRowCellEdit);
                grdOrderView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(grdOrderView_RowCellStyle);

                // Refresh and Back Test start disabled; Refresh is enabled later by a leg edit or
                // by a payoff reply with legs.
                btnRefresh.Enabled = false;
                btnBackTest.Enabled = false;

                // The order buttons are wired here, while Refresh and the chart toggle are wired
                // in PayoffViewer_Load.
                btnMarketOrder.Click += new EventHandler(btnMarketOrder_Click);
                btnLimitOrder.Click += new EventHandler(btnLimitOrder_Click);

                btnStockChart.Image = Resource.chart_curve;

                //Initilisation of Global structures
                _layHeader = layGrpPayoffHeader;
                _layOrderDetails = layGrpOrderDetails;
                _layPayoffDetails = layGrpDetails;

                // The chart objects and status dictionaries must be captured before
                // ShowHideStockChart runs, because it reads AxHistoryChart.Name.
                _AxHistoryChart = this.axHistory.AxChart;
                _AxStreamChart = this.axStream.AxChart;
                _dicStbHistory = axHistory.DicStatusbar;
                _dicStbStream = axStream.DicStatusbar;

                // Starts with the history chart visible, which also sets the toggle's tag to
                // "StreamChart".
                ShowHideStockChart("HistoryChart");

                // The chart toggle is disabled and its layout item never shown, so the visible
                // chart changes only through calls such as the one in OpenAxCharts.
                btnStockChart.Enabled = false;
                layoutControlItem8.Visibility = LayoutVisibility.Never;
            }
        }


        /// <summary>
        /// Runs the parameterless constructor first, then stores Mode.
        /// </summary>
        public PayoffViewer(object Mode) : this() { _Mode = Mode; }
        
        /// <summary>
        /// Builds a limit order from the current legs and header selection, checks that strike,
        /// quantity and premium are positive on every leg, and then raises StrategyOrderPlaced with
        /// "Limit".
        /// </summary>
        private void btnLimitOrder_Click(object sender, EventArgs e)
        {
            if (StrategyOrderPlaced != null)
            {
                // When the cache reports that strategy orders are not allowed, a message is shown
                // and no request is built.
                if (!FenbeNor.Strategies.CacheManager.CacheManager.IsStrategyOrderAllowed)
                {
                    XtraMessageBox.Show("User cannot place an order. Derivative product is not registered."
                        , "Place Order", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                StrategyOrderRequest soRequest = new StrategyOrderRequest();
                // The net value and the leg list are taken from _payoffDetails; the list is the
                // one bound to the grid, so unsaved grid edits are included.
                soRequest.NetValue = this._payoffDetails.NetValue;
                soRequest.OrderDetails = this._payoffDetails.OrderDetails;
                soRequest.OrderType = "Limit";
                soRequest.Underlying = payOffHeader1.UniqueSymbol;


                // Exchange and strategy fields stay unset when the header has no selection for
                // them.
                if (payOffHeader1.Exchange != null)
                {
                    soRequest.Exchange = payOffHeader1.Exchange.DisplayString;
                    soRequest.ExchangeAPI = payOffHeader1.Exchange.APIValue;
                }

                if (payOffHeader1.Strategy != null)
                {
                    soRequest.Strategy = payOffHeader1.Strategy.StrategyName;
                    soRequest.StrategyID = payOffHeader1.Strategy.StrategyID.ToString();
                }

                // Receives the name of the first failing field, which forms the message; for
                // example a leg with quantity 0 shows "Quantity should be greater than zero."
                string RowHandle = string.Empty;
                //Order Validation for Strike Price,Qty and premium
                if (!ValidateOrderValues(soRequest,true,true,true,out RowHandle))
                {
                    XtraMessageBox.Show(RowHandle + " should be greater than zero."
                        , "Place Order", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                StrategyOrderPlaced(soRequest, "Limit");

            }
        }

        /// <summary>
        /// Same as the limit button except for the "Market" order type and that premiums are not
        /// checked.
        /// </summary>
        private void btnMarketOrder_Click(object sender, EventArgs e)
        {
            if (StrategyOrderPlaced != null)
            {
                if (!FenbeNor.Strategies.CacheManager.CacheManager.IsStrategyOrderAllowed)
                {
                    XtraMessageBox.Show("User cannot place an order. Derivative product is not registered."
                        , "Place Order", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                StrategyOrderRequest soRequest = new StrategyOrderRequest();
                soRequest.NetValue = this._payoffDetails.NetValue;
                soRequest.OrderDetails = this._payoffDetails.OrderDetails;
                soRequest.OrderType = "Market";
                soRequest.Underlying = payOffHeader1.UniqueSymbol;

                if (payOffHeader1.Exchange != null)
                {
                    soRequest.Exchange = payOffHeader1.Exchange.DisplayString;
                    soRequest.ExchangeAPI = payOffHeader1.Exchange.APIValue;
                }

                if (payOffHeader1.Strategy != null)
                {
                    soRequest.Strategy = payOffHeader1.Strategy.StrategyName;
                    soRequest.StrategyID = payOffHeader1.Strategy.StrategyID.ToString();
                }

                // With premium validation off, a leg whose only fault is a zero premium still
                // passes, even though Info then names Premium.
                string RowHandle = string.Empty;
                //Order Validation for Strike Price and Qty
                if (!ValidateOrderValues(soRequest, true, true, false, out RowHandle))
                {
                    XtraMessageBox.Show(RowHandle + " should be greater than zero."
                        , "Place Order", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                StrategyOrderPlaced(soRequest, "Market");

            }

        }

        /// <summary>
        /// The grid raises this when it needs a cell editor, and the handler sets AllowEdit on that
        /// cell's column. Outside finder mode only expiryDate, quantity, premium and strikePrice
        /// stay editable; in finder mode every column is read-only.
        /// </summary>
        private void grdOrderView_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            try
            {

                if (!_FromFinder)
                {
                    if (e.Column.FieldName.Equals("expiryDate") || e.Column.FieldName.Equals("quantity")
                        || e.Column.FieldName.Equals("premium") || e.Column.FieldName.Equals("strikePrice"))
                        e.Column.OptionsColumn.AllowEdit = true;
                    else
                        e.Column.OptionsColumn.AllowEdit = false;
                }
                else
                    e.Column.OptionsColumn.AllowEdit = false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Colors cells whose column has a spin or combo editor with white text on a
        /// turquoise-to-teal background. ModifyCellProperty gives columns these editors only
        /// outside finder mode, so the coloring marks the editable columns.
        /// </summary>
        private void grdOrderView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {

            if (e.Column.ColumnEdit != null)
            {
                if (e.Column.ColumnEdit.EditorTypeName == "SpinEdit")
                {
                    e.Appearance.ForeColor = Color.White;
                    e.Appearance.BackColor = Color.DarkTurquoise;
                    e.Appearance.BackColor2 = Color.Teal;
                }

                if (e.Column.ColumnEdit.EditorTypeName == "ComboBoxEdit")
                {
                    e.Appearance.ForeColor = Color.White;
                    e.Appearance.BackColor = Color.DarkTurquoise;
                    e.Appearance.BackColor2 = Color.Teal;
                }
            }
        }

        #region Form Event's Handling

        /// <summary>
        /// Runs once when the control loads: hooks disposal, Refresh and the chart toggle, builds
        /// the tabs, binds the legs, prepares the grid columns and editors, starts both charts, and
        /// disables the order buttons and the Greek payoff tabs.
        /// </summary>
        private void PayoffViewer_Load(object sender, EventArgs e)
        {
            this.Disposed += new EventHandler(PayoffViewer_Disposed);
            btnStockChart.Click += new EventHandler(btnStockChart_Click);
            btnRefresh.Click += new EventHandler(btnRefresh_Click);

            // The payoff tabs must be built before the Greeks tab: CreateGridChartControl adds a
            // GridChartControl and an isDataComputed flag to every page present at that moment, so
            // the Greeks page gets neither and page changes route it to ProcessPayoffGreekTab.
            CreateGridChartControl();

            this.txTab.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(txTab_SelectedPageChanged);
            CreateGreeksTab();

            // In finder mode the legs come from the finder rows; otherwise the grid binds to the
            // current leg list, which is empty until a reply arrives.
            if (_FromFinder)
            {
                GetOrderDetailsFromFinder();
            }
            else
            {
                if (grdOrders.InvokeRequired)
                    grdOrders.Invoke(new MethodInvoker(delegate
                    {
                        this.grdOrders.DataSource = _payoffDetails.OrderDetails;
                    }));
                else
                    this.grdOrders.DataSource = _payoffDetails.OrderDetails;
            }


            // Hides internal leg fields; names with no column in the view are skipped, so this is
            // harmless when the grid has fewer columns.
            this.ShowHideColumn("legNo,Exchange,Product,uniqueSymbol,StrategyNo,OrderStatus,Action,MoneyNess,ClientOrderID,OrderID,SecondaryOrderID,ExchangeSymbol,LastMadifiedTime", false);
            // Each entry is "field~caption", for example "Lot~Lot Size" gives the Lot column the
            // caption "Lot Size".
            this.SetColumnCaption("expiryDate~Expiry Month,Lot~Lot Size,OptionType~Option Type,MoneyNess~Strike Price Selection,Verb~Verb,strikePrice~Strike Price,quantity~Quantity,premium~Premium,value~Value");
            // Runs after binding because the editors attach only to columns that already exist in
            // the view.
            this.ModifyCellProperty();

            axHistory.OnPostLoad("GWS");
            axStream.OnPostLoad("GWS", null);

            // The order buttons and Refresh wait for a payoff reply with at least one leg.
            this.btnLimitOrder.ThreadSafeEnableDisable(false);
            this.btnMarketOrder.ThreadSafeEnableDisable(false);
            this.btnRefresh.ThreadSafeEnableDisable(false);

            // Pages 1 to 5 are Delta, Gamma, Theta, Vega and Rho from pageList; P&L at index 0 and
            // the Greeks page at index 6 stay enabled.
            this.txTab.TabPages[1].PageEnabled = false;
            this.txTab.TabPages[2].PageEnabled = false;
            this.txTab.TabPages[3].PageEnabled = false;
            this.txTab.TabPages[4].PageEnabled = false;
            this.txTab.TabPages[5].PageEnabled = false;
        }

        /// <summary>
        /// Adds one more tab page, "GreeksInfo", holding a TxGreekInfo that fills it, and selects
        /// the first page. Errors are logged, and EndUpdate runs on every path so the tab control
        /// is not left mid-update.
        /// </summary>
        private void CreateGreeksTab()
        {
            try
            {
                txTab.BeginUpdate();

                DevExpress.XtraTab.XtraTabPage _tabPage = new DevExpress.XtraTab.XtraTabPage();

                _tabPage.Name = "GreeksInfo";
                _tabPage.Text = "Greeks";

                TxGreekInfo greekInfo = new TxGreekInfo();

                _tabPage.Controls.Add(greekInfo);
                greekInfo.Dock = DockStyle.Fill;

                txTab.TabPages.Add(_tabPage);

                if (txTab.TabPages != null)
                {
                    txTab.SelectedTabPageIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                txTab.EndUpdate();
            }
        }

        /// <summary>
        /// Releases the shared request state when the control is disposed.
        /// RequestHandler.DisposeDelegate is given the pending request type before that type is
        /// cleared, so the last two lines must stay in this order.
        /// </summary>
        private void PayoffViewer_Disposed(object sender, EventArgs e)
        {
            Commons.ServerRequest.Complete = true;
            Commons.ServerRequest.Info = null;
            FenbeNor.DataLayer.RequestHandler.DisposeDelegate(new string[] { Commons.ServerRequest.Type });
            Commons.ServerRequest.Type = null;
        }

        #endregion Form Event's Handling

        #region Design and Other Functions


        /// <summary>
        /// Modifies the data type for grid control's column
        /// Used in grdOrders -> grdOrderView(Grid CellValue)
        /// </summary>
        /// <returns>void</returns>
        private void ModifyCellProperty()
        {
            //Setting Celledit for expiryDate
            riComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            // New repository items are made on each call (from Load and from
            // RefreshInvokeFromFinder) and registered with the grid. The expiry combo has its text
            // editor disabled, so only listed dates can be chosen.
            this.grdOrders.RepositoryItems.Add(riComboBox);
            riComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            // Strike combo: numeric mask with two decimals used for display as well, and no free
            // typing, so only listed strikes can be picked.
            riComboBoxPrice = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.grdOrders.RepositoryItems.Add(riComboBoxPrice);
            riComboBoxPrice.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            riComboBoxPrice.Mask.EditMask = @"#######,0.00";
            riComboBoxPrice.Mask.UseMaskAsDisplayFormat = true;
            riComboBoxPrice.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            //QtyCelledit
            riSpinEditQty = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            // Quantity spin: whole numbers from 0 to int.MaxValue in steps of 1.
            this.grdOrders.RepositoryItems.Add(riSpinEditQty);
            riSpinEditQty.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            riSpinEditQty.Mask.EditMask = @"#####,0;";
            riSpinEditQty.Mask.UseMaskAsDisplayFormat = true;

            riSpinEditQty.Increment = 1;
            riSpinEditQty.MinValue = 0;
            riSpinEditQty.MaxValue = int.MaxValue;

            // Premium spin: two-decimal numeric mask; its step and limits are set by
            // SetPremiumLimits when a premium cell is clicked.
            riSpinEditPremium = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.grdOrders.RepositoryItems.Add(riSpinEditPremium);
            riSpinEditPremium.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            riSpinEditPremium.Mask.EditMask = @"#######,0.00";
            riSpinEditPremium.Mask.UseMaskAsDisplayFormat = true;

            // Outside finder mode the custom editors are attached and value changes are tracked;
            // in finder mode columns keep their default editors and no recalculation is hooked.
            if (!_FromFinder)
            {
                if (this.grdOrderView.Columns["expiryDate"] != null)
                {
                    this.grdOrderView.Columns["expiryDate"].ColumnEdit = riComboBox;
                }
                
                if (this.grdOrderView.Columns["strikePrice"] != null)
                    this.grdOrderView.Columns["strikePrice"].ColumnEdit = riComboBoxPrice;
                
                if (this.grdOrderView.Columns["quantity"] != null)
                    this.grdOrderView.Columns["quantity"].ColumnEdit = riSpinEditQty;
                
                if (this.grdOrderView.Columns["premium"] != null)
                    this.grdOrderView.Columns["premium"].ColumnEdit = riSpinEditPremium;
                
                // Removing before adding keeps a single subscription, because this method runs
                // more than once.
                this.grdOrderView.CellValueChanged -= new CellValueChangedEventHandler(grdOrderView_CellValueChanged);
                this.grdOrderView.CellValueChanged += new CellValueChangedEventHandler(grdOrderView_CellValueChanged);
            }

            // The mouse, focus and editor handlers follow the same remove-then-add rule.
            grdOrderView.MouseDown -= new MouseEventHandler(grdOrderView_MouseDown);
            grdOrderView.MouseDown += new MouseEventHandler(grdOrderView_MouseDown);

            grdOrderView.FocusedRowChanged -= new FocusedRowChangedEventHandler(grdOrderView_FocusedRowChanged);
            grdOrderView.FocusedRowChanged += new FocusedRowChangedEventHandler(grdOrderView_FocusedRowChanged);

            riComboBox.EditValueChanged -= new EventHandler(riComboBox_EditValueChanged);
            riComboBox.EditValueChanged += new EventHandler(riComboBox_EditValueChanged);


            riComboBoxPrice.EditValueChanged -= new EventHandler(riComboBoxPrice_EditValueChanged);
            riComboBoxPrice.EditValueChanged += new EventHandler(riComboBoxPrice_EditValueChanged);

   
            riSpinEditQty.EditValueChanged -= new EventHandler(riSpinEditQty_EditValueChanged);
            riSpinEditQty.EditValueChanged += new EventHandler(riSpinEditQty_EditValueChanged);
            
            riSpinEditPremium.EditValueChanged -= new EventHandler(riSpinEditPremium_EditValueChanged);
            riSpinEditPremium.EditValueChanged += new EventHandler(riSpinEditPremium_EditValueChanged);

            //checking for null values - Error came when no orderdetails present
            if (this.grdOrderView.Columns["quantity"] != null)
            {
                // Quantity shows with group separators and no decimals; premium and value show two
                // decimals, so 1234.5 is shown as 1,234.50.
                this.grdOrderView.Columns["quantity"].DisplayFormat.FormatType = FormatType.Numeric;
                this.grdOrderView.Columns["quantity"].DisplayFormat.FormatString = "#,#0;";
            }

            //premium
            if (this.grdOrderView.Columns["premium"] != null)
            {
                this.grdOrderView.Columns["premium"].DisplayFormat.FormatType = FormatType.Numeric;
                this.grdOrderView.Columns["premium"].DisplayFormat.FormatString = "#,#0.00";
            }

            //value
            if (this.grdOrderView.Columns["value"] != null)
            {
                this.grdOrderView.Columns["value"].DisplayFormat.FormatType = FormatType.Numeric;
                this.grdOrderView.Columns["value"].DisplayFormat.FormatString = "#,#0.00";
            }

        }


        /// <summary>
        /// Event on editing valid numeric column-cell value
        ///  Used in grdOrders -> grdOrderView (Grid CellValue has been modified)
        /// </summary>
        /// <returns></returns>
        private void grdOrderView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Recomputes a row's value after its strike, quantity or premium changes and then
            // refreshes the net value. Refresh is enabled because the legs no longer match the
            // last server result.
            try
            {
                // Compares column Name, not FieldName, so it relies on columns named "col" plus
                // the field, compared in lower case.
                if (e.Column.Name.ToLower() != "colstrikeprice" &&
                    e.Column.Name.ToLower() != "colquantity" && e.Column.Name.ToLower() != "colpremium")
                    return;

                btnRefresh.Enabled = true;

                // Value is lot × quantity × premium: lot 50, quantity 2 and premium 12.5 give
                // 1250.
                decimal value = Convert.ToDecimal(grdOrderView.GetRowCellValue(e.RowHandle, grdOrderView.Columns["Lot"])) *
                              Convert.ToDecimal(grdOrderView.GetRowCellValue(e.RowHandle, grdOrderView.Columns["quantity"])) *
                               Convert.ToDecimal(grdOrderView.GetRowCellValue(e.RowHandle, grdOrderView.Columns["premium"]));

                // Buy legs are negative, so the Buy row above becomes -1250 while a Sell row stays
                // 1250.
                if (grdOrderView.GetRowCellValue(e.RowHandle, grdOrderView.Columns["Verb"]) != null)
                    if (grdOrderView.GetRowCellValue(e.RowHandle, grdOrderView.Columns["Verb"]).ToString() == "Buy")
                        value *= -1;

                // Setting the value cell raises CellValueChanged again, but that call returns
                // early because "colvalue" is not one of the three tracked columns.
                grdOrderView.SetRowCellValue(e.RowHandle, grdOrderView.Columns["value"], value);
                UpdateNetValue();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Sums the grid's value column into _payoffDetails.NetValue and shows it with two decimals
        /// on the UI thread; rows of -1250 and 900 show "Net Value : -350.00".
        /// </summary>
        private void UpdateNetValue()
        {
            //count number of rows in grid. For each row check the value column and add them up. Then set payoff.NetValue to this.
            _payoffDetails.NetValue = ComputeValue(grdOrderView, "value");

            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    this.lblNetValue.Text = "Net Value : " + _payoffDetails.NetValue.ToString("#,#0.00");
                }));
            }
            else
                this.lblNetValue.Text = "Net Value : " + _payoffDetails.NetValue.ToString("#,#0.00");
        }

        private double ComputeValue(GridView View, string colName)
        {
            double sum = 0;

            GridColumn col = View.Columns.ColumnByFieldName(colName); ;
            if (col == null) return -1;

            try
            {
                int RowCount = View.DataRowCount;
                for (int rowHandle = 0; rowHandle < RowCount; rowHandle++)
                {
                    sum = sum + Convert.ToDouble(View.GetRowCellValue(rowHandle, col));
                }
            }
            catch
            {
            }

            return sum;
        }

        /// <summary>
        /// Payoff Change response from DLL
        /// </summary>
        private void PayoffChangeDllResponse(object Data, Int16 Len, String ReqType, bool Valid, int DataType)
        {
            // Callback for the Refresh request. A valid binary reply carries a
            // PayoffOptionChainDetails whose PriceList replaces the option chain; legs and net
            // value are left as they are. Any other reply is reported through
            // Commons.GetBinaryErrDesc.
            try
            {

                if (DataType == (int)GTDependencyFlags.GT_BINARY_FILE && Valid == true)
                {

                    if (Data != null)
                    {
                        PayoffOptionChainDetails _payoffOptionChainDetails = Data as PayoffOptionChainDetails;
                        this._payoffDetails.OptionChainDetails = _payoffOptionChainDetails.PriceList;


                        // ProcessPayoffTab with resetData true recomputes the visible page and
                        // marks every other page to be recomputed when next selected.
                        if (txTab.InvokeRequired)
                        {
                            this.txTab.Invoke(new MethodInvoker(delegate { ProcessPayoffTab(this.txTab.SelectedTabPage, true); }));
                        }

                        else
                        {
                            ProcessPayoffTab(this.txTab.SelectedTabPage, true);
                        }

                    }
                }
                else
                {
                    Commons.GetBinaryErrDesc(this, DataType, "Response: Payoff Viewer Details Query", "");
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                // Runs on every path, including errors, so the shared request state, the progress
                // panel and the disabled control are always released once a reply arrives.
                Commons.ServerRequest.Complete = true;
                Commons.ServerRequest.Info = null;
                Commons.ServerRequest.Type = null;

                Commons.DoProgressPanel(this, MyProgressPanel, false);

                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate
                    {

                        this.Enabled = true;

                    }));
                }

                else
                {
                    this.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Sends the edited legs back to the server, refusing while any request is pending. The
        /// reply is handled by PayoffChangeDllResponse, and the control stays disabled until then.
        /// </summary>
        void btnRefresh_Click(object sender, EventArgs e)
        {
            if (!Commons.ServerRequest.Complete)
            {
                Log4FenbeNor.LogInformation(Commons.ServerRequest.Info + " >> A request is in Progress...");
                XtraMessageBox.Show("Please wait! A request is in Progress...", Commons.ServerRequest.Info, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            Commons.DoProgressPanel(this, MyProgressPanel, true);
            Log4FenbeNor.LogInformation("Start Strategy Payoff Refresh Request...");

            // A local request object built for each click from the last payoff request's exchange
            // and symbol plus the current legs, net value and strategy ID.
            StrategyPayoffChangeRequest _payoffDetailsRequest = new StrategyPayoffChangeRequest();

            _payoffDetailsRequest.Exchange = _payoffRequest.Exchange;
            // The legs as _payoffDetails serializes them; since the grid edits that same list, the
            // edits are what gets sent.
            _payoffDetailsRequest.LegValues = _payoffDetails.GetJsonSerializedData;
            _payoffDetailsRequest.Symbol = _payoffRequest.Symbol;
            _payoffDetailsRequest.NetValue = this._payoffDetails.NetValue.ToString();
            _payoffDetailsRequest.StrategyID = this._payoffDetails.StrategyID.ToString();

            string packetData = _payoffDetailsRequest.PackData();

            // The pending state is set before sending, because the reply's finally block sets
            // Complete back to true and a state set after the send could overwrite it.
            Commons.ServerRequest.Complete = false;
            Commons.ServerRequest.Info = "Strategy Payoff - Refresh";
            Commons.ServerRequest.Type = _payoffDetailsRequest.RequestType;

            RequestHandler.ClientCallback cc = new RequestHandler.ClientCallback(PayoffChangeDllResponse);

            // True only means the request was handed to RequestHandler; the data comes later
            // through the callback.
            bool success = RequestHandler.MTASRequest(packetData, _payoffDetailsRequest.RequestType, cc);

            if (success)
            {
                Log4FenbeNor.LogInformation("Sent web-params to MTASHandler.RequestHandler: " + packetData);
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate
                    {

                        this.Enabled = false;

                    }));
                }

                else
                {
                    this.Enabled = false;
                }
            }
            else
            {
                // On a failed send the pending state, progress panel and control are restored, as
                // the callback would have done.
                XtraMessageBox.Show("Error in sending request to server! Please retry with valid connection.",
                    "Request Strategies", MessageBoxButtons.OK, MessageBoxIcon.Information);

                Log4FenbeNor.LogInformation("Error in sending web-params to MTASHandler.RequestHandler." + packetData);

                Commons.ServerRequest.Complete = true;
                Commons.ServerRequest.Info = null;
                Commons.ServerRequest.Type = null;

                Commons.DoProgressPanel(this, MyProgressPanel, false);

                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate
                    {

                        this.Enabled = true;

                    }));
                }

                else
                {
                    this.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Used to call ShowHideStockChart on the UI thread.
        /// </summary>
        private delegate void DoShowHideStockChart(string strTag);
        /// <summary>
        /// The button's tag names the chart to show next, and ShowHideStockChart flips the tag each
        /// time.
        /// </summary>
        void btnStockChart_Click(object sender, EventArgs e)
        {
            ShowHideStockChart(btnStockChart.Tag.ToString());
        }

        /// <summary>
        /// Shows the history chart or streaming chart based on the value in strTag
        /// </summary>
        /// <param name="strTag">
        /// HistoryChart - To show History Chart
        /// StreamChart - To show Stream Chart
        /// </param>
        private void ShowHideStockChart(string strTag)
        {
            // Moves itself to the UI thread first. "StreamChart" shows the stream chart, hides the
            // history chart and sets the button to offer the history chart; "HistoryChart" does
            // the reverse. Any other tag changes nothing inside the update.
            if (this.InvokeRequired)
            {
                this.Invoke(new DoShowHideStockChart(ShowHideStockChart), new object[] { strTag });
                return;
            }

            // BeginUpdate and EndUpdate group the visibility changes into a single layout pass.
            this.layGrpDetails.BeginUpdate();

            if (strTag.Equals("StreamChart"))
            {
                btnStockChart.Tag = "HistoryChart";
                btnStockChart.Image = Resource.candlestickchart;
                btnStockChart.ToolTip = "Show History Chart";
                btnStockChart.Text = "History Chart";
                lciHistoryChart.Visibility = LayoutVisibility.Never;
                lciStreamChart.Visibility = LayoutVisibility.Always;

                try
                {
                    _ActiveStockChart = "StreamChart";
                    // The active chart is registered with Commons under the key "workspace#widget
                    // class"; with WorkspaceName "WS1" that key is "WS1#STRATEGYPAYOFFVIEWER".
                    Commons.SetActiveAxChart(null, null, this.AxStreamChart.Name, null, WorkspaceName + "#" + WidgetClassName);

                    // The stream chart is built only here, on the first switch after a payoff
                    // reply; failures in these steps are ignored and the layout switch still
                    // stands.
                    if (_doOpenAxStreamCharts)
                    {
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new MethodInvoker(delegate
                            {
                                OpenAxStreamCharts();
                            }));
                        }
                        else
                        {
                            OpenAxStreamCharts();
                        }
                    }

                }
                catch
                {
                }
            }

            else if (strTag.Equals("HistoryChart"))
            {
                btnStockChart.Tag = "StreamChart";
                btnStockChart.Image = Resource.chart_curve;
                btnStockChart.ToolTip = "Show Stream Chart";
                btnStockChart.Text = "Stream Chart";
                lciHistoryChart.Visibility = LayoutVisibility.Always;
                lciStreamChart.Visibility = LayoutVisibility.Never;

                try
                {
                    _ActiveStockChart = "HistoryChart";
                    // Registers the history chart under the same key as in the stream branch;
                    // errors here are ignored.
                    Commons.SetActiveAxChart(AxHistoryChart.Name, null, null, null, WorkspaceName + "#" + WidgetClassName);
                }
                catch
                {
                }
            }

            this.layGrpDetails.EndUpdate();
        }

        /// <summary>
        /// Takes a comma-separated list of field names and sets each matching column's visibility
        /// on the grid's thread; unknown names are skipped.
        /// </summary>
        private void ShowHideColumn(string columns, bool State)
        {
            string[] _columns = columns.Split(',');
            GridColumn _clm = null;

            GridView View = grdOrders.MainView as GridView;
            foreach (string strColumn in _columns)
            {
                _clm = View.Columns[strColumn];
                if (_clm != null)
                {
                    if (grdOrders.InvokeRequired)
                        grdOrders.Invoke(new MethodInvoker(delegate
                        {
                            _clm.Visible = State;
                        }));
                    else
                        _clm.Visible = State;
                }
            }
        }

        /// <summary>
        /// Takes comma-separated "field~caption" pairs; a pair whose field has no column is
        /// skipped, and a pair with no "~" throws when its column exists.
        /// </summary>
        private void SetColumnCaption(string columns)
        {
            string[] _columns = columns.Split(',');
            GridColumn _clm = null;

            GridView View = grdOrders.MainView as GridView;
            foreach (string strColumn in _columns)
            {
                string[] _caption = strColumn.Split('~');

                _clm = View.Columns[_caption[0]];
                if (_clm != null)
                {
                    if (grdOrders.InvokeRequired)
                        grdOrders.Invoke(new MethodInvoker(delegate
                        {
                            _clm.Caption = _caption[1];
                        }));
                    else
                        _clm.Caption = _caption[1];
                }
            }

        }

        #endregion Design and Other Functions

        #region Manadatory Form Functions from IPersistentWidget - Methods

        /// <summary>
        /// The IPersistentWidget layout members do nothing here, so no grid or internal layout is
        /// saved or restored and the layout context menu stays off.
        /// </summary>
        public void SaveIGridLayout()
        {
        }

        public void RestoreIDefaultGridLayout()
        {
        }

        public bool ShowGridLayoutContextMenu
        {
            get { return false; }
        }

        public void ResetData()
        {
        }

        public void InitializeControl()
        {
        }

        /// <summary>
        /// Both overloads return an empty layout string.
        /// </summary>
        public string SaveInternalLayout()
        {
            return string.Empty;
        }

        public string SaveInternalLayout(params object[] Values)
        {
            return string.Empty;
        }

        public void LoadInternalLayout(string FileName)
        {
        }

        public void LoadInternalLayout(string FileName, params object[] Values)
        {
        }

        #endregion Manadatory Form Functions from IPersistentWidget - Methods

        #region Manadatory Form Functions from IPersistentWidget - Variables

        /// <summary>
        /// Part of the key used to register the active chart in ShowHideStockChart.
        /// </summary>
        string _workspaceName = string.Empty;
        public string WorkspaceName
        {
            get { return _workspaceName; }
            set { _workspaceName = value; }
        }

        /// <summary>
        /// Fixed class name that is the second half of every chart key built here and appears in
        /// the stream handler log lines.
        /// </summary>
        public string WidgetClassName
        {
            get
            {
                return "STRATEGYPAYOFFVIEWER";
            }
        }

        /// <summary>
        /// Always empty for this widget.
        /// </summary>
        public string WidgetClassUSymbol
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Stored for IPersistentWidget and not used elsewhere in this class.
        /// </summary>
        string _uiMode;
        public string UIMode
        {
            get { return _uiMode; }
            set { _uiMode = value; }
        }

        string _syncLink;
        public string SyncLink
        {
            get { return _syncLink; }
            set { _syncLink = value; }
        }

        #endregion Manadatory Form Functions from IPersistentWidget - Variables

        #region Control Methods

        /// <summary>
        /// Passes the call to the header.
        /// </summary>
        public void InitExchangeCombo()
        {
            payOffHeader1.InitExchangeCombo();
        }

        /// <summary>
        /// Stores the item only.
        /// </summary>
        public void SetPriceSource(InstrumentMaster Item)
        {
            _selected = Item;
        }

        /// <summary>
        /// To Invoke the widget from Strategy Finder
        /// </summary>
        /// <param name="Item"></param>
        public void InvokeFromFinder(StrategyPayoffRequest Item)
        {
            // Opens the viewer with a strategy chosen in the finder: legs are built from the
            // finder rows, columns are regenerated, the header is filled, and orders, Refresh and
            // the header stay disabled until RefreshInvokeFromFinder. A null Item keeps the rows
            // and profile from an earlier call.
            _FromFinder = true;


            if (Item != null)
            {               
                _finderDB = Item.FinderDB;
                _strategyProfile = Item.StrategyProfile;                
            }

            if (_FromFinder)
            {
                // Builds and binds the legs only when both the finder rows and the profile are
                // set; otherwise the current legs stay.
                GetOrderDetailsFromFinder();
            }
            else
            {
                if (grdOrders.InvokeRequired)
                    grdOrders.Invoke(new MethodInvoker(delegate
                    {
                        this.grdOrders.DataSource = _payoffDetails.OrderDetails;
                    }));
                else
                    this.grdOrders.DataSource = _payoffDetails.OrderDetails;
            }

            GridView _gridView = (grdOrders.MainView as GridView);

            // A fresh BindingContext and PopulateColumns rebuild the columns from the new list.
            // ModifyCellProperty is not called, so the new columns get no custom editors, which
            // matches the read-only finder mode.
            grdOrders.BindingContext = new BindingContext();
            _gridView.PopulateColumns();

            this.ShowHideColumn("legNo,Exchange,Product,uniqueSymbol,StrategyNo,OrderStatus,Action,MoneyNess,ClientOrderID,OrderID,SecondaryOrderID,ExchangeSymbol,LastMadifiedTime", false);
            this.SetColumnCaption("expiryDate~Expiry Month,Lot~Lot Size,OptionType~Option Type,MoneyNess~Strike Price Selection,Verb~Verb,strikePrice~Strike Price,quantity~Quantity,premium~Premium,value~Value");

            // Called after the grid is prepared, so the header receives the same request the legs
            // were built from.
            payOffHeader1.InvokeFromFinder(Item);

            this.btnLimitOrder.ThreadSafeEnableDisable(false);
            this.btnMarketOrder.ThreadSafeEnableDisable(false);
            this.btnRefresh.ThreadSafeEnableDisable(false);
            this.payOffHeader1.ThreadSafeEnableDisable(false);
        }

        /// <summary>
        /// To Refresh the widget while invoking from Strategy Finder
        /// </summary>
        /// <param name="Item"></param>
        public void RefreshInvokeFromFinder(StrategyPayoffRequest Item)
        {
            // Leaves finder mode and makes the legs editable. _FromFinder must be false before
            // ModifyCellProperty, because that method attaches the editors and CellValueChanged
            // only outside finder mode.
            _FromFinder = false;

            this.ModifyCellProperty();
            payOffHeader1.ThreadSafeEnableDisable(true);

            // The order buttons and Refresh are enabled only when there is at least one leg.
            if (_payoffDetails.OrderDetails.Count > 0)
            {
                this.btnLimitOrder.ThreadSafeEnableDisable(true);
                this.btnMarketOrder.ThreadSafeEnableDisable(true);
                this.btnRefresh.ThreadSafeEnableDisable(true);
            }
            else
            {
                this.btnLimitOrder.ThreadSafeEnableDisable(false);
                this.btnMarketOrder.ThreadSafeEnableDisable(false);
                this.btnRefresh.ThreadSafeEnableDisable(false);
            }

            // The finder rows and profile are kept for a later GetOrderDetailsFromFinder, for
            // example from a PAYOFF reply.
            if (Item != null)
            {
                _finderDB = Item.FinderDB;
                _strategyProfile = Item.StrategyProfile;
            }
        }

        #endregion Control Methods

        #region UI Controls' Functions - Init

        //Used to initialize the widget
        private void InitControl()
        {
            // Connects the header's symbol change, submit and parameter change events and sets the
            // starting net value label.
            try
            {
                this.payOffHeader1.SymbolComboChanged += new ScriptChanged(payOffHeader1_SymbolComboChanged);
                this.payOffHeader1.OnSubmitClick += new EventHandler(payOffHeader1_OnSubmitClick);
                this.payOffHeader1.OnParamsChanged += new EventHandler(payOffHeader1_OnParamsChanged);

                lblNetValue.Text = "Net Value : 0.00";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Event on Changing the Strategy Paramters in the header
        /// </summary>
        private void payOffHeader1_OnParamsChanged(object sender, EventArgs e)
        {
            // After any header parameter change, orders and Refresh are disabled until a new
            // payoff reply, so orders are not placed from legs computed for the old parameters.
            this.btnLimitOrder.ThreadSafeEnableDisable(false);
            this.btnMarketOrder.ThreadSafeEnableDisable(false);
            this.btnRefresh.ThreadSafeEnableDisable(false);
        }

        /// <summary>
        /// Event on submitting the header: the header's StrategyPayoffRequest becomes the payoff
        /// request (a PAYOFF of the EQUITY underlying) and is sent to the MTAS server; the reply
        /// comes to PayoffDllResponse, and the panel stays disabled until then.
        /// </summary>
        private void payOffHeader1_OnSubmitClick(object sender, EventArgs e)
        {
            // The header passes its request as sender; any other sender is ignored.
            StrategyPayoffRequest request = sender as StrategyPayoffRequest;
            if (request == null)
                return;

            // Only one request may be pending in the shared request state at a time.
            if (!Commons.ServerRequest.Complete)
            {
                Log4FenbeNor.LogInformation(Commons.ServerRequest.Info + " >> A request is in Progress...");
                XtraMessageBox.Show("Please wait! A request is in Progress...", Commons.ServerRequest.Info, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            Commons.DoProgressPanel(this, MyProgressPanel, true);
            Log4FenbeNor.LogInformation("Start Strategy Payoff Request...");

            // The header's request object is kept and its type and product are overwritten;
            // PayoffDllResponse resends this same object for continuation blocks.
            _payoffRequest = request;
            _payoffRequest.RequestType = "PAYOFF";
            _payoffRequest.Product = "EQUITY";
            string packetData = _payoffRequest.PackData();

            // Marked pending before sending so the reply's callback is the one that releases it.
            Commons.ServerRequest.Complete = false;
            Commons.ServerRequest.Info = "Strategy Payoff";
            Commons.ServerRequest.Type = _payoffRequest.RequestType;

            RequestHandler.ClientCallback cc = new RequestHandler.ClientCallback(PayoffDllResponse);

            if (RequestHandler.MTASRequest(packetData, _payoffRequest.RequestType, cc))
            {
                Log4FenbeNor.LogInformation("Sent web-params to MTASHandler.RequestHandler: " + packetData);
                // The control stays disabled until PayoffDllResponse re-enables it in its finally
                // block.
                this.ThreadSafeEnableDisable(false);
            }
            else
            {
                XtraMessageBox.Show("Error in sending request to server! Please retry with valid connection.",
                    "Request Strategies", MessageBoxButtons.OK, MessageBoxIcon.Information);

                Log4FenbeNor.LogInformation("Error in sending web-params to MTASHandler.RequestHandler." + packetData);

                // On a failed send the pending state, progress panel and control are restored at
                // once.
                Commons.ServerRequest.Complete = true;
                Commons.ServerRequest.Info = null;
                Commons.ServerRequest.Type = null;

                Commons.DoProgressPanel(this, MyProgressPanel, false);
                this.ThreadSafeEnableDisable(true);
            }
        }

        /// <summary>
        /// Function to open the charts
        /// </summary>
        private void OpenAxCharts()
        {
            // Called after a full payoff reply. If the stream chart is showing (the tag offers the
            // history chart), it first switches back to the history chart. It then stores the
            // chart parameters for the new underlying, builds the history chart, and leaves the
            // stream chart for the next switch.
            if (btnStockChart.Tag.Equals("HistoryChart"))
            {
                ShowHideStockChart(btnStockChart.Tag.ToString());
            }

            // Product 1, the header's API symbol and an empty expiry, with exchange and display
            // symbol from the last payoff request.
            mtasProduct = 1;
            mtasSymbol = this.payOffHeader1.UniqueSymbolAPI;
            mtasExpiryDate = "";
            mtasExchange = _payoffRequest.Exchange;
            mtasDisplaySymbol = _payoffRequest.Symbol;

            // The exchange product changes only when the request's product is "EQUITY"; otherwise
            // the previous value stays.
            if (_payoffRequest.Product.Equals("EQUITY"))
                mtasExchangeProduct = "5";

            Commons.DoProgressPanel(this, MyProgressPanel, true, "", "Loading Historical chart ...");

            // Cleared here because OpenAxStreamCharts refuses to run while Complete is false.
            Commons.ServerRequest.Complete = true;
            Commons.ServerRequest.Info = null;
            Commons.ServerRequest.Type = null;

            CreateHistoricalChart(axHistory);

            _doOpenAxStreamCharts = true;
        }

        /// <summary>
        /// Builds the stream chart for the stored underlying. While another request is pending it
        /// only logs and returns, leaving _doOpenAxStreamCharts set so the next switch to the
        /// stream chart tries again.
        /// </summary>
        private void OpenAxStreamCharts()
        {
            if (!Commons.ServerRequest.Complete)
            {
                Log4FenbeNor.LogInformation(Commons.ServerRequest.Info + " >> A request is in Progress...");
                return;
            }

            // Shared streaming parameters; the product is always "EQUITY" here.
            StreamCharting.StreamingParams.UniqueSymbol = mtasSymbol;
            StreamCharting.StreamingParams.Exchange = mtasExchange;
            StreamCharting.StreamingParams.Product = "EQUITY";

            Commons.ServerRequest.Complete = true;
            Commons.ServerRequest.Info = null;
            Commons.ServerRequest.Type = null;

            CreateStreaminigChart(axStream);
           
            _doOpenAxStreamCharts = false;
        }

        #endregion UI Controls' Functions - Init

        private delegate void ApplyInputChanged(object source, object[] data);

        #region DLL Response Functions

        /// <summary>
        /// Response from the DLL for PayoffResponse
        /// Used to Propogation
        /// </summary>
        private void PayoffDllResponse(object Data, Int16 Len, String ReqType, bool Valid, int DataType)
        {
            // Callback for the PAYOFF request. Each valid binary reply replaces _payoffDetails.
            // When EndOfBlock is "N" the same request is sent again with this callback for the
            // next block; otherwise the legs are bound, the net value and LTP are shown, the
            // selected tab is recomputed and the history chart is opened.
            try
            {
                if (DataType == (int)GTDependencyFlags.GT_BINARY_FILE && Valid == true)
                {
                    if (Data != null)
                    {
                        // The whole object is replaced, so only the legs and values of the last
                        // block end up shown.
                        _payoffDetails = Data as StrategyPayoffDetails;                        

                        Log4FenbeNor.LogInformation("Payoff Response Recived With ..." + _payoffDetails.EndOfBlock);

                        //Queing the request until the details are obtained
                        if (_payoffDetails.EndOfBlock == "N")
                        {
                            // The follow-up uses the same packet and callback, so this method runs
                            // again for each block until a block has EndOfBlock other than "N".
                            string packetData = _payoffRequest.PackData();

                            Commons.ServerRequest.Complete = false;
                            Commons.ServerRequest.Info = "Strategy Payoff";
                            Commons.ServerRequest.Type = _payoffRequest.RequestType;

                            RequestHandler.ClientCallback cc = new RequestHandler.ClientCallback(PayoffDllResponse);
                            RequestHandler.MTASRequest(packetData, _payoffRequest.RequestType, cc);
                        }

                        else
                        {
                            // In finder mode the grid shows legs rebuilt from the finder rows, and
                            // those replace the server's leg list in _payoffDetails.
                            if (_FromFinder)
                                GetOrderDetailsFromFinder();
                            else
                                if (grdOrders.InvokeRequired)
                                    grdOrders.Invoke(new MethodInvoker(delegate
                                    {
                                        this.grdOrders.DataSource = _payoffDetails.OrderDetails;
                                    }));
                                else
                                    this.grdOrders.DataSource = _payoffDetails.OrderDetails;


                            if (this.InvokeRequired)
                            {
                                this.Invoke(new MethodInvoker(delegate
                                {
                                    this.lblNetValue.Text = "Net Value : " + _payoffDetails.NetValue.ToString("#,#0.00");
                                }));
                            }
                            else
                                this.lblNetValue.Text = "Net Value : " + _payoffDetails.NetValue.ToString("#,#0.00");

                            // resetData true marks every page to be recomputed, since the payoff
                            // data has changed.
                            if (txTab.InvokeRequired)
                            {
                                this.txTab.Invoke(new MethodInvoker(delegate { ProcessPayoffTab(this.txTab.SelectedTabPage, true); }));
                            }
                            else
                            {
                                ProcessPayoffTab(this.txTab.SelectedTabPage, true);
                            }

                            // Passes the reply's last traded price to the header.
                            payOffHeader1.SetLTP(_payoffDetails.Ltp);

                            // Charts are opened last, after the grid and tabs show the new data.
                            if (this.InvokeRequired)
                            {
                                this.Invoke(new MethodInvoker(delegate { OpenAxCharts(); }));
                            }
                            else
                            {
                                OpenAxCharts();
                            }

                        }
                        
                    }
                }
                else
                {
                    Commons.GetBinaryErrDesc(this, DataType, "Response: Payoff Viewer Details Query", "");
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                // Runs on every path: releases the shared state, hides the progress panel and
                // re-enables the control.
                Commons.ServerRequest.Complete = true;
                Commons.ServerRequest.Info = null;
                Commons.ServerRequest.Type = null;

                Commons.DoProgressPanel(this, MyProgressPanel, false);

                this.ThreadSafeEnableDisable(true);

                // A reply with no legs leaves Limit, Market and Refresh disabled.
                if (_payoffDetails.OrderDetails.Count > 0)
                {
                    this.btnLimitOrder.ThreadSafeEnableDisable(true);
                    this.btnMarketOrder.ThreadSafeEnableDisable(true);
                    this.btnRefresh.ThreadSafeEnableDisable(true);
                }
                else
                {
                    this.btnLimitOrder.ThreadSafeEnableDisable(false);
                    this.btnMarketOrder.ThreadSafeEnableDisable(false);
                    this.btnRefresh.ThreadSafeEnableDisable(false);
                }

                // In finder mode Refresh stays disabled even when legs exist.
                if (_FromFinder)
                {
                    this.btnRefresh.ThreadSafeEnableDisable(false);
                }
            }
        }

        #endregion DLL Response Functions

        #region Header control events

        /// <summary>
        /// Passes the header's symbol change on to subscribers, if any.
        /// </summary>
        void payOffHeader1_SymbolComboChanged(object sender, BaseObject Item)
        {
            if (SymbolComboChanged != null)
                SymbolComboChanged(sender, Item);
        }

        #endregion

        #region History Chart

        /// <summary>
        /// Creates an history chart
        /// </summary>
        /// <param name="ObjGraph">The object graph.  Used this parameter to pass different history chart controls</param>
        private void CreateHistoricalChart(AxGraph ObjGraph)
        {
            // Builds the comma-separated chart parameters "product,symbol,expiry,exchange,display
            // symbol,exchange product". For product 1, symbol "S", empty expiry, exchange "EX",
            // display "S" and mapped product p, this gives "1,S,,EX,S,p". The first call opens a
            // chart in ObjGraph; later calls reopen into the existing AxChart.
            try
            {
                ObjGraph.WorkspaceName = CacheManager.CacheManager.ActiveWSName;
                ObjGraph.WsKey = ObjGraph.WorkspaceName + "#" + WidgetClassName;

                int newProductValue = 0;
                // Only exchange BSE (in any case) together with product 5 maps to 1; any other
                // product is passed as it is.
                if (mtasExchange.ToUpper() == "BSE" && mtasProduct == 5)
                    newProductValue = 1;
                else
                    newProductValue = mtasProduct;

                string symbol = mtasSymbol;
                string expiryDate = mtasExpiryDate;
                string exchange = mtasExchange;
                string displaySymbol = mtasDisplaySymbol;

                string exchangeProduct = mtasExchangeProduct;

                // The exchange product is mapped through Commons.GetMtasProductSequence for the
                // exchange before it goes into the parameters.
                exchangeProduct = Commons.GetMtasProductSequence(exchange, exchangeProduct);

                string parameters = newProductValue + "," + symbol + "," + expiryDate + "," + exchange + "," + displaySymbol + "," + exchangeProduct;

                if (!IsHistoricalChartCreated)
                {

                    // The flag is set before opening, so even if the first open fails, later calls
                    // take the reopen path.
                    IsHistoricalChartCreated = true;

                    if (!WsCharting.OpenChart(parameters, ObjGraph.WsKey, ObjGraph, null))
                    {
                        Log4FenbeNor.LogError("Error Opening chart!");
                        return;
                    }
                }
                else if (!WsCharting.OpenChart(parameters, ObjGraph.WsKey, null, ObjGraph.AxChart))
                {
                    Log4FenbeNor.LogError("Error Opening chart!");
                    return;
                }

                ObjGraph.OnActivated(ObjGraph.WsKey, false);

                // Removing before adding keeps one compare-menu subscription across repeated
                // calls.
                ObjGraph.OnMenuCompareChart-=new ItemClickEventHandler(ObjGraph_OnMenuCompareChart);  
                ObjGraph.OnMenuCompareChart+=new ItemClickEventHandler(ObjGraph_OnMenuCompareChart);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Event raised on clicking Compare chart.  Used for printing the new chart form.
        /// </summary>
        /// <param name="sender">Invoking control</param>
        /// <param name="e">Parameters requied for new chart</param>
        void ObjGraph_OnMenuCompareChart(object sender, ItemClickEventArgs e)
        {
            // Passes the compare-chart click on to subscribers, if any.
            if (OnPayoffMenuCompareChart != null)
                OnPayoffMenuCompareChart(sender, e);
        }

        #endregion History Chart

        #region Stream Chart

        /// <summary>
        /// Intializes the stream handler
        /// </summary>
        private void InitialiseStreamHandler()
        {
            // Starts the stream handler with the stream user code, session and HTTP settings. An
            // exception shows its own message, and any failure, thrown or returned, also shows the
            // general message, so an exception produces two messages. The result is stored, so a
            // failed start is retried on the next stream chart request.
            bool result = false;
            try
            {
                result = StreamHandler.initstreamHandler(Commons.HandlerParams.StreamUserCode, Commons.HandlerParams.StreamSession,CacheManager.CacheManager.MtasHttpParams);
                Log4FenbeNor.LogInformation("InitialiseStreamHandler: StreamHandler.initstreamHandler! >> NewChartFormInstanceCount="
                    + WidgetClassName);
            }
            catch (Exception ex)
            {
                result = false;
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate
                   {
                       XtraMessageBox.Show("Exception occured in initialising Stream chart!"
                                    , "Stream chart", MessageBoxButtons.OK, MessageBoxIcon.Information);
                   }));
                }
                else
                {
                    XtraMessageBox.Show("Exception occured in initialising Stream chart!"
                                    , "Stream chart", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                Log4FenbeNor.LogError("InitialiseStreamHandler: Exception occured in initialising Stream chart! "
                    + ex.Message + ex.StackTrace + " >> NewChartFormInstanceCount=" + WidgetClassName);
            }

            IsStreamHandlerInitialised = result;

            if (!result)
            {

                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate
                   {
                       XtraMessageBox.Show("An error occured in initialising Stream Handler!"
                                       , "Stream chart", MessageBoxButtons.OK, MessageBoxIcon.Information);
                   }));
                }
                else
                {
                    XtraMessageBox.Show("An error occured in initialising Stream Handler!"
                                    , "Stream chart", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                Log4FenbeNor.LogError("InitialiseStreamHandler: An error occured in initialising Stream Handler! blnResult="
                + result + " >> NewChartFormInstanceCount=" + WidgetClassName);
            }
        }

        /// <summary>
        /// Creates the stream chart of the underlying, as CreateHistoricalChart does the history
        /// chart. The stream handler is started before the first one. The chart's tag names its
        /// RATE request in the '|' fields that AxStreamGraph reads (request, exchange, product,
        /// symbol, rate type, records, days, last date, last time, volume type, device, series
        /// type, series text, price line), the series as the chart preferences set them. The first
        /// call opens the chart in ObjGraph, later calls request its data again.
        /// </summary>
        /// <param name="ObjGraph">The stream chart control of the panel</param>
        private void CreateStreaminigChart(AxStreamGraph ObjGraph)
        {
            try
            {
                // Initialisation is retried on each call until it succeeds; if it still fails, no
                // chart is made.
                if (!IsStreamHandlerInitialised)
                    InitialiseStreamHandler();
                if (!IsStreamHandlerInitialised)
                    return;

                ObjGraph.WorkspaceName = CacheManager.CacheManager.ActiveWSName;
                ObjGraph.WsKey = ObjGraph.WorkspaceName + "#" + WidgetClassName;

                // The streaming parameters are shared, so the key and symbol set here apply to the
                // next request made through StreamCharting.
                StreamCharting.StreamingParams.WsKey = ObjGraph.WsKey;
                StreamCharting.StreamingParams.Symbol = mtasSymbol;
                // With exchange "EX", product "EQUITY" and symbol "S" the tag begins
                // "RATE|EX|EQUITY|S|1|0|1|0|0|", followed by the volume type, "AW" and the series
                // settings from the chart preferences.
                StreamCharting.MakeChart.StreamAxChartTagText = string.Join("|", new object[] { "RATE", mtasExchange,
                    StreamCharting.StreamingParams.Product, mtasSymbol, "1", "0", "1", "0", "0", Preferences.ChartParams.VolumeDisplayType, "AW",
                    Preferences.ChartParams.SeriesType, Preferences.ChartParams.SeriesTypeInfo, Preferences.ChartParams.PriceLine });

                // The first call opens the chart; later calls only request its data again.
                if (!IsStreaminigChartCreated)
                {
                    IsStreaminigChartCreated = true;
                    ObjGraph.OpenChart(null, null);
                }
                else
                {
                    ObjGraph.DoRequestDataBaseFile(ObjGraph.AxChart);
                }

                ObjGraph.OnActivated(ObjGraph.WsKey, false);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion Stream Chart

        /// <summary>
        /// Keeps SelectedOrder on the focused leg; focus on a non-data row clears it, so the editor
        /// handlers stop writing.
        /// </summary>
        private void grdOrderView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                GridView View = sender as GridView;
                if (View.IsDataRow(e.FocusedRowHandle))
                {
                    SelectedOrder = View.GetRow(e.FocusedRowHandle) as StrategyOrderDetails;
                }
                else
                {
                    SelectedOrder = null;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// On a click in a cell, selects that row's leg and, for columns with a custom editor,
        /// fills the editor's choices before it opens: expiry dates, strikes for the leg's expiry,
        /// or premium limits. In finder mode no column has a custom editor, so nothing is filled.
        /// </summary>
        private void grdOrderView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo _gridHitInfo = (sender as GridView).CalcHitInfo(new Point(e.X, e.Y));
                if (_gridHitInfo.InRowCell)
                {
                    GridView sendingGridView = sender as GridView;
                    sendingGridView.GetRowCellValue(_gridHitInfo.RowHandle, _gridHitInfo.Column);
                    SelectedOrder = sendingGridView.GetRow(_gridHitInfo.RowHandle) as StrategyOrderDetails;

                    if ((_gridHitInfo.Column.Name != null) && (SelectedOrder != null) && (_gridHitInfo.Column.ColumnEdit != null))
                    {
                        // Column names are compared exactly, including case.
                        if (_gridHitInfo.Column.Name == "colexpiryDate")
                        {
                            ListExpiryDate();
                            Log4FenbeNor.LogInformation("PayoffViewer Populated: colexpiryDate");
                        }

                        if (_gridHitInfo.Column.Name == "colstrikePrice")
                        {
                            ListPrice(SelectedOrder.expiryDate);
                            Log4FenbeNor.LogInformation("PayoffViewer Populated: colstrikePrice");
                        }

                        if (_gridHitInfo.Column.Name == "colpremium")
                        {
                            SetPremiumLimits();
                            Log4FenbeNor.LogInformation("PayoffViewer Populated: colpremium");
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
        /// Fills the expiry combo from the cache under the key
        /// "&lt;exchange&gt;_OPTSTK-&lt;symbol&gt;", for example "EX_OPTSTK-ABC", converting each
        /// cached date with GetUniversalDate. The list is cleared first, so a failed lookup is
        /// logged and leaves it empty. The grid update is closed after the catch on every path.
        /// </summary>
        private void ListExpiryDate()
        {
            if (grdOrders.InvokeRequired)
            {
                grdOrders.Invoke(new MethodInvoker(delegate
                        {
                            grdOrders.BeginUpdate();
                        }));
            }
            else
            {
                grdOrders.BeginUpdate();
            }

            try
            {
                if (riComboBox != null)
                {
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(delegate
                        {
                            riComboBox.Items.Clear();
                        }));
                    }
                    else
                    {
                        riComboBox.Items.Clear();
                    }
                    string SymbolKey = _payoffRequest.Exchange + "_OPTSTK-" + _payoffRequest.Symbol;
                    BindingList<string> _dateList = CacheManager.CacheManager.QuickExpiryDate[SymbolKey];

                    if (_dateList.Count > 0)

                        foreach (string _date in _dateList)
                        {
                            if (this.InvokeRequired)
                            {
                                this.Invoke(new MethodInvoker(delegate
                                {
                                    riComboBox.Items.Add(FenbeNor.Strategies.CacheManager.CacheManager.GetUniversalDate(_date));
                                }));
                            }
                            else
                            {
                                riComboBox.Items.Add(FenbeNor.Strategies.CacheManager.CacheManager.GetUniversalDate(_date));
                            }
                        }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            if (grdOrders.InvokeRequired)
            {
                grdOrders.Invoke(new MethodInvoker(delegate
                        {
                            grdOrders.EndUpdate();
                        }));
            }
            else
            {
                grdOrders.EndUpdate();
            }
        }

        /// <summary>
        /// Fills the strike combo for the clicked leg under the key
        /// "&lt;exchange&gt;_OPTSTK-&lt;symbol&gt;-&lt;script date&gt;-&lt;CE or PE&gt;", where the
        /// script date comes from the given expiry through GetScriptDate. Strikes are added as the
        /// cached strings, and the grid update is closed on every path.
        /// </summary>
        private void ListPrice(string _universaldate)
        {
            if (grdOrders.InvokeRequired)
            {
                grdOrders.Invoke(new MethodInvoker(delegate
                        {
                            grdOrders.BeginUpdate();
                        }));
            }
            else
            {
                grdOrders.BeginUpdate();
            }

            try
            {
                if (SelectedOrder != null)
                {
                    string _optiontype = null;
                    // "call" or "ce" maps to CE and "put" or "pe" to PE, ignoring case. Any other
                    // type leaves the suffix empty, so the cache key ends in "-" and matches no strikes.
                    if (SelectedOrder.OptionType.ToLower() == "call" || SelectedOrder.OptionType.ToLower() == "ce")
                        _optiontype = "CE";
                    else if (SelectedOrder.OptionType.ToLower() == "put" || SelectedOrder.OptionType.ToLower() == "pe")
                        _optiontype = "PE";
                    string _scriptDate = FenbeNor.Strategies.CacheManager.CacheManager.GetScriptDate(_universaldate);

                    if (riComboBoxPrice != null)
                    {
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new MethodInvoker(delegate
                            {
                                riComboBoxPrice.Items.Clear();
                            }));
                        }
                        else
                        {
                            riComboBoxPrice.Items.Clear();
                        }
                        string SymbolKey = _payoffRequest.Exchange + "_OPTSTK-" + _payoffRequest.Symbol + "-" + _scriptDate + "-" + _optiontype;
                        BindingList<string> _priceList = CacheManager.CacheManager.QuickPrice[SymbolKey];

                        if (_priceList.Count > 0)

                            foreach (string _price in _priceList)
                            {
                                if (this.InvokeRequired)
                                {
                                    this.Invoke(new MethodInvoker(delegate
                                    {
                                        riComboBoxPrice.Items.Add(_price);
                                    }));
                                }
                                else
                                {
                                    riComboBoxPrice.Items.Add(_price);
                                }
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            if (grdOrders.InvokeRequired)
            {
                grdOrders.Invoke(new MethodInvoker(delegate
                        {
                            grdOrders.EndUpdate();
                        }));
            }
            else
            {
                grdOrders.EndUpdate();
            }
        }

        /// <summary>
        /// Writes the chosen expiry text into the selected leg.
        /// </summary>
        private void riComboBox_EditValueChanged(object sender, EventArgs e)
        {
            if (((sender as ComboBoxEdit).EditValue != null)
            && (SelectedOrder != null))
            SelectedOrder.expiryDate = (sender as ComboBoxEdit).EditValue.ToString();
        }

        
        /// <summary>
        /// Writes the chosen strike into the selected leg and resets its premium. On the first
        /// change of a leg, its original strike and premium are saved. Example: a leg at strike 100
        /// with premium 5 changed to 110 saves (100, 5) and sets premium 0; choosing 100 again
        /// brings back premium 5, and any other strike gives 0.
        /// </summary>
        private void riComboBoxPrice_EditValueChanged(object sender, EventArgs e)
        {
            if (((sender as ComboBoxEdit).EditValue != null)
            && (SelectedOrder != null))
            {
                string strikeText = (sender as ComboBoxEdit).EditValue.ToString();

                double sp = 0;
                // Unparsable text leaves the strike at 0.
                Double.TryParse(strikeText, out sp);

                if (OrderLegValues.ContainsKey(SelectedOrder.legNo))
                {
                    SelectedOrder.premium = 0;

                    if(OrderLegValues[SelectedOrder.legNo].Count > 0 && OrderLegValues[SelectedOrder.legNo][0].StrikePrice == sp)
                    {
                        SelectedOrder.premium = OrderLegValues[SelectedOrder.legNo][0].Premium;
                    }
                }
                else
                {
                    LegValues LV = new LegValues();
                    LV.StrikePrice = SelectedOrder.strikePrice;
                    LV.Premium = SelectedOrder.premium;

                    List<LegValues> LVs = new List<LegValues>();
                    LVs.Add(LV);

                    OrderLegValues.Add(SelectedOrder.legNo, LVs);

                    SelectedOrder.premium = 0;
                }

                SelectedOrder.strikePrice = sp;

                bool isSP = false;
                // Strikes are compared as parsed numbers, so "100" matches a listed "100.00".
                for (int count = 0; count < riComboBoxPrice.Items.Count; count++)
                {
                    double listedStrikePrice = 0;
                    Double.TryParse(riComboBoxPrice.Items[count].ToString(), out listedStrikePrice);

                    if (listedStrikePrice.Equals(sp))
                    {
                        isSP = true;
                        break;
                    }
                }

                // Text turns red only when the strike is not in a non-empty list; an empty list
                // keeps the normal color.
                if (isSP)
                    (sender as ComboBoxEdit).ResetForeColor();
                else if (riComboBoxPrice.Items.Count == 0)
                    (sender as ComboBoxEdit).ResetForeColor();
                else
                    (sender as ComboBoxEdit).ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Does nothing when the value is null or no leg is selected.
        /// </summary>
        private void riSpinEditQty_EditValueChanged(object sender, EventArgs e)
        {
            // The entered quantity is written straight to the bound leg object, as the expiry is.
            if (((sender as SpinEdit).EditValue != null)
            && (SelectedOrder != null))
            SelectedOrder.quantity = Convert.ToInt64((sender as SpinEdit).EditValue);
        }

        /// <summary>
        /// Writes the premium into the selected leg; null values or no selected leg change nothing.
        /// </summary>
        private void riSpinEditPremium_EditValueChanged(object sender, EventArgs e)
        {
            if (((sender as SpinEdit).EditValue != null)
            && (SelectedOrder != null))
            SelectedOrder.premium = Convert.ToDouble((sender as SpinEdit).EditValue);
        }

        /// <summary>
        /// The original strike and premium of a leg kept in OrderLegValues; each list here holds
        /// exactly one entry.
        /// </summary>
        private class LegValues
        { 
            public double StrikePrice;
            public double Premium;
        }

        /// <summary>
        /// Looks up the selected leg's instrument under "&lt;exchange&gt;-&lt;DERIVATIVE as
        /// int&gt;-&lt;uniqueSymbol&gt;" and sets the quantity step. A lot size of 0 counts as 1.
        /// EQUITY uses the application's increment setting when it is positive and the lot size
        /// otherwise; other products use the lot size, so lot 50 gives steps of 50. An unknown key
        /// leaves the editor as it is.
        /// </summary>
        private void SetQuantityLimits()
        {            
            string uID = SelectedOrder.Exchange + "-" + ((int)Product.DERIVATIVE) + "-" + SelectedOrder.uniqueSymbol;

            if (FenbeNor.CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(uID))
            {
                decimal lotsize = FenbeNor.CacheManager.CacheManager.GetInstrumentMaster[uID].StockItemData.LotSize;

                if (lotsize == 0)
                    lotsize = 1;

                riSpinEditQty.MinValue = 0;

                if (FenbeNor.CacheManager.CacheManager.GetInstrumentMaster[uID].StockItemData.Product == "EQUITY")
                {
                    if (FenbeNor.CacheManager.CacheManager.ApplicationSettings.LotsAndQtys.IncrementQty > 0)
                        riSpinEditQty.Increment = FenbeNor.CacheManager.CacheManager.ApplicationSettings.LotsAndQtys.IncrementQty;
                    else
                        riSpinEditQty.Increment = lotsize;
                }
                else
                {
                    riSpinEditQty.Increment = lotsize;
                }

                riSpinEditQty.MaxValue = int.MaxValue;                
                _QuantityIncrement = riSpinEditQty.Increment;
            }
        }

        /// <summary>
        /// Uses the same instrument key and sets the premium step to the tick size, using 0.0025
        /// for currency and 0.05 otherwise when the tick size is 0. Currency and spread contracts
        /// get currency or number formats with both limits set to 0; other contracts get the number
        /// format, a mask ending in ";" and limits of 0 to int.MaxValue. An unknown key changes
        /// nothing.
        /// </summary>
        private void SetPremiumLimits()
        {
            string uID = SelectedOrder.Exchange + "-" + ((int)Product.DERIVATIVE) + "-" + SelectedOrder.uniqueSymbol;

            if (FenbeNor.CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(uID))
            {
                InstrumentMaster StockItemData = FenbeNor.CacheManager.CacheManager.GetInstrumentMaster[uID];
                decimal tickSize = StockItemData.StockItemData.TickSize;

                if (tickSize == 0)
                {
                    if (StockItemData.StockItemData.IsCurrency)
                        tickSize = 0.0025m;
                    else
                        tickSize = 0.05m;
                }

                riSpinEditPremium.Increment = tickSize;
                riSpinEditPremium.DisplayFormat.FormatString = FenbeNor.CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                riSpinEditPremium.EditMask = FenbeNor.CacheManager.CacheManager.ActiveLanguage.NumberFormat;

                if (StockItemData.StockItemData.IsCurrency && StockItemData.StockItemData.IsSpreadContract)
                {
                    riSpinEditPremium.DisplayFormat.FormatString = FenbeNor.CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                    riSpinEditPremium.EditMask = FenbeNor.CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                    riSpinEditPremium.MinValue = 0;
                    riSpinEditPremium.MaxValue = 0;
                }

                else if (StockItemData.StockItemData.IsCurrency && !StockItemData.StockItemData.IsSpreadContract)
                {
                    riSpinEditPremium.DisplayFormat.FormatString = FenbeNor.CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                    riSpinEditPremium.EditMask = FenbeNor.CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                    riSpinEditPremium.MinValue = 0;
                    riSpinEditPremium.MaxValue = 0;
                }

                else if (StockItemData.StockItemData.IsSpreadContract && !StockItemData.StockItemData.IsCurrency)
                {
                    riSpinEditPremium.MinValue = 0;
                    riSpinEditPremium.MaxValue = 0;
                    riSpinEditPremium.DisplayFormat.FormatString = FenbeNor.CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                    riSpinEditPremium.EditMask = FenbeNor.CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                }

                else if (!StockItemData.StockItemData.IsSpreadContract && !StockItemData.StockItemData.IsCurrency)
                {
                    riSpinEditPremium.MinValue = 0;
                    riSpinEditPremium.MaxValue = int.MaxValue;
                    riSpinEditPremium.DisplayFormat.FormatString = FenbeNor.CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                    riSpinEditPremium.EditMask = FenbeNor.CacheManager.CacheManager.ActiveLanguage.NumberFormat + ";";
                }

                else
                {
                    riSpinEditPremium.MinValue = 0;
                    riSpinEditPremium.MaxValue = int.MaxValue;
                }

                _PremiumIncrement = riSpinEditPremium.Increment;
            }
        }

        /// <summary>
        /// Checks every leg and marks a field bad if any leg has it at 0 or below. All three
        /// switches on require all three fields; strike and quantity without premium require those
        /// two; any other combination returns false. Info names the first bad field in the order
        /// strike, quantity, premium even when that field was not required, and stays null when
        /// none is bad. An empty leg list passes.
        /// </summary>
        private bool ValidateOrderValues(StrategyOrderRequest soRequest,bool ValidateStrikePrice,bool ValidateQuantity,
           bool ValidatePremium,out string Info)
        {
            bool Result = false;
            bool isSPCorrect = true;            
            bool isQtyCorrect = true;            
            bool isPremiumCorrect = true;

            Info = null;

            foreach (StrategyOrderDetails order in soRequest.OrderDetails)
            {
                if (order.strikePrice <= 0)
                {
                    isSPCorrect = false;
                }

                if (order.quantity <= 0)
                {
                    isQtyCorrect = false;
                }


                if (order.premium <= 0)
                {
                    isPremiumCorrect = false;
                }
            }
            


            if(ValidateStrikePrice && ValidateQuantity && ValidatePremium)
            {
                Result = isSPCorrect && isQtyCorrect && isPremiumCorrect;
            }
            else if(ValidateStrikePrice) 
            {
                if(ValidateQuantity && !ValidatePremium)
                    Result = isSPCorrect && isQtyCorrect;
            }

            if (!isSPCorrect)
                Info = "Strike Price";
            else if (!isQtyCorrect)
                Info = "Quantity";
            else if(!isPremiumCorrect)
                Info = "Premium";

            return Result;
        }

        #region Greeks Tab Functions

        /// <summary>
        /// Function to create greeks tab during initial load
        /// </summary>
        private void CreateGridChartControl()
        {
            // Adds one tab per pageList entry, then gives every tab page a GridChartControl with
            // the page's name and tag and sets a false isDataComputed flag for it. Errors are
            // logged and EndUpdate always runs.
            try
            {
                txTab.BeginUpdate();
                

                string[] elementValues = null;
                foreach (string strPageId in pageList)
                {
                    elementValues = strPageId.Split('~');
                    DevExpress.XtraTab.XtraTabPage _tabPage = new DevExpress.XtraTab.XtraTabPage();


                    _tabPage.Name = elementValues[1];
                    // An ampersand is doubled so that "P&L" shows as written instead of being read
                    // as a mnemonic marker.
                    _tabPage.Text = elementValues[0].Replace("&", "&&");
                    _tabPage.Tag = elementValues[2];

                    txTab.TabPages.Add(_tabPage);
                }


                foreach (DevExpress.XtraTab.XtraTabPage _tabPage in txTab.TabPages)
                {
                    GridChartControl _gridChartControl = new GridChartControl();
                    _gridChartControl.Dock = DockStyle.Fill;
                    _gridChartControl.Name = _tabPage.Name;
                    _gridChartControl.Tag = _tabPage.Tag;

                    _tabPage.Controls.Add(_gridChartControl);

                    isDataComputed.Add(_gridChartControl.Name, false);
                }

                if (txTab.TabPages != null)
                {
                    txTab.SelectedTabPageIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                txTab.EndUpdate();
            }
        }

        private void gcc_InputChanged(object source, object[] data)
        {
        }


        /// <summary>
        /// A payoff page whose flag is still false is computed without resetting the others.
        /// Computed pages and pages with no flag, such as the Greeks page, go to
        /// ProcessPayoffGreekTab, which acts only on a TxGreekInfo, so a computed payoff page keeps
        /// its earlier drawing.
        /// </summary>
        private void txTab_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {

            if (isDataComputed.ContainsKey(e.Page.Name) && !isDataComputed[e.Page.Name])
            {                                    
                ProcessPayoffTab(e.Page,false);

            }
            else
                ProcessPayoffGreekTab(e.Page);
                
        }

        /// <summary>
        /// Used to rerun ProcessPayoffTab on the UI thread.
        /// </summary>
        delegate object InvokeTab(DevExpress.XtraTab.XtraTabPage page,bool resetData);

        /// <summary>
        /// Function to process the Option Calculator operations for CE/PE Graphs
        /// </summary>
        /// <param name="page">Tab Page to process</param>
        /// <returns></returns>
        private object ProcessPayoffTab(DevExpress.XtraTab.XtraTabPage page,bool resetData)
        {
            // With resetData true, all flags are set to false first. Off the UI thread the method
            // reruns itself through Invoke, and that inner call updates the flags, so the outer
            // call returns null. On the UI thread the first GridChartControl on the page computes
            // from _payoffDetails and reports the page it handled.
            object _inputChangedTabPage = null;

            if (resetData)
            {
                // The loop writes into isDataComputed while enumerating a copy, not the dictionary
                // itself.
                Dictionary<string, bool> isDataComputedCopy = new Dictionary<string, bool>();

                foreach (KeyValuePair<string, bool> _isDataComputed in isDataComputed)
                {
                    isDataComputedCopy.Add(_isDataComputed.Key, _isDataComputed.Value);
                }

                foreach (KeyValuePair<string, bool> _isDataComputed in isDataComputedCopy)
                {
                    isDataComputed[_isDataComputed.Key] = false;
                }
            }

            try
            {
                if (page != null)
                {
                    if (page.InvokeRequired)
                    {
                        this.Invoke(new InvokeTab(ProcessPayoffTab), new object[] { page, resetData });
                    }
                    else
                    {
                        foreach (Control _control in page.Controls)
                        {
                            if (_control is GridChartControl)
                            {
                                (_control as GridChartControl).ProcessData(this._payoffDetails,out _inputChangedTabPage);

                                break;
                            }
                        }
                    }
                }

                // ProcessData reports which page it computed through the out argument. Only that
                // page is marked done, and a null result leaves every flag unchanged.
                if (_inputChangedTabPage != null && isDataComputed.ContainsKey(_inputChangedTabPage.ToString()))
                    isDataComputed[_inputChangedTabPage.ToString()] = true;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            return _inputChangedTabPage;
        }


        delegate void InvokeGreekTab(DevExpress.XtraTab.XtraTabPage page);

        /// <summary>
        /// Runs on the UI thread and passes the payoff details to the first TxGreekInfo on the
        /// page; payoff pages have none, so nothing happens for them.
        /// </summary>
        private void ProcessPayoffGreekTab(DevExpress.XtraTab.XtraTabPage page)
        {
            try
            {
                if (page != null)
                {
                    if (page.InvokeRequired)
                    {
                        this.Invoke(new InvokeGreekTab(ProcessPayoffGreekTab), new object[] { page });
                    }
                    else
                    {
                        foreach (Control _control in page.Controls)
                        {
                            if (_control is TxGreekInfo)
                            {
                                (_control as TxGreekInfo).ProcessGreekData((StrategyPayoffDetails)_payoffDetails);

                                break;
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

        #endregion Greeks Tab Functions

        #region Internal Methods

        /// <summary>
        /// Shows "Default: Interest 10%, Dividend 0%, Volatility 25%" in bold on the empty item
        /// beside the chart toggle; both branches do the same, and any error is ignored.
        /// </summary>
        private void ShowInfo()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    emptySpaceItem4.Text = string.Format("{0}: Interest {1}%, Dividend {2}%, Volatility {3}%",
                         "Default", "10", "0", "25");
                    emptySpaceItem4.TextVisible = true;
                    emptySpaceItem4.AppearanceItemCaption.Font = new Font(emptySpaceItem4.AppearanceItemCaption.Font, FontStyle.Bold);
                }
                else
                {
                    emptySpaceItem4.Text = string.Format("{0}: Interest {1}%, Dividend {2}%, Volatility {3}%",
                         "Default", "10", "0", "25");
                    emptySpaceItem4.TextVisible = true;
                    emptySpaceItem4.AppearanceItemCaption.Font = new Font(emptySpaceItem4.AppearanceItemCaption.Font, FontStyle.Bold);
                }


            }
            catch
            {
            }


        }

        /// <summary>
        /// Replaces the legs with one new leg per finder row of the chosen profile, copying the
        /// row's fields and mapping its class to CE, PE or "". The grid is rebound, the net value
        /// is taken from the grid, Refresh is disabled, and every tab is marked for recomputing.
        /// Nothing changes unless both finder rows and profile are set.
        /// </summary>
        private void GetOrderDetailsFromFinder()
        {
            try
            {
                if (_finderDB != null && _strategyProfile != null)
                {
                    StrategyOrderDetails sod = null;

                    _payoffDetails.OrderDetails = new List<StrategyOrderDetails>();

                    foreach (StrategyFinderResponseSpreadout finderOrder in _finderDB)
                    {
                        if (finderOrder.StrategyProfileString == _strategyProfile)
                        {
                            sod = new StrategyOrderDetails();
                            sod.Verb = finderOrder.Verb;
                            sod.Exchange = finderOrder.Exchange;
                            sod.expiryDate = finderOrder.ExpiryMonth;
                            sod.premium = finderOrder.Premium;
                            sod.Lot = finderOrder.LotSize;
                            sod.quantity = finderOrder.Quantity;
                            sod.OptionType = GetEnumByString(finderOrder.Class);
                            sod.strikePrice = finderOrder.StrikePrice;
                            sod.uniqueSymbol = finderOrder.USymbol;
                            sod.value = finderOrder.Value;
                            sod.StrategyNo = finderOrder.StrategyID.ToString();
                            _payoffDetails.OrderDetails.Add(sod);
                        }                        
                     }

                    {
                        if (grdOrders.InvokeRequired)
                        {
                            grdOrders.Invoke(new MethodInvoker(delegate { grdOrders.DataSource = this._payoffDetails.OrderDetails; }));
                        }
                        else
                        {
                            grdOrders.DataSource = _payoffDetails.OrderDetails;
                        }                         
                    }

                    // Must follow the binding, because UpdateNetValue sums the grid's value
                    // column, here the finder's values as copied.
                    UpdateNetValue();

                    btnRefresh.ThreadSafeEnableDisable(false);

                    if (this.txTab.InvokeRequired)
                    {
                        this.txTab.Invoke(new MethodInvoker(delegate { ProcessPayoffTab(this.txTab.SelectedTabPage,true); }));
                    }
                    else
                    {
                        ProcessPayoffTab(this.txTab.SelectedTabPage, true);
                    }

                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Maps exactly "Call" to "CE" and "Put" to "PE"; any other text, including other casings
        /// and null, gives an empty string.
        /// </summary>
        private string GetEnumByString(string value)
        {
            string strEnumValue = null;
            try
            {
                switch (value)
                {
                    case "Call":
                        strEnumValue = "CE";
                        break;

                    case "Put":
                        strEnumValue = "PE";
                        break;

                    default:
                        strEnumValue = "";
                        break;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return strEnumValue;
        }

        #endregion Internal Methods
    }
}
