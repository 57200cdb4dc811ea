/*
 * Callback signature notified with an index name as a string.
 */
namespace FenbeNor.ObjectFactory
{
    public delegate void IndexDetailsChanged(string IndexName);
}
