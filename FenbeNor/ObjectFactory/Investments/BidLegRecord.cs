using System;

namespace FenbeNor.ObjectFactory.Investments
{
    /// <summary>
    /// Contains the details of one Bid Leg.
    /// </summary>
    public class BidLegRecord : BaseObject, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Subscribers are kept out of serialization, so bound grids are never written out or
        /// restored along with the record.
        /// </summary>
        private long m_lBidQuantity;
        private long m_lBidPrice;

        [NonSerialized]
        private System.ComponentModel.PropertyChangedEventHandler m_oPropertyChangedHandler;

        /// <summary>
        /// Explicit accessors let the backing delegate carry the NonSerialized attribute.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add{ m_oPropertyChangedHandler += value; }
            remove{ m_oPropertyChangedHandler -= value; }
        }

        /// <summary>
        /// The quantity the investor requested at this level.
        /// </summary>
        public long BidQuantity
        {
            get { return m_lBidQuantity; }
            set { m_lBidQuantity = value; }
        }

        /// <summary>
        /// The bid made by the investor.
        /// </summary>
        public long BidPrice
        {
            get { return m_lBidPrice; }
            set { m_lBidPrice = value; }
        }
    }
}
