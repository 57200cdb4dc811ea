/*
 * Defines a callback that takes a list of instruments and passes a count back through its ref
 * argument.
 */
using System.Collections.Generic;
using FenbeNor.ObjectFactory;
namespace FenbeNor.BaseUI
{
    public delegate void InstrumentSelectedCount(IList<InstrumentMaster> Items, ref int count);
}
