/*
 * Holds a high price (a double) and its HighPriceTime (a long) for one market entry and reports
 * when either changes. Each setter stores its value, sets SegmentUpdated to true and calls Notify,
 * which raises PropertyChanged with the property's name. Updating both values means two separate
 * notifications, and a handler that reacts to the first one still reads the old value of the
 * other. Subscriptions use a lock-free compare-and-exchange loop on the shared handler field.
 * IsCurrency, UniqueSymbol and IsSpread are plain stored values with no notification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using FenbeNor.Interfaces;

using FenbeNor.BaseControls;
using System.Xml.Serialization;
using Dapfor.Net.Data;
using System.Threading;

namespace FenbeNor.ObjectFactory.MarketDetails
{
    public class HighInfo : BaseObject, INotifyPropertyChanged, ICurrencyFinder, ISpreadFinder
    {
        #region Suppport

        /// <summary>
        /// NonSerialized keeps subscribers out of serializer output that honours that attribute;
        /// the add, remove and Notify code all read this one field.
        /// </summary>
        [NonSerialized]
        PropertyChangedEventHandler _propertyChanged = null;

        private double m_lHighPrice;
        private long m_lHighPriceTime;
        private bool _segmentUpdated = false;
        #endregion

        #region Properties

        /// <summary>
        /// Every data setter sets this to true, even when the value does not change; only an
        /// outside write of false resets it.
        /// </summary>
        public bool SegmentUpdated
        {
            get { return _segmentUpdated; }
            set { _segmentUpdated = value; }
        }

        public Boolean IsCurrency { get; set; }
        public String UniqueSymbol { get; set; }
        public Boolean IsSpread { get; set; }

        /// <summary>
        /// The setter notifies on every assignment, so assigning the same price twice raises two
        /// events.
        /// </summary>
        [Field("HighPrice")]
        public double HighPrice { get { return m_lHighPrice; } set { m_lHighPrice = value; _segmentUpdated = true; Notify("HighPrice"); } }
        [Field("HighPriceTime")]
        public long HighPriceTime { get { return m_lHighPriceTime; } set { m_lHighPriceTime = value; _segmentUpdated = true; Notify("HighPriceTime"); } }

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // If another thread replaced _propertyChanged after it was read, the exchange returns the
                // newer list and the combine retries on it.
                PropertyChangedEventHandler handler = _propertyChanged, comparand;
                do
                {
                    comparand = handler;
                    PropertyChangedEventHandler changed = (PropertyChangedEventHandler)System.Delegate.Combine(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref _propertyChanged, changed, comparand);
                } while (handler != comparand);
            }
            remove
            {
                // Same retry as add; removing a handler not in the list leaves _propertyChanged unchanged.
                PropertyChangedEventHandler handler = _propertyChanged, comparand;
                do
                {
                    comparand = handler;
                    PropertyChangedEventHandler changed = (PropertyChangedEventHandler)Delegate.Remove(comparand, value);
                    handler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref _propertyChanged, changed, comparand);
                } while (handler != comparand);
            }
        }

        /// <summary>
        /// Raises PropertyChanged synchronously with the name the setter passed, and only when at
        /// least one handler is subscribed.
        /// </summary>
        void Notify(string property)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }

        #endregion
    }
}
