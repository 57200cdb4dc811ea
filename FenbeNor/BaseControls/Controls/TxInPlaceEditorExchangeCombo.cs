using DevExpress.XtraEditors;

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// In-grid editor for a cell holding an exchange, picked from an ExchangeCombo over the
    /// active exchanges; it edits like TxInPlaceEditorBuySellCombo.
    /// </summary>
    public class TxInPlaceEditorExchangeCombo : TxInPlaceEditorBuySellCombo
    {
        protected override LookUpEdit CreateEditor()
        {
            ExchangeCombo control = new ExchangeCombo { EnableAutoFocus = false };
            control.BindControl();
            return control;
        }
    }
}
