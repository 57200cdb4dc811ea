/*
 * Holds one row of current-settlement balances and limits: an exchange identifier string and five
 * signed long values. Each value has a property that reads and writes its public field with no
 * checks. The field names match AccountsStockDetailsRecInfo, where the identifier has no property.
 */
namespace FenbeNor.ObjectFactory
{
    public class StockAuctionStmtDetInfo : BaseObject
    {
        /// <summary>
        /// This string is not checked for format or null.
        /// </summary>
        public string m_sExchangeID;
        public long m_lBalanceCurrentStlBought;
        public long m_lBalanceCurrentStlSold;
        public long m_lBalanceCurrentSettlementShortSold;
        public long m_lLmtNetAvailOrBlkCurrentStl;
        public long m_lLmtMaxAvailForSale;

        public string ExchangeID
        {
            get { return m_sExchangeID; }
            set { m_sExchangeID = value; }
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
        /// <summary>
        /// All five amounts are signed longs, so zero or negative values pass through unchanged.
        /// </summary>
        public long LmtMaxAvailForSale
        {
            get { return m_lLmtMaxAvailForSale; }
            set { m_lLmtMaxAvailForSale = value; }
        }
    }
}
