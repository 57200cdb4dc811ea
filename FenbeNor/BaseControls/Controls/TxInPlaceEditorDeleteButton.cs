using Dapfor.Net.Editors;
using Dapfor.Net.Ui;

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// In-grid delete button: a user click on the cell removes its row from the grid.
    /// </summary>
    public class TxInPlaceEditorDeleteButton : UITypeEditorEx
    {
        public override StopEditReason EditCell(IGridEditorService service, Cell cell, StartEditReason reason)
        {
            if (cell.Row != null && StartEditReason.UserOpen == reason)
            {
                cell.Row.Remove();
            }
            return StopEditReason.EditCanceled;
        }
    }
}
