/*
 * Holds day-level totals for one market index segment (traded value, index value and trade count)
 * as a bindable object. Each data setter stores the new value, sets the segment-updated flag and
 * raises PropertyChanged with the property's name. Setting TotalDayTrades also hands this object
 * to the cache manager. Readers check SegmentUpdated to see whether any of the three values has
 * been set since they last cleared it.
 */
using System;
using System.ComponentModel;
using Dapfor.Net.Data;
using FenbeNor.Interfaces;
using FenbeNor.CacheManager;

namespace FenbeNor.ObjectFactory.MarketDetails
{
    /// <summary>
    /// Day Trading Information
    /// </summary>
    public class DayTradeInfo : BaseObject, INotifyPropertyChanged, ICurrencyFinder
    {
        #region Declarations

        private double m_lTotalDayTradedValue;
        private long m_lIndexValue;
        private long m_lTotalDayTrades;

        /// <summary>
        /// Set to true by each of the three data setters; only the SegmentUpdated setter can set it
        /// back to false, so a reader must reset it to notice later changes.
        /// </summary>
        private bool _segmentUpdated;

        public bool SegmentUpdated
        {
            get { return _segmentUpdated; }
            set { _segmentUpdated = value; }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the TotalDayTradedValue.
        /// </summary>
        [Field("TotalDayTradedValue")]
        public double TotalDayTradedValue
        {
            get { return m_lTotalDayTradedValue; }
            set
            {
                m_lTotalDayTradedValue = value;
                _segmentUpdated = true;
                Notify("TotalDayTradedValue");
            }
        }
        /// <summary>
        /// Gets or sets the IndexValue.
        /// </summary>
        [Field("IndexValue")]
        public long IndexValue
        {
            get { return m_lIndexValue; }
            set
            {
                m_lIndexValue = value;
                _segmentUpdated = true;
                Notify("IndexValue");
            }
        }
        /// <summary>
        /// Gets or sets the TotalDayTrades.
        /// </summary>
        [Field("TotalDayTrades")]
        public long TotalDayTrades
        {
            get { return m_lTotalDayTrades; }
            set
            {
                m_lTotalDayTrades = value;
                _segmentUpdated = true;
                Notify("TotalDayTrades");

                // Runs on every assignment of TotalDayTrades, after the notification, so the cache
                // manager is called each time this value is set; setting TotalDayTradedValue or
                // IndexValue does not call it.
                CacheManager.CacheManager.SubscribeDayTradeInfo(this);
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// The attribute targets the event's backing field, so its subscribers are left out when
        /// the object is serialized.
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check lets the setters run when no handler is attached.
        /// </summary>
        private void Notify(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }

        }

        /// <summary>
        /// These two auto-properties neither raise PropertyChanged nor touch the segment-updated
        /// flag.
        /// </summary>
        public bool IsCurrency { get; set; }

        public string UniqueSymbol { get; set; }

        /// <summary>
        /// Forwards interface subscriptions to the public event, so handlers added through
        /// INotifyPropertyChanged end up on the same delegate that Notify invokes.
        /// </summary>
        event PropertyChangedEventHandler    INotifyPropertyChanged.PropertyChanged
        {
            add { PropertyChanged += value; }
            remove { PropertyChanged -= value; }
        }

        #endregion
    }
}
