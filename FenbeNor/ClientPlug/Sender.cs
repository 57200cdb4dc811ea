using System;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace FenbeNor.ClientPlug
{
    /// <summary>
    /// Base of the senders: each frames packets in its own way and writes them to SenderSocket.
    /// Initialise connects the socket and queues a status report.
    /// </summary>
    public abstract class Sender
    {
        public ClientSocket SenderSocket;
        public ParserUtils HTTPParserUtils;

        /// <summary>
        /// The TLS details of the socket, copied by a sender after it connects.
        /// </summary>
        public bool SSLEnabled;
        public X509Certificate Certificate;
        public X509Chain CertificateChain;
        public SslPolicyErrors CertificatePolicyErrors;

        public abstract bool Send(MsgPacket BufferPacket, bool blnLogon = false);

        /// <summary>
        /// Only the web-client sender frames a request for a URL; the others send the packet as
        /// Send does.
        /// </summary>
        public virtual bool WebSend(MsgPacket BufferPacket, String URL = null, bool blnLogon = false)
        {
            return Send(BufferPacket, blnLogon);
        }

        public abstract int Initialise(ref ThreadSafeQueue.ThreadSafeQueue ObjQueue);
    }
}
