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
    public partial class ControllerTests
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
        public void A_log_off_ends_the_investors_password_check_so_that_the_next_investor_is_asked()
        {
            AppController.UIManager = new Screens();
            object[] old = Books();
            try
            {
                Cache.LocalPassword = "inv002";
                Assert.True(FenbeNor.BaseUI.Common.PasswordAuthentication.Authenticate("inv002"));
                Cache.UserContext = new UserContext { UserLoggedOnStatus = "1" };
                Receive("LOGOFFP", Reply("LOGOFFP"));
                Assert.False(Cache.IsAuthenticated);
            }
            finally
            {
                AppController.UIManager = null;
                Restore(old);
                Cache.UserContext = new UserContext();
                Cache.LocalPassword = null;
                Cache.IsAuthenticated = false;
            }
        }

        /// <summary>
        /// The price and index queries sent on the lost connection get no reply; a logon again after the reconnect
        /// asks the watch's instruments again, and both polls go on.
        /// </summary>
        [Fact]
        public void A_logon_again_after_a_reconnect_asks_the_watches_instruments_again_and_both_polls_go_on()
        {
            Queue sent = Requests();
            PollingController poll = Poll(sent);
            object[] old = Books();
            try
            {
                Cache.GetInstrumentMaster["ACME"] = LoadAcmeWatch();
                Sent(sent);
                poll.IndexProcessCompleted = false;

                Cache.UserContext = new UserContext { UserLoggedOnStatus = "1" };
                Receive("LOGONP", Reply("LOGONP", new UserContext { UserCode = "INV002", UserType = "IN", UserLoggedOnStatus = "1", ProductMap = "00-01", PasswordExpiry = 30 }));
                Assert.Equal(new[] { "SUBSCRIB", "PRICQRYQ" }, Sent(sent));
                Assert.True(poll.IndexProcessCompleted);
                Receive("PRICQRYP", Reply("PRICQRYP"));
                Assert.True(poll.MarketProcessCompleted);
            }
            finally
            {
                Cache.GetInstrumentMaster.Remove("ACME");
                Poll(null);
                Restore(old);
                Cache.UserContext = new UserContext();
            }
        }

        [Fact]
        public void A_watch_that_loads_subscribes_its_instruments_for_prices()
        {
            Queue sent = Requests();
            PollingController poll = Poll(sent);
            object[] old = Books();
            try
            {
                InstrumentMaster acme = LoadAcmeWatch();
                Assert.True(acme.MarketItemData.TradeInfo.IsSubscribed);
                Assert.Equal(new[] { "CONNECTMARKETFEED", "PRICQRYQ" }, Sent(sent));

                // A depth of the same instrument subscribes it again; the poll still asks for it.
                Cache.GetInstrumentMaster["ACME"] = acme;
                typeof(AppController).GetMethod("BaseUIManager_ProcessCompleted", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { new BaseObject { APITopic = "ACME" }, "DEPTHADDSCRIPT" });
                poll.SendStockQuery(0, 0);
                Assert.Equal(new[] { "PRICQRYQ" }, Sent(sent));
            }
            finally
            {
                Cache.GetInstrumentMaster.Remove("ACME");
                Poll(null);
                Restore(old);
            }
        }

        /// <summary>
        /// An other board's watch asks for its ticks when it opens; its reply marks the board subscribed, so the
        /// other-market poll asks for the ticks after the last one, until the watch closes.
        /// </summary>
        [Fact]
        public void An_open_boards_ticks_are_polled_after_its_last_reply_until_its_watch_closes()
        {
            Queue sent = Requests();
            PollingController poll = Poll(sent);
            var old = Cache.OtherMarketRequestInfo;
            MethodInfo watch = typeof(AppController).GetMethod("BaseUIManager_ProcessCompleted", BindingFlags.NonPublic | BindingFlags.Static);
            try
            {
                Cache.OtherMarketRequestInfo = new Dictionary<OtherMarket, OtherMarketInfo>();
                Cache.UserContext = new UserContext { UserLoggedOnStatus = "1" };
                var oddLot = new OtherMarketOrder { SubjectId = (short)OtherMarket.Oddlot, Mode = default(OtherMarketMode).ToString() };
                watch.Invoke(null, new object[] { new UIManagerTransactions { RequestObject = oddLot, UniqueRequestID = "1" }, "RECREQ" });
                Assert.Equal(new[] { "RECREQ" }, Sent(sent));

                Receive("ODDTCKM", Reply("ODDTCKM", new OtherMarketOrder { SubjectId = (short)OtherMarket.Oddlot, LastSequnceNUM = 1 }));
                poll.OtherMarketPollingRequest();
                OtherMarketOrder asked = Assert.IsType<OtherMarketOrder>(sent.Pop());
                Assert.Equal(new object[] { "RECREQ", (short)OtherMarket.Oddlot, 1L }, new object[] { asked.APITopic, asked.SubjectId, asked.StartSequnceNUM });

                // A reply to the last poll that comes after the watch closed leaves the board unpolled.
                watch.Invoke(null, new object[] { new UIManagerTransactions { RequestObject = oddLot }, "UI_REMRECREQ" });
                Receive("ODDTCKM", Reply("ODDTCKM", new OtherMarketOrder { SubjectId = (short)OtherMarket.Oddlot, LastSequnceNUM = 2 }));
                poll.OtherMarketPollingRequest();
                Assert.Empty(Sent(sent));
            }
            finally
            {
                Cache.OtherMarketRequestInfo = old;
                Poll(null);
                Cache.UserContext = new UserContext();
            }
        }

        /// <summary>
        /// The controller's price poll, its market data requests going to Sent; none when Sent is null.
        /// </summary>
        static PollingController Poll(Queue Sent)
        {
            object adaptor = typeof(AppController).GetField("objAdaptor", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            PollingController poll = null;
            if (Sent != null)
            {
                typeof(FenbeNor.Adaptor.Adaptor).GetField("m_MarketDataOutGoingObjQueue", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(adaptor, Sent);
                poll = new PollingController((FenbeNor.Adaptor.Adaptor)adaptor);
            }
            typeof(AppController).GetField("ObjPoll", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, poll);
            return poll;
        }

        /// <summary>
        /// A watch loads ACME (CSE equity), as the controller is told of a watch that opens.
        /// </summary>
        static InstrumentMaster LoadAcmeWatch()
        {
            InstrumentMaster acme = new InstrumentMaster();
            acme.StockItemData.UniqueSymbol = "ACME";
            acme.StockItemData.Exchange_Product = "CSE_EQUITY";
            typeof(AppController).GetMethod("BaseUIManager_MarketWatchLoad", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { null, new Dapfor.Net.Data.ThreadSafeBindingList<InstrumentMaster> { acme }, "LoadWatch" });
            return acme;
        }

        /// <summary>
        /// An alert that fired, and so left the alert list, while it was open for modification: its modification
        /// changes nothing and the alerts listed stay as they are.
        /// </summary>
        [Fact]
        public void The_modification_of_an_alert_that_fired_meanwhile_leaves_the_alerts_as_they_are()
        {
            var old = Cache.AlertSettings;
            try
            {
                Cache.AlertSettings = new Dapfor.Net.Data.ThreadSafeBindingList<FenbeNor.CacheManager.AlertEngine> { new FenbeNor.CacheManager.AlertEngine { AlertValue = 100 } };
                var fired = new FenbeNor.CacheManager.AlertEngine { AlertValue = 200 };
                var modified = new FenbeNor.CacheManager.AlertEngine { APITopic = "MODIFY", AlertValue = 250 };
                typeof(AppController).GetMethod("BaseUIManager_ProcessCompleted", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { new UIManagerTransactions { ParamObject = modified, RequestObject = fired }, "ALERTREQ" });
                Assert.Equal(100, Cache.AlertSettings.Single().AlertValue);
            }
            finally
            {
                Cache.AlertSettings = old;
            }
        }

        [Fact]
        public void A_query_book_reply_lets_the_books_refresh_again()
        {
            Requests();
            foreach (string topic in new[] { "ORBQRYRP", "TRDQRYRP", "ACCVIEWP", "CASHQRYP", "MRGNDP", "DORBQYRP", "SPORQYRP" })
            {
                Cache.SuccessDownload = false;
                Receive(topic, Reply(topic));
                Assert.True(Cache.SuccessDownload, topic);
            }
        }

        /// <summary>
        /// The reply names a trade's product by its code (5), the summary by its name, as the local trades are.
        /// </summary>
        [Fact]
        public void The_trades_of_the_trade_history_are_summed_per_product()
        {
            Requests();
            object[] old = Books();
            try
            {
                Orders trade = Order("FULLY EXECUTED", 100000);
                trade.TradedQty = 100;
                trade.TradeValue = 1000;
                Receive("TRDQRYRP", Reply("TRDQRYRP", trade));
                TotalTradeSummary summary = Cache.TotalTradeQuerySummaryDataSource.Single();
                Assert.Equal(new object[] { "EQUITY", 100L, 1000.0 }, new object[] { summary.Product, summary.TotalBuyQty, summary.TotalBuyValue });
            }
            finally
            {
                Cache.TotalTradeQuerySummaryCache.Clear();
                Cache.TotalTradeQuerySummaryDataSource.Clear();
                Restore(old);
            }
        }

        /// <summary>
        /// The statements ask on ACCVIEWQ; each entry of the reply, read with the shipped templates, names its query
        /// type and carries its statement, which fills the list of the statement of that type: here a stock of the
        /// stock statement (2), whose exchange's most available for sale a SELL on it starts at, and the margin statement
        /// (1), whose segments make its totals.
        /// </summary>
        [Fact]
        public void The_account_view_fills_the_stock_and_margin_statements_with_their_entries()
        {
            Queue sent = Requests();
            var stocks = new System.ComponentModel.BindingList<BaseObject>();
            var margin = new System.ComponentModel.BindingList<BaseObject> { new FenbeNor.ObjectFactory.Accounting.MarginStatementDetailInfo() };
            MethodInfo toController = typeof(AppController).GetMethod("BaseUIManager_ProcessCompleted", BindingFlags.NonPublic | BindingFlags.Static);
            toController.Invoke(null, new object[] { new UIManagerTransactions { RequestObject = new FenbeNor.ObjectFactory.Accounting.AccoutingQueryRequest { AccountQueryType = "2" }, DataBinding = stocks, UniqueRequestID = "S1" }, "StockStatement" });
            toController.Invoke(null, new object[] { new UIManagerTransactions { RequestObject = new FenbeNor.ObjectFactory.Accounting.AccoutingQueryRequest { AccountQueryType = "1" }, DataBinding = margin, UniqueRequestID = "M1" }, "MarginStatement" });
            Assert.Equal(new[] { "ACCVIEWQ", "ACCVIEWQ" }, Sent(sent));

            var wire = new FenbeNor.MessageFormatter.DataPacker();
            wire.PackShort(1, Swap);
            wire.PackString("2", 2);
            wire.PackShort(1, Swap);
            foreach (string text in new[] { "INV001", "Investor One", "ACMED29", "ACMED29" })
                wire.PackString(text, text == "Investor One" ? 30 : text == "INV001" ? 12 : 20);
            wire.PackString("9", 8);
            wire.PackString("Acme Debenture~DEBT", 60);
            foreach (long value in new long[] { 200, 200, 0, 10, 0, 210, 1000000, 1020000, 214200000, 0, 4200000 })
                wire.PackLongLong(value, Swap);
            wire.PackShort(1, Swap);
            wire.PackString("CSE", 8);
            foreach (long value in new long[] { 10, 0, 0, 10, 210 })
                wire.PackLongLong(value, Swap);
            Receive("ACCVIEWP", Unpack("ACCVIEWP", wire));

            wire = new FenbeNor.MessageFormatter.DataPacker();
            wire.PackShort(1, Swap);
            wire.PackString("1", 2);
            wire.PackShort(1, Swap);
            wire.PackString("N", 1);
            foreach (long value in new long[] { 10000000000, 0, 0, 0, 0, 0, 0, 0 })
                wire.PackLongLong(value, Swap);
            wire.PackShort(1, Swap);
            wire.PackString("5", 8);
            wire.PackString("Y", 1);
            wire.PackString("Y", 1);
            foreach (long value in new long[] { 0, 0, 0, 0, 2500000, 400000, 10000000 })
                wire.PackLongLong(value, Swap);
            Receive("ACCVIEWP", Unpack("ACCVIEWP", wire));

            var stock = (FenbeNor.ObjectFactory.Accounting.StockStatementDetailInfo)stocks.Single();
            Assert.Equal(new object[] { "ACMED29", "DEBT", "Acme Debenture", 210L, 21420.0, 210L }, new object[] { stock.Symbol, stock.Product, stock.Description, stock.BalanceNetQty, stock.BalanceMktValue, stock.LmtMaxAvailForSale_First });
            var statement = (FenbeNor.ObjectFactory.Accounting.MarginStatementDetailInfo)margin.Single();
            Assert.Equal(new[] { 1000000.0, 40, 1000, 250, 1250 }, new[] { statement.ClosingBalance, statement.EquitySalesProceeds, statement.EQPurchases, statement.MarginHeld, statement.MarginUsage });
        }

        /// <summary>
        /// The trader limit shows the first entry of its list: the limits of the product asked for, which the request
        /// packs and the reply's entry carries.
        /// </summary>
        [Fact]
        public void The_trader_limit_asks_for_its_product_and_shows_that_products_limits()
        {
            Queue sent = Requests();
            var limits = new System.ComponentModel.BindingList<BaseObject>();
            typeof(AppController).GetMethod("BaseUIManager_ProcessCompleted", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] {
                new UIManagerTransactions { RequestObject = new TraderLimit { Product = "9" }, DataBinding = limits, UniqueRequestID = "L1" }, "TRADER_LIMIT_REQUEST" });
            var request = (BaseObject)sent.Pop();
            var packed = new FenbeNor.MessageFormatter.DataPacker();
            Shipped.Value.PackData(new Dictionary<string, BaseObject> { { "AppHeader", new AppHeader { AppMsgType = "TRDLIMRQ" } }, { "Transactional.TraderLimit", request } }, "TRDLIMRQ", ref packed);
            Assert.Equal(Shipped.Value.GetAppHeaderSize() + 8, packed.DataStreamList.Count);

            var wire = new FenbeNor.MessageFormatter.DataPacker();
            wire.PackShort(1, Swap);
            wire.PackInt(20261215, Swap);
            wire.PackInt(101500, Swap);
            wire.PackString("9", 8);
            wire.PackString("", 10);
            foreach (long value in new long[] { 1000000, 10000000, 10000000, 100000000, 300, 300000000 })
                wire.PackLongLong(value, Swap);
            for (int i = 0; i < 8; i++)
                wire.PackLongLong(i == 4 ? 300000000 : 0, Swap);
            Receive("TRDLIMRP", Unpack("TRDLIMRP", wire));
            var limit = (TraderLimit)limits.Single();
            Assert.Equal(new object[] { "9", 10000000L, 300L, 30000.0 }, new object[] { limit.Product, limit.MaxValPerOrder, limit.CurrCumQty, limit.CurrCumBuyTradeVal });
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

        /// <summary>
        /// The debt order entry's yield request goes out as CMPYLDRQ carrying the request's ID, which its shipped
        /// template packs; the CMPYLDRP reply, read with its template, reaches the order entry under that ID.
        /// </summary>
        [Fact]
        public void The_yield_request_packs_its_request_ID_and_the_reply_comes_back_under_it()
        {
            Queue queue = Requests();
            typeof(AppController).GetMethod("BaseUIManager_ProcessCompleted", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] {
                new UIManagerTransactions { RequestObject = new ComputeYield { Symbol = "ACMED29", Side = "1", OrderQty = 10, InputIndicator = "P", Price = 101.22 }, UniqueRequestID = "Y42" }, "CMPYLDRQ" });
            var request = (ComputeYield)queue.Pop();
            Assert.Equal("CMPYLDRQ", request.APITopic);
            var packed = new FenbeNor.MessageFormatter.DataPacker();
            Shipped.Value.PackData(new Dictionary<string, BaseObject> { { "AppHeader", new AppHeader { AppMsgType = "CMPYLDRQ" } }, { "Transactional.ComputeYield", request } }, "CMPYLDRQ", ref packed);
            Assert.Contains("Y42", System.Text.Encoding.ASCII.GetString(packed.DataStreamList.ToArray()));

            var wire = new FenbeNor.MessageFormatter.DataPacker();
            wire.PackShort(1, Swap);
            Shipped.Value.PackData(new Dictionary<string, BaseObject> { { "Transactional.ComputeYield", new ComputeYield { Symbol = "ACMED29", Price = 101.22, Yield = 11.5081, UniqueRequestID = "Y42" } } }, "COMPUTEYIELD", ref wire);
            var received = new List<ComputeYield>();
            ServerDataRecivedCompleted entry = (data, topic, uid) => { if (topic == "CMPYLDRP") received.Add((ComputeYield)data); };
            Cache.ServerDataRecived += entry;
            try
            {
                Receive("CMPYLDRP", Unpack("CMPYLDRP", wire));
            }
            finally
            {
                Cache.ServerDataRecived -= entry;
            }
            Assert.Equal(new object[] { "Y42", 11.5081 }, new object[] { received.Single().UniqueRequestID, received.Single().Yield });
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

        static readonly Lazy<SerializableDictionary<string, string>> Classes = new Lazy<SerializableDictionary<string, string>>(() =>
        {
            using (Stream file = File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "DataSource", "APIClass.xml")))
                return (SerializableDictionary<string, string>)new System.Xml.Serialization.XmlSerializer(typeof(SerializableDictionary<string, string>)).Deserialize(file);
        });

        [Fact]
        public void A_bulk_delete_of_all_products_goes_out_with_its_template_one_product_after_each_reply()
        {
            Queue sent = Requests();
            try
            {
                Orders filters = new Orders { APITopic = "BULKDLRQ", ClientID = " ", ExDestination = "CSE", Product = "ALL", Symbol = " ", Side = " ", BoardID = "ALL" };
                typeof(AppController).GetMethod("BaseUIManager_ProcessCompleted", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { filters, "BULKDLRQ" });
                var first = (Orders)sent.Pop();
                Assert.Equal("5", first.Product);
                Assert.True(Packed(first).DataStreamList.Count > Shipped.Value.GetAppHeaderSize());
                Receive("BULKDLRP", Reply("BULKDLRP"));
                Assert.Equal("13", ((Orders)sent.Pop()).Product);
            }
            finally
            {
                ((List<string>)typeof(AppController).GetField("ObjBulkDeleteMap", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
            }
        }

        /// <summary>
        /// A basket: its margin group is found by the products the logon's groups cover, its margin check goes out with
        /// its template and the reply fills the boxes bound to the check; its active orders go out one after each
        /// reply, and the last reply completes the basket.
        /// </summary>
        [Fact]
        public void A_basket_checks_its_margin_and_places_its_active_orders_one_per_reply()
        {
            Queue sent = Requests();
            var statuses = new List<string>();
            BatchOrderConfirmed status = (index, state) => statuses.Add(state);
            Cache.BatchOrderStatusChanged += status;
            try
            {
                var groups = new FenbeNor.MessageFormatter.DataPacker();
                groups.PackShort(1, Swap);
                groups.PackLongLong(1, Swap);
                groups.PackString("DEFAULT", 20);
                groups.PackShort(1, Swap);
                groups.PackString("CSE", 8);
                groups.PackString("5", 8);
                Receive("MRNGPRP", Unpack("MRNGPRP", groups));
                Assert.Equal("5", Cache.ApplicationCache.MarginGroupInfoCacheDict["DEFAULT"].MarginDetails.Single().Product);

                var check = new BasketMargin { ClientID = "INV001", MarginGroupNo = 1, Product = "5", Segment = "1", MarginValue = 20000 };
                typeof(AppController).GetMethod("BaseUIManager_ProcessCompleted", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { new UIManagerTransactions { RequestObject = check, RequestType = "MRGCHKQ" }, "MRGCHKQ" });
                Assert.True(Packed((BaseObject)sent.Pop()).DataStreamList.Count > Shipped.Value.GetAppHeaderSize());
                var answer = new FenbeNor.MessageFormatter.DataPacker();
                answer.PackShort(1, Swap);
                answer.PackString("INV001", 12);
                foreach (long value in new long[] { 1, 200000000, 999000000000, 0 })
                    answer.PackLongLong(value, Swap);
                Receive("MRGCHKP", Unpack("MRGCHKP", answer));
                Assert.Equal(new[] { 99900000, 0.0 }, new[] { check.AvailableMargin, check.ShortbyLimit });

                var basket = new Dapfor.Net.Data.ThreadSafeBindingList<Orders>();
                foreach (string symbol in new[] { "INIT", "ACME", "STRK" })
                    basket.Add(new Orders { IsBasketOrder = true, Active = symbol != "ACME", ExDestination = "CSE", Product = "5", BoardID = "NR", Symbol = symbol, Side = "BUY", OrderType = "MKT", OrderQty = 10 });
                typeof(AppController).GetMethod("BaseUIManager_BatchOrderUploadCompleted", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { basket, "BasketOrderPlaced" });
                Assert.Equal("INIT", ((Orders)sent.Pop()).Symbol);
                Receive("EQORADRP", Reply("EQORADRP"));
                Assert.Equal("STRK", ((Orders)sent.Pop()).Symbol);
                Assert.Equal(0, sent.Count);
                Receive("EQORADRP", Reply("EQORADRP"));
                Assert.Equal("BASKETCOMPLETED", statuses.Last());
            }
            finally
            {
                Cache.BatchOrderStatusChanged -= status;
                Cache.ApplicationCache.MarginGroupInfoCacheDict.Remove("DEFAULT");
            }
        }
            /// <summary>
        /// An IPO application or fund order as its screen hands it to the controller: the topic it goes out on, and
        /// its fields read back from the bytes that the shipped template packs (as the stand-in reads them).
        /// </summary>
        static FenbeNor.ObjectFactory.InvestmentMaster.InvestMaster SendInvestment(Queue Queue, FenbeNor.ObjectFactory.InvestmentMaster.InvestMaster Asked, string Type, string Topic)
        {
            var parser = Shipped.Value;
            typeof(AppController).GetMethod("BaseUIManager_ProcessCompleted", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { new UIManagerTransactions { RequestObject = Asked, UniqueRequestID = Guid.NewGuid().ToString() }, Type });
            var request = (BaseObject)Queue.Pop();
            Assert.Equal(Topic, request.APITopic);
            var packed = new FenbeNor.MessageFormatter.DataPacker();
            parser.PackData(new Dictionary<string, BaseObject> { { "AppHeader", new AppHeader { AppMsgType = Topic } }, { "InvestmentMaster.InvestMaster", request } }, Topic, ref packed);
            var body = new FenbeNor.MessageFormatter.DataPacker { DataStream = packed.DataStreamList.ToArray(), StartPosition = (int)parser.GetAppHeaderSize() };
            var read = new FenbeNor.ObjectFactory.InvestmentMaster.InvestMaster();
            foreach (var field in FenbeNor.MessageFormatter.APIParser.APIData[Topic].FieldList.Where(f => f.HeaderRefName == null))
            {
                BaseObject part = read.GetRefObject(field.ClassID) ?? read;
                parser.UnPackField(ref part, field, body);
                if (field.m_SeqFieldList.Count > 0)
                    parser.UnPackSeqData(ref part, field, ref body, Topic);
            }
            return read;
        }

        /// <summary>
        /// A book's query as the screen raises it (IPOQRYRQ, its list kept) and the records of its IPOQRYRP, each
        /// written as the stand-in writes it: its kind, then its template.
        /// </summary>
        static System.ComponentModel.BindingList<BaseObject> QueryInvestments(Queue Queue, string Book, string QueryType, string Product, params Tuple<string, string, BaseObject>[] Records)
        {
            var parser = Shipped.Value;
            var rows = new System.ComponentModel.BindingList<BaseObject>();
            var query = new FenbeNor.ObjectFactory.Investments.Transactional.InvOrders { QueryType = QueryType, CIFFCode = Product, ClientID = "INV001" };
            typeof(AppController).GetMethod("BaseUIManager_ProcessCompleted", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { new UIManagerTransactions { RequestObject = query, DataBinding = rows, UniqueRequestID = Guid.NewGuid().ToString() }, Book });
            Assert.Equal(new[] { "IPOQRYRQ" }, Sent(Queue));
            var wire = new FenbeNor.MessageFormatter.DataPacker();
            wire.PackString(QueryType, 1);
            wire.PackShort(1, Swap);
            wire.PackString(Product, 3);
            wire.PackString("Y", 1);
            wire.PackShort((short)Records.Length, Swap);
            foreach (var record in Records)
            {
                wire.PackString(record.Item1, 1);
                parser.PackData(new Dictionary<string, BaseObject> { { record.Item3.GetType().FullName.Substring("FenbeNor.ObjectFactory.".Length), record.Item3 } }, record.Item2, ref wire);
            }
            Cache.SuccessDownload = false;
            Receive("IPOQRYRP", Unpack("IPOQRYRP", wire));
            Assert.True(Cache.SuccessDownload);
            return rows;
        }

        [Fact]
        public void An_IPO_application_goes_out_with_its_bids_and_the_book_shows_it_back_with_its_bids_and_applicant()
        {
            Queue queue = Requests();
            var application = new FenbeNor.ObjectFactory.InvestmentMaster.InvestMaster();
            application.OrdersInfo.ClientID = "INV001";
            application.OrdersInfo.Side = "1";
            application.OrdersInfo.CIFFCode = "IPO";
            application.OrdersInfo.IpoMfUniqueSymbol = "NSE-14-SUNPOWER";
            application.OrdersInfo.ApplicationNumber = "5001";
            application.OrdersInfo.NoOfOrderLegs = 2;
            application.OrdersInfo.AddLegList(new FenbeNor.ObjectFactory.Investments.Transactional.LegRecord { BidQty = 100, BidPrice = 105 });
            application.OrdersInfo.AddLegList(new FenbeNor.ObjectFactory.Investments.Transactional.LegRecord { BidQty = 50, BidPrice = 108 });
            application.DPDetailInfo.DpNo = "IN300001";
            var read = SendInvestment(queue, application, "Send IPO Order", "IPOORDQ");
            Assert.Equal(new[] { "INV001", "1", "NSE-14-SUNPOWER", "5001", "IN300001" },
                new[] { read.OrdersInfo.ClientID, read.OrdersInfo.Side, read.OrdersInfo.IpoMfUniqueSymbol, read.OrdersInfo.ApplicationNumber, read.DPDetailInfo.DpNo }.Select(t => t.Trim()));
            var bids = Enumerable.Range(0, 2).Select(i => (FenbeNor.ObjectFactory.Investments.Transactional.LegRecord)read.OrdersInfo.GetObjectFromList(i)).Select(b => b.BidQty + "@" + b.BidPrice);
            Assert.Equal(new[] { "100@105", "50@108" }, bids);

            var rows = QueryInvestments(queue, "IpoOrderBook", "S", "IPO",
                Tuple.Create("O", "INVORDER", (BaseObject)new FenbeNor.ObjectFactory.Investments.Transactional.OrdersDetail { OrderCode = "2700001", UserCode = "INV001", IPOStatus = "Accepted", Side = "Bid" }),
                Tuple.Create("L", "INVLEG", (BaseObject)new FenbeNor.ObjectFactory.Investments.Transactional.LegRecord { LegNo = 1, BidQty = 100, BidPrice = 105 }),
                Tuple.Create("L", "INVLEG", (BaseObject)new FenbeNor.ObjectFactory.Investments.Transactional.LegRecord { LegNo = 2, BidQty = 50, BidPrice = 108 }),
                Tuple.Create("A", "INVAPPLICANT", (BaseObject)new FenbeNor.ObjectFactory.InvestorInfo.JointDPDetailInfo { ApplicantName2 = "Second Holder" }));
            var shown = (FenbeNor.ObjectFactory.Investments.Transactional.OrdersDetail)rows.Single();
            Assert.Equal("2700001", shown.OrderCode.Trim());
            Assert.Equal(new long[] { 100, 50 }, shown.OrdersLegRecordInfoList.Cast<FenbeNor.ObjectFactory.Investments.Transactional.LegRecord>().Select(b => b.BidQty));
            Assert.Equal("Second Holder", ((FenbeNor.ObjectFactory.InvestorInfo.JointDPDetailInfo)shown.JointDPDetailInfoList.Single()).ApplicantName2.Trim());
        }

        [Fact]
        public void A_fund_redemption_goes_out_with_its_units_and_the_holdings_reply_gives_each_holding_its_transactions()
        {
            Queue queue = Requests();
            var redemption = new FenbeNor.ObjectFactory.InvestmentMaster.InvestMaster();
            redemption.OrdersInfo.ClientID = "INV001";
            redemption.OrdersInfo.Side = "4";
            redemption.OrdersInfo.CIFFCode = "MF";
            redemption.OrdersInfo.IpoMfUniqueSymbol = "120001";
            redemption.OrdersInfo.MFUnits = 50.5;
            var read = SendInvestment(queue, redemption, "Send CheckAPI MF Order", "MFCKREQ");
            Assert.Equal(new[] { "4", "120001" }, new[] { read.OrdersInfo.Side.Trim(), read.OrdersInfo.IpoMfUniqueSymbol.Trim() });
            Assert.Equal(50.5, read.OrdersInfo.MFUnits);

            Func<string, double, FenbeNor.ObjectFactory.Investments.Transactional.Holding> transaction = (type, units) =>
                new FenbeNor.ObjectFactory.Investments.Transactional.Holding { UserCode = "INV001", fenbeNorUniqueSymbol = "120001", MFUnits = units, TxnType = type };
            var rows = QueryInvestments(queue, "MutualFundHolding", "H", "MF",
                Tuple.Create("H", "MFHOLDING", (BaseObject)new FenbeNor.ObjectFactory.Investments.Transactional.Holding { UserCode = "INV001", fenbeNorUniqueSymbol = "120001", MFUnits = 172.0994, NAV = 45.25 }),
                Tuple.Create("T", "MFHOLDING", (BaseObject)transaction("B", 200)),
                Tuple.Create("T", "MFHOLDING", (BaseObject)transaction("B", 22.0994)),
                Tuple.Create("T", "MFHOLDING", (BaseObject)transaction("S", 50)));
            var holding = (FenbeNor.ObjectFactory.Investments.Transactional.Holding)rows.Single();
            Assert.Equal(172.0994, holding.MFUnits);
            var moves = holding.HoldingDetailInfoList.Cast<FenbeNor.ObjectFactory.Investments.Transactional.Holding>().ToList();
            Assert.Equal(new[] { 200, 22.0994, 0 }, moves.Select(m => m.SubsMFUnits));
            Assert.Equal(new[] { 0, 0, 50.0 }, moves.Select(m => m.RedeemMFUnits));
        }
    }
}
