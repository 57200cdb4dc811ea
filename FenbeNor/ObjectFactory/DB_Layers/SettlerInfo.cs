using System;
using System.ComponentModel;

namespace FenbeNor.ObjectFactory.DB_Layers
{
    /// <summary>
    /// Settlers (custodians) allowed for one investor, exchange and product, read from the settler
    /// master file (UtilitiesBase) into CacheManager.SettlerListDict.
    /// </summary>
    [Serializable]
    public class SettlerInfo
    {
        private string m_InvestorID;
        private string m_Exchange;
        private string m_Product;
        private string m_ProductID;
        private BindingList<CustodianMaster> m_SettlerList = new BindingList<CustodianMaster>();

        public string InvestorID
        {
            get { return m_InvestorID; }
            set { m_InvestorID = value; }
        }

        public string Exchange
        {
            get { return m_Exchange; }
            set { m_Exchange = value; }
        }

        public string Product
        {
            get { return m_Product; }
            set { m_Product = value; }
        }

        public string ProductID
        {
            get { return m_ProductID; }
            set { m_ProductID = value; }
        }

        public BindingList<CustodianMaster> SettlerList
        {
            get { return m_SettlerList; }
            set { m_SettlerList = value; }
        }
    }
}
