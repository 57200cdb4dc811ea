using System;
using System.ComponentModel;
using Dapfor.Net.Data;
using FenbeNor.Interfaces;

namespace FenbeNor.ObjectFactory.MarketDetails
{
    /// <summary>
    /// Best bid and offer of an instrument with the previous different price and size of each
    /// side. MarketInfo keeps it in step with the top level of its bid and offer lists; every
    /// assignment raises PropertyChanged under the field name.
    /// </summary>
    [Serializable]
    public class TouchLineInfo : BaseObject, INotifyPropertyChanged, ICurrencyFinder, ISpreadFinder
    {
        private double m_BuyEntryPx;
        private double m_BuyEntrySize;
        private double m_BuyNumberOfOrders;
        private double m_SellEntryPx;
        private double m_SellEntrySize;
        private double m_SellNumberOfOrders;
        private double m_PrevBuyEntryPx;
        private double m_PrevBuyEntrySize;
        private double m_PrevSellEntryPx;
        private double m_PrevSellEntrySize;
        private bool _segmentUpdated;

        public bool SegmentUpdated
        {
            get { return _segmentUpdated; }
            set { _segmentUpdated = value; }
        }

        public bool IsCurrency { get; set; }
        public string UniqueSymbol { get; set; }
        public bool IsSpread { get; set; }

        [Field("BuyEntryPx")]
        public double BuyEntryPx { get { return m_BuyEntryPx; } set { m_BuyEntryPx = value; _segmentUpdated = true; Notify("BuyEntryPx"); } }

        [Field("BuyEntrySize")]
        public double BuyEntrySize { get { return m_BuyEntrySize; } set { m_BuyEntrySize = value; _segmentUpdated = true; Notify("BuyEntrySize"); } }

        [Field("BuyNumberOfOrders")]
        public double BuyNumberOfOrders { get { return m_BuyNumberOfOrders; } set { m_BuyNumberOfOrders = value; _segmentUpdated = true; Notify("BuyNumberOfOrders"); } }

        [Field("SellEntryPx")]
        public double SellEntryPx { get { return m_SellEntryPx; } set { m_SellEntryPx = value; _segmentUpdated = true; Notify("SellEntryPx"); } }

        [Field("SellEntrySize")]
        public double SellEntrySize { get { return m_SellEntrySize; } set { m_SellEntrySize = value; _segmentUpdated = true; Notify("SellEntrySize"); } }

        [Field("SellNumberOfOrders")]
        public double SellNumberOfOrders { get { return m_SellNumberOfOrders; } set { m_SellNumberOfOrders = value; _segmentUpdated = true; Notify("SellNumberOfOrders"); } }

        [Field("PrevBuyEntryPx")]
        public double PrevBuyEntryPx { get { return m_PrevBuyEntryPx; } set { m_PrevBuyEntryPx = value; Notify("PrevBuyEntryPx"); } }

        [Field("PrevBuyEntrySize")]
        public double PrevBuyEntrySize { get { return m_PrevBuyEntrySize; } set { m_PrevBuyEntrySize = value; Notify("PrevBuyEntrySize"); } }

        [Field("PrevSellEntryPx")]
        public double PrevSellEntryPx { get { return m_PrevSellEntryPx; } set { m_PrevSellEntryPx = value; Notify("PrevSellEntryPx"); } }

        [Field("PrevSellEntrySize")]
        public double PrevSellEntrySize { get { return m_PrevSellEntrySize; } set { m_PrevSellEntrySize = value; Notify("PrevSellEntrySize"); } }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private void Notify(string property)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
    }
}
