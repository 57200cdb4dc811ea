/*
 * Hosts a StockChartX chart in a DevExpress user control and plots several symbols' price
 * histories against each other. On Load it binds to a shared charter through WsKey, registers the
 * chart, wires the chart and search-panel events, and loads the base symbol described by the
 * pipe-separated Tag. Each load follows the same path: LoadDataBaseFile fills the shared Data list
 * and the _srp request fields, LoadChartData adds the series and appends Data through
 * UpdateChartData, and InitServerRequest then asks the server for the range the database lacked,
 * whose callback DllResponse appends more bars. Double-clicking a symbol in the search panel
 * appends that symbol's fields to the Tag, sets _ChartCompared and runs the same path, while the
 * static Commons.ServerRequest flag lets only one history request start at a time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace FenbeNor.Graph.UI
{
    using AxSTOCKCHARTXLib;
    using DevExpress.Utils;
    using DevExpress.Utils.Menu;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraLayout;
    using DevExpress.XtraTreeList;
    using FenbeNor.CacheManager;
    using FenbeNor.DataLayer;
    using FenbeNor.Graph.Utilities;
    using FenbeNor.BaseUI;
    using FenbeNor.Interfaces;
    using FenbeNor.ObjectFactory;
    using FenbeNor.Utilities;
    using Microsoft.VisualBasic;
    using STOCKCHARTXLib;
    using System.Collections;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Web;

    /// <summary>
    /// Summary description for AxCompareGraph.
    /// </summary>
    public partial class AxCompareGraph : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        /// <summary>
        /// Divisor applied to every price and volume value parsed from a host response in
        /// DllResponse. Rows read from the local database in LoadDataBaseFile are not divided by
        /// it.
        /// </summary>
        const double _hostFactor = 1.00d;
        #region Variables

        public int ZoomUnits
        {
            get { return _ZoomUnits; }
            set { _ZoomUnits = value; }
        }
        private int _ZoomUnits = Commons.ChartConstants.ZoomUnits.Days;


        /// <summary>
        /// Menu items keyed by name. Load creates the dictionary and adds the "ScrollOnDrag" entry,
        /// which OnActivated reads by indexer, so OnActivated throws if it runs before Load.
        /// </summary>
        public Dictionary<string, BarButtonItem> DicMenuItem
        {
            get { return _dicMenuItem; }
            set { _dicMenuItem = value; }
        }
        private Dictionary<string, BarButtonItem> _dicMenuItem;

        /// <summary>
        /// Set to the embedded chart in Load and null until then. WidgetClassUSymbol dereferences
        /// it.
        /// </summary>
        public AxStockChartX AxChart
        {
            get { return _AxChart; }
            set { _AxChart = value; }
        }
        private AxStockChartX _AxChart;

        /// <summary>
        /// Set to bar3 in Load. OnActivated shows or hides it depending on whether the parent form
        /// is an MDI child.
        /// </summary>
        public Bar StatusBar
        {
            get { return _statusBar; }
            set { _statusBar = value; }
        }
        private Bar _statusBar;

        /// <summary>
        /// Maps the keys "ChartStatus", "ChartScroll", "ChartRealtime" and "ChartInfo" to the four
        /// embedded status items. It is passed to the Commons.UpdateStatusbar overload that takes a
        /// dictionary, so each update is written to the embedded bar as well as the global one.
        /// </summary>
        public Dictionary<string, BarStaticItem> DicStatusbar
        {
            get { return _dicStatusbar; }
            set { _dicStatusbar = value; }
        }
        private Dictionary<string, BarStaticItem> _dicStatusbar;

        /// <summary>
        /// Chooses which tag fields the load and request methods read. Load sets it to false before
        /// the base load, and ProcessDoubleClick sets it to true before loading an added symbol.
        /// Nothing in this control sets it back to false after that, so a later load or request
        /// reads the last compared symbol's fields.
        /// </summary>
        public bool ChartCompared
        {
            get { return _ChartCompared; }
            set { _ChartCompared = value; }
        }
        private bool _ChartCompared = false;


        /// <summary>
        /// When true, a compared symbol's price series go on the existing price panel 0. When
        /// false, LoadChartData creates a new panel for them. The double-click handlers reset it to
        /// true after each successful add.
        /// </summary>
        public bool ShareScale
        {
            get { return _ShareScale; }
            set { _ShareScale = value; }
        }
        private bool _ShareScale = true;

        /// <summary>
        /// Name of the item last right-clicked on the chart. It is empty until the first
        /// right-click, and the delete menu handlers pass it to RemoveSeries or RemoveObject.
        /// </summary>
        private string m_name = "";
        /// <summary>
        /// Load and OnActivated both go through this setter, so either one can rebind the control
        /// to a different charter.
        /// </summary>
        public string WsKey
        {
            get { return _WsKey; }
            set 
            {
                _WsKey = value;
                // The charter is replaced only when SetWS accepts the key. Otherwise the previous
                // charter, or null, stays in place.
                if (WsCompareCharting.SetWS(_WsKey))
                {
                    _CompareCharter = WsCompareCharting.GetWS(_WsKey);
                }
            }
        }
        private string _WsKey;
        /// <summary>
        /// Chart registry for the current workspace key. Load, ProcessDoubleClick, ItemMouseMove
        /// and SaveInternalLayout use it without a null check, so it must be set by the time Load
        /// reaches GetChartName.
        /// </summary>
        private WsCompareCharting.Charter _CompareCharter;

        /// <summary>
        /// Holds boxed BarData values. It is filled by LoadDataBaseFile or DllResponse and drained
        /// into the chart by UpdateChartData, which casts each element back to BarData, so any
        /// other element type makes that cast throw.
        /// </summary>
        System.Collections.ArrayList Data = new System.Collections.ArrayList();
        private Random randonGen = new Random();
        private IContainer components;

      
        #endregion


        
        /// <summary>
        /// Describes one history request: the chart and volume display type to append with, the
        /// local start and end dates, the day counts, and the yyyyMMdd range sent to the host.
        /// LoadDataBaseFile fills it, InitServerRequest and StartServerRequest read it, and
        /// DllResponse uses its AxChart and VolDispType.
        /// </summary>
        private struct sRequestParams
        {
            public AxStockChartX AxChart;
            public string VolDispType;
            public DateTime StartDate;
            public DateTime EndDate;
            public long RequestedDays;
            public int FetchedDataCount;
            public DateTime RequestedDate;
            public string HostFromDate;
            public string HostToDate;

            /// <summary>
            /// Sets AxChart back to null, which makes InitServerRequest and StartServerRequest log
            /// an error and send nothing until LoadDataBaseFile fills the fields again.
            /// </summary>
            public void reset()
            {
                this.AxChart = null;
                this.VolDispType = null;
                this.StartDate = DateTime.Now;
                this.EndDate = DateTime.Now;
                this.RequestedDays = 0;
                this.FetchedDataCount = 0;
                this.RequestedDate = DateTime.Now;
                this.HostFromDate = null;
                this.HostToDate = null;
            }
        }
        /// <summary>
        /// Stored as a struct field, so the assignments through this._srp change the stored value
        /// in place. Copying it into a local and then assigning would leave the field unchanged.
        /// </summary>
        private sRequestParams _srp;
        /// <summary>
        /// One bar as read from the database or the host. jDate is the chart's Julian value from
        /// GetJDate, or -1 when the date did not parse, and Volume is kept in thousands until
        /// UpdateChartData multiplies it back.
        /// </summary>
        private struct BarData
        {
            public double jDate;
            public double OpenPrice;
            public double HighPrice;
            public double LowPrice;
            public double ClosePrice;
            public double Volume;
        }
        #region  Windows Controls Objects 

        private System.Windows.Forms.ComboBox cboPriceStyles;
        private System.Windows.Forms.ComboBox cboIndicators;
        private AxSTOCKCHARTXLib.AxStockChartX AxStockChartX;
        private DevExpress.XtraBars.BarManager MyBarManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu popDeleteSeries;
        private DevExpress.XtraBars.PopupMenu popDeleteObject;
        private DevExpress.XtraBars.PopupMenu popScrollOnDrag;
        private DevExpress.XtraBars.BarButtonItem munDeleteSeries;
        private DevExpress.XtraBars.BarButtonItem mnuDeleteObject;
        private DevExpress.XtraBars.BarButtonItem mnuScrollOnDrag;
        private DevExpress.XtraBars.BarButtonItem mnuShowLegend;
        private DevExpress.XtraBars.BarButtonItem mnuCandle;
        private DevExpress.XtraBars.BarSubItem barSubItem4;
        private DevExpress.XtraBars.BarSubItem barSubItem7;
        private DevExpress.XtraBars.BarSubItem barSubItem6;
        private DevExpress.XtraBars.BarSubItem barSubItem5;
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
        private Bar bar3;
        private BarStaticItem stbChartRealtimeStatus;
        private BarStaticItem stbChartInfoStatus;
        private BarStaticItem stbChartStatus;
        private BarStaticItem stbChartScrollStatus;
        private BarAndDockingController MyBarAndDockingController;
        private SaveFileDialog saveFileDialog;
        private OpenFileDialog openFileDialog;
        private ColorDialog colorDialog;
        private DockManager MyDockManager;
        private DockPanel dockPanelSearch;
        private ControlContainer dockPanel1_Container;
        private LayoutControl MyLayoutControl;
        private SymbolsSearch MySymbolsSearch;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        /// <summary>
        /// Chart-relative coordinates of the last right-click, stored by ItemRightClick.
        /// </summary>
        private int m_X;
        private int m_Y;
        private ObjectType m_objectType;
        /// <summary>
        /// The capture flag is true only between a left press and the first mouse move after it,
        /// and that move takes the pan anchor. blnLeftButtonDown stays true until release, and
        /// while it is true ItemMouseMove does not rewrite the status text.
        /// </summary>
        private bool blnLeftButtonDownCapture = false;
        private bool blnLeftButtonDown = false;
        /// <summary>
        /// Pan anchor, set once per press. It does not follow the cursor while dragging.
        /// </summary>
        private int intPanXpos = 0;
        private int intPanYpos = 0;
        /// <summary>
        /// UpdateChartData sets this to one more than the number of bars in Data at its last call.
        /// </summary>
        private int currentBar = 0;
        /// <summary>
        /// Record index under the cursor from the last chart mouse move, or -1 when it could not be
        /// read. ItemMouseMove reads series values at this index.
        /// </summary>
        private int intRecordIndex = 0;

        #endregion

        #region Constructor & Dispose
        /// <summary>
        /// The designer container owns the bar manager, docking controller, dock manager and popup
        /// menus created with it, so disposing it releases them. base.Dispose then handles the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// StartServerRequest replaces this with a new panel for each request. DllResponse, or the
        /// failure branch of RequestDataBaseFile, hides whichever panel is current at that moment.
        /// </summary>
        private DevExpress.XtraWaitForm.ProgressPanel MyProgressPanel;

        #endregion

        #region Windows Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxCompareGraph));
            this.cboPriceStyles = new System.Windows.Forms.ComboBox();
            this.cboIndicators = new System.Windows.Forms.ComboBox();
            this.AxStockChartX = new AxSTOCKCHARTXLib.AxStockChartX();
            this.MyBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.stbChartStatus = new DevExpress.XtraBars.BarStaticItem();
            this.stbChartScrollStatus = new DevExpress.XtraBars.BarStaticItem();
            this.stbChartRealtimeStatus = new DevExpress.XtraBars.BarStaticItem();
            this.stbChartInfoStatus = new DevExpress.XtraBars.BarStaticItem();
            this.MyBarAndDockingController = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.MyDockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanelSearch = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.MyLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.MySymbolsSearch = new FenbeNor.Graph.Utilities.SymbolsSearch(_external);
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.munDeleteSeries = new DevExpress.XtraBars.BarButtonItem();
            this.mnuDeleteObject = new DevExpress.XtraBars.BarButtonItem();
            this.mnuScrollOnDrag = new DevExpress.XtraBars.BarButtonItem();
            this.mnuShowLegend = new DevExpress.XtraBars.BarButtonItem();
            this.mnuCandle = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem4 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem5 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem6 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem7 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem8 = new DevExpress.XtraBars.BarSubItem();
            this.mnuForeColor = new DevExpress.XtraBars.BarButtonItem();
            this.mnuBackColor = new DevExpress.XtraBars.BarButtonItem();
            this.mnuGridColor = new DevExpress.XtraBars.BarButtonItem();
            this.mnuUpTickColor = new DevExpress.XtraBars.BarButtonItem();
            this.mnuDownTickColor = new DevExpress.XtraBars.BarButtonItem();
            this.mnuSeriesColor = new DevExpress.XtraBars.BarButtonItem();
            this.mnuSingleBarColor = new DevExpress.XtraBars.BarButtonItem();
            this.mnuGradientTop = new DevExpress.XtraBars.BarButtonItem();
            this.mnuGradientBottom = new DevExpress.XtraBars.BarButtonItem();
            this.mnuGradientValueView = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem9 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem10 = new DevExpress.XtraBars.BarSubItem();
            this.mnuAlignRight = new DevExpress.XtraBars.BarButtonItem();
            this.mnuAlignLeft = new DevExpress.XtraBars.BarButtonItem();
            this.mnuSetYscale = new DevExpress.XtraBars.BarButtonItem();
            this.mnuResetYscale = new DevExpress.XtraBars.BarButtonItem();
            this.mnuRightDrawingSpace = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem11 = new DevExpress.XtraBars.BarSubItem();
            this.mnuPanelSeperators = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPanelBorders = new DevExpress.XtraBars.BarButtonItem();
            this.mnuDisplayTiles = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem12 = new DevExpress.XtraBars.BarSubItem();
            this.mnuZoomIn = new DevExpress.XtraBars.BarButtonItem();
            this.mnuZoomOut = new DevExpress.XtraBars.BarButtonItem();
            this.mnuCustomZoom = new DevExpress.XtraBars.BarButtonItem();
            this.mnuResetZoom = new DevExpress.XtraBars.BarButtonItem();
            this.mnuFitWholeChart = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem13 = new DevExpress.XtraBars.BarSubItem();
            this.mnuScrollBeginning = new DevExpress.XtraBars.BarButtonItem();
            this.mnuScrollLeft = new DevExpress.XtraBars.BarButtonItem();
            this.mnuScrollRight = new DevExpress.XtraBars.BarButtonItem();
            this.mnuScrollEnd = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem14 = new DevExpress.XtraBars.BarSubItem();
            this.mnuShowXgrid = new DevExpress.XtraBars.BarButtonItem();
            this.mnuShowYgrid = new DevExpress.XtraBars.BarButtonItem();
            this.mnuShowRecordsForXlables = new DevExpress.XtraBars.BarButtonItem();
            this.mnuEnableLeftClickBox = new DevExpress.XtraBars.BarButtonItem();
            this.mnuClearDrawings = new DevExpress.XtraBars.BarButtonItem();
            this.mnuShowCrossHair = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem15 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem16 = new DevExpress.XtraBars.BarSubItem();
            this.mnuTrendLine = new DevExpress.XtraBars.BarButtonItem();
            this.mnuEllipse = new DevExpress.XtraBars.BarButtonItem();
            this.mnuRectangle = new DevExpress.XtraBars.BarButtonItem();
            this.mnuSpeedLines = new DevExpress.XtraBars.BarButtonItem();
            this.mnuGannFan = new DevExpress.XtraBars.BarButtonItem();
            this.mnuFibonacciArcs = new DevExpress.XtraBars.BarButtonItem();
            this.mnuFibonacciFan = new DevExpress.XtraBars.BarButtonItem();
            this.mnuFibonacciRetracements = new DevExpress.XtraBars.BarButtonItem();
            this.mnuFibonacciTimeZones = new DevExpress.XtraBars.BarButtonItem();
            this.mnuTironeLevels = new DevExpress.XtraBars.BarButtonItem();
            this.mnuQuadrantLines = new DevExpress.XtraBars.BarButtonItem();
            this.mnuRaffRegression = new DevExpress.XtraBars.BarButtonItem();
            this.mnuErrorChannels = new DevExpress.XtraBars.BarButtonItem();
            this.mnuDrawSolidRectangle = new DevExpress.XtraBars.BarButtonItem();
            this.mnuAddHorizontalLine = new DevExpress.XtraBars.BarButtonItem();
            this.mnuRemoveHorizontalLine = new DevExpress.XtraBars.BarButtonItem();
            this.mnuAddSymbolObjects = new DevExpress.XtraBars.BarButtonItem();
            this.mnuAddFileBMPSymbols = new DevExpress.XtraBars.BarButtonItem();
            this.mnuAddTextObjects = new DevExpress.XtraBars.BarButtonItem();
            this.popDeleteSeries = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popDeleteObject = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popScrollOnDrag = new DevExpress.XtraBars.PopupMenu(this.components);
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.AxStockChartX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyBarAndDockingController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyDockManager)).BeginInit();
            this.dockPanelSearch.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MyLayoutControl)).BeginInit();
            this.MyLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popDeleteSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popDeleteObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popScrollOnDrag)).BeginInit();
            this.SuspendLayout();
            // 
            // cboPriceStyles
            // 
            this.cboPriceStyles.FormattingEnabled = true;
            this.cboPriceStyles.Location = new System.Drawing.Point(256, 30);
            this.cboPriceStyles.Name = "cboPriceStyles";
            this.cboPriceStyles.Size = new System.Drawing.Size(182, 21);
            this.cboPriceStyles.TabIndex = 11;
            this.cboPriceStyles.Visible = false;
            // 
            // cboIndicators
            // 
            this.cboIndicators.FormattingEnabled = true;
            this.cboIndicators.Location = new System.Drawing.Point(256, 3);
            this.cboIndicators.Name = "cboIndicators";
            this.cboIndicators.Size = new System.Drawing.Size(182, 21);
            this.cboIndicators.TabIndex = 10;
            this.cboIndicators.Visible = false;
            // 
            // AxStockChartX
            // 
            this.AxStockChartX.Enabled = true;
            this.AxStockChartX.Location = new System.Drawing.Point(256, 60);
            this.AxStockChartX.Name = "AxStockChartX";
            this.AxStockChartX.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("AxStockChartX.OcxState")));
            this.AxStockChartX.Size = new System.Drawing.Size(119, 60);
            this.AxStockChartX.TabIndex = 19;
            // 
            // MyBarManager
            // 
            this.MyBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar3});
            this.MyBarManager.Controller = this.MyBarAndDockingController;
            this.MyBarManager.DockControls.Add(this.barDockControlTop);
            this.MyBarManager.DockControls.Add(this.barDockControlBottom);
            this.MyBarManager.DockControls.Add(this.barDockControlLeft);
            this.MyBarManager.DockControls.Add(this.barDockControlRight);
            this.MyBarManager.DockManager = this.MyDockManager;
            this.MyBarManager.Form = this;
            this.MyBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.munDeleteSeries,
            this.mnuDeleteObject,
            this.mnuScrollOnDrag,
            this.mnuShowLegend,
            this.mnuCandle,
            this.barSubItem4,
            this.barSubItem5,
            this.barSubItem6,
            this.barSubItem7,
            this.barSubItem8,
            this.mnuForeColor,
            this.mnuBackColor,
            this.mnuGridColor,
            this.mnuUpTickColor,
            this.mnuDownTickColor,
            this.mnuSeriesColor,
            this.mnuSingleBarColor,
            this.mnuGradientTop,
            this.mnuGradientBottom,
            this.mnuGradientValueView,
            this.barSubItem9,
            this.barSubItem10,
            this.barSubItem11,
            this.barSubItem12,
            this.barSubItem13,
            this.barSubItem14,
            this.mnuShowRecordsForXlables,
            this.mnuEnableLeftClickBox,
            this.mnuShowCrossHair,
            this.mnuAlignRight,
            this.mnuAlignLeft,
            this.mnuSetYscale,
            this.mnuResetYscale,
            this.mnuRightDrawingSpace,
            this.mnuPanelSeperators,
            this.mnuPanelBorders,
            this.mnuDisplayTiles,
            this.mnuZoomIn,
            this.mnuZoomOut,
            this.mnuCustomZoom,
            this.mnuResetZoom,
            this.mnuFitWholeChart,
            this.mnuScrollBeginning,
            this.mnuScrollLeft,
            this.mnuScrollRight,
            this.mnuScrollEnd,
            this.mnuShowXgrid,
            this.mnuShowYgrid,
            this.barSubItem15,
            this.barSubItem16,
            this.mnuAddHorizontalLine,
            this.mnuRemoveHorizontalLine,
            this.mnuAddSymbolObjects,
            this.mnuAddFileBMPSymbols,
            this.mnuAddTextObjects,
            this.mnuTrendLine,
            this.mnuEllipse,
            this.mnuRectangle,
            this.mnuSpeedLines,
            this.mnuGannFan,
            this.mnuFibonacciArcs,
            this.mnuFibonacciFan,
            this.mnuFibonacciRetracements,
            this.mnuFibonacciTimeZones,
            this.mnuTironeLevels,
            this.mnuQuadrantLines,
            this.mnuRaffRegression,
            this.mnuErrorChannels,
            this.mnuDrawSolidRectangle,
            this.mnuClearDrawings,
            this.stbChartStatus,
            this.stbChartScrollStatus,
            this.stbChartRealtimeStatus,
            this.stbChartInfoStatus});
            this.MyBarManager.MaxItemId = 141;
            this.MyBarManager.StatusBar = this.bar3;
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.stbChartStatus),
            new DevExpress.XtraBars.LinkPersistInfo(this.stbChartScrollStatus),
            new DevExpress.XtraBars.LinkPersistInfo(this.stbChartRealtimeStatus),
            new DevExpress.XtraBars.LinkPersistInfo(this.stbChartInfoStatus)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // stbChartStatus
            // 
            this.stbChartStatus.Caption = "Ready";
            this.stbChartStatus.Id = 117;
            this.stbChartStatus.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stbChartStatus.ItemAppearance.Normal.Options.UseFont = true;
            this.stbChartStatus.Name = "stbChartStatus";
            this.stbChartStatus.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // stbChartScrollStatus
            // 
            this.stbChartScrollStatus.Caption = "Scroll";
            this.stbChartScrollStatus.Id = 118;
            this.stbChartScrollStatus.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stbChartScrollStatus.ItemAppearance.Normal.Options.UseFont = true;
            this.stbChartScrollStatus.Name = "stbChartScrollStatus";
            this.stbChartScrollStatus.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // stbChartRealtimeStatus
            // 
            this.stbChartRealtimeStatus.Caption = "Realtime";
            this.stbChartRealtimeStatus.Id = 119;
            this.stbChartRealtimeStatus.Name = "stbChartRealtimeStatus";
            this.stbChartRealtimeStatus.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // stbChartInfoStatus
            // 
            this.stbChartInfoStatus.Caption = "Info";
            this.stbChartInfoStatus.Id = 120;
            this.stbChartInfoStatus.Name = "stbChartInfoStatus";
            this.stbChartInfoStatus.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(400, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 327);
            this.barDockControlBottom.Size = new System.Drawing.Size(400, 23);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 327);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(400, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 327);
            // 
            // MyDockManager
            // 
            this.MyDockManager.Controller = this.MyBarAndDockingController;
            this.MyDockManager.Form = this;
            this.MyDockManager.MenuManager = this.MyBarManager;
            this.MyDockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanelSearch});
            this.MyDockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // dockPanelSearch
            // 
            this.dockPanelSearch.Controls.Add(this.dockPanel1_Container);
            this.dockPanelSearch.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockPanelSearch.ID = new System.Guid("c30e77b7-a4a0-4f3b-802b-e85b75688f12");
            this.dockPanelSearch.Location = new System.Drawing.Point(0, 0);
            this.dockPanelSearch.Name = "dockPanelSearch";
            this.dockPanelSearch.OriginalSize = new System.Drawing.Size(250, 200);
            this.dockPanelSearch.Size = new System.Drawing.Size(250, 327);
            this.dockPanelSearch.Text = "Search Trade Symbols";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.MyLayoutControl);
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(242, 300);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // MyLayoutControl
            // 
            this.MyLayoutControl.Controls.Add(this.MySymbolsSearch);
            this.MyLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MyLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.MyLayoutControl.Name = "MyLayoutControl";
            this.MyLayoutControl.Root = this.layoutControlGroup1;
            this.MyLayoutControl.Size = new System.Drawing.Size(242, 300);
            this.MyLayoutControl.TabIndex = 25;
            this.MyLayoutControl.Text = "layoutControl1";
            // 
            // MySymbolsSearch
            // 
            this.MySymbolsSearch.Location = new System.Drawing.Point(2, 2);
            this.MySymbolsSearch.Name = "MySymbolsSearch";
            this.MySymbolsSearch.Size = new System.Drawing.Size(238, 296);
            this.MySymbolsSearch.TabIndex = 25;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(242, 300);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.MySymbolsSearch;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(242, 300);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // munDeleteSeries
            // 
            this.munDeleteSeries.Caption = "Delete Series";
            this.munDeleteSeries.Id = 0;
            this.munDeleteSeries.Name = "munDeleteSeries";
            this.munDeleteSeries.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuDeleteSeries_ItemClick);
            // 
            // mnuDeleteObject
            // 
            this.mnuDeleteObject.Caption = "Delete Object";
            this.mnuDeleteObject.Id = 1;
            this.mnuDeleteObject.Name = "mnuDeleteObject";
            this.mnuDeleteObject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuDeleteObject_ItemClick);
            // 
            // mnuScrollOnDrag
            // 
            this.mnuScrollOnDrag.Caption = "Disable Scroll On Drag";
            this.mnuScrollOnDrag.Id = 2;
            this.mnuScrollOnDrag.Name = "mnuScrollOnDrag";
            this.mnuScrollOnDrag.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuScrollOnDrag_ItemClick);
            // 
            // mnuShowLegend
            // 
            this.mnuShowLegend.Caption = "Show Legend";
            this.mnuShowLegend.Id = 3;
            this.mnuShowLegend.Name = "mnuShowLegend";
            // 
            // mnuCandle
            // 
            this.mnuCandle.Caption = "Candle";
            this.mnuCandle.Id = 4;
            this.mnuCandle.Name = "mnuCandle";
            // 
            // barSubItem4
            // 
            this.barSubItem4.Id = 137;
            this.barSubItem4.Name = "barSubItem4";
            // 
            // barSubItem5
            // 
            this.barSubItem5.Id = 138;
            this.barSubItem5.Name = "barSubItem5";
            // 
            // barSubItem6
            // 
            this.barSubItem6.Id = 139;
            this.barSubItem6.Name = "barSubItem6";
            // 
            // barSubItem7
            // 
            this.barSubItem7.Id = 140;
            this.barSubItem7.Name = "barSubItem7";
            // 
            // barSubItem8
            // 
            this.barSubItem8.Caption = "Colors";
            this.barSubItem8.Id = 71;
            this.barSubItem8.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuForeColor),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuBackColor),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuGridColor),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuUpTickColor),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuDownTickColor),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuSeriesColor),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuSingleBarColor),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuGradientTop),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuGradientBottom),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuGradientValueView)});
            this.barSubItem8.Name = "barSubItem8";
            // 
            // mnuForeColor
            // 
            this.mnuForeColor.Caption = "Fore Color";
            this.mnuForeColor.Id = 72;
            this.mnuForeColor.Name = "mnuForeColor";
            // 
            // mnuBackColor
            // 
            this.mnuBackColor.Caption = "Back Color";
            this.mnuBackColor.Id = 73;
            this.mnuBackColor.Name = "mnuBackColor";
            // 
            // mnuGridColor
            // 
            this.mnuGridColor.Caption = "Grid Color";
            this.mnuGridColor.Id = 74;
            this.mnuGridColor.Name = "mnuGridColor";
            // 
            // mnuUpTickColor
            // 
            this.mnuUpTickColor.Caption = "Up Tick Color";
            this.mnuUpTickColor.Id = 75;
            this.mnuUpTickColor.Name = "mnuUpTickColor";
            // 
            // mnuDownTickColor
            // 
            this.mnuDownTickColor.Caption = "Down Tick Color";
            this.mnuDownTickColor.Id = 76;
            this.mnuDownTickColor.Name = "mnuDownTickColor";
            // 
            // mnuSeriesColor
            // 
            this.mnuSeriesColor.Caption = "Series Color";
            this.mnuSeriesColor.Id = 77;
            this.mnuSeriesColor.Name = "mnuSeriesColor";
            // 
            // mnuSingleBarColor
            // 
            this.mnuSingleBarColor.Caption = "Single Bar Color";
            this.mnuSingleBarColor.Id = 78;
            this.mnuSingleBarColor.Name = "mnuSingleBarColor";
            // 
            // mnuGradientTop
            // 
            this.mnuGradientTop.Caption = "Gradient Top";
            this.mnuGradientTop.Id = 79;
            this.mnuGradientTop.Name = "mnuGradientTop";
            // 
            // mnuGradientBottom
            // 
            this.mnuGradientBottom.Caption = "Gradient Bottom";
            this.mnuGradientBottom.Id = 80;
            this.mnuGradientBottom.Name = "mnuGradientBottom";
            // 
            // mnuGradientValueView
            // 
            this.mnuGradientValueView.Caption = "GradientValue View";
            this.mnuGradientValueView.Id = 81;
            this.mnuGradientValueView.Name = "mnuGradientValueView";
            // 
            // barSubItem9
            // 
            this.barSubItem9.Caption = "View";
            this.barSubItem9.Id = 82;
            this.barSubItem9.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem10),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem11),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem12),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem13),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem14),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuShowRecordsForXlables, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuEnableLeftClickBox),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuClearDrawings),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuShowCrossHair, true)});
            this.barSubItem9.Name = "barSubItem9";
            // 
            // barSubItem10
            // 
            this.barSubItem10.Caption = "Scale";
            this.barSubItem10.Id = 83;
            this.barSubItem10.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuAlignRight),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuAlignLeft),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuSetYscale, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuResetYscale),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuRightDrawingSpace, true)});
            this.barSubItem10.Name = "barSubItem10";
            // 
            // mnuAlignRight
            // 
            this.mnuAlignRight.Caption = "Align Right";
            this.mnuAlignRight.Id = 91;
            this.mnuAlignRight.Name = "mnuAlignRight";
            // 
            // mnuAlignLeft
            // 
            this.mnuAlignLeft.Caption = "Align Left";
            this.mnuAlignLeft.Id = 92;
            this.mnuAlignLeft.Name = "mnuAlignLeft";
            // 
            // mnuSetYscale
            // 
            this.mnuSetYscale.Caption = "Set Y scale";
            this.mnuSetYscale.Id = 93;
            this.mnuSetYscale.Name = "mnuSetYscale";
            // 
            // mnuResetYscale
            // 
            this.mnuResetYscale.Caption = "Reset Y scale";
            this.mnuResetYscale.Id = 94;
            this.mnuResetYscale.Name = "mnuResetYscale";
            // 
            // mnuRightDrawingSpace
            // 
            this.mnuRightDrawingSpace.Caption = "Right Drawing Space";
            this.mnuRightDrawingSpace.Id = 95;
            this.mnuRightDrawingSpace.Name = "mnuRightDrawingSpace";
            // 
            // barSubItem11
            // 
            this.barSubItem11.Caption = "Panel";
            this.barSubItem11.Id = 84;
            this.barSubItem11.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPanelSeperators),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPanelBorders),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuDisplayTiles)});
            this.barSubItem11.Name = "barSubItem11";
            // 
            // mnuPanelSeperators
            // 
            this.mnuPanelSeperators.Caption = "Panel Seperators";
            this.mnuPanelSeperators.Id = 96;
            this.mnuPanelSeperators.Name = "mnuPanelSeperators";
            // 
            // mnuPanelBorders
            // 
            this.mnuPanelBorders.Caption = "Panel Borders";
            this.mnuPanelBorders.Id = 97;
            this.mnuPanelBorders.Name = "mnuPanelBorders";
            // 
            // mnuDisplayTiles
            // 
            this.mnuDisplayTiles.Caption = "Display Tiles";
            this.mnuDisplayTiles.Id = 98;
            this.mnuDisplayTiles.Name = "mnuDisplayTiles";
            // 
            // barSubItem12
            // 
            this.barSubItem12.Caption = "Zoom";
            this.barSubItem12.Id = 85;
            this.barSubItem12.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuZoomIn),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuZoomOut),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCustomZoom),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuResetZoom),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuFitWholeChart)});
            this.barSubItem12.Name = "barSubItem12";
            // 
            // mnuZoomIn
            // 
            this.mnuZoomIn.Caption = "Zoom In";
            this.mnuZoomIn.Id = 99;
            this.mnuZoomIn.Name = "mnuZoomIn";
            // 
            // mnuZoomOut
            // 
            this.mnuZoomOut.Caption = "Zoom Out";
            this.mnuZoomOut.Id = 100;
            this.mnuZoomOut.Name = "mnuZoomOut";
            // 
            // mnuCustomZoom
            // 
            this.mnuCustomZoom.Caption = "Custom Zoom";
            this.mnuCustomZoom.Id = 101;
            this.mnuCustomZoom.Name = "mnuCustomZoom";
            // 
            // mnuResetZoom
            // 
            this.mnuResetZoom.Caption = "Reset Zoom";
            this.mnuResetZoom.Id = 102;
            this.mnuResetZoom.Name = "mnuResetZoom";
            // 
            // mnuFitWholeChart
            // 
            this.mnuFitWholeChart.Caption = "Fit Whole Chart";
            this.mnuFitWholeChart.Id = 103;
            this.mnuFitWholeChart.Name = "mnuFitWholeChart";
            // 
            // barSubItem13
            // 
            this.barSubItem13.Caption = "Scroll";
            this.barSubItem13.Id = 86;
            this.barSubItem13.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuScrollBeginning),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuScrollLeft),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuScrollRight),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuScrollEnd)});
            this.barSubItem13.Name = "barSubItem13";
            // 
            // mnuScrollBeginning
            // 
            this.mnuScrollBeginning.Caption = "Scroll Beginning";
            this.mnuScrollBeginning.Id = 104;
            this.mnuScrollBeginning.Name = "mnuScrollBeginning";
            // 
            // mnuScrollLeft
            // 
            this.mnuScrollLeft.Caption = "Scroll Left";
            this.mnuScrollLeft.Id = 105;
            this.mnuScrollLeft.Name = "mnuScrollLeft";
            // 
            // mnuScrollRight
            // 
            this.mnuScrollRight.Caption = "Scroll Right";
            this.mnuScrollRight.Id = 106;
            this.mnuScrollRight.Name = "mnuScrollRight";
            // 
            // mnuScrollEnd
            // 
            this.mnuScrollEnd.Caption = "Scroll End";
            this.mnuScrollEnd.Id = 107;
            this.mnuScrollEnd.Name = "mnuScrollEnd";
            // 
            // barSubItem14
            // 
            this.barSubItem14.Caption = "Grid";
            this.barSubItem14.Id = 87;
            this.barSubItem14.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuShowXgrid),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuShowYgrid)});
            this.barSubItem14.Name = "barSubItem14";
            // 
            // mnuShowXgrid
            // 
            this.mnuShowXgrid.Caption = "Show X Grid";
            this.mnuShowXgrid.Id = 108;
            this.mnuShowXgrid.Name = "mnuShowXgrid";
            // 
            // mnuShowYgrid
            // 
            this.mnuShowYgrid.Caption = "Show Y Grid";
            this.mnuShowYgrid.Id = 109;
            this.mnuShowYgrid.Name = "mnuShowYgrid";
            // 
            // mnuShowRecordsForXlables
            // 
            this.mnuShowRecordsForXlables.Caption = "Show Records For X lables";
            this.mnuShowRecordsForXlables.Id = 88;
            this.mnuShowRecordsForXlables.Name = "mnuShowRecordsForXlables";
            // 
            // mnuEnableLeftClickBox
            // 
            this.mnuEnableLeftClickBox.Caption = "Enable Left Click Box";
            this.mnuEnableLeftClickBox.Id = 89;
            this.mnuEnableLeftClickBox.Name = "mnuEnableLeftClickBox";
            // 
            // mnuClearDrawings
            // 
            this.mnuClearDrawings.Caption = "Clear Drawings";
            this.mnuClearDrawings.Id = 132;
            this.mnuClearDrawings.Name = "mnuClearDrawings";
            // 
            // mnuShowCrossHair
            // 
            this.mnuShowCrossHair.Caption = "Show Cross Hair";
            this.mnuShowCrossHair.Id = 90;
            this.mnuShowCrossHair.Name = "mnuShowCrossHair";
            // 
            // barSubItem15
            // 
            this.barSubItem15.Caption = "Drawing";
            this.barSubItem15.Id = 110;
            this.barSubItem15.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem16),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuAddHorizontalLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuRemoveHorizontalLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuAddSymbolObjects),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuAddFileBMPSymbols),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuAddTextObjects)});
            this.barSubItem15.Name = "barSubItem15";
            // 
            // barSubItem16
            // 
            this.barSubItem16.Caption = "Add Line Study";
            this.barSubItem16.Id = 111;
            this.barSubItem16.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuTrendLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuEllipse),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuRectangle),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuSpeedLines),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuGannFan),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuFibonacciArcs),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuFibonacciFan),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuFibonacciRetracements),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuFibonacciTimeZones),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuTironeLevels),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuQuadrantLines),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuRaffRegression),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuErrorChannels),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuDrawSolidRectangle, true)});
            this.barSubItem16.Name = "barSubItem16";
            // 
            // mnuTrendLine
            // 
            this.mnuTrendLine.Caption = "Trend Line";
            this.mnuTrendLine.Id = 117;
            this.mnuTrendLine.Name = "mnuTrendLine";
            // 
            // mnuEllipse
            // 
            this.mnuEllipse.Caption = "Ellipse";
            this.mnuEllipse.Id = 118;
            this.mnuEllipse.Name = "mnuEllipse";
            // 
            // mnuRectangle
            // 
            this.mnuRectangle.Caption = "Rectangle";
            this.mnuRectangle.Id = 119;
            this.mnuRectangle.Name = "mnuRectangle";
            // 
            // mnuSpeedLines
            // 
            this.mnuSpeedLines.Caption = "Speed Lines";
            this.mnuSpeedLines.Id = 120;
            this.mnuSpeedLines.Name = "mnuSpeedLines";
            // 
            // mnuGannFan
            // 
            this.mnuGannFan.Caption = "Gann Fan";
            this.mnuGannFan.Id = 121;
            this.mnuGannFan.Name = "mnuGannFan";
            // 
            // mnuFibonacciArcs
            // 
            this.mnuFibonacciArcs.Caption = "Fibonacci Arcs";
            this.mnuFibonacciArcs.Id = 122;
            this.mnuFibonacciArcs.Name = "mnuFibonacciArcs";
            // 
            // mnuFibonacciFan
            // 
            this.mnuFibonacciFan.Caption = "Fibonacci Fan";
            this.mnuFibonacciFan.Id = 123;
            this.mnuFibonacciFan.Name = "mnuFibonacciFan";
            // 
            // mnuFibonacciRetracements
            // 
            this.mnuFibonacciRetracements.Caption = "Fibonacci Retracements";
            this.mnuFibonacciRetracements.Id = 124;
            this.mnuFibonacciRetracements.Name = "mnuFibonacciRetracements";
            // 
            // mnuFibonacciTimeZones
            // 
            this.mnuFibonacciTimeZones.Caption = "Fibonacci Time Zones";
            this.mnuFibonacciTimeZones.Id = 125;
            this.mnuFibonacciTimeZones.Name = "mnuFibonacciTimeZones";
            // 
            // mnuTironeLevels
            // 
            this.mnuTironeLevels.Caption = "Tirone Levels";
            this.mnuTironeLevels.Id = 126;
            this.mnuTironeLevels.Name = "mnuTironeLevels";
            // 
            // mnuQuadrantLines
            // 
            this.mnuQuadrantLines.Caption = "Quadrant Lines";
            this.mnuQuadrantLines.Id = 127;
            this.mnuQuadrantLines.Name = "mnuQuadrantLines";
            // 
            // mnuRaffRegression
            // 
            this.mnuRaffRegression.Caption = "Raff Regression";
            this.mnuRaffRegression.Id = 128;
            this.mnuRaffRegression.Name = "mnuRaffRegression";
            // 
            // mnuErrorChannels
            // 
            this.mnuErrorChannels.Caption = "Error Channels";
            this.mnuErrorChannels.Id = 129;
            this.mnuErrorChannels.Name = "mnuErrorChannels";
            // 
            // mnuDrawSolidRectangle
            // 
            this.mnuDrawSolidRectangle.Caption = "Draw Solid Rectangle";
            this.mnuDrawSolidRectangle.Id = 130;
            this.mnuDrawSolidRectangle.Name = "mnuDrawSolidRectangle";
            // 
            // mnuAddHorizontalLine
            // 
            this.mnuAddHorizontalLine.Caption = "Add Horizontal Line";
            this.mnuAddHorizontalLine.Id = 112;
            this.mnuAddHorizontalLine.Name = "mnuAddHorizontalLine";
            // 
            // mnuRemoveHorizontalLine
            // 
            this.mnuRemoveHorizontalLine.Caption = "Remove Horizontal Line";
            this.mnuRemoveHorizontalLine.Id = 113;
            this.mnuRemoveHorizontalLine.Name = "mnuRemoveHorizontalLine";
            // 
            // mnuAddSymbolObjects
            // 
            this.mnuAddSymbolObjects.Caption = "Add Symbol Objects";
            this.mnuAddSymbolObjects.Id = 114;
            this.mnuAddSymbolObjects.Name = "mnuAddSymbolObjects";
            // 
            // mnuAddFileBMPSymbols
            // 
            this.mnuAddFileBMPSymbols.Caption = "Add File BMP Symbols";
            this.mnuAddFileBMPSymbols.Id = 115;
            this.mnuAddFileBMPSymbols.Name = "mnuAddFileBMPSymbols";
            this.mnuAddFileBMPSymbols.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // mnuAddTextObjects
            // 
            this.mnuAddTextObjects.Caption = "Add Text Objects";
            this.mnuAddTextObjects.Id = 116;
            this.mnuAddTextObjects.Name = "mnuAddTextObjects";
            // 
            // popDeleteSeries
            // 
            this.popDeleteSeries.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.munDeleteSeries)});
            this.popDeleteSeries.Manager = this.MyBarManager;
            this.popDeleteSeries.Name = "popDeleteSeries";
            // 
            // popDeleteObject
            // 
            this.popDeleteObject.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuDeleteObject)});
            this.popDeleteObject.Manager = this.MyBarManager;
            this.popDeleteObject.Name = "popDeleteObject";
            // 
            // popScrollOnDrag
            // 
            this.popScrollOnDrag.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuShowLegend, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuScrollOnDrag),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem9),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem15)});
            this.popScrollOnDrag.Manager = this.MyBarManager;
            this.popScrollOnDrag.Name = "popScrollOnDrag";
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // AxCompareGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.AxStockChartX);
            this.Controls.Add(this.cboPriceStyles);
            this.Controls.Add(this.cboIndicators);
            this.Controls.Add(this.dockPanelSearch);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "AxCompareGraph";
            this.Size = new System.Drawing.Size(400, 350);
            this.Load += new System.EventHandler(this.AxCompareGraph_Load);
            ((System.ComponentModel.ISupportInitialize)(this.AxStockChartX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyBarAndDockingController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyDockManager)).EndInit();
            this.dockPanelSearch.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MyLayoutControl)).EndInit();
            this.MyLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popDeleteSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popDeleteObject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popScrollOnDrag)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Handlers

        /// <summary>
        /// Constructor
        /// </summary>
        public AxCompareGraph()
        {
            // With this constructor _external stays null, and InitializeComponent passes that null
            // to the SymbolsSearch constructor.
            InitializeComponent();
        }
        object _external;
        public AxCompareGraph(object external)
        {
            // Assigned before InitializeComponent because InitializeComponent passes _external to
            // the SymbolsSearch it creates.
            _external = external;
            InitializeComponent();
        }

        /// <summary>
        /// Form Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AxCompareGraph_Load(object sender, System.EventArgs e)
        {
            // The chart reference, dictionaries and status bar are stored first, because the steps
            // below and a later OnActivated rely on them.
            _AxChart     = AxStockChartX;
            AxStockChartX.Dock = DockStyle.Fill;
            _dicMenuItem = new Dictionary<string, BarButtonItem>();
            _statusBar   = bar3;
            _dicStatusbar = new Dictionary<string, BarStaticItem>();
            // With no charter set through OnActivated, the charter is taken from the shared
            // MakeChart key. _CompareCharter must be non-null before GetChartName is called below.
            if (_CompareCharter==null)
            {
                //to support old staff, is used from Compare_Reports. Init should be in OnActivated && loading from other container!
                WsKey = CompareCharting.MakeChart.WsKey;
            }
            this.Name = _CompareCharter.GetChartName();
            // The Tag comes from the shared MakeChart settings and is the pipe-separated base
            // symbol description. LoadDataBaseFile, LoadChartData and RequestDataBaseFile split it
            // by '|', and ProcessDoubleClick extends it.
            this.Tag = CompareCharting.MakeChart.CompareAxChartTagText;
            AxStockChartX.Name = this.Name;
            AxStockChartX.Tag  = this.Tag;

            #region Event Handlers

            // Each handler works through the AxStockChartX field rather than through its sender
            // argument.
            AxStockChartX.ItemRightClick   += new _DStockChartXEvents_ItemRightClickEventHandler(this.AxStockChartX_ItemRightClick);
            AxStockChartX.OnLButtonDown    += new System.EventHandler(this.AxStockChartX_OnLButtonDown);
            AxStockChartX.OnLButtonUp      += new System.EventHandler(this.AxStockChartX_OnLButtonUp);
            AxStockChartX.OnRButtonUp      += new System.EventHandler(this.AxStockChartX_OnRButtonUp);
            AxStockChartX.MouseMoveEvent   += new _DStockChartXEvents_MouseMoveEventHandler(this.AxStockChartX_MouseMoveEvent);
            AxStockChartX.OnKeyUp          += new _DStockChartXEvents_OnKeyUpEventHandler(this.AxStockChartX_OnKeyUp);
            AxStockChartX.PaintEvent       += new _DStockChartXEvents_PaintEventHandler(this.AxStockChartX_PaintEvent);
            AxStockChartX.ItemMouseMove    += new _DStockChartXEvents_ItemMouseMoveEventHandler(this.AxStockChartX_ItemMouseMove);
            AxStockChartX.EnumIndicator    += new _DStockChartXEvents_EnumIndicatorEventHandler(this.AxStockChartX_EnumIndicator);
            AxStockChartX.EnumPriceStyle   += new _DStockChartXEvents_EnumPriceStyleEventHandler(this.AxStockChartX_EnumPriceStyle);

            // The chart is registered under its name, which was set from the charter above.
            // SaveInternalLayout removes it by this.Name, which holds the same value.
            _CompareCharter.AddChart(AxStockChartX.Name.ToString(), AxStockChartX);
            // ItemMouseMove compares the parent control's name with the bearer recorded here to
            // decide whether to also write to the global status bar.
            _CompareCharter.SetChartBearer(AxStockChartX.Name);
            #endregion

            //Symbol Maintenance
            AxStockChartX.VolumePostfixLetter = "K";
            // The same three colours and the volume postfix are set again at the end of every
            // LoadDataBaseFile call.
            AxStockChartX.ChartForeColor = Preferences.Colors.ForeColor;
            AxStockChartX.ChartBackColor = Preferences.Colors.BackColor;
            AxStockChartX.Gridcolor      = Preferences.Colors.GridColor;

            ///Symbols Search                
            MySymbolsSearch.OnTreeListDoubleClick       += new Utilities.Commons.ButtonClick(MySymbolsSearch_OnTreeListDoubleClick);
            MySymbolsSearch.OnSearchResultDoubleClick   += new Utilities.Commons.ButtonClick(MySymbolsSearch_OnSearchResultDoubleClick);
            MySymbolsSearch.OnStatusInfo                += new Utilities.Commons.StatusInfo(MySymbolsSearch_OnStatusInfo);


            dockPanelSearch.ClosingPanel += new DockPanelCancelEventHandler(dockPanelSearch_ClosingPanel);

            ///Menu Items
            if (_dicMenuItem.ContainsKey("ScrollOnDrag"))
                _dicMenuItem.Remove("ScrollOnDrag");
            _dicMenuItem.Add("ScrollOnDrag", this.mnuScrollOnDrag);

            ///Status bar items
            if (_dicStatusbar.ContainsKey("ChartStatus"))
                _dicStatusbar.Remove("ChartStatus");
            _dicStatusbar.Add("ChartStatus", this.stbChartStatus);

            if (_dicStatusbar.ContainsKey("ChartScroll"))
                _dicStatusbar.Remove("ChartScroll");
            _dicStatusbar.Add("ChartScroll", this.stbChartScrollStatus);

            if (_dicStatusbar.ContainsKey("ChartRealtime"))
                _dicStatusbar.Remove("ChartRealtime");
            _dicStatusbar.Add("ChartRealtime", this.stbChartRealtimeStatus);

            if (_dicStatusbar.ContainsKey("ChartInfo"))
                _dicStatusbar.Remove("ChartInfo");
            _dicStatusbar.Add("ChartInfo", this.stbChartInfoStatus);

            /// These will close menu on mouse leave of each item
            new PopupMenuCloseHelper(this.popDeleteSeries);
            new PopupMenuCloseHelper(this.popDeleteObject);
            new PopupMenuCloseHelper(this.popScrollOnDrag);
            // With the legend item and the View and Drawing submenus hidden, the general
            // right-click menu shows only the scroll-on-drag toggle.
            this.mnuShowLegend.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barSubItem9.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barSubItem15.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // The search control replaces this caption through OnStatusInfo once it reports
            // progress.
            dockPanelSearch.Text = "LOADING ... Trade Symbols";
            // The tag is pipe separated, and index 5 (exchange) and index 7 (symbol) make up the
            // series name "SYMBOL (EXCHANGE)". LoadDataBaseFile reads the same indexes while
            // _ChartCompared is false.
            string gatherParms = AxStockChartX.Tag.ToString();
            string[] parm = gatherParms.Split('|');
            _ChartCompared = false;
            // The order is required. LoadDataBaseFile fills Data and _srp, and LoadChartData then
            // appends Data and starts the server request from _srp.
            LoadDataBaseFile(AxStockChartX);
            string seriesName = parm[7] + " (" + parm[5] + ")";
            LoadChartData(seriesName, AxStockChartX);
        }

        /// <summary>
        /// Writes "Ready" to the first field of both the global status bar and this control's
        /// embedded one.
        /// </summary>
        public void ResetStatusbar()
        {
            Commons.UpdateStatusbar("Ready", "NULL", "NULL", string.Empty);
            Commons.UpdateStatusbar(_dicStatusbar, "Ready", "NULL", "NULL", string.Empty);
        }

        /// <summary>
        /// Rebinds the charter through the WsKey setter, registers this chart as the active one
        /// with Commons, and rebuilds titles and status fields. Because it indexes _dicMenuItem and
        /// _dicStatusbar, Load must have run first.
        /// </summary>
        public void OnActivated(string WsKey)
        {
            this.WsKey = WsKey;
            Commons.SetActiveAxChart(null, null, null, AxStockChartX.Name, _WsKey);
            #region Titles
            CompareCharting.MakeChartTitles(AxStockChartX, null);
            CompareCharting.MakeChartTitles(AxStockChartX, this._dicStatusbar);
            #endregion
            if (Commons.AutoHideEmbededStatusbar && base.Parent != null && (base.Parent as Form) != null)
            {
                // In an MDI child the embedded status bar is hidden, because the global status bar
                // is updated as well.
                if ((base.Parent as Form).IsMdiChild)
                    this.StatusBar.Visible = false;
                else
                    this.StatusBar.Visible = true;
            }
            // The caption and status text are set from the stored preference, so a preference
            // changed while another chart was active is shown here on activation.
            if (Preferences.StartUp.ChartScrollOnDrag)
            {
                _dicMenuItem["ScrollOnDrag"].Caption = "Disable Scroll On Drag";
                Preferences.StartUp.ChartScrollOnDrag = true;
                FenbeNor.Graph.Utilities.Commons.UpdateStatusbar("NULL", "Scroll Chart on Drag: ON", string.Empty, string.Empty);
                FenbeNor.Graph.Utilities.Commons.UpdateStatusbar(_dicStatusbar, "NULL", "Scroll Chart on Drag: ON", string.Empty, string.Empty);
            }
            else
            {
                _dicMenuItem["ScrollOnDrag"].Caption = "Enable Scroll On Drag";
                Preferences.StartUp.ChartScrollOnDrag = false;
                FenbeNor.Graph.Utilities.Commons.UpdateStatusbar("NULL", "Scroll Chart on Drag: OFF", string.Empty, string.Empty);
                FenbeNor.Graph.Utilities.Commons.UpdateStatusbar(_dicStatusbar, "NULL", "Scroll Chart on Drag: OFF", string.Empty, string.Empty);
            }
            // The real-time field mirrors the chart's RealTimeXLabels flag, which PaintEvent also
            // checks before drawing the last tick.
            if (AxStockChartX.RealTimeXLabels)
            {
                FenbeNor.Graph.Utilities.Commons.UpdateStatusbar("NULL", "NULL", "Realtime: ON", "NULL");
                FenbeNor.Graph.Utilities.Commons.UpdateStatusbar(_dicStatusbar, "NULL", "NULL", "Realtime: ON", "NULL");
            }
            else
            {
                FenbeNor.Graph.Utilities.Commons.UpdateStatusbar("NULL", "NULL", "Realtime: OFF", "NULL");
                FenbeNor.Graph.Utilities.Commons.UpdateStatusbar(_dicStatusbar, "NULL", "NULL", "Realtime: OFF", "NULL");
            }
        }

        /// <summary>
        /// Event to populate available indicators
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AxStockChartX_EnumIndicator(object sender, _DStockChartXEvents_EnumIndicatorEvent e)
        {
            // The chart raises this once per available indicator. The combo box is created hidden,
            // so the names are only collected.
            cboIndicators.Items.Add(e.indicatorName);
        }

        /// <summary>
        /// Event to populate available price styles
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AxStockChartX_EnumPriceStyle(object sender, _DStockChartXEvents_EnumPriceStyleEvent e)
        {
            // Raised once per available price style. The names go into the hidden price-style
            // combo box.
            cboPriceStyles.Items.Add(e.priceStyleName);
        }

        #region chart related handlers

        private void AxStockChartX_ItemRightClick(object sender, _DStockChartXEvents_ItemRightClickEvent e)
        {
            // Any open delete popup is closed first, so the menu for the new click is the only one
            // showing.
            AxStockChartX axChart = AxStockChartX;
            if (axChart != null)
            {
                if (popDeleteSeries.Opened)
                    popDeleteSeries.HidePopup();
                if (popDeleteObject.Opened)
                    popDeleteObject.HidePopup();

                // The name and type of the clicked item are kept so that the menu handlers chosen
                // later act on this item.
                m_X = e.x;
                m_Y = e.y;

                Point curPoint = new Point(e.x + axChart.Left, e.y + axChart.Top);

                m_name = e.name;
                m_objectType = e.objectType;

                // The raw codes stand for the chart object types named in the trailing comments.
                // Series-like objects get the delete-series menu, and drawings, DM indicators and
                // systems get the delete-object menu. Any other type shows no menu.
                if (
                    ((int)(e.objectType)) == 500 ||//STX_OT_INDICATOR
                     ((int)(e.objectType)) == 501 || //STX_OT_OVERLAY
                     ((int)(e.objectType)) == 502 || //STX_OT_PRICESTYLE
                     ((int)(e.objectType)) == 503 || // STX_OT_SECURITY
                     ((int)(e.objectType)) == 497 // STX_OT_SERIES
                    )
                {
                    // Remove an indicator or overlay from the chart
                    popDeleteSeries.ShowPopup(MousePosition);

                    axChart.Update();
                }
                else if (((int)(e.objectType)) == 604 || //STX_OT_DRAWING_POLYRECT
                        ((int)(e.objectType)) == 604 || //STX_OT_DRAWING
                        ((int)(e.objectType)) == 505 || //STX_OT_DMINDICATOR
                        ((int)(e.objectType)) == 504)//STX_OT_SYSTEM
                {

                    popDeleteObject.ShowPopup(MousePosition);
                }
            }
        }

        /// <summary>
        /// Arms both drag flags so the next mouse move takes the pan anchor, and clears the fourth
        /// status field on both bars.
        /// </summary>
        private void AxStockChartX_OnLButtonDown(object sender, System.EventArgs e)
        {
            blnLeftButtonDownCapture = true;
            blnLeftButtonDown = true;
            Commons.UpdateStatusbar("NULL", "NULL", "NULL", string.Empty);
            Commons.UpdateStatusbar(_dicStatusbar, "NULL", "NULL", "NULL", string.Empty);
        }

        private void AxStockChartX_OnLButtonUp(object sender, System.EventArgs e)
        {
            // Releasing the button ends the drag, and ItemMouseMove resumes updating the status
            // text.
            blnLeftButtonDownCapture = false;
            blnLeftButtonDown = false;
            if (ParentForm != null)
                this.ParentForm.Activate();
        }

        private void AxStockChartX_MouseMoveEvent(object sender, _DStockChartXEvents_MouseMoveEvent e)
        {
            // If reading the record index fails, -1 is stored so ItemMouseMove can fall back to
            // clearing the status text.
            try
            {
                intRecordIndex = e.record;
            }
            catch
            {
                intRecordIndex = -1;
            }

            AxStockChartX axChart = AxStockChartX;

            if (axChart != null)
            {
                try
                {
                    if (Preferences.StartUp.ChartScrollOnDrag)
                    {
                        // The first move after a button press records the anchor point. Every
                        // later move while the button is held scrolls one bar toward the side the
                        // cursor sits on relative to that anchor.
                        if (blnLeftButtonDownCapture)
                        {
                            intPanXpos = e.x;
                            intPanYpos = e.y;
                            blnLeftButtonDownCapture = false;
                        }
                        if (blnLeftButtonDown)
                        {
                            // Example: with the anchor at x=200, a move to 230 scrolls right one
                            // bar and a move to 260 scrolls right another, because the anchor
                            // stays at 200. Moving back to 190 scrolls left one bar per move, and
                            // a move at exactly 200 scrolls nothing.
                            if (intPanXpos < e.x)
                            {
                                axChart.ScrollRight(1);
                                Cursor.Current = Cursors.PanEast;
                            }
                            else if (intPanXpos > e.x)
                            {
                                axChart.ScrollLeft(1);
                                Cursor.Current = Cursors.PanWest;
                            }
                        }
                    }
                }
                catch
                { ;}
            }
        }

        /// <summary>
        /// Opens the general menu at the screen cursor on every right-button release over the
        /// chart, whether or not an item was hit.
        /// </summary>
        private void AxStockChartX_OnRButtonUp(object sender, System.EventArgs e)
        {
            AxStockChartX axChart = AxStockChartX;
            if (axChart != null)
            {
                popScrollOnDrag.ShowPopup(MousePosition);
            }
        }

        /// <summary>
        /// Commons.blnCustomZoomSelected is shared through Commons. Escape clears it only while it
        /// is set and repaints the chart to remove the pending zoom drawing.
        /// </summary>
        private void AxStockChartX_OnKeyUp(object sender, _DStockChartXEvents_OnKeyUpEvent e)
        {
            AxStockChartX axChart = AxStockChartX;
            if (axChart != null)
            {
                if ((Commons.blnCustomZoomSelected) && (e.nChar == ((int)Keys.Escape)))
                {
                    Commons.blnCustomZoomSelected = false;
                    axChart.ForcePaint();
                }
            }
        }

        /// <summary>
        /// Runs for every painted panel. axChart.Symbol is the name LoadChartData set last, so
        /// after a compare the label follows the newest symbol's close series.
        /// </summary>
        private void AxStockChartX_PaintEvent(object sender, _DStockChartXEvents_PaintEvent e)
        {
            if (Preferences.Metrics.ShowRealTimeLabel)
            {
                AxStockChartX axChart = this.AxStockChartX;
                if (axChart != null)
                {
                    // The real-time label is drawn only on the panel that holds the
                    // "<symbol>.close" series, using the value at the last visible record.
                    string close_sn = axChart.Symbol + ".close";
                    double priceValue = 0.00;
                    int panelID = 0;

                    panelID = axChart.GetPanelBySeriesName(close_sn);
                    if (panelID == e.panel)
                    {
                        if (axChart.RealTimeXLabels)
                        {
                            priceValue = axChart.GetValue(close_sn, axChart.LastVisibleRecord);
                            axChart.ShowLastTick(close_sn, priceValue);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Example: for the series "SYM (EXCH).close" with value 1234.5 at record 42, the text is
        /// "Series: SYM (EXCH).close = 1,234.50, dt = &lt;date&gt;, rd = 42". The format "#,#.00"
        /// shows 0.5 as ".50", with no leading zero.
        /// </summary>
        private void AxStockChartX_ItemMouseMove(object sender, _DStockChartXEvents_ItemMouseMoveEvent e)
        {
            if (!blnLeftButtonDown)
            {
                string rslt = string.Empty;
                AxStockChartX axChart = AxStockChartX;
                if (axChart != null)
                {
                    try
                    {
                        double jDate = axChart.GetJDate(e.name, intRecordIndex);
                        rslt = "Series: " + e.name + " = " + String.Format("{0:#,#.00}", axChart.GetValue(e.name, intRecordIndex)) + ", dt = " + axChart.FromJulianDate(jDate) + ", rd = " + intRecordIndex;
                        // The global status bar is updated only when this chart's parent is the
                        // charter's bearer. The embedded status bar is always updated.
                        if (Parent != null && Parent.Name == _CompareCharter.GetChartBearer())
                            Commons.UpdateStatusbar("NULL", "NULL", "NULL", rslt);
                        Commons.UpdateStatusbar(_dicStatusbar, "NULL", "NULL", "NULL", rslt);
                    }
                    catch
                    {
                        Commons.UpdateStatusbar("NULL", "NULL", "NULL", string.Empty);
                        Commons.UpdateStatusbar(_dicStatusbar, "NULL", "NULL", "NULL", string.Empty);
                    }
                }
            }
        }

        #endregion

        #region right-click (PopUp) handlers

        /// <summary>
        /// Removes only the series recorded by the last right-click. The chart Tag keeps its symbol
        /// fields, and the other series of the same symbol stay.
        /// </summary>
        private void mnuDeleteSeries_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX axChart = AxStockChartX;
            if (axChart != null)
            {

                axChart.RemoveSeries(m_name);

                axChart.Update();
            }
        }

        /// <summary>
        /// Objects are removed by both the stored type and the stored name from the last
        /// right-click.
        /// </summary>
        private void mnuDeleteObject_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxStockChartX axChart = AxStockChartX;
            if (axChart != null)
            {
                axChart.RemoveObject(m_objectType, m_name);
                axChart.Update();
            }
        }

        /// <summary>
        /// Preferences.StartUp.ChartScrollOnDrag is read by every chart's mouse-move handler, so
        /// this toggle affects other charts that read the same preference.
        /// </summary>
        private void mnuScrollOnDrag_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The caption works as the toggle state, and the comparison ignores case. Changing the
            // caption text elsewhere would change which branch runs.
            if (mnuScrollOnDrag.Caption.ToLower() == "Disable Scroll On Drag".ToLower())
            {
                mnuScrollOnDrag.Caption = "Enable Scroll On Drag";
                Preferences.StartUp.ChartScrollOnDrag = false;
                FenbeNor.Graph.Utilities.Commons.UpdateStatusbar("NULL", "Scroll Chart on Drag: OFF", "NULL", "NULL");
                FenbeNor.Graph.Utilities.Commons.UpdateStatusbar(this._dicStatusbar, "NULL", "Scroll Chart on Drag: OFF", "NULL", "NULL");
            }
            else
            {
                mnuScrollOnDrag.Caption = "Disable Scroll On Drag";
                Preferences.StartUp.ChartScrollOnDrag = true;
                FenbeNor.Graph.Utilities.Commons.UpdateStatusbar("NULL", "Scroll Chart on Drag: ON", "NULL", "NULL");
                FenbeNor.Graph.Utilities.Commons.UpdateStatusbar(this._dicStatusbar, "NULL", "Scroll Chart on Drag: ON", "NULL", "NULL");
            }
        }

        #endregion

        #region Symbols Search


        /// <summary>
        /// Get Smybols Search status bar action message
        /// </summary>
        /// <param name="info">action message</param>
        void MySymbolsSearch_OnStatusInfo(object info)
        {
            // The dock panel caption is used as the search status line. A null info would throw at
            // ToString.
            dockPanelSearch.Text = info.ToString();
        }
        /// <summary>
        /// main tree list dbl click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MySymbolsSearch_OnTreeListDoubleClick(object sender, EventArgs e)
        {
            try
            {
                TreeList treeList = sender as TreeList;
                TreeListHitInfo hi = treeList.CalcHitInfo(treeList.PointToClient(MousePosition));
                if (ProcessDoubleClick(hi, true))
                {
                    //not sharing desired complexity 
                    _ShareScale = true;
                    // When single-chart mode is chosen, the search panel closes after one add.
                    // Otherwise the compare stays open for further symbols.
                    if (!MySymbolsSearch.MultipleChart.Checked)
                        dockPanelSearch.Close();
                    else
                        CompareCharting.MakeChart.CompareDone = false;
                }
            }
            catch
            { ;}
        }
        /// <summary>
        /// search results tree list dbl click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MySymbolsSearch_OnSearchResultDoubleClick(object sender, EventArgs e)
        {
            // Works like the main tree handler, but ProcessDoubleClick reads the node data from
            // the search results' tag column.
            try
            {
                TreeList tlb = sender as TreeList;
                TreeListHitInfo hi = tlb.CalcHitInfo(tlb.PointToClient(MousePosition));
                if (ProcessDoubleClick(hi, false))
                {
                    //not sharing desired complexity 
                    _ShareScale = true;
                    if (!MySymbolsSearch.MultipleChart.Checked)
                        dockPanelSearch.Close();
                    else
                        CompareCharting.MakeChart.CompareDone = false;
                }
            }
            catch
            { ;}
        }
        /// <summary>
        /// process double click event on any tree list
        /// </summary>
        /// <param name="hi">double click hit information</param>
        /// <param name="IsMainTree">'true' is coming from single e.g. main tree list'false' from search tree list</param>
        /// <returns>'true' process done success, 'false' if fails</returns>
        bool ProcessDoubleClick(TreeListHitInfo hi, bool IsMainTree)
        {
            bool Result = false;
            AxStockChartX axChart = AxStockChartX;

            #region Compare checks for user supported node tag from both trees and details
            // The limit counts chart series, not symbols, so a symbol that adds several OHLC and
            // volume series uses up more than one slot.
            if (axChart.SeriesCount >= Preferences.Metrics.MaximumCharts)
            {
                // Example: with MaximumCharts 10 and a PriceLine value outside 1-4, the base
                // symbol adds four price series and one volume series, making 5. One compare
                // brings the count to 10, so the next double-click is refused.
                FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Maximum allowed (" + Preferences.Metrics.MaximumCharts.ToString() + ") Compare chart series has been reached!", "Compare Chart", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            #endregion
            try
            {
                if (hi.Node != null)
                {
                    string[] symb = null;
                    if (IsMainTree)
                    {
                        // The main tree reads its node data from Tag, or from column 1 when Tag is
                        // absent. Search results read it from the TlcTagText column. Either way
                        // the data is comma separated, with at least indexes 0-5 used.
                        if (hi.Node.Tag != null)
                            symb = hi.Node.Tag.ToString().Split(',');
                        else if (hi.Node[1] != null)
                            symb = hi.Node[1].ToString().Split(',');
                    }
                    else
                    {
                        symb = hi.Node[MySymbolsSearch.TlcTagText].ToString().Split(',');
                    }
                    if (symb.Length >= 5)
                    {
                        // Node field 3 is the exchange and field 4 the symbol, so
                        // "a,b,c,EXCH,SYM,f" gives "SYM (EXCH)". This is the same form Load builds
                        // from tag fields 7 and 5.
                        string seriesName = symb[4] + " (" + symb[3] + ")";
                        for (int i = 0; i < axChart.SeriesCount; i++)
                        {
                            // Series names replace "." with ":", so the candidate name is changed
                            // the same way before its prefix is compared.
                            if (axChart.get_SeriesName(i).Split('.')[0].Equals(seriesName.Replace(".", ":")))
                            {
                                FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Same Symbol chart series cannot be compared.", "Compare Chart Open", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return false;
                            }
                        }
                        // Appended fields: 13 is the product id (node 0), 14 the period string
                        // (node 1), 15 the exchange (node 3), 16 the market (node 2), 17 the
                        // symbol (node 4) and 18 the product code (node 5). Each compare rebuilds
                        // the tag from fields 0-12, so fields 13-18 are replaced rather than added
                        // to.
                        string[] parms = axChart.Tag.ToString().Split('|');
                        // The first 13 base tag fields (indexes 0-12) are kept and the new
                        // symbol's fields are appended at 13-18. LoadDataBaseFile and
                        // RequestDataBaseFile read those indexes while _ChartCompared is true.
                        string newTag = parms[0] + "|" + parms[1] + "|" + parms[2] + "|" + parms[3] + "|" + parms[4] + "|" + parms[5] + "|" + parms[6] + "|" + parms[7] + "|" + parms[8] + "|" + parms[9] + "|" + parms[10] + "|" + parms[11] + "|" + parms[12] + "|" + symb[0] + "|" + symb[1] + "|" + symb[3] + "|" + symb[2] + "|" + symb[4] + "|" + symb[5];
                        axChart.Tag = newTag;
                        // With Overlap checked, the new series does not share the scale.
                        this._ShareScale = !MySymbolsSearch.OverlapChart.Checked;
                        _ChartCompared = true;
                        LoadDataBaseFile(axChart);
                        LoadChartData(seriesName, axChart);
                        // Titles are rebuilt for the chart registered under this control's name,
                        // once for the global status bar and once for the embedded one.
                        CompareCharting.MakeChartTitles(_CompareCharter.GetChart(axChart.Name), null);
                        CompareCharting.MakeChartTitles(_CompareCharter.GetChart(axChart.Name), _dicStatusbar);
                        Result = true;
                    }
                    hi = null;
                }
            }
            catch
            {
            }
            return Result;
        }

        /// <summary>
        /// Event on search panel closing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void dockPanelSearch_ClosingPanel(object sender, DockPanelCancelEventArgs e)
        {
            // Closing the panel drops the search tree reference and marks the compare as done.
            MySymbolsSearch.tlb = null;
            CompareCharting.MakeChart.CompareDone = true;
        }

        #endregion

        /// <summary>
        /// Loads this chart's bars from the local database into Data and fills _srp so a later
        /// server request can fetch the missing range. The tag fields used depend on
        /// _ChartCompared: the base symbol is read from indexes 0-11, and a compared symbol from
        /// indexes 13-18, which ProcessDoubleClick appends. Returns false only when an exception is
        /// caught and shown. An empty result is not an error.
        /// </summary>
        private bool LoadDataBaseFile(AxStockChartX AxChart)
        {
            // Set only on the last row of a non-empty result, where it becomes RequestedDays.
            long lDays = 0;
            try
            {
                string strChartTag = AxChart.Tag.ToString();
                string[] tagFields = strChartTag.Split('|');

                int lProduct = 0;
                string Market = string.Empty, Exchange = string.Empty, VolDispType = string.Empty, Symbol = string.Empty;
                string ProductCode = string.Empty;
                int eCount = 1;
                long lSize = 0;
                string strPeriod = string.Empty;
                char ePeriod = 'D';
                // Before the first compare, the tag holds only the base symbol. Indexes 2, 3, 4
                // and 10 (count, size, period and volume type) are shared by both branches, so a
                // compared series always uses the base chart's period settings.
                if (!_ChartCompared)
                {
                    // A non-numeric or missing field throws here, before Data is cleared. The
                    // catch then shows the error and returns false.
                    lProduct = int.Parse(tagFields[0]);
                    strPeriod = tagFields[1];
                    eCount = int.Parse(tagFields[2]);
                    lSize = int.Parse(tagFields[3]);
                    ePeriod = char.Parse(tagFields[4]);
                    Market = tagFields[6];
                    Exchange = tagFields[5];
                    VolDispType = tagFields[10];
                    ProductCode = tagFields[11];
                    Symbol = tagFields[7];
                }
                else
                {
                    lProduct = int.Parse(tagFields[13]);
                    strPeriod = tagFields[14];
                    eCount = int.Parse(tagFields[2]);
                    lSize = int.Parse(tagFields[3]);
                    ePeriod = char.Parse(tagFields[4]);
                    Market = tagFields[16];
                    Exchange = tagFields[15];
                    VolDispType = tagFields[10];
                    ProductCode = tagFields[18];
                    Symbol = tagFields[17];
                }

                // Data is shared with DllResponse and UpdateChartData, so it is cleared here to
                // keep bars from an earlier load out of this one.
                Data.Clear();

                System.Collections.ArrayList result = new System.Collections.ArrayList();

                // The database accessor is constructed with the product id from the tag.
                FirebirdDbAccess objdb = new FirebirdDbAccess(lProduct);

                long RequestedDays = 0;
                // GetChartData returns RequestedDays by reference. That day count drives the
                // server range computed on the last row below.
                result = objdb.GetChartData(lProduct, strPeriod, eCount, lSize, ePeriod, Market, Exchange, ProductCode, ref RequestedDays);
                if (result != null && result.Count > 0)
                {
                    for (int i = 0; i < result.Count; i++)
                    {
                        // Each row is comma separated as date, close, open, high, low, followed by
                        // volume columns. The close price is at index 1, ahead of open, and the
                        // volume column is chosen by the display type.
                        string[] barData = result[i].ToString().Split(',');
                        BarData bar;

                        // A date that does not parse gives a jDate of -1 instead of an exception,
                        // and the bar is still added.
                        bar.jDate = GetJDate(barData[0], AxChart);
                        bar.OpenPrice = double.Parse(barData[2]);
                        bar.HighPrice = double.Parse(barData[3]);
                        bar.LowPrice = double.Parse(barData[4]);
                        bar.ClosePrice = double.Parse(barData[1]);
                        bar.Volume = double.Parse(barData[Preferences.GetVolumeDisplayTypeNumber(VolDispType)]);
                        // Volume is stored in thousands to match the "K" postfix. UpdateChartData
                        // multiplies it by 1000 again when it appends the values.
                        bar.Volume = bar.Volume / 1000; //Need to convert in units of thousands
                        Data.Add(bar);

                        if (Preferences.StartUp.WriteLog)
                        {
                            Log4FenbeNor.LogInformation(string.Format("row[{7:0###}] jDate={0} {1}, OpenPrice={2}, HighPrice={3}, LowPrice={4}, ClosePrice={5}, Volume={6}",
                                bar.jDate, barData[0], bar.OpenPrice, bar.HighPrice, bar.LowPrice, bar.ClosePrice, bar.Volume, i));
                        }

                        this._srp.AxChart = AxChart;
                        this._srp.VolDispType = VolDispType;
                        // These fields are rewritten on every row, but only the first and last
                        // rows set the dates. With a single row, that row sets both StartDate and
                        // EndDate and the host range.
                        this._srp.FetchedDataCount = result.Count;
                        if (i == 0)
                        {
                            this._srp.StartDate = DateTime.Parse(barData[0]);
                        }
                        if( i == result.Count-1)
                        {
                            // lDays is the day count from GetChartData less the fetched count, so
                            // RequestedDate lies that many days after EndDate.
                            lDays = RequestedDays - this._srp.FetchedDataCount;
                            this._srp.EndDate = DateTime.Parse(barData[0]);
                            this._srp.RequestedDays = lDays;
                            this._srp.RequestedDate = this._srp.EndDate.AddDays(this._srp.RequestedDays);

                            // The date part is taken by splitting the culture-formatted ToString()
                            // at the first space. This depends on the current culture putting a
                            // space between the date and the time.
                            string[] dEnd = this._srp.EndDate.ToString().Split(' ');
                            string[] dReq = this._srp.RequestedDate.ToString().Split(' ');

                            DateTime StartDate1 = DateTime.Parse(dEnd[0].ToString());
                            // The host range starts the day after the last local bar, so the bar
                            // already stored is not fetched again.
                            this._srp.HostFromDate = StartDate1 .AddDays(1).ToString("yyyyMMdd");
                            this._srp.HostToDate = DateTime.Parse(dReq[0].ToString()).ToString("yyyyMMdd");
                        }
                    }
                    Log4FenbeNor.LogInformation(string.Format("LoadDataBaseFile: END of {0} records << FetchData", result.Count));
                }
                else
                {
                    string Info = "NONE";
                    // The request parameters are rebuilt only when no server request is pending.
                    // Otherwise _srp keeps the values of the request still in progress.
                    if (Commons.ServerRequest.Complete)
                    {
                        this._srp.AxChart = AxChart;
                        this._srp.VolDispType = VolDispType;
                        this._srp.FetchedDataCount = 0;

                        // SystemDate is an integer in yyyyMMdd form. 0 or less means it is unset,
                        // and the local clock is used instead.
                        if (FenbeNor.CacheManager.CacheManager.ApplicationCache.SystemDate > 0)
                        {
                            this._srp.StartDate = DateTime.ParseExact(FenbeNor.CacheManager.CacheManager.ApplicationCache.SystemDate.ToString(), "yyyyMMdd", CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            this._srp.StartDate = System.DateTime.Now;
                        }
                        this._srp.EndDate = this._srp.StartDate;
                        // When nothing was fetched, the full range for the size and period is
                        // requested. HostFromDate then goes back RequestedDays from the end date,
                        // so the host range is (End - RequestedDays) .. End.
                        this._srp.RequestedDays = objdb.GetDaysRange(lSize, ePeriod) - this._srp.FetchedDataCount;
                        this._srp.RequestedDate = this._srp.EndDate.AddDays(this._srp.RequestedDays);

                        string[] dEnd = this._srp.EndDate.ToString().Split(' ');
                        string[] dReq = this._srp.RequestedDate.ToString().Split(' ');

                        DateTime StartDate1 = DateTime.Parse(dEnd[0].ToString());
                        this._srp.HostFromDate = StartDate1.AddDays(this._srp.RequestedDays * -1).ToString("yyyyMMdd");
                        this._srp.HostToDate = DateTime.Parse(dEnd[0].ToString()).ToString("yyyyMMdd");
                        Info = Symbol;
                    }
                    else
                    {
                        Log4FenbeNor.LogInformation("RequestParams UnChanged! " + Commons.ServerRequest.Info + " request is in Progress...");
                    }
                    Log4FenbeNor.LogInformation(string.Format("No D/B records found for symbol={0}. Either Recordset/Table/DataBase is Empty/Absent!", Info));
                }

                //Symbol Maintenance
                AxChart.VolumePostfixLetter = "K";
                AxChart.ChartForeColor = Preferences.Colors.ForeColor;
                AxChart.ChartBackColor = Preferences.Colors.BackColor;
                AxChart.Gridcolor = Preferences.Colors.GridColor;
                return true;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("Exception in LoadDataBaseFile: " + ex.Message + ex.StackTrace);
                FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, ex.Message, "Error: LoadDataBaseFile", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// Converts a date string to the chart's Julian value and returns -1 if it cannot be
        /// parsed. A time of 0 hours is sent as hour 12, so date-only bars map to noon.
        /// </summary>
        public double GetJDate(string szDate, AxStockChartX AxChart)
        {
            // Only the hour is adjusted. Minutes and seconds pass through unchanged.
            int hour, min, secs;
            DateTime dtTmp;
            try
            {
                dtTmp = DateTime.Parse(szDate);
            }
            catch
            {
                return -1;
            }
            hour = dtTmp.Hour;
            min = dtTmp.Minute;
            secs = dtTmp.Second;

            if (hour == 0)
            {
                hour = 12;
            }

            // Example: a date-only string parses to hour 0 and is sent as 12:00:00, and a time of
            // 00:30 is sent as 12:30. The chart's value is turned into text and parsed back with
            // the current culture.
            szDate = AxChart.ToJulianDate(dtTmp.Year, dtTmp.Month, dtTmp.Day, hour, min, secs).ToString();
            return double.Parse(szDate);
        }

        //Reload Chart Data Handling
        private bool InitServerRequest()
        {
            bool Result = false;

            if (this._srp.AxChart != null)
            {
                if (this._srp.RequestedDate != this._srp.EndDate)
                {
                    Control myParentControl = Commons.FindControlParent(this._srp.AxChart);

                    // Only one server request runs at a time, using the shared
                    // Commons.ServerRequest flag. A second reload just tells the user to wait. The
                    // message box is marshalled to the UI thread when needed.
                    if (Commons.ServerRequest.Complete == false)
                    {
                        Log4FenbeNor.LogInformation(Commons.ServerRequest.Info + " >> A request is in Progress...");

                        MethodInvoker messsageBoxShow = new MethodInvoker(() =>
                        {
                            FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Please wait! A request is in Progress...\nTry Reload sometime later.",
                                                                        Commons.ServerRequest.Info,
                                                                        MessageBoxButtons.OK,
                                                                        MessageBoxIcon.Asterisk);
                        });
                        // Invoke runs the message box on the control's UI thread and waits until
                        // it is closed.
                        if (InvokeRequired)
                        {
                            this.Invoke(messsageBoxShow);
                        }
                        else
                        {
                            FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Please wait! A request is in Progress...\nTry Reload sometime later.",
                                                                        Commons.ServerRequest.Info,
                                                                        MessageBoxButtons.OK,
                                                                        MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        this.StartServerRequest();
                    }
                }
                else
                {
                    Log4FenbeNor.LogInformation("InitServerRequest: No data Request >> RequestedDate equals EndDate");
                }
            }
            else
            {
                Log4FenbeNor.LogInformation("ERROR: InitServerRequest >> _srp.AxChart is NULL");
            }
            return Result;
        }

        /// <summary>
        /// Creates a fresh progress panel for each request and sends the range held in _srp.
        /// Returns whether the request was sent.
        /// </summary>
        private bool StartServerRequest()
        {
            bool Result = false;
            if (this._srp.AxChart != null)
            {

                this.MyProgressPanel = new DevExpress.XtraWaitForm.ProgressPanel();
                // FetchedDataCount changes only the log wording: "Partial" when local rows existed
                // and "Full" when none did. The same range fields are sent either way.
                if (this._srp.FetchedDataCount > 0)
                {
                    Log4FenbeNor.LogInformation(string.Format("InitServerRequest: Partial data Request >> AxChart.Name={0}, StartDate={1}, EndDate={2}, FetchedDataCount={3}, RequestedDays={4}, VolDispType={5}, HostFromDate={6}, HostToDate={7}", this._srp.AxChart.Name, this._srp.StartDate, this._srp.EndDate, this._srp.FetchedDataCount, this._srp.RequestedDays, this._srp.VolDispType, this._srp.HostFromDate, this._srp.HostToDate));
                }
                else
                {
                    Log4FenbeNor.LogInformation(string.Format("InitServerRequest: Full data Request >> AxChart.Name={0}, StartDate={1}, EndDate={2}, FetchedDataCount={3}, RequestedDays={4}, VolDispType={5}, HostFromDate={6}, HostToDate={7}", this._srp.AxChart.Name, this._srp.StartDate, this._srp.EndDate, this._srp.FetchedDataCount, this._srp.RequestedDays, this._srp.VolDispType, this._srp.HostFromDate, this._srp.HostToDate));
                }
                Result = this.RequestDataBaseFile(this._srp.AxChart, this._srp.HostFromDate, this._srp.HostToDate);
            }
            else
            {
                Log4FenbeNor.LogInformation("ERROR: StartServerRequest >> _srp.AxChart is NULL");
            }
            return Result;
        }

        /// <summary>
        /// Marks the shared request as busy before sending. DllResponse clears that mark in its
        /// finally block. A send that fails does not reach DllResponse, so the mark is cleared
        /// here on that path.
        /// </summary>
        private bool RequestDataBaseFile(AxStockChartX AxChart, string FromDate, string ToDate)
        {
            // The progress panel is shown before sending. It is hidden either by DllResponse or by
            // the failure branch below.
            Commons.DoProgressPanel(AxChart, MyProgressPanel, true, "", "Loading Historical data ...");
            Log4FenbeNor.LogInformation("Start RequestDataBaseFile...");
            bool blnSent = false;

            Commons.ServerRequest.Complete = false;
            Commons.ServerRequest.Info = "Historical Chart";
            Commons.ServerRequest.Type = "OHLCHIST";
            RequestHandler.ClientCallback ClientCallback = new RequestHandler.ClientCallback(DllResponse);
            string strDLLParams = null;
            string[] tagFields = AxChart.Tag.ToString().Split('|');
            // Tag index 3, the interval count, is URL-encoded here because it goes into a
            // query-style parameter string. The Period mapping below reads index 2 from the same
            // tag.
            tagFields[3] = HttpUtility.UrlEncode(tagFields[3]);
            string Period = null;
            // Codes 1, 2 and 3 map to D, W and M. Any other code leaves Period null, so periodType
            // is sent empty.
            if (tagFields[2].Equals("1"))
            {
                Period = "D";
            }
            else if (tagFields[2].Equals("2"))
            {
                Period = "W";
            }
            else if (tagFields[2].Equals("3"))
            {
                Period = "M";
            }

            // Example: a base tag with exchange EXCH, product P, symbol SYM, field 2 "1", field 3
            // "5" and field 4 "D" gives
            // "reqType=OHLCHIST&exchange=EXCH&product=P&symbol=SYM&periodType=D&intervalCount=5&intervalType=D&startDate=<from>&lastDate=<to>&deviceType=AW".
            // Only field 3 is URL-encoded. The exchange, product and symbol go in as they stand.
            if (!_ChartCompared)
            {
                strDLLParams = "reqType=OHLCHIST" +
                                "&exchange=" + tagFields[5] +
                                "&product=" + tagFields[11] +
                                "&symbol=" + tagFields[7] +
                                "&periodType=" + Period +
                                "&intervalCount=" + tagFields[3] +
                                "&intervalType=" + tagFields[4] +
                                "&startDate=" + FromDate +
                                "&lastDate=" + ToDate +
                                "&deviceType=AW";
            }
            else
            {
                strDLLParams = "reqType=OHLCHIST" +
                                "&exchange=" + tagFields[15] +
                                "&product=" + tagFields[18] +
                                "&symbol=" + tagFields[17] +
                                "&periodType=" + Period +
                                "&intervalCount=" + tagFields[3] +
                                "&intervalType=" + tagFields[4] +
                                "&startDate=" + FromDate +
                                "&lastDate=" + ToDate +
                                "&deviceType=AW";
            }

            // blnSent reports only whether the request was handed over. The bars arrive later
            // through DllResponse.
            blnSent = RequestHandler.MTASRequest(strDLLParams, "OHLCHIST", ClientCallback, "");
            if (blnSent)
            {
                Log4FenbeNor.LogInformation("Sent web-params to MTASHandler.RequestHandler: " + strDLLParams);
            }
            else
            {
                MethodInvoker messsageBoxShow = new MethodInvoker(delegate()
                {
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Error in sending request to server! Please retry with valid connection.",
                                                                        "RequestDataBaseFile: " + tagFields[7] + " (" + tagFields[5] + ")",
                                                                        MessageBoxButtons.OK,
                                                                        MessageBoxIcon.Asterisk);
                });
                // The box is shown through the chart's own thread when the caller is on another
                // thread, and Invoke waits until it is closed.
                if (AxChart.InvokeRequired)
                {
                    AxChart.Invoke(messsageBoxShow);
                }
                else
                {
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Error in sending request to server! Please retry with valid connection.",
                                                                        "RequestDataBaseFile: " + tagFields[7] + " (" + tagFields[5] + ")",
                                                                        MessageBoxButtons.OK,
                                                                        MessageBoxIcon.Asterisk);
                }
                Log4FenbeNor.LogInformation("Error in sending web-params to MTASHandler.RequestHandler." + strDLLParams);
                Commons.ServerRequest.Complete = true;
                Commons.ServerRequest.Info = null;
                Commons.ServerRequest.Type = null;
                Commons.DoProgressPanel(AxChart, MyProgressPanel, false, "", "");
            }
            return blnSent;

        }

        /// <summary>
        /// Callback for the OHLCHIST request. In its finally block it always releases the shared
        /// request state and hides the progress panel, even when parsing throws, so later reloads
        /// are not blocked.
        /// </summary>
        private void DllResponse(Object Datas, short Len, string ReqType, bool Valid, int DataType)
        {
            try
            {
                // LoadChartData has already appended the local bars, and Data still holds them, so
                // it is cleared first to keep them from being appended a second time.
                Data.Clear();
                // Only a valid common response is parsed. Any other response passes its DataType
                // to GetBinaryErrDesc as the error code.
                if (DataType == (int)ResponseTypes.CommonResponse && Valid)
                {
                    System.Collections.ArrayList resultRE = (System.Collections.ArrayList)Datas;
                    if (ReqType.ToLower() == "OHLCHIST".ToLower())
                    {
                        // The loop stops before the last element (Count - 1), so the final entry
                        // of the response is never parsed as a bar.
                        for (int i = 0; i < resultRE.Count - 1; i++)
                        {
                            string[] barData = resultRE[i].ToString().Split(',');
                            BarData bar;
                            // Host rows are laid out as yyyyMMdd, open, high, low, close, volume.
                            // This order differs from the local database rows, where close comes
                            // first.
                            DateTime OHLCDate = DateTime.ParseExact(barData[0].ToString(), "yyyyMMdd", CultureInfo.InvariantCulture);
                            // The parsed date is formatted with the current culture and parsed
                            // again by GetJDate. Because host dates carry no time, each bar maps
                            // to noon.
                            bar.jDate = GetJDate(OHLCDate.ToString(), this._srp.AxChart);
                            bar.OpenPrice = double.Parse(barData[1]);
                            // _hostFactor is 1.0, so this division leaves the price unchanged. It
                            // is kept as the single place to scale host prices.
                            bar.OpenPrice = (bar.OpenPrice / _hostFactor);
                            bar.HighPrice = double.Parse(barData[2]);
                            bar.HighPrice = (bar.HighPrice / _hostFactor);
                            bar.LowPrice = double.Parse(barData[3]);
                            bar.LowPrice = (bar.LowPrice / _hostFactor);
                            bar.ClosePrice = double.Parse(barData[4]);
                            bar.ClosePrice = (bar.ClosePrice / _hostFactor);
                            // The volume column index is chosen from the display type stored in
                            // _srp, the same choice LoadDataBaseFile made for database rows.
                            bar.Volume = double.Parse(barData[Preferences.GetVolumeDisplayTypeNumber(this._srp.VolDispType)]);
                            bar.Volume = (bar.Volume / _hostFactor);
                            bar.Volume = bar.Volume / 1000;//Need to convert in units of thousands
                            Data.Add(bar);

                            if (Preferences.StartUp.WriteLog)
                            {
                                Log4FenbeNor.LogInformation(string.Format(">>> row[{7:0###}] jDate={0} {1}, OpenPrice={2}, HighPrice={3}, LowPrice={4}, ClosePrice={5}, Volume={6}", bar.jDate, OHLCDate.ToString(), bar.OpenPrice, bar.HighPrice, bar.LowPrice, bar.ClosePrice, bar.Volume, i));
                            }
                        }
                        Log4FenbeNor.LogInformation(string.Format("DllResponse: END of {0} records << FetchData", resultRE.Count));
                        // The bars are appended first, and then an empty result is reported as
                        // error code 1001. Data is cleared afterwards so a later load starts
                        // empty.
                        UpdateChartData(this._srp.AxChart, this._srp.VolDispType);
                        if (Data.Count == 0)
                        {
                            Commons.GetBinaryErrDesc(this._srp.AxChart, 1001, "Historical Chart", "");
                        }
                        Data.Clear();
                    }
                }
                else
                {
                    Commons.GetBinaryErrDesc(this._srp.AxChart, DataType, "Historical Chart", "");
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                Commons.ServerRequest.Complete = true;
                Commons.ServerRequest.Info = null;
                Commons.ServerRequest.Type = null;
                Commons.DoProgressPanel(this._srp.AxChart, this.MyProgressPanel, false, "", "");
            }
        }
        /// <summary>
        /// Adds the series of one symbol, named seriesName with '.' made ':' (so a name splits on
        /// '.' only before its price part), and plots the bars LoadDataBaseFile read into Data; the
        /// bars the database lacks are then asked of the server. The first symbol builds the chart:
        /// its price series on the price panel and its volume series on a panel of its own. A
        /// compared symbol's price series go on the price panel when they share its scale, else on
        /// a panel of their own, and its volume series beside the first one's. The series type is
        /// the Tag's (field 8), the price series those of Preferences.ChartParams.PriceLine, as
        /// UpdateChartData appends them.
        /// </summary>
        private void LoadChartData(string seriesName, AxStockChartX AxChart)
        {
            string[] parms = AxChart.Tag.ToString().Split('|');
            // Example: tag field 10 "Volume" gives ".volume". UpdateChartData builds the same
            // suffix from the same field when it appends volume.
            string VolDispType = "." + parms[10].ToLower();
            // Enum.Parse throws if field 8 does not name a SeriesType member. The exception is not
            // caught here, so it reaches Load or the catch in ProcessDoubleClick.
            SeriesType seriesType = (SeriesType)Enum.Parse(typeof(SeriesType), parms[8]);
            string name = seriesName.Replace(".", ":");
            int pricePanel = 0, volumePanel;
            if (!_ChartCompared)
            {
                // The base load starts from an empty chart. Panel 0 holds the prices, and the new
                // panel holds the volume.
                AxChart.RemoveAllSeries();
                volumePanel = AxChart.AddChartPanel();
            }
            else
            {
                // The base symbol's volume panel is found by rebuilding its series name from tag
                // fields 7 and 5. For example, "SYM.A (EXCH)" with ".volume" becomes "SYM:A
                // (EXCH).volume".
                volumePanel = AxChart.GetPanelBySeriesName((parms[7] + " (" + parms[5] + ")").Replace(".", ":") + VolDispType);
                if (!_ShareScale)
                    pricePanel = AxChart.AddChartPanel();
            }
            AxChart.Symbol = name;
            string[] priceSeries = { ".open", ".high", ".low", ".close" };
            int type = Preferences.ChartParams.PriceLine;
            for (int i = 0; i < priceSeries.Length; i++)
            {
                // Example: PriceLine 4 adds only ".close" (i = 3), while 0 or 5 adds all four
                // price series. UpdateChartData appends the same selection.
                if (type < 1 || type > 4 || type == i + 1)
                    AxChart.AddSeries(name + priceSeries[i], seriesType, pricePanel);
            }
            AxChart.AddSeries(name + VolDispType, SeriesType.stVolumeChart, volumePanel);

            UpdateChartData(AxChart, parms[10]);
            // The server request starts only after the local bars are plotted, so the host range
            // continues from them.
            InitServerRequest();
        }

        /// <summary>
        /// Appends every bar in Data to the chart's current Symbol series.
        /// Preferences.ChartParams.PriceLine values 1-4 append only open, high, low or close. Any
        /// other value appends all four. Volume is always appended, scaled back from thousands.
        /// </summary>
        public void UpdateChartData(AxStockChartX AxChart, string strVolDispType)
        {
            int i = 0;
            BarData bar;
            int type = Preferences.ChartParams.PriceLine;

            // The symbol name already has '.' replaced by ':', so the suffixes added below hold
            // the only dots in each series name.
            string k = AxChart.Symbol;

            for (i = 0; i < Data.Count; i++)
            {
                bar = (BarData)Data[i];
                if (type == 1)
                {
                    AxChart.AppendValue(k + ".open", bar.jDate, bar.OpenPrice);
                }
                else if (type == 2)
                {
                    AxChart.AppendValue(k + ".high", bar.jDate, bar.HighPrice);
                }
                else if (type == 3)
                {
                    AxChart.AppendValue(k + ".low", bar.jDate, bar.LowPrice);
                }
                else if (type == 4)
                {
                    AxChart.AppendValue(k + ".close", bar.jDate, bar.ClosePrice);
                }
                else
                {
                    AxChart.AppendValue(k + ".open", bar.jDate, bar.OpenPrice);
                    AxChart.AppendValue(k + ".high", bar.jDate, bar.HighPrice);
                    AxChart.AppendValue(k + ".low", bar.jDate, bar.LowPrice);
                    AxChart.AppendValue(k + ".close", bar.jDate, bar.ClosePrice);
                }
                // The volume series name is the lowercase display type, for example
                // "<symbol>.volume" when VolDispType is "Volume".
                AxChart.AppendValue(k + "." + strVolDispType.ToLower(), bar.jDate, bar.Volume * 1000);
            }
            // With 250 bars in Data this becomes 251. With an empty Data it becomes 1.
            currentBar = Data.Count + 1;
            // Moves the view so the last visible record is the configured maximum before
            // redrawing.
            AxChart.LastVisibleRecord = Preferences.Metrics.VisibleRecordsMax;
            AxChart.Update();
        }

        #region IPersistenWidget

        /// <summary>
        /// Layout name does not need to be unique. A layout with the same name should be stored into the same file.
        /// </summary>
        public string WorkspaceName
        {
            get;
            set;
        }
        /// <summary>
        /// Call before modifying a widget before loading a layout
        /// </summary>
        public void InitializeControl()
        {
        }

        /// <summary>
        /// This method will contain specific code on how to set specific values of dependant or other controls
        /// NOTE: Below are standard values
        /// "ACTIONID"      - identifies an external action to be perfomed from an event
        /// "WIDGETCLASSID" - this is a glue type control responsive to the action id
        /// "NDI"           - used to fetch saved layout
        /// "AUTOLOAD"      - equals "yes" for layout definitions otherwise equals "no"
        /// Implement the method but leave it empty if a particular widget does not meed to perform any specific actions.
        /// </summary>
        /// <param name="FileName">Name of a saved layout</param>
        /// <param name="Values"></param>
        public void LoadInternalLayout(string FileName, params object[] Values)
        {

        }

        public void LoadInternalLayout(string FileName)
        {

        }

        public void ResetData()
        {
           
        }

        public void RestoreIDefaultGridLayout()
        {

        }

        public void SaveIGridLayout()
        {

        }

        /// <summary>
        /// This method will contain specific code for widget to save its layouts
        /// NOTE: Below are standard values
        /// "ACTIONID"      - identifies an external action to be perfomed from an event
        /// "WIDGETCLASSID" - this is a glue type control responsive to the action id
        /// "NDI"           - used to fetch saved layout
        /// "AUTOLOAD"      - equals to "yes" for a layout otherwise equals "no"
        /// Implement the method but leave it empty if a particular widget does not meed to perform any specific actions.
        /// </summary>
        /// <param name="Values"></param>
        public string SaveInternalLayout(params object[] Values)
        {
            // This overload returns null and leaves the charter alone. Only the parameterless
            // overload unregisters the chart.
            return null;
        }

        public string SaveInternalLayout()
        {
            // Saving the layout unregisters this chart from the charter and resets the shared
            // compare state, so it acts as the teardown step.
            _CompareCharter.RemoveChart(this.Name);
            _ShareScale = true;//reset sharing
            CompareCharting.MakeChart.CompareDone = true;//indicate chart is ready
            return null;
        }

        /// <summary>
        /// By default this value is "true".  When set to "false", this precludes a user
        /// from saving layout independently of the application and distributes a layout
        /// internally.
        /// </summary>
        public bool ShowGridLayoutContextMenu
        {
            // The property always returns false.
            get { return false; }
        }

        /// <summary>
        /// Every widget will have its own type that will be consistent regardless of multiple instances
        /// Currency conversion converts prices from one type to another
        /// Web search launches an internet search from a given context
        /// Web browsing changes the context of a page to the one specified in an event
        /// Transaction web widgets perform specific tasks with regards to placing orders
        /// Currency converter has specific type. More to come...
        /// </summary>
        public string WidgetClassName
        {
            // The same class name is returned for every instance.
            get { return "MTAS_COMPARECHART"; }
        }

        /// <summary>
        /// Underlying symbol value of the control
        /// </summary>
        public string WidgetClassUSymbol
        {
            get
            {
                // The underlying symbol is the chart's name, which was set from the charter in
                // Load. Reading it before Load throws, because _AxChart is still null.
                return _AxChart.Name;
             }
        }
        public string UIMode
        {
            get { return _uiMode; }
            set { _uiMode = value; }
        }
        private string _uiMode;

        public string SyncLink
        {
            get { return _syncLink; }
            set { _syncLink = value; }
        }
        private string _syncLink;
        #endregion
        #endregion
    }
}
