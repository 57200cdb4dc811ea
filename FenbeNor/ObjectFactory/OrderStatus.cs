namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Order Status Definition.
    /// </summary>
    public enum OrderStatus
    {
        /// <summary>
        /// Pending
        /// </summary>
        [StringValue("PENDING")]
        PENDING = 0,

        /// <summary>
        /// PartiallyExecuted
        /// </summary>
        [StringValue("PARTIALLY EXECUTED")]
        PARTIALLYEXECUTED = 1,

        /// <summary>
        /// FullyExecuted
        /// </summary>
        [StringValue("FULLY EXECUTED")]
        FULLYEXECUTED = 2,

        /// <summary>
        /// Cancelled
        /// </summary>
        [StringValue("CANCELLED")]
        CANCELLED = 4,

        /// <summary>
        /// CancelRequested
        /// </summary>
        [StringValue("CANCEL REQUESTED")]
        CANCELREQUESTED = 6,

        /// <summary>
        /// Rejected
        /// </summary>
        [StringValue("REJECTED")]
        REJECTED = 8,

        /// <summary>
        /// Frozen
        /// </summary>
        [StringValue("FROZEN")]
        FROZEN = 9,

        /// <summary>
        /// Requested
        /// </summary>      
        [StringValue("REQUESTED")]
        A = 10,

        /// <summary>
        /// Expired
        /// </summary>
        [StringValue("EXPIRED")]
        C = 11,

        /// <summary>
        /// Modify Requested
        /// </summary>
        [StringValue("MODIFY REQUESTED")]
        E = 12,

        /// <summary>
        /// Pending
        /// </summary>
        [StringValue("PENDING")]
        F = 13,

        /// <summary>
        /// None
        /// </summary>
        [StringValue("NONE")]
        N = 14,

        /// <summary>
        /// Ownership Changed
        /// </summary>
        [StringValue("OWNERSHIP CHANGED")]
        W = 15,

        /// <summary>
        /// Return Orders
        /// </summary>
        [StringValue("RETURNED ORDERS")]
        R = 16,

        /// <summary>
        /// AMO
        /// </summary>
        [StringValue("AMO")]
        L = 17,

        /// <summary>
        /// None
        /// </summary>
        [StringValue("NONE")]
        NONE = 402,

        /// <summary>
        /// INACTIVE
        /// </summary>
        [StringValue("INACTIVE")]
        I = 403
    }
}
