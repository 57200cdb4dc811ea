using System;

namespace FenbeNor.ObjectFactory.MarketDetails
{
    /// <summary>
    /// Request of the circuit filter tracker (topic CFTPRICQ) for an exchange and product.
    /// </summary>
    [Serializable]
    public class CircutFilterTrackerInfo : BaseObject
    {
        private string m_ExDestination;
        private string m_Product;
        private long m_MKINumber;

        public string ExDestination
        {
            get { return m_ExDestination; }
            set { m_ExDestination = value; }
        }

        public string Product
        {
            get { return m_Product; }
            set { m_Product = value; }
        }

        public long MKINumber
        {
            get { return m_MKINumber; }
            set { m_MKINumber = value; }
        }
    }
}
