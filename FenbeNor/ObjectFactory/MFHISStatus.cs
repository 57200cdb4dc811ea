namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Starts at zero and counts up, so inserting a member would renumber every later status.
    /// </summary>
    public enum MFHISStatus
    {
        /// <summary>
        /// Order Entry Status
        /// </summary>
        [StringValue("Requested")]
        EN = 0,

        /// <summary>
        /// Modification Requested Status
        /// </summary>
        [StringValue("Modification Requested")]
        MQ,

        /// <summary>
        /// Accepted Status
        /// </summary>
        [StringValue("Accepted")]
        AC,

        /// <summary>
        /// Stoploss Accepted Status
        /// </summary>
        [StringValue("Stoploss Accepted")]
        SA,

        /// <summary>
        /// Frozen Status
        /// </summary>
        [StringValue("Frozen")]
        FR,

        /// <summary>
        /// Cancel Requested Status
        /// </summary>
        [StringValue("Cancel Requested")]
        CQ,

        /// <summary>
        /// Cancelled Status
        /// </summary>
        [StringValue("Cancelled")]
        CA,

        /// <summary>
        /// Bulk Delete Requested Status
        /// </summary>
        [StringValue("Bulk Delete Requested")]
        DQ,

        /// <summary>
        /// Exchange Deleted Status
        /// </summary>
        [StringValue("Exchange Deleted")]
        DE,

        /// <summary>
        /// Exchange Uploaded Status
        /// </summary>
        [StringValue("Exchange Uploaded")]
        UP,

        /// <summary>
        /// Recon Rejected Status
        /// </summary>
        [StringValue("ReconRejected")]
        RJ,

        /// <summary>
        /// Trade Executed Status
        /// </summary>
        [StringValue("Trade Executed")]
        TE,

        /// <summary>
        /// Expired Status
        /// </summary>
        [StringValue("Expired")]
        XP,

        /// <summary>
        /// StopLoss Triggered Status
        /// </summary>
        [StringValue("StopLoss Triggered")]
        ST,

        /// <summary>
        /// Modified by Admin Status
        /// </summary>
        [StringValue("Modified by Admin")]
        AM,

        /// <summary>
        /// Exchange Accepted Status
        /// </summary>
        [StringValue("Exchange Accepted")]
        EA,

        /// <summary>
        /// Exchange Rejected Status
        /// </summary>
        [StringValue("Exchange Rejected")]
        EJ,

        /// <summary>
        /// Cancel Rejected Status
        /// </summary>
        [StringValue("Cancel Rejected")]
        CR,

        /// <summary>
        /// Bank Requested Status
        /// </summary>
        [StringValue("Bank Requested")]
        BR,

        /// <summary>
        /// Repayment Requested Status
        /// </summary>
        [StringValue("Repayment Requested")]
        PQ,

        /// <summary>
        /// Payment Accepted Status
        /// </summary>
        [StringValue("Payment Accepted")]
        PA,

        /// <summary>
        /// Payment Rejected Status
        /// </summary>
        [StringValue("Payment Rejected")]
        PR,

        /// <summary>
        /// Sent to Registrar Status
        /// </summary>
        [StringValue("Sent to Registrar")]
        SR,

        /// <summary>
        /// Application Processed Status
        /// </summary>
        [StringValue("Application Processed")]
        AP,

        /// <summary>
        /// R & T Rejected Status
        /// </summary>
        [StringValue("R & T Rejected")]
        RR,

        /// <summary>
        /// None
        /// </summary>
        [StringValue("None")]
        None
    }
}
