// Stand-in for Dapfor (Dapfor.Net.Ui): written from this project's calls; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using Dapfor.Net.Data;

namespace Dapfor.Net.Ui
{
    /// <summary>The items of one level of rows: the grid's data source, or a row's hierarchical field.</summary>
    internal sealed class RowSource : IDisposable
    {
        readonly Grid _grid;
        readonly IList _list;
        readonly IEnumerable _items;
        readonly IBindingList _bindingList;
        bool _posted;

        public RowSource(Grid grid, Row parent, object source)
        {
            _grid = grid;
            Parent = parent;
            var listSource = source as IListSource;
            _list = listSource != null ? listSource.GetList() : source as IList;
            _items = _list ?? source as IEnumerable;
            _bindingList = _list as IBindingList;
            if (_bindingList != null) _bindingList.ListChanged += OnListChanged;
        }

        public Row Parent { get; private set; }
        public bool Disposed { get; private set; }

        /// <summary>Items whose rows were removed from the grid while the list kept them.</summary>
        public readonly HashSet<object> Excluded = new HashSet<object>(ReferenceComparer.Instance);
        public int Count { get { return _list != null ? _list.Count : -1; } }

        /// <summary>A copy of the items (a ThreadSafeBindingList copies under its lock).</summary>
        public List<object> Items()
        {
            var items = new List<object>();
            if (_items != null)
                foreach (object item in _items) items.Add(item);
            return items;
        }

        public object ItemAt(int index)
        {
            return _list[index];
        }

        /// <summary>Takes the object out of the list; false when the list cannot lose items.</summary>
        public bool Remove(object item)
        {
            if (_list == null || _list.IsReadOnly || _list.IsFixedSize) return false;
            int index = _list.IndexOf(item);
            if (index < 0) return false;
            _list.RemoveAt(index);
            return true;
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (Disposed) return;
            if (e.ListChangedType == ListChangedType.ItemChanged && e.PropertyDescriptor != null)
            {
                // Objects that raise PropertyChanged are watched directly; others are read again here.
                object item = e.NewIndex >= 0 && e.NewIndex < _list.Count ? _list[e.NewIndex] : null;
                if (item == null || (item is INotifyPropertyChanged && !(item is DataRowView))) return;
                Row row = _grid.FindRow(Parent, item);
                if (row != null) _grid.QueueUpdate(row, new[] { e.PropertyDescriptor.Name });
                return;
            }
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorChanged
                || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted) return;
            if (_grid.InvokeRequired)
            {
                // Another thread: one reconcile on the UI thread covers every change made until it runs.
                lock (this)
                {
                    if (_posted) return;
                    _posted = true;
                }
                _grid.Run(() =>
                {
                    lock (this) _posted = false;
                    if (!Disposed) _grid.Reconcile(Parent);
                });
                return;
            }
            if (e.ListChangedType == ListChangedType.ItemAdded && _grid.TryAppend(this, e.NewIndex)) return;
            _grid.Reconcile(Parent);
        }

        public void Dispose()
        {
            Disposed = true;
            if (_bindingList != null) _bindingList.ListChanged -= OnListChanged;
        }
    }

    /// <summary>Follows PropertyChanged of a row's object and of the objects its composite fields return.</summary>
    internal sealed class ObjectWatch : IDisposable
    {
        readonly Grid _grid;
        readonly Row _row;
        readonly List<KeyValuePair<INotifyPropertyChanged, PropertyChangedEventHandler>> _subscriptions =
            new List<KeyValuePair<INotifyPropertyChanged, PropertyChangedEventHandler>>();
        bool _disposed;

        public ObjectWatch(Grid grid, Row row)
        {
            _grid = grid;
            _row = row;
            Subscribe();
        }

        void Subscribe()
        {
            var seen = new HashSet<object>(ReferenceComparer.Instance);
            Watch(_row.DataObject, seen);
        }

        void Watch(object obj, HashSet<object> seen)
        {
            if (obj == null || !seen.Add(obj)) return;
            var notifier = obj as INotifyPropertyChanged;
            FieldMap map = obj is DataRowView || obj is IDictionary ? null : FieldMap.Of(obj.GetType());
            if (notifier != null)
            {
                PropertyChangedEventHandler handler = (s, e) => OnPropertyChanged(map, e.PropertyName);
                notifier.PropertyChanged += handler;
                _subscriptions.Add(new KeyValuePair<INotifyPropertyChanged, PropertyChangedEventHandler>(notifier, handler));
            }
            if (map == null) return;
            foreach (PropertyInfo p in map.Composites)
            {
                object sub;
                try
                {
                    sub = p.GetValue(obj, null);
                }
                catch (TargetInvocationException)
                {
                    continue;
                }
                Watch(sub, seen);
            }
        }

        void OnPropertyChanged(FieldMap map, string propertyName)
        {
            if (_disposed) return;
            if (string.IsNullOrEmpty(propertyName))
            {
                _grid.QueueUpdate(_row, null);
                return;
            }
            if (map != null && map.Composites.Any(p => p.Name == propertyName))
            {
                // A composite object was replaced: watch the new one and read all fields again.
                _grid.QueueUpdate(_row, null);
                return;
            }
            IList<string> ids = map != null ? map.IdsOfProperty(propertyName) : new[] { propertyName };
            if (ids.Count > 0) _grid.QueueUpdate(_row, ids);
        }

        /// <summary>Watches the objects again (after a composite object was replaced).</summary>
        public void Refresh()
        {
            Unsubscribe();
            Subscribe();
        }

        void Unsubscribe()
        {
            foreach (var s in _subscriptions) s.Key.PropertyChanged -= s.Value;
            _subscriptions.Clear();
        }

        public void Dispose()
        {
            _disposed = true;
            Unsubscribe();
        }
    }

    public partial class Grid
    {
        /// <summary>The row of this item among the rows of a level.</summary>
        internal Row FindRow(Row parent, object item)
        {
            List<Row> rows = parent == null ? _top : parent.ChildList;
            foreach (Row r in rows)
                if (ReferenceEquals(r.DataObject, item)) return r;
            return null;
        }

        /// <summary>An item added at the end of the list: one new row, no full comparison.</summary>
        internal bool TryAppend(RowSource source, int index)
        {
            List<Row> rows = source.Parent == null ? _top : source.Parent.ChildList;
            int bound = 0;
            while (bound < rows.Count && rows[bound].DataSourceIndex >= 0) bound++;
            if (source.Excluded.Count > 0 || index != bound || source.Count != bound + 1) return false;
            for (int i = bound; i < rows.Count; i++)
                if (rows[i].DataSourceIndex >= 0) return false;
            var row = new Row(this, source.Parent, source.ItemAt(index)) { DataSourceIndex = index };
            rows.Insert(bound, row);
            Attach(row);
            OnStructureChanged();
            RaiseAdded(row);
            return true;
        }
    }
}
