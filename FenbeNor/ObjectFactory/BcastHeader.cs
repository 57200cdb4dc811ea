/*
 * Carries the values of one broadcast message header: API version and message type as strings,
 * message length, compressed body length and sequence number as longs, and subject ID as Int16.
 * Each property only reads or writes its private field with no checks, so the code that fills the
 * header must keep values in range and keep MsgLength and CompBodyLen consistent.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using FenbeNor.Interfaces;
using FenbeNor.CacheManager;

namespace FenbeNor.ObjectFactory
{
    public class BcastHeader : BaseObject
    {

        private string m_stAPIVersion;
        private string m_sAppMsgType;
        private long m_lMsgLength;
        private long m_lCompBodyLen;
        private Int16 m_shSubjectID;
        private long m_lSequenceNum;
      
        public string APIVersions
        {
            get { return m_stAPIVersion; }
            set { m_stAPIVersion = value; }
        }

        public string AppMsgType
        {
            get { return m_sAppMsgType; }
            set { m_sAppMsgType = value; }
        }

        public long MsgLength
        {
            get { return m_lMsgLength; }
            set { m_lMsgLength = value; }
        }

        public long CompBodyLen
        {
            get { return m_lCompBodyLen; }
            set { m_lCompBodyLen = value; }
        }

        public Int16 SubjectID
        {
            get { return m_shSubjectID; }
            set { m_shSubjectID = value; }
        }

        public long SequenceNum
        {
            get { return m_lSequenceNum; }
            set { m_lSequenceNum = value; }
        }
    }
}
