using System;
using System.ComponentModel;
using Dapfor.Net.Data;
using FenbeNor.Interfaces;

namespace FenbeNor.ObjectFactory.MarketDetails
{
    /// <summary>
    /// Sell-side VWAP price record, the counterpart of BuyVWAPInfo.
    /// </summary>
    [Serializable]
    public class SellVWAPInfo : BaseObject, INotifyPropertyChanged, ICurrencyFinder, ISpreadFinder
    {
        private double m_lVWAPSellPrice;
        private bool _segmentUpdated;

        public bool SegmentUpdated
        {
            get { return _segmentUpdated; }
            set { _segmentUpdated = value; }
        }

        public bool IsCurrency { get; set; }
        public string UniqueSymbol { get; set; }
        public bool IsSpread { get; set; }

        [Field("VWAPSellPrice")]
        public double VWAPSellPrice
        {
            get { return m_lVWAPSellPrice; }
            set
            {
                m_lVWAPSellPrice = value;
                _segmentUpdated = true;
                Notify("VWAPSellPrice");
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private void Notify(string property)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
    }
}
