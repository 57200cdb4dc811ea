/*
 * Holds one stock statement row for a symbol, with the same value set as AccountsStockDetailsInfo
 * plus a record count and a nested list of StockAuctionStmtDetInfo rows. These rows form the
 * middle level of a three-level tree: a StockAuctionStmt holds these rows, and each of them holds
 * its own detail rows. The constructor creates the detail list, so Add and Clear never meet a null
 * list. Each scalar value is a public field behind a pass-through property.
 */
using System.ComponentModel;
using System.ComponentModel.Design;

namespace FenbeNor.ObjectFactory
{
    public class StockAuctionStmtInfo : BaseObject
    {
        public string m_sSymbol;
        public string m_sDescription;
        public long m_lUserDPAccNO;
        public long m_lBalPOA;
        public long m_lDPQty;
        public long m_lBalanceUnderStlBought;
        public long m_lBalanceUnderStlSold;
        public long m_lBalNetQty;
        /// <summary>
        /// This field is prefixed ll while the others use l, but it is a long like them.
        /// BalMktValue reads and writes it.
        /// </summary>
        public long m_llBalMktValue;
        public long m_lLmtNetAvailOrBlkUnderStl;
        /// <summary>
        /// The short-sell flag is a string, so any text or null is kept as given.
        /// </summary>
        public string m_sShortSellFlag;
        public long m_lLmtFreeStkMargin;
        /// <summary>
        /// The record count is a short (at most 32767) stored apart from the detail list: adding or
        /// clearing rows leaves it unchanged.
        /// </summary>
        public short m_shNoOfRecords;

        /// <summary>
        /// BindingList raises ListChanged on each Add and on Clear, so bound views are notified of
        /// every change.
        /// </summary>
        private BindingList<StockAuctionStmtDetInfo> m_StockAuctionStmtDetInfoList;

        public StockAuctionStmtInfo()
        {
            m_StockAuctionStmtDetInfoList = new BindingList<StockAuctionStmtDetInfo>();
        }

        public string Symbol
        {
            get { return m_sSymbol; }
            set { m_sSymbol = value; }
        }
        public string Description
        {
            get { return m_sDescription; }
            set { m_sDescription = value; }
        }
        public long UserDPAccNO
        {
            get { return m_lUserDPAccNO; }
            set { m_lUserDPAccNO = value; }
        }
        public long BalPOA
        {
            get { return m_lBalPOA; }
            set { m_lBalPOA = value; }
        }
        public long DPQty
        {
            get { return m_lDPQty; }
            set { m_lDPQty = value; }
        }
        public long BalanceUnderStlBought
        {
            get { return m_lBalanceUnderStlBought; }
            set { m_lBalanceUnderStlBought = value; }
        }
        public long BalanceUnderStlSold
        {
            get { return m_lBalanceUnderStlSold; }
            set { m_lBalanceUnderStlSold = value; }
        }
        public long BalNetQty
        {
            get { return m_lBalNetQty; }
            set { m_lBalNetQty = value; }
        }
        public long BalMktValue
        {
            get { return m_llBalMktValue; }
            set { m_llBalMktValue = value; }
        }
        public long LmtNetAvailOrBlkUnderStl
        {
            get { return m_lLmtNetAvailOrBlkUnderStl; }
            set { m_lLmtNetAvailOrBlkUnderStl = value; }
        }
        public long LmtFreeStkMargin
        {
            get { return m_lLmtFreeStkMargin; }
            set { m_lLmtFreeStkMargin = value; }
        }
        public string ShortSellFlag
        {
            get { return m_sShortSellFlag; }
            set { m_sShortSellFlag = value; }
        }
        public short NoOfRecords
        {
            get { return m_shNoOfRecords; }
            set { m_shNoOfRecords = value; }
        }

        /// <summary>
        /// Rows keep their insertion order, and a row added twice appears twice.
        /// </summary>
        public void AddStockAuctionStmtDetInfoList(StockAuctionStmtDetInfo lStockAuctionStmtDetInfo)
        {
            m_StockAuctionStmtDetInfoList.Add(lStockAuctionStmtDetInfo);
        }

        /// <summary>
        /// This empties only this row's detail list; the scalar values and NoOfRecords keep their
        /// values.
        /// </summary>
        public void ClearStockAuctionStmtDetInfoList()
        {
            m_StockAuctionStmtDetInfoList.Clear();
        }
    }
}
