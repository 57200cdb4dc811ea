/*
 * Enumerates three header kinds, valued zero to two by declaration order.
 */
namespace FenbeNor.ObjectFactory
{
    public enum HeaderType
    {
        APP,
        BCAST,
        REC,
    }
}
