using System.Linq;

namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// RequestType defines FenbeNor request type.
    /// </summary>
    public enum RequestType
    {
        /// <summary>
        /// Indicates the derserialize object contains some data not the whole structure.
        /// </summary>
        Partial,
        /// <summary>
        /// Indicates the derserialize object contains all Active Orders for the investor.
        /// </summary>
        AllActive,
        /// <summary>
        /// Indicates the derserialize object contains all Market Watch data for the investor Configured.
        /// </summary>
        AllWatch,
        /// <summary>
        /// Indicates the derserialize object requires market depth.
        /// </summary>
        DepthRef,
        /// <summary>
        /// Indicates the derserialize object requires availble depth data.
        /// </summary>
        DepthRefAvilbleData,
        /// <summary>
        /// Indicates the derserialize object requires off market order book/ market snap shot
        /// </summary>
        MarketSnapShot,

        /// <summary>
        ///  Indicates the derserialize object without associated request type
        /// </summary>
        None,
        /// <summary>
        /// Indicates adding a stock to market watch
        /// </summary>
        Add,
        /// <summary>
        /// Indicates removing a stock from market watch
        /// </summary>
        Remove,
        MNU_STRATEGY_ORDERBOOK,
        MarketwatchScriptAdd
    }
}
