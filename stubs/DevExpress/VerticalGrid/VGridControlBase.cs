// Stand-in for DevExpress (DevExpress.XtraVerticalGrid): written from this project's calls; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    /// <summary>
    /// A grid that shows fields as rows and records as columns. It hosts a DataGridView: the first
    /// column holds the row captions (indented, with [+]/[-] for rows with children), each further
    /// column one record. Mouse events of the hosted grid are raised by this control.
    /// </summary>
    public abstract class VGridControlBase : Control, ISupportInitialize
    {
        private readonly DataGridView _grid;
        private readonly List<BaseRow> _shownRows = new List<BaseRow>();
        private int _lockUpdate;
        private LayoutViewStyle _layoutStyle = LayoutViewStyle.MultiRecordView;
        private ScrollVisibility _scrollVisibility = ScrollVisibility.Auto;
        private int _rowHeaderWidth = 100;
        private int _recordWidth = 100;

        protected VGridControlBase()
        {
            Rows = new VGridRows(this, null);
            OptionsView = new VGridOptionsView(this);
            _grid = new DataGridView();
            _grid.Dock = DockStyle.Fill;
            _grid.VirtualMode = true;
            _grid.AllowUserToAddRows = false;
            _grid.AllowUserToDeleteRows = false;
            _grid.AllowUserToResizeRows = false;
            _grid.RowHeadersVisible = false;
            _grid.ColumnHeadersVisible = false;
            _grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            _grid.MultiSelect = false;
            _grid.BackgroundColor = SystemColors.Window;
            _grid.BorderStyle = BorderStyle.None;
            _grid.CellValueNeeded += OnCellValueNeeded;
            _grid.CellValuePushed += OnCellValuePushed;
            _grid.CellFormatting += OnCellFormatting;
            _grid.CellBeginEdit += OnCellBeginEdit;
            _grid.CellMouseClick += OnCellMouseClick;
            _grid.MouseClick += delegate (object s, MouseEventArgs e) { OnMouseClick(Translate(e)); };
            _grid.MouseDown += delegate (object s, MouseEventArgs e) { OnMouseDown(Translate(e)); };
            _grid.MouseUp += delegate (object s, MouseEventArgs e) { OnMouseUp(Translate(e)); };
            _grid.MouseMove += delegate (object s, MouseEventArgs e) { OnMouseMove(Translate(e)); };
            _grid.Click += delegate (object s, EventArgs e) { OnClick(e); };
            _grid.DoubleClick += delegate (object s, EventArgs e) { OnDoubleClick(e); };
            _grid.KeyDown += delegate (object s, KeyEventArgs e) { OnKeyDown(e); };
            Controls.Add(_grid);
            Size = new Size(400, 200);
        }

        private MouseEventArgs Translate(MouseEventArgs e)
        {
            return new MouseEventArgs(e.Button, e.Clicks, e.X + _grid.Left, e.Y + _grid.Top, e.Delta);
        }

        public VGridRows Rows { get; private set; }

        public VGridOptionsBehavior OptionsBehavior
        {
            get { return OptionsBehaviorCore; }
        }

        internal abstract VGridOptionsBehavior OptionsBehaviorCore { get; }

        public VGridOptionsView OptionsView { get; private set; }

        public VGridAppearanceCollection Appearance { get; } = new VGridAppearanceCollection();

        /// <summary>Images for the rows' ImageIndex (an ImageList or an image collection).</summary>
        public object ImageList { get; set; }

        /// <summary>BandsView and MultiRecordView show every record; SingleRecordView the first one.</summary>
        public LayoutViewStyle LayoutStyle
        {
            get { return _layoutStyle; }
            set { _layoutStyle = value; LayoutChanged(); }
        }

        public ScrollVisibility ScrollVisibility
        {
            get { return _scrollVisibility; }
            set { _scrollVisibility = value; LayoutChanged(); }
        }

        public int RowHeaderWidth
        {
            get { return _rowHeaderWidth; }
            set { _rowHeaderWidth = Math.Max(1, value); LayoutChanged(); }
        }

        public int RecordWidth
        {
            get { return _recordWidth; }
            set { _recordWidth = Math.Max(1, value); LayoutChanged(); }
        }

        public event CustomDrawRowValueCellEventHandler CustomDrawRowValueCell;

        #region records

        /// <summary>Number of records (value columns).</summary>
        protected abstract int RecordCount { get; }

        /// <summary>The object of a record.</summary>
        protected abstract object GetRecord(int recordIndex);

        /// <summary>Reads a field (a property name or dotted path) of an object.</summary>
        protected static object GetFieldValue(object record, string fieldName, bool set, object newValue)
        {
            if (record == null || string.IsNullOrEmpty(fieldName)) return null;
            string[] path = fieldName.Split('.');
            object target = record;
            for (int i = 0; i < path.Length; i++)
            {
                PropertyDescriptor pd = TypeDescriptor.GetProperties(target).Find(path[i], false) ?? TypeDescriptor.GetProperties(target).Find(path[i], true);
                if (pd == null) return null;
                if (i < path.Length - 1)
                {
                    target = pd.GetValue(target);
                    if (target == null) return null;
                    continue;
                }
                if (!set) return pd.GetValue(target);
                if (!pd.IsReadOnly) pd.SetValue(target, ConvertTo(newValue, pd.PropertyType));
            }
            return null;
        }

        private static object ConvertTo(object value, Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || target.IsInstanceOfType(value)) return value;
            try
            {
                if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(target) && !target.IsEnum) return Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
                TypeConverter tc = TypeDescriptor.GetConverter(target);
                if (tc.CanConvertFrom(value.GetType())) return tc.ConvertFrom(null, CultureInfo.CurrentCulture, value);
            }
            catch (Exception)
            {
            }
            return value;
        }

        public object GetCellValue(BaseRow row, int recordIndex)
        {
            if (row == null || recordIndex < 0 || recordIndex >= RecordCount) return null;
            try { return GetFieldValue(GetRecord(recordIndex), row.Properties.FieldName, false, null); }
            catch (Exception) { return null; }
        }

        public void SetCellValue(BaseRow row, int recordIndex, object value)
        {
            if (row == null || recordIndex < 0 || recordIndex >= RecordCount) return;
            try { GetFieldValue(GetRecord(recordIndex), row.Properties.FieldName, true, value); }
            catch (Exception) { }
            _grid.Invalidate();
        }

        /// <summary>Creates one row per property of the record type (with child rows for expandable properties).</summary>
        protected void PopulateRows(object record)
        {
            Rows.Clear();
            if (record == null) return;
            AddPropertyRows(Rows, TypeDescriptor.GetProperties(record), string.Empty, 0);
        }

        private static void AddPropertyRows(VGridRows rows, PropertyDescriptorCollection properties, string prefix, int depth)
        {
            foreach (PropertyDescriptor pd in properties)
            {
                if (!pd.IsBrowsable) continue;
                EditorRow row = new EditorRow();
                row.Name = "row" + prefix.Replace(".", string.Empty) + pd.Name;
                row.Properties.FieldName = prefix + pd.Name;
                if (pd.DisplayName != pd.Name) row.Properties.Caption = pd.DisplayName;
                row.Properties.ReadOnly = pd.IsReadOnly;
                rows.Add(row);
                if (depth < 3 && pd.Converter is ExpandableObjectConverter)
                    AddPropertyRows(row.ChildRows, TypeDescriptor.GetProperties(pd.PropertyType), row.Properties.FieldName + ".", depth + 1);
            }
        }

        #endregion

        #region layout

        public void BeginUpdate()
        {
            _lockUpdate++;
        }

        public void EndUpdate()
        {
            if (_lockUpdate > 0) _lockUpdate--;
            LayoutChanged();
        }

        public void BeginInit()
        {
            BeginUpdate();
        }

        public void EndInit()
        {
            EndUpdate();
        }

        /// <summary>Lays out the hosted grid again: shown rows, record columns, widths, scroll bars.</summary>
        public void LayoutChanged()
        {
            if (_lockUpdate > 0) return;
            _shownRows.Clear();
            AddShownRows(Rows);
            int records = LayoutStyle == LayoutViewStyle.SingleRecordView ? Math.Min(1, RecordCount) : RecordCount;
            int columns = 1 + Math.Max(records, 1);
            while (_grid.Columns.Count > columns) _grid.Columns.RemoveAt(_grid.Columns.Count - 1);
            while (_grid.Columns.Count < columns)
            {
                DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
                c.ValueType = typeof(string);
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
                _grid.Columns.Add(c);
            }
            _grid.Columns[0].ReadOnly = true;
            _grid.Columns[0].DefaultCellStyle.BackColor = SystemColors.Control;
            _grid.Columns[0].DefaultCellStyle.SelectionBackColor = SystemColors.Control;
            _grid.Columns[0].DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            _grid.Columns[0].Width = RowHeaderWidth;
            bool fill = OptionsView.AutoScaleBands || LayoutStyle == LayoutViewStyle.SingleRecordView;
            for (int i = 1; i < _grid.Columns.Count; i++)
            {
                _grid.Columns[i].AutoSizeMode = fill ? DataGridViewAutoSizeColumnMode.Fill : DataGridViewAutoSizeColumnMode.NotSet;
                if (!fill) _grid.Columns[i].Width = RecordWidth;
            }
            _grid.ReadOnly = !OptionsBehavior.Editable;
            _grid.ScrollBars = ScrollVisibility == ScrollVisibility.Never ? ScrollBars.None
                : ScrollVisibility == ScrollVisibility.Horizontal ? ScrollBars.Horizontal
                : ScrollVisibility == ScrollVisibility.Vertical ? ScrollBars.Vertical : ScrollBars.Both;
            if (_grid.RowCount != _shownRows.Count)
            {
                if (_grid.IsCurrentCellInEditMode) _grid.CancelEdit();
                _grid.RowCount = _shownRows.Count;
            }
            for (int i = 0; i < _shownRows.Count; i++)
            {
                int h = _shownRows[i].Height > 0 ? _shownRows[i].Height : _grid.RowTemplate.Height;
                if (_grid.Rows[i].Height != h) _grid.Rows[i].Height = h;
            }
            _grid.Invalidate();
        }

        private void AddShownRows(VGridRows rows)
        {
            foreach (BaseRow r in rows)
            {
                if (!r.Visible) continue;
                _shownRows.Add(r);
                if (r.Expanded) AddShownRows(r.ChildRows);
            }
        }

        /// <summary>Sizes the caption column to its text.</summary>
        public void BestFit()
        {
            if (_grid.Columns.Count == 0) return;
            _grid.AutoResizeColumn(0, DataGridViewAutoSizeColumnMode.AllCells);
            _rowHeaderWidth = _grid.Columns[0].Width;
        }

        /// <summary>
        /// Takes the rows from a layout file: &lt;Layout&gt; holds &lt;Row Name FieldName Caption&gt;
        /// elements, each holding its child rows. The rows replace the grid's, and a property grid
        /// keeps them for the objects it is given afterwards.
        /// </summary>
        public void RestoreLayoutFromXml(string xmlFile)
        {
            if (!System.IO.File.Exists(xmlFile)) return;
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            document.Load(xmlFile);
            BeginUpdate();
            try
            {
                Rows.Clear();
                AddLayoutRows(Rows, document.DocumentElement);
                RowsFromLayout = true;
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>Whether the rows came from a layout file.</summary>
        internal bool RowsFromLayout;

        private static void AddLayoutRows(VGridRows rows, System.Xml.XmlElement parent)
        {
            foreach (System.Xml.XmlNode node in parent.ChildNodes)
            {
                System.Xml.XmlElement element = node as System.Xml.XmlElement;
                if (element == null || element.Name != "Row") continue;
                EditorRow row = new EditorRow();
                row.Name = element.GetAttribute("Name");
                row.Properties.FieldName = element.GetAttribute("FieldName");
                if (element.HasAttribute("Caption")) row.Properties.Caption = element.GetAttribute("Caption");
                rows.Add(row);
                AddLayoutRows(row.ChildRows, element);
            }
        }

        #endregion

        #region hosted grid events

        private BaseRow RowAt(int index)
        {
            return index >= 0 && index < _shownRows.Count ? _shownRows[index] : null;
        }

        private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            BaseRow row = RowAt(e.RowIndex);
            if (row == null) return;
            if (e.ColumnIndex == 0)
            {
                string glyph = row.HasChildren ? (row.Expanded ? "[-] " : "[+] ") : string.Empty;
                e.Value = new string(' ', row.Level * 3) + glyph + row.Properties.Caption;
            }
            else
            {
                e.Value = GetCellValue(row, e.ColumnIndex - 1);
            }
        }

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex <= 0) return;
            BaseRow row = RowAt(e.RowIndex);
            if (row == null) return;
            object value = GetCellValue(row, e.ColumnIndex - 1);
            string text = row.Properties.Format.GetDisplayText(value);
            if (CustomDrawRowValueCell != null)
            {
                CustomDrawRowValueCellEventArgs args = new CustomDrawRowValueCellEventArgs(row, value, text);
                CustomDrawRowValueCell(this, args);
                text = args.CellText;
            }
            e.Value = text ?? string.Empty;
            e.FormattingApplied = true;
        }

        private void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            BaseRow row = RowAt(e.RowIndex);
            if (row != null && e.ColumnIndex > 0) SetCellValue(row, e.ColumnIndex - 1, e.Value);
        }

        private void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            BaseRow row = RowAt(e.RowIndex);
            if (row == null || e.ColumnIndex == 0 || row.Properties.ReadOnly || !OptionsBehavior.Editable) e.Cancel = true;
        }

        private void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            BaseRow row = RowAt(e.RowIndex);
            if (row != null && e.ColumnIndex == 0 && row.HasChildren && e.Button == MouseButtons.Left && IsOnExpandButton(row, e.X))
                row.Expanded = !row.Expanded;
        }

        private bool IsOnExpandButton(BaseRow row, int xInCell)
        {
            int start = TextRenderer.MeasureText(new string(' ', row.Level * 3), _grid.Font).Width;
            return xInCell <= start + TextRenderer.MeasureText("[-] ", _grid.Font).Width + 4;
        }

        /// <summary>The row and part of it under a point in this control's client coordinates.</summary>
        public VGridHitInfo CalcHitInfo(Point pt)
        {
            DataGridView.HitTestInfo ht = _grid.HitTest(pt.X - _grid.Left, pt.Y - _grid.Top);
            BaseRow row = ht.Type == DataGridViewHitTestType.Cell ? RowAt(ht.RowIndex) : null;
            HitInfoTypeEnum type = HitInfoTypeEnum.None;
            if (row != null)
            {
                if (ht.ColumnIndex == 0)
                {
                    Rectangle cell = _grid.GetCellDisplayRectangle(0, ht.RowIndex, false);
                    type = row.HasChildren && IsOnExpandButton(row, pt.X - _grid.Left - cell.X) ? HitInfoTypeEnum.ExpandButton : HitInfoTypeEnum.HeaderCell;
                }
                else
                {
                    type = HitInfoTypeEnum.ValueCell;
                }
            }
            return new VGridHitInfo(row, type);
        }

        #endregion
    }
}
