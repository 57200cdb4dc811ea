// Stand-in for Dapfor (Dapfor.Net.Ui): written from this project's calls; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Design;
using Dapfor.Net.Filters;
using Dapfor.Net.Formats;

namespace Dapfor.Net.Ui
{
    /// <summary>A column of a header. Its Id names the data field whose value its cells show.</summary>
    public class Column
    {
        string _id, _name;
        int _width = 80;
        bool _visible = true, _grouped;
        IFormat _format;
        IFilter _filter;
        SortDirection _sortDirection;

        public Column()
        {
            Appearance = new ColumnAppearance(this);
            Configurable = Sortable = Movable = Resizable = Groupable = Adjustable = true;
        }

        public Column(string id, string name)
            : this()
        {
            _id = id;
            _name = name;
        }

        public string Id
        {
            get { return _id; }
            set { _id = value; InvalidateCells(); }
        }

        /// <summary>The caption.</summary>
        public string Name
        {
            get { return _name ?? _id; }
            set { _name = value; Invalidate(); }
        }

        public int Width
        {
            get { return _width; }
            set
            {
                value = Math.Max(0, value);
                if (_width == value) return;
                _width = value;
                if (Grid != null) Grid.OnColumnLayoutChanged(this, ColumnChange.Width);
            }
        }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                if (_visible == value) return;
                _visible = value;
                if (Grid != null) Grid.OnColumnLayoutChanged(this, ColumnChange.Visibility);
            }
        }

        /// <summary>Place among the visible columns of the header; -1 when hidden.</summary>
        public int VisibleIndex
        {
            get { return Header != null ? Header.VisibleColumns.IndexOf(this) : -1; }
            set
            {
                if (Header == null) return;
                Header.Columns.MoveToVisibleIndex(this, value);
            }
        }

        /// <summary>Place in the header's column collection.</summary>
        public int Index
        {
            get { return Header != null ? Header.Columns.IndexOf(this) : -1; }
        }

        public Header Header { get; internal set; }
        internal Grid Grid { get { return Header != null ? Header.Grid : null; } }

        public ColumnAppearance Appearance { get; private set; }

        public bool Configurable { get; set; }
        public bool Sortable { get; set; }
        public bool Movable { get; set; }
        public bool Resizable { get; set; }
        public bool Groupable { get; set; }
        public bool Adjustable { get; set; }
        public bool Editable { get; set; }
        public UITypeEditor Editor { get; set; }

        /// <summary>Rows are grouped by this column's value, in the order columns become grouped.</summary>
        public bool Grouped
        {
            get { return _grouped; }
            set
            {
                if (_grouped == value) return;
                _grouped = value;
                GroupOrder = value ? ++s_groupOrder : 0;
                if (Grid != null) Grid.OnStructureChanged();
            }
        }

        static int s_groupOrder;
        internal int GroupOrder { get; private set; }

        public IFormat Format
        {
            get { return _format; }
            set { _format = value; InvalidateCells(); }
        }

        /// <summary>The filter that the user sets through the caption's filter button.</summary>
        public IFilter Filter
        {
            get { return _filter; }
            set
            {
                if (_filter != null) _filter.Changed -= OnFilterChanged;
                _filter = value;
                if (_filter != null) _filter.Changed += OnFilterChanged;
                OnFilterChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>True when the column's filter hides some values.</summary>
        public bool HasFilter
        {
            get { return _filter != null && _filter.IsActive; }
        }

        void OnFilterChanged(object sender, EventArgs e)
        {
            if (Grid != null) Grid.FilterRefresh();
        }

        public SortDirection SortDirection
        {
            get { return _sortDirection; }
            set
            {
                if (_sortDirection == value) return;
                _sortDirection = value;
                if (Grid != null) Grid.OnColumnSortChanged(this);
            }
        }

        internal int SortOrder { get; set; }

        public MergedColumn MergedColumn { get; internal set; }

        /// <summary>Fits the width to the widest text of the rows (the shown ones only, or all) and, if asked, the caption.</summary>
        public void Adjust(bool visibleRowsOnly, bool includeCaption)
        {
            if (Grid != null) Width = Grid.MeasureColumn(this, visibleRowsOnly, includeCaption);
        }

        public void Adjust()
        {
            Adjust(true, true);
        }

        /// <summary>Repaints the caption.</summary>
        public void Invalidate()
        {
            if (Grid != null) Grid.InvalidateSafe();
        }

        /// <summary>Repaints the cells of the column.</summary>
        public void InvalidateCells()
        {
            if (Grid != null) Grid.InvalidateSafe();
        }
    }

    /// <summary>A caption that spans several columns of a header.</summary>
    public class MergedColumn : IEnumerable<Column>
    {
        readonly List<Column> _columns = new List<Column>();
        int _height = 20;

        internal MergedColumn(Header header, string name)
        {
            Header = header;
            Name = name;
        }

        public Header Header { get; private set; }
        public string Name { get; set; }

        public int Height
        {
            get { return _height; }
            set { _height = Math.Max(0, value); Header.Invalidate(); }
        }

        public void Add(Column column)
        {
            if (column == null || _columns.Contains(column)) return;
            if (column.MergedColumn != null) column.MergedColumn._columns.Remove(column);
            _columns.Add(column);
            column.MergedColumn = this;
            Header.Invalidate();
        }

        public IEnumerator<Column> GetEnumerator()
        {
            return _columns.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    internal enum ColumnChange
    {
        Width,
        Visibility,
        Order
    }
}
