using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxSTOCKCHARTXLib;
using Dapfor.Net.Data;
using DevExpress.XtraBars;
using FenbeNor.BaseUI.Common;
using FenbeNor.BaseUI.Market;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.MarketDetails;
using Xunit;
using Cache = FenbeNor.CacheManager.CacheManager;

namespace FenbeNor.Tests
{
    public class MarketWatchTests
    {
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        static InstrumentMaster Scrip(string uniqueSymbol)
        {
            InstrumentMaster item = new InstrumentMaster();
            item.StockItemData.UniqueSymbol = uniqueSymbol;
            item.StockItemData.DisplayName = uniqueSymbol;
            item.StockItemData.ExDestination = "CSE";
            Cache.GetInstrumentMaster[uniqueSymbol] = item;
            return item;
        }

        [Fact]
        public void The_header_adds_a_scrip_once_above_the_selected_row_and_no_more_scrips_than_the_watch_may_hold()
        {
            var old = new object[] { Cache.GetInstrumentMaster, Cache.MarketwatchScriptCount };
            Form form = new Form();
            Timer boxes = new Timer { Interval = 50 };
            boxes.Tick += delegate { foreach (Form open in new System.Collections.ArrayList(Application.OpenForms)) if (open != form) open.Close(); };
            try
            {
                Cache.GetInstrumentMaster = new Dictionary<string, InstrumentMaster>();
                Scrip("CSE-5-AAA");
                Scrip("CSE-5-BBB");
                Scrip("CSE-5-CCC");
                Cache.MarketwatchScriptCount = 2;
                MarketWatch watch = new MarketWatch(new ThreadSafeBindingList<InstrumentMaster>(), "W1") { Dock = DockStyle.Fill };
                // The program gives a new watch its list (or the one read from its file) this way.
                watch.SetDataSource = new ThreadSafeBindingList<InstrumentMaster>();
                form.Controls.Add(watch);
                form.Show();
                MarketWatchHeader header = Field<MarketWatchHeader>(watch, "marketWatchHeader1");
                boxes.Start();
                foreach (string symbol in new[] { "CSE-5-AAA", "CSE-5-AAA", "CSE-5-BBB", "CSE-5-CCC" })
                {
                    header.ScriptCombo.EditValue = symbol;
                    header.AddButton.PerformClick();
                }
                // Adding AAA again selects its row, and BBB goes in above the selected row.
                Assert.Equal(new[] { "CSE-5-BBB", "CSE-5-AAA" }, watch.DataSource.Select(i => i.StockItemData.UniqueSymbol).ToArray());
            }
            finally
            {
                boxes.Dispose();
                form.Dispose();
                Cache.GetInstrumentMaster = (Dictionary<string, InstrumentMaster>)old[0];
                Cache.MarketwatchScriptCount = (int)old[1];
            }
        }

        /// <summary>
        /// A user who declines, when the data are reset, to keep the columns changed in a watch gets the
        /// watch's saved columns back, in the market watch, the split one and the other boards' one.
        /// </summary>
        [Fact]
        public void Declining_to_keep_a_changed_layout_on_reset_puts_back_the_watchs_saved_columns()
        {
            var old = new object[] { Cache.LoggedInUser, Cache.ActiveWSName };
            Form form = new Form();
            Timer user = new Timer { Interval = 50 };
            // The user answers No to keeping the changed layout.
            user.Tick += delegate { Application.OpenForms.OfType<FenbeNor.BaseControls.Controls.TxXtraMessageBox>().ToList().ForEach(box => Field<DevExpress.XtraEditors.SimpleButton>(box, "btn2").PerformClick()); };
            try
            {
                Cache.LoggedInUser = "mwtest" + System.Guid.NewGuid().ToString("N");
                Cache.ActiveWSName = "WS1";
                string folder = System.IO.Path.Combine(Application.StartupPath, "CFG", "Workspace", Cache.LoggedInUser);
                user.Start();
                // Each watch with the file its columns were last saved to.
                foreach (var saved in new Dictionary<Control, string> {
                    { new MarketWatch(new ThreadSafeBindingList<InstrumentMaster>(), "W1"), System.IO.Path.Combine(folder, "Marketwatches", "WS1", "W1_Marketwatch_Grid.xml") },
                    { new SplitMarketWatch(new ThreadSafeBindingList<InstrumentMaster>(), "W2"), System.IO.Path.Combine(folder, "Marketwatches", "WS1", "W2_Marketwatch_Grid.xml") },
                    { new FenbeNor.BaseUI.DALVEVIK.Common.OtherBoardMarketWatch(), System.IO.Path.Combine(folder, "Layouts", "WS1", "Grid_Watch_Oddlot.xml") } })
                {
                    form.Controls.Add(saved.Key);
                    FenbeNor.BaseControls.Controls.TxGrid grid = Field<FenbeNor.BaseControls.Controls.TxGrid>(saved.Key, "MarketWatchGrid");
                    grid.Headers.Clear();
                    grid.Headers.Add(new Dapfor.Net.Ui.Header());
                    grid.Headers[0].Columns.Add(new Dapfor.Net.Ui.Column("Symbol", "Symbol"));
                    grid.Headers[0].Columns.Add(new Dapfor.Net.Ui.Column("LTP", "LTP"));
                    grid.SaveLayout(saved.Value);
                    grid.Headers[0]["LTP"].Visible = false;
                    grid.LayoutChanged = true;

                    ((FenbeNor.Interfaces.IPersistentWidget)saved.Key).ResetData();
                    Assert.True(grid.Headers[0]["LTP"].Visible, saved.Key.GetType().Name);
                    Assert.False(grid.LayoutChanged);
                }
            }
            finally
            {
                user.Dispose();
                form.Dispose();
                System.IO.Directory.Delete(System.IO.Path.Combine(Application.StartupPath, "CFG", "Workspace", Cache.LoggedInUser), true);
                Cache.LoggedInUser = (string)old[0];
                Cache.ActiveWSName = (string)old[1];
            }
        }

        /// <summary>
        /// A user who keeps, when the data are reset, the columns changed in the other boards' watch finds them
        /// in the file the watch reads its columns from.
        /// </summary>
        [Fact]
        public void Keeping_a_changed_layout_on_reset_saves_the_other_boards_watch_columns()
        {
            var old = new object[] { Cache.LoggedInUser, Cache.ActiveWSName };
            Timer user = new Timer { Interval = 50 };
            // The user answers Yes to keeping the changed layout.
            user.Tick += delegate { Application.OpenForms.OfType<FenbeNor.BaseControls.Controls.TxXtraMessageBox>().ToList().ForEach(box => Field<DevExpress.XtraEditors.SimpleButton>(box, "btn1").PerformClick()); };
            try
            {
                Cache.LoggedInUser = "mwtest" + System.Guid.NewGuid().ToString("N");
                Cache.ActiveWSName = "WS1";
                using (var watch = new FenbeNor.BaseUI.DALVEVIK.Common.OtherBoardMarketWatch { WorkspaceName = "WS1" })
                {
                    FenbeNor.BaseControls.Controls.TxGrid grid = Field<FenbeNor.BaseControls.Controls.TxGrid>(watch, "MarketWatchGrid");
                    grid.Headers.Clear();
                    grid.Headers.Add(new Dapfor.Net.Ui.Header());
                    grid.Headers[0].Columns.Add(new Dapfor.Net.Ui.Column("Symbol", "Symbol"));
                    grid.Headers[0].Columns.Add(new Dapfor.Net.Ui.Column("LTP", "LTP"));
                    grid.Headers[0]["LTP"].Visible = false;
                    grid.LayoutChanged = true;
                    user.Start();

                    watch.ResetData();
                    grid.Headers[0]["LTP"].Visible = true;
                    grid.RestoreLayout(Cache.GetLayoutFileName("Grid_Watch_Oddlot.xml"));
                    Assert.False(grid.Headers[0]["LTP"].Visible);
                }
            }
            finally
            {
                user.Dispose();
                if (System.IO.Directory.Exists(System.IO.Path.Combine(Application.StartupPath, "CFG", "Workspace", Cache.LoggedInUser)))
                    System.IO.Directory.Delete(System.IO.Path.Combine(Application.StartupPath, "CFG", "Workspace", Cache.LoggedInUser), true);
                Cache.LoggedInUser = (string)old[0];
                Cache.ActiveWSName = (string)old[1];
            }
        }

        [Fact]
        public void The_watch_menu_puts_a_submenu_and_an_item_after_it_on_the_popup_and_a_child_in_its_submenu()
        {
            var menu = new Dictionary<string, FenbeNorMenuMaster>();
            foreach (var entry in new[] { new FenbeNorMenuMaster { MenuID = "MNU_CHARTS", MenuType = MenuTypes.SubMenu },
                new FenbeNorMenuMaster { MenuID = "MNU_PRICEGRAPH", MenuType = MenuTypes.MenuItem, ParentMenuID = "MNU_CHARTS" },
                new FenbeNorMenuMaster { MenuID = "MNU_EXPORT", MenuType = MenuTypes.MenuItem } })
                menu[entry.MenuID] = entry;
            using (MarketWatch watch = new MarketWatch(new ThreadSafeBindingList<InstrumentMaster>(), "W1"))
            {
                PopupMenu popup = new PopupMenu();
                watch.CreateContextMenu(menu, new BarManager(), watch, popup);
                Assert.Equal(new[] { "MNU_CHARTS", "MNU_EXPORT" }, popup.ItemLinks.Select(l => l.Item.Name).ToArray());
                Assert.Equal(new[] { "MNU_PRICEGRAPH" }, ((BarSubItem)menu["MNU_CHARTS"].Item).ItemLinks.Select(l => l.Item.Name).ToArray());
            }
        }

        [Fact]
        public void The_price_graph_plots_the_trades_it_was_sent_oldest_first_with_their_volumes()
        {
            var old = new object[] { Cache.PriceGraphInitialDataSource, Cache.PriceGraphConfig, Cache.GridImageResource };
            try
            {
                Cache.PriceGraphInitialDataSource = "TIMEINSALES";
                Cache.PriceGraphConfig = null;
                Cache.GridImageResource = new FenbeNor.ResourceManager.Manager();
                StockGraph graph = new StockGraph(true, false);
                Field<Control>(graph, "MyScriptSearch").Text = "ABC";
                typeof(StockGraph).GetField("_insItem", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(graph, Scrip("CSE-5-ABC"));
                // The trades arrive newest first, as the time and sales book holds them.
                BindingList<BaseObject> trades = new BindingList<BaseObject>();
                trades.Add(new TradeInfo { MarketLastTradeTime = 100500, MarketTradePrice = 102.5, MarketTradeQty = 5 });
                trades.Add(new TradeInfo { MarketLastTradeTime = 100000, MarketTradePrice = 101, MarketTradeQty = 10 });
                typeof(StockGraph).GetField("m_DataBind", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(graph, trades);

                Cache.FireServerDataRecived(null, "PRICEGRAPHINITDATA", null);

                AxStockChartX chart = Field<AxStockChartX>(graph, "AxChart");
                Assert.Equal(2, chart.RecordCount);
                Assert.Equal(new[] { 101, 102.5 }, new[] { chart.GetValue("ABC.close", 1), chart.GetValue("ABC.close", 2) });
                Assert.Equal(new[] { 10.0, 5 }, new[] { chart.GetValue("ABC.volume", 1), chart.GetValue("ABC.volume", 2) });
                Assert.True(chart.GetJDate("ABC.close", 1) < chart.GetJDate("ABC.close", 2));

                // A live trade that comes while the graph is hidden, as on a tab behind another, is dated by its time.
                graph.Visible = false;
                TradeInfo live = Cache.GetInstrumentMaster["CSE-5-ABC"].MarketItemData.TradeInfo;
                live.MarketTradePrice = 103;
                live.MarketTradeQty = 2;
                live.MarketLastTradeTime = 100900;
                live.MarketNetChangePercentage = 1;
                Assert.Equal(103, chart.GetValue("ABC.close", 3));
                Assert.True(chart.GetJDate("ABC.close", 2) < chart.GetJDate("ABC.close", 3));
            }
            finally
            {
                Cache.PriceGraphInitialDataSource = (string)old[0];
                Cache.PriceGraphConfig = (FenbeNor.ObjectFactory.DB_Layers.TxPriceGraph)old[1];
                Cache.GridImageResource = (FenbeNor.ResourceManager.Manager)old[2];
            }
        }

        /// <summary>
        /// The option calculator counts the days between the dates its editors hold, shown day first here, where
        /// reading their text month first refused any day past the 12th.
        /// </summary>
        [Fact]
        public void The_option_calculator_counts_the_days_to_expiry_of_day_first_dates()
        {
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
            try
            {
                using (OptionCalc calc = new OptionCalc())
                {
                    foreach (var input in new[] { new[] { "edtCurrentPrice", "100" }, new[] { "edtStrikePrice", "90" }, new[] { "edtIntRate", "10" }, new[] { "edtDividentYield", "1" }, new[] { "edtVolatility", "25" } })
                        Field<DevExpress.XtraEditors.BaseEdit>(calc, input[0]).Text = input[1];
                    Field<DevExpress.XtraEditors.BaseEdit>(calc, "LookUpOptType").EditValue = "Call";
                    Field<DevExpress.XtraEditors.BaseEdit>(calc, "LookUpExerciseType").EditValue = "European";
                    Field<DevExpress.XtraEditors.BaseEdit>(calc, "dtValuation").EditValue = new System.DateTime(2026, 12, 15);
                    Field<DevExpress.XtraEditors.BaseEdit>(calc, "dtExercise").EditValue = new System.DateTime(2027, 10, 13);
                    calc.GetType().GetMethod("cmdCompute_Click_1", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(calc, new object[] { null, System.EventArgs.Empty });
                    Assert.Equal("302", Field<DevExpress.XtraEditors.BaseEdit>(calc, "edtTimeToExpire").Text);
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// The calculator's delta, gamma and vega discount the price by the dividend yield alone (e^-qT), as the
        /// Black-Scholes model of its d1 with a dividend yield does, for a call and a put.
        /// </summary>
        [Fact]
        public void The_option_calculators_delta_gamma_and_vega_discount_by_the_dividend_yield()
        {
            using (OptionCalc calc = new OptionCalc())
            {
                foreach (var input in new[] { new[] { "edtCurrentPrice", "106" }, new[] { "edtStrikePrice", "90" }, new[] { "edtIntRate", "10" }, new[] { "edtDividentYield", "1" }, new[] { "edtVolatility", "25" } })
                    Field<DevExpress.XtraEditors.BaseEdit>(calc, input[0]).Text = input[1];
                Field<DevExpress.XtraEditors.BaseEdit>(calc, "LookUpExerciseType").EditValue = "European";
                Field<DevExpress.XtraEditors.BaseEdit>(calc, "dtValuation").EditValue = new System.DateTime(2026, 12, 15);
                Field<DevExpress.XtraEditors.BaseEdit>(calc, "dtExercise").EditValue = new System.DateTime(2027, 3, 25);
                var shown = new List<string>();
                foreach (string type in new[] { "Call", "Put" })
                {
                    Field<DevExpress.XtraEditors.BaseEdit>(calc, "LookUpOptType").EditValue = type;
                    calc.GetType().GetMethod("cmdCompute_Click_1", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(calc, new object[] { null, System.EventArgs.Empty });
                    shown.AddRange(new[] { "edtDelta", "edtGamma", "edtVeha" }.Select(box => Field<DevExpress.XtraEditors.BaseEdit>(calc, box).Text));
                }
                Assert.Equal(new[] { "0.93119", "0.00925", "7.12006", "-0.06607", "0.00925", "7.12006" }, shown);
            }
        }

        /// <summary>
        /// The calculator's European call and put discount the price by the dividend yield alone (e^-qT), so that
        /// with a rate of 8% and a yield of 2% they keep put-call parity.
        /// </summary>
        [Fact]
        public void The_option_calculators_european_price_discounts_by_the_dividend_yield()
        {
            using (OptionCalc calc = new OptionCalc())
            {
                foreach (var input in new[] { new[] { "edtCurrentPrice", "106" }, new[] { "edtStrikePrice", "90" }, new[] { "edtIntRate", "8" }, new[] { "edtDividentYield", "2" }, new[] { "edtVolatility", "25" } })
                    Field<DevExpress.XtraEditors.BaseEdit>(calc, input[0]).Text = input[1];
                Field<DevExpress.XtraEditors.BaseEdit>(calc, "LookUpExerciseType").EditValue = "European";
                Field<DevExpress.XtraEditors.BaseEdit>(calc, "dtValuation").EditValue = new System.DateTime(2026, 12, 15);
                Field<DevExpress.XtraEditors.BaseEdit>(calc, "dtExercise").EditValue = new System.DateTime(2027, 3, 25);
                var shown = new List<string>();
                foreach (string type in new[] { "Call", "Put" })
                {
                    Field<DevExpress.XtraEditors.BaseEdit>(calc, "LookUpOptType").EditValue = type;
                    calc.GetType().GetMethod("cmdCompute_Click_1", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(calc, new object[] { null, System.EventArgs.Empty });
                    shown.Add(Field<DevExpress.XtraEditors.BaseEdit>(calc, "edtOptionPrice").Text);
                }
                Assert.Equal(new[] { "17.85837", "0.48646" }, shown);
            }
        }

        static readonly FenbeNor.MessageFormatter.FieldList Swap = new FenbeNor.MessageFormatter.FieldList { IsSwapAllowed = "Y" };

        /// <summary>
        /// The tickers are written on the trade event, which a price record of the trade alone raises. The
        /// shipped price reply's records are read into the instrument's own MarketInfo; each starts with no
        /// segment marked updated, so a trade after a full quote of the same instrument is a trade alone.
        /// </summary>
        [Fact]
        public void A_price_record_of_the_trade_alone_raises_the_ticker_trade_event_after_a_full_quote()
        {
            var old = Cache.GetInstrumentMaster;
            var ticks = new List<double>();
            PropertyChangedEventHandler tick = (sender, e) => ticks.Add(((TradeInfo)sender).MarketTradePrice);
            try
            {
                Cache.GetInstrumentMaster = new Dictionary<string, InstrumentMaster>();
                InstrumentMaster acme = Scrip("CSE-5-ACME");
                acme.MarketItemData.UniqueSymbol = "CSE-5-ACME";
                Cache.SubscribeTradeInfo(acme.MarketItemData.TradeInfo);
                Cache.TradeInfoEvent += tick;
                var wire = new FenbeNor.MessageFormatter.DataPacker();
                wire.PackShort(2, Swap);
                foreach (double price in new[] { 101.25, 101.5 })
                {
                    wire.PackString("ACME", 20);
                    foreach (int time in new[] { 100000, 20261215, 100000 })
                        wire.PackInt(time, Swap);
                    wire.PackString("CSE", 4);
                    wire.PackString("5", 2);
                    // The full quote: a bid and the trade; then the next trade alone.
                    wire.PackShort((short)(price == 101.25 ? 2 : 1), Swap);
                    if (price == 101.25)
                    {
                        wire.PackString("0", 1);
                        wire.PackShort(1, Swap);
                        wire.PackLongLong(1011000, Swap);
                        wire.PackInt(10, Swap);
                        wire.PackShort(1, Swap);
                    }
                    wire.PackString("2", 1);
                    wire.PackInt(5, Swap);
                    wire.PackLongLong((long)(price * 10000), Swap);
                    wire.PackInt(price == 101.25 ? 100000 : 100001, Swap);
                    wire.PackLongLong((long)((price - 100) * 10000), Swap);
                    wire.PackInt((int)((price - 100) * 100), Swap);
                }
                var parser = new FenbeNor.MessageFormatter.APIParser { APIFilename = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "CFG", "DataSource", "AppInterface.xml") };
                parser.ReloadParser();
                BaseObject reply = new Response();
                parser.UnPackData(new FenbeNor.MessageFormatter.DataPacker { DataStream = wire.DataStreamList.ToArray() }, ref reply, "PRICQRYP");
                Assert.Equal(new[] { 101.5 }, ticks);
            }
            finally
            {
                Cache.TradeInfoEvent -= tick;
                Cache.GetInstrumentMaster = old;
            }
        }

        /// <summary>
        /// The market depth details follow the instrument's count of the day's trades while a market watch shows
        /// the same scrip, and after the scrip leaves the watch.
        /// </summary>
        [Fact]
        public void The_depth_details_count_the_days_trades_while_a_watch_shows_the_scrip_and_after_it_leaves()
        {
            var old = new object[] { Cache.GetInstrumentMaster, Cache.ActiveLanguage };
            Form form = new Form();
            try
            {
                Cache.GetInstrumentMaster = new Dictionary<string, InstrumentMaster>();
                Cache.ActiveLanguage = new FenbeNor.ObjectFactory.DB_Layers.LanguageMaster { NumberFormat = "n2", CurrencyFormat = "n4" };
                InstrumentMaster acme = Scrip("CSE-5-ACME");
                MarketDepthDetails depth = new MarketDepthDetails { Dock = DockStyle.Top };
                MarketWatch watch = new MarketWatch(new ThreadSafeBindingList<InstrumentMaster>(), "W1") { Dock = DockStyle.Fill };
                watch.SetDataSource = new ThreadSafeBindingList<InstrumentMaster>();
                form.Controls.Add(watch);
                form.Controls.Add(depth);
                form.Show();
                depth.SetDataSource(acme);
                Control trades = Field<Control>(depth, "lblNoOfTrades");

                watch.DataSource.Add(acme);
                Application.DoEvents();
                acme.MarketItemData.DayTradeInfo.TotalDayTrades = 7;
                Assert.Equal("7", trades.Text);

                watch.DataSource.Remove(acme);
                Application.DoEvents();
                acme.MarketItemData.DayTradeInfo.TotalDayTrades = 8;
                Assert.Equal("8", trades.Text);
            }
            finally
            {
                form.Dispose();
                Cache.GetInstrumentMaster = (Dictionary<string, InstrumentMaster>)old[0];
                Cache.ActiveLanguage = (FenbeNor.ObjectFactory.DB_Layers.LanguageMaster)old[1];
            }
        }

        /// <summary>
        /// The theme editor item of the currency watch's menu opens the theme editor.
        /// </summary>
        [Fact]
        public void The_currency_watchs_theme_editor_item_opens_the_theme_editor()
        {
            var old = Cache.LoggedInUser;
            bool opened = false;
            Timer user = new Timer { Interval = 50 };
            user.Tick += delegate { foreach (Form open in Application.OpenForms.OfType<FenbeNor.BaseControls.Controls.TxForm>().ToList()) { opened |= open.Controls.OfType<MarketWatchSettings>().Any(); open.Close(); } };
            try
            {
                // A user with no workspace gets the shipped watch columns.
                Cache.LoggedInUser = "mwtest" + System.Guid.NewGuid().ToString("N");
                BesideTheProgram.Put(System.IO.Path.Combine("Layout", "Marketwatch_Grid.xml"));
                using (CurrencyMarketWatch watch = new CurrencyMarketWatch())
                {
                    user.Start();
                    ItemClickEventArgs click = new ItemClickEventArgs(new BarButtonItem { Name = "MNU_THEMEEDITOR" }, null);
                    typeof(CurrencyMarketWatch).GetMethod("ContextMenuItemClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(watch, new object[] { null, click });
                    Assert.True(opened);
                }
            }
            finally
            {
                user.Dispose();
                Cache.LoggedInUser = old;
            }
        }

        /// <summary>
        /// With no level selected, a buy from the split watch's depth or the depth strip is filled at the best
        /// offer and a sell at the best bid, the top rows, when the ladder fills with several levels.
        /// </summary>
        [Fact]
        public void The_depth_fills_orders_at_the_top_level_of_a_ladder_of_several_levels()
        {
            var old = Cache.ApplicationSettings;
            try
            {
                Cache.ApplicationSettings = new FenbeNor.ObjectFactory.DB_Layers.ApplicationSettingsMaster();
                InstrumentMaster acme = new InstrumentMaster();
                var prices = new List<object>();
                ItemClickEventHandler order = (sender, e) => prices.Add(((InstrumentMaster)e.Item.Tag).MarketItemData.ParamObject);
                using (MarketWatchSplit split = new MarketWatchSplit())
                using (StripMarketDepth strip = new StripMarketDepth(acme))
                {
                    split.FillSelectedRow(acme);
                    Field<Dapfor.Net.Ui.Grid>(strip, "grdBuy").DataSource = acme.MarketItemData.BidInfo.m_BidInfoList;
                    Field<Dapfor.Net.Ui.Grid>(strip, "grdSell").DataSource = acme.MarketItemData.OfferInfo.m_OfferInfoList;
                    split.TransactionOrderClicked += order;
                    strip.TransactionOrderClicked += order;
                    foreach (double level in new[] { 0.0, 0.25, 0.5 })
                    {
                        acme.MarketItemData.OfferInfo.m_OfferInfoList.Add(new OfferPriceInfo { MDEntryOfferPx = 101 + level, MDEntryOfferSize = 10 });
                        acme.MarketItemData.BidInfo.m_BidInfoList.Add(new BidPriceInfo { MDEntryBidPx = 100 - level, MDEntryBidSize = 10 });
                    }
                    foreach (Control depth in new Control[] { split, strip })
                        foreach (string side in new[] { "ProcessBuyGrid", "ProcessSellGrid" })
                            depth.GetType().GetMethod(side, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(depth, null);
                    Assert.Equal(new object[] { 101.0.ToString(), 100.0.ToString(), 101.0.ToString(), 100.0.ToString() }, prices);
                }
            }
            finally
            {
                Cache.ApplicationSettings = old;
            }
        }

        /// <summary>
        /// General Settings offers both tickers (the shipped layout of its other settings) and stores the choice as
        /// the main window reads it: Normal Ticker the simple (table) ticker, Rolling Ticker the rolling one.
        /// </summary>
        [Fact]
        public void General_settings_choose_the_table_ticker_as_the_main_window_shows_it()
        {
            var old = Cache.ApplicationSettings;
            // The shipped layout of the other settings, beside the program as the program finds it.
            try
            {
                BesideTheProgram.Put(System.IO.Path.Combine("Layout", "GeneralSetting_OtherSettings.xml"));
                Cache.ApplicationSettings = Cache.LoadApplicationSettingsDB(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "CFG", "DataSource", "ApplicationSetings.xml"));
                using (var general = new GeneralSettings())
                {
                    var normal = Field<DevExpress.XtraEditors.CheckEdit>(general, "rbtnNormalTicker");
                    Assert.True(Field<DevExpress.XtraEditors.CheckEdit>(general, "rbtnRollingTicker").Checked);
                    Assert.DoesNotContain(Field<DevExpress.XtraLayout.LayoutControl>(general, "layOtherSettings").HiddenItems.Cast<DevExpress.XtraLayout.BaseLayoutItem>(), i => ((DevExpress.XtraLayout.LayoutControlItem)i).Control == normal);
                    normal.Checked = true;
                    typeof(GeneralSettings).GetMethod("SetDataToCache", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(general, null);
                }
                Assert.Equal((int)TickerType.SimpleTicker, Cache.ApplicationSettings.TickerType);
                using (var general = new GeneralSettings())
                    Assert.True(Field<DevExpress.XtraEditors.CheckEdit>(general, "rbtnNormalTicker").Checked);
            }
            finally
            {
                Cache.ApplicationSettings = old;
            }
        }
    }
}
