namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// The summaries and display texts disagree, for example OP shows Regular Trading, and both CL
    /// and M show Closed.
    /// </summary>
    public enum MarketPhase
    {
        /// <summary>
        /// Pre-Open Session
        /// </summary>
        [StringValue("Open Auction Call")]
        PR,

        /// <summary>
        /// Pre-Open Session
        /// </summary>
        [StringValue("OP Publication")]
        OG,

        /// <summary>
        /// Pre-Open Order Entry
        /// </summary>
        [StringValue("Regular Trading")]
        OP,

        /// <summary>
        /// Post Mkt closed
        /// </summary>
        [StringValue("Closed")]
        CL,

        /// <summary>
        /// End of Day
        /// </summary>
        [StringValue("EOD")]
        EN,

        /// <summary>
        /// Post Close Session
        /// </summary>
        [StringValue("Post Close")]
        PC,

        /// <summary>
        /// After Market Orders Order Entry
        /// </summary>
        [StringValue("AMO")]
        SN,

        /// <summary>
        /// Closing Price Trading Order Entry
        /// </summary>
        [StringValue("CPT")]
        CP,

        /// <summary>
        /// Closing Price Publication Order Entry
        /// </summary>
        [StringValue("CP Publication")]
        CG,

        /// <summary>
        /// Trading Halted
        /// </summary>
        [StringValue("Halted")]
        HL,

        /// <summary>
        /// Trading Cancel
        /// </summary>
        [StringValue("Trade Cancel")]
        TC,

        /// <summary>
        /// EQUITY OPTIONS Products with Market base Close
        /// </summary>
        [StringValue("Closed")]
        M,
        /// <summary>
        /// None is the last value, not zero, so an unset phase reads as PR.
        /// </summary>
        [StringValue("None")]
        None
    }
}
