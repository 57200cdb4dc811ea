/*
 * Enumerates six order query filters, implicitly valued zero through five.
 */
namespace FenbeNor.ObjectFactory
{
    public enum OrderQueryStatus
    {
        Active, 
        Fullyfilled, 
        Canceled, 
        All,
        Orders, 
        Trades
    }
}
