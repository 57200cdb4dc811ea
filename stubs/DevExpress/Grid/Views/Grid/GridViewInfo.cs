// Stand-in for DevExpress (DevExpress.XtraGrid.Views.Base.ViewInfo, DevExpress.XtraGrid.Views.Grid.ViewInfo): written from this project's calls; not the vendor's code.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
    /// <summary>Layout information of a view.</summary>
    public class BaseViewInfo
    {
        public BaseViewInfo(BaseView view)
        {
            View = view;
        }

        public BaseView View { get; private set; }
    }

    /// <summary>Graphics to measure with while the view is not painting.</summary>
    public class ViewGraphicsInfo
    {
        private static Bitmap _bitmap;
        private static Graphics _graphics;

        public Graphics Graphics
        {
            get
            {
                if (_graphics == null)
                {
                    _bitmap = new Bitmap(1, 1);
                    _graphics = Graphics.FromImage(_bitmap);
                }
                return _graphics;
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>Layout information of a GridView: its appearances, row area and cell appearance rules.</summary>
    public class GridViewInfo : BaseViewInfo
    {
        public GridViewInfo(GridView view) : base(view)
        {
            GInfo = new ViewGraphicsInfo();
            ViewRects = new GridViewRects(view.GetRowsBounds());
        }

        public new GridView View
        {
            get { return (GridView)base.View; }
        }

        public ViewGraphicsInfo GInfo { get; private set; }

        public GridViewAppearances PaintAppearance
        {
            get { return View.Appearance; }
        }

        /// <summary>Indent of one group level, in pixels.</summary>
        public int PreviewIndent
        {
            get { return GridView.GroupLevelIndent; }
        }

        public GridViewRects ViewRects { get; private set; }

        /// <summary>Gives the cell the colours of its State: selection colours only when Selected or Focused.</summary>
        public virtual void UpdateCellAppearance(GridCellInfo cell)
        {
            bool selected = (cell.State & (GridRowCellState.Selected | GridRowCellState.Focused)) != 0;
            AppearanceObject appearance = new AppearanceObject();
            appearance.BackColor = selected ? cell.SelectionBackColor : cell.NormalBackColor;
            appearance.ForeColor = selected ? cell.SelectionForeColor : cell.NormalForeColor;
            if (cell.Appearance != null) appearance.Font = cell.Appearance.Font;
            cell.Appearance = appearance;
        }
    }

    /// <summary>Rectangles of the view's areas.</summary>
    public class GridViewRects
    {
        public GridViewRects(Rectangle rows)
        {
            Rows = rows;
        }

        /// <summary>The area of the rows (below the headers, right of the indicator).</summary>
        public Rectangle Rows { get; private set; }
    }

    /// <summary>A line drawn in a row's indent.</summary>
    public class IndentInfo
    {
        public IndentInfo(Rectangle bounds)
        {
            Bounds = bounds;
        }

        public Rectangle Bounds { get; private set; }

        public void OffsetContent(int x, int y)
        {
            Rectangle r = Bounds;
            r.Offset(x, y);
            Bounds = r;
        }
    }

    public class IndentInfoCollection : List<IndentInfo>
    {
    }

    /// <summary>One shown row.</summary>
    public class GridRowInfo
    {
        public GridRowInfo(int rowHandle, Rectangle bounds)
        {
            RowHandle = rowHandle;
            Bounds = bounds;
            Lines = new IndentInfoCollection();
        }

        public int RowHandle { get; private set; }
        public Rectangle Bounds { get; private set; }
        /// <summary>The group indent lines of the row (none are drawn by the stand-in).</summary>
        public IndentInfoCollection Lines { get; private set; }
    }

    /// <summary>A group row: the column it groups by and the text it shows.</summary>
    public class GridGroupRowInfo : GridRowInfo
    {
        public GridGroupRowInfo(int rowHandle, Rectangle bounds, GridColumn column, int level, string groupText)
            : base(rowHandle, bounds)
        {
            Column = column;
            Level = level;
            GroupText = groupText;
        }

        public GridColumn Column { get; private set; }
        public int Level { get; private set; }
        public string GroupText { get; set; }
    }

    /// <summary>One data cell being drawn.</summary>
    public class GridCellInfo
    {
        public GridCellInfo(GridRowInfo rowInfo, GridColumn column, Rectangle bounds, object cellValue, string displayText)
        {
            RowInfo = rowInfo;
            Column = column;
            Bounds = bounds;
            CellValue = cellValue;
            DisplayText = displayText;
            ViewInfo = new BaseEditViewInfo();
        }

        public GridRowInfo RowInfo { get; private set; }
        public int RowHandle { get { return RowInfo.RowHandle; } }
        public GridColumn Column { get; private set; }
        public Rectangle Bounds { get; private set; }
        public object CellValue { get; private set; }
        public string DisplayText { get; internal set; }
        public GridRowCellState State { get; set; }
        public AppearanceObject Appearance { get; set; }
        /// <summary>The cell editor's view info (match highlighting).</summary>
        public BaseEditViewInfo ViewInfo { get; private set; }

        internal bool RightAlign;
        internal Color NormalBackColor;
        internal Color NormalForeColor;
        internal Color SelectionBackColor;
        internal Color SelectionForeColor;
    }

    /// <summary>What lies under a point of the grid.</summary>
    public class GridHitInfo
    {
        public GridHitInfo()
        {
            RowHandle = GridControl.InvalidRowHandle;
        }

        public int RowHandle { get; internal set; }
        public GridColumn Column { get; internal set; }
        /// <summary>Over a row: a cell, a group row or the row indicator.</summary>
        public bool InRow { get; internal set; }
        /// <summary>Over a data cell.</summary>
        public bool InRowCell { get; internal set; }
    }
}
