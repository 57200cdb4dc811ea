using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.BaseUI.DALVEVIK.Common;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.ObjectFactory.Transactional;
using Xunit;
using Cache = FenbeNor.CacheManager.CacheManager;

namespace FenbeNor.Tests
{
    public class ExchangeOrderEntryTests
    {
        static readonly string[] Seeded = { "ApplicationSettings", "ActiveLanguage", "ColorTemplate", "Exchange", "Product", "BoardType", "PriceType", "Segment", "FillType", "GetInstrumentMaster", "ExchangeProdStockItems", "ExchangeProdTradeItems", "OrderVerb", "OrderValues" };

        static BindingList<FenbenorEnum> List(params string[] names)
        {
            BindingList<FenbenorEnum> list = new BindingList<FenbenorEnum>();
            foreach (string name in names)
                list.Add(new FenbenorEnum { DisplayString = name.Split(':')[0], APIValue = name.Split(':')[name.Split(':').Length - 1], EnumId = (short)(list.Count + 1), Active = true, Type = "T" });
            return list;
        }

        static T Field<T>(object entry, string name)
        {
            return (T)entry.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(entry);
        }

        static void Set(object entry, string name, object value)
        {
            Field<BaseEdit>(entry, name).EditValue = value;
        }

        /// <summary>
        /// Runs a test on the CSE equity caches, with one symbol (lot 100) on the given board and
        /// every message box closed as it opens; the caches are put back after.
        /// </summary>
        static void OnCse(string board, Action test)
        {
            object[] old = Array.ConvertAll(Seeded, name => typeof(Cache).GetProperty(name).GetValue(null));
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
                Cache.ColorTemplate = new ColorTemplate();
                Cache.Exchange = List("CSE");
                Cache.Product = new SerializableDictionary<string, BindingList<FenbenorEnum>> { { "CSE", List("EQUITY:5") } };
                Cache.BoardType = new SerializableDictionary<string, BindingList<FenbenorEnum>> { { "EQUITY", List("Normal:NR", "ODDLOT:OD", "BULK:BK", "OM", "CM") } };
                Cache.PriceType = new SerializableDictionary<string, BindingList<FenbenorEnum>> { { "CSE_EQUITY", List("LMT") } };
                Cache.Segment = new SerializableDictionary<string, BindingList<FenbenorEnum>> { { "CSE_EQUITY", List("NORMAL") } };
                Cache.FillType = new SerializableDictionary<string, BindingList<FenbenorEnum>> { { "CSE_EQUITY_LMT", List("DAY", "IOC") } };
                Cache.GetInstrumentMaster = new Dictionary<string, InstrumentMaster>();
                Cache.ExchangeProdStockItems = new ThreadSafeDictionary<string, ThreadSafeDictionary<string, string>>();
                Cache.ExchangeProdTradeItems = new ThreadSafeDictionary<string, IList<string>>();
                Cache.OrderVerb = OrderVerb.SELL;
                InstrumentMaster script = new InstrumentMaster();
                script.StockItemData.UniqueSymbol = "CSE-5-COMB";
                script.StockItemData.Exchange_Product = "CSE_EQUITY";
                script.StockItemData.DisplayName = "COMB";
                script.StockItemData.Product = "EQUITY";
                script.StockItemData.Status = "A";
                script.StockItemData.BoardType = board;
                script.StockItemData.LotSize = 100;
                Cache.AddInstrumentItemToExchangeProdBindingList("CSE_EQUITY", script);
                Cache.AddInstrumentItemToExchangeProdDictionary("CSE_EQUITY", script);
                Cache.GetInstrumentMaster.Add("CSE-5-COMB", script);
                boxes.Start();
                test();
            }
            finally
            {
                boxes.Dispose();
                for (int i = 0; i < Seeded.Length; i++)
                    typeof(Cache).GetProperty(Seeded[i]).SetValue(null, old[i]);
            }
        }

        static bool Valid(OrderEntry entry, int qty, double price)
        {
            Set(entry, "txtQty", qty);
            Set(entry, "txtPrice", price);
            return entry.CheckValidations();
        }

        [Fact]
        public void A_normal_board_order_is_whole_lots_at_a_price_and_a_short_sell_goes_out_with_its_broker_reference()
        {
            OnCse("NR", delegate
            {
                OrderEntry entry = new OrderEntry("CSE", "EQUITY", "A", "NR");
                entry.SwapOrderEntryMode("SELL");
                Set(entry, "cmbScript", "CSE-5-COMB");
                Field<Control>(entry, "cmbInvestor").Text = "INV001";

                Assert.True(Valid(entry, 200, 10.25));
                Assert.False(Valid(entry, 150, 10.25));      // not a whole number of lots of 100
                Assert.False(Valid(entry, 200, 0));

                entry.EnableShortSell(true);
                Field<CheckEdit>(entry, "chkShortSell").Checked = true;
                Assert.False(Valid(entry, 200, 10.25));      // a short sell needs the broker reference
                Set(entry, "txtRefID", "REF1");
                Orders sent = null;
                entry.OperationCompleted += (item, type) => { if (type == "Order Requested ") sent = (Orders)item; };
                entry.btnPlaceOrder_Click(null, EventArgs.Empty);
                Assert.Equal(OrderVerb.ShortSell.ToString(), sent.Side);
                Assert.Equal("REF1", sent.ReferenceID);
                Assert.False(Field<CheckEdit>(entry, "chkShortSell").Checked);
            });
        }

        [Fact]
        public void A_sell_of_the_book_taken_up_as_a_new_order_is_no_short_sell()
        {
            OnCse("NR", delegate
            {
                var entry = new FenbeNor.BaseUI.Common.OrderEntry("CSE", "EQUITY", "A", "NR");
                Orders booked = new Orders { OrderID = "7", ExDestination = "CSE", Product = "EQUITY", UniqueSymbol = "CSE-5-COMB", Side = "SELL", OrderType = "LMT", CashMargin = "NORMAL", TimeInForce = "DAY", OrderQty = 200, RemainingQty = 200, Price = 10, ClientID = "INV001" };
                entry.FillTransactionalSelectedRow(booked, "SELL", true);
                // A ticked box makes the order go out as a short sell.
                Assert.False(Field<CheckEdit>(entry, "oechkShortSell").Checked);
            });
        }

        [Fact]
        public void An_order_of_the_book_comes_back_with_its_board_and_fill_type_for_its_modification()
        {
            OnCse("NR", delegate
            {
                Cache.FillType["CSE_EQUITY_LMT"] = List("GFD:0", "IOC:3");
                OrderEntry entry = new OrderEntry("CSE", "EQUITY", "A", "NR");
                // As the local book keeps it: the board's display text, the fill type's API value.
                Orders booked = new Orders { OrderID = "7", ExDestination = "CSE", Product = "EQUITY", BoardID = "Normal", UniqueSymbol = "CSE-5-COMB", OrderType = "LMT", TimeInForce = "3", OrderQty = 200, RemainingQty = 200, Price = 10, MaxFloor = 0, MktProtectionPercent = 0, ClientID = "INV001" };
                entry.FillTransactionalSelectedRow(booked, "BUY");
                Assert.Equal("Normal", Field<Control>(entry, "cmbBoard").Text);
                Assert.Equal("IOC", Field<Control>(entry, "cmbFillType").Text);
                Set(entry, "txtQty", 300);
                var exchanges = Cache.ExchangeDictonary;
                Cache.ExchangeDictonary = new SerializableDictionary<string, FenbenorEnum>();
                bool built = (bool)typeof(OrderEntry).GetMethod("PopulateTransactionObjectData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(entry, null);
                Cache.ExchangeDictonary = exchanges;
                Assert.True(built);
                Orders sent = entry.RequestOrderObject;
                Assert.Equal("7", sent.OrderID);
                Assert.Equal(300, sent.OrderQty);
                Assert.Equal("3", sent.TimeInForce);
            });
        }

        /// <summary>The captions and values of the order preview of the order.</summary>
        static string Preview(Orders order)
        {
            Cache.OrderValues = order;
            Control table = new FenbeNor.BaseUI.Common.OrderPreview().Controls.OfType<TableLayoutPanel>().Single();
            return string.Join(" ", table.Controls.Cast<Control>().Select(label => label.Text));
        }

        [Fact]
        public void An_entry_filled_from_a_depth_row_shows_no_unset_value_and_the_preview_shows_the_yield_of_the_entry_only()
        {
            OnCse("NR", delegate
            {
                OrderEntry entry = new OrderEntry("CSE", "EQUITY", "A", "NR");
                // As a depth row builds its order: no protection nor commission.
                entry.FillTransactionalSelectedRow(new Orders { ExDestination = "CSE", Product = "EQUITY", BoardID = "Normal", UniqueSymbol = "CSE-5-COMB", OrderType = "LMT", TimeInForce = "DAY", RemainingQty = 200, Price = 10.25, MaxFloor = 0, StopPrice = 0, ExpiryDate = long.Parse(DateTime.Today.ToString("yyyyMMdd")) }, "BUY", true);
                Assert.Equal(new[] { "0", "0" }, new[] { Field<BaseEdit>(entry, "txtProtectPercent").EditValue.ToString(), Field<BaseEdit>(entry, "cmbCommission").EditValue.ToString() });

                Field<Control>(entry, "cmbInvestor").Text = "INV001";
                Set(entry, "cmbYield", "11.3975");
                Orders sent = null;
                entry.OperationCompleted += (item, type) => sent = (Orders)item;
                entry.btnPlaceOrder_Click(null, EventArgs.Empty);
                Assert.Contains("Yield 11.3975", Preview(sent));
                // An order whose entry computes no yield keeps the unset value.
                Assert.DoesNotContain("Yield", Preview(new Orders { OrderType = "LMT" }));
            });
        }

        /// <summary>The board and fill type lists the terminal ships (CFG/DataSource/FenbeNorEnums.xml).</summary>
        static void ShippedLists()
        {
            string file = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "DataSource", "FenbeNorEnums.xml");
            using (System.IO.StreamReader reader = new System.IO.StreamReader(file))
            {
                TxEnumMaster shipped = (TxEnumMaster)new System.Xml.Serialization.XmlSerializer(typeof(TxEnumMaster)).Deserialize(reader);
                Cache.BoardType = shipped.BoardType;
                Cache.FillType = shipped.FillType;
            }
        }

        [Fact]
        public void With_the_shipped_lists_a_new_order_is_on_the_normal_board_and_its_unchanged_modification_sends_nothing()
        {
            OnCse("NR", delegate
            {
                ShippedLists();
                OrderEntry entry = new OrderEntry("CSE", "EQUITY", "A", "NR");
                // As a change of exchange or product does: the entry takes the board list's second
                // item; the first is ALL, for the books' filters.
                entry.SetOEDefaultValues();
                Assert.Equal("Normal", Field<Control>(entry, "cmbBoard").Text);
                Assert.Equal("GFD", Field<Control>(entry, "cmbFillType").Text);

                // The book's order carries back the fill type as the entry sent it, by its API value, and no commission
                // (the order messages carry none).
                Orders booked = new Orders { OrderID = "7", ExDestination = "CSE", Product = "EQUITY", BoardID = "Normal", UniqueSymbol = "CSE-5-COMB", OrderType = "LMT", TimeInForce = Cache.FillType["CSE_EQUITY_LMT"][0].APIValue, OrderQty = 200, RemainingQty = 200, Price = 10, MaxFloor = 0, ExpiryDate = long.Parse(DateTime.Today.ToString("yyyyMMdd")), ClientID = "INV001" };
                entry.FillTransactionalSelectedRow(booked, "BUY");
                Field<Control>(entry, "cmbInvestor").Text = "INV001";
                List<string> sent = new List<string>();
                entry.OperationCompleted += (item, type) => sent.Add(type);
                var exchanges = Cache.ExchangeDictonary;
                Cache.ExchangeDictonary = new SerializableDictionary<string, FenbenorEnum>();
                try
                {
                    entry.btnPlaceOrder_Click(null, EventArgs.Empty);
                    Assert.Empty(sent);
                    Set(entry, "txtQty", 300);
                    entry.btnPlaceOrder_Click(null, EventArgs.Empty);
                }
                finally
                {
                    Cache.ExchangeDictonary = exchanges;
                }
                Assert.Equal(new[] { "Order Modification Requested " }, sent);
            });
        }

        [Fact]
        public void The_basket_symbol_box_lists_the_active_instruments_of_the_normal_board()
        {
            OnCse("NR", delegate
            {
                bool investorCache = Cache.IsInvestorCacheEnabled;
                Cache.IsInvestorCacheEnabled = true;
                try
                {
                    var box = new FenbeNor.BaseControls.Controls.TxScriptComboEx();
                    // As the basket creator binds it.
                    box.BindControlTradingCode("CSE_EQUITY", "EQUITY");
                    Assert.Equal(new[] { "CSE-5-COMB" }, ((IEnumerable<FenbeNor.ObjectFactory.StockMasters.StockInfo>)box.DataSource).Select(item => item.UniqueSymbol));
                }
                finally
                {
                    Cache.IsInvestorCacheEnabled = investorCache;
                }
            });
        }

        [Fact]
        public void The_crossing_board_fixes_price_type_and_fill_type_and_takes_no_disclosed_quantity_while_the_order_matching_board_opens_them()
        {
            OnCse("NR", delegate
            {
                OrderEntry entry = new OrderEntry("CSE", "EQUITY", "A", "NR");
                string[] terms = { "cmbPriceType", "cmbFillType", "txtDisscQty" };

                Set(entry, "cmbBoard", "CM");
                Assert.All(terms, name => Assert.False(Field<Control>(entry, name).Enabled, name));
                Set(entry, "cmbBoard", "OM");
                Assert.All(terms, name => Assert.True(Field<Control>(entry, name).Enabled, name));
                Assert.False(Field<Control>(entry, "cmbBoard").Enabled);
            });
        }

        [Fact]
        public void An_odd_lot_order_may_be_less_than_a_lot_and_only_the_odd_lot_board_lets_the_fill_type_change()
        {
            OnCse("OD", delegate
            {
                OtherBoardOrderEntry entry = new OtherBoardOrderEntry();
                entry.SetOEDefaultValues("BULK");
                Assert.False(Field<Control>(entry, "cmbFillType").Enabled);
                entry.SetOEDefaultValues("ODDLOT");
                Assert.True(Field<Control>(entry, "cmbFillType").Enabled);

                Set(entry, "cmbScript", "CSE-5-COMB");
                Field<Control>(entry, "cmbInvestor").Text = "INV001";
                Set(entry, "txtQuantity", 37);
                Set(entry, "txtPrice", 10.25);
                Assert.True(entry.CheckValidations());
            });
        }

        [Fact]
        public void An_other_board_modification_kept_when_a_watch_row_or_the_menu_comes_in_goes_out_with_its_own_side()
        {
            OnCse("OD", delegate
            {
                OtherBoardOrderEntry entry = new OtherBoardOrderEntry();
                Orders booked = new Orders { OrderID = "8", ExDestination = "CSE", Product = "EQUITY", BoardID = "ODDLOT", UniqueSymbol = "CSE-5-COMB", Side = "SELL", OrderType = "LMT", TimeInForce = "DAY", OrderQty = 37, RemainingQty = 37, Price = 10, ClientID = "INV001" };
                entry.FillTransactionalSelectedRow(booked, "SELL");
                // A buy from the watch asks to abort the modification; the box closes unanswered, so it is kept.
                entry.FillSelectedRow(Cache.GetInstrumentMaster["CSE-5-COMB"], "BUY");
                entry.FillSelectedRow(null, "BUY");   // as the menu's Other Board Buy does
                var exchanges = Cache.ExchangeDictonary;
                Cache.ExchangeDictonary = new SerializableDictionary<string, FenbenorEnum>();
                bool built = (bool)typeof(OtherBoardOrderEntry).GetMethod("PopulateTransactionObjectData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(entry, null);
                Cache.ExchangeDictonary = exchanges;
                Assert.True(built);
                Assert.Equal("SELL", Field<Orders>(entry, "m_Orders").Side);
            });
        }

        [Fact]
        public void Cancel_all_from_a_row_of_the_dealers_order_book_opens_the_bulk_delete_on_the_products_name()
        {
            OnCse("NR", delegate
            {
                var bulkDelete = new FenbeNor.BaseUI.Common.BulkDelete();
                // As the dealer's order book keeps its order: the product by code.
                bulkDelete.SetObject(new Orders { ClientID = "INV001", ExDestination = "CSE", Product = "5", UniqueSymbol = "CSE-5-COMB", CashMargin = "NORMAL", Side = "BUY" });
                Assert.Equal("EQUITY", Field<BaseEdit>(bulkDelete, "cmbProduct").EditValue);
            });
        }

        /// <summary>
        /// A basket of two (the second left out) on the shown basket screen, checked for an investor's margin and
        /// placed through the handlers that the terminal attaches.
        /// </summary>
        [Fact]
        public void The_baskets_margin_check_shows_the_answer_and_its_rows_show_their_status_as_the_batch_goes()
        {
            OnCse("NR", delegate
            {
                var user = Cache.UserContext;
                var groups = Cache.ApplicationCache.MarginGroupInfoCacheDict;
                Cache.UserContext = new UserContext { UserCode = "INV001", UserType = "IN" };
                Cache.ApplicationCache.MarginGroupInfoCacheDict = new Dictionary<string, MarginGroupInfo> { { "DEFAULT", new MarginGroupInfo { MarginGroupNo = 1, MarginDetails = new List<MarginGroupDetails> { new MarginGroupDetails { ExDestination = "CSE", Product = "5" } } } } };
                var basket = new FenbeNor.BaseUI.Common.BasketOrder();
                Form form = new Form();
                form.Controls.Add(basket);
                form.Show();
                try
                {
                    var rows = Field<Dapfor.Net.Data.ThreadSafeBindingList<Orders>>(basket, "_data");
                    foreach (string symbol in new[] { "COMB", "ACME" })
                        rows.Add(new Orders { IsBasketOrder = true, Active = symbol == "COMB", ExDestination = "CSE", Product = "5", Symbol = symbol });
                    // As the controller answers MRGCHKP: on the request's own object.
                    typeof(FenbeNor.BaseUI.Common.BasketOrder).GetField("CheckMargin", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(basket, (ButtonClick)((request, e) =>
                    {
                        var asked = (BasketMargin)((UIManagerTransactions)request).RequestObject;
                        asked.AvailableMargin = 5000;
                        asked.ShortbyLimit = 1500;
                    }));
                    typeof(FenbeNor.BaseUI.Common.BasketOrder).GetMethod("btnCheckMargin_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(basket, new object[] { null, EventArgs.Empty });
                    Assert.Equal(new[] { "5,000.00", "1,500.00" }, new[] { Field<Control>(basket, "txtAvailableMargin").Text, Field<Control>(basket, "txtShortOfMargin").Text });

                    // The batch holds the active row only.
                    Cache.FireBatchOrderStatusChanged(0, "PLACED");
                    Assert.Equal(new[] { "PLACED", "Not Submitted" }, rows.Select(o => o.Status));
                    Cache.FireBatchOrderStatusChanged(0, "BASKETCOMPLETED");
                    Assert.Equal(new[] { "CONFIRMED", "Not Submitted" }, rows.Select(o => o.Status));
                }
                finally
                {
                    basket.UnsbscribeEvents();
                    form.Close();
                    Cache.UserContext = user;
                    Cache.ApplicationCache.MarginGroupInfoCacheDict = groups;
                }
            });
        }
    }
}
