/*
 * Holds market-detail values as observable objects: a 52-week high/low record that also carries
 * currency and spread flags, and a per-board statistics record of trade count, volume, turnover
 * and gainer, loser and unchanged counts. Each value sits in a plain backing field behind a
 * property whose setter stores the value and then raises PropertyChanged. Both classes keep their
 * own subscriber list behind a hand-written event whose add and remove use a compare-and-swap
 * loop, so subscriptions made from several threads do not overwrite one another. YearHighLowInfo
 * also sets a SegmentUpdated flag whenever either 52-week value is assigned, and it stays true
 * until SegmentUpdated is assigned false from outside.
 */
using System;
using System.Collections.Generic;
using Dapfor.Net.Data;
using System.ComponentModel;
using System.Threading;

namespace FenbeNor.ObjectFactory.MarketDetails
{
    /// <summary>
    /// Only the two 52-week setters raise the update flag and the event; the currency, symbol and
    /// spread members are plain auto-properties.
    /// </summary>
    public class YearHighLowInfo : BaseObject,INotifyPropertyChanged,FenbeNor.Interfaces.ICurrencyFinder, FenbeNor.Interfaces.ISpreadFinder
    {
        double m_l52WeeksHigh;
        [Field("WeeksHigh52")]
        public double WeeksHigh52
        {
            get
            {
                return m_l52WeeksHigh;
            }
            set
            {
                m_l52WeeksHigh = value;
                // The flag is set and the event raised on every assignment, even when the new
                // value equals the old one.
                _segmentUpdated = true;
                Notify("WeeksHigh52");
            }
        }

        double m_l52WeeksLow;
        [Field("WeeksLow52")]
        public double WeeksLow52
        {
            get
            {
                return m_l52WeeksLow;
            }
            set
            {
                m_l52WeeksLow = value;
                _segmentUpdated = true;
                Notify("WeeksLow52");
            }
        }

        /// <summary>
        /// Backing for SegmentUpdated; starts false and becomes true on the first set of
        /// WeeksHigh52 or WeeksLow52.
        /// </summary>
        bool _segmentUpdated;
        public bool SegmentUpdated
        {
            get { return _segmentUpdated; }
            set { _segmentUpdated = value; }
        }

        #region ICurrencyFinder Members

        /// <summary>
        /// These members satisfy ICurrencyFinder and ISpreadFinder; assigning them neither raises
        /// PropertyChanged nor touches SegmentUpdated.
        /// </summary>
        public bool IsCurrency
        {
            get;
            set;
        }

        public string UniqueSymbol
        {
            get;
            set;
        }

        public bool IsSpread
        {
            get;
            set;
        }

        #endregion

        #region INotifyPropertyChanged Members
        /// <summary>
        /// Marked NonSerialized so the subscriber delegate list is left out when the object is
        /// serialized.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler PropertyChangedEvent;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Lock-free subscribe: take a snapshot of the current delegate, build a combined
                // one, and publish it only if the field still holds the snapshot.
                PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                PropertyChangedEventHandler oldHandler;
                
                do
                {
                    oldHandler = handler;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Combine(oldHandler, value);
                    // CompareExchange returns what the field held; if another thread changed it
                    // meanwhile, that value differs from oldHandler and the loop retries against
                    // it, so two threads adding A and B at once end with both A and B attached
                    // rather than only one.
                    handler = Interlocked.CompareExchange(ref this.PropertyChangedEvent, newHandler, oldHandler);
                }
                while (handler != oldHandler);
            }
            remove
            {
                PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                PropertyChangedEventHandler oldHandler;
                
                do
                {
                    oldHandler = handler;
                    // Delegate.Remove drops the last occurrence of value; if value was never added
                    // the list comes back unchanged and the swap still succeeds on the first pass.
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Remove(oldHandler, value);
                    handler = Interlocked.CompareExchange(ref this.PropertyChangedEvent, newHandler, oldHandler);
                }
                while (handler != oldHandler);
            }
        }
        #endregion

        #region . 		Methods	.
        /// <summary>
        /// Raises PropertyChanged only when at least one handler is subscribed; with no subscribers
        /// a set just stores the value.
        /// </summary>
        private void Notify(string property)
        {
            if(PropertyChangedEvent != null)
                PropertyChangedEvent(this, new PropertyChangedEventArgs(property));
        }
      
        #endregion
    }

    /// <summary>
    /// Statistics for one board, identified by BoardId; every setter stores and notifies, with no
    /// change detection and no update flag.
    /// </summary>
    public class MktBrdStatsInfo : BaseObject,INotifyPropertyChanged
    {
        long m_lTotalTrades;
        [Field("TotalTrades")]
        public long TotalTrades
        {
            get
            {
                return m_lTotalTrades;
            }
            set
            {
                m_lTotalTrades = value;
                Notify("TotalTrades");
            }
        }

        double m_lTotalVolume;
        [Field("TotalVolume")]
        public double TotalVolume
        {
            get
            {
                return m_lTotalVolume;
            }
            set
            {
                m_lTotalVolume = value;
                Notify("TotalVolume");
            }
        }

        double m_lTotalTurnover;
        [Field("TotalTurnover")]
        public double TotalTurnover
        {
            get
            {
                return m_lTotalTurnover;
            }
            set
            {
                m_lTotalTurnover = value;
                Notify("TotalTurnover");
            }
        }


        /// <summary>
        /// Gainers, Losers and Unchanged are 16-bit counts, so values above 32767 do not fit.
        /// </summary>
        short m_shGainers;
        [Field("Gainers")]
        public short Gainers
        {
            get
            {
                return m_shGainers;
            }
            set
            {
                m_shGainers = value;
                Notify("Gainers");
            }
        }

        short m_shLosers;
        [Field("Losers")]
        public short Losers
        {
            get
            {
                return m_shLosers;
            }
            set
            {
                m_shLosers = value;
                Notify("Losers");
            }
        }

        short m_shUnchanged;
        [Field("Unchanged")]
        public short Unchanged
        {
            get
            {
                return m_shUnchanged;
            }
            set
            {
                m_shUnchanged = value;
                Notify("Unchanged");
            }
        }

        string m_sBoardId;
        [Field("BoardID")]
        public string BoardId
        {
            get
            {
                return m_sBoardId;
            }
            set
            {
                m_sBoardId = value;
                // Notification uses "BoardID", the same spelling as the Field attribute, rather
                // than the property name BoardId.
                Notify("BoardID");
            }
        }

        #region INotifyPropertyChanged Members
        [NonSerialized]
        private PropertyChangedEventHandler PropertyChangedEvent;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Same compare-and-swap subscription as in YearHighLowInfo; each class keeps its
                // own independent handler list.
                PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                PropertyChangedEventHandler oldHandler;
               
                do
                {
                    oldHandler = handler;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Combine(oldHandler, value);
                    handler = Interlocked.CompareExchange(ref this.PropertyChangedEvent, newHandler, oldHandler);
                }
                while (handler != oldHandler);
            }
            remove
            {
                PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                PropertyChangedEventHandler oldHandler;
              
                do
                {
                    oldHandler = handler;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Remove(oldHandler, value);
                    handler = Interlocked.CompareExchange(ref this.PropertyChangedEvent, newHandler, oldHandler);
                }
                while (handler != oldHandler);
            }
        }
        #endregion

        #region . 		Methods	.
        /// <summary>
        /// Each setter calls this after storing the value, so a handler that reads the property
        /// back sees the new value.
        /// </summary>
        private void Notify(string property)
        {
            if(PropertyChangedEvent != null)
                PropertyChangedEvent(this, new PropertyChangedEventArgs(property));
        }
       
        #endregion
    }
}
