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
                foreach (BookType book in new[] { BookType.ORDERBOOK, BookType.TRADEBOOK, BookType.DEALERORDERBOOK, BookType.SPREADORDERBOOK })
                    books.Invoke(terminal.Main, new object[] { new UIManagerTransactions(), new System.ComponentModel.ProgressChangedEventArgs((int)book, null) });
                typeof(ApplicationStartupForm).GetMethod("MKTNews_ProcessCompleted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(terminal.Main, new object[] { new UIManagerTransactions(), null });
                Assert.Equal(new[] { "StockStatement", "CashStatement", "MarginStatement", "StockTransferQuery", "OrderBook", "TradeBook", "DealerQueryOrderBook", "QuerySpreadOrderBook", "MarketNews" }, terminal.Sent);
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
            try
            {
                Cache.ApplicationSettings.CreatePanelMarketwatch = true;
                foreach (string item in new[] { "MNU_OPTIONCHAIN", "MNU_OPTIONPRICINGCALCULATOR", "MNU_OPTIONVOLATILITYCALCULATOR", "MNU_HISTORICALPRICEGRAPH", "MNU_HISTORICALINDEXGRAPH", "MNU_MTAS_ACTIVE_VOLUME_VALUE" })
                    terminal.Click(item);
                Assert.IsType<FenbeNor.BaseUI.Common.OptionChain>(terminal.Panels("OPTIONCHAIN").Single().ControlContainer.Controls[0]);
                foreach (string calculator in new[] { "OPTIONPRICINGCALCULATOR", "OPTIONVOLATILITYCALCULATOR" })
                    Assert.Single(terminal.Panels(calculator).Single().ControlContainer.Controls[0].Controls.OfType<FenbeNor.BaseUI.Common.OptionPricingCalculatorlHeader>());
                foreach (string graph in new[] { "HISTORICALPRICEGRAPH", "HISTORICALINDEXGRAPH" })
                    Assert.IsType<FenbeNor.BaseUI.Query.HistoricalGraph>(terminal.Panels(graph).Single().ControlContainer.Controls[0]);
                Assert.IsType<FenbeNor.Graph.UI.ActiveVolumeValue>(terminal.Panels("MTAS_ACTIVE_VOLUME_VALUE").Single().ControlContainer.Controls[0]);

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
    }
}
