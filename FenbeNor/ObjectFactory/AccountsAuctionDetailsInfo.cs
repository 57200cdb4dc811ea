/*
 * Holds one auction detail row for a symbol: two strings and six long values. Each value lives in
 * a public field and has a property that reads and writes that same field with no checks. Since
 * both the field and the property are public, a write through either one is seen through the
 * other.
 */
using System.ComponentModel.Design;

namespace FenbeNor.ObjectFactory
{
    public class AccountsAuctionDetailsInfo : BaseObject 
    {
        /// <summary>
        /// Until they are set, the strings read as null and the longs as 0, so an unfilled row
        /// reports zero quantities rather than failing.
        /// </summary>
        public string m_sSymbol;
        public string m_sExchSymbol;
        public long m_lSettlementNo;
        /// <summary>
        /// Both dates are plain long values; this class does no conversion and no range check on
        /// them.
        /// </summary>
        public long m_lSettlementDate;
        public long m_lBalanceMargin;
        public long m_lNonDeliveredBuyQty;
        public long m_lShortSellQty;
        public long m_lAuctionDate;

        public string Symbol
        {
            get { return m_sSymbol; }
            set { m_sSymbol = value; }
        }
        public string ExchSymbol
        {
            get { return m_sExchSymbol; }
            set { m_sExchSymbol = value; }
        }
        public long SettlementNo
        {
            get { return m_lSettlementNo; }
            set { m_lSettlementNo = value; }
        }
        public long SettlementDate
        {
            get { return m_lSettlementDate; }
            set { m_lSettlementDate = value; }
        }
        public long BalanceMargin
        {
            get { return m_lBalanceMargin; }
            set { m_lBalanceMargin = value; }
        }
        public long NonDeliveredBuyQty
        {
            get { return m_lNonDeliveredBuyQty; }
            set { m_lNonDeliveredBuyQty = value; }
        }
        public long ShortSellQty 
        {
            get { return m_lShortSellQty; }
            set { m_lShortSellQty = value; }
        }
        public long AuctionDate
        {
            get { return m_lAuctionDate; }
            set { m_lAuctionDate = value; }
        }
    }
}
