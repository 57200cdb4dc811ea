/*
 * Shows a trade-by-trade history for one instrument at a time, with one tab per instrument on a
 * strip at the bottom of the control. Picking an instrument through the search box, the instrument
 * dialog, a tab switch or the refresh button ends in LoadInstDetails. That method builds an
 * STKTRDRQ request, binds a fresh list to the grid, disables the control and hands the request to
 * the OperationCompleted subscriber. The control stays disabled until the static
 * CacheManager.ServerDataRecived event reports TIMEINSALESCOMPLETED. When a graph layout file
 * exists, each row added to the grid is also appended to an embedded StockChartX chart, with trade
 * times turned into Julian dates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using FenbeNor.ObjectFactory;

namespace FenbeNor.BaseUI.DALVEVIK.Common
{
    public partial class TimeinSales : DevExpress.XtraEditors.XtraUserControl, FenbeNor.Interfaces.IPersistentWidget
    {
        private const double MAX_MARGIN = 5d;
        private const double MIN_MARGIN = 0.5;

        #region EventHandler
        /// <summary>
        /// Must have a subscriber. LoadInstDetails builds and sends a request only when this event
        /// is non-null, passing it the UIManagerTransactions object and the request type string.
        /// </summary>
        public event FenbeNor.ObjectFactory.OperationCompeled OperationCompleted = null;
        /// <summary>
        /// Raised only by CreateTimeinSalesStrib, and only when a subscriber exists, with the
        /// symbol to select and the string MarketwatchScriptAdd.
        /// </summary>
        public event FenbeNor.ObjectFactory.ScriptOperations ScriptEvent = null;
        #endregion

        #region SelectionProperties
        /// <summary>
        /// Instrument of the tab last handled by UpdateTabSelection. LoadInstDetails looks up the
        /// exchange display name for the window title only when this is non-null.
        /// </summary>
        private FenbeNor.ObjectFactory.InstrumentMaster _insItem = null;
        private string _UniqueSymbol = string.Empty;
        #endregion

        #region Data

        private string strProduct = string.Empty;
        private string strExchange = string.Empty;
        /// <summary>
        /// Starts as an empty instance and is replaced in ApplyGridSettings by the settings the
        /// cache holds under the key TimeinSales.
        /// </summary>
        private FenbeNor.ObjectFactory.GridSettingsMaster m_GridSettingMaster = new FenbeNor.ObjectFactory.GridSettingsMaster();

        /// <summary>
        /// List the grid is bound to. LoadInstDetails replaces it with a new list for every request
        /// and gives the same instance to the request as its DataBinding, so rows added to that
        /// list are the rows the grid shows.
        /// </summary>
        private BindingList<FenbeNor.ObjectFactory.BaseObject> m_DataBind = null;
        private string m_sRequestType = null;

        /// <summary>
        /// Unique id of the last STKTRDRQ sent. The close-tab handler compares it before and after
        /// its work to learn whether closing a tab caused a new request.
        /// </summary>
        private string _uid;
        /// <summary>
        /// True only while tabStripTimeInSales_CloseButtonClick runs. It keeps LoadInstDetails from
        /// disabling the control in the middle of that handler, which disables the control itself
        /// at the end when a request went out.
        /// </summary>
        private bool _closeBtnPressed = false;
        /// <summary>
        /// Exchange symbol of the last request, used only in the completion log line.
        /// </summary>
        private string _sym = string.Empty;

        public string RequestType
        {
            get { return m_sRequestType; }
            set
            {
                m_sRequestType = value;
            }
        }

        /// <summary>
        /// Set only by ApplyGridSettings, when the graph layout file exists. It gates chart
        /// recreation in LoadInstDetails and the per-row plotting in txgTradesHistory_RowAdded.
        /// </summary>
        private bool _hasGraph = false;
        public bool HasGraph
        {
            get { return _hasGraph; }
            set { _hasGraph = value; }
        }

        /// <summary>
        /// Cleared while the close handler removes a page. The SelectedPageChanged raised by the
        /// removal then sends no request, and the handler sends one for the page it selects itself.
        /// </summary>
        private bool _sendDataReq = true;

        #endregion

        #region Chart Declaration
        /// <summary>
        /// One-shot flag. It is set on left button down and cleared by the first mouse move after
        /// that, which records the pan anchor.
        /// </summary>
        private bool blnLeftButtonDownCapture;
        /// <summary>
        /// Held while the left button is down; panning happens only while it is true.
        /// </summary>
        private bool blnLeftButtonDown;
        private int intPanXpos = 0;
        private int intPanYpos = 0;
        /// <summary>
        /// Record under the mouse from the last move event, or -1 when the event's record could not
        /// be converted.
        /// </summary>
        private int intRecordIndex = 0;

        private double dblLtp = 0;
        private double dblPrevClosePrice = 0;
        private STOCKCHARTXLib.SeriesType _userChartType = STOCKCHARTXLib.SeriesType.stLineChart;
        private ArrayList _Data = new ArrayList();
        /// <summary>
        /// Reused for every added grid row. Being a struct, it is passed to PlotAxChart by value.
        /// </summary>
        private TimeinSales.BarData _bar;
        private int _seriesWeight = 1;
        private FenbeNor.ObjectFactory.ChartType MyChartType;

        private bool _ChartScrollOnDrag = false;
        private bool blnShowLineMarker = false;
        private bool blnShowSeriesPointLabels = false;
        /// <summary>
        /// These defaults hold only when CacheManager.PriceGraphConfig is null; otherwise the
        /// constructor overwrites them from that configuration.
        /// </summary>
        private int intPointsVisible = 20;
        private bool blnShowVolumePanel = true;
        private bool blnResolveLabelOverlappingMode = true;
        private bool blnResolveAxisOverlappingMode = true;
        private int intOverlappingMinIndent = 10;
        private bool blnShowGridLines = true;
        private bool blnShowGridLinesMinor = true;
        private bool blnShowLegend = true;
        private bool blnAutoPanChart = true;

        private bool blnLogging = false;
        private bool blnShowTimeWithDate = false;

        /// <summary>
        /// Y value of the horizontal line drawn last. DrawConstantLine removes the line at this
        /// value before adding the new one. It starts at 0, so the first call removes at 0.
        /// </summary>
        private double _prevHorizLinePos = 0;

        private double dblTradePrice;
        private double dblTradeTime;
        private double dblTradeVolume;
        private double dblTradeQuantity;
        private double dblPrevTradeTime;
        private DateTime dtTradeTime;
        private double dblTradeIndex;
        private double dblPrevIndexTime;
        #endregion

        #region Indicators

        #region GraphFormat
        /// <summary>
        /// Like every property in this region except ChartScrollOnDrag and _SeriesWeight, the
        /// getter returns a fixed value and the setter discards what is assigned. So InitGraph
        /// always applies a white foreground, a black background and a Gainsboro grid.
        /// </summary>
        public System.Drawing.Color _ForeColor
        {
            get
            {
                return System.Drawing.ColorTranslator.FromHtml("White");
            }
            set { }
        }
        public System.Drawing.Color _BackColor
        {
            get
            {
                return System.Drawing.ColorTranslator.FromHtml("Black");
            }
            set { }
        }
        public System.Drawing.Color _GridColor
        {
            get
            {
                return System.Drawing.ColorTranslator.FromHtml("Gainsboro");
            }
            set { }
        }
        public System.Drawing.Color _BarColor
        {
            get
            {
                return System.Drawing.ColorTranslator.FromHtml("CornflowerBlue");
            }
            set { }
        }
        public System.Drawing.Color _UpColor
        {
            get
            {
                return System.Drawing.ColorTranslator.FromHtml("#80FF80");
            }
            set { }
        }
        public System.Drawing.Color _DownColor
        {
            get
            {
                return System.Drawing.ColorTranslator.FromHtml("#FF0000");
            }
            set { }
        }
        public System.Drawing.Color _SeriesColor
        {
            get
            {
                return System.Drawing.ColorTranslator.FromHtml("White");
            }
            set { }
        }
        public System.Drawing.Color _OpenColor
        {
            get
            {
                return System.Drawing.ColorTranslator.FromHtml("OrangeRed");
            }
            set { }
        }
        public System.Drawing.Color _CloseColor
        {
            get
            {
                return System.Drawing.ColorTranslator.FromHtml("Lime");
            }
            set { }
        }
        public System.Drawing.Color _HighColor
        {
            get
            {
                return System.Drawing.ColorTranslator.FromHtml("DarkKhaki");
            }
            set { }
        }
        public System.Drawing.Color _LowColor
        {
            get
            {
                return System.Drawing.ColorTranslator.FromHtml("DodgerBlue");
            }
            set { }
        }

        public bool _ShowXgrid
        {
            get { return true; }
            set { }
        }
        public bool _ShowYgrid
        {
            get { return true; }
            set { }
        }

        public bool _ShowPanelSeparators
        {
            get { return true; }
            set { }
        }

        public bool _ShowPanelBorders
        {
            get { return false; }
            set { }
        }

        public bool _DisplayTiles
        {
            get { return true; }
            set { }
        }

        public bool _DisplayLeftClickBox
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// Off by default. When true, AxStockChartX_MouseMoveEvent scrolls the chart while the left
        /// button is held.
        /// </summary>
        public bool ChartScrollOnDrag
        {
            get { return _ChartScrollOnDrag; }
            set { _ChartScrollOnDrag = value; }
        }

        public int _BarWidth
        {
            get { return 5; }
            set { }
        }

        public int _SeriesWeight
        {
            get { return _seriesWeight; }
            set { _seriesWeight = value; }
        }

        public int _ScaleDecimals
        {
            get { return 2; }
            set { }
        }

        public int _RightDrawingSpace
        {
            get { return 10; }
            set { }
        }

        public int _SeriesPanelHeightRatio
        {
            get { return 55; }
            set { }
        }

        public int _VisibleRecordsMax
        {
            get { return 30; }
            set { }
        }

        public int _MaxDisplayRecords
        {
            get { return 75; }
            set { }
        }

        public int _VisibleRecordsMin
        {
            get { return 10; }
            set { }
        }

        public int _CandleWickWidth
        {
            get { return 1; }
            set { }
        }


        public string _ScaleType
        {
            get { return "Linear"; }
            set { }
        }

        public string _ScaleAlignment
        {
            get { return "Left"; }
            set { }
        }

        public bool _ShowThreeDCandle
        {
            get { return true; }
            set { }
        }

        public bool _ShowWideCandle
        {
            get { return false; }
            set { }
        }

        public bool _ShowDravasBoxes
        {
            get { return false; }
            set { }
        }

        public bool _ShowRecordsOnXlables
        {
            get { return false; }
            set { }
        }

        public bool _ShowRealTime
        {
            get { return true; }
            set { }
        }

        public bool _ShowTimePrecision
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// Read by the paint handler. Because it is fixed at true, whether the last-tick label is
        /// drawn depends only on the chart state.
        /// </summary>
        public bool _ShowRealTimeLabel
        {
            get { return true; }
            set { }
        }

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Order matters: InitializeComponent creates the controls, InitItems binds the search box,
        /// and ApplyGridSettings restores the grid and the optional graph layout before any handler
        /// below is wired. Each -= before += leaves exactly one subscription. cmdRefresh.Click is
        /// also wired in InitializeComponent, so the pair removes that handler and adds it back,
        /// and a click loads only once.
        /// </summary>
        public TimeinSales()
        {
            InitializeComponent();
            InitItems();
            ApplyGridSettings();

            cmdRefresh.Click -= cmdRefresh_Click;
            cmdRefresh.Click += new EventHandler(cmdRefresh_Click);

            ScriptSearch.EditValueChanged -= ScriptSearch_EditValueChanged;
            ScriptSearch.EditValueChanged += new EventHandler(ScriptSearch_EditValueChanged);
            tabStripTimeInSales.SelectedPageChanged -= tabStripTimeInSales_SelectedPageChanged;
            tabStripTimeInSales.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(tabStripTimeInSales_SelectedPageChanged);
            tabStripTimeInSales.CloseButtonClick -= tabStripTimeInSales_CloseButtonClick;
            tabStripTimeInSales.CloseButtonClick += new EventHandler(tabStripTimeInSales_CloseButtonClick);
            cmdScriptSelect.Click -= cmdScriptSelect_Click;
            cmdScriptSelect.Click += new EventHandler(cmdScriptSelect_Click);

            cmdRemoveAll.Click -= cmdRemoveAll_Click;
            cmdRemoveAll.Click += new EventHandler(cmdRemoveAll_Click);

            // The static event holds a reference to this control until Dispose removes the
            // handler. The -= first keeps a second subscription from forming.
            FenbeNor.CacheManager.CacheManager.ServerDataRecived -= CacheManager_ServerDataRecived;
            FenbeNor.CacheManager.CacheManager.ServerDataRecived += new FenbeNor.ObjectFactory.ServerDataRecivedCompleted(CacheManager_ServerDataRecived);

            // Overrides the designer value InAllTabPageHeaders, so close buttons show only on the
            // active tab and under the mouse.
            tabStripTimeInSales.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InActiveTabPageHeaderAndOnMouseHover;

            // Graph settings are copied once, here. Later changes to PriceGraphConfig do not reach
            // a control that already exists.
            if (FenbeNor.CacheManager.CacheManager.PriceGraphConfig != null)
            {
                intPointsVisible = FenbeNor.CacheManager.CacheManager.PriceGraphConfig.PointsVisible;
                blnShowVolumePanel = FenbeNor.CacheManager.CacheManager.PriceGraphConfig.ShowVolumePanel;
                blnShowLineMarker = FenbeNor.CacheManager.CacheManager.PriceGraphConfig.ShowLineMarker;
                blnShowSeriesPointLabels = FenbeNor.CacheManager.CacheManager.PriceGraphConfig.ShowSeriesPointLabels;
                blnResolveLabelOverlappingMode = FenbeNor.CacheManager.CacheManager.PriceGraphConfig.ResolveLabelOverlappingMode;
                blnResolveAxisOverlappingMode = FenbeNor.CacheManager.CacheManager.PriceGraphConfig.ResolveAxisOverlappingMode;
                intOverlappingMinIndent = FenbeNor.CacheManager.CacheManager.PriceGraphConfig.OverlappingMinIndent;
                blnShowGridLines = FenbeNor.CacheManager.CacheManager.PriceGraphConfig.ShowGridLines;
                blnShowGridLinesMinor = FenbeNor.CacheManager.CacheManager.PriceGraphConfig.ShowGridLinesMinor;
                blnShowLegend = FenbeNor.CacheManager.CacheManager.PriceGraphConfig.ShowLegend;
                blnLogging = FenbeNor.CacheManager.CacheManager.PriceGraphConfig.Logging;
                blnAutoPanChart = FenbeNor.CacheManager.CacheManager.PriceGraphConfig.AutoPanChart;
                blnShowTimeWithDate = FenbeNor.CacheManager.CacheManager.PriceGraphConfig.ShowTimeWithDate;
            }
        }

        /// <summary>
        /// Receives every message CacheManager raises and acts only on the TIMEINSALESCOMPLETED
        /// topic. It sets the global completion flag, logs the number of rows now in the grid, and
        /// re-enables the control. Both branches call EnableScreen, so a completion carrying any
        /// UID, not only _uid, unlocks the screen. Exceptions are logged and not rethrown.
        /// </summary>
        private void CacheManager_ServerDataRecived(object Data = null, string Topic = null, string UID = null)
        {
            try
            {
                if (Topic != null && Topic == "TIMEINSALESCOMPLETED")
                {
                    FenbeNor.CacheManager.CacheManager.IsTimeinSalesCompleted = true;

                    FenbeNor.Utilities.Log4FenbeNor.LogInformation(string.Format("TimeinSales [{0}] with {1} rows for {2} Symbol, UniqueRequestID {3}", Topic, txgTradesHistory.Rows.Count, _sym, _uid));

                    if (UID == _uid)
                    {
                        EnableScreen();

                    }
                    else
                    {
                        EnableScreen();
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Can be called from any thread. Off the UI thread it marshals a delegate through Invoke
        /// that sets Enabled on the control and on the tab strip. On the UI thread it uses the
        /// ThreadSafeEnableDisable helper of both instead.
        /// </summary>
        private void EnableScreen()
        {
            MethodInvoker methodInvokerDelegate = delegate()
            {
                this.Enabled = true;
                this.tabStripTimeInSales.Enabled = true;
            };
            if (this.InvokeRequired)
            {
                this.Invoke(methodInvokerDelegate);
                return;
            }
            else
            {
                this.ThreadSafeEnableDisable(true);
                this.tabStripTimeInSales.ThreadSafeEnableDisable(true);
            }
        }

        /// <summary>
        /// initiating control and all events with data binding
        /// </summary>
        /// <param name="DataSource">data binding instance</param>
        /// <param name="RequestObject">objectbase</param>
        /// <param name="e">ItemClickEventArgs for preidentified click object</param>
        public TimeinSales(BindingList<FenbeNor.ObjectFactory.BaseObject> DataSource, ObjectFactory.BaseObject RequestObject, DevExpress.XtraBars.ItemClickEventArgs e) : this()
        {
            // e and e.Item must be non-null. The menu item name becomes RequestType, and the data
            // source is kept only when that name is MNU_TIMEANDSALES, the same value
            // WidgetClassName reports.
            m_sRequestType = e.Item.Name;
            if (e.Item.Name == "MNU_TIMEANDSALES")
            {

                m_DataBind = DataSource;
            }
        }

        #endregion

        /// <summary>
        /// After a Yes answer this removes every tab except the selected one. With Count tabs it
        /// makes Count - 1 removals at position iTraverse. That position is 0 until the loop index
        /// reaches the selected index and 1 after, which steps over the kept page. Trace: tabs
        /// A,B,C,D with C selected (index 2). i=0 removes A, i=1 removes B, and i=2 raises
        /// iTraverse to 1 and removes D, leaving C.
        /// </summary>
        private void cmdRemoveAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Do you want to remove all un-selected tab(s)", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                {
                    int iCount = tabStripTimeInSales.TabPages.Count;

                    int iTraverse = 0;
                    int iSelectedindex = tabStripTimeInSales.SelectedTabPageIndex;
                    for (int i = 0; i < iCount - 1; i++)
                    {
                        if (i == iSelectedindex)
                        {
                            iTraverse++;
                        }
                        tabStripTimeInSales.TabPages.RemoveAt(iTraverse);
                    }
                    // With one page left, its close button is hidden and Remove All is disabled,
                    // the same rule UpdateTabSelection applies.
                    if (tabStripTimeInSales.TabPages.Count == 1)
                    {
                        tabStripTimeInSales.TabPages[0].ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
                        cmdRemoveAll.Enabled = false;
                    }
                    else
                    {
                        cmdRemoveAll.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #region Select ScriptSearch
        /// <summary>
        /// Opens a modal dialog that hosts InstrumentSelect. The picks come back through
        /// InstrumentScriptSelctionCompleted while the dialog is open. So once ShowDialog returns,
        /// the tab count already includes them and Remove All can be enabled.
        /// </summary>
        private void cmdScriptSelect_Click(object sender, EventArgs e)
        {
            try
            {
                FenbeNor.BaseUI.Common.InstrumentSelect objInstrumentSelect = new FenbeNor.BaseUI.Common.InstrumentSelect(FenbeNor.ObjectFactory.InstrumentSelectionSource.TimeInSales);
                objInstrumentSelect.ScriptSelctionCompleted -= new FenbeNor.ObjectFactory.InstrumentSelected(InstrumentScriptSelctionCompleted);
                objInstrumentSelect.ScriptSelctionCompleted += new FenbeNor.ObjectFactory.InstrumentSelected(InstrumentScriptSelctionCompleted);
                FenbeNor.BaseControls.Controls.TxForm ObjForm = new FenbeNor.BaseControls.Controls.TxForm();
                // The selector is widened by 100 pixels before the form takes its size, so the
                // dialog gets the extra width too.
                objInstrumentSelect.Width = objInstrumentSelect.Width + 100;
                ObjForm.Size = new System.Drawing.Size(objInstrumentSelect.Width, objInstrumentSelect.Height);
                ObjForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                ObjForm.MinimizeBox = false;
                ObjForm.MaximizeBox = false;
                ObjForm.Controls.Add(objInstrumentSelect);
                objInstrumentSelect.Dock = DockStyle.Fill;
                // KeyPreview lets ObjForm_KeyUp see Escape even when a child control of the
                // selector has focus.
                ObjForm.KeyPreview = true;
                ObjForm.KeyUp += ObjForm_KeyUp;
                ObjForm.StartPosition = FormStartPosition.CenterScreen;
                ObjForm.ShowInTaskbar = false;
                ObjForm.Text = "Instrument Add";
                CenterToScreen(ObjForm);

                // ShowDialog must run on the UI thread; when called from another thread, Invoke
                // marshals it there.
                if (this.InvokeRequired)
                {
                    Invoke(new MethodInvoker(delegate()
                    {
                        ObjForm.ShowDialog(this);
                    }));
                }
                else
                {
                    ObjForm.ShowDialog(this);
                }

                if (tabStripTimeInSales.TabPages.Count > 1)
                {
                    cmdRemoveAll.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Only Escape is handled; the form arrives as sender and is passed to
        /// ProcessFormClosureFocus.
        /// </summary>
        void ObjForm_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    if (e.KeyCode == Keys.Escape)
                    {
                        FenbeNor.UIFocusHelper.ApplicationFocus.ProcessFormClosureFocus(sender);
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }




        /// <summary>
        /// Callback from the instrument selector. The limit check counts every selected item,
        /// including ones already open as tabs, and rejects the whole selection if the sum exceeds
        /// 100. With 95 tabs and 6 picks (101) nothing is added; with 95 tabs and 5 picks every new
        /// one is added.
        /// </summary>
        private void InstrumentScriptSelctionCompleted(IList<FenbeNor.ObjectFactory.InstrumentMaster> Items)
        {
            try
            {
                if ((tabStripTimeInSales.TabPages.Count + Items.Count) > 100)
                {
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Maximum of 100 Symbols can be added" + "\n\nYou have added : " + tabStripTimeInSales.TabPages.Count.ToString() + "\nYou have selected : " + Items.Count.ToString(), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (Items.Count > 0)
                {
                    for (int Counter = 0; Counter < Items.Count; Counter++)
                    {
                        // Each item has its own try, so a failing instrument is logged and the
                        // rest are still added.
                        try
                        {
                            // Duplicates are skipped by comparing the unique symbol with the first
                            // segment of each tab's Tag.
                            if (ScriptAlreadyFound(Items[Counter].StockItemData.UniqueSymbol) == false)
                            {
                                tabStripTimeInSales.AddTab(Items[Counter].StockItemData.UniqueSymbol, "", Items[Counter].StockItemData.DisplayName);
                                // Once any instrument is added, the Default page also gets a close
                                // button.
                                pageDefault.ShowCloseButton = DevExpress.Utils.DefaultBoolean.True;
                                if (tabStripTimeInSales.TabPages.Count > 1)
                                {
                                    tabStripTimeInSales.SelectedTabPage.ShowCloseButton = DevExpress.Utils.DefaultBoolean.True;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Tags are read as a '|' separated string whose first segment is the unique symbol. Pages
        /// with no Tag never match. Split always returns at least one element, so the length check
        /// passes for any non-null Tag. On an exception the search stops and the current result,
        /// false unless a match was already found, is returned.
        /// </summary>
        private bool ScriptAlreadyFound(string UniqueSymbol)
        {
            bool blnFound = false;
            try
            {
                foreach (DevExpress.XtraTab.XtraTabPage sItem in tabStripTimeInSales.TabPages)
                {
                    if (sItem.Tag != null)
                    {
                        string[] sValue = sItem.Tag.ToString().Split('|');
                        if (sValue.Length > 0)
                        {
                            if (sValue[0].Equals(UniqueSymbol))
                            {
                                blnFound = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return blnFound;
        }

        /// <summary>
        /// Null input is ignored. The search box value is set first; when that assignment raises
        /// EditValueChanged, ScriptSearch_EditValueChanged opens or selects the matching tab.
        /// _UniqueSymbol only records the symbol.
        /// </summary>
        public void SetScript(FenbeNor.ObjectFactory.InstrumentMaster ObjInsMaster)
        {
            try
            {
                if (ObjInsMaster != null)
                {
                    ScriptSearch.EditValue = ObjInsMaster.StockItemData.UniqueSymbol;
                    _UniqueSymbol = ObjInsMaster.StockItemData.UniqueSymbol;
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Centers on the primary screen's working area using integer halves. A 600x400 form on a
        /// 1920x1040 area is placed at (660, 320).
        /// </summary>
        private void CenterToScreen(Form Item)
        {
            Item.Location = new System.Drawing.Point(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width / 2 - Item.Width / 2, System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height / 2 - Item.Height / 2);
        }

        /// <summary>
        /// Acts on SelectedTabPage, not on the sender, and only when more than one page exists;
        /// with one page nothing is removed. _sendDataReq is off during the removal, so the strip's
        /// own selection change sends no request. The handler then picks the next page itself.
        /// </summary>
        private void tabStripTimeInSales_CloseButtonClick(object sender, EventArgs e)
        {
            try
            {
                // Snapshot of the request id. If selecting a page below sends a new request, _uid
                // changes and the control is disabled at the end of the handler.
                string sPrevUid = _uid;
                _closeBtnPressed = true;
                if (tabStripTimeInSales.TabPages.Count > 1)
                {
                    _sendDataReq = false;
                    int iClosedIndex = tabStripTimeInSales.TabPages.IndexOf(tabStripTimeInSales.SelectedTabPage);
                    tabStripTimeInSales.TabPages.Remove(tabStripTimeInSales.SelectedTabPage);
                    _sendDataReq = true;
                    if (tabStripTimeInSales.TabPages.Count < iClosedIndex)
                    {
                        tabStripTimeInSales.SelectedTabPage = tabStripTimeInSales.TabPages[tabStripTimeInSales.TabPages.Count];
                    }
                    else if (iClosedIndex == 0 || iClosedIndex == 1)
                    {
                        // Closing index 0 or 1 selects the first page and calls UpdateTabSelection
                        // directly. When page 0 is already selected after the removal, the
                        // assignment raises no SelectedPageChanged and no request would go out.
                        tabStripTimeInSales.SelectedTabPage = tabStripTimeInSales.TabPages[0];
                        UpdateTabSelection();
                    }

                    else
                    {
                        // Otherwise the page before the closed one is selected. Closing index 3
                        // selects the page now at index 2, and its change event sends the request.
                        tabStripTimeInSales.SelectedTabPage = tabStripTimeInSales.TabPages[iClosedIndex - 1];
                    }
                }
                _closeBtnPressed = false;
                // When a request was sent, the control stays disabled until the server reports
                // TIMEINSALESCOMPLETED and EnableScreen runs.
                if (_uid != sPrevUid)
                {
                    this.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        public string WorkspaceName { get; set; }

        /// <summary>
        /// Sends a request for every selection change except those made while the close handler has
        /// _sendDataReq cleared.
        /// </summary>
        private void tabStripTimeInSales_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (_sendDataReq == true)
            {
                UpdateTabSelection();
            }
        }
        /// <summary>
        /// Resolves the symbol for the selected page: the strip's USymbol when set, otherwise the
        /// first '|' segment of the page Tag. It loads the instrument from the cache, shows the
        /// symbol in the search box and calls LoadInstDetails. Then it applies the close-button
        /// rule: a single page gets no close button and Remove All is disabled, and with more pages
        /// both are turned on.
        /// </summary>
        private void UpdateTabSelection()
        {
            try
            {
                if (tabStripTimeInSales.SelectedTabPage != null && tabStripTimeInSales.SelectedTabPage.Tag != null)
                {
                    string uSymbol = string.Empty;

                    if (tabStripTimeInSales.USymbol == null)
                    {
                        string[] sValue = tabStripTimeInSales.SelectedTabPage.Tag.ToString().Split('|');
                        uSymbol = sValue[0];
                    }
                    else
                    {
                        uSymbol = tabStripTimeInSales.USymbol;
                    }
                    _insItem = FenbeNor.CacheManager.CacheManager.GetInstrumentMaster[uSymbol];
                    ScriptSearch.EditValue = uSymbol;

                    LoadInstDetails(_insItem);
                    if (tabStripTimeInSales.TabPages.Count == 1)
                    {
                        tabStripTimeInSales.TabPages[0].ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
                        cmdRemoveAll.Enabled = false;
                    }
                    else
                    {
                        tabStripTimeInSales.TabPages[0].ShowCloseButton = DevExpress.Utils.DefaultBoolean.True;
                        cmdRemoveAll.Enabled = true;
                    }
                }
                else
                {
                    // A selected page without a Tag, such as Default, sends nothing. It only hides
                    // the close button when that page is the only one.
                    if (tabStripTimeInSales.TabPages.Count == 1)
                    {
                        tabStripTimeInSales.TabPages[0].ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
                        cmdRemoveAll.Enabled = false;
                    }

                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// On Scriptsearch Combo EditValue change get the values and load selected Time and Sales
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScriptSearch_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Makes sure the LoadInstDetails reached through the tab selection below is
                // allowed to send. A null value returns before anything changes.
                FenbeNor.CacheManager.CacheManager.SuccessDownload = true;
                string SelectedUniqueSymbol = string.Empty;
                if (ScriptSearch.EditValue != null)
                {
                    SelectedUniqueSymbol = ScriptSearch.EditValue.ToString();
                }
                else
                {
                    return;
                }
                // The combo text is the fallback tab caption; the cached DisplayName is used
                // instead when the symbol is known.
                string SelectedDisplayName = ScriptSearch.Text;
                if (FenbeNor.CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(SelectedUniqueSymbol))
                {
                    SelectedDisplayName = FenbeNor.CacheManager.CacheManager.GetInstrumentMaster[SelectedUniqueSymbol].StockItemData.DisplayName;
                }
                bool blnNewTab = true;
                List<DevExpress.XtraTab.XtraTabPage> RemovePage = new List<DevExpress.XtraTab.XtraTabPage>();
                //Cheks wheter a pages is added or not . if not already added then we are creating a new page 
                foreach (DevExpress.XtraTab.XtraTabPage PageItem in tabStripTimeInSales.TabPages)
                {
                    //We are doing this for dueto the reason  when we are not selecting any 
                    //scriptsearchcombobox item then we will be clearing all the default entries
                    if (PageItem.Text.Equals("Default"))
                    {
                        // The page named Default is collected, and
                        // removal happens after the loop so the collection is not changed while it
                        // is enumerated.
                        RemovePage.Add(PageItem);
                    }
                    // A page whose Tag starts with the selected symbol is reselected and the loop
                    // stops, so no second tab is made for the same instrument.
                    if (PageItem.Tag != null)
                    {
                        string[] sValue = PageItem.Tag.ToString().Split('|');
                        if (sValue[0].Equals(SelectedUniqueSymbol))
                        {
                            blnNewTab = false;
                            tabStripTimeInSales.SelectedTabPage = PageItem;
                            break;
                        }
                    }
                }
                foreach (DevExpress.XtraTab.XtraTabPage RItem in RemovePage)
                {
                    tabStripTimeInSales.TabPages.Remove(RItem);
                }
                if (blnNewTab)
                {
                    // AddTab returns the new page. Selecting it raises SelectedPageChanged, which
                    // leads through UpdateTabSelection to LoadInstDetails.
                    tabStripTimeInSales.SelectedTabPage = tabStripTimeInSales.AddTab(SelectedUniqueSymbol, "", SelectedDisplayName);
                    pageDefault.ShowCloseButton = DevExpress.Utils.DefaultBoolean.True;
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// RefreshAll EventHandler 
        /// </summary>
        private void cmdRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // SuccessDownload must be true for LoadInstDetails to send, so it is reset first.
                // A null selected row sends nothing.
                FenbeNor.CacheManager.CacheManager.SuccessDownload = true;
                LoadInstDetails(ScriptSearch.GetSelectedRow());
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void InitItems()
        {
            // The arguments are the DisplayName and UniqueSymbol field names. Every handler here
            // treats EditValue as a unique symbol.
            ScriptSearch.BindControl("DisplayName", "UniqueSymbol");
        }

        /// <summary>
        /// Public entry that loads one instrument. ObjItems is dereferenced without a null check.
        /// If the search box assignment already led to a request, that request cleared
        /// SuccessDownload, so the direct LoadInstDetails call sends nothing more.
        /// </summary>
        public void GetInstDetails(FenbeNor.ObjectFactory.InstrumentMaster ObjItems)
        {
            FenbeNor.CacheManager.CacheManager.SuccessDownload = true;
            ScriptSearch.EditValue = ObjItems.StockItemData.UniqueSymbol;
            LoadInstDetails(ObjItems);
        }

        /// <summary>
        /// Called once, from the constructor. It restores the grid columns from
        /// CFG\Layout\TimeinSales.xml under the start-up folder. The optional TimeinSalesGraph.xml,
        /// when present, restores the whole layout control, turns on _hasGraph and hooks RowAdded
        /// so grid rows get charted.
        /// </summary>
        private void ApplyGridSettings() //Grid Viewer
        {
            try
            {
                //data gridview settings
                txgTradesHistory.RestoreLayout(Application.StartupPath + @"\CFG\Layout\TimeinSales.xml");
                if (System.IO.File.Exists(Application.StartupPath + @"\CFG\Layout\TimeinSalesGraph.xml"))
                {
                    _hasGraph = true;
                    txLayoutControl1.RestoreLayoutFromXml(Application.StartupPath + @"\CFG\Layout\TimeinSalesGraph.xml");
                    txgTradesHistory.RowAdded -= new EventHandler<Dapfor.Net.Ui.GridRowEventArgs>(txgTradesHistory_RowAdded);
                    txgTradesHistory.RowAdded += new EventHandler<Dapfor.Net.Ui.GridRowEventArgs>(txgTradesHistory_RowAdded);
                }
                txgTradesHistory.Rows.Clear();
                // m_DataBind is null when this runs from the constructor; LoadInstDetails binds
                // the real list later.
                txgTradesHistory.DataSource = m_DataBind;
                m_GridSettingMaster = FenbeNor.CacheManager.CacheManager.GetGridSettings("TimeinSales");
                txgTradesHistory.PattrenHighlightSettings = m_GridSettingMaster.PattrenSettings;
                txgTradesHistory.GridSettings = m_GridSettingMaster.GridHeaderSettings;
                txgTradesHistory.ColumnSettings = m_GridSettingMaster.ColumnSettings;
                txgTradesHistory.EnableLayoutChangeNotification = m_GridSettingMaster.LayoutChangeWarning;
                txgTradesHistory.LayoutChangeWarningCaptionResID = m_GridSettingMaster.WarningMsgCaptionResID;
                txgTradesHistory.LayoutChangeWarningResID = m_GridSettingMaster.WarningMsgResID;
                txgTradesHistory.ToolTipFieldList = m_GridSettingMaster.TooltipFields;
                txgTradesHistory.EnableToolTip = m_GridSettingMaster.EnableToolTip;
                txgTradesHistory.EnableBaloonToolTip = m_GridSettingMaster.EnableBaloonToolTip;
                txgTradesHistory.SearchField = m_GridSettingMaster.SearchField;
                txgTradesHistory.SearchType = m_GridSettingMaster.SearchType;
                txgTradesHistory.MatchType = m_GridSettingMaster.MatchType;
                // Single-row selection and a fixed first header apply regardless of the stored
                // settings.
                txgTradesHistory.Selection.MultipleEnabled = false;
                txgTradesHistory.Headers[0].Configurable = false;
                txgTradesHistory.HeaderAutoStrech = m_GridSettingMaster.HeaderAutoStrech;

                // The application-wide fonts are used only when both are set; otherwise both fonts
                // come from the TimeinSales grid settings.
                if (FenbeNor.CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null && FenbeNor.CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                {
                    foreach (Dapfor.Net.Ui.Header HeaderItem in txgTradesHistory.Headers)
                    {
                        HeaderItem.Appearance.RowFont = FenbeNor.CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                        HeaderItem.Appearance.ColumnCaptionFont = FenbeNor.CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                    }
                }
                else
                {
                    foreach (Dapfor.Net.Ui.Header HeaderItem in txgTradesHistory.Headers)
                    {
                        HeaderItem.Appearance.RowFont = m_GridSettingMaster.GridFont;
                        HeaderItem.Appearance.ColumnCaptionFont = m_GridSettingMaster.GridHeaderFont;
                    }
                }
                txgTradesHistory.Selection.Color = FenbeNor.CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;
                // Overrides the designer value of true for this grid.
                txgTradesHistory.ShowNegative = false;
                txgTradesHistory.ShowZeroValue = true;
                txgTradesHistory.UpdateHeaderSettings();

                // The title goes on the grandparent container. Before the control is parented, no
                // title is set here.
                if (this.Parent != null && this.Parent.Parent != null)
                {
                    this.Parent.Parent.Text = "Time in Sales";
                }

            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// The only path that sends a request; null input does nothing. With a graph, CreateAxChart
        /// is called first with a line chart type and an empty ArrayList, even when no request
        /// follows. The global SuccessDownload flag works as a one-request gate: it is cleared
        /// before sending, and each caller sets it back to true first. The catch also restores it,
        /// so a failure does not block later loads.
        /// </summary>
        private void LoadInstDetails(FenbeNor.ObjectFactory.InstrumentMaster ObjItems)
        {
            try
            {
                if (ObjItems != null)
                {
                    if (_hasGraph)
                    {
                        MyChartType = FenbeNor.ObjectFactory.ChartType.LineChart;
                        CreateAxChart(ref AxChart, ObjItems.StockItemData.ExchangeSymbol, string.Empty, MyChartType, new ArrayList(), false);
                    }
                    if (FenbeNor.CacheManager.CacheManager.SuccessDownload)
                    {
                        //If the PriceUpdate is tarking too much time
                        FenbeNor.CacheManager.CacheManager.SuccessDownload = false;//technically this shold be blocked by desinging
                        // Without a subscriber no request is built, and SuccessDownload stays
                        // cleared until a caller resets it.
                        if (OperationCompleted != null)
                        {
                            // Cleared here and set back to true by the TIMEINSALESCOMPLETED
                            // handler.
                            FenbeNor.CacheManager.CacheManager.IsTimeinSalesCompleted = false;
                            strExchange = ObjItems.StockItemData.ExDestination;
                            FenbeNor.ObjectFactory.MarketDetails.TimeinSales TimeinSales = new FenbeNor.ObjectFactory.MarketDetails.TimeinSales();
                            FenbeNor.ObjectFactory.FenbenorEnum objFenbeNorEnum = null;
                            // Nothing is sent when no product can be resolved for the exchange.
                            objFenbeNorEnum = FenbeNor.CacheManager.CacheManager.GetProduct(ObjItems.StockItemData.ExDestination, ObjItems.StockItemData.Product);
                            if (objFenbeNorEnum != null)
                            {
                                TimeinSales.Product = objFenbeNorEnum.APIValue;
                                TimeinSales.ExDestination = FenbeNor.CacheManager.CacheManager.ExchangeDictonary[ObjItems.StockItemData.ExDestination].APIValue;
                                TimeinSales.Symbol = ObjItems.StockItemData.UniqueSymbolAPI;
                                TimeinSales.TransactionDate = 0;
                                TimeinSales.TransactionTime = 0;
                                _sym = ObjItems.StockItemData.ExchangeSymbol;
                                FenbeNor.ObjectFactory.UIManagerTransactions apiReq = new FenbeNor.ObjectFactory.UIManagerTransactions();
                                apiReq.RequestObject = TimeinSales;
                                // A fresh list for each request. The grid is cleared and rebound
                                // to it, so rows of the previous instrument are dropped and only
                                // this request's rows appear.
                                m_DataBind = new BindingList<FenbeNor.ObjectFactory.BaseObject>();
                                apiReq.DataBinding = m_DataBind;
                                txgTradesHistory.Rows.Clear();
                                txgTradesHistory.DataSource = m_DataBind;
                                apiReq.RequestType = "STKTRDRQ";
                                // The id is kept in _uid for the completion log and for the
                                // close-tab check.
                                apiReq.UniqueRequestID = FenbeNor.Utilities.UtilitiesBase.GetUniqueNumber();
                                _uid = apiReq.UniqueRequestID;
                                // The control stays disabled until TIMEINSALESCOMPLETED arrives
                                // and EnableScreen runs. Inside the close handler the disabling is
                                // left to that handler.
                                if (_closeBtnPressed == false)
                                {
                                    this.Enabled = false;
                                }
                                // The list, the grid binding, _uid and the disabled state are all
                                // set before the request is handed over, so they are in place for
                                // whatever the subscriber does with it.
                                OperationCompleted(apiReq, "STKTRDRQ");
                                strProduct = ObjItems.StockItemData.Product;
                                if (this.Parent != null && this.Parent.Parent != null)
                                {
                                    FenbeNor.ObjectFactory.FenbenorEnum ENumExch = null;
                                    if (_insItem != null)
                                    {
                                        ENumExch = FenbeNor.CacheManager.CacheManager.GetExchangeByAPIValue(ObjItems.StockItemData.ExDestination);
                                    }
                                    if (ENumExch != null)
                                    {
                                        // Ampersands are doubled because WinForms treats a single
                                        // & in Text as a mnemonic marker, so a DisplayName of A&B
                                        // is shown as A&B.
                                        this.Parent.Parent.Text = "Time in Sales - " + ObjItems.StockItemData.DisplayName.Replace("&", "&&") + " [" + ENumExch.DisplayString + "]";
                                    }
                                    else
                                    {
                                        this.Parent.Parent.Text = "Time in Sales - " + ObjItems.StockItemData.DisplayName.Replace("&", "&&") + " [" + ObjItems.StockItemData.ExDestination + "]";
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                FenbeNor.CacheManager.CacheManager.SuccessDownload = true;
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds the strip from a comma-separated list, first clearing every page, Default
        /// included. A plain item adds a tab when its symbol is in the instrument cache; unknown
        /// symbols are skipped. An item of the form a~b adds a. Then, if b is cached, it raises
        /// ScriptEvent for b and selects the first page whose caption equals b's display name. Only
        /// pages added so far are searched, so b must appear at or before that item.
        /// </summary>
        public void CreateTimeinSalesStrib(string UsymbolList)
        {
            try
            {
                string[] sList = UsymbolList.Split(',');
                //clear all existing tabs
                tabStripTimeInSales.TabPages.Clear();
                string strDisplayname = string.Empty;
                foreach (string sItem in sList)
                {

                    if (sItem.Contains("~"))
                    {
                        string[] item = sItem.Split('~');

                        if (FenbeNor.CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(item[0]))
                        {
                            strDisplayname = FenbeNor.CacheManager.CacheManager.GetInstrumentMaster[item[0]].StockItemData.DisplayName;
                            tabStripTimeInSales.AddTab(item[0], "None", strDisplayname);
                        }
                        //Here the active selection is jump forward for only the first items.
                        if (FenbeNor.CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(item[1]))
                        {
                            if (ScriptEvent != null)
                            {
                                ScriptEvent(item[1], "MarketwatchScriptAdd");
                            }
                            strDisplayname = FenbeNor.CacheManager.CacheManager.GetInstrumentMaster[item[1]].StockItemData.DisplayName;
                            foreach (DevExpress.XtraTab.XtraTabPage item2 in tabStripTimeInSales.TabPages)
                            {
                                if (item2.Text.Equals(strDisplayname))
                                {
                                    tabStripTimeInSales.SelectedTabPage = item2;
                                    int index = tabStripTimeInSales.TabPages.IndexOf(item2);
                                    // Index 0 needs an explicit UpdateTabSelection, since right
                                    // after the rebuild the first page can already be selected and
                                    // assigning it again raises no change event. Example: with the
                                    // list S1,S2~S1, the match is S1 at index 0, so the request is
                                    // sent from here.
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
                        if (FenbeNor.CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(sItem))
                        {
                            strDisplayname = FenbeNor.CacheManager.CacheManager.GetInstrumentMaster[sItem].StockItemData.DisplayName;
                            tabStripTimeInSales.AddTab(sItem, "None", strDisplayname);
                        }

                    }

                }

            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #region IPersistentWidget

        /// <summary>
        /// This Method is Called when User is Restoring
        /// Widget Board and its Child User Controls
        /// This Method can be used to Call back Method which requiers Internal UI controls.
        /// </summary>
        public void InitializeControl()
        {

        }

        /// <summary>
        /// Restore the Internal Layout : UserControl Specific COde Can be dumped and redone here
        /// </summary>
        /// <param name="FileName"></param>
        public void LoadInternalLayout(string FileName)
        {
        }

        public void ResetData()
        {

        }


        /// <summary>
        /// Restore IDefaultGridLayout() for all Grid Controls.
        /// </summary>
        public void RestoreIDefaultGridLayout()
        {

        }
        /// <summary>
        /// Save LayOut for all  Grid Controls.
        /// </summary>
        public void SaveIGridLayout()
        {

        }
        /// <summary>
        /// Save Internal Layout: UserControl Specific Code Should be Added Here, that Shodul be used while Scheduled
        /// </summary>
        public string SaveInternalLayout()
        {
            // No internal layout is saved; callers always get an empty string.
            return string.Empty;
        }

        /// <summary>
        /// Decides if LayoutContextMenu Need to be Shown for the User Control.
        /// </summary>
        public bool ShowGridLayoutContextMenu
        {
            get { return false; }
        }

        /// <summary>
        /// This is used while Restoring Saved WorkSpace
        /// </summary>
        public string WidgetClassName
        {
            // Must match the menu item name that the data-source constructor checks.
            get { return "MNU_TIMEANDSALES"; }
        }

        /// <summary>
        /// This is used While Merging this widget
        /// </summary>
        public string WidgetClassUSymbol
        {
            get 
            {
                string uSymbol = string.Empty;
                uSymbol = tabStripTimeInSales.USymbolList;
                return uSymbol;
            }
        }

        public void LoadInternalLayout(string FileName, params object[] Values)
        {
        }

        public string SaveInternalLayout(params object[] Values)
        {
            return string.Empty;
        }

        private string _uiMode;
        public string UIMode
        {
            get
            {
                return _uiMode;
            }
            set
            {
                _uiMode = value;
            }
        }

        private string _syncLink;
        public string SyncLink
        {
            get
            {
                return _syncLink;
            }
            set
            {
                _syncLink = value;
            }
        }

        #endregion

        #region TimeinSalesGraphMehtods
        //Chart Intialization
        private void InitGraph()
        {
            try
            {
                // Each handler is detached before it is attached, so repeated calls keep one
                // subscription each.
                AxChart.OnLButtonDown -= new EventHandler(AxStockChartX_OnLButtonDown);
                AxChart.OnLButtonDown += new EventHandler(AxStockChartX_OnLButtonDown);
                AxChart.OnLButtonUp -= new EventHandler(AxStockChartX_OnLButtonUp);
                AxChart.OnLButtonUp += new EventHandler(AxStockChartX_OnLButtonUp);
                AxChart.MouseMoveEvent -= new AxSTOCKCHARTXLib._DStockChartXEvents_MouseMoveEventHandler(AxStockChartX_MouseMoveEvent);
                AxChart.MouseMoveEvent += new AxSTOCKCHARTXLib._DStockChartXEvents_MouseMoveEventHandler(AxStockChartX_MouseMoveEvent);
                AxChart.PaintEvent -= new AxSTOCKCHARTXLib._DStockChartXEvents_PaintEventHandler(AxStockChartX_PaintEvent);
                AxChart.PaintEvent += new AxSTOCKCHARTXLib._DStockChartXEvents_PaintEventHandler(AxStockChartX_PaintEvent);

                AxChart.VolumePostfixLetter = ""; //Not to Use k, m in Volume
                // The colors come from the fixed-value format properties above.
                AxChart.ChartForeColor = _ForeColor;
                AxChart.ChartBackColor = _BackColor;
                AxChart.Gridcolor = _GridColor;
                AxChart.Update();
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Both flags are set. The capture flag is used up by the next mouse move, which records
        /// where the drag started.
        /// </summary>
        private void AxStockChartX_OnLButtonDown(object sender, EventArgs e)
        {
            blnLeftButtonDownCapture = true;
            blnLeftButtonDown = true;
        }

        /// <summary>
        /// Clearing both flags ends panning, and focus returns to this control.
        /// </summary>
        private void AxStockChartX_OnLButtonUp(object sender, EventArgs e)
        {
            blnLeftButtonDownCapture = false;
            blnLeftButtonDown = false;
            this.Focus();
        }

        /// <summary>
        /// Tracks the record under the cursor and, when ChartScrollOnDrag is on, pans while the
        /// left button is held. The anchor x is taken on the first move after button down and is
        /// not updated during the drag. So each later move right of it scrolls one more record
        /// right, each move left of it one record left, and moves at the anchor's x do nothing.
        /// </summary>
        private void AxStockChartX_MouseMoveEvent(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_MouseMoveEvent e)
        {
            try
            {
                // A failed conversion of e.record yields -1.
                intRecordIndex = (int)e.record;
            }
            catch
            {
                intRecordIndex = -1;
            }

            if (AxChart != null)
            {
                try
                {
                    if (_ChartScrollOnDrag)
                    {
                        //Panning the Cursor

                        if (blnLeftButtonDownCapture)
                        {
                            intPanXpos = e.x;
                            intPanYpos = e.y;
                            blnLeftButtonDownCapture = false;
                        }
                        if (blnLeftButtonDown)
                        {
                            if (intPanXpos < e.x)
                            {
                                AxChart.ScrollRight(1);
                                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.PanEast;
                            }
                            else if (intPanXpos > e.x)
                            {
                                AxChart.ScrollLeft(1);
                                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.PanWest;
                            }
                        }
                    }
                }
                catch
                {
                }
            }

        }

        /// <summary>
        /// Draws the last-tick label only on the panel that holds the main series, and only when
        /// real-time X labels are on. The value shown is that series' value at the last visible
        /// record.
        /// </summary>
        private void AxStockChartX_PaintEvent(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_PaintEvent e)
        {
            if (_ShowRealTimeLabel == true && AxChart != null && AxChart.RecordCount > 0)
            {
                string strSeries = GetSeriesName();
                int pno = 0;
                double dblValue = 0;
                pno = AxChart.GetPanelBySeriesName(strSeries);
                if (pno == e.panel && AxChart.RealTimeXLabels == true)
                {
                    dblValue = AxChart.GetValue(strSeries, AxChart.LastVisibleRecord);
                    AxChart.ShowLastTick(strSeries, dblValue);
                }
            }
        }

        /// <summary>
        /// Sets the Y range of the main series panel with a margin. It acts only when the chart has
        /// records, the series has a panel, and the chart type is none of JapaneseCandlestick,
        /// LineChart or JapaneseCandlestickVolumeChart.
        /// </summary>
        private void SetScaleY(double LTP)
        {
            try
            {
                if (AxChart != null && AxChart.RecordCount > 0)
                {
                    string strSeries = GetSeriesName();
                    int pno = 0;
                    pno = AxChart.GetPanelBySeriesName(strSeries);
                    if (pno != -1 && MyChartType != FenbeNor.ObjectFactory.ChartType.JapaneseCandlestick && MyChartType != FenbeNor.ObjectFactory.ChartType.LineChart && MyChartType != FenbeNor.ObjectFactory.ChartType.JapaneseCandlestickVolumeChart)
                    {
                        double dblCoefficient = 0.2;
                        double buffer = 0.2;
                        double dblScaleMax = AxChart.GetMaxValue(strSeries);
                        double dblScaleMin = AxChart.GetMinValue(strSeries);

                        // Margin choice: if either extreme is a whole number the margin is 5 each
                        // way, else 0.5. A maximum of 1000 or more adds max/1000 + 10 to the
                        // margin and uses the result on both sides. Example: max 1500.25 and min
                        // 1490.75 give 0.5 + 1.50025 + 10 = 12.00025, so the axis becomes
                        // 1512.25025 to 1478.74975 when LTP lies inside the range.
                        if (dblScaleMax == System.Math.Truncate(dblScaleMax) ||
                            dblScaleMin == System.Math.Truncate(dblScaleMin))
                        {
                            dblCoefficient = 5;
                            buffer = 5;
                        }
                        else
                        {
                            dblCoefficient = 0.5;
                            buffer = 0.5;
                        }

                        if (dblScaleMax >= 1000)
                        {
                            dblCoefficient += (dblScaleMax / 1000.0) + 10.0;
                            buffer = dblCoefficient;
                        }

                        // An LTP outside the series range moves the matching edge out to it before
                        // the margin is applied.
                        if (LTP > dblScaleMax)
                        {
                            dblScaleMax = LTP;
                        }
                        if (LTP < dblScaleMin)
                        {
                            dblScaleMin = LTP;
                        }
                        AxChart.SetYScale(pno, (dblScaleMax + dblCoefficient), (dblScaleMin - buffer));
                    }
                }

            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }

        }

        //Draw Constant Lines to find Less Than or Greater Than Values like Prev Close Price
        private void DrawConstantLine(ref AxSTOCKCHARTXLib.AxStockChartX AxChart, double dblYpos = 0)
        {
            // Off the UI thread the call is run again through Invoke with the same arguments
            // packed in an object array. On the UI thread a null chart is ignored.
            if (this.InvokeRequired)
            {
                this.Invoke(new DoDrawConstantLine(DrawConstantLine), new object[] { AxChart, dblYpos });
            }
            else if (AxChart != null)
            {
                try
                {
                    string strSeries = GetSeriesName();
                    int pno = AxChart.GetPanelBySeriesName(strSeries);
                    if (pno != -1)
                    {
                        // Lines are identified by their Y value. The previous one is removed by
                        // the value kept in _prevHorizLinePos before the new line is added and its
                        // value recorded.
                        AxChart.RemoveHorizontalLine(pno, _prevHorizLinePos);
                        AxChart.AddHorizontalLine(pno, dblYpos);
                        AxChart.Update();
                        _prevHorizLinePos = dblYpos;
                    }
                }
                catch (Exception x)
                {
                    FenbeNor.Utilities.Log4FenbeNor.LogError(string.Format("DoDrawConstantLine! {0}", x.Message + x.StackTrace));
                }
            }
        }

        #endregion

        #region TimeinSales Crud Operations

        /// <summary>
        /// Hooked only when the graph layout file exists. Block trades get a turquoise row. Each
        /// trade time is converted from server to local time, then to a Julian date, and plotted as
        /// a bar with only close price and volume set; open, high and low are 0.
        /// </summary>
        private void txgTradesHistory_RowAdded(object sender, Dapfor.Net.Ui.GridRowEventArgs e)
        {
            try
            {
                if (e.Row.DataObject != null)
                {
                    FenbeNor.ObjectFactory.MarketDetails.TradeInfo objTradesDet = e.Row.DataObject as FenbeNor.ObjectFactory.MarketDetails.TradeInfo;
                    if (objTradesDet != null)
                    {
                        if (objTradesDet.BoardID.Equals("Block Trade"))
                        {
                            e.Row.Appearance.BackColor = System.Drawing.Color.Turquoise;
                        }

                        dblTradeTime = objTradesDet.MarketLastTradeTime;
                        dblTradePrice = objTradesDet.MarketTradePrice;
                        dblTradeQuantity = objTradesDet.MarketTradeQty;
                        dtTradeTime = FenbeNor.CacheManager.CacheManager.ConvertServerTimeToLocal((long)dblTradeTime);
                        if (_hasGraph)
                        {
                            _bar.jDate = GetJDateTime(dtTradeTime, ref AxChart);
                            _bar.OpenPrice = 0;
                            _bar.HighPrice = 0;
                            _bar.LowPrice = 0;
                            _bar.ClosePrice = dblTradePrice;
                            _bar.Volume = dblTradeQuantity;

                            PlotAxChart(ref AxChart, string.Empty, string.Empty, MyChartType, _bar);
                            if (blnLogging)
                            {
                                // The 0### format pads the record count to at least four digits,
                                // so 7 is logged as 0007.
                                FenbeNor.Utilities.Log4FenbeNor.LogInformation(string.Format("row[{0:0###}] jDate={1} {2}, ClosePrice={3}, Volume={4}", AxChart.RecordCount, _bar.jDate, dtTradeTime, _bar.ClosePrice, _bar.Volume));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Appends one bar on the UI thread, marshalling through Invoke when needed. An empty
        /// Symbol reuses the chart's current Symbol. A non-empty one has dots and ampersands turned
        /// into colons, so the only dots in a series name are the ones before the close, low and
        /// volume suffixes. The chart type decides which series get values; the line chart set by
        /// LoadInstDetails appends close and volume under the symbol.
        /// </summary>
        private void PlotAxChart(ref AxSTOCKCHARTXLib.AxStockChartX AxChart, string Symbol, string Index, FenbeNor.ObjectFactory.ChartType chartType, BarData barData)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DoPlotAxChart(PlotAxChart), new object[] { AxChart, Symbol, Index, chartType, barData });
            }
            else
            {
                if (!string.IsNullOrEmpty(Symbol))
                {
                    Index = Index.Replace(".", ":").Replace("&", ":");
                    //if Symbol=0 set/convert Index to Symbol.
                    if (Symbol.Trim().Length == 0)
                    {
                        if (chartType == FenbeNor.ObjectFactory.ChartType.BarChart || chartType == FenbeNor.ObjectFactory.ChartType.BarVolumeChart)
                        {
                            Symbol = Index;
                        }
                    }
                    Symbol = Symbol.Replace(".", ":").Replace("&", ":");
                    AxChart.Symbol = Symbol;
                }
                else
                {
                    Symbol = AxChart.Symbol;
                }
                if (chartType == FenbeNor.ObjectFactory.ChartType.BarChart)
                {
                    AxChart.AppendValue(Index, barData.jDate, barData.ClosePrice);
                }
                else if (chartType == FenbeNor.ObjectFactory.ChartType.BarVolumeChart)
                {
                    AxChart.AppendValue(Index + ".close", barData.jDate, barData.ClosePrice);
                    AxChart.AppendValue(Index + ".volume", barData.jDate, (1 * barData.Volume));
                }
                else if (chartType == FenbeNor.ObjectFactory.ChartType.AreaChart)
                {
                    AxChart.AppendValue(Symbol, barData.jDate, barData.ClosePrice);
                }
                else if (chartType == FenbeNor.ObjectFactory.ChartType.JapaneseCandlestick)
                {
                    AxChart.AppendValue(Symbol + ".close", barData.jDate, barData.ClosePrice);
                    AxChart.AppendValue(Index + ".low", barData.jDate, barData.LowPrice);
                }
                else if (chartType == FenbeNor.ObjectFactory.ChartType.JapaneseCandlestickVolumeChart)
                {
                    AxChart.AppendValue(Symbol + ".close", barData.jDate, barData.ClosePrice);
                    AxChart.AppendValue(Index + ".low", barData.jDate, barData.LowPrice);
                    AxChart.AppendValue(Symbol + ".volume", barData.jDate, (1 * barData.Volume));
                }
                else if (chartType == FenbeNor.ObjectFactory.ChartType.LineChart)
                {
                    AxChart.AppendValue(Symbol + ".close", barData.jDate, barData.ClosePrice);
                    AxChart.AppendValue(Symbol + ".volume", barData.jDate, (1 * barData.Volume));
                }
                // Rescaling and the constant line happen only for a positive close price.
                if (barData.ClosePrice > 0)
                {
                    SetScaleY(dblLtp);
                    DrawConstantLine(ref AxChart, dblPrevClosePrice);
                }
                AxChart.Update();

            }
        }

        /// <summary>
        /// Delegate types that mirror the chart methods, so that Invoke can run them again on the
        /// UI thread.
        /// </summary>
        private delegate void DoCreateAxChart(ref AxSTOCKCHARTXLib.AxStockChartX AxChart, string Symbol, string Index, FenbeNor.ObjectFactory.ChartType chartType, ArrayList Data, bool PlotPreFetchData);
        private delegate void DoPlotAxChart(ref AxSTOCKCHARTXLib.AxStockChartX AxChart, string Symbol, string Index, FenbeNor.ObjectFactory.ChartType chartType, BarData barData);
        private delegate void DoDrawConstantLine(ref AxSTOCKCHARTXLib.AxStockChartX AxChart, double dblYpos = 0);

        /// <summary>
        /// Picks the main series name: Symbol.close when that series sits on a panel, otherwise the
        /// bare Symbol, which area charts append to. Returns null if a chart call throws.
        /// </summary>
        private string GetSeriesName()
        {
            int pno = 0;
            string strSeries = null;
            try
            {
                strSeries = (AxChart.Symbol + ".close");
                pno = AxChart.GetPanelBySeriesName(strSeries);
                if (pno < 0)
                {
                    strSeries = AxChart.Symbol;
                }
            }
            catch (Exception x)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError("GetSeriesName: " + x.ToString());
            }
            return strSeries;
        }

        /// <summary>
        /// One point to plot; jDate holds a Julian date value from GetJDateTime.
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

        /// <summary>
        /// The managed JD calculation is used when the control is disposed or hidden, because the
        /// chart's own conversion is skipped then, and when the chart call throws.
        /// </summary>
        private double GetJDateTime(DateTime szDate, ref AxSTOCKCHARTXLib.AxStockChartX AxChart)
        {
            double jDT = -1;
            DateTime tDate = szDate;
            try
            {
                int Hour = 0;
                int Minute = 0;
                int Second = 0;
                Hour = tDate.Hour;
                Minute = tDate.Minute;
                Second = tDate.Second;
                // Midnight is passed to the chart conversion as hour 12. The JD calls below
                // receive tDate unchanged, so their hour stays 0.
                if (Hour == 0)
                {
                    Hour = 12;//default STB value
                }
                // The chart conversion is tried only while the control is live and visible. -1 is
                // never returned, because both other paths assign the result of JD.
                if (!this.IsDisposed && this.Visible)
                {
                    jDT = AxChart.ToJulianDate(tDate.Year, tDate.Month, tDate.Day, Hour, Minute, Second);
                }
                else
                {
                    jDT = JD(tDate);
                }
            }
            catch
            {
                jDT = JD(tDate);
            }
            return jDT;
        }

        /// <summary>
        /// Returns true for dates up to 4 October 1582 and false from 15 October 1582 on. Dates
        /// from 5 to 14 October 1582 throw ArgumentOutOfRangeException.
        /// </summary>
        public static bool isJulianDate(int year, int month, int day)
        {
            if (year < 1582)
                return true;
            if (year > 1582)
                return false;
            if (month < 10)
                return true;
            if (month > 10)
                return false;
            if (day < 5)
                return true;
            if (day > 14)
                return false;
            throw new ArgumentOutOfRangeException("This date is not valid as it does not exist in either the Julian or the Gregorian calendars.");
        }

        /// <summary>
        /// Turns a date and time into a Julian Day Number with a day fraction. January and February
        /// count as months 13 and 14 of the previous year. gregorian holds the result of
        /// isJulianDate, so b is 0 before the 1582 switch and the integer-division Gregorian
        /// correction after it. Example: 15 January 2024 12:00:00 gives monthInt 13, yearInt 2023,
        /// timeInt 15.5 and b = 2 - 20 + 5 = -13. The sum is 2461419 + 428 + 15.5 - 13 - 1524.5 =
        /// 2460325.0.
        /// </summary>
        private double DateToJD(int year, int month, int day, int hour, int minute, int second, int millisecond)
        {
            bool gregorian = isJulianDate(year, month, day);
            int monthInt = month > 2 ? month : month + 12;
            int yearInt = month > 2 ? year : year - 1;
            double timeInt = day + (hour / 24.0) + (minute / 1440.0) + (second + (millisecond / 1000.0)) / 86400.0;
            int b = gregorian ? 0 : 2 - yearInt / 100 + yearInt / 100 / 4;
            return ((int)(365.25 * (yearInt + 4716)) + (int)(30.6001 * (monthInt + 1)) + timeInt + b - 1524.5);
        }

        private double JD(int year, int month, int day, int hour, int minute, int second, int millisecond)
        {
            return DateToJD(year, month, day, hour, minute, second, millisecond);
        }

        /// <summary>
        /// Uses the DateTime's own fields, milliseconds included, with no hour substitution.
        /// </summary>
        private double JD(DateTime date)
        {
            return DateToJD(date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second, date.Millisecond);
        }

        #endregion

        /// <summary>
        /// Asks for a file name and writes the grid to CSV. IsDockPanelPopupMenuShown is raised
        /// only while the dialog is open. A cancelled dialog leaves FileName empty, so nothing is
        /// written.
        /// </summary>
        private void cmdExport_Click(object sender, EventArgs e)
        {
            string strCSVPath = null;
            string strTitle = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("BOOKEXPORT");
            SaveFileDialog sfd_CSV = new SaveFileDialog();
            sfd_CSV.Title = strTitle;
            sfd_CSV.Filter = "Text CSV (*.csv) | *.csv";
            sfd_CSV.FilterIndex = 0;
            FenbeNor.CacheManager.CacheManager.IsDockPanelPopupMenuShown = true;
            sfd_CSV.ShowDialog(this);
            FenbeNor.CacheManager.CacheManager.IsDockPanelPopupMenuShown = false;
            strCSVPath = sfd_CSV.FileName.ToString();

            if (!string.IsNullOrEmpty(strCSVPath))
            {
                // The check is a case-insensitive contains, not an ends-with. So trades becomes
                // trades.csv, while a.csv.bak is left unchanged.
                if (!strCSVPath.ToLower().Contains(".csv"))
                {
                    strCSVPath += ".csv";
                }
                // Fields are separated and wrapped as set in the designer, with a comma delimiter
                // and a double-quote wrapper.
                txgTradesHistory.ExportToCSV(strCSVPath, true, true, null);
            }
        }

    }
}
