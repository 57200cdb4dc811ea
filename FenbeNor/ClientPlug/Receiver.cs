using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using FenbeNor.Utilities;

namespace FenbeNor.ClientPlug
{
    /// <summary>
    /// Reads a connection on its own thread, cuts the stream into messages and puts each on the
    /// queue it was given as a ClientPlugHeader (SUCCESS). An HTTP frame is cut by Content-Length
    /// or chunks; on the interactive channel (TCP) the 12-byte middleware header is cut off too,
    /// and the server's answers to Init and Subscribe move the socket to Initialised and
    /// Subcribed, the second being queued as VALIDATINGSERVER. A stream (Mqueue, Streaming)
    /// delivers each chunk, a WebSocket each message, a multicast group each datagram, through
    /// ClientPlug.OnMulticastRecived when it has handlers. A close that this side did not make is
    /// queued as DISCONNECTED.
    /// </summary>
    public class Receiver
    {
        public ClientSocket ReceiverSocket;
        /// <summary>
        /// Set before a close made on purpose, so that it is not reported.
        /// </summary>
        public bool SocketForceClose;

        private readonly ThreadSafeQueue.ThreadSafeQueue m_Queue;
        private readonly ConnectionType m_Type;
        private readonly ClientPlug m_Plug;
        private volatile bool m_Stop;

        public Receiver(ref ClientSocket Socket, ref ThreadSafeQueue.ThreadSafeQueue ObjQueue, ConnectionType Type, ClientPlug Plug)
        {
            ReceiverSocket = Socket;
            m_Queue = ObjQueue;
            m_Type = Type;
            m_Plug = Plug;
        }

        public void StartRecieve()
        {
            Thread reader = new Thread(ReceiveLoop);
            reader.IsBackground = true;
            reader.Name = "Receiver " + m_Type;
            reader.Start();
        }

        /// <summary>
        /// Marks the stop as intended; the reading ends when the socket is shut down or closed.
        /// </summary>
        public void StopRecieve()
        {
            m_Stop = true;
        }

        /// <summary>
        /// Cuts the given bytes as if they had been read from the socket.
        /// </summary>
        public void PublishDataToSimulate(byte[] Data)
        {
            try
            {
                if (m_Type == ConnectionType.MULTICAST)
                    Deliver(Data);
                else
                    Cut(new MemoryStream(Data));
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("[Receiver] PublishDataToSimulate : " + ex.ToString());
            }
        }

        private bool Intended
        {
            get
            {
                State state = ReceiverSocket.SocketState;
                return m_Stop || SocketForceClose || state == State.FORCECLOSE || state == State.Shutdown
                    || state == State.Reconnect || state == State.Disconnected;
            }
        }

        private void ReceiveLoop()
        {
            try
            {
                if (m_Type == ConnectionType.MULTICAST)
                    ReceiveDatagrams();
                else
                    Cut(new BufferedStream(ReceiverSocket.NetStream, 65536));
            }
            catch (Exception ex)
            {
                if (!Intended)
                    Log4FenbeNor.LogError("[TXTID=" + Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] [Receiver] " + m_Type + " : " + ex.Message);
            }

            if (!Intended)
            {
                Log4FenbeNor.LogInformation("[TXTID=" + Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] [Receiver] " + m_Type + " connection closed by the server");
                ReceiverSocket.Close(State.Disconnected);
                Push(SocketState.DISCONNECTED, null);
            }
        }

        private void ReceiveDatagrams()
        {
            byte[] buffer = new byte[65536];
            while (!Intended)
            {
                int read = ReceiverSocket.sock.Receive(buffer);
                byte[] datagram = new byte[read];
                Array.Copy(buffer, datagram, read);
                Deliver(datagram);
            }
        }

        private void Cut(Stream Input)
        {
            if (ReceiverSocket.IsWebSocket)
                ReadWebSocket(Input);
            else
                ReadHttpFrames(Input);
        }

        private void ReadHttpFrames(Stream Input)
        {
            bool stream = m_Type == ConnectionType.Mqueue || m_Type == ConnectionType.Streaming;
            Dictionary<string, string> header;
            while ((header = ParserUtils.ReadHeader(Input)) != null)
            {
                string value;
                if (header.TryGetValue("transfer-encoding", out value) && value.ToLowerInvariant().Contains("chunked"))
                {
                    MemoryStream whole = new MemoryStream();
                    byte[] chunk;
                    while ((chunk = ParserUtils.ReadChunk(Input)) != null)
                    {
                        if (stream)
                            Deliver(chunk);
                        else
                            whole.Write(chunk, 0, chunk.Length);
                    }
                    Deliver(whole.ToArray());
                }
                else if (header.TryGetValue("content-length", out value))
                {
                    Deliver(ParserUtils.ReadExact(Input, int.Parse(value)));
                }
                else
                {
                    // Without a length the body ends with the connection.
                    MemoryStream rest = new MemoryStream();
                    Input.CopyTo(rest);
                    Deliver(rest.ToArray());
                }
            }
        }

        private void ReadWebSocket(Stream Input)
        {
            MemoryStream message = new MemoryStream();
            int first;
            while ((first = Input.ReadByte()) != -1)
            {
                int second = ParserUtils.ReadExact(Input, 1)[0];
                long length = second & 0x7F;
                if (length >= 126)
                {
                    byte[] extended = ParserUtils.ReadExact(Input, length == 126 ? 2 : 8);
                    length = 0;
                    foreach (byte part in extended)
                        length = (length << 8) | part;
                }
                byte[] mask = (second & 0x80) != 0 ? ParserUtils.ReadExact(Input, 4) : null;
                byte[] payload = ParserUtils.ReadExact(Input, (int)length);
                if (mask != null)
                    for (int index = 0; index < payload.Length; index++)
                        payload[index] ^= mask[index % 4];

                int opcode = first & 0x0F;
                if (opcode == 8)
                    return;
                if (opcode == 9)
                {
                    ReceiverSocket.SendFrame(10, payload);
                    continue;
                }
                if (opcode == 10)
                    continue;

                message.Write(payload, 0, payload.Length);
                if ((first & 0x80) != 0)
                {
                    Deliver(message.ToArray());
                    message.SetLength(0);
                }
            }
        }

        private void Deliver(byte[] Body)
        {
            if (m_Type == ConnectionType.TCP)
            {
                if (Body.Length < 12)
                    return;
                char mode = (char)Body[4];
                if (mode == '1' && ReceiverSocket.SocketState == State.Connected)
                {
                    ReceiverSocket.SocketState = State.Initialised;
                    return;
                }
                if (mode == '2' && ReceiverSocket.SocketState == State.Initialised)
                {
                    ReceiverSocket.SocketState = State.Subcribed;
                    Push(SocketState.VALIDATINGSERVER, null);
                    return;
                }
                byte[] message = new byte[Body.Length - 12];
                Array.Copy(Body, 12, message, 0, message.Length);
                Body = message;
            }
            if (Body.Length > 0)
                Push(SocketState.SUCCESS, Body);
        }

        private void Push(SocketState Code, byte[] Message)
        {
            ClientPlugHeader item = new ClientPlugHeader(0);
            item.MessageBuff = Message;
            item.MessageLength = Message == null ? 0 : Message.Length;
            item.ResponseCode = Code;
            item.MessageType = m_Type;

            if (m_Type == ConnectionType.MULTICAST && Code == SocketState.SUCCESS && m_Plug != null && m_Plug.PublishMulticast(item))
                return;
            m_Queue.Push(item);
        }
    }
}
