/*
 * Callback signature taking script and mode strings plus an object item.
 */
namespace FenbeNor.ObjectFactory
{
    public delegate void ScriptRootOperations(string Script, string Mode, object Item);
}
