using System;
using System.Collections.Generic;
using System.ComponentModel;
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
using FenbeNor.ObjectFactory.DB_Layers;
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
        internal sealed class Terminal : IDisposable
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

                // What the statement's free cash row raises, with the margin group of the logon (MRNGRPQ), which the
                // withdrawal's shown header asks for before its query.
                Cache.ApplicationCache.MarginGroupInfoCacheDict["DEFAULT"] = new FenbeNor.ObjectFactory.MarginGroupInfo { MarginGroupNo = 1 };
                try
                {
                    terminal.Click("MNU_CASHWITHDRAWAL", new AccoutingQueryRequest { ClientID = "INV001" });
                }
                finally
                {
                    Cache.ApplicationCache.MarginGroupInfoCacheDict.Remove("DEFAULT");
                }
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
                foreach (BookType book in new[] { BookType.BookStockStmt, BookType.CASHSTATEMENT, BookType.MarginLimitOrder, BookType.SERIES_SEARCH, BookType.GetInvestorMappingDetails, BookType.Nothing })
                    refresh.Invoke(terminal.Main, new object[] { new UIManagerTransactions(), new System.ComponentModel.ProgressChangedEventArgs((int)book, null) });
                MethodInfo books = typeof(ApplicationStartupForm).GetMethod("QueryOB_ProcessCompleted", BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (BookType book in new[] { BookType.ORDERBOOK, BookType.TRADEBOOK, BookType.DEALERORDERBOOK, BookType.SPREADORDERBOOK })
                    books.Invoke(terminal.Main, new object[] { new UIManagerTransactions(), new System.ComponentModel.ProgressChangedEventArgs((int)book, null) });
                typeof(ApplicationStartupForm).GetMethod("MKTNews_ProcessCompleted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(terminal.Main, new object[] { new UIManagerTransactions(), null });
                Assert.Equal(new[] { "StockStatement", "CashStatement", "MarginStatement", "StockTransferQuery", "InvestorMappingDetails", "OrderBook", "TradeBook", "DealerQueryOrderBook", "QuerySpreadOrderBook", "MarketNews" }, terminal.Sent);
            }
        }

        [Fact]
        public void The_product_books_and_statements_and_the_reports_hub_dock_from_their_menu_ids()
        {
            using (Terminal terminal = new Terminal())
            {
                // The hub's positions format their sums in the language's number format.
                Cache.ActiveLanguage = new FenbeNor.ObjectFactory.DB_Layers.LanguageMaster { NumberFormat = "n2", CurrencyFormat = "n4" };
                foreach (string name in new[] { "MNU_LOCALORDERBOOK_EQUITY", "MNU_LOCALTRADEBOOK_DEBT", "MNU_STOCK_DEBT", "MNU_REPORTS", "MNU_REPORTS" })
                    terminal.Click(name);
                var orders = (FenbeNor.BaseUI.Common.TransactionBooks)terminal.Panels("MNU_LOCALORDERBOOK_EQUITY").Single().ControlContainer.Controls[0];
                Assert.Equal("EQUITY", orders.GetProductFilterEnabled);
                Assert.Equal("DEBT", ((FenbeNor.BaseUI.Common.TransactionBooks)terminal.Panels("MNU_LOCALTRADEBOOK_DEBT").Single().ControlContainer.Controls[0]).GetProductFilterEnabled);
                Assert.Equal("MNU_STOCK_DEBT", ((FenbeNor.BaseUI.Common.StockStatement)terminal.Panels("MNU_STOCK_DEBT").Single().ControlContainer.Controls[0]).RequestType);
                Assert.IsType<FenbeNor.BaseUI.Common.Reports>(terminal.Panels("Reports").Single().ControlContainer.Controls[0]);
            }
        }

        /// <summary>
        /// The query books open with their own book types, which the header's refresh fills the request for: the
        /// status chosen goes out by its API value.
        /// </summary>
        [Fact]
        public void The_query_order_book_asks_for_the_status_chosen_in_its_header()
        {
            using (Terminal terminal = new Terminal())
            {
                Cache.InvestorDetailsBinding = new System.ComponentModel.BindingList<EQInvesterDetails> { new EQInvesterDetails { UserCode = "INV001", UserID = "INV001" } };
                Cache.ActiveLanguage = new FenbeNor.ObjectFactory.DB_Layers.LanguageMaster { NumberFormat = "n2", CurrencyFormat = "n4" };
                terminal.Click("MNU_QUERYORDERBOOK");
                var book = (FenbeNor.BaseUI.Common.TransactionBooks)terminal.Panels("QueryOrderBook").Single().ControlContainer.Controls[0];
                var header = (FenbeNor.BaseUI.Common.OrderBookHeader)typeof(FenbeNor.BaseUI.Common.TransactionBooks).GetField("orderBookHeader1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(book);
                header.InvesterCombo.BindControl();
                header.InvesterCombo.EditValue = "INV001";
                var status = (FenbeNor.BaseControls.Controls.OrderStatusCombo)header.Controls.Find("cmbStatus", true)[0];
                status.EditValue = status.Properties.GetDataSourceValue(status.Properties.ValueMember, 1);
                Cache.SuccessDownload = true;
                header.RefreshButton.PerformClick();
                // The book joins its header's click only where CFG\Language\English.Resources lies
                // beside the program, which the test's folder has not; the book's handler is run as
                // that click would run it.
                typeof(FenbeNor.BaseUI.Common.TransactionBooks).GetMethod("orderBookHeader1_OnRefreshClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(book, new object[] { header.RefreshButton, EventArgs.Empty });
                var request = (FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest)header.RequestObject;
                Assert.Equal(new[] { "0", "INV001" }, new[] { request.OrderStatus, request.ClientID });
                Assert.Equal("OrderBook", terminal.Sent.Last());
            }
        }

        [Fact]
        public void The_equity_margins_ask_for_the_investor_chosen_in_their_header()
        {
            using (Terminal terminal = new Terminal())
            {
                Cache.InvestorDetailsBinding = new System.ComponentModel.BindingList<EQInvesterDetails> { new EQInvesterDetails { UserCode = "INV001", UserID = "INV001" } };
                terminal.Click("MNU_EQUITYMARGINS");
                var margins = (FenbeNor.BaseUI.Common.Margins)terminal.Panels("UIMaster_EquityMargins").Single().ControlContainer.Controls[0];
                var header = (FenbeNor.BaseUI.Common.MarginsHeader)typeof(FenbeNor.BaseUI.Common.Margins).GetField("ObjmarginsHeader", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(margins);
                margins.PreSetInvestorID("INV001");
                Cache.SuccessDownload = true;
                Assert.True(header.AutoRefresh());
                var request = (FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest)header.RequestObject;
                Assert.Equal(new[] { "INV001", "4" }, new[] { request.ClientID, request.MarginType });
            }
        }

        [Fact]
        public void The_session_market_and_tools_items_of_both_ribbons_open_their_screens_and_a_lock_by_hand_opens_with_the_logon_password()
        {
            string[] items = { "MNU_LOCK", "MNU_SLPGENPWD", "MNU_SLPCHGPWD", "MNU_APPLICATIONSETTINGS", "MNU_ABOUT", "MNU_REGISTRATIONINFO", "MNU_ABOUTWORKSPACE",
                               "MNU_RESPONSECODES", "MNU_MARKETPHASE", "MNU_INSTRUMENTSELECT" };
            Cache.LoadMenuMasterDB(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "DataSource", "MenuMaster.xml"));
            foreach (string ribbon in new[] { "INVESTOR", "DEALER" })
                Assert.DoesNotContain(items, item => !Cache.MenuDB.Menu[ribbon].ContainsKey(item));

            // The grids of Instrument Select and Market Phase read their shipped layouts beside the program.
            foreach (string name in new[] { "InstrumentSelect.xml", "MarketPhase.xml" })
                BesideTheProgram.Put(Path.Combine("Layout", name));
            using (Terminal terminal = new Terminal())
            {
                Cache.LocalPassword = "secret1";
                var shown = new List<string>();
                using (System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    // The user reads each dialog and closes it; the lock opens with the logon password only.
                    user.Tick += delegate
                    {
                        Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                        if (dialog == null)
                            return;
                        Control screen = dialog.Controls.Count > 0 && !(dialog is FenbeNor.BaseUI.DALVEVIK.Common.SEBIRegistratonInfo) ? dialog.Controls[0] : dialog;
                        shown.Add(screen.GetType().Name + ":" + dialog.Text);
                        if (screen is FenbeNor.BaseUI.Common.Lock)
                        {
                            screen.Controls.Find("txtPassword", true)[0].Text = shown.Count(s => s.StartsWith("Lock")) == 1 ? "wrong1" : "secret1";
                            ((DevExpress.XtraEditors.SimpleButton)screen.Controls.Find("btnUnlock", true)[0]).PerformClick();
                        }
                        else
                        {
                            dialog.Close();
                        }
                    };
                    user.Start();
                    foreach (string item in items)
                        terminal.Click(item);
                }
                Assert.Equal(new[] { "Lock:Lock Screen", "Lock:Lock Screen", "SLPOperations:Second Level Password", "ChangePassword:Change Second Level Password",
                    "ApplicationSettings:Application Settings - OrderEntry Settings", "About:...::: About :::...", "SEBIRegistratonInfo:" + new FenbeNor.BaseUI.DALVEVIK.Common.SEBIRegistratonInfo().Text,
                    "AboutWorkspace:...::: About Workspace:::..." }, shown);
                List<Form> windows = Application.OpenForms.Cast<Form>().Where(f => f.Controls.Count > 0 && (f.Controls[0] is FenbeNor.BaseUI.Common.ErrorCodes || f.Controls[0] is FenbeNor.BaseUI.Market.MarketPhase)).ToList();
                windows.ForEach(f => f.Close());
                Assert.Equal(2, windows.Count);
                // Instrument Select shows its instruments in the shipped layout, with the column of the rows to add.
                Control select = terminal.Panels("InstrumentSelect").Single().ControlContainer.Controls[0];
                Assert.Equal("InstrumentSelect", select.GetType().Name);
                var grid = (Dapfor.Net.Ui.Grid)select.Controls.Find("grdScripts", true)[0];
                Assert.NotNull(grid.Headers[0]["MakeSelect"]);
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
        public void The_option_historical_and_active_volume_screens_dock_from_their_items_and_a_watch_saved_as_opens()
        {
            FenbeNor.ObjectFactory.DB_Layers.LanguageMaster language = Cache.ActiveLanguage;
            Cache.ActiveLanguage = new FenbeNor.ObjectFactory.DB_Layers.LanguageMaster { CurrencyFormat = "n2" };
            using (Terminal terminal = new Terminal())
            using (var user = new System.Windows.Forms.Timer { Interval = 50 })
            try
            {
                // No analytics server answers here: the user answers the box of each MTAS query.
                user.Tick += delegate { Application.OpenForms.OfType<FenbeNor.BaseControls.Controls.TxXtraMessageBox>().ToList().ForEach(box => Field<DevExpress.XtraEditors.SimpleButton>(box, "btn1").PerformClick()); };
                user.Start();
                Cache.ApplicationSettings.CreatePanelMarketwatch = true;
                foreach (string item in new[] { "MNU_OPTIONCHAIN", "MNU_OPTIONPRICINGCALCULATOR", "MNU_OPTIONVOLATILITYCALCULATOR", "MNU_HISTORICALPRICEGRAPH", "MNU_HISTORICALINDEXGRAPH", "MNU_MTAS_ACTIVE_VOLUME_VALUE" })
                    terminal.Click(item);
                Assert.IsType<FenbeNor.BaseUI.Common.OptionChain>(terminal.Panels("OPTIONCHAIN").Single().ControlContainer.Controls[0]);
                foreach (string calculator in new[] { "OPTIONPRICINGCALCULATOR", "OPTIONVOLATILITYCALCULATOR" })
                    Assert.Single(terminal.Panels(calculator).Single().ControlContainer.Controls[0].Controls.OfType<FenbeNor.BaseUI.Common.OptionPricingCalculatorlHeader>());
                foreach (string graph in new[] { "HISTORICALPRICEGRAPH", "HISTORICALINDEXGRAPH" })
                    Assert.IsType<FenbeNor.BaseUI.Query.HistoricalGraph>(terminal.Panels(graph).Single().ControlContainer.Controls[0]);
                // A refresh that sends no request gives the graph's inputs back at once.
                var history = (FenbeNor.BaseUI.Query.HistoricalGraph)terminal.Panels("HISTORICALPRICEGRAPH").Single().ControlContainer.Controls[0];
                Field<DevExpress.XtraEditors.SimpleButton>(history, "cmdRefresh").PerformClick();
                Assert.True(history.Enabled);
                var active = Assert.IsType<FenbeNor.Graph.UI.ActiveVolumeValue>(terminal.Panels("MTAS_ACTIVE_VOLUME_VALUE").Single().ControlContainer.Controls[0]);
                // Active by value: its page lists the reply's instruments with their traded value.
                var pages = Field<DevExpress.XtraTab.XtraTabControl>(active, "MyXtraTabControl");
                // The page is turned without its refresh, which would ask the absent analytics server.
                pages.SelectedPageChanged -= (DevExpress.XtraTab.TabPageChangedEventHandler)Delegate.CreateDelegate(typeof(DevExpress.XtraTab.TabPageChangedEventHandler), active, "MyXtraTabControl_SelectedPageChanged");
                pages.SelectedTabPage = pages.TabPages.Cast<DevExpress.XtraTab.XtraTabPage>().Single(page => page.Name == "Value");
                Assert.True((bool)active.GetType().GetMethod("FetchValue", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(active, new object[] {
                    "{\"topNMovers\":[{\"exchange\":\"CSE\",\"topNMoversRecList\":[{\"symbol\":\"ACME\",\"lastTradePrice\":102.5,\"totalTradeQty\":200,\"totalTradeValue\":20500,\"lastTradeTime\":0}]}]}" }));
                Assert.Equal(20500, ((IList<FenbeNor.Graph.UI.ActiveVolumeValue.Record>)Field<FenbeNor.Graph.UI.gridBook>(active, "_grdValue").RightPage.DataSource).Single().TotTrdVal);
                for (DateTime end = DateTime.Now.AddSeconds(10); !FenbeNor.Graph.Utilities.Commons.ServerRequest.Complete && DateTime.Now < end; )
                    Application.DoEvents();

                // The watch's Save As names the new watch in the item's caption.
                typeof(ApplicationStartupForm).GetMethod("MenuItemClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(terminal.Main, new object[] { null, new ItemClickEventArgs(new BarButtonItem { Name = "MARKETWATCH_SAVEAS", Caption = "SAVED" }, null) });
                Assert.IsType<FenbeNor.BaseUI.Common.SplitMarketWatch>(terminal.Panels("SAVED").Single().ControlContainer.Controls[0]);
            }
            finally
            {
                Cache.ActiveLanguage = language;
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

                // Printed outside split mode, each routed order is on the page once.
                ((UIManagerTransactions)items.Last()).DataBinding.Add(new FenbeNor.ObjectFactory.Transactional.SorOrders { ParentOrderID = "S3000002", Side = "BUY" });
                using (var closer = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    // The preview, and the box that finds no printer here, are closed.
                    List<Form> open = Application.OpenForms.Cast<Form>().ToList();
                    closer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Except(open).ToList().ForEach(f => f.Close());
                    closer.Start();
                    typeof(FenbeNor.BaseUI.Common.SORTransactionBooks).GetMethod("headerOrderBookSettings1_OnPrintButtonClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(orders, new object[] { null, EventArgs.Empty });
                }
                Assert.Equal(1, ((Dapfor.Net.Ui.Grid)typeof(FenbeNor.BaseUI.Common.SORTransactionBooks).GetField("QueryOB_Print", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(orders)).Rows.Count);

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
        /// the book let go of its selected order when it opened the preview: its investor, quantity and side, and its
        /// product by name though the dealer's order book names it by code.
        /// </summary>
        [Fact]
        public void The_AR_previews_convert_to_SOR_opens_the_routed_order_entry_on_the_previewed_order()
        {
            using (Terminal terminal = new Terminal())
            {
                IUIManager oldMain = Cache.UIManager;
                var oldSelected = Cache.TransactionLocalOrderBookSelectedItem;
                var order = new FenbeNor.ObjectFactory.Transactional.Orders { OrderID = "1000001", ClientID = "INV003", ExDestination = "CSE", Product = "5", UniqueSymbol = "CSE-5-ACME", Symbol = "ACME", Side = "BUY", OrderQty = 100, OrderStatus = "Waiting for Approval", AROrderStatus = "A", CashMargin = "DELIVERY" };
                var shown = new List<string>();
                var closer = new System.Windows.Forms.Timer { Interval = 50 };
                closer.Tick += (s, e) =>
                {
                    foreach (FenbeNor.BaseUI.Common.SOROrderEntry entry in Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.OfType<FenbeNor.BaseUI.Common.SOROrderEntry>()).ToList())
                    {
                        foreach (string field in new[] { "cmbInvestor", "txtQty", "cmbBuySell", "cmbProduct" })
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
                Assert.Equal(new[] { "INV003", "100", "BUY", "EQUITY" }, shown);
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
                    var position = new FenbeNor.ObjectFactory.Transactional.PositionDetailInfo { UniqueSymbol = "CSE-5-ACME", ExDestination = "CSE", NetTradedQty = -200, SellTradedQty = 200, BuyOrderQty = 3, SellOrderQty = 1 };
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

                // Converting asks first, naming the position's open buy and sell orders each on its side.
                string asked = null;
                using (var user = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    user.Tick += delegate
                    {
                        foreach (var box in Application.OpenForms.OfType<FenbeNor.BaseControls.Controls.TxXtraMessageBox>().ToList())
                        {
                            Func<string, Control> field = name => (Control)typeof(FenbeNor.BaseControls.Controls.TxXtraMessageBox).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                            asked = field("lblMsg").Text;
                            ((DevExpress.XtraEditors.SimpleButton)field("btn2")).PerformClick();
                        }
                    };
                    user.Start();
                    ((DevExpress.XtraEditors.SimpleButton)window.Controls.Find("cmdConvertToDelivery", true)[0]).PerformClick();
                }
                Assert.StartsWith("You Have  3 Buy And 1 Sell Outstanding Orders", asked);
            }
        }

        [Fact]
        public void The_message_lists_open_once_each_on_the_messages_of_their_type()
        {
            using (Terminal terminal = new Terminal())
            {
                var lists = new Dictionary<string, MessgeCenterType> { { "MNU_EXCHANGECONFIRM", MessgeCenterType.Information },
                    { "MNU_ALERT", MessgeCenterType.Status }, { "MNU_GOTXLOG", MessgeCenterType.SystemInfoInDetail }, { "MNU_MSGCENTERMARKETNEWS", MessgeCenterType.MarketNews } };
                foreach (var list in lists)
                {
                    terminal.Click(list.Key);
                    terminal.Click(list.Key);
                    Cache.AddMessageCenterData(list.Value, list.Key + " said");
                    Control center = terminal.Panels("MessageCenter_" + list.Value).Single().ControlContainer.Controls[0];
                    Dapfor.Net.Ui.Grid grid = (Dapfor.Net.Ui.Grid)center.Controls.Find("grdMessageCenter", true)[0];
                    Assert.Contains(grid.Rows.Cast<Dapfor.Net.Ui.Row>(), r => ((MessageCenter)r.DataObject).Message == list.Key + " said");
                }
            }
        }

        [Fact]
        public void The_order_book_header_shows_cancel_all_and_refresh_where_no_other_control_lies()
        {
            using (Terminal terminal = new Terminal())
            {
                terminal.Main.CreateOrderEntry();
                terminal.Click("MNU_LOCALORDERBOOK");
                Control book = terminal.Workspace.DockControlManager.Panels.Cast<DockPanel>().Select(p => p.ControlContainer.Controls[0]).OfType<FenbeNor.BaseUI.Common.TransactionBooks>().Single();
                Func<Control, IEnumerable<Control>> all = null;
                all = c => c.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(all(child)));
                foreach (string name in new[] { "cmdCancelAll", "cmdRefresh" })
                {
                    Control button = book.Controls.Find(name, true)[0];
                    System.Drawing.Rectangle place = button.RectangleToScreen(button.ClientRectangle);
                    Assert.True(button.Visible);
                    Assert.DoesNotContain(all(book), c => c.Visible && c != button && !c.Contains(button) && !button.Contains(c)
                        && c.RectangleToScreen(c.ClientRectangle).IntersectsWith(place));
                }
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
        internal static InstrumentMaster Equity(string symbol)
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

                    // Its Other Board Buy opens the other boards' entry at each click, never the plain one.
                    terminal.Main.CreateOrderEntry();
                    BarItem otherBuy = menu.Items["MNU_OTHERMARKETBUYORDERENTRY"];
                    otherBuy.PerformClick();
                    otherBuy.PerformClick();
                    Func<string, Form> entry = name => (Form)typeof(ApplicationStartupForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(terminal.Main);
                    Assert.True(entry("_OBOrderEntry").Visible);
                    Assert.False(entry("_OrderEntry").Visible);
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
        internal static FenbeNor.BaseUI.Market.Positions PositionOf(Terminal terminal, string uniqueSymbol, long netQty, out FenbeNor.BaseControls.Controls.TxGrid grid)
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

        /// <summary>
        /// A batch file loaded again (its first order already sent) shows its unsent order only; that order, once placed,
        /// is marked sent on its own line of the file.
        /// </summary>
        [Fact]
        public void A_reloaded_batch_file_marks_its_placed_order_sent_on_that_orders_line()
        {
            string file = Path.Combine(Path.GetTempPath(), "batch" + Guid.NewGuid().ToString("N") + ".csv");
            string row = "\"CSE\",\"EQUITY\",\"{0}\",\"CSE-5-{0}\",\"EQ\",\"DELIVERY\",\"10\",\"51\",\"INV001\",\"BUY\",\"LMT\",\"GFD\",\"20261215\",\"0\",\"{1}\",\"N/A\"";
            File.WriteAllLines(file, new[] { "\"Exch\",\"Product\",\"Symbol\"", string.Format(row, "INIT", "YES"), string.Format(row, "ACME", "NO") });
            using (Terminal terminal = new Terminal())
            using (var user = new System.Windows.Forms.Timer { Interval = 50 })
            {
                Cache.ApplicationSettings.UseNonDialogUI = true;
                Equity("ACME");
                // The user goes to the file's folder in the open dialog, wherever it starts, and picks the file.
                user.Tick += delegate
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Text == "Select the Order File").ToList())
                    {
                        Func<Control, IEnumerable<Control>> all = null;
                        all = c => c.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(all(child)));
                        ComboBox name = all(dialog).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                        foreach (string typed in new[] { Path.GetDirectoryName(file), file })
                        {
                            name.Text = typed;
                            all(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
                        }
                    }
                };
                try
                {
                    terminal.Click("MNU_BULKORDERUPLOAD");
                    var upload = OpenScreen<FenbeNor.BaseUI.DALVEVIK.Common.BulkOrder>();
                    user.Start();
                    ((DevExpress.XtraEditors.SimpleButton)upload.Controls.Find("btnBrows", true)[0]).PerformClick();
                    user.Stop();
                    Cache.FireBatchOrderStatusChanged(0, "PLACED");
                    Assert.Equal(new[] { "YES", "YES" }, File.ReadAllLines(file).Skip(1).Select(line => line.Split(',')[14].Trim('"')));
                }
                finally
                {
                    Cache.GetInstrumentMaster.Remove("CSE-5-ACME");
                    File.Delete(file);
                }
            }
        }

        /// <summary>
        /// With two batch windows open, a skipped and then a placed order of one batch removes that placed order from
        /// its window: the other window's count of skipped rows is its own.
        /// </summary>
        [Fact]
        public void A_batch_placed_beside_another_batch_window_removes_its_placed_order()
        {
            var windows = new[] { new FenbeNor.BaseUI.Common.BulkOrder(), new FenbeNor.BaseUI.Common.BulkOrder() };
            try
            {
                var rows = (Dapfor.Net.Data.ThreadSafeBindingList<FenbeNor.ObjectFactory.Transactional.Orders>)typeof(FenbeNor.BaseUI.Common.BulkOrder).GetField("m_Bind", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(windows[0]);
                foreach (string id in new[] { "1", "2", "3" })
                    rows.Add(new FenbeNor.ObjectFactory.Transactional.Orders { OrderID = id });
                Cache.FireBatchOrderStatusChanged(0, "SKIPPED");
                Cache.FireBatchOrderStatusChanged(1, "PLACED");
                Assert.Equal(new[] { "1", "3" }, rows.Select(order => order.OrderID));
            }
            finally
            {
                foreach (var window in windows)
                {
                    window.UnsbscribeEvents();
                    window.Dispose();
                }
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
    
        static List<FenbenorEnum> Names(params string[] names)
        {
            return names.Select((name, i) => new FenbenorEnum { DisplayString = name.Split(':')[0], APIValue = name.Split(':').Last(), EnumId = (short)(i + 1), Active = true, Type = "T" }).ToList();
        }

        [Fact]
        public void Order_preview_switched_on_in_the_application_settings_is_saved_for_the_user_and_shown_before_an_order_goes_out()
        {
            using (Terminal terminal = new Terminal())
            {
                // An investor with the shipped settings.
                Cache.ApplicationSettings = Cache.LoadApplicationSettingsDB(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "DataSource", "ApplicationSetings.xml"));
                string type = Cache.UserContext.UserType;
                Cache.UserContext.UserType = "IN";
                Cache.LoggedInUser = "settings" + Guid.NewGuid().ToString("N");
                string saved = Cache.GetActiveUserAppSettingsPath().Replace('\\', Path.DirectorySeparatorChar);
                var shown = new List<string>();
                Func<Form, Control> screen = dialog => dialog.Controls.Count > 0 ? dialog.Controls[0] : null;
                try
                {
                    using (var user = new System.Windows.Forms.Timer { Interval = 50 })
                    {
                        // The user ticks Order Preview, applies (Yes to the warning) and closes the window;
                        // he confirms the preview of the order.
                        user.Tick += delegate
                        {
                            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                            if (dialog == null)
                                return;
                            var box = dialog as FenbeNor.BaseControls.Controls.TxXtraMessageBox;
                            if (box != null)
                            {
                                shown.Add(box.Text + ": " + Field<Control>(box, "lblMsg").Text.Split('\n')[0]);
                                Field<DevExpress.XtraEditors.SimpleButton>(box, "btn1").PerformClick();
                            }
                            else if (screen(dialog) is FenbeNor.BaseUI.Common.ApplicationSettings)
                            {
                                if (shown.Contains(dialog.Text))
                                {
                                    dialog.Close();
                                    return;
                                }
                                shown.Add(dialog.Text);
                                var settings = Field<Control>(screen(dialog), "objOrderEntrySettings");
                                Field<DevExpress.XtraEditors.CheckEdit>(settings, "chkOrderPreview").Checked = true;
                                // Its boxes open from the click, after this tick.
                                dialog.BeginInvoke(new MethodInvoker(Field<DevExpress.XtraEditors.SimpleButton>(settings, "cmdApply").PerformClick));
                            }
                            else if (screen(dialog) is FenbeNor.BaseUI.Common.OrderPreview)
                            {
                                shown.Add(dialog.Text);
                                Field<DevExpress.XtraEditors.SimpleButton>(screen(dialog), "cmdConfirm").PerformClick();
                            }
                        };
                        user.Start();
                        terminal.Click("MNU_APPLICATIONSETTINGS");
                        Assert.True(Cache.ApplicationSettings.EnableOrderPreview);
                        Assert.True(Cache.LoadApplicationSettingsDB(saved).EnableOrderPreview);

                        // An order of the CSE equity board (lot 100) after it.
                        Cache.ActiveLanguage = new LanguageMaster { LocalDescription = "English", NumberFormat = "n2" };
                        Cache.Exchange = new BindingList<FenbenorEnum>(Names("CSE"));
                        Cache.Product = new SerializableDictionary<string, BindingList<FenbenorEnum>> { { "CSE", new BindingList<FenbenorEnum>(Names("EQUITY:5")) } };
                        Cache.BoardType = new SerializableDictionary<string, BindingList<FenbenorEnum>> { { "EQUITY", new BindingList<FenbenorEnum>(Names("Normal:NR")) } };
                        Cache.PriceType = new SerializableDictionary<string, BindingList<FenbenorEnum>> { { "CSE_EQUITY", new BindingList<FenbenorEnum>(Names("LMT")) } };
                        Cache.Segment = new SerializableDictionary<string, BindingList<FenbenorEnum>> { { "CSE_EQUITY", new BindingList<FenbenorEnum>(Names("NORMAL")) } };
                        Cache.FillType = new SerializableDictionary<string, BindingList<FenbenorEnum>> { { "CSE_EQUITY_LMT", new BindingList<FenbenorEnum>(Names("DAY")) } };
                        Cache.GetInstrumentMaster = new Dictionary<string, InstrumentMaster>();
                        Cache.ExchangeProdStockItems = new ThreadSafeDictionary<string, ThreadSafeDictionary<string, string>>();
                        Cache.ExchangeProdTradeItems = new ThreadSafeDictionary<string, IList<string>>();
                        var script = new InstrumentMaster();
                        script.StockItemData.UniqueSymbol = "CSE-5-COMB";
                        script.StockItemData.Exchange_Product = "CSE_EQUITY";
                        script.StockItemData.DisplayName = "COMB";
                        script.StockItemData.Product = "EQUITY";
                        script.StockItemData.Status = "A";
                        script.StockItemData.BoardType = "NR";
                        script.StockItemData.LotSize = 100;
                        Cache.AddInstrumentItemToExchangeProdBindingList("CSE_EQUITY", script);
                        Cache.AddInstrumentItemToExchangeProdDictionary("CSE_EQUITY", script);
                        Cache.GetInstrumentMaster.Add("CSE-5-COMB", script);
                        Cache.ApplicationCache.MaxOrderQty = 1000000;
                        Cache.ApplicationCache.MaxOrderValue = 1000000000;
                        var entry = new FenbeNor.BaseUI.DALVEVIK.Common.OrderEntry("CSE", "EQUITY", "A", "NR");
                        entry.SwapOrderEntryMode("BUY");
                        Field<DevExpress.XtraEditors.BaseEdit>(entry, "cmbScript").EditValue = "CSE-5-COMB";
                        Field<Control>(entry, "cmbInvestor").Text = "INV001";
                        Field<DevExpress.XtraEditors.BaseEdit>(entry, "txtQty").EditValue = 200;
                        Field<DevExpress.XtraEditors.BaseEdit>(entry, "txtPrice").EditValue = 10.25;
                        var orders = new List<string>();
                        entry.OperationCompleted += (item, type) => orders.Add(type + shown.Count);
                        entry.btnPlaceOrder_Click(null, EventArgs.Empty);
                        Assert.Equal(new[] { "Order Requested " + shown.Count }, orders);
                    }
                    Assert.Equal(new[] { "Application Settings - OrderEntry Settings", "Warning: Order Entry Settings - Changes will take effect only after you restart the application / reopen the books.",
                                         "Information: Settings saved successfully", "Order Confirmation" }, shown);
                }
                finally
                {
                    Cache.UserContext.UserType = type;
                    if (File.Exists(saved))
                        File.Delete(saved);
                    if (Directory.Exists(Path.GetDirectoryName(saved)) && !Directory.EnumerateFileSystemEntries(Path.GetDirectoryName(saved)).Any())
                        Directory.Delete(Path.GetDirectoryName(saved));
                }
            }
        }

        [Fact]
        public void A_renamed_workspace_takes_its_watches_along()
        {
            using (Terminal terminal = new Terminal())
            {
                // A user of this test alone, with the open workspace WS1 and one saved watch of it.
                string user = "rename" + Guid.NewGuid().ToString("N");
                Cache.WorkspacesManager.Add(user, Cache.WorkspacesManager[Cache.LoggedInUser]);
                Cache.LoggedInUser = user;
                string folder = Path.Combine(Application.StartupPath, "CFG", "Workspace", user);
                Directory.CreateDirectory(Path.Combine(folder, "Marketwatches", "WS1"));
                File.WriteAllText(Path.Combine(folder, "Marketwatches", "WS1", "BANKS_DATA.xml"), "<Watch />");
                try
                {
                    using (var name = new System.Windows.Forms.Timer { Interval = 50 })
                    {
                        // The user names it "trading".
                        name.Tick += delegate
                        {
                            var box = Application.OpenForms.OfType<FenbeNor.BaseControls.Controls.InputBox>().FirstOrDefault(f => f.Visible);
                            if (box == null)
                                return;
                            Field<Control>(box, "txtData").Text = "trading";
                            Field<DevExpress.XtraEditors.SimpleButton>(box, "cmdOk").PerformClick();
                        };
                        name.Start();
                        typeof(ApplicationStartupForm).GetMethod("RenameWorkspace_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(terminal.Main, new object[] { null, EventArgs.Empty });
                    }
                    Assert.True(Cache.WorkspacesManager[user].ContainsKey("TRADING"));
                    Assert.True(File.Exists(Path.Combine(folder, "Marketwatches", "TRADING", "BANKS_DATA.xml")));
                    Assert.False(Directory.Exists(Path.Combine(folder, "Marketwatches", "WS1")));
                }
                finally
                {
                    Directory.Delete(folder, true);
                }
            }
        }

        [Fact]
        public void A_new_user_applies_the_general_settings_as_shipped()
        {
            using (new Terminal())
            {
                Cache.ApplicationSettings = Cache.LoadApplicationSettingsDB(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "DataSource", "ApplicationSetings.xml"));
                var shown = new List<string>();
                using (var general = new FenbeNor.BaseUI.Common.GeneralSettings())
                using (var user = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    user.Tick += delegate
                    {
                        var box = Application.OpenForms.OfType<FenbeNor.BaseControls.Controls.TxXtraMessageBox>().FirstOrDefault(f => f.Visible);
                        if (box == null)
                            return;
                        shown.Add(Field<Control>(box, "lblMsg").Text);
                        Field<DevExpress.XtraEditors.SimpleButton>(box, "btn1").PerformClick();
                    };
                    user.Start();
                    // The page's checks before it saves: lock time, pop-up count and closing delay above 0.
                    Assert.True((bool)typeof(FenbeNor.BaseUI.Common.GeneralSettings).GetMethod("CheckData", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(general, null));
                }
                Assert.Empty(shown);
            }
        }

        static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }
    }
}
