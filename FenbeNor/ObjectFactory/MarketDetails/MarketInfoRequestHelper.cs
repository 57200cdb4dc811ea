/*
 * Pairs a MarketInfoRequest with a string-keyed dictionary of MarketSubcribtionInfo records. The
 * constructor creates both, so neither is null unless a caller assigns null through its setter.
 */
namespace FenbeNor.ObjectFactory.MarketDetails
{
    using FenbeNor.ObjectFactory;
    using System.Collections.Generic;

    public class MarketInfoRequestHelper : BaseObject
    {
        Dictionary<string, MarketSubcribtionInfo> m_NoOfSubscription;
        MarketInfoRequest m_MarketInfoRequest;

        public MarketInfoRequestHelper()
        {
            m_NoOfSubscription = new Dictionary<string, MarketSubcribtionInfo>();
            m_MarketInfoRequest = new MarketInfoRequest();
        }
        /// <summary>
        /// The setter stores the caller's dictionary reference, so later changes through either
        /// reference are seen by both.
        /// </summary>
        public Dictionary<string, MarketSubcribtionInfo> NoOfSubscription
        {

            get { return m_NoOfSubscription; }
            set { m_NoOfSubscription = value; }
        }
        public MarketInfoRequest MarketRequest
        {
            get { return m_MarketInfoRequest; }
            set { m_MarketInfoRequest = value; }
        }
    }
}
