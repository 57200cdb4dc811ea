/*
 * Groups a margin group's number, name and declared product count with one single detail entry and
 * a list of detail entries. The constructor creates an empty list, and
 * AddMarginGroupDetailInfoList and ClearMarginGroupDetailInfoList edit that list. NoofProducts is
 * stored separately and is not kept in step with the list's count.
 */
using System.ComponentModel;

namespace FenbeNor.ObjectFactory
{
    public class MarginGroup : BaseObject
    {
        long m_lMarginGroupNo;
        string m_sMarginGroupName;
        short m_shNoofProducts;
        MarginGroupDetailInfo m_MarginGroupDetailInfo;

        /// <summary>
        /// A BindingList raises ListChanged on each Add and Clear, so controls bound to it refresh
        /// without being told.
        /// </summary>
        BindingList<MarginGroupDetailInfo> m_MarginGroupDetailInfoList;

        public long MarginGroupNo
        {
            get { return m_lMarginGroupNo; }
            set { m_lMarginGroupNo = value; }
        }

        public string MarginGroupName
        {
            get { return m_sMarginGroupName; }
            set { m_sMarginGroupName = value; }
        }

        public short NoofProducts
        {
            get { return m_shNoofProducts; }
            set { m_shNoofProducts = value; }
        }

        public MarginGroupDetailInfo MarginGroupDetailInfo
        {
            get { return m_MarginGroupDetailInfo; }
            set { m_MarginGroupDetailInfo = value; }
        }

        public BindingList<MarginGroupDetailInfo> MarginGroupDetailInfoList
        {
            get { return m_MarginGroupDetailInfoList; }
            // Replacing the list with null makes the Add and Clear helpers throw
            // NullReferenceException until a new list is set.
            set { m_MarginGroupDetailInfoList = value; }
        }

        public MarginGroup()
        {
            // Created here so the helpers work on a new group without any setup call.
            m_MarginGroupDetailInfoList = new BindingList<MarginGroupDetailInfo>();
        }

        public void AddMarginGroupDetailInfoList(MarginGroupDetailInfo lMarginGroupDetailInfo)
        {
            m_MarginGroupDetailInfoList.Add(lMarginGroupDetailInfo);
        }

        public void ClearMarginGroupDetailInfoList()
        {
            m_MarginGroupDetailInfoList.Clear();
        }

    }
}
