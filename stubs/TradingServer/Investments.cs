// The IPO issues and mutual fund schemes of the stand-in trading server's masters (IPO.dat, MF.dat, MFE.dat,
// NAV.dat), and its users' IPO applications, fund orders and systematic plans, kept in memory until it stops.
// Applications are checked against their issue's bid dates, lot, minimum quantity and price band; fund orders
// against their scheme's minimum amounts and, for a redemption, the units held; holdings are the units bought
// less those redeemed at the schemes' NAVs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.InvestmentMaster;
using FenbeNor.ObjectFactory.InvestorInfo;
using FenbeNor.ObjectFactory.Investments.Transactional;

namespace FenbeNor.TradingServer
{
    sealed class Issue
    {
        public string Name, Symbol, UniqueSymbol, Series, Exchange;
        public long Lot, MinQty;
        public double Floor, Cap;
        public DateTime Start, End;
        public bool BookBuilding;

        public bool IsOpen(DateTime Day)
        {
            return Start.Date <= Day.Date && Day.Date <= End.Date;
        }
    }

    /// <summary>
    /// A bid of an application; its versions (New, Modify, Cancel) make its history.
    /// </summary>
    sealed class Bid
    {
        public int No;
        public long Qty;
        public double Price;
        public string Status = "Accepted", RefNo;
        public readonly List<LegRecord> Versions = new List<LegRecord>();
    }

    sealed class Application
    {
        // Number: the application number it carried (its prefix and number), or Code where it carried none.
        public string Code, Number, Client, PaymentMode, DpId, DpAccount;
        public Issue Issue;
        // Its joint applicants (ApplicantName2, ApplicantPAN2, ApplicantName3, ApplicantPAN3), as the application carried them.
        public JointDPDetailInfo Joint;
        // The cheque or DD it was paid by, as it carried it.
        public BankTransfer Cheque;
        public readonly List<Bid> Bids = new List<Bid>();

        public bool IsOpen
        {
            get { return Bids.Any(b => b.Status == "Accepted"); }
        }
    }

    sealed class Scheme
    {
        public string UniqueSymbol, Fund, Name, Series, Symbol;
        public double Nav, BuyPrice, SellPrice, MinAmount, MinAdditional;
        public long NavDate;
        public bool Sip;
    }

    sealed class FundOrder
    {
        public string Code, Client, Side, Folio, Status = "Accepted", DpId, DpAccount, Plan;
        public Scheme Scheme;
        public double Amount, Units;
        public long Date;
        public readonly List<LegRecord> Versions = new List<LegRecord>();
    }

    /// <summary>
    /// A systematic plan: its installments, the first placed at once, the others due by its frequency.
    /// </summary>
    sealed class Plan
    {
        public string Code, Client, Frequency, Status = "Active", DpId, DpAccount;
        public Scheme Scheme;
        public double Amount;
        public int Day, Installments;
        public readonly List<FundOrder> Orders = new List<FundOrder>();
    }

    sealed class Investments
    {
        // Response codes of refused applications and fund orders, beside the order book's.
        public const int IssueClosed = 2711, BelowMinimum = 2712, UnitsShort = 2713, UnknownInvestor = 2714;

        public readonly List<Issue> Issues = new List<Issue>();
        public readonly List<Scheme> Schemes = new List<Scheme>();
        readonly List<Application> m_Applications = new List<Application>();
        readonly List<FundOrder> m_Orders = new List<FundOrder>();
        readonly List<Plan> m_Plans = new List<Plan>();
        readonly Users m_Users;
        int m_LastApplication, m_LastOrder, m_LastPlan;

        public Investments(string MasterFolder, Users Users)
        {
            m_Users = Users;
            foreach (string[] f in Records(MasterFolder, "IPO").Where(f => f.Length > 26))
            {
                Issues.Add(new Issue
                {
                    Name = f[0], Lot = (long)Number(f[4]), Floor = Number(f[6]), Cap = Number(f[7]), MinQty = (long)Number(f[8]),
                    Start = DateTime.Parse(f[9], CultureInfo.InvariantCulture), End = DateTime.Parse(f[10], CultureInfo.InvariantCulture),
                    BookBuilding = f[11] == "Y", Exchange = f[15], Symbol = f[16], Series = f[17], UniqueSymbol = f[26]
                });
            }
            Dictionary<string, string[]> navs = Records(MasterFolder, "NAV").ToDictionary(f => f[0]);
            Dictionary<string, string[]> rules = Records(MasterFolder, "MFE").ToDictionary(f => f[0]);
            Dictionary<string, string[]> symbols = Records(MasterFolder, "PMF").Where(f => f.Length > 21).ToDictionary(f => f[2]);
            foreach (string[] f in Records(MasterFolder, "MF").Where(f => f.Length > 23 && navs.ContainsKey(f[8])))
            {
                string[] nav = navs[f[8]];
                string[] rule = rules.ContainsKey(f[8]) ? rules[f[8]] : new string[8];
                Schemes.Add(new Scheme
                {
                    UniqueSymbol = f[8], Fund = f[0].ToUpperInvariant(), Name = (f[1] + "-" + f[4]).ToUpperInvariant(), MinAmount = Number(f[12]),
                    Series = f[23] == "N" ? "DP" : f[23] == "R" ? "DR" : "GR", Symbol = symbols.ContainsKey(f[8]) ? symbols[f[8]][20] : f[8],
                    Nav = Number(nav[1]), BuyPrice = Number(nav[2]), SellPrice = Number(nav[3]), NavDate = long.Parse(nav[4].Replace("-", "")),
                    MinAdditional = Number(rule[3]), Sip = rule[7] == "Y"
                });
            }
        }

        static IEnumerable<string[]> Records(string Folder, string Master)
        {
            string file = Path.Combine(Folder, Master + ".dat");
            if (!File.Exists(file))
                return new string[0][];
            return File.ReadAllLines(file).Where(l => l.Trim().Length > 0).Select(l => Dated(Master, l).Split('|')).ToList();
        }

        static double Number(string Text)
        {
            double value;
            return double.TryParse(Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        /// <summary>
        /// A master record as the terminal reads it: the dates that the masters keep as days from today (an issue's
        /// bid start and end, a NAV's date) become yyyy-MM-dd.
        /// </summary>
        public static string Dated(string Master, string Record)
        {
            int[] columns = Master == "IPO" ? new[] { 9, 10 } : Master == "NAV" ? new[] { 4 } : new int[0];
            string[] f = Record.Split('|');
            int days;
            foreach (int column in columns.Where(c => c < f.Length))
                if (int.TryParse(f[column], NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out days))
                    f[column] = DateTime.Today.AddDays(days).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            return string.Join("|", f);
        }

        /// <summary>
        /// The markets of the investment products that the user's product map enables (bit 4 IPO, bit 5 mutual
        /// funds): exchange, product and the master files the terminal downloads for them.
        /// </summary>
        public static IEnumerable<string[]> Markets(string ProductMap, string Day)
        {
            long map = Convert.ToInt64((ProductMap ?? "0").Replace("-", ""), 16);
            if ((map & 8) != 0)
                yield return new[] { "NSE", "14", "IPO" + Day + ".dat" };
            if ((map & 16) != 0)
                yield return new[] { "NSE", "15", string.Join("-", new[] { "MF", "PMF", "MFE", "NAV" }.Select(m => m + Day + ".dat")) };
        }

        /// <summary>
        /// The investor a request is for: an investor's own account, or the investor a dealer names.
        /// </summary>
        User Investor(User User, string ClientID)
        {
            User investor = User.IsInvestor ? User : m_Users.Find(ClientID);
            return investor != null && investor.IsInvestor ? investor : null;
        }

        static bool Sees(User User, string Client)
        {
            return !User.IsInvestor || string.Equals(Client, User.Id, StringComparison.OrdinalIgnoreCase);
        }

        static LegRecord Version(Bid Bid, string Kind)
        {
            return new LegRecord { LegNo = (short)Bid.No, OrderLegNo = (short)Bid.No, TxnSubType = Kind, BidQty = Bid.Qty, BidPrice = Bid.Price, IpoBidStatus = Bid.Status, ExchangeRefNo = Bid.RefNo };
        }

        // ------------------------------------------------------------------ IPO

        /// <summary>
        /// An application (Side 1), its modification (5: the bids again, in order, and any cheque typed) or
        /// cancellation (C: the bids to cancel), or the checks of the order entry (8: the issue takes applications)
        /// and of the book (9: the application may be modified). Code 0, or why it is refused; the reply is the
        /// application, if any.
        /// </summary>
        public Application Apply(User User, InvestMaster Request, out int Code)
        {
            InvOrders order = Request.OrdersInfo;
            string side = (order.Side ?? "").Trim();
            Issue issue = Issues.FirstOrDefault(i => i.UniqueSymbol == (order.IpoMfUniqueSymbol ?? "").Trim());
            Code = issue == null ? OrderBook.UnknownInstrument : !issue.IsOpen(DateTime.Today) ? IssueClosed : 0;
            if (side == "8" || Code != 0)
                return null;
            User investor = Investor(User, order.ClientID);
            if (investor == null)
            {
                Code = UnknownInvestor;
                return null;
            }
            List<LegRecord> legs = Enumerable.Range(0, order.NoOfOrderLegs).Select(i => (LegRecord)order.GetObjectFromList(i)).ToList();
            string number = ((order.AppNoPrefix ?? "") + order.ApplicationNumber).Trim();
            if (side == "1")
            {
                Code = CheckBids(issue, legs);
                if (Code != 0)
                    return null;
                Application application = new Application { Code = (2700000 + ++m_LastApplication).ToString(), Client = investor.Id, Issue = issue,
                    PaymentMode = order.PaymentMode, DpId = Request.DPDetailInfo.DpNo, DpAccount = Request.DPDetailInfo.InvDpAccNo, Joint = Request.JointDPDetailInfo, Cheque = Request.BankTransferInfo };
                application.Number = number == "" || number == "0" ? application.Code : number;
                foreach (LegRecord leg in legs)
                    AddBid(application, leg);
                m_Applications.Add(application);
                return application;
            }
            Application found = m_Applications.FirstOrDefault(a => a.Number == number && Sees(User, a.Client));
            Code = found == null ? OrderBook.UnknownOrder : !found.IsOpen ? OrderBook.OrderNotOpen : 0;
            if (Code != 0 || side == "9")
                return found;
            if (side == "5")
            {
                Code = CheckBids(issue, legs);
                if (Code != 0)
                    return found;
                if (!string.IsNullOrWhiteSpace(Request.BankTransferInfo.ChequeorDDNo))
                    found.Cheque = Request.BankTransferInfo;
                for (int i = 0; i < legs.Count; i++)
                {
                    Bid bid = i < found.Bids.Count ? found.Bids[i] : null;
                    if (bid == null)
                        AddBid(found, legs[i]);
                    else if (bid.Status == "Accepted" && (bid.Qty != legs[i].BidQty || bid.Price != legs[i].BidPrice))
                    {
                        bid.Qty = legs[i].BidQty;
                        bid.Price = legs[i].BidPrice;
                        bid.Versions.Add(Version(bid, "Modify"));
                    }
                }
            }
            else if (side == "C")
            {
                foreach (LegRecord leg in legs)
                {
                    Bid bid = found.Bids.FirstOrDefault(b => b.Status == "Accepted" && b.Qty == leg.BidQty && b.Price == leg.BidPrice);
                    if (bid == null)
                        continue;
                    bid.Status = "Cancelled";
                    bid.Versions.Add(Version(bid, "Cancel"));
                }
            }
            return found;
        }

        /// <summary>
        /// Each bid a positive multiple of the issue's lot, at least its minimum quantity, at a price within its
        /// band (0 bids at the cut-off price, the cap); at most three.
        /// </summary>
        static int CheckBids(Issue Issue, List<LegRecord> Legs)
        {
            if (Legs.Count == 0 || Legs.Count > 3 || Legs.Any(l => l.BidQty <= 0 || l.BidQty % Issue.Lot != 0 || l.BidQty < Issue.MinQty))
                return OrderBook.BadQuantity;
            if (Legs.Any(l => l.BidPrice != 0 && (l.BidPrice < Issue.Floor || l.BidPrice > Issue.Cap)))
                return OrderBook.BadPrice;
            return 0;
        }

        static void AddBid(Application Application, LegRecord Leg)
        {
            Bid bid = new Bid { No = Application.Bids.Count + 1, Qty = Leg.BidQty, Price = Leg.BidPrice };
            bid.RefNo = Application.Code + "-" + bid.No;
            bid.Versions.Add(Version(bid, "New"));
            Application.Bids.Add(bid);
        }

        /// <summary>
        /// An issue's bids as its depth shows them (entry A): each price of the accepted bids of its applications,
        /// highest first (0 the cut-off price), with their quantity and number, and their total buy quantity (entry
        /// B); null for what is no issue.
        /// </summary>
        public FenbeNor.ObjectFactory.MarketDetails.MarketInfo Depth(string UniqueSymbol, long Date, long Time, Reply Reply)
        {
            Issue issue = Issues.FirstOrDefault(i => i.UniqueSymbol == UniqueSymbol);
            if (issue == null)
                return null;
            List<Bid> bids = m_Applications.Where(a => a.Issue == issue).SelectMany(a => a.Bids).Where(b => b.Status == "Accepted").ToList();
            var info = new FenbeNor.ObjectFactory.MarketDetails.MarketInfo { UniqueSymbolAPI = issue.Symbol, CurrentDate = Date, CurrentTime = Time, LastModifiedTime = Time,
                ExDestination = issue.Exchange, Product = issue.UniqueSymbol.Split('-')[1] };
            var depth = new FenbeNor.ObjectFactory.MarketDetails.IPOBidInfo();
            Reply.List(depth, "NoofPositions", bids.GroupBy(b => b.Price).OrderByDescending(g => g.Key)
                .Select(g => new FenbeNor.ObjectFactory.MarketDetails.PriceInfo { MDEntryPx = g.Key, MDEntrySize = g.Sum(b => b.Qty), NumberOfOrders = g.Count() }).ToList());
            Reply.List(info, "NoMDEntries", new[] { new KeyValuePair<string, BaseObject>("A", depth),
                new KeyValuePair<string, BaseObject>("B", new FenbeNor.ObjectFactory.MarketDetails.VolumeInfo { TotalBuyQty = bids.Sum(b => b.Qty) }) });
            return info;
        }

        public OrdersDetail Detail(Application Application)
        {
            User investor = m_Users.Find(Application.Client);
            List<Bid> open = Application.Bids.Where(b => b.Status == "Accepted").ToList();
            double value = open.Select(b => b.Qty * (b.Price == 0 ? Application.Issue.Cap : b.Price)).DefaultIfEmpty().Max();
            return new OrdersDetail
            {
                OrderCode = Application.Code, ApplicationNO = Application.Number, ExchangeRefNo = Application.Bids[0].RefNo, UserCode = Application.Client,
                ClientName = investor == null ? Application.Client : investor.Name, fenbeNorUniqueSymbol = Application.Issue.UniqueSymbol,
                Symbol = Application.Issue.Symbol, Series = Application.Issue.Series, ExDestination = Application.Issue.Exchange,
                FundValue = Application.Issue.Name, SchemeValue = Application.Issue.Name, Side = "Bid", BidType = Application.Issue.BookBuilding ? "BookBuilding" : "NA",
                BookBuildingFlag = Application.Issue.BookBuilding ? "Book Building" : "Fixed Price",
                IPOStatus = open.Count == Application.Bids.Count ? "Accepted" : open.Count > 0 ? "Partly Accepted" : "Cancelled",
                PaymentMode = Application.PaymentMode == "2" ? "Investment Account" : "Cheque/DD", Amount = value, HighValue = value,
                NoOfOrdLegs = (short)Application.Bids.Count, DPID = Application.DpId, DPAccountNo = Application.DpAccount
            };
        }

        // ------------------------------------------------------------------ funds

        /// <summary>
        /// A purchase (Side 1), additional purchase (2), redemption (4) or systematic plan (N, its first
        /// installment placed now), or a change of an open order: its amount or units (5), its cancellation (C, or E
        /// of a plan's order). Code 0, or why it is refused; the reply is the order, if any.
        /// </summary>
        public FundOrder Order(User User, InvestMaster Request, long Date, out int Code)
        {
            InvOrders request = Request.OrdersInfo;
            string side = (request.Side ?? "").Trim();
            Code = 0;
            if (side == "5" || side == "C" || side == "E")
            {
                FundOrder found = m_Orders.FirstOrDefault(o => o.Code == (request.FundValue ?? "").Trim() && Sees(User, o.Client));
                Code = found == null ? OrderBook.UnknownOrder : found.Status != "Accepted" ? OrderBook.OrderNotOpen : 0;
                if (Code != 0)
                    return found;
                if (side == "5")
                {
                    double units = found.Side == "Redeem" ? Units(found.Scheme, request.MFAmount, request.MFUnits, found.Scheme.SellPrice) : Units(found.Scheme, request.MFAmount, 0, found.Scheme.BuyPrice);
                    Code = found.Side == "Redeem" ? CheckRedemption(found.Client, found.Scheme, units + Held(found.Client, found.Scheme, found)) : CheckAmount(found.Scheme, request.MFAmount, found.Side);
                    if (Code != 0)
                        return found;
                    found.Units = units;
                    found.Amount = Amount(found.Scheme, request.MFAmount, units, found.Side == "Redeem" ? found.Scheme.SellPrice : found.Scheme.BuyPrice);
                    found.Versions.Add(Version(found, "Modify"));
                    // The systematic book's modify names the plan's first order: the plan takes the new
                    // instalment amount, frequency, day and instalments left.
                    Plan plan = m_Plans.FirstOrDefault(p => p.Code == found.Plan);
                    FenbeNor.ObjectFactory.Investments.SystamaticInfo asked = Request.SystamaticInfo;
                    if (plan != null && asked != null && !string.IsNullOrEmpty((asked.PaymentFrequency ?? "").Trim()))
                    {
                        plan.Amount = found.Amount;
                        plan.Frequency = asked.PaymentFrequency.Trim();
                        plan.Day = asked.InvestmentDate > 0 ? asked.InvestmentDate : plan.Day;
                        plan.Installments = plan.Orders.Count + Math.Max(0, (int)asked.NoOfCheques);
                    }
                }
                else
                {
                    found.Status = "Cancelled";
                    found.Versions.Add(Version(found, "Cancel"));
                }
                return found;
            }
            Scheme scheme = Schemes.FirstOrDefault(s => s.UniqueSymbol == (request.IpoMfUniqueSymbol ?? "").Trim());
            User investor = Investor(User, request.ClientID);
            string kind = side == "1" ? "Purchase" : side == "2" ? "PurchaseAdditional" : side == "4" ? "Redeem" : side == "N" ? "SIP" : null;
            if (scheme == null || kind == null || (kind == "SIP" && !scheme.Sip))
                Code = OrderBook.UnknownInstrument;
            else if (investor == null)
                Code = UnknownInvestor;
            if (Code != 0)
                return null;
            double price = kind == "Redeem" ? scheme.SellPrice : scheme.BuyPrice;
            FundOrder order = new FundOrder { Client = investor.Id, Scheme = scheme, Side = kind, Date = Date, DpId = Request.DPDetailInfo.DpNo, DpAccount = Request.DPDetailInfo.InvDpAccNo };
            order.Units = Units(scheme, request.MFAmount, kind == "Redeem" ? request.MFUnits : 0, price);
            order.Amount = Amount(scheme, request.MFAmount, order.Units, price);
            Code = kind == "Redeem" ? CheckRedemption(investor.Id, scheme, order.Units) : CheckAmount(scheme, request.MFAmount, kind);
            if (Code != 0)
                return null;
            if (kind == "SIP")
            {
                FenbeNor.ObjectFactory.Investments.SystamaticInfo plan = Request.SystamaticInfo;
                Plan added = new Plan { Code = "P" + (++m_LastPlan).ToString("000000"), Client = investor.Id, Scheme = scheme, Amount = order.Amount,
                    Frequency = (plan.PaymentFrequency ?? "").Trim(), Day = plan.InvestmentDate, Installments = Math.Max(1, (int)plan.NoOfCheques), DpId = order.DpId, DpAccount = order.DpAccount };
                order.Plan = added.Code;
                added.Orders.Add(order);
                m_Plans.Add(added);
            }
            Place(order);
            return order;
        }

        void Place(FundOrder Order)
        {
            Order.Code = "F" + (++m_LastOrder).ToString("000000");
            FundOrder earlier = m_Orders.FirstOrDefault(o => o.Client == Order.Client && o.Scheme == Order.Scheme);
            Order.Folio = earlier != null ? earlier.Folio : Order.Scheme.UniqueSymbol + "/" + Order.Client;
            Order.Versions.Add(Version(Order, "New"));
            m_Orders.Add(Order);
        }

        /// <summary>
        /// The units of an amount (or the units asked for) at the price, to four decimals.
        /// </summary>
        static double Units(Scheme Scheme, double Amount, double Units, double Price)
        {
            return Units > 0 ? Math.Round(Units, 4) : Math.Round(Amount / Price, 4);
        }

        static double Amount(Scheme Scheme, double Amount, double Units, double Price)
        {
            return Amount > 0 ? Amount : Math.Round(Units * Price, 2);
        }

        /// <summary>A first purchase needs the scheme's minimum (MF column 13); an additional purchase and each
        /// instalment of a plan the additional minimum (MFE column 4).</summary>
        static int CheckAmount(Scheme Scheme, double Amount, string Kind)
        {
            return Amount < (Kind == "PurchaseAdditional" || Kind == "SIP" ? Scheme.MinAdditional : Scheme.MinAmount) ? BelowMinimum : 0;
        }

        int CheckRedemption(string Client, Scheme Scheme, double Units)
        {
            return Units <= 0 ? OrderBook.BadQuantity : Units > Held(Client, Scheme, null) ? UnitsShort : 0;
        }

        /// <summary>
        /// The units an investor holds of a scheme: bought less redeemed, by the open orders other than Except.
        /// </summary>
        double Held(string Client, Scheme Scheme, FundOrder Except)
        {
            return Math.Round(m_Orders.Where(o => o.Client == Client && o.Scheme == Scheme && o.Status == "Accepted" && o != Except)
                .Sum(o => o.Side == "Redeem" ? -o.Units : o.Units), 4);
        }

        static LegRecord Version(FundOrder Order, string Kind)
        {
            return new LegRecord { LegNo = 1, OrderLegNo = 1, TxnSubType = Kind, BidQty = (long)Math.Round(Order.Units), BidPrice = Order.Amount, IpoBidStatus = Order.Status, ExchangeRefNo = Order.Code, FolioAccountNo = Order.Folio };
        }

        /// <summary>
        /// The installments of the active plans that have come due since they were placed.
        /// </summary>
        public void Due(DateTime Day)
        {
            foreach (Plan plan in m_Plans.Where(p => p.Status == "Active" && p.Orders.Count < p.Installments))
            {
                DateTime next = Next(plan, DateTime.ParseExact(plan.Orders.Last().Date.ToString(), "yyyyMMdd", CultureInfo.InvariantCulture));
                if (next > Day.Date)
                    continue;
                FundOrder order = new FundOrder { Client = plan.Client, Scheme = plan.Scheme, Side = "SIP", Amount = plan.Amount, Units = Units(plan.Scheme, plan.Amount, 0, plan.Scheme.BuyPrice),
                    Date = long.Parse(next.ToString("yyyyMMdd")), DpId = plan.DpId, DpAccount = plan.DpAccount, Plan = plan.Code };
                plan.Orders.Add(order);
                Place(order);
            }
        }

        static DateTime Next(Plan Plan, DateTime Last)
        {
            string frequency = Plan.Frequency.ToUpperInvariant();
            DateTime next = frequency == "DAILY" ? Last.AddDays(1) : frequency == "WEEKLY" ? Last.AddDays(7) : frequency == "QUARTERLY" ? Last.AddMonths(3) : frequency == "YEARLY" ? Last.AddYears(1) : Last.AddMonths(1);
            return frequency == "DAILY" || frequency == "WEEKLY" ? next : new DateTime(next.Year, next.Month, Math.Min(Math.Max(1, Plan.Day), DateTime.DaysInMonth(next.Year, next.Month)));
        }

        public OrdersDetail Detail(FundOrder Order)
        {
            User investor = m_Users.Find(Order.Client);
            Plan plan = m_Plans.FirstOrDefault(p => p.Code == Order.Plan);
            return new OrdersDetail
            {
                OrderCode = Order.Code, ApplicationNO = "", ExchangeRefNo = Order.Code, UserCode = Order.Client, ClientName = investor == null ? Order.Client : investor.Name,
                fenbeNorUniqueSymbol = Order.Scheme.UniqueSymbol, Symbol = Order.Scheme.Symbol, Series = Order.Scheme.Series, ExDestination = "NSE",
                FundValue = Order.Scheme.Name, SchemeValue = Order.Scheme.Name, Side = Order.Side, BidType = "NA", IPOStatus = Order.Status, PaymentMode = Order.Side == "Redeem" ? "6" : "2",
                Amount = Order.Amount, MFAmount = Order.Side == "Redeem" && Order.Versions[0].BidPrice == 0 ? 0 : Order.Amount, MFUnits = Order.Units, NoOfOrdLegs = 1,
                NoOfPaymentRecs = (short)(plan == null ? 0 : plan.Installments), DPID = Order.DpId, DPAccountNo = Order.DpAccount
            };
        }

        SystematicOrders Detail(Plan Plan)
        {
            return new SystematicOrders
            {
                SystmaticTxnNo = Plan.Code, OrderCode = Plan.Orders[0].Code, MktInstrNo = Plan.Scheme.UniqueSymbol, ExchangeID = "NSE", FundValue = Plan.Scheme.Name, Side = "N",
                PaymentMode = "2", InvestmentFreq = Plan.Frequency.Length > 0 ? char.ToUpper(Plan.Frequency[0]) + Plan.Frequency.Substring(1).ToLowerInvariant() : "",
                SystmaticFreq = Plan.Day.ToString(), Amount = Plan.Amount, BalanceTxns = Plan.Status == "Active" ? Plan.Installments - Plan.Orders.Count : 0,
                DPID = Plan.DpId, DPAccountNo = Plan.DpAccount, IPOSysTxnSts = Plan.Status
            };
        }

        /// <summary>
        /// An investor's holding of a scheme in a folio: the units bought less redeemed at the scheme's NAV and what
        /// they cost; with its transactions when asked.
        /// </summary>
        Holding Holding(string Client, Scheme Scheme, List<FundOrder> Orders)
        {
            User investor = m_Users.Find(Client);
            string[] bank = Column(investor, 2);
            Holding holding = new Holding { UserCode = Client, fenbeNorUniqueSymbol = Scheme.UniqueSymbol, AccountNo = Orders[0].Folio, FundValue = Scheme.Name, NewSchemeValue = Scheme.Name,
                BankName = bank[0], MFBankAcNo = bank[1], NAVDate = Scheme.NavDate };
            holding.MFUnits = Held(Client, Scheme, null);
            holding.Amount = 0;
            holding.NAV = Scheme.Nav;
            holding.Cost = Math.Round(Orders.Where(o => o.Status == "Accepted").Sum(o => o.Side == "Redeem" ? -o.Amount : o.Amount), 2);
            holding.UnitsHeld = holding.MFUnits;
            holding.CurrentNAV = Scheme.Nav;
            holding.ValueOfHoldings = Math.Round(holding.MFUnits * Scheme.Nav, 2);
            return holding;
        }

        /// <summary>
        /// The fund units an investor holds in his DP account, a scheme each: bought less redeemed by the orders placed
        /// to a DP account, at the scheme's NAV.
        /// </summary>
        public IEnumerable<FenbeNor.ObjectFactory.Accounting.MFHolding> DpHoldings(string Client)
        {
            foreach (IGrouping<Scheme, FundOrder> orders in m_Orders.Where(o => o.Client == Client && o.Status == "Accepted" && !string.IsNullOrWhiteSpace(o.DpAccount)).GroupBy(o => o.Scheme))
            {
                double units = Math.Round(orders.Sum(o => o.Side == "Redeem" ? -o.Units : o.Units), 4);
                if (units > 0)
                    yield return new FenbeNor.ObjectFactory.Accounting.MFHolding { ExchUniqSymbol = orders.Key.UniqueSymbol, FundValue = orders.Key.Name, BenStockHeld = units,
                        TotalStockHeld = units, Nav = orders.Key.Nav, NavDate = orders.Key.NavDate, PresentVal = Math.Round(units * orders.Key.Nav, 2) };
            }
        }

        static Holding Transaction(FundOrder Order)
        {
            Holding entry = new Holding { UserCode = Order.Client, fenbeNorUniqueSymbol = Order.Scheme.UniqueSymbol, AccountNo = Order.Folio, FundValue = Order.Scheme.Name,
                NewSchemeValue = Order.Side + " " + Order.Code, Date = Order.Date, NAVDate = Order.Scheme.NavDate };
            entry.MFUnits = Order.Units;
            entry.Amount = Order.Amount;
            entry.TxnType = Order.Side == "Redeem" ? "S" : "B";
            entry.NAV = Order.Side == "Redeem" ? Order.Scheme.SellPrice : Order.Scheme.BuyPrice;
            return entry;
        }

        // ------------------------------------------------------------------ queries

        /// <summary>
        /// The records that answer a query (IPOQRYRQ), each a pair of its kind (O, L, A, C, Y, H, T) and the record:
        /// the books (S), plans (G), details (D), a bid's or fund order's history (B, M), holdings (H, P), a
        /// holding's transactions (A); J cancels a plan.
        /// </summary>
        public List<KeyValuePair<string, BaseObject>> Query(User User, InvOrders Query, long Date)
        {
            List<KeyValuePair<string, BaseObject>> records = new List<KeyValuePair<string, BaseObject>>();
            Func<string, BaseObject, KeyValuePair<string, BaseObject>> record = (kind, item) => new KeyValuePair<string, BaseObject>(kind, item);
            string client = User.IsInvestor ? User.Id : (Query.ClientID ?? "").Trim();
            string type = (Query.QueryType ?? "").Trim(), code = (Query.OrderCode ?? "").Trim(), status = (Query.IPOStatus ?? "").Trim();
            bool ipo = (Query.CIFFCode ?? "").Trim() == "IPO";
            Func<string, bool> selected = s => status == "" || status == "A" || (status == "1") == (s == "Accepted" || s == "Active");
            if (type == "S" && ipo)
                records.AddRange(m_Applications.Where(a => a.Client == client).Select(a => record("O", Detail(a))));
            else if (type == "S")
                records.AddRange(m_Orders.Where(o => o.Client == client && (Query.StartDate <= 0 || o.Date >= Query.StartDate) && (Query.EndDate <= 0 || o.Date <= Query.EndDate)
                    && selected(o.Status) && (Query.ExDestination ?? "ALL").Trim() != "BSE").Select(o => record("O", Detail(o))));
            else if (type == "G")
                records.AddRange(m_Plans.Where(p => p.Client == client && selected(p.Status)).Select(p => record("Y", Detail(p))));
            else if (type == "D" || type == "M")
            {
                Application application = ipo ? m_Applications.FirstOrDefault(a => a.Code == code && Sees(User, a.Client)) : null;
                FundOrder order = ipo ? null : m_Orders.FirstOrDefault(o => o.Code == code && Sees(User, o.Client));
                if (application != null)
                {
                    User investor = m_Users.Find(application.Client);
                    string[] address = (investor == null || investor.Investor == null ? "" : investor.Investor).Split('/').Select(p => p.Trim()).Concat(Enumerable.Repeat("", 7)).ToArray();
                    records.Add(record("O", Detail(application)));
                    if (application.PaymentMode != "2")
                        records.Add(record("C", application.Cheque));
                    records.AddRange(application.Bids.Select(b => record("L", Version(b, ""))));
                    records.Add(record("A", new JointDPDetailInfo { ApplicantName2 = application.Joint.ApplicantName2, ApplicantPAN2 = application.Joint.ApplicantPAN2, ApplicantName3 = application.Joint.ApplicantName3,
                        ApplicantPAN3 = application.Joint.ApplicantPAN3, ApplicantPAN = Column(investor, 0)[0],
                        AddressLine1 = address[4], AddressLine2 = address[5], AddressLine3 = address[6], CutoffFlag = application.Bids.Any(b => b.Price == 0) ? "Y" : "N" }));
                }
                else if (order != null && type == "D")
                {
                    records.Add(record("O", Detail(order)));
                    records.Add(record("L", Version(order, "")));
                }
                else if (order != null)
                    records.AddRange(order.Versions.Select(v => record("L", v)));
            }
            else if (type == "B")
                records.AddRange(m_Applications.Where(a => Sees(User, a.Client)).SelectMany(a => a.Bids).Where(b => b.RefNo == (Query.ExchangeRefNo ?? "").Trim())
                    .SelectMany(b => b.Versions).Select(v => record("L", v)));
            else if (type == "H" || type == "P" || type == "A")
            {
                string scheme = type == "A" ? Query.MkiNo.ToString() : (Query.fenbeNorUniqueSymbol ?? "").Trim();
                foreach (IGrouping<Scheme, FundOrder> orders in m_Orders.Where(o => o.Client == client && (type == "H" || o.Scheme.UniqueSymbol == scheme)).GroupBy(o => o.Scheme))
                {
                    Holding holding = Holding(client, orders.Key, orders.ToList());
                    if (type == "H" && holding.MFUnits == 0 && (Query.ZeroHoldFlag ?? "N").Trim() != "Y")
                        continue;
                    records.Add(record("H", holding));
                    if (type == "A")
                        records.AddRange(orders.Where(o => o.Status == "Accepted").Select(o => record("T", Transaction(o))));
                }
            }
            else if (type == "J")
            {
                Plan plan = m_Plans.FirstOrDefault(p => p.Code == code && Sees(User, p.Client));
                if (plan != null)
                {
                    plan.Status = "Cancelled";
                    records.Add(record("Y", Detail(plan)));
                }
            }
            return records;
        }

        /// <summary>
        /// An investor's details from the users file: the name, and the PAN, DP account, bank account, father's or
        /// husband's name, address, occupation and date of birth of its Investor column (PAN/DP ID-DP account/bank-bank
        /// account/father or husband/address line 1/line 2/line 3/city/state/pin code/country/occupation/yyyyMMdd).
        /// </summary>
        public InvestorDetailInfo Details(User User, string ClientID, Reply Reply)
        {
            User investor = Investor(User, ClientID);
            if (investor == null)
                return null;
            string[] dp = Column(investor, 1), bank = Column(investor, 2), parts = (investor.Investor ?? "").Split('/').Select(p => p.Trim()).Concat(Enumerable.Repeat("", 13)).ToArray();
            long birth;
            long.TryParse(parts[12], out birth);
            InvestorDetailInfo info = new InvestorDetailInfo { ClientID = investor.Id, FirstApplicantName = investor.Name, MiddleName = "", LastName = "",
                PanNumber = Column(investor, 0)[0], ContactNumber = "", EmailID = "", Nationality = "", InvResidAddrLine1 = parts[4], City = parts[7], Country = parts[10],
                FatherHusbandName = parts[3], InvOfficeAddrLine1 = parts[4], InvOfficeAddrLine2 = parts[5], InvOfficeAddrLine3 = parts[6], State = parts[8], PinCode = parts[9],
                Occupation = parts[11], DOB = birth };
            List<DPDetailInfo> dps = new List<DPDetailInfo>();
            if (dp[0].Length > 1)
            {
                DPDetailInfo account = new DPDetailInfo { DpNo = dp[0], DepName = dp[0].StartsWith("IN") ? "NSDL" : "CDSL", InvAccType = "BO", InvPrimAccHoldName = investor.Name, InvPrimHoldPan = info.PanNumber };
                account.InvDpAccNo = dp[1];
                dps.Add(account);
            }
            List<BankDetailInfo> banks = new List<BankDetailInfo>();
            if (bank[0].Length > 0)
                banks.Add(new BankDetailInfo { InvBankID = "1", InvBankAccNo = bank[1], InvBankName = bank[0], InvBankAccType = "SB", InvBankBranchName = "" });
            Reply.List(info, "InvDpInfoCount", dps);
            Reply.List(info, "InvBankDetailsCount", banks);
            return info;
        }

        /// <summary>
        /// A part of an investor's Investor column, split at its dash: 0 the PAN, 1 the DP ID and account, 2 the bank
        /// and its account; empty parts when there is none.
        /// </summary>
        static string[] Column(User User, int Part)
        {
            string[] parts = (User == null || User.Investor == null ? "" : User.Investor).Split('/');
            string text = Part < parts.Length ? parts[Part].Trim() : "";
            int dash = text.LastIndexOf('-');
            return dash < 0 ? new[] { text, "" } : new[] { text.Substring(0, dash), text.Substring(dash + 1) };
        }
    }
}
