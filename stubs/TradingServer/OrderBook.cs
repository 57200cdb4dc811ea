// The orders and trades of the stand-in trading server, kept in memory: numbered, added, modified and
// cancelled; a market order, or a limit order that the price reaches, fills whole at the last price.
// Positions, limits and margins are computed from them.
using System;
using System.Collections.Generic;
using System.Linq;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;

namespace FenbeNor.TradingServer
{
    /// <summary>
    /// One change of an order to notify: the notification topic (EQORADNO, TRDEXCNO, ...) and the order's state
    /// (or the trade) after it.
    /// </summary>
    sealed class Change
    {
        public string Topic;
        public Orders Record;
    }

    sealed class OrderBook
    {
        // Response codes of refused orders; the terminal shows the language resource of the code.
        public const int UnknownInstrument = 2201, BadQuantity = 2202, BadPrice = 2203, OverLimit = 2204, UnknownOrder = 2205, OrderNotOpen = 2206;
        public const int UnknownTrade = 2211, NotDealer = 2213, NotWaiting = 2214, OverPosition = 2215;
        public const string Waiting = "Waiting for Approval";
        const double Unset = -9999999999;

        readonly Market m_Market;
        readonly List<string> m_Fields;
        public readonly List<Orders> Orders = new List<Orders>();
        public readonly List<Orders> Trades = new List<Orders>();
        /// <summary>
        /// The positions converted to delivery (CTODACRQ), which the carry-forward query (CTODQRYQ) lists.
        /// </summary>
        public readonly List<Orders> Conversions = new List<Orders>();
        readonly Dictionary<string, List<Orders>> m_History = new Dictionary<string, List<Orders>>();
        readonly Dictionary<string, string> m_Families = new Dictionary<string, string>();
        long m_LastOrder = 1000000, m_LastTrade = 5000000;

        /// <summary>
        /// Fields: the properties that the ORDERINFO template carries, which a snapshot copies.
        /// </summary>
        public OrderBook(Market Market, IEnumerable<string> Fields)
        {
            m_Market = Market;
            m_Fields = Fields.ToList();
        }

        public static bool IsBuy(Orders Order)
        {
            string side = (Order.Side ?? "").Trim().ToUpperInvariant();
            return side == "BUY" || side == "B" || side == "1";
        }

        static bool IsMarket(Orders Order)
        {
            string type = (Order.OrderType ?? "").Trim().ToUpperInvariant();
            return type.Contains("MKT") || type.Contains("MARKET") || type == "1";
        }

        public static bool IsOpen(Orders Order)
        {
            return Order.OrderStatus == "PENDING" || Order.OrderStatus == "PARTIALLY EXECUTED";
        }

        /// <summary>
        /// Investors see the orders of their own account, dealers every order.
        /// </summary>
        public static bool Sees(User User, Orders Order)
        {
            return !User.IsInvestor || string.Equals(Order.ClientID, User.Id, StringComparison.OrdinalIgnoreCase);
        }

        public static double LimitPerOrder(User User)
        {
            return User.IsInvestor ? 10000000 : 50000000;
        }

        public const long MaxQtyPerOrder = 1000000;

        public Orders Find(User User, string OrderID)
        {
            return Orders.FirstOrDefault(o => o.OrderID == (OrderID ?? "").Trim() && Sees(User, o));
        }

        public List<Orders> History(string OrderID)
        {
            List<Orders> states;
            return m_History.TryGetValue((OrderID ?? "").Trim(), out states) ? states : new List<Orders>();
        }

        /// <summary>
        /// A new order from the request: numbered, PENDING, for the investor's own account (a dealer's when it
        /// names none). Code is 0, or why it is refused (the request comes back REJECTED).
        /// </summary>
        public List<Change> Add(User User, Orders Request, string Family, long Date, long Time, out Orders Reply, out int Code)
        {
            List<Change> changes = new List<Change>();
            Reply = Request;
            Instrument item = m_Market.Find(string.IsNullOrWhiteSpace(Request.UniqueSymbol) ? Request.Symbol : Request.UniqueSymbol);
            Code = Check(User, Request, item, Request.OrderQty, Request.Price);
            if (Code != 0)
            {
                Request.OrderStatus = "REJECTED";
                Request.RejectCode = Code;
                Stamp(Request, Date, Time);
                return changes;
            }
            Orders order = Request;
            order.OrderID = (++m_LastOrder).ToString();
            order.SecondaryOrderID = "X" + m_LastOrder;
            if (User.IsInvestor || string.IsNullOrWhiteSpace(order.ClientID))
                order.ClientID = User.Id;
            order.LastModifiedUserId = User.Id;
            order.UniqueSymbol = item.UniqueSymbol;
            order.UniqueSymbolAPI = item.Symbol;
            if (string.IsNullOrWhiteSpace(order.Symbol))
                order.Symbol = item.Symbol;
            if (string.IsNullOrWhiteSpace(order.ExchangeSymbol))
                order.ExchangeSymbol = item.Symbol;
            if (string.IsNullOrWhiteSpace(order.ExDestination))
                order.ExDestination = item.Exchange;
            if (string.IsNullOrWhiteSpace(order.Product))
                order.Product = item.Product;
            if (string.IsNullOrWhiteSpace(order.BoardID))
                order.BoardID = "NR";
            if (IsMarket(order) || order.Price <= 0)
                order.Price = 0;
            order.OrderPrice = order.Price;
            order.RemainingQty = order.OrderQty;
            order.ExecutedQty = 0;
            order.CancelledQty = 0;
            order.AvgExecutedPrice = 0;
            order.TradedQty = 0;
            order.TradeValue = 0;
            order.ExchTradeRefID = "";
            order.TradeID = "";
            order.RejectCode = 0;
            order.Reason = "";
            order.OrderStatus = User.IsInvestor && User.Approval ? Waiting : "PENDING";
            order.OrderEvent = "NEW";
            Stamp(order, Date, Time);
            Orders.Add(order);
            m_Families[order.OrderID] = Family;
            changes.Add(Changed(order, Family + "ORADNO"));
            Reply = Snapshot(order);
            changes.AddRange(Fill(order, Date, Time));
            return changes;
        }

        /// <summary>
        /// New price, quantity, type or validity of an open order of the user's.
        /// </summary>
        public List<Change> Modify(User User, Orders Request, long Date, long Time, out Orders Reply, out int Code)
        {
            if (!string.IsNullOrWhiteSpace(Request.AROrderStatus))
                return Decide(User, Request, Date, Time, out Reply, out Code);
            List<Change> changes = new List<Change>();
            Orders order = Find(User, Request.OrderID);
            Reply = Request;
            Code = order == null ? UnknownOrder : !IsOpen(order) ? OrderNotOpen : 0;
            if (Code == 0)
            {
                long quantity = Request.OrderQty > 0 ? Request.OrderQty : order.OrderQty;
                double price = Request.Price != Unset ? Request.Price : order.Price;
                Orders changed = new Orders { OrderType = string.IsNullOrWhiteSpace(Request.OrderType) ? order.OrderType : Request.OrderType };
                Code = Check(User, changed, m_Market.Find(order.UniqueSymbol), quantity, price);
                if (Code == 0 && quantity <= order.ExecutedQty)
                    Code = BadQuantity;
            }
            if (Code != 0)
            {
                Stamp(Request, Date, Time);
                return changes;
            }
            if (!string.IsNullOrWhiteSpace(Request.OrderType))
                order.OrderType = Request.OrderType;
            order.OrderQty = Request.OrderQty > 0 ? Request.OrderQty : order.OrderQty;
            order.Price = IsMarket(order) ? 0 : (Request.Price != Unset ? Request.Price : order.Price);
            order.OrderPrice = order.Price;
            if (!string.IsNullOrWhiteSpace(Request.TimeInForce))
                order.TimeInForce = Request.TimeInForce;
            if (Request.MaxFloor >= 0)
                order.MaxFloor = Request.MaxFloor;
            order.RemainingQty = order.OrderQty - order.ExecutedQty;
            order.OrderEvent = "MODIFY";
            Stamp(order, Date, Time);
            changes.Add(Changed(order, m_Families[order.OrderID] + "ORMONO"));
            Reply = Snapshot(order);
            changes.AddRange(Fill(order, Date, Time));
            return changes;
        }

        /// <summary>
        /// A dealer's decision on an order that waits for approval (AROrderStatus): A accepts it (it goes to the
        /// market), R rejects it, T assigns it to the dealer named in AssignedTo (it keeps waiting).
        /// </summary>
        List<Change> Decide(User User, Orders Request, long Date, long Time, out Orders Reply, out int Code)
        {
            List<Change> changes = new List<Change>();
            Orders order = Find(User, Request.OrderID);
            string decision = Request.AROrderStatus.Trim();
            Reply = Request;
            Code = order == null ? UnknownOrder : User.IsInvestor ? NotDealer : order.OrderStatus != Waiting ? NotWaiting : 0;
            if (Code != 0)
            {
                Stamp(Request, Date, Time);
                return changes;
            }
            order.AROrderStatus = decision;
            order.ExchRemarks = Request.ExchRemarks;
            order.LastModifiedUserId = User.Id;
            if (decision == "T")
                order.AssignedTo = Request.AssignedTo;
            else
                order.OrderStatus = decision == "A" ? "PENDING" : "REJECTED";
            order.OrderEvent = decision == "R" ? "REJECT" : "MODIFY";
            Stamp(order, Date, Time);
            changes.Add(Changed(order, m_Families[order.OrderID] + "ORMONO"));
            Reply = Snapshot(order);
            changes.AddRange(Fill(order, Date, Time));
            return changes;
        }

        public List<Change> Cancel(User User, Orders Request, long Date, long Time, out Orders Reply, out int Code)
        {
            List<Change> changes = new List<Change>();
            Orders order = Find(User, Request.OrderID);
            Reply = Request;
            Code = order == null ? UnknownOrder : !IsOpen(order) ? OrderNotOpen : 0;
            if (Code != 0)
            {
                Stamp(Request, Date, Time);
                return changes;
            }
            order.CancelledQty = order.RemainingQty;
            order.RemainingQty = 0;
            order.OrderStatus = "CANCELLED";
            order.OrderEvent = "CANCEL";
            Stamp(order, Date, Time);
            changes.Add(Changed(order, m_Families[order.OrderID] + "ORCANO"));
            Reply = Snapshot(order);
            return changes;
        }

        /// <summary>
        /// Asks (Action Y) or withdraws (N) the cancellation of each trade the user sees; a batched trade (G) keeps its
        /// state. Code is 0, or UnknownTrade when one of them is not found (then nothing changes).
        /// </summary>
        public List<Orders> RequestTradeCancellation(User User, IEnumerable<FenbeNor.ObjectFactory.Transactional.TradesCancellationTradeItem> Items, out int Code)
        {
            List<KeyValuePair<Orders, string>> asked = Items.Select(i => new KeyValuePair<Orders, string>(
                Trades.FirstOrDefault(t => t.TradeID == (i.TradeID ?? "").Trim() && Sees(User, t)), (i.Action ?? "").Trim())).ToList();
            Code = asked.Count == 0 || asked.Any(a => a.Key == null) ? UnknownTrade : 0;
            if (Code != 0)
                return new List<Orders>();
            foreach (KeyValuePair<Orders, string> item in asked.Where(a => a.Key.TrdCanReqState != "G" && (a.Value == "Y" || a.Value == "N")))
                item.Key.TrdCanReqState = item.Value;
            return asked.Select(a => a.Key).Distinct().ToList();
        }

        /// <summary>
        /// Converts to delivery part or all of the investor's net position in the instrument (an investor's own),
        /// on the side the request names: up to the net traded quantity of that side less what was converted before.
        /// Code is 0, or why it is refused (the request comes back).
        /// </summary>
        public Orders Convert(User User, Orders Request, Instrument Item, long Date, out int Code)
        {
            string client = User.IsInvestor ? User.Id : (Request.ClientID ?? "").Trim();
            bool buy = IsBuy(Request);
            string side = buy ? "BUY" : "SELL";
            long open = 0;
            if (Item != null)
            {
                long net = Trades.Where(t => string.Equals(t.ClientID, client, StringComparison.OrdinalIgnoreCase) && t.UniqueSymbol == Item.UniqueSymbol).Sum(t => IsBuy(t) ? t.TradedQty : -t.TradedQty);
                open = (buy ? net : -net) - Conversions.Where(c => c.ClientID == client && c.UniqueSymbol == Item.UniqueSymbol && c.Side == side).Sum(c => c.OrderQty);
            }
            Code = Item == null ? UnknownInstrument : Request.ConvertedOrderQty <= 0 || Request.ConvertedOrderQty > open ? OverPosition : 0;
            if (Code != 0)
                return Request;
            Orders conversion = new Orders { ClientID = client, ExDestination = Item.Exchange, Product = Item.Product, CiffCode = Request.CiffCode, Symbol = Item.Symbol, DisplaySymbol = Item.Symbol,
                UniqueSymbol = Item.UniqueSymbol, Side = side, OrderQty = Request.ConvertedOrderQty, ConvertedOrderQty = Request.ConvertedOrderQty, ForcedFlag = Request.ForcedFlag, TransactionDate = Date };
            conversion.LastModifiedDate = Date;
            Conversions.Add(conversion);
            return conversion;
        }

        /// <summary>
        /// Fills every open order that the prices reach.
        /// </summary>
        public List<Change> Fill(long Date, long Time)
        {
            List<Change> changes = new List<Change>();
            foreach (Orders order in Orders.Where(IsOpen).ToList())
                changes.AddRange(Fill(order, Date, Time));
            return changes;
        }

        List<Change> Fill(Orders Order, long Date, long Time)
        {
            List<Change> changes = new List<Change>();
            Instrument item = m_Market.Find(Order.UniqueSymbol);
            if (item == null || !IsOpen(Order))
                return changes;
            bool buy = IsBuy(Order);
            if (!IsMarket(Order) && (buy ? item.Last > Order.Price : item.Last < Order.Price))
                return changes;
            long quantity = Order.RemainingQty;
            double price = item.Last;
            Order.AvgExecutedPrice = Math.Round((Order.AvgExecutedPrice * Order.ExecutedQty + price * quantity) / (Order.ExecutedQty + quantity), 4);
            Order.ExecutedQty += quantity;
            Order.RemainingQty = 0;
            Order.OrderStatus = "FULLY EXECUTED";
            Order.OrderEvent = "TRADE";
            Stamp(Order, Date, Time);
            Changed(Order, "TRDEXCNO");
            item.Volume += quantity;
            if (buy)
                item.BuyQty += quantity;
            else
                item.SellQty += quantity;

            Orders trade = Snapshot(Order);
            trade.ExchTradeRefID = "T" + (++m_LastTrade);
            trade.TradeID = trade.ExchTradeRefID;
            trade.Price = price;
            trade.OrderPrice = Order.Price;
            trade.TradedQty = quantity;
            trade.TradeValue = Math.Round(price * quantity, 4);
            trade.TrdCanReqState = "N";
            Trades.Add(trade);
            changes.Add(new Change { Topic = "TRDEXCNO", Record = trade });
            return changes;
        }

        int Check(User User, Orders Order, Instrument Item, long Quantity, double Price)
        {
            if (Item == null)
                return UnknownInstrument;
            if (Quantity <= 0 || Quantity % Item.Lot != 0 || Quantity > MaxQtyPerOrder)
                return BadQuantity;
            if (!IsMarket(Order) && Price <= 0)
                return BadPrice;
            double value = (IsMarket(Order) ? Item.Last : Price) * Quantity;
            return value > LimitPerOrder(User) ? OverLimit : 0;
        }

        /// <summary>
        /// The date and time of the change; an unset expiry date becomes 0 (none).
        /// </summary>
        static void Stamp(Orders Order, long Date, long Time)
        {
            if (Order.ExpiryDate < 0)
                Order.ExpiryDate = 0;
            Order.TransactionDate = Order.ExchLMDate = Date;
            Order.TransactionTime = Order.ExchLMTime = Time;
        }

        Change Changed(Orders Order, string Topic)
        {
            Orders state = Snapshot(Order);
            if (!m_History.ContainsKey(Order.OrderID))
                m_History[Order.OrderID] = new List<Orders>();
            m_History[Order.OrderID].Add(state);
            return new Change { Topic = Topic, Record = state };
        }

        /// <summary>
        /// A copy of the fields that the ORDERINFO template carries.
        /// </summary>
        public Orders Snapshot(Orders Order)
        {
            Orders copy = new Orders();
            foreach (string field in m_Fields)
            {
                System.Reflection.PropertyInfo property = typeof(Orders).GetProperty(field);
                property.SetValue(copy, property.GetValue(Order, null), null);
            }
            return copy;
        }

        /// <summary>
        /// Net position per account and instrument from the trades the user sees, with its open orders and the
        /// profit or loss at the last price.
        /// </summary>
        public List<PositionDetailInfo> Positions(User User)
        {
            List<PositionDetailInfo> positions = new List<PositionDetailInfo>();
            foreach (var group in Orders.Where(o => Sees(User, o)).GroupBy(o => o.ClientID + "|" + o.UniqueSymbol))
            {
                Orders first = group.First();
                Instrument item = m_Market.Find(first.UniqueSymbol);
                List<Orders> trades = Trades.Where(t => t.ClientID + "|" + t.UniqueSymbol == group.Key).ToList();
                PositionDetailInfo position = new PositionDetailInfo();
                position.UniqueSymbol = first.UniqueSymbol;
                position.Symbol = first.Symbol;
                position.DisplaySymbol = first.ExchangeSymbol;
                position.ExDestination = first.ExDestination;
                position.Product = first.Product;
                position.Board = first.BoardID;
                position.CashMargin = first.CashMargin;
                position.PositionType = "N";
                position.BuyTradedQty = trades.Where(IsBuy).Sum(t => t.TradedQty);
                position.BuyTradedValue = Math.Round(trades.Where(IsBuy).Sum(t => t.TradeValue), 4);
                position.BuyTradedPrice = position.BuyTradedQty == 0 ? 0 : Math.Round(position.BuyTradedValue / position.BuyTradedQty, 4);
                position.SellTradedQty = trades.Where(t => !IsBuy(t)).Sum(t => t.TradedQty);
                position.SellTradedValue = Math.Round(trades.Where(t => !IsBuy(t)).Sum(t => t.TradeValue), 4);
                position.SellTradedPrice = position.SellTradedQty == 0 ? 0 : Math.Round(position.SellTradedValue / position.SellTradedQty, 4);
                position.NetTradedQty = position.BuyTradedQty - position.SellTradedQty;
                position.NetTradedValue = Math.Round(position.BuyTradedValue - position.SellTradedValue, 4);
                position.NetAvgPrice = position.NetTradedQty == 0 ? 0 : Math.Round(position.NetTradedValue / position.NetTradedQty, 4);
                List<Orders> open = group.Where(IsOpen).ToList();
                position.BuyOrderQty = open.Where(IsBuy).Sum(o => o.RemainingQty);
                position.BuyOrderValue = Math.Round(open.Where(IsBuy).Sum(o => o.RemainingQty * Price(o, item)), 4);
                position.SellOrderQty = open.Where(o => !IsBuy(o)).Sum(o => o.RemainingQty);
                position.SellOrderValue = Math.Round(open.Where(o => !IsBuy(o)).Sum(o => o.RemainingQty * Price(o, item)), 4);
                position.LastTradePrice = item == null ? 0 : item.Last;
                position.MTMProfitLoss = Math.Round(position.NetTradedQty * position.LastTradePrice - position.NetTradedValue, 4);
                position.NetProfitLoss = position.MTMProfitLoss;
                position.MarginHeld = Math.Round(0.25 * (Math.Abs(position.NetTradedQty * position.LastTradePrice) + position.BuyOrderValue), 4);
                positions.Add(position);
            }
            return positions;
        }

        /// <summary>
        /// Per instrument the traded and open quantities and values of the user's orders and the margin they hold:
        /// a quarter of the open buy value and of the net bought value.
        /// </summary>
        public List<EquityMarginInfo> Margins(User User)
        {
            List<EquityMarginInfo> margins = new List<EquityMarginInfo>();
            foreach (PositionDetailInfo position in Positions(User).GroupBy(p => p.UniqueSymbol).Select(Sum))
            {
                EquityMarginInfo margin = new EquityMarginInfo();
                margin.UniqueSymbol = position.UniqueSymbol;
                margin.Symbol = position.Symbol;
                margin.DisplaySymbol = position.DisplaySymbol;
                margin.ExDestination = position.ExDestination;
                margin.Segment = position.CashMargin;
                margin.BuyTradedQty = position.BuyTradedQty;
                margin.BuyTradedValue = position.BuyTradedValue;
                margin.SellTradedQty = position.SellTradedQty;
                margin.SellTradedValue = position.SellTradedValue;
                margin.BuyOrderQty = position.BuyOrderQty;
                margin.BuyOrderValue = position.BuyOrderValue;
                margin.SellOrderQty = position.SellOrderQty;
                margin.SellOrderValue = position.SellOrderValue;
                margin.NetPosValue = position.NetTradedValue;
                margin.MarginHeld = Math.Round(0.25 * (position.BuyOrderValue + Math.Max(position.NetTradedValue, 0)), 4);
                margins.Add(margin);
            }
            return margins;
        }

        /// <summary>
        /// Per option or spread (its type and underlying those of its first leg) of the user's orders, grouped by its
        /// underlying: the traded (open position) and open order quantities and values, and the margin held, a
        /// quarter of the net position at the last price and of the open buy value.
        /// </summary>
        public List<DerivativeMarginDetailInfo> DerivativeMargins(User User)
        {
            List<DerivativeMarginDetailInfo> margins = new List<DerivativeMarginDetailInfo>();
            foreach (PositionDetailInfo position in Positions(User).GroupBy(p => p.UniqueSymbol).Select(Sum))
            {
                Instrument item = m_Market.Find(position.UniqueSymbol);
                OptionContract option = item == null ? null : item.Option ?? (item.Legs == null ? null : item.Legs[0].Option);
                if (option == null)
                    continue;
                DerivativeMarginDetailInfo margin = new DerivativeMarginDetailInfo();
                margin.ContractID = position.DisplaySymbol;
                margin.SegmentType = option.Type;
                margin.ExDestination = position.ExDestination;
                margin.UnderlyingSymbol = margin.GroupedUnderlying = option.Underlying.Symbol;
                margin.UnderlyingLTP = option.Underlying.Last;
                margin.OpenPosBuyQty = position.BuyTradedQty;
                margin.OpenPosBuyValue = position.BuyTradedValue;
                margin.OpenPosSellQty = position.SellTradedQty;
                margin.OpenPosSellValue = position.SellTradedValue;
                margin.NetPosQty = position.BuyTradedQty - position.SellTradedQty;
                margin.NetPosValue = position.NetTradedValue;
                margin.OutStandingBuyQty = position.BuyOrderQty;
                margin.OutStandingBuyValue = position.BuyOrderValue;
                margin.OutStandingSellQty = position.SellOrderQty;
                margin.OutStandingSellValue = position.SellOrderValue;
                margin.MarginHeld = margin.TotMargin = Math.Round(0.25 * (Math.Abs(margin.NetPosQty * item.Last) + position.BuyOrderValue), 4);
                margins.Add(margin);
            }
            return margins;
        }

        static PositionDetailInfo Sum(IEnumerable<PositionDetailInfo> Positions)
        {
            PositionDetailInfo total = Positions.First();
            foreach (PositionDetailInfo other in Positions.Skip(1))
            {
                total.BuyTradedQty += other.BuyTradedQty;
                total.BuyTradedValue += other.BuyTradedValue;
                total.SellTradedQty += other.SellTradedQty;
                total.SellTradedValue += other.SellTradedValue;
                total.BuyOrderQty += other.BuyOrderQty;
                total.BuyOrderValue += other.BuyOrderValue;
                total.SellOrderQty += other.SellOrderQty;
                total.SellOrderValue += other.SellOrderValue;
                total.NetTradedValue += other.NetTradedValue;
            }
            return total;
        }

        /// <summary>
        /// The user's limits per product of the market, and what today's orders and trades have used of them.
        /// </summary>
        public List<TraderLimit> Limits(User User, long Date, long Time)
        {
            List<TraderLimit> products = new List<TraderLimit>();
            foreach (string product in m_Market.Instruments.Select(i => i.Product).Distinct())
            {
                List<Orders> orders = Orders.Where(o => Sees(User, o) && (m_Market.Find(o.UniqueSymbol) ?? new Instrument()).Product == product).ToList();
                List<Orders> trades = Trades.Where(t => Sees(User, t) && (m_Market.Find(t.UniqueSymbol) ?? new Instrument()).Product == product).ToList();
                double perOrder = LimitPerOrder(User);
                TraderLimit limit = new TraderLimit { LastModifiedDate = Date, LastModifiedTime = Time };
                limit.Product = product;
                limit.CashMargin = "";
                limit.MaxQtyPerOrder = MaxQtyPerOrder;
                limit.MaxQtyPerDay = MaxQtyPerOrder * 10;
                limit.MaxValPerOrder = (long)perOrder;
                limit.MaxValPerDay = (long)perOrder * 10;
                limit.CurrCumQty = orders.Sum(o => o.OrderQty);
                limit.CurrCumVal = Math.Round(orders.Sum(o => o.OrderQty * Price(o, m_Market.Find(o.UniqueSymbol))), 4);
                limit.MaxBuyTradeValPerDay = limit.MaxSellTradeValPerDay = perOrder * 10;
                limit.MaxNetTradeValPerDay = perOrder * 10;
                limit.MaxGrossTradeValPerDay = perOrder * 20;
                limit.CurrCumBuyTradeVal = Math.Round(trades.Where(IsBuy).Sum(t => t.TradeValue), 4);
                limit.CurrCumSellTradeVal = Math.Round(trades.Where(t => !IsBuy(t)).Sum(t => t.TradeValue), 4);
                limit.CurrCumNetTradeVal = Math.Round(limit.CurrCumBuyTradeVal - limit.CurrCumSellTradeVal, 4);
                limit.CurrCumGrossTradeVal = Math.Round(limit.CurrCumBuyTradeVal + limit.CurrCumSellTradeVal, 4);
                products.Add(limit);
            }
            return products;
        }

        /// <summary>
        /// Whether a bulk delete's filters match the order: each of investor, exchange (DALVEVIK is CSE's other
        /// API value), product, symbol, side (1 buy, 2 sell) and board matches when it is blank or "ALL".
        /// </summary>
        public static bool InBulk(Orders Request, Orders Order, Instrument Item)
        {
            Func<string, string> exchange = e => (e ?? "").Trim().ToUpperInvariant() == "DALVEVIK" ? "CSE" : (e ?? "").Trim().ToUpperInvariant();
            Func<string, string[], bool> matches = (filter, values) => string.IsNullOrWhiteSpace(filter) || filter.Trim().ToUpperInvariant() == "ALL"
                || values.Any(v => string.Equals(filter.Trim(), (v ?? "").Trim(), StringComparison.OrdinalIgnoreCase));
            Item = Item ?? new Instrument();
            string side = (Request.Side ?? "").Trim();
            return matches(Request.ClientID, new[] { Order.ClientID })
                && matches(exchange(Request.ExDestination), new[] { exchange(Order.ExDestination), exchange(Item.Exchange) })
                && matches(Request.Product, new[] { Order.Product, Item.Product })
                && matches(Request.Symbol, new[] { Order.Symbol, Order.UniqueSymbol, Order.UniqueSymbolAPI })
                && (side.Length == 0 || side.ToUpperInvariant() == "ALL" || IsBuy(Request) == IsBuy(Order))
                && matches(Request.BoardID, new[] { Order.BoardID });
        }

        /// <summary>
        /// A basket's margin check: what the client may still use, the day's buy value limit less the margin
        /// that its orders and positions hold, and what the basket's margin is short of it.
        /// </summary>
        public BasketMargin MarginCheck(User Client, BasketMargin Request)
        {
            double available = Math.Round(LimitPerOrder(Client) * 10 - Margins(Client).Sum(m => m.MarginHeld), 4);
            Request.AvailableMargin = available;
            Request.ShortbyLimit = Math.Round(Math.Max(0, Request.MarginValue - available), 4);
            Request.ClientID = Client.Id;
            return Request;
        }

        static double Price(Orders Order, Instrument Item)
        {
            return Order.Price > 0 ? Order.Price : Order.ExecutedQty > 0 ? Order.AvgExecutedPrice : (Item == null ? 0 : Item.Last);
        }
    }
}
