// Stand-in for DevExpress (DevExpress.XtraGrid.Columns): written from this project's calls; not the vendor's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>One column of a column view: the field it shows, its caption, place and format.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class GridColumn : Component
    {
        private string _fieldName = string.Empty;
        private string _caption;
        private bool _visible;
        private int _visibleIndex = -1;
        private int _width = 75;
        private int _minWidth = 20;
        private int _groupIndex = -1;
        private RepositoryItem _columnEdit;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn();
            OptionsFilter = new OptionsColumnFilter();
            DisplayFormat = new FormatInfo();
            AppearanceHeader = new AppearanceObject();
        }

        /// <summary>The view that holds this column (set when the column is added to its Columns).</summary>
        internal ColumnView View;

        public string Name { get; set; } = string.Empty;

        public string FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value ?? string.Empty; Changed(); }
        }

        /// <summary>The header text; without one, the field name split into words.</summary>
        public string Caption
        {
            get { return _caption ?? string.Empty; }
            set { _caption = value; Changed(); }
        }

        internal string GetCaption()
        {
            return string.IsNullOrEmpty(_caption) ? SplitWords(FieldName) : _caption;
        }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                if (_visible == value) return;
                _visible = value;
                if (!value) _visibleIndex = -1;
                else if (_visibleIndex < 0) _visibleIndex = View != null ? View.Columns.NextVisibleIndex() : 0;
                Changed();
            }
        }

        /// <summary>Place among the visible columns; a negative value hides the column.</summary>
        public int VisibleIndex
        {
            get { return _visibleIndex; }
            set
            {
                _visibleIndex = value < 0 ? -1 : value;
                _visible = _visibleIndex >= 0;
                Changed();
            }
        }

        /// <summary>The narrowest the user can make the column.</summary>
        public int MinWidth
        {
            get { return _minWidth; }
            set { _minWidth = Math.Max(0, value); Changed(); }
        }

        public int Width
        {
            get { return _width; }
            set { _width = Math.Max(1, value); Changed(); }
        }

        /// <summary>Grouping level of this column; -1 when the view is not grouped by it.</summary>
        public int GroupIndex
        {
            get { return _groupIndex; }
            set { _groupIndex = value < 0 ? -1 : value; if (View != null) View.OnGroupingChanged(); else Changed(); }
        }

        /// <summary>Groups the view by this column, after the columns it is grouped by already.</summary>
        public void Group()
        {
            if (_groupIndex >= 0) return;
            GroupIndex = View != null ? View.GroupCount : 0;
        }

        public RepositoryItem ColumnEdit
        {
            get { return _columnEdit; }
            set { _columnEdit = value; Changed(); }
        }

        public FormatInfo DisplayFormat { get; private set; }

        public OptionsColumn OptionsColumn { get; private set; }

        public OptionsColumnFilter OptionsFilter { get; private set; }

        public AppearanceObject AppearanceHeader { get; private set; }

        public override string ToString()
        {
            return GetCaption();
        }

        internal void Changed()
        {
            if (View != null) View.OnColumnsChanged();
        }

        internal static string SplitWords(string name)
        {
            if (string.IsNullOrEmpty(name)) return string.Empty;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < name.Length; i++)
            {
                char c = name[i];
                if (c == '_') { sb.Append(' '); continue; }
                if (i > 0 && char.IsUpper(c) && (char.IsLower(name[i - 1]) || (i + 1 < name.Length && char.IsLower(name[i + 1]) && char.IsUpper(name[i - 1]))))
                    sb.Append(' ');
                sb.Append(i == 0 ? char.ToUpper(c) : c);
            }
            return sb.ToString();
        }

    }

    /// <summary>Per-column behaviour options.</summary>
    public class OptionsColumn
    {
        /// <summary>Whether the column's cells can be edited (checked when an edit starts).</summary>
        public bool AllowEdit { get; set; } = true;

        public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;
        public bool ShowInExpressionEditor { get; set; } = true;
    }

    /// <summary>Per-column filter options (kept; the stand-in has no filter editor).</summary>
    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
    }

    /// <summary>The columns of a column view; the string indexer finds a column by field name, then by name.</summary>
    public class GridColumnCollection : IEnumerable<GridColumn>, System.Collections.ICollection
    {
        private readonly List<GridColumn> _list = new List<GridColumn>();

        internal GridColumnCollection(ColumnView view)
        {
            View = view;
        }

        private readonly ColumnView View;

        public int Count { get { return _list.Count; } }

        public GridColumn this[int index] { get { return _list[index]; } }

        /// <summary>The column with this field name (or name); null when there is none.</summary>
        public GridColumn this[string fieldName]
        {
            get { return ColumnByFieldName(fieldName) ?? ColumnByName(fieldName); }
        }

        public GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (GridColumn c in _list)
                if (string.Equals(c.FieldName, fieldName, StringComparison.Ordinal)) return c;
            foreach (GridColumn c in _list)
                if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c;
            return null;
        }

        private GridColumn ColumnByName(string name)
        {
            foreach (GridColumn c in _list)
                if (string.Equals(c.Name, name, StringComparison.Ordinal)) return c;
            return null;
        }

        public void Add(GridColumn column)
        {
            if (column == null || _list.Contains(column)) return;
            if (column.View != null && column.View != View) column.View.Columns.Remove(column);
            _list.Add(column);
            column.View = View;
            OnChanged();
        }

        /// <summary>Adds a visible column bound to the field.</summary>
        public GridColumn AddField(string fieldName)
        {
            GridColumn column = View != null ? View.CreateColumn() : new GridColumn();
            column.FieldName = fieldName;
            column.Name = "col" + fieldName;
            Add(column);
            column.Visible = true;
            return column;
        }

        public void AddRange(GridColumn[] columns)
        {
            if (columns == null) return;
            if (View != null) View.BeginUpdate();
            try
            {
                foreach (GridColumn c in columns) Add(c);
            }
            finally
            {
                if (View != null) View.EndUpdate();
            }
        }

        internal void Remove(GridColumn column)
        {
            if (column != null && _list.Remove(column))
            {
                if (column.View == View) column.View = null;
                OnChanged();
            }
        }

        public void Clear()
        {
            foreach (GridColumn c in _list) if (c.View == View) c.View = null;
            _list.Clear();
            OnChanged();
        }

        public bool Contains(GridColumn column)
        {
            return _list.Contains(column);
        }

        public int IndexOf(GridColumn column)
        {
            return _list.IndexOf(column);
        }

        internal int NextVisibleIndex()
        {
            int next = 0;
            foreach (GridColumn c in _list) if (c.VisibleIndex >= next) next = c.VisibleIndex + 1;
            return next;
        }

        private void OnChanged()
        {
            if (View != null) View.OnColumnsChanged();
        }

        public IEnumerator<GridColumn> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        void System.Collections.ICollection.CopyTo(Array array, int index)
        {
            ((System.Collections.ICollection)_list).CopyTo(array, index);
        }

        bool System.Collections.ICollection.IsSynchronized { get { return false; } }

        object System.Collections.ICollection.SyncRoot { get { return _list; } }
    }
}
