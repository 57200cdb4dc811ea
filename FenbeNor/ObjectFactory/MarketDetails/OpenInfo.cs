/*
 * Holds an open price and the time that goes with it. Each setter stores the value, sets the flag
 * that SegmentUpdated exposes and raises PropertyChanged with the property's name. A listener can
 * therefore react at once, or poll the flag later and clear it.
 */
namespace FenbeNor.ObjectFactory.MarketDetails
{
    using Dapfor.Net.Data;
    using FenbeNor.Interfaces;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;

    public class OpenInfo : BaseObject, INotifyPropertyChanged, ICurrencyFinder, ISpreadFinder
    {
        private double m_lOpenPrice;
        private long m_lOpenPriceTime;

        /// <summary>
        /// Every data setter sets this to true, even when it writes the value already stored.
        /// Nothing in this class resets it, so a caller must write false through SegmentUpdated
        /// after handling the change.
        /// </summary>
        private bool _segmentUpdated;
        public bool SegmentUpdated
        {
            get { return _segmentUpdated; }

            set { _segmentUpdated = value; }
        }


        /// <summary>
        /// These three auto-properties neither mark the segment nor raise PropertyChanged.
        /// </summary>
        public bool IsCurrency { get; set; }
        public string UniqueSymbol { get; set; }
        public bool IsSpread { get; set; }

        [Field("OpenPrice")]
        public double OpenPrice
        {
            get { return m_lOpenPrice; }
            set
            {
                m_lOpenPrice = value;
                _segmentUpdated = true;
                Notify("OpenPrice");
            }
        }


        [Field("OpenPriceTime")]
        public long OpenPriceTime
        {
            get { return m_lOpenPriceTime; }
            set
            {
                m_lOpenPriceTime = value;
                _segmentUpdated = true;
                Notify("OpenPriceTime");
            }
        }

        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void Notify(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
}
