/*
 * Pairs a user's code and names with an advisor's code and name in one BaseObject record, with
 * five private string fields behind five plain get/set properties.
 */
using System;

namespace FenbeNor.ObjectFactory.InvestorInfo
{
    public class InvestorMappingDetails:BaseObject
    {
        /// <summary>
        /// All five fields default to null, so any code or name that was never set reads as null,
        /// not as an empty string.
        /// </summary>
        private String _userCode = null;
        private String _advisorCode = null;
        private String _advisorName = null;
        private String _userFullName = null;
        private String _userFirstName = null;

        public InvestorMappingDetails()
        {
        }

        public String UserCode
        {
            get { return _userCode; }
            set { _userCode = value; }
        }
        public String AdvisorCode
        {
            get { return _advisorCode; }
            set { _advisorCode = value; }
        }
        public String AdvisorName
        {
            get { return _advisorName; }
            set { _advisorName = value; }
        }

        public String UserFullName
        {
            get { return _userFullName; }
            set { _userFullName = value; }
        }
        public String UserFirstName
        {
            get { return _userFirstName; }
            set { _userFirstName = value; }
        }

    }
}
