using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using FenbeNor.Utilities;

namespace FenbeNor.ClientPlug
{
    public delegate void SocketStateChanged(Object clientsocket);

    /// <summary>
    /// One client connection: TCP (through an HTTP CONNECT proxy when asked, and TLS over it for
    /// LayerType.SSL), optionally upgraded to a WebSocket, or a joined UDP multicast group. Every
    /// change of SocketState is reported through StateChanged.
    /// </summary>
    public class ClientSocket : IDisposable
    {
        private const string WebSocketGuid = "258EAFA5-E914-47DA-95CA-C5AB0DC85B11";
        private static readonly RandomNumberGenerator MaskSource = RandomNumberGenerator.Create();

        public Socket sock;
        public event SocketStateChanged StateChanged;

        /// <summary>
        /// Counts the Connect calls after the first, so a sender can tell a reconnect from a first
        /// connect and stops retrying once it is 1.
        /// </summary>
        public int ConnectRetryCount;

        public bool SSLEnabled;
        public X509Certificate Certificate;
        public X509Chain CertificateChain;
        public SslPolicyErrors CertificatePolicyErrors;

        private readonly string m_HostIP;
        private readonly int m_HostPort;
        private readonly LayerType m_Layer;
        private readonly bool m_ViaProxy;
        private readonly string m_ProxyIP;
        private readonly int m_ProxyPort;
        private readonly object m_SendLock = new object();
        private State m_State = State.Disconnected;
        private bool m_Tried;
        private bool m_Closed;

        /// <summary>
        /// The stream that is read and written once connected: the network stream, or TLS over it.
        /// </summary>
        internal Stream NetStream;
        internal bool IsWebSocket;

        public ClientSocket(string HostIP, int HostPort, LayerType Layer, bool ViaProxy, string ProxyIP, int ProxyPort)
        {
            m_HostIP = HostIP;
            m_HostPort = HostPort;
            m_Layer = Layer;
            m_ViaProxy = ViaProxy;
            m_ProxyIP = ProxyIP;
            m_ProxyPort = ProxyPort;
        }

        /// <summary>
        /// Every set raises StateChanged, on the thread that sets it; a handler's exception is
        /// logged.
        /// </summary>
        public State SocketState
        {
            get { return m_State; }
            set
            {
                m_State = value;
                SocketStateChanged handler = StateChanged;
                if (handler != null)
                {
                    try
                    {
                        handler(this);
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError(ex.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Returns 1 when connected (state Connected), 0 when not.
        /// </summary>
        public int Connect()
        {
            return Connect(false);
        }

        /// <summary>
        /// As Connect, then the HTTP upgrade to a WebSocket; later sends go out as WebSocket frames.
        /// </summary>
        public int WebSocketConnect()
        {
            return Connect(true);
        }

        private int Connect(bool WebSocket)
        {
            if (m_Tried)
                ConnectRetryCount++;
            m_Tried = true;

            try
            {
                Open();
                if (WebSocket)
                    UpgradeToWebSocket();
            }
            catch (Exception ex)
            {
                return Failed("Connect to", ex);
            }

            SocketState = State.Connected;
            return 1;
        }

        private void Open()
        {
            m_Closed = false;
            sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            if (m_ViaProxy)
                sock.Connect(m_ProxyIP, m_ProxyPort);
            else
                sock.Connect(m_HostIP, m_HostPort);

            Stream stream = new NetworkStream(sock, false);
            if (m_ViaProxy)
            {
                string target = m_HostIP + ":" + m_HostPort;
                Write(stream, Encoding.ASCII.GetBytes("CONNECT " + target + " HTTP/1.1\r\nHost: " + target + "\r\n\r\n"));
                Dictionary<string, string> reply = ParserUtils.ReadHeader(stream);
                if (reply == null || ParserUtils.StatusCode(reply) != "200")
                    throw new IOException("Proxy " + m_ProxyIP + ":" + m_ProxyPort + " refused CONNECT " + target + (reply == null ? "" : " : " + reply[string.Empty]));
            }

            if (m_Layer == LayerType.SSL)
            {
                SslStream ssl = new SslStream(stream, false, ValidateServerCertificate);
                ssl.AuthenticateAsClient(m_HostIP);
                stream = ssl;
                SSLEnabled = true;
            }
            NetStream = stream;
        }

        /// <summary>
        /// Keeps the server's certificate details and accepts only a certificate without errors.
        /// </summary>
        private bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            Certificate = certificate;
            CertificateChain = chain;
            CertificatePolicyErrors = sslPolicyErrors;
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        private void UpgradeToWebSocket()
        {
            string key = Convert.ToBase64String(Guid.NewGuid().ToByteArray());
            string target = m_HostIP + ":" + m_HostPort;
            Write(NetStream, Encoding.ASCII.GetBytes("GET / HTTP/1.1\r\nHost: " + target + "\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Key: "
                + key + "\r\nSec-WebSocket-Version: 13\r\n\r\n"));

            Dictionary<string, string> reply = ParserUtils.ReadHeader(NetStream);
            string accept;
            using (SHA1 sha = SHA1.Create())
                accept = Convert.ToBase64String(sha.ComputeHash(Encoding.ASCII.GetBytes(key + WebSocketGuid)));
            string given;
            if (reply == null || ParserUtils.StatusCode(reply) != "101" || !reply.TryGetValue("sec-websocket-accept", out given) || given != accept)
                throw new IOException("WebSocket upgrade refused by " + target);
            IsWebSocket = true;
        }

        /// <summary>
        /// Joins the multicast group HostIP on HostPort, on the interface BindIP (any when empty).
        /// Returns 1 when joined (state Connected), 0 when not.
        /// </summary>
        public int ConnectMulticast(string BindIP)
        {
            try
            {
                sock = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                sock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                sock.Bind(new IPEndPoint(IPAddress.Any, m_HostPort));
                IPAddress local = string.IsNullOrWhiteSpace(BindIP) ? IPAddress.Any : IPAddress.Parse(BindIP.Trim());
                sock.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(IPAddress.Parse(m_HostIP), local));
            }
            catch (Exception ex)
            {
                return Failed("Join multicast", ex);
            }

            SocketState = State.Connected;
            return 1;
        }

        /// <summary>
        /// Logs a failed connect or join, closes what was opened and returns 0.
        /// </summary>
        private int Failed(string Action, Exception ex)
        {
            Log4FenbeNor.LogError("[TXTID=" + Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] [ClientSocket] " + Action + " " + m_HostIP + ":" + m_HostPort + " failed : " + ex.Message);
            try
            {
                if (sock != null)
                    sock.Close();
            }
            catch { }
            NetStream = null;
            return 0;
        }

        /// <summary>
        /// Writes the bytes as they are, or as one binary WebSocket frame on a WebSocket.
        /// </summary>
        public void Send(byte[] Data)
        {
            if (IsWebSocket)
                SendFrame(2, Data);
            else
                Write(NetStream, Data);
        }

        /// <summary>
        /// One final WebSocket frame of the given opcode; a client masks its payload.
        /// </summary>
        internal void SendFrame(int Opcode, byte[] Payload)
        {
            MemoryStream frame = new MemoryStream();
            frame.WriteByte((byte)(0x80 | Opcode));
            if (Payload.Length < 126)
            {
                frame.WriteByte((byte)(0x80 | Payload.Length));
            }
            else if (Payload.Length <= 0xFFFF)
            {
                frame.WriteByte(0x80 | 126);
                frame.WriteByte((byte)(Payload.Length >> 8));
                frame.WriteByte((byte)Payload.Length);
            }
            else
            {
                frame.WriteByte(0x80 | 127);
                for (int shift = 56; shift >= 0; shift -= 8)
                    frame.WriteByte((byte)((long)Payload.Length >> shift));
            }

            byte[] mask = new byte[4];
            MaskSource.GetBytes(mask);
            frame.Write(mask, 0, mask.Length);
            for (int index = 0; index < Payload.Length; index++)
                frame.WriteByte((byte)(Payload[index] ^ mask[index % 4]));
            Write(NetStream, frame.ToArray());
        }

        private void Write(Stream Output, byte[] Data)
        {
            if (Output == null)
                throw new IOException("Socket to " + m_HostIP + ":" + m_HostPort + " is not connected");
            lock (m_SendLock)
            {
                Output.Write(Data, 0, Data.Length);
                Output.Flush();
            }
        }

        /// <summary>
        /// Sets FinalState (reported while the socket is still open) and closes the socket; once
        /// closed, later calls do nothing.
        /// </summary>
        internal void Close(State FinalState)
        {
            if (sock == null || m_Closed)
                return;
            m_Closed = true;
            SocketState = FinalState;
            try
            {
                if (NetStream != null)
                    NetStream.Close();
            }
            catch { }
            try
            {
                sock.Close();
            }
            catch { }
        }

        public void Dispose()
        {
            Close(State.Disconnected);
        }
    }
}
