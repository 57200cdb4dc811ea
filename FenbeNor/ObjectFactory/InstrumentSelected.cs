/*
 * Callback signature that receives an IList of InstrumentMaster items.
 */
using System.Collections.Generic;

namespace FenbeNor.ObjectFactory
{
    public delegate void InstrumentSelected(IList<InstrumentMaster> Items);
}
