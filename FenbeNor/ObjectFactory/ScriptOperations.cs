/*
 * Callback signature taking a script string and a mode string.
 */
namespace FenbeNor.ObjectFactory
{
    public delegate void ScriptOperations(string Script, string Mode);
}
