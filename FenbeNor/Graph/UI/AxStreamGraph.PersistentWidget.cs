#region using directives

using DevExpress.XtraEditors;
using FenbeNor.Interfaces;

#endregion

namespace FenbeNor.Graph.UI
{
    /// <summary>
    /// Stock chart graph
    /// </summary>
    public partial class AxStreamGraph : XtraUserControl, IPersistentWidget
    {
        #region Structures

        /// <summary>
        /// Structure, that stores bar data. 
        /// </summary>
        private struct BarData
        {
            /// <summary>
            /// Date of the bar. 
            /// </summary>
            public double jDate;
            /// <summary>
            /// Open price of the bar. 
            /// </summary>
            public double OpenPrice;
            /// <summary>
            /// High price of the bar. 
            /// </summary>
            public double HighPrice;
            /// <summary>
            /// Low price of the bar. 
            /// </summary>
            public double LowPrice;
            /// <summary>
            /// Close price of the bar. 
            /// </summary>
            public double ClosePrice;
            /// <summary>
            /// Volume of the bar. 
            /// </summary>
            public double Volume;
        }

        #endregion

        #region Delegates

        /// <summary>
        /// Updates the legend value.
        /// </summary>
        private delegate void DoUpdateLegendValue();

        #endregion

        #region IPersistentWidget Members

        public string WorkspaceName { get; set; }
        public void InitializeControl() { }
        public void LoadInternalLayout(string FileName) { }
        public void LoadInternalLayout(string FileName, params object[] Values) { }
        public void ResetData() { }
        public void RestoreIDefaultGridLayout() { }
        public void SaveIGridLayout() { }
        public string SaveInternalLayout() { return null; }
        public string SaveInternalLayout(params object[] Values) { return null; }
        public bool ShowGridLayoutContextMenu { get { return false; } }

        /// <summary>
        /// Fixed name under which this widget is saved in a workspace.
        /// </summary>
        public string WidgetClassName { get { return "MTAS_STREAMCHART"; } }

        /// <summary>
        /// "chart name,Tag,key": OpenChart reopens a saved chart from its Tag and key.
        /// </summary>
        public string WidgetClassUSymbol
        {
            get { return AxStockChartX.Name + "," + AxStockChartX.Tag + "," + _Key; }
        }

        public string UIMode
        {
            get { return _uiMode; }
            set { _uiMode = value; }
        }

        public string SyncLink
        {
            get { return _syncLink; }
            set { _syncLink = value; }
        }

        #endregion
    }
}
