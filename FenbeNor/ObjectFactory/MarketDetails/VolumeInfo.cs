/*
 * Holds running trade totals: quantity, value, number of trades, and total buy and sell
 * quantities. Each setter stores its long value, sets the flag that SegmentUpdated exposes and
 * raises PropertyChanged with the property's name. Unlike the open-price classes, this type
 * carries no symbol, currency or spread properties. Each property holds exactly the value it is
 * given, and nothing here relates one total to another.
 */
namespace FenbeNor.ObjectFactory.MarketDetails
{
    using Dapfor.Net.Data;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;

    public class VolumeInfo : BaseObject, INotifyPropertyChanged
    {
        private long m_lTotalTradeQty;
        private long m_lTotalTradeValue;
        private long m_lNoofTrades;
        private long m_lTotalBuyQty;
        private long m_lTotalSellQty;

        /// <summary>
        /// Set to true on any data write, whether or not the value changed. It stays true until a
        /// caller writes false through SegmentUpdated, which lets a reader gather several updates
        /// and handle them once.
        /// </summary>
        private bool _segmentUpdated;
        public bool SegmentUpdated
        {
            get { return _segmentUpdated; }

            set { _segmentUpdated = value; }
        }


        /// <summary>
        /// The name given to Field and the string passed to Notify both match the property name. A
        /// rename has to change all three together.
        /// </summary>
        [Field("TotalTradeQty")]
        public long TotalTradeQty
        {
            get { return m_lTotalTradeQty; }
            set
            {
                m_lTotalTradeQty = value;
                _segmentUpdated = true;
                Notify("TotalTradeQty");
            }
        }


        [Field("TotalTradeValue")]
        public long TotalTradeValue
        {
            get { return m_lTotalTradeValue; }
            set
            {
                m_lTotalTradeValue = value;
                _segmentUpdated = true;
                Notify("TotalTradeValue");
            }
        }


        [Field("NoofTrades")]
        public long NoofTrades
        {
            get { return m_lNoofTrades; }
            set
            {
                m_lNoofTrades = value;
                _segmentUpdated = true;
                Notify("NoofTrades");
            }
        }


        [Field("TotalBuyQty")]
        public long TotalBuyQty
        {
            get { return m_lTotalBuyQty; }
            set
            {
                m_lTotalBuyQty = value;
                _segmentUpdated = true;
                Notify("TotalBuyQty");
            }
        }


        [Field("TotalSellQty")]
        public long TotalSellQty
        {
            get { return m_lTotalSellQty; }
            set
            {
                m_lTotalSellQty = value;
                _segmentUpdated = true;
                Notify("TotalSellQty");
            }
        }



        #region INotifyPropertyChanged Members
        /// <summary>
        /// NonSerialized applies to the event's backing field, so attached handlers are left out
        /// when the object is serialized.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void Notify(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }

        #endregion
    }
}
