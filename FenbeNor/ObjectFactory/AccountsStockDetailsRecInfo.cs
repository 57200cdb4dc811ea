/*
 * Holds the current-settlement balances and limits for one stock row as five long values, each
 * with a pass-through property, plus an exchange identifier string. StockAuctionStmtDetInfo uses
 * the same field names.
 */
using System.ComponentModel.Design;

namespace FenbeNor.ObjectFactory
{
    public class AccountsStockDetailsRecInfo : BaseObject
    {
        /// <summary>
        /// This string has no property, so code can reach it only through the public field.
        /// </summary>
        public string m_sExchangeID;
        public long m_lBalanceCurrentStlBought;
        public long m_lBalanceCurrentStlSold;
        public long m_lBalanceCurrentSettlementShortSold;
        public long m_lLmtNetAvailOrBlkCurrentStl;
        public long m_lLmtMaxAvailForSale;

        public long BalanceCurrentStlBought
        { get { return m_lBalanceCurrentStlBought; } set { m_lBalanceCurrentStlBought = value; } }  
        public long BalanceCurrentStlSold 
        { get { return m_lBalanceCurrentStlSold; } set { m_lBalanceCurrentStlSold = value; } }
        public long BalanceCurrentSettlementShortSold 
        { get { return m_lBalanceCurrentSettlementShortSold; } set { m_lBalanceCurrentSettlementShortSold = value; } }
        public long LmtNetAvailOrBlkCurrentStl
        { get { return m_lLmtNetAvailOrBlkCurrentStl; } set { m_lLmtNetAvailOrBlkCurrentStl = value; } }
        /// <summary>
        /// Every value here is a signed long with no checks, so zero or negative amounts are stored
        /// as given.
        /// </summary>
        public long LmtMaxAvailForSale { get { return m_lLmtMaxAvailForSale; } set { m_lLmtMaxAvailForSale = value; } }
    }
}
