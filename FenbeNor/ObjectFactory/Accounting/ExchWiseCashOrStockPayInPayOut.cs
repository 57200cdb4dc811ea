/*
 * Keeps, for one exchange destination, a list of date-wise pay-in/pay-out stock summaries and a
 * date count. The list is created in the constructor and can be filled and emptied through the two
 * helper methods. Setting ExDestination also pushes the value to a static member of
 * DateWisePayInPayOutStockSummary, so it is shared by all summary objects.
 */
using System.ComponentModel;

namespace FenbeNor.ObjectFactory.Accounting
{
    [System.Serializable]
    public class ExchWiseCashOrStockPayInPayOut : BaseObject
    {
        BindingList<DateWisePayInPayOutStockSummary> m_DateWisePayInPayOutStockSummaryInfoList;
        public BindingList<DateWisePayInPayOutStockSummary> DateWisePayInPayOutStockSummaryInfoList
        {
            get { return m_DateWisePayInPayOutStockSummaryInfoList; }
            set { m_DateWisePayInPayOutStockSummaryInfoList = value; }
        }
        public ExchWiseCashOrStockPayInPayOut()
        {
            m_DateWisePayInPayOutStockSummaryInfoList = new BindingList<DateWisePayInPayOutStockSummary>();
        }
        string m_sExDestination;
        public string ExDestination
        {
            get { return m_sExDestination; }
            set 
            {
                m_sExDestination = value;
                // Assigned through the type rather than an instance, so whichever
                // ExchWiseCashOrStockPayInPayOut sets ExDestination last decides the value every
                // summary sees.
                DateWisePayInPayOutStockSummary.ExDestination = m_sExDestination;
            }
        }
        /// <summary>
        /// Stored on its own: nothing here derives it from, or checks it against, the number of
        /// summaries in the list.
        /// </summary>
        short m_lNoOfDates;
        public short NoOfDates
        {
            get { return m_lNoOfDates; }
            set { m_lNoOfDates = value; }
        }
        public void AddDateWisePayInOutStockSummaryInfoList(DateWisePayInPayOutStockSummary lDateWisePayInPayOutStockSummary)
        {
            m_DateWisePayInPayOutStockSummaryInfoList.Add(lDateWisePayInPayOutStockSummary);
        }
        public void ClearDateWisePayInOutStockSummaryList()
        {
            m_DateWisePayInPayOutStockSummaryInfoList.Clear();
        }
    }
}
