using System;
using System.ComponentModel;
using Dapfor.Net.Data;

namespace FenbeNor.ObjectFactory.MarketDetails
{
    /// <summary>
    /// This Class Holds IndexStatistics information
    /// </summary>
    /// 
    public class IndexstatInfo : BaseObject
    {
        #region Declarations

        /// <summary>
        /// Index values, changes and totals are held as long integers. This class does no scaling
        /// or rounding and stores exactly what it is given.
        /// </summary>
        private long m_lLastTransDate;
        private long m_lLastTransTime;

        private string m_sExDestination; // Exchange ID
        private string m_sIndexName; // Symbol
        private long m_lIndexValue; // LTP
        private long m_lNetChangeValue;
        private long m_lNetChangePercentage;
        private long m_lHighIndexValue;
        private long m_lLowIndexValue;
        private long m_lOpenIndexValue;
        private long m_lCloseIndexValue;
        /// <summary>
        /// PrevCloseIndexValue is stored as given. NetChangeValue and NetChangePercentage are not
        /// computed from it here; they are set separately.
        /// </summary>
        private long m_lPrevCloseIndexValue; // (CP)

        private long m_lYearlyHigh;
        private long m_lYearlyLow;
        /// <summary>
        /// NoOfMovesUp and NoOfMovesDown are plain counters set from outside. Nothing here adds to
        /// them.
        /// </summary>
        private long m_lNoOfMovesUp;
        private long m_lNoOfMovesDown;
        private long m_lMarketCap;

        private string m_sNetChgIndicator;
        private long m_lIdxStatsTime;

        /// <summary>
        /// Totals are replaced, not accumulated, so each set overwrites the previous total.
        /// </summary>
        private long m_lTotalTrades;
        private long m_lTotalVolume;
        private long m_lTotalTurnover;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the ExchangeID.
        /// </summary>
        [Field("ExDestination")]
        public string ExchangeID
        {
            // ExchangeID is the only property in this class that stores its value without raising
            // PropertyChanged.
            get { return m_sExDestination; }
            set { m_sExDestination = value; }
        }

        /// <summary>
        /// Gets or sets the IndexName.
        /// </summary>
        [Field("IndexName")]
        public string IndexName
        {
            get { return m_sIndexName; }
            set
            {
                m_sIndexName = value;
                // In every setter the notified name is the Field id, which for most properties is
                // also the property name. There is no equality check, so assigning the same value
                // still notifies.
                Notify("IndexName");
            }

        }
        /// <summary>
        /// Gets or sets the IndexValue.
        /// </summary>
        [Field("IndexValue")]
        public long IndexValue
        {
            get { return m_lIndexValue; }
            set
            {
                m_lIndexValue = value;
                Notify("IndexValue");
            }

        }
        /// <summary>
        /// Gets or sets the NetChangeValue.
        /// </summary>
        [Field("NetChangeValue")]
        public long NetChangeValue
        {
            get { return m_lNetChangeValue; }
            set
            {
                m_lNetChangeValue = value;
                Notify("NetChangeValue");
            }

        }
        /// <summary>
        /// Gets or sets the NetChangePercentage.
        /// </summary>
        [Field("NetChangePercentage")]
        public long NetChangePercentage
        {
            get { return m_lNetChangePercentage; }
            set
            {
                m_lNetChangePercentage = value;
                Notify("NetChangePercentage");
            }

        }
        /// <summary>
        /// Gets or sets the LastTransDate.
        /// </summary>
        [Field("LastTransactionDate")]
        public long LastTransDate
        {
            get { return m_lLastTransDate; }
            set
            {
                m_lLastTransDate = value;
                // The notified name is the Field id "LastTransactionDate", not the property name.
                // Rename both together, or listeners keyed on either will stop matching.
                Notify("LastTransactionDate");
            }
        }
        /// <summary>
        /// Gets or sets the LastTransTime.
        /// </summary>
        [Field("LastTransactionTime")]
        public long LastTransTime
        {
            get { return m_lLastTransTime; }
            set
            {
                m_lLastTransTime = value;
                // As above, this notifies with the Field id "LastTransactionTime".
                Notify("LastTransactionTime");
            }

        }
        /// <summary>
        /// Gets or sets the HighIndexValue.
        /// </summary>
        [Field("HighIndexValue")]
        public long HighIndexValue
        {
            get { return m_lHighIndexValue; }
            set
            {
                m_lHighIndexValue = value;
                Notify("HighIndexValue");
            }

        }
        /// <summary>
        /// Gets or sets the LowIndexValue.
        /// </summary>
        [Field("LowIndexValue")]
        public long LowIndexValue
        {
            get { return m_lLowIndexValue; }
            set
            {
                m_lLowIndexValue = value;
                Notify("LowIndexValue");
            }

        }
        /// <summary>
        /// Gets or sets the OpenIndexValue.
        /// </summary>
        [Field("OpenIndexValue")]
        public long OpenIndexValue
        {
            get { return m_lOpenIndexValue; }
            set
            {
                m_lOpenIndexValue = value;
                Notify("OpenIndexValue");
            }

        }
        /// <summary>
        /// Gets or sets the CloseIndexValue.
        /// </summary>
        [Field("CloseIndexValue")]
        public long CloseIndexValue
        {
            get { return m_lCloseIndexValue; }
            set
            {
                m_lCloseIndexValue = value;
                Notify("CloseIndexValue");
            }

        }
        /// <summary>
        /// Gets or sets the PrevCloseIndexValue.
        /// </summary>
        [Field("PrevCloseIndexValue")]
        public long PrevCloseIndexValue
        {
            get { return m_lPrevCloseIndexValue; }
            set
            {
                m_lPrevCloseIndexValue = value;
                Notify("PrevCloseIndexValue");
            }

        }
        /// <summary>
        /// Gets or sets the YearlyHigh.
        /// </summary>
        [Field("YearlyHigh")]
        public long YearlyHigh
        {
            get { return m_lYearlyHigh; }
            set
            {
                m_lYearlyHigh = value;
                Notify("YearlyHigh");
            }

        }
        /// <summary>
        /// Gets or sets the YearlyLow.
        /// </summary>
        [Field("YearlyLow")]
        public long YearlyLow
        {
            get { return m_lYearlyLow; }
            set
            {
                m_lYearlyLow = value;
                Notify("YearlyLow");
            }

        }
        /// <summary>
        /// Gets or sets the NoOfMovesUp.
        /// </summary>
        [Field("NoofUpMoves")]
        public long NoOfMovesUp
        {
            get { return m_lNoOfMovesUp; }
            set
            {
                m_lNoOfMovesUp = value;
                // This notifies "NoofUpMoves", the Field id, whose spelling differs from the
                // property NoOfMovesUp.
                Notify("NoofUpMoves");
            }

        }
        /// <summary>
        /// Gets or sets the NoOfMovesDown.
        /// </summary>
        [Field("NoofDownMoves")]
        public long NoOfMovesDown
        {
            get { return m_lNoOfMovesDown; }
            set
            {
                m_lNoOfMovesDown = value;
                // The same applies to "NoofDownMoves" and NoOfMovesDown.
                Notify("NoofDownMoves");
            }

        }
        /// <summary>
        /// Gets or sets the MarketCap.
        /// </summary>
        [Field("MarketCap")]
        public long MarketCap
        {
            get { return m_lMarketCap; }
            set
            {
                m_lMarketCap = value;
                Notify("MarketCap");
            }

        }
        /// <summary>
        /// Gets or sets the NetChgIndicator.
        /// </summary>
        [Field("NetChangeIndicator")]
        public string NetChgIndicator
        {
            get { return m_sNetChgIndicator; }
            set
            {
                m_sNetChgIndicator = value;
                // This notifies the Field id "NetChangeIndicator" rather than NetChgIndicator.
                Notify("NetChangeIndicator");
            }

        }
        /// <summary>
        /// Gets or sets the IdxStatsTime.
        /// </summary>
        [Field("IndexTime")]
        public long IdxStatsTime
        {
            get { return m_lIdxStatsTime; }
            set
            {
                m_lIdxStatsTime = value;
                // This notifies the Field id "IndexTime" rather than IdxStatsTime.
                Notify("IndexTime");
            }

        }
        /// <summary>
        /// Gets or sets the TotalTrades.
        /// </summary>
        [Field("TotalTrades")]
        public long TotalTrades
        {
            get { return m_lTotalTrades; }
            set
            {
                m_lTotalTrades = value;
                Notify("TotalTrades");
            }

        }
        /// <summary>
        /// Gets or sets the TotalVolume.
        /// </summary>
        [Field("TotalVolume")]
        public long TotalVolume
        {
            get { return m_lTotalVolume; }
            set
            {
                m_lTotalVolume = value;
                Notify("TotalVolume");
            }

        }
        /// <summary>
        /// Gets or sets the TotalTurnover.
        /// </summary>
        [Field("TotalTurnover")]
        public long TotalTurnover
        {
            get { return m_lTotalTurnover; }
            set
            {
                m_lTotalTurnover = value;
                Notify("TotalTurnover");
            }

        }
        #endregion

        #region Events

        /// <summary>
        /// Listeners are excluded from serialization, so a serialized copy does not carry the
        /// subscribed views.
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;
        private void Notify(string property)
        {
            if (PropertyChanged != null)
            {
                // Handlers run synchronously on the thread that called the setter, so a slow
                // handler delays the caller applying the update.
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
        #endregion
    }
}
