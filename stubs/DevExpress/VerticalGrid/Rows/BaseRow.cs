// Stand-in for DevExpress (DevExpress.XtraVerticalGrid.Rows): written from this project's calls; not the vendor's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraVerticalGrid.Rows
{
    /// <summary>A row of a vertical grid: a caption and one value cell per record; it may hold child rows.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public abstract class BaseRow : Component
    {
        private bool _expanded = true;
        private bool _visible = true;
        private int _height = -1;

        protected BaseRow()
        {
            Properties = new RowProperties(this);
            ChildRows = new VGridRows(null, this);
        }

        public string Name { get; set; } = string.Empty;

        public RowProperties Properties { get; private set; }

        public VGridRows ChildRows { get; private set; }

        internal BaseRow ParentRow;

        /// <summary>The grid that shows the row (through its parent rows).</summary>
        internal VGridControlBase Grid
        {
            get
            {
                BaseRow r = this;
                while (r.ParentRow != null) r = r.ParentRow;
                return r.OwnerGrid;
            }
        }

        internal VGridControlBase OwnerGrid;

        internal int Level
        {
            get { int level = 0; for (BaseRow r = ParentRow; r != null; r = r.ParentRow) level++; return level; }
        }

        internal bool HasChildren
        {
            get { return ChildRows.Count > 0; }
        }

        /// <summary>Whether the child rows are shown.</summary>
        public bool Expanded
        {
            get { return _expanded; }
            set { if (_expanded == value) return; _expanded = value; Changed(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { if (_visible == value) return; _visible = value; Changed(); }
        }

        /// <summary>Row height in pixels; -1 uses the grid's row height.</summary>
        public int Height
        {
            get { return _height; }
            set { _height = value; Changed(); }
        }

        internal void Changed()
        {
            VGridControlBase grid = Grid;
            if (grid != null) grid.LayoutChanged();
        }

        public override string ToString()
        {
            return Properties.GetCaption();
        }
    }

    /// <summary>A row that shows one field with an editor.</summary>
    public class EditorRow : BaseRow
    {
    }

    /// <summary>What a row shows: its caption, field, format and image.</summary>
    public class RowProperties
    {
        private readonly BaseRow _row;
        private string _caption;
        private string _fieldName = string.Empty;

        internal RowProperties(BaseRow row)
        {
            _row = row;
            Format = new FormatInfo();
            ImageIndex = -1;
        }

        public string Caption
        {
            get { return _caption ?? GetCaption(); }
            set { _caption = value; _row.Changed(); }
        }

        internal string GetCaption()
        {
            if (!string.IsNullOrEmpty(_caption)) return _caption;
            string name = _fieldName;
            int dot = name.LastIndexOf('.');
            return DevExpress.XtraGrid.Columns.GridColumn.SplitWords(dot >= 0 ? name.Substring(dot + 1) : name);
        }

        /// <summary>The field (property name, or a dotted path) the row shows.</summary>
        public string FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value ?? string.Empty; _row.Changed(); }
        }

        public FormatInfo Format { get; private set; }

        public int ImageIndex { get; set; }

        internal bool ReadOnly;

        /// <summary>The row's value in the first record.</summary>
        public object Value
        {
            get
            {
                VGridControlBase grid = _row.Grid;
                return grid != null ? grid.GetCellValue(_row, 0) : null;
            }
            set
            {
                VGridControlBase grid = _row.Grid;
                if (grid != null) grid.SetCellValue(_row, 0, value);
            }
        }
    }

    /// <summary>Rows of a grid or child rows of a row; the string indexer finds a row by Name, searching child rows too.</summary>
    public class VGridRows : IEnumerable<BaseRow>
    {
        private readonly List<BaseRow> _list = new List<BaseRow>();
        private readonly VGridControlBase _grid;
        private readonly BaseRow _owner;

        internal VGridRows(VGridControlBase grid, BaseRow owner)
        {
            _grid = grid;
            _owner = owner;
        }

        public int Count { get { return _list.Count; } }

        public BaseRow this[int index] { get { return _list[index]; } }

        public BaseRow this[string name]
        {
            get
            {
                foreach (BaseRow r in _list) if (r.Name == name) return r;
                foreach (BaseRow r in _list)
                {
                    BaseRow child = r.ChildRows[name];
                    if (child != null) return child;
                }
                return null;
            }
        }

        public void Add(BaseRow row)
        {
            if (row == null || _list.Contains(row)) return;
            _list.Add(row);
            row.ParentRow = _owner;
            row.OwnerGrid = _grid;
            OnChanged();
        }

        public void AddRange(BaseRow[] rows)
        {
            if (rows == null) return;
            foreach (BaseRow r in rows) Add(r);
        }

        public void Clear()
        {
            _list.Clear();
            OnChanged();
        }

        private void OnChanged()
        {
            VGridControlBase grid = _grid ?? (_owner != null ? _owner.Grid : null);
            if (grid != null) grid.LayoutChanged();
        }

        public IEnumerator<BaseRow> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }
}
