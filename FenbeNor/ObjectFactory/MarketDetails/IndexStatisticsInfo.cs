using System;
using System.ComponentModel;
using Dapfor.Net.Data;
using FenbeNor.Interfaces;

namespace FenbeNor.ObjectFactory.MarketDetails
{
    /// <summary>
    /// Statistics of an index instrument (market data entries "3" and "D"): value, change, day and
    /// year range, moves and totals. Every assignment marks the segment updated and raises
    /// PropertyChanged under the field name.
    /// </summary>
    [Serializable]
    public class IndexStatisticsInfo : BaseObject, INotifyPropertyChanged, ICurrencyFinder, ISpreadFinder
    {
        private string m_IndexKey;
        private string m_IndexName;
        private double m_IndexValue;
        private double m_NetChangeValue;
        private double m_NetChangePercentage;
        private double m_HighIndexValue;
        private double m_LowIndexValue;
        private double m_OpeningIndex;
        private double m_ClosingIndex;
        private double m_PreviousClosingIndex;
        private double m_PercentageChange;
        private double m_YearlyHigh;
        private double m_YearlyLow;
        private long m_NoofUpMoves;
        private long m_NoofDownMoves;
        private long m_MarketCap;
        private string m_NetChangeIndicator;
        private long m_IndexTime;
        private long m_TotalTrades;
        private long m_TotalVolume;
        private double m_TotalTurnover;
        private bool _segmentUpdated;

        public bool SegmentUpdated
        {
            get { return _segmentUpdated; }
            set { _segmentUpdated = value; }
        }

        public bool IsCurrency { get; set; }
        public string UniqueSymbol { get; set; }
        public bool IsSpread { get; set; }

        [Field("IndexKey")]
        public string IndexKey { get { return m_IndexKey; } set { m_IndexKey = value; _segmentUpdated = true; Notify("IndexKey"); } }

        [Field("IndexName")]
        public string IndexName { get { return m_IndexName; } set { m_IndexName = value; _segmentUpdated = true; Notify("IndexName"); } }

        [Field("IndexValue")]
        public double IndexValue { get { return m_IndexValue; } set { m_IndexValue = value; _segmentUpdated = true; Notify("IndexValue"); } }

        [Field("NetChangeValue")]
        public double NetChangeValue { get { return m_NetChangeValue; } set { m_NetChangeValue = value; _segmentUpdated = true; Notify("NetChangeValue"); } }

        [Field("NetChangePercentage")]
        public double NetChangePercentage { get { return m_NetChangePercentage; } set { m_NetChangePercentage = value; _segmentUpdated = true; Notify("NetChangePercentage"); } }

        [Field("HighIndexValue")]
        public double HighIndexValue { get { return m_HighIndexValue; } set { m_HighIndexValue = value; _segmentUpdated = true; Notify("HighIndexValue"); } }

        [Field("LowIndexValue")]
        public double LowIndexValue { get { return m_LowIndexValue; } set { m_LowIndexValue = value; _segmentUpdated = true; Notify("LowIndexValue"); } }

        [Field("OpenIndexValue")]
        public double OpeningIndex { get { return m_OpeningIndex; } set { m_OpeningIndex = value; _segmentUpdated = true; Notify("OpenIndexValue"); } }

        [Field("CloseIndexValue")]
        public double ClosingIndex { get { return m_ClosingIndex; } set { m_ClosingIndex = value; _segmentUpdated = true; Notify("CloseIndexValue"); } }

        [Field("PrevCloseIndexValue")]
        public double PreviousClosingIndex { get { return m_PreviousClosingIndex; } set { m_PreviousClosingIndex = value; _segmentUpdated = true; Notify("PrevCloseIndexValue"); } }

        [Field("PercentageChange")]
        public double PercentageChange { get { return m_PercentageChange; } set { m_PercentageChange = value; _segmentUpdated = true; Notify("PercentageChange"); } }

        [Field("YearlyHigh")]
        public double YearlyHigh { get { return m_YearlyHigh; } set { m_YearlyHigh = value; _segmentUpdated = true; Notify("YearlyHigh"); } }

        [Field("YearlyLow")]
        public double YearlyLow { get { return m_YearlyLow; } set { m_YearlyLow = value; _segmentUpdated = true; Notify("YearlyLow"); } }

        [Field("NoofUpMoves")]
        public long NoofUpMoves { get { return m_NoofUpMoves; } set { m_NoofUpMoves = value; _segmentUpdated = true; Notify("NoofUpMoves"); } }

        [Field("NoofDownMoves")]
        public long NoofDownMoves { get { return m_NoofDownMoves; } set { m_NoofDownMoves = value; _segmentUpdated = true; Notify("NoofDownMoves"); } }

        [Field("MarketCap")]
        public long MarketCap { get { return m_MarketCap; } set { m_MarketCap = value; _segmentUpdated = true; Notify("MarketCap"); } }

        [Field("NetChangeIndicator")]
        public string NetChangeIndicator { get { return m_NetChangeIndicator; } set { m_NetChangeIndicator = value; _segmentUpdated = true; Notify("NetChangeIndicator"); } }

        [Field("IndexTime")]
        public long IndexTime { get { return m_IndexTime; } set { m_IndexTime = value; _segmentUpdated = true; Notify("IndexTime"); } }

        [Field("TotalTrades")]
        public long TotalTrades { get { return m_TotalTrades; } set { m_TotalTrades = value; _segmentUpdated = true; Notify("TotalTrades"); } }

        [Field("TotalVolume")]
        public long TotalVolume { get { return m_TotalVolume; } set { m_TotalVolume = value; _segmentUpdated = true; Notify("TotalVolume"); } }

        [Field("TotalTurnover")]
        public double TotalTurnover { get { return m_TotalTurnover; } set { m_TotalTurnover = value; _segmentUpdated = true; Notify("TotalTurnover"); } }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private void Notify(string property)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
    }
}
