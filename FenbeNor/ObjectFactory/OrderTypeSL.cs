namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// This mirrors OrderType value for value, from 1 to 4 and then 402.
    /// </summary>
    public enum OrderTypeSL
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
        NONE = 402
    }
}
