// Stand-in for DevExpress (DevExpress.XtraGrid.Views.Grid): written from this project's calls; not the vendor's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.Drawing;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// The table view. While it is its grid's MainView it fills the grid's DataGridView (virtual
    /// mode): one grid column per visible column, one grid row per shown row (group rows are drawn
    /// across the row), and raises its events from the DataGridView's.
    /// </summary>
    public class GridView : ColumnView
    {
        internal const int GroupLevelIndent = 16;

        private DataGridView _grid;
        private bool _syncing;
        private bool _pushing;

        public GridView()
        {
            OptionsView.Changed = LayoutChanged;
            OptionsCustomization.Changed = LayoutChanged;
            GroupSummary = new GridGroupSummaryItemCollection(this);
        }

        public GridView(GridControl ownerGrid) : this()
        {
            SetGridControl(ownerGrid);
        }

        #region options and appearance

        public new GridOptionsBehavior OptionsBehavior
        {
            get { return (GridOptionsBehavior)base.OptionsBehavior; }
        }

        protected override ColumnViewOptionsBehavior CreateOptionsBehavior()
        {
            return new GridOptionsBehavior();
        }

        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();

        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;
        public int FixedLineWidth { get; set; } = 2;
        public GroupFooterShowMode GroupFooterShowMode { get; set; } = GroupFooterShowMode.VisibleIfExpanded;

        /// <summary>Group summaries shown in the group rows.</summary>
        public GridGroupSummaryItemCollection GroupSummary { get; private set; }

        /// <summary>Horizontal scroll offset in pixels.</summary>
        public int LeftCoord
        {
            get { return _grid != null ? _grid.HorizontalScrollingOffset : 0; }
        }

        protected override bool AutoExpandGroups
        {
            get { return OptionsBehavior.AutoExpandAllGroups; }
        }

        protected override BaseViewPainter CreateDefaultPainter()
        {
            return new GridPainter(this);
        }

        #endregion

        #region events

        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;
        public event RowHeightEventHandler CalcRowHeight;
        public event CellMergeEventHandler CellMerge;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;

        protected internal virtual void RaiseCustomDrawCell(RowCellCustomDrawEventArgs e)
        {
            if (CustomDrawCell != null) CustomDrawCell(this, e);
        }

        #endregion

        #region attach to the grid's DataGridView

        protected internal override void OnAttachedChanged(bool attached)
        {
            DataGridView grid = attached && GridControl != null ? GridControl.Grid : null;
            if (grid == _grid) return;
            if (_grid != null) Unhook(_grid);
            _grid = grid;
            if (_grid == null) return;
            Hook(_grid);
            _syncing = true;
            try
            {
                _grid.RowCount = 0;
                _grid.Columns.Clear();
            }
            finally
            {
                _syncing = false;
            }
            OnDataSourceChanged();
        }

        private void Hook(DataGridView g)
        {
            g.CellValueNeeded += OnCellValueNeeded;
            g.CellValuePushed += OnCellValuePushed;
            g.CellFormatting += OnCellFormatting;
            g.CellPainting += OnCellPainting;
            g.RowPostPaint += OnRowPostPaint;
            g.CurrentCellChanged += OnCurrentCellChanged;
            g.CellBeginEdit += OnCellBeginEdit;
            g.ColumnHeaderMouseClick += OnColumnHeaderMouseClick;
            g.ColumnWidthChanged += OnColumnWidthChanged;
            g.ColumnDisplayIndexChanged += OnColumnDisplayIndexChanged;
            g.MouseDown += OnGridMouseDown;
            g.MouseMove += OnGridMouseMove;
            g.Click += OnGridClick;
            g.DoubleClick += OnGridDoubleClick;
            g.KeyDown += OnGridKeyDown;
        }

        private void Unhook(DataGridView g)
        {
            g.CellValueNeeded -= OnCellValueNeeded;
            g.CellValuePushed -= OnCellValuePushed;
            g.CellFormatting -= OnCellFormatting;
            g.CellPainting -= OnCellPainting;
            g.RowPostPaint -= OnRowPostPaint;
            g.CurrentCellChanged -= OnCurrentCellChanged;
            g.CellBeginEdit -= OnCellBeginEdit;
            g.ColumnHeaderMouseClick -= OnColumnHeaderMouseClick;
            g.ColumnWidthChanged -= OnColumnWidthChanged;
            g.ColumnDisplayIndexChanged -= OnColumnDisplayIndexChanged;
            g.MouseDown -= OnGridMouseDown;
            g.MouseMove -= OnGridMouseMove;
            g.Click -= OnGridClick;
            g.DoubleClick -= OnGridDoubleClick;
            g.KeyDown -= OnGridKeyDown;
        }

        /// <summary>The columns shown as grid columns, in order: visible, not grouped.</summary>
        protected virtual List<GridColumn> GetDisplayColumns()
        {
            List<GridColumn> list = new List<GridColumn>();
            foreach (GridColumn c in Columns) if (c.Visible && c.GroupIndex < 0) list.Add(c);
            list.Sort(delegate (GridColumn a, GridColumn b)
            {
                int r = a.VisibleIndex.CompareTo(b.VisibleIndex);
                return r != 0 ? r : Columns.IndexOf(a).CompareTo(Columns.IndexOf(b));
            });
            return list;
        }

        public override void LayoutChanged()
        {
            if (_syncing) return;
            base.LayoutChanged();
            if (_grid == null || IsLockUpdate) return;
            _syncing = true;
            try
            {
                SyncColumns();
                _grid.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
                _grid.RowHeadersVisible = OptionsView.ShowIndicator;
                _grid.ReadOnly = !OptionsBehavior.Editable;
                _grid.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
                _grid.AllowUserToResizeRows = OptionsCustomization.AllowRowSizing;
                _grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                _grid.DefaultCellStyle.WrapMode = OptionsView.RowAutoHeight ? DataGridViewTriState.True : DataGridViewTriState.False;
                _grid.AutoSizeRowsMode = OptionsView.RowAutoHeight && CalcRowHeight == null ? DataGridViewAutoSizeRowsMode.DisplayedCells : DataGridViewAutoSizeRowsMode.None;
                SyncRowCount();
            }
            finally
            {
                _syncing = false;
            }
            OnFocusedRowShown();
            _grid.Invalidate();
        }

        private void SyncColumns()
        {
            List<GridColumn> columns = GetDisplayColumns();
            bool same = _grid.Columns.Count == columns.Count;
            for (int i = 0; same && i < columns.Count; i++) same = _grid.Columns[i].Tag == columns[i];
            if (!same)
            {
                // Mono's grid leaves its current cell on a row that the clear has taken away and throws.
                _grid.CurrentCell = null;
                _grid.Columns.Clear();
                foreach (GridColumn c in columns)
                {
                    DataGridViewTextBoxColumn dc = new DataGridViewTextBoxColumn();
                    dc.Tag = c;
                    dc.ValueType = typeof(string);
                    dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                    _grid.Columns.Add(dc);
                }
            }
            foreach (DataGridViewColumn dc in _grid.Columns)
            {
                GridColumn c = (GridColumn)dc.Tag;
                dc.Name = string.IsNullOrEmpty(c.Name) ? c.FieldName : c.Name;
                dc.HeaderText = c.GetCaption();
                if (!OptionsView.ColumnAutoWidth && dc.Width != c.Width) dc.Width = c.Width;
                dc.FillWeight = Math.Max(1, c.Width);
                dc.MinimumWidth = Math.Max(2, c.MinWidth);
                Type t = GetColumnType(c);
                t = t != null ? (Nullable.GetUnderlyingType(t) ?? t) : null;
                bool numeric = t != null && t != typeof(string) && t != typeof(bool) && t != typeof(char) && !t.IsEnum && (t.IsPrimitive || t == typeof(decimal));
                dc.DefaultCellStyle.Alignment = numeric ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
                dc.HeaderCell.SortGlyphDirection = c == SortColumn ? (SortDescending ? SortOrder.Descending : SortOrder.Ascending) : SortOrder.None;
            }
        }

        protected override void OnRowsChanged(bool structure)
        {
            if (_grid == null) return;
            if (structure)
            {
                if (_pushing)
                {
                    if (_grid.IsHandleCreated) _grid.BeginInvoke(new MethodInvoker(delegate { OnRowsChanged(true); }));
                    return;
                }
                if (IsLockUpdate) return;
                if (_grid.Columns.Count == 0) LayoutChanged();
                else SyncRowCount();
                OnFocusedRowShown();
            }
            _grid.Invalidate();
        }

        /// <summary>Gives the DataGridView one row per shown row (none while it has no columns).</summary>
        private void SyncRowCount()
        {
            bool syncing = _syncing;
            _syncing = true;
            try
            {
                int n = _grid.Columns.Count == 0 ? 0 : VisibleRowCount;
                if (_grid.RowCount != n)
                {
                    if (_grid.IsCurrentCellInEditMode) _grid.CancelEdit();
                    _grid.RowCount = n;
                }
                ApplyRowHeights();
            }
            finally
            {
                _syncing = syncing;
            }
        }

        private void ApplyRowHeights()
        {
            if (CalcRowHeight == null || _grid.AutoSizeRowsMode != DataGridViewAutoSizeRowsMode.None) return;
            int defaultHeight = _grid.RowTemplate.Height;
            for (int i = 0; i < _grid.RowCount; i++)
            {
                RowHeightEventArgs e = new RowHeightEventArgs(GetVisibleRowHandle(i), defaultHeight);
                CalcRowHeight(this, e);
                int h = Math.Max(2, e.RowHeight);
                if (_grid.Rows[i].Height != h) _grid.Rows[i].Height = h;
            }
        }

        protected override void OnFocusedRowShown()
        {
            if (_grid == null || _syncing || _grid.Columns.Count == 0) return;
            int vi = GetVisibleIndex(FocusedRowHandle);
            if (vi < 0 || vi >= _grid.RowCount) return;
            if (_grid.CurrentCell != null && _grid.CurrentCell.RowIndex == vi) return;
            int column = _grid.CurrentCell != null ? _grid.CurrentCell.ColumnIndex : 0;
            _syncing = true;
            try
            {
                _grid.CurrentCell = _grid[column, vi];
            }
            catch (InvalidOperationException)
            {
            }
            finally
            {
                _syncing = false;
            }
        }

        public override void ClearSelection()
        {
            if (_grid != null) _grid.ClearSelection();
        }

        #endregion

        #region DataGridView events

        private GridColumn ColumnAt(int columnIndex)
        {
            return columnIndex >= 0 && columnIndex < _grid.Columns.Count ? _grid.Columns[columnIndex].Tag as GridColumn : null;
        }

        private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            int handle = GetVisibleRowHandle(e.RowIndex);
            e.Value = IsDataRow(handle) ? GetRowCellValue(handle, ColumnAt(e.ColumnIndex)) : null;
        }

        private void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            _pushing = true;
            try
            {
                SetRowCellValue(GetVisibleRowHandle(e.RowIndex), ColumnAt(e.ColumnIndex), e.Value);
            }
            finally
            {
                _pushing = false;
            }
        }

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            int handle = GetVisibleRowHandle(e.RowIndex);
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (!IsDataRow(handle) || column == null)
            {
                e.Value = string.Empty;
                e.FormattingApplied = true;
                return;
            }
            object value = GetRowCellValue(handle, column);
            string text = GetDisplayText(handle, column, value);
            if (OptionsView.AllowCellMerge && MergesWithRowAbove(e.RowIndex, handle, column, value)) text = string.Empty;
            e.Value = text;
            e.FormattingApplied = true;
            if (RowStyle == null && RowCellStyle == null) return;
            AppearanceObject appearance = new AppearanceObject();
            if (RowStyle != null) RowStyle(this, new RowStyleEventArgs(handle, appearance));
            if (RowCellStyle != null) RowCellStyle(this, new RowCellStyleEventArgs(handle, column, appearance));
            if (!appearance.BackColor.IsEmpty) e.CellStyle.BackColor = appearance.BackColor;
            if (!appearance.ForeColor.IsEmpty) e.CellStyle.ForeColor = appearance.ForeColor;
            if (appearance.Options.UseFont) e.CellStyle.Font = appearance.Font;
        }

        private bool MergesWithRowAbove(int visibleIndex, int handle, GridColumn column, object value)
        {
            int above = GetVisibleRowHandle(visibleIndex - 1);
            if (!IsDataRow(above)) return false;
            object valueAbove = GetRowCellValue(above, column);
            CellMergeEventArgs e = new CellMergeEventArgs(column);
            e.Merge = Equals(valueAbove, value);
            if (CellMerge != null) CellMerge(this, e);
            return e.Merge;
        }

        private bool UsesCellPainter
        {
            get { return CustomDrawCell != null || Painter.GetType() != typeof(GridPainter); }
        }

        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            int handle = GetVisibleRowHandle(e.RowIndex);
            if (IsGroupRow(handle))
            {
                using (SolidBrush b = new SolidBrush(GroupBackColor)) e.Graphics.FillRectangle(b, e.CellBounds);
                e.Handled = true;
                return;
            }
            GridPainter painter = Painter as GridPainter;
            if (painter == null || !UsesCellPainter || !IsDataRow(handle)) return;
            GridColumn column = ColumnAt(e.ColumnIndex);
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
            GridCellInfo cell = new GridCellInfo(new GridRowInfo(handle, _grid.GetRowDisplayRectangle(e.RowIndex, false)), column, e.CellBounds, GetRowCellValue(handle, column), Convert.ToString(e.FormattedValue, CultureInfo.CurrentCulture));
            cell.NormalBackColor = e.CellStyle.BackColor;
            cell.NormalForeColor = e.CellStyle.ForeColor;
            cell.SelectionBackColor = e.CellStyle.SelectionBackColor;
            cell.SelectionForeColor = e.CellStyle.SelectionForeColor;
            cell.RightAlign = e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleRight || e.CellStyle.Alignment == DataGridViewContentAlignment.TopRight || e.CellStyle.Alignment == DataGridViewContentAlignment.BottomRight;
            cell.State = selected ? (GridRowCellState.Selected | (handle == FocusedRowHandle ? GridRowCellState.Focused : GridRowCellState.Default)) : GridRowCellState.Default;
            AppearanceObject appearance = new AppearanceObject();
            appearance.BackColor = selected ? cell.SelectionBackColor : cell.NormalBackColor;
            appearance.ForeColor = selected ? cell.SelectionForeColor : cell.NormalForeColor;
            appearance.Font = e.CellStyle.Font;
            cell.Appearance = appearance;
            GraphicsState saved = e.Graphics.Save();
            try
            {
                painter.DrawCell(new GridViewDrawArgs(new GraphicsCache(e.Graphics), new GridViewInfo(this), e.CellBounds), cell);
            }
            finally
            {
                e.Graphics.Restore(saved);
            }
            e.Handled = true;
        }

        private Color GroupBackColor
        {
            get { return Appearance.GroupRow.BackColor.IsEmpty ? Color.FromArgb(230, 230, 230) : Appearance.GroupRow.BackColor; }
        }

        private void OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            int handle = GetVisibleRowHandle(e.RowIndex);
            if (!IsGroupRow(handle)) return;
            Rectangle r = e.RowBounds;
            int left = _grid.RowHeadersVisible ? _grid.RowHeadersWidth : 0;
            r = new Rectangle(left, r.Y, Math.Max(0, _grid.DisplayRectangle.Width - left), r.Height - 1);
            int level = GetRowLevel(handle);
            GridGroupRowInfo info = new GridGroupRowInfo(handle, r, GetGroupRowColumn(handle), level, GetGroupRowDisplayText(handle));
            AppearanceObject appearance = new AppearanceObject();
            appearance.BackColor = GroupBackColor;
            appearance.ForeColor = Appearance.GroupRow.ForeColor.IsEmpty ? _grid.DefaultCellStyle.ForeColor : Appearance.GroupRow.ForeColor;
            appearance.Font = Appearance.GroupRow.Options.UseFont ? Appearance.GroupRow.Font : _grid.Font;
            RowObjectCustomDrawEventArgs ce = new RowObjectCustomDrawEventArgs(new GraphicsCache(e.Graphics), r, appearance, handle, info);
            if (CustomDrawGroupRow != null) CustomDrawGroupRow(this, ce);
            if (ce.Handled) return;
            Graphics g = e.Graphics;
            using (SolidBrush b = new SolidBrush(appearance.BackColor)) g.FillRectangle(b, r);
            int x = r.X + level * GroupLevelIndent + 4;
            Rectangle box = new Rectangle(x, r.Y + (r.Height - 9) / 2, 8, 8);
            g.DrawRectangle(SystemPens.ControlDark, box);
            g.DrawLine(SystemPens.ControlText, box.X + 2, box.Y + 4, box.Right - 2, box.Y + 4);
            if (!GetRowExpanded(handle)) g.DrawLine(SystemPens.ControlText, box.X + 4, box.Y + 2, box.X + 4, box.Bottom - 2);
            Rectangle textRect = new Rectangle(x + 14, r.Y, Math.Max(0, r.Right - x - 14), r.Height);
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis;
            if (Appearance.GroupRow.TextOptions.WordWrap == WordWrap.Wrap) flags |= TextFormatFlags.WordBreak; else flags |= TextFormatFlags.SingleLine;
            TextRenderer.DrawText(g, info.GroupText ?? string.Empty, appearance.Font, textRect, appearance.ForeColor, flags);
        }

        private void OnCurrentCellChanged(object sender, EventArgs e)
        {
            if (_syncing || _grid.CurrentCell == null) return;
            _syncing = true;
            try
            {
                SetFocusedRowHandleCore(GetVisibleRowHandle(_grid.CurrentCell.RowIndex));
            }
            finally
            {
                _syncing = false;
            }
        }

        private void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int handle = GetVisibleRowHandle(e.RowIndex);
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (!IsDataRow(handle) || column == null) { e.Cancel = true; return; }
            if (CustomRowCellEdit != null) CustomRowCellEdit(this, new CustomRowCellEditEventArgs(handle, column, column.ColumnEdit));
            if (!OptionsBehavior.Editable || !column.OptionsColumn.AllowEdit) e.Cancel = true;
        }

        private void OnColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (column == null || e.Button != MouseButtons.Left) return;
            if (SortColumn == column) SortDescending = !SortDescending;
            else { SortColumn = column; SortDescending = false; }
            RebuildRows();
            LayoutChanged();
        }

        private void OnColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            GridColumn column = e.Column.Tag as GridColumn;
            if (_syncing || column == null || OptionsView.ColumnAutoWidth) return;
            _syncing = true;
            try { column.Width = e.Column.Width; }
            finally { _syncing = false; }
        }

        private void OnColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (_syncing) return;
            _syncing = true;
            try
            {
                foreach (DataGridViewColumn dc in _grid.Columns)
                {
                    GridColumn column = dc.Tag as GridColumn;
                    if (column != null) column.VisibleIndex = dc.DisplayIndex;
                }
            }
            finally
            {
                _syncing = false;
            }
        }

        private void OnGridMouseDown(object sender, MouseEventArgs e)
        {
            RaiseMouseDown(e);
            GridHitInfo hi = CalcHitInfo(e.Location);
            if (e.Button == MouseButtons.Left && IsGroupRow(hi.RowHandle))
            {
                int left = (_grid.RowHeadersVisible ? _grid.RowHeadersWidth : 0) + GetRowLevel(hi.RowHandle) * GroupLevelIndent;
                if (e.X >= left && e.X <= left + 16) SetRowExpanded(hi.RowHandle, !GetRowExpanded(hi.RowHandle));
            }
        }

        private void OnGridMouseMove(object sender, MouseEventArgs e)
        {
            RaiseMouseMove(e);
        }

        private void OnGridClick(object sender, EventArgs e)
        {
            RaiseClick(e);
        }

        private void OnGridDoubleClick(object sender, EventArgs e)
        {
            int handle = FocusedRowHandle;
            if (IsGroupRow(handle))
            {
                SetRowExpanded(handle, !GetRowExpanded(handle));
                return;
            }
            RaiseDoubleClick(e);
        }

        private void OnGridKeyDown(object sender, KeyEventArgs e)
        {
            int handle = FocusedRowHandle;
            if (IsGroupRow(handle) && (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Enter))
            {
                SetRowExpanded(handle, e.KeyCode == Keys.Enter ? !GetRowExpanded(handle) : e.KeyCode == Keys.Right);
                e.Handled = true;
            }
        }

        #endregion

        #region hit test, view info, sizing

        /// <summary>What lies under a point given in the grid control's client coordinates.</summary>
        public GridHitInfo CalcHitInfo(Point pt)
        {
            GridHitInfo hi = new GridHitInfo();
            if (_grid == null) return hi;
            DataGridView.HitTestInfo ht = _grid.HitTest(pt.X - _grid.Left, pt.Y - _grid.Top);
            switch (ht.Type)
            {
                case DataGridViewHitTestType.Cell:
                    hi.RowHandle = GetVisibleRowHandle(ht.RowIndex);
                    hi.InRow = true;
                    if (!IsGroupRow(hi.RowHandle)) { hi.InRowCell = true; hi.Column = ColumnAt(ht.ColumnIndex); }
                    break;
                case DataGridViewHitTestType.RowHeader:
                    hi.RowHandle = GetVisibleRowHandle(ht.RowIndex);
                    hi.InRow = true;
                    break;
                case DataGridViewHitTestType.ColumnHeader:
                    hi.Column = ColumnAt(ht.ColumnIndex);
                    break;
            }
            return hi;
        }

        public BaseViewInfo GetViewInfo()
        {
            return new GridViewInfo(this);
        }

        internal Rectangle GetRowsBounds()
        {
            if (_grid == null) return Rectangle.Empty;
            Rectangle r = _grid.DisplayRectangle;
            int left = _grid.RowHeadersVisible ? _grid.RowHeadersWidth : 0;
            int top = _grid.ColumnHeadersVisible ? _grid.ColumnHeadersHeight : 0;
            return new Rectangle(r.X + left, r.Y + top, Math.Max(0, r.Width - left), Math.Max(0, r.Height - top));
        }

        /// <summary>How many rows BestFitColumns measures (0: all).</summary>
        public int BestFitMaxRowCount { get; set; }

        /// <summary>The width that shows the column's caption and the text of its first BestFitMaxRowCount rows.</summary>
        public int CalcColumnBestWidth(GridColumn column)
        {
            if (column == null) return 0;
            Font font = _grid != null ? _grid.Font : Control.DefaultFont;
            int width = TextRenderer.MeasureText(column.GetCaption(), font).Width + 16;
            int rows = BestFitMaxRowCount > 0 ? Math.Min(BestFitMaxRowCount, DataRowCount) : DataRowCount;
            for (int h = 0; h < rows; h++)
                width = Math.Max(width, TextRenderer.MeasureText(GetRowCellDisplayText(h, column), font).Width + 8);
            return width;
        }

        /// <summary>Sizes the columns to their contents.</summary>
        public void BestFitColumns()
        {
            BeginUpdate();
            try
            {
                foreach (GridColumn column in GetDisplayColumns()) column.Width = CalcColumnBestWidth(column);
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>Ends the cell edit and writes it to the data source.</summary>
        public bool UpdateCurrentRow()
        {
            return _grid == null || !_grid.IsCurrentCellInEditMode || _grid.EndEdit();
        }

        /// <summary>Recomputes the summaries (group rows are redrawn with the new totals).</summary>
        public void UpdateSummary()
        {
            if (_grid != null) _grid.Invalidate();
        }

        #endregion

        #region group rows

        /// <summary>"Caption: value" and the group summaries.</summary>
        public string GetGroupRowDisplayText(int rowHandle)
        {
            GridColumn column = GetGroupRowColumn(rowHandle);
            if (column == null) return string.Empty;
            string text = column.GetCaption() + ": " + GetDisplayText(rowHandle, column, GetGroupRowValue(rowHandle));
            string summary = GetGroupSummaryText(rowHandle);
            return summary.Length > 0 ? text + " " + summary : text;
        }

        /// <summary>The group summaries of a group row that are not shown in a column footer, in parentheses.</summary>
        public string GetGroupSummaryText(int rowHandle)
        {
            if (!IsGroupRow(rowHandle) || GroupSummary.Count == 0) return string.Empty;
            List<string> parts = new List<string>();
            foreach (GridGroupSummaryItem item in GroupSummary)
            {
                if (item.ShowInGroupColumnFooter != null) continue;
                parts.Add(item.GetDisplayText(CalcGroupSummary(rowHandle, item)));
            }
            return parts.Count > 0 ? "(" + string.Join(", ", parts.ToArray()) + ")" : string.Empty;
        }

        private object CalcGroupSummary(int rowHandle, GridGroupSummaryItem item)
        {
            int count = 0;
            decimal sum = 0;
            object min = null, max = null;
            foreach (int h in GetGroupDataRowHandles(rowHandle))
            {
                count++;
                if (item.SummaryType == DevExpress.Data.SummaryItemType.Count) continue;
                object v = GetRowCellValue(h, item.FieldName);
                if (v == null || v == DBNull.Value) continue;
                try { sum += Convert.ToDecimal(v, CultureInfo.InvariantCulture); } catch (Exception) { }
                if (min == null || Comparer<object>.Default.Compare(v, min) < 0) min = v;
                if (max == null || Comparer<object>.Default.Compare(v, max) > 0) max = v;
            }
            switch (item.SummaryType)
            {
                case DevExpress.Data.SummaryItemType.Count: return count;
                case DevExpress.Data.SummaryItemType.Sum: return sum;
                case DevExpress.Data.SummaryItemType.Average: return count > 0 ? sum / count : 0m;
                case DevExpress.Data.SummaryItemType.Min: return min;
                case DevExpress.Data.SummaryItemType.Max: return max;
                default: return null;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && _grid != null)
            {
                Unhook(_grid);
                _grid = null;
            }
            base.Dispose(disposing);
        }
    }
}
