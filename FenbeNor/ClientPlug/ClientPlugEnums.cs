namespace FenbeNor.ClientPlug
{
    /// <summary>
    /// What a connection carries, as passed to ClientPlug.Connect and reported in
    /// ClientPlugHeader.MessageType. Connect picks the sender from it: TCP a TxnSender, HTTPS a
    /// WebClientSender, Mqueue and Streaming a StreamSender, WEBSOCKET a WebSocketSender, and
    /// MULTICAST no sender (a UDP group that is only read).
    /// </summary>
    public enum ConnectionType
    {
        TCP,
        MULTICAST,
        Mqueue,
        WEBSOCKET,
        HTTPS,
        Streaming,
        Interactive,
        WebClient,
        Intractive = Interactive,
        Stream = Streaming
    }

    /// <summary>
    /// The layer under the connection: SSL wraps the TCP stream in TLS; TCP and Application are
    /// plain.
    /// </summary>
    public enum LayerType
    {
        TCP,
        SSL,
        Application
    }

    /// <summary>
    /// The state of a ClientSocket. A new socket is Disconnected. Connect makes it Connected; on
    /// the interactive channel the receiver then moves it to Initialised when the server answers
    /// the Init frame and to Subcribed when it answers the Subscribe frame. Reconnect, FORCECLOSE
    /// and Shutdown mark a close made on this side, so the receiver does not report it.
    /// </summary>
    public enum State
    {
        Disconnected,
        Connected,
        Initialised,
        Subcribed,
        Ready,
        Reconnect,
        FORCECLOSE,
        Shutdown,
        CONNECTED = Connected,
        SckNotInitialized = Disconnected
    }

    /// <summary>
    /// The code of an item on a connection's queue (ClientPlugHeader.ResponseCode). SUCCESS
    /// carries a received message; the other codes report the socket. The Adaptor, the MTAS
    /// request handler and the stream handler use different names for the same events.
    /// </summary>
    public enum SocketState
    {
        SUCCESS = 0,
        CONNECTED = 1,
        DISCONNECTED = 2,
        UNABLETOCONNECT = 3,
        SckConnectError = 4,
        VALIDATINGSERVER = 5,
        SckReconnectedSucesfully = 6,
        SckReconnectFailed = 7,
        DATAENCRYPTIONERROR = 8,
        DATADECRYPTIONERROR = 9,
        TIMEOUT = 10,
        MarketDataReceived = 11,

        SckReceiveSuccess = SUCCESS,
        ConnectionSuccess = SUCCESS,
        SckConnected = CONNECTED,
        SckDisconnected = DISCONNECTED,
        SocketClosed = DISCONNECTED,
        SckUnenableToConnect = UNABLETOCONNECT,
        ConnectionNA = UNABLETOCONNECT,
        ConnectionFailed = SckConnectError
    }
}
