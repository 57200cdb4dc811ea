/*
 * Enumerates subscribe and unsubscribe requests, valued zero and one.
 */
namespace FenbeNor.ObjectFactory
{
    public enum OddRequestType
    {
        Subscribe,
        UnSubscribe
    }
}
