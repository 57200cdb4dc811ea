/*
 * Holds four string identifiers for an investor detail request as a BaseObject, each behind a
 * plain get/set property.
 */
using System;

namespace FenbeNor.ObjectFactory.InvestorInfo
{
    public class InvestorDetailRequest : BaseObject
    {
        /// <summary>
        /// Every field starts as null and stays null until its setter runs, and no property checks
        /// or trims what it is given.
        /// </summary>
        private String m_sClientID = null;
        public String ClientID
        {
            get { return m_sClientID; }
            set { m_sClientID = value; }
        }
        private String m_sDpNo = null;
        public String DpNo
        {
            get { return m_sDpNo; }
            set { m_sDpNo = value; }
        }
        private String m_sBankId = null;
        public String BankId
        {
            get { return m_sBankId; }
            set { m_sBankId = value; }
        }
        private String m_sCIFFCode = null;
        public String CIFFCode
        {
            get { return m_sCIFFCode; }
            set { m_sCIFFCode = value; }
        }
    }
}
