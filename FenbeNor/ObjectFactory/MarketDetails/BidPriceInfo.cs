/*
 * Holds one bid level of market depth: price, size and order count. Each of the three setters
 * stores the value, sets the segment-updated flag and raises PropertyChanged with the property's
 * name. The flag stays true until a caller writes false through SegmentUpdated. IsCurrency,
 * IsSpread and UniqueSymbol are plain auto-properties and raise no notification.
 */
using System;
using Dapfor.Net.Data;
using FenbeNor.Interfaces;
using System.ComponentModel;

namespace FenbeNor.ObjectFactory.MarketDetails
{
    [Serializable]
    public class BidPriceInfo :BaseObject,INotifyPropertyChanged, ICurrencyFinder, ISpreadFinder
    {
        private double m_lMDEntryBidPx = 0.0;
        private double m_lMDEntryBidSize = 0.0;
        private double m_lNumberOfBidOrders = 0.0;
        /// <summary>
        /// Works as a dirty flag: each price setter turns it on, and only an outside write to
        /// SegmentUpdated turns it off.
        /// </summary>
        private bool _segmentUpdated;

        public bool SegmentUpdated
        {
            get { return _segmentUpdated; }
            set { _segmentUpdated = value; }
        }
        public BidPriceInfo()
        {
         
        }

      public  bool IsCurrency
      {
          get;
          set;
      }

      public bool IsSpread
      {
          get;
          set;
      }

      public string UniqueSymbol
      {
          get;
          set;
      }

        [Field("MDEntryBidPx")]
        public double MDEntryBidPx
        {
            get { return this.m_lMDEntryBidPx; }
            set {
                // The value is stored before Notify, so handlers that read the property see the
                // new value; the notification fires even when the value has not changed.
                this.m_lMDEntryBidPx = value;
                _segmentUpdated = true;
                Notify("MDEntryBidPx");
            }
        }

        [Field("MDEntryBidSize")]
        public double MDEntryBidSize
        {
            get { return this.m_lMDEntryBidSize; }
            set 
            {
                this.m_lMDEntryBidSize = value;
                _segmentUpdated = true;
                Notify("MDEntryBidSize");
            }
        }

        [Field("NumberOfBidOrders")]
        public double NumberOfBidOrders
        {
            get { return this.m_lNumberOfBidOrders; }
            set 
            {
                this.m_lNumberOfBidOrders = value;
                _segmentUpdated = true;
                Notify("NumberOfBidOrders");
            }
        }

        /// <summary>
        /// Keeps subscribers out of serialization, so a deserialized copy starts with no handlers.
        /// </summary>
        [field: NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;
        private void Notify(string property)
        {
            // With no subscribers, raising the event does nothing.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
    }
}
