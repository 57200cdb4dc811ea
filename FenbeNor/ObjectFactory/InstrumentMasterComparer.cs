/*
 * Treats two InstrumentMaster objects as equal when their StockItemData.UniqueSymbol values match,
 * so hash-based sets and Distinct keep one entry per symbol.
 */
using System.Collections.Generic;

namespace FenbeNor.ObjectFactory
{
    public class InstrumentMasterComparer : IEqualityComparer<InstrumentMaster>
{
    #region IEqualityComparer<InstrumentMaster> Members

    public bool Equals(InstrumentMaster x, InstrumentMaster y)
    {
        return object.Equals(x.StockItemData.UniqueSymbol, y.StockItemData.UniqueSymbol);
    }

    public int GetHashCode(InstrumentMaster obj)
    {
        return obj.StockItemData.UniqueSymbol.GetHashCode();
    }  

    #endregion
}

}
