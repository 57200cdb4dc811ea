using System;
using System.ComponentModel;
using Dapfor.Net.Data;

namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// One entry of the message center (CacheManager.AddMessageCenterData): when, from where, how
    /// severe and what. Every assignment raises PropertyChanged, which the status bar follows for
    /// CacheManager.FenbeNorLogInfo.
    /// </summary>
    [Serializable]
    public class MessageCenter : BaseObject, INotifyPropertyChanged
    {
        private int m_SerialNo;
        private string m_TransactionDate;
        private string m_LocalTime;
        private string m_ExchangeTime;
        private string m_Source;
        private Severity m_Severity;
        private string m_Subject;
        private string m_Message;

        [Field("SerialNo")]
        public int SerialNo
        {
            get { return m_SerialNo; }
            set { m_SerialNo = value; Notify("SerialNo"); }
        }

        [Field("TransactionDate")]
        public string TransactionDate
        {
            get { return m_TransactionDate; }
            set { m_TransactionDate = value; Notify("TransactionDate"); }
        }

        [Field("LocalTime")]
        public string LocalTime
        {
            get { return m_LocalTime; }
            set { m_LocalTime = value; Notify("LocalTime"); }
        }

        [Field("ExchangeTime")]
        public string ExchangeTime
        {
            get { return m_ExchangeTime; }
            set { m_ExchangeTime = value; Notify("ExchangeTime"); }
        }

        [Field("Source")]
        public string Source
        {
            get { return m_Source; }
            set { m_Source = value; Notify("Source"); }
        }

        [Field("Severity")]
        public Severity Severity
        {
            get { return m_Severity; }
            set { m_Severity = value; Notify("Severity"); }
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

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private void Notify(string property)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
    }
}
