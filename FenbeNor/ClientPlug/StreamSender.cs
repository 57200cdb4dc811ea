/*
 * Sends streaming packets over a shared ClientSocket, adding a header whose form depends on the
 * socket's state. Initialise subscribes a logging handler, runs the connect loop and pushes one
 * status header onto the caller's queue. Send then runs AppendHeaders before writing the bytes.
 */
using System;
using System.Threading;
using FenbeNor.ThreadSafeQueue;
using FenbeNor.Utilities;
using System.Globalization;

namespace FenbeNor.ClientPlug
{
    public class StreamSender:Sender
    {
        public override bool Send(MsgPacket BufferPacket, bool blnLogon = false)
        {
            // The header has to be packed first because the bytes sent are read from DataStream
            // right after.
            AppendHeaders(ref BufferPacket);
            SenderSocket.Send(BufferPacket.DataStream.ToArray());

            return true;
        }

        //use default constructor with base class
        public StreamSender(ref ClientSocket Socket)
        {
            SenderSocket = Socket;
            HTTPParserUtils = new ParserUtils();
        }

        public void AppendHeaders(ref MsgPacket BufferPacket)
        {
            string HeaderStr = null;

            // The full stream header goes only on the first packet after connecting. Setting Ready
            // sends every later call to the else branch.
            if (SenderSocket.SocketState == State.Connected)
            {
                HeaderStr = HTTPParserUtils.PrepareStreamHeader(BufferPacket.length);
                SenderSocket.SocketState = State.Ready;
            }
            //For fix messages between here and middleware stream we do not have a header
            else
            {
                // Later packets carry just the ToHex length plus CRLF. The length is read before
                // the header is packed.
                HeaderStr = HTTPParserUtils.ToHex(BufferPacket.length) + "\r\n";
            }

            BufferPacket.PackStreamHeaderString(HeaderStr, HeaderStr.Length);
        }

        public override int Initialise(ref ThreadSafeQueue.ThreadSafeQueue ObjQueue)
        {
            int intRetCode = 0;

            // Each call adds another StateChanged subscription, so a second Initialise on the same
            // socket makes the handler run twice per change.
            SenderSocket.StateChanged += new SocketStateChanged(StreamSocket_StateChanged);

            //Sender Creates the Socket
            while (SenderSocket.ConnectRetryCount < 1)
            {
                // The loop ends on a return of 1 or when ConnectRetryCount reaches 1, and nothing
                // here changes the count. If the count is already 1, Connect is skipped,
                // intRetCode stays 0 and SckReconnectFailed is pushed.
                intRetCode = SenderSocket.Connect();
                if (intRetCode == 1)
                {
                    break;
                }
            }

            ClientPlugHeader objRspHdr = new ClientPlugHeader(0);
            objRspHdr.MessageBuff = null;
            objRspHdr.MessageLength = 0;
            objRspHdr.MessageType = ConnectionType.Streaming;

            // A success with no retries gives SckConnected and a success after retries gives
            // SckReconnectedSucesfully. A failure gives SckReconnectFailed after retries and
            // SckConnectError otherwise.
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
                if (SenderSocket.ConnectRetryCount > 0)
                {
                    objRspHdr.ResponseCode = SocketState.SckReconnectFailed;
                }
                else
                {
                    objRspHdr.ResponseCode = SocketState.SckConnectError;
                }
            }

            ObjQueue.Push(objRspHdr);

            return intRetCode;
        }

        public void StreamSocket_StateChanged(Object clientsocket)
        {
            switch (SenderSocket.SocketState)
            {
                case State.Connected:
                    Log4FenbeNor.LogInformation("[TXTID=" + Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] [Sender] Streaming Socket Connected");
                    break;
            }
        }

        /// <summary>
        /// Converts each pair of hex digits to a byte, so "0A1F" gives {0x0A, 0x1F}. An odd final
        /// digit is dropped by the integer division, an empty string gives an empty array, and a
        /// non-hex pair makes byte.Parse throw FormatException.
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
