/*
 * Holds the settings for a margin statement request: an account query type, a view type and a
 * record count, plus a list of detail rows. Callers can only append rows to that list or clear it,
 * because no member exposes the list itself.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using FenbeNor.ObjectFactory;

namespace FenbeNor.ObjectFactory.Accounting
{
    public class MarginStatement : BaseObject
    {
        public string m_sAccountQueryType;
        public string m_sViewType;
        public short m_shNoOfRecords;
        /// <summary>
        /// Created in the constructor, so AddAccountsMarginDetailsList and
        /// ClearMarginStatementDetailInfoList never meet a null list.
        /// </summary>
        private BindingList<MarginStatementDetailInfo> m_MarginStatementDetailInfoList;

        public MarginStatement()
            : base()
        {
            m_MarginStatementDetailInfoList = new BindingList<MarginStatementDetailInfo>();
        }

        public string AccountQueryType { get { return m_sAccountQueryType; } set { m_sAccountQueryType = value; } }
        public string ViewType { get { return m_sViewType; } set { m_sViewType = value; } }
        public short NoOfRecords { get { return m_shNoOfRecords; } set { m_shNoOfRecords = value; } }

        public void AddAccountsMarginDetailsList(MarginStatementDetailInfo lMarginStatementDetailInfo) { m_MarginStatementDetailInfoList.Add(lMarginStatementDetailInfo); }
        public void ClearMarginStatementDetailInfoList() { m_MarginStatementDetailInfoList.Clear(); }
    }
}
