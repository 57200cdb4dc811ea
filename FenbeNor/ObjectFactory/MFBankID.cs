/*
 * Enumerates banks by non-consecutive explicit IDs, each tagged with a StringValue name.
 */
namespace FenbeNor.ObjectFactory
{
    public enum MFBankID
    {
        [StringValue("HDFC")]
        HDFC = 1,

        [StringValue("IDBI")]
        IDBI = 18,

        [StringValue("CITI")]
        CITI = 3,

        [StringValue("UTI")]
        UTI = 30,

    }
}
