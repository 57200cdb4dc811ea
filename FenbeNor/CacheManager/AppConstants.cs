/*
 * Holds the terminal's shared literal values in one static class: relative paths under a CFG
 * folder tree, file and layout names, message topic codes, field, menu and resource keys, display
 * texts, composite format strings, regular expressions and a few numeric limits. No member
 * computes anything. Callers join, format or compare these values, so both ends of a lookup, such
 * as a topic switch or a resource key, agree only while they read the same member. Most members
 * are strings, with a few char, int and double values, and several different names hold identical
 * text that cannot be told apart once compared.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FenbeNor.ObjectFactory;
namespace FenbeNor.CacheManager
{
    /// <summary>
    /// Shared string, char and numeric constants for the terminal. Almost every member is const, so
    /// its value is copied into each calling assembly at compile time; changing one means
    /// rebuilding every project that uses it, not just this one.
    /// </summary>
    public static class AppConstants
    {
        // datetime attribute
        public const string CONVERTTIMEFORMAT = "HHmmssfff";
        /// <summary>
        /// Keeps six fractional-second digits, against three in CONVERTTIMEFORMAT. The same instant
        /// comes out as "093015123456" here and "093015123" there, so the two cannot be swapped
        /// when parsing.
        /// </summary>
        public const string CTODCONVERTTIMEFORMAT = "HHmmssffffff";
        /// <summary>
        /// Uses the 12-hour "hh" and needs the "tt" designator to tell morning from afternoon;
        /// removing "tt" makes 09:00 and 21:00 print the same.
        /// </summary>
        public const string INDIAN12TIMESTAMP = "dd/MM/yyyy hh:mm:ss tt";
        /// <summary>
        /// Day-first pattern with a 24-hour clock, so 21:05:09 prints its hour as "21" where
        /// INDIAN12TIMESTAMP prints "09" plus a designator. Both "/" and ":" are culture separator
        /// placeholders in .NET formats, so text written under one culture can fail to parse under
        /// another unless an invariant culture is passed.
        /// </summary>
        public const string INDIAN24TIMESTAMP = "dd/MM/yyyy HH:mm:ss";
        /// <summary>
        /// Two-digit 24-hour fields with no fraction: 21:05:03.987 prints as "21:05:03", dropping
        /// the milliseconds that TIME24HRSMILLI keeps as "21:05:03.987".
        /// </summary>
        public const string TIME24FORMAT = "HH:mm:ss";
        /// <summary>
        /// Six "f" specifiers print microseconds and cut off any further digits instead of
        /// rounding, so a value of 21:05:03.1234567 prints as "21:05:03.123456". Only the ":"
        /// characters follow the culture; the "." is copied as written.
        /// </summary>
        public const string TIME24HRSMICRO = "HH:mm:ss.ffffff";
        public const string TIME24HRSMILLI = "HH:mm:ss.fff";
        /// <summary>
        /// Twelve-hour pattern: 21:05:03 prints as "09:05:03" followed by the culture's afternoon
        /// designator. Under a culture whose AM and PM designators are empty, morning and evening
        /// values print the same text and cannot be parsed back apart.
        /// </summary>
        public const string TIMEFORMAT = "hh:mm:ss tt";
        /// <summary>
        /// Compact year-month-day form with no separators, e.g. 5 March 2024 becomes "20240305".
        /// Plain string order of such values matches date order.
        /// </summary>
        public const string HOSTREQDATEFORMAT = "yyyyMMdd";
        /// <summary>
        /// In a .NET format string "/" stands for the current culture's date separator, so this
        /// prints "05/03/2024" only when that separator is "/"; pass an invariant culture where a
        /// literal slash is needed.
        /// </summary>
        public const string DATEFORMAT = "dd/MM/yyyy";
        /// <summary>
        /// Year first, so sorting as strings matches date order, unlike the day-first DATEFORMAT.
        /// The "/" in a .NET format string is the culture's date separator, so it can print
        /// differently under a non-invariant culture.
        /// </summary>
        public const string UNIVERSALDATEFORMAT = "yyyy/MM/dd";
        /// <summary>
        /// In .NET format strings a hyphen is a literal character, so this pattern prints the same
        /// separators under every culture, unlike UNIVERSALDATEFORMAT. Putting the year first keeps
        /// ordinal string order equal to date order.
        /// </summary>
        public const string UNIVERSALDATEFORMATHYP = "yyyy-MM-dd";
        // Config files and settings
        public const string CFGPath = @"\CFG\";
        /// <summary>
        /// Paths here are relative and begin with a backslash, so a caller puts in front a base
        /// folder that has no trailing separator: base "X" plus this value gives
        /// "X\CFG\DataSource\". Path.Combine treats a second argument that starts with "\" as
        /// rooted and returns that argument alone, dropping the base, so plain concatenation is the
        /// form that keeps the base folder.
        /// </summary>
        public const string DataSourcePath = @"\CFG\DataSource\";
        /// <summary>
        /// Each file path repeats its folder text in full: DataSourcePath + "MenuMaster.xml" is the
        /// same string as this value. Moving the DataSource folder therefore means editing every
        /// member that spells the folder out, not only DataSourcePath.
        /// </summary>
        public const string MenuDBPath = @"\CFG\DataSource\MenuMaster.xml";
        public const string ExchangeProdDBPath = @"\CFG\DataSource\ProductMap.xml";
        public const string LanguagePath = @"\CFG\Language\";
        public const string LayoutPath = @"\CFG\Layout\";
        public const string ResourcesPath = @"\CFG\Resources\";
        public const string FenbeNorPath = @"\CFG\FenbeNor\";
        /// <summary>
        /// Folder and file name are held apart. Log4NetPath + LoggerConfigFile gives
        /// "\CFG\Log4Net\log4net.config", which is still relative to the base folder that callers
        /// put in front.
        /// </summary>
        public const string Log4NetPath = @"\CFG\Log4Net\";
        public const string LoggerConfigFile = "log4net.config";
        public const string APIFilePath = @"\CFG\DataSource\AppInterface.xml";
        /// <summary>
        /// Ends in a backslash, so WorkspacePath + "Default\" gives the same text as
        /// DefaultWorkspacePath. WS_PATH further down holds this exact value again under another
        /// name.
        /// </summary>
        public const string WorkspacePath = @"\CFG\Workspace\";
        public const string DefaultWorkspacePath = @"\CFG\Workspace\Default\";
        public const string FenbeNorConfigDBPath = @"\CFG\DataSource\FenbeNorEnums.xml";
        public const string MessageBulderPath = @"\CFG\DataSource\MessageBulder.xml";
        public const string LanguageDBPath = @"\CFG\DataSource\Languages.xml";
        public const string ServerConfigDBPath = @"\CFG\DataSource\TxServerDetails.xml";
        public const string ProxyServerConfigDBPath = @"\CFG\DataSource\TxProxyServerDetails.xml";
        public const string GridSettingsDBPath = @"\CFG\DataSource\GridSettings.xml";
        public const string MasterFilesPath = @"\CFG\MasterFiles\";
        public const string UIMasterDB = @"\CFG\DataSource\UIMasters.xml";
        public const string ColorTemplatePath = @"\CFG\DataSource\ColorTemplate.xml";
        /// <summary>
        /// Bare file name paired with ColorTemplatePath, which ends with this same text. The two
        /// must name one file, so renaming it means changing both members. PriceGraphConfigFile,
        /// XtraTickerConfigFile, TickerTapeConfigFile and ShortcutsDefaultFile are paired the same
        /// way with the path just above each.
        /// </summary>
        public const string ColorTemplateFile = @"ColorTemplate.xml";
        public const string PriceGraphConfigDBPath = @"\CFG\DataSource\PriceGraphConfig.xml";
        public const string PriceGraphConfigFile = @"PriceGraphConfig.xml";
        public const string XtraTickerConfigDBPath = @"\CFG\DataSource\XtraTickerConfig.xml";
        public const string XtraTickerConfigFile = @"XtraTickerConfig.xml";
        public const string TickerTapeConfigDBPath = @"\CFG\DataSource\TickerTapeConfig.xml";
        public const string TickerTapeConfigFile = @"TickerTapeConfig.xml";
        public const string WebPageURLDBPath = @"\CFG\DataSource\WebPageURL.xml";
        public const string ResponseCodeDBPath = @"\CFG\DataSource\ResponseCodes.xml";
        public const string ShortcutsDefaultPath = @"\CFG\DataSource\Shortcuts.xml";
        public const string ShortcutsDefaultFile = @"Shortcuts.xml";
        /// <summary>
        /// Bare file name with no folder, despite the DBPath suffix that the other entries use for
        /// full CFG paths.
        /// </summary>
        public const string MappingQtyDBPath = @"MappingQty.xml";        
        /// <summary>
        /// Bare file name with no leading separator, unlike the CFG paths. It needs Path.Combine or
        /// a folder that ends in a backslash; appending it to a folder without one runs the two
        /// names together.
        /// </summary>
        public const string MarketwatchListFileName = "MarketwatchsList.xml";
        /// <summary>
        /// Has no trailing backslash, unlike DefaultWorkspacePath, which holds the same folder;
        /// adding a file name straight onto this one runs the folder and file names together.
        /// </summary>
        public const string DEFAULT_WS_PATH = "\\CFG\\Workspace\\Default";
        /// <summary>
        /// Regular literal with doubled escapes: at run time each "\\" is one backslash, so this
        /// value is identical to the verbatim WorkspacePath. DEFAULT_WS_PATH is this value plus
        /// "Default", with no closing separator.
        /// </summary>
        public const string WS_PATH = "\\CFG\\Workspace\\";
        /// <summary>
        /// Equals DEFAULT_WS_PATH + "\Default_Workspaces.xml" and also DefaultWorkspacePath +
        /// "Default_Workspaces.xml". All three members spell the same folder, so a folder rename
        /// has to reach each of them.
        /// </summary>
        public const string DEFAULT_WS_FILE = "\\CFG\\Workspace\\Default\\Default_Workspaces.xml";
        public const string DEFAULT_WS_MGR_FILE = "\\CFG\\Workspace\\Default\\Default_WorkspacesManager.xml";
        /// <summary>
        /// Starts with a backslash so it can be appended directly to a folder path that has no
        /// trailing separator.
        /// </summary>
        public const string WS_FILE_NAME = "\\Workspaces.xml";
        //New Workspace File
        public const string WORKSPACE_FILE = "\\CFG\\DataSource\\WS.xml";
        /// <summary>
        /// From here on, file names carry no folder. The caller decides which CFG folder a file is
        /// read from, so nothing in the value itself ties a file to one folder.
        /// </summary>
        public const string APPSETTINGSFILENAME = "ApplicationSetings.xml";
        public const string INDEXCURRFILENAME = "IndexCurrencys.xml";
        public const string SEBIRegInfo = "SEBIRegInfo.xml";
        public const string ALERTSETTINGSFILE = "UserAlertSettings.xml";
        public const string MKTWATCHTHEMESETFILE = "MarketWatchThemes.xml";
        public const string MW_CUSTOM_THEME = "Intellect Classic";
        public const string OTHERMKTWATCHTHEMESETFILE = "OtherMarketWatchThemes.xml";
        public const string MNU_USER_DEFINED_WS = "MNU_USER_DEFINED_WORKSPACE";
        public const string MNU_USER_DEFINED_MKT = "MNU_USER_DEFINED_MARKETS";
        public const string Language = "Language";
        public const string FieldLocalDescription = "LocalDescription";
        //Q constants
        public const string QObjectAdded = "ObjectAdded";
        /// <summary>
        /// Assembly-qualified type name in "Namespace.Type,Assembly" form, as expected by
        /// Type.GetType; the part after the comma must match the assembly name or the lookup fails.
        /// </summary>
        public const string ResponseObjNamespace = "FenbeNor.ObjectFactory.Response,FenbeNor.ObjectFactory";
        ///New Topics///
        // Logon
        public const string LOGONQ = "LOGONQ";
        /// <summary>
        /// Request and response topics pair by their final letter, Q for the request and P for the
        /// reply, as with OTPGENQ and OTPGENP below. Code that sends one and waits for the other
        /// stops matching if only one of the pair is renamed.
        /// </summary>
        public const string LOGONP = "LOGONP";
        // OTP Request and Response
        public const string OTPASSRQ = "OTPASSRQ";
        public const string OTPASSRP = "OTPASSRP";
        public const string OTPGENQ = "OTPGENQ";
        public const string OTPGENP = "OTPGENP";
        // Classid contants
        public const string APPHEADER = "AppHeader";
        public const string USERCONTEXT = "UserContext";
        /// <summary>
        /// Namespace prefixes with no trailing dot, unlike OBJECTFACTORYDOT, so a full type name
        /// needs "." added before the class name: XMLTemplateNamespace + "." + "Order" gives
        /// "FenbeNor.MessageFormatter.XMLTemplate.Order". They carry no assembly part, so
        /// Type.GetType resolves such a name only in the calling assembly or the core library.
        /// </summary>
        public const string XMLTemplateNamespace = "FenbeNor.MessageFormatter.XMLTemplate";
        public const string FieldListNamespace = "FenbeNor.MessageFormatter.FieldList";
        ////////////// Common Topics ///////////
        // InstrumentSelect Toekn
        public const string DEALER = "DEALER";
        public const string INVESTOR = "INVESTOR";
        /// <summary>
        /// Same "IPO" text as IPOPRODUCT. A comparison against either member matches both, so only
        /// the field being compared decides which meaning applies.
        /// </summary>
        public const string IPOWATCH = "IPO";
        public const string INSTRUMENTSELECTTOKEN = "InstrumentSelectToken";
        //Api Reference field
        public const string MAKESELECT = "MakeSelect";
        public const string PRODUCTTYPE = "ProductType";
        public const string UNIQUESYMBOL = "UniqueSymbol";
        public const string UNIQUESYMBOLAPI = "UniqueSymbolAPI";
		/// <summary>
		/// These keys differ only in their endings ("UniqueSymbol", "UniqueSymbolAPI",
		/// "UniqueSymbolL"). String equality and dictionary keys in .NET are ordinal and
		/// case-sensitive by default, so each suffix and its case must match exactly;
		/// "uniquesymbol" matches none of them.
		/// </summary>
		public const string UNIQUESYMBOLL = "UniqueSymbolL";
        public const string EXDESTINATION = "ExDestination";
        /// <summary>
        /// The member name and the value differ: EXCHANGESTRING holds the field name "Exchange",
        /// while NSEEXCHANGE and similar members hold exchange codes. Mixing the two kinds compares
        /// a field name with a field value.
        /// </summary>
        public const string EXCHANGESTRING = "Exchange";
        /// <summary>
        /// Holds the same "Series" text as SERIES further down. Both members name one field, so
        /// changing only one of them splits that field into two different keys.
        /// </summary>
        public const string Series = "Series";
        //Instrument Details 
        public const string REPORTTYPE = "ReportType";
        /// <summary>
        /// Field names for the instrument detail record. Each value is compared as case-sensitive
        /// text, so "ISINCode" and "IsinCode" are separate keys, and the date fields in this block
        /// hold names only, not date values.
        /// </summary>
        public const string TRANSACTIONDATE = "TransactionDate";
        public const string TRANSACTIONTIME = "TransactionTime";
        public const string SECURITYNAME = "SecurityName";
        public const string ISINCODE = "ISINCode";
        public const string EXCHANGESYMBOL = "ExchangeSymbol";
        public const string EXCHANGETOKENNO = "ExchangeTokenNo";
        public const string FACEVALUE = "FaceValue";
        public const string TICKSIZE = "TickSize";
        public const string LOTSIZE = "LotSize";
        public const string PRICEFILTERHIGH = "PriceFilterHigh";
        public const string PRICEFILTERLOW = "PriceFilterLow";
        public const string BCSTARTDATE = "BCStartDate";
        public const string BCENDDATE = "BCEndDate";
        public const string NODELIVERYSTARTDATE = "NoDeliveryStartDate";
        public const string NODELIVERYENDDATE = "NoDeliveryEndDate";
        public const string PURPOSE = "Purpose";
        public const string RECORDDATE = "RecordDate";
        public const string EXCHANGEINSTSTATUS = "ExchangeInstStatus";
        public const string ISSUEDQTY = "IssuedQty";
        public const string CEILINGQTY = "CeilingQty";
        public const string LISTEDDATE = "ListedDate";
        public const string FOREIGNPCT = "ForeignPct";
        public const string FOREIGNHOLDING = "ForeignHolding";
        public const string PARVALUE = "ParValue";
        public const string ISSUEDPRICE = "IssuedPrice";
        public const string INSREMARKS1 = "InsRemarks1";
        public const string INSREMARKS2 = "InsRemarks2";
        public const string INSREMARKS3 = "InsRemarks3";
        /// <summary>
        /// Five statistics repeat for each period (week, month, year, year-month and all-time), and
        /// each key is the period plus the statistic: "WeekToDay" + "Volume" gives
        /// "WeekToDayVolume". The suffixes are the same across periods, so every key in the block
        /// follows that one rule.
        /// </summary>
        public const string WEEKTODAYHIGHPRICE = "WeekToDayHighPrice";
        public const string WEEKTODAYLOWPRICE = "WeekToDayLowPrice";
        public const string WEEKTODAYNOTRADES = "WeekToDayNoTrades";
        public const string WEEKTODAYTURNOVER = "WeekToDayTurnover";
        public const string WEEKTODAYVOLUME = "WeekToDayVolume";
        public const string MONTHTODAYHIGHPRICE = "MonthToDayHighPrice";
        public const string MONTHTODAYLOWPRICE = "MonthToDayLowPrice";
        public const string MONTHTODAYNOTRADES = "MonthToDayNoTrades";
        public const string MONTHTODAYTURNOVER = "MonthToDayTurnover";
        public const string MONTHTODAYVOLUME = "MonthToDayVolume";
        public const string YEARTODAYHIGHPRICE = "YearToDayHighPrice";
        public const string YEARTODAYLOWPRICE = "YearToDayLowPrice";
        public const string YEARTODAYNOTRADES = "YearToDayNoTrades";
        public const string YEARTODAYTURNOVER = "YearToDayTurnover";
        public const string YEARTODAYVOLUME = "YearToDayVolume";
        public const string YEARMONTHHIGHPRICE = "YearMonthHighPrice";
        public const string YEARMONTHLOWPRICE = "YearMonthLowPrice";
        public const string YEARMONTHNOTRADES = "YearMonthNoTrades";
        public const string YEARMONTHTURNOVER = "YearMonthTurnover";
        public const string YEARMONTHVOLUME = "YearMonthVolume";
        public const string ALLTIMEHIGHPRICE = "AllTimeHighPrice";
        public const string ALLTIMELOWPRICE = "AllTimeLowPrice";
        public const string ALLTIMENOTRADES = "AllTimeNoTrades";
        public const string ALLTIMETURNOVER = "AllTimeTurnover";
        public const string ALLTIMEVOLUME = "AllTimeVolume";
        public const string UNDERLYINGSYMBOL = "UnderlyingSymbol";
        public const string EXPIRYDATE = "ExpiryDate";
        public const string VALIDITY_DATE = "ValidityDate";
        /// <summary>
        /// Holds a field name, not a date pattern. Used as a format string, its letters such as
        /// "y", "d" and "t" would be read as date specifiers.
        /// </summary>
        public const string EXPIRYDATEFORMAT = "ExpiryDateFormatted";
        public const string INSTRUMENTTYPE = "InstrumentType";
        public const string STRIKEPRICE = "StrikePrice";
        public const string OPTIONTYPE = "OptionType";
        public const string PRICEQUOTATIONUNITS = "PriceQuotationUnits";
        public const string PRICEQUOTATIONMETRIC = "PriceQuotationMetric";
        public const string MAXORDERSIZE = "MaxOrderSize";
        public const string MAXORDERVAL = "MaxOrderVal";
        public const string SPECIALBUYMARGIN = "SpecialBuyMargin";
        public const string SPECIALSELLMARGIN = "SpecialSellMargin";
        public const string TOTALMARGIN = "TotalMargin";
        public const string CARRYFORWARDMARGINPCT = "CarryForwardMarginPct";
        public const string INTRADAYMARGINPCT = "IntraDayMarginPct";
        /// <summary>
        /// The value ends in upper-case "PCT" while its neighbours end in "Pct". With
        /// case-sensitive comparison, only that exact spelling matches the field.
        /// </summary>
        public const string GROSSEXPOSUREMARGINPCT = "GrossExposureMarginPCT";
        /// <summary>
        /// Four fields hold two numerator/denominator pairs, one for price and one for quantity, so
        /// each value has meaning only together with its partner.
        /// </summary>
        public const string PRICENUMERATOR = "PriceNumerator";
        public const string PRICEDENOMINATOR = "PriceDenominator";
        public const string QUANTITYNUMERATOR = "QuantityNumerator";
        public const string QUANTITYDENOMINATOR = "QuantityDenominator";
        public const string PRICEUNIT = "PriceUnit";
        public const string QTYUNIT = "QtyUnit";
        public const string DELIVERYUNIT = "DeliveryUnit";
        public const string TENDERSTARTDATE = "TenderStartDate";
        public const string TENDERENDDATE = "TenderEndDate";
        public const string ADDITIONALBUYMARGIN = "AdditionalBuyMargin";
        public const string ADDITIONALSELLMARGIN = "AdditionalSellMargin";
        public const string TENDERBUYMARGIN = "TenderBuyMargin";
        public const string TENDERSELLMARGIN = "TenderSellMargin"; 
        public const string SPREADBENEFITFLAG = "SpreadBenefitFlag";
        public const string COSTPERTICK = "CostPerTick";
        public const string CONTRACTSYMBOL1 = "ContractSymbol1";
        public const string CONTRACTSYMBOL2 = "ContractSymbol2";
        public const string DISPLAYSYMBO11 = "DisplaySymbo11";
        public const string DISPLAYSYMBO12 = "DisplaySymbo12";
        public const string CIFFCODE = "CIFFCode";
        public const string REFERENCEPRICE = "ReferencePrice";
        public const string LOWRANGE = "LowRange";
        public const string HIGHRANGE = "HighRange";
        public const string STATUS = "Status";
        public const string VARMARGINPCT = "VarMarginPct";
        public const string ELMPCT = "ElmPct";
        public const string ADHOCMARGIN = "AdhocMargin";
        public const string APPVARFACTOR = "AppVarFactor";
        public const string DISPLAYNAME = "DisplayName";
        /// <summary>
        /// Same value as UNIQUESYMBOL. Both name the same field, so changing one without the other
        /// leaves the bound field and the symbol key pointing at different fields.
        /// </summary>
        public const string VALUEMEMBER = "UniqueSymbol";
        /// <summary>
        /// Member and value differ: EXCH_GRP_DISPLAYNAME holds "InstrumentGrouping", while
        /// INSTRUMENTGROUP holds "InstrumentGroup". The two texts differ by three letters and are
        /// separate keys.
        /// </summary>
        public const string EXCH_GRP_DISPLAYNAME = "InstrumentGrouping";
        public const string BUYDISPLAYNAME = "BuyDisplaySymbol";
        public const string SELLDISPLAYNAME = "SellDisplaySymbol";
        /// <summary>
        /// Contains a space, unlike DISPLAYNAME's "DisplayName", so it is a separate key from that
        /// field name and reads as caption text.
        /// </summary>
        public const string DISPLAYNAMESTRING = "Display Name";

        public const string COMPANYNAME = "CompanyName";
        public const string TRADINGCODE = "TradingCode";
        
        /// <summary>
        /// Resource keys whose values repeat the member names exactly. Renaming a member leaves
        /// lookups unchanged, but changing a value breaks the lookup wherever the old key text is
        /// stored.
        /// </summary>
        public const string STRASSIGNSHORTCUT = "STRASSIGNSHORTCUT";
        public const string STRMENUNAME = "STRMENUNAME";
        public const string STRCURRENTSHORTCUT = "STRCURRENTSHORTCUT";
        public const string STRCONTROL = "STRCONTROL";
        public const string STRALT = "STRALT";
        public const string STRSHIFT = "STRSHIFT";
        public const string STRASSIGN = "STRASSIGN";
        public const string STRREMOVE = "STRREMOVE";
        public const string STRREMOVEALL = "STRREMOVEALL";
        public const string STRENTIREDAYGRAPH = "STRENTIREDAYGRAPH";
        public const string STRSHOTCUTDISCLAIMER = "STRSHOTCUTDISCLAIMER";
        public const string MENUNAME = "MenuName";
        public const string STRMSGSHORTCUTEMPTY = "STRMSGSHORTCUTEMPTY";
        public const string STRMSGSELECTSHORTCUTEXIST = "STRMSGSELECTSHORTCUTEXIST";
        public const string STRMSGSELECTSHORTCUT = "STRMSGSELECTSHORTCUT";
        public const string STRMSGREMOVESHORTCUT = "STRMSGREMOVESHORTCUT";
        public const string STRMSGSCXMLUPDATESUCCESS = "STRMSGSCXMLUPDATESUCCESS";
        public const string STRMSGSELECTSHORTCUTASSIGNERR = "STRMSGSELECTSHORTCUTASSIGNERR";
        public const string STRMSGSELECTSHORTCUTREMOVEERR = "STRMSGSELECTSHORTCUTREMOVEERR";
        public const string STRMSGSELECTPOWERKEYERR = "STRMSGSELECTPOWERKEYERR";
        public const string STRMSGSELECTALTKEYERR = "STRMSGSELECTALTKEYERR";
        public const string MSGRESETSHORTCUTTODEFAULT = "MSGRESETSHORTCUTTODEFAULT";
        public const string MSGREMOVESHORTCUT = "MSGREMOVESHORTCUT";
        public const string INSTRUMENTGROUP = "InstrumentGroup";

        public const string SECTORID = "SectorID";
        public const string SECTORNAME = "SectorName";
        public const string INDEXGROUP = "IndexGroup";
        public const string ACTIONFLAG = "ActionFlag";
        public const string STATUSINFO = "StatusInfo";
        public const string CORPORATEACTION = "CorporateAction";
        public const string STOCKRATING = "StockRating";
        public const string INSTRUMENTSTATUS = "InstrumentStatus";
        public const string BOARDTYPE = "BoardType";
        public const string MARKETPE = "MarketPE";
        public const string MARKETCE = "MarketCE";
        public const string PRODUCT = "Product";
        public const string DERIVATIVETYPE = "DerivativeType";
        public const string DELIVERYLOT = "DeliveryLot";
        public const string DELIVERYMODE = "DeliveryMode";
        public const string COMMODITYGROUP = "CommodityGroup";
        public const string TRADELOT = "TradeLot";        
        public const string SPOTSYMBOL = "SpotSymbol";        
        public const string ORDERTYPE = "OrderType";        
        public const string UNIQSYMBOLSPREAD1 = "UniqSymbolSpread1";        
        public const string UNIQSYMBOLSPREAD2 = "UniqSymbolSpread2";
        public const string SECTORDESCRIPTION = "SectorDescription";
        public const string SECTORTYPE = "SectorType";
        public const string CUSTODIANID = "CustodianID";
        public const string CUSTODIANNAME = "CustodianName";
        public const string CUSTODIANDESCRIPTION = "CustodianDescription";
        public const string CUSTODIANSTATUS = "CustodianStatus";
        public const string ROLENO = "RoleNo";
        public const string ROLEID = "RoleID";
        public const string ROLEDESCRIPTION = "RoleDescription";
        // Market Data
        public const string TICKCOUNT = "TickCount";
        public const string CURRENTTIME = "CurrentTime";
        public const string CURRENTDATE = "CurrentDate";
        public const string LASTMODIFIEDTIME = "LastModifiedTime";
        public const string NOMDENTRIES = "NoMDEntries";
        public const string MDENTRYTYPE = "MDEntryType";
        public const string MDENTRYPX = "MDEntryPx";
        public const string MDENTRYSIZE = "MDEntrySize";
        public const string NUMBEROFORDERS = "NumberOfOrders";
        /// <summary>
        /// Bid and offer sides each use three fields, price, size and number of orders, in the same
        /// order as MDEntryPx, MDEntrySize and NumberOfOrders above. Only the "Bid" or "Offer"
        /// infix tells the two sides apart.
        /// </summary>
        public const string MDENTRYBIDPX = "MDEntryBidPx";
        public const string MDENTRYBIDSIZE = "MDEntryBidSize";
        public const string NUMBEROFBIDORDERS = "NumberOfBidOrders";
        public const string MDENTRYOFFERPX = "MDEntryOfferPx";
        public const string MDENTRYOFFERSIZE = "MDEntryOfferSize";
        public const string NUMBEROFOFFERORDERS = "NumberOfOfferOrders";
        public const string TRADEQTY = "TradeQty";
        public const string TRADEPRICE = "TradePrice";
        public const string PREVTRADEQTY = "PrevTradeQty";
        public const string PREVTRADEPRICE = "PrevTradePrice";
        public const string PREVNETCHANGEVALUE = "PrevNetChangeValue";
        public const string PREVNETCHANGEPERCENTAGE = "PrevNetChangePercentage";
        /// <summary>
        /// LASTTRADETIME and LASTTRADEDTIME differ by one letter ("LastTradeTime" against
        /// "LastTradedTime") and are two separate keys, as are their MARKET variants below. Picking
        /// the wrong one reads a different field.
        /// </summary>
        public const string LASTTRADETIME = "LastTradeTime";
        public const string LASTTRADEDTIME = "LastTradedTime";
        public const string NETCHANGEVALUE = "NetChangeValue";
        public const string NETCHANGEPERCENTAGE = "NetChangePercentage";
        public const string NETCHANGEINDICATOR = "NetChangeIndicator";
        /// <summary>
        /// Each MARKET member is the plain field name with "Market" in front: "Market" + TRADEPRICE
        /// gives MARKETTRADEPRICE's text "MarketTradePrice". The prefix is what keeps the two sets
        /// of trade fields apart.
        /// </summary>
        public const string MARKETTRADEQTY = "MarketTradeQty";
        public const string MARKETTRADEPRICE = "MarketTradePrice";
        public const string MARKETPREVTRADEQTY = "MarketPrevTradeQty";
        public const string MARKETPREVTRADEPRICE = "MarketPrevTradePrice";
        public const string MARKETPREVNETCHANGEVALUE = "MarketPrevNetChangeValue";
        public const string MARKETPREVNETCHANGEPERCENTAGE = "MarketPrevNetChangePercentage";
        public const string MARKETLASTTRADETIME = "MarketLastTradeTime";
        public const string MARKETLASTTRADEDTIME = "MarketLastTradedTime";
        public const string MARKETNETCHANGEVALUE = "MarketNetChangeValue";
        public const string MARKETNETCHANGEPERCENTAGE = "MarketNetChangePercentage";
        public const string MARKETNETCHANGEINDICATOR = "MarketNetChangeIndicator";

        public const string TOTALTRADEQTY = "TotalTradeQty";
        public const string TOTALTRADEVALUE = "TotalTradeValue";
        /// <summary>
        /// Spelled "NoofTrades" with a lower-case "o", like NOOFUPMOVES and BUYNOOFPOSITIONS, while
        /// NOOFORDERLEGS uses "NoOfOrderLegs". Under case-sensitive comparison "NoOfTrades" would
        /// be a different key.
        /// </summary>
        public const string NOOFTRADES = "NoofTrades";
        public const string TOTALBUYQTY = "TotalBuyQty";
        public const string TOTALSELLQTY = "TotalSellQty";
        public const string OPENPRICE = "OpenPrice";
        public const string OPENPRICETIME = "OpenPriceTime";
        public const string CLOSEPRICE = "ClosePrice";
        public const string CLOSEPRICETIME = "ClosePriceTime";
        public const string PREVIOUSCLOSEPRICE = "PreviousClosePrice";
        public const string HIGHPRICE = "HighPrice";
        public const string HIGHPRICETIME = "HighPriceTime";
        public const string LOWPRICE = "LowPrice";
        public const string LOWPRICETIME = "LowPriceTime";
        public const string OPENINTEREST = "OpenInterest";
        public const string OPENINTERESTHIGH = "OpenInterestHigh";
        public const string OPENINTERESTLOW = "OpenInterestLow";
        public const string HIGHINDEXVALUE = "HighIndexValue";
        public const string LOWINDEXVALUE = "LowIndexValue";
        /// <summary>
        /// Member and value use different words: OPENINGINDEX holds "OpenIndexValue", CLOSINGINDEX
        /// holds "CloseIndexValue" and PREVIOUSCLOSINGINDEX holds "PrevCloseIndexValue". The values
        /// follow HIGHINDEXVALUE's pattern, not the member names.
        /// </summary>
        public const string OPENINGINDEX = "OpenIndexValue";
        public const string CLOSINGINDEX = "CloseIndexValue";
        public const string PREVIOUSCLOSINGINDEX = "PrevCloseIndexValue";
        public const string PERCENTAGECHANGE = "PercentageChange";
        public const string YEARLYHIGH = "YearlyHigh";
        public const string YEARLYLOW = "YearlyLow";
        public const string NOOFUPMOVES = "NoofUpMoves";
        public const string NOOFDOWNMOVES = "NoofDownMoves";
        public const string MARKETCAP = "MarketCap";
        public const string TOTALTRADES = "TotalTrades";
        public const string TOTALVOLUME = "TotalVolume";
        public const string TOTALTURNOVER = "TotalTurnover";
        public const string LOWERCKTLIMIT = "LowerCktLimit";
        public const string UPPERCKTLIMIT = "UpperCktLimit";
        public const string WEEKSHIGH52 = "WeeksHigh52";
        public const string WEEKSLOW52 = "WeeksLow52";
        public const string EVEROPENHIGHINTEREST = "EverOpenHighInterest";
        public const string EVEROPENLOWINTEREST = "EverOpenLowInterest";
        /// <summary>
        /// "TotalTradedValue" is a separate key from TOTALTRADEVALUE's "TotalTradeValue" and from
        /// TOTALTRADEDQTY. Only the letter "d" separates the first two.
        /// </summary>
        public const string TOTALTRADEDVALUE = "TotalTradedValue";
        public const string INDEXNAME = "IndexName";
        public const string INDEXVALUE = "IndexValue";
        public const string INDEXTIME = "IndexTime";
        public const string FOREIGNBUYS = "ForeignBuys";
        public const string FOREIGNSELLS = "ForeignSells";
        public const string VWAPSELLPRICE = "VWAPSellPrice";
        public const string VWAPBUYPRICE = "VWAPBuyPrice";
        public const string VWAPPRICE = "VWAPPrice";
        public const string BUYNOOFPOSITIONS = "BuyNoofPositions";
        public const string BUYENTRYPX = "BuyEntryPx";
        public const string BUYENTRYSIZE = "BuyEntrySize";
        public const string BUYNUMBEROFORDERS = "BuyNumberOfOrders";
        public const string SELLNOOFPOSITIONS = "SellNoofPositions";
        public const string SELLENTRYPX = "SellEntryPx";
        public const string SELLENTRYSIZE = "SellEntrySize";
        public const string SELLNUMBEROFORDERS = "SellNumberOfOrders";
        /// <summary>
        /// Flag values "Y"/"N", the same strings as YES/Y and NO/N further down.
        /// </summary>
        public const string SWAPALLOWED = "Y";
        public const string SWAPNOTALLOWED = "N";

        // Order 
        public const string ORDERID = "OrderID";
        public const string CLIENTORDERID = "ClientOrderID";
        public const string SECONDARYORDERID = "SecondaryOrderID";
        public const string NOOFORDERLEGS = "NoOfOrderLegs";
        public const string ORDERLEGNO = "OrderLegNo";
        public const string CLIENTID = "ClientID";
        public const string LASTMODIFIEDUSERID = "LastModifiedUserId";
        public const string SYMBOL = "Symbol";
        public const string BUYSYMBOL = "BuySymbol";
        public const string SELLSYMBOL = "SellSymbol";
        public const string DISPLAYSYMBOL = "DisplaySymbol";
        public const string CASHMARGIN = "CashMargin";
        public const string SIDE = "Side";
        public const string VERB = "Verb";
        public const string PRICE = "Price";
        public const string STOPPRICE = "StopPrice";
        public const string MKTPROTECTIONPERCENT = "MktProtectionPercent";
        public const string ORDERQTY = "OrderQty";
        public const string MAXFLOOR = "MaxFloor";
        public const string REMAININGQTY = "RemainingQty";
        public const string CUMMULATIVEQTY = "CummulativeQty";
        public const string EXCHSUBMITDATE = "ExchSubmitDate";
        public const string DISCLOSEDQTY = "DisclosedQty";
        public const string DISCLOSEDREMAININGQTY = "DisclosedRemainingQty";
        /// <summary>
        /// EXECUTEDQTY, TOTALEXECUTEDQTY and CUMMULATIVEQTY are three separate keys. None is an
        /// alias of another, so each reads only the field it names.
        /// </summary>
        public const string EXECUTEDQTY = "ExecutedQty";
        public const string AVGEXECUTEDPRICE = "AvgExecutedPrice";
        public const string MINQTY = "MinQty";
        public const string EXECINST = "ExecInst";
        public const string ORDERCAPACITY = "OrderCapacity";
        /// <summary>
        /// DefaultTimeInForce further down holds "GFD". None of the fill-type members (DAY, IOC,
        /// GTS, GTD, VTC) holds that text.
        /// </summary>
        public const string TIMEINFORCE = "TimeInForce";
        public const string APPLICATIONTYPE = "ApplicationType";
        public const string PRICEVIOLATEOVERRIDEFLAG = "PriceViolateOverrideFlag";
        public const string REJECTCODE = "RejectCode";
        public const string ORDERSTATUS = "OrderStatus";
        public const string ORDERSUBSTATUS = "OrderSubStatus";
        public const string ACCOUNTNO = "AccountNo";
        public const string SETTLEMENTNO = "SettlementNo";
        public const string CONTRABROKERID = "ContraBrokerID";
        public const string EXCHLMDATE = "ExchLMDate";
        public const string EXCHLMTIME = "ExchLMTime";
        public const string EXCHLMTIMEFORMATTED = "ExchLMTimeFormatted";
        public const string BROKERCLIENTTYPE = "BrokerClientType";
        public const string SETTLORID = "SettlorID";
        public const string REFERENCEID = "ReferenceID";
        public const string LASTMODIFIEDDATE = "LastModifiedDate";
        //Trade Updates
        public const string TRADEID = "TradeID";
        public const string EXCHTRADEREFID = "ExchTradeRefID";
        public const string AVGTRADEPRICE = "AvgTradePrice";
        public const string TRADEDQTY = "TradedQty";
        public const string TRADEDPRICE = "TradedPrice";
        public const string TOTALTRADEDQTY = "TotalTradedQty";
        public const string BROKERAGE = "Brokerage";
        public const string QUERYSTARTDATE = "QueryStartDate";
        public const string QUERYENDTDATE = "QueryEndtDate";
        public const string REJECTEDQTY = "RejectedQty";
        public const string TOTALEXECUTEDQTY = "TotalExecutedQty";
        public const string ORDEREVENT = "OrderEvent";
        public const string STARTDATE = "StartDate";
        public const string ENDDATE = "EndDate";
        public const string DOWNLOADTYPE = "DownloadType";
        
        /// <summary>
        /// "ShortQty" here and SHORTQUANTITY's "ShortQuantity" further down are two distinct keys.
        /// Likewise EXCHREMARKSLEN and EXCHREMARKS differ from EXCHANGEREMARKSLEN and
        /// EXCHANGEREMARKS, and each spelling matches only itself.
        /// </summary>
        public const string SHORTQTY = "ShortQty";
        public const string SHORTLIMIT = "ShortLimit";        
        public const string EXCHREMARKSLEN = "ExchRemarksLen";
        public const string EXCHREMARKS = "ExchRemarks";
        public const string REJECTSOURCE = "RejectSource";
        public const string ORIGINALORDERID = "OriginalOrderID";
        public const string REJECTEDBY = "RejectedBy";
        public const string CANCELREJRESTO = "CancelRejResTo";
        public const string CANCELLEDQTY = "CancelledQty";        
        public const string DEALERID = "DealerID";
        public const string LOCATIONID = "LocationID";
        public const string ORDERCOLLECTFLAG = "OrderCollectFlag";
        public const string ACTION = "Action";
        public const string BOARDID = "BoardID";
        public const string LASTTRANSACTIONDATE = "LastTransactionDate";
        public const string LASTTRANSACTIONTIME = "LastTransactionTime";
        public const string ENDOFBLOCK = "EndOfBlock";
        public const string NOOFRECORDS = "NoOfRecords";
        /// <summary>
        /// The value is upper-case "ORDERHISTORY", while ORDERHISTORY further down holds
        /// "OrderHistory". The member names look alike, but the strings compare unequal without a
        /// case-insensitive comparer.
        /// </summary>
        public const string ORDHISTORY = "ORDERHISTORY";
        //added for extracting Menu names from Menu ids
        public const string ORDMODIFYS = "ORDERMODIFY";
        /// <summary>
        /// Menu ids whose member names are shortened but whose values are whole words: ORDCANCEL
        /// holds "ORDERCANCEL" and ORDCOPY holds "ORDERCOPY". Comparisons see only the value, so
        /// that text is what must stay fixed.
        /// </summary>
        public const string ORDCANCEL = "ORDERCANCEL";
        public const string ORDCANCELALL = "ORDERCANCELALL";
        public const string ORDCOPY = "ORDERCOPY";
        public const string ORDEXPORT = "ORDEREXPORT";
        public const string ORDPRINT = "ORDERPRINT";
        public const string POSBULKCONVERT = "POSBULKCONVERT";
        public const string POSSQUAREOFFALL = "POSSQURAREOFFALL";
        public const string POSREFRESH = "POSREFRESH";

        //News
        public const string PRIORITY = "Priority";
        public const string PUBLISHTIME = "PublishTime";
        /// <summary>
        /// Each length field sits beside the text it measures: SUBLENGTH with SUBJECT and MSGLENGTH
        /// with MESSAGE, as EXCHREMARKSLEN pairs with EXCHREMARKS. A length and its text are
        /// separate keys.
        /// </summary>
        public const string SUBLENGTH = "SubLength";
        public const string SUBJECT = "Subject";
        public const string MSGLENGTH = "MsgLength";
        public const string MESSAGE = "Message";
        public const string NEWSHEADLINE = "NewsHeadline";
        public const string PUBLISHDATE = "PublishDate";
        public const string CURRENTVALUE = "CurrentValue";
        /// <summary>
        /// The member says PRESENT, but the value is the shortened "PresentVal", which differs from
        /// CURRENTVALUE's "CurrentValue".
        /// </summary>
        public const string PRESENTVALUE = "PresentVal";
        //Index
        public const string EXSTATUSTYPE = "ExStatusType";
        public const string STATUSID = "StatusID";
        public const string MARKETPHASE = "MarketPhase";
        public const string TRDSTARTTIME = "TrdStartTime";
        public const string TRDENDTIME = "TrdEndTime";
        public const string BROADCASTTIME = "BroadcastTime";
        public const string GAINERS = "Gainers";
        public const string LOSERS = "Losers";
        public const string UNCHANGED = "Unchanged";

        /// <summary>
        /// Several board codes share a value: DEFAULTBOARD equals NORMALBOARD, and BLOCKBOARD
        /// equals CROSSBOARD ("CR"). Code that switches on these values cannot tell the pair apart.
        /// </summary>
        public const string DEFAULTSTATUS = "A";
        public const string DEFAULTBOARD = "NR";
        public const string NORMALBOARD = "NR";
        public const string BLOCKBOARD = "CR";
        public const string CROSSBOARD = "CR";
        /// <summary>
        /// Board codes are two letters each, while DEFAULTSTATUS in the same block holds the single
        /// letter "A". That "A" is also the text of ACTIVESYMBOL and OTHERMKTACTIONADD.
        /// </summary>
        public const string ODDLOTBOARD = "OD";
        public const string BULKBOARD = "BK";
        public const string FOREIGNBOARD = "FR";
        public const string AUCTIONBOARD = "AU";
        public const string SMEBOARD = "SM";
        public const string SPOTBOARD = "SP";
        public const string ATBBOARD = "AT";
        public const string ALLBOARD = "AL";
        
        /// <summary>
        /// "ALL" here equals the ALL member further down, while ALLBOARD holds "AL". A sector
        /// filter and a board filter therefore use different texts.
        /// </summary>
        public const string DEFAULTSECTOR = "ALL";
        /// <summary>
        /// Line feed only, with no carriage return.
        /// </summary>
        public const char NEWLINE = '\n';

        // Topic Name ConstantEXCHANGEPRODDELIMIT
        public const string EXCHANGEPRODDELIMIT = "_";
        /// <summary>
        /// The key joins two words with an underscore, the same character as EXCHANGEPRODDELIMIT
        /// and UNDERSCORE. Splitting this text on that delimiter gives "Exchange" and "Product".
        /// </summary>
        public const string EXCHANGE_PRODUCT = "Exchange_Product";
        public const string LOCALTIME = "LocalTime";
        public const string EXCHANGETIME = "ExchangeTime";
        public const string SOURCE = "Source";
        public const string SEVERITY = "Severity";
        /// <summary>
        /// Lower-case "template", like TEST's "test" and TEMPLATENAME's "templateName", while most
        /// neighbours start with a capital. Ordinal comparisons treat "Template" as a different
        /// name.
        /// </summary>
        public const string TEMPLATE = "template";
        public const string SEQUENCE = "Sequence";
        public const string TEST = "test";
        public const string TEMPLATEREF = "TemplateRef";
        public const string PROPERTY = "Property";
        /// <summary>
        /// The DataType, Size, Presence, ConversionFactor and Version names here match the wording
        /// of the INC and CHECK message texts further down, such as "Incorrect Size" and "Please
        /// Check Presence".
        /// </summary>
        public const string DATATYPE = "DataType";
        public const string REFFIELDNAME = "RefFieldName";
        public const string ADDTOREFLIST = "AddToRefList";
        public const string ADDTOLIST = "AddToList";
        public const string VERSION = "Version";
        public const string SIZE = "Size";
        public const string DEFAULT = "Default";
        public const string PRESENCE = "Presence";
        public const string CONVERSIONFACTOR = "ConversionFactor";
        public const string APIREFERENCEDATA = "APIReferenceData";
        public const string CLASSID = "ClassID";
        public const string MAPCLASSID = "MapClassID";
        public const string FIELDID = "FieldID";
        public const string MAPFIELDID = "MapFieldID";
        /// <summary>
        /// "AddList", "AddToList", "AddToRefList", ADDRESPLIST's "AddRespObjToList", ADDBIDLIST and
        /// ADDOFFERLIST are all separate names. Each matches only its own spelling.
        /// </summary>
        public const string ADDLIST = "AddList";
        public const string GETOBJECTFROMLIST = "GetObjectFromList";
        /// <summary>
        /// Used with OBJECTFACTORYCOMMA around a class name to build an assembly-qualified name,
        /// e.g. "Order" becomes "FenbeNor.ObjectFactory.Order,FenbeNor.ObjectFactory".
        /// </summary>
        public const string OBJECTFACTORYDOT = "FenbeNor.ObjectFactory.";
        public const string OBJECTFACTORYCOMMA = ",FenbeNor.ObjectFactory";
        /// <summary>
        /// Camel case "templateName" with a lower-case first letter, unlike TEMPLATEREF's
        /// "TemplateRef". As a key it matches only that casing.
        /// </summary>
        public const string TEMPLATENAME = "templateName";
        ////Response
        public const string RESPONSE = "Response";
        //For Query switch cases
        public const string QUERYBOOKREQTOPIC = "ORBQRYRQ";
        public const string QUERYIPOBOOKREQTOPIC = "IPOQRYRQ";
        /// <summary>
        /// This code and the three after it begin with "IPOQRYRQ", which is the full text of
        /// QUERYIPOBOOKREQTOPIC. A switch compares whole strings, so each case stays distinct, but
        /// a StartsWith(QUERYIPOBOOKREQTOPIC) test is true for all four longer codes too.
        /// </summary>
        public const string QUERYMFBOOKREQTOPIC = "IPOQRYRQMF";
        public const string QUERYMFSYSBOOKREQTOPIC = "IPOQRYRQMFSYS";
        public const string QUERYIPODETBOOKREQTOPIC = "IPOQRYRQDET";
        public const string QUERYIPOHISBOOKREQTOPIC = "IPOQRYRQHIS";
        public const string UI_SPDQUERYBOOKREQTOPIC = "UISPDORBQRYRQ";
        /// <summary>
        /// Type name with no assembly part, unlike ResponseObjNamespace. Type.GetType with this
        /// text searches only the calling assembly and the core library, and returns null when the
        /// type lives elsewhere.
        /// </summary>
        public const string QURYBOOKREQNAMESPACE = "Transactional.TranscationsQueryRequest";
        //For Query switch cases
        public const string DISPOSE = "Dispose";                    
        public const string MENULOGON = "MNU_LOGON";
        /// <summary>
        /// Mixed case "MNU_Quit", while MENULOGON and MENULOGOFF are all capitals. A menu id
        /// compared with ordinal equality must match that casing.
        /// </summary>
        public const string MENU_QUIT = "MNU_Quit";
        public const string MENULOGOFF = "MNU_LOGOFF";
        public const string MNU_NIFTYMARKETWATCH = "MNU_NIFTYMARKETWATCH";
        public const string LOGON_MAIN_IMAGE = "Logon_Main_Image";
        public const string LOGON_SETTING_IMAGE = "Logon_Setting_Image";
        /// <summary>
        /// Keys whose values differ from their member names ("USERNAME_TEXT", "PASSWORD_ERROR").
        /// Renaming a member changes nothing at run time; the value must keep matching the key it
        /// is looked up by.
        /// </summary>
        public const string LOGON_USERNAME = "USERNAME_TEXT";
        public const string LOGON_PASSWORD = "PASSWORD_TEXT";
        public const string LOGON_USERNAMEERROR = "USERNAME_ERROR";
        public const string LOGON_PASSWORDERROR = "PASSWORD_ERROR";
        //OTP
        public const string LOGON_OTPPANERROR = "PAN_ERROR";
        public const string LOGON_OTPSMSERROR = "SMS_ERROR";
        public const string LOGON_OTPPANEMPTY = "OTP_EMPTYPAN";
        public const string LOGON_OTPSMSEMPTY = "OTP_EMPTYSMS";
        /// <summary>
        /// Single-letter mode codes "P", "S", "T", "A" and "C". The same letters appear elsewhere
        /// ("S" in STREAM and ISSECTOR, "A" in DEFAULTSTATUS), so a code has meaning only alongside
        /// the field it came from.
        /// </summary>
        public const string LOGON_OTPPAN = "P";
        public const string LOGON_OTPSMS = "S";
        public const string LOGON_OTPSLP = "T";
        public const string LOGON_OTPSLPGEN = "A";
        public const string LOGON_OTPSLPCHG = "C";
        public const string LOGON_OTPSLPERROR = "SLP_ERROR";
        public const string LOGON_OTPSLPEMPTY = "OTP_EMPTYSLP";
        public const string LOGON_BUTTON = "LOGON_BTN";
        public const string LOGON_SETTINGBUTTON = "SETTING_BTN";
        public const string LOGON_CANCELBUTTON = "CANCEL_BTN";
        public const string LOGON_APPLYBUTTON = "APPLY_BTN";
        public const string SSL_ENABLE = "SSL_Enable";
        public const string PROXY_ENABLE = "Proxy_Enable";
        public const string CHANGELANGUAGE = "ChangeLanguage";
        public const string ENTERPORT = "EnterPort";
        public const string SELECTIP = "SelectIP";
        public const string SELECTPROXY = "SelectProxy";
        public const string TESTCONNECTION = "TestConnection";
        public const string ORDERHISTORY = "OrderHistory";
        public const string REFRESH = "Refresh";
        /// <summary>
        /// Holds a key string, not a mask character. The value "FONT_USERNAME" is thirteen
        /// characters long, so it cannot serve directly as a char.
        /// </summary>
        public const string PASSWORD_CHAR = "FONT_USERNAME";
        //Topic
        public const string QUERYTRADEBOOKREQTOPIC = "TRDQRYRQ";
        public const string IPOORDERBOOK = "MNU_IPOORDERBOOK";
        public const string MFORDERBOOK = "MNU_MFORDERBOOK";
        public const string MFSYSORDERBOOK = "MNU_MFSYSTEMATICORDERBOOK";
        public const string QUERYORDERBOOK = "MNU_QUERYORDERBOOK";
        public const string QUERYTRADEBOOK = "MNU_QUERYTRADEBOOK";
        public const string QUERYPOSITIONBOOK = "MNU_QUERYPOSTIONBOOK";
        public const string QUERYSPREADORDERBOOK = "MNU_QUERYSPREADORDERBOOK";
        public const string EQUITYMARGINS = "MNU_EQUITYMARGINS";
        public const string DEBTMARGINS = "MNU_DEBTMARGINS";
        public const string SYSTEMINFOREQUEST = "SystemInfoRequest";
        public const string PREVBUYENTRYPX = "PrevBuyEntryPx";
        public const string PREVBUYENTRYSIZE = "PrevBuyEntrySize";
        public const string PREVSELLENTRYPX = "PrevSellEntryPx";
        public const string PREVSELLENTRYSIZE = "PrevSellEntrySize";
        public const string QUERYORDERBOOK_SPLIT = "MNU_QUERYORDERBOOKSPLIT";
        public const string LOCALORDERBOOK = "MNU_LOCALORDERBOOK";
        public const string LOCALTRADEBOOK = "MNU_LOCALTRADEBOOK";
        public const string LOCALSPREADORDERBOOK = "MNU_SPEADORDERBOOK";
        public const string LOCALORDERBOOK_EQUITY = "MNU_LOCALORDERBOOK_EQUITY";
        public const string LOCALORDERBOOK_DEBT = "MNU_LOCALORDERBOOK_DEBT";
        public const string LOCALTRADEBOOK_EQUITY = "MNU_LOCALTRADEBOOK_EQUITY";
        public const string LOCALTRADEBOOK_DEBT = "MNU_LOCALTRADEBOOK_DEBT";
        public const string LOCALORDERBOOKFILTER = "MNU_LOCALORDERBOOK_FILTER";
        public const string LOCALTRADEBOOKFILTER = "MNU_LOCALTRADEBOOK_FILTER";
        public const string LOCALSPDBOOKFILTER = "MNU_SPEADORDERBOOK_FILTER";
        public const string ENGLISH = "English";
        /// <summary>
        /// Starts with a dot so it can follow a base name directly: FENBENOR + RESOURCES gives
        /// "FenbeNor.Resources".
        /// </summary>
        public const string RESOURCES = ".Resources";
        /// <summary>
        /// Culture name in language-region form, as accepted by CultureInfo.GetCultureInfo. A tag
        /// that names no known culture makes that call throw CultureNotFoundException.
        /// </summary>
        public const string ENUS = "en-US";
        /// <summary>
        /// Each restore file has a "_Sell" twin, named by inserting "_Sell" before ".xml":
        /// "RestoreQueryOrderBook.xml" becomes "RestoreQueryOrderBook_Sell.xml". Both names are
        /// held as separate members, so a rename has to change each pair.
        /// </summary>
        public const string RESTOREQUERYORDERBOOKXML = "RestoreQueryOrderBook.xml";
        public const string RESTOREQUERYORDERBOOKSELLXML = "RestoreQueryOrderBook_Sell.xml";
        public const string RESTOREQUERYTRADEBOOKXML = "RestoreQueryTradeBook.xml";
        public const string RESTOREQUERYTRADEBOOKSELLXML = "RestoreQueryTradeBook_Sell.xml";
        public const string RESTORESPREADQUERYORDERBOOKXML = "RestoreSpreadQueryOrderBook.xml";
        public const string RESTORESPREADQUERYORDERBOOKSELLXML = "RestoreSpreadQueryOrderBook_Sell.xml";
        public const string RESTORELOCALORDERBOOKXML = "RestoreLocalOrderBook.xml";
        public const string RESTORELOCALORDERBOOKSELLXML = "RestoreLocalOrderBook_Sell.xml";
        public const string RESTORELOCALTRADEBOOKXML = "RestoreLocalTradeBook.xml";
        public const string RESTORELOCALTRADEBOOKSELLXML = "RestoreLocalTradeBook_Sell.xml";
        public const string RESTORELOCALSPREADORDERBOOKXML = "RestoreLocalSpreadOrderBook.xml";
        public const string RESTORELOCALSPREADORDERBOOKSELLXML = "RestoreLocalSpreadOrderBook_Sell.xml";
        public const string RESTOREORDERHISTORY = "OrderHistory.xml";
        public const string RESTORETIMEINSALES = "TimeinSales.xml";
        public const string RESTORETIMEINSALESGRAPH = "TimeinSalesGraph.xml";
        public const string RESTORESTOCKSTATMENT = "StockStatement.xml";
        public const string RESTORESTOCKSTATMENTINVID = "StockStatementInvID.xml";
        public const string MARKETWATCHXML = "Marketwatch_Grid.xml";
        public const string MARKETWATCHLAYOUTXML = "Marketwatch_Layout.xml";
        public const string MFMARKETWATCHXML = "MFMarketwatch_Grid.xml";
        /// <summary>
        /// Upper-case ".XML" extension. Windows file names ignore case, but an ordinal comparison
        /// with EXTENSION_XML (".xml") or with Path.GetExtension's result does not, so such a check
        /// rejects this name.
        /// </summary>
        public const string RESTOREDEPTHHEADERGRID = "DepthHeaderGridXML.XML";
        public const string RESTOREDEPTHGRID_BUY = "Depth_Buy.xml";
        public const string RESTOREDEPTHGRID_SELL = "Depth_Sell.xml";
        public const string MWRESTOREDEPTHGRID_BUY = "MWDepth_Buy.xml";
        public const string MWRESTOREDEPTHGRID_SELL = "MWDepth_Sell.xml";
        public const string RESTOREDEPTHHISTROYGRID = "DepthHistoryGrid.xml";
        public const string MARKETWATCHMENU = "MARKETWATCHMENU";
        public const string MENUSMALLICONS = "MenuSmallIcons";
        public const string MENULARGEICONS = "MenuLargeIcons";
        public const string MENUSMALLICONS_DISABLED = "MenuSmallIcons_Disabled";
        public const string MENULARGEICONS_DISABLED = "MenuLargeIcons_Disabled";
        public const string NOOFICONS = "NOOFICONS";
        /// <summary>
        /// The string "0", not an empty or null value.
        /// </summary>
        public const string NULLFILTER = "0";
        /// <summary>
        /// SELLFILTER, SELL and MARKETHEADERSELL all hold "SELL", just as BUYFILTER, BUY and
        /// MARKETHEADERBUY all hold "BUY". A stored value cannot show which member produced it.
        /// </summary>
        public const string SELLFILTER = "SELL";
        public const string BUYFILTER = "BUY";
        public const string USERNAMQ = "USERNAMQ";
        public const string USERNAMP = "USERNAMP";
        public const string BUY = "BUY";
        public const string SELL = "SELL";
        public const string MENUCHANGEPWD = "MNU_CHANGEPWD";
        public const string MENUMASTERDWD = "MNU_MASTERDWD";
        /// <summary>
        /// Starts with a backslash, like WS_FILE_NAME. Path.Combine(folder, WORKSPACEPATH) returns
        /// just "\WsInfo.xml" because the second argument is rooted, so concatenating it onto a
        /// folder with no trailing separator is the form that keeps the folder.
        /// </summary>
        public const string WORKSPACEPATH = "\\WsInfo.xml";
        public const string MENUINVESTORDETAILS = "MNU_INVESTORDETAILS";
        public const string LOADINGWORKSPACE = "Loading Workspace....";
        /// <summary>
        /// Contains a space, so splitting it on BLANKSPACE gives "Default" and "Watch", and it has
        /// to be kept whole wherever it is used as a name.
        /// </summary>
        public const string DEFAULTWATCH = "Default Watch";
        /// <summary>
        /// Same value as EMPTYCHAR and string.Empty.
        /// </summary>
        public const string EMPTYSTRING = "";
        /// <summary>
        /// char, not string, so it can be passed straight to string.Split(char[]).
        /// </summary>
        public const char DOTSEPERATOR = '.';
        /// <summary>
        /// A string, not a char like DOTSEPERATOR and COLON, so string.Split needs it in a string
        /// array or converted to a char. Inside a date format pattern the same "/" is the culture's
        /// date-separator placeholder.
        /// </summary>
        public const string SLASHSEPERATOR = "/";
        public const string NSEEXCHANGE = "NSE";
        public const string BSEEXCHANGE = "BSE";
        public const string MCXSXEXCHANGE = "MCX-SX";
        public const string EQUITYPRODUCT = "EQUITY";
        public const string DEBTPRODUCT = "DEBT";
        public const string IPOPRODUCT = "IPO";
        public const string ACTIVESYMBOL = "A";
        public const string PRICEATO = "ATO";
        public const string PRICEMKT = "MKT";
        public const string UNDERSCORE = "_";
        public const string MF = "MF";
        /// <summary>
        /// LIMIT holds "LMT". MARKET and PRICEMKT both hold "MKT", so those two members are
        /// interchangeable in any comparison, and STOPMARKET and STOPLIMIT are "STOP" followed by
        /// those same two texts.
        /// </summary>
        public const string LIMIT = "LMT";
        public const string MARKET = "MKT";
        public const string AMO = "AMO";
        public const string BLKORD = "BLKORD";
        public const string STOPMARKET = "STOPMKT";
        public const string STOP = "STOP";
        public const string STOPLIMIT = "STOPLMT";
        /// <summary>
        /// Validation keys whose values reorder the member words: SYMBOLVALID holds "VALID_SYM" and
        /// VALIDATEQUANTITY holds "QTY_VALID". Lookups use the value, so only the value must stay
        /// fixed.
        /// </summary>
        public const string SYMBOLVALID = "VALID_SYM";
        public const string VALIDATEQUANTITY = "QTY_VALID";
        public const string TYPETRIGGER = "TYPE_TRIGGER";
        public const string TRIGGERVALID = "TRIGGER_VALID";
        public const string TYPEINVESTORID = "ENTER_INV_ID";
        public const string VALIDISCLOSEDQTY = "DISCLOSED_ORD";
        public const string TRIGGERSELLVALID = "TRIGGER_SELLVALID";
        public const string VALIDEXCHNAGE = "VALID_EXCHANGE";
        public const string VALIDPRODUCT = "VALID_PRODUCT";
        public const string VALIDPRICETYPE = "VALID_PRICETYPE";
        public const string VALIDSEGMENT = "VALID_SEGMENT";
        public const string VALIDFILLTYPE = "VALID_FILLTYPE";
        public const string DEALERWORKSTATION = "DWS";
        public const string LOGONSETTING_BGIMAGE = "Logon_setting";
        public const string LOGON_BGIMAGE = "IntellectLogon";
        public const string ABOUT_LOGO = "AboutLogo";
        public const string MW_DELETESCRIPT_ERROR = "DeleteScriptError";
        public const string MW_ADDSCRIPT_ERROR = "AddScriptError";
        public const string MW_DELETESCRIPT_HEADER = "DeleteScriptHeader";
        public const string MW_ADDSCRIPT_HEADER = "AddScriptHeader";
        public const string PRICETYPE = "PriceType";
        public const string SEGMENT = "Segment";
        public const string SETTLEMENT = "Settlement";
        public const string QTY = "Qty";
        /// <summary>
        /// VALIDPRICE holds "PRICE_VALID" and INVALIDPRICE further down holds "PRICE_INVALID". The
        /// two keys differ only by "IN" and are separate messages.
        /// </summary>
        public const string VALIDPRICE = "PRICE_VALID";
        /// <summary>
        /// Single character used to split combined resource strings; a resource text that contains
        /// "~" itself will be split in the wrong place.
        /// </summary>
        public const char RESSTRINGDELIMITER = '~';
        //LTP and LTQ History in Depth Window
        public const string FieldLTPHistory = "History";
        /// <summary>
        /// The LTP history field is named "History", not "LTPHistory"; that text belongs to
        /// FieldLTPDepth. Picking a field by its text needs these members, not a guess from the
        /// member names.
        /// </summary>
        public const string FieldLTQHistory = "LTQHistory";
        public const string FieldLTPDepth = "LTPHistory";
        public const string FieldTrend = "Trend";
        public const string FieldSNo = "SNo";
        public const string FieldLTTHistory = "LTTHistory";
        /// <summary>
        /// Largest number of entries kept in the LTP/LTQ history shown in the depth window; raising
        /// it makes each history list longer.
        /// </summary>
        public const int MaxHistoryLength = 40;
        /// <summary>
        /// The underscore moves between name and value: VALIDITYDATE holds "VALIDITY_DATE", while
        /// VALIDITY_DATE near the top holds "ValidityDate". The two members are not
        /// interchangeable.
        /// </summary>
        public const string VALIDITYDATE = "VALIDITY_DATE";
        public const string BUYORDER = "BUY_ORDER";
        public const string CLIENTNAME = "INVESTOR_NAME";
        public const string MARKETHEADERGO = "GO";
        public const string MARKETHEADERADD = "ADD";
        public const string MARKETKEADERDELETE = "DELETE";
        public const string MARKETHEADERBUY = "BUY";
        public const string MARKETHEADERSELL = "SELL";
        public const string MARKETHEADERLOAD = "LOAD";
        public const string MARKETHEADERSAVE = "SAVE";
        public const string EXCHANGEDETAILS = "ExchangeDetails";
        public const string TRADINGUNITS = "TRADINGUNITS";
        public const string MARGINPERCENTAGE = "MarginPercentage";
        public const string DATE = "Date";
        public const string SPREADINFO = "SpreadInfo";
        public const string IMSPREADBENEFITFLAG = "IMSpreadBenefitFlag";
        public const string SPREADCONTACT = "SpreadContract";
        public const string INSTRUMENTDETAILSEQUITY = "EQUITYTYPE";
        public const string INSTRUMENTDERIVATIVE = "DERIVATIVETYPE";
        public const string INSTRUMENTSPREADCONTRACT = "SPREADCONTRACTTYPE";          
        /// <summary>
        /// "NDStartDate" and "NDEndDate" are separate keys from NODELIVERYSTARTDATE's
        /// "NoDeliveryStartDate" and its end-date partner. Each matches only its own spelling.
        /// </summary>
        public const string NDSTARTDATE = "NDStartDate";
        public const string NDENDDATE = "NDEndDate";
        //Validation messages public 
        public const string APPCONF = " APPCONF ";
        /// <summary>
        /// Message fragments carry their own spaces so they can be joined end to end: ERRORIN +
        /// "Order" + NOTVALIDCLASS gives "Error in Order Is Not a Valid Class". APPCONF has a space
        /// on each side so it can sit between two words.
        /// </summary>
        public const string ERRORIN = "Error in ";
        public const string NOTVALIDCLASS = " Is Not a Valid Class";
        public const string NOTAVAIL = " Is Not a Available";
        public const string REFEREDFIELDID = " Referred FieldId ";
        public const string YES = "Y";
        public const string Y = "Y";
        public const string PLUS = "+";
        public const string MINUS = "-";
        public const string NO = "N";
        public const string N = "N";
        /// <summary>
        /// One-letter flags overlap across members: STREAM, ISSECTOR, LOGON_OTPSMS and SORREQTYPE_S
        /// are all "S", and YES, Y, TRDCANREQYES and SWAPALLOWED are all "Y". Which meaning applies
        /// depends on the field the letter came from.
        /// </summary>
        public const string STREAM = "S";
        public const string COMMA = ",";
        public const string INCVERSIONNO = " Incorrect Version Number ";
        public const string INCDATATYPE = " Incorrect Datatype ";
        public const string CHECKVERSIONNO = "Please Check Your Version No ";
        public const string EMPTYDATATYPE = "DataType is Empty::";
        public const string CHECKDATATYPE = "Please Check DataType";
        public const string CHECKSIZE = "Please Check the Size Of API Field";
        public const string CHECKPRESENCE = "Please Check Presence";
        public const string CHECKCONVERSIONFACTOR = "Please Check the ConversionFactor";
        /// <summary>
        /// Spacing is part of the text: REFERRED ends in two spaces and METHOD begins with a comma,
        /// so REFERRED + "X" + METHOD + "Y" gives "Referred  X,Method Y".
        /// </summary>
        public const string REFERRED = "Referred  ";
        public const string METHOD = ",Method ";
        public const string ISNOTINCLASS = " is Not available in the Class ";
        public const string NULLVERSION = "Null VersionNo will be not be Validated";
        public const string BIDINFO = "BidInfo";
        public const string OFFERINFO = "OfferInfo";
        public const string TRADEINFO = "TradeInfo";
        /// <summary>
        /// Despite the name this is the NUL character '\0', not a space, so trimming or splitting
        /// with it leaves ordinary spaces alone.
        /// </summary>
        public const char WHITESPACE = '\0';
        public const string INCSIZE = " Incorrect Size ";
        public const string INCPRESENCE = " Incorrect Presence ";
        public const string INCCONFACTOR = " Incorrect ConversionFactor ";
        /// <summary>
        /// The Completed texts pair by name with the Requested texts below: SYSPARAMCOMPLETED with
        /// SYSPARAMREQUESTED, ORDERDWNCOMPLETED with ORDERDWNREQUESTED. The Completed ones have no
        /// trailing spaces, so after trimming, a pair differs only in its final word.
        /// </summary>
        public const string SYSPARAMCOMPLETED = "SysParam Completed";
        public const string UNABLETOCONNECTTOSRV = "Unable to connect to Interactive Channel";
        public const string SYSINFOCOMPLETED = "SysInfo Completed";
        public const string MARGINGRPCOMPLETED = "Margin Group Completed";
        public const string ORDERDWNCOMPLETED = "Order Download Completed";
        public const string TRADEDWNCOMPLETED = "Trade Download Completed";
        public const string NEWSDWNCOMPLETED = "News Download Completed";
        public const string CTODCOMPLETED = "CTOD Completed";
        /// <summary>
        /// Several status texts end in different runs of trailing spaces, which show up in any log
        /// or label where they are joined to other text.
        /// </summary>
        public const string SYSPARAMREQUESTED = "SysParam Requested  ";
        public const string SYSINFOREQUESTED = "SysInfo Requested    ";
        public const string ORDERDWNREQUESTED = "Order Download Requested  ";
        public const string TRADEDWNREQUESTED = "Trade Download Requested ";
        public const string CTODREQUESTED = "CTOD Requested ";
        public const string MARGINGRPREQUESTED = "Margin Group Requested ";
        public const string NEWSDWNREQUESTED = "News Download Requested ";
        public const string ALERTDWNREQUESTED = "Alert Download Requested ";
        public const string SUBSCRIBEREQUESTED = "Subscribe Requested";
        public const string ORDERREQUESTED = "Order Requested ";
        public const string ORDERMODREQUESTED = "Order Modification Requested ";
        public const string ORDERCANCELREQUESTED = "Order Cancellation Requested ";
        public const string SPREADORDERREQUESTED = "Spread Order Requested";
        public const string SPREADORDERRESPONSE = "Spread Order Query Response";
        public const string SPREADORDERMODREQUESTED = "Spread Order Modification Requested ";
        public const string SPREADORDERCANREQUESTED = "Spread Order Cancellation Requested ";
        public const string SYMBOLALREADYEXIST = "Symbol Already Exist ";
        //////////////////-------AppHeader Topic Constants--------/////////////////////
        ////////////////        Order Entry Request&Response        /////////////////////////
        public const string DRSPMORQ = "DRSPMORQ";   //order modification request spread
        public const string DRSPADRQ = "DRSPADRQ";   //order entry request Spread 
        public const string EQORCARQ = "EQORCARQ";   //order cancel request Equity
        public const string DRORCARQ = "DRORCARQ";   //order cancel election - drv
        public const string DRSPCARQ = "DRSPCARQ";   //order cancellation request Spread
        public const string DRORCARP = "DRORCARP";   //order cancel election - drv response
        public const string EQORMORQ = "EQORMORQ";   //order modify request equity
        public const string EQORADRQ = "EQORADRQ";   //order add request equity
        public const string BULKDLRQ = "BULKDLRQ";   //bulk delet/square off request
        //added on May'19-2008 for RMS
        public const string DRORADRQ = "DRORADRQ";//order entry request equity
        public const string CUORADRQ = "CUORADRQ";
        public const string CUSPADRQ = "CUSPADRQ";
        public const string CUSPCARQ = "CUSPCARQ";
        public const string CUSPMORQ = "CUSPMORQ";
        public const string CUORCARQ = "CUORCARQ";
        public const string DRORMORQ = "DRORMORQ";
        public const string DRORMORP = "DRORMORP";
        /// <summary>
        /// Response codes here mostly mirror a request code with the final Q changed to P, as with
        /// CUORADRQ and CUORADRP.
        /// </summary>
        public const string CUORADRP = "CUORADRP";
        public const string CMORADRQ = "CMORADRQ"; 
        public const string CUSPADRP = "CUSPADRP";
        public const string CUSPMORP = "CUSPMORP";
        public const string CUSPCARP = "CUSPCARP";
        public const string CUSMRJRP = "CUSMRJRP";
        public const string CUSPRJRP = "CUSPRJRP";      
        public const string CMORMORQ = "CMORMORQ";
        public const string CMORCARQ = "CMORCARQ";
        public const string CMORADRP = "CMORADRP";
        public const string CMORMORP = "CMORMORP";
        public const string CUORCARP = "CUORCARP";
        public const string CUOMRJRP = "CUOMRJRP";
        public const string CUORRJRP = "CUORRJRP";
        public const string CMORCARP = "CMORCARP";
        public const string CMOMRJRP = "CMOMRJRP";
        public const string CMORRJRP = "CMORRJRP";
        public const string CUORMORQ = "CUORMORQ";
        public const string CUORMORP = "CUORMORP";
        ////////////////////////////////////////--------------------/////////////////////
        ////////////////			Request Topics				    /////////////////////
        public const string SUBSCRIB = "SUBSCRIB";
        public const string ALTDLDRQ = "ALTDLDRQ";
        public const string PRNEWDRQ = "PRNEWDRQ";
        public const string MRNGRPQ = "MRNGRPQ";
        public const string CTODDWNQ = "CTODDWNQ";
        public const string TRDDLDRQ = "TRDDLDRQ";
        public const string ORBDLDRQ = "ORBDLDRQ";
        public const string SYSINFOQ = "SYSINFOQ";
        public const string SYSPRMRQ = "SYSPRMRQ";
        ////////////////			Response Topics				    /////////////////////
        public const string ORBQRYRP = "ORBQRYRP";
        public const string SOBQRYRP = "SOBQRYRP";
        public const string IDXNEWSP = "IDXNEWSP";
        public const string PRICQRYP = "PRICQRYP";
        public const string CTODDWNP = "CTODDWNP";
        public const string PRNEWDRP = "PRNEWDRP";
        public const string TRDDLDRP = "TRDDLDRP";
        public const string ORBDLDRP = "ORBDLDRP";
        public const string SYSPRMRP = "SYSPRMRP";
        public const string SYSINFOP = "SYSINFOP";
        /// <summary>
        /// MRNGPRP is not MRNGRPQ with only its final letter changed; the middle letters differ
        /// too, so each code has to be written out in full.
        /// </summary>
        public const string MRNGPRP = "MRNGPRP";
        //Message
        public const string SUCCESS = "SUCCESS";
        /// <summary>
        /// Member and value differ: ORBQRYDOWNLOADCOMPLET holds "ORBQRDOWNLOADCOMPLETED".
        /// Comparisons should go through the member, not a retyped string.
        /// </summary>
        public const string ORBQRYDOWNLOADCOMPLET = "ORBQRDOWNLOADCOMPLETED";
        public const string ERROR = "ERROR";
        public const string RECONNECT = "RECONNECT";
        public const string CONNECTAGAIN = "CONNECTAGAIN";
        public const string PRICEFEEDRECONNECT = "PRICEFEEDRECONNECT";
        public const string STREAMRECONNECT = "STREAMRECONNECT";
        public const string INTERACTIVERECONNECT = "INTERACTIVERECONNECT";
        public const string UNABLETOCONNECT = "UNABLETOCONNECT";
        public const string CONNECTMARKETFEED = "CONNECTMARKETFEED";
        public const string RECONNECTDONE = "RECONNECTDONE";
        public const string MARKETWATCHSCRIPTADD = "MarketwatchScriptAdd";
        public const string MARKETWATCHSCRIPTREMOVE = "MarketwatchScriptRemove";
        public const string ORDERPLACED = "OrderPlaced";
        public const string LOGINFAILED = "Login Failed....!";
        public const string OTPREQD = "OTP Required....!";
        public const string LOGON = "Logon";
        //Sync
        public const string DAT = ".dat";
        public const string ZIP = ".zip";
        /// <summary>
        /// Lower-case "fenbenor.images", while GOTXGRIDIMAGES holds "FenbeNor.Grid.Images".
        /// Resource names compared ordinally are case-sensitive, so the casing is part of each key.
        /// </summary>
        public const string GOTXIMAGES = "fenbenor.images";
        //Constants for String Tokenization in Cache Manager
        public const char COLONSEPERATOR = ';';
        public const char HYPENSEPERATOR = '-';
        ////////////////////////MASTER FILE/////////////////////////
        public const string COMMODITYFILE = "2";
        public const string EQUITYFILE = "5";
        public const string FNOFILE = "13";
        public const string CURRENCYFILE = "4";
        public const string IPOFILE = "14";
        public const string MFFILE = "15";
        public const string DEBT = "9";
        public const string PROCESSINGMASTERFILES = "Processing Master Files";
        public const string DOWNLOADINGFILE = "Downloading file : ";
        /// <summary>
        /// Progress fragments join with a file name: DATAFILE + "X" + SUCESSDOWNLOAD gives "Data
        /// File X Successfully Downloaded", and DOWNLOADINGFILE + "X" gives "Downloading file : X".
        /// </summary>
        public const string DATAFILE = "Data File ";
        public const string SUCESSDOWNLOAD = " Successfully Downloaded";
        public const string PROCESSINGFILE = "Processing file : ";
        public const string EQORADRP = "EQORADRP";
        public const string DRORADRP = "DRORADRP";
        /// <summary>
        /// Each key must stay equal to exchange + "_" + the matching master file code above;
        /// changing one side alone breaks lookups by key.
        /// </summary>
        public const string NSEEQUITY = "NSE_5";
        public const string NSEFNO = "NSE_13";
        public const string BSEEQUITY = "BSE_5";
        public const string NSECURRENCY = "NSE_4";
        /// <summary>
        /// The exchange part "MCX" does not equal MCXSXEXCHANGE ("MCX-SX"), so this key cannot be
        /// built from that member plus EXCHANGEPRODDELIMIT. No member holds CAEQUITY's "CA" alone
        /// either.
        /// </summary>
        public const string MCXCURRENCY = "MCX_4";
        public const string NSECOMMODITY = "NSE_2";
        public const string MCXCOMMODITY = "MCX_2";
        public const string CAEQUITY = "CA_5";
        /// <summary>
        /// Same single space as ONECHARSPACE, while TWOCHARSPACE holds two spaces. All three
        /// survive concatenation but disappear under Trim.
        /// </summary>
        public const string BLANKSPACE = " ";
        //Menu Items
        public const string BARSUBITEM = "BarSubItem";
        public const string BARBUTTONITEM = "BarButtonItem";
        public const string DEFAULT_THEME = "DevExpress Dark Style";
        //Variables for Market Depth Community
        public const string MARKETDEPTH = "Market Depth";
        public const string MNU_MARKETDEPTH = "MNU_MARKETDEPTH";
        public const string BINDBCASTIP = "BindBCastIP";
        public const string URL = "URL";
        public const string SSLENABLED = "SSLEnabled";
        public const string PORT = "Port";
        public const string IPADDRESS = "IPAddress";
        public const string ISENABLED = "IsEnabled";
        public const string GOTXGRIDIMAGES = "FenbeNor.Grid.Images";
        public const string MARKETWATCH = "MARKETWATCH";
        public const string MNU_ADDSCRIPT = "MNU_ADDSCRIPT";
        public const string MNU_REMOVESCRIPT = "MNU_REMOVESCRIPT";
        public const string MNU_SAVE = "MNU_SAVE";
        public const string MNU_SAVEAS = "MNU_SAVEAS";
        public const string MNU_EXPORT = "MNU_EXPORT";
        public const string MNU_NSEBSEDEPTH = "MNU_NSEBSEDEPTH";
        public const string MNU_OPTIONCHAIN = "MNU_OPTIONCHAIN";
        public const string MNU_MARKETSTATISTICS = "MNU_MARKETSTATISTICS";
        public const string MNU_BUY = "MNU_BUY";
        public const string MNU_SELL = "MNU_SELL";
        public const string EXTENSION_XML = ".xml";
        public const string EXTENSION_CSV = ".csv";
        //Message Box Title
        public const string ORDERENTRY = "Order Entry";
        public const string NSE_EQUITY = "NSE_Equity";
        /// <summary>
        /// Uses a hyphen where the NSE keys around it use an underscore, so it cannot be built with
        /// EXCHANGEPRODDELIMIT.
        /// </summary>
        public const string BSE_EQUITY = "BSE-Equity";
        public const string NSE_FNO = "NSE_FNO";
        /// <summary>
        /// Exchange and instrument type joined with an underscore: NSE + UNDERSCORE + FUTIDX gives
        /// "NSE_FUTIDX". No member holds "MCD" or "NCD" alone, so those two keys can only be
        /// written out.
        /// </summary>
        public const string NSE_FUTIDX = "NSE_FUTIDX";
        public const string NSE_FUTSTK = "NSE_FUTSTK";
        public const string NSE_OPTSTK = "NSE_OPTSTK";
        public const string NSE_OPTIDX = "NSE_OPTIDX";
        public const string NSE_FUTCUR = "NSE_FUTCUR";
        public const string NSE_OPTCUR = "NSE_OPTCUR";
        public const string MCX_FUTCUR = "MCX_FUTCUR";
        public const string MCX_OPTCUR = "MCX_OPTCUR";
        public const string MCD_FUTCOM = "MCD_FUTCOM";
        public const string NCD_FUTCOM = "NCD_FUTCOM";                    
        //Color Schema and Themes
        public const string COLOR_NONE = "None"; 
        /// <summary>
        /// "Red", "Green" and "Blue" are also known color names that Color.FromName resolves, while
        /// "None" gives no known color. Code that treats every value here as a color name has to
        /// handle COLOR_NONE separately.
        /// </summary>
        public const string COLOR_RED = "Red";
        public const string COLOR_GREEN = "Green";
        public const string COLOR_BLUE = "Blue";
        //MarketwatchTopbarToolModes
        public const string MWEXPORT_HEADER = "MWExport_Header";
        public const string MWLOAD_HEADER = "MWLoad_Header";
        /// <summary>
        /// "MWSAVE_Header" has SAVE in capitals, unlike "MWExport_Header" and "MWLoad_Header". Keys
        /// compared ordinally must keep that exact mix of cases.
        /// </summary>
        public const string MWSAVE_HEADER = "MWSAVE_Header";
        //MWSaveAs
        public const string MWSAVETO = "MWSaveTo";
        //Constants for Print Dilaog and Print
        public const string IMAGEFILE_PREFIX = "_0000";
        public const string ORDERENTRYMODIFY = "OrderEntry_modify.xml";
        public const string LOCALBOOKHEADER = "LocalTransactionsBook.xml";
		public const string LOCALSPDBOOKHEADER = "LocalSpreadOrderBook_Layout.xml";
        public const string LOCALTRADEBOOK_LAYOUT = "LocalTradeBook_Layout.xml";
        public const string LOCALTRADEBOOK_DALVEVIK_LAYOUT = "LocalTradeBook_Layout_DALVEVIK.xml";
		public const string LOCALQUERYBOOK_LAYOUT = "QueryOrderBook_Layout.xml";
        /// <summary>
        /// Export keys such as TRANSBOOKEXPORT, STOCKSTATEMENTEXPORT and ANNOUNCEMENTSEXPORT carry
        /// no ".xml", unlike the layout file names around them.
        /// </summary>
        public const string TRANSBOOKEXPORT = "BOOKEXPORT";
        public const string INSTRUMENTSELECT = "InstrumentSelect_Layout.xml";
        public const string CASHWITHDRAWAL = "CashWithdrawal_Layout.xml";
        public const string STOCKSTATEMENTEXPORT = "STOCKSTATEMENTEXPORT";
        public const string ANNOUNCEMENTSEXPORT = "ANNOUNCEMENTSEXPORT";
        public const string DEPTH_TRADEHISTORY = "TradeHistory.xml";
        public const string DEPTHHEADERGRID = "DepthHeaderGrid.xml";
        public const string MARGINSTATEMENTGRID = "RestoreMarginStmt.xml";
        //Transaction Book Titles
        public const string IMAGE_REFRESH = "refresh";
        public const string IMAGE_HISTORY = "folder_cubes";
        public const string IMAGE_CANCEL = "error";
        /// <summary>
        /// IMAGE_CANCELALL and IMAGE_PASSAUTH_CANCEL both hold "fatal", so replacing that image
        /// changes both places at once.
        /// </summary>
        public const string IMAGE_CANCELALL = "fatal";
        public const string IMAGE_MODIFY = "updown";
        public const string IMAGE_PRINT = "document_pulse";
        public const string IMAGE_EXPORT = "table_selection_cell";
        public const string IMAGE_CONFIGURE = "star_yellow";
        public const string IMAGE_ADD = "add";
        /// <summary>
        /// Several image keys share a resource (IMAGE_CANCEL and IMAGE_DELETE, IMAGE_HISTORY and
        /// IMAGE_SAVE), so changing the image for one changes it for the other.
        /// </summary>
        public const string IMAGE_DELETE = "error";
        public const string IMAGE_SAVE = "folder_cubes";
        public const string IMAGE_LOAD = "table_refresh";
        public const string IMAGE_BUY = "nav_redo_green";
        public const string IMAGE_SELL = "nav_up_red";
        public const string IMAGE_ORDBOOK = "Local_Blotter";
        public const string IMAGE_TRDBOOK = "Local_Execution";
        //Password Authentication Entry
        public const string IMAGE_PASSAUTH_OK = "check";
        public const string IMAGE_PASSAUTH_CANCEL = "fatal";
        public const string PASAUTH_EDITTEXT = "Password Authentication";
        public const string PASSAUTH_BTNOK = "Authorise";
        public const string PASSAUTH_BTNCANCEL = "Cancel";
        public const string EQORMORP = "EQORMORP";
        public const string EQORCARP = "EQORCARP";
        /// <summary>
        /// Besides the Q/RQ and P/RP endings, a third family of codes ends in "NO" (EQORADNO,
        /// EQORMONO, EQORRJNO). A test on the last letter alone treats these as neither requests
        /// nor responses.
        /// </summary>
        public const string EQORADNO = "EQORADNO";

        // reports
        public const string NOTIFREP = "NOTIFREP"; // Account View Response
        public const string NOTIFRCQ = "NOTIFRCQ";
        public const string NOTIFRCP = "NOTIFRCP";

        public const string ACCVIEWQ = "ACCVIEWQ"; // Account View Request (FROM MENU)

        /// <summary>
        /// Built as "UI_" + "STKSTMT_" + ACCVIEWQ. UI_STKSMT_ACCVIEWQ further down holds
        /// "UI_STKSMT_ACCVIEWQ", which has one "T" fewer, so the two are separate topics and
        /// neither matches the other.
        /// </summary>
        public const string UI_STKSTMT_ACCVIEWQ = "UI_STKSTMT_ACCVIEWQ"; // Account View Request (FROM STOCK STATEMENT)

        public const string ACCVIEWP = "ACCVIEWP"; // Account View Response

        public const string EQORMONO = "EQORMONO";

        public const string EQORRJRP = "EQORRJRP"; // added for rms

        public const string DRORRJRP = "DRORRJRP";

        public const string EQORRJNO = "EQORRJNO";

        public const string EQORCANO = "EQORCANO";

        public const string OROWCHNO = "OROWCHNO";
        public const string EQORTGNO = "EQORTGNO";
        public const string SPORADNO = "SPORADNO";

        public const string SOORARQ = "SOORARQ";
        public const string SOORARP = "SOORARP";

        public const string DRSPADRP = "DRSPADRP";
        public const string DRSPMORP = "DRSPMORP";
        public const string DRSPCARP = "DRSPCARP";
        public const string DRSPRJRP = "DRSPRJRP";

        /// <summary>
        /// Codes ending in "AO" and "RO" form another family beside the NO codes. SPORMOAO and
        /// SPORMORO differ only in their seventh letter.
        /// </summary>
        public const string SPORMOAO = "SPORMOAO";
        public const string SPORMORO = "SPORMORO";
        public const string SPORADRO = "SPORADRO";

        public const string SPORCARO = "SPORCARO";
        public const string SPORCAAO = "SPORCAAO";

        public const string USRSTANO = "USRSTANO";
        // ends
        //Added for URL's Enhancements

        public const char COLON = ':';
        public const string DOUBLESLASH = "//";
        public const string HTTP = "http://";
        /// <summary>
        /// In this regular literal "\\" is an escape sequence, so the string holds a single
        /// backslash. Two backslashes need "\\\\" or the verbatim @"\\".
        /// </summary>
        public const string DOUBLEBACKSLASH = "\\";
        /// <summary>
        /// A one-character string holding a vertical bar. string.Split needs it as a char or in a
        /// string array, and in a regular expression "|" means alternation, so it has to be escaped
        /// there.
        /// </summary>
        public const string PIPESEPERATOR = "|";
        public const string IDXNEWSQ = "IDXNEWSQ";
        public const string TRDQRYRP = "TRDQRYRP";

        public const string LOGOFFQ = "LOGOFFQ"; // Logoff
        public const string LOGOFFP = "LOGOFFP"; // Logoff
        public const string FRLOGFNO = "FRLOGFNO";

        public const string TRDEXCNO = "TRDEXCNO"; // RMS 

        public const string EQORARNO = "EQORARNO";
        public const string DTORARNO = "DTORARNO";

        //Error Messages
        public const string ENTERVALIDCHARACTER = "ValidCharacter";

        public const string MW_DELETESCRIPFCONFIRM = "DeleteScripConfirm";

        //Disclosed Quantity in Grid Validation based on Exch-Prod
        public const string VALIDDISCLOSEDQTY = "ValidDisclosedQty";
        #region Validation of OrderEntry in All Products

        public const string VALIDPRICEPERCENT = "PRICE_PER";

        #endregion

        #region Constants for Market Watch for Exchanges
        public const string MNU_MCX_SX = "MNU_MCX_SX";
        public const string MNU_CNX100 = "MNU_CNX100";
        public const string CNX100 = "CNX100";
        public const string MNU_CNX500 = "MNU_CNX500";
        public const string CNX500 = "CNX500";
        public const string MNU_CNXINFRA = "MNU_CNXINFRA";
        public const string CNXINFRA = "CNXINFRA";
        public const string MNU_CNXENERGY = "MNU_CNXENERGY";
        public const string CNXENERGY = "CNXENERGY";
        public const string MNU_NIFTY = "MNU_NIFTY";
        public const string NIFTY = "NIFTY";
        public const string MNU_BANKEX = "MNU_BANKEX";
        public const string BANKEX = "BANKEX";
        public const string MNU_BSE100 = "MNU_BSE100";
        public const string BSE100 = "BSE100";
        public const string MNU_IT = "MNU_IT";
        public const string IT = "IT";
        public const string MNU_OILGAS = "MNU_OILGAS";
        /// <summary>
        /// The index menus follow "MNU_" + name (MNU_NIFTY and NIFTY), but this pair does not. "OIL
        /// &amp; GAS" contains spaces and an ampersand, so "MNU_" + OILGAS gives "MNU_OIL &amp;
        /// GAS", not MNU_OILGAS's text.
        /// </summary>
        public const string OILGAS = "OIL & GAS";
        public const string MNU_SENSEX = "MNU_SENSEX";
        public const string SENSEX = "SENSEX";
        #endregion

        #region Constants for Logon Window User/Pass Key
        public const string LOGON_CLOSEBUTTON = "CLOSE_BTN";
        #endregion
        public const string SERIALNO = "SerialNo";
        /// <summary>
        /// Same "_0000" text as IMAGEFILE_PREFIX, so an image name built with either member comes
        /// out the same: "logo" + RESIMGPREFIX gives "logo_0000".
        /// </summary>
        public const string RESIMGPREFIX = "_0000";

        /// <summary>
        /// The value itself contains "MNU_" twice, so prefixing "MNU_" to "MESSAGECENTER" does not
        /// produce it. The id matches only this exact text.
        /// </summary>
        public const string MNU_MNU_MESSAGECENTER = "MNU_MNU_MESSAGECENTER";
        public const string MNU_EXCHANGECONFIRM = "MNU_EXCHANGECONFIRM";
        public const string MNU_MSGCENTERMARKETNEWS = "MNU_MSGCENTERMARKETNEWS";
        public const string MNU_GOTXLOG = "MNU_GOTXLOG";
        public const string MNU_ALERT = "MNU_ALERT";
        public const string MNU_STATUSBAR = "MNU_STATUSBAR";
        public const string MNU_MARGINSUMMARY = "MNU_MARGINSUMMARY";
        public const string MARGINSTATEMENT = "MarginStatement";

        //Added for  Market Watch Pop Ups

        public const string MNU_BUYORDERENTRY = "MNU_BUYORDERENTRY";
        public const string MNU_SELLORDERENTRY = "MNU_SELLORDERENTRY";
        public const string MNU_OTHERMARKETBUYORDERENTRY = "MNU_OTHERMARKETBUYORDERENTRY";
        public const string MNU_OTHERMARKETSELLORDERENTRY = "MNU_OTHERMARKETSELLORDERENTRY";
        //Added for  Market Depth Stock Selling window
        public const string MNU_STOCKSELLORDERENTRY = "MNU_STOCKSELLORDERENTRY";
        public const string MARKETWATCHMENUOPT = "MARKETWATCHMENUOPT";
        public const string HEADERBOOKSETTINGS = "\\MarketWatch_HeaderBookSetting.xml";
        public const string MARKETDEPTHNAME = "MarketDepth";
        /// <summary>
        /// Appended to a menu id: MNU_BUY + MENU_DESCRIPTIONSUFFIX gives "MNU_BUY_DES".
        /// </summary>
        public const string MENU_DESCRIPTIONSUFFIX = "_DES";

        public const string MNU_ADDSWATCH = "MNU_ADDSWATCH";
        public const string MNU_REMOVEWATCH = "MNU_REMOVEWATCH";

        //Order Traces
        public const string NSEORDERENTRY = "NSEOrderEntry";
        /// <summary>
        /// NSE and BSE repeat the texts of NSEEXCHANGE and BSEEXCHANGE. With two members per code,
        /// changing one leaves the other on the old value.
        /// </summary>
        public const string NSE = "NSE";
        public const string BSEORDERENTRY = "BSEOrderEntry";
        public const string BSE = "BSE";
        /// <summary>
        /// These instrument type codes equal the parts after the underscore in NSE_OPTIDX,
        /// NSE_FUTSTK and their neighbours, so splitting such a key on UNDERSCORE gives the
        /// exchange and one of these texts.
        /// </summary>
        public const string OPTIDX = "OPTIDX";
        public const string FUTSTK = "FUTSTK";
        public const string FUTIDX = "FUTIDX";
        public const string OPTSTK = "OPTSTK";
        public const string OPTCUR = "OPTCUR";

        public const string BOOTERROR = "BOOTERROR";
        public const string ERRORSTR = "Error";
        public const string DOWNLOADFAILED = "File Downloading Failed : ";

        public const string FORCEDLOGOFF = "Forced LogOff";
        public const string SAMEUSERLOGON = "The Same user have logged on from other system";
        /// <summary>
        /// Begins with " : " so it can follow a name directly: "X" + NOTHANDLED gives "X : Not yet
        /// handled". UNHANDLED ends in ": " and so goes in front of the name instead.
        /// </summary>
        public const string NOTHANDLED = " : Not yet handled";
        public const string UNHANDLED = "Unhandled Notifications : ";
        public const string CONFKEYS = "Start Conf and End Conf To be Holded for Future use";
        public const string EXCEPTION = "Exception in XML .Please Check Your XML";
        /// <summary>
        /// Ends in "::" with no space, so text joined after it follows immediately: appending
        /// "Size" gives "...wrong ::Size".
        /// </summary>
        public const string CONFERROR = "fenbeNorAPI Configuration Field is/are wrong ::";
        public const string INCVERSION = "Default Value Not Available for this Incremental Version";
        public const string ADDRESPLIST = "AddRespObjToList";

        public const string PARSERERROR = "Encountered error while Parsing AppHeader in UnPackData";
        public const string PACKERROR = "Unable to UnPack Header";
        public const string ADDBIDLIST = "AddBidList";
        public const string ADDOFFERLIST = "AddOfferList";

        /// <summary>
        /// Upper-case ORDER_ keys alternate with readable titles such as ORDERSTATUSINFO. The two
        /// are separate members, and neither is derived from the other.
        /// </summary>
        public const string ORDER_EQUITYSENT_LMT = "ORDER_EQUITYSENT_LMT";
        public const string ORDERSTATUSINFO = "Order Status Information";
        public const string ORDER_REQUESTED = "ORDER_REQUESTED";
        public const string ORDERREQUESTINFO = "Order Requested Information";
        public const string ORDER_EQUITYSENT_MODIFICATION = "ORDER_EQUITYSENT_MODIFICATION";
        public const string MODSENTINFO = "Order Modification Sent Information";
        public const string INVALIDORDERID = "Requested OrderId Is Not Available";
        public const string ORDER_MODIFICATION_REQUESTED = "ORDER_MODIFICATION_REQUESTED";
        public const string ORDERMODINFO = "Order Modification Information";
        public const string ORDER_REJECTED2 = "ORDER_REJECTED2";
        public const string ORDERREJINFO = "Order Rejection Information";
        public const string ORDER_CANCEL_SENT = "ORDER_CANCEL_SENT";
        public const string ORDERCANCELINFO = "Order Cancellation Info";
        public const string ORDERCANCELSENTINFO = "Order Cancellation Sent Information";
        public const string ORDER_CANCELLATION_REQUESTED = "ORDER_CANCELLATION_REQUESTED";
        public const string ORDER_CONFIRMED = "ORDER_CONFIRMED";
        public const string ORDER_TRIGGERED = "ORDER_TRIGGERED";
        public const string ORDER_MODIFICATION_CONFIRMED = "ORDER_MODIFICATION_CONFIRMED";
        public const string TRADE_NOTIFICATION = "TRADE_NOTIFICATION";
        public const string ORDERCONFINFO = "Order Confirmation Info";
        public const string ORDERTRIGGERINFO = "Order Trigger Confirmation Info";
        public const string ORDERMODCONF = "Order Modify Confirmation Info";
        public const string ORDERCANCONF = "Order Cancel Confirmation Info";
        public const string TRADECONF = "Trade Confirmation Info";
        public const string ADDREJCONF = "Add Rejection Confirmation Info";
        public const string MODREJCONF = "Modify Rejection Confirmation Info";
        public const string CANREJCONF = "Cancel Rejection Confirmation Info";
        public const string BOOKSTARTDATEGREATER = "Order Book Greater than";

        public const string FILECORRUPT = "File Corrupted";
        /// <summary>
        /// Starts with no space, so a file name needs its own separator: "X" + " " + CORRUPT gives
        /// "X Is Corrupted ", trailing space included.
        /// </summary>
        public const string CORRUPT = "Is Corrupted ";
        public const string SUCESSCONNECTION = "SUCESSCONNECTION";
        public const string LOGINERROR = "Login Error";
        public const string HOSTFAILED = "Connection to the Host Failed";
        public const string SERVERVALIDATE = "SERVERVALIDATE";
        /// <summary>
        /// Three-letter fill-type codes; VTCFILLTYPE further down adds "VTC" to the set.
        /// </summary>
        public const string DAYFILLTYPE = "DAY";
        public const string IOCFILLTYPE = "IOC";
        public const string GTSFILLTYPE = "GTS";
        public const string GTDFILLTYPE = "GTD";
        public const string QUERYBOOKHEADER = "QueryBookHeader.xml";
        public const string TRADEBOOKHEADER = "TradeBookHeader.xml";
        public const string OLDPWD = "OldPassword";
        public const string NEWPWD = "NewPassword";
        public const string CONFIRMPWD = "ConfirmPassword";
        public const string OK = "Ok";
        public const string CANCEL = "Cancel";
        /// <summary>
        /// The key names state the password length rules (at least 6, at most 12). RegExPWD allows
        /// 0 to 12 characters, so the lower limit is not enforced by that pattern.
        /// </summary>
        public const string PWDMINLENGTH = "PWD_ATLEAST_6CHAR";
        public const string PWDMAXLENGTH = "PWD_ATMOST_12CHARS";
        public const string ENTERDIFFERENTPWD = "ENTER_DIFFERENT_PWD";
        public const string PWDMISMATCH = "PWD_MISMATCH";
        public const string ALPHANUMBERIC = "NEW_PWD_ONEPALPHANUMERIC";
        public const string ENTERSPLCHAR = "ENTER_ONE_SPLCHAR";
        public const string OLDPWDINCORRECT = "OLD_PWD_INCORRECT";

        public const string PWD_FIELDS_EMPTY = "ENTER_ALLFIELDS";

        public const string GWS = "GWS";
        public const string GWSMOCK = "GWSMOCK";
        /// <summary>
        /// These suffixes build on one another: GWSMOCK is GWS + "MOCK", GWSPRO is GWS + "PRO" and
        /// GWSPROMOCK is GWSPRO + "MOCK". A StartsWith(GWS) test is true for all four.
        /// </summary>
        public const string GWSPRO = "GWSPRO";
        public const string GWSPROMOCK = "GWSPROMOCK";
        public const string COPYRIGHT = "CopyRight";
        public const string CHGPWDCAPTION = "ChgPwd_Caption";
        public const string CHGPWDIMAGE = "ChgPwd";
        public const string CHGPWDQ = "CHGPWDQ";
        public const string CHGPWDP = "CHGPWDP";


        /// <summary>
        /// Same "Exp_Prt_Header_Layout.xml" as EXPPRTHEADERLAYOUTXML further down, so both members
        /// point at one file.
        /// </summary>
        public const string EXPPRT = "Exp_Prt_Header_Layout.xml";
        public const string EXPPRTSPLIT = "Exp_Prt_SPLIT_Header_Layout.xml";
        public const string STMT_WITHOUT_MRGN = "Stmt_WithOut_Mrgn_Header_Layout.xml";
        public const string STMT_WITH_MRGN = "Stmt_With_Mrgn_Header_Layout.xml";
        public const string TITLE = "TITLE";

        //Index for spread depth
        public const string PRODUCTENUM = "FenbeNor.ObjectFactory.Product,FenbeNor.ObjectFactory";
        /// <summary>
        /// Assembly-qualified names of the form OBJECTFACTORYDOT + class + OBJECTFACTORYCOMMA, here
        /// with "OrderQryBoardID". Type.GetType(string) returns null rather than throwing when such
        /// a name cannot be resolved, so its result has to be checked before use.
        /// </summary>
        public const string BOARDENUM = "FenbeNor.ObjectFactory.OrderQryBoardID,FenbeNor.ObjectFactory";
        public const string SCRIPTSTATUSENUM = "FenbeNor.ObjectFactory.ScriptStats,FenbeNor.ObjectFactory";
        public const string SETTLEMENTENUM = "FenbeNor.ObjectFactory.OrderQrySettlementID,FenbeNor.ObjectFactory";
        public const string BUYSELL = "BUYSELL";
        public const string FILLTYPESTRING = "FILLTYPE";
        public const string TRIGGERPRICESTRING = "TRIGGERPRICE";
        /// <summary>
        /// SHORTSELLSTRING, SHORTSELL and SHORTSELLFILTER all hold "SHORTSELL". BUYSELL,
        /// FILLTYPESTRING and TRIGGERPRICESTRING are single upper-case words with no separator.
        /// </summary>
        public const string SHORTSELLSTRING = "SHORTSELL";
        public const string SHORTSELL = "SHORTSELL";
        public const string SUBMITSTRING = "SUBMIT";
        public const string ORDERVALUE = "OrderValue";
        public const string TRADEVALUE = "TradeValue";
        public const string ORDERDETAILS = "ORD_DETAILS";

        public const string MNUNEWMARKETWATCH = "MNU_NEW_MARKETS";
        public const string MNUSECTORWATCH = "MNU_SECTOR_WATCH";
        public const string PRICETEMP = "PriceTemp";
        public const string NOOFATTEMPTSAVAIL = "NOOFATTEMPTS";
        public const string DEPTHHEADERGRID_NSE = "DepthHeaderGrid_NSE.xml";
        public const string DEPTHHEADERGRID_BSE = "DepthHeaderGrid_BSE.xml";
        /// <summary>
        /// Exchange-specific depth files place the code differently: header grids carry it as a
        /// suffix ("DepthHeaderGrid_NSE.xml"), buy and sell grids as a prefix
        /// ("NSE_Depth_Buy.xml"). NSE + "_" + RESTOREDEPTHGRID_BUY gives the buy name, but the
        /// header names have to be written out.
        /// </summary>
        public const string DEPTHBUY_NSE = "NSE_Depth_Buy.xml";
        public const string DEPTHBUY_BSE = "BSE_Depth_Buy.xml";
        public const string DEPTHSELL_NSE = "NSE_Depth_Sell.xml";
        public const string DEPTHSELL_BSE = "BSE_Depth_Sell.xml";
        public const string RECSIZE = "RecSize";
        public const string SHORTSELLFILTER = "SHORTSELL";
        public const string SPREADQUERYHEADER = "SpreadQueryBookHeader.xml";
        public const string SPORQYRP = "SPORQYRP";
        /// <summary>
        /// Unlike ORDERREQUESTED and its neighbours, these history texts end with no space, so
        /// anything appended needs its own separator.
        /// </summary>
        public const string ORDERHISTORYREQ = "Order History Requested";
        public const string IPOORDERHISREQ = "IPO Order History Requested";
        public const string IPOORDERDETAILREQ = "IPO Order Detail Requested";
        public const string ORDERHISTORYREP = "Order History Response";

        public const string HEADRORDERBOOK_LAYOUT = "HeaderOrderBookSettings.xml";
        public const string HEADERTRADEBOOK_LAYOUT = "localTradebookHeaderDetail_layout.xml";
        public const string TRADEBOUGHT = "TRADE_BOUGHT";
        public const string TRADESOLD = "TRADE_SOLD";
        //Save - Load Grid Details
        public const string GRID_SETTINGS_FILE = "GridPref.xml";
        /// <summary>
        /// The root element name equals the file name without its extension: "GridPref.xml" minus
        /// ".xml" gives "GridPref". XML names are case-sensitive, so the two must keep the same
        /// casing.
        /// </summary>
        public const string GRID_SETTINGS_ROOT_TAG = "GridPref";
        //Constants for Time in Sales
        public const string LtpPostfix = " - LTP ";
        /// <summary>
        /// Each postfix has a space on both sides, so "X" + LtqPostfix gives "X - LTQ " with the
        /// trailing space included. LineChart and BarChart include their square brackets.
        /// </summary>
        public const string LtqPostfix = " - LTQ ";
        public const string VolPostfix = " - Volume ";
        public const string LineChart = "[Line Chart]";
        public const string BarChart = "[Bar Chart]";
        //For Cancel All Orders
        public const string ORDERCXLALLREQ = "OrderCXLAllReq";
        //Query Order Book
        public const string CIFFCODEES = "ES";
        public const string CIFFCODEDX = "DX";
        public const string CIFFCODENA = "NA";
        /// <summary>
        /// RESPDESC's value is the generic "Description", so any other field called "Description"
        /// has the same key text.
        /// </summary>
        public const string RESPCODE = "ResponseCode";
        public const string RESPDESC = "Description";
        public const string RESTERRORCODELAYOUTFILE = "ErrorCodes.xml";
        public const string ORDMODIFY = "ORD_NOT_MODIFY";
        //Keyboard Shortcuts
        public const string OPTIONS = "Options";
        public const string SHORTCUT = "Shortcut";
        public const string SHORTCUTDEFAULT = "ShortcutDefault";
        public const string MENUKEY = "MenuKey";
        /// <summary>
        /// C# names are case-sensitive, so ApplicationType here ("GU") and APPLICATIONTYPE earlier
        /// ("ApplicationType") are separate members, as are OrderCapacity ("I") and ORDERCAPACITY
        /// ("OrderCapacity"). Mixing up the casing swaps a field name for a value.
        /// </summary>
        public const string ApplicationType = "GU";
        public const string ApplicationType_GW = "GW";
        public const string OrderCapacity = "I";
        /// <summary>
        /// DefaultClientOrderID, DefaultBulkClientOrdID and DefaultBasketClientOrdID hold "Test",
        /// "BULK" and "BAS". They differ in length and case, so each is matched only through its
        /// own member.
        /// </summary>
        public const string DefaultClientOrderID = "Test";
        public const string DefaultBulkClientOrdID = "BULK";
        public const string DefaultTimeInForce = "GFD";
        public const string FENBENOR = "FenbeNor";
        public const string STOCKSTATEMENT = "MNU_STOCK";
        public const string STOCKSTATEMENT_EQUITY = "MNU_STOCK_EQUITY";
        public const string STOCKSTATEMENT_DEBT = "MNU_STOCK_DEBT";
        //Position Books
        public const string EQUITYPOSITION = "MNU_EQUITYPOSITIONS";
        public const string DEBTPOSITION = "MNU_DEBTPOSITIONS";
        public const string EQDERIVATIVEPOSITION = "MNU_EQUITYDERIVATIVEPOSITION";
        public const string COMMODITYPOSITION = "MNU_COMMODITYDERIVATIVEPOSITION";
        public const string CURRENCYPOSITION = "MNU_CURRENCYDERIVATIVEPOSITION";
        //Grid Headers

        public const string EQPOSITION_TRADEVIEW = "EquityPosition_TradeView.xml";
        /// <summary>
        /// Position layouts come in three views per book, named book prefix + "_" + view + ".xml":
        /// "EquityPosition" + "_" + "OrderView" + ".xml" gives EQPOSITION_ORDERVIEW. The prefixes
        /// differ in form (FNOPosition, CommPosition, CurrPosition), so each name is held in full.
        /// </summary>
        public const string EQPOSITION_ORDERVIEW = "EquityPosition_OrderView.xml";
        public const string EQPOSITION_PLVIEW = "EquityPosition_PLView.xml";
        public const string DTPOSITION_TRADEVIEW = "DebtPosition_TradeView.xml";
        public const string DTPOSITION_ORDERVIEW = "DebtPosition_OrderView.xml";
        public const string DTPOSITION_PLVIEW = "DebtPosition_PLView.xml";
        public const string FNOPOSITION_TRADEVIEW = "FNOPosition_TradeView.xml";
        public const string FNOPOSITION_ORDERVIEW = "FNOPosition_OrderView.xml";
        public const string FNOPOSITION_PLVIEW = "FNOPosition_PLView.xml";
        public const string COMMPOSITION_TRADEVIEW = "CommPosition_TradeView.xml";
        public const string COMMPOSITION_ORDERVIEW = "CommPosition_OrderView.xml";
        public const string COMMPOSITION_PLVIEW = "CommPosition_PLView.xml";
        public const string CURRPOSITION_TRADEVIEW = "CurrPosition_TradeView.xml";
        public const string CURRPOSITION_ORDERVIEW = "CurrPosition_OrderView.xml";
        public const string CURRPOSITION_PLVIEW = "CurrPosition_PLView.xml";

        /// <summary>
        /// TOPTENRQ and TOPTENRP use the RQ/RP endings, while MOSTACTIVEREQ ends in "REQ". A
        /// last-letters test that expects RQ does not match it.
        /// </summary>
        public const string TOPTENRQ = "TOPTENRQ";
        public const string TOPTENRP = "TOPTENRP";
        public const string TOPTENRESPONSE = "TopTen Response completed";
        public const string MOSTACTIVEREQ = "MOSTACTIVEREQ";
        public const string STKSTMT = "StockStatement";
        public const string BULKDLRP = "BULKDLRP";
        public const string BULKORSQUAREOFF = "BulkDelete/SquareOff Response";
        //Position Requests
        public const string EQPOSIRQ = "EQPOSIRQ";
        public const string STKTRDRQ = "STKTRDRQ";

        /// <summary>
        /// Each UI_ topic puts "UI_" in front of a topic text: "UI_" + EQPOSIRQ gives UI_EQPOSIRQ.
        /// </summary>
        public const string UI_EQPOSIRQ = "UI_EQPOSIRQ";
        public const string UI_FNO_POSIRQ = "UI_FNO_POSIRQ";
        public const string UI_COM_POSIRQ = "UI_COM_POSIRQ";
        public const string UI_CUR_POSIRQ = "UI_CUR_POSIRQ";
        public const string MRGNDQ = "MRGNDQ";
        public const string UI_EQMRGNDQ = "UI_EQMRGNDQ";
        public const string UI_EQDERMRGNDQ = "UI_EQDERMRGNDQ";
        public const string CASHQRYQ = "CASHQRYQ";
        public const string STOCQRYQ = "STOCQRYQ";
        public const string UI_STOCQRYQ = "UI_STOCQRYQ";
        public const string CASHTRQ = "CASHTRQ";
        public const string CASHWITHDRAWREQUEST = "Cash Withraw Requested";
        /// <summary>
        /// Three-letter ISO 4217 currency codes, the form RegionInfo.ISOCurrencySymbol returns.
        /// Other spellings, such as currency symbols, do not compare equal to them.
        /// </summary>
        public const string CURRENCY_INR = "INR";
        public const string CURRENCY_USD = "USD";
        public const string PAYMENT_MODE_DD = "DD";
        public const string PAYMENT_MODE_CHEQUE = "CHEQUE";
        public const string STOCKTRQ = "STOCKTRQ";
        public const string IPOORDQ = "IPOORDQ";
        public const string ISVALIDIPO = "ISVALIDIPO";

        /// <summary>
        /// Member and value differ: INVINFORQ holds "DTLQRYRQ" and UI_INVINFORQ holds
        /// "UI_DTLQRYRQ". The topic text, not the member name, is what string comparisons see.
        /// </summary>
        public const string INVINFORQ = "DTLQRYRQ";
        public const string UI_INVINFORQ = "UI_DTLQRYRQ";
        public const string UI_STOCKTRQ = "UI_STOCKTRQ";
        public const string MRGTFRRQ = "MRGTFRRQ";

        public const string CFTPRICQ = "CFTPRICQ";
        public const string UI_CFTPRICQ = "UI_CFTPRICQ";
        //CTOD
        public const string CTODQRYQ = "CTODQRYQ";
        public const string UI_CTODQRYQ = "UI_CTODQRYQ";
        public const string CTODACRQ = "CTODACRQ";
        public const string UI_CTODACRQ = "UI_CTODACRQ";

        //Responses
        public const string EQPOSIRP = "EQPOSIRP";
        /// <summary>
        /// "RejReason" and REJECTEDREASON's "RejectedReason" are separate keys, and REASON holds a
        /// third one, "Reason".
        /// </summary>
        public const string REJREASON = "RejReason";
        public const string MRGNDP = "MRGNDP";
        public const string CASHQRYP = "CASHQRYP";
        public const string MRGTFRRP = "MRGTFRRP";
        public const string STOCQRYP = "STOCQRYP";
        public const string CFTPRICP = "CFTPRICP";
        public const string CASHTRP = "CASHTRP";
        public const string STOCKTRP = "STOCKTRP";
        /// <summary>
        /// STRATEGYORDERBOOKTOPIC holds "SOBQRYRQ", whose RP counterpart SOBQRYRP sits among the
        /// response topics further up.
        /// </summary>
        public const string STRATEGYORDERBOOKTOPIC = "SOBQRYRQ";
        public const string SQAUREOFFMSG = "SQAUREOFFMSG";
        public const string CTODMSG = "CTODMSG";
        /// <summary>
        /// Ends in a space so a count can follow: PASSEXPIRY + "3" + " days" gives "Password
        /// Expires in 3 days".
        /// </summary>
        public const string PASSEXPIRY = "Password Expires in ";
        //Response
        public const string CTODQRYP = "CTODQRYP";

        public const string EQMARGINREQ = "Equity Margin Requested";
        public const string EQMARGINLAY = "EquityMarginsLayout.xml"; // Same File is used for NSE EQ and BSE EQ
        /// <summary>
        /// The "_CA" suffix goes just before ".xml": "EquityMarginsLayout" + "_CA" + ".xml" gives
        /// this value.
        /// </summary>
        public const string EQMARGINLAY_CA = "EquityMarginsLayout_CA.xml";
        public const string EQMARGINPRINTSETLAY = "EquityMarginsPrintSettings.xml";

        public const string DEBTMARGINREQ = "Debt Margin Requested";
        public const string DEBTMARGINLAY_CA = "DebtMarginsLayout_CA.xml";
        public const string DEBTMARGINPRINTSETLAY = "DebtMarginsPrintSettings.xml";

        public const string EQMARGINSREFLAY = "EquityMarginsRefreshSettings.xml";

        /// <summary>
        /// Same "Series" text as Series near the top; the two members differ only in case, which C#
        /// allows as separate names.
        /// </summary>
        public const string SERIES = "Series";
        public const string BOUGHTFORWARDQTY = "BhoughtForwardQty";
        public const string BUYTRADEDQTY = "BuyTradedQty";
        public const string BUYTRADEDVALUE = "BuyTradedValue";
        public const string SELLTRADEDQTY = "SellTradedQty";
        public const string SELLTRADEDVALUE = "SellTradedValue";
        public const string NETRADEDQTY = "NetTradedQty";
        public const string NETTRADEDVALUE = "NetTradedValue";
        public const string NETPROFITLOSS = "NetProfitLoss";
        public const string MTMPROFITLOSS = "MTMProfitLoss";
        public const string SPOTMTMPL = "SpotMTMPL";
        public const string MTMDERIVATIVEPROFITLOSS = "MTMDerivativeProfitLoss";
        public const string MARGINHELD = "MarginHeld";
        public const string SHORTSELLTRADEDQTY = "ShortSellTradedQty";
        public const string MARGINCREDITAGAINSTSTOCKSALE = "MarginCreditagainstStockSale";
        public const string NETPOSVALUE = "NetPosValue";
        public const string BUYORDERQTY = "BuyOrderQty";
        public const string BUYPRICE = "BuyPrice";
        public const string BUYORDERVALUE = "BuyOrderValue";
        public const string SELLORDERQTY = "SellOrderQty";
        public const string SELLPRICE = "SellPrice";
        public const string SELLORDERVALUE = "SellOrderValue";
        public const string CLOSEDBUYVALUE = "ClosedBuyValue";
        public const string CLOSEDSELLVALUE = "ClosedSellValue";
        public const string CLOSEDQTY = "ClosedQty";
        public const string SHORTSELLORDERQTY = "ShortSellOrderQty";
        public const string UNDERSETTLEMENTQTY = "UnderSettlementQty";
        public const string UNDERSETTLEMENTVALUE = "UnderSettlementValue";
        public const string UNDERSETTLEMENTMARGINHELD = "UnderSettlementMarginHeld";
        public const string UNDERAUCTIONQTY = "UnderAuctionQty";
        public const string UNDERAUCTIONVALUE = "UnderAuctionValue";
        public const string UNDERAUCTIONMARGINHELD = "UnderAuctionMarginHeld";
        public const string SHORTSELLMARGINHELD = "ShortSellMarginHeld";
        public const string UI_STKSMT_ACCVIEWQ = "UI_STKSMT_ACCVIEWQ";
        /// <summary>
        /// Header files here are the grid-settings name plus "Header.xml": EQUITYMARGINS_GRDSET +
        /// "Header.xml" gives "EquityMarginsHeader.xml", and DEBTMARGINS_GRDSET gives
        /// DEBTMARGINSHEADER the same way. EQUITYSSMARGINS_GRDSET ("EquitySSMargins") does not
        /// follow this, since its header is "EquityMarginsSSHeader.xml".
        /// </summary>
        public const string EQUITYMARGINSHEADER = "EquityMarginsHeader.xml";
        public const string EQUITYMARGINS_GRDSET = "EquityMargins";
        public const string EQUITYMARGINSSSHEADER = "EquityMarginsSSHeader.xml";
        public const string EQUITYSSMARGINS_GRDSET = "EquitySSMargins";
        public const string UIMASTER_EQUITYMARGINS = "UIMaster_EquityMargins";
        public const string DEBTMARGINS_GRDSET = "DebtMargins";
        public const string DEBTMARGINSHEADER = "DebtMarginsHeader.xml";
        public const string UIMASTER_DEBTMARGINS = "UIMaster_DebtMargins";
        public const string BCASTHEADER = "BcastHeader";
        public const string WINDINGFONT = "Wingdings";
        /// <summary>
        /// These are the Wingdings characters for a ticked and an empty box; they show as boxes
        /// only when the cell font is WINDINGFONT, otherwise the raw letters appear.
        /// </summary>
        public const string Checked = "þ";
        public const string UnChecked = "q";
        // added for RMS end

        public const string STMTDISCMSGFIRST = "STMTDISCMSGFIRST";
        public const string STMTDISCMSGSECOND = "STMTDISCMSGSECOND";

        public const string CASH_DISCLAIM = "CASH_DISCLAIM";
        public const string POSITION_DISCLAIM = "POSITION_DISCLAIM";
        /// <summary>
        /// Appending "Header.xml" to this grid name gives "LocalTradePostionHeader.xml", not
        /// LOCALTRDPOSITIONHEADER's "LocalTradePositionsHeader.xml", so the header name is held
        /// separately.
        /// </summary>
        public const string LOCALTRDPOSITION_GRDSET = "LocalTradePostion";
        public const string LOCALTRDPOSITIONHEADER = "LocalTradePositionsHeader.xml";
        public const string UI_STMTACCVIEWQ = "UI_STMTACCVIEWQ";
        public const string UI_CASTMTACCVIEWQ = "UI_CASTMTACCVIEWQ";
        public const string UI_CASHQRYQ = "UI_CASHQRYQ";
        public const string UI_CASHTRQ = "UI_CASHTRQ";

        public const string CTODACRP = "CTODACRP";
        public const string CTODACNO = "CTODACNO";
        public const string CTODACNOREJ = "CTODACNOREJ";

        //For WebURL
        public const string WEBURLREQ = "WEBURLREQ";

        //Expiry Date
        public const string EXPIRYDATE_OB = "ExpiryDate_OB";

        public const string EQDERVMARGINREQ = "Equity Derivative Margin Requested";

        /// <summary>
        /// Each equals the matching restore file name without ".xml": RESTOREDEPTHGRID_BUY minus
        /// its extension gives "Depth_Buy", and MWRESTOREDEPTHGRID_SELL gives "MWDepth_Sell".
        /// </summary>
        public const string Depth_Buy = "Depth_Buy";
        public const string Depth_Sell = "Depth_Sell";
        public const string MWDepth_Buy = "MWDepth_Buy";
        public const string MWDepth_Sell = "MWDepth_Sell";
        /// <summary>
        /// Grid file names begin with a backslash so they can be appended to a folder with no
        /// trailing separator. Path.Combine treats them as rooted and returns the bare
        /// "\Grid_NseBseDetails.xml".
        /// </summary>
        public const string Grid_NseBseDetails = @"\Grid_NseBseDetails.xml";
        public const string Grid_NseBseDetails_Dapfor = @"\Grid_NseBseDetails_Dapfor.xml";
        public const string MWGrid_NseBseDetails_Dapfor = @"\MWGrid_NseBseDetails_Dapfor.xml";
        
        /// <summary>
        /// Same file as Grid_NseBseDetails_Dapfor, so the depth grid and the NSE/BSE grid read and
        /// write one layout file.
        /// </summary>
        public const string Grid_DepthDetails_Dapfor = @"\Grid_NseBseDetails_Dapfor.xml";
        public const string Grid_DepthDetails = @"\Grid_DepthDetails.xml";
        public const string MWGrid_DepthDetails = @"\MWGrid_DepthDetails.xml";
        public const string Grid_DepthDetailsSpread = @"\Grid_DepthDetailsSpread.xml";
        public const string Grid_SpotDetails = @"\Grid_SpotDetails.xml";

        //For Cash Withdrawal
        public const string VALIDUNIT = "UNITPRICE";
        /// <summary>
        /// VALIDUNIT and UNITPRICE both hold "UNITPRICE", and VALIDLOT and LOT both hold "LOT", so
        /// each pair is one key under two names.
        /// </summary>
        public const string UNITPRICE = "UNITPRICE";
        public const string VALIDLOT = "LOT";
        public const string LOT = "LOT";
        public const string INVALIDPRICE = "PRICE_INVALID";


        public const string STOCKTRANSTITLE = "STOCKTRASFERTITLE";
        public const string STOCKTRANSFEREXPORT = "STOCKTRANSFEREXPORT";
        public const string STOCKTRANSFER = "MNU_STOCKTRANSFER";
        public const string RESTORESTOCKTRANSFER = "StockTransfer.xml";
        public const string STATEMENTHEADER = "StatementHeader.xml";

        public const string TRADESUMMARYGRIDLAYOUT = "TradeSummary.xml"; 

        //CTOD
        public const string CtoDRequested = "Convert_to_Delivery_Carry_Forward_Request";
        public const string CtoDQuery = "Grid_CtoDQuery";
        /// <summary>
        /// Equals @"\" + CtoDQuery + ".xml". Renaming the grid therefore means changing both
        /// members.
        /// </summary>
        public const string Grid_CtoDQuery = @"\Grid_CtoDQuery.xml";

        public const string CIRCUITFILTERTRACKER = "MNU_CIRCUITFILTERTRACKER";
        public const string CIRCUITFILTERTRACKERREQ = "CIRCUIT_FILTER_TRACKER_REQUEST";
        //For IPO
        public const string COMPUTEYIELD = "COMPUTE_YIELD";
        public const string INVESTERDETAILINFO = "INVESTER_DETAIL_INFO";
        public const string INVESTERDETAILREQ = "INVESTER_DETAIL_REQUEST";
        public const string IPOORDERADDRQ = "IPO_ORDERADD_REQUEST";
        public const string IPOORDERMODRQ = "IPO_ORDERMOD_REQUEST";


        //For Trader Limit
        public const string TRADERLIMIT = "MNU_TRADERLIMIT";
        public const string TRADERLIMITREQ = "TRADER_LIMIT_REQUEST";
        /// <summary>
        /// The values do not follow the member names: TRADERLIMITP holds "TRDLIMRP" and
        /// TRADERLIMITQ holds "TRDLIMRQ", so the UI_ form is "UI_" + "TRDLIMRQ", not
        /// "UI_TRADERLIMITQ".
        /// </summary>
        public const string TRADERLIMITP = "TRDLIMRP";
        public const string TRADERLIMITQ = "TRDLIMRQ";
        public const string UI_TRADERLIMITQ = "UI_TRDLIMRQ"; //  Grid

        //Option Calculator
        public const string CHOOSE_OPTIONTYPE = "CHOOSE_OPTIONTYPE";
        public const string CURRENTPRICEVALIDATE = "CURRENTPRICE_VALIDATE";
        public const string STRIKEPRICEVALIDATE = "STRIKEPRICE_VALIDATE";
        public const string INTERESTRATEVALIDATE = "INTERESTRATE_VALIDATE";
        public const string VOLATILITYVALIDATE = "VOLATILITY_VALIDATE";
        public const string DIVIDENDYIELDVALIDATE = "DIVIDENDYIELD_VALIDATE";
        public const string EXERCISETYPEVALIDATE = "EXERCISETYPE_VALIDATE";
        /// <summary>
        /// Ends in "_VALIDATION" where the other validation keys end in "_VALIDATE", so building it
        /// from a shared suffix gives the wrong key.
        /// </summary>
        public const string EXERCISEDATEVALIDATE = "EXERCISEDATE_VALIDATION";
        public const string PROBABILITIESVALIDATE = "PROBABILITIES_VALIDATE";

        public const string INTERESTRATETEXT = "INTERESTRATE_TEXT";
        public const string CURRENTPRICETEXT = "CURRENTPRICE_TEXT";
        public const string OPTIONTYPETEXT = "OPTIONTYPE_TEXT";
        public const string VOLATILITYTEXT = "VOLATILITY_TEXT";
        public const string STRIKEPRICETEXT = "STRIKEPRICE_TEXT";
        public const string VALUATIONDATETEXT = "VALUATIONDATE_TEXT";
        public const string EXERCISEDATETEXT = "EXERCISEDATE_TEXT";
        public const string DIVIDENDYIELDTEXT = "DIVIDENDYIELD_TEXT";
        public const string EXERCISETYPETEXT = "EXERCISETYPE_TEXT";
        public const string TIMEOFEXPIRETEXT = "TIMEOFEXPIRE_TEXT";
        public const string OPTIONPRICETEXT = "OPTIONPRICE_TEXT";
        public const string INTRINSICVALUETEXT = "INTRINSICVALUE_TEXT";
        public const string TIMEVALUETEXT = "TIMEVALUE_TEXT";
        /// <summary>
        /// Holds the dividend-yield key, the same value as DIVIDENDYIELDTEXT, so the delta label
        /// and the dividend-yield label show the same resource text.
        /// </summary>
        public const string DELTATEXT = "DIVIDENDYIELD_TEXT";
        public const string GAMMATEXT = "GAMMA_TEXT";
        public const string THETATEXT = "THETA_TEXT";
        public const string VEGATEXT = "VEGA_TEXT";
        public const string RHOTEXT = "RHO_TEXT";
        public const string COMPUTEBTN = "COMPUTE_BTN";
        public const string CLEARBTN = "CLEAR_BTN";

        //Order Book
        public const string MNU_CASH = "MNU_CASH";
        public const string OPTIONCALC = "MNU_OPTIONCALCULATOR";
        public const string QUANTITY = "Quantity";
        public const string DISCLOSED = "Disclosed";
        /// <summary>
        /// Contains a space, as CLIENTCODE's "Client Code" does, so these label texts never equal
        /// compact field names such as CLIENTID's "ClientID".
        /// </summary>
        public const string CLIENTTYPE = "Client Type";
        public const string SEND = "Send";
        public const string CLIENTCODE = "Client Code";
        public const string GOTXSUSPECT = "FENBENOR_SUSPECT";

        // ShortCut Keys
        public const string RESTORESHORTCUTKEYS = "ShortCutKeys.xml";

        /// <summary>
        /// Same value as EMPTYSTRING.
        /// </summary>
        public const string EMPTYCHAR = "";
        public const string ONECHARSPACE = " ";
        /// <summary>
        /// TWOCHARSPACE.Length is 2, against 1 for BLANKSPACE and ONECHARSPACE, so padding with it
        /// adds two characters each time.
        /// </summary>
        public const string TWOCHARSPACE = "  ";
        /// <summary>
        /// Same "NA" value as NOTAPPLICABLE and CIFFCODENA, so "not available" and "not applicable"
        /// cannot be told apart once displayed.
        /// </summary>
        public const string NOTAVAILABLE = "NA";
        public const string NOTAPPLICABLE = "NA";

        /// <summary>
        /// Used as a pair around a value: "X" + SERIES_OPEN_BRACE + "EQ" + SERIES_CLOSE_BRACE gives
        /// "X(EQ)", with no space before the opening bracket.
        /// </summary>
        public const string SERIES_OPEN_BRACE = "(";
        public const string SERIES_CLOSE_BRACE = ")";

        /// <summary>
        /// Contains a bare "\n" line feed and runs of three spaces between sentences. A multiline
        /// WinForms TextBox breaks lines on "\r\n", and Trim does not remove the inner spaces.
        /// </summary>
        public const string MRGDISCLAIMER = "Amount displayed is only indicative.   Actual limits depend on the Risk \nParameters set by the broker";
        public const string MRGDISCLAIMER1 = "***Balances reflected may not be correct when End of the Day process is \nrunning.   Kindly refer to News Panel for schedule of EOD process.";



        public const string BUYAVERAGE = "BuyAverage";
        public const string SELLAVERAGE = "SellAverage";
        public const string NETVALUE = "NetValue";

        public const string TOTALSELLVALUE = "TotalSellValue";
        public const string TOTALBUYVALUE = "TotalBuyValue";




        public const string ORDPREVIEWTIMEINFORCE = "Time-In-Force";


        //-------------------------------------
        // Market News
        //--------------------------------------
        public const string MARKETNEWSLAYOUTFILE = "MarketNews.xml";
        public const string MARKETNEWSREQTOPIC = "GMSGDLRQ";
        /// <summary>
        /// MSGDLDRP holds "GMSGDLRP", the RP partner of MARKETNEWSREQTOPIC's "GMSGDLRQ"; neither
        /// member name is its topic text.
        /// </summary>
        public const string MSGDLDRP = "GMSGDLRP";


        public const string BULKUPLOAD_GRDSET = "BulkUpload";
        public const string RESTOREORDERHISTORYCOMM = "OrderHistoryCommodity.xml";


        /// <summary>
        /// IPO screen keys repeat their member names as values. The numbered QTY and PRICE members
        /// come in threes, 1 to 3, while the IPOVALIDATEBID keys further down run to 4.
        /// </summary>
        public const string IPOCUTOFFPRICE = "IPOCUTOFFPRICE";
        public const string IPOORDERDEATILS = "IPOORDERDEATILS";
        public const string IPOQTY1 = "IPOQTY1";
        public const string IPOQTY2 = "IPOQTY2";
        public const string IPOQTY3 = "IPOQTY3";
        public const string IPOPRICE1 = "IPOPRICE1";
        public const string IPOPRICE2 = "IPOPRICE2";
        public const string IPOPRICE3 = "IPOPRICE3";
        public const string IPOVALUE = "IPOVALUE";
        public const string IPOADDAMOUNT = "IPOADDAMOUNT";
        public const string IPOORDVALUE = "IPOORDVALUE";
        public const string IPOAPPNUMBER = "IPOAPPNUMBER";
        public const string IPOCLEARBIDS = "IPOCLEARBIDS";
        public const string IPOISSUENAME = "IPOISSUENAME";
        public const string IPOISSUETYPE = "IPOISSUETYPE";
        public const string IPOSTARTDATE = "IPOSTARTDATE";
        public const string IPOENDDATE = "IPOENDDATE";
        public const string IPOFLOORPRICE = "IPOFLOORPRICE";
        public const string IPOCAPPRICE = "IPOCAPPRICE";
        public const string IPOLOTSIZE = "IPOLOTSIZE";
        public const string IPODISCOUNT = "IPODISCOUNT";
        public const string IPOMINQTY = "IPOMINQTY";
        public const string IPOREATILVALUE = "IPOREATILVALUE";
        public const string IPOENDCUTOFFTIME = "IPOENDCUTOFFTIME";
        public const string IPOCLIENTTYPE = "IPOCLIENTTYPE";
        public const string IPOCLIENTID = "IPOCLIENTID";
        public const string IPOPAYMENTMODE = "IPOPAYMENTMODE";
        public const string IPOGETDETAILS = "IPOGETDETAILS";
        public const string IPOADDRESSINFO = "IPOADDRESSINFO";
        public const string IPOADDRESSNAME = "IPOADDRESSNAME";
        public const string IPOJOINTNAME1 = "IPOJOINTNAME1";
        public const string IPOJOINTNAME2 = "IPOJOINTNAME2";
        public const string IPOADDRESS = "IPOADDRESS";
        public const string IPOAPPDETAILS = "IPOAPPDETAILS";
        public const string IPOAPPNO = "IPOAPPNO";
        public const string IPOAPPNAME = "IPOAPPNAME";
        public const string IPOCONTACTNO = "IPOCONTACTNO";
        public const string IPOTAXSTATUS = "IPOTAXSTATUS";
        public const string IPOPANNUMBER = "IPOPANNUMBER";
        public const string IPOAPPLICANTDDETAILS = "IPOAPPLICANTDDETAILS";
        public const string IPOBIDDERS = "IPOBIDDERS";
        public const string IPOPATICIPANTDPNAME = "IPOPATICIPANTDPNAME";
        public const string IPODPIDAC = "IPODPIDAC";
        public const string IPODPNAME = "IPODPNAME";
        public const string IPODPID = "IPODPID";
        public const string IPODPACNO = "IPODPACNO";
        public const string IPOCHKDP_PAN = "IPOCHKDP_PAN";
        public const string IPOPAMENTDEATISL = "IPOPAMENTDEATISL";
        public const string IPOCHEQUEDD = "IPOCHEQUEDD";
        public const string IPODRAWNONBANK = "IPODRAWNONBANK";
        public const string IPOCHEQUEDDNO = "IPOCHEQUEDDNO";
        public const string IPOBANKBRANCHNAME = "IPOBANKBRANCHNAME";
        public const string IPOCHEQUEDDDATE = "IPOCHEQUEDDDATE";
        public const string IPOCHEQUEDDAMOUNT = "IPOCHEQUEDDAMOUNT";
        public const string IPOPARTPAYMENT = "IPOPARTPAYMENT";
        public const string IPOOUTSTATIONCHEQUE = "IPOOUTSTATIONCHEQUE";
        public const string IPOACCEPT = "IPOACCEPT";
        public const string IPOCANCEL = "IPOCANCEL";
        public const string IPOREGISTERED = "Registered";
        public const string IPOUNREGISTERED = "UnRegistered";

        public const string IPOCHEQUEDATEVALIDATION = "CHEQUE_DATE_VALIDATION";

        /// <summary>
        /// Same "IPO_VALIDATE_ORDERVALUE" text as IPOVALIDATEORDERVALUE below, so both members look
        /// up one resource key.
        /// </summary>
        public const string IPOVALIDORDERVALUE = "IPO_VALIDATE_ORDERVALUE";
        public const string IPOVALIDCHECKCANCELORDER = "IPOVALIDCHECKCANCELORDER";

        public const string IPOVALIDAPPNONULL = "IPO_VALIDATE_APPLICATIONNONULL";
        public const string IPOVALIDAPPNO = "IPO_VALIDATE_APPLICATIONNO";
        public const string IPOVALIDAPPNNAMENULL = "IPO_VALIDATE_APPLICATIONNAMENULL";
        public const string IPOVALIDPANREQRD = "IPO_VALIDATE_PANNOREQUIRED";
        public const string IPOVALIDPANNO = "IPO_VALIDATE_PANNO";
        public const string IPOVALIDATEORDERVALUE = "IPO_VALIDATE_ORDERVALUE";

        public const string IPOVALIDATECUTOFFPRICE = "CUTOFFPRICE_GREATER_RETAILVALUE";


        public const string IPOVALIDATEDPNAME = "IPO_VALIDATE_DPNAME";
        public const string IPOVALIDATEDPLEN = "IPO_VALIDATE_DPIDLEN";
        public const string IPOVALIDATEDPID = "IPO_VALIDATE_DPID";
        public const string IPOVALIDATEDPIDNULL = "IPO_VALIDATE_DPIDNULL";
        public const string IPOVALIDATEDPACCNUMBER = "IPO_VALIDATE_DPACCNUMBER";
        public const string IPOVALIDATEDPIDEMPTY = "IPO_VALIDATE_DPIDEMPTY";
        public const string IPOVALIDATEDPACCNULL = "IPO_VALIDATE_DPACCNULL";

        public const string IPO_VALIDATE_INVALIDBID = "IPO_VALIDATE_INVALIDBID";
        public const string IPOVALIDATEBID1 = "IPO_VALIDATE_BIDVAL1";
        public const string IPOVALIDATEBID2 = "IPO_VALIDATE_BIDVAL2";
        public const string IPOVALIDATEBID3 = "IPO_VALIDATE_BIDVAL3";
        public const string IPOVALIDATEBID4 = "IPO_VALIDATE_BIDVAL4";
        public const string IPOVALIDATEBIDRANGE = "IPO_VALIDATE_BIDRANGE";
        public const string IPOVALIDATEBID1LOT = "IPO_VALIDATE_BID1LOT";
        public const string IPOVALIDATEBID2LOT = "IPO_VALIDATE_BID2LOT";
        public const string IPOVALIDATEBID3LOT = "IPO_VALIDATE_BID3LOT";
        public const string IPOVALIDATEMINQTY1 = "IPO_VALIDATE_MINQTY1";
        public const string IPOVALIDATEMINQTY2 = "IPO_VALIDATE_MINQTY2";
        public const string IPOVALIDATEMINQTY3 = "IPO_VALIDATE_MINQTY3";
        public const string IPOVALIDATEQTY1 = "IPO_VALIDATE_QTY1";
        public const string IPOVALIDATEQTY2 = "IPO_VALIDATE_QTY2";
        public const string IPOVALIDATEQTY3 = "IPO_VALIDATE_QTY3";
        public const string IPOVALIDATECAPPRICE1 = "IPO_VALIDATE_CAPPRICE1";
        public const string IPOVALIDATECAPPRICE2 = "IPO_VALIDATE_CAPPRICE2";
        public const string IPOVALIDATECAPPRICE3 = "IPO_VALIDATE_CAPPRICE3";

        public const string IPOVALIDATECLIENTID = "IPO_VALIDATE_CLIENTID";

        public const string MFVALIDATECLIENTID = "MF_VALIDATE_CLIENTID";
        public const string IPOVALIDATEPRICE1 = "IPO_VALIDATE_PRICE1";
        public const string IPOVALIDATEPRICE2 = "IPO_VALIDATE_PRICE2";
        public const string IPOVALIDATEPRICE3 = "IPO_VALIDATE_PRICE3";
        public const string IPOVALIDATEORDERANDCHEQUE = "IPO_VALIDATE_ORDERANDCHEQUE";
        public const string IPOVALIDATECHEQUEAMOUNT = "IPO_VALIDATE_CHEQUEAMOUNT";
        public const string IPOVALIDATEBANKNAME = "IPO_VALIDATE_BANKNAME";
        public const string IPOVALIDATEBRANCHNAME = "IPO_VALIDATE_BRANCHNAME";
        public const string IPOVALIDATECHEQUEDDNUMBER = "IPO_VALIDATE_CHEQUEDD_NUMBER";
        public const string IPOVALIDATECHEQUEDDAMOUNT = "IPO_VALIDATE_CHEQUEDD_AMOUNT";
        public const string IPOVALIDATECHQAMTGREATER = "IPO_VALIDATE_CHEQUE_AMOUNT_GREATER";
        public const string IPOVALIDATECHQAMTLESSER = "IPO_VALIDATE_CHEQUE_AMOUNT_LESSER";
        public const string IPOVALIDATECHEQUEDATE = "IPO_VALIDATE_CHEQUEDATE";

        public const string Fund_Name = "Fund_Name";
        public const string SchemeName = "SchemeName";
        public const string ISINKEY = "IsinKey";
        public const string Scheme_Category = "SchemeCategory";
        public const string Scheme_Plan = "Scheme_Plan";
        public const string Sub_Category = "Sub_Category";
        public const string NAV = "NAV";
        public const string PurchasePrice = "PurchasePrice";
        public const string RedemtionPrice = "RedemtionPrice";
        /// <summary>
        /// The value starts with a digit ("52WeakHigh"), which a C# identifier cannot, so the
        /// member carries the 52 at its end instead.
        /// </summary>
        public const string WeakHigh52 = "52WeakHigh";
        public const string WeakLow52 = "52WeakLow";
        public const string MfChangeInPrice = "MfChangeInPrice";

        public const string NAVDate = "NAVDate";
        /// <summary>
        /// Mutual-fund validation keys repeat their member names. The _MODIFY variants further down
        /// are separate keys, so each check has one text for entry and another for modify.
        /// </summary>
        public const string MF_VALIDATE_SYMBOL = "MF_VALIDATE_SYMBOL";
        public const string MF_VALIDATE_TXNTYPE = "MF_VALIDATE_TXNTYPE";
        public const string MF_VALIDATE_AMOUNT = "MF_VALIDATE_AMOUNT";
        public const string MF_VALIDATE_BANK = "MF_VALIDATE_BANK";
        public const string MF_VALIDATE_UNITS = "MF_VALIDATE_UNITS";
        public const string MF_VALIDATE_UNITORAMOUNT = "MF_VALIDATE_UNITORAMOUNT";
        public const string MF_VALIDATE_EITHEROR = "MF_VALIDATE_EITHEROR";
        public const string MF_VALIDATE_FREQUENCY = "MF_VALIDATE_FREQUENCY";
        public const string MF_VALIDATE_SIPDATE = "MF_VALIDATE_SIPDATE";

        public const string MF_VALIDATE_AMOUNT_MODIFY = "MF_VALIDATE_AMOUNT_MODIFY";
        public const string MF_VALIDATE_CHEQUES_MODIFY = "MF_VALIDATE_CHEQUES_MODIFY";
        public const string MF_VALIDATE_UNITORAMOUNT_MODIFY = "MF_VALIDATE_UNITORAMOUNT_MODIFY";
        public const string MF_ORDERDETAILSMODIFY = "MF_ORDERDETAILSMODIFY";
        public const string CRORADRQ = "CRORADRQ";
        public const string CRORADRP = "CRORADRP";
        public const string CRORADNO = "CRORADNO";
        public const string CRORARNO = "CRORARNO";
        public const string CRORMONO = "CRORMONO";
        public const string CRORRJNO = "CRORRJNO";
        public const string CRORCANO = "CRORCANO";
        /// <summary>
        /// Ten characters, longer than the eight-character topic codes around it; CRORADNORESP and
        /// its NORESP neighbours have twelve. A length-based test for topic codes does not fit
        /// these.
        /// </summary>
        public const string CRORADRESP = "CRORADRESP";
        public const string CRORADNORESP = "CRORADNORESP";

        public const string CRORMORQ = "CRORMORQ";
        public const string CRORMORP = "CRORMORP";
        public const string CRORMORESP = "CRORMORESP";
        public const string CRORMONORESP = "CRORMONORESP";

        public const string CRORRJRP = "CRORRJRP";
        public const string CRORRJRESP = "CRORRJRESP";
        public const string CRORRJNORESP = "CRORRJNORESP";
        public const string CRORARNORESP = "CRORARNORESP";

        /// <summary>
        /// Largest allowed lengths for these text fields; RegSettlorID also caps at 12 characters.
        /// </summary>
        public const int ContraBrokerID_MAX = 12;
        /// <summary>
        /// A length limit held as an int, apart from any regex: "ABCDEFGHIJ" is within this
        /// 10-character maximum, and one more character is not.
        /// </summary>
        public const int BrokerRef_MAX = 10;
        /// <summary>
        /// Anchored with ^ and $ so the whole input must be letters or digits; an empty string also
        /// matches because of "*".
        /// </summary>
        public const string RegexAlphaNumeric = "^[a-zA-Z0-9]*$";

        //Mutual Fund Holding View
        public const string MFHOLDINGQUERYLAY = "MFHoldingQueryHeaderLay.xml";

        //Systematic Order Book
        public const string SYSTEMATICORDERBOOKLAY = "MFSystematicTransactionHeaderLay.xml";

        //UID-MFholding Detail Query
        public const string MFHOLDINGDETAILQUERYLAY = "MFHoldingDetailQueryLay.xml";

        //IPO Holding Query
        public const string IPOORDERQUERYQUERYLAY = "IpoOrderBookHeaderLay.xml";


        //MultipleDynamicScreen
        public const string ALERTLAYOUTCHANGE = "ALERTLAYOUTCHANGE";
        public const string WARNINGMSG = "Warning";

        public const string OTPGENPMSG = "OTPGENPMSG";

        //Response Codes
        public const string APIClassFileName = "APIClass.xml";

        /// <summary>
        /// Divisor for currency values; a raw value of 12345 divides to 123.45. Being a double,
        /// results are binary fractions, not exact decimal amounts.
        /// </summary>
        public const double CurrencyDenominator = 100.00;
        /// <summary>
        /// HELPFILE equals HELPFILEPATH + "HelpContents.pdf". Both are relative and begin with a
        /// backslash, like the other CFG paths.
        /// </summary>
        public const string HELPFILEPATH = @"\CFG\HelpContents\";
        public const string HELPFILE = @"\CFG\HelpContents\HelpContents.pdf";
        public const string TIMEINSALES = "TIMEINSALES";

        public const string WEB = "WEB";
        public const string FILE = "FILE";
        public const string MERGEDCOLUMS = "\\CFG\\DataSource\\MergedColums.xml";

        public const string NORMAL = "Normal";
        public const string BLOCK = "Block";
        public const string BLOCKTRADE = "Block Trade";
        public const string UI_SPOT = "Spot";
        /// <summary>
        /// No member holds the Strategies folder by itself, so both files spell "\CFG\Strategies\"
        /// in full. At run time the doubled escapes are single backslashes.
        /// </summary>
        public const string STRATEGIESDETAILSXML = "\\CFG\\Strategies\\Strategies_Details.xml";
        public const string STRATEGIESENUMXML = "\\CFG\\Strategies\\STRATEGIES_ENUM_DB.xml";


        /// <summary>
        /// One-letter type codes "I" and "S"; "S" is also the text of STREAM and SORREQTYPE_S.
        /// </summary>
        public const string ISINDEX = "I";
        public const string ISSECTOR = "S";

        //For Exchange Product Number for RMS
        public const string ExchProdNumberDBPath = "\\CFG\\DataSource\\ExchangeProductNumber.xml";
        //Participant and Index File
        public const string PARTICIPANTFILE = "PART";
        /// <summary>
        /// "IDX" and "PART" are letters, unlike the numeric master file codes such as "5" and "13",
        /// so int.Parse of a file code throws for these two.
        /// </summary>
        public const string INDEXFILE = "IDX";

        //Market Depth Scripts Add and Remove Topic.
        public const string SCRIPTADDDEPTH = "DEPTHADDSCRIPT";
        public const string SCRIPTREMOVEDEPTH = "DEPTHREMOVESCRIPT"; 
        public const string MasterFileProcessDBPath = "\\CFG\\DataSource\\MasterFileProcess.xml";

        //Two factor authentication
        public const string GENOTP = "6";
        /// <summary>
        /// "5" here is the same text as EQUITYFILE, and "6", "7" and "8" are plain digit strings
        /// too, so a value read alone cannot show which of the two member sets it came from.
        /// </summary>
        public const string VALIDATEOTP = "5";
        public const string TWOFAGEN = "7";
        public const string TWOFAAUTH = "8";
        /// <summary>
        /// Topic codes that start with a digit ("2FATXGNQ") cannot be C# identifiers, so the
        /// members spell TWOFA at the front while the values keep the digit.
        /// </summary>
        public const string TWOFATXGNQ = "2FATXGNQ";
        public const string TWOFATXGNP = "2FATXGNP";
        public const string TWOFAAUTRQ = "2FAAUTRQ";
        public const string TWOFAAUTRP = "2FAAUTRP";
        public const string UI_RECREQ = "UI_RECREQ";
        public const string UI_REMRECREQ = "UI_REMRECREQ";
        public const string RECREQ = "RECREQ";

        //Other Market
        public const string OTHERMKTACTIONADD = "A";
        public const string OTHERMKTACTIONUPDATE = "U";
        public const string OTHERMKTACTIONDELETE = "D";
        /// <summary>
        /// Side and action codes held as strings, "0" to "3" and "A", "U", "D".
        /// int.Parse(OTHERMKTTICKER) gives 3, but comparing with an int needs that parse first.
        /// </summary>
        public const string OTHERMKTBUY = "0";
        public const string OTHERMKTSELL = "1";
        public const string OTHERMKTTRADE = "2";
        public const string OTHERMKTTICKER = "3";

        //Ticker
        public const string CUSTOMISETICKERLAYOUTFILE = "Grid_TickerCustomise.xml";
        public const string TickerSymbolListFile = "TickerSymbolList.xml";
        /// <summary>
        /// Equals DataSourcePath + TickerSymbolListFile, and RollingTickerSymbolListDBPath equals
        /// DataSourcePath + RollingTickerSymbolListFile, so each file name is held twice.
        /// </summary>
        public const string TickerSymbolListDBPath = "\\CFG\\DataSource\\TickerSymbolList.xml";
        public const string RollingTickerSymbolListFile = "RollingTickerSymbolList.xml";
        public const string RollingTickerSymbolListDBPath = "\\CFG\\DataSource\\RollingTickerSymbolList.xml";

        //Board Watches
        public const string MNUAUCTIONWATCH = "MNU_AUCTION_WATCH";
        public const string MNUFOREIGNWATCH = "MNU_FOREIGN_WATCH";
        public const string MNUODDLOTWATCH = "MNU_ODDLOT_WATCH";
        public const string MNUBULKWATCH = "MNU_BULK_WATCH";
        public const string AUCTIONWATCH = "Auction Watch";
        /// <summary>
        /// Contains "/", which Windows does not allow in file names, so this text cannot be used as
        /// a file name without replacing that character.
        /// </summary>
        public const string FOREIGNWATCH = "F/N Watch";
        public const string ODDLOTWATCH = "Oddlot Watch";
        public const string BULKWATCH = "Bulk Watch";
        public const string AUCTION = "AUCTION";
        /// <summary>
        /// Board words differ from board codes: FOREIGN holds "FRNEG" while FOREIGNBOARD holds
        /// "FR", and ODDLOT holds "ODDLOT" against ODDLOTBOARD's "OD".
        /// </summary>
        public const string FOREIGN = "FRNEG";
        public const string ODDLOT = "ODDLOT";
        public const string BULK = "BULK";
        public const string SME = "SME";
        public const string ATB = "ATB";

        /// <summary>
        /// Twelve eight-character codes sharing the "PMOR" prefix; the remaining four letters vary,
        /// so a StartsWith("PMOR") test catches the whole set.
        /// </summary>
        public const string PMORADRQ = "PMORADRQ";
        public const string PMORADRP = "PMORADRP";
        public const string PMORADNO = "PMORADNO";
        public const string PMORARNO = "PMORARNO";
        public const string PMORMORQ = "PMORMORQ";
        public const string PMORMORP = "PMORMORP";
        public const string PMORMONO = "PMORMONO";
        public const string PMORRJRP = "PMORRJRP";
        public const string PMORRJNO = "PMORRJNO";
        public const string PMORCARQ = "PMORCARQ";
        public const string PMORCARP = "PMORCARP";
        public const string PMORCANO = "PMORCANO";

        /// <summary>
        /// Mostly eight-character codes, but CRDORDRESP and CRDORJRESP have ten characters and
        /// CRDOADNORESP, CRDOMONORESP, CRDORJNORESP and CRDOARNORESP have twelve.
        /// </summary>
        public const string CRDORDAQ = "CRDORDAQ";
        public const string CRDORDAP = "CRDORDAP";
        public const string CRDOADNO = "CRDOADNO";
        public const string CRDOARNO = "CRDOARNO";
        public const string CRDOCANO = "CRDOCANO";
        public const string CRDORDRESP = "CRDORDRESP";
        public const string CRDOADNORESP = "CRDOADNORESP";
        public const string CRDORDMQ = "CRDORDMQ";
        public const string CRDORDMP = "CRDORDMP";
        public const string CRDOMONO = "CRDOMONO";
        public const string CRDORJNO = "CRDORJNO";
        public const string CRDOMONORESP = "CRDOMONORESP";
        public const string CRDORJRP = "CRDORJRP";
        public const string CRDORJRESP = "CRDORJRESP";
        public const string CRDORJNORESP = "CRDORJNORESP";
        public const string CRDOARNORESP = "CRDOARNORESP";

        //Debt
        public const string DTORADRQ = "DTORADRQ";
        /// <summary>
        /// The DTOR block has the same twelve-member shape as PMOR, with DTORTGNO in place of an
        /// ARNO code; DTORARNO is declared further up instead.
        /// </summary>
        public const string DTORADRP = "DTORADRP";
        public const string DTORADNO = "DTORADNO";
        public const string DTORMORQ = "DTORMORQ";
        public const string DTORMORP = "DTORMORP";
        public const string DTORMONO = "DTORMONO";
        public const string DTORRJRP = "DTORRJRP";
        public const string DTORRJNO = "DTORRJNO";
        public const string DTORCARQ = "DTORCARQ";
        public const string DTORCARP = "DTORCARP";
        public const string DTORCANO = "DTORCANO";
        public const string DTORTGNO = "DTORTGNO";
        public const string CMPYLDRQ = "CMPYLDRQ";
        public const string CMPYLDRP = "CMPYLDRP";
        public const string CONTRACTMULTIPLIER = "ContractMultiplier";
        public const string COUPON = "Coupon";
        public const string COUPONTYPE = "CouponType";
        public const string DISCOUNTINGFREQUENCY = "DiscountingFrequency";
        public const string FOREIGNSALES = "ForeignSales";
        public const string FOREIGNPURCHASE = "ForeignPurchase";
        public const string DOMESTICSALES = "DomesticSales";
        public const string DOMESTICPURCHASE = "DomesticPurchase";
        public const string EPS = "EPS";
        public const string EXBONUS = "ExBonus";
        public const string EXDIVIDEND = "ExDividend";
        public const string EXRIGHTS = "ExRights";
        public const string FIRSTCOUPONDATE = "FirstCouponDate";
        public const string PENULTIMATECOUPONDATE = "PenultimateCouponDate";
        public const string PBV = "PBV";
        public const string PE = "PE";
        public const string IMC = "IMC";
        public const string SECTORPBV = "SectorPBV";
        public const string YEAREND = "YearEnd";
        public const string COMMISSION = "Commission";
        public const string ACCRUEDINTEREST = "AccruedInterest";
        public const string TRADERID = "TraderID";
        public const string HIDDENSIZE = "HiddenSize";
        public const string INSDISPLAY = "InsDisplay";
        public const string SETTLEMENTTYPE = "SettlementType";
        public const string YIELD = "Yield";
        public const string EFFECTIVEYIELD = "EffectiveYield";
        public const string EXECUTEDYIELD = "ExecutedYield";
        public const string REASON = "Reason";
        /// <summary>
        /// DEFAULTSETTLEMENT and TOMSETTLEMENT share the value "DE", so the default settlement is
        /// the TOM one.
        /// </summary>
        public const string DEFAULTSETTLEMENT = "DE";
        public const string TOMSETTLEMENT = "DE";
        public const string SPOTSETTLEMENT = "DN";
        /// <summary>
        /// The words differ from the codes: TOM holds "EARLY" and SPOT holds "NORMAL", while the
        /// settlement codes are "DE" and "DN". A code and its word do not compare equal.
        /// </summary>
        public const string TOM = "EARLY";
        public const string SPOT = "NORMAL";
        public const string BILL = "BILL";
        public const string GOVTBOND = "ZBOND";
        public const string CORPBOND = "CORPBOND";
        public const string UI_DEBTMRGNDQ = "UI_DEBTMRGNDQ";

        //Order states
        public const string PENDING = "PENDING";
        public const string REQUESTED = "REQUESTED";
        /// <summary>
        /// Several status words contain spaces ("PARTIALLY EXECUTED", "CANCEL REQUESTED"), so
        /// splitting a status on spaces breaks them apart.
        /// </summary>
        public const string PARTIALLYEXECUTED = "PARTIALLY EXECUTED";
        public const string CANCELREQUESTED = "CANCEL REQUESTED";
        public const string MODIFYREQUESTED = "MODIFY REQUESTED";
        public const string TRANSACTIONBOOKS = "Transaction Books";
        public const string QUERY = "QUERY";
        /// <summary>
        /// Number of days held as a string; callers must parse it before adding it to a date.
        /// </summary>
        public const string AMO_END_DATE_ADD_DAYS = "5";

        //Formats
        public const string FORMATUNIQUESYMBOL = "{0}-{1}-{2}";
        /// <summary>
        /// Composite formats: string.Format(FORMATSORMESSAGEKEY, "A", "B") gives "A_B", and
        /// FORMATUNIQUESYMBOL with "A", "B", "C" gives "A-B-C". A part that already contains a
        /// hyphen, such as MCXSXEXCHANGE's "MCX-SX", makes splitting the result on HYPENSEPERATOR
        /// yield four pieces instead of three.
        /// </summary>
        public const string FORMATSORMESSAGEKEY = "{0}_{1}";
        public const string FORMATSORTITLEKEY = "{0}_{1}_{2}";
        /// <summary>
        /// Dialog filter of the form "description|pattern": the text before the bar is what is
        /// shown, and the part after it selects the files. Each further filter adds another such
        /// pair after another bar.
        /// </summary>
        public const string FORMATEXPORTTEXT = "Text CSV (*.csv) | *.csv";
        /// <summary>
        /// Takes {0} as the page number and {1} as the page count, with a CR LF break before the
        /// second line. The two footers below take four arguments and break lines with a bare LF.
        /// </summary>
        public const string FORMATEXPORTFOOTER = "Page {0} of {1}\r\nTradewise WorkStation © 2018, Example Systems Limited.";
        /// <summary>
        /// Four arguments in order: ID, date-time text, page number and page count. Passing fewer
        /// than four makes string.Format throw FormatException.
        /// </summary>
        public const string FORMATEXPORTFOOTER_DALVEVIK_Trader = "Trader ID : {0}\nDateTime : {1}\nPage {2} of {3}";
        public const string FORMATEXPORTFOOTER_DALVEVIK_Investor = "Investor ID : {0}\nDateTime : {1}\nPage {2} of {3}";
        /// <summary>
        /// Adds thousands separators and keeps four decimals, e.g. 1234.5 becomes "1,234.5000";
        /// FORMATAMOUNT gives "1,234.50" and FORMATQUANTITY gives "1,235" after rounding. The
        /// separator characters follow the current culture.
        /// </summary>
        public const string FORMATAMOUNTCURRENCY = "#,#0.0000";
        public const string FORMATAMOUNT = "#,#0.00";
        public const string FORMATQUANTITY = "#,#0";

        //SOR
        public const string SORORDRQ = "SORORDRQ";
        public const string SORORDRP = "SORORDRP";
        public const string SORORDNO = "SORORDNO";
        public const string SORORDCQ = "SORORDCQ";
        public const string SORORDCP = "SORORDCP";
        public const string SORPOCNO = "SORPOCNO";
        public const string SORPORNO = "SORPORNO";
        public const string SORPOXNO = "SORPOXNO";
        public const string SORORCRP = "SORORCRP";
        public const string CHORGENO = "CHORGENO";
        public const string ALGOPORQ = "ALGOPORQ";
        public const string ALGOPORP = "ALGOPORP";
        public const string ALGOCORQ = "ALGOCORQ";
        public const string ALGOCORP = "ALGOCORP";
        public const string ALMKTSSQ = "ALMKTSSQ";
        public const string ALMKTSSP = "ALMKTSSP";
        public const string ALGOPTRQ = "ALGOPTRQ";
        public const string ALGOPTRP = "ALGOPTRP";
        public const string POWNCHNO = "POWNCHNO";
        /// <summary>
        /// Keeps a trailing space like the other Requested texts, so joining an order number
        /// directly gives "SOR Order Requested 123".
        /// </summary>
        public const string SORORDERREQUESTED = "SOR Order Requested ";
        public const string SORORDERMODREQUESTED = "SOR Order Modification Requested ";
        public const string SORQUERYORDERBOOK = "MNU_SOR_QUERYORDERBOOK";
        public const string SORQUERYORDERBOOKSPLIT = "MNU_SOR_QUERYORDERBOOKSPLIT";
        public const string RESTORESORQUERYORDERBOOKXML = "RestoreSORQueryOrderBook.xml";
        public const string RESTORESORQUERYORDERBOOKSELLXML = "RestoreSORQueryOrderBook_Sell.xml";
        public const string SORQUERYTRADEBOOK = "MNU_SOR_QUERYTRADEBOOK";
        public const string SORQUERYTRADEBOOKSPLIT = "MNU_SOR_QUERYTRADEBOOKSPLIT";
        public const string RESTORESORQUERYTRADEBOOKXML = "RestoreSORQueryTradeBook.xml";
        public const string RESTORESORQUERYTRADEBOOKSELLXML = "RestoreSORQueryTradeBook_Sell.xml";
        public const string RESTORESORMARKETSNAPSHOTXML = "RestoreSORMarketSnapshot.xml";
        public const string SELLQUANTITY = "SellQuantity";
        public const string MKTSNAPSHOTREP = "Market Snapshot Response";
        public const string MKTSNAPSHOTREQ = "Market Snapshot Requested";
        public const string SOREQUITYORDERENTRYTITLE = "SOR / Equity Order Entry";
        public const string MKTSNAPSHOTTITLE = "Market Snapshot";
        public const string SORBOOKSTATUSLESSXML = "SOR_Book_Header_StatusLess.xml";
        public const string SORHEADERBOOKDETAILSXML = "SOR_HeaderBookDetails.xml";
        /// <summary>
        /// Same text as EXPPRT, so both members name one layout file.
        /// </summary>
        public const string EXPPRTHEADERLAYOUTXML = "Exp_Prt_Header_Layout.xml";
        public const string TRANSBOOKEXPRNLAYOUTXML = "Trans_Book_Ex_Prn_Layout.xml";
        public const string PARENTORDERID = "ParentOrderID";
        public const string CHILDORDERID = "ChildOrderID";
        public const string SNAPSHOTID = "SnapShotID";
        public const string INVESTORID = "InvestorID";
        public const string PROTECTIONPRICE = "ProtectionPrice";
        public const string ALGORDERTYPE = "AlgOrderType";
        public const string ALGEXECTYPE = "AlgExecType";
        public const string GOTXLMDATE = "FenbeNorLMDate";
        public const string GOTXLMDATEFORMATTED = "FenbeNorLMDateFormatted";
        public const string GOTXLMTIME = "FenbeNorLMTime";
        public const string GOTXLMTIMEFORMATTED = "FenbeNorLMTimeFormatted";
        public const string MKTSNAPSHOTID = "MktSnapshotID";
        public const string INDEXNAMEUNIQUE = "IndexNameUnique";
        /// <summary>
        /// Capitalised ".Xml" extension. Windows file access ignores case, but an ordinal
        /// comparison with EXTENSION_XML does not match it.
        /// </summary>
        public const string STARTUPMCLAYOUTFILE = "StartupMCLayout.Xml";
        public const string STARTUPQATOOLBARLAYOUTFILE = "StartupQAToolLayout.Xml";
        public const string MARKETDEPTHSPLITFILE = "Market_Depth_Split.xml";
        public const string MARKETDEPTHDETAILS_DALVEVIK_FILE = "MarketDepthDetails_DALVEVIK.xml";
        public const string MARKETDEPTHDETAILS_CA_FILE = "MarketDepthDetails_CA.xml";
        public const string SPREADMARKETDEPTHDETAILS = "SpreadDepthDetails.xml";
        public const string MARKETDEPTHDETAILS = "DepthDetails.xml";
        public const string SCRIPTLESSDEPTHHEADERFILE = "ScriptLessDepthHeader.xml";
        public const string SORTYPE = "SORType";
        public const string SNAPSHOTDATE = "SnapshotDate";
        public const string SNAPSHOTTIME = "SnapshotTime";
        public const string LTP = "LTP";
        public const string WAP = "WAP";
        public const string VOLUME = "Volume";
        public const string TOTALQUANTITY = "TotalQuantity";
        public const string SNAPSHOTCOMPLETED = "Snapshot Download Completed";
        public const string SHORTQUANTITY = "ShortQuantity";
        public const string EXCHANGEREMARKS = "ExchangeRemarks";
        public const string EXCHANGEREMARKSLEN = "ExchangeRemarksLen";
        public const string SORORDERDWNCOMPLETED = "SOR Order Download Completed";
        public const string SORTRADEDWNCOMPLETED = "SOR Trade Download Completed";
        public const string SORREQTYPE_D = "D";
        public const string SORREQTYPE_S = "S";
        /// <summary>
        /// Order-type codes held as the strings "1" and "2", while SORREQTYPE_D and SORREQTYPE_S
        /// are letters. Comparing "1" with an int 1 needs parsing first.
        /// </summary>
        public const string SOR_ORDER_TYPE = "1";
        public const string SOR_CONDITIONALORDER_TYPE = "2";
        public const string ENTER_INVID = "ENTER_INVID";
        public const string ENTER_STARTDATEGRATER = "ENTER_STARTDATEGRATER";
        public const string ORDER_QTY_GREATER = "ORDER_QTY_GREATER";
        public const string ORDER_VALUE_GREATER = "ORDER_VALUE_GREATER";
        public const string ORDER_QTY_NOT_MULTIPLES = "ORDER_QTY_NOT_MULTIPLES";
        /// <summary>
        /// Ends in ": " so the snapshot name follows directly: SORSNAPSHOTTITLE + "X" gives
        /// "Snapshot: X".
        /// </summary>
        public const string SORSNAPSHOTTITLE = "Snapshot: ";
        public const string SORSNAPSHOTTITLE1 = "Snapshot Time: ";
        public const string ORDERCONFIRMATION = "Order Confirmation";
        public const string ORDERNUM = "Order No.";
        public const string ORDERCANCELREQUEST = "ORDER_CANCEL_REQUEST";
        public const string ORDERCANCELREQUESTERROR = "ORDER_CANCEL_REQUEST_ERROR";
        public const string ORDERCANCELSELECT = "ORDER_CANCEL_SELECT";
        public const string REJECTEDREASON = "RejectedReason";

        //Combined Position
        public const string COMPOSRP = "COMPOSRP";
        public const string UI_COMPOSRQ = "UI_COMPOSRQ";
        public const string CVPOSITION_TRADEVIEW = "CombinedPosition_TradeView.xml";
        public const string CVPOSITION_ORDERVIEW = "CombinedPosition_OrderView.xml";
        public const string CVPOSITION_PLVIEW = "CombinedPosition_PLView.xml";

        /// <summary>
        /// One-letter session codes "O" and "M". Under ordinal equality, a lower-case "o" or "m"
        /// does not match them.
        /// </summary>
        public const string ONLINESESSION = "O";
        public const string MOCKSESSION = "M";
        public const string MOCKALERTTITLE = "MOCKALERTTITLE";
        public const string MOCKHEADMSG = "MOCKHEADMSG";
        public const string MOCKALERTMSG = "MOCKALERTMSG";

        public const string LOGONCONTROLPOSITIONPATH = "\\CFG\\DataSource\\LogonControlPosition.xml";
        /// <summary>
        /// These patterns are not anchored. Combine them with RegExStarts and RegExEnds when the
        /// whole input must match, because an unanchored pattern matches any part of the input.
        /// </summary>
        public const string RegExMobileNo = @"\d{0,10}";
        public const string RegExEmailn = @"(\w|[\.\-])+@(\w|[\-]+\.)*(\w|[\-]){2,63}\.[a-zA-Z]{2,4}";
        public const string RegExEmail = @"[a-zA-Z]+(\w|[\.\-])+@(\w|[\-]+\.)*(\w|[\-]){2,63}\.[a-zA-Z]{2,4}";
        /// <summary>
        /// Upper-case letters and digits only, 0 to 10 characters; lower-case input fails unless it
        /// is upper-cased before matching.
        /// </summary>
        public const string RegExPAN = @"[A-Z0-9]{0,10}";
        public const string RegExPWD = @"\S{0,12}";
        /// <summary>
        /// Zero to six digits; an empty value matches too.
        /// </summary>
        public const string RegExPWDSLP = @"\d{0,6}";
        /// <summary>
        /// Like every pattern here built with {0,n} or *, it can match zero characters, so
        /// Regex.IsMatch returns true for any input unless RegExStarts and RegExEnds surround it.
        /// </summary>
        public const string RegExUSRID = @"[a-zA-Z0-9]{0,15}";
        /// <summary>
        /// Anchors for the unanchored patterns: RegExStarts + RegExPAN + RegExEnds gives
        /// "^[A-Z0-9]{0,10}$", which accepts "ABCDE1234F" and rejects both the eleven-character
        /// "ABCDE1234FG" and the lower-case "abcde1234f".
        /// </summary>
        public const string RegExStarts = "^";
        public const string RegExEnds = "$";
        /// <summary>
        /// In .NET, \d matches any Unicode decimal digit, not only 0 to 9, unless
        /// RegexOptions.ECMAScript is set. Such digits pass this pattern yet make int.Parse throw.
        /// </summary>
        public const string RegNumeric = @"\d*";
        /// <summary>
        /// Same character class as RegexAlphaNumeric without its ^ and $. Because of "*" it matches
        /// the empty string at the start, so "ab-c" also passes an unanchored IsMatch.
        /// </summary>
        public const string RegAlphaNumeric = @"[a-zA-Z0-9]*";
        public const string RegSettlorID = @"[a-zA-Z0-9]{0,12}";

        /// <summary>
        /// Topic codes that begin with a digit cannot be used as C# names, hence the letter-led
        /// member names.
        /// </summary>
        public const string SLVLOTPQ = "2LVLOTPQ";
        public const string SLVLOTPP = "2LVLOTPP";
        public const string SLVLOTPC = "2LVLOTPC";
        public const string SLVLOTCP = "2LVLOTCP";

        /// <summary>
        /// Request and reply pairs ending in Q and P after "PWD": SLPGENPWDQ with SLPGENPWDP, and
        /// the same for CHG, FGT and RST. All eight share the SLP prefix, so a prefix test alone
        /// cannot tell them apart.
        /// </summary>
        public const string SLPGENPWDQ = "SLPGENPWDQ";
        public const string SLPGENPWDP = "SLPGENPWDP";
        public const string SLPCHGPWDQ = "SLPCHGPWDQ";
        public const string SLPCHGPWDP = "SLPCHGPWDP";
        public const string SLPFGTPWDQ = "SLPFGTPWDQ";
        public const string SLPFGTPWDP = "SLPFGTPWDP";
        public const string SLPRSTPWDQ = "SLPRSTPWDQ";
        public const string SLPRSTPWDP = "SLPRSTPWDP";
        /// <summary>
        /// A length cap held apart from the email patterns, which set no overall limit on length,
        /// so a 40-character address can match RegExEmail and still exceed this 30.
        /// </summary>
        public const int EMAILSIZE = 30;
        public const string LBLUSERID = "LBLUSERID";
        public const string LBLMOBILE = "LBLMOBILE";
        public const string LBLEMAIL = "LBLEMAIL";
        public const string LBLPAN = "LBLPAN";
        public const string LBLLOGINPWD = "LBLLOGINPWD";
        public const string LBLSLPWD = "LBLSLPWD";
        public const string LBLRETYPESLPWD = "LBLRETYPESLPWD";
        public const string LBLBTNOK = "LBLBTNOK";
        public const string LBLCMDEXIT = "LBLCMDEXIT";
        public const string LBLLNKWHY = "LBLLNKWHY";
        public const string WHYSUBJECT = "WHYSUBJECT";
        public const string WHYMSG1 = "WHYMSG1";
        public const string WHYMSG2 = "WHYMSG2";
        public const string WHYMSG3 = "WHYMSG3";
        public const string WHYMSGF1 = "WHYMSGF1";
        public const string WHYMSGF2 = "WHYMSGF2";
        public const string WHYMSGF3 = "WHYMSGF3";
        public const string SLPGENPMSG = "SLPGENPMSG";
        public const string SLPCHGPMSG = "SLPCHGPMSG";
        public const string OTPSLPSUB = "OTPSLPSUB";
        public const string OTPSLPMSG = "OTPSLPMSG";
        public const string OTPSLPGENMSG = "OTPSLPGENMSG";
        public const string OTPTFASUB = "OTPTFASUB";
        public const string OTPTFAMSG = "OTPTFAMSG";
        public const string OTPTFAGENMSG = "OTPTFAGENMSG";
        public const string MNUSLPGENPWD = "MNU_SLPGENPWD";
        public const string MNUSLPCHGPWD = "MNU_SLPCHGPWD";
        public const string MNUSLPAUTHFAIL = "MNU_SLPAUTHFAIL";
        public const string SLPOLDPWD6CHRREQ = "SLPOLDPWD6CHRREQ";
        public const string SLPNEWPWD6CHRREQ = "SLPNEWPWD6CHRREQ";
        public const string SLPCONPWD6CHRREQ = "SLPCONPWD6CHRREQ";

        public const string SlpModeNONE = "NONE";
        public const string SlpModePWD = "PWD";
        public const string LNKREGNOW = "LnkRegNow";
        public const string LNKFORGETPWD = "LnkForgetPWD";
        public const string LBLFOLLOW = "LblFollow";
        public const string LBLVERSION = "LblVersion";

        public const string UNAUTHORISEDACTION = "UNAUTHORISED_ACTION";
        public const string UNAUTHORISEDACCESS = "UNAUTHORISED_ACCESS";
        public const string UNAUTHORISEDUSER = "UNAUTHORISED_USER";

        /// <summary>
        /// Same "ALL" as DEFAULTSECTOR and different from ALLBOARD's "AL", so a value of "ALL"
        /// matches the first two members but not the board code.
        /// </summary>
        public const string ALL = "ALL";

        /// <summary>
        /// Takes two arguments: {0} first and {1} inside the parentheses.
        /// </summary>
        public const string ORDERHISTORYTITLE = "History of Order: {0} ({1})";
        public const string ACTIVE = "Active";

        public const string DefaultBasketClientOrdID = "BAS";
        public const string BASKETORDER = "Basket Order";

        #region Constants for Other Market Watch
        public const string BANK = "BANK";
        public const string INST = "INST";
        #endregion

        #region Index display
        /// <summary>
        /// Two arguments: string.Format(FORMATINDEXNAMEUNIQUE, "A", "B") gives "A - [B]". A name
        /// that itself contains " - [" cannot be split back reliably.
        /// </summary>
        public const string FORMATINDEXNAMEUNIQUE = "{0} - [{1}]";
        #endregion

        # region Index Ticker

        #region Index Ticker warn message box
        public const string INDEXTICKERWARN = @"New ticker cannot be placed beyond Application's screen area!";
        #endregion
        #region Index Ticker Configuration
        public const string INDEXTICKERPROPERTYXML = "IndexTickerProperty.xml";
        public const string INDEXTICKERSYMBOLLISTXML = "IndexTickerSymbolList.xml";
        #endregion Index Ticker Configuration

        #region Index Ticker Theme
        public const string INDEXTICKERALERT1 = @"Click 'Yes' to Apply the new settings now, and 'No' to apply it later.";
        public const string INDEXTICKERALERT2 = @"Click 'Yes' to Apply the new settings now, and 'No' to cancel.";
        public const string FRMTHEMERTEXT = "Index Ticker Themer";
        #endregion Index Ticker Theme

        #region Index Ticker Refresh
        public const string REFRESHINDEXTHEME = "Restore IndexTheme";
        #endregion

        # endregion Index Ticker

        # region Option Calc Enhancement
        public const string PREPAREAPPHEADERHELPERXML = @"\CFG\DataSource\PrepareAppHeaderHelper.xml";
        public const string TOOTIPSHOWCHART = "Show Chart";
        public const string TOOTIPSHOWGRID = "Show Grid";
        #endregion

        # region Option Pricing

        public const string RESTOREOPTIONCALCULATOR = "RestoreOptionPricingDetail_Calculator.xml";
        public const string RESTOREOPTIONIMPLIED = "RestoreOptionPricingDetail_ImpliedVolatility.xml";
        public const string MNUOPTIONPRICINGCALCULATOR = "MNU_OPTIONPRICINGCALCULATOR";
        public const string MNUOPTIONVOLATALITYCALCULATOR = "MNU_OPTIONVOLATILITYCALCULATOR";
        public const string VOLATALITYHEADER = "Implied Volatility Calculator";
        public const string CALL = "Call";
        public const string PUT = "Put";
        public const string PROFITANDLOSS = "Profit & Loss";
        public const string CURRENTDAY = "Current Day";
        public const string MIDDAY = "Mid Day";
        #endregion Option Pricing

        #region BCAST New Message Parsing

        public const string MRGCHKQ = "MRGCHKQ";
        public const string MRGCHKP = "MRGCHKP";
        public const string BASKET_IGNOREDBYUSER = "Ignored By User";

        /// <summary>
        /// Joins the three-letter fill-type codes DAY, IOC, GTS and GTD near the order messages;
        /// all five are upper case.
        /// </summary>
        public const string VTCFILLTYPE = "VTC";
        public const string USERDEFBASKET = "UserDefined";
        #endregion

        #region MF_AMC Enhancement
        public const string DAILY = "Daily";
        public const string WEEKLY = "Weekly";
        public const string MONTHLY = "Monthly";
        public const string QUARTERLY = "Quarterly";
        public const string YEARLY = "Yearly";
        public const string REEDEM = "Reedem";
        public const string SIP = "SIP";
        /// <summary>
        /// One argument: string.Format(PRINT_INFO_FORMAT, "X") gives "Statement for X", and calling
        /// it with no argument throws FormatException.
        /// </summary>
        public const string PRINT_INFO_FORMAT = "Statement for {0}";
        public const string RH_FILE = "WhatsNew.pdf";
        public const string RH_TITLE = "What's New";
        #endregion
        public const string MF_VALIDATE_TERMSANDCONDITON = "MF_VALIDATE_TERMSANDCONDITON";
        public const string MF_VALIDATE_NOOFCHEQUES = "MF_VALIDATE_NOOFCHEQUES";
        public const string SELECT_EXCHANGE = "SELECT_EXCHANGE";
        public const string SELECT_PRODUCT = "SELECT_PRODUCT";
        public const string SELECT_SYMBOL = "SELECT_SYMBOL";
        public const string SELECT_VALID_SEGMENT = "SELECT_VALID_SEGMENT";
        #region Shortcut validation
        public const string MSGSHORTCUTVALIDATION = "MSGSHORTCUTVALIDATION";
        #endregion
        #region Single Click Order Entry Ticker

        /// <summary>
        /// The "oe" keys start in lower case, while the OEH keys start with "OEH" in capitals.
        /// Under ordinal comparison the casing of the prefix is part of each key.
        /// </summary>
        public const string OEORDERENTRY = "oeEntry";
        public const string OELASTTRADETIME = "oeLastTradeTime";
        public const string OESTOCKGROUPING = "oeStockGrouping";
        public const string OEINDICATIVEMARGIN = "oeIndicativeMargin";
        public const string OEINVESTORSEARCH = "oeInvestorSearch";
        public const string OEINVESTORNAME = "oeInvestorName";
        public const string OEHBUYENTRYPX = "OEHBuyEntryPx";
        public const string OEHSELLENTRYPX = "OEHSellEntryPx";
        public const string OEHTRADEPRICE = "OEHTradePrice";
        public const string OEHTOTALTRADEQTY = "OEHTotalTradeQty";
        /// <summary>
        /// Three separate disclosed-quantity keys exist: VALIDISCLOSEDQTY ("DISCLOSED_ORD"),
        /// VALIDDISCLOSEDQTY ("ValidDisclosedQty") and this one ("DISCLOSED_VALID"). Each is looked
        /// up only by its own text.
        /// </summary>
        public const string DISCLOSEDVALID = "DISCLOSED_VALID";
        public const string ORDERPRICE = "OrderPrice";
        public const string ORDERPRICETOOLTIP = "Edit Price";
        public const string ORDERPRICETIP = "Order Price Editable";
        #endregion
        #region Message trend

        public const string MSGHIGHLIGHTPATH = "MsgTrendHighlight.xml";
        #endregion
        #region SURE
        public const string IPODISCLAIMER = "IPODISCLAIMER";
        #endregion
        #region STR
        public const string STRATERGYFINDERLEGEND = "STRATERGYFINDERLEGEND";

        public const string STR_PLACEMKTORDER = "STR_PLACEMKTORDER";
        public const string STR_PLACELMTORDER = "STR_PLACELMTORDER";
        public const string STR_BACKTESTING = "STR_BACKTESTING";
        public const string STR_OPTIONCALCULATOR = "STR_OPTIONCALCULATOR";
        public const string STR_PAYOFFVIEWER = "STR_PAYOFFVIEWER";
        public const string SURE_CASHTRANSFER = "SURE_CASHTRANSFER";
        #endregion

        public const string PERATIO = "PERatio";
        public const string DIVYIELD = "DivYield";
        public const string DIVPERSHARE = "DivPerShare";
        public const string MTDHIGH = "MTDHigh";
        public const string YTDHIGH = "YTDHigh";
        /// <summary>
        /// "AllTimeHigh" is a separate key from ALLTIMEHIGHPRICE's "AllTimeHighPrice", and MTDHIGH
        /// and YTDHIGH differ from the MONTHTODAY and YEARTODAY keys, so the short and long forms
        /// name separate fields.
        /// </summary>
        public const string ALLTIMEHIGH = "AllTimeHigh";
        public const string ALLTIMELOW = "AllTimeLow";
        public const string SECTORPE = "SectorPE";
        public const string WAITINGFORAPPROVAL = "Waiting for Approval";
        public const string ASSIGNEDTO = "AssignedTo";

        /// <summary>
        /// The member names are shortened but the values are whole words: ORDRET holds "ORDRETURN"
        /// and ORDACCEPT holds "ORDERACCEPT".
        /// </summary>
        public const string ORDACCEPT = "ORDERACCEPT";
        public const string ORDREJECT = "ORDERREJECT";
        public const string ORDASSIGN = "ORDERASSIGN";
        public const string ORDRET = "ORDRETURN";
        public const string ARORDERSTATUS = "AROrderStatus";
        public const string ARORDERACCEPTED = "AR Order Accepted";
        public const string ARORDERASSIGNED = "AR Order Assigned";
        /// <summary>
        /// Same text as ARORDERACCEPTED ("AR Order Accepted"), so the two texts look identical once
        /// displayed.
        /// </summary>
        public const string ORDERACCEPTREQUESTD = "AR Order Accepted";
        public const string ORDERREJECTREQUESTD = "AR Order Rejected";
        public const string ORDERASSIGNREQUESTD = "AR Order Assingn";
        public const string ARORDERBOOK = "MNU_AR_ORDERBOOK";
        public const string ARQUERYBOOK = "MNU_AR_QUERYBOOK";
        public const string ALGOORDERBOOK = "MNU_ALGO_ORDERBOOK";
        public const string ALGOLOCALORDERBOOK= "MNU_ALGO_LOCALORDERBOOK";

        
        #region trade cancellation
        public const string TRDCANREQSTATE = "TrdCanReqState";
        public const string TRDCANSTATE = "TrdCanState";
        /// <summary>
        /// One-letter flags "Y", "N" and "G"; "Y" and "N" are the same texts as YES and NO.
        /// </summary>
        public const string TRDCANREQYES = "Y";
        public const string TRDCANREQNO = "N";
        public const string TRDCANREQGEN = "G";
        public const string TRADESCANCELLATION = "MNU_TRADES_CANCELLATION";
        public const string TRDCANRQ = "TRDCANRQ";
        public const string TRDCANRP = "TRDCANRP";
        public const string UI_TRDCANRQ = "UI_TRDCANRQ";
        public const string RESTOREQUERYTRADEBOOKCANCELLATIONXML = "RestoreQueryTradeBookCancellation.xml";
        #endregion

        #region User registration
        public const string UREG_VALID_SETTLOR = "UREG_VALID_SETTLOR";
        public const string UREG_VALID_PREFIX= "UREG_VALID_PREFIX";
        public const string UREG_VALID_SUFFIX = "UREG_VALID_SUFFIX";
        public const string UREG_VALID_JOINTAC = "UREG_VALID_JOINTAC";
        public const string UREG_VALID_NAME = "UREG_VALID_NAME";

        public const string UREGREGISTER = "uregRegister";
        public const string UREGCANCEL = "uregCancel";
        public const string UREGID = "uregID";
        public const string UREGSETTLORID = "uregSettlorID";
        public const string UREGPREFIX = "uregPrefix";
        public const string UREGSUFFIX = "uregSuffix";
        public const string UREGJOINTACNO = "uregJointAcNo";
        public const string UREGNAME = "uregName";
        public const string INVMTNRQ = "INVMTNRQ";
        public const string INVMTNRP = "INVMTNRP";
        public const string UI_INVMTNRQ = "UI_INVMTNRQ";
        public const string USR_REG_UI_TITLE = "Quick User Registration";
        public const string INVADDLQ = "INVADDLQ";
        public const string INVADDLP = "INVADDLP";
        public const string UI_INVADDLQ = "UI_INVADDLQ";
        #endregion

        public const string INSDETDIS = "InstrumentDetailsDisclaimer"; 
        public const string POPUPMENUCANCELTEXT = "Close Menu";
        public const string INSTRUMENTDISCLAIMER = "InstrumentDisclaimer";
        public const string APPSTATEFILE = "AppState.xml";
        public const string TRADINGHOLIDAYS = "MNU_TRADINGHOLIDAYS";

        public const string STRCONNECTEDTO = "STRCONNECTEDTO";
        public const string STRCONNECTINGTO = "STRCONNECTINGTO";
        public const string SERVERIP = "ServerIP";
        public const string STRPRICEFEEDDISCONNECTED = "STRPRICEFEEDDISCONNECTED";
        public const string STRPRICEFEEDRECONNECTEDSUCESSFULLY = "STRPRICEFEEDRECONNECTEDSUCESSFULLY";
        public const string STRPRICEFEEDFORECEFULLDISCANDRECONNECT = "STRPRICEFEEDFORECEFULLDISCANDRECONNECT";
        public const string STRPRICEFEEDCONFAILRECONBYMENU = "STRPRICEFEEDCONFAILRECONBYMENU";
        public const string STRINTRCHNLDISCONNECT = "STRINTRCHNLDISCONNECT";
        public const string STRINTRCHNLRECONSUCCESS = "STRINTRCHNLRECONSUCCESS";
        public const string STRSOCKFORCFULLYDISCONANDRECON = "STRSOCKFORCFULLYDISCONANDRECON";
        public const string STRINTRACTIVE = "STRINTRACTIVE";
        public const string STRINTRCHNLRECONFAILED = "STRINTRCHNLRECONFAILED";
        public const string STRPRICEFEEDRECONCHNLSUCCESSFUL = "STRPRICEFEEDRECONCHNLSUCCESSFUL";
        public const string STRPRICEFEEDRECONCHNLFAILED = "STRPRICEFEEDRECONCHNLFAILED";


        #region Security Filtering 10-May-2017 
        public const string DSTKSTRQ = "DSTKSTRQ";
        public const string DSTKSTRP = "DSTKSTRP";
        #endregion

        #region Dealer Query Order Book  28-Sep-2017
        /// <summary>
        /// These share "0", "1" and "2" with OTHERMKTBUY, OTHERMKTSELL and OTHERMKTTRADE, and "0"
        /// with NULLFILTER, so a bare value does not show which set it comes from.
        /// </summary>
        public const string HierarchyMyOffice = "0";
        public const string HierarchyMyLevel = "1";
        public const string HierarchyOther = "2";
        /// <summary>
        /// Three hierarchy levels held as the strings "0", "1" and "2".
        /// </summary>
        public const string DEALERQUERYORDERBOOK = "MNU_DEALERQUERYORDERBOOK";
        public const string RESTOREDEALERQUERYORDERBOOKXML = "RestoreDealerQueryOrderBook.xml";
        public const string RESTOREDEALERQUERYORDERBOOKSELLXML = "RestoreDealerQueryOrderBook_Sell.xml";
        public const string DORBQYRQ= "DORBQYRQ";
        public const string DORBQYRP= "DORBQYRP";
        /// <summary>
        /// Sits beside OFFICECODELENGTH (3), the int length for office codes further down; a code
        /// such as "ABCD" is one character too long for that limit.
        /// </summary>
        public const string OFFICEID = "OfficeID";
        public const string DEALERORDERDWNCOMPLETED = "Dealer Order Download Completed";
        #endregion
        #region Dealer InvID
        public const string CLOSE_CONNECTION = "CLOSE_CONNECTION";
        public const string BROKERSUFFIX_FC = "FC";
        public const string BROKERSUFFIX_FI = "FI";
        public const string ALLINVESTORS = "ALLINVESTORS";
        public const string ALLINVESTORSFILEPREFIX = "INVESTORS";
        public const string STRUSERNOTLOGEED = "STRUSERNOTLOGEED";
        #endregion
        public const string CHANNELID = "ChannelID";
        /// <summary>
        /// "SequenceNumber" here is the same text as FireBirdDefaultColumnName, so this field name
        /// and that column name compare equal.
        /// </summary>
        public const string SEQUENCENUMBER = "SequenceNumber";
        public const string RESTORELOCALTRADEBOOKALLTRADEXML = "RestoreLocalTradeBook_AllTrade.xml";

        public const string CLIENTREFERENCEID = "ClientReferenceID";
        public const string ELAPSEDTIME = "ElapsedTime";

        #region PRO-MM
        public const string MMQUERYORDERBOOK = "MNU_QUERYORDERBOOK_MM";
        public const string MMQUERYTRADEBOOK = "MNU_QUERYTRADEBOOK_MM";
        /// <summary>
        /// Points to the same restore files as the standard query books, so both views share one
        /// saved layout.
        /// </summary>
        public const string RESTOREMMQUERYORDERBOOKXML = "RestoreQueryOrderBook.xml";
        public const string RESTOREMMQUERYTRADEBOOKXML = "RestoreQueryTradeBook.xml";
        public const string MMQUERYORDERBOOKREQTOPIC = "MMORQRYQ";
        public const string MMORQRYP = "MMORQRYP";
        public const string MMQUERYTRADEBOOKREQTOPIC = "MMTRQRYQ";
        public const string MMTRQRYP = "MMTRQRYP";

        public const string MNU_MMORDERENTRY = "MNU_MMORDERENTRY";
        public const string QTEORDRQ = "QTEORDRQ";
        public const string QTEORDRP = "QTEORDRP";
        public const string MNU_TRANSACTIONORDERENTRY = "MNU_TRANSACTIONORDERENTRY";
        public const string MNU_TRANSACTIONORDERENTRY_MM = "MNU_TRANSACTIONORDERENTRY_MM";
        public const string MNU_MARKETDEPTH_MM = "MNU_MARKETDEPTH_MM";
        public const string MNU_STOCKBUYORDERENTRY_MM = "MNU_STOCKBUYORDERENTRY_MM";
        public const string MNU_STOCKSELLORDERENTRY_MM = "MNU_STOCKSELLORDERENTRY_MM";
        public const string MNU_MM_REPORT = "MNU_MM_REPORT";

        /// <summary>
        /// "MM" is also the tail of several menu ids, such as MMQUERYORDERBOOK's
        /// "MNU_QUERYORDERBOOK_MM", so an EndsWith(MM_DEALER) test matches those ids too.
        /// </summary>
        public const string MM_DEALER = "MM";

        public const string OFFLINEDBFEED = "Offline DB Feed in Process";
        #endregion

        #region Offline Feed Data Base
        /// <summary>
        /// Defaults for the placeholders of FireBirdConnectionString: this fills {3}, the data
        /// source, FireBirdDefaultUserID fills {0}, the password member fills {1} and
        /// FireBirdDefaultDatabase fills {2}.
        /// </summary>
        public const string FireBirdDefaultDataSource = "localhost";
        public const string FireBirdDefaultUserID = "SYSDBA";
        public const string FireBirdDefaultPassword = "masterkey";
        /// <summary>
        /// Has no extension; passing it as {2} to FireBirdConnectionString gives "default.fdb".
        /// </summary>
        public const string FireBirdDefaultDatabase = "default";
        /// <summary>
        /// Composite format string: {0} user, {1} password, {2} database name without extension
        /// (".fdb" is added here), {3} data source. Port, pool sizes and other settings are fixed
        /// inside the string, and a value containing ";" will break the key/value list.
        /// </summary>
        public const string FireBirdConnectionString = "User={0};Password={1};Database={2}.fdb;DataSource={3};Port=3050;Dialect=3;Charset=NONE;Role=;Connection lifetime=15;Pooling=true;MinPoolSize=0;MaxPoolSize=50;Packet Size=8192;ServerType=1";
        public const string FireBirdTableName = "ORDERS";
        public const string FireBirdDefaultColumnName = "SequenceNumber";
        public const string AllTradesColumnIndicator = "Column Name";
        public const string TXTSHOWALLTRADES = "Show All Trades";
        #endregion

        #region Restore File
        /// <summary>
        /// Bare file name with no separator, unlike the Grid_ names that start with a backslash. It
        /// needs Path.Combine or a folder that ends in a backslash.
        /// </summary>
        public const string RESTOREFILE = @"restore.xml";
        #endregion


        //Constants for Interactive Message
        public const string SWITCHTOBACKUP = "Switching over to BACKUP Interactive Channel";
        public const string SWITCHTOBACKUPERR = "Error in Switching over to Backup Interactive Channel";
        /// <summary>
        /// Takes one argument, the host name, and contains an embedded line break.
        /// </summary>
        public const string LOGINATTEMPTFAILED = "An attempt to Login with host '{0}' was unsuccessful.\nPlease try again or select other available Host and try!";

        public const string SWITCHTOPRIMARY = "Switching over to PRIMARY Interactive Channel";
        public const string SWITCHTOPRIMARYERR = "Error in Switching over to Primary Interactive Channel";
        public const string SWITCHTOERR = "Error in Switching over Interactive Channel";


        #region DropDown List
        public const string SELECTMARKETWATCH = "SELECTMARKETWATCH";
        public const string SELECTWITHINMARKETWATCH = "SELECTWITHINMARKETWATCH";
        public const string SELECTMARKETWATCHROW = "SELECTMARKETWATCHROW";

        #endregion

        #region SME MarketWatch
        /// <summary>
        /// SMESCRIPGROUP holds "X" and ATBSCRIPGROUP holds "T" as one-character strings, not chars,
        /// so they compare with string values, not char values.
        /// </summary>
        public const string SMEWATCHNAME = "SMEWATCH";
        public const string MNUSMEMARKETWATCH = "MNU_SME_MARKETS";
        public const string MSGNONSMEUSER = "MSGNONSMEUSER";
        public const string MSGNONSMEUSERSIDE = "MSGNONSMEUSERSIDE";
        public const string SMESCRIPGROUP = "X";
        #endregion
        #region Spot  MarketWatch
        public const string SPOTWATCHNAME = "SPOTWATCH";
        public const string MNUSPOTMARKETWATCH = "MNU_SPOT_MARKETS";
        #endregion


        #region ATB  MarketWatch
        public const string ATBWATCHNAME = "ATBWATCH";
        public const string MNUATBMARKETWATCH = "MNU_ATB_MARKETS";
        public const string ATBSCRIPGROUP = "T";
        #endregion


        public const string DEBTWATCHNAME = "DEBTWATCH";
        public const string MNUDEBTMARKETWATCH = "MNU_DEBT_MARKETS";


        public const string MSGSAVETHEME = "MSGSAVETHEME";
        public const string MSGTHEMEINUSE = "MSGTHEMEINUSE";
        public const string RESTRICTED_SHORTKEY = "RESTRICTED_SHORTKEY";
        public const string MSGMWSELECTION="MSGMWSELECTION";
        public const string MSGVALDELTHEME = "MSGVALDELTHEME";
        public const string MSGVALDELDEFAULTTHEME = "MSGVALDELDEFAULTTHEME";
        public const string MSGNEWTHEMNAME = "MSGNEWTHEMNAME";
        public const string MSGMAXTHEMELEN = "MSGMAXTHEMELEN";
        public const string MSGTHEMEFOUND = "MSGTHEMEFOUND";
        public const string MSGVALIDTHEME = "MSGVALIDTHEME";
        public const string MSGDEFAULTTHEMENOTFOUND = "MSGDEFAULTTHEMENOTFOUND";
        public const string MSGCLEARGRIDSORTING = "MSGCLEARGRIDSORTING";
        public const string MSGMWMAXSCRIPTADD = "MSGMWMAXSCRIPTADD";
        public const string MSGMWYOUCANADD = "MSGMWYOUCANADD";
        public const string MSGMWSELECT = "MSGMWSELECT";
        public const string MSGMWUNABLETOCREATEXLFILE = "MSGMWUNABLETOCREATEXLFILE";
        public const string MSGMWINSTALEXCEL = "MSGMWINSTALEXCEL";
        public const string MSGMWSCRIPTS = "MSGMWSCRIPTS";
        public const string MSGMWSYMOBLEXIST = "MSGMWSYMOBLEXIST";
        public const string MSGENTERMWNAME = "MSGENTERMWNAME";
        public const string MSGMWMAXLENTH = "MSGMWMAXLENTH";
        public const string MSGMWEXIST = "MSGMWEXIST";
        public const string MSGVALIDWATCH = "MSGVALIDWATCH";
        public const string MSGMEDELEMPTYROW = "MSGMEDELEMPTYROW";
        public const string MSGMWDELSCRIPT = "MSGMWDELSCRIPT";
        public const string STRGRIDHEADERBACKCOLOR = "STRGRIDHEADERBACKCOLOR";
        public const string STRGRIDHEADERFORECOLOR = "STRGRIDHEADERFORECOLOR";
        public const string STRGRIDFIRSTCOLUMNCOLOR = "STRGRIDFIRSTCOLUMNCOLOR";
        public const string STRUPTRENDCOLOR = "STRUPTRENDCOLOR";
        public const string STRUPTRENDFORECOLOR = "STRUPTRENDFORECOLOR";
        public const string STRGRIDBACKCOLOR = "STRGRIDBACKCOLOR";
        public const string STRGRIDFORECOLOR = "STRGRIDFORECOLOR";
        public const string STRFIRSTCOLUMNTEXTCOLOR = "STRFIRSTCOLUMNTEXTCOLOR";
        public const string STRDOWNTRENDCOLOR = "STRDOWNTRENDCOLOR";
        public const string STRDOWNTRENDFORECOLOR = "STRDOWNTRENDFORECOLOR";
        public const string STRSTRGRIDLINECOLOR = "STRSTRGRIDLINECOLOR";
        public const string STRGRIDHIGHLIGHTCOLOR = "STRGRIDHIGHLIGHTCOLOR";
        public const string STRHIGHLIGHTTEXTCOLOR = "STRHIGHLIGHTTEXTCOLOR";
        public const string STRDATASHOWNABOVEAREARBITRARY = "STRDATASHOWNABOVEAREARBITRARY";
        public const string STRTHEMES = "STRTHEMES";
        public const string STRDEFAULT = "STRDEFAULT";
        public const string STRSTRADDNEWTHEME = "STRSTRADDNEWTHEME";
        public const string STREDITSELECTEDTHEME = "STREDITSELECTEDTHEME";
        public const string STRDELETESELECTEDTHEME = "STRDELETESELECTEDTHEME";
        public const string STRRESTOREDEFAULT = "STRRESTOREDEFAULT";
        public const string STRAPPLYSELECTEDTHEME = "STRAPPLYSELECTEDTHEME";
        public const string STRSAVESELECTEDTHEME = "STRSAVESELECTEDTHEME";
        public const string STRCANCEL = "STRCANCEL";
        public const string STRCLOSE = "STRCLOSE";
        public const string STRPREVIEW = "STRPREVIEW";
        public const string STRTHEMESETTINGS = "STRTHEMESETTINGS";

        public const string TITLE_INSTRUMENTADD = "TITLE_INSTRUMENTADD";
        public const string TITLE_QUICKINSTRUMENTADD = "TITLE_QUICKINSTRUMENTADD";
        public const string TITLE_THEMEEDITOR = "TITLE_THEMEEDITOR";
        public const string MNU_TITLEHISTORICALCHART = "MNU_TITLEHISTORICALCHART";
        public const string MNU_TITLEABOUT = "MNU_TITLEABOUT";

        public const string STREXPORTINGDATA = "STREXPORTINGDATA";

        public const string LOGONWAIT = "LOGON_WAIT";
        public const string SCRIPTCOUNT = "SCRIPTCOUNT";
        public const string PWD_AUTHENTICATION = "PWD_AUTHENTICATION";
        public const string MSGVALIDMAXBOOKOPENED = "MSGVALIDMAXBOOKOPENED";

        /// <summary>
        /// Seven keys, one per standard message-box button label. The values repeat the member
        /// names, so renaming a member leaves lookups unchanged, while changing a value breaks
        /// them.
        /// </summary>
        public const string MSGBOX_OK = "MSGBOX_OK";
        public const string MSGBOX_CANCEL = "MSGBOX_CANCEL";
        public const string MSGBOX_RETRY = "MSGBOX_RETRY";
        public const string MSGBOX_IGNORE = "MSGBOX_IGNORE";
        public const string MSGBOX_ABORT = "MSGBOX_ABORT";
        public const string MSGBOX_YES = "MSGBOX_YES";
        public const string MSGBOX_NO = "MSGBOX_NO";

        public const string VALID_MODIFYALERT = "VALID_MODIFYALERT";
        public const string VALID_CANCELALERT = "VALID_CANCELALERT";


        #region Server Config
        public const string MSGCONFDELPROXY = "MSGCONFDELPROXY";
        public const string MSGCONFPROXYEXIST = "MSGCONFPROXYEXIST";
        public const string MSGDEFAULTPROXYCHANGED = "MSGDEFAULTPROXYCHANGED";

        public const string MSGCONFDELSERVERINFO = "MSGCONFDELSERVERINFO";
        public const string MSGCONFDELSERVERINFOEXIST = "MSGCONFDELSERVERINFOEXIST";
        public const string MSGCONFSERVERCONFCHNGSUCCESS = "MSGCONFSERVERCONFCHNGSUCCESS";
        public const string MSGINFOFILENOTFOUND = "MSGINFOFILENOTFOUND";


        public const string MSGENTERPROXYNAME = "MSGENTERPROXYNAME";
        public const string MSGENTERPROXYIPADDRESS = "MSGENTERPROXYIPADDRESS";
        public const string MSGENTERPROXYPORT = "MSGENTERPROXYPORT";
        public const string MSGINVALIDPROXYPORT = "MSGINVALIDPROXYPORT";
        public const string MSGENTERSERVERNAME = "MSGENTERSERVERNAME";
        public const string MSGENTERIPADDRESS = "MSGENTERIPADDRESS";
        public const string MSGEMTERPORT = "MSGEMTERPORT";
        public const string MSGINVALIDPORT = "MSGINVALIDPORT";
        public const string MSGCONGDAVECURRENTCONFIG = "MSGCONGDAVECURRENTCONFIG";
        public const string STRERRORONSAVE = "STRERRORONSAVE";
        #endregion

        public const string SHORTMSG = "SHORT";
        public const string OTHERBOARDMARKETWATCH = "OTHERBOARDMARKETWATCH";
        public const string ABOUTCLARIFY = "ABOUT_CLARIFY";

        public const string MSGSELECTTOCOPY = "MSGSELECTTOCOPY";


        public const string HEADEREXPANDED = "HeaderExpanded";
        public const string HEADERCOLLAPSED = "HeaderCollapsed";


        /// <summary>
        /// An int count, not a string: a three-character code such as "ABC" fits. As a const, its
        /// value is copied into every assembly that reads it.
        /// </summary>
        public const int OFFICECODELENGTH = 3;
        public const string MNUTOPNGAINER = "MNU_GAINER";
        public const string MNUTOPNLOSER = "MNU_LOSER";
        public const string MNUTOPNTRADE = "MNU_TRADE";
        public const string MNUTOPNVALUE = "MNU_VALUE";
        public const string MNUTOPNVOLUME = "MNU_VOLUME";
        /// <summary>
        /// Unlike the Requested texts, these download messages end with no trailing space, so any
        /// appended text needs its own separator.
        /// </summary>
        public const string GainersDownloadResponse = "Gainers data download completed";
        public const string LosersDownloadResponse = "Losers data download completed";
        public const string TradesDownloadResponse = "Trades data download completed"; 
        public const string VolumeDownloadResponse = "Volume data download completed"; 
        public const string TurnOverDownloadResponse = "TurnOver data download completed";
        //order summary
        public const string ORDERSUMMARY = "MNU_ORDERSUMMARY";
        public const string LOCALORDERBOOKCACHEUPDATE = "LOCALORDERBOOKCACHEUPDATE";
        public const string LOCALPOSITIONBOOKCACHEUPDATE = "LOCALPOSITIONBOOKCACHEUPDATE";
        /// <summary>
        /// "Lot" in mixed case differs from LOT's "LOT", so the two keys match different text under
        /// ordinal comparison.
        /// </summary>
        public const string ORDERLOT = "Lot";
        public const string STRATEGYID = "StrategyID";
        public const string TOTALQTY = "TotalQty";
        public const string ORDERSUMMARYINV = "MNU_ORDERSUMMARY_INV";
        public const string WEBSOCKET = "WebSocket";
        /// <summary>
        /// The last four members are static fields, not const. They are read at run time and can be
        /// reassigned by any code while the program runs, so readers must not treat them as fixed
        /// values.
        /// </summary>
        public static string AppTitle = "Tradewise";
        /// <summary>
        /// Starts out as the same "NR" as DEFAULTBOARD and NORMALBOARD, but as a static field it
        /// can be reassigned, after which it no longer equals those const values.
        /// </summary>
        public static string SCRIPTCOMBODEFAULTBOARDTYPE = "NR";
        /// <summary>
        /// Only int member among the run-time settings; because it is not const it can be changed
        /// at run time without a rebuild of callers.
        /// </summary>
        public static int DEFAULTPOPUPCOUNT = 7;
        /// <summary>
        /// Relative and starting with a backslash, so a base folder with no trailing separator goes
        /// in front. Because it is static, reassigning it changes the path for every later reader.
        /// </summary>
        public static string DATACREATOREXECUTABLE = @"\DataCreator.exe";
    }
}
