/*
 * Enumerates six message categories, implicitly valued zero through five.
 */
namespace FenbeNor.ObjectFactory
{
    public enum MessageType
    {
        ORDERS,
        TRADES,
        NOTIFICATIONS,
        OTHERS,
        Request,
        STD
    }
}
