/*
 * Holds one product row: a product name, two flags stored as strings, and five long amounts for
 * limits, gain, loss and margin held. Every value is a public field with a property that reads and
 * writes it directly.
 */
namespace FenbeNor.ObjectFactory
{
    public class AccountsMarginDetailsRecInfo : BaseObject
    {
        public string m_sProduct;
        /// <summary>
        /// The flags are strings rather than bools, so any text, including null, can be stored, and
        /// this class never checks the value.
        /// </summary>
        public string m_sIntradayFlag;
        public string m_sDeliveryCarryfwdFlag;
        /// <summary>
        /// Limits and amounts are signed longs with no bounds check, so 0 and negative values pass
        /// through unchanged.
        /// </summary>
        public long m_llIntradayLimits;
        public long m_llDlvyCarryfwdLimits;
        public long m_llTradingGain;
        public long m_llTradingLoss;
        public long m_llMarginHeld;
 
        public string Product
        {
            get { return m_sProduct; }
            set { m_sProduct = value; }
        }
        public string IntradayFlag
        {
            get { return m_sIntradayFlag; }
            set { m_sIntradayFlag = value; }
        }
        public string DeliveryCarryfwdFlag
        {
            get { return m_sDeliveryCarryfwdFlag; }
            set { m_sDeliveryCarryfwdFlag = value; }
        }
        public long IntradayLimits
        {
            get { return m_llIntradayLimits; }
            set { m_llIntradayLimits = value; }
        }
        public long DlvyCarryfwdLimits
        {
            get { return m_llDlvyCarryfwdLimits; }
            set { m_llDlvyCarryfwdLimits = value; }
        }
        public long TradingGain
        {
            get { return m_llTradingGain; }
            set { m_llTradingGain = value; }
        }
        public long TradingLoss
        {
            get { return m_llTradingLoss; }
            set { m_llTradingLoss = value; }
        }
        public long MarginHeld
        {
            get { return m_llMarginHeld; }
            set { m_llMarginHeld = value; }
        }

    }
}
