/*
 * Stores one investor's user code, user ID, category, override flag and SME flag as strings. Every
 * setter stores the value and then calls Notify with the same name as its Dapfor Field attribute.
 * Notify raises PropertyChanged so that bound subscribers can refresh that column.
 */
using System;

namespace FenbeNor.ObjectFactory
{
		#region EQInvesterInfo
		/// <summary>
		/// EQ Investor Class.
		/// </summary>
  

    [Serializable]
    public class EQInvesterDetails : System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// The fields start as empty strings, so getters return an empty string rather than null
        /// until a value is set.
        /// </summary>
        private String m_sUserCode = "";
        private String m_sUserID = "";
        private String m_sCategory = "";
        private String m_sOverRideFlag = "";
        private String m_sSMEUserFlag = "";

        /// <summary>
        /// This is marked NonSerialized so subscribers are not serialized with the object. A
        /// deserialized copy therefore starts with no handler.
        /// </summary>
        [NonSerialized]
        private System.ComponentModel.PropertyChangedEventHandler m_oPropertyChangedHandler;

        /// <summary>
        /// The explicit accessors store subscriptions in the private field, which Notify invokes
        /// directly.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                m_oPropertyChangedHandler += value;
            }
            remove
            {
                m_oPropertyChangedHandler -= value;
            }
        }

        [Dapfor.Net.Data.Field("UserCode")]
        public string UserCode
        {
            get
            {
                return m_sUserCode;
            }
            set
            {
                m_sUserCode = value;
                // The notification fires on every assignment, even when the new value equals the
                // old one.
                this.Notify("UserCode");
            }
        }

        [Dapfor.Net.Data.Field("UserID")]
        public string UserID
        {
            get
            {
                return m_sUserID;
            }
            set
            {
                m_sUserID = value;
                this.Notify("UserID");
            }
        }

        [Dapfor.Net.Data.Field("InvestorCategory")]
        public string InvestorCategory
        {
            get
            {
                return m_sCategory ;

            }
            set
            {
                m_sCategory = value;
                this.Notify("InvestorCategory");
            }
        }


        [Dapfor.Net.Data.Field("OverRidedFlag")]
        public string OverRidedFlag
        {
            get
            {
                return m_sOverRideFlag;

            }
            set
            {
                m_sOverRideFlag = value;
                this.Notify("OverRidedFlag");
            }
        }

        [Dapfor.Net.Data.Field("SMEUserFlag")]
        public string SMEUserFlag
        {
            get
            {
                return m_sSMEUserFlag;

            }
            set
            {
                m_sSMEUserFlag = value;
                this.Notify("SMEUserFlag");
            }
        }


        /// <summary>
        /// Used to notify the subscribers of the event.
        /// </summary>
        /// <param name="property"></param>
        private void Notify(string property)
        {
            // The handler is null when nobody has subscribed or after deserialization. Skipping
            // the call in that case avoids a NullReferenceException.
            if (m_oPropertyChangedHandler != null)
            {
                m_oPropertyChangedHandler(this, new System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }

    }
  #endregion EQInvesterInfo
}
