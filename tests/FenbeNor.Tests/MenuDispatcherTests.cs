using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using FenbeNor.BaseUIManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Accounting;
using FenbeNor.Workspace;
using Xunit;
using Cache = FenbeNor.CacheManager.CacheManager;

namespace FenbeNor.Tests
{
    public class MenuDispatcherTests
    {
        /// <summary>
        /// The main window after a logon: the start's data loaded, the user's products switched on
        /// by his product map, workspace WS1 open. The requests it sends are kept.
        /// </summary>
        sealed class Terminal : IDisposable
        {
            public readonly ApplicationStartupForm Main;
            public readonly List<string> Sent = new List<string>();
            readonly MainWindows windows = new MainWindows();
            readonly Form[] open = Application.OpenForms.Cast<Form>().ToArray();
            readonly string productMap = Cache.UserContext.ProductMap;
            // A screen's failure on the missing terminal data is only logged, as the log of the
            // program keeps it, not shown in a dialog.
            readonly ThreadExceptionEventHandler logged = (s, e) => { };

            public Terminal()
            {
                string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "DataSource");
                Cache.LoadEnumMasterDB(Path.Combine(data, "FenbeNorEnums.xml"));
                Cache.LoadUIMasterDB(Path.Combine(data, "UIMasters.xml"));
                Cache.LoadExchangeProductDB(Path.Combine(data, "ProductMap.xml"));
                Cache.ApplicationSettings = Cache.LoadApplicationSettingsDB(Cache.GetDefaultAppSettingsPath());
                Cache.UserContext.ProductMap = "00-07";
                typeof(FenbeNor.Controller.AppController).GetMethod("ApplyProductMap", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                Cache.EnbaledProductList();
                Cache.LoggedInUser = "menutest";
                Cache.WorkspaceBooksCount = 10;
                Cache.WorkspaceCount = 5;
                Cache.WorkspacesManager = new SerializableDictionary<string, SerializableDictionary<string, WorkspaceManager>>();
                Cache.WorkspacesManager.Add(Cache.LoggedInUser, new SerializableDictionary<string, WorkspaceManager>());
                Cache.WorkspacesManager[Cache.LoggedInUser].Add("WS1", new WorkspaceManager { Name = "WS1", DockManagerFileName = "WS1.xml" });
                Application.ThreadException += logged;
                Main = windows.New();
                ((IUIManager)Main).ProcessCompleted += (item, type) => Sent.Add(type);
                Main.OpenWorkspace("WS1");
            }

            public TxWorkspace Workspace
            {
                get { return (TxWorkspace)((TabbedView)typeof(ApplicationStartupForm).GetField("viewWorkspace", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Main)).ActiveDocument.Control; }
            }

            public DockPanel[] Panels(string name)
            {
                return Workspace.DockControlManager.Panels.Cast<DockPanel>().Where(p => p.Name == name).ToArray();
            }

            /// <summary>A click on a menu item of that name, as the ribbon and the screens raise it.</summary>
            public void Click(string name, object tag = null)
            {
                typeof(ApplicationStartupForm).GetMethod("MenuItemClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(Main, new object[] { null, new ItemClickEventArgs(new BarButtonItem { Name = name, Tag = tag }, null) });
            }

            public void Dispose()
            {
                Application.ThreadException -= logged;
                // The windows of the panels and of the order entry.
                foreach (Form form in Application.OpenForms.Cast<Form>().Except(open).Where(f => !(f is ApplicationStartupForm)).ToList())
                    form.Dispose();
                Cache.OrderEntry.Clear();
                Cache.UserContext.ProductMap = productMap;
                windows.Dispose();
            }
        }

        [Fact]
        public void The_cash_statement_docks_once_and_its_free_cash_link_opens_the_withdrawal_of_its_investor()
        {
            using (Terminal terminal = new Terminal())
            {
                terminal.Click("MNU_CASH");
                terminal.Click("MNU_CASH");
                Assert.IsType<FenbeNor.BaseUI.Common.CashStatement>(terminal.Panels("CashStatement").Single().ControlContainer.Controls[0]);

                // What the statement's free cash row raises.
                terminal.Click("MNU_CASHWITHDRAWAL", new AccoutingQueryRequest { ClientID = "INV001" });
                var withdrawal = (FenbeNor.BaseUI.Common.CashWithdrawal)terminal.Panels("CashWithdrawal").Single().ControlContainer.Controls[0];
                var header = (FenbeNor.BaseUI.Common.StatementHeader)typeof(FenbeNor.BaseUI.Common.CashWithdrawal).GetField("StatementHeader", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(withdrawal);
                Assert.Equal("INV001", header.GetInvestorObject.EditValue);
            }
        }

        [Fact]
        public void The_statements_and_query_books_refresh_under_the_names_that_the_controller_reads()
        {
            using (Terminal terminal = new Terminal())
            {
                MethodInfo refresh = typeof(ApplicationStartupForm).GetMethod("ObjStatement_ProcessCompleted", BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (BookType book in new[] { BookType.BookStockStmt, BookType.CASHSTATEMENT, BookType.MarginLimitOrder, BookType.SERIES_SEARCH, BookType.Nothing })
                    refresh.Invoke(terminal.Main, new object[] { new UIManagerTransactions(), new System.ComponentModel.ProgressChangedEventArgs((int)book, null) });
                MethodInfo books = typeof(ApplicationStartupForm).GetMethod("QueryOB_ProcessCompleted", BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (BookType book in new[] { BookType.ORDERBOOK, BookType.TRADEBOOK })
                    books.Invoke(terminal.Main, new object[] { new UIManagerTransactions(), new System.ComponentModel.ProgressChangedEventArgs((int)book, null) });
                Assert.Equal(new[] { "StockStatement", "CashStatement", "MarginStatement", "StockTransferQuery", "OrderBook", "TradeBook" }, terminal.Sent);
            }
        }

        [Fact]
        public void Market_statistics_dock_once_and_ask_for_the_top_lists()
        {
            using (Terminal terminal = new Terminal())
            {
                terminal.Click("MNU_MARKETSTATISTICS");
                terminal.Click("MNU_MARKETSTATISTICS");
                Control page = terminal.Panels("MarketStatistics").Single().ControlContainer.Controls[0];
                Assert.IsType<FenbeNor.BaseUI.DALVEVIK.Market.TopNpage>(page);
                Assert.Equal(new[] { "MOSTACTIVEREQ" }, terminal.Sent);

                // Once the reply is in, a refresh asks again for all five lists, the shown rows let go.
                Cache.TopGainers.Add(new FenbeNor.ObjectFactory.MarketDetails.GainerLosserVolumeValueInfo());
                Cache.SuccessDownload = true;
                ((DevExpress.XtraEditors.SimpleButton)page.Controls.Find("btnGainerRefresh", true)[0]).PerformClick();
                Assert.Equal(new[] { "MOSTACTIVEREQ", "MOSTACTIVEREQ" }, terminal.Sent);
                Assert.Empty(Cache.TopGainers);
            }
        }

        [Fact]
        public void The_board_and_sector_buttons_open_their_watches()
        {
            using (Terminal terminal = new Terminal())
            {
                Cache.ApplicationSettings.CreatePanelMarketwatch = true;
                Cache.SectorInstrumentList["BANKS"] = new List<string>();
                try
                {
                    terminal.Click("MNU_SME_MARKETS");
                    terminal.Click("MNU_BANKS");
                    Assert.Equal(CustomisedWatchType.SMEWATCH, ((FenbeNor.BaseUI.Common.SplitMarketWatch)terminal.Panels("SMEWATCH").Single().ControlContainer.Controls[0]).WatchType);
                    Assert.Equal(CustomisedWatchType.SECTORWATCH, ((FenbeNor.BaseUI.Common.SplitMarketWatch)terminal.Panels("BANKS").Single().ControlContainer.Controls[0]).WatchType);
                }
                finally
                {
                    Cache.SectorInstrumentList.Remove("BANKS");
                }
            }
        }

        [Fact]
        public void The_sell_button_shows_the_order_entry_on_the_sell_side_and_log_off_asks_the_server()
        {
            using (Terminal terminal = new Terminal())
            {
                terminal.Main.CreateOrderEntry();
                terminal.Click("MNU_SELLORDERENTRY");
                Assert.Equal(OrderVerb.SELL, Cache.OrderVerb);
                Form orderEntry = (Form)typeof(ApplicationStartupForm).GetField("_OrderEntry", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(terminal.Main);
                Assert.True(orderEntry.Visible);
                Assert.Same(orderEntry, ((Control)Cache.OrderEntry["CSE_EQUITY"]).FindForm());

                terminal.Click("MNU_LOGOFF");
                Assert.True(Cache.LogoffRequested);
                Assert.Equal(new[] { "LOGOFFQ" }, terminal.Sent.Where(t => t == "LOGOFFQ"));
            }
        }

        /// <summary>
        /// The trades cancellation screen asks its trades as the trade book does, and sends the
        /// trades its user ticks as TRDCANRQ.
        /// </summary>
        [Fact]
        public void Trades_cancellation_asks_its_trades_and_sends_the_ticked_ones()
        {
            using (Terminal terminal = new Terminal())
            {
                List<BaseObject> items = new List<BaseObject>();
                // The main window keeps one listener: this one keeps the requests too.
                ((IUIManager)terminal.Main).ProcessCompleted += (item, type) => { items.Add(item); terminal.Sent.Add(type); };
                Cache.ActiveLanguage = new FenbeNor.ObjectFactory.DB_Layers.LanguageMaster { NumberFormat = "n2" };
                terminal.Click("MNU_TRADES_CANCELLATION");
                var book = (FenbeNor.BaseUI.Common.TransactionBooks)terminal.Panels("TradesCancellation").Single().ControlContainer.Controls[0];
                // What the header's refresh raises.
                typeof(FenbeNor.BaseUI.Common.TransactionBooks).GetMethod("orderBookHeader1_OnRefreshClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(book, new object[] { null, EventArgs.Empty });
                Assert.Equal(new[] { "TradeBook" }, terminal.Sent);

                // The reply's trade, ticked, goes out with the request to cancel it.
                ((UIManagerTransactions)items[0]).DataBinding.Add(new FenbeNor.ObjectFactory.Transactional.Orders { TradeID = "T5000001", Side = "BUY", TrdCanReqState = "N", MakeSelect = true });
                typeof(FenbeNor.BaseUI.Common.TransactionBooks).GetMethod("headerBookDetails1_OnCancelClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(book, new object[] { null, EventArgs.Empty });
                var request = Assert.IsType<FenbeNor.ObjectFactory.Transactional.TradesCancellationRequest>(items.Last());
                Assert.Equal(new[] { "TradeBook", "TRDCANRQ" }, terminal.Sent);
                Assert.Equal("T5000001 Y", request.Items.Single().TradeID + " " + request.Items.Single().Action);
            }
        }

        /// <summary>
        /// The routed order and trade books open from their menu items; their refresh asks the routed orders
        /// (SORQueryOrderBook) and their trades (SORQueryTradeBook), and a click on a routed order's snapshot asks
        /// the market snapshot of that order.
        /// </summary>
        [Fact]
        public void The_routed_books_open_from_the_menu_and_ask_their_orders_trades_and_a_snapshot()
        {
            using (Terminal terminal = new Terminal())
            {
                List<BaseObject> items = new List<BaseObject>();
                // The main window keeps one listener: this one keeps the requests too.
                ((IUIManager)terminal.Main).ProcessCompleted += (item, type) => { items.Add(item); terminal.Sent.Add(type); };
                Cache.ActiveLanguage = new FenbeNor.ObjectFactory.DB_Layers.LanguageMaster { NumberFormat = "n2" };
                MethodInfo refresh = typeof(FenbeNor.BaseUI.Common.SORTransactionBooks).GetMethod("sorBookHeader1_OnRefreshClicked", BindingFlags.NonPublic | BindingFlags.Instance);
                terminal.Click("MNU_SOR_QUERYORDERBOOK");
                var orders = (FenbeNor.BaseUI.Common.SORTransactionBooks)terminal.Panels("SORQueryOrderBook").Single().ControlContainer.Controls[0];
                terminal.Sent.Clear();
                refresh.Invoke(orders, new object[] { null, EventArgs.Empty });
                Assert.Equal(new[] { "SORQueryOrderBook" }, terminal.Sent);

                typeof(FenbeNor.BaseUI.Common.SORTransactionBooks).GetField("_selectedSorOrder", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(orders, new FenbeNor.ObjectFactory.Transactional.SorOrders { ParentOrderID = "S3000001", MktSnapshotID = "M3000001" });
                typeof(FenbeNor.BaseUI.Common.SORTransactionBooks).GetMethod("CreateMarketSnapshot", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(orders, null);
                Assert.Equal(new[] { "SORQueryOrderBook", "Market Snapshot Requested" }, terminal.Sent);
                Assert.Equal("S3000001", ((FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest)((UIManagerTransactions)items.Last()).RequestObject).ParentOrderID);

                terminal.Click("MNU_SOR_QUERYTRADEBOOK");
                var trades = (FenbeNor.BaseUI.Common.SORTransactionBooks)terminal.Panels("SORQueryTradeBook").Single().ControlContainer.Controls[0];
                terminal.Sent.Clear();
                refresh.Invoke(trades, new object[] { null, EventArgs.Empty });
                Assert.Equal(new[] { "SORQueryTradeBook" }, terminal.Sent);
            }
        }

        /// <summary>
        /// Convert To SOR of the AR order preview opens the SOR order entry on the order the preview shows, though
        /// the book let go of its selected order when it opened the preview: its investor, quantity and side.
        /// </summary>
        [Fact]
        public void The_AR_previews_convert_to_SOR_opens_the_routed_order_entry_on_the_previewed_order()
        {
            using (Terminal terminal = new Terminal())
            {
                IUIManager oldMain = Cache.UIManager;
                var oldSelected = Cache.TransactionLocalOrderBookSelectedItem;
                var order = new FenbeNor.ObjectFactory.Transactional.Orders { OrderID = "1000001", ClientID = "INV003", ExDestination = "CSE", Product = "EQUITY", UniqueSymbol = "CSE-5-ACME", Symbol = "ACME", Side = "BUY", OrderQty = 100, OrderStatus = "Waiting for Approval", AROrderStatus = "A", CashMargin = "DELIVERY" };
                var shown = new List<string>();
                var closer = new System.Windows.Forms.Timer { Interval = 50 };
                closer.Tick += (s, e) =>
                {
                    foreach (FenbeNor.BaseUI.Common.SOROrderEntry entry in Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.OfType<FenbeNor.BaseUI.Common.SOROrderEntry>()).ToList())
                    {
                        foreach (string field in new[] { "cmbInvestor", "txtQty", "cmbBuySell" })
                            shown.Add(Convert.ToString(((DevExpress.XtraEditors.BaseEdit)typeof(FenbeNor.BaseUI.Common.SOROrderEntry).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(entry)).EditValue));
                        entry.FindForm().Close();
                    }
                };
                try
                {
                    Cache.UIManager = terminal.Main;
                    // The main window runs the program's message loop: its handle exists.
                    Assert.NotEqual(IntPtr.Zero, terminal.Main.Handle);
                    Cache.TransactionLocalOrderBookSelectedItem = order;
                    var preview = new FenbeNor.BaseUI.Common.AROrderPreview();
                    preview.PopulateOrderView(order, "MNU_LOCALORDERBOOK");
                    // The book's selection is let go when the preview opens.
                    Cache.TransactionLocalOrderBookSelectedItem = null;
                    closer.Start();
                    typeof(FenbeNor.BaseUI.Common.AROrderPreview).GetMethod("cmdConvertToSOR_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(preview, new object[] { null, EventArgs.Empty });
                    for (DateTime until = DateTime.Now.AddSeconds(10); shown.Count == 0 && DateTime.Now < until; )
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(10);
                    }
                }
                finally
                {
                    closer.Stop();
                    Cache.UIManager = oldMain;
                    Cache.TransactionLocalOrderBookSelectedItem = oldSelected;
                }
                Assert.Equal(new[] { "INV003", "100", "BUY" }, shown);
            }
        }

        /// <summary>
        /// A position's convert to delivery (its CTOD cell, as the positions screen raises it) opens the
        /// conversion window on the position: its investor, side and open quantity.
        /// </summary>
        [Fact]
        public void A_positions_convert_to_delivery_opens_the_conversion_window_on_the_position()
        {
            using (Terminal terminal = new Terminal())
            {
                Cache.UserContext = new UserContext { UserCode = "INV009", UserType = "IN" };
                InstrumentMaster acme = new InstrumentMaster();
                acme.StockItemData.UniqueSymbol = acme.StockItemData.DisplayName = "CSE-5-ACME";
                Cache.GetInstrumentMaster["CSE-5-ACME"] = acme;
                try
                {
                    var position = new FenbeNor.ObjectFactory.Transactional.PositionDetailInfo { UniqueSymbol = "CSE-5-ACME", ExDestination = "CSE", NetTradedQty = -200, SellTradedQty = 200 };
                    terminal.Click("POSBULKCONVERT", new List<BaseObject> { position });
                }
                finally
                {
                    Cache.GetInstrumentMaster.Remove("CSE-5-ACME");
                }
                var window = Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.OfType<FenbeNor.BaseUI.Common.CTOD>()).Single();
                var shown = new[] { "cmbInvestor", "cmbOrderVerb", "txtNetOpenQty" }.Select(field =>
                    Convert.ToString(((DevExpress.XtraEditors.BaseEdit)typeof(FenbeNor.BaseUI.Common.CTOD).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window)).EditValue));
                Assert.Equal(new[] { "INV009", "SELL", "200" }, shown);
            }
        }

        [Fact]
        public void A_ribbon_click_opens_time_and_sales_on_the_selected_instrument_and_the_price_graph_on_its_tab()
        {
            using (Terminal terminal = new Terminal())
            {
                InstrumentMaster acme = new InstrumentMaster();
                acme.StockItemData.UniqueSymbol = acme.StockItemData.DisplayName = "ACME";
                Cache.MarketWatchSelectedItem = acme;
                Cache.GetInstrumentMaster["ACME"] = acme;
                try
                {
                    // A ribbon button is one of a bar manager's items, whose click names the manager.
                    BarButtonItem item = new BarButtonItem(new BarManager(), "Time and Sales") { Name = "MNU_TIMEANDSALES" };
                    item.ItemClick += (ItemClickEventHandler)Delegate.CreateDelegate(typeof(ItemClickEventHandler), terminal.Main, "MenuItemClick");
                    item.PerformClick();
                    Control sales = terminal.Panels("TimeinSales").Single().ControlContainer.Controls[0];
                    Assert.Equal("ACME", ((DevExpress.XtraEditors.BaseEdit)sales.Controls.Find("ScriptSearch", true)[0]).EditValue);

                    terminal.Click("MNU_PRICEGRAPH");
                    var graph = terminal.Workspace.DockControlManager.Panels.Cast<DockPanel>().Select(p => p.ControlContainer.Controls[0]).OfType<FenbeNor.BaseUI.Market.StockGraph>().Single();
                    Assert.Equal("ACME", ((DevExpress.XtraEditors.BaseEdit)graph.Controls.Find("MyScriptSearch", true)[0]).EditValue);
                }
                finally
                {
                    Cache.GetInstrumentMaster.Remove("ACME");
                }
            }
        }
    }
}
