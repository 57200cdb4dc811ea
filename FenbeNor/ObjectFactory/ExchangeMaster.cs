/*
 * Holds one exchange record of three string values for binding. Each setter stores its value and
 * then raises PropertyChanged with the name given in its Field attribute, so listeners see every
 * assignment, even one that repeats the current value.
 */
using System;
using System.ComponentModel;
using Dapfor.Net.Data;

namespace FenbeNor.ObjectFactory
{
    [Serializable]
    public class ExchangeMaster : INotifyPropertyChanged
    {
        #region Local Variables
        private String m_sID;
        private String m_sExchange;
        private String m_sAPIRef;
        #endregion

        #region Public Properties
        [Field("ID")]
        public String ID
        {
            get
            {
                return m_sID;
            }
            set
            {
                m_sID = value;
                Notify("ID");
            }
        }
        [Field("Exchange")]
        public String Exchange
        {
            get
            {
                return m_sExchange;
            }
            set
            {
                m_sExchange = value;
                Notify("Exchange");
            }
        }
        [Field("APIReference")]
        public String APIReference
        {
            get
            {
                return m_sAPIRef;
            }
            set
            {
                m_sAPIRef = value;
                Notify("APIReference");
            }
        }
        #endregion

        #region Pulic Functions

        /// <summary>
        /// With no subscribers the event field is null, so the check skips raising the event rather
        /// than throwing.
        /// </summary>
        private void Notify(String property)
        {
            if (null != PropertyChanged)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
        #endregion


        #region INotifyPropertyChanged Members

        /// <summary>
        /// The field target keeps the event's delegate out of binary serialization, so subscribers
        /// are not saved with the record.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        
        #endregion
    }
}
