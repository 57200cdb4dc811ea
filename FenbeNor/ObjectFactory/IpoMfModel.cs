/*
 * Enumerates payment models valued one to five, plus NA at 402, each carrying a StringValue
 * display text.
 */
namespace FenbeNor.ObjectFactory
{
    public enum IpoMfModel
    {
        [StringValue("Online Transfer")]
        Online = 1,

        [StringValue("Investment Account")]
        tradingAc = 2,

        [StringValue("Cheque")]
        Cheque = 3,

        [StringValue("DD")]
        DD = 4,

        [StringValue("Third Party Transfer")]
        Offline = 5,

        [StringValue("NA")]
        NA = 402,
    }
}
