/*
 * Enumerates products with explicit, non-consecutive values, with NONE at 402; zero has no named
 * member, so default(Product) is unnamed.
 */
namespace FenbeNor.ObjectFactory
{
    public enum Product
    {
        [StringValue("COMMODITY")]
        COMMODITY = 2,

        [StringValue("CURRENCY")]
        CURRENCY = 4,

        [StringValue("EQUITY")]
        EQUITY = 5,

        [StringValue("INDEX")]
        INDEX = 7,

        [StringValue("MCXCURRENCY")]
        MCXCURR = 8,

        [StringValue("DEBT")]
        DEBT = 9,

        [StringValue("MF")]
        MF = 10,

        [StringValue("OTHERS")]
        OTHERS = 12,

        [StringValue("DERIVATIVE")]
        DERIVATIVE = 13,
        [StringValue("IPO")]
        IPO = 14,

        /// <summary>
        /// Default none
        /// </summary>
        [StringValue("NONE")]
        NONE = 402,
        /// <summary>
        /// WATCH, at 403, is the only member without a StringValue attribute.
        /// </summary>
        WATCH = 403
    }
}
