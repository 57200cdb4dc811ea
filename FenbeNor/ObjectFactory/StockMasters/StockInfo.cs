/*
 * Holds the master data for one tradable instrument as a flat set of typed properties, each kept
 * in its own private field, plus a list of related instruments of the same type. Most setters
 * store the value and then call Notify with the same name used in the property's Field attribute.
 * That raises PropertyChanged, so bound grids and any BindingList holding the object can refresh;
 * a minority of setters store silently. Only two setters do more than store and notify:
 * SpreadBenefitFlag rewrites single-letter codes into display text, and UniqueSymbolAPI also fills
 * UniqueSymbolL from its numeric text. Related instruments are added and cleared through two
 * methods that work on the list created in the constructor. No setter checks ranges, the order
 * between dates, or null.
 */
#region Using Directives
using System;
using System.Xml.Serialization;
using FenbeNor.Interfaces;
using System.ComponentModel;
using Dapfor.Net.Data;
#endregion
namespace FenbeNor.ObjectFactory.StockMasters
{
    /// <summary>
    /// Master data for one instrument, bound to grids through Field names and PropertyChanged. Most
    /// properties are XmlIgnore. Of this class's properties, XmlSerializer writes only InsPhase,
    /// SectorDescription, InstrumentInfoList, Board, Settlement, UniqueSymbol, UniqueSymbolAPI,
    /// ExDestination, ExchangeSymbol and TradingCode. Binary serialization through Serializable
    /// copies every field except the event's subscribers. Only setters that call Notify refresh
    /// bound views; the others change silently.
    /// </summary>
    [Serializable]
    public class StockInfo : BaseObject, INotifyPropertyChanged, FenbeNor.Interfaces.ICurrencyFinder, FenbeNor.Interfaces.ISpreadFinder
    {

        /// <summary>
        /// InsPhase is written to XML and raises a change notice under its Field name.
        /// </summary>
        [Field("InsPhase")]
        public string InsPhase
        {
            // Because InsPhase is not XmlIgnore, XmlSerializer calls this setter while reading
            // XML, so Notify runs during deserialization. On a freshly built instance nobody has
            // subscribed yet, so no notice actually goes out at that point.
            get { return _insPhase; }
            // The backing field _insPhase is declared with the other underscore fields near the
            // end of the class.
            set { _insPhase = value; Notify("InsPhase"); }
        }

        #region Private fields

        /// <summary>
        /// The m_l prefix in this block and below is used for double and decimal fields as well as
        /// long ones, and m_lPaymentPeriod and m_lPriceUnit are strings. Read each declaration for
        /// the real type rather than the prefix.
        /// </summary>
        private string m_sProductType;
        private string m_sReportType;
        /// <summary>
        /// Transaction date and time are two separate longs. Nothing here combines, parses or
        /// range-checks them, so a date set without its time, or the reverse, is kept as given, and
        /// each raises its own notice.
        /// </summary>
        private long m_lTransactionDate;
        private long m_lTransactionTime;

        private string m_sSecurityName;
        private string m_sISINCode;
        private string m_sExchangeSymbol;
        /// <summary>
        /// ExchangeTokenNo is a long kept apart from the string ExchangeSymbol and from the long
        /// behind UniqueSymbolL. No setter copies any one of these into another.
        /// </summary>
        private long m_lExchangeTokenNo;
        /// <summary>
        /// Backing double for FaceValue. The long m_lFACEValue further down is a different field
        /// behind FACEValue, and neither setter touches the other.
        /// </summary>
        private double m_lFaceValue;
        /// <summary>
        /// PriceFilterHigh and PriceFilterLow are stored independently. Nothing enforces low not
        /// above high, so an inverted pair is kept exactly as assigned.
        /// </summary>
        private double m_lPriceFilterHigh;
        private double m_lPriceFilterLow;
        /// <summary>
        /// BCStartDate/BCEndDate and the NoDelivery start/end pair are plain longs. No setter
        /// checks that a start comes before its end or that either is nonzero.
        /// </summary>
        private long m_lBCStartDate;
        private long m_lBCEndDate;
        private long m_lNoDeliveryStartDate;
        private long m_lNoDeliveryEndDate;
        private string m_sPurpose;
        private long m_lRecordDate;
        private long m_lExchangeInstStatus;
        private long m_lIssuedQty;
        private long m_lCeilingQty;
        private long m_lListedDate;
        private double m_lForeignPct;
        private double m_lForeignHolding;
        private double m_lParValue;
        private double m_lIssuedPrice;
        private string m_sInsRemarks1;
        private string m_sInsRemarks2;
        private string m_sInsRemarks3;
        /// <summary>
        /// In the week-to-day block, prices and turnover are double while trade count and volume
        /// are long. The blocks that follow do not all keep this pattern, so check each type before
        /// copying values between blocks.
        /// </summary>
        private double m_lWeekToDayHighPrice;
        private double m_lWeekToDayLowPrice;
        private long m_lWeekToDayNoTrades;
        private double m_lWeekToDayTurnover;
        private long m_lWeekToDayVolume;
        // Month to day
        private double m_lMonthToDayHighPrice;
        private double m_lMonthToDayLowPrice;
        private long m_lMonthToDayNoTrades;
        /// <summary>
        /// Month-to-day turnover is long, unlike week-to-day and year-to-day turnover. A caller
        /// holding a double must convert it, and an explicit cast drops the fraction. For example,
        /// 1234.75 becomes 1234.
        /// </summary>
        private long m_lMonthToDayTurnover;
        private long m_lMonthToDayVolume;
        // Year to day
        private double m_lYearToDayHighPrice;
        private double m_lYearToDayLowPrice;
        private long m_lYearToDayNoTrades;
        private double m_lYearToDayTurnover;
        private long m_lYearToDayVolume;
        // Year Month 
        private double m_lYearMonthHighPrice;
        private double m_lYearMonthLowPrice;
        private long m_lYearMonthNoTrades;
        /// <summary>
        /// In the year-month block the types are swapped against the week block: turnover is long
        /// while volume just below is double. A double-to-long cast when moving values between
        /// blocks truncates toward zero.
        /// </summary>
        private long m_lYearMonthTurnover;
        private double m_lYearMonthVolume;

        /// <summary>
        /// Every all-time figure is double, including the trade count. A count read from here has
        /// to be converted before it is used as an integer, and a value such as 12.0 converts
        /// cleanly while 12.5 would lose its fraction.
        /// </summary>
        private double m_lAllTimeHighPrice;
        private double m_lAllTimeLowPrice;
        private double m_lAllTimeNoTrades;
        private double m_lAllTimeTurnover;
        private double m_lAllTimeVolume;

        private string m_sUnderlyingSymbol;
        private string m_sInstrumentType;
        private string m_sOptionType;
        /// <summary>
        /// PriceQuotationUnits is a number and PriceQuotationMetric is text. They are stored side
        /// by side, and nothing links or checks the pair.
        /// </summary>
        private double m_lPriceQuotationUnits;
        private string m_sPriceQuotationMetric;
        private long m_lMaxOrderSize;
        private double m_lMaxOrderVal;
        private double m_lSpecialBuyMargin;
        private double m_lSpecialSellMargin;
        private double m_lTotalMargin;
        private double m_lCarryForwardMarginPct;
        private double m_lIntraDayMarginPct;
        private double m_lGrossExposureMarginPct;

        private long m_lQuantityMultiplier;
        private double m_lPriceMultiplier;

        private long m_lTenderStartDate;
        private long m_lTenderEndDate;
        private double m_lAdditionalBuyMargin;
        private double m_lAdditionalSellMargin;
        private double m_lTenderBuyMargin;
        private double m_lTenderSellMargin;
        /// <summary>
        /// After any assignment through SpreadBenefitFlag, this field holds the mapped display text
        /// ("ON", "OFF", "NA") for Y, N and A, not the raw code. Code reading the field or a
        /// serialized copy sees that text.
        /// </summary>
        private string m_sSpreadBenefitFlag;
        private double m_lCostPerTick;
        private string m_sContractSymbol1;
        private string m_sContractSymbol2;
        private string m_sDisplaySymbo11;
        private string m_sDisplaySymbo12;
        private string m_sCIFFCode;

        /// <summary>
        /// ReferencePrice, LowRange and HighRange are stored separately. Nothing checks that the
        /// reference price lies inside the range or that LowRange does not exceed HighRange.
        /// </summary>
        private double m_lReferencePrice;

        private double m_lLowRange;
        private double m_lHighRange;
        private string m_sStatus;

        /// <summary>
        /// Margin percentages and factors are stored as given, as doubles. No conversion between
        /// percent and fraction is applied here, and negative values are accepted.
        /// </summary>
        private double m_lVarMarginPct;
        private double m_lElmPct;
        private double m_lAdhocMargin;
        private double m_lAppVarFactor;

        private string m_sType;
        private string m_sPrice;
        private string m_sExDestination;
        private string m_sCompanyName;

        /// <summary>
        /// The string m_sUniqueSymbol backs UniqueSymbol. It is unrelated to the long
        /// m_lUniqueSymbol further down, which backs UniqueSymbolL.
        /// </summary>
        private string m_sUniqueSymbol;

        private string m_sDisplayName;

        private string m_sTradingCode;
        private string m_sInstrumentGroup;
        private string m_sSectorID;
        private string m_sSectorName;
        private string m_sIndexGroup;
        private string m_sActionFlag;
        private string m_sStatusInfo;
        private string m_sCorporateAction;
        private string m_sStockRating;
        private string m_sInstrumentStatus;
        /// <summary>
        /// TickSize is decimal while the price fields are double. C# does not convert implicitly
        /// between decimal and double, so any arithmetic mixing the two needs an explicit cast on
        /// one side.
        /// </summary>
        private decimal m_lTickSize;
        /// <summary>
        /// LotSize is a long. TradeLot and DeliveryLot are separate members and are not derived
        /// from it.
        /// </summary>
        private long m_lLotSize;
        private string m_sBoardType;
        /// <summary>
        /// MarketPE and MarketCE are whole numbers (long), while PE, SectorPE and PERatio are
        /// double. No value flows between them.
        /// </summary>
        private long m_lMarketPE;
        private long m_lMarketCE;
        private string m_sDerivativeAllowed;
        /// <summary>
        /// Written only by the UniqueSymbolL setter, which the UniqueSymbolAPI setter calls when
        /// its text parses to a nonzero long.
        /// </summary>
        private long m_lUniqueSymbol;
        private string m_sUniqueSymbolAPI;


        private string m_sSectorDescription;
        private double m_lPresentValue;
        private double m_lYieldTillMaturity;
        private double m_lAccruedInterest;
        private long m_lContractMultiplier;
        private double m_lCoupon;

        private string m_sCouponType;
        private string m_sDiscountingFrequency;
        private long m_lForeignSales;
        private long m_lForeignPurchase;
        private long m_lDomesticSales;
        private long m_lDomesticPurchase;
        private double m_lEPS;
        private double m_lNAV;
        private string m_sExBonus;
        private string m_sExDividend;
        private string m_sExRights;
        private long m_lFirstCouponDate;
        private long m_lPenultimateCouponDate;

        private double m_lPBV;
        private double m_lPE;
        private double m_lIMC;
        private double m_lSectorPBV;
        private string m_sYearEnd;
        private string m_sSecurityType;
        private string m_sSettlementType;
        private string m_sZeroCoupon;
        private string m_sInterestPeriod;

        /// <summary>
        /// HighestBid and LowestOffer are longs, so a price with a fraction cannot be stored in
        /// them as is.
        /// </summary>
        private long m_lHighestBid;
        private long m_lLowestOffer;
        private long m_lCouponRate;

        private long m_lIssuedDate;
        private long m_lMaturityDate;
        private long m_lFACEValue;
        private decimal m_lExchangeFee;
        private long m_lConventionalPeriod;
        private string m_lPaymentPeriod;
        private long m_lPreviousCouponDate;
        /// <summary>
        /// SendingDate and SendingTime are two longs with no parsing or checks, like the
        /// transaction pair above.
        /// </summary>
        private long m_lSendingDate;
        private long m_lSendingTime;
        /// <summary>
        /// From here through AccruedInterest, the properties carry no Field attribute and raise no
        /// notice. Bound grids are not told when these values change. All except SectorDescription
        /// are excluded from XML.
        /// </summary>
        [XmlIgnore]
        public long SendingDate { get { return m_lSendingDate; } set { m_lSendingDate = value; } }
        [XmlIgnore]
        public long SendingTime { get { return m_lSendingTime; } set { m_lSendingTime = value; } }

        /// <summary>
        /// Nothing checks that LowestOffer stays at or above HighestBid. Either can be set alone,
        /// and neither raises a notice.
        /// </summary>
        [XmlIgnore]
        public long LowestOffer { get { return m_lLowestOffer; } set { m_lLowestOffer = value; } }

        [XmlIgnore]
        public long HighestBid { get { return m_lHighestBid; } set { m_lHighestBid = value; } }

        [XmlIgnore]
        public string SecurityType { get { return m_sSecurityType; } set { m_sSecurityType = value; } }

        [XmlIgnore]
        public string SettlementType { get { return m_sSettlementType; } set { m_sSettlementType = value; } }

        [XmlIgnore]
        public string ZeroCoupon { get { return m_sZeroCoupon; } set { m_sZeroCoupon = value; } }

        [XmlIgnore]
        public string InterestPeriod { get { return m_sInterestPeriod; } set { m_sInterestPeriod = value; } }

        /// <summary>
        /// CouponRate is a whole number (long), unlike the double Coupon property further down. The
        /// two are stored apart, and neither updates the other.
        /// </summary>
        [XmlIgnore]
        public long CouponRate { get { return m_lCouponRate; } set { m_lCouponRate = value; } }

        /// <summary>
        /// IssuedDate, PreviousCouponDate and MaturityDate are plain longs. No setter checks their
        /// order, for example that maturity comes after issue.
        /// </summary>
        [XmlIgnore]
        public long IssuedDate { get { return m_lIssuedDate; } set { m_lIssuedDate = value; } }

        [XmlIgnore]
        public long PreviousCouponDate { get { return m_lPreviousCouponDate; } set { m_lPreviousCouponDate = value; } }

        [XmlIgnore]
        public long MaturityDate { get { return m_lMaturityDate; } set { m_lMaturityDate = value; } }

        /// <summary>
        /// FACEValue is a long stored separately from the double FaceValue. Setting one never
        /// changes the other, and only FaceValue raises a change notice.
        /// </summary>
        [XmlIgnore]
        public long FACEValue { get { return m_lFACEValue; } set { m_lFACEValue = value; } }

        /// <summary>
        /// ExchangeFee is decimal for the same exactness as TickSize. It raises no change notice
        /// and is excluded from XML.
        /// </summary>
        [XmlIgnore]
        public decimal ExchangeFee { get { return m_lExchangeFee; } set { m_lExchangeFee = value; } }


        /// <summary>
        /// ConventionalPeriod is a long while PaymentPeriod is text. Nothing parses one into the
        /// other.
        /// </summary>
        [XmlIgnore]
        public long ConventionalPeriod { get { return m_lConventionalPeriod; } set { m_lConventionalPeriod = value; } }

        [XmlIgnore]
        public string PaymentPeriod { get { return m_lPaymentPeriod; } set { m_lPaymentPeriod = value; } }

        /// <summary>
        /// SectorDescription is one of the few properties XmlSerializer writes, yet its setter
        /// raises no change notice.
        /// </summary>
        public string SectorDescription
        {
            get { return m_sSectorDescription; }
            // Unlike SectorName and SectorID, which notify but are XmlIgnore, this description
            // survives an XML round trip. The setter runs during the read and restores the text
            // without a notice.
            set { m_sSectorDescription = value; }
        }

        [XmlIgnore]
        public double PresentValue
        {
            // PresentValue, YieldTillMaturity and AccruedInterest are stored values only. Nothing
            // here computes them from coupon, price or dates, so each holds whatever was last
            // assigned, or 0 on a new instance.
            get { return m_lPresentValue; }
            set { m_lPresentValue = value; }
        }

        [XmlIgnore]
        public double YieldTillMaturity
        {
            get { return m_lYieldTillMaturity; }
            set { m_lYieldTillMaturity = value; }
        }

        [XmlIgnore]
        public double AccruedInterest
        {
            get { return m_lAccruedInterest; }
            set { m_lAccruedInterest = value; }
        }

        #endregion

        #region Common Constructor

        /// <summary>
        /// The related-instrument list is created here, so AddInstrumentList and
        /// ClearInstrumentList work on a new instance without a null check. XmlSerializer also
        /// needs this public parameterless constructor.
        /// </summary>
        public StockInfo() { m_InstrumentInfoList = new BindingList<StockInfo>(); }

        #endregion

        #region Public fields

        /// <summary>
        /// The field is private despite the region name, and is reached through InstrumentInfoList
        /// and the two list methods. Because StockInfo implements INotifyPropertyChanged,
        /// BindingList listens to each added item, so a notifying setter on a related instrument
        /// raises ListChanged with ItemChanged on this list.
        /// </summary>
        private BindingList<StockInfo> m_InstrumentInfoList;

        /// <summary>
        /// The setter accepts any list, including null. After null is assigned, AddInstrumentList
        /// and ClearInstrumentList throw NullReferenceException. Replacing the list raises no
        /// notice, so anything bound to the old list keeps showing it. The property is not
        /// XmlIgnore, so related instruments are written as nested StockInfo elements carrying the
        /// same subset of properties.
        /// </summary>
        public BindingList<StockInfo> InstrumentInfoList
        {
            // The getter returns the live list, not a copy. Items added through it behave the same
            // as those added through AddInstrumentList.
            get { return m_InstrumentInfoList; }
            set { m_InstrumentInfoList = value; }
        }

        #endregion

        #region Properties

        /// <summary>
        /// A new instance starts both record sequence counters at 1, not 0. They are plain values
        /// with no change notice.
        /// </summary>
        short m_shSeqRecords = 1;
        /// <summary>
        /// Both counters are short, so they hold at most 32767. In this class they change only
        /// through their setters.
        /// </summary>
        short m_shRefSeqNoOfRecords = 1;

        /// <summary>
        /// Plus and Minus default to the sign characters and can be replaced per instance through
        /// the properties below.
        /// </summary>
        string m_sPlus = "+";
        string m_sMinus = "-";

        /// <summary>
        /// Board and Settlement are written to XML and raise no change notices.
        /// </summary>
        public string Board { get { return m_sBoard; } set { m_sBoard = value; } }
        /// <summary>
        /// Settlement's field is declared just below, while Board's field sits with the private
        /// members near the end. Both take any string, including null.
        /// </summary>
        public string Settlement { get { return m_sSettlement; } set { m_sSettlement = value; } }


        private string m_sSettlement;
        private string m_sInstrumentSelectToken;
        /// <summary>
        /// Backing flag for MakeSelect. It starts false and, like every non-event field, is carried
        /// by binary serialization.
        /// </summary>
        private bool _makeSelect;

        /// <summary>
        /// InstrumentSelectToken has a Field name, but unlike MakeSelect below, its setter raises
        /// no notice.
        /// </summary>
        [Field("InstrumentSelectToken")]
        [XmlIgnore]
        public string InstrumentSelectToken
        {
            // The token is text stored as given. A grid column bound to it does not refresh when
            // it changes, because no notice is raised.
            get { return m_sInstrumentSelectToken; }
            set { m_sInstrumentSelectToken = value; }
        }

        [Field("MakeSelect")]
        [XmlIgnore]
        public bool MakeSelect
        {
            // MakeSelect is XmlIgnore, so a selection state set from a grid is not saved to XML. A
            // binary copy keeps it.
            get { return _makeSelect; }
            set
            {
                _makeSelect = value;
                Notify("MakeSelect");
            }
        }


        /// <summary>
        /// Any string can replace the default sign, including null or an empty string. Nothing
        /// checks that Plus and Minus differ.
        /// </summary>
        [XmlIgnore]
        public string Plus { get { return m_sPlus; } set { m_sPlus = value; } }

        [XmlIgnore]
        public string Minus { get { return m_sMinus; } set { m_sMinus = value; } }




        /// <summary>
        /// These flags are auto-properties. They raise no notice, are excluded from XML, and
        /// default to false.
        /// </summary>
        [XmlIgnore]
        public bool IsCurrency { get; set; }
        [XmlIgnore]
        public bool IsSpread { get; set; }
        /// <summary>
        /// IsIndex is independent of IsCurrency and IsSpread. Nothing stops more than one of these
        /// flags from being true at once.
        /// </summary>
        [XmlIgnore]
        public bool IsIndex { get; set; }

        /// <summary>
        /// IsSpreadContract is stored separately from IsSpread, and setting one does not affect the
        /// other.
        /// </summary>
        [XmlIgnore]
        public bool IsSpreadContract { get { return m_IsSpreadContract; } set { m_IsSpreadContract = value; } }


        /// <summary>
        /// MessageKey and MessageTitle are plain text with no notice and no XML output. They are
        /// kept only in memory or in a binary copy.
        /// </summary>
        [XmlIgnore]
        public string MessageKey { get { return m_sMessageKey; } set { m_sMessageKey = value; } }

        [XmlIgnore]
        public string MessageTitle { get { return m_sMessageTitle; } set { m_sMessageTitle = value; } }

        [Field("ProductType"), XmlIgnore]
        public string ProductType
        {
            // ProductType is kept apart from Product and Exchange_Product. Each of the three is
            // set and notified on its own.
            get { return m_sProductType; }
            set { m_sProductType = value; Notify("ProductType"); }
        }

        /// <summary>
        /// UniqueSymbol is stored independently. Setting it never updates UniqueSymbolAPI or
        /// UniqueSymbolL.
        /// </summary>
        [Field("UniqueSymbol")]
        public string UniqueSymbol
        {
            // UniqueSymbol is written to XML and notifies. During an XML read its setter runs like
            // any other, so the text is restored, but UniqueSymbolL is not derived from it.
            get { return m_sUniqueSymbol; }
            set { m_sUniqueSymbol = value; Notify("UniqueSymbol"); }
        }

        /// <summary>
        /// The text is stored exactly as given. Its numeric form is copied into UniqueSymbolL only
        /// when it parses to a nonzero long. UniqueSymbolL is XmlIgnore, so this setter is what
        /// restores it when the object is read back from XML. Text that does not parse leaves
        /// UniqueSymbolL at 0 on a fresh instance.
        /// </summary>
        [Field("UniqueSymbolAPI")]
        public string UniqueSymbolAPI
        {
            // Returns the text exactly as last assigned. It is not rebuilt from UniqueSymbolL, so
            // assigning UniqueSymbolL directly leaves this text unchanged.
            get { return m_sUniqueSymbolAPI; }
            set
            {
                m_sUniqueSymbolAPI = value;

                long lUniqueSynmbol = 0;
                // TryParse sets the out value to 0 for null, empty, non-numeric or out-of-range
                // text. "0" also parses to 0, so all of these skip the update below. Example:
                // "40512" sets UniqueSymbolL to 40512, while "ABC", "0" or "99999999999999999999"
                // leave it at whatever it held before.
                long.TryParse(m_sUniqueSymbolAPI, out lUniqueSynmbol);
                if (lUniqueSynmbol != 0)
                {
                    // This goes through the property, not the field, so the UniqueSymbolL notice
                    // is raised first. Bound views see the numeric value change before the
                    // UniqueSymbolAPI notice that follows.
                    UniqueSymbolL = lUniqueSynmbol;
                }
                // The notice is raised whether or not the text parsed, so a column bound to
                // UniqueSymbolAPI refreshes even after "ABC" is assigned.
                Notify("UniqueSymbolAPI");
            }
        }

        [Field("UniqueSymbolL"), XmlIgnore]
        public long UniqueSymbolL
        {
            // A direct assignment, including 0 or a negative number, is stored as given. It is
            // never written back to UniqueSymbol or UniqueSymbolAPI.
            get { return m_lUniqueSymbol; }
            set { m_lUniqueSymbol = value; Notify("UniqueSymbolL"); }
        }

        /// <summary>
        /// ExDestination is written to XML, but its setter raises no change notice.
        /// </summary>
        [Field("ExDestination")]
        public string ExDestination
        {
            // ExDestination is stored apart from UnderlyingExDestination. Setting one leaves the
            // other unchanged.
            get { return m_sExDestination; }
            set { m_sExDestination = value; }
        }

        [Field("ReportType"), XmlIgnore]
        public string ReportType
        {
            get { return m_sReportType; }
            set { m_sReportType = value; Notify("ReportType"); }
        }

        [Field("TransactionDate"), XmlIgnore]
        public long TransactionDate
        {
            get { return m_lTransactionDate; }
            set { m_lTransactionDate = value; Notify("TransactionDate"); }
        }

        [Field("TransactionTime"), XmlIgnore]
        public long TransactionTime
        {
            get { return m_lTransactionTime; }
            set { m_lTransactionTime = value; Notify("TransactionTime"); }
        }

        [Field("SecurityName"), XmlIgnore]
        public string SecurityName
        {
            get { return m_sSecurityName; }
            set { m_sSecurityName = value; Notify("SecurityName"); }
        }

        [Field("ISINCode"), XmlIgnore]
        public string ISINCode
        {
            get { return m_sISINCode; }
            // ISINCode accepts any text. Length and format are not checked.
            set { m_sISINCode = value; Notify("ISINCode"); }
        }

        [Field("ExchangeSymbol")]
        public string ExchangeSymbol
        {
            get { return m_sExchangeSymbol; }
            // ExchangeSymbol is one of the few properties that is both written to XML and raises a
            // notice. The others are InsPhase, UniqueSymbol, UniqueSymbolAPI and TradingCode.
            set { m_sExchangeSymbol = value; Notify("ExchangeSymbol"); }
        }

        [Field("ExchangeTokenNo"), XmlIgnore]
        public long ExchangeTokenNo
        {
            get { return m_lExchangeTokenNo; }
            // The token number is not derived from ExchangeSymbol or UniqueSymbolAPI. It must be
            // set on its own.
            set { m_lExchangeTokenNo = value; Notify("ExchangeTokenNo"); }
        }

        /// <summary>
        /// FaceValue notifies bound views. FACEValue holds an unrelated long, not a copy of this
        /// value.
        /// </summary>
        [Field("FaceValue"), XmlIgnore]
        public double FaceValue
        {
            get { return m_lFaceValue; }
            set { m_lFaceValue = value; Notify("FaceValue"); }
        }

        /// <summary>
        /// Tick size is held as decimal, so multiples of it are exact. Ten ticks of 0.1 add up to
        /// exactly 1.0 in decimal, while adding 0.1 ten times as double gives 0.9999999999999999.
        /// </summary>
        [Field("TickSize"), XmlIgnore]
        public decimal TickSize
        {
            get { return m_lTickSize; }
            // Zero and negative ticks are accepted. Dividing a decimal by a zero TickSize throws
            // DivideByZeroException, while double division would give infinity.
            set { m_lTickSize = value; Notify("TickSize"); }
        }

        [Field("LotSize"), XmlIgnore]
        public long LotSize
        {
            get { return m_lLotSize; }
            // LotSize is kept apart from TradeLot and DeliveryLot, and setting one leaves the
            // others unchanged. Zero is accepted.
            set { m_lLotSize = value; Notify("LotSize"); }
        }

        [Field("PriceFilterHigh"), XmlIgnore]
        public double PriceFilterHigh
        {
            get { return m_lPriceFilterHigh; }
            set { m_lPriceFilterHigh = value; Notify("PriceFilterHigh"); }
        }

        [Field("PriceFilterLow"), XmlIgnore]
        public double PriceFilterLow
        {
            get { return m_lPriceFilterLow; }
            set { m_lPriceFilterLow = value; Notify("PriceFilterLow"); }
        }

        [Field("BCStartDate"), XmlIgnore]
        public long BCStartDate
        {
            get { return m_lBCStartDate; }
            set { m_lBCStartDate = value; Notify("BCStartDate"); }
        }

        [Field("BCEndDate"), XmlIgnore]
        public long BCEndDate
        {
            get { return m_lBCEndDate; }
            set { m_lBCEndDate = value; Notify("BCEndDate"); }
        }

        [Field("NoDeliveryStartDate"), XmlIgnore]
        public long NoDeliveryStartDate
        {
            get { return m_lNoDeliveryStartDate; }
            set { m_lNoDeliveryStartDate = value; Notify("NoDeliveryStartDate"); }
        }

        [Field("NoDeliveryEndDate"), XmlIgnore]
        public long NoDeliveryEndDate
        {
            get { return m_lNoDeliveryEndDate; }
            set { m_lNoDeliveryEndDate = value; Notify("NoDeliveryEndDate"); }
        }

        [Field("Purpose"), XmlIgnore]
        public string Purpose
        {
            get { return m_sPurpose; }
            set { m_sPurpose = value; Notify("Purpose"); }
        }

        [Field("RecordDate"), XmlIgnore]
        public long RecordDate
        {
            get { return m_lRecordDate; }
            // RecordDate is a long like the other dates, with no link to BCStartDate or BCEndDate.
            set { m_lRecordDate = value; Notify("RecordDate"); }
        }

        [Field("ExchangeInstStatus"), XmlIgnore]
        public long ExchangeInstStatus
        {
            get { return m_lExchangeInstStatus; }
            // ExchangeInstStatus is a number. Status and InstrumentStatus are two separate
            // strings, so three status values can disagree.
            set { m_lExchangeInstStatus = value; Notify("ExchangeInstStatus"); }
        }

        [Field("IssuedQty"), XmlIgnore]
        public long IssuedQty
        {
            get { return m_lIssuedQty; }
            set { m_lIssuedQty = value; Notify("IssuedQty"); }
        }

        [Field("CeilingQty"), XmlIgnore]
        public long CeilingQty
        {
            get { return m_lCeilingQty; }
            set { m_lCeilingQty = value; Notify("CeilingQty"); }
        }

        [Field("ListedDate"), XmlIgnore]
        public long ListedDate
        {
            get { return m_lListedDate; }
            set { m_lListedDate = value; Notify("ListedDate"); }
        }

        [Field("ForeignPct"), XmlIgnore]
        public double ForeignPct
        {
            get { return m_lForeignPct; }
            // ForeignPct and ForeignHolding are stored independently. Neither is computed from the
            // other or from IssuedQty.
            set { m_lForeignPct = value; Notify("ForeignPct"); }
        }

        [Field("ForeignHolding"), XmlIgnore]
        public double ForeignHolding
        {
            get { return m_lForeignHolding; }
            set { m_lForeignHolding = value; Notify("ForeignHolding"); }
        }

        [Field("ParValue"), XmlIgnore]
        public double ParValue
        {
            get { return m_lParValue; }
            // ParValue, FaceValue and FACEValue are three separate fields. Setting any one leaves
            // the other two as they were.
            set { m_lParValue = value; Notify("ParValue"); }
        }

        [Field("IssuedPrice"), XmlIgnore]
        public double IssuedPrice
        {
            get { return m_lIssuedPrice; }
            set { m_lIssuedPrice = value; Notify("IssuedPrice"); }
        }

        [Field("InsRemarks1"), XmlIgnore]
        public string InsRemarks1
        {
            get { return m_sInsRemarks1; }
            // The three remark slots are independent texts. Nothing joins or trims them.
            set { m_sInsRemarks1 = value; Notify("InsRemarks1"); }
        }

        [Field("InsRemarks2"), XmlIgnore]
        public string InsRemarks2
        {
            get { return m_sInsRemarks2; }
            set { m_sInsRemarks2 = value; Notify("InsRemarks2"); }
        }

        [Field("InsRemarks3"), XmlIgnore]
        public string InsRemarks3
        {
            get { return m_sInsRemarks3; }
            set { m_sInsRemarks3 = value; Notify("InsRemarks3"); }
        }

        [Field("ContractMultiplier"), XmlIgnore]
        public long ContractMultiplier
        {
            get { return m_lContractMultiplier; }
            // ContractMultiplier is a long stored apart from the quantity and price numerators and
            // denominators.
            set { m_lContractMultiplier = value; Notify("ContractMultiplier"); }
        }

        [Field("Coupon"), XmlIgnore]
        public double Coupon
        {
            get { return m_lCoupon; }
            // Coupon is a double kept apart from the long CouponRate. Setting one does not update
            // the other.
            set { m_lCoupon = value; Notify("Coupon"); }
        }

        [Field("CouponType"), XmlIgnore]
        public string CouponType
        {
            get { return m_sCouponType; }
            set { m_sCouponType = value; Notify("CouponType"); }
        }

        [Field("DiscountingFrequency"), XmlIgnore]
        public string DiscountingFrequency
        {
            get { return m_sDiscountingFrequency; }
            set { m_sDiscountingFrequency = value; Notify("DiscountingFrequency"); }
        }

        [Field("ForeignSales"), XmlIgnore]
        public long ForeignSales
        {
            get { return m_lForeignSales; }
            // Foreign and domestic sales and purchases are four independent longs. No net or total
            // is kept here.
            set { m_lForeignSales = value; Notify("ForeignSales"); }
        }

        [Field("ForeignPurchase"), XmlIgnore]
        public long ForeignPurchase
        {
            get { return m_lForeignPurchase; }
            set { m_lForeignPurchase = value; Notify("ForeignPurchase"); }
        }

        [Field("DomesticSales"), XmlIgnore]
        public long DomesticSales
        {
            get { return m_lDomesticSales; }
            set { m_lDomesticSales = value; Notify("DomesticSales"); }
        }

        [Field("DomesticPurchase"), XmlIgnore]
        public long DomesticPurchase
        {
            get { return m_lDomesticPurchase; }
            set { m_lDomesticPurchase = value; Notify("DomesticPurchase"); }
        }

        [Field("EPS"), XmlIgnore]
        public double EPS
        {
            get { return m_lEPS; }
            // EPS and NAV are stored as given. Nothing derives PE or PBV from them.
            set { m_lEPS = value; Notify("EPS"); }
        }

        [Field("NAV"), XmlIgnore]
        public double NAV
        {
            get { return m_lNAV; }
            set { m_lNAV = value; Notify("NAV"); }
        }

        [Field("ExBonus"), XmlIgnore]
        public string ExBonus
        {
            get { return m_sExBonus; }
            // ExBonus, ExDividend and ExRights keep their text exactly as assigned. Unlike
            // SpreadBenefitFlag, no code is mapped to display text.
            set { m_sExBonus = value; Notify("ExBonus"); }
        }

        [Field("ExDividend"), XmlIgnore]
        public string ExDividend
        {
            get { return m_sExDividend; }
            set { m_sExDividend = value; Notify("ExDividend"); }
        }

        [Field("ExRights"), XmlIgnore]
        public string ExRights
        {
            get { return m_sExRights; }
            set { m_sExRights = value; Notify("ExRights"); }
        }

        [Field("FirstCouponDate"), XmlIgnore]
        public long FirstCouponDate
        {
            get { return m_lFirstCouponDate; }
            // The first and penultimate coupon dates are independent longs. Nothing checks their
            // order against PreviousCouponDate or MaturityDate.
            set { m_lFirstCouponDate = value; Notify("FirstCouponDate"); }
        }

        [Field("PenultimateCouponDate"), XmlIgnore]
        public long PenultimateCouponDate
        {
            get { return m_lPenultimateCouponDate; }
            set { m_lPenultimateCouponDate = value; Notify("PenultimateCouponDate"); }
        }

        [Field("PBV"), XmlIgnore]
        public double PBV
        {
            get { return m_lPBV; }
            set { m_lPBV = value; Notify("PBV"); }
        }

        /// <summary>
        /// PE is independent of PERatio below; they have separate fields and separate Field names.
        /// </summary>
        [Field("PE"), XmlIgnore]
        public double PE
        {
            get { return m_lPE; }
            set { m_lPE = value; Notify("PE"); }
        }

        [Field("IMC"), XmlIgnore]
        public double IMC
        {
            get { return m_lIMC; }
            // IMC is a double, stored and notified like the ratios around it.
            set { m_lIMC = value; Notify("IMC"); }
        }

        [Field("SectorPBV"), XmlIgnore]
        public double SectorPBV
        {
            get { return m_lSectorPBV; }
            set { m_lSectorPBV = value; Notify("SectorPBV"); }
        }

        [Field("YearEnd"), XmlIgnore]
        public string YearEnd
        {
            get { return m_sYearEnd; }
            // YearEnd is text. It is not parsed into a date.
            set { m_sYearEnd = value; Notify("YearEnd"); }
        }

        [Field("WeekToDayHighPrice"), XmlIgnore]
        public double WeekToDayHighPrice
        {
            get { return m_lWeekToDayHighPrice; }
            // The week-to-day high and low are stored separately. Nothing checks that high is not
            // below low.
            set { m_lWeekToDayHighPrice = value; Notify("WeekToDayHighPrice"); }
        }

        [Field("WeekToDayLowPrice"), XmlIgnore]
        public double WeekToDayLowPrice
        {
            get { return m_lWeekToDayLowPrice; }
            set { m_lWeekToDayLowPrice = value; Notify("WeekToDayLowPrice"); }
        }

        [Field("WeekToDayNoTrades"), XmlIgnore]
        public long WeekToDayNoTrades
        {
            get { return m_lWeekToDayNoTrades; }
            set { m_lWeekToDayNoTrades = value; Notify("WeekToDayNoTrades"); }
        }

        [Field("WeekToDayTurnover"), XmlIgnore]
        public double WeekToDayTurnover
        {
            get { return m_lWeekToDayTurnover; }
            set { m_lWeekToDayTurnover = value; Notify("WeekToDayTurnover"); }
        }

        [Field("WeekToDayVolume"), XmlIgnore]
        public long WeekToDayVolume
        {
            get { return m_lWeekToDayVolume; }
            set { m_lWeekToDayVolume = value; Notify("WeekToDayVolume"); }
        }

        // Month to day
        [Field("MonthToDayHighPrice"), XmlIgnore]
        public double MonthToDayHighPrice
        {
            get { return m_lMonthToDayHighPrice; }
            set { m_lMonthToDayHighPrice = value; Notify("MonthToDayHighPrice"); }
        }

        [Field("MonthToDayLowPrice"), XmlIgnore]
        public double MonthToDayLowPrice
        {
            get { return m_lMonthToDayLowPrice; }
            set { m_lMonthToDayLowPrice = value; Notify("MonthToDayLowPrice"); }
        }

        [Field("MonthToDayNoTrades"), XmlIgnore]
        public long MonthToDayNoTrades
        {
            get { return m_lMonthToDayNoTrades; }
            set { m_lMonthToDayNoTrades = value; Notify("MonthToDayNoTrades"); }
        }

        [Field("MonthToDayTurnover"), XmlIgnore]
        public long MonthToDayTurnover
        {
            // This setter takes a long, unlike the double WeekToDayTurnover and YearToDayTurnover.
            // Callers passing a double must cast it.
            get { return m_lMonthToDayTurnover; }
            set { m_lMonthToDayTurnover = value; Notify("MonthToDayTurnover"); }
        }

        [Field("MonthToDayVolume"), XmlIgnore]
        public long MonthToDayVolume
        {
            get { return m_lMonthToDayVolume; }
            set { m_lMonthToDayVolume = value; Notify("MonthToDayVolume"); }
        }

        // Year to day
        [Field("YearToDayHighPrice"), XmlIgnore]
        public double YearToDayHighPrice
        {
            get { return m_lYearToDayHighPrice; }
            set { m_lYearToDayHighPrice = value; Notify("YearToDayHighPrice"); }
        }

        [Field("YearToDayLowPrice"), XmlIgnore]
        public double YearToDayLowPrice
        {
            get { return m_lYearToDayLowPrice; }
            set { m_lYearToDayLowPrice = value; Notify("YearToDayLowPrice"); }
        }

        [Field("YearToDayNoTrades"), XmlIgnore]
        public long YearToDayNoTrades
        {
            get { return m_lYearToDayNoTrades; }
            set { m_lYearToDayNoTrades = value; Notify("YearToDayNoTrades"); }
        }

        [Field("YearToDayTurnover"), XmlIgnore]
        public double YearToDayTurnover
        {
            get { return m_lYearToDayTurnover; }
            set { m_lYearToDayTurnover = value; Notify("YearToDayTurnover"); }
        }

        [Field("YearToDayVolume"), XmlIgnore]
        public long YearToDayVolume
        {
            // YearToDayVolume is a long, like the week-to-day and month-to-day volumes.
            get { return m_lYearToDayVolume; }
            set { m_lYearToDayVolume = value; Notify("YearToDayVolume"); }
        }

        // Year Month
        [Field("YearMonthHighPrice"), XmlIgnore]
        public double YearMonthHighPrice
        {
            get { return m_lYearMonthHighPrice; }
            set { m_lYearMonthHighPrice = value; Notify("YearMonthHighPrice"); }
        }

        [Field("YearMonthLowPrice"), XmlIgnore]
        public double YearMonthLowPrice
        {
            get { return m_lYearMonthLowPrice; }
            set { m_lYearMonthLowPrice = value; Notify("YearMonthLowPrice"); }
        }

        [Field("YearMonthNoTrades"), XmlIgnore]
        public long YearMonthNoTrades
        {
            get { return m_lYearMonthNoTrades; }
            set { m_lYearMonthNoTrades = value; Notify("YearMonthNoTrades"); }
        }

        [Field("YearMonthTurnover"), XmlIgnore]
        public long YearMonthTurnover
        {
            // The year-month turnover is a long, while its volume below is a double. This is the
            // reverse of the week-to-day pairing.
            get { return m_lYearMonthTurnover; }
            set { m_lYearMonthTurnover = value; Notify("YearMonthTurnover"); }
        }

        [Field("YearMonthVolume"), XmlIgnore]
        public double YearMonthVolume
        {
            // YearMonthVolume accepts fractional values because it is a double.
            get { return m_lYearMonthVolume; }
            set { m_lYearMonthVolume = value; Notify("YearMonthVolume"); }
        }

        [Field("AllTimeHighPrice"), XmlIgnore]
        public double AllTimeHighPrice
        {
            get { return m_lAllTimeHighPrice; }
            set { m_lAllTimeHighPrice = value; Notify("AllTimeHighPrice"); }
        }

        [Field("AllTimeLowPrice"), XmlIgnore]
        public double AllTimeLowPrice
        {
            get { return m_lAllTimeLowPrice; }
            set { m_lAllTimeLowPrice = value; Notify("AllTimeLowPrice"); }
        }

        [Field("AllTimeNoTrades"), XmlIgnore]
        public double AllTimeNoTrades
        {
            // The all-time trade count is a double, so a non-whole count such as 10.5 is stored
            // without complaint.
            get { return m_lAllTimeNoTrades; }
            set { m_lAllTimeNoTrades = value; Notify("AllTimeNoTrades"); }
        }

        [Field("AllTimeTurnover"), XmlIgnore]
        public double AllTimeTurnover
        {
            get { return m_lAllTimeTurnover; }
            set { m_lAllTimeTurnover = value; Notify("AllTimeTurnover"); }
        }

        [Field("AllTimeVolume"), XmlIgnore]
        public double AllTimeVolume
        {
            get { return m_lAllTimeVolume; }
            set { m_lAllTimeVolume = value; Notify("AllTimeVolume"); }
        }

        [Field("UnderlyingSymbol"), XmlIgnore]
        public string UnderlyingSymbol
        {
            get { return m_sUnderlyingSymbol; }
            set { m_sUnderlyingSymbol = value; Notify("UnderlyingSymbol"); }
        }

        [Field("ExpiryDate"), XmlIgnore]
        public long ExpiryDate
        {
            // The backing field for ExpiryDate is declared among the private members near the end
            // of the class, with StrikePrice's.
            get { return m_lExpiryDate; }
            set { m_lExpiryDate = value; Notify("ExpiryDate"); }
        }

        [Field("InstrumentType"), XmlIgnore]
        public string InstrumentType
        {
            get { return m_sInstrumentType; }
            set { m_sInstrumentType = value; Notify("InstrumentType"); }
        }

        [Field("StrikePrice"), XmlIgnore]
        public double StrikePrice
        {
            // StrikePrice is stored for any instrument. Nothing ties it to OptionType or
            // InstrumentType.
            get { return m_lStrikePrice; }
            set { m_lStrikePrice = value; Notify("StrikePrice"); }
        }

        [Field("OptionType"), XmlIgnore]
        public string OptionType
        {
            get { return m_sOptionType; }
            set { m_sOptionType = value; Notify("OptionType"); }
        }

        [Field("PriceQuotationUnits"), XmlIgnore]
        public double PriceQuotationUnits
        {
            get { return m_lPriceQuotationUnits; }
            set { m_lPriceQuotationUnits = value; Notify("PriceQuotationUnits"); }
        }

        [Field("PriceQuotationMetric"), XmlIgnore]
        public string PriceQuotationMetric
        {
            get { return m_sPriceQuotationMetric; }
            set { m_sPriceQuotationMetric = value; Notify("PriceQuotationMetric"); }
        }

        [Field("MaxOrderSize"), XmlIgnore]
        public long MaxOrderSize
        {
            // MaxOrderSize and MaxOrderVal are only stored here. Nothing in this class checks an
            // order against them.
            get { return m_lMaxOrderSize; }
            set { m_lMaxOrderSize = value; Notify("MaxOrderSize"); }
        }

        [Field("MaxOrderVal"), XmlIgnore]
        public double MaxOrderVal
        {
            get { return m_lMaxOrderVal; }
            set { m_lMaxOrderVal = value; Notify("MaxOrderVal"); }
        }

        [Field("SpecialBuyMargin"), XmlIgnore]
        public double SpecialBuyMargin
        {
            get { return m_lSpecialBuyMargin; }
            set { m_lSpecialBuyMargin = value; Notify("SpecialBuyMargin"); }
        }

        [Field("SpecialSellMargin"), XmlIgnore]
        public double SpecialSellMargin
        {
            get { return m_lSpecialSellMargin; }
            set { m_lSpecialSellMargin = value; Notify("SpecialSellMargin"); }
        }

        [Field("TotalMargin"), XmlIgnore]
        public double TotalMargin
        {
            get { return m_lTotalMargin; }
            // TotalMargin is stored, not summed from the individual margin values, so it can
            // differ from their total.
            set { m_lTotalMargin = value; Notify("TotalMargin"); }
        }

        [Field("CarryForwardMarginPct"), XmlIgnore]
        public double CarryForwardMarginPct
        {
            get { return m_lCarryForwardMarginPct; }
            set { m_lCarryForwardMarginPct = value; Notify("CarryForwardMarginPct"); }
        }

        [Field("IntraDayMarginPct"), XmlIgnore]
        public double IntraDayMarginPct
        {
            get { return m_lIntraDayMarginPct; }
            set { m_lIntraDayMarginPct = value; Notify("IntraDayMarginPct"); }
        }

        /// <summary>
        /// The grid identifier and the notice both use "GrossExposureMarginPCT", while the backing
        /// field is spelled Pct. Bound columns follow the property's name, not the field's.
        /// </summary>
        [Field("GrossExposureMarginPCT"), XmlIgnore]
        public double GrossExposureMarginPCT
        {
            get { return m_lGrossExposureMarginPct; }
            set { m_lGrossExposureMarginPct = value; Notify("GrossExposureMarginPCT"); }
        }

        [Field("PriceNumerator"), XmlIgnore]
        public double PriceNumerator
        {
            // PriceNumerator and PriceDenominator are doubles, while the quantity pair below is
            // long.
            get { return m_lPriceNumerator; }
            set { m_lPriceNumerator = value; Notify("PriceNumerator"); }
        }

        [Field("PriceDenominator"), XmlIgnore]
        public double PriceDenominator
        {
            get { return m_lPriceDenominator; }
            set { m_lPriceDenominator = value; Notify("PriceDenominator"); }
        }

        /// <summary>
        /// Numerators and denominators are stored as given. Nothing here rejects zero or negative
        /// values.
        /// </summary>
        [Field("QuantityNumerator"), XmlIgnore]
        public long QuantityNumerator
        {
            get { return m_lQuantityNumerator; }
            set { m_lQuantityNumerator = value; Notify("QuantityNumerator"); }
        }

        [Field("QuantityDenominator"), XmlIgnore]
        public long QuantityDenominator
        {
            get { return m_lQuantityDenominator; }
            set { m_lQuantityDenominator = value; Notify("QuantityDenominator"); }
        }

        [Field("PriceUnit"), XmlIgnore]
        public string PriceUnit
        {
            // The backing field m_lPriceUnit is a string despite its prefix. PriceUnit, QtyUnit
            // and DeliveryUnit are free text.
            get { return m_lPriceUnit; }
            set { m_lPriceUnit = value; Notify("PriceUnit"); }
        }

        [Field("QtyUnit"), XmlIgnore]
        public string QtyUnit
        {
            get { return m_sQtyUnit; }
            set { m_sQtyUnit = value; Notify("QtyUnit"); }
        }

        [Field("DeliveryUnit"), XmlIgnore]
        public string DeliveryUnit
        {
            get { return m_sDeliveryUnit; }
            set { m_sDeliveryUnit = value; Notify("DeliveryUnit"); }
        }

        [Field("TenderStartDate"), XmlIgnore]
        public long TenderStartDate
        {
            // The tender start and end dates are independent longs with no order check.
            get { return m_lTenderStartDate; }
            set { m_lTenderStartDate = value; Notify("TenderStartDate"); }
        }

        [Field("TenderEndDate"), XmlIgnore]
        public long TenderEndDate
        {
            get { return m_lTenderEndDate; }
            set { m_lTenderEndDate = value; Notify("TenderEndDate"); }
        }

        [Field("AdditionalBuyMargin"), XmlIgnore]
        public double AdditionalBuyMargin
        {
            get { return m_lAdditionalBuyMargin; }
            set { m_lAdditionalBuyMargin = value; Notify("AdditionalBuyMargin"); }
        }

        [Field("AdditionalSellMargin"), XmlIgnore]
        public double AdditionalSellMargin
        {
            get { return m_lAdditionalSellMargin; }
            set { m_lAdditionalSellMargin = value; Notify("AdditionalSellMargin"); }
        }

        [Field("TenderBuyMargin"), XmlIgnore]
        public double TenderBuyMargin
        {
            get { return m_lTenderBuyMargin; }
            set { m_lTenderBuyMargin = value; Notify("TenderBuyMargin"); }
        }

        [Field("TenderSellMargin"), XmlIgnore]
        public double TenderSellMargin
        {
            get { return m_lTenderSellMargin; }
            set { m_lTenderSellMargin = value; Notify("TenderSellMargin"); }
        }

        [Field("SpreadBenefitFlag"), XmlIgnore]
        public string SpreadBenefitFlag
        {
            // Returns the mapped text after a Y, N or A assignment. The property is XmlIgnore, and
            // a binary copy keeps the mapped text, so a restored object reads "ON" rather than
            // "Y".
            get { return m_sSpreadBenefitFlag; }
            set
            {
                // The raw value is stored first, so anything the checks below do not match is kept
                // exactly as assigned. That includes null, lower case "y" and values with padding.
                m_sSpreadBenefitFlag = value;

                // Single-letter codes are turned into display text: "Y" becomes "ON", "N" becomes
                // "OFF" and "A" becomes "NA". The comparison is exact and case-sensitive. After
                // assigning "Y", the getter returns "ON", never the raw code.
                if (m_sSpreadBenefitFlag == "Y")
                {
                    m_sSpreadBenefitFlag = "ON";
                }
                // Each check tests the value left by the one before. None of the outputs "ON",
                // "OFF" or "NA" equals a later input, so at most one mapping ever applies.
                // Assigning "ON" directly stores "ON".
                if (m_sSpreadBenefitFlag == "N")
                {
                    m_sSpreadBenefitFlag = "OFF";
                }
                if (m_sSpreadBenefitFlag == "A")
                {
                    m_sSpreadBenefitFlag = "NA";
                }
                // The notice is raised after the mapping, so a listener reading the property back
                // sees "ON", "OFF" or "NA". Values that were not mapped also raise it.
                Notify("SpreadBenefitFlag");
            }
        }

        [Field("CostPerTick"), XmlIgnore]
        public double CostPerTick
        {
            // CostPerTick is stored as given. It is not recomputed when TickSize or LotSize
            // changes.
            get { return m_lCostPerTick; }
            set { m_lCostPerTick = value; Notify("CostPerTick"); }
        }

        [Field("ContractSymbol1"), XmlIgnore]
        public string ContractSymbol1
        {
            get { return m_sContractSymbol1; }
            set { m_sContractSymbol1 = value; Notify("ContractSymbol1"); }
        }

        [Field("ContractSymbol2"), XmlIgnore]
        public string ContractSymbol2
        {
            get { return m_sContractSymbol2; }
            set { m_sContractSymbol2 = value; Notify("ContractSymbol2"); }
        }

        [Field("DisplaySymbo11"), XmlIgnore]
        public string DisplaySymbo11
        {
            get { return m_sDisplaySymbo11; }
            // The Field name and the notice repeat the property's spelling exactly, so a grid
            // column must name DisplaySymbo11 and DisplaySymbo12 as written.
            set { m_sDisplaySymbo11 = value; Notify("DisplaySymbo11"); }
        }

        [Field("DisplaySymbo12"), XmlIgnore]
        public string DisplaySymbo12
        {
            get { return m_sDisplaySymbo12; }
            set { m_sDisplaySymbo12 = value; Notify("DisplaySymbo12"); }
        }

        [Field("CIFFCode"), XmlIgnore]
        public string CIFFCode
        {
            get { return m_sCIFFCode; }
            // CIFFCode is free text with no format check.
            set { m_sCIFFCode = value; Notify("CIFFCode"); }
        }

        [Field("ReferencePrice"), XmlIgnore]
        public double ReferencePrice
        {
            get { return m_lReferencePrice; }
            set { m_lReferencePrice = value; Notify("ReferencePrice"); }
        }

        [Field("LowRange"), XmlIgnore]
        public double LowRange
        {
            get { return m_lLowRange; }
            // LowRange and HighRange are set separately. An inverted range is stored without
            // complaint.
            set { m_lLowRange = value; Notify("LowRange"); }
        }

        [Field("HighRange"), XmlIgnore]
        public double HighRange
        {
            get { return m_lHighRange; }
            set { m_lHighRange = value; Notify("HighRange"); }
        }

        [Field("Status"), XmlIgnore]
        public string Status
        {
            get { return m_sStatus; }
            set { m_sStatus = value; Notify("Status"); }
        }

        [Field("VarMarginPct"), XmlIgnore]
        public double VarMarginPct
        {
            get { return m_lVarMarginPct; }
            set { m_lVarMarginPct = value; Notify("VarMarginPct"); }
        }

        [Field("ElmPct"), XmlIgnore]
        public double ElmPct
        {
            get { return m_lElmPct; }
            set { m_lElmPct = value; Notify("ElmPct"); }
        }

        [Field("AdhocMargin"), XmlIgnore]
        public double AdhocMargin
        {
            get { return m_lAdhocMargin; }
            set { m_lAdhocMargin = value; Notify("AdhocMargin"); }
        }

        [Field("AppVarFactor"), XmlIgnore]
        public double AppVarFactor
        {
            get { return m_lAppVarFactor; }
            set { m_lAppVarFactor = value; Notify("AppVarFactor"); }
        }

        [Field("DisplayName"), XmlIgnore]
        public string DisplayName
        {
            get { return m_sDisplayName; }
            // DisplayName, CompanyName and SecurityName are three separate strings. None falls
            // back to another when it is null.
            set { m_sDisplayName = value; Notify("DisplayName"); }
        }

        [Field("CompanyName"), XmlIgnore]
        public string CompanyName
        {
            get { return m_sCompanyName; }
            set { m_sCompanyName = value; Notify("CompanyName"); }
        }

        [Field("TradingCode")]
        public string TradingCode
        {
            get { return m_sTradingCode; }
            // TradingCode is written to XML and raises a notice, so an XML read restores it
            // through this setter.
            set { m_sTradingCode = value; Notify("TradingCode"); }
        }

        [Field("InstrumentGroup"), XmlIgnore]
        public string InstrumentGroup
        {
            get { return m_sInstrumentGroup; }
            set { m_sInstrumentGroup = value; Notify("InstrumentGroup"); }
        }

        [Field("SectorID"), XmlIgnore]
        public string SectorID
        {
            get { return m_sSectorID; }
            // SectorID and SectorName are independent. Setting the ID does not look up or change
            // the name.
            set { m_sSectorID = value; Notify("SectorID"); }
        }

        [Field("SectorName"), XmlIgnore]
        public string SectorName
        {
            get { return m_sSectorName; }
            set { m_sSectorName = value; Notify("SectorName"); }
        }

        [Field("IndexGroup"), XmlIgnore]
        public string IndexGroup
        {
            get { return m_sIndexGroup; }
            set { m_sIndexGroup = value; Notify("IndexGroup"); }
        }

        [Field("ActionFlag"), XmlIgnore]
        public string ActionFlag
        {
            get { return m_sActionFlag; }
            set { m_sActionFlag = value; Notify("ActionFlag"); }
        }

        [Field("StatusInfo"), XmlIgnore]
        public string StatusInfo
        {
            get { return m_sStatusInfo; }
            set { m_sStatusInfo = value; Notify("StatusInfo"); }
        }

        [Field("CorporateAction"), XmlIgnore]
        public string CorporateAction
        {
            get { return m_sCorporateAction; }
            set { m_sCorporateAction = value; Notify("CorporateAction"); }
        }

        [Field("StockRating"), XmlIgnore]
        public string StockRating
        {
            get { return m_sStockRating; }
            set { m_sStockRating = value; Notify("StockRating"); }
        }

        [Field("InstrumentStatus"), XmlIgnore]
        public string InstrumentStatus
        {
            get { return m_sInstrumentStatus; }
            set { m_sInstrumentStatus = value; Notify("InstrumentStatus"); }
        }

        [Field("BoardType"), XmlIgnore]
        public string BoardType
        {
            get { return m_sBoardType; }
            // BoardType is separate from Board. Board is written to XML without a notice, while
            // BoardType notifies but is XmlIgnore.
            set { m_sBoardType = value; Notify("BoardType"); }
        }

        [Field("MarketPE"), XmlIgnore]
        public long MarketPE
        {
            get { return m_lMarketPE; }
            set { m_lMarketPE = value; Notify("MarketPE"); }
        }

        [Field("MarketCE"), XmlIgnore]
        public long MarketCE
        {
            get { return m_lMarketCE; }
            set { m_lMarketCE = value; Notify("MarketCE"); }
        }

        /// <summary>
        /// Product is stored apart from ProductType, and each raises its own notice.
        /// </summary>
        [Field("Product"), XmlIgnore]
        public string Product
        {
            get { return m_sProduct; }
            set
            {
                // Any value, including null or the current value, is stored and followed by a
                // notice.
                m_sProduct = value;
                Notify("Product");
            }
        }

        [Field("DerivativeType"), XmlIgnore]
        public string DerivativeType
        {
            get { return m_sDerivativeType; }
            set { m_sDerivativeType = value; Notify("DerivativeType"); }
        }

        [Field("DeliveryLot"), XmlIgnore]
        public string DeliveryLot
        {
            get { return m_sDeliveryLot; }
            set { m_sDeliveryLot = value; Notify("DeliveryLot"); }
        }

        [Field("DeliveryMode"), XmlIgnore]
        public string DeliveryMode
        {
            get { return m_sDeliveryMode; }
            set { m_sDeliveryMode = value; Notify("DeliveryMode"); }
        }

        [Field("CommodityGroup"), XmlIgnore]
        public string CommodityGroup
        {
            get { return m_sCommodityGroup; }
            set { m_sCommodityGroup = value; Notify("CommodityGroup"); }
        }

        [Field("TradeLot"), XmlIgnore]
        public long TradeLot
        {
            get { return m_lTradeLot; }
            // TradeLot is a long kept apart from LotSize.
            set { m_lTradeLot = value; Notify("TradeLot"); }
        }

        [Field("SpotSymbol"), XmlIgnore]
        public string SpotSymbol
        {
            get { return m_sSpotSymbol; }
            set { m_sSpotSymbol = value; Notify("SpotSymbol"); }
        }

        [Field("OrderType"), XmlIgnore]
        public string OrderType
        {
            get { return m_sOrderType; }
            set { m_sOrderType = value; Notify("OrderType"); }
        }

        [Field("UniqSymbolSpread1"), XmlIgnore]
        public string UniqSymbolSpread1
        {
            get { return m_sUniqSymbolSpread1; }
            // The two spread-leg symbols are free text, separate from ContractSymbol1,
            // ContractSymbol2 and UniqueSymbolL. Nothing checks that both legs are set.
            set { m_sUniqSymbolSpread1 = value; Notify("UniqSymbolSpread1"); }
        }

        [Field("UniqSymbolSpread2"), XmlIgnore]
        public string UniqSymbolSpread2
        {
            get { return m_sUniqSymbolSpread2; }
            set { m_sUniqSymbolSpread2 = value; Notify("UniqSymbolSpread2"); }
        }

        /// <summary>
        /// The Field name keeps the underscore in "Exchange_Product". Notify passes the identical
        /// string.
        /// </summary>
        [Field("Exchange_Product"), XmlIgnore]
        public string Exchange_Product
        {
            get { return m_Exch_Prod; }
            // The backing field m_Exch_Prod is declared with the private members.
            set { m_Exch_Prod = value; Notify("Exchange_Product"); }
        }

        /// <summary>
        /// From here through Price, the properties have no Field attribute and raise no notice.
        /// They are also excluded from XML.
        /// </summary>
        [XmlIgnore]
        public string ContractCode
        {
            get { return m_sContractCode; }
            set { m_sContractCode = value; }
        }

        [XmlIgnore]
        public string UnderlyingExDestination
        {
            get { return m_sUnderlyingExDestination; }
            set { m_sUnderlyingExDestination = value; }
        }

        [XmlIgnore]
        public string DerivativeAllowed
        {
            // DerivativeAllowed is stored as text. It is not converted to a bool, so callers
            // compare strings.
            get { return m_sDerivativeAllowed; }
            set { m_sDerivativeAllowed = value; }
        }

        [XmlIgnore]
        public string FileDate
        {
            get { return m_sFileDate; }
            // FileDate and FileName are plain text with no parsing.
            set { m_sFileDate = value; }
        }

        [XmlIgnore]
        public string FileName
        {
            get { return m_sFileName; }
            set { m_sFileName = value; }
        }

        /// <summary>
        /// NoOfRecords is kept as text and is not parsed or checked here.
        /// </summary>
        [XmlIgnore]
        public string NoOfRecords
        {
            get { return m_sNoOfRecords; }
            set { m_sNoOfRecords = value; }
        }

        [XmlIgnore]
        public string InstrumentGrouping
        {
            get { return m_sInstrumentGrouping; }
            // InstrumentGrouping is separate from the notifying InstrumentGroup. Setting one
            // leaves the other unchanged.
            set { m_sInstrumentGrouping = value; }
        }

        [XmlIgnore]
        public short SeqRecords
        {
            // SeqRecords and RefSeqNoOfRecords start at 1 from their field initializers.
            // XmlSerializer does not touch them because both are XmlIgnore.
            get { return m_shSeqRecords; }
            set { m_shSeqRecords = value; }
        }

        [XmlIgnore]
        public short RefSeqNoOfRecords
        {
            get { return m_shRefSeqNoOfRecords; }
            set { m_shRefSeqNoOfRecords = value; }
        }

        [XmlIgnore]
        public string Type
        {
            get { return m_sType; }
            // Type and Price are text. Price is unrelated to every double price property in the
            // class.
            set { m_sType = value; }
        }

        [XmlIgnore]
        public string Price
        {
            get { return m_sPrice; }
            set { m_sPrice = value; }
        }


        /// <summary>
        /// PERatio has its own storage and is not kept in step with PE. Each must be set on its
        /// own.
        /// </summary>
        [XmlIgnore, Field("PERatio")]
        public double PERatio
        {
            get { return _pERatio; }
            set { _pERatio = value; Notify("PERatio"); }
        }


        [XmlIgnore, Field("DivYield")]
        public double DivYield
        {
            // DivYield and DivPerShare are stored as given. Neither is computed from the other or
            // from a price.
            get { return _divYield; }
            set { _divYield = value; Notify("DivYield"); }
        }


        [XmlIgnore, Field("DivPerShare")]
        public double DivPerShare
        {
            get { return _divPerShare; }
            set { _divPerShare = value; Notify("DivPerShare"); }
        }


        /// <summary>
        /// MTDHigh is stored apart from MonthToDayHighPrice, and setting one leaves the other
        /// unchanged.
        /// </summary>
        [Field("MTDHigh"), XmlIgnore]
        public double MTDHigh
        {
            get { return _mTDHigh; }
            set { _mTDHigh = value; Notify("MTDHigh"); }
        }


        /// <summary>
        /// YTDHigh is stored apart from YearToDayHighPrice, and setting one leaves the other
        /// unchanged.
        /// </summary>
        [XmlIgnore, Field("YTDHigh")]
        public double YTDHigh
        {
            get { return _yTDHigh; }
            set { _yTDHigh = value; Notify("YTDHigh"); }
        }

        /// <summary>
        /// AllTimeHigh is stored apart from AllTimeHighPrice, and setting one leaves the other
        /// unchanged.
        /// </summary>
        [Field("AllTimeHigh"), XmlIgnore]
        public double AllTimeHigh
        {
            get { return _allTimeHigh; }
            set { _allTimeHigh = value; Notify("AllTimeHigh"); }
        }


        /// <summary>
        /// AllTimeLow is stored apart from AllTimeLowPrice, and setting one leaves the other
        /// unchanged.
        /// </summary>
        [XmlIgnore, Field("AllTimeLow")]
        public double AllTimeLow
        {
            get { return _allTimeLow; }
            set { _allTimeLow = value; Notify("AllTimeLow"); }
        }


        [Field("SectorPE"), XmlIgnore]
        public double SectorPE
        {
            get { return _sectorPE; }
            // SectorPE is independent of PE, PERatio and SectorPBV.
            set { _sectorPE = value; Notify("SectorPE"); }
        }

        /// <summary>
        /// These underscore fields back InsPhase at the top and the ratio and high/low properties
        /// just above. Apart from the naming they work like the m_ fields, and binary serialization
        /// copies them too.
        /// </summary>
        private string _insPhase;
        private double _pERatio;
        private double _divYield;
        private double _divPerShare;
        private double _mTDHigh;
        private double _yTDHigh;
        private double _allTimeHigh;
        private double _allTimeLow;
        private double _sectorPE;


        #endregion

        #region Private Members

        /// <summary>
        /// Backing fields for properties declared earlier, including Board, Product, StrikePrice,
        /// ExpiryDate, the numerators and denominators, and the file fields. Each is used only
        /// through its own property.
        /// </summary>
        private string m_sContractCode;
        private string m_sUnderlyingExDestination;
        private string m_sProduct;
        private string m_sDerivativeType;
        private double m_lStrikePrice;
        private long m_lExpiryDate;
        private long m_lQuantityNumerator;
        private long m_lQuantityDenominator;
        private double m_lPriceNumerator;
        private double m_lPriceDenominator;
        private string m_lPriceUnit;
        private string m_sQtyUnit;
        private string m_sDeliveryUnit;
        private string m_sDeliveryLot;
        private string m_sDeliveryMode;
        private string m_sCommodityGroup;
        private long m_lTradeLot;
        private string m_sSpotSymbol;
        private string m_sOrderType;
        private string m_sUniqSymbolSpread1;
        private string m_sUniqSymbolSpread2;
        private string m_Exch_Prod;
        private string m_sFileDate;
        private string m_sFileName;
        private string m_sNoOfRecords;
        private bool m_IsSpreadContract;
        private string m_sMessageKey;
        private string m_sMessageTitle;
        private string m_sInstrumentGrouping;
        private string m_sBoard;

        #endregion

        #region Public Methods

        /// <summary>
        /// Appends without checking for null or duplicates, so the same instrument can appear more
        /// than once. BindingList raises ListChanged, so views bound to the list show the addition.
        /// </summary>
        public void AddInstrumentList(StockInfo lStockInfo)
        {
            // BindingList accepts null for a reference type, so a null entry can land in the list.
            // Code reading the list then has to skip it.
            m_InstrumentInfoList.Add(lStockInfo);
        }

        /// <summary>
        /// BindingList clears all items and raises a single ListChanged reset rather than one
        /// notice per item. The removed instruments themselves are left untouched.
        /// </summary>
        public void ClearInstrumentList()
        {
            // Only this instance's list is emptied. The InstrumentInfoList of each removed
            // instrument is not cleared.
            m_InstrumentInfoList.Clear();
        }



        #endregion


        /// <summary>
        /// Subscribers are typically forms and grids. Keeping the event's backing delegate out of
        /// binary serialization stops it from trying to write them. A deserialized copy starts with
        /// no subscribers, and Notify handles that case.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when there is at least one subscriber, so setters can be
        /// called before the object is bound. Setters do not compare old and new values, so
        /// assigning the same value still raises a notice. Each notifying setter passes the same
        /// string as its Field attribute. Keep the two in step when renaming, or bound columns stop
        /// refreshing.
        /// </summary>
        private void Notify(string property)
        {
            if (PropertyChanged != null)
            {
                // The arguments carry only the property name, not the old or new value, so
                // listeners read the current value back through the getter. For SpreadBenefitFlag
                // that is the mapped text.
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
}
