/*
 * Enumerates three states; Requested is zero and therefore the default.
 */
namespace FenbeNor.ObjectFactory
{
    public enum OtherMarketState
    {
        Requested,
        None,
        INITIAL
    }
}
