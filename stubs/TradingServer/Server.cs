// What the stand-in trading server answers: every message a connection reads comes here, is read with its
// topic's template into the ObjectFactory object that carries it, and is answered from the server's state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FenbeNor.MessageFormatter;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.ObjectFactory.InvestmentMaster;
using FenbeNor.ObjectFactory.InvestorInfo;
using FenbeNor.ObjectFactory.Investments.Transactional;
using TranscationsQueryRequest = FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest;

namespace FenbeNor.TradingServer
{
    /// <summary>
    /// A logged-on user of a connection, and the session context that its requests carry.
    /// </summary>
    sealed class Session
    {
        public User User;
        public string Context;
        /// <summary>
        /// Set while the second step of the logon (the user's OtpStatus) is outstanding, and the one-time
        /// password last sent for it.
        /// </summary>
        public bool Pending;
        public string Otp;
    }

    sealed class Server
    {
        // ResponseCode of a wrong user or password (the reply carries the logons left), and of a request that
        // needs a logon when there is none.
        const int InvalidLogon = 1503, NotLoggedOn = 1006;
        // ResponseCode of a request that found nothing to act on.
        const int NoRecords = 1002;

        public readonly Users Users;
        public readonly Market Market;
        public readonly Files Files;
        public readonly History History;
        public readonly Accounts Accounts;
        readonly Codec m_Codec;
        readonly OrderBook m_Book;
        readonly Investments m_Investments;
        readonly Routing m_Routing;
        readonly Tape m_Tape = new Tape();
        readonly News m_News;
        readonly string m_Host;
        readonly int m_Port;
        readonly string m_MtasHost;
        readonly int m_MtasPort;
        readonly object m_Sync = new object();
        readonly List<Connection> m_Connections = new List<Connection>();
        readonly Dictionary<string, List<KeyValuePair<string, Change>>> m_Notes = new Dictionary<string, List<KeyValuePair<string, Change>>>();
        // The orders placed as strategy orders (SOORARQ), which the strategy order book (SOBQRYRQ) lists.
        readonly HashSet<string> m_StrategyOrders = new HashSet<string>();
        // The orders placed as spread orders (xxSPADRQ), which the spread order history (SPORQYRQ) lists.
        readonly HashSet<string> m_SpreadOrders = new HashSet<string>();
        // The orders of the market makers' quotes (QTEORDRQ), which their books (MMORQRYQ, MMTRQRYQ) list.
        readonly HashSet<string> m_Quotes = new HashSet<string>();
        // The last trade (its time) of each instrument that each connection's price replies carried.
        readonly Dictionary<Connection, Dictionary<Instrument, long>> m_TradesSent = new Dictionary<Connection, Dictionary<Instrument, long>>();
        // The terminal's markets (CFG/DataSource/ProductMap.xml): the bit of a user's ProductMap that enables each,
        // its exchange, product and board; and their phase by the server's clock.
        readonly List<string[]> m_ProductMap = new List<string[]>();
        FenbeNor.ObjectFactory.MarketPhase m_Phase = Phase(DateTime.Now);
        DateTime m_LastKey = DateTime.MinValue;
        int m_Sessions;

        public Server(string Folder, string Host, int Port, string MtasHost, int MtasPort, int Seed)
        {
            m_Host = Host;
            m_Port = Port;
            m_MtasHost = MtasHost;
            m_MtasPort = MtasPort;
            m_Codec = new Codec(Path.Combine(Folder, "CFG", "DataSource", "AppInterface.xml"));
            Users = new Users(Path.Combine(Folder, "TradingServerUsers.txt"));
            string http = Path.Combine(Folder, "TradingServerHttp");
            Market = new Market(Path.Combine(http, Files.MasterFolder), Seed);
            Files = new Files(http, Users);
            m_Book = new OrderBook(Market, m_Codec.Fields("ORDERINFO"));
            m_Investments = new Investments(Path.Combine(http, Files.MasterFolder), Users);
            m_Routing = new Routing(m_Book);
            History = new History(Market, Seed);
            Accounts = new Accounts(Path.Combine(Folder, "TradingServerAccounts.txt"), Users, Market, m_Book);
            Market.Step(Time());
            m_Tape.Record(Market, Date());
            History.Record(DateTime.Now);
            m_News = new News(Market, DateTime.Now);
            string products = Path.Combine(Folder, "CFG", "DataSource", "ProductMap.xml");
            if (File.Exists(products))
                foreach (System.Xml.Linq.XElement map in System.Xml.Linq.XDocument.Load(products).Descendants("ProductMap"))
                    m_ProductMap.Add(new[] { "BitPosition", "Exchange", "Product", "Board" }.Select(n => ((string)map.Element(n) ?? "").Trim()).ToArray());
        }

        /// <summary>
        /// The lock of the server's state, which the MTAS listener reads under too.
        /// </summary>
        public object Sync
        {
            get { return m_Sync; }
        }

        static long Date()
        {
            return long.Parse(DateTime.Now.ToString("yyyyMMdd"));
        }

        static long Time()
        {
            return long.Parse(DateTime.Now.ToString("HHmmss"));
        }

        /// <summary>
        /// Every second: the prices move and go into the history, the orders they reach fill.
        /// </summary>
        public void Tick()
        {
            lock (m_Sync)
            {
                Market.Step(Time());
                m_Tape.Record(Market, Date());
                History.Record(DateTime.Now);
                m_News.Record(Market, DateTime.Now);
                Notify(m_Book.Fill(Date(), Time()));
                if (Phase(DateTime.Now) != m_Phase)
                {
                    m_Phase = Phase(DateTime.Now);
                    foreach (Connection connection in m_Connections.Where(c => c.Session != null && !c.Session.Pending))
                        Send(connection, "NMKTSTS", 0, MarketStatus(connection.Session.User));
                }
            }
        }

        public void Closed(Connection Connection)
        {
            lock (m_Sync)
            {
                m_Connections.Remove(Connection);
                m_TradesSent.Remove(Connection);
            }
        }

        public void Handle(Connection Connection, byte[] Message)
        {
            lock (m_Sync)
            {
                if (!m_Connections.Contains(Connection))
                    m_Connections.Add(Connection);
                DataPacker body;
                AppHeader header = m_Codec.ReadHeader(Message, out body);
                if (header == null || string.IsNullOrEmpty(header.AppMsgType))
                    return;
                string topic = header.AppMsgType.Trim();
                try
                {
                    Dispatch(Connection, topic, body);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(topic + " failed: " + ex);
                }
            }
        }

        void Dispatch(Connection Connection, string Topic, DataPacker Body)
        {
            Session session = Connection.Session;
            if (Topic == "LOGONQ")
            {
                Logon(Connection, Read<UserContext>(Body, Topic));
                return;
            }
            if (Topic == "PRICQRYQ")
            {
                Prices(Connection, Read<MarketInfoRequest>(Body, Topic));
                return;
            }
            if (Topic == "IDXNEWSQ")
            {
                // The index and market board statistics and the market's new messages, logged on or not.
                Send(Connection, "IDXNEWSP", 0, Statistics.IndexNews(Market, History, Date(), Time(), m_News.After(Read<IndexInfoRequest>(Body, Topic), Date())));
                return;
            }
            if (session == null)
            {
                Send(Connection, ReplyTopic(Topic), NotLoggedOn, new Reply());
                return;
            }
            User user = session.User;
            if (session.Pending && Topic != "OTPGENQ" && Topic != "OTPASSRQ" && Topic != "2LVLOTPQ" && Topic != "LOGOFFQ")
            {
                Send(Connection, ReplyTopic(Topic), NotLoggedOn, new Reply());
                return;
            }
            switch (Topic)
            {
                case "LOGOFFQ":
                    Console.WriteLine("Log off: " + user.Id);
                    Send(Connection, "LOGOFFP", 0, new Reply().Add(UserInfo(user)));
                    Connection.Session = null;
                    return;
                case "CHGPWDQ":
                    ChangePassword(Connection, Read<UserContext>(Body, Topic));
                    return;
                case "OTPGENQ":
                case "OTPASSRQ":
                case "2LVLOTPQ":
                    SecondStep(Connection, Topic, Read<UserContext>(Body, Topic));
                    return;
                case "2LVLOTPC":
                    SecondPassword(Connection, Read<SLPContext>(Body, Topic));
                    return;
                case "INVMAPRQ":
                    string mapped = (Read<FenbeNor.ObjectFactory.Accounting.AccoutingQueryRequest>(Body, Topic).ClientID ?? "").Trim();
                    Send(Connection, "INVMAPRP", 0, List(Users.Investors.Where(i => (mapped.Length == 0 || string.Equals(i.Id, mapped, StringComparison.OrdinalIgnoreCase)) && (!user.IsInvestor || i == user)).Select(i => Mapping(i, user))));
                    return;
                case "SYSINFOQ":
                case "SYSPRMRQ":
                    Send(Connection, ReplyTopic(Topic), 0, SystemInfo(user));
                    Send(Connection, "NMKTSTS", 0, MarketStatus(user));
                    return;
                case "SUBSCRIB":
                    Send(Connection, "SUBSCRIB", 0, new Reply());
                    return;
                case "NOTIFRCQ":
                    NotificationHeader since = Read<NotificationHeader>(Body, Topic);
                    Send(Connection, "NOTIFRCP", 0, Notifications(Notes(user).Where(n => string.CompareOrdinal(n.Key, since.EndConfKey ?? "") > 0).ToList()));
                    return;
                case "ORBDLDRQ":
                case "ORBQRYRQ":
                case "DORBQYRQ":
                    TranscationsQueryRequest orders = Read<TranscationsQueryRequest>(Body, Topic);
                    Send(Connection, ReplyTopic(Topic), 0, List(m_Book.Orders.Where(o => OrderBook.Sees(user, o) && Selected(orders, o) && (Topic == "ORBDLDRQ" || OfProduct(o.UniqueSymbol, orders.Product))).Select(m_Book.Snapshot)));
                    return;
                case "SPORQYRQ":
                    TranscationsQueryRequest spreadOrders = Read<TranscationsQueryRequest>(Body, Topic);
                    Send(Connection, "SPORQYRP", 0, List(m_Book.Orders.Where(o => m_SpreadOrders.Contains(o.OrderID) && OrderBook.Sees(user, o) && Selected(spreadOrders, o)).Select(m_Book.Snapshot)));
                    return;
                case "SOBQRYRQ":
                    TranscationsQueryRequest strategyOrders = Read<TranscationsQueryRequest>(Body, Topic);
                    Send(Connection, "SOBQRYRP", 0, List(m_Book.Orders.Where(o => m_StrategyOrders.Contains(o.OrderID) && OrderBook.Sees(user, o) && Selected(strategyOrders, o)).Select(StrategyLeg)));
                    return;
                case "ORDHISRQ":
                    TranscationsQueryRequest order = Read<TranscationsQueryRequest>(Body, Topic);
                    Send(Connection, "ORDHISRP", 0, List(m_Book.Find(user, order.OrderID) == null ? new Orders[0] : m_Book.History(order.OrderID).ToArray()));
                    return;
                case "TRDDLDRQ":
                case "TRDQRYRQ":
                case "MMTRQRYQ":
                    TranscationsQueryRequest trades = Read<TranscationsQueryRequest>(Body, Topic);
                    Send(Connection, ReplyTopic(Topic), 0, List(m_Book.Trades.Where(t => OrderBook.Sees(user, t) && Selected(trades, t) && (Topic == "TRDDLDRQ" || OfProduct(t.UniqueSymbol, trades.Product)) && (Topic != "MMTRQRYQ" || m_Quotes.Contains(t.OrderID)))));
                    return;
                case "EQPOSIRQ":
                    FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest positionQuery = Read<FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest>(Body, Topic);
                    string positions = positionQuery.Product;
                    // A dealer's positions are those of the investor he asked for.
                    User positionHolder = user.IsInvestor ? user : Users.Find(positionQuery.ClientID) ?? user;
                    Send(Connection, "EQPOSIRP", 0, List(m_Book.Positions(positionHolder).Where(p => OfProduct(p.UniqueSymbol, positions))));
                    return;
                case "MRGNDQ":
                    string margins = Read<TranscationsQueryRequest>(Body, Topic).Product;
                    // Options' margins (product 13) come in the reply's derivative list, the others' in its equity list.
                    Reply marginReply = new Reply();
                    marginReply.List(marginReply.Response, "Transactional.EquityMarginInfo", m_Book.Margins(user).Where(m => OfProduct(m.UniqueSymbol, margins) && Market.Find(m.UniqueSymbol)?.Option == null).ToList());
                    marginReply.List(marginReply.Response, "Transactional.DerivativeMarginDetailInfo", string.IsNullOrWhiteSpace(margins) || margins.Trim() == "13" ? m_Book.DerivativeMargins(user) : new List<DerivativeMarginDetailInfo>());
                    Send(Connection, "MRGNDP", 0, marginReply);
                    return;
                case "MRNGRPQ":
                    // One margin group, the first, for every user (the statements query group 1), covering every
                    // product of the market (a basket's margin check looks its group up by product).
                    MarginGroup group = new MarginGroup { MarginGroupNo = 1, MarginGroupName = "DEFAULT" };
                    Reply groups = new Reply().Add(group);
                    groups.List(group, "NoofProducts", Market.Instruments.Select(i => i.Exchange + "|" + i.Product).Distinct()
                        .Select(p => new MarginGroupDetailInfo { ExDestination = p.Split('|')[0], Product = p.Split('|')[1] }).ToList());
                    Send(Connection, "MRNGPRP", 0, groups);
                    return;
                case "TRDLIMRQ":
                    string limits = Read<TraderLimit>(Body, Topic).Product;
                    Send(Connection, "TRDLIMRP", 0, List(m_Book.Limits(user, Date(), Time()).Where(l => string.IsNullOrWhiteSpace(limits) || l.Product == limits.Trim())));
                    return;
                case "ACCVIEWQ":
                    Send(Connection, "ACCVIEWP", 0, AccountView(user, Read<FenbeNor.ObjectFactory.Accounting.AccoutingQueryRequest>(Body, Topic)));
                    return;
                case "DSTKSTRQ":
                    Send(Connection, "DSTKSTRP", 0, Accounts.Holders(user, Read<FenbeNor.ObjectFactory.Accounting.AccoutingQueryRequest>(Body, Topic).UniqueSymbolAPI));
                    return;
                case "CASHQRYQ":
                case "STOCQRYQ":
                    FenbeNor.ObjectFactory.Accounting.AccoutingQueryRequest query = Read<FenbeNor.ObjectFactory.Accounting.AccoutingQueryRequest>(Body, Topic);
                    User holder;
                    Account account = Accounts.Find(user, query.ClientID, out holder);
                    Reply balances = account == null ? new Reply() : Topic == "CASHQRYQ" ? new Reply().Add(Accounts.Cash(holder, account, Date())) : List(Accounts.TransferList(holder, account));
                    Send(Connection, ReplyTopic(Topic), account == null ? Accounts.UnknownAccount : 0, balances);
                    return;
                case "CASHTRQ":
                case "STOCKTRQ":
                    FenbeNor.ObjectFactory.Transfers.Transfers transfer = Read<FenbeNor.ObjectFactory.Transfers.Transfers>(Body, Topic);
                    int refused;
                    FenbeNor.ObjectFactory.Transfers.Transfers done = Topic == "CASHTRQ" ? Accounts.Withdraw(user, transfer, out refused) : Accounts.Transfer(user, transfer, out refused);
                    Console.WriteLine(Topic + " " + user.Id + " " + transfer.ClientID + " " + (Topic == "CASHTRQ" ? transfer.TransactionType + " " + transfer.Amount : transfer.TransactionType + " " + transfer.Quantity + " " + transfer.TradingCode) + (refused == 0 ? " " + done.TxnReferenceNo : " refused " + refused));
                    Send(Connection, ReplyTopic(Topic), refused, new Reply().Add(done));
                    return;
                case "STKTRDRQ":
                    TimeinSales sales = Read<TimeinSales>(Body, Topic);
                    Send(Connection, "STKTRDRP", 0, List(m_Tape.Trades(Market.Find(sales.ExDestination, sales.Product, sales.Symbol), sales)));
                    return;
                case "INSINFOQ":
                    FenbeNor.ObjectFactory.StockMasters.StockInfoRequest asked = Read<FenbeNor.ObjectFactory.StockMasters.StockInfoRequest>(Body, Topic);
                    Instrument instrument = Market.Find(asked.ExDestination, asked.ProductType, asked.UniqueSymbolAPI);
                    Send(Connection, "INSINFOP", 0, instrument == null ? new Reply() : new Reply().Add(Tape.Details(instrument, History.Of(instrument), user, Date())));
                    return;
                case "TOPTENRQ":
                    Send(Connection, "TOPTENRP", 0, TopTen(Read<MostActiveRequest>(Body, Topic)));
                    return;
                case "CMPYLDRQ":
                    ComputeYield yieldAsked = Read<ComputeYield>(Body, Topic);
                    ComputeYield computed = Yield.Compute(Market.Find(yieldAsked.Symbol), yieldAsked, DateTime.Today);
                    Send(Connection, "CMPYLDRP", computed == null ? OrderBook.UnknownInstrument : 0, computed == null ? new Reply() : new Reply().Add(computed));
                    return;
                case "GMSGDLRQ":
                    Send(Connection, "GMSGDLRP", 0, List(m_News.Of(Read<NewsInfo>(Body, Topic))));
                    return;
                case "RECREQ":
                    // An other board's ticks, as the message after the last one the terminal has.
                    OtherMarketOrder board = Read<OtherMarketOrder>(Body, Topic);
                    Reply ticks = new Reply();
                    Send(Connection, "ODDTCKM", 0, ticks.Add(Market.BoardTicks(board.SubjectId, board.StartSequnceNUM + 1, ticks)));
                    return;
                case "CFTPRICQ":
                    Send(Connection, "CFTPRICP", 0, Statistics.CircuitFilters(Market, Read<CircutFilterTrackerInfo>(Body, Topic)));
                    return;
                case "IPOORDQ":
                case "MFCKREQ":
                    Invest(Connection, Topic, Body);
                    return;
                case "IPOQRYRQ":
                    InvOrders invQuery = Read<InvOrders>(Body, Topic);
                    m_Investments.Due(DateTime.Today);
                    Reply records = new Reply();
                    records.Response.ResponseType = invQuery.QueryType;
                    OrdersDetailInfo block = new OrdersDetailInfo { CIFFCode = invQuery.CIFFCode, EndOfBlock = "Y" };
                    var found = m_Investments.Query(user, invQuery, Date());
                    records.List(block, "NoOfRecords", found);
                    Console.WriteLine("IPOQRYRQ " + user.Id + " " + invQuery.QueryType + " " + invQuery.CIFFCode + ": " + found.Count + " records");
                    Send(Connection, "IPOQRYRP", 0, records.Add(block));
                    return;
                case "DTLQRYRQ":
                    Reply details = new Reply();
                    InvestorDetailInfo investorDetails = m_Investments.Details(user, Read<InvestorDetailRequest>(Body, Topic).ClientID, details);
                    Send(Connection, "DTLQRYRP", 0, investorDetails == null ? details : details.Add(investorDetails));
                    return;
                case "TRDCANRQ":
                    int cancelled;
                    List<Orders> cancellations = m_Book.RequestTradeCancellation(user, m_Codec.ReadEntries<FenbeNor.ObjectFactory.Transactional.TradesCancellationTradeItem>(Body, Topic), out cancelled);
                    Console.WriteLine("TRDCANRQ " + user.Id + " " + (cancelled == 0 ? string.Join(", ", cancellations.Select(t => t.TradeID + " " + t.TrdCanReqState)) : "refused " + cancelled));
                    Send(Connection, "TRDCANRP", cancelled, List(cancellations));
                    return;
                case "CTODACRQ":
                    Orders toConvert = Read<Orders>(Body, Topic);
                    int converted;
                    Orders conversion = m_Book.Convert(user, toConvert, Market.Find(toConvert.ExDestination, toConvert.Product, toConvert.Symbol), Date(), out converted);
                    Console.WriteLine("CTODACRQ " + user.Id + " " + conversion.ClientID + " " + conversion.Side + " " + conversion.ConvertedOrderQty + " " + conversion.Symbol + (converted == 0 ? " converted" : " refused " + converted));
                    Send(Connection, "CTODACRP", converted, new Reply().Add(conversion));
                    return;
                case "CTODQRYQ":
                    TranscationsQueryRequest carried = Read<TranscationsQueryRequest>(Body, Topic);
                    Send(Connection, "CTODQRYP", 0, List(m_Book.Conversions.Where(c => OrderBook.Sees(user, c) && Selected(carried, c)
                        && (carried.StartDate <= 0 || c.TransactionDate >= carried.StartDate) && (carried.EndDate <= 0 || c.TransactionDate <= carried.EndDate))));
                    return;
                case "QTEORDRQ":
                    Quote(Connection, Read<Orders>(Body, Topic));
                    return;
                case "MMORQRYQ":
                    TranscationsQueryRequest quotes = Read<TranscationsQueryRequest>(Body, Topic);
                    Send(Connection, "MMORQRYP", 0, List(m_Book.Orders.Where(o => m_Quotes.Contains(o.OrderID) && OrderBook.Sees(user, o) && Selected(quotes, o)).Select(m_Book.Snapshot)));
                    return;
                case "SORORDRQ":
                    Orders toRoute = Read<Orders>(Body, Topic);
                    int routedCode;
                    List<Change> routedChanges;
                    FenbeNor.ObjectFactory.Transactional.SorOrders routed = m_Routing.Route(user, toRoute, Market.Find(toRoute.UniqueSymbol) ?? Market.Find(toRoute.Symbol), Date(), Time(), out routedCode, out routedChanges);
                    Console.WriteLine("SORORDRQ " + user.Id + " " + routed.Side + " " + routed.OrderQty + " " + toRoute.Symbol + " protection " + toRoute.ProtectionPrice + (routedCode == 0 ? " " + routed.ParentOrderID + " " + routed.OrderStatus : " refused " + routedCode));
                    Send(Connection, "SORORDRP", routedCode, new Reply().Add(routed));
                    Notify(routedChanges);
                    return;
                case "SORORDCQ":
                    int cancelledCode;
                    List<Change> cancelledChanges;
                    FenbeNor.ObjectFactory.Transactional.SorOrders routeCancelled = m_Routing.Cancel(user, Read<FenbeNor.ObjectFactory.Transactional.SorOrders>(Body, Topic), Date(), Time(), out cancelledCode, out cancelledChanges);
                    Console.WriteLine("SORORDCQ " + user.Id + " " + routeCancelled.ParentOrderID + (cancelledCode == 0 ? " " + routeCancelled.OrderStatus : " refused " + cancelledCode));
                    Send(Connection, "SORORDCP", cancelledCode, new Reply().Add(routeCancelled));
                    Notify(cancelledChanges);
                    return;
                case "ALGOPORQ":
                    Reply parents = new Reply();
                    foreach (FenbeNor.ObjectFactory.Transactional.SorOrders parent in m_Routing.Parents(user, parents).ToList())
                        parents.Add(parent);
                    Send(Connection, "ALGOPORP", 0, parents);
                    return;
                case "ALGOPTRQ":
                    Send(Connection, "ALGOPTRP", 0, List(m_Routing.Trades(user)));
                    return;
                case "ALMKTSSQ":
                    Reply snapshot = new Reply();
                    string snapshotOf = Read<FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest>(Body, Topic).ParentOrderID;
                    FenbeNor.ObjectFactory.Transactional.SorMarketSnapshotParent taken = m_Routing.Snapshot(user, snapshotOf, snapshot);
                    Console.WriteLine("ALMKTSSQ " + user.Id + " " + snapshotOf + (taken == null ? " none" : " " + taken.Side));
                    Send(Connection, "ALMKTSSP", 0, taken == null ? snapshot : snapshot.Add(taken));
                    return;
                case "USERNAMQ":
                    User investor = Users.Find(Read<Orders>(Body, Topic).ClientID);
                    Send(Connection, "USERNAMP", 0, investor != null && investor.IsInvestor && (!user.IsInvestor || investor == user) ? new Reply().Add(UserInfo(investor)) : new Reply());
                    return;
                case "BULKDLRQ":
                    BulkDelete(Connection, Read<Orders>(Body, Topic));
                    return;
                case "MRGCHKQ":
                    BasketMargin check = Read<BasketMargin>(Body, Topic);
                    User client = user.IsInvestor ? user : Users.Find(check.ClientID) ?? user;
                    Console.WriteLine("MRGCHKQ " + user.Id + " " + client.Id + " group " + check.MarginGroupNo + " margin " + check.MarginValue);
                    Send(Connection, "MRGCHKP", 0, new Reply().Add(m_Book.MarginCheck(client, check)));
                    return;
            }
            if (OrderTopic(Topic))
            {
                Order(Connection, Topic, Read<Orders>(Body, Topic));
                return;
            }
            // No state behind it: an empty list.
            Send(Connection, ReplyTopic(Topic), 0, new Reply());
        }

        /// <summary>
        /// The order statuses by their API value (FenbeNorEnums.xml OrderStatus), by which the books ask.
        /// </summary>
        static readonly Dictionary<string, string> StatusNames = new Dictionary<string, string>
        {
            { "0", "PENDING" }, { "1", "PARTIALLY EXECUTED" }, { "2", "FULLY EXECUTED" }, { "4", "CANCELLED" }, { "8", "REJECTED" }
        };

        /// <summary>
        /// Whether an order or trade is one that the query asks for: changed after its LastModifiedDate and
        /// LastModifiedTime (a download resumed after its last record), and of its investor (ClientID, which a book's
        /// header asks for), OrderID, Symbol (or instrument key) and OrderStatus, each when given ("ALL" is any status).
        /// </summary>
        static bool Selected(TranscationsQueryRequest Query, Orders Record)
        {
            if (!string.IsNullOrWhiteSpace(Query.ClientID) && !string.Equals(Query.ClientID.Trim(), Record.ClientID, StringComparison.OrdinalIgnoreCase))
                return false;
            if (Query.LastModifiedDate > 0 && Record.TransactionDate * 1000000 + Record.TransactionTime <= Query.LastModifiedDate * 1000000 + Math.Max(Query.LastModifiedTime, 0))
                return false;
            if (!string.IsNullOrWhiteSpace(Query.OrderID) && Query.OrderID.Trim() != Record.OrderID)
                return false;
            if (!string.IsNullOrWhiteSpace(Query.Symbol) && !string.Equals(Query.Symbol.Trim(), Record.UniqueSymbol, StringComparison.OrdinalIgnoreCase)
                && !string.Equals(Query.Symbol.Trim(), Record.Symbol, StringComparison.OrdinalIgnoreCase))
                return false;
            string status = (Query.OrderStatus ?? "").Trim();
            string name;
            if (StatusNames.TryGetValue(status, out name))
                status = name;
            return status.Length == 0 || status.Equals("ALL", StringComparison.OrdinalIgnoreCase) || status.Equals(Record.OrderStatus, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Whether the instrument is of the product asked for (5 equity, 9 debt, 13 options); no product is any.
        /// </summary>
        bool OfProduct(string UniqueSymbol, string Product)
        {
            return string.IsNullOrWhiteSpace(Product) || (Market.Find(UniqueSymbol) ?? new Instrument()).Product == Product.Trim();
        }

        /// <summary>
        /// The account view of the investor asked for, by the query's AccountQueryType: 0 the cash statement,
        /// 1 the margin statement, 2 the stock statement (an entry a stock), 8 the pay-in and pay-out, 14 the fund units
        /// held in the DP account (an entry a scheme), P the order entry's buying power and holdings of a symbol. Each entry
        /// carries its statement under that type.
        /// </summary>
        Reply AccountView(User User, FenbeNor.ObjectFactory.Accounting.AccoutingQueryRequest Query)
        {
            Reply reply = new Reply();
            User investor;
            Account account = Accounts.Find(User, Query.ClientID, out investor);
            string type = (Query.AccountQueryType ?? "").Trim();
            List<BaseObject> details = new List<BaseObject>();
            if (account != null && type == "0")
                details.Add(Accounts.Cash(investor, account, Date()));
            else if (account != null && type == "1")
                details.Add(Accounts.Margin(investor, account, reply));
            else if (account != null && type == "2")
                details.AddRange(Accounts.Holdings(investor, account, reply));
            else if (account != null && type == "8")
                details.Add(Accounts.PayIn(investor, Date(), reply));
            else if (account != null && type == "14")
                details.AddRange(m_Investments.DpHoldings(investor.Id));
            else if (account != null && type == "P")
            {
                // The order entry's buying power (the free cash) and the net holdings of its symbol.
                // An other board's symbol (ACME.OD) holds the stock of the normal board's symbol of its exchange symbol (ACME).
                Instrument asked = Market.Find((Query.UniqueSymbolAPI ?? "").Trim());
                string symbol = asked == null ? (Query.UniqueSymbolAPI ?? "").Trim() : (Market.Instruments.FirstOrDefault(i => i.Board == "NR" && i.ExchangeSymbol != null && i.ExchangeSymbol == asked.ExchangeSymbol) ?? asked).Symbol;
                StockHolding held = Accounts.Holdings(investor, account, new Reply()).FirstOrDefault(h => h.Symbol.Equals(symbol, StringComparison.OrdinalIgnoreCase));
                details.Add(new OrderEntryUpdate { UniqueSymbolAPI = Query.UniqueSymbolAPI, AvailabeMargins = Accounts.FreeCash(investor, account), AvailableHoldings = held == null ? 0 : held.BalanceNetQty });
            }
            foreach (BaseObject detail in details)
            {
                FenbeNor.ObjectFactory.Accounting.AccountingInfo entry = new FenbeNor.ObjectFactory.Accounting.AccountingInfo { AccountQueryType = type };
                reply.List(entry, "RefSeqNoOfRecords", new[] { new KeyValuePair<string, BaseObject>(type, detail) });
                reply.Add(entry);
            }
            return reply;
        }

        T Read<T>(DataPacker Body, string Topic) where T : BaseObject, new()
        {
            T target = new T();
            m_Codec.ReadBody(Body, target, Topic);
            return target;
        }

        /// <summary>
        /// Q becomes P, RQ becomes RP; SUBSCRIB is answered by SUBSCRIB, MRNGRPQ by MRNGPRP.
        /// </summary>
        static string ReplyTopic(string Topic)
        {
            if (Topic == "MRNGRPQ")
                return "MRNGPRP";
            if (Topic.EndsWith("RQ"))
                return Topic.Substring(0, Topic.Length - 2) + "RP";
            if (Topic.EndsWith("Q"))
                return Topic.Substring(0, Topic.Length - 1) + "P";
            return Topic;
        }

        void Send(Connection Connection, string Topic, int Code, Reply Body)
        {
            Session session = Connection.Session;
            AppHeader header = new AppHeader();
            header.AppMsgType = Topic;
            header.SessionContext = session == null ? "" : session.Context;
            header.SenderLocationID = "";
            header.SenderSubID = session == null ? "" : session.User.Id;
            header.OnBehalfOfSubID = header.SenderSubID;
            header.PosResend = " ";
            header.Filler = "";
            header.ResponseCode = Code;
            header.SendingDate = Date();
            header.SendingTime = long.Parse(DateTime.Now.ToString("HHmmssfff"));
            Connection.Send(m_Codec.Write(header, Body));
        }

        static Reply List<T>(IEnumerable<T> Items) where T : BaseObject
        {
            Reply reply = new Reply();
            foreach (T item in Items)
                reply.Add(item);
            return reply;
        }

        // ------------------------------------------------------------------ session

        void Logon(Connection Connection, UserContext Request)
        {
            User user = Users.Find(Request.UserName);
            if (user == null || user.AttemptsLeft <= 0 || user.Password != (Request.Password ?? "").Trim())
            {
                if (user != null && user.AttemptsLeft > 0)
                    user.AttemptsLeft--;
                Console.WriteLine("Logon refused: " + Request.UserName + (user == null ? " (unknown)" : " (" + user.AttemptsLeft + " attempts left)"));
                UserContext refused = new UserContext { UserName = Request.UserName, AvailableAttempts = (short)(user == null ? -1 : user.AttemptsLeft) };
                Connection.Session = null;
                Send(Connection, "LOGONP", InvalidLogon, new Reply().Add(refused));
                return;
            }
            user.AttemptsLeft = Users.MaxAttempts;
            Connection.Session = new Session { User = user, Context = user.Id + DateTime.Now.ToString("HHmmss") + (++m_Sessions).ToString("0000"), Pending = user.OtpStatus.Length > 0 };
            Console.WriteLine("Logon: " + user.Id + (user.IsInvestor ? " (investor)" : " (dealer)") + (user.OtpStatus.Length > 0 ? ", second step " + user.OtpStatus : ""));
            UserContext info = UserInfo(user);
            info.OTPResponseStatus = user.OtpStatus;
            Send(Connection, "LOGONP", 0, new Reply().Add(info));
        }

        /// <summary>
        /// The second step of a logon: OTPGENQ makes a new one-time password and writes it on the console (the
        /// user's text message); OTPASSRQ checks that password, 2LVLOTPQ the second level password. A wrong code
        /// takes one of the user's logon attempts (1533, 1536); the right one completes the logon.
        /// </summary>
        void SecondStep(Connection Connection, string Topic, UserContext Request)
        {
            Session session = Connection.Session;
            User user = session.User;
            if (Topic == "OTPGENQ")
            {
                session.Otp = new Random().Next(0, 1000000).ToString("000000");
                Console.WriteLine("One-time password for " + user.Id + ": " + session.Otp);
                Send(Connection, "OTPGENP", 0, new Reply().Add(UserInfo(user)));
                return;
            }
            string expected = Topic == "OTPASSRQ" ? session.Otp : user.SecondPassword;
            string code = (Request.Password ?? "").Trim();
            if (user.AttemptsLeft <= 0 || string.IsNullOrEmpty(expected) || code != expected)
            {
                if (user.AttemptsLeft > 0)
                    user.AttemptsLeft--;
                Console.WriteLine(Topic + " refused: " + user.Id + " (" + user.AttemptsLeft + " attempts left)");
                Send(Connection, ReplyTopic(Topic), Topic == "OTPASSRQ" ? 1533 : 1536, new Reply().Add(UserInfo(user)));
                return;
            }
            user.AttemptsLeft = Users.MaxAttempts;
            session.Pending = false;
            session.Otp = null;
            Console.WriteLine(Topic + ": " + user.Id + " logged on");
            Send(Connection, ReplyTopic(Topic), 0, new Reply().Add(UserInfo(user)));
        }

        /// <summary>
        /// Sets (UserRequestType A, checked by the logon password) or changes (C, checked by the old one) the
        /// user's six-digit second level password, and writes it to the users file.
        /// </summary>
        void SecondPassword(Connection Connection, SLPContext Request)
        {
            User user = Connection.Session.User;
            bool change = (Request.UserRequestType ?? "").Trim() == "C";
            string check = (Request.LoginPassword ?? "").Trim(), next = (Request.NewPassword ?? "").Trim();
            bool valid = change ? user.SecondPassword.Length > 0 && check == user.SecondPassword : check == user.Password;
            if (!valid || next.Length != 6 || !next.All(char.IsDigit))
            {
                Send(Connection, "2LVLOTCP", change ? 1536 : InvalidLogon, new Reply().Add(UserInfo(user)));
                return;
            }
            Users.ChangeSecondPassword(user, next);
            Console.WriteLine("Second level password " + (change ? "changed: " : "set: ") + user.Id);
            Send(Connection, "2LVLOTCP", 0, new Reply().Add(UserInfo(user)));
        }

        void ChangePassword(Connection Connection, UserContext Request)
        {
            User user = Connection.Session.User;
            if (user.Password != (Request.Password ?? "").Trim() || string.IsNullOrWhiteSpace(Request.NewPassword))
            {
                Send(Connection, "CHGPWDP", InvalidLogon, new Reply().Add(UserInfo(user)));
                return;
            }
            Users.ChangePassword(user, Request.NewPassword.Trim());
            Console.WriteLine("Password changed: " + user.Id);
            Send(Connection, "CHGPWDP", 0, new Reply().Add(UserInfo(user)));
        }

        /// <summary>
        /// An investor with the dealer it is mapped to: the dealer who asks (every dealer trades for every investor
        /// here), or for an investor the first dealer.
        /// </summary>
        FenbeNor.ObjectFactory.InvestorInfo.InvestorMappingDetails Mapping(User Investor, User Asking)
        {
            User dealer = Asking.IsInvestor ? Users.All.FirstOrDefault(u => !u.IsInvestor) : Asking;
            FenbeNor.ObjectFactory.InvestorInfo.InvestorMappingDetails mapping = new FenbeNor.ObjectFactory.InvestorInfo.InvestorMappingDetails();
            mapping.UserCode = Investor.Id;
            mapping.UserFullName = Investor.Name;
            mapping.UserFirstName = Investor.Name.Split(' ')[0];
            mapping.AdvisorCode = dealer == null ? "" : dealer.Id;
            mapping.AdvisorName = dealer == null ? "" : dealer.Name;
            return mapping;
        }

        static UserContext UserInfo(User User)
        {
            UserContext info = new UserContext();
            info.UserCode = User.Id;
            info.UserName = User.Id;
            info.ParticipantID = User.Id;
            info.ParticipantName = User.Name;
            info.UserType = User.Type;
            info.UserStatus = "A";
            info.UserLoggedOnStatus = "1";
            info.LogonAllowed = "Y";
            info.ProductMap = User.ProductMap;
            info.OfficeID = "001";
            info.IsMTASAllowed = User.Mtas ? "Y" : "N";
            info.IsSORAllowed = User.Sor ? "Y" : "N";
            info.PasswordExpiry = 30;
            info.AvailableAttempts = (short)User.AttemptsLeft;
            info.LastLogonDate = Date();
            info.LastLogonTime = Time();
            return info;
        }

        /// <summary>
        /// The day, the master files and, per market of the master files, every endpoint pointing back at this
        /// server (MTAS at its MTAS listener); prices are polled with PRICQRYQ on the interactive connection.
        /// </summary>
        Reply SystemInfo(User User)
        {
            string day = DateTime.Now.ToString("MMdd");
            SystemInfoHead head = new SystemInfoHead();
            head.SystemDate = Date();
            head.FacilityFilePath = Files.MasterFolder;
            head.InvestorFileName = "INV" + User.Id + day + ".dat";
            head.MaxOrderQty = OrderBook.MaxQtyPerOrder;
            head.MaxOrderValue = (long)OrderBook.LimitPerOrder(User);
            head.InstrumentInterval = 1;
            head.BCastLossCount = 0;
            head.SessionType = "N";
            List<SystemInfo> markets = new List<SystemInfo>();
            foreach (Instrument first in Market.Instruments.GroupBy(i => i.Exchange + "-" + i.Product).Select(g => g.First()))
            {
                SystemInfo market = new SystemInfo();
                market.ExDestination = first.Exchange;
                market.Product = first.Product;
                market.DisplayExhnage = first.Exchange;
                market.VersionNo = "1.0";
                market.MarketDate = Date();
                market.MarketPhase = (short)m_Phase;
                market.OrderCollectFlag = "N";
                market.SettlementNo = Date();
                market.FileNamePath = (first.Product == "9" ? "INSDEBT" : first.Product == "13" ? "INSFO" : "INSEQ") + day + ".dat";
                market.MasterModifyDate = Date();
                market.MinDiscloseQtyPercent = 10;
                market.PrimaryHostAddress = market.BackupHostAddress = market.DownLoadHostAddress = m_Host;
                market.MultiCastAddress = market.PriceQueryAddress = market.StreamInterHostAddress = m_Host;
                market.MTASHostAddress = m_MtasHost;
                market.MTASHostPort = (short)m_MtasPort;
                market.PrimaryHostPort = market.BackupHostPort = market.DownLoadHostPort = (short)m_Port;
                market.MultiCastPort = market.PriceQueryPort = market.StreamInterHostPort = market.WebPort = (short)m_Port;
                market.WebURL = "http://" + m_Host + ":" + m_Port + "/";
                market.PriceQueryFlag = PriceFeedMode.MULTICAST_MARKETDATA.ToString();
                market.SSLEnable = "N";
                market.ReconnectAttempts = 3;
                market.ReconnectInterval = 5;
                market.MaxMarketWatch = 10;
                market.MaxStockPerMarketWatch = 100;
                market.NotifyInterval = 1000;
                market.PriceInterval = 1000;
                market.PriceIndexRatio = 5;
                market.SystemCurrentTime = Time();
                market.InstrumentationType = "";
                market.NoOfDepthSeqCount = 1;
                markets.Add(market);
            }
            // The investment products the user may use, their masters downloaded from the same host as the first
            // market's; they carry no prices.
            foreach (string[] investment in Investments.Markets(User.ProductMap, day).Where(i => markets.Count > 0))
            {
                SystemInfo market = new SystemInfo();
                foreach (System.Reflection.PropertyInfo property in typeof(SystemInfo).GetProperties().Where(p => p.CanWrite && p.GetIndexParameters().Length == 0))
                    property.SetValue(market, property.GetValue(markets[0], null), null);
                market.ExDestination = market.DisplayExhnage = investment[0];
                market.Product = investment[1];
                market.FileNamePath = investment[2];
                markets.Add(market);
            }
            Reply reply = new Reply();
            reply.List(head, "NoOfMarkets", markets);
            return reply.Add(head);
        }

        /// <summary>
        /// The phase of the markets by the server's clock: on a weekday the open auction call from 09:00, regular
        /// trading from 09:30 to 14:30; else closed. The system information carries its number.
        /// </summary>
        static FenbeNor.ObjectFactory.MarketPhase Phase(DateTime Now)
        {
            TimeSpan time = Now.TimeOfDay;
            if (Now.DayOfWeek == DayOfWeek.Saturday || Now.DayOfWeek == DayOfWeek.Sunday || time < new TimeSpan(9, 0, 0) || time >= new TimeSpan(14, 30, 0))
                return FenbeNor.ObjectFactory.MarketPhase.CL;
            return time < new TimeSpan(9, 30, 0) ? FenbeNor.ObjectFactory.MarketPhase.PR : FenbeNor.ObjectFactory.MarketPhase.OP;
        }

        /// <summary>
        /// The market status broadcast (NMKTSTS): each market of the product map that the user's ProductMap enables,
        /// on its board, with the name of the phase.
        /// </summary>
        Reply MarketStatus(User User)
        {
            long map = Convert.ToInt64((User.ProductMap ?? "0").Replace("-", ""), 16);
            string phase = CacheManager.CacheManager.GetStringValue(m_Phase);
            PhaseInfo status = new PhaseInfo { LastRespDate = Date(), LastRespTime = Time() };
            Reply reply = new Reply();
            reply.List(status, "NoOfPhase", m_ProductMap.Where(m => m[0].Length > 0 && (map >> (int.Parse(m[0]) - 1) & 1) != 0)
                .Select(m => new PhaseDetailInfo { ExDestination = m[1], Product = m[2], StatusID = m[3], MarketPhase = phase }).ToList());
            return reply.Add(status);
        }

        // ------------------------------------------------------------------ prices

        /// <summary>
        /// The current prices of the instruments asked for, each followed by its last trade alone when the connection
        /// has not had that trade yet, as a feed sends each trade, and an IPO issue's bids; an unsubscribe (RequestType
        /// 8) is answered with none.
        /// </summary>
        void Prices(Connection Connection, MarketInfoRequest Request)
        {
            Reply reply = new Reply();
            Dictionary<Instrument, long> sent;
            if (!m_TradesSent.TryGetValue(Connection, out sent))
                m_TradesSent[Connection] = sent = new Dictionary<Instrument, long>();
            if (Request.RequestType != "8")
            {
                for (int index = 0; index < Request.NoOfProducts; index++)
                {
                    ProductRequest product = (ProductRequest)Request.GetObjectFromList(index);
                    foreach (StockRequest stock in product.StockObjects)
                    {
                        Instrument item = Market.Find(stock.UniqueSymbol) ?? Market.Find(product.ExDestination + "-" + product.Product + "-" + stock.UniqueSymbolAPI);
                        MarketInfo issue = item == null ? m_Investments.Depth(stock.UniqueSymbol, Date(), Time(), reply) : null;
                        if (issue != null)
                            reply.Add(issue);
                        if (item == null)
                            continue;
                        reply.Add(Market.Quote(item, Date(), Time(), reply, false, Analytics.DayValue(History, item)));
                        long last;
                        if (!sent.TryGetValue(item, out last) || last != item.LastTradeTime)
                            reply.Add(Market.Quote(item, Date(), Time(), reply, true));
                        sent[item] = item.LastTradeTime;
                    }
                }
            }
            Send(Connection, "PRICQRYP", 0, reply);
        }

        // ------------------------------------------------------------------ top lists

        /// <summary>
        /// The ten instruments of the exchange and product asked for (EQUITY, DEBT or a product code) that gained
        /// and lost most since the previous close, and that traded most quantity, value and trades today: the
        /// lists 1 to 5 of the reply, whatever list the request names.
        /// </summary>
        Reply TopTen(MostActiveRequest Request)
        {
            string exchange = (Request.ExDestination ?? "").Trim(), name = (Request.Product ?? "").Trim();
            string product = name.ToUpperInvariant() == "EQUITY" ? "5" : name.ToUpperInvariant() == "DEBT" ? "9" : name;
            List<Instrument> items = Market.Instruments.Where(i => string.Equals(i.Exchange, exchange, StringComparison.OrdinalIgnoreCase) && i.Product == product).ToList();
            Func<Instrument, double> change = Analytics.Change;
            Func<Instrument, double> value = i => Analytics.DayValue(History, i);
            IEnumerable<Instrument>[] lists =
            {
                items.Where(i => change(i) > 0).OrderByDescending(change), items.Where(i => change(i) < 0).OrderBy(change),
                items.OrderByDescending(i => i.Volume), items.OrderByDescending(value), items.OrderByDescending(i => i.Trades)
            };
            Reply reply = new Reply();
            for (int list = 0; list < lists.Length; list++)
            {
                MostActiveInfo info = new MostActiveInfo { ExDestination = exchange, Product = name, RequestType = (list + 1).ToString(), MktWatchGroup = Request.MktWatchGroup ?? " " };
                info.RequestDate = Date();
                info.RequestTime = info.LastComputeTime = Time();
                reply.List(info, "NoOfRecords", lists[list].Take(10).Select(i => new GainerLosserVolumeValueInfo
                {
                    Symbol = i.UniqueSymbol, DisplayName = i.Symbol, Product = name, NetChangePercentage = change(i), LastTradeQty = i.Volume, TotalTradedValue = value(i), TotalNoofTrades = i.Trades
                }).ToList());
                reply.Add(info);
            }
            return reply;
        }

        /// <summary>
        /// A strategy order as the strategy order book lists it: with its leg number, which its ClientOrderID (the
        /// strategy's code, "~", the leg) carries, its instrument's lot size, and its value: its quantity at its
        /// average fill, or at its limit while none is filled.
        /// </summary>
        Orders StrategyLeg(Orders Order)
        {
            Orders leg = m_Book.Snapshot(Order);
            string id = Order.ClientOrderID ?? "";
            short number;
            if (short.TryParse(id.Substring(id.LastIndexOf('~') + 1), out number))
                leg.OrderLegNo = number;
            Instrument item = Market.Find(Order.UniqueSymbol);
            leg.Lot = item == null ? 0 : item.Lot;
            leg.OrderValue = Math.Round(leg.OrderQty * (leg.ExecutedQty > 0 ? leg.AvgExecutedPrice : leg.Price), 4);
            return leg;
        }

        // ------------------------------------------------------------------ orders

        static bool OrderTopic(string Topic)
        {
            return Topic == "SOORARQ" || Topic == "CRDORDAQ" || Topic == "CRDORDMQ"
                || (Topic.Length == 8 && Topic.EndsWith("RQ") && (Topic.Substring(2, 4) == "ORAD" || Topic.Substring(2, 4) == "ORMO" || Topic.Substring(2, 4) == "ORCA" || Topic.Substring(2, 4) == "SPAD" || Topic.Substring(2, 4) == "SPMO" || Topic.Substring(2, 4) == "SPCA"));
        }

        /// <summary>
        /// Add, modify or cancel; the reply is the order as taken (or the request, refused with a code), then
        /// each change is notified.
        /// </summary>
        void Order(Connection Connection, string Topic, Orders Request)
        {
            User user = Connection.Session.User;
            string family = Topic.StartsWith("CRD") ? "DT" : Topic.StartsWith("SO") ? "EQ" : Topic.Substring(0, 2);
            string action = Topic.StartsWith("CRD") ? (Topic[6] == 'A' ? "AD" : "MO") : Topic == "SOORARQ" ? "AD" : Topic.Substring(4, 2);
            Orders reply;
            int code;
            List<Change> changes;
            if (action == "AD")
                changes = m_Book.Add(user, Request, family, Date(), Time(), out reply, out code);
            else if (action == "MO")
                changes = m_Book.Modify(user, Request, Date(), Time(), out reply, out code);
            else
                changes = m_Book.Cancel(user, Request, Date(), Time(), out reply, out code);
            if (Topic == "SOORARQ" && code == 0)
                m_StrategyOrders.Add(reply.OrderID);
            if (Topic.Length == 8 && Topic.Substring(2, 4) == "SPAD" && code == 0)
                m_SpreadOrders.Add(reply.OrderID);
            Console.WriteLine(Topic + " " + user.Id + " " + (code == 0 ? reply.OrderID + " " + reply.Side + " " + reply.OrderQty + " " + reply.UniqueSymbol + " @ " + reply.Price : (reply.OrderID ?? reply.UniqueSymbol) + " refused " + code));
            Send(Connection, ReplyTopic(Topic), code, new Reply().Add(reply));
            Notify(changes);
        }

        // ------------------------------------------------------------------ investments

        /// <summary>
        /// An IPO application (IPOORDQ) or fund order (MFCKREQ): the reply is the application or order as taken,
        /// or the request refused with a code.
        /// </summary>
        void Invest(Connection Connection, string Topic, DataPacker Body)
        {
            User user = Connection.Session.User;
            InvestMaster request = new InvestMaster();
            m_Codec.ReadInvestment(Body, request, Topic);
            int code;
            Reply reply = new Reply();
            if (Topic == "IPOORDQ")
            {
                Application application = m_Investments.Apply(user, request, out code);
                if (application != null)
                    reply.Add(m_Investments.Detail(application));
            }
            else
            {
                FundOrder order = m_Investments.Order(user, request, Date(), out code);
                if (order != null)
                    reply.Add(m_Investments.Detail(order));
            }
            InvOrders asked = request.OrdersInfo;
            Console.WriteLine(Topic + " " + user.Id + " " + asked.Side + " " + asked.IpoMfUniqueSymbol
                + (Topic == "IPOORDQ" ? " application " + asked.ApplicationNumber : " amount " + asked.MFAmount + " units " + asked.MFUnits) + " "
                + (code == 0 ? "taken " + string.Join(",", reply.Response.RespList.OfType<OrdersDetail>().Select(o => o.OrderCode)) : "refused " + code));
            Send(Connection, ReplyTopic(Topic), code, reply);
        }

        /// <summary>
        /// Bulk delete (BULKDLRQ): cancels every open order of the user's that the request's filters match; the
        /// reply lists the cancelled orders, or is refused with 1002 when none matched.
        /// </summary>
        void BulkDelete(Connection Connection, Orders Request)
        {
            User user = Connection.Session.User;
            Reply reply = new Reply();
            List<Change> changes = new List<Change>();
            List<string> cancelled = new List<string>();
            foreach (Orders order in m_Book.Orders.Where(o => OrderBook.IsOpen(o) && OrderBook.Sees(user, o) && OrderBook.InBulk(Request, o, Market.Find(o.UniqueSymbol))).ToList())
            {
                Orders state;
                int code;
                changes.AddRange(m_Book.Cancel(user, new Orders { OrderID = order.OrderID }, Date(), Time(), out state, out code));
                reply.Add(state);
                cancelled.Add(order.OrderID);
            }
            Console.WriteLine("BULKDLRQ " + user.Id + " client '" + Request.ClientID + "' exchange '" + Request.ExDestination + "' product '" + Request.Product + "' symbol '" + Request.Symbol
                + "' side '" + Request.Side + "' board '" + Request.BoardID + "': cancelled " + (cancelled.Count == 0 ? "none" : string.Join(" ", cancelled)));
            Send(Connection, "BULKDLRP", cancelled.Count == 0 ? NoRecords : 0, reply);
            Notify(changes);
        }

        /// <summary>
        /// A market maker's quote: a limit order for each side it quotes (the bid and the offer), placed as the
        /// user's other orders are. The reply lists both, with the code of the first side that is refused.
        /// </summary>
        void Quote(Connection Connection, Orders Request)
        {
            User user = Connection.Session.User;
            string sides = (Request.MMSide ?? "").Trim();
            Reply reply = new Reply();
            List<Change> changes = new List<Change>();
            int code = 0;
            foreach (bool buy in new[] { true, false }.Where(b => sides == "BuySell" || sides == (b ? "Buy" : "Sell")))
            {
                Orders leg = m_Book.Snapshot(Request);
                leg.Side = buy ? "BUY" : "SELL";
                leg.OrderQty = buy ? Request.BuyOrderQty : Request.SellOrderQty;
                leg.Price = buy ? Request.BuyPrice : Request.SellPrice;
                leg.OrderType = "LMT";
                Orders taken;
                int refused;
                changes.AddRange(m_Book.Add(user, leg, "EQ", Date(), Time(), out taken, out refused));
                if (refused == 0)
                    m_Quotes.Add(taken.OrderID);
                else if (code == 0)
                    code = refused;
                Console.WriteLine("QTEORDRQ " + user.Id + " " + leg.Side + " " + leg.OrderQty + " " + (taken.UniqueSymbol ?? Request.Symbol) + " @ " + leg.Price + (refused == 0 ? " " + taken.OrderID : " refused " + refused));
                reply.Add(taken);
            }
            Send(Connection, "QTEORDRP", code, reply);
            Notify(changes);
        }

        // ------------------------------------------------------------------ notifications

        List<KeyValuePair<string, Change>> Notes(User User)
        {
            if (!m_Notes.ContainsKey(User.Id))
                m_Notes[User.Id] = new List<KeyValuePair<string, Change>>();
            return m_Notes[User.Id];
        }

        /// <summary>
        /// Each change goes, keyed, into the notes of every user who sees the order, and to each connection
        /// logged on as one of them.
        /// </summary>
        void Notify(List<Change> Changes)
        {
            foreach (Change change in Changes)
            {
                DateTime now = DateTime.Now;
                m_LastKey = now > m_LastKey ? now : m_LastKey.AddTicks(10);
                KeyValuePair<string, Change> note = new KeyValuePair<string, Change>(m_LastKey.ToString("yyyy-MM-dd HH:mm:ss.ffffff"), change);
                foreach (User user in Users.All.Where(u => OrderBook.Sees(u, change.Record)))
                {
                    Notes(user).Add(note);
                    foreach (Connection connection in m_Connections.Where(c => c.Session != null && c.Session.User == user))
                        Send(connection, "NOTIFREP", 0, Notifications(new List<KeyValuePair<string, Change>> { note }));
                }
            }
        }

        Reply Notifications(List<KeyValuePair<string, Change>> Notes)
        {
            Reply reply = new Reply();
            NotificationHeader header = new NotificationHeader();
            header.PendingFlag = "N";
            header.StartConfKey = Notes.Count == 0 ? "" : Notes.First().Key;
            header.EndConfKey = Notes.Count == 0 ? "" : Notes.Last().Key;
            List<NotificationHeaderEntries> entries = new List<NotificationHeaderEntries>();
            foreach (KeyValuePair<string, Change> note in Notes)
            {
                NotificationHeaderEntries entry = new NotificationHeaderEntries();
                entry.AppMsgType = note.Value.Topic;
                entry.RecordSize = m_Codec.Measure("ORDERINFO", note.Value.Record);
                reply.List(entry, "DummyNoOfRecords", new[] { new KeyValuePair<string, BaseObject>(note.Value.Topic, note.Value.Record) });
                entries.Add(entry);
            }
            reply.List(header, "NoOfRecords", entries);
            return reply.Add(header);
        }
    }
}
