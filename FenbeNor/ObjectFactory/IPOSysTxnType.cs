namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Values follow declaration order from zero, and None is the last one.
    /// </summary>
    public enum IPOSysTxnType
    {
        /// <summary>
        /// System Active Txn
        /// </summary>
        Active,
        /// <summary>
        /// System Cancelled Txn
        /// </summary>
        Cancelled,
        /// <summary>
        /// System Completed Txn
        /// </summary>
        Completed,
        /// <summary>
        /// None
        /// </summary>
        None
    }
}
