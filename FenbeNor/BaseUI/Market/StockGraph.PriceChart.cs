/*
 * Keeps a live price chart in step with market data. It builds the chart and its first bars from
 * time-and-sales rows, a history log file or depth levels, then appends one bar per trade tick or
 * index tick. For a script-plus-index chart the index value rides in the bar's LowPrice, and for
 * index-only charts the index handler plots the bar itself. The shared fields `_bar`, `dblLtp`,
 * `dblPrevClosePrice`, `dblPercChange`, `_Data` and `MyChartType` link the handlers to plotting,
 * scaling and the info labels. `MakeChart` must run before plotting, since it sets `MyChartType`
 * and creates the series that `PlotAxChart` appends to.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using FenbeNor.BaseUI.Market;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.ObjectFactory;
using FenbeNor.ResourceManager;
using FenbeNor.Interfaces;
using FenbeNor.Utilities;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors;
using FenbeNor.BaseControls.Controls;

namespace FenbeNor.BaseUI.Market
{
    public partial class StockGraph : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        #region priceChart Event & Methods

        #region MarketInformation Event
        /// <summary>
        /// Handles a trade update and acts only on a "MarketLastTradeTime" change. It plots a new
        /// bar only when both price and quantity are non-zero, but it updates the last price, %
        /// change, previous close and labels on every such event. `_bar` is shared with the index
        /// handler: LowPrice carries the latest index value (`dblTradeIndex`), so a
        /// script-plus-index chart plots the index as the "Index.low" series. Open and High stay 0.
        /// </summary>
        void TradeInfo_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                if (e.PropertyName.Equals("MarketLastTradeTime"))
                {
                    dblTradeTime = ((TradeInfo)sender).MarketLastTradeTime;
                    dblTradePrice = ((TradeInfo)sender).MarketTradePrice;
                    dblTradeQuantity = ((TradeInfo)sender).MarketTradeQty;
                    // Trade time comes as a server timestamp in a double and is cast to long for
                    // the local-time conversion.
                    dtTradeTime = CacheManager.CacheManager.ConvertServerTimeToLocal((long)dblTradeTime);
                    if (dblTradePrice != 0 && dblTradeQuantity != 0)
                    {
                        _bar.jDate = GetJDateTime(dtTradeTime, ref this.AxChart);
                        _bar.OpenPrice = 0;
                        _bar.HighPrice = 0;
                        // Not a low price. This is the most recent index value, which
                        // `PlotAxChart` writes into the "Index.low" series.
                        _bar.LowPrice = dblTradeIndex;
                        _bar.ClosePrice = dblTradePrice;
                        _bar.Volume = dblTradeQuantity;
                        PlotAxChart(ref this.AxChart, this.MyScriptSearch.Text, this.MyIndexSearch.Text, MyChartType, _bar);
                    }
                    dblPrevTradeTime = dblTradeTime;
                    dblLtp = dblTradePrice;
                    dblPercChange = ((TradeInfo)sender).MarketNetChangePercentage;
                    // Previous close is read from the instrument master by unique symbol, not from
                    // the event sender. `ShowInfo` then draws it as the horizontal reference line.
                    dblPrevClosePrice = FenbeNor.CacheManager.CacheManager.GetInstrumentMaster[((TradeInfo)sender).UniqueSymbol].MarketItemData.CloseInfo.PreviousClosePrice;
                    _IsCurrency = ((TradeInfo)sender).IsCurrency;
                    ShowInfo();
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError("StockGraph: TradeInfo_PropertyChanged >> " + ex.ToString());
            }
        }
        /// <summary>
        /// Keeps the running total traded quantity in `dblTradeVolume` and copies it into the
        /// shared `_bar.Volume` on every property change, not just "TotalTradeQty" ones. The value
        /// is not plotted here. It goes out with the next bar plotted, unless the trade handler
        /// first overwrites Volume with the single trade quantity.
        /// </summary>
        void VolumeInfo_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                if (e.PropertyName.Equals("TotalTradeQty"))
                {
                    dblTradeVolume = ((VolumeInfo)sender).TotalTradeQty;
                }
                _bar.Volume = dblTradeVolume;
 
                if (blnLogging)
                {
                    Log4FenbeNor.LogInformation(string.Format("StockGraph: VolumeInfo_PropertyChanged: TradeVolume={0}, TradeTime={1}", dblTradeVolume, dtTradeTime));
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError("StockGraph: VolumeInfo_PropertyChanged >> " + ex.ToString());
            }
        }
        #endregion

        #region CacheManager Event & Methods
        /// <summary>
        /// Handles an index tick pushed by the cache manager. It acts only when the selected index
        /// matches `IndexName` ignoring case and the cache entry's `LastTransTime` differs from the
        /// last one plotted. With only an index chart subscribed it plots and refreshes the labels
        /// itself. Otherwise it only stores the value in `_bar.LowPrice` for the next trade tick to
        /// carry.
        /// </summary>
        void CacheManager_IndexChanged(string IndexName)
        {
            try
            {
                string IdxSymbol;
                // The selector value "SX40_MCX-SX" is stored in the index cache under the key
                // "SX40_MCX". Every other value is used as the key unchanged.
                if (MyIndexSearch.EditValue.ToString() == "SX40_MCX-SX")
                {
                    IdxSymbol = "SX40_MCX";
                }
                else
                {
                    IdxSymbol = MyIndexSearch.EditValue.ToString();
                }
                if (CacheManager.CacheManager.IndexCacheDict.ContainsKey(IdxSymbol) && IdxSymbol.ToLower() == IndexName.ToLower())
                {
                    IndexStatDetailInfo idxStatInfo = CacheManager.CacheManager.IndexCacheDict[IdxSymbol];
                    _IsCurrency = idxStatInfo.IsCurrency;
                    // Repeated ticks with the same transaction time are ignored.
                    // `dblPrevIndexTime` is only advanced in the index-only branch, so in the
                    // script-plus-index case each tick with a new time updates LowPrice again.
                    if (dblPrevIndexTime != idxStatInfo.LastTransTime)
                    {
                        dblTradeIndex = idxStatInfo.IndexValue;
                        dtTradeTime = FenbeNor.CacheManager.CacheManager.ConvertServerTimeToLocal(idxStatInfo.LastTransTime);
                        if (IsIndexChartSubscribed == true && IsScriptChartSubscribed == false)
                        {
                            _bar.jDate = GetJDateTime(dtTradeTime, ref this.AxChart);
                            _bar.OpenPrice = 0;
                            _bar.HighPrice = 0;
                            _bar.LowPrice = 0;
                            _bar.ClosePrice = dblTradeIndex;
                            _bar.Volume = 0;
                            PlotAxChart(ref this.AxChart, this.MyScriptSearch.Text, this.MyIndexSearch.Text, MyChartType, _bar);

                            dblPrevIndexTime = idxStatInfo.LastTransTime;
                            dblLtp = idxStatInfo.IndexValue;
                            dblPercChange = idxStatInfo.NetChangePercentage;
                            dblPrevClosePrice = idxStatInfo.CloseIndexValue;
                            ShowInfo();
                        }
                        else
                        {
                            // A script chart is active, so the index does not plot on its own. It
                            // waits in LowPrice until the next trade tick plots the combined bar.
                            _bar.LowPrice = dblTradeIndex;
                        }
                    }
                }
                if (blnLogging)
                {
                    Log4FenbeNor.LogInformation(string.Format("StockGraph: CacheManager_IndexChanged: TradeIndex={0}, TradeIndexTime={1}", dblTradeIndex, dtTradeTime));
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError("StockGraph: CacheManager_IndexChanged >> " + ex.ToString());
            }
        }
        #endregion

        #region CommonMethods
        /// <summary>
        /// Converts a DateTime to the chart's Julian number using all six date and time fields. It
        /// returns -1 when the control is being disposed or when the conversion throws, and logs
        /// the exception in that case.
        /// </summary>
        private double ToJulianDate(DateTime date)
        {
            try
            {
                if ((!base.IsDisposed && !base.Disposing) || (AxChart.IsDisposed))
                    return this.AxChart.ToJulianDate(date.Year, date.Month, date.Day, 
                                                        date.Hour, date.Minute, date.Second);
                else
                    return -1;
            }
            catch (Exception ex)
            {
 
                Log4FenbeNor.LogError(ex.ToString());
                return -1;
            }
        }

        /// <summary>
        /// Fills `_Data` with the initial bars and returns true if at least one bar was added. It
        /// reads "&lt;GraphDataLogPath&gt;&lt;name&gt;.log", where name is the index selector value
        /// or the selected symbol's UniqueSymbol. If that file does not exist, it builds bars from
        /// the selected symbol's depth levels instead. Any exception stops reading and returns
        /// false, and bars already added stay in `_Data`.
        /// </summary>
        private bool ReadHistoryDataFromFile(bool IsIndexData = false)
        {            
            bool blnReadData = false;
            _Data.Clear();
            try
            {
                BarData barData;
                string HistoryDataFile = FenbeNor.CacheManager.CacheManager.GraphDataLogPath;

                if (IsIndexData)
                {
                    // The path is a plain concatenation, so `GraphDataLogPath` must already end
                    // with a directory separator.
                    HistoryDataFile = HistoryDataFile + MyIndexSearch.EditValue.ToString() + ".log";
                }
                else if (ObjSymbolSelected != null)
                {
                    HistoryDataFile = HistoryDataFile + ObjSymbolSelected.StockItemData.UniqueSymbol + ".log";
                }

                if (File.Exists(HistoryDataFile))
                {
                    // `FileShare.ReadWrite` lets the log be read while another writer still has it
                    // open.
                    using (FileStream fs = new FileStream(HistoryDataFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        using (StreamReader sr = new StreamReader(fs))
                        {
                            string sdata;
                            string[] parts;
                            double dataValue = 0;
                            while ((sdata = sr.ReadLine()) != null)
                            {
                                parts = sdata.Split(',');
                                // Only lines with exactly four comma-separated fields are used:
                                // field 1 is the date-time, field 2 the close and field 3 the
                                // volume, and field 0 is ignored. A close or volume that fails to
                                // parse becomes 0 through TryParse. A date that fails
                                // `DateTime.Parse` throws and ends the read.
                                if (parts.Length == 4)
                                {
                                    barData = new BarData();
                                    blnReadData = true;
                                    dataValue = 0;
                                    barData.jDate = ToJulianDate(DateTime.Parse(parts[1]));
                                    double.TryParse(parts[2], out dataValue);
                                    barData.ClosePrice = dataValue;
                                    double.TryParse(parts[3], out dataValue);
                                    barData.Volume = dataValue;
                                    barData.OpenPrice = 0;
                                    barData.HighPrice = 0;
                                    barData.LowPrice = 0;
                                    _Data.Add(barData);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Fallback when no log file exists: each depth level becomes one bar, with its
                    // update time as the date, its price as the close and its quantity as the
                    // volume.
                    foreach (DepthLevel depthLevel in ObjSymbolSelected.MarketItemData.TradeInfo.DepthLevelBinding)
                    {
                        blnReadData = true;
                        barData = new BarData();
                        DateTime updatedTime = CacheManager.CacheManager.ConvertServerTimeToLocal((long)depthLevel.UpdatedTime);
                        barData.jDate = ToJulianDate(updatedTime);
                        barData.ClosePrice = depthLevel.Price;
                        barData.Volume = depthLevel.Qty;
                        barData.OpenPrice = 0;
                        barData.HighPrice = 0;
                        barData.LowPrice = 0;
                        _Data.Add(barData);
                    }
                }
            }
            catch (Exception ex)
            {
                blnReadData = false;
                Log4FenbeNor.LogError(ex.ToString());
            }
            return blnReadData;
        }

        /// <summary>
        /// Picks where the initial bars come from, based on the `PriceGraphInitialDataSource`
        /// setting, and returns whether usable bars are present. For an index, "FILE" reloads from
        /// the log, and any other value keeps whatever `_Data` already holds. For a script,
        /// "TIMEINSALES" rebuilds from `m_DataBind`, "WEB" keeps `_Data` as is, "FILE" reads the
        /// log, and anything else returns false.
        /// </summary>
        private bool ReadHistoryData(bool IsIndexData = false)
        {
            bool blnReadData = false;
            try
            {
                string HistoryDataFile = FenbeNor.CacheManager.CacheManager.GraphDataLogPath;

                if (IsIndexData)
                {
                    if (FenbeNor.CacheManager.CacheManager.PriceGraphInitialDataSource == "FILE")
                    {
                        _Data.Clear();
                        blnReadData = ReadHistoryDataFromFile(IsIndexData);
                    }
                    else
                    {
                        // `_Data` is not touched here, so the result depends on bars loaded into
                        // it elsewhere.
                        return _Data.Count > 0;
                    }
                }
                else
                {
                    if (FenbeNor.CacheManager.CacheManager.PriceGraphInitialDataSource == "TIMEINSALES")
                    {
                        TradeInfo tradeInfo = null;
                        BarData barData = new BarData();
                        _Data.Clear();

                        // Walks `m_DataBind` from the last row to the first, so bars are appended
                        // in the reverse of binding order. Rows that are not TradeInfo are
                        // skipped.
                        for (int rowX = m_DataBind.Count - 1; rowX >= 0; rowX--)
                        {
                            tradeInfo = m_DataBind[rowX] as TradeInfo;
                            if (tradeInfo != null)
                            {
                                barData = new BarData();
                                blnReadData = true;
                                DateTime tradeTime = CacheManager.CacheManager.ConvertServerTimeToLocal((long)tradeInfo.MarketLastTradeTime);
                                barData.jDate = ToJulianDate(tradeTime);
                                barData.ClosePrice = tradeInfo.MarketTradePrice;
                                barData.Volume = tradeInfo.MarketTradeQty;
                                barData.OpenPrice = 0;
                                barData.HighPrice = 0;
                                barData.LowPrice = 0;
                                _Data.Add(barData);
                            }
                        }
                    }
                    else if (FenbeNor.CacheManager.CacheManager.PriceGraphInitialDataSource == "WEB")
                    {
                        return _Data.Count > 0;
                    }
                    else if (FenbeNor.CacheManager.CacheManager.PriceGraphInitialDataSource == "FILE")
                    {
                        blnReadData = ReadHistoryDataFromFile(IsIndexData);
                    }
                    else
                    {
                        //Do not read data.
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                blnReadData = false;
                Log4FenbeNor.LogError(ex.ToString());
            }
            return blnReadData;
        }

        /// <summary>
        /// Chooses the chart layout from which selectors hold text and whether the volume panel is
        /// on, then creates the chart with the initial bars. For example, script and index both
        /// filled with volume on gives `ScriptIndexVolume`. With both selectors empty the type
        /// stays `NoData` and no chart is created.
        /// </summary>
        private void MakeChart()
        {
            MyChartType = ChartType.NoData;
            if ((MyScriptSearch.Text.Trim() != string.Empty) && (MyIndexSearch.Text.Trim() != string.Empty))
            {
                if (blnShowVolumePanel)
                {
                    MyChartType = ChartType.ScriptIndexVolume;
                    // The `ReadHistoryData()` argument runs before `CreateAxChart`. It clears and
                    // refills the same `_Data` list object that was passed just before it, so the
                    // chart receives the freshly loaded bars.
                    CreateAxChart(ref this.AxChart, this.MyScriptSearch.Text, this.MyIndexSearch.Text, MyChartType, _Data, ReadHistoryData());
                }
                else
                {
                    MyChartType = ChartType.ScriptIndex;
                    CreateAxChart(ref this.AxChart, this.MyScriptSearch.Text, this.MyIndexSearch.Text, MyChartType, _Data, ReadHistoryData());
                }
            }
            else if ((MyScriptSearch.Text.Trim() != string.Empty) && (MyIndexSearch.Text.Trim() == string.Empty))
            {
                if (blnShowVolumePanel)
                {
                    MyChartType = ChartType.ScriptVolume;
                    CreateAxChart(ref this.AxChart, this.MyScriptSearch.Text, this.MyIndexSearch.Text, MyChartType, _Data, ReadHistoryData());
                }
                else
                {
                    MyChartType = ChartType.Script;
                    CreateAxChart(ref this.AxChart, this.MyScriptSearch.Text, this.MyIndexSearch.Text, MyChartType, _Data, ReadHistoryData());
                }
            }
            else if ((MyScriptSearch.Text.Trim() == string.Empty) && (MyIndexSearch.Text.Trim() != string.Empty))
            {
                if (blnShowVolumePanel)
                {
                    MyChartType = ChartType.IndexVolume;
                    // Index-only layouts pass true so history is read from the index's log file,
                    // not from the script's sources.
                    CreateAxChart(ref this.AxChart, this.MyScriptSearch.Text, this.MyIndexSearch.Text, MyChartType, _Data, ReadHistoryData(true));
                }
                else
                {
                    MyChartType = ChartType.Index;
                    CreateAxChart(ref this.AxChart, this.MyScriptSearch.Text, this.MyIndexSearch.Text, MyChartType, _Data, ReadHistoryData(true));
                }
            }
        }

        /// <summary>
        /// Shows or hides the date, last price, change and previous-close items together. Calls
        /// from another thread are forwarded synchronously to the UI thread with Invoke.
        /// </summary>
        private void ShowHideInfoLabel(bool Show)
        {
            if (base.InvokeRequired)
            {
                InvokeThreadSafeBoolean d = new InvokeThreadSafeBoolean(ShowHideInfoLabel);
                object[] args = new object[] { Show };
                base.Invoke(d, args);
            }
            else
            {
                LayoutVisibility visible;

                if (Show)
                {
                    visible = LayoutVisibility.Always;
                }
                else
                {
                    visible = LayoutVisibility.Never;
                }

                lciDate.BeginInit();
                this.lciDate.Visibility = visible;
                lciDate.EndInit();

                lciLtp.BeginInit();
                this.lciLtp.Visibility = visible;
                lciLtp.EndInit();

                lciChange.BeginInit();
                this.lciChange.Visibility = visible;
                lciChange.EndInit();

                lciPcp.BeginInit();
                this.lciPcp.Visibility = visible;
                lciPcp.EndInit();
            }
        }

        /// <summary>
        /// Refreshes the info area from the shared fields. It moves the previous-close reference
        /// line, makes the info items visible, writes the formatted values, colours the change and
        /// rebuilds the legend. Calls from another thread are forwarded synchronously to the UI
        /// thread, so the fields must be set before calling.
        /// </summary>
        private void ShowInfo()
        {
            if (base.InvokeRequired)
            {
                DoShowInfo d = new DoShowInfo(ShowInfo);
                base.Invoke(d);
                return;
            }

            DrawConstantLine(ref AxChart, dblPrevClosePrice);

            lciLegend.Visibility = LayoutVisibility.Always;

            lciDate.Visibility = LayoutVisibility.Always;
            this.lblDate.Text = string.Format("Date: {0}", dtTradeTime.ToString("dd/MM/yyyy HH:mm:ss"));

            lciLtp.Visibility = LayoutVisibility.Always;
            // Currency instruments show four decimals, others two, with group separators. For
            // example, 1234.5 shows as "1,234.50", or "1,234.5000" for a currency.
            if (_IsCurrency)
            {
                this.lblLtp.Text = string.Format("LTP: {0:#,#0.0000}", dblLtp);
            }
            else
            {
                this.lblLtp.Text = string.Format("LTP: {0:#,#0.00}", dblLtp);
            }

            lciChange.Visibility = LayoutVisibility.Always;
            this.lblChange.Text = string.Format("% Change: {0:#,#0.00}", dblPercChange);

            lciPcp.Visibility = LayoutVisibility.Always;
            if (_IsCurrency)
            {
                this.lblPcp.Text = string.Format("PCP: {0:#,#0.0000}", dblPrevClosePrice);
            }
            else
            {
                this.lblPcp.Text = string.Format("PCP: {0:#,#0.00}", dblPrevClosePrice);
            }

            // Colour follows the sign of the % change: negative is red, positive is blue, zero is
            // black.
            if (dblPercChange < 0)
            {
                this.lblChange.ForeColor = Color.Red;
            }
            else if (dblPercChange > 0)
            {
                this.lblChange.ForeColor = Color.Blue;
            }
            else
            {
                this.lblChange.ForeColor = Color.Black;
            }

            string strSymbolName = MyScriptSearch.Text;
            string strIndexName = MyIndexSearch.Text;
            string legendText = string.Empty;

            string strSymbolText = string.Empty;
            string strIndexText = string.Empty;

            // The legend prefix depends only on `_userChartType`: "Line : " for a line series and
            // "Bar : " otherwise. When a symbol object is selected, its ExDestination is added
            // after the script name.
            if (ObjSymbolSelected == null)
            {
                if (MyScriptSearch.Text.Trim() != string.Empty)
                {
                    if (blnShowVolumePanel)
                    {
                        if (_userChartType == SeriesType.stLineChart)
                        {
                            strSymbolText = "Line : " + MyScriptSearch.Text;
                        }
                        else
                        {
                            strSymbolText = "Bar : " + MyScriptSearch.Text;
                        }
                    }
                    else
                    {
                        if (_userChartType == SeriesType.stLineChart)
                        {
                            strSymbolText = "Line : " + MyScriptSearch.Text;
                        }
                        else
                        {
                            strSymbolText = "Bar : " + MyScriptSearch.Text;
                        }
                    }
                }

                if (MyIndexSearch.Text.Trim() != string.Empty)
                {
                    if (_userChartType == SeriesType.stLineChart)
                    {
                        strIndexText = "Line : " + MyIndexSearch.Text;
                    }
                    else
                    {
                        strIndexText = "Bar : " + MyIndexSearch.Text;
                    }
                }
            }
            else
            {
                if (MyScriptSearch.Text.Trim() != string.Empty)
                {
                    if (blnShowVolumePanel)
                    {
                        if (_userChartType == SeriesType.stLineChart)
                        {
                            strSymbolText = "Line : " + MyScriptSearch.Text + ", " + ObjSymbolSelected.StockItemData.ExDestination;
                        }
                        else
                        {
                            strSymbolText = "Bar : " + MyScriptSearch.Text + ", " + ObjSymbolSelected.StockItemData.ExDestination;
                        }
                    }
                    else
                    {
                        if (_userChartType == SeriesType.stLineChart)
                        {
                            strSymbolText = "Line : " + MyScriptSearch.Text + ", " + ObjSymbolSelected.StockItemData.ExDestination;
                        }
                        else
                        {
                            strSymbolText = "Bar : " + MyScriptSearch.Text + ", " + ObjSymbolSelected.StockItemData.ExDestination;
                        }
                    }
                }

                if (MyIndexSearch.Text.Trim() != string.Empty)
                {
                    if (_userChartType == SeriesType.stLineChart)
                    {
                        strIndexText = "Line : " + MyIndexSearch.Text;
                    }
                    else
                    {
                        strIndexText = "Bar : " + MyIndexSearch.Text;
                    }
                }
            }

            // With both selectors filled, the legend names only the script. The index name appears
            // only when no script is chosen. Each '&' is doubled so the label shows a literal
            // ampersand.
            if ((MyScriptSearch.Text.Trim() != string.Empty) && (MyIndexSearch.Text.Trim() != string.Empty))
            {
                lblLegend.Text = strSymbolText.Replace("&", "&&");
            }
            else if ((MyScriptSearch.Text.Trim() != string.Empty) && (MyIndexSearch.Text.Trim() == string.Empty))
            {
                lblLegend.Text = strSymbolText.Replace("&", "&&");
            }
            else if ((MyScriptSearch.Text.Trim() == string.Empty) && (MyIndexSearch.Text.Trim() != string.Empty))
            {
                lblLegend.Text = strIndexText.Replace("&", "&&");
            }

            this.lblStatus.Text = chartStatus;
            // The base legend is kept in `_LegendText` so the mouse-move handler can add the
            // hovered value and later restore the plain text.
            _LegendText = this.lblLegend.Text;
        }

        /// <summary>
        /// Moves the single horizontal reference line on the main series' panel to `dblYpos`. It
        /// removes the line at the last drawn position, adds the new one, then stores the new
        /// position for the next call. Nothing happens if the main series is on no panel (-1).
        /// Calls from another thread are forwarded to the UI thread.
        /// </summary>
        private void DrawConstantLine(ref AxSTOCKCHARTXLib.AxStockChartX AxChart, double dblYpos = 0)
        {
            if (base.InvokeRequired)
            {
                DoDrawConstantLine d = new DoDrawConstantLine(DrawConstantLine);
                base.Invoke(d, new object[] { AxChart, dblYpos });
                return;
            }

            if (AxChart != null)
            {
                try
                {
                    string strSeriesName = GetSeriesName();

                    int nPanelNum = AxChart.GetPanelBySeriesName(strSeriesName);
                    if (nPanelNum != -1)
                    {
                        AxChart.RemoveHorizontalLine(nPanelNum, _prevHorizLinePos);
                        AxChart.AddHorizontalLine(nPanelNum, dblYpos);
                        AxChart.Update();
                        _prevHorizLinePos = dblYpos;
                    }
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(string.Format("DoDrawConstantLine! {0}", ex.Message + ex.StackTrace));
                }
            }
        }

        /// <summary>
        /// Appends one bar to the series that `chartType` defines, then rescales and redraws the
        /// chart. Script-only and index-only layouts use a bare series name. Combined layouts use
        /// suffixes: ".close" for the script price, ".low" for the index value and ".volume" for
        /// volume. Calls from another thread are forwarded synchronously to the UI thread.
        /// </summary>
        private void PlotAxChart(ref AxStockChartX AxChart, string Symbol, string Index,  ChartType chartType, BarData barData)
        {
            if (base.InvokeRequired)
            {
                DoPlotAxChart d = new DoPlotAxChart(PlotAxChart);
                base.Invoke(d, new object[] { AxChart, Symbol, Index, chartType, barData });
                return;
            }
            // '.' and '&' in names become ':', so the only dot in a series name is the one before
            // the suffix. For example, "M&M" becomes "M:M", giving "M:M.close".
            Index = Index.Replace(".", ":").Replace("&", ":");
            if (Symbol.Trim().Length == 0)
            {
                // With no script, an index-only chart uses the index name as the chart symbol.
                // `GetSeriesName` and the scaling code then find the index series by that symbol.
                if ((chartType == ChartType.Index) || (chartType == ChartType.IndexVolume))
                {
                    Symbol = Index;
                }
            }
            Symbol = Symbol.Replace(".", ":").Replace("&", ":");
            AxChart.Symbol = Symbol;            
            if (chartType == ChartType.Index)
            {
                AxChart.AppendValue(Index, barData.jDate, barData.ClosePrice);
            }
            else if (chartType == ChartType.IndexVolume)
            {
                AxChart.AppendValue(Index + ".close", barData.jDate, barData.ClosePrice);
                AxChart.AppendValue(Index + ".volume", barData.jDate, barData.Volume * 1.0);
            }
            else if (chartType == ChartType.Script)
            {
                AxChart.AppendValue(Symbol, barData.jDate, barData.ClosePrice);
            }
            else if (chartType == ChartType.ScriptIndex)
            {
                AxChart.AppendValue(Symbol + ".close", barData.jDate, barData.ClosePrice);
                AxChart.AppendValue(Index + ".low", barData.jDate, barData.LowPrice);
            }
            else if (chartType == ChartType.ScriptIndexVolume)
            {
                AxChart.AppendValue(Symbol + ".close", barData.jDate, barData.ClosePrice);
                AxChart.AppendValue(Index + ".low", barData.jDate, barData.LowPrice);
                AxChart.AppendValue(Symbol + ".volume", barData.jDate, barData.Volume * 1.0);
            }
            else if (chartType == ChartType.ScriptVolume)
            {
                AxChart.AppendValue(Symbol + ".close", barData.jDate, barData.ClosePrice);
                AxChart.AppendValue(Symbol + ".volume", barData.jDate, barData.Volume * 1.0);
            }
            // Only bars with a positive close trigger Y rescaling around the last price and a
            // redraw of the previous-close line. Zero-valued index-only updates from the trade
            // path are appended without this.
            if (barData.ClosePrice > 0)
            {
                SetScaleY(dblLtp);
                DrawConstantLine(ref AxChart, dblPrevClosePrice);
            }
            AxChart.Update();
        }

        /// <summary>
        /// Runs `UpdateLegendBox` on the UI thread, forwarding the call with Invoke when raised
        /// from another thread.
        /// </summary>
        private void DoUpdateLegendValue()
        {
            if (base.InvokeRequired)
            {
                UpdateLegendValue d = new UpdateLegendValue(DoUpdateLegendValue);
                base.Invoke(d);
            }
            else
            {
                UpdateLegendBox();
            }
        }

        /// <summary>
        /// Returns the name of the main price series. It is "Symbol.close" when that series is on a
        /// panel, as in combined and volume layouts, otherwise the bare chart symbol, as in Script
        /// and Index layouts. If the chart call throws, the result may be null or the ".close"
        /// name.
        /// </summary>
        private string GetSeriesName()
        {
            int nPanelNum = 0;
            string strSeriesName = null;
            try
            {
                strSeriesName = this.AxChart.Symbol + ".close";
                nPanelNum = this.AxChart.GetPanelBySeriesName(strSeriesName);
                if (nPanelNum < 0)
                {
                    strSeriesName = this.AxChart.Symbol;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("GetSeriesName: " + ex.ToString());
            }
            return strSeriesName;
        }

        /// <summary>
        /// Converts a trade time to the chart's Julian number. The chart's own conversion is used
        /// while the control is live and visible, and `JulianDate.JD` is used otherwise or if that
        /// call throws. Returns -1 only if both paths fail to assign.
        /// </summary>
        private double GetJDateTime(DateTime szDate, ref AxStockChartX AxChart)
        {
            double d = -1;
            DateTime dtTradeTime = szDate;
            try
            {
                int iHour = 0;
                int iMin = 0;
                int iSec = 0;
                iHour = dtTradeTime.Hour;
                iMin = dtTradeTime.Minute;
                iSec = dtTradeTime.Second;

                // An hour of 0 is passed to the chart as 12. For example, 00:15:30 is converted as
                // 12:15:30. The `JulianDate.JD` fallback gets the unmodified DateTime.
                if (iHour == 0)
                {
                    iHour = 12;
                }
                
                // The chart conversion is used only while the control is live and visible.
                // Otherwise the date is computed by JulianDate.JD, as when the conversion throws.
                if (!this.IsDisposed && base.Visible == true)
                {
                    d = AxChart.ToJulianDate(dtTradeTime.Year, dtTradeTime.Month, dtTradeTime.Day, iHour, iMin, iSec);
                }
                else
                {
                    d = JulianDate.JD(dtTradeTime);
                }
            }
            catch
            {
                d = JulianDate.JD(dtTradeTime);
            }

            return d;
        }

        private void AxStockChartX_ItemRightClick(object sender, _DStockChartXEvents_ItemRightClickEvent e)
        {
        }

        /// <summary>
        /// A left press arms drag panning. The capture flag makes the next mouse move record the
        /// anchor point, and the down flag keeps scrolling and the legend readout active until
        /// release.
        /// </summary>
        private void AxStockChartX_OnLButtonDown(object sender, EventArgs e)
        {
            blnLeftButtonDownCapture = true;
            blnLeftButtonDown = true;
        }

        private void AxStockChartX_OnLButtonUp(object sender, EventArgs e)
        {
            // Release ends panning and the legend readout. The next mouse move restores the plain
            // legend, and focus returns to this control.
            blnLeftButtonDownCapture = false;
            blnLeftButtonDown = false;
            this.Focus();
        }

        /// <summary>
        /// Tracks the record under the pointer. With drag scrolling enabled and the button held, it
        /// scrolls one record per move event toward the side of the anchor point. The anchor is set
        /// once per press, so the direction depends only on where the pointer is relative to the
        /// press point. While the button is held, it appends the hovered record's value and date to
        /// the legend. Chart errors in this handler are ignored.
        /// </summary>
        private void AxStockChartX_MouseMoveEvent(object sender, _DStockChartXEvents_MouseMoveEvent e)
        {
            try
            {
                intRecordIndex = e.record;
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
                        if (blnLeftButtonDownCapture)
                        {
                            intPanXpos = e.x;
                            intPanYpos = e.y;
                            blnLeftButtonDownCapture = false;
                        }

                        if (blnLeftButtonDown)
                        {
                            // A pointer right of the anchor scrolls right and one left of it
                            // scrolls left. An equal x does not scroll.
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
                    //update legend box.
                    if (blnLeftButtonDown)
                    {
                        string strSeriesName = this.GetSeriesName();

                        double juldate;
                        juldate = AxChart.GetJDate(strSeriesName, e.record);
                        string fromJulianData = AxChart.FromJulianDate(juldate);

                        if (fromJulianData != string.Empty)
                        {
                            // `strPriceType` is only set here for non-stock graphs. For stock
                            // graphs it keeps whatever value it already holds.
                            if (_isStockGraph == false)
                            {
                                strPriceType = "INDEX = ";
                            }
                            double dblClosePrice = AxChart.GetValue(strSeriesName, e.record);
                            // Same precision rule as the info labels: four decimals for
                            // currencies, two otherwise, with no forced leading zero.
                            string formatPrice = "{0:#,#.00}";
                            if (_IsCurrency == true)
                            {
                                formatPrice = "{0:#,#.0000}";
                            }
                            lblLegend.Text = _LegendText + string.Format(" [{0} {1},   {2}]", strPriceType, string.Format(formatPrice, dblClosePrice), fromJulianData);
                        }
                    }
                    else
                    {
                        if (lblLegend.Text != _LegendText)
                        {
                            lblLegend.Text = _LegendText;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// The context menu opens at the mouse position, and only when the chart holds at least one
        /// record.
        /// </summary>
        private void AxStockChartX_OnRButtonUp(object sender, EventArgs e)
        {
            if (AxChart != null && AxChart.RecordCount > 0)
            {
                txPopupMenu1.ShowPopup(txBarManager1, Control.MousePosition);
            }
        }

        private void AxStockChartX_OnKeyUp(object sender, _DStockChartXEvents_OnKeyUpEvent e)
        {
        }

        /// <summary>
        /// While real-time labels are enabled, the panel being painted that holds the main series
        /// gets a tick label showing the value at the last visible record.
        /// </summary>
        private void AxStockChartX_PaintEvent(object sender, _DStockChartXEvents_PaintEvent e)
        {       
            if (_ShowRealTimeLabel)
            {
                if (AxChart != null && AxChart.RecordCount > 0)
                {
                    string strSeriesName = GetSeriesName();
                    int nPanelNum = 0;
                    double dblValue = 0;

                    nPanelNum = AxChart.GetPanelBySeriesName(strSeriesName);
                    if (nPanelNum == e.panel)
                    {
                        if (AxChart.RealTimeXLabels)
                        {
                            dblValue = AxChart.GetValue(strSeriesName, AxChart.LastVisibleRecord);
                            AxChart.ShowLastTick(strSeriesName, dblValue);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the Y range of the main series' panel to the series min and max, widened to include
        /// `LTP`, plus a margin. The margin is 5 if either extreme is a whole number, else 0.5.
        /// When max is at least 1000, the margin becomes that base + max/1000 + 10. Example: max
        /// 105.5, min 98.25, LTP 106 gives 106.5 to 97.75. Example: max 2500, min 2400 gives 5 +
        /// 2.5 + 10 = 17.5, so 2517.5 to 2382.5. Combined script-index charts keep their current
        /// scale.
        /// </summary>
        private void SetScaleY(double LTP)
        {
            try
            {
                if (AxChart != null && AxChart.RecordCount > 0)
                {
                    string strSeriesName = this.GetSeriesName();

                    int nPanelNum = 0;
                    nPanelNum = this.AxChart.GetPanelBySeriesName(strSeriesName);
                    if (nPanelNum != -1)
                    {
                        if (this.MyChartType != ChartType.ScriptIndex && this.MyChartType != ChartType.ScriptIndexVolume)
                        {                            
                            double platform = 0.2;
                            double dblExtra = 0.2;

                            double maxValue = AxChart.GetMaxValue(strSeriesName);
                            double minValue = AxChart.GetMinValue(strSeriesName);
                            if (maxValue == Math.Truncate(maxValue) || minValue == Math.Truncate(minValue))
                            {
                                platform = 5;
                                dblExtra = 5;
                            }
                            else
                            {
                                platform = 0.5;
                                dblExtra = 0.5;
                            }
                            if (maxValue >= 1000)
                            {
                                platform = platform + (maxValue / 1000) + 10;
                                dblExtra = platform;
                            }

                            if (LTP > maxValue)
                            {
                                maxValue = LTP;
                            }
                            if (LTP < minValue)
                            {
                                minValue = LTP;
                            }

                            AxChart.SetYScale(nPanelNum, maxValue + platform, minValue - (dblExtra));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                 Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #region popupmenu
        /// <summary>
        /// Removes the series named by `m_name` and redraws the chart.
        /// </summary>
        private void munDeleteSeries_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (AxChart != null)
            {                
                AxChart.RemoveSeries(m_name);
                AxChart.Update();
            }
        }

        /// <summary>
        /// Only redraws the chart. No object is removed by this handler.
        /// </summary>
        private void mnuDeleteObject_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (AxChart != null)
            {
                AxChart.Update();
            }
        }
        #endregion

        #endregion

        #endregion
    }
}
