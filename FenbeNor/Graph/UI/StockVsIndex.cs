/*
 * Plots a stock's recent prices against an index's prices on one chart, with the index on its own
 * Y axis, inside a host that is a form or a dock panel. On load it reads the exchange and both
 * symbols from shared settings and sends a RATE request for the stock. DllResponse handles every
 * reply: after the stock reply parses it sends a second RATE request for the index, and after the
 * index reply parses it draws both series. The field strRequestSent tells DllResponse which leg a
 * reply belongs to. The shared Commons.ServerRequest fields stay busy from the first send until
 * the chain ends, a send fails, or the control is disposed. Chart and control updates go through
 * Invoke when called off the UI thread. The host is closed when either series has fewer than two
 * points or a reply carries data type 1001.
 */
using System;
using System.Collections.Generic;
using FenbeNor.Utilities;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Web;
using FenbeNor.Graph.Utilities;

using FenbeNor.DataLayer;
using FenbeNor.CacheManager;
using FenbeNor.Interfaces;

using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraCharts;

namespace FenbeNor.Graph.UI
{
    /// <summary>
    /// Implements IPersistentWidget, but most layout members are empty; SaveInternalLayout() is the
    /// only one that acts, and it removes this window from the charter instead of saving anything.
    /// </summary>
    public class StockVsIndex : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {        
        #region " Constant "
        /// <summary>
        /// FetchStock and FetchIndex divide field 5 of each row by this factor, so a raw 1234500
        /// becomes 123.45.
        /// </summary>
        const double _hostFactor = 10000;
        #endregion

        #region " Variable Declarations "
        /// <summary>
        /// Shown while each leg loads and while the chart is plotted, and hidden when a leg fails
        /// or the response is invalid.
        /// </summary>
        DevExpress.XtraWaitForm.ProgressPanel MyProgressPanel = new DevExpress.XtraWaitForm.ProgressPanel();
        DevExpress.Utils.ToolTipController MyToolTipController = new DevExpress.Utils.ToolTipController();
        /// <summary>
        /// Created in Load only outside design mode, so it stays null in the designer.
        /// </summary>
        DevExpress.XtraCharts.ChartControl MyChart = null;

        /// <summary>
        /// Parsed rows for each leg. Each list is cleared at the start of its own Fetch method, and
        /// both go to PopulateChart once the index reply has parsed.
        /// </summary>
        BindingList<Record> StockBindingList;
        BindingList<Record> IndexBindingList;

        /// <summary>
        /// Assigned only when WsStockVsIndex.SetWS accepts a key in the WsKey setter, and null
        /// before that; SaveInternalLayout uses it.
        /// </summary>
        WsStockVsIndex.Charter _StockVsIndexCharter = null;
        
        /// <summary>
        /// Copied once from Commons.StockVsIndex in Load. The raw, unencoded symbols also form the
        /// series names and axis titles.
        /// </summary>
        string strProduct = string.Empty;
        string strExchange = string.Empty;
        string strSymbol = string.Empty;
        string strIndexSymbol = string.Empty;
        /// <summary>
        /// Holds "STOCK" after RequestStock and "INDEX" after RequestIndex. It is set before each
        /// send, because DllResponse reads it to decide how to parse a RATE reply.
        /// </summary>
        string strRequestSent = string.Empty;

        string _WsKey = null;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnRefreshUpdate;
        #endregion

        #region " Constructor for this Widget "
        public StockVsIndex()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Everything except ResizeItems runs only at run time, so the designer never builds the
        /// chart or sends a request.
        /// </summary>
        private void StockVsIndex_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                StockBindingList = new BindingList<Record>();
                IndexBindingList = new BindingList<Record>();

                MyChart = new DevExpress.XtraCharts.ChartControl();
                MyChart.MouseMove += new MouseEventHandler(MyChart_MouseMove);
                MyChart.Parent = this;
                MyChart.Dock = DockStyle.Fill;
                strProduct = Commons.StockVsIndex.Product;
                strExchange = Commons.StockVsIndex.Exchange;
                strSymbol = Commons.StockVsIndex.Symbol;
                strIndexSymbol = Commons.StockVsIndex.IndexSymbol;
                this.Disposed += new EventHandler(StockVsIndex_Disposed);
                // The refresh button is hidden here, but its Click handler is still wired.
                btnRefreshUpdate.Visible = false;
                btnRefreshUpdate.Click += new EventHandler(btnRefreshUpdate_Click);

                // Starts the two-leg chain; DllResponse sends the index request only after the
                // stock reply parses.
                RequestStock(strExchange, strSymbol);
            }

            ResizeItems();
        }

        /// <summary>
        /// Marks the shared request as finished and drops the response delegate registered for the
        /// current request type. Type must be read before it is set to null, because
        /// DisposeDelegate needs the old value.
        /// </summary>
        void StockVsIndex_Disposed(object sender, EventArgs e)
        {
            Commons.ServerRequest.Complete = true;
            Commons.ServerRequest.Info = null;
            RequestHandler.DisposeDelegate(new string[] { Commons.ServerRequest.Type });
            Commons.ServerRequest.Type = null;
        }

        /// <summary>
        /// Binds the workspace key (which may load the charter), passes only that key to
        /// SetActiveAxChart, and shows the host's caption in the status bar.
        /// </summary>
        public void OnActivated(string WsKey)
        {
            this.WsKey = WsKey;

            Commons.SetActiveAxChart(null, null, null, null, _WsKey);
            Commons.UpdateStatusbar(this.Parent.Text, string.Empty, string.Empty, string.Empty);
        }

        public string WsKey
        {
            get { return _WsKey; }
            // The key is always stored. The charter is replaced only when SetWS returns true;
            // otherwise the previous charter, possibly null, is kept.
            set
            {
                _WsKey = value;
                if (WsStockVsIndex.SetWS(_WsKey))
                {
                    _StockVsIndexCharter = WsStockVsIndex.GetWS(_WsKey);
                }
            }
        }

        private void StockVsIndex_Resize(object sender, EventArgs e)
        {
            ResizeItems();
        }

        /// <summary>
        /// Pins the button to the top-right corner with a 6-pixel margin. Math.Abs keeps Left
        /// positive on a narrow control: a width of 20 with a 24-pixel button gives |20 - 24 - 6| =
        /// 10.
        /// </summary>
        private void ResizeItems()
        {
            btnRefreshUpdate.Top = 6;
            btnRefreshUpdate.Left = Math.Abs(this.Width - btnRefreshUpdate.Width - 6);
        }

        private void btnRefreshUpdate_Click(object sender, EventArgs e)
        {
            // Any request still marked incomplete in the shared state blocks a refresh, even one
            // started by another widget using the same shared fields.
            if (!Commons.ServerRequest.Complete)
            {
                Log4FenbeNor.LogInformation(Commons.ServerRequest.Info + " >> A request is in Progress...");
                CacheManager.CacheManager.CustomMessageBox.Show(this, "Please wait! A request is in Progress...", Commons.ServerRequest.Info, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            Log4FenbeNor.LogInformation("btnRefreshUpdate_Click: calling the RequestChartStock()");
            RequestStock(strExchange, strSymbol);
        }
        #endregion

        #region " Callback Method "
        /// <summary>
        /// The callback for both legs. Only a valid common response with a RATE request type is
        /// parsed; which leg it is comes from strRequestSent, not from the reply. Exceptions are
        /// logged, and the finally block still runs.
        /// </summary>
        public void DllResponse(object Data, short Len, string ReqType, bool Valid, int DataType)
        {
            bool blnIndexSent = false;
            try
            {
                // Anything invalid or of another data type is reported through GetBinaryErrDesc,
                // and the progress panel is hidden.
                if (DataType == (int)ResponseTypes.CommonResponse && Valid)
                {
                    ArrayList a_Data = (ArrayList)Data;
                    // The request type is compared without regard to case, so "rate" and "RATE"
                    // are both accepted.
                    if (ReqType.ToLower() == "RATE".ToLower())
                    {
                        if (strRequestSent.Equals("STOCK"))
                        {
                            // A failed parse ends the chain here: no index request is sent, and
                            // the finally block frees the shared state and re-enables the
                            // controls.
                            if (FetchStock(a_Data))
                            {
                                Log4FenbeNor.LogInformation("End FetchStock... 2nd Request for Index...");
                                // When the send succeeds, the progress panel keeps showing
                                // "Loading Index ...", and the controls stay disabled until the
                                // index reply arrives.
                                blnIndexSent = RequestIndex(strExchange, strIndexSymbol);
                            }
                            else
                            { Log4FenbeNor.LogInformation("ERROR in FetchStock!"); }
                        }
                        else if (strRequestSent.Equals("INDEX"))
                        {
                            if (FetchIndex(a_Data))
                            {
                                Log4FenbeNor.LogInformation("End FetchIndex... Now Building Chart...");
                                Commons.DoProgressPanel(this, MyProgressPanel, true, "", "Ploting Chart ...");
                                // The panel is shown around plotting and hidden afterwards. An
                                // early return inside PopulateChart does not skip the hide.
                                PopulateChart(StockBindingList, IndexBindingList);
                                Commons.DoProgressPanel(this, MyProgressPanel, false, "", "");
                            }
                            else
                            { Log4FenbeNor.LogInformation("ERROR in FetchIndex!"); }
                        }
                    }
                }
                else
                {
                    Commons.GetBinaryErrDesc(this, DataType, "Response: " + this.Text, "");
                    Commons.DoProgressPanel(this, MyProgressPanel, false, "", "");
                }

                // Data type 1001 closes the host whatever else happened above. BuildChart reports
                // the same code through GetBinaryErrDesc when a series is too short.
                if (DataType == 1001)
                { CloseChart(); }
            }
            catch (Exception ex)
            { Log4FenbeNor.LogError(ex.ToString()); }
            finally
            {
                // An index request sent above keeps the shared request and the controls busy
                // until its own reply comes.
                if (!blnIndexSent)
                {
                    Commons.ServerRequest.Complete = true;
                    Commons.ServerRequest.Info = null;
                    Commons.ServerRequest.Type = null;
                }

                Log4FenbeNor.LogInformation(String.Format("DllResponse received web-params: {0}, Len={1}, ReqType={2}, Valid={3}, DataType={4}", Data, Len, ReqType, Valid, DataType));
                if (!blnIndexSent)
                    EnableControls(true);
            }
        }

        /// <summary>
        /// Closes a Form parent directly, or a DockPanel two levels up. The close is marshaled to
        /// the host's thread, and nothing happens before this control's handle exists. BuildChart
        /// repeats the same logic inline.
        /// </summary>
        private void CloseChart()
        {
            if (this.Parent is Form)
            {
                if (this.IsHandleCreated)
                {
                    if (this.Parent.InvokeRequired)
                    {
                        this.Parent.Invoke(new MethodInvoker(() => (this.Parent as Form).Close()));
                    }
                    else
                    {
                        (this.Parent as Form).Close();
                    }
                }
            }
            else if (this.Parent.Parent is DockPanel && this.IsHandleCreated)
            {
                if (this.Parent.Parent.InvokeRequired)
                {
                    this.Parent.Parent.Invoke(new MethodInvoker(() => (this.Parent.Parent as DockPanel).Close()));
                }
                else
                {
                    (this.Parent.Parent as DockPanel).Close();
                }
            }
            Log4FenbeNor.LogInformation("Stock vs Index Chart Closing..." + this.GetType().ToString());
        }
        #endregion

        #region " Workers "

        /// <summary>
        /// Returns false without touching any shared state when the exchange or the symbol is null
        /// or empty.
        /// </summary>
        private bool RequestStock(string strExchange, string strSymbol)
        {
            if (!string.IsNullOrEmpty(strExchange) && !string.IsNullOrEmpty(strSymbol))
            {
                bool _reqStatus = false;
                // Set before the send, so DllResponse can route a reply that arrives quickly.
                strRequestSent = "STOCK";

                string strParams = string.Empty;
                Commons.DoProgressPanel(this, MyProgressPanel, true, "", "Loading Stock ...");
                Log4FenbeNor.LogInformation(String.Format("Start Request Chart for Stock >> having {0}/{1}", strExchange, strSymbol));

                try
                {
                    // These shared flags mark a request as in progress. The refresh button checks
                    // them, and Dispose, DllResponse or a failed send reset them.
                    Commons.ServerRequest.Complete = false;
                    Commons.ServerRequest.Info = "Stock vs Index - Stock";
                    Commons.ServerRequest.Type = "RATE";
                    RequestHandler.ClientCallback _ResponseClientCallback = new RequestHandler.ClientCallback(DllResponse);

                    // Only the local parameter is encoded, so the strSymbol field keeps its raw
                    // value for display. "A&B" becomes "A%26B", which keeps the ampersand from
                    // splitting the query string.
                    strSymbol = HttpUtility.UrlEncode(strSymbol);

                    strParams = "reqType=" + "RATE";
                    strParams += "&exchange=" + strExchange;
                    strParams += "&symbol=" + strSymbol;
                    strParams += "&product=" + "EQUITY";
                    strParams += "&rateType=Stock";
                    // The stock leg asks for up to 200 records over 3 days; the index leg sends no
                    // noOfRec.
                    strParams += "&noOfRec=" + "200";
                    strParams += "&noOfDays=" + "3";
                    strParams += "&lastExchTime=0";
                    strParams += "&lastDate=0";
                    strParams += "&deviceType=AW";

                    // The return value reflects only whether the request was sent; the data
                    // arrives later through DllResponse.
                    _reqStatus = RequestHandler.MTASRequest(strParams, "RATE", _ResponseClientCallback, "");

                    if (_reqStatus)
                    {
                        // The controls stay disabled until DllResponse, or a failed index send,
                        // enables them again.
                        EnableControls(false);
                        Log4FenbeNor.LogInformation("Sent web-params to MTASHandler.RequestHandler: " + strParams);
                    }
                    else
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Error in sending request to server! Please retry with valid connection.", "Request Data", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        Log4FenbeNor.LogInformation("Error in sending web-params to MTASHandler.RequestHandler." + strParams);
                        Commons.DoProgressPanel(this, MyProgressPanel, false, "", "");
                        EnableControls(true);
                        Commons.ServerRequest.Complete = true;
                        Commons.ServerRequest.Info = null;
                        Commons.ServerRequest.Type = null;
                    }
                }
                catch (Exception Ex) { Log4FenbeNor.LogError("RequestStock: " + Ex.Message); }

                Log4FenbeNor.LogInformation(String.Format("RequestStock: strExchange={0}, strSymbol={1}, strParams={2}", strExchange, strSymbol, strParams));
                return _reqStatus;
            }
            else
            { return false; }
        }

        /// <summary>
        /// Rebuilds StockBindingList from comma-separated rows: fields 0 and 1 make the timestamp,
        /// and field 5 is the scaled price. It returns true even when no rows are parsed, because
        /// BuildChart rejects short series later.
        /// </summary>
        private bool FetchStock(ArrayList a_Data)
        {
            bool blnRetValue = false;
            StockBindingList.Clear();

            try
            {
                Log4FenbeNor.LogInformation(String.Format("FetchStock: BEGIN...", new object[] { }));
                string[] a_Row;
                DateTime m_DateTime;
                double m_Value = 0;
                
                // The loop stops before the last element, which is never parsed. A reply with one
                // element therefore yields an empty list.
                for (int i = 0; i < a_Data.Count - 1; i++)
                {
                    a_Row = a_Data[i].ToString().Split(',');
                    m_DateTime = Commons.GetTimestampForDateTimeString(a_Row[0], a_Row[1],false);
                    // double.Parse uses the current culture. A non-numeric field, or a row with
                    // fewer than six fields, throws and lands in the catch.
                    m_Value = double.Parse(a_Row[5]);
                    m_Value = m_Value / _hostFactor;
                    StockBindingList.Add(new Record(m_DateTime, m_Value));
                    Log4FenbeNor.LogInformation(String.Format("row[{2:0###}] dtValue={0}, dblValue={1}", m_DateTime, m_Value, i));
                }

                Log4FenbeNor.LogInformation(String.Format("FetchStock: END of {0} records << a_Data", a_Data.Count));
                blnRetValue = true;
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(String.Format("{0}{1}", Ex.Message, Ex.StackTrace));
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() => CacheManager.CacheManager.CustomMessageBox.Show(this, "Error: " + Ex.Message, "FetchStock", MessageBoxButtons.OK, MessageBoxIcon.Asterisk)));
                }
                else
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Error: " + Ex.Message, "FetchStock", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                blnRetValue = false;
            }
            return blnRetValue;
        }

        /// <summary>
        /// Unlike RequestStock, it sets strRequestSent and marks the shared state busy before
        /// checking its inputs. An empty exchange or symbol is then treated as a failed send: the
        /// error box is shown and the state is freed.
        /// </summary>
        private bool RequestIndex(string strExchange, string strSymbol)
        {
            strRequestSent = "INDEX";
            Commons.DoProgressPanel(this, MyProgressPanel, true, "", "Loading Index ...");
            Log4FenbeNor.LogInformation(String.Format("Start Request Chart for Index >> having {0}/{1}", strExchange, strSymbol));

            bool _reqStatus = false;
            string strParams = string.Empty;

            Commons.ServerRequest.Complete = false;
            Commons.ServerRequest.Info = "Stock vs Index - Index";
            Commons.ServerRequest.Type = "RATE";
            RequestHandler.ClientCallback _ResponseClientCallback = new RequestHandler.ClientCallback(DllResponse);

            strSymbol = HttpUtility.UrlEncode(strSymbol);

            // The check runs after encoding and trimming, so an exchange or symbol made only of
            // whitespace is refused.
            if ((strExchange.Trim() != string.Empty) && (strSymbol.Trim() != string.Empty))
            {
                strParams = "reqType=RATE";
                strParams += "&exchange=" + strExchange;
                strParams += "&product=" + "EQUITY";
                strParams += "&symbol=" + strSymbol;
                strParams += "&rateType=index";
                strParams += "&noOfDays=" + "3";
                strParams += "&lastExchTime=0";
                strParams += "&lastDate=0";
                strParams += "&deviceType=AW";

                _reqStatus = RequestHandler.MTASRequest(strParams, "RATE", _ResponseClientCallback, "");
            }

            // On a successful send, DllResponse's finally block skips the reset, and the shared
            // state stays busy for this second leg.
            if (_reqStatus)
            {
                EnableControls(false);
                Log4FenbeNor.LogInformation("Sent web-params to MTASHandler.RequestHandler: " + strParams);
            }
            else
            {
                CacheManager.CacheManager.CustomMessageBox.Show(this, "Error in sending request to server! Please retry with valid connection.", "Request Data", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Log4FenbeNor.LogInformation("Error in sending web-params to MTASHandler.RequestHandler." + strParams);
                Commons.DoProgressPanel(this, MyProgressPanel, false, "", "");
                EnableControls(true);
                Commons.ServerRequest.Complete = true;
                Commons.ServerRequest.Info = null;
                Commons.ServerRequest.Type = null;
            }

            Log4FenbeNor.LogInformation(String.Format("RequestIndex: strExchange={0}, strSymbol={1}, strParams={2}", strExchange, strSymbol, strParams));
            return _reqStatus;
        }

        /// <summary>
        /// Parses rows the same way FetchStock does, but into IndexBindingList. The last element is
        /// skipped here too, and a failure leaves earlier rows in the list.
        /// </summary>
        private bool FetchIndex(ArrayList a_Data)
        {
            bool blnRetValue = false;
            IndexBindingList.Clear();

            try
            {
                Log4FenbeNor.LogInformation(String.Format("FetchIndex: BEGIN...", new object[] { }));
                string[] a_Row;
                DateTime m_DateTime;
                double m_Value = 0;

                for (int i = 0; i < a_Data.Count - 1; i++)
                {
                    a_Row = a_Data[i].ToString().Split(',');
                    m_DateTime = Commons.GetTimestampForDateTimeString(a_Row[0], a_Row[1], false);
                    m_Value = double.Parse(a_Row[5]);
                    m_Value = m_Value / _hostFactor;
                    IndexBindingList.Add(new Record(m_DateTime, m_Value));
                    Log4FenbeNor.LogInformation(String.Format("row[{2:0###}] dtValue={0}, dblValue={1}", m_DateTime, m_Value, i));
                }

                Log4FenbeNor.LogInformation(String.Format("FetchIndex: END of {0} records << a_Data", a_Data.Count));
                blnRetValue = true;
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(String.Format("{0}{1}", Ex.Message, Ex.StackTrace));
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() => CacheManager.CacheManager.CustomMessageBox.Show(this, "Error: " + Ex.Message, "FetchIndex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk)));
                }
                else
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Error: " + Ex.Message, "FetchIndex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                blnRetValue = false;
            }
            return blnRetValue;
        }
        
        private delegate void SetChartDelegate(BindingList<Record> _StockBindingList, BindingList<Record> _IndexBindingList);
        /// <summary>
        /// Re-invokes itself on the UI thread through SetChartDelegate. Without a created handle it
        /// draws nothing and raises no error.
        /// </summary>
        private void PopulateChart(BindingList<Record> _StockBindingList, BindingList<Record> _IndexBindingList)
        {
            if (IsHandleCreated)
            {
                if (this.InvokeRequired)
                {
                    Invoke(new SetChartDelegate(PopulateChart), new object[] { _StockBindingList, _IndexBindingList });
                    return;
                }

                BuildChart(_StockBindingList, _IndexBindingList); //Populate Chart
            }
        }

        /// <summary>
        /// Rebuilds the chart from scratch on every call. Each series needs at least two points, or
        /// the error path closes the host.
        /// </summary>
        private void BuildChart(BindingList<Record> _StockBindingList, BindingList<Record> _IndexBindingList)
        {
            double dMin1 = 0, dMax1 = 0, dMin2 = 0, dMax2 = 0;
            if ((_StockBindingList.Count > 1) && (_IndexBindingList.Count > 1))
            {
                try
                {
                    // Series and titles are cleared so a refresh does not stack duplicate lines.
                    MyChart.Series.Clear();
                    MyChart.Titles.Clear();

                    // The names double as lookup keys in MyChart.Series below and as Y-axis
                    // titles.
                    string strSeriesName1 = strSymbol + " - " + strExchange;
                    string strSeriesName2 = strIndexSymbol + " - " + strExchange;

                    Series Stock = new Series(strSeriesName1, ViewType.Line);
                    Series Index = new Series(strSeriesName2, ViewType.Line);

                    for (int i = 0; i < _StockBindingList.Count; i++)
                    {
                        // Each point's argument is the time of day only (ToShortTimeString),
                        // without the date.
                        Stock.Points.Add(new SeriesPoint(_StockBindingList[i].Date.ToShortTimeString(), _StockBindingList[i].Value));

                        // Zero doubles as the "unset" marker for the minimum, so a 0 value is
                        // replaced by the next value. For 120.5, 118.2, 121.0 the result is dMin1
                        // = 118.2 and dMax1 = 121.0. dMax1 starts at 0, so it rises only for
                        // positive values.
                        if ((_StockBindingList[i].Value < dMin1) || (dMin1 == 0))
                        { dMin1 = _StockBindingList[i].Value; }

                        if (_StockBindingList[i].Value > dMax1)
                        { dMax1 = _StockBindingList[i].Value; }                       
                    }

                    for (int j = 0; j < _IndexBindingList.Count; j++)
                    {
                        Index.Points.Add(new SeriesPoint(_IndexBindingList[j].Date.ToShortTimeString(), _IndexBindingList[j].Value));

                        if ((_IndexBindingList[j].Value < dMin2) || (dMin2 == 0))
                        { dMin2 = _IndexBindingList[j].Value; }

                        if (_IndexBindingList[j].Value > dMax2)
                        { dMax2 = _IndexBindingList[j].Value; }
                    }

                    this.MyChart.Series.AddRange(new Series[] { Stock, Index });

                    // The index series is bound to this secondary axis, so each series keeps its
                    // own Y scale while the stock stays on the primary axis.
                    SecondaryAxisY myAxisY = new SecondaryAxisY("my Y-Axis");
                    ((XYDiagram)MyChart.Diagram).SecondaryAxesY.Add(myAxisY);
                    ((LineSeriesView)Index.View).AxisY = myAxisY;

                    // The qualitative scale treats the time strings as ordered categories rather
                    // than as numeric times.
                    Stock.ArgumentScaleType = ScaleType.Qualitative;
                    Index.ArgumentScaleType = ScaleType.Qualitative;

                    MyChart.Series[strSeriesName1].LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
                    MyChart.Series[strSeriesName2].LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;

                    LineSeriesView pLView1 = (LineSeriesView)(Stock.View);
                    pLView1.LineMarkerOptions.Kind = MarkerKind.Diamond;
                    pLView1.LineStyle.DashStyle = DashStyle.Solid;

                    LineSeriesView pLView2 = (LineSeriesView)(Index.View);
                    pLView2.LineMarkerOptions.Kind = MarkerKind.Triangle;
                    pLView2.LineStyle.DashStyle = DashStyle.Solid;

                    var diagram = ((XYDiagram)MyChart.Diagram);
                    diagram.EnableAxisXZooming = true;
                    diagram.EnableAxisXScrolling = true;
                    diagram.ScrollingOptions.UseTouchDevice = false;
                    diagram.ScrollingOptions.UseKeyboard = false;
                   diagram.ScrollingOptions.UseMouse = false;
                    diagram.ScrollingOptions.UseScrollBars = true;

                    // Ranges are set by hand below, so automatic ranging is turned off on both
                    // primary axes.
                    diagram.AxisX.Range.Auto = false;
                    diagram.AxisY.Range.Auto = false;

                    // These two are the indexes of the first and last stock points in the initial
                    // X window. With more than 10 points in either series the window is points 0
                    // to 2, and the rest is reached through the scroll bars.
                    int firstPointIndex = 0;
                    int lastPointIndex = 0;
                    if (Stock.Points.Count > 10 || Index.Points.Count > 10)
                    { lastPointIndex = 2; }
                    else if (Stock.Points.Count > Index.Points.Count)
                    { lastPointIndex = Stock.Points.Count - 1; }
                    else
                    { lastPointIndex = Index.Points.Count - 1; }
                   
                    // The window always uses stock points, clamped to the last stock point. With 8
                    // stock and 9 index points, lastPointIndex is 8 and Math.Min(8, 7) gives 7,
                    // which shows every stock point.
                    diagram.AxisX.Range.SetMinMaxValues(Stock.Points[firstPointIndex].Argument, Stock.Points[Math.Min(lastPointIndex, Stock.Points.Count - 1)].Argument);
                   
                    // Each Y range is padded by 5 units on each side, so 118.2 to 121.0 becomes
                    // 113.2 to 126.0. The range is left unset when the min or max ended at 0.
                    if (dMin1 != 0 && dMax1 != 0)
                    { diagram.AxisY.Range.SetMinMaxValues(dMin1 - 5, dMax1 + 5); }
                    if (dMin2 != 0 && dMax2 != 0) 
                    { diagram.SecondaryAxesY[0].Range.SetMinMaxValues(dMin2 - 5, dMax2 + 5); }

                     diagram.AxisX.GridLines.Visible = true;

                    diagram.AxisY.Title.Text = strSeriesName1;
                    diagram.AxisY.Title.Visible = true;

                    myAxisY.Title.Text = strSeriesName2;
                    myAxisY.Title.Visible = true;
                    myAxisY.Title.TextColor = System.Drawing.Color.Orange;
                    myAxisY.Label.TextColor = System.Drawing.Color.Orange;

                    MyChart.Legend.Visible = true;
                    Log4FenbeNor.LogInformation(String.Format("PopulateChart: Chart drawn for: {0} and {1}", strSeriesName1, strSeriesName2));
                }
                catch (Exception Ex)
                { Log4FenbeNor.LogError("BuildChart: " + Ex.Message + Ex.StackTrace); }
            }
            else
            {
                // One or both series have fewer than two points. The error is reported with code
                // 1001, and the host is closed the same way CloseChart does it.
                Log4FenbeNor.LogError(String.Format("PopulateChart: Chart requires atleast 2-points to draw; received={0} and {1}", _StockBindingList.Count, _IndexBindingList.Count));
                Commons.GetBinaryErrDesc(this, 1001, "Response: Stock Vs Index", "");

                if (Parent is Form)
                {
                    if (IsHandleCreated)
                    {
                        if (Parent.InvokeRequired)
                        {
                            Parent.Invoke(new MethodInvoker(() => (Parent as Form).Close()));
                        }
                        else
                        {
                            (Parent as Form).Close();
                        }
                    }
                }
                else if (Parent.Parent is DockPanel && IsHandleCreated)
                {
                    if (Parent.Parent.InvokeRequired)
                    {
                        Parent.Parent.Invoke(new MethodInvoker(() => (Parent.Parent as DockPanel).Close()));
                    }
                    else
                    {
                        (Parent.Parent as DockPanel).Close();
                    }
                }
                Log4FenbeNor.LogInformation("Closing..." + this.GetType().ToString());
            }
        }

        /// <summary>
        /// Hit-tests the cursor. Over a point it shows the time and values in a tooltip and in the
        /// last status-bar field; otherwise it hides the tooltip.
        /// </summary>
        void MyChart_MouseMove(object sender, MouseEventArgs e)
        {
            ChartHitInfo hitInfo = MyChart.CalcHitInfo(e.X, e.Y);
            SeriesPoint m_SeriesPoint = hitInfo.SeriesPoint;
            String strDispVal = "";

            if (m_SeriesPoint != null)
            {
                String strArgument = "Time: " + m_SeriesPoint.Argument.ToString();
                // The format "#,#.00" turns 1234.5 into "1,234.50" and 0.5 into ".50".
                String strSeriesValue = "Value(s): " + string.Format("{0:#,#.00}", (Double)m_SeriesPoint.Values[0]);

                // Any further values the point carries are appended after the first, separated by
                // commas.
                if (m_SeriesPoint.Values.Length > 1)
                {
                    for (int j = 1; j < m_SeriesPoint.Values.Length; j++)
                    {
                        strSeriesValue += ", " + string.Format("{0:#,#.00}", (Double)m_SeriesPoint.Values[j]);
                    }
                }
                MyToolTipController.ShowHint(strArgument + "\n" + strSeriesValue, "SeriesPoint Data");

                strDispVal = string.Format("Series {0}, {1}", strArgument, strSeriesValue);
                // The literal "NULL" is passed for the first three status-bar fields.
                Commons.UpdateStatusbar("NULL", "NULL", "NULL", strDispVal);
            }
            else
            {
                MyToolTipController.HideHint();
            }
        }
        #endregion
        
        #region "Cross-Thread Methods"
        private delegate void DoEnableControls(bool blnEnable);
        /// <summary>
        /// Called with false after each successful send and with true when a chain ends or a send
        /// fails. It marshals itself to the UI thread, does nothing without a handle, and only logs
        /// exceptions.
        /// </summary>
        private void EnableControls(bool blnEnable)
        {
            try
            {
                if (IsHandleCreated)
                {
                    if (this.InvokeRequired)
                    {
                        base.Invoke(new DoEnableControls(EnableControls), blnEnable);
                        return;
                    }

                    btnRefreshUpdate.Enabled = blnEnable;
                    MyChart.Enabled = blnEnable;
                }
            }
            catch (Exception ex)
            { Log4FenbeNor.LogError(ex.ToString()); }
        }
        #endregion
        
        #region "Keep_AS_2_HERE..."
        #region " IPersistentWidget Members (to save State of this Window) "

        #region "Record Class"
        /// <summary>
        /// An immutable pair of timestamp and price after division by _hostFactor; one instance is
        /// created per parsed reply row.
        /// </summary>
        public class Record
        {
            private DateTime _Date;
            private double _Value;

            public Record(DateTime Date, double Value)
            {
                _Date = Date;
                _Value = Value;
            }
            public DateTime Date { get { return _Date; } }

            public double Value { get { return _Value; } }
        }

        #endregion

        #region " IPersistentWidget Members "

        public string WorkspaceName
        {
            get;
            set;
        }

        public void InitializeControl()
        {

        }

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

        public string SaveInternalLayout(params object[] Values)
        {
            return null;
        }

	    /// <summary>
	    /// Stores no layout. When WorkspaceName is set, it asks the charter to remove the entry
	    /// named by the grandparent's caption. Any exception, including one from a null charter, is
	    /// only logged, and null is returned in every case.
	    /// </summary>
	    public string SaveInternalLayout()
        {
            if (WorkspaceName != null)
            {
                try
                { 
                   _StockVsIndexCharter.RemoveOpenForm(this.Parent.Parent.Text); }
                catch (Exception Ex)
                {
                   Log4FenbeNor.LogError(String.Format("StockVsIndex >> SaveInternalLayout! {0}", Ex.Message));
                }
            }
            return null;
        }

        public bool ShowGridLayoutContextMenu
        {
            get { return false; }
        }

        public string WidgetClassName
        {
            // A fixed identifier for this widget type.
            get { return "MTAS_STOCK_VS_INDEX"; }
        }

        public string WidgetClassUSymbol
        {
            get
            {
                return null;
            }
        }

        private string _uiMode;
        public string UIMode
        {
            get { return _uiMode; }
            set { _uiMode = value; }
        }

        private string _syncLink;
        public string SyncLink
        {
            get { return _syncLink; }
            set { _syncLink = value; }
        }

        #endregion
        #endregion

        #region " Dispose... "
        /// <summary>
        /// Pumps pending window messages and waits 10 ms before disposing the designer components.
        /// The Disposed handler, which resets the shared request state, runs during base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(10);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region "DW_EXCEL_COM_BEGIN..."
        #region " Windows Form Designer generated code "

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockVsIndex));
            btnRefreshUpdate = new DevExpress.XtraEditors.SimpleButton();
            SuspendLayout();
            // 
            // btnRefreshUpdate
            // 
            btnRefreshUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshUpdate.Image")));
            btnRefreshUpdate.Location = new System.Drawing.Point(13, 12);
            btnRefreshUpdate.Name = "btnRefreshUpdate";
            btnRefreshUpdate.Size = new System.Drawing.Size(24, 20);
            btnRefreshUpdate.TabIndex = 47;
            btnRefreshUpdate.Text = "Refresh";
            // 
            // StockVsIndex
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(btnRefreshUpdate);
            Name = "StockVsIndex";
            Load += new System.EventHandler(StockVsIndex_Load);
            Resize += new System.EventHandler(StockVsIndex_Resize);
            ResumeLayout(false);

        }

        #endregion
        #endregion
        #endregion
    }
}
