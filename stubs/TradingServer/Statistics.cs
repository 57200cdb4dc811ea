// The stand-in trading server's market statistics: the index and market board statistics of the index and news poll
// (IDXNEWSQ) and the circuit filter tracker (CFTPRICQ), computed from the prices of its walk.
using System;
using System.Collections.Generic;
using System.Linq;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.MarketDetails;

namespace FenbeNor.TradingServer
{
    static class Statistics
    {
        /// <summary>
        /// The exchange code that the terminal keys index statistics by (its index settings' exchange).
        /// </summary>
        internal const string IndexExchange = "DALVEVIK";

        /// <summary>
        /// One entry per index (named by its index group, the ID under which the sector master names it) and one of
        /// the equity board: its trades, volume and value today and how many equities are above, below and at their
        /// previous close.
        /// </summary>
        public static Reply IndexNews(Market Market, History History, long Date, long Time, IEnumerable<KeyValuePair<string, BaseObject>> News)
        {
            List<KeyValuePair<string, BaseObject>> entries = new List<KeyValuePair<string, BaseObject>>();
            foreach (Series index in History.Indices)
            {
                Bar day = index.Days.Last();
                double last = index.Last, close = index.PreviousClose, change = Math.Round(last - close, 2);
                entries.Add(new KeyValuePair<string, BaseObject>("2", new IndexStatDetailInfo
                {
                    IndexName = index.Name, ExDestination = IndexExchange, IndexValue = last, NetChangeValue = change,
                    NetChangePercentage = Math.Round(change * 100 / close, 2), OpenIndexValue = day.Open, HighIndexValue = day.High,
                    LowIndexValue = day.Low, CloseIndexValue = close, PrevCloseIndexValue = close,
                    YearlyHigh = index.Days.Max(d => d.High), YearlyLow = index.Days.Min(d => d.Low),
                    TotalTrades = day.Trades, TotalVolume = day.Volume, TotalTurnover = day.Value, LastTransDate = Date, LastTransTime = Time
                }));
            }
            List<Instrument> equities = Market.Instruments.Where(i => i.Product == "5" && i.Board == "NR").ToList();
            entries.Add(new KeyValuePair<string, BaseObject>("6", new MktBrdStatsInfo
            {
                BoardId = "NR", TotalTrades = equities.Sum(i => i.Trades), TotalVolume = equities.Sum(i => i.Volume),
                TotalTurnover = Math.Round(equities.Sum(i => Analytics.DayValue(History, i)), 2),
                Gainers = (short)equities.Count(i => i.Last > i.PreviousClose), Losers = (short)equities.Count(i => i.Last < i.PreviousClose),
                Unchanged = (short)equities.Count(i => i.Last == i.PreviousClose)
            }));
            entries.AddRange(News);
            Reply reply = new Reply();
            MarketDetailInfo market = new MarketDetailInfo { ExDestination = IndexExchange };
            reply.List(market, "NoMDEntries", entries);
            return reply.Add(market);
        }

        /// <summary>
        /// The instruments of the exchange asked for (any when none is named) whose last price is within a tenth of
        /// their price band of its lower or upper limit.
        /// </summary>
        public static Reply CircuitFilters(Market Market, CircutFilterTrackerInfo Request)
        {
            string exchange = (Request.ExDestination ?? "").Trim();
            Reply reply = new Reply();
            foreach (Instrument item in Market.Instruments.Where(i => exchange.Length == 0 || string.Equals(i.Exchange, exchange, StringComparison.OrdinalIgnoreCase)))
            {
                double near = (item.High - item.Low) / 10;
                if (item.Last <= item.Low + near || item.Last >= item.High - near)
                    reply.Add(new CircuitFilterTracker { Symbol = item.Symbol, LastTradePrice = item.Last, LowerCktLimit = item.Round(item.Low), UpperCktLimit = item.Round(item.High) });
            }
            return reply;
        }
    }
}
