/*
 * Represents one market-depth entry, a quantity with buy and sell entry prices and a reference id,
 * as an observable object whose setters store the value and then raise PropertyChanged under the
 * property's name. Subscriptions go through a compare-and-swap loop on a private delegate field,
 * and notification takes one snapshot of that field before invoking it.
 */
using System;
using System.Collections.Generic;
using Dapfor.Net.Data;
using System.ComponentModel;
using System.Threading;

namespace FenbeNor.ObjectFactory.Transactional
{
    public class OtherMarketDepthPrice : BaseObject, INotifyPropertyChanged
    {
        long _qty;
        [Field("Qty")]
        public long Qty
        {
            get { return _qty; }
            // Every assignment notifies, even when the value is unchanged.
            set { _qty = value; Notify("Qty"); }
        }
        double _buyEntryPx;
        [Field("BuyEntryPx")]
        public double BuyEntryPx
        {
            get { return _buyEntryPx; }
            set { _buyEntryPx = value; Notify("BuyEntryPx"); }
        }
        double _sellEntryPx;
        [Field("SellEntryPx")]
        public double SellEntryPx
        {
            get { return _sellEntryPx; }
            set { _sellEntryPx = value; Notify("SellEntryPx"); }
        }
        /// <summary>
        /// Null after the parameterless constructor until assigned.
        /// </summary>
        string _refID;
        [Field("RefID")]
        public string RefID
        {
            get { return _refID; }
            set { _refID = value; Notify("RefID"); }
        }

        #region INotifyPropertyChanged Members
        [NonSerialized]
        private PropertyChangedEventHandler PropertyChangedEvent;
        /// <summary>
        /// Add and remove retry until CompareExchange confirms that no other thread replaced the
        /// handler list between the read and the write.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                PropertyChangedEventHandler oldHandler;                
                do
                {
                    oldHandler = handler;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Combine(oldHandler, value);
                    handler = Interlocked.CompareExchange(ref this.PropertyChangedEvent, newHandler, oldHandler);
                }
                while (handler != oldHandler);
            }
            remove
            {
                PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                PropertyChangedEventHandler oldHandler;               
                do
                {
                    oldHandler = handler;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Remove(oldHandler, value);
                    handler = Interlocked.CompareExchange(ref this.PropertyChangedEvent, newHandler, oldHandler);
                }
                while (handler != oldHandler);
            }
        }
        #endregion
    

        #region . 		Methods	.
        private void Notify(string Name)
        {
            // Copying the field to a local means the null test and the call use the same delegate,
            // so a handler removed on another thread in between cannot make the call hit null.
            PropertyChangedEventHandler handler = PropertyChangedEvent;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(Name));
        }
        /// <summary>
        /// Leaves Qty and both prices at 0 and RefID null.
        /// </summary>
        public OtherMarketDepthPrice()
        {
            
        }

        /// <summary>
        /// Parameter names match the properties, hence the this. qualifiers. Assigning through the
        /// setters runs Notify four times, and it raises events only if a handler is already
        /// attached at that point.
        /// </summary>
        public OtherMarketDepthPrice(long Qty, double BuyPrice, double SellPrice,string RefID)
        {
            this.Qty = Qty;
            this.BuyEntryPx = BuyPrice;
            this.SellEntryPx = SellPrice;
            this.RefID = RefID;
        }
      
        #endregion
    }
}
