namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Topic names of API messages, as carried in BaseObject.APITopic.
    /// </summary>
    public static class APITopic
    {
        /// <summary>
        /// Reply that carries an investor's name.
        /// </summary>
        public const string USERNAMP = "USERNAMP";

        /// <summary>
        /// IPO and mutual fund order book query.
        /// </summary>
        public const string IPOQRYRQ = "IPOQRYRQ";

        /// <summary>
        /// Price query: subscribe, unsubscribe or poll.
        /// </summary>
        public const string PRICQRYQ = "PRICQRYQ";

        /// <summary>
        /// Index and news poll.
        /// </summary>
        public const string IDXNEWSQ = "IDXNEWSQ";

        /// <summary>
        /// Recovery request of an other-board market.
        /// </summary>
        public const string RECREQ = "RECREQ";

        /// <summary>
        /// Internal topic that asks the Adaptor to connect the market feed; never sent.
        /// </summary>
        public const string CONNECTMARKETFEED = "CONNECTMARKETFEED";
    }
}
