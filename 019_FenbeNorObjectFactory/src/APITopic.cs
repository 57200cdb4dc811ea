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
    }
}
