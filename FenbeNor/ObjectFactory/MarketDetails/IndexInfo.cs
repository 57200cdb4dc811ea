/*
 * Holds one market index's live figures (name, value, net change, net change percentage and time)
 * for binding through PropertyChanged. Every field setter sets SegmentUpdated, and all but
 * ExDestination also raise PropertyChanged. Setting NetChangePercentage also copies the current
 * value, time and both net changes into the shared CacheManager.IndexCacheDict entry for this
 * index name. The other figures must therefore be set before the percentage for the cache to see
 * their new values.
 */
using System;
using Dapfor.Net.Data;
using System.ComponentModel;
using FenbeNor.Interfaces;
using FenbeNor.CacheManager;
namespace FenbeNor.ObjectFactory.MarketDetails
{
    public class IndexInfo : BaseObject, INotifyPropertyChanged, ICurrencyFinder
    {
        string m_sExDestination;
        string m_sIndexName;
        double m_lIndexValue;
        double m_lNetChangeValue;
        double m_lNetChangePercentage;
        long m_lIndexTime;
        private bool _segmentUpdated;

        /// <summary>
        /// Each field setter sets this to true, and only this setter can set it back to false;
        /// nothing in this class clears it.
        /// </summary>
        public bool SegmentUpdated
        {
            get
            {
                return _segmentUpdated;
            }
            set
            {
                _segmentUpdated = value;
            }
        }

        [Field("ExDestination")]
        public string ExDestination
        {
            get
            {
                return m_sExDestination;
            }
            // Unlike the other field setters, this one marks the segment updated without raising
            // PropertyChanged.
            set
            {
                m_sExDestination = value;
                _segmentUpdated = true;
            }
        }

        [Field("IndexName")]
        public string IndexName
        {
            get
            {
                return m_sIndexName;
            }
            set
            {
                m_sIndexName = value;
                _segmentUpdated = true;
                Notify("IndexName");
            }
        }

        [Field("IndexValue")]
        public double IndexValue 
        {
            get
            {
                return m_lIndexValue;
            }
            set
            {
                m_lIndexValue = value;
                _segmentUpdated = true;
                Notify("IndexValue");
            }
        }

        [Field("NetChangeValue")]
        public double NetChangeValue 
        {
            get
            {
                return m_lNetChangeValue;
            }
            set
            {
                m_lNetChangeValue = value;
                _segmentUpdated = true;
                Notify("NetChangeValue");
            }
        }

        [Field("NetChangePercentage")]
        public double NetChangePercentage 
        {
            get
            {
                return m_lNetChangePercentage;
            }
            set
            {
                m_lNetChangePercentage = value;
                _segmentUpdated = true;
                Notify("NetChangePercentage");
                // The try block keeps any failure of the cache update from escaping the setter,
                // such as a null index name or a null IndexCurrency map. By the time it runs, the
                // field and the notification are already done.
                try
                {
                    if (CacheManager.CacheManager.IndexCacheDict != null)
                    {
                        // The cache is looked up by the name exactly as stored, while the currency
                        // check below trims it. A padded name must therefore match its cache key
                        // with the padding included.
                        if (CacheManager.CacheManager.IndexCacheDict.ContainsKey(this.m_sIndexName))
                        {
                            CacheManager.CacheManager.IndexCacheDict[this.m_sIndexName].IndexValue = this.m_lIndexValue;
                            CacheManager.CacheManager.IndexCacheDict[this.m_sIndexName].IdxStatsTime = this.m_lIndexTime;
                            CacheManager.CacheManager.IndexCacheDict[this.m_sIndexName].NetChangePercentage = this.m_lNetChangePercentage;
                            CacheManager.CacheManager.IndexCacheDict[this.m_sIndexName].NetChangeValue = this.m_lNetChangeValue;
                            // Currency indexes are stored in the cache at one hundredth of the raw
                            // value and flagged IsCurrency, so a raw 8250 becomes 82.5. Other
                            // indexes keep the raw value and have the flag cleared.
                            if (CacheManager.CacheManager.IndexCurrency.ContainsKey(m_sIndexName.Trim()))
                            {
                                CacheManager.CacheManager.IndexCacheDict[this.m_sIndexName].IsCurrency = true;
                                CacheManager.CacheManager.IndexCacheDict[this.m_sIndexName].IndexValue = (this.m_lIndexValue) / 100.0;
                            }
                            else
                            {
                                CacheManager.CacheManager.IndexCacheDict[this.m_sIndexName].IndexValue = this.m_lIndexValue;
                                CacheManager.CacheManager.IndexCacheDict[this.m_sIndexName].IsCurrency = false;
                            }

                        }
                    }
                }
                catch { }
            }
        }

        [Field("IndexTime")]
        public long IndexTime 
        {
            get
            {
                return m_lIndexTime;
            }
            set
            {
                m_lIndexTime = value;
                _segmentUpdated = true;
                Notify("IndexTime");
            }
        }

        /// <summary>
        /// Not set anywhere in this class; the cache update marks IsCurrency on the cached entry,
        /// not on this object.
        /// </summary>
        public bool IsCurrency
        {
            get;
            set;
        }


        #region Implementation of the INotifyPropertyChanged interface
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the given property name, and does nothing when no handler is
        /// attached.
        /// </summary>
        void Notify(string property)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
        #endregion

        public string UniqueSymbol
        {
            get;
            set;
        }
    }
}
