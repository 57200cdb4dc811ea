// Stand-in for Dapfor (Dapfor.Net.Ui): written from this project's calls; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dapfor.Net.Data;
using Dapfor.Net.Filters;
using Dapfor.Net.Formats;
using Dapfor.Net.Theming;

namespace Dapfor.Net.Ui
{
    /// <summary>
    /// A grid control: shows data objects (or DataRows, or dictionaries) as rows, one column per
    /// data field, in headers per hierarchy level, with sorting, grouping, filtering, selection,
    /// highlighting and in-place editing. Rows follow the bound list's ListChanged and the
    /// objects' PropertyChanged; notifications from other threads are handed to the UI thread.
    /// </summary>
    public partial class Grid : Control, ISupportInitialize
    {
        readonly List<Row> _top = new List<Row>();
        readonly Dictionary<Row, HashSet<string>> _pendingUpdates = new Dictionary<Row, HashSet<string>>();
        readonly Dictionary<string, Row> _groupRows = new Dictionary<string, Row>();
        RowSource _source;
        object _dataSource;
        Theme _theme;
        Filter _filter;
        ICustomSort _customSort;
        int _updateDepth;
        bool _flushPosted;
        bool _displayDirty = true;
        bool _sortByValues = true;
        List<Row> _shown = new List<Row>();
        Dictionary<Row, int> _shownIndex = new Dictionary<Row, int>();

        public Grid()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                     | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            Headers = new HeaderCollection(this);
            Rows = new RowCollection(this);
            DataSourceRows = new DataSourceRowCollection(this);
            Appearance = new GridAppearance(this);
            Selection = new GridSelection(this);
            Hierarchy = new GridHierarchy(this);
            Highlighting = new GridHighlighting(this);
            FocusSettings = new GridFocusSettings();
            Threadsafety = new GridThreadsafety();
            Tooltips = new GridTooltips(this);
            PrintSettings = new GridPrintSettings();
            DataConnection = new GridDataConnection();
            EditInPlace = new GridEditInPlace();
            DragAndDrop = new GridDragAndDrop();
            Sort = new GridSort(this);
            HitTests = new GridHitTests(this);
            InitializeView();
        }

        #region Public surface

        public HeaderCollection Headers { get; private set; }
        public RowCollection Rows { get; private set; }
        public DataSourceRowCollection DataSourceRows { get; private set; }
        public GridAppearance Appearance { get; private set; }
        public GridSelection Selection { get; private set; }
        public GridHierarchy Hierarchy { get; private set; }
        public GridHighlighting Highlighting { get; private set; }
        public GridFocusSettings FocusSettings { get; private set; }
        public GridThreadsafety Threadsafety { get; private set; }
        public GridTooltips Tooltips { get; private set; }
        public GridPrintSettings PrintSettings { get; private set; }
        public GridDataConnection DataConnection { get; private set; }
        public GridEditInPlace EditInPlace { get; private set; }
        public GridDragAndDrop DragAndDrop { get; private set; }
        public GridSort Sort { get; private set; }
        public GridHitTests HitTests { get; private set; }

        /// <summary>The bound list (IList, IListSource or any IEnumerable); null unbinds.</summary>
        [DefaultValue(null)]
        public object DataSource
        {
            get { return _dataSource; }
            set { Run(() => Bind(value)); }
        }

        /// <summary>Assigning a theme gives the grid the theme's colours.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Theme Theme
        {
            get { return _theme; }
            set
            {
                _theme = value;
                if (value == null) return;
                GridRendererAppearance a = value.Renderers.GridRenderer.Appearance;
                if (a.OddRow != null) Appearance.OddRows = a.OddRow.Clone();
                if (a.EvenRow != null) Appearance.EvenRows = a.EvenRow.Clone();
                if (a.ColumnNormal != null) Appearance.ColumnPanel = a.ColumnNormal.Clone();
                if (!a.SelectionColor.IsEmpty) Selection.Color = a.SelectionColor;
                if (!a.BackColor.IsEmpty) base.BackColor = a.BackColor;
                OnAppearanceChanged();
            }
        }

        /// <summary>A grid-wide filter; null shows every row.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Filter Filter
        {
            get { return _filter; }
            set { _filter = value; FilterRefresh(); }
        }

        /// <summary>Replaces the grid's comparisons while sorting.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ICustomSort CustomSort
        {
            get { return _customSort; }
            set { _customSort = value; }
        }

        public Row FocusedRow { get; private set; }
        internal Column FocusedColumn { get; private set; }

        /// <summary>The column layout of all headers.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GridSerializationState SerializationState
        {
            get { return GridSerializationState.From(this); }
            set { if (value != null) value.ApplyTo(this); }
        }

        public event EventHandler<GridRowEventArgs> RowAdded;
        public event EventHandler<GridRowEventArgs> RowRemoving;
        public event EventHandler<GridRowEventArgs> RowRemoved;
        public event EventHandler<GridRowUpdateEventArgs> RowUpdated;
        public event EventHandler<GridRowEventArgs> RowVisibilityChanged;
        public event EventHandler<GridRowExpansionEventArgs> RowExpansionChanging;
        public event EventHandler<GridRowEventArgs> SelectionChanged;
        public event EventHandler<EventArgs> SortChanged;
        public event EventHandler<EventArgs> AppearanceChanged;
        public event EventHandler<GridColumnEventArgs> ColumnAdded;
        public event EventHandler<GridColumnEventArgs> ColumnRemoved;
        public event EventHandler<GridColumnEventArgs> ColumnMoved;
        public event EventHandler<GridColumnEventArgs> ColumnVisibilityChanged;
        public event EventHandler<GridColumnEventArgs> ColumnWidthChanged;
        public event EventHandler<GridColumnEventArgs> ColumnAppearanceChanged;
        public event EventHandler<PaintCellEventArgs> PaintCell;
        public event EventHandler<PaintColumnCaptionEventArgs> PaintColumnCaption;
        public event EventHandler<PaintGroupRowEventArgs> PaintGroupRow;
        public event EventHandler<PrintGridPageEventArgs> PrintPage;

        public void BeginUpdate()
        {
            _updateDepth++;
        }

        public void EndUpdate()
        {
            if (_updateDepth > 0 && --_updateDepth == 0) OnStructureChanged();
        }

        void ISupportInitialize.BeginInit()
        {
            BeginUpdate();
        }

        void ISupportInitialize.EndInit()
        {
            EndUpdate();
        }

        /// <summary>Applies the filters again to every row.</summary>
        public void FilterRefresh()
        {
            Run(OnStructureChanged);
        }

        /// <summary>What lies under the point: a caption (sort button), a row or nothing.</summary>
        public HitTestInfo HitTest(Point point)
        {
            Column caption = HitTests.ColumnTest(point);
            if (caption != null) return caption.Sortable ? HitTestInfo.HeaderSortButton : HitTestInfo.Header;
            if (HitTests.HeaderTest(point) != null) return HitTestInfo.Header;
            if (HitTests.CellTest(point) != null) return HitTestInfo.Cell;
            return HitTests.RowTest(point) != null ? HitTestInfo.Row : HitTestInfo.None;
        }

        #endregion

        #region Virtuals

        protected virtual void OnRowAdded(Row row)
        {
            var handler = RowAdded;
            if (handler != null) handler(this, new GridRowEventArgs(this, row));
        }

        protected virtual void OnRowUpdated(Row row, IDataField field)
        {
            if (Highlighting.Enabled && field != null)
            {
                Cell cell = row[field.Id];
                if (cell != null && cell.Column != null) cell.Highlight(Highlighting.Interval, Highlighting.Color);
            }
            var handler = RowUpdated;
            if (handler != null) handler(this, new GridRowUpdateEventArgs(this, row, field));
        }

        /// <summary>Called before a row's selection changes; false keeps the old state.</summary>
        protected virtual bool OnSelectionChanging(Row row, bool newState)
        {
            return true;
        }

        protected virtual void OnColumnMoved(Column column)
        {
            var handler = ColumnMoved;
            if (handler != null) handler(this, new GridColumnEventArgs(this, column));
        }

        protected virtual void OnColumnVisibilityChanged(Column column)
        {
            var handler = ColumnVisibilityChanged;
            if (handler != null) handler(this, new GridColumnEventArgs(this, column));
        }

        protected virtual void OnSortChanged()
        {
            var handler = SortChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        protected virtual void OnPaintCell(PaintCellEventArgs args)
        {
            var handler = PaintCell;
            if (handler != null) handler(this, args);
            if (!args.Handled && !args.Painted) args.PaintAll();
        }

        protected virtual void OnPaintColumnCaption(PaintColumnCaptionEventArgs args)
        {
            var handler = PaintColumnCaption;
            if (handler != null) handler(this, args);
            if (!args.Handled) args.PaintAll();
        }

        void OnAppearanceChanged()
        {
            var handler = AppearanceChanged;
            if (handler != null) handler(this, EventArgs.Empty);
            InvalidateSafe();
        }

        #endregion

        #region Threads

        /// <summary>Runs the action on the UI thread: now when already there (or no window exists yet), else queued.</summary>
        internal void Run(Action action)
        {
            if (IsDisposed) return;
            if (InvokeRequired)
            {
                try
                {
                    BeginInvoke(action);
                    return;
                }
                catch (InvalidOperationException)
                {
                    if (IsDisposed) return;
                }
            }
            action();
        }

        internal void InvalidateSafe()
        {
            if (IsDisposed || _updateDepth > 0 || _painting) return;
            if (InvokeRequired)
                Run(InvalidateSafe);
            else
                Invalidate();
        }

        #endregion

        #region Data binding

        void Bind(object source)
        {
            if (_source != null) _source.Dispose();
            _source = null;
            _dataSource = source;
            if (source != null) _source = new RowSource(this, null, source);
            Reconcile(null);
        }

        /// <summary>Makes the rows of a level (top when parent is null) match their source's items.</summary>
        internal void Reconcile(Row parent)
        {
            RowSource source = parent == null ? _source : parent.ChildSource;
            List<Row> rows = parent == null ? _top : parent.ChildList;
            List<object> items;
            try
            {
                items = source != null ? source.Items() : new List<object>();
            }
            catch (InvalidOperationException)
            {
                // The list changed while it was read on another thread: read it again later, queued.
                if (IsHandleCreated && !IsDisposed) BeginInvoke((Action)(() => Reconcile(parent)));
                return;
            }

            var existing = new Dictionary<object, Queue<Row>>(ReferenceComparer.Instance);
            foreach (Row r in rows)
            {
                if (r.DataSourceIndex < 0 || r.DataObject == null) continue;
                Queue<Row> queue;
                if (!existing.TryGetValue(r.DataObject, out queue)) existing[r.DataObject] = queue = new Queue<Row>();
                queue.Enqueue(r);
            }

            var result = new List<Row>(items.Count);
            var added = new List<Row>();
            if (source != null && source.Excluded.Count > 0)
            {
                var present = new HashSet<object>(items.Where(x => x != null), ReferenceComparer.Instance);
                source.Excluded.RemoveWhere(x => !present.Contains(x));
            }
            for (int i = 0; i < items.Count; i++)
            {
                object item = items[i];
                if (item != null && source.Excluded.Contains(item)) continue;
                Queue<Row> queue;
                Row row;
                if (item != null && existing.TryGetValue(item, out queue) && queue.Count > 0)
                    row = queue.Dequeue();
                else
                {
                    row = new Row(this, parent, item);
                    added.Add(row);
                }
                row.DataSourceIndex = i;
                result.Add(row);
            }
            foreach (Row r in rows)
                if (r.DataSourceIndex < 0) result.Add(r);

            var removed = existing.Values.SelectMany(q => q).ToList();
            foreach (Row r in removed) RaiseRemoving(r);
            rows.Clear();
            rows.AddRange(result);
            foreach (Row r in removed) Detach(r);
            foreach (Row r in removed) RaiseRemoved(r);

            foreach (Row r in added) Attach(r);
            OnStructureChanged();
            foreach (Row r in added) RaiseAdded(r);
        }

        internal Row AddRow(Row parent, object dataObject, int dataSourceIndex)
        {
            var row = new Row(this, parent, dataObject) { DataSourceIndex = dataSourceIndex };
            (parent == null ? _top : parent.ChildList).Add(row);
            Attach(row);
            OnStructureChanged();
            RaiseAdded(row);
            return row;
        }

        void RaiseAdded(Row row)
        {
            OnRowAdded(row);
            foreach (Row child in row.ChildList.ToList()) RaiseAdded(child);
        }

        void RaiseRemoving(Row row)
        {
            var handler = RowRemoving;
            if (handler != null) handler(this, new GridRowEventArgs(this, row));
        }

        void RaiseRemoved(Row row)
        {
            var handler = RowRemoved;
            if (handler != null) handler(this, new GridRowEventArgs(this, row));
        }

        /// <summary>Starts following the row's object and builds its child rows.</summary>
        void Attach(Row row)
        {
            row.Watch = new ObjectWatch(this, row);
            IEnumerable children = Hierarchy.EnableHierarchicalFields ? row.Accessor.Children : null;
            if (children != null)
            {
                row.ChildSource = new RowSource(this, row, children);
                foreach (object item in row.ChildSource.Items())
                {
                    var child = new Row(this, row, item) { DataSourceIndex = row.ChildList.Count };
                    row.ChildList.Add(child);
                    Attach(child);
                }
            }
        }

        void Detach(Row row)
        {
            if (row.Watch != null) row.Watch.Dispose();
            row.Watch = null;
            if (row.ChildSource != null) row.ChildSource.Dispose();
            row.ChildSource = null;
            foreach (Row child in row.ChildList) Detach(child);
            _selected.Remove(row);
            _highlighted.Remove(row);
            lock (_pendingUpdates) _pendingUpdates.Remove(row);
            if (FocusedRow == row) FocusedRow = null;
        }

        internal void RemoveRow(Row row)
        {
            Run(() =>
            {
                if (row.IsGroup) return;
                // The row leaves the grid only: its object stays in the bound list, and the grid
                // shows no row for it again while the list holds it.
                Row dataParent = row.Parent != null && row.Parent.IsGroup ? null : row.Parent;
                RowSource source = dataParent == null ? _source : dataParent.ChildSource;
                List<Row> rows = dataParent == null ? _top : dataParent.ChildList;
                if (!rows.Contains(row)) return;
                if (row.DataSourceIndex >= 0 && source != null && row.DataObject != null) source.Excluded.Add(row.DataObject);
                RaiseRemoving(row);
                rows.Remove(row);
                Detach(row);
                RaiseRemoved(row);
                OnStructureChanged();
            });
        }

        internal void ClearRows()
        {
            Run(() =>
            {
                // The binding stays: items added to the list later get rows, those in it now do not.
                List<Row> rows = _top.ToList();
                if (_source != null)
                    foreach (Row r in rows)
                        if (r.DataSourceIndex >= 0 && r.DataObject != null) _source.Excluded.Add(r.DataObject);
                foreach (Row r in rows) RaiseRemoving(r);
                _top.Clear();
                foreach (Row r in rows) Detach(r);
                foreach (Row r in rows) RaiseRemoved(r);
                _groupRows.Clear();
                OnStructureChanged();
            });
        }

        internal IEnumerable<Row> TopRows { get { return _top; } }

        /// <summary>A PropertyChanged of a row's object: the fields are updated on the UI thread, batched.</summary>
        internal void QueueUpdate(Row row, IList<string> ids)
        {
            lock (_pendingUpdates)
            {
                HashSet<string> set;
                if (!_pendingUpdates.TryGetValue(row, out set)) _pendingUpdates[row] = set = new HashSet<string>();
                if (ids == null) set.Add(null);
                else foreach (string id in ids) set.Add(id);
                if (_flushPosted) return;
                _flushPosted = true;
            }
            Run(FlushUpdates);
        }

        void FlushUpdates()
        {
            List<KeyValuePair<Row, HashSet<string>>> updates;
            lock (_pendingUpdates)
            {
                updates = _pendingUpdates.ToList();
                _pendingUpdates.Clear();
                _flushPosted = false;
            }
            foreach (var update in updates)
            {
                Row row = update.Key;
                if (row.Watch == null) continue;
                if (update.Value.Contains(null))
                {
                    row.Watch.Refresh();
                    NoteUpdate(row, null);
                    OnRowUpdated(row, null);
                    continue;
                }
                foreach (string id in update.Value)
                {
                    IDataField field = row.Accessor[id];
                    NoteUpdate(row, id);
                    OnRowUpdated(row, field);
                }
            }
            if (updates.Count > 0) InvalidateSafe();
        }

        internal void OnCellValueSet(Row row, IDataField field)
        {
            InvalidateSafe();
            // Objects that report their own changes do it through PropertyChanged.
            if (row.DataObject is INotifyPropertyChanged) return;
            Run(() =>
            {
                NoteUpdate(row, field.Id);
                OnRowUpdated(row, field);
                InvalidateSafe();
            });
        }

        /// <summary>A changed value may move or hide the row: sort, group and filter again when it matters.</summary>
        void NoteUpdate(Row row, string id)
        {
            if (_filter != null || id == null) { MarkDirty(false); return; }
            Header header = row.Header;
            if (header == null) return;
            Column column = header[id];
            if (column != null && (column.SortDirection != SortDirection.None || column.Grouped || column.HasFilter)) MarkDirty(false);
        }

        #endregion

        #region Display list

        /// <summary>The rows shown, top to bottom.</summary>
        internal List<Row> Shown
        {
            get
            {
                EnsureDisplay();
                return _shown;
            }
        }

        /// <summary>Sizes changed, not the rows shown.</summary>
        internal void OnLayoutChanged()
        {
            _layoutDirty = true;
            InvalidateSafe();
        }

        internal void OnStructureChanged()
        {
            MarkDirty(_sortByValues);
        }

        void MarkDirty(bool byValues)
        {
            _displayDirty = true;
            _sortByValues |= byValues;
            InvalidateSafe();
        }

        internal int VisibleIndexOf(Row row)
        {
            EnsureDisplay();
            int index;
            return _shownIndex.TryGetValue(row, out index) ? index : -1;
        }

        internal Header HeaderOfLevel(int level)
        {
            if (Headers.Count == 0) return null;
            return Headers[Math.Min(level, Headers.Count - 1)];
        }

        void EnsureDisplay()
        {
            if (!_displayDirty || _painting) return;
            _displayDirty = false;
            Dictionary<Row, int> previous = _shownIndex;
            bool byValues = _sortByValues || _customSort == null;
            _sortByValues = false;

            // Filters first: a row is hidden by the grid filter or by a column filter of its header.
            var visibilityChanged = new List<Row>();
            foreach (Row r in _top) ApplyFilters(r, visibilityChanged);

            List<Row> top = _top.Where(r => r.Visible).ToList();
            SortRows(top, 0, previous, byValues);
            Header header0 = HeaderOfLevel(0);
            List<Column> grouped = header0 == null ? new List<Column>()
                : header0.Columns.Where(c => c.Grouped).OrderBy(c => c.GroupOrder).ToList();
            foreach (Row r in _top) if (r.Parent != null && r.Parent.IsGroup) r.Parent = null;

            var shown = new List<Row>();
            if (grouped.Count > 0)
            {
                var used = new HashSet<Row>();
                AddGroups(shown, top, grouped, 0, null, "", used);
                foreach (var stale in _groupRows.Where(p => !used.Contains(p.Value)).Select(p => p.Key).ToList()) _groupRows.Remove(stale);
            }
            else
            {
                _groupRows.Clear();
                foreach (Row r in top) AddShown(shown, r, previous, byValues);
            }

            _shown = shown;
            _shownIndex = new Dictionary<Row, int>(shown.Count);
            for (int i = 0; i < shown.Count; i++) _shownIndex[shown[i]] = i;
            _layoutDirty = true;
            UpdateScrollBars();

            var handler = RowVisibilityChanged;
            if (handler != null)
                foreach (Row r in visibilityChanged) handler(this, new GridRowEventArgs(this, r));
        }

        void ApplyFilters(Row row, List<Row> changed)
        {
            bool visible = !IsFilteredOut(row);
            if (visible != row.Visible)
            {
                row.Visible = visible;
                changed.Add(row);
            }
            foreach (Row child in row.ChildList) ApplyFilters(child, changed);
        }

        /// <summary>True when a filter hides the row; a filter that throws hides nothing.</summary>
        bool IsFilteredOut(Row row)
        {
            try
            {
                if (_filter != null && _filter.IsFiltered(row)) return true;
                Header header = row.Header;
                if (header == null) return false;
                foreach (Column c in header.Columns)
                {
                    IFilter f = c.Filter;
                    if (f != null && f.IsActive && f.IsFiltered(new Cell(row, c, c.Id))) return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        void AddShown(List<Row> shown, Row row, Dictionary<Row, int> previous, bool byValues)
        {
            shown.Add(row);
            if (!row.ExpandedState || row.ChildList.Count == 0) return;
            List<Row> children = row.ChildList.Where(c => c.Visible).ToList();
            SortRows(children, row.Level + 1, previous, byValues);
            foreach (Row child in children) AddShown(shown, child, previous, byValues);
        }

        void AddGroups(List<Row> shown, List<Row> rows, List<Column> grouped, int depth, Row parent, string path, HashSet<Row> used)
        {
            Column column = grouped[depth];
            var groups = new List<KeyValuePair<Row, List<Row>>>();
            var byKey = new Dictionary<string, List<Row>>();
            foreach (Row r in rows)
            {
                object value = new Cell(r, column, column.Id).Value;
                string key = path + "|" + column.Id + "=" + Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
                List<Row> members;
                if (!byKey.TryGetValue(key, out members))
                {
                    byKey[key] = members = new List<Row>();
                    Row group;
                    if (!_groupRows.TryGetValue(key, out group)) _groupRows[key] = group = new Row(this, parent, column, value);
                    group.Parent = parent;
                    used.Add(group);
                    groups.Add(new KeyValuePair<Row, List<Row>>(group, members));
                }
                members.Add(r);
            }
            foreach (var g in groups)
            {
                Row group = g.Key;
                group.ChildList.Clear();
                shown.Add(group);
                if (depth + 1 < grouped.Count)
                {
                    var inner = new List<Row>();
                    AddGroups(inner, g.Value, grouped, depth + 1, group, path + "|" + column.Id + "=" + Convert.ToString(group.GroupValue, System.Globalization.CultureInfo.InvariantCulture), used);
                    group.ChildList.AddRange(inner.Where(r => r.Parent == group));
                    if (group.ExpandedState) shown.AddRange(inner);
                }
                else
                {
                    foreach (Row r in g.Value) r.Parent = group;
                    group.ChildList.AddRange(g.Value);
                    if (group.ExpandedState)
                        foreach (Row r in g.Value) AddShown(shown, r, null, true);
                }
            }
        }

        /// <summary>
        /// Sorts by the header's sort columns. With a CustomSort, a re-sort that only follows data
        /// changes passes the rows' present order as defaultResult, so an ICustomSort that keeps
        /// defaultResult leaves them where they are; a change of the sort itself passes the value order.
        /// </summary>
        void SortRows(List<Row> rows, int level, Dictionary<Row, int> previous, bool byValues)
        {
            Header header = HeaderOfLevel(level);
            if (header == null || rows.Count < 2) return;
            List<Column> sorted = header.Columns.Where(c => c.SortDirection != SortDirection.None).OrderBy(c => c.SortOrder).ToList();
            if (sorted.Count == 0) return;
            var position = new Dictionary<Row, int>(rows.Count);
            for (int i = 0; i < rows.Count; i++) position[rows[i]] = i;
            var values = new Dictionary<Row, object[]>(rows.Count);
            foreach (Row r in rows)
                values[r] = sorted.Select(c => SafeValue(new Cell(r, c, c.Id))).ToArray();
            Comparison<Row> compare = (a, b) =>
            {
                for (int i = 0; i < sorted.Count; i++)
                {
                    object va = values[a][i], vb = values[b][i];
                    int result = CompareValues(va, vb);
                    if (sorted[i].SortDirection == SortDirection.Descending) result = -result;
                    if (_customSort != null)
                    {
                        int present = byValues || previous == null ? result : ComparePositions(previous, a, b);
                        result = _customSort.Compare(a, b, sorted[i].Id, va, vb, present);
                    }
                    if (result != 0) return result;
                }
                return position[a].CompareTo(position[b]);
            };
            try
            {
                rows.Sort(compare);
            }
            catch (InvalidOperationException)
            {
                // A comparison that throws or contradicts itself leaves the rows as they were.
            }
        }

        static int ComparePositions(Dictionary<Row, int> previous, Row a, Row b)
        {
            int pa, pb;
            bool ha = previous.TryGetValue(a, out pa), hb = previous.TryGetValue(b, out pb);
            if (ha && hb) return pa.CompareTo(pb);
            return ha ? -1 : hb ? 1 : 0;
        }

        static object SafeValue(Cell cell)
        {
            try
            {
                return cell.Value;
            }
            catch (Exception)
            {
                return null;
            }
        }

        internal static int CompareValues(object a, object b)
        {
            if (a == null) return b == null ? 0 : -1;
            if (b == null) return 1;
            if (a.GetType() != b.GetType() && IsNumber(a) && IsNumber(b))
                return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
            var comparable = a as IComparable;
            if (comparable != null && a.GetType() == b.GetType()) return comparable.CompareTo(b);
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
        }

        static bool IsNumber(object o)
        {
            switch (Type.GetTypeCode(o.GetType()))
            {
                case TypeCode.SByte: case TypeCode.Byte: case TypeCode.Int16: case TypeCode.UInt16:
                case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
                case TypeCode.Decimal:
                    return true;
                case TypeCode.Single:
                case TypeCode.Double:
                    double d = Convert.ToDouble(o);
                    return !double.IsNaN(d) && !double.IsInfinity(d) && Math.Abs(d) < 7.9e28;
                default:
                    return false;
            }
        }

        internal void OnColumnSortChanged(Column column)
        {
            column.SortOrder = column.SortDirection == SortDirection.None ? 0 : ++_sortCounter;
            _sortByValues = true;
            OnStructureChanged();
            OnSortChanged();
        }

        int _sortCounter;

        internal void SetExpanded(Row row, bool expanded)
        {
            if (row.ExpandedState == expanded) return;
            var handler = RowExpansionChanging;
            if (handler != null)
            {
                var args = new GridRowExpansionEventArgs(this, row, expanded);
                handler(this, args);
                if (args.Cancel) return;
            }
            row.ExpandedState = expanded;
            OnStructureChanged();
        }

        internal void SetAllExpanded(bool expanded)
        {
            Action<Row> walk = null;
            walk = r =>
            {
                if (r.ChildList.Count > 0) SetExpanded(r, expanded);
                foreach (Row c in r.ChildList.ToList()) walk(c);
            };
            foreach (Row g in _groupRows.Values.ToList()) SetExpanded(g, expanded);
            foreach (Row r in _top.ToList()) walk(r);
        }

        #endregion

        #region Columns

        internal void OnColumnAdded(Column column)
        {
            var handler = ColumnAdded;
            if (handler != null) handler(this, new GridColumnEventArgs(this, column));
            OnStructureChanged();
        }

        internal void OnColumnRemoved(Column column)
        {
            var handler = ColumnRemoved;
            if (handler != null) handler(this, new GridColumnEventArgs(this, column));
            OnStructureChanged();
        }

        internal void OnColumnLayoutChanged(Column column, ColumnChange change)
        {
            _layoutDirty = true;
            switch (change)
            {
                case ColumnChange.Width:
                    var width = ColumnWidthChanged;
                    if (width != null) width(this, new GridColumnEventArgs(this, column));
                    break;
                case ColumnChange.Visibility:
                    OnColumnVisibilityChanged(column);
                    break;
                case ColumnChange.Order:
                    OnColumnMoved(column);
                    break;
            }
            UpdateScrollBars();
            InvalidateSafe();
        }

        /// <summary>Every data row of the column's header level, for the filters' value lists.</summary>
        internal IEnumerable<Cell> CellsOf(Column column)
        {
            int level = column.Header != null ? column.Header.Level : 0;
            var cells = new List<Cell>();
            Action<Row> walk = null;
            walk = r =>
            {
                if (r.Level == level) cells.Add(new Cell(r, column, column.Id));
                else foreach (Row c in r.ChildList) walk(c);
            };
            foreach (Row r in _top) walk(r);
            return cells;
        }

        /// <summary>The text of a cell: the column's format, else the field's [Format], else the value's own text.</summary>
        internal string FormatCell(Cell cell)
        {
            if (cell.Row.IsGroup) return cell.Column == cell.Row.GroupColumn ? Convert.ToString(cell.Row.GroupValue) : string.Empty;
            IDataField field = cell.DataField;
            if (field == null) return string.Empty;
            IFormat format = cell.Column != null ? cell.Column.Format : null;
            if (format == null)
            {
                var df = field as DataField;
                if (df != null && df.FormatType != null) format = FieldFormat(df.FormatType);
            }
            if (format != null) return format.Format(field) ?? string.Empty;
            object value = field.Value;
            return value != null ? Convert.ToString(value) : string.Empty;
        }

        readonly Dictionary<Type, IFormat> _fieldFormats = new Dictionary<Type, IFormat>();

        IFormat FieldFormat(Type type)
        {
            IFormat format;
            if (!_fieldFormats.TryGetValue(type, out format))
                _fieldFormats[type] = format = Activator.CreateInstance(type) as IFormat;
            return format;
        }

        #endregion

        #region Selection and focus

        readonly List<Row> _selected = new List<Row>();

        internal bool IsSelected(Row row)
        {
            return _selected.Contains(row);
        }

        internal void SetSelected(Row row, bool selected)
        {
            if (IsSelected(row) == selected) return;
            if (selected && !Selection.MultipleEnabled)
                foreach (Row other in _selected.ToList()) SetSelected(other, false);
            if (!OnSelectionChanging(row, selected)) return;
            if (selected) _selected.Add(row);
            else _selected.Remove(row);
            var handler = SelectionChanged;
            if (handler != null) handler(this, new GridRowEventArgs(this, row));
            InvalidateSafe();
        }

        internal IList<Row> SelectedRows
        {
            get { return _selected.OrderBy(r => { int i = VisibleIndexOf(r); return i < 0 ? int.MaxValue : i; }).ToList(); }
        }

        internal void SetFocused(Row row, bool focused)
        {
            if (focused) FocusedRow = row;
            else if (FocusedRow == row) FocusedRow = null;
            InvalidateSafe();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_source != null) _source.Dispose();
                _source = null;
                foreach (Row r in _top.ToList()) Detach(r);
                DisposeView();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>Reference identity for rows' data objects.</summary>
    internal sealed class ReferenceComparer : IEqualityComparer<object>
    {
        public static readonly ReferenceComparer Instance = new ReferenceComparer();

        public new bool Equals(object x, object y)
        {
            return ReferenceEquals(x, y);
        }

        public int GetHashCode(object obj)
        {
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
        }
    }
}
