/*
 * Keeps the live trade state of one instrument: current and previous trade price, quantity, net
 * change and trade time, a trend sign, a rolling history of recent prices and a bindable list of
 * depth levels. Most setters of current values first move a nonzero old value into the matching
 * previous property, then store the new value. They then set the segment-updated flag and raise
 * PropertyChanged under the Field attribute name. Setting the unique symbol also chooses the file
 * that LogGraphData appends to; that stream is opened lazily on the first log call and closed in
 * the finalizer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using Dapfor.Net.Data;
using Dapfor.Net.Formats;
using FenbeNor.CacheManager;
using FenbeNor.Interfaces;

namespace FenbeNor.ObjectFactory.MarketDetails
{
    [Serializable]
    public class TradeInfo : BaseObject, ICurrencyFinder, ISpreadFinder, INotifyPropertyChanged
    {
        public TradeInfo()
        {
            
        }

        private double m_lTradeQty;
        private double m_lTradePrice;
        private double m_lLastTradeTime;

        private double m_lNetChangeValue;
        private double m_lNetChangePercentage;
        private double m_lNetChangeIndicator;

        private double m_lPrevTradeQty;
        private double m_lPrevTradePrice;
        private double m_lPrevNetChangeValue;
        private double m_lPrevNetChangePercentage;

        private string m_sBoardID;
        private string m_sUniqueSymbol;
        private string m_sDisplaySymbol;
        private bool _isSubscribed = false;
        private double _prevLastTradeTime;
        /// <summary>
        /// Sign of the latest net change (1, -1 or 0), written by the MarketNetChangeValue setter.
        /// </summary>
        private int _trend = 0;

        readonly BindingList<DepthLevel> m_DepthLevel = new BindingList<DepthLevel>();
        /// <summary>
        /// Newest price first, kept to at most 40 entries by the MarketTradePrice setter.
        /// </summary>
        readonly IList<double> m_LTPHistory = new List<double>();

        private FileStream _graphIOS;
        private StreamWriter _graphWriter;
        private string _logFileName;
        /// <summary>
        /// Raised by most setters; in this class only an explicit set through SegmentUpdated clears
        /// it, and Trend changes do not raise it.
        /// </summary>
        private bool _segmentUpdated;

        public bool SegmentUpdated
        {
            get
            {
                return _segmentUpdated;
            }
            set
            {
                _segmentUpdated = value;
            }
        }
        public string UniqueSymbol
        {
            get
            {
                return m_sUniqueSymbol;
            }
            set
            {
                m_sUniqueSymbol = value;
                _segmentUpdated = true;

                // A null symbol falls back to one shared file name. With symbol ABC, the path is
                // the configured log path directly followed by ABC.log, with no separator added
                // here.
                if (m_sUniqueSymbol != null)
                {
                    _logFileName = CacheManager.CacheManager.GraphDataLogPath +
                                        m_sUniqueSymbol +
                                        ".log";
                }
                else
                {
                    _logFileName = CacheManager.CacheManager.GraphDataLogPath +
                                        "GraphData.log";
                }
            }
        }

        public string DisplaySymbol
        {
            get
            {
                return m_sDisplaySymbol;
            }
            set
            {
                m_sDisplaySymbol = value;
                _segmentUpdated = true;
            }
        }

        public string BoardID
        {
            get
            {
                return m_sBoardID;
            }
            set
            {
                m_sBoardID = value;
                _segmentUpdated = true;
            }
        }

        public bool IsSubscribed
        {
            get
            {
                return _isSubscribed;
            }
            set
            {
                _isSubscribed = value;
                _segmentUpdated = true;
            }
        }
        public bool IsCurrency
        {
            get;
            set;
        }
        public bool IsSpread
        {
            get;
            set;
        }

        #region IMarketInfoParts Members
        [Field("MarketPrevNetChangeValue")]
        public double MarketPrevNetChangeValue
        {
            get
            {
                return m_lPrevNetChangeValue;
            }
            set
            {
                m_lPrevNetChangeValue = value;
                _segmentUpdated = true;
                Notify("MarketPrevNetChangeValue");
            }
        }

        [Field("MarketPrevNetChangePercentage")]
        public double MarketPrevNetChangePercentage
        {
            get
            {
                return m_lPrevNetChangePercentage;
            }
            set
            {
                m_lPrevNetChangePercentage = value;
                _segmentUpdated = true;
                Notify("MarketPrevNetChangePercentage");
            }
        }

        [Field("MarketPrevTradeQty")]
        public double MarketPrevTradeQty
        {
            get
            {
                return m_lPrevTradeQty;
            }
            set
            {
                m_lPrevTradeQty = value;
                _segmentUpdated = true;
                Notify("MarketPrevTradeQty");
            }
        }

        [Field("MarketPrevTradePrice")]
        public double MarketPrevTradePrice
        {
            get
            {
                return m_lPrevTradePrice;
            }
            set
            {
                m_lPrevTradePrice = value;
                _segmentUpdated = true;
                Notify("MarketPrevTradePrice");
            }
        }

        [Field("MarketTradeQty")]
        public double MarketTradeQty
        {
            get
            {
                return m_lTradeQty;
            }
            set
            {
                // A current value of zero is never copied to the previous quantity. Setting 100
                // then 200 leaves the previous quantity at 100, but setting 0 then 200 leaves it
                // unchanged.
                if (m_lTradeQty != 0)
                {
                    MarketPrevTradeQty = m_lTradeQty;
                }
                m_lTradeQty = value;
                _segmentUpdated = true;
                Notify("MarketTradeQty");
            }
        }

        [Field("MarketTradePrice")]
        public double MarketTradePrice
        {
            get
            {
                return m_lTradePrice;
            }
            set
            {
                // Same carry-over rule as the quantity: the old price moves to
                // MarketPrevTradePrice only when nonzero, and that property's notification is
                // raised first.
                if (m_lTradePrice != 0)
                {
                    MarketPrevTradePrice = m_lTradePrice;
                }
                m_lTradePrice = value;
                _segmentUpdated = true;
                
                // Inserting at the front and trimming index 40 keeps the 40 newest prices. When
                // the 41st arrives, the list briefly holds 41 entries and the oldest is dropped.
                m_LTPHistory.Insert(0, value);
                if (m_LTPHistory.Count > 40)
                {
                    m_LTPHistory.RemoveAt(40);
                }

                Notify("MarketTradePrice");
                // The History list is modified in place, so its reference never changes; this
                // notification is the signal that its contents did.
                Notify("History");
                Notify("LTQHistory");
            }
        }

        [Field("Trend")]
        public int Trend
        {
            get
            {
                return _trend;
            }
            set
            {
                _trend = value;
                Notify("Trend");
            }
        }
        

        [Field("MarketLastTradeTime")]
        public double MarketLastTradeTime
        {
            get
            {
                return m_lLastTradeTime;
            }
            set
            {
                // On the first call, or while the stored previous time is zero or negative, the
                // previous time is seeded with the new argument. Afterwards it takes the old
                // current time before that is overwritten.
                if (_prevLastTradeTime <= 0)
                {
                    _prevLastTradeTime = value;
                }
                else
                {
                    _prevLastTradeTime = m_lLastTradeTime;
                }
                m_lLastTradeTime = value;

                // In SECONDS mode a value above 999999 is divided by 1000, so 5000000 becomes
                // 5000. The previous time is copied from the stored, already divided value, but
                // the first-call seed uses the raw argument.
                if (CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag == PriceFeedMode.SECONDS && m_lLastTradeTime > 999999)
                {
                    m_lLastTradeTime = m_lLastTradeTime / 1000;
                }

                // This setter raises no PropertyChanged; the MarketLastTradeTime notification is
                // sent from the MarketNetChangePercentage setter instead.
                _segmentUpdated = true;
            }
        }
        public double MarketPrevLastTradeTime
        {
            get
            {
                return _prevLastTradeTime;
            }
            set
            {
                _prevLastTradeTime = value;
                _segmentUpdated = true;
            }
        }

        [Field("MarketNetChangeValue")]
        public double MarketNetChangeValue
        {
            get
            {
                return m_lNetChangeValue;
            }
            set
            {
                if (m_lNetChangeValue != 0)
                {
                    MarketPrevNetChangeValue = m_lNetChangeValue;
                }
                m_lNetChangeValue = value;

                // Trend follows the sign of the new net change, so -0.5 gives -1. The Trend setter
                // raises its own notification before MarketNetChangeValue is raised.
                if (m_lNetChangeValue > 0)
                {
                    Trend = 1;
                }
                else if (m_lNetChangeValue < 0)
                {
                    Trend = -1;
                }
                else
                {
                    Trend = 0;
                }
                _segmentUpdated = true;
                
                Notify("MarketNetChangeValue");
            }
        }

        [Field("MarketNetChangePercentage")]
        public double MarketNetChangePercentage
        {
            get
            {
                return m_lNetChangePercentage;
            }
            set
            {
                // Announces the trade time, which its own setter does not do, before the
                // percentage is updated.
                Notify("MarketLastTradeTime");

                if (m_lNetChangePercentage != 0)
                {
                    MarketPrevNetChangePercentage = m_lNetChangePercentage;
                }
                m_lNetChangePercentage = value;
                _segmentUpdated = true;
                Notify("MarketNetChangePercentage");
            }
        }

        [Field("MarketNetChangeIndicator")]
        public double MarketNetChangeIndicator
        {
            get
            {
                return m_lNetChangeIndicator;
            }
            set
            {
                m_lNetChangeIndicator = value;
                _segmentUpdated = true;
                Notify("MarketNetChangeIndicator");
            }
        }
        #endregion

        /// <summary>
        /// Returns the live internal list, not a copy, so items added through it skip the 40-entry
        /// trim and raise no notification.
        /// </summary>
        [Field("History")]
        [Format(typeof(EmptyFormat))]
        public IList<double> History
        {
            get
            {
                return m_LTPHistory;
            }
        }

        /// <summary>
        /// XmlIgnore leaves the depth levels out of XML serialization; nothing in this class adds
        /// to or clears this list.
        /// </summary>
        [XmlIgnore]
        public BindingList<DepthLevel> DepthLevelBinding
        {
            get
            {
                return m_DepthLevel;
            }
        }

        #region Implementation of INotifyPropertyChanged
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Subscription uses a compare-and-swap loop. If another thread changed the handler list
        /// between the read and the exchange, the loop retries with the newer list, so no
        /// concurrent add or remove is lost.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler original;
                PropertyChangedEventHandler current = _propertyChanged;
                do
                {
                    original = current;
                    var updated = (PropertyChangedEventHandler)Delegate.Combine(original, value);
                    current = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, updated, original);
                }
                while ((object)current != (object)original);
            }
            remove
            {
                PropertyChangedEventHandler original;
                PropertyChangedEventHandler current = _propertyChanged;
                do
                {
                    original = current;
                    var updated = (PropertyChangedEventHandler)Delegate.Remove(original, value);
                    current = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, updated, original);
                }
                while ((object)current != (object)original);
            }
        }

        /// <summary>
        /// Invokes subscribers synchronously on whatever thread ran the setter; with none attached
        /// it does nothing.
        /// </summary>
        private void Notify(string property)
        {

            if (_propertyChanged != null)
                _propertyChanged(this, new PropertyChangedEventArgs(property));

        }
        #endregion

        public void LogGraphData()
        {
            // Any exception is swallowed, such as a null file name when UniqueSymbol was never
            // set. If opening failed, the stream stays null and the next call tries again.
            try
            {
                // The stream is opened once, in append mode with read sharing and auto-flush, and
                // then reused. A later UniqueSymbol change alters the file name but not the
                // already-open stream.
                if (_graphIOS == null)
                {
                    _graphIOS = new FileStream(_logFileName, FileMode.Append, FileAccess.Write, FileShare.Read);
                    _graphWriter = new StreamWriter(_graphIOS);
                    _graphWriter.AutoFlush = true;
                }

                // Each line holds the symbol, the trade time cast to a whole number and converted
                // to local HH:mm:ss, the price and the quantity, separated by commas.
                _graphWriter.WriteLine(m_sUniqueSymbol + "," +
                                        CacheManager.CacheManager.ConvertServerTimeToLocal((long)m_lLastTradeTime).ToString("HH:mm:ss") + "," +
                                        m_lTradePrice + "," +
                                        m_lTradeQty);
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Flushes and closes the writer, then disposes the underlying stream, ignoring any error
        /// and clearing both fields afterwards.
        /// </summary>
        ~TradeInfo()
        {
            try
            {
                if (_graphWriter != null)
                {
                    _graphWriter.Flush();
                    _graphWriter.Close();
                    _graphWriter.Dispose();
                }
                if (_graphIOS != null)
                {
                    _graphIOS.Dispose();
                }
            }
            catch
            {
            }
            finally
            {
                _graphWriter = null;
                _graphIOS = null;
            }

        }
    }
}
