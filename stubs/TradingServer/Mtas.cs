// Stand-in for the analytics (MTAS) server, which can't be had here: the stand-in trading server's second
// listener, on a port of its own that the system information names (MTASHostAddress, MTASHostPort). It serves
// the terminal's MTAS client (012 RequestHandler and StreamHandler) for the charts, gainers and losers,
// shockers, buyers and sellers, most active, quotes, index data and strategy screens (016, 026):
// - a POST of a form, the query of one of 012/requesturl.xml's request types (reqType=...), is answered on the
//   same connection: with JSON as it is when the query asks sendResponseFormat=JSON; else with the 12-byte
//   middleware header, the 82-byte application header (a code other than 0 when there is no answer) and the
//   body, zlib-compressed when the query says isCompressed=Y, which 012's MTASBusiness or its strategy objects
//   read;
// - a chunked POST is the stream of the stream charts: each chunk a price query in StreamHandler's layout
//   (98-byte header) that adds or removes an instrument or index; every second the last trade of each one
//   added goes back as a chunk of the open response.
// The answers are computed from the server's prices and its History (Analytics.cs, Strategies.cs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;
using FenbeNor.DataLayer;

namespace FenbeNor.TradingServer
{
    /// <summary>
    /// The fields of a posted query, by name in any case; values URL-decoded and trimmed, "" when absent.
    /// </summary>
    sealed class Query
    {
        readonly Dictionary<string, string> m_Fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public Query(string Text)
        {
            foreach (string pair in Text.Split('&'))
            {
                int equals = pair.IndexOf('=');
                if (equals > 0)
                    m_Fields[pair.Substring(0, equals)] = pair.Substring(equals + 1);
            }
        }

        public string this[string Name]
        {
            get { string value = Raw(Name); return value == null ? "" : HttpUtility.UrlDecode(value).Trim(); }
        }

        /// <summary>
        /// The value as it came, e.g. legValues, whose JSON the terminal sends unencoded.
        /// </summary>
        public string Raw(string Name)
        {
            string value;
            return m_Fields.TryGetValue(Name, out value) ? value : null;
        }

        public double Double(string Name)
        {
            double value;
            return double.TryParse(this[Name], NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        public long Long(string Name)
        {
            return (long)Double(Name);
        }
    }

    /// <summary>
    /// A body as the terminal's MTAS client reads it: numbers big-endian, prices as integers of 1/10000,
    /// strings of a fixed size padded with NUL.
    /// </summary>
    sealed class Wire
    {
        readonly List<byte> m_Bytes = new List<byte>();

        public Wire Text(string Value, int Size)
        {
            byte[] text = Encoding.ASCII.GetBytes(Value ?? "");
            for (int i = 0; i < Size; i++)
                m_Bytes.Add(i < text.Length ? text[i] : (byte)0);
            return this;
        }

        public Wire Short(short Value)
        {
            m_Bytes.AddRange(BitConverter.GetBytes(IPAddress.HostToNetworkOrder(Value)));
            return this;
        }

        public Wire Int(int Value)
        {
            m_Bytes.AddRange(BitConverter.GetBytes(IPAddress.HostToNetworkOrder(Value)));
            return this;
        }

        public Wire Long(long Value)
        {
            m_Bytes.AddRange(BitConverter.GetBytes(IPAddress.HostToNetworkOrder(Value)));
            return this;
        }

        /// <summary>
        /// A price as a 4-byte integer of 1/10000.
        /// </summary>
        public Wire Price(double Value)
        {
            return Int((int)Math.Round(Value * 10000));
        }

        /// <summary>
        /// An amount as an 8-byte integer of 1/10000.
        /// </summary>
        public Wire Money(double Value)
        {
            return Long((long)Math.Round(Value * 10000));
        }

        public Wire Bytes(byte[] Value)
        {
            m_Bytes.AddRange(Value);
            return this;
        }

        public byte[] ToArray()
        {
            return m_Bytes.ToArray();
        }
    }

    sealed class Mtas
    {
        /// <summary>
        /// The codes of the application header: no data for the request, a request type it doesn't know.
        /// </summary>
        public const int NoData = 1001, UnknownRequest = 1002;

        /// <summary>
        /// A stream connection and the instruments added on it: exchange, product and symbol as it asked.
        /// </summary>
        sealed class Subscriber
        {
            public Stream Stream;
            public string Session = "", User = "";
            public readonly List<string[]> Added = new List<string[]>();
        }

        readonly Server m_Server;
        readonly Analytics m_Analytics;
        readonly Strategies m_Strategies;
        readonly List<Subscriber> m_Subscribers = new List<Subscriber>();

        public Mtas(Server Server, string Folder)
        {
            m_Server = Server;
            m_Analytics = new Analytics(Server.Market, Server.History, Path.Combine(Folder, "CFG", "DataSource", "ProductMapMtas.xml"));
            m_Strategies = new Strategies(Server.Market, Path.Combine(Folder, "CFG", "Strategies", "Strategies_Details.xml"));
        }

        public int StrategyCount
        {
            get { return m_Strategies.Count; }
        }

        public void Start(string Host, int Port)
        {
            TcpListener listener = new TcpListener(IPAddress.Parse(Host), Port);
            listener.Start();
            Thread accept = new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    Thread reader = new Thread(() => Serve(client));
                    reader.IsBackground = true;
                    reader.Start();
                }
            });
            accept.IsBackground = true;
            accept.Start();
        }

        void Serve(TcpClient Client)
        {
            Subscriber subscriber = null;
            try
            {
                Stream stream = Client.GetStream();
                Dictionary<string, string> header;
                string value;
                while ((header = ReadHeader(stream)) != null)
                {
                    if (header.TryGetValue("transfer-encoding", out value) && value.ToLowerInvariant().Contains("chunked"))
                    {
                        subscriber = new Subscriber { Stream = stream };
                        ReadStream(subscriber);
                        break;
                    }
                    if (!header.TryGetValue("content-length", out value))
                        break;
                    string type;
                    byte[] reply = Answer(Encoding.UTF8.GetString(ReadExact(stream, int.Parse(value))), out type);
                    byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: " + type + "\r\nContent-Length: " + reply.Length + "\r\n\r\n");
                    stream.Write(head, 0, head.Length);
                    stream.Write(reply, 0, reply.Length);
                    stream.Flush();
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            catch (Exception ex)
            {
                Console.WriteLine("MTAS connection error: " + ex);
            }
            if (subscriber != null)
                lock (m_Subscribers)
                    m_Subscribers.Remove(subscriber);
            Client.Close();
        }

        // ------------------------------------------------------------------ requests

        /// <summary>
        /// The reply to a posted query, and its content type.
        /// </summary>
        byte[] Answer(string Body, out string ContentType)
        {
            Query query = new Query(Body);
            string type = query["reqType"].ToUpperInvariant();
            string json = null, message = type;
            byte[] data = null;
            int code = 0;
            lock (m_Server.Sync)
            {
                switch (type)
                {
                    case "OHLCHIST":
                    case "OHLCIDXH":
                        data = m_Analytics.Bars(query, out code);
                        break;
                    case "RATE":
                        data = m_Analytics.Rates(query, out code);
                        break;
                    case "STRFINDQ":
                        message = "STRFNDGT";
                        data = m_Strategies.Finder(query, out code);
                        break;
                    case "PAYOFF":
                        message = "PAYOFFGT";
                        data = m_Strategies.Payoff(query, out code);
                        break;
                    case "PAYOFFCQ":
                        message = "PAYOCHPT";
                        data = m_Strategies.PayoffChange(query, out code);
                        break;
                    case "TOPN":
                        json = m_Analytics.TopN(query);
                        break;
                    case "MKTSUMM":
                        json = m_Analytics.MarketSummary(query);
                        break;
                    case "SHOCK":
                        json = m_Analytics.Shockers(query);
                        break;
                    case "BUYSELL":
                        json = m_Analytics.BuyersSellers(query);
                        break;
                    case "QUOTE":
                        json = m_Analytics.Quote(query);
                        break;
                    case "QUOTEHIS":
                        json = m_Analytics.QuoteHistory(query);
                        break;
                    case "CAVIEW":
                        json = m_Analytics.CorporateActions(query);
                        break;
                    case "INDEX":
                        json = m_Analytics.IndexValues(query);
                        break;
                    default:
                        code = UnknownRequest;
                        break;
                }
            }
            if (query["sendResponseFormat"].Equals("JSON", StringComparison.OrdinalIgnoreCase))
            {
                Console.WriteLine("MTAS " + type + " " + query["exchange"] + " " + query["symbol"] + (json == null ? " : unknown request" : ""));
                ContentType = "application/json";
                return Encoding.UTF8.GetBytes(json ?? Analytics.Error(UnknownRequest, "Unknown request " + type));
            }
            Console.WriteLine("MTAS " + type + " " + query["exchange"] + " " + query["symbol"] + (code == 0 ? "" : " : code " + code));
            ContentType = "application/octet-stream";
            return Frame(query, message, code, code == 0 ? data : new byte[0]);
        }

        /// <summary>
        /// The middleware header (version, type 7, length, no notification, filler Y when the body is
        /// compressed), the application header (the message type, its length, the session and user of the
        /// query, the code, the date and time) and the body.
        /// </summary>
        static byte[] Frame(Query Query, string MsgType, int Code, byte[] Body)
        {
            bool compress = Body.Length > 0 && Query["isCompressed"].Equals("Y", StringComparison.OrdinalIgnoreCase);
            if (compress)
                new CompressionStramLib().CompressData(Body, out Body);
            DateTime now = DateTime.Now;
            Wire app = new Wire().Text(MsgType, 8).Int(82 + Body.Length).Int(32767).Text("1.0", 4).Text(Query["sessioncontext"], 18).Text("001", 6)
                .Text(Query["sendersubid"], 12).Text(Query["onbehalfid"], 12).Text(" ", 1).Text(" ", 1).Int(Code)
                .Int(int.Parse(now.ToString("yyyyMMdd"))).Int(int.Parse(now.ToString("HHmmss")));
            return new Wire().Text("1.0", 4).Text("7", 2).Int(82 + Body.Length).Text("N", 1).Text(compress ? "Y" : "N", 1).Bytes(app.ToArray()).Bytes(Body).ToArray();
        }

        // ------------------------------------------------------------------ stream

        /// <summary>
        /// Opens the chunked response, then reads each chunk: the 98-byte header (its session context at 20 and
        /// user at 44), CIF code (3), request type ('7' add, '8' remove), product count, product (2) and
        /// exchange (4) of each, symbol count, the symbols (12 each).
        /// </summary>
        void ReadStream(Subscriber Subscriber)
        {
            byte[] open = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: application/octet-stream\r\nTransfer-Encoding: chunked\r\n\r\n");
            lock (Subscriber)
                Subscriber.Stream.Write(open, 0, open.Length);
            lock (m_Subscribers)
                m_Subscribers.Add(Subscriber);
            string size;
            while ((size = ReadLine(Subscriber.Stream)) != null)
            {
                if (size.Trim().Length == 0)
                    continue;
                int length = Convert.ToInt32(size.Split(';')[0].Trim(), 16);
                if (length == 0)
                    break;
                byte[] chunk = ReadExact(Subscriber.Stream, length);
                ReadLine(Subscriber.Stream);
                if (chunk.Length < 98 + 6)
                    continue;
                Subscriber.Session = Ascii(chunk, 20, 18);
                Subscriber.User = Ascii(chunk, 44, 20);
                int at = 98;
                bool add = chunk[at + 3] == '7';
                int products = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(chunk, at + 4));
                List<string[]> markets = new List<string[]>();
                at += 6;
                for (int i = 0; i < products && at + 6 <= chunk.Length; i++, at += 6)
                    markets.Add(new[] { Ascii(chunk, at + 2, 4), Ascii(chunk, at, 2) });
                int symbols = at + 2 <= chunk.Length ? IPAddress.NetworkToHostOrder(BitConverter.ToInt16(chunk, at)) : 0;
                at += 2;
                lock (Subscriber)
                {
                    for (int i = 0; i < symbols && at + 12 <= chunk.Length; i++, at += 12)
                    {
                        foreach (string[] market in markets)
                        {
                            string[] key = { market[0], market[1], Ascii(chunk, at, 12) };
                            Subscriber.Added.RemoveAll(k => k.SequenceEqual(key));
                            if (add)
                                Subscriber.Added.Add(key);
                            Console.WriteLine("MTAS stream " + (add ? "add " : "remove ") + string.Join(" ", key));
                        }
                    }
                }
            }
        }

        static string Ascii(byte[] Data, int Offset, int Size)
        {
            return Encoding.ASCII.GetString(Data, Offset, Size).Split('\0')[0].Trim();
        }

        /// <summary>
        /// Every second after the walk: to each stream, for each instrument or index it added, its last trade as
        /// a price reply (PRICQRYP, the 98-byte header of StreamHandler) of one record whose only entry is the
        /// trade ('2'), keyed by the exchange, product and symbol that were added.
        /// </summary>
        public void Tick()
        {
            List<KeyValuePair<Subscriber, byte[]>> sends = new List<KeyValuePair<Subscriber, byte[]>>();
            lock (m_Subscribers)
            {
                lock (m_Server.Sync)
                {
                    DateTime now = DateTime.Now;
                    int date = int.Parse(now.ToString("yyyyMMdd")), time = int.Parse(now.ToString("HHmmss"));
                    foreach (Subscriber subscriber in m_Subscribers)
                    {
                        lock (subscriber)
                        {
                            foreach (string[] key in subscriber.Added)
                            {
                                Series series = m_Analytics.Find(key[0], key[1], key[2], false);
                                if (series == null)
                                    continue;
                                Bar day = series.Days.Last();
                                double last = series.Last, previous = series.PreviousClose;
                                long quantity = series.IsIndex ? series.Members.Sum(m => m.LastQty) : series.Item.LastQty;
                                int traded = series.IsIndex ? time : (int)series.Item.LastTradeTime;
                                byte[] body = new Wire().Short(1).Text("Y", 1).Text(key[2], 12).Int(day.Trades).Int(time).Int(date).Int(traded).Text(key[0], 4).Text(key[1], 2)
                                    .Short(1).Text("2", 1).Int((int)quantity).Price(last).Int(traded).Price(last - previous)
                                    .Int(previous == 0 ? 0 : (int)Math.Round((last - previous) * 10000 / previous)).ToArray();
                                byte[] message = new Wire().Text("PRICQRYP", 8).Int(98 + body.Length).Int(1024).Text("1.0", 4).Text(subscriber.Session, 18).Text("001", 6)
                                    .Text(subscriber.User, 20).Text(subscriber.User, 20).Text(" ", 1).Text(" ", 1).Int(0).Int(date).Int(time).Bytes(body).ToArray();
                                sends.Add(new KeyValuePair<Subscriber, byte[]>(subscriber, message));
                            }
                        }
                    }
                }
            }
            foreach (KeyValuePair<Subscriber, byte[]> send in sends)
            {
                try
                {
                    lock (send.Key)
                    {
                        byte[] size = Encoding.ASCII.GetBytes(send.Value.Length.ToString("X") + "\r\n");
                        send.Key.Stream.Write(size, 0, size.Length);
                        send.Key.Stream.Write(send.Value, 0, send.Value.Length);
                        send.Key.Stream.Write(new byte[] { 13, 10 }, 0, 2);
                        send.Key.Stream.Flush();
                    }
                }
                catch (Exception)
                {
                    lock (m_Subscribers)
                        m_Subscribers.Remove(send.Key);
                }
            }
        }

        // ------------------------------------------------------------------ HTTP

        /// <summary>
        /// A header block: the request line under "" and each field under its lower-case name; null at the end.
        /// </summary>
        static Dictionary<string, string> ReadHeader(Stream Stream)
        {
            string line;
            do
            {
                line = ReadLine(Stream);
                if (line == null)
                    return null;
            }
            while (line.Length == 0);
            Dictionary<string, string> fields = new Dictionary<string, string>();
            fields[string.Empty] = line;
            while (!string.IsNullOrEmpty(line = ReadLine(Stream)))
            {
                int colon = line.IndexOf(':');
                if (colon > 0)
                    fields[line.Substring(0, colon).Trim().ToLowerInvariant()] = line.Substring(colon + 1).Trim();
            }
            return fields;
        }

        static string ReadLine(Stream Stream)
        {
            StringBuilder line = new StringBuilder();
            int value;
            while ((value = Stream.ReadByte()) != -1)
            {
                if (value == '\n')
                    return line.ToString().TrimEnd('\r');
                line.Append((char)value);
            }
            return line.Length == 0 ? null : line.ToString();
        }

        static byte[] ReadExact(Stream Stream, int Count)
        {
            byte[] data = new byte[Count];
            for (int offset = 0; offset < Count; )
            {
                int read = Stream.Read(data, offset, Count - offset);
                if (read <= 0)
                    throw new EndOfStreamException();
                offset += read;
            }
            return data;
        }
    }
}
