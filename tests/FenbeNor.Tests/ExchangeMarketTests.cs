using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxSTOCKCHARTXLib;
using Dapfor.Net.Data;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using FenbeNor.BaseUI.DALVEVIK.Common;
using FenbeNor.BaseUI.DALVEVIK.Market;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.ObjectFactory.MarketDetails;
using Xunit;
using Cache = FenbeNor.CacheManager.CacheManager;
using Limit = FenbeNor.ObjectFactory.Transactional.TraderLimit;
using TimeinSales = FenbeNor.BaseUI.DALVEVIK.Common.TimeinSales;

namespace FenbeNor.Tests
{
    public class ExchangeMarketTests
    {
        static T Find<T>(Control owner, string name) where T : Control
        {
            return (T)owner.Controls.Find(name, true)[0];
        }

        static void SimpleButtonClick(Control owner, string name)
        {
            Find<DevExpress.XtraEditors.SimpleButton>(owner, name).PerformClick();
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        static readonly string[] Kept = { "ExchangeProduct", "ExchangeDictonary", "Exchange", "Product", "QueryBookProducts", "GetInstrumentMaster" };

        /// <summary>The CSE (API value DALVEVIK) with its EQUITY product (5) enabled; returns what it replaced.</summary>
        static object[] Cse()
        {
            object[] old = Kept.Select(name => typeof(Cache).GetProperty(name).GetValue(null)).ToArray();
            FenbenorEnum cse = new FenbenorEnum { DisplayString = "CSE", APIValue = "DALVEVIK" };
            FenbenorEnum equity = new FenbenorEnum { DisplayString = "EQUITY", APIValue = "5" };
            Cache.ExchangeProduct = new ThreadSafeBindingList<ProductMap> { new ProductMap { Exchange = "DALVEVIK", Active = true } };
            Cache.ExchangeDictonary = new SerializableDictionary<string, FenbenorEnum> { { "CSE", cse } };
            Cache.Exchange = new BindingList<FenbenorEnum> { cse };
            Cache.Product = new SerializableDictionary<string, BindingList<FenbenorEnum>> { { "CSE", new BindingList<FenbenorEnum> { equity } } };
            Cache.QueryBookProducts = new SerializableDictionary<string, BindingList<FenbenorEnum>> { { "CSE", new BindingList<FenbenorEnum> { new FenbenorEnum { DisplayString = "ALL" }, equity } } };
            Cache.GetInstrumentMaster = new Dictionary<string, InstrumentMaster>();
            return old;
        }

        static void Restore(object[] old)
        {
            for (int i = 0; i < Kept.Length; i++) typeof(Cache).GetProperty(Kept[i]).SetValue(null, old[i]);
            Cache.SuccessDownload = true;
        }

        [Fact]
        public void Market_statistics_ask_once_at_a_time_for_the_lists_of_their_tab_and_draw_the_lists_that_arrive_as_pies()
        {
            var old = Cse();
            Form form = new Form(), other = new Form();
            try
            {
                List<MostActiveInfo> asked = new List<MostActiveInfo>();
                TopTenGLV statistics = new TopTenGLV { Dock = DockStyle.Fill };
                statistics.RefreshedClicked += (item, type) => asked.Add((MostActiveInfo)item);
                form.Controls.Add(statistics);
                Cache.TopGainers.Add(new GainerLosserVolumeValueInfo());
                // Showing the CSE:EQUITY tab asks for its lists; until the reply is in, a click asks nothing.
                form.Show();
                SimpleButtonClick(statistics, "btnGainerRefresh");
                Assert.Single(asked);
                Assert.Equal(new[] { "CSE", "EQUITY", " " }, new[] { asked[0].ExDestination, asked[0].Product, asked[0].APITopic });
                Assert.Empty(Cache.TopGainers);

                Cache.TopGainers.Add(new GainerLosserVolumeValueInfo { DisplayName = "AAA", NetChangePercentage = 5 });
                Cache.TopGainers.Add(new GainerLosserVolumeValueInfo { DisplayName = "BBB", NetChangePercentage = 3 });
                Cache.TopLosers.Add(new GainerLosserVolumeValueInfo { DisplayName = "CCC", NetChangePercentage = -4 });
                statistics.DataDownloadCompled();
                Series gainers = Find<ChartControl>(statistics, "chartGainer").Series[0];
                Assert.Equal(new[] { "AAA", "BBB" }, gainers.Points.Cast<SeriesPoint>().Select(p => p.Argument).ToArray());
                Assert.Equal(new[] { 5.0, 3 }, gainers.Points.Cast<SeriesPoint>().Select(p => p.Values[0]).ToArray());
                Assert.Equal(PieExplodeMode.MinValue, ((PieSeriesView)Find<ChartControl>(statistics, "chartLooser").Series[0].View).ExplodeMode);
                Assert.Empty(Find<ChartControl>(statistics, "chartVolume").Series);

                // Once the reply is in, the next click asks again.
                Cache.SuccessDownload = true;
                SimpleButtonClick(statistics, "btnTradeRefresh");
                Assert.Equal(2, asked.Count);

                // The Losers menu shows the loser list alone, and its request is marked as the losers'.
                Cache.IsLosersDataRequested = false;
                TopTenGLV losers = new TopTenGLV(true, "MNU_LOSER", "W") { Dock = DockStyle.Fill };
                losers.RefreshedClicked += (item, type) => asked.Add((MostActiveInfo)item);
                other.Controls.Add(losers);
                other.Show();
                Assert.Equal(3, asked.Count);
                Assert.True(Cache.IsLosersDataRequested);
                Assert.True(Find<Control>(losers, "gridLooser").Visible);
                Assert.False(Find<Control>(losers, "gridGainer").Visible);
            }
            finally
            {
                other.Dispose();
                form.Dispose();
                Restore(old);
            }
        }

        [Fact]
        public void Time_and_sales_asks_for_the_trades_of_its_scrip_and_charts_each_trade_of_the_reply_marking_block_trades()
        {
            var old = Cse();
            Form form = new Form();
            try
            {
                // This file beside the program turns the time and sales chart on.
                BesideTheProgram.Put(Path.Combine("Layout", "TimeinSalesGraph.xml"), System.Text.Encoding.UTF8.GetBytes("<Layout />"));
                InstrumentMaster abc = new InstrumentMaster();
                abc.StockItemData.UniqueSymbol = "CSE-5-ABC";
                abc.StockItemData.UniqueSymbolAPI = "ABC";
                abc.StockItemData.ExchangeSymbol = "ABC";
                abc.StockItemData.DisplayName = "ABC";
                abc.StockItemData.ExDestination = "CSE";
                abc.StockItemData.Product = "EQUITY";
                Cache.GetInstrumentMaster["CSE-5-ABC"] = abc;
                List<UIManagerTransactions> asked = new List<UIManagerTransactions>();
                TimeinSales sales = new TimeinSales { Dock = DockStyle.Fill };
                sales.OperationCompleted += (item, type) => asked.Add((UIManagerTransactions)item);
                form.Controls.Add(sales);
                form.Show();
                sales.GetInstDetails(abc);

                Assert.Single(asked);
                var request = (FenbeNor.ObjectFactory.MarketDetails.TimeinSales)asked[0].RequestObject;
                Assert.Equal(new[] { "STKTRDRQ", "DALVEVIK", "5", "ABC" }, new[] { asked[0].RequestType, request.ExDestination, request.Product, request.Symbol });
                asked[0].DataBinding.Add(new TradeInfo { BoardID = "Normal", MarketLastTradeTime = 100000, MarketTradePrice = 101, MarketTradeQty = 10 });
                asked[0].DataBinding.Add(new TradeInfo { BoardID = "Block Trade", MarketLastTradeTime = 100500, MarketTradePrice = 102.5, MarketTradeQty = 5 });

                AxStockChartX chart = Field<AxStockChartX>(sales, "AxChart");
                Assert.Equal(new[] { 101, 102.5 }, new[] { chart.GetValue("ABC.close", 1), chart.GetValue("ABC.close", 2) });
                Assert.Equal(new[] { 10.0, 5 }, new[] { chart.GetValue("ABC.volume", 1), chart.GetValue("ABC.volume", 2) });
                Dapfor.Net.Ui.Grid trades = Field<Dapfor.Net.Ui.Grid>(sales, "txgTradesHistory");
                Assert.NotEqual(System.Drawing.Color.Turquoise, trades.Rows[0].Appearance.BackColor);
                Assert.Equal(System.Drawing.Color.Turquoise, trades.Rows[1].Appearance.BackColor);

                // A trade that comes while the book is hidden, as on a tab behind another, is charted at its time.
                sales.Visible = false;
                asked[0].DataBinding.Add(new TradeInfo { BoardID = "Normal", MarketLastTradeTime = 100900, MarketTradePrice = 103, MarketTradeQty = 2 });
                Assert.Equal(103, chart.GetValue("ABC.close", 3));
                Assert.True(chart.GetJDate("ABC.close", 2) < chart.GetJDate("ABC.close", 3));
            }
            finally
            {
                form.Dispose();
                Restore(old);
            }
        }

        [Fact]
        public void The_trader_limit_asks_for_the_limits_of_the_first_product_and_shows_the_first_limit_of_the_reply()
        {
            var old = Cse();
            Form form = new Form();
            try
            {
                BindingList<BaseObject> reply = new BindingList<BaseObject>();
                List<UIManagerTransactions> asked = new List<UIManagerTransactions>();
                TraderLimit screen = new TraderLimit(reply, new Limit(), new ItemClickEventArgs(new BarButtonItem { Name = "MNU_TRADERLIMIT" }, null), "Grid_TaderLimit_DALVEVIK.xml");
                screen.OperationCompleted += (item, type) => asked.Add((UIManagerTransactions)item);
                form.Controls.Add(screen);
                form.Show();

                Assert.Single(asked);
                Limit request = (Limit)asked[0].RequestObject;
                Assert.Equal(new[] { "TRDLIMRQ", "5", "MNU_TRADERLIMIT" }, new[] { request.APITopic, request.Product, asked[0].RequestType });
                Limit first = new Limit { Product = "5", MaxQtyPerOrder = 1000 };
                reply.Add(first);
                reply.Add(new Limit { Product = "9" });
                Assert.Same(first, Field<DevExpress.XtraVerticalGrid.PropertyGridControl>(screen, "pGrdTaderLimit").SelectedObject);
            }
            finally
            {
                form.Dispose();
                Restore(old);
            }
        }

        [Fact]
        public void Market_news_go_newest_first_to_the_tab_of_their_priority_while_alert_popups_are_on()
        {
            bool popups = Cache.ApplicationSettings.AlertSettings.ShowAlertpopup;
            try
            {
                MarketNews news = new MarketNews();
                Cache.ApplicationSettings.AlertSettings.ShowAlertpopup = true;
                news.AlertPopupNews(new NewsInfo { Subject = "A", Priority = "1" });
                news.AlertPopupNews(new NewsInfo { Subject = "B", Priority = "7" });
                news.AlertPopupNews(new NewsInfo { Subject = "C", Priority = "9" });
                news.AlertPopupNews(new NewsInfo { Subject = "D", Priority = "4" });
                Cache.ApplicationSettings.AlertSettings.ShowAlertpopup = false;
                news.AlertPopupNews(new NewsInfo { Subject = "E", Priority = "2" });

                string high = Field<Control>(news, "rtcHigh").Text, low = Field<Control>(news, "rtcLow").Text;
                Assert.True(high.StartsWith("Subject : B") && high.Contains("Subject : A") && low.StartsWith("Subject : C"), high + low);
                Assert.Equal("", Field<Control>(news, "rtcMedium").Text);
                Assert.DoesNotContain("Subject : D", high + low);
            }
            finally
            {
                Cache.ApplicationSettings.AlertSettings.ShowAlertpopup = popups;
            }
        }

        /// <summary>
        /// The logged-on user's products switched on (INV001's product map), ACME and the stand-in's master line of its
        /// 90 call read as the start reads it.
        /// </summary>
        static InstrumentMaster[] AcmeAndItsCall()
        {
            string data = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "CFG", "DataSource"), master = Path.GetTempFileName();
            Cache.LoadEnumMasterDB(Path.Combine(data, "FenbeNorEnums.xml"));
            Cache.LoadExchangeProductDB(Path.Combine(data, "ProductMap.xml"));
            Cache.UserContext.ProductMap = "00-1F";
            typeof(FenbeNor.Controller.AppController).GetMethod("ApplyProductMap", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            Cache.EnbaledProductList();
            InstrumentMaster acme = new InstrumentMaster();
            acme.StockItemData = new FenbeNor.ObjectFactory.StockMasters.StockInfo { UniqueSymbol = "CSE-5-ACME", ExDestination = "CSE", ExchangeSymbol = "ACME.N0000", Product = "EQUITY", InstrumentGroup = "EQ", Status = "A" };
            Cache.GetInstrumentMaster[acme.StockItemData.UniqueSymbol] = acme;
            Cache.AddInstrumentItemToExchangeProdDictionary("CSE_EQUITY", acme);
            File.WriteAllText(master, "CSE|Acme Holdings PLC|ACME2703C90|OPTSTK-ACME-25Mar2027-90-CE|CSE|ACME.N0000|100|13|OCE|CE|90|2027-03-25|A|A|1|1|1|1|N|||0.05\n");
            FenbeNor.Utilities.UtilitiesBase.ProcessFNOFile(master, "CSE", "13");
            File.Delete(master);
            return new[] { acme, Cache.GetInstrumentMaster["CSE-13-ACME2703C90"] };
        }

        [Fact]
        public void An_option_chain_rows_plus_and_minus_open_the_quick_order_entry_on_its_option_for_the_side()
        {
            using (MainWindows windows = new MainWindows())
            using (Form form = new Form { Width = 1200, Height = 500 })
            using (var user = new Timer { Interval = 50 })
            {
                // The shipped layout of the calls, beside the program.
                BesideTheProgram.Put(Path.Combine("Layout", "OptionChainGrid_CALL.xml"));
                InstrumentMaster call = AcmeAndItsCall()[1];
                // The chain raises its order items to the main window's menu handler, as OpenOptionChain joins them.
                var chain = new FenbeNor.BaseUI.Common.OptionChain { Dock = DockStyle.Fill };
                chain.OptionChainClicked += (ItemClickEventHandler)System.Delegate.CreateDelegate(typeof(ItemClickEventHandler), windows.New(), "MenuItemClick");
                form.Controls.Add(chain);
                form.Show();
                var calls = Field<Dapfor.Net.Ui.Grid>(chain, "OptionChainGrid_CALL");
                calls.DataSource = new ThreadSafeBindingList<InstrumentMaster> { call };
                // The user answers Yes to "Do you want to place Call Buy Order".
                user.Tick += delegate { Application.OpenForms.OfType<FenbeNor.BaseControls.Controls.TxXtraMessageBox>().ToList().ForEach(box => Field<DevExpress.XtraEditors.SimpleButton>(box, "btn1").PerformClick()); };
                user.Start();
                foreach (string[] cell in new[] { new[] { "Plus", "BUY" }, new[] { "Minus", "SELL" } })
                {
                    System.Drawing.Rectangle bounds = calls.Rows[0][cell[0]].VirtualBounds;
                    chain.GetType().GetMethod("OptionChainGrid_CALL_MouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(chain, new object[] { calls, new MouseEventArgs(MouseButtons.Left, 2, bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2, 0) });
                    Form quick = Application.OpenForms.OfType<FenbeNor.BaseUI.Common.QuickOrderEntry>().Single();
                    // The option is the entry's chosen symbol, which its order sends.
                    Assert.Same(call, ((FenbeNor.BaseControls.Controls.ScriptCombo)quick.Controls.Find("cmbScript", true)[0]).GetSelectedDataRow());
                    Assert.Equal("OPTSTK", ((DevExpress.XtraEditors.BaseEdit)quick.Controls.Find("cmbProduct", true)[0]).EditValue);
                    Assert.Equal(cell[1], quick.Controls.Find("btnDepthOrder", true)[0].Text);
                }
                Application.OpenForms.OfType<FenbeNor.BaseUI.Common.QuickOrderEntry>().Single().Dispose();
            }
        }

        [Fact]
        public void The_option_calculators_take_the_stock_price_of_the_options_underlying()
        {
            using (MainWindows windows = new MainWindows())
            {
                InstrumentMaster[] acme = AcmeAndItsCall();
                acme[0].MarketItemData.TradeInfo.MarketTradePrice = 102.5;
                acme[1].MarketItemData.TradeInfo.MarketTradePrice = 13.35;
                Cache.ActiveLanguage = new LanguageMaster { CurrencyFormat = "n2" };
                // The header opens on the watch's ACME: its options' symbol, the first expiry and strike (90).
                Cache.MarketWatchSelectedItem = acme[0];
                var header = new FenbeNor.BaseUI.Common.OptionPricingCalculatorlHeader();
                var detail = new FenbeNor.BaseUI.Common.OptionPricingCalculatorDetail();
                header.OnRefreshClicked += (source, args) => detail.SetOpcArgs((FenbeNor.CacheManager.OptionFormula.OpcArgs)args[0]);
                SimpleButtonClick(header, "cmdRefresh");
                Assert.Equal(102.5, System.Convert.ToDouble(Find<DevExpress.XtraEditors.BaseEdit>(detail, "edtStockPrice").EditValue), 2);
                Assert.Equal(90, System.Convert.ToDouble(Find<DevExpress.XtraEditors.BaseEdit>(detail, "edtStrikePrice").EditValue), 2);

                // With no trade yet the detail waits for ACME's first one; another instrument chosen first keeps its own price.
                acme[0].MarketItemData.TradeInfo.UniqueSymbol = acme[0].StockItemData.UniqueSymbol;
                acme[0].MarketItemData.TradeInfo.MarketTradePrice = 0;
                SimpleButtonClick(header, "cmdRefresh");
                detail.SetOpcArgs(new FenbeNor.CacheManager.OptionFormula.OpcArgs { UniqueSymbol = acme[1].StockItemData.UniqueSymbol, ExpiryDate = "2027-03-25" });
                acme[0].MarketItemData.TradeInfo.MarketTradePrice = 103;
                Assert.Equal(13.35, System.Convert.ToDouble(Find<DevExpress.XtraEditors.BaseEdit>(detail, "edtStockPrice").EditValue), 2);
            }
        }

        /// <summary>
        /// A strategy of the finder priced from its CSE option picks the option's symbol, expiry and strike in the
        /// pricing calculator's header while the header stands on another exchange (NSE).
        /// </summary>
        [Fact]
        public void A_strategy_of_another_exchange_picks_its_symbol_in_the_option_pricing_header()
        {
            using (MainWindows windows = new MainWindows())
            {
                AcmeAndItsCall();
                var header = new FenbeNor.BaseUI.Common.OptionPricingCalculatorlHeader();
                Find<DevExpress.XtraEditors.BaseEdit>(header, "cmbExchange").EditValue = "NSE";
                header.ImportDefaults(new FenbeNor.ObjectFactory.Strategies.StrategyFinderResponseSpreadout { Exchange = "CSE", USymbol = "ACME2703C90", ExpiryMonth = "2027-03-25", StrikePrice = 90 });
                Assert.Equal(new object[] { "CSE", "ACME.N0000", "25Mar2027", "90.00" }, new[] { "cmbExchange", "cmbSymbol", "cmbExpiryDate", "cmbPrice" }.Select(box => Find<DevExpress.XtraEditors.BaseEdit>(header, box).EditValue));
            }
        }
    }
}
