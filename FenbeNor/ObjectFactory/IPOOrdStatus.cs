/*
 * Enumerates IPO order statuses valued 1 through 17, each tagged with StringValue display text;
 * the letter members A to G either reuse earlier values or continue the numbering.
 */
namespace FenbeNor.ObjectFactory
{
    public enum IPOOrdStatus
    {
        [StringValue("Requested")]
        Requested = 1,

        [StringValue("Accepted")]
        Accepted = 2,

        [StringValue("Exchange Rejected")]
        ExchRejected = 3,

        [StringValue("UploadedToExch")]
        UploadedToExch = 4,

        [StringValue("Locally Rejected")]
        LocallyRejected = 5,

        [StringValue("ReconRejected")]
        ReconRejected = 6,

        [StringValue("SupRejected")]
        SupRejected = 7,

        [StringValue("Modify Requested")]
        ModRequested = 8,

        [StringValue("Executed")]
        Executed = 9,

        [StringValue("Cancelled")]
        Cancelled = 10,

        [StringValue("Cancel Requested")]
        CancellRequested = 11,

        /// <summary>
        /// A shares value 10 with Cancelled, and B shares 11 with CancellRequested, so each pair
        /// compares equal and a cast from the number cannot tell them apart.
        /// </summary>
        [StringValue("Cancelled")]
        A = 10,

        [StringValue("Cancel Requested")]
        B = 11,

        /// <summary>
        /// C through G continue the sequence from 12 to 16, before None at 17.
        /// </summary>
        [StringValue("Executed")]
        C = 12,

        [StringValue("Cancel Requested")]
        D = 13,

        [StringValue("Exchange Accepted")]
        E = 14,

        [StringValue("Exchange Cancelled")]
        F = 15,

        [StringValue("Exchange Requested")]
        G = 16,

        [StringValue("None")]
        None = 17
    }
}
