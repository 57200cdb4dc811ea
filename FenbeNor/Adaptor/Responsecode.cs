using FenbeNor.ObjectFactory;

namespace FenbeNor.Adaptor
{
    /// <summary>
    /// An error that the Adaptor hands on under the topic "ERROR": the ResponseCode of the server's
    /// reply (APITopic its topic, ParamObject its AppHeader), a SocketState for a transport error,
    /// or -9999 / -9998 when the interactive / price-feed channel is lost (Message names it).
    /// </summary>
    public class Responsecode : BaseObject
    {
        long m_lResponseCode;
        string m_sMessage;
        Severity m_Severity;

        public long ResponseCode
        {
            get { return m_lResponseCode; }
            set { m_lResponseCode = value; }
        }

        public string Message
        {
            get { return m_sMessage; }
            set { m_sMessage = value; }
        }

        public Severity Severity
        {
            get { return m_Severity; }
            set { m_Severity = value; }
        }
    }
}
