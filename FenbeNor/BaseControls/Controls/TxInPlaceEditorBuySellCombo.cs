using System;
using System.Windows.Forms;
using Dapfor.Net.Editors;
using Dapfor.Net.Ui;
using DevExpress.XtraEditors;

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// In-grid editor for a cell holding an order side (BUY or SELL), picked from a
    /// TxBuySellCombo. The cell keeps its value when nothing is picked.
    /// </summary>
    public class TxInPlaceEditorBuySellCombo : UITypeEditorEx
    {
        /// <summary>
        /// The lookup shown in the cell.
        /// </summary>
        protected virtual LookUpEdit CreateEditor()
        {
            return new TxBuySellCombo { EnableAutoFocus = false };
        }

        public override StopEditReason EditCell(IGridEditorService service, Cell cell, StartEditReason reason)
        {
            StopEditReason returnValue = StopEditReason.EditCanceled;

            // Only a user-opened edit on a row shows the editor.
            if (cell.Row != null && StartEditReason.UserOpen == reason)
            {
                using (LookUpEdit control = CreateEditor())
                {
                    control.EditValue = cell.Value;
                    control.Leave += (sender, args) => service.CloseCellControl(StopEditReason.ClickOnGrid);
                    control.KeyUp += (sender, args) =>
                    {
                        if (args.KeyCode == Keys.Return)
                        {
                            service.CloseCellControl(StopEditReason.ClickOnGrid);
                        }
                    };

                    // This blocks until the editor closes; only then is the value read back.
                    returnValue = service.CellEditControl(control, cell.VirtualBounds, reason);
                    if (returnValue != StopEditReason.EditCanceled && control.EditValue != null)
                    {
                        cell.Value = Convert.ChangeType(control.EditValue, cell.DataField.FieldType);
                    }
                }
            }
            return returnValue;
        }
    }
}
