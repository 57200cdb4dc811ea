using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using FenbeNor.Controller;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.ObjectFactory.Transactional;
using Xunit;
using Cache = FenbeNor.CacheManager.CacheManager;
using Queue = FenbeNor.ThreadSafeQueue.ThreadSafeQueue;

namespace FenbeNor.Tests
{
    public class ControllerTests
    {
        /// <summary>
        /// The main window as the controller sees it: records what it is asked to do.
        /// </summary>
        class Screens : UIManagerStub
        {
            public List<string> Calls = new List<string>();
            public override bool IsPasswordAuthenticated() { Calls.Add("IsPasswordAuthenticated"); return true; }
            public override void ActivateLogon() { Calls.Add("ActivateLogon"); }
            public override void TopTenDataDownloaded(object Param = null) { Calls.Add("TopTenDataDownloaded " + Param); }
            public override void CloseLogon() { Calls.Add("CloseLogon"); }
            public override DialogResult CreateOTP() { return DialogResult.Ignore; }
            public override void PasswordExpiresInformation() { Calls.Add("PasswordExpiresInformation"); }
            public Action LogOff = delegate { };
            public override void ProcessLogOff(bool Exit = false) { LogOff(); }
        }

        /// <summary>
        /// The requests the controller sends: an Adaptor whose outgoing queue is only kept.
        /// </summary>
        static Queue Requests()
        {
            var adaptor = FormatterServices.GetUninitializedObject(typeof(FenbeNor.Adaptor.Adaptor));
            var queue = new Queue();
            typeof(FenbeNor.Adaptor.Adaptor).GetField("m_OutGoingObjQueue", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(adaptor, queue);
            typeof(AppController).GetField("objAdaptor", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, adaptor);
            return queue;
        }

        static readonly string[] Kept = { "ExchangeProduct", "ExchangeDictonary", "Exchange", "Product" };

        /// <summary>
        /// The exchanges, products and product map of the terminal's data, as the start loads them.
        /// </summary>
        static object[] Books()
        {
            object[] old = Kept.Select(name => typeof(Cache).GetProperty(name).GetValue(null)).ToArray();
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "DataSource");
            Cache.LoadEnumMasterDB(Path.Combine(data, "FenbeNorEnums.xml"));
            Cache.LoadExchangeProductDB(Path.Combine(data, "ProductMap.xml"));
            return old;
        }

        static void Restore(object[] old)
        {
            Cache.ClearCaches();
            for (int i = 0; i < Kept.Length; i++)
                typeof(Cache).GetProperty(Kept[i]).SetValue(null, old[i]);
        }

        static string[] Sent(Queue queue)
        {
            var topics = new List<string>();
            while (queue.Count > 0)
                topics.Add(((BaseObject)queue.Pop()).APITopic);
            return topics.ToArray();
        }

        static void Receive(string topic, BaseObject reply)
        {
            typeof(AppController).GetMethod("Adaptor_OnInComingBuffer", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { reply, topic });
        }

        static Response Reply(string topic, params BaseObject[] entries)
        {
            var reply = new Response { EndOfBlock = "Y", ParamObject = new AppHeader { AppMsgType = topic } };
            foreach (BaseObject entry in entries)
                reply.AddRespObjToList(entry);
            return reply;
        }

        static Orders Order(string status, long time)
        {
            return new Orders { OrderID = "9001", ExDestination = "CSE", Product = "5", Symbol = "COMB", Side = "BUY", OrderQty = 100, Price = 10, OrderStatus = status, TransactionDate = 20240102, TransactionTime = time };
        }

        [Fact]
        public void A_refused_logon_reopens_the_logon_screen_and_an_accepted_one_downloads_then_opens_the_main_window()
        {
            var screens = new Screens();
            AppController.UIManager = screens;
            Queue sent = Requests();
            object[] old = Books();
            try
            {
                Cache.UserContext = new UserContext { UserName = "INV001" };
                // The Adaptor has shown the code's text (1503: with the attempts left) and hands the error on.
                Receive("ERROR", new FenbeNor.Adaptor.Responsecode { ResponseCode = 1503, ParamObject = new AppHeader { AppMsgType = "LOGONP", ResponseCode = 1503 } });
                Assert.Equal(new[] { "ActivateLogon" }, screens.Calls);
                Assert.Empty(Sent(sent));
                Assert.NotEqual("1", Cache.UserContext.UserLoggedOnStatus);

                Receive("LOGONP", Reply("LOGONP", new UserContext { UserCode = "INV001", UserType = "IN", UserLoggedOnStatus = "1", ProductMap = "00-01", PasswordExpiry = 30 }));
                Assert.Equal("INV001", Cache.UserContext.UserCode);
                Assert.True(Cache.IsInvestor);
                Assert.True(Cache.ExchangeDictonary["CSE"].Active);
                Assert.Equal(new[] { "SYSINFOQ" }, Sent(sent));

                Receive("SUBSCRIB", Reply("SUBSCRIB"));
                Assert.Equal(new[] { "ORBDLDRQ" }, Sent(sent));
                Receive("ORBDLDRP", Reply("ORBDLDRP", Order("PENDING", 100000)));
                Assert.Equal(new[] { "TRDDLDRQ" }, Sent(sent));
                Assert.Contains(Cache.GetLocalOrderBookCache, o => o.OrderID == "9001");
                Receive("TRDDLDRP", Reply("TRDDLDRP"));
                Assert.Equal(new[] { "ALTDLDRQ", "PRNEWDRQ", "MRNGRPQ", "CTODDWNQ", "IDXNEWSQ" }, Sent(sent));
                Assert.Equal(new[] { "ActivateLogon", "CloseLogon", "PasswordExpiresInformation", "IsPasswordAuthenticated" }, screens.Calls);
            }
            finally
            {
                AppController.UIManager = null;
                Restore(old);
                Cache.UserContext = new UserContext();
            }
        }

        [Fact]
        public void A_log_off_reply_closes_the_watches_while_the_poll_still_takes_their_instruments_back()
        {
            var screens = new Screens();
            AppController.UIManager = screens;
            object adaptor = FormatterServices.GetUninitializedObject(typeof(FenbeNor.Adaptor.Adaptor));
            FieldInfo poll = typeof(AppController).GetField("ObjPoll", BindingFlags.NonPublic | BindingFlags.Static);
            poll.SetValue(null, new PollingController((FenbeNor.Adaptor.Adaptor)adaptor));
            object pollAtClose = null;
            // The main window's log off closes the workspaces; their watches unload through the poll.
            screens.LogOff = () => pollAtClose = poll.GetValue(null);
            object[] old = Books();
            try
            {
                Cache.UserContext = new UserContext { UserLoggedOnStatus = "1" };
                Receive("LOGOFFP", Reply("LOGOFFP"));
                Assert.NotNull(pollAtClose);
                Assert.Null(poll.GetValue(null));
            }
            finally
            {
                poll.SetValue(null, null);
                AppController.UIManager = null;
                Restore(old);
                Cache.UserContext = new UserContext();
            }
        }

        [Fact]
        public void A_watch_that_loads_subscribes_its_instruments_for_prices()
        {
            Queue sent = Requests();
            object adaptor = typeof(AppController).GetField("objAdaptor", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            typeof(FenbeNor.Adaptor.Adaptor).GetField("m_MarketDataOutGoingObjQueue", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(adaptor, sent);
            FieldInfo poll = typeof(AppController).GetField("ObjPoll", BindingFlags.NonPublic | BindingFlags.Static);
            poll.SetValue(null, new PollingController((FenbeNor.Adaptor.Adaptor)adaptor));
            object[] old = Books();
            try
            {
                InstrumentMaster acme = new InstrumentMaster();
                acme.StockItemData.UniqueSymbol = "ACME";
                acme.StockItemData.Exchange_Product = "CSE_EQUITY";
                typeof(AppController).GetMethod("BaseUIManager_MarketWatchLoad", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { null, new Dapfor.Net.Data.ThreadSafeBindingList<InstrumentMaster> { acme }, "LoadWatch" });
                Assert.True(acme.MarketItemData.TradeInfo.IsSubscribed);
                Assert.Equal(new[] { "CONNECTMARKETFEED", "PRICQRYQ" }, Sent(sent));

                // A depth of the same instrument subscribes it again; the poll still asks for it.
                Cache.GetInstrumentMaster["ACME"] = acme;
                typeof(AppController).GetMethod("BaseUIManager_ProcessCompleted", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { new BaseObject { APITopic = "ACME" }, "DEPTHADDSCRIPT" });
                ((PollingController)poll.GetValue(null)).SendStockQuery(0, 0);
                Assert.Equal(new[] { "PRICQRYQ" }, Sent(sent));
            }
            finally
            {
                Cache.GetInstrumentMaster.Remove("ACME");
                poll.SetValue(null, null);
                Restore(old);
            }
        }

        [Fact]
        public void A_query_book_reply_lets_the_books_refresh_again()
        {
            Requests();
            foreach (string topic in new[] { "ORBQRYRP", "TRDQRYRP", "ACCVIEWP", "CASHQRYP" })
            {
                Cache.SuccessDownload = false;
                Receive(topic, Reply(topic));
                Assert.True(Cache.SuccessDownload, topic);
            }
        }

        [Fact]
        public void A_top_ten_reply_fills_the_trade_list_too_and_tells_the_lists_with_the_compute_time()
        {
            var screens = new Screens();
            AppController.UIManager = screens;
            try
            {
                // As the reply's template reads it: each list's rows go to the list of its RequestType.
                var trades = new MostActiveInfo { ExDestination = "CSE", Product = "EQUITY", RequestType = "5", LastComputeTime = 101500 };
                trades.AddGainerLosserVolumeValueInfoList(new GainerLosserVolumeValueInfo { Symbol = "CSE-5-ACME", DisplayName = "ACME", TotalNoofTrades = 40 });
                Cache.SuccessDownload = false;
                Receive("TOPTENRP", Reply("TOPTENRP", trades));
                Assert.Equal("ACME", Cache.TopTrade.Single().DisplayName);
                Assert.True(Cache.SuccessDownload);
                Assert.Equal(new[] { "TopTenDataDownloaded 101500" }, screens.Calls);
            }
            finally
            {
                AppController.UIManager = null;
                Cache.TopTrade.Clear();
            }
        }

        [Fact]
        public void The_margin_groups_of_the_logon_are_the_groups_that_the_statements_offer()
        {
            Requests();
            try
            {
                Receive("MRNGPRP", Reply("MRNGPRP", new MarginGroup { MarginGroupNo = 1, MarginGroupName = "DEFAULT " }));
                Assert.Equal(1, Cache.ApplicationCache.MarginGroupInfoCacheDict["DEFAULT"].MarginGroupNo);
            }
            finally
            {
                Cache.ApplicationCache.MarginGroupInfoCacheDict.Remove("DEFAULT");
            }
        }

        [Fact]
        public void Notified_orders_and_trades_reach_the_local_books_and_the_last_key_is_kept()
        {
            Requests();
            object[] old = Books();
            try
            {
                var notes = new NotificationHeader { PendingFlag = "N", EndConfKey = "2024-01-02 10:00:01.000001" };
                notes.AddNotificationHeaderEntries(new NotificationHeaderEntries { AppMsgType = "EQORADNO", Orders = Order("PENDING", 100000) });
                Orders trade = Order("FULLY EXECUTED", 100001);
                trade.TradeID = "T1";
                trade.TradedQty = 100;
                trade.Price = 9.5;      // the fill's price; the order's stays in OrderPrice
                trade.OrderPrice = 10;
                notes.AddNotificationHeaderEntries(new NotificationHeaderEntries { AppMsgType = "TRDEXCNO", Orders = trade });
                Receive("NOTIFREP", Reply("NOTIFREP", notes));

                Assert.Equal("FULLY EXECUTED", Cache.GetLocalOrderBookCache.Single(o => o.OrderID == "9001").OrderStatus);
                Assert.Equal(10, Cache.GetLocalOrderBookCache.Single(o => o.OrderID == "9001").Price);
                Assert.Contains(Cache.GetLocalTradeBookCache, t => t.TradeID == "T1");
                Assert.Equal(notes.EndConfKey, Cache.NotificationObject.EndConfKey);
            }
            finally
            {
                Restore(old);
            }
        }

        /// <summary>
        /// Time and sales and instrument details: the screen's request keeps its list, and the reply's entries, read
        /// with the shipped template, fill it with the objects the screen shows (the grid's trades, the details).
        /// </summary>
        [Fact]
        public void Time_and_sales_and_instrument_details_replies_fill_the_lists_of_their_requests()
        {
            Requests();
            var parser = Shipped.Value;
            Func<string, BaseObject, string, string, BaseObject, BaseObject> ask = (request, asked, reply, template, entry) =>
            {
                var rows = new System.ComponentModel.BindingList<BaseObject>();
                typeof(AppController).GetMethod("BaseUIManager_ProcessCompleted", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { new UIManagerTransactions { RequestObject = asked, DataBinding = rows, UniqueRequestID = Guid.NewGuid().ToString() }, request });
                var wire = new FenbeNor.MessageFormatter.DataPacker();
                wire.PackShort(1, Swap);
                string key = entry.GetType().FullName.Substring("FenbeNor.ObjectFactory.".Length);
                parser.PackData(new Dictionary<string, BaseObject> { { key, entry } }, template, ref wire);
                Receive(reply, Unpack(reply, wire));
                return rows.Single();
            };
            var trade = (TradeInfo)ask("STKTRDRQ", new TimeinSales(), "STKTRDRP", "TIMESALE", new TradeInfo { BoardID = "", MarketLastTradeTime = 101500, MarketTradePrice = 102.5, MarketTradeQty = 300 });
            Assert.Equal(new[] { 101500, 102.5, 300 }, new[] { trade.MarketLastTradeTime, trade.MarketTradePrice, trade.MarketTradeQty });
            var details = (FenbeNor.ObjectFactory.StockMasters.StockInfo)ask("INSINFOQ", new FenbeNor.ObjectFactory.StockMasters.StockInfoRequest(), "INSINFOP", "INSINFO",
                new FenbeNor.ObjectFactory.StockMasters.StockInfo { SendingDate = 20261215, TickSize = 0.05m, PriceFilterHigh = 120 });
            Assert.Equal(20261215, details.SendingDate);
            Assert.Equal(new[] { 0.05, 120 }, new[] { (double)details.TickSize, details.PriceFilterHigh });
        }

        /// <summary>
        /// The strategy order book's request goes out as SOBQRYRQ and packs from the shipped template under the class
        /// that APIClass.xml names; the orders of the SOBQRYRP reply, read with its template, fill the book's list.
        /// </summary>
        [Fact]
        public void The_strategy_order_book_asks_with_its_template_and_the_reply_fills_the_book()
        {
            Queue queue = Requests();
            var parser = Shipped.Value;
            SerializableDictionary<string, string> classes;
            using (Stream file = File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "DataSource", "APIClass.xml")))
                classes = (SerializableDictionary<string, string>)new System.Xml.Serialization.XmlSerializer(typeof(SerializableDictionary<string, string>)).Deserialize(file);
            typeof(AppController).GetMethod("BaseUIManager_ProcessCompleted", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] {
                new UIManagerTransactions { RequestObject = new FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest { ExDestination = "CSE", OrderStatus = "ALL" }, UniqueRequestID = Guid.NewGuid().ToString() }, "STRATEGYORDERBOOK" });
            var request = (BaseObject)queue.Pop();
            Assert.Equal("SOBQRYRQ", request.APITopic);
            var packed = new FenbeNor.MessageFormatter.DataPacker();
            parser.PackData(new Dictionary<string, BaseObject> { { "AppHeader", new AppHeader { AppMsgType = "SOBQRYRQ" } }, { classes["SOBQRYRQ"], request } }, "SOBQRYRQ", ref packed);
            Assert.True(packed.DataStreamList.Count > parser.GetAppHeaderSize());

            var wire = new FenbeNor.MessageFormatter.DataPacker();
            wire.PackString("Y", 1);
            wire.PackShort(1, Swap);
            parser.PackData(new Dictionary<string, BaseObject> { { "Transactional.Orders", new Orders { OrderID = "1000001", ClientOrderID = "2AB12CD~1", OrderStatus = "PENDING", OrderQty = 100 } } }, "ORDERINFO", ref wire);
            try
            {
                Receive("SOBQRYRP", Unpack("SOBQRYRP", wire));
                Orders row = Strategies.CacheManager.CacheManager.StrategyOrderBookDataBinding.Single();
                Assert.Equal(new[] { "1000001", "2AB12", "PENDING" }, new[] { row.OrderID, row.StrategyNo, row.OrderStatus });
            }
            finally
            {
                Strategies.CacheManager.CacheManager.StrategyOrderBookDataBinding.Clear();
            }
        }

        /// <summary>
        /// The trade history and the trades cancellation screen both ask on TRDQRYRQ: the reply fills the list of
        /// the one that asked last.
        /// </summary>
        [Fact]
        public void A_trade_query_reply_fills_the_list_of_the_newest_trade_query()
        {
            Requests();
            MethodInfo toController = typeof(AppController).GetMethod("BaseUIManager_ProcessCompleted", BindingFlags.NonPublic | BindingFlags.Static);
            var history = new System.ComponentModel.BindingList<BaseObject>();
            var cancellation = new System.ComponentModel.BindingList<BaseObject>();
            foreach (var rows in new[] { history, cancellation })
                toController.Invoke(null, new object[] { new UIManagerTransactions { RequestObject = new FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest(), DataBinding = rows, UniqueRequestID = Guid.NewGuid().ToString() }, "TradeBook" });
            Receive("TRDQRYRP", Reply("TRDQRYRP", new Orders { TradeID = "T5000001", TradedQty = 100 }));
            Assert.Empty(history);
            Assert.Equal("T5000001", ((Orders)cancellation.Single()).TradeID);
        }

        /// <summary>
        /// The ticked trades go out as TRDCANRQ with the shipped template, each trade and its action; the reply
        /// makes the trades cancellation screen ask its trades again.
        /// </summary>
        [Fact]
        public void A_trades_cancellation_request_packs_its_trades_and_its_reply_refreshes_the_screen()
        {
            Queue queue = Requests();
            var request = new FenbeNor.ObjectFactory.Transactional.TradesCancellationRequest();
            request.AddTradeItem(new FenbeNor.ObjectFactory.Transactional.TradesCancellationTradeItem { TradeID = "T5000001", Action = "Y" });
            typeof(AppController).GetMethod("BaseUIManager_ProcessCompleted", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { request, "TRDCANRQ" });
            Assert.Equal("TRDCANRQ", ((BaseObject)queue.Pop()).APITopic);
            var packed = new FenbeNor.MessageFormatter.DataPacker();
            Shipped.Value.PackData(new Dictionary<string, BaseObject> { { "Transactional.TradesCancellationRequest", request } }, "TRDCANRQ", ref packed);
            Assert.Equal(2 + 20 + 1, packed.DataStreamList.Count);

            var topics = new List<string>();
            ServerDataRecivedCompleted heard = (data, topic, uid) => topics.Add(topic);
            Cache.ServerDataRecived += heard;
            try
            {
                Receive("TRDCANRP", Reply("TRDCANRP"));
                Assert.Contains("UI_TRDCANRQ", topics);
            }
            finally
            {
                Cache.ServerDataRecived -= heard;
            }
        }

        /// <summary>
        /// The convert to delivery window's request goes out as CTODACRQ with the shipped template: the investor,
        /// instrument, side and quantity it converts, as the reply reads them back.
        /// </summary>
        [Fact]
        public void A_conversion_to_delivery_packs_its_position_and_the_reply_reads_it_back()
        {
            Queue queue = Requests();
            var conversion = new Orders { ClientID = "INV001", ExDestination = "CSE", Product = "5", CiffCode = "ES", Symbol = "ACME", Side = "1", ConvertedOrderQty = 60, ForcedFlag = "N", LastModifiedDate = 20261215 };
            typeof(AppController).GetMethod("BaseUIManager_ProcessCompleted", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { conversion, "CTODACRQ" });
            Assert.Same(conversion, queue.Pop());
            var packed = new FenbeNor.MessageFormatter.DataPacker();
            Shipped.Value.PackData(new Dictionary<string, BaseObject> { { "Transactional.Orders", conversion } }, "CTODINFO", ref packed);
            var wire = new FenbeNor.MessageFormatter.DataPacker();
            wire.PackShort(1, Swap);
            wire.AppendData(packed.DataStreamList.ToArray());
            Orders read = (Orders)Unpack("CTODACRP", wire).RespList.Single();
            Assert.Equal(new[] { "INV001", "ACME", "1", "60" }, new[] { read.ClientID, read.Symbol, read.Side, read.ConvertedOrderQty.ToString() });
            Receive("CTODACRP", Reply("CTODACRP", read));
        }

        /// <summary>
        /// A market maker's quote goes out as QTEORDRQ with its bid and offer in the shipped template; the market
        /// maker's order book asks on MMORQRYQ and its reply fills the book.
        /// </summary>
        [Fact]
        public void A_quote_packs_its_bid_and_offer_and_the_market_makers_book_reads_its_orders()
        {
            Queue queue = Requests();
            MethodInfo toController = typeof(AppController).GetMethod("BaseUIManager_ProcessCompleted", BindingFlags.NonPublic | BindingFlags.Static);
            var quote = new Orders { APITopic = "QTEORDRQ", MMSide = "BuySell", UniqueSymbol = "CSE-5-ACME", Symbol = "ACME", BuyOrderQty = 100, BuyPrice = 95, SellOrderQty = 100, SellPrice = 110 };
            toController.Invoke(null, new object[] { quote, "Order Requested " });
            Assert.Same(quote, queue.Pop());
            var packed = new FenbeNor.MessageFormatter.DataPacker();
            Shipped.Value.PackData(new Dictionary<string, BaseObject> { { "Transactional.Orders", quote } }, "QTEORDRQ", ref packed);
            BaseObject read = new Orders();
            Shipped.Value.UnPackData(new FenbeNor.MessageFormatter.DataPacker { DataStream = packed.DataStreamList.ToArray() }, ref read, "QTEORDRQ");
            Assert.Equal(new double[] { 100, 95, 100, 110 }, new double[] { ((Orders)read).BuyOrderQty, ((Orders)read).BuyPrice, ((Orders)read).SellOrderQty, ((Orders)read).SellPrice });

            var rows = new System.ComponentModel.BindingList<BaseObject>();
            toController.Invoke(null, new object[] { new UIManagerTransactions { RequestObject = new FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest(), DataBinding = rows, UniqueRequestID = Guid.NewGuid().ToString() }, "MMOrderBook" });
            Assert.Equal("MMORQRYQ", ((BaseObject)queue.Pop()).APITopic);
            var wire = new FenbeNor.MessageFormatter.DataPacker();
            wire.PackString("Y", 1);
            wire.PackShort(1, Swap);
            Shipped.Value.PackData(new Dictionary<string, BaseObject> { { "Transactional.Orders", new Orders { OrderID = "1000001", Side = "BUY", OrderQty = 100, Price = 95 } } }, "ORDERINFO", ref wire);
            Receive("MMORQRYP", Unpack("MMORQRYP", wire));
            Assert.Equal("1000001", ((Orders)rows.Single()).OrderID);
        }

        /// <summary>
        /// A dealer's accept of an order waiting for approval (as the AR order preview raises it on the book's order,
        /// which shows its product and board) goes out as that order's modification, EQORMORQ, carrying the decision.
        /// </summary>
        [Fact]
        public void An_accepted_order_waiting_for_approval_goes_out_as_its_modification_with_the_decision()
        {
            Queue queue = Requests();
            object[] old = Books();
            try
            {
                var order = new Orders { OrderID = "1000001", ExDestination = "CSE", Product = "EQUITY", BoardID = "Normal", UniqueSymbol = "CSE-5-ACME", OrderStatus = "Waiting for Approval", AROrderStatus = "A", ExchRemarks = "Order Accepted" };
                typeof(AppController).GetMethod("BaseUIManager_ProcessCompleted", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { order, "AR Order Accepted" });
                Assert.Equal("EQORMORQ", ((BaseObject)queue.Pop()).APITopic);
                var packed = new FenbeNor.MessageFormatter.DataPacker();
                Shipped.Value.PackData(new Dictionary<string, BaseObject> { { "Transactional.Orders", order } }, "ORDER", ref packed);
                BaseObject read = new Orders();
                Shipped.Value.UnPackData(new FenbeNor.MessageFormatter.DataPacker { DataStream = packed.DataStreamList.ToArray() }, ref read, "ORDER");
                Assert.Equal(new[] { "1000001", "5", "NR", "A" }, new[] { ((Orders)read).OrderID, ((Orders)read).Product, ((Orders)read).BoardID, ((Orders)read).AROrderStatus });
            }
            finally
            {
                Restore(old);
            }
        }

        /// <summary>
        /// A routed order of the SOR order entry goes out as SORORDRQ with its protection price; the routed order
        /// book's refresh asks ALGOPORQ and its reply lists each parent order with its child orders; a click on a
        /// parent's snapshot asks ALMKTSSQ for that order and the reply fills the snapshot's list, snapshot, market
        /// and price levels.
        /// </summary>
        [Fact]
        public void A_routed_order_its_book_and_its_market_snapshot_go_through_their_templates()
        {
            Queue queue = Requests();
            MethodInfo toController = typeof(AppController).GetMethod("BaseUIManager_ProcessCompleted", BindingFlags.NonPublic | BindingFlags.Static);
            var order = new Orders { ClientID = "INV003", UniqueSymbol = "CSE-5-ACME", Symbol = "ACME", Side = "BUY", OrderQty = 100, ProtectionPrice = 104.5, AlgOrderType = "1", AlgExecType = "1" };
            toController.Invoke(null, new object[] { order, "SOR Order Requested " });
            Assert.Equal("SORORDRQ", ((BaseObject)queue.Pop()).APITopic);
            var packed = new FenbeNor.MessageFormatter.DataPacker();
            Shipped.Value.PackData(new Dictionary<string, BaseObject> { { "Transactional.Orders", order } }, "SORORDRQ", ref packed);
            BaseObject read = new Orders();
            Shipped.Value.UnPackData(new FenbeNor.MessageFormatter.DataPacker { DataStream = packed.DataStreamList.ToArray() }, ref read, "SORORDRQ");
            Assert.Equal(new object[] { "INV003", "CSE-5-ACME", 100L, 104.5 }, new object[] { ((Orders)read).ClientID, ((Orders)read).UniqueSymbol, (long)((Orders)read).OrderQty, ((Orders)read).ProtectionPrice });

            var parents = new System.ComponentModel.BindingList<BaseObject>();
            toController.Invoke(null, new object[] { new UIManagerTransactions { RequestObject = new FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest(), DataBinding = parents, UniqueRequestID = Guid.NewGuid().ToString() }, "SORQueryOrderBook" });
            Assert.Equal("ALGOPORQ", ((BaseObject)queue.Pop()).APITopic);
            var wire = new FenbeNor.MessageFormatter.DataPacker();
            wire.PackString("Y", 1);
            wire.PackShort(1, Swap);
            var parent = new FenbeNor.ObjectFactory.Transactional.SorOrders { ParentOrderID = "S3000001", ClientID = "INV003", Symbol = "ACME", Side = "BUY", OrderQty = 100, ExecutedQty = 100, OrderStatus = "FULLY EXECUTED", MktSnapshotID = "M3000001" };
            Shipped.Value.PackData(new Dictionary<string, BaseObject> { { "Transactional.SorOrders", parent } }, "SORPARENT", ref wire);
            // SORPARENT ends with its child orders' count: one child order of ORDERINFO follows.
            wire.DataStreamList.RemoveRange(wire.DataStreamList.Count - 2, 2);
            wire.PackShort(1, Swap);
            Shipped.Value.PackData(new Dictionary<string, BaseObject> { { "Transactional.Orders", new Orders { OrderID = "1000002", ClientID = "INV003", OrderQty = 100 } } }, "ORDERINFO", ref wire);
            Receive("ALGOPORP", Unpack("ALGOPORP", wire));
            var routed = (FenbeNor.ObjectFactory.Transactional.SorOrders)parents.Single();
            Assert.Equal(new[] { "S3000001", "M3000001", "1000002" }, new[] { routed.ParentOrderID, routed.MktSnapshotID, routed.Orders.Single().OrderID });

            var snapshot = new System.ComponentModel.BindingList<BaseObject>();
            toController.Invoke(null, new object[] { new UIManagerTransactions { RequestObject = new FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest { ParentOrderID = "S3000001" }, DataBinding = snapshot, UniqueRequestID = Guid.NewGuid().ToString() }, "Market Snapshot Requested" });
            var asked = (BaseObject)queue.Pop();
            Assert.Equal("ALMKTSSQ", asked.APITopic);
            packed = new FenbeNor.MessageFormatter.DataPacker();
            Shipped.Value.PackData(new Dictionary<string, BaseObject> { { "Transactional.TranscationsQueryRequest", asked } }, "ALMKTSSQ", ref packed);
            read = new FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest();
            Shipped.Value.UnPackData(new FenbeNor.MessageFormatter.DataPacker { DataStream = packed.DataStreamList.ToArray() }, ref read, "ALMKTSSQ");
            Assert.Equal("S3000001", ((FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest)read).ParentOrderID);
            wire = new FenbeNor.MessageFormatter.DataPacker();
            wire.PackShort(1, Swap);
            wire.PackString("S3000001", 20); wire.PackString("BUY", 10); wire.PackLongLong(20261215, Swap); wire.PackLongLong(55853, Swap);
            wire.PackShort(1, Swap);
            wire.PackString("M3000001", 20); wire.PackLongLong(20261215, Swap); wire.PackLongLong(55853, Swap);
            wire.PackShort(1, Swap);
            wire.PackString("CSE", 8); wire.PackString("5", 8); wire.PackString("CSE-5-ACME", 32);
            wire.PackLongLong(1032000, Swap); wire.PackLongLong(1032000, Swap); wire.PackLongLong(5000, Swap); wire.PackLongLong(516000000, Swap); wire.PackLongLong(100, Swap);
            wire.PackShort(1, Swap);
            wire.PackLongLong(1032500, Swap); wire.PackLongLong(700, Swap);
            Receive("ALMKTSSP", Unpack("ALMKTSSP", wire));
            var taken = (FenbeNor.ObjectFactory.Transactional.SorMarketSnapshotParent)snapshot.Single();
            var market = taken.Snapshot.Single().SnapshotInfo.Single();
            Assert.Equal(new object[] { "S3000001", "M3000001", "CSE", 103.2, 103.25, 700L }, new object[] { taken.ParentOrderID, taken.Snapshot[0].SnapShotID, market.Exchange, market.LTP, market.SnapshotData.Single().Price, (long)market.SnapshotData[0].Quantity });
        }

        static readonly FenbeNor.MessageFormatter.FieldList Swap = new FenbeNor.MessageFormatter.FieldList { IsSwapAllowed = "Y" };

        /// <summary>The parser of the shipped templates (CFG/DataSource/AppInterface.xml).</summary>
        static readonly Lazy<FenbeNor.MessageFormatter.APIParser> Shipped = new Lazy<FenbeNor.MessageFormatter.APIParser>(() =>
        {
            var parser = new FenbeNor.MessageFormatter.APIParser { APIFilename = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "DataSource", "AppInterface.xml") };
            parser.ReloadParser();
            return parser;
        });

        /// <summary>
        /// A reply body read with the shipped templates, as the Adaptor reads it.
        /// </summary>
        static Response Unpack(string topic, FenbeNor.MessageFormatter.DataPacker wire)
        {
            BaseObject reply = Reply(topic);
            Shipped.Value.UnPackData(new FenbeNor.MessageFormatter.DataPacker { DataStream = wire.DataStreamList.ToArray() }, ref reply, topic);
            return (Response)reply;
        }

        [Fact]
        public void An_index_reply_fills_the_configured_index_by_its_sector_ID_and_the_board_figures_of_the_status_bar()
        {
            var index = new IndexStatDetailInfo { IndexName = "ALLSHARE", ExDestination = "DALVEVIK" };
            Cache.IndexCacheDict["ALLSHARE_DALVEVIK"] = index;
            Cache.SectorIdDetails["ASI"] = new SectorDetails { SectorID = "ASI", SectorName = "ALLSHARE" };
            try
            {
                var wire = new FenbeNor.MessageFormatter.DataPacker();
                wire.PackShort(1, Swap);
                wire.PackString("DALVEVIK", 8);
                wire.PackShort(2, Swap);
                wire.PackString("2", 1);
                wire.PackString("ASI", 32);
                wire.PackString("DALVEVIK", 8);
                wire.PackLongLong(10123400, Swap);
                wire.PackLongLong(123400, Swap);
                wire.PackInt(122, Swap);
                for (int i = 0; i < 12; i++)
                    wire.PackLongLong(0, Swap);
                wire.PackString("6", 1);
                wire.PackString("NR", 2);
                wire.PackLongLong(40, Swap);
                wire.PackLongLong(900, Swap);
                wire.PackLongLong(1234500000, Swap);
                foreach (short count in new short[] { 3, 1, 1 })
                    wire.PackShort(count, Swap);
                Receive("IDXNEWSP", Unpack("IDXNEWSP", wire));
                Assert.Equal(new[] { 1012.34, 12.34, 1.22 }, new[] { index.IndexValue, index.NetChangeValue, index.NetChangePercentage });
                MktBrdStatsInfo board = Cache.MktBrdStatsInfo;
                Assert.Equal(new double[] { 123450, 3, 1, 1 }, new double[] { board.TotalTurnover, board.Gainers, board.Losers, board.Unchanged });
            }
            finally
            {
                Cache.IndexCacheDict.Remove("ALLSHARE_DALVEVIK");
                Cache.SectorIdDetails.Remove("ASI");
            }
        }

        [Fact]
        public void The_circuit_filter_tracker_asks_on_refresh_and_lists_the_instruments_of_the_reply()
        {
            Queue sent = Requests();
            var rows = new System.ComponentModel.BindingList<BaseObject>();
            var screen = new FenbeNor.BaseUI.Common.CircuitFilterTracker(rows, null, new DevExpress.XtraBars.ItemClickEventArgs(new DevExpress.XtraBars.BarButtonItem { Name = "MNU_CIRCUITFILTERTRACKER" }, null));
            MethodInfo toController = typeof(AppController).GetMethod("BaseUIManager_ProcessCompleted", BindingFlags.NonPublic | BindingFlags.Static);
            screen.OperationCompleted += (item, type) => toController.Invoke(null, new object[] { item, type });
            screen.GetType().GetMethod("cmdRefresh_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen, new object[] { null, EventArgs.Empty });
            Assert.Equal(new[] { "CFTPRICQ" }, Sent(sent));

            var wire = new FenbeNor.MessageFormatter.DataPacker();
            wire.PackShort(1, Swap);
            wire.PackString("ACME", 32);
            foreach (long price in new long[] { 1195000, 800000, 1200000 })
                wire.PackLongLong(price, Swap);
            Receive("CFTPRICP", Unpack("CFTPRICP", wire));
            var row = (CircuitFilterTracker)rows.Single();
            Assert.Equal("ACME", row.Symbol);
            Assert.Equal(new[] { 119.5, 80, 120 }, new[] { row.LastTradePrice, row.LowerCktLimit, row.UpperCktLimit });
        }
    }
}
