using System;

namespace FenbeNor.ObjectFactory.Accounting
{
    /// <summary>
    /// Request of the accounting queries (cash, margin, stock statements and balances): the
    /// investor, the query and view type, the exchange, product and margin group, and the Last*
    /// keys of the record to continue from. The topic is carried in APITopic.
    /// </summary>
    [Serializable]
    public class AccoutingQueryRequest : BaseObject
    {
        private string m_ClientID;
        private string m_AccountQueryType;
        private string m_ViewType;
        private string m_Currency;
        private string m_ExDestination;
        private string m_Product;
        private string m_UniqueSymbolAPI;
        private string m_HierarchyLevel;
        private string m_OfficeID;
        private long m_MarginGroupNo;
        private short m_NoOfRecords;
        private long m_Date;
        private long m_LastKey;
        private long m_LastDate;
        private string m_LastAccountQryReq;
        private string m_LastAccountingHead;
        private string m_LastClientID;
        private string m_LastExDestination;
        private string m_LastInsKey;
        private string m_LastSettlementType;

        public string ClientID
        {
            get { return m_ClientID; }
            set { m_ClientID = value; }
        }

        public string AccountQueryType
        {
            get { return m_AccountQueryType; }
            set { m_AccountQueryType = value; }
        }

        public string ViewType
        {
            get { return m_ViewType; }
            set { m_ViewType = value; }
        }

        public string Currency
        {
            get { return m_Currency; }
            set { m_Currency = value; }
        }

        public string ExDestination
        {
            get { return m_ExDestination; }
            set { m_ExDestination = value; }
        }

        public string Product
        {
            get { return m_Product; }
            set { m_Product = value; }
        }

        public string UniqueSymbolAPI
        {
            get { return m_UniqueSymbolAPI; }
            set { m_UniqueSymbolAPI = value; }
        }

        public string HierarchyLevel
        {
            get { return m_HierarchyLevel; }
            set { m_HierarchyLevel = value; }
        }

        public string OfficeID
        {
            get { return m_OfficeID; }
            set { m_OfficeID = value; }
        }

        public long MarginGroupNo
        {
            get { return m_MarginGroupNo; }
            set { m_MarginGroupNo = value; }
        }

        public short NoOfRecords
        {
            get { return m_NoOfRecords; }
            set { m_NoOfRecords = value; }
        }

        public long Date
        {
            get { return m_Date; }
            set { m_Date = value; }
        }

        public long LastKey
        {
            get { return m_LastKey; }
            set { m_LastKey = value; }
        }

        public long LastDate
        {
            get { return m_LastDate; }
            set { m_LastDate = value; }
        }

        public string LastAccountQryReq
        {
            get { return m_LastAccountQryReq; }
            set { m_LastAccountQryReq = value; }
        }

        public string LastAccountingHead
        {
            get { return m_LastAccountingHead; }
            set { m_LastAccountingHead = value; }
        }

        public string LastClientID
        {
            get { return m_LastClientID; }
            set { m_LastClientID = value; }
        }

        public string LastExDestination
        {
            get { return m_LastExDestination; }
            set { m_LastExDestination = value; }
        }

        public string LastInsKey
        {
            get { return m_LastInsKey; }
            set { m_LastInsKey = value; }
        }

        public string LastSettlementType
        {
            get { return m_LastSettlementType; }
            set { m_LastSettlementType = value; }
        }
    }
}
