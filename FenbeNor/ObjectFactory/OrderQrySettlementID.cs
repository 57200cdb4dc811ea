namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// AL covers both settlement types when used in a query.
    /// </summary>
    public enum OrderQrySettlementID
    {
        /// <summary>
        /// Normal
        /// </summary>
        [StringValue("NORMAL")]
        DN,

        /// <summary>
        /// Early
        /// </summary>
        [StringValue("EARLY")]
        DE,

        /// <summary>
        /// All
        /// </summary>
        [StringValue("All")]
        AL
    }
}
