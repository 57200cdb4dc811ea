namespace FenbeNor.ClientPlug
{
    /// <summary>
    /// One item on a connection's queue: a received message (ResponseCode SUCCESS) or a socket
    /// report with no payload.
    /// </summary>
    public class ClientPlugHeader
    {
        /// <summary>
        /// On the interactive channel the message is stripped of its HTTP and middleware headers;
        /// from a web client it is the HTTP body, middleware header included.
        /// </summary>
        public byte[] MessageBuff;
        public int MessageLength;
        public SocketState ResponseCode;
        public ConnectionType MessageType;

        public ClientPlugHeader(int BufferSize)
        {
            MessageBuff = new byte[BufferSize];
        }
    }
}
