/*
 * Carries the details of one user's logon and session: credentials, identifiers, permission maps,
 * logon history and attempt counts, device and network data, and the nodes and message types
 * assigned to the session. Most instance properties store their value and then call Notify with
 * their own name, which raises PropertyChanged when anyone is subscribed; the rest store silently.
 * SessionContext, SenderSubId, LogonTime and the field behind OnBehalfOfSubID are static, so each
 * holds one value shared by all instances rather than one per user. Subscribers are added and
 * removed with a lock-free compare-and-swap loop.
 */
using System;

namespace FenbeNor.ObjectFactory
{

    public class UserContext : BaseObject, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Static, yet read and written through the instance property OnBehalfOfSubID, so setting
        /// it on any UserContext changes the value every other instance returns.
        /// </summary>
        private static string m_sOnBehalfOfSubID = null;

        /// <summary>
        /// Does nothing: all strings start null and all numbers zero until a caller sets them, so
        /// readers must handle null maps, names and statuses.
        /// </summary>
        public UserContext()
        {
        }

        private string m_sUserDeviceType;
        private string m_sUserRequestType;
        private string m_sUserName;
        private string m_sPassword;
        private string m_sNewPassword;
        /// <summary>
        /// Held as Int16, so it can record at most 32767. No code here ties it to the actual length
        /// of RawData, so a caller setting one must set the other.
        /// </summary>
        private Int16 m_iRawDataLength;
        private string m_sRawData;
        private string m_sParticipantID;
        private string m_sUserCode;
        private string m_sUserType;
        private string m_sUserLoggedOnStatus;
        private string m_sProductMap;
        private string m_sRoleMap;
        private string m_sFacilityMap;
        private Int16 m_iPasswordExpiry;
        private string m_sCTCLID;
        private string m_sParticipantName;
        private long m_sLlastLogonDate;
        private long m_sLastLogonTime;
        private Int16 m_iAvailableAttempts;
        private string m_sLogonAllowed;
        private string m_sUserStatus;
        /// <summary>
        /// Static: one session context per application domain, shared by every UserContext and
        /// never reported through PropertyChanged.
        /// </summary>
        private static string m_sSessionContext;
        private static string m_sSenderSubId;
        private string m_sOfficeID;
        private string m_sLocationIP;
        private string m_sIsMTASAllowed;
        /// <summary>
        /// Static like SessionContext, so LogonTime is a single process-wide value, separate from
        /// the per-instance LastLogonTime.
        /// </summary>
        private static long _LogonTime;
        private string m_sMobileNumber;
        private string _oTPResponseStatus;
        private string m_sIsSORAllowed;
        private string m_WebNode;
        private string m_StreamingNode;
        private string m_MessageTypes;
        /// <summary>
        /// MessageTypes through IsSORAllowed store their value without calling Notify, so a view
        /// bound to them is not refreshed when they change; the same holds for OfficeID, LocationIP
        /// and LocationID further down.
        /// </summary>
        public string MessageTypes
        {
            get { return m_MessageTypes; }
            set { m_MessageTypes = value; }
        }
        public string StreamingNode
        {
            get { return m_StreamingNode; }
            set { m_StreamingNode = value; }
        }
        public string WebNode
        {
            get { return m_WebNode; }
            set { m_WebNode = value; }
        }
        public string OTPResponseStatus
        {
            get { return _oTPResponseStatus; }
            set { _oTPResponseStatus = value; }
        }
        public string MobileNumber
        {
            get { return m_sMobileNumber; }
            set { m_sMobileNumber = value; }
        }
        public static long LogonTime
        {
            get { return _LogonTime; }
            set { _LogonTime = value; }
        }
        public string IsMTASAllowed
        {
            get { return m_sIsMTASAllowed; }
            set { m_sIsMTASAllowed = value; }
        }
        public string IsSORAllowed
        {
            get { return m_sIsSORAllowed; }
            set { m_sIsSORAllowed = value; }
        }
        /// <summary>
        /// From here to UserStatus each setter assigns the backing field first and then calls
        /// Notify, so a handler that reads the property inside the event already sees the new
        /// value.
        /// </summary>
        public string UserDeviceType
        {
            get { return m_sUserDeviceType; }
            set
            {
                m_sUserDeviceType = value;
                this.Notify("UserDeviceType");
            }
        }
        public string UserRequestType
        {
            get { return m_sUserRequestType; }
            set
            {
                m_sUserRequestType = value;
                this.Notify("UserRequestType");
            }
        }
        public string UserName
        {
            get { return this.m_sUserName; }
            set
            {
                this.m_sUserName = value;
                this.Notify("UserName");
            }
        }
        public string Password
        {
            // The event arguments carry only the property name, never the value, so a listener
            // learns the new password only by reading this getter.
            get { return this.m_sPassword; }
            set
            {
                this.m_sPassword = value;
                this.Notify("Password");
            }
        }
        public string NewPassword
        {
            get { return this.m_sNewPassword; }
            set
            {
                this.m_sNewPassword = value;
                this.Notify("NewPassword");
            }
        }
        public Int16 RawDataLength
        {
            get { return this.m_iRawDataLength; }
            set
            {
                this.m_iRawDataLength = value;
                this.Notify("RawDataLength");
            }
        }
        public string RawData
        {
            get { return this.m_sRawData; }
            set
            {
                this.m_sRawData = value;
                this.Notify("RawData");
            }
        }
        public string ParticipantID
        {
            get { return this.m_sParticipantID; }
            set
            {
                this.m_sParticipantID = value;
                this.Notify("ParticipantID");
            }
        }
        public string UserCode
        {
            get { return this.m_sUserCode; }
            set
            {
                this.m_sUserCode = value;
                this.Notify("UserCode");
            }
        }
        public string UserType
        {
            get { return this.m_sUserType; }
            set
            {
                this.m_sUserType = value;
                this.Notify("UserType");
            }
        }
        public string UserLoggedOnStatus
        {
            get { return this.m_sUserLoggedOnStatus; }
            set
            {
                this.m_sUserLoggedOnStatus = value;
                this.Notify("UserLoggedOnStatus");
            }
        }
        public string ProductMap
        {
            get { return this.m_sProductMap; }
            set
            {
                this.m_sProductMap = value;
                this.Notify("ProductMap");
            }
        }
        public string RoleMap
        {
            get { return this.m_sRoleMap; }
            set
            {
                this.m_sRoleMap = value;
                this.Notify("RoleMap");
            }
        }
        public string FacilityMap
        {
            get { return this.m_sFacilityMap; }
            set
            {
                this.m_sFacilityMap = value;
                this.Notify("FacilityMap");
            }
        }
        public Int16 PasswordExpiry
        {
            get { return this.m_iPasswordExpiry; }
            set
            {
                this.m_iPasswordExpiry = value;
                this.Notify("PasswordExpiry");
            }
        }
        public string CTCLID
        {
            get { return this.m_sCTCLID; }
            set
            {
                this.m_sCTCLID = value;
                this.Notify("CTCLID");
            }
        }
        public string ParticipantName
        {
            get { return this.m_sParticipantName; }
            set
            {
                this.m_sParticipantName = value;
                this.Notify("ParticipantName");
            }
        }
        /// <summary>
        /// The name passed to Notify is the property's name, not the field's; listeners match on
        /// that string, so renaming a property needs the literal changed too or bindings stop
        /// updating.
        /// </summary>
        public long LastLogonDate
        {
            get { return this.m_sLlastLogonDate; }
            set
            {
                this.m_sLlastLogonDate = value;
                this.Notify("LastLogonDate");
            }
        }
        public long LastLogonTime
        {
            get { return this.m_sLastLogonTime; }
            set
            {
                this.m_sLastLogonTime = value;
                this.Notify("LastLogonTime");
            }
        }
        /// <summary>
        /// Any Int16 value is stored as given, including negative ones.
        /// </summary>
        public Int16 AvailableAttempts
        {
            get { return this.m_iAvailableAttempts; }
            set
            {
                this.m_iAvailableAttempts = value;
                this.Notify("AvailableAttempts");
            }
        }
        public string LogonAllowed
        {
            get { return this.m_sLogonAllowed; }
            set
            {
                this.m_sLogonAllowed = value;
                this.Notify("LogonAllowed");
            }
        }
        public string UserStatus
        {
            get { return this.m_sUserStatus; }
            set
            {
                this.m_sUserStatus = value;
                this.Notify("UserStatus");
            }
        }
        /// <summary>
        /// Static properties cannot raise the instance PropertyChanged event, so changes to
        /// SessionContext and SenderSubId reach no subscriber.
        /// </summary>
        public static string SessionContext
        {
            get { return m_sSessionContext; }
            set { m_sSessionContext = value; }
        }

        public static string SenderSubId
        {
            get { return m_sSenderSubId; }
            set { m_sSenderSubId = value; }
        }

        /// <summary>
        /// Instance accessor over the static m_sOnBehalfOfSubID: it looks per-user but writes one
        /// value shared by all instances, and it raises no notification.
        /// </summary>
        public string OnBehalfOfSubID
        {
            get { return m_sOnBehalfOfSubID; }
            set { m_sOnBehalfOfSubID = value; }
        }

        public string OfficeID
        {
            get { return m_sOfficeID; }
            set { m_sOfficeID = value; }
        }

        public string LocationIP
        {
            get { return m_sLocationIP; }
            set { m_sLocationIP = value; }
        }

        private string m_sLocationID;
        public string LocationID
        {
            get { return m_sLocationID; }
            set { m_sLocationID = value; }
        }

        #region "INotifyPropertyChanged Members"

        /// <summary>
        /// Marked NonSerialized so that, when the object is serialized, its subscribers are left
        /// out and a deserialized copy starts with none.
        /// </summary>
        [NonSerialized()]
        private System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged//Event
        {
            add
            {
                // Lock-free subscribe: combine the handler into a snapshot of the list and publish
                // the result only if the field still holds that snapshot. If another thread got in
                // first, CompareExchange hands back the newer list and the loop retries with it,
                // so no subscription is dropped.
                System.ComponentModel.PropertyChangedEventHandler current = m_PropertyChanged;
                System.ComponentModel.PropertyChangedEventHandler original;
                do
                {
                    original = current;
                    System.ComponentModel.PropertyChangedEventHandler updated = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(original, value);
                    current = System.Threading.Interlocked.CompareExchange(ref m_PropertyChanged, updated, original);
                } while ((object)current != (object)original);
            }
            remove
            {
                // Removal uses the same retry loop; removing a handler that was never added leaves
                // the list unchanged, and removing the last one sets the field to null, which
                // Notify treats as having no listeners.
                System.ComponentModel.PropertyChangedEventHandler current = m_PropertyChanged;
                System.ComponentModel.PropertyChangedEventHandler original;
                do
                {
                    original = current;
                    System.ComponentModel.PropertyChangedEventHandler updated = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(original, value);
                    current = System.Threading.Interlocked.CompareExchange(ref m_PropertyChanged, updated, original);
                } while ((object)current != (object)original);
            }
        }
        /// <summary>
        /// Unlike FenbenorEnum there is no switch to suppress notifications. Every notifying setter
        /// raises the event, even when the value is unchanged.
        /// </summary>
        void Notify(string property)
        {
            // Handlers run synchronously on the thread that called the setter, so the setter does
            // not return until every listener has finished.
            if ((object)m_PropertyChanged != null)//if we do have listeners
            {
                m_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }

        #endregion
    }
}
