// Stand-in for DevExpress (DevExpress.XtraEditors.Repository): written from this project's calls; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Settings of a lookup: the rows (DataSource), the field shown (DisplayMember) and the field
    /// stored as EditValue (ValueMember). With no ValueMember the row itself is the value.
    /// </summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        private object dataSource;
        private string displayMember = string.Empty, valueMember = string.Empty;
        private IList rows;

        public override string EditorTypeName { get { return "LookUpEditBase"; } }

        [AttributeProvider(typeof(IListSource))]
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (dataSource is IBindingList) ((IBindingList)dataSource).ListChanged -= OnListChanged;
                dataSource = value;
                rows = null;
                if (dataSource is IBindingList) ((IBindingList)dataSource).ListChanged += OnListChanged;
                OnDataSourceChanged();
            }
        }

        public string DisplayMember { get { return displayMember; } set { displayMember = value ?? string.Empty; OnPropertiesChanged(); } }

        public string ValueMember { get { return valueMember; } set { valueMember = value ?? string.Empty; OnPropertiesChanged(); } }

        public BestFitMode BestFitMode { get; set; }

        public int PopupWidth { get; set; }

        public bool ShowFooter { get; set; }

        public bool CaseSensitiveSearch { get; set; }

        public event ProcessNewValueEventHandler ProcessNewValue;

        private void OnListChanged(object sender, ListChangedEventArgs e) { rows = null; }

        protected virtual void OnDataSourceChanged() { OnPropertiesChanged(); }

        /// <summary>The rows of the data source as a list (a DataTable gives its DataRowViews).</summary>
        protected internal IList Rows
        {
            get
            {
                if (rows != null) return rows;
                object src = dataSource;
                IListSource ls = src as IListSource;
                if (ls != null) src = ls.GetList();
                IList list = src as IList;
                if (list == null && src is IEnumerable)
                {
                    ArrayList copy = new ArrayList();
                    foreach (object o in (IEnumerable)src) copy.Add(o);
                    list = copy;
                }
                // Bound lists change while the editor lives; only snapshots of other sequences are cached.
                if (list != null && !(src is IList)) rows = list;
                return list ?? new object[0];
            }
        }

        protected internal PropertyDescriptorCollection RowProperties
        {
            get
            {
                IList list = Rows;
                if (list is ITypedList) return ((ITypedList)list).GetItemProperties(null);
                // A list of strings or numbers has one column, "Column", the value itself (as DevExpress
                // shows such a list), not the value's own properties (a string's Length).
                if (list.Count > 0 && IsSimpleValue(list[0])) return new PropertyDescriptorCollection(new PropertyDescriptor[] { new SimpleValueColumn() });
                if (list.Count > 0 && list[0] != null) return TypeDescriptor.GetProperties(list[0]);
                return ListBindingHelper.GetListItemProperties(dataSource);
            }
        }

        static bool IsSimpleValue(object row)
        {
            return row is string || (row != null && (row.GetType().IsPrimitive || row is decimal));
        }

        /// <summary>The one column of a list of simple values: the value itself.</summary>
        sealed class SimpleValueColumn : PropertyDescriptor
        {
            public const string ColumnName = "Column";
            public SimpleValueColumn() : base(ColumnName, null) { }
            public override Type ComponentType { get { return typeof(object); } }
            public override bool IsReadOnly { get { return true; } }
            public override Type PropertyType { get { return typeof(object); } }
            public override bool CanResetValue(object component) { return false; }
            public override object GetValue(object component) { return component; }
            public override void ResetValue(object component) { }
            public override void SetValue(object component, object value) { }
            public override bool ShouldSerializeValue(object component) { return false; }
        }

        /// <summary>A field of a row; the row itself when the field name is empty.</summary>
        public object GetRowValue(object row, string fieldName)
        {
            if (row == null) return null;
            if (string.IsNullOrEmpty(fieldName)) return row;
            if (IsSimpleValue(row) && fieldName == SimpleValueColumn.ColumnName) return row;
            DataRowView drv = row as DataRowView;
            if (drv != null) return drv.Row.Table.Columns.Contains(fieldName) ? drv[fieldName] : null;
            DataRow dr = row as DataRow;
            if (dr != null) return dr.Table.Columns.Contains(fieldName) ? dr[fieldName] : null;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(row).Find(fieldName, true);
            if (pd != null) return pd.GetValue(row);
            System.Reflection.FieldInfo fi = row.GetType().GetField(fieldName);
            return fi != null ? fi.GetValue(row) : null;
        }

        public object GetRowKey(object row) { return GetRowValue(row, valueMember); }

        public string GetRowDisplayText(object row)
        {
            object v = GetRowValue(row, displayMember);
            return v == null || v is DBNull ? string.Empty : Convert.ToString(v);
        }

        internal static bool KeysEqual(object a, object b)
        {
            if (a == null || a is DBNull) return b == null || b is DBNull;
            if (b == null || b is DBNull) return false;
            if (a.Equals(b)) return true;
            if (a is string || b is string) return string.Equals(Convert.ToString(a), Convert.ToString(b));
            try { return a is IConvertible && b is IConvertible && Convert.ToDecimal(a).Equals(Convert.ToDecimal(b)); }
            catch (FormatException) { return false; }
            catch (InvalidCastException) { return false; }
            catch (OverflowException) { return false; }
        }

        public int GetRowIndexByKeyValue(object keyValue)
        {
            IList list = Rows;
            for (int i = 0; i < list.Count; i++)
                if (KeysEqual(GetRowKey(list[i]), keyValue)) return i;
            return -1;
        }

        /// <summary>The row whose ValueMember equals keyValue, or null.</summary>
        public object GetDataSourceRowByKeyValue(object keyValue)
        {
            int i = GetRowIndexByKeyValue(keyValue);
            return i >= 0 ? Rows[i] : null;
        }

        public object GetRowByKeyValue(object keyValue) { return GetDataSourceRowByKeyValue(keyValue); }

        /// <summary>The DisplayMember text of the row with this key; the key's own text when no row has it.</summary>
        public virtual string GetDisplayTextByKeyValue(object keyValue)
        {
            if (keyValue == null || keyValue is DBNull) return NullText;
            object row = GetDataSourceRowByKeyValue(keyValue);
            if (row != null) return GetRowDisplayText(row);
            return Convert.ToString(keyValue);
        }

        public object GetKeyValueByDisplayText(string displayText)
        {
            IList list = Rows;
            StringComparison cmp = CaseSensitiveSearch ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            foreach (object row in list)
                if (string.Equals(GetRowDisplayText(row), displayText, cmp)) return GetRowKey(row);
            return null;
        }

        internal object FindRowByDisplayText(string displayText)
        {
            StringComparison cmp = CaseSensitiveSearch ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            foreach (object row in Rows)
                if (string.Equals(GetRowDisplayText(row), displayText, cmp)) return row;
            return null;
        }

        /// <summary>The row whose DisplayMember text equals displayValue's text, or null.</summary>
        public object GetDataSourceRowByDisplayValue(object displayValue)
        {
            return displayValue == null || displayValue is DBNull ? null : FindRowByDisplayText(Convert.ToString(displayValue));
        }

        /// <summary>A field of the row at rowIndex of the data source.</summary>
        public object GetDataSourceValue(string fieldName, int rowIndex)
        {
            IList list = Rows;
            return rowIndex >= 0 && rowIndex < list.Count ? GetRowValue(list[rowIndex], fieldName) : null;
        }

        public object GetDataSourceValue(LookUpColumnInfo column, int rowIndex) { return GetDataSourceValue(column.FieldName, rowIndex); }

        public override string GetDisplayText(DevExpress.Utils.FormatInfo format, object editValue)
        {
            return RaiseCustomDisplayText(editValue, GetDisplayTextByKeyValue(editValue));
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                RepositoryItemLookUpEditBase source = item as RepositoryItemLookUpEditBase;
                if (source == null) return;
                DataSource = source.dataSource;
                displayMember = source.displayMember; valueMember = source.valueMember;
                BestFitMode = source.BestFitMode; PopupWidth = source.PopupWidth; ShowFooter = source.ShowFooter;
                CaseSensitiveSearch = source.CaseSensitiveSearch;
                ProcessNewValue = source.ProcessNewValue;
            }
            finally { EndUpdate(); }
        }

        internal bool HasProcessNewValue { get { return ProcessNewValue != null; } }

        protected internal virtual void RaiseProcessNewValue(object sender, ProcessNewValueEventArgs e)
        {
            ProcessNewValueEventHandler h = ProcessNewValue;
            if (h != null) h(sender, e);
        }
    }

    /// <summary>Settings of a LookUpEdit: its dropdown columns and search behaviour.</summary>
    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        private readonly LookUpColumnInfoCollection columns = new LookUpColumnInfoCollection();

        public RepositoryItemLookUpEdit()
        {
            columns.CollectionChanged += delegate { OnPropertiesChanged(); };
            DropDownRows = 7;
            ShowHeader = true;
            AutoSearchColumnIndex = 0;
            SortColumnIndex = -1;
        }

        public override string EditorTypeName { get { return "LookUpEdit"; } }

        public LookUpColumnInfoCollection Columns { get { return columns; } }

        public int DropDownRows { get; set; }

        public bool ShowHeader { get; set; }

        public bool ShowLines { get; set; }

        public int AutoSearchColumnIndex { get; set; }

        public int SortColumnIndex { get; set; }

        public SearchMode SearchMode { get; set; }

        /// <summary>Makes the item ready before it is first shown (columns from the data source when none are set).</summary>
        public void ForceInitialize()
        {
            if (columns.Count == 0 && DataSource != null) PopulateColumns();
        }

        /// <summary>One column per field of the data source; none for a list of plain values (strings, numbers), which show themselves.</summary>
        public void PopulateColumns()
        {
            columns.Clear();
            foreach (object row in Rows)
            {
                if (row is string || row.GetType().IsPrimitive) return;
                break;
            }
            foreach (PropertyDescriptor pd in RowProperties)
            {
                if (!pd.IsBrowsable) continue;
                columns.Add(new LookUpColumnInfo(pd.Name, string.IsNullOrEmpty(pd.DisplayName) ? pd.Name : pd.DisplayName));
            }
        }

        /// <summary>The visible columns; DisplayMember alone when none are set.</summary>
        internal List<LookUpColumnInfo> GetShownColumns()
        {
            List<LookUpColumnInfo> list = new List<LookUpColumnInfo>();
            foreach (LookUpColumnInfo c in columns) if (c.Visible) list.Add(c);
            if (list.Count == 0) list.Add(new LookUpColumnInfo(DisplayMember, DisplayMember));
            return list;
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                RepositoryItemLookUpEdit source = item as RepositoryItemLookUpEdit;
                if (source == null) return;
                columns.Clear();
                foreach (LookUpColumnInfo c in source.columns) columns.Add(c);
                DropDownRows = source.DropDownRows; ShowHeader = source.ShowHeader; ShowLines = source.ShowLines;
                AutoSearchColumnIndex = source.AutoSearchColumnIndex; SortColumnIndex = source.SortColumnIndex;
                SearchMode = source.SearchMode;
            }
            finally { EndUpdate(); }
        }
    }

    /// <summary>Settings of a GridLookUpEdit: the grid view that the dropdown shows the rows in.</summary>
    public class RepositoryItemGridLookUpEditBase : RepositoryItemLookUpEditBase
    {
        private GridView view;

        public override string EditorTypeName { get { return "GridLookUpEditBase"; } }

        /// <summary>The view of the dropdown grid; created by CreateViewInstance on first use.</summary>
        public GridView View
        {
            get { return view ?? (view = CreateViewInstance()); }
            set { view = value; }
        }

        public PopupFilterMode PopupFilterMode { get; set; }

        public bool ShowClearButton { get; set; }

        public int PopupFormWidth
        {
            get { return PopupFormSize.Width; }
            set { PopupFormSize = new Size(value, PopupFormSize.Height); }
        }

        protected virtual GridView CreateViewInstance() { return new GridView(); }

        /// <summary>The grid that hosts View in the dropdown.</summary>
        protected virtual GridControl CreateGrid() { return new GridControl(); }

        internal GridControl CreatePopupGrid()
        {
            GridControl grid = CreateGrid();
            grid.MainView = View;
            grid.DataSource = DataSource;
            // The list only picks a row: its cells never open an editor.
            View.OptionsBehavior.Editable = false;
            return grid;
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                RepositoryItemGridLookUpEditBase source = item as RepositoryItemGridLookUpEditBase;
                if (source == null) return;
                PopupFilterMode = source.PopupFilterMode; ShowClearButton = source.ShowClearButton;
            }
            finally { EndUpdate(); }
        }
    }

    public class RepositoryItemGridLookUpEdit : RepositoryItemGridLookUpEditBase
    {
        public override string EditorTypeName { get { return "GridLookUpEdit"; } }
    }

    public class RepositoryItemSearchLookUpEdit : RepositoryItemGridLookUpEditBase
    {
        public RepositoryItemSearchLookUpEdit() { PopupFilterMode = PopupFilterMode.Contains; }

        public override string EditorTypeName { get { return "SearchLookUpEdit"; } }
    }
}
