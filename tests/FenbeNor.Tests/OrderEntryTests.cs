using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using FenbeNor.BaseUI.Common;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.ObjectFactory.Transactional;
using Xunit;
using Cache = FenbeNor.CacheManager.CacheManager;

namespace FenbeNor.Tests
{
    public class OrderEntryTests
    {
        static BindingList<FenbenorEnum> List(string name, short id = 0)
        {
            return new BindingList<FenbenorEnum> { new FenbenorEnum { DisplayString = name, APIValue = name, EnumId = id, Active = true, Type = "T" } };
        }

        static T Field<T>(OrderEntry entry, string name)
        {
            return (T)typeof(OrderEntry).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(entry);
        }

        static bool Valid(OrderEntry entry, int qty, double price)
        {
            Field<DevExpress.XtraEditors.BaseEdit>(entry, "txtQty").EditValue = qty;
            Field<DevExpress.XtraEditors.BaseEdit>(entry, "txtPrice").EditValue = price;
            return entry.CheckValidations();
        }

        [Fact]
        public void An_order_needs_a_whole_number_of_lots_and_a_price_above_zero_that_fits_the_order_message()
        {
            var old = new object[] { Cache.Exchange, Cache.Product, Cache.PriceType, Cache.Segment, Cache.FillType, Cache.GetInstrumentMaster, Cache.ExchangeProdStockItems, Cache.ExchangeProdTradeItems, Cache.ApplicationSettings, Cache.ActiveLanguage };
            Timer boxes = new Timer { Interval = 50 };
            boxes.Tick += delegate
            {
                foreach (Form open in new System.Collections.ArrayList(Application.OpenForms))
                    open.Close();
            };
            try
            {
                Cache.ApplicationSettings = new ApplicationSettingsMaster();
                Cache.ActiveLanguage = new LanguageMaster { LocalDescription = "English", NumberFormat = "n2" };
                Cache.Exchange = List("CSE");
                Cache.Product = new SerializableDictionary<string, BindingList<FenbenorEnum>> { { "CSE", List("EQUITY") } };
                Cache.PriceType = new SerializableDictionary<string, BindingList<FenbenorEnum>> { { "CSE_EQUITY", List("LMT", 1) } };
                Cache.Segment = new SerializableDictionary<string, BindingList<FenbenorEnum>> { { "CSE_EQUITY", List("NORMAL", 1) } };
                Cache.FillType = new SerializableDictionary<string, BindingList<FenbenorEnum>> { { "CSE_EQUITY_LMT", List("DAY") } };
                Cache.GetInstrumentMaster = new Dictionary<string, InstrumentMaster>();
                Cache.ExchangeProdStockItems = new ThreadSafeDictionary<string, ThreadSafeDictionary<string, string>>();
                Cache.ExchangeProdTradeItems = new ThreadSafeDictionary<string, IList<string>>();
                InstrumentMaster script = new InstrumentMaster();
                script.StockItemData.UniqueSymbol = "CSE-5-COMB";
                script.StockItemData.Exchange_Product = "CSE_EQUITY";
                script.StockItemData.DisplayName = "COMB";
                script.StockItemData.Product = "EQUITY";
                script.StockItemData.Status = "A";
                script.StockItemData.LotSize = 100;
                Cache.AddInstrumentItemToExchangeProdBindingList("CSE_EQUITY", script);
                Cache.AddInstrumentItemToExchangeProdDictionary("CSE_EQUITY", script);
                Cache.GetInstrumentMaster.Add("CSE-5-COMB", script);

                OrderEntry entry = new OrderEntry("CSE", "EQUITY", "A", "NR");
                Field<DevExpress.XtraEditors.BaseEdit>(entry, "cmbScript").EditValue = "CSE-5-COMB";
                Field<Control>(entry, "cmbInvestor").Text = "INV001";
                boxes.Start();

                Assert.True(Valid(entry, 200, 10.25));
                Assert.False(Valid(entry, 150, 10.25));      // not a whole number of lots of 100
                Assert.False(Valid(entry, 0, 10.25));
                Assert.False(Valid(entry, 200, 0));
                Assert.False(Valid(entry, 200, 214748.37));  // price x 10000 does not fit an Int32
            }
            finally
            {
                boxes.Dispose();
                Cache.Exchange = (BindingList<FenbenorEnum>)old[0];
                Cache.Product = (SerializableDictionary<string, BindingList<FenbenorEnum>>)old[1];
                Cache.PriceType = (SerializableDictionary<string, BindingList<FenbenorEnum>>)old[2];
                Cache.Segment = (SerializableDictionary<string, BindingList<FenbenorEnum>>)old[3];
                Cache.FillType = (SerializableDictionary<string, BindingList<FenbenorEnum>>)old[4];
                Cache.GetInstrumentMaster = (Dictionary<string, InstrumentMaster>)old[5];
                Cache.ExchangeProdStockItems = (ThreadSafeDictionary<string, ThreadSafeDictionary<string, string>>)old[6];
                Cache.ExchangeProdTradeItems = (ThreadSafeDictionary<string, IList<string>>)old[7];
                Cache.ApplicationSettings = (ApplicationSettingsMaster)old[8];
                Cache.ActiveLanguage = (LanguageMaster)old[9];
            }
        }

        [Fact]
        public void An_order_notification_adds_the_order_to_the_local_book_and_a_later_one_updates_it_in_place_while_an_older_one_is_dropped()
        {
            BindingList<Orders> oldBook = Cache.GetLocalOrderBookCache;
            SerializableDictionary<string, FenbenorEnum> oldExchanges = Cache.ExchangeDictonary;
            try
            {
                Cache.ExchangeDictonary = new SerializableDictionary<string, FenbenorEnum>();
                Cache.GetLocalOrderBookCache = new BindingList<Orders>();
                string id = System.Guid.NewGuid().ToString("N");
                Cache.AddLocalOrderBookCache(Notice(id, "PENDING", 100));
                Orders shown = Assert.Single(Cache.GetLocalOrderBookCache);

                Cache.AddLocalOrderBookCache(Notice(id, "EXECUTED", 200));
                Cache.AddLocalOrderBookCache(Notice(id, "CANCELLED", 150));

                Assert.Same(shown, Assert.Single(Cache.GetLocalOrderBookCache));
                Assert.Equal("EXECUTED", shown.OrderStatus);
            }
            finally
            {
                Cache.GetLocalOrderBookCache = oldBook;
                Cache.ExchangeDictonary = oldExchanges;
            }
        }

        [Fact]
        public void A_watch_rows_plus_and_minus_keys_open_the_quick_order_entry_to_buy_and_to_sell_its_instrument()
        {
            using (var terminal = new MenuDispatcherTests.Terminal())
            {
                Cache.ApplicationSettings.CreatePanelMarketwatch = true;
                InstrumentMaster init = MenuDispatcherTests.Equity("INIT");
                Cache.SectorInstrumentList["BANKS"] = new List<string> { "CSE-5-INIT" };
                try
                {
                    terminal.Click("MNU_BANKS");
                    var watch = (SplitMarketWatch)terminal.Panels("BANKS").Single().ControlContainer.Controls[0];
                    typeof(SplitMarketWatch).GetField("m_SelectedItem", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(watch, init);
                    MethodInfo keyUp = typeof(SplitMarketWatch).GetMethod("MarketWatchGrid_KeyUp", BindingFlags.Instance | BindingFlags.NonPublic);
                    keyUp.Invoke(watch, new object[] { null, new KeyEventArgs(Keys.Add) });
                    QuickOrderEntry quick = Application.OpenForms.OfType<QuickOrderEntry>().Single();
                    Assert.Equal("CSE-5-INIT", ((DevExpress.XtraEditors.BaseEdit)quick.Controls.Find("cmbScript", true)[0]).EditValue);
                    Assert.Equal("BUY", quick.Controls.Find("btnDepthOrder", true)[0].Text);
                    keyUp.Invoke(watch, new object[] { null, new KeyEventArgs(Keys.OemMinus) });
                    Assert.Equal("SELL", quick.Controls.Find("btnDepthOrder", true)[0].Text);
                }
                finally
                {
                    Cache.SectorInstrumentList.Remove("BANKS");
                }
            }
        }

        [Fact]
        public void A_dealers_quick_order_from_a_position_goes_for_the_investor_whose_positions_they_are()
        {
            using (var terminal = new MenuDispatcherTests.Terminal())
            {
                MenuDispatcherTests.Equity("INIT");
                FenbeNor.BaseControls.Controls.TxGrid grid;
                var positions = MenuDispatcherTests.PositionOf(terminal, "CSE-5-INIT", 30, out grid);
                positions.RequestObject = new FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest { ClientID = "INV001" };
                positions.InvokeQuickBuyOrderEntry(grid);
                QuickOrderEntry quick = Application.OpenForms.OfType<QuickOrderEntry>().Single();
                Assert.Equal("INV001", ((DevExpress.XtraEditors.BaseEdit)quick.Controls.Find("cmbinvestor", true)[0]).EditValue);
            }
        }

        [Fact]
        public void The_buy_windows_debt_tab_starts_on_a_debt_product_the_user_may_change_with_its_board_and_types()
        {
            using (var terminal = new MenuDispatcherTests.Terminal())
            {
                // The shipped settings, with the debt products' order entry defaults.
                Cache.ApplicationSettings = Cache.LoadApplicationSettingsDB(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "DataSource", "ApplicationSetings.xml"));
                terminal.Main.CreateOrderEntry();
                terminal.Click("MNU_BUYORDERENTRY");
                var debt = (Control)Cache.OrderEntry["CSE_DEBT"];
                ((DevExpress.XtraTab.XtraTabControl)debt.Parent.Parent).SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)debt.Parent;
                Func<string, Control> edit = name => debt.Controls.Find(name, true)[0];
                Assert.Equal("BILL", ((DevExpress.XtraEditors.BaseEdit)edit("cmbProduct")).EditValue);
                Assert.True(edit("cmbProduct").Enabled);
                Assert.Equal("Normal", edit("cmbBoard").Text);
                Assert.Equal("LMT", edit("cmbPriceType").Text);
                Assert.Equal("GFD", edit("cmbFillType").Text);
            }
        }

        [Fact]
        public void Modifying_an_order_with_nothing_changed_says_that_its_details_are_not_modified()
        {
            using (var terminal = new MenuDispatcherTests.Terminal())
            {
                Cache.LanguageResource = ControllerTests.ShippedTexts();
                terminal.Main.CreateOrderEntry();
                var entry = (FenbeNor.BaseUI.DALVEVIK.Common.OrderEntry)Cache.OrderEntry["CSE_EQUITY"];
                string said = (string)typeof(FenbeNor.BaseUI.DALVEVIK.Common.OrderEntry).GetField("m_strOrderDetails", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(entry);
                Assert.Contains("not modified", said, System.StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// The order entry's account view query (type P) is answered with the investor's available margin and holdings
        /// of the symbol, read with the shipped templates; the entry shows them as its buying power and holdings.
        /// </summary>
        [Fact]
        public void The_account_views_buying_power_answer_shows_in_the_order_entry()
        {
            using (var terminal = new MenuDispatcherTests.Terminal())
            {
                // The entry shows the answer for the symbol it has.
                InstrumentMaster acme = MenuDispatcherTests.Equity("ACME");
                Cache.AddInstrumentItemToExchangeProdDictionary("CSE_EQUITY", acme);
                // The entry lists the symbol even where an earlier test listed others.
                Cache.ExchangeProdTradeItems["CSE_EQUITY"] = new List<string> { acme.StockItemData.UniqueSymbol };
                terminal.Main.CreateOrderEntry();
                terminal.Click("MNU_DEPTHORDERENTRY", acme);
                var entry = (FenbeNor.BaseUI.DALVEVIK.Common.OrderEntry)Cache.OrderEntry["CSE_EQUITY"];
                var swap = new FenbeNor.MessageFormatter.FieldList { IsSwapAllowed = "Y" };
                var wire = new FenbeNor.MessageFormatter.DataPacker();
                wire.PackShort(1, swap);
                wire.PackString("P", 2);
                wire.PackShort(1, swap);
                wire.PackString("ACME", 32);
                wire.PackLongLong(9983000000, swap);
                wire.PackLongLong(1000, swap);
                var parser = new FenbeNor.MessageFormatter.APIParser { APIFilename = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "DataSource", "AppInterface.xml") };
                parser.ReloadParser();
                BaseObject reply = new Response { EndOfBlock = "Y", ParamObject = new AppHeader { AppMsgType = "ACCVIEWP" } };
                parser.UnPackData(new FenbeNor.MessageFormatter.DataPacker { DataStream = wire.DataStreamList.ToArray() }, ref reply, "ACCVIEWP");
                typeof(FenbeNor.Controller.AppController).GetMethod("Adaptor_OnInComingBuffer", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { reply, "ACCVIEWP" });

                Func<string, string> shown = name => ((Control)typeof(FenbeNor.BaseUI.DALVEVIK.Common.OrderEntry).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(entry)).Text;
                Assert.Equal(new[] { "998,300.00", "1000" }, new[] { shown("txtBuyingPower"), shown("txtHoldings") });
            }
        }

        /// <summary>
        /// Closing the batch upload while a row is being modified asks to abort the modification, and stays open; closed
        /// with rows not saved, it asks to save them.
        /// </summary>
        [Fact]
        public void Closing_the_batch_upload_asks_to_abort_a_rows_modification_and_to_save_its_rows()
        {
            using (var terminal = new MenuDispatcherTests.Terminal())
            using (var user = new Timer { Interval = 50 })
            {
                var asked = new List<string>();
                // The user aborts the modification and does not save.
                user.Tick += delegate
                {
                    foreach (FenbeNor.BaseControls.Controls.TxXtraMessageBox box in Application.OpenForms.OfType<FenbeNor.BaseControls.Controls.TxXtraMessageBox>().ToList())
                    {
                        Func<string, Control> field = name => (Control)typeof(FenbeNor.BaseControls.Controls.TxXtraMessageBox).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                        asked.Add(field("lblMsg").Text);
                        ((DevExpress.XtraEditors.SimpleButton)field(asked.Last().StartsWith("Abort") ? "btn1" : "btn2")).PerformClick();
                    }
                };
                Cache.ApplicationSettings.UseNonDialogUI = true;
                terminal.Click("MNU_BULKORDERUPLOAD");
                Form batch = Application.OpenForms.Cast<Form>().Single(form => form.Text == "Batch Upload");
                var bulk = (FenbeNor.BaseUI.DALVEVIK.Common.BulkOrder)batch.Controls.Find("BulkOrder", true)[0];
                ((BindingList<Orders>)((Dapfor.Net.Ui.Grid)bulk.Controls.Find("txGrdOrders", true)[0]).DataSource).Add(new Orders { ExDestination = "CSE", Symbol = "ACME", OrderQty = 10, Price = 90 });
                bulk.IsOrderModifyMode = true;
                user.Start();

                batch.Close();
                Assert.Equal(new[] { "Abort Modification is in Progress" }, asked);
                Assert.True(batch.Visible);
                batch.Close();
                Assert.Equal("Do you want to Save order(s) ?", asked.Last());
                Assert.False(batch.Visible);
            }
        }

        static Orders Notice(string id, string status, long time)
        {
            return new Orders { OrderID = id, ExDestination = "CSE", Symbol = "COMB", OrderStatus = status, TransactionDate = 20240102, TransactionTime = time };
        }
    }
}
