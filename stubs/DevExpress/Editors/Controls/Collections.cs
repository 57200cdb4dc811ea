// Stand-in for DevExpress (DevExpress.XtraEditors.Controls): written from this project's calls; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>A column of a LookUpEdit's dropdown: the field it shows and its caption.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() : this(string.Empty, string.Empty) { }
        public LookUpColumnInfo(string fieldName) : this(fieldName, fieldName) { }

        public LookUpColumnInfo(string fieldName, string caption)
        {
            FieldName = fieldName;
            Caption = caption;
            Visible = true;
            Width = 20;
            FormatString = string.Empty;
        }

        public LookUpColumnInfo(string fieldName, string caption, int width) : this(fieldName, caption) { Width = width; }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; }
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
        public HorzAlignment Alignment { get; set; }
        public ColumnSortOrder SortOrder { get; set; }

        internal string Format(object value)
        {
            if (FormatString.Length == 0) return value == null || value is DBNull ? string.Empty : Convert.ToString(value);
            return new FormatInfo { FormatType = FormatType, FormatString = FormatString }.GetDisplayText(value);
        }
    }

    public class LookUpColumnInfoCollection : IEnumerable<LookUpColumnInfo>, IEnumerable
    {
        private readonly List<LookUpColumnInfo> items = new List<LookUpColumnInfo>();

        public event EventHandler CollectionChanged;

        public int Count { get { return items.Count; } }

        public LookUpColumnInfo this[int index] { get { return items[index]; } }

        public LookUpColumnInfo this[string fieldName]
        {
            get { return items.Find(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)); }
        }

        public int VisibleCount { get { return items.FindAll(c => c.Visible).Count; } }

        public void Add(LookUpColumnInfo column) { items.Add(column); OnChanged(); }

        public void AddRange(LookUpColumnInfo[] columns) { items.AddRange(columns); OnChanged(); }

        public void Remove(LookUpColumnInfo column) { items.Remove(column); OnChanged(); }

        public void Clear() { items.Clear(); OnChanged(); }

        public int IndexOf(LookUpColumnInfo column) { return items.IndexOf(column); }

        /// <summary>The position of a column among the visible ones, or -1.</summary>
        public int VisibleIndexOf(LookUpColumnInfo column)
        {
            int n = 0;
            foreach (LookUpColumnInfo c in items)
            {
                if (c == column) return c.Visible ? n : -1;
                if (c.Visible) n++;
            }
            return -1;
        }

        private void OnChanged() { EventHandler h = CollectionChanged; if (h != null) h(this, EventArgs.Empty); }

        public IEnumerator<LookUpColumnInfo> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    /// <summary>The items of a ComboBoxEdit.</summary>
    public class ComboBoxItemCollection : IList
    {
        private readonly ArrayList items = new ArrayList();
        private int updateCount;

        public event EventHandler CollectionChanged;

        public int Count { get { return items.Count; } }

        public object this[int index] { get { return items[index]; } set { items[index] = value; OnChanged(); } }

        public int Add(object item) { int i = items.Add(item); OnChanged(); return i; }

        public void AddRange(object[] range) { items.AddRange(range); OnChanged(); }

        public void AddRange(ICollection range) { items.AddRange(range); OnChanged(); }

        public void Insert(int index, object item) { items.Insert(index, item); OnChanged(); }

        public void Remove(object item) { items.Remove(item); OnChanged(); }

        public void RemoveAt(int index) { items.RemoveAt(index); OnChanged(); }

        public void Clear() { items.Clear(); OnChanged(); }

        public bool Contains(object item) { return items.Contains(item); }

        public int IndexOf(object item) { return items.IndexOf(item); }

        public void BeginUpdate() { updateCount++; }

        public void EndUpdate() { if (updateCount > 0 && --updateCount == 0) OnChanged(); }

        private void OnChanged()
        {
            if (updateCount > 0) return;
            EventHandler h = CollectionChanged;
            if (h != null) h(this, EventArgs.Empty);
        }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        bool IList.IsFixedSize { get { return false; } }
        bool IList.IsReadOnly { get { return false; } }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return items.SyncRoot; } }
        void ICollection.CopyTo(Array array, int index) { items.CopyTo(array, index); }
    }

    /// <summary>One choice of a RadioGroup: the value it stands for and its caption.</summary>
    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; Enabled = true; }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; }
    }

    public class RadioGroupItemCollection : IEnumerable<RadioGroupItem>, IEnumerable
    {
        private readonly List<RadioGroupItem> items = new List<RadioGroupItem>();

        public event EventHandler CollectionChanged;

        public int Count { get { return items.Count; } }
        public RadioGroupItem this[int index] { get { return items[index]; } }
        public void Add(RadioGroupItem item) { items.Add(item); OnChanged(); }
        public void AddRange(RadioGroupItem[] range) { items.AddRange(range); OnChanged(); }
        public void Clear() { items.Clear(); OnChanged(); }
        public int GetItemIndexByValue(object value)
        {
            return items.FindIndex(i => Equals(i.Value, value));
        }
        private void OnChanged() { EventHandler h = CollectionChanged; if (h != null) h(this, EventArgs.Empty); }
        public IEnumerator<RadioGroupItem> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }
}
