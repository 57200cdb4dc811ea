/*
 * Carries the header values of a stock auction query as public fields. Most of them are also
 * exposed through pass-through properties. Fields that are never set read as null for strings and
 * 0 for the numbers.
 */
namespace FenbeNor.ObjectFactory
{
    public class AccountsStockAuctionInfo : BaseObject
    {
        public string m_sAccountQueryType;
        public string m_sViewType;
        public string m_sEndOfBlock;
        /// <summary>
        /// Both LastSectionRcvdCha and LastINSCode are free strings; nothing here checks their
        /// format or length.
        /// </summary>
        public string m_sLastSectionRcvdCha;
        public string m_sLastINSCode;
        public long m_lLastMktInstrNo; 
        /// <summary>
        /// NoOfRecords is a short, so it holds at most 32767, and no list in this class is tied to
        /// it.
        /// </summary>
        public short m_shNoOfRecords;

        private StockAuctionStmt m_StockAuctionStmt;
        private StockAuctionAution m_StockAuctionAution;

        public string AccountQueryType
        {
            get { return m_sAccountQueryType; }
            set { m_sAccountQueryType = value; }
        }

        public string ViewType
        {
            get { return m_sViewType; }
            set { m_sViewType = value; }
        }

        public long LastMktInstrNo
        {
            get { return m_lLastMktInstrNo; }
            set { m_lLastMktInstrNo = value; }
        }

        public string LastSectionRcvdCha
        {
            get { return m_sLastSectionRcvdCha; }
            set { m_sLastSectionRcvdCha = value; }
        }
        public string LastINSCode
        {
            get { return m_sLastINSCode; }
            set { m_sLastINSCode = value; }
        }

        public short NoOfRecords
        {
            get { return m_shNoOfRecords; }
            set { m_shNoOfRecords = value; }
        }
    }
}
