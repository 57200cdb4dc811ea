/*
 * Callback signature taking a single object argument and returning nothing.
 */
namespace FenbeNor.ObjectFactory
{
    public delegate void InvokeThreadSafeObject(object Data);
}
