/*
 * Enumerates eight position categories implicitly, with EquitiesNone last at value seven.
 */
namespace FenbeNor.ObjectFactory
{
    public enum PositionType
    {
        Delivery,
        IntraDay,
        GrossExposure,
        CarryForward,
        EQIntradayandDelivery,
        FNOCashandCarryForward,
        FNOCash,
        EquitiesNone 


    }
}
