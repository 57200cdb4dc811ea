/*
 * Holds joint-holder details as plain strings: a client name, three address lines, a PAN, a cutoff
 * flag, and salutations for applicants one to three. It also holds name, PAN and circle for
 * applicants two and three, plus a circle for applicant one. There is no logic; each property
 * reads and writes its own private field.
 */
using Dapfor.Net.Data;
using System.Xml.Serialization;

namespace FenbeNor.ObjectFactory.InvestorInfo
{
    public class JointDPDetailInfo : BaseObject
    {
        #region Defining Varibles
        /// <summary>
        /// No field has an initializer, so every property returns null until it is set.
        /// </summary>
        private string m_sApplicantName2 ;
        private string m_sApplicantPAN2 ;
        private string m_sApplicantCircle2 ;
        private string m_sApplicantName3 ;
        private string m_sApplicantPAN3 ;
        private string m_sApplicantCircle3 ;
        /// <summary>
        /// The first applicant appears only through ApplicantCircle1 and ApplicantSalutation1, with
        /// no numbered name or PAN field; ApplicantPAN and ClientName carry no number at all.
        /// </summary>
        private string m_sApplicantCircle1 ;
        private string m_sApplicantSalutation1 ;
        private string m_sApplicantSalutation2 ;
        private string m_sApplicantSalutation3 ;
        private string m_sClientName ;
        private string m_sAddressLine1 ;
        private string m_sAddressLine2 ;
        private string m_sAddressLine3 ;
        private string m_sApplicantPAN ;
        private string m_sCutoffFlag ;
        #endregion

        #region MetaDataForMembers
        
        /// <summary>
        /// Every property follows one pattern: the getter returns the backing field and the setter
        /// stores the value unchanged, with no trimming, validation or notification call in this
        /// class.
        /// </summary>
        public string ClientName
        {
            get{return m_sClientName;}
            set{m_sClientName = value ;}
        }
        public string ApplicantName2
        {
            get{return m_sApplicantName2;}
            set{m_sApplicantName2 = value ;}
        }
        public string ApplicantPAN2
        {
            get{return m_sApplicantPAN2;}
            set{m_sApplicantPAN2 = value ;}
        }
        public string ApplicantCircle2
        {
            get{return m_sApplicantCircle2;}
            set{m_sApplicantCircle2 = value ;}
        }
        public string ApplicantName3
        {
            get{return m_sApplicantName3;}
            set{m_sApplicantName3 = value ;}
        }
        public string ApplicantPAN3
        {
            get{return m_sApplicantPAN3;}
            set{m_sApplicantPAN3 = value ;}
        }
        public string ApplicantCircle3
        {
            get{return m_sApplicantCircle3;}
            set{m_sApplicantCircle3 = value ;}
        }
        public string ApplicantCircle1
        {
            get{return m_sApplicantCircle1;}
            set{m_sApplicantCircle1 = value ;}
        }
        public string ApplicantSalutation1
        {
            get{return m_sApplicantSalutation1;}
            set{m_sApplicantSalutation1 = value ;}
        }
        public string ApplicantSalutation2
        {
            get{return m_sApplicantSalutation2;}
            set{m_sApplicantSalutation2 = value ;}
        }
        public string ApplicantSalutation3
        {
            get{return m_sApplicantSalutation3;}
            set{m_sApplicantSalutation3 = value ;}
        }
        /// <summary>
        /// The three address lines are stored separately and are never joined or checked here, so
        /// callers decide how to combine them.
        /// </summary>
        public string AddressLine1
        {
            get{return m_sAddressLine1;}
            set{m_sAddressLine1 = value ;}
        }
        public string AddressLine2
        {
            get{return m_sAddressLine2;}
            set{m_sAddressLine2 = value ;}
        }
        public string AddressLine3
        {
            get{return m_sAddressLine3;}
            set{m_sAddressLine3 = value ;}
        }
        public string ApplicantPAN
        {
            get{return m_sApplicantPAN;}
            set{m_sApplicantPAN = value ;}
        }
        /// <summary>
        /// CutoffFlag is a string, not a bool, so any text value is kept exactly as given.
        /// </summary>
        public string CutoffFlag
        {
            get{return m_sCutoffFlag;}
            set{m_sCutoffFlag = value ;}
        }
        
        #endregion
    }
}
