/*
 * Keeps process-wide settings plus two keyed lookups, one for exchange product info and one for
 * margin group info. Each lookup is filled through its Add method, which overwrites any entry
 * under the same key. It is read through its Get method, which returns null for an unknown key
 * instead of throwing. The margin lookup can also be read or replaced whole through a property,
 * and later Add and Get calls then work on the new dictionary.
 */
using System.Collections.Generic;

namespace FenbeNor.ObjectFactory
{
    public class ApplicationCache : BaseObject
    {
        /// <summary>
        /// Keys use the dictionary's default string comparer, so lookups are case-sensitive. A null
        /// key makes the ContainsKey, Add and indexer calls throw.
        /// </summary>
        private Dictionary<string, ExchangeProductInfo> SysInfoCache = new Dictionary<string, ExchangeProductInfo>();
        private Dictionary<string, MarginGroupInfo> MarginGroupInfoCache = new Dictionary<string, MarginGroupInfo>();

         /// <summary>
         /// Numeric settings stay at zero and string settings stay null until a caller assigns
         /// them.
         /// </summary>
         private long m_lSystemDate = 0;
         private string m_sFacilityFilePath;
         private string m_sInvestorFileName;
         private long m_lMaxOrderQty = 0;
         private long m_lMaxOrderValue = 0;
         private short m_shNoOfMarkets = 0;
         private short m_shInstrumentInterval = 0;
         private short m_shBCastLossCount = 0;
         private string m_sSessionType;
        public long SystemDate
        {
            get { return m_lSystemDate; }
            set { m_lSystemDate = value; }
        }

        public string FacilityFilePath
        {
            get { return m_sFacilityFilePath; }
            set { m_sFacilityFilePath = value; }
        }

        public string InvestorFileName
        {
            get { return m_sInvestorFileName; }
            set { m_sInvestorFileName = value; }
        }
        public long MaxOrderQty
        {
            get { return m_lMaxOrderQty; }
            set { m_lMaxOrderQty = value; }
        }
        public long MaxOrderValue
        {
            get { return m_lMaxOrderValue; }
            set { m_lMaxOrderValue = value; }
        }

        public short NoOfMarkets
        {
            get { return m_shNoOfMarkets; }
            set { m_shNoOfMarkets = value; }
        }
        public short InstrumentInterval
        {
            get { return m_shInstrumentInterval; }
            set { m_shInstrumentInterval = value; }
        }


        public short BCastLossCount
        {
            get { return m_shBCastLossCount; }
            set { m_shBCastLossCount = value; }
        }


        public string SessionType
        {
            get { return m_sSessionType; }
            set { m_sSessionType = value; }
        }

        public void AddSysInfoCache(string key, ExchangeProductInfo Value)
        {
            // Removing first turns Add into an overwrite. Adding key "X" twice leaves one entry
            // holding the second value instead of throwing on the duplicate key.
            if (SysInfoCache.ContainsKey(key))
            {
                SysInfoCache.Remove(key);
            }
            SysInfoCache.Add(key, Value);
        }
        public ExchangeProductInfo GetSysInfoCache(string key)
        {
            ExchangeProductInfo exchProdInfoObj = null;
            // The ContainsKey check stops a missing key from throwing KeyNotFoundException, so
            // callers must handle the null that comes back.
            if (SysInfoCache.ContainsKey(key))
            {
                exchProdInfoObj = SysInfoCache[key];
            }
            return exchProdInfoObj;
        }

        #region MarginGroupInfoCache
        public void AddMarginInfoCache(string key, MarginGroupInfo Value)
        {
            if (MarginGroupInfoCache.ContainsKey(key))
            {
                MarginGroupInfoCache.Remove(key);
            }
            MarginGroupInfoCache.Add(key, Value);
        }
        public MarginGroupInfo GetMarginInfoCache(string key)
        {
            MarginGroupInfo exchProdInfoObj = null;
            if (MarginGroupInfoCache.ContainsKey(key))
            {
                exchProdInfoObj = MarginGroupInfoCache[key];
            }
            return exchProdInfoObj;
        }
        /// <summary>
        /// Returns the live dictionary, not a copy, so changes made through it show up in
        /// GetMarginInfoCache. Assigning this property replaces the whole margin cache.
        /// </summary>
        public Dictionary<string, MarginGroupInfo> MarginGroupInfoCacheDict
        {
            get { return MarginGroupInfoCache; }
            set { MarginGroupInfoCache = value; }
        }
        #endregion MarginGroupInfoCache
    }
}
