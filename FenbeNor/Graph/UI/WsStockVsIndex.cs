/*
 * Keeps one static, process-wide registry of Charter objects keyed by string, with static methods
 * to create, fetch, remove, clear and count them. GetWS finds a key only after SetWS has added it,
 * and repeated SetWS calls keep the first Charter. Each Charter holds its own map from string keys
 * to open-form objects, where adding under an existing key replaces the earlier entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.Graph.Utilities;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid;

namespace FenbeNor.Graph.UI
{
    public class WsStockVsIndex
    {
        /// <summary>
        /// Shared by every caller in the process; entries stay until RemoveWS or ClearWS takes them
        /// out.
        /// </summary>
        private static Dictionary<string, Charter> dictionary = new Dictionary<string, Charter>();

        /// <summary>
        /// Create WS Chart
        /// </summary>
        /// <param name="_key"></param>
        /// <returns></returns>
        public static Boolean SetWS(string _key)
        {
            Boolean ReturnValue = false;
            try
            {
                // The ContainsKey check means a second SetWS with the same key keeps the existing
                // Charter and its open forms and still returns true. A null key makes ContainsKey
                // throw, and the catch turns that into false.
                if (!dictionary.ContainsKey(_key))
                    dictionary.Add(_key, new Charter(_key));
                ReturnValue = true;
            }
            catch
            {
                ReturnValue = false;
            }
            return ReturnValue;
        }

        /// <summary>
        /// Get WS Chart
        /// </summary>
        /// <param name="_key"></param>
        /// <returns></returns>
        public static Charter GetWS(string _key)
        {
            try
            {
                // Null comes back both for an unknown key and for a null key, because the thrown
                // exception is caught, so callers must check for null.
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
        /// Remove WS Chart
        /// </summary>
        /// <param name="_key"></param>
        /// <returns></returns>
        public static Boolean RemoveWS(string _key)
        {
            try
            {
                // False means nothing was removed, either because the key was absent or because
                // the key was null and the exception was caught.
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

        /// <summary>
        /// Clear all chart
        /// </summary>
        public static void ClearWS()
        {
            // Charters that callers already hold remain usable, but GetWS can no longer reach
            // them.
            dictionary.Clear();
        }

        /// <summary>
        /// Get number of chart
        /// </summary>
        /// <returns></returns>
        public static int GetWSCount()
        {
            return dictionary.Count;
        }

        public class Charter
        {
            /// <summary>
            /// Values are stored as Object, so callers must cast what GetOpenForm returns.
            /// </summary>
            private Dictionary<String, Object> dicOpenForm;
            private String WsKey;

            public Charter(String WsKey)
            {
                dicOpenForm = new Dictionary<String, Object>();
                this.WsKey = WsKey;
            }

            /// <summary>
            /// Add Open Form
            /// </summary>
            /// <param name="strKey"></param>
            /// <param name="frmObj"></param>
            public void AddOpenForm(string strKey, Object frmObj)
            {
                // Dictionary.Add throws on a duplicate key, so the old entry is removed first.
                // Adding "A" twice leaves one entry holding the second object.
                if (dicOpenForm.ContainsKey(strKey))
                    dicOpenForm.Remove(strKey);

                dicOpenForm.Add(strKey, frmObj);
            }

            /// <summary>
            /// Remove Open Form
            /// </summary>
            /// <param name="strKey"></param>
            public void RemoveOpenForm(string strKey)
            {
                // A missing key is ignored without error.
                if (dicOpenForm.ContainsKey(strKey))
                    dicOpenForm.Remove(strKey);
            }

            /// <summary>
            /// Remove all Form
            /// </summary>
            public void RemoveAllOpenForm()
            {
                dicOpenForm.Clear();
            }

            /// <summary>
            /// Get Open Form
            /// </summary>
            /// <param name="strKey"></param>
            /// <returns></returns>
            public Object GetOpenForm(string strKey)
            {
                try
                {
                    // A missing key and a stored null value both return null, so callers cannot
                    // tell them apart.
                    if (dicOpenForm.ContainsKey(strKey))
                        return dicOpenForm[strKey];
                    else
                        return null;
                }
                catch
                {
                    return null;
                }
            }

            /// <summary>
            /// Get number of charts
            /// </summary>
            /// <returns></returns>
            public int GetChartCount()
            {
                // Counts open-form entries, not distinct objects, so one object stored under two
                // keys counts as 2.
                return dicOpenForm.Count;
            }
        }
    }
}
