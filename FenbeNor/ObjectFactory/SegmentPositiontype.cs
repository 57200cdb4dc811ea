/*
 * Enumerates six segment position kinds, with None last at five.
 */
namespace FenbeNor.ObjectFactory
{
    public enum SegmentPositiontype
    {
        Intraday, 
        Cash, 
        Margin, 
        CarryForward, 
        ShortSell,       
        None
    }
}
