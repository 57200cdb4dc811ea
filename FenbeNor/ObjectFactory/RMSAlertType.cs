/*
 * Enumerates nine RMS alert categories implicitly, with AltNone last at eight.
 */
namespace FenbeNor.ObjectFactory
{
    public enum RMSAlertType
    {
        Invsettings,
        MTMRMS ,
        Cash ,
        Delivery,
        OpenInt ,
        MktOpenInt ,
        Price,
        FnoMargin,
        AltNone
    }
}
