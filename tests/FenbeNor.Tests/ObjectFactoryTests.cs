using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using Dapfor.Net.Data;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.ObjectFactory.InvestmentMaster;
using FenbeNor.ObjectFactory.MarketDetails;
using Xunit;
using Cache = FenbeNor.CacheManager.CacheManager;

namespace FenbeNor.Tests
{
    public class ObjectFactoryTests
    {
        static string TempFile(string name)
        {
            string folder = Path.Combine(Path.GetTempPath(), "of" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, name);
        }

        static InstrumentMaster Instrument(string uniqueSymbol, string status)
        {
            InstrumentMaster item = new InstrumentMaster();
            item.StockItemData.UniqueSymbol = uniqueSymbol;
            item.StockItemData.Status = status;
            return item;
        }

        [Fact]
        public void Market_depth_levels_keep_the_touchline_on_the_best_bid_and_offer()
        {
            MarketInfo market = new MarketInfo();

            market.BidInfo.AddBidList(100.5, 200, 3, 0);
            market.BidInfo.AddBidList(100.25, 500, 7, 1);
            market.OfferInfo.AddOfferList(101, 50, 1, 0);

            Assert.Equal(100.5, market.TouchLineInfo.BuyEntryPx);
            Assert.Equal(200, market.TouchLineInfo.BuyEntrySize);
            Assert.Equal(3, market.TouchLineInfo.BuyNumberOfOrders);
            Assert.Equal(101, market.TouchLineInfo.SellEntryPx);
            Assert.Equal(50, market.TouchLineInfo.SellEntrySize);

            // A new best price keeps the previous one; an unchanged size keeps no previous size.
            market.BidInfo.AddBidList(100.75, 200, 4, 0);
            Assert.Equal(100.5, market.TouchLineInfo.PrevBuyEntryPx);
            Assert.Equal(100.75, market.TouchLineInfo.BuyEntryPx);
            Assert.Equal(0, market.TouchLineInfo.PrevBuyEntrySize);
            Assert.Equal(4, market.TouchLineInfo.BuyNumberOfOrders);

            // Clearing the book zeroes the side, previous values included.
            market.BidInfo.ClearBidList();
            Assert.Equal(0, market.TouchLineInfo.BuyEntryPx);
            Assert.Equal(0, market.TouchLineInfo.PrevBuyEntryPx);
            Assert.Equal(101, market.TouchLineInfo.SellEntryPx);
        }

        [Fact]
        public void A_saved_market_watch_reloads_the_active_instruments_of_the_master()
        {
            Dictionary<string, InstrumentMaster> oldMaster = Cache.GetInstrumentMaster;
            try
            {
                InstrumentMaster active = Instrument("NSE-5-ABC", "A");
                Cache.GetInstrumentMaster = new Dictionary<string, InstrumentMaster>();
                Cache.GetInstrumentMaster.Add("NSE-5-ABC", active);
                Cache.GetInstrumentMaster.Add("NSE-5-OLD", Instrument("NSE-5-OLD", "S"));

                MarketWatchDataWrapper saved = new MarketWatchDataWrapper();
                saved.ThemeName = "Dark";
                saved.ScriptListToSave = new BindingList<InstrumentMaster>
                {
                    Instrument("NSE-5-ABC", "A"),
                    Instrument("NSE-5-OLD", "S"),
                    Instrument("NSE-5-GONE", "A"),
                    Instrument("DUMMYLINE", null)
                };
                string file = TempFile("Watch_DATA.xml");
                Cache.SaveMarketwatch(file, saved);

                MarketWatchDataWrapper loaded = Cache.LoadMarketWatchFile(file);

                Assert.Equal("Dark", loaded.ThemeName);
                Assert.Equal(2, loaded.ScriptListToLoad.Count);
                Assert.Same(active, loaded.ScriptListToLoad[0]);
                Assert.Equal("DUMMYLINE", loaded.ScriptListToLoad[1].StockItemData.UniqueSymbol);
                Assert.Equal("DUMMY_DUMMY", loaded.ScriptListToLoad[1].StockItemData.Exchange_Product);
            }
            finally
            {
                Cache.GetInstrumentMaster = oldMaster;
            }
        }

        [Fact]
        public void The_saved_ticker_list_matches_a_trade_by_its_unique_symbol()
        {
            BindingList<TickerSymbolList> oldList = Cache.NormalTickerSymbolList;
            try
            {
                Cache.NormalTickerSymbolList = new BindingList<TickerSymbolList>
                {
                    new TickerSymbolList { Symbol = "ABC", UniqueSymbol = "NSE-5-ABC" }
                };
                string file = TempFile("TickerSymbolList.xml");
                Cache.SaveTickerSymbolListDB(file);
                Cache.NormalTickerSymbolList = new BindingList<TickerSymbolList>();
                Cache.LoadTickerSymbolListDB(file);

                // A trade builds its own entry; the display symbol may differ.
                Assert.Contains(new TickerSymbolList { Symbol = "ABC.N", UniqueSymbol = "NSE-5-ABC" }, Cache.NormalTickerSymbolList);
                Assert.DoesNotContain(new TickerSymbolList { Symbol = "ABC", UniqueSymbol = "BSE-5-ABC" }, Cache.NormalTickerSymbolList);
            }
            finally
            {
                Cache.NormalTickerSymbolList = oldList;
            }
        }

        [Fact]
        public void A_block_trade_auction_call_shows_as_AMO_on_its_board()
        {
            ThreadSafeBindingList<ProductMap> oldProducts = Cache.ExchangeProduct;
            try
            {
                ProductMap board = new ProductMap();
                board.Exchange = "CSE";
                board.Product = "EQUITY";
                board.Board = "Block Trade";
                Cache.ExchangeProduct = new ThreadSafeBindingList<ProductMap>();
                Cache.ExchangeProduct.Add(board);

                PhaseDetailInfo phase = new PhaseDetailInfo();
                phase.ExDestination = "CSE";
                phase.Product = "EQUITY";
                phase.StatusID = "Block Trade";
                phase.MarketPhase = "Open Auction Call";
                new PhaseInfo().AddPhaseDetailInfoList(phase);

                Assert.Equal("AMO", board.Session);
                Assert.Equal(3, board.Phase);
                Assert.True(board.Active);
            }
            finally
            {
                Cache.ExchangeProduct = oldProducts;
            }
        }

        [Fact]
        public void A_font_given_to_grid_settings_stays_usable_after_the_settings_are_collected()
        {
            using (Font font = new Font("Arial", 8f))
            {
                // Built on a thread of its own, so that no stack keeps the settings alive.
                Thread build = new Thread(() => new GridSettingsMaster(font, font));
                build.Start();
                build.Join();
                GC.Collect();
                GC.WaitForPendingFinalizers();

                Assert.True(font.GetHeight() > 0);
            }
        }

        [Fact]
        public void Each_scheme_value_set_tells_a_bound_view_its_name()
        {
            PMFMaster scheme = new PMFMaster();
            List<string> changed = new List<string>();
            scheme.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            List<string> names = new List<string>();
            foreach (PropertyInfo property in typeof(PMFMaster).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                property.SetValue(scheme, "Y", null);
                names.Add(property.Name);
            }

            Assert.Equal(names, changed);
        }
    }
}
