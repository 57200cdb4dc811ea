/*
 * Holds the ID, description, name and type strings of a sector for data binding. Each property
 * carries a Field attribute with its own name, and its setter stores the value and then raises
 * PropertyChanged with that name. Unlike the market detail classes, it has no Serializable
 * attribute, no base class and no update flag.
 */
using System;

using Dapfor.Net.Data;
using System.ComponentModel;

namespace FenbeNor.ObjectFactory
{
    public class SectorDetails : INotifyPropertyChanged
    {
        /// <summary>
        /// All four strings are null until set.
        /// </summary>
        private string m_SectorID;
        private string m_SectorDescription;
        private string m_SectorName;
        private string m_SectorType;

        [Field("SectorID")]
        public string SectorID
        {
            get
            {
                return m_SectorID;
            }
            set
            {
                // The notification fires on every assignment, even when the value is unchanged.
                m_SectorID = value;
                Notify("SectorID");
            }
        }

        [Field("SectorDescription")]
        public string SectorDescription
        {
            get
            {
                return m_SectorDescription;
            }
            set
            {
                m_SectorDescription = value;
                Notify("SectorDescription");
            }
        }

        [Field("SectorName")]
        public string SectorName
        {
            get
            {
                return m_SectorName;
            }
            set
            {
                m_SectorName = value;
                Notify("SectorName");
            }
        }

        [Field("SectorType")]
        public string SectorType
        {
            get
            {
                return m_SectorType;
            }
            set
            {
                m_SectorType = value;
                Notify("SectorType");
            }
        }

        /// <summary>
        /// The attribute targets the event's backing field, keeping handlers out of any field-based
        /// serialization.
        /// </summary>
        [field: NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;
        private void Notify(string property)
        {
            // With no subscribers, Notify does nothing.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
}
