/*
 * Wraps a single OrderDetails object behind a plain get/set property, with no checks.
 */
namespace FenbeNor.ObjectFactory.Transactional
{
    public class OrderDetailInfo : BaseObject
    {
        private OrderDetails m_OrderDetails;

        public OrderDetails OrderDetails
        {
            get { return m_OrderDetails; }
            set { m_OrderDetails = value; }
        }
    }
}
