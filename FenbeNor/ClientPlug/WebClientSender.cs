/*
 * Sends web-client requests whose HTTP header is built from the packet length and a URL passed in
 * by the caller. Initialise subscribes a logging handler, runs the connect loop and pushes one
 * WebClient status header onto the caller's queue. Unlike the other senders, it reports only
 * SckConnected or SckConnectError. Packets go out through WebSend, while Send returns true without
 * sending anything.
 */
using System;
using System.Threading;
using FenbeNor.ThreadSafeQueue;
using FenbeNor.Utilities;
using System.Globalization;

namespace FenbeNor.ClientPlug
{
    public class WebClientSender:Sender
    {
        public override Boolean WebSend(MsgPacket BufferPacket, String URL = null, bool blnLogon = false)
        {
            // URL defaults to null and is passed unchanged to PrepareWebClientHeader.
            AppendHeaders(ref BufferPacket, URL);
            SenderSocket.Send(BufferPacket.DataStream.ToArray());

            return true;
        }

        //use default constructor with base class
        public WebClientSender(ref ClientSocket Socket)
        {
            SenderSocket = Socket;
            HTTPParserUtils = new ParserUtils();
        }


        public void AppendHeaders(ref MsgPacket BufferPacket, String URL)
        {
            string HeaderStr = null;

            HeaderStr = HTTPParserUtils.PrepareWebClientHeader(BufferPacket.length, URL);

            BufferPacket.PackHeaderString(HeaderStr, HeaderStr.Length);
        }

        public override int Initialise(ref ThreadSafeQueue.ThreadSafeQueue ObjQueue)
        {
            int intRetCode = 0;

            SenderSocket.StateChanged += new SocketStateChanged(StreamSocket_StateChanged);

            while (SenderSocket.ConnectRetryCount < 1)
            {
                // The loop ends on a return of 1 or when ConnectRetryCount reaches 1. If the count
                // is already 1, Connect is never called and SckConnectError is pushed.
                intRetCode = SenderSocket.Connect();
                if (intRetCode == 1)
                {
                    break;
                }
            }

            ClientPlugHeader objRspHdr = new ClientPlugHeader(0);
            objRspHdr.MessageBuff = null;
            objRspHdr.MessageLength = 0;
            objRspHdr.MessageType = ConnectionType.WebClient;

            // The retry count is not checked here, so a success after retries is also reported as
            // SckConnected.
            if (intRetCode == 1)
            {
                    objRspHdr.ResponseCode = SocketState.SckConnected;
            }
            else
            {
                    objRspHdr.ResponseCode = SocketState.SckConnectError;
            }

            ObjQueue.Push(objRspHdr);

            return intRetCode;
        }

        public void StreamSocket_StateChanged(Object clientsocket)
        {
            // Connected and Disconnected are only logged, and Reconnect does nothing.
            switch (SenderSocket.SocketState)
            {
                case State.Connected:
                    Log4FenbeNor.LogInformation("[TXTID=" + Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] WebClient Socket is Created");
                    break;
                case State.Disconnected:
                    Log4FenbeNor.LogInformation("[TXTID=" + Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] WebClient Socket is Disconnected");
                    break;
                case State.Reconnect:
                    break;
            }
        }

        /// <summary>
        /// Converts hex-digit pairs to bytes, so "0A1F" gives {0x0A, 0x1F}. An odd last digit is
        /// dropped and a non-hex pair throws FormatException.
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


        /// <summary>
        /// Returns true without touching the packet. Sends for this class go through WebSend.
        /// </summary>
        public override bool Send(MsgPacket BufferPacket, bool blnLogon = false)
        {
            return true;
        }
    }
}
