/*
 * Holds one nominee's personal, address and KYC details, and can also act as a container for
 * further nominee entries through a list of its own type. Setting the date of birth stores the raw
 * long and at once rebuilds a dd/MM/yyyy display string from it by way of CacheManager. The
 * guardian availability flag starts as "Y" and the record count starts at 1. Guardian details stay
 * null until they are assigned.
 */
using FenbeNor.CacheManager;
using System.ComponentModel;

namespace FenbeNor.ObjectFactory.InvestorInfo
{
    public class NomineeDetailInfo : BaseObject
    {

        /// <summary>
        /// The list is created here so AddInvNomineeDetailsList and ClearInvNomineeDetailsList work
        /// on a new instance. Each child added to it also gets its own empty list.
        /// </summary>
        public NomineeDetailInfo()
        {
            m_InvNomineeDetailsList = new BindingList<NomineeDetailInfo>();
        }


        private string m_sNomineName;
        private long m_lNomineDateOfBirth;
        private string m_sNomineAddressLine1;
        private string m_sNomineAddressLine2;
        private string m_sNomineCityName;
        private string m_sNomineStateName;
        private string m_sNominePinCode;
        private string m_sNomineCountry;
        private string m_sNominePAN;
        private string m_sNomineRelation;
        private string m_sKycFlag;
        private string m_sKycReference;
        private string m_sNomineAddressLine3;
        private string m_sNomineSalutation;
        

        /// <summary>
        /// The NomineDateOfBirth setter fills this field. Setting NomineDOBDisplay directly does
        /// not change the stored long date, so the two can drift apart.
        /// </summary>
        private string m_lNomineDOBDisplay;
        public string NomineDOBDisplay
        {
            get { return m_lNomineDOBDisplay; }
            set { m_lNomineDOBDisplay = value; }
        }

        /// <summary>
        /// The default "Y" stays in place until a caller sets NomGuardiAvilFlag.
        /// </summary>
        private string m_sNomGuardiAvilFlag = "Y";

        private NomineeGaurdianInfo m_NomineeGaurdianInfo;
        public NomineeGaurdianInfo NomineeGaurdianInfo
        {
            get { return m_NomineeGaurdianInfo; }
            set { m_NomineeGaurdianInfo = value; }
        }

        /// <summary>
        /// The count starts at 1 and is only changed through RefSeqNoOfRecords. Adding to or
        /// clearing the list does not update it.
        /// </summary>
        private short m_shRefSeqNoOfRecords = 1;

        /// <summary>
        /// Assigning null through the setter would make the Add and Clear methods below throw.
        /// </summary>
        private BindingList<NomineeDetailInfo> m_InvNomineeDetailsList;
        public BindingList<NomineeDetailInfo> InvNomineeDetailsList
        {
            get { return m_InvNomineeDetailsList; }
            set { m_InvNomineeDetailsList = value; }
        }

        public string NomineName
        {
            get { return m_sNomineName; }
            set { m_sNomineName = value; }
        }
        public long NomineDateOfBirth
        {
            get { return m_lNomineDateOfBirth; }
            set
            {
                // The raw value is stored first, and the display string is then computed from the
                // stored field. For example, a server date passes through ConvertServerDateToLocal
                // with the "ddMMYYYY" argument, and the resulting date prints as dd/MM/yyyy.
                m_lNomineDateOfBirth = value;
                m_lNomineDOBDisplay = CacheManager.CacheManager.ConvertServerDateToLocal(m_lNomineDateOfBirth, "ddMMYYYY").ToString("dd/MM/yyyy");
            }
        }
        public string NomineAddressLine1
        {
            get { return m_sNomineAddressLine1; }
            set { m_sNomineAddressLine1 = value; }
        }
        public string NomineAddressLine2
        {
            get { return m_sNomineAddressLine2; }
            set { m_sNomineAddressLine2 = value; }
        }


        public string NomineCityName
        {
            get { return m_sNomineCityName; }
            set { m_sNomineCityName = value; }
        }
        public string NomineStateName
        {
            get { return m_sNomineStateName; }
            set { m_sNomineStateName = value; }
        }
        public string NominePinCode
        {
            get { return m_sNominePinCode; }
            set { m_sNominePinCode = value; }
        }
        public string NomineCountry
        {
            get { return m_sNomineCountry; }
            set { m_sNomineCountry = value; }
        }
        public string NominePAN
        {
            get { return m_sNominePAN; }
            set { m_sNominePAN = value; }
        }

        public string NomineRelation
        {
            get { return m_sNomineRelation; }
            set { m_sNomineRelation = value; }
        }
        public string KycFlag
        {
            get { return m_sKycFlag; }
            set { m_sKycFlag = value; }
        }
        public string KycReference
        {
            get { return m_sKycReference; }
            set { m_sKycReference = value; }
        }

        public string NomGuardiAvilFlag
        {
            get { return m_sNomGuardiAvilFlag; }
            set { m_sNomGuardiAvilFlag = value; }
        }

        public short RefSeqNoOfRecords
        {
            get { return m_shRefSeqNoOfRecords; }
            set { m_shRefSeqNoOfRecords = value; }
        }

        public string NomineAddressLine3
        {
            get { return m_sNomineAddressLine3; }
            set { m_sNomineAddressLine3 = value; }
        }

        public string NomineSalutation
        {
            get { return m_sNomineSalutation; }    
            set { m_sNomineSalutation = value; }
        }





        /// <summary>
        /// There is no null or duplicate check, so the same instance can be added more than once.
        /// Because the list is a BindingList, each add raises ListChanged for any bound control.
        /// </summary>
        public void AddInvNomineeDetailsList(NomineeDetailInfo lNomineeDetailInfo)
        {
            m_InvNomineeDetailsList.Add(lNomineeDetailInfo);
        }

        /// <summary>
        /// Clear empties the existing list instead of replacing it, so controls bound to
        /// InvNomineeDetailsList keep the same instance.
        /// </summary>
        public void ClearInvNomineeDetailsList()
        {
            m_InvNomineeDetailsList.Clear();
        }


    }
}
