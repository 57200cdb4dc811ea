/*
 * Replaces the grid's default view with a TxGridControl view and paints its cells so that text
 * matching the view's GetExtraFilterText is highlighted. When views are registered,
 * CustomGridControl adds CustomGridInfoRegistrator, and CreateDefaultView then asks for the view
 * by the name that registrator reports. The registrator builds the view, hands it the grid and
 * supplies CustomGridPainter for drawing its cells.
 */
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraGrid.Views.Grid.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

namespace FenbeNor.BaseControls.Controls
{
    #region Class CustomGridControl
    /// <summary>
    /// Hidden from the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class CustomGridControl : GridControl
    {
        public CustomGridControl()
        {
        }
        protected override void RegisterAvailableViewsCore(InfoCollection collection)
        {
            base.RegisterAvailableViewsCore(collection);
            // Registering this makes the name "TxGridControl" resolvable by CreateView below.
            collection.Add(new CustomGridInfoRegistrator());
        }
        protected override BaseView CreateDefaultView()
        {
            // The string must match CustomGridInfoRegistrator.ViewName for that registrator to
            // supply the view.
            return CreateView("TxGridControl");
        }
    }
    #endregion

    #region Class CustomGridPainter
    public class CustomGridPainter : GridPainter
    {
        public CustomGridPainter(GridView view) : base(view) { }

        public virtual TxGridControl View {
            // The cast succeeds for views built by CustomGridInfoRegistrator, which creates only
            // TxGridControl.
            get { return (TxGridControl)base.View; }
        }

        protected override void DrawRowCell(GridViewDrawArgs e, GridCellInfo cell)
        {
            // Matching the filter text anywhere in the cell, not only at its start, highlights it
            // in every cell. Resetting the state makes selected or focused rows draw like other
            // rows, and UpdateCellAppearance recomputes the appearance for that state before base
            // drawing.
            cell.ViewInfo.MatchedStringUseContains = true;
            cell.ViewInfo.MatchedString = View.GetExtraFilterText;
            cell.State = GridRowCellState.Default;
            e.ViewInfo.UpdateCellAppearance(cell);
            base.DrawRowCell(e, cell);
        }
    }

    #endregion

    #region Class CustomGridInfoRegistrator
    public class CustomGridInfoRegistrator : GridInfoRegistrator
    {
        public CustomGridInfoRegistrator()
        {
        }
        public override BaseViewPainter CreatePainter(BaseView view)
        {
            return new CustomGridPainter(view as GridView);
        }

        public override string ViewName { get { return "TxGridControl"; } }
        public override BaseView CreateView(GridControl grid)
        {
            TxGridControl view = new TxGridControl();
            view.SetGridControlAccessMetod(grid);
            return view;
        }
    }
    #endregion
}
