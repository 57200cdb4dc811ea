// The stand-in trading server's market messages (the market news of GMSGDLRQ), made from the events of its own
// market: its opening, an instrument making a new day high or low, and one reaching the edge of its price band.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.MarketDetails;

namespace FenbeNor.TradingServer
{
    sealed class News
    {
        /// <summary>
        /// The messages kept, the oldest going first; an instrument's new highs and lows at most one a kind every
        /// five minutes.
        /// </summary>
        const int Kept = 500, QuietMinutes = 5;
        readonly List<NewsInfo> m_Messages = new List<NewsInfo>();
        readonly Dictionary<string, DateTime> m_Last = new Dictionary<string, DateTime>();
        readonly Dictionary<Instrument, double[]> m_Range = new Dictionary<Instrument, double[]>();

        public News(Market Market, DateTime Now)
        {
            // The market opened at the start of regular trading (09:30), or now if the server starts before it.
            DateTime opened = Now.Date.Add(new TimeSpan(9, 30, 0));
            if (Market.Instruments.Count > 0)
                Add(Now < opened ? Now : opened, Market.Instruments[0].Exchange, "", "Market open", "The market opened: " + Market.Instruments.Count + " instruments are traded, "
                    + Market.Instruments.Count(i => i.Option != null) + " of them options.");
            foreach (Instrument item in Market.Instruments)
                m_Range[item] = new[] { item.DayHigh, item.DayLow };
        }

        /// <summary>
        /// After a step of the prices: the messages of what it changed.
        /// </summary>
        public void Record(Market Market, DateTime Now)
        {
            foreach (Instrument item in Market.Instruments.Where(i => i.Option == null))
            {
                double[] range = m_Range[item];
                if (item.DayHigh > range[0] && Quiet(item.Symbol + "H", Now))
                    Add(Now, item.Exchange, item.Symbol, item.Symbol + " new day high", item.Name + " (" + item.Symbol + ") trades at a new day high of " + Text(item.DayHigh) + ".");
                if (item.DayLow < range[1] && Quiet(item.Symbol + "L", Now))
                    Add(Now, item.Exchange, item.Symbol, item.Symbol + " new day low", item.Name + " (" + item.Symbol + ") trades at a new day low of " + Text(item.DayLow) + ".");
                if ((item.Last >= item.Round(item.High) || item.Last <= item.Round(item.Low)) && Quiet(item.Symbol + "B", Now))
                    Add(Now, item.Exchange, item.Symbol, item.Symbol + " at its price band", item.Name + " (" + item.Symbol + ") trades at " + Text(item.Last) + ", the "
                        + (item.Last >= item.Round(item.High) ? "upper" : "lower") + " limit of its price band.");
                range[0] = item.DayHigh;
                range[1] = item.DayLow;
            }
        }

        /// <summary>
        /// GMSGDLRQ: the market's messages (RoutingType 1; the others, the member's own, there are none) of an exchange
        /// (any when none is given) published from StartDate to EndDate, on EndDate up to EndTime (HHmmssfff) when one
        /// is given, and after the last one received (LastTransactionDate and LastTransactionTime).
        /// </summary>
        public IEnumerable<NewsInfo> Of(NewsInfo Request)
        {
            if ((Request.RoutingType ?? "").Trim() != "1")
                return new NewsInfo[0];
            string exchange = (Request.ExDestination ?? "").Trim();
            long until = Request.EndTime > 0 ? Request.EndDate * 1000000 + Request.EndTime / 1000 : (Request.EndDate + 1) * 1000000;
            long after = Request.LastTransactionDate * 1000000 + Request.LastTransactionTime;
            return m_Messages.Where(m => (exchange.Length == 0 || exchange == m.ExDestination) && m.PublishDate >= Request.StartDate
                && m.PublishDate * 1000000 + m.PublishTime <= until && m.PublishDate * 1000000 + m.PublishTime > after).ToList();
        }

        /// <summary>
        /// IDXNEWSQ: the market's messages of the day published after the last one the terminal has
        /// (LastMarketNewsTime), as the poll's market news entries (MDEntryType 8).
        /// </summary>
        public IEnumerable<KeyValuePair<string, BaseObject>> After(IndexInfoRequest Request, long Date)
        {
            return m_Messages.Where(m => m.PublishDate == Date && m.PublishTime > Request.LastMarketNewsTime)
                .Select(m => new KeyValuePair<string, BaseObject>("8", m)).ToList();
        }

        bool Quiet(string Key, DateTime Now)
        {
            DateTime last;
            if (m_Last.TryGetValue(Key, out last) && Now - last < TimeSpan.FromMinutes(QuietMinutes))
                return false;
            m_Last[Key] = Now;
            return true;
        }

        void Add(DateTime Now, string Exchange, string Symbol, string Subject, string Message)
        {
            m_Messages.Add(new NewsInfo
            {
                ExDestination = Exchange, RoutingType = "1", ExchangeSymbol = Symbol, Priority = "1", Subject = Subject, Message = Message,
                PublishDate = long.Parse(Now.ToString("yyyyMMdd")), PublishTime = long.Parse(Now.ToString("HHmmss"))
            });
            if (m_Messages.Count > Kept)
                m_Messages.RemoveAt(0);
        }

        static string Text(double Price)
        {
            return Price.ToString("0.00", CultureInfo.InvariantCulture);
        }
    }
}
