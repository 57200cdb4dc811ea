using System;

namespace FenbeNor.ObjectFactory.Accounting
{
    /// <summary>
    /// Cash statement summary of an investor; the settlement dates are server date numbers. The balances are the
    /// rows of the cash statement's and the cash withdrawal's summaries (Grid_CashSummary.xml, Grid_CashWithdrawal.xml).
    /// </summary>
    [Serializable]
    public class CashStament : BaseObject
    {
        private long m_PreviousSYPDate;
        private long m_CurrentSYPDate;
        private double m_PreSettlementBalance;
        private double m_OpeningClearedCash;
        private double m_ClosingClearedCash;
        private double m_FreeCash;

        public long PreviousSYPDate
        {
            get { return m_PreviousSYPDate; }
            set { m_PreviousSYPDate = value; }
        }

        public long CurrentSYPDate
        {
            get { return m_CurrentSYPDate; }
            set { m_CurrentSYPDate = value; }
        }

        public double PreSettlementBalance
        {
            get { return m_PreSettlementBalance; }
            set { m_PreSettlementBalance = value; }
        }

        public double OpeningClearedCash
        {
            get { return m_OpeningClearedCash; }
            set { m_OpeningClearedCash = value; }
        }

        public double ClosingClearedCash
        {
            get { return m_ClosingClearedCash; }
            set { m_ClosingClearedCash = value; }
        }

        /// <summary>
        /// The cash the investor may withdraw or buy with.
        /// </summary>
        public double FreeCash
        {
            get { return m_FreeCash; }
            set { m_FreeCash = value; }
        }
    }
}
