using DevExpress.XtraEditors;

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// The application's numeric spin editor, a DevExpress SpinEdit.
    /// </summary>
    public class TxSpinEdit : SpinEdit
    {
    }
}
