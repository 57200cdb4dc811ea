// Stand-in for Dapfor (Dapfor.Net.Ui): written from this project's calls; not the vendor's code.
using System;
using System.Drawing;
using Dapfor.Net.Data;

namespace Dapfor.Net.Ui
{
    public class GridRowEventArgs : EventArgs
    {
        public GridRowEventArgs(Grid grid, Row row)
        {
            Grid = grid;
            Row = row;
        }

        public Grid Grid { get; private set; }
        public Row Row { get; private set; }
    }

    public class GridRowUpdateEventArgs : GridRowEventArgs
    {
        public GridRowUpdateEventArgs(Grid grid, Row row, IDataField dataField)
            : base(grid, row)
        {
            DataField = dataField;
        }

        public IDataField DataField { get; private set; }
    }

    public class GridRowExpansionEventArgs : GridRowEventArgs
    {
        public GridRowExpansionEventArgs(Grid grid, Row row, bool newValue)
            : base(grid, row)
        {
            NewValue = newValue;
        }

        /// <summary>True when the row is about to expand.</summary>
        public bool NewValue { get; private set; }
        public bool Cancel { get; set; }
    }

    public class GridColumnEventArgs : EventArgs
    {
        public GridColumnEventArgs(Grid grid, Column column)
        {
            Grid = grid;
            Column = column;
        }

        public Grid Grid { get; private set; }
        public Column Column { get; private set; }
    }

    /// <summary>
    /// Painting of one cell. Handlers may change Text, Image, Appearance and Parts, paint
    /// themselves and set Handled; PaintAll paints the parts still in Parts.
    /// </summary>
    public class PaintCellEventArgs : EventArgs
    {
        readonly Grid _grid;

        internal PaintCellEventArgs(Grid grid, Graphics graphics, Cell cell, Rectangle bounds, Appearance appearance, Font font, string text, Image image)
        {
            _grid = grid;
            Graphics = graphics;
            Cell = cell;
            Bounds = bounds;
            Appearance = appearance;
            Font = font;
            Text = text;
            Image = image;
            ImageSettings = new ImageSettings { Alignment = cell.Column != null ? cell.Column.Appearance.CellImageSettings.Alignment : ContentAlignment.MiddleLeft };
            Parts = PaintPart.All;
        }

        public Graphics Graphics { get; private set; }
        public Cell Cell { get; private set; }
        public Appearance Appearance { get; private set; }
        public Font Font { get; set; }
        public string Text { get; set; }
        public Image Image { get; set; }
        public ImageSettings ImageSettings { get; private set; }
        public PaintPart Parts { get; set; }
        public bool Handled { get; set; }
        public Color HighlightForeColor { get; set; }
        internal Rectangle Bounds { get; private set; }
        internal ContentAlignment TextAlignment { get; set; }
        internal bool Painted { get; private set; }
        internal bool IsHighlighted { get; set; }
        internal Color HighlightBack { get; set; }

        public void PaintBackground()
        {
            if ((Parts & PaintPart.Background) != 0) _grid.PaintCellBackground(this);
            Parts &= ~PaintPart.Background;
        }

        public void PaintAll()
        {
            PaintBackground();
            _grid.PaintCellContent(this);
            Parts = PaintPart.None;
            Painted = true;
        }
    }

    /// <summary>Painting of one column caption; PaintAll paints the parts still in Parts.</summary>
    public class PaintColumnCaptionEventArgs : EventArgs
    {
        readonly Grid _grid;

        internal PaintColumnCaptionEventArgs(Grid grid, Graphics graphics, Column column, Rectangle virtualBounds, Rectangle visibleBounds)
        {
            _grid = grid;
            Graphics = graphics;
            Column = column;
            VirtualBounds = virtualBounds;
            VisibleBounds = visibleBounds;
            Parts = PaintPart.All;
        }

        public Graphics Graphics { get; private set; }
        public Column Column { get; private set; }
        public Rectangle VirtualBounds { get; private set; }
        public Rectangle VisibleBounds { get; private set; }
        public PaintPart Parts { get; set; }
        public bool Handled { get; set; }

        public void PaintAll()
        {
            _grid.PaintCaption(this);
            Parts = PaintPart.None;
        }
    }

    /// <summary>Painting of a group row.</summary>
    public class PaintGroupRowEventArgs : EventArgs
    {
        readonly Grid _grid;

        internal PaintGroupRowEventArgs(Grid grid, Graphics graphics, Row row, Rectangle bounds, Appearance appearance, Font font, string text)
        {
            _grid = grid;
            Graphics = graphics;
            Row = row;
            Bounds = bounds;
            Appearance = appearance;
            Font = font;
            Text = text;
        }

        public Graphics Graphics { get; private set; }
        public Row Row { get; private set; }
        public Appearance Appearance { get; private set; }
        public Font Font { get; set; }
        public string Text { get; set; }
        public bool Handled { get; set; }
        internal Rectangle Bounds { get; private set; }
        internal bool Painted { get; private set; }

        /// <summary>The value that the rows of this group share.</summary>
        public object Value { get { return Row.GroupValue; } }

        public void PaintAll()
        {
            if (Painted) return;
            Painted = true;
            _grid.PaintGroupRowDefault(this);
        }
    }

    /// <summary>One printed page; the handler may draw titles in the margins.</summary>
    public class PrintGridPageEventArgs : EventArgs
    {
        internal PrintGridPageEventArgs(Graphics graphics, Rectangle pageBounds, Rectangle marginBounds, int pageNumber, int pagesCount)
        {
            Graphics = graphics;
            PageBounds = pageBounds;
            MarginBounds = marginBounds;
            PageNumber = pageNumber;
            PagesCount = pagesCount;
        }

        public Graphics Graphics { get; private set; }
        public Rectangle PageBounds { get; private set; }
        public Rectangle MarginBounds { get; private set; }
        public int PageNumber { get; private set; }
        public int PagesCount { get; private set; }
    }
}
