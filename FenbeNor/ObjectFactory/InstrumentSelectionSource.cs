namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Records which window selected a script, and Marketwatch lets the code skip updating the
    /// market watch that already holds it.
    /// </summary>
    public enum InstrumentSelectionSource
    {
        /// <summary>
        /// Indicates no script is selected in any of the FenbeNor window 
        /// </summary>
        None,
        /// <summary>
        /// Indicates FenbeNor script is selected in marketwatch window, used when update needd to be avoided when selecting scrip in marketwatch window. Already in Marketwatch.
        /// </summary>
        Marketwatch,
        /// <summary>
        /// Indicates script is selected in PriceGraph window.
        /// </summary>
        PriceGraph,
        /// <summary>
        /// Indicates Script is selected in MarketDepth window.
        /// </summary>
        MarketDepth,
        /// <summary>
        /// Indicates Script is selected in StockGraph window.
        /// </summary>
        StockGraph,
        /// <summary>
        /// Indicates Script is selected in TimeInSales window.
        /// </summary>
        TimeinSales,
        EquityMarketDepthScript,
        ADD,
        NewOrder,
        OrderModify,
        SPotOrderEntry,
        MarketWatch,
        MDS25_Grid,
        ScripSelection,
        Graph,
        HISTORICAL,
        TimeInSales
    }
}
