/*
 * Holds a margin-account result: query type, view type and a record count as public fields behind
 * pass-through properties, plus two private BindingLists of detail rows that can only be appended
 * to or cleared through its methods.
 */
#region Namespace inclusion
using System.Web;
using System.Xml.Serialization;
using System.ComponentModel;
#endregion

namespace FenbeNor.ObjectFactory
{
    public class AccountsMarginInfo : BaseObject
    {
        #region Class constructor
        /// <summary>
        /// Creating both lists here lets the Add and Clear methods run on a new instance without a
        /// null check.
        /// </summary>
        public AccountsMarginInfo()
        {
            m_AccountsMarginDetailsInfoList = new BindingList<AccountsMarginDetailsInfo>();
            m_AccountsMarginDetailsRecInfoList = new BindingList<AccountsMarginDetailsRecInfo>();
        }
        #endregion

        #region Data members
        public string m_sAccountQueryType;
        public string m_sViewType;
        /// <summary>
        /// NoOfRecords is stored as set; adding or clearing detail rows does not change it, so it
        /// can differ from either list's size.
        /// </summary>
        public short m_shNoOfRecords;
        private BindingList<AccountsMarginDetailsInfo> m_AccountsMarginDetailsInfoList;
        private BindingList<AccountsMarginDetailsRecInfo> m_AccountsMarginDetailsRecInfoList;
        #endregion

        #region Public members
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

        public short NoOfRecords
        {
            get { return m_shNoOfRecords; }
            set { m_shNoOfRecords = value; }
        }        

        public void AddAccountsMarginDetailsList(AccountsMarginDetailsInfo lAccountsMarginDetailsInfo)
        {
            m_AccountsMarginDetailsInfoList.Add(lAccountsMarginDetailsInfo);
        }

        public void ClearAccountsMarginDetailsList()
        {
            m_AccountsMarginDetailsInfoList.Clear();
        }

        /// <summary>
        /// Appends to the second list only; the two lists are independent, so clearing one leaves
        /// the other intact.
        /// </summary>
        public void AddAccountsMarginDetailsRecInfoList(AccountsMarginDetailsRecInfo lAccountsMarginDetailsRecInfo)
        {
            m_AccountsMarginDetailsRecInfoList.Add(lAccountsMarginDetailsRecInfo);
        }

        public void ClearAccountsMarginDetailsRecInfoList()
        {
            m_AccountsMarginDetailsRecInfoList.Clear();
        }
        #endregion       
    }
}
