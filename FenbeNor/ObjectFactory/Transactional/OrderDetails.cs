/*
 * Holds a record count, one current Orders entry, and a BindingList of Orders that grows through
 * AddOrderDetailsInfoList and empties through ClearOrderDetailsInfoList. NoOfRecords is set
 * separately and is not tied to the list's count.
 */
using System.ComponentModel;

namespace FenbeNor.ObjectFactory.Transactional
{
    public class OrderDetails : BaseObject
    {
        short m_shNoOfRecords;
        Orders m_OrdersInfo;
        private BindingList<Orders> m_OrdersInfoList;

        public OrderDetails()
        {
            // Created here so the add and clear methods never meet an unset list.
            m_OrdersInfoList = new BindingList<Orders>();	
        }

        public short NoOfRecords
        {
            get { return m_shNoOfRecords; }
            set { m_shNoOfRecords = value; }
        }

        public Orders Orders
        {
            get { return m_OrdersInfo; }
            set { m_OrdersInfo = value; }
        }

        public void AddOrderDetailsInfoList(Orders lOrders)
        {
            m_OrdersInfoList.Add(lOrders);
        }

        public void ClearOrderDetailsInfoList()
        {
            m_OrdersInfoList.Clear();
        }
    }
}
