/*
 * Extends the standard generic dictionary contract with key-based MergeSafe and RemoveSafe
 * operations.
 */
using System.Collections.Generic;

namespace FenbeNor.ObjectFactory
{
    public interface IThreadSafeDictionary<TKey, TValue> : IDictionary<TKey, TValue>
    {
        void MergeSafe(TKey key, TValue newValue);
        void RemoveSafe(TKey key);
    }
}
