namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Is the given market depth order is a buy or sell offer.
    /// </summary>
    public enum MDEntryType
    {
        /// <summary>
        /// Bid indicates a Buy Order.
        /// </summary>
        Bid,

        /// <summary>
        /// Offer indicates a Sell Order.
        /// </summary>
        Offer,

        /// <summary>
        /// Trade indicates a Trade Price
        /// </summary>
        Trade,

        /// <summary>
        /// MarketValue indicates a MarketValue
        /// </summary>
        MarketValue,

        /// <summary>
        /// OpenPrice indicates a Open Price
        /// </summary>
        OpenPrice,

        /// <summary>
        ///  ClosePrice indicates a Close Price
        /// </summary>
        ClosePrice,

        /// <summary>
        /// TradSessHighPrice  indicates a TradSessHighPrice Price
        /// </summary>
        TradSessHighPrice,

        /// <summary>
        /// BidTradeSessLowPrice indicates a BidTradeSessLowPrice Price
        /// </summary>
        BidTradeSessLowPrice,

        /// <summary>
        /// TradeSessVWAPPrice indicates a TradeSessVWAPPrice Price
        /// </summary>
        TradeSessVWAPPrice,

        /// <summary>
        /// OpenInterest  indicates a OpenInterest 
        /// </summary>
        OpenInterest,

        /// <summary>
        /// TradeVolume indicates a TradeVolume
        /// </summary>
        TradeVolume,

        /// <summary>
        /// IndexStatics  indicates a IndexStatics Statistics.
        /// </summary>
        IndexStatics,

        /// <summary>
        /// CircuitFilter indicates a CircuitFilter 
        /// </summary>
        CircuitFilter,
        /// <summary>
        /// WeeksHighLow  indicates a WeeksHighLow 
        /// </summary>
        WeeksHighLow,

        /// <summary>
        /// None
        /// </summary>
        None,

        /// <summary>
        /// IPOBid
        /// </summary>
        IPOBid = 15,
        /// <summary>
        /// OpenEver
        /// </summary>
        OpenEver,

        /// <summary>
        /// DayTrade
        /// </summary>
        DayTrade,

        /// <summary>
        /// ForeignTrade
        /// </summary>
        ForeignTrade,
        
        /// <summary>
        /// SellVWap
        /// </summary>
        SellVWap,
        
        /// <summary>
        /// BuyVWap
        /// </summary>
        BuyVWap
     
    }
}
