/*
 * Holds two long values, EverOpenHighInterest and EverOpenLowInterest, for one market entry and
 * reports when they change. Each setter stores its value, sets SegmentUpdated to true and calls
 * Notify with the property's name, which raises PropertyChanged. SegmentUpdated stays true until a
 * caller sets it back to false. Handlers are added and removed with a compare-and-exchange loop,
 * so Notify sees either the whole old handler list or the whole new one. IsCurrency, UniqueSymbol
 * and IsSpread only store values and raise no notification.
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
    public class EverOpenInfo : BaseObject, INotifyPropertyChanged, ICurrencyFinder, ISpreadFinder
    {
        #region Suppport

        /// <summary>
        /// Handler list shared by the event accessors and Notify; NonSerialized keeps subscribers
        /// out of serializer output that honours that attribute.
        /// </summary>
        [NonSerialized]
        PropertyChangedEventHandler _propertyChanged = null;

        private long m_lEverOpenHighInterest;
        private long m_lEverOpenLowInterest;

        private bool _segmentUpdated = false;
        #endregion

        #region Properties

        /// <summary>
        /// Every data setter sets this to true, even when the new value equals the old one, and no
        /// code here clears it, so a reader must reset it after handling a change.
        /// </summary>
        public bool SegmentUpdated
        {
            get { return _segmentUpdated; }
            set { _segmentUpdated = value; }
        }

        public Boolean IsCurrency { get; set; }
        public String UniqueSymbol { get; set; }
        public Boolean IsSpread { get; set; }

        [Field("EverOpenHighInterest")]
        public long EverOpenHighInterest { get { return m_lEverOpenHighInterest; } set { m_lEverOpenHighInterest = value; _segmentUpdated = true; Notify("EverOpenHighInterest"); } }
        [Field("EverOpenLowInterest")]
        public long EverOpenLowInterest { get { return m_lEverOpenLowInterest; } set { m_lEverOpenLowInterest = value; _segmentUpdated = true; Notify("EverOpenLowInterest"); } }

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged
        {
            add {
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
            // The loop repeats until the exchange shows that no other thread changed the list
            // between the read and the write.
            remove {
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
        /// Calls each handler synchronously with the property name passed by the setter, and does
        /// nothing when no handler is subscribed.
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
