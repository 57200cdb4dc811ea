/*
 * Holds one market-status record. Exchange destination, product, CIFFCode and trading-session
 * status are stored as strings, and session start, session end and OrigTime are stored as longs.
 * Each property reads and writes its own field with no conversion.
 */
using Dapfor.Net.Data;

namespace FenbeNor.ObjectFactory.MarketDetails
{
    public class MarketStatus : BaseObject
    {
       
        private string m_sExDestination;
        private string m_sProduct;
        private string m_sCIFFCode;
        /// <summary>
        /// This field holds a string, as the TradSesStatus property does; its l prefix does not
        /// reflect its type.
        /// </summary>
        private string m_lTradSesStatus;
        /// <summary>
        /// The three time values are kept as raw longs. No unit or conversion is applied in this
        /// class, and each one is 0 until set.
        /// </summary>
        private long m_lTradSesStartTime;
        private long m_lTradSesEndTime;
        private long m_lOrigTime;




        /// <summary>
        /// stored Exchange Destination.
        /// </summary>
        public string ExDestination
        {
            get { return m_sExDestination; }
            set { m_sExDestination = value; }
        }
        
        /// <summary>
        /// stored Product type .
        /// </summary>
        public string Product
        {
            get { return m_sProduct; }
            set { m_sProduct = value; }
        }

        /// <summary>
        /// stored CIFFCode type .
        /// </summary>
        public string CIFFCode
        {
            get { return m_sCIFFCode; }
            set { m_sCIFFCode = value; }
        }

        /// <summary>
        /// stored TradSesStatus.
        /// </summary>
        public string TradSesStatus
        {
            get { return m_lTradSesStatus; }
            set { m_lTradSesStatus = value; }
        }

        public long TradSesStartTime
        {
            get { return m_lTradSesStartTime; }
            set { m_lTradSesStartTime = value; }
        }

        public long TradSesEndTime
        {
            get { return m_lTradSesEndTime; }
            set { m_lTradSesEndTime = value; }
        }

        public long OrigTime
        {
            get { return m_lOrigTime; }
            set { m_lOrigTime = value; }
        }
    }

}
