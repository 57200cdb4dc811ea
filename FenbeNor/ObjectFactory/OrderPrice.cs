/*
 * Enumerates four price kinds, implicitly valued zero through three.
 */
namespace FenbeNor.ObjectFactory
{
    public enum OrderPrice
    {
        BuyPrice,
        SellPrice,
        TradePrice,
        RefPrice
    }
}
