/*
 * Holds the header fields of an application message: a message type, a message length and maximum
 * buffer size, version and session strings, sender location, sender and on-behalf-of identifiers,
 * PosResend, filler, a response code, and a sending date and time. Every property is a direct
 * get/set over a private field with no validation, so any encoding, padding or range rules belong
 * to the code that fills or reads the header. Numeric fields are long and read 0 until set, and
 * string fields read null until set.
 */
namespace FenbeNor.ObjectFactory
{
    public class AppHeader : BaseObject
    {
        string m_sAppMsgType;
        /// <summary>
        /// Set independently of MaxBufferSize, and nothing here checks that the message length fits
        /// within the buffer size.
        /// </summary>
        long m_lMsgLength;
        long m_lMaxBufferSize;
        /// <summary>
        /// Exposed through the property APIVersions, whose name differs from this field's.
        /// </summary>
        string m_stAPIVersion;
        string m_sSessionContext;
        string m_sSenderLocationID;
        string m_sSenderSubId;
        string m_sOnBehalfOfSubID;
        string m_sPosResend;
        string m_sFiller;
        /// <summary>
        /// A plain long, and this class gives no meaning to any particular code.
        /// </summary>
        long m_lResponseCode;
        /// <summary>
        /// Date and time are separate longs rather than one DateTime, so their numeric format is
        /// whatever the caller writes, and nothing here keeps the two consistent.
        /// </summary>
        long m_lSendingDate;
        long m_lSendingTime;

        public string AppMsgType
        {
            get
            {
                return m_sAppMsgType;
            }
            set
            {
                m_sAppMsgType = value;
            }
        }

        public long MsgLength
        {
            get
            {
                return m_lMsgLength;
            }
            set
            {
                m_lMsgLength = value;
            }
        }

        public long MaxBufferSize
        {
            get
            {
                return m_lMaxBufferSize;
            }
            set
            {
                m_lMaxBufferSize = value;
            }
        }

        public string APIVersions
        {
            get
            {
                return m_stAPIVersion;
            }
            set
            {
                m_stAPIVersion = value;
            }
        }

        public string SessionContext
        {
            get
            {
                return m_sSessionContext;
            }
            set
            {
                m_sSessionContext = value;
            }
        }

        public string SenderLocationID
        {
            get
            {
                return m_sSenderLocationID;
            }
            set
            {
                m_sSenderLocationID = value;
            }
        }

        public string SenderSubID
        {
            get
            {
                return m_sSenderSubId;
            }
            set
            {
                m_sSenderSubId = value;
            }
        }

        public string OnBehalfOfSubID
        {
            get
            {
                return m_sOnBehalfOfSubID;
            }
            set
            {
                m_sOnBehalfOfSubID = value;
            }
        }

        public string PosResend
        {
            get
            {
                return m_sPosResend;
            }
            set
            {
                m_sPosResend = value;
            }
        }

        public string Filler
        {
            get
            {
                return m_sFiller;
            }
            set
            {
                m_sFiller = value;
            }
        }

        public long ResponseCode
        {
            get
            {
                return m_lResponseCode;
            }
            set
            {
                m_lResponseCode = value;
            }
        }

        public long SendingDate
        {
            get
            {
                return m_lSendingDate;
            }
            set
            {
                m_lSendingDate = value;
            }
        }

        public long SendingTime
        {
            get
            {
                return m_lSendingTime;
            }
            set
            {
                m_lSendingTime = value;
            }
        }
    }
}
