namespace FenbeNor.ObjectFactory
{
    ///<summary>
    ///define the PriceFeedMode.
    ///</summary>
    public enum PriceFeedMode
    {
        ///<summary>
        ///MultiCastPriceFeed is market data recive mode,it receive realtime market data as multicastpacket.
        ///</summary>
        MultiCast,

        ///<summary>
        ///StreamingPriceFeed is market data recive mode,it receive realtime market data as string.
        ///actually it's comma seperated value string.
        ///</summary>
        Streaming,
        
        ///<summary>
        ///PriceQuery is market data recive mode,it receive realtime marketdata bye query threshhold.
        ///</summary>
        PriceQuery,

        Multicast,
        LANBroadcast,
        HttpStream,
        UNICAST,
        MULTICAST_MARKETDATA,
        BOTH,
        REQUESTRESPONSE,
        SECONDS,
    }
}
