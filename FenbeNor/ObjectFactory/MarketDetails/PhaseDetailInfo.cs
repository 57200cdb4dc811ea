using System;
using System.ComponentModel;
using Dapfor.Net.Data;

namespace FenbeNor.ObjectFactory.MarketDetails
{
    /// <summary>
    /// Market phase of one exchange status (board) or product, as the phase broadcast reports it.
    /// PhaseInfo renames some phases before CacheManager.UpdateMarketPhase stores them.
    /// </summary>
    [Serializable]
    public class PhaseDetailInfo : BaseObject, INotifyPropertyChanged
    {
        private string m_ExDestination;
        private string m_Product;
        private string m_StatusID;
        private string m_MarketPhase;

        [Field("ExDestination")]
        public string ExDestination
        {
            get { return m_ExDestination; }
            set { m_ExDestination = value; Notify("ExDestination"); }
        }

        [Field("Product")]
        public string Product
        {
            get { return m_Product; }
            set { m_Product = value; Notify("Product"); }
        }

        [Field("StatusID")]
        public string StatusID
        {
            get { return m_StatusID; }
            set { m_StatusID = value; Notify("StatusID"); }
        }

        [Field("MarketPhase")]
        public string MarketPhase
        {
            get { return m_MarketPhase; }
            set { m_MarketPhase = value; Notify("MarketPhase"); }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private void Notify(string property)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
    }
}
