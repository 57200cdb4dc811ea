/*
 * Holds a news query: routing type, end-of-block marker, record count and participant id. It also
 * holds a bindable list of NewsInfo results, which the constructor creates empty and the Add and
 * Clear methods fill and empty.
 */
using System.ComponentModel;
using Dapfor.Net.Data;

namespace FenbeNor.ObjectFactory.MarketDetails
{
    public class NewsQueryInfo : BaseObject
    {


        #region Private Member Variables - Add New Variables Here

        private string m_sRoutingType;

        private string m_sEndOfBlock;

        /// <summary>
        /// NoOfRecords is a short, even though this field's name uses the s prefix that the string
        /// fields use.
        /// </summary>
        private short m_sNoofRecords;

        private string m_sParticipantId;

        private BindingList<NewsInfo> m_NewQueryInfoList;

        #endregion

        public BindingList<NewsInfo> NewQueryInfoList
        {
            get { return m_NewQueryInfoList; }
            set { m_NewQueryInfoList = value; }
        }
        public NewsQueryInfo()
        {
            m_NewQueryInfoList = new BindingList<NewsInfo>();
        }
        public string RoutingType
        {
            get { return m_sRoutingType; }
            set { m_sRoutingType = value; }
        }

        [FieldAttribute("EndOfBlock" )]
        public string EndOfBlock
        {
            get { return m_sEndOfBlock; }
            set { m_sEndOfBlock = value; }
        }

        public short NoOfRecords
        {
            get { return m_sNoofRecords; }
            set { m_sNoofRecords = value; }
        }

        public string ParticipantId
        {
            get { return m_sParticipantId; }
            set { m_sParticipantId = value; }
        }


        /// <summary>
        /// Works through the NewQueryInfoList property, so it acts on whatever list the setter last
        /// assigned rather than on the one the constructor created.
        /// </summary>
        public void AddNewQueryInfoList(NewsInfo lNewsInfo)
        {
            NewQueryInfoList.Add(lNewsInfo);
        }
        public void ClearNewQueryInfoList()
        {
            NewQueryInfoList.Clear();
        }
    }
}
