/*
 * Enumerates MF leg statuses valued 1 through 11, plus None at 402, each tagged with StringValue
 * display text.
 */
namespace FenbeNor.ObjectFactory
{
    public enum MFLegStatus
    {
        [StringValue("Requested")]
        Requested = 1,

        [StringValue("Rejected")]
        Rejected = 2,

        [StringValue("Accepted")]
        Accepted = 3,

        [StringValue("Executed")]
        Executed = 4,

        [StringValue("Uploaded")]
        Uploaded = 5,

        [StringValue("ReconRejected")]
        ReconRejected = 6,

        [StringValue("Exchange Accepted")]
        ExchAccepted = 7,

        [StringValue("Exchange Rejected")]
        ExchangeRejected = 8,

        [StringValue("Exchange Cancelled")]
        ExchangeCancelled= 9,

        [StringValue("Cancelled")]
        Cancelled = 10,

        [StringValue("Cancel Requested")]
        CancelRequested = 11,

        /// <summary>
        /// A reuses value 10, so it equals Cancelled, and a cast from 10 gives a value that cannot
        /// be told apart from either.
        /// </summary>
        [StringValue("Cancelled")]
        A = 10,

        [StringValue("None")]
        None = 402
    }
}
