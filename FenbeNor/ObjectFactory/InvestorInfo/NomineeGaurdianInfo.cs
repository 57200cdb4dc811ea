/*
 * Holds one nominee or guardian record: name, salutation, address lines, city, state, PIN,
 * country, PAN, relation, an availability flag and a sequence count. It also holds a list of
 * further records of the same type, which callers reach through the list property or the add and
 * clear helpers. Two long date-of-birth properties each write the same display string when set.
 * That string therefore reflects whichever one was assigned last, and its format depends on which
 * setter ran. New instances start with the flag "Y", the count 1 and an empty list.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace FenbeNor.ObjectFactory.InvestorInfo
{
    public class NomineeGaurdianInfo : BaseObject
    {
        private string m_sNomineGuardName;
        /// <summary>
        /// Despite its prefix, this field holds a long server date, not a string.
        /// </summary>
        private long m_sNomineGuardDOB;
        /// <summary>
        /// This display text is shared. The NomineGuardDOB setter, the NomGuardianDOB setter and
        /// the NomineGuardDOBDisp setter all overwrite it.
        /// </summary>
        private string m_sNomineGuardDOBDisp;
        private string m_sNomGurdAddrLine1;
        private string m_sNomGurdAddrLine2;
        private string m_sNomGurdCity;
        private string m_sNomGurdState;
        private string m_sNomGurdPin;
        private string m_sNomGurdCountry;
        private string m_sNomGurdPan;
        private string m_sNomGurdRelation;
        /// <summary>
        /// Starts at 1, so a new record reports one entry before any caller sets a count.
        /// </summary>
        private short m_shRefSeqNoOfRecords = 1;
        private string m_sNomGurdAddrLine3;
        /// <summary>
        /// Starts as "Y" until changed.
        /// </summary>
        private string m_sNomGuardiAvilFlag = "Y";
        private long m_lNomGuardianDOB;
        private string m_sNomGuardianSaluation;
        /// <summary>
        /// The list holds records of this same type, so one instance can carry the others. Each new
        /// record builds its own empty list in turn.
        /// </summary>
        private BindingList<NomineeGaurdianInfo> m_InvGaurdianNomineeDetailsList;
        public BindingList<NomineeGaurdianInfo> InvGaurdianNomineeDetailsList { get { return m_InvGaurdianNomineeDetailsList; } set { m_InvGaurdianNomineeDetailsList = value; } }

        public NomineeGaurdianInfo()
            : base()
        {
            m_InvGaurdianNomineeDetailsList = new BindingList<NomineeGaurdianInfo>();
        }

        public string NomineGuardDOBDisp { get { return m_sNomineGuardDOBDisp; } set { m_sNomineGuardDOBDisp = value; } }
        public string NomineGuardName { get { return m_sNomineGuardName; } set { m_sNomineGuardName = value; } }

        public long NomineGuardDOB
        {
            get
            {
                return m_sNomineGuardDOB;
            }
            set
            {
                m_sNomineGuardDOB = value;
                // Passes the pattern "ddMMYYYY" as the second argument, where PayInPayOutSummary
                // passes null. It then formats the result as day/month/year.
                m_sNomineGuardDOBDisp = FenbeNor.CacheManager.CacheManager.ConvertServerDateToLocal(m_sNomineGuardDOB, "ddMMYYYY").ToString("dd/MM/yyyy");
            }
        }

        public string NomGurdAddrLine1 { get { return m_sNomGurdAddrLine1; } set { m_sNomGurdAddrLine1 = value; } }
        public string NomGurdAddrLine2 { get { return m_sNomGurdAddrLine2; } set { m_sNomGurdAddrLine2 = value; } }
        public string NomGurdCity { get { return m_sNomGurdCity; } set { m_sNomGurdCity = value; } }
        public string NomGurdState { get { return m_sNomGurdState; } set { m_sNomGurdState = value; } }
        public string NomGurdPin { get { return m_sNomGurdPin; } set { m_sNomGurdPin = value; } }
        public string NomGurdCountry { get { return m_sNomGurdCountry; } set { m_sNomGurdCountry = value; } }
        public string NomGurdPan { get { return m_sNomGurdPan; } set { m_sNomGurdPan = value; } }
        public string NomGurdRelation { get { return m_sNomGurdRelation; } set { m_sNomGurdRelation = value; } }
        public short RefSeqNoOfRecords { get { return m_shRefSeqNoOfRecords; } set { m_shRefSeqNoOfRecords = value; } }
        public string NomGuardiAvilFlag { get { return m_sNomGuardiAvilFlag; } set { m_sNomGuardiAvilFlag = value; } }
        public string NomGurdAddrLine3 { get { return m_sNomGurdAddrLine3; } set { m_sNomGurdAddrLine3 = value; } }

        public long NomGuardianDOB
        {
            get
            {
                return m_lNomGuardianDOB;
            }
            set
            {
                m_lNomGuardianDOB = value;
                // Calls the parameterless ToString, so the stored text follows the current
                // culture's default date-time format rather than dd/MM/yyyy. Setting
                // NomineGuardDOB afterward would overwrite it with the dd/MM/yyyy form.
                m_sNomineGuardDOBDisp = FenbeNor.CacheManager.CacheManager.ConvertServerDateToLocal(m_lNomGuardianDOB, "ddMMYYYY").ToString();
            }
        }

        public string NomGuardianSaluation { get { return m_sNomGuardianSaluation; } set { m_sNomGuardianSaluation = value; } }
        /// <summary>
        /// Appends to the list the constructor created. Adding the same instance twice stores it
        /// twice.
        /// </summary>
        public void AddInvGaurdianNomineeDetailsList(NomineeGaurdianInfo lNomineeGaurdianInfo) { m_InvGaurdianNomineeDetailsList.Add(lNomineeGaurdianInfo); }
        public void ClearInvGaurdianNomineeDetailsList() { m_InvGaurdianNomineeDetailsList.Clear(); }
    }
}
