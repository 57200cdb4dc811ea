/*
 * Handles the cancel and copy buttons of the order-book header on this transaction-books control.
 * Cancel can hand trade cancellation to ProcessTrdCanReq. It can also cancel the one selected
 * order through operationCompleted. With multi-select on, it builds a batch from the ticked rows
 * of the buy grid and raises ordersCancel. SetOrderForCancel builds each cancel request from the
 * instrument cache and the chosen order. Copy reads the order-book item cached in CacheManager,
 * makes sure its client is in the investor lists, and loads it into the embedded order entry or,
 * through InvokeCopyExternalOE, an external one.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FenbeNor.ObjectFactory;
using System.ComponentModel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Dapfor.Net.Data;
using FenbeNor.Interfaces;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory.Transactional;

namespace FenbeNor.BaseUI.Common
{
    public partial class TransactionBooks : XtraUserControl, IPersistentWidget
    {
        /// <summary>
        /// Entry point for the header's cancel button. ActivateGrid returns focus to the grid, or
        /// to the control that was active, after most outcomes.
        /// </summary>
        private void headerBookDetails1_OnCancelClicked(object sender, EventArgs e)
        {
            try
            {

                // The trade-cancellation screen uses its own flow, so none of the order checks
                // below apply and focus is not restored here.
                if (RequestType == "MNU_TRADES_CANCELLATION")
                {
                    ProcessTrdCanReq();
                    return;
                }

                // Captured before any dialog opens, because a message box takes focus.
                // ActivateGrid uses it as the fallback target.
                _activeControl = this.txLayoutControl1.ActiveControl;

                if (_selectedOrder != null)
                {
                    // Cancellable states are PENDING, PARTIALLY EXECUTED and AMO on any
                    // destination, and REQUESTED only for the CSE-SL and CSE destinations. Any
                    // other status falls through with no message and no focus change.
                    if (_selectedOrder.OrderStatus == "PENDING" || _selectedOrder.OrderStatus == "PARTIALLY EXECUTED" || _selectedOrder.OrderStatus == "AMO"
                        || ((_selectedOrder.ExDestination == "CSE-SL" || _selectedOrder.ExDestination == "CSE") && _selectedOrder.OrderStatus == "REQUESTED"))
                    {
                        // Without multi-select, the single _selectedOrder is cancelled. With it,
                        // the ticked rows of the buy grid are cancelled instead, and
                        // _selectedOrder only served the status check above.
                        if (!_isMakeSelectEnabled)
                        {
                            DialogResult dr = DialogResult.No;

                            // When the alert setting is off, the confirmation is skipped and
                            // treated as Yes.
                            if (CacheManager.CacheManager.ApplicationSettings.AlertSettings.ShowCancelAlert)
                            {
                                dr = CacheManager.CacheManager.CustomMessageBox.Show(this, "Are you Sure to Cancel the selected Order ?", "Order Cancel", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            }
                            else
                            {
                                dr = DialogResult.Yes;
                            }


                            if (dr == System.Windows.Forms.DialogResult.Yes)
                            {
                                // SetOrderForCancel indexes the instrument master directly by
                                // UniqueSymbol, so an unknown symbol is caught here and reported
                                // instead of throwing.
                                if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(_selectedOrder.UniqueSymbol))
                                {
                                    Orders ObjectOrder=null;
                                     // A fresh request object is built; the grid's order is only
                                     // read, not changed.
                                     SetOrderForCancel(out ObjectOrder, _selectedOrder);
                                    
                                    // The request is raised through operationCompleted only when a handler is
                                    // attached. The grid selection is cleared in either case.
                                    if (ObjectOrder != null && operationCompleted != null)
                                    {
                                        this.operationCompleted((BaseObject)ObjectOrder, "Order Cancellation Requested ");
                                    }
                                    ((FenbeNor.BaseControls.Controls.TxGrid)this.QueryOB_Buy).Selection.Clear();
                                    ((FenbeNor.BaseControls.Controls.TxGrid)this.QueryOB_Sell).Selection.Clear();
                                    // Header controls are reset with every flag false except the
                                    // last; the batch path ends with the same call.
                                    headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false, true);
                                    _selectedOrder = null;
                                    ActivateGrid(_activeControl);
                                }
                                else
                                {
                                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Error Processing Cancel Request, kindly contact your vendor for further details", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    ActivateGrid(_activeControl);
                                }
                            }
                            else
                            {
                                ActivateGrid(_activeControl);
                            }
                        }
                        else
                        {
                            // Counts ticked rows only in QueryOB_Buy's data source; rows in
                            // QueryOB_Sell are not counted. If the data source is not a
                            // BindingList<Orders>, the as-cast yields null, the foreach throws,
                            // and the outer catch logs it.
                            int rec = 0;
                            foreach (Orders order in this.QueryOB_Buy.DataSource as BindingList<Orders>)
                            {
                                if (order.MakeSelect)
                                {
                                    rec++;
                                }
                            }

                            if (rec > 0)
                            {
                                DialogResult dr = DialogResult.No;

                                if (CacheManager.CacheManager.ApplicationSettings.AlertSettings.ShowCancelAlert)
                                {
                                    // The count goes into the prompt; for example, three ticked
                                    // rows give "Are you Sure to Cancel 3 selected Order(s) ?".
                                    dr = CacheManager.CacheManager.CustomMessageBox.Show(this, "Are you Sure to Cancel " + rec.ToString() + " selected Order(s) ?", "Order Cancel", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                }
                                else
                                {
                                    dr = DialogResult.Yes;
                                }

                                if (dr == System.Windows.Forms.DialogResult.Yes)
                                {
                                    // The control is disabled so that no further clicks happen
                                    // while the batch is pending. This method enables it again
                                    // only when the batch cannot be built.
                                    if (this.InvokeRequired)
                                    {
                                        // Invoke runs the change on the UI thread and waits for
                                        // it, so the control is disabled before the batch is
                                        // built.
                                        this.Invoke(new MethodInvoker(() =>
                                            {
                                                this.Enabled = false;
                                            }));
                                    }
                                    else
                                    {
                                        this.Enabled = false;
                                    }

                                    // Collects one request per ticked row; this is the list handed
                                    // to ordersCancel.
                                    ThreadSafeBindingList<Orders> orderList=new ThreadSafeBindingList<Orders>();

                                    foreach (Orders objectOrder in this.QueryOB_Buy.DataSource as BindingList<Orders>)
                                    {
                                        if (objectOrder.MakeSelect)
                                        {
                                            Orders objOrder=null;
                                            // As in the single-order path, a ticked order with an
                                            // unknown symbol stops the whole batch with an error.
                                            if (!CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(objectOrder.UniqueSymbol))
                                            {
                                                // Re-enabled before the message so the user can act
                                                // again once the batch is abandoned. Requests built
                                                // so far are dropped with the local list.
                                                this.Enabled = true;
                                                CacheManager.CacheManager.CustomMessageBox.Show(this, "Error Processing Cancel Request, kindly contact your vendor for further details", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                ActivateGrid(_activeControl);
                                                return;
                                            }
                                            SetOrderForCancel(out objOrder, objectOrder);
                                            // Requests are added in the order the rows appear in
                                            // the data source.
                                            orderList.Add(objOrder);
                                        }
                                    }


                                    // With no handler attached nothing is sent, yet the grid
                                    // selections are still cleared below. _isInOrdersCancel is set
                                    // for any request type, but ordersCancel is raised, with the
                                    // LOBBatchOrdersCancel tag, only for the three local order
                                    // book types.
                                    if (this.ordersCancel != null && orderList.Count > 0)
                                    {
                                        _isInOrdersCancel = true;
                                        if (RequestType == "MNU_LOCALORDERBOOK" || RequestType == "MNU_LOCALORDERBOOK_EQUITY" || RequestType == "MNU_LOCALORDERBOOK_DEBT")
                                        {
                                            this.ordersCancel(orderList, "LOBBatchOrdersCancel");
                                        }
                                    }


                                    ((FenbeNor.BaseControls.Controls.TxGrid)this.QueryOB_Buy).Selection.Clear();
                                    ((FenbeNor.BaseControls.Controls.TxGrid)this.QueryOB_Sell).Selection.Clear();
                                    headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false, true);
                                    _selectedOrder = null;
                                    ActivateGrid(_activeControl);
                                }
                                else
                                {
                                    ActivateGrid(_activeControl);

                                }
                            }
                            else
                            {
                                // Multi-select is on but no row is ticked.
                                CacheManager.CacheManager.CustomMessageBox.Show(this, "Please Select the Order to Cancel", "Order Book", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ActivateGrid(_activeControl);
                            }
                        }
                    }
                }
                else
                {

                    // No order is selected at all.
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Please Select the Order to Cancel", "Order Book", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ActivateGrid(_activeControl);

                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; the user sees no message.
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Builds a cancel request from an existing order. The caller must first check that
        /// UniqueSymbol is in the instrument master, because the indexer below has no lookup guard.
        /// Identifiers come from selectOrder, OriginalOrderID and ClientOrderID get fixed strings,
        /// and product and symbol fields come from the instrument's stock data.
        /// </summary>
        private void SetOrderForCancel(out Orders cancelOrder, Orders selectOrder)
        {
            InstrumentMaster instrument = CacheManager.CacheManager.GetInstrumentMaster[selectOrder.UniqueSymbol];
            cancelOrder = new Orders();
            // Trim strips padding so the request carries the bare order ID.
            cancelOrder.OrderID = selectOrder.OrderID.Trim();
            cancelOrder.OriginalOrderID = "OrigClOrdId";
            cancelOrder.ClientOrderID = "Test";
            cancelOrder.ClientID = selectOrder.ClientID;
            cancelOrder.NoOfOrderLegs = 0;
            cancelOrder.OrderLegNo = 0;
            cancelOrder.ApplicationType = CacheManager.CacheManager.ApplicationSettings.ApplicationType;
            // A stored date of zero or less is replaced by today's date as an eight-digit yyyyMMdd
            // number, year first. The fixed fallback is used only if that text fails to parse as a
            // positive long.
            if (selectOrder.TransactionDate <= 0)
            {
                string TempDate = null;
                TempDate = DateTime.Now.ToString("yyyyMMdd");
                long value = 0;
                if (TempDate != null)
                {
                    long.TryParse(TempDate, out value);
                }

                if (value > 0)
                {
                    cancelOrder.TransactionDate = value;
                }
                else
                {
                    cancelOrder.TransactionDate = 20120731;
                }
            }
            else
            {
                cancelOrder.TransactionDate = selectOrder.TransactionDate;
            }
            cancelOrder.TransactionTime = selectOrder.TransactionTime;
            // Product, IsSpreadContract, Symbol, UniqueSymbol and IsCurrency are set only when
            // both the exchange and the product resolve. Otherwise they keep the values a new
            // Orders starts with.
            if (instrument != null)
            {
                // The exchange is looked up by the instrument's own ExDestination, while the
                // ExDestination sent further down is copied from the order.
                FenbenorEnum Destination = CacheManager.CacheManager.ExchangeDictonary[instrument.StockItemData.ExDestination];
                if (Destination != null)
                {
                    // GetProduct maps the exchange's display string and the instrument's product
                    // to an entry, and the request carries that entry's APIValue.
                    FenbenorEnum product = CacheManager.CacheManager.GetProduct(Destination.DisplayString, instrument.StockItemData.Product);
                    if (product != null)
                    {
                        cancelOrder.Product = product.APIValue;
                        cancelOrder.IsSpreadContract = instrument.StockItemData.IsSpreadContract;
                        cancelOrder.Symbol = instrument.StockItemData.UniqueSymbolAPI;
                        cancelOrder.UniqueSymbol = instrument.StockItemData.UniqueSymbol;
                        cancelOrder.IsCurrency = instrument.StockItemData.IsCurrency;
                    }
                }
            }
            cancelOrder.OrderType = selectOrder.OrderType;
            cancelOrder.CashMargin = selectOrder.CashMargin;
            cancelOrder.ExchangeSymbol = selectOrder.ExchangeSymbol;
            cancelOrder.ExDestination = selectOrder.ExDestination;
            cancelOrder.Side = selectOrder.Side;
            cancelOrder.TimeInForce = selectOrder.TimeInForce;
            cancelOrder.ClientID = selectOrder.ClientID;
            // BoardID is converted to its API value rather than copied as it stands.
            cancelOrder.BoardID = CacheManager.CacheManager.GetBoardEnumAPIValue(selectOrder.BoardID);
        }
                

        /// <summary>
        /// Gives focus back after a cancel. _activeGrid wins when set, otherwise the control passed
        /// in; with both null nothing is focused.
        /// </summary>
        private void ActivateGrid(Control Active)
        {
            if (_activeGrid != null)
            {
                _activeGrid.Focus();
            }
            else
            {
                if (Active != null)
                    Active.Focus();
            }
        }
        /// <summary>
        /// Passes the order to the external order entry through the menu handler transactionOrderClicked, using a
        /// synthetic item click named as the copy-transaction menu.
        /// </summary>
        private void InvokeCopyExternalOE(object sender, Orders ObjTransaction)
        {
            // A null order does nothing, so no menu click is raised.
            if (ObjTransaction != null)
            {
                // The bar item only carries Name and Tag to transactionOrderClicked and belongs to
                // no bar.
                BarButtonItem objitem = new BarButtonItem();
                ItemClickEventArgs Obj = new ItemClickEventArgs(objitem, null);
                string orderID = ObjTransaction.OrderID;
                // The order ID is blanked so the external form treats the order as a new one
                // rather than a modification. It is restored after transactionOrderClicked returns, so the cached
                // selected item keeps its ID; if transactionOrderClicked throws, the ID stays blank.
                ObjTransaction.OrderID = "";
                // The name routes the handler to its copy-order-entry case, and the Tag carries
                // the order itself.
                Obj.Item.Name = "MNU_COPYTRANSACTIONORDERENTRY";
                Obj.Item.Tag = ObjTransaction;
                transactionOrderClicked(sender, Obj);
                ObjTransaction.OrderID = orderID;
            }
        }

        /// <summary>
        /// Copy works from the item CacheManager holds as selected, not from the grid's selection.
        /// The local and query order book types read different cached items, and any other
        /// RequestType does nothing.
        /// </summary>
        private void headerBookDetails1_OnCopyClicked(object sender, EventArgs e)
        {
            // Layout file for both branches. If it exists under CFG\Layout in the startup folder,
            // the order entry panel is expanded and restored from it; otherwise the panel is
            // collapsed.
            string xFile = "OrderEntry_modify.xml";
            string lngMessage = null;
            string[] msgArr = null;
            if (RequestType == "MNU_LOCALORDERBOOK" || RequestType == "MNU_LOCALORDERBOOK_EQUITY" || RequestType == "MNU_LOCALORDERBOOK_DEBT")
            {
                if (CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem != null)
                {
                    if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Layout\\" + xFile))
                    {
                        this.OrderEntry.Expanded = true; ;
                        orderEntry1.RestoreLayout(Application.StartupPath + "\\CFG\\Layout\\" + xFile);
                    }
                    else
                    {
                        this.OrderEntry.Expanded = false;
                    }
                    // An unknown client is added as a placeholder investor whose UserID and
                    // UserCode are both the trimmed ClientID, so the investor combo can show it.
                    // BindControl refreshes the combo with the new entry.
                    if (!CacheManager.CacheManager.InvestorDetails.ContainsKey(CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.ClientID.Trim()))
                    {
                        EQInvesterDetails InvestorTemp = new EQInvesterDetails();
                        InvestorTemp.UserID = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.ClientID.Trim();
                        InvestorTemp.UserCode = InvestorTemp.UserID;
                        CacheManager.CacheManager.InvestorDetails.Add(InvestorTemp.UserID, InvestorTemp);
                        CacheManager.CacheManager.InvestorDetailsBinding.Add(InvestorTemp);
                        orderEntry1.InvestorComboBox.BindControl();
                    }
                    // With the investor cache on, the client is also added to the cached lists,
                    // stored through InsertInvestorCache and recorded as LastAddedUser. This
                    // happens only the first time that ID is seen.
                    if (CacheManager.CacheManager.IsInvestorCacheEnabled)
                    {
                        EQInvesterDetails investorEntryForTemp = new EQInvesterDetails();
                        investorEntryForTemp.UserID = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.ClientID.Trim();
                        investorEntryForTemp.UserCode = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.ClientID.Trim();
                        if (!CacheManager.CacheManager.InvestorCachedDetails.ContainsKey(investorEntryForTemp.UserID))
                        {
                            CacheManager.CacheManager.InvestorDetailsCachedBinding.Add(investorEntryForTemp);
                            CacheManager.CacheManager.InvestorCachedDetails.Add(investorEntryForTemp.UserID, investorEntryForTemp);
                            CacheManager.CacheManager.InsertInvestorCache(investorEntryForTemp);
                            CacheManager.CacheManager.LastAddedUser = investorEntryForTemp;
                        }
                    }
                    // Copy opens the form in new-order mode rather than modify mode.
                    this.IsOrderModifyMode = false;
                    FenbeNor.Utilities.Log4FenbeNor.LogInformation("Order copy screen opened from  [ " + RequestType + " ]");
                    // The embedded order entry is filled directly. Otherwise the order goes to the
                    // external form, and InvokeCopyExternalOE blanks the order ID on the way.
                    if (_isIntegratedOrderEntry)
                    {
                        orderEntry1.FillTransactionalSelectedRow(CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem, CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.Side, false, true);
                    }
                    else
                    {
                        InvokeCopyExternalOE(sender, CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem);
                    }
                }
                else
                {
                    // The resource text holds the message and the caption separated by '~'. The
                    // English fallback keeps that shape, so msgArr has two parts.
                    lngMessage = CacheManager.CacheManager.LanguageResource.GetString("MSGSELECTTOCOPY");
                    if (lngMessage == null)
                    {
                        lngMessage = "Please Select the order to copy~Order Book";
                    }
                    msgArr = lngMessage.Split('~');
                    DevExpress.XtraEditors.XtraMessageBox.Show(this, msgArr[0], msgArr[1], MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (RequestType == "MNU_QUERYORDERBOOK" || RequestType == "MNU_DEALERQUERYORDERBOOK" || RequestType == "MNU_QUERYORDERBOOK_MM")
            {
                if (CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem != null)
                {
                    if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Layout\\" + xFile))
                    {
                        this.OrderEntry.Expanded = true;
                        orderEntry1.RestoreLayout(Application.StartupPath + "\\CFG\\Layout\\" + xFile);
                    }
                    else
                    {
                        this.OrderEntry.Expanded = false;
                    }
                    // Same placeholder step as the local branch, but here the combo is not rebound
                    // and the investor cache is not touched.
                    if (!CacheManager.CacheManager.InvestorDetails.ContainsKey(CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.ClientID.Trim()))
                    {
                        EQInvesterDetails InvestorTemp = new EQInvesterDetails();
                        InvestorTemp.UserID = CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.ClientID.Trim();
                        InvestorTemp.UserCode = InvestorTemp.UserID;
                        CacheManager.CacheManager.InvestorDetails.Add(InvestorTemp.UserID, InvestorTemp);
                        CacheManager.CacheManager.InvestorDetailsBinding.Add(InvestorTemp);
                    }
                    this.IsOrderModifyMode = false;
                    FenbeNor.Utilities.Log4FenbeNor.LogInformation("Order modification screen opened from  [ " + RequestType + " ]");
                    if (_isIntegratedOrderEntry)
                    {
                        orderEntry1.FillTransactionalSelectedRow(CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem, CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.Side, false, true);
                    }
                    else
                    {
                        InvokeCopyExternalOE(sender, CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem);
                    }
                }
                else
                {
                    lngMessage = CacheManager.CacheManager.LanguageResource.GetString("MSGSELECTTOCOPY");
                    if (lngMessage == null)
                    {
                        lngMessage = "Please Select the order to Copy~Order Book";
                    }
                    msgArr = lngMessage.Split('~');
                    DevExpress.XtraEditors.XtraMessageBox.Show(this, msgArr[0], msgArr[1], MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }//end partial
}
