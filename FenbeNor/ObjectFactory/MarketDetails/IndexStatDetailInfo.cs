/*
 * Represents one market index's statistics as a row source for a Dapfor grid. Each FieldAttribute
 * names the column a property feeds, and most setters store the value and then raise
 * PropertyChanged under that column name, which for several properties differs from the C#
 * property name. DisplayName and IndexNameUnique are read-only views computed from IndexName and
 * ExDestinationDisplay. Setting IdxStatsTime also shifts the old time into PrevIdxStatsTime.
 * LogGraphData appends the current index value to a per-index log file that it opens on first use
 * and keeps open until the finalizer closes it.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.IO;
using Dapfor.Net.Data;
using FenbeNor.CacheManager;
using FenbeNor.Interfaces;

#endregion

namespace FenbeNor.ObjectFactory.MarketDetails
{
    #region IndexStatDetailInfo

    public class IndexStatDetailInfo : BaseObject, INotifyPropertyChanged, ICurrencyFinder
    {
        #region Private Variables

        private long m_lLastTransDate;
        private long m_lLastTransTime;
        private string m_sExDestination;
        private string exDestinationDisplay;
        private string m_sIndexName;
        private double m_lIndexValue;
        private double m_lNetChangeValue;
        private double m_lNetChangePercentage;
        private double m_lHighIndexValue;
        private double m_lLowIndexValue;
        private double m_lOpenIndexValue;
        private double m_lCloseIndexValue;
        private double m_lPrevCloseIndexValue;
        private double m_lYearlyHigh;
        private double m_lYearlyLow;
        private long m_lNoOfMovesUp;
        private long m_lNoOfMovesDown;
        private double m_lMarketCap;
        private string m_sNetChangeIndicator;
        private long m_lIdxStatsTime;
        private long m_lTotalTrades;
        private long m_lTotalVolume;
        private double m_lTotalTurnover;
        private double m_lPercentageChange;
        /// <summary>
        /// Opened lazily by LogGraphData and held for the object's lifetime. The writer below wraps
        /// this stream, and both are released only in the finalizer.
        /// </summary>
        private FileStream _graphIOS;
        private StreamWriter _graphWriter;
        private string _displayName = string.Empty;
        private string _indexNameUnique = string.Empty;
        /// <summary>
        /// Holds the IdxStatsTime value from before its latest assignment. It stays zero until the
        /// second assignment, because the first one moves the initial zero across.
        /// </summary>
        private long _prevIdxStatsTime = 0;

        #endregion

        #region Public Variables



        #region IndexNameUnique

        /// <summary>
        /// key field + friendly exchange
        /// </summary>
         [Field("IndexNameUnique")]
        public string IndexNameUnique
        {
            get
            {
                // Combines the cleaned name with the exchange label, so IndexName "idx_abc" with
                // ExDestinationDisplay "XYZ" gives "ABC - [XYZ]". There is no setter and no
                // notification under this name, so listeners learn of changes only through the
                // IndexName or ExDestinationDisplay notifications.
                return
                     string.Format("{0} - [{1}]", DisplayName, ExDestinationDisplay);
            }
        }


        #endregion

        public long PrevIdxStatsTime
        {
            get { return _prevIdxStatsTime; }
            set { _prevIdxStatsTime = value; }
        }
        #region DisplayName

        /// <summary>
        /// Ln = 30
        /// </summary>
        [Field("DisplayName")]
        public string DisplayName
        {
            get
            {
                // Upper-cases the stored index name and removes every "IDX_" in it, so "idx_abc"
                // reads as "ABC". A null name gives an empty string.
                if (m_sIndexName != null)
                    return m_sIndexName.ToUpper().Replace("IDX_", "");
                return String.Empty;
            }
            set
            {
                _displayName = value;
            }
        }

        #endregion DisplayName

        #region PercentageChange


        [Dapfor.Net.Data.FieldAttribute("PercentageChange")]
        public double PercentageChange
        {
            get
            {
                return m_lPercentageChange;
            }
            set
            {
                m_lPercentageChange = value;
                Notify("PercentageChange");
            }
        }

        #endregion PercentageChange

        #region ExDestination

        /// <summary>
        /// Ln = 10
        /// </summary>
        [Dapfor.Net.Data.FieldAttribute("ExDestination")]
        public string ExDestination
        {
            get
            {
                return m_sExDestination;
            }
            set
            {
                // This setter raises no PropertyChanged. LogGraphData uses the value in the log
                // file name, and it reads it only when the file is first opened.
                m_sExDestination = value;
            }
        }

        #endregion ExDestination

        #region ExDestinationDisplay


        [Dapfor.Net.Data.FieldAttribute("ExDestinationDisplay")]
        public string ExDestinationDisplay
        {
            get
            {
                return exDestinationDisplay;
            }
            set
            {
                exDestinationDisplay = value;
                Notify("ExDestinationDisplay");
            }
        }

        #endregion ExDestinationDisplay

        #region IndexName

        /// <summary>
        /// Ln = 20
        /// </summary>
        [Dapfor.Net.Data.FieldAttribute("IndexName")]
        public string IndexName
        {
            get
            {
                return m_sIndexName;
            }
            set
            {
                m_sIndexName = value;
                Notify("IndexName");
            }
        }

        #endregion IndexName

        #region IndexValue

        [Dapfor.Net.Data.FieldAttribute("IndexValue")]
        public double IndexValue
        {
            get
            {
                return m_lIndexValue;
            }
            set
            {
                m_lIndexValue = value;
                Notify("IndexValue");
            }
        }

        #endregion IndexValue

        #region NetChangeValue

        [Dapfor.Net.Data.FieldAttribute("NetChangeValue")]
        public double NetChangeValue
        {
            get
            {
                return m_lNetChangeValue;
            }
            set
            {
                m_lNetChangeValue = value;
                Notify("NetChangeValue");
            }
        }

        #endregion NetChangeValue

        #region NetChangePercentage
        /// <summary>
        /// Kept apart from PercentageChange. Each has its own field and notification, and neither
        /// is computed from the other.
        /// </summary>
        [Dapfor.Net.Data.FieldAttribute("NetChangePercentage")]
        public double NetChangePercentage
        {
            get
            {
                return m_lNetChangePercentage;
            }
            set
            {
                m_lNetChangePercentage = value;
                Notify("NetChangePercentage");
            }
        }

        #endregion NetChangePercentage

        #region LastTransDate

        /// <summary>
        /// long datatype
        /// </summary>
        [Dapfor.Net.Data.FieldAttribute("LastTransactionDate")]
        public long LastTransDate
        {
            get
            {
                return m_lLastTransDate;
            }
            set
            {
                m_lLastTransDate = value;
                // Notifies under LastTransactionDate, the FieldAttribute name, so a listener
                // filtering on "LastTransDate" would never match.
                Notify("LastTransactionDate");
            }
        }

        #endregion LastTransDate

        #region LastTransTime

        /// <summary>
        /// long datatype
        /// </summary>
        [Dapfor.Net.Data.FieldAttribute("LastTransactionTime")]
        public long LastTransTime
        {
            get
            {
                return m_lLastTransTime;
            }
            set
            {
                m_lLastTransTime = value;
                Notify("LastTransactionTime");
            }
        }

        #endregion LastTransTime

        #region HighIndexValue

        [Dapfor.Net.Data.FieldAttribute("HighIndexValue")]
        public double HighIndexValue
        {
            get
            {
                return m_lHighIndexValue;
            }
            set
            {
                m_lHighIndexValue = value;
                Notify("HighIndexValue");
            }
        }

        #endregion HighIndexValue

        #region LowIndexValue

        [Dapfor.Net.Data.FieldAttribute("LowIndexValue")]
        public double LowIndexValue
        {
            get
            {
                return m_lLowIndexValue;
            }
            set
            {
                m_lLowIndexValue = value;
                Notify("LowIndexValue");
            }
        }

        #endregion LowIndexValue

        #region OpenIndexValue


        [Dapfor.Net.Data.FieldAttribute("OpenIndexValue")]
        public double OpenIndexValue
        {
            get
            {
                return m_lOpenIndexValue;
            }
            set
            {
                m_lOpenIndexValue = value;
                Notify("OpenIndexValue");
            }
        }

        #endregion OpenIndexValue

        #region CloseIndexValue


        [Dapfor.Net.Data.FieldAttribute("CloseIndexValue")]
        public double CloseIndexValue
        {
            get
            {
                return m_lCloseIndexValue;
            }
            set
            {
                m_lCloseIndexValue = value;
                Notify("CloseIndexValue");
            }
        }

        #endregion CloseIndexValue

        #region PrevCloseIndexValue


        [Dapfor.Net.Data.FieldAttribute("PrevCloseIndexValue")]
        public double PrevCloseIndexValue
        {
            get
            {
                return m_lPrevCloseIndexValue;
            }
            set
            {
                m_lPrevCloseIndexValue = value;
                Notify("PrevCloseIndexValue");
            }
        }

        #endregion PrevCloseIndexValue

        #region YearlyHigh


        [Dapfor.Net.Data.FieldAttribute("YearlyHigh")]
        public double YearlyHigh
        {
            get
            {
                return m_lYearlyHigh;
            }
            set
            {
                m_lYearlyHigh = value;
                Notify("YearlyHigh");
            }
        }

        #endregion YearlyHigh

        #region YearlyLow


        [Dapfor.Net.Data.FieldAttribute("YearlyLow")]
        public double YearlyLow
        {
            get
            {
                return m_lYearlyLow;
            }
            set
            {
                m_lYearlyLow = value;
                Notify("YearlyLow");
            }
        }

        #endregion YearlyLow

        #region NoofUpMoves

        /// <summary>
        /// long datatype
        /// </summary>
        [Dapfor.Net.Data.FieldAttribute("NoofUpMoves")]
        public long NoOfMovesUp
        {
            get
            {
                return m_lNoOfMovesUp;
            }
            set
            {
                m_lNoOfMovesUp = value;
                // Raised as NoofUpMoves, the column name, not as NoOfMovesUp.
                Notify("NoofUpMoves");
            }
        }

        #endregion NoofUpMoves

        #region NoofDownMoves

        /// <summary>
        /// long datatype
        /// </summary>
        [Dapfor.Net.Data.FieldAttribute("NoofDownMoves")]
        public long NoOfMovesDown
        {
            get
            {
                return m_lNoOfMovesDown;
            }
            set
            {
                m_lNoOfMovesDown = value;
                Notify("NoofDownMoves");
            }
        }

        #endregion NoofDownMoves

        #region MarketCap


        [Dapfor.Net.Data.FieldAttribute("MarketCap")]
        public double MarketCap
        {
            get
            {
                return m_lMarketCap;
            }
            set
            {
                m_lMarketCap = value;
                Notify("MarketCap");
            }
        }

        #endregion MarketCap

        #region NetChangeIndicator

        /// <summary>
        /// Ln = 10
        /// </summary>
        [Dapfor.Net.Data.FieldAttribute("NetChangeIndicator")]
        public string NetChangeIndicator
        {
            get
            {
                return m_sNetChangeIndicator;
            }
            set
            {
                m_sNetChangeIndicator = value;
                Notify("NetChangeIndicator");
            }
        }

        #endregion NetChangeIndicator

        #region IdxStatsTime

        /// <summary>
        /// long datatype
        /// </summary>
        [Dapfor.Net.Data.FieldAttribute("IndexTime")]
        public long IdxStatsTime
        {
            get
            {
                return m_lIdxStatsTime;
            }
            set
            {
                // The old time is saved before the new one is stored. Setting 100 and then 105
                // leaves PrevIdxStatsTime at 100 and IdxStatsTime at 105, and assigning the same
                // value twice makes both equal.
                _prevIdxStatsTime = m_lIdxStatsTime;
                m_lIdxStatsTime = value;
                // Raised as IndexTime, the FieldAttribute name, not as IdxStatsTime.
                Notify("IndexTime");
            }
        }

        #endregion IdxStatsTime

        #region TotalTrades

        /// <summary>
        /// long datatype
        /// </summary>
        [Dapfor.Net.Data.FieldAttribute("TotalTrades")]
        public long TotalTrades
        {
            get
            {
                return m_lTotalTrades;
            }
            set
            {
                m_lTotalTrades = value;
                Notify("TotalTrades");
            }
        }

        #endregion TotalTrades

        #region TotalVolume

        /// <summary>
        /// long datatype
        /// </summary>
        [Dapfor.Net.Data.FieldAttribute("TotalVolume")]
        public long TotalVolume
        {
            get
            {
                return m_lTotalVolume;
            }
            set
            {
                m_lTotalVolume = value;
                Notify("TotalVolume");
            }
        }

        #endregion TotalVolume

        #region TotalTurnover


        [Dapfor.Net.Data.FieldAttribute("TotalTurnover")]
        public double TotalTurnover
        {
            get
            {
                return m_lTotalTurnover;
            }
            set
            {
                m_lTotalTurnover = value;
                Notify("TotalTurnover");
            }
        }

        #endregion TotalTurnover

        #region ICurrencyFinder Members

        /// <summary>
        /// Plain auto-properties for ICurrencyFinder; setting them raises no notification.
        /// </summary>
        public bool IsCurrency { get; set; }

        public string UniqueSymbol { get; set; }

        #endregion

        #endregion

        #region Public event

        /// <summary>
        /// The event is backed by an explicit field so this attribute can keep subscribers out of
        /// runtime serialization. The add and remove accessors only combine handlers into this
        /// field.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler PropertyChangedEvent;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { PropertyChangedEvent += value; }
            remove { PropertyChangedEvent -= value; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Runs every handler synchronously on the thread that called the setter. With no
        /// subscribers, nothing is allocated.
        /// </summary>
        private void Notify(string property)
        {
            if (PropertyChangedEvent != null)
            {

                PropertyChangedEvent(this, new PropertyChangedEventArgs(property));
            }
        }

        #endregion Methods

        #region For Graph

        public void LogGraphData()
        {
            // All failures, such as a missing folder or a file that cannot be opened for writing,
            // are swallowed. Logging never interrupts the caller; a failed call simply writes no
            // line.
            try
            {
                // This runs on the first call only. It builds the path from GraphDataLogPath, the
                // trimmed index name, an underscore, the exchange and ".log", opens the file for
                // appending, and lets others read it while it stays open. A null IndexName makes
                // Trim throw here, and the catch swallows it, so no file is opened and the next
                // call tries again.
                if (_graphIOS == null)
                {
                    _graphIOS = new FileStream(
                        string.Concat(CacheManager.CacheManager.GraphDataLogPath,
                        m_sIndexName.Trim(), "_", m_sExDestination, ".log"), FileMode.Append, FileAccess.Write, FileShare.Read);

                    _graphWriter = new StreamWriter(_graphIOS);
                    // AutoFlush pushes each line to the file as soon as it is written, so readers
                    // see the data without waiting for the finalizer.
                    _graphWriter.AutoFlush = true;
                }
                // Writes one comma-separated line: the raw index name, IdxStatsTime converted to
                // local time as HH:mm:ss, the index value and the net change, for example
                // "IDX_A,09:30:15,1234.5,-2.5". Numbers are formatted with the current culture.
                _graphWriter.WriteLine(string.Concat(m_sIndexName, ",", CacheManager.CacheManager.ConvertServerTimeToLocal(m_lIdxStatsTime).ToString("HH:mm:ss"), ",", m_lIndexValue, ",", m_lNetChangeValue));
            }
            catch { }
        }

        /// <summary>
        /// The finalizer is the only place the log file is closed. The writer is flushed and closed
        /// before the stream is disposed, any exception is swallowed, and the finally block clears
        /// both references whatever happens.
        /// </summary>
        ~IndexStatDetailInfo()
        {
            try
            {
                try
                {
                    if (_graphWriter != null)
                    {
                        _graphWriter.Flush();
                        _graphWriter.Close();
                        _graphWriter.Dispose();
                    }
                    if (_graphIOS != null)
                    {
                        _graphIOS.Dispose();
                    }
                }
                catch { }
            }
            finally
            {
                _graphWriter = null;
                _graphIOS = null;
            }
        }

        #endregion
    }
    #endregion IndexStatDetailInfo
}
