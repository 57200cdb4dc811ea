/*
 * Compare-chart windows get a limit check and titles built from the chart's Tag, a '|'-separated
 * string of fields. InitNewChartForm compares a workspace's chart count with the configured
 * maximum and shows a message once the limit is reached. MakeChartTitles passes the Tag through
 * ExtractChartTagText to title the chart's container controls and fill the status bar.
 * ExtractChartTagText returns either a full or a short title, in single-symbol or "vs" form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenbeNor.Utilities;
using DevExpress.XtraBars;
using AxSTOCKCHARTXLib;
using FenbeNor.Graph.Utilities;

namespace FenbeNor.Graph.UI {
    public class CompareCharting {
        public static bool IsSavedChart { get; set; }


        public static class MakeChart {
            /// <summary>
            /// InitNewChartForm reads its own WsKey parameter, not this property.
            /// </summary>
            public static string WsKey { get; set; }
            private static string _CompareAxChartTagText;
            public static string CompareAxChartTagText {
                get { return _CompareAxChartTagText; }
                set { _CompareAxChartTagText = value; }
            }

            private static bool _CompareDone;
            public static bool CompareDone {
                get { return _CompareDone; }
                set { _CompareDone = value; }
            }

            /// <summary>
            /// Returns true only while the workspace holds fewer charts than the configured
            /// maximum.
            /// </summary>
            public static bool InitNewChartForm(string WsKey) {
                bool IsNew = false;
                WsCompareCharting.Charter ws = WsCompareCharting.GetWS(WsKey);
                // Because the test is >=, a count equal to the maximum already blocks a new chart;
                // with a maximum of 4 and 4 charts open, the message shows and false is returned.
                if (ws.GetChartCount() >= Preferences.Metrics.MaximumCharts) {
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(FenbeNor.CacheManager.CacheManager.UIManagerForm,
                        "Maximum allowed (" + Preferences.Metrics.MaximumCharts.ToString() + ") Compare Charts has been reached!",
                        "Compare Chart", System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information);
                    IsNew = false;
                } else {
                    IsNew = true;
                }
                return IsNew;
            }
        }

        /// <summary>
        /// Update Labels and Form Titles
        /// </summary>
        public static void MakeChartTitles(AxStockChartX AxChart, Dictionary<string, BarStaticItem> dicStatusbar = null) {
            try {
                string strChartTagText = AxChart.Tag.ToString();
                string[] stTags = strChartTagText.Split('|');
                // The short title (type 3) labels the windows, while the status bar gets the full
                // title (type 0); a null Tag, a missing parent or a failing parse lands in the
                // catch below.
                string strDisplayText = ExtractChartTagText(strChartTagText, 3);

                AxChart.Parent.Text = strDisplayText;
                // Up to two further ancestors receive the same text, each only if it exists.
                if (AxChart.Parent.Parent != null)
                    AxChart.Parent.Parent.Text = AxChart.Parent.Text;
                if (AxChart.Parent.Parent != null && AxChart.Parent.Parent.Parent != null)
                    AxChart.Parent.Parent.Parent.Text = AxChart.Parent.Text; //LayoutControl

                Utilities.Commons.UpdateStatusbar(ExtractChartTagText(strChartTagText, 0), "NULL", string.Empty, string.Empty);
                if (dicStatusbar != null)
                    Commons.UpdateStatusbar(dicStatusbar, ExtractChartTagText(strChartTagText, 0), "NULL", string.Empty, string.Empty);
            } catch (Exception ex) {
                FenbeNor.Utilities.Log4FenbeNor.LogError(string.Format("MakeChartTitles! {0}", (ex.Message + ex.StackTrace)));
                // On failure the main status bar, and the optional dictionary of status items, are
                // reset to empty text rather than left showing an older title.
                Utilities.Commons.UpdateStatusbar(string.Empty, "NULL", string.Empty, string.Empty);
                if (dicStatusbar != null)
                    Commons.UpdateStatusbar(dicStatusbar, string.Empty, "NULL", string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// Builds display text from a chart tag.
        /// </summary>
        /// <param name="strText"></param>
        /// <param name="intType">0 for the full title, 3 for the short title</param>
        /// <returns></returns>
        public static string ExtractChartTagText(string strText, int intType = 0) {
            // A null strText throws here; a tag with fewer than six fields throws on the next
            // line, before the try, so the caller must handle it.
            string[] ChartTagsTexts = strText.Split('|');
            string strFinalReturnValue = null;
            string strFinalDays = null;
            string strFinalPeriods = null;
            string strFinalPeriodUnit = null;
            FenbeNor.Graph.Utilities.Commons.GetExchangeDisplayName(ChartTagsTexts[5]);

            try {
                // Days
                if (ChartTagsTexts[2] == "1") {
                    strFinalDays = "1 Day";
                } else if (ChartTagsTexts[2] == "2") {
                    strFinalDays = "1 Week";
                } else if (ChartTagsTexts[2] == "3") {
                    strFinalDays = "1 Month";
                }

                // Period
                strFinalPeriods = ChartTagsTexts[3];
                // With field 2 = "2", field 3 = "6" and field 4 = "M", the bracketed part reads "(
                // 1 Week - 6 Month / " followed by field 12.
                if (ChartTagsTexts[4] == "W") {
                    strFinalPeriodUnit = "Week";
                } else if (ChartTagsTexts[4] == "M") {
                    strFinalPeriodUnit = "Month";
                } else if (ChartTagsTexts[4] == "Y") {
                    strFinalPeriodUnit = "Year";
                } 

                if (intType == 0) {
                    // Both fields 15 and 17 blank means no second symbol, giving the single-symbol
                    // form; a tag with fewer than 18 fields throws here and the catch returns the
                    // raw tag.
                    if ((ChartTagsTexts[17].Trim().Length == 0) && (ChartTagsTexts[15].Trim().Length == 0)) {
                        strFinalReturnValue = "Chart - Symbol: " + ChartTagsTexts[7] + " of " + ChartTagsTexts[5] + " ...  " +
                            "( " + strFinalDays + " - " + strFinalPeriods + " " + strFinalPeriodUnit + " / " + ChartTagsTexts[12] + " )";
                    } else {
                        strFinalReturnValue = "Chart - Symbol: " + ChartTagsTexts[7] + " of " + ChartTagsTexts[5] + " " +
                        "vs " + ChartTagsTexts[17] + " of " + ChartTagsTexts[15] + " " +
                        "( " + strFinalDays + " - " + strFinalPeriods + " " + strFinalPeriodUnit + " / " + ChartTagsTexts[12] + " )";
                    }
                } else if (intType == 3) {
                    if ((ChartTagsTexts[17].Trim().Length == 0) && (ChartTagsTexts[15].Trim().Length == 0)) {
                        strFinalReturnValue = ChartTagsTexts[7] + "/" + ChartTagsTexts[5] + " ... ";
                    } else {
                        strFinalReturnValue = ChartTagsTexts[7] + "/" + ChartTagsTexts[5] + " " +
                        "vs " + ChartTagsTexts[17] + "/" + ChartTagsTexts[15];
                    }
                } else {
                    // Types other than 0 and 3 produce just "!".
                    strFinalReturnValue = "!";
                }
            } catch {
                strFinalReturnValue = strText;
            }
            // Newlines are stripped from every result, including the raw tag returned by the catch
            // path.
            return strFinalReturnValue.Replace("\n", string.Empty);
        }
    }
}
