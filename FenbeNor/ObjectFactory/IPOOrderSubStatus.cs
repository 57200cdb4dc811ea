namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Marks a pending cancel or replace on an IPO order, and tossNone means no request is pending.
    /// </summary>
    public enum IPOOrderSubStatus
    {
        /// <summary>
        /// tossPendingCancel
        /// </summary>
        tossPendingCancel,

        /// <summary>
        /// tossPendingReplace
        /// </summary>
        tossPendingReplace,

        /// <summary>
        /// tossNone
        /// </summary>
        tossNone
    }
}
