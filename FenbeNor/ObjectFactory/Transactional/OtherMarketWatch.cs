/*
 * Keeps the order-book view of one instrument in two lists of OtherMarketPrice entries: buys
 * sorted from the highest price down and sells from the lowest price up. AddPriceData,
 * UpdatePriceData and RemovePriceData change those lists under lock(this), then GenerateDepthData
 * rebuilds DepthDataSource, a bindable table that pairs the i-th buy level with the i-th sell
 * level. AddPriceData and AddTradeData also record the exchange, product and symbol, which
 * SubscribeNotify joins into a key to find the instrument in CacheManager and attach to its high,
 * low, VWAP, volume and day-trade objects. Changes on those objects are copied into local fields
 * and raised again through this object's PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using FenbeNor.ObjectFactory.Transactional;
using System.ComponentModel;
using System.Web.Caching;
using FenbeNor.ObjectFactory.MarketDetails;
using Dapfor.Net.Data;
using System.Web.Script.Serialization;
using System.Runtime.Serialization.Json;

namespace FenbeNor.ObjectFactory.Transactional
{
    public class OtherMarketWatch : BaseObject, INotifyPropertyChanged
    {
        private string _uniqueSymbol;
        private string _displayName;
        private string _exchange;
        private string _product;
        private string _refID;

        private double _buyEntryPx;
        private double _sellEntryPx;
        private long _qty;

        private double _marketTradePrice;
        private long _marketTradeQty;

        /// <summary>
        /// Set by SubscribeNotify only after all five cache objects are wired; while it is false,
        /// every AddPriceData or AddTradeData call tries the cache lookup again.
        /// </summary>
        private bool IsDataBridged;

        /// <summary>
        /// References to shared cache objects found by SubscribeNotify; the change handlers read
        /// new values from these fields, not from the event's sender.
        /// </summary>
        HighInfo HighInfo;
        private double _highPrice;
        LowInfo LowInfo;
        private double _lowPrice;
        VWAPInfo VWAPInfo;
        private double _vWAPPrice;
        VolumeInfo VolumeInfo;
        private long _totalTradeQty;
        DayTradeInfo DayTradeInfo;
        private long _totalDayTrades;
        private double _totalDayTradedValue;
       

        #region Transaction Property

        [Field("HighPrice")]
        public double HighPrice 
        {
            get
            {
                return _highPrice;
            }
            set
            {
                _highPrice = value;
                Notify("HighPrice");
            } 
        }

        [Field("LowPrice")]
        public double LowPrice 
        {
            get
            {
                return _lowPrice;
            }
            set
            {
                _lowPrice = value;
                Notify("LowPrice");
            } 
        }

        [Field("VWAPPrice")]
        public double VWAPPrice 
        {
            get
            {
                return _vWAPPrice;
            }
            set
            {
                _vWAPPrice = value;
                Notify("VWAPPrice");
            } 
        }

        [Field("TotalTradeQty")]
        public long TotalTradeQty 
        {
            get
            {
                return _totalTradeQty;
            }
            set
            {
                _totalTradeQty = value;
                Notify("TotalTradeQty");
            } 
        }

        [Field("TotalDayTrades")]
        public long TotalDayTrades 
        {
            get
            {
                return _totalDayTrades;
            }
            set
            {
                _totalDayTrades = value;
                Notify("TotalDayTrades");
            } 
        }

        [Field("TotalDayTradedValue")]
        public double TotalDayTradedValue 
        {
            get
            {
                return _totalDayTradedValue;
            }
            set
            {
                _totalDayTradedValue = value;
                Notify("TotalDayTradedValue");
            } 
        }

        [Field("UniqueSymbol")]
        public string UniqueSymbol
        {
            get
            {
                return _uniqueSymbol;
            }
            set
            {
                _uniqueSymbol = value;
                Notify("UniqueSymbol");
            }
        }

        [Field("DisplayName")]
        public string DisplayName
        {
            get
            {
                return _displayName;
            }
            set
            {
                _displayName = value;
                Notify("DisplayName");
            }
        }

        [Field("ExDestination")]
        public string ExDestination
        {
            get
            {
                return _exchange;
            }
            set
            {
                _exchange = value;
                Notify("ExDestination");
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

        [Field("RefID")]
        public string RefID
        {
            get
            {
                return _refID;
            }
            set
            {
                _refID = value;
                Notify("RefID");
            }
        }

        [Field("BuyEntryPx")]
        public double BuyEntryPx 
        {
            get 
            {
                // Reads the best bid from the list rather than from _buyEntryPx: the buy list is
                // kept in descending price order, so entry 0 is the highest. For example, buy
                // prices 10.5 and 10.2 return 10.5, and an empty list returns 0.
                if (_buyPriceList.Count > 0)
                {
                    return _buyPriceList[0].Price;
                }
                else
                {
                    return 0;
                }
            }

            set
            {
                _buyEntryPx = value;
                Notify("BuyEntryPx");
            }
        }

        [Field("SellEntryPx")]
        public double SellEntryPx
        {
            get
            {
                // The sell list is kept in ascending price order, so entry 0 is the lowest ask.
                // For example, sell prices 10.6 and 10.8 return 10.6, and an empty list returns 0.
                if (_sellPriceList.Count > 0)
                {
                    return _sellPriceList[0].Price;
                }
                else
                {
                    return 0;
                }
            }

            set
            {
                _sellEntryPx = value;
                Notify("SellEntryPx");
            }
        }

        [Field("Qty")]
        public long Qty
        {
            get
            {
                return _qty;
            }
            set
            {
                _qty = value;
                Notify("Qty");
            }
        }

        [Field("MarketTradePrice")]
        public double MarketTradePrice 
        {
            get
            {
                return _marketTradePrice;
            }

            set
            {
                _marketTradePrice = value;
                Notify("MarketTradePrice");
            }
        }

        [Field("MarketTradeQty")]
        public long MarketTradeQty
        {
            get
            {
                return _marketTradeQty;
            }

            set
            {
                _marketTradeQty = value;
                Notify("MarketTradeQty");
            }
        }

        /// <summary>
        /// Each re-sort assigns a new list built by ToList, so code outside this class has to read
        /// the field each time instead of keeping a reference to an older list.
        /// </summary>
        internal List<OtherMarketPrice> _buyPriceList = new List<OtherMarketPrice>();

        internal List<OtherMarketPrice> _sellPriceList = new List<OtherMarketPrice>();

        /// <summary>
        /// Bound views watch this list; GenerateDepthData clears and refills it in place.
        /// </summary>
        private BindingList<OtherMarketDepthPrice> _depthDataSource = new BindingList<OtherMarketDepthPrice>();

        #endregion     

        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler handler = _propertyChanged;
                PropertyChangedEventHandler previous;
                do
                {
                    previous = handler;
                    handler = Interlocked.CompareExchange(ref _propertyChanged, previous + value, previous);
                }
                while (handler != previous);
            }

            remove
            {
                PropertyChangedEventHandler handler = _propertyChanged;
                PropertyChangedEventHandler previous;
                do
                {
                    previous = handler;
                    handler = Interlocked.CompareExchange(ref _propertyChanged, previous - value, previous);
                }
                while (handler != previous);
            }
        }

        private void Notify(String Name)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(Name));
            }
        }
        public BindingList<OtherMarketDepthPrice> DepthDataSource
        {
            set
            {
                // GenerateDepthData writes into whatever list this field holds when it runs, so a
                // list assigned here is cleared and refilled on the next price change.
                _depthDataSource = value;
            }

            get
            {
                return _depthDataSource;
            }
        }

        public string GetStockUniqueSymbol 
        {

            get 
            {
                // Builds the CacheManager lookup key used by SubscribeNotify. For example,
                // ExDestination "A", Product "B" and UniqueSymbol "C" give "A-B-C"; string.Format
                // renders null parts as empty text, giving "--" when all three are unset.
                return string.Format(@"{0}-{1}-{2}",ExDestination,Product,UniqueSymbol) ;
            }
        }

        /// <summary>
        /// true if any bid or offer prices are present
        /// </summary>
        public bool IsDepthAvailable
        {
            get
            {
                if (_buyPriceList.Count > 0 || _sellPriceList.Count > 0)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Copies only the four numeric values, which raise the destination's own notifications.
        /// SequenceNo, RefNumber and the other identity fields of the destination stay as they
        /// were. Does nothing if either argument is null.
        /// </summary>
        private void CopyObject(OtherMarketPrice Source, OtherMarketPrice Dest)
        {
            if (Source != null && Dest != null)
            {
                Dest.Qty = Source.Qty;
                Dest.Price = Source.Price;
                Dest.NetChange = Source.NetChange;
                Dest.TradeTime = Source.TradeTime;
            }
        }

        /// <summary>
        /// Inserts or refreshes one price level, then rebuilds the depth table and tries to bridge
        /// to the cache. A Side of "BUY" or "0" goes to the buy list and "SELL" or "1" to the sell
        /// list. Any other value changes no list but still regenerates depth and calls
        /// SubscribeNotify.
        /// </summary>
        public void AddPriceData(OtherMarketPrice Item, string Side)
        {
            lock (this)
            {
                bool _isAdded;
                try
                {
                    _isAdded = false;
                    if (Side == "BUY" || Side == "0")
                    {
                        foreach (OtherMarketPrice _buyPrice in _buyPriceList)
                        {
                            // An existing level is found by SequenceNo here, unlike Update and
                            // Remove, which match on RefNumber.
                            if (_buyPrice.SequenceNo == Item.SequenceNo)
                            {
                                CopyObject(Item, _buyPrice);
                                _isAdded = true;
                                break;
                            }
                        }

                        // These fields are written directly, so no PropertyChanged is raised for
                        // them. They have to be set before SubscribeNotify, which builds its key
                        // from them.
                        _qty = Item.Qty;

                        _exchange = Item.ExDestination;
                        _product = Item.Product;
                        _uniqueSymbol = Item.UniqueSymbol;

                        if (!_isAdded)
                        {
                            // When no sequence number matches, the caller's object itself is
                            // stored, so later changes the caller makes to it show up in the list.
                            _buyPriceList.Add(Item);
                        }

                        // Re-sorting after every add keeps the highest bid at index 0, which
                        // BuyEntryPx and GenerateDepthData rely on.
                        _buyPriceList = _buyPriceList.OrderByDescending(o => o.Price).ToList();
                    }
                    else if (Side == "SELL" || Side == "1")
                    {
                        foreach (OtherMarketPrice _sellPrice in _sellPriceList)
                        {
                            if (_sellPrice.SequenceNo == Item.SequenceNo)
                            {
                                CopyObject(Item, _sellPrice);
                                _isAdded = true;
                                break;
                            }
                        }

                        _qty = Item.Qty;

                        _exchange = Item.ExDestination;
                        _product = Item.Product;
                        _uniqueSymbol = Item.UniqueSymbol;

                        if (!_isAdded)
                        {
                            _sellPriceList.Add(Item);
                        }

                        // Ascending order puts the lowest ask at index 0, which SellEntryPx and
                        // GenerateDepthData rely on.
                        _sellPriceList = _sellPriceList.OrderBy(o => o.Price).ToList();
                    }

                    GenerateDepthData();
                }
                catch
                { }

                // Runs outside the try block, so the cache bridge is attempted even if the list
                // update threw; the empty catch discards that exception with no trace.
                SubscribeNotify();
            }
        }

        /// <summary>
        /// Removes the first entry on the given side whose RefNumber matches the item's. Only
        /// RefNumber is compared, so the item may carry no other values. If nothing matches, the
        /// depth table is still rebuilt. This method does not call SubscribeNotify.
        /// </summary>
        public void RemovePriceData(OtherMarketPrice Item, string Side)
        {
            lock (this)
            {
                try
                {
                    if (Side == "BUY" || Side == "0")
                    {
                        for (int i = 0; i < _buyPriceList.Count; i++)
                        {
                            if (_buyPriceList[i].RefNumber == Item.RefNumber)
                            {
                                _buyPriceList.RemoveAt(i);
                                _buyPriceList = _buyPriceList.OrderByDescending(o => o.Price).ToList();
                                break;
                            }
                        }
                    }
                    else if (Side == "SELL" || Side == "1")
                    {
                        for (int i = 0; i < _sellPriceList.Count; i++)
                        {
                            if (_sellPriceList[i].RefNumber == Item.RefNumber)
                            {
                                _sellPriceList.RemoveAt(i);
                                _sellPriceList = _sellPriceList.OrderBy(o => o.Price).ToList();
                                break;
                            }
                        }
                    }

                    // Rebuilds the depth table whether or not an entry was removed; exceptions are
                    // written to the console.
                    GenerateDepthData();

                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Matches on RefNumber and copies the new values into the stored entry. If no entry
        /// matches, the call is handed to AddPriceData.
        /// </summary>
        public void UpdatePriceData(OtherMarketPrice Item, string Side)
        {
            lock (this)
            {
                try
                {
                    bool _isAdded = false;
                    if (Side == "BUY" || Side == "0")
                    {
                        foreach (OtherMarketPrice _buyPrice in _buyPriceList)
                        {
                            if (_buyPrice.RefNumber == Item.RefNumber)
                            {
                                CopyObject(Item, _buyPrice);
                                _buyPriceList = _buyPriceList.OrderByDescending(o => o.Price).ToList();
                                _isAdded = true;
                                break;
                            }
                        }

                        if (!_isAdded)
                        {
                            // AddPriceData takes lock(this) again on the same thread; Monitor
                            // locks are reentrant, so this does not block. The early return skips
                            // a second GenerateDepthData, because AddPriceData already ran one.
                            // Because AddPriceData matches by SequenceNo, an entry with an unknown
                            // RefNumber can still replace an existing level instead of being
                            // appended.
                            AddPriceData(Item, Side);
                            return;
                        }
                    }
                    else if (Side == "SELL" || Side == "1")
                    {
                        foreach (OtherMarketPrice _sellPrice in _sellPriceList)
                        {
                            if (_sellPrice.RefNumber == Item.RefNumber)
                            {
                                CopyObject(Item, _sellPrice);
                                _sellPriceList = _sellPriceList.OrderBy(o => o.Price).ToList();
                                _isAdded = true;
                                break;
                            }
                        }

                        if (!_isAdded)
                        {
                            AddPriceData(Item, Side);
                            return;
                        }
                    }

                    GenerateDepthData();

                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Records the last trade only for Side "2"; for any other Side only SubscribeNotify runs.
        /// MarketTradePrice and MarketTradeQty are written through their fields, so no
        /// PropertyChanged is raised for them.
        /// </summary>
        public void AddTradeData(OtherMarketPrice Item, string Side)
        {
            lock (this)
            {
                try
                {
                    if (Side == "2")
                    {
                        _marketTradeQty = Item.Qty;
                        _marketTradePrice = Item.Price;

                        _exchange = Item.ExDestination;
                        _product = Item.Product;
                        _uniqueSymbol = Item.UniqueSymbol;
                    }
                }

                catch
                { }
                SubscribeNotify();
            }
        }

        /// <summary>
        /// Rebuilds DepthDataSource as one row per price level, pairing buy level i with sell level
        /// i, so the row count is the larger of the two list lengths.
        /// </summary>
        public void GenerateDepthData()
        {
            lock (this)
            {
                // List-change events are switched off while rows are added one by one, so bound
                // views are not notified for every Clear and Add; finally restores the previous
                // setting.
                bool _raiseListChangeEvent = _depthDataSource.RaiseListChangedEvents;
                _depthDataSource.RaiseListChangedEvents = false;
                _depthDataSource.Clear();
                try
                {
                    // When the buy side is longer, quantities come from the buy list and missing
                    // sell prices are 0. For example, buys 10.5 (qty 100), 10.2 (50) and 10.0 (20)
                    // with one sell at 10.6 give the rows (100, 10.5, 10.6), (50, 10.2, 0) and
                    // (20, 10.0, 0).
                    if (_buyPriceList.Count > _sellPriceList.Count)
                    {
                        for (int i = 0; i < _buyPriceList.Count; i++)
                        {
                            if (_sellPriceList.Count > 0 && i < _sellPriceList.Count)
                            {
                                _depthDataSource.Add(new OtherMarketDepthPrice(_buyPriceList[i].Qty, _buyPriceList[i].Price, _sellPriceList[i].Price, string.Empty));
                            }
                            else
                            {
                                _depthDataSource.Add(new OtherMarketDepthPrice(_buyPriceList[i].Qty, _buyPriceList[i].Price, 0, string.Empty));
                            }
                        }

                    }
                    else
                    {
                        // Taken when the sell side is longer or the sides have equal length, so in
                        // both cases the quantity comes from the sell entry. When both lists are
                        // empty, the table is left empty.
                        for (int i = 0; i < _sellPriceList.Count; i++)
                        {
                            if (_buyPriceList.Count > 0 && i < _buyPriceList.Count)
                            {
                                _depthDataSource.Add(new OtherMarketDepthPrice(_sellPriceList[i].Qty, _buyPriceList[i].Price, _sellPriceList[i].Price, string.Empty));
                            }
                            else
                            {
                                // Sell levels with no matching buy level get a buy price of 0.
                                _depthDataSource.Add(new OtherMarketDepthPrice(_sellPriceList[i].Qty, 0, _sellPriceList[i].Price, string.Empty));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
                finally
                {
                    // ResetBindings raises a single reset event after the rebuild, so bound views
                    // refresh once even if the rebuild threw part way through.
                    _depthDataSource.RaiseListChangedEvents = _raiseListChangeEvent;
                    _depthDataSource.ResetBindings();
                }
            }
        }

        /// <summary>
        /// Links this watch to the instrument's shared cache objects once its key can be found. If
        /// the key is absent, nothing happens and the next AddPriceData or AddTradeData call tries
        /// again.
        /// </summary>
        private void SubscribeNotify()
        {
            try
            {
                if (IsDataBridged == false)
                {
                    if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(GetStockUniqueSymbol))
                    {

                        HighInfo = CacheManager.CacheManager.GetInstrumentMaster[GetStockUniqueSymbol].MarketItemData.HighInfo;
                        // Removing the handler before adding it keeps a single subscription. If an
                        // exception left IsDataBridged false part way through, the next attempt
                        // does not attach a second copy, because delegates to the same method on
                        // the same object compare equal.
                        HighInfo.PropertyChanged -= new PropertyChangedEventHandler(HighInfo_PropertyChanged);
                        HighInfo.PropertyChanged += new PropertyChangedEventHandler(HighInfo_PropertyChanged);
                        // Takes the current value at once, so the bound view does not wait for the
                        // next change on the cache object.
                        _highPrice = HighInfo.HighPrice;
                        this.Notify("HighPrice");

                        LowInfo = CacheManager.CacheManager.GetInstrumentMaster[GetStockUniqueSymbol].MarketItemData.LowInfo;
                        LowInfo.PropertyChanged -= new PropertyChangedEventHandler(LowInfo_PropertyChanged);
                        LowInfo.PropertyChanged += new PropertyChangedEventHandler(LowInfo_PropertyChanged);
                        _lowPrice = LowInfo.LowPrice;
                        this.Notify("LowPrice");

                        VWAPInfo = CacheManager.CacheManager.GetInstrumentMaster[GetStockUniqueSymbol].MarketItemData.VWAPInfo;
                        VWAPInfo.PropertyChanged -= new PropertyChangedEventHandler(VWAPInfo_PropertyChanged);
                        VWAPInfo.PropertyChanged += new PropertyChangedEventHandler(VWAPInfo_PropertyChanged);
                        _vWAPPrice = VWAPInfo.VWAPPrice;
                        this.Notify("VWAPPrice");

                        VolumeInfo = CacheManager.CacheManager.GetInstrumentMaster[GetStockUniqueSymbol].MarketItemData.VolumeInfo;
                        VolumeInfo.PropertyChanged -= new PropertyChangedEventHandler(VolumeInfo_PropertyChanged);
                        VolumeInfo.PropertyChanged += new PropertyChangedEventHandler(VolumeInfo_PropertyChanged);
                        _totalTradeQty = VolumeInfo.TotalTradeQty;
                        this.Notify("TotalTradeQty");

                        DayTradeInfo = CacheManager.CacheManager.GetInstrumentMaster[GetStockUniqueSymbol].MarketItemData.DayTradeInfo;
                        DayTradeInfo.PropertyChanged -= new PropertyChangedEventHandler(DayTradeInfo_PropertyChanged);
                        DayTradeInfo.PropertyChanged += new PropertyChangedEventHandler(DayTradeInfo_PropertyChanged);
                        _totalDayTrades = DayTradeInfo.TotalDayTrades;
                        this.Notify("TotalDayTrades");
                        _totalDayTradedValue = DayTradeInfo.TotalDayTradedValue;
                        this.Notify("TotalDayTradedValue");

                        // Set only after all five objects are wired and their values copied; any
                        // earlier exception leaves it false, so the whole sequence runs again on
                        // the next call.
                        IsDataBridged = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Each handler checks the property name, because the cache object may raise changes for
        /// other properties as well. It then copies the value from the stored reference and raises
        /// the same name on this object.
        /// </summary>
        private void HighInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "HighPrice")
            {
                _highPrice = HighInfo.HighPrice;
                this.Notify("HighPrice");
            }
        }

        private void LowInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "LowPrice")
            {
                _lowPrice = LowInfo.LowPrice;
                this.Notify("LowPrice");
            }
        }

        private void VWAPInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "VWAPPrice")
            {
                _vWAPPrice = VWAPInfo.VWAPPrice;
                this.Notify("VWAPPrice");
            }
        }

        private void VolumeInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "TotalTradeQty")
            {
                _totalTradeQty = VolumeInfo.TotalTradeQty;
                this.Notify("TotalTradeQty");
            }
        }

        private void DayTradeInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // DayTradeInfo feeds two local values, so each name is routed to its own field.
            if (e.PropertyName == "TotalDayTrades")
            {
                _totalDayTrades = DayTradeInfo.TotalDayTrades;
                this.Notify("TotalDayTrades");
            }
            else if (e.PropertyName == "TotalDayTradedValue")
            {
                _totalDayTradedValue = DayTradeInfo.TotalDayTradedValue;
                this.Notify("TotalDayTradedValue");
            }
        }
    }
}
