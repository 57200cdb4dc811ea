/*
 * Maps both two-letter and one-letter option codes to Call or Put labels.
 */
namespace FenbeNor.ObjectFactory
{
    public enum OptionType
    {
        [StringValue("Call")]
        CE,

        [StringValue("Put")]
        PE,

        [StringValue("Call")]
        C,

        [StringValue("Put")]
        P
        
    }
}
