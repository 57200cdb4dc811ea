/*
 * Callback signature notified with the name of a market watch.
 */
namespace FenbeNor.ObjectFactory
{
    public delegate void MarketwatchDeleted(string WatchName);
}
