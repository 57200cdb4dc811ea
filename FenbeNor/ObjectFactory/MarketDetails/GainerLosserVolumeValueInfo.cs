using System;
using System.ComponentModel;
using Dapfor.Net.Data;

namespace FenbeNor.ObjectFactory.MarketDetails
{
    /// <summary>
    /// One row of the most active lists (top gainers, losers, volume, value, trades) that
    /// MostActiveInfo routes by request type into the CacheManager lists.
    /// </summary>
    [Serializable]
    public class GainerLosserVolumeValueInfo : BaseObject, INotifyPropertyChanged
    {
        private string m_Symbol;
        private string m_DisplayName;
        private string m_Product;
        private double m_NetChangePercentage;
        private long m_LastTradeQty;
        private double m_TotalTradedValue;
        private long m_TotalNoofTrades;

        [Field("Symbol")]
        public string Symbol
        {
            get { return m_Symbol; }
            set { m_Symbol = value; Notify("Symbol"); }
        }

        [Field("DisplayName")]
        public string DisplayName
        {
            get { return m_DisplayName; }
            set { m_DisplayName = value; Notify("DisplayName"); }
        }

        [Field("Product")]
        public string Product
        {
            get { return m_Product; }
            set { m_Product = value; Notify("Product"); }
        }

        [Field("NetChangePercentage")]
        public double NetChangePercentage
        {
            get { return m_NetChangePercentage; }
            set { m_NetChangePercentage = value; Notify("NetChangePercentage"); }
        }

        [Field("LastTradeQty")]
        public long LastTradeQty
        {
            get { return m_LastTradeQty; }
            set { m_LastTradeQty = value; Notify("LastTradeQty"); }
        }

        [Field("TotalTradedValue")]
        public double TotalTradedValue
        {
            get { return m_TotalTradedValue; }
            set { m_TotalTradedValue = value; Notify("TotalTradedValue"); }
        }

        [Field("TotalNoofTrades")]
        public long TotalNoofTrades
        {
            get { return m_TotalNoofTrades; }
            set { m_TotalNoofTrades = value; Notify("TotalNoofTrades"); }
        }

        /// <summary>
        /// Exchange and request type of the response this row came with, set by MostActiveInfo.
        /// </summary>
        public string m_sExch;
        public string m_sRequestType;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private void Notify(string property)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
    }
}
