/*
 * Enumerates ten margin categories by implicit value, with MarginNone last at nine.
 */
namespace FenbeNor.ObjectFactory
{
    public enum MarginType
    {
        EqIntraDay,
        EqDelivery,
        ShortSell,
        EquitiesMargin,
        FNOGEMargin,
        FnoIntraDay,
        FnoCarryForward,
        FnoMargins,
        FnoMarginsUnderlying,
        MarginNone

    }

}
