using DevExpress.XtraGrid;

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// The application's data grid, a DevExpress GridControl.
    /// </summary>
    public class TxXtraGrid : GridControl
    {
    }
}
