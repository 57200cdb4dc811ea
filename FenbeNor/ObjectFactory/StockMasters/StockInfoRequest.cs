/*
 * Carries the parameters of a stock information request: product type, two symbol forms, exchange
 * destination, a transaction date and time stored as longs, a code and a report type. Each
 * property only reads and writes its own private field. A fresh instance holds null strings and a
 * zero date and time until a caller sets them. Nothing here checks that the values agree with each
 * other.
 */
namespace FenbeNor.ObjectFactory.StockMasters
{
    public class StockInfoRequest : BaseObject
    {
        private string m_sProductType;
        private string m_sUniqueSymbol;
        private string m_sExDestination;
        private long m_lTransactionDate;
        private long m_lTransactionTime;
        private string m_sUniqueSymbolAPI;
        private string m_sCiffCode;
        private string m_sReportType;

        public string ProductType
        {
            get { return m_sProductType; }
            set { m_sProductType = value; }
        }

        public string UniqueSymbol
        {
            get { return m_sUniqueSymbol; }
            set { m_sUniqueSymbol = value; }
        }

        public string ExDestination
        {
            get { return m_sExDestination; }
            set { m_sExDestination = value; }
        }

        public long TransactionDate
        {
            get { return m_lTransactionDate; }
            set { m_lTransactionDate = value; }
        }

        public long TransactionTime
        {
            get { return m_lTransactionTime; }
            set { m_lTransactionTime = value; }
        }

        /// <summary>
        /// UniqueSymbolAPI is stored apart from UniqueSymbol, so setting one never updates the
        /// other.
        /// </summary>
        public string UniqueSymbolAPI
        {
            get { return m_sUniqueSymbolAPI; }
            set { m_sUniqueSymbolAPI = value; }
        }

        public string CiffCode
        {
            get { return m_sCiffCode; }
            set { m_sCiffCode = value; }
        }

        public string ReportType
        {
            get { return m_sReportType; }
            set { m_sReportType = value; }
        }
    }
}
