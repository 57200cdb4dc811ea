/*
 * Lets the user cancel the selected order from one of several order books through a modal Bulk
 * Delete dialog. The click handler uses RequestType to pick which CacheManager selection slot to
 * read, and opens the dialog only for cancellable statuses. It then clears that slot.
 * CreateBulkDelete builds the dialog around a BulkDelete control and remembers the layout's active
 * control. It also wires three handlers: the completion event, which is forwarded to
 * operationCompleted; FormClosed, which restores focus; and KeyUp, which routes Escape to
 * ApplicationFocus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.Interfaces;
using FenbeNor.Utilities;
using System.Reflection;
using FenbeNor.ResourceManager;
using DevExpress.XtraGrid.Columns;
using FenbeNor.ObjectFactory;
using FenbeNor.UIFocusHelper;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.BaseControls.Controls;
using Dapfor.Net.Ui;
using FenbeNor.CacheManager;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

namespace FenbeNor.BaseUI.Common
{
    public partial class TransactionBooks : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        #region Quary_Buy_Event

        private void headerBookDetails1_OnCancelAllClicked(object sender, EventArgs e)
        {
            // Any exception, including a NullReferenceException from a null OrderStatus, is caught
            // and logged here, so a failed cancel never reaches the caller.
            try
            {
                // Each RequestType group maps to its own CacheManager selection slot; a
                // RequestType matching no branch does nothing.
                if (RequestType == "MNU_LOCALORDERBOOK" || RequestType == "MNU_LOCALORDERBOOK_EQUITY" || RequestType == "MNU_LOCALORDERBOOK_DEBT")
                {
                    // Nothing is selected, or a previous cancel already cleared the slot, so the
                    // click is ignored.
                    if (CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem == null)
                    {
                        return;
                    }
                    // PENDING and PARTIALLY EXECUTED qualify for any destination, while REQUESTED
                    // qualifies only for CSE-SL or CSE. For example, a REQUESTED order routed
                    // elsewhere opens no dialog.
                    if (CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.OrderStatus.Equals("PENDING") || CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.OrderStatus.Equals("PARTIALLY EXECUTED") ||
                        ((CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.ExDestination == "CSE-SL" || CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.ExDestination == "CSE") && CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.OrderStatus.Equals("REQUESTED")))
                    {
                        // Both grid selections are cleared before the dialog opens.
                        QueryOB_Buy.Selection.Clear();
                        QueryOB_Sell.Selection.Clear();
                        // Passes false for the first eight flags and true for the ninth.
                        headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false, true);
                        CreateBulkDelete(ObjectCopier.Clone(CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem));
                        // ShowDialog is modal, so this runs only after the dialog closes. A second
                        // click then returns early until a new row sets the slot again.
                        CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem = null;
                    }
                }
                else if (RequestType == "MNU_QUERYSPREADORDERBOOK")
                {
                    if (CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem == null)
                    {
                        return;
                    }
                    // The spread books accept only PENDING and PARTIALLY EXECUTED; unlike the
                    // local and query books, they have no REQUESTED case.
                    if (CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.OrderStatus.Equals("PENDING") || CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.OrderStatus.Equals("PARTIALLY EXECUTED"))
                    {
                        QueryOB_Buy.Selection.Clear();
                        QueryOB_Sell.Selection.Clear();
                        headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false, true);
                        CreateBulkDelete(ObjectCopier.Clone(CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem));
                        CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem = null;
                    }
                }

                else if (RequestType == "MNU_SPEADORDERBOOK")
                {
                    if (CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem == null)
                    {
                        return;
                    }
                    if (CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.OrderStatus.Equals("PENDING") || CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.OrderStatus.Equals("PARTIALLY EXECUTED"))
                    {
                        QueryOB_Buy.Selection.Clear();
                        QueryOB_Sell.Selection.Clear();
                        headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false, true);
                        CreateBulkDelete(ObjectCopier.Clone(CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem));
                        CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem = null;
                    }

                }

                else if (RequestType == "MNU_QUERYORDERBOOK" || RequestType == "MNU_DEALERQUERYORDERBOOK" || RequestType == "MNU_QUERYORDERBOOK_MM")
                {
                    // Three query-style request types share the same selection slot.
                    if (CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem == null)
                    {
                        return;
                    }

                    // Applies the same destination-dependent REQUESTED rule as the local order
                    // book branch.
                    if (CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.OrderStatus.Equals("PENDING") || CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.OrderStatus.Equals("PARTIALLY EXECUTED") ||
                        ((CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.ExDestination == "CSE-SL" || CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.ExDestination == "CSE") && CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.OrderStatus.Equals("REQUESTED")))
                    {
                        QueryOB_Buy.Selection.Clear();
                        QueryOB_Sell.Selection.Clear();
                        headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false, true);
                        CreateBulkDelete(ObjectCopier.Clone(CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem));
                        CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, so the user gets no message if the cancel path fails.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void CreateBulkDelete(BaseObject Item)
        {
            BulkDelete object_BulkDelete;
            try
            {
                // Saved so ObjBulkDeleteForm_FormClosed can hand focus back to this control after
                // the dialog closes.
                _activeControl = txLayoutControl1.ActiveControl;
                TxForm ObjBulkDeleteForm = null;
                object_BulkDelete = new BulkDelete();
                // The as cast yields null when Item is not an Orders, and that null is what
                // SetObject receives.
                object_BulkDelete.SetObject((Item as Orders));
                // Removing before adding keeps at most one subscription of this handler, so
                // completion is never forwarded twice.
                object_BulkDelete.OnOperationCompleted -= new OperationCompeled(BulkDelete_OnOperationCompleted);
                object_BulkDelete.OnOperationCompleted += new OperationCompeled(BulkDelete_OnOperationCompleted);

                ObjBulkDeleteForm = new TxForm();
                ObjBulkDeleteForm.Text = "Bulk Delete";
                // The form is 30 pixels taller than the control, so a 400×250 control gives a
                // 400×280 form.
                ObjBulkDeleteForm.Size = new Size(object_BulkDelete.Width, object_BulkDelete.Height + 30);
                ObjBulkDeleteForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                ObjBulkDeleteForm.MinimizeBox = false;
                ObjBulkDeleteForm.MaximizeBox = false;

                ObjBulkDeleteForm.Controls.Add(object_BulkDelete);
                object_BulkDelete.Dock = DockStyle.Fill;
                // With KeyPreview on, the form's KeyUp sees Escape even while a child control has
                // focus.
                ObjBulkDeleteForm.KeyPreview = true;
                ObjBulkDeleteForm.KeyUp += new KeyEventHandler(BulkDeleteForm_KeyUp);
                ObjBulkDeleteForm.FormClosed += new FormClosedEventHandler(ObjBulkDeleteForm_FormClosed);
                ObjBulkDeleteForm.StartPosition = FormStartPosition.CenterScreen;
                ObjBulkDeleteForm.ShowInTaskbar = false;

                // ShowDialog must run on the UI thread. From another thread, Invoke marshals it
                // there and blocks until the dialog closes.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() => { ObjBulkDeleteForm.ShowDialog(this); }));
                }
                else
                {
                    ObjBulkDeleteForm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Runs whenever the dialog closes, however it was closed, and reactivates the control
        /// saved in CreateBulkDelete.
        /// </summary>
        private void ObjBulkDeleteForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.ActivateGrid(_activeControl);
        }

        /// <summary>
        /// Passes the dialog's result straight to operationCompleted subscribers. It does nothing when there are
        /// none.
        /// </summary>
        private void BulkDelete_OnOperationCompleted(BaseObject Item, string Type)
        {
            if (operationCompleted != null)
                operationCompleted(Item, Type);
        }

        private void BulkDeleteForm_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // The sender is the dialog form and is passed on to ApplicationFocus.
                if (sender != null)
                {
                    // Only Escape is handled; all other keys are ignored here.
                    if (e.KeyCode == Keys.Escape)
                    {
                        ApplicationFocus.ProcessFormClosureFocus(sender);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from focus handling are logged and swallowed, so a key press never raises
                // an exception out of the dialog.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion

    }
}
