/*
 * Holds an open interest figure together with its high and low values. Each of the three setters
 * stores the value, sets the flag that SegmentUpdated exposes and raises PropertyChanged with that
 * property's name. A consumer can react to the event or read the flag later and reset it. The
 * symbol, currency and spread properties are stored without either signal.
 */
namespace FenbeNor.ObjectFactory.MarketDetails
{
    using Dapfor.Net.Data;
    using FenbeNor.Interfaces;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;

    public class OpenIntInfo : BaseObject, INotifyPropertyChanged, ICurrencyFinder, ISpreadFinder
    {
        private double m_lOpenInterest;
        private double m_lOpenInterestHigh;
        private double m_lOpenInterestLow;

        /// <summary>
        /// Only the three data setters set this, and they set it even when the new value equals the
        /// old one. Clearing it is left to whoever writes false through SegmentUpdated.
        /// </summary>
        private bool _segmentUpdated;
        public bool SegmentUpdated
        {
            get { return _segmentUpdated; }
            set { _segmentUpdated = value; }
        }

        public bool IsCurrency { get; set; }
        public string UniqueSymbol { get; set; }
        public bool IsSpread { get; set; }

        [Field("OpenInterest")]
        public double OpenInterest
        {
            get { return m_lOpenInterest; }
            set
            {
                m_lOpenInterest = value;
                _segmentUpdated = true;
                Notify("OpenInterest");
            }
        }

        [Field("OpenInterestHigh")]
        public double OpenInterestHigh
        {
            get { return m_lOpenInterestHigh; }
            set
            {
                m_lOpenInterestHigh = value;
                _segmentUpdated = true;
                Notify("OpenInterestHigh");
            }
        }

        [Field("OpenInterestLow")]
        public double OpenInterestLow
        {
            get { return m_lOpenInterestLow; }
            set
            {
                m_lOpenInterestLow = value;
                _segmentUpdated = true;
                Notify("OpenInterestLow");
            }
        }

        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no handler attached, PropertyChanged is null and nothing is raised. The caller has
        /// already set the flag by then, so a change can still be found by polling.
        /// </summary>
        private void Notify(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
}
