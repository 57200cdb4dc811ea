/*
 * Sends interactive transaction packets under an HTTP header after tagging each one with a
 * middleware mode. Initialise connects according to the socket's current state. On success it
 * copies the socket's SSL and certificate details, and in every case it pushes one status header
 * onto the caller's queue. The StateChanged handler drives a handshake: the Connected state sends
 * a mode 1 packet, the Initialised state sends a mode 2 packet, and Subcribed is only logged.
 */
using System;
using FenbeNor.ThreadSafeQueue;
using FenbeNor.Utilities;
using System.Threading;
using System.Globalization;

namespace FenbeNor.ClientPlug
{
    public class TxnSender:Sender
    {
        /// <summary>
        /// The mode is chosen by blnLogon, with "4" when it is true and "5" otherwise, and it is
        /// written before the header is built.
        /// </summary>
        public override bool Send(MsgPacket BufferPacket, bool blnLogon = false) 
        {
            //blnLogon - Always will be FALSE for non WebClient

            if (blnLogon)
            {
                //For Tst
                BufferPacket.PopulateMW("4", BufferPacket.length);
            }
            else
            {
                //For messages from Middleware.
                BufferPacket.PopulateMW("5", BufferPacket.length);
            }

            // AppendHeaders reads BufferPacket.length after PopulateMW has run, so the header
            // reflects the packet as it stands once the mode has been written.
            AppendHeaders(ref BufferPacket);

            SenderSocket.Send(BufferPacket.DataStream.ToArray());

            return true;
        }

        //use default constructor with base class
        public TxnSender(ref ClientSocket Socket)
        {
            SenderSocket = Socket;
            HTTPParserUtils = new ParserUtils();
        }
                         
        public void AppendHeaders(ref MsgPacket BufferPacket)
        {
            // The HTTP header is sized from the packet's current length and then packed ahead of
            // the body.
            string HeaderStr = HTTPParserUtils.PrepareHTTPHeader(BufferPacket.length);
            BufferPacket.PackHeaderString(HeaderStr, HeaderStr.Length);
        }

        public override int Initialise(ref ThreadSafeQueue.ThreadSafeQueue ObjQueue)
        {
            int intRetCode = 0;

            SenderSocket.StateChanged += new SocketStateChanged(SenderSocket_StateChanged);

            // Only the Disconnected and Connected states lead to a connect attempt. In any other
            // state intRetCode stays 0 and a failure code is pushed.
            if (SenderSocket.SocketState == State.Disconnected)
            {
                //Gracefull exit - Sender terminates.
                intRetCode = SenderSocket.Connect();
            }
            else if (SenderSocket.SocketState == State.Connected)
            {
                //UnGraceful exit - Sender tries to connect again (server down).
                while (SenderSocket.ConnectRetryCount < 1)
                {
                    // This loop ends on a return of 1 or once ConnectRetryCount reaches 1. Nothing
                    // in the loop changes that count.
                    intRetCode = SenderSocket.Connect();
                    if (intRetCode == 1)
                    {
                        break;
                    }
                }
            }

            ClientPlugHeader objRspHdr = new ClientPlugHeader(0);
            objRspHdr.MessageBuff = null;
            objRspHdr.MessageLength = 0;
            objRspHdr.MessageType = ConnectionType.Interactive;

            if (intRetCode == 1)
            {
                if (SenderSocket.ConnectRetryCount > 0)
                {
                    objRspHdr.ResponseCode = SocketState.SckReconnectedSucesfully;
                }
                else
                {
                    objRspHdr.ResponseCode = SocketState.SckConnected;
                }

                // These are copied only after a successful connect. On failure the properties keep
                // whatever values they had before.
                this.SSLEnabled = SenderSocket.SSLEnabled;
                this.Certificate = SenderSocket.Certificate;
                this.CertificateChain = SenderSocket.CertificateChain;
                this.CertificatePolicyErrors = SenderSocket.CertificatePolicyErrors;
            }
            else
            {
                if (SenderSocket.ConnectRetryCount > 0)
                {
                    objRspHdr.ResponseCode = SocketState.SckReconnectFailed;
                }
                else
                {
                    objRspHdr.ResponseCode = SocketState.SckConnectError;
                }
            }

            // One status header is pushed on every call, whether the connect succeeded or not.
            ObjQueue.Push(objRspHdr);

            return intRetCode;
        }

        public void InitialiseToMiddleWare(ref MsgPacket BufferPacket)
        {                                  
            BufferPacket.PopulateMW("1");   //Mode = 1 stands for Init
        }

        public void SubcribeToMiddleWare(ref MsgPacket BufferPacket)
        {
            BufferPacket.PopulateMW("2");    //Mode = 2 stands for Subscribe
        }

        public void SenderSocket_StateChanged(Object clientsocket)
        {
            MsgPacket objMWInitpacket = null;
 
            // The handler switches on SenderSocket.SocketState and ignores the clientsocket
            // argument.
            switch (SenderSocket.SocketState)
            { 
                case State.Connected :
                    Log4FenbeNor.LogInformation("[TXTID=" + Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] [Sender] Socket Connected");
                    // A fresh packet is built for each handshake step. It gets the same HTTP
                    // header as Send but skips Send itself, so mode 1 is not overwritten with 4 or
                    // 5.
                    objMWInitpacket = new MsgPacket();

                    InitialiseToMiddleWare(ref objMWInitpacket);

                    AppendHeaders(ref objMWInitpacket);
                    SenderSocket.Send(objMWInitpacket.DataStream.ToArray());
                    
                    objMWInitpacket = null;
                    break;

                case State.Initialised :
                    Log4FenbeNor.LogInformation("[TXTID=" + Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] [Sender] Socket Initialised");

                    // This runs when the socket reports Initialised and sends the mode 2 packet
                    // along the same path as the mode 1 packet.
                    objMWInitpacket = new MsgPacket();
                    SubcribeToMiddleWare(ref objMWInitpacket);

                    AppendHeaders(ref objMWInitpacket);
                    SenderSocket.Send(objMWInitpacket.DataStream.ToArray());
                    
                    objMWInitpacket = null;
                    break;

                case State.Subcribed :
                    Log4FenbeNor.LogInformation("[TXTID=" + Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] [Sender] Socket Ready");
                    break;

                case State.Disconnected:
                        // The log line includes the remote endpoint taken from SenderSocket.sock.
                        Log4FenbeNor.LogInformation("[TXTID=" + Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] [Sender] Socket Disconnected [SenderSocket::StateChanged] : " + SenderSocket.sock.RemoteEndPoint);
                    break;

                case State.Reconnect:
                    break;
            }
        }

        /// <summary>
        /// Converts hex-digit pairs to bytes, so "A0FF" gives {0xA0, 0xFF}. An odd trailing digit
        /// is dropped, and a non-hex pair throws FormatException.
        /// </summary>
        public static Byte[] ConvertHexStringToByteArray(string hexString)
        {
            byte[] data = new byte[hexString.Length / 2];
            for (int index = 0; index < data.Length; index++)
            {
                string byteValue = hexString.Substring(index * 2, 2);
                data[index] = byte.Parse(byteValue, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }

            return data;
        }
    }
}
