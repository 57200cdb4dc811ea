using System;
using System.Xml.Serialization;
using Dapfor.Net.Data;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.ObjectFactory.StockMasters;

namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// One instrument of the master files: its static data (StockItemData), its live market data
    /// (MarketItemData) and, for an IPO listing, the IPO record. UtilitiesBase.ProcessMastersFiles
    /// fills one per master line and CacheManager.GetInstrumentMaster keys it by UniqueSymbol
    /// ("EXCH-PROD-SYMBOL"). Both parts are created here, so a new instrument can be filled at once.
    /// A saved market watch (MarketWatchDataWrapper) writes only StockItemData; live data is not
    /// saved.
    /// </summary>
    [Serializable]
    public class InstrumentMaster : BaseObject
    {
        private StockInfo m_StockItemData;
        private MarketInfo m_MarketItemData;
        private IPOStockInfo m_IPOStockInfo;

        public InstrumentMaster()
            : base()
        {
            m_StockItemData = new StockInfo();
            m_MarketItemData = new MarketInfo();
        }

        [CompositeField]
        public StockInfo StockItemData
        {
            get { return m_StockItemData; }
            set { m_StockItemData = value; }
        }

        [CompositeField]
        [XmlIgnore]
        public MarketInfo MarketItemData
        {
            get { return m_MarketItemData; }
            set { m_MarketItemData = value; }
        }

        /// <summary>
        /// Set only for IPO listings; null for every other instrument. Its fields are the columns
        /// of the IPO watch and of the IPO application's header.
        /// </summary>
        [CompositeField]
        [XmlIgnore]
        public IPOStockInfo IPOStockInfo
        {
            get { return m_IPOStockInfo; }
            set { m_IPOStockInfo = value; }
        }
    }
}
