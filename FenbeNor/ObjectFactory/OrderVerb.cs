/*
 * Enumerates order sides with explicit values: the uppercase, StringValue-tagged members use small
 * numbers or 402, while the untagged mixed-case members run from 403 upward.
 */
namespace FenbeNor.ObjectFactory
{
    public enum OrderVerb
    {
        /// <summary>
        /// Buy
        /// </summary>
        [StringValue("BUY")]
        BUY = 1,
        /// <summary>
        /// Sell
        /// </summary>
        [StringValue("SELL")]
        SELL = 2,

        [StringValue("SHORTSELL")]
        SHORTSELL=5,

        [StringValue("SUBSCRIBE")]
        SUBSCRIBE = 4,

        [StringValue("REDEEM")]
        REDEEM = 7,

        /// <summary>
        /// Default none
        /// </summary>
        [StringValue("NONE")]
        NONE = 402,
        [StringValue("BUY SELL")]
        BUYSELL=8,
        Invalid = 403,
        /// <summary>
        /// ShortSell, BuySell, Buy and Sell differ in value from SHORTSELL, BUYSELL, BUY and SELL,
        /// so members that differ only in case never compare equal.
        /// </summary>
        ShortSell = 404,
        BuySell = 405,
        Buy = 406,
        Sell = 407

    }
}
