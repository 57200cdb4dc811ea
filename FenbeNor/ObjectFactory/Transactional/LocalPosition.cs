using System;
using FenbeNor.ObjectFactory.MarketDetails;

namespace FenbeNor.ObjectFactory.Transactional
{
    /// <summary>
    /// Net position of one investor in one instrument and segment (CashMargin), built locally from
    /// the trades (CacheManager.UpdateLocalPosition): traded quantities and values per side, their
    /// averages, the net figures and the totals. Values are stored as given and computed by the
    /// cache.
    /// </summary>
    [Serializable]
    public class LocalPosition : BaseObject, FenbeNor.Interfaces.ICurrencyFinder
    {
        private string m_UniqueSymbol;
        private string m_DisplaySymbol;
        private string m_Product;
        private string m_ExDestination;
        private string m_CashMargin;
        private string m_ClientID;
        private string m_Board;
        private string m_CIFCode;
        private string m_InstrumentGroup;
        private bool m_IsCurrency;
        private bool m_IsSpreadContract;
        private long m_BuyTradedQty;
        private double m_BuyTradedValue;
        private double m_BuyTradedPrice;
        private long m_SellTradedQty;
        private double m_SellTradedValue;
        private double m_SellTradedPrice;
        private long m_NetTradedQty;
        private double m_NetTradedValue;
        private double m_NetAvgPrice;
        private long m_TotalQty;
        private double m_TotalValue;
        private TradeInfo m_TradeDetailsInfo;

        public string UniqueSymbol
        {
            get { return m_UniqueSymbol; }
            set { m_UniqueSymbol = value; }
        }

        public string DisplaySymbol
        {
            get { return m_DisplaySymbol; }
            set { m_DisplaySymbol = value; }
        }

        public string Product
        {
            get { return m_Product; }
            set { m_Product = value; }
        }

        public string ExDestination
        {
            get { return m_ExDestination; }
            set { m_ExDestination = value; }
        }

        public string CashMargin
        {
            get { return m_CashMargin; }
            set { m_CashMargin = value; }
        }

        public string ClientID
        {
            get { return m_ClientID; }
            set { m_ClientID = value; }
        }

        public string Board
        {
            get { return m_Board; }
            set { m_Board = value; }
        }

        public string CIFCode
        {
            get { return m_CIFCode; }
            set { m_CIFCode = value; }
        }

        public string InstrumentGroup
        {
            get { return m_InstrumentGroup; }
            set { m_InstrumentGroup = value; }
        }

        public bool IsCurrency
        {
            get { return m_IsCurrency; }
            set { m_IsCurrency = value; }
        }

        public bool IsSpreadContract
        {
            get { return m_IsSpreadContract; }
            set { m_IsSpreadContract = value; }
        }

        public long BuyTradedQty
        {
            get { return m_BuyTradedQty; }
            set { m_BuyTradedQty = value; }
        }

        public double BuyTradedValue
        {
            get { return m_BuyTradedValue; }
            set { m_BuyTradedValue = value; }
        }

        public double BuyTradedPrice
        {
            get { return m_BuyTradedPrice; }
            set { m_BuyTradedPrice = value; }
        }

        public long SellTradedQty
        {
            get { return m_SellTradedQty; }
            set { m_SellTradedQty = value; }
        }

        public double SellTradedValue
        {
            get { return m_SellTradedValue; }
            set { m_SellTradedValue = value; }
        }

        public double SellTradedPrice
        {
            get { return m_SellTradedPrice; }
            set { m_SellTradedPrice = value; }
        }

        public long NetTradedQty
        {
            get { return m_NetTradedQty; }
            set { m_NetTradedQty = value; }
        }

        public double NetTradedValue
        {
            get { return m_NetTradedValue; }
            set { m_NetTradedValue = value; }
        }

        public double NetAvgPrice
        {
            get { return m_NetAvgPrice; }
            set { m_NetAvgPrice = value; }
        }

        public long TotalQty
        {
            get { return m_TotalQty; }
            set { m_TotalQty = value; }
        }

        public double TotalValue
        {
            get { return m_TotalValue; }
            set { m_TotalValue = value; }
        }

        /// <summary>
        /// Live trade data of the instrument, shared with the instrument master.
        /// </summary>
        public TradeInfo TradeDetailsInfo
        {
            get { return m_TradeDetailsInfo; }
            set { m_TradeDetailsInfo = value; }
        }
    }
}
