/*
 * Callback signature taking a single string argument and returning nothing.
 */
namespace FenbeNor.ObjectFactory
{
    public delegate void InvokeThreadSafeString(string Data);
}
