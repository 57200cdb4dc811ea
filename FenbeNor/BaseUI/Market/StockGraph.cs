namespace FenbeNor.BaseUI.Market
{
    #region Using Directives
    using AxSTOCKCHARTXLib;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraTab;
    using FenbeNor.BaseControls;
    using FenbeNor.BaseControls.Controls;
    using FenbeNor.Interfaces;
    using FenbeNor.ObjectFactory;
    using FenbeNor.ResourceManager;
    using FenbeNor.Utilities;
    using FenbeNor.UIFocusHelper;
    using STOCKCHARTXLib;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraLayout;
    using System.Collections;
    using DevExpress.LookAndFeel;
    using DevExpress.XtraEditors.Controls;
    using FenbeNor.Graph.Utilities;
    using DevExpress.XtraCharts;
    using DevExpress.XtraLayout.Utils;
    #endregion

    public partial class StockGraph : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        #region Member Variable

        private string strProduct = string.Empty;

        private string strExchange = String.Empty;

        private SeriesType _userChartType = SeriesType.stLineChart;

        /// <summary>
        /// Bounds used as margins; the values are kept as double.
        /// </summary>
        private const double MAX_MARGIN = 5;
        private const double MIN_MARGIN = 0.5;

        /// <summary>
        /// Limit that feeds MAX_CHART_MSG.
        /// </summary>
        private const int MAX_CHARTS = 100;

        private int intPointsVisible = 20;
        private bool blnShowVolumePanel = true;
        private bool blnResolveLabelOverlappingMode = true;
        private bool blnResolveAxisOverlappingMode = true;
        private int intOverlappingMinIndent = 10;
        private bool blnShowGridLines = true;
        private bool blnShowGridLinesMinor = true;
        private bool blnShowLegend = true;
        private bool _ChartScrollOnDrag = false;
        private bool blnAutoPanChart = true;

        private string _uid;
        private BindingList<BaseObject> m_DataBind = null;
        private bool _isInInitProcess = false;
        public event OperationCompeled OperationCompleted;
        public event ScriptOperations ScriptEvent;
        public event MarketWatchScriptLoad UnLoadScripts;
        public event ButtonClick EntireDayGraph;
        public event ButtonClick EntireDayIndexGraph;
        private OperationCompeled OperationCompletedHandler { get { return OperationCompleted; } }
        private ScriptOperations ScriptEventHandler { get { return ScriptEvent; } }
        private MarketWatchScriptLoad UnLoadScriptsHandler { get { return UnLoadScripts; } }
        private ButtonClick EntireDayGraphHandler { get { return EntireDayGraph; } }
        private ButtonClick EntireDayIndexGraphHandler { get { return EntireDayIndexGraph; } }

        private ChartType MyChartType;

        private InstrumentMaster ObjSymbolSelected = default(InstrumentMaster);
        private double dblLtp = 0.0;
        private double dblPercChange = 0.0;
        private double dblPrevClosePrice = 0.0;
        /// <summary>
        /// Prefix placed before the last traded price in its label.
        /// </summary>
        private string strPriceType = "LTP = ";
        private bool blnShowLineMarker = false;
        private bool blnShowSeriesPointLabels = false;

        private bool blnLogging = false;

        // For Number Of Charts Dynamically
        private string MAX_CHART_MSG = "You have exceeded maximum Charts allowed (" + MAX_CHARTS.ToString() + ")";
        private string MAX_CHART_MSG_TITLE = "Trade Graph";
        private string MAX_IDX_CHART_MSG_TITLE = "Index Graph";

        // For Displaying the time and date beside the label
        private bool blnShowTimeWithDate = false;

        private double _prevHorizLinePos;

        private string _UniqueSymbol;
        private string _caption;
        private string _UniqueIndex;
        private string _index;
        private BarData _bar = new BarData();
        private int m_X;
        private int m_Y;
        private bool blnLeftButtonDownCapture;
        private bool blnLeftButtonDown;
        private int intPanXpos = 0;
        private int intPanYpos = 0;
        private bool blnUpdateRequest = false;
        private bool blnRequestInProgress = false;
        private int intRecordIndex = 0;
        private bool blnGrcMouseDown;
        private string chartStatus;
        private ObjectType m_objectType;
        private double dblTradePrice = 0.0;
        private double dblTradeTime = 0;
        private double dblTradeVolume = 0.0;
        private double dblTradeQuantity = 0.0;
        private double dblPrevTradeTime = 0;
        private DateTime dtTradeTime;
        private double dblTradeIndex = 0.0;
        private double dblPrevIndexTime;
        private bool IsScriptChartSubscribed;
        private bool IsIndexChartSubscribed;
        private bool _IsCurrency;
        private bool IsHistoryDataRead = false;
        private bool _isStockGraph;

        /// <summary>
        /// Data Array used for Chart Development
        /// </summary>
        private ArrayList _Data = new ArrayList();

        private DateTime dtArgument;
        private double dblValue;

        private InstrumentMaster _insItem = null;

        private TxSplashScreenManager _processSplashForm = null;

        private string _uiMode;
        private string _syncLink;

        private int _seriesWeight = 1;
        private Color _foreColor = ColorTranslator.FromHtml("White");
        private Color _backColor = ColorTranslator.FromHtml("Black");
        private int _barWidth = 5;
        private int _scaleDecimals = 2;
        private int _rightDrawingSpace = 10;
        private int _visibleRecordsMax = 30;
        private Color _gridColor = ColorTranslator.FromHtml("Gainsboro");
        private Color _barColor = ColorTranslator.FromHtml("CornflowerBlue");
        private Color _upColor = ColorTranslator.FromHtml("#80FF80");
        private Color _downColor = ColorTranslator.FromHtml("#FF0000");
        private Color _seriesColor = ColorTranslator.FromHtml("White");
        private Color _openColor = ColorTranslator.FromHtml("OrangeRed");
        private Color _closeColor = ColorTranslator.FromHtml("Lime");
        private Color _highColor = ColorTranslator.FromHtml("DarkKhaki");
        private Color _lowColor = ColorTranslator.FromHtml("DodgerBlue");
        private bool _showXgrid = true;
        private bool _showYgrid = true;
        private bool _showPanelSeparators = true;
        private bool _showPanelBorders = false;
        private bool _displayTiles = true;
        private bool _displayLeftClickBox = true;
        private int _seriesPanelHeightRatio = 80;
        private int _maxDisplayRecords = 75;
        private int _visibleRecordsMin = 10;
        private int _candleWickWidth = 1;
        private string _scaleType = "Linear";
        private string _scaleAlignment = "Left";
        private bool _showThreeDCandle = true;
        private bool _showWideCandle = false;
        private bool _showDravasBoxes = false;
        private bool _showRecordsOnXlables = false;
        private bool _showRealTime = true;
        private bool _showTimePrecision = true;
        private bool _showRealTimeLabel = true;
        private string _LegendText = string.Empty;
        private string m_name = "";
        private Random random = new Random();
        /// <summary>
        /// Key for the info panel.
        /// </summary>
        private string _infoPanelKey = "InfoPanel";

        #region Controls
        private IContainer components;
        private TxLayoutControl txLayoutControl1;
        private FenbeNor.BaseControls.Controls.Label lblPcp;
        private FenbeNor.BaseControls.Controls.Label lblChange;
        private FenbeNor.BaseControls.Controls.Label lblLtp;
        private CommandButton cmdScriptSelect;
        private FenbeNor.BaseControls.Controls.Label lblDate;
        private TxIndexCombo MyIndexSearch;
        private TxScriptSearch MyScriptSearch;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem lciScrip;
        private LayoutControlItem lciIndex;
        private LayoutControlItem lciDate;
        private LayoutControlItem layScriptSelect;
        private LayoutControlItem lciLtp;
        private LayoutControlItem lciChange;
        private LayoutControlItem lciPcp;
        private TxPanelControl txPanelControl1;
        private AxStockChartX AxChart;
        private LayoutControlItem layoutControlItem1;
        private GroupControl grcLegend;
        private PanelControl pnlCandleChart;
        private LabelControl labelControl4;
        private LabelControl lblSeriesColor;
        private LabelControl labelControl2;
        private LabelControl lblDownColor;
        private LabelControl labelControl5;
        private LabelControl lblUpColor;
        private SimpleButton btnClose;
        private SimpleButton btnRefresh;
        private ListBoxControl lstSeries;
        private LabelControl lblLowMax;
        private LabelControl lblHighMax;
        private LabelControl lblCloseMax;
        private LabelControl lblOpenMax;
        private LabelControl lblLowMin;
        private LabelControl lblHighMin;
        private LabelControl lblCloseMin;
        private LabelControl lblOpenMin;
        private PanelControl pnlLineChart;
        private LabelControl labelControl8;
        private LabelControl lblLowColor;
        private LabelControl labelControl10;
        private LabelControl lblHighColor;
        private LabelControl labelControl12;
        private LabelControl lblCloseColor;
        private LabelControl labelControl14;
        private LabelControl lblOpenColor;
        private FenbeNor.BaseControls.Controls.Label lblStatus;
        private LayoutControlItem lciStatus;
        private TxTabStripControl tabStripStockGraph;
        private XtraTabPage pageDefault;
        private LayoutControlItem layoutControlItem2;
        private CommandButton cmdRemoveAll;
        private LayoutControlItem layoutControlItem3;
        private FenbeNor.BaseControls.Controls.Label lblLegend;
        private LayoutControlItem lciLegend;
        private TxBarManager txBarManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem barZoomIn;
        private BarButtonItem barZoomOut;
        private BarButtonItem barCustomZoom;
        private BarButtonItem barResetZoom;
        private BarSubItem barSubItem1;
        private BarButtonItem barForeColor;
        private BarButtonItem barBackColor;
        private BarButtonItem barMaxValue;
        private BarButtonItem barMinValue;
        private BarButtonItem barLineChart;
        private BarButtonItem barBarChart;
        private TxPopupMenu txPopupMenu1;
        private CommandButton cmdEntireDayGraph;
        private LayoutControlItem layEntireDayGraph;
        #endregion

        #region Colors
        /// <summary>
        /// Initialize Chart Foreground Color
        /// </summary>
        /// <value>The _fore color.</value>
        /// <returns></returns>
        public Color _ForeColor
        {
            get
            {
                // This returns White until another colour is assigned. The colour getters below
                // likewise start from fixed named or hex colours.
                return _foreColor;
            }

            set
            {
               _foreColor  = value;
            }
        }

        /// <summary>
        /// Initialize Chart Background Color
        /// </summary>
        /// <value>The _back color.</value>
        /// <returns></returns>
        public Color _BackColor
        {
            get
            {
                return _backColor;
            }

            set
            {
                _backColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the color of the grid.
        /// </summary>
        /// <value>The color of the grid.</value>
        /// <returns></returns>
        public Color _GridColor
        {
            get
            {
                return _gridColor;
            }

            set
            {
                _gridColor = value;
            }
        }


        /// <summary>
        /// Initialize Bar Fore Color
        /// </summary>
        /// <returns></returns>
        public Color _BarColor
        {
            get
            {
                return _barColor;
            }

            set
            {
                _barColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the up color.
        /// </summary>
        /// <value>The up color.</value>
        /// <returns></returns>
        public Color _UpColor
        {
            get
            {
                return _upColor;
            }

            set
            {
                _upColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the down color.
        /// </summary>
        /// <value>The down color.</value>
        /// <returns></returns>
        public Color _DownColor
        {
            get
            {
                return _downColor;
            }

            set
            {
                _downColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the color of the series.
        /// </summary>
        /// <value>The color of the series.</value>
        /// <returns></returns>
        public Color _SeriesColor
        {
            get
            {
                return _seriesColor;
            }

            set
            {
                _seriesColor = value;
            }
        }


        /// <summary>
        /// Gets or sets the open color.
        /// </summary>
        /// <value>The open color.</value>
        /// <returns></returns>
        public Color _OpenColor
        {
            get
            {
                return _openColor;
            }

            set
            {
                _openColor = value;
            }
        }


        /// <summary>
        /// Gets or sets the close color.
        /// </summary>
        /// <value>The close color.</value>
        /// <returns></returns>
        public Color _CloseColor
        {
            get
            {
                return _closeColor;
            }

            set
            {
                _closeColor = value;
            }
        }


        /// <summary>
        /// Gets or sets the high color.
        /// </summary>
        /// <value>The high color.</value>
        /// <returns></returns>
        public Color _HighColor
        {
            get
            {
                return _highColor;
            }

            set
            {
                _highColor = value;
            }
        }


        /// <summary>
        /// Gets or sets the low color.
        /// </summary>
        /// <value>The low color.</value>
        /// <returns></returns>
        public Color _LowColor
        {
            get
            {
                return _lowColor;
            }

            set
            {
                _lowColor = value;
            }
        }
        #endregion

        #region Show/Hide Layers

        /// <summary>
        /// Gets or sets a value indicating whether [X grid].
        /// </summary>
        /// <value><c>true</c> if [X grid]; otherwise, <c>false</c>.</value>
        public bool _ShowXgrid
        {
            get
            {
                // This returns true until another value is assigned. The show/hide getters in
                // this region likewise start from fixed values.
                return _showXgrid;
            }

            set
            {
                _showXgrid = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [Y grid].
        /// </summary>
        /// <value><c>true</c> if [Y grid]; otherwise, <c>false</c>.</value>
        public bool _ShowYgrid
        {
            get
            {
                return _showYgrid;
            }

            set
            {
                _showYgrid = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [X panel separators].
        /// </summary>
        /// <value><c>true</c> if [X panel separators]; otherwise, <c>false</c>.</value>
        public bool _ShowPanelSeparators
        {
            get
            {
                return _showPanelSeparators;
            }

            set
            {
                _showPanelSeparators = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [panel borders].
        /// </summary>
        /// <value><c>true</c> if [panel borders]; otherwise, <c>false</c>.</value>
        public bool _ShowPanelBorders
        {
            get
            {
                return _showPanelBorders;
            }

            set
            {
                _showPanelBorders = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [display tiles].
        /// </summary>
        /// <value><c>true</c> if [display tiles]; otherwise, <c>false</c>.</value>
        public bool _DisplayTiles
        {
            get
            {
                return _displayTiles;
            }

            set
            {
                _displayTiles = value;
            }
        }


        /// <summary>
        /// Display the click box
        /// </summary>
        /// <value><c>true</c> if [display left click box]; otherwise, <c>false</c>.</value>
        public bool _DisplayLeftClickBox
        {
            get
            {
                return _displayLeftClickBox;
            }

            set
            {
                _displayLeftClickBox = value;
            }
        }

        /// <summary>
        /// ChartScrollOnDrag
        /// </summary>
        /// <value><c>true</c> if [chart scrolls on drag]; otherwise, <c>false</c>.</value>
        public bool ChartScrollOnDrag
        {
            get
            {
                // This is the one flag here backed by a field; the constructor sets it from
                // PointsVisible.
                return this._ChartScrollOnDrag;
            }

            set
            {
                this._ChartScrollOnDrag = value;
            }
        }
        #endregion

        #region Part 1C - Series Width, Scale Decimals,

        /// <summary>
        /// Gets or sets the width of the bar.
        /// </summary>
        /// <value>The width of the bar.</value>
        /// <returns></returns>
        public int _BarWidth
        {
            get
            {
                // This returns 5 until another width is assigned. Each getter in these sizing
                // regions likewise starts from a constant.
                return this._barWidth;
            }

            set
            {
                this._barWidth = value;
            }
        }

        /// <summary>
        /// Gets or sets the width of the series.
        /// </summary>
        /// <value>The width of the series.</value>
        /// <returns></returns>
        public int _SeriesWeight
        {
            get
            {
                // This is backed by _seriesWeight, which starts at 1.
                return this._seriesWeight;
            }

            set
            {
                this._seriesWeight = value;
            }
        }


        /// <summary>
        /// Gets or sets the decimal points in Y axis.
        /// </summary>
        /// <value>The scale decimals.</value>
        /// <returns></returns>
        public int _ScaleDecimals
        {
            get
            {
                return _scaleDecimals;
            }

            set
            {
                _scaleDecimals = value;
            }
        }


        /// <summary>
        /// Gets or sets the right drawing space.
        /// </summary>
        /// <value>The right drawing space.</value>
        /// <returns></returns>
        public int _RightDrawingSpace
        {
            get
            {
                return _rightDrawingSpace;
            }

            set
            {
                _rightDrawingSpace = value;
            }
        }

        /// <summary>
        /// Gets or sets the height percentage of the series panel.
        /// </summary>
        /// <value>The height percent of the series panel.</value>
        /// <returns></returns>
        public int _SeriesPanelHeightRatio
        {
            get
            {
                return _seriesPanelHeightRatio;
            }

            set
            {
                _seriesPanelHeightRatio = value;
            }
        }

        #endregion

        #region Maximum//Minimum ,TYPE, Precison


        /// <summary>
        /// Sets the maximum number of candles to be zoomed.
        /// </summary>
        /// <value>The candle shrink limit.</value>
        /// <returns></returns>
        public int _VisibleRecordsMax
        {
            get
            {
                // Upper zoom limit of 30 records unless another value is assigned. Together with
                // _VisibleRecordsMin (10), it bounds the visible record count.
                return _visibleRecordsMax;
            }

            set
            {
                _visibleRecordsMax = value;
            }
        }

        /// <summary>
        /// Gets or sets the max display records.
        /// </summary>
        /// <value>The max display records.</value>
        /// <returns></returns>
        public int _MaxDisplayRecords
        {
            get
            {
                return _maxDisplayRecords;
            }

            set
            {
                _maxDisplayRecords = value;
            }
        }

        /// <summary>
        /// Sets the minimum number of candles to be zoomed.
        /// </summary>
        /// <value>The candle zoom limit.</value>
        /// <returns></returns>
        public int _VisibleRecordsMin
        {
            get
            {
                // Lower zoom limit of 10 records unless another value is assigned, below
                // _VisibleRecordsMax (30).
                return _visibleRecordsMin;
            }

            set
            {
                _visibleRecordsMin = value;
            }
        }

        /// <summary>
        /// Gets or sets the candle wick width.
        /// </summary>
        /// <value>The width of the candle wick.</value>
        /// <returns></returns>
        public int _CandleWickWidth
        {
            get
            {
                return _candleWickWidth;
            }

            set
            {
                _candleWickWidth = value;
            }
        }


        /// <summary>
        /// Gets or sets the type of the scale.
        /// </summary>
        /// <value>The type of the scale.</value>
        /// <returns></returns>
        public string _ScaleType
        {
            get
            {
                // This always returns the string "Linear"; callers compare it as text.
                return _scaleType;
            }

            set
            {
                _scaleType = value;
            }
        }

        /// <summary>
        /// Set Alignment of Scale values
        /// </summary>
        /// <value>The alignment of the scale.</value>
        /// <returns></returns>
        public string _ScaleAlignment
        {
            get
            {
                return _scaleAlignment;
            }

            set
            {
                _scaleAlignment = value;
            }
        }

        #endregion

        #region Type, Precison

        /// <summary>
        /// Shows / Hide the Three Dimension Candle
        /// </summary>
        /// <value><c>true</c> if [three dimension candle]; otherwise, <c>false</c>.</value>
        /// <returns></returns>
        public bool _ShowThreeDCandle
        {
            get
            {
                return _showThreeDCandle;
            }

            set
            {
                _showThreeDCandle = value;
            }
        }


        /// <summary>
        /// Shows / Hide the Wide Candle
        /// </summary>
        /// <value><c>true</c> if [wide candle]; otherwise, <c>false</c>.</value>
        /// <returns></returns>
        public bool _ShowWideCandle
        {
            get
            {
                return _showWideCandle;
            }

            set
            {
                _showWideCandle = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [show dravas boxes].
        /// </summary>
        /// <value><c>true</c> if [show dravas boxes]; otherwise, <c>false</c>.</value>
        public bool _ShowDravasBoxes
        {
            get
            {
                return _showDravasBoxes;
            }

            set
            {
                _showDravasBoxes = value;
            }
        }
        #endregion

        #region Labels
        /// <summary>
        /// Gets or sets a value indicating whether [show records on X labels].
        /// </summary>
        /// <value><c>true</c> if [show records on X labels]; otherwise, <c>false</c>.</value>
        public bool _ShowRecordsOnXlables
        {
            get
            {
                return _showRecordsOnXlables;
            }

            set
            {
                _showRecordsOnXlables = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [show real time].
        /// </summary>
        /// <value><c>true</c> if [show real time]; otherwise, <c>false</c>.</value>
        public bool _ShowRealTime
        {
            get
            {
                return _showRealTime;
            }

            set
            {
                _showRealTime = value;
            }
        }


        /// <summary>
        /// This always returns true.
        /// </summary>
        public bool _ShowTimePrecision
        {
            get
            {
                return _showTimePrecision;
            }

            set
            {
                _showTimePrecision = value;
            }
        }
        #endregion

        #region Part 1D - Real Time

        /// <summary>
        /// Gets or sets a value indicating whether [show real time label].
        /// </summary>
        /// <value><c>true</c> if [show real time label]; otherwise, <c>false</c>.</value>
        public bool _ShowRealTimeLabel
        {
            get
            {
                return _showRealTimeLabel;
            }

            set
            {
                _showRealTimeLabel = value;
            }
        }
        #endregion
                

        #endregion
      
        #region Constructor.

        public StockGraph()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads chart settings from the cached price-graph config when present; otherwise the
        /// field defaults above stay in effect. ShowScrips also marks this panel as a stock graph,
        /// and ShowIndexs hides or shows the index picker.
        /// </summary>
        public StockGraph(bool ShowScrips = true, bool ShowIndexs = true)
            : this()
        {

            if (CacheManager.CacheManager.PriceGraphConfig != null)
            {
                intPointsVisible = CacheManager.CacheManager.PriceGraphConfig.PointsVisible;
                blnShowVolumePanel = CacheManager.CacheManager.PriceGraphConfig.ShowVolumePanel;
                blnShowLineMarker = CacheManager.CacheManager.PriceGraphConfig.ShowLineMarker;
                blnShowSeriesPointLabels = CacheManager.CacheManager.PriceGraphConfig.ShowSeriesPointLabels;
                blnResolveLabelOverlappingMode = CacheManager.CacheManager.PriceGraphConfig.ResolveLabelOverlappingMode;
                blnResolveAxisOverlappingMode = CacheManager.CacheManager.PriceGraphConfig.ResolveAxisOverlappingMode;
                intOverlappingMinIndent = CacheManager.CacheManager.PriceGraphConfig.OverlappingMinIndent;
                blnShowGridLines = CacheManager.CacheManager.PriceGraphConfig.ShowGridLines;
                blnShowGridLinesMinor = CacheManager.CacheManager.PriceGraphConfig.ShowGridLinesMinor;
                blnShowLegend = CacheManager.CacheManager.PriceGraphConfig.ShowLegend;
                blnLogging = CacheManager.CacheManager.PriceGraphConfig.Logging;
                blnAutoPanChart = CacheManager.CacheManager.PriceGraphConfig.AutoPanChart;
                this.blnShowTimeWithDate = CacheManager.CacheManager.PriceGraphConfig.ShowTimeWithDate;
            }

            // Drag scrolling is turned on only when a positive number of points is to be visible.
            // A zero or negative value turns it off.
            if (intPointsVisible <= 0)
            {
                ChartScrollOnDrag = false;
            }
            else
            {
                ChartScrollOnDrag = true;
            }

            MyScriptSearch.BindControl(true, CacheManager.AppConstants.SCRIPTCOMBODEFAULTBOARDTYPE, "NR");
            MyIndexSearch.BindControl();

            if (!ShowScrips)
            {
                lciScrip.Visibility = LayoutVisibility.Never;
            }

            if (!ShowIndexs)
            {
                lciIndex.Visibility = LayoutVisibility.Never;
            }
            _isStockGraph = ShowScrips;
            // Each handler is removed before it is added, so it is attached only once for this
            // control.
            this.cmdScriptSelect.Click -= new System.EventHandler(this.cmdScriptSelect_Click);
            this.cmdScriptSelect.Click += new System.EventHandler(this.cmdScriptSelect_Click);

            this.cmdEntireDayGraph.Click -= new System.EventHandler(this.cmdEntireDayGraph_Click);
            this.cmdEntireDayGraph.Click += new System.EventHandler(this.cmdEntireDayGraph_Click);
            // When the initial data comes from the time-and-sales feed, the Entire Day Graph
            // button is hidden.
            if (CacheManager.CacheManager.PriceGraphInitialDataSource == "TIMEINSALES")
            {
                layEntireDayGraph.Visibility = LayoutVisibility.Never;
            }

            // A panel built without scrips (an index panel) also hides the add-script button.
            if (!_isStockGraph)
            {
                layScriptSelect.Visibility = LayoutVisibility.Never;
            }

            ShowHideInfoLabel(false);
            lciLegend.Visibility = LayoutVisibility.Never;
            lciStatus.Visibility = LayoutVisibility.Never;
            MyScriptSearch.EditValueChanged += new EventHandler(MyScriptSearch_EditValueChanged);
            MyIndexSearch.EditValueChanged += new EventHandler(MyIndexSearch_EditValueChanged);
            this.tabStripStockGraph.SelectedPageChanged -= new TabPageChangedEventHandler(tabStripStockGraph_SelectedPageChanged);
            this.tabStripStockGraph.SelectedPageChanged += new TabPageChangedEventHandler(tabStripStockGraph_SelectedPageChanged);
            this.tabStripStockGraph.CloseButtonClick -= new EventHandler(tabStripStockGraph_CloseButtonClick);
            this.tabStripStockGraph.CloseButtonClick += new EventHandler(tabStripStockGraph_CloseButtonClick);
           
            this.cmdRemoveAll.Click -= new EventHandler(cmdRemoveAll_Click);
            this.cmdRemoveAll.Click += new EventHandler(cmdRemoveAll_Click);

            // Every tab, and the tab header, shows a close button. The Remove All action later
            // clears it on a sole remaining tab.
            tabStripStockGraph.ClosePageButtonShowMode = ClosePageButtonShowMode.InAllTabPagesAndTabControlHeader;

            // An index panel preselects an index. It uses the market-watch selection if that
            // symbol is a cached index; otherwise it falls back to the first configured index.
            // Setting EditValue raises the EditValueChanged handler attached above.
            if (ShowIndexs)
            {
                IsIndexChartSubscribed = true;
                // The null checks on the dictionary and the selected item come first, so the key
                // lookup is reached only when both exist.
                if (CacheManager.CacheManager.IndexCacheDict != null && CacheManager.CacheManager.MarketWatchSelectedItem != null && CacheManager.CacheManager.IndexCacheDict.ContainsKey(CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.UniqueSymbol))
                {
                    MyIndexSearch.EditValue = CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.UniqueSymbol;
                }
                else if (CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexOne != null)
                {
                    MyIndexSearch.EditValue = CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexOne;
                }
            }
            else if (CacheManager.CacheManager.PriceGraphInitialDataSource == "TIMEINSALES")
            {
                CacheManager.CacheManager.SuccessDownload = true;
                // The handler is removed before it is added, so a second construction path does
                // not attach it twice to the static event.
                CacheManager.CacheManager.ServerDataRecived -= new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
                CacheManager.CacheManager.ServerDataRecived += new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
            }

            cmdScriptSelect.Image = BaseUI.Properties.Resources.Add_Script;
            // The Remove All button state is set from the initial tab count.
            EnableDisableRemoveAllButton();

            // Setting up proper focus.
            if (MyScriptSearch.Visible)
            {
                this.ActiveControl = MyScriptSearch;
                MyScriptSearch.Focus();
            }
            else if (MyIndexSearch.Visible)
            {
                this.ActiveControl = MyIndexSearch;
                MyIndexSearch.Focus();
            }
        }

        /// <summary>
        /// This handles the shared ServerDataRecived event for every topic and acts only on the
        /// initial price-graph data. The instrument must already be held in _insItem, because a
        /// null _insItem makes this a no-op.
        /// </summary>
        void CacheManager_ServerDataRecived(object Data = null, string Topic = null, string UID = null)
        {
            if (CacheManager.CacheManager.PriceGraphInitialDataSource == "TIMEINSALES" && Topic == "PRICEGRAPHINITDATA" && _insItem != null)
            {
                dblTradeTime = _insItem.MarketItemData.TradeInfo.MarketLastTradeTime;
                dblTradePrice = _insItem.MarketItemData.TradeInfo.MarketTradePrice;
                dblTradeQuantity = _insItem.MarketItemData.TradeInfo.MarketTradeQty;
                // The trade time arrives as a number in server time. It is cast to long before
                // conversion, so any fractional part is dropped.
                dtTradeTime = CacheManager.CacheManager.ConvertServerTimeToLocal((long)dblTradeTime);
                dblLtp = dblTradePrice;                
                dblPercChange = _insItem.MarketItemData.TradeInfo.MarketNetChangePercentage;
                dblPrevClosePrice = _insItem.MarketItemData.CloseInfo.PreviousClosePrice;
                _IsCurrency = _insItem.MarketItemData.TradeInfo.IsCurrency;
                // The event can be raised off the UI thread. In that case the whole handler is
                // queued with BeginInvoke, so the chart is touched only on the UI thread.
                if (this.InvokeRequired)
                {
                    System.Windows.Forms.MethodInvoker mi = () => { CacheManager_ServerDataRecived(Data, Topic, UID); };
                    this.BeginInvoke(mi);
                    return;
                }
                else
                {
                    InitGraph(_insItem);
                }
                // The scale and the previous-close line are set only when there is a positive last
                // price. A zero price, such as an untraded instrument, leaves the chart scale as
                // it was.
                if (dblLtp > 0)
                {
                    SetScaleY(dblLtp);
                    // Draws a fixed horizontal line at the previous close, so the trade price can
                    // be read against it.
                    DrawConstantLine(ref AxChart, dblPrevClosePrice);
                }
                // Controls are re-enabled on every initial-data message for this instrument,
                // whether or not a price was drawn.
                this.ThreadSafeEnableDisable(true); 
            }
        }

        private void cmdRemoveAll_Click(object sender, EventArgs e)
        {
            try
            {
                // The last argument makes No the default button, so pressing Enter keeps the tabs.
                // Nothing is removed unless Yes is chosen.
                if (CacheManager.CacheManager.CustomMessageBox.Show(this,"Do you want to remove all un-selected tab(s)", "Warning", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                {
                    int count = this.tabStripStockGraph.TabPages.Count;
                    int removeTabCount = 0;
                    // The selected index is read once, before any page is removed. The loop
                    // compares against this original position, not the index the selection has
                    // after pages shift.
                    int selectedIndex = this.tabStripStockGraph.SelectedTabPageIndex;
                    // Runs count - 1 times, so exactly one tab is left. The loop always deletes at
                    // position removeTabCount, which starts at 0. Removing a page shifts the later
                    // pages one place to the left, so the same position keeps pointing at the next
                    // page to drop.
                    for (int i = 0; i < count - 1; i++)
                    {
                        // Once i reaches the selected index, every page in front of the selected
                        // one has been removed, so the selected page now sits at position 0.
                        // Bumping the position to 1 steps over it, and the remaining pages after
                        // it are removed from there. For example, with 4 tabs and index 2
                        // selected: i=0 removes at 0, i=1 removes at 0, and i=2 moves to 1 and
                        // removes at 1. Only the original tab 2 is left.
                        if (i == selectedIndex)
                            removeTabCount++;
                        this.tabStripStockGraph.TabPages.RemoveAt(removeTabCount);
                    }
                    // The only page left gets no close button, so the user cannot close the last
                    // tab from its header.
                    if (this.tabStripStockGraph.TabPages.Count == 1)
                    {
                        this.tabStripStockGraph.TabPages[0].ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure partway through is logged and not rethrown, so some tabs may already
                // be gone.
                Log4FenbeNor.LogError(ex.ToString()); 
            }
            // This runs after the try block on every path, including No and a caught exception, so
            // the Remove All button always matches the tab count.
            EnableDisableRemoveAllButton();
        }

        #endregion
    }
}
