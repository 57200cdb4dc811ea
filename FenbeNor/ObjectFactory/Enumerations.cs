/*
 * Defines the enumerations shared across the object layer for accounts, orders, books, charts,
 * connections, files, grid data types and user status. Some members carry a StringValue attribute
 * holding a text label. ActiveEnums, BookType and FileType each give one value two names.
 * Comparisons by value treat such names as equal, while Enum.ToString on that value may return
 * either name. Enums that start at 1, such as AccountHoldingType and Exchanges, leave 0 without a
 * name, and 0 is what an unset field holds.
 */
using System;
using System.Reflection.Emit;
using Dapfor.Net.Data;
namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Numbered from 1, so an unset field holds 0, which matches no member and fails
    /// Enum.IsDefined. None is 4, not the default.
    /// </summary>
    public enum AccountHoldingType
    {

        [StringValue("Single")]
        Single = 1,
        [StringValue("Joint")]
        Joint = 2,
        [StringValue("EitherorSurvivors")]
        EitherorSurvivors = 3,
        [StringValue("None")]
        None = 4
    }

    /// <summary>
    /// None has no explicit value, so it takes one more than the member before it: MFstock is 14,
    /// so None is 15.
    /// </summary>
    public enum AccountQueryType
    {
        CashStmt = 0,
        MrgnLmtStmt = 1,                   
        StockStmt = 2,
        CshReceivables = 3,
        StkReceivables = 4,
        CshPayables = 5,
        StkPayables = 6,
        CashPayInOut = 7,
        StkPayInOut = 8,
        MrgnFundStk = 9,
        MrgnRiskAlert = 10,
        Auction = 11,
        StkAuction = 12,
        CashWithdraw = 13,
        MFstock = 14,
        None
    }

    /// <summary>
    /// Values run from 0 to 12, with None at 13. A new member placed between Opep and None with no
    /// explicit value would also get 13 and share None's value.
    /// </summary>
    public enum AccountingHead
    {
        Eqpp = 0,
        Eqsp = 1,
        Eqtg = 2,
        Eqtl = 3,
        Futg = 4,
        Fumg = 5,
        Fuml = 6,
        Fusg = 7,
        Fusl = 8,
        Oppp = 9,
        Oppr = 10,
        Opal = 11,
        Opep = 12,
        None = 13
    }

    public enum ActionCode
    {
        Add = 0,
        Update = 1,
        Delete = 2,
        None = 3
    }
    /// <summary>
    /// ActiveExchange is an alias, so ActiveEnums.ActiveExchange == ActiveEnums.Active is true. A
    /// switch statement cannot list both as separate case labels, because they are the same
    /// constant.
    /// </summary>
    [Serializable]
    public enum ActiveEnums
    {
        All = 0,
        Active = 1,
        InActive = 2,
        // The exchange list's loader asks for its active exchanges under this name.
        ActiveExchange = Active
    }

    public enum AlertPriority
    {
        All = 0,
        High = 1,
        Medium = 2,
        Low = 3,
        None = 4
    }

    public enum AlertType
    {
        Price = 0,
        Index = 1,
        None = 2
    }

    /// <summary>
    /// Starts at 1, so 0 is not a member. The StringValue texts contain spaces and so differ from
    /// the member names.
    /// </summary>
    public enum AlgOrderType
    {

        [StringValue("SOR Order")]
        SorOrder = 1,
        [StringValue("Conditional Order")]
        ConditionalOrder = 2
    }



    public enum AssignmentFlag
    {
        Exercise = 0,
        Assigned = 1,
        None = 2
    }

    /// <summary>
    /// NONE sits at 402, far from the run of 0 to 4, so casting any int from 5 to 401 gives a value
    /// with no name.
    /// </summary>
    public enum BidType
    {
        [StringValue("Fixed")]
        F = 0,
        [StringValue("BookBuilding")]
        B = 1,
        [StringValue("YES")]
        Y = 2,
        [StringValue("NO")]
        N = 3,
        [StringValue("NA")]
        Z = 4,
        [StringValue("NONE")]
        NONE = 402
    }

    /// <summary>
    /// Uses the same 402 for None as BidType, while the named codes start at 0.
    /// </summary>
    public enum BidderType
    {
        [StringValue("Retail")]
        RTL = 0,
        [StringValue("Non-Institutional")]
        NIB = 1,
        [StringValue("None")]
        None = 402
    }

    /// <summary>
    /// Members before the aliases take implicit values counting from 0. Inserting one in the middle
    /// shifts every later value and changes which member any stored number maps to. Names that
    /// differ only in case or spelling, such as CashStatement and CASHSTATEMENT, are separate
    /// values.
    /// </summary>
    [Serializable]
    public enum BookType
    {
        LocalOrderBook,
        LocalOrderBookSplit,
        LocalTradeBook,
        LocalTradeBookSplit,
        LocalPositionBook,
        LocalSpreadOrderBook,
        QueryOrderBook,
        QueryOrderBookSplit,
        QueryTradeBook,
        QueryTradeBookSplit,
        QuerySpreadOrderBook,
        QueryPositionBook,
        QueryCurrencyPositionBook,
        QueryCommodityPositionBook,
        MarginStatement,
        EquityPosition,
        EquityDerivativePosition,
        CommodityPosition,
        CurrencyPosition,
        EquityMargin,
        StockStatement,
        CashStatement,
        CashTransferQuery,
        CashTransfer,
        StockTransferQuery,
        StockTransfer,
        StockPayInPayOut,
        MarketNews,
        InvestorDetails,
        IPOOrderBook,
        MFORDERBOOK,
        MFSYSORDERBOOK,
        MFHolding,
        MFHoldinDetail,
        DPHolding,
        StrategyOrderBook,
        StrategyTrackBook,
        DebtPosition,
        DebtMargin,
        CombinedPosition,
        SORQueryOrderBook,
        SORQueryTradeBook,
        SORMarketSnapshot,
        TradesCancellationBook,
        InvestorMappingDetails,
        DealerStockStatement,
        DealerQueryOrderBook,
        MMQueryOrderBook,
        MMQueryTradeBook,
        NORMAL,
        CASHSTATEMENT,
        CashStement,
        Nothing,
        GetInvestorMappingDetails,
        EQMRGS,
        DEBTMRGS,
        Margin,
        NormalOrderBook,
        SpecialOrderBook,
        NormalModifyBook,
        SpecialModifyBook,
        DealerQuoteBook,
        PercentageOrderBook,
        CoverOrderBook,
        TradeBook,
        OddLot,
        Portfolio,
        BOH,
        FutureAndOption,
        Commodities,
        CurrencyDerivative,
        OB,
        TB,
        None,
        MarginLimitOrder,
        QUERY_NOTIONAL_BILLOUTSTANDING,
        QUERY_MTM_OUTSTANDING_NOTIONAL,
        QUERY_ACCOUNT_STATEMENT,
        QUERY_EXPOSURE,
        QUERY_MARGIN_REQUIRED_LIVE,
        ACCOUNNT_OTC,
        MARGIN_REQUIRED_PENDING_EOD,
        BookStockStmt,
        BookPayInPayOut,
        BookMyHoldings,
        BookUnknown,
        SERIES_SEARCH,
        STOCK_TRANSFER,
        ORDERBOOK,
        DEALERORDERBOOK,
        TRADEBOOK,
        TRADECANCELLATION,
        SPREADORDERBOOK,
        MMQUERYORDERBOOK,
        MMQUERYTRADEBOOK,
        BROKER,
        Funds,
        BookEQPosition,
        BookDEBTPosition,
        BookEQDNRPosition,
        BookCommodityPosition,
        BookCurrencyPosition,
        News,
        Cash,
        STATEMENT,
        TradeBlotter,
        CASHBALANCE,
        StockBalance,
        PositionReport,
        MarginReport,
        MARKETNEWS,
        GreetingQuery,
        Announcement,
        AccountQuickInformation,
        Favorite,
        CashTransaction,
        CashFlow,
        CreditCode,
        Payment,
        Withdrawal,
        PasswordChange,
        InstrumentMaster,
        BrokerMaster,
        SubAccountMaster,
        DALVEVIKCommand,
        DALVEVIKCommandQuery,
        FundTransfer,
        FundTransferQuery,
        OrderBook,
        MMOrderBook,
        MMTradeBook,
        IpoOrderBook,
        MfOrderBook,
        MfSysOrderBook,
        MutualFundHolding,
        HoldingsDetailQuery,
        // MFTransactionBookHeader reads, under these names, the mutual fund books that its hosts
        // (InvTransactionBooks, HoldingDetail) set under the names above.
        MutualFundOrderBook = MfOrderBook,
        MutualFundSystematicBook = MfSysOrderBook,
        MutualFundTransactionBook = MutualFundHolding,
        /// <summary>
        /// A member added after this line with no explicit value takes HoldingsDetailQuery plus
        /// one. That is a fresh value, because implicit numbering continues from the alias.
        /// </summary>
        MutualFundSystemOrderBook = HoldingsDetailQuery

    };

    /// <summary>
    /// Numbered from 1 to 3 with no None member, so an unset field holds 0, which has no name.
    /// </summary>
    public enum BrokerClientType
    {
        [StringValue("Local-Local")]
        LocalLocal = 1,
        [StringValue("Local-Foreign")]
        LocalForeign = 2,
        [StringValue("Foreign-Foreign")]
        ForeignForeign = 3
    }

    public enum BrokerType
    {
        LocLcc = 0,
        LocFor = 1,
        ForFor = 2,
        None = 3
    }

    /// <summary>
    /// Both is its own value, 2, not a bit combination of AutoSqrOff and BulkDelete. The enum has
    /// no Flags attribute, and AutoSqrOff is 0.
    /// </summary>
    public enum BulkDeleteAction
    {
        AutoSqrOff = 0,
        BulkDelete = 1,
        Both = 2,
        None = 3,
    }

    /// <summary>
    /// Cheque is 1 here but 0 in CashInstrumentType, so a cast by number between these two enums
    /// changes the member.
    /// </summary>
    public enum CashInstType
    {
        DD = 0,
        Cheque = 1,
        Collaterals = 2
    }

    public enum CashInstrumentType
    {
        Cheque = 0,
        DmtDraft = 1,
        Colatral = 2,
        Others = 3,
        OutStandingCheque = 4,
        HighValueCheque = 5,
        None = 6
    }

    /// <summary>
    /// Codes 1 to 3 plus NONE at 402, the same value BidType and BidderType use for none; 0 has no
    /// name.
    /// </summary>
    public enum CashMargin
    {
        [StringValue("DELIVERY")]
        DELIVERY = 1,
        [StringValue("INTRADAY")]
        INTRADAY = 2,
        [StringValue("CARYFWD")]
        CARYFWD = 3,
        [StringValue("NONE")]
        NONE = 402
    }

    /// <summary>
    /// Here NONE is 0 and so is also the default of an unset field, while CashMargin puts NONE at
    /// 402. A cast by number from CashMargin NONE lands on no member here.
    /// </summary>
    public enum CashMarginExpanded
    {
        [StringValue("None")]
        NONE = 0,
        [StringValue("Carry Forward")]
        CF = 1,
        [StringValue("Intra-Day")]
        ID = 2
    }

    /// <summary>
    /// Codes run from 0 to 23, with None at 24, one past the last.
    /// </summary>
    public enum CashSettledTransactionType
    {
        OpenCashBal = 0,
        BankTransfer = 1,
        WithDrawReq = 2,
        AddCash = 3,
        ChqClear = 4,
        PreStlBal = 5,
        CloseBal = 6,
        Exception = 7,
        CorpActCredit = 8,
        lCorpActDebit = 9,
        IdEqProfit = 10,
        IdEqLoss = 11,
        DelEqSale = 12,
        DelEqPur = 13,
        OptPremRcvd = 14,
        OptPremPaid = 15,
        FODlyMTMPft = 16,
        FODlyMTMLoss = 17,
        OptExcer = 18,
        OptAssign = 19,
        FOIdProfit = 20,
        FOIdLoss = 21,
        FOFinalMTMPft = 22,
        FOFinalMTMLoss = 23,
        None = 24
    }

    public enum CashTransactionType
    {
        OnlineCT = 0,
        Instruments = 1,
        Withdrawal = 2,
        Clearance = 3,
        OnlineCTResp = 4
    }

    public enum ChangeIndicator
    {
        Up = 0,
        Down = 1,
        None = 2
    }

    /// <summary>
    /// None is 0 and so the default. Pairs with close names, such as ScriptVolume (14) and
    /// ScripVolume (17), are distinct values.
    /// </summary>
    public enum ChartType
    {
        None = 0,
        LtpVolume = 1,
        LtpIndexVolume = 2,
        Index = 3,
        AppendIndex = 4,
        IndexVolume = 5,
        LtpIndex = 6,
        Ltp = 7,
        Script = 8,
        AppendedIndex = 9,
        AppendedScript = 10,
        NoData = 11,
        ScriptIndexVolume = 12,
        ScriptIndex = 13,
        ScriptVolume = 14,
        ScripIndexVolume = 15,
        ScripIndexLine = 16,
        ScripVolume = 17,
        ScripLine = 18,
        IndexLine = 19,
        LineChart = 20,
        JapaneseCandlestick = 21,
        JapaneseCandlestickVolumeChart = 22,
        BarChart = 23,
        BarVolumeChart = 24,
        AreaChart = 25
    }

    /// <summary>
    /// None is 8, below MF (9) and SP (10). So None is not the largest value, and a check such as
    /// value &lt; None leaves those two out.
    /// </summary>
    public enum CIFCode
    {
        EquityShares = 0,
        Future = 1,
        CallAmericanOption = 2,
        PutAmericanOption = 3,
        CallEuropeanOption = 4,
        PutEuropeanOption = 5,
        EquityUnit = 6,
        tcifIPO = 7,
        None = 8,
        MF = 9,
        SP = 10,
    }

    public enum CTODStatus
    {
        Ack = 0,
        Accept = 1,
        Reject = 2,
        None = 3
    }

    public enum ClientAppType
    {
        Browser = 0,
        GUI = 1,
        None = 2
    }

    public enum Capacity
    {
        Proprietary = 0,
        Individual = 1,
        None = 2
    }

    /// <summary>
    /// ClientTypeAll is an ordinary value, 2, not a combination of the other two.
    /// </summary>
    public enum ClientType
    {
        Registered = 0,
        External = 1,
        ClientTypeAll = 2
    }

    /// <summary>
    /// None is 5, with five more members numbered after it, so None is not an upper bound.
    /// </summary>
    public enum ColumnFilterTypes
    {
        ValueEqualityCheckBoxFilter = 0,
        ValueEqualityDropdownFilter = 1,
        NumericComparingFilter = 2,
        DateFilter = 3,
        StringFilter = 4,
        None = 5,
        CheckBox = 6,
        ComboBox = 7,
        NumericComparison = 8,
        NumericText = 9,
        Text = 10
    }

    /// <summary>
    /// Values run from 0 to 21 with no None member, so the default is SetupInteractive.
    /// </summary>
    public enum ConnectionAttributesType
    {
        SetupInteractive = 0,
        PrimaryInteractive = 1,
        BackupInteractive = 2,
        Download = 3,
        MultiCast = 4,
        PriceQuery = 5,
        WebURL = 6,
        Streaming = 7,
        WebClient = 8,
        WebSocket = 9,
        Logon = 10,
        Interactive = 11,
        InteractiveBackup = 12,
        PriceFeed = 13,
        HttpStreaming = 14,
        BroadCast = 15,
        FtpClient = 16,
        RMWEB = 17,
        Web = 18,
        Primary = 19,
        PrimaryHost = 20,
        HTTPUser = 21
    }

    /// <summary>
    /// Default is 6, not 0, so an unset field holds CenterToScreen.
    /// </summary>
    public enum ControlLocation
    {
        CenterToScreen = 0,
        CenterToParent = 1,
        TopLeft = 2,
        TopRight = 3,
        BottomLeft = 4,
        BottomRight = 5,
        Default = 6,
        Right = 7,
        New = 8,
        Left = 9
    }
    public enum ControlParentType
    {
        Form = 0,
        Panel = 1,
        FloatPanel = 2,
        ModelForm = 3,
        TxTab = 4,
        DockAsTab = 5,
    }

    public enum ConvertedToDeliveryStatus
    {
        [StringValue("Accepted")]
        Accepted = 1,
        [StringValue("Converted")]
        Converted = 2,
        [StringValue("Rejected")]
        Rejected = 3,
        [StringValue("None")]
        None = 4
    }
    public enum CouponType
    {
        [StringValue("Zero Coupon bod")]
        Z = 0,
        [StringValue("T-Bill")]
        T = 1,
        [StringValue("Fixed")]
        F = 2,
        [StringValue("Floating")]
        O = 3,
    }

    /// <summary>
    /// Names are case-sensitive. SMEWatch (8) and SMEWATCH (28) are separate members with separate
    /// values, as are DebtWatch (13), DEBTWatch (27) and DEBTWATCH (31).
    /// </summary>
    public enum CustomisedWatchType
    {
        None = 0,
        CombinedWatch = 1,
        CurrencyWatch = 2,
        StockWatch = 3,
        PositionWatch = 4,
        VolatileWatch = 5,
        MBPWatch = 6,
        MBOWatch = 7,
        SMEWatch = 8,
        SPOTWatch = 9,
        ATBWatch = 10,
        SectorWatch = 11,
        AllNormalBoardWatch = 12,
        DebtWatch = 13,
        Volatile = 14,
        AlertWatch = 15,
        News = 16,
        DefaultMarketWatch = 17,
        RSS = 18,
        OptimumFutures = 19,
        COMFUT = 20,
        OptimumOptions = 21,
        Watchlist = 22,
        SpotWatch = 23,
        CSEWatch = 24,
        AtbWatch = 25,
        CSE = 26,
        DEBTWatch = 27,
        SMEWATCH = 28,
        SPOTWATCH = 29,
        ATBWATCH = 30,
        DEBTWATCH = 31,
        SECTORWATCH = 32
    }

    public enum DepthUpDownFlag
    {
        LTP = 0,
        Open = 1,
        PCP = 2
    }

    /// <summary>
    /// Shares its name with the string property StockQuery.DPAccountType, which holds text rather
    /// than this enum.
    /// </summary>
    public enum DPAccountType
    {
        Normal = 0,
        Poat = 1,
        None = 2
    }

    public enum DownloadType
    {
        Orders = 0,
        Trades = 1,
        News = 2,
        Alerts = 3,
        None = 4
    }

    /// <summary>
    /// None and ALL (5 and 6) come before Cse and Dalvevik (7 and 8), so neither marks the end of
    /// the list.
    /// </summary>
    public enum ExDestination
    {
        Nse = 0,
        Bse = 1,
        Mcx = 2,
        Ncd = 3,
        Mcd = 4,
        None = 5,
        ALL = 6,
        Cse = 7,
        Dalvevik = 8
    }

    public enum ExecInst
    {
        AllorNone = 0,
        MinimumFill = 1,
        None = 2
    }

    public enum ExerciseAction
    {
        texaAdd = 0,
        texaModify = 1,
        texaCancel = 2,
        texaNone = 3
    }

    public enum ExerciseType
    {
        Exercise = 0,
        DontExercise = 1,
        None = 2
    }

    public enum EntryType
    {
        Oddlot = 0,
        Bulk = 1,
        Foreign = 2,
        Ticker = 3,
        Auction = 4,
        None = 5
    }

    /// <summary>
    /// Numbered from 1, with ALL at 8. The numbers differ from ExDestination, where Nse is 0 and
    /// Bse is 1.
    /// </summary>
    public enum Exchanges
    {
        NSE = 1,
        BSE = 2,
        CSE_SL = 3,
        CSE = 4,
        MCX = 5,
        NCDEX = 6,
        MCX_SX = 7,
        ALL = 8
    }

    public enum ExOrderStatus
    {
        Acknowledged = 0,
        Cancelled = 1,
        Rejected = 2,
        Accepted = 3,
        PendingNew = 4,
        ReplacePending = 5,
        CancelPending = 6,
        None = 7
    }

    /// <summary>
    /// Several names share one value. Equity, EQ and InstrumentMaster are all 1 (DataFile), and
    /// CustomerMaster and UGMInvestors are both 7 (AllInvestors), so a switch can hold only one
    /// case label for each value.
    /// </summary>
    public enum FileType
    {
        InvestorFile = 0,
        DataFile = 1,
        CustodianFile = 2,
        SectorFile = 3,
        SettlerFile = 4,
        RoleFile = 5,
        UGMInvestorFile = 6,
        AllInvestors = 7,
        // The names the master-file callers and UtilitiesBase.ProcessMastersFiles use.
        Equity = DataFile,
        EQ = DataFile,
        InstrumentMaster = DataFile,
        Investors = InvestorFile,
        CustomerMaster = AllInvestors,
        Custodian = CustodianFile,
        Sector = SectorFile,
        SectorMaster = SectorFile,
        settler = SettlerFile,
        RoleMaster = RoleFile,
        UGM = UGMInvestorFile,
        UGMInvestors = AllInvestors
    }
    
    /// <summary>
    /// Numbered from 1 to 15, with no 0 and no None member.
    /// </summary>
    public enum FillTypes
    {
        ATC = 1,
        ATO = 2,
        DAY = 3, 
        FOK = 4,
        GTC = 5,
        GTD = 6,
        GTS = 7,
        IOC = 8,
        MFL = 9,
        OPG = 10,
        PFRC = 11,
        PFRK = 12,
        PRFK = 13,
        GFD = 14,
        VTC = 15
    }

    /// <summary>
    /// None is 0, and the next fifteen members count up implicitly, ending with Time24HrsMicro at
    /// 15, just before the explicit txtstring = 16.
    /// </summary>
    [Serializable]
    public enum FenbeNorDataTypes
    {
        None = 0,
        Numeric ,
        String,
        Price,
        Qty,
        Date,
        Time,
        Custom,
        Time24Hrs,
        ValidityDate,
        Number,
        Percentage,
        ThreePrecision,
        FourPrecision,
        Time24HrsMilli,
        Time24HrsMicro,
        /// <summary>
        /// The explicit numbering from here on relies on the implicit run above staying at fifteen
        /// members. One more member there would push Time24HrsMicro to 16, where it would share a
        /// value with txtstring.
        /// </summary>
        txtstring = 16,
        dtdatetime = 17,
        dttime = 18,
        dtMicroTime = 19,
        dtNanoTime = 20,
        dtMilliTime = 21,
        dtdate = 22,
        dtdecimals = 23,
        QTY_DATATYPE = 24,
        Percent = 25,
        Quantity = 26,
        NUMERIC = 27,
        GTDecimal = 28,
        Int = 29,
        Decimal = 30,
        Integer = 31,
        UserQuantity = 32,
        Float = 33,
        BigInt = 34

    }

    /// <summary>
    /// Values run from 0 to 7, with NewUser as the default of an unset field and None at 7.
    /// </summary>
    public enum CurrrentUserStat
    {
        NewUser =0,
        ActUser =1,
        SusUser =2,
        FrozenUser =3,
        Dormant =4,
        Delete =5,
        Inactive = 6,
        None = 7
    }
}
