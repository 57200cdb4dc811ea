/*
 * Holds the name, PAN and salutation for three joint applicants as plain string properties. The
 * first applicant's properties have no suffix, and the second and third use the suffixes 2 and 3.
 * Each property reads and writes its own backing field with no checks, so any value that is never
 * set stays null.
 */
namespace FenbeNor.ObjectFactory.InvestorInfo
{
    /// <summary>
    /// Derives from BaseObject, so an instance can go anywhere the program handles BaseObject, such
    /// as the BaseObject lists in the other classes.
    /// </summary>
    public class JointDetailInfo : BaseObject
    {
        private string m_sJointApplicantName;
        private string m_sJointApplicantPAN;
        private string m_sJointdetailsalutation;

        /// <summary>
        /// The second and third applicants repeat the first applicant's name, PAN and salutation
        /// fields.
        /// </summary>
        private string m_sJointApplicantName2;
        private string m_sJointApplicantName3;
        private string m_sJointApplicantPAN2;
        private string m_sJointApplicantPAN3;
        private string m_sJointdetailsalutation2;
        private string m_sJointdetailsalutation3;


        public string JointApplicantName
        {
            get { return m_sJointApplicantName; }
            set { m_sJointApplicantName = value; }
        }

        public string JointApplicantPAN
        {
            get { return m_sJointApplicantPAN; }
            set { m_sJointApplicantPAN = value; }
        }

        /// <summary>
        /// Note the spelling Jointdetailsalutation, with lower-case letters after Joint, unlike the
        /// Name and PAN properties. Lookups by name, such as PropertyAccessor's GetProperty, must
        /// use this exact spelling.
        /// </summary>
        public string Jointdetailsalutation
        {
            get { return m_sJointdetailsalutation; }
            set { m_sJointdetailsalutation = value; }
        }

        public string JointApplicantName2
        {
            get { return m_sJointApplicantName2; }
            set { m_sJointApplicantName2 = value; }
        }

        public string JointApplicantName3
        {
            get { return m_sJointApplicantName3; }
            set { m_sJointApplicantName3 = value; }
        }

        public string JointApplicantPAN2
        {
            get { return m_sJointApplicantPAN2; }
            set { m_sJointApplicantPAN2 = value; }
        }

        public string JointApplicantPAN3
        {
            get { return m_sJointApplicantPAN3; }
            set { m_sJointApplicantPAN3 = value; }
        }

        public string Jointdetailsalutation2
        {
            get { return m_sJointdetailsalutation2; }
            set { m_sJointdetailsalutation2 = value; }
        }

        public string Jointdetailsalutation3
        {
            get { return m_sJointdetailsalutation3; }
            set { m_sJointdetailsalutation3 = value; }
        }
    }
}
