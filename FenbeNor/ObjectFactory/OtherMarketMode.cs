namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Each display text is the single letter of its member.
    /// </summary>
    public enum OtherMarketMode
    {
        /// <summary>
        /// Snapshot
        /// </summary>
        [StringValue("S")]
        S,
        /// <summary>
        /// Recovery
        /// </summary>
        [StringValue("R")]
        R,
        /// <summary>
        /// None
        /// </summary>
        [StringValue("N")]
        N,
        ExRec,
        DELTA
    }
}
