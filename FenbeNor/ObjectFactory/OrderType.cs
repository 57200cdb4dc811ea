namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// OrderType Definition
    /// </summary>
    public enum OrderType
    {
        /// <summary>
        /// Mkt OrderType
        /// </summary>
        [StringValue("MKT")]
        MKT = 1,
        /// <summary>
        /// Lmt OrderType
        /// </summary>
        [StringValue("LMT")]
        LMT = 2,

        /// <summary>
        /// StopMKT OrderType
        /// </summary>
        [StringValue("STOPMKT")]
        STOPMKT = 3,

        /// <summary>
        /// StopLMT OrderType
        /// </summary>
        [StringValue("STOPLMT")]
        STOPLMT = 4,

        /// <summary>
        /// Default none
        /// </summary>
        [StringValue("NONE")]
        NONE = 402,
        STOPLIMIT = 403,
        STPMKT = 404,
        STPLMT = 405,
        MarketToLimit = 406,
        Stop = 407,
        StopLimit = 408,
        MARKET = 409,
        STOP = 410,
        Limit = 411
    }
}
