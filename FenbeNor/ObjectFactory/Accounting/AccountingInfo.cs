/*
 * Groups one accounting query's type with the result sections it can carry: margin statement
 * detail, stock and auction, PayInPayOut, cash statement, MFHolding, stock statement and its
 * detail, and order entry update. Each property is a plain get/set over a private field with no
 * checks, so a section stays unset until a caller assigns it, and callers decide which sections a
 * given query type fills. RefSeqNoOfRecords is the one value with a non-default starting point.
 */
namespace FenbeNor.ObjectFactory.Accounting
{
    public class AccountingInfo: BaseObject
    {
        /// <summary>
        /// Public field that AccountQueryType also reads and writes, so a direct write here is what
        /// the property returns.
        /// </summary>
        public string m_sAccountQueryType;
        /// <summary>
        /// Starts at 1, so an instance that never sets RefSeqNoOfRecords reports one record rather
        /// than zero.
        /// </summary>
        private short m_shRefSeqNoOfRecords = 1;
        private MarginStatementDetailInfo m_MarginStatementDetailInfo;
        private StockAndAuction m_StockAndAuctionInfo;
        private PayInPayOut m_PayInPayOut;
        private CashStament m_CashStament;
        private MFHolding m_MFHolding;
        private StockStatement m_StockStatement;
        private StockStatementDetailInfo m_StockStatementDetailInfo;
        private OrderEntryUpdate m_OrderEntryUpdate;

        public StockStatement StockStatement
        {
            get { return m_StockStatement; }
            set { m_StockStatement = value; }
        }

        public StockStatementDetailInfo StockStatementDetailInfo
        {
            get { return m_StockStatementDetailInfo; }
            set { m_StockStatementDetailInfo = value; }
        }
        public string AccountQueryType
        {
            get { return m_sAccountQueryType; }
            set { m_sAccountQueryType = value; }
        }

        public short RefSeqNoOfRecords
        {
            get { return m_shRefSeqNoOfRecords; }
            set { m_shRefSeqNoOfRecords = value; }
        }


        public MarginStatementDetailInfo MarginStatementDetailInfo
        {
            get { return m_MarginStatementDetailInfo; }
            set { m_MarginStatementDetailInfo = value; }
        }

        public StockAndAuction StockAndAuction
        {
            get { return m_StockAndAuctionInfo; }
            set { m_StockAndAuctionInfo = value; }
        }

        public PayInPayOut PayInPayOut
        {
            get { return m_PayInPayOut; }
            set { m_PayInPayOut = value; }
        }

        public CashStament CashStament
        {
            get { return m_CashStament; }
            set { m_CashStament = value; }
        }

        public MFHolding MFHolding
        {
            get { return m_MFHolding; }
            set { m_MFHolding = value; }
        }

        /// <summary>
        /// The order entry's buying power and holdings of its symbol (query type P).
        /// </summary>
        public OrderEntryUpdate OrderEntryUpdate
        {
            get { return m_OrderEntryUpdate; }
            set { m_OrderEntryUpdate = value; }
        }
    }
}
