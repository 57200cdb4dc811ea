namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Values follow declaration order from zero, so None is the last and highest value and new
    /// members belong before it.
    /// </summary>
    public enum IPOBidStatus
    {
        /// <summary>
        /// Order Entry Status
        /// </summary>
        Requested,

        /// <summary>
        /// Order Accepted Status
        /// </summary>
        Accepted,

        /// <summary>
        /// Exchange Rejected Status
        /// </summary>
        Rejected,

        /// <summary>
        /// Order UploadedToExch Status
        /// </summary>
        UploadedToExch,

        /// <summary>
        /// Locally Rejected Status
        /// </summary>
        LocallyRejected,

        /// <summary>
        /// Recon Rejected Status
        /// </summary>
        ReconRejected,

        /// <summary>
        /// SupRejected Status
        /// </summary>
        SupRejected,

        /// <summary>
        /// Modification Requested Status
        /// </summary>
        ModRequested,

        /// <summary>
        /// Executed Status
        /// </summary>
        Executed,

        /// <summary>
        /// Cancelled Status
        /// </summary>
        Cancelled,

        /// <summary>
        /// CancelRequested Status
        /// </summary>
        CancellRequested,

        /// <summary>
        /// Marks a bid with no status yet, which lets callers avoid a nullable value.
        /// </summary>
        None
    }
}
