namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// The Ack and Accept pairs show the same text, so the display text cannot tell them apart, and
    /// None is 402.
    /// </summary>
    public enum MFOrderEventType
    {
        /// <summary>
        /// Accepted Status
        /// </summary>
        [StringValue("Accepted")]
        AddAck = 1,

        /// <summary>
        /// Accepted Status
        /// </summary>
        [StringValue("Accepted")]
        AddAccept = 2,

        /// <summary>
        /// AddError Status
        /// </summary>
        [StringValue("Add Rejected")]
        AddError = 3,

        /// <summary>
        /// Accepted Status
        /// </summary>
        [StringValue("Modification Accepted")]
        ModAck = 4,

        /// <summary>
        /// Accepted Status
        /// </summary>
        [StringValue("Modification Accepted")]
        ModAccept = 5,

        /// <summary>
        /// ModError Status
        /// </summary>
        [StringValue("Modification Rejected")]
        ModError = 6,

        /// <summary>
        /// Cancelled Status
        /// </summary>
        [StringValue("Cancel Accepted")]
        CancelAck = 7,

        /// <summary>
        /// Cancel Requested Status
        /// </summary>
        [StringValue("Cancel Accepted")]
        CancelAccept = 8,

        /// <summary>
        /// Cancel Requested Status
        /// </summary>
        [StringValue("Cancel Rejected")]
        CancelError = 9,

        /// <summary>
        /// None Status
        /// </summary>
        [StringValue("None")]
        None = 402
    }
}
