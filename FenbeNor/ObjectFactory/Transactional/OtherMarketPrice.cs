/*
 * Holds one price entry for an instrument: a quantity, price, net change and trade time, plus
 * identifying text fields. Only the four numeric properties raise PropertyChanged, so views bound
 * to an entry refresh on value changes and not on identity changes. The event keeps its handlers
 * in a delegate field updated by a lock-free compare-and-swap loop, so handlers can be attached
 * from several threads, and that field is left out of serialization.
 */
using System;
using Dapfor.Net.Data;
using System.Threading;
using FenbeNor.ObjectFactory.Transactional;
using System.ComponentModel;

namespace FenbeNor.ObjectFactory.Transactional
{
    [Serializable]
    public class OtherMarketPrice : BaseObject, INotifyPropertyChanged
    {
        private long _qty;
        private long _tradeTime;
        private double _price;
        private double _netChange;        

        /// <summary>
        /// OtherMarketWatch uses these two values as keys: AddPriceData matches entries by
        /// SequenceNo, while UpdatePriceData and RemovePriceData match them by RefNumber.
        /// </summary>
        private long _lSequenceNo;
        private string _sExDestination;
        private string _sProduct;
        private string _sSymbol;
        private string _sRefNumber;
        private string _sPriceType;
        private string _sAction;

        #region Properties
        public long SequenceNo
        {
            set
            {
                _lSequenceNo = value;
            }

            get
            {
                return _lSequenceNo;
            }
        }

        public string ExDestination
        {
            set
            {
                _sExDestination = value;
            }

            get
            {
                return _sExDestination;
            }
        }

        public string Product
        {
            set
            {
                _sProduct = value;
            }

            get
            {
                return _sProduct;
            }
        }

        public string UniqueSymbol
        {
            set
            {
                _sSymbol = value;
            }

            get
            {
                return _sSymbol;
            }
        }

        public string RefNumber
        {
            set
            {
                // The incoming value passes through TrimNonAscii before it is stored, so the
                // getter can return text different from what was assigned, and RefNumber
                // comparisons in OtherMarketWatch see the stored form.
                _sRefNumber = value.TrimNonAscii();
            }

            get
            {
                return _sRefNumber;
            }
        }

        public string PriceType
        {
            set
            {
                _sPriceType = value;
            }

            get
            {
                return _sPriceType;
            }
        }

        public string Action
        {
            set
            {
                _sAction = value;
            }

            get
            {
                return _sAction;
            }
        }
        #endregion

        #region Transaction Property

        /// <summary>
        /// OtherMarketWatch's CopyObject writes through these four setters, so an update to an
        /// existing entry notifies that entry's subscribers once per copied property.
        /// </summary>
        [Field("Qty")]
        public long Qty 
        {
            set
            {
                _qty = value;
                Notify("Qty");
            }

            get
            {
                return _qty;
            }
        }

        [Field("TradeTime")]
        public long TradeTime
        { 
            set
            {
                _tradeTime = value;
                Notify("TradeTime");
            }

            get
            {
                return _tradeTime;
            }
        }

        [Field("Price")]
        public double Price 
        {
            set
            {
                _price = value;
                Notify("Price");
            }

            get
            {
                return _price;
            }
        }

        [Field("NetChange")]
        public double NetChange 
        {
            set
            {
                _netChange = value;
                Notify("NetChange");
            }

            get
            {
                return _netChange;
            }
        }
        #endregion

        /// <summary>
        /// Marked NonSerialized so subscribers are not written out with the object; after
        /// deserialization the field is null and nothing is raised until handlers are attached
        /// again.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Combine the handler with a snapshot and store the result only if the field still
                // holds that snapshot; if another thread changed it in between, CompareExchange
                // returns the newer delegate and the loop retries with it.
                PropertyChangedEventHandler handler = _propertyChanged;
                PropertyChangedEventHandler previous;
                do
                {
                    previous = handler;
                    handler = Interlocked.CompareExchange(ref _propertyChanged, previous + value, previous);
                }
                while (handler != previous);
            }

            remove
            {
                // Same retry loop as add, subtracting the handler; removing a handler that was
                // never added leaves the delegate as it was.
                PropertyChangedEventHandler handler = _propertyChanged;
                PropertyChangedEventHandler previous;
                do
                {
                    previous = handler;
                    handler = Interlocked.CompareExchange(ref _propertyChanged, previous - value, previous);
                }
                while (handler != previous);
            }
        }

        private void Notify(String Name)
        {
            // Nothing is raised while no handler is attached.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(Name));
            }
        }
    }
}
