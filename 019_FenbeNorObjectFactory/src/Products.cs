namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Starts at 1, so a zero value is not a defined product.
    /// </summary>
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
        CORPBOND
    }
}
