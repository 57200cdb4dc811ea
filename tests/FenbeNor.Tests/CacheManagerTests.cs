using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.ObjectFactory.Transactional;
using Xunit;
using Cache = FenbeNor.CacheManager.CacheManager;

namespace FenbeNor.Tests
{
    public class CacheManagerTests
    {
        static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "cache" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        static ServerConfig Server(string name, string ip, int port)
        {
            return new ServerConfig { ServerName = name, DisplayName = name, IPAddress = ip, Port = port };
        }

        [Fact]
        public void The_saved_server_list_reloads_with_its_entries_ports_and_active_server()
        {
            ServerConfigMaster oldConfig = Cache.ServerConfigMaster;
            try
            {
                Cache.ServerConfigMaster = new ServerConfigMaster();
                Cache.ServerConfigMaster.ServerDetails.Add("Primary", Server("Primary", "127.0.0.1", 8000));
                Cache.ServerConfigMaster.ServerDetails.Add("Backup", Server("Backup", "127.0.0.2", 8001));
                Cache.ServerConfigMaster.ProxyServerDetails.Add("Proxy", Server("Proxy", "127.0.0.3", 3128));
                // As the logon settings do when the user picks a server and applies.
                Assert.True(Cache.UpdateActiveServerConfig("Backup", string.Empty, false));
                string file = Path.Combine(NewFolder(), "TxServerDetails.xml");
                Cache.SaveServerConfigMasterDB(file);

                Cache.ServerConfigMaster = new ServerConfigMaster();
                Cache.LoadServerConfigMasterDB(file);

                ServerConfig active = Cache.ServerConfigMaster.GetActiveConfig();
                Assert.Equal("Backup", active.DisplayName);
                Assert.Equal("127.0.0.2", active.IPAddress);
                Assert.Equal(8001, active.Port);
                Assert.Equal(2, Cache.ServerConfigMaster.ServerDetailsBind.Count);
                Assert.False(Cache.ServerConfigMaster.ServerDetails["Primary"].IsEnabled);
                Assert.Equal(3128, Cache.ServerConfigMaster.ProxyServerDetailsBind[0].Port);
                Assert.Null(Cache.ServerConfigMaster.GetActiveProxyConfig());
            }
            finally
            {
                Cache.ServerConfigMaster = oldConfig;
            }
        }

        /// <summary>
        /// The user's workspace folder lies under the program's folder (CFG\Workspace\user); this
        /// user name leads from there to the folder given.
        /// </summary>
        static string UserLeadingTo(string folder)
        {
            string workspace = Path.Combine(Application.StartupPath, "CFG", "Workspace");
            int depth = workspace.Split(new[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries).Length;
            return string.Concat(Enumerable.Repeat("..\\", depth)) + folder.Substring(Path.GetPathRoot(folder).Length);
        }

        [Fact]
        public void The_saved_application_settings_reload_with_the_message_centre_font_when_no_application_font_is_set()
        {
            ApplicationSettingsMaster oldSettings = Cache.ApplicationSettings;
            string oldUser = Cache.LoggedInUser;
            try
            {
                string folder = NewFolder();
                Cache.LoggedInUser = UserLeadingTo(folder);
                Cache.ApplicationSettings = new ApplicationSettingsMaster();
                Cache.ApplicationSettings.ApplicationFont = null;
                Cache.ApplicationSettings.MsgCenterFont = new Font(FontFamily.GenericSansSerif, 14f, FontStyle.Bold);
                Cache.ApplicationSettings.RetainInformation.RetainEQOrderQty = true;

                Cache.SaveApplicationSettingsDB();
                ApplicationSettingsMaster loaded = Cache.LoadApplicationSettingsDB(Cache.GetActiveUserAppSettingsPath());

                Assert.True(File.Exists(Path.Combine(folder, "ApplicationSetings.xml")));
                Assert.Equal(Cache.ApplicationSettings.MsgCenterFont, loaded.MsgCenterFont);
                Assert.True(loaded.RetainInformation.RetainEQOrderQty);
            }
            finally
            {
                Cache.ApplicationSettings = oldSettings;
                Cache.LoggedInUser = oldUser;
            }
        }

        [Fact]
        public void The_chosen_language_is_saved_and_reloaded_as_the_only_active_one()
        {
            LanguageMasterWrapper oldLanguages = Cache.LanguageDB;
            LanguageMaster oldActive = Cache.ActiveLanguage;
            TxThemes oldTheme = Cache.CurrentTheme;
            try
            {
                Cache.LanguageDB = new LanguageMasterWrapper();
                Cache.LanguageDB.Languages.Add(new LanguageMaster { LocalDescription = "English", IsEnabled = true });
                Cache.LanguageDB.Languages.Add(new LanguageMaster { LocalDescription = "Sinhala" });
                string file = Path.Combine(NewFolder(), "Languages.xml");

                Cache.UpdateActiveLanguage("Sinhala", string.Empty);
                Cache.SaveLanguageMasterDB(file);
                Cache.LanguageDB = new LanguageMasterWrapper();
                Cache.LoadLanguageMasterDB(file);

                Assert.Equal("Sinhala", Cache.ActiveLanguage.LocalDescription);
                Assert.Equal(2, Cache.LanguageDB.LanguagesBindings.Count);
                Assert.False(Cache.LanguageDB.Languages[0].IsEnabled);

                // A language the list does not hold keeps the choice.
                Cache.UpdateActiveLanguage("Klingon", string.Empty);
                Assert.Equal("Sinhala", Cache.ActiveLanguage.LocalDescription);
            }
            finally
            {
                Cache.LanguageDB = oldLanguages;
                Cache.ActiveLanguage = oldActive;
                Cache.CurrentTheme = oldTheme;
            }
        }

        static FenbenorEnum Item(string text)
        {
            return new FenbenorEnum { DisplayString = text, APIValue = text };
        }

        /// <summary>
        /// Sets an alert on a new index as the controller does and counts the alerts raised while
        /// the index takes the values given.
        /// </summary>
        static int IndexAlerts(string condition, bool repetitive, params double[] values)
        {
            IndexStatDetailInfo index = new IndexStatDetailInfo();
            AlertEngine alert = new AlertEngine { AlertTypes = Item("INDEX"), AlertFactors = Item("IndexValue"), AlertConditions = Item(condition), AlertValue = 2500, IsRepetive = repetitive };
            int raised = 0;
            alert.PropertyChanged += (sender, e) => { Assert.Equal(condition, e.PropertyName); raised++; };
            alert.SetAlert(index);
            foreach (double value in values)
                index.IndexValue = value;
            return raised;
        }

        [Fact]
        public void Alerts_fire_on_their_condition_once_unless_repetitive_and_never_on_an_unknown_condition()
        {
            Assert.Equal(2, IndexAlerts("Equals", true, 2500, 2400, 2500));
            Assert.Equal(2, IndexAlerts("Is Greater Than", true, 2400, 2501, 2500, 2600));
            Assert.Equal(1, IndexAlerts("Is Lesser Than", false, 2600, 2400, 2300));
            Assert.Equal(0, IndexAlerts("Between", true, 2400, 2500, 2600));

            // A price alert watches the instrument's trade price.
            InstrumentMaster instrument = new InstrumentMaster();
            AlertEngine price = new AlertEngine { AlertTypes = Item("PRICE"), AlertFactors = Item("MarketTradePrice"), AlertConditions = Item("Is Greater Than"), AlertValue = 100 };
            int raised = 0;
            price.PropertyChanged += (sender, e) => raised++;
            price.SetAlert(instrument);
            instrument.MarketItemData.TradeInfo.MarketTradePrice = 99;
            instrument.MarketItemData.TradeInfo.MarketTradePrice = 101;
            instrument.MarketItemData.TradeInfo.MarketTradePrice = 102;
            Assert.Equal(1, raised);
        }

        [Fact]
        public void An_index_is_listed_when_its_sector_is_known_with_or_without_the_exchange()
        {
            Dictionary<string, SectorDetails> oldSectors = Cache.SectorDetails;
            try
            {
                Cache.SectorDetails = new Dictionary<string, SectorDetails>();
                Cache.SectorDetails.Add("Banks", new SectorDetails { SectorName = "Banks" });

                Assert.True(Cache.IsSectorFound("Banks"));
                Assert.True(Cache.IsSectorFound("Banks_CSE"));
                Assert.False(Cache.IsSectorFound("ASPI_CSE"));
            }
            finally
            {
                Cache.SectorDetails = oldSectors;
            }
        }

        /// <summary>
        /// An exchange's instruments are listed for the board asked for, with spot items, which carry no board, only when
        /// allowed; the board "ALL" lists every board.
        /// </summary>
        [Fact]
        public void The_instruments_listed_for_a_board_are_that_boards_alone()
        {
            var old = new object[] { Cache.GetInstrumentMaster, Cache.ExchangeProdStockItems, Cache.ExchangeProdTradeItems };
            try
            {
                Cache.GetInstrumentMaster = new Dictionary<string, InstrumentMaster>();
                Cache.ExchangeProdStockItems = new ThreadSafeDictionary<string, ThreadSafeDictionary<string, string>>();
                Cache.ExchangeProdTradeItems = new ThreadSafeDictionary<string, IList<string>>();
                foreach (string[] fields in new[] { new[] { "CSE-5-ACME", "NR", null }, new[] { "CSE-5-ACMEOD", "OD", null }, new[] { "CSE-5-USD", null, "SPOT" } })
                {
                    InstrumentMaster script = new InstrumentMaster();
                    script.StockItemData.UniqueSymbol = fields[0];
                    script.StockItemData.Product = "EQUITY";
                    script.StockItemData.Status = "A";
                    script.StockItemData.BoardType = fields[1];
                    script.StockItemData.InstrumentGroup = fields[2];
                    Cache.AddInstrumentItemToExchangeProdBindingList("CSE_EQUITY", script);
                    Cache.AddInstrumentItemToExchangeProdDictionary("CSE_EQUITY", script);
                    Cache.GetInstrumentMaster.Add(fields[0], script);
                }
                Func<string, bool, string[]> listed = (board, spot) => Cache.GetStockBindingItems("CSE_EQUITY", "A", board, spot).Select(s => s.UniqueSymbol).ToArray();

                Assert.Equal(new[] { "CSE-5-ACME" }, listed("NR", false));
                Assert.Equal(new[] { "CSE-5-ACMEOD", "CSE-5-USD" }, listed("OD", true));
                Assert.Equal(new[] { "CSE-5-ACME", "CSE-5-ACMEOD" }, listed("ALL", false));
            }
            finally
            {
                Cache.GetInstrumentMaster = (Dictionary<string, InstrumentMaster>)old[0];
                Cache.ExchangeProdStockItems = (ThreadSafeDictionary<string, ThreadSafeDictionary<string, string>>)old[1];
                Cache.ExchangeProdTradeItems = (ThreadSafeDictionary<string, IList<string>>)old[2];
            }
        }

        /// <summary>
        /// A recommended fund with two NSE entries, its lookups built twice, is listed once under its fund, category
        /// and sub-category, with all funds and with the recommended ones.
        /// </summary>
        [Fact]
        public void A_fund_is_listed_once_in_its_category_whatever_its_NSE_entries_and_rebuilds()
        {
            var old = new object[] { Cache.GetMFInsrumentMaster, Cache.FundCategoryMap, Cache.RecommendedFundCategoryMap };
            try
            {
                MFInstrumentMaster fund = new MFInstrumentMaster { key = "NSE_1" };
                fund.MFItemData.Fund_Name = "Fund" + Guid.NewGuid().ToString("N");
                fund.MFItemData.SchemeCategory = "Equity";
                fund.MFItemData.SubCategory = "Large Cap";
                fund.GetPMFInsrumentMaster.Add("NSE_1", new FenbeNor.ObjectFactory.InvestmentMaster.PMFMaster { PartRecFlag = "Y" });
                fund.GetPMFInsrumentMaster.Add("NSE_2", new FenbeNor.ObjectFactory.InvestmentMaster.PMFMaster());
                Cache.GetMFInsrumentMaster = new Dictionary<string, MFInstrumentMaster> { { "1", fund } };
                Cache.FundCategoryMap = new Dictionary<string, Dapfor.Net.Data.ThreadSafeBindingList<MFInstrumentMaster>>();
                Cache.RecommendedFundCategoryMap = new Dictionary<string, Dapfor.Net.Data.ThreadSafeBindingList<MFInstrumentMaster>>();
                Cache.UpdateMFDictonary();
                Cache.UpdateMFDictonary();

                string key = "NSE_" + fund.MFItemData.Fund_Name + "_Equity_Large Cap";
                Assert.Equal(new[] { fund }, Cache.FundCategoryMap[key]);
                Assert.Equal(new[] { fund }, Cache.RecommendedFundCategoryMap[key]);
            }
            finally
            {
                Cache.GetMFInsrumentMaster = (Dictionary<string, MFInstrumentMaster>)old[0];
                Cache.FundCategoryMap = (Dictionary<string, Dapfor.Net.Data.ThreadSafeBindingList<MFInstrumentMaster>>)old[1];
                Cache.RecommendedFundCategoryMap = (Dictionary<string, Dapfor.Net.Data.ThreadSafeBindingList<MFInstrumentMaster>>)old[2];
            }
        }

        /// <summary>
        /// A phase response moves the index poll's last index date and time to its own date and time.
        /// </summary>
        [Fact]
        public void A_phase_response_marks_the_last_index_date_and_time_with_its_own()
        {
            long oldDate = Cache.m_lLastIndexDate, oldTime = Cache.m_lLastIndexTime;
            try
            {
                Cache.UpdatePhaseCache(new PhaseInfo { LastRespDate = 20261217, LastRespTime = 101530000 });

                Assert.Equal(20261217, Cache.m_lLastIndexDate);
                Assert.Equal(101530000, Cache.m_lLastIndexTime);
            }
            finally
            {
                Cache.m_lLastIndexDate = oldDate;
                Cache.m_lLastIndexTime = oldTime;
            }
        }

        [Fact]
        public void The_message_header_takes_the_field_that_PrepareAppHeaderHelper_names_for_the_request()
        {
            string folder = NewFolder();
            string file = Path.Combine(folder, "PrepareAppHeaderHelper.xml");
            string empty = Path.Combine(folder, "Empty.xml");
            SerializableDictionary<string, PrepareAppHeaderHelper> helpers = new SerializableDictionary<string, PrepareAppHeaderHelper>();
            helpers.Add("EQORADRQ", new PrepareAppHeaderHelper { Faciltiy = "EQORADRQ", ClassType = "Orders", SourceField = "ClientID" });
            Serialize(file, helpers);
            Serialize(empty, new SerializableDictionary<string, PrepareAppHeaderHelper>());
            try
            {
                Cache.LoadPrepareAppHeaderHelperDB(file);
                Orders order = new Orders { ClientID = "C1001" };

                Assert.Equal("C1001", Cache.GetAppHeaderValue("EQORADRQ", order));
                Assert.Null(Cache.GetAppHeaderValue("EQORMORQ", order));
                Assert.Null(Cache.GetAppHeaderValue("EQORADRQ", new FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest { ClientID = "C1001" }));
            }
            finally
            {
                Cache.LoadPrepareAppHeaderHelperDB(empty);
            }
        }

        /// <summary>
        /// A debt trade is worth its quantity at its price in the trade book and its summary: the debt master sets
        /// no contract ratios, which the value of the other products that are not equity is scaled by.
        /// </summary>
        [Fact]
        public void A_debt_trade_is_worth_its_quantity_at_its_price_in_the_trade_book_and_its_summary()
        {
            Cache.LoadEnumMasterDB(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "DataSource", "FenbeNorEnums.xml"));
            Dictionary<string, InstrumentMaster> oldMaster = Cache.GetInstrumentMaster;
            InstrumentMaster debt = new InstrumentMaster();
            debt.StockItemData.Product = "CORPBOND";
            debt.StockItemData.IsCurrency = true;
            Cache.GetInstrumentMaster = new Dictionary<string, InstrumentMaster> { { "CSE-9-ACMED29", debt } };
            try
            {
                Cache.AddLocalTradeBookCache(new Orders { TradeID = Guid.NewGuid().ToString("N"), ExDestination = "CSE", Product = "9", Symbol = "ACMED29", Side = "BUY", Price = 101.36, OrderQty = 10, TradedQty = 10 });

                Assert.Equal(1013.6, Cache.GetLocalTradeBookCache[0].TradeValue, 6);
                Assert.Equal(1013.6, Cache.TotalTradeSummaryCache["CSE_DEBT"].TotalBuyValue, 6);
            }
            finally
            {
                Cache.GetInstrumentMaster = oldMaster;
                Cache.TotalTradeSummaryCache.Remove("CSE_DEBT");
            }
        }

        /// <summary>
        /// A debt order that comes as a notification is worth its quantity at its price in the order book, as one that
        /// comes as an order is: debt is left out of the currency instruments' scaling.
        /// </summary>
        [Fact]
        public void A_notified_debt_order_is_worth_its_quantity_at_its_price_in_the_order_book()
        {
            Cache.LoadEnumMasterDB(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "DataSource", "FenbeNorEnums.xml"));
            Dictionary<string, InstrumentMaster> oldMaster = Cache.GetInstrumentMaster;
            InstrumentMaster debt = new InstrumentMaster();
            debt.StockItemData.Product = "CORPBOND";
            debt.StockItemData.IsCurrency = true;
            Cache.GetInstrumentMaster = new Dictionary<string, InstrumentMaster> { { "CSE-9-ACMED29", debt } };
            string id = Guid.NewGuid().ToString("N");
            NotificationHeader notification = new NotificationHeader();
            notification.AddNotificationHeaderEntries(new NotificationHeaderEntries { Orders = new Orders { OrderID = id, ExDestination = "CSE", Product = "9", Symbol = "ACMED29", Side = "BUY", Price = 101.36, OrderQty = 10, TradedQty = 10 } });
            try
            {
                Cache.AddLocalOrderBookCache(notification);

                Orders order = Cache.GetLocalOrderBookCache.Single(o => o.OrderID == id);
                Assert.Equal(new[] { 1013.6, 1013.6 }, new[] { Math.Round(order.OrderValue, 6), Math.Round(order.TradeValue, 6) });
            }
            finally
            {
                Cache.GetInstrumentMaster = oldMaster;
                Cache.GetLocalOrderBookCache.Remove(Cache.GetLocalOrderBookCache.Single(o => o.OrderID == id));
            }
        }

        /// <summary>
        /// A known trade takes an update stamped on a later day, even when its time of day is earlier than the stored one, and
        /// keeps it against a notification stamped earlier.
        /// </summary>
        [Fact]
        public void A_known_trade_takes_an_update_from_a_later_day_with_an_earlier_time()
        {
            Cache.LoadEnumMasterDB(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "DataSource", "FenbeNorEnums.xml"));
            string id = Guid.NewGuid().ToString("N");
            List<string> summaries = Cache.TotalTradeSummaryCache.Keys.ToList();
            try
            {
                Cache.AddLocalTradeBookCache(new Orders { TradeID = id, ExDestination = "CSE", Product = "EQUITY", Symbol = "ACME", Side = "BUY", Price = 12, OrderQty = 10, TradedQty = 10, OrderStatus = "FULLY EXECUTED", TransactionDate = 20261215, TransactionTime = 153000 });
                Cache.AddLocalTradeBookCache(new Orders { TradeID = id, ExDestination = "CSE", Product = "EQUITY", Symbol = "ACME", Side = "BUY", Price = 12, OrderQty = 10, TradedQty = 10, OrderStatus = "CANCELLED", TransactionDate = 20261216, TransactionTime = 93000 });
                NotificationHeader older = new NotificationHeader();
                older.AddNotificationHeaderEntries(new NotificationHeaderEntries { Orders = new Orders { TradeID = id, ExDestination = "CSE", Product = "EQUITY", Symbol = "ACME", Side = "BUY", Price = 12, OrderQty = 10, TradedQty = 10, OrderStatus = "FULLY EXECUTED", TransactionDate = 20261215, TransactionTime = 160000 } });
                Cache.AddLocalTradeBookCache(older);

                Orders trade = Cache.GetLocalTradeBookCache.Single(t => t.TradeID == id);
                Assert.Equal(new object[] { "CANCELLED", 20261216L, 93000L }, new object[] { trade.OrderStatus, trade.TransactionDate, trade.TransactionTime });
            }
            finally
            {
                Cache.GetLocalTradeBookCache.Remove(Cache.GetLocalTradeBookCache.Single(t => t.TradeID == id));
                foreach (string key in Cache.TotalTradeSummaryCache.Keys.Except(summaries).ToList())
                    Cache.TotalTradeSummaryCache.Remove(key);
            }
        }

        /// <summary>
        /// A fill that is taken back in full leaves its side of the position at nothing, so the next fills count from zero
        /// in the client's, the client-wise, the stock-wise and the segment-wise positions.
        /// </summary>
        [Fact]
        public void A_side_taken_back_in_full_counts_the_next_fills_from_zero_in_every_position_view()
        {
            string symbol = "P" + Guid.NewGuid().ToString("N");
            Func<string, long, double, Orders> fill = (side, qty, price) => new Orders { ClientID = "INV001", Product = "EQUITY", Symbol = symbol, UniqueSymbol = symbol, ExDestination = "CSE", CashMargin = "INTRADAY", Side = side, TradedQty = qty, Price = price };
            var views = new[] { Cache.GetLocalPositionCache, Cache.GetInvWiseLocalPositionCache, Cache.GetSymbWiseLocalPositionCache, Cache.GetSymbSegLocalPositionCache };
            Dictionary<string, InstrumentMaster> oldMaster = Cache.GetInstrumentMaster;
            InstrumentMaster share = new InstrumentMaster();
            share.StockItemData.Product = "EQUITY";
            Cache.GetInstrumentMaster = new Dictionary<string, InstrumentMaster> { { symbol, share } };
            try
            {
                Cache.UpdateLocalPosition(fill("BUY", 10, 20));
                Cache.UpdateLocalPosition(fill("BUY", -10, 20));
                Cache.UpdateLocalPosition(fill("BUY", 5, 30));
                Cache.UpdateLocalPosition(fill("SELL", 4, 31));
                Cache.UpdateLocalPosition(fill("SELL", -4, 31));
                Cache.UpdateLocalPosition(fill("SELL", 2, 32));

                foreach (var view in views)
                {
                    LocalPosition position = view.Single(p => p.UniqueSymbol == symbol);
                    Assert.Equal(new object[] { 5L, -2L, 3L }, new object[] { position.BuyTradedQty, position.SellTradedQty, position.NetTradedQty });
                }
            }
            finally
            {
                Cache.GetInstrumentMaster = oldMaster;
                foreach (var view in views)
                    foreach (LocalPosition position in view.Where(p => p.UniqueSymbol == symbol).ToList())
                        view.Remove(position);
            }
        }

        /// <summary>
        /// The trades that the Trade Cancellation screen asked for are summed in its own summary, not the trade history's.
        /// </summary>
        [Fact]
        public void The_trades_that_the_trade_cancellation_asked_for_fill_its_summary()
        {
            Cache.LoadEnumMasterDB(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "DataSource", "FenbeNorEnums.xml"));
            Cache.IsTradeCancelQuerySummaryRequested = true;
            try
            {
                Cache.UpdateTradeSummary(new Orders { ExDestination = "CSE", Product = "EQUITY", Side = "BUY", TradedQty = 100, TradeValue = 1200 }, true);
                Cache.UpdateTradeSummary(new Orders { ExDestination = "CSE", Product = "EQUITY", Side = "SELL", TradedQty = 40, TradeValue = 500 }, true);

                TotalTradeSummary summary = Cache.TotalTradeCancelQuerySummaryDataSource.Single();
                Assert.Equal(new object[] { 100L, 1200.0, 40L, 500.0 }, new object[] { summary.TotalBuyQty, summary.TotalBuyValue, summary.TotalSellQty, summary.TotalSellValue });
            }
            finally
            {
                Cache.IsTradeCancelQuerySummaryRequested = false;
                Cache.TotalTradeCancelQuerySummaryCache.Clear();
                Cache.TotalTradeCancelQuerySummaryDataSource.Clear();
            }
        }

        static void Serialize<T>(string file, T value)
        {
            using (StreamWriter writer = new StreamWriter(file))
                new System.Xml.Serialization.XmlSerializer(typeof(T)).Serialize(writer, value);
        }
    }
}
