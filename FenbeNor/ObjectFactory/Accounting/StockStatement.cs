/*
 * Holds one stock statement: string query settings and paging markers, a record count, and two
 * bindable lists of detail rows and exchange-wise rows. Callers fill the lists with the Add
 * methods and empty them with the Clear methods. Each scalar value is reachable both through a
 * public field and through a property that reads and writes that same field, so a change made
 * through either one is seen by the other.
 */
using System.ComponentModel;
using Dapfor.Net.Data ;

namespace FenbeNor.ObjectFactory.Accounting 
{
    public class StockStatement : BaseObject
    {
        public       string      m_sAccountQueryType;
        public       string      m_sViewType;
        public       string      m_EndOfBlock;
        public       string      m_sLastINSTradeCodeKey;

        public short m_shNoOfRecords;


        /// <summary>
        /// Created in the constructor, so Add and Clear work before any list is assigned. The
        /// setter replaces the list, and later Add and Clear calls act on the replacement.
        /// </summary>
        private BindingList<StockStatementDetailInfo> m_StockStatementDetailInfoList;

        public BindingList<StockStatementDetailInfo> StockStatementDetailInfoList
        {
            get { return m_StockStatementDetailInfoList; }
            set { m_StockStatementDetailInfoList = value; }
        }
        
        /// <summary>
        /// Follows the same rule as the detail list: it is created empty in the constructor and
        /// replaced wholesale by the setter.
        /// </summary>
        private BindingList<StockStmtExchangeWiseInfo> m_StockStmtExchangeWiseInfoList;

        public BindingList<StockStmtExchangeWiseInfo> StockStmtExchangeWiseInfoList
        {
            get { return m_StockStmtExchangeWiseInfoList; }
            set { m_StockStmtExchangeWiseInfoList = value; }
        }

        public StockStatement()
        {
            m_StockStatementDetailInfoList = new BindingList<StockStatementDetailInfo>();
            m_StockStmtExchangeWiseInfoList = new BindingList<StockStmtExchangeWiseInfo>();
        }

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
        
        public string EndOfBlock
        {
            get { return m_EndOfBlock; }
            set { m_EndOfBlock = value; }
        }

        public string LastINSTradeCodeKey
        { 
            get { return m_sLastINSTradeCodeKey; }
            set { m_sLastINSTradeCodeKey = value; }
        }

        private string      _lastClientID;

        public string LastClientID
        {
            get { return _lastClientID; }
            set { _lastClientID = value; }
        }

        public short NoOfRecords
        {
            get { return m_shNoOfRecords; }
            set { m_shNoOfRecords = value; }
        }

    
        /// <summary>
        /// Appends the row as given, with no null or duplicate check. Because the list is a
        /// BindingList, any views bound to it are notified of the new item.
        /// </summary>
        public void AddAccountsStockDetailsInfoList(StockStatementDetailInfo lStockStatementDetailInfo)
        {
            m_StockStatementDetailInfoList.Add(lStockStatementDetailInfo);
        }
        public void ClearAccountsStockDetailsInfoList()
        {
            m_StockStatementDetailInfoList.Clear();
        }

        public void AddAccountsStockDetailsRecInfoList(StockStmtExchangeWiseInfo lStockStmtExchangeWiseInfo)
        {
            m_StockStmtExchangeWiseInfoList.Add(lStockStmtExchangeWiseInfo);
        }
        public void ClearAccountsStockDetailsRecInfoList()
        {
            m_StockStmtExchangeWiseInfoList.Clear();
        }

    }
}
