using DevExpress.XtraEditors;

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// The splitter bar between a panel's navigation list and its content, a DevExpress
    /// SplitterControl.
    /// </summary>
    public class TxSplitControl : SplitterControl
    {
    }
}
