/*
 * Sends streaming data over a connection opened by ClientSocket.WebSocketConnect. Initialise
 * subscribes a logging handler, runs the connect loop and pushes one Streaming status header onto
 * the caller's queue. Send writes the packet bytes as they are. AppendHeaders, which adds a full
 * stream header once and a hex length line after that, is public but is not called by Send.
 */
using System;
using System.Threading;
using FenbeNor.ThreadSafeQueue;
using FenbeNor.Utilities;
using System.Globalization;

namespace FenbeNor.ClientPlug
{
    public class WebSocketSender:Sender
    {
        public override bool Send(MsgPacket BufferPacket, bool blnLogon = false)
        {
            // No header is added on this path, so the bytes sent are exactly the DataStream the
            // caller built.
            SenderSocket.Send(BufferPacket.DataStream.ToArray());
            return true;
        }

        //use default constructor with base class
        public WebSocketSender(ref ClientSocket Socket)
        {
            SenderSocket = Socket;
            HTTPParserUtils = new ParserUtils();
        }

        public void AppendHeaders(ref MsgPacket BufferPacket)
        {
            string HeaderStr = null;

            // Only the first packet after connecting gets the full stream header. Switching to
            // Ready makes later calls take the length-line branch.
            if (SenderSocket.SocketState == State.Connected)
            {
                HeaderStr = HTTPParserUtils.PrepareStreamHeader(BufferPacket.length);
                SenderSocket.SocketState = State.Ready;
            }
            //For fix messages between here and middleware stream we do not have a header
            else
            {
                // Later packets carry the ToHex length followed by CRLF, and that length is read
                // before the header is packed.
                HeaderStr = HTTPParserUtils.ToHex(BufferPacket.length) + "\r\n";
            }

            BufferPacket.PackStreamHeaderString(HeaderStr, HeaderStr.Length);
        }

        public override int Initialise(ref ThreadSafeQueue.ThreadSafeQueue ObjQueue)
        {
            int intRetCode = 0;

            SenderSocket.StateChanged += new SocketStateChanged(WebSocket_StateChanged);

            //Sender Creates the Socket
            while (SenderSocket.ConnectRetryCount < 1)
            {
                // The loop ends on a return of 1 or when ConnectRetryCount reaches 1, and nothing
                // here changes the count. If the count starts at 1, WebSocketConnect is skipped
                // and intRetCode stays 0.
                intRetCode = SenderSocket.WebSocketConnect();
                if (intRetCode == 1)
                {
                    break;
                }
            }

            ClientPlugHeader objRspHdr = new ClientPlugHeader(0);
            objRspHdr.MessageBuff = null;
            objRspHdr.MessageLength = 0;
            objRspHdr.MessageType = ConnectionType.Streaming;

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
            }
            else
            {
                // Both failure branches push SckConnectError, so a failed reconnect reports the
                // same code as a failed first connect.
                if (SenderSocket.ConnectRetryCount > 0)
                {
                    objRspHdr.ResponseCode = SocketState.SckConnectError;
                }
                else
                {
                    objRspHdr.ResponseCode = SocketState.SckConnectError;
                }
            }

            ObjQueue.Push(objRspHdr);

            return intRetCode;
        }

        public void WebSocket_StateChanged(Object clientsocket)
        {
            // The switch reads SenderSocket.SocketState and does not use the clientsocket
            // argument. Reconnect takes no action.
            switch (SenderSocket.SocketState)
            {
                case State.Connected:
                    Log4FenbeNor.LogInformation("[TXTID=" + Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] [Sender] Streaming Socket Connected");
                    break;

                case State.Disconnected:
                    Log4FenbeNor.LogInformation("[TXTID=" + Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] [Sender] Web Socket Socket is Disconnected");
                    break;

                case State.Reconnect:
                    break;
            }
        }

        /// <summary>
        /// Converts hex-digit pairs to bytes, so "0A1F" gives {0x0A, 0x1F}. An empty string gives
        /// an empty array, an odd last digit is dropped, and a non-hex pair throws FormatException.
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
