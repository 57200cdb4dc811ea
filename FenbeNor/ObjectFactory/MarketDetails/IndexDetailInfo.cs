using System;
using System.IO;
using Dapfor.Net.Data;

namespace FenbeNor.ObjectFactory.MarketDetails
{
    /// <summary>
    /// One index detail message: the index value and its change at a server time.
    /// CacheManager.UpdateIndexDetailCache copies it into the index statistics cache and, when
    /// price graphs are fed from files, LogGraphData appends the point to the index's graph log.
    /// </summary>
    [Serializable]
    public class IndexDetailInfo : BaseObject
    {
        private string m_sExDestination;
        private string m_sIndexName;
        private double m_lIndexValue;
        private double m_lNetChangeValue;
        private double m_lNetChangePercentage;
        private long m_lIndexTime;
        private bool m_IsCurrency;

        [Field("ExDestination")]
        public string ExDestination
        {
            get { return m_sExDestination; }
            set { m_sExDestination = value; }
        }

        [Field("IndexName")]
        public string IndexName
        {
            get { return m_sIndexName; }
            set { m_sIndexName = value; }
        }

        [Field("IndexValue")]
        public double IndexValue
        {
            get { return m_lIndexValue; }
            set { m_lIndexValue = value; }
        }

        [Field("NetChangeValue")]
        public double NetChangeValue
        {
            get { return m_lNetChangeValue; }
            set { m_lNetChangeValue = value; }
        }

        [Field("NetChangePercentage")]
        public double NetChangePercentage
        {
            get { return m_lNetChangePercentage; }
            set { m_lNetChangePercentage = value; }
        }

        [Field("IndexTime")]
        public long IndexTime
        {
            get { return m_lIndexTime; }
            set { m_lIndexTime = value; }
        }

        public bool IsCurrency
        {
            get { return m_IsCurrency; }
            set { m_IsCurrency = value; }
        }

        /// <summary>
        /// Appends "name,HH:mm:ss,value,netchange" to GraphDataLogPath + trimmed IndexName + "_" +
        /// ExDestination + ".log", the file and line format of IndexStatDetailInfo.LogGraphData.
        /// Every exception is swallowed, so a file held by another writer loses the point.
        /// </summary>
        public void LogGraphData()
        {
            try
            {
                string fileName = string.Concat(CacheManager.CacheManager.GraphDataLogPath,
                    m_sIndexName.Trim(), "_", m_sExDestination, ".log");
                using (StreamWriter writer = new StreamWriter(new FileStream(fileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)))
                {
                    writer.WriteLine(string.Concat(m_sIndexName, ",", CacheManager.CacheManager.ConvertServerTimeToLocal(m_lIndexTime).ToString("HH:mm:ss"), ",", m_lIndexValue, ",", m_lNetChangeValue));
                }
            }
            catch { }
        }
    }
}
