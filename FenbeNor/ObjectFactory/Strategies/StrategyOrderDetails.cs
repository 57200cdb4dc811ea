using System;

namespace FenbeNor.ObjectFactory.Strategies
{
    /// <summary>
    /// One leg of an option strategy as the strategy finder and payoff responses carry it: the
    /// contract (exchange, product, symbol, expiry, option type, strike), its side, lot, quantity,
    /// premium and value.
    /// </summary>
    [Serializable]
    public class StrategyOrderDetails
    {
        private int m_legNo;
        private string m_StrategyNo;
        private string m_Exchange;
        private string m_Product;
        private string m_uniqueSymbol;
        private string m_expiryDate;
        private string m_Verb;
        private string m_OptionType;
        private string m_MoneyNess;
        private long m_Lot;
        private long m_quantity;
        private double m_strikePrice;
        private double m_premium;
        private double m_value;

        public int legNo
        {
            get { return m_legNo; }
            set { m_legNo = value; }
        }

        public string StrategyNo
        {
            get { return m_StrategyNo; }
            set { m_StrategyNo = value; }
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

        public string uniqueSymbol
        {
            get { return m_uniqueSymbol; }
            set { m_uniqueSymbol = value; }
        }

        public string expiryDate
        {
            get { return m_expiryDate; }
            set { m_expiryDate = value; }
        }

        /// <summary>
        /// Buy or Sell, as the payoff grid, the Greeks and the order preview read it; the finder and
        /// payoff replies carry B or S.
        /// </summary>
        public string Verb
        {
            get { return m_Verb; }
            set { m_Verb = value == "B" ? "Buy" : value == "S" ? "Sell" : value; }
        }

        /// <summary>
        /// Call or Put, as StrategyLegDetails keeps it; the replies carry CE or PE, and the payoff
        /// viewer sets CE or PE for a finder leg.
        /// </summary>
        public string OptionType
        {
            get { return m_OptionType; }
            set
            {
                OptionType type;
                m_OptionType = value != null && Enum.TryParse(value.Trim(), true, out type) ? Extensions.GetEnumStringValue(type) : value;
            }
        }

        public string MoneyNess
        {
            get { return m_MoneyNess; }
            set { m_MoneyNess = value; }
        }

        public long Lot
        {
            get { return m_Lot; }
            set { m_Lot = value; }
        }

        public long quantity
        {
            get { return m_quantity; }
            set { m_quantity = value; }
        }

        public double strikePrice
        {
            get { return m_strikePrice; }
            set { m_strikePrice = value; }
        }

        public double premium
        {
            get { return m_premium; }
            set { m_premium = value; }
        }

        public double value
        {
            get { return m_value; }
            set { m_value = value; }
        }
    }
}
