namespace FenbeNor.BaseUI.Common
{
    /// <summary>
    /// Constants of the order API that the order entry screens compare the server's enum ids with.
    /// </summary>
    public static class APIConstants
    {
        /// <summary>
        /// The order session (fill) types, by the EnumId of the fill-type list. Values that
        /// TimeInForce also has keep its numbers (DAY 0, GTC 1, a validity date 6 as GTD); the
        /// others take the numbers it leaves free.
        /// </summary>
        public enum OrdSessionType
        {
            DAY = 0,
            GTC = 1,
            EOS = 2,
            GTD_DATE = 5,
            DATE = 6,
            MARKET = 8,
        }
    }
}
