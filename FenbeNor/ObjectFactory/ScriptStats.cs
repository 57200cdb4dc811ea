/*
 * Enumerates script trading states as two-letter codes, each mapped to a display label by
 * StringValue; values are implicit from zero, so TR is the default.
 */
namespace FenbeNor.ObjectFactory
{
    public enum ScriptStats
    {
        [StringValue("Tradable")]
        TR,

        [StringValue("Dealings Allowed")]
        DA,

        [StringValue("Trading Suspended")]
        TS,

        [StringValue("Trading Halted")]
        TH,

        [StringValue("To be Listed")]
        TL,

        [StringValue("De-Listed")]
        DL,

        [StringValue("CDS Suspended")]
        CS,

        [StringValue("Tripped")]
        TP,

        [StringValue("Being De-Listed")]
        BD,

        [StringValue("Debt/Share Expire")]
        EX,

        [StringValue("Maturity")]
        MA,

        [StringValue("Dealings Suspended")]
        DS

    }
}
