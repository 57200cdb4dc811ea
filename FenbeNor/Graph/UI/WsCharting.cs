/*
 * Keeps one Charter per workspace key in a static registry and opens database-backed charts inside
 * a form or an AxGraph panel. A Charter records the charts opened in its workspace by name, the
 * name of the form that holds them, and a slot array. The slot array hands out chart names of the
 * form "Chart" + key + number and takes the numbers back when charts close. OpenChart parses a
 * comma-separated descriptor into the shared Preferences.ChartParams and builds a pipe-delimited
 * Tag. It then creates or reuses a chart control, loads the chart database and finally loads the
 * chart data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using STOCKCHARTXLib;
using AxSTOCKCHARTXLib;
using FenbeNor.DataLayer;
using FenbeNor.Utilities;
using FenbeNor.Graph.Utilities;

namespace FenbeNor.Graph.UI
{
    public class WsCharting
    {
        /// <summary>
        /// Process-wide registry shared by all windows. SetWS, GetWS, RemoveWS and ClearWS are the
        /// only code that changes or reads it.
        /// </summary>
        private static Dictionary<string, Charter> dictionary = new Dictionary<string, Charter>();

        public class Charter
        {
            // Contains the list of Platfrom wise Charts opened from DB
            private Dictionary<string, AxStockChartX> dicSelectedChart;
            // Contains details about the form on which the chart was opened from DB 
            Dictionary<string,string> dicSelectedChartFormName;
            /// <summary>
            /// One slot per allowed chart, sized from MaximumCharts when the Charter is built. Slot
            /// i holds i + 1 while its name is in use and 0 while it is free.
            /// </summary>
            private int[] FreeChartIndex;
            private string WsKey;

            public Charter(string WsKey)
            {
                dicSelectedChart = new Dictionary<string, AxStockChartX>();
                dicSelectedChartFormName = new Dictionary<string, string>();
                FreeChartIndex = new int[Preferences.Metrics.MaximumCharts];
                this.WsKey = WsKey;
            }

            /// <summary>
            /// A key that is already present is replaced rather than causing a duplicate-key
            /// exception. Adding a chart does not reserve a name slot; GetChartName does that.
            /// </summary>
            public void AddChart(string strKey, AxStockChartX AxChart)
            {
                if (dicSelectedChart.ContainsKey(strKey))
                    dicSelectedChart.Remove(strKey);
                dicSelectedChart.Add(strKey, AxChart);
            }

            /// <summary>
            /// Frees the name slot even when the key was not registered, so a name from
            /// GetChartName can be released before AddChart is called.
            /// </summary>
            public void RemoveChart(string strKey)
            {
                if (dicSelectedChart.ContainsKey(strKey))
                    dicSelectedChart.Remove(strKey);
                SetFreeIndex(strKey);
            }

            public void RemoveAllChart()
            {
                dicSelectedChart.Clear();
            }

            /// <summary>
            /// Returns null for an unknown key; a null key makes ContainsKey throw, and the catch
            /// turns that into null as well.
            /// </summary>
            public AxStockChartX GetChart(string strKey)
            {
                try
                {
                    if (dicSelectedChart.ContainsKey(strKey))
                    {
                        return dicSelectedChart[strKey];
                    }
                    else return null;
                }
                catch
                {
                    return null;
                }
            }

            public int GetChartCount()
            {
                return dicSelectedChart.Count;
            }

            /// <summary>
            /// Only one form name is kept, under the fixed key "ChartFormSelected"; each call
            /// overwrites the previous value.
            /// </summary>
            public void SetChartBearer(string strValue)
            {
                if (dicSelectedChartFormName.ContainsKey("ChartFormSelected"))
                    dicSelectedChartFormName.Remove("ChartFormSelected");
                dicSelectedChartFormName.Add("ChartFormSelected", strValue);
            }

            public string GetChartBearer()
            {
                try
                {
                    if (dicSelectedChartFormName.ContainsKey("ChartFormSelected"))
                    {
                        return dicSelectedChartFormName["ChartFormSelected"];
                    }
                    else return null;
                }
                catch
                {
                    return null;
                }
            }

             // Chart1 , Chart2 so on ..
            
            private int GetFreeIndex()
            {
                // Takes the first free slot and returns its 1-based number. With slots [1, 2, 0,
                // …] it marks slot 2 with 3 and returns 3.
                int intIndex = 1;
                
                for (int index = 0; index < FreeChartIndex.Length; index++)
                {
                    if ( FreeChartIndex[index] == 0)
                    {
                        intIndex = index + 1;
                        UpdateFreeIndex(intIndex);
                        return intIndex;
                    }
                }
                return intIndex;
            }

            private void UpdateFreeIndex(int intIndex)
            {
                FreeChartIndex[intIndex - 1] = intIndex;
            }

            private void SetFreeIndex(string strName)
            {
                int intIndex=1;
                try
                {
                    // Strips "Chart" + WsKey to get the number back. With WsKey "W1", the name
                    // "ChartW13" yields 3, which clears slot 2.
                    intIndex = int.Parse(strName.Replace("Chart" + WsKey, ""));
                }
                catch { }
                FreeChartIndex[intIndex - 1] = 0;
               
            }
           
            // To generate a unique name for the chart inside the panel or form
            public string GetChartName()
            {
                // Each call reserves a slot, so the name should be released later through
                // RemoveChart.
                return "Chart" + WsKey + GetFreeIndex().ToString();
            }
        }

        /// <summary>
        /// Creates a Charter only for a new key and returns true whether it was created or already
        /// present. False comes only from an exception, such as a null key.
        /// </summary>
        public static bool SetWS(string _key)
        {
            bool retValue = false;
            
            try
            {
                if (!dictionary.ContainsKey(_key))
                    dictionary.Add(_key, new Charter(_key));
                retValue = true;
            }
            catch
            {
                retValue = false;
            }
            return retValue;
        }

        /// <summary>
        /// Returns null for an unknown key or a null key.
        /// </summary>
        public static Charter GetWS(string _key)
        {
            try
            {
                if (dictionary.ContainsKey(_key))
                    return dictionary[_key];
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns true only when an entry was actually removed.
        /// </summary>
        public static bool RemoveWS(string _key)
        {
            try
            {
                if (dictionary.ContainsKey(_key))
                {
                    dictionary.Remove(_key);
                    return true;
                }
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        public static void ClearWS()
        {
            dictionary.Clear();
        }

        public static int GetWSCount()
        {
            return dictionary.Count;
        }

        /// <summary>
        /// TagText must hold at least six comma-separated fields: product (an integer), unique
        /// symbol, expiry, exchange, symbol and a sixth value that goes into the Tag and the
        /// database load. A parse or index failure is logged, shown in a message box and returns
        /// false.
        /// </summary>
        public static bool OpenChart(string TagText, string WsKey, object Target, AxStockChartX AxChart = null)
        {
            try
            {
                TagText = TagText.Replace("\n", string.Empty);
                // Newlines are removed before splitting, so a descriptor that wraps across lines
                // still parses into the same fields.
                string[] arrStr = TagText.Split(',');

                Preferences.ChartParams.Product = int.Parse(arrStr[0]);
                Preferences.ChartParams.UniqueSymbol = arrStr[1];  // uSym =10866 
                Preferences.ChartParams.ExpiryDate = arrStr[2]; // May Series
                Preferences.ChartParams.Exchange = arrStr[3];  // This is necessary to decide the path
                Preferences.ChartParams.Symbol = arrStr[4];  // This to be added in the Chart's Tag property

                AxStockChartX objCharter = null;

                // Only a candle chart, or a line chart with PriceLine 4 or 0, sets new text. Any
                // other combination keeps the SeriesTypeInfo left over from an earlier call.
                if (Preferences.ChartParams.SeriesType == STOCKCHARTXLib.SeriesType.stCandleChart)
                    Preferences.ChartParams.SeriesTypeInfo = "Candle";
                else if (Preferences.ChartParams.SeriesType == STOCKCHARTXLib.SeriesType.stLineChart &&
                    Preferences.ChartParams.PriceLine == 4)
                    Preferences.ChartParams.SeriesTypeInfo = "Line - Close Price Series";
                else if (Preferences.ChartParams.SeriesType == STOCKCHARTXLib.SeriesType.stLineChart && Preferences.ChartParams.PriceLine == 0)
                    Preferences.ChartParams.SeriesTypeInfo = "Line - All Price Series";
                Preferences.ChartParams.SeriesTypeInfo = Preferences.ChartParams.SeriesTypeInfo.Replace("&", "&&"); // To ensure that an & in the series is shown as such

                // Produces 13 '|' fields; the sixth descriptor field ends up at index 11 and
                // SeriesTypeInfo at index 12. The SeriesType enum is written as its member name.
                string Tag = Preferences.ChartParams.Product + "|" + Preferences.ChartParams.UniqueSymbol + "|" + Preferences.ChartParams.Periodicity + "|" + Preferences.ChartParams.Range + "|"
                + Preferences.ChartParams.RangeType + "|" + Preferences.ChartParams.Exchange + "|" + Preferences.ChartParams.ExpiryDate + "|" + Preferences.ChartParams.Symbol
                + "|" + Preferences.ChartParams.SeriesType + "|" + Preferences.ChartParams.PriceLine + "|" + Preferences.ChartParams.VolumeDisplayType + "|"
                + arrStr[5] + "|" + Preferences.ChartParams.SeriesTypeInfo;

                // Depending upon where the chart has to be added [form or panel]
                if ( Target != null)
                {
                    // A target that is neither a Form nor an AxGraph leaves objCharter null, so
                    // the method returns false.
                    if (Target is Form)
                        objCharter = Charting.MakeChart.MakeNewChartForm(Target as Form, Tag, WsKey);
                    else if (Target is AxGraph)
                        objCharter = Charting.MakeChart.MakeNewChartPanel(Target as AxGraph, Tag, WsKey);
                }
                else
                {
                    // With no target, an existing chart is reused; only its Tag is replaced before
                    // the data is loaded into it.
                    if (AxChart != null)
                    {
                        AxChart.Tag = Tag;
                        objCharter = AxChart as AxStockChartX;
                    }
                }
                //First Load Database
                
                if ( objCharter !=null)
                {
                    // The database must load before LoadChartData runs. A failed load shows a
                    // warning and skips the chart data, yet still reaches the final return true.
                    if (!Charting.MakeChart.LoadDataBaseFile(objCharter, Preferences.ChartParams.Product, Preferences.ChartParams.UniqueSymbol,
                                    Preferences.ChartParams.Periodicity, Preferences.ChartParams.Range, Preferences.ChartParams.RangeType,
                                    Preferences.ChartParams.ExpiryDate, Preferences.ChartParams.Exchange, Preferences.ChartParams.VolumeDisplayType, arrStr[5]))
                    {
                        MessageBox.Show(CacheManager.CacheManager.UIManagerForm, "Couldn't load Chart Database!", "Error: OpenChart", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {   //Then Load Chart
                        string strName = Preferences.ChartParams.Symbol;
                        Charting.MakeChart.LoadChartData(strName, objCharter, Preferences.ChartParams.VolumeDisplayType, false);
                    }
                }
                else return false;
            }
            catch (Exception ex)
            {
                // Message and stack trace are logged together before the user sees only the
                // message.
                Log4FenbeNor.LogError(string.Format("Error in OpenChart: {0}", ex.Message + ex.StackTrace));
                MessageBox.Show(CacheManager.CacheManager.UIManagerForm, ex.Message, "Error: OpenChart", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // True here means a chart control was obtained and no exception was thrown; it does
            // not confirm that the data loaded.
            return true;
        }
    }
}
