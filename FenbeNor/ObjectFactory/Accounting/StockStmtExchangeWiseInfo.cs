/*
 * Holds one exchange's stock-statement balances and limits as six plain values. Each property
 * reads and writes the same field it wraps, with no checks and no derived figures.
 */
namespace FenbeNor.ObjectFactory.Accounting
{
    public class StockStmtExchangeWiseInfo : BaseObject
    {
        /// <summary>
        /// These fields are public, so code can set them directly and skip the properties; both
        /// routes change the same storage. A new instance starts with a null destination and zero
        /// in every long.
        /// </summary>
        public string m_sExDestination;
        public long m_lBalanceCurrentStlBought;
        public long m_lBalanceCurrentStlSold;
        public long m_lBalanceCurrentSettlementShortSold;
        public long m_lLmtNetAvailOrBlkCurrentStl;
        public long m_lLmtMaxAvailForSale;

        public string ExDestination
        {
            get { return m_sExDestination; }
            set { m_sExDestination = value; }
        }

        public long BalanceCurrentStlBought
        {
            get { return m_lBalanceCurrentStlBought; }
            set { m_lBalanceCurrentStlBought = value; }
        }

        public long BalanceCurrentStlSold
        {
            get { return m_lBalanceCurrentStlSold; }
            set { m_lBalanceCurrentStlSold = value; }
        }

        public long BalanceCurrentSettlementShortSold
        {
            get { return m_lBalanceCurrentSettlementShortSold; }
            set { m_lBalanceCurrentSettlementShortSold = value; }
        }

        public long LmtNetAvailOrBlkCurrentStl
        {
            get { return m_lLmtNetAvailOrBlkCurrentStl; }
            set { m_lLmtNetAvailOrBlkCurrentStl = value; }
        }

        public long LmtMaxAvailForSale
        {
            get { return m_lLmtMaxAvailForSale; }
            set { m_lLmtMaxAvailForSale = value; }
        }
    }
}
