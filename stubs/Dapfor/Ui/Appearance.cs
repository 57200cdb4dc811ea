// Stand-in for Dapfor (Dapfor.Net.Ui): written from this project's calls; not the vendor's code.
using System;
using System.Drawing;

namespace Dapfor.Net.Ui
{
    public enum GradientDirection
    {
        Vertical,
        LeftToRight,
        OrientedLeft
    }

    /// <summary>Colours of a grid part. Color.Empty means "not set": the part takes the colour of the level above.</summary>
    public class Appearance
    {
        Color _foreColor;
        Color _backColor;
        Color _gradientEndBackColor;
        bool _gradientEnabled;
        GradientDirection _gradientDirection;

        internal Action Changed;

        public Appearance()
        {
        }

        public Appearance(Color foreColor, Color backColor)
        {
            _foreColor = foreColor;
            _backColor = backColor;
        }

        public Appearance(Color foreColor, Color backColor, bool gradientEnabled, Color gradientEndBackColor, GradientDirection gradientDirection)
            : this(foreColor, backColor)
        {
            _gradientEnabled = gradientEnabled;
            _gradientEndBackColor = gradientEndBackColor;
            _gradientDirection = gradientDirection;
        }

        public Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; Raise(); }
        }

        public Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; Raise(); }
        }

        public Color GradientEndBackColor
        {
            get { return _gradientEndBackColor; }
            set { _gradientEndBackColor = value; Raise(); }
        }

        public bool GradientEnabled
        {
            get { return _gradientEnabled; }
            set { _gradientEnabled = value; Raise(); }
        }

        public GradientDirection GradientDirection
        {
            get { return _gradientDirection; }
            set { _gradientDirection = value; Raise(); }
        }

        void Raise()
        {
            Action changed = Changed;
            if (changed != null) changed();
        }

        internal Appearance Clone()
        {
            return new Appearance(_foreColor, _backColor, _gradientEnabled, _gradientEndBackColor, _gradientDirection);
        }

        /// <summary>Fills what this appearance leaves unset from another one.</summary>
        internal void Inherit(Appearance from)
        {
            if (from == null) return;
            if (_foreColor.IsEmpty) _foreColor = from._foreColor;
            if (_backColor.IsEmpty)
            {
                _backColor = from._backColor;
                if (!_gradientEnabled)
                {
                    _gradientEnabled = from._gradientEnabled;
                    _gradientEndBackColor = from._gradientEndBackColor;
                    _gradientDirection = from._gradientDirection;
                }
            }
        }

        internal void Fill(Graphics g, Rectangle r)
        {
            if (r.Width <= 0 || r.Height <= 0 || _backColor.IsEmpty || _backColor.A == 0 && !_gradientEnabled) return;
            if (_gradientEnabled && !_gradientEndBackColor.IsEmpty)
            {
                float angle = _gradientDirection == GradientDirection.Vertical ? 90f : _gradientDirection == GradientDirection.OrientedLeft ? 180f : 0f;
                using (var brush = new System.Drawing.Drawing2D.LinearGradientBrush(r, _backColor, _gradientEndBackColor, angle))
                    g.FillRectangle(brush, r);
            }
            else
            {
                using (var brush = new SolidBrush(_backColor))
                    g.FillRectangle(brush, r);
            }
        }
    }

    /// <summary>Where an image sits in its cell.</summary>
    public class ImageSettings
    {
        public ImageSettings()
        {
            Alignment = ContentAlignment.MiddleLeft;
        }

        public ContentAlignment Alignment { get; set; }
    }

    /// <summary>How the text of a cell is laid out.</summary>
    public class TextSettings
    {
        public bool Wrapping { get; set; }
    }

    /// <summary>The grid's own colours and lines.</summary>
    public class GridAppearance
    {
        readonly Grid _grid;
        Appearance _oddRows, _evenRows, _columnPanel, _groupPanel, _groupRows;
        bool _horizontalLines = true, _verticalLines = true, _horizontalFullSizeLines;
        Color _horizontalLinesColor = Color.LightGray, _verticalLinesColor = Color.LightGray;

        internal GridAppearance(Grid grid)
        {
            _grid = grid;
            OddRows = new Appearance(SystemColors.WindowText, SystemColors.Window);
            EvenRows = new Appearance(SystemColors.WindowText, SystemColors.Window);
            ColumnPanel = new Appearance(SystemColors.ControlText, SystemColors.Control);
            GroupPanel = new Appearance(SystemColors.ControlText, SystemColors.Control);
            GroupRows = new Appearance(SystemColors.ControlText, SystemColors.ControlLight);
        }

        public Appearance OddRows { get { return _oddRows; } set { _oddRows = Own(value); } }
        public Appearance EvenRows { get { return _evenRows; } set { _evenRows = Own(value); } }
        public Appearance ColumnPanel { get { return _columnPanel; } set { _columnPanel = Own(value); } }
        public Appearance GroupPanel { get { return _groupPanel; } set { _groupPanel = Own(value); } }
        public Appearance GroupRows { get { return _groupRows; } set { _groupRows = Own(value); } }

        public bool HorizontalLines { get { return _horizontalLines; } set { _horizontalLines = value; _grid.InvalidateSafe(); } }
        public bool VerticalLines { get { return _verticalLines; } set { _verticalLines = value; _grid.InvalidateSafe(); } }
        public bool HorizontalFullSizeLines { get { return _horizontalFullSizeLines; } set { _horizontalFullSizeLines = value; _grid.InvalidateSafe(); } }
        public Color HorizontalLinesColor { get { return _horizontalLinesColor; } set { _horizontalLinesColor = value; _grid.InvalidateSafe(); } }
        public Color VerticalLinesColor { get { return _verticalLinesColor; } set { _verticalLinesColor = value; _grid.InvalidateSafe(); } }

        Appearance Own(Appearance value)
        {
            value = value ?? new Appearance();
            value.Changed = _grid.InvalidateSafe;
            _grid.InvalidateSafe();
            return value;
        }
    }

    /// <summary>Fonts and colours of one header level.</summary>
    public class HeaderAppearance
    {
        readonly Header _header;
        Appearance _columnPanel, _evenRows, _oddRows;
        Font _columnCaptionFont, _rowFont;

        internal HeaderAppearance(Header header)
        {
            _header = header;
            ColumnPanel = new Appearance();
            EvenRows = new Appearance();
            OddRows = new Appearance();
        }

        public Font ColumnCaptionFont
        {
            get { return _columnCaptionFont ?? (_header.Grid != null ? _header.Grid.Font : System.Windows.Forms.Control.DefaultFont); }
            set { _columnCaptionFont = value; _header.Invalidate(); }
        }

        public Font RowFont
        {
            get { return _rowFont ?? (_header.Grid != null ? _header.Grid.Font : System.Windows.Forms.Control.DefaultFont); }
            set { _rowFont = value; _header.Invalidate(); }
        }

        public Appearance ColumnPanel { get { return _columnPanel; } set { _columnPanel = Own(value); } }
        public Appearance EvenRows { get { return _evenRows; } set { _evenRows = Own(value); } }
        public Appearance OddRows { get { return _oddRows; } set { _oddRows = Own(value); } }

        Appearance Own(Appearance value)
        {
            value = value ?? new Appearance();
            value.Changed = _header.Invalidate;
            _header.Invalidate();
            return value;
        }
    }

    /// <summary>Caption and cell looks of one column. Empty colours and null fonts mean "from the header or grid".</summary>
    public class ColumnAppearance
    {
        readonly Column _column;
        Appearance _captionColor;
        Font _captionFont, _cellFont;
        ContentAlignment? _captionTextAlignment, _cellTextAlignment;
        Color _cellBackColor, _cellForeColor;

        internal ColumnAppearance(Column column)
        {
            _column = column;
            CaptionColor = new Appearance();
            CellImageSettings = new ImageSettings();
            CellTextSettings = new TextSettings();
        }

        public Appearance CaptionColor
        {
            get { return _captionColor; }
            set
            {
                _captionColor = value ?? new Appearance();
                _captionColor.Changed = _column.Invalidate;
                _column.Invalidate();
            }
        }

        public Font CaptionFont { get { return _captionFont; } set { _captionFont = value; _column.Invalidate(); } }
        public Font CellFont { get { return _cellFont ?? (_column.Header != null ? _column.Header.Appearance.RowFont : System.Windows.Forms.Control.DefaultFont); } set { _cellFont = value; _column.InvalidateCells(); } }
        public ContentAlignment? CaptionTextAlignment { get { return _captionTextAlignment; } set { _captionTextAlignment = value; _column.Invalidate(); } }
        public ContentAlignment? CellTextAlignment { get { return _cellTextAlignment; } set { _cellTextAlignment = value; _column.InvalidateCells(); } }
        public Color CellBackColor { get { return _cellBackColor; } set { _cellBackColor = value; _column.InvalidateCells(); } }
        public Color CellForeColor { get { return _cellForeColor; } set { _cellForeColor = value; _column.InvalidateCells(); } }
        public ImageSettings CellImageSettings { get; private set; }
        public TextSettings CellTextSettings { get; private set; }
    }
}
