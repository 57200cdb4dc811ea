/*
 * Callback signature receiving a market watch's old and new names.
 */
namespace FenbeNor.ObjectFactory
{
    public delegate void MarketwatchRenamed(string OldName, string NewName);
}
