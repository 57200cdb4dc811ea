/*
 * Enumerates three segments with explicit values one through three.
 */
namespace FenbeNor.ObjectFactory
{
    public enum Segments
    {
        DELIVERY = 1,
        INTRADAY = 2,
        CARYFWD = 3
    }
}
