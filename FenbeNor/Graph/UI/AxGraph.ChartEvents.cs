/*
 * Connects the embedded stock chart control to the menus, popups, legend and status bar around it,
 * and turns the chart's mouse, key and paint events into chart actions. Load wires the chart and
 * widget handlers, fills the indicator and price style combo boxes by asking the chart to
 * enumerate them, and registers the menu item and status bar items under fixed keys that
 * OnActivated looks up later. A right-click stores the clicked item's name and type in fields, and
 * the delete menu handlers act on those fields afterwards. Two left-button flags, set on button
 * down, steer drag scrolling in the mouse move handler. Most status text is sent twice: once to
 * the shared status bar and once to this control's own items.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraCharts;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;
using FenbeNor.Interfaces;
using FenbeNor.DataLayer;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory;
using Microsoft.VisualBasic;
using FenbeNor.Graph.Utilities;
using FenbeNor.BaseUI;

namespace FenbeNor.Graph.UI
{
    public partial class AxGraph : XtraUserControl, IPersistentWidget
    {
        #region Parameters & Constructors

        /// <summary>
        /// Name of the chart item that was right-clicked last. The delete series and delete object
        /// menu handlers pass it back to the chart.
        /// </summary>
        private string m_name = "";
        private int _ZoomUnits = Commons.ChartConstants.ZoomUnits.Days;
        public int ZoomUnits
        {
            get { return _ZoomUnits; }
            set { _ZoomUnits = value; }
        }
        /// <summary>
        /// Menu items stored by key. Load recreates this dictionary and adds the scroll-on-drag
        /// item under ScrollOnDrag, which OnActivated indexes directly, so a replacement dictionary
        /// must keep that key.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Dictionary<string, DevExpress.XtraBars.BarButtonItem> DicMenuItem
        {
            get { return _dicMenuItem; }
            set { _dicMenuItem = value; }
        }

        /// <summary>
        /// The constructor and Load both point this at the embedded chart. The handlers below use
        /// AxStockChartX directly, not this property.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxSTOCKCHARTXLib.AxStockChartX AxChart
        {
            get { return _AxChart; }
            set { _AxChart = value; }
        }

        /// <summary>
        /// Load sets this to bar3. OnActivated may hide or show it for MDI children.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DevExpress.XtraBars.Bar StatusBar
        {
            get { return _statusBar; }
            set { _statusBar = value; }
        }

        /// <summary>
        /// Load fills this with the ChartStatus, ChartScroll, ChartRealtime and ChartInfo items. It
        /// is passed to each local UpdateStatusbar call.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Dictionary<string, DevExpress.XtraBars.BarStaticItem> DicStatusbar
        {
            get { return _dicStatusbar; }
            set { _dicStatusbar = value; }
        }

        public event ItemClickEventHandler OnMenuCompareChart
        {
            add { aa += value; }
            remove { aa -= value; }
        }

        /// <summary>
        /// Subscribers are called by the buy and sell menu handlers, but only when an external
        /// object is set. Each call passes a new button item whose Name is MNU_MTASBUYORDERENTRY or
        /// MNU_MTASSELLORDERENTRY and whose Tag holds the order string.
        /// </summary>
        public event ItemClickEventHandler OnMenuOE
        {
            add { ab += value; }
            remove { ab -= value; }
        }
        
        /// <summary>
        /// Setting the key also fetches the charting and stream charting objects for it. Each
        /// object is replaced only when its SetWS call returns true, so a false result keeps the
        /// previous one.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string WsKey
        {
            get { return _WsKey; }
            set
            {
                _WsKey = value;
                if (WsCharting.SetWS(this._WsKey))
                {
                    this._Charter = WsCharting.GetWS(this._WsKey);
                }
                if (WsStreamCharting.SetWS(this._WsKey))
                {
                    this._StreamCharter = WsStreamCharting.GetWS(this._WsKey);
                }
            }
        }
        
        public AxGraph()
        {
            InitializeComponent();
            // The chart is handed out through AxChart as soon as the control exists: the chart
            // forms and panels name and tag it before the control is loaded.
            _AxChart = AxStockChartX;
        }

        /// <summary>
        /// Stores the external object before menu setup, so MenuAccessability blanks the shortcut
        /// hints and enables barSubItem17. Load runs MenuAccessability again later with the same
        /// object.
        /// </summary>
        public AxGraph(object external)
            : this()
        {
            _external = external;
            MenuAccessability();
        }

        #endregion

        #region Initial Settings

        private void AxGraph_Load(object sender, EventArgs e)
        {
            // In the designer none of the wiring runs, so chart enumeration and event hookup
            // happen only at runtime.
            if (!DesignMode)
            {
                // An exception is logged and stops the remaining steps. Handlers and dictionary
                // entries added before the failure stay in place.
                try
                {
                    _AxChart = AxStockChartX;
                    AxStockChartX.Dock = DockStyle.Fill;

                    // New dictionaries replace any that were assigned through the public
                    // properties before Load, so those earlier values are discarded.
                    _dicMenuItem = new Dictionary<string, BarButtonItem>();
                    _statusBar = bar3;
                    _dicStatusbar = new Dictionary<string, BarStaticItem>();

                    this.Disposed += new EventHandler(AxGraph_Disposed);
                    AxStockChartX.ItemRightClick += new _DStockChartXEvents_ItemRightClickEventHandler(AxStockChartX_ItemRightClick);
                    AxStockChartX.OnLButtonDown += new EventHandler(AxStockChartX_OnLButtonDown);
                    AxStockChartX.OnLButtonUp += new EventHandler(AxStockChartX_OnLButtonUp);
                    AxStockChartX.OnRButtonUp += new EventHandler(AxStockChartX_OnRButtonUp);
                    AxStockChartX.MouseMoveEvent += new _DStockChartXEvents_MouseMoveEventHandler(AxStockChartX_MouseMoveEvent);
                    AxStockChartX.OnKeyUp += new _DStockChartXEvents_OnKeyUpEventHandler(AxStockChartX_OnKeyUp);
                    AxStockChartX.PaintEvent += new _DStockChartXEvents_PaintEventHandler(AxStockChartX_PaintEvent);
                    AxStockChartX.ItemMouseMove += new _DStockChartXEvents_ItemMouseMoveEventHandler(AxStockChartX_ItemMouseMove);
                    AxStockChartX.EnumIndicator += new _DStockChartXEvents_EnumIndicatorEventHandler(AxStockChartX_EnumIndicator);
                    AxStockChartX.EnumPriceStyle += new _DStockChartXEvents_EnumPriceStyleEventHandler(AxStockChartX_EnumPriceStyle);

                    // EnumIndicators raises EnumIndicator once per indicator, and that handler
                    // appends each name. The list is therefore cleared first, and the handler is
                    // wired above before this call. SelectedIndex 0 then selects the first name
                    // reported.
                    cboIndicators.Items.Clear();
                    AxStockChartX.EnumIndicators();
                    cboIndicators.SelectedIndex = 0;

                    // Same pattern as the indicators: clear the list, let EnumPriceStyle append
                    // each name, then select the first one.
                    cboPriceStyles.Items.Clear();
                    AxStockChartX.EnumPriceStyles();
                    cboPriceStyles.SelectedIndex = 0;

                    // Dictionary.Add throws on a duplicate key, so an existing entry is removed
                    // first and the new item replaces it.
                    if (_dicMenuItem.ContainsKey("ScrollOnDrag")) { _dicMenuItem.Remove("ScrollOnDrag"); }                    
                    _dicMenuItem.Add("ScrollOnDrag", this.mnuScrollOnDrag);

                    if (_dicStatusbar.ContainsKey("ChartStatus")) { _dicStatusbar.Remove("ChartStatus"); }
                    _dicStatusbar.Add("ChartStatus", this.stbChartStatus);
                    if (_dicStatusbar.ContainsKey("ChartScroll")) { _dicStatusbar.Remove("ChartScroll"); }
                    _dicStatusbar.Add("ChartScroll", this.stbChartScrollStatus);
                    if (_dicStatusbar.ContainsKey("ChartRealtime")) { _dicStatusbar.Remove("ChartRealtime"); }
                    _dicStatusbar.Add("ChartRealtime", this.stbChartRealtimeStatus);
                    if (_dicStatusbar.ContainsKey("ChartInfo")) { _dicStatusbar.Remove("ChartInfo"); }
                    _dicStatusbar.Add("ChartInfo", this.stbChartInfoStatus);

                    // The legend starts hidden. The Show Legend menu handler positions it and
                    // toggles its visibility.
                    this.grcLegend.Visible = false;
                    this.grcLegend.MouseDown += new MouseEventHandler(grcLegend_MouseDown);
                    this.grcLegend.MouseUp += new MouseEventHandler(grcLegend_MouseUp);
                    this.grcLegend.MouseMove += new MouseEventHandler(grcLegend_MouseMove);
                    this.btnRefresh.Click += new EventHandler(btnRefresh_Click);
                    this.btnClose.Click += new EventHandler(btnClose_Click);
                    this.lstSeries.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(lstSeries_DrawItem);
                    this.lstSeries.KeyUp += new KeyEventHandler(lstSeries_KeyUp);

                    new PopupMenuCloseHelper(this.popDeleteSeries);
                    new PopupMenuCloseHelper(this.popDeleteObject);
                    new PopupMenuCloseHelper(this.popScrollOnDrag);
                    // Runs again here so the menu state matches whatever external object was
                    // supplied at construction or through OnPostLoad before Load.
                    MenuAccessability();
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(ex.Message);
                }
            }
        }

        #endregion

        #region Clean up

        /// <summary>
        /// Marks the shared server request as complete and clears its info. Type is still read to
        /// dispose the delegate registered under it, and only afterwards is it set to null, so
        /// these two steps must stay in this order.
        /// </summary>
        private void AxGraph_Disposed(object sender, EventArgs e)
        {
            Commons.ServerRequest.Complete = true;
            Commons.ServerRequest.Info = null;
            RequestHandler.DisposeDelegate(new string[] { Commons.ServerRequest.Type });
            Commons.ServerRequest.Type = null;
        }

        #endregion        
        
        #region Updates

        /// <summary>
        /// Called with a workspace key when this chart becomes active. Setting WsKey swaps the
        /// charting objects, then the chart is registered as active. MakeChartTitles runs once
        /// without and once with this control's status dictionary. The scroll-on-drag and realtime
        /// status texts are then rebuilt from the current preference and chart state.
        /// </summary>
        public void OnActivated(string WsKey, bool UpdateCaption = true)
        {
            this.WsKey = WsKey;
            Commons.SetActiveAxChart(AxStockChartX.Name, null, null, null, _WsKey);
            Preferences.MakeChartTitles(AxStockChartX, null, UpdateCaption);
            Preferences.MakeChartTitles(AxStockChartX, this._dicStatusbar, UpdateCaption);

            // Applies only when auto-hide is on and the direct parent is a form. Inside an MDI
            // child the embedded bar is hidden, and in any other form it is shown. Any other
            // parent leaves the bar's visibility unchanged.
            if (Commons.AutoHideEmbededStatusbar && ((Parent != null) && Parent is Form))
            {
                if ((Parent as Form).IsMdiChild)
                {
                    StatusBar.Visible = false;
                }
                else
                {
                    StatusBar.Visible = true;
                }
            }

            // Writing back the same preference value changes nothing. This branch mainly syncs the
            // menu caption, which mnuScrollOnDrag_ItemClick compares to decide which way to
            // toggle.
            if (Preferences.StartUp.ChartScrollOnDrag)
            {
                // Requires Load to have added the ScrollOnDrag entry. Otherwise the indexer throws
                // KeyNotFoundException.
                _dicMenuItem["ScrollOnDrag"].Caption = "Disable Scroll On Drag";
                Preferences.StartUp.ChartScrollOnDrag = true;

                Commons.UpdateStatusbar("NULL", "Scroll Chart on Drag: ON",String.Empty,String.Empty);
                Commons.UpdateStatusbar(_dicStatusbar, "NULL", "Scroll Chart on Drag: ON", String.Empty, String.Empty);
            }
            else
            {
                _dicMenuItem["ScrollOnDrag"].Caption = "Enable Scroll On Drag";
                Preferences.StartUp.ChartScrollOnDrag = false;

                Commons.UpdateStatusbar("NULL", "Scroll Chart on Drag: OFF", string.Empty, string.Empty);
                Commons.UpdateStatusbar(_dicStatusbar, "NULL", "Scroll Chart on Drag: OFF", string.Empty, string.Empty);
            }

            // The realtime text follows the chart's RealTimeXLabels flag, which the paint handler
            // also checks before drawing the last tick.
            if (AxStockChartX.RealTimeXLabels)
            {
                Commons.UpdateStatusbar("NULL", "NULL","Realtime: ON","NULL");
                Commons.UpdateStatusbar(_dicStatusbar, "NULL", "NULL", "Realtime: ON", "NULL");
            }
            else
            {
                Commons.UpdateStatusbar("NULL", "NULL", "Realtime: OFF", "NULL");
                Commons.UpdateStatusbar(_dicStatusbar, "NULL", "NULL", "Realtime: OFF", "NULL");
            }
        }

        /// <summary>
        /// Writes Ready as the first argument and an empty string as the last one, to both the
        /// shared status bar and this control's items.
        /// </summary>
        public void ResetStatusbar()
        {
            Commons.UpdateStatusbar("Ready", "NULL", "NULL", string.Empty);
            Commons.UpdateStatusbar(_dicStatusbar, "Ready", "NULL", "NULL", string.Empty);
        }

        /// <summary>
        /// Lets a host supply the external object after construction. Passing null disables
        /// barSubItem17 again on the next menu update.
        /// </summary>
        public void OnPostLoad(object external)
        {
            _external = external;
            MenuAccessability();
        }

        /// <summary>
        /// With an external object, the shortcut hints on the listed menu items are blanked and
        /// barSubItem17 is enabled. Without one, barSubItem17 is disabled. barSubItem12 is hidden
        /// in both cases.
        /// </summary>
        private void MenuAccessability()
        {
            if (_external != null)
            {
                mnuCompareChart.ShortcutKeyDisplayString = "";
                mnuSaveChart.ShortcutKeyDisplayString = "";
                mnuReloadChart.ShortcutKeyDisplayString = "";
                mnuSaveGeneralTemplate.ShortcutKeyDisplayString = "";
                mnuLoadGeneralTemplate.ShortcutKeyDisplayString = "";

                mnuSellOrder.ShortcutKeyDisplayString = "";
                mnuBuyOrder.ShortcutKeyDisplayString = "";
                barSubItem17.Enabled = true;
            }
            else
            {
                barSubItem17.Enabled = false;
            }

            barSubItem12.Visibility = BarItemVisibility.Never;
        }

        /// <summary>
        /// Raised once per indicator while EnumIndicators runs in Load.
        /// </summary>
        private void AxStockChartX_EnumIndicator(object sender, _DStockChartXEvents_EnumIndicatorEvent e)
        {
            cboIndicators.Items.Add(e.indicatorName);
        }

        private void AxStockChartX_EnumPriceStyle(object sender, _DStockChartXEvents_EnumPriceStyleEvent e)
        {
            cboPriceStyles.Items.Add(e.priceStyleName);
        }

        /// <summary>
        /// Saves the clicked item's name and chart-relative coordinates for later use, and closes
        /// any open delete popup. It then opens the series popup for series, indicator, comparison
        /// and custom indicator types, or the object popup for object, symbol and text types. Any
        /// other type opens no popup. Both popups open at the screen mouse position.
        /// </summary>
        public void AxStockChartX_ItemRightClick(object sender, _DStockChartXEvents_ItemRightClickEvent e)
        {
            AxStockChartX axChart = AxStockChartX;
            if (axChart != null)
            {
                if (popDeleteSeries.Opened) { popDeleteSeries.HidePopup(); }
                if (popDeleteObject.Opened) { popDeleteObject.HidePopup(); }
                            
                m_X = e.x;
                m_Y = e.y;                
                Point position = new Point(e.x + axChart.Left, e.y + axChart.Top);
                m_name = e.name;
                m_objectType = e.objectType;

                if ((int)e.objectType == (int)ObjectType.esSeries || 
                    (int)e.objectType == (int)ObjectType.esSeriesIndicator ||
                    (int)e.objectType == (int)ObjectType.esSeriesComparison ||
                    (int)e.objectType == (int)ObjectType.esSeriesSimboleComparison ||
                    (int)e.objectType == (int)ObjectType.esCustomIndicator)
                {
                    popDeleteSeries.ShowPopup(Control.MousePosition);
                    axChart.Update();
                }
                else if ((int)e.objectType == (int)ObjectType.esObject || 
                    (int)e.objectType == (int)ObjectType.esObject ||
                    (int)e.objectType == (int)ObjectType.esObjectSYMBOL ||
                    (int)e.objectType == (int)ObjectType.esObjectTEXT)
                {
                    popDeleteObject.ShowPopup(Control.MousePosition);
                }
            }
        }

        /// <summary>
        /// Sets two flags. The capture flag is consumed by the first mouse move, which records the
        /// drag origin. The down flag stays set until button up; it drives drag scrolling and
        /// suppresses item info in ItemMouseMove.
        /// </summary>
        public void AxStockChartX_OnLButtonDown(object sender, EventArgs e)
        {
            blnLeftButtonDownCapture = true;
            blnLeftButtonDown = true;

            Commons.UpdateStatusbar("NULL", "NULL", "NULL", string.Empty);
            Commons.UpdateStatusbar(_dicStatusbar, "NULL", "NULL", "NULL", string.Empty);
        }

        /// <summary>
        /// Clears both flags, which ends any drag, and activates the parent form so the window
        /// holding the clicked chart comes forward.
        /// </summary>
        public void AxStockChartX_OnLButtonUp(object sender, EventArgs e)
        {
            blnLeftButtonDownCapture = false;
            blnLeftButtonDown = false;

            if (ParentForm != null) { ParentForm.Activate(); }
        }

        /// <summary>
        /// Records the hovered record for ItemMouseMove. With scroll-on-drag on and the left button
        /// held, it scrolls one step per move event. Direction is set by the origin captured on the
        /// first move: with origin x=100, a move to x=120 scrolls right by one, to x=80 left by
        /// one, and to x=100 not at all. The origin is kept afterwards, so scrolling repeats on
        /// each event while the pointer stays on one side of it.
        /// </summary>
        public void AxStockChartX_MouseMoveEvent(object sender, _DStockChartXEvents_MouseMoveEvent e)
        {
            if (!DesignMode)
            {
                // If reading the record fails, -1 is used, and ItemMouseMove then passes -1 to the
                // chart lookups.
                try { intRecordIndex = e.record; }
                catch { intRecordIndex = -1; }

                AxStockChartX axChart = AxStockChartX;
                if (axChart != null)
                {
                    try
                    {
                        if (Preferences.StartUp.ChartScrollOnDrag) 
                        {                       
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
                    catch { }
                }
            }
        }

        /// <summary>
        /// Syncs the left-click box caption with the chart's DisplayInfoText flag before showing
        /// the right-button popup.
        /// </summary>
        public void AxStockChartX_OnRButtonUp(object sender, EventArgs e)
        {
            AxStockChartX axChart = AxStockChartX;
            if (axChart != null)
            {
                if (axChart.DisplayInfoText) { mnuEnableLeftClickBox.Caption = "Disable Left Click Box"; } 
                else { mnuEnableLeftClickBox.Caption = "Enable Left Click Box"; }

                popScrollOnDrag.ShowPopup(Control.MousePosition);
            }
        }

        /// <summary>
        /// Escape, character code 27, cancels a pending custom zoom selection and forces the chart
        /// to repaint. Other keys are ignored.
        /// </summary>
        public void AxStockChartX_OnKeyUp(object sender, _DStockChartXEvents_OnKeyUpEvent e)
        {
            AxStockChartX axChart = AxStockChartX;
            if (axChart != null)
            {
                if (Commons.blnCustomZoomSelected)
                {
                    if (e.nChar == 27) { Commons.blnCustomZoomSelected = false; axChart.ForcePaint(); }
                }
            }
        }

        /// <summary>
        /// When the preference is on, draws the last tick for the main close series, named Symbol +
        /// ".close"; symbol ABC gives ABC.close. Drawing happens only for the panel holding that
        /// series and only with realtime labels on. The value shown is taken at the last visible
        /// record.
        /// </summary>
        public void AxStockChartX_PaintEvent(object sender, _DStockChartXEvents_PaintEvent e)
        {
            if (Preferences.Metrics.ShowRealTimeLabel)
            {
                AxStockChartX axChart = AxStockChartX;
                if (axChart != null)
                {
                    string SeriesName = axChart.Symbol + ".close";
                    double v = 0;
                    int intPanel = 0;

                    intPanel = axChart.GetPanelBySeriesName(SeriesName);

                    if (intPanel == e.panel && axChart.RealTimeXLabels)
                    {
                        v = axChart.GetValue(SeriesName, axChart.LastVisibleRecord);
                        axChart.ShowLastTick(SeriesName, v);
                    }
                }
            }
        }

        /// <summary>
        /// Skipped while the left button is down, so a drag does not rewrite the info text.
        /// Otherwise it builds a text from the series name, its value at the record saved by
        /// MouseMoveEvent, the date converted from its Julian date, and the record index. The value
        /// uses thousands separators and two decimals, so 1234.5 shows as 1,234.50.
        /// </summary>
        public void AxStockChartX_ItemMouseMove(object sender, _DStockChartXEvents_ItemMouseMoveEvent e)
        {
            if (!blnLeftButtonDown)
            {
                string strInfo = string.Empty;

                AxStockChartX axChart = AxStockChartX;
                if (axChart != null)
                {
                    try
                    {
                        double jd = axChart.GetJDate(e.name, intRecordIndex);
                        strInfo = "Series: " + e.name + " = " + String.Format("{0:#,#.00}", axChart.GetValue(e.name, intRecordIndex)) + ", dt = " + axChart.FromJulianDate(jd) + ", rd = " + intRecordIndex;
                        
                        // The shared status bar is updated only when the parent's name matches the
                        // chart bearer reported by the charting object. This control's own items
                        // are updated either way.
                        if (Parent != null && Parent.Name == this._Charter.GetChartBearer())
                        {
                            Commons.UpdateStatusbar("NULL", "NULL", "NULL", strInfo);
                        }

                        Commons.UpdateStatusbar(_dicStatusbar, "NULL", "NULL", "NULL", strInfo);
                    }
                    catch 
                    {
                        // Any exception while reading the series values blanks the info text in
                        // both places.
                        Commons.UpdateStatusbar("NULL", "NULL", "NULL", "");
                        Commons.UpdateStatusbar(_dicStatusbar, "NULL", "NULL", "NULL", string.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the series named by the last right-click, then refreshes the chart.
        /// </summary>
        private void munDeleteSeries_ItemClick(object sender, ItemClickEventArgs e)
        {
            AxStockChartX axChart = AxStockChartX;
            if (axChart != null)
            {
                axChart.RemoveSeries(m_name);
                axChart.Update();
            }
        }

        /// <summary>
        /// Removes the object using both the type and the name stored at the last right-click.
        /// </summary>
        private void mnuDeleteObject_ItemClick(object sender, ItemClickEventArgs e)
        {
            AxStockChartX axChart = AxStockChartX;
            if (axChart != null)
            {
                axChart.RemoveObject(m_objectType, m_name);
                axChart.Update();
            }
        }

        /// <summary>
        /// The caption serves as the toggle state and is compared case-insensitively. OnActivated
        /// keeps it in step with the preference, and each branch flips both the caption and the
        /// preference.
        /// </summary>
        private void mnuScrollOnDrag_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (mnuScrollOnDrag.Caption.ToLower() == "Disable Scroll On Drag".ToLower())
            {
                mnuScrollOnDrag.Caption = "Enable Scroll On Drag";
                Preferences.StartUp.ChartScrollOnDrag = false;

                Commons.UpdateStatusbar("NULL", "Scroll Chart on Drag: OFF", "NULL", "NULL");
                Commons.UpdateStatusbar(_dicStatusbar, "NULL", "Scroll Chart on Drag: OFF", "NULL", "NULL");
            }
            else
            {
                mnuScrollOnDrag.Caption = "Disable Scroll On Drag";
                Preferences.StartUp.ChartScrollOnDrag = true;

                Commons.UpdateStatusbar("NULL", "Scroll Chart on Drag: ON", "NULL", "NULL");
                Commons.UpdateStatusbar(_dicStatusbar, "NULL", "Scroll Chart on Drag: ON", "NULL", "NULL");
            }
        }

        /// <summary>
        /// With an external object and subscribers, this splits the chart's Tag on '|', replaces
        /// field 11 with the product sequence from Commons, and raises the order event. For fields
        /// 5=A, 11=B, 1=C and 7=D, the string is SELL|A-B-C|D|A|B|C|. Otherwise it clicks the main
        /// menu's SellOrder item, if one is registered.
        /// </summary>
        private void mnuSellOrder_ItemClick(object sender, ItemClickEventArgs e)
        {
            if ((_external != null) && (ab != null))
            {
                AxStockChartX axChart = AxStockChartX;

                // A new item carries the name and the order string. Subscribers read both from the
                // event args' Item.
                DevExpress.XtraBars.BarButtonItem bn = new BarButtonItem();
                DevExpress.XtraBars.ItemClickEventArgs ne = new ItemClickEventArgs(bn, null);
                // The Tag must hold at least twelve pipe-separated fields, or indexing field 11
                // throws.
                string[] tag = axChart.Tag.ToString().Split('|');
                tag[11] = Commons.GetMtasProductSequence(tag[5], tag[11]);
                string s = "SELL|"+tag[5]+"-"+tag[11]+"-"+tag[1]+"|"+tag[7]+"|"+tag[5]+"|"+tag[11]+"|"+tag[1]+"|";
                ne.Item.Name = "MNU_MTASSELLORDERENTRY";
                ne.Item.Tag = s;
                ab(bn, ne);
                Log4FenbeNor.LogInformation(string.Format("SellOrder sent: {0}",s));
            }
            else
            {
                if (Commons.dicMainMenuItem.ContainsKey("SellOrder"))
                {
                    Commons.dicMainMenuItem["SellOrder"].PerformClick();
                }
            }
        }

        /// <summary>
        /// Same as the sell handler, except for the BUY prefix, the item name and the main menu
        /// key.
        /// </summary>
        private void mnuBuyOrder_ItemClick(object sender, ItemClickEventArgs e)
        {
            if ((_external != null) && (ab != null))
            {
                AxStockChartX axChart = AxStockChartX;

                DevExpress.XtraBars.BarButtonItem bn = new BarButtonItem();
                DevExpress.XtraBars.ItemClickEventArgs ne = new ItemClickEventArgs(bn, null);
                string[] tag = axChart.Tag.ToString().Split('|');
                tag[11] = Commons.GetMtasProductSequence(tag[5], tag[11]);
                string s = "BUY|"+tag[5]+"-"+tag[11]+"-"+tag[1]+"|"+tag[7]+"|"+tag[5]+"|"+tag[11]+"|"+tag[1]+"|";
                ne.Item.Name = "MNU_MTASBUYORDERENTRY";
                ne.Item.Tag = s;
                ab(bn, ne);
                Log4FenbeNor.LogInformation(string.Format("BuyOrder sent: {0}", s));
            }
            else
            {
                if (Commons.dicMainMenuItem.ContainsKey("BuyOrder"))
                {
                    Commons.dicMainMenuItem["BuyOrder"].PerformClick();
                }
            }
        }

        /// <summary>
        /// Goes through the menu item's click, so the same choice between the external route and
        /// the main menu applies.
        /// </summary>
        public void InvokeBuyOrderEntry()
        {
            mnuBuyOrder.PerformClick();
        }

        /// <summary>
        /// Same route as InvokeBuyOrderEntry, through the sell menu item.
        /// </summary>
        public void InvokeSellOrderEntry()
        {
            mnuSellOrder.PerformClick();
        }

        /// <summary>
        /// Pins the legend to the left edge and centres it vertically. With client height 400 and
        /// legend height 100, Top = 200 - 50 = 150. Math.Abs keeps Top non-negative when the legend
        /// is taller: 200 - 250 gives 50. The caption is the toggle state, and the contents are
        /// refreshed only when the legend is shown.
        /// </summary>
        private void mnuShowLegend_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.grcLegend.Left = 0;
            this.grcLegend.Top = Math.Abs((this.ClientSize.Height / 2) - (this.grcLegend.Height / 2));
            if (mnuShowLegend.Caption.ToLower() == "Show Legend".ToLower())
            {
                mnuShowLegend.Caption = "Hide Legend";                
                this.grcLegend.Visible = true;
                UpdateLegendBox();
            }
            else
            {
                mnuShowLegend.Caption = "Show Legend";
                this.grcLegend.Visible = false;                
            }
        }

        #endregion
    }
}
