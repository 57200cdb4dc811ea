// Stand-in for Dapfor (Dapfor.Net.Ui): written from this project's calls; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Dapfor.Net.Ui
{
    /// <summary>The columns of one hierarchy level: level 0 for the top rows, level 1 for their children, and so on.</summary>
    public class Header
    {
        int _columnPanelHeight = 22, _groupPanelHeight = 22;
        bool _visible = true;
        ColumnStretchMode _stretchMode;

        public Header()
        {
            Columns = new ColumnCollection(this);
            Appearance = new HeaderAppearance(this);
            FixedColumns = new FixedColumnCollection(this);
            MergedColums = new MergedColumnCollection(this);
            Configurable = true;
        }

        public Grid Grid { get; internal set; }

        /// <summary>Hierarchy level: the place of the header in the grid's headers.</summary>
        public int Level { get { return Grid != null ? Grid.Headers.IndexOf(this) : 0; } }

        public ColumnCollection Columns { get; private set; }
        public HeaderAppearance Appearance { get; private set; }
        public FixedColumnCollection FixedColumns { get; private set; }
        public MergedColumnCollection MergedColums { get; private set; }

        public int Count { get { return Columns.Count; } }
        public Column this[int index] { get { return Columns[index]; } }
        public Column this[string id] { get { return Columns[id]; } }

        /// <summary>The visible columns in the order they are shown.</summary>
        public IList<Column> VisibleColumns
        {
            get { return Columns.Where(c => c.Visible).ToList(); }
        }

        public bool Configurable { get; set; }
        public bool GroupingEnabled { get; set; }

        public int ColumnPanelHeight
        {
            get { return _columnPanelHeight; }
            set { _columnPanelHeight = Math.Max(0, value); Invalidate(); }
        }

        /// <summary>Height of the panel above the captions that names the grouped columns; 0 hides it.</summary>
        public int GroupPanelHeight
        {
            get { return _groupPanelHeight; }
            set { _groupPanelHeight = Math.Max(0, value); Invalidate(); }
        }

        /// <summary>Height of the caption area: merged captions and column captions.</summary>
        public int Height
        {
            get
            {
                if (!_visible) return 0;
                int merged = MergedColums.Count > 0 ? MergedColums.Max(m => m.Height) : 0;
                return merged + _columnPanelHeight;
            }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Invalidate(); }
        }

        public ColumnStretchMode StretchMode
        {
            get { return _stretchMode; }
            set { _stretchMode = value; Invalidate(); }
        }

        /// <summary>True when a column filter of this header hides rows.</summary>
        public bool HasFilter
        {
            get { return Columns.Any(c => c.HasFilter); }
        }

        /// <summary>Clears the filters of all columns.</summary>
        public void FilterRemove()
        {
            foreach (Column c in Columns)
                if (c.Filter != null) c.Filter.Clear();
        }

        public void Remove(Column column)
        {
            Columns.Remove(column);
        }

        /// <summary>Adjusts the width of every column (see Column.Adjust).</summary>
        public void AdjustColumns(bool visibleRowsOnly, bool includeCaption = true)
        {
            foreach (Column c in Columns.ToList())
                if (c.Adjustable) c.Adjust(visibleRowsOnly, includeCaption);
        }

        /// <summary>The column layout: order, widths, visibility, sorting and grouping.</summary>
        public HeaderSerializationState SerializationState
        {
            get { return HeaderSerializationState.From(this); }
            set { if (value != null) value.ApplyTo(this); }
        }

        internal void Invalidate()
        {
            if (Grid != null) Grid.InvalidateSafe();
        }

        /// <summary>Lets foreach walk the columns. (Header is no IEnumerable, so that XmlSerializer takes its nested state class.)</summary>
        public IEnumerator<Column> GetEnumerator()
        {
            return Columns.GetEnumerator();
        }

        /// <summary>A header's column layout in a form that XmlSerializer writes.</summary>
        public class HeaderSerializationState
        {
            public List<ColumnState> Columns = new List<ColumnState>();
            public ColumnStretchMode StretchMode;
            public int FixedColumns;

            internal static HeaderSerializationState From(Header header)
            {
                var state = new HeaderSerializationState { StretchMode = header.StretchMode, FixedColumns = header.FixedColumns.Count };
                foreach (Column c in header.Columns)
                    state.Columns.Add(new ColumnState
                    {
                        Id = c.Id,
                        Name = c.Name,
                        Width = c.Width,
                        Visible = c.Visible,
                        SortDirection = c.SortDirection,
                        SortOrder = c.SortOrder,
                        Grouped = c.Grouped
                    });
                return state;
            }

            internal void ApplyTo(Header header)
            {
                Grid grid = header.Grid;
                if (grid != null) grid.BeginUpdate();
                try
                {
                    int position = 0;
                    // The layout's columns are the ones shown: one it names that the header lacks
                    // is added, and one it does not name (as a designer's placeholder) is hidden.
                    foreach (Column other in header.Columns.ToList())
                        if (!Columns.Any(x => x.Id == other.Id)) other.Visible = false;
                    foreach (ColumnState s in Columns)
                    {
                        Column c = header[s.Id];
                        if (c == null)
                        {
                            c = new Column(s.Id, string.IsNullOrEmpty(s.Name) ? s.Id : s.Name);
                            header.Columns.Add(c);
                        }
                        header.Columns.Move(c, position++);
                        c.Width = s.Width;
                        c.Visible = s.Visible;
                        c.Grouped = s.Grouped;
                    }
                    foreach (ColumnState s in Columns.Where(x => x.SortDirection != SortDirection.None).OrderBy(x => x.SortOrder))
                    {
                        Column c = header[s.Id];
                        if (c != null) c.SortDirection = s.SortDirection;
                    }
                    header.StretchMode = StretchMode;
                    header.FixedColumns.Count = FixedColumns;
                }
                finally
                {
                    if (grid != null) grid.EndUpdate();
                }
            }
        }

        public class ColumnState
        {
            public string Id;
            public string Name;
            public int Width;
            public bool Visible;
            public SortDirection SortDirection;
            public int SortOrder;
            public bool Grouped;
        }
    }

    /// <summary>The columns of a header in display order.</summary>
    public class ColumnCollection : IEnumerable<Column>
    {
        readonly Header _header;
        readonly List<Column> _columns = new List<Column>();

        internal ColumnCollection(Header header)
        {
            _header = header;
        }

        public int Count { get { return _columns.Count; } }
        public Column this[int index] { get { return _columns[index]; } }

        /// <summary>The column with this Id, or null.</summary>
        public Column this[string id]
        {
            get
            {
                foreach (Column c in _columns)
                    if (c.Id == id) return c;
                return null;
            }
        }

        public void Add(Column column)
        {
            if (column == null) throw new ArgumentNullException("column");
            if (column.Header != null) column.Header.Columns.Remove(column);
            column.Header = _header;
            _columns.Add(column);
            if (_header.Grid != null) _header.Grid.OnColumnAdded(column);
        }

        public bool Remove(Column column)
        {
            if (column == null || !_columns.Remove(column)) return false;
            column.Header = null;
            if (_header.Grid != null) _header.Grid.OnColumnRemoved(column);
            return true;
        }

        public int IndexOf(Column column)
        {
            return _columns.IndexOf(column);
        }

        internal void Move(Column column, int index)
        {
            int old = _columns.IndexOf(column);
            if (old < 0) return;
            index = Math.Max(0, Math.Min(index, _columns.Count - 1));
            if (old == index) return;
            _columns.RemoveAt(old);
            _columns.Insert(index, column);
            if (_header.Grid != null) _header.Grid.OnColumnLayoutChanged(column, ColumnChange.Order);
        }

        /// <summary>Moves the column so that it becomes the visible column at this place.</summary>
        internal void MoveToVisibleIndex(Column column, int visibleIndex)
        {
            List<Column> visible = _columns.Where(c => c.Visible && c != column).ToList();
            if (visibleIndex >= visible.Count)
                Move(column, _columns.Count - 1);
            else
            {
                Column before = visible[Math.Max(0, visibleIndex)];
                int target = _columns.IndexOf(before);
                if (_columns.IndexOf(column) < target) target--;
                Move(column, target);
            }
        }

        public IEnumerator<Column> GetEnumerator()
        {
            return _columns.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>The first Count visible columns: they stay in place while the rest scroll sideways.</summary>
    public class FixedColumnCollection : IEnumerable<Column>
    {
        readonly Header _header;
        int _count;

        internal FixedColumnCollection(Header header)
        {
            _header = header;
        }

        public int Count
        {
            get { return Math.Min(_count, _header.VisibleColumns.Count); }
            set { _count = Math.Max(0, value); _header.Invalidate(); }
        }

        public Column this[int index]
        {
            get
            {
                if (index < 0 || index >= Count) throw new ArgumentOutOfRangeException("index");
                return _header.VisibleColumns[index];
            }
        }

        public IEnumerator<Column> GetEnumerator()
        {
            return _header.VisibleColumns.Take(Count).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>The merged captions of a header.</summary>
    public class MergedColumnCollection : IEnumerable<MergedColumn>
    {
        readonly Header _header;
        readonly List<MergedColumn> _items = new List<MergedColumn>();

        internal MergedColumnCollection(Header header)
        {
            _header = header;
        }

        public int Count { get { return _items.Count; } }

        public MergedColumn CreateNew(string name)
        {
            var merged = new MergedColumn(_header, name);
            _items.Add(merged);
            _header.Invalidate();
            return merged;
        }

        public IEnumerator<MergedColumn> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>The headers of a grid, one per hierarchy level.</summary>
    public class HeaderCollection : IEnumerable<Header>
    {
        readonly Grid _grid;
        readonly List<Header> _headers = new List<Header>();

        internal HeaderCollection(Grid grid)
        {
            _grid = grid;
        }

        public int Count { get { return _headers.Count; } }
        /// <summary>The header of that level, or null where the grid has none (callers test Headers[0] for null).</summary>
        public Header this[int index] { get { return index >= 0 && index < _headers.Count ? _headers[index] : null; } }

        public void Add(Header header)
        {
            if (header == null) throw new ArgumentNullException("header");
            header.Grid = _grid;
            _headers.Add(header);
            _grid.OnStructureChanged();
        }

        public void Remove(Header header)
        {
            if (_headers.Remove(header))
            {
                header.Grid = null;
                _grid.OnStructureChanged();
            }
        }

        public void Clear()
        {
            foreach (Header h in _headers) h.Grid = null;
            _headers.Clear();
            _grid.OnStructureChanged();
        }

        public int IndexOf(Header header)
        {
            return _headers.IndexOf(header);
        }

        public IEnumerator<Header> GetEnumerator()
        {
            return _headers.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
