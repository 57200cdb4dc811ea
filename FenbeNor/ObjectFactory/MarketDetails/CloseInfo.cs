/*
 * Holds close-price data for one instrument and reports changes. Each of the three Field-tagged
 * setters sets _segmentUpdated, stores its value and raises PropertyChanged with the Field id.
 * SegmentUpdated exposes that flag so callers can read it and reset it, since nothing here clears
 * it.
 */
using System;
using System.ComponentModel;
using Dapfor.Net.Data;
using FenbeNor.Interfaces;

namespace FenbeNor.ObjectFactory.MarketDetails
{
	public class CloseInfo : BaseObject, INotifyPropertyChanged, ICurrencyFinder, ISpreadFinder
	{
		private double m_lClosePrice;		
        private long m_lClosePriceTime;		
        private double m_lPreviousClosePrice;		
        private bool _segmentUpdated = false;

        /// <summary>
        /// NonSerialized on the event's backing field keeps subscribers out of any serialized copy.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public bool SegmentUpdated
        {
            get { return _segmentUpdated; }
            set { _segmentUpdated = value; }
        }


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

		[Field("ClosePrice")]
		public double ClosePrice
		{
			get
			{
				return m_lClosePrice;
			}	
			set
			{
                // No value comparison is made, so assigning the same price still marks the segment
                // and raises the event.
                _segmentUpdated = true;
				m_lClosePrice = value;
				Notify("ClosePrice");
			}
		}

		[Field("ClosePriceTime")]
		public long ClosePriceTime
		{
			get
			{
				return m_lClosePriceTime;
			}	
			set
			{
                _segmentUpdated = true;
				m_lClosePriceTime = value;
				Notify("ClosePriceTime");
			}
		}

		[Field("PreviousClosePrice")]
		public double PreviousClosePrice
		{
			get
			{
				return m_lPreviousClosePrice;
			}	
			set
			{
                _segmentUpdated = true;
				m_lPreviousClosePrice = value;
				Notify("PreviousClosePrice");
			}
		}

        private void Notify(string property)
        {
            // Copying the delegate first keeps an unsubscribe between the null test and the call
            // from causing a null dereference.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(property));
            }
        }
	}
}
