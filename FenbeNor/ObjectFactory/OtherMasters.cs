/*
 * Holds sector, custodian and role details as eleven string properties, each backed by a private
 * field and labelled with a Dapfor Field attribute of the same name. Every setter stores the value
 * and then calls Notify with the property's name. A subscriber to PropertyChanged therefore hears
 * about each assignment, even when the new value equals the old one. Subscribers are kept in a
 * private delegate through explicit add and remove accessors rather than a field-like event.
 */
using System;
using System.ComponentModel;
using Dapfor.Net.Data;
using FenbeNor.ObjectFactory;
namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// No constructor assigns the fields, so every property reads as null until its setter has run.
    /// </summary>
    class OtherMasters : INotifyPropertyChanged
    {
        #region Fields
        string m_sSectorID;
        string m_sSectorDescription;
        string m_sSectorName;
        string m_sSectorType;
        string m_sCustodianID;
        string m_sCustodianName;
        string m_sCustodianDescription;
        string m_sCustodianStatus;
        string m_sRoleNo;
        string m_sRoleID;
        string m_sRoleDescription;
        #endregion

        #region Properties

        /// <summary>
        /// The string given to Notify matches the property name exactly. A binding that listens by
        /// name misses the change if the two ever drift apart.
        /// </summary>
        [Field("SectorDescription")]
        public string SectorDescription
        {
            get { return m_sSectorDescription; }
            set { m_sSectorDescription = value; Notify("SectorDescription"); }
        }

        [Field("SectorID")]
        public string SectorID
        {
            get { return m_sSectorID; }
            set { m_sSectorID = value; Notify("SectorID"); }
        }

        [Field("SectorName")]
        public string SectorName
        {
            get { return m_sSectorName; }
            set { m_sSectorName = value; Notify("SectorName"); }
        }

        [Field("SectorType")]
        public string SectorType
        {
            get { return m_sSectorType; }
            set { m_sSectorType = value; Notify("SectorType"); }
        }


        [Field("CustodianID")]
        public string CustodianID
        {
            get { return m_sCustodianID; }
            set { m_sCustodianID = value; Notify("CustodianID"); }
        }

        [Field("CustodianName")]
        public string CustodianName
        {
            get { return m_sCustodianName; }
            set { m_sCustodianName = value; Notify("CustodianName"); }
        }

        [Field("CustodianDescription")]
        public string CustodianDescription
        {
            get { return m_sCustodianDescription; }
            set { m_sCustodianDescription = value; Notify("CustodianDescription"); }
        }

        [Field("CustodianStatus")]
        public string CustodianStatus
        {
            get { return m_sCustodianStatus; }
            set { m_sCustodianStatus = value; Notify("CustodianStatus"); }
        }


        [Field("RoleNo")]
        public string RoleNo
        {
            get { return m_sRoleNo; }
            set { m_sRoleNo = value; Notify("RoleNo"); }
        }

        [Field("RoleID")]
        public string RoleID
        {
            get { return m_sRoleID; }
            set { m_sRoleID = value; Notify("RoleID"); }
        }

        [Field("RoleDescription")]
        public string RoleDescription
        {
            get { return m_sRoleDescription; }
            set { m_sRoleDescription = value; Notify("RoleDescription"); }
        }

        #endregion

        #region Events

        /// <summary>
        /// Holds the subscribers added through PropertyChanged, and the attribute keeps this
        /// delegate out of field serialization.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler changed;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { changed += value; }
            remove { changed -= value; }
        }

        /// <summary>
        /// Raises PropertyChanged with this object as sender. With no subscriber the delegate is
        /// null and the call does nothing instead of throwing.
        /// </summary>
        private void Notify(string property)
        {
            if (changed != null)
                changed(this, new PropertyChangedEventArgs(property));
        }

        #endregion
    }
}
