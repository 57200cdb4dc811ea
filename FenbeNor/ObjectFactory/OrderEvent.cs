namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Order Event Definition.
    /// </summary>
    public enum OrderEvent
    {
        /// <summary>
        /// OrderEntered
        /// </summary>
        OrderEntered = 0,

        /// <summary>
        /// ModRequested
        /// </summary>
        ModRequested = 1,

        /// <summary>
        /// OrderAccepted
        /// </summary>
        OrderAccepted = 2,

        /// <summary>
        /// StoplossAccepted
        /// </summary>
        StoplossAccepted = 3,

        /// <summary>
        ///  Forzen
        /// </summary>
        Frozen = 4,

        /// <summary>
        /// CancelRequested
        /// </summary>
        CancelRequested = 5,

        /// <summary>
        /// Cancelled
        /// </summary>
        Cancelled = 6,
        /// <summary>
        /// BulkDeleteRequested
        /// </summary>
        BulkDeleteRequested = 7,

        /// <summary>
        /// ExchDeleted
        /// </summary>
        ExchDeleted = 8,

        /// <summary>
        /// ReqRejected
        /// </summary>
        ReqRejected = 9,

        /// <summary>
        /// TradeExecuted
        /// </summary>
        TradeExecuted = 10,

        /// <summary>
        /// Expired
        /// </summary>
        Expired = 11,

        /// <summary>
        /// StopLossTriggered
        /// </summary>
        StopLossTriggered = 12,

        /// <summary>
        /// ModifiedByAdmin
        /// </summary>
        ModifiedByAdmin = 13,

        /// <summary>
        /// None
        /// </summary>
        None = 14
    }
}
