using System;

namespace FenbeNor.ObjectFactory.DB_Layers
{
    /// <summary>
    /// One SEBI registration of the broker, per market, as listed in the SEBI registration
    /// information window (CacheManager.SEBIRegistratonInfo, loaded from XML).
    /// </summary>
    [Serializable]
    public class SEBIRegistratonInfo
    {
        private string m_MarketName;
        private string m_MemberName;
        private string m_UserID;
        private string m_SEBIRegNo;

        public string MarketName
        {
            get { return m_MarketName; }
            set { m_MarketName = value; }
        }

        public string MemberName
        {
            get { return m_MemberName; }
            set { m_MemberName = value; }
        }

        public string UserID
        {
            get { return m_UserID; }
            set { m_UserID = value; }
        }

        public string SEBIRegNo
        {
            get { return m_SEBIRegNo; }
            set { m_SEBIRegNo = value; }
        }
    }
}
