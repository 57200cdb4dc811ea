/*
 * Enumerates product codes from one: the implicit members run 2 to 12, then explicit values take
 * 13 to 16.
 */
namespace FenbeNor.ObjectFactory
{
    public enum Products
    {
        EQUITY = 1,
        FUTIDX,
        FUTSTK,
        OPTSTK,
        OPTIDX,
        FUTCUR,
        FUTIRD,
        OPTCUR,
        FUTCOM,
        BILL,
        GOVTBOND,
        CORPBOND,
        COMDTY = 13,
        ZBOND = 14,
        FUTURE = 15,
        Debt = 16
    }
}
