/*
 * Pairs a destination string with a product string for one entry in a margin group's detail list,
 * with no validation.
 */
namespace FenbeNor.ObjectFactory
{
    public class MarginGroupDetailInfo : BaseObject
    {
        string m_sExDestination;
        string m_sProduct;

        public string ExDestination
        {
            get { return m_sExDestination; }
            set { m_sExDestination = value; }
        }

        public string Product
        {
            get { return m_sProduct; }
            set { m_sProduct = value; }
        }
    }
}
