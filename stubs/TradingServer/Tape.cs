// The stand-in trading server's time and sales (STKTRDRQ) and instrument details (INSINFOQ): the day's trades of
// each instrument as the price walk makes them, and an instrument's master data with its prices.
using System;
using System.Collections.Generic;
using System.Linq;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.ObjectFactory.StockMasters;

namespace FenbeNor.TradingServer
{
    sealed class Tape
    {
        /// <summary>
        /// The trades kept per instrument: the day's last ones.
        /// </summary>
        const int Kept = 500;

        sealed class Trade
        {
            public long Date, Time, Qty;
            public double Price, Change;
        }

        readonly Dictionary<Instrument, List<Trade>> m_Trades = new Dictionary<Instrument, List<Trade>>();

        /// <summary>
        /// Each instrument's trade of the step just made; a new day starts empty.
        /// </summary>
        public void Record(Market Market, long Date)
        {
            foreach (Instrument item in Market.Instruments)
            {
                List<Trade> trades;
                if (!m_Trades.TryGetValue(item, out trades))
                    m_Trades[item] = trades = new List<Trade>();
                if (trades.Count > 0 && trades[0].Date != Date)
                    trades.Clear();
                if (trades.Count == Kept)
                    trades.RemoveAt(0);
                trades.Add(new Trade { Date = Date, Time = item.LastTradeTime, Qty = item.LastQty, Price = item.Last, Change = Math.Round(item.Last - item.PreviousClose, 4) });
            }
        }

        /// <summary>
        /// The trades of the instrument after the request's TransactionDate and TransactionTime, oldest first.
        /// </summary>
        public List<TradeInfo> Trades(Instrument Item, TimeinSales Request)
        {
            List<Trade> trades;
            if (Item == null || !m_Trades.TryGetValue(Item, out trades))
                return new List<TradeInfo>();
            long after = Request.TransactionDate * 1000000 + Math.Max(Request.TransactionTime, 0);
            return trades.Where(t => t.Date * 1000000 + t.Time > after).Select(t => new TradeInfo
            {
                BoardID = "", MarketLastTradeTime = t.Time, MarketTradePrice = t.Price, MarketTradeQty = t.Qty,
                MarketNetChangeValue = t.Change, MarketNetChangePercentage = Math.Round(t.Change * 100 / Item.PreviousClose, 2)
            }).ToList();
        }

        /// <summary>
        /// The instrument's master data, its limits for the user, and its highs and lows of the week, month and
        /// year to today from its daily bars.
        /// </summary>
        public static StockInfo Details(Instrument Item, Series Bars, User User, long Date)
        {
            DateTime today = DateTime.Today;
            Func<DateTime, IEnumerable<Bar>> since = start => Bars.Days.Where(d => d.Date >= long.Parse(start.ToString("yyyyMMdd"))).DefaultIfEmpty(new Bar { High = Item.DayHigh, Low = Item.DayLow });
            StockInfo info = new StockInfo();
            info.SendingDate = Date;
            info.ExDestination = Item.Exchange;
            info.ProductType = Item.Product;
            info.UniqueSymbolAPI = Item.Symbol;
            info.ExchangeSymbol = Item.ExchangeSymbol ?? Item.Symbol;
            info.SecurityName = Item.Name;
            info.IndexGroup = Item.IndexGroup ?? "";
            info.LotSize = Item.Lot;
            info.TickSize = (decimal)Item.Tick;
            info.PriceFilterHigh = Item.High;
            info.PriceFilterLow = Item.Low;
            info.ReferencePrice = Item.PreviousClose;
            info.MaxOrderSize = OrderBook.MaxQtyPerOrder;
            info.MaxOrderVal = OrderBook.LimitPerOrder(User);
            info.WeekToDayHighPrice = since(today.AddDays(-(int)today.DayOfWeek)).Max(d => d.High);
            info.WeekToDayLowPrice = since(today.AddDays(-(int)today.DayOfWeek)).Min(d => d.Low);
            info.MonthToDayHighPrice = since(today.AddDays(1 - today.Day)).Max(d => d.High);
            info.MonthToDayLowPrice = since(today.AddDays(1 - today.Day)).Min(d => d.Low);
            info.YearToDayHighPrice = since(today.AddDays(1 - today.DayOfYear)).Max(d => d.High);
            info.YearToDayLowPrice = since(today.AddDays(1 - today.DayOfYear)).Min(d => d.Low);
            if (Item.Option != null)
            {
                info.UnderlyingSymbol = Item.Option.Underlying.Symbol;
                info.StrikePrice = Item.Option.Strike;
                info.OptionType = Item.Option.Type;
                info.ExpiryDate = long.Parse(Item.Option.Expiry.ToString("yyyyMMdd"));
            }
            return info;
        }
    }
}
