/*
 * Holds one price level: its price, its size and its number of orders. Each setter stores its
 * value, marks SegmentUpdated and then raises PropertyChanged with the Field attribute name, so
 * SegmentUpdated is already true by the time listeners run. Only the SegmentUpdated setter clears
 * it.
 */
using System;
using System.ComponentModel;
using Dapfor.Net.Data;
using FenbeNor.Interfaces;
using System.Xml.Serialization;

namespace FenbeNor.ObjectFactory.MarketDetails
{
    [Serializable]
    public class PriceInfo : BaseObject,INotifyPropertyChanged,ICurrencyFinder
    {
        #region Fields
        private double m_lMDEntryPx;
        private long m_lMDEntrySize;
        private long m_lNumberOfOrders;
        /// <summary>
        /// Starts false, so a new instance counts as unchanged until a value is assigned.
        /// </summary>
        private bool _segmentUpdated = false;
        #endregion

        #region Constructor
        public PriceInfo()
        {
        }
        #endregion

        #region Public Properties
        public bool SegmentUpdated
        {
            get { return _segmentUpdated; }
            set { _segmentUpdated = value; }
        }

        [Field("MDEntryPx")] 
        public double MDEntryPx
        {
            get
            {
                return m_lMDEntryPx;
            }
            set
            {
                m_lMDEntryPx = value;
                _segmentUpdated = true;
                Notify("MDEntryPx");
            }
        }
       
        [Field("MDEntrySize")]
        public long MDEntrySize
        {
            get
            {
                return m_lMDEntrySize;
            }
            set
            {
                m_lMDEntrySize = value;
                _segmentUpdated = true;
                Notify("MDEntrySize");
            }
        }
       
        [Field("NumberOfOrders")]
        public long NumberOfOrders
        {
            get
            {
                return m_lNumberOfOrders;
            }
            set
            {
                m_lNumberOfOrders = value;
                _segmentUpdated = true;
                Notify("NumberOfOrders");
            }
        }

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Not serialized, so a deserialized instance starts with no subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check skips raising the event when nobody has subscribed.
        /// </summary>
        private void Notify(String property)
        {
            if (null != PropertyChanged)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
        /// <summary>
        /// Always reads false and discards assignments, so a caller that sets it through
        /// ICurrencyFinder sees no effect.
        /// </summary>
        public bool IsCurrency
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// A plain stored value with no notification and no effect on SegmentUpdated.
        /// </summary>
        public string UniqueSymbol { get; set; }
        #endregion
    }
}
