// Stand-in for DevExpress (DevExpress.XtraGrid.Views.Base): written from this project's calls; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// A view with columns over the grid's DataSource (DataTable, DataView, IBindingList or any
    /// IList). Data rows have handles 0..DataRowCount-1 in shown order (find filter, grouping and
    /// sorting applied); group rows have negative handles -1, -2, ...
    /// </summary>
    public abstract class ColumnView : BaseView
    {
        private IList _list;
        private IBindingList _bindingList;
        private PropertyDescriptorCollection _properties;
        private readonly List<int> _dataRows = new List<int>();
        private readonly List<int> _visibleRows = new List<int>();
        private readonly List<GroupRow> _groups = new List<GroupRow>();
        private readonly Dictionary<string, bool> _expanded = new Dictionary<string, bool>();
        private readonly Dictionary<object, Dictionary<GridColumn, object>> _unboundValues = new Dictionary<object, Dictionary<GridColumn, object>>();
        private int _focusedRowHandle = GridControl.InvalidRowHandle;
        private string _findText = string.Empty;
        private bool _refreshPending;
        private bool _rowsDirty = true;
        private ColumnViewOptionsBehavior _optionsBehavior;

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
        }

        public GridColumnCollection Columns { get; private set; }

        public ColumnViewOptionsBehavior OptionsBehavior
        {
            get
            {
                if (_optionsBehavior == null)
                {
                    _optionsBehavior = CreateOptionsBehavior();
                    _optionsBehavior.Changed = LayoutChanged;
                }
                return _optionsBehavior;
            }
        }

        protected virtual ColumnViewOptionsBehavior CreateOptionsBehavior()
        {
            return new ColumnViewOptionsBehavior();
        }

        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();

        protected internal virtual GridColumn CreateColumn()
        {
            return new GridColumn();
        }

        #region data source

        protected internal override void OnDataSourceChanged()
        {
            if (_bindingList != null) _bindingList.ListChanged -= OnListChanged;
            _bindingList = null;
            _list = null;
            _properties = null;
            _unboundValues.Clear();
            object source = GridControl != null ? GridControl.DataSource : null;
            if (source != null)
            {
                _list = ListBindingHelper.GetList(source) as IList;
                if (_list != null)
                {
                    _properties = ListBindingHelper.GetListItemProperties(_list);
                    _bindingList = _list as IBindingList;
                    if (_bindingList != null) _bindingList.ListChanged += OnListChanged;
                }
            }
            if (Columns.Count == 0 && _properties != null && OptionsBehavior.AutoPopulateColumns)
                PopulateColumnsCore();
            _rowsDirty = true;
            RebuildRows();
            LayoutChanged();
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            Control grid = GridControl;
            if (grid != null && grid.IsHandleCreated && grid.InvokeRequired)
            {
                if (_refreshPending) return;
                _refreshPending = true;
                grid.BeginInvoke(new MethodInvoker(delegate { _refreshPending = false; RefreshData(); }));
                return;
            }
            if (e.ListChangedType == ListChangedType.ItemChanged && _groups.Count == 0 && SortColumn == null && _findText.Length == 0)
                OnRowsChanged(false);
            else if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
                OnDataSourceChanged();
            else
                RefreshData();
        }

        public override void RefreshData()
        {
            if (_list != null) _properties = ListBindingHelper.GetListItemProperties(_list);
            _rowsDirty = true;
            RebuildRows();
        }

        /// <summary>Creates one visible column per field of the data source.</summary>
        public void PopulateColumns()
        {
            EnsureRows();
            PopulateColumnsCore();
            RebuildRows();
        }

        private void PopulateColumnsCore()
        {
            BeginUpdate();
            try
            {
                Columns.Clear();
                if (_properties == null) return;
                foreach (PropertyDescriptor pd in _properties)
                {
                    if (!pd.IsBrowsable || typeof(IList).IsAssignableFrom(pd.PropertyType) && pd.PropertyType != typeof(string)) continue;
                    Columns.AddField(pd.Name);
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        protected PropertyDescriptor GetProperty(string fieldName)
        {
            if (_properties == null || string.IsNullOrEmpty(fieldName)) return null;
            return _properties.Find(fieldName, false) ?? _properties.Find(fieldName, true);
        }

        /// <summary>The type of the column's field, or null for an unbound column.</summary>
        protected internal Type GetColumnType(GridColumn column)
        {
            PropertyDescriptor pd = column != null ? GetProperty(column.FieldName) : null;
            return pd != null ? pd.PropertyType : null;
        }

        #endregion

        #region rows

        private sealed class GroupRow
        {
            public int Level;
            public GridColumn Column;
            public object Value;
            public int First;
            public int Last;
            public string Key;
        }

        private void EnsureRows()
        {
            if (_rowsDirty) RebuildRows();
        }

        /// <summary>Filters, groups and sorts the data rows, then lays out the shown rows.</summary>
        protected void RebuildRows()
        {
            _rowsDirty = false;
            object focusedItem = GetRowCore(_focusedRowHandle);
            _dataRows.Clear();
            _groups.Clear();
            int count = _list != null ? _list.Count : 0;
            List<GridColumn> findColumns = _findText.Length > 0 ? GetFindColumns() : null;
            for (int i = 0; i < count; i++)
            {
                if (findColumns != null && !MatchesFind(i, findColumns, _findText)) continue;
                _dataRows.Add(i);
            }
            List<GridColumn> groupColumns = GetGroupColumns();
            List<KeyValuePair<GridColumn, bool>> sortKeys = new List<KeyValuePair<GridColumn, bool>>();
            foreach (GridColumn c in groupColumns) sortKeys.Add(new KeyValuePair<GridColumn, bool>(c, !(c == SortColumn && SortDescending)));
            if (SortColumn != null && !groupColumns.Contains(SortColumn)) sortKeys.Add(new KeyValuePair<GridColumn, bool>(SortColumn, !SortDescending));
            if (sortKeys.Count > 0)
            {
                Dictionary<int, object[]> keys = new Dictionary<int, object[]>();
                foreach (int src in _dataRows)
                {
                    object[] k = new object[sortKeys.Count];
                    for (int j = 0; j < k.Length; j++) k[j] = GetSourceValue(src, sortKeys[j].Key);
                    keys[src] = k;
                }
                _dataRows.Sort(delegate (int a, int b)
                {
                    for (int j = 0; j < sortKeys.Count; j++)
                    {
                        int r = CompareValues(keys[a][j], keys[b][j]);
                        if (r != 0) return sortKeys[j].Value ? r : -r;
                    }
                    return a.CompareTo(b);
                });
            }
            _visibleRows.Clear();
            if (groupColumns.Count > 0)
                BuildGroups(groupColumns, 0, 0, _dataRows.Count - 1, string.Empty);
            else
                for (int h = 0; h < _dataRows.Count; h++) _visibleRows.Add(h);

            int newFocus = focusedItem != null ? FindHandleOfItem(focusedItem) : GridControl.InvalidRowHandle;
            if (newFocus == GridControl.InvalidRowHandle && _visibleRows.Count > 0)
            {
                if (IsValidRowHandle(_focusedRowHandle)) newFocus = _focusedRowHandle;
                else if (_focusedRowHandle >= 0 && _dataRows.Count > 0) newFocus = Math.Min(_focusedRowHandle, _dataRows.Count - 1);
                else newFocus = _visibleRows[0];
                if (GetVisibleIndex(newFocus) < 0) newFocus = _visibleRows[0];
            }
            OnRowsChanged(true);
            SetFocusedRowHandleCore(newFocus);
        }

        private void BuildGroups(List<GridColumn> groupColumns, int level, int first, int last, string parentKey)
        {
            GridColumn column = groupColumns[level];
            int start = first;
            while (start <= last)
            {
                object value = GetSourceValue(_dataRows[start], column);
                int end = start;
                while (end + 1 <= last && CompareValues(GetSourceValue(_dataRows[end + 1], column), value) == 0) end++;
                GroupRow g = new GroupRow { Level = level, Column = column, Value = value, First = start, Last = end };
                g.Key = parentKey + "\u0001" + Convert.ToString(value, CultureInfo.InvariantCulture);
                _groups.Add(g);
                int handle = -_groups.Count;
                _visibleRows.Add(handle);
                if (GetExpanded(g))
                {
                    if (level + 1 < groupColumns.Count)
                        BuildGroups(groupColumns, level + 1, start, end, g.Key);
                    else
                        for (int h = start; h <= end; h++) _visibleRows.Add(h);
                }
                start = end + 1;
            }
        }

        private bool GetExpanded(GroupRow g)
        {
            bool expanded;
            if (_expanded.TryGetValue(g.Key, out expanded)) return expanded;
            return DefaultExpanded;
        }

        /// <summary>Whether groups not yet opened or closed start expanded.</summary>
        protected virtual bool AutoExpandGroups
        {
            get { return false; }
        }

        private List<GridColumn> GetGroupColumns()
        {
            List<GridColumn> list = new List<GridColumn>();
            foreach (GridColumn c in Columns) if (c.GroupIndex >= 0) list.Add(c);
            list.Sort(delegate (GridColumn a, GridColumn b)
            {
                int r = a.GroupIndex.CompareTo(b.GroupIndex);
                return r != 0 ? r : Columns.IndexOf(a).CompareTo(Columns.IndexOf(b));
            });
            return list;
        }

        private static int CompareValues(object a, object b)
        {
            if (a == DBNull.Value) a = null;
            if (b == DBNull.Value) b = null;
            if (a == null) return b == null ? 0 : -1;
            if (b == null) return 1;
            if (a.GetType() != b.GetType() && a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
            {
                try { return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b)); }
                catch (Exception) { }
            }
            try { return Comparer.Default.Compare(a, b); }
            catch (ArgumentException) { return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture); }
        }

        /// <summary>Called after the rows are rebuilt (true) or only their values changed (false).</summary>
        protected virtual void OnRowsChanged(bool structure)
        {
        }

        /// <summary>The column the rows are sorted by (header click), or null.</summary>
        protected GridColumn SortColumn { get; set; }

        protected bool SortDescending { get; set; }

        #endregion

        #region find filter

        /// <summary>Shows only the rows whose text in some visible column contains the given text.</summary>
        public void ApplyFindFilter(string filter)
        {
            string text = filter ?? string.Empty;
            if (text == _findText) return;
            _findText = text;
            RebuildRows();
            if (ColumnFilterChanged != null) ColumnFilterChanged(this, EventArgs.Empty);
        }

        /// <summary>Raised after the rows are filtered anew.</summary>
        public event EventHandler ColumnFilterChanged;

        private List<GridColumn> GetFindColumns()
        {
            List<GridColumn> list = new List<GridColumn>();
            foreach (GridColumn c in Columns) if (c.Visible || c.GroupIndex >= 0) list.Add(c);
            return list;
        }

        private bool MatchesFind(int sourceIndex, List<GridColumn> columns, string find)
        {
            foreach (GridColumn c in columns)
            {
                string text = FormatValue(c, GetSourceValue(sourceIndex, c));
                if (text.IndexOf(find, StringComparison.CurrentCultureIgnoreCase) >= 0) return true;
            }
            return false;
        }

        /// <summary>The text the rows are filtered by (the lookup editor's typed text or ApplyFindFilter's).</summary>
        protected string ExtraFilterText
        {
            get { return _findText; }
        }

        #endregion

        #region handles

        /// <summary>Number of rows shown: group rows and the data rows of expanded groups.</summary>
        public int RowCount
        {
            get { EnsureRows(); return _visibleRows.Count; }
        }

        /// <summary>Number of data rows after the find filter.</summary>
        public int DataRowCount
        {
            get { EnsureRows(); return _dataRows.Count; }
        }

        protected int VisibleRowCount
        {
            get { return _visibleRows.Count; }
        }

        /// <summary>The handle of the row shown at this position.</summary>
        protected int GetVisibleRowHandle(int visibleIndex)
        {
            EnsureRows();
            return visibleIndex >= 0 && visibleIndex < _visibleRows.Count ? _visibleRows[visibleIndex] : GridControl.InvalidRowHandle;
        }

        protected int GetVisibleIndex(int rowHandle)
        {
            EnsureRows();
            return _visibleRows.IndexOf(rowHandle);
        }

        public bool IsGroupRow(int rowHandle)
        {
            EnsureRows();
            return rowHandle < 0 && rowHandle != GridControl.InvalidRowHandle && -rowHandle - 1 < _groups.Count;
        }

        public bool IsDataRow(int rowHandle)
        {
            EnsureRows();
            return rowHandle >= 0 && rowHandle < _dataRows.Count;
        }

        private bool IsValidRowHandle(int rowHandle)
        {
            return IsDataRow(rowHandle) || IsGroupRow(rowHandle);
        }

        /// <summary>Index of the row in the data source list, or -1 for a group or invalid row.</summary>
        public int GetDataSourceRowIndex(int rowHandle)
        {
            return IsDataRow(rowHandle) ? _dataRows[rowHandle] : -1;
        }

        private int FindHandleOfItem(object item)
        {
            if (_list == null) return GridControl.InvalidRowHandle;
            object key = UnboundKey(item);
            for (int h = 0; h < _dataRows.Count; h++)
                if (Equals(UnboundKey(_list[_dataRows[h]]), key)) return h;
            return GridControl.InvalidRowHandle;
        }

        #endregion

        #region focus

        public int FocusedRowHandle
        {
            get { EnsureRows(); return _focusedRowHandle; }
            set { EnsureRows(); SetFocusedRowHandleCore(IsValidRowHandle(value) ? value : (_visibleRows.Count > 0 && value >= 0 ? _visibleRows[_visibleRows.Count - 1] : GridControl.InvalidRowHandle)); }
        }

        protected void SetFocusedRowHandleCore(int handle)
        {
            if (handle == _focusedRowHandle) { OnFocusedRowShown(); return; }
            _focusedRowHandle = handle;
            OnFocusedRowShown();
            if (FocusedRowChanged != null) FocusedRowChanged(this, new FocusedRowChangedEventArgs(handle));
        }

        /// <summary>Moves the shown focus to FocusedRowHandle.</summary>
        protected virtual void OnFocusedRowShown()
        {
        }

        public event FocusedRowChangedEventHandler FocusedRowChanged;

        public object GetFocusedRowCellValue(string fieldName)
        {
            return GetRowCellValue(FocusedRowHandle, fieldName);
        }

        /// <summary>Unselects all rows.</summary>
        public virtual void ClearSelection()
        {
        }

        #endregion

        #region values

        private object GetRowCore(int rowHandle)
        {
            if (_list == null) return null;
            int source = -1;
            if (rowHandle >= 0 && rowHandle < _dataRows.Count) source = _dataRows[rowHandle];
            else if (rowHandle < 0 && rowHandle != GridControl.InvalidRowHandle && -rowHandle - 1 < _groups.Count)
                source = _dataRows[_groups[-rowHandle - 1].First];
            return source >= 0 && source < _list.Count ? _list[source] : null;
        }

        /// <summary>The data source object of the row; for a group row, that of its first data row.</summary>
        public object GetRow(int rowHandle)
        {
            EnsureRows();
            return GetRowCore(rowHandle);
        }

        public DataRow GetDataRow(int rowHandle)
        {
            DataRowView view = GetRow(rowHandle) as DataRowView;
            if (view != null) return view.Row;
            return GetRow(rowHandle) as DataRow;
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            GridColumn column = Columns.ColumnByFieldName(fieldName);
            if (column != null) return GetRowCellValue(rowHandle, column);
            EnsureRows();
            object item = GetRowCore(IsDataRow(rowHandle) ? rowHandle : GridControl.InvalidRowHandle);
            PropertyDescriptor pd = GetProperty(fieldName);
            return item != null && pd != null ? pd.GetValue(item) : null;
        }

        /// <summary>The cell's value; for a group row, the group value in its own and outer group columns.</summary>
        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            EnsureRows();
            if (column == null) return null;
            if (IsDataRow(rowHandle)) return GetSourceValue(_dataRows[rowHandle], column);
            if (IsGroupRow(rowHandle))
            {
                GroupRow g = _groups[-rowHandle - 1];
                if (column.GroupIndex >= 0 && column.GroupIndex <= g.Column.GroupIndex)
                    return GetSourceValue(_dataRows[g.First], column);
            }
            return null;
        }

        protected object GetSourceValue(int sourceIndex, GridColumn column)
        {
            if (_list == null || sourceIndex < 0 || sourceIndex >= _list.Count) return null;
            object item = _list[sourceIndex];
            PropertyDescriptor pd = GetProperty(column.FieldName);
            if (pd != null)
            {
                try { return pd.GetValue(item); }
                catch (Exception) { return null; }
            }
            Dictionary<GridColumn, object> values;
            object value;
            if (item != null && _unboundValues.TryGetValue(UnboundKey(item), out values) && values.TryGetValue(column, out value)) return value;
            return null;
        }

        private static object UnboundKey(object item)
        {
            DataRowView view = item as DataRowView;
            return view != null ? view.Row : item;
        }

        /// <summary>Writes the value to the data source (converted to the field's type) and raises CellValueChanged.</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            EnsureRows();
            object item = IsDataRow(rowHandle) ? GetRowCore(rowHandle) : null;
            if (column == null || item == null) return;
            PropertyDescriptor pd = GetProperty(column.FieldName);
            if (pd != null)
            {
                if (pd.IsReadOnly) return;
                object converted = ConvertTo(value, pd.PropertyType, pd.Converter);
                pd.SetValue(item, converted);
                IEditableObject editable = item as IEditableObject;
                if (editable != null) editable.EndEdit();
                value = converted;
            }
            else if (item != null)
            {
                Dictionary<GridColumn, object> values;
                if (!_unboundValues.TryGetValue(UnboundKey(item), out values)) _unboundValues[UnboundKey(item)] = values = new Dictionary<GridColumn, object>();
                values[column] = value;
            }
            OnRowsChanged(false);
            RaiseCellValueChanged(new CellValueChangedEventArgs(rowHandle, column, value));
        }

        private static object ConvertTo(object value, Type type, TypeConverter converter)
        {
            if (value == null || value == DBNull.Value) return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? (value == DBNull.Value ? null : Activator.CreateInstance(type)) : null;
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value)) return value;
            string text = value as string;
            if (text != null && text.Length == 0 && Nullable.GetUnderlyingType(type) != null) return null;
            try
            {
                if (target.IsEnum) return text != null ? Enum.Parse(target, text, true) : Enum.ToObject(target, value);
                if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(target)) return Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
                if (converter != null && converter.CanConvertFrom(value.GetType())) return converter.ConvertFrom(null, CultureInfo.CurrentCulture, value);
            }
            catch (Exception) { }
            return value;
        }

        public event CellValueChangedEventHandler CellValueChanged;

        protected virtual void RaiseCellValueChanged(CellValueChangedEventArgs e)
        {
            if (CellValueChanged != null) CellValueChanged(this, e);
        }

        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;

        /// <summary>The cell's text: the column's DisplayFormat, then CustomColumnDisplayText.</summary>
        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            return GetDisplayText(rowHandle, column, GetRowCellValue(rowHandle, column));
        }

        protected internal string GetDisplayText(int rowHandle, GridColumn column, object value)
        {
            if (column == null) return string.Empty;
            string text = FormatValue(column, value);
            if (CustomColumnDisplayText != null)
            {
                CustomColumnDisplayTextEventArgs e = new CustomColumnDisplayTextEventArgs(column, value, text);
                CustomColumnDisplayText(this, e);
                text = e.DisplayText ?? string.Empty;
            }
            return text;
        }

        internal static string FormatValue(GridColumn column, object value)
        {
            return column.DisplayFormat.GetDisplayText(value);
        }

        #endregion

        #region groups

        public int GroupCount
        {
            get { return GetGroupColumns().Count; }
            set
            {
                List<GridColumn> grouped = GetGroupColumns();
                BeginUpdate();
                for (int i = Math.Max(0, value); i < grouped.Count; i++) grouped[i].GroupIndex = -1;
                EndUpdate();
            }
        }

        public void ClearGrouping()
        {
            GroupCount = 0;
        }

        internal void OnGroupingChanged()
        {
            _rowsDirty = true;
            if (!IsLockUpdate) RebuildRows();
            LayoutChanged();
        }

        public object GetGroupRowValue(int rowHandle)
        {
            if (!IsGroupRow(rowHandle)) return null;
            GroupRow g = _groups[-rowHandle - 1];
            return GetSourceValue(_dataRows[g.First], g.Column);
        }

        /// <summary>The handle of a group row's index-th child: a nested group row where one is built, else a data row.</summary>
        public int GetChildRowHandle(int rowHandle, int childIndex)
        {
            EnsureRows();
            if (!IsGroupRow(rowHandle)) return GridControl.InvalidRowHandle;
            GroupRow g = _groups[-rowHandle - 1];
            int n = 0;
            for (int i = -rowHandle; i < _groups.Count && _groups[i].Level > g.Level; i++)
                if (_groups[i].Level == g.Level + 1 && n++ == childIndex) return -i - 1;
            return n == 0 && g.First + childIndex <= g.Last ? g.First + childIndex : GridControl.InvalidRowHandle;
        }

        /// <summary>The column a group row groups by.</summary>
        protected GridColumn GetGroupRowColumn(int rowHandle)
        {
            return IsGroupRow(rowHandle) ? _groups[-rowHandle - 1].Column : null;
        }

        /// <summary>Nesting level: a group row's level, or the number of group columns for a data row.</summary>
        public int GetRowLevel(int rowHandle)
        {
            if (IsGroupRow(rowHandle)) return _groups[-rowHandle - 1].Level;
            return GetGroupColumns().Count;
        }

        /// <summary>Handles of the data rows inside a group row.</summary>
        protected IEnumerable<int> GetGroupDataRowHandles(int rowHandle)
        {
            if (!IsGroupRow(rowHandle)) yield break;
            GroupRow g = _groups[-rowHandle - 1];
            for (int h = g.First; h <= g.Last; h++) yield return h;
        }

        protected bool GetRowExpanded(int rowHandle)
        {
            return IsGroupRow(rowHandle) && GetExpanded(_groups[-rowHandle - 1]);
        }

        protected void SetRowExpanded(int rowHandle, bool expanded)
        {
            if (!IsGroupRow(rowHandle)) return;
            _expanded[_groups[-rowHandle - 1].Key] = expanded;
            RebuildRows();
        }

        public void ExpandAllGroups()
        {
            SetAllExpanded(true);
        }

        public void CollapseAllGroups()
        {
            SetAllExpanded(false);
        }

        private void SetAllExpanded(bool expanded)
        {
            EnsureRows();
            _expanded.Clear();
            _defaultExpandedOverride = expanded;
            RebuildRows();
        }

        private bool? _defaultExpandedOverride;

        /// <summary>Whether new groups start expanded: the last Expand/CollapseAllGroups, else AutoExpandGroups.</summary>
        internal bool DefaultExpanded
        {
            get { return _defaultExpandedOverride ?? AutoExpandGroups; }
        }

        #endregion

        public override void LayoutChanged()
        {
            if (_rowsDirty && !IsLockUpdate) RebuildRows();
        }

        /// <summary>Called when columns are added, removed or changed.</summary>
        protected internal virtual void OnColumnsChanged()
        {
            LayoutChanged();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _bindingList != null) _bindingList.ListChanged -= OnListChanged;
            base.Dispose(disposing);
        }
    }
}
