using DevExpress.XtraLayout;

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// The layout container of the application's panels and forms (a DevExpress LayoutControl).
    /// Focus moves between its items on Enter through TxProcessControlAutoFocus, which looks for
    /// this exact type.
    /// </summary>
    public class TxLayoutControl : LayoutControl
    {
    }
}
