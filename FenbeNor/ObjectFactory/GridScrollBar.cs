/*
 * Enumerates grid scroll bar choices with explicit values from zero through four.
 */
namespace FenbeNor.ObjectFactory
{
    public enum GridScrollBar
    {
        SB_HORZ = 0, 
        SB_VERT = 1, 
        SB_CTL = 2, 
        SB_BOTH = 3,
        SB_NONE = 4,
    }
}
