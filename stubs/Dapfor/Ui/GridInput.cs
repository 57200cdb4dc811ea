// Stand-in for Dapfor (Dapfor.Net.Ui): written from this project's calls; not the vendor's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Dapfor.Net.Data;
using Dapfor.Net.Editors;

namespace Dapfor.Net.Ui
{
    /// <summary>Mouse, keyboard, the header menu and in-place editing.</summary>
    public partial class Grid
    {
        Column _pressedCaption;
        Column _resizing;
        Point _pressPoint;
        int _resizeStartWidth;
        bool _draggingCaption;
        Row _anchor;
        Column _menuColumn;
        bool _editing;

        /// <summary>The menu shown by a right click on a column caption.</summary>
        [Browsable(false)]
        public ContextMenuStrip HeaderContextMenu { get; private set; }

        /// <summary>The caption under a point: the top header's, a child header's strip, or (below the captions) the row's column.</summary>
        internal bool CaptionAt(Point p, bool bottomInclusive, out Header header, out int depth, out int top)
        {
            EnsureLayout();
            header = null;
            depth = 0;
            top = 0;
            Rectangle content = ContentRect;
            Header h0 = TopHeader;
            int captionTop = content.Top + GroupPanelHeight;
            if (h0 != null && h0.Visible && p.Y >= captionTop && (p.Y < BodyTop || bottomInclusive && p.Y == BodyTop))
            {
                header = h0;
                top = captionTop;
                return true;
            }
            int index = ItemIndexAt(p.Y, bottomInclusive);
            if (index < 0 || _items[index].Caption == null) return false;
            header = _items[index].Caption;
            depth = _items[index].Depth;
            top = ItemY(index);
            return true;
        }

        int ItemIndexAt(int y, bool bottomInclusive)
        {
            if (y < BodyTop || y >= ContentRect.Bottom) return -1;
            for (int i = _firstItem; i < _items.Count; i++)
            {
                int top = ItemY(i), bottom = top + _items[i].Height;
                if (y >= top && (y < bottom || bottomInclusive && y == bottom && _items[i].Caption != null)) return i;
                if (top > y) break;
            }
            return -1;
        }

        internal Row RowAt(Point p)
        {
            int index = ItemIndexAt(p.Y, false);
            return index >= 0 ? _items[index].Row : null;
        }

        ColumnSpan SpanAt(List<ColumnSpan> spans, int x)
        {
            int fixedRight = FixedRight(spans);
            foreach (ColumnSpan s in spans)
            {
                Rectangle r = SpanRect(s, 0, 1);
                if (!s.Fixed && x < fixedRight) continue;
                if (x >= r.Left && x < r.Right) return s;
            }
            return null;
        }

        internal Column ColumnAt(Point p)
        {
            Header header;
            int depth, top;
            if (CaptionAt(p, true, out header, out depth, out top))
            {
                ColumnSpan span = SpanAt(Spans(header, depth), p.X);
                return span != null ? span.Column : null;
            }
            int index = ItemIndexAt(p.Y, false);
            if (index < 0 || _items[index].Row == null || _items[index].Row.IsGroup) return null;
            ColumnSpan cellSpan = SpanAt(Spans(_items[index].Row.Header, _items[index].Depth), p.X);
            return cellSpan != null ? cellSpan.Column : null;
        }

        internal Cell CellAt(Point p)
        {
            int index = ItemIndexAt(p.Y, false);
            if (index < 0 || _items[index].Row == null || _items[index].Row.IsGroup) return null;
            Row row = _items[index].Row;
            ColumnSpan span = SpanAt(Spans(row.Header, _items[index].Depth), p.X);
            return span != null ? new Cell(row, span.Column, span.Column.Id) : null;
        }

        /// <summary>The caption rectangle of a column in the caption area under a point.</summary>
        Rectangle CaptionRect(Point p, Column column)
        {
            Header header;
            int depth, top;
            if (!CaptionAt(p, false, out header, out depth, out top)) return Rectangle.Empty;
            ColumnSpan span = Spans(header, depth).FirstOrDefault(s => s.Column == column);
            if (span == null) return Rectangle.Empty;
            int merged = header.MergedColums.Count > 0 && column.MergedColumn != null ? header.MergedColums.Max(m => m.Height) : 0;
            return SpanRect(span, top + merged, header.Height - merged);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right:
                case Keys.PageUp: case Keys.PageDown: case Keys.Home: case Keys.End:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!Focused && CanFocus) Focus();
            // Selection and focus change first, so the MouseDown handlers see them.
            HandleMouseDown(e);
            base.OnMouseDown(e);
        }

        void HandleMouseDown(MouseEventArgs e)
        {
            Header header;
            int depth, top;
            if (CaptionAt(e.Location, false, out header, out depth, out top))
            {
                if (e.Button != MouseButtons.Left) return;
                Column column = ColumnAt(e.Location);
                if (column == null) return;
                Rectangle r = CaptionRect(e.Location, column);
                _pressPoint = e.Location;
                if (column.Resizable && Math.Abs(e.X - r.Right) <= 3)
                {
                    _resizing = column;
                    _resizeStartWidth = column.Width;
                }
                else
                    _pressedCaption = column;
                return;
            }
            Row row = RowAt(e.Location);
            if (row == null) return;
            int index = _itemOfRow[row];
            if (e.Button == MouseButtons.Left && ShowsExpander(row) && ExpanderBounds(_items[index].Depth, ItemY(index), _items[index].Height).Contains(e.Location))
            {
                SetExpanded(row, !row.ExpandedState);
                return;
            }
            Cell cell = CellAt(e.Location);
            FocusedColumn = cell != null ? cell.Column : null;
            if (e.Button == MouseButtons.Right && IsSelected(row))
            {
                SetFocused(row, true);
                return;
            }
            SelectByClick(row, ModifierKeys);
        }

        void SelectByClick(Row row, Keys modifiers)
        {
            if (Selection.MultipleEnabled && (modifiers & Keys.Control) != 0)
                SetSelected(row, !IsSelected(row));
            else if (Selection.MultipleEnabled && (modifiers & Keys.Shift) != 0 && _anchor != null && VisibleIndexOf(_anchor) >= 0)
            {
                int from = VisibleIndexOf(_anchor), to = VisibleIndexOf(row);
                List<Row> range = _shown.GetRange(Math.Min(from, to), Math.Abs(to - from) + 1);
                foreach (Row r in _selected.Except(range).ToList()) SetSelected(r, false);
                foreach (Row r in range) SetSelected(r, true);
            }
            else
            {
                foreach (Row r in _selected.Where(r => r != row).ToList()) SetSelected(r, false);
                SetSelected(row, true);
                _anchor = row;
            }
            SetFocused(row, true);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_resizing != null)
            {
                _resizing.Width = Math.Max(8, _resizeStartWidth + e.X - _pressPoint.X);
                return;
            }
            if (_pressedCaption != null && _pressedCaption.Movable && Math.Abs(e.X - _pressPoint.X) > 5) _draggingCaption = true;
            Header header;
            int depth, top;
            bool onEdge = false;
            if (e.Button == MouseButtons.None && CaptionAt(e.Location, false, out header, out depth, out top))
            {
                Column column = ColumnAt(e.Location);
                onEdge = column != null && column.Resizable && Math.Abs(e.X - CaptionRect(e.Location, column).Right) <= 3;
            }
            Cursor wanted = onEdge || _resizing != null ? Cursors.VSplit : Cursors.Default;
            if (Cursor != wanted && (Cursor == Cursors.Default || Cursor == Cursors.VSplit)) Cursor = wanted;
            if (Tooltips.TooltipEnabled && e.Button == MouseButtons.None) ShowTruncatedText(e.Location);
        }

        Cell _tooltipCell;

        void ShowTruncatedText(Point p)
        {
            Cell cell = CellAt(p);
            if (cell == null)
            {
                if (_tooltipCell != null) _tooltip.Hide(this);
                _tooltipCell = null;
                return;
            }
            if (_tooltipCell != null && _tooltipCell.Row == cell.Row && _tooltipCell.Column == cell.Column) return;
            _tooltipCell = cell;
            string text = SafeText(cell);
            Rectangle r = cell.VirtualBounds;
            if (!string.IsNullOrEmpty(text) && TextRenderer.MeasureText(text, CellFont(cell)).Width > r.Width - 4)
                ShowCellTooltip(cell, text, TimeSpan.FromSeconds(5));
            else
                _tooltip.Hide(this);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            Column pressed = _pressedCaption, resized = _resizing;
            bool dragged = _draggingCaption;
            _pressedCaption = null;
            _resizing = null;
            _draggingCaption = false;
            base.OnMouseUp(e);
            if (resized != null) return;
            Header header;
            int depth, top;
            if (CaptionAt(e.Location, false, out header, out depth, out top))
            {
                Column column = ColumnAt(e.Location);
                if (e.Button == MouseButtons.Right)
                {
                    _menuColumn = column;
                    HeaderContextMenu.Show(this, e.Location);
                    return;
                }
                if (pressed == null || column == null) return;
                if (dragged)
                {
                    if (column != pressed && column.Header == pressed.Header) pressed.VisibleIndex = column.VisibleIndex;
                    return;
                }
                if (column != pressed) return;
                Rectangle r = CaptionRect(e.Location, column);
                if (column.Filter != null && FilterButton(r).Contains(e.Location))
                {
                    column.Filter.Show(column, this, r);
                    return;
                }
                if (column.Sortable) ToggleSort(column, (ModifierKeys & Keys.Control) != 0);
                return;
            }
            if (e.Button != MouseButtons.Left) return;
            Cell cell = CellAt(e.Location);
            if (cell != null && CanEdit(cell) && column_EditsOnClick(cell.Column)) BeginEdit(cell);
        }

        static bool column_EditsOnClick(Column column)
        {
            return column.Editor is UITypeEditorEx && column.Editor.GetPaintValueSupported();
        }

        /// <summary>A click on a caption: ascending, then descending, then no sort. Without Ctrl the other columns stop sorting.</summary>
        void ToggleSort(Column column, bool keepOthers)
        {
            SortDirection next = column.SortDirection == SortDirection.None ? SortDirection.Ascending
                               : column.SortDirection == SortDirection.Ascending ? SortDirection.Descending : SortDirection.None;
            if (!keepOthers && column.Header != null)
                foreach (Column other in column.Header.Columns)
                    if (other != column && other.SortDirection != SortDirection.None) other.SortDirection = SortDirection.None;
            column.SortDirection = next;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (e.Button != MouseButtons.Left) return;
            Row row = RowAt(e.Location);
            if (row != null && row.IsGroup)
            {
                SetExpanded(row, !row.ExpandedState);
                return;
            }
            Cell cell = CellAt(e.Location);
            if (cell != null && CanEdit(cell) && !column_EditsOnClick(cell.Column)) BeginEdit(cell);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!_vScroll.Visible) return;
            int old = _firstItem;
            _firstItem = Math.Max(0, _firstItem - Math.Sign(e.Delta) * 3);
            UpdateScrollBars();
            Invalidate();
            OnScroll(new ScrollEventArgs(ScrollEventType.ThumbPosition, old, _firstItem, ScrollOrientation.VerticalScroll));
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || _editing) return;
            int count = Shown.Count;
            int current = FocusedRow != null ? VisibleIndexOf(FocusedRow) : -1;
            int target = -1;
            switch (e.KeyCode)
            {
                case Keys.Up: target = current - 1; break;
                case Keys.Down: target = current + 1; break;
                case Keys.PageUp: target = current - Math.Max(1, FitCount()); break;
                case Keys.PageDown: target = current + Math.Max(1, FitCount()); break;
                case Keys.Home: target = 0; break;
                case Keys.End: target = count - 1; break;
                case Keys.Left:
                case Keys.Right:
                    if (FocusedRow != null && FocusedRow.ChildList.Count > 0) SetExpanded(FocusedRow, e.KeyCode == Keys.Right);
                    else if (_hScroll.Visible)
                    {
                        _hOffset = Math.Max(0, _hOffset + (e.KeyCode == Keys.Right ? 20 : -20));
                        UpdateScrollBars();
                        Invalidate();
                    }
                    e.Handled = true;
                    return;
                case Keys.F2:
                    if (FocusedRow != null && FocusedColumn != null)
                    {
                        var cell = new Cell(FocusedRow, FocusedColumn, FocusedColumn.Id);
                        if (CanEdit(cell)) BeginEdit(cell);
                    }
                    e.Handled = true;
                    return;
                default:
                    return;
            }
            if (count == 0) return;
            target = Math.Max(0, Math.Min(count - 1, target));
            Row row = _shown[target];
            SelectByClick(row, e.Modifiers & Keys.Shift);
            EnsureVisible(row);
            e.Handled = true;
        }

        #region Header menu

        void OnHeaderMenuOpening(object sender, CancelEventArgs e)
        {
            ContextMenuStrip menu = HeaderContextMenu;
            menu.Items.Clear();
            Column column = _menuColumn;
            Header header = column != null ? column.Header : TopHeader;
            ToolStripItem remove = menu.Items.Add("Remove filter", null, (s, a) => { if (header != null) header.FilterRemove(); });
            remove.Enabled = header != null && header.HasFilter;
            menu.Items.Add(new ToolStripSeparator());
            if (column != null && column.Sortable)
            {
                menu.Items.Add("Sort ascending", null, (s, a) => SortOnly(column, SortDirection.Ascending));
                menu.Items.Add("Sort descending", null, (s, a) => SortOnly(column, SortDirection.Descending));
                menu.Items.Add("Clear sort", null, (s, a) => SortOnly(column, SortDirection.None));
            }
            if (column != null && column.Adjustable)
                menu.Items.Add("Best fit", null, (s, a) => column.Adjust(false, true));
            if (header != null && header.Configurable)
            {
                menu.Items.Add(new ToolStripSeparator());
                foreach (Column c in header.Columns.Where(c => c.Configurable))
                {
                    Column target = c;
                    var item = new ToolStripMenuItem(c.Name) { Checked = c.Visible, CheckOnClick = true };
                    item.CheckedChanged += (s, a) => target.Visible = item.Checked;
                    menu.Items.Add(item);
                }
            }
        }

        void SortOnly(Column column, SortDirection direction)
        {
            if (column.Header != null)
                foreach (Column other in column.Header.Columns)
                    if (other != column) other.SortDirection = SortDirection.None;
            column.SortDirection = direction;
        }

        #endregion

        #region In-place editing

        bool CanEdit(Cell cell)
        {
            return cell.Column != null && cell.Column.Editable && EditInPlace.Enabled && DataConnection.AllowEdit && cell.DataField != null;
        }

        void BeginEdit(Cell cell)
        {
            if (_editing) return;
            var editor = cell.Column.Editor as UITypeEditorEx ?? new TextEditor();
            _editing = true;
            try
            {
                editor.EditCell(new EditorService(this), cell, StartEditReason.UserOpen);
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is InvalidOperationException || e is OverflowException || e is ArgumentException)
            {
                // A value the field does not take leaves the field as it was.
            }
            finally
            {
                _editing = false;
                if (!IsDisposed && CanFocus) Focus();
                Invalidate();
            }
        }

        /// <summary>Hosts an editor's control over the cell until the editor closes it.</summary>
        sealed class EditorService : IGridEditorService
        {
            readonly Grid _grid;
            bool _closed;
            StopEditReason _reason = StopEditReason.ClickOnGrid;

            public EditorService(Grid grid)
            {
                _grid = grid;
            }

            public StopEditReason CellEditControl(Control control, Rectangle bounds, StartEditReason reason)
            {
                _closed = false;
                control.Bounds = bounds;
                _grid.Controls.Add(control);
                control.BringToFront();
                control.Focus();
                control.Disposed += (s, e) => _closed = true;
                while (!_closed && !_grid.IsDisposed && control.Parent == _grid)
                {
                    Application.DoEvents();
                    if (!_closed) Thread.Sleep(10);
                }
                if (!_grid.IsDisposed && control.Parent == _grid) _grid.Controls.Remove(control);
                return _reason;
            }

            public void CloseCellControl(StopEditReason reason)
            {
                _reason = reason;
                _closed = true;
            }
        }

        /// <summary>The editor of editable cells without one of their own: a text box; Enter keeps the text, Esc drops it.</summary>
        sealed class TextEditor : UITypeEditorEx
        {
            public override StopEditReason EditCell(IGridEditorService service, Cell cell, StartEditReason reason)
            {
                using (var box = new TextBox { Text = cell.Text, BorderStyle = BorderStyle.FixedSingle })
                {
                    box.KeyDown += (s, e) =>
                    {
                        if (e.KeyCode == Keys.Enter) service.CloseCellControl(StopEditReason.ClickOnGrid);
                        else if (e.KeyCode == Keys.Escape) service.CloseCellControl(StopEditReason.EditCanceled);
                    };
                    box.Leave += (s, e) => service.CloseCellControl(StopEditReason.ClickOnGrid);
                    StopEditReason result = service.CellEditControl(box, cell.VirtualBounds, reason);
                    if (result == StopEditReason.EditCanceled) return result;
                    IDataField field = cell.DataField;
                    if (cell.Column.Format != null && cell.Column.Format.CanParse(box.Text, field))
                    {
                        cell.Column.Format.Parse(box.Text, field);
                        cell.Row.Grid.OnCellValueSet(cell.Row, field);
                    }
                    else
                        cell.Value = box.Text;
                    return result;
                }
            }
        }

        #endregion
    }
}
