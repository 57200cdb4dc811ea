using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Dapfor.Net.Ui;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using FenbeNor.BaseUI.Common;
using FenbeNor.BaseUIManager;
using FenbeNor.Controller;
using FenbeNor.MessageFormatter;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.Workspace;
using Xunit;
using Cache = FenbeNor.CacheManager.CacheManager;

namespace FenbeNor.Tests
{
    public class MainWindowBooksTests
    {
        [Fact]
        public void A_new_watch_tab_of_a_workspace_is_the_split_watch_that_its_reserved_caption_types()
        {
            using (MainWindows windows = new MainWindows())
            {
                Cache.LoggedInUser = "mwbtest" + Guid.NewGuid().ToString("N");
                Cache.WorkspaceCount = 10;
                Cache.WorkspacesManager = new SerializableDictionary<string, SerializableDictionary<string, WorkspaceManager>>();
                Cache.WorkspacesManager.Add(Cache.LoggedInUser, new SerializableDictionary<string, WorkspaceManager>());
                Cache.WorkspacesManager[Cache.LoggedInUser].Add("WS1", new WorkspaceManager { Name = "WS1", DockManagerFileName = "WS1.xml" });
                ApplicationStartupForm main = windows.New();
                // The logon puts the workspace list in the ribbon.
                typeof(ApplicationStartupForm).GetMethod("CreateWSListItem", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);
                main.OpenWorkspace("WS1");
                TabbedView view = (TabbedView)typeof(ApplicationStartupForm).GetField("viewWorkspace", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                TxWorkspace ws = (TxWorkspace)view.ActiveDocument.Control;
                // Shown, the workspace hands its new watch tabs to the main window.
                typeof(System.Windows.Forms.UserControl).GetMethod("OnLoad", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ws, new object[] { EventArgs.Empty });

                // The watch the add-to-watch menu finds as the active one.
                ws.CreateMarketwatch("SMEWATCH");
                SplitMarketWatch watch = Assert.IsType<SplitMarketWatch>(ws.GetActiveMarketWatch());
                Assert.Equal(CustomisedWatchType.SMEWatch, watch.WatchType);
                Assert.True(watch.IsVolatile);
                Assert.Equal("WS1", watch.WorkspaceName);

                ws.CreateMarketwatch("MYWATCH");
                Assert.Equal(CustomisedWatchType.None, Assert.IsType<SplitMarketWatch>(ws.GetActiveMarketWatch()).WatchType);
            }
        }

        [Fact]
        public void The_history_of_an_order_shows_the_columns_of_its_shipped_layout()
        {
            // The history reads its layout beside the program, where the shipped one is put.
            BesideTheProgram.Put(System.IO.Path.Combine("Layout", "OrderHistory.xml"));
            var order = new FenbeNor.ObjectFactory.Transactional.Orders { OrderID = "1000001", ExDestination = "CSE", Product = "EQUITY" };
            using (OrderHistory history = new OrderHistory(new System.ComponentModel.BindingList<BaseObject>(), order))
            {
                var grid = (Dapfor.Net.Ui.Grid)history.Controls.Find("Grid_OrderHistory", true)[0];
                Assert.NotNull(grid.Headers[0]["OrderStatus"]);
            }
        }

        [Fact]
        public void The_debt_order_book_lists_the_debt_orders_alone_and_the_equity_book_the_equity_orders()
        {
            using (var terminal = new MenuDispatcherTests.Terminal())
            {
                // The book's instrument filter takes the instrument of the latest local order.
                InstrumentMaster acme = new InstrumentMaster();
                acme.StockItemData.UniqueSymbol = "CSE-5-ACME";
                Cache.GetInstrumentMaster = new Dictionary<string, InstrumentMaster> { { "CSE-5-ACME", acme } };
                Cache.GetLocalOrderBookCache = new BindingList<Orders>
                {
                    new Orders { OrderID = "1000001", UniqueSymbol = "CSE-5-ACME", Product = "EQUITY", Side = "BUY" },
                    new Orders { OrderID = "1000002", UniqueSymbol = "CSE-9-ACMED29", Product = "CORPBOND", Side = "BUY" }
                };
                foreach (string[] book in new[] { new[] { "MNU_LOCALORDERBOOK_DEBT", "1000002" }, new[] { "MNU_LOCALORDERBOOK_EQUITY", "1000001" } })
                {
                    terminal.Click(book[0]);
                    Control books = terminal.Panels(book[0]).Single().ControlContainer.Controls[0];
                    Grid grid = (Grid)books.Controls.Find("QueryOB_Buy", true)[0];
                    Assert.Equal(new[] { book[1] }, grid.Rows.Cast<Row>().Select(r => ((Orders)r.DataObject).OrderID));
                }
            }
        }

        /// <summary>
        /// Squared off after the order entry was left on its debt tab, a position's entry keeps its fill when its tab is selected.
        /// </summary>
        [Fact]
        public void A_position_squared_off_after_the_debt_tab_keeps_its_fill_when_its_tab_is_selected()
        {
            using (var terminal = new MenuDispatcherTests.Terminal())
            {
                terminal.Main.CreateOrderEntry();
                terminal.Click("MNU_BUYORDERENTRY");
                var debt = (Control)Cache.OrderEntry["CSE_DEBT"];
                var tabs = (DevExpress.XtraTab.XtraTabControl)debt.Parent.Parent;
                tabs.SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)debt.Parent;
                MenuDispatcherTests.Equity("GLBX");
                FenbeNor.BaseControls.Controls.TxGrid grid;
                MenuDispatcherTests.PositionOf(terminal, "CSE-5-GLBX", 30, out grid).InvokeSellOrderEntry(grid);
                Control entry = (Control)Cache.OrderEntry["CSE_EQUITY"];
                Assert.Same(entry.Parent, tabs.SelectedTabPage);
                Assert.Equal(new object[] { "CSE-5-GLBX", "30" }, new object[] { ((DevExpress.XtraEditors.BaseEdit)entry.Controls.Find("cmbScript", true)[0]).EditValue, entry.Controls.Find("txtQty", true)[0].Text });
            }
        }

        /// <summary>
        /// The dealer book's reply names an order's board by its code (NR); cancelled from the book, the order goes out
        /// on its board, as one of the local book does.
        /// </summary>
        [Fact]
        public void An_order_of_the_dealer_book_is_cancelled_on_its_board()
        {
            using (var terminal = new MenuDispatcherTests.Terminal())
            {
                var sent = new FenbeNor.ThreadSafeQueue.ThreadSafeQueue();
                Cache.ApplicationSettings.AlertSettings.ShowCancelAlert = false;
                TransactionBooks book = DealerBookListing(terminal, sent, new Orders { OrderID = "1000002", ClientID = "INV001", ExDestination = "CSE", Product = "5", Symbol = "GLBX", UniqueSymbol = "CSE-5-GLBX", BoardID = "NR", Side = "BUY", OrderStatus = "PENDING" });
                Orders row = (Orders)((Grid)book.Controls.Find("QueryOB_Buy", true)[0]).Rows.Cast<Row>().Single().DataObject;
                while (sent.Count > 0)
                    sent.Pop();

                typeof(TransactionBooks).GetField("_selectedOrder", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(book, row);
                typeof(TransactionBooks).GetMethod("headerBookDetails1_OnCancelClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(book, new object[] { null, EventArgs.Empty });
                Orders cancel = Assert.IsType<Orders>(sent.Pop());
                Assert.Equal(new[] { "EQORCARQ", "1000002", "NR" }, new[] { cancel.APITopic, cancel.OrderID, cancel.BoardID });
            }
        }

        /// <summary>
        /// Cancelled from the local book through its old cancel, an option order whose symbol is no instrument key is
        /// found through its derived key (exchange, symbol, and the display symbol's eight characters after the
        /// first), and its cancel is raised; one with a display symbol too short for that key, or whose key is unknown,
        /// is not sent and the user is told so.
        /// </summary>
        [Fact]
        public void The_old_cancel_of_the_local_book_raises_the_cancel_of_an_option_found_by_its_derived_key()
        {
            using (var terminal = new MenuDispatcherTests.Terminal())
            using (var user = new System.Windows.Forms.Timer { Interval = 50 })
            {
                Dictionary<string, InstrumentMaster> oldMaster = Cache.GetInstrumentMaster;
                Orders oldSelected = Cache.TransactionLocalOrderBookSelectedItem;
                try
                {
                    terminal.Click("MNU_LOCALORDERBOOK");
                    var book = (TransactionBooks)terminal.Panels("LocalOrderBook").Single().ControlContainer.Controls[0];
                    InstrumentMaster call = new InstrumentMaster();
                    call.StockItemData.UniqueSymbol = call.StockItemData.UniqueSymbolAPI = "CSE-13-ACME2703C90";
                    call.StockItemData.ExDestination = "CSE";
                    call.StockItemData.Product = "OPTSTK";
                    Cache.GetInstrumentMaster = new Dictionary<string, InstrumentMaster> { { "CSE-13-ACME2703C90", call } };
                    Cache.DerivativeCustomKey["CSEACME25MAR202"] = "CSE-13-ACME2703C90";
                    Cache.TransactionLocalOrderBookSelectedItem = new Orders { OrderID = "1000004", ClientID = "INV001", ExDestination = "CSE", Product = "13", Symbol = "ACME", DisplaySymbol = "A25MAR2027C90", Side = "BUY", OrderStatus = "PENDING" };
                    var sent = new List<Orders>();
                    book.OperationCompleted += (item, type) => sent.Add((Orders)item);
                    var told = new List<string>();
                    // The user answers Yes to the confirmation, and OK to an error.
                    user.Tick += delegate { Application.OpenForms.OfType<FenbeNor.BaseControls.Controls.TxXtraMessageBox>().ToList().ForEach(box => { told.Add(box.Text); ((DevExpress.XtraEditors.SimpleButton)typeof(FenbeNor.BaseControls.Controls.TxXtraMessageBox).GetField("btn1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box)).PerformClick(); }); };
                    user.Start();

                    typeof(TransactionBooks).GetMethod("headerBookDetails1_OnCancelClicked_Old", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(book, new object[] { null, EventArgs.Empty });
                    Orders cancel = Assert.Single(sent);
                    Assert.Equal(new[] { "1000004", "13", "CSE-13-ACME2703C90" }, new[] { cancel.OrderID, cancel.Product, cancel.Symbol });

                    foreach (string display in new[] { "A25MAR", "A26APR2027C90" })
                    {
                        told.Clear();
                        Cache.TransactionLocalOrderBookSelectedItem.DisplaySymbol = display;
                        typeof(TransactionBooks).GetMethod("headerBookDetails1_OnCancelClicked_Old", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(book, new object[] { null, EventArgs.Empty });
                        Assert.Single(sent);
                        Assert.Equal(new[] { "Order Cancel", "Error" }, told);
                    }
                }
                finally
                {
                    Cache.GetInstrumentMaster = oldMaster;
                    Cache.TransactionLocalOrderBookSelectedItem = oldSelected;
                    Cache.DerivativeCustomKey.Remove("CSEACME25MAR202");
                }
            }
        }

        /// <summary>
        /// Copy Order of the dealer book opens the order entry filled with the selected order: its symbol, side,
        /// quantity, price and investor.
        /// </summary>
        [Fact]
        public void Copy_Order_of_the_dealer_book_opens_the_order_entry_filled_with_the_order()
        {
            using (var terminal = new MenuDispatcherTests.Terminal())
            {
                terminal.Main.CreateOrderEntry();
                TransactionBooks book = DealerBookListing(terminal, new FenbeNor.ThreadSafeQueue.ThreadSafeQueue(), new Orders { OrderID = "1000003", ClientID = "INV003", ExDestination = "CSE", Product = "5", Symbol = "GLBX", UniqueSymbol = "CSE-5-GLBX", BoardID = "NR", Side = "SELL", OrderQty = 300, Price = 12.5, OrderStatus = "PENDING" });
                Row row = ((Grid)book.Controls.Find("QueryOB_Buy", true)[0]).Rows.Cast<Row>().Single();
                typeof(TransactionBooks).GetMethod("UpdateSelectOrderObject", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(book, new object[] { row });

                typeof(TransactionBooks).GetMethod("headerBookDetails1_OnCopyClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(book, new object[] { null, EventArgs.Empty });
                Control entry = (Control)Cache.OrderEntry["CSE_EQUITY"];
                Func<string, object> shown = name => ((DevExpress.XtraEditors.BaseEdit)entry.Controls.Find(name, true)[0]).EditValue;
                Assert.Equal(OrderVerb.SELL, Cache.OrderVerb);
                Assert.Equal(new object[] { "CSE-5-GLBX", "300", "12.5", "INV003" }, new object[] { shown("cmbScript"), entry.Controls.Find("txtQty", true)[0].Text, entry.Controls.Find("txtPrice", true)[0].Text, shown("cmbInvestor") });
            }
        }

        /// <summary>
        /// The dealer book, refreshed through the controller, with the order its reply lists; what the terminal sends
        /// goes to the queue.
        /// </summary>
        static TransactionBooks DealerBookListing(MenuDispatcherTests.Terminal terminal, FenbeNor.ThreadSafeQueue.ThreadSafeQueue sent, Orders order)
        {
            object adaptor = FormatterServices.GetUninitializedObject(typeof(FenbeNor.Adaptor.Adaptor));
            typeof(FenbeNor.Adaptor.Adaptor).GetField("m_OutGoingObjQueue", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(adaptor, sent);
            typeof(AppController).GetField("objAdaptor", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, adaptor);
            MethodInfo toController = typeof(AppController).GetMethod("BaseUIManager_ProcessCompleted", BindingFlags.NonPublic | BindingFlags.Static);
            ((IUIManager)terminal.Main).ProcessCompleted += (item, type) => toController.Invoke(null, new object[] { item, type });
            MenuDispatcherTests.Equity(order.Symbol);
            Cache.ActiveLanguage = new FenbeNor.ObjectFactory.DB_Layers.LanguageMaster { NumberFormat = "n2" };

            terminal.Click("MNU_DEALERQUERYORDERBOOK");
            var book = (TransactionBooks)terminal.Panels("DealerQueryOrderBook").Single().ControlContainer.Controls[0];
            typeof(TransactionBooks).GetMethod("orderBookHeader1_OnRefreshClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(book, new object[] { null, EventArgs.Empty });
            var reply = new Response { EndOfBlock = "Y", ParamObject = new AppHeader { AppMsgType = "DORBQYRP" } };
            reply.AddRespObjToList(order);
            typeof(AppController).GetMethod("Adaptor_OnInComingBuffer", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { reply, "DORBQYRP" });
            return book;
        }

        /// <summary>
        /// The trade history's summary has a row for each product of its trades, the option trade's among them.
        /// </summary>
        [Fact]
        public void The_trade_history_summary_has_a_row_for_the_option_trade()
        {
            using (var terminal = new MenuDispatcherTests.Terminal())
            {
                Cache.TotalTradeQuerySummaryCache.Clear();
                Cache.TotalTradeQuerySummaryDataSource.Clear();
                var reply = new Response { EndOfBlock = "Y", ParamObject = new AppHeader { AppMsgType = "TRDQRYRP" } };
                reply.AddRespObjToList(new Orders { ExDestination = "CSE", Product = "5", Symbol = "ACME", Side = "BUY", TradedQty = 100, TradeValue = 1200 });
                reply.AddRespObjToList(new Orders { ExDestination = "CSE", Product = "13", Symbol = "ACME2703C100", Side = "BUY", TradedQty = 100, TradeValue = 835 });
                typeof(AppController).GetMethod("Adaptor_OnInComingBuffer", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { reply, "TRDQRYRP" });

                Assert.Equal(new object[] { "EQUITY", 1200.0, "DERIVATIVE", 835.0 }, Cache.TotalTradeQuerySummaryDataSource.SelectMany(s => new object[] { s.Product, s.TotalBuyValue }));
                Cache.TotalTradeQuerySummaryCache.Clear();
                Cache.TotalTradeQuerySummaryDataSource.Clear();
            }
        }

        /// <summary>
        /// The margin reply, read with the shipped templates: its equity list, then its derivative list, whose
        /// entries the equity derivative margins list, at each refresh.
        /// </summary>
        [Fact]
        public void The_equity_derivative_margins_list_the_derivative_entries_of_the_margin_reply_at_each_refresh()
        {
            using (var terminal = new MenuDispatcherTests.Terminal())
            {
                // The controller behind the window; its adaptor only keeps the requests.
                object adaptor = FormatterServices.GetUninitializedObject(typeof(FenbeNor.Adaptor.Adaptor));
                typeof(FenbeNor.Adaptor.Adaptor).GetField("m_OutGoingObjQueue", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(adaptor, new FenbeNor.ThreadSafeQueue.ThreadSafeQueue());
                typeof(AppController).GetField("objAdaptor", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, adaptor);
                MethodInfo toController = typeof(AppController).GetMethod("BaseUIManager_ProcessCompleted", BindingFlags.NonPublic | BindingFlags.Static);
                ((IUIManager)terminal.Main).ProcessCompleted += (item, type) => toController.Invoke(null, new object[] { item, type });
                var parser = new APIParser { APIFilename = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "DataSource", "AppInterface.xml") };
                parser.ReloadParser();
                FieldList swap = new FieldList { IsSwapAllowed = "Y" };

                terminal.Click("MNU_EQUITYDERIVATIVEMARGINS");
                DerivativeMargins margins = (DerivativeMargins)terminal.Panels("EQUITY_MARGINS").Single().ControlContainer.Controls[0];
                Control grid = margins.Controls.Find("grdDerMar", true)[0];
                foreach (long held in new long[] { 12500000, 25000000 })
                {
                    typeof(DerivativeMargins).GetMethod("Header_OnRefreshClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(margins, new object[] { null, EventArgs.Empty });
                    var wire = new DataPacker();
                    wire.PackShort(0, swap);
                    wire.PackShort(1, swap);
                    wire.PackString("OPTSTK-ACME-25Mar2027-90-CE", 40);
                    wire.PackString("CE", 10);
                    wire.PackString("CSE", 8);
                    wire.PackString("ACME", 20);
                    wire.PackString("ACME", 20);
                    foreach (long value in new long[] { 1000000, 100, 50000000, 0, 0, 100, 50000000, 0, 0, 0, 0, held, 0, 0, 0, 0, held })
                        wire.PackLongLong(value, swap);
                    BaseObject reply = new Response { EndOfBlock = "Y", ParamObject = new AppHeader { AppMsgType = "MRGNDP" } };
                    parser.UnPackData(new DataPacker { DataStream = wire.DataStreamList.ToArray() }, ref reply, "MRGNDP");
                    typeof(AppController).GetMethod("Adaptor_OnInComingBuffer", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { reply, "MRGNDP" });

                    DerivativeMarginDetailInfo row = Assert.Single((IEnumerable<DerivativeMarginDetailInfo>)((DevExpress.XtraGrid.GridControl)grid).DataSource);
                    Assert.Equal(new object[] { "OPTSTK-ACME-25Mar2027-90-CE", "ACME", 100L, held / 10000.0 }, new object[] { row.ContractID, row.GroupedUnderlying, row.NetPosQty, row.MarginHeld });
                }
            }
        }
    }
}
