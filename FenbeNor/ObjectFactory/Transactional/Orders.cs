/*
 * Holds one order's data as bindable properties and, for basket orders, turns an amount, a
 * percentage weight and a last traded price into a whole-unit quantity and value. Many setters
 * store the value and then call Notify, which raises PropertyChanged under a fixed name, usually
 * the one in the property's FieldAttribute. A basket line is prepared by setting IsBasketOrder and
 * Weightage and then calling SetUniqueSymbol. SetUniqueSymbol takes the price from the
 * CacheManager instrument master. If that price is still zero, it subscribes to the instrument's
 * TradeInfo, and TradeInfo_PropertyChanged finishes the calculation and raises LTPProcess once.
 * Active switches a basket line in or out.
 */
using System;
using FenbeNor.CacheManager;
using Dapfor.Net.Data;
using System.ComponentModel;
         
namespace FenbeNor.ObjectFactory.Transactional
{
    /// <summary>
    /// Marked Serializable so an order can go through binary serialization. The PropertyChanged
    /// event at the end of the class has its backing field excluded with NonSerialized, so the
    /// listeners of a serialized order are not stored with its state.
    /// </summary>
    [Serializable]
    public class Orders : BaseObject, INotifyPropertyChanged, FenbeNor.Interfaces.ICurrencyFinder
    {
        /// <summary>
        /// Raised only from TradeInfo_PropertyChanged, after a late price has been applied, with
        /// the instrument's UniqueSymbol and the text "Remove". The handler then sets the event to
        /// null, which drops every subscriber at once. A caller that wants the next such callback
        /// has to subscribe again before the next SetUniqueSymbol call that returns true.
        /// </summary>
        public event ScriptOperations LTPProcess;

        #region Variable Declarations

        /// <summary>
        /// Read by StrategyNo, which derives its result from the first five characters of this
        /// value.
        /// </summary>
        private string m_sClientOrderID;
        private string m_sClientID;
        private string m_sAssignedTo;
        private short m_sNoOfOrderLegs;
        private short m_sOrderLegNo;
        private string m_sSymbol;
        private string m_sProduct;
        private string m_sCiffCode;
        private string m_sExDestination;
        private string m_sCashMargin;
        private string m_sOrderType;
        private string m_sSide;
        private double m_lPrice;
        private double m_lStopPrice;
        private long m_lMktProtectionPercent;
        private long m_lOrderQty;
        private long m_lMaxFloor;
        private long m_lMinQty;
        private string m_sExecInst;
        private string m_sOrderCapacity;
        private string m_sTimeInForce;
        private long m_lExpiryDate;
        /// <summary>
        /// Holds the local form of m_lExpiryDate, written through ExpiryDateFormatted by the
        /// ExpiryDate setter. It keeps its previous value when that conversion throws.
        /// </summary>
        private DateTime m_dExpiryDate;
        private string m_sApplicationType;
        private string m_sPriceViolateOverrideFlag;
        private string m_sSettlorID;
        private string m_sReferenceID;
        private string m_sOrderID;
        private long m_lRemainingQty;
        private long m_lCummulativeQty;
        private long m_lExchSubmitDate;
        private long m_lRejectCode;
        private string m_sOrderStatus;
        private string m_sAROrderStatus;
        private string m_sOrderSubStatus;
        private string m_sBrokerClientType;
        private long m_lExchLMDate;
        private long m_lExchLMTime;
        /// <summary>
        /// Holds the text that the ExchLMTime setter builds from the converted server time in the
        /// dd/MM/yyyy HH:mm:ss pattern.
        /// </summary>
        private string m_dExchLMTime;
        private long m_lTransactionDate;
        private long m_lTransactionTime;
        private long m_lShortQty;
        private double m_lShortLimit;
        private short m_sExchRemarksLen;
        private string m_sExchRemarks;
        private string m_sRejectSource;
        private string m_sOriginalOrderID;
        private string m_sRejectedBy;
        private string m_sCancelRejResTo;
        private long m_lCancelledQty;
        private string m_sDealerID;
        private string m_sLocationID;
        private string m_sOrderCollectFlag;
        private string m_sAction;
        private string m_sBoardID;
        private string m_sTradeID;
        private string m_sExchTradeRefID;
        private long m_lAvgTradePrice;
        private long m_lSettlementNo;
        private string m_sContraBrokerID;
        private string m_sSecondaryOrderID;
        /// <summary>
        /// Starts at 1 instead of 0 or the constructor's -9999999999. Only RefSeqNoOfRecords reads
        /// or writes it.
        /// </summary>
        private long m_shRefSeqNoOfRecords = 1;
        private string m_sDownloadType;
        private long m_lLastTransactionDate;
        private long m_lLastTransactionTime;
        private string m_sEndOfBlock;
        private short m_shNoOfRecords;
        private string m_sLastModifiedUserId;
        private string m_sDisplaySymbol;
        private string m_sExchangeSymbol;
        private long m_lDisclosedQty;
        private long m_lDisclosedRemainingQty;
        private long m_lExecutedQty;
        private double m_lAvgExecutedPrice;
        private string m_sAccountNo;
        private long m_lLastModifiedDate;
        private long m_lLastModifiedTime;
        private long m_lTradedQty;
        private long m_lTradedPrice;
        private long m_lTotalTradedQty;
        private double m_lBrokerage;
        private long m_lQueryStartDate;
        private long m_lQueryEndtDate;
        private long m_lRejectedQty;
        private string m_sOrderEvent;
        private long m_lTotalExecutedQty;
        private long m_lStartDate;
        private long m_lEndDate;
        private string m_sBuySymbol;
        private string m_sSellSymbol;
        private string m_sBuyDisplaySymbol;
        private string m_sSellDisplaySymbol;
        private string m_sAccountCode;
        private string m_sClientName;
        private long m_lConvertedOrderQty;
        private string m_sForcedFlag;
        private string m_sInstrumentGroup;
        private bool m_sIsSpreadContract;

        

        private double m_OrderValue;
        private double m_TradeValue;
        private string m_TempPrice;
        private long m_RecSize;
        private string m_RejReason;
        private long m_lTradedDate;
        private string m_sBehalfOfUser;
        private long m_lApplicationNumber;
        private double m_lCseFees;

        /// <summary>
        /// Created empty by the constructor so that AddOrderHistoryInfo and ClearOrderHistoryInfo
        /// work on a new order. The OrderHistoryInfoList setter can replace it, including with
        /// null, and after that both methods throw NullReferenceException.
        /// </summary>
        private BindingList<BaseObject> m_OrderHistoryInfoList;
        private double m_lcommission;
        private double m_lAccruedInterest;
        private double m_lExecutedYield;
        private double m_lYield;
        private double m_lEffYield;

        private long m_lExecutedPrice;

        private string m_sReason;
        private string m_sTraderID;
        private long m_lHiddenSize;
        private string m_sInsDisplaySymbol;
        private string m_sSettlementType;
        private long m_lConvertedPrice;
        private long m_lConvertedValue;

        private string m_sSORDetail;
        private double m_OrderPrice;
        private string _sExDestinationDisplay;

        private long m_lStrategyID;
        private string m_sStrategyOrderCode;
        private long m_lLot;
        private string m_sMoneyNess;
        private string m_sOptionType;
        private string m_sStrategyNo;
        private double m_dStrikePrice;
        private double m_lTotalQty;

        private string m_sLastModifiedTimeFormatted;
        private string m_sExpiryDateLocal;

        private string m_sTransactionTimeLocal;
        private string m_sTransactionDateLocal;

        private string m_sAlgOrderType;
        private string m_sAlgExecType;
        private string m_sExchOrderRefID;
        private double m_lProtectionPrice;
        private string m_sReqType;
        private string m_sParentOrderID;
        private long m_lVolume;
        private long m_lTotalTurnover;
        private string m_lMktSnapshotID;
        private short m_lSymbolLength;
        private long _fenbeNorLMDate;
        private long _fenbeNorLMTime;
        /// <summary>
        /// The FenbeNorLMDate and FenbeNorLMTime setters fill these two fields directly, without
        /// raising the names of the Formatted properties.
        /// </summary>
        private DateTime _fenbeNorLMDateFormatted;  
        private string _fenbeNorLMTimeFormatted;
        private string m_sRejectedReason;

        /// <summary>
        /// Holds the percentage share of the basket amount. CalculateQty_OrderValue divides it by
        /// 100, so 25 means a quarter of _orderAmount. A zero here makes the Active setter and the
        /// public CalculateQty_OrderValue skip recalculation.
        /// </summary>
        private double _weightage;
        private double _adjustedWeightage;
        /// <summary>
        /// Holds the last traded price and serves as the divisor in the basket formula.
        /// SetUniqueSymbol and TradeInfo_PropertyChanged write it directly without Notify("LTP"),
        /// so only the LTP setter announces a change.
        /// </summary>
        private double _ltp;
        private bool _active;
        /// <summary>
        /// Holds the basket amount, which has no property of its own. Only SetUniqueSymbol (when
        /// the symbol is in the instrument master) and CalculateQty_OrderValue(double) write it.
        /// </summary>
        private double _orderAmount;
        private string _basketStatus;
        private string _statusErrorCode;
        /// <summary>
        /// CalculateQty_OrderValue sets this to amount × weight / 100. Deactivating a basket line
        /// zeroes AdjustedDistributedValue but leaves this value in place.
        /// </summary>
        private double _distributedValue;
        private double _adjustedDistributedValue;

        /// <summary>
        /// Gives a new order its starting Status text. Later changes through the Status setter are
        /// announced.
        /// </summary>
        private string status = "Not Submitted";
        private System.Globalization.CultureInfo provider = System.Globalization.CultureInfo.InvariantCulture;
        #endregion Variable Declarations

        /// <summary>
        /// Gives most numeric fields the same starting value, -9999999999, instead of the type
        /// default. Fields left out, such as HiddenSize, ProtectionPrice, Volume, TotalTurnover,
        /// Lot, StrikePrice, TotalQty and AccruedInterest, keep 0. The fields are written directly,
        /// so no PropertyChanged is raised, and code that tests a listed field for 0 will not match
        /// it until something assigns that field.
        /// </summary>
        public Orders()
        {
            m_OrderHistoryInfoList = new BindingList<BaseObject>();
            m_lPrice = -9999999999;
            m_lStopPrice = -9999999999;
            m_lMktProtectionPercent = -9999999999;
            m_lOrderQty = -9999999999;
            m_lMaxFloor = -9999999999;
            m_lMinQty = -9999999999;
            m_lExpiryDate = -9999999999;
            m_lRemainingQty = -9999999999;
            m_lCummulativeQty = -9999999999;
            m_lExchSubmitDate = -9999999999;
            m_lRejectCode = -9999999999;
            m_lExchLMDate = -9999999999;
            m_lExchLMTime = -9999999999;
            m_lTransactionDate = -9999999999;
            m_lTransactionTime = -9999999999;
            m_lShortQty = -9999999999;
            m_lShortLimit = -9999999999;
            m_lCancelledQty = -9999999999;
            m_lAvgTradePrice = -9999999999;
            m_lSettlementNo = -9999999999;
            m_lLastTransactionDate = -9999999999;
            m_lLastTransactionTime = -9999999999;
            m_lDisclosedQty = -9999999999;
            m_lDisclosedRemainingQty = -9999999999;
            m_lExecutedQty = -9999999999;
            m_lAvgExecutedPrice = -9999999999;
            m_lLastModifiedDate = -9999999999;
            m_lLastModifiedTime = -9999999999;
            m_lTradedQty = -9999999999;
            m_lTradedPrice = -9999999999;
            m_lTotalTradedQty = -9999999999;
            m_lBrokerage = -9999999999;
            m_lQueryStartDate = -9999999999;
            m_lQueryEndtDate = -9999999999;
            m_lRejectedQty = -9999999999;
            m_lTotalExecutedQty = -9999999999;
            m_lStartDate = -9999999999;
            m_lEndDate = -9999999999;
            m_lConvertedOrderQty = -9999999999;
            m_OrderValue = -9999999999;
            m_TradeValue = -9999999999;
            m_RecSize = -9999999999;
            m_lTradedDate = -9999999999;
            m_lCseFees = -9999999999;
            m_lcommission = -9999999999;
            m_lYield = -9999999999;
            m_lEffYield = -9999999999;
            m_lExecutedYield = -9999999999;
            m_lExecutedPrice = -9999999999;
            m_lConvertedPrice = -9999999999;
            m_lConvertedValue = -9999999999;
            // OrderPrice is set explicitly to 0, which is the same as its default.
            m_OrderPrice = 0;
            // _totExecutedQty and _carryforwardQty are declared further down with an initializer
            // of 0. Field initializers run before this body, so these assignments are the values a
            // new order actually starts with.
            _totExecutedQty = -9999999999;
            _carryforwardQty = -9999999999;
        }

        /// <summary>
        /// Raises no notification. It gates both the Active setter's side effects and the private
        /// CalculateQty_OrderValue, so it must be true before Active, SetUniqueSymbol or a price
        /// callback can change quantities. Setting it later does not recompute anything.
        /// </summary>
        public bool IsBasketOrder
        {
            get { return _isBasketOrder; }
            set
            {
                _isBasketOrder = value;
            }
        }

         
        /// <summary>
        /// The Active setter writes "Ignored By User" here when a basket line is switched off with
        /// no code. It clears only that exact text when the line is switched back on.
        /// </summary>
        [FieldAttribute("StatusErrorCode")]
        public string StatusErrorCode
        {
            get { return _statusErrorCode; }
            set
            {
                _statusErrorCode = value;
                Notify("StatusErrorCode");
            }
        }
        [FieldAttribute("BasketStatus")]
        public string BasketStatus
        {
            get { return _basketStatus; }
            set
            {
                _basketStatus = value;
                Notify("BasketStatus");
            }
        }
        /// <summary>
        /// The setter only stores and announces the value. It does not recompute OrderQty, so set
        /// it before SetUniqueSymbol, or call CalculateQty_OrderValue(double) afterwards.
        /// </summary>
        [FieldAttribute("Weightage")]
        public double Weightage
        {
            get { return _weightage; }
            set
            {
                _weightage = value;
                Notify("Weightage");
            }
        }
        /// <summary>
        /// Nothing in this class computes AdjustedWeightage or AdjustedDistributedValue. The Active
        /// setter only zeroes them when a basket line is switched off.
        /// </summary>
        [FieldAttribute("AdjustedWeightage")]
        public double AdjustedWeightage
        {
            get { return _adjustedWeightage; }
            set
            {
                _adjustedWeightage = value;
                Notify("AdjustedWeightage");
            }
        }
        [FieldAttribute("DistributedValue")]
        public double DistributedValue
        {
            get { return _distributedValue; }
            set
            {
                _distributedValue = value;
                Notify("DistributedValue");
            }
        }
        [FieldAttribute("AdjustedDistributedValue")]
        public double AdjustedDistributedValue
        {
            get { return _adjustedDistributedValue; }
            set
            {
                _adjustedDistributedValue = value;
                Notify("AdjustedDistributedValue");
            }
        }
        /// <summary>
        /// The setter stores and announces the price but does not recompute OrderQty or OrderValue,
        /// unlike the price paths in SetUniqueSymbol and TradeInfo_PropertyChanged.
        /// </summary>
        [FieldAttribute("LTP")]
        public double LTP
        {
            get { return _ltp; }
            set
            {
                _ltp = value;
                Notify("LTP");
            }
        }
        [FieldAttribute("Status")]
        public string Status
        {
            get { return status; }
            set
            {
                status = value;
                Notify("Status");
            }
        }
        [FieldAttribute("Active")]
        public bool Active
        {
            get { return _active; }
            set
            {
                _active = value;
                // Notify runs before the basket side effects below, so a listener reacting to
                // "Active" still sees the old OrderQty and StatusErrorCode.
                Notify("Active");

                // For a non-basket order the setter stops here, and Active is only a flag.
                if (_isBasketOrder)
                {
                    if (_active)
                    {
                        // Only the text this setter writes is cleared, so a code set by other code
                        // survives re-activation.
                        if (StatusErrorCode == "Ignored By User")
                            StatusErrorCode = string.Empty;
                    }
                    else
                    {
                        // Any other code already present is kept rather than overwritten.
                        if (string.IsNullOrEmpty(StatusErrorCode))
                            StatusErrorCode = "Ignored By User";

                    }
                    if (_active)
                    {
                        // All three inputs must be non-zero. If any is still 0, for example while
                        // the price has not arrived, the line keeps its current OrderQty and
                        // OrderValue, which may be the zeros written when it was switched off.
                        if (_orderAmount != 0 && _weightage != 0 && _ltp != 0)
                        {
                            CalculateQty_OrderValue();
                        }
                    }
                    else
                    {
                        // Switching off zeroes these four through their setters, raising a
                        // notification for each. Weightage, LTP and DistributedValue are left as
                        // they were, so switching back on can recompute from them.
                        OrderQty = 0;
                        OrderValue = 0;
                        AdjustedWeightage = 0;
                        AdjustedDistributedValue = 0;
                    }
                }
            }
        }
        /// <summary>
        /// Binds a basket line to an instrument and returns true only when the cached last price is
        /// 0, meaning the line must wait for a live price. OrderValue is reset to 0 first, even
        /// when the symbol is unknown. If the symbol is not a key of the instrument master, nothing
        /// else changes, the amount is not stored, and false is returned. Any exception is
        /// swallowed, and the result is whatever FetchLive held at that moment.
        /// </summary>
        public bool SetUniqueSymbol(string USymbol, double OrderAmount)
        {
            bool FetchLive = false; 
            try
            {
                OrderValue=0;
                // The key is checked first so that an unknown symbol gives false instead of an
                // exception from the indexer.
                if(FenbeNor.CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(USymbol))
                {
                    // These fields are written directly, so listeners of UniqueSymbol and
                    // UniqueSymbolAPI are not notified.
                    m_sUniqueSymbol = USymbol;
                    m_sUniqueSymbolAPI = FenbeNor.CacheManager.CacheManager.GetInstrumentMaster[USymbol].StockItemData.UniqueSymbolAPI;
                    _orderAmount = OrderAmount;
                    // A price of exactly 0 takes the live path. Any other value, negative
                    // included, is used at once.
                    if (FenbeNor.CacheManager.CacheManager.GetInstrumentMaster[USymbol].MarketItemData.TradeInfo.MarketTradePrice == 0)
                    {

                            // The handler is removed before it is added, so a repeat call for the
                            // same symbol while still waiting does not leave this order with two
                            // subscriptions. Removing a handler that is not attached does nothing.
                            FenbeNor.CacheManager.CacheManager.GetInstrumentMaster[USymbol].MarketItemData.TradeInfo.PropertyChanged -= new PropertyChangedEventHandler(TradeInfo_PropertyChanged);
                            FenbeNor.CacheManager.CacheManager.GetInstrumentMaster[USymbol].MarketItemData.TradeInfo.PropertyChanged += new PropertyChangedEventHandler(TradeInfo_PropertyChanged);
                          FetchLive = true;
                    }
                    else
                    {
                        // Unlike the public overload, this path does not check that amount and
                        // weight are non-zero, and with Weightage 0 the quantity comes out 0.
                        // Example: amount 100000, Weightage 25 and price 40 give OrderQty 625 and
                        // OrderValue 25000.
                        _ltp = FenbeNor.CacheManager.CacheManager.GetInstrumentMaster[USymbol].MarketItemData.TradeInfo.MarketTradePrice;
                        CalculateQty_OrderValue();
                    }
                }
            }
            catch { }
            return FetchLive;
        }

        /// <summary>
        /// Completes the wait that SetUniqueSymbol set up. On a MarketTradePrice change it copies
        /// the price into _ltp, detaches itself, recomputes the basket figures and raises
        /// LTPProcess. Changes to other properties, or a sender that is not a
        /// MarketDetails.TradeInfo, are ignored and leave the subscription in place.
        /// </summary>
        private void TradeInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender != null && e.PropertyName == "MarketTradePrice")
            {
                FenbeNor.ObjectFactory.MarketDetails.TradeInfo tradeInfo = sender as FenbeNor.ObjectFactory.MarketDetails.TradeInfo;
                if(tradeInfo!=null)
                {
                    // The price is taken without a zero check. A change to 0 is still accepted,
                    // and the recalculation then leaves OrderQty as it was.
                    _ltp = tradeInfo.MarketTradePrice;
                    // The handler is removed from the entry that tradeInfo.UniqueSymbol finds in
                    // the instrument master. If that symbol is no longer a key, the subscription
                    // stays and later price changes run this handler again.
                    if (FenbeNor.CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(tradeInfo.UniqueSymbol))
                    {
                        FenbeNor.CacheManager.CacheManager.GetInstrumentMaster[tradeInfo.UniqueSymbol].MarketItemData.TradeInfo.PropertyChanged -= new PropertyChangedEventHandler(TradeInfo_PropertyChanged);
                    }
                    CalculateQty_OrderValue();
                    if (LTPProcess != null)
                    {
                        LTPProcess(tradeInfo.UniqueSymbol, "Remove");
                        LTPProcess = null;
                    }
                }
            }
        }

        /// <summary>
        /// Holds the core basket formula and does nothing for non-basket orders. It computes
        /// OrderQty = floor(amount × weight / 100 ÷ price), OrderValue = price × OrderQty and
        /// DistributedValue = amount × weight / 100. Example: amount 100000, weight 25 and price 30
        /// give 25000 / 30 = 833.33, so OrderQty is 833, OrderValue is 24990 and DistributedValue
        /// is 25000.
        /// </summary>
        private void CalculateQty_OrderValue()
        {
            if (_isBasketOrder)
            {
                // With a zero price the division is skipped and OrderQty keeps its previous value,
                // but OrderValue and DistributedValue are still rewritten.
                if (_ltp != 0)
                {
                    // Math.Floor rounds toward negative infinity before the cast, so for positive
                    // inputs OrderValue falls short of DistributedValue by less than one price, as
                    // in the 10 left over in the example above.
                    OrderQty = (long)Math.Floor((_orderAmount * (_weightage / 100) / _ltp));
                }
                OrderValue = _ltp * OrderQty;
                DistributedValue = _orderAmount * (_weightage / 100);
            }
        }
        /// <summary>
        /// Stores the new amount in every case but recalculates only when amount, weight and price
        /// are all non-zero. Otherwise the earlier OrderQty, OrderValue and DistributedValue stay.
        /// On a non-basket order it only updates the stored amount.
        /// </summary>
        public void CalculateQty_OrderValue(double orderAmount)
        {
            _orderAmount = orderAmount;
            if (_orderAmount != 0 && _weightage != 0 && _ltp != 0)
            {
                CalculateQty_OrderValue();
            }
        }


        /// <summary>
        /// This property and the next four have no FieldAttribute and raise no notification, so a
        /// bound view does not refresh when they change.
        /// </summary>
        string _timeInForceDisplay;
        public string TimeInForceDisplay
        {
            get { return _timeInForceDisplay; }
            set
            {
                _timeInForceDisplay = value;
            }
        }
        string _shortSellFlag;
        public string ShortSellFlag
        {
            get { return _shortSellFlag; }
            set
            {
                _shortSellFlag = value;
            }
        }
        string _mmSide;
        public string MMSide
        {
            get { return _mmSide; }
            set
            {
                _mmSide = value;
            }
        }

        string _priceTempBuy;
        public string PriceTempBuy
        {
            get { return _priceTempBuy; }
            set
            {
                _priceTempBuy = value;
            }
        }

        string _priceTempSell;
        public string PriceTempSell
        {
            get { return _priceTempSell; }
            set
            {
                _priceTempSell = value;
            }
        }

        /// <summary>
        /// The buy and sell quantity and price fields below start at 0 through their initializers,
        /// and the constructor does not touch them.
        /// </summary>
        long _buyOrderQty = 0;
        [FieldAttribute("BuyOrderQty")]
        public long BuyOrderQty
        {
            get { return _buyOrderQty; }
            set
            {
                _buyOrderQty = value;
                Notify("BuyOrderQty");
            }
        }
        long _sellOrderQty = 0;
        [FieldAttribute("SellOrderQty")]
        public long SellOrderQty
        {
            get { return _sellOrderQty; }
            set
            {
                _sellOrderQty = value;
                Notify("SellOrderQty");
            }
        }

        double _buyPrice = 0;
        [FieldAttribute("BuyPrice")]
        public double BuyPrice
        {
            get { return _buyPrice; }
            set
            {
                _buyPrice = value;
                Notify("BuyPrice");
            }
        }

        double _sellPrice = 0;
        [FieldAttribute("SellPrice")]
        public double SellPrice
        {
            get { return _sellPrice; }
            set
            {
                _sellPrice = value;
                Notify("SellPrice");
            }
        }

     

        long _elapsedTime = 0;
        [FieldAttribute("ElapsedTime")]
        public long ElapsedTime
        {
            get { return _elapsedTime; }
            set
            {
                _elapsedTime = value;
                Notify("ElapsedTime");
            }
        }

      

        int _clientReferenceID = 0;
        [FieldAttribute("ClientReferenceID")]
        public int ClientReferenceID
        {
            get { return _clientReferenceID; }
            set
            {
                _clientReferenceID = value;
                Notify("ClientReferenceID");
            }
        }

       
        /// <summary>
        /// ChannelID, SequenceNumber, OfficeID and OrderPrice carry a FieldAttribute, but their
        /// setters do not call Notify.
        /// </summary>
        int _channelID = 0;
        [FieldAttribute("ChannelID")]
        public int ChannelID
        { 
            get { return _channelID; }
            set { _channelID = value; }
        }


        long _sequenceNumber = 0;
        [FieldAttribute("SequenceNumber")]
        public long SequenceNumber
        { 
            get { return _sequenceNumber; }
            set { _sequenceNumber = value; }
        }

       

        string _officeID;
        [FieldAttribute("OfficeID")]
        public string OfficeID
        {
            get { return _officeID; }
            set { _officeID = value; }
        }

      


        [FieldAttribute("OrderPrice")]
        public double OrderPrice
        {
            get { return m_OrderPrice; }
            set { m_OrderPrice = value; }
        }


        /// <summary>
        /// The formatted date is written to its field rather than through FenbeNorLMDateFormatted, so
        /// only "FenbeNorLMDate" is announced. There is no try here, unlike ExpiryDate, so anything
        /// the conversion throws reaches the caller.
        /// </summary>
        [FieldAttribute("FenbeNorLMDate")]
        public long FenbeNorLMDate
        {
            get { return _fenbeNorLMDate; }
            set
            {
                _fenbeNorLMDate = value;
                
               _fenbeNorLMDateFormatted = CacheManager.CacheManager.ConvertServerDateToLocal(value);
              

                Notify("FenbeNorLMDate");
            }
        }

        [FieldAttribute("FenbeNorLMTime")]
        public long FenbeNorLMTime
        {
            get { return _fenbeNorLMTime; }
            set
            {
                _fenbeNorLMTime = value;
                // The field is set directly, so "FenbeNorLMTimeFormatted" is not announced. The
                // format uses the current culture's date and time separators.
                _fenbeNorLMTimeFormatted = CacheManager.CacheManager.ConvertServerTimeToLocal(value).ToString("dd/MM/yyyy HH:mm:ss");
                Notify("FenbeNorLMTime");
            }
        }

        /// <summary>
        /// This setter and the one for FenbeNorLMTimeFormatted can also be written directly.
        /// Nothing converts back, so these values can then differ from FenbeNorLMDate and
        /// FenbeNorLMTime.
        /// </summary>
        [FieldAttribute("FenbeNorLMDateFormatted")]
        public DateTime FenbeNorLMDateFormatted
        {
            get { return _fenbeNorLMDateFormatted; }
            set
            {
                _fenbeNorLMDateFormatted = value;
                Notify("FenbeNorLMDateFormatted");
            }
        }

        [FieldAttribute("FenbeNorLMTimeFormatted")]
        public string FenbeNorLMTimeFormatted
        {
            get { return _fenbeNorLMTimeFormatted; }
            set
            {
                _fenbeNorLMTimeFormatted = value;
                Notify("FenbeNorLMTimeFormatted");
            }
        }


        [FieldAttribute("TotalTurnover")]
        public long TotalTurnover
        {
            get { return m_lTotalTurnover; }
            set { m_lTotalTurnover = value; Notify("TotalTurnover"); }
        }

        [FieldAttribute("Volume")]
        public long Volume
        {
            get { return m_lVolume; }
            set { m_lVolume = value; Notify("Volume"); }
        }

        [FieldAttribute("ParentOrderID")]
        public string ParentOrderID
        {
            get { return m_sParentOrderID; }
            set { m_sParentOrderID = value; Notify("ParentOrderID"); }
        }


        public short SymbolLength
        {
            get { return m_lSymbolLength; }
            set
            {
                m_lSymbolLength = value;
            }
        }

        public string ReqType
        {
            get { return m_sReqType; }
            set
            {
                m_sReqType = value;
            }
        }

        /// <summary>
        /// Reads and writes m_sExchOrderRefID. The property and field names differ, so follow the
        /// field when tracing where the value is set.
        /// </summary>
        public string OrderRefID
        {
            get { return m_sExchOrderRefID; }
            set
            {
                m_sExchOrderRefID = value;
            }
        }



        [FieldAttribute("ProtectionPrice")]
        public double ProtectionPrice
        {
            get { return m_lProtectionPrice; }
            set { m_lProtectionPrice = value; Notify("ProtectionPrice"); }
        }

        public string AlgExecType
        {
            get { return m_sAlgExecType; }
            set
            {
                 m_sAlgExecType = value;
            }
        }

        public string AlgOrderType
        {
            get { return m_sAlgOrderType; }
            set
            {
                m_sAlgOrderType = value;
            }
        }

        public string MktSnapshotID
        {
            get { return m_lMktSnapshotID; }
            set
            {
                m_lMktSnapshotID = value;
            }
        }

        public double CseFees
        {
            get { return this.m_lCseFees; }
            set
            {
                this.m_lCseFees = value;
            }
        }

        public long ExecutedPrice
        {
            get
            {
                return m_lExecutedPrice;
            }
            set
            {
                m_lExecutedPrice = value;
            }
        }

        public long ConvertedPrice
        {
            get { return this.m_lConvertedPrice; }
            set { this.m_lConvertedPrice = value; }
        }

        public long ConvertedValue
        {
            get { return this.m_lConvertedValue; }
            set { this.m_lConvertedValue = value; }
        }

        public string SORDetails
        {
            get { return this.m_sSORDetail; }
            set { this.m_sSORDetail = value; }
        }
        public string ExDestinationDisplay
        {
            get { return this._sExDestinationDisplay; }
            set { this._sExDestinationDisplay = value; }
        }

        public long RefSeqNoOfRecords
        {
            get { return this.m_shRefSeqNoOfRecords; }
            set { this.m_shRefSeqNoOfRecords = value; }
        }

        public BindingList<BaseObject> OrderHistoryInfoList
        {
            get { return this.m_OrderHistoryInfoList; }
            set
            {
                this.m_OrderHistoryInfoList = value;

            }
        }

        private string m_sUniqueSymbol;

        /// <summary>
        /// SetUniqueSymbol also writes this field directly. Neither path notifies listeners, unlike
        /// the UniqueSymbolAPI setter.
        /// </summary>
        public string UniqueSymbol
        {
            get { return m_sUniqueSymbol; }
            set { m_sUniqueSymbol = value; }
        }
        string _bulkOrderFlag = string.Empty;
        [FieldAttribute("BulkOrderFlag")]
        public string BulkOrderFlag
        {

            get { return _bulkOrderFlag; }
            set { _bulkOrderFlag = value; Notify("BulkOrderFlag"); }
        }

        private string m_sUniqueSymbolAPI;
        [FieldAttribute("UniqueSymbolAPI")]
        public string UniqueSymbolAPI
        {

            get { return m_sUniqueSymbolAPI; }
            set { m_sUniqueSymbolAPI = value; Notify("UniqueSymbolAPI"); }
        }
        public bool IsCurrency { get; set; }
               

        [FieldAttribute("OrderID")]
        public string OrderID
        {

            get { return m_sOrderID; }
            set { m_sOrderID = value; Notify("OrderID"); }
        }

        [FieldAttribute("ClientOrderID")]
        public string ClientOrderID
        {
            get { return m_sClientOrderID; }
            set { m_sClientOrderID = value; Notify("ClientOrderID"); }
        }

        [FieldAttribute("SecondaryOrderID")]

        public string SecondaryOrderID
        {
            get { return m_sSecondaryOrderID; }
            set { m_sSecondaryOrderID = value; Notify("SecondaryOrderID"); }
        }


        [FieldAttribute("NoOfOrderLegs")]
        public short NoOfOrderLegs
        {
            get { return m_sNoOfOrderLegs; }
            set { m_sNoOfOrderLegs = value; Notify("NoOfOrderLegs"); }
        }

        [FieldAttribute("OrderLegNo")]
        public short OrderLegNo
        {
            get { return m_sOrderLegNo; }
            set { m_sOrderLegNo = value; Notify("OrderLegNo"); }
        }

        [FieldAttribute("ClientID")]
        public string ClientID
        {
            get { return m_sClientID; }
            set { m_sClientID = value; Notify("ClientID"); }
        }

        [FieldAttribute("LastModifiedUserId")]
        public string LastModifiedUserId
        {
            get { return m_sLastModifiedUserId; }
            set { m_sLastModifiedUserId = value; Notify("LastModifiedUserId"); }
        }

        [FieldAttribute("AssignedTo")]
        public string AssignedTo
        {
            get { return m_sAssignedTo; }
            set { m_sAssignedTo = value; Notify("AssignedTo"); }
        }

        [FieldAttribute("Symbol")]
        public string Symbol
        {
            get { return m_sSymbol; }
            set { m_sSymbol = value; Notify("Symbol"); }
        }

        /// <summary>
        /// Announces changes as "DisplayName", the name in its FieldAttribute, not the property
        /// name. A listener keyed on "DisplaySymbol" will not see changes.
        /// </summary>
        [FieldAttribute("DisplayName")]
        public string DisplaySymbol
        {
            get
            {
                return m_sDisplaySymbol;
            }
            set { m_sDisplaySymbol = value; Notify("DisplayName"); }
        }

        [FieldAttribute("ExchangeSymbol")]
        public string ExchangeSymbol
        {
            get { return m_sExchangeSymbol; }
            set { m_sExchangeSymbol = value; Notify("ExchangeSymbol"); }
        }

        [FieldAttribute("Product")]
        public string Product
        {
            get { return m_sProduct; }
            set { m_sProduct = value; Notify("Product"); }
        }
        string _dummyProduct = null;
        [FieldAttribute("DummyProduct")]
        public string DummyProduct
        {
            get { return _dummyProduct; }
            set { _dummyProduct = value; Notify("DummyProduct"); }
        }

        /// <summary>
        /// Announces changes as "CIFFCode", the casing of its FieldAttribute, not that of the
        /// property name.
        /// </summary>
        [FieldAttribute("CIFFCode")]
        public string CiffCode
        {
            get { return m_sCiffCode; }
            set { m_sCiffCode = value; Notify("CIFFCode"); }
        }

        [FieldAttribute("ExDestination")]
        public string ExDestination
        {
            get { return m_sExDestination; }
            set { m_sExDestination = value; Notify("ExDestination"); }
        }

        [FieldAttribute("CashMargin")]
        public string CashMargin
        {
            get { return m_sCashMargin; }
            set { m_sCashMargin = value; Notify("CashMargin"); }
        }

        [FieldAttribute("OrderType")]
        public string OrderType
        {
            get { return m_sOrderType; }
            set { m_sOrderType = value; Notify("OrderType"); }
        }

        [FieldAttribute("Side")]
        public string Side
        {
            get { return m_sSide; }
            set { m_sSide = value; Notify("Side"); }
        }

        [FieldAttribute("Price")]
        public double Price
        {
            get { return m_lPrice; }
            set { m_lPrice = value; Notify("Price"); }
        }
        [FieldAttribute("Commission")]
        public double Commission
        {
            get { return this.m_lcommission; }
            set { this.m_lcommission = value; Notify("Commission"); }
        }
        [FieldAttribute("Yield")]
        public double Yield
        {
            get { return this.m_lYield; }
            set { this.m_lYield = value; Notify("Yield"); }
        }
        [FieldAttribute("EffectiveYield")]
        public double EffectiveYield
        {
            get { return this.m_lEffYield; }
            set { this.m_lEffYield = value; Notify("EffectiveYield"); }
        }

        [FieldAttribute("SettlementType")]
        public string SettlementType
        {
            get { return this.m_sSettlementType; }
            set { this.m_sSettlementType = value; Notify("SettlementType"); }
        }

        [FieldAttribute("InsDisplay")]
        public string InsDisplay
        {
            get { return this.m_sInsDisplaySymbol; }
            set { this.m_sInsDisplaySymbol = value; Notify("InsDisplay"); }
        }

        [FieldAttribute("HiddenSize")]
        public long HiddenSize
        {
            get { return this.m_lHiddenSize; }
            set { this.m_lHiddenSize = value; Notify("HiddenSize"); }
        }

        [FieldAttribute("TraderID")]
        public string TraderID
        {
            get { return this.m_sTraderID; }
            set { this.m_sTraderID = value; Notify("TraderID"); }
        }

        [FieldAttribute("AccruedInterest")]
        public double AccruedInterest
        {
            get { return this.m_lAccruedInterest; }
            set { this.m_lAccruedInterest = value; Notify("AccruedInterest"); }
        }

        [FieldAttribute("ExecutedYield")]
        public double ExecutedYield
        {
            get { return this.m_lExecutedYield; }
            set { this.m_lExecutedYield = value; Notify("ExecutedYield"); }
        }

        [FieldAttribute("Reason")]
        public string Reason
        {
            get { return this.m_sReason; }
            set { this.m_sReason = value; Notify("Reason"); }
        }

        [FieldAttribute("StopPrice")]
        public double StopPrice
        {
            get { return m_lStopPrice; }
            set { m_lStopPrice = value; Notify("StopPrice"); }
        }
        [FieldAttribute("MktProtectionPercent")]
        public long MktProtectionPercent
        {
            get { return m_lMktProtectionPercent; }
            set { m_lMktProtectionPercent = value; Notify("MktProtectionPercent"); }
        }

        /// <summary>
        /// Written by the basket calculation and zeroed when a basket line is switched off. It
        /// starts at -9999999999 until something assigns it.
        /// </summary>
        [FieldAttribute("OrderQty")]
        public long OrderQty
        {
            get { return m_lOrderQty; }
            set { m_lOrderQty = value; Notify("OrderQty"); }
        }
        [FieldAttribute("MaxFloor")]
        public long MaxFloor
        {
            get { return m_lMaxFloor; }
            set { m_lMaxFloor = value; Notify("MaxFloor"); }
        }

        [FieldAttribute("RemainingQty")]
        public long RemainingQty
        {
            get { return m_lRemainingQty; }
            set { m_lRemainingQty = value; Notify("RemainingQty"); }
        }

        [FieldAttribute("CummulativeQty")]
        public long CummulativeQty
        {
            get { return m_lCummulativeQty; }
            set { m_lCummulativeQty = value; Notify("CummulativeQty"); }
        }
        [FieldAttribute("ExchSubmitDate")]
        public long ExchSubmitDate
        {
            get { return m_lExchSubmitDate; }
            set { m_lExchSubmitDate = value; Notify("ExchSubmitDate"); }
        }
        [FieldAttribute("DisclosedQty")]
        public long DisclosedQty
        {
            get { return m_lDisclosedQty; }
            set { m_lDisclosedQty = value; Notify("DisclosedQty"); }
        }

        [FieldAttribute("DisclosedRemainingQty")]
        public long DisclosedRemainingQty
        {
            get { return m_lDisclosedRemainingQty; }
            set { m_lDisclosedRemainingQty = value; Notify("DisclosedRemainingQty"); }
        }
        [FieldAttribute("ExecutedQty")]
        public long ExecutedQty
        {
            get { return m_lExecutedQty; }
            set { m_lExecutedQty = value; Notify("ExecutedQty"); }
        }
        [FieldAttribute("AvgExecutedPrice")]
        public double AvgExecutedPrice
        {
            get { return m_lAvgExecutedPrice; }
            set { m_lAvgExecutedPrice = value; Notify("AvgExecutedPrice"); }
        }

        [FieldAttribute("MinQty")]
        public long MinQty
        {
            get { return m_lMinQty; }
            set { m_lMinQty = value; Notify("MinQty"); }
        }

        [FieldAttribute("ExecInst")]
        public string ExecInst
        {
            get { return m_sExecInst; }
            set { m_sExecInst = value; Notify("ExecInst"); }
        }


        [FieldAttribute("OrderCapacity")]
        public string OrderCapacity
        {
            get { return m_sOrderCapacity; }
            set { m_sOrderCapacity = value; Notify("OrderCapacity"); }
        }


        [FieldAttribute("TimeInForce")]
        public string TimeInForce
        {
            get { return m_sTimeInForce; }
            set { m_sTimeInForce = value; Notify("TimeInForce"); }
        }


        /// <summary>
        /// Has no FieldAttribute and no Notify of its own, so listeners learn of a change only
        /// through "ExpiryDateFormatted". The raw value is stored before conversion. If
        /// ConvertServerDateToLocal throws, the exception is dropped, ExpiryDate holds the new
        /// value and ExpiryDateFormatted keeps the old one.
        /// </summary>
        public long ExpiryDate
        {
            get { return m_lExpiryDate; }
            set
            {
                try
                {
                    {
                        m_lExpiryDate = value;
                        ExpiryDateFormatted = CacheManager.CacheManager.ConvertServerDateToLocal(value);
                    }
                }
                catch
                { }

            }
        }

        [FieldAttribute("ExpiryDateFormatted")]
        public DateTime ExpiryDateFormatted
        {
            get { return m_dExpiryDate; }
            set
            {
                m_dExpiryDate = value;
                Notify("ExpiryDateFormatted");
            }


        }

        [FieldAttribute("ApplicationType")]
        public string ApplicationType
        {
            get { return m_sApplicationType; }
            set { m_sApplicationType = value; Notify("ApplicationType"); }
        }

        [FieldAttribute("PriceViolateOverrideFlag")]
        public string PriceViolateOverrideFlag
        {
            get { return m_sPriceViolateOverrideFlag; }
            set { m_sPriceViolateOverrideFlag = value; Notify("PriceViolateOverrideFlag"); }
        }

        [FieldAttribute("RejectCode")]
        public long RejectCode
        {
            get { return m_lRejectCode; }
            set { m_lRejectCode = value; Notify("RejectCode"); }
        }
        [FieldAttribute("OrderStatus")]

        public string OrderStatus
        {
            get { return m_sOrderStatus; }
            set { m_sOrderStatus = value; Notify("OrderStatus"); }

        }
        [FieldAttribute("AROrderStatus")]
        public string AROrderStatus
        {
            get { return m_sAROrderStatus; }
            set { m_sAROrderStatus = value; Notify("AROrderStatus"); }
        }



        [FieldAttribute("OrderSubStatus")]
        public string OrderSubStatus
        {
            get { return m_sOrderSubStatus; }
            set { m_sOrderSubStatus = value; Notify("OrderSubStatus"); }
        }

        [FieldAttribute("AccountNo")]
        public string AccountNo
        {
            get { return m_sAccountNo; }
            set { m_sAccountNo = value; Notify("AccountNo"); }
        }

        [FieldAttribute("SettlementNo")]
        public long SettlementNo
        {
            get { return m_lSettlementNo; }
            set { m_lSettlementNo = value; Notify("SettlementNo"); }
        }

        [FieldAttribute("ContraBrokerID")]
        public string ContraBrokerID
        {
            get { return m_sContraBrokerID; }
            set { m_sContraBrokerID = value; Notify("ContraBrokerID"); }
        }

        [FieldAttribute("ExchLMDate")]
        public long ExchLMDate
        {
            get { return m_lExchLMDate; }
            set { m_lExchLMDate = value; Notify("ExchLMDate"); }
        }

        [FieldAttribute("ExchLMTime")]
        public long ExchLMTime
        {
            get { return m_lExchLMTime; }
            // Unlike FenbeNorLMTime, the text goes through the ExchLMTimeFormatted property, so
            // "ExchLMTimeFormatted" is announced before "ExchLMTime". Nothing catches a failed
            // conversion. In that case the raw value is already stored, but neither notification
            // is raised.
            set { m_lExchLMTime = value;  ExchLMTimeFormatted=CacheManager.CacheManager.ConvertServerTimeToLocal(value).ToString("dd/MM/yyyy HH:mm:ss");Notify("ExchLMTime"); }
        }

        [FieldAttribute("ExchLMTimeFormatted")]
        public string ExchLMTimeFormatted
        {
            get { return m_dExchLMTime; }
            set { m_dExchLMTime = value; Notify("ExchLMTimeFormatted"); }
        }
  

        [FieldAttribute("BrokerClientType")]
        public string BrokerClientType
        {
            get { return m_sBrokerClientType; }
            set { m_sBrokerClientType = value; Notify("BrokerClientType"); }
        }

        [FieldAttribute("SettlorID")]
        public string SettlorID
        {
            get { return m_sSettlorID; }
            set
            {
                // A null value is stored as it is. Otherwise leading and trailing NUL characters
                // are trimmed and any inner ones removed. The text is then cut at the first space,
                // unless that space is the first character. Example: "AB12 XYZ" followed by two
                // NULs becomes "AB12 XYZ" and then "AB12", while " AB12" keeps its leading space
                // because the space is at position 0.
                if (value != null)
                {
                    value = value.Trim(new char[] { '\0' }).Replace("\0", "");
                    int pos = 0;
                    pos = value.IndexOf(" ");
                    if (pos > 0)
                    {
                        m_sSettlorID = value.Substring(0, pos);
                    }
                    else
                    {
                        m_sSettlorID = value;
                    }
                }
                else
                {
                    m_sSettlorID = value;
                }
                Notify("SettlorID");
            }
        }

        [FieldAttribute("ReferenceID")]
        public string ReferenceID
        { 
            get { return m_sReferenceID; }
            set { m_sReferenceID = value; Notify("ReferenceID"); }
        }

        [FieldAttribute("LastModifiedDate")]
        public long LastModifiedDate
        {
            get { return m_lLastModifiedDate; }
            set { m_lLastModifiedDate = value; Notify("LastModifiedDate"); }
        }

        [FieldAttribute("LastModifiedTime")]
        public long LastModifiedTime
        {
            get { return m_lLastModifiedTime; }
            set { m_lLastModifiedTime = value; Notify("LastModifiedTime"); }
        }

        [FieldAttribute("TradeID")]
        public string TradeID
        {
            get { return m_sTradeID; }
            set { m_sTradeID = value; Notify("TradeID"); }
        }

        [FieldAttribute("ExchTradeRefID")]
        public string ExchTradeRefID
        {
            get { return m_sExchTradeRefID; }
            set { m_sExchTradeRefID = value; Notify("ExchTradeRefID"); }
        }

        [FieldAttribute("AvgTradePrice")]
        public long AvgTradePrice
        {
            get { return m_lAvgTradePrice; }
            set { m_lAvgTradePrice = value; Notify("AvgTradePrice"); }
        }

        [FieldAttribute("TradedQty")]
        public long TradedQty
        {
            get { return m_lTradedQty; }
            set { m_lTradedQty = value; Notify("TradedQty"); }
        }

        /// <summary>
        /// Announces changes as "TradePrice", matching its FieldAttribute, not the property name
        /// TradedPrice.
        /// </summary>
        [FieldAttribute("TradePrice")]
        public long TradedPrice
        {
            get { return m_lTradedPrice; }
            set { m_lTradedPrice = value; Notify("TradePrice"); }
        }

        [FieldAttribute("TotalTradedQty")]
        public long TotalTradedQty
        {
            get { return m_lTotalTradedQty; }
            set { m_lTotalTradedQty = value; Notify("TotalTradedQty"); }
        }

        [FieldAttribute("Brokerage")]
        public double Brokerage
        {
            get { return m_lBrokerage; }
            set { m_lBrokerage = value; Notify("Brokerage"); }
        }

        [FieldAttribute("QueryStartDate")]
        public long QueryStartDate
        {
            get { return m_lQueryStartDate; }
            set { m_lQueryStartDate = value; Notify("QueryStartDate"); }
        }

        [FieldAttribute("QueryEndtDate")]
        public long QueryEndtDate
        {
            get { return m_lQueryEndtDate; }
            set { m_lQueryEndtDate = value; Notify("QueryEndtDate"); }
        }

        [FieldAttribute("RejectedQty")]
        public long RejectedQty
        {
            get { return m_lRejectedQty; }
            set { m_lRejectedQty = value; Notify("RejectedQty"); }
        }

        [FieldAttribute("TotalExecutedQty")]
        public long TotalExecutedQty
        {
            get { return m_lTotalExecutedQty; }
            set { m_lTotalExecutedQty = value; Notify("TotalExecutedQty"); }
        }

        [FieldAttribute("OrderEvent")]
        public string OrderEvent
        {
            get { return m_sOrderEvent; }
            set { m_sOrderEvent = value; Notify("OrderEvent"); }
        }

        [FieldAttribute("StartDate")]
        public long StartDate
        {
            get { return m_lStartDate; }
            set { m_lStartDate = value; Notify("StartDate"); }
        }

        [FieldAttribute("EndDate")]
        public long EndDate
        {
            get { return m_lEndDate; }
            set { m_lEndDate = value; Notify("EndDate"); }
        }

        [FieldAttribute("DownloadType")]
        public string DownloadType
        {
            get { return m_sDownloadType; }
            set { m_sDownloadType = value; Notify("DownloadType"); }
        }

        [FieldAttribute("TransactionDate")]
        public long TransactionDate
        {
            get { return m_lTransactionDate; }
            set { m_lTransactionDate = value; Notify("TransactionDate"); }
        }

        [FieldAttribute("TransactionTime")]
        public long TransactionTime
        {
            get { return m_lTransactionTime; }
            set { m_lTransactionTime = value; Notify("TransactionTime"); }
        }

        [FieldAttribute("ShortQty")]
        public long ShortQty
        {
            get { return m_lShortQty; }
            set { m_lShortQty = value; Notify("ShortQty"); }
        }

        [FieldAttribute("ShortLimit")]
        public double ShortLimit
        {
            get { return m_lShortLimit; }
            set { m_lShortLimit = value; Notify("ShortLimit"); }
        }


        [FieldAttribute("ExchRemarksLen")]
        public short ExchRemarksLen
        {
            get { return m_sExchRemarksLen; }
            set { m_sExchRemarksLen = value; Notify("ExchRemarksLen"); }
        }

        [FieldAttribute("ExchRemarks")]
        public string ExchRemarks
        {
            get { return m_sExchRemarks; }
            set { m_sExchRemarks = value; Notify("ExchRemarks"); }
        }

        [FieldAttribute("RejectSource")]
        public string RejectSource
        {
            get { return m_sRejectSource; }
            set { m_sRejectSource = value; Notify("RejectSource"); }
        }

        [FieldAttribute("OriginalOrderID")]
        public string OriginalOrderID
        {
            get { return m_sOriginalOrderID; }
            set { m_sOriginalOrderID = value; Notify("OriginalOrderID"); }
        }

        [FieldAttribute("RejectedBy")]
        public string RejectedBy
        {
            get { return m_sRejectedBy; }
            set { m_sRejectedBy = value; Notify("RejectedBy"); }
        }

        [FieldAttribute("CancelRejResTo")]
        public string CancelRejResTo
        {
            get { return m_sCancelRejResTo; }
            set { m_sCancelRejResTo = value; Notify("CancelRejResTo"); }
        }

        [FieldAttribute("CancelledQty")]
        public long CancelledQty
        {
            get { return m_lCancelledQty; }
            set { m_lCancelledQty = value; Notify("CancelledQty"); }
        }

        [FieldAttribute("DealerID")]
        public string DealerID
        {
            get { return m_sDealerID; }
            set { m_sDealerID = value; Notify("DealerID"); }
        }
        [FieldAttribute("LocationID")]
        public string LocationID
        {
            get { return m_sLocationID; }
            set { m_sLocationID = value; Notify("LocationID"); }
        }

        [FieldAttribute("OrderCollectFlag")]
        public string OrderCollectFlag
        {
            get { return m_sOrderCollectFlag; }
            set { m_sOrderCollectFlag = value; Notify("OrderCollectFlag"); }
        }

        [FieldAttribute("Action")]
        public string Action
        {
            get { return m_sAction; }
            set { m_sAction = value; Notify("Action"); }
        }

        [FieldAttribute("BoardID")]
        public string BoardID
        {
            get { return m_sBoardID; }
            set { m_sBoardID = value; Notify("BoardID"); }
        }

        [FieldAttribute("LastTransactionDate")]
        public long LastTransactionDate
        {
            get { return m_lLastTransactionDate; }
            set { m_lLastTransactionDate = value; Notify("LastTransactionDate"); }
        }

        [FieldAttribute("LastTransactionTime")]
        public long LastTransactionTime
        {
            get { return m_lLastTransactionTime; }
            set { m_lLastTransactionTime = value; Notify("LastTransactionTime"); }
        }

        [FieldAttribute("EndOfBlock")]
        public string EndOfBlock
        {
            get { return m_sEndOfBlock; }
            set { m_sEndOfBlock = value; Notify("EndOfBlock"); }
        }

        [FieldAttribute("NoOfRecords")]
        public short NoOfRecords
        {
            get { return m_shNoOfRecords; }
            set { m_shNoOfRecords = value; Notify("NoOfRecords"); }
        }

        [FieldAttribute("BuySymbol")]
        public string BuySymbol
        {
            get { return m_sBuySymbol; }
            set { m_sBuySymbol = value; Notify("BuySymbol"); }
        }

        [FieldAttribute("SellSymbol")]
        public string SellSymbol
        {
            get { return m_sSellSymbol; }
            set { m_sSellSymbol = value; Notify("SellSymbol"); }
        }

        [FieldAttribute("BuyDisplaySymbol")]
        public string BuyDisplaySymbol
        {
            get { return m_sBuyDisplaySymbol; }
            set { m_sBuyDisplaySymbol = value; Notify("BuyDisplaySymbol"); }
        }

        [FieldAttribute("SellDisplaySymbol")]
        public string SellDisplaySymbol
        {
            get { return m_sSellDisplaySymbol; }
            set { m_sSellDisplaySymbol = value; Notify("SellDisplaySymbol"); }
        }

        /// <summary>
        /// AccountCode, ClientName, ConvertedOrderQty and ForcedFlag have no FieldAttribute and
        /// raise no notification.
        /// </summary>
        public string AccountCode
        {
            get { return m_sAccountCode; }
            set
            {
                m_sAccountCode = value;

            }
        }

        public string ClientName
        {
            get { return m_sClientName; }
            set
            {
                m_sClientName = value;

            }
        }

        public long ConvertedOrderQty
        {
            get { return m_lConvertedOrderQty; }
            set
            {
                m_lConvertedOrderQty = value;

            }
        }

        public string ForcedFlag
        {
            get { return m_sForcedFlag; }
            set
            {
                m_sForcedFlag = value;

            }
        }

        [FieldAttribute("InstrumentGroup")]
        public string InstrumentGroup
        {
            get { return m_sInstrumentGroup; }
            set { m_sInstrumentGroup = value; Notify("InstrumentGroup"); }
        }
        /// <summary>
        /// Written by the basket calculation. SetUniqueSymbol resets it to 0 first, and switching a
        /// basket line off also sets it to 0.
        /// </summary>
        [FieldAttribute("OrderValue")]
        public double OrderValue
        {
            get { return m_OrderValue; }
            set { m_OrderValue = value; Notify("OrderValue"); }
        }
        [FieldAttribute("TradeValue")]
        public double TradeValue
        {
            get { return m_TradeValue; }
            set { m_TradeValue = value; Notify("TradeValue"); }
        }
        [FieldAttribute("PriceTemp")]
        public string PriceTemp
        {
            get { return m_TempPrice; }
            set { m_TempPrice = value; Notify("PriceTemp"); }
        }
        [FieldAttribute("RejReason")]
        public string RejReason
        {
            get { return m_RejReason; }
            set { m_RejReason = value; Notify("RejReason"); }
        }

        [FieldAttribute("RejectedReason")]
        public string RejectedReason
        {
            get { return m_sRejectedReason; }
            set { m_sRejectedReason = value; Notify("RejectedReason"); }
        }

        [FieldAttribute("RecSize")]
        public long RecSize
        {
            get { return m_RecSize; }
            set { m_RecSize = value; Notify("RecSize"); }
        }

        [FieldAttribute("TradedDate")]
        public long TradedDate
        {
            get { return m_lTradedDate; }
            set { m_lTradedDate = value; Notify("TradedDate"); }
        }

        public string BehalfOfUser
        {
            get { return m_sBehalfOfUser; }
            set
            {
                m_sBehalfOfUser = value;
            }
        }

       
              

        /// <summary>
        /// Appends to whatever list OrderHistoryInfoList currently holds, with no duplicate check.
        /// As a BindingList, the list raises ListChanged for bound views.
        /// </summary>
        public void AddOrderHistoryInfo(BaseObject lOrderHistoryInfoList)
        {
            m_OrderHistoryInfoList.Add(lOrderHistoryInfoList);
        }

        /// <summary>
        /// Empties the list in place, so any other holder of the same list instance sees it
        /// cleared.
        /// </summary>
        public void ClearOrderHistoryInfo()
        {
            m_OrderHistoryInfoList.Clear();
        }

        public bool IsSpreadContract
        {
            get { return m_sIsSpreadContract; }
            set
            {
                m_sIsSpreadContract = value;

            }
        }

        public long ApplicationNumber
        {
            get { return m_lApplicationNumber; }
            set
            {
                m_lApplicationNumber = value;

            }
        }

        [FieldAttribute("StrategyID")]
        public long StrategyID
        {
            get { return m_lStrategyID; }
            set
            {
                m_lStrategyID = value;
                Notify("StrategyID");
            }
        }

        /// <summary>
        /// StrategyOrderCode, MoneyNess and OptionType raise notifications but have no
        /// FieldAttribute.
        /// </summary>
        public string StrategyOrderCode
        {
            get { return m_sStrategyOrderCode; }
            set
            {
                m_sStrategyOrderCode = value;
                Notify("StrategyOrderCode");
            }
        }
        [FieldAttribute("Lot")]
        public long Lot
        {
            get { return m_lLot; }
            set { m_lLot = value; Notify("Lot"); }
        }

        public string MoneyNess
        {
            get { return m_sMoneyNess; }
            set { m_sMoneyNess = value; Notify("MoneyNess"); }
        }

        public string OptionType
        {
            get { return m_sOptionType; }
            set { m_sOptionType = value; Notify("OptionType"); }
        }

        /// <summary>
        /// Derived on every read from ClientOrderID, with no setter. It returns null when
        /// ClientOrderID is null, the first five characters when the ID is longer than five, and
        /// "NA" otherwise. Example: "123456789" gives "12345", while "12345" gives "NA".
        /// </summary>
        public string  StrategyNo
        {
            get
            {
                if (ClientOrderID != null)
                {
                    if (ClientOrderID.Length > 5)
                    {
                        return ClientOrderID.Substring(0, 5);
                    }
                    return "NA";
                }
                return null;
            }
        }

        [FieldAttribute("StrikePrice")]
        public double StrikePrice
        {
            get { return m_dStrikePrice; }
            set { m_dStrikePrice = value; Notify("StrikePrice"); }
        }
        [FieldAttribute("TotalQty")]
        public double TotalQty
        {
            get { return m_lTotalQty; }
            set { m_lTotalQty = value; Notify("TotalQty"); }
        }
     
        /// <summary>
        /// Nothing in this class fills LastModifiedTimeFormatted or ExpiryDateLocal from
        /// LastModifiedTime or ExpiryDate. They hold whatever callers store.
        /// </summary>
        public string LastModifiedTimeFormatted
        {
            get { return m_sLastModifiedTimeFormatted; }
            set { m_sLastModifiedTimeFormatted = value; }
        }

        public string ExpiryDateLocal
        {
            get { return m_sExpiryDateLocal; }
            set { m_sExpiryDateLocal = value; }
        }
        
        /// <summary>
        /// Computed on each read from TransactionTime, so it follows the latest value but raises no
        /// notification when TransactionTime changes. In the HH:mm:ss pattern, ':' is the current
        /// culture's time separator.
        /// </summary>
        public string TransactionTimeLocal
        {
            get
            {
                return CacheManager.CacheManager.ConvertServerTimeToLocal(TransactionTime).ToString("HH:mm:ss");
            }
        }
        
        /// <summary>
        /// Computed on each read from TransactionDate, with no notification of its own. In
        /// dd/MM/yyyy, '/' is the current culture's date separator, so the text can differ between
        /// machines.
        /// </summary>
        public string TransactionDateLocal
        {
            get
            {
                return CacheManager.CacheManager.ConvertServerDateToLocal(TransactionDate).ToString("dd/MM/yyyy");
            }
        }

        long _totExecutedQty = 0;
        [FieldAttribute("TotExecutedQty")]
        public long TotExecutedQty { get { return _totExecutedQty; } set { _totExecutedQty = value; Notify("TotExecutedQty"); } }

        long _carryforwardQty = 0;
        [FieldAttribute("CarryforwardQty")]
        public long CarryforwardQty { get { return _carryforwardQty; } set { _carryforwardQty = value; Notify("CarryforwardQty"); } }

        /// <summary>
        /// Declared here but read by the Active setter and CalculateQty_OrderValue near the top. It
        /// is false by default, so a new order is not a basket line.
        /// </summary>
        bool _isBasketOrder = false;
        bool _makeSelect = false;
        /// <summary>
        /// XmlIgnore keeps MakeSelect out of XmlSerializer output, so this selection flag is
        /// neither written nor restored through XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [FieldAttribute("MakeSelect")]
        public bool MakeSelect
        {
            get { return _makeSelect; }
            set
            {
                _makeSelect = value;
                Notify("MakeSelect");
            }
        }
        /// <summary>
        /// TrdCanReqState and TrdCanState carry FieldAttributes but do not notify on change.
        /// </summary>
        string _trdCanReqState = null;
        [FieldAttribute("TrdCanReqState")]
        public string TrdCanReqState { get { return _trdCanReqState; } set { _trdCanReqState = value; } }

        string _trdCanState = null;
        [FieldAttribute("TrdCanState")]
        public string TrdCanState { get { return _trdCanState; } set { _trdCanState = value; } }

        /// <summary>
        /// The field: target applies NonSerialized to the event's backing field, so handlers are
        /// not part of the serialized state.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged; private void Notify(string property)
        {
            // Does nothing when there are no handlers. Each notifying setter calls it after
            // storing its value, so handlers read the new value.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }  

    }
}
