/*
 * Holds one stock query: a header of query type, view type, a LastINSTradeCodeKey string and a
 * record count, plus two row lists. One list holds AccountsStockDetailsInfo rows and the other
 * AccountsStockDetailsRecInfo rows. The constructor creates both lists, so the Add and Clear
 * methods never meet a null list. Each list has its own Add and Clear pair, and clearing one
 * leaves the other intact.
 */
using System.ComponentModel;
using System.ComponentModel.Design;

namespace FenbeNor.ObjectFactory
{
    public class AccountsStockInfo : BaseObject
    {
        public string m_sAccountQueryType;
        public string m_sViewType;
        public string m_sLastINSTradeCodeKey; 
        /// <summary>
        /// NoOfRecords is a short kept apart from both lists; Add and Clear never change it.
        /// </summary>
        public short m_shNoOfRecords;

        /// <summary>
        /// BindingList raises ListChanged on every Add and on Clear, so a control bound to these
        /// lists refreshes on each change.
        /// </summary>
        private BindingList<AccountsStockDetailsInfo> m_AccountsStockDetailsInfoList;
        private BindingList<AccountsStockDetailsRecInfo> m_AccountsStockDetailsRecInfoList;

        public AccountsStockInfo()
        {
            m_AccountsStockDetailsInfoList = new BindingList<AccountsStockDetailsInfo>();
            m_AccountsStockDetailsRecInfoList = new BindingList<AccountsStockDetailsRecInfo>();
        }

        public string AccountQueryType
        { get { return m_sAccountQueryType; } set { m_sAccountQueryType = value; } }
        public string ViewType
        { get { return m_sViewType; } set { m_sViewType = value; } }
        public string LastINSTradeCodeKey
        { get { return m_sLastINSTradeCodeKey; } set { m_sLastINSTradeCodeKey = value; } }
        public short NoOfRecords
        { get { return m_shNoOfRecords; } set { m_shNoOfRecords = value; } }

        /// <summary>
        /// Duplicates are stored again, and rows keep their insertion order.
        /// </summary>
        public void AddAccountsStockDetailsInfoList(AccountsStockDetailsInfo lAccountsStockDetailsInfo)
        {
            m_AccountsStockDetailsInfoList.Add(lAccountsStockDetailsInfo);
        }

        public void ClearAccountsStockDetailsInfoList()
        {
            m_AccountsStockDetailsInfoList.Clear();
        }

        /// <summary>
        /// This adds to the second list only; the first list and NoOfRecords stay as they were.
        /// </summary>
        public void AddAccountsStockDetailsRecInfoList(AccountsStockDetailsRecInfo lAccountsStockDetailsRecInfo)
        {
            m_AccountsStockDetailsRecInfoList.Add(lAccountsStockDetailsRecInfo);
        }

        public void ClearAccountsStockDetailsRecInfoList()
        {
            m_AccountsStockDetailsRecInfoList.Clear();
        }
    }
}
