/*
 * Holds a count and a sent flag for one subscription entry, and a new instance starts at 0 and
 * false because the constructor sets nothing.
 */
namespace FenbeNor.ObjectFactory.MarketDetails
{
    using FenbeNor.ObjectFactory;

    public class MarketSubcribtionInfo : BaseObject
    {
        private int m_SubscriptionCount;
        private bool m_SentFlag;

        public int SubscriptionCount
        {
            get { return m_SubscriptionCount; }
            set { m_SubscriptionCount = value; }
        }

        public bool SentFlag
        {
            get { return m_SentFlag; }
            set { m_SentFlag = value; }
        }
        public MarketSubcribtionInfo()
        {
        }
    }
}
