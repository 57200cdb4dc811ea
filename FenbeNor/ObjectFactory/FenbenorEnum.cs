/*
 * Holds one enumeration entry (display text, API value and size, a numeric id, an active flag and
 * a type string) and reports each change through INotifyPropertyChanged. Every setter stores its
 * value and then calls Notify with the property's name. Notify raises PropertyChanged only when
 * there is a subscriber and InvokeNotification is true.
 */
using System;
using System.Collections.Generic;

namespace FenbeNor.ObjectFactory
{
    [Serializable]
    public class FenbenorEnum : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Display and API text start as empty strings rather than null, and entries start active;
        /// Type stays null until it is set.
        /// </summary>
        private string m_DisplayString = "";
        private string m_APIValue = "";
        private bool m_Active = true;
        private short m_EnumId;
        private int m_APISize;
        private string m_Type;
        /// <summary>
        /// Setting this to false lets a caller change many properties silently: values are still
        /// stored and only the events are skipped. The flag is serialized along with the data.
        /// </summary>
        private bool _invokeNotification = true;
        public bool InvokeNotification
        {
            get { return _invokeNotification; }
            set { _invokeNotification = value; }
        }
        public short EnumId
        {
            get { return m_EnumId; }
            set
            {
                m_EnumId = value;
                this.Notify("EnumId");
            }
        }
        public string DisplayString
        {
            get { return m_DisplayString; }
            set
            {
                m_DisplayString = value;
                this.Notify("DisplayString");
            }
        }
        public string APIValue
        {
            get { return m_APIValue; }
            set
            {
                m_APIValue = value;
                this.Notify("APIValue");
            }
        }
        public int APISize
        {
            get { return m_APISize; }
            set
            {
                m_APISize = value;
                this.Notify("APISize");
            }
        }
        public bool Active
        {
            get { return m_Active; }
            set
            {
                m_Active = value;
                this.Notify("Active");
            }
        }
        public string Type
        {
            get { return m_Type; }
            set
            {
                m_Type = value;
                this.Notify("Type");
            }
        }

        /// <summary>
        /// The subscriber list is kept out of serialization, so a deserialized copy starts with no
        /// listeners.
        /// </summary>
        [NonSerialized()]
        private System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged//Event
        {
            add
            {
                // Lock-free add: build a new combined delegate from a snapshot of the list and
                // publish it only if the field still holds that snapshot. If another thread
                // changed it first, CompareExchange returns the newer list and the loop retries,
                // so no subscription is lost.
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
                // the list as it was, and removing the last one leaves the field null.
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
        /// Both conditions are checked before raising; with no subscribers the field is null and
        /// the call does nothing.
        /// </summary>
        void Notify(string property)
        {
            if ((object)m_PropertyChanged != null&& _invokeNotification)//if we do have listeners
            {
                m_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }
    }
}
