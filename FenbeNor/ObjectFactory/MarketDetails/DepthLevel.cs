/*
 * Represents one price level of market depth: a price, a quantity, a sequence number and an update
 * time, plus currency and spread flags. The full constructor assigns values through the property
 * setters. Price, quantity and sequence changes are therefore announced through PropertyChanged
 * under their Field attribute names, while the update time and flags are not announced. The
 * sequence number lives in a static field shared by every instance.
 */
using System;
using System.ComponentModel;
using Dapfor.Net.Data;
using FenbeNor.CacheManager;
using FenbeNor.Interfaces;

namespace FenbeNor.ObjectFactory.MarketDetails
{
    [Serializable]
    public class DepthLevel : BaseObject, INotifyPropertyChanged, ICurrencyFinder, ISpreadFinder
    {
        private double m_Price;
        private double m_Qty;
        /// <summary>
        /// Static, so every DepthLevel reads and writes this same value, and the SNo seen on any
        /// instance is the latest one assigned anywhere.
        /// </summary>
        private static double m_SNo;
        private double m_updatedTime;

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

        public DepthLevel()
        {
            
        }
        public DepthLevel(double qty, double price, bool Iscurrency, bool IsSpread, double updatedTime)
        {
            Price = price;
            Qty = qty;
            // Advances the shared counter by one. For example, if it holds 4, this instance sets
            // it to 5, and all instances then report 5.
            SNo = m_SNo + 1;
            IsCurrency = Iscurrency;
            this.IsSpread = IsSpread;
            UpdatedTime = updatedTime;
        }

        [Field("SNo")]
        public double SNo
        {
            get
            {
                return m_SNo;
            }
            set
            {
                m_SNo = value;
                Notify("SNo");
            }
        }

        /// <summary>
        /// The notification name is LTPHistory, not Price, so a listener matching on the name must
        /// use that string.
        /// </summary>
        [Field("LTPHistory")]
        public double Price
        {
            get
            {
                return m_Price;
            }
            set
            {
                m_Price = value;
                Notify("LTPHistory");
            }
        }

        [Field("LTQHistory")]
        public double Qty
        {
            get
            {
                return m_Qty;
            }
            set
            {
                m_Qty = value;
                Notify("LTQHistory");
            }
        }
        /// <summary>
        /// Set without calling Notify, so bound views are not told when it changes.
        /// </summary>
        public double UpdatedTime
        {
            get
            {
                return m_updatedTime;
            }
            set
            {
                m_updatedTime = value;
            }
        }

        #region Implementation of INotifyPropertyChanged
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler original;
                PropertyChangedEventHandler current = _propertyChanged;
                do
                {
                    original = current;
                    var updated = (PropertyChangedEventHandler)Delegate.Combine(original, value);
                    current = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, updated, original);
                }
                while ((object)current != (object)original);
            }
            remove
            {
                PropertyChangedEventHandler original;
                PropertyChangedEventHandler current = _propertyChanged;
                do
                {
                    original = current;
                    var updated = (PropertyChangedEventHandler)Delegate.Remove(original, value);
                    current = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, updated, original);
                }
                while ((object)current != (object)original);
            }
        }

        /// <summary>
        /// Raises the event synchronously on the calling thread; with no subscribers it does
        /// nothing.
        /// </summary>
        private void Notify(string property)
        {

            if (_propertyChanged != null)
                _propertyChanged(this, new PropertyChangedEventArgs(property));

        }
        #endregion
    }
}
