/*
 * Enumerates news routing sources, with None last at value two.
 */
namespace FenbeNor.ObjectFactory
{
    public enum NewsRoutingType
    {
        ExchangeNews,
        ParticipantNews,
        None
    }
}
