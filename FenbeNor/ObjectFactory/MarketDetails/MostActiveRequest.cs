/*
 * Carries the parameters of a most-active request: product, destination, request type, an
 * all-stocks selector, a date, a time and a market-watch group. Every property passes straight
 * through to its field with no defaults, so unset strings stay null and the date and time stay
 * zero.
 */
namespace FenbeNor.ObjectFactory.MarketDetails
{
    public class MostActiveRequest : BaseObject
    {
        private string m_sProduct;
        public string Product
        {
            get { return m_sProduct; }
            set { m_sProduct = value; }
        }

        private string m_sExDestination;
        public string ExDestination
        {
            get { return m_sExDestination; }
            set { m_sExDestination = value; }
        }

        private string m_sRequestType;
        public string RequestType
        {
            get { return m_sRequestType; }
            set { m_sRequestType = value; }
        }

        /// <summary>
        /// AllStocks is a free string rather than a bool. This class does not limit the values it
        /// can take.
        /// </summary>
        private string m_sAllStocks;
        public string AllStocks
        {
            get { return m_sAllStocks; }
            set { m_sAllStocks = value; }
        }

        /// <summary>
        /// The date and time are kept as separate raw longs, and nothing here converts or combines
        /// them.
        /// </summary>
        private long m_lRequestDate;
        public long RequestDate
        {
            get { return m_lRequestDate; }
            set { m_lRequestDate = value; }
        }

        private long m_lRequestTime;
        public long RequestTime
        {
            get { return m_lRequestTime; }
            set { m_lRequestTime = value; }
        }
        private string m_sMktWatchGroup;
        public string MktWatchGroup 
        {
            get { return m_sMktWatchGroup; }
            set { m_sMktWatchGroup = value; }
        }

    }
}
