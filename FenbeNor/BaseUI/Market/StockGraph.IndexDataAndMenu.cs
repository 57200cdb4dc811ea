/*
 * Loads and draws chart data for an index or an instrument, and handles the chart's menu, captions
 * and cleanup. For an index chart, SubscribeIndexData looks the index up in the cache. It then
 * either draws it locally through InitIndex or starts InitDataRequestForIndex on a task. That
 * request's callback, WebServerIndexDataRecived, parses the returned lines into _Data with
 * ReadIndexInitialDataFromServer and then redraws on the UI thread. For an instrument,
 * RequestInitialData sends a GRPTRDRQ request through OperationCompletedHandler, guarded by the
 * shared CacheManager.SuccessDownload gate. The control buttons are disabled while a request is
 * pending and re-enabled once data arrives or the local path runs. Dispose detaches every event
 * and request callback this control registers.
 */
using Dapfor.Net.Data;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraSplashScreen;

using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.DataLayer;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.Utilities;
using FenbeNor.UIFocusHelper;

using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;



namespace FenbeNor.BaseUI.Market
{
    public partial class StockGraph : XtraUserControl, FenbeNor.Interfaces.IPersistentWidget
    {
        #region New function
        /// <summary>
        /// Parses a yyyyMMdd date and an HHmmss time (or HHmmssfff when blnMsec is true) into a
        /// DateTime. If a length check fails or parsing throws, the problem is logged and
        /// DateTime.Now is returned instead, so callers always get a value. For example, strTime
        /// "93015" has only five digits and is padded to "093015", which gives hour 9, minute 30
        /// and second 15.
        /// </summary>
        private DateTime GetTimestampForDateTimeString(string strDate, string strTime, bool blnMsec = false)
        {
            DateTime dtRet = DateTime.Now;

            if (!blnMsec)
            {
                // A five-character time has lost its leading zero, so it is accepted and padded.
                // Anything shorter is rejected.
                if ((strDate.Length == 8) && (strTime.Length >= 5))
                {
                    if (strTime.Length == 5) strTime = "0" + strTime;

                    try
                    {
                        dtRet = new DateTime(Int32.Parse(strDate.Substring(0, 4)),
                                                Int32.Parse(strDate.Substring(4, 2)),
                                                Int32.Parse(strDate.Substring(6, 2)),
                                                Int32.Parse(strTime.Substring(0, 2)),
                                                Int32.Parse(strTime.Substring(2, 2)),
                                                Int32.Parse(strTime.Substring(4, 2)));
                    }
                    catch (Exception err) { Log4FenbeNor.LogError(String.Format("GetTimestampFromDateTimeString: blnMsec={0}:{1}{2}", blnMsec, err.Message, err.StackTrace)); }
                }
                else Log4FenbeNor.LogInformation(String.Format("GetTimestampFromDateTimeString: Invalid strDate={0}, strTime={1}, blnMsec={2}", strDate, strTime, blnMsec));
            }
            else
            {
                // In the millisecond form, "93015123" is padded to "093015123", which gives hour
                // 9, minute 30, second 15 and millisecond 123.
                if ((strDate.Length == 8) && (strTime.Length >= 8))
                {
                    if (strTime.Length == 8) strTime = "0" + strTime;

                    try
                    {
                        dtRet = new DateTime(Int32.Parse(strDate.Substring(0, 4)),
                                                Int32.Parse(strDate.Substring(4, 2)),
                                                Int32.Parse(strDate.Substring(6, 2)),
                                                Int32.Parse(strTime.Substring(0, 2)),
                                                Int32.Parse(strTime.Substring(2, 2)),
                                                Int32.Parse(strTime.Substring(4, 2)),
                                                Int32.Parse(strTime.Substring(6, 3)));
                    }
                    catch (Exception err) { Log4FenbeNor.LogError(String.Format("GetTimestampFromDateTimeString: blnMsec={0}:{1}{2}", blnMsec, err.Message, err.StackTrace)); }
                }
                else Log4FenbeNor.LogInformation(String.Format("GetTimestampFromDateTimeString: Invalid strDate={0}, strTime={1}, blnMsec={2}", strDate, strTime, blnMsec));
            }

            return dtRet;
        }

        /// <summary>
        /// Sends the IDXRATE request for one index and registers WebServerIndexDataRecived as its
        /// callback. The method returns false only when MTASRequest reports a send failure. An
        /// empty exchange or symbol sends nothing and still returns true, and so does an exception.
        /// It is called from a worker task, so the splash form and the tab update are marshalled to
        /// the UI thread.
        /// </summary>
        private bool InitDataRequestForIndex(String strExchange, String strSymbol)
        {
            bool ret = true;
            try
            {
                ShowProcessSpashForm();
                // The old chart is cleared before the request goes out, so stale bars are not
                // shown while the new data downloads.
                ClearChart();

                FenbeNor.DataLayer.RequestHandler.ClientCallback webServerCallback = new FenbeNor.DataLayer.RequestHandler.ClientCallback(WebServerIndexDataRecived);
                // The symbol is URL-encoded because it is placed directly into the query string
                // built below.
                strSymbol = HttpUtility.UrlEncode(strSymbol);
                String strParams = String.Empty;

                if ((strExchange.Trim() != String.Empty) && (strSymbol.Trim() != String.Empty))
                {
                    strParams = "reqType=" + "IDXRATE" +
                                "&exchange=" + strExchange +
                                "&product=" + "EQUITY" +
                                "&symbol=" + strSymbol +
                                "&rateType=" + "index" +
                                "&noOfDays=" + "3" +
                                "&lastExchTime=" + "0" +
                                "&lastDate=" + "0" +
                                "&deviceType=" + "AW";

                    // Any earlier IDXRATE callback is released before the new request registers
                    // its own. Without this, a reply to an older request could reach this chart.
                    FenbeNor.DataLayer.RequestHandler.DisposeDelegate(new String[] { "IDXRATE" });

                    ret = FenbeNor.DataLayer.RequestHandler.MTASRequest(strParams, "IDXRATE", webServerCallback, "");
                }

                if (ret) { Log4FenbeNor.LogInformation("Sent web-params to MTASHandler.RequestHandler: " + strParams); }
                else { Log4FenbeNor.LogInformation("Error in sending web-params to MTASHandler.RequestHandler." + strParams); }

                Log4FenbeNor.LogInformation(String.Format("RequestChart: strExchange={0}, strSymbol={1}, strParams={2}",
                    strExchange,
                    strSymbol,
                    strParams));
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }


            // The tab is updated whether or not the request was sent or an exception was caught.
            MethodInvoker methodInvokerDelegate = delegate()
            {
                UpdateTabForIndex();
            };

            if (this.InvokeRequired)
                this.Invoke(methodInvokerDelegate);
            else
                methodInvokerDelegate();

            return ret;
        }

        /// <summary>
        /// call back method from index data download
        /// </summary>
        /// <param name="Data"></param>
        /// <param name="Len"></param>
        /// <param name="ReqType"></param>
        /// <param name="Valid"></param>
        /// <param name="DataType"></param>
        private void WebServerIndexDataRecived(object Data, short Len, string ReqType, bool Valid, int DataType)
        {
            ArrayList AvrTickData = new ArrayList();
            try
            {
                if (DataType == 1 && Valid != false)
                {
                    AvrTickData = (ArrayList)Data;

                    //Read chart's initial data.
                    if (ReqType.ToLower() == "IDXRATE".ToLower())
                    {
                        if (ReadIndexInitialDataFromServer(AvrTickData) == true)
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
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
            finally
            {
                MethodInvoker methodInvokerDelegate = delegate()
                {
                    this.InitIndex(MyIndexSearch.EditValue.ToString());
                    // The Y scale is set only when dblLtp is nonzero, so a zero value leaves the
                    // scale as it is.
                    if (dblLtp != 0)
                    {
                        this.SetScaleY(dblLtp);
                    }
                };

                if (this.InvokeRequired)
                    this.Invoke(methodInvokerDelegate);
                else
                    methodInvokerDelegate();

                this.ThreadSafeEnableDisable(true);
            }   
        }

        /// <summary>
        /// Rebuilds _Data from the server lines. Each line is split on commas: field 0 is the date,
        /// field 1 is the time and field 5 is the value. Only a close price is stored, so open,
        /// high, low and volume are set to zero. Returns false when an entry fails to parse. _Data
        /// has already been cleared by then, so it may hold only the bars read before the failure.
        /// </summary>
        bool ReadIndexInitialDataFromServer(ArrayList Data)
        {
            bool retval = false;

            _Data.Clear();
            try
            {
                // The loop stops before the last entry of Data, so that entry is never parsed into
                // a bar.
                for (int i = 0; i < Data.Count - 1; ++i)
                {
                    // Parsing stops as soon as the control is disposed or hidden, so no bars are
                    // added to a chart that is no longer shown.
                    if (this.IsDisposed || !this.Visible)
                    {
                        retval = false;
                        break;
                    }
                    else
                    {
                        BarData pBar = new StockGraph.BarData();

                        String[] barDetails = Data[i].ToString().Split(',');
                        DateTime tmTimestamp = GetTimestampForDateTimeString(barDetails[0], barDetails[1], false);
                        Double dd = Double.Parse(barDetails[5]);
                        // The raw field is scaled down by 10000. For example, 123456789 becomes
                        // 12345.6789.
                        dd = dd / 10000;
                        pBar.jDate = ToJulianDate(tmTimestamp);
                        pBar.ClosePrice = dd;
                        pBar.Volume = 0;
                        pBar.OpenPrice = 0;
                        pBar.HighPrice = 0;
                        pBar.LowPrice = 0;

                        _Data.Add(pBar);
                    }
                }

                retval = true;
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(String.Format("FetchChart: {0}{1}", err.Message, err.StackTrace));
                retval = false;
            }
            return retval;
        }
        #endregion

        /// <summary>
        /// Non Broker has to Subscribe this methods
        /// </summary>
        /// <param name="IndexName"></param>
        private void SubscribeIndexData(String IndexName)
        {
            try
            {
               string caption= GetProperCaption(IndexName);

                    bool _subscribeDefaultIdx = false;
                    IndexStatDetailInfo ObjItem = null;

                    // A missing caption is filled from the cached DisplayName when the name
                    // matches directly. When only the prefixed key matches, the prefixed key
                    // itself becomes the caption.
                    if (CacheManager.CacheManager.IndexCacheDict.ContainsKey(IndexName))
                    {
                        ObjItem = CacheManager.CacheManager.IndexCacheDict[IndexName];
                        if (String.IsNullOrEmpty(caption))
                        {
                            caption = ObjItem.DisplayName;
                        }
                    }
                    else if (CacheManager.CacheManager.IndexCacheDict.ContainsKey(("IDX_" + IndexName)))
                    {
                        caption = "IDX_" + IndexName;
                        ObjItem = CacheManager.CacheManager.IndexCacheDict["IDX_" + IndexName];
                    }

                    if (ObjItem != null)
                    {

                        if (CacheManager.CacheManager.PriceGraphInitialDataSource == "FILE")
                        {
                            _subscribeDefaultIdx = true;
                        }
                        else
                        {
                            this.ThreadSafeEnableDisable(false);
                            // The server request runs on a task without blocking the UI thread. A
                            // send failure switches to the local path on the UI thread.
                            Task t = Task.Factory.StartNew(() =>
                            {
                                if (!InitDataRequestForIndex(ObjItem.ExDestination, ObjItem.IndexName))
                                    this.BeginInvoke(new MethodInvoker(delegate()
                                    {
                                        InitIndex(IndexName);
                                        this.ThreadSafeEnableDisable(true);
                                    }));
                            }
                            );
                            // Otherwise the controls stay disabled until the server callback
                            // re-enables them.
                        }
                        
                    }
                    else
                    {
                        _subscribeDefaultIdx = true;
                    }

                    if (_subscribeDefaultIdx)
                    {
                        InitIndex(IndexName);
                        this.ThreadSafeEnableDisable(true);
                    }

                
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }

        }

        /// <summary>
        /// Draws the instrument from locally held data through InitGraph and then re-enables the
        /// controls. No server request is made.
        /// </summary>
        public void RequestInitialDataFromFile(InstrumentMaster ObjItems)
        {
            InitGraph(ObjItems);
            this.ThreadSafeEnableDisable(true);
        }

        /// <summary>
        /// Non Interactive command , Call back combined
        /// </summary>
        /// <param name="ObjItems"></param>
        public void RequestInitialData(InstrumentMaster ObjItems)
        {
            if (_isInInitProcess) return;

            try
            {
                // SuccessDownload works as a single-use gate shared through CacheManager. It is
                // cleared before sending, so only one chart request is in flight. It is set back
                // to true when an exception occurs or nothing is sent.
                if (ObjItems != null && CacheManager.CacheManager.SuccessDownload)
                {
                    CacheManager.CacheManager.SuccessDownload = false;

                    // OperationCompletedHandler is the delegate that sends the request. When it is null, nothing is sent
                    // and the gate is set again.
                    if (OperationCompletedHandler != null)
                    {
                        ShowProcessSpashForm();

                        strExchange = ObjItems.StockItemData.ExDestination;

                        TimeinSales ObjTis = new TimeinSales();
                        FenbenorEnum gEnum = CacheManager.CacheManager.GetProduct(ObjItems.StockItemData.ExDestination, ObjItems.StockItemData.Product);

                        // An unknown exchange and product pair yields no request. The gate is
                        // then set again.
                        if (gEnum != null)
                        {
                            ObjTis.Product = gEnum.APIValue;
                            // This lookup is not checked first. If it throws, the catch at the end
                            // of the method reopens the SuccessDownload gate.
                            ObjTis.ExDestination = CacheManager.CacheManager.ExchangeDictonary[ObjItems.StockItemData.ExDestination].APIValue;
                            ObjTis.Symbol = ObjItems.StockItemData.UniqueSymbolAPI;
                            ObjTis.TransactionDate = 0;
                            ObjTis.TransactionTime = 0;

                            UIManagerTransactions oUIManagerTransactions = new UIManagerTransactions();
                            oUIManagerTransactions.RequestObject = ObjTis;

                            // A new binding list is created for each request, and it is handed to
                            // the transaction as the target for its results.
                            m_DataBind = new BindingList<BaseObject>();
                            oUIManagerTransactions.DataBinding = m_DataBind;
                            oUIManagerTransactions.RequestType = "GRPTRDRQ";
                            oUIManagerTransactions.UniqueRequestID = FenbeNor.Utilities.UtilitiesBase.GetUniqueNumber();
                            // The unique id given to this request is kept in _uid.
                            _uid = oUIManagerTransactions.UniqueRequestID;

                            // The controls are disabled before the request is handed off. Nothing
                            // in this method re-enables them on this path.
                            this.ThreadSafeEnableDisable(false);
                            OperationCompletedHandler(oUIManagerTransactions, "GRPTRDRQ");
                        }
                        else
                        {
                            CloaseProcessSpashForm();
                            CacheManager.CacheManager.SuccessDownload = true;
                        }

                    }
                    else
                    {
                        CacheManager.CacheManager.SuccessDownload = true;
                    }
                }
            }
            catch (Exception err)
            {
                CacheManager.CacheManager.SuccessDownload = true;
                Log4FenbeNor.LogError(err.ToString());
            }
        }

        /// <summary>
        /// Zoom in and custom zoom both run the chart's user-defined zoom, and zoom out and reset
        /// both call ResetZoom.
        /// </summary>
        private void barZoomIn_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.AxChart.ZoomUserDefined();
        }

        private void barZoomOut_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.AxChart.ResetZoom();
        }

        private void barCustomZoom_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.AxChart.ZoomUserDefined();
        }

        private void barResetZoom_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.AxChart.ResetZoom();
        }

        /// <summary>
        /// The dialog opens with the current fore colour, and the chart changes only when the user
        /// confirms with OK. The back-colour handler below works the same way.
        /// </summary>
        private void barForeColor_ItemClick(object sender, ItemClickEventArgs e)
        {
            Color OrigColor = this.AxChart.ChartForeColor;
            ColorDialog pDlg = new ColorDialog();
            pDlg.Color = OrigColor;
            if (pDlg.ShowDialog(this) == DialogResult.OK)
            {
                this.AxChart.ChartForeColor = pDlg.Color;
            }
        }

        private void barBackColor_ItemClick(object sender, ItemClickEventArgs e)
        {
            Color OrigColor = this.AxChart.ChartBackColor;
            ColorDialog pDlg = new ColorDialog();
            pDlg.Color = OrigColor;
            if (pDlg.ShowDialog(this) == DialogResult.OK)
            {
                this.AxChart.ChartBackColor = pDlg.Color;
            }
        }

        /// <summary>
        /// The chart's maximum is read for the series returned by GetSeriesName. If GetMaxValue
        /// returns the value tested here, the series is reported as not valid. Any other result is
        /// shown as the maximum. The minimum handler below uses the same check.
        /// </summary>
        private void barMaxValue_ItemClick(object sender, ItemClickEventArgs e)
        {
            string SeriesName = GetSeriesName();

            double dMaxValue = this.AxChart.GetMaxValue(SeriesName);
            if (dMaxValue == -987654321d)
            {

                CacheManager.CacheManager.CustomMessageBox.Show(this, SeriesName + " is not a valid series", this.AxChart.Symbol+ " Max Value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                CacheManager.CacheManager.CustomMessageBox.Show(this, "Maximum Value reached : " + dMaxValue, this.AxChart.Symbol + " Max Value", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void barMinValue_ItemClick(object sender, ItemClickEventArgs e)
        {
            string SeriesName = GetSeriesName();

            double dMinValue = this.AxChart.GetMinValue(SeriesName);
            if (dMinValue == -987654321d)
            {

                CacheManager.CacheManager.CustomMessageBox.Show(this, SeriesName + " is not a valid series", this.AxChart.Symbol + " Min Value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                CacheManager.CacheManager.CustomMessageBox.Show(this, "Minimum Value reached : " + dMinValue, this.AxChart.Symbol + " Min Value", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Switches to a line chart and rebuilds it through MakeChart. The button for the type now
        /// shown is disabled, so only the other type can be chosen next.
        /// </summary>
        private void barLineChart_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.AxChart != null)
            {
                _userChartType = STOCKCHARTXLib.SeriesType.stLineChart;
                this.barBarChart.Enabled = true;
                this.barLineChart.Enabled = false;

                MakeChart();
                this.ShowInfo();
            }
        }

        /// <summary>
        /// The same switch as the line chart handler, but to the volume series type.
        /// </summary>
        private void barBarChart_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.AxChart != null)
            {
                _userChartType = STOCKCHARTXLib.SeriesType.stVolumeChart;
                this.barBarChart.Enabled = false;
                this.barLineChart.Enabled = true;
                MakeChart();
                this.ShowInfo();
            }
        }

        
        /// <summary>
        /// Shows the wait form on the UI thread, re-entering through Invoke when called from a
        /// worker thread. Nothing is shown when a wait form is already visible, when the control is
        /// hidden, or when it has no grandparent container.
        /// </summary>
        private void ShowProcessSpashForm()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new InvokeProcessCallback(ShowProcessSpashForm));
            }
            else
            {
                if (_processSplashForm != null && _processSplashForm.IsSplashFormVisible)
                    return;

                if (!this.Visible)
                    return;

                if (this.Parent != null && this.Parent.Parent != null)
                {
                    // The TxWaitForm instance is used here only for its type, which the splash
                    // manager needs.
                    TxWaitForm fm = new TxWaitForm();
                    // The grandparent is treated as a DockPanel. A floating panel owns the wait
                    // form, and otherwise the main UI form owns it.
                    if ((this.Parent.Parent as DevExpress.XtraBars.Docking.DockPanel).FloatForm != null)
                    {
                        _processSplashForm = new TxSplashScreenManager((this.Parent.Parent as DevExpress.XtraBars.Docking.DockPanel).FloatForm, fm.GetType(), false, false);
                    }
                    else
                    {
                        _processSplashForm = new TxSplashScreenManager(CacheManager.CacheManager.UIManagerForm, fm.GetType(), false, false);
                    }

                    _processSplashForm.ShowWaitForm();
                }
            }
        }

        /// <summary>
        /// Closes the wait form on the UI thread, and only if one is currently visible. It can
        /// therefore be called when no form was ever shown.
        /// </summary>
        private void CloaseProcessSpashForm()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new InvokeProcessCallback(CloaseProcessSpashForm));
            }
            else
            {
                if (_processSplashForm != null && _processSplashForm.IsSplashFormVisible)
                    _processSplashForm.CloseWaitForm();
            }
        }

        /// <summary>
        /// Builds the title for the hosting window. An index chart uses MAX_IDX_CHART_MSG_TITLE,
        /// and any other chart uses MAX_CHART_MSG_TITLE. The title adds the display name and, in
        /// brackets, the exchange. The exchange is shown by its display string when
        /// GetExchangeByAPIValue finds it, and otherwise as the raw value. For index charts, "IDX_"
        /// is removed from the name, so "IDX_ABC" shows as "ABC".
        /// </summary>
        public String GetParentCaption
        {
            get
            {
                string parentCaption = string.Empty;
                IndexStatDetailInfo objIndex = null;
                FenbenorEnum SecCodeDisplay = null;

                if (_insItem != null)
                {
                    SecCodeDisplay = CacheManager.CacheManager.GetExchangeByAPIValue(_insItem.StockItemData.ExDestination);
                }
                if (IsIndexChartSubscribed)
                {
                    parentCaption = MAX_IDX_CHART_MSG_TITLE;
                    if (SecCodeDisplay != null)
                    {
                       
                        if (_insItem != null)
                        {
                            parentCaption = MAX_IDX_CHART_MSG_TITLE + " - " + _insItem.StockItemData.DisplayName.Replace("IDX_", string.Empty) + " [" + SecCodeDisplay.DisplayString + "]";
                        }
                        else
                        {
                            // Without an instrument, the index is looked up from the search box
                            // value. If no cached index matches, the search box text is used as
                            // the name and no exchange is shown.
                            objIndex = GetIndexObject(MyIndexSearch.EditValue.ToString());
                            if (objIndex != null)
                            {

                                parentCaption = MAX_IDX_CHART_MSG_TITLE + " - " + objIndex.DisplayName.Replace("IDX_", string.Empty) + " [" + objIndex.ExDestinationDisplay + "]";
                            }
                            else
                            {
                                parentCaption = MAX_IDX_CHART_MSG_TITLE + " - " + MyIndexSearch.Text.Replace("IDX_", string.Empty);
                            }
                        }
                    }
                    else
                    {
                        if (_insItem != null)
                        {
                            parentCaption = MAX_IDX_CHART_MSG_TITLE + " - " + _insItem.StockItemData.DisplayName.Replace("IDX_", string.Empty) + " [" + _insItem.StockItemData.ExDestination + "]";
                        }
                        else
                        {
                            objIndex = GetIndexObject(MyIndexSearch.EditValue.ToString());
                            if (objIndex != null)
                            {

                                parentCaption = MAX_IDX_CHART_MSG_TITLE + " - " + objIndex.DisplayName.Replace("IDX_", string.Empty) + " [" + objIndex.ExDestinationDisplay + "]";
                            }
                            else
                            {
                                parentCaption = MAX_IDX_CHART_MSG_TITLE + " - " + MyIndexSearch.Text.Replace("IDX_", string.Empty);
                            }
                        }
                    }
                }
                else
                {
                    parentCaption = MAX_CHART_MSG_TITLE;
                    if (SecCodeDisplay != null)
                    {
                        // In the non-index branch, _insItem is read without a null check.
                        parentCaption = MAX_CHART_MSG_TITLE + " - " + _insItem.StockItemData.DisplayName + " [" + SecCodeDisplay.DisplayString + "]";
                    }
                    else
                    {
                        parentCaption = MAX_CHART_MSG_TITLE + " - " + _insItem.StockItemData.DisplayName + " [" + _insItem.StockItemData.ExDestination + "]";
                    }
                }

                return parentCaption;
            }
        }

        /// <summary>
        /// Finds a cached index by its name or, failing that, by the name with an "IDX_" prefix.
        /// Returns null when neither key exists.
        /// </summary>
        private IndexStatDetailInfo GetIndexObject(String IndexName)
        {
            IndexStatDetailInfo objIndex = null;
            if (CacheManager.CacheManager.IndexCacheDict.ContainsKey(IndexName))
            {
                objIndex = CacheManager.CacheManager.IndexCacheDict[IndexName];
            }
            else if (CacheManager.CacheManager.IndexCacheDict.ContainsKey("IDX_" + IndexName))
            {
                objIndex = CacheManager.CacheManager.IndexCacheDict["IDX_" + IndexName];
            }
            return objIndex;
        }


        /// <summary>
        /// Returns the tab strip's USymbol when it is set. Otherwise it returns the first
        /// '|'-separated field of the selected tab's Tag. The result is null when there is no tab
        /// strip, or when USymbol is null and the tab has no Tag.
        /// </summary>
        public string GetActiveSymbol()
        {
            string symbol = null;
            if (tabStripStockGraph != null)
            {
                symbol = tabStripStockGraph.USymbol;
                if (symbol == null && tabStripStockGraph.SelectedTabPage.Tag != null)
                {
                    string[] tagObjects = tabStripStockGraph.SelectedTabPage.Tag.ToString().Split('|');
                    if (tagObjects.Length > 0)
                    {
                        symbol = tagObjects[0];
                    }
                }
            }
            return symbol;
        }
        
        /// <summary>
        /// Returns the caption in the form of [symbol_exchange]
        /// </summary>
        /// <param name="symbol"></param>
        /// <param name="exchange"></param>
        /// <returns></returns>
        private string GetProperCaption(string symbol, string exchange)
        {
            string caption = null;
            FenbenorEnum gEnum = null;
            if (!String.IsNullOrEmpty(exchange))
            {
             gEnum =    CacheManager.CacheManager.GetExchangeByAPIValue(exchange);
            }
            if (gEnum!=null)
            { 
            caption = symbol + " - [" + gEnum.DisplayString + "]";
            }
            return caption;
        }

        
        /// <summary>
        /// converts symbol_exhancge to symbol[display]
        /// </summary>
        /// <param name="symbol_exchange"></param>
        /// <returns></returns>
        private string GetProperCaption(string symbol_exchange)
        {
            string caption = null;
            string symbol = null;
            string exchange = null;
            string[] symbolObjects = symbol_exchange.Replace("IDX_", string.Empty).Split('_');
            if (symbolObjects.Length > 1)
            {
                symbol = symbolObjects[0];
                exchange = symbolObjects[1];
            }
            else if (symbolObjects.Length == 1)
            {
                symbol = symbolObjects[0];
                exchange = null;
            }
            caption = GetProperCaption(symbol, exchange);
            return caption;
        }

        /// <summary>
        /// Detaches the server-data handler and releases the request callbacks this chart
        /// registered. IDXRATE is released for index charts, and RATE for stock graphs fed from
        /// TIMEINSALES. It also removes the index-change and trade-info handlers. For non-index
        /// charts, it passes the instruments behind the tab strip's symbols to UnLoadScriptsHandler
        /// as "UnloadLoadWatch", disposes child controls through CacheManager and closes the wait
        /// form. The wait form is closed only in this non-index branch.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            CacheManager.CacheManager.ServerDataRecived -= new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);

            if (IsIndexChartSubscribed)
            {
                FenbeNor.DataLayer.RequestHandler.DisposeDelegate(new String[] { "IDXRATE" });
            }
            if (_isStockGraph && CacheManager.CacheManager.PriceGraphInitialDataSource == "TIMEINSALES") {

                FenbeNor.DataLayer.RequestHandler.DisposeDelegate(new String[] { "RATE" }); //disposes the price graph time in sales request uid

            }
            if (IsIndexChartSubscribed)
            {
                // Unsubscribing is wrapped in an empty catch, so a failure here does not stop the
                // rest of the cleanup.
                try { FenbeNor.CacheManager.CacheManager.IndexChanged -= new FenbeNor.ObjectFactory.IndexDetailsChanged(CacheManager_IndexChanged); } catch { }
            }
            if (ObjSymbolSelected != null)
            {
                try { ObjSymbolSelected.MarketItemData.TradeInfo.PropertyChanged -= new PropertyChangedEventHandler(TradeInfo_PropertyChanged); }
                catch { }
            }
            if (_insItem != null)
            {
                try { _insItem.MarketItemData.TradeInfo.PropertyChanged -= new PropertyChangedEventHandler(TradeInfo_PropertyChanged); }
                catch { }
            }
            if (!IsIndexChartSubscribed)
            {

                try
                {
                    if (!this.DesignMode && UnLoadScriptsHandler != null)
                    {
                        ThreadSafeBindingList<InstrumentMaster> plst = new ThreadSafeBindingList<InstrumentMaster>();
                        foreach (String str in tabStripStockGraph.USymbolStringList)
                        {

                            try
                            {
                                // Symbols missing from the instrument master are skipped. The
                                // handler is called only when at least one instrument was found.
                                if (FenbeNor.CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(str))
                                {
                                    plst.Add(FenbeNor.CacheManager.CacheManager.GetInstrumentMaster[str]);
                                }
                            }
                            catch { }

                        }
                        if (plst.Count > 0)
                        {
                            UnLoadScriptsHandler(this, plst, "UnloadLoadWatch");
                        }
                    }
                    CacheManager.CacheManager.DisposeAllChilds(this);
                }catch{}
                CloaseProcessSpashForm();
            }
            if (disposing && (components != null))
            {
                components.Dispose();

            }
            base.Dispose(disposing);
        }




    }
}
