// Stand-in for Dapfor (Dapfor.Net.Ui): written from this project's calls; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace Dapfor.Net.Ui
{
    public partial class Grid
    {
        /// <summary>The selected rows, in the order they are shown.</summary>
        public class GridSelection : IEnumerable<Row>
        {
            readonly Grid _grid;
            Color _color = SystemColors.Highlight;

            internal GridSelection(Grid grid)
            {
                _grid = grid;
                MultipleEnabled = true;
            }

            public int Count { get { return _grid._selected.Count; } }
            public Row this[int index] { get { return _grid.SelectedRows[index]; } }

            public bool MultipleEnabled { get; set; }
            public bool LassoSelectionEnabled { get; set; }

            /// <summary>Back colour of the selected rows.</summary>
            public Color Color
            {
                get { return _color; }
                set { _color = value; _grid.InvalidateSafe(); }
            }

            public void Clear()
            {
                _grid.Run(() =>
                {
                    foreach (Row r in _grid._selected.ToList()) _grid.SetSelected(r, false);
                });
            }

            public IEnumerator<Row> GetEnumerator()
            {
                return _grid.SelectedRows.GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        public class GridHierarchy
        {
            readonly Grid _grid;
            ExpansionButtonBehaviour _buttonBehaviour;

            internal GridHierarchy(Grid grid)
            {
                _grid = grid;
                EnableHierarchicalFields = true;
            }

            public ExpansionButtonBehaviour ButtonBehaviour
            {
                get { return _buttonBehaviour; }
                set { _buttonBehaviour = value; _grid.OnStructureChanged(); }
            }

            /// <summary>Rows of objects with a [HierarchicalField] get the items of that field as children.</summary>
            public bool EnableHierarchicalFields { get; set; }
        }

        /// <summary>Flashing of cells whose value changes.</summary>
        public class GridHighlighting
        {
            internal GridHighlighting(Grid grid)
            {
                Enabled = true;
                Fading = true;
                Color = Color.FromArgb(255, 255, 128);
                Interval = TimeSpan.FromSeconds(1);
            }

            public bool Enabled { get; set; }
            public bool Fading { get; set; }
            public Color Color { get; set; }
            internal TimeSpan Interval { get; set; }
        }

        public class GridFocusSettings
        {
            public FocusMode Mode { get; set; }
        }

        public class GridThreadsafety
        {
            internal GridThreadsafety()
            {
                AsynchronousUpdates = true;
            }

            /// <summary>
            /// Kept for the callers; changes from other threads always reach the UI thread queued
            /// (a waiting hand-over could deadlock with a thread that holds the list's lock).
            /// </summary>
            public bool AsynchronousUpdates { get; set; }
        }

        public class GridTooltips
        {
            readonly Grid _grid;

            internal GridTooltips(Grid grid)
            {
                _grid = grid;
                Orientation = ContentAlignment.BottomLeft;
            }

            public bool TooltipEnabled { get; set; }
            public bool IsBalloon { get; set; }
            public bool CellFrameEnabled { get; set; }
            public ContentAlignment Orientation { get; set; }

            /// <summary>Hides the tooltips that cells show.</summary>
            public void ClearCellMessages()
            {
                _grid.HideTooltips();
            }
        }

        public class GridPrintSettings
        {
            PageSettings _pageSettings;

            internal GridPrintSettings()
            {
                PrintHeader = true;
                RepeatHeader = true;
            }

            public PageSettings PageSettings
            {
                get { return _pageSettings ?? (_pageSettings = new PageSettings()); }
            }

            internal bool HasPageSettings { get { return _pageSettings != null; } }

            public bool PrintHeader { get; set; }
            public bool RepeatHeader { get; set; }
            public bool PrintRowSelector { get; set; }
            public bool RepeatRowSelector { get; set; }
        }

        public class GridDataConnection
        {
            internal GridDataConnection()
            {
                AllowEdit = true;
                AllowNew = true;
            }

            /// <summary>False keeps the cells from being edited in place.</summary>
            public bool AllowEdit { get; set; }
            public bool AllowNew { get; set; }
        }

        public class GridEditInPlace
        {
            internal GridEditInPlace()
            {
                Enabled = true;
            }

            public bool Enabled { get; set; }
        }

        public class GridDragAndDrop
        {
            public bool Enabled { get; set; }
        }

        public class GridSort
        {
            readonly Grid _grid;

            internal GridSort(Grid grid)
            {
                _grid = grid;
            }

            /// <summary>Stops sorting by any column.</summary>
            public void Clear()
            {
                foreach (Header h in _grid.Headers)
                    foreach (Column c in h.Columns)
                        c.SortDirection = SortDirection.None;
            }
        }

        /// <summary>What lies under a point of the grid.</summary>
        public class GridHitTests
        {
            readonly Grid _grid;

            internal GridHitTests(Grid grid)
            {
                _grid = grid;
            }

            /// <summary>The row under the point, or null (over captions or empty space).</summary>
            public Row RowTest(Point point)
            {
                _grid.EnsureLayout();
                return _grid.RowAt(point);
            }

            /// <summary>The cell under the point, or null.</summary>
            public Cell CellTest(Point point)
            {
                _grid.EnsureLayout();
                return _grid.CellAt(point);
            }

            /// <summary>The column under the point: a caption's, or the column of the cell there.</summary>
            public Column ColumnTest(Point point)
            {
                return _grid.ColumnAt(point);
            }

            /// <summary>The header whose captions are under the point, or null.</summary>
            public Header HeaderTest(Point point)
            {
                Header header;
                int depth, top;
                return _grid.CaptionAt(point, false, out header, out depth, out top) ? header : null;
            }
        }

        /// <summary>The column layout of every header, in a form that XmlSerializer writes.</summary>
        public class GridSerializationState
        {
            public List<Header.HeaderSerializationState> Headers = new List<Header.HeaderSerializationState>();

            internal static GridSerializationState From(Grid grid)
            {
                var state = new GridSerializationState();
                foreach (Header h in grid.Headers) state.Headers.Add(h.SerializationState);
                return state;
            }

            internal void ApplyTo(Grid grid)
            {
                for (int i = 0; i < Headers.Count; i++)
                {
                    // A level the grid has no header for gets one with the columns the layout lists.
                    if (i >= grid.Headers.Count)
                    {
                        Header header = new Header();
                        foreach (Header.ColumnState s in Headers[i].Columns)
                            header.Columns.Add(new Column(s.Id, string.IsNullOrEmpty(s.Name) ? s.Id : s.Name));
                        grid.Headers.Add(header);
                    }
                    grid.Headers[i].SerializationState = Headers[i];
                }
            }
        }

        #region Printing

        PrintDocument _printDocument;
        int _printRow, _printPage, _printPages;

        /// <summary>Prints the rows shown, page by page, raising PrintPage for each page.</summary>
        public PrintDocument PrintDocument
        {
            get
            {
                if (_printDocument == null)
                {
                    _printDocument = new PrintDocument();
                    _printDocument.BeginPrint += (s, e) =>
                    {
                        _printRow = 0;
                        _printPage = 0;
                        _printPages = 0;
                        if (PrintSettings.HasPageSettings) _printDocument.DefaultPageSettings = (PageSettings)PrintSettings.PageSettings.Clone();
                    };
                    _printDocument.PrintPage += (s, e) => PrintOnePage(e);
                }
                return _printDocument;
            }
        }

        void PrintOnePage(PrintPageEventArgs e)
        {
            Header header = TopHeader;
            List<Row> rows = Shown.Where(r => !r.IsGroup && r.Header == header).ToList();
            Rectangle margins = e.MarginBounds;
            int rowHeight = Math.Max(12, Font.Height + 4);
            int captionHeight = header != null ? Math.Max(rowHeight, header.ColumnPanelHeight) : 0;
            if (_printPages == 0)
            {
                int first = Math.Max(1, (margins.Height - (PrintSettings.PrintHeader ? captionHeight : 0)) / rowHeight);
                int next = Math.Max(1, (margins.Height - (PrintSettings.PrintHeader && PrintSettings.RepeatHeader ? captionHeight : 0)) / rowHeight);
                _printPages = rows.Count <= first ? 1 : 1 + (rows.Count - first + next - 1) / next;
            }
            _printPage++;
            Graphics g = e.Graphics;
            int y = margins.Top;
            List<Column> columns = header != null ? header.VisibleColumns.ToList() : new List<Column>();
            int total = Math.Max(1, columns.Sum(c => c.Width));
            Func<int, Rectangle> cellRect = i =>
            {
                int left = margins.Left + (int)((long)columns.Take(i).Sum(c => c.Width) * margins.Width / total);
                int right = margins.Left + (int)((long)columns.Take(i + 1).Sum(c => c.Width) * margins.Width / total);
                return new Rectangle(left, y, right - left, rowHeight);
            };
            if (header != null && PrintSettings.PrintHeader && (_printPage == 1 || PrintSettings.RepeatHeader))
            {
                for (int i = 0; i < columns.Count; i++)
                {
                    Rectangle r = cellRect(i);
                    r.Height = captionHeight;
                    g.FillRectangle(Brushes.Gainsboro, r);
                    g.DrawRectangle(Pens.Gray, r);
                    TextRenderer.DrawText(g, columns[i].Name ?? string.Empty, header.Appearance.ColumnCaptionFont, r, Color.Black, Flags(ContentAlignment.MiddleCenter, false));
                }
                y += captionHeight;
            }
            while (_printRow < rows.Count && y + rowHeight <= margins.Bottom)
            {
                Row row = rows[_printRow++];
                for (int i = 0; i < columns.Count; i++)
                {
                    Rectangle r = cellRect(i);
                    g.DrawRectangle(Pens.LightGray, r);
                    var cell = new Cell(row, columns[i], columns[i].Id);
                    TextRenderer.DrawText(g, SafeText(cell), Font, Rectangle.Inflate(r, -2, 0), Color.Black,
                                          Flags(columns[i].Appearance.CellTextAlignment ?? DefaultAlignment(cell), false));
                }
                y += rowHeight;
            }
            var handler = PrintPage;
            if (handler != null) handler(this, new PrintGridPageEventArgs(g, e.PageBounds, margins, _printPage, _printPages));
            e.HasMorePages = _printRow < rows.Count;
        }

        #endregion
    }
}
