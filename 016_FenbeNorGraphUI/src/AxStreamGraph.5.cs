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
    }
}
