/*
 * Keeps one Charter per workspace key in a static dictionary, created on demand by SetWS. Each
 * Charter maps chart keys to chart controls, stores one selected chart-form name under a fixed
 * key, and uses a slot table sized by MaximumCharts to number chart names. GetChartName reserves
 * the lowest free slot and returns "CompareChart" + WsKey + number. RemoveChart parses that number
 * back out and frees the slot. Example: with WsKey "W" and slot 1 taken, GetChartName returns
 * "CompareChartW2", and RemoveChart("CompareChartW2") frees slot 2.
 */
using System;
using System.Collections.Generic;

namespace FenbeNor.Graph.UI
{
    public class WsCompareCharting
    {
        #region Variables

        /// <summary>
        /// Shared by all callers; access is not synchronised.
        /// </summary>
        private static Dictionary<string, Charter> dictionary = new Dictionary<string, Charter>();

        #endregion

        public class Charter
        {
            #region Variables

            Dictionary<string, AxSTOCKCHARTXLib.AxStockChartX> dicSelectedChart;
            Dictionary<string, string> dicSelectedChartFormName;
            /// <summary>
            /// Slot i holds i+1 while reserved and 0 while free.
            /// </summary>
            private int[] FreeChartIndex;
            private String WsKey;

            #endregion

            public Charter(String WsKey)
            {
                dicSelectedChart = new Dictionary<string, AxSTOCKCHARTXLib.AxStockChartX>();
                dicSelectedChartFormName = new Dictionary<string, string>();
                FreeChartIndex = new int[Utilities.Preferences.Metrics.MaximumCharts];
                this.WsKey = WsKey;
            }

            #region Functions

            /// <summary>
            /// Replaces any chart already stored under the key instead of throwing on a duplicate.
            /// </summary>
            public void AddChart(string strKey, AxSTOCKCHARTXLib.AxStockChartX AxChart)
            {
                if (dicSelectedChart.ContainsKey(strKey))
                {
                    dicSelectedChart.Remove(strKey);
                }
                dicSelectedChart.Add(strKey, AxChart);
            }

            /// <summary>
            /// Frees the numbered slot even when the key was not in the dictionary.
            /// </summary>
            public void RemoveChart(string strKey)
            {
                if (dicSelectedChart.ContainsKey(strKey))
                {
                    dicSelectedChart.Remove(strKey);
                }
                SetFreeIndex(strKey);
            }

            /// <summary>
            /// Only the chart map is emptied; slot reservations are left as they are.
            /// </summary>
            public void RemoveAllChart()
            {
                dicSelectedChart.Clear();
            }

            public AxSTOCKCHARTXLib.AxStockChartX GetChart(string strKey)
            {
                try
                {
                    if (dicSelectedChart.ContainsKey(strKey))
                    {
                        return dicSelectedChart[strKey];
                    }
                    else
                        return null;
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
            /// Only one name is stored; each call overwrites the previous one.
            /// </summary>
            public void SetChartBearer(string strValue)
            {
                if (dicSelectedChartFormName.ContainsKey("ChartFormSelected"))
                {
                    dicSelectedChartFormName.Remove("ChartFormSelected");
                }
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
                    else
                        return null;
                }
                catch
                {
                    return null;
                }
            }

            /// <summary>
            /// Scans for the first 0 and reserves it. When every slot is taken, or the table is
            /// empty, it returns 1 without reserving anything.
            /// </summary>
            private int GetFreeIndex()
            {
                int intRetValue = 1;

                for (int i = 0; i < FreeChartIndex.Length; i++)
                {
                    if (FreeChartIndex[i] == 0)
                    {
                        intRetValue = i + 1;
                        UpdateFreeIndex(intRetValue);
                        return intRetValue;
                    }
                }

                return intRetValue;
            }

            private void UpdateFreeIndex(int intIndex)
            {
                FreeChartIndex[intIndex - 1] = intIndex;
            }

            /// <summary>
            /// Takes the number left after stripping the "CompareChart"+WsKey prefix. If parsing
            /// fails, the value stays 1 and slot 1 is freed.
            /// </summary>
            private void SetFreeIndex(string strName)
            {
                int intRetValue = 1;

                try
                {
                    intRetValue = int.Parse(strName.Replace("CompareChart" + WsKey, ""));
                }
                catch { }
                FreeChartIndex[intRetValue - 1] = 0;
            }

            public string GetChartName()
            {
                return "CompareChart" + WsKey + GetFreeIndex().ToString();
            }

            #endregion
        }

        #region Factory Functions

        /// <summary>
        /// Returns true both when the key is added and when it already exists, so calling it again
        /// keeps the existing Charter.
        /// </summary>
        public static bool SetWS(String _key)
        {
            bool blnRetValue = false;
            try
            {
                if (!(dictionary.ContainsKey(_key)))
                {
                    dictionary.Add(_key, new Charter(_key));
                }

                blnRetValue = true;
            }
            catch
            {
                blnRetValue = false;
            }
            return blnRetValue;
        }

        /// <summary>
        /// Returns null for an unknown key, so callers must check the result.
        /// </summary>
        public static Charter GetWS(String _key)
        {
            try
            {
                if (dictionary.ContainsKey(_key))
                {
                    return dictionary[_key];
                }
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
        public static bool RemoveWS(String _key)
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
        #endregion
    }
}
