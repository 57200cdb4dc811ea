/*
 * Carries the values for a user request as plain strings: the request type, the user code, the
 * registered mobile, email and PAN, and the current and new login passwords. The object is marked
 * serializable so it can be written out whole. None of the property setters raises a change
 * notification.
 */
using System;
using System.ComponentModel;


namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// This class holds the data request for user type change
    /// </summary>
    [Serializable()]
    public class SLPContext : BaseObject, INotifyPropertyChanged
    {
        #region Declarations

        /// <summary>
        /// Every field starts as null, and the setters store any value as given, including null or
        /// empty strings, with no checks.
        /// </summary>
        private string _userRequestType;
        private string _userCode;
        private string _registeredMobile;
        private string _registeredEmail;
        private string _registeredPAN;
        private string _loginPassword;
        private string _newPassword;

        #endregion

        #region Properties

        public string UserRequestType
        {
            get { return _userRequestType; }
            set
            {
                _userRequestType = value;
            }
        }
        public string UserCode
        {
            get { return _userCode; }
            set { _userCode = value; }
        }
        public string RegisteredMobile
        {
            get { return _registeredMobile; }
            set { _registeredMobile = value; }
        }
        public string RegisteredEmail
        {
            get { return _registeredEmail; }
            set { _registeredEmail = value; }
        }
        public string RegisteredPAN
        {
            get { return _registeredPAN; }
            set { _registeredPAN = value; }
        }
        public string LoginPassword
        {
            get { return _loginPassword; }
            set { _loginPassword = value; }
        }
        public string NewPassword
        {
            get { return _newPassword; }
            set { _newPassword = value; }
        }

        #endregion

        #region Events
        /// <summary>
        /// Because the event's backing field is not serialized, a deserialized copy starts with no
        /// subscribers.
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;
        private void Notify(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
        #endregion
    }
}
