using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// The grid view of the lookup popups (TxRepositoryItemGridLookUpEditEx creates it, and
    /// CustomGridInfoRegistrator under the name "TxGridControl"). CustomGridPainter highlights in
    /// its cells the text typed into the lookup editor.
    /// </summary>
    public class TxGridControl : GridView
    {
        public TxGridControl()
        {
        }

        /// <summary>
        /// The text typed into the lookup editor that filters this popup view.
        /// </summary>
        public string GetExtraFilterText
        {
            get { return ExtraFilterText; }
        }

        /// <summary>
        /// Ties the view to its grid; the registrator calls it for the views it creates.
        /// </summary>
        public void SetGridControlAccessMetod(GridControl grid)
        {
            SetGridControl(grid);
        }
    }
}
