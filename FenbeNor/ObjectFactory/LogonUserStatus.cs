/*
 * Enumerates logon outcomes valued zero to six, with None last.
 */
namespace FenbeNor.ObjectFactory
{
    public enum LogonUserStatus
    {
        Login, 
        NotLog, 
        InvalidUser, 
        IncorrectPwd, 
        PwdChanged, 
        PwdExpired,
        None
    }
}
