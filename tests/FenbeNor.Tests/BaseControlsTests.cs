using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.UIFocusHelper;
using Xunit;
using Cache = FenbeNor.CacheManager.CacheManager;

namespace FenbeNor.Tests
{
    public class BaseControlsTests
    {
        static InstrumentMaster Instrument(string uniqueSymbol, string product, long lotSize, decimal tickSize)
        {
            InstrumentMaster item = new InstrumentMaster();
            item.StockItemData.UniqueSymbol = uniqueSymbol;
            item.StockItemData.Product = product;
            item.StockItemData.LotSize = lotSize;
            item.StockItemData.TickSize = tickSize;
            Cache.GetInstrumentMaster.Add(uniqueSymbol, item);
            return item;
        }

        /// <summary>
        /// The routed (SOR) order entry's product combo binds the product it is named (EQUITY) from the first
        /// active exchange of the product map that has it: the product map names the exchange by an API value
        /// (DALVEVIK), the product lists are keyed by its display string (CSE).
        /// </summary>
        [Fact]
        public void The_routed_order_entrys_product_is_the_named_product_of_an_active_exchange_of_the_product_map()
        {
            string[] kept = { "ExchangeProduct", "ExchangeDictonary", "Exchange", "Product", "ActiveExchangeProduct" };
            object[] old = kept.Select(name => typeof(Cache).GetProperty(name).GetValue(null)).ToArray();
            try
            {
                string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "DataSource");
                Cache.LoadEnumMasterDB(Path.Combine(data, "FenbeNorEnums.xml"));
                Cache.LoadExchangeProductDB(Path.Combine(data, "ProductMap.xml"));
                foreach (ProductMap map in Cache.ExchangeProduct)
                    map.Active = true;
                Cache.ProcessActiveExchangeProduct();
                Assert.Equal("DALVEVIK", Cache.ActiveExchangeProduct.First().Exchange);

                TxSORProductCombo product = new TxSORProductCombo();
                product.BindControl("EQUITY");
                Assert.Equal("EQUITY", product.EditValue);
                Assert.Equal(1, ((IList)product.Properties.DataSource).Count);
            }
            finally
            {
                for (int i = 0; i < kept.Length; i++)
                    typeof(Cache).GetProperty(kept[i]).SetValue(null, old[i]);
            }
        }

        /// <summary>
        /// A symbol picker bound to products lists the shares of those products, even after a picker bound to other
        /// products has loaded its rows (as the CSE/DSE depth after another).
        /// </summary>
        [Fact]
        public void A_symbol_picker_bound_to_products_lists_their_shares_after_another_picker_loaded_its_own()
        {
            Dictionary<string, InstrumentMaster> oldMaster = Cache.GetInstrumentMaster;
            ThreadSafeDictionary<string, ThreadSafeDictionary<string, string>> oldStocks = Cache.ExchangeProdStockItems;
            ThreadSafeDictionary<string, IList<string>> oldTrades = Cache.ExchangeProdTradeItems;
            try
            {
                Cache.GetInstrumentMaster = new Dictionary<string, InstrumentMaster>();
                Cache.ExchangeProdStockItems = new ThreadSafeDictionary<string, ThreadSafeDictionary<string, string>>();
                Cache.ExchangeProdTradeItems = new ThreadSafeDictionary<string, IList<string>>();
                foreach (string exchange in new[] { "CSE", "DSE" })
                {
                    InstrumentMaster share = new InstrumentMaster();
                    share.StockItemData.UniqueSymbol = exchange + "-5-COMB";
                    share.StockItemData.Exchange_Product = exchange + "_EQUITY";
                    share.StockItemData.Product = "EQUITY";
                    share.StockItemData.Status = "A";
                    share.StockItemData.BoardType = "NR";
                    Cache.AddInstrumentItemToExchangeProdBindingList(exchange + "_EQUITY", share);
                    Cache.AddInstrumentItemToExchangeProdDictionary(exchange + "_EQUITY", share);
                    Cache.GetInstrumentMaster.Add(share.StockItemData.UniqueSymbol, share);
                }

                TxNSEBSEScriptSearch cse = new TxNSEBSEScriptSearch();
                cse.BindControl(new[] { "CSE_EQUITY" });
                TxNSEBSEScriptSearch dse = new TxNSEBSEScriptSearch();
                dse.BindControl(new[] { "DSE_EQUITY" });
                Assert.Equal(new[] { "CSE-5-COMB" }, ((IEnumerable<FenbeNor.ObjectFactory.StockMasters.StockInfo>)cse.Properties.DataSource).Select(s => s.UniqueSymbol).ToArray());
                Assert.Equal(new[] { "DSE-5-COMB" }, ((IEnumerable<FenbeNor.ObjectFactory.StockMasters.StockInfo>)dse.Properties.DataSource).Select(s => s.UniqueSymbol).ToArray());
            }
            finally
            {
                Cache.GetInstrumentMaster = oldMaster;
                Cache.ExchangeProdStockItems = oldStocks;
                Cache.ExchangeProdTradeItems = oldTrades;
            }
        }

        /// <summary>
        /// A market of a routed order's snapshot lists its price levels: the snapshot grid has its columns (price,
        /// quantity) named after the side the order took, and a row per level.
        /// </summary>
        [Fact]
        public void A_snapshot_market_lists_its_price_levels_under_the_side_the_routed_order_took()
        {
            var market = new FenbeNor.ObjectFactory.Transactional.SorMarketSnapshotInfo { Exchange = "CSE", LTP = 101.2 };
            market.AddSnapshotData(new FenbeNor.ObjectFactory.Transactional.SorMarketSnapshotData { Price = 101.3, Quantity = 18 });
            var language = Cache.ActiveLanguage;
            Cache.ActiveLanguage = new LanguageMaster { NumberFormat = "n2" };
            // The shipped layout of the snapshot grid, beside the program as the program finds it.
            try
            {
                BesideTheProgram.Put(Path.Combine("Layout", "RestoreSORMarketSnapshot.xml"));
                var snapshot = new FenbeNor.BaseUI.Common.SORSnapshotGridControl();
                snapshot.SetDataSource(market, "BUY");
                var grid = (TxGrid)typeof(FenbeNor.BaseUI.Common.SORSnapshotGridControl).GetField("grdSnap", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(snapshot);
                Assert.Equal(new[] { "Buy Price", "Buy Quantity" }, grid.Headers[0].Columns.Cast<Dapfor.Net.Ui.Column>().Select(c => c.Name).ToArray());
                Assert.Equal(1, grid.Rows.Count);
            }
            finally
            {
                Cache.ActiveLanguage = language;
            }
        }

        [Fact]
        public void Quantity_steps_by_the_lot_and_takes_the_retained_quantity_only_for_an_equity_order_not_filled_elsewhere()
        {
            Dictionary<string, InstrumentMaster> oldMaster = Cache.GetInstrumentMaster;
            ApplicationSettingsMaster oldSettings = Cache.ApplicationSettings;
            long oldRetained = Cache.RetainedQty;
            try
            {
                Cache.GetInstrumentMaster = new Dictionary<string, InstrumentMaster>();
                Instrument("CSE-5-COMB", "EQUITY", 100, 0.25m);
                Instrument("CSE-4-BOND", "DEBT", 10, 0.01m);
                Cache.ApplicationSettings = new ApplicationSettingsMaster();
                Cache.ApplicationSettings.RetainInformation.RetainEQOrderQty = true;
                Cache.RetainedQty = 500;

                QuantityTextBox equity = new QuantityTextBox();
                equity.SetLimits("CSE_EQUITY", "CSE-5-COMB");
                Assert.Equal(100m, equity.Properties.Increment);
                Assert.Equal(500m, equity.Value);

                QuantityTextBox debt = new QuantityTextBox();
                debt.SetLimits("CSE_DEBT", "CSE-4-BOND");
                Assert.Equal(10m, debt.Properties.Increment);
                Assert.Equal(0m, debt.Value);

                // A depth or bulk order entry keeps the quantity given there.
                QuantityTextBox fromDepth = new QuantityTextBox { OverrideRetainQty = true };
                fromDepth.SetLimits("CSE_EQUITY", "CSE-5-COMB");
                Assert.Equal(0m, fromDepth.Value);
            }
            finally
            {
                Cache.GetInstrumentMaster = oldMaster;
                Cache.ApplicationSettings = oldSettings;
                Cache.RetainedQty = oldRetained;
            }
        }

        [Fact]
        public void Price_steps_by_the_tick_size_or_by_the_default_tick_of_its_kind()
        {
            Dictionary<string, InstrumentMaster> oldMaster = Cache.GetInstrumentMaster;
            LanguageMaster oldLanguage = Cache.ActiveLanguage;
            try
            {
                Cache.GetInstrumentMaster = new Dictionary<string, InstrumentMaster>();
                Cache.ActiveLanguage = new LanguageMaster { NumberFormat = "n2", CurrencyFormat = "n4" };
                Instrument("CSE-5-COMB", "EQUITY", 1, 0.25m);
                Instrument("CSE-5-NOTICK", "EQUITY", 1, 0m);
                Instrument("MCX-SX-7-USDINR", "FUTCUR", 1, 0m).StockItemData.IsCurrency = true;
                InstrumentMaster option = Instrument("MCX-SX-8-USDINR", "OPTCUR", 1, 0m);
                option.StockItemData.IsCurrency = true;
                option.StockItemData.Exchange_Product = "MCX-SX_OPTCUR";

                Assert.Equal(0.25m, Step("CSE-5-COMB"));
                Assert.Equal(0.05m, Step("CSE-5-NOTICK"));
                Assert.Equal(0.0025m, Step("MCX-SX-7-USDINR"));
                Assert.Equal(0.001m, Step("MCX-SX-8-USDINR"));
            }
            finally
            {
                Cache.GetInstrumentMaster = oldMaster;
                Cache.ActiveLanguage = oldLanguage;
            }
        }

        static decimal Step(string uniqueSymbol)
        {
            PriceTextBox price = new PriceTextBox();
            price.SetLimits(Cache.GetInstrumentMaster[uniqueSymbol].StockItemData.Exchange_Product, uniqueSymbol);
            return price.Properties.Increment;
        }

        /// <summary>
        /// A price box held to its range takes a price within it, and any price of a spread contract, whose
        /// limits of zero to zero set no range, and tells the subscribers of the change.
        /// </summary>
        [Fact]
        public void A_price_held_to_its_range_takes_a_spread_price_and_tells_the_subscribers()
        {
            Dictionary<string, InstrumentMaster> oldMaster = Cache.GetInstrumentMaster;
            LanguageMaster oldLanguage = Cache.ActiveLanguage;
            try
            {
                Cache.GetInstrumentMaster = new Dictionary<string, InstrumentMaster>();
                Cache.ActiveLanguage = new LanguageMaster { NumberFormat = "n2", CurrencyFormat = "n4" };
                Instrument("CSE-5-COMB", "EQUITY", 1, 0.25m);
                Instrument("CSE-9-SPRD", "FUTSPD", 1, 0.25m).StockItemData.IsSpreadContract = true;
                foreach (string uniqueSymbol in new[] { "CSE-5-COMB", "CSE-9-SPRD" })
                {
                    int raised = 0;
                    PriceTextBox price = new PriceTextBox { ForcePriceRange = true };
                    price.SetLimits("CSE_EQUITY", uniqueSymbol);
                    price.EditValueChanging += delegate { raised++; };
                    price.EditValue = 12.5m;
                    Assert.Equal(12.5m, price.EditValue);
                    Assert.Equal(1, raised);
                }
            }
            finally
            {
                Cache.GetInstrumentMaster = oldMaster;
                Cache.ActiveLanguage = oldLanguage;
            }
        }

        static FenbenorEnum Item(string text, bool active = true)
        {
            return new FenbenorEnum { DisplayString = text, APIValue = text, Active = active };
        }

        static string Listed(DevExpress.XtraEditors.LookUpEdit combo)
        {
            List<string> names = new List<string>();
            foreach (FenbenorEnum item in (BindingList<FenbenorEnum>)combo.Properties.DataSource)
                names.Add(item.DisplayString);
            return string.Join(",", names);
        }

        [Fact]
        public void The_exchange_list_offers_active_exchanges_filtered_by_name_or_product()
        {
            BindingList<FenbenorEnum> oldExchanges = Cache.Exchange;
            SerializableDictionary<string, BindingList<FenbenorEnum>> oldProducts = Cache.Product;
            try
            {
                Cache.Exchange = new BindingList<FenbenorEnum> { Item("CSE"), Item("NSE"), Item("ISE", false) };
                Cache.Product = new SerializableDictionary<string, BindingList<FenbenorEnum>>();
                Cache.Product.Add("CSE", new BindingList<FenbenorEnum> { Item("EQUITY"), Item("DEBT") });
                Cache.Product.Add("NSE", new BindingList<FenbenorEnum> { Item("EQUITY", false), Item("MF") });
                Cache.Product.Add("ISE", new BindingList<FenbenorEnum> { Item("EQUITY") });
                ExchangeCombo combo = new ExchangeCombo();

                combo.BindControl();
                Assert.Equal("CSE,NSE", Listed(combo));
                combo.BindControl(new[] { "NSE", "ISE" });
                Assert.Equal("NSE", Listed(combo));
                combo.BindControlProductBased(new[] { "Equity" });
                Assert.Equal("CSE", Listed(combo));
            }
            finally
            {
                Cache.Exchange = oldExchanges;
                Cache.Product = oldProducts;
            }
        }

        /// <summary>
        /// A plan's modification lists the frequencies the scheme names even where the cache marks them off; the
        /// next fund order's list still leaves them out.
        /// </summary>
        [Fact]
        public void A_frequency_listed_for_one_plan_stays_out_of_the_next_fund_orders_list()
        {
            BindingList<FenbenorEnum> oldFrequencies = Cache.MFFrequency;
            try
            {
                Cache.MFFrequency = new BindingList<FenbenorEnum> { Item("DAILY", false), Item("MONTHLY") };
                MFFrequency combo = new MFFrequency();

                combo.BindControl(new[] { "DAILY" });
                Assert.Equal("DAILY,MONTHLY", Listed(combo));
                combo.BindControl(null);
                Assert.Equal("MONTHLY", Listed(combo));
            }
            finally
            {
                Cache.MFFrequency = oldFrequencies;
            }
        }

        [Fact]
        public void Clearing_a_price_or_a_fund_transaction_type_tells_the_subscribers()
        {
            int raised = 0;
            PriceTextBox price = new PriceTextBox { EditValue = 12.5m };
            price.EditValueChanged += delegate { raised++; };
            price.EditValue = null;
            Assert.Equal(1, raised);

            TxMFTransactionTypeCombo type = new TxMFTransactionTypeCombo();
            type.Properties.DataSource = new BindingList<FenbenorEnum> { Item("SIP") };
            type.Properties.DisplayMember = type.Properties.ValueMember = Cache.DisplayString;
            type.EditValue = "SIP";
            type.EditValueChanged += delegate { raised++; };
            type.EditValue = null;
            Assert.Equal(2, raised);
            Assert.Null(type.SelectedItem);

            TxMFOrderStatusCombo status = new TxMFOrderStatusCombo();
            status.Properties.DataSource = new BindingList<FenbenorEnum> { Item("Pending") };
            status.Properties.DisplayMember = status.Properties.ValueMember = Cache.DisplayString;
            status.EditValue = "Pending";
            status.EditValueChanged += delegate { raised++; };
            status.EditValue = null;
            Assert.Equal(3, raised);
        }

        [Fact]
        public void An_instrument_combo_refuses_unknown_text_once_new_entries_are_turned_off()
        {
            ApplicationSettingsMaster oldSettings = Cache.ApplicationSettings;
            try
            {
                Cache.ApplicationSettings = new ApplicationSettingsMaster();
                TxScriptComboEx script = new TxScriptComboEx();
                script.AllowNewObject = false;
                script.Text = "ZZZ";
                script.DoValidate();
                Assert.Null(script.EditValue);

                MFSchemeplanCombo plan = new MFSchemeplanCombo();
                plan.AllowNewObject = true;
                plan.AllowNewObject = false;
                plan.Text = "ZZZ";
                plan.DoValidate();
                Assert.Null(plan.EditValue);
            }
            finally
            {
                Cache.ApplicationSettings = oldSettings;
            }
        }

        [Fact]
        public void Closing_from_a_hosted_control_closes_its_window_and_leaves_the_owner_open()
        {
            using (Form owner = new Form())
            {
                owner.Show();
                Form popup = new Form { Owner = owner };
                Button close = new Button();
                popup.Controls.Add(close);
                popup.Show();

                ApplicationFocus.ProcessFormClosureFocus(close);

                Assert.True(popup.IsDisposed);
                Assert.False(owner.IsDisposed);
                Assert.True(owner.Visible);
            }
        }
    }
}
