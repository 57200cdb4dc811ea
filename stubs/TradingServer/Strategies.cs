// The option strategies of the stand-in MTAS listener: the strategy finder and the payoff viewer (026), from the
// strategy definitions of CFG/Strategies/Strategies_Details.xml beside the server and the option instruments of
// its master file masters/INSFO.dat, priced from their underlying's last price.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;
using System.Xml.Linq;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;

namespace FenbeNor.TradingServer
{
    /// <summary>
    /// An option of the master file: its underlying, strike, expiry and type (CE call, PE put). It is worth its
    /// Black-Scholes price with the terminal's default inputs (interest 10 %, no dividend, volatility 25 %).
    /// </summary>
    sealed class OptionContract
    {
        const float Interest = 10, Volatility = 25;
        static readonly OptionFormula Formula = new OptionFormula();
        public readonly Instrument Underlying;
        public readonly double Strike;
        public readonly DateTime Expiry;
        public readonly bool IsCall;

        public OptionContract(Instrument Underlying, double Strike, string Expiry, string Type)
        {
            this.Underlying = Underlying;
            this.Strike = Strike;
            this.Expiry = DateTime.ParseExact(Expiry.Trim(), "yyyy-MM-dd", CultureInfo.InvariantCulture);
            IsCall = Type.Trim().StartsWith("C", StringComparison.OrdinalIgnoreCase);
        }

        public string Type
        {
            get { return IsCall ? "CE" : "PE"; }
        }

        /// <summary>
        /// The price at Now; the option lives to the end of its expiry day.
        /// </summary>
        public double Value(DateTime Now)
        {
            double years = (Expiry.AddDays(1) - Now).TotalDays / 365;
            return Formula.OptionPriceCalculation(IsCall ? OptionCalcType.CallOption : OptionCalcType.PutOption, (float)Underlying.Last, (float)Strike,
                (float)Math.Max(years, 0), Interest, 0, Volatility);
        }

        public static double Intrinsic(bool IsCall, double Strike, double Price)
        {
            return Math.Max(IsCall ? Price - Strike : Strike - Price, 0);
        }
    }

    sealed class Strategies
    {
        sealed class Definition
        {
            public long Id;
            public string Trend, Name, Profit, Risk;
            public List<LegDefinition> Legs = new List<LegDefinition>();
        }

        sealed class LegDefinition
        {
            public bool Sell, Call;
            public string Strike, Months;
            public long Lots;
        }

        /// <summary>
        /// A leg taken: the option (null for a leg the terminal sent that names no known option), its side, type,
        /// strike, lots of the lot size and premium.
        /// </summary>
        sealed class Leg
        {
            public Instrument Option;
            public bool Sell, Call;
            public double Strike, Premium;
            public long Lots, LotSize;
            public string Moneyness;

            public double Value
            {
                get { return Premium * Lots * LotSize; }
            }

            /// <summary>
            /// The value as the legs of a reply carry it: what a sold leg takes in, less what a bought one pays, as
            /// the payoff viewer reckons a leg it edits.
            /// </summary>
            public double Signed
            {
                get { return Sell ? Value : -Value; }
            }
        }

        /// <summary>
        /// A definition's legs on one underlying and expiry, with what they pay at expiry.
        /// </summary>
        sealed class Position
        {
            public Definition Definition;
            public string ExpiryType;
            public List<Leg> Legs = new List<Leg>();
            public double Net, MaxProfit, MaxRisk, MaxProfitAt, MaxRiskAt;
        }

        static readonly string[] ExpiryTypes = { "CM", "NM", "FM" };
        readonly Market m_Market;
        readonly List<Definition> m_Definitions = new List<Definition>();

        /// <summary>
        /// Reads the definitions: a StrategiesDetails item a strategy, with its StrategyID, MarketType (BU, BE, NE),
        /// StrategyName, ProfitPotential and RiskPotential (UL, SB, LM) and its StrategyLegDetails: Verb (B or
        /// S), OptionType (CE or PE), StrikePriceType (ATM, OTM or ITM), AllowedMonths (ALL, CM, NM, FM) and
        /// MinLots.
        /// </summary>
        public Strategies(Market Market, string File)
        {
            m_Market = Market;
            if (!System.IO.File.Exists(File))
                return;
            foreach (XElement details in XDocument.Load(File).Descendants("StrategiesDetails"))
            {
                Definition definition = new Definition
                {
                    Id = long.Parse(Text(details, "StrategyID")), Trend = Text(details, "MarketType"), Name = Text(details, "StrategyName"),
                    Profit = Text(details, "ProfitPotential"), Risk = Text(details, "RiskPotential")
                };
                foreach (XElement leg in details.Descendants("StrategyLegDetails"))
                {
                    long lots;
                    definition.Legs.Add(new LegDefinition
                    {
                        Sell = Text(leg, "Verb").StartsWith("S", StringComparison.OrdinalIgnoreCase),
                        Call = Text(leg, "OptionType").StartsWith("C", StringComparison.OrdinalIgnoreCase),
                        Strike = Text(leg, "StrikePriceType").ToUpperInvariant(), Months = Text(leg, "AllowedMonths").ToUpperInvariant(),
                        Lots = long.TryParse(Text(leg, "MinLots"), out lots) && lots > 0 ? lots : 1
                    });
                }
                m_Definitions.Add(definition);
            }
        }

        static string Text(XElement Parent, string Name)
        {
            XElement element = Parent.Element(Name);
            return element == null ? "" : element.Value.Trim();
        }

        public int Count
        {
            get { return m_Definitions.Count; }
        }

        /// <summary>
        /// The underlying that the terminal names by its symbol or exchange symbol (not an option).
        /// </summary>
        Instrument Underlying(Query Query)
        {
            string symbol = Query["symbol"];
            return m_Market.Instruments.FirstOrDefault(i => i.Option == null && (string.Equals(i.Symbol, symbol, StringComparison.OrdinalIgnoreCase)
                || string.Equals(i.ExchangeSymbol, symbol, StringComparison.OrdinalIgnoreCase) || string.Equals(i.UniqueSymbol, symbol, StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>
        /// The expiries of the underlying's options not yet past, nearest first: CM, NM and FM.
        /// </summary>
        List<DateTime> Expiries(Instrument Underlying)
        {
            return m_Market.Instruments.Where(i => i.Option != null && i.Option.Underlying == Underlying && i.Option.Expiry >= DateTime.Today)
                .Select(i => i.Option.Expiry).Distinct().OrderBy(d => d).Take(ExpiryTypes.Length).ToList();
        }

        static int ExpiryIndex(string Type, int Default)
        {
            int index = Array.IndexOf(ExpiryTypes, (Type ?? "").Trim().ToUpperInvariant());
            return index < 0 ? Default : index;
        }

        /// <summary>
        /// The definition's legs on the options of the underlying that expire on Expiry: ATM is the strike nearest
        /// the underlying's last price, OTM the Range-th strike beyond it (above for a call, below for a put), ITM
        /// the Range-th on the other side. Null when an option is missing or a leg doesn't allow the month.
        /// </summary>
        Position Build(Definition Definition, Instrument Underlying, DateTime Expiry, int ExpiryIndex, int Range)
        {
            Position position = new Position { Definition = Definition, ExpiryType = ExpiryTypes[ExpiryIndex] };
            foreach (LegDefinition leg in Definition.Legs)
            {
                if (leg.Months != "" && leg.Months != "ALL" && leg.Months != position.ExpiryType)
                    return null;
                List<Instrument> options = m_Market.Instruments.Where(i => i.Option != null && i.Option.Underlying == Underlying
                    && i.Option.Expiry == Expiry && i.Option.IsCall == leg.Call).OrderBy(i => i.Option.Strike).ToList();
                if (options.Count == 0)
                    return null;
                Instrument atm = options.OrderBy(i => Math.Abs(i.Option.Strike - Underlying.Last)).First();
                int at = options.IndexOf(atm), step = leg.Call ? Range : -Range;
                int pick = leg.Strike == "OTM" ? at + step : leg.Strike == "ITM" ? at - step : at;
                if (pick < 0 || pick >= options.Count)
                    return null;
                Instrument option = options[pick];
                position.Legs.Add(new Leg
                {
                    Option = option, Sell = leg.Sell, Call = leg.Call, Strike = option.Option.Strike, Premium = option.Last,
                    Lots = leg.Lots, LotSize = option.Lot, Moneyness = leg.Strike == "" ? "ATM" : leg.Strike
                });
            }
            Evaluate(position, Underlying.Last);
            return position;
        }

        /// <summary>
        /// The premium that the legs pay (sold) less what they cost (bought), and the most and least they are
        /// worth at expiry, looked for at every strike and from 0 to twice the highest of the last price and the
        /// strikes; each at the lowest price that reaches it.
        /// </summary>
        static void Evaluate(Position Position, double Last)
        {
            Position.Net = Position.Legs.Sum(l => (l.Sell ? 1 : -1) * l.Value);
            double top = 2 * Math.Max(Last, Position.Legs.Count == 0 ? 0 : Position.Legs.Max(l => l.Strike));
            IEnumerable<double> prices = Enumerable.Range(0, 401).Select(i => Math.Round(top * i / 400, 2)).Concat(Position.Legs.Select(l => l.Strike)).OrderBy(p => p);
            Position.MaxProfit = double.MinValue;
            Position.MaxRisk = double.MaxValue;
            foreach (double price in prices)
            {
                double worth = Math.Round(Worth(Position, price), 2);
                if (worth > Position.MaxProfit)
                {
                    Position.MaxProfit = worth;
                    Position.MaxProfitAt = price;
                }
                if (worth < Position.MaxRisk)
                {
                    Position.MaxRisk = worth;
                    Position.MaxRiskAt = price;
                }
            }
        }

        /// <summary>
        /// The profit or loss of the legs at expiry with the underlying at Price.
        /// </summary>
        static double Worth(Position Position, double Price)
        {
            return Position.Net + Position.Legs.Sum(l => (l.Sell ? -1 : 1) * l.Lots * l.LotSize * OptionContract.Intrinsic(l.Call, l.Strike, Price));
        }

        // ------------------------------------------------------------------ strategy finder

        /// <summary>
        /// STRFINDQ: the definitions of the asked trend (AL all), strategy (ALL), profit and risk potentials (AL)
        /// after lastStrategyID, on each expiry from expiryStartDate to expiryEndDate (CM, NM, FM; blank: all),
        /// strikes strikePriceRange apart (1 or 2), that cost no more than investmentAmout and make at least
        /// targetProfitPer % of their cost (0: any). All in one block, after the underlying's last price in whole
        /// units (the finder reads it unscaled); none is code 1001.
        /// </summary>
        public byte[] Finder(Query Query, out int Code)
        {
            Code = Mtas.NoData;
            Instrument underlying = Underlying(Query);
            if (underlying == null)
                return null;
            List<DateTime> expiries = Expiries(underlying);
            int first = ExpiryIndex(Query["expiryStartDate"], 0), last = Math.Min(ExpiryIndex(Query["expiryEndDate"], ExpiryTypes.Length - 1), expiries.Count - 1);
            long after = Query.Long("lastStrategyID");
            int range = (int)Math.Max(1, Query.Long("strikePriceRange"));
            double amount = Query.Double("investmentAmout"), target = Query.Double("targetProfitPer");
            List<Position> found = new List<Position>();
            foreach (Definition definition in m_Definitions.Where(d => d.Id > after && Any(Query["marketTrend"], d.Trend) && Any(Query["strategyID"], d.Id.ToString())
                && Any(Query["profitPotential"], d.Profit) && Any(Query["riskPotential"], d.Risk)).OrderBy(d => d.Id))
            {
                for (int index = first; index <= last; index++)
                {
                    Position position = Build(definition, underlying, expiries[index], index, range);
                    if (position == null || (amount > 0 && -position.Net > amount)
                        || (target > 0 && position.MaxProfit * 100 < target * Math.Max(Math.Abs(position.Net), 1)))
                        continue;
                    found.Add(position);
                }
            }
            if (found.Count == 0)
                return null;
            Code = 0;
            Wire body = new Wire().Text("Y", 1).Int((int)Math.Round(underlying.Last)).Int((int)found.Max(p => p.Definition.Id)).Int(found.Count);
            foreach (Position position in found)
            {
                Header(body, position).Text(position.ExpiryType, 2).Int(position.Legs.Count);
                foreach (Leg leg in position.Legs)
                    LegContract(body, leg).Int((int)leg.Lots).Int((int)leg.LotSize).Price(leg.Strike).Price(leg.Premium).Money(leg.Signed);
            }
            return body.ToArray();
        }

        /// <summary>
        /// AL, ALL and blank ask for any value.
        /// </summary>
        static bool Any(string Asked, string Value)
        {
            Asked = (Asked ?? "").Trim();
            return Asked == "" || Asked.Equals("AL", StringComparison.OrdinalIgnoreCase) || Asked.Equals("ALL", StringComparison.OrdinalIgnoreCase)
                || Asked.Equals(Value, StringComparison.OrdinalIgnoreCase);
        }

        static Wire Header(Wire Body, Position Position)
        {
            return Body.Text(Position.Definition.Trend, 2).Int((int)Position.Definition.Id).Money(Position.Net).Money(Position.MaxProfit).Money(Position.MaxRisk)
                .Price(Position.MaxProfitAt).Price(Position.MaxRiskAt);
        }

        /// <summary>
        /// The leg's exchange, product, option symbol (the terminal keys it EXCH-13-symbol), expiry yyyy-MM-dd,
        /// side (B or S) and type (CE or PE).
        /// </summary>
        static Wire LegContract(Wire Body, Leg Leg)
        {
            return Body.Text(Leg.Option.Exchange, 4).Text(Leg.Option.Product, 3).Text(Leg.Option.Symbol, 12).Text(Leg.Option.Option.Expiry.ToString("yyyy-MM-dd"), 10)
                .Text(Leg.Sell ? "S" : "B", 1).Text(Leg.Call ? "CE" : "PE", 2);
        }

        // ------------------------------------------------------------------ payoff viewer

        /// <summary>
        /// PAYOFF: the strategy strategyID on the underlying and expiry (expiryDate CM, NM, FM; blank: the
        /// nearest), its legs and its profit or loss at expiry (PayoffChain).
        /// </summary>
        public byte[] Payoff(Query Query, out int Code)
        {
            Code = Mtas.NoData;
            Instrument underlying = Underlying(Query);
            Definition definition = m_Definitions.FirstOrDefault(d => d.Id.ToString() == Query["strategyID"]);
            if (underlying == null || definition == null)
                return null;
            List<DateTime> expiries = Expiries(underlying);
            int index = ExpiryIndex(Query["expiryDate"], 0);
            Position position = index < expiries.Count ? Build(definition, underlying, expiries[index], index, 1) : null;
            if (position == null)
                return null;
            Code = 0;
            Wire body = Header(new Wire().Text("Y", 1).Price(underlying.Last), position).Int(position.Legs.Count);
            foreach (Leg leg in position.Legs)
                LegContract(body, leg).Text(leg.Moneyness, 3).Int((int)leg.Lots).Int((int)leg.LotSize).Price(leg.Strike).Price(leg.Premium).Money(leg.Signed);
            return PayoffChain(body, position, underlying).ToArray();
        }

        /// <summary>
        /// PAYOFFCQ: the profit or loss at expiry of the legs as the terminal has changed them (legValues, the
        /// JSON {"list":[...]} of its order legs: side, type, strike, premium, lots and lot size).
        /// </summary>
        public byte[] PayoffChange(Query Query, out int Code)
        {
            Code = Mtas.NoData;
            Instrument underlying = Underlying(Query);
            Dictionary<string, object> values = null;
            try
            {
                values = new JavaScriptSerializer().DeserializeObject(Query.Raw("legValues") ?? "") as Dictionary<string, object>;
            }
            catch (ArgumentException)
            {
            }
            if (underlying == null || values == null || !(values.ContainsKey("list") && values["list"] is object[]))
                return null;
            Position position = new Position();
            foreach (Dictionary<string, object> leg in ((object[])values["list"]).OfType<Dictionary<string, object>>())
            {
                string type = Field(leg, "OptionType");
                position.Legs.Add(new Leg
                {
                    Option = m_Market.Find(Field(leg, "uniqueSymbol")), Sell = Field(leg, "Verb").StartsWith("S", StringComparison.OrdinalIgnoreCase),
                    Call = type.StartsWith("C", StringComparison.OrdinalIgnoreCase), Strike = Number(Field(leg, "strikePrice")),
                    Premium = Number(Field(leg, "premium")), Lots = (long)Number(Field(leg, "quantity")), LotSize = (long)Number(Field(leg, "Lot"))
                });
            }
            if (position.Legs.Count == 0)
                return null;
            Code = 0;
            Evaluate(position, underlying.Last);
            return PayoffChain(new Wire().Text("Y", 1).Price(underlying.Last), position, underlying).ToArray();
        }

        /// <summary>
        /// A leg's field by its name, or by the name of the field behind it (m_name) as a serialized object of
        /// the terminal carries it; "" when absent.
        /// </summary>
        static string Field(Dictionary<string, object> Leg, string Name)
        {
            foreach (KeyValuePair<string, object> pair in Leg)
                if (pair.Value != null && (pair.Key.Equals(Name, StringComparison.OrdinalIgnoreCase) || pair.Key.Equals("m_" + Name, StringComparison.OrdinalIgnoreCase)))
                    return Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
            return "";
        }

        static double Number(string Text)
        {
            double value;
            return double.TryParse(Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        /// <summary>
        /// The count, then the profit or loss at expiry at 41 prices from half to one and a half times the last
        /// price.
        /// </summary>
        static Wire PayoffChain(Wire Body, Position Position, Instrument Underlying)
        {
            Body.Int(41);
            for (int i = 0; i <= 40; i++)
            {
                double price = Underlying.Round(Underlying.Last * (0.5 + i / 40.0));
                Body.Price(price).Money(Worth(Position, price));
            }
            return Body;
        }
    }
}
