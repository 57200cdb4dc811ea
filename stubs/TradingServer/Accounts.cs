// The investors' accounts of the stand-in trading server: each investor's cash and holdings. The starting cash and
// holdings come from TradingServerAccounts.txt beside the users file; the day's trades (from the order book),
// cash withdrawals and stock transfers change them, kept in memory until the server stops. The statements, the
// cash withdrawal and the stock transfer screens ask for them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Accounting;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.ObjectFactory.Transfers;

namespace FenbeNor.TradingServer
{
    /// <summary>
    /// One stock of an account: the quantity in the demat (POA) account and in the collateral pool (BEN), each as it
    /// opened the day and as transfers have moved it since.
    /// </summary>
    sealed class Stock
    {
        public Instrument Item;
        public long OpeningDemat, DematIn, DematOut, OpeningPool, PoolIn, PoolOut;
        public double AveragePrice;

        public long Demat
        {
            get { return OpeningDemat + DematIn - DematOut; }
        }

        public long Pool
        {
            get { return OpeningPool + PoolIn - PoolOut; }
        }
    }

    sealed class Account
    {
        public double OpeningCash, Withdrawn;
        public readonly Dictionary<Instrument, Stock> Stocks = new Dictionary<Instrument, Stock>();
    }

    /// <summary>
    /// A row of the stock statement and of the stock statement of a symbol, as their templates (STOCKSTMTINFO)
    /// carry it: the product as its code and the description as name~group, which the terminal's row splits; then
    /// its exchanges (NoOfRecords), the one of its instrument.
    /// </summary>
    sealed class StockHolding : BaseObject
    {
        public string ClientID { get; set; }
        public string ClientName { get; set; }
        public string ExDestination { get; set; }
        public string Symbol { get; set; }
        /// <summary>
        /// The instrument's code in its key EXCH-PRODUCT-CODE, by which the terminal looks a debt holding up.
        /// </summary>
        public string UserDPAccNo { get; set; }
        public string Product { get; set; }
        public string Description { get; set; }
        public long DPQty { get; set; }
        public long BalancePOA { get; set; }
        public long BalanceMargin { get; set; }
        public long BalanceUnderStlBought { get; set; }
        public long BalanceUnderStlSold { get; set; }
        public long BalanceNetQty { get; set; }
        public double StockAvgPrice { get; set; }
        public double LastTradePrice { get; set; }
        public double BalanceMktValue { get; set; }
        public double RealisedProfitLoss { get; set; }
        public double UnRealisedProfitLoss { get; set; }
        public short NoOfRecords { get; set; }
    }

    sealed class Accounts
    {
        // Response codes of a refused withdrawal or transfer; the terminal shows the language resource of the code.
        public const int OverFreeCash = 2301, OverStock = 2302, UnknownAccount = 2303;

        readonly Market m_Market;
        readonly OrderBook m_Book;
        readonly Users m_Users;
        readonly Dictionary<string, Account> m_Accounts = new Dictionary<string, Account>(StringComparer.OrdinalIgnoreCase);
        long m_LastReference = 7000000;

        /// <summary>
        /// One investor a line: UserID|Cash|SYMBOL=QTY,... (the holdings, in the demat account, at the previous close);
        /// blank lines and lines starting with # are skipped. An investor with no line starts with nothing.
        /// </summary>
        public Accounts(string File, Users Users, Market Market, OrderBook Book)
        {
            m_Users = Users;
            m_Market = Market;
            m_Book = Book;
            if (!System.IO.File.Exists(File))
                return;
            foreach (string line in System.IO.File.ReadAllLines(File))
            {
                if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#"))
                    continue;
                string[] fields = line.Split('|');
                Account account = new Account { OpeningCash = fields.Length > 1 ? double.Parse(fields[1].Trim(), System.Globalization.CultureInfo.InvariantCulture) : 0 };
                foreach (string stock in (fields.Length > 2 ? fields[2] : "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] pair = stock.Split('=');
                    Instrument item = m_Market.Instruments.FirstOrDefault(i => i.Symbol.Equals(pair[0].Trim(), StringComparison.OrdinalIgnoreCase));
                    if (item != null && pair.Length == 2)
                        account.Stocks[item] = new Stock { Item = item, OpeningDemat = long.Parse(pair[1].Trim()), AveragePrice = item.PreviousClose };
                }
                m_Accounts[fields[0].Trim()] = account;
            }
        }

        /// <summary>
        /// The investor's account that the user may see (an investor only its own, a dealer any investor's), or null.
        /// </summary>
        public Account Find(User User, string ClientID, out User Investor)
        {
            Investor = m_Users.Find(string.IsNullOrWhiteSpace(ClientID) && User.IsInvestor ? User.Id : ClientID);
            if (Investor == null || !Investor.IsInvestor || (User.IsInvestor && Investor != User))
                return null;
            if (!m_Accounts.ContainsKey(Investor.Id))
                m_Accounts[Investor.Id] = new Account();
            return m_Accounts[Investor.Id];
        }

        IEnumerable<Orders> Trades(User Investor)
        {
            return m_Book.Trades.Where(t => OrderBook.Sees(Investor, t));
        }

        static long Bought(IEnumerable<Orders> Trades, Instrument Item)
        {
            return Trades.Where(t => t.UniqueSymbol == Item.UniqueSymbol && OrderBook.IsBuy(t)).Sum(t => t.TradedQty);
        }

        static long Sold(IEnumerable<Orders> Trades, Instrument Item)
        {
            return Trades.Where(t => t.UniqueSymbol == Item.UniqueSymbol && !OrderBook.IsBuy(t)).Sum(t => t.TradedQty);
        }

        /// <summary>
        /// The cash the investor may use: the cleared cash, less the day's purchases and the open buy orders, plus the
        /// day's sales.
        /// </summary>
        public double FreeCash(User Investor, Account Account)
        {
            List<Orders> trades = Trades(Investor).ToList();
            double open = m_Book.Orders.Where(o => OrderBook.Sees(Investor, o) && OrderBook.IsOpen(o) && OrderBook.IsBuy(o))
                .Sum(o => o.RemainingQty * (o.Price > 0 ? o.Price : (m_Market.Find(o.UniqueSymbol) ?? new Instrument()).Last));
            return Math.Round(Account.OpeningCash - Account.Withdrawn - trades.Where(OrderBook.IsBuy).Sum(t => t.TradeValue)
                + trades.Where(t => !OrderBook.IsBuy(t)).Sum(t => t.TradeValue) - open, 4);
        }

        /// <summary>
        /// The cash statement's summary: the cash at the previous and the current settlement, the cleared cash after
        /// the day's withdrawals, and the free cash.
        /// </summary>
        public CashStament Cash(User Investor, Account Account, long Date)
        {
            CashStament cash = new CashStament();
            cash.PreviousSYPDate = long.Parse(DateTime.Today.AddDays(-1).ToString("yyyyMMdd"));
            cash.CurrentSYPDate = Date;
            cash.PreSettlementBalance = Account.OpeningCash;
            cash.OpeningClearedCash = Account.OpeningCash;
            cash.ClosingClearedCash = Math.Round(Account.OpeningCash - Account.Withdrawn, 4);
            cash.FreeCash = FreeCash(Investor, Account);
            return cash;
        }

        /// <summary>
        /// The margin statement: the cleared cash, the option premium paid and received (the day's option purchases
        /// and sales), and per product traded (equity 5, debt 9, options 13) the day's purchases and sales, the profit
        /// or loss at the last price and the margin held; the limits are the free cash.
        /// </summary>
        public MarginStatementDetailInfo Margin(User Investor, Account Account, Reply Reply)
        {
            MarginStatementDetailInfo statement = new MarginStatementDetailInfo();
            statement.ClosingBalance = Math.Round(Account.OpeningCash - Account.Withdrawn, 4);
            statement.ShowStockMarginDetails = "N";
            double free = FreeCash(Investor, Account);
            List<PositionDetailInfo> positions = m_Book.Positions(Investor);
            List<MarginStatementSegmentInfo> segments = new List<MarginStatementSegmentInfo>();
            foreach (string product in new[] { "5", "9", "13" })
            {
                List<PositionDetailInfo> own = positions.Where(p => (m_Market.Find(p.UniqueSymbol) ?? new Instrument()).Product == product).ToList();
                MarginStatementSegmentInfo segment = new MarginStatementSegmentInfo();
                segment.Product = product;
                segment.IntradayFlag = "Y";
                segment.DeliveryCarryfwdFlag = "Y";
                segment.IntradayLimits = free;
                segment.DlvyCarryfwdLimits = free;
                segment.EQPurchases = Math.Round(own.Sum(p => p.BuyTradedValue), 4);
                segment.EquitySalesProceeds = Math.Round(own.Sum(p => p.SellTradedValue), 4);
                segment.TradingGain = Math.Round(own.Where(p => p.MTMProfitLoss > 0).Sum(p => p.MTMProfitLoss), 4);
                segment.TradingLoss = Math.Round(-own.Where(p => p.MTMProfitLoss < 0).Sum(p => p.MTMProfitLoss), 4);
                segment.MarginHeld = Math.Round(own.Sum(p => p.MarginHeld), 4);
                segments.Add(segment);
            }
            statement.OptionPremiumPaid = segments[2].EQPurchases;
            statement.OptionPremiumReceived = segments[2].EquitySalesProceeds;
            Reply.List(statement, "NoOfSections", segments);
            return statement;
        }

        /// <summary>
        /// The instruments of the trades that are stocks: options and spreads (product 13) left out.
        /// </summary>
        IEnumerable<Instrument> Stocks(IEnumerable<Orders> Trades)
        {
            return Trades.Select(t => m_Market.Find(t.UniqueSymbol)).Where(i => i != null && i.Product != "13");
        }

        /// <summary>
        /// The stock statement: per stock held or traded today, the demat and pool quantities, the day's bought and
        /// sold quantities under settlement, and their value and profit or loss at the last price; per exchange, the most
        /// that may be sold: what is held and bought, less the day's sales and open sell orders.
        /// </summary>
        public List<StockHolding> Holdings(User Investor, Account Account, Reply Reply)
        {
            List<Orders> trades = Trades(Investor).ToList();
            IEnumerable<Instrument> items = Account.Stocks.Keys.Union(Stocks(trades));
            List<StockHolding> holdings = new List<StockHolding>();
            foreach (Instrument item in items.Distinct())
            {
                Stock stock = Stock(Account, item);
                long bought = Bought(trades, item), sold = Sold(trades, item);
                double boughtValue = trades.Where(t => t.UniqueSymbol == item.UniqueSymbol && OrderBook.IsBuy(t)).Sum(t => t.TradeValue);
                double soldValue = trades.Where(t => t.UniqueSymbol == item.UniqueSymbol && !OrderBook.IsBuy(t)).Sum(t => t.TradeValue);
                long held = stock.Demat + stock.Pool;
                StockHolding holding = new StockHolding { ClientID = Investor.Id, ClientName = Investor.Name, ExDestination = item.Exchange, Symbol = item.Symbol, UserDPAccNo = item.Symbol };
                holding.Product = item.Product;
                holding.Description = item.Name + "~" + (item.Product == "9" ? "DEBT" : "EQ");
                holding.DPQty = held;
                holding.BalancePOA = stock.Demat;
                holding.BalanceMargin = stock.Pool;
                holding.BalanceUnderStlBought = bought;
                holding.BalanceUnderStlSold = sold;
                holding.BalanceNetQty = held + bought - sold;
                holding.StockAvgPrice = held + bought == 0 ? 0 : Math.Round((held * stock.AveragePrice + boughtValue) / (held + bought), 4);
                holding.LastTradePrice = item.Last;
                holding.BalanceMktValue = Math.Round(holding.BalanceNetQty * item.Last, 4);
                holding.RealisedProfitLoss = Math.Round(soldValue - sold * holding.StockAvgPrice, 4);
                holding.UnRealisedProfitLoss = Math.Round(holding.BalanceNetQty * (item.Last - holding.StockAvgPrice), 4);
                Reply.List(holding, "NoOfRecords", new[] { new FenbeNor.ObjectFactory.Accounting.StockStmtExchangeWiseInfo { ExDestination = item.Exchange,
                    BalanceCurrentStlBought = bought, BalanceCurrentStlSold = sold, BalanceCurrentSettlementShortSold = Math.Max(0, sold - held - bought),
                    LmtNetAvailOrBlkCurrentStl = bought - sold, LmtMaxAvailForSale = Math.Max(0, held + bought - Blocked(Investor, trades, item)) } });
                holdings.Add(holding);
            }
            return holdings;
        }

        /// <summary>
        /// The holdings of one symbol of every investor the user sees (the dealer's stock statement of a symbol).
        /// </summary>
        public Reply Holders(User User, string Symbol)
        {
            Reply holdings = new Reply();
            foreach (User investor in m_Users.Investors.Where(u => !User.IsInvestor || u == User))
            {
                User found;
                Account account = Find(User, investor.Id, out found);
                foreach (StockHolding holding in Holdings(investor, account, holdings).Where(h => h.Symbol.Equals((Symbol ?? "").Trim(), StringComparison.OrdinalIgnoreCase)))
                    holdings.Add(holding);
            }
            return holdings;
        }

        Stock Stock(Account Account, Instrument Item)
        {
            Stock stock;
            if (!Account.Stocks.TryGetValue(Item, out stock))
                stock = new Stock { Item = Item, AveragePrice = Item.PreviousClose };
            return stock;
        }

        /// <summary>
        /// The day's pay-in and pay-out: the net quantity of each stock traded today, received (above 0) or delivered
        /// (below 0) at the settlement three days on.
        /// </summary>
        public PayInPayOut PayIn(User Investor, long Date, Reply Reply)
        {
            List<Orders> trades = Trades(Investor).ToList();
            PayInPayOut payIn = new PayInPayOut { ViewType = "D", ExDestination = "", Date = Date };
            List<ExchWiseCashOrStockPayInPayOut> exchanges = new List<ExchWiseCashOrStockPayInPayOut>();
            foreach (var exchange in Stocks(trades).Distinct().GroupBy(i => i.Exchange))
            {
                ExchWiseCashOrStockPayInPayOut perExchange = new ExchWiseCashOrStockPayInPayOut { ExDestination = exchange.Key };
                DateWisePayInPayOutStockSummary day = new DateWisePayInPayOutStockSummary();
                day.SettlementNo = Date;
                day.SettlementEndDate = long.Parse(DateTime.Today.AddDays(3).ToString("yyyyMMdd"));
                Reply.List(day, "NoOfStocks", exchange.Select(i => new PayInPayOutSummary
                {
                    DisplaySymbol = i.Symbol, ExchangeSymbol = i.ExchangeSymbol ?? i.Symbol, Product = i.Product == "9" ? "DEBT" : "EQUITY",
                    InstrumentGroup = i.Product == "9" ? "DEBT" : "EQ", Quantity = Bought(trades, i) - Sold(trades, i)
                }).Where(s => s.Quantity != 0).ToList());
                Reply.List(perExchange, "NoOfDates", new List<DateWisePayInPayOutStockSummary> { day });
                exchanges.Add(perExchange);
            }
            Reply.List(payIn, "NoOfRecords", exchanges);
            return payIn;
        }

        /// <summary>
        /// The stock transfer screen's list: per stock, the demat and pool quantities as they opened, moved in and
        /// out since, what may be withdrawn and what open sell orders and the day's sales block.
        /// </summary>
        public List<StockDetailQuery> TransferList(User Investor, Account Account)
        {
            List<Orders> trades = Trades(Investor).ToList();
            List<StockDetailQuery> list = new List<StockDetailQuery>();
            foreach (Stock stock in Account.Stocks.Values)
            {
                long blocked = Math.Min(stock.Demat, Blocked(Investor, trades, stock.Item));
                StockDetailQuery row = new StockDetailQuery();
                row.INSCode = stock.Item.Symbol;
                row.POAOPeningQty = stock.OpeningDemat;
                row.InwardTransfer = stock.DematIn;
                row.OutwardTrnsORWithDrawals = stock.DematOut;
                row.BlockForSalePOA = blocked;
                row.AvlWithDrawPOA = stock.Demat - blocked;
                row.PoolOpeningQty = stock.OpeningPool;
                row.PoolInwardTrans = stock.PoolIn;
                row.PoolOutwardTrnsORWithDrawals = stock.PoolOut;
                row.BlockForSaleBEN = 0;
                row.AvlWithDrawBEN = stock.Pool;
                list.Add(row);
            }
            return list;
        }

        long Blocked(User Investor, List<Orders> Trades, Instrument Item)
        {
            return Sold(Trades, Item) + m_Book.Orders.Where(o => OrderBook.Sees(Investor, o) && OrderBook.IsOpen(o) && !OrderBook.IsBuy(o) && o.UniqueSymbol == Item.UniqueSymbol).Sum(o => o.RemainingQty);
        }

        /// <summary>
        /// A cash withdrawal (TransactionType W) of at most the free cash; a transfer between margin groups (G) moves
        /// nothing, there being one group. Code is 0 or why it is refused.
        /// </summary>
        public Transfers Withdraw(User User, Transfers Request, out int Code)
        {
            User investor;
            Account account = Find(User, Request.ClientID, out investor);
            Transfers reply = new Transfers { ClientID = Request.ClientID, TxnReferenceNo = "" };
            Code = account == null ? UnknownAccount : Request.Amount <= 0 || Request.Amount > FreeCash(investor, account) ? OverFreeCash : 0;
            if (Code != 0)
            {
                reply.ResponseMessage = Code == OverFreeCash ? "The amount is over the free cash" : "No such investor";
                return reply;
            }
            if ((Request.TransactionType ?? "").Trim() != "G")
                account.Withdrawn += Math.Round(Request.Amount, 4);
            reply.TxnReferenceNo = "C" + (++m_LastReference);
            reply.ResponseMessage = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} of {1:#,0.00} accepted, free cash {2:#,0.00}",
                (Request.TransactionType ?? "").Trim() == "G" ? "Group transfer" : "Withdrawal", Request.Amount, FreeCash(investor, account));
            return reply;
        }

        /// <summary>
        /// A stock transfer of TradingCode's Quantity: demat to pool (POATOBNTR), pool to demat (BNTOPOATR), or out to
        /// another depository account from the demat (WTDRFRBEN) or the pool (WTDRFRPOA), of at most what may be
        /// withdrawn there.
        /// </summary>
        public Transfers Transfer(User User, Transfers Request, out int Code)
        {
            User investor;
            Account account = Find(User, Request.ClientID, out investor);
            Transfers reply = new Transfers { ClientID = Request.ClientID, TxnReferenceNo = "" };
            Stock stock = account == null ? null : account.Stocks.Values.FirstOrDefault(s => s.Item.Symbol.Equals((Request.TradingCode ?? "").Trim(), StringComparison.OrdinalIgnoreCase));
            string type = (Request.TransactionType ?? "").Trim();
            bool fromDemat = type == "POATOBNTR" || type == "WTDRFRBEN";
            long available = stock == null ? 0 : fromDemat ? stock.Demat - Math.Min(stock.Demat, Blocked(investor, Trades(investor).ToList(), stock.Item)) : stock.Pool;
            Code = account == null ? UnknownAccount : Request.Quantity <= 0 || Request.Quantity > available ? OverStock : 0;
            if (Code != 0)
            {
                reply.ResponseMessage = Code == OverStock ? "The quantity is over the stock available" : "No such investor";
                return reply;
            }
            if (fromDemat)
                stock.DematOut += Request.Quantity;
            else
                stock.PoolOut += Request.Quantity;
            if (type == "POATOBNTR")
                stock.PoolIn += Request.Quantity;
            else if (type == "BNTOPOATR")
                stock.DematIn += Request.Quantity;
            reply.TxnReferenceNo = "S" + (++m_LastReference);
            reply.ResponseMessage = string.Format("Transfer of {0} {1} accepted: demat {2}, collateral {3}", Request.Quantity, stock.Item.Symbol, stock.Demat, stock.Pool);
            return reply;
        }
    }
}
