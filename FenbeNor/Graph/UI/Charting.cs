/*
 * Builds stock chart controls and fills them with daily, weekly or monthly price bars. A chart is
 * either a new child form or a panel, and each is registered with a per-workspace registry that
 * caps how many charts may exist. Bars come first from a local Firebird database: LoadDataBaseFile
 * fills the static Data list and records in the static _srp which date range is still missing.
 * LoadChartData then draws those bars and calls InitServerRequest, which asks the server for that
 * range. DllResponse parses the asynchronous reply back into Data and appends it through
 * UpdateChartData. Because Data and _srp are shared by every chart, one chart's load must finish
 * before another begins, and Commons.ServerRequest.Complete keeps a second server request from
 * starting while one is pending.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.IO;

using FenbeNor.DataLayer;
using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using FenbeNor.Graph.Utilities;

using Log4FenbeNor = FenbeNor.Utilities.Log4FenbeNor;
using RequestHandler = FenbeNor.DataLayer.RequestHandler;
using ProgressPanel = DevExpress.XtraWaitForm.ProgressPanel;
using System.Web;

namespace FenbeNor.Graph.UI
{
    using CacheManager = FenbeNor.CacheManager.CacheManager;

    /// <summary>
    /// Holds only the nested MakeChart and IsForm helpers and the PriceLine enum; it has no members
    /// of its own.
    /// </summary>
    public class Charting
    {
        /// <summary>
        /// MakeChart class
        /// </summary>
        public static class MakeChart
        {
            /// <summary>
            /// Snapshot of the last database load that the server-request methods and DllResponse
            /// read to decide on, build and answer a request. It is kept only in the static _srp,
            /// so each field write changes that single shared copy.
            /// </summary>
            struct sRequestParams
            {
                /// <summary>
                /// Chart the pending request belongs to; DllResponse draws the reply on it, and
                /// while it is null the request methods log an error and send nothing.
                /// </summary>
                public AxSTOCKCHARTXLib.AxStockChartX AxChart;
                /// <summary>
                /// Volume display type: Preferences.GetVolumeDisplayTypeNumber turns it into the
                /// column holding volume, and its lower-case form names the volume series.
                /// </summary>
                public string VolDispType;
                public DateTime StartDate;
                public DateTime EndDate;
                /// <summary>
                /// Days still missing after the database rows: the range the database reports minus
                /// the rows it returned. For example, 100 days with 60 rows gives 40.
                /// </summary>
                public long RequestedDays;
                /// <summary>
                /// Rows the database returned; 0 selects the "full" request path, any other count
                /// the "partial" one.
                /// </summary>
                public int FetchedDataCount;
                /// <summary>
                /// EndDate plus RequestedDays; when the two are equal (RequestedDays of 0),
                /// InitServerRequest sends nothing.
                /// </summary>
                public DateTime RequestedDate;
                /// <summary>
                /// Sent to the server as startDate.
                /// </summary>
                public string HostFromDate; // yyyyMMdd
                /// <summary>
                /// Sent to the server as lastDate.
                /// </summary>
                public string HostToDate;   // yyyyMMdd

                /// <summary>
                /// Returns every field to its empty value, with the dates at the current time; with
                /// AxChart null, the request methods then refuse to send.
                /// </summary>
                public void reset()
                {
                    AxChart = null;
                    VolDispType = null;
                    StartDate = DateTime.Now;
                    EndDate = DateTime.Now;
                    RequestedDays = 0;
                    FetchedDataCount = 0;
                    RequestedDate = DateTime.Now;
                    HostFromDate = null;
                    HostToDate = null;
                }
            }

            /// <summary>
            /// Set by UpdateChartData to one more than the number of bars it just appended.
            /// </summary>
            private static int currentBar = 0;
            /// <summary>
            /// Shared buffer of boxed BarData values. LoadDataBaseFile and DllResponse each clear
            /// it before filling it, and UpdateChartData reads it, so it only ever holds the bars
            /// of the latest load or reply.
            /// </summary>
            private static ArrayList Data = new ArrayList();
            /// <summary>
            /// Created anew by StartServerRequest, shown by RequestDataBaseFile, and hidden by
            /// DllResponse or by the send-failure branch.
            /// </summary>
            private static ProgressPanel MyProgressPanel = null;
            /// <summary>
            /// One bar. jDate is the chart's Julian date from GetJDate, and Volume is kept in
            /// thousands and multiplied back by 1000 when it is appended.
            /// </summary>
            struct BarData
            {
                public double jDate;
                public double OpenPrice;
                public double HighPrice;
                public double LowPrice;
                public double ClosePrice;
                public double Volume;
            }

            // Used to avoid multiple Historical Data requests.
            const double _hostFactor = 1.0;
            /// <summary>
            /// The single request-params value shared by all charts: LoadDataBaseFile writes it,
            /// and InitServerRequest, StartServerRequest and DllResponse read it.
            /// </summary>
            private static sRequestParams _srp;

            /// <summary>
            /// Opens a child form of ParentForm whose chart takes the workspace's next chart name
            /// and the tag strText. The chart is registered under that name, made the bearer and
            /// shown. Returns the chart control, or null after a message box when the chart limit
            /// is reached or any step throws.
            /// </summary>
            public static AxSTOCKCHARTXLib.AxStockChartX MakeNewChartForm(Form ParentForm, string strText, string WsKey)
            {
                // The workspace named by WsKey owns the chart count, the name sequence and the
                // registry used below.
                WsCharting.Charter ws = WsCharting.GetWS(WsKey);

                AxSTOCKCHARTXLib.AxStockChartX AxChart = null;
                // The limit counts charts already registered: with a maximum of 10 and 10 charts
                // open, no form is created and null is returned.
                if ((ws.GetChartCount()) >= Preferences.Metrics.MaximumCharts)
                {
                    CacheManager.CustomMessageBox.Show(CacheManager.UIManagerForm, "Maximum allowed (" + Preferences.Metrics.MaximumCharts.ToString() + ") Charts has been reached!", "Historical Chart", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    AxChart = null;
                }
                else
                {
                    try
                    {
                        frmGraphForm formGraphChart = new frmGraphForm();
                        formGraphChart.WsKey = WsKey;
                        formGraphChart.MdiParent = ParentForm;

                        // Form and chart carry the same name and tag, so the registry key passed
                        // to AddChart and the name passed to SetChartBearer refer to the same
                        // chart.
                        formGraphChart.Name = ws.GetChartName();
                        formGraphChart.Tag = strText;
                        formGraphChart.AxGraphChart.Name = formGraphChart.Name;
                        formGraphChart.AxGraphChart.Tag = formGraphChart.Tag;
                        ws.AddChart(formGraphChart.AxGraphChart.Name.ToString(), formGraphChart.AxGraphChart);
                        ws.SetChartBearer(formGraphChart.Name);
                        AxChart = formGraphChart.AxGraphChart;
                        formGraphChart.Show();
                    }
                    catch (Exception Ex)
                    {
                        // Message and stack trace are logged before the user sees only the
                        // message.
                        Log4FenbeNor.LogError(string.Format("MakeNewChartForm! {0}", Ex.Message + Ex.StackTrace));
                        CacheManager.CustomMessageBox.Show(CacheManager.UIManagerForm, Ex.Message, "MakeNewChartForm", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        AxChart = null;
                    }
                }
                return AxChart;
            }

            /// <summary>
            /// Same as MakeNewChartForm, but names, tags and registers the chart inside an existing
            /// AxGraph instead of opening a form; returns null at the limit or on any exception.
            /// </summary>
            public static AxSTOCKCHARTXLib.AxStockChartX MakeNewChartPanel(AxGraph axGraph, string strText, string WsKey)
            {
                WsCharting.Charter ws = WsCharting.GetWS(WsKey);

                AxSTOCKCHARTXLib.AxStockChartX AxChart = null;
                if ((ws.GetChartCount()) >= Preferences.Metrics.MaximumCharts)
                {
                    CacheManager.CustomMessageBox.Show(CacheManager.UIManagerForm, "Maximum allowed (" + Preferences.Metrics.MaximumCharts.ToString() + ") Charts has been reached!", "Historical Chart", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    AxChart = null;
                }
                else
                {
                    try
                    {
                        // The AxGraph and its inner chart share one name so the registry key and
                        // the bearer name match.
                        axGraph.Name = ws.GetChartName();
                        axGraph.Tag = strText;
                        axGraph.AxChart.Name = axGraph.Name;
                        axGraph.AxChart.Tag = axGraph.Tag;
                        ws.AddChart(axGraph.AxChart.Name.ToString(), axGraph.AxChart);
                        ws.SetChartBearer(axGraph.Name);
                        AxChart = axGraph.AxChart;
                    }
                    catch (Exception Ex)
                    {
                        Log4FenbeNor.LogError(string.Format("MakeNewChartPanel! {0}", Ex.Message + Ex.StackTrace));
                        CacheManager.CustomMessageBox.Show(CacheManager.UIManagerForm, Ex.Message, "MakeNewChartPanel", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        AxChart = null;
                    }
                }
                return AxChart;
            }

            public static bool MakeNewChartTab(TabControl MyTabControl, string strText)
            {
                bool bRetVal = false;
                return bRetVal;
            }

            /// <summary>
            /// Reads bars from Firebird, and each record is a comma-separated string: [0] date, [1]
            /// close, [2] open, [3] high, [4] low, plus a volume column picked by strVolDispType.
            /// The bars go into Data and the still-missing range into _srp. Returns false only when
            /// something throws, after a message box; an empty result still returns true. Only the
            /// paths that do not throw set the chart's volume suffix and colours.
            /// </summary>
            public static bool LoadDataBaseFile(AxSTOCKCHARTXLib.AxStockChartX AxChart, int iProduct, string sUniqueSymbol,
                int iPeriodicity, long lRange, char cRangeType, string sDate, string sExchnge, string strVolDispType, string sExchprod)
            {
                string[] temp;
                // Filled by reference by GetChartData with the range in days; after the loop it is
                // reduced by the rows returned to give RequestedDays.
                long daysCount = 0;

                // Clearing first means Data ends up holding only this load's bars, and none at all
                // when the query returns nothing.
                Data.Clear();
                BarData bd;

                try
                {
                    FirebirdDbAccess firebirdDbAccess = new FirebirdDbAccess(iProduct);
                    ArrayList databaseRecords = firebirdDbAccess.GetChartData(iProduct, sUniqueSymbol, iPeriodicity, lRange, cRangeType, sDate, sExchnge, sExchprod, ref daysCount);

                    Log4FenbeNor.LogInformation(string.Format("LoadDataBaseFile: BEGIN >> FetchData"));
                    Log4FenbeNor.LogInformation(string.Format("...sent: Product={0}, UniqueSymbol={1}, Periodicity={2}, Range={3}, RangeType={4}, Date={5}, Exchnge={6}, Exchprod={7}",
                                                            iProduct, sUniqueSymbol, iPeriodicity, lRange, cRangeType, sDate, sExchnge, sExchprod));

                    // With rows, the range still missing follows the last bar; without rows, the
                    // whole range ending on the system date is requested.
                    if (databaseRecords != null && databaseRecords.Count > 0)
                    {
                        for (int i = 0; i < databaseRecords.Count; i++)
                        {
                            temp = databaseRecords[i].ToString().Split(',');
                            // GetJDate returns -1 for a date it cannot parse, and such a bar is
                            // still added with jDate -1.
                            bd.jDate = GetJDate(temp[0], AxChart);
                            bd.OpenPrice = Double.Parse(temp[2]);
                            bd.HighPrice = Double.Parse(temp[3]);
                            bd.LowPrice = Double.Parse(temp[4]);
                            // Close comes from column 1, ahead of the other prices, unlike the
                            // server rows in DllResponse, where close is column 4.
                            bd.ClosePrice = Double.Parse(temp[1]);
                            // Volume is stored in thousands and UpdateChartData multiplies it by
                            // 1000 again: 25000 becomes 25 here and is appended as 25000.
                            bd.Volume = Double.Parse(temp[Preferences.GetVolumeDisplayTypeNumber(strVolDispType)]) / 1000;
                            Data.Add(bd);
                            // Quick-and-Dirty validation
                            if (Preferences.StartUp.WriteLog)
                            {
                                Log4FenbeNor.LogInformation(
                                    string.Format("row[{7:0###}] jDate={0} {1}, OpenPrice={2}, HighPrice={3}, LowPrice={4}, ClosePrice={5}, Volume={6}",
                                    bd.jDate, temp[0], bd.OpenPrice, bd.HighPrice, bd.LowPrice, bd.ClosePrice, bd.Volume, i));
                            }


                            // These three fields get the same values on every row; they are set
                            // inside the loop so _srp is complete by the time the last row is
                            // handled.
                            _srp.AxChart = AxChart;
                            _srp.VolDispType = strVolDispType;
                            _srp.FetchedDataCount = databaseRecords.Count;
                            // Rows are assumed to be in ascending date order, so row 0 is the
                            // earliest bar and the last row is the latest. With a single row, that
                            // row sets both StartDate and EndDate.
                            if (i == 0)
                            {
                                _srp.StartDate = DateTime.Parse(temp[0]);
                            }
                            {
                                // Runs once, on the last row, which becomes EndDate. With 100
                                // reported days and 60 rows, RequestedDays is 40, and
                                // RequestedDate is EndDate plus 40 days.
                                if (i == (databaseRecords.Count - 1))
                                {
                                    daysCount = daysCount - _srp.FetchedDataCount;
                                    _srp.EndDate = DateTime.Parse(temp[0]);

                                    _srp.RequestedDays = daysCount;
                                    _srp.RequestedDate = _srp.EndDate.AddDays(_srp.RequestedDays);

                                    // Splitting the culture-formatted text at the first space and
                                    // parsing its first part back keeps only the date, dropping
                                    // the time of day; both steps use the current culture.
                                    string[] strDaysArr = _srp.EndDate.ToString().Split(' ');
                                    string[] strReqDaysArr = _srp.RequestedDate.ToString().Split(' ');

                                    DateTime myEndDate = DateTime.Parse(strDaysArr[0].ToString());
                                    // _hostFactor adds one day, so the server is asked for the
                                    // days from the day after the last stored bar up to
                                    // RequestedDate.
                                    _srp.HostFromDate = myEndDate.AddDays(_hostFactor).ToString("yyyyMMdd");
                                    _srp.HostToDate = DateTime.Parse(strReqDaysArr[0].ToString()).ToString("yyyyMMdd");
                                }
                            }
                        }
                        Log4FenbeNor.LogInformation(string.Format("LoadDataBaseFile: END of {0} records << FetchData", databaseRecords.Count));
                    }
                    else
                    {
                        // Shown in the log below when the chart has no tag to read a symbol from.
                        string sUniqueSymbol1 = "NONE";

                        // While a server request is pending, _srp keeps the previous load's
                        // values, so the next InitServerRequest still refers to that earlier chart
                        // and range.
                        if (Commons.ServerRequest.Complete)
                        {
                            _srp.AxChart = AxChart;
                            _srp.VolDispType = strVolDispType;
                            _srp.FetchedDataCount = 0;
                            // SystemDate holds a yyyyMMdd number; when it is 0 or less, the
                            // current time is used as the end of the range instead.
                            if (CacheManager.ApplicationCache.SystemDate > 0)
                                _srp.StartDate = DateTime.ParseExact(CacheManager.ApplicationCache.SystemDate.ToString(), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                            else
                                _srp.StartDate = DateTime.Now;
                            _srp.EndDate = _srp.StartDate;
                            // GetDaysRange turns the range and range type into days; subtracting
                            // FetchedDataCount, which is 0 here, leaves that count unchanged.
                            _srp.RequestedDays = firebirdDbAccess.GetDaysRange(lRange, cRangeType);
                            _srp.RequestedDays = _srp.RequestedDays - _srp.FetchedDataCount;
                            _srp.RequestedDate = _srp.EndDate.AddDays(_srp.RequestedDays);

                            string[] strDaysArr = _srp.EndDate.ToString().Split(' ');
                            string[] strReqDaysArr = _srp.RequestedDate.ToString().Split(' ');

                            DateTime myEndDate = DateTime.Parse(strDaysArr[0].ToString());
                            // The full request runs backwards from EndDate: with 30 days,
                            // HostFromDate is 30 days before EndDate and HostToDate is EndDate
                            // itself. RequestedDate becomes EndDate plus 30, so InitServerRequest
                            // sends the request.
                            _srp.HostFromDate = myEndDate.AddDays(-1L * _srp.RequestedDays).ToString("yyyyMMdd");
                            _srp.HostToDate = DateTime.Parse(strDaysArr[0].ToString()).ToString("yyyyMMdd");

                            // Try extract and display Symbol name on Chart
                            if (_srp.AxChart.Tag != null)
                            {
                                // Tag fields are separated by '|', and field 7 is the symbol that
                                // RequestDataBaseFile also sends. A tag with fewer than eight
                                // fields throws here and ends in the catch, which returns false.
                                String[] sa = _srp.AxChart.Tag.ToString().Split(new Char[] { '|' });
                                sUniqueSymbol1 = sa[7];
                            }
                        }
                        else
                        {
                            Log4FenbeNor.LogInformation("RequestParams UnChanged! " + Commons.ServerRequest.Info + " request is in Progress...");
                        }

                        Log4FenbeNor.LogInformation(string.Format("No D/B records found for symbol={0}. Either Recordset/Table/DataBase is Empty/Absent!", sUniqueSymbol1));
                    }
                }
                catch (System.Exception e)
                {
                    Log4FenbeNor.LogError("Exception in Load Data Base File: " + e.Message + e.StackTrace);
                    CacheManager.CustomMessageBox.Show(CacheManager.UIManagerForm, e.Message, "Load DataBase File", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                // Set Lots of Chart layout values
                AxChart.VolumePostfixLetter = "K";
                // Colours come from Preferences on each successful load, so a reload picks up
                // changed preferences.
                AxChart.ChartForeColor = Preferences.Colors.ForeColor;
                AxChart.ChartBackColor = Preferences.Colors.BackColor;
                AxChart.Gridcolor = Preferences.Colors.GridColor;
                return true;
            }

            /// <summary>
            /// Parses szDate with the current culture and returns -1 if that fails. An hour of 0 is
            /// passed as 12, so a date-only value at 00:30 becomes 12:30. The chart's ToJulianDate
            /// converts the result, and the number is turned into a double by formatting it and
            /// parsing it back.
            /// </summary>
            public static double GetJDate(string szDate, AxSTOCKCHARTXLib.AxStockChartX AxChart)
            {
                int iHour, iMinute, iSecond;

                iHour = 0;
                iMinute = 0;
                iSecond = 0;


                DateTime objDateTime;
                try
                {
                    objDateTime = DateTime.Parse(szDate);
                }
                catch
                {
                    return -1;
                }

                iHour = objDateTime.Hour;
                iMinute = objDateTime.Minute;
                iSecond = objDateTime.Second;
                if (iHour == 0)
                    iHour = 12;

                // Formatting and parsing both use the current culture, so the number comes back
                // unchanged.
                szDate = AxChart.ToJulianDate(objDateTime.Year, objDateTime.Month, objDateTime.Day, iHour, iMinute, iSecond).ToString();

                return Double.Parse(szDate);
            }

            /// <summary>
            /// Opens a child form and loads a saved chart file into it, taking the form's tag from
            /// the file's trailing marker. Returns false after a message box when the chart limit
            /// is reached or any step throws, and true otherwise.
            /// </summary>
            public static bool MakeNewChartFormFromFile(Form ParentForm, string strFileName, string WsKey)
            {
                WsCharting.Charter ws = WsCharting.GetWS(WsKey);

                if ((ws.GetChartCount()) >= Preferences.Metrics.MaximumCharts)
                {
                    CacheManager.CustomMessageBox.Show(CacheManager.UIManagerForm, "Maximum allowed Charts has been reached!", "Make Chart", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                else
                {
                    try
                    {
                        frmGraphForm formGraphChart = new frmGraphForm();
                        formGraphChart.WsKey = WsKey;
                        formGraphChart.MdiParent = ParentForm;

                        formGraphChart.Name = ws.GetChartName();
                        formGraphChart.Tag = ExtractTagFromFile(strFileName);
                        formGraphChart.AxGraphChart.Name = formGraphChart.Name;
                        formGraphChart.AxGraphChart.Tag = formGraphChart.Tag;
                        // ExtractTagFromFile returns the file name itself when the file has no
                        // valid tag. In that case the registry entry is added with a null chart
                        // control, but the name is still made the bearer.
                        if (formGraphChart.AxGraphChart.Tag.ToString() != strFileName)
                        {
                            ws.AddChart(formGraphChart.AxGraphChart.Name.ToString(), formGraphChart.AxGraphChart);
                            ws.SetChartBearer(formGraphChart.Name);
                        }
                        else
                        {
                            ws.AddChart(formGraphChart.AxGraphChart.Name.ToString(), null);
                            ws.SetChartBearer(formGraphChart.Name);
                        }
                        formGraphChart.Show();
                        // The file is loaded only after the form is shown.
                        formGraphChart.AxGraphChart.LoadFile(strFileName);

                        // We keep file contents unchanged. Better when merging MTAS charts from various MTAS Servers
                        if (formGraphChart.AxGraphChart.Tag.ToString() == strFileName)
                        {
                            // Only untagged files get this caption, built from the symbol stored
                            // in the loaded file.
                            formGraphChart.Text = "File: " + formGraphChart.AxGraphChart.Symbol;
                        }
                    }
                    catch (Exception Ex)
                    {
                        Log4FenbeNor.LogError(string.Format("MakeNewChartFormFromFile! {0}", Ex.Message + Ex.StackTrace));
                        CacheManager.CustomMessageBox.Show(CacheManager.UIManagerForm, Ex.Message, "MakeNewChartFormFromFile", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }
                return true;
            }

            /// <summary>
            /// Panel counterpart of MakeNewChartFormFromFile: names and tags the chart inside
            /// axGraph, registers it (with a null control when the file has no tag), loads the file
            /// and sets the caption for untagged files. Returns false at the limit or on any
            /// exception.
            /// </summary>
            public static bool MakeNewChartPanelFromFile(AxGraph axGraph, string strFileName, string WsKey)
            {
                WsCharting.Charter ws = WsCharting.GetWS(WsKey);

                if ((ws.GetChartCount()) >= Preferences.Metrics.MaximumCharts)
                {
                    CacheManager.CustomMessageBox.Show(CacheManager.UIManagerForm, "Maximum allowed Charts has been reached!", "Make Chart", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                else
                {
                    try
                    {
                        axGraph.Name = ws.GetChartName();
                        axGraph.Tag = ExtractTagFromFile(strFileName);
                        axGraph.AxChart.Name = axGraph.Name;
                        axGraph.AxChart.Tag = axGraph.Tag;
                        if (axGraph.AxChart.Tag.ToString() != strFileName)
                        {
                            ws.AddChart(axGraph.AxChart.Name.ToString(), axGraph.AxChart);
                            ws.SetChartBearer(axGraph.Name);
                        }
                        else
                        {
                            ws.AddChart(axGraph.AxChart.Name.ToString(), null);
                            ws.SetChartBearer(axGraph.Name);
                        }
                        axGraph.AxChart.LoadFile(strFileName);

                        // We keep file contents unchanged. Better when merging MTAS charts from various MTAS Servers
                        if (axGraph.AxChart.Tag.ToString() == strFileName)
                        {
                            axGraph.Text = "File: " + axGraph.AxChart.Symbol;
                        }
                    }
                    catch (Exception Ex)
                    {
                        Log4FenbeNor.LogError(string.Format("MakeNewChartPanelFromFile! {0}", Ex.Message + Ex.StackTrace));
                        CacheManager.CustomMessageBox.Show(CacheManager.UIManagerForm, Ex.Message, "MakeNewChartPanelFromFile", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }
                return true;
            }

            /// <summary>
            /// Sets LastVisibleRecord to the chart width divided by half of VisibleRecordsMax, plus
            /// VisibleRecordsMin, but never below VisibleRecordsMin. For example, a width of 800
            /// with a maximum of 200 and a minimum of 20 gives 800 / 100 + 20 = 28.
            /// </summary>
            public static void AccommodateChart(AxSTOCKCHARTXLib.AxStockChartX AxChart)
            {
                int maxVisibleRecords = Preferences.Metrics.VisibleRecordsMax;
                int minVisibleRecords = Preferences.Metrics.VisibleRecordsMin;
                int param = 0;
                try
                {
                    // Integer division on both sides: a VisibleRecordsMax of 0 or 1 makes the
                    // divisor 0, and the catch then uses VisibleRecordsMax.
                    param = AxChart.ClientSize.Width / (maxVisibleRecords/2);
                    param = param + minVisibleRecords;
                    if (param < minVisibleRecords)
                    {
                        param = minVisibleRecords;
                    }
                }
                catch
                {
                    param = maxVisibleRecords;
                }
                AxChart.LastVisibleRecord = param;
            }

            /// <summary>
            /// Extract Chart Tag attached at end of File
            /// </summary>
            /// <param name="strFileName"></param>
            /// <returns></returns>
            public static string ExtractTagFromFile(string strFileName)
            {
                FileStream getFS = null;
                StreamReader getSR = null;
                string strTag = strFileName;
                if (File.Exists(strFileName))
                {
                    try
                    {
                        getFS = new FileStream(strFileName, FileMode.Open);
                        getSR = new StreamReader(getFS);
                        string strFileText = getSR.ReadToEnd();
                        if (strFileText.Contains("#MTAS#"))
                        {
                            int markerIndex = strFileText.IndexOf("#MTAS#");
                            // A tag that itself contains '#' is cut at that character, because the
                            // split treats it as a separator.
                            string[] strArr = strFileText.Substring(markerIndex).Split('#');
                            // ##MTAS#FenbeNor#MTAS#
                            //      0    1    2
                            if (strArr.Length >= 5) // A valid Tag Found
                                strTag = strArr[2];
                        }
                    }
                    catch (System.Exception e)
                    {
                        // Failure to read is treated as "no tag": the streams are closed and the
                        // file name is returned.
                        Log4FenbeNor.LogError(string.Format("ExtractTagFromFile! {0}", e.Message + e.StackTrace));
                        if (getSR != null)
                            getSR.Dispose();
                        if (getFS != null)
                            getFS.Dispose();
                        return strFileName;
                    }
                    finally
                    {
                        if (getSR != null)
                            getSR.Dispose();
                        if (getFS != null)
                            getFS.Dispose();
                    }
                }
                return strTag;
            }

            /// <summary>
            /// Attach Chart Tag to end of File
            /// </summary>
            /// <param name="strFileName"></param>
            /// <param name="strTag"></param>
            /// <returns></returns>
            public static bool AttachTagToFile(string strFileName, string strTag)
            {
                FileStream putFS = null;
                StreamWriter putSR = null;
                if (File.Exists(strFileName))
                {
                    try
                    {
                        putFS = new FileStream(strFileName, FileMode.Append);
                        putSR = new StreamWriter(putFS);
                        // The written line is flushed to the file when the writer is disposed in
                        // the finally block.
                        putSR.WriteLine("#MTAS#" + strTag + "#MTAS#");
                    }
                    catch (System.Exception e)
                    {
                        Log4FenbeNor.LogError(string.Format("AttachTagToFile! {0}", e.Message + e.StackTrace));
                        if (putSR != null)
                            putSR.Dispose();
                        if (putFS != null)
                            putFS.Dispose();
                        return false;
                    }
                    finally
                    {
                        if (putSR != null)
                            putSR.Dispose();
                        if (putFS != null)
                            putFS.Dispose();
                    }
                }
                return true;
            }

            /// <summary>
            /// Check if detailed data needs to be requested from Host.
            /// </summary>
            private static bool prevInitServerRequest()
            {
                bool bRetVal = false;

                if (_srp.AxChart != null)
                {
                    // Recomputed from EndDate and RequestedDays rather than read from
                    // _srp.RequestedDate.
                    DateTime RequestedDate = _srp.EndDate.AddDays(_srp.RequestedDays);
                    string strHostFromDate = null;
                    string strHostToDate = null;

                    string[] strDaysArr = _srp.EndDate.ToString().Split(' ');
                    string[] strReqDaysArr = RequestedDate.ToString().Split(' ');

                    // Partial: from the day after EndDate to RequestedDate. Full: from
                    // RequestedDays before EndDate up to EndDate. These are the same ranges
                    // LoadDataBaseFile stores.
                    if (_srp.FetchedDataCount > 0)
                    {
                        DateTime myEndDate = DateTime.Parse(strDaysArr[0].ToString());
                        myEndDate = myEndDate.AddDays(_hostFactor);
                        strHostFromDate = myEndDate.ToString("yyyyMMdd");
                        DateTime myReqDate = DateTime.Parse(strReqDaysArr[0].ToString());
                        strHostToDate = myReqDate.ToString("yyyyMMdd");

                        Log4FenbeNor.LogInformation(string.Format(
                            "InitServerRequest: Partial data Request >> AxChart.Name={0}, StartDate={1}, EndDate={2}, FetchedDataCount={3}, RequestedDays={4}, VolDispType={5}, ObjHostFromDate={6}, ObjHostToDate={7}",
                            _srp.AxChart.Name, _srp.StartDate, _srp.EndDate, _srp.FetchedDataCount, _srp.RequestedDays, _srp.VolDispType, strHostFromDate, strHostToDate));
                    }
                    else
                    {
                        DateTime myEndDate = DateTime.Parse(strDaysArr[0].ToString());
                        myEndDate = myEndDate.AddDays(-1 * _srp.RequestedDays);
                        strHostFromDate = myEndDate.ToString("yyyyMMdd");
                        DateTime myReqDate = DateTime.Parse(strDaysArr[0].ToString());
                        strHostToDate = myReqDate.ToString("yyyyMMdd");

                        Log4FenbeNor.LogInformation(string.Format(
                            "InitServerRequest: Full data Request >> AxChart.Name={0}, StartDate={1}, EndDate={2}, FetchedDataCount={3}, RequestedDays={4}, VolDispType={5}, ObjHostFromDate={6}, ObjHostToDate={7}",
                            _srp.AxChart.Name, _srp.StartDate, _srp.EndDate, _srp.FetchedDataCount, _srp.RequestedDays, _srp.VolDispType, strHostFromDate, strHostToDate));
                    }
                    if (RequestedDate != _srp.EndDate)
                    {
                        {
                            DialogResult _dialogResult = DialogResult.None;
                            // Dialogs are shown through the chart's parent control. Invoke waits
                            // for the delegate to finish, so _dialogResult is already set when it
                            // is tested below.
                            Control ctlTarget = Commons.FindControlParent(_srp.AxChart);

                            if (ctlTarget.InvokeRequired)
                            {
                                ctlTarget.Invoke(new MethodInvoker(delegate
                                {
                                    _dialogResult = CacheManager.CustomMessageBox.Show(ctlTarget, "Requested range of data is not available \nDo You wish to get remaining data if available ?", "Historical Chart:", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                                }));
                            }
                            else
                            {
                                _dialogResult = CacheManager.CustomMessageBox.Show(ctlTarget, "Requested range of data is not available \nDo You wish to get remaining data if available ?", "Historical Chart:", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                            }

                            if (_dialogResult == DialogResult.Yes)
                            {
                                // A pending request blocks a second one: the user is told to retry
                                // later and nothing is sent.
                                if (Commons.ServerRequest.Complete == false)
                                {
                                    Log4FenbeNor.LogInformation(Commons.ServerRequest.Info + " >> A request is in Progress...");
                                    if (ctlTarget.InvokeRequired)
                                    {
                                        ctlTarget.Invoke(new MethodInvoker(delegate
                                        {
                                            CacheManager.CustomMessageBox.Show(ctlTarget, "Please wait! A request is in Progress...\nTry Reload sometime later.", Commons.ServerRequest.Info, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }));
                                    }
                                    else
                                    {
                                        CacheManager.CustomMessageBox.Show(ctlTarget, "Please wait! A request is in Progress...\nTry Reload sometime later.", Commons.ServerRequest.Info, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    return false;
                                }
                                bRetVal = RequestDataBaseFile(_srp.AxChart, strHostFromDate, strHostToDate);
                            }
                        }
                    }
                }
                else
                {
                    Log4FenbeNor.LogInformation("ERROR: _srp.AxChart is NULL");
                }
                return bRetVal;
            }

            /// <summary>
            /// Check if detailed data needs to be requested from Host.
            /// </summary>
            private static bool InitServerRequest()
            {
                bool bRetVal = false;

                if (_srp.AxChart != null)
                {
                    // Equal dates mean RequestedDays is 0, that is, the database already covered
                    // the whole range.
                    if (_srp.RequestedDate != _srp.EndDate)
                    {
                        {
                            // Message boxes are marshalled onto the thread of the chart's parent
                            // control whenever the caller runs on another thread.
                            Control ctlTarget = Commons.FindControlParent(_srp.AxChart);

                            if (Commons.ServerRequest.Complete == false)
                            {
                                Log4FenbeNor.LogInformation(Commons.ServerRequest.Info + " >> A request is in Progress...");
                                if (ctlTarget.InvokeRequired)
                                {
                                    ctlTarget.Invoke(new MethodInvoker(delegate
                                    {
                                        CacheManager.CustomMessageBox.Show(ctlTarget, "Please wait! A request is in Progress...\nTry Reload sometime later.", Commons.ServerRequest.Info, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }));
                                }
                                else
                                {
                                    CacheManager.CustomMessageBox.Show(ctlTarget, "Please wait! A request is in Progress...\nTry Reload sometime later.", Commons.ServerRequest.Info, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            else
                            {
                                StartServerRequest();
                            }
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
                return bRetVal;
            }

            /// <summary>
            /// Start data request from Host.
            /// </summary>
            private static bool StartServerRequest()
            {
                bool bRetVal = false;

                if (_srp.AxChart != null)
                {
                    MyProgressPanel = new ProgressPanel();
                    if (_srp.FetchedDataCount > 0)
                    {
                        Log4FenbeNor.LogInformation(string.Format("InitServerRequest: Partial data Request >> AxChart.Name={0}, StartDate={1}, EndDate={2}, FetchedDataCount={3}, RequestedDays={4}, VolDispType={5}, HostFromDate={6}, HostToDate={7}", _srp.AxChart.Name, _srp.StartDate, _srp.EndDate, _srp.FetchedDataCount, _srp.RequestedDays, _srp.VolDispType, _srp.HostFromDate, _srp.HostToDate));
                    }
                    else
                    {
                        Log4FenbeNor.LogInformation(string.Format("InitServerRequest: Full data Request >> AxChart.Name={0}, StartDate={1}, EndDate={2}, FetchedDataCount={3}, RequestedDays={4}, VolDispType={5}, HostFromDate={6}, HostToDate={7}", _srp.AxChart.Name, _srp.StartDate, _srp.EndDate, _srp.FetchedDataCount, _srp.RequestedDays, _srp.VolDispType, _srp.HostFromDate, _srp.HostToDate));
                    }
                    bRetVal = RequestDataBaseFile(_srp.AxChart, _srp.HostFromDate, _srp.HostToDate);
                }
                else
                {
                    Log4FenbeNor.LogInformation("ERROR: StartServerRequest >> _srp.AxChart is NULL");
                }
                return bRetVal;
            }

            /// <summary>
            /// Start data request from Host.
            /// </summary>
            /// <param name="AxChart">Chart In Focus</param>
            /// <param name="FromDate">From Date</param>
            /// <param name="ToDate">To Date</param>
            private static bool RequestDataBaseFile(AxSTOCKCHARTXLib.AxStockChartX AxChart, string FromDate, string ToDate)
            {
                Commons.DoProgressPanel(AxChart, MyProgressPanel, true, "", "Loading Historical data ...");

                Log4FenbeNor.LogInformation("Start RequestDataBaseFile...");

                bool bRetVal = false;
                // DllResponse is handed over as the callback that receives the reply.
                RequestHandler.ClientCallback func = new RequestHandler.ClientCallback(DllResponse);

                string[] strTmp = AxChart.Tag.ToString().Split('|');
                strTmp[3] = HttpUtility.UrlEncode(strTmp[3]); // "N/S IE" became "N+S+IE"
                string strPeriod = null;
                // Periodicity 1, 2 and 3 map to D, W and M. Any other value leaves strPeriod null,
                // which concatenates as an empty periodType.
                if (strTmp[2].Equals("1"))
                    strPeriod = "D";
                else if (strTmp[2].Equals("2"))
                    strPeriod = "W";
                else if (strTmp[2].Equals("3"))
                    strPeriod = "M";
                // For example, a Tag whose field 2 is "2" sends periodType=W, and the startDate
                // and lastDate values are yyyyMMdd strings.
                string strReq = "reqType=" + "OHLCHIST" +
                                        "&exchange=" + strTmp[5] +
                                        "&product=" + strTmp[11] + 
                                        "&symbol=" + strTmp[7] +
                                        "&periodType=" + strPeriod +
                                        "&intervalCount=" + strTmp[3] +
                                        "&intervalType=" + strTmp[4] +
                                        "&startDate=" + FromDate +
                                        "&lastDate=" + ToDate +
                                        "&deviceType=AW";

                // The request is marked incomplete before it is sent. DllResponse marks it
                // complete again in its finally block, and the failure branch below marks it
                // complete and hides the progress panel.
                Commons.ServerRequest.Complete = false;
                // Info is the caption of the "request is in Progress" boxes shown elsewhere while
                // this request is pending.
                Commons.ServerRequest.Info = "Historical Chart";
                Commons.ServerRequest.Type = "OHLCHIST";
                // Only reports whether the request could be sent; DllResponse receives the data
                // later.
                bRetVal = RequestHandler.MTASRequest(strReq, "OHLCHIST", func, "");
                if (bRetVal)
                {
                    Log4FenbeNor.LogInformation("Sent web-params to MTASHandler.RequestHandler: " + strReq);
                }
                else
                {
                    // The error box is marshalled onto the chart's thread when called from another
                    // thread.
                    if (AxChart.InvokeRequired)
                    {
                        AxChart.Invoke(new MethodInvoker(delegate { CacheManager.CustomMessageBox.Show(CacheManager.UIManagerForm, "Error in sending request to server! Please retry with valid connection.", "RequestDataBaseFile: " + strTmp[7] + " (" + strTmp[5] + ")", MessageBoxButtons.OK, MessageBoxIcon.Information); }));
                    }
                    else
                    {
                        CacheManager.CustomMessageBox.Show(CacheManager.UIManagerForm, "Error in sending request to server! Please retry with valid connection.", "RequestDataBaseFile: " + strTmp[7] + " (" + strTmp[5] + ")", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    Log4FenbeNor.LogInformation("Error in sending web-params to MTASHandler.RequestHandler." + strReq);
                    Commons.ServerRequest.Complete = true;
                    Commons.ServerRequest.Info = null;
                    Commons.ServerRequest.Type = null;

                    Commons.DoProgressPanel(AxChart, MyProgressPanel, false, "", "");
                }
                return bRetVal;
            }

            /// <summary>
            /// Receives the server reply. For a valid common response to OHLCHIST, every element
            /// except the last becomes a bar of [0] yyyyMMdd date, [1] open, [2] high, [3] low, [4]
            /// close and a volume column. The bars are appended to _srp.AxChart through
            /// UpdateChartData. Other data types are reported through GetBinaryErrDesc with that
            /// type. The finally block always marks the request complete and hides the progress
            /// panel, even after an exception.
            /// </summary>
            private static void DllResponse(Object Datas, short Len, string ReqType, bool Valid, int DataType)
            {
                try
                {
                    // Clearing here keeps the database bars that LoadChartData already drew from
                    // being appended a second time.
                    Data.Clear();
                    if (DataType == (int)ResponseTypes.CommonResponse && Valid != false)
                    {
                        ArrayList myTempData = (ArrayList)Datas;
                        if (ReqType.ToLower() == "OHLCHIST".ToLower())
                        {
                            string[] temp;
                            DateTime myTempDate;
                            BarData bd;
                            int i;
                            // The bound of Count - 1 leaves the final list element unparsed; a
                            // reply of one element therefore yields no bars.
                            for (i = 0; i < (myTempData.Count - 1); i++)
                            {
                                temp = myTempData[i].ToString().Split(',');
                                // The exact yyyyMMdd parse, the ToString and the parse inside
                                // GetJDate all use the current culture. The date therefore
                                // survives the trip, and its midnight time is passed as hour 12.
                                myTempDate = DateTime.ParseExact(temp[0].ToString(), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                                bd.jDate = GetJDate(myTempDate.ToString(), _srp.AxChart);
                                // _hostFactor is 1.0, so dividing by it leaves the prices
                                // unchanged.
                                bd.OpenPrice = (Double.Parse(temp[1])) / _hostFactor;
                                bd.HighPrice = (Double.Parse(temp[2])) / _hostFactor;
                                bd.LowPrice = (Double.Parse(temp[3])) / _hostFactor;
                                bd.ClosePrice = (Double.Parse(temp[4])) / _hostFactor;
                                bd.Volume = (Double.Parse(temp[Preferences.GetVolumeDisplayTypeNumber(_srp.VolDispType)])) / _hostFactor;
                                // Kept in thousands like the database bars; UpdateChartData
                                // multiplies by 1000 again when appending.
                                bd.Volume = bd.Volume / 1000;
                                Data.Add(bd);
                                // Quick-and-Dirty validation
                                if (Preferences.StartUp.WriteLog)
                                {
                                    Log4FenbeNor.LogInformation(
                                        string.Format(">>> row[{7:0###}] jDate={0} {1}, OpenPrice={2}, HighPrice={3}, LowPrice={4}, ClosePrice={5}, Volume={6}", 
                                        bd.jDate, myTempDate.ToString(), bd.OpenPrice, bd.HighPrice, bd.LowPrice, bd.ClosePrice, bd.Volume, i));
                                }
                            }
                            Log4FenbeNor.LogInformation(string.Format("DllResponse: END of {0} records << FetchData", myTempData.Count));
                            string strTag = _srp.AxChart.Tag.ToString();
                            strTag.Split(new Char[] { '|' });
                            // Appends to the chart stored in _srp, the one the request was made
                            // for, and not to whatever chart currently has focus.
                            UpdateChartData(_srp.AxChart, _srp.VolDispType);
                            // No parsed bars is reported to the user with error code 1001 through
                            // GetBinaryErrDesc.
                            if (Data.Count == 0)
                            {
                                Commons.GetBinaryErrDesc(_srp.AxChart, 1001, "Historical Chart", "");
                            }
                            // Cleared again once drawn, so a later UpdateChartData call does not
                            // reappend these bars.
                            Data.Clear();
                        }
                    }
                    else
                    {
                        Commons.GetBinaryErrDesc(_srp.AxChart, DataType, "Historical Chart", "");
                    }
                }
                catch (Exception e)
                {
                    Log4FenbeNor.LogError(e.ToString());
                }

                finally
                {
                    // Runs on every path, including after an exception, so a failed reply cannot
                    // leave later requests blocked as "in Progress".
                    Commons.ServerRequest.Complete = true;
                    Commons.ServerRequest.Info = null;
                    Commons.ServerRequest.Type = null;

                    Commons.DoProgressPanel(_srp.AxChart, MyProgressPanel, false, "", "");
                }
            }

            /// <summary>
            /// Builds the chart afresh from the bars LoadDataBaseFile read into Data: the price
            /// series named strName + ".open", ".high", ".low" and ".close" (only the one of
            /// Preferences.ChartParams.PriceLine when it is 1 to 4), of the series type in
            /// Preferences.ChartParams, on the price panel, and the volume series of strVolDispType on
            /// a panel of its own. Then the bars the database lacks are asked of the server, whose
            /// reply UpdateChartData appends. blnFitWholeChart shows all the bars afterwards.
            /// </summary>
            public static void LoadChartData(string strName, AxSTOCKCHARTXLib.AxStockChartX AxChart, string strVolDispType, bool blnFitWholeChart)
            {
                // Any series left from an earlier load are removed, so appending starts from empty
                // series.
                AxChart.RemoveAllSeries();
                // UpdateChartData builds the series names from Symbol, so Symbol must be set
                // before it runs.
                AxChart.Symbol = strName;
                // The suffix at index i belongs to PriceLine value i + 1, which is how the test
                // below picks the single series.
                string[] strPriceSeries = { ".open", ".high", ".low", ".close" };
                int myPriceLine = Preferences.ChartParams.PriceLine;
                for (int i = 0; i < strPriceSeries.Length; i++)
                {
                    if (myPriceLine < (int)PriceLine.Open || myPriceLine > (int)PriceLine.Close || myPriceLine == i + 1)
                        AxChart.AddSeries(strName + strPriceSeries[i], Preferences.ChartParams.SeriesType, 0);
                }
                // The volume series name uses the same lower-cased type as UpdateChartData, and
                // AddChartPanel gives it a panel apart from the prices on panel 0.
                AxChart.AddSeries(strName + "." + strVolDispType.ToLower(), STOCKCHARTXLib.SeriesType.stVolumeChart, AxChart.AddChartPanel());

                // Draws the bars LoadDataBaseFile left in Data, so that call must come immediately
                // before this one and be for the same chart.
                UpdateChartData(AxChart, strVolDispType);
                if (blnFitWholeChart)
                    AxChart.ResetZoom();
                // Works from _srp, not from these arguments, and the reply is later appended to
                // _srp.AxChart.
                InitServerRequest();
            }

            /// <summary>
            /// Appends every bar in Data to series named AxChart.Symbol plus a suffix, so they must
            /// match the names LoadChartData added. PriceLine 1 to 4 appends one price series, and
            /// any other value appends all four. With SuppressZeroValues, zero values are logged
            /// and skipped. The chart is then redrawn, scrolled and zoomed according to
            /// preferences.
            /// </summary>
            public static void UpdateChartData(AxSTOCKCHARTXLib.AxStockChartX AxChart, string strVolDispType)
            {
                int i = 0;
                BarData bd;
                int myPriceLine = Preferences.ChartParams.PriceLine;
                string strUniqueSymbol = AxChart.Symbol;
                // i starts at 0 from its declaration, so every bar in Data is visited.
                for (; i < Data.Count; i++)
                {
                    bd = (BarData)Data[i];
                    if (myPriceLine == (int)PriceLine.Open)
                    {
                        if (Preferences.Metrics.SuppressZeroValues && bd.OpenPrice == 0)
                        {
                            if (Preferences.StartUp.WriteLog)
                                Log4FenbeNor.LogInformation(string.Format("UpdateChart > SuppressZeroValues :: Symbol={0}, jDate={1}, OpenPrice={2}", (strUniqueSymbol + ".open"), bd.jDate, bd.OpenPrice));
                        }
                        else
                        {
                            AxChart.AppendValue(strUniqueSymbol + ".open", bd.jDate, bd.OpenPrice);
                        }
                    }
                    else if (myPriceLine == (int)PriceLine.High)
                    {
                        if (Preferences.Metrics.SuppressZeroValues && bd.HighPrice == 0)
                        {
                            if (Preferences.StartUp.WriteLog)
                                Log4FenbeNor.LogInformation(string.Format("UpdateChart > SuppressZeroValues :: Symbol={0}, jDate={1}, HighPrice={2}", (strUniqueSymbol + ".high"), bd.jDate, bd.HighPrice));
                        }
                        else
                        {
                            AxChart.AppendValue(strUniqueSymbol + ".high", bd.jDate, bd.HighPrice);
                        }
                    }
                    else if (myPriceLine == (int)PriceLine.Low)
                    {
                        if (Preferences.Metrics.SuppressZeroValues && bd.LowPrice == 0)
                        {
                            if (Preferences.StartUp.WriteLog)
                                Log4FenbeNor.LogInformation(string.Format("UpdateChart > SuppressZeroValues :: Symbol={0}, jDate={1}, LowPrice={2}", (strUniqueSymbol + ".low"), bd.jDate, bd.LowPrice));
                        }
                        else
                        {
                            AxChart.AppendValue(strUniqueSymbol + ".low", bd.jDate, bd.LowPrice);
                        }
                    }
                    else if (myPriceLine == (int)PriceLine.Close)
                    {
                        if (Preferences.Metrics.SuppressZeroValues && bd.ClosePrice == 0)
                        {
                            if (Preferences.StartUp.WriteLog)
                                Log4FenbeNor.LogInformation(string.Format("UpdateChart > SuppressZeroValues :: Symbol={0}, jDate={1}, ClosePrice={2}", (strUniqueSymbol + ".close"), bd.jDate, bd.ClosePrice));
                        }
                        else
                        {
                            AxChart.AppendValue(strUniqueSymbol + ".close", bd.jDate, bd.ClosePrice);
                        }
                    }
                    else
                    {
                        // In all-series mode a bar is skipped only when open, high and low are all
                        // zero; close is not tested, so a bar of 0, 0, 0 and close 10 is skipped
                        // too.
                        if (Preferences.Metrics.SuppressZeroValues && bd.OpenPrice == 0 && bd.HighPrice == 0 && bd.LowPrice == 0)
                        {
                            if (Preferences.StartUp.WriteLog)
                                Log4FenbeNor.LogInformation(string.Format("UpdateChart > SuppressZeroValues :: Symbol={0}, jDate={1}, OpenPrice={2}, HighPrice={3}, LowPrice={4}, ClosePrice={5}",
                                    (strUniqueSymbol + ".close"), bd.jDate, bd.OpenPrice, bd.HighPrice, bd.LowPrice, bd.ClosePrice));
                        }
                        else
                        {
                            AxChart.AppendValue(strUniqueSymbol + ".open", bd.jDate, bd.OpenPrice);
                            AxChart.AppendValue(strUniqueSymbol + ".high", bd.jDate, bd.HighPrice);
                            AxChart.AppendValue(strUniqueSymbol + ".low", bd.jDate, bd.LowPrice);
                            AxChart.AppendValue(strUniqueSymbol + ".close", bd.jDate, bd.ClosePrice);
                        }
                    }
                    // Volume is suppressed on its own, so the price and volume series can end up
                    // with different lengths; IgnoreSeriesLengthErrors is set to true below.
                    if (Preferences.Metrics.SuppressZeroValues && bd.Volume == 0)
                    {
                        if (Preferences.StartUp.WriteLog)
                            Log4FenbeNor.LogInformation(string.Format("UpdateChart > SuppressZeroValues :: Symbol={0}, jDate={1}, Volume={2}", (strUniqueSymbol + "." + strVolDispType.ToLower()), bd.jDate, bd.Volume));
                        continue;
                    }
                    // Volume was stored in thousands, and multiplying by 1000 restores the
                    // original value.
                    AxChart.AppendValue(strUniqueSymbol + "." + strVolDispType.ToLower(), bd.jDate, bd.Volume * 1000);
                }
                // For example, 60 bars leaves currentBar at 61.
                currentBar = Data.Count + 1;

                AxChart.LastVisibleRecord = Preferences.Metrics.VisibleRecordsMax;
                AxChart.IgnoreSeriesLengthErrors = true;
                AxChart.Update();
                if (Preferences.StartUp.AutoPan)
                    AxChart.ScrollRight(Math.Abs(AxChart.RecordCount - AxChart.LastVisibleRecord));
                // This preference resets the zoom on every update, whether or not LoadChartData
                // was asked to fit the whole chart.
                if (Preferences.StartUp.FitWholeChart)
                    AxChart.ResetZoom();
            }
        }

        /// <summary>
        /// IsForm class
        /// </summary>
        public static class IsForm
        {
            /// <summary>
            /// Compares strFormName, trimmed and in lower case, with the name of each open form
            /// treated the same way, and returns true at the first match.
            /// </summary>
            public static bool FoundByName(string strFormName)
            {
                foreach (Form objForm in Application.OpenForms)
                    if (objForm.Name.ToLower().Trim() == strFormName.ToLower().Trim())
                        return true;

                return false;
            }
        }

        /// <summary>
        /// Selects which price series LoadChartData adds and UpdateChartData fills. Values 1 to 4
        /// match the suffix array index plus one, and 0 or any value outside 1 to 4 means all four
        /// series.
        /// </summary>
        public enum PriceLine
        {
            All = 0,
            Open = 1,
            High = 2,
            Low = 3,
            Close = 4
        }
    }
}
