/*
 * Shows one order taken from the cache's selected order in the local or the query order book, and
 * lets the user submit it with remarks and an assignee, cancel, or pass it on to another order
 * entry screen. PopulateOrderView must run before Submit or Convert To SOR, because both read
 * ObjTransaction, which only PopulateOrderView sets. Submit writes the remarks and the assignee
 * into that order, raises OperationCompleted with a message picked by AROrderStatus, sets the
 * result to OK and closes the host. Cancel and the three convert buttons close the host with a
 * Cancel result. The convert buttons then queue the hand-off on the UI manager form through
 * BeginInvoke and mark the order "Worked Out". Completions raised by the SOR entry screen are
 * passed on to this control's own subscribers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.CacheManager;
using FenbeNor.UIFocusHelper;
using FenbeNor.BaseControls.Controls;

namespace FenbeNor.BaseUI.Common
{
    public partial class AROrderPreview : UserControl
    {
        /// <summary>
        /// Holds the handlers combined by the event accessors below. It is also invoked by the SOR,
        /// COR and Algo forwarders, so subscribers here also see completions from those screens.
        /// </summary>
        OperationCompeled _operationCompleted;
        /// <summary>
        /// The previewed order. It is the object held by the cache property at populate time, so
        /// changes made by Submit or Convert To SOR are made to that same object.
        /// </summary>
        Orders ObjTransaction;

        /// <summary>
        /// Records the AROrderStatus seen when the view was last populated.
        /// </summary>
        string ReqType = "";

        /// <summary>
        /// Starts as Ignore. It becomes OK after Submit, and Cancel after Cancel or any convert
        /// button. Callers read it through WindowResponse once the host form has gone.
        /// </summary>
        public System.Windows.Forms.DialogResult m_OrderpreviewResult = DialogResult.Ignore;
        /// <summary>
        /// The event is backed by _operationCompleted, so the class raises it by calling _operationCompleted directly after a null
        /// check.
        /// </summary>
        public event OperationCompeled OperationCompleted
        {
            add { _operationCompleted = (OperationCompeled)Delegate.Combine(_operationCompleted, value); }
            remove { _operationCompleted = (OperationCompeled)Delegate.Remove(_operationCompleted, value); }
        }

        public DialogResult WindowResponse
        {
            get { return m_OrderpreviewResult; }
            set { m_OrderpreviewResult = value; }
        }

        public AROrderPreview()
        {

            InitializeComponent();

            // The designer wires no Click handler for cmdAccept, so it is attached here. Removing
            // it first keeps a single subscription even if this code runs twice.
            cmdAccept.Click -= new EventHandler(cmdAccept_Click);
            cmdAccept.Click += cmdAccept_Click;

        }


        private void cmdAccept_Click(object sender, EventArgs e)
        {
            try
            {
                // An order with status T cannot be submitted without an assignee. The message
                // string carries both parts split on '~': the first is the body and the second is
                // the caption. Focus returns to the assignee box and nothing else changes.
                if (ObjTransaction.AROrderStatus == "T" && txtAssign.Text == "")
                {
                    string strMsg = "Please enter the Assign to dealer~Order Preview";
                    CacheManager.CacheManager.CustomMessageBox.Show(this, strMsg.Split('~')[0], strMsg.Split('~')[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtAssign.Focus();
                    return;
                }
                // The product is rewritten in place before the order is handed to subscribers. Any
                // other product value passes through unchanged.
                if (ObjTransaction.Product == "EQUITY")
                {
                    ObjTransaction.Product = "5";
                }

                if (txtRemarks.Text != null)
                {
                    // ExchRemarksLen is kept equal to the remarks length. For example, the default
                    // text "Order Accepted" gives 14, cast to short.
                    ObjTransaction.ExchRemarksLen = (short)txtRemarks.Text.Length;
                    ObjTransaction.ExchRemarks = txtRemarks.Text;
                }

                // The assignee is copied only for status T, so orders with status A or R keep
                // whatever AssignedTo they had.
                if (txtAssign.Text != null && ObjTransaction.AROrderStatus == "T")
                {
                    ObjTransaction.AssignedTo = txtAssign.Text;
                }

                // Each status raises its own message. A status other than A, T or R raises
                // nothing, but the control still closes with OK.
                if (_operationCompleted != null)
                {
                    if (ObjTransaction.AROrderStatus == "A")
                    {
                        _operationCompleted(ObjTransaction, "AR Order Accepted");
                    }
                    else if (ObjTransaction.AROrderStatus == "T")
                    {
                        _operationCompleted(ObjTransaction, "AR Order Assingn");
                    }
                    else if (ObjTransaction.AROrderStatus == "R")
                    {
                        _operationCompleted(ObjTransaction, "AR Order Rejected");
                    }
                }

                m_OrderpreviewResult = DialogResult.OK;
                // A TxForm host is closed, which goes through its normal closing path. Any other
                // parent is disposed. When the control has no parent, only the result is set.
                if (Parent != null)
                {
                    if (Parent.GetType().Equals(typeof(TxForm)))
                    {
                        (Parent as TxForm).Close();
                    }
                    else
                        Parent.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown. If the failure comes before the result is
                // set, the previous result stays and the host stays open.
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// The order shown comes from the cache: the local order book selection when RequestType is
        /// MNU_LOCALORDERBOOK, and the query order book selection for any other value.
        /// </summary>
        public void PopulateOrderView(Orders lOrders, string RequestType)
        {
            try
            {
                // Reset first. If the chosen cache item is null, the next line throws, the error
                // is logged, and the preview is left holding no order.
                ObjTransaction = null;
                if (RequestType == "MNU_LOCALORDERBOOK")
                { ObjTransaction = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem; }
                else
                { ObjTransaction = CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem; }

                lblOrderCode.Text = ObjTransaction.OrderID;
                lblOrderStatus.Text = ObjTransaction.OrderStatus;
                lblSymbol.Text = ObjTransaction.ExchangeSymbol;
                lblQty.Text = ObjTransaction.OrderQty.ToString();
                lblPrice.Text = ObjTransaction.Price.ToString();
                // Defaults are restored on every call so the control can be repopulated: the
                // assignee box is cleared and disabled, and all three convert buttons are shown.
                // The status branches below then override them. A changes only the remarks. T and
                // R hide the buttons, and only T enables the assignee box. Any other status leaves
                // the remarks text as it was.
                txtAssign.Text = "";
                txtAssign.Enabled = false;
                laybtnAlgo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                laybtnCOR.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                laybtnSOR.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                ReqType = ObjTransaction.AROrderStatus;
                if (ObjTransaction.AROrderStatus == "A")
                {
                    txtRemarks.Text = "Order Accepted";
                }
                else if (ObjTransaction.AROrderStatus == "T")
                {
                    txtRemarks.Text = "Order Assigned To";
                    txtAssign.Enabled = true;
                    laybtnAlgo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    laybtnCOR.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    laybtnSOR.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
                else if (ObjTransaction.AROrderStatus == "R")
                {
                    txtRemarks.Text = "Order Rejected";
                    laybtnAlgo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    laybtnCOR.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    laybtnSOR.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }

        }

        private void CreateCOROrderEntry(BaseObject Item)
        {
        }

        /// <summary>
        /// Passes a COR entry completion on to this control's subscribers unchanged.
        /// </summary>
        private void COR_OnOperationCompleted(BaseObject Item, string Type)
        {
            if (_operationCompleted != null)
            {
                _operationCompleted(Item, Type);
            }
        }


        /// <summary>
        /// Escape handler for a COR entry form. It only acts when the form has KeyPreview on, and
        /// it hands that form to ProcessFormClosureFocus.
        /// </summary>
        private void CORForm_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender != null && e.KeyCode == Keys.Escape)
                {
                    FenbeNor.UIFocusHelper.ApplicationFocus.ProcessFormClosureFocus(sender);
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Loads the order into a new SOR entry control and subscribes the forwarder to it.
        /// Removing the handler before adding it keeps one subscription. The control is hosted in a
        /// fixed-size TxForm, 50 pixels taller than the control, and shown modally, owned by the UI
        /// manager form.
        /// </summary>
        private void CreateSOROrderEntry(BaseObject Item)
        {
            try
            {
                SOROrderEntry objTransaction = null;
                TxForm ObjSORForm = null;

                objTransaction = new SOROrderEntry();
                objTransaction.SetObject(Item as Orders);
                objTransaction.OperationCompleted -= new OperationCompeled(SOR_OnOperationCompleted);
                objTransaction.OperationCompleted += new OperationCompeled(SOR_OnOperationCompleted);
                ObjSORForm = new TxForm();
                ObjSORForm.Text = "SOR - Equity Order Entry";
                ObjSORForm.Size = new Size(objTransaction.Width, objTransaction.Height + 50);
                ObjSORForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                ObjSORForm.MinimizeBox = false;
                ObjSORForm.MaximizeBox = false;
                ObjSORForm.Controls.Add(objTransaction);
                objTransaction.Dock = DockStyle.Fill;
                ObjSORForm.KeyPreview = true;
                ObjSORForm.KeyUp += new KeyEventHandler(SORForm_KeyUp);
                ObjSORForm.StartPosition = FormStartPosition.CenterScreen;
                ObjSORForm.ShowInTaskbar = false;
                // ShowDialog has to run on the control's UI thread. From another thread it is
                // marshalled with Invoke, which blocks the caller until the dialog closes.
                if (this.InvokeRequired)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        ObjSORForm.ShowDialog(CacheManager.CacheManager.UIManagerForm);

                    }));
                }
                else
                {
                    ObjSORForm.ShowDialog(CacheManager.CacheManager.UIManagerForm);
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Lets subscribers of the preview receive the SOR entry's completion with the same item
        /// and type text.
        /// </summary>
        private void SOR_OnOperationCompleted(BaseObject Item, string Type)
        {
            try
            {
                if (_operationCompleted != null)
                {
                    _operationCompleted(Item, Type);
                }
            }
            finally { }
        }

        /// <summary>
        /// Escape closes the SOR form through ProcessFormClosureFocus. It reaches here because
        /// KeyPreview was turned on when the form was built.
        /// </summary>
        private void SORForm_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender != null && e.KeyCode == Keys.Escape)
                {
                    FenbeNor.UIFocusHelper.ApplicationFocus.ProcessFormClosureFocus(sender);
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }

        }

        private void CreateAlgoOrderEntry(BaseObject Item)
        {
        }

        private void Algo_OnOperationCompleted(BaseObject Item, string Type)
        {
            try
            {
                if (_operationCompleted != null)
                {
                    _operationCompleted(Item, Type);
                }
            }
            finally { }
        }

        /// <summary>
        /// Escape handler for an Algo entry form, with the same routing as the SOR and COR
        /// handlers.
        /// </summary>
        private void AlgoForm_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender != null && e.KeyCode == Keys.Escape)
                {
                    FenbeNor.UIFocusHelper.ApplicationFocus.ProcessFormClosureFocus(sender);
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Cancel sets the result to Cancel and closes the host the same way Submit does, without
        /// raising any event.
        /// </summary>
        private void commandButton2_Click(object sender, EventArgs e)
        {

            try
            {
                m_OrderpreviewResult = DialogResult.Cancel;
                if (Parent != null)
                {
                    if (Parent.GetType().Equals(typeof(TxForm)))
                    {
                        (Parent as TxForm).Close();
                    }
                    else
                        Parent.Dispose();
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// The preview closes first, and the rest runs after the host is gone. Each cached
        /// selection is handled only when its ReqType names its own book. The two checks are
        /// independent, so when both match, both orders are queued. A missing TraderID is filled
        /// from GetTradingCode using UniqueSymbolAPI. BeginInvoke returns at once, and the lambda
        /// reads the cache property when it runs, not when it is queued.
        /// </summary>
        private void cmdConvertToCOR_Click(object sender, EventArgs e)
        {
            try
            {
                CloseOrder_Preview();
                if (CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem != null && CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.ReqType == "MNU_LOCALORDERBOOK")
                {
                    if (CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.TraderID == null)
                    {
                        CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.TraderID = CacheManager.CacheManager.GetTradingCode(CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.UniqueSymbolAPI);
                    }
                    System.Windows.Forms.Form f = FenbeNor.CacheManager.CacheManager.UIManagerForm;
                    f.BeginInvoke(new MethodInvoker(() =>
                    {
                        CreateCOROrderEntry(CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem);
                        CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.OrderStatus = "Worked Out";
                    }));
                }
                if (CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem != null && CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.ReqType == "MNU_QUERYORDERBOOK")
                {
                    if (CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.TraderID == null)
                    {
                        CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.TraderID = CacheManager.CacheManager.GetTradingCode(CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.UniqueSymbolAPI);
                    }
                    System.Windows.Forms.Form f = FenbeNor.CacheManager.CacheManager.UIManagerForm;
                    f.BeginInvoke(new MethodInvoker(() =>
                    {
                        CreateCOROrderEntry(CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem);
                        CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.OrderStatus = "Worked Out";
                    }));
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Unlike COR and Algo, this handler uses the previewed order, captured in a local
        /// variable. The queued work therefore uses that order even if the cache selection changes
        /// before it runs. The product is replaced only when GetProductByAPI returns a match.
        /// Because CreateSOROrderEntry shows a modal dialog, "Worked Out" is set only after that
        /// dialog closes.
        /// </summary>
        private void cmdConvertToSOR_Click(object sender, EventArgs e)
        {
            try
            {
                CloseOrder_Preview();
                // The book let go of its selected order when it opened this preview, so the order routed is
                // the one the preview shows (PopulateOrderView took it from that selection).
                Orders order = ObjTransaction;
                if (order != null)
                {
                    if (order.TraderID == null)
                    {
                        order.TraderID = CacheManager.CacheManager.GetTradingCode(order.UniqueSymbolAPI);
                    }
                    // A query book's order names its product by code (5), the SOR entry's product list by name (EQUITY).
                    FenbenorEnum product = CacheManager.CacheManager.GetProductByAPI(order.ExDestination, order.Product);
                    if (product != null)
                    {
                        order.Product = product.DisplayString;
                    }
                    System.Windows.Forms.Form f = FenbeNor.CacheManager.CacheManager.UIManagerForm;
                    f.BeginInvoke(new MethodInvoker(() =>
                    {
                        CreateSOROrderEntry(order);
                        order.OrderStatus = "Worked Out";
                    }));
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Follows the same shape as Convert To COR but does not fill in TraderID. Each matching
        /// selection is queued on the UI manager form and then marked "Worked Out".
        /// </summary>
        private void cmdConvertToAlgo_Click(object sender, EventArgs e)
        {
            try
            {
                CloseOrder_Preview();
                if (CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem != null && CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.ReqType == "MNU_LOCALORDERBOOK")
                {
                    System.Windows.Forms.Form f = FenbeNor.CacheManager.CacheManager.UIManagerForm;
                    f.BeginInvoke(new MethodInvoker(() =>
                    {
                        CreateAlgoOrderEntry(CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem);
                        CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.OrderStatus = "Worked Out";
                    }));
                }
                if (CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem != null && CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.ReqType == "MNU_QUERYORDERBOOK")
                {
                    System.Windows.Forms.Form f = FenbeNor.CacheManager.CacheManager.UIManagerForm;
                    f.BeginInvoke(new MethodInvoker(() =>
                    {
                        CreateAlgoOrderEntry(CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem);
                        CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.OrderStatus = "Worked Out";
                    }));
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Public so callers can dismiss the preview themselves. It sets the result to Cancel, so a
        /// conversion that goes ahead still reports Cancel through WindowResponse.
        /// </summary>
        public void CloseOrder_Preview()
        {
            try
            {

                m_OrderpreviewResult = DialogResult.Cancel;
                if (Parent != null)
                {
                    if (Parent.GetType().Equals(typeof(TxForm)))
                    {
                        (Parent as TxForm).Close();
                    }
                    else
                        Parent.Dispose();

                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
    }
}
