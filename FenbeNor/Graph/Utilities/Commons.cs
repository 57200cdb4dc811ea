using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraWaitForm;
using FenbeNor.DataLayer;
using FenbeNor.Graph.UI;
using FenbeNor.Utilities;

namespace FenbeNor.Graph.Utilities
{
    /// <summary>
    /// Helpers and shared state of the MTAS charts and widgets: the one server request slot, the
    /// status bars, the MTAS product sequence and product map, and the inputs handed from one
    /// widget to the next.
    /// </summary>
    public static class Commons
    {
        public delegate void ButtonClick(object sender, EventArgs e);

        public delegate void StatusInfo(object info);

        #region Shared state

        /// <summary>
        /// The one MTAS request allowed in flight across the widgets. Complete is true while no
        /// request is pending; Type is the request type whose callback is registered.
        /// </summary>
        public static class ServerRequest
        {
            public static bool Complete = true;
            public static string Info;
            public static string Type;
        }

        /// <summary>
        /// The security a Quote widget opens with; the widget reads it once when it loads.
        /// </summary>
        public static class QuoteInput
        {
            public static string Product;
            public static string Exchange;
            public static string Symbol;
            public static string FromDate;
            public static string ToDate;
            public static string WsKey;
            public static int QuoteCount;

            /// <summary>
            /// Opens a Quote widget for the security set above, in a window of the given MDI
            /// container.
            /// </summary>
            public static void DoRowDoubleClick(Form ParentForm, object sender, string WsKey)
            {
                try
                {
                    Form quoteForm = new Form();
                    quoteForm.Text = "Quote: " + Symbol + " / " + Exchange;
                    quoteForm.Size = new System.Drawing.Size(640, 480);
                    if (ParentForm != null && ParentForm.IsMdiContainer)
                        quoteForm.MdiParent = ParentForm;
                    else
                        quoteForm.Owner = ParentForm;

                    Quote quote = new Quote();
                    quote.Name = "Quote" + QuoteCount;
                    quote.WorkspaceName = WsKey;
                    quote.Dock = DockStyle.Fill;
                    quoteForm.Controls.Add(quote);
                    quoteForm.Show();
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(string.Format("DoRowDoubleClick! {0}", ex.Message + ex.StackTrace));
                }
            }
        }

        /// <summary>
        /// The stock, exchange and index a Stock vs Index widget opens with.
        /// </summary>
        public static class StockVsIndex
        {
            public static string Product;
            public static string Exchange;
            public static string Symbol;
            public static string IndexSymbol;
        }

        /// <summary>
        /// Where the symbol search keeps its list, and whether the symbol tree has been written
        /// there yet.
        /// </summary>
        public static class SymbolsSearch
        {
            public static bool IsTreeListExported;
            public static string ListFile;
        }

        /// <summary>
        /// User code and session of the MTAS request and stream handlers, read from the
        /// preference file by ReadAllDllParams.
        /// </summary>
        public static class HandlerParams
        {
            public static string RequestUserCode;
            public static string RequestSession;
            public static string StreamUserCode;
            public static string StreamSession;
        }

        public static class ChartConstants
        {
            /// <summary>
            /// Records a chart zooms in or out by per step.
            /// </summary>
            public static class ZoomUnits
            {
                public const int Days = 2;
            }
        }

        /// <summary>
        /// The exchange products of the symbol tree, in the order its nodes were built.
        /// </summary>
        public static class PropertyClass
        {
            private static string[] _ExprodSeq;

            public static void SetExprodSeq(string[] ExprodSeq)
            {
                _ExprodSeq = ExprodSeq;
            }
        }

        /// <summary>
        /// One pair of the MTAS product sequence: "exchange#product|exchange#product", the
        /// terminal's product and the MTAS server's.
        /// </summary>
        public class MtasSequence
        {
            public string ExchangeProduct { get; set; }
        }

        public static List<MtasSequence> MtasProductSequence = new List<MtasSequence>();

        /// <summary>
        /// The MTAS product map (ProductMapMtas.xml); Active follows the terminal's active
        /// products.
        /// </summary>
        public static List<ProductMap> ExchangeProduct = new List<ProductMap>();

        private static Dictionary<string, string> MtasExchangeIndex = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public static bool blnCustomZoomSelected = false;
        public static bool AutoHideEmbededStatusbar = false;
        public static string VirtualWsKey = null;
        public static string SET_PREF_FILE_NAME_PATH = null;

        /// <summary>
        /// Items of the host's main status bar, menu and price style combo, and its forms, by key.
        /// They stay empty when the host registers none.
        /// </summary>
        public static Dictionary<string, BarItem> dicMainStatusbar = new Dictionary<string, BarItem>();
        public static Dictionary<string, BarItem> dicMainMenuItem = new Dictionary<string, BarItem>();
        public static Dictionary<string, Control> dicMainPriceStylesCombo = new Dictionary<string, Control>();
        public static Dictionary<string, Form> FormRef = new Dictionary<string, Form>();

        #endregion

        #region Status bar and progress

        /// <summary>
        /// Sets the main status bar's chart status, scroll, realtime and info texts. "NULL" leaves
        /// a text as it is.
        /// </summary>
        public static void UpdateStatusbar(string strStatus, string strScroll, string strRealtime, string strInfo)
        {
            SetStatusText(dicMainStatusbar, "ChartStatus", strStatus);
            SetStatusText(dicMainStatusbar, "ChartScroll", strScroll);
            SetStatusText(dicMainStatusbar, "ChartRealtime", strRealtime);
            SetStatusText(dicMainStatusbar, "ChartInfo", strInfo);
        }

        /// <summary>
        /// The same for a chart's own status bar.
        /// </summary>
        public static void UpdateStatusbar(Dictionary<string, BarStaticItem> dicStatusbar, string strStatus, string strScroll, string strRealtime, string strInfo)
        {
            if (dicStatusbar == null)
                return;
            SetStatusText(dicStatusbar, "ChartStatus", strStatus);
            SetStatusText(dicStatusbar, "ChartScroll", strScroll);
            SetStatusText(dicStatusbar, "ChartRealtime", strRealtime);
            SetStatusText(dicStatusbar, "ChartInfo", strInfo);
        }

        private static void SetStatusText<T>(Dictionary<string, T> dicStatusbar, string strKey, string strText) where T : BarItem
        {
            if (strText == "NULL" || !dicStatusbar.ContainsKey(strKey) || dicStatusbar[strKey] == null)
                return;
            dicStatusbar[strKey].Caption = strText ?? string.Empty;
        }

        /// <summary>
        /// Shows the progress panel centred on the target, or hides it. Empty texts keep the
        /// panel's current ones.
        /// </summary>
        public static void DoProgressPanel(Control target, ProgressPanel MyProgressPanel, bool blnShow, string strCaption = "", string strDescription = "")
        {
            if (target == null || MyProgressPanel == null)
                return;
            try
            {
                if (target.InvokeRequired)
                {
                    target.Invoke(new MethodInvoker(() => DoProgressPanel(target, MyProgressPanel, blnShow, strCaption, strDescription)));
                    return;
                }

                if (blnShow)
                {
                    if (!string.IsNullOrEmpty(strCaption))
                        MyProgressPanel.Caption = strCaption;
                    if (!string.IsNullOrEmpty(strDescription))
                        MyProgressPanel.Description = strDescription;
                    if (MyProgressPanel.Parent != target)
                        target.Controls.Add(MyProgressPanel);
                    MyProgressPanel.Location = new System.Drawing.Point(Math.Max(0, (target.ClientSize.Width - MyProgressPanel.Width) / 2),
                        Math.Max(0, (target.ClientSize.Height - MyProgressPanel.Height) / 2));
                    MyProgressPanel.Visible = true;
                    MyProgressPanel.BringToFront();
                }
                else
                {
                    MyProgressPanel.Visible = false;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(string.Format("DoProgressPanel! {0}", ex.Message + ex.StackTrace));
            }
        }

        public static void DoChangeMousePointer(Control target, Cursor cursor)
        {
            if (target == null)
                return;
            if (target.InvokeRequired)
                target.Invoke(new MethodInvoker(() => target.Cursor = cursor));
            else
                target.Cursor = cursor;
        }

        #endregion

        #region Error descriptions

        /// <summary>
        /// Tells the user why a request brought no data, from the data type of the reply.
        /// </summary>
        public static void GetBinaryErrDesc(Control owner, int DataType, string strTitle, string strMsg = "")
        {
            string strText;
            if (DataType == 200)
                strText = "Request not sent to Server!";
            else if (DataType == -1000)
                strText = "Socket connection got Disconnected!";
            else if (DataType == 202)
                strText = "Connecting to Host failed!";
            else if (DataType == 1001)
                strText = "Requested data not available!";
            else
                strText = "An error occured while attempting to get data from server!";

            Log4FenbeNor.LogInformation(string.Format("{0} >> DataType={1}: {2}", strTitle, DataType, strText));
            ShowMessage(owner, strMsg + strText, strTitle);
        }

        /// <summary>
        /// Shows the error a server reply carries instead of data. With blnSilent it is only
        /// logged.
        /// </summary>
        public static void GetJsonErrDesc(Control owner, string strData, string strTitle, bool blnSilent = false, string strMsg = "")
        {
            string strText = "An error occured while attempting to get data from server!";
            try
            {
                JsonObjectsFactory.ErrorDescription.RootObject error = new JavaScriptSerializer().Deserialize<JsonObjectsFactory.ErrorDescription.RootObject>(strData);
                if (error != null && error.responseObject != null && !string.IsNullOrEmpty(error.responseObject.errorMessage))
                    strText = error.responseObject.errorMessage + (string.IsNullOrEmpty(error.responseObject.errorCode) ? string.Empty : " (" + error.responseObject.errorCode + ")");
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(string.Format("GetJsonErrDesc! {0}", ex.Message));
            }

            Log4FenbeNor.LogInformation(string.Format("{0} >> {1}", strTitle, strText));
            if (!blnSilent)
                ShowMessage(owner, strMsg + strText, strTitle);
        }

        private static void ShowMessage(Control owner, string strText, string strTitle)
        {
            MethodInvoker show = () => FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(owner, strText, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            if (owner != null && owner.InvokeRequired)
                owner.Invoke(show);
            else
                show();
        }

        #endregion

        #region Dates and times

        /// <summary>
        /// Display text of a packed date or time: "Time" HHmmssfff, "StdTime" HHmmss, "Date"
        /// yyyyMMdd. A value too short for its mode gives "0".
        /// </summary>
        public static string MakeDateTimeString(string strDateTime, string strMode)
        {
            string strParsed = string.Empty;
            strDateTime = strDateTime.Trim();

            if (strMode.ToLower() == "Time".ToLower())
            {
                if (strDateTime.Length == 8)
                    strDateTime = "0" + strDateTime;
                if (strDateTime.Length >= 9)
                    strParsed = strDateTime.Substring(0, 2) + ":" + strDateTime.Substring(2, 2) + ":" + strDateTime.Substring(4, 2) + "." + strDateTime.Substring(6, 3);
                else
                    strParsed = "0";
            }
            else if (strMode.ToLower() == "StdTime".ToLower())
            {
                if (strDateTime.Length == 5)
                    strDateTime = "0" + strDateTime;
                if (strDateTime.Length >= 6)
                    strParsed = strDateTime.Substring(0, 2) + ":" + strDateTime.Substring(2, 2) + ":" + strDateTime.Substring(4, 2);
                else
                    strParsed = "0";
            }
            else if (strMode.ToLower() == "Date".ToLower())
            {
                if (strDateTime.Length == 8)
                    strParsed = strDateTime.Substring(0, 4) + "/" + strDateTime.Substring(4, 2) + "/" + strDateTime.Substring(6, 2);
                else
                    strParsed = "0";
            }
            return strParsed;
        }

        /// <summary>
        /// The time of a yyyyMMdd date and an HHmmss (or, with blnMsec, HHmmssfff) time whose
        /// leading zero may be missing. A value that can't be read gives the current time.
        /// </summary>
        public static DateTime GetTimestampForDateTimeString(string strDate, string strTime, bool blnMsec = false)
        {
            DateTime dtRet = DateTime.Now;
            int minLength = blnMsec ? 8 : 5;

            if (strDate.Length == 8 && strTime.Length >= minLength)
            {
                if (strTime.Length == minLength)
                    strTime = "0" + strTime;
                try
                {
                    dtRet = new DateTime(int.Parse(strDate.Substring(0, 4)), int.Parse(strDate.Substring(4, 2)), int.Parse(strDate.Substring(6, 2)),
                        int.Parse(strTime.Substring(0, 2)), int.Parse(strTime.Substring(2, 2)), int.Parse(strTime.Substring(4, 2)),
                        blnMsec ? int.Parse(strTime.Substring(6, 3)) : 0);
                }
                catch (Exception err)
                {
                    Log4FenbeNor.LogError(string.Format("GetTimestampForDateTimeString: blnMsec={0}:{1}{2}", blnMsec, err.Message, err.StackTrace));
                }
            }
            else
                Log4FenbeNor.LogInformation(string.Format("GetTimestampForDateTimeString: Invalid strDate={0}, strTime={1}, blnMsec={2}", strDate, strTime, blnMsec));

            return dtRet;
        }

        #endregion

        #region Exchanges and products

        /// <summary>
        /// The other side of an exchange and product in the MTAS product sequence: the MTAS
        /// product of a terminal product, or the other way round. Unmapped products come back as
        /// they are.
        /// </summary>
        public static string GetMtasProductSequence(string strExchange, string strProduct)
        {
            string strKey = strExchange + "#" + strProduct;
            try
            {
                foreach (MtasSequence sequence in MtasProductSequence)
                {
                    string[] pair = sequence.ExchangeProduct.Split('|');
                    if (pair.Length != 2)
                        continue;
                    if (pair[0].Equals(strKey, StringComparison.OrdinalIgnoreCase))
                        return pair[1].Split('#')[1];
                    if (pair[1].Equals(strKey, StringComparison.OrdinalIgnoreCase))
                        return pair[0].Split('#')[1];
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(string.Format("GetMtasProductSequence! {0}", ex.Message));
            }
            return strProduct;
        }

        public static string GetExchangeDisplayName(string strExchange)
        {
            FenbeNor.ObjectFactory.FenbenorEnum exchange = FenbeNor.CacheManager.CacheManager.GetExchangeByAPIValue(strExchange);
            return exchange != null ? exchange.DisplayString : strExchange;
        }

        /// <summary>
        /// The index an exchange's stocks are compared with, from the preference file; empty when
        /// none is set.
        /// </summary>
        public static string GetExchangeIndex(string strExchange)
        {
            string strIndex;
            if (strExchange != null && MtasExchangeIndex.TryGetValue(strExchange, out strIndex))
                return strIndex;
            return string.Empty;
        }

        private static DataSet ReadDataSet(string strFile, string strDataSetName)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;

            DataSet ds = new DataSet(strDataSetName);
            using (XmlReader reader = XmlReader.Create(strFile, settings))
            {
                ds.ReadXml(reader);
            }
            return ds;
        }

        /// <summary>
        /// Reads the MtasProductSequence table (column ExchangeProduct) of the preference file.
        /// </summary>
        public static bool ReadMtasProductSequence(string strFile, string strDataSetName)
        {
            try
            {
                List<MtasSequence> sequence = new List<MtasSequence>();
                using (DataSet ds = ReadDataSet(strFile, strDataSetName))
                {
                    if (ds.Tables.Contains("MtasProductSequence"))
                    {
                        foreach (DataRow row in ds.Tables["MtasProductSequence"].Rows)
                            sequence.Add(new MtasSequence { ExchangeProduct = row["ExchangeProduct"].ToString() });
                    }
                }
                MtasProductSequence = sequence;
                return true;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(string.Format("ReadMtasProductSequence! {0}", ex.Message + ex.StackTrace));
                return false;
            }
        }

        /// <summary>
        /// Reads the MtasExchangeIndex table (columns Exchange and Index) of the preference file.
        /// </summary>
        public static bool ReadMtasExchangeIndex(string strFile, string strDataSetName)
        {
            try
            {
                Dictionary<string, string> exchangeIndex = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                using (DataSet ds = ReadDataSet(strFile, strDataSetName))
                {
                    if (ds.Tables.Contains("MtasExchangeIndex"))
                    {
                        foreach (DataRow row in ds.Tables["MtasExchangeIndex"].Rows)
                            exchangeIndex[row["Exchange"].ToString()] = row["Index"].ToString();
                    }
                }
                MtasExchangeIndex = exchangeIndex;
                return true;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(string.Format("ReadMtasExchangeIndex! {0}", ex.Message + ex.StackTrace));
                return false;
            }
        }

        /// <summary>
        /// Reads the user codes and sessions of the MTAS handlers from the preference file at
        /// SET_PREF_FILE_NAME_PATH.
        /// </summary>
        public static bool ReadAllDllParams()
        {
            try
            {
                using (DataSet ds = ReadDataSet(SET_PREF_FILE_NAME_PATH, "UserPref"))
                {
                    HandlerParams.RequestUserCode = ds.Tables["RequestHandlerParams"].Rows[0]["UserCode"].ToString();
                    HandlerParams.RequestSession = ds.Tables["RequestHandlerParams"].Rows[0]["Session"].ToString();
                    HandlerParams.StreamUserCode = ds.Tables["StreamHandlerParams"].Rows[0]["UserCode"].ToString();
                    HandlerParams.StreamSession = ds.Tables["StreamHandlerParams"].Rows[0]["Session"].ToString();
                }
                return true;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(string.Format("ReadAllDllParams! {0}", ex.Message + ex.StackTrace));
                return false;
            }
        }

        /// <summary>
        /// Loads the MTAS product map, a list of ProductMap written by XmlSerializer.
        /// </summary>
        public static bool LoadExchangeProductDB(string strFile)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(List<ProductMap>));
                using (XmlReader reader = XmlReader.Create(strFile))
                {
                    ExchangeProduct = (List<ProductMap>)serializer.Deserialize(reader);
                }
                return true;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(string.Format("LoadExchangeProductDB! {0}", ex.Message + ex.StackTrace));
                return false;
            }
        }

        /// <summary>
        /// Marks active the MTAS products whose exchange and product the terminal has active.
        /// </summary>
        public static void ApplyMtasProductMap(IEnumerable<FenbeNor.ObjectFactory.DB_Layers.ProductMap> ActiveProducts)
        {
            foreach (ProductMap product in ExchangeProduct)
            {
                product.Active = false;
                if (ActiveProducts == null)
                    continue;
                foreach (FenbeNor.ObjectFactory.DB_Layers.ProductMap active in ActiveProducts)
                {
                    if (string.Equals(active.Exchange, product.Exchange, StringComparison.OrdinalIgnoreCase)
                        && string.Equals(active.Product, product.Product, StringComparison.OrdinalIgnoreCase))
                    {
                        product.Active = true;
                        break;
                    }
                }
            }
        }

        private const string EQUITY_LIST_FILE = "MtasEquityList.txt";
        private static bool blnEquityListStarted = false;

        /// <summary>
        /// Adds one MTAS equity master row ("symbol,unique symbol,exchange product") to the equity
        /// list file in SymbolsSearch.ListFile, as its display text and the chart text the symbol
        /// tree gives it, joined by '|'. DisplayWithSeries adds the unique symbol to the display
        /// text. The first row of a run starts the file anew.
        /// </summary>
        public static void ProcessEquityFile(string strRecord, string strExchange, string strExchangeProduct, bool DisplayWithSeries)
        {
            try
            {
                string[] fields = strRecord.Split(',');
                string strDisplay = DisplayWithSeries ? fields[0] + " (" + fields[1] + ")" : fields[0];
                string strTag = string.Format("1,{0},,{1},{2},{3}", fields[1], strExchange, fields[0], fields.Length > 2 ? fields[2] : strExchangeProduct);
                string strFile = (SymbolsSearch.ListFile ?? string.Empty) + EQUITY_LIST_FILE;

                if (!blnEquityListStarted)
                {
                    File.WriteAllText(strFile, string.Empty);
                    blnEquityListStarted = true;
                }
                File.AppendAllText(strFile, strDisplay + "|" + strTag + Environment.NewLine);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(string.Format("ProcessEquityFile! {0}", ex.Message));
            }
        }

        #endregion

        #region MTAS handler

        public static bool IntialiseMtasHandler(string[] HttpParams)
        {
            try
            {
                return RequestHandler.initHandler(HandlerParams.RequestUserCode, HandlerParams.RequestSession, HttpParams);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(string.Format("IntialiseMtasHandler! {0}", ex.Message + ex.StackTrace));
                return false;
            }
        }

        public static bool UnIntialiseMtasHandler()
        {
            return RequestHandler.UnSbscribeHandler();
        }

        #endregion

        #region Charts and controls

        /// <summary>
        /// Makes the named charts the active ones of the workspace's historical, stream and
        /// compare chart registries; null leaves a registry with no active chart.
        /// </summary>
        public static void SetActiveAxChart(string strChart, string strLiveChart, string strStreamChart, string strCompareChart, string WsKey)
        {
            if (WsKey == null)
                return;
            WsCharting.Charter charter = WsCharting.GetWS(WsKey);
            if (charter != null)
                charter.SetChartBearer(strChart);
            WsStreamCharting.Charter streamCharter = WsStreamCharting.GetWS(WsKey);
            if (streamCharter != null)
                streamCharter.SetChartBearer(strStreamChart);
            WsCompareCharting.Charter compareCharter = WsCompareCharting.GetWS(WsKey);
            if (compareCharter != null)
                compareCharter.SetChartBearer(strCompareChart);
        }

        /// <summary>
        /// The outermost parent of a control, or the control itself when it has none.
        /// </summary>
        public static Control FindControlParent(Control control)
        {
            Control parent = control;
            while (parent != null && parent.Parent != null)
                parent = parent.Parent;
            return parent;
        }

        /// <summary>
        /// The MDI container a control is shown in; else the window that owns the one it is shown
        /// in (a panel floating in a window of its own), else that window; null when it is shown
        /// in none.
        /// </summary>
        public static object GetMdiContainer(Control control)
        {
            Form window = null;
            for (Control parent = control; parent != null; parent = parent.Parent)
            {
                Form form = parent as Form;
                if (form != null)
                {
                    if (form.IsMdiContainer)
                        return form;
                    if (form.MdiParent != null)
                        return form.MdiParent;
                    if (window == null)
                        window = form;
                }
            }
            return window == null ? null : window.Owner ?? window;
        }

        /// <summary>
        /// Draws the rows of a grid view as a pie: one slice per row, its argument and value from
        /// the named columns.
        /// </summary>
        public static void UpdatePieChart(ColumnView view, ChartControl chart, string strTitle, string strArgumentColumn, string strValueColumn, PieExplodeMode explodeMode)
        {
            if (view == null || chart == null)
                return;
            try
            {
                Series series = new Series(strTitle, ViewType.Pie);
                for (int i = 0; i < view.RowCount; i++)
                {
                    object argument = view.GetRowCellValue(i, strArgumentColumn);
                    object value = view.GetRowCellValue(i, strValueColumn);
                    if (argument == null || value == null || value == DBNull.Value)
                        continue;
                    series.Points.Add(new SeriesPoint(argument.ToString(), Convert.ToDouble(value)));
                }
                ((PieSeriesView)series.View).ExplodeMode = explodeMode;

                chart.Series.Clear();
                chart.Series.Add(series);
                chart.Titles.Clear();
                ChartTitle title = new ChartTitle();
                title.Text = strTitle;
                chart.Titles.Add(title);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(string.Format("UpdatePieChart! {0}", ex.Message + ex.StackTrace));
            }
        }

        #endregion
    }
}
