using System;
using System.Collections;
using System.Collections.Concurrent;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using FenbeNor.DataLayer;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.ObjectFactory.Strategies;
using Xunit;
using Cache = FenbeNor.CacheManager.CacheManager;

namespace FenbeNor.Tests
{
    /// <summary>
    /// The MTAS request handler against a TcpListener on 127.0.0.1 that plays the MTAS server: it
    /// reads each posted query and answers with the next queued reply (MW header 12 + AppHeader 82
    /// + body, zlib-compressed when the MW filler is 'Y'). The stream handler gets a chunked-HTTP
    /// listener of its own.
    /// </summary>
    public class DataLayerTests : IDisposable
    {
        readonly TcpListener listener;
        readonly BlockingCollection<string> queries = new BlockingCollection<string>();
        readonly BlockingCollection<byte[]> replies = new BlockingCollection<byte[]>();
        readonly BlockingCollection<object[]> answers = new BlockingCollection<object[]>();
        readonly string oldDirectory = Environment.CurrentDirectory;

        public DataLayerTests()
        {
            listener = Listen();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Serve) { IsBackground = true }.Start();

            // requesturl.xml is read from the current directory, where the build puts it.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Cache.ServerConfigMaster = new ServerConfigMaster();
            Assert.True(RequestHandler.initHandler("U1", "S1", new[] { "127.0.0.1", port.ToString(), "127.0.0.1", port.ToString(), "127.0.0.1", "0", "false", "false" }));
        }

        public void Dispose()
        {
            RequestHandler.UnSbscribeHandler();
            listener.Stop();
            Environment.CurrentDirectory = oldDirectory;
        }

        /// <summary>
        /// The listener takes a free port on 127.0.0.1.
        /// </summary>
        static TcpListener Listen()
        {
            Random random = new Random();
            while (true)
            {
                TcpListener listener = new TcpListener(IPAddress.Loopback, random.Next(20000, 32000));
                try { listener.Start(); return listener; }
                catch (SocketException) { }
            }
        }

        void Serve()
        {
            try
            {
                while (true)
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        Stream stream = client.GetStream();
                        string header;
                        while ((header = ReadHeader(stream)) != null)
                        {
                            int length = int.Parse(header.Substring(header.IndexOf("Content-Length: ") + 16).Split('\r')[0]);
                            byte[] body = new byte[length];
                            for (int read = 0; read < length; )
                                read += stream.Read(body, read, length - read);
                            queries.Add(header.Split(' ')[1] + "?" + Encoding.ASCII.GetString(body));

                            byte[] reply = replies.Take();
                            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + reply.Length + "\r\n\r\n");
                            stream.Write(head, 0, head.Length);
                            stream.Write(reply, 0, reply.Length);
                        }
                    }
                }
            }
            catch (Exception) { }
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

        static string ReadLine(Stream input)
        {
            StringBuilder line = new StringBuilder();
            while (!line.ToString().EndsWith("\r\n"))
                line.Append((char)input.ReadByte());
            return line.ToString().Trim();
        }

        static byte[] BigEndian(long value, int size)
        {
            byte[] bytes = new byte[size];
            for (int index = size - 1; index >= 0; index--, value >>= 8)
                bytes[index] = (byte)value;
            return bytes;
        }

        static byte[] Join(params object[] parts)
        {
            MemoryStream joined = new MemoryStream();
            foreach (object part in parts)
            {
                byte[] bytes = part as byte[] ?? (part is string ? Encoding.ASCII.GetBytes((string)part) : BigEndian((int)part, 4));
                joined.Write(bytes, 0, bytes.Length);
            }
            return joined.ToArray();
        }

        /// <summary>
        /// zlib: header, deflate data, Adler-32 of the plain bytes.
        /// </summary>
        static byte[] Zlib(byte[] plain)
        {
            MemoryStream packed = new MemoryStream();
            packed.WriteByte(0x78);
            packed.WriteByte(0x9C);
            using (DeflateStream deflate = new DeflateStream(packed, CompressionMode.Compress, true))
                deflate.Write(plain, 0, plain.Length);
            uint a = 1, b = 0;
            foreach (byte value in plain)
            {
                a = (a + value) % 65521;
                b = (b + a) % 65521;
            }
            byte[] adler = BigEndian((b << 16) | a, 4);
            packed.Write(adler, 0, 4);
            return packed.ToArray();
        }

        static byte[] Reply(string appMsgType, int responseCode, byte[] body, bool compressed)
        {
            byte[] payload = compressed ? Zlib(body) : body;
            byte[] app = Join(appMsgType.PadRight(8), 82 + payload.Length, 32767, "1.0\0", "S1".PadRight(18, '\0'), "001".PadRight(6, '\0'),
                "U1".PadRight(12, '\0'), "U1".PadRight(12, '\0'), " ", " ", responseCode, 20240102, 93015);
            byte[] mw = Join("1.0\0", "7\0", 82 + payload.Length, compressed ? "NY" : "N0");
            return Join(mw, app, payload);
        }

        void Callback(object data, short len, string reqType, bool valid, int dataType)
        {
            // The handler clears the row list once the callback returns.
            object copy = data is ArrayList ? new ArrayList((ArrayList)data) : data;
            answers.Add(new object[] { copy, reqType, valid, dataType });
        }

        object[] Answer()
        {
            object[] answer;
            Assert.True(answers.TryTake(out answer, 10000), "no answer reached the callback");
            return answer;
        }

        string Query()
        {
            string query;
            Assert.True(queries.TryTake(out query, 10000), "no request reached the server");
            return query;
        }

        [Fact]
        public void Compressed_ohlc_history_reply_reaches_the_chart_callback_as_rows()
        {
            byte[] bar = Join(20240102, 1015000, 1030000, 1002500, 1020000, 12, BigEndian(34000, 8), BigEndian(3468000, 8));
            replies.Add(Reply("OHLCHIST", 0, Join("Y", 1, bar), true));

            Assert.True(RequestHandler.MTASRequest("reqType=OHLCHIST&exchange=NSE&product=EQUITY&symbol=ABC&periodType=D", "OHLCHIST", Callback));

            Assert.Equal("/mtas?reqType=OHLCHIST&exchange=NSE&product=EQUITY&symbol=ABC&periodType=D&sessioncontext=S1&sendersubid=U1&onbehalfid=U1"
                + "&indiSessionInfo=false&useSessionValues=false&isCompressed=Y", Query());
            object[] answer = Answer();
            Assert.Equal(new object[] { "OHLCHIST", true, 1 }, new[] { answer[1], answer[2], answer[3] });
            Assert.Equal(new ArrayList { "20240102,101.5,103,100.25,102,12,34000,3468000", "NSE,EQUITY,ABC" }, (ArrayList)answer[0]);
        }

        [Fact]
        public void Reply_in_blocks_asks_for_the_next_block_and_hands_over_all_rows_once()
        {
            replies.Add(Reply("RATE", 0, Join("N", 1, Join(20240102, 93015, 1010000, 1010000, 1010000, 1010000)), false));
            replies.Add(Reply("RATE", 0, Join("Y", 1, Join(20240102, 93115, 1010000, 1020000, 1005000, 1015000)), true));

            Assert.True(RequestHandler.MTASRequest("reqType=RATE&exchange=NSE&product=EQUITY&symbol=ABC&isFirstReq=Y", "RATE", Callback));

            Assert.Contains("symbol=ABC&isFirstReq=Y&", Query());
            Assert.Contains("symbol=ABC&isFirstReq=N&", Query());
            object[] answer = Answer();
            Assert.Equal(1, answer[3]);
            Assert.Equal(new ArrayList { "20240102,93015,1010000,1010000,1010000,1010000", "20240102,93115,1010000,1020000,1005000,1015000", "NSE,EQUITY,ABC" },
                (ArrayList)answer[0]);
            Assert.False(answers.TryTake(out answer, 300));
        }

        [Fact]
        public void Replies_are_routed_by_object_type_message_type_and_response_code()
        {
            // A JSON request type gets the reply as it came, as data type 0.
            replies.Add(Encoding.UTF8.GetBytes("{\"gainers\":[]}"));
            Assert.True(RequestHandler.MTASRequest("reqType=TOPN&actionType=Gainers&sendResponseFormat=JSON", "GAINNER", Callback));
            object[] answer = Answer();
            Assert.Equal("{\"gainers\":[]}", Encoding.UTF8.GetString((byte[])answer[0]));
            Assert.Equal(0, answer[3]);

            // A payoff reply becomes the strategy object of the payoff viewer.
            byte[] payoff = Join("Y", 1234500, "UP", 8, BigEndian(2500000, 8), BigEndian(5000000, 8), BigEndian(1000000, 8), 1250000, 1150000, 0, 0);
            replies.Add(Reply(GatewayControlMessages.MSG_PAYOFFPUT, 0, payoff, true));
            Assert.True(RequestHandler.MTASRequest("reqType=PAYOFFCQ&exchange=NSE&symbol=NIFTY", "PAYOFFCQ", Callback));
            StrategyPayoffDetails details = (StrategyPayoffDetails)Answer()[0];
            Assert.Equal(123.45, details.Ltp);
            Assert.Equal(8, details.StrategyID);
            Assert.Equal(250.0, details.NetValue);

            // A server error code reaches the caller with no data.
            replies.Add(Reply("OHLCHIST", 1001, new byte[0], false));
            Assert.True(RequestHandler.MTASRequest("reqType=OHLCHIST&exchange=NSE&symbol=ABC", "OHLCHIST", Callback));
            answer = Answer();
            Assert.Null(answer[0]);
            Assert.Equal(1001, answer[3]);

            // A request type that requesturl.xml doesn't list is not sent.
            Assert.False(RequestHandler.MTASRequest("reqType=NONE", "NONE", Callback));
        }

        [Fact]
        public void A_request_made_while_another_waits_for_its_reply_is_not_sent_and_the_reply_keeps_its_type()
        {
            byte[] bar = Join(20240102, 1015000, 1030000, 1002500, 1020000, 12, BigEndian(34000, 8), BigEndian(3468000, 8));
            Assert.True(RequestHandler.MTASRequest("reqType=OHLCHIST&exchange=NSE&product=EQUITY&symbol=ABC&periodType=D", "OHLCHIST", Callback));
            Assert.Contains("reqType=OHLCHIST&", Query());

            // Only one request is in flight: the second one is held back until the first one's reply.
            Assert.False(RequestHandler.MTASRequest("reqType=CAVIEW&symbol=ABC&deviceType=AW&sendResponseFormat=JSON", "QUOTECA", Callback));
            string query;
            Assert.False(queries.TryTake(out query, 300));

            replies.Add(Reply("OHLCHIST", 0, Join("Y", 1, bar), true));
            object[] answer = Answer();
            Assert.Equal(new object[] { "OHLCHIST", true, 1 }, new[] { answer[1], answer[2], answer[3] });
            Assert.Equal(new ArrayList { "20240102,101.5,103,100.25,102,12,34000,3468000", "NSE,EQUITY,ABC" }, (ArrayList)answer[0]);
        }

        [Fact]
        public void Streamed_trade_reaches_the_stream_chart_callback_as_a_row()
        {
            TcpListener streamListener = Listen();
            int port = ((IPEndPoint)streamListener.LocalEndpoint).Port;
            BlockingCollection<string> requests = new BlockingCollection<string>();
            byte[] body = Join(BigEndian(1, 2), "Y", "ABC".PadRight(12, '\0'), 1, 93015, 20240102, 93015, "NSE\0", "5\0", BigEndian(1, 2),
                "2", 100, 1015000, 93015, 5000, 50);
            byte[] reply = Join("PRICQRYP", 98 + body.Length, 1024, "1.0\0", "S1".PadRight(18, '\0'), "001".PadRight(6, '\0'),
                "U1".PadRight(20, '\0'), "U1".PadRight(20, '\0'), " ", " ", 0, 20240102, 93015, body);
            new Thread(() =>
            {
                using (TcpClient client = streamListener.AcceptTcpClient())
                {
                    Stream stream = client.GetStream();
                    ReadHeader(stream);
                    byte[] chunk = new byte[Convert.ToInt32(ReadLine(stream), 16)];
                    for (int read = 0; read < chunk.Length; )
                        read += stream.Read(chunk, read, chunk.Length - read);
                    ReadLine(stream);
                    requests.Add(Encoding.ASCII.GetString(chunk, 0, 8));
                    byte[] answer = Join("HTTP/1.1 200 OK\r\nTransfer-Encoding: chunked\r\n\r\n" + reply.Length.ToString("X") + "\r\n", reply, "\r\n");
                    stream.Write(answer, 0, answer.Length);
                    stream.ReadByte();
                }
            }) { IsBackground = true }.Start();

            BlockingCollection<object[]> ticks = new BlockingCollection<object[]>();
            try
            {
                Assert.True(StreamHandler.initstreamHandler("U1", "S1", new[] { "127.0.0.1", "1", "127.0.0.1", port.ToString(), "127.0.0.1", "0", "false", "false" }));
                StreamHandler.SendStreamRequest("ADD,NSE,1,5,1,ABC", (data, code, key, valid, type) => ticks.Add(new object[] { data, code, key, valid }), "PRICQRYP");

                string request;
                Assert.True(requests.TryTake(out request, 10000));
                Assert.Equal("PRICQRYQ", request);
                object[] tick;
                Assert.True(ticks.TryTake(out tick, 10000), "no tick reached the callback");
                Assert.Equal(new ArrayList { DateTime.Today.ToString("yyyyMMdd") + ",93015,0,0,0,1015000,0,0,0", "NSE,5,ABC,93015" }, (ArrayList)tick[0]);
                Assert.Equal(new object[] { 0, "NSE5ABC", true }, new[] { tick[1], tick[2], tick[3] });
            }
            finally
            {
                if (StreamHandler.WebInteractiveContext != null)
                    new FenbeNor.ClientPlug.ClientPlug().DisConnect(StreamHandler.WebInteractiveContext.Sender, false);
                StreamHandler.WebInteractiveContext = null;
                streamListener.Stop();
            }
        }

        /// <summary>
        /// The streaming server drops the connection; the handler connects again and asks again for what it had
        /// subscribed.
        /// </summary>
        [Fact]
        public void A_dropped_stream_connects_again_and_asks_again_for_its_subscriptions()
        {
            TcpListener streamListener = Listen();
            int port = ((IPEndPoint)streamListener.LocalEndpoint).Port;
            BlockingCollection<string> requests = new BlockingCollection<string>();
            new Thread(() =>
            {
                for (int connection = 0; connection < 2; connection++)
                    using (TcpClient client = streamListener.AcceptTcpClient())
                    {
                        Stream stream = client.GetStream();
                        ReadHeader(stream);
                        byte[] chunk = new byte[Convert.ToInt32(ReadLine(stream), 16)];
                        for (int read = 0; read < chunk.Length; )
                            read += stream.Read(chunk, read, chunk.Length - read);
                        ReadLine(stream);
                        requests.Add(Encoding.ASCII.GetString(chunk, 0, 8));
                        if (connection == 1)
                            stream.ReadByte();
                    }
            }) { IsBackground = true }.Start();

            try
            {
                Assert.True(StreamHandler.initstreamHandler("U1", "S1", new[] { "127.0.0.1", "1", "127.0.0.1", port.ToString(), "127.0.0.1", "0", "false", "false" }));
                StreamHandler.SendStreamRequest("ADD,NSE,1,5,1,ABC", (data, code, key, valid, type) => { }, "PRICQRYP");

                string request;
                Assert.True(requests.TryTake(out request, 10000));
                Assert.True(requests.TryTake(out request, 10000), "the subscription was not asked again after the drop");
                Assert.Equal("PRICQRYQ", request);
            }
            finally
            {
                if (StreamHandler.WebInteractiveContext != null)
                    new FenbeNor.ClientPlug.ClientPlug().DisConnect(StreamHandler.WebInteractiveContext.Sender, false);
                StreamHandler.WebInteractiveContext = null;
                streamListener.Stop();
            }
        }

        [Fact]
        public void Mtas_configuration_without_a_streaming_server_or_proxy_still_takes_the_main_server()
        {
            Cache.ServerConfigMaster.MTASServerDetails.Add("Main", new ServerConfig { ServerName = "Main", IPAddress = "10.1.2.3", Port = 9000, SSLEnabled = true });

            MTASConfiguration.UpdateConfig("U1", "S1");

            Assert.Equal(new object[] { IPAddress.Parse("10.1.2.3"), 9000, true, false },
                new object[] { MTASConfiguration.mhostip, MTASConfiguration.mhostport, MTASConfiguration.mSSLtype, MTASConfiguration.mproxytype });
            MTASHConfiguration.UpdateConfig("U1", "S1");
            Assert.Equal(new object[] { "10.1.2.3", 9000, true, false },
                new object[] { MTASHConfiguration.mhostip, MTASHConfiguration.mhostport, MTASHConfiguration.mSSLtype, MTASHConfiguration.mproxytype });

            // Ports above 32767 are valid TCP ports.
            Cache.ServerConfigMaster.MTASServerDetails["Main"].Port = 50000;
            Cache.ServerConfigMaster.MTASStreamServerDetails.Add("Stream", new ServerConfig { ServerName = "Stream", IPAddress = "10.1.2.4", Port = 50001 });
            MTASConfiguration.UpdateConfig("U1", "S1");
            MTASHConfiguration.UpdateConfig("U1", "S1");
            Assert.Equal(new[] { 50000, 50001, 50000 }, new[] { MTASConfiguration.mhostport, MTASConfiguration.mStreamingPort, MTASHConfiguration.mhostport });

            // A host name outside ".com" is looked up, not parsed as an address.
            Cache.ServerConfigMaster.MTASServerDetails["Main"].IPAddress = "localhost";
            MTASConfiguration.UpdateConfig("U1", "S1");
            Assert.True(IPAddress.IsLoopback(MTASConfiguration.mhostip));

            // The stream handler connects to the streaming server in a session that never had a proxy.
            TcpListener streamListener = Listen(), proxyListener = Listen();
            Cache.ServerConfigMaster.MTASStreamServerDetails["Stream"].IPAddress = "127.0.0.1";
            Cache.ServerConfigMaster.MTASStreamServerDetails["Stream"].Port = ((IPEndPoint)streamListener.LocalEndpoint).Port;
            MTASConfiguration.mProxyip = null;
            try
            {
                Assert.True(StreamHandler.initstreamHandler("U1", "S1"));

                // With a proxy enabled it asks the proxy to connect it to the streaming server.
                new FenbeNor.ClientPlug.ClientPlug().DisConnect(StreamHandler.WebInteractiveContext.Sender, false);
                StreamHandler.WebInteractiveContext = null;
                Cache.ServerConfigMaster.ProxyServerDetails.Add("Proxy", new ServerConfig { ServerName = "Proxy", IPAddress = "127.0.0.1", Port = ((IPEndPoint)proxyListener.LocalEndpoint).Port, IsEnabled = true });
                BlockingCollection<string> asked = new BlockingCollection<string>();
                new Thread(() =>
                {
                    try
                    {
                        using (TcpClient client = proxyListener.AcceptTcpClient())
                        {
                            Stream stream = client.GetStream();
                            asked.Add(ReadHeader(stream));
                            byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection established\r\n\r\n");
                            stream.Write(answer, 0, answer.Length);
                            stream.ReadByte();
                        }
                    }
                    catch (SocketException) { }
                }) { IsBackground = true }.Start();
                Assert.True(StreamHandler.initstreamHandler("U1", "S1"));
                string connect;
                Assert.True(asked.TryTake(out connect, 10000), "the stream did not go through the proxy");
                Assert.StartsWith("CONNECT 127.0.0.1:" + ((IPEndPoint)streamListener.LocalEndpoint).Port + " ", connect);
            }
            finally
            {
                if (StreamHandler.WebInteractiveContext != null)
                    new FenbeNor.ClientPlug.ClientPlug().DisConnect(StreamHandler.WebInteractiveContext.Sender, false);
                StreamHandler.WebInteractiveContext = null;
                streamListener.Stop();
                proxyListener.Stop();
            }
        }

        [Fact]
        public void Decompressed_text_keeps_its_accented_letters()
        {
            byte[] packed;
            new CompressionStramLib().CompressData(Encoding.UTF8.GetBytes("Soci\u00e9t\u00e9 G\u00e9n\u00e9rale"), out packed);
            string text;
            new CompressionStramLib().DecompressData(packed, out text);
            Assert.Equal("Soci\u00e9t\u00e9 G\u00e9n\u00e9rale", text);
        }
    }
}
