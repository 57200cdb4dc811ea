using System.Collections.Generic;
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

        static FenbenorEnum Item(string text, bool active = true)
        {
            return new FenbenorEnum { DisplayString = text, APIValue = text, Active = active };
        }

        static string Listed(ExchangeCombo combo)
        {
            List<string> names = new List<string>();
            foreach (FenbenorEnum item in (BindingList<FenbenorEnum>)combo.DataSource)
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
