/*
 * Carries the symbol strings and report type for a stock request; each property is a plain get/set
 * with no checks, so null or empty values pass through unchanged.
 */
#region "Imports"

using FenbeNor.ObjectFactory;

#endregion

namespace FenbeNor.ObjectFactory.MarketDetails
{
    public class StockRequest : BaseObject
    {
        #region Variables

        private string m_UniqueSymbol, m_sUniqueSymbolAPI;
        private string m_sReportType;

        #endregion

        #region Properties

        public string UniqueSymbol
        {
            get { return m_UniqueSymbol; }
            set { m_UniqueSymbol = value; }
        }
        public string UniqueSymbolAPI
        {
            get { return m_sUniqueSymbolAPI; }
            set { m_sUniqueSymbolAPI = value; }
        }
        public string ReportType
        {
            get { return m_sReportType; }
            set { m_sReportType = value; }
        }
        #endregion
    }
}
