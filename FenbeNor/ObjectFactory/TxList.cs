using System.Collections;
using System.Collections.Generic;

namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// A list of request objects that travels as one BaseObject, such as the leg orders of one
    /// strategy order: the strategy order preview fills it, the UI manager hands it on and the
    /// controller sends each item.
    /// </summary>
    public class TxList<T> : BaseObject, IEnumerable<T>
    {
        private readonly List<T> m_Items = new List<T>();

        public int Count
        {
            get { return m_Items.Count; }
        }

        public void Add(T Item)
        {
            m_Items.Add(Item);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return m_Items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
