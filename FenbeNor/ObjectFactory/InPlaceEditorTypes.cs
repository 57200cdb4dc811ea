namespace FenbeNor.ObjectFactory
{
    /// <summary>
    /// Defines defferent types for InPlaceEditor like Button, CheckBox
    /// </summary>
    public enum InPlaceEditorTypes
    {
        /// <summary>
        /// None is the zero value, so an editor type left unset means no in-place editor.
        /// </summary>
        None,
        InPlaceEditorBuySellCombo,
        InPlaceEditorExchangeCombo,
        InPlaceEditorCheckBox,
        InPlaceEditorDeleteButton,
        BuySellEditor,
        ExchangeEditor,
        Checkbox,
        Button
    }
}
