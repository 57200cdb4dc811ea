/*
 * Holds one row of margin-statement figures: three public string flags or labels, a private
 * caption and nine double amounts, with no logic or validation of its own. Every value except the
 * caption sits in a public field that its property also reads and writes, so a change made through
 * either path is seen through the other.
 */
namespace FenbeNor.ObjectFactory.Accounting
{
    public class MarginStatementSegmentInfo : BaseObject
    {
        /// <summary>
        /// These public fields are the actual storage: strings stay null and amounts stay 0 until
        /// something assigns them.
        /// </summary>
        public string m_sProduct;
        public string m_sIntradayFlag;
        public string m_sDeliveryCarryfwdFlag;
        /// <summary>
        /// Despite the l prefix these fields are double, so fractional amounts such as 1250.75 are
        /// kept exactly as assigned rather than truncated.
        /// </summary>
        public double m_lIntradayLimits;
        public double m_lDlvyCarryfwdLimits;
        public double m_lTradingGain;
        public double m_lTradingLoss;
        public double m_lMarginHeld;
        public double m_IntraDayMargin;
        public double m_lEQSalesProceeds;
        public double m_lEQPurchases;
        public double  m_DlvyCarryFwdMargin;

        /// <summary>
        /// The caption is the only value kept in a private field, so the Caption property is the
        /// only way to read or change it.
        /// </summary>
        private string m_sCaption;
        public string Caption
        {
            get { return m_sCaption; }
            set { m_sCaption = value; }
        }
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
        public double IntradayLimits
        {
            get { return m_lIntradayLimits; }
            set { m_lIntradayLimits = value; }
        }
        public double DlvyCarryfwdLimits
        {
            get { return m_lDlvyCarryfwdLimits; }
            set { m_lDlvyCarryfwdLimits = value; }
        }
        public double TradingGain
        {
            get { return m_lTradingGain; }
            set { m_lTradingGain = value; }
        }
        public double TradingLoss
        {
            get { return m_lTradingLoss; }
            set { m_lTradingLoss = value; }
        }
        public double MarginHeld
        {
            get { return m_lMarginHeld; }
            set { m_lMarginHeld = value; }
        }
        public double IntraDayMargin
        {
            get { return m_IntraDayMargin; }
            set { m_IntraDayMargin = value; }
        }
        public double DlvyCarryFwdMargin
        {
            get { return m_DlvyCarryFwdMargin; }
            set { m_DlvyCarryFwdMargin = value; }
        }
        /// <summary>
        /// The property name differs from its field m_lEQSalesProceeds, so search for both names
        /// when tracing where this amount is set.
        /// </summary>
        public double EquitySalesProceeds
        {
            get { return m_lEQSalesProceeds; }
            set { m_lEQSalesProceeds = value; }
        }
        public double EQPurchases
        {
            get { return m_lEQPurchases; }
            set { m_lEQPurchases = value; }
        }
    }  
}
