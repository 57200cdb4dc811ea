/*
 * Holds one stock auction row: symbol, exchange symbol and exchange identifier strings plus five
 * long values for settlement number and date, undelivered buy and short-sell quantities, and
 * auction date. Every value is a public field with a property that passes reads and writes
 * straight through. Unlike AccountsAuctionDetailsInfo, it carries an exchange identifier and has
 * no BalanceMargin value.
 */
namespace FenbeNor.ObjectFactory
{
    public class StockAuctionAution : BaseObject
    {
        public string m_sSymbol;
        public string m_sExchSymbol;
        public string m_sExchangeID;
        public long m_lSettlementNo;
        /// <summary>
        /// Dates are kept as raw long values, with no conversion or validation in this class.
        /// </summary>
        public long m_lSettlementDate;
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
        public string ExchangeID
        {
            get { return m_sExchangeID; }
            set { m_sExchangeID = value; }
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
