/*
 * Charts daily open, high, low and close history for one stock or index at a time in a StockChartX
 * ActiveX chart, with one tab per instrument whose Tag starts with the instrument key before a
 * '|'. Choosing an instrument through a picker, SubscribeIndexData or cmdRefresh_Click shows a
 * wait form, clears the chart and _Data, and sends an OHLCHIST or OHLCIDXH request through
 * RequestHandler.MTASRequest. The reply callback parses comma-separated rows into BarData values
 * in _Data. It then calls InitGraph or InitIndex on the UI thread, which rebuild the chart through
 * MakeChart, refresh the legend through ShowInfo and close the wait form. When a request cannot be
 * sent, the caller draws at once from whatever _Data holds and re-enables the inputs itself.
 * Shared state such as _insItem, _Data, MyChartType and the script and index mode flags ties these
 * steps together, and replies may arrive off the UI thread, so chart and tab work is marshalled
 * with Invoke or BeginInvoke.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Xml.Serialization;


using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.DataLayer;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.StockMasters;
using FenbeNor.Utilities;
using FenbeNor.UIFocusHelper;
using FenbeNor.BaseUI.Common;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraSplashScreen;

namespace FenbeNor.BaseUI.Query
{
    public partial class HistoricalGraph : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        #region Local Constants

        const int _DIFF = 1;
        /// <summary>
        /// Caps the number of tabs. MyScriptSearch_EditValueChanged refuses a new tab once 100
        /// pages exist, and InstrumentScriptSelctionCompleted refuses a batch that would pass 100.
        /// cmdScriptSelect_Click also adds this value, in pixels, to the selection dialog's width,
        /// so changing the constant changes all three.
        /// </summary>
        const int MAX_CHARTS = 100;
        /// <summary>
        /// Delegate that ShowInfo uses to re-invoke itself through Control.Invoke when it is
        /// reached from a non-UI thread.
        /// </summary>
        private delegate void DoShowInfo();

        /// <summary>
        /// Delegate that DoUpdateLegendValue uses to marshal UpdateLegendBox onto the UI thread.
        /// </summary>
        private delegate void UpdateLegendValue();

        #endregion

        /// <summary>
        /// Chart layout chosen by the last MakeChart call. The paint handler and SetScale read it
        /// and skip their Y-scale padding for the two scrip-plus-index layouts.
        /// </summary>
        FenbeNor.ObjectFactory.ChartType MyChartType;
        /// <summary>
        /// Instrument last drawn by InitGraph. While it is non-null, ShowInfo appends its
        /// ExDestination to the legend text and SetScale uses its TickSize for the axis margin.
        /// </summary>
        private InstrumentMaster ObjSymbolSelected;

        #region Private Variables

        /// <summary>
        /// Mode flags for the scrip and index views. InitGraph and SetScript turn script on and
        /// index off. InitIndex, and the constructor when the index picker is shown, turn index on.
        /// UpdateTabSelection and GetParentCaption branch on the index flag, and InitIndex reads
        /// the script flag to decide whether the volume panel is dropped.
        /// </summary>
        private bool IsScriptChartSubscribed;
        private bool IsIndexChartSubscribed;
        /// <summary>
        /// Key of the scrip last chosen in the picker. It becomes the key of a newly added tab and,
        /// when the strip has no Tag, the first Tag field of a replaced placeholder.
        /// </summary>
        private string _UniqueSymbol;
        private string _caption;
        /// <summary>
        /// Fresh number taken from UtilitiesBase.GetUniqueNumber on each InitIndex call. It serves
        /// as the first Tag field of a replaced placeholder page when the strip has no Tag of its
        /// own. UpdateTabForIndex reuses whatever value the last InitIndex stored.
        /// </summary>
        private string _UniqueIndex;
        /// <summary>
        /// Index key read from the index picker's EditValue by InitIndex and UpdateTabForIndex. It
        /// is the key given to new index tabs and the value matched against the first Tag field of
        /// existing ones.
        /// </summary>
        private string _index;
        /// <summary>
        /// Y-axis padding and series range used by SetScale. SetScale assigns all four before it
        /// reads them, so these starting values are replaced on its first run.
        /// </summary>
        private double dblTopMargin = 5;
        private double dblBottomMargin = 5;
        private double dblTempMax;
        private double dblTempMin = 10;
        /// <summary>
        /// Bars for the current instrument, held as boxed BarData values. Each request method
        /// clears it before sending, each reader clears and refills it, MakeChart hands it to
        /// CreateAxChart, and ReadHistoryData checks only whether it holds anything.
        /// </summary>
        private ArrayList _Data = new ArrayList();
        /// <summary>
        /// Name of the series removed by the delete-series menu item. It starts empty.
        /// </summary>
        private string m_name = "";
        /// <summary>
        /// Drag-panning state. The button-down handler sets both flags. The first mouse move after
        /// that records the press position and clears the capture flag, and the button-up handler
        /// clears both.
        /// </summary>
        private bool blnLeftButtonDownCapture;
        private bool blnLeftButtonDown;
        /// <summary>
        /// Pointer position recorded at the start of a drag. Only the x value is compared when the
        /// pan direction is decided.
        /// </summary>
        private int intPanXpos;
        private int intPanYpos;
        private bool blnShowLineMarker;
        /// <summary>
        /// Record index under the pointer, taken from each chart mouse-move event, or -1 when
        /// reading it fails.
        /// </summary>
        private int intRecordIndex;
        /// <summary>
        /// Text that ShowInfo copies into the status label on every call.
        /// </summary>
        private string chartStatus;
        /// <summary>
        /// Points-visible setting. It is 20 unless the shared graph config overrides it, and the
        /// constructor turns drag-panning on only when it is above zero.
        /// </summary>
        private int intPointsVisible = 20;
        /// <summary>
        /// Chooses between the volume and line layouts in MakeChart, and decides in ShowInfo
        /// whether the scrip legend gets the bar suffix.
        /// </summary>
        private bool blnShowVolumePanel = true;
        /// <summary>
        /// The constructor copies these display flags from the shared graph config when one is
        /// loaded; otherwise the initial values here apply.
        /// </summary>
        private bool blnShowSeriesPointLabels;
        private bool blnResolveLabelOverlappingMode = true;
        private bool blnResolveAxisOverlappingMode = true;
        private int intOverlappingMinIndent = 10;
        private bool blnShowGridLines = true;
        private bool blnShowGridLinesMinor = true;
        private bool blnShowLegend = true;
        private bool blnLogging;
        private bool blnAutoPanChart = true;
        private bool blnShowTimeWithDate;
        private bool _ChartScrollOnDrag;
        /// <summary>
        /// Set from the instrument's IsCurrency by InitGraph and SetScript. SetScale uses it to
        /// choose a margin of 0.0025 instead of the tick-based one.
        /// </summary>
        private bool _IsCurrency = false;
        /// <summary>
        /// Copy of the constructor's ShowScrips argument. It decides whether refresh sends a stock
        /// or an index request, which widget class name is reported, whether the instrument-add
        /// button is shown, and whether unknown keys still get a tab when a saved list is restored.
        /// </summary>
        private bool _isStockGraph = false;
        /// <summary>
        /// Built from MAX_CHARTS, so the message follows the limit if the constant changes.
        /// </summary>
        private string MAX_CHART_MSG = "You have exceeded maximum Charts allowed (" + MAX_CHARTS.ToString() + ")";
        /// <summary>
        /// Caption prefixes. The price title also heads the tab-limit message, and both titles
        /// begin the host caption built by UpdateTabSelection and GetParentCaption.
        /// </summary>
        private string MAX_CHART_MSG_TITLE = "Historical Price Graph";
        private string MAX_IDX_CHART_MSG_TITLE = "Historical Index Graph";
        System.Random random = new System.Random();
        /// <summary>
        /// Series type last chosen with the line or bar menu items. ShowInfo reads it to write Line
        /// or Bar into the legend.
        /// </summary>
        STOCKCHARTXLib.SeriesType _userChartType = STOCKCHARTXLib.SeriesType.stLineChart;
        /// <summary>
        /// Instrument currently shown. The scrip picker handler sets it. UpdateTabSelection
        /// replaces it when the selected tab's key is found in the instrument cache and keeps the
        /// previous value otherwise. Refresh, the stock reply callback and GetParentCaption read
        /// it.
        /// </summary>
        private InstrumentMaster _insItem = null;
        private int _zoomRange = 10;
        /// <summary>
        /// Wait-form manager created by ShowProcessSpashForm. Keeping it here lets
        /// CloaseProcessSpashForm find and close the form opened for the current request.
        /// </summary>
        TxSplashScreenManager _processSplashForm = null;
        /// <summary>
        /// Backing values for UIMode and SyncLink, stored and returned as set.
        /// </summary>
        private string _uiMode;
        private string _syncLink;
        /// <summary>
        /// Chart colours applied in StockGraph_Load, where foreground, background and grid are
        /// copied to AxChart. The property setters only store the value, so a change made after
        /// load does not reach the chart unless it is copied again.
        /// </summary>
        private Color _foreColor = ColorTranslator.FromHtml("White");
        public Color _ForeColor
        {
            get
            {
                return _foreColor;
            }
            set { _foreColor = value; }
        }
        private Color _backColor = ColorTranslator.FromHtml("Black");
        public Color _BackColor
        {
            get
            {
                return _backColor;
            }
            set { _backColor = value; }
        }
        private Color _gridColor = ColorTranslator.FromHtml("Gainsboro");
        public Color _GridColor
        {
            get
            {
                return _gridColor;
            }
            set { _gridColor = value; }
        }
        /// <summary>
        /// Further colour, layout and candle settings exposed as get/set properties. Each setter
        /// only stores the value; nothing in these accessors redraws the chart.
        /// </summary>
        private Color _barColor = ColorTranslator.FromHtml("CornflowerBlue");
        public Color _BarColor
        {
            get
            {
                return _barColor;
            }
            set { _barColor = value; }
        }
        private Color _upColor = ColorTranslator.FromHtml("#80FF80");
        public Color _UpColor
        {
            get
            {
                return _upColor;
            }
            set { _upColor = value; }
        }
        private Color _downColor = ColorTranslator.FromHtml("#FF0000");
        public Color _DownColor
        {
            get
            {
                return _downColor;
            }
            set { _downColor = value; }
        }
        private Color _seriesColor = ColorTranslator.FromHtml("White");
        public Color _SeriesColor
        {
            get
            {
                return _seriesColor;
            }
            set { _seriesColor = value; }
        }
        private Color _openColor = ColorTranslator.FromHtml("OrangeRed");
        public Color _OpenColor
        {
            get
            {
                return _openColor;
            }
            set { _openColor = value; }
        }
        private Color _closeColor = ColorTranslator.FromHtml("Lime");
        public Color _CloseColor
        {
            get
            {
                return _closeColor;
            }
            set { _closeColor = value; }
        }
        private Color _highColor = ColorTranslator.FromHtml("DarkKhaki");
        public Color _HighColor
        {
            get
            {
                return _highColor;
            }
            set { _highColor = value; }
        }
        private Color _lowColor = ColorTranslator.FromHtml("DodgerBlue");
        public Color _LowColor
        {
            get
            {
                return _lowColor;
            }
            set { _lowColor = value; }
        }
        private bool _showXgrid = true;
        public bool _ShowXgrid
        {
            get
            {
                return _showXgrid;
            }
            set { _showXgrid = value; }
        }
        private bool _showYgrid = true;
        public bool _ShowYgrid
        {
            get
            {
                return _showYgrid;
            }
            set { _showYgrid = value; }
        }
        private bool _showPanelSeparators = true;
        public bool _ShowPanelSeparators
        {
            get
            {
                return _showPanelSeparators;
            }
            set { _showPanelSeparators = value; }
        }
        private bool _showPanelBorders = false;
        public bool _ShowPanelBorders
        {
            get
            {
                return _showPanelBorders;
            }
            set { _showPanelBorders = value; }
        }
        private bool _displayTiles = true;
        public bool _DisplayTiles
        {
            get
            {
                return _displayTiles;
            }
            set { _displayTiles = value; }
        }
        private bool _displayLeftClickBox = true;
        public bool _DisplayLeftClickBox
        {
            get
            {
                return _displayLeftClickBox;
            }
            set { _displayLeftClickBox = value; }
        }
        /// <summary>
        /// Turns drag-panning on or off in the chart mouse-move handler. The constructor sets it
        /// from the points-visible setting, and callers can change it later.
        /// </summary>
        public bool ChartScrollOnDrag
        {
            get { return _ChartScrollOnDrag; }
            set { _ChartScrollOnDrag = value; }
        }
        private int _barWidth = 5;
        public int _BarWidth
        {
            get
            {
                return _barWidth;
            }
            set { _barWidth = value; }
        }
        private int _seriesWeight = 1;
        public int _SeriesWeight
        {
            get
            {
                return _seriesWeight;
            }
            set { _seriesWeight = value; }
        }
        private int _scaleDecimals = 2;
        public int _ScaleDecimals
        {
            get
            {
                return _scaleDecimals;
            }
            set { _scaleDecimals = value; }
        }
        private int _rightDrawingSpace = 10;
        public int _RightDrawingSpace
        {
            get
            {
                return _rightDrawingSpace;
            }
            set { _rightDrawingSpace = value; }
        }
        private int _seriesPanelHeightRatio = 80;
        public int _SeriesPanelHeightRatio
        {
            get
            {
                return _seriesPanelHeightRatio;
            }
            set { _seriesPanelHeightRatio = value; }
        }
        private int _visibleRecordsMax = 30;
        public int _VisibleRecordsMax
        {
            get
            {
                return _visibleRecordsMax;
            }
            set { _visibleRecordsMax = value; }
        }
        private int _maxDisplayRecords = 75;
        public int _MaxDisplayRecords
        {
            get
            {
                return _maxDisplayRecords;
            }
            set { _maxDisplayRecords = value; }
        }
        private int _visibleRecordsMin = 10;
        public int _VisibleRecordsMin
        {
            get
            {
                return _visibleRecordsMin;
            }
            set { _visibleRecordsMin = value; }
        }
        private int _candleWickWidth = 1;
        public int _CandleWickWidth
        {
            get
            {
                return _candleWickWidth;
            }
            set { _candleWickWidth = value; }
        }
        private string _scaleType = "Linear";
        public string _ScaleType
        {
            get
            {
                return _scaleType;
            }
            set { _scaleType = value; }
        }
        private string _scaleAlignment = "Left";
        public string _ScaleAlignment
        {
            get
            {
                return _scaleAlignment;
            }
            set { _scaleAlignment = value; }
        }
        private bool _showThreeDCandle = true;
        public bool _ShowThreeDCandle
        {
            get
            {
                return _showThreeDCandle;
            }
            set { _showThreeDCandle = value; }
        }
        private bool _showWideCandle = false;
        public bool _ShowWideCandle
        {
            get
            {
                return _showWideCandle;
            }
            set { _showWideCandle = value; }
        }
        private bool _showDravasBoxes = false;
        public bool _ShowDravasBoxes
        {
            get
            {
                return _showDravasBoxes;
            }
            set { _showDravasBoxes = value; }
        }
        private bool _showRecordsOnXlables = false;
        public bool _ShowRecordsOnXlables
        {
            get
            {
                return _showRecordsOnXlables;
            }
            set { _showRecordsOnXlables = value; }
        }
        private bool _showRealTime = false;
        public bool _ShowRealTime
        {
            get
            {
                return _showRealTime;
            }
            set { _showRealTime = value; }
        }
        private bool _showTimePrecision = false;
        public bool _ShowTimePrecision
        {
            get
            {
                return _showTimePrecision;
            }
            set { _showTimePrecision = value; }
        }
        /// <summary>
        /// Gates the whole paint handler. When it is false, paint applies neither the last-tick
        /// marker nor the fixed Y-scale padding.
        /// </summary>
        private bool _showRealTimeLabel = true;
        public bool _ShowRealTimeLabel
        {
            get
            {
                return _showRealTimeLabel;
            }
            set { _showRealTimeLabel = value; }
        }

        #endregion

        #region Constructor / Destructor

        /// <summary>
        /// Builds the control, loads display settings, binds both pickers and wires events.
        /// ShowScrips false hides the scrip picker and makes this an index graph. ShowIndexs false
        /// hides the index picker and skips loading the default index.
        /// </summary>
        public HistoricalGraph(bool ShowScrips = true, bool ShowIndexs = true)
        {
            // The designer controls are created here. Every statement below touches them, so this
            // call has to come first.
            InitializeComponent();

            // The default range is the last two days up to now.
            dtFromDate.DateTime = DateTime.Now.AddDays(-2);
            dtToDate.DateTime = DateTime.Now;

            // Display options come from the shared graph config when one is loaded. Otherwise the
            // field initialisers above stay in effect.
            if (CacheManager.CacheManager.PriceGraphConfig != null)
            {
                this.intPointsVisible = CacheManager.CacheManager.PriceGraphConfig.PointsVisible;
                this.blnShowVolumePanel = CacheManager.CacheManager.PriceGraphConfig.ShowVolumePanel;
                this.blnShowLineMarker = CacheManager.CacheManager.PriceGraphConfig.ShowLineMarker;
                this.blnShowSeriesPointLabels = CacheManager.CacheManager.PriceGraphConfig.ShowSeriesPointLabels;
                this.blnResolveLabelOverlappingMode = CacheManager.CacheManager.PriceGraphConfig.ResolveLabelOverlappingMode;
                this.blnResolveAxisOverlappingMode = CacheManager.CacheManager.PriceGraphConfig.ResolveAxisOverlappingMode;
                this.intOverlappingMinIndent = CacheManager.CacheManager.PriceGraphConfig.OverlappingMinIndent;
                this.blnShowGridLines = CacheManager.CacheManager.PriceGraphConfig.ShowGridLines;
                this.blnShowGridLinesMinor = CacheManager.CacheManager.PriceGraphConfig.ShowGridLinesMinor;
                this.blnShowLegend = CacheManager.CacheManager.PriceGraphConfig.ShowLegend;
                this.blnLogging = CacheManager.CacheManager.PriceGraphConfig.Logging;
                this.blnAutoPanChart = CacheManager.CacheManager.PriceGraphConfig.AutoPanChart;
                this.blnShowTimeWithDate = CacheManager.CacheManager.PriceGraphConfig.ShowTimeWithDate;
            }

            // Drag-panning is enabled only when the configured points-visible count is positive.
            if (intPointsVisible <= 0)
            {
                ChartScrollOnDrag = false;
            }
            else
            {
                ChartScrollOnDrag = true;
            }

            //Bind & Initialize Script Search
            MyScriptSearch.BindControl(true, AppConstants.SCRIPTCOMBODEFAULTBOARDTYPE, "NR");
            MyIndexSearch.BindControl();
            // Hiding the scrip picker also hides the spacer beside it. The instrument-add button
            // is hidden below through _isStockGraph.
            if (ShowScrips == false)
            {
                lciScrip.Visibility = LayoutVisibility.Never;
                laySpace.Visibility = LayoutVisibility.Never;
            }
            if (ShowIndexs == false)
            {
                lciIndex.Visibility = LayoutVisibility.Never;
            }
            _isStockGraph = ShowScrips;

            // Detaching first keeps the handler from being attached twice.
            cmdScriptSelect.Click -= new EventHandler(cmdScriptSelect_Click);
            cmdScriptSelect.Click += new EventHandler(cmdScriptSelect_Click);

            if (!_isStockGraph)
                this.layScriptSelect.Visibility = LayoutVisibility.Never;

            // The legend and status rows start hidden. ShowInfo sets the legend row to Always when
            // it first runs.
            this.lciLegend.Visibility = LayoutVisibility.Never;
            this.lciStatus.Visibility = LayoutVisibility.Never;

            // These two handlers turn a picker change into a data request and tab update. The
            // change can come from the user or from code that assigns EditValue.
            MyScriptSearch.EditValueChanged += new EventHandler(MyScriptSearch_EditValueChanged);
            MyIndexSearch.EditValueChanged += new EventHandler(MyIndexSearch_EditValueChanged);

            // A tab selection runs UpdateTabSelection, and the close button on a tab header goes
            // through ProcessRemoveTab.
            this.tabStripStockGraph.SelectedPageChanged -= new DevExpress.XtraTab.TabPageChangedEventHandler(tabStripStockGraph_SelectedPageChanged);
            this.tabStripStockGraph.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(tabStripStockGraph_SelectedPageChanged);
            this.tabStripStockGraph.CloseButtonClick -= new EventHandler(tabStripStockGraph_CloseButtonClick);
            this.tabStripStockGraph.CloseButtonClick += new EventHandler(tabStripStockGraph_CloseButtonClick);
            cmdRemoveAll.Click -= new System.EventHandler(this.cmdRemoveAll_Click);
            cmdRemoveAll.Click += new System.EventHandler(this.cmdRemoveAll_Click);
            // Close buttons show on the active tab header and on a header under the mouse.
            tabStripStockGraph.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InActiveTabPageHeaderAndOnMouseHover;

            // Setting IndexOne here raises MyIndexSearch_EditValueChanged, which was attached
            // above. The handler therefore has to be attached before this point for the default
            // index to load.
            if (ShowIndexs)
            {
                // The index flag is set whenever the index picker is shown, including on a price
                // graph. UpdateTabSelection therefore treats the view as an index view until
                // InitGraph or SetScript switches to script mode.
                IsIndexChartSubscribed = true;
                if (CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexOne != null)
                {
                    this.MyIndexSearch.EditValue = CacheManager.CacheManager.ApplicationSettings.IndexSettings.IndexOne;
                }
            }
            this.cmdScriptSelect.Image = CacheManager.CacheManager.GridImageResource.GetImage("Add_Script");
            // Remove-all starts enabled only if more than one page exists at this point.
            EnableDisableRemoveAllButton();
        }

        #endregion

        #region Events

        /// <summary>
        /// Removes every page except the selected one after a Yes/No prompt whose default button is
        /// No. A No answer or a logged exception leaves the remaining pages as they are.
        /// </summary>
        private void cmdRemoveAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (CacheManager.CacheManager.CustomMessageBox.Show(this, "Do you want to remove all un-selected tab(s)",
                    "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    int count = tabStripStockGraph.TabPages.Count;
                    int j = 0;
                    int index = tabStripStockGraph.SelectedTabPageIndex;
                    // This removes count - 1 pages, always at position j. j stays 0 until the loop
                    // reaches the selected index and then becomes 1, so the selected page is
                    // stepped over and survives. Example: pages A B C D with C selected (index 2).
                    // i=0 removes A, i=1 removes B, i=2 sets j=1 and removes D, leaving C. If the
                    // first page is selected, j is 1 from the start.
                    for (int i = 0; i < count - 1; i++)
                    {
                        if (i == index)
                            j++;
                        tabStripStockGraph.TabPages.RemoveAt(j);
                    }
                    // With only the selected page left, its close button is hidden so the last
                    // page cannot be closed.
                    if (tabStripStockGraph.TabPages.Count == 1)
                    {
                        this.tabStripStockGraph.TabPages[0].ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            // This sits outside the try, so the button state is refreshed after a No answer or a
            // logged error as well.
            EnableDisableRemoveAllButton();
        }

        /// <summary>
        /// Closes the selected page through ProcessRemoveTab. It is invoked on the tab strip's UI
        /// thread when the click arrives from another thread, and errors are logged.
        /// </summary>
        private void tabStripStockGraph_CloseButtonClick(object sender, EventArgs e)
        {
            try
            {
                if (this.tabStripStockGraph.InvokeRequired)
                {
                    this.tabStripStockGraph.Invoke(new InvokeProcessCallback(ProcessRemoveTab));
                }
                else
                {
                    ProcessRemoveTab();
                }
            }
            catch (Exception Ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        private void tabStripStockGraph_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Layout updates are suspended while the selection is processed, so caption and legend
            // changes are drawn once.
            this.txLayoutControl1.BeginUpdate();
            // Errors from UpdateTabSelection are dropped here; it logs its own. The EndUpdate in
            // finally pairs with the BeginUpdate above in every outcome.
            try
            {
                UpdateTabSelection();
            }
            catch { }
            finally { this.txLayoutControl1.EndUpdate(); }
        }

        /// <summary>
        /// Brings the pickers, the host caption and the legend in line with the selected tab. The
        /// tab's key is looked up in the instrument cache and written back into the matching
        /// picker. If that changes the picker value, the picker's EditValueChanged handler runs and
        /// requests data for the tab. A selected page without a Tag is ignored.
        /// </summary>
        private void UpdateTabSelection()
        {
            EnableDisableRemoveAllButton();
            try
            {
                if (this.tabStripStockGraph.SelectedTabPage != null && this.tabStripStockGraph.SelectedTabPage.Tag != null)
                {
                    string SelectedUSymbol = string.Empty;
                    if (tabStripStockGraph.USymbol == null)
                    {
                        // The tab Tag holds "key|..."; without a strip-level USymbol, the first
                        // field of the Tag is the instrument key.
                        string[] strArr = this.tabStripStockGraph.SelectedTabPage.Tag.ToString().Split('|');
                        SelectedUSymbol = strArr[0];
                    }
                    else
                    {
                        SelectedUSymbol = tabStripStockGraph.USymbol;
                    }
                    // The plain key is tried first, then the "IDX_" form under which index
                    // instruments are cached.
                    if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(SelectedUSymbol))
                    {
                        // When neither key form is cached, _insItem keeps the instrument from
                        // before, and the caption below is built from it.
                        _insItem = CacheManager.CacheManager.GetInstrumentMaster[SelectedUSymbol];
                    }
                    else if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(string.Concat("IDX_", SelectedUSymbol)))
                    {
                        _insItem = CacheManager.CacheManager.GetInstrumentMaster[string.Concat("IDX_", SelectedUSymbol)];
                    }

                    // The last remaining page never shows a close button; with more pages, the
                    // selected one does.
                    if (this.tabStripStockGraph.TabPages.Count == 1)
                    {
                        this.tabStripStockGraph.TabPages[0].ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
                    }
                    else if (this.tabStripStockGraph.TabPages.Count > 1)
                    {
                        this.tabStripStockGraph.SelectedTabPage.ShowCloseButton = DevExpress.Utils.DefaultBoolean.True;
                    }
                    // The exchange is resolved from the instrument's ExDestination. When it
                    // resolves, its DisplayString goes in the caption brackets; otherwise the raw
                    // ExDestination does.
                    FenbenorEnum objFenbenorBoard = null;
                    if (_insItem != null)
                    {
                        objFenbenorBoard = CacheManager.CacheManager.GetExchangeByAPIValue(_insItem.StockItemData.ExDestination);
                    }

                    // Index captions strip the IDX_ prefix from the display name, and with no
                    // instrument only the index title is shown. Example: display name IDX_ABC with
                    // a resolved exchange EX gives Historical Index Graph - ABC [EX].
                    if (this.IsIndexChartSubscribed == true)
                    {
                        this.MyIndexSearch.EditValue = SelectedUSymbol;
                        if (objFenbenorBoard != null)
                        {
                            // The caption goes to the grandparent container, the same one
                            // ShowProcessSpashForm treats as a DockPanel. Without a grandparent,
                            // no caption is written.
                            if (this.Parent != null && this.Parent.Parent != null)
                            {
                                if (_insItem == null)
                                {
                                    this.Parent.Parent.Text = MAX_IDX_CHART_MSG_TITLE;
                                }
                                else
                                {
                                    this.Parent.Parent.Text = MAX_IDX_CHART_MSG_TITLE + " - " + _insItem.StockItemData.DisplayName.Replace("IDX_", string.Empty) + " [" + objFenbenorBoard.DisplayString + "]";
                                }
                            }
                        }
                        else
                        {
                            if (this.Parent != null && this.Parent.Parent != null)
                            {
                                if (_insItem == null)
                                {
                                    this.Parent.Parent.Text = MAX_IDX_CHART_MSG_TITLE;
                                }
                                else
                                {
                                    this.Parent.Parent.Text = MAX_IDX_CHART_MSG_TITLE + " - " + _insItem.StockItemData.DisplayName.Replace("IDX_", string.Empty) + " [" + _insItem.StockItemData.ExDestination + "]";
                                }
                            }
                        }
                    }
                    else
                    {
                        // Script mode writes the instrument's UniqueSymbol into the scrip picker
                        // and shows its display name unchanged, with the exchange in brackets.
                        this.MyScriptSearch.EditValue = _insItem.StockItemData.UniqueSymbol;
                        if (objFenbenorBoard != null)
                        {
                            if (this.Parent != null && this.Parent.Parent != null)
                            {
                                this.Parent.Parent.Text = MAX_CHART_MSG_TITLE + " - " + _insItem.StockItemData.DisplayName + " [" + objFenbenorBoard.DisplayString + "]";
                            }
                        }
                        else
                        {
                            if (this.Parent != null && this.Parent.Parent != null)
                            {
                                this.Parent.Parent.Text = MAX_CHART_MSG_TITLE + " - " + _insItem.StockItemData.DisplayName + " [" + _insItem.StockItemData.ExDestination + "]";
                            }
                        }
                    }

                    // The legend is redrawn for the new selection.
                    ShowInfo();
                }
            }
            catch (System.Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Runs when the control loads. It focuses whichever picker is visible, attaches the
        /// chart's mouse and paint handlers, and applies the stored colours. Drag-panning, the
        /// right-click menu and the last-tick marker all depend on the handlers attached here.
        /// </summary>
        private void StockGraph_Load(object sender, EventArgs e)
        {
            try
            {
                if (this.MyScriptSearch.Visible)
                {
                    this.MyScriptSearch.Focus();
                }
                else if (this.MyIndexSearch.Visible)
                {
                    this.MyIndexSearch.Focus();
                }
                AxChart.OnLButtonDown += new EventHandler(AxStockChartX_OnLButtonDown);
                AxChart.OnLButtonUp += new EventHandler(AxStockChartX_OnLButtonUp);
                AxChart.OnRButtonUp += new EventHandler(AxStockChartX_OnRButtonUp);
                AxChart.MouseMoveEvent += new AxSTOCKCHARTXLib._DStockChartXEvents_MouseMoveEventHandler(AxStockChartX_MouseMoveEvent);
                AxChart.PaintEvent += new AxSTOCKCHARTXLib._DStockChartXEvents_PaintEventHandler(AxStockChartX_PaintEvent);
                this.grcLegend.Visible = false;
                AxChart.VolumePostfixLetter = "";
                // Foreground, background and grid colours come from the stored properties, and the
                // chart repaints once through Update.
                AxChart.ChartForeColor = _ForeColor;
                AxChart.ChartBackColor = _BackColor;
                AxChart.Gridcolor = _GridColor;
                AxChart.Update();
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Set Script from other Widget
        /// </summary>
        /// <param name="ObjInsMaster"></param>
        public void SetScript(InstrumentMaster ObjInsMaster)
        {
            try
            {
                // Used when another widget pushes an instrument here. Both info rows are hidden
                // until ShowInfo shows the legend again.
                this.lciLegend.Visibility = LayoutVisibility.Never;
                this.lciStatus.Visibility = LayoutVisibility.Never;

                // A null instrument does nothing, and any exception in this method is swallowed
                // without logging.
                if (ObjInsMaster != null)
                {
                    // When the value changes, assigning EditValue raises
                    // MyScriptSearch_EditValueChanged, which sends the data request and opens or
                    // selects the tab. The lines after it mark script mode and redraw the legend
                    // straight away.
                    this.MyScriptSearch.EditValue = ObjInsMaster.StockItemData.UniqueSymbol;

                    _UniqueSymbol = ObjInsMaster.StockItemData.UniqueSymbol;

                    this.IsScriptChartSubscribed = true;
                    this.IsIndexChartSubscribed = false;
                    _IsCurrency = ObjInsMaster.StockItemData.IsCurrency;

                    ShowInfo();
                }
            }
            catch
            {
                // NADA
            }
        }

        /// <summary>
        /// Selects the first row of the scrip picker's data source, which in turn raises the
        /// picker's change handler. An empty or missing source throws at the indexer and is logged.
        /// </summary>
        public void SetDefaultScript()
        {
            try
            {
                IList buffer = this.MyScriptSearch.DataSource as IList;
                StockInfo firstItm = buffer[0] as StockInfo;
                if (firstItm != null)
                    this.MyScriptSearch.EditValue = firstItm.UniqueSymbol;
            }
            catch (System.Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Set Index from other Widget
        /// </summary>
        /// <param name="IndexName"></param>
        public void SetIndex(string IndexName)
        {
            try
            {
                // Used when another widget pushes an index here. A blank name is ignored, and an
                // empty display name makes SubscribeIndexData take the caption from the index
                // cache. Exceptions are swallowed without logging.
                this.lciLegend.Visibility = LayoutVisibility.Never;
                this.lciStatus.Visibility = LayoutVisibility.Never;

                if (IndexName.Trim() != string.Empty)
                {
                    SubscribeIndexData(IndexName, string.Empty);
                }
            }
            catch
            {
                // NADA
            }
        }

        #endregion

        #region Script/Index Search Event

        /// <summary>
        /// Handles a scrip choice. It records the instrument, disables the inputs and starts a
        /// history request, then opens, reuses or replaces a tab for it. The inputs come back
        /// through the reply callback, or here when no request could be sent.
        /// </summary>
        private void MyScriptSearch_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                InstrumentMaster ObjSymbol = new InstrumentMaster();
                ObjSymbol = MyScriptSearch.GetSelectedRow();

                _UniqueSymbol = ObjSymbol.StockItemData.UniqueSymbol;
                _caption = ObjSymbol.StockItemData.DisplayName;

                if (ObjSymbol != null)
                {
                    _insItem = ObjSymbol;
                    // The inputs stay disabled until the reply callback re-enables them in its
                    // finally, or until one of the no-request branches below does.
                    this.ThreadSafeEnableDisable(false);
                    if (this.Visible && !this.IsDisposed)
                    {
                        // A false return means no request went out, so no callback will arrive.
                        // The graph is drawn at once from the current _Data and the inputs are
                        // re-enabled here instead.
                        if (!InitDataRequestForStock(_insItem))
                        {
                            InitGraph(_insItem);
                            this.ThreadSafeEnableDisable(true);
                        }
                    }
                    else
                    {
                        // When the control is not visible, the request is issued from a worker
                        // task and this handler waits at most 500 ms. After that it carries on
                        // with the tab handling below, whether or not the task has finished.
                        Task payloadSaveTracker = Task.Factory.StartNew(() =>
                        {
                            if (!InitDataRequestForStock(_insItem))
                            {
                                InitGraph(_insItem);
                                this.ThreadSafeEnableDisable(true);
                            }
                            return;
                        });
                        payloadSaveTracker.Wait(500);
                    }
                }

                // IsFind stays true when the loop finds neither the placeholder page nor a tab
                // with a matching key, which means a new tab is needed.
                bool IsFind = true;
                foreach (DevExpress.XtraTab.XtraTabPage item in this.tabStripStockGraph.TabPages)
                {
                    if (item != null)
                    {
                        // The designer's placeholder page titled "Default" is replaced by the
                        // first chosen instrument, not kept beside it.
                        if (item.Text.Equals("Default"))
                        {
                            this.tabStripStockGraph.TabPages.Remove(item);
                            // The new tab is keyed by _UniqueSymbol and captioned with the display
                            // name. With only one page present, its close button is hidden.
                            this.tabStripStockGraph.SelectedTabPage = this.tabStripStockGraph.AddTab(_UniqueSymbol, "None", _caption);
                            this.pageDefault.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
                            if (this.tabStripStockGraph.TabPages.Count == 1)
                            {
                                this.tabStripStockGraph.SelectedTabPage.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
                            }

                            if (this.tabStripStockGraph.Tag != null)
                            {
                                item.Tag = this.tabStripStockGraph.Tag;
                            }
                            else
                            {
                                item.Tag = _UniqueSymbol + "|";
                            }
                            IsFind = false;
                            break;
                        }
                        else
                        {
                            // The first Tag field is the instrument key. A tab already open for
                            // the same key is reselected instead of a duplicate being added.
                            string[] strArr = item.Tag.ToString().Split('|');
                            if (strArr.Length > 0)
                            {
                                if (strArr[0].Equals(ObjSymbol.StockItemData.UniqueSymbol))
                                {
                                    this.tabStripStockGraph.SelectedTabPage = item;
                                    IsFind = false;
                                    break;
                                }
                            }
                        }
                    }
                }
                if (IsFind)
                {
                    // New tabs are refused once MAX_CHARTS (100) pages exist.
                    if (this.tabStripStockGraph.TabPages.Count >= MAX_CHARTS)
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, MAX_CHART_MSG, MAX_CHART_MSG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // A new tab is added for the instrument and selected at once. Close buttons
                    // show only when more than one page exists.
                    this.tabStripStockGraph.SelectedTabPage = this.tabStripStockGraph.AddTab(_UniqueSymbol, "None", _caption);
                    if (this.tabStripStockGraph.TabPages.Count > 1)
                    {
                        this.tabStripStockGraph.SelectedTabPage.ShowCloseButton = DevExpress.Utils.DefaultBoolean.True;
                        this.pageDefault.ShowCloseButton = DevExpress.Utils.DefaultBoolean.True;
                    }
                    else
                    {
                        this.tabStripStockGraph.SelectedTabPage.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
                        this.pageDefault.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("StockGraph: GraphSymbolSearch >> " + ex.ToString());
            }
        }

        /// <summary>
        /// Passes the index key and the picker's display text to SubscribeIndexData. A null
        /// EditValue throws at ToString and is only logged.
        /// </summary>
        private void MyIndexSearch_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                SubscribeIndexData(MyIndexSearch.EditValue.ToString(), MyIndexSearch.Text);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("StockGraph: MyIndexSearch_EditValueChanged >> " + ex.ToString());
            }
        }

        #endregion

        #region Init Graph

        /// <summary>
        /// Draws the scrip view from _Data. It records the instrument for ShowInfo and SetScale,
        /// rebuilds the chart with MakeChart, switches to script mode and refreshes the legend. It
        /// runs from the reply callback or from the no-request fallback. The finally closes the
        /// wait form opened by InitDataRequestForStock, whether or not drawing worked.
        /// </summary>
        private void InitGraph(InstrumentMaster ObjSymbol = null)
        {
            try
            {
                ObjSymbolSelected = ObjSymbol;
                MakeChart();

                this.IsScriptChartSubscribed = true;
                this.IsIndexChartSubscribed = false;

                this._IsCurrency = ObjSymbol.StockItemData.IsCurrency;

                ShowInfo();
            }
            catch (System.Exception ex)
            {
                Log4FenbeNor.LogError("StockGraph: InitGraph >> " + ex.ToString());
            }
            finally
            {
                this.CloaseProcessSpashForm();
            }
        }

        /// <summary>
        /// Draws the index view from _Data and then adds or selects the tab for the index in the
        /// picker. Errors in the tab part are logged by their own catch, so a failed tab update
        /// does not undo the chart. The wait form is closed in finally. IndexName is used only to
        /// find a caption in the index cache when the picker has no text.
        /// </summary>
        private void InitIndex(string IndexName = "")
        {
            try
            {
                this.IsIndexChartSubscribed = true;
                if (this.IsScriptChartSubscribed == false)
                    this.blnShowVolumePanel = false;
                // An index-only chart switches the volume panel off before the chart is built. The
                // flag stays off for later redraws of this control.
                MakeChart();

                try
                {
                    bool IsFind = true;
                    _UniqueIndex = UtilitiesBase.GetUniqueNumber();
                    _index = this.MyIndexSearch.EditValue.ToString();
                    string displayName = this.MyIndexSearch.Text;
                    // When restoring a workspace the combo text may be empty, so the caption comes
                    // from the index cache. An unknown index stops here without adding a tab.
                    if (string.IsNullOrEmpty(displayName)) // For Restore Workspace
                    {
                        if (CacheManager.CacheManager.IndexCacheDict.ContainsKey(IndexName))
                            displayName = CacheManager.CacheManager.IndexCacheDict[IndexName].DisplayName;
                        else
                            return;
                    }

                    // Unlike the scrip path, a page with empty text also counts as a placeholder
                    // here and is replaced by the index tab.
                    foreach (DevExpress.XtraTab.XtraTabPage item in this.tabStripStockGraph.TabPages)
                    {
                        if (item != null)
                        {
                            if (item.Text.Equals("Default") || string.IsNullOrEmpty(item.Text))
                            {
                                this.tabStripStockGraph.TabPages.Remove(item);
                                // The & is doubled so the tab shows it literally instead of
                                // treating it as a mnemonic marker.
                                this.tabStripStockGraph.SelectedTabPage = this.tabStripStockGraph.AddTab(_index, "None", displayName.Replace("&", "&&"));
                                if (this.tabStripStockGraph.TabPages.Count > 1)
                                {
                                    this.pageDefault.ShowCloseButton = DevExpress.Utils.DefaultBoolean.True;
                                    this.tabStripStockGraph.SelectedTabPage.ShowCloseButton = DevExpress.Utils.DefaultBoolean.True;
                                }
                                else
                                {
                                    this.pageDefault.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
                                    this.tabStripStockGraph.SelectedTabPage.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
                                }
                                if (this.tabStripStockGraph.Tag != null)
                                {
                                    item.Tag = this.tabStripStockGraph.Tag;
                                }
                                else
                                {
                                    item.Tag = _UniqueIndex + "|";
                                }
                                IsFind = false;
                                break;
                            }
                            else
                            {
                                // Other pages are matched on their first Tag field against the
                                // index key, and a match is selected instead of a duplicate being
                                // added.
                                string[] strArr = item.Tag.ToString().Split('|');
                                if (strArr.Length > 0)
                                {
                                    if (strArr[0].Equals(_index))
                                    {
                                        this.tabStripStockGraph.SelectedTabPage = item;
                                        IsFind = false;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (IsFind)
                    {
                        // No existing tab matched, so a new tab is added for the index and
                        // selected.
                        this.tabStripStockGraph.SelectedTabPage = this.tabStripStockGraph.AddTab(_index, "None", displayName.Replace("&", "&&"));
                        if (this.tabStripStockGraph.TabPages.Count > 1)
                            this.pageDefault.ShowCloseButton = DevExpress.Utils.DefaultBoolean.True;
                        else
                            this.pageDefault.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
                    }
                }
                catch (System.Exception Ex)
                {
                    Log4FenbeNor.LogError(Ex.ToString());
                }
            }
            catch (System.Exception ex)
            {
                Log4FenbeNor.LogError("StockGraph: InitIndex >> " + ex.ToString());
            }
            finally
            {
                this.CloaseProcessSpashForm();
            }
        }

        /// <summary>
        /// Adds or selects the index tab without touching the chart. InitDataRequestForIndex calls
        /// it after trying to send the request, so the tab can appear before any reply arrives.
        /// InitIndex runs the same search again after drawing.
        /// </summary>
        private void UpdateTabForIndex()
        {
            try
            {
                bool IsFind = true;
                _index = this.MyIndexSearch.EditValue.ToString();
                string displayName = this.MyIndexSearch.Text;

                // During a workspace restore the combo may have no value yet; no tab is touched
                // then.
                if (string.IsNullOrEmpty(_index)) // For Restore Workspace
                {
                    return;
                }

                foreach (DevExpress.XtraTab.XtraTabPage item in this.tabStripStockGraph.TabPages)
                {
                    if (item != null)
                    {
                        // Only the page titled Default counts as a placeholder here; InitIndex
                        // also replaces pages with empty text.
                        if (item.Text.Equals("Default"))
                        {
                            this.tabStripStockGraph.TabPages.Remove(item);
                            this.tabStripStockGraph.SelectedTabPage = this.tabStripStockGraph.AddTab(_index, "None", displayName.Replace("&", "&&"));
                            if (this.tabStripStockGraph.TabPages.Count > 1)
                            {
                                this.pageDefault.ShowCloseButton = DevExpress.Utils.DefaultBoolean.True;
                                this.tabStripStockGraph.SelectedTabPage.ShowCloseButton = DevExpress.Utils.DefaultBoolean.True;
                            }
                            else
                            {
                                this.pageDefault.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
                                this.tabStripStockGraph.SelectedTabPage.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
                            }
                            if (this.tabStripStockGraph.Tag != null)
                            {
                                item.Tag = this.tabStripStockGraph.Tag;
                            }
                            else
                            {
                                item.Tag = _UniqueIndex + "|";
                            }
                            IsFind = false;
                            break;
                        }
                        else
                        {
                            string[] strArr = item.Tag.ToString().Split('|');
                            if (strArr.Length > 0)
                            {
                                if (strArr[0].Equals(_index))
                                {
                                    this.tabStripStockGraph.SelectedTabPage = item;
                                    IsFind = false;
                                    break;
                                }
                            }
                        }
                    }
                }
                if (IsFind)
                {
                    this.tabStripStockGraph.SelectedTabPage = this.tabStripStockGraph.AddTab(_index, "None", displayName.Replace("&", "&&"));
                    if (this.tabStripStockGraph.TabPages.Count > 1)
                        this.pageDefault.ShowCloseButton = DevExpress.Utils.DefaultBoolean.True;
                    else
                        this.pageDefault.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
                }
            }
            catch (System.Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        #endregion

        #region Converting DateTime To Julian Date

        /// <summary>
        /// Converts a date to the chart's Julian value, keeping the time of day as given.
        /// ReadIndexInitialDataFromServer uses it, so index bars parsed at midnight stay at 00:00,
        /// while the stock reader's GetJDateTime moves them to 12:00.
        /// </summary>
        private double ToJulianDate(System.DateTime date)
        {
            try
            {
                // Returns -1 when the control is disposing or disposed.
                if ((!this.IsDisposed && !this.Disposing) || (AxChart.IsDisposed))
                {
                    return AxChart.ToJulianDate(date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second);
                }
                else
                    return -1;
            }
            catch (System.Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
                return -1;
            }
        }

        /// <summary>
        /// Both branches report only whether _Data holds any bars. The result tells CreateAxChart
        /// whether to plot the data already fetched.
        /// </summary>
        private bool ReadHistoryData(bool IsIndexData = false)
        {
            bool bRes = false;
            try
            {
                if (IsIndexData)
                {
                    if (this._Data.Count > 0)
                        bRes = true;
                }
                else
                {
                    if (this._Data.Count > 0)
                        bRes = true;
                }
            }
            catch (Exception Ex)
            {
                bRes = false;
                Log4FenbeNor.LogError(Ex.ToString());
            }
            return bRes;
        }

        #endregion

        #region Make Chart

        /// <summary>
        /// Rebuilds the chart from _Data. It is called after each data reply and whenever the user
        /// switches between line and bar.
        /// </summary>
        private void MakeChart()
        {
            // If both pickers are blank, MyChartType keeps this default value and no chart is
            // built.
            MyChartType = new FenbeNor.ObjectFactory.ChartType();

            // The chart layout depends on which pickers have text and on the volume-panel setting.
            // When both pickers are blank, no chart is created.
            if ((this.MyScriptSearch.Text.Trim() != string.Empty) && (this.MyIndexSearch.Text.Trim() != string.Empty))
            {
                // Example: scrip ABC and index XYZ both in the pickers with the volume panel on
                // gives ScripIndexVolume; the same with the panel off gives ScripIndexLine.
                if (this.blnShowVolumePanel == true)
                {
                    MyChartType = FenbeNor.ObjectFactory.ChartType.ScripIndexVolume;
                    // ReadHistoryData tells CreateAxChart whether _Data holds bars to plot. The
                    // index branches pass true for IsIndexData, which runs the same count check.
                    CreateAxChart(ref AxChart, this.MyScriptSearch.Text, this.MyIndexSearch.Text, MyChartType, this._Data, ReadHistoryData());
                }
                else
                {
                    MyChartType = FenbeNor.ObjectFactory.ChartType.ScripIndexLine;
                    CreateAxChart(ref AxChart, this.MyScriptSearch.Text, this.MyIndexSearch.Text, MyChartType, this._Data, ReadHistoryData());
                }
            }
            else if ((this.MyScriptSearch.Text.Trim() != string.Empty) && (this.MyIndexSearch.Text.Trim() == string.Empty))
            {
                if (this.blnShowVolumePanel == true)
                {
                    MyChartType = FenbeNor.ObjectFactory.ChartType.ScripVolume;
                    CreateAxChart(ref AxChart, this.MyScriptSearch.Text, this.MyIndexSearch.Text, MyChartType, this._Data, ReadHistoryData());
                }
                else
                {
                    MyChartType = FenbeNor.ObjectFactory.ChartType.ScripLine;
                    CreateAxChart(ref AxChart, this.MyScriptSearch.Text, this.MyIndexSearch.Text, MyChartType, this._Data, ReadHistoryData());
                }
            }
            else if ((this.MyScriptSearch.Text.Trim() == string.Empty) && (this.MyIndexSearch.Text.Trim() != string.Empty))
            {
                if (this.blnShowVolumePanel == true)
                {
                    MyChartType = FenbeNor.ObjectFactory.ChartType.IndexVolume;
                    CreateAxChart(ref AxChart, this.MyScriptSearch.Text, this.MyIndexSearch.Text, MyChartType, this._Data, ReadHistoryData(true));
                }
                else
                {
                    MyChartType = FenbeNor.ObjectFactory.ChartType.IndexLine;
                    CreateAxChart(ref AxChart, this.MyScriptSearch.Text, this.MyIndexSearch.Text, MyChartType, this._Data, ReadHistoryData(true));
                }
            }
        }

        // Show Legend Info

        private void ShowInfo()
        {
            // Marshals to the UI thread, because this is reached from the data callbacks as well
            // as from UI events.
            if (this.InvokeRequired)
            {
                this.Invoke(new DoShowInfo(ShowInfo));
            }
            else
            {

                // Builds the legend and status text from the picker texts, the chosen series type
                // and, once a scrip has been drawn, its exchange. The legend row is made visible
                // on every call.
                this.lciLegend.Visibility = LayoutVisibility.Always;
                string str;
                string strScripSeriesType;
                string strIndexSeriesType;

                str = this.MyScriptSearch.Text;
                str = this.MyIndexSearch.Text;
                str = string.Empty;
                strScripSeriesType = string.Empty;
                strIndexSeriesType = string.Empty;

                // Before any scrip has been drawn there is no instrument to take an exchange from,
                // so the scrip legend shows the picker text alone.
                if (ObjSymbolSelected == null)
                {

                    if ((this.MyScriptSearch.Text.Trim() != string.Empty))
                    {
                        if (this.blnShowVolumePanel == true)
                        {
                            if (_userChartType == STOCKCHARTXLib.SeriesType.stLineChart)
                            {
                                str = "Line : " + ("" + this.MyScriptSearch.Text + "");
                            }
                            else
                            {
                                str = "Bar : " + ("" + this.MyScriptSearch.Text + "");
                            }
                            strScripSeriesType = "" + "/ Bar : " + this.MyScriptSearch.Text + "";
                        }
                        else
                        {
                            if (_userChartType == STOCKCHARTXLib.SeriesType.stLineChart)
                            {
                                str = "Line : " + this.MyScriptSearch.Text + "";
                            }
                            else
                            {
                                str = "Bar : " + this.MyScriptSearch.Text + "";
                            }
                        }
                    }
                    if (this.MyIndexSearch.Text.Trim() != string.Empty)
                    {
                        // The index part carries no exchange suffix; only the chosen series type
                        // changes it.
                        if (_userChartType == STOCKCHARTXLib.SeriesType.stLineChart)
                            strIndexSeriesType = "Line : " + this.MyIndexSearch.Text + "";
                        else
                            strIndexSeriesType = "Bar : " + this.MyIndexSearch.Text + "";
                    }
                }
                else
                {
                    if ((this.MyScriptSearch.Text.Trim() != string.Empty))
                    {
                        if (this.blnShowVolumePanel == true)
                        {
                            if (_userChartType == STOCKCHARTXLib.SeriesType.stLineChart)
                            {
                                // Example: scrip text ABC, exchange value EX and line type give
                                // the legend Line : ABC, EX. With the bar type it reads Bar : ABC,
                                // EX.
                                str = "Line : " + ("" + this.MyScriptSearch.Text + "" + ", " + ObjSymbolSelected.StockItemData.ExDestination);
                            }
                            else
                            {
                                str = "Bar : " + ("" + this.MyScriptSearch.Text + "" + ", " + ObjSymbolSelected.StockItemData.ExDestination);
                            }
                            strScripSeriesType = "" + "/ Bar : " + this.MyScriptSearch.Text + "" + ", " + ObjSymbolSelected.StockItemData.ExDestination;
                        }
                        else
                        {
                            if (_userChartType == STOCKCHARTXLib.SeriesType.stLineChart)
                            {
                                str = "Line : " + ("" + this.MyScriptSearch.Text + "" + ", " + ObjSymbolSelected.StockItemData.ExDestination);
                            }
                            else
                            {
                                str = "Bar : " + ("" + this.MyScriptSearch.Text + "" + ", " + ObjSymbolSelected.StockItemData.ExDestination);
                            }
                        }
                    }
                    if (this.MyIndexSearch.Text.Trim() != string.Empty)
                    {
                        if (_userChartType == STOCKCHARTXLib.SeriesType.stLineChart)
                            strIndexSeriesType = "Line : " + this.MyIndexSearch.Text + "";
                        else
                            strIndexSeriesType = "Bar : " + this.MyIndexSearch.Text + "";
                    }
                }

                // Scrip text wins whenever it is present, even beside an index, and the index
                // label is used only when the scrip picker is blank. With both pickers blank, the
                // legend keeps its old text. Ampersands are doubled so they show literally.
                if ((this.MyScriptSearch.Text.Trim() != string.Empty) && (this.MyIndexSearch.Text.Trim() != string.Empty))
                {
                    this.lblLegend.Text = str.Replace("&", "&&");
                }
                else if ((this.MyScriptSearch.Text.Trim() != string.Empty) && (this.MyIndexSearch.Text.Trim() == string.Empty))
                {
                    this.lblLegend.Text = str.Replace("&", "&&");
                }
                else if ((this.MyScriptSearch.Text.Trim() == string.Empty) && (this.MyIndexSearch.Text.Trim() != string.Empty))
                {
                    this.lblLegend.Text = strIndexSeriesType.Replace("&", "&&");
                }
                // The status label takes chartStatus as it is, and shows nothing when it was never
                // set.
                this.lblStatus.Text = chartStatus;
            }
        }

        #endregion

        #region Plotting to Chart

        /// <summary>
        /// One bar as stored in _Data. jDate is the chart's own Julian date value, produced by
        /// AxChart.ToJulianDate.
        /// </summary>
        private struct BarData
        {
            public double jDate;
            public double OpenPrice;
            public double HighPrice;
            public double LowPrice;
            public double ClosePrice;
            /// <summary>
            /// Neither reader in this class fills Volume from the reply. The stock reader leaves it
            /// at 0 and the index reader sets it to 0, so volume values passed on from these bars
            /// are zero.
            /// </summary>
            public double Volume;
        }

        /// <summary>
        /// Appends one bar to the chart under series names chosen by chart type, then repaints. It
        /// marshals itself to the UI thread first. Symbol and Index arrive as picker texts and are
        /// rewritten before use.
        /// </summary>
        private void PlotAxChart(ref AxSTOCKCHARTXLib.AxStockChartX AxChart, string Symbol, string Index, ChartType chartType, BarData barData)
        {
            // The chart is an ActiveX control and is updated only on the UI thread, so off-thread
            // calls are re-invoked.
            if (this.InvokeRequired)
            {
                this.Invoke(new DoPlotAxChart(PlotAxChart), new object[] { AxChart, Symbol, Index, chartType, barData });
            }
            else
            {

                // Dots and ampersands in names become colons, because series names are built as
                // name + ".close", name + ".volume" and so on. After this, the only dot in a
                // series name is the one before the field suffix.
                Index = Index.Replace(".", ":").Replace("&", ":");

                // An index-only chart has no scrip text, so the index name stands in as the chart
                // symbol. AxChart.Symbol is then never blank for those types.
                if (Symbol.Trim().Length == 0)
                {
                    if (chartType == ChartType.IndexLine || chartType == ChartType.IndexVolume)
                    {
                        Symbol = Index;
                    }
                }

                // Example: scrip text M&M.X becomes M:M:X, so its close series is named
                // M:M:X.close.
                Symbol = Symbol.Replace(".", ":").Replace("&", ":");
                AxChart.Symbol = Symbol;

                if (chartType == ChartType.IndexLine)
                {
                    // IndexLine uses the bare index name as its only series. This is the case in
                    // which GetSeriesName falls back to the bare symbol.
                    AxChart.AppendValue(Index, barData.jDate, barData.ClosePrice);
                }
                else if (chartType == ChartType.IndexVolume)
                {
                    AxChart.AppendValue(Index + ".close", barData.jDate, barData.ClosePrice);
                    AxChart.AppendValue(Index + ".volume", barData.jDate, barData.Volume * 1.0);
                }
                else if (chartType == ChartType.ScripLine)
                {
                    AxChart.AppendValue(Symbol, barData.jDate, barData.ClosePrice);
                }
                else if (chartType == ChartType.ScripIndexLine)
                {
                    // The index series here is named with .low and is fed from the same bar's
                    // LowPrice.
                    AxChart.AppendValue(Symbol + ".close", barData.jDate, barData.ClosePrice);
                    AxChart.AppendValue(Index + ".low", barData.jDate, barData.LowPrice);
                }
                else if (chartType == ChartType.ScripIndexVolume)
                {
                    AxChart.AppendValue(Symbol + ".close", barData.jDate, barData.ClosePrice);
                    AxChart.AppendValue(Index + ".low", barData.jDate, barData.LowPrice);
                    AxChart.AppendValue(Symbol + ".volume", barData.jDate, barData.Volume * 1.0);
                }
                else if (chartType == ChartType.ScripVolume)
                {
                    AxChart.AppendValue(Symbol + ".close", barData.jDate, barData.ClosePrice);
                    AxChart.AppendValue(Symbol + ".volume", barData.jDate, barData.Volume * 1.0);
                }

                // The chart is repainted after each appended bar.
                AxChart.Update();

            }
        }

        /// <summary>
        /// Ref overload. ReadInitialDataFromServer passes AxChart without ref, so its calls bind to
        /// the by-value overload further down, not to this one.
        /// </summary>
        private double GetJDateTime(System.DateTime zDate, ref AxSTOCKCHARTXLib.AxStockChartX AxChart)
        {
            try
            {
                int year = 0;
                int month = 0;
                int day = 0;
                int hour = 0;
                int min = 0;
                int sec = 0;

                System.DateTime Date;
                try
                {
                    Date = zDate;
                }
                catch
                {
                    // NADA
                    return -1;
                }

                year = Date.Year;
                month = Date.Month;
                day = Date.Day;
                hour = Date.Hour;
                // A midnight hour is passed to the chart as 12. The server rows carry only a date,
                // so every bar parsed as 00:00:00 is plotted at 12:00:00 of the same day.
                if (hour == 0)
                {
                    hour = 12;
                }
                min = Date.Minute;
                sec = Date.Second;

                // The chart is asked only while the control is visible and not disposed; otherwise
                // control falls through to the parse below.
                if ((!this.IsDisposed) && (this.Visible))
                {
                    return AxChart.ToJulianDate(year, month, day, hour, min, sec);
                }
            }
            catch
            {
                // NADA
            }

            return double.Parse(zDate.ToString());
        }

        #endregion

        #region JULIAN DATE EVENTS
        /// <summary>
        /// Runs UpdateLegendBox on the UI thread, re-invoking itself when called from another
        /// thread.
        /// </summary>
        private void DoUpdateLegendValue()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateLegendValue(DoUpdateLegendValue));
            }
            else
            {            
                UpdateLegendBox();
            }
        }

        /// <summary>
        /// Marks a press. The capture flag is a one-shot signal for the next mouse move to record
        /// the drag origin.
        /// </summary>
        private void AxStockChartX_OnLButtonDown(object sender, EventArgs e)
        {
            blnLeftButtonDownCapture = true;
            blnLeftButtonDown = true;
        }

        private void AxStockChartX_OnLButtonUp(object sender, EventArgs e)
        {
            blnLeftButtonDownCapture = false;
            // Focus is returned to this control after a drag, so keyboard input reaches the panel
            // again.
            blnLeftButtonDown = false;
            this.Focus();
        }

        /// <summary>
        /// Tracks the record under the pointer and scrolls the chart while the button is held with
        /// drag-panning on.
        /// </summary>
        private void AxStockChartX_MouseMoveEvent(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_MouseMoveEvent e)
        {
            try
            {
                intRecordIndex = e.record;
            }
            catch
            {
                intRecordIndex = -1;
            }

            if (this.AxChart != null)
            {
                try
                {
                    // Dragging pans one record per mouse-move event, in the direction of the
                    // pointer relative to the press position. The first move after a press records
                    // that position.
                    if (this._ChartScrollOnDrag)
                    {
                        if (blnLeftButtonDownCapture)
                        {
                            intPanXpos = e.x;
                            intPanYpos = e.y;
                            blnLeftButtonDownCapture = false;
                        }
                        // Make chart leftward/rightword
                        if (blnLeftButtonDown)
                        {
                            // Example: press at x = 100. A move to 105 scrolls right one record,
                            // and a move to 95 scrolls left. The origin is not updated while
                            // dragging, so every further move right of 100 scrolls right again,
                            // and a move to exactly 100 does nothing.
                            if (intPanXpos < e.x)
                            {
                                AxChart.ScrollRight(1);
                                Cursor.Current = Cursors.PanEast;
                            }
                            else if (intPanXpos > e.x)
                            {
                                AxChart.ScrollLeft(1);
                                Cursor.Current = Cursors.PanWest;
                            }
                        }
                    }
                }
                catch
                {
                    // NADA
                }
            }
        }

        private void AxStockChartX_OnRButtonUp(object sender, EventArgs e)
        {
            // The context menu is offered only once the chart holds records.
            if (this.AxChart != null && this.AxChart.RecordCount > 0)
            {
                this.txPopupMenu1.ShowPopup(this.txBarManager1, Control.MousePosition);
            }
        }

        private void AxStockChartX_PaintEvent(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_PaintEvent e)
        {
            if (this._ShowRealTimeLabel && this.AxChart != null)
            {
                // The main series name is SYMBOL.close when that series exists, else the bare
                // symbol.
                string SeriesName = GetSeriesName();

                double value = 0;
                int panel = 0;

                panel = AxChart.GetPanelBySeriesName(SeriesName);

                // The last-tick marker is drawn only while the panel being painted is the one
                // holding the main series.
                if (panel == e.panel)
                {
                    if (AxChart.RealTimeXLabels == true)
                    {
                        // The value at the last visible record is what the last-tick marker shows.
                        value = AxChart.GetValue(SeriesName, AxChart.LastVisibleRecord);
                        AxChart.ShowLastTick(SeriesName, value);
                    }
                }

                // Single-series charts get a fixed padding of 5 on each side on every paint.
                // Scrip-plus-index charts keep the chart's own scale.
                if (MyChartType != FenbeNor.ObjectFactory.ChartType.ScripIndexLine && MyChartType != FenbeNor.ObjectFactory.ChartType.ScripIndexVolume)
                {
                    // Example: a series ranging from 100 to 120 gets a Y scale of 125 down to 95
                    // on its panel.
                    double maxMargin = 5;
                    double minMargin = 5;
                    AxChart.SetYScale(panel, AxChart.GetMaxValue(SeriesName) + maxMargin, AxChart.GetMinValue(SeriesName) - minMargin);
                }
            }
        }

        /// <summary>
        /// Removes the series named in m_name and repaints.
        /// </summary>
        private void munDeleteSeries_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.AxChart != null)
            {
                AxChart.RemoveSeries(m_name);
                AxChart.Update();
            }
        }

        /// <summary>
        /// Repaints the chart. No object is removed in this handler.
        /// </summary>
        private void mnuDeleteObject_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.AxChart != null)
            {
                AxChart.Update();
            }
        }

        /// <summary>
        /// Refreshes the legend box: colour swatches by series type, min and max figures for four
        /// price series, and the list of series names. It splits the chart's Tag and reads the
        /// twelfth field, so a Tag with fewer than twelve fields throws here.
        /// </summary>
        private void UpdateLegendBox()
        {
            if (this.AxChart != null)
            {
                // The chart Tag is a '|'-separated list, and field 11 (the twelfth) names the
                // series type. Line and volume types show the per-field colour boxes; any other
                // type shows the up/down candle colours.
                string[] strArr = AxChart.Tag.ToString().Split('|');
                if (strArr[11].ToLower() == STOCKCHARTXLib.SeriesType.stLineChart.ToString().ToLower() 
                    || strArr[11].ToLower() == STOCKCHARTXLib.SeriesType.stVolumeChart.ToString().ToLower())
                {
                    pnlCandleChart.Visible = false;
                    try
                    {
                        // The legend reads series with the suffixes .open, .LTP, .high and .idx,
                        // which differ from the .close, .volume and .low names that PlotAxChart
                        // appends.
                        this.lblOpenColor.BackColor = ColorTranslator.FromOle(AxChart.get_SeriesColor(AxChart.Symbol + ".open"));
                    }
                    catch { }
                    try
                    {
                        this.lblCloseColor.BackColor = ColorTranslator.FromOle(AxChart.get_SeriesColor(AxChart.Symbol + ".LTP"));
                    }
                    catch { }
                    try
                    {
                        this.lblHighColor.BackColor = ColorTranslator.FromOle(AxChart.get_SeriesColor(AxChart.Symbol + ".high"));
                    }
                    catch { }
                    try
                    {
                        this.lblLowColor.BackColor = ColorTranslator.FromOle(AxChart.get_SeriesColor(AxChart.Symbol + ".idx"));
                    }
                    catch { }
                }
                else
                {
                    pnlCandleChart.Visible = true;
                    // Candle types show the chart's up and down colours plus the main series
                    // colour instead of per-field swatches.
                    this.lblUpColor.BackColor = AxChart.UpColor;
                    this.lblDownColor.BackColor = AxChart.DownColor;

                    try
                    {
                        this.lblSeriesColor.BackColor = ColorTranslator.FromOle(AxChart.get_SeriesColor(AxChart.Symbol + ".LTP"));
                    }
                    catch { }
                }
                // Close Price 
                double dblMinValue = 0;
                // The Close figures come from the .LTP series. The format {0:#,#.00} groups
                // thousands and shows two decimals: 12345.6 shows as 12,345.60, and 0.5 shows as
                // .50 because # drops a leading zero.
                dblMinValue = AxChart.GetMinValue(AxChart.Symbol + ".LTP");
                // In this class, -987654321 from the chart's min/max calls is treated as "not a
                // valid series" (see barMaxValue_ItemClick). Such a series is shown as 0 and its
                // label is greyed out. The same test is repeated for each price field below.
                if (dblMinValue == -987654321)
                {
                    this.lblCloseMin.Text = "Close Min = 0";
                    lblCloseMin.Enabled = false;
                }
                else
                {
                    this.lblCloseMin.Text = "Close Min = " + string.Format("{0:#,#.00}", dblMinValue);
                    lblCloseMin.Enabled = true;
                }
                dblMinValue = AxChart.GetMaxValue(AxChart.Symbol + ".LTP");
                if (dblMinValue == -987654321)
                {
                    this.lblCloseMax.Text = "Close Max = 0";
                    lblCloseMax.Enabled = false;
                }
                else
                {
                    this.lblCloseMax.Text = "Close Max = " + string.Format("{0:#,#.00}", dblMinValue);
                    lblCloseMax.Enabled = true;
                }
                // Open Price
                dblMinValue = AxChart.GetMinValue(AxChart.Symbol + ".open");
                if (dblMinValue == -987654321)
                {
                    this.lblOpenMin.Text = "Open Min = 0";
                    lblOpenMin.Enabled = false;
                }
                else
                {
                    this.lblOpenMin.Text = "Open Min = " + string.Format("{0:#,#.00}", dblMinValue);
                    lblOpenMin.Enabled = true;
                }
                dblMinValue = AxChart.GetMaxValue(AxChart.Symbol + ".open");
                if (dblMinValue == -987654321)
                {
                    this.lblOpenMax.Text = "Open Max = 0";
                    lblOpenMax.Enabled = false;
                }
                else
                {
                    this.lblOpenMax.Text = "Open Max = " + string.Format("{0:#,#.00}", dblMinValue);
                    lblOpenMax.Enabled = true;
                }
                // Index
                dblMinValue = AxChart.GetMinValue(AxChart.Symbol + ".idx");
                if (dblMinValue == -987654321)
                {
                    this.lblLowMin.Text = "Low Min = 0";
                    lblLowMin.Enabled = false;
                }
                else
                {
                    this.lblLowMin.Text = "Low Min = " + string.Format("{0:#,#.00}", dblMinValue);
                    lblLowMin.Enabled = true;
                }
                dblMinValue = AxChart.GetMaxValue(AxChart.Symbol + ".idx");
                if (dblMinValue == -987654321)
                {
                    this.lblLowMax.Text = "Low Max = 0";
                    lblLowMax.Enabled = false;
                }
                else
                {
                    this.lblLowMax.Text = "Low Max = " + string.Format("{0:#,#.00}", dblMinValue);
                    lblLowMax.Enabled = true;
                }
                //High
                dblMinValue = AxChart.GetMinValue(AxChart.Symbol + ".high");
                if (dblMinValue == -987654321)
                {
                    this.lblHighMin.Text = "High Min = 0";
                    lblHighMin.Enabled = false;
                }
                else
                {
                    this.lblHighMin.Text = "High Min = " + string.Format("{0:#,#.00}", dblMinValue);
                    lblHighMin.Enabled = true;
                }
                dblMinValue = AxChart.GetMaxValue(AxChart.Symbol + ".high");
                if (dblMinValue == -987654321)
                {
                    this.lblHighMax.Text = "High Max = 0";
                    lblHighMax.Enabled = false;
                }
                else
                {
                    this.lblHighMax.Text = "High Max = " + string.Format("{0:#,#.00}", dblMinValue);
                    lblHighMax.Enabled = true;
                }

                // The handler is attached only around this one EnumSeries call and detached right
                // after, so other enumerations do not fill lstSeries. The list is cleared first,
                // and duplicates are removed afterwards.
                AxChart.EnumSeriesEvent += new AxSTOCKCHARTXLib._DStockChartXEvents_EnumSeriesEventHandler(AxChart_EnumSeriesEvent);
                this.lstSeries.Items.Clear();
                AxChart.EnumSeries();
                AxChart.EnumSeriesEvent -= new AxSTOCKCHARTXLib._DStockChartXEvents_EnumSeriesEventHandler(AxChart_EnumSeriesEvent);
                RepoveDuplicate(this.lstSeries);
            }
        }

        /// <summary>
        /// Adds each series name the chart reports during EnumSeries. Duplicates are removed
        /// afterwards by RepoveDuplicate.
        /// </summary>
        private void AxChart_EnumSeriesEvent(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_EnumSeriesEvent e)
        {
            lstSeries.Items.Add(e.name);
        }

        #endregion

        #region Button Events

        /// <summary>
        /// Refreshes only the legend box and requests no data. The date-range refresh is
        /// cmdRefresh_Click.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            UpdateLegendBox();
        }

        private void RepoveDuplicate(DevExpress.XtraEditors.ListBoxControl MyListBox)
        {
            // This keeps the first occurrence of each text. The inner loop runs backwards, so
            // RemoveAt(j) never shifts an index that has not been checked yet. Example: A, B, A,
            // C, B becomes A, B, C.
            for (int i = 0; i <= MyListBox.Items.Count - 2; i++)
            {
                for (int j = MyListBox.Items.Count - 1; j >= i + 1; j--)
                {
                    if (MyListBox.Items[i].ToString() == MyListBox.Items[j].ToString())
                    {
                        MyListBox.Items.RemoveAt(j);
                    }
                }
            }
        }

        /// <summary>
        /// Drops list entries whose series the chart reports as not visible.
        /// </summary>
        private void ClearMissingSeriesFromList(ref AxSTOCKCHARTXLib.AxStockChartX AxChart, DevExpress.XtraEditors.ListBoxControl MyListBox)
        {
            for (int i = 0; i < this.lstSeries.ItemCount; i++)
            {
                if (!AxChart.get_SeriesVisible(MyListBox.Items[i].ToString()))
                {
                    MyListBox.Items.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Opens a modal instrument picker with the historical selection source. Its completion
        /// event hands the chosen instruments to InstrumentScriptSelctionCompleted, which adds
        /// tabs.
        /// </summary>
        private void cmdScriptSelect_Click(object sender, EventArgs e)
        {
            try
            {
                InstrumentSelect scriptSelection = new FenbeNor.BaseUI.Common.InstrumentSelect(FenbeNor.ObjectFactory.InstrumentSelectionSource.HISTORICAL);
                // Detaching before attaching leaves exactly one handler on the new picker.
                scriptSelection.ScriptSelctionCompleted -= new FenbeNor.ObjectFactory.InstrumentSelected(InstrumentScriptSelctionCompleted);
                scriptSelection.ScriptSelctionCompleted += new FenbeNor.ObjectFactory.InstrumentSelected(InstrumentScriptSelctionCompleted);

                TxForm ObjForm = new TxForm();
                // The selection dialog is widened by MAX_CHARTS, that is 100 pixels.
                scriptSelection.Width = scriptSelection.Width + MAX_CHARTS;
                ObjForm.Size = new System.Drawing.Size(scriptSelection.Width, scriptSelection.Height);
                ObjForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                ObjForm.MinimizeBox = false; ObjForm.MaximizeBox = false;
                ObjForm.Controls.Add(scriptSelection);
                scriptSelection.Dock = DockStyle.Fill;
                ObjForm.KeyPreview = true;
                // Key preview lets the form see Escape first; ObjForm_KeyUp then hands the form to
                // the focus helper.
                ObjForm.KeyUp += new KeyEventHandler(ObjForm_KeyUp);
                ObjForm.StartPosition = FormStartPosition.CenterScreen;
                ObjForm.ShowInTaskbar = false;
                ObjForm.Text = "Instrument Add";

                this.CenterToScreen(ObjForm);

                // The dialog is shown modally on the UI thread and is owned by this control.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate
                    {
                        ObjForm.ShowDialog(this);
                    }));
                }
                else
                {
                    ObjForm.ShowDialog(this);
                }
            }
            catch (System.Exception Ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        private void InstrumentScriptSelctionCompleted(IList<InstrumentMaster> Items)
        {
            try
            {

                // The whole batch is rejected if it would pass MAX_CHARTS. Symbols already open
                // are still counted, even though they are skipped below. The message text
                // hard-codes 100, matching MAX_CHARTS.
                if (this.tabStripStockGraph.TabPages.Count + Items.Count > MAX_CHARTS)
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Maximum of 100 Symbols can be added" +
                                                                                         "\n\nYou have added : " + this.tabStripStockGraph.TabPages.Count.ToString() +
                                                                                         "\nYou have selected : " + Items.Count.ToString(),
                                                                                         "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (Items.Count > 0)
                {
                    for (int i = 0; i < Items.Count; i++)
                    {
                        // Symbols that already have a tab, matched on the first Tag field, are not
                        // added again.
                        if (!ScriptAlreadyFound(Items[i].StockItemData.UniqueSymbol))
                        {
                            // No data is requested here. The added tab is keyed by the unique
                            // symbol and captioned with the display name.
                            this.tabStripStockGraph.AddTab(Items[i].StockItemData.UniqueSymbol, "", Items[i].StockItemData.DisplayName);
                            if (this.tabStripStockGraph.TabPages.Count > 1)
                                this.tabStripStockGraph.SelectedTabPage.ShowCloseButton = DevExpress.Utils.DefaultBoolean.True;
                            else
                                this.tabStripStockGraph.SelectedTabPage.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
                        }

                    }
                }
            }
            catch (System.Exception Ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(Ex.ToString());
            }

        }

        /// <summary>
        /// True when any tab's first Tag field equals the given key. Pages without a Tag are
        /// skipped. Example: Tag ABC| splits into ABC and an empty field, so it matches ABC but not
        /// AB.
        /// </summary>
        private bool ScriptAlreadyFound(string UniqueSymbol)
        {
            bool bRes = false;
            try
            {
                foreach (DevExpress.XtraTab.XtraTabPage item in this.tabStripStockGraph.TabPages)
                {
                    if (item.Tag != null)
                    {
                        string[] strArr = item.Tag.ToString().Split('|');
                        if (strArr.Length > 0)
                        {
                            if (strArr[0].Equals(UniqueSymbol))
                            {
                                bRes = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (System.Exception Ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(Ex.ToString());
            }

            return bRes;
        }

        /// <summary>
        /// Centres the form on the primary screen's working area. Example: a 1920 by 1040 area and
        /// a 600 by 400 form give the point (660, 320).
        /// </summary>
        private void CenterToScreen(System.Windows.Forms.Form Item)
        {
            Item.Location = new System.Drawing.Point((System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width / 2) - (Item.Width / 2),
                                                        (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height / 2) - (Item.Height / 2));
        }

        /// <summary>
        /// Escape on the instrument dialog passes the form to
        /// ApplicationFocus.ProcessFormClosureFocus. Other keys are ignored.
        /// </summary>
        private void ObjForm_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender != null && e.KeyCode == Keys.Escape)
                {
                    ApplicationFocus.ProcessFormClosureFocus(sender);
                }
            }
            catch (System.Exception Ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(Ex.ToString());
            }
        }



        #endregion

        #region IPersistent Widget Members

        public string WidgetClassName
        {
            // The class name saved with a workspace follows the ShowScrips constructor argument:
            // price graph when scrips are shown, index graph otherwise.
            get
            {
                if (_isStockGraph)
                    return "HISTORICALPRICEGRAPH";
                else
                    return "HISTORICALINDEXGRAPH";
            }
        }

        /// <summary>
        /// Returns the tab strip's symbol list for saving with the workspace.
        /// </summary>
        public string WidgetClassUSymbol
        {
            get
            {
                string USymbolList = string.Empty;
                USymbolList = this.tabStripStockGraph.USymbolList;
                return USymbolList;
            }
        }

        public void RestoreIDefaultGridLayout()
        {
            //Nada
        }

        public void SaveIGridLayout()
        {
            //NADA
        }

        /// <summary>
        /// The grid layout members have no effect in this control, and the grid-layout context menu
        /// is turned off.
        /// </summary>
        public bool ShowGridLayoutContextMenu
        {
            get
            {
                return false;
            }
        }

        public void ResetData()
        {
            //Nada
        }

        /// <summary>
        /// Workspace name, stored as set.
        /// </summary>
        public string WorkspaceName { get; set; }

        public void CreateStockGraphStrib(string UsymbolList)
        {
            try
            {
                // Restores tabs from a saved list. Entries are comma-separated. "a~b" adds a tab
                // for a and then selects the tab whose caption matches b's display name. An entry
                // without "~" only adds a tab. Clearing first also removes the designer's
                // "Default" page.
                var aryUSymbol = UsymbolList.Split(',');
                this.tabStripStockGraph.TabPages.Clear();
                string displayName;
                foreach (string uSymbol in aryUSymbol)
                {
                    // Example: AAA~BBB,CCC adds a tab for AAA and selects the tab captioned with
                    // BBB's display name, setting the matching picker to BBB, and then adds a tab
                    // for CCC.
                    if (uSymbol.Contains("~"))
                    {
                        var str= uSymbol.Split('~');
                        if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(str[0]))
                        {
                            displayName = CacheManager.CacheManager.GetInstrumentMaster[str[0]].StockItemData.DisplayName;
                            tabStripStockGraph.AddTab(str[0], "None", displayName.Replace("&", "&&"));
                        }
                        else if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey("IDX_" + str[0]))
                        {
                            displayName = CacheManager.CacheManager.GetInstrumentMaster["IDX_" + str[0]].StockItemData.DisplayName;
                            // Index instruments are cached under an "IDX_" prefix. The tab keeps
                            // the unprefixed key, and the prefix is stripped from the caption.
                            tabStripStockGraph.AddTab(str[0], "None", displayName.Replace("&", "&&").Replace("IDX_", string.Empty));
                        }
                        else if (!_isStockGraph)
                        {
                            if (CacheManager.CacheManager.IndexCacheDict.ContainsKey(str[0]))
                            {
                                tabStripStockGraph.AddTab(str[0], "None", CacheManager.CacheManager.IndexCacheDict[str[0]].DisplayName.Replace("&", "&&").Replace("IDX_", string.Empty));
                            }
                            else
                            {
                                string cacheKey = str[0];
                                // The fallback caption is taken from the key split on '_'. Three
                                // or more parts use the second part, two parts use the first, and
                                // one part uses the whole key. Example: "X_Y_Z" gives "Y", "X_Y"
                                // gives "X".
                                var pair = str[0].Split('_');
                                if (pair.Length > 2)
                                {
                                    cacheKey = pair[1];
                                }
                                else if (pair.Length > 1)
                                {
                                    cacheKey = pair[0];
                                }
                                tabStripStockGraph.AddTab(str[0], "None", cacheKey.Replace("&", "&&").Replace("IDX_", string.Empty));
                            }
                        }
                        // The second part picks the tab to select, when a tab captioned with its
                        // display name exists. A plain cache hit sets the scrip picker and an IDX_
                        // hit sets the index picker, and either assignment can start a data
                        // request through that picker's change handler.
                        if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(str[1]))
                        {
                            displayName = CacheManager.CacheManager.GetInstrumentMaster[str[1]].StockItemData.DisplayName;
                            foreach (DevExpress.XtraTab.XtraTabPage xtraTabPage in tabStripStockGraph.TabPages)
                            {
                                if (xtraTabPage.Text.Equals(displayName))
                                {
                                    tabStripStockGraph.SelectedTabPage = xtraTabPage;
                                    MyScriptSearch.EditValue = str[1];
                                    int index = this.tabStripStockGraph.TabPages.IndexOf(xtraTabPage);
                                    // UpdateTabSelection is called directly only when the match is
                                    // the first page. For other pages, the work is left to the
                                    // selection change.
                                    if (index == 0)
                                    {
                                        UpdateTabSelection();
                                    }
                                    break;
                                }
                            }
                        }
                        else if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey("IDX_" + str[1]))
                        {
                            displayName = CacheManager.CacheManager.GetInstrumentMaster["IDX_" + str[1]].StockItemData.DisplayName;
                            foreach (DevExpress.XtraTab.XtraTabPage xtraTabPage in tabStripStockGraph.TabPages)
                            {
                                if (xtraTabPage.Text.Equals(displayName))
                                {
                                    tabStripStockGraph.SelectedTabPage = xtraTabPage;
                                    MyIndexSearch.EditValue = str[1];
                                    int index = this.tabStripStockGraph.TabPages.IndexOf(xtraTabPage);
                                    if (index == 0)
                                    {
                                        UpdateTabSelection();
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // For an entry without a tilde, the same lookups as above add a tab, with
                        // no selection or picker change.
                        if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(uSymbol))
                        {
                            displayName = CacheManager.CacheManager.GetInstrumentMaster[uSymbol].StockItemData.DisplayName;
                            tabStripStockGraph.AddTab(uSymbol, "None", displayName.Replace("&", "&&"));
                        }
                        else if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey("IDX_" + uSymbol))
                        {
                            displayName = CacheManager.CacheManager.GetInstrumentMaster["IDX_" + uSymbol].StockItemData.DisplayName;
                            tabStripStockGraph.AddTab(uSymbol, "None", displayName.Replace("&", "&&").Replace("IDX_", string.Empty));
                        }
                        else if (!_isStockGraph)
                        {
                            if (CacheManager.CacheManager.IndexCacheDict.ContainsKey(uSymbol))
                            {
                                tabStripStockGraph.AddTab(uSymbol, "None", CacheManager.CacheManager.IndexCacheDict[uSymbol].DisplayName.Replace("&", "&&").Replace("IDX_", string.Empty));
                            }
                            else
                            {
                                string cacheKey = uSymbol;
                                var pair = uSymbol.Split('_');
                                if (pair.Length > 2)
                                {
                                    cacheKey = pair[1];
                                }
                                else if (pair.Length > 1)
                                {
                                    cacheKey = pair[0];
                                }
                                tabStripStockGraph.AddTab(uSymbol, "None", cacheKey.Replace("&", "&&").Replace("IDX_", string.Empty));
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Remove-all is offered only when there is more than one page, since the selected page is
        /// always kept.
        /// </summary>
        private void EnableDisableRemoveAllButton()
        {
            try
            {
                if (this.tabStripStockGraph.TabPages.Count > 1)
                {
                    this.cmdRemoveAll.Enabled = true;
                }
                else
                {
                    this.cmdRemoveAll.Enabled = false;
                }

            }
            catch (System.Exception Ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        public void InitializeControl()
        {
        }

        public void LoadInternalLayout(string FileName)
        {
        }

        /// <summary>
        /// Internal layout is not persisted. Both save overloads return an empty string, and both
        /// load overloads do nothing.
        /// </summary>
        public string SaveInternalLayout()
        {
            return string.Empty;
        }

        public void LoadInternalLayout(string FileName, params object[] Values)
        {
        }

        public string SaveInternalLayout(params object[] Values)
        {
            return string.Empty;
        }

        /// <summary>
        /// UIMode and SyncLink are plain stored values.
        /// </summary>
        public string UIMode
        {
            get { return _uiMode; }
            set { _uiMode = value; }
        }

        public string SyncLink
        {
            get { return _syncLink; }
            set { _syncLink = value; }
        }

        #endregion

        private void ProcessRemoveTab()
        {
            try
            {
                // Updates are suspended so the selection change and the removal are drawn once.
                this.tabStripStockGraph.BeginUpdate();
                if (this.tabStripStockGraph.TabPages.Count > 1)
                {
                    DevExpress.XtraTab.XtraTabPage selectedPage = this.tabStripStockGraph.SelectedTabPage;
                    int index = this.tabStripStockGraph.TabPages.IndexOf(selectedPage);
                    // The new selection is moved before the page is removed, so the page being
                    // removed is not the selected one while it goes. The page to the left is
                    // chosen. When the first page closes, index becomes 2 so that TabPages[1], the
                    // right neighbour, is picked. This only runs with more than one page, so the
                    // last page cannot be closed here.
                    if (this.tabStripStockGraph.TabPages.Count - 1 < index)
                    {
                        this.tabStripStockGraph.SelectedTabPage = this.tabStripStockGraph.TabPages[this.tabStripStockGraph.TabPages.Count - 1];
                    }
                    else
                    {
                        // Example: with pages A, B and C and C selected (index 2), B is selected
                        // and C is removed. With A selected, index becomes 2, so TabPages[1],
                        // which is B, is selected and A is removed.
                        if (index == 0)
                            index = 2;
                        this.tabStripStockGraph.SelectedTabPage = this.tabStripStockGraph.TabPages[index - 1];
                    }
                    this.tabStripStockGraph.TabPages.Remove(selectedPage);
                }
            }
            catch (System.Exception Ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(Ex.ToString());
            }
            finally
            {
                this.tabStripStockGraph.EndUpdate();
            }
        }

        private void cmdRefresh_Click(object sender, EventArgs e)
        {
            // A zero-day range (same from and to date) is accepted. Only a to-date earlier than
            // the from-date is rejected.
            if ((this.dtToDate.DateTime - this.dtFromDate.DateTime).TotalDays >= 0)
            {
                this.ThreadSafeEnableDisable(false);
                // A price graph re-requests the current instrument for the chosen dates, and an
                // index graph resubscribes the index in the picker.
                if (this._isStockGraph)
                {
                    // As in the picker handler, when no request could be sent the chart is drawn
                    // at once from _Data and the inputs are re-enabled here. Otherwise the reply
                    // callback does both.
                    if (!InitDataRequestForStock(this._insItem))
                    {
                        InitGraph(this._insItem);
                        this.ThreadSafeEnableDisable(true);
                    }
                }
                else
                    SubscribeIndexData(this.MyIndexSearch.EditValue.ToString(), this.MyIndexSearch.Text);
            }
            else
            {
                CacheManager.CacheManager.CustomMessageBox.Show(this, "Invalid date range...!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.dtFromDate.Focus();
            }
        }

        #region DB File & WebServer Requested/Recived

        /// <summary>
        /// Sends the stock history request and reports whether it went out. True means
        /// WebServerDataRecived will later parse the reply and redraw; false tells the caller to
        /// draw from the current data itself. The wait form opened here is closed by InitGraph.
        /// </summary>
        private bool InitDataRequestForStock(FenbeNor.ObjectFactory.InstrumentMaster Item)
        {
            bool bFlag = false;
            try
            {
                // A null instrument returns false without clearing the chart or the data.
                if (Item == null) return bFlag;
                ShowProcessSpashForm();
                // The chart and _Data are cleared before the request, so a late or failed reply
                // leaves an empty chart, not the previous instrument's bars.
                ClearChart();
                _Data.Clear();

                FenbeNor.DataLayer.RequestHandler.ClientCallback WebCallback = WebServerDataRecived;
                // The symbol goes into a query string and is URL-encoded for that reason. A known
                // exchange is sent as its APIValue from ExchangeDictonary; an unknown one is sent
                // as the raw ExDestination.
                string exSymbol = System.Web.HttpUtility.UrlEncode(Item.StockItemData.ExchangeSymbol);
                string exDest = Item.StockItemData.ExDestination;
                if (FenbeNor.CacheManager.CacheManager.ExchangeDictonary.ContainsKey((Item.StockItemData.ExDestination)))
                    exDest = FenbeNor.CacheManager.CacheManager.ExchangeDictonary[Item.StockItemData.ExDestination].APIValue;

                // Both dates are sent as yyyyMMdd. That is also the 8-character form the reply
                // parser expects in column 0.
                string sFrom = dtFromDate.DateTime.ToString("yyyyMMdd");
                string sTo = dtToDate.DateTime.ToString("yyyyMMdd");

                // Only the exchange, the encoded symbol and the two dates vary in this query;
                // every other value is a fixed part of the request.
                string strParams = "reqType=OHLCHIST&isFirstReq=Y&exchange=" + exDest + "&product=14&symbol=" + exSymbol + "&periodType=D&intervalCount=0&intervalType=D&startDate=" + sFrom + "&lastDate=" + sTo + "&deviceType=AW";
                // This is called with the same request-type key before every new request and again
                // in Dispose, keyed by "OHLCHIST".
                RequestHandler.DisposeDelegate(new string[] { "OHLCHIST" });
                // The callback is registered with the request under the OHLCHIST key and is
                // invoked later with the reply.
                bFlag = RequestHandler.MTASRequest(strParams, "OHLCHIST", WebCallback, "");
                if (bFlag)
                    Log4FenbeNor.LogInformation("Sent web-params to MTASHandler.RequestHandler: " + strParams);
                else
                    Log4FenbeNor.LogInformation("Error in sending web-params to MTASHandler.RequestHandler." + strParams);
            }
            catch (Exception Ex)
            {
                // Only the message is logged, and the method returns false, so the caller takes
                // the draw-now path.
                Log4FenbeNor.LogError("RequestDataBaseFile: " + Ex.Message);
            }
            return bFlag;
        }

        /// <summary>
        /// Receives the server reply for a stock history request. The data is expected as an
        /// ArrayList of comma-separated text rows.
        /// </summary>
        private void WebServerDataRecived(object Data, short Len, string ReqType, bool Valid, int DataType)
        {
            ArrayList buFFer;

            System.Windows.Forms.MethodInvoker methodDelegate = null;
            try
            {

                if (this.AxChart != null)
                {
                    // Only DataType 1 with Valid set is parsed. Any other reply still reaches the
                    // redraw in finally.
                    if (DataType == 1 && Valid != false)
                    {
                        // The request type is compared without regard to case.
                        if (ReqType.ToLower() == "OHLCHIST".ToLower())
                        {
                            // The reply is cast to ArrayList. Anything else throws into the catch,
                            // and the finally still redraws.
                            buFFer = (ArrayList)Data;
                            // A list of one element or fewer is treated as no data, because the
                            // parse loop would read nothing from it.
                            if (buFFer.Count > 1)
                            {
                                if (!ReadInitialDataFromServer(buFFer))
                                {
                                    Log4FenbeNor.LogInformation("ERROR in Historical Price graph - ReadInitialDataFromServer.");
                                }
                            }
                            else
                            {
                                Log4FenbeNor.LogInformation("Historical Price graph - Requested data not available!");
                            }
                        }
                    }
                    else
                    {
                        Log4FenbeNor.LogInformation("Historical Price graph - Requested data web Error!");
                    }
                }
                else
                {
                    Log4FenbeNor.LogInformation("Historical Price graph DllResponse - [ AxChart == null ]");
                }
                // DataType 1001 is only logged; the redraw still happens in finally.
                if (DataType == 1001)
                {
                    Log4FenbeNor.LogInformation("Historical Price graph - Requested data not available 1001!");

                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
            finally
            {
                // The graph is rebuilt in finally, so an empty, invalid or failed response still
                // redraws from whatever _Data holds and closes the wait form through InitGraph.
                // The callback may arrive off the UI thread, hence BeginInvoke. Note that this
                // does not wait for the redraw.
                if (this.InvokeRequired)
                {
                    if (methodDelegate == null)
                    {
                        methodDelegate = new MethodInvoker(delegate
                        {
                            InitGraph(_insItem);
                        });
                    }
                    this.BeginInvoke(methodDelegate);
                }
                else
                {
                    InitGraph(_insItem);
                }
                // The inputs are re-enabled in every outcome, pairing with the disable done before
                // the request.
                this.ThreadSafeEnableDisable(true);

            }
        }

        /// <summary>
        /// Parses stock rows into _Data and reports whether at least one bar was stored.
        /// </summary>
        private bool ReadInitialDataFromServer(ArrayList a_Data)
        {
            bool bResult = false;
            string[] Arr;
            BarData barData = new BarData();
            try
            {
                // _Data is cleared again here, so a reply replaces the bars instead of adding to
                // them.
                _Data.Clear();
                try
                {
                    var orderedData = a_Data;
                    // The loop stops one element short, so the last entry of the server list is
                    // never read as a bar. With 5 entries, only indices 0 to 3 are parsed. Each
                    // parsed entry is a comma-separated row: date as yyyyMMdd, then open, high,
                    // low and close.
                    for (int i = 0; i <= orderedData.Count - 2; i++)
                    {
                        // Parsing stops as soon as the control is disposed or hidden, and the
                        // result turns false even though earlier rows were already added to _Data.
                        if (this.IsDisposed || this.Visible == false)
                        {
                            bResult = false;
                            break;
                        }
                        barData = new BarData();
                        // Example: a row of the form yyyyMMdd,101.5,103,100.2,102.8 gives Open
                        // 101.5, High 103, Low 100.2 and Close 102.8, with Volume left at 0.
                        Arr = orderedData[i].ToString().Split(',');

                        // The row holds no time part, so the timestamp is built at midnight and
                        // then shifted to hour 12 by GetJDateTime.
                        barData.jDate = GetJDateTime(GetTimestampForDateTimeString(Arr[0], string.Empty, false), AxChart);
                        // double.Parse uses the current culture. A value that does not parse
                        // throws, the inner catch logs it and the result becomes false, while rows
                        // already added stay in _Data.
                        barData.OpenPrice = double.Parse(Arr[1]);
                        barData.HighPrice = double.Parse(Arr[2]);
                        barData.LowPrice = double.Parse(Arr[3]);
                        barData.ClosePrice = double.Parse(Arr[4]);
                        _Data.Add(barData);
                        // The result is true as soon as one row has been added.
                        bResult = true;
                    }
                }
                catch (System.Exception Ex)
                {
                    Log4FenbeNor.LogError(Ex.Message + Ex.StackTrace);
                    bResult = false;
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
            return bResult;
        }

        /// <summary>
        /// Turns a yyyyMMdd date and an optional time into a DateTime. strDate must be exactly 8
        /// characters. A 5-digit time gets a leading zero (93015 becomes 093015, giving 09:30:15).
        /// With blnMsec, an 8-digit time is padded to 9 and its last three digits become
        /// milliseconds. On bad length or a parse failure, the value returned is DateTime.Now.
        /// </summary>
        private DateTime GetTimestampForDateTimeString(string strDate, string strTime, bool blnMsec = false)
        {
            DateTime timStamp = DateTime.Now;

            if (blnMsec == false)
            {
                // This overload's caller always passes an empty time, so this branch is skipped
                // and the date-only branch below is used.
                if ((strDate.Length == 8) && (strTime.Length >= 5))
                {
                    if (strTime.Length == 5)
                    {
                        strTime = "0" + strTime;
                    }
                    try
                    {
                        timStamp = new DateTime(int.Parse(strDate.Substring(0, 4)), //year
                                                                                 int.Parse(strDate.Substring(4, 2)), //Month                                 
                                                                                 int.Parse(strDate.Substring(6, 2)), // date
                                                                                 int.Parse(strTime.Substring(0, 2)), //hr
                                                                                 int.Parse(strTime.Substring(2, 2)),
                                                                                 int.Parse(strTime.Substring(4, 2)));
                    }
                    catch (System.Exception ex)
                    {
                        Log4FenbeNor.LogError(string.Format("GetTimestampFromDateTimeString: blnMsec={0}:{1}{2}", blnMsec, ex.Message, ex.StackTrace));
                    }
                }
                else if ((strDate.Length == 8))
                {
                    try
                    {
                        timStamp = new DateTime(int.Parse(strDate.Substring(0, 4)), //year
                                                                                 int.Parse(strDate.Substring(4, 2)), //Month                                 
                                                                                 int.Parse(strDate.Substring(6, 2)) // date
                                                                                 );
                    }
                    catch (System.Exception ex)
                    {
                        Log4FenbeNor.LogError(string.Format("GetTimestampFromDateTimeString: blnMsec={0}:{1}{2}", blnMsec, ex.Message, ex.StackTrace));
                    }
                }
                else
                {
                    Log4FenbeNor.LogInformation(string.Format("GetTimestampFromDateTimeString: Invalid strDate={0}, strTime={1}, blnMsec={2}", strDate, strTime, blnMsec));
                }
            }
            else
            {
                if ((strDate.Length == 8) && (strTime.Length >= 8))
                {
                    // Example with milliseconds: the time 93015250 is padded to 093015250, giving
                    // 09:30:15.250.
                    if (strTime.Length == 8)
                    {
                        strTime = "0" + strTime;
                    }
                    try
                    {
                        timStamp = new DateTime(int.Parse(strDate.Substring(0, 4)), //year
                                                                                 int.Parse(strDate.Substring(4, 2)), //Month                                 
                                                                                 int.Parse(strDate.Substring(6, 2)), // date
                                                                                 int.Parse(strTime.Substring(0, 2)), //hr
                                                                                 int.Parse(strTime.Substring(2, 2)),
                                                                                 int.Parse(strTime.Substring(4, 2)),
                                                                                 int.Parse(strTime.Substring(6, 3)));
                    }
                    catch (System.Exception ex)
                    {
                        Log4FenbeNor.LogError(string.Format("GetTimestampFromDateTimeString: blnMsec={0}:{1}{2}", blnMsec, ex.Message, ex.StackTrace));
                    }
                }
                else
                {
                    Log4FenbeNor.LogInformation(string.Format("GetTimestampFromDateTimeString: Invalid strDate={0}, strTime={1}, blnMsec={2}", strDate, strTime, blnMsec));
                }
            }
            return timStamp;
        }

        /// <summary>
        /// By-value overload, the one that ReadInitialDataFromServer binds to. An exception from
        /// the chart is swallowed and leaves the -1 result. Example: a bar dated at 00:00:00 is
        /// converted as 12:00:00 of the same day.
        /// </summary>
        private double GetJDateTime(System.DateTime zDate, AxSTOCKCHARTXLib.AxStockChartX AxChart)
        {
            int year = 0;
            int month = 0;
            int day = 0;
            int hour = 0;
            int min = 0;
            int sec = 0;

            year = zDate.Year;
            month = zDate.Month;
            day = zDate.Day;
            hour = zDate.Hour;
            // Same midnight-to-12 rule as the other overload, so bars built here and there line up
            // on the time axis. This overload returns -1 when the control is hidden or disposed.
            if (hour == 0)
            {
                hour = 12;
            }
            min = zDate.Minute;
            sec = zDate.Second;

            double ret = -1;

            try
            {
                if (this.Visible && !this.IsDisposed)
                {
                    ret = AxChart.ToJulianDate(year, month, day, hour, min, sec);
                }
            }
            catch
            {
                // nada
            }
            return ret;
        }

        /// <summary>
        /// Sends the index history request and reports whether it went out. The exchange and symbol
        /// are URL-encoded. If either is blank, no request is sent and false is returned, so the
        /// fallback in SubscribeIndexData draws from the current data. The tab update at the end
        /// runs whether or not the request was sent.
        /// </summary>
        private bool InitDataRequestForIndex(string strExchange, string strSymbol)
        {
            bool bFlag = false;
            try
            {
                ShowProcessSpashForm();
                ClearChart();
                _Data.Clear();

                FenbeNor.DataLayer.RequestHandler.ClientCallback WebCallback = WebServerIndexDataRecived;
                strSymbol = System.Web.HttpUtility.UrlEncode(strSymbol);
                string strParams = string.Empty;
                string strEx = System.Web.HttpUtility.UrlEncode(strExchange);

                string sFrom = dtFromDate.DateTime.ToString("yyyyMMdd");
                string sTo = dtToDate.DateTime.ToString("yyyyMMdd");

                if ((strExchange.Trim() != string.Empty) && (strSymbol.Trim() != string.Empty))
                {
                    strParams = "reqType=OHLCIDXH&isFirstReq=Y&exchange=" + strEx + "&product=13&symbol=" + strSymbol + "&periodType=D&intervalCount=0&intervalType=D&startDate=" + sFrom + "&lastDate=" + sTo + "&deviceType=AW";
                    // Same pattern as the stock request, keyed by "OHLCIDXH". The request is only
                    // built when both the exchange and the symbol are non-blank.
                    RequestHandler.DisposeDelegate(new string[] { "OHLCIDXH" });
                    bFlag = RequestHandler.MTASRequest(strParams, "OHLCIDXH", WebCallback, "");
                }
                if (bFlag)
                {
                    Log4FenbeNor.LogInformation("Sent web-params to MTASHandler.RequestHandler: " + strParams);
                }
                else
                {
                    Log4FenbeNor.LogInformation("Error in sending web-params to MTASHandler.RequestHandler." + strParams);
                }
                // This log line is written on every call, whether or not a request was sent, and
                // shows the encoded symbol.
                Log4FenbeNor.LogInformation(string.Format("RequestChart: strExchange={0}, strSymbol={1}, strParams={2}", strExchange, strSymbol, strParams));
            }
            catch (System.Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
            // Tab changes must happen on the UI thread. This method runs inside the worker task
            // started by SubscribeIndexData, so it marshals with BeginInvoke.
            if (InvokeRequired)
            {
                MethodInvoker methodDelegate = new MethodInvoker(delegate
                 {
                     UpdateTabForIndex();
                 });
                this.BeginInvoke(methodDelegate);
            }
            else
            {
                UpdateTabForIndex();
            }
            return bFlag;
        }

        /// <summary>
        /// Receives the index history reply and parses it into _Data, then redraws through
        /// InitIndex on the UI thread. The inputs are re-enabled in every outcome.
        /// </summary>
        private void WebServerIndexDataRecived(object Data, short Len, string ReqType, bool Valid, int DataType)
        {
            ArrayList buFFer = new ArrayList();
            string strRet = string.Empty;
            System.Windows.Forms.MethodInvoker methodDelegate = null;
            try
            {
                // The index reply is parsed without a minimum-length check, so a one-element list
                // leaves _Data empty with a true result.
                if (DataType == 1 && Valid != false)
                {
                    buFFer = (ArrayList)Data;
                    if (ReqType.ToLower() == "OHLCIDXH".ToLower())
                    {
                        if (ReadIndexInitialDataFromServer(buFFer))
                        {
                            Log4FenbeNor.LogInformation("End FetchChartIndex.");
                        }
                        else
                        {
                            Log4FenbeNor.LogInformation("ERROR in FetchChartIndex!");
                        }
                    }
                }
                else
                {
                    Log4FenbeNor.LogInformation("WebServerIndexDataRecived FAILED : Web Server Data Recived");
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
            finally
            {
                // Unlike the stock callback, the index path uses Invoke, so this callback blocks
                // until InitIndex has run on the UI thread.
                if (this.InvokeRequired)
                {
                    if (methodDelegate == null)
                    {
                        methodDelegate = new MethodInvoker(delegate
                        {
                            // InitIndex gets the key now in the index picker, which it uses only
                            // to find a caption when the picker text is empty.
                            InitIndex(MyIndexSearch.EditValue.ToString());
                        });
                    }
                    this.Invoke(methodDelegate);
                }
                else
                {
                    InitIndex(MyIndexSearch.EditValue.ToString());
                }
                this.ThreadSafeEnableDisable(true);
            }
        }

        /// <summary>
        /// Parses index rows into _Data, keeping only the date and the close.
        /// </summary>
        private bool ReadIndexInitialDataFromServer(ArrayList Data)
        {
            bool bResult = false;
            _Data.Clear();
            try
            {
                // As in the stock reader, the last element of the list is skipped. Index rows keep
                // only the close from column 4. Volume, open, high and low are set to zero, so the
                // legend's open, high and low figures carry no index data.
                for (int i = 0; i <= Data.Count - 2; i++)
                {
                    if (this.IsDisposed || this.Visible == false) 
                    {
                        bResult = false;
                        break;
                    }
                    BarData barData = new BarData();
         
                    string[] Arr = Data[i].ToString().Split(',');
                    // The date parses as midnight, and ToJulianDate keeps 00:00, unlike the stock
                    // reader, which moves bars to 12:00.
                    DateTime timStamp = GetTimestampForDateTimeString(Arr[0], string.Empty, false);
                    // Example: a row of the form yyyyMMdd,0,0,0,18250.4 stores Close 18250.4;
                    // columns 1 to 3 are not parsed.
                    double indexValue = double.Parse(Arr[4]);
                    barData.jDate = ToJulianDate(timStamp);
                    barData.ClosePrice = indexValue;
                    barData.Volume = 0;
                    barData.OpenPrice = 0;
                    barData.HighPrice = 0;
                    barData.LowPrice = 0;
                    _Data.Add(barData);
                }
                bResult = true;
            }
            catch (System.Exception Ex)
            {
                Log4FenbeNor.LogError(string.Format("FetchChart: {0}{1}", Ex.Message, Ex.StackTrace));
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// Looks up the index, then requests its data on a worker task. An unknown index, or a
        /// request that could not be sent, draws at once from the current data.
        /// </summary>
        private void SubscribeIndexData(string IndexName, string DisplayName)
        {
            try
            {
                bool _subscribeDefaultIdx = false; ;
                string tabDisplayName=DisplayName;
                FenbeNor.ObjectFactory.MarketDetails.IndexStatDetailInfo ObjItem = null;
                // The index may be cached under its plain name or with an "IDX_" prefix. The
                // prefixed hit also uses the prefixed key as the tab caption.
                if (FenbeNor.CacheManager.CacheManager.IndexCacheDict.ContainsKey(IndexName))
                {
                    ObjItem = FenbeNor.CacheManager.CacheManager.IndexCacheDict[IndexName];
                    if (string.IsNullOrEmpty(tabDisplayName))
                    {
                        tabDisplayName = ObjItem.DisplayName;
                    }
                }
                else if (FenbeNor.CacheManager.CacheManager.IndexCacheDict.ContainsKey("IDX_" + IndexName))
                {
                    tabDisplayName = "IDX_" + IndexName;
                    ObjItem = FenbeNor.CacheManager.CacheManager.IndexCacheDict["IDX_" + IndexName];
                }
                if (ObjItem != null)
                {
                    // The inputs are disabled here. They are re-enabled by the index reply
                    // callback, or by the fallback below when no request could be sent.
                    this.ThreadSafeEnableDisable(false);
                    Task payloadSaveTracker = Task.Factory.StartNew(() =>
                    {
                        // If the request cannot be sent, the task falls back on the UI thread
                        // to InitIndex with the current data and re-enables the inputs.
                        if (!InitDataRequestForIndex(ObjItem.ExDestination, ObjItem.IndexName))
                        {
                            this.BeginInvoke(new MethodInvoker(delegate
                            {
                                InitIndex(IndexName);
                                this.ThreadSafeEnableDisable(true);
                            }));
                        }
                        return;
                    });
                    // The caller waits at most 500 ms for the task and then returns, whether or
                    // not the request has been sent.
                    payloadSaveTracker.Wait(500);
                }
                else
                {
                    // An index missing from the cache under both key forms is drawn at once from
                    // _Data, with no request.
                    _subscribeDefaultIdx = true;
                }
                if (_subscribeDefaultIdx == true)
                {
                    InitIndex(IndexName);
                    this.ThreadSafeEnableDisable(true);
                }
            }
            catch (System.Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }
        #endregion


        /// <summary>
        /// The index caption prefers the current instrument, then the index cache entry, then the
        /// raw combo text. The "IDX_" prefix is stripped in every case.
        /// </summary>
        public string GetParentCaption
        {
            get
            {
                string sCaption = string.Empty;
                FenbeNor.ObjectFactory.MarketDetails.IndexStatDetailInfo objIndex = null;
                FenbeNor.ObjectFactory.FenbenorEnum objFenbenorBoard = null;
                if (_insItem != null)
                {
                    objFenbenorBoard = CacheManager.CacheManager.GetExchangeByAPIValue(_insItem.StockItemData.ExDestination);
                }

                if (this.IsIndexChartSubscribed == true)
                {

                    sCaption = MAX_IDX_CHART_MSG_TITLE;
                    if (objFenbenorBoard != null)
                    {
                        if (_insItem != null)
                        {
                            sCaption = MAX_IDX_CHART_MSG_TITLE + " - " + _insItem.StockItemData.DisplayName.Replace("IDX_", string.Empty) + " [" + objFenbenorBoard.DisplayString + "]";
                        }
                        else
                        {
                            // With no current instrument, the index cache supplies the name and
                            // exchange display; failing that, the raw picker text is used.
                            objIndex = GetIndexObject(MyIndexSearch.EditValue.ToString());
                            if (objIndex != null)
                            {
                                sCaption = MAX_IDX_CHART_MSG_TITLE + " - " + objIndex.DisplayName.Replace("IDX_", string.Empty) + " [" + objIndex.ExDestinationDisplay + "]";
                            }
                            else
                            {
                                sCaption = MAX_IDX_CHART_MSG_TITLE + " - " + MyIndexSearch.Text.Replace("IDX_", string.Empty);
                            }
                        }
                    }
                    else
                    {
                        if (_insItem != null)
                        {
                            sCaption = MAX_IDX_CHART_MSG_TITLE + " - " + _insItem.StockItemData.DisplayName.Replace("IDX_", string.Empty) + " [" + _insItem.StockItemData.ExDestination + "]";
                        }
                        else
                        {
                            objIndex = GetIndexObject(MyIndexSearch.EditValue.ToString());
                            if (objIndex != null)
                            {
                                sCaption = MAX_IDX_CHART_MSG_TITLE + " - " + objIndex.DisplayName.Replace("IDX_", string.Empty) + " [" + objIndex.ExDestinationDisplay + "]";
                            }
                            else
                            {
                                sCaption = MAX_IDX_CHART_MSG_TITLE + " - " + MyIndexSearch.Text.Replace("IDX_", string.Empty);
                            }
                        }
                    }
                }
                else
                {
                    // Script mode gives Historical Price Graph - <display name> [<exchange>],
                    // using the exchange's DisplayString when it resolves and the raw
                    // ExDestination otherwise.
                    sCaption = MAX_CHART_MSG_TITLE;
                    if (objFenbenorBoard != null)
                    {
                        sCaption = MAX_CHART_MSG_TITLE + " - " + _insItem.StockItemData.DisplayName + " [" + objFenbenorBoard.DisplayString + "]";
                    }
                    else
                    {
                        sCaption = MAX_CHART_MSG_TITLE + " - " + _insItem.StockItemData.DisplayName + " [" + _insItem.StockItemData.ExDestination + "]";
                    }
                }

                return sCaption;
            }
        }

        /// <summary>
        /// Tries the plain name first, then the "IDX_" form. Returns null when neither is cached.
        /// </summary>
        private FenbeNor.ObjectFactory.MarketDetails.IndexStatDetailInfo GetIndexObject(string IndexName)
        {
            FenbeNor.ObjectFactory.MarketDetails.IndexStatDetailInfo ObjItem = null;
            if (FenbeNor.CacheManager.CacheManager.IndexCacheDict.ContainsKey(IndexName))
            {
                ObjItem = FenbeNor.CacheManager.CacheManager.IndexCacheDict[IndexName];
            }
            else if (FenbeNor.CacheManager.CacheManager.IndexCacheDict.ContainsKey("IDX_" + IndexName))
            {
                ObjItem = FenbeNor.CacheManager.CacheManager.IndexCacheDict["IDX_" + IndexName];
            }
            return ObjItem;
        }
        #region Chart Optionss

        /// <summary>
        /// Zoom in and custom zoom both call ZoomUserDefined, and zoom out and reset zoom both call
        /// ResetZoom.
        /// </summary>
        private void barZoomIn_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxChart.ZoomUserDefined();
        }

        private void barZoomOut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxChart.ResetZoom();
        }

        private void barCustomZoom_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxChart.ZoomUserDefined();
        }

        private void barResetZoom_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AxChart.ResetZoom();
        }

        /// <summary>
        /// Lets the user pick a foreground colour, starting from the current one; Cancel leaves it
        /// unchanged. The stored _ForeColor property is not updated.
        /// </summary>
        private void barForeColor_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Color clr = AxChart.ChartForeColor;
            ColorDialog frmcolor = new System.Windows.Forms.ColorDialog();
            frmcolor.Color = clr;
            if (frmcolor.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                AxChart.ChartForeColor = frmcolor.Color;
            }
        }

        private void barBackColor_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Color clr = AxChart.ChartBackColor;
            ColorDialog frmcolor = new System.Windows.Forms.ColorDialog();
            frmcolor.Color = clr;
            if (frmcolor.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                AxChart.ChartBackColor = frmcolor.Color;
            }
        }

        /// <summary>
        /// Shows the maximum of the main series chosen by GetSeriesName, or a warning when the
        /// chart returns the invalid-series value.
        /// </summary>
        private void barMaxValue_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string SeriesName = GetSeriesName();
            double d = AxChart.GetMaxValue(SeriesName);
            if (d == -987654321)
            {
                CacheManager.CacheManager.CustomMessageBox.Show(this, SeriesName + " is not a valid series", AxChart.Symbol + " Max Value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                CacheManager.CacheManager.CustomMessageBox.Show(this, "Maximum Value reached : " + d.ToString(), AxChart.Symbol + " Max Value", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void barMinValue_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string SeriesName = GetSeriesName();
            double d = AxChart.GetMinValue(SeriesName);
            if (d == -987654321)
            {
                CacheManager.CacheManager.CustomMessageBox.Show(this, SeriesName + " is not a valid series", AxChart.Symbol + " Min Value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                CacheManager.CacheManager.CustomMessageBox.Show(this, "Minimum Value reached : " + d.ToString(), AxChart.Symbol + " Min Value", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void barLineChart_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.AxChart != null)
            {
                // Only the series type recorded for the legend changes here. The chart is then
                // rebuilt, and each button is disabled while its mode is active.
                _userChartType = STOCKCHARTXLib.SeriesType.stLineChart;
                this.barBarChart.Enabled = true;
                this.barLineChart.Enabled = false;
                MakeChart();
                ShowInfo();
            }
        }

        /// <summary>
        /// The bar option records stVolumeChart, so ShowInfo writes Bar into the legend, and the
        /// chart is rebuilt as for the line option.
        /// </summary>
        private void barBarChart_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.AxChart != null)
            {
                _userChartType = STOCKCHARTXLib.SeriesType.stVolumeChart;
                this.barBarChart.Enabled = false;
                this.barLineChart.Enabled = true;
                MakeChart();
                ShowInfo();
            }
        }
        #endregion

        #region Wait Form

        private void ShowProcessSpashForm()
        {
            if (this.InvokeRequired)
            {
                // After the invoked call the method returns, so the body below runs once, on the
                // UI thread.
                this.Invoke(new InvokeProcessCallback(ShowProcessSpashForm));
                return;
            }
            // The wait form is not stacked if one is already visible, and it is not shown for a
            // hidden control. Parent.Parent is taken as a DockPanel. A floating panel hosts the
            // wait form on its float form; otherwise the main UI form hosts it.
            if (_processSplashForm != null && _processSplashForm.IsSplashFormVisible)
            {
                return;
            }
            if (!this.Visible)
            {
                return;
            }
            if (this.Parent != null && this.Parent.Parent != null)
            {
                TxWaitForm waitForm = new TxWaitForm();
                DevExpress.XtraBars.Docking.DockPanel parentPanel = this.Parent.Parent as DevExpress.XtraBars.Docking.DockPanel;
                if (parentPanel.FloatForm != null)
                {
                    _processSplashForm = new TxSplashScreenManager(parentPanel.FloatForm, waitForm.GetType(), false, false);
                }
                else
                {
                    _processSplashForm = new TxSplashScreenManager(CacheManager.CacheManager.UIManagerForm, waitForm.GetType(), false, false);
                }
                // The manager stays in _processSplashForm so that the close call can find this
                // wait form.
                _processSplashForm.ShowWaitForm();
            }
        }

        private void CloaseProcessSpashForm()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new InvokeProcessCallback(CloaseProcessSpashForm));
                return;
            }
            // Only a visible wait form is closed, so calling this twice is harmless.
            if (_processSplashForm != null && _processSplashForm.IsSplashFormVisible)
            {
                _processSplashForm.CloseWaitForm();
            }
        }

        #endregion

        #region Split

        /// <summary>
        /// Delegates matching CreateAxChart and PlotAxChart, used to re-invoke them on the UI
        /// thread.
        /// </summary>
        private delegate void DoCreateAxChart(ref AxSTOCKCHARTXLib.AxStockChartX AxChart, string Symbol, string Index, FenbeNor.ObjectFactory.ChartType chartType, ArrayList Data, bool PlotPreFetchData);

        private delegate void DoPlotAxChart(ref AxSTOCKCHARTXLib.AxStockChartX AxChart, string Symbol, string Index, FenbeNor.ObjectFactory.ChartType chartType, BarData barData);

        private delegate void delegatePlotting();

        private string GetSeriesName()
        {
            // Series are named "<symbol>.close" when volume or index series share the chart, and
            // just "<symbol>" for the plain line types (see PlotAxChart). A negative panel means
            // the .close form is absent.
            string SeriesName = null;
            try
            {
                int panel = 0;
                // Example: for symbol ABC on a ScripVolume chart, ABC.close is found and returned.
                // On a ScripLine chart ABC.close has no panel, so ABC is returned. If reading the
                // chart throws, the name built so far is returned, which may be null.
                SeriesName = AxChart.Symbol + ".close";
                panel = AxChart.GetPanelBySeriesName(SeriesName);
                if (panel < 0)
                {
                    SeriesName = AxChart.Symbol;
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
            return SeriesName;
        }

        /// <summary>
        /// Pads the main series' Y scale by a margin chosen per instrument. It does nothing when
        /// the series has no panel or the chart shows scrip plus index.
        /// </summary>
        private void SetScale()
        {
            try
            {
                if (this.AxChart != null)
                {
                    string SeriesName = GetSeriesName();
                    int panel = 0;

                    panel = AxChart.GetPanelBySeriesName(SeriesName);
                    if (panel != -1)
                    {
                        if (MyChartType != FenbeNor.ObjectFactory.ChartType.ScripIndexLine && MyChartType != FenbeNor.ObjectFactory.ChartType.ScripIndexVolume)
                        {
                            dblTempMax = AxChart.GetMaxValue(SeriesName);
                            dblTempMin = AxChart.GetMinValue(SeriesName);

                            // Y-scale padding around the series min and max. Currencies get 0.0025
                            // on each side. Other instruments get 3, or 5 ticks when a tick size
                            // is known. Example: tick 0.05 gives a 0.25 margin, so the axis runs
                            // from min - 0.25 to max + 0.25.
                            if (this._IsCurrency == true)
                            {
                                dblTopMargin = 0.0025;
                                dblBottomMargin = 0.0025;
                            }
                            else
                            {
                                dblTopMargin = 3;
                                dblBottomMargin = 3;
                                if (ObjSymbolSelected != null && ObjSymbolSelected.StockItemData.TickSize > 0)
                                {
                                    dblTopMargin = (double)ObjSymbolSelected.StockItemData.TickSize * 5;
                                    dblBottomMargin = dblTopMargin;
                                }
                            }
                            // Example: a currency series ranging from 1.1000 to 1.1200 gets a
                            // scale from 1.0975 to 1.1225.
                            AxChart.SetYScale(panel, dblTempMax + dblTopMargin, dblTempMin - dblBottomMargin);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }
        
       
        #endregion
    }
}
