/*
 * Groups StockAuctionStmtInfo rows under a section identifier and a short section count. The
 * constructor creates the row list, so Add and Clear never hit null. Rows are appended in order by
 * AddStockAuctionStmtInfoList and all removed by ClearStockAuctionStmtInfoList.
 */
using System.ComponentModel;
using System.ComponentModel.Design;

namespace FenbeNor.ObjectFactory
{
    public class StockAuctionStmt : BaseObject
    {
        /// <summary>
        /// Unlike most fields here, this one is private, so SectionID is the only way to reach it.
        /// </summary>
        private string m_sSectionID;
        public short m_shNoOfSections;

        private BindingList<StockAuctionStmtInfo> m_StockAuctionStmtInfoList;

        public StockAuctionStmt()
        {
            m_StockAuctionStmtInfoList = new BindingList<StockAuctionStmtInfo>();
        }

        /// <summary>
        /// The count is separate from the list and is not updated by Add or Clear.
        /// </summary>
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

        public void AddStockAuctionStmtInfoList(StockAuctionStmtInfo lStockAuctionStmtInfo)
        {
            m_StockAuctionStmtInfoList.Add(lStockAuctionStmtInfo);
        }

        public void ClearStockAuctionStmtInfoList()
        {
            m_StockAuctionStmtInfoList.Clear();
        }
    }
}
