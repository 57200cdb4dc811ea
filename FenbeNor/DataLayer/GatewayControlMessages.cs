namespace FenbeNor.DataLayer
{
    /// <summary>
    /// The AppMsgType (8 characters) of the MTAS replies that RequestHandler unpacks into typed
    /// strategy objects instead of rows: the server answers a first request (GET) or a change of
    /// values (PUT) for a payoff, a strategy finder page or a payoff option chain. Every other
    /// reply goes to MTASBusiness.UnpackData.
    /// </summary>
    public static class GatewayControlMessages
    {
        public const string MSG_PAYOFFGET = "PAYOFFGT";
        public const string MSG_PAYOFFPUT = "PAYOFFPT";
        public const string MSG_STRATEGYFINDERGET = "STRFNDGT";
        public const string MSG_STRATEGYFINDERPUT = "STRFNDPT";
        public const string MSG_PAYOFFOPTIONCHAINGET = "PAYOCHGT";
        public const string MSG_PAYOFFOPTIONCHAINPUT = "PAYOCHPT";
    }
}
