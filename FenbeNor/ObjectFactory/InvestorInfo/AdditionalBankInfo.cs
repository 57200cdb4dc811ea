/*
 * Holds one additional bank record for an investor. It carries the client bank ID, bank and branch
 * names, city, a second address line, account type, account number, holding type, IFSC code, a
 * reference sequence count and an applicant date of birth. Every property reads and writes its
 * field directly, with no checks or derived values.
 */
using System.Xml.Serialization;

namespace FenbeNor.ObjectFactory.InvestorInfo
{
   public class AdditionalBankInfo : BaseObject
    {
        private string m_sClientBankID;
        private string m_sMFBankName;
        private string m_sMFBranchName;
        private string m_sBankCity;
        private string m_sAddressLine2;
        private string m_sMFBankAccountType;
        /// <summary>
        /// The account number is kept as text, so whatever characters the caller supplies,
        /// including leading zeros, are stored unchanged.
        /// </summary>
        private string m_sBankAccountNo;
        private string m_sAccountHoldingType;
        private string m_sIFSCCode;
        /// <summary>
        /// Starts at 0 here, unlike NomineeGaurdianInfo, which starts its own count at 1.
        /// </summary>
        private short m_shRefSeqNoOfRecords;
        /// <summary>
        /// The date of birth stays a raw long. Unlike the nominee class, no display string is
        /// derived from it.
        /// </summary>
        private long m_lMFApplicantDOB;

        public string ClientBankID { get { return m_sClientBankID; } set { m_sClientBankID = value; } }
        public string MFBankName { get { return m_sMFBankName; } set { m_sMFBankName = value; } }
        public string MFBranchName { get { return m_sMFBranchName; } set { m_sMFBranchName = value; } }
        public string BankCity { get { return m_sBankCity; } set { m_sBankCity = value; } }
        public string AddressLine2 { get { return m_sAddressLine2; } set { m_sAddressLine2 = value; } }
        public string MFBankAccountType { get { return m_sMFBankAccountType; } set { m_sMFBankAccountType = value; } }
        public string BankAccountNo { get { return m_sBankAccountNo; } set { m_sBankAccountNo = value; } }
        public string AccountHoldingType { get { return m_sAccountHoldingType; } set { m_sAccountHoldingType = value; } }
        public string IFSCCode { get { return m_sIFSCCode; } set { m_sIFSCCode = value; } }
        public short RefSeqNoOfRecords { get { return m_shRefSeqNoOfRecords; } set { m_shRefSeqNoOfRecords = value; } }
       public long MFApplicantDOB { get { return m_lMFApplicantDOB; } set { m_lMFApplicantDOB = value; } }
    }


    
}
