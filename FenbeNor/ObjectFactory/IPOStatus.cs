namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Values 10 and 11 are each declared twice, as Cancelled and A and as CancellRequested and B,
    /// so converting one of these numbers to a name is ambiguous.
    /// </summary>
    public enum IPOStatus
    {
        /// <summary>
        /// IPO Requested Status
        /// </summary>
        [StringValue("Requested")]
        Requested = 1,

        /// <summary>
        /// IPO Accepted Status
        /// </summary>
        [StringValue("Accepted")]
        Accepted = 2,

        /// <summary>
        /// IPO Rejected Status
        /// </summary>
        [StringValue("Rejected")]
        Rejected = 3,

        /// <summary>
        /// Cancelled Status
        /// </summary>
        [StringValue("Cancelled")]
        Cancel = 4,

        /// <summary>
        /// Ordered Status
        /// </summary>
        [StringValue("Ordered")]
        Ordered = 5,

        /// <summary>
        /// Uploaded To Exchange Status
        /// </summary>
        [StringValue("Uploaded To Exchange")]
        UploadedToExch = 6,

        /// <summary>
        /// Modification Requested Status
        /// </summary>
        [StringValue("Modification Requested")]
        ModRequested = 7,

        /// <summary>
        /// Exchange Rejected Status
        /// </summary>
        [StringValue("Exchange Rejected")]
        ExchRejected = 8,


        /// <summary>
        /// Bank Requested Status
        /// </summary>
        [StringValue("Bank Requested")]
        BankRequested = 9,

        /// <summary>
        /// Cancelled Status
        /// </summary>
        [StringValue("Cancelled")]
        Cancelled = 10,

        /// <summary>
        /// Cancel Requested Status
        /// </summary>
        [StringValue("Cancel Requested")]
        CancellRequested = 11,

        /// <summary>
        /// Cancelled Status
        /// </summary>
        [StringValue("Cancelled")]
        A = 10,

        /// <summary>
        /// Cancel Requested Status
        /// </summary>
        [StringValue("Cancel Requested")]
        B = 11,

        /// <summary>
        /// Executed Status
        /// </summary>
        [StringValue("Executed")]
        C = 12,

        /// <summary>
        /// Cancel Requested Status
        /// </summary>
        [StringValue("Cancel Requested")]
        D = 13,

        /// <summary>
        /// Exchange Accepted Status
        /// </summary>
        [StringValue("Exchange Accepted")]
        E = 14,

        /// <summary>
        /// Exchange Cancelled Status
        /// </summary>
        [StringValue("Exchange Cancelled")]
        F = 15,

        /// <summary>
        /// Exchange Requested Status
        /// </summary>
        [StringValue("Exchange Requested")]
        G = 16,

        /// <summary>
        /// IPO None Status
        /// </summary>
        [StringValue("None")]
        N = 17

    }
}
