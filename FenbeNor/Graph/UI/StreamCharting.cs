/*
 * Builds the caption and status-bar text for streaming charts out of a chart's pipe-delimited Tag
 * string, and checks whether another streaming chart may be opened. ExtractChartTagText splits the
 * tag and formats one of several text variants. MakeChartTitles uses it to set the caption on the
 * chart's parent containers, switching to the UI thread when needed, and then updates the status
 * bars. StreamingParams and StreamAxChartTagText hold static values shared across the whole
 * process.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Windows.Forms;
using FenbeNor.Graph.Utilities;
using DevExpress.XtraBars;

namespace FenbeNor.Graph.UI
{
    public class StreamCharting
    {
        public static bool IsSavedChart { get; set; }

        /// <summary>
        /// Every property is static, so all callers share one set of values and the last write
        /// wins; nothing here is kept per chart.
        /// </summary>
        public static class StreamingParams
        {
            public static string Request { get; set; }
            public static string Exchange { get; set; }
            public static string Product { get; set; }
            public static string Symbol { get; set; }
            public static string RateType { get; set; }
            public static string Records { get; set; }
            public static string Days { get; set; }
            public static string LastExchDate { get; set; }
            public static string LastExchTime { get; set; }
            public static string VolumeDisplayType { get; set; }
            // Passing this parameter because one will have to render changes w.r.t the device
            public static string DeviceType { get; set; }
            public static STOCKCHARTXLib.SeriesType SeriesType { get; set; }
            public static string SeriesTypeInfo { get; set; }
            public static int PriceLine { get; set; }
            public static string WsKey { get; set; }
            public static string UniqueSymbol { get; set; }
            
        }

        public static class MakeChart
        {
            /// <summary>
            /// Backing field for StreamAxChartTagText; it starts as null until a value is assigned.
            /// </summary>
            private static string _StreamAxChartTagText = null;
            public static string StreamAxChartTagText
            {
                get { return StreamCharting.MakeChart._StreamAxChartTagText; }
                set { StreamCharting.MakeChart._StreamAxChartTagText = value; }
            }

            /// <summary>
            /// Returns true only while the workspace's chart count is below half of MaximumCharts.
            /// Otherwise it shows an information box and returns false.
            /// </summary>
            public static bool InitNewChartForm(string WsKey)
            {
                bool result = false;
                WsStreamCharting.Charter objCharter = WsStreamCharting.GetWS(WsKey);
                // The division is integer division: with MaximumCharts = 10 the cap is 5, so a
                // fifth chart is allowed and a sixth is refused.
                if (objCharter.GetChartCount() >= FenbeNor.Graph.Utilities.Preferences.Metrics.MaximumCharts / 2)
                {
                    // Cannot create more STREAM charts as it will hamper with the existing Charts opened from DB.
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(FenbeNor.CacheManager.CacheManager.UIManagerForm, "Maximum allowed ("
                        + FenbeNor.Graph.Utilities.Preferences.Metrics.MaximumCharts / 2 + ") Charts has been reached!",
                          "Streaming Chart", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    result = false;
                }
                else
                    result = true;

                return result;
                  
            }
        }

        // This method is used to update the chart caption , when a chart is opened ...
        // The optional statusbar dictionary is used to update the statusbar items of the bearer as well
        public static void MakeChartTitles(AxSTOCKCHARTXLib.AxStockChartX AxChart, Dictionary<string, BarStaticItem> dicStatusbar = null, bool UpdateCaption = true)
        {
            try
            {
                // Reading a null Tag, or a tag with fewer than four fields, throws here, and the
                // catch below then blanks the status bars.
                string strName = AxChart.Tag.ToString();
                string[] strArr = strName.Split('|');
                // With field 3 = "ABC" and a "RATE" tag, the title becomes "ABC  (Streaming / "
                // plus the exchange display name plus ")".
                string strTitle = strArr[3] + "  (" + ExtractChartTagText(strName, 3) + ")";

                if (UpdateCaption)
                {
                    // The same caption is written to the parent and, when they exist, to the
                    // grandparent and great-grandparent, so the hosting panel and form all show
                    // it.
                    System.Windows.Forms.MethodInvoker mv = () =>
                    {
                        AxChart.Parent.Text = strTitle;
                        if (AxChart.Parent.Parent != null)
                            AxChart.Parent.Parent.Text = strTitle;
                        if (AxChart.Parent.Parent != null && AxChart.Parent.Parent.Parent != null)
                            AxChart.Parent.Parent.Parent.Text = strTitle;
                    };
                    // The controls may only be touched on the thread that created them, so a call
                    // from another thread is marshalled through Invoke; otherwise the same steps
                    // run directly.
                    if (AxChart.InvokeRequired)
                        AxChart.Invoke(mv);
                    else
                    {
                        AxChart.Parent.Text = strTitle;
                        if (AxChart.Parent.Parent != null)
                            AxChart.Parent.Parent.Text = strTitle;
                        if (AxChart.Parent.Parent != null && AxChart.Parent.Parent.Parent != null)
                            AxChart.Parent.Parent.Parent.Text = strTitle;
                    }
                }
                // Update the statusbar of the Current Windows
                Commons.UpdateStatusbar(ExtractChartTagText(strName, 0), "NULL", string.Empty, string.Empty);   
                // Update statusbar of the bearer based on WS
                if (dicStatusbar != null)
                    Commons.UpdateStatusbar(dicStatusbar, ExtractChartTagText(strName, 0), "NULL", string.Empty, string.Empty);
                
            }
            catch
            {
                // Update the statusbar of the Current Windows
                Commons.UpdateStatusbar(string.Empty, "NULL", string.Empty, string.Empty);
                // Update statusbar of the bearer based on WS
                if (dicStatusbar != null)
                    Commons.UpdateStatusbar(dicStatusbar, string.Empty, "NULL", string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// Splits the tag on '|' and formats it according to intType: 0 gives symbol, chart kind,
        /// exchange and field 12; 1 gives symbol and exchange; 2 gives the symbol only; 3 gives
        /// kind and exchange; 4 gives the kind only; any other value gives "!".
        /// </summary>
        public static string ExtractChartTagText(string strText, int intType = 0)
        {
            string[] strArr = strText.Split('|');
            string result = null;
            // This lookup sits outside the try, so a tag with no '|' throws to the caller instead
            // of falling back to the raw text.
            string strExchange = Commons.GetExchangeDisplayName(strArr[1]);

            string strChartInfo = null;
            // The comparison ignores case, so "rate" also counts as a streaming tag. For any other
            // first field strChartInfo stays null and adds nothing to the concatenated text.
            if (strArr[0].ToLower() == "RATE".ToLower())
                strChartInfo = "Streaming";

            try
            {
                if (intType == 0)
                    result = "Chart - Symbol: " + strArr[3] + ", " + strChartInfo + " ( " + strExchange + " / " + strArr[12] + " )";
                else if (intType == 1)
                    result = "Chart - Symbol: " + strArr[3] + ", Exchange: " + strExchange;
                else if (intType == 2)
                    result = "Chart - Symbol: " + strArr[3];
                else if (intType == 3)
                    result = strChartInfo + " / " + strExchange;
                else if (intType == 4)
                    result = strChartInfo;
                else
                    result = "!";
            }
            catch
            {
                // If a needed field is missing, such as field 12 for type 0, the unformatted tag
                // is returned in its place.
                result = strText;
            }

            return result.Replace("\n", string.Empty).Replace("&", "&&"); // To ensure that an & is shown as such and not as a mnemonic
        }
    }
}
