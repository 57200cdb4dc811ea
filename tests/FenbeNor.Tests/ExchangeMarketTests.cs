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
            string graph = Path.Combine(Application.StartupPath, "CFG", "Layout", "TimeinSalesGraph.xml");
            bool made = !File.Exists(graph);
            Form form = new Form();
            try
            {
                // This file beside the program turns the time and sales chart on.
                Directory.CreateDirectory(Path.GetDirectoryName(graph));
                if (made) File.WriteAllText(graph, "<Layout />");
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
            }
            finally
            {
                form.Dispose();
                if (made) File.Delete(graph);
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
    }
}
