using DevExpress.XtraBars.Ribbon;

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// The main window's ribbon menu, a DevExpress RibbonControl.
    /// </summary>
    public class TxRibbonControl : RibbonControl
    {
    }
}
