/*
 * Two small grid row sources that each carry one slice of market data: LowInfo holds a low price
 * and the time it was reached, and BuyVWAPInfo holds a buy-side VWAP price. Each value setter
 * stores its value, sets the SegmentUpdated flag and raises PropertyChanged under the
 * FieldAttribute name. Nothing here clears the flag; it returns to false only when a caller
 * assigns SegmentUpdated.
 */
#region Using Directives

using System;
using System.ComponentModel;
using FenbeNor.Interfaces;
using Dapfor.Net.Data;

#endregion

namespace FenbeNor.ObjectFactory.MarketDetails
{
    #region LowInfo

    public class LowInfo : BaseObject, INotifyPropertyChanged, ICurrencyFinder, ISpreadFinder
    {
        #region Private Variables

        double m_lLowPrice;
        long m_lLowPriceTime;
        /// <summary>
        /// Becomes true on any assignment to LowPrice or LowPriceTime, even when the value is
        /// unchanged, and stays true until a caller resets it.
        /// </summary>
        private bool _segmentUpdated;
        #endregion

        #region Public Variables

        public bool SegmentUpdated
        {
            get { return _segmentUpdated; }
            set { _segmentUpdated = value; }
        }

        /// <summary>
        /// Auto-properties for ICurrencyFinder and ISpreadFinder. They play no part in
        /// SegmentUpdated or in notifications.
        /// </summary>
        public bool IsCurrency { get; set; }
        public string UniqueSymbol { get; set; }
        public bool IsSpread { get; set; }

        #region LowPrice

        [Dapfor.Net.Data.FieldAttribute("LowPrice")]
        public double LowPrice
        {
            get
            {
                return m_lLowPrice;
            }
            set
            {
                m_lLowPrice = value;
                // The flag is raised before the event, so a handler reacting to LowPrice already
                // sees SegmentUpdated as true.
                _segmentUpdated = true;
                Notify("LowPrice");
            }
        }

        #endregion LowPrice

        #region LowPriceTime

        [Dapfor.Net.Data.FieldAttribute("LowPriceTime")]
        public long LowPriceTime
        {
            get
            {
                return m_lLowPriceTime;
            }
            set
            {
                m_lLowPriceTime = value;
                _segmentUpdated = true;
                Notify("LowPriceTime");
            }
        }

        #endregion LowPriceTime
        #endregion

        #region Public event

        /// <summary>
        /// The event is field-backed so that subscribers can be marked NonSerialized and left out
        /// of runtime serialization.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler PropertyChangedEvent;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { PropertyChangedEvent += value; }
            remove { PropertyChangedEvent -= value; }
        }

        #endregion

        #region Private Methods

        private void Notify(string property)
        {
            if (PropertyChangedEvent != null)
            {

                PropertyChangedEvent(this, new PropertyChangedEventArgs(property));
            }
        }

        #endregion Methods
    }

    #endregion LowInfo


    #region BuyVWAPInfo

    public class BuyVWAPInfo : BaseObject, INotifyPropertyChanged, ICurrencyFinder, ISpreadFinder
    {
        #region Private Variables

        double m_lVWAPBuyPrice;
        /// <summary>
        /// Plays the same role as in LowInfo: every VWAPBuyPrice assignment sets it, and it is
        /// cleared only through the SegmentUpdated setter.
        /// </summary>
        private bool _segmentUpdated;

        #endregion

        #region Public Variables

        public bool SegmentUpdated
        {
            get { return _segmentUpdated; }
            set { _segmentUpdated = value; }
        }

        public bool IsCurrency { get; set; }
        public string UniqueSymbol { get; set; }
        public bool IsSpread { get; set; }

        #region VWAPBuyPrice

        [Dapfor.Net.Data.FieldAttribute("VWAPBuyPrice")]
        public double VWAPBuyPrice
        {
            get
            {
                return m_lVWAPBuyPrice;
            }
            set
            {
                m_lVWAPBuyPrice = value;
                _segmentUpdated = true;
                Notify("VWAPBuyPrice");
            }
        }

        #endregion VWAPBuyPrice

        #endregion

        #region Public event

        [NonSerialized]
        private PropertyChangedEventHandler PropertyChangedEvent;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { PropertyChangedEvent += value; }
            remove { PropertyChangedEvent -= value; }
        }

        #endregion

        #region Private Methods

        private void Notify(string property)
        {
            if (PropertyChangedEvent != null)
            {

                PropertyChangedEvent(this, new PropertyChangedEventArgs(property));
            }
        }

        #endregion Methods
    }

    #endregion BuyVWAPInfo
}
