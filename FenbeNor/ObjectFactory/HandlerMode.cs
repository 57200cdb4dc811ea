/*
 * Enumerates six handler modes, implicitly valued zero through five in declared order.
 */
namespace FenbeNor.ObjectFactory
{
    public enum HandlerMode
    {
        Interactive,
        MarketDataFeed,
        LANINTRACTIVECHANNEL,
        LANMARKETDATACHANNEL,
        StreamData,
        StandardRequests
    }
}
