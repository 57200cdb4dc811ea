using System;

namespace FenbeNor.ObjectFactory.Investments.Transactional
{
    /// <summary>
    /// One row of the mutual fund systematic (SIP) order book: the registered plan, its frequency,
    /// amount, remaining transactions, payment mode and the investor's DP account.
    /// </summary>
    [Serializable]
    public class SystematicOrders : BaseObject
    {
        private string m_SystmaticTxnNo;
        private string m_OrderCode;
        private string m_MktInstrNo;
        private string m_ExchangeID;
        private string m_FundValue;
        private string m_Side;
        private string m_PaymentMode;
        private string m_InvestmentFreq;
        private string m_SystmaticFreq;
        private double m_Amount;
        private int m_BalanceTxns;
        private string m_DPID;
        private string m_DPAccountNo;

        public string SystmaticTxnNo
        {
            get { return m_SystmaticTxnNo; }
            set { m_SystmaticTxnNo = value; }
        }

        public string OrderCode
        {
            get { return m_OrderCode; }
            set { m_OrderCode = value; }
        }

        public string MktInstrNo
        {
            get { return m_MktInstrNo; }
            set { m_MktInstrNo = value; }
        }

        public string ExchangeID
        {
            get { return m_ExchangeID; }
            set { m_ExchangeID = value; }
        }

        public string FundValue
        {
            get { return m_FundValue; }
            set { m_FundValue = value; }
        }

        public string Side
        {
            get { return m_Side; }
            set { m_Side = value; }
        }

        public string PaymentMode
        {
            get { return m_PaymentMode; }
            set { m_PaymentMode = value; }
        }

        public string InvestmentFreq
        {
            get { return m_InvestmentFreq; }
            set { m_InvestmentFreq = value; }
        }

        public string SystmaticFreq
        {
            get { return m_SystmaticFreq; }
            set { m_SystmaticFreq = value; }
        }

        public double Amount
        {
            get { return m_Amount; }
            set { m_Amount = value; }
        }

        public int BalanceTxns
        {
            get { return m_BalanceTxns; }
            set { m_BalanceTxns = value; }
        }

        public string DPID
        {
            get { return m_DPID; }
            set { m_DPID = value; }
        }

        public string DPAccountNo
        {
            get { return m_DPAccountNo; }
            set { m_DPAccountNo = value; }
        }

        private string m_IPOSysTxnSts;

        /// <summary>
        /// The plan's status (Active, Modification Requested, Cancelled): the book offers modify and cancel
        /// on an active plan, by this column's name.
        /// </summary>
        public string IPOSysTxnSts
        {
            get { return m_IPOSysTxnSts; }
            set { m_IPOSysTxnSts = value; }
        }
    }
}
