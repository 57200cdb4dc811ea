using System;
using System.Threading;
using FenbeNor.Utilities;

namespace FenbeNor.ClientPlug
{
    public delegate void MCastDataRecived(ClientPlugHeader Item);

    /// <summary>
    /// The sender and receiver of one connection, sharing one ClientSocket (a multicast
    /// connection has no sender).
    /// </summary>
    public class Context
    {
        public Sender Sender;
        public Receiver Receiver;
        /// <summary>
        /// True once the socket is connected and its receiver is running.
        /// </summary>
        public bool Initialised;
    }

    /// <summary>
    /// Opens and closes the connections to the servers. Each Connect makes a socket, the sender
    /// for the connection type and a receiver that puts what arrives on the given queue.
    /// </summary>
    public class ClientPlug
    {
        /// <summary>
        /// Raised on the receiving thread for each multicast datagram; without a handler the
        /// datagrams go to the queue.
        /// </summary>
        public event MCastDataRecived OnMulticastRecived;

        /// <summary>
        /// Returns null when the connection cannot be made; a sender has then queued its connect
        /// error. A TCP connection goes on with the Init and Subscribe handshake after this
        /// returns, and is ready when VALIDATINGSERVER is queued.
        /// </summary>
        public Context Connect(ConnectionType Type, string HostIP, int HostPort, ref ThreadSafeQueue.ThreadSafeQueue ObjQueue, LayerType Layer,
            bool ViaProxy, string ProxyIP, int ProxyPort, string BindIP)
        {
            try
            {
                ClientSocket socket = new ClientSocket(HostIP, HostPort, Layer, ViaProxy, ProxyIP, ProxyPort);
                Context context = new Context();
                int retCode;

                if (Type == ConnectionType.MULTICAST)
                {
                    retCode = socket.ConnectMulticast(BindIP);
                }
                else
                {
                    switch (Type)
                    {
                        case ConnectionType.HTTPS:
                            context.Sender = new WebClientSender(ref socket);
                            break;
                        case ConnectionType.Mqueue:
                        case ConnectionType.Streaming:
                            context.Sender = new StreamSender(ref socket);
                            break;
                        case ConnectionType.WEBSOCKET:
                            context.Sender = new WebSocketSender(ref socket);
                            break;
                        default:
                            context.Sender = new TxnSender(ref socket);
                            break;
                    }
                    context.Sender.HTTPParserUtils.Host = HostIP + ":" + HostPort;
                    retCode = context.Sender.Initialise(ref ObjQueue);
                }

                if (retCode != 1)
                    return null;

                context.Receiver = new Receiver(ref socket, ref ObjQueue, Type, this);
                context.Receiver.StartRecieve();
                context.Initialised = true;
                return context;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("[TXTID=" + Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] [ClientPlug] Connect " + Type + " " + HostIP + ":" + HostPort + " : " + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Closes the sender's socket; its receiver ends without reporting. Reconnect marks the
        /// socket Reconnect instead of Disconnected.
        /// </summary>
        public void DisConnect(Sender ObjSender, bool Reconnect)
        {
            if (ObjSender == null || ObjSender.SenderSocket == null)
                return;
            ObjSender.SenderSocket.Close(Reconnect ? State.Reconnect : State.Disconnected);
        }

        internal bool PublishMulticast(ClientPlugHeader Item)
        {
            MCastDataRecived handler = OnMulticastRecived;
            if (handler == null)
                return false;
            handler(Item);
            return true;
        }
    }
}
