/*
 * Enumerates three option moneyness codes, each tagged with StringValue display text.
 */
namespace FenbeNor.ObjectFactory
{
    public enum MoneyNess
    {
        [StringValue("Out the Money")]
        OTM,

        [StringValue("In the Money")]
        ITM,

        [StringValue("At the Money")]
        ATM
    }
}
