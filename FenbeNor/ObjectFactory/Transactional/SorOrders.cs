/*
 * Models one order record and its child legs for display. Most setters store a value and then
 * raise PropertyChanged with the string given in the property's Field attribute. Child orders sit
 * in a BindingList exposed as a hierarchical field, and that list changes only through
 * AddChildOrder and ClearChildOrder. The date and time setters also fill formatted companions
 * through CacheManager's server-to-local conversions. Several properties store their value without
 * raising any event.
 */
using System;
using System.ComponentModel;
using Dapfor.Net.Data;
using FenbeNor.CacheManager;

namespace FenbeNor.ObjectFactory.Transactional
{
    [Serializable]
    public class SorOrders : BaseObject, INotifyPropertyChanged
    {
        #region Member Variable

        /// <summary>
        /// Raw record values. The constructor gives most of them a starting value, and those it
        /// skips keep the CLR default.
        /// </summary>
        string _parentOrderID;
        string _childOrderID;
        short _orderLegNo;
        string _ClientID;
        string _symbol;
        string _product;
        string _cashMargin;
        string _side;
        double _price;
        long _orderQty;
        long _remainingQty;
        long _executedQty;
        double _avgExecutedPrice;
        long _expiryDate;
        long _rejectedQty;
        long _rejectCode;
        string _orderStatus;
        string _orderSubStatus;
        double _protectionPrice;
        string _algOrderType;
        string _algExecType;
        string _mktSnapshotID;
        short _symbolLength;
        long _fenbeNorLMDate;
        long _fenbeNorLMTime;
        string _reqType;
        long _shortQuantity;
        long _shortLimit;
        short _exchangeRemarksLen;
        string _exchangeRemarks;
        string _rejectSource;
        string _rejectedReason;
        /// <summary>
        /// Filled by the ExpiryDate and FenbeNorLMDate setters from server dates, and also writable
        /// directly through their own properties.
        /// </summary>
        DateTime _expiryDateFormatted;
        DateTime _fenbeNorLMDateFormatted;
        string _fenbeNorLMTimeFormatted;
        string _endOfBlock;
        long _recSize;
        short _noOfRecords;
        string _lastModifiedUserId;
        string _orderID;
        string _tradeID;
        string _secondaryOrderID;
        string _exchTradeRefID;
        string _displaySymbol;
        string _ciffCode;
        string _exDestination;
        long _tradedQty;
        long _tradedPrice;
        long _settlementNo;
        long _brokerage;
        long _exchLMDate;
        long _exchLMTime;
        /// <summary>
        /// Backs ExchLMTimeFormatted, which holds the string form of ExchLMTime.
        /// </summary>
        string _dExchLMTime;
        short _noOfOrderLegs;
        long _transactionDate;
        long _transactionTime;
        string _orderType;
        string _timeInForce;
        long _exchSubmitDate;
        /// <summary>
        /// Backs OrderRefID, which raises no change event.
        /// </summary>
        string _exchOrderRefID;
        string _applicationType;
        string _settlorID;
        string _orderEvent;
        /// <summary>
        /// Created once in the constructor and never reassigned, so Orders always returns the same
        /// list object.
        /// </summary>
        BindingList<Orders> _orders;

        #endregion

        /// <summary>
        /// With the backing field excluded from serialization, the event is null after
        /// deserialization until someone subscribes, and Notify's null test covers that.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Strings start as string.Empty and numeric fields as -9999999999, written once as a long
        /// and once as a double. Fields not assigned here keep their defaults: every short field
        /// and the date and time longs are 0, both DateTime fields are DateTime.MinValue, and
        /// _orderEvent and _rejectedReason are null. As a result, OrderEvent and RejectedReason
        /// read null on a new object while every other string reads empty.
        /// </summary>
        public SorOrders()
        {
            // This is the only place the list is created, so Orders, AddChildOrder and
            // ClearChildOrder all rely on it.
            _orders = new BindingList<Orders>();
            _parentOrderID = string.Empty;
            _childOrderID = string.Empty;
            _ClientID = string.Empty;
            _symbol = string.Empty;
            _product = string.Empty;
            _cashMargin = string.Empty;
            _side = string.Empty;
            _price = -9999999999.0;
            _orderQty = -9999999999L;
            _remainingQty = -9999999999L;
            _executedQty = -9999999999L;
            _avgExecutedPrice = -9999999999.0;
            _rejectedQty = -9999999999L;
            _rejectCode = -9999999999L;
            _orderStatus = string.Empty;
            _orderSubStatus = string.Empty;
            _protectionPrice = -9999999999.0;
            _algOrderType = string.Empty;
            _algExecType = string.Empty;
            _mktSnapshotID = string.Empty;
            _reqType = string.Empty;
            _shortQuantity = -9999999999L;
            _shortLimit = -9999999999L;
            _exchangeRemarks = string.Empty;
            _rejectSource = string.Empty;
            _fenbeNorLMTimeFormatted = string.Empty;
            _endOfBlock = string.Empty;
            _recSize = -9999999999L;
            _lastModifiedUserId = string.Empty;
            _orderID = string.Empty;
            _tradeID = string.Empty;
            _secondaryOrderID = string.Empty;
            _exchTradeRefID = string.Empty;
            _displaySymbol = string.Empty;
            _ciffCode = string.Empty;
            _exDestination = string.Empty;
            _tradedQty = -9999999999L;
            _tradedPrice = -9999999999L;
            _settlementNo = -9999999999L;
            _brokerage = -9999999999L;
            _dExchLMTime = string.Empty;
            _orderType = string.Empty;
            _timeInForce = string.Empty;
            _exchOrderRefID = string.Empty;
            _applicationType = string.Empty;
            _settlorID = string.Empty;
        }

        /// <summary>
        /// Callers receive the live list and can change its contents, but there is no setter to
        /// swap it. HierarchicalField from Dapfor.Net.Data marks this collection as holding the
        /// child objects of this record.
        /// </summary>
        [HierarchicalField]
        public BindingList<Orders> Orders
        {
            get
            {
                return _orders;
            }
        }

        /// <summary>
        /// Appends with no null or duplicate check. BindingList raises ListChanged for the
        /// addition, so no PropertyChanged is sent.
        /// </summary>
        public void AddChildOrder(Orders orders)
        {
            _orders.Add(orders);
        }

        /// <summary>
        /// Empties the same list in place and raises a ListChanged reset, so anyone holding the
        /// Orders reference sees the empty list.
        /// </summary>
        public void ClearChildOrder()
        {
            _orders.Clear();
        }

        /// <summary>
        /// ReqType has no Field attribute and raises nothing, so it is only stored.
        /// </summary>
        public string ReqType
        {
            get
            {
                return _reqType;
            }

            set
            {
                _reqType = value;
            }
        }

        [Field("ParentOrderID")]
        public string ParentOrderID
        {
            get
            {
                return _parentOrderID;
            }

            set
            {
                // Storing before Notify means a handler that reads ParentOrderID during the event
                // sees the new value. Every notifying setter below follows this order.
                _parentOrderID = value;
                Notify("ParentOrderID");
            }
        }

        [Field("ChildOrderID")]
        public string ChildOrderID
        {
            get
            {
                return _childOrderID;
            }

            set
            {
                _childOrderID = value;
                Notify("ChildOrderID");
            }
        }

        [Field("OrderLegNo")]
        public short OrderLegNo
        {
            get
            {
                return _orderLegNo;
            }

            set
            {
                _orderLegNo = value;
                Notify("OrderLegNo");
            }
        }

        [Field("ClientID")]
        public string ClientID
        {
            get
            {
                return _ClientID;
            }

            set
            {
                _ClientID = value;
                Notify("ClientID");
            }
        }

        [Field("Symbol")]
        public string Symbol
        {
            get
            {
                return _symbol;
            }

            set
            {
                _symbol = value;
                Notify("Symbol");
            }
        }

        [Field("Product")]
        public string Product
        {
            get
            {
                return _product;
            }

            set
            {
                _product = value;
                Notify("Product");
            }
        }

        [Field("CashMargin")]
        public string CashMargin
        {
            get
            {
                return _cashMargin;
            }

            set
            {
                _cashMargin = value;
                Notify("CashMargin");
            }
        }

        [Field("Side")]
        public string Side
        {
            get
            {
                return _side;
            }

            set
            {
                _side = value;
                Notify("Side");
            }
        }

        [Field("Price")]
        public double Price
        {
            get
            {
                return _price;
            }

            set
            {
                _price = value;
                Notify("Price");
            }
        }

        /// <summary>
        /// OrderQty, RemainingQty and ExecutedQty are independent here. No setter derives or checks
        /// one quantity against another.
        /// </summary>
        [Field("OrderQty")]
        public long OrderQty
        {
            get
            {
                return _orderQty;
            }

            set
            {
                _orderQty = value;
                Notify("OrderQty");
            }
        }

        [Field("RemainingQty")]
        public long RemainingQty
        {
            get
            {
                return _remainingQty;
            }

            set
            {
                _remainingQty = value;
                Notify("RemainingQty");
            }
        }

        [Field("ExecutedQty")]
        public long ExecutedQty
        {
            get
            {
                return _executedQty;
            }

            set
            {
                _executedQty = value;
                Notify("ExecutedQty");
            }
        }

        [Field("AvgExecutedPrice")]
        public double AvgExecutedPrice
        {
            get
            {
                return _avgExecutedPrice;
            }

            set
            {
                _avgExecutedPrice = value;
                Notify("AvgExecutedPrice");
            }
        }

        /// <summary>
        /// ExpiryDate has no Field attribute and raises no event itself. It rewrites
        /// _expiryDateFormatted through the field, so listeners on ExpiryDateFormatted are not told
        /// of the change.
        /// </summary>
        public long ExpiryDate
        {
            get
            {
                return _expiryDate;
            }

            set
            {
                _expiryDate = value;
                // Written in full because, inside namespace FenbeNor, a bare CacheManager resolves
                // to the FenbeNor.CacheManager namespace rather than to the class.
                _expiryDateFormatted = CacheManager.CacheManager.ConvertServerDateToLocal(value);
            }
        }

        [Field("RejectedQty")]
        public long RejectedQty
        {
            get
            {
                return _rejectedQty;
            }

            set
            {
                _rejectedQty = value;
                Notify("RejectedQty");
            }
        }

        [Field("RejectCode")]
        public long RejectCode
        {
            get
            {
                return _rejectCode;
            }

            set
            {
                _rejectCode = value;
                Notify("RejectCode");
            }
        }

        [Field("OrderStatus")]
        public string OrderStatus
        {
            get
            {
                return _orderStatus;
            }

            set
            {
                _orderStatus = value;
                Notify("OrderStatus");
            }
        }

        [Field("OrderSubStatus")]
        public string OrderSubStatus
        {
            get
            {
                return _orderSubStatus;
            }

            set
            {
                _orderSubStatus = value;
                Notify("OrderSubStatus");
            }
        }

        [Field("ProtectionPrice")]
        public double ProtectionPrice
        {
            get
            {
                return _protectionPrice;
            }

            set
            {
                _protectionPrice = value;
                Notify("ProtectionPrice");
            }
        }

        [Field("AlgOrderType")]
        public string AlgOrderType
        {
            get
            {
                return _algOrderType;
            }

            set
            {
                _algOrderType = value;
                Notify("AlgOrderType");
            }
        }

        [Field("AlgExecType")]
        public string AlgExecType
        {
            get
            {
                return _algExecType;
            }

            set
            {
                _algExecType = value;
                Notify("AlgExecType");
            }
        }

        /// <summary>
        /// Stored only, with no Field attribute and no event.
        /// </summary>
        public string MktSnapshotID
        {
            get
            {
                return _mktSnapshotID;
            }

            set
            {
                _mktSnapshotID = value;
            }
        }

        [Field("FenbeNorLMDate")]
        public long FenbeNorLMDate
        {
            get
            {
                return _fenbeNorLMDate;
            }
            set
            {
                _fenbeNorLMDate = value;
                // The formatted date goes straight to its field, so only "FenbeNorLMDate" is raised.
                // A column bound to FenbeNorLMDateFormatted hears nothing from this setter.
                _fenbeNorLMDateFormatted = CacheManager.CacheManager.ConvertServerDateToLocal(value);

                Notify("FenbeNorLMDate");
            }
        }

        [Field("FenbeNorLMTime")]
        public long FenbeNorLMTime
        {
            get
            {
                return _fenbeNorLMTime;
            }

            set
            {
                _fenbeNorLMTime = value;
                // In this custom format, '/' and ':' become the current culture's date and time
                // separators, so the text depends on the thread culture. The field is written
                // directly, so FenbeNorLMTimeFormatted listeners are not told, only
                // FenbeNorLMTime.
                _fenbeNorLMTimeFormatted = CacheManager.CacheManager.ConvertServerTimeToLocal(value).ToString("dd/MM/yyyy HH:mm:ss");
                Notify("FenbeNorLMTime");
            }
        }

        /// <summary>
        /// A direct set here overrides the value ExpiryDate derived, and the next ExpiryDate
        /// assignment replaces it without raising this name.
        /// </summary>
        [Field("ExpiryDateFormatted")]
        public DateTime ExpiryDateFormatted
        {
            get
            {
                return _expiryDateFormatted;
            }
            set
            {
                _expiryDateFormatted = value;

                Notify("ExpiryDateFormatted");
            }
        }

        /// <summary>
        /// Paired with FenbeNorLMDate: any later FenbeNorLMDate assignment replaces what was
        /// written here.
        /// </summary>
        [Field("FenbeNorLMDateFormatted")]
        public DateTime FenbeNorLMDateFormatted
        {
            get
            {
                return _fenbeNorLMDateFormatted;
            }
            set
            {
                _fenbeNorLMDateFormatted = value;

                Notify("FenbeNorLMDateFormatted");
            }
        }

        /// <summary>
        /// Any later FenbeNorLMTime assignment overwrites this string.
        /// </summary>
        [Field("FenbeNorLMTimeFormatted")]
        public string FenbeNorLMTimeFormatted
        {
            get
            {
                return _fenbeNorLMTimeFormatted;
            }
            set
            {
                _fenbeNorLMTimeFormatted = value;
                Notify("FenbeNorLMTimeFormatted");
            }
        }

        /// <summary>
        /// Stored as given, with no event and no check against the length of Symbol.
        /// </summary>
        public short SymbolLength
        {
            get
            {
                return _symbolLength;
            }
            set
            {
                _symbolLength = value;
            }
        }

        /// <summary>
        /// RecSize, EndOfBlock and NoOfRecords carry Field attributes, but their setters raise no
        /// PropertyChanged, so changing them sends no notification.
        /// </summary>
        [Field("RecSize")]
        public long RecSize
        {
            get
            {
                return _recSize;
            }

            set
            {
                _recSize = value;
            }
        }

        [Field("EndOfBlock")]
        public string EndOfBlock
        {
            get
            {
                return _endOfBlock;
            }

            set
            {
                _endOfBlock = value;
            }
        }

        [Field("NoOfRecords")]
        public short NoOfRecords
        {
            get
            {
                return _noOfRecords;
            }

            set
            {
                _noOfRecords = value;
            }
        }

        [Field("LastModifiedUserId")]
        public string LastModifiedUserId
        {
            get
            {
                return _lastModifiedUserId;
            }

            set
            {
                _lastModifiedUserId = value;
                Notify("LastModifiedUserId");
            }
        }

        [Field("OrderID")]
        public string OrderID
        {
            get
            {
                return _orderID;
            }

            set
            {
                _orderID = value;
                Notify("OrderID");
            }
        }

        [Field("TradeID")]
        public string TradeID
        {
            get
            {
                return _tradeID;
            }

            set
            {
                _tradeID = value;
                Notify("TradeID");
            }
        }

        [Field("SecondaryOrderID")]
        public string SecondaryOrderID
        {
            get
            {
                return _secondaryOrderID;
            }

            set
            {
                _secondaryOrderID = value;
                Notify("SecondaryOrderID");
            }
        }

        [Field("ExchTradeRefID")]
        public string ExchTradeRefID
        {
            get
            {
                return _exchTradeRefID;
            }

            set
            {
                _exchTradeRefID = value;
                Notify("ExchTradeRefID");
            }
        }

        /// <summary>
        /// Both the Field id and the raised name are DisplayName, not DisplaySymbol, so listeners
        /// matching on the name must use DisplayName.
        /// </summary>
        [Field("DisplayName")]
        public string DisplaySymbol
        {
            get
            {
                return _displaySymbol;
            }

            set
            {
                _displaySymbol = value;
                Notify("DisplayName");
            }
        }

        /// <summary>
        /// Raises CIFFCode, which follows the Field id's casing rather than the property name
        /// CiffCode.
        /// </summary>
        [Field("CIFFCode")]
        public string CiffCode
        {
            get
            {
                return _ciffCode;
            }

            set
            {
                _ciffCode = value;
                Notify("CIFFCode");
            }
        }

        [Field("ExDestination")]
        public string ExDestination
        {
            get
            {
                return _exDestination;
            }
            set
            {
                _exDestination = value;
                Notify("ExDestination");
            }
        }

        [Field("TradedQty")]
        public long TradedQty
        {
            get
            {
                return _tradedQty;
            }
            set
            {
                _tradedQty = value;
                Notify("TradedQty");
            }
        }

        /// <summary>
        /// Raises TradePrice, the Field id, which differs from the property name TradedPrice.
        /// </summary>
        [Field("TradePrice")]
        public long TradedPrice
        {
            get
            {
                return _tradedPrice;
            }
            set
            {
                _tradedPrice = value;
                Notify("TradePrice");
            }
        }

        [Field("SettlementNo")]
        public long SettlementNo
        {
            get
            {
                return _settlementNo;
            }
            set
            {
                _settlementNo = value;
                Notify("SettlementNo");
            }
        }

        [Field("Brokerage")]
        public long Brokerage
        {
            get
            {
                return _brokerage;
            }
            set
            {
                _brokerage = value;
                Notify("Brokerage");
            }
        }

        /// <summary>
        /// ExchLMDate stays as the raw server number. Only ExchLMTime gets a converted companion.
        /// </summary>
        [Field("ExchLMDate")]
        public long ExchLMDate
        {
            get
            {
                return _exchLMDate;
            }

            set
            {
                _exchLMDate = value;
                Notify("ExchLMDate");
            }
        }

        [Field("ExchLMTime")]
        public long ExchLMTime
        {
            get
            {
                return _exchLMTime;
            }

            set
            {
                _exchLMTime = value;
                // This goes through the ExchLMTimeFormatted setter, so "ExchLMTimeFormatted" is
                // raised first and "ExchLMTime" after it. FenbeNorLMTime instead writes its field
                // and raises one event. Same format and culture separators as FenbeNorLMTime.
                ExchLMTimeFormatted = CacheManager.CacheManager.ConvertServerTimeToLocal(value).ToString("dd/MM/yyyy HH:mm:ss");
                Notify("ExchLMTime");
            }
        }

        /// <summary>
        /// Also written by the ExchLMTime setter, so a direct set here lasts only until the next
        /// ExchLMTime assignment.
        /// </summary>
        [Field("ExchLMTimeFormatted")]
        public string ExchLMTimeFormatted
        {
            get
            {
                return _dExchLMTime;
            }

            set
            {
                _dExchLMTime = value;
                Notify("ExchLMTimeFormatted");
            }
        }

        [Field("NoOfOrderLegs")]
        public short NoOfOrderLegs
        {
            get
            {
                return _noOfOrderLegs;
            }

            set
            {
                _noOfOrderLegs = value;
                Notify("NoOfOrderLegs");
            }
        }

        /// <summary>
        /// TransactionDate and TransactionTime keep the raw values, with no local conversion or
        /// formatted companion.
        /// </summary>
        [Field("TransactionDate")]
        public long TransactionDate
        {
            get
            {
                return _transactionDate;
            }

            set
            {
                _transactionDate = value;
                Notify("TransactionDate");
            }
        }

        [Field("TransactionTime")]
        public long TransactionTime
        {
            get
            {
                return _transactionTime;
            }

            set
            {
                _transactionTime = value;
                Notify("TransactionTime");
            }
        }

        [Field("OrderType")]
        public string OrderType
        {
            get
            {
                return _orderType;
            }

            set
            {
                _orderType = value;
                Notify("OrderType");
            }
        }

        [Field("TimeInForce")]
        public string TimeInForce
        {
            get
            {
                return _timeInForce;
            }

            set
            {
                _timeInForce = value;
                Notify("TimeInForce");
            }
        }

        [Field("ShortQuantity")]
        public long ShortQuantity
        {
            get
            {
                return _shortQuantity;
            }

            set
            {
                _shortQuantity = value;
                Notify("ShortQuantity");
            }
        }

        [Field("ShortLimit")]
        public long ShortLimit
        {
            get
            {
                return _shortLimit;
            }

            set
            {
                _shortLimit = value;
                Notify("ShortLimit");
            }
        }

        [Field("ExchangeRemarks")]
        public string ExchangeRemarks
        {
            get
            {
                return _exchangeRemarks;
            }

            set
            {
                _exchangeRemarks = value;
                Notify("ExchangeRemarks");
            }
        }

        /// <summary>
        /// Stored as given; it is neither derived from ExchangeRemarks nor checked against it.
        /// </summary>
        [Field("ExchangeRemarksLen")]
        public short ExchangeRemarksLen
        {
            get
            {
                return _exchangeRemarksLen;
            }

            set
            {
                _exchangeRemarksLen = value;
                Notify("ExchangeRemarksLen");
            }
        }

        [Field("RejectSource")]
        public string RejectSource
        {
            get
            {
                return _rejectSource;
            }

            set
            {
                _rejectSource = value;
                Notify("RejectSource");
            }
        }

        /// <summary>
        /// Raw value only. On a new object it reads 0, because the constructor does not set it.
        /// </summary>
        [Field("ExchSubmitDate")]
        public long ExchSubmitDate
        {
            get
            {
                return _exchSubmitDate;
            }

            set
            {
                _exchSubmitDate = value;
                Notify("ExchSubmitDate");
            }
        }

        /// <summary>
        /// Reads and writes _exchOrderRefID. It has no Field attribute and raises no event.
        /// </summary>
        public string OrderRefID
        {
            get
            {
                return _exchOrderRefID;
            }

            set
            {
                _exchOrderRefID = value;
            }
        }

        [Field("ApplicationType")]
        public string ApplicationType
        {
            get
            {
                return _applicationType;
            }

            set
            {
                _applicationType = value;
                Notify("ApplicationType");
            }
        }

        [Field("SettlorID")]
        public string SettlorID
        {
            get
            {
                return _settlorID;
            }

            set
            {
                // Cleans non-null input before storing. NUL characters are removed: Trim drops
                // them at the ends and Replace drops any left inside. The text is then cut at its
                // first space. Example: "AB12 X" followed by two NULs becomes "AB12 X", IndexOf
                // gives 4, and "AB12" is stored.
                if (value != null)
                {
                    int index;
                    value = value.Trim('\0').Replace("\0",""); ;
                    index = 0;
                    index = value.IndexOf(" ");
                    // IndexOf returns 0 for a leading space and -1 when there is no space, and
                    // both cases keep the whole string. So " AB" stays " AB", and an empty string
                    // stays empty.
                    if (index > 0)
                    {
                        _settlorID = value.Substring(0, index);
                    }
                    else
                    {
                        _settlorID = value;
                    }
                }
                else
                {
                    // Null is stored unchanged and is still announced below.
                    _settlorID = value;
                }
                // Raised on every path, including null and unchanged values.
                Notify("SettlorID");
            }
        }

        [Field("OrderEvent")]
        public string OrderEvent
        {
            get
            {
                return _orderEvent;
            }

            set
            {
                _orderEvent = value;
                Notify("OrderEvent");
            }
        }

        [Field("RejectedReason")]
        public string RejectedReason
        {
            get
            {
                return _rejectedReason;
            }

            set
            {
                _rejectedReason = value;
                Notify("RejectedReason");
            }
        }

        /// <summary>
        /// Copying the delegate to a local before the null test keeps a concurrent unsubscribe from
        /// causing a null dereference. No setter compares old and new values, so each notifying
        /// setter raises on every assignment.
        /// </summary>
        private void Notify(string property)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(property));
            }
        }
    }
}
