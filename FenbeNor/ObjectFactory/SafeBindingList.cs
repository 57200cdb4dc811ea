/*
 * Binding list adding no behaviour; the List constructor wraps rather than copies.
 */
using System.ComponentModel;
using System.Collections.Generic;

namespace FenbeNor.ObjectFactory
{
    internal class SafeBindingList<T> : BindingList<T>
    {
        public SafeBindingList() : base() {}
        public SafeBindingList(List<T> list) : base(list) { }
    }
}
