/*
 * Callback signature taking an OtherMarket and a params object array.
 */
namespace FenbeNor.ObjectFactory
{
    public delegate void OtherMarketDataOperation(OtherMarket Market, params object[] Data);
}
