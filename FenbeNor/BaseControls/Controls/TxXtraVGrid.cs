using DevExpress.XtraVerticalGrid;

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// The application's vertical (property) grid, a DevExpress VGridControl.
    /// </summary>
    public class TxXtraVGrid : VGridControl
    {
    }
}
