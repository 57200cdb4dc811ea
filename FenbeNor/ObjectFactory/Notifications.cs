/*
 * Models notification messages as a NotificationHeader that owns a list of
 * NotificationHeaderEntries. Each entry carries a message type, a record size and slots for an
 * order, investment order, SOR order, user status or news item, any of which may be left null. The
 * header keeps its own flags, confirmation keys, counts and channel ID, and exposes methods that
 * append entries, clear them and read one back by index. Nothing ties the header's NoOfRecords or
 * RecordCount to the list's real size.
 */
using System.ComponentModel;
using Dapfor.Net.Data;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.ObjectFactory.Investments.Transactional;
using FenbeNor.ObjectFactory.MarketDetails;

namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Nothing here enforces that only one payload slot is filled or that the filled slot matches
    /// AppMsgType.
    /// </summary>
    public class NotificationHeaderEntries : BaseObject
    {
        private string m_sAppMsgType;
        private long m_lRecordSize;
        private short m_shNoOfRecords;
        private Orders ObjOrders;
        private InvOrders ObjInvOrders;
        private SorOrders ObjSorOrders;
        private UserStatus _userStatus;
        private NewsInfo objNewsInfo;
        
        #region ".Constructor"

        public NewsInfo NewsInfo
        {
            get { return objNewsInfo; }
            set { objNewsInfo = value; }
        }
        public InvOrders InvOrders
        {
            get { return ObjInvOrders; }
            set { ObjInvOrders = value; }
        }

        public string AppMsgType
        {
            get { return m_sAppMsgType; }
            set { m_sAppMsgType = value; }
        }

        public long RecordSize
        {
            get { return m_lRecordSize; }
            set { m_lRecordSize = value; }
        }
        public Orders Orders
        {
            get { return ObjOrders; }
            set { ObjOrders = value; }
        }
        /// <summary>
        /// Exposes this entry's record count field under this property name.
        /// </summary>
        public short DummyNoOfRecords
        {
            get { return m_shNoOfRecords; }
            set { m_shNoOfRecords = value; }
        }
        public SorOrders SorOrders
        {
            get { return ObjSorOrders; }
            set { ObjSorOrders = value; }
        }

        public UserStatus UserStatus
        {
            get { return _userStatus; }
            set { _userStatus = value; }
        }
        #endregion
    }

    // This is header entries object for the notification , will show order status as well as confirmation message
    public class NotificationHeader : BaseObject
    {
        /// <summary>
        /// Public field as well as the list behind the add, clear and get methods, so callers can
        /// also change it directly.
        /// </summary>
        public BindingList<NotificationHeaderEntries> m_NotifyHeaderList;
        private string m_sPendingFlag, m_sStartConfKey, m_sEndConfKey;
        private short m_shNoOfRecords;
        private bool _isRecRequest;
        private short _channelID;
        private int _recordCount;
        private string m_sAppMsgType;
        public int RecordCount
        {
            get { return _recordCount; }
            set { _recordCount = value; }
        }
        public short ChannelID
        {
            get { return _channelID; }
            set { _channelID = value; }
        }
        public bool IsRecRequest
        {
            get { return _isRecRequest; }
            set { _isRecRequest = value; }
        }
        public string AppMsgType
        {
            get { return m_sAppMsgType; }
            set { m_sAppMsgType = value; }
        }
        
        #region "Constructor "

        /// <summary>
        /// Creates the entry list so the add, clear and get methods can run on a new header.
        /// </summary>
        public NotificationHeader()
        {
            m_NotifyHeaderList = new BindingList<NotificationHeaderEntries>();
        }


        public void AddNotificationHeaderEntries(NotificationHeaderEntries lNotificationHeaderEntries)
        {
            m_NotifyHeaderList.Add(lNotificationHeaderEntries);
        }

        public void ClearNotificationHeaderEntries()
        {
            m_NotifyHeaderList.Clear();
        }
        /// <summary>
        /// Returns null when lIndex is at or past Count, e.g. index 3 on a three-entry list. A
        /// negative index passes this check and reaches the list indexer, which throws. Virtual so
        /// a subclass can change the lookup.
        /// </summary>
        public virtual BaseObject GetNotificationHeaderEntries(int lIndex)
        {
            BaseObject objInfo = null;

            if (m_NotifyHeaderList.Count > lIndex)
            {
                objInfo = (BaseObject)m_NotifyHeaderList[lIndex];
            }

            return objInfo;
        }

        public string PendingFlag
        {
            get { return m_sPendingFlag; }
            set { m_sPendingFlag = value; }
        }

        public string StartConfKey
        {
            get { return m_sStartConfKey; }
            set { m_sStartConfKey = value; }
        }

        public string EndConfKey
        {
            get { return m_sEndConfKey; }
            set { m_sEndConfKey = value; }
        }
        /// <summary>
        /// Stored value only; it is not updated when entries are added or cleared.
        /// </summary>
        public short NoOfRecords
        {
            get { return m_shNoOfRecords; }
            set { m_shNoOfRecords = value; }
        }

        #endregion
    }


}
