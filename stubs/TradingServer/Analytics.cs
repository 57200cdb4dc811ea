// The market analytics of the stand-in MTAS listener, computed from the server's prices and History: bars and
// intraday rates of an instrument or index (binary rows, 012's MTASBusiness layout), and the JSON of the
// gainers and losers, market summary, shockers, buyers and sellers, most active, quote, quote history,
// corporate actions and index values screens (016, the shapes of 017's JsonObjectsFactory).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using System.Xml.Linq;

namespace FenbeNor.TradingServer
{
    sealed class Analytics
    {
        static readonly JavaScriptSerializer Json = new JavaScriptSerializer();
        readonly Market m_Market;
        readonly History m_History;
        /// <summary>
        /// The MTAS names of the markets: exchange, product and the name the terminal's MTAS screens use.
        /// </summary>
        readonly List<string[]> m_Names = new List<string[]>();

        /// <summary>
        /// The terminal names the markets of its MTAS screens in CFG/DataSource/ProductMapMtas.xml: each
        /// ProductMap whose ExchangeProduct starts with a market's exchange ("CSE_EQUITY") and whose Product is
        /// its product gives its Exchange as the market's MTAS name. A market without one keeps its exchange.
        /// </summary>
        public Analytics(Market Market, History History, string ProductMapFile)
        {
            m_Market = Market;
            m_History = History;
            if (!System.IO.File.Exists(ProductMapFile))
                return;
            foreach (XElement map in XDocument.Load(ProductMapFile).Descendants("ProductMap"))
            {
                string exchangeProduct = (string)map.Element("ExchangeProduct") ?? "";
                m_Names.Add(new[] { exchangeProduct.Split('_')[0], ((string)map.Element("Product") ?? "").Trim(), ((string)map.Element("Exchange") ?? "").Trim() });
            }
        }

        string Name(string Exchange, string Product)
        {
            string[] name = m_Names.FirstOrDefault(n => n[0] == Exchange && n[1] == Product && n[2] != "");
            return name == null ? Exchange : name[2];
        }

        string Name(Instrument Item)
        {
            return Name(Item.Exchange, Item.Product);
        }

        /// <summary>
        /// Whether a market is the one asked for: the exchange by itself or its MTAS name, the product by its
        /// number or its name (EQUITY, DEBT, DERIVATIVE); ALL and blank are any.
        /// </summary>
        bool Of(string Exchange, string Product, string AskedExchange, string AskedProduct)
        {
            int number;
            string product = int.TryParse(Product, out number) && Enum.IsDefined(typeof(FenbeNor.ObjectFactory.Product), number) ? ((FenbeNor.ObjectFactory.Product)number).ToString() : Product;
            return (IsAll(AskedExchange) || AskedExchange.Equals(Exchange, StringComparison.OrdinalIgnoreCase) || AskedExchange.Equals(Name(Exchange, Product), StringComparison.OrdinalIgnoreCase))
                && (IsAll(AskedProduct) || AskedProduct == Product || AskedProduct.Equals(product, StringComparison.OrdinalIgnoreCase));
        }

        static bool IsAll(string Value)
        {
            return string.IsNullOrWhiteSpace(Value) || Value.Trim().Equals("ALL", StringComparison.OrdinalIgnoreCase);
        }

        IEnumerable<Instrument> Instruments(Query Query)
        {
            return m_Market.Instruments.Where(i => Of(i.Exchange, i.Product, Query["exchange"], Query["product"]));
        }

        /// <summary>
        /// The series of an instrument of the market asked for, named by its symbol, exchange symbol or key, or
        /// of an index named by its ID or sector master name, on its exchange or the terminal's index exchange (only
        /// an index when Index is set).
        /// </summary>
        public Series Find(string Exchange, string Product, string Symbol, bool Index)
        {
            Series found = Index ? null : m_History.All.FirstOrDefault(s => !s.IsIndex && Of(s.Exchange, s.Product, Exchange, Product)
                && (Same(s.Item.Symbol, Symbol) || Same(s.Item.ExchangeSymbol, Symbol) || Same(s.Item.UniqueSymbol, Symbol)));
            string name;
            return found ?? m_History.Indices.FirstOrDefault(s => (Same(s.Name, Symbol) || m_Market.IndexNames.TryGetValue(s.Name, out name) && Same(name, Symbol))
                && Of(s.Exchange, s.Product, Statistics.IndexExchange.Equals(Exchange, StringComparison.OrdinalIgnoreCase) ? "ALL" : Exchange, Product));
        }

        static bool Same(string A, string B)
        {
            return A != null && string.Equals(A.Trim(), B.Trim(), StringComparison.OrdinalIgnoreCase);
        }

        Series Find(Query Query)
        {
            return Find(Query["exchange"], Query["product"], Query["symbol"], false);
        }

        public static string Error(int Code, string Message)
        {
            return Json.Serialize(new { responseCode = Code, responseObject = new { errorMessage = Message, errorCode = Code.ToString() } });
        }

        static string NoData(Query Query)
        {
            return Error(Mtas.NoData, "Requested data not available for " + Query["symbol"] + " " + Query["exchange"]);
        }

        // ------------------------------------------------------------------ bars and rates

        /// <summary>
        /// OHLCHIST: the daily bars from startDate to lastDate (yyyyMMdd; 0 or none is open), by week (periodType
        /// W) or month (M) when asked, each dated its last day: date, open, high, low, close, trades, volume,
        /// value. OHLCIDXH asks for an index's. An unknown instrument is code 1001. The historical graph names
        /// the product by numbers of its own (14 a stock, 13 an index), so a symbol not found on the product
        /// asked is looked for on any.
        /// </summary>
        public byte[] Bars(Query Query, out int Code)
        {
            bool index = Query["reqType"].Equals("OHLCIDXH", StringComparison.OrdinalIgnoreCase);
            Series series = Find(Query["exchange"], Query["product"], Query["symbol"], index) ?? Find(Query["exchange"], "ALL", Query["symbol"], index);
            Code = series == null ? Mtas.NoData : 0;
            if (series == null)
                return null;
            long start = Query.Long("startDate"), end = Query.Long("lastDate");
            List<Bar> days = series.Days.Where(d => (start <= 0 || d.Date >= start) && (end <= 0 || d.Date <= end)).ToList();
            string period = Query["periodType"].ToUpperInvariant();
            List<Bar> bars = new List<Bar>();
            foreach (Bar day in days)
            {
                DateTime date = DateTime.ParseExact(day.Date.ToString(), "yyyyMMdd", null);
                long group = period == "W" ? date.AddDays(-(((int)date.DayOfWeek + 6) % 7)).Ticks : period == "M" ? date.Year * 100 + date.Month : day.Date;
                Bar bar = bars.LastOrDefault();
                if (bar == null || bar.Time != group)
                    bars.Add(new Bar { Date = day.Date, Time = group, Open = day.Open, High = day.High, Low = day.Low, Close = day.Close, Trades = day.Trades, Volume = day.Volume, Value = day.Value });
                else
                {
                    bar.Date = day.Date;
                    bar.High = Math.Max(bar.High, day.High);
                    bar.Low = Math.Min(bar.Low, day.Low);
                    bar.Close = day.Close;
                    bar.Trades += day.Trades;
                    bar.Volume += day.Volume;
                    bar.Value += day.Value;
                }
            }
            Wire body = new Wire().Text("Y", 1).Int(bars.Count);
            foreach (Bar bar in bars)
                body.Int((int)bar.Date).Price(bar.Open).Price(bar.High).Price(bar.Low).Price(bar.Close).Int(bar.Trades).Long(bar.Volume).Long((long)Math.Round(bar.Value));
            return body.ToArray();
        }

        /// <summary>
        /// RATE: the minute bars of the instrument or index (rateType index) of the last noOfDays days (1 when
        /// none) after lastDate and lastExchTime (0: all), the last noOfRec of them (0: all): date, minute,
        /// open, high, low, close.
        /// </summary>
        public byte[] Rates(Query Query, out int Code)
        {
            Series series = Find(Query["exchange"], Query["product"], Query["symbol"], Query["rateType"].Equals("index", StringComparison.OrdinalIgnoreCase));
            Code = series == null ? Mtas.NoData : 0;
            if (series == null)
                return null;
            long from = long.Parse(DateTime.Today.AddDays(1 - Math.Max(1, Query.Long("noOfDays"))).ToString("yyyyMMdd"));
            long after = Query.Long("lastDate") * 1000000 + Query.Long("lastExchTime");
            List<Bar> rows = series.Minutes.Where(m => m.Date >= from && m.Date * 1000000 + m.Time > after).ToList();
            int count = (int)Query.Long("noOfRec");
            if (count > 0 && rows.Count > count)
                rows = rows.Skip(rows.Count - count).ToList();
            Wire body = new Wire().Text("Y", 1).Int(rows.Count);
            foreach (Bar row in rows)
                body.Int((int)row.Date).Int((int)row.Time).Price(row.Open).Price(row.High).Price(row.Low).Price(row.Close);
            return body.ToArray();
        }

        // ------------------------------------------------------------------ market movers

        internal static double Change(Instrument Item)
        {
            return Item.PreviousClose == 0 ? 0 : Math.Round((Item.Last - Item.PreviousClose) * 100 / Item.PreviousClose, 2);
        }

        /// <summary>
        /// The instrument's traded value today (0 before its first trade of the day).
        /// </summary>
        internal static double DayValue(History History, Instrument Item)
        {
            Bar day = History.Of(Item).Days.LastOrDefault();
            return day != null && day.Date == Series.Today ? day.Value : 0;
        }

        /// <summary>
        /// The market's volume of the day against its average daily volume of the 20 days before, in percent
        /// more (less when negative).
        /// </summary>
        double VolumeChange(Instrument Item)
        {
            List<Bar> before = m_History.Of(Item).Days.Where(d => d.Date < Series.Today).Reverse().Take(20).ToList();
            double average = before.Count == 0 ? 0 : before.Average(d => d.Volume);
            return average == 0 ? 0 : Math.Round((Item.Volume - average) * 100 / average, 2);
        }

        /// <summary>
        /// The market movers are the normal board's: an odd lot, bulk, foreign or auction line is not a mover.
        /// </summary>
        IEnumerable<IGrouping<string, Instrument>> ByExchange(Query Query)
        {
            return Instruments(Query).Where(i => i.Board == "NR").GroupBy(Name);
        }

        int Count(Query Query)
        {
            int count = (int)Query.Long("noOfRec");
            return count > 0 ? count : 10;
        }

        /// <summary>
        /// TOPN: per exchange the noOfRec (10) instruments that gained most (actionType Gainers), lost most
        /// (Losers), traded the most quantity (Volume) or value (Value) today.
        /// </summary>
        public string TopN(Query Query)
        {
            string action = Query["actionType"].ToUpperInvariant();
            return Json.Serialize(new
            {
                topNMovers = ByExchange(Query).Select(g => new
                {
                    exchange = g.Key,
                    topNMoversRecList = (action == "LOSERS" ? g.Where(i => Change(i) < 0).OrderBy(Change) : action == "VOLUME" ? g.OrderByDescending(i => i.Volume)
                        : action == "VALUE" ? g.OrderByDescending(i => DayValue(m_History, i)) : g.Where(i => Change(i) > 0).OrderByDescending(Change)).Take(Count(Query)).Select(i => new
                        {
                            symbol = i.Symbol, lastTradePrice = i.Last, changePct = Change(i), prevClosPric = i.PreviousClose, totalTradeQty = (int)i.Volume,
                            totalTradeValue = DayValue(m_History, i), lastTradeTime = (int)(i.LastTradeTime * 1000)
                        }).ToList()
                }).ToList()
            });
        }

        /// <summary>
        /// MKTSUMM: per exchange the instruments up, down and unchanged since the previous close.
        /// </summary>
        public string MarketSummary(Query Query)
        {
            return Json.Serialize(new
            {
                MarketSummaryRsp = ByExchange(Query).Select(g => new
                {
                    exchange = g.Key, noOfGainers = g.Count(i => Change(i) > 0), noOfLossers = g.Count(i => Change(i) < 0), unChanged = g.Count(i => Change(i) == 0)
                }).ToList()
            });
        }

        /// <summary>
        /// SHOCK: per exchange the noOfRec instruments whose price moved most since the previous close (actionType
        /// Price) or whose volume of the day is most above their average (Volume), with that change in percent.
        /// </summary>
        public string Shockers(Query Query)
        {
            bool volume = Query["actionType"].Equals("Volume", StringComparison.OrdinalIgnoreCase);
            return Json.Serialize(new
            {
                responseCode = 0,
                responseObject = new
                {
                    ShockersRsp = ByExchange(Query).Select(g => new
                    {
                        exchange = g.Key,
                        shockersRecList = (volume ? g.OrderByDescending(VolumeChange) : g.OrderByDescending(i => Math.Abs(Change(i)))).Take(Count(Query))
                            .Select(i => new { symbol = i.Symbol, volPct = volume ? VolumeChange(i) : Change(i) }).ToList()
                    }).ToList()
                }
            });
        }

        /// <summary>
        /// BUYSELL: per exchange the noOfRec instruments most bought (actionType onlyBuyers: more of the day's
        /// quantity traded on the buy side) or most sold (onlySellers).
        /// </summary>
        public string BuyersSellers(Query Query)
        {
            bool buyers = !Query["actionType"].Equals("onlySellers", StringComparison.OrdinalIgnoreCase);
            Func<Instrument, double> share = i => i.BuyQty + i.SellQty == 0 ? 0.5 : (double)(buyers ? i.BuyQty : i.SellQty) / (i.BuyQty + i.SellQty);
            return Json.Serialize(new
            {
                responseCode = 0,
                responseObject = new
                {
                    buyersSellersRsp = ByExchange(Query).SelectMany(g => g.Where(i => share(i) > 0.5).OrderByDescending(share).Take(Count(Query))
                        .Select(i => new { symbol = i.Symbol, uniqueSymbol = i.UniqueSymbol, companyName = i.Name, exchange = g.Key })).ToList()
                }
            });
        }

        // ------------------------------------------------------------------ quote

        /// <summary>
        /// QUOTE: the instrument's prices of the day, its one bid and offer level, its band and 52-week range.
        /// </summary>
        public string Quote(Query Query)
        {
            Series series = Find(Query);
            if (series == null || series.IsIndex)
                return NoData(Query);
            Instrument i = series.Item;
            Bar day = series.Days.Last();
            List<Bar> year = series.Days.Where(d => d.Date > long.Parse(DateTime.Today.AddYears(-1).ToString("yyyyMMdd"))).ToList();
            return Json.Serialize(new
            {
                quoteResp = new[]
                {
                    new
                    {
                        symbol = i.Symbol, exchange = Name(i), open = i.Open, high = i.DayHigh, low = i.DayLow, close = i.Last, ycp = i.PreviousClose,
                        ltp = i.Last, ltq = (int)i.LastQty, ltt = (int)i.LastTradeTime, avgprice = i.Volume == 0 ? 0 : Math.Round(day.Value / i.Volume, 2),
                        totalbuyqty = (int)i.BuyQty, totalsellqty = (int)i.SellQty, totalqty = (int)i.Volume, todaystotaltrades = day.Trades, todaystotaltadedValue = day.Value,
                        upperCircuitLimit = i.Round(i.High), lowerCircuitLimit = i.Round(i.Low), week52High = year.Max(d => d.High), week52Low = year.Min(d => d.Low),
                        bidprice1 = i.Bid, bidqty1 = (int)i.BidQty, bidorder1 = (int)(1 + i.BidQty % 7), offerprice1 = i.Ask, offerqty1 = (int)i.AskQty, offerorder1 = (int)(1 + i.AskQty % 5),
                        bidprice2 = 0.0, bidqty2 = 0, bidorder2 = 0, bidprice3 = 0.0, bidqty3 = 0, bidorder3 = 0, bidprice4 = 0.0, bidqty4 = 0, bidorder4 = 0,
                        bidprice5 = 0.0, bidqty5 = 0, bidorder5 = 0.0, offerprice2 = 0.0, offerqty2 = 0, offerorder2 = 0, offerprice3 = 0.0, offerqty3 = 0, offerorder3 = 0,
                        offerprice4 = 0.0, offerqty4 = 0, offerorder4 = 0, offerprice5 = 0.0, offerqty5 = 0, offerorder5 = 0,
                        openintrest = 0.0, highOpenintrest = 0.0, lowOpenintrest = 0.0, everopenhighinterest = 0.0, everopenlowinterest = 0.0
                    }
                }
            });
        }

        /// <summary>
        /// QUOTEHIS: the instrument's high, low, volume and value over the last week, month and year, its 52-week
        /// and all-time high and low (the days of the history).
        /// </summary>
        public string QuoteHistory(Query Query)
        {
            Series series = Find(Query);
            if (series == null || series.IsIndex)
                return NoData(Query);
            Func<int, List<Bar>> since = days => series.Days.Where(d => d.Date > long.Parse(DateTime.Today.AddDays(-days).ToString("yyyyMMdd"))).ToList();
            List<Bar> week = since(7), month = since(30), year = since(365);
            return Json.Serialize(new
            {
                quoteHistoricalResp = new[]
                {
                    new
                    {
                        symbol = series.Item.Symbol, uniqueSymbol = series.Item.UniqueSymbol, exchange = Name(series.Item), product = Query["product"],
                        weekHighPrice = week.Max(d => d.High), weekLowPrice = week.Min(d => d.Low), weekTotVolume = (double)week.Sum(d => d.Volume), weekTotValue = week.Sum(d => d.Value),
                        monthHighPrice = month.Max(d => d.High), monthLowPrice = month.Min(d => d.Low), monthTotVolume = (double)month.Sum(d => d.Volume), monthTotValue = month.Sum(d => d.Value),
                        yearHighPrice = year.Max(d => d.High), yearLowPrice = year.Min(d => d.Low), yearTotVolume = (double)year.Sum(d => d.Volume), yearTotValue = year.Sum(d => d.Value),
                        week52HighPrice = year.Max(d => d.High), week52LowPrice = year.Min(d => d.Low),
                        tillDateHighPrice = series.Days.Max(d => d.High), tillDateLowPrice = series.Days.Min(d => d.Low)
                    }
                }
            });
        }

        /// <summary>
        /// CAVIEW: the instrument's corporate actions; the stand-in keeps none, so a known symbol has an empty list.
        /// </summary>
        public string CorporateActions(Query Query)
        {
            if (Find("ALL", "ALL", Query["symbol"], false) == null)
                return NoData(Query);
            return Json.Serialize(new { CorporateAction = new object[0] });
        }

        // ------------------------------------------------------------------ indices

        /// <summary>
        /// INDEX: the indices of the exchange asked for, with their previous close, value and change.
        /// </summary>
        public string IndexValues(Query Query)
        {
            List<Series> indices = m_History.Indices.Where(s => Of(s.Exchange, s.Product, Query["exchange"], "ALL")).ToList();
            if (indices.Count == 0)
                return NoData(Query);
            return Json.Serialize(new
            {
                responseCode = 0,
                responseObject = new
                {
                    indexResponse = new
                    {
                        exchange = IsAll(Query["exchange"]) ? Name(indices[0].Exchange, indices[0].Product) : Query["exchange"],
                        indexValuesList = indices.Select(s => new { index = s.Name, prevIndexVal = s.PreviousClose, currIndexVal = s.Last, netChangeVal = Math.Round(s.Last - s.PreviousClose, 2) }).ToList()
                    }
                }
            });
        }
    }
}
