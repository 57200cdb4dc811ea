/*
 * Enumerates NORMAL as one and EARLY as two, leaving zero unnamed.
 */
namespace FenbeNor.ObjectFactory
{
    public enum Settlement
    {
        NORMAL = 1,
        EARLY = 2
    }
}
