/*
 * Holds a pair of foreign buy and sell counts for one market record and reports each change
 * through INotifyPropertyChanged. Each count setter stores its value, marks SegmentUpdated and
 * then calls Notify. Subscribers are added and removed with lock-free compare-and-swap loops over
 * one delegate field.
 */
using System;
using System.ComponentModel;
using Dapfor.Net.Data;
using System.Threading;

namespace FenbeNor.ObjectFactory.MarketDetails
{
	public class ForiegnTradeInfo : BaseObject, INotifyPropertyChanged
	{
		private long m_lForeignBuys;
		private long m_lForeignSells;
		/// <summary>
		/// Either count setter sets this to true, even when the new value equals the old one. Only
		/// the SegmentUpdated setter can put it back to false.
		/// </summary>
		private bool _segmentUpdated;

		/// <summary>
		/// Holds the combined subscriber list, and NonSerialized keeps the handlers out of any
		/// serialized copy of this object.
		/// </summary>
		[field: NonSerialized]
		private PropertyChangedEventHandler PropertyChangedEvent;

		public bool SegmentUpdated
		{
			get { return _segmentUpdated; }
			set { _segmentUpdated = value; }
		}

		[Field("ForeignBuys")]
		public long ForeignBuys
		{
			get { return m_lForeignBuys; }
			set
			{
				m_lForeignBuys = value;
				_segmentUpdated = true;
				
				Notify("ForeignBuys");
			}
		}

		[Field("ForeignSells")]
		public long ForeignSells
		{
			get { return m_lForeignSells; }
			set
			{
				m_lForeignSells = value;
				_segmentUpdated = true;

				Notify("ForeignSells");
			}
		}

    
    
    
    public event PropertyChangedEventHandler PropertyChanged
    {
      add
      {
        PropertyChangedEventHandler propertyChangedEvent
          = this.PropertyChangedEvent;
        PropertyChangedEventHandler comparand;
        do
        {
          // Retries whenever another thread replaced the delegate between the read and the
          // exchange.
          comparand = propertyChangedEvent;
          propertyChangedEvent
            = System.Threading.Interlocked.
                CompareExchange<PropertyChangedEventHandler>(
                ref this.PropertyChangedEvent, (PropertyChangedEventHandler) 
                  System.Delegate.Combine(comparand, value),
                comparand);
        }
        while (propertyChangedEvent != comparand);
      }
      remove
      {
        PropertyChangedEventHandler propertyChangedEvent
          = this.PropertyChangedEvent;
        PropertyChangedEventHandler comparand;
        do
        {
          comparand = propertyChangedEvent;
          propertyChangedEvent
            = System.Threading.Interlocked.
                CompareExchange<PropertyChangedEventHandler>(
                ref this.PropertyChangedEvent, (PropertyChangedEventHandler) 
                  System.Delegate.Remove( comparand, value), comparand);
        }
        while (propertyChangedEvent != comparand);
      }
    }
    private void Notify(string property)
    {
      if (PropertyChangedEvent != null)
      {
        PropertyChangedEvent(this, new
          PropertyChangedEventArgs(property));
      }
    }
	}
}
