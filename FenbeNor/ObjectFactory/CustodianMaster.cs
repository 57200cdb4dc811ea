/*
 * Holds one custodian record as four string properties, each tagged with a Field attribute of its
 * own name, and raises PropertyChanged after every assignment so bound listeners see the new
 * value.
 */
#region "Using Directives"

using System;
using Dapfor.Net.Data;
using System.ComponentModel;
using FenbeNor.CacheManager;

#endregion 

namespace FenbeNor.ObjectFactory
{
    [Serializable]
    public class CustodianMaster : BaseObject, INotifyPropertyChanged
    {
        #region "Private Members"

        /// <summary>
        /// Backing fields are written only through the properties below; setting them directly
        /// would skip the change notification.
        /// </summary>
        private string m_CustodianID;
        private string m_CustodianName;
        private string m_CustodianDescription;
        private string m_CustodianStatus;

        #endregion

        /// <summary>
        /// Each setter stores the value and then notifies, even when the value is unchanged; the
        /// name passed to Notify must match the property name exactly for listeners to refresh the
        /// right member.
        /// </summary>
        [Field("CustodianID")]
        public string CustodianID { get { return m_CustodianID; } set { m_CustodianID = value; Notify("CustodianID"); } }
        [Field("CustodianName")]
        public string CustodianName { get { return m_CustodianName; } set { m_CustodianName = value; Notify("CustodianName"); } }
        [Field("CustodianDescription")]
        public string CustodianDescription { get { return m_CustodianDescription; } set { m_CustodianDescription = value; Notify("CustodianDescription"); } }
        [Field("CustodianStatus")]
        public string CustodianStatus { get { return m_CustodianStatus; } set { m_CustodianStatus = value; Notify("CustodianStatus"); } } 


        #region "Notify property changed event"

        /// <summary>
        /// The event's backing delegate is kept out of serialization, so a deserialized copy starts
        /// with no subscribers.
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        private void Notify(string property)
        {
            // With no subscribers the event is null and nothing is raised.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }

        #endregion

    }
}
