/*
 * Declares the callback signatures used for events across the object layer. All but
 * DisplayDialogCallback return void; DisplayDialogCallback returns a DialogResult.
 */
using System;
using Dapfor.Net.Data;

namespace FenbeNor.ObjectFactory
{
    public delegate void AbortModification(object sender, EventArgs e);

    public delegate void ActivePanelChanged(object OldItem, object NewItem);

    public delegate void AddButtonClick(string Exchange, string UniqueSymbol);

    public delegate void BatchOrderConfirmed(int Index, string Status);

    /// <summary>
    /// Hands over the whole batch as a ThreadSafeBindingList from Dapfor.Net.Data, together with a
    /// type string.
    /// </summary>
    public delegate void BatchUploadOperationCompeled(ThreadSafeBindingList<Transactional.Orders> Item, string Type);

    public delegate void BindInvestorCache();

    public delegate void ButtonClick(object sender, EventArgs e);

    public delegate void BuySellButtonClicked(object sender, string Mode);

    public delegate void CheckStatChanged(bool CheckState);

    public delegate System.Windows.Forms.DialogResult DisplayDialogCallback();

    public delegate void FillDepthDataSelecteditem(object sender, EventArgs e);

    /// <summary>
    /// Carries its payload as an untyped object array, so the raiser and the handler must agree on
    /// element order and types.
    /// </summary>
    public delegate void GenricEvent(object source, object[] data);
}
