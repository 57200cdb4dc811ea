namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Rule Flag Definition.
    /// </summary>
    public enum RuleFlag
    {
        /// <summary>
        /// Order Rule
        /// </summary>
        OR = 0,

        /// <summary>
        /// Buy Trigger Rule
        /// </summary>
        BT = 1,

        /// <summary>
        /// Sell Trigger Rule
        /// </summary>
        ST = 2,

        /// <summary>
        /// All Trigger Rule
        /// </summary>
        AT = 3,

        /// <summary>
        /// Generic  Trigger Rule
        /// </summary>
        GT = 4,

        /// <summary>
        /// None Trigger Rule
        /// </summary>
        NT = 5
    }
}
