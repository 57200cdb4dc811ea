using System;
using System.ComponentModel;
using Dapfor.Net.Data;
using FenbeNor.Interfaces;

namespace FenbeNor.ObjectFactory.MarketDetails
{
    /// <summary>
    /// Lower and upper circuit limits of an instrument (market data entry "E").
    /// </summary>
    [Serializable]
    public class CircutFilter : BaseObject, INotifyPropertyChanged, ICurrencyFinder, ISpreadFinder
    {
        private double m_LowerCktLimit;
        private double m_UpperCktLimit;
        private bool _segmentUpdated;

        public bool SegmentUpdated
        {
            get { return _segmentUpdated; }
            set { _segmentUpdated = value; }
        }

        public bool IsCurrency { get; set; }
        public string UniqueSymbol { get; set; }
        public bool IsSpread { get; set; }

        [Field("LowerCktLimit")]
        public double LowerCktLimit { get { return m_LowerCktLimit; } set { m_LowerCktLimit = value; _segmentUpdated = true; Notify("LowerCktLimit"); } }

        [Field("UpperCktLimit")]
        public double UpperCktLimit { get { return m_UpperCktLimit; } set { m_UpperCktLimit = value; _segmentUpdated = true; Notify("UpperCktLimit"); } }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private void Notify(string property)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
    }
}
