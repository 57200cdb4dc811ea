/*
 * Enumerates CarryForward, IntraDay and None, valued zero to two.
 */
namespace FenbeNor.ObjectFactory
{
    public enum SegmentType
    {
        CarryForward,
        IntraDay,
        None
    }
}
