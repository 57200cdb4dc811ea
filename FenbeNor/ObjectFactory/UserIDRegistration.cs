/*
 * Holds a user's registration details as six string properties. Each setter stores its value and
 * raises PropertyChanged under its own property name so bound views refresh. Setters do not
 * compare old and new values, so assigning the same string still raises the event.
 */
using System;
using FenbeNor.Interfaces;
using System.ComponentModel;

namespace FenbeNor.ObjectFactory
{
    public class UserIDRegistration: BaseObject,INotifyPropertyChanged
    {
        private string _settlorID;
        private string _prefix;
        private string _suffix;
        private string _jointAcNo;
        private string _userID;
        private string _userName;

        public string SettlorID
        {
            get
            {
                return _settlorID;
            }
            set
            {
                _settlorID = value;
                Notify("SettlorID");
            }
        }
        public string Prefix
        {
            get
            {
                return _prefix;
            }
            set
            {
                _prefix = value;
                Notify("Prefix");
            }
        }
        public string Suffix
        {
            get
            {
                return _suffix;
            }
            set
            {
                _suffix = value;
                Notify("Suffix");
            }
        }
        public string JointAcNo
        {
            get
            {
                return _jointAcNo;
            }
            set
            {
                _jointAcNo = value;
                Notify("JointAcNo");
            }
        }
        public string UserID
        {
            get
            {
                return _userID;
            }
            set
            {
                _userID = value;
                Notify("UserID");
            }
        }
        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                _userName = value;
                Notify("UserName");
            }
        }
        /// <summary>
        /// The event is field-backed so that NonSerialized can keep subscribers out of runtime
        /// serialization of the object.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler PropertyChangedEvent;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { PropertyChangedEvent += value; }
            remove { PropertyChangedEvent -= value; }
        }
        /// <summary>
        /// Handlers run synchronously on the caller's thread. With none attached, a setter only
        /// stores the value.
        /// </summary>
        private void Notify(string property)
        {
            if (PropertyChangedEvent != null)
            {

                PropertyChangedEvent(this, new PropertyChangedEventArgs(property));
            }
        }
    }
    
}
