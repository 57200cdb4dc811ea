using System.Collections;
using System.Collections.Generic;

namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Dictionary whose every operation holds one lock, so the caches can be read and written from
    /// the receiving threads and the UI at once. Keys, Values and enumeration return copies taken
    /// under the lock, so a caller can walk them while other threads change the dictionary.
    /// MergeSafe adds a key or replaces its value; RemoveSafe removes a key if present.
    /// </summary>
    public class ThreadSafeDictionary<TKey, TValue> : IThreadSafeDictionary<TKey, TValue>
    {
        private readonly Dictionary<TKey, TValue> m_Items = new Dictionary<TKey, TValue>();
        private readonly object m_Lock = new object();

        public void MergeSafe(TKey key, TValue newValue)
        {
            lock (m_Lock)
            {
                m_Items[key] = newValue;
            }
        }

        public void RemoveSafe(TKey key)
        {
            lock (m_Lock)
            {
                m_Items.Remove(key);
            }
        }

        public TValue this[TKey key]
        {
            get { lock (m_Lock) { return m_Items[key]; } }
            set { lock (m_Lock) { m_Items[key] = value; } }
        }

        public ICollection<TKey> Keys
        {
            get { lock (m_Lock) { return new List<TKey>(m_Items.Keys); } }
        }

        public ICollection<TValue> Values
        {
            get { lock (m_Lock) { return new List<TValue>(m_Items.Values); } }
        }

        public int Count
        {
            get { lock (m_Lock) { return m_Items.Count; } }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public void Add(TKey key, TValue value)
        {
            lock (m_Lock)
            {
                m_Items.Add(key, value);
            }
        }

        public void Add(KeyValuePair<TKey, TValue> item)
        {
            Add(item.Key, item.Value);
        }

        public bool ContainsKey(TKey key)
        {
            lock (m_Lock)
            {
                return m_Items.ContainsKey(key);
            }
        }

        public bool Contains(KeyValuePair<TKey, TValue> item)
        {
            lock (m_Lock)
            {
                return ((ICollection<KeyValuePair<TKey, TValue>>)m_Items).Contains(item);
            }
        }

        public bool Remove(TKey key)
        {
            lock (m_Lock)
            {
                return m_Items.Remove(key);
            }
        }

        public bool Remove(KeyValuePair<TKey, TValue> item)
        {
            lock (m_Lock)
            {
                return ((ICollection<KeyValuePair<TKey, TValue>>)m_Items).Remove(item);
            }
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            lock (m_Lock)
            {
                return m_Items.TryGetValue(key, out value);
            }
        }

        public void Clear()
        {
            lock (m_Lock)
            {
                m_Items.Clear();
            }
        }

        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            lock (m_Lock)
            {
                ((ICollection<KeyValuePair<TKey, TValue>>)m_Items).CopyTo(array, arrayIndex);
            }
        }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            List<KeyValuePair<TKey, TValue>> snapshot;
            lock (m_Lock)
            {
                snapshot = new List<KeyValuePair<TKey, TValue>>(m_Items);
            }
            return snapshot.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
