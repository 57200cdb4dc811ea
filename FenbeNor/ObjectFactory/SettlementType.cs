/*
 * Enumerates settlement types with StringValue labels: P, D and RTL are zero to two, and None is
 * 402.
 */
namespace FenbeNor.ObjectFactory
{
    public enum SettlementType
    {
        [StringValue("Physical")]
        P,

        [StringValue("Demat")]
        D,

        [StringValue("RTL")]
        RTL,

        /// <summary>
        /// Default none
        /// </summary>
        [StringValue("None")]
        None = 402
    }
}
