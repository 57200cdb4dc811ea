/*
 * Holds an investor's bank account and branch details as plain string properties on top of
 * BaseObject. Only the InvBankName setter has logic: it rebuilds DisplayBankName from the bank
 * name and the account number current at that moment. The order of assignment therefore matters;
 * InvBankAccNo must be set before InvBankName, or the display name keeps the old account number.
 */
using FenbeNor.ObjectFactory;

namespace FenbeNor.ObjectFactory.InvestorInfo
{
    public class BankDetailInfo : BaseObject
    {
        private string m_sInvBankAccNo;
        private string m_sInvBankAccType;
        private string m_sInvBankAccStatus;
        private string m_sInvBankPoaFlag;

        private string m_sInvBankID;
        private string m_sInvBankName;
        private string m_sInvBankBranchName;

        private string m_sInvBankBranchAddr1;
        private string m_sInvBankBranchAddr2;
        private string m_sInvBankBranchAddr3;
        private string m_sInvBankBranchPin;

        /// <summary>
        /// Written both by its own setter and by the InvBankName setter, so whichever runs last
        /// decides the value.
        /// </summary>
        string m_sDisplayBankName;
        public string DisplayBankName
        {
            get { return m_sDisplayBankName; }
            set { m_sDisplayBankName = value; }
        }

        /// <summary>
        /// Changing the account number alone leaves DisplayBankName unchanged until InvBankName is
        /// set again.
        /// </summary>
        public string InvBankAccNo
        {
            get { return m_sInvBankAccNo; }
            set { m_sInvBankAccNo = value; }
        }
        public string InvBankAccType
        {
            get { return m_sInvBankAccType; }
            set { m_sInvBankAccType = value; }
        }
        public string InvBankAccStatus
        {
            get { return m_sInvBankAccStatus; }
            set { m_sInvBankAccStatus = value; }
        }
        public string InvBankPoaFlag
        {
            get { return m_sInvBankPoaFlag ; }
            set { m_sInvBankPoaFlag  = value; }
        }
        public string InvBankID
        {
            get { return m_sInvBankID; }
            set { m_sInvBankID = value; }
        }

        public string InvBankName
        {
            get { return m_sInvBankName; }
            set
            {
                m_sInvBankName = value;
                // A null name gives just the account number; otherwise name, hyphen and number,
                // e.g. "ABC" and "123" give "ABC-123". An empty name is not null, so it gives
                // "-123", and a null account number with a name "ABC" gives "ABC-".
                if (m_sInvBankName != null)
                    m_sDisplayBankName = m_sInvBankName + "-" + m_sInvBankAccNo;
                else
                    m_sDisplayBankName = m_sInvBankAccNo;
            }
        }
        public string InvBankBranchName
        {
            get { return m_sInvBankBranchName; }
            set { m_sInvBankBranchName = value; }
        }

        public string InvBankBranchAddr1
        {
            get { return m_sInvBankBranchAddr1; }
            set { m_sInvBankBranchAddr1 = value; }
        }
        public string InvBankBranchAddr2
        {
            get { return m_sInvBankBranchAddr2; }
            set { m_sInvBankBranchAddr2 = value; }
        }
        public string InvBankBranchAddr3
        {
            get { return m_sInvBankBranchAddr3; }
            set { m_sInvBankBranchAddr3 = value; }
        }
        public string InvBankBranchPin
        {
            get { return m_sInvBankBranchPin; }
            set { m_sInvBankBranchPin = value; }
        }
    }
}
