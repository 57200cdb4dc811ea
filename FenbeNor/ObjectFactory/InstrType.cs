/*
 * Enumerates five kinds, implicitly valued zero through four in declared order.
 */
using System.Collections.Generic;

namespace FenbeNor.ObjectFactory
{
    public enum InstrType
    {
        Query,
        Download,
        Transaction,
        All,
        List
    }
}
