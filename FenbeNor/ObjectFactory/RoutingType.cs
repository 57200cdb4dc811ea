/*
 * Enumerates Market, Private and None routing, valued zero to two.
 */
namespace FenbeNor.ObjectFactory
{
    public enum RoutingType
    {
        Market,

        Private,
        None
    }
}
