/*
 * Holds one investor account's details as plain string properties: the account number, type and
 * status, up to three holders' names with their Pan and IT circle values, three address lines,
 * several flags and two depository names. Every property reads and writes its own field, except
 * InvDpAccNo, whose setter also rebuilds DisplayMFDpId from the DpNo held at that moment. So
 * callers filling an instance must set DpNo before InvDpAccNo.
 */
namespace FenbeNor.ObjectFactory.InvestorInfo
{
    using FenbeNor.ObjectFactory;

    public class DPDetailInfo : BaseObject
    {
        /// <summary>
        /// The InvDpAccNo setter reads this field when it builds m_sDisplayMFDpId, so changing it
        /// afterwards leaves that combined value stale.
        /// </summary>
        private string m_sDpNo;
        private string m_sInvDpAccNo;
        private string m_sInvAccType;
        private string m_sInvAccStatus;
        /// <summary>
        /// The primary, secondary and third holders each have a name, a Pan and an IT circle field,
        /// and nothing in this class checks that the three sets agree.
        /// </summary>
        private string m_sInvPrimAccHoldName;
        private string m_sInvSecAccHoldName;
        private string m_sInvThirdAccHoldName;
        private string m_sInvPrimHoldPan;
        private string m_sInvSecHoldPan;
        private string m_sInvThirdHoldPan;
        private string m_sInvPrimITCircle;
        private string m_sInvSecITCircle;
        private string m_sInvThirdITCircle;
        private string m_sInvAddrLine1;
        private string m_sInvAddrLine2;
        private string m_sInvAddrLine3;
        private string m_sInvPayoutAccFlag;
        private string m_sInvRegNo;
        private string m_sInvPanDpIdAccStatus;
        private string m_sNomiAvilFlag;
        private string m_sDepName;
        private string m_sPartDepName;
        /// <summary>
        /// Derived value of the form DpNo + "-" + InvDpAccNo, but it can also be written directly
        /// through DisplayMFDpId, and whichever write comes last wins.
        /// </summary>
        private string m_sDisplayMFDpId;

        public string DisplayMFDpId
        {
            get { return m_sDisplayMFDpId; }
            set { m_sDisplayMFDpId = value; }
        }
        /// <summary>
        /// Setting this alone does not refresh DisplayMFDpId; only the InvDpAccNo setter does that.
        /// </summary>
        public string DpNo
        {
            get { return m_sDpNo; }
            set { m_sDpNo = value; }
        }

        public string InvDpAccNo
        {
            get { return m_sInvDpAccNo; }
            set
            {
                m_sInvDpAccNo = value;
                // For example, DpNo "IN300" and account "1001" give "IN300-1001". If DpNo is still
                // null, C# concatenation treats it as empty, giving "-1001", and a null account
                // number gives "IN300-".
                m_sDisplayMFDpId = m_sDpNo + "-" + m_sInvDpAccNo;
            }
        }

        public string InvAccType
        {
            get { return m_sInvAccType; }
            set { m_sInvAccType = value; }
        }

        public string InvAccStatus
        {
            get { return m_sInvAccStatus; }
            set { m_sInvAccStatus = value; }
        }

        public string InvPrimAccHoldName
        {
            get { return m_sInvPrimAccHoldName; }
            set { m_sInvPrimAccHoldName = value; }
        }

        public string InvSecAccHoldName
        {
            get { return m_sInvSecAccHoldName; }
            set { m_sInvSecAccHoldName = value; }
        }

        public string InvThirdAccHoldName
        {
            get { return m_sInvThirdAccHoldName; }
            set { m_sInvThirdAccHoldName = value; }
        }

        public string InvPrimHoldPan
        {
            get { return m_sInvPrimHoldPan; }
            set { m_sInvPrimHoldPan = value; }
        }

        public string InvSecHoldPan
        {
            get { return m_sInvSecHoldPan; }
            set { m_sInvSecHoldPan = value; }
        }

        public string InvThirdHoldPan
        {
            get { return m_sInvThirdHoldPan; }
            set { m_sInvThirdHoldPan = value; }
        }

        public string InvPrimITCircle
        {
            get { return m_sInvPrimITCircle; }
            set { m_sInvPrimITCircle = value; }
        }

        public string InvSecITCircle
        {
            get { return m_sInvSecITCircle; }
            set { m_sInvSecITCircle = value; }
        }

        public string InvThirdITCircle
        {
            get { return m_sInvThirdITCircle; }
            set { m_sInvThirdITCircle = value; }
        }

        public string InvAddrLine1
        {
            get { return m_sInvAddrLine1; }
            set { m_sInvAddrLine1 = value; }
        }

        public string InvAddrLine2
        {
            get { return m_sInvAddrLine2; }
            set { m_sInvAddrLine2 = value; }
        }

        public string InvAddrLine3
        {
            get { return m_sInvAddrLine3; }
            set { m_sInvAddrLine3 = value; }
        }

        public string InvPayoutAccFlag
        {
            get { return m_sInvPayoutAccFlag; }
            set { m_sInvPayoutAccFlag = value; }
        }

        public string InvRegNo
        {
            get { return m_sInvRegNo; }
            set { m_sInvRegNo = value; }
        }

        public string InvPanDpIdAccStatus
        {
            get { return m_sInvPanDpIdAccStatus; }
            set { m_sInvPanDpIdAccStatus = value; }
        }

        public string NomiAvilFlag
        {
            get { return m_sNomiAvilFlag; }
            set { m_sNomiAvilFlag = value; }
        }

        public string DepName
        {
            get { return m_sDepName; }
            set { m_sDepName = value; }
        }

        public string PartDepName
        {
            get { return m_sPartDepName; }
            set { m_sPartDepName = value; }
        }
        /// <summary>
        /// All fields start null, so DisplayMFDpId stays null until InvDpAccNo or DisplayMFDpId is
        /// assigned.
        /// </summary>
        public DPDetailInfo()
        {
        }
    }
}
