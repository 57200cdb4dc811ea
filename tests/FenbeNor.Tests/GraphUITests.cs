using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AxSTOCKCHARTXLib;
using DevExpress.XtraTab;
using FenbeNor.DataLayer;
using FenbeNor.Graph.UI;
using FenbeNor.Graph.Utilities;
using STOCKCHARTXLib;
using Xunit;

namespace FenbeNor.Tests
{
    /// <summary>
    /// The MTAS graphs fed by a TcpListener on 127.0.0.1 that plays the MTAS server: it answers
    /// each posted query with the next queued reply (MW header 12 + AppHeader 82 + body, or JSON as
    /// it is).
    /// </summary>
    public class GraphUITests : IDisposable
    {
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, new Random().Next(20000, 32000));
        readonly BlockingCollection<string> queries = new BlockingCollection<string>();
        readonly BlockingCollection<byte[]> replies = new BlockingCollection<byte[]>();
        readonly string oldDirectory = Environment.CurrentDirectory;

        public GraphUITests()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
            // requesturl.xml is read from the current directory, where the build puts it.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            FenbeNor.CacheManager.CacheManager.ServerConfigMaster = new FenbeNor.ObjectFactory.DB_Layers.ServerConfigMaster();
            string port = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
            Assert.True(RequestHandler.initHandler("U1", "S1", new[] { "127.0.0.1", port, "127.0.0.1", port, "127.0.0.1", "0", "false", "false" }));
            Commons.ServerRequest.Complete = true;
        }

        public void Dispose()
        {
            RequestHandler.UnSbscribeHandler();
            listener.Stop();
            Environment.CurrentDirectory = oldDirectory;
        }

        void Serve()
        {
            try
            {
                while (true)
                    using (TcpClient client = listener.AcceptTcpClient())
                    try
                    {
                        Stream stream = client.GetStream();
                        for (StringBuilder header = new StringBuilder(); ; header.Clear())
                        {
                            // A closed connection ends this client; the next one is awaited.
                            for (int next; !header.ToString().EndsWith("\r\n\r\n"); header.Append((char)next))
                                if ((next = stream.ReadByte()) < 0)
                                    throw new EndOfStreamException();
                            byte[] body = new byte[int.Parse(header.ToString().Split(new[] { "Content-Length: " }, 0)[1].Split('\r')[0])];
                            for (int read = 0; read < body.Length; )
                                read += stream.Read(body, read, body.Length - read);
                            queries.Add(Encoding.ASCII.GetString(body));
                            byte[] reply = replies.Take();
                            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + reply.Length + "\r\n\r\n");
                            stream.Write(head, 0, head.Length);
                            stream.Write(reply, 0, reply.Length);
                        }
                    }
                    catch (EndOfStreamException) { }
            }
            catch (Exception) { }
        }

        static byte[] Join(params object[] parts)
        {
            return parts.SelectMany(p => p as byte[] ?? (p is string ? Encoding.ASCII.GetBytes((string)p) : BitConverter.GetBytes((int)p).Reverse().ToArray())).ToArray();
        }

        static byte[] Long(long value)
        {
            return BitConverter.GetBytes(value).Reverse().ToArray();
        }

        static byte[] Reply(string appMsgType, byte[] body)
        {
            byte[] app = Join(appMsgType.PadRight(8), 82 + body.Length, 32767, "1.0\0", "S1".PadRight(18, '\0'), "001".PadRight(6, '\0'),
                "U1".PadRight(12, '\0'), "U1".PadRight(12, '\0'), " ", " ", 0, 20240102, 93015);
            return Join("1.0\0", "7\0", 82 + body.Length, "N0", app, body);
        }

        /// <summary>
        /// Runs the UI's messages until the condition holds, for at most 10 seconds.
        /// </summary>
        static bool Pump(Func<bool> done)
        {
            for (DateTime end = DateTime.Now.AddSeconds(10); !done(); Thread.Sleep(10))
            {
                if (DateTime.Now > end)
                    return false;
                Application.DoEvents();
            }
            return true;
        }

        [Fact]
        public void A_historical_chart_asks_MTAS_for_the_bars_its_database_lacks_and_plots_them_as_candles_and_volume()
        {
            Preferences.Metrics.MaximumCharts = 10;
            Preferences.ChartParams.SeriesType = SeriesType.stCandleChart;
            Preferences.ChartParams.PriceLine = 0;
            Preferences.ChartParams.Periodicity = 1;
            Preferences.ChartParams.Range = 1;
            Preferences.ChartParams.RangeType = 'M';
            Preferences.ChartParams.VolumeDisplayType = "Volume";
            WsCharting.SetWS("GUITEST");
            AxStockChartX chart = new AxStockChartX();
            replies.Add(Reply("OHLCHIST", Join("Y", 1, 20240102, 1015000, 1030000, 1002500, 1020000, 12, Long(34000), Long(3468000))));

            Assert.True(WsCharting.OpenChart("1,ABC-EQ,,NSE,ABC,5", "GUITEST", null, chart));

            Assert.StartsWith("reqType=OHLCHIST&exchange=NSE&product=5&symbol=ABC&periodType=D&intervalCount=1&intervalType=M&startDate=", queries.Take());
            Assert.True(Pump(() => Commons.ServerRequest.Complete && chart.RecordCount == 1));
            Assert.Equal(new[] { 101.5, 103, 100.25, 102, 34000 }, new[] { ".open", ".high", ".low", ".close", ".volume" }.Select(s => chart.GetValue("ABC" + s, 1)));
            Assert.Equal((int)SeriesType.stCandleChart, chart.get_SeriesType("ABC.close"));
            Assert.Equal(1, chart.GetPanelBySeriesName("ABC.volume"));
            WsCharting.RemoveWS("GUITEST");
        }

        [Fact]
        public void A_streaming_chart_plots_the_rate_history_of_its_tag_before_it_subscribes()
        {
            Preferences.Metrics.MaximumCharts = 10;
            StreamCharting.StreamingParams.WsKey = "GUITEST";
            StreamCharting.MakeChart.StreamAxChartTagText = "RATE|NSE|EQUITY|ABC|1|100|1|20240102|0|Volume|AW|stLineChart|Line|4";
            replies.Add(Reply("RATE", Join("Y", 1, 20240102, 93015, 1010000, 1020000, 1005000, 1015000)));
            AxStreamGraph graph = new AxStreamGraph();

            graph.OpenChart(null, null);

            Assert.StartsWith("reqType=RATE&exchange=NSE&product=EQUITY&symbol=ABC&rateType=1&noOfRec=100&noOfDays=1&lastExchTime=0&lastDate=20240102&deviceType=AW", queries.Take());
            Assert.True(Pump(() => Commons.ServerRequest.Complete && graph.AxChart.RecordCount == 1));
            // Price line 4: the close series only, as a line; a rate row has no volume.
            Assert.Equal(new[] { 101.5, 0 }, new[] { ".close", ".volume" }.Select(s => graph.AxChart.GetValue("ABC" + s, 1)));
            Assert.Equal(-1, graph.AxChart.GetPanelBySeriesName("ABC.open"));
            Assert.Equal((int)SeriesType.stLineChart, graph.AxChart.get_SeriesType("ABC.close"));
            WsStreamCharting.RemoveWS("GUITEST");
        }

        [Fact]
        public void The_terminals_historical_chart_hands_its_compare_menu_to_the_terminal_as_the_compare_chart_item()
        {
            Preferences.Metrics.MaximumCharts = 10;
            CompareCharting.MakeChart.CompareDone = true;
            WsCompareCharting.SetWS("GUITEST");
            AxGraph graph = new AxGraph("GWS") { WsKey = "GUITEST" };
            graph.AxChart.Tag = "1|ABC|1|6|M|NSE|1|ABC-EQ|stLineChart|4|Volume|5|Line";
            string item = null;
            graph.OnMenuCompareChart += (sender, e) => item = e.Item.Name;

            ((DevExpress.XtraBars.BarItem)typeof(AxGraph).GetField("mnuCompareChart", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .GetValue(graph)).PerformClick();

            Assert.Equal("MNU_MTAS_COMPARECHART", item);
            Assert.StartsWith("1|ABC|1|6|M|NSE|1|ABC-EQ|", CompareCharting.MakeChart.CompareAxChartTagText);
            WsCharting.RemoveWS("GUITEST");
            WsStreamCharting.RemoveWS("GUITEST");
            WsCompareCharting.RemoveWS("GUITEST");
        }

        [Fact]
        public void Price_shockers_list_the_shockers_of_the_exchange_of_their_tab()
        {
            Commons.ExchangeProduct = new List<ProductMap> { new ProductMap { Exchange = "NSE", DisplayName = "NSE EQ", Active = true } };
            replies.Add(Encoding.UTF8.GetBytes("{\"responseCode\":0,\"responseObject\":{\"ShockersRsp\":[{\"exchange\":\"BSE\",\"shockersRecList\":"
                + "[{\"symbol\":\"XYZ\",\"volPct\":3}]},{\"exchange\":\"nse\",\"shockersRecList\":[{\"symbol\":\"ABC\",\"volPct\":-12.5}]}]}}"));

            using (Form form = new Form { ShowInTaskbar = false })
            {
                PriceShockers shockers = new PriceShockers { Dock = DockStyle.Fill };
                form.Controls.Add(shockers);
                form.Show();

                Assert.StartsWith("reqType=SHOCK&exchange=NSE&product=EQUITY&actionType=Price&", queries.Take());
                gridBook book = (gridBook)shockers.Controls.OfType<XtraTabControl>().Single().SelectedTabPage.Controls[0];
                Assert.True(Pump(() => book.LeftPage.DataSource != null));
                PriceShockers.Record shocker = ((BindingList<PriceShockers.Record>)book.LeftPage.DataSource).Single();
                Assert.Equal(new object[] { "ABC", -12.5 }, new object[] { shocker.Symbol, shocker.ChangePct });
            }
        }

        [Fact]
        public void Gainers_losers_keep_the_request_busy_until_the_losers_asked_after_the_gainers_have_come()
        {
            Commons.ExchangeProduct = new List<ProductMap> { new ProductMap { Exchange = "NSE", DisplayName = "NSE EQ", Active = true } };
            replies.Add(Encoding.UTF8.GetBytes("{\"MarketSummaryRsp\":[{\"exchange\":\"NSE\",\"noOfGainers\":1,\"noOfLossers\":1,\"unChanged\":0}]}"));
            replies.Add(Encoding.UTF8.GetBytes("{\"topNMovers\":[{\"exchange\":\"NSE\",\"topNMoversRecList\":[{\"symbol\":\"ABC\",\"lastTradePrice\":102,\"changePct\":2,"
                + "\"prevClosPric\":100,\"totalTradeValue\":1020,\"totalTradeQty\":10,\"lastTradeTime\":93015000}]}]}"));

            using (Form form = new Form { ShowInTaskbar = false })
            {
                GainersLosers movers = new GainersLosers { Dock = DockStyle.Fill };
                form.Controls.Add(movers);
                form.Show();

                gridBook book = (gridBook)movers.Controls.Find("MyXtraTabControl", true).OfType<XtraTabControl>().Single().SelectedTabPage.Controls[0];
                // The gainers' reply has been handled once its callback is released.
                Assert.True(Pump(() => book.LeftPage.DataSource != null && !RequestHandler.Delegateinfo.ContainsKey("GAINNER")));
                Assert.StartsWith("reqType=MKTSUMM&exchange=ALL&product=EQUITY&", queries.Take());
                Assert.StartsWith("reqType=TOPN&exchange=ALL&product=EQUITY&actionType=Gainers&", queries.Take());
                Assert.StartsWith("reqType=TOPN&exchange=ALL&product=EQUITY&actionType=Losers&", queries.Take());
                Assert.False(Commons.ServerRequest.Complete);
                Assert.Null(book.RightPage.DataSource);

                replies.Add(Encoding.UTF8.GetBytes("{\"topNMovers\":[{\"exchange\":\"NSE\",\"topNMoversRecList\":[{\"symbol\":\"XYZ\",\"lastTradePrice\":95,\"changePct\":-5,"
                    + "\"prevClosPric\":100,\"totalTradeValue\":950,\"totalTradeQty\":10,\"lastTradeTime\":93015000}]}]}"));
                Assert.True(Pump(() => book.RightPage.DataSource != null && Commons.ServerRequest.Complete));
                Assert.Equal(new object[] { "ABC", 2.0, "XYZ", -5.0 }, new object[] { ((BindingList<GainersLosers.Record>)book.LeftPage.DataSource).Single().Symbol,
                    ((BindingList<GainersLosers.Record>)book.LeftPage.DataSource).Single().ChangePct, ((BindingList<GainersLosers.Record>)book.RightPage.DataSource).Single().Symbol,
                    ((BindingList<GainersLosers.Record>)book.RightPage.DataSource).Single().ChangePct });
            }
        }

        [Fact]
        public void Buyers_and_sellers_fill_on_a_refresh_after_a_request_that_could_not_be_sent()
        {
            Commons.ExchangeProduct = new List<ProductMap> { new ProductMap { Exchange = "NSE", DisplayName = "NSE EQ", Active = true } };
            string port = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
            // No MTAS host is set yet, so the first request isn't sent.
            Assert.True(RequestHandler.initHandler("U1", "S1", new[] { "", port, "127.0.0.1", port, "127.0.0.1", "0", "false", "false" }));

            using (Form form = new Form { ShowInTaskbar = false })
            using (var user = new System.Windows.Forms.Timer { Interval = 50 })
            {
                // The user closes each message box.
                user.Tick += delegate { Application.OpenForms.OfType<FenbeNor.BaseControls.Controls.TxXtraMessageBox>().ToList().ForEach(box =>
                    ((DevExpress.XtraEditors.SimpleButton)typeof(FenbeNor.BaseControls.Controls.TxXtraMessageBox).GetField("btn1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box)).PerformClick()); };
                user.Start();
                BuyersSellers pair = new BuyersSellers { Dock = DockStyle.Fill };
                form.Controls.Add(pair);
                form.Show();
                Assert.True(Commons.ServerRequest.Complete);

                Assert.True(RequestHandler.initHandler("U1", "S1", new[] { "127.0.0.1", port, "127.0.0.1", port, "127.0.0.1", "0", "false", "false" }));
                replies.Add(Encoding.UTF8.GetBytes("{\"responseCode\":0,\"responseObject\":{\"buyersSellersRsp\":[{\"symbol\":\"ABC\",\"companyName\":\"Abc Ltd\",\"exchange\":\"NSE\"}]}}"));
                replies.Add(Encoding.UTF8.GetBytes("{\"responseCode\":0,\"responseObject\":{\"buyersSellersRsp\":[{\"symbol\":\"XYZ\",\"companyName\":\"Xyz Ltd\",\"exchange\":\"NSE\"}]}}"));
                ((DevExpress.XtraEditors.SimpleButton)pair.Controls.Find("btnRefreshUpdate", true).Single()).PerformClick();

                gridBook book = (gridBook)pair.Controls.OfType<XtraTabControl>().Single().SelectedTabPage.Controls[0];
                Assert.True(Pump(() => book.RightPage.DataSource != null && Commons.ServerRequest.Complete));
                Assert.StartsWith("reqType=BUYSELL&exchange=ALL&product=EQUITY&actionType=onlyBuyers&", queries.Take());
                Assert.StartsWith("reqType=BUYSELL&exchange=ALL&product=EQUITY&actionType=onlySellers&", queries.Take());
                Assert.Equal(new[] { "ABC", "XYZ" }, new[] { book.LeftPage, book.RightPage }.Select(page => ((BindingList<BuyersSellers.Record>)page.DataSource).Single().Symbol));
            }
        }
    }
}
