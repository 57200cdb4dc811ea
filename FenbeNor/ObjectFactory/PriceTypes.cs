namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// PriceTypes Statuses.
    /// </summary>
    public enum PriceTypes
    {
        /// <summary>
        /// LMT ordertype
        /// </summary>
        LMT = 1,

        /// <summary>
        /// MKT ordertype
        /// </summary>
        MKT = 2,

        /// <summary>
        /// StopMkt ordertype
        /// </summary>
        STOP_MKT = 3,

        /// <summary>
        /// StopLMT ordertype
        /// </summary>
        STOP_LMT = 4,

        /// <summary>
        /// Stop ordertype
        /// </summary>
        STOP = 5,
    }
}
