/*
 * Groups auction detail rows under one query header made of AccountQueryType, ViewType,
 * LastMktInstrNo and a detail count. The constructor creates the row list, so Add and Clear never
 * meet a null list. Rows go in one at a time through AddAccountsAuctionDetailsInfoList and are all
 * dropped by ClearAccountsAuctionDetailsInfoList.
 */
using System.ComponentModel;
using System.ComponentModel.Design;

namespace FenbeNor.ObjectFactory
{
    public class AccountsAuctionInfo : BaseObject 
    {
        public string m_sAccountQueryType;
        public string m_sViewType;
        public long m_lLastMktInstrNo;
        /// <summary>
        /// The count is a short, so it tops out at 32767, and it is stored apart from the list:
        /// adding or clearing rows leaves it unchanged.
        /// </summary>
        public short m_shCountOfAuctionDetails;

        /// <summary>
        /// BindingList raises ListChanged on every Add and on Clear, so anything bound to it is
        /// told of each change.
        /// </summary>
        private BindingList<AccountsAuctionDetailsInfo> m_AccountsAuctionDetailsInfoList;

        public AccountsAuctionInfo()
        {
            m_AccountsAuctionDetailsInfoList = new BindingList<AccountsAuctionDetailsInfo>();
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

        public long LastMktInstrNo
        {
            get { return m_lLastMktInstrNo; }
            set { m_lLastMktInstrNo = value; }
        }

        public short CountOfAuctionDetails
        {
            get { return m_shCountOfAuctionDetails; }
            set { m_shCountOfAuctionDetails = value; }
        }

        /// <summary>
        /// The same row added twice is stored twice, and rows keep their insertion order.
        /// </summary>
        public void AddAccountsAuctionDetailsInfoList(AccountsAuctionDetailsInfo lAccountsAuctionDetailsInfo)
        {
            m_AccountsAuctionDetailsInfoList.Add(lAccountsAuctionDetailsInfo);
        }

        public void ClearAccountsAuctionDetailsInfoList()
        {
            m_AccountsAuctionDetailsInfoList.Clear();
        }
    }
}
