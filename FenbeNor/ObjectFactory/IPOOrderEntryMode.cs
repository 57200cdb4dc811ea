namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Selects order entry for a registered or an unregistered account, with Registered as the
    /// default zero value.
    /// </summary>
    public enum IPOOrderEntryMode
    {
        /// <summary>
        /// Order Entry For Registered Account
        /// </summary>
        Registered,

        /// <summary>
        /// Order Entry For UnRegistered Account
        /// </summary>
        UnRegistered,
        OFFLINE
    }
}
