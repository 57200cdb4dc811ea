// The price history of the stand-in trading server, for its MTAS listener: a daily bar per instrument for each
// weekday of the year before the server started, made by a seeded walk back from the price it starts at, then
// the day's bar and a bar a minute from the prices of its random walk while it runs. Each index (the equities
// of one exchange and index group of the equity master) gets the same from its members' prices, 1000 on the
// first day. Options get no past, only the bars of their prices while the server runs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace FenbeNor.TradingServer
{
    sealed class Bar
    {
        /// <summary>
        /// yyyyMMdd, and HHmmss of the minute a minute bar starts (0 for a daily bar).
        /// </summary>
        public long Date, Time;
        public double Open, High, Low, Close;
        public int Trades;
        public long Volume;
        public double Value;

        public void Add(double Price)
        {
            High = Math.Max(High, Price);
            Low = Math.Min(Low, Price);
            Close = Price;
        }
    }

    /// <summary>
    /// The bars of one instrument, or of one index (Item null, Members its equities).
    /// </summary>
    sealed class Series
    {
        public string Exchange, Product, Name;
        public Instrument Item;
        public List<Instrument> Members;
        /// <summary>
        /// An index's divisor: the members' closes of the first day make 1000.
        /// </summary>
        public double Base;
        public readonly List<Bar> Days = new List<Bar>();
        public readonly List<Bar> Minutes = new List<Bar>();

        public bool IsIndex
        {
            get { return Item == null; }
        }

        /// <summary>
        /// The last price; for an index its value from the members' last prices.
        /// </summary>
        public double Last
        {
            get { return IsIndex ? Value(Members.Sum(m => m.Last)) : Item.Last; }
        }

        /// <summary>
        /// The close of the last day before today.
        /// </summary>
        public double PreviousClose
        {
            get
            {
                Bar previous = Days.LastOrDefault(d => d.Date < Today);
                return previous != null ? previous.Close : IsIndex ? Value(Members.Sum(m => m.PreviousClose)) : Item.PreviousClose;
            }
        }

        public double Value(double Sum)
        {
            return Math.Round(1000 * Sum / Base, 2);
        }

        public static long Today
        {
            get { return long.Parse(DateTime.Today.ToString("yyyyMMdd")); }
        }
    }

    sealed class History
    {
        /// <summary>
        /// Calendar days of past before the server started.
        /// </summary>
        const int PastDays = 366;
        readonly Dictionary<Instrument, Series> m_Items = new Dictionary<Instrument, Series>();
        public readonly List<Series> Indices = new List<Series>();

        /// <summary>
        /// The past of every instrument but the options: from the day before today back, each weekday closes where
        /// the next one opened (a tick or none apart), moves up to about 1.2 % from its open and reaches a little
        /// beyond both, within the instrument's price band; the trades, volume and value are random lots.
        /// </summary>
        public History(Market Market, int Seed)
        {
            Random random = new Random(Seed);
            foreach (Instrument item in Market.Instruments)
            {
                Series series = new Series { Exchange = item.Exchange, Product = item.Product, Name = item.Symbol, Item = item };
                m_Items[item] = series;
                if (item.Option != null)
                    continue;
                double close = item.PreviousClose;
                for (DateTime day = DateTime.Today.AddDays(-1); day > DateTime.Today.AddDays(-PastDays); day = day.AddDays(-1))
                {
                    if (day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday)
                        continue;
                    double open = Band(item, close - Normal(random) * 0.012 * close);
                    Bar bar = new Bar { Date = long.Parse(day.ToString("yyyyMMdd")), Open = open, Close = close };
                    bar.High = Band(item, Math.Max(open, close) + Math.Abs(Normal(random)) * 0.006 * close);
                    bar.Low = Band(item, Math.Min(open, close) - Math.Abs(Normal(random)) * 0.006 * close);
                    bar.Trades = random.Next(20, 200);
                    bar.Volume = bar.Trades * random.Next(1, 20) * item.Lot;
                    bar.Value = Math.Round(bar.Volume * (bar.High + bar.Low + bar.Close) / 3, 2);
                    series.Days.Insert(0, bar);
                    close = Band(item, open + random.Next(-1, 2) * item.Tick);
                }
            }

            // One index a group of equities of the same exchange and index group, over the days they all have; an index
            // of the sector master that no group names (TOP20) takes the twenty normal-board equities of highest price.
            var groups = Market.Instruments.Where(i => i.Option == null && !string.IsNullOrEmpty(i.IndexGroup)).GroupBy(i => i.Exchange + "|" + i.Product + "|" + i.IndexGroup)
                .Select(g => new { Name = g.First().IndexGroup, Members = g.ToList() }).ToList();
            List<Instrument> top = Market.Instruments.Where(i => i.Product == "5" && i.Board == "NR").OrderByDescending(i => i.PreviousClose).Take(20).ToList();
            groups.AddRange(Market.IndexNames.Keys.Where(id => top.Count > 0 && !groups.Any(g => g.Name == id)).Select(id => new { Name = id, Members = top }).ToList());
            foreach (var group in groups)
            {
                Instrument first = group.Members.First();
                Series index = new Series { Exchange = first.Exchange, Product = first.Product, Name = group.Name, Members = group.Members };
                List<List<Bar>> days = index.Members.Select(m => m_Items[m].Days).ToList();
                int count = days.Min(d => d.Count);
                index.Base = count > 0 ? days.Sum(d => d[d.Count - count].Close) : index.Members.Sum(m => m.PreviousClose);
                for (int i = count; i > 0; i--)
                {
                    List<Bar> bars = days.Select(d => d[d.Count - i]).ToList();
                    index.Days.Add(new Bar
                    {
                        Date = bars[0].Date, Open = index.Value(bars.Sum(b => b.Open)), High = index.Value(bars.Sum(b => b.High)),
                        Low = index.Value(bars.Sum(b => b.Low)), Close = index.Value(bars.Sum(b => b.Close)),
                        Trades = bars.Sum(b => b.Trades), Volume = bars.Sum(b => b.Volume), Value = bars.Sum(b => b.Value)
                    });
                }
                Indices.Add(index);
            }
        }

        static double Normal(Random Random)
        {
            return Math.Sqrt(-2 * Math.Log(1 - Random.NextDouble())) * Math.Cos(2 * Math.PI * Random.NextDouble());
        }

        static double Band(Instrument Item, double Price)
        {
            return Math.Max(Item.Round(Item.Low), Math.Min(Item.Round(Item.High), Item.Round(Price)));
        }

        public Series Of(Instrument Item)
        {
            return m_Items[Item];
        }

        public IEnumerable<Series> All
        {
            get { return m_Items.Values.Concat(Indices); }
        }

        /// <summary>
        /// After each step of the walk: the day's bar of each instrument is its open, high, low, last and volume
        /// of the day, each step a trade of its last quantity; the minute's bar takes the last price. An index
        /// takes its members' sums.
        /// </summary>
        public void Record(DateTime Now)
        {
            long date = long.Parse(Now.ToString("yyyyMMdd")), minute = long.Parse(Now.ToString("HHmm")) * 100;
            foreach (Series series in m_Items.Values)
            {
                Instrument item = series.Item;
                Bar day = Today(series, date, item.Open);
                day.High = item.DayHigh;
                day.Low = item.DayLow;
                day.Close = item.Last;
                day.Volume = item.Volume;
                day.Trades++;
                day.Value = Math.Round(day.Value + item.LastQty * item.Last, 2);
                Minute(series, date, minute, item.Last, item.LastQty);
            }
            foreach (Series index in Indices)
            {
                double last = index.Last;
                Bar day = Today(index, date, index.Value(index.Members.Sum(m => m.Open)));
                day.Add(last);
                day.Volume = index.Members.Sum(m => m.Volume);
                day.Trades += index.Members.Count;
                day.Value = Math.Round(day.Value + index.Members.Sum(m => m.LastQty * m.Last), 2);
                Minute(index, date, minute, last, index.Members.Sum(m => m.LastQty));
            }
        }

        static Bar Today(Series Series, long Date, double Open)
        {
            Bar day = Series.Days.LastOrDefault();
            if (day == null || day.Date != Date)
            {
                day = new Bar { Date = Date, Open = Open, High = Open, Low = Open, Close = Open };
                Series.Days.Add(day);
            }
            return day;
        }

        static void Minute(Series Series, long Date, long Minute, double Price, long Quantity)
        {
            Bar bar = Series.Minutes.LastOrDefault();
            if (bar == null || bar.Date != Date || bar.Time != Minute)
            {
                bar = new Bar { Date = Date, Time = Minute, Open = Price, High = Price, Low = Price, Close = Price };
                Series.Minutes.Add(bar);
            }
            bar.Add(Price);
            bar.Trades++;
            bar.Volume += Quantity;
            bar.Value = Math.Round(bar.Value + Quantity * Price, 2);
        }
    }
}
