using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using FenbeNor.ClientPlug;
using Xunit;
using Queue = FenbeNor.ThreadSafeQueue.ThreadSafeQueue;

namespace FenbeNor.Tests
{
    /// <summary>
    /// The socket layer against a TcpListener on 127.0.0.1 that plays the server.
    /// </summary>
    public class ClientPlugTests
    {
        static BlockingCollection<ClientPlugHeader> Collect(Queue queue)
        {
            BlockingCollection<ClientPlugHeader> items = new BlockingCollection<ClientPlugHeader>();
            queue.PropertyChanged += (sender, e) =>
            {
                ClientPlugHeader item = e.PropertyName == "ObjectAdded" ? queue.Pop() as ClientPlugHeader : null;
                if (item != null)
                    items.Add(item);
            };
            return items;
        }

        static ClientPlugHeader Next(BlockingCollection<ClientPlugHeader> items)
        {
            ClientPlugHeader item;
            Assert.True(items.TryTake(out item, 5000), "nothing was queued");
            return item;
        }

        static string ReadHeader(Stream input)
        {
            StringBuilder header = new StringBuilder();
            while (!header.ToString().EndsWith("\r\n\r\n"))
            {
                int value = input.ReadByte();
                if (value < 0)
                    return null;
                header.Append((char)value);
            }
            return header.ToString();
        }

        static byte[] ReadBytes(Stream input, int count)
        {
            byte[] data = new byte[count];
            for (int offset = 0; offset < count; )
            {
                int read = input.Read(data, offset, count - offset);
                if (read <= 0)
                    throw new EndOfStreamException();
                offset += read;
            }
            return data;
        }

        static int ContentLength(string header)
        {
            string line = header.Split('\n').First(l => l.StartsWith("Content-Length:"));
            return int.Parse(line.Substring(15).Trim());
        }

        static byte[] ReadChunk(Stream input)
        {
            StringBuilder size = new StringBuilder();
            while (!size.ToString().EndsWith("\r\n"))
                size.Append((char)input.ReadByte());
            byte[] data = ReadBytes(input, Convert.ToInt32(size.ToString().Trim(), 16));
            ReadBytes(input, 2);
            return data;
        }

        static byte[] Chunk(byte[] data)
        {
            return Encoding.ASCII.GetBytes(data.Length.ToString("X") + "\r\n").Concat(data).Concat(Encoding.ASCII.GetBytes("\r\n")).ToArray();
        }

        static byte[] Response(byte[] body)
        {
            return Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + body.Length + "\r\n\r\n").Concat(body).ToArray();
        }

        /// <summary>
        /// A middleware header of the given mode for a message of the given length.
        /// </summary>
        static byte[] MW(char mode, int length)
        {
            byte[] total = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(length + 12));
            return new byte[] { (byte)'1', (byte)'.', (byte)'0', 0, (byte)mode, 0 }.Concat(total).Concat(new byte[] { (byte)'N', 0 }).ToArray();
        }

        static byte[] Message(int length)
        {
            return Enumerable.Range(0, length).Select(i => (byte)(i * 7)).ToArray();
        }

        static MsgPacket Packet(byte[] message)
        {
            MsgPacket packet = new MsgPacket();
            packet.AppendData(message);
            return packet;
        }

        /// <summary>
        /// The interactive server of jobs.md §4.2: it answers an Init (mode 1) or Subscribe (mode 2)
        /// frame with a bare middleware header of the same mode, and passes any other frame's body
        /// and header to Other. It records the mode of each frame.
        /// </summary>
        sealed class InteractiveServer : IDisposable
        {
            readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            public readonly List<char> Modes = new List<char>();
            public TcpClient Client;
            public Action<NetworkStream, string, byte[]> Other = (stream, header, body) => { };

            public InteractiveServer()
            {
                listener.Start();
                Task.Run(() =>
                {
                    Client = listener.AcceptTcpClient();
                    NetworkStream stream = Client.GetStream();
                    string header;
                    while ((header = ReadHeader(stream)) != null)
                    {
                        byte[] body = ReadBytes(stream, ContentLength(header));
                        char mode = (char)body[4];
                        lock (Modes)
                            Modes.Add(mode);
                        if (mode == '1' || mode == '2')
                        {
                            byte[] answer = Response(MW(mode, 0));
                            stream.Write(answer, 0, answer.Length);
                        }
                        else
                            Other(stream, header, body);
                    }
                });
            }

            public int Port
            {
                get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
            }

            public void Dispose()
            {
                listener.Stop();
                if (Client != null)
                    Client.Close();
            }
        }

        static Context ConnectInteractive(InteractiveServer server, BlockingCollection<ClientPlugHeader> items, Queue queue)
        {
            Context context = new ClientPlug.ClientPlug().Connect(ConnectionType.TCP, "127.0.0.1", server.Port, ref queue, LayerType.TCP, false, "", 0, "");
            Assert.NotNull(context);
            Assert.Equal(SocketState.CONNECTED, Next(items).ResponseCode);
            Assert.Equal(SocketState.VALIDATINGSERVER, Next(items).ResponseCode);
            return context;
        }

        [Fact]
        public void ConnectGoesThroughInitAndSubscribeToValidatingServer()
        {
            using (InteractiveServer server = new InteractiveServer())
            {
                Queue queue = new Queue();
                BlockingCollection<ClientPlugHeader> items = Collect(queue);

                Context context = ConnectInteractive(server, items, queue);

                Assert.True(context.Initialised);
                Assert.Equal(State.Subcribed, context.Sender.SenderSocket.SocketState);
                lock (server.Modes)
                    Assert.Equal(new[] { '1', '2' }, server.Modes);
            }
        }

        [Fact]
        public void ConnectToNoServerQueuesTheErrorAndGivesNoContext()
        {
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            int port = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            Queue queue = new Queue();
            BlockingCollection<ClientPlugHeader> items = Collect(queue);

            Context context = new ClientPlug.ClientPlug().Connect(ConnectionType.TCP, "127.0.0.1", port, ref queue, LayerType.TCP, false, "", 0, "");

            Assert.Null(context);
            Assert.Equal(SocketState.SckConnectError, Next(items).ResponseCode);
        }

        /// <summary>
        /// The logon packet goes out as HTTP header, middleware header of mode 4 and message; two
        /// replies that arrive together, the first split across reads, come back whole and
        /// stripped of both headers.
        /// </summary>
        [Fact]
        public void SentMessageComesBackWholeFromTheReceiver()
        {
            byte[] message = Message(300);
            string sentHeader = null;
            byte[] sentBody = null;
            using (InteractiveServer server = new InteractiveServer())
            {
                server.Other = (stream, header, body) =>
                {
                    sentHeader = header;
                    sentBody = body;
                    byte[] reply = Response(body).Concat(Response(body)).ToArray();
                    stream.Write(reply, 0, 20);
                    stream.Flush();
                    Thread.Sleep(100);
                    stream.Write(reply, 20, reply.Length - 20);
                };
                Queue queue = new Queue();
                BlockingCollection<ClientPlugHeader> items = Collect(queue);
                Context context = ConnectInteractive(server, items, queue);

                context.Sender.Send(Packet(message), true);

                for (int reply = 0; reply < 2; reply++)
                {
                    ClientPlugHeader item = Next(items);
                    Assert.Equal(SocketState.SUCCESS, item.ResponseCode);
                    Assert.Equal(ConnectionType.TCP, item.MessageType);
                    Assert.Equal(message.Length, item.MessageLength);
                    Assert.Equal(message, item.MessageBuff);
                }
                Assert.StartsWith("POST / HTTP/1.1\r\n", sentHeader);
                Assert.Equal(12 + message.Length, ContentLength(sentHeader));
                Assert.Equal(MW('4', message.Length).Take(10), sentBody.Take(10));
                Assert.Equal(message, sentBody.Skip(12));
            }
        }

        [Fact]
        public void CloseByTheServerIsReportedAndCloseByTheClientIsNot()
        {
            using (InteractiveServer server = new InteractiveServer())
            {
                Queue queue = new Queue();
                BlockingCollection<ClientPlugHeader> items = Collect(queue);
                ConnectInteractive(server, items, queue);

                server.Client.Close();

                Assert.Equal(SocketState.DISCONNECTED, Next(items).ResponseCode);
            }
            using (InteractiveServer server = new InteractiveServer())
            {
                Queue queue = new Queue();
                BlockingCollection<ClientPlugHeader> items = Collect(queue);
                ClientPlug.ClientPlug plug = new ClientPlug.ClientPlug();
                Context context = plug.Connect(ConnectionType.TCP, "127.0.0.1", server.Port, ref queue, LayerType.TCP, false, "", 0, "");
                Assert.Equal(SocketState.CONNECTED, Next(items).ResponseCode);
                Assert.Equal(SocketState.VALIDATINGSERVER, Next(items).ResponseCode);

                plug.DisConnect(context.Sender, false);

                ClientPlugHeader item;
                Assert.False(items.TryTake(out item, 500));
                Assert.Equal(State.Disconnected, context.Receiver.ReceiverSocket.SocketState);
            }
        }

        /// <summary>
        /// An MTAS request goes to its URL with the query as body; the chunked reply reaches the
        /// queue as one message with its middleware header.
        /// </summary>
        [Fact]
        public void WebClientRequestGetsTheWholeReply()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            byte[] reply = MW('7', 100).Concat(Message(100)).ToArray();
            Task<string> server = Task.Run(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    string header = ReadHeader(stream);
                    string body = Encoding.UTF8.GetString(ReadBytes(stream, ContentLength(header)));
                    byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nTransfer-Encoding: chunked\r\n\r\n")
                        .Concat(Chunk(reply.Take(50).ToArray())).Concat(Chunk(reply.Skip(50).ToArray())).Concat(Encoding.ASCII.GetBytes("0\r\n\r\n")).ToArray();
                    stream.Write(answer, 0, answer.Length);
                    Thread.Sleep(500);
                    return header.Split('\r')[0] + "|" + body;
                }
            });
            Queue queue = new Queue();
            BlockingCollection<ClientPlugHeader> items = Collect(queue);
            Context context = new ClientPlug.ClientPlug().Connect(ConnectionType.HTTPS, "127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, ref queue, LayerType.TCP, false, "", 0, "");
            Assert.Equal(SocketState.SckConnected, Next(items).ResponseCode);

            context.Sender.WebSend(Packet(Encoding.UTF8.GetBytes("symbol=ABC&isCompressed=Y")), "/mtas/quote");

            ClientPlugHeader item = Next(items);
            Assert.Equal(SocketState.ConnectionSuccess, item.ResponseCode);
            Assert.Equal(reply, item.MessageBuff);
            Assert.Equal("POST /mtas/quote HTTP/1.1|symbol=ABC&isCompressed=Y", server.Result);
            listener.Stop();
        }

        /// <summary>
        /// The stream sender opens a chunked request and sends each packet as a chunk; each chunk of
        /// the streamed reply reaches the queue as a message of its own.
        /// </summary>
        [Fact]
        public void StreamSendsAndReceivesChunks()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            byte[] first = Message(40), second = Message(26).Reverse().ToArray();
            Task<bool> server = Task.Run(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    bool chunked = ReadHeader(stream).Contains("Transfer-Encoding: chunked\r\n");
                    bool same = ReadChunk(stream).SequenceEqual(first) && ReadChunk(stream).SequenceEqual(second);
                    byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nTransfer-Encoding: chunked\r\n\r\n").Concat(Chunk(second)).Concat(Chunk(first)).ToArray();
                    stream.Write(answer, 0, answer.Length);
                    Thread.Sleep(500);
                    return chunked && same;
                }
            });
            Queue queue = new Queue();
            BlockingCollection<ClientPlugHeader> items = Collect(queue);
            Context context = new ClientPlug.ClientPlug().Connect(ConnectionType.Mqueue, "127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, ref queue, LayerType.TCP, false, "", 0, "");
            Assert.Equal(SocketState.SckConnected, Next(items).ResponseCode);

            context.Sender.Send(Packet(first));
            context.Sender.Send(Packet(second));

            Assert.Equal(second, Next(items).MessageBuff);
            Assert.Equal(first, Next(items).MessageBuff);
            Assert.True(server.Result);
            listener.Stop();
        }
    }
}
