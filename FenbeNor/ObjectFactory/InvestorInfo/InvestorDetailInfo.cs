/*
 * Holds one investor's profile as a mutable record: personal and contact fields, residential and
 * office address lines, flat nominee and nominee-guardian fields, and BindingList collections of
 * joint holders, DP accounts, banks and nominees. The constructor creates every collection empty,
 * so the Add and Clear methods can be called at once. The public list setters can swap in other
 * instances, and the Add and Clear methods then act on whatever list is current. DP accounts go
 * through AddInvDPDetailsList, which puts each one into the combined list and into one of two
 * split lists chosen by the first two characters of its DpNo. The count fields are stored apart
 * from the lists, and no Add or Clear method changes them.
 */
using System.ComponentModel;

namespace FenbeNor.ObjectFactory.InvestorInfo
{
    /// <summary>
    /// Derives from BaseObject, and every member shown is a plain field-backed property or a list
    /// helper, so nothing here validates or converts values.
    /// </summary>
    public class InvestorDetailInfo : BaseObject
    {
        private string m_sClientID;
        private string m_sFirstApplicantName;
        private string m_sMiddleName;
        private string m_sLastName;
        private string m_sFatherHusbandName;
        private string m_sCity;
        private string m_sState;
        private string m_sCountry;

        /// <summary>
        /// The setter replaces the list instance outright; AddInvJointApplicantDetailsList and
        /// ClearInvJointApplicantDetailsList then work on the replacement, not on the list built by
        /// the constructor.
        /// </summary>
        public System.ComponentModel.BindingList<JointDetailInfo> InvJointApplicantDetailsList
        {
            get { return m_InvJointApplicantDetailsList; }
            set { m_InvJointApplicantDetailsList = value; }
        }
        /// <summary>
        /// Combined DP list: AddInvDPDetailsList puts every entry here and also in one of the two
        /// split lists below. Assigning this property directly does not touch the split lists, so
        /// the three lists only agree when entries arrive through AddInvDPDetailsList and
        /// ClearInvDPDetailsList.
        /// </summary>
        public System.ComponentModel.BindingList<DPDetailInfo> InvDPDetailsList
        {
            get { return m_InvDPDetailsList; }
            set { m_InvDPDetailsList = value; }
        }
        /// <summary>
        /// Receives each DP entry added through AddInvDPDetailsList whose DpNo does not begin with
        /// the exact uppercase text "IN".
        /// </summary>
        public System.ComponentModel.BindingList<DPDetailInfo> InvCDSLDPDetailsList
        {
            get { return m_InvCDSLDPDetailsList; }
            set { m_InvCDSLDPDetailsList = value; }
        }
        /// <summary>
        /// Receives each DP entry added through AddInvDPDetailsList whose DpNo begins with "IN";
        /// the combined list holds the same object too.
        /// </summary>
        public System.ComponentModel.BindingList<DPDetailInfo> InvNSDLDPDetailsList
        {
            get { return m_InvNSDLDPDetailsList; }
            set { m_InvNSDLDPDetailsList = value; }
        }
        public System.ComponentModel.BindingList<BankDetailInfo> InvBankDetailsList
        {
            get { return m_InvBankDetailsList; }
            set { m_InvBankDetailsList = value; }
        }
        public System.ComponentModel.BindingList<NomineeDetailInfo> InvNomineeDetailsList
        {
            get { return m_InvNomineeDetailsList; }
            set { m_InvNomineeDetailsList = value; }
        }
        /// <summary>
        /// A single nominee object, kept apart from InvNomineeDetailsList and the flat nominee
        /// fields. The constructor does not create it, so it reads null until something assigns it.
        /// </summary>
        public NomineeDetailInfo NomineeDetailInfo
        {
            get { return m_NomineeDetailInfo; }
            set { m_NomineeDetailInfo = value; }
        }
        
        /// <summary>
        /// Starts as the string "0" rather than null, so a freshly built record returns "0" from
        /// PinCode until it is set.
        /// </summary>
        private string m_sPinCode = "0";
        private string m_sContactNumber;
        private string m_sOccupation;
        private string m_sOfficeTelNO;
        private string m_sResTelNO;
        private string m_sFAXNO;
        private string m_sNationality;
        /// <summary>
        /// Stored as a long with no conversion in this class; callers must agree on how the number
        /// encodes the date.
        /// </summary>
        private long m_lDOB;
        private string m_sEmailID;
        private string m_sPanNumber;
        private string m_sInvResidAddrLine1;
        private string m_sInvResidAddrLine2;
        private string m_sInvResidAddrLine3;
        private string m_sInvOfficeAddrLine1;
        private string m_sInvOfficeAddrLine2;
        private string m_sInvOfficeAddrLine3;
        private string m_sInrInvestorType;
        /// <summary>
        /// These counts are independent of the list sizes: after two AddInvDPDetailsList calls on a
        /// new object, InvDpInfoCount still reads 0 unless a caller sets it.
        /// </summary>
        private short m_shInvDpInfoCount;
        private short m_shJointRecordsCount;
        private string m_sUsersalutation;
        private short m_shInvBankDetailsCount;
        private string m_sLastUsedDpNo;
        private string m_sLastUsedBankId;
        private string m_sEndOfFlag;
        private string m_sNomiAvilFlag;
        /// <summary>
        /// Starts at 1, not 0, so an unset record reports one record in its reference sequence.
        /// </summary>
        private short m_shRefSeqNoOfRecords = 1;
        private string m_sAddressHomeFlag;
        private string m_sResPhoneNumber;
        private string m_sFaxPhoneNumber;
        private string m_sMinorFlag;

        /// <summary>
        /// All six list fields are created in the constructor; only the property setters can later
        /// replace them.
        /// </summary>
        private BindingList<JointDetailInfo> m_InvJointApplicantDetailsList;
        private BindingList<DPDetailInfo> m_InvDPDetailsList;
        private BindingList<DPDetailInfo> m_InvCDSLDPDetailsList;
        private BindingList<DPDetailInfo> m_InvNSDLDPDetailsList;
        private BindingList<BankDetailInfo> m_InvBankDetailsList;
        private BindingList<NomineeDetailInfo> m_InvNomineeDetailsList;

        /// <summary>
        /// Nothing in this class copies values between this object, the nominee list and the flat
        /// nominee fields below; each is read and written on its own.
        /// </summary>
        private NomineeDetailInfo m_NomineeDetailInfo;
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
        private string m_sNomGuardiAvilFlag;
        private string m_sNomineGuardName;
        /// <summary>
        /// The guardian's date of birth is a string, while NomineDateOfBirth is a long, so the two
        /// dates need different handling by callers.
        /// </summary>
        private string m_sNomineGuardDOB;
        private string m_sNomGurdAddrLine1;
        private string m_sNomGurdAddrLine2;
        private string m_sNomGurdCity;
        private string m_sNomGurdState;
        private string m_sNomGurdPin;
        private string m_sNomGurdCountry;
        private string m_sNomGurdPan;
        private string m_sNomGurdRelation;


        /// <summary>
        /// Creates the six collections empty but leaves the single NomineeDetailInfo and every
        /// string field null, except PinCode at "0".
        /// </summary>
        public InvestorDetailInfo()
        {
            m_InvJointApplicantDetailsList = new BindingList<JointDetailInfo>();
            m_InvDPDetailsList = new BindingList<DPDetailInfo>();
            m_InvNSDLDPDetailsList = new BindingList<DPDetailInfo>();
            m_InvCDSLDPDetailsList = new BindingList<DPDetailInfo>();
            m_InvBankDetailsList = new BindingList<BankDetailInfo>();
            m_InvNomineeDetailsList = new BindingList<NomineeDetailInfo>();
        }


        public string ClientID { get { return m_sClientID; } set { m_sClientID = value; } }
        public string FirstApplicantName { get { return m_sFirstApplicantName; } set { m_sFirstApplicantName = value; } }
        public string MiddleName { get { return m_sMiddleName; } set { m_sMiddleName = value; } }
        public string LastName { get { return m_sLastName; } set { m_sLastName = value; } }
        public string FatherHusbandName { get { return m_sFatherHusbandName; } set { m_sFatherHusbandName = value; } }
        public string City { get { return m_sCity; } set { m_sCity = value; } }
        public string State { get { return m_sState; } set { m_sState = value; } }
        public string Country { get { return m_sCountry; } set { m_sCountry = value; } }
        public string PinCode { get { return m_sPinCode; } set { m_sPinCode = value; } }
        public string ContactNumber { get { return m_sContactNumber; } set { m_sContactNumber = value; } }
        public string Occupation { get { return m_sOccupation; } set { m_sOccupation = value; } }
        public string OfficeTelNO { get { return m_sOfficeTelNO; } set { m_sOfficeTelNO = value; } }
        public string ResTelNO { get { return m_sResTelNO; } set { m_sResTelNO = value; } }
        public string FAXNO { get { return m_sFAXNO; } set { m_sFAXNO = value; } }
        public string Nationality { get { return m_sNationality; } set { m_sNationality = value; } }
        public long DOB { get { return m_lDOB; } set { m_lDOB = value; } }
        public string EmailID { get { return m_sEmailID; } set { m_sEmailID = value; } }
        public string PanNumber { get { return m_sPanNumber; } set { m_sPanNumber = value; } }
        public string InvResidAddrLine1 { get { return m_sInvResidAddrLine1; } set { m_sInvResidAddrLine1 = value; } }
        public string InvResidAddrLine2 { get { return m_sInvResidAddrLine2; } set { m_sInvResidAddrLine2 = value; } }
        public string InvResidAddrLine3 { get { return m_sInvResidAddrLine3; } set { m_sInvResidAddrLine3 = value; } }
        public string InvOfficeAddrLine1 { get { return m_sInvOfficeAddrLine1; } set { m_sInvOfficeAddrLine1 = value; } }
        public string InvOfficeAddrLine2 { get { return m_sInvOfficeAddrLine2; } set { m_sInvOfficeAddrLine2 = value; } }
        public string InvOfficeAddrLine3 { get { return m_sInvOfficeAddrLine3; } set { m_sInvOfficeAddrLine3 = value; } }
        public string InrInvestorType { get { return m_sInrInvestorType; } set { m_sInrInvestorType = value; } }
        /// <summary>
        /// Set by callers; AddInvDPDetailsList and ClearInvDPDetailsList leave it unchanged.
        /// </summary>
        public short InvDpInfoCount { get { return m_shInvDpInfoCount; } set { m_shInvDpInfoCount = value; } }
        public short JointRecordsCount { get { return m_shJointRecordsCount; } set { m_shJointRecordsCount = value; } }
        public string Usersalutation { get { return m_sUsersalutation; } set { m_sUsersalutation = value; } }
        public short InvBankDetailsCount { get { return m_shInvBankDetailsCount; } set { m_shInvBankDetailsCount = value; } }
        public string LastUsedDpNo { get { return m_sLastUsedDpNo; } set { m_sLastUsedDpNo = value; } }
        public string LastUsedBankId { get { return m_sLastUsedBankId; } set { m_sLastUsedBankId = value; } }
        public string EndOfFlag { get { return m_sEndOfFlag; } set { m_sEndOfFlag = value; } }
        public string NomiAvilFlag { get { return m_sNomiAvilFlag; } set { m_sNomiAvilFlag = value; } }
        /// <summary>
        /// Holds the starting value of 1 from its field until a caller changes it.
        /// </summary>
        public short RefSeqNoOfRecords { get { return m_shRefSeqNoOfRecords; } set { m_shRefSeqNoOfRecords = value; } }

        public string NomineGuardName { get { return m_sNomineGuardName; } set { m_sNomineGuardName = value; } }
        public string NomineGuardDOB { get { return m_sNomineGuardDOB; } set { m_sNomineGuardDOB = value; } }
        public string NomGurdAddrLine1 { get { return m_sNomGurdAddrLine1; } set { m_sNomGurdAddrLine1 = value; } }
        public string NomGurdAddrLine2 { get { return m_sNomGurdAddrLine2; } set { m_sNomGurdAddrLine2 = value; } }
        public string NomGurdCity { get { return m_sNomGurdCity; } set { m_sNomGurdCity = value; } }
        public string NomGurdState { get { return m_sNomGurdState; } set { m_sNomGurdState = value; } }
        public string NomGurdPin { get { return m_sNomGurdPin; } set { m_sNomGurdPin = value; } }
        public string NomGurdCountry { get { return m_sNomGurdCountry; } set { m_sNomGurdCountry = value; } }
        public string NomGurdPan { get { return m_sNomGurdPan; } set { m_sNomGurdPan = value; } }
        public string NomGurdRelation { get { return m_sNomGurdRelation; } set { m_sNomGurdRelation = value; } }
        
        public string NomineName { get { return m_sNomineName; } set { m_sNomineName = value; } }
        public long NomineDateOfBirth { get { return m_lNomineDateOfBirth; } set { m_lNomineDateOfBirth = value; } }
        public string NomineAddressLine1 { get { return m_sNomineAddressLine1; } set { m_sNomineAddressLine1 = value; } }
        public string NomineAddressLine2 { get { return m_sNomineAddressLine2; } set { m_sNomineAddressLine2 = value; } }
        public string NomineCityName { get { return m_sNomineCityName; } set { m_sNomineCityName = value; } }
        public string NomineStateName { get { return m_sNomineStateName; } set { m_sNomineStateName = value; } }
        public string NominePinCode { get { return m_sNominePinCode; } set { m_sNominePinCode = value; } }
        public string NomineCountry { get { return m_sNomineCountry; } set { m_sNomineCountry = value; } }
        public string NominePAN { get { return m_sNominePAN; } set { m_sNominePAN = value; } }
        public string NomineRelation { get { return m_sNomineRelation; } set { m_sNomineRelation = value; } }
        public string KycFlag { get { return m_sKycFlag; } set { m_sKycFlag = value; } }
        public string KycReference { get { return m_sKycReference; } set { m_sKycReference = value; } }
        public string NomGuardiAvilFlag { get { return m_sNomGuardiAvilFlag; } set { m_sNomGuardiAvilFlag = value; } }
        public string AddressHomeFlag { get { return m_sAddressHomeFlag; } set { m_sAddressHomeFlag = value; } }
        public string ResPhoneNumber { get { return m_sResPhoneNumber; } set { m_sResPhoneNumber = value; } }
        public string FaxPhoneNumber { get { return m_sFaxPhoneNumber; } set { m_sFaxPhoneNumber = value; } }
        public string MinorFlag { get { return m_sMinorFlag; } set { m_sMinorFlag = value; } }

        #region Methods to Add Joint Holders
        /// <summary>
        /// Appends without checking for null or duplicates; adding the same object twice lists it
        /// twice. BindingList raises ListChanged on each Add, so bound controls refresh.
        /// </summary>
        public void AddInvJointApplicantDetailsList(JointDetailInfo lJointDetailInfo)
        {
            m_InvJointApplicantDetailsList.Add(lJointDetailInfo);
        }
        /// <summary>
        /// Empties only the joint holder list; JointRecordsCount keeps its value.
        /// </summary>
        public void ClearInvJointApplicantDetailsList()
        {
            m_InvJointApplicantDetailsList.Clear();
        }
        #endregion
        #region Methods to Add DPs
        /// <summary>
        /// Example: a DpNo of "IN30..." lands in the combined and NSDL lists, while "12..." or
        /// "in30..." lands in the combined and CDSL lists, since the == compare is ordinal and
        /// case-sensitive.
        /// </summary>
        public void AddInvDPDetailsList(DPDetailInfo lDPDetailInfo)
        {
            m_InvDPDetailsList.Add(lDPDetailInfo);
            // The combined list has already been updated before this test runs. A DpNo shorter
            // than two characters makes Substring throw ArgumentOutOfRangeException, and a null
            // DpNo throws NullReferenceException, in both cases after the entry is in the combined
            // list but in neither split list.
            if (lDPDetailInfo.DpNo.Substring(0, 2) == "IN")
                m_InvNSDLDPDetailsList.Add(lDPDetailInfo);
            else
                m_InvCDSLDPDetailsList.Add(lDPDetailInfo);
        }
        /// <summary>
        /// Clears all three DP lists together, so the split lists stay in step with the combined
        /// one; InvDpInfoCount and LastUsedDpNo are not reset.
        /// </summary>
        public void ClearInvDPDetailsList()
        {
            m_InvDPDetailsList.Clear();
            m_InvCDSLDPDetailsList.Clear();
            m_InvNSDLDPDetailsList.Clear();
        }
        #endregion
        #region Methods to Add Banks
        /// <summary>
        /// Appends with no null or duplicate check, and InvBankDetailsCount and LastUsedBankId are
        /// left as they were.
        /// </summary>
        public void AddInvBankDetailsList(BankDetailInfo lBankDetailInfo)
        {
            m_InvBankDetailsList.Add(lBankDetailInfo);
        }
        /// <summary>
        /// Empties the bank list only; the bank count field keeps its value.
        /// </summary>
        public void ClearInvBankDetailsList()
        {
            m_InvBankDetailsList.Clear();
        }
        #endregion
        #region Methods to Add Nominees
        /// <summary>
        /// Goes through the InvNomineeDetailsList property rather than the field, which here
        /// returns the same instance, so a list assigned through the setter receives the entry.
        /// </summary>
        public void AddInvNomineeDetailsList(NomineeDetailInfo lNomineeDetailInfo)
        {
            this.InvNomineeDetailsList.Add(lNomineeDetailInfo);
        }
        /// <summary>
        /// Clears the nominee list only; the single NomineeDetailInfo object and the flat nominee
        /// fields keep their values.
        /// </summary>
        public void ClearInvNomineeDetailsList()
        {
            this.InvNomineeDetailsList.Clear();
        }
        #endregion
    }
}
