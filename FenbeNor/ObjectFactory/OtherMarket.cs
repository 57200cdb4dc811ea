/*
 * Enumerates other markets with explicit values two through twelve, so zero has no named member.
 */
namespace FenbeNor.ObjectFactory
{
    public enum OtherMarket
    {
        Oddlot=2,
        Ticker=3,
        Auction=4,
        Bulk=5,
        FRNEG=6,
        NON_CERTIFIED = 7,
        SME = 8,
        MFSS = 9,
        DEBT = 10,
        odt = 11,
        KRITIKA = 12
    }
}
