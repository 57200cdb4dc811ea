/*
 * Callback signature passing a sender and a BaseObject item.
 */
namespace FenbeNor.ObjectFactory
{
    public delegate void ScriptChanged(object sender, BaseObject Item);
}
