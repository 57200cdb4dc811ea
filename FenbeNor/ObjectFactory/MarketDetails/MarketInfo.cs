/*
 * Holds one instrument's market data as a set of child segment objects (bid and offer depth, IPO
 * bids, touch line, trade, open/high/low/close, VWAP, statistics) plus scalar fields such as tick
 * count, timestamps and symbol, all exposed as attributed properties. The constructor creates
 * every child and subscribes to bid, offer and IPO-bid list events, so the top entry of each list
 * is copied into the touch line. Touch-line and trade changes are raised again as this object's
 * own PropertyChanged. The IsCurrency, IsSpread and UniqueSymbol setters push their value into
 * most children, so they must be set again after a child is replaced. Children's SegmentUpdated
 * flags are read by IsTradeFragmentNotification and cleared together through
 * ResetTradeFragmentNotification.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Dapfor.Net.Data;
using FenbeNor.CacheManager;
using FenbeNor.Interfaces;
using System.Threading;
using System.ComponentModel;

namespace FenbeNor.ObjectFactory.MarketDetails
{
    public class MarketInfo : BaseObject, INotifyPropertyChanged, ICurrencyFinder, ISpreadFinder
    {
        long m_lTransactionDate;
        long m_lTransactionTime;
        string m_sUniqueSymbol;
        string m_sUniqueSymbolAPI;
        /// <summary>
        /// Last tick sequence number stored; 0 means none has been seen yet, and TickCount relies
        /// on that to skip gap counting for the first value.
        /// </summary>
        long m_lTickCount;
        long m_lPrevTime;
        long m_lCurrentTime;
        long m_lCurrentDate;
        long m_lLastModifiedTime;
        string m_ExDestination;
        string m_Product;
        short m_NoMDEntries;
        /// <summary>
        /// Running total of sequence numbers skipped between consecutive TickCount values.
        /// </summary>
        short m_NoTickMiss;

        string m_MDEntryType;
        TouchLineInfo m_TouchLineInfo;
        BidInfo m_BidInfo;
        OfferInfo m_OfferInfo;
        IPOBidInfo m_IPOBidInfo;
        TradeInfo m_TradeInfo;
        IndexInfo m_IndexInfo;
        VolumeInfo m_VolumeInfo;
        OpenInfo m_OpenInfo;
        CloseInfo m_CloseInfo;
        HighInfo m_HighInfo;
        LowInfo m_LowInfo;
        OpenIntInfo m_OpenIntInfo;
        IndexStatisticsInfo m_IndexStatisticsInfo;
        CircutFilter m_CircutFilter;
        YearHighLowInfo m_YearHighLowInfo;
        EverOpenInfo m_EverOpenInfo;
        DayTradeInfo m_DayTradeInfo;
        ForiegnTradeInfo m_ForiegnTradeInfo;
        SellVWAPInfo m_SellVWAPInfo;
        BuyVWAPInfo m_BuyVWAPInfo;
        VWAPInfo m_VWAPInfo;
        string m_Exch_Prod;
        /// <summary>
        /// Backing flags for ICurrencyFinder and ISpreadFinder; their setters also copy the value
        /// into most child objects.
        /// </summary>
        private bool _IsCurrency = false;
        private bool _IsSpread = false;
        /// <summary>
        /// Local time of m_lLastModifiedTime packed as an HHmmssfff number, recomputed every time
        /// LastModifiedTime is assigned.
        /// </summary>
        long m_lFormattedLastModifiedTime;

        /// <summary>
        /// The subscriber list is excluded from serialization, so a deserialized instance starts
        /// with no PropertyChanged handlers.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Builds all child segments first and only then wires handlers, because the handlers read
        /// m_TouchLineInfo and the bid, offer and IPO lists.
        /// </summary>
        public MarketInfo():base()
        {
            // Every child is created here, so getters and handlers see a non-null object unless a
            // property setter later assigns null.
            m_BidInfo = new BidInfo();
            m_OfferInfo = new OfferInfo();
            m_TouchLineInfo = new TouchLineInfo();
            m_IPOBidInfo = new IPOBidInfo();
            m_TradeInfo = new TradeInfo();
            m_IndexInfo = new IndexInfo();
            m_VolumeInfo = new VolumeInfo();
            m_OpenInfo = new OpenInfo();
            m_CloseInfo = new CloseInfo();
            m_HighInfo = new HighInfo();
            m_LowInfo = new LowInfo();
            m_OpenIntInfo = new OpenIntInfo();
            m_IndexStatisticsInfo = new IndexStatisticsInfo();
            m_CircutFilter = new CircutFilter();
            m_YearHighLowInfo = new YearHighLowInfo();
            m_EverOpenInfo = new EverOpenInfo();
            m_DayTradeInfo = new DayTradeInfo();
            m_ForiegnTradeInfo = new ForiegnTradeInfo();
            m_SellVWAPInfo = new SellVWAPInfo();
            m_BuyVWAPInfo = new BuyVWAPInfo();
            m_VWAPInfo = new VWAPInfo();

            // Each -= ahead of += drops an equal delegate (same target and method) if one is
            // already attached, so a handler is never attached twice; on these new children it
            // removes nothing.
            m_BidInfo.PropertyChanged -= new PropertyChangedEventHandler(m_BidInfo_PropertyChanged);
            m_BidInfo.PropertyChanged += new PropertyChangedEventHandler(m_BidInfo_PropertyChanged);

            m_OfferInfo.PropertyChanged -= new PropertyChangedEventHandler(m_OfferInfo_PropertyChanged);
            m_OfferInfo.PropertyChanged += new PropertyChangedEventHandler(m_OfferInfo_PropertyChanged);

            // Touch line and trade changes are only forwarded by name; the other children raise
            // nothing through this object.
            m_TouchLineInfo.PropertyChanged -= new PropertyChangedEventHandler(ChildObjectsPropertyChanged);
            m_TouchLineInfo.PropertyChanged += new PropertyChangedEventHandler(ChildObjectsPropertyChanged);

            m_TradeInfo.PropertyChanged -= new PropertyChangedEventHandler(ChildObjectsPropertyChanged);
            m_TradeInfo.PropertyChanged += new PropertyChangedEventHandler(ChildObjectsPropertyChanged);

            // IPO bid changes feed the same Buy* touch-line fields as the regular bid handler, so
            // whichever list changed last decides the touch-line buy side.
            m_IPOBidInfo.PropertyChanged -= new PropertyChangedEventHandler(IPOBidInfo_PropertyChanged);
            m_IPOBidInfo.PropertyChanged += new PropertyChangedEventHandler(IPOBidInfo_PropertyChanged);
        }

        /// <summary>
        /// Copies the first IPO bid entry into the touch line's buy side on "AddBidList" and zeroes
        /// that side on "ClearList"; any other property name is ignored.
        /// </summary>
        private void IPOBidInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "AddBidList")
            {
                // ElementAt(0) needs at least one entry in IPOBidInfoList when "AddBidList" fires;
                // an empty list makes it throw ArgumentOutOfRangeException.
                if (m_TouchLineInfo.BuyEntryPx != this.IPOBidInfo.IPOBidInfoList.ElementAt<PriceInfo>(0).MDEntryPx)
                {
                    // The previous value is kept only when the price actually changes: with
                    // BuyEntryPx 100 and a new top of 101, PrevBuyEntryPx becomes 100 and
                    // BuyEntryPx 101, while a repeated 101 leaves PrevBuyEntryPx at 100.
                    m_TouchLineInfo.PrevBuyEntryPx = m_TouchLineInfo.BuyEntryPx;
                    m_TouchLineInfo.BuyEntryPx = this.IPOBidInfo.IPOBidInfoList.ElementAt<PriceInfo>(0).MDEntryPx;
                }
                if (m_TouchLineInfo.BuyEntrySize != this.IPOBidInfo.IPOBidInfoList.ElementAt<PriceInfo>(0).MDEntrySize)
                {
                    m_TouchLineInfo.PrevBuyEntrySize = m_TouchLineInfo.BuyEntrySize;
                    m_TouchLineInfo.BuyEntrySize = this.IPOBidInfo.IPOBidInfoList.ElementAt<PriceInfo>(0).MDEntrySize;
                }
                // Order count has no Prev field, so it is simply overwritten when different.
                if (m_TouchLineInfo.BuyNumberOfOrders != this.IPOBidInfo.IPOBidInfoList.ElementAt<PriceInfo>(0).NumberOfOrders)
                {
                    m_TouchLineInfo.BuyNumberOfOrders = this.IPOBidInfo.IPOBidInfoList.ElementAt<PriceInfo>(0).NumberOfOrders;
                }
            }
            else if (e.PropertyName == "ClearList")
            {
                // All five buy-side touch-line values, including the Prev ones, go to 0, so the
                // next "AddBidList" records 0 as the previous price.
                m_TouchLineInfo.PrevBuyEntryPx = 0;
                m_TouchLineInfo.BuyEntryPx = 0;
                m_TouchLineInfo.PrevBuyEntrySize = 0;
                m_TouchLineInfo.BuyEntrySize = 0;
                m_TouchLineInfo.BuyNumberOfOrders = 0;
            }
        }

        /// <summary>
        /// True only when the trade segment is flagged as updated and each of the other 19 checked
        /// segments is not, i.e. the latest update carried trade data alone.
        /// </summary>
        public bool IsTradeFragmentNotification
        {
            get
            {
                bool blnTradFragment = false;
                // TouchLineInfo's flag is not part of this test, so a touch-line change alongside
                // a trade still counts as a trade-only update.
                if (m_BidInfo.SegmentUpdated == false &&
                    m_OfferInfo.SegmentUpdated == false &&
                    m_IPOBidInfo.SegmentUpdated == false &&
                    m_IndexInfo.SegmentUpdated == false &&
                    m_VolumeInfo.SegmentUpdated == false &&
                    m_OpenInfo.SegmentUpdated == false &&
                    m_CloseInfo.SegmentUpdated == false &&
                    m_HighInfo.SegmentUpdated == false &&
                    m_LowInfo.SegmentUpdated == false &&
                    m_OpenIntInfo.SegmentUpdated == false &&
                    m_IndexStatisticsInfo.SegmentUpdated == false &&
                    m_CircutFilter.SegmentUpdated == false &&
                    m_YearHighLowInfo.SegmentUpdated == false &&
                    m_EverOpenInfo.SegmentUpdated == false &&
                    m_DayTradeInfo.SegmentUpdated == false &&
                    m_ForiegnTradeInfo.SegmentUpdated == false &&
                    m_SellVWAPInfo.SegmentUpdated == false &&
                    m_BuyVWAPInfo.SegmentUpdated == false &&
                    m_VWAPInfo.SegmentUpdated == false &&
                    m_TradeInfo.SegmentUpdated == true
                    )
                {
                    blnTradFragment = true;
                }
                return blnTradFragment;
            }
        }
        /// <summary>
        /// Write-only; assigns the same value to the SegmentUpdated flag of all 21 children, touch
        /// line included. Assigning false clears the flags so the next update can be judged by
        /// IsTradeFragmentNotification on its own.
        /// </summary>
        public bool ResetTradeFragmentNotification
        {
            set
            {
                m_BidInfo.SegmentUpdated = value;
                m_OfferInfo.SegmentUpdated = value;
                m_TouchLineInfo.SegmentUpdated = value;
                m_IPOBidInfo.SegmentUpdated = value;
                m_IndexInfo.SegmentUpdated = value;
                m_VolumeInfo.SegmentUpdated = value;
                m_OpenInfo.SegmentUpdated = value;
                m_CloseInfo.SegmentUpdated = value;
                m_HighInfo.SegmentUpdated = value;
                m_LowInfo.SegmentUpdated = value;
                m_OpenIntInfo.SegmentUpdated = value;
                m_IndexStatisticsInfo.SegmentUpdated = value;
                m_CircutFilter.SegmentUpdated = value;
                m_YearHighLowInfo.SegmentUpdated = value;
                m_EverOpenInfo.SegmentUpdated = value;
                m_DayTradeInfo.SegmentUpdated = value;
                m_ForiegnTradeInfo.SegmentUpdated = value;
                m_SellVWAPInfo.SegmentUpdated = value;
                m_BuyVWAPInfo.SegmentUpdated = value;
                m_VWAPInfo.SegmentUpdated = value;
                m_TradeInfo.SegmentUpdated = value;
            }
        }

        /// <summary>
        /// Re-raises a child's change under the same property name with this object as sender, so
        /// listeners bound to MarketInfo see touch-line and trade fields as their own.
        /// </summary>
        void ChildObjectsPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Notify(e.PropertyName);
        }
        /// <summary>
        /// Sell-side counterpart of m_BidInfo_PropertyChanged: on "AddOfferList" copies the first
        /// offer entry into the touch line, on "ClearOfferList" zeroes the sell side.
        /// </summary>
        void m_OfferInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "AddOfferList")
            {
                // Needs a non-empty m_OfferInfoList; index 0 is taken as the best offer. Example:
                // SellEntryPx 50.5 and top offer 50.25 gives PrevSellEntryPx 50.5 and SellEntryPx
                // 50.25.
                if (m_TouchLineInfo.SellEntryPx != this.OfferInfo.m_OfferInfoList.ElementAt<OfferPriceInfo>(0).MDEntryOfferPx)
                {
                    m_TouchLineInfo.PrevSellEntryPx = m_TouchLineInfo.SellEntryPx;
                    m_TouchLineInfo.SellEntryPx = this.OfferInfo.m_OfferInfoList.ElementAt<OfferPriceInfo>(0).MDEntryOfferPx;
                }
                if (m_TouchLineInfo.SellEntrySize != this.OfferInfo.m_OfferInfoList.ElementAt<OfferPriceInfo>(0).MDEntryOfferSize)
                {
                    m_TouchLineInfo.PrevSellEntrySize = m_TouchLineInfo.SellEntrySize;
                    m_TouchLineInfo.SellEntrySize = this.OfferInfo.m_OfferInfoList.ElementAt<OfferPriceInfo>(0).MDEntryOfferSize;
                }
                if (m_TouchLineInfo.SellNumberOfOrders != this.OfferInfo.m_OfferInfoList.ElementAt<OfferPriceInfo>(0).NumberOfOfferOrders)
                {
                    // Number of orders is overwritten without keeping a previous value.
                    m_TouchLineInfo.SellNumberOfOrders = this.OfferInfo.m_OfferInfoList.ElementAt<OfferPriceInfo>(0).NumberOfOfferOrders;
                }

            }
            else if (e.PropertyName == "ClearOfferList")
            {
                // Resets price, size, their Prev values and order count to 0 on the sell side.
                m_TouchLineInfo.PrevSellEntryPx = 0;
                m_TouchLineInfo.SellEntryPx = 0;
                m_TouchLineInfo.PrevSellEntrySize = 0;
                m_TouchLineInfo.SellEntrySize = 0;
                m_TouchLineInfo.SellNumberOfOrders = 0;
            }

        }

        /// <summary>
        /// Copies the first entry of m_BidInfoList into the touch line's buy side on "AddBidList"
        /// and zeroes it on "ClearBidList"; other names are ignored.
        /// </summary>
        void m_BidInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "AddBidList")
            {
                // Index 0 is used as the best bid and must exist. Each value is written only when
                // it differs, and Prev is updated only in that case, so Prev always holds the last
                // distinct value.
                if (m_TouchLineInfo.BuyEntryPx != this.BidInfo.m_BidInfoList.ElementAt<BidPriceInfo>(0).MDEntryBidPx)
                {
                    m_TouchLineInfo.PrevBuyEntryPx = m_TouchLineInfo.BuyEntryPx;
                    m_TouchLineInfo.BuyEntryPx = this.BidInfo.m_BidInfoList.ElementAt<BidPriceInfo>(0).MDEntryBidPx;
                }
                if (m_TouchLineInfo.BuyEntrySize != this.BidInfo.m_BidInfoList.ElementAt<BidPriceInfo>(0).MDEntryBidSize)
                {
                    m_TouchLineInfo.PrevBuyEntrySize = m_TouchLineInfo.BuyEntrySize;
                    m_TouchLineInfo.BuyEntrySize = this.BidInfo.m_BidInfoList.ElementAt<BidPriceInfo>(0).MDEntryBidSize;
                }
                if (m_TouchLineInfo.BuyNumberOfOrders != this.BidInfo.m_BidInfoList.ElementAt<BidPriceInfo>(0).NumberOfBidOrders)
                {
                    m_TouchLineInfo.BuyNumberOfOrders = this.BidInfo.m_BidInfoList.ElementAt<BidPriceInfo>(0).NumberOfBidOrders;
                }
            }
            else if (e.PropertyName == "ClearBidList")
            {
                // Zeroing Prev as well means a later bid is compared against 0 rather than against
                // the value before the clear.
                m_TouchLineInfo.PrevBuyEntryPx = 0;
                m_TouchLineInfo.BuyEntryPx = 0;
                m_TouchLineInfo.PrevBuyEntrySize = 0;
                m_TouchLineInfo.BuyEntrySize = 0;
                m_TouchLineInfo.BuyNumberOfOrders = 0;
            }
        }


        #region ICurrencyFinder Members

        /// <summary>
        /// Reading returns the stored flag; writing also copies it into 15 children. IPOBidInfo,
        /// IndexInfo, VolumeInfo, IndexStatisticsInfo, DayTradeInfo and ForiegnTradeInfo are not
        /// given the value.
        /// </summary>
        public bool IsCurrency
        {
            get
            {
                return _IsCurrency;
            }
            set
            {
                // Children receive the value at the moment of assignment only; a child assigned
                // later through its property setter keeps its own flag.
                _IsCurrency = value;
                m_TouchLineInfo.IsCurrency = _IsCurrency;
                m_BidInfo.IsCurrency = _IsCurrency;
                m_BuyVWAPInfo.IsCurrency = _IsCurrency;
                m_CircutFilter.IsCurrency = _IsCurrency;
                m_CloseInfo.IsCurrency = _IsCurrency;
                m_EverOpenInfo.IsCurrency = _IsCurrency;
                m_HighInfo.IsCurrency = _IsCurrency;
                m_LowInfo.IsCurrency = _IsCurrency;
                m_OfferInfo.IsCurrency = _IsCurrency;
                m_OpenInfo.IsCurrency = _IsCurrency;
                m_OpenIntInfo.IsCurrency = _IsCurrency;
                m_SellVWAPInfo.IsCurrency = _IsCurrency;
                m_TradeInfo.IsCurrency = _IsCurrency;
                m_VWAPInfo.IsCurrency = _IsCurrency;
                m_YearHighLowInfo.IsCurrency = _IsCurrency;
            }
        }

        #endregion
        #region ISpreadFinder Members

        /// <summary>
        /// Same propagation as IsCurrency, to the same 15 children and with the same six left out.
        /// </summary>
        public bool IsSpread
        {
            get
            {
                return _IsSpread;
            }
            set
            {
                _IsSpread = value;
                m_TouchLineInfo.IsSpread = _IsSpread;
                m_BidInfo.IsSpread = _IsSpread;
                m_BuyVWAPInfo.IsSpread = _IsSpread;
                m_CircutFilter.IsSpread = _IsSpread;
                m_CloseInfo.IsSpread = _IsSpread;
                m_EverOpenInfo.IsSpread = _IsSpread;
                m_HighInfo.IsSpread = _IsSpread;
                m_LowInfo.IsSpread = _IsSpread;
                m_OfferInfo.IsSpread = _IsSpread;
                m_OpenInfo.IsSpread = _IsSpread;
                m_OpenIntInfo.IsSpread = _IsSpread;
                m_SellVWAPInfo.IsSpread = _IsSpread;
                m_TradeInfo.IsSpread = _IsSpread;
                m_VWAPInfo.IsSpread = _IsSpread;
                m_YearHighLowInfo.IsSpread = _IsSpread;
            }
        }
        #endregion



        /// <summary>
        /// These setters store the new child as is: handlers wired in the constructor stay on the
        /// old instance, and earlier IsCurrency, IsSpread and UniqueSymbol values are not copied to
        /// the new one.
        /// </summary>
        [CompositeField]
        public TouchLineInfo TouchLineInfo
        {
            set { m_TouchLineInfo = value; }
            get { return m_TouchLineInfo; }
        }
        [CompositeField]
        public BidInfo BidInfo
        {
            set { m_BidInfo = value; }
            get { return m_BidInfo; }
        }
        [CompositeField]
        public OfferInfo OfferInfo
        {
            set { m_OfferInfo = value; }
            get { return m_OfferInfo; }
        }
        [CompositeField]
        public IPOBidInfo IPOBidInfo
        {
            set { m_IPOBidInfo = value; }
            get { return m_IPOBidInfo; }
        }
        [CompositeField]
        public TradeInfo TradeInfo
        {
            set { m_TradeInfo = value; }
            get { return m_TradeInfo; }
        }
        /// <summary>
        /// Unlike the other child properties, IndexInfo carries no CompositeField attribute.
        /// </summary>
        public IndexInfo IndexInfo
        {
            set { m_IndexInfo = value; }
            get { return m_IndexInfo; }
        }
        [CompositeField]
        public OpenInfo OpenInfo
        {
            set { m_OpenInfo = value; }
            get { return m_OpenInfo; }
        }
        [CompositeField]
        public HighInfo HighInfo
        {
            set { m_HighInfo = value; }
            get { return m_HighInfo; }
        }
        [CompositeField]
        public LowInfo LowInfo
        {
            set { m_LowInfo = value; }
            get { return m_LowInfo; }
        }
        [CompositeField]
        public OpenIntInfo OpenIntInfo
        {
            set { m_OpenIntInfo = value; }
            get { return m_OpenIntInfo; }
        }
        [CompositeField]
        public VolumeInfo VolumeInfo
        {
            set { m_VolumeInfo = value; }
            get { return m_VolumeInfo; }
        }
        [CompositeField]
        public DayTradeInfo DayTradeInfo
        {
            set { m_DayTradeInfo = value; }
            get { return m_DayTradeInfo; }
        }
        /// <summary>
        /// IndexStatisticsInfo likewise has no CompositeField attribute.
        /// </summary>
        public IndexStatisticsInfo IndexStatisticsInfo
        {
            set { m_IndexStatisticsInfo = value; }
            get { return m_IndexStatisticsInfo; }
        }
        [CompositeField]
        public CircutFilter CircutFilter
        {
            set { m_CircutFilter = value; }
            get { return m_CircutFilter; }
        }
        [CompositeField]
        public YearHighLowInfo YearHighLowInfo
        {
            set { m_YearHighLowInfo = value; }
            get { return m_YearHighLowInfo; }
        }
        [CompositeField]
        public EverOpenInfo EverOpenInfo
        {
            set { m_EverOpenInfo = value; }
            get { return m_EverOpenInfo; }
        }
        [CompositeField]
        public ForiegnTradeInfo ForiegnTradeInfo
        {
            set { m_ForiegnTradeInfo = value; }
            get { return m_ForiegnTradeInfo; }
        }
        [CompositeField]
        public SellVWAPInfo SellVWAPInfo
        {
            set { m_SellVWAPInfo = value; }
            get { return m_SellVWAPInfo; }
        }
        [CompositeField]
        public BuyVWAPInfo BuyVWAPInfo
        {
            set { m_BuyVWAPInfo = value; }
            get { return m_BuyVWAPInfo; }
        }
        [CompositeField]
        public VWAPInfo VWAPInfo
        {
            set { m_VWAPInfo = value; }
            get { return m_VWAPInfo; }
        }
        [CompositeField]
        public CloseInfo CloseInfo
        {
            set { m_CloseInfo = value; }
            get { return m_CloseInfo; }
        }
        [Field("TransactionDate")]
        public long TransactionDate
        {
            set { m_lTransactionDate = value; }
            get { return m_lTransactionDate; }
        }
        [Field("TransactionTime")]
        public long TransactionTime
        {
            set { m_lTransactionTime = value; }
            get { return m_lTransactionTime; }
        }
        /// <summary>
        /// Besides storing the sequence number, counts the numbers skipped since the previous one
        /// into NoTickMiss.
        /// </summary>
        [Field("TickCount")]
        public long TickCount
        {
            set 
            { 
                // The first value after construction (stored 0) is taken without counting a gap.
                if (m_lTickCount != 0)
                {
                    // Example: stored 100, new 104 gives a difference of 4, so 3 ticks are added
                    // to NoTickMiss. A difference of 1, 0 or a negative one (repeat or lower
                    // number) adds nothing.
                    long lNoTickMiss = value - m_lTickCount;
                    if (lNoTickMiss > 1)
                    {
                        // The gap minus one is cast to short before being added to the short
                        // counter.
                        NoTickMiss += (short)(lNoTickMiss-1);
                    }
                }
                m_lTickCount = value; 
            }
            get { return m_lTickCount; }
        }
        [Field("CurrentTime")]
        public long CurrentTime
        {
            set { m_lCurrentTime = value; }
            get { return m_lCurrentTime; }
        }
       
        /// <summary>
        /// Plain storage with no Field attribute; nothing in this class reads or updates it.
        /// </summary>
        public long PrevTime
        {
            set { m_lPrevTime = value; }
            get { return m_lPrevTime; }
        }
        [Field("NoTickMiss")]
        public short NoTickMiss
        {
            // Direct assignment replaces the total accumulated by TickCount, so assigning 0
            // restarts the count.
            set { m_NoTickMiss = value;
            }
            get { return m_NoTickMiss; }
        }
        [Field("CurrentDate")]
        public long CurrentDate
        {
            set { m_lCurrentDate = value; }
            get { return m_lCurrentDate; }
        }
        [Field("LastModifiedTime")]
        public long LastModifiedTime
        {
            // Assigning here also refreshes FormattedLastModifiedTime, so the raw and formatted
            // values stay paired only when this setter is used.
            set { 
                m_lLastModifiedTime = value;
				// The server time is converted to local time and its time of day formatted as
				// HHmmssfff, then parsed as a number. Example: 14:05:09.123 gives "140509123" and
				// 140509123; 09:05:09.123 gives "090509123", stored as 90509123 because the
				// leading zero is lost.
				FormattedLastModifiedTime = Convert.ToInt64(CacheManager.CacheManager.ConvertServerTimeToLocal(m_lLastModifiedTime).ToString("HHmmssfff"));
            }
            get { return m_lLastModifiedTime; }
        }

		/// <summary>
		/// Normally set through LastModifiedTime; assigning it directly leaves LastModifiedTime
		/// unchanged.
		/// </summary>
		[Field("FormattedLastModifiedTime")]
        public long FormattedLastModifiedTime
        {
            set { m_lFormattedLastModifiedTime = value; }
            get { return m_lFormattedLastModifiedTime; }
        }

        [Field("Product")]
        public string Product
        {
            set { m_Product = value; }
            get { return m_Product; }
        }
        [Field("ExDestination")]
        public string ExDestination
        {
            set { m_ExDestination = value; }
            get { return m_ExDestination; }
        }
        [Field("UniqueSymbol")]
        public string UniqueSymbol
        {
            // Stores the symbol and copies it into the same 15 children that receive IsCurrency
            // and IsSpread; the other six children keep their own value.
            set 
            { 
                m_sUniqueSymbol = value;
                m_TouchLineInfo.UniqueSymbol = value;
                m_BidInfo.UniqueSymbol = value;
                m_BuyVWAPInfo.UniqueSymbol = value;
                m_CircutFilter.UniqueSymbol = value;
                m_CloseInfo.UniqueSymbol = value;
                m_EverOpenInfo.UniqueSymbol = value;
                m_HighInfo.UniqueSymbol = value;
                m_LowInfo.UniqueSymbol = value;
                m_OfferInfo.UniqueSymbol = value;
                m_OpenInfo.UniqueSymbol = value;
                m_OpenIntInfo.UniqueSymbol = value;
                m_SellVWAPInfo.UniqueSymbol = value;
                m_TradeInfo.UniqueSymbol = value;
                m_VWAPInfo.UniqueSymbol = value;
                m_YearHighLowInfo.UniqueSymbol = value;
            }
            get { return m_sUniqueSymbol; }
        }
        [Field("UniqueSymbolAPI")]
        public string UniqueSymbolAPI
        {
            set { m_sUniqueSymbolAPI = value; }
            get { return m_sUniqueSymbolAPI; }
        }
        [Field("NoMDEntries")]
        public short NoMDEntries
        {
            set { m_NoMDEntries = value; }
            get { return m_NoMDEntries; }
        }
        [Field("MDEntryType")]
        public string MDEntryType
        {
            set { m_MDEntryType = value; }
            get { return m_MDEntryType; }
        }
        
        
        [Field("Exchange_Product")]
        public string Exchange_Product
        {
            set { m_Exch_Prod = value; }
            get { return m_Exch_Prod; }
        }

        /// <summary>
        /// Returns a new empty BidInfo only when MDEntryType is "0"; every other value, null
        /// included, yields null, which callers must handle.
        /// </summary>
        public BaseObject GetObjectForMdEnry()
        {
            if (m_MDEntryType == "0")
            {
                return new BidInfo();
            }
            return null;
        }

        #region Property Changed
        /// <summary>
        /// Custom accessors update _propertyChanged without a lock, so handlers can be added or
        /// removed from several threads at once.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler oldHandler;
                PropertyChangedEventHandler currentHandler = _propertyChanged;

                // Builds the combined delegate from the value last read and publishes it only if
                // the field still holds that value. If another thread changed it first,
                // CompareExchange returns the newer delegate and the loop retries with it, so no
                // concurrent subscription is lost.
                do
                {
                    oldHandler = currentHandler;
                    PropertyChangedEventHandler newHandler =
                    (PropertyChangedEventHandler)Delegate.Combine(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange<PropertyChangedEventHandler>(
                    ref _propertyChanged, newHandler, oldHandler);
                } while (currentHandler != oldHandler);
            }
            // Same compare-and-retry loop as add, using Delegate.Remove; removing a handler that
            // is not subscribed leaves the list unchanged.
            remove
            {
                PropertyChangedEventHandler oldHandler;
                PropertyChangedEventHandler currentHandler = _propertyChanged;

                do
                {
                    oldHandler = currentHandler;
                    PropertyChangedEventHandler newHandler =
                    (PropertyChangedEventHandler)Delegate.Remove(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange<PropertyChangedEventHandler>(
                    ref _propertyChanged, newHandler, oldHandler);
                } while (currentHandler != oldHandler);
            }
        }
        /// <summary>
        /// Raises PropertyChanged with this object as sender and the given name; does nothing when
        /// no handler is attached.
        /// </summary>
        private void Notify(string property)
        {
            if (_propertyChanged != null)
                _propertyChanged(this, new PropertyChangedEventArgs(property));
        }
        #endregion
    }
}
