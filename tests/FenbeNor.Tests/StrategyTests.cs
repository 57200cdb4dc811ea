using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using FenbeNor.BaseUI.Common;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Strategies;
using FenbeNor.ObjectFactory.Transactional;
using Xunit;
using Cache = FenbeNor.CacheManager.CacheManager;

namespace FenbeNor.Tests
{
    public class StrategyTests
    {
        static StrategyOrderDetails Leg(int legNo, string verb, double strike, string symbol)
        {
            return new StrategyOrderDetails { legNo = legNo, Verb = verb, OptionType = "Call", strikePrice = strike, premium = strike / 20,
                Lot = 5, quantity = 2, expiryDate = "2000-01-27", Exchange = "CSE", uniqueSymbol = symbol };
        }

        [Fact]
        public void The_payoff_viewers_pnl_page_shows_a_long_call_spread_at_expiry()
        {
            // Buy the 100 call at 5, sell the 110 call at 5.5: 2 lots of 5, net value 5 received.
            StrategyPayoffDetails payoff = new StrategyPayoffDetails { NetValue = 5 };
            payoff.OrderDetails.Add(Leg(1, "Buy", 100, "C100"));
            payoff.OrderDetails.Add(Leg(2, "Sell", 110, "C110"));
            double[] spots = { 90, 100, 104, 110, 125 };
            foreach (double spot in spots)
                payoff.OptionChainDetails.Add(new PayoffOptionChainDetails { Underlyingprice = spot });

            // The P&L page as the viewer makes it; its legs expired long ago.
            GridChartControl page = new GridChartControl { Name = "PNL", Tag = "CallOption,PutOption" };
            object computed;
            page.ProcessData(payoff, out computed);

            Assert.Equal("PNL", computed);
            GridView view = (GridView)((GridControl)page.Controls.Find("xGrid", true)[0]).MainView;
            for (int i = 0; i < spots.Length; i++)
                Assert.Equal(10 * (Math.Max(spots[i] - 100, 0) - Math.Max(spots[i] - 110, 0)) + 5, Convert.ToDouble(view.GetRowCellValue(i, "CurrentDayPrice")), 2);
        }

        [Fact]
        public void A_confirmed_strategy_order_sends_one_order_per_known_leg_under_one_parent_code()
        {
            string[] keys = { "CSE-5-UND", "CSE-13-C100", "CSE-13-C110" };
            foreach (string key in keys)
                Cache.GetInstrumentMaster[key] = new InstrumentMaster { StockItemData = { UniqueSymbol = key, UniqueSymbolAPI = key + "API", ExDestination = "CSE", Product = "OPTSTK" } };
            SerializableDictionary<string, FenbenorEnum> oldExchanges = Cache.ExchangeDictonary;
            Cache.ExchangeDictonary = new SerializableDictionary<string, FenbenorEnum> { { "CSE", new FenbenorEnum { DisplayString = "CSE", APIValue = "CSE" } } };
            EQInvesterDetails investor = new EQInvesterDetails { UserCode = "C1001", UserID = "Client One" };
            Cache.InvestorDetailsBinding.Add(investor);
            try
            {
                StrategyOrderRequest request = new StrategyOrderRequest { Underlying = "CSE-5-UND", Exchange = "CSE", StrategyID = "7" };
                request.OrderDetails.AddRange(new[] { Leg(1, "Buy", 100, "C100"), Leg(2, "Sell", 110, "C110"), Leg(3, "Buy", 120, "C120") });
                List<Orders> sent = null;
                FenbeNor.Strategy.BaseUI.OrderPreview preview = new FenbeNor.Strategy.BaseUI.OrderPreview(request, "Limit");
                preview.OrderConfirmed += (item, values) => sent = ((TxList<Orders>)item).ToList();
                ((BaseEdit)preview.Controls.Find("cmbInvestor", true)[0]).EditValue = "C1001";
                ((SimpleButton)preview.Controls.Find("btnConfirm", true)[0]).PerformClick();

                // The leg that the instrument master lacks is left out.
                Assert.Equal(2, sent.Count);
                string parent = sent[0].StrategyOrderCode;
                Assert.Matches("^7[A-Z0-9]{6}$", parent);
                Assert.Equal(new[] { parent + "~1", parent + "~2" }, sent.Select(o => o.ClientOrderID));
                Assert.Equal(new[] { "BUY", "SELL" }, sent.Select(o => o.Side));
                Assert.Equal(new[] { 5.0, 5.5 }, sent.Select(o => o.Price));
                Assert.All(sent, o => Assert.Equal(new object[] { 10L, "LMT", 7L, "C1001", "CSE" }, new object[] { o.OrderQty, o.OrderType, o.StrategyID, o.ClientID, o.ExDestination }));
                Assert.Equal("CSE-13-C110API", sent[1].Symbol);
            }
            finally
            {
                foreach (string key in keys)
                    Cache.GetInstrumentMaster.Remove(key);
                Cache.InvestorDetailsBinding.Remove(investor);
                Cache.ExchangeDictonary = oldExchanges;
            }
        }

        [Fact]
        public void The_finders_result_shows_each_new_trade_price_of_the_instrument_it_is_given()
        {
            InstrumentMaster underlying = new InstrumentMaster { StockItemData = { UniqueSymbol = "CSE-5-UND", DerivativeAllowed = "+" } };
            using (FenbeNor.Strategy.BaseUI.finderResult result = new FenbeNor.Strategy.BaseUI.finderResult())
            {
                result.SetInstrumentObject(underlying);
                underlying.MarketItemData.TradeInfo.MarketTradePrice = 1234.5;
                Assert.Equal("LTP: 1,234.50", result.Controls.Find("lblLtp", true)[0].Text);
            }
        }

        [Fact]
        public void Strategy_legs_read_Buy_or_Sell_and_Call_or_Put_from_the_master_and_from_a_payoff_reply()
        {
            // The shipped master names the sides B and S: the bull call spread sells its second call.
            FenbeNor.Strategies.CacheManager.CacheManager.LoadStrategiesFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "Strategies", "Strategies_Details.xml"));
            StrategyLegDetails sold = FenbeNor.Strategies.CacheManager.CacheManager.StrategiesDetails[3].LegDetails[1];
            Assert.Equal(new[] { "Sell", "Call" }, new[] { sold.Verb, sold.OptionType });

            // A payoff reply's leg carries S and PE (header, one leg, no option chain rows).
            MemoryStream reply = new MemoryStream();
            foreach (object part in new object[] { "Y", 0, "UP", 3, new byte[24], 0, 0, 1, "CSE\0", "13\0", "P90".PadRight(12, '\0'), "2027-03-25",
                "S", "PE", "ATM", 1, 100, 900000, 25000, new byte[8], 0 })
            {
                byte[] bytes = part as byte[] ?? (part is string ? System.Text.Encoding.ASCII.GetBytes((string)part) : BitConverter.GetBytes(System.Net.IPAddress.HostToNetworkOrder((int)part)));
                reply.Write(bytes, 0, bytes.Length);
            }
            byte[] data = reply.ToArray();
            StrategyPayoffDetails payoff = new StrategyPayoffDetails();
            Assert.True(payoff.UnPackData(ref data));
            Assert.Equal(new[] { "Sell", "Put" }, new[] { payoff.OrderDetails[0].Verb, payoff.OrderDetails[0].OptionType });
        }
    }
}
