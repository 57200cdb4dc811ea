/*
 * Declares the shared vocabulary of the namespace: every type here is either an enumeration or a
 * delegate signature, and none of them holds any logic. Many enum members carry a StringValue
 * attribute whose string can differ from the member name. Several enums use 402 for their None
 * member. Most enum values are written out explicitly, so the numbers, not the order of
 * declaration, are what callers store and compare. The delegates only fix the parameter lists that
 * callbacks elsewhere must match.
 */
namespace FenbeNor.ObjectFactory{
using System;
using System.Windows.Forms;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Web.Script.Serialization;

    /// <summary>
    /// Numbering starts at 1, so default(Side) is 0, which names no member, and
    /// Enum.IsDefined(typeof(Side), 0) is false. Buy, IncrementalBuyforMF, Redeem and Cancel all
    /// carry the string "Requested", so that string alone cannot be turned back into one member.
    /// </summary>
    public enum Side
    {
        [StringValue("Requested")]
        Buy = 1,
        [StringValue("Requested")]
        IncrementalBuyforMF = 2,
        [StringValue("Switch")]
        Switch = 3,
        [StringValue("Requested")]
        Redeem = 4,
        [StringValue("Modification Requested")]
        IPOModify = 5,
        [StringValue("Requested")]
        Cancel = 6,
        [StringValue("ReSubmit")]
        ReSubmit = 7,
        [StringValue("AddCheck")]
        AddCheck = 8,
        [StringValue("ModifyCheck")]
        ModifyCheck = 9,
        [StringValue("OrdApproval")]
        L = 10,
        [StringValue("BankApproval")]
        O = 11,
        [StringValue("SysInv")]
        N = 12,
        [StringValue("SysWdr")]
        X = 13,
        [StringValue("SysTrn")]
        Y = 14,
        [StringValue("DivTrn")]
        Z = 15,
        [StringValue("OnlineRePayment")]
        F = 16,
        [StringValue("Cancel Requested")]
        C=17,
        /// <summary>
        /// The same number, 402, is used for None in StatsType, TimeInForce, TimeInForceDALVEVIK,
        /// TimeInForceSL and TransactionType, so a cast through int keeps None on None; for
        /// example, (TimeInForce)(int)Side.None gives TimeInForce.NONE.
        /// </summary>
        [StringValue("None")]
        None = 402
    }
    
    /// <summary>
    /// ALL is 0, so an unset StatsType field reads as ALL rather than NONE.
    /// </summary>
    public enum StatsType
    {
        [StringValue("ALL")]
        ALL = 0,
        [StringValue("GAINERS")]
        GAINERS = 1,
        [StringValue("LOSERS")]
        LOSERS = 2,
        [StringValue("VOLUMETOPPERS")]
        VOLUMETOPPERS = 3,
        /// <summary>
        /// The attached strings for these two members contain spaces, while ToString returns the
        /// bare names "TOTALBYVALUE" and "TOTALNOOFTRADES".
        /// </summary>
        [StringValue("TOTAL BY VALUE")]
        TOTALBYVALUE = 4,
        [StringValue("TOTAL NO OF TRADES")]
        TOTALNOOFTRADES = 5,
        [StringValue("NONE")]
        NONE = 402,
    }
    
    /// <summary>
    /// Without attributes, ToString is the only text these members have, and it returns the names
    /// with their case as written, for example "market".
    /// </summary>
    public enum StatusType
    {
        market = 0,
        Board = 1,
        instrument = 2,
    }
    
    public enum StockTransactionType
    {
        stkbentopoa = 0,
        stkpoatobntr = 1,
        Withdrawben = 2,
        Withdrawpoa = 3,
        Incrementben = 4,
        Incrementpoa = 5,
    }
    
    public enum StorageType
    {
        Enum = 0,
        Menu = 1,
    }
    
    /// <summary>
    /// All is 0, so a default StrategyExpiryDate means All, not the current month.
    /// </summary>
    public enum StrategyExpiryDate
    {
        [StringValue("All")]
        All = 0,
        [StringValue("Current Month")]
        CM = 1,
        [StringValue("Near Month")]
        NM = 2,
        [StringValue("Far Month")]
        FM = 3,
    }
    
    public enum StrategyMarketTrend
    {
        [StringValue("All")]
        AL = 0,
        [StringValue("Bullish")]
        BU = 1,
        [StringValue("Bearish")]
        BE = 2,
        [StringValue("Neutral")]
        NE = 3,
    }
    
    /// <summary>
    /// SB and SU both carry "Substantial", and LM and LI both carry "Limited", yet their numbers
    /// differ (2 and 4, 3 and 5), so code that looks a member up by its string can reach only one
    /// of each pair.
    /// </summary>
    public enum StrategyPotentials
    {
        [StringValue("All")]
        AL = 0,
        [StringValue("Unlimited")]
        UL = 1,
        [StringValue("Substantial")]
        SB = 2,
        [StringValue("Limited")]
        LM = 3,
        [StringValue("Substantial")]
        SU = 4,
        [StringValue("Limited")]
        LI = 5,
    }
    
    /// <summary>
    /// Each number from 0 to 169 is used exactly once and is written out, so reordering lines
    /// changes no value; a new member needs an unused number such as 170 to keep values unique.
    /// </summary>
    public enum SubjectID
    {
        EQORADRQ = 0,
        EQORADRP = 1,
        EQORMORQ = 2,
        EQORMORP = 3,
        EQORMONO = 4,
        EQORRJRP = 5,
        EQORRJNO = 6,
        EQORCARQ = 7,
        EQORCARP = 8,
        EQORCANO = 9,
        OROWCHNO = 10,
        TRDEXCNO = 11,
        BULKDLRQ = 12,
        DRSPADRQ = 13,
        CUSPADRQ = 14,
        DRORADRQ = 15,
        CUORADRQ = 16,
        CMORADRQ = 17,
        DRSPMORQ = 18,
        CUSPMORQ = 19,
        DRORMORQ = 20,
        CUORMORQ = 21,
        CMORMORQ = 22,
        DRSPCARQ = 23,
        CUSPCARQ = 24,
        DRORCARQ = 25,
        CUORCARQ = 26,
        CMORCARQ = 27,
        DRSPADRP = 28,
        CUSPADRP = 29,
        DRORADRP = 30,
        CUORADRP = 31,
        CMORADRP = 32,
        SPORADNO = 33,
        DRORADNO = 34,
        DRSPRJRP = 35,
        SPORADRO = 36,
        CUORREJ = 37,
        DRORARNO = 38,
        DRSPMORP = 39,
        CUSPMORP = 40,
        SPORMOAO = 41,
        DRORMORP = 42,
        CUORMORP = 43,
        CMORMORP = 44,
        DRORMOACPNO = 45,
        SPORCAAO = 46,
        DRORCAACPNO = 47,
        DRSPCARP = 48,
        CUSPCARP = 49,
        DRORCARP = 50,
        CUORCARP = 51,
        CMORCARP = 52,
        CUSMRJRP = 53,
        SPORMORO = 54,
        DRORRJRP = 55,
        CUOMRJRP = 56,
        CMOMRJRP = 57,
        DRORMOREJNO = 58,
        CUSPRJRP = 59,
        SPORCARO = 60,
        CUORRJRP = 61,
        CMORRJRP = 62,
        DRORCAREJRP = 63,
        DRORCAREJNO = 64,
        NOTIFREP = 65,
        EQORADNO = 66,
        CTODACRQ = 67,
        CTODACRP = 68,
        CTODACNO = 69,
        EQORARNO = 70,
        EQORTGNO = 71,
        TOPTENRQ = 72,
        TOPTENRP = 73,
        CTODACNOREJ = 74,
        IPOORDQ = 75,
        IPOORDP = 76,
        IPOORDNO = 77,
        CRORADNO = 78,
        CRORADRP = 79,
        CRORADRQ = 80,
        CRORMONO = 81,
        CRORMORP = 82,
        CRORMORQ = 83,
        CRORRJNO = 84,
        CRORRJRP = 85,
        CRORARNO = 86,
        CRORCANO = 87,
        OTPASSRQ = 88,
        OTPGENP = 89,
        SOORARQ = 90,
        SOORARP = 91,
        DTORADRQ = 92,
        DTORADRP = 93,
        DTORADNO = 94,
        DTORARNO = 95,
        DTORMORQ = 96,
        DTORMORP = 97,
        DTORMONO = 98,
        DTORRJNO = 99,
        DTORCANO = 100,
        DTORRJRP = 101,
        DTORCARQ = 102,
        DTORCARP = 103,
        DTORTGNO = 104,
        CRDORDAQ = 105,
        CRDORDAP = 106,
        CRDORDNO = 107,
        CRDRADNO = 108,
        CRDORDMQ = 109,
        CRDORDMP = 110,
        CRDRMONO = 111,
        CRDOARNO = 112,
        CRDOMONO = 113,
        CRDORJNO = 114,
        CRDOADNO = 115,
        CRDOCANO = 116,
        CMPYLDRQ = 117,
        CMPYLDRP = 118,
        PMORADRQ = 119,
        PMORADRP = 120,
        PMORADNO = 121,
        PMORARNO = 122,
        PMORMORQ = 123,
        PMORMORP = 124,
        PMORMONO = 125,
        PMORRJRP = 126,
        PMORRJNO = 127,
        PMORCARQ = 128,
        PMORCARP = 129,
        PMORCANO = 130,
        SLVLOTPQ = 131,
        SLVLOTPP = 132,
        SLVLOTPC = 133,
        SLVLOTCP = 134,
        SORORDRQ = 135,
        SORORDRP = 136,
        SORORDNO = 137,
        SORORDCQ = 138,
        SORORDCP = 139,
        SORPOCNO = 140,
        SORPORNO = 141,
        SORPOXNO = 142,
        SORORCRP = 143,
        ALGOPORQ = 144,
        ALGOPORP = 145,
        ALGOCORQ = 146,
        ALGOCORP = 147,
        ALMKTSSQ = 148,
        ALMKTSSP = 149,
        ALGOPTRQ = 150,
        ALGOPTRP = 151,
        POWNCHNO = 152,
        CHORGENO = 153,
        /// <summary>
        /// These suffixed members are separate numbers from 154 to 162, not bits combined with
        /// CHORGENO at 153, so each must be compared as a whole value.
        /// </summary>
        CHORGENO_ACTIVE = 154,
        CHORGENO_PARTIALLYFILLED = 155,
        CHORGENO_FILLED = 156,
        CHORGENO_CANCELED = 157,
        CHORGENO_REJECTED = 158,
        CHORGENO_PENDINGNEW = 159,
        CHORGENO_EXPIRED = 160,
        CHORGENO_PENDINGNEWSTOPLOSS = 161,
        CHORGENO_INACTIVE = 162,
        MOD_EQORMORP = 163,
        MOD_EQORMORP_ORDQTY = 164,
	    MMORQRYQ=165,
	    MMTRQRYQ=166,
        QTEORDRQ=167,
        QTEORDRQ_BUY=168,
        QTEORDRQ_SELL=169,
    }
    
    /// <summary>
    /// Because the alias members below share numbers, Add == Subscribe is true, and a switch cannot
    /// list both as case labels. ToString on 0 may return any one of the names that share it.
    /// </summary>
    public enum SubscriptionMode
    {
        Subscribe = 0,
        Unsubscribe = 1,
        // The names the watch and alert loaders use for the same two modes, which the polling
        // controller reads as Subscribe and UnSubscribe.
        Add = Subscribe,
        Remove = Unsubscribe,
        UnSubscribe = Unsubscribe,
        Add_Instrument = Subscribe
    }
    
    /// <summary>
    /// Numbering starts at 1, so a default SysOrdstatus of 0 matches none of the three members.
    /// </summary>
    public enum SysOrdstatus
    {
        [StringValue("Active")]
        Active = 1,
        [StringValue("Cancelled")]
        Cancelled = 2,
        [StringValue("Completed")]
        Completed = 3,
    }
    
    public enum SysQueryType
    {
        SIPTxns = 0,
        SWPTxns = 1,
        STPTXns = 2,
        None = 3,
    }
    
    public enum TSettleType
    {
        Phsal = 0,
        Dmart = 1,
        None = 2,
    }

    [Serializable()]
    public enum TextDirection
    {
        LeftToRight = 0,
        RightToLeft = 1,
    }
    
    /// <summary>
    /// Handlers get the whole string-keyed menu dictionary in one call rather than one item per
    /// call.
    /// </summary>
    public delegate void ThreadSafeLoadRibbonMenu(System.Collections.Generic.Dictionary<string, FenbeNorMenuMaster> MenuItem);
    
    public delegate void ThreadSafeSetSplashFormCaption(FenbeNor.BaseControls.Controls.TxSplashScreenManager SplashForm, string caption);

    public enum TickerType
    {
        Normal = 0,
        Rolling = 1,
        Xtra = 2,
        SimpleTicker = 3
    }
    
    /// <summary>
    /// The numbers skip 2 and 5, so Enum.IsDefined(typeof(TimeInForce), 2) is false, and a loop
    /// over 0 to the member count does not reach every member.
    /// </summary>
    public enum TimeInForce
    {
        [StringValue("DAY")]
        DAY = 0,
        [StringValue("GTC")]
        GTC = 1,
        [StringValue("IOC")]
        IOC = 3,
        [StringValue("FOK")]
        FILLORKILL = 4,
        [StringValue("GTD")]
        GTD = 6,
        [StringValue("GTS")]
        GTS = 7,
        [StringValue("ATO")]
        ATOPEN = 8,
        [StringValue("VTC")]
        VTC = 9,
        [StringValue("PFK")]
        A = 10,
        [StringValue("PFRC")]
        B = 11,
        [StringValue("MFL")]
        C = 12,
        [StringValue("NONE")]
        NONE = 402,
    }
    
    /// <summary>
    /// Members with the same meaning sit at different numbers than in TimeInForce; for example,
    /// TimeInForce.A is 10, and casting it by number to this enum gives B.
    /// </summary>
    public enum TimeInForceDALVEVIK
    {
        [StringValue("GFD")]
        GFD = 0,
        [StringValue("GTC")]
        GTC = 1,
        [StringValue("FOK")]
        FOK = 4,
        [StringValue("GTD")]
        GTD = 6,
        [StringValue("ATC")]
        ATC = 7,
        [StringValue("ATO")]
        ATO = 8,
        [StringValue("PFRK")]
        A = 9,
        [StringValue("PFRC")]
        B = 10,
        [StringValue("MFL")]
        C = 11,
        [StringValue("NONE")]
        NONE = 402,
    }
    
    /// <summary>
    /// GTS and UNITATCLOSE both have the value 7, so a stored 7 cannot say whether "GTS" or "ATC"
    /// was meant, and which name ToString returns for 7 is not specified.
    /// </summary>
    public enum TimeInForceSL
    {
        [StringValue("DAY")]
        DAY = 0,
        [StringValue("GTC")]
        GTC = 1,
        [StringValue("IOC")]
        IOC = 3,
        [StringValue("FOK")]
        FOK = 4,
        [StringValue("GTD")]
        GTD = 6,
        [StringValue("GTS")]
        GTS = 7,
        [StringValue("ATC")]
        UNITATCLOSE = 7,
        [StringValue("OPG")]
        OPG = 8,
        [StringValue("PFK")]
        A = 9,
        [StringValue("PFRC")]
        B = 10,
        [StringValue("MFL")]
        C = 11,
        [StringValue("NONE")]
        NONE = 402,
    }
    
    /// <summary>
    /// CURFUT and OPTCUR share the value 4, so they compare equal. The values are declared out of
    /// order, while Enum.GetValues returns them sorted by value, starting from FUTCOM at 2.
    /// </summary>
    public enum TopTenProduct
    {
        [StringValue("EQUITY")]
        EQUITY = 5,
        [StringValue("FUTOPT")]
        FUTOPT = 13,
        [StringValue("CURFUT")]
        CURFUT = 4,
        [StringValue("OPTCUR")]
        OPTCUR = 4,
        [StringValue("FUTCOM")]
        FUTCOM = 2,
        [StringValue("DEBT")]
        DEBT = 9,
    }
    
    public enum TradeReportType
    {
        Cumlative = 0,
        Normal = 1,
        Multiple = 2,
        None = 3,
    }
    
    public enum TradeType
    {
        Delivery = 0,
        IntraDay = 1,
        CarryForward = 2,
        None = 3,
    }
    
    /// <summary>
    /// U is declared last but has the value 3, so a listing sorted by value puts it between I (2)
    /// and R (4). As with Side, 0 is not a member.
    /// </summary>
    public enum TransactionType
    {
        [StringValue("Purchase")]
        B = 1,
        [StringValue("Purchase Addition")]
        I = 2,
        [StringValue("Redeem")]
        R = 4,
        [StringValue("SIP")]
        N = 5,
        [StringValue("STP")]
        Y = 6,
        [StringValue("SWP")]
        X = 7,
        [StringValue("Switch")]
        U = 3,
        [StringValue("None")]
        None = 402,
    }
    
    /// <summary>
    /// The parameters match System.EventHandler, so a method written for EventHandler fits this
    /// delegate as well.
    /// </summary>
    public delegate void TxEditValueChanged(object sender, System.EventArgs e);
    
    /// <summary>
    /// The sender comes third here, after the item and its type string, so handlers must take their
    /// parameters in that order.
    /// </summary>
    public delegate void UIControlCreated(object Item, string Type, object sender);
    
    public delegate void UpdateIndicatorImage(double dblNetChangeValue);
    
    public enum UserDeviceType
    {
        tudtBrowser = 0,
        tudtGUI = 1,
        tudtNone = 2,
    }
    
    public enum UserType
    {
        Investor = 0,
        Employee = 1,
        Subbroker = 2,
        None = 3,
    }
    
    public enum ViewType
    {
        Summary = 0,
        Detailed = 1,
        None = 2,
    }
    
    /// <summary>
    /// Because Values is a params array, callers can pass the values inline; a call with none gives
    /// an empty array unless null is passed explicitly.
    /// </summary>
    public delegate void WebPageRequested(string URLKey, params object[] Values);
    
    /// <summary>
    /// The values run without gaps from 0 to 34, so any int in that range casts to a named member.
    /// </summary>
    public enum WebPageURLParams
    {
        INVESTORID = 0,
        SYMBOL = 1,
        MARGINGROUP = 2,
        EXCHANGE = 3,
        PRODUCT = 4,
        PARTID = 5,
        HOSTIP = 6,
        SESSION = 7,
        LOGGEDINUSERID = 8,
        OFFICEID = 9,
        PORT = 10,
        RECS = 11,
        DPNAME = 12,
        DPID = 13,
        DPACCNO = 14,
        PANID = 15,
        STARTDATE = 16,
        ENDDATE = 17,
        WEBURL = 18,
        WEBPORT = 19,
        EMAILID = 20,
        PASSWORD = 21,
        VERIFICATIONCODE = 22,
        VERIFICATIONID = 23,
        INPUTCODE = 24,
        EKYCID = 25,
        USERCODE = 26,
        PARTICIPANTID = 27,
        SESSIONCONTEXT = 28,
        LOGONTYPE = 29,
        LOGONRESULT = 30,
        MESSAGE = 31,
        FIRSTNAME = 32,
        LASTNAME = 33,
        FULLNAME = 34
    }
    
    public enum WebPageWindowMode
    {
        ApplicationIntegrated = 0,
        ApplicationUnIntegrated = 1,
    }
    
    /// <summary>
    /// Static (1) and STATIC (3) are distinct values whose names differ only in case, which C#
    /// treats as two separate identifiers.
    /// </summary>
    public enum WebURLType
    {
        None = 0,
        Static = 1,
        Dynamic = 2,
        STATIC = 3
    }
    
    /// <summary>
    /// M is 0, so a default YearEnd is M, whose attached string is "March".
    /// </summary>
    public enum YearEnd
    {
        [StringValue("March")]
        M = 0,
        [StringValue("December")]
        D = 1,
    }
}
