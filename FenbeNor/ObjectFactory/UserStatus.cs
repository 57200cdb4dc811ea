/*
 * Carries a user's code with a current and a previous status string, plus an int message length.
 * All four are plain read-write properties, so nothing keeps the two statuses in step or checks
 * the length against any message.
 */
namespace FenbeNor.ObjectFactory
{
    public class UserStatus : BaseObject
    {
        #region LocalVariables

        private string _userCode;
        private string _userCurrenStatus;
        private string _userOldStatus;
        private int _msgLength;
        #endregion

        #region GetSetProperties

        public string UserCode
        {
            get { return _userCode; }
            set { _userCode = value; }
        }

        public string UserCurrenStatus
        {
            get { return _userCurrenStatus; }
            set { _userCurrenStatus = value; }
        }

        public string UserOldStatus
        {
            get { return _userOldStatus; }
            set { _userOldStatus = value; }
        }

        public int MsgLength
        {
            get { return _msgLength; }
            set { _msgLength = value; }
        }
        #endregion
    }
}
