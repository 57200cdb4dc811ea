// Smart order routing of the stand-in trading server: a routed order (SORORDRQ) is a parent order that the server
// places as a child order of the user's book, on the market snapshot it takes at that moment; the routed books
// (ALGOPORQ, ALGOPTRQ) and the market snapshot (ALMKTSSQ) are computed from the children and that snapshot.
using System;
using System.Collections.Generic;
using System.Linq;
using FenbeNor.ObjectFactory.Transactional;

namespace FenbeNor.TradingServer
{
    sealed class Routing
    {
        // Response code of a routed order of a user who may not route (the users file's SOR column).
        public const int NotAllowed = 2212;

        /// <summary>
        /// A routed order: the request's side, routing type and protection price, its child orders and the market
        /// as it was when it was routed.
        /// </summary>
        sealed class Routed
        {
            public string ParentOrderID, SnapshotID, ClientID, Side, AlgOrderType, AlgExecType, CashMargin;
            public double ProtectionPrice;
            public long Date, Time;
            public Instrument Item;
            public double Last, Price;
            public long Volume, Quantity, Depth;
            public readonly List<string> Children = new List<string>();
        }

        readonly OrderBook m_Book;
        readonly List<Routed> m_Routed = new List<Routed>();
        long m_LastParent = 3000000;

        public Routing(OrderBook Book)
        {
            m_Book = Book;
        }

        /// <summary>
        /// Routes the request: one child order at the market, or limited at the protection price when there is one,
        /// for the investor (the user, for an investor), on the snapshot of the instrument's last price, volume and
        /// the best offer (for a buy) or bid (for a sell) it meets. Code is 0, or why it is refused.
        /// </summary>
        public SorOrders Route(User User, Orders Request, Instrument Item, long Date, long Time, out int Code, out List<Change> Changes)
        {
            Changes = new List<Change>();
            Routed routed = new Routed { ClientID = User.IsInvestor || string.IsNullOrWhiteSpace(Request.ClientID) ? User.Id : Request.ClientID.Trim(),
                Side = OrderBook.IsBuy(Request) ? "BUY" : "SELL", AlgOrderType = Request.AlgOrderType, AlgExecType = Request.AlgExecType, CashMargin = Request.CashMargin,
                ProtectionPrice = Math.Max(Request.ProtectionPrice, 0), Date = Date, Time = Time, Item = Item };
            Code = User.Sor ? 0 : NotAllowed;
            if (Code == 0)
            {
                Orders child = new Orders { ClientID = routed.ClientID, UniqueSymbol = Request.UniqueSymbol, Symbol = Request.Symbol, Side = routed.Side, OrderQty = Request.OrderQty,
                    OrderType = routed.ProtectionPrice > 0 ? "LMT" : "MKT", Price = routed.ProtectionPrice, CashMargin = Request.CashMargin, TimeInForce = "DAY", ExpiryDate = Request.ExpiryDate };
                Orders taken;
                if (Item != null)
                {
                    routed.Last = Item.Last;
                    routed.Volume = Item.Volume;
                    routed.Price = routed.Side == "BUY" ? Item.Ask : Item.Bid;
                    routed.Depth = routed.Side == "BUY" ? Item.AskQty : Item.BidQty;
                }
                Changes = m_Book.Add(User, child, "EQ", Date, Time, out taken, out Code);
                if (Code == 0)
                {
                    routed.ParentOrderID = "S" + (++m_LastParent);
                    routed.SnapshotID = "M" + m_LastParent;
                    routed.Quantity = Request.OrderQty;
                    routed.Children.Add(taken.OrderID);
                    m_Routed.Add(routed);
                }
            }
            return Code == 0 ? Parent(routed) : new SorOrders { ClientID = routed.ClientID, Symbol = Request.Symbol, Side = routed.Side, OrderQty = Request.OrderQty, OrderStatus = "REJECTED", RejectCode = Code };
        }

        /// <summary>
        /// Cancels the open child orders of a routed order the user sees. Code is 0, or UnknownOrder, or
        /// OrderNotOpen when none is open.
        /// </summary>
        public SorOrders Cancel(User User, SorOrders Request, long Date, long Time, out int Code, out List<Change> Changes)
        {
            Changes = new List<Change>();
            Routed routed = Find(User, Request.ParentOrderID);
            List<Orders> open = routed == null ? new List<Orders>() : Children(routed).Where(OrderBook.IsOpen).ToList();
            Code = routed == null ? OrderBook.UnknownOrder : open.Count == 0 ? OrderBook.OrderNotOpen : 0;
            foreach (Orders child in open)
            {
                Orders reply;
                int refused;
                Changes.AddRange(m_Book.Cancel(User, new Orders { OrderID = child.OrderID }, Date, Time, out reply, out refused));
            }
            return routed == null ? Request : Parent(routed);
        }

        /// <summary>
        /// The routed orders the user sees, each with its child orders as they are now.
        /// </summary>
        public IEnumerable<SorOrders> Parents(User User, Reply Reply)
        {
            foreach (Routed routed in m_Routed.Where(r => Children(r).Any(c => OrderBook.Sees(User, c))))
            {
                SorOrders parent = Parent(routed);
                Reply.List(parent, "NoOfRecords", Children(routed).Select(m_Book.Snapshot).ToList());
                yield return parent;
            }
        }

        /// <summary>
        /// The trades of the routed orders' children that the user sees.
        /// </summary>
        public IEnumerable<Orders> Trades(User User)
        {
            HashSet<string> children = new HashSet<string>(m_Routed.SelectMany(r => r.Children));
            return m_Book.Trades.Where(t => children.Contains(t.OrderID) && OrderBook.Sees(User, t));
        }

        /// <summary>
        /// The market snapshot a routed order of the user's was routed on: one snapshot of the one market.
        /// </summary>
        public SorMarketSnapshotParent Snapshot(User User, string ParentOrderID, Reply Reply)
        {
            Routed routed = Find(User, ParentOrderID);
            if (routed == null || routed.Item == null)
                return null;
            SorMarketSnapshotParent parent = new SorMarketSnapshotParent { ParentOrderID = routed.ParentOrderID, Side = routed.Side, SnapshotDate = routed.Date, SnapshotTime = routed.Time };
            SorMarketSnapshot snapshot = new SorMarketSnapshot { SnapShotID = routed.SnapshotID, SnapshotDate = routed.Date, SnapshotTime = routed.Time };
            SorMarketSnapshotInfo market = new SorMarketSnapshotInfo { Exchange = routed.Item.Exchange, Product = routed.Item.Product, UniqueSymbol = routed.Item.UniqueSymbol,
                LTP = routed.Last, WAP = routed.Last, TotalVolume = routed.Volume, TotalTurnover = Math.Round(routed.Last * routed.Volume, 4), TotalQuantity = routed.Quantity };
            Reply.List(parent, "NoOfRecords", new[] { snapshot });
            Reply.List(snapshot, "NoOfRecords", new[] { market });
            Reply.List(market, "NoOfRecords", new[] { new SorMarketSnapshotData { Price = routed.Price, Quantity = routed.Depth } });
            return parent;
        }

        Routed Find(User User, string ParentOrderID)
        {
            return m_Routed.FirstOrDefault(r => r.ParentOrderID == (ParentOrderID ?? "").Trim() && Children(r).Any(c => OrderBook.Sees(User, c)));
        }

        List<Orders> Children(Routed Routed)
        {
            return Routed.Children.Select(id => m_Book.Orders.First(o => o.OrderID == id)).ToList();
        }

        /// <summary>
        /// The parent order as its children stand: their quantities summed, their average price, and the state of
        /// the one child (a routed order has one).
        /// </summary>
        SorOrders Parent(Routed Routed)
        {
            List<Orders> children = Children(Routed);
            Orders first = children.First();
            long executed = children.Sum(c => c.ExecutedQty);
            return new SorOrders { ParentOrderID = Routed.ParentOrderID, ClientID = Routed.ClientID, ExDestination = first.ExDestination, Product = first.Product,
                Symbol = first.Symbol, DisplaySymbol = first.Symbol, CashMargin = Routed.CashMargin, Side = Routed.Side, OrderQty = children.Sum(c => c.OrderQty),
                RemainingQty = children.Sum(c => c.RemainingQty), ExecutedQty = executed,
                AvgExecutedPrice = executed == 0 ? 0 : Math.Round(children.Sum(c => c.AvgExecutedPrice * c.ExecutedQty) / executed, 4), ProtectionPrice = Routed.ProtectionPrice,
                OrderStatus = first.OrderStatus, AlgOrderType = Routed.AlgOrderType, AlgExecType = Routed.AlgExecType, MktSnapshotID = Routed.SnapshotID,
                FenbeNorLMDate = first.TransactionDate, FenbeNorLMTime = first.TransactionTime, NoOfOrderLegs = (short)children.Count };
        }
    }
}
