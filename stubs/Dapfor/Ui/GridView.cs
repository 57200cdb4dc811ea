// Stand-in for Dapfor (Dapfor.Net.Ui): written from this project's calls; not the vendor's code.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using Dapfor.Net.Editors;

namespace Dapfor.Net.Ui
{
    /// <summary>Layout and painting: a caption panel on top, then the rows; child levels with their own header get a caption strip.</summary>
    public partial class Grid
    {
        const int Indent = 16;

        /// <summary>One line of the body: a row, or the captions of a child header.</summary>
        sealed class Item
        {
            public Row Row;
            public Header Caption;
            public int Depth;
            public int Top;
            public int Height;
        }

        sealed class ColumnSpan
        {
            public Column Column;
            public int X;
            public int Width;
            public bool Fixed;
        }

        readonly Dictionary<Row, int> _itemOfRow = new Dictionary<Row, int>();
        readonly Dictionary<string, List<ColumnSpan>> _spans = new Dictionary<string, List<ColumnSpan>>();
        readonly HashSet<Row> _highlighted = new HashSet<Row>();
        List<Item> _items = new List<Item>();
        bool _layoutDirty = true;
        int _firstItem;
        int _hOffset;
        int _contentWidth;
        VScrollBar _vScroll;
        HScrollBar _hScroll;
        Timer _highlightTimer;
        ToolTip _tooltip;

        void InitializeView()
        {
            _vScroll = new VScrollBar { Visible = false, Cursor = Cursors.Default };
            _hScroll = new HScrollBar { Visible = false, Cursor = Cursors.Default };
            _vScroll.Scroll += (s, e) => { _firstItem = e.NewValue; Invalidate(); OnScroll(e); };
            _hScroll.Scroll += (s, e) => { _hOffset = e.NewValue; Invalidate(); };
            Controls.Add(_vScroll);
            Controls.Add(_hScroll);
            _highlightTimer = new Timer { Interval = 100 };
            _highlightTimer.Tick += (s, e) => HighlightTick();
            _tooltip = new ToolTip();
            HeaderContextMenu = new ContextMenuStrip();
            HeaderContextMenu.Opening += OnHeaderMenuOpening;
        }

        /// <summary>Raised when the rows are scrolled by the user.</summary>
        public event EventHandler<ScrollEventArgs> Scroll;

        protected virtual void OnScroll(ScrollEventArgs e)
        {
            EventHandler<ScrollEventArgs> handler = Scroll;
            if (handler != null) handler(this, e);
        }

        ScrollManager _scrollManager;

        /// <summary>The grid's scroll position, to read or set from code.</summary>
        public ScrollManager ScrollManager
        {
            get { return _scrollManager ?? (_scrollManager = new ScrollManager(this)); }
        }

        internal int VerticalPosition
        {
            get { return _firstItem; }
            set { _firstItem = value; UpdateScrollBars(); Invalidate(); }
        }

        void DisposeView()
        {
            _highlightTimer.Dispose();
            _tooltip.Dispose();
            HeaderContextMenu.Dispose();
        }

        #region Layout

        Rectangle ContentRect
        {
            get
            {
                Rectangle r = ClientRectangle;
                if (_vScroll.Visible) r.Width -= _vScroll.Width;
                if (_hScroll.Visible) r.Height -= _hScroll.Height;
                return r;
            }
        }

        Header TopHeader { get { return Headers.Count > 0 ? Headers[0] : null; } }

        int GroupPanelHeight
        {
            get
            {
                Header h = TopHeader;
                return h != null && h.GroupingEnabled && h.GroupPanelHeight > 0 ? h.GroupPanelHeight : 0;
            }
        }

        int BodyTop
        {
            get
            {
                Header h = TopHeader;
                return ContentRect.Top + GroupPanelHeight + (h != null ? h.Height : 0);
            }
        }

        bool HasHierarchy
        {
            get
            {
                switch (Hierarchy.ButtonBehaviour)
                {
                    case ExpansionButtonBehaviour.None:
                    case ExpansionButtonBehaviour.Hidden:
                    case ExpansionButtonBehaviour.HideAlways:
                        return false;
                }
                return _shown.Any(r => r.ChildList.Count > 0);
            }
        }

        internal int DefaultRowHeight(Row row)
        {
            Header header = row.Header;
            Font font = header != null ? header.Appearance.RowFont : Font;
            return Math.Max(16, font.Height + 4);
        }

        void EnsureLayout()
        {
            EnsureDisplay();
            if (!_layoutDirty || _painting) return;
            _layoutDirty = false;
            _spans.Clear();
            _items = new List<Item>(_shown.Count);
            _itemOfRow.Clear();
            int top = 0;
            for (int i = 0; i < _shown.Count; i++)
            {
                Row row = _shown[i];
                int depth = Depth(row);
                int level = row.IsGroup ? 0 : row.Level;
                if (!row.IsGroup && level > 0 && level < Headers.Count && Headers[level].Visible && row.Parent != null
                    && i > 0 && _shown[i - 1] == row.Parent)
                {
                    int h = Headers[level].Height;
                    _items.Add(new Item { Caption = Headers[level], Depth = depth, Top = top, Height = h });
                    top += h;
                }
                _itemOfRow[row] = _items.Count;
                int height = row.Height;
                _items.Add(new Item { Row = row, Depth = depth, Top = top, Height = height });
                top += height;
            }
            _contentWidth = 0;
            foreach (Item item in _items)
            {
                List<ColumnSpan> spans = Spans(item.Row != null && !item.Row.IsGroup ? item.Row.Header : item.Caption, item.Depth);
                if (spans.Count > 0) _contentWidth = Math.Max(_contentWidth, spans.Max(s => s.X + s.Width));
            }
            List<ColumnSpan> topSpans = Spans(TopHeader, 0);
            if (topSpans.Count > 0) _contentWidth = Math.Max(_contentWidth, topSpans.Max(s => s.X + s.Width));
        }

        static int Depth(Row row)
        {
            int depth = 0;
            for (Row p = row.Parent; p != null; p = p.Parent) depth++;
            return depth;
        }

        /// <summary>Where the visible columns of a header sit at an indentation depth (unscrolled).</summary>
        List<ColumnSpan> Spans(Header header, int depth)
        {
            if (header == null) return new List<ColumnSpan>();
            string key = header.GetHashCode() + ":" + depth;
            List<ColumnSpan> spans;
            if (_spans.TryGetValue(key, out spans)) return spans;
            spans = new List<ColumnSpan>();
            int x = (HasHierarchy || _groupRows.Count > 0 ? Indent : 0) + depth * Indent;
            IList<Column> columns = header.VisibleColumns;
            int[] widths = columns.Select(c => c.Width).ToArray();
            int available = Math.Max(0, ClientSize.Width - (_vScroll.Visible ? _vScroll.Width : 0) - x);
            int total = widths.Sum();
            if (header.StretchMode == ColumnStretchMode.Last && widths.Length > 0)
                widths[widths.Length - 1] = Math.Max(widths[widths.Length - 1], available - (total - widths[widths.Length - 1]));
            else if (header.StretchMode != ColumnStretchMode.None && total > 0 && available > 0)
            {
                int used = 0;
                for (int i = 0; i < widths.Length; i++)
                {
                    widths[i] = i == widths.Length - 1 ? available - used : (int)((long)widths[i] * available / total);
                    used += widths[i];
                }
            }
            int fixedCount = header.FixedColumns.Count;
            for (int i = 0; i < columns.Count; i++)
            {
                spans.Add(new ColumnSpan { Column = columns[i], X = x, Width = widths[i], Fixed = i < fixedCount });
                x += widths[i];
            }
            _spans[key] = spans;
            return spans;
        }

        /// <summary>Screen rectangle of a span, after horizontal scrolling (fixed columns do not scroll).</summary>
        Rectangle SpanRect(ColumnSpan span, int y, int height)
        {
            return new Rectangle(ContentRect.Left + span.X - (span.Fixed ? 0 : _hOffset), y, span.Width, height);
        }

        int FixedRight(List<ColumnSpan> spans)
        {
            ColumnSpan last = spans.LastOrDefault(s => s.Fixed);
            return last != null ? ContentRect.Left + last.X + last.Width : ContentRect.Left;
        }

        int ItemY(int index)
        {
            int first = Math.Min(_firstItem, Math.Max(0, _items.Count - 1));
            int origin = _items.Count > 0 ? _items[first].Top : 0;
            return BodyTop + (index < _items.Count ? _items[index].Top : 0) - origin;
        }

        int LastVisibleItem()
        {
            int bottom = ContentRect.Bottom;
            int last = _firstItem - 1;
            for (int i = _firstItem; i < _items.Count && ItemY(i) < bottom; i++) last = i;
            return last;
        }

        void UpdateScrollBars()
        {
            if (_vScroll == null || IsDisposed || InvokeRequired) return;
            EnsureLayout();
            int height = ClientSize.Height - (BodyTop - ClientRectangle.Top);
            int total = _items.Count > 0 ? _items[_items.Count - 1].Top + _items[_items.Count - 1].Height : 0;
            bool needH = _contentWidth > ClientSize.Width;
            bool needV = total > height - (needH ? SystemInformation.HorizontalScrollBarHeight : 0);
            if (needV && !needH) needH = _contentWidth > ClientSize.Width - SystemInformation.VerticalScrollBarWidth;
            if (_vScroll.Visible != needV || _hScroll.Visible != needH) _spans.Clear();
            _vScroll.Visible = needV;
            _hScroll.Visible = needH;
            _vScroll.SetBounds(ClientSize.Width - SystemInformation.VerticalScrollBarWidth, 0, SystemInformation.VerticalScrollBarWidth, ClientSize.Height - (needH ? SystemInformation.HorizontalScrollBarHeight : 0));
            _hScroll.SetBounds(0, ClientSize.Height - SystemInformation.HorizontalScrollBarHeight, ClientSize.Width - (needV ? SystemInformation.VerticalScrollBarWidth : 0), SystemInformation.HorizontalScrollBarHeight);
            int fit = Math.Max(1, FitCount());
            _vScroll.Minimum = 0;
            _vScroll.Maximum = Math.Max(0, _items.Count - 1);
            _vScroll.LargeChange = fit;
            _firstItem = needV ? Math.Max(0, Math.Min(_firstItem, _items.Count - fit)) : 0;
            _vScroll.Value = Math.Min(_firstItem, _vScroll.Maximum);
            int view = Math.Max(1, ContentRect.Width);
            _hScroll.Maximum = Math.Max(0, _contentWidth);
            _hScroll.LargeChange = view;
            _hOffset = needH ? Math.Max(0, Math.Min(_hOffset, _contentWidth - view)) : 0;
            _hScroll.Value = Math.Min(_hOffset, _hScroll.Maximum);
        }

        /// <summary>How many items fit below the captions when scrolled to the end.</summary>
        int FitCount()
        {
            int height = ContentRect.Bottom - BodyTop;
            int count = 0;
            for (int i = _items.Count - 1; i >= 0 && height >= _items[i].Height; i--)
            {
                height -= _items[i].Height;
                count++;
            }
            return count;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (_vScroll == null) return;
            _spans.Clear();
            _layoutDirty = true;
            UpdateScrollBars();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            OnStructureChanged();
        }

        internal Row TopRow
        {
            get
            {
                EnsureLayout();
                for (int i = _firstItem; i < _items.Count; i++)
                    if (_items[i].Row != null) return _items[i].Row;
                return null;
            }
        }

        internal bool IsInVisibleBounds(Row row)
        {
            EnsureLayout();
            int index;
            return _itemOfRow.TryGetValue(row, out index) && index >= _firstItem && index <= LastVisibleItem();
        }

        internal void EnsureVisible(Row row)
        {
            Run(() =>
            {
                for (Row p = row.Parent; p != null; p = p.Parent)
                    if (!p.ExpandedState) SetExpanded(p, true);
                EnsureLayout();
                int index;
                if (!_itemOfRow.TryGetValue(row, out index)) return;
                if (index > 0 && _items[index - 1].Caption != null) index--;
                if (index < _firstItem) _firstItem = index;
                else
                {
                    int bottom = ContentRect.Bottom;
                    while (_firstItem < index && ItemY(_itemOfRow[row]) + _items[_itemOfRow[row]].Height > bottom) _firstItem++;
                }
                UpdateScrollBars();
                Invalidate();
            });
        }

        internal Rectangle CellBounds(Cell cell)
        {
            EnsureLayout();
            int index;
            if (!_itemOfRow.TryGetValue(cell.Row, out index)) return Rectangle.Empty;
            Item item = _items[index];
            int y = ItemY(index);
            if (cell.Column == null) return new Rectangle(ContentRect.Left, y, 0, item.Height);
            ColumnSpan span = Spans(cell.Row.Header, item.Depth).FirstOrDefault(s => s.Column == cell.Column);
            return span != null ? SpanRect(span, y, item.Height) : new Rectangle(ContentRect.Left, y, 0, item.Height);
        }

        internal int MeasureColumn(Column column, bool visibleRowsOnly, bool includeCaption)
        {
            int width = 20;
            using (Graphics g = CreateGraphics())
            {
                if (includeCaption)
                {
                    Font captionFont = column.Appearance.CaptionFont ?? (column.Header != null ? column.Header.Appearance.ColumnCaptionFont : Font);
                    width = Math.Max(width, TextRenderer.MeasureText(g, column.Name ?? string.Empty, captionFont).Width + 16);
                }
                IEnumerable<Cell> cells = visibleRowsOnly ? VisibleCells(column) : CellsOf(column);
                foreach (Cell cell in cells)
                {
                    string text = SafeText(cell);
                    if (string.IsNullOrEmpty(text)) continue;
                    width = Math.Max(width, TextRenderer.MeasureText(g, text, CellFont(cell)).Width + 8);
                }
            }
            return width;
        }

        IEnumerable<Cell> VisibleCells(Column column)
        {
            EnsureLayout();
            int last = LastVisibleItem();
            for (int i = _firstItem; i <= last && i < _items.Count; i++)
            {
                Row row = _items[i].Row;
                if (row != null && !row.IsGroup && row.Header == column.Header) yield return new Cell(row, column, column.Id);
            }
        }

        internal int MeasureRowHeight(Row row)
        {
            int height = DefaultRowHeight(row);
            Header header = row.Header;
            if (header == null) return height;
            using (Graphics g = CreateGraphics())
            {
                foreach (Column c in header.VisibleColumns)
                {
                    if (!c.Appearance.CellTextSettings.Wrapping) continue;
                    var cell = new Cell(row, c, c.Id);
                    string text = SafeText(cell);
                    if (string.IsNullOrEmpty(text)) continue;
                    Size size = TextRenderer.MeasureText(g, text, CellFont(cell), new Size(Math.Max(1, c.Width - 4), int.MaxValue), TextFormatFlags.WordBreak);
                    height = Math.Max(height, size.Height + 4);
                }
            }
            return height;
        }

        static string SafeText(Cell cell)
        {
            try
            {
                return cell.Text;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        Font CellFont(Cell cell)
        {
            if (cell.Column != null && cell.Column.Appearance.CellFont != null) return cell.Column.Appearance.CellFont;
            Header header = cell.Row.Header;
            return header != null ? header.Appearance.RowFont : Font;
        }

        #endregion

        #region Painting

        protected override void OnPaint(PaintEventArgs e)
        {
            EnsureLayout();
            _painting = true;
            try
            {
                PaintGrid(e);
            }
            finally
            {
                _painting = false;
            }
            base.OnPaint(e);
        }

        /// <summary>True while painting: handlers that invalidate or change rows then wait for the next paint.</summary>
        bool _painting;

        void PaintGrid(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (var back = new SolidBrush(BackColor)) g.FillRectangle(back, ClientRectangle);
            Rectangle content = ContentRect;
            int bodyTop = BodyTop;
            Region clip = g.Clip;
            g.SetClip(Rectangle.FromLTRB(content.Left, bodyTop, content.Right, content.Bottom));
            for (int i = _firstItem; i < _items.Count; i++)
            {
                int y = ItemY(i);
                if (y >= content.Bottom) break;
                Item item = _items[i];
                try
                {
                    if (item.Caption != null) PaintCaptions(g, item.Caption, item.Depth, y);
                    else if (item.Row.IsGroup) PaintGroup(g, item, y);
                    else PaintRow(g, item, i, y);
                }
                catch (Exception)
                {
                    // A failing row (a throwing getter, a handler) must not stop the others from painting.
                }
            }
            g.Clip = clip;
            int groupPanel = GroupPanelHeight;
            if (groupPanel > 0) PaintGroupPanel(g, new Rectangle(content.Left, content.Top, content.Width, groupPanel));
            Header top = TopHeader;
            if (top != null && top.Visible)
            {
                g.SetClip(Rectangle.FromLTRB(content.Left, content.Top + groupPanel, content.Right, bodyTop));
                Appearance.ColumnPanel.Fill(g, Rectangle.FromLTRB(content.Left, content.Top + groupPanel, content.Right, bodyTop));
                PaintCaptions(g, top, 0, content.Top + groupPanel);
                g.Clip = clip;
            }
            if (_vScroll.Visible && _hScroll.Visible)
                g.FillRectangle(SystemBrushes.Control, _vScroll.Left, _hScroll.Top, _vScroll.Width, _hScroll.Height);
        }

        void PaintCaptions(Graphics g, Header header, int depth, int y)
        {
            List<ColumnSpan> spans = Spans(header, depth);
            int merged = header.MergedColums.Count > 0 ? header.MergedColums.Max(m => m.Height) : 0;
            int fixedRight = FixedRight(spans);
            Region clip = g.Clip;
            foreach (bool fixedPass in new[] { false, true })
            {
                foreach (ColumnSpan span in spans.Where(s => s.Fixed == fixedPass))
                {
                    bool inMerged = span.Column.MergedColumn != null;
                    Rectangle r = SpanRect(span, y + (inMerged ? merged : 0), header.Height - (inMerged ? merged : 0));
                    Rectangle visible = Rectangle.Intersect(r, Rectangle.FromLTRB(fixedPass ? ContentRect.Left : fixedRight, 0, ContentRect.Right, ContentRect.Bottom));
                    if (visible.Width <= 0) continue;
                    g.SetClip(visible, System.Drawing.Drawing2D.CombineMode.Intersect);
                    OnPaintColumnCaption(new PaintColumnCaptionEventArgs(this, g, span.Column, r, visible));
                    g.Clip = clip;
                }
                if (fixedPass || merged == 0) continue;
                foreach (MergedColumn m in header.MergedColums)
                {
                    List<ColumnSpan> members = spans.Where(s => s.Column.MergedColumn == m).ToList();
                    if (members.Count == 0) continue;
                    Rectangle first = SpanRect(members[0], y, merged), last = SpanRect(members[members.Count - 1], y, merged);
                    Rectangle r = Rectangle.FromLTRB(first.Left, y, last.Right, y + merged);
                    Appearance a = CaptionAppearance(members[0].Column);
                    a.Fill(g, r);
                    g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                    TextRenderer.DrawText(g, m.Name ?? string.Empty, header.Appearance.ColumnCaptionFont, r, a.ForeColor,
                                          TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
            }
        }

        Appearance CaptionAppearance(Column column)
        {
            Appearance a = column.Appearance.CaptionColor.Clone();
            if (column.Header != null) a.Inherit(column.Header.Appearance.ColumnPanel);
            a.Inherit(Appearance.ColumnPanel);
            if (a.ForeColor.IsEmpty) a.ForeColor = SystemColors.ControlText;
            return a;
        }

        /// <summary>The caption's default painting: background, text, sort glyph and, in the header area, the filter button.</summary>
        internal void PaintCaption(PaintColumnCaptionEventArgs args)
        {
            Graphics g = args.Graphics;
            Column column = args.Column;
            Rectangle r = args.VirtualBounds;
            Appearance a = CaptionAppearance(column);
            if ((args.Parts & PaintPart.Background) != 0)
            {
                a.Fill(g, r);
                g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
            }
            Rectangle text = Rectangle.Inflate(r, -3, 0);
            if (column.Filter != null) text.Width -= 14;
            if (column.SortDirection != SortDirection.None)
            {
                text.Width -= 10;
                int cx = text.Right + 4, cy = r.Top + r.Height / 2;
                Point[] glyph = column.SortDirection == SortDirection.Ascending
                    ? new[] { new Point(cx - 4, cy + 2), new Point(cx + 4, cy + 2), new Point(cx, cy - 3) }
                    : new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 3) };
                using (var brush = new SolidBrush(a.ForeColor)) g.FillPolygon(brush, glyph);
            }
            if ((args.Parts & PaintPart.CellValue) != 0)
            {
                Font font = column.Appearance.CaptionFont ?? (column.Header != null ? column.Header.Appearance.ColumnCaptionFont : Font);
                TextRenderer.DrawText(g, column.Name ?? string.Empty, font, text, a.ForeColor,
                                      Flags(column.Appearance.CaptionTextAlignment ?? ContentAlignment.MiddleCenter, false));
            }
            if ((args.Parts & PaintPart.HeaderArea) != 0 && column.Filter != null)
            {
                Rectangle b = FilterButton(r);
                int cx = b.Left + b.Width / 2, cy = b.Top + b.Height / 2;
                using (var brush = new SolidBrush(column.HasFilter ? Color.RoyalBlue : a.ForeColor))
                    g.FillPolygon(brush, new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 3) });
            }
        }

        static Rectangle FilterButton(Rectangle caption)
        {
            return new Rectangle(caption.Right - 15, caption.Top + 5, 14, 10);
        }

        void PaintRow(Graphics g, Item item, int index, int y)
        {
            Row row = item.Row;
            Header header = row.Header;
            if (header == null) return;
            List<ColumnSpan> spans = Spans(header, item.Depth);
            int visibleIndex = VisibleIndexOf(row);
            Appearance rowBase = (visibleIndex % 2 == 0 ? header.Appearance.EvenRows : header.Appearance.OddRows).Clone();
            rowBase.Inherit(visibleIndex % 2 == 0 ? Appearance.EvenRows : Appearance.OddRows);
            int left = ContentRect.Left + (spans.Count > 0 ? spans[0].X : 0) - (spans.Count > 0 && spans[0].Fixed ? 0 : _hOffset);
            PaintExpander(g, row, item.Depth, y, item.Height, rowBase);
            int fixedRight = FixedRight(spans);
            Region clip = g.Clip;
            bool selected = IsSelected(row);
            foreach (bool fixedPass in new[] { false, true })
            {
                foreach (ColumnSpan span in spans.Where(s => s.Fixed == fixedPass))
                {
                    Rectangle r = SpanRect(span, y, item.Height);
                    Rectangle visible = Rectangle.Intersect(r, Rectangle.FromLTRB(fixedPass ? ContentRect.Left : fixedRight, ContentRect.Top, ContentRect.Right, ContentRect.Bottom));
                    if (visible.Width <= 0) continue;
                    g.SetClip(visible, System.Drawing.Drawing2D.CombineMode.Intersect);
                    PaintOneCell(g, row, span.Column, r, rowBase, selected);
                    g.Clip = clip;
                }
            }
            int right = spans.Count > 0 ? SpanRect(spans[spans.Count - 1], y, 0).Right : left;
            if (Appearance.HorizontalLines)
                using (var pen = new Pen(Appearance.HorizontalLinesColor))
                    g.DrawLine(pen, Appearance.HorizontalFullSizeLines ? ContentRect.Left : left, y + item.Height - 1, Appearance.HorizontalFullSizeLines ? ContentRect.Right : right - 1, y + item.Height - 1);
            if (FocusedRow == row && Focused && FocusSettings.Mode != FocusMode.None && !IsCellFocusMode)
                ControlPaint.DrawFocusRectangle(g, Rectangle.FromLTRB(left, y, right, y + item.Height));
        }

        bool IsCellFocusMode
        {
            get { return FocusSettings.Mode == FocusMode.Cell || FocusSettings.Mode == FocusMode.CellFocus || FocusSettings.Mode == FocusMode.CellSelectMode; }
        }

        void PaintOneCell(Graphics g, Row row, Column column, Rectangle r, Appearance rowBase, bool selected)
        {
            var cell = new Cell(row, column, column.Id);
            CellState state = row.State(column.Id, false);
            var a = new Appearance();
            if (state != null && state.Appearance != null) a = state.Appearance.Clone();
            if (selected)
            {
                if (a.BackColor.IsEmpty) a.BackColor = Selection.Color;
            }
            Appearance rowAppearance = row.AppearanceOrNull;
            if (rowAppearance != null) a.Inherit(rowAppearance);
            a.Inherit(new Appearance(column.Appearance.CellForeColor, column.Appearance.CellBackColor));
            a.Inherit(rowBase);
            if (a.ForeColor.IsEmpty) a.ForeColor = ForeColor;
            string text;
            try
            {
                text = cell.Text;
            }
            catch (Exception)
            {
                text = string.Empty;
            }
            var args = new PaintCellEventArgs(this, g, cell, r, a, CellFont(cell), text, state != null ? state.Image : null);
            args.TextAlignment = column.Appearance.CellTextAlignment ?? DefaultAlignment(cell);
            if (state != null && state.HighlightEnd > DateTime.UtcNow)
            {
                args.HighlightBack = Fade(state);
                args.HighlightForeColor = state.HighlightFore;
                args.IsHighlighted = true;
            }
            OnPaintCell(args);
            if (Appearance.VerticalLines)
                using (var pen = new Pen(Appearance.VerticalLinesColor))
                    g.DrawLine(pen, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
            if (FocusedRow == row && FocusedColumn == column && Focused && IsCellFocusMode)
                ControlPaint.DrawFocusRectangle(g, r);
        }

        Color Fade(CellState state)
        {
            Color c = state.HighlightBack;
            if (!Highlighting.Fading || c.A == 0) return c;
            double total = (state.HighlightEnd - state.HighlightStart).TotalMilliseconds;
            double left = (state.HighlightEnd - DateTime.UtcNow).TotalMilliseconds;
            if (total <= 0 || total > 60000) return c;
            return Color.FromArgb((int)Math.Max(0, Math.Min(255, c.A * left / total)), c);
        }

        /// <summary>Numbers to the right, everything else to the left.</summary>
        static ContentAlignment DefaultAlignment(Cell cell)
        {
            Dapfor.Net.Data.IDataField field = cell.DataField;
            Type type = field != null ? Nullable.GetUnderlyingType(field.FieldType) ?? field.FieldType : null;
            if (type != null && type != typeof(bool) && type != typeof(char) && (type.IsPrimitive || type == typeof(decimal))) return ContentAlignment.MiddleRight;
            return ContentAlignment.MiddleLeft;
        }

        internal void PaintCellBackground(PaintCellEventArgs args)
        {
            args.Appearance.Fill(args.Graphics, args.Bounds);
            if (args.IsHighlighted && args.HighlightBack.A > 0)
                using (var brush = new SolidBrush(args.HighlightBack)) args.Graphics.FillRectangle(brush, args.Bounds);
        }

        internal void PaintCellContent(PaintCellEventArgs args)
        {
            Rectangle r = Rectangle.Inflate(args.Bounds, -2, 0);
            Column column = args.Cell.Column;
            if ((args.Parts & PaintPart.Image) != 0 && args.Image != null)
            {
                Size size = args.Image.Size;
                if (size.Height > r.Height) size = new Size(size.Width * r.Height / Math.Max(1, size.Height), r.Height);
                Rectangle image = Align(r, size, args.ImageSettings.Alignment);
                args.Graphics.DrawImage(args.Image, image);
                if (image.Left <= r.Left + 1) r = Rectangle.FromLTRB(image.Right + 2, r.Top, r.Right, r.Bottom);
                else if (image.Right >= r.Right - 1) r = Rectangle.FromLTRB(r.Left, r.Top, image.Left - 2, r.Bottom);
            }
            if ((args.Parts & PaintPart.CellValue) == 0) return;
            UITypeEditor editor = column != null ? column.Editor : null;
            if (editor != null && editor.GetPaintValueSupported())
            {
                editor.PaintValue(new PaintValueEventArgs(null, args.Cell.Value, args.Graphics, args.Bounds));
                return;
            }
            if (string.IsNullOrEmpty(args.Text)) return;
            Color fore = args.IsHighlighted && !args.HighlightForeColor.IsEmpty ? args.HighlightForeColor : args.Appearance.ForeColor;
            bool wrap = column != null && column.Appearance.CellTextSettings.Wrapping;
            TextRenderer.DrawText(args.Graphics, args.Text, args.Font ?? Font, r, fore, Flags(args.TextAlignment, wrap));
        }

        static Rectangle Align(Rectangle r, Size size, ContentAlignment alignment)
        {
            int x = r.Left, y = r.Top + (r.Height - size.Height) / 2;
            switch (alignment)
            {
                case ContentAlignment.TopCenter: case ContentAlignment.MiddleCenter: case ContentAlignment.BottomCenter:
                    x = r.Left + (r.Width - size.Width) / 2;
                    break;
                case ContentAlignment.TopRight: case ContentAlignment.MiddleRight: case ContentAlignment.BottomRight:
                    x = r.Right - size.Width;
                    break;
            }
            switch (alignment)
            {
                case ContentAlignment.TopLeft: case ContentAlignment.TopCenter: case ContentAlignment.TopRight:
                    y = r.Top;
                    break;
                case ContentAlignment.BottomLeft: case ContentAlignment.BottomCenter: case ContentAlignment.BottomRight:
                    y = r.Bottom - size.Height;
                    break;
            }
            return new Rectangle(new Point(x, y), size);
        }

        static TextFormatFlags Flags(ContentAlignment alignment, bool wrap)
        {
            TextFormatFlags flags = TextFormatFlags.NoPrefix | (wrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            switch (alignment)
            {
                case ContentAlignment.TopLeft: flags |= TextFormatFlags.Top | TextFormatFlags.Left; break;
                case ContentAlignment.TopCenter: flags |= TextFormatFlags.Top | TextFormatFlags.HorizontalCenter; break;
                case ContentAlignment.TopRight: flags |= TextFormatFlags.Top | TextFormatFlags.Right; break;
                case ContentAlignment.MiddleCenter: flags |= TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter; break;
                case ContentAlignment.MiddleRight: flags |= TextFormatFlags.VerticalCenter | TextFormatFlags.Right; break;
                case ContentAlignment.BottomLeft: flags |= TextFormatFlags.Bottom | TextFormatFlags.Left; break;
                case ContentAlignment.BottomCenter: flags |= TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter; break;
                case ContentAlignment.BottomRight: flags |= TextFormatFlags.Bottom | TextFormatFlags.Right; break;
                default: flags |= TextFormatFlags.VerticalCenter | TextFormatFlags.Left; break;
            }
            return flags;
        }

        bool ShowsExpander(Row row)
        {
            switch (Hierarchy.ButtonBehaviour)
            {
                case ExpansionButtonBehaviour.None:
                case ExpansionButtonBehaviour.Hidden:
                case ExpansionButtonBehaviour.HideAlways:
                    return row.IsGroup;
            }
            return row.ChildList.Count > 0;
        }

        Rectangle ExpanderBounds(int depth, int y, int height)
        {
            int x = ContentRect.Left + depth * Indent - _hOffset;
            return new Rectangle(x + 3, y + (height - 9) / 2, 9, 9);
        }

        void PaintExpander(Graphics g, Row row, int depth, int y, int height, Appearance look)
        {
            if (!ShowsExpander(row)) return;
            Rectangle b = ExpanderBounds(depth, y, height);
            Color fore = look.ForeColor.IsEmpty ? ForeColor : look.ForeColor;
            using (var pen = new Pen(fore))
            {
                g.DrawRectangle(pen, b);
                g.DrawLine(pen, b.Left + 2, b.Top + 4, b.Right - 2, b.Top + 4);
                if (!row.ExpandedState) g.DrawLine(pen, b.Left + 4, b.Top + 2, b.Left + 4, b.Bottom - 2);
            }
        }

        void PaintGroup(Graphics g, Item item, int y)
        {
            Row row = item.Row;
            Rectangle r = Rectangle.FromLTRB(ContentRect.Left + item.Depth * Indent - _hOffset, y, ContentRect.Right, y + item.Height);
            Appearance a = Appearance.GroupRows.Clone();
            string caption = row.GroupColumn.Name + ": " + Convert.ToString(row.GroupValue) + " (" + row.ChildList.Count + ")";
            var args = new PaintGroupRowEventArgs(this, g, row, r, a, Font, caption);
            var handler = PaintGroupRow;
            if (handler != null) handler(this, args);
            if (!args.Handled) args.PaintAll();
        }

        internal void PaintGroupRowDefault(PaintGroupRowEventArgs args)
        {
            Rectangle r = args.Bounds;
            args.Appearance.Fill(args.Graphics, r);
            PaintExpander(args.Graphics, args.Row, Depth(args.Row), r.Top, r.Height, args.Appearance);
            Rectangle text = Rectangle.FromLTRB(r.Left + Indent + 2, r.Top, r.Right, r.Bottom);
            TextRenderer.DrawText(args.Graphics, args.Text ?? string.Empty, args.Font ?? Font, text,
                                  args.Appearance.ForeColor.IsEmpty ? ForeColor : args.Appearance.ForeColor, Flags(ContentAlignment.MiddleLeft, false));
        }

        void PaintGroupPanel(Graphics g, Rectangle r)
        {
            Appearance.GroupPanel.Fill(g, r);
            Header top = TopHeader;
            string names = string.Join("  >  ", top.Columns.Where(c => c.Grouped).OrderBy(c => c.GroupOrder).Select(c => c.Name).ToArray());
            Color fore = Appearance.GroupPanel.ForeColor.IsEmpty ? ForeColor : Appearance.GroupPanel.ForeColor;
            TextRenderer.DrawText(g, names, top.Appearance.ColumnCaptionFont, Rectangle.Inflate(r, -4, 0), fore, Flags(ContentAlignment.MiddleLeft, false));
        }

        #endregion

        #region Highlight and tooltips

        /// <summary>A cell of the row got a highlight (its state is already stored): repaint until it ends.</summary>
        internal void OnHighlight(Row row)
        {
            Run(() =>
            {
                _highlighted.Add(row);
                if (!_highlightTimer.Enabled) _highlightTimer.Start();
                InvalidateSafe();
            });
        }

        void HighlightTick()
        {
            DateTime now = DateTime.UtcNow;
            bool repaint = false;
            foreach (Row r in _highlighted.ToList())
            {
                bool active = false;
                foreach (CellState s in r.CellStates.Values)
                {
                    if (s.HighlightEnd == default(DateTime)) continue;
                    if (s.HighlightEnd > now)
                    {
                        active = true;
                        // A fading highlight changes colour on every tick.
                        repaint |= Highlighting.Fading && (s.HighlightEnd - s.HighlightStart).TotalMilliseconds <= 60000;
                    }
                    else
                    {
                        s.HighlightEnd = default(DateTime);
                        repaint = true;
                    }
                }
                if (!active) _highlighted.Remove(r);
            }
            if (_highlighted.Count == 0) _highlightTimer.Stop();
            if (repaint) Invalidate();
        }

        internal void ShowCellTooltip(Cell cell, string text, TimeSpan duration)
        {
            Run(() =>
            {
                Rectangle r = cell.VirtualBounds;
                Point p;
                switch (Tooltips.Orientation)
                {
                    case ContentAlignment.TopLeft: p = new Point(r.Left, r.Top - 20); break;
                    case ContentAlignment.TopRight: p = new Point(r.Right, r.Top - 20); break;
                    default: p = new Point(r.Left, r.Bottom); break;
                }
                _tooltip.IsBalloon = Tooltips.IsBalloon;
                _tooltip.Show(text ?? string.Empty, this, p, (int)Math.Max(1, Math.Min(int.MaxValue, duration.TotalMilliseconds)));
            });
        }

        internal void HideTooltips()
        {
            Run(() => _tooltip.Hide(this));
        }

        #endregion
    }
}
