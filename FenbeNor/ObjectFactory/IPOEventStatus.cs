namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Display text comes from StringValue, and both AC and BA show Accepted, so that text cannot
    /// map back to a single member.
    /// </summary>
    public enum IPOEventStatus
    {
        /// <summary>
        /// Order Entry Status
        /// </summary>
        [StringValue("Order Entry")]
        EN,

        /// <summary>
        /// Uploaded Status
        /// </summary>
        [StringValue("Uploaded")]
        UP,

        /// <summary>
        /// Modification Requested Status
        /// </summary>
        [StringValue("Modification Requested")]
        MQ,

        /// <summary>
        /// Exchange Rejected Status
        /// </summary>
        [StringValue("Exchange Rejected")]
        EJ,

        /// <summary>
        /// Rejected Status
        /// </summary>
        [StringValue("Rejected")]
        RJ,

        /// <summary>
        /// Accepted Status
        /// </summary>
        [StringValue("Accepted")]
        AC,

        /// <summary>
        /// Cancelled Status
        /// </summary>
        [StringValue("Cancelled")]
        CA,

        /// <summary>
        /// Cancel Requested Status
        /// </summary>
        [StringValue("Cancel Requested")]
        CR,

        /// <summary>
        /// Bank Accepted Status
        /// </summary>
        [StringValue("Accepted")]
        BA
    }
}
