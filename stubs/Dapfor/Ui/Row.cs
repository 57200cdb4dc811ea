// Stand-in for Dapfor (Dapfor.Net.Ui): written from this project's calls; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using Dapfor.Net.Data;
using Dapfor.Net.Formats;

namespace Dapfor.Net.Ui
{
    /// <summary>A row of the grid: a data object (or a group of them) at one hierarchy level.</summary>
    public class Row
    {
        internal readonly List<Row> ChildList = new List<Row>();
        internal readonly Dictionary<string, CellState> CellStates = new Dictionary<string, CellState>(StringComparer.Ordinal);
        readonly DataAccessor _accessor;
        Appearance _appearance;
        int _height = -1;
        bool _expanded = true;

        internal Row(Grid grid, Row parent, object dataObject)
        {
            Grid = grid;
            Parent = parent;
            _accessor = new DataAccessor(dataObject);
            DataSourceIndex = -1;
            Visible = true;
        }

        /// <summary>A group row: the rows below share this value of the column.</summary>
        internal Row(Grid grid, Row parent, Column groupColumn, object groupValue)
            : this(grid, parent, null)
        {
            GroupColumn = groupColumn;
            GroupValue = groupValue;
        }

        public Grid Grid { get; private set; }
        public Row Parent { get; internal set; }
        internal ObjectWatch Watch;
        internal RowSource ChildSource;
        public object DataObject { get { return _accessor.DataObject; } }
        public IDataAccessor DataAccessor { get { return _accessor; } }
        internal DataAccessor Accessor { get { return _accessor; } }

        public bool IsGroup { get { return GroupColumn != null; } }
        internal Column GroupColumn { get; private set; }
        internal object GroupValue { get; private set; }

        /// <summary>Hierarchy level of the data: group rows take the level of the rows they group.</summary>
        internal int Level
        {
            get
            {
                int level = 0;
                for (Row p = Parent; p != null; p = p.Parent)
                    if (!p.IsGroup) level++;
                return level;
            }
        }

        /// <summary>The header whose columns this row shows.</summary>
        public Header Header { get { return Grid.HeaderOfLevel(Level); } }

        public IList<Row> Children { get { return new ReadOnlyCollection<Row>(ChildList); } }

        /// <summary>The children that pass the filters.</summary>
        public IList<Row> VisibleChildren { get { return ChildList.Where(c => c.Visible).ToList(); } }

        /// <summary>Place in the data source, -1 for rows that come from elsewhere.</summary>
        public int DataSourceIndex { get; internal set; }

        public RowDockStyle Dock { get; set; }
        public object Tag { get; set; }

        /// <summary>False while a filter hides the row.</summary>
        public bool Visible { get; internal set; }

        public bool Expanded
        {
            get { return _expanded; }
            set { Grid.Run(() => Grid.SetExpanded(this, value)); }
        }

        internal bool ExpandedState { get { return _expanded; } set { _expanded = value; } }

        /// <summary>Place among the rows on screen (scrolled or not), -1 when not shown.</summary>
        public int VisibleIndex { get { return Grid.VisibleIndexOf(this); } }

        /// <summary>The next row shown, or null.</summary>
        public Row NextVisible
        {
            get
            {
                int index = VisibleIndex;
                return index >= 0 && index + 1 < Grid.Rows.Count ? Grid.Rows[index + 1] : null;
            }
        }

        /// <summary>True when the row is inside the part of the grid that is scrolled into view.</summary>
        public bool IsInVisibleBounds { get { return Grid.IsInVisibleBounds(this); } }

        public int Height
        {
            get { return _height > 0 ? _height : Grid.DefaultRowHeight(this); }
            set { _height = value; Grid.OnLayoutChanged(); }
        }

        public bool Selected
        {
            get { return Grid.IsSelected(this); }
            set { Grid.Run(() => Grid.SetSelected(this, value)); }
        }

        public bool Focused
        {
            get { return Grid.FocusedRow == this; }
            set { Grid.Run(() => Grid.SetFocused(this, value)); }
        }

        /// <summary>Colours of the whole row; Color.Empty takes the grid's even/odd colours.</summary>
        public Appearance Appearance
        {
            get
            {
                if (_appearance == null) _appearance = new Appearance { Changed = Invalidate };
                return _appearance;
            }
        }

        internal Appearance AppearanceOrNull { get { return _appearance; } }

        /// <summary>The cell of the header column at this index; null when the header has no such column.</summary>
        public Cell this[int index]
        {
            get
            {
                Header header = Header;
                if (header == null || index < 0 || index >= header.Count) return null;
                Column column = header[index];
                return new Cell(this, column, column.Id);
            }
        }

        /// <summary>The cell of this field id: a column's or a data field's; null when there is neither.</summary>
        public Cell this[string id]
        {
            get
            {
                Header header = Header;
                Column column = header != null ? header[id] : null;
                if (column == null && _accessor[id] == null) return null;
                return new Cell(this, column, id);
            }
        }

        public void EnsureVisible()
        {
            Grid.EnsureVisible(this);
        }

        /// <summary>Fits the height to the tallest text of the row's cells.</summary>
        public void Adjust()
        {
            Height = Grid.MeasureRowHeight(this);
        }

        /// <summary>Takes the row out of the grid (and its data object out of the bound list).</summary>
        public void Remove()
        {
            Grid.RemoveRow(this);
        }

        internal CellState State(string id, bool create)
        {
            CellState state;
            if (!CellStates.TryGetValue(id, out state) && create) CellStates[id] = state = new CellState();
            return state;
        }

        /// <summary>Repaints the row.</summary>
        public void Invalidate()
        {
            Grid.InvalidateSafe();
        }
    }

    /// <summary>What a cell keeps beyond its value: colours, image, text, highlight, tooltip.</summary>
    internal sealed class CellState
    {
        public Appearance Appearance;
        public Image Image;
        public string Text;
        public bool TextSet;
        public DateTime HighlightStart, HighlightEnd;
        public Color HighlightBack, HighlightFore;
    }

    /// <summary>A cell: the value of one field of a row.</summary>
    public class Cell
    {
        readonly string _id;

        internal Cell(Row row, Column column, string id)
        {
            Row = row;
            Column = column;
            _id = id;
        }

        public Row Row { get; private set; }

        /// <summary>The column, or null for a data field that no column shows.</summary>
        public Column Column { get; private set; }

        internal string Id { get { return _id; } }

        public IDataField DataField { get { return Row.Accessor[_id]; } }

        public object Value
        {
            get
            {
                if (Row.IsGroup) return Column == Row.GroupColumn ? Row.GroupValue : null;
                IDataField dataField = DataField;
                return dataField != null ? dataField.Value : null;
            }
            set
            {
                IDataField dataField = DataField;
                if (dataField == null) throw new InvalidOperationException("Row has no field '" + _id + "'.");
                dataField.Value = value;
                Row.Grid.OnCellValueSet(Row, dataField);
            }
        }

        /// <summary>The text shown: a text set on the cell, else the value through the column's or the field's format.</summary>
        public string Text
        {
            get
            {
                CellState state = Row.State(_id, false);
                if (state != null && state.TextSet) return state.Text;
                return Row.Grid.FormatCell(this);
            }
            set
            {
                CellState state = Row.State(_id, true);
                state.Text = value;
                state.TextSet = true;
                Row.Invalidate();
            }
        }

        public Image Image
        {
            get
            {
                CellState state = Row.State(_id, false);
                return state != null ? state.Image : null;
            }
            set
            {
                Row.State(_id, true).Image = value;
                Row.Invalidate();
            }
        }

        /// <summary>Colours of this cell alone; Color.Empty takes the row's, column's or grid's.</summary>
        public Appearance Appearance
        {
            get
            {
                CellState state = Row.State(_id, true);
                if (state.Appearance == null) state.Appearance = new Appearance { Changed = Row.Invalidate };
                return state.Appearance;
            }
        }

        /// <summary>The cell's rectangle in client coordinates, also when it is scrolled out of view.</summary>
        public Rectangle VirtualBounds { get { return Row.Grid.CellBounds(this); } }

        /// <summary>Paints the cell in these colours for the given time.</summary>
        public void Highlight(TimeSpan duration, Color backColor)
        {
            Highlight(duration, backColor, Color.Empty);
        }

        public void Highlight(TimeSpan duration, Color backColor, Color foreColor)
        {
            CellState state = Row.State(_id, true);
            DateTime now = DateTime.UtcNow;
            state.HighlightStart = now;
            state.HighlightEnd = duration > TimeSpan.Zero ? now + duration : now;
            state.HighlightBack = backColor;
            state.HighlightFore = foreColor;
            Row.Grid.OnHighlight(Row);
        }

        /// <summary>Shows a tooltip on the cell for the given time.</summary>
        public void ShowTooltip(string text, TimeSpan duration)
        {
            Row.Grid.ShowCellTooltip(this, text, duration);
        }
    }

    /// <summary>The rows shown by the grid, top to bottom (children of expanded rows included).</summary>
    public class RowCollection : IEnumerable<Row>
    {
        readonly Grid _grid;

        internal RowCollection(Grid grid)
        {
            _grid = grid;
        }

        public int Count { get { return _grid.Shown.Count; } }

        /// <summary>The row at the visible index, or null outside the range (callers scan up to Count).</summary>
        public Row this[int visibleIndex] { get { List<Row> shown = _grid.Shown; return visibleIndex >= 0 && visibleIndex < shown.Count ? shown[visibleIndex] : null; } }

        /// <summary>The first row in view, or null.</summary>
        public Row TopVisibleRow { get { return _grid.TopRow; } }

        /// <summary>Adds a top-level row for the data object (an IDataAccessor adds its data object).</summary>
        public Row Add(object dataObject)
        {
            return _grid.AddRow(null, dataObject is IDataAccessor ? ((IDataAccessor)dataObject).DataObject : dataObject, -1);
        }

        /// <summary>Removes every row; the items now in the bound list get no rows, later ones do.</summary>
        public void Clear()
        {
            _grid.ClearRows();
        }

        public void ExpandAll()
        {
            _grid.SetAllExpanded(true);
        }

        public void CollapseAll()
        {
            _grid.SetAllExpanded(false);
        }

        public IEnumerator<Row> GetEnumerator()
        {
            return _grid.Shown.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>The rows made for the items of the data source, in the source's order.</summary>
    public class DataSourceRowCollection : IEnumerable<Row>
    {
        readonly Grid _grid;

        internal DataSourceRowCollection(Grid grid)
        {
            _grid = grid;
        }

        public int Count { get { return _grid.TopRows.Count(r => r.DataSourceIndex >= 0); } }

        public IEnumerator<Row> GetEnumerator()
        {
            return _grid.TopRows.Where(r => r.DataSourceIndex >= 0).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
