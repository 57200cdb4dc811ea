/*
 * Plots live prices for one instrument, one index, or both, on a DevExpress chart with an optional
 * volume pane. Picking a scrip or an index leads to MakeChart. MakeChart reads the text of both
 * search boxes, builds one of four layouts (scrip with volume, scrip plus index, index alone, or
 * index appended to a scrip chart) and records the choice in intChartType. That type and the slot
 * order of MySeries decide which series each later update writes to. Trade, volume and index
 * notifications copy their values into fields and marshal PlotChart onto the UI thread, which
 * appends points, pans the X window and widens a shared Y range.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using FenbeNor.BaseControls.Controls;
using FenbeNor.BaseUI.Common;
using FenbeNor.CacheManager;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.UIFocusHelper;
using FenbeNor.Utilities;
using Label = FenbeNor.BaseControls.Controls.Label;
using MethodInvoker = System.Windows.Forms.MethodInvoker;
using ViewType = DevExpress.XtraCharts.ViewType;

namespace FenbeNor.BaseUI.Market
{
    /// <summary>
    /// A user control that hosts the chart, the scrip and index search boxes and four info labels,
    /// and implements IPersistentWidget. Apart from WidgetClassName and the two stored properties
    /// UIMode and SyncLink, its persistence members do nothing or return fixed values.
    /// </summary>
    public class PriceGraph : XtraUserControl, IPersistentWidget
    {
        /// <summary>
        /// DrawConstantLine and ShowInfo match the methods that DoDrawConstantLine and DoShowInfo
        /// pass to Invoke when they are called off the UI thread, so their signatures must stay
        /// identical to those methods.
        /// </summary>
        private delegate void DrawConstantLine(ref XYDiagram MyDiagram, double dblYpos = 0);
        private delegate void ShowInfo();
        private delegate void delegatePlotting(ref Series MySeries, ref XYDiagram MyDiagram, DateTime dtArgument, double dblValue);

        /// <summary>
        /// Margin, in price units, that PlotSeries leaves above the highest plotted value and below
        /// the lowest.
        /// </summary>
        private const int _DIFF = 1;
        /// <summary>
        /// Instrument whose trade and volume handlers are attached. It stays null until the first
        /// scrip is chosen, and while it is null MakeChart builds series names without the exchange
        /// destination.
        /// </summary>
        private InstrumentMaster ObjSymbolSelected;
        private double dblLtp;
        private double dblPercChange;
        private double dblPrevClosePrice;
        /// <summary>
        /// Current layout. Each Chart* builder sets it and InitIndex may set Index. PlotChart and
        /// MakeChart read it to know which MySeries slot holds the price, the index and the volume.
        /// </summary>
        private ChartType intChartType;
        /// <summary>
        /// Number of points kept in view when auto-panning. PlotSeries and PlotVolume use it both
        /// as the threshold for panning and as the width of the window.
        /// </summary>
        private int intPointsVisible = 20;
        /// <summary>
        /// Decides whether a volume pane and a bar series exist, which shifts the slot numbers used
        /// by PlotChart, ChartAppendIndex and ChartRemoveIndex. It also decides whether the volume
        /// handler is attached.
        /// </summary>
        private bool blnShowVolumePanel = true;
        private bool blnShowLineMarker = false;
        private bool blnShowSeriesPointLabels = false;
        private bool blnResolveLabelOverlappingMode = true;
        private bool blnResolveAxisOverlappingMode = true;
        private int intOverlappingMinIndent = 10;
        private bool blnShowGridLines = true;
        private bool blnShowGridLinesMinor = true;
        private bool blnShowLegend = true;
        private bool blnLogging = false;
        private bool blnAutoPanChart = true;
        private bool blnShowTimeWithDate = false;
        /// <summary>
        /// Point count last used for panning by PlotSeries; each call overwrites it.
        /// </summary>
        private int intPointsCount = 0;
        /// <summary>
        /// Running Y bounds that PlotSeries only ever widens, never narrows, while a layout is
        /// live.
        /// </summary>
        private double dblYmax = 0;
        private double dblYmin = 0;
        /// <summary>
        /// The chart's XYDiagram, read from MyChart.Diagram by each layout builder. It is null
        /// before the first build, which is why ClearDiagram checks for null.
        /// </summary>
        private XYDiagram diagram;
        private SeriesPoint[] MySeriesPoint = null;
        /// <summary>
        /// Series of the current layout in slot order. After each builder it holds the same
        /// objects, in the same order, as MyChart.Series, and PlotChart indexes into it according
        /// to intChartType.
        /// </summary>
        private Series[] MySeries = null;
        /// <summary>
        /// Latest trade price, trade time and cumulative volume. The event handlers write them and
        /// PlotChart, DoShowInfo and the log lines read them.
        /// </summary>
        private double dblTradePrice;
        private double dblTradeTime;
        private double dblTradeVolume;
        /// <summary>
        /// Server trade time of the last plotted trade, compared against each new notification to
        /// drop repeats.
        /// </summary>
        private double dblPrevTradeTime;
        private DateTime dtTradeTime;
        /// <summary>
        /// Latest index value and its server and local time, copied from IndexCacheDict by
        /// CacheManager_IndexChanged.
        /// </summary>
        private double dblTradeIndex;
        private double dblTradeIndexTime;
        private DateTime dtTradeIndexTime;
        private Random random = new Random();
        /// <summary>
        /// Argument and value given to the initial SeriesPoint objects in each layout builder,
        /// which sets them to the current time and 0.
        /// </summary>
        private DateTime dtArgument;
        private double dblValue;

        /// <summary>
        /// When true, index ticks are only cached and are plotted with the next trade. InitGraph
        /// sets it, and InitIndex recomputes it from intChartType.
        /// </summary>
        private bool blnScripChartSubscribed = false;
        bool _isPriceGraph = false;

        /// <summary>
        /// Both flags default to true. Passing false hides the scrip or the index search box for
        /// the life of the control.
        /// </summary>
        public PriceGraph(bool ShowScrips = true, bool ShowIndexs = true)
        {
            // InitializeComponent creates the designer controls, so it must run before any of the
            // code below touches the search boxes or layout items.
            InitializeComponent();

            //Get configuration from cache
            if (CacheManager.CacheManager.PriceGraphConfig != null)
            {
                // Each setting overrides its field initializer only when a cached config exists;
                // otherwise the defaults declared on the fields stay.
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
                blnShowTimeWithDate = CacheManager.CacheManager.PriceGraphConfig.ShowTimeWithDate;
            }

            // The second name matches the UniqueSymbol property that SetScript later assigns to
            // EditValue.
            MyScriptSearch.BindControl("DisplayName", "UniqueSymbol");
            MyIndexSearch.BindControl();

            if (!ShowScrips)
            {
                lciScrip.Visibility = LayoutVisibility.Never;
            }

            if (!ShowIndexs)
            {
                lciIndex.Visibility = LayoutVisibility.Never;
            }

            // ShowScrips also selects the widget class name and the visibility of the instrument
            // picker button.
            _isPriceGraph = ShowScrips;

            // Only this handler is wired in code; InitializeComponent wires the two
            // EditValueChanged handlers and Load.
            cmdScriptSelect.Click += new EventHandler(cmdScriptSelect_Click);
            if (!_isPriceGraph)
            {
                layScriptSelect.Visibility = LayoutVisibility.Never;
            }

            // The info labels stay hidden until the first trade update shows them.
            lciDate.Visibility = LayoutVisibility.Never;
            lciLtp.Visibility = LayoutVisibility.Never;
            lciChange.Visibility = LayoutVisibility.Never;
            lciPcp.Visibility = LayoutVisibility.Never;
        }

        /// <summary>
        /// Focus goes to the first visible search box, the scrip box before the index box. When
        /// neither reports Visible, nothing is focused.
        /// </summary>
        private void PriceGraph_Load(object sender, EventArgs e)
        {
            if (MyScriptSearch.Visible)
            {
                MyScriptSearch.Focus();
            }
            else if (MyIndexSearch.Visible)
            {
                MyIndexSearch.Focus();
            }
        }

        /// <summary>
        /// Hides the info labels so values from the previous instrument are not shown before the
        /// new one trades; DoShowInfo shows them again. Any exception, including a failure reading
        /// StockItemData, is swallowed.
        /// </summary>
        public void SetScript(InstrumentMaster ObjInsMaster)
        {
            try
            {
                lciDate.Visibility = LayoutVisibility.Never;
                lciLtp.Visibility = LayoutVisibility.Never;
                lciChange.Visibility = LayoutVisibility.Never;
                lciPcp.Visibility = LayoutVisibility.Never;

                if (ObjInsMaster != null)
                {
                    // A change of EditValue raises the scrip box's EditValueChanged handler, which
                    // reads the selected row and calls InitGraph. A null argument leaves the box
                    // and the chart as they are.
                    MyScriptSearch.EditValue = ObjInsMaster.StockItemData.UniqueSymbol;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Mirrors SetScript for indexes. A null name throws at Trim, the empty catch absorbs it,
        /// and nothing changes.
        /// </summary>
        public void SetIndex(String IndexName)
        {
            try
            {
                lciDate.Visibility = LayoutVisibility.Never;
                lciLtp.Visibility = LayoutVisibility.Never;
                lciChange.Visibility = LayoutVisibility.Never;
                lciPcp.Visibility = LayoutVisibility.Never;

                // A blank name leaves the chart unchanged.
                if (IndexName.Trim() != string.Empty)
                {
                    // As in SetScript, a change of EditValue raises
                    // MyIndexSearch_EditValueChanged, which runs InitIndex.
                    MyIndexSearch.EditValue = IndexName;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs when the scrip box value changes, either because a user picks a scrip or because
        /// SetScript assigns one.
        /// </summary>
        private void MyScriptSearch_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Setting Script first means that if clearing the index box below runs MakeChart,
                // the scrip-only branch goes to ChartLtpVolume rather than ChartRemoveIndex.
                intChartType = ChartType.Script;

                // Picking a scrip drops any index, so every new scrip starts without an index
                // line. An index can be added afterwards through the index box.
                MyIndexSearch.EditValue = null;

                InstrumentMaster ObjSym = new InstrumentMaster();
                ObjSym = MyScriptSearch.GetSelectedRow();

                // A null row leaves the current chart and subscriptions alone.
                if (ObjSym != null)
                {
                    InitGraph(ObjSym);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("PriceGraph: GraphSymbolSearch >> " + ex.ToString());
            }
        }

        /// <summary>
        /// Both choosing and clearing an index come through here, and InitIndex works out the
        /// layout from the text of the two boxes.
        /// </summary>
        private void MyIndexSearch_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                InitIndex();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("PriceGraph: MyIndexSearch_EditValueChanged >> " + ex.ToString());
            }
        }

        /// <summary>
        /// Switches the chart to a new instrument in three steps: detach from the old one, rebuild
        /// the layout, then attach to the new one. Any failure is logged, and whatever was done
        /// before it stays in place.
        /// </summary>
        private void InitGraph(InstrumentMaster ObjSymbol)
        {
            try
            {
                // Handlers on the previously selected instrument are detached first, so its trades
                // no longer draw on this chart.
                if (ObjSymbolSelected != null)
                {
                    try
                    {
                        // Each detach builds a new delegate. Removal still finds the attached
                        // handler, because delegates for the same method and target compare equal.
                        ObjSymbolSelected.MarketItemData.TradeInfo.PropertyChanged -= new PropertyChangedEventHandler(TradeInfo_PropertyChanged);
                        if (blnShowVolumePanel)
                        {
                            ObjSymbolSelected.MarketItemData.VolumeInfo.PropertyChanged -= new PropertyChangedEventHandler(VolumeInfo_PropertyChanged);
                        }

                        CacheManager.CacheManager.runGC(false);
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError("PriceGraph: ObjSymbolSelected >> " + ex.ToString());
                    }
                }

                // The selection and the previous close are set before MakeChart runs, because
                // MakeChart uses the selection for series names.
                ObjSymbolSelected = ObjSymbol;
                // The previous close is read once per selection. DoShowInfo uses it for the PCP
                // label and the constant line.
                dblPrevClosePrice = ObjSymbol.MarketItemData.CloseInfo.PreviousClosePrice;
                intChartType = ChartType.Script;

                MyIndexSearch.EditValue = null;

                // Chart objects are built on the UI thread. The same marshalling is used for every
                // chart update below.
                if (InvokeRequired)
                {
                    // Invoke blocks until MakeChart finishes. The layout therefore exists before
                    // the handlers below are attached, and PlotChart sees a built chart for the
                    // first trade.
                    this.Invoke(new MethodInvoker(this.MakeChart));
                }
                else
                {
                    MakeChart();
                }

                // The handler is removed before it is added, so selecting the same instrument
                // twice still attaches only one handler. Removing a handler that is not attached
                // does nothing.
                try
                {
                    ObjSymbol.MarketItemData.TradeInfo.PropertyChanged -= new PropertyChangedEventHandler(TradeInfo_PropertyChanged);
                }
                catch
                {
                }
                // From here on, each trade notification on this instrument runs
                // TradeInfo_PropertyChanged on whatever thread raises it.
                ObjSymbol.MarketItemData.TradeInfo.PropertyChanged += new PropertyChangedEventHandler(TradeInfo_PropertyChanged);

                if (blnShowVolumePanel)
                {
                    try
                    {
                        ObjSymbol.MarketItemData.VolumeInfo.PropertyChanged -= new PropertyChangedEventHandler(VolumeInfo_PropertyChanged);
                    }
                    catch
                    {
                    }
                    ObjSymbol.MarketItemData.VolumeInfo.PropertyChanged += new PropertyChangedEventHandler(VolumeInfo_PropertyChanged);
                }

                // Set last, so if attaching fails the flag keeps its previous value and index
                // ticks keep their earlier behaviour.
                blnScripChartSubscribed = true;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("PriceGraph: InitGraph >> " + ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds the layout for the current index choice, then makes sure IndexChanged is
        /// attached exactly once. It runs whether an index was picked or the index box was cleared.
        /// </summary>
        private void InitIndex(String IndexName = "")
        {
            try
            {
                // When the scrip box still has text, intChartType is left as it was. MakeChart can
                // then append the index to the running scrip chart, or remove it, instead of
                // replacing the chart.
                if (MyScriptSearch.Text.Trim() == string.Empty) { intChartType = ChartType.Index; }

                if (InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(this.MakeChart));
                }
                else
                {
                    MakeChart();
                }

                // The detach before attach keeps a single subscription to the shared IndexChanged
                // event, however often an index is chosen.
                try
                {
                    // Delegate equality also lets this removal find the handler attached by an
                    // earlier call.
                    CacheManager.CacheManager.IndexChanged -= new IndexDetailsChanged(CacheManager_IndexChanged);
                }
                catch
                {
                }
                // The subscription is kept even when the index box is cleared; only Dispose
                // removes it without adding it back.
                CacheManager.CacheManager.IndexChanged += new IndexDetailsChanged(CacheManager_IndexChanged);

                // The flag is cleared only for an index-only chart, which lets index ticks plot
                // directly in CacheManager_IndexChanged.
                blnScripChartSubscribed = (intChartType != ChartType.Index);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("PriceGraph: InitIndex >> " + ex.ToString());
            }

            try
            {
                CacheManager.CacheManager.runGC(false);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("PriceGraph: InitIndex >> GC Collect >> " + ex.ToString());
            }
        }

        /// <summary>
        /// Chooses and builds a layout from the text of the two search boxes, not from the selected
        /// objects. With both boxes filled, a scrip chart already on screen gets the index
        /// appended, while an empty chart gets the full ChartLtpIndexVolume layout.
        /// </summary>
        private void MakeChart()
        {
            // The Y bounds restart here so that values from the previous instrument do not widen
            // the new range.
            dblYmax = 0;
            dblYmin = 0;

            // Both texts are read once, so the branch chosen below reflects the boxes as they were
            // when MakeChart started.
            String scriptName = MyScriptSearch.Text;
            String indexName = MyIndexSearch.Text;

            String strSymbolLTP = string.Empty;
            String strSymbolVolume = string.Empty;
            String strIndexLTP = string.Empty;

            //Get Symbol Name
            if (ObjSymbolSelected == null)
            {
                // Series names appear in the legend and carry the chart kind, so the price, volume
                // and index entries can be told apart.
                strSymbolLTP = MyScriptSearch.Text + " - LTP [Line Chart]";
                strSymbolVolume = MyScriptSearch.Text + " - Volume [Bar Chart]";
                strIndexLTP = MyIndexSearch.Text + " [Line Chart]";
            }
            else
            {
                // With an instrument selected, its exchange destination goes between the scrip
                // text and the suffix.
                strSymbolLTP = MyScriptSearch.Text + " " + ObjSymbolSelected.StockItemData.ExDestination + " - LTP [Line Chart]";
                strSymbolVolume = MyScriptSearch.Text + " " + ObjSymbolSelected.StockItemData.ExDestination + " - Volume [Bar Chart]";
                strIndexLTP = MyIndexSearch.Text + " [Line Chart]";
            }

            // With both a scrip and an index chosen, an index is appended to the existing scrip
            // chart. A full rebuild happens only when the chart is empty or was showing only an
            // index.
            if (scriptName.Trim() != string.Empty && indexName.Trim() != string.Empty)
            {
                // A series count above zero shows that a layout is already on screen. An
                // index-only chart is rebuilt rather than extended because it has no price or
                // volume series to keep.
                if (MyChart.Series.Count > 0 && intChartType != ChartType.Index)
                {
                    ChartAppendIndex(strIndexLTP);
                }
                else
                {
                    ChartLtpIndexVolume(strSymbolLTP, strIndexLTP, strSymbolVolume);
                }
            }
            else if (scriptName.Trim() != string.Empty && indexName.Trim() == string.Empty)
            {
                // Clearing the index box while an index is appended removes just that series, so
                // the scrip history already plotted is kept.
                if (intChartType == ChartType.AppendedIndex)
                {
                    ChartRemoveIndex();
                }
                else
                {
                    // Any other type, including AppendedScript, rebuilds the scrip layout from
                    // scratch, so its plotted points are lost.
                    ChartLtpVolume(strSymbolLTP, strSymbolVolume);
                }
            }
            else if (scriptName.Trim() == string.Empty && indexName.Trim() != string.Empty)
            {
                // An index alone always rebuilds, replacing any scrip chart and its history.
                ChartIndex(strIndexLTP);
            }
            else
            {
                // With both boxes empty the chart is emptied and no layout is built, so PlotChart
                // returns early until something is chosen again.
                ClearDiagram(ref diagram);
                ClearChart(ref MyChart);
            }
        }

        /// <summary>
        /// Turns a trade notification into one chart point and refreshed info labels. It can run on
        /// a non-UI thread, so chart and label work goes through Invoke.
        /// </summary>
        private void TradeInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // A change of price alone does not plot. Only a new MarketLastTradeTime does, and
                // the price is read at that moment.
                if (e.PropertyName.Equals("MarketLastTradeTime"))
                {
                    dblTradeTime = ((TradeInfo)sender).MarketLastTradeTime;

                    // Repeated notifications with the same trade time are ignored, so each trade
                    // adds exactly one point.
                    if (dblPrevTradeTime != dblTradeTime)
                    {
                        // Price and time are stored in fields because PlotChart takes no arguments
                        // and reads them from there.
                        dblTradePrice = ((TradeInfo)sender).MarketTradePrice;
                        // The time, held as a double, is truncated to a long for the
                        // server-to-local conversion.
                        dtTradeTime = CacheManager.CacheManager.ConvertServerTimeToLocal((long)dblTradeTime);

                        if (InvokeRequired)
                        {
                            this.Invoke(new MethodInvoker(this.PlotChart));
                        }
                        else
                        {
                            PlotChart();
                        }

                        // dblPrevTradeTime is updated only after plotting, so the comparison above
                        // always sees the time of the last plotted trade.
                        dblPrevTradeTime = dblTradeTime;

                        //Display details
                        dblLtp = dblTradePrice;
                        // The percent change is read straight from the sender for the labels;
                        // PlotChart never uses it.
                        dblPercChange = ((TradeInfo)sender).MarketNetChangePercentage;

                        // DoShowInfo marshals itself onto the UI thread, so it can be called
                        // directly from this thread.
                        DoShowInfo();
                    }
                }
                // The log line runs for every property change, plotted or not, so it may repeat
                // the last stored values.
                if (blnLogging) { Log4FenbeNor.LogInformation(string.Format("PriceGraph: TradeInfo_PropertyChanged: TradePrice={0}, TradeTime={1}", dblTradePrice, dtTradeTime)); }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("PriceGraph: TradeInfo_PropertyChanged >> " + ex.ToString());
            }
        }

        /// <summary>
        /// Stores the cumulative traded quantity of the selected instrument; this handler draws
        /// nothing.
        /// </summary>
        private void VolumeInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                if (e.PropertyName.Equals("TotalTradeQty"))
                {
                    // Volume is only stored here. It is plotted together with the next trade, so
                    // the price and volume points share an argument.
                    dblTradeVolume = ((VolumeInfo)sender).TotalTradeQty;
                }
                if (blnLogging) { Log4FenbeNor.LogInformation(string.Format("PriceGraph: VolumeInfo_PropertyChanged: TradeVolume={0}, TradeTime={1}", dblTradeVolume, dtTradeTime)); }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("PriceGraph: VolumeInfo_PropertyChanged >> " + ex.ToString());
            }
        }

        /// <summary>
        /// Runs for every index change raised by the cache, whichever index changed. IndexName
        /// names the index that changed.
        /// </summary>
        private void CacheManager_IndexChanged(String IndexName)
        {
            try
            {
                // EditValue is read from the combo, so this handler depends on an index being
                // selected when the event fires.
                String indexName = MyIndexSearch.EditValue.ToString();

                // The lookup uses the box value exactly as stored, while the name comparison below
                // ignores case.
                if (CacheManager.CacheManager.IndexCacheDict.ContainsKey(indexName))
                {
                    // The comparison ignores case, and only the selected index is plotted.
                    if (indexName.ToLower() == IndexName.ToLower())
                    {
                        // Value and time are copied into fields so that PlotChart can read them
                        // now or with a later trade.
                        IndexStatDetailInfo ObjIdxStat = CacheManager.CacheManager.IndexCacheDict[indexName];
                        dblTradeIndex = ObjIdxStat.IndexValue;
                        dblTradeIndexTime = ObjIdxStat.LastTransTime;

                        // The time is truncated to a long, as the trade time is, before it is
                        // converted to local time.
                        dtTradeIndexTime = CacheManager.CacheManager.ConvertServerTimeToLocal((long)dblTradeIndexTime);

                        // An index tick is plotted on its own only when no scrip is subscribed.
                        // Otherwise the index value is cached and plotted with the next trade.
                        if (!blnScripChartSubscribed)
                        {
                            if (InvokeRequired)
                            {
                                this.Invoke(new MethodInvoker(this.PlotChart));
                            }
                            else
                            {
                                PlotChart();
                            }
                        }
                    }
                }
                if (blnLogging) { Log4FenbeNor.LogInformation(string.Format("PriceGraph: CacheManager_IndexChanged: TradeIndex={0}, TradeIndexTime={1}", dblTradeIndex, dtTradeIndexTime)); }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("PriceGraph: CacheManager_IndexChanged >> " + ex.ToString());
            }
        }

        /// <summary>
        /// Adds one point to each series of the current layout from the stored fields. The MySeries
        /// slots it uses must match the order the last layout builder produced; an out-of-range
        /// slot throws and is logged with all stored values.
        /// </summary>
        private void PlotChart()
        {
            // Updates that arrive before any chart is built are dropped.
            if (MyChart.Series.Count == 0) { return; }

            try
            {
                if (intChartType == ChartType.Script)
                {
                    // Script layout: price in slot 0 and volume in slot 1, both at the trade time.
                    PlotSeries(ref MySeries[0], ref diagram, dtTradeTime, dblTradePrice);
                    if (blnShowVolumePanel) { PlotVolume(ref MySeries[1], ref diagram, dtTradeTime, dblTradeVolume); }
                }

                // AppendedScript layout from ChartLtpIndexVolume: price in slot 0, index in slot 1
                // on the secondary Y axis, volume in slot 2. The index value is the one cached
                // from the last IndexChanged, so the index line moves only when a trade arrives.
                if (intChartType == ChartType.AppendedScript)
                {
                    // A trade time from an earlier year is treated as no trade yet today. In that
                    // case the index time is used as the argument, so all three series stay on the
                    // same time labels.
                    if (dtTradeTime.Year < System.DateTime.Now.Year)
                    { PlotSeries(ref MySeries[0], ref diagram, dtTradeIndexTime, dblTradePrice); }
                    else
                    { PlotSeries(ref MySeries[0], ref diagram, dtTradeTime, dblTradePrice); }

                    if (dtTradeTime.Year < System.DateTime.Now.Year)
                    { PlotSeries(ref MySeries[1], ref diagram, dtTradeIndexTime, dblTradeIndex, true); }
                    else
                    { PlotSeries(ref MySeries[1], ref diagram, dtTradeTime, dblTradeIndex, true); }

                    if (blnShowVolumePanel)
                    {
                        if (dtTradeTime.Year < System.DateTime.Now.Year)
                        { PlotVolume(ref MySeries[2], ref diagram, dtTradeIndexTime, dblTradeVolume); }
                        else
                        { PlotVolume(ref MySeries[2], ref diagram, dtTradeTime, dblTradeVolume); }
                    }
                }

                // Index layout: only the index line, at the index's own time; trade values are not
                // used.
                if (intChartType == ChartType.Index)
                {
                    PlotSeries(ref MySeries[0], ref diagram, dtTradeIndexTime, dblTradeIndex);
                }

                // Series order differs between the two appended layouts. Here, with the volume
                // panel, it is price 0, volume 1, index 2, and without the panel the index is 1.
                // ChartLtpIndexVolume instead builds price 0, index 1, volume 2.
                if (intChartType == ChartType.AppendedIndex)
                {
                    PlotSeries(ref MySeries[0], ref diagram, dtTradeTime, dblTradePrice);
                    if (blnShowVolumePanel)
                    {
                        PlotSeries(ref MySeries[2], ref diagram, dtTradeIndexTime, dblTradeIndex);
                    }
                    else
                    {
                        PlotSeries(ref MySeries[1], ref diagram, dtTradeIndexTime, dblTradeIndex);
                    }

                    // Volume is plotted last, after both lines, but still at the trade time so its
                    // bar lines up with the price point.
                    if (blnShowVolumePanel) { PlotVolume(ref MySeries[1], ref diagram, dtTradeTime, dblTradeVolume); }
                }
            }
            catch (Exception ex)
            {
                // The log records the layout type and every stored value, so the failing layout
                // and its inputs can be matched up.
                Log4FenbeNor.LogError(string.Format("PriceGraph: PlotChart >> Exception={0} \n ChartType={1}, TradeTime={2}:{3}, TradePrice={4}, TradeVolume={5}, TradeIndexTime={6}, TradeIndex={7}", ex.Message + ex.StackTrace, intChartType, dblTradeTime, dtTradeTime, dblTradePrice, dblTradeVolume, dtTradeIndexTime, dblTradeIndex));
            }
        }

        /// <summary>
        /// Appends one point, pans the X window and widens the shared Y range. The ref parameters
        /// are never reassigned; the Series and diagram objects are changed in place.
        /// </summary>
        private void PlotSeries(ref Series MySeries, ref XYDiagram MyDiagram, DateTime dtArgument, double dblValue, bool IsSecondaryAxisY = false)
        {
            try
            {
                SeriesPoint P;
                // Without time and date, the argument is the text "HH:mm:ss". Two points in the
                // same second then share one category label.
                if (blnShowTimeWithDate)
                {
                    // With dates shown, the DateTime itself is the argument, so points from
                    // different days get distinct labels.
                    P = new SeriesPoint(dtArgument, dblValue);
                }
                else
                {
                    P = new SeriesPoint(dtArgument.ToString("HH:mm:ss"), dblValue);
                }

                MySeries.Points.Add(P);

                intPointsCount = MySeries.Points.Count;
                // With more than one series, the X window follows the count of series 0, so the
                // price and index lines pan together even though each series grows separately.
                if (MyChart.Series.Count > 1) { intPointsCount = MyChart.Series[0].Points.Count; }

                // The X axis is qualitative, so its range is measured in point positions, not
                // times. Example: 20 visible and 25 points gives a window of 5 to 25, which shows
                // the latest 20 points. Below intPointsVisible the range is left as it is.
                if (blnAutoPanChart && intPointsCount >= intPointsVisible)
                {
                    // The visible range and the internal range get the same bounds, so the scroll
                    // position follows the newest point. Once auto-pan has set a window, any X
                    // zoom or scroll is replaced at the next point.
                    MyDiagram.AxisX.Range.SetMinMaxValues(intPointsCount - intPointsVisible, intPointsCount);
                    MyDiagram.AxisX.Range.SetInternalMinMaxValues((intPointsCount - intPointsVisible), intPointsCount);
                }

                // A dblYmin of 0 means no bound has been set yet, so the first value always sets
                // it. Each bound sits _DIFF beyond the value that set it. Example: a first value
                // of 100 gives a range of 99 to 101. A later 103 raises the top to 104.
                if (dblValue < dblYmin || dblYmin == 0)
                {
                    // Continuing the example: after a range of 99 to 101, a value of 98.5 lowers
                    // the bottom to 97.5.
                    dblYmin = dblValue - _DIFF;
                }

                // The top only moves up; a value between the bounds leaves both unchanged.
                if (dblValue > dblYmax)
                {
                    dblYmax = dblValue + _DIFF;
                }

                // dblYmin and dblYmax are shared by every series plotted here, primary or
                // secondary. MakeChart is the only place they are reset to 0.
                if (!IsSecondaryAxisY)
                {
                    // A range is applied only after both bounds are non-zero.
                    if (dblYmin != 0 && dblYmax != 0)
                    {
                        // Example: a first value of 1 gives dblYmin 0 and dblYmax 2. No range is
                        // applied then, and the next value sets dblYmin again.
                        MyDiagram.AxisY.Range.SetMinMaxValues(dblYmin, dblYmax);
                    }
                }
                else
                {
                    if (dblYmin != 0 && dblYmax != 0)
                    {
                        // Only the AppendedScript layout passes IsSecondaryAxisY, and in that
                        // layout secondary Y axis 0 is the index axis.
                        MyDiagram.SecondaryAxesY[0].Range.SetMinMaxValues(dblYmin, dblYmax);
                    }
                }

                P = null;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("PlotSeries: " + ex.ToString() + ex.StackTrace.ToString());
            }
            // Logging runs after the try, so it records the attempt even when adding the point
            // failed.
            if (blnLogging) { Log4FenbeNor.LogInformation(string.Format("PlotSeries: Symbol/Index={0}, Argument={1}, Value={2}", (MyScriptSearch.Text == "" ? (MyIndexSearch.Text == "" ? "" : MyIndexSearch.Text) : MyScriptSearch.Text), dtArgument, dblValue)); }
        }

        /// <summary>
        /// Volume bars are always plotted on the last secondary X axis, which is the volume pane's
        /// axis.
        /// </summary>
        private void PlotVolume(ref Series MySeries, ref XYDiagram MyDiagram, DateTime dtArgument, double dblValue)
        {
            try
            {
                SeriesPoint P;
                // Arguments are formatted exactly as in PlotSeries, so each bar shares its
                // category label with the price point of the same trade.
                if (blnShowTimeWithDate)
                {
                    P = new SeriesPoint(dtArgument, dblValue);
                }
                else
                {
                    P = new SeriesPoint(dtArgument.ToString("HH:mm:ss"), dblValue);
                }

                // Volume values never touch dblYmin or dblYmax, so the bars cannot stretch the
                // price range.
                MySeries.Points.Add(P);

                // The volume window pans by its own point count, using the same example as
                // PlotSeries.
                if (blnAutoPanChart && MySeries.Points.Count >= intPointsVisible)
                {
                    // In both volume layouts the volume pane's X axis is the only secondary X
                    // axis, so this index is 0.
                    int diagIndex = MyDiagram.SecondaryAxesX.Count - 1;
                    MyDiagram.SecondaryAxesX[diagIndex].Range.SetMinMaxValues(MySeries.Points.Count - intPointsVisible, MySeries.Points.Count);
                    MyDiagram.SecondaryAxesX[diagIndex].Range.SetInternalMinMaxValues((MySeries.Points.Count - intPointsVisible), MySeries.Points.Count);
                }

                P = null;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("PlotVolume: " + ex.ToString() + ex.StackTrace.ToString());
            }
            if (blnLogging) { Log4FenbeNor.LogInformation(string.Format("PlotVolume: Symbol/Index={0}, Argument={1}, Value={2}", (MyScriptSearch.Text == "" ? (MyIndexSearch.Text == "" ? "" : MyIndexSearch.Text) : MyScriptSearch.Text), dtArgument, dblValue)); }
        }

        /// <summary>
        /// This builds the scrip-only layout. Series 0 is the price line; series 1 is the volume
        /// bars in a separate pane, added only when the volume panel is on.
        /// </summary>
        private void ChartLtpVolume(string strSymbolLTP, string strSymbolVolume)
        {
            // The type is set before the try, so PlotChart switches to the Script slots even if
            // the build below fails.
            intChartType = ChartType.Script;
            dtArgument = System.DateTime.Now;
            dblValue = 0;

            try
            {
                // Clearing first empties the secondary axis and pane collections, which the fixed
                // indexes 0 used below rely on.
                ClearDiagram(ref diagram);
                ClearChart(ref MyChart);

                #region Series
                // The series are rebuilt here because the volume panel setting decides how many
                // there are.
                if (!blnShowVolumePanel)
                {
                    // Without the volume panel only the price series exists, and in the Script
                    // layout PlotChart then never touches slot 1.
                    MySeriesPoint = new SeriesPoint[1];
                    MySeries = new Series[1];

                    MySeriesPoint[0] = new SeriesPoint(dtArgument, dblValue);
                    MySeries[0] = new Series(strSymbolLTP, ViewType.Line);
                    MySeries[0].ArgumentScaleType = ScaleType.Qualitative;
                    MySeries[0].ValueScaleType = ScaleType.Numerical;
                }
                else
                {
                    MySeriesPoint = new SeriesPoint[2];
                    MySeries = new Series[2];

                    MySeriesPoint[0] = new SeriesPoint(dtArgument, dblValue);
                    MySeries[0] = new Series(strSymbolLTP, ViewType.Line);
                    MySeries[0].ArgumentScaleType = ScaleType.Qualitative;
                    MySeries[0].ValueScaleType = ScaleType.Numerical;

                    MySeriesPoint[1] = new SeriesPoint(dtArgument, dblValue);
                    MySeries[1] = new Series(strSymbolVolume, ViewType.Bar);
                    MySeries[1].ArgumentScaleType = ScaleType.Qualitative;
                    MySeries[1].ValueScaleType = ScaleType.Numerical;
                }

                // AddRange adds in array order, so MyChart.Series[i] is the same object as
                // MySeries[i].
                MyChart.Series.AddRange(MySeries);
                #endregion

                #region Diagram
                // The diagram is taken after the series are added, because its type follows the
                // series views.
                diagram = (XYDiagram)MyChart.Diagram;
                if (blnShowVolumePanel)
                {
                    // The bars need their own secondary X and Y axes because they sit in a
                    // separate pane with their own scale.
                    diagram.SecondaryAxesX.Add(new SecondaryAxisX("Volume Axis X"));
                    diagram.SecondaryAxesY.Add(new SecondaryAxisY("Volume Axis Y"));
                    diagram.SecondaryAxesX[0].Alignment = AxisAlignment.Near;
                    diagram.SecondaryAxesY[0].Alignment = AxisAlignment.Near;

                    // The volume pane is Panes[0], because ClearDiagram removed any earlier panes.
                    // The default pane gets weight 2, so price takes about two thirds of the
                    // height.
                    diagram.Panes.Add(new XYDiagramPane("Volume Pane"));

                    // Binding the bar view to the secondary axes and to Panes[0] is what moves the
                    // volume out of the price pane.
                    BarSeriesView MyView = ((BarSeriesView)MySeries[1].View);
                    MyView.AxisX = (AxisXBase)diagram.SecondaryAxesX[0];
                    MyView.AxisY = (AxisYBase)diagram.SecondaryAxesY[0];
                    MyView.Pane = diagram.Panes[0];

                    XYDiagram2D MyDiag2D = (XYDiagram2D)diagram;
                    // Panes are stacked top to bottom with a gap of 10 between them.
                    MyDiag2D.PaneDistance = 10;
                    MyDiag2D.PaneLayoutDirection = PaneLayoutDirection.Vertical;
                    MyDiag2D.DefaultPane.SizeMode = PaneSizeMode.UseWeight;
                    MyDiag2D.DefaultPane.Weight = 2;
                }

                ((XYDiagram2D)diagram).EnableAxisXZooming = true;
                ((XYDiagram2D)diagram).EnableAxisXScrolling = true;
                ((XYDiagram2D)diagram).EnableAxisYScrolling = true;

                // Auto range is off so that PlotSeries controls the visible X window.
                diagram.AxisX.Range.Auto = false;
                // With side margins off, the window edges fall on point positions and the first
                // and last points touch the ends of the axis.
                diagram.AxisX.Range.ScrollingRange.SideMarginsEnabled = false;

                // The price line is solid with circle markers, and the markers show only when the
                // config asks for them.
                var MyView2 = ((LineSeriesView)MySeries[0].View);
                MyView2.LineMarkerOptions.Kind = MarkerKind.Circle;
                MyView2.LineStyle.DashStyle = DashStyle.Solid;
                MyView2.LineMarkerOptions.Visible = blnShowLineMarker;

                // Label overlap settings matter only when point labels are shown, so both flags
                // are required.
                if (blnShowSeriesPointLabels && blnResolveLabelOverlappingMode)
                {
                    MyChart.Series[0].Label.ResolveOverlappingMode = ResolveOverlappingMode.JustifyAroundPoint;
                    MyChart.Series[0].Label.ResolveOverlappingMinIndent = intOverlappingMinIndent;

                    if (blnShowVolumePanel)
                    {
                        // Volume labels keep the default overlap handling, while price labels are
                        // justified around their points.
                        MyChart.Series[1].Label.ResolveOverlappingMode = ResolveOverlappingMode.Default;
                        MyChart.Series[1].Label.ResolveOverlappingMinIndent = intOverlappingMinIndent;
                    }
                }

                // Labels are hidden series by series; when they are shown, the series defaults
                // apply.
                if (!blnShowSeriesPointLabels)
                {
                    MySeries[0].LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;

                    if (blnShowVolumePanel)
                    {
                        MySeries[1].LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
                    }
                }

                //Axis Label Properties
                if (blnResolveAxisOverlappingMode)
                {
                    // Overlapping X labels are hidden rather than rotated or staggered, and keep
                    // the configured minimum gap.
                    diagram.AxisX.Label.ResolveOverlappingOptions.AllowHide = true;
                    diagram.AxisX.Label.ResolveOverlappingOptions.AllowRotate = false;
                    diagram.AxisX.Label.ResolveOverlappingOptions.AllowStagger = false;
                    diagram.AxisX.Label.ResolveOverlappingOptions.MinIndent = intOverlappingMinIndent;

                    if (blnShowVolumePanel)
                    {
                        diagram.SecondaryAxesX[0].Label.ResolveOverlappingOptions.AllowHide = true;
                        diagram.SecondaryAxesX[0].Label.ResolveOverlappingOptions.AllowRotate = false;
                        diagram.SecondaryAxesX[0].Label.ResolveOverlappingOptions.AllowStagger = false;
                        diagram.SecondaryAxesX[0].Label.ResolveOverlappingOptions.MinIndent = intOverlappingMinIndent;
                    }
                }

                // Major and minor grid lines follow separate config flags on both primary axes.
                diagram.AxisX.GridLines.Visible = blnShowGridLines;
                diagram.AxisX.GridLines.MinorVisible = blnShowGridLinesMinor;

                diagram.AxisY.GridLines.Visible = blnShowGridLines;
                diagram.AxisY.GridLines.MinorVisible = blnShowGridLinesMinor;

                if (blnShowVolumePanel)
                {
                    diagram.SecondaryAxesX[0].GridLines.Visible = blnShowGridLines;
                    diagram.SecondaryAxesX[0].GridLines.MinorVisible = blnShowGridLinesMinor;

                    diagram.SecondaryAxesX[0].GridLines.Visible = blnShowGridLines;
                    diagram.SecondaryAxesX[0].GridLines.MinorVisible = blnShowGridLinesMinor;
                }

                // Axis values use the Number format rather than the default format.
                diagram.AxisY.NumericOptions.Format = NumericFormat.Number;
                if (blnShowVolumePanel) { diagram.SecondaryAxesY[0].NumericOptions.Format = NumericFormat.Number; }

                // The legend sits centred below the chart, may use the full width, and lists its
                // entries from left to right.
                MyChart.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
                MyChart.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
                MyChart.Legend.MaxHorizontalPercentage = 100;
                MyChart.Legend.Direction = LegendDirection.LeftToRight;
                MyChart.Legend.Visible = blnShowLegend;
                #endregion
            }
            catch (Exception ex)
            {
                // A build failure is shown to the user in a message box, while plotting failures
                // are only logged.
                CacheManager.CacheManager.CustomMessageBox.Show(this, "ChartLtpVolume: " + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// This builds the scrip-and-index layout. Series 0 is price, 1 is the index on secondary Y
        /// axis 0, and 2 is the volume on secondary Y axis 1 in its own pane.
        /// </summary>
        private void ChartLtpIndexVolume(string strSymbolLTP, string strIndexLTP, string strSymbolVolume)
        {
            // Same structure as ChartLtpVolume, with the index line placed between the price and
            // the volume.
            intChartType = ChartType.AppendedScript;
            dtArgument = System.DateTime.Now;
            dblValue = 0;

            try
            {
                ClearDiagram(ref diagram);
                ClearChart(ref MyChart);

                #region Series
                // Without the volume panel the slots are price 0 and index 1, and PlotChart then
                // skips slot 2.
                if (!blnShowVolumePanel)
                {
                    MySeriesPoint = new SeriesPoint[2];
                    MySeries = new Series[2];

                    MySeriesPoint[0] = new SeriesPoint(dtArgument, dblValue);
                    MySeries[0] = new Series(strSymbolLTP, ViewType.Line);
                    MySeries[0].ArgumentScaleType = ScaleType.Qualitative;
                    MySeries[0].ValueScaleType = ScaleType.Numerical;

                    MySeriesPoint[1] = new SeriesPoint(dtArgument, dblValue);
                    MySeries[1] = new Series(strIndexLTP, ViewType.Line);
                    MySeries[1].ArgumentScaleType = ScaleType.Qualitative;
                    MySeries[1].ValueScaleType = ScaleType.Numerical;
                }
                else
                {
                    MySeriesPoint = new SeriesPoint[3];
                    MySeries = new Series[3];

                    MySeriesPoint[0] = new SeriesPoint(dtArgument, dblValue);
                    MySeries[0] = new Series(strSymbolLTP, ViewType.Line);
                    MySeries[0].ArgumentScaleType = ScaleType.Qualitative;
                    MySeries[0].ValueScaleType = ScaleType.Numerical;

                    MySeriesPoint[1] = new SeriesPoint(dtArgument, dblValue);
                    MySeries[1] = new Series(strIndexLTP, ViewType.Line);
                    MySeries[1].ArgumentScaleType = ScaleType.Qualitative;
                    MySeries[1].ValueScaleType = ScaleType.Numerical;

                    MySeriesPoint[2] = new SeriesPoint(dtArgument, dblValue);
                    MySeries[2] = new Series(strSymbolVolume, ViewType.Bar);
                    MySeries[2].ArgumentScaleType = ScaleType.Qualitative;
                    MySeries[2].ValueScaleType = ScaleType.Numerical;
                }

                MyChart.Series.AddRange(MySeries);
                #endregion

                #region Diagram
                // As in ChartLtpVolume, the diagram is taken after the series are added.
                diagram = (XYDiagram)MyChart.Diagram;

                //Y Axis setting for 2nd Series
                SecondaryAxisY SecondAxisY;
                // The index Y axis is added before the volume Y axis, which fixes their positions
                // at 0 and 1.
                SecondAxisY = new SecondaryAxisY("Second-Y-Axis");
                diagram.SecondaryAxesY.Add(SecondAxisY);
                ((LineSeriesView)MySeries[1].View).AxisY = SecondAxisY;

                if (blnShowVolumePanel)
                {
                    diagram.SecondaryAxesX.Add(new SecondaryAxisX("Volume Axis X"));
                    diagram.SecondaryAxesY.Add(new SecondaryAxisY("Volume Axis Y"));
                    diagram.SecondaryAxesX[0].Alignment = AxisAlignment.Near;
                    // The volume Y axis is at position 1 because the index axis took position 0.
                    diagram.SecondaryAxesY[1].Alignment = AxisAlignment.Near;

                    diagram.Panes.Add(new XYDiagramPane("Volume Pane"));

                    // The volume bars are bound to the volume axes and the new pane, leaving the
                    // price and index lines in the default pane.
                    BarSeriesView MyView = ((BarSeriesView)MySeries[2].View);
                    MyView.AxisX = (AxisXBase)diagram.SecondaryAxesX[0];
                    MyView.AxisY = (AxisYBase)diagram.SecondaryAxesY[1];
                    MyView.Pane = diagram.Panes[0];

                    XYDiagram2D MyDiag2D = (XYDiagram2D)diagram;
                    MyDiag2D.PaneDistance = 10;
                    MyDiag2D.PaneLayoutDirection = PaneLayoutDirection.Vertical;
                    MyDiag2D.DefaultPane.SizeMode = PaneSizeMode.UseWeight;
                    MyDiag2D.DefaultPane.Weight = 2;
                }

                ((XYDiagram2D)diagram).EnableAxisXZooming = true;
                ((XYDiagram2D)diagram).EnableAxisXScrolling = true;
                ((XYDiagram2D)diagram).EnableAxisYScrolling = true;

                // The X range is manual, as in ChartLtpVolume, so PlotSeries drives the window.
                diagram.AxisX.Range.Auto = false;
                diagram.AxisX.Range.ScrollingRange.SideMarginsEnabled = false;

                LineSeriesView MyView2 = ((LineSeriesView)MySeries[0].View);
                MyView2.LineMarkerOptions.Kind = MarkerKind.Circle;
                MyView2.LineStyle.DashStyle = DashStyle.Solid;
                MyView2.LineMarkerOptions.Visible = blnShowLineMarker;

                LineSeriesView MyView3 = ((LineSeriesView)MySeries[1].View);
                // Diamond markers tell the index line apart from the price line, which uses
                // circles.
                MyView3.LineMarkerOptions.Kind = MarkerKind.Diamond;
                MyView3.LineStyle.DashStyle = DashStyle.Solid;
                MyView3.LineMarkerOptions.Visible = blnShowLineMarker;

                // Price and index labels are both justified around their points; the volume labels
                // keep the default.
                if (blnShowSeriesPointLabels && blnResolveLabelOverlappingMode)
                {
                    MyChart.Series[0].Label.ResolveOverlappingMode = ResolveOverlappingMode.JustifyAroundPoint;
                    MyChart.Series[0].Label.ResolveOverlappingMinIndent = intOverlappingMinIndent;

                    MyChart.Series[1].Label.ResolveOverlappingMode = ResolveOverlappingMode.JustifyAroundPoint;
                    MyChart.Series[1].Label.ResolveOverlappingMinIndent = intOverlappingMinIndent;

                    if (blnShowVolumePanel)
                    {
                        MyChart.Series[2].Label.ResolveOverlappingMode = ResolveOverlappingMode.Default;
                        MyChart.Series[2].Label.ResolveOverlappingMinIndent = intOverlappingMinIndent;
                    }
                }

                if (!blnShowSeriesPointLabels)
                {
                    MySeries[0].LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
                    MySeries[1].LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;

                    if (blnShowVolumePanel)
                    {
                        MySeries[2].LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
                    }
                }

                //Axis Label Properties
                if (blnResolveAxisOverlappingMode)
                {
                    diagram.AxisX.Label.ResolveOverlappingOptions.AllowHide = true;
                    diagram.AxisX.Label.ResolveOverlappingOptions.AllowRotate = false;
                    diagram.AxisX.Label.ResolveOverlappingOptions.AllowStagger = false;
                    diagram.AxisX.Label.ResolveOverlappingOptions.MinIndent = intOverlappingMinIndent;

                    if (blnShowVolumePanel)
                    {
                        diagram.SecondaryAxesX[0].Label.ResolveOverlappingOptions.AllowHide = true;
                        diagram.SecondaryAxesX[0].Label.ResolveOverlappingOptions.AllowRotate = false;
                        diagram.SecondaryAxesX[0].Label.ResolveOverlappingOptions.AllowStagger = false;
                        diagram.SecondaryAxesX[0].Label.ResolveOverlappingOptions.MinIndent = intOverlappingMinIndent;
                    }
                }

                diagram.AxisX.GridLines.Visible = blnShowGridLines;
                diagram.AxisX.GridLines.MinorVisible = blnShowGridLinesMinor;

                diagram.AxisY.GridLines.Visible = blnShowGridLines;
                diagram.AxisY.GridLines.MinorVisible = blnShowGridLinesMinor;

                if (blnShowVolumePanel)
                {
                    diagram.SecondaryAxesX[0].GridLines.Visible = blnShowGridLines;
                    diagram.SecondaryAxesX[0].GridLines.MinorVisible = blnShowGridLinesMinor;

                    diagram.SecondaryAxesX[0].GridLines.Visible = blnShowGridLines;
                    diagram.SecondaryAxesX[0].GridLines.MinorVisible = blnShowGridLinesMinor;
                }

                diagram.AxisY.NumericOptions.Format = NumericFormat.Number;
                // The index axis gets the same number format as the price axis.
                diagram.SecondaryAxesY[0].NumericOptions.Format = NumericFormat.Number;
                if (blnShowVolumePanel) { diagram.SecondaryAxesY[1].NumericOptions.Format = NumericFormat.Number; }

                MyChart.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
                MyChart.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
                MyChart.Legend.MaxHorizontalPercentage = 100;
                MyChart.Legend.Direction = LegendDirection.LeftToRight;
                MyChart.Legend.Visible = blnShowLegend;
                #endregion
            }
            catch (Exception ex)
            {
                // Failures are reported the same way as in ChartLtpVolume.
                CacheManager.CacheManager.CustomMessageBox.Show(this, "ChartLtpIndexVolume: " + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// This builds the index-only layout, with one line series on the primary axes.
        /// </summary>
        private void ChartIndex(string strIndexLTP)
        {
            // The type is set before the build, as in the other builders.
            intChartType = ChartType.Index;
            dtArgument = System.DateTime.Now;
            dblValue = 0;

            try
            {
                ClearDiagram(ref diagram);
                ClearChart(ref MyChart);

                #region Series
                // There is only one slot: PlotChart writes index ticks to slot 0 and to nothing
                // else.
                MySeriesPoint = new SeriesPoint[1];
                MySeries = new Series[1];

                MySeriesPoint[0] = new SeriesPoint(dtArgument, dblValue);
                MySeries[0] = new Series(strIndexLTP, ViewType.Line);
                MySeries[0].ArgumentScaleType = ScaleType.Qualitative;
                MySeries[0].ValueScaleType = ScaleType.Numerical;

                MyChart.Series.AddRange(MySeries);
                #endregion

                #region Diagram
                // No panes or secondary axes are added, because the index uses the primary axes.
                diagram = (XYDiagram)MyChart.Diagram;

                ((XYDiagram2D)diagram).EnableAxisXZooming = true;
                ((XYDiagram2D)diagram).EnableAxisXScrolling = true;
                ((XYDiagram2D)diagram).EnableAxisYScrolling = true;

                // The X range is manual so that PlotSeries controls the window.
                diagram.AxisX.Range.Auto = false;
                diagram.AxisX.Range.ScrollingRange.SideMarginsEnabled = false;

                LineSeriesView MyView2 = ((LineSeriesView)MySeries[0].View);
                MyView2.LineMarkerOptions.Kind = MarkerKind.Circle;
                MyView2.LineStyle.DashStyle = DashStyle.Solid;
                MyView2.LineMarkerOptions.Visible = blnShowLineMarker;

                if (blnShowSeriesPointLabels && blnResolveLabelOverlappingMode)
                {
                    MyChart.Series[0].Label.ResolveOverlappingMode = ResolveOverlappingMode.JustifyAroundPoint;
                    MyChart.Series[0].Label.ResolveOverlappingMinIndent = intOverlappingMinIndent;
                }

                if (!blnShowSeriesPointLabels)
                {
                    MySeries[0].LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
                }

                //Axis Label Properties
                if (blnResolveAxisOverlappingMode)
                {
                    diagram.AxisX.Label.ResolveOverlappingOptions.AllowHide = true;
                    diagram.AxisX.Label.ResolveOverlappingOptions.AllowRotate = false;
                    diagram.AxisX.Label.ResolveOverlappingOptions.AllowStagger = false;
                    diagram.AxisX.Label.ResolveOverlappingOptions.MinIndent = intOverlappingMinIndent;
                }

                diagram.AxisX.GridLines.Visible = blnShowGridLines;
                diagram.AxisX.GridLines.MinorVisible = blnShowGridLinesMinor;

                diagram.AxisY.GridLines.Visible = blnShowGridLines;
                diagram.AxisY.GridLines.MinorVisible = blnShowGridLinesMinor;

                // Same number format as in the other layouts.
                diagram.AxisY.NumericOptions.Format = NumericFormat.Number;

                MyChart.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
                MyChart.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
                MyChart.Legend.MaxHorizontalPercentage = 100;
                MyChart.Legend.Direction = LegendDirection.LeftToRight;
                MyChart.Legend.Visible = blnShowLegend;
                #endregion
            }
            catch (Exception ex)
            {
                CacheManager.CacheManager.CustomMessageBox.Show(this, "ChartIndex: " + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// This adds an index line to the current scrip chart without clearing the scrip history.
        /// </summary>
        private void ChartAppendIndex(string strIndexLTP)
        {
            // Set before the try, so a failed append still leaves PlotChart using the
            // AppendedIndex slots.
            intChartType = ChartType.AppendedIndex;

            // LengthSubtract is the number of scrip series kept: the price line, plus the volume
            // bars when the panel is shown. The index line always goes in the slot right after
            // them.
            int LengthSubtract = 1;
            if (blnShowVolumePanel) { LengthSubtract = 2; }

            try
            {
                #region Series
                // An index appended earlier is removed first, together with its Y axis. With the
                // volume panel, secondary Y axis 0 belongs to volume, so the index axis is at
                // LengthSubtract - 1.
                if (MySeries.Count() > LengthSubtract)
                {
                    MyChart.Series.RemoveAt(LengthSubtract);
                    diagram.SecondaryAxesY.RemoveAt(LengthSubtract - 1);

                    // Only the kept scrip series are copied, so the array shrinks back to the
                    // scrip slots before the new index is added. Example with the panel: price,
                    // volume and old index become price and volume.
                    Series[] temp = new Series[LengthSubtract];
                    temp[0] = MySeries.ElementAt(0);
                    if (LengthSubtract == 2) { temp[1] = MySeries.ElementAt(1); }

                    MySeries = new Series[LengthSubtract];
                    temp.CopyTo(MySeries, 0);
                }

                // A new array is built because the series array is fixed-length. The existing
                // scrip series are copied in front of the new index series.
                Series[] P = new Series[LengthSubtract + 1];

                // The new index series is placed in the last slot first, and the kept series are
                // then copied in front of it.
                P[LengthSubtract] = new Series(strIndexLTP, ViewType.Line);
                P[LengthSubtract].ArgumentScaleType = ScaleType.Qualitative;
                P[LengthSubtract].ValueScaleType = ScaleType.Numerical;

                // CopyTo fills slots 0 to LengthSubtract - 1 and leaves the new series alone.
                // Example with the panel: a two-entry MySeries goes into a three-entry array whose
                // slot 2 holds the index.
                MySeries.CopyTo(P, 0);

                MySeries = new Series[LengthSubtract + 1];
                P.CopyTo(MySeries, 0);
                // Only the new series is added to the chart, so the price and volume points
                // already plotted stay.
                MyChart.Series.Add(P[LengthSubtract]);
                #endregion

                #region Diagram
                //Y Axis setting for 2nd Series
                SecondaryAxisY SecondAxisY;
                SecondAxisY = new SecondaryAxisY("Second-Y-Axis");
                // The index gets its own secondary Y axis because its values are on a different
                // scale from the instrument price.
                diagram.SecondaryAxesY.Add(SecondAxisY);
                ((LineSeriesView)MySeries[LengthSubtract].View).AxisY = SecondAxisY;

                if (LengthSubtract == 2) { SecondAxisY.Label.TextColor = Color.YellowGreen; }
                else { SecondAxisY.Label.TextColor = Color.Maroon; }

                // The index line is styled like the price line: solid, with circle markers shown
                // according to the config.
                LineSeriesView MyView3 = ((LineSeriesView)MySeries[LengthSubtract].View);
                MyView3.LineMarkerOptions.Kind = MarkerKind.Circle;
                MyView3.LineStyle.DashStyle = DashStyle.Solid;
                MyView3.LineMarkerOptions.Visible = blnShowLineMarker;

                // The same label rules as in the builders, applied to the new slot only.
                if (blnShowSeriesPointLabels && blnResolveLabelOverlappingMode)
                {
                    MyChart.Series[LengthSubtract].Label.ResolveOverlappingMode = ResolveOverlappingMode.JustifyAroundPoint;
                    MyChart.Series[LengthSubtract].Label.ResolveOverlappingMinIndent = intOverlappingMinIndent;
                }

                if (!blnShowSeriesPointLabels)
                {
                    MySeries[LengthSubtract].LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
                }
                #endregion
            }
            catch (Exception ex)
            {
                CacheManager.CacheManager.CustomMessageBox.Show(this, "ChartAppendIndex: " + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// The reverse of ChartAppendIndex: drops the index line and its axis and returns to the
        /// Script layout, keeping the scrip points.
        /// </summary>
        private void ChartRemoveIndex()
        {
            // Set before the removal, so PlotChart uses price slot 0 and volume slot 1 straight
            // away.
            intChartType = ChartType.Script;

            int LengthSubtract = 1;
            if (blnShowVolumePanel) { LengthSubtract = 2; }

            try
            {
                // This keeps only the scrip series and drops the appended index and its Y axis,
                // using the same index arithmetic as ChartAppendIndex.
                if (MySeries.Count() > LengthSubtract)
                {
                    // Reached only when an index slot exists; otherwise only the chart type
                    // changes.
                    MyChart.Series.RemoveAt(LengthSubtract);
                    diagram.SecondaryAxesY.RemoveAt(LengthSubtract - 1);

                    Series[] temp = new Series[LengthSubtract];
                    temp[0] = MySeries.ElementAt(0);
                    if (LengthSubtract == 2) { temp[1] = MySeries.ElementAt(1); }

                    // The array is rebuilt shorter so that it matches MyChart.Series again.
                    MySeries = new Series[LengthSubtract];
                    temp.CopyTo(MySeries, 0);
                }
            }
            catch (Exception ex)
            {
                CacheManager.CacheManager.CustomMessageBox.Show(this, "ChartRemoveIndex: " + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Updates the info labels and the PCP line from the stored fields. It is called from the
        /// trade handler, which may be on any thread.
        /// </summary>
        private void DoShowInfo()
        {
            if (InvokeRequired)
            {
                // When Invoke returns, the UI-thread call has done all the work, so this call
                // returns without doing it again.
                this.Invoke(new ShowInfo(DoShowInfo));
                return;
            }
            else
            {
                // A new PCP constant line is added on every call. Lines from earlier calls are
                // removed only in ClearDiagram.
                DoDrawConstantLine(ref diagram, dblPrevClosePrice);

                //Display details
                lciDate.Visibility = LayoutVisibility.Always;
                lciLtp.Visibility = LayoutVisibility.Always;
                lciChange.Visibility = LayoutVisibility.Always;
                lciPcp.Visibility = LayoutVisibility.Always;

                // The date shown is the local time of the update, not the trade time.
                lblDate.Text = string.Format("Date: {0}", DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
                // The format gives two decimals and thousands separators; for example, 1234.5
                // shows as "LTP: 1,234.50".
                lblLtp.Text = string.Format("LTP: {0:#,#0.00}", dblLtp);
                lblChange.Text = string.Format("% Change: {0:#,#0.00}", dblPercChange);
                lblPcp.Text = string.Format("PCP: {0:#,#0.00}", dblPrevClosePrice);

                //Change Label Color
                if (dblPercChange < 0)
                {
                    lblChange.ForeColor = Color.Red;
                }
                else if (dblPercChange > 0)
                {
                    lblChange.ForeColor = Color.Blue;
                }
                else
                {
                    lblChange.ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// Adds a dashed red line titled PCP at dblYpos. On the Invoke path it passes the same
        /// arguments to itself on the UI thread.
        /// </summary>
        private void DoDrawConstantLine(ref XYDiagram MyDiagram, double dblYpos = 0)
        {
            if (InvokeRequired)
            {
                // MyDiagram is passed to Invoke as an object argument, so the marshalled call
                // receives the diagram held at this moment.
                this.Invoke(new DrawConstantLine(DoDrawConstantLine), MyDiagram, dblYpos);
                return;
            }
            else
            {
                // The line goes on the primary Y axis, so it is measured on the price scale even
                // in layouts that also have an index axis.
                ConstantLine MyConstantLine = new ConstantLine("PCP");
                MyDiagram.AxisY.ConstantLines.Add(MyConstantLine);

                MyConstantLine.AxisValue = dblYpos;
                MyConstantLine.Visible = true;
                MyConstantLine.ShowInLegend = false;
                // The line is drawn behind the series and left out of the legend.
                MyConstantLine.ShowBehind = true;

                MyConstantLine.Title.Visible = true;
                MyConstantLine.Title.Text = "PCP";
                MyConstantLine.Title.TextColor = Color.Red;
                MyConstantLine.Title.Antialiasing = false;
                MyConstantLine.Title.ShowBelowLine = false;
                MyConstantLine.Title.Alignment = ConstantLineTitleAlignment.Far;

                MyConstantLine.Color = Color.Red;
                MyConstantLine.LineStyle.DashStyle = DashStyle.Dash;
                MyConstantLine.LineStyle.Thickness = 1;
            }
        }

        /// <summary>
        /// Constant lines, panes and secondary axes are removed so a rebuilt layout starts with the
        /// indexes it expects. The X range is reset to 0..1.
        /// </summary>
        private void ClearDiagram(ref XYDiagram MyDiagram)
        {
            // Each collection is cleared only when it has items. A failure is logged and the
            // calling builder carries on.
            try
            {
                if (MyDiagram != null)
                {
                    if (MyDiagram.AxisY.ConstantLines.Count > 0) { MyDiagram.AxisY.ConstantLines.Clear(); }
                    if (MyDiagram.Panes.Count > 0) { MyDiagram.Panes.Clear(); }
                    if (MyDiagram.SecondaryAxesX.Count > 0) { MyDiagram.SecondaryAxesX.Clear(); }
                    if (MyDiagram.SecondaryAxesY.Count > 0) { MyDiagram.SecondaryAxesY.Clear(); }

                    MyDiagram.AxisX.Range.SetMinMaxValues(0, 1);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("PriceGraph: ClearDiagram >> " + ex.ToString());
            }
        }

        /// <summary>
        /// Removing all series also means PlotChart ignores updates until a new layout is built.
        /// </summary>
        private void ClearChart(ref TxXtraChart MyChart)
        {
            try
            {
                // A null chart is skipped. Failures are logged and never passed back to the
                // builder.
                if (MyChart != null)
                {
                    MyChart.Series.Clear();
                    MyChart.Titles.Clear();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("PriceGraph: ClearChart >> " + ex.ToString());
            }
        }

        //Instrument Script Select
        private void cmdScriptSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens a modal instrument picker, and the chosen instrument comes back through
                // ScriptSelctionCompleted.
                InstrumentSelect ObjScr = new InstrumentSelect(InstrumentSelectionSource.ScripSelection);
                // On a freshly created picker the removal finds nothing; only the add has an
                // effect.
                ObjScr.ScriptSelctionCompleted -= new InstrumentSelected(InstrumentScriptSelctionCompleted);
                ObjScr.ScriptSelctionCompleted += new InstrumentSelected(InstrumentScriptSelctionCompleted);

                TxForm ObjForm = new TxForm();
                // The picker is widened by 100 first and the form is sized to match, so the docked
                // picker fills the form.
                ObjScr.Width += 100;
                ObjForm.Size = new Size(ObjScr.Width, ObjScr.Height);
                ObjForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                ObjForm.MinimizeBox = false;
                ObjForm.MaximizeBox = false;
                ObjForm.Controls.Add(ObjScr);
                ObjScr.Dock = DockStyle.Fill;
                ObjForm.KeyPreview = true;
                // KeyPreview lets the form see Escape even when a child control has focus.
                ObjForm.KeyUp += new KeyEventHandler(ObjForm_KeyUp);
                ObjForm.StartPosition = FormStartPosition.CenterScreen;
                ObjForm.ShowInTaskbar = false;
                ObjForm.Text = "Instrument Add";

                CenterToScreen(ObjForm);

                if (this.InvokeRequired)
                {
                    // ShowDialog with this control as owner blocks until the picker is closed, and
                    // Invoke keeps it on the UI thread when the click arrives from elsewhere.
                    this.Invoke(new MethodInvoker(() => ObjForm.ShowDialog(this)));
                }
                else
                {
                    ObjForm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        //Script Selection Completed
        private void InstrumentScriptSelctionCompleted(IList<InstrumentMaster> Items)
        {
            try
            {
                // Only the first selected instrument is used; an empty list changes nothing.
                if (Items.Count > 0)
                {
                    // SetScript fills the scrip box, which raises the scrip handler and rebuilds
                    // the chart.
                    SetScript(Items[0]);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        //Centre's the form
        private void CenterToScreen(Form Item)
        {
            // Centres the form on the primary screen's working area, whichever screen the control
            // is on. Example: a 1920 by 1040 working area and a 500 by 400 form give a location of
            // 710, 320.
            Item.Location = new Point(Screen.PrimaryScreen.WorkingArea.Width / 2 - Item.Width / 2,
                                    Screen.PrimaryScreen.WorkingArea.Height / 2 - Item.Height / 2);
        }

        private void ObjForm_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Escape is handled; other keys pass through unchanged.
                if (sender != null && e.KeyCode == Keys.Escape)
                {
                    ApplicationFocus.ProcessFormClosureFocus(sender);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #region IPersistentWidget Members

        /// <summary>
        /// The saved widget type depends on whether the scrip search was enabled at construction.
        /// </summary>
        public string WidgetClassName
        {
            get
            {
                // Example: new PriceGraph() is saved as "PRICEGRAPH", and new PriceGraph(false) as
                // "INDEXGRAPH".
                if (_isPriceGraph) { return "PRICEGRAPH"; } else { return "INDEXGRAPH"; }
            }
        }

        public string WidgetClassUSymbol
        {
            get { return String.Empty; }
        }

        /// <summary>
        /// The layout and data members from here on do nothing, and the Save methods return empty
        /// strings, so these members save neither the chosen scrip nor the chosen index.
        /// </summary>
        public void RestoreIDefaultGridLayout()
        {
        }

        public void SaveIGridLayout()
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

        public void LoadInternalLayout(String FileName)
        {
        }

        public String SaveInternalLayout()
        {
            return String.Empty;
        }

        public void LoadInternalLayout(String FileName, params Object[] Values)
        {
        }

        public String SaveInternalLayout(params Object[] Values)
        {
            return String.Empty;
        }

        /// <summary>
        /// Stored and returned unchanged; nothing in this class reads it.
        /// </summary>
        string _uiMode;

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

        /// <summary>
        /// Also stored and returned unchanged; nothing in this class reads it.
        /// </summary>
        String _syncLink;

        public String SyncLink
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

        /// <summary>
        /// Detaches every handler this control attached, so the shared cache and the instrument
        /// objects stop calling into a disposed control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Removing a handler that was never added does nothing, so this step does no
                    // harm when no index was chosen.
                    CacheManager.CacheManager.IndexChanged -= new IndexDetailsChanged(CacheManager_IndexChanged);
                    if (ObjSymbolSelected != null)
                    {
                        // Both the trade and the volume handler are removed, whatever the volume
                        // setting.
                        ObjSymbolSelected.MarketItemData.TradeInfo.PropertyChanged -= new PropertyChangedEventHandler(TradeInfo_PropertyChanged);
                        ObjSymbolSelected.MarketItemData.VolumeInfo.PropertyChanged -= new PropertyChangedEventHandler(VolumeInfo_PropertyChanged);
                    }
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError("PriceGraph: Dispose >> " + ex.ToString());
                }
            }

            // DisposeAllChilds runs before the designer components are disposed.
            CacheManager.CacheManager.DisposeAllChilds(this);

            // components holds the labels and the command button that were created with
            // this.components, so they are disposed here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // base.Dispose runs last, after the handlers and child controls have been released.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the designer layout: a 650 by 550 layout control with the search row at the top,
        /// the four info labels under it, and the chart filling the rest. It also wires the two
        /// EditValueChanged handlers and Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            this.barIndex = new DevExpress.XtraBars.BarEditItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.lblChange = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblLtp = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.cmdScriptSelect = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.lblDate = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.MyChart = new FenbeNor.BaseControls.Controls.TxXtraChart();
            this.MyIndexSearch = new FenbeNor.BaseControls.Controls.TxIndexCombo();
            this.MyScriptSearch = new FenbeNor.BaseControls.Controls.TxScriptSearch();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciScrip = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciIndex = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciChart = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layScriptSelect = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLtp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciChange = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblPcp = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lciPcp = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MyChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyIndexSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciScrip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layScriptSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLtp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPcp)).BeginInit();
            this.SuspendLayout();
            // 
            // barIndex
            // 
            this.barIndex.Edit = null;
            this.barIndex.EditValue = "";
            this.barIndex.Id = 38;
            this.barIndex.Name = "barIndex";
            this.barIndex.Width = 100;
            // 
            // barEditItem1
            // 
            this.barEditItem1.Edit = null;
            this.barEditItem1.EditValue = "";
            this.barEditItem1.Id = 38;
            this.barEditItem1.Name = "barEditItem1";
            this.barEditItem1.Width = 100;
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.lblPcp);
            this.txLayoutControl1.Controls.Add(this.lblChange);
            this.txLayoutControl1.Controls.Add(this.lblLtp);
            this.txLayoutControl1.Controls.Add(this.cmdScriptSelect);
            this.txLayoutControl1.Controls.Add(this.lblDate);
            this.txLayoutControl1.Controls.Add(this.MyChart);
            this.txLayoutControl1.Controls.Add(this.MyIndexSearch);
            this.txLayoutControl1.Controls.Add(this.MyScriptSearch);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(442, 93, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(650, 550);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // lblChange
            // 
            this.lblChange.Location = new System.Drawing.Point(73, 31);
            this.lblChange.Name = "lblChange";
            this.lblChange.Size = new System.Drawing.Size(55, 13);
            this.lblChange.StyleController = this.txLayoutControl1;
            this.lblChange.TabIndex = 7;
            this.lblChange.Text = "% Change:";
            // 
            // lblLtp
            // 
            this.lblLtp.Location = new System.Drawing.Point(42, 31);
            this.lblLtp.Name = "lblLtp";
            this.lblLtp.Size = new System.Drawing.Size(21, 13);
            this.lblLtp.StyleController = this.txLayoutControl1;
            this.lblLtp.TabIndex = 6;
            this.lblLtp.Text = "LTP:";
            // 
            // cmdScriptSelect
            // 
            this.cmdScriptSelect.Image = global::FenbeNor.BaseUI.Properties.Resources.taskbar;
            this.cmdScriptSelect.Location = new System.Drawing.Point(378, 2);
            this.cmdScriptSelect.Name = "cmdScriptSelect";
            this.cmdScriptSelect.Size = new System.Drawing.Size(26, 22);
            this.cmdScriptSelect.StyleController = this.txLayoutControl1;
            this.cmdScriptSelect.TabIndex = 5;
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(5, 31);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(27, 13);
            this.lblDate.StyleController = this.txLayoutControl1;
            this.lblDate.TabIndex = 4;
            this.lblDate.Text = "Date:";
            // 
            // MyChart
            // 
            this.MyChart.Location = new System.Drawing.Point(2, 51);
            this.MyChart.Name = "MyChart";
            this.MyChart.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            sideBySideBarSeriesLabel1.LineVisible = true;
            this.MyChart.SeriesTemplate.Label = sideBySideBarSeriesLabel1;
            this.MyChart.Size = new System.Drawing.Size(646, 497);
            this.MyChart.TabIndex = 1;
            // 
            // MyIndexSearch
            // 
            this.MyIndexSearch.EnableAutoFocus = true;
            this.MyIndexSearch.Location = new System.Drawing.Point(440, 2);
            this.MyIndexSearch.Name = "MyIndexSearch";
            this.MyIndexSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.MyIndexSearch.Properties.NullText = "";
            this.MyIndexSearch.Size = new System.Drawing.Size(208, 20);
            this.MyIndexSearch.StyleController = this.txLayoutControl1;
            this.MyIndexSearch.TabIndex = 1;
            this.MyIndexSearch.EditValueChanged += new System.EventHandler(this.MyIndexSearch_EditValueChanged);
            // 
            // MyScriptSearch
            // 
            this.MyScriptSearch.EnableAutoFocus = true;
            this.MyScriptSearch.Location = new System.Drawing.Point(34, 2);
            this.MyScriptSearch.Name = "MyScriptSearch";
            this.MyScriptSearch.Size = new System.Drawing.Size(340, 20);
            this.MyScriptSearch.StyleController = this.txLayoutControl1;
            this.MyScriptSearch.TabIndex = 0;
            this.MyScriptSearch.EditValueChanged += new System.EventHandler(this.MyScriptSearch_EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciScrip,
            this.lciIndex,
            this.lciChart,
            this.lciDate,
            this.layScriptSelect,
            this.lciLtp,
            this.lciChange,
            this.lciPcp});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(650, 550);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciScrip
            // 
            this.lciScrip.Control = this.MyScriptSearch;
            this.lciScrip.CustomizationFormText = "lciScrip";
            this.lciScrip.Location = new System.Drawing.Point(0, 0);
            this.lciScrip.Name = "lciScrip";
            this.lciScrip.Size = new System.Drawing.Size(376, 26);
            this.lciScrip.Text = "Scrip";
            this.lciScrip.TextSize = new System.Drawing.Size(28, 13);
            // 
            // lciIndex
            // 
            this.lciIndex.Control = this.MyIndexSearch;
            this.lciIndex.CustomizationFormText = "Index";
            this.lciIndex.Location = new System.Drawing.Point(406, 0);
            this.lciIndex.Name = "lciIndex";
            this.lciIndex.Size = new System.Drawing.Size(244, 26);
            this.lciIndex.Text = "Index";
            this.lciIndex.TextSize = new System.Drawing.Size(28, 13);
            // 
            // lciChart
            // 
            this.lciChart.Control = this.MyChart;
            this.lciChart.CustomizationFormText = "lciChart";
            this.lciChart.Location = new System.Drawing.Point(0, 49);
            this.lciChart.Name = "lciChart";
            this.lciChart.Size = new System.Drawing.Size(650, 501);
            this.lciChart.Text = "lciChart";
            this.lciChart.TextSize = new System.Drawing.Size(0, 0);
            this.lciChart.TextToControlDistance = 0;
            this.lciChart.TextVisible = false;
            // 
            // lciDate
            // 
            this.lciDate.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lciDate.AppearanceItemCaption.Options.UseFont = true;
            this.lciDate.Control = this.lblDate;
            this.lciDate.CustomizationFormText = "lciInfo";
            this.lciDate.Location = new System.Drawing.Point(0, 26);
            this.lciDate.Name = "lciDate";
            this.lciDate.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.lciDate.Size = new System.Drawing.Size(37, 23);
            this.lciDate.Text = "lciDate";
            this.lciDate.TextSize = new System.Drawing.Size(0, 0);
            this.lciDate.TextToControlDistance = 0;
            this.lciDate.TextVisible = false;
            // 
            // layScriptSelect
            // 
            this.layScriptSelect.Control = this.cmdScriptSelect;
            this.layScriptSelect.CustomizationFormText = "layScriptSelect";
            this.layScriptSelect.Location = new System.Drawing.Point(376, 0);
            this.layScriptSelect.MaxSize = new System.Drawing.Size(30, 26);
            this.layScriptSelect.MinSize = new System.Drawing.Size(30, 26);
            this.layScriptSelect.Name = "layScriptSelect";
            this.layScriptSelect.Size = new System.Drawing.Size(30, 26);
            this.layScriptSelect.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layScriptSelect.Text = "layScriptSelect";
            this.layScriptSelect.TextSize = new System.Drawing.Size(0, 0);
            this.layScriptSelect.TextToControlDistance = 0;
            this.layScriptSelect.TextVisible = false;
            // 
            // lciLtp
            // 
            this.lciLtp.Control = this.lblLtp;
            this.lciLtp.CustomizationFormText = "lciLtp";
            this.lciLtp.Location = new System.Drawing.Point(37, 26);
            this.lciLtp.Name = "lciLtp";
            this.lciLtp.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.lciLtp.Size = new System.Drawing.Size(31, 23);
            this.lciLtp.Text = "lciLtp";
            this.lciLtp.TextSize = new System.Drawing.Size(0, 0);
            this.lciLtp.TextToControlDistance = 0;
            this.lciLtp.TextVisible = false;
            // 
            // lciChange
            // 
            this.lciChange.Control = this.lblChange;
            this.lciChange.CustomizationFormText = "lciChange";
            this.lciChange.Location = new System.Drawing.Point(68, 26);
            this.lciChange.Name = "lciChange";
            this.lciChange.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.lciChange.Size = new System.Drawing.Size(65, 23);
            this.lciChange.Text = "lciChange";
            this.lciChange.TextSize = new System.Drawing.Size(0, 0);
            this.lciChange.TextToControlDistance = 0;
            this.lciChange.TextVisible = false;
            // 
            // lblPcp
            // 
            this.lblPcp.Location = new System.Drawing.Point(138, 31);
            this.lblPcp.Name = "lblPcp";
            this.lblPcp.Size = new System.Drawing.Size(23, 13);
            this.lblPcp.StyleController = this.txLayoutControl1;
            this.lblPcp.TabIndex = 7;
            this.lblPcp.Text = "PCP:";
            // 
            // lciPcp
            // 
            this.lciPcp.Control = this.lblPcp;
            this.lciPcp.CustomizationFormText = "lciPcp";
            this.lciPcp.Location = new System.Drawing.Point(133, 26);
            this.lciPcp.Name = "lciPcp";
            this.lciPcp.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.lciPcp.Size = new System.Drawing.Size(517, 23);
            this.lciPcp.Text = "lciPcp";
            this.lciPcp.TextSize = new System.Drawing.Size(0, 0);
            this.lciPcp.TextToControlDistance = 0;
            this.lciPcp.TextVisible = false;
            // 
            // PriceGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "PriceGraph";
            this.Size = new System.Drawing.Size(650, 550);
            this.Load += new System.EventHandler(this.PriceGraph_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyIndexSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciScrip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layScriptSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLtp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPcp)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraGrid.Views.Grid.GridView txScriptSearch1View;
        private DevExpress.XtraGrid.Views.Grid.GridView GraphSymbolSearchView;
        private DevExpress.XtraBars.BarEditItem barIndex;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        /// <summary>
        /// Index picker. Its text drives MakeChart, and its EditValue drives
        /// CacheManager_IndexChanged.
        /// </summary>
        private FenbeNor.BaseControls.Controls.TxIndexCombo MyIndexSearch;
        private DevExpress.XtraLayout.LayoutControlItem lciIndex;
        /// <summary>
        /// Scrip search. Its text drives MakeChart, and its selected row drives InitGraph.
        /// </summary>
        private FenbeNor.BaseControls.Controls.TxScriptSearch MyScriptSearch;
        private DevExpress.XtraLayout.LayoutControlItem lciScrip;
        /// <summary>
        /// The chart whose Series collection mirrors MySeries after each build.
        /// </summary>
        private FenbeNor.BaseControls.Controls.TxXtraChart MyChart;
        private DevExpress.XtraLayout.LayoutControlItem lciChart;
        private FenbeNor.BaseControls.Controls.Label lblDate;
        /// <summary>
        /// lciDate, lciLtp, lciChange and lciPcp are the layout items that are hidden on each new
        /// selection and shown again in DoShowInfo.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem lciDate;
        private FenbeNor.BaseControls.Controls.CommandButton cmdScriptSelect;
        private DevExpress.XtraLayout.LayoutControlItem layScriptSelect;
        private FenbeNor.BaseControls.Controls.Label lblChange;
        private FenbeNor.BaseControls.Controls.Label lblLtp;
        private DevExpress.XtraLayout.LayoutControlItem lciLtp;
        private DevExpress.XtraLayout.LayoutControlItem lciChange;
        private FenbeNor.BaseControls.Controls.Label lblPcp;
        private DevExpress.XtraLayout.LayoutControlItem lciPcp;
    }
}
