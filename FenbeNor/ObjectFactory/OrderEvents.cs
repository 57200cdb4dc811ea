namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// The S-prefixed members repeat the text of EN, MQ and CQ, and QA repeats DQ.
    /// </summary>
    public enum OrderEvents
    {
        /// <summary>
        /// Order Entry Status
        /// </summary>
        [StringValue("Order Entry")]
        EN,

        /// <summary>
        /// Modification Requested Status
        /// </summary>
        [StringValue("Modification Requested")]
        MQ,

        /// <summary>
        /// Order Accepted Status
        /// </summary>
        [StringValue("Order Accepted")]
        AC,

        /// <summary>
        /// Stop Loss Status
        /// </summary>
        [StringValue("Stop Loss")]
        SA,

        /// <summary>
        /// Forzen Status
        /// </summary>
        [StringValue("Frozen")]
        FR,

        /// <summary>
        /// Cancel Requested 
        /// </summary>
        [StringValue("Cancel Requested")]
        CQ,

        /// <summary>
        /// Cancelled
        /// </summary>
        [StringValue("Cancelled")]
        CA,

        /// <summary>
        /// Bulk Delete
        /// </summary>
        [StringValue("BulkDelete")]
        DQ,

        /// <summary>
        /// Bulk Deletion
        /// </summary>
        [StringValue("BulkDeletion")]
        DE,

        /// <summary>
        /// Rejected
        /// </summary>
        [StringValue("Rejected")]
        RJ,

        /// <summary>
        /// TradeExecution
        /// </summary>
        [StringValue("TradeExecution")]
        TE,

        /// <summary>
        /// Order Expiry
        /// </summary>
        [StringValue("Expiry")]
        XP,

        /// <summary>
        /// Order Collection
        /// </summary>
        [StringValue("Order Collected")]
        OC,

        /// <summary>
        /// Modified by Admin
        /// </summary>
        [StringValue("Modified by Admin")]
        AM,

        /// <summary>
        /// Stop Loss Triggered
        /// </summary>
        [StringValue("Stop Loss Trigger")]
        ST,

        /// <summary>
        /// This label is the same as EN, so display text alone cannot tell the two apart.
        /// </summary>
        [StringValue("Order Entry")]
        SP,

        [StringValue("Modification Requested")]
        SM,

        [StringValue("Cancel Requested")]
        SC,

        [StringValue("BulkDelete")]
        QA,     

        /// <summary>
        /// The display text for order resubmission.
        /// </summary>
        [StringValue("Order ReSubmitted")]
        RS,

        /// <summary>
        /// Order Modified
        /// </summary>
        [StringValue("Order Modified")]
        OM

    }
}
