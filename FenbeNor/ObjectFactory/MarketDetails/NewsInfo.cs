using System;
using System.ComponentModel;
using Dapfor.Net.Data;

namespace FenbeNor.ObjectFactory.MarketDetails
{
    /// <summary>
    /// One news item of the market news broadcast or query, and also the news query request
    /// (participant, routing type, symbol and the date and time range). Dates are yyyyMMdd numbers
    /// and times server time numbers, as the other market messages carry them.
    /// </summary>
    [Serializable]
    public class NewsInfo : BaseObject, INotifyPropertyChanged
    {
        private string m_ParticipantId;
        private string m_ClientID;
        private string m_RoutingType;
        private string m_ExDestination;
        private string m_ExchangeSymbol;
        private string m_Priority;
        private string m_Subject;
        private string m_Message;
        private long m_PublishDate;
        private long m_PublishTime;
        private long m_StartDate;
        private long m_EndDate;
        private long m_EndTime;
        private long m_LastTransactionDate;
        private long m_LastTransactionTime;

        [Field("ParticipantId")]
        public string ParticipantId
        {
            get { return m_ParticipantId; }
            set { m_ParticipantId = value; Notify("ParticipantId"); }
        }

        [Field("ClientID")]
        public string ClientID
        {
            get { return m_ClientID; }
            set { m_ClientID = value; Notify("ClientID"); }
        }

        [Field("RoutingType")]
        public string RoutingType
        {
            get { return m_RoutingType; }
            set { m_RoutingType = value; Notify("RoutingType"); }
        }

        [Field("ExDestination")]
        public string ExDestination
        {
            get { return m_ExDestination; }
            set { m_ExDestination = value; Notify("ExDestination"); }
        }

        [Field("ExchangeSymbol")]
        public string ExchangeSymbol
        {
            get { return m_ExchangeSymbol; }
            set { m_ExchangeSymbol = value; Notify("ExchangeSymbol"); }
        }

        [Field("Priority")]
        public string Priority
        {
            get { return m_Priority; }
            set { m_Priority = value; Notify("Priority"); }
        }

        [Field("Subject")]
        public string Subject
        {
            get { return m_Subject; }
            set { m_Subject = value; Notify("Subject"); }
        }

        [Field("Message")]
        public string Message
        {
            get { return m_Message; }
            set { m_Message = value; Notify("Message"); }
        }

        [Field("PublishDate")]
        public long PublishDate
        {
            get { return m_PublishDate; }
            set { m_PublishDate = value; Notify("PublishDate"); }
        }

        [Field("PublishTime")]
        public long PublishTime
        {
            get { return m_PublishTime; }
            set { m_PublishTime = value; Notify("PublishTime"); }
        }

        [Field("StartDate")]
        public long StartDate
        {
            get { return m_StartDate; }
            set { m_StartDate = value; Notify("StartDate"); }
        }

        [Field("EndDate")]
        public long EndDate
        {
            get { return m_EndDate; }
            set { m_EndDate = value; Notify("EndDate"); }
        }

        [Field("EndTime")]
        public long EndTime
        {
            get { return m_EndTime; }
            set { m_EndTime = value; Notify("EndTime"); }
        }

        [Field("LastTransactionDate")]
        public long LastTransactionDate
        {
            get { return m_LastTransactionDate; }
            set { m_LastTransactionDate = value; Notify("LastTransactionDate"); }
        }

        [Field("LastTransactionTime")]
        public long LastTransactionTime
        {
            get { return m_LastTransactionTime; }
            set { m_LastTransactionTime = value; Notify("LastTransactionTime"); }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private void Notify(string property)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
    }
}
