/*
 * A DevExpress user control that hosts a StockChartX ActiveX chart for one streamed security and
 * ties it to a shared WsStreamCharting.Charter. The constructor builds the designer controls and
 * exposes the chart through AxChart. Load then reads the symbol, exchange and product from
 * StreamCharting.StreamingParams, subscribes to chart events, fills the indicator and price-style
 * combo boxes from the chart's enumeration callbacks, and registers the menu and status items in
 * lookup dictionaries. OpenChart works out the chart key, registers the chart with the charter
 * found through WsKey and requests its database file. OnActivated needs Load to have run first,
 * because it reads the "ScrollOnDrag" entry that Load adds; disposing any instance resets the
 * shared Commons.ServerRequest state. The defines below only affect #if blocks in this same file,
 * and C# requires them ahead of every other token.
 */
#region SETTINGS
#undef Market_Radar
#define Intraday_Volt
#define Intraday_com
#define COM_SSL
#undef GENERATE_PDF
#undef WIDGET
#undef REALTIMEWIDGET
#undef CTGM
#undef MWM
#endregion

#region DIRECTIVES
using System;
using System.Web;
using System.Drawing;
using System.Xml.Serialization;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using STOCKCHARTXLib;
using AxSTOCKCHARTXLib;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraCharts;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using FenbeNor.DataLayer;
using FenbeNor.Interfaces;
using FenbeNor.Graph.Utilities;
using FenbeNor.BaseUI;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using FenbeNor.UIFocusHelper;
using FenbeNor.ObjectFactory;
using Microsoft.VisualBasic.ApplicationServices;

#endregion
namespace FenbeNor.Graph.UI
{
    public partial class AxStreamGraph : DevExpress.XtraEditors.XtraUserControl, FenbeNor.Interfaces.IPersistentWidget
    {
        #region PRIVATES Primitives
        // Property constant
        private const double _hostFactor = 10000;
        // Property variables
        private string _UniqueSymbol;
        /// <summary>
        /// Filled on Load from StreamingParams.Exchange, together with the symbol and product, and
        /// returned unchanged by the Exchange property.
        /// </summary>
        private string _Exchange;
        private string _Product;
        #endregion
        #region PRIVATES Others
        /// <summary>
        /// Each control instance creates its own progress panel here, before the constructor body
        /// runs.
        /// </summary>
        private DevExpress.XtraWaitForm.ProgressPanel MyProgressPanel = new DevExpress.XtraWaitForm.ProgressPanel();
        private ArrayList Data = new ArrayList();
        /// <summary>
        /// Set by AxStockChartX_ItemRightClick to the click position and the clicked item's name
        /// and type. The values stay in these fields after the handler returns.
        /// </summary>
        private int currentBar;
        private int m_X;
        private int m_Y;
        private string m_name = "";
        /// <summary>
        /// Holds the type of the last right-clicked item. A right click on an item that opens no
        /// popup still overwrites it.
        /// </summary>
        private ObjectType m_objectType;
        private bool blnLeftButtonDownCapture;
        private bool blnLeftButtonDown;
        private int intPanXpos;
        private int intPanYpos;
        private bool _Terminate;
        private bool blnUpdateRequest;
        private bool blnGrcMouseDown;
        private bool _RequestInProgress;
        private int intRecordIndex;
        private string strStreamHeadder;
        private bool blnVolumePriceReceived;
        private bool blnDoStreamUnSubscribe;
        private string strSeriesList;
        /// <summary>
        /// Starts as an empty string. OpenChart sets it to "Symbol#Exchange" on the streaming path
        /// or to the third comma-separated field on the widget path, and uses it as the charter's
        /// open-chart key.
        /// </summary>
        private string _Key = string.Empty;
        private string _caption;
        private bool _IsDataBaseFetched;
        /// <summary>
        /// Load replaces this dictionary with a new one holding the single key "ScrollOnDrag".
        /// OnActivated indexes that key directly, so it fails if the setter or Load has left the
        /// key out.
        /// </summary>
        private Dictionary<string, DevExpress.XtraBars.BarButtonItem> _dicMenuItem;
        /// <summary>
        /// Points at the designer chart from the constructor onward. Load assigns it again, and the
        /// setter lets a caller swap it.
        /// </summary>
        private AxStockChartX _AxChart;
        private DevExpress.XtraBars.Bar _statusBar;
        /// <summary>
        /// After Load it maps the keys "ChartStatus", "ChartScroll", "ChartRealtime" and
        /// "ChartInfo" to the four status items on bar3.
        /// </summary>
        private Dictionary<string, DevExpress.XtraBars.BarStaticItem> _dicStatusbar;
        /// <summary>
        /// Defaults to the day unit from Commons.ChartConstants and can be changed through the
        /// ZoomUnits property.
        /// </summary>
        private int _ZoomUnits = Commons.ChartConstants.ZoomUnits.Days; // Chart Zoom default
        /// <summary>
        /// Stays false until DoRequestDataBaseFile runs for a chart that is not saved. For a saved
        /// chart it keeps whatever value it already had.
        /// </summary>
        private bool _RequestDBSuccess = false;
        /// <summary>
        /// Either empty, which selects the streaming path in OpenChart, or a comma-separated
        /// string. OpenChart reads its second and third fields, so it needs at least three fields
        /// or the indexing throws inside OpenChart's try block.
        /// </summary>
        private string _IsWidgetClassUSymbol;
        /// <summary>
        /// Only the WsKey setter assigns this, and only when WsStreamCharting.SetWS accepts the
        /// key, so it can still be null when OpenChart starts.
        /// </summary>
        private WsStreamCharting.Charter _StreamCharter;
        private string _WsKey;
        /// <summary>
        /// The constructor, OpenChart and OnPostLoad store this object; the shown code never reads
        /// it back.
        /// </summary>
        private object _external;
        private string _uiMode;
        private string _syncLink;
        #endregion
        #region CONTROLS
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Load fills this from the chart's EnumPriceStyle callbacks and then selects the first
        /// entry.
        /// </summary>
        private System.Windows.Forms.ComboBox cboPriceStyles;
        /// <summary>
        /// Load fills this from the chart's EnumIndicator callbacks and then selects the first
        /// entry.
        /// </summary>
        private System.Windows.Forms.ComboBox cboIndicators;
        /// <summary>
        /// The ActiveX chart this control hosts. Load docks it to fill the control, and OpenChart
        /// renames it and registers it with the charter.
        /// </summary>
        private AxSTOCKCHARTXLib.AxStockChartX AxStockChartX;
        private DevExpress.XtraBars.BarManager MyBarManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// AxStockChartX_ItemRightClick opens this popup for series items and the next one for
        /// text-bearing drawing objects, and closes both before opening either.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu popDeleteSeries;
        private DevExpress.XtraBars.PopupMenu popDeleteObject;
        private DevExpress.XtraBars.PopupMenu popScrollOnDrag;
        private DevExpress.XtraBars.BarButtonItem munDeleteSeries;
        private DevExpress.XtraBars.BarButtonItem mnuDeleteObject;
        /// <summary>
        /// Load registers this item in _dicMenuItem under "ScrollOnDrag". OnActivated rewrites its
        /// caption to offer the opposite of the current preference.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem mnuScrollOnDrag;
        private DevExpress.XtraBars.BarButtonItem mnuShowLegend;
        private DevExpress.XtraBars.BarButtonItem mnuCandle;
        private DevExpress.XtraBars.BarButtonItem mnuLineAllPrice;
        private DevExpress.XtraBars.BarButtonItem mnuShowVolume;
        private DevExpress.XtraBars.BarButtonItem mnuShowTrades;
        private DevExpress.XtraBars.BarButtonItem mnuShowValue;
        private DevExpress.XtraBars.BarButtonItem mnuCompareChart;
        private DevExpress.XtraBars.BarButtonItem mnuSaveChart;
        private DevExpress.XtraBars.BarButtonItem mnuReloadChart;
        private DevExpress.XtraBars.BarButtonItem mnuSaveGeneralTemplate;
        private DevExpress.XtraBars.BarButtonItem mnuLoadGeneralTemplate;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem mnuLineOpenPrice;
        private DevExpress.XtraBars.BarButtonItem mnuLineHighPrice;
        private DevExpress.XtraBars.BarButtonItem mnuLineLowPrice;
        private DevExpress.XtraBars.BarButtonItem mnuLineClosePrice;
        private DevExpress.XtraBars.BarButtonItem mnuOHLCBar;
        private DevExpress.XtraBars.BarButtonItem mnuHLCBar;
        private DevExpress.XtraBars.BarSubItem barSubItem3;
        private DevExpress.XtraBars.BarButtonItem mnuHistogramOpenPrice;
        private DevExpress.XtraBars.BarButtonItem mnuHistogramHighPrice;
        private DevExpress.XtraBars.BarButtonItem mnuHistogramLowPrice;
        private DevExpress.XtraBars.BarButtonItem mnuHistogramClosePrice;
        private DevExpress.XtraBars.BarButtonItem mnuCandlePointFigure;
        private DevExpress.XtraBars.BarButtonItem mnuCandleRenko;
        private DevExpress.XtraBars.BarButtonItem mnuCandleKagi;
        private DevExpress.XtraBars.BarButtonItem mnuCandleThreeLineBreak;
        private DevExpress.XtraBars.BarButtonItem mnuCandleEquivolume;
        private DevExpress.XtraBars.BarButtonItem mnuCandleEquivolumeShadow;
        private DevExpress.XtraBars.BarButtonItem mnuCandleCandleVolume;
        private DevExpress.XtraBars.BarButtonItem mnuCandleHeikinAshi;
        private DevExpress.XtraBars.BarSubItem barSubItem4;
        private DevExpress.XtraBars.BarSubItem barSubItem7;
        private DevExpress.XtraBars.BarSubItem barSubItem6;
        private DevExpress.XtraBars.BarSubItem barSubItem5;
        private DevExpress.XtraBars.BarButtonItem mnu1Day1Week;
        private DevExpress.XtraBars.BarButtonItem mnu1Day2Week;
        private DevExpress.XtraBars.BarButtonItem mnu1Day3Week;
        private DevExpress.XtraBars.BarButtonItem mnu1Day1Month;
        private DevExpress.XtraBars.BarButtonItem mnu1Day2Month;
        private DevExpress.XtraBars.BarButtonItem mnu1Day3Month;
        private DevExpress.XtraBars.BarButtonItem mnu1Day6Month;
        private DevExpress.XtraBars.BarButtonItem mnu1Day1Year;
        private DevExpress.XtraBars.BarButtonItem mnu1Day2Year;
        private DevExpress.XtraBars.BarButtonItem mnu1Day3Year;
        private DevExpress.XtraBars.BarButtonItem mnu1Day5Year;
        private DevExpress.XtraBars.BarButtonItem mnu1Day10Year;
        private DevExpress.XtraBars.BarButtonItem mnu1Week1Month;
        private DevExpress.XtraBars.BarButtonItem mnu1Week2Month;
        private DevExpress.XtraBars.BarButtonItem mnu1Week3Month;
        private DevExpress.XtraBars.BarButtonItem mnu1Week6Month;
        private DevExpress.XtraBars.BarButtonItem mnu1Week1Year;
        private DevExpress.XtraBars.BarButtonItem mnu1Week2Year;
        private DevExpress.XtraBars.BarButtonItem mnu1Week3Year;
        private DevExpress.XtraBars.BarButtonItem mnu1Week5Year;
        private DevExpress.XtraBars.BarButtonItem mnu1Week10Year;
        private DevExpress.XtraBars.BarButtonItem mnu1Month1Year;
        private DevExpress.XtraBars.BarButtonItem mnu1Month2Year;
        private DevExpress.XtraBars.BarButtonItem mnu1Month3Year;
        private DevExpress.XtraBars.BarButtonItem mnu1Month5Year;
        private DevExpress.XtraBars.BarButtonItem mnu1Month10Year;
        private DevExpress.XtraBars.BarSubItem barSubItem8;
        private DevExpress.XtraBars.BarButtonItem mnuForeColor;
        private DevExpress.XtraBars.BarButtonItem mnuBackColor;
        private DevExpress.XtraBars.BarButtonItem mnuGridColor;
        private DevExpress.XtraBars.BarButtonItem mnuUpTickColor;
        private DevExpress.XtraBars.BarButtonItem mnuDownTickColor;
        private DevExpress.XtraBars.BarButtonItem mnuSeriesColor;
        private DevExpress.XtraBars.BarButtonItem mnuSingleBarColor;
        private DevExpress.XtraBars.BarButtonItem mnuGradientTop;
        private DevExpress.XtraBars.BarButtonItem mnuGradientBottom;
        private DevExpress.XtraBars.BarButtonItem mnuGradientValueView;
        private DevExpress.XtraBars.BarSubItem barSubItem9;
        private DevExpress.XtraBars.BarSubItem barSubItem10;
        private DevExpress.XtraBars.BarButtonItem mnuAlignRight;
        private DevExpress.XtraBars.BarButtonItem mnuAlignLeft;
        private DevExpress.XtraBars.BarButtonItem mnuSetYscale;
        private DevExpress.XtraBars.BarButtonItem mnuResetYscale;
        private DevExpress.XtraBars.BarButtonItem mnuRightDrawingSpace;
        private DevExpress.XtraBars.BarSubItem barSubItem11;
        private DevExpress.XtraBars.BarSubItem barSubItem12;
        private DevExpress.XtraBars.BarSubItem barSubItem13;
        private DevExpress.XtraBars.BarSubItem barSubItem14;
        private DevExpress.XtraBars.BarButtonItem mnuShowRecordsForXlables;
        private DevExpress.XtraBars.BarButtonItem mnuEnableLeftClickBox;
        private DevExpress.XtraBars.BarButtonItem mnuShowCrossHair;
        private DevExpress.XtraBars.BarButtonItem mnuPanelSeperators;
        private DevExpress.XtraBars.BarButtonItem mnuPanelBorders;
        private DevExpress.XtraBars.BarButtonItem mnuDisplayTiles;
        private DevExpress.XtraBars.BarButtonItem mnuZoomIn;
        private DevExpress.XtraBars.BarButtonItem mnuZoomOut;
        private DevExpress.XtraBars.BarButtonItem mnuCustomZoom;
        private DevExpress.XtraBars.BarButtonItem mnuResetZoom;
        private DevExpress.XtraBars.BarButtonItem mnuFitWholeChart;
        private DevExpress.XtraBars.BarButtonItem mnuScrollBeginning;
        private DevExpress.XtraBars.BarButtonItem mnuScrollLeft;
        private DevExpress.XtraBars.BarButtonItem mnuScrollRight;
        private DevExpress.XtraBars.BarButtonItem mnuScrollEnd;
        private DevExpress.XtraBars.BarButtonItem mnuShowXgrid;
        private DevExpress.XtraBars.BarButtonItem mnuShowYgrid;
        private DevExpress.XtraBars.BarSubItem barSubItem15;
        private DevExpress.XtraBars.BarSubItem barSubItem16;
        private DevExpress.XtraBars.BarButtonItem mnuTrendLine;
        private DevExpress.XtraBars.BarButtonItem mnuEllipse;
        private DevExpress.XtraBars.BarButtonItem mnuRectangle;
        private DevExpress.XtraBars.BarButtonItem mnuSpeedLines;
        private DevExpress.XtraBars.BarButtonItem mnuGannFan;
        private DevExpress.XtraBars.BarButtonItem mnuFibonacciArcs;
        private DevExpress.XtraBars.BarButtonItem mnuFibonacciFan;
        private DevExpress.XtraBars.BarButtonItem mnuFibonacciRetracements;
        private DevExpress.XtraBars.BarButtonItem mnuFibonacciTimeZones;
        private DevExpress.XtraBars.BarButtonItem mnuTironeLevels;
        private DevExpress.XtraBars.BarButtonItem mnuErrorChannels;
        private DevExpress.XtraBars.BarButtonItem mnuDrawSolidRectangle;
        private DevExpress.XtraBars.BarButtonItem mnuAddHorizontalLine;
        private DevExpress.XtraBars.BarButtonItem mnuRemoveHorizontalLine;
        private DevExpress.XtraBars.BarButtonItem mnuAddSymbolObjects;
        private DevExpress.XtraBars.BarButtonItem mnuAddFileBMPSymbols;
        private DevExpress.XtraBars.BarButtonItem mnuAddTextObjects;
        private DevExpress.XtraBars.BarButtonItem mnuQuadrantLines;
        private DevExpress.XtraBars.BarButtonItem mnuRaffRegression;
        private DevExpress.XtraBars.BarButtonItem mnuClearDrawings;
        /// <summary>
        /// Load makes this bar the control's _statusBar. OnActivated may hide or show it when the
        /// control sits on a form.
        /// </summary>
        private DevExpress.XtraBars.Bar bar3;
        /// <summary>
        /// Load registers these four items under "ChartRealtime", "ChartInfo", "ChartStatus" and
        /// "ChartScroll".
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem stbChartRealtimeStatus;
        private DevExpress.XtraBars.BarStaticItem stbChartInfoStatus;
        private DevExpress.XtraBars.BarStaticItem stbChartStatus;
        private DevExpress.XtraBars.BarStaticItem stbChartScrollStatus;
        private DevExpress.XtraBars.BarAndDockingController MyBarAndDockingController;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ColorDialog colorDialog;
        private DevExpress.XtraBars.BarButtonItem mnuRealtimeMode;
        /// <summary>
        /// Load hides the legend group and attaches the mouse handlers that drag it and the
        /// handlers for its buttons and series list.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl grcLegend;
        private DevExpress.XtraEditors.PanelControl pnlCandleChart;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lblSeriesColor;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblDownColor;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl lblUpColor;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraEditors.ListBoxControl lstSeries;
        private DevExpress.XtraEditors.LabelControl lblLowMax;
        private DevExpress.XtraEditors.LabelControl lblHighMax;
        private DevExpress.XtraEditors.LabelControl lblCloseMax;
        private DevExpress.XtraEditors.LabelControl lblOpenMax;
        private DevExpress.XtraEditors.LabelControl lblLowMin;
        private DevExpress.XtraEditors.LabelControl lblHighMin;
        private DevExpress.XtraEditors.LabelControl lblCloseMin;
        private DevExpress.XtraEditors.LabelControl lblOpenMin;
        private DevExpress.XtraEditors.PanelControl pnlLineChart;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl lblLowColor;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl lblHighColor;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl lblCloseColor;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl lblOpenColor;
        #endregion
        #region PROPERTIES

        /// <summary>
        /// UniqueSymbol property.
        /// </summary>
        public string UniqueSymbol
        {
            get { return _UniqueSymbol; }
            set { _UniqueSymbol = value; }
        }

        /// <summary>
        /// Exchange property.
        /// </summary>
        public string Exchange
        {
            get { return _Exchange; }
            set { _Exchange = value; }
        }

        /// <summary>
        /// Product property.
        /// </summary>
        public string Product
        {
            get { return _Product; }
            set { _Product = value; }
        }

        /// <summary>
        /// Terminate property.
        /// </summary>
        public bool Terminate
        {
            get { return _Terminate; }
            set { _Terminate = value; }
        }

        /// <summary>
        /// bool RequestInProgress property.
        /// </summary>
        public bool RequestInProgress
        {
            get { return _RequestInProgress; }
            set { _RequestInProgress = value; }
        }

        /// <summary>
        /// Chart key
        /// </summary>
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }
        
        /// <summary>
        /// Caption
        /// </summary>
        public string caption
        {
            get { return _caption; }
            set { _caption = value; }
        }

        /// <summary>
        /// Is Data Base Fetched
        /// </summary>
        public bool IsDataBaseFetched
        {
            get { return _IsDataBaseFetched; }
            set { _IsDataBaseFetched = value; }
        }

        /// <summary>
        /// Chart Zoom default
        /// </summary>
        public int ZoomUnits
        {
            get { return _ZoomUnits; }
            set { _ZoomUnits = value; }
        }

        /// <summary>
        /// assigned from Calling Form
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Dictionary<string, DevExpress.XtraBars.BarButtonItem> DicMenuItem
        {
            get { return _dicMenuItem; }
            set { _dicMenuItem = value; }
        }

        /// <summary>
        /// assigned from Calling Form
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxStockChartX AxChart
        {
            get { return _AxChart; }
            set { _AxChart = value; }
        }

        /// <summary>
        /// assigned from Calling Form
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DevExpress.XtraBars.Bar StatusBar
        {
            get { return _statusBar; }
            set { _statusBar = value; }
        }

        /// <summary>
        /// assigned from Calling Form
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Dictionary<string, DevExpress.XtraBars.BarStaticItem> DicStatusbar
        {
            get { return _dicStatusbar; }
            set { _dicStatusbar = value; }
        }




        /// <summary>
        /// Reports whether the last database file request returned true. It keeps its previous
        /// value when the chart was a saved one and no request ran.
        /// </summary>
        public bool RequestDBSuccess
        {
            get { return _RequestDBSuccess; }
            set { _RequestDBSuccess = value; }
        }


        /// <summary>
        /// Holds the comma-separated widget descriptor that OpenChart parses. A null or empty value
        /// means the chart is opened from StreamingParams.
        /// </summary>
        public string IsWidgetClassUSymbol
        {
            get { return _IsWidgetClassUSymbol; }
            set { _IsWidgetClassUSymbol = value; }
        }

        /// <summary>
        /// The key identifies the WsStreamCharting.Charter of caller Form.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string WsKey
        {
            get { return _WsKey; }
            set
            {
                // The key is stored before the lookup, so the getter returns the new key even when
                // SetWS rejects it.
                _WsKey = value;
                // The charter is replaced only when SetWS returns true. Otherwise _StreamCharter
                // keeps its previous charter, or null, and the key and charter no longer match.
                if (WsStreamCharting.SetWS(_WsKey))
                {
                    _StreamCharter = WsStreamCharting.GetWS(_WsKey);
                }
            }
        }
        #endregion
        #region CONSTRUCTORS

        /// <summary>
        /// The designer constructor. It also runs first for the two-argument overload.
        /// </summary>
        public AxStreamGraph()
        {
            // Creates every designer control, AxStockChartX included, so it has to come before the
            // chart is exposed below.
            InitializeComponent();
            // The chart is handed out through AxChart as soon as the control exists: the chart
            // form names and tags it before the control is loaded.
            _AxChart = this.AxStockChartX;
        }

        /// <summary>
        /// Creates the control with an external object and widget symbol
        /// </summary>
        /// <param name="external"></param>
        /// <param name="_WidgetClassUSymbol"></param>
        public AxStreamGraph(object external, string _WidgetClassUSymbol)
            : this()
        {
            // Runs after the default constructor has built the controls. OpenChart and OnPostLoad
            // overwrite both values later when they are called.
            _external = external;
            _IsWidgetClassUSymbol = _WidgetClassUSymbol;
        }
        #endregion
        #region UI METHOD

        /// <summary>
        /// Control load
        /// </summary>
        private void AxStreamGraph_Load(object sender, EventArgs e)
        {
            // The body runs only at run time, so the designer never touches StreamingParams or
            // subscribes to the ActiveX events.
            if (!this.DesignMode)
            {
                // Any exception is logged by its message and swallowed. The steps after the
                // failing one are skipped, which can leave the combos, dictionaries or legend
                // handlers half set up.
                try
                {
                    // Assigned again here although the constructor already did it, so AxChart
                    // points at the designer chart even if a caller replaced it in between.
                    _AxChart = this.AxStockChartX;
                    this.AxStockChartX.Dock = DockStyle.Fill;
                    //mouse click menus for chart style
                    _dicMenuItem = new Dictionary<string, DevExpress.XtraBars.BarButtonItem>();
                    _statusBar = this.bar3;
                    _dicStatusbar = new Dictionary<string, DevExpress.XtraBars.BarStaticItem>();
                    //getting the unique symbol name of the selected security
                    _UniqueSymbol = StreamCharting.StreamingParams.UniqueSymbol;
                    // These three values are copied once, when the control loads. A later change
                    // to StreamingParams does not reach this instance.
                    _Exchange = StreamCharting.StreamingParams.Exchange;
                    _Product = StreamCharting.StreamingParams.Product;
                    // Cleanup is attached only during Load, so a control that is disposed without
                    // ever loading does not reset the shared server request.
                    this.Disposed += new EventHandler(AxStreamGraph_Disposed);
                    // These subscriptions are made each time Load runs. Running Load again would
                    // attach every handler a second time.
                    this.AxStockChartX.ItemRightClick += new _DStockChartXEvents_ItemRightClickEventHandler(AxStockChartX_ItemRightClick);
                    this.AxStockChartX.OnLButtonDown += new EventHandler(AxStockChartX_OnLButtonDown);
                    this.AxStockChartX.OnLButtonUp += new EventHandler(AxStockChartX_OnLButtonUp);
                    this.AxStockChartX.OnRButtonUp += new EventHandler(AxStockChartX_OnRButtonUp);
                    this.AxStockChartX.MouseMoveEvent += new _DStockChartXEvents_MouseMoveEventHandler(AxStockChartX_MouseMoveEvent);
                    this.AxStockChartX.OnKeyUp += new _DStockChartXEvents_OnKeyUpEventHandler(AxStockChartX_OnKeyUp);
                    this.AxStockChartX.PaintEvent += new _DStockChartXEvents_PaintEventHandler(AxStockChartX_PaintEvent);
                    this.AxStockChartX.ItemMouseMove += new _DStockChartXEvents_ItemMouseMoveEventHandler(AxStockChartX_ItemMouseMove);
                    // Both enumeration handlers must be attached before EnumIndicators and
                    // EnumPriceStyles are called below, because those calls report their names
                    // through these events.
                    this.AxStockChartX.EnumIndicator += new _DStockChartXEvents_EnumIndicatorEventHandler(AxStockChartX_EnumIndicator);
                    this.AxStockChartX.EnumPriceStyle += new _DStockChartXEvents_EnumPriceStyleEventHandler(AxStockChartX_EnumPriceStyle);
                    //Attaching some style to chart
                    this.AxStockChartX.VolumePostfixLetter = "K";
                    AxStockChartX.ChartForeColor = Preferences.Colors.ForeColor;
                    AxStockChartX.ChartBackColor = Preferences.Colors.BackColor;
                    AxStockChartX.Gridcolor = Preferences.Colors.GridColor;
                    // Cleared first so that a second enumeration does not add every name twice.
                    cboIndicators.Items.Clear();
                    AxStockChartX.EnumIndicators();
                    // Setting SelectedIndex to 0 throws ArgumentOutOfRangeException when the chart
                    // reported no indicators. The catch below then logs it and skips the rest of
                    // Load.
                    cboIndicators.SelectedIndex = 0;

                    cboPriceStyles.Items.Clear();
                    AxStockChartX.EnumPriceStyles();
                    cboPriceStyles.SelectedIndex = 0;
                    // Dictionary.Add throws on a duplicate key, so each key is removed before it
                    // is added, which leaves exactly one entry per key. The status items below
                    // follow the same pattern.
                    if (_dicMenuItem.ContainsKey("ScrollOnDrag"))
                    {
                        _dicMenuItem.Remove("ScrollOnDrag");
                    }
                    _dicMenuItem.Add("ScrollOnDrag", this.mnuScrollOnDrag);
                    if (_dicStatusbar.ContainsKey("ChartStatus"))
                    {
                        _dicStatusbar.Remove("ChartStatus");
                    }
                    _dicStatusbar.Add("ChartStatus", this.stbChartStatus);
                    if (_dicStatusbar.ContainsKey("ChartScroll"))
                    {
                        _dicStatusbar.Remove("ChartScroll");
                    }
                    _dicStatusbar.Add("ChartScroll", this.stbChartScrollStatus);
                    if (_dicStatusbar.ContainsKey("ChartRealtime"))
                    {
                        _dicStatusbar.Remove("ChartRealtime");
                    }
                    _dicStatusbar.Add("ChartRealtime", this.stbChartRealtimeStatus);
                    if (_dicStatusbar.ContainsKey("ChartInfo"))
                    {
                        _dicStatusbar.Remove("ChartInfo");
                    }
                    _dicStatusbar.Add("ChartInfo", this.stbChartInfoStatus);
                    #region LEGEND
                    // To set legend properties
                    this.grcLegend.Visible = false;
                    this.grcLegend.MouseDown += new MouseEventHandler(grcLegend_MouseDown);
                    this.grcLegend.MouseUp += new MouseEventHandler(grcLegend_MouseUp);
                    this.grcLegend.MouseMove += new MouseEventHandler(grcLegend_MouseMove);
                    this.btnRefresh.Click += new EventHandler(btnRefresh_Click);
                    this.btnClose.Click += new EventHandler(btnClose_Click);
                    this.lstSeries.DrawItem += new ListBoxDrawItemEventHandler(lstSeries_DrawItem);
                    this.lstSeries.KeyUp += new KeyEventHandler(lstSeries_KeyUp);

#endregion

                    // A close helper is created for each of the three popups. The helpers are held
                    // only in locals and are not kept in fields.
                    PopupMenuCloseHelper closeHelper1 = new PopupMenuCloseHelper(this.popDeleteSeries);
                    PopupMenuCloseHelper closeHelper2 = new PopupMenuCloseHelper(this.popDeleteObject);
                    PopupMenuCloseHelper closeHelper3 = new PopupMenuCloseHelper(this.popScrollOnDrag);
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(ex.Message);
                }
            }
        }

        /// <summary>
        /// Clears the pending server request when the control is disposed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AxStreamGraph_Disposed(object sender, EventArgs e)
        {
            // Commons.ServerRequest is static, so disposing any instance resets the pending
            // request for every chart that shares it.
            FenbeNor.Graph.Utilities.Commons.ServerRequest.Complete = true;
            FenbeNor.Graph.Utilities.Commons.ServerRequest.Info = null;
            // The delegate is disposed by the request type before the next line clears that type.
            // If the two steps were swapped, the call would receive a null type.
            RequestHandler.DisposeDelegate(new string[] { Commons.ServerRequest.Type });
            FenbeNor.Graph.Utilities.Commons.ServerRequest.Type = null;
        }

        /// <summary>
        /// Key identifies WsStreamCharting.Chart
        /// </summary>
        /// <param name="WsKey"></param>
        public void OnActivated(string WsKey, bool UpdateCaption = true)
        {
            // Goes through the WsKey setter so that the matching charter is looked up before the
            // chart is made active.
            this.WsKey = WsKey;
            // Marks this chart, by its control name and workspace key, as the active chart in
            // Commons.
            FenbeNor.Graph.Utilities.Commons.SetActiveAxChart(null, null, this.AxStockChartX.Name, null, this._WsKey);
            // Titles are built twice: once with no status dictionary and once with this control's
            // own status items. The UpdateStatusbar calls below follow the same pair pattern.
            StreamCharting.MakeChartTitles(this.AxStockChartX, null, UpdateCaption);
            StreamCharting.MakeChartTitles(this.AxStockChartX, this._dicStatusbar, UpdateCaption);
            // Visibility changes only when auto-hide is on and the parent is a Form. An MDI child
            // hides the embedded bar and any other form shows it. A non-Form parent leaves it
            // untouched.
            if (Commons.AutoHideEmbededStatusbar && this.Parent != null)
            {
                if (this.Parent is Form)
                {
                    if ((this.Parent as Form).IsMdiChild)
                    {
                        // This is to hide status bar 
                        this.StatusBar.Visible = false;
                    }
                    else
                    {
                        this.StatusBar.Visible = true;
                    }
                }
            }
            // The caption offers the opposite action. When scroll on drag is on, the item reads
            // "Disable Scroll On Drag", and the status text reports the current state.
            if (Preferences.StartUp.ChartScrollOnDrag == true)
            {
                // Needs the entry that Load adds. Calling OnActivated before Load throws here
                // because _dicMenuItem is still null.
                this._dicMenuItem["ScrollOnDrag"].Caption = "Disable Scroll On Drag";
                Preferences.StartUp.ChartScrollOnDrag = true;
                Commons.UpdateStatusbar("NULL", "Scroll Chart on Drag: ON", string.Empty, string.Empty);
                Commons.UpdateStatusbar(this._dicStatusbar, "NULL", "Scroll Chart on Drag: ON", string.Empty, string.Empty);
            }
            else
            {
                this._dicMenuItem["ScrollOnDrag"].Caption = "Enable Scroll On Drag";
                Preferences.StartUp.ChartScrollOnDrag = false;
                Commons.UpdateStatusbar("NULL", "Scroll Chart on Drag: OFF", string.Empty, string.Empty);
                Commons.UpdateStatusbar(this._dicStatusbar, "NULL", "Scroll Chart on Drag: OFF", string.Empty, string.Empty);
            }
            // The realtime status text follows the chart's RealTimeXLabels flag and is not a
            // separate setting.
            if (this.AxStockChartX.RealTimeXLabels)
            {
                Commons.UpdateStatusbar("NULL", "NULL", "Realtime: ON", "NULL");
                Commons.UpdateStatusbar(this._dicStatusbar, "NULL", "NULL", "Realtime: ON", "NULL");
            }
            else
            {
                Commons.UpdateStatusbar("NULL", "NULL", "Realtime: OFF", "NULL");
                Commons.UpdateStatusbar(this._dicStatusbar, "NULL", "NULL", "Realtime: OFF", "NULL");
            }

        }

        /// <summary>
        /// Puts "Ready" in the first status slot, through both the overload without a dictionary
        /// and the one with this control's status items.
        /// </summary>
        public void ResetStatusbar()
        {
            Commons.UpdateStatusbar("Ready", "NULL", "NULL", string.Empty);
            Commons.UpdateStatusbar(this._dicStatusbar, "Ready", "NULL", "NULL", string.Empty);
        }

        /// <summary>
        /// This is Entry point of chart with Set WS iKey and External code.
        /// </summary>
        /// <param name="external"></param>
        /// <param name="_WidgetClassUSymbol"></param>
        public void OpenChart(object external, string _WidgetClassUSymbol)
        {
            // These values replace any that the constructor or OnPostLoad stored earlier.
            _external = external;
            _IsWidgetClassUSymbol = _WidgetClassUSymbol;
            try
            {
                // A null or empty descriptor selects the streaming path, which builds everything
                // from the shared StreamingParams.
                if (string.IsNullOrEmpty(_IsWidgetClassUSymbol))
                {
                    // For example, Symbol "ABC" and Exchange "XYZ" give the key "ABC#XYZ", which
                    // names this chart in the charter's open-chart dictionary.
                    _Key = string.Format("{0}#{1}", StreamCharting.StreamingParams.Symbol, StreamCharting.StreamingParams.Exchange);
                    // The charter is fetched from StreamingParams.WsKey only when none is set yet.
                    // If SetWS rejects that key, _StreamCharter stays null and the next call
                    // throws into the catch.
                    if (_StreamCharter == null)
                    {
                        this.WsKey = StreamCharting.StreamingParams.WsKey;
                    }
                    _StreamCharter.AddOpenChart(_Key, this); // Maintaining all open charts in the dictionary
                    // The charter supplies the control name, and the chart below takes that name
                    // too, so it must be taken before AddChart uses it.
                    this.Name = _StreamCharter.GetChartName();
                    this.Tag = StreamCharting.MakeChart.StreamAxChartTagText;
                }
                else
                {
                    // The split keeps empty fields, so positions stay fixed. For "a,b,c" the key
                    // is "c" and the tag is "b". Fewer than three fields throws
                    // IndexOutOfRangeException, which the catch logs.
                    string[] delimeter = { "," };
                    string[] strAppPath = _IsWidgetClassUSymbol.Split(delimeter, StringSplitOptions.None);
                    _Key = strAppPath[2];
                    // This branch does no charter lookup, so a WsKey must have been set earlier.
                    // Otherwise _StreamCharter is null here.
                    _StreamCharter.AddOpenChart(_Key, this); // Maintaining all open charts in the dictionary
                    this.Name = _StreamCharter.GetChartName();
                    this.Tag = strAppPath[1];
                    // This writes to the shared StreamingParams, so the volume display type
                    // changes for every later reader of those parameters, not only for this
                    // widget.
                    StreamCharting.StreamingParams.VolumeDisplayType = "Volume";
                }
                // Assigning tile and tag properties to chart control
                this.AxStockChartX.Name = this.Name;
                this.AxStockChartX.Tag = this.Tag;
                // Registering the chart and making it the chart bearer
                _StreamCharter.AddChart(this.AxStockChartX.Name.ToString(), this.AxStockChartX);
                _StreamCharter.SetChartBearer(this.AxStockChartX.Name);
                // The database request runs only after naming and registration. Any failure along
                // the way is logged and stops the sequence at that step.
                DoRequestDataBaseFile(AxStockChartX);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.Message);
            }

        }

        /// <summary>
        /// Public, so the caller can run the request on any chart, not only the hosted one.
        /// </summary>
        public void DoRequestDataBaseFile(AxStockChartX AxChart)
        {
            // The chart tag is always set to the stream tag text here, whichever branch of
            // OpenChart ran before.
            AxChart.Tag = StreamCharting.MakeChart.StreamAxChartTagText;

            // Saved charts skip the request, and _RequestDBSuccess then keeps its previous value.
            if (!StreamCharting.IsSavedChart)
            {
                _RequestDBSuccess = RequestDataBaseFile(AxChart);
            }
        }

        /// <summary>
        /// Stores the external object and widget symbol after loading
        /// </summary>
        public void OnPostLoad(object external, string _WidgetClassUSymbol)
        {
            // Only stores the values; unlike OpenChart, it does not register the chart or request
            // data.
            _external = external;
            _IsWidgetClassUSymbol = _WidgetClassUSymbol;
        }

        #region CHART EVENTS

        /// <summary>
        /// The chart raises this once for each indicator during EnumIndicators, and the names are
        /// appended in the order they are reported.
        /// </summary>
        private void AxStockChartX_EnumIndicator(object sender, _DStockChartXEvents_EnumIndicatorEvent e)
        {
            cboIndicators.Items.Add(e.indicatorName);
        }

        /// <summary>
        /// The chart raises this once for each price style during EnumPriceStyles, filling the
        /// combo in the order reported.
        /// </summary>
        private void AxStockChartX_EnumPriceStyle(object sender, _DStockChartXEvents_EnumPriceStyleEvent e)
        {
            cboPriceStyles.Items.Add(e.priceStyleName);
        }

        /// <summary>
        /// Function hide popup windows.
        /// Function is used to edit objects and few features.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void AxStockChartX_ItemRightClick(object sender, _DStockChartXEvents_ItemRightClickEvent e)
        {
            // This local hides the _AxChart field, so the handler always works on the designer
            // chart, even when AxChart was reassigned.
            AxStockChartX _AxChart = AxStockChartX;
            if (_AxChart != null)
            {
                // Both popups are closed first, so at most one of them is open after a right
                // click.
                if (popDeleteSeries.Opened)
                {
                    popDeleteSeries.HidePopup();
                }
                if (popDeleteObject.Opened)
                {
                    popDeleteObject.HidePopup();
                }
                // The click position, name and type are stored before the type is checked. Items
                // that open no popup still replace the previous values.
                m_X = e.x;
                m_Y = e.y;
                Point p = new Point(e.x + _AxChart.Left, e.y + _AxChart.Top);
                m_name = e.name;
                m_objectType = e.objectType;
                // Price and indicator series open the delete-series popup. Drawing objects with
                // text and text objects open the delete-object popup. Any other type opens
                // nothing.
                if (e.objectType == ObjectType.otSeries
                     || e.objectType == ObjectType.otCandleSeries
                     || e.objectType == ObjectType.otOHLCBarSeries
                     || e.objectType == ObjectType.otHLCBarSeries
                     || e.objectType == ObjectType.otIndicatorSeries)
                {
                    // The popup opens at Control.MousePosition, which is in screen coordinates,
                    // rather than at the chart-relative e.x and e.y.
                    popDeleteSeries.ShowPopup(Control.MousePosition);
                    // Forces any pending repaint of the chart to run after the series popup is
                    // shown.
                    _AxChart.Update();
                }
                else if (e.objectType == ObjectType.otTrendLineWithText
                        || e.objectType == ObjectType.otEllipseWithText
                        || e.objectType == ObjectType.otRectangleWithText
                        || e.objectType == ObjectType.otTextObject)
                {
                    popDeleteObject.ShowPopup(Control.MousePosition);
                }
            }
        }
        #endregion

#endregion
    }
}
