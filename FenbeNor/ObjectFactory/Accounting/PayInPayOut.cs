/*
 * Carries the parameters of a pay-in/pay-out account query along with the exchange-wise cash or
 * stock entries gathered for it. The scalar settings are plain property-backed fields. The entries
 * live in a BindingList created in the constructor, and the Add and Clear methods change that list
 * in place.
 */
using System.ComponentModel;

namespace FenbeNor.ObjectFactory.Accounting	
{
    public class PayInPayOut : BaseObject
    {
        private string m_sAccountQueryType;
        private string m_sViewType;
        private short m_shNoOfRecords;
        private string m_sEndOfBlock;
        private string m_sExDestination;
        /// <summary>
        /// Date and LastKey are stored as long values, and this class does no date conversion of
        /// its own.
        /// </summary>
        private long m_lDate;
        private long m_lLastKey;

        /// <summary>
        /// BindingList raises ListChanged on each add or clear, so a view bound to it refreshes as
        /// entries arrive or are removed.
        /// </summary>
        private BindingList<ExchWiseCashOrStockPayInPayOut> m_ExchWiseCashOrStockPayInPayOutInfoList;
        public BindingList<ExchWiseCashOrStockPayInPayOut> ExchWiseCashOrStockPayInPayOutInfoList
        {
            get { return m_ExchWiseCashOrStockPayInPayOutInfoList; }
            // Assigning a new list swaps the instance that the Add and Clear methods act on, and
            // the previous list is no longer touched by this object.
            set { m_ExchWiseCashOrStockPayInPayOutInfoList = value; }
        }

        public PayInPayOut()
        {
            m_ExchWiseCashOrStockPayInPayOutInfoList = new BindingList<ExchWiseCashOrStockPayInPayOut>();           
        }

        public string AccountQueryType
        {
            get { return m_sAccountQueryType; }
            set { m_sAccountQueryType = value; }
        }

        public string ViewType
        {
            get { return m_sViewType; }
            set { m_sViewType = value; }
        }

        public string EndOfBlock
        {
            get { return m_sEndOfBlock; }
            set { m_sEndOfBlock = value; }
        }

        public short NoOfRecords
        {
            get { return m_shNoOfRecords; }
            set { m_shNoOfRecords = value; }
        }

        public string ExDestination
        {
            get { return m_sExDestination; }
            set { m_sExDestination = value; }
        }

        public long Date
        {
            get { return m_lDate; }
            set { m_lDate = value; }
        }

        public long LastKey
        {
            get { return m_lLastKey; }
            set { m_lLastKey = value; }
        }

        /// <summary>
        /// Appends without checking for duplicates, so the same entry added twice shows up as two
        /// rows.
        /// </summary>
        public void AddExchWiseCashOrStockPayInOutList(ExchWiseCashOrStockPayInPayOut lExchWiseCashOrStockPayInPayOut)
        {
            m_ExchWiseCashOrStockPayInPayOutInfoList.Add(lExchWiseCashOrStockPayInPayOut);
        }

        public void ClearExchWiseCashOrStockPayInOutList()
        {
            m_ExchWiseCashOrStockPayInPayOutInfoList.Clear();
        }
    }
}
