namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Values follow declaration order from zero, so the numeric values of this enum differ from
    /// IPOStatus and IPOOrdStatus.
    /// </summary>
    public enum IPOOrderStatus
    {
        /// <summary>
        /// Requested Status
        /// </summary>
        Requested,

        /// <summary>
        /// Accepted Status
        /// </summary>
        Accepted,

        /// <summary>
        /// Rejected Status
        /// </summary>
        Rejected,

        /// <summary>
        /// UploadedtoExch Status
        /// </summary>
        UploadedtoExch,

        /// <summary>
        /// LocallyRejected Status
        /// </summary>
        LocallyRejected
    }
}
