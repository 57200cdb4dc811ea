/*
 * Holds offer-side market data: price, size and number of orders, as a serializable bindable
 * object. Each of those three setters stores the value, sets SegmentUpdated and then raises
 * PropertyChanged named after the property. Because of that order, a handler reading
 * SegmentUpdated sees true. IsCurrency, IsSpread and UniqueSymbol are plain auto-properties that
 * change nothing else.
 */
using System;
using Dapfor.Net.Data;
using System.ComponentModel;
using FenbeNor.Interfaces;




namespace FenbeNor.ObjectFactory.MarketDetails
{
    [Serializable]
    public class OfferPriceInfo : BaseObject,INotifyPropertyChanged,ICurrencyFinder,ISpreadFinder
    {
        private double m_lMDEntryOfferPx;
        private double m_lMDEntryOfferSize;
        private double m_lNumberOfOfferOrders;

        private bool _segmentUpdated;

        /// <summary>
        /// The three field setters set this flag to true, and only this setter can clear it;
        /// nothing in this class sets it back to false.
        /// </summary>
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

        public string UniqueSymbol
        {
            get;
            set;
        }

        [Field("MDEntryOfferPx")]
        public double MDEntryOfferPx
        {
            get
            {
                return m_lMDEntryOfferPx;
            }
            set
            {
                m_lMDEntryOfferPx = value;
                _segmentUpdated = true;
                Notify("MDEntryOfferPx");
            }
        }

        [Field("MDEntryOfferSize")]
        public double MDEntryOfferSize
        {
            get
            {
                return m_lMDEntryOfferSize;
            }
            set
            {
                m_lMDEntryOfferSize = value;
                _segmentUpdated = true;
                Notify("MDEntryOfferSize");
            }
        }

        [Field("NumberOfOfferOrders")]
        public double NumberOfOfferOrders
        {
            get
            {
                return m_lNumberOfOfferOrders;
            }
            set
            {
                m_lNumberOfOfferOrders = value;
                _segmentUpdated = true;
                Notify("NumberOfOfferOrders");
            }
        }

        #region Implementation of the INotifyPropertyChanged interface
        /// <summary>
        /// Excludes the event's delegate field from serialization of this [Serializable] class, so
        /// attached handlers such as bound views are not written out with the data.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        void Notify(string property)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
        #endregion
    }
}
