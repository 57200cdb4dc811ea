namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Mention weather report is to be created on Inforamtion tab or Statistics Tab.
    /// </summary>
    public enum ReportType
    {
        /// <summary>
        /// Information Tab.
        /// </summary>
        InstrInfo,

        /// <summary>
        /// Statistics Tab.
        /// </summary>
        InstrStat,

        /// <summary>
        /// Both Information and Statistics Tab.
        /// </summary>
        Both
    }
}
