/*
 * Draws one text across several adjacent cells of a row by handling a DevExpress GridView's
 * CustomDrawCell event. Callers register merges with MergeCells, each holding a text, a row index
 * and an ordered list of columns. When the view paints a cell that belongs to a registered merge,
 * the handler widens that cell's bounds to cover the other columns, paints background and text
 * over the span, marks the event handled and restores the clip.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;
using System.Drawing;
using DevExpress.Utils;
using System.Windows.Forms;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Base.ViewInfo;

namespace FenbeNor.Strategy.BaseUI
{
    public class XtraGridViewHandler
    {
        protected GridView view_ = null;
        public GridView View
        {
            get { return view_; }
        }

        /// <summary>
        /// iRowHandle is compared with GetDataSourceRowIndex of each painted row, so it must be a
        /// data-source row index rather than a visible row handle. The order of gridColumns decides
        /// whether the span grows to the left or to the right.
        /// </summary>
        public void MergeCells(string sValue,int iRowHandle, GridColumn[] gridColumns)
        {
            MyMergedCellInfo minfo = new MyMergedCellInfo(sValue, iRowHandle);

            foreach (GridColumn gc in gridColumns)
            {
                minfo.Columns.Add(gc);
            }
            mergedCells.Add(minfo);
        }

        /// <summary>
        /// Searched in insertion order on every cell paint, so when merges overlap, the earliest
        /// matching entry wins.
        /// </summary>
        protected List<MyMergedCellInfo> mergedCells = new List<MyMergedCellInfo>();
        public XtraGridViewHandler(GridView someView)
        {
            view_ = someView;
            view_.CustomDrawCell += new RowCellCustomDrawEventHandler(view_CustomDrawCell);
        }

        private void view_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            Rectangle newBounds = e.Bounds;
            MyMergedCellInfo mcInfo = null;
            foreach (MyMergedCellInfo info in mergedCells)
            {
                if (info.RowHandle == View.GetDataSourceRowIndex(e.RowHandle)
                    && info.Columns.Contains(e.Column))
                {
                    mcInfo = info;
                    break;
                }
            }
            if (mcInfo != null)
            {
                int leftBound = 0;
                {
                    RectangleF rec = e.Graphics.ClipBounds;
                    if (mcInfo != null)
                    {
                        // Example: columns [A,B,C] with widths 50, 60 and 70, painting B at X=100
                        // with width 60. A precedes B, so X becomes 50 and width 110; C follows,
                        // so width becomes 180. Each member cell paints the same full span.
                        foreach (GridColumn gc in mcInfo.Columns)
                        {
                            if (gc != e.Column)
                            {
                                if (mcInfo.Columns.IndexOf(gc) > mcInfo.Columns.IndexOf(e.Column))
                                {
                                    newBounds.Width += gc.Width;
                                }
                                else
                                {
                                    newBounds.X -= gc.Width;
                                    newBounds.Width += gc.Width;
                                }
                            }
                        }
                        e.DisplayText = mcInfo.DisplayText;

                        // Keeps the current clip's left edge if it is at or right of the cell;
                        // otherwise starts 4 pixels left of the cell.
                        leftBound = (int)rec.X >= e.Bounds.X ? (int)rec.X : e.Bounds.X - 4;

                        // Only when the view is scrolled horizontally is the clip replaced by one
                        // as wide as the merged span.
                        if (View.LeftCoord > 0)
                        {
                            e.Cache.ClipInfo.SetClip(new Rectangle(leftBound, (int)rec.Y, newBounds.Width, (int)rec.Height));
                        }

                        GridRowInfo rowInfo = (e.Cell as GridCellInfo).RowInfo as GridRowInfo;
                        IndentInfoCollection lines = rowInfo.Lines;
                        foreach (IndentInfo line in lines)
                        {
                            // Indent lines lying inside the merged rectangle, with X adjusted by
                            // LeftCoord, get their content offset by minus their own position.
                            if (newBounds.X <= line.Bounds.X - View.LeftCoord)
                            {
                                if (newBounds.Width + newBounds.X >= line.Bounds.X - View.LeftCoord)
                                {
                                    if (line.Bounds.Y <= newBounds.Y)
                                    {
                                        if (line.Bounds.Y + line.Bounds.Height >= newBounds.Y)
                                        {
                                            line.OffsetContent(-line.Bounds.X, -line.Bounds.Y);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Painting over newBounds and setting Handled stops the view from drawing this
                    // cell in the default way.
                    e.Appearance.DrawBackground(e.Cache, newBounds);
                    e.Appearance.DrawString(e.Cache, e.DisplayText, newBounds);
                    e.Handled = true;
                    // Restores the clip captured before drawing, so later cells paint within their
                    // own area.
                    e.Cache.ClipInfo.SetClip(new Rectangle((int)rec.X, (int)rec.Y, (int)rec.Width, (int)rec.Height));

                }
            }

        }
    }

}
