/*
 * Declares parameterless callbacks, one returning nothing and one returning a bool.
 */
namespace FenbeNor.ObjectFactory
{
    public delegate void InvokeProcessCallback();

    public delegate bool InvokeProcessCallbackBoolean();
}
