// Stand-in for DevExpress (DevExpress.XtraGrid.Drawing, DevExpress.XtraGrid.Views.Grid.Drawing): written from this project's calls; not the vendor's code.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Drawing
{
    /// <summary>Draws a view; the grid's registrator creates one per view.</summary>
    public class BaseViewPainter
    {
        public BaseViewPainter(BaseView view)
        {
            View = view;
        }

        public BaseView View { get; private set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.Drawing
{
    /// <summary>Drawing context of one grid paint: graphics, cache and the view's info.</summary>
    public class GridViewDrawArgs
    {
        public GridViewDrawArgs(GraphicsCache cache, GridViewInfo viewInfo, Rectangle bounds)
        {
            Cache = cache;
            ViewInfo = viewInfo;
            Bounds = bounds;
        }

        public GraphicsCache Cache { get; private set; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public GridViewInfo ViewInfo { get; private set; }
        public Rectangle Bounds { get; private set; }
    }

    /// <summary>
    /// Draws the cells of a GridView. Each data cell goes through DrawRowCell, which raises
    /// CustomDrawCell and, unless a handler drew the cell, draws its background and text and
    /// highlights the editor's MatchedString.
    /// </summary>
    public class GridPainter : DevExpress.XtraGrid.Drawing.BaseViewPainter
    {
        public GridPainter(GridView view) : base(view)
        {
        }

        public new GridView View
        {
            get { return (GridView)base.View; }
        }

        internal void DrawCell(GridViewDrawArgs e, GridCellInfo cell)
        {
            DrawRowCell(e, cell);
        }

        protected virtual void DrawRowCell(GridViewDrawArgs e, GridCellInfo cell)
        {
            GridView view = (GridView)base.View;
            RowCellCustomDrawEventArgs ce = new RowCellCustomDrawEventArgs(e.Cache, cell.Bounds, cell.Appearance, cell.RowHandle, cell.Column, cell.CellValue, cell.DisplayText, cell);
            view.RaiseCustomDrawCell(ce);
            if (ce.Handled) return;
            DrawCellContent(e.Graphics, cell, ce.DisplayText ?? string.Empty);
        }

        private static void DrawCellContent(Graphics g, GridCellInfo cell, string text)
        {
            Rectangle r = new Rectangle(cell.Bounds.X, cell.Bounds.Y, cell.Bounds.Width - 1, cell.Bounds.Height - 1);
            Color back = cell.Appearance.BackColor.IsEmpty ? SystemColors.Window : cell.Appearance.BackColor;
            Color fore = cell.Appearance.ForeColor.IsEmpty ? SystemColors.WindowText : cell.Appearance.ForeColor;
            Font font = cell.Appearance.Font;
            using (SolidBrush b = new SolidBrush(back)) g.FillRectangle(b, r);
            if (text.Length == 0) return;
            const TextFormatFlags flags = TextFormatFlags.NoPadding | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix;
            int textWidth = TextRenderer.MeasureText(g, text, font, r.Size, flags).Width;
            int x = cell.RightAlign ? Math.Max(r.X + 2, r.Right - 2 - textWidth) : r.X + 2;
            string match = cell.ViewInfo.MatchedString;
            if (!string.IsNullOrEmpty(match))
            {
                int at = cell.ViewInfo.MatchedStringUseContains
                    ? text.IndexOf(match, StringComparison.CurrentCultureIgnoreCase)
                    : (text.StartsWith(match, StringComparison.CurrentCultureIgnoreCase) ? 0 : -1);
                if (at >= 0)
                {
                    int before = at == 0 ? 0 : TextRenderer.MeasureText(g, text.Substring(0, at), font, r.Size, flags).Width;
                    int width = TextRenderer.MeasureText(g, text.Substring(at, Math.Min(match.Length, text.Length - at)), font, r.Size, flags).Width;
                    using (SolidBrush hb = new SolidBrush(Color.Gold))
                        g.FillRectangle(hb, new Rectangle(x + before, r.Y + 2, width, Math.Max(1, r.Height - 4)));
                }
            }
            TextRenderer.DrawText(g, text, font, new Rectangle(x, r.Y, r.Right - x, r.Height), fore, flags | TextFormatFlags.EndEllipsis);
        }
    }
}
