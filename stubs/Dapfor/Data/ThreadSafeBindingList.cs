// Stand-in for Dapfor (Dapfor.Net.Data): written from this project's calls; not the vendor's code.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;

namespace Dapfor.Net.Data
{
    /// <summary>
    /// A binding list that several threads may change: each change runs under one lock, and
    /// ListChanged is raised after the lock is released, so a handler that waits for another
    /// thread cannot deadlock with a change there. Enumeration walks a copy taken under the lock.
    /// </summary>
    public class ThreadSafeBindingList<T> : BindingList<T>, IEnumerable<T>
    {
        readonly object _sync = new object();
        List<ListChangedEventArgs> _pending;

        protected override void InsertItem(int index, T item)
        {
            Change(() => base.InsertItem(index, item));
        }

        protected override void RemoveItem(int index)
        {
            Change(() => base.RemoveItem(index));
        }

        protected override void SetItem(int index, T item)
        {
            Change(() => base.SetItem(index, item));
        }

        protected override void ClearItems()
        {
            Change(() => base.ClearItems());
        }

        protected override void OnListChanged(ListChangedEventArgs e)
        {
            if (_pending != null && Monitor.IsEntered(_sync))
                _pending.Add(e);
            else
                base.OnListChanged(e);
        }

        void Change(System.Action change)
        {
            List<ListChangedEventArgs> raised;
            lock (_sync)
            {
                List<ListChangedEventArgs> outer = _pending;
                _pending = new List<ListChangedEventArgs>();
                try
                {
                    change();
                }
                finally
                {
                    raised = _pending;
                    _pending = outer;
                }
                if (outer != null)
                {
                    outer.AddRange(raised);
                    return;
                }
            }
            foreach (ListChangedEventArgs e in raised)
                base.OnListChanged(e);
        }

        /// <summary>A copy of the items, taken under the lock.</summary>
        internal List<T> Snapshot()
        {
            lock (_sync)
                return new List<T>(Items);
        }

        /// <summary>Walks a copy, so another thread's change does not break the loop.</summary>
        public new IEnumerator<T> GetEnumerator()
        {
            return Snapshot().GetEnumerator();
        }

        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            return Snapshot().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return Snapshot().GetEnumerator();
        }
    }
}
