/*
 * Holds one equity margin record as plain get/set properties. It has symbol, venue and settlement
 * strings, then traded, ordered, under-settlement and under-auction quantities and values, each
 * with its margin held, and short-sell figures. The add and clear methods store nothing on the
 * instance. They work on two lists reached through DetailedMarginInfo, so calls made through any
 * instance affect the same lists. Two auto-properties satisfy ICurrencyFinder.
 */
namespace FenbeNor.ObjectFactory.Transactional
{
    public class EquityMarginInfo : BaseObject, FenbeNor.Interfaces.ICurrencyFinder
    {
        #region Member Variable

        /// <summary>
        /// Starts at 1, not 0, so a new record reports one sequence record until a caller sets
        /// another count.
        /// </summary>
        private long m_shNoOfSequenceRecords = 1;

        private string m_sExDestination;
        private string m_sSymbol;
        private string m_sDisplaySymbol;
        private string m_sSeries;
        private string m_sSettlement;
        private string m_sSegment;
        /// <summary>
        /// The quantity fields are long and the money fields are double, even though the double
        /// fields also carry the m_l prefix.
        /// </summary>
        private long m_lBuyTradedQty;
        private double m_lBuyTradedValue;
        private long m_lSellTradedQty;
        private double m_lSellTradedValue;
        private long m_lShortSellTradedQty;
        /// <summary>
        /// Margin amounts are stored exactly as supplied, and nothing here derives them from the
        /// quantities or values.
        /// </summary>
        private double m_lMarginHeld;
        private double m_lMarginCreditagainstStockSale;
        private double m_lNetPosValue;
        private long m_lBuyOrderQty;
        private double m_lBuyOrderValue;
        private long m_lSellOrderQty;
        private double m_lSellOrderValue;
        private long m_lShortSellOrderQty;
        /// <summary>
        /// The under-settlement and under-auction groups each pair a quantity with a value and a
        /// margin held, kept as separate fields.
        /// </summary>
        private long m_lUnderSettlementQty;
        private double m_lUnderSettlementValue;
        private double m_lUnderSettlementMarginHeld;
        private long m_lUnderAuctionQty;
        private double m_lUnderAuctionValue;
        private double m_lUnderAuctionMarginHeld;
        private double m_lShortSellMarginHeld;
        #endregion

       #region Constructor
        /// <summary>
        /// Sets nothing, so every field keeps its default (zero or null), except
        /// NoOfSequenceRecords, which its initializer has already set to 1.
        /// </summary>
        public EquityMarginInfo()
        {

        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Exposed as long, matching its backing field despite the field's m_sh prefix.
        /// </summary>
        public long NoOfSequenceRecords
        {
            get { return m_shNoOfSequenceRecords; }
            set { m_shNoOfSequenceRecords = value; }
        }
        public string ExDestination
        {
            get { return m_sExDestination; }
            set { m_sExDestination = value; }
        }
        public string Symbol
        {
            get { return m_sSymbol; }
            set { m_sSymbol = value; }
        }
        public string DisplaySymbol
        {
            get { return m_sDisplaySymbol; }
            set { m_sDisplaySymbol = value; }
        }
        public string Series
        {
            get { return m_sSeries; }
            set { m_sSeries = value; }
        }

        public string Settlement
        {
            get { return m_sSettlement; }
            set { m_sSettlement = value; }
        }

        public string Segment
        {
            get { return m_sSegment; }
            set { m_sSegment = value; }
        }

        public long BuyTradedQty
        {
            get { return m_lBuyTradedQty; }
            set { m_lBuyTradedQty = value; }
        }

        public double BuyTradedValue
        {
            get { return m_lBuyTradedValue; }
            set { m_lBuyTradedValue = value; }
        }

        public long SellTradedQty
        {
            get { return m_lSellTradedQty; }
            set { m_lSellTradedQty = value; }
        }

        public double SellTradedValue
        {
            get { return m_lSellTradedValue; }
            set { m_lSellTradedValue = value; }
        }


        public long ShortSellTradedQty
        {
            get { return m_lShortSellTradedQty; }
            set { m_lShortSellTradedQty = value; }
        }

        public double MarginHeld
        {
            get { return m_lMarginHeld; }
            set { m_lMarginHeld = value; }
        }

        public double MarginCreditagainstStockSale
        {
            get { return m_lMarginCreditagainstStockSale; }
            set { m_lMarginCreditagainstStockSale = value; }
        }
        /// <summary>
        /// Stored as given. It is not computed from the buy and sell values in this class.
        /// </summary>
        public double NetPosValue
        {
            get { return m_lNetPosValue; }
            set { m_lNetPosValue = value; }
        }
        public long BuyOrderQty
        {
            get { return m_lBuyOrderQty; }
            set { m_lBuyOrderQty = value; }
        }

        public double BuyOrderValue
        {
            get { return m_lBuyOrderValue; }
            set { m_lBuyOrderValue = value; }
        }

        public long SellOrderQty
        {
            get { return m_lSellOrderQty; }
            set { m_lSellOrderQty = value; }
        }

        public double SellOrderValue
        {
            get { return m_lSellOrderValue; }
            set { m_lSellOrderValue = value; }
        }


        public long ShortSellOrderQty
        {
            get { return m_lShortSellOrderQty; }
            set { m_lShortSellOrderQty = value; }
        }
        public long UnderSettlementQty
        {
            get { return m_lUnderSettlementQty; }
            set { m_lUnderSettlementQty = value; }
        }

        public double UnderSettlementValue
        {
            get { return m_lUnderSettlementValue; }
            set { m_lUnderSettlementValue = value; }
        }

        public double UnderSettlementMarginHeld
        {
            get { return m_lUnderSettlementMarginHeld; }
            set { m_lUnderSettlementMarginHeld = value; }
        }


        public long UnderAuctionQty
        {
            get { return m_lUnderAuctionQty; }
            set { m_lUnderAuctionQty = value; }
        }

        public double UnderAuctionValue
        {
            get { return m_lUnderAuctionValue; }
            set { m_lUnderAuctionValue = value; }
        }

        public double UnderAuctionMarginHeld
        {
            get { return m_lUnderAuctionMarginHeld; }
            set { m_lUnderAuctionMarginHeld = value; }
        }


        public double ShortSellMarginHeld
        {
            get { return m_lShortSellMarginHeld; }
            set { m_lShortSellMarginHeld = value; }
        }


        #endregion

        #region public Methods
        /// <summary>
        /// Appends to the equity margin list in DetailedMarginInfo, not to this object. The
        /// parameter accepts any BaseObject, not only EquityMarginInfo.
        /// </summary>
        public void AddEquityMarginDetail(BaseObject lEquityMarginDetail)
        {
            DetailedMarginInfo.m_EquityMarginInfoList.Add(lEquityMarginDetail);
        }

        /// <summary>
        /// Empties the entire list, including entries added through other instances.
        /// </summary>
        public void ClearEquityMarginDetailInfo()
        {
            DetailedMarginInfo.m_EquityMarginInfoList.Clear();
        }

        /// <summary>
        /// Short-sell details go to a list separate from the one used by AddEquityMarginDetail.
        /// </summary>
        public void AddEquityShortSellMarginDetail(BaseObject lEquityMarginShorSellDetail)
        {
            DetailedMarginInfo.m_EquityMarginShorSellInfoList.Add(lEquityMarginShorSellDetail);
        }

        /// <summary>
        /// Clears only the short-sell list, so resetting both lists takes this call and
        /// ClearEquityMarginDetailInfo.
        /// </summary>
        public void ClearEquityMarginShorSellInfo()
        {
            DetailedMarginInfo.m_EquityMarginShorSellInfoList.Clear();
        }
        #endregion

        #region ICurrencyFinder Members

        /// <summary>
        /// IsCurrency defaults to false and UniqueSymbol to null until a caller sets them.
        /// </summary>
        public bool IsCurrency { get; set; }
        public string UniqueSymbol { get; set; }

        #endregion
    }
}
