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
        /// <summary>An instrument of the CSE equity market, in the instrument master.</summary>
        static InstrumentMaster Equity(string symbol)
        {
            InstrumentMaster item = new InstrumentMaster();
            item.StockItemData.UniqueSymbol = "CSE-5-" + symbol;
            item.StockItemData.DisplayName = item.StockItemData.TradingCode = item.StockItemData.UniqueSymbolAPI = symbol;
            item.StockItemData.ExDestination = "CSE";
            item.StockItemData.Product = "EQUITY";
            item.StockItemData.Exchange_Product = "CSE_EQUITY";
            item.StockItemData.BoardType = "NR";
            item.StockItemData.Status = "A";
            Cache.GetInstrumentMaster[item.StockItemData.UniqueSymbol] = item;
            return item;
        }

        static T OpenScreen<T>() where T : Control
        {
            return Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.Cast<Control>()).OfType<T>().Last();
        }

        [Fact]
        public void An_investor_selling_from_a_depth_row_gets_the_order_entry_of_his_own_account()
        {
            using (Terminal terminal = new Terminal())
            {
                UserContext before = Cache.UserContext;
                bool listed = Cache.InvestorDetails.ContainsKey("INV001");
                Cache.UserContext = new UserContext { UserType = "IN", UserCode = "INV001", ProductMap = "00-07" };
                try
                {
                    terminal.Main.CreateOrderEntry();
                    InstrumentMaster init = Equity("INIT");
                    init.APITopic = "SELL";     // the depth's side
                    terminal.Click("MNU_DEPTHORDERENTRY", init);
                    Control entry = (Control)Cache.OrderEntry["CSE_EQUITY"];
                    Assert.Equal("INV001", ((DevExpress.XtraEditors.BaseEdit)entry.Controls.Find("cmbInvestor", true)[0]).EditValue);
                }
                finally
                {
                    Cache.UserContext = before;
                    // The investor's order entry put his account in the investor list.
                    if (!listed && Cache.InvestorDetails.Remove("INV001"))
                        Cache.InvestorDetailsBinding.Remove(Cache.InvestorDetailsBinding.Single(i => i.UserCode == "INV001"));
                }
            }
        }

        [Fact]
        public void A_watch_row_offers_buy_and_sell_again_after_a_right_click_below_the_rows()
        {
            using (Terminal terminal = new Terminal())
            {
                Cache.ApplicationSettings.CreatePanelMarketwatch = true;
                Equity("INIT");
                Cache.SectorInstrumentList["BANKS"] = new List<string> { "CSE-5-INIT" };
                // The watch's context menu, which it reads beside the program.
                Cache.LoadMenuMasterDB(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "DataSource", "MenuMaster.xml"));
                try
                {
                    terminal.Click("MNU_BANKS");
                    var watch = (FenbeNor.BaseUI.Common.SplitMarketWatch)terminal.Panels("BANKS").Single().ControlContainer.Controls[0];
                    var grid = (FenbeNor.BaseControls.Controls.TxGrid)typeof(FenbeNor.BaseUI.Common.SplitMarketWatch).GetField("MarketWatchGrid", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(watch);
                    var menu = (BarManager)typeof(FenbeNor.BaseUI.Common.SplitMarketWatch).GetField("ObjMenuManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(watch);
                    // A right press and release at a point of the grid, as the mouse gives them.
                    Action<int> rightClick = y =>
                    {
                        MouseEventArgs click = new MouseEventArgs(MouseButtons.Right, 1, 10, y, 0);
                        foreach (string handler in new[] { "MarketWatchGrid_MouseDown", "MarketWatchGrid_MouseUp" })
                            typeof(FenbeNor.BaseUI.Common.SplitMarketWatch).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(watch, new object[] { grid, click });
                    };
                    rightClick(200);    // below the only row
                    Assert.False(menu.Items["MNU_BUYORDERENTRY"].Enabled);
                    rightClick(10);     // on it
                    Assert.True(menu.Items["MNU_BUYORDERENTRY"].Enabled);
                    Assert.True(menu.Items["MNU_SELLORDERENTRY"].Enabled);
                    ((PopupMenu)typeof(FenbeNor.BaseUI.Common.SplitMarketWatch).GetField("objPopupMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(watch)).HidePopup();
                }
                finally
                {
                    Cache.SectorInstrumentList.Remove("BANKS");
                }
            }
        }

        [Fact]
        public void Cancel_all_opens_the_bulk_delete_whose_confirmed_delete_goes_to_the_server()
        {
            using (Terminal terminal = new Terminal())
            {
                terminal.Click("MNU_CANCELALL");
                var bulkDelete = OpenScreen<FenbeNor.BaseUI.Common.BulkDelete>();
                // What its Delete raises once confirmed.
                var confirmed = (OperationCompeled)typeof(FenbeNor.BaseUI.Common.BulkDelete).GetField("OnOperationCompleted", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(bulkDelete);
                confirmed(new FenbeNor.ObjectFactory.Transactional.Orders { APITopic = "BULKDLRQ" }, "BULKDLRQ");
                Assert.Equal(new[] { "BULKDLRQ" }, terminal.Sent);
            }
        }

        /// <summary>
        /// The equity positions as the terminal builds them, with one position of the instrument
        /// selected.
        /// </summary>
        static FenbeNor.BaseUI.Market.Positions PositionOf(Terminal terminal, string uniqueSymbol, long netQty, out FenbeNor.BaseControls.Controls.TxGrid grid)
        {
            Cache.ActiveLanguage = new FenbeNor.ObjectFactory.DB_Layers.LanguageMaster { NumberFormat = "n2", QtyFormat = "n0" };
            var positions = (FenbeNor.BaseUI.Market.Positions)typeof(ApplicationStartupForm).GetMethod("CreateEquityPositionBaseControl", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(terminal.Main, new object[] { new ItemClickEventArgs(new BarButtonItem { Name = "MNU_EQUITYPOSITIONS" }, null) });
            grid = (FenbeNor.BaseControls.Controls.TxGrid)typeof(FenbeNor.BaseUI.Market.Positions).GetField("EQPositionTV", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(positions);
            grid.DataSource = new System.ComponentModel.BindingList<BaseObject>();
            ((System.Collections.IList)grid.DataSource).Add(new FenbeNor.ObjectFactory.Transactional.PositionDetailInfo { UniqueSymbol = uniqueSymbol, NetTradedQty = netQty, CashMargin = "DELIVERY" });
            grid.Rows[0].Selected = true;
            return positions;
        }

        [Fact]
        public void A_long_position_squares_off_in_a_sell_order_entry_for_its_net_quantity_and_investor()
        {
            using (Terminal terminal = new Terminal())
            {
                terminal.Main.CreateOrderEntry();
                Equity("INIT");
                FenbeNor.BaseControls.Controls.TxGrid grid;
                var positions = PositionOf(terminal, "CSE-5-INIT", 30, out grid);
                // The investor whose positions the dealer asked for.
                positions.RequestObject = new FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest { ClientID = "INV002" };
                // What a click on its SquareOff cell does.
                positions.InvokeSellOrderEntry(grid);
                Control entry = (Control)Cache.OrderEntry["CSE_EQUITY"];
                Assert.Equal(OrderVerb.SELL, Cache.OrderVerb);
                Assert.Equal("30", entry.Controls.Find("txtQty", true)[0].Text);
                Assert.Equal("INV002", ((DevExpress.XtraEditors.BaseEdit)entry.Controls.Find("cmbInvestor", true)[0]).EditValue);
            }
        }

        [Fact]
        public void A_positions_plus_key_opens_the_quick_order_entry_for_the_position_and_places_its_order()
        {
            using (Terminal terminal = new Terminal())
            {
                Equity("INIT");
                FenbeNor.BaseControls.Controls.TxGrid grid;
                PositionOf(terminal, "CSE-5-INIT", 30, out grid).InvokeQuickBuyOrderEntry(grid);
                var quick = Application.OpenForms.OfType<FenbeNor.BaseUI.Common.QuickOrderEntry>().Single();
                Assert.True(quick.Visible);
                Assert.Equal("30", quick.Controls.Find("txtQuantity", true)[0].Text);
                // Its order goes out as the order entry's does.
                var placed = (OperationCompeled)typeof(FenbeNor.BaseUI.Common.QuickOrderEntry).GetField("OperationCompleted", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(quick);
                placed(new FenbeNor.ObjectFactory.Transactional.Orders(), "Order Requested ");
                Assert.Equal(new[] { "Order Requested " }, terminal.Sent);
            }
        }

        [Fact]
        public void Batch_upload_opens_and_its_placed_file_goes_to_the_controller()
        {
            using (Terminal terminal = new Terminal())
            {
                Cache.ApplicationSettings.UseNonDialogUI = true;
                string placed = null;
                ((IUIManager)terminal.Main).BatchOrderUploadCompleted += (orders, type) => placed = type;
                terminal.Click("MNU_BULKORDERUPLOAD");
                var upload = OpenScreen<FenbeNor.BaseUI.DALVEVIK.Common.BulkOrder>();
                var place = (BatchUploadOperationCompeled)typeof(FenbeNor.BaseUI.DALVEVIK.Common.BulkOrder).GetField("_OrderPlaced", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(upload);
                place(new Dapfor.Net.Data.ThreadSafeBindingList<FenbeNor.ObjectFactory.Transactional.Orders>(), "BatchOrderPlaced");
                Assert.Equal("BatchOrderPlaced", placed);
            }
        }

        [Fact]
        public void The_basket_screens_open_and_the_basket_order_checks_its_margin_and_places_its_orders_through_the_controller()
        {
            using (Terminal terminal = new Terminal())
            {
                string placed = null;
                ((IUIManager)terminal.Main).BatchOrderUploadCompleted += (orders, type) => placed = type;
                terminal.Click("MNU_BASKETCREATOR");
                OpenScreen<FenbeNor.BaseUI.Common.BasketCreator>();
                terminal.Click("MNU_BASKETORDER");
                var basket = OpenScreen<FenbeNor.BaseUI.Common.BasketOrder>();
                var check = (ButtonClick)typeof(FenbeNor.BaseUI.Common.BasketOrder).GetField("CheckMargin", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(basket);
                check(new UIManagerTransactions { RequestObject = new BasketMargin(), RequestType = "MRGCHKQ" }, EventArgs.Empty);
                var place = (BatchUploadOperationCompeled)typeof(FenbeNor.BaseUI.Common.BasketOrder).GetField("OrderPlaced", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(basket);
                place(new Dapfor.Net.Data.ThreadSafeBindingList<FenbeNor.ObjectFactory.Transactional.Orders>(), "BasketOrderPlaced");
                Assert.Equal(new[] { "MRGCHKQ" }, terminal.Sent);
                Assert.Equal("BasketOrderPlaced", placed);
            }
        }
    }
}
