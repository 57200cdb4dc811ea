using System;
using System.ComponentModel;

namespace FenbeNor.ObjectFactory.MarketDetails
{
    /// <summary>
    /// Holds the header fields of one most-active request and collects its result rows, sending
    /// each row to a shared cache list chosen by the request type.
    /// </summary>
    public class MostActiveInfo : BaseObject
    {
        private String m_sProduct;
        private String m_sExDestination;
        private String m_sRequestType;
        public String m_EndOfBlock;
        private long m_lRequestDate;
        private long m_lRequestTime;
        private String m_sMktWatchGroup;
        private long m_lLastComputeTime;
        private short m_shNoOfRecords;
        private short m_shNoofRequestType;
        /// <summary>
        /// Starts at 1, unlike the other counters, which start at 0.
        /// </summary>
        private short m_shNoOfSequenceRecords = 1;        
        /// <summary>
        /// The Product, ExDestination and RequestType setters write into this object. If the
        /// property setter swaps it, later writes go to the new object. If it is set to null, those
        /// three setters throw.
        /// </summary>
        private GainerLosserVolumeValueInfo m_GainerLosserVolumeValueInfo;
        /// <summary>
        /// Gets every row passed to AddGainerLosserVolumeValueInfoList, whatever the request type.
        /// Only ClearGainerLosserVolumeValueInfoList empties it.
        /// </summary>
        private BindingList<GainerLosserVolumeValueInfo> m_GainerLosserVolumeValueInfoList;
               

      
        
        public short NoOfSequenceRecords
        {
            get { return m_shNoOfSequenceRecords; }
            set { m_shNoOfSequenceRecords = value; }
        }

        public GainerLosserVolumeValueInfo GainerLosserVolumeValueInfo
        {
            get { return m_GainerLosserVolumeValueInfo; }
            set { m_GainerLosserVolumeValueInfo = value; }
        }

        /// <summary>
        /// Both objects are built here so that the setters and the add method never meet a null
        /// list or target on a new instance.
        /// </summary>
        public MostActiveInfo()
        {            
            m_GainerLosserVolumeValueInfoList = new BindingList<GainerLosserVolumeValueInfo>();
            m_GainerLosserVolumeValueInfo = new GainerLosserVolumeValueInfo();
        }

        public String Product
        {
            get { return m_sProduct; }
            // Product, ExDestination and RequestType copy their value into
            // GainerLosserVolumeValueInfo.
            set
            {
                m_sProduct = value;
                GainerLosserVolumeValueInfo.Product = value;                
            }
        }

        public String ExDestination
        {
            get { return m_sExDestination; }
            set 
            { 
                m_sExDestination = value;
                // The value goes straight into the target's m_sExch field rather than through a
                // property.
                GainerLosserVolumeValueInfo.m_sExch = value;
            }
        }

        public String RequestType
        {
            get { return m_sRequestType; }
            set 
            { 
                m_sRequestType = value;
                GainerLosserVolumeValueInfo.m_sRequestType = value;
            }
        }

        public String EndOfBlock
        {
            get { return m_EndOfBlock; }
            set { m_EndOfBlock = value; }
        }

        public long LastComputeTime
        {
            get { return m_lLastComputeTime; }
            set { m_lLastComputeTime = value; }
        }

        public long RequestDate
        {
            get { return m_lRequestDate; }
            set { m_lRequestDate = value; }
        }

        public long RequestTime
        {
            get { return m_lRequestTime; }
            set { m_lRequestTime = value; }
        }

        public String MktWatchGroup
        {
            get { return m_sMktWatchGroup; }
            set { m_sMktWatchGroup = value; }
        }

        public short NoOfRecords
        {
            get { return m_shNoOfRecords; }
            set { m_shNoOfRecords = value; }
        }

        public short NoofRequestType
        {
            get { return m_shNoofRequestType; }
            set { m_shNoofRequestType = value; }
        }
              
        /// <summary>
        /// Rewrites the row's Symbol to the instrument's display name, then adds the row to at most
        /// one cache list and always to the local list. Both lists receive the rewritten Symbol.
        /// </summary>
        public void AddGainerLosserVolumeValueInfoList(GainerLosserVolumeValueInfo lGainerLosserVolumeValueInfo)
        {
            // The ContainsKey check guards the indexer on the next line. A symbol missing from the
            // instrument master keeps its raw value and is still added to both lists below.
            if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(lGainerLosserVolumeValueInfo.Symbol))
            {                    
            lGainerLosserVolumeValueInfo.Symbol = CacheManager.CacheManager.GetInstrumentMaster[lGainerLosserVolumeValueInfo.Symbol].StockItemData.DisplayName;
            }
            // m_sRequestType must be set before any entry is added, or Equals throws on null. "1"
            // to "5" route to gainers, losers, volume, value and trades; any other type still lands
            // in the local list below.
            if (m_sRequestType.Equals("1"))
            {
                CacheManager.CacheManager.TopGainers.Add(lGainerLosserVolumeValueInfo);
            }
            else if (m_sRequestType.Equals("2"))
            {                
                CacheManager.CacheManager.TopLosers.Add(lGainerLosserVolumeValueInfo);
            }
            else if (m_sRequestType.Equals("3"))
            {                
                CacheManager.CacheManager.TopVolume.Add(lGainerLosserVolumeValueInfo);
            }
            else if (m_sRequestType.Equals("4"))
            {
                CacheManager.CacheManager.TopValue.Add(lGainerLosserVolumeValueInfo);
            }
            else if (m_sRequestType.Equals("5"))
            {
                CacheManager.CacheManager.TopTrade.Add(lGainerLosserVolumeValueInfo);
            }
            // With request type "3", a row lands in TopVolume and here. With type "9", it lands
            // only here.
            m_GainerLosserVolumeValueInfoList.Add(lGainerLosserVolumeValueInfo);
        }

        /// <summary>
        /// Empties only the local list. Rows already added to TopGainers, TopLosers, TopVolume,
        /// TopValue or TopTrade stay there.
        /// </summary>
        public void ClearGainerLosserVolumeValueInfoList()
        {
            m_GainerLosserVolumeValueInfoList.Clear();
        }
    }
}
