/*
 * Enumerates login request kinds, with None last at value four.
 */
namespace FenbeNor.ObjectFactory
{
    public enum LoginReqType
    {
        Login, 
        Logoff, 
        ChangedPwd, 
        ResetPwd,
        None,
    }
}
