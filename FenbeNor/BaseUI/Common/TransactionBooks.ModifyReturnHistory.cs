/*
 * Handles the order book header's Modify, Return and History buttons and the buy/sell split toggle
 * for the TransactionBooks control. Each button handler reads the selected order from the static
 * CacheManager slot that matches RequestType and checks it. It passes ObjectCopier.Clone of the
 * order to the embedded order entry, to InvokeExternalOE or to CreateOrderHistory, then sets that
 * slot to null so the next click needs a fresh selection. Modify and Return also make sure the
 * order's client is in the investor caches and set IsOrderModifyMode first. CreateOrderHistory
 * fills the shared m_RequestObj, may raise operationCompleted with m_HistoryDataBind and an
 * OrderHistory control, and shows that control in a modal dialog. The split toggle switches
 * between one and two grid panels and rebuilds or clears the BUY/SELL grid filters.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Dapfor.Net.Ui;
using FenbeNor.Interfaces;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ResourceManager;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.Utilities;
using FenbeNor.BaseControls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using System.Xml.Serialization;
using FenbeNor.UIFocusHelper;


namespace FenbeNor.BaseUI.Common
{
    public partial class TransactionBooks : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {

        #region Query Order Book

        /// <summary>
        /// Opens the selected order for modification. The first if/else-if chain covers the normal
        /// local and query books and the second chain covers the two spread books. Because the
        /// RequestType values tested are all distinct, at most one branch acts on a click; any
        /// other RequestType does nothing.
        /// </summary>
        private void headerBookDetails1_OnModifyClicked(object sender, EventArgs e)
        {
            // Layout file that is restored into the order entry panel when it exists. With a
            // StartupPath of C:\App the full path is C:\App\CFG\Layout\OrderEntry_modify.xml.
            string FileName = "OrderEntry_modify.xml";

            // Local book variants all read TransactionLocalOrderBookSelectedItem, which the grid
            // selection is expected to have set before the button is clicked.
            if (RequestType == "MNU_LOCALORDERBOOK" || RequestType == "MNU_LOCALORDERBOOK_EQUITY" || RequestType == "MNU_LOCALORDERBOOK_DEBT")
            {
                if (CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem != null)
                {
                    // Only these three exact, case-sensitive status strings allow modification;
                    // any other status, including a lower-case spelling, shows "Order Cannot be
                    // modified".
                    if (CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.OrderStatus == "PENDING" || CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.OrderStatus == "PARTIALLY EXECUTED" || CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.OrderStatus == "AMO")
                    {
                        // When the layout file is present the OrderEntry group is expanded and the
                        // saved layout applied; otherwise the group stays collapsed and the order
                        // entry keeps its current layout.
                        if (File.Exists(Application.StartupPath + @"\CFG\Layout\" + FileName))
                        {
                            OrderEntry.Expanded = true;
                            orderEntry1.RestoreLayout(Application.StartupPath + @"\CFG\Layout\" + FileName);
                        }
                        else
                        {
                            OrderEntry.Expanded = false;
                        }
                        // If the order's client is unknown, a minimal investor record is created
                        // whose UserID and UserCode are both the trimmed ClientID. It goes into
                        // both the InvestorDetails dictionary and its binding list so the investor
                        // combo can show the client. The local branch also rebinds the combo,
                        // which the other branches do not.
                        if (!CacheManager.CacheManager.InvestorDetails.ContainsKey(CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.ClientID.Trim()))
                        {
                            EQInvesterDetails objNew = new EQInvesterDetails();
                            objNew.UserID = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.ClientID.Trim();
                            objNew.UserCode = objNew.UserID;
                            CacheManager.CacheManager.InvestorDetails.Add(objNew.UserID, objNew);
                            CacheManager.CacheManager.InvestorDetailsBinding.Add(objNew);
                            ((TxInvestorComboEx)this.orderEntry1.InvestorComboBox).BindControl();
                        }

                        // With the investor cache enabled, the client is also recorded in the
                        // cached dictionary and binding list, passed to InsertInvestorCache and
                        // set as LastAddedUser. The ContainsKey check keeps a second modify of the
                        // same client from adding a duplicate key.
                        if (CacheManager.CacheManager.IsInvestorCacheEnabled)
                        {
                            EQInvesterDetails objEq = new EQInvesterDetails();
                            objEq.UserID = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.ClientID.Trim();
                            objEq.UserCode = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.ClientID.Trim();
                            if (!CacheManager.CacheManager.InvestorCachedDetails.ContainsKey(objEq.UserID))
                            {
                                CacheManager.CacheManager.InvestorDetailsCachedBinding.Add(objEq);
                                CacheManager.CacheManager.InvestorCachedDetails.Add(objEq.UserID, objEq);
                                CacheManager.CacheManager.InsertInvestorCache(objEq);
                                CacheManager.CacheManager.LastAddedUser = objEq;
                            }
                        }

                        // Modify mode is set before the order entry is filled, so the order entry
                        // sees modify mode while it takes the order.
                        IsOrderModifyMode = true;
                        Log4FenbeNor.LogInformation("Order modification screen opened from  [ " + RequestType + " ]");
                        // The integrated path fills the embedded orderEntry1 directly; the other
                        // path hands the order to InvokeExternalOE instead.
                        if (_isIntegratedOrderEntry)
                        {
                            // Both grid selections are cleared and the header controls set through
                            // EnableDisableControls, with only its last flag true, before the
                            // order is handed on.
                            QueryOB_Buy.Selection.Clear();
                            QueryOB_Sell.Selection.Clear();
                            headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false, true);
                            // Side is read from the cached item inside this call, so the slot can
                            // only be set to null on the next line, after the call has taken its
                            // arguments.
                            orderEntry1.FillTransactionalSelectedRow(FenbeNor.ObjectFactory.ObjectCopier.Clone<Orders>(CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem), CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.Side, false, true);
                            // Clearing the slot means a second click without selecting a row again
                            // shows "Please Select the order to Modify".
                            CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem = null;
                        }
                        else
                        {
                            QueryOB_Buy.Selection.Clear();
                            QueryOB_Sell.Selection.Clear();
                            headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false, true);
                            // The external order entry receives only the clone; it gets no
                            // separate Side argument as the integrated path does.
                            InvokeExternalOE(sender, FenbeNor.ObjectFactory.ObjectCopier.Clone<Orders>(CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem));
                            CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem = null;
                        }

                    }
                    else
                    {
                        // Reached when a row is selected but its status is not PENDING, PARTIALLY
                        // EXECUTED or AMO.
                        CacheManager.CacheManager.CustomMessageBox.Show(this, @"Order Cannot be modified", "Order Book",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, @"Please Select the order to Modify", "Order Book",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (RequestType == "MNU_QUERYORDERBOOK" || RequestType == "MNU_DEALERQUERYORDERBOOK" || RequestType == "MNU_QUERYORDERBOOK_MM")
            {
                // Query book variants share TransactionQueryOrderBookSelectedItem and follow the
                // same steps as the local branch, except that they do not touch the investor cache
                // or rebind the investor combo.
                if (CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem != null)
                {
                    if (CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.OrderStatus == "PENDING" || CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.OrderStatus == "PARTIALLY EXECUTED" || CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.OrderStatus == "AMO")
                    {
                        if (File.Exists(Application.StartupPath + @"\CFG\Layout\" + FileName))
                        {
                            OrderEntry.Expanded = true;
                            orderEntry1.RestoreLayout(Application.StartupPath + @"\CFG\Layout\" + FileName);
                        }
                        else
                        {
                            OrderEntry.Expanded = false;
                        }
                        // Adds the unknown client to InvestorDetails and its binding list, with
                        // UserCode equal to the trimmed ClientID.
                        if (!CacheManager.CacheManager.InvestorDetails.ContainsKey(CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.ClientID.Trim()))
                        {
                            EQInvesterDetails objNew = new EQInvesterDetails();
                            objNew.UserID = CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.ClientID.Trim();
                            objNew.UserCode = objNew.UserID;
                            CacheManager.CacheManager.InvestorDetails.Add(objNew.UserID, objNew);
                            CacheManager.CacheManager.InvestorDetailsBinding.Add(objNew);
                        }
                        IsOrderModifyMode = true;
                        Log4FenbeNor.LogInformation("Order modification screen opened from  [ " + RequestType + " ]");
                        // Same split as the local branch: fill orderEntry1 when integrated,
                        // otherwise open the external order entry with a clone.
                        if (_isIntegratedOrderEntry)
                        {
                            QueryOB_Buy.Selection.Clear();
                            QueryOB_Sell.Selection.Clear();
                            headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false, true);
                            orderEntry1.FillTransactionalSelectedRow(FenbeNor.ObjectFactory.ObjectCopier.Clone<Orders>(CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem), CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.Side, false, true);
                            CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem = null;
                        }
                        else
                        {
                            QueryOB_Buy.Selection.Clear();
                            QueryOB_Sell.Selection.Clear();
                            headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false, true);
                            InvokeExternalOE(sender, FenbeNor.ObjectFactory.ObjectCopier.Clone<Orders>(CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem));
                            CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem = null;
                        }
                    }
                    else
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, @"Order Cannot be modified", "Order Book",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, @"Please Select the order to Modify", "Order Book",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            #region Spread Order Modify

            // Spread books always use the embedded orderEntry1, whatever _isIntegratedOrderEntry
            // holds, and restore no layout file.
            if (RequestType == "MNU_SPEADORDERBOOK")
            {
                if (CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem != null)
                {
                    if (CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.OrderStatus == "PENDING" || CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.OrderStatus == "PARTIALLY EXECUTED" || CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.OrderStatus == "AMO")
                    {
                        // The order entry group is expanded without checking for
                        // OrderEntry_modify.xml, unlike the non-spread branches.
                        OrderEntry.Expanded = true;

                        if (!CacheManager.CacheManager.InvestorDetails.ContainsKey(CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.ClientID.Trim()))
                        {
                            EQInvesterDetails objNew = new EQInvesterDetails();
                            objNew.UserID = CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.ClientID.Trim();
                            objNew.UserCode = objNew.UserID;
                            CacheManager.CacheManager.InvestorDetails.Add(objNew.UserID, objNew);
                            CacheManager.CacheManager.InvestorDetailsBinding.Add(objNew);
                        }

                        IsOrderModifyMode = true;
                        Log4FenbeNor.LogInformation("Order modification screen opened from  [ " + RequestType + " ]");
                        QueryOB_Buy.Selection.Clear();
                        QueryOB_Sell.Selection.Clear();
                        headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false, true);
                        // Clone and Side are both read from the spread slot before it is set to
                        // null on the next line.
                        orderEntry1.FillTransactionalSelectedRow(FenbeNor.ObjectFactory.ObjectCopier.Clone<Orders>(CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem), CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem.Side, false, true);
                        CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem = null;
                    }
                    else
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, @"Order Cannot be modified", "Order Book",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, @"Please Select the order to Modify", "Order Book",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            else if (RequestType == "MNU_QUERYSPREADORDERBOOK")
            {
                // The query spread book reads its own slot,
                // TransactionQuerySPDOrderBookSelectedItem, and otherwise repeats the local spread
                // steps.
                if (CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem != null)
                {
                    if (CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.OrderStatus == "PENDING" || CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.OrderStatus == "PARTIALLY EXECUTED" || CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.OrderStatus == "AMO")
                    {
                        OrderEntry.Expanded = true;

                        if (!CacheManager.CacheManager.InvestorDetails.ContainsKey(CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.ClientID.Trim()))
                        {
                            EQInvesterDetails objNew = new EQInvesterDetails();
                            objNew.UserID = CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.ClientID.Trim();
                            objNew.UserCode = objNew.UserID;
                            CacheManager.CacheManager.InvestorDetails.Add(objNew.UserID, objNew);
                            CacheManager.CacheManager.InvestorDetailsBinding.Add(objNew);
                        }
                        IsOrderModifyMode = true;
                        Log4FenbeNor.LogInformation("Order modification screen opened from  [ " + RequestType + " ]");
                        QueryOB_Buy.Selection.Clear();
                        QueryOB_Sell.Selection.Clear();
                        headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false, true);
                        orderEntry1.FillTransactionalSelectedRow(FenbeNor.ObjectFactory.ObjectCopier.Clone<Orders>(CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem), CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem.Side, false, true);
                        CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem = null;
                    }
                    else
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, @"Order Cannot be modified", "Order Book",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, @"Please Select the order to Modify", "Order Book",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            #endregion

        }

        /// <summary>
        /// Opens a returned order from the query books in the order entry, using the same layout,
        /// investor and modify-mode steps as Modify. For any other RequestType the click does
        /// nothing.
        /// </summary>
        private void headerBookDetails1_OnReturnClicked(object sender, EventArgs e)
        {
            string FileName = "OrderEntry_modify.xml";
            if (RequestType == "MNU_QUERYORDERBOOK" || RequestType == "MNU_DEALERQUERYORDERBOOK" || RequestType == "MNU_QUERYORDERBOOK_MM")
            {
                if (CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem != null)
                {
                    // Only the exact status "RETURNED ORDERS" is accepted; every other status
                    // shows "Order Cannot be modified".
                    if (CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.OrderStatus == "RETURNED ORDERS")
                    {
                        if (File.Exists(Application.StartupPath + @"\CFG\Layout\" + FileName))
                        {
                            OrderEntry.Expanded = true;
                            orderEntry1.RestoreLayout(Application.StartupPath + @"\CFG\Layout\" + FileName);
                        }
                        else
                        {
                            OrderEntry.Expanded = false;
                        }
                        if (!CacheManager.CacheManager.InvestorDetails.ContainsKey(CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.ClientID.Trim()))
                        {
                            EQInvesterDetails objNew = new EQInvesterDetails();
                            objNew.UserID = CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.ClientID.Trim();
                            objNew.UserCode = objNew.UserID;
                            CacheManager.CacheManager.InvestorDetails.Add(objNew.UserID, objNew);
                            CacheManager.CacheManager.InvestorDetailsBinding.Add(objNew);
                        }
                        // Returned orders are also opened with IsOrderModifyMode set to true and
                        // logged with the same modification message.
                        IsOrderModifyMode = true;
                        Log4FenbeNor.LogInformation("Order modification screen opened from  [ " + RequestType + " ]");
                        if (_isIntegratedOrderEntry)
                        {
                            QueryOB_Buy.Selection.Clear();
                            QueryOB_Sell.Selection.Clear();
                            headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false, true);
                            // Side is read before the slot is set to null on the next line, the
                            // same ordering as in Modify.
                            orderEntry1.FillTransactionalSelectedRow(FenbeNor.ObjectFactory.ObjectCopier.Clone<Orders>(CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem), CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.Side, false, true);
                            CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem = null;
                        }
                        else
                        {
                            QueryOB_Buy.Selection.Clear();
                            QueryOB_Sell.Selection.Clear();
                            headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false, true);
                            InvokeExternalOE(sender, FenbeNor.ObjectFactory.ObjectCopier.Clone<Orders>(CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem));
                            CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem = null;
                        }
                    }
                    else
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, @"Order Cannot be modified", "Order Book",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, @"Please Select the order to Modify", "Order Book",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
           
        }

        /// <summary>
        /// Shows the history of the selected order. Any exception raised here or in
        /// CreateOrderHistory is logged rather than passed to the caller.
        /// </summary>
        private void headerBookDetails1_OnHistoryClicked(object sender, EventArgs e)
        {
            try
            {
                if (RequestType == "MNU_LOCALORDERBOOK" || RequestType == "MNU_LOCALORDERBOOK_EQUITY" || RequestType == "MNU_LOCALORDERBOOK_DEBT")
                {
                    if (CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem != null)
                    {
                        QueryOB_Buy.Selection.Clear();
                        QueryOB_Sell.Selection.Clear();
                        headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false, true);
                        // Normal books pass the order's own CiffCode, while the spread branches
                        // below pass "SP" instead. The slot is set to null only after the clone
                        // and CiffCode have been read.
                        CreateOrderHistory(FenbeNor.ObjectFactory.ObjectCopier.Clone<Orders>(CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem), CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.CiffCode);
                        CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem = null;
                    }
                    else
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, @"Please Select the order to view Order History", "Order Book",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (RequestType == "MNU_QUERYORDERBOOK" || RequestType == "MNU_DEALERQUERYORDERBOOK" || RequestType == "MNU_QUERYORDERBOOK_MM")
                {
                    if (CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem != null)
                    {
                        QueryOB_Buy.Selection.Clear();
                        QueryOB_Sell.Selection.Clear();
                        headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false, true);
                        CreateOrderHistory(FenbeNor.ObjectFactory.ObjectCopier.Clone<Orders>(CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem), CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem.CiffCode);
                        CacheManager.CacheManager.TransactionQueryOrderBookSelectedItem = null;
                    }
                    else
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, @"Please Select the order to view Order History", " Query Order Book",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                #region Spread Order History

                // As in Modify, this second chain tests RequestType values distinct from the
                // first, so at most one history dialog opens per click.
                if (RequestType == "MNU_SPEADORDERBOOK")
                {
                    if (CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem != null)
                    {
                        QueryOB_Buy.Selection.Clear();
                        QueryOB_Sell.Selection.Clear();
                        headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false, true);
                        // Spread orders always send the CiffCode "SP" rather than a value taken
                        // from the order.
                        CreateOrderHistory(FenbeNor.ObjectFactory.ObjectCopier.Clone<Orders>(CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem), "SP");
                        CacheManager.CacheManager.TransactionLocalSPDOrderBookSelectedItem = null;
                    }
                    else
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, @"Please Select the order to view Order History", "Order Book",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (RequestType == "MNU_QUERYSPREADORDERBOOK")
                {
                    if (CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem != null)
                    {
                        QueryOB_Buy.Selection.Clear();
                        QueryOB_Sell.Selection.Clear();
                        headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false, true);
                        CreateOrderHistory(FenbeNor.ObjectFactory.ObjectCopier.Clone<Orders>(CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem), "SP");
                        CacheManager.CacheManager.TransactionQuerySPDOrderBookSelectedItem = null;
                    }
                    else
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, @"Please Select the order to view Order History", " Query Order Book",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Builds the history request from the order, sends it through operationCompleted when processCompleted is set, then
        /// shows the history in a modal dialog. A null order does nothing.
        /// </summary>
        public void CreateOrderHistory(FenbeNor.ObjectFactory.Transactional.Orders ObjOrderHistory, string CiffCode)
        {
            try
            {
                // The cast runs before the null check, so m_RequestObj must be a
                // TranscationsQueryRequest even when the order is null; otherwise the
                // InvalidCastException is caught and logged. The same object is later set as the
                // UIManagerTransactions RequestObject.
                FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest TransactionRequest = (FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest)m_RequestObj;

                if (ObjOrderHistory != null)
                {
                    // The product API value is looked up from the exchange destination and product
                    // name; when the lookup returns null, the name is parsed as a Product enum
                    // member instead.
                    FenbeNor.ObjectFactory.FenbenorEnum prodObj = CacheManager.CacheManager.GetProduct(ObjOrderHistory.ExDestination, ObjOrderHistory.Product);

                    if (prodObj != null)
                    {
                        TransactionRequest.Product = prodObj.APIValue;
                    }

                    else
                    { 
                        object Product = null;
                        // Enum.Parse throws for a name that is not a Product member; the catch
                        // below then logs the error and no dialog is shown. A parsed member is
                        // sent as its integer value in text, for example "2".
                        Product = (int)Enum.Parse(typeof(FenbeNor.ObjectFactory.Product), ObjOrderHistory.Product);
                        if(Product != null)
                        {
                            TransactionRequest.Product = Product.ToString();
                        }
                    }


                    // Writes the order's identifiers onto the shared request object, so whatever
                    // they held from an earlier request is overwritten.
                    TransactionRequest.CiffCode = CiffCode;
                    TransactionRequest.OrderID = ObjOrderHistory.OrderID;
                    TransactionRequest.SecondaryOrderID = ObjOrderHistory.SecondaryOrderID;
                    // The last modified date and time are reset to zero so values left on the
                    // shared request object by an earlier request are not sent with this one.
                    TransactionRequest.LastModifiedDate = 0;
                    TransactionRequest.LastModifiedTime = 0;

                    // The OrderHistory control is built on m_HistoryDataBind and the order. The
                    // same instance goes to the request as ParamObject and into the dialog.
                    OrderHistory UObj = new OrderHistory(m_HistoryDataBind, ObjOrderHistory);
                    if (processCompleted != null)
                    {
                        FenbeNor.ObjectFactory.UIManagerTransactions UIManagerObj = new FenbeNor.ObjectFactory.UIManagerTransactions();
                        UIManagerObj.RequestObject = m_RequestObj;
                        // The binding is cleared before the request is raised, so rows from a
                        // previously viewed order do not appear in the new dialog.
                        m_HistoryDataBind.Clear();
                        UIManagerObj.DataBinding = m_HistoryDataBind;
                        UIManagerObj.RequestType = m_sRequestType;
                        // Each history request gets its own number from GetUniqueNumber.
                        UIManagerObj.UniqueRequestID = FenbeNor.Utilities.UtilitiesBase.GetUniqueNumber();
                        UIManagerObj.ParamObject = UObj;

                        // The request is sent only when both processCompleted and operationCompleted are set; otherwise the
                        // dialog opens with the cleared binding.
                        if (operationCompleted != null)
                            operationCompleted(UIManagerObj, "Order History Requested");
                    }

                    // Dialog that hosts the history control filling its whole client area.
                    TxForm ofrm = new TxForm();
                    ofrm.Controls.Add(UObj);
                    UObj.Dock = DockStyle.Fill;
                    // KeyPreview lets the form see key presses before its child controls do, so
                    // Escape reaches xtrafrm_KeyUp whichever control has focus.
                    ofrm.KeyPreview = true;
                    ofrm.KeyUp += new KeyEventHandler(xtrafrm_KeyUp);
                    // Opens at 750 by 150 pixels, resizable, centred on screen, without minimise
                    // or maximise buttons and without a taskbar entry.
                    ofrm.Size = new System.Drawing.Size(750, 150);
                    ofrm.FormBorderStyle = FormBorderStyle.Sizable;
                    ofrm.MinimizeBox = false;
                    ofrm.MaximizeBox = false;

                    ofrm.StartPosition = FormStartPosition.CenterScreen;
                    ofrm.ShowInTaskbar = false;
                    // For OrderID 123 and symbol ABC with ClientOrderID "BAS" the title is
                    // "History of Order: 123 (ABC) Basket Order"; any other ClientOrderID leaves
                    // the suffix off.
                    ofrm.Text = string.Format("History of Order: {0} ({1})", ObjOrderHistory.OrderID, ObjOrderHistory.ExchangeSymbol) + (ObjOrderHistory.ClientOrderID == "BAS" ? " Basket Order" : string.Empty);


                    // When called off the UI manager form's thread, ShowDialog is marshalled
                    // through Invoke onto that form's thread. In both paths the call blocks until
                    // the dialog closes.
                    if (CacheManager.CacheManager.UIManagerForm.InvokeRequired)
                    {
                        CacheManager.CacheManager.UIManagerForm.Invoke(new System.Windows.Forms.MethodInvoker(() => ofrm.ShowDialog(this)));
                    }
                    else
                    {
                        ofrm.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Key handler attached to each history dialog; it acts only on Escape.
        /// </summary>
        void xtrafrm_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // sender is the history form itself, and only that form is passed on to
                // ApplicationFocus.ProcessFormClosureFocus.
                if (sender != null)
                {
                    if (e.KeyCode == Keys.Escape)
                    {
                        ApplicationFocus.ProcessFormClosureFocus(sender);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Switches between one combined grid panel and separate BUY and SELL panels.
        /// _isInSplitMode records the choice for the rest of the control.
        /// </summary>
        private void headerOrderBookSettings1_OnCheckStatusChanged(bool CheckState)
        {
            // Split mode shows both panels and rebuilds the buy grid's filter for BUY and the sell
            // grid's filter for SELL through CreateGridFilter.
            if (CheckState == true)
            {
                splitContainerControl1.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Both;
                _isInSplitMode = true;
                CreateGridFilter(this.QueryOB_Buy, "BUY");
                CreateGridFilter(this.QueryOB_Sell, "SELL");
            }
            // Leaving split mode shows only Panel1. The filters are then either rebuilt or
            // dropped, depending on whether a data filter or product filter is active.
            if (CheckState == false)
            {
                splitContainerControl1.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
                _isInSplitMode = false;

                // With a data filter applied, both grid filters are cleared and rebuilt through
                // CreateGridFilter, so the active data filter is applied again.
                if (_isDataFilterApplied == true)
                {
                    QueryOB_Buy.Filter = null;
                    QueryOB_Sell.Filter = null;
                    CreateGridFilter(this.QueryOB_Buy, "BUY");
                    CreateGridFilter(this.QueryOB_Sell, "SELL");
                }
                else
                {
                    // A non-empty _getProductFilterEnabled string rebuilds the filters in the same
                    // way as an applied data filter.
                    if (!string.IsNullOrEmpty(this._getProductFilterEnabled))
                    {
                        QueryOB_Buy.Filter = null;
                        QueryOB_Sell.Filter = null;
                        CreateGridFilter(this.QueryOB_Buy, "BUY");
                        CreateGridFilter(this.QueryOB_Sell, "SELL");
                    }
                    else
                    {
                        // With neither kind of filter active, both grids drop their filters and
                        // are refreshed so all rows show again.
                        QueryOB_Buy.Filter = null;
                        QueryOB_Sell.Filter = null;
                        QueryOB_Buy.FilterRefresh();
                        QueryOB_Sell.FilterRefresh();
                    }
                }
            }
        }

        #endregion
    }
}
