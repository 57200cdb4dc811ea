/*
 * Groups stock statement detail rows under a section ID, with a section count and one separately
 * held detail item. Rows enter only through AddStockAuctionStmtInfoList and leave all at once
 * through ClearStockAuctionStmtInfoList, since no property exposes the list.
 */
using System.ComponentModel;

namespace FenbeNor.ObjectFactory.Accounting
{
    public class StockAndAuctionSections : BaseObject
    {
        private string m_sSectionID;
        /// <summary>
        /// Public field, so the count can be written directly as well as through NoOfSections.
        /// </summary>
        public short m_shNoOfSections;
        private StockStatementDetailInfo m_StockStatementDetailInfo;
        private BindingList<StockStatementDetailInfo> m_StockAuctionStmtInfoList;

        public StockAndAuctionSections()
        {
            m_StockAuctionStmtInfoList = new BindingList<StockStatementDetailInfo>();
        }

        /// <summary>
        /// Kept apart from the list; setting it does not add it there.
        /// </summary>
        public StockStatementDetailInfo StockStatementDetailInfo
        {
            get { return m_StockStatementDetailInfo; }
            set { m_StockStatementDetailInfo = value; }
        }

        public short NoOfSections
        {
            get { return m_shNoOfSections; }
            set { m_shNoOfSections = value; }
        }

        public string SectionID
        {
            get { return m_sSectionID; }
            set { m_sSectionID = value; }
        }

        /// <summary>
        /// No filtering here, so repeated items are all kept.
        /// </summary>
        public void AddStockAuctionStmtInfoList(StockStatementDetailInfo lStockAuctionStmtInfo)
        {
            m_StockAuctionStmtInfoList.Add(lStockAuctionStmtInfo);
        }

        public void ClearStockAuctionStmtInfoList()
        {
            m_StockAuctionStmtInfoList.Clear();
        }
    }
}
