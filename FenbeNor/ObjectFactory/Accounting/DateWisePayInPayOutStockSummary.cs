/*
 * Holds one settlement's number, end date and stock count, plus a bindable list of pay-in/pay-out
 * summary rows. Each row passed to AddPayInPayOutSummaryInfoList is stamped with these header
 * values and a destination shared by all instances, then kept only if its quantity is nonzero. Set
 * the header properties and the static ExDestination before adding rows, since they are read as
 * each row is added.
 */
using System.ComponentModel;

namespace FenbeNor.ObjectFactory.Accounting
{
    public class DateWisePayInPayOutStockSummary : BaseObject
    {
        private long m_lSettlementEndDate;
        private long m_lSettlementNo;
        private short m_shNoOfStocks;
        /// <summary>
        /// Static, so one value serves every instance: setting it through any summary changes the
        /// destination stamped on rows added to all of them.
        /// </summary>
        private static string m_sExDestination;
        private BindingList<PayInPayOutSummary> m_PayInPayOutSummaryInfoList;

        public BindingList<PayInPayOutSummary> PayInPayOutSummaryInfoList
        {
            get { return m_PayInPayOutSummaryInfoList; }
            set { m_PayInPayOutSummaryInfoList = value; }
        }

        public DateWisePayInPayOutStockSummary()
        {
            m_PayInPayOutSummaryInfoList = new BindingList<PayInPayOutSummary>();
        }

        public long SettlementEndDate
        {
            get { return m_lSettlementEndDate; }
            set { m_lSettlementEndDate = value; }
        }

        public long SettlementNo
        {
            get { return m_lSettlementNo; }
            set { m_lSettlementNo = value; }
        }

        public short NoOfStocks
        {
            get { return m_shNoOfStocks; }
            set { m_shNoOfStocks = value; }
        }

        public static string ExDestination
        {
            get { return m_sExDestination; }
            set { m_sExDestination = value; }
        }

        /// <summary>
        /// The row is stamped even when it is then discarded, so a caller's row with Quantity 0
        /// still has its settlement fields overwritten but never appears in the list.
        /// </summary>
        public void AddPayInPayOutSummaryInfoList(PayInPayOutSummary lPayInPayOutSummary)
        {
            lPayInPayOutSummary.ExDestination = m_sExDestination;
            lPayInPayOutSummary.SettlementNo = m_lSettlementNo;
            lPayInPayOutSummary.SettlementEndDate = m_lSettlementEndDate;
            if (lPayInPayOutSummary.Quantity != 0)
            {
                m_PayInPayOutSummaryInfoList.Add(lPayInPayOutSummary);
            }
        }

        /// <summary>
        /// Removes only the rows; settlement number, end date, stock count and destination keep
        /// their values.
        /// </summary>
        public void ClearPayInPayOutSummaryList()
        {
            m_PayInPayOutSummaryInfoList.Clear();
        }
    }    
}
