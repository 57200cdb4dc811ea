// The instruments of the stand-in trading server's master files and their prices, which move by a seeded
// random walk within each instrument's price band.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using FenbeNor.ObjectFactory.MarketDetails;

namespace FenbeNor.TradingServer
{
    sealed class Instrument
    {
        public string Exchange;
        public string Product;
        /// <summary>
        /// The symbol of the master file, and the key EXCH-PRODUCT-SYMBOL that the terminal keys it by.
        /// </summary>
        public string Symbol;
        public string UniqueSymbol;
        public string Name;
        /// <summary>
        /// An equity's exchange symbol and index group; an option's contract (null for the others).
        /// </summary>
        public string ExchangeSymbol, IndexGroup;
        /// <summary>
        /// An equity's board (FenbeNorEnums.xml's board codes: NR normal, OD odd lot, BK bulk, FR foreign, AU auction).
        /// </summary>
        public string Board = "NR";
        /// <summary>
        /// A debt instrument's coupon (per cent a year), its payments a year, its face value and maturity.
        /// </summary>
        public double Coupon, Face;
        public int Payments;
        public DateTime Maturity;
        public OptionContract Option;
        /// <summary>
        /// A spread's two legs (options of the master): it is priced at the second leg's price less the first's.
        /// </summary>
        public Instrument[] Legs;
        public long Lot;
        public double Tick;
        public double Low, High;
        public double PreviousClose, Open, DayHigh, DayLow, Last;
        public long LastQty, Volume, BuyQty, SellQty, BidQty, AskQty;
        /// <summary>
        /// The day's trades: each step's quantity trades in lots of up to five lots a trade.
        /// </summary>
        public long Trades;
        public long LastTradeTime;

        public double Bid
        {
            get { return Math.Max(Low, Round(Last - Tick)); }
        }

        public double Ask
        {
            get { return Math.Min(High, Round(Last + Tick)); }
        }

        public double Round(double Price)
        {
            return Math.Round(Math.Round(Price / Tick) * Tick, 4);
        }
    }

    sealed class Market
    {
        public readonly List<Instrument> Instruments = new List<Instrument>();
        /// <summary>
        /// The sector master's indices (type I): their ID (an equity's index group) and name.
        /// </summary>
        public readonly Dictionary<string, string> IndexNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Instrument> m_Keys = new Dictionary<string, Instrument>(StringComparer.OrdinalIgnoreCase);
        readonly Random m_Random;

        /// <summary>
        /// Equity master: exchange|company|symbol|...|lot (13)|tick (14)|board (15)|PE|price band high (17)|low (18);
        /// the walk starts in the middle of the band. Debt master: exchange|company|type|symbol|...|lot (9)|
        /// tick (10)|...|zero coupon Y/N (13)|payments a year (14)|coupon % (15)|issued (16)|maturity yyyyMMdd (17)|
        /// face value (18)|...|present value (22); the walk starts at the present value, within 10%.
        /// Option master: exchange|company|symbol|contract|underlying exchange|underlying's exchange symbol (5)|
        /// lot (6)|...|type (9)|strike (10)|expiry yyyy-MM-dd (11)|...|tick (21); its price follows the underlying.
        /// A spread of it names its two legs' symbols (19, 20), listed before it.
        /// </summary>
        public Market(string MasterFolder, int Seed)
        {
            m_Random = new Random(Seed);
            Load(Path.Combine(MasterFolder, "INSEQ.dat"), "5");
            Load(Path.Combine(MasterFolder, "INSDEBT.dat"), "9");
            Load(Path.Combine(MasterFolder, "INSFO.dat"), "13");
            string sectors = Path.Combine(MasterFolder, "SECT.dat");
            if (System.IO.File.Exists(sectors))
                foreach (string[] f in System.IO.File.ReadAllLines(sectors).Select(l => l.Split('|')).Where(f => f.Length > 3 && f[3] == "I"))
                    IndexNames[f[0]] = f[1];
        }

        void Load(string File, string Product)
        {
            if (!System.IO.File.Exists(File))
                return;
            foreach (string line in System.IO.File.ReadAllLines(File))
            {
                string[] f = line.Split('|');
                if (f.Length < 4)
                    continue;
                Instrument item = new Instrument { Exchange = f[0], Product = Product, Name = f[1] };
                double middle;
                if (Product == "9")
                {
                    item.Symbol = f[3];
                    item.Lot = (long)Number(f, 9, 1);
                    item.Tick = Number(f, 10, 0.01);
                    item.Coupon = f.Length > 13 && f[13] == "Y" ? 0 : Number(f, 15, 0);
                    item.Payments = item.Coupon > 0 ? (int)Number(f, 14, 1) : 0;
                    item.Face = Number(f, 18, 100);
                    DateTime.TryParseExact(f.Length > 17 ? f[17] : "", "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out item.Maturity);
                    middle = Number(f, 22, Number(f, 18, 100));
                    item.Low = middle * 0.9;
                    item.High = middle * 1.1;
                }
                else if (Product == "13" && f.Length > 20 && f[19].Length > 0)
                {
                    item.Symbol = f[2];
                    item.Lot = (long)Number(f, 6, 1);
                    item.Tick = Number(f, 21, 0.05);
                    item.Legs = new[] { Find(f[0], Product, f[19]), Find(f[0], Product, f[20]) };
                    if (item.Legs.Contains(null))
                        continue;
                    item.Low = item.Tick;
                    item.High = item.Legs[1].High;
                    middle = Math.Max(item.Low, item.Legs[1].Last - item.Legs[0].Last);
                }
                else if (Product == "13")
                {
                    item.Symbol = f[2];
                    item.Lot = (long)Number(f, 6, 1);
                    item.Tick = Number(f, 21, 0.05);
                    Instrument underlying = f.Length > 11 ? Instruments.Find(i => i.ExchangeSymbol == f[5] || i.Symbol == f[5]) : null;
                    if (underlying == null)
                        continue;
                    item.Option = new OptionContract(underlying, Number(f, 10, 0), f[11], f[9]);
                    item.Low = item.Tick;
                    item.High = Math.Max(item.Option.Strike, underlying.High);
                    middle = Math.Max(item.Low, item.Option.Value(DateTime.Now));
                }
                else
                {
                    item.Symbol = f[2];
                    item.ExchangeSymbol = f[3];
                    item.IndexGroup = f.Length > 7 ? f[7] : null;
                    if (f.Length > 15 && f[15].Length > 0)
                        item.Board = f[15];
                    item.Lot = (long)Number(f, 13, 1);
                    item.Tick = Number(f, 14, 0.05);
                    item.High = Number(f, 17, 0);
                    item.Low = Number(f, 18, 0);
                    middle = (item.High + item.Low) / 2;
                    if (middle <= 0)
                    {
                        middle = 100;
                        item.Low = 80;
                        item.High = 120;
                    }
                }
                item.UniqueSymbol = item.Exchange + "-" + Product + "-" + item.Symbol;
                item.PreviousClose = item.Open = item.DayHigh = item.DayLow = item.Last = item.Round(middle);
                Instruments.Add(item);
                m_Keys[item.UniqueSymbol] = item;
            }
        }

        static double Number(string[] Fields, int Index, double Default)
        {
            double value;
            return Fields.Length > Index && double.TryParse(Fields[Index], NumberStyles.Float, CultureInfo.InvariantCulture, out value) && value > 0 ? value : Default;
        }

        /// <summary>
        /// By the terminal's key (EXCH-PRODUCT-SYMBOL), or by the symbol alone.
        /// </summary>
        public Instrument Find(string Key)
        {
            Instrument item;
            if (string.IsNullOrEmpty(Key))
                return null;
            if (m_Keys.TryGetValue(Key.Trim(), out item))
                return item;
            return Instruments.Find(i => string.Equals(i.Symbol, Key.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The instrument of an exchange, product and symbol (its key), or else of the symbol alone.
        /// </summary>
        public Instrument Find(string Exchange, string Product, string Symbol)
        {
            return Find(Exchange + "-" + Product + "-" + Symbol) ?? Find(Symbol);
        }

        /// <summary>
        /// One step of the walk: each instrument moves up to two ticks (an option to its price from its
        /// underlying's, a spread to its legs' difference) and trades some lots.
        /// </summary>
        public void Step(long Time)
        {
            foreach (Instrument item in Instruments)
            {
                double next = item.Option != null ? item.Round(item.Option.Value(DateTime.Now)) : item.Legs != null ? item.Round(item.Legs[1].Last - item.Legs[0].Last)
                    : item.Round(item.Last + m_Random.Next(-2, 3) * item.Tick);
                item.Last = Math.Max(item.Round(item.Low), Math.Min(item.Round(item.High), next));
                item.LastQty = m_Random.Next(1, 20) * item.Lot;
                item.Volume += item.LastQty;
                item.Trades += (item.LastQty / item.Lot + 4) / 5;
                if (m_Random.Next(2) == 0)
                    item.BuyQty += item.LastQty;
                else
                    item.SellQty += item.LastQty;
                item.BidQty = m_Random.Next(1, 50) * item.Lot;
                item.AskQty = m_Random.Next(1, 50) * item.Lot;
                item.DayHigh = Math.Max(item.DayHigh, item.Last);
                item.DayLow = Math.Min(item.DayLow, item.Last);
                item.LastTradeTime = Time;
            }
        }

        /// <summary>
        /// The instrument's prices as the price reply carries them: the MarketInfo of its header fields and its
        /// market-data entries, each a pair of its MDEntryType and the fragment: its last trade alone (Trade), as a feed
        /// sends each trade, or the rest of its prices with the day's traded Value.
        /// </summary>
        public MarketInfo Quote(Instrument Item, long Date, long Time, Reply Reply, bool Trade, double Value = 0)
        {
            MarketInfo info = new MarketInfo();
            info.UniqueSymbolAPI = Item.Symbol;
            info.CurrentDate = Date;
            info.CurrentTime = Time;
            info.LastModifiedTime = Item.LastTradeTime;
            info.ExDestination = Item.Exchange;
            info.Product = Item.Product;

            BidInfo bids = new BidInfo();
            Reply.List(bids, "NoofBidPositions", new[] { new BidPriceInfo { MDEntryBidPx = Item.Bid, MDEntryBidSize = Item.BidQty, NumberOfBidOrders = 1 + Item.BidQty % 7 } });
            OfferInfo offers = new OfferInfo();
            Reply.List(offers, "NoofOfferPositions", new[] { new OfferPriceInfo { MDEntryOfferPx = Item.Ask, MDEntryOfferSize = Item.AskQty, NumberOfOfferOrders = 1 + Item.AskQty % 5 } });
            TradeInfo trade = new TradeInfo();
            trade.MarketTradeQty = Item.LastQty;
            trade.MarketTradePrice = Item.Last;
            trade.MarketLastTradeTime = Item.LastTradeTime;
            trade.MarketNetChangeValue = Math.Round(Item.Last - Item.PreviousClose, 4);
            trade.MarketNetChangePercentage = Math.Round((Item.Last - Item.PreviousClose) * 100 / Item.PreviousClose, 2);
            VolumeInfo volume = new VolumeInfo { TotalTradeQty = Item.Volume, TotalTradeValue = (long)Math.Round(Value), NoofTrades = Item.Trades, TotalBuyQty = Item.BuyQty, TotalSellQty = Item.SellQty };

            Reply.List(info, "NoMDEntries", Trade ? new[] { Entry("2", trade) } : new[]
            {
                Entry("0", bids), Entry("1", offers),
                Entry("4", new OpenInfo { OpenPrice = Item.Open }),
                Entry("5", new CloseInfo { ClosePrice = Item.PreviousClose, PreviousClosePrice = Item.PreviousClose }),
                Entry("7", new HighInfo { HighPrice = Item.DayHigh }),
                Entry("8", new LowInfo { LowPrice = Item.DayLow }),
                Entry("B", volume)
            });
            return info;
        }

        /// <summary>
        /// The board codes of the other boards by the OtherMarket number that asks for them (RECREQ's SubjectId).
        /// </summary>
        static readonly Dictionary<short, string> OtherBoards = new Dictionary<short, string> { { 2, "OD" }, { 4, "AU" }, { 5, "BK" }, { 6, "FR" } };

        /// <summary>
        /// The ticks of an other board as one message, Sequence: each of its instruments' bid (PriceType 0), offer (1)
        /// and last trade (2) at its prices; a quote is keyed by symbol and side, so that a later message changes it.
        /// </summary>
        public FenbeNor.ObjectFactory.Transactional.OtherMarketOrder BoardTicks(short Board, long Sequence, Reply Reply)
        {
            string board;
            OtherBoards.TryGetValue(Board, out board);
            List<FenbeNor.ObjectFactory.Transactional.OtherMarketPrice> ticks = new List<FenbeNor.ObjectFactory.Transactional.OtherMarketPrice>();
            foreach (Instrument item in Instruments.Where(i => i.Option == null && i.Board == board))
            {
                ticks.Add(Tick(item, "0", item.Bid, item.BidQty));
                ticks.Add(Tick(item, "1", item.Ask, item.AskQty));
                ticks.Add(Tick(item, "2", item.Last, item.LastQty));
            }
            FenbeNor.ObjectFactory.Transactional.OtherMarketOrder message = new FenbeNor.ObjectFactory.Transactional.OtherMarketOrder { SubjectId = Board, LastSequnceNUM = Sequence, SequenceNo = Sequence };
            Reply.List(message, "NoOfRecords", ticks);
            return message;
        }

        static FenbeNor.ObjectFactory.Transactional.OtherMarketPrice Tick(Instrument Item, string Type, double Price, long Qty)
        {
            return new FenbeNor.ObjectFactory.Transactional.OtherMarketPrice
            {
                ExDestination = Item.Exchange, Product = Item.Product, UniqueSymbol = Item.Symbol, RefNumber = Item.Symbol + "-" + Type, PriceType = Type,
                Action = "M", Qty = Qty, Price = Price, NetChange = Math.Round(Item.Last - Item.PreviousClose, 4), TradeTime = Item.LastTradeTime
            };
        }

        static KeyValuePair<string, FenbeNor.ObjectFactory.BaseObject> Entry(string Type, FenbeNor.ObjectFactory.BaseObject Fragment)
        {
            return new KeyValuePair<string, FenbeNor.ObjectFactory.BaseObject>(Type, Fragment);
        }
    }
}
