/*
 * Handles the accept and reject buttons on the header bar of a transaction book, plus layout
 * restoring, filter reset and a buy-side column total for the same control. Accept and reject read
 * the selected order that CacheManager holds for the current RequestType, stamp it "A" or "R", and
 * clear that cached reference. They then either show it in a modal AROrderPreview dialog, or
 * change the order themselves and pass it to operationCompleted. Both routes end at the same
 * operationCompleted callback. RestoreLayouts chooses a grid layout file, a header layout and a
 * gridType from RequestType, applies them to the three grids, then applies shared grid settings.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Dapfor.Net.Ui;

using DevExpress.XtraEditors;

using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.ResourceManager;
using FenbeNor.UIFocusHelper;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUI.Common
{
    using CacheManager = FenbeNor.CacheManager.CacheManager;

    public partial class TransactionBooks : XtraUserControl, IPersistentWidget
    {
        /// <summary>
        /// Rejects the order currently selected in the cached local or query order book, as chosen
        /// by RequestType. Any exception, such as a null cached selection, is logged and the rest
        /// of the method is skipped.
        /// </summary>
        private void headerBookDetails1_OnRejectClicked(object sender, EventArgs e)
        {
            try
            {
                // The status is written on the cached item before it is cloned below, so the order
                // handed to the preview or the callback already carries "R". A null cached item
                // throws here, before any form is built.
                if (RequestType == "MNU_LOCALORDERBOOK" || RequestType == "MNU_LOCALORDERBOOK_EQUITY" ||
                    RequestType == "MNU_LOCALORDERBOOK_DEBT")
                {
                    CacheManager.TransactionLocalOrderBookSelectedItem.AROrderStatus = "R";
                }
                else if (RequestType == "MNU_QUERYORDERBOOK" || RequestType == "MNU_DEALERQUERYORDERBOOK" ||
                         RequestType == "MNU_QUERYORDERBOOK_MM")
                {
                    CacheManager.TransactionQueryOrderBookSelectedItem.AROrderStatus = "R";
                }
                // The form is created on every path, including the direct path where it is never
                // shown, so the focus call at the end always has a form to work with.
                var form = new TxForm();
                // The application setting decides the route. With preview on, the user confirms in
                // a dialog and the result comes back through objview_OperationCompleted. With
                // preview off, the order is changed here and sent at once.
                if (CacheManager.ApplicationSettings.EnableOrderPreview)
                {
                    var objview = new AROrderPreview();
                    // Removing the handler before adding it keeps it from being attached twice. On
                    // a newly created preview the removal has no effect.
                    objview.OperationCompleted -= objview_OperationCompleted;
                    objview.OperationCompleted += objview_OperationCompleted;
                    form.Text = "Order Confirmation";
                    // The dialog starts 40 pixels wider and taller than the preview control, so a
                    // 600 by 400 preview gives a 640 by 440 form. CacheManager.SetControlSize is
                    // then given the form and the key "Order Preview".
                    form.Size = new Size(objview.Width + 40, objview.Height + 40);
                    CacheManager.SetControlSize(form, "Order Preview");
                    form.Controls.Add(objview);
                    // KeyPreview lets the form see key presses before the preview's child controls
                    // do, so form_keyup can react to Escape wherever focus sits.
                    form.KeyPreview = true;
                    form.KeyUp += form_keyup;
                    form.FormBorderStyle = FormBorderStyle.FixedDialog;
                    form.MinimizeBox = false;
                    form.MaximizeBox = false;
                    form.StartPosition = FormStartPosition.CenterScreen;
                    form.ShowInTaskbar = false;

                    // Each request type whose status is set above has a branch here that
                    // populates the preview.
                    if (RequestType == "MNU_LOCALORDERBOOK" || RequestType == "MNU_LOCALORDERBOOK_EQUITY" ||
                        RequestType == "MNU_LOCALORDERBOOK_DEBT")
                    {
                        // Both grid selections are cleared and the header controls are reset
                        // before the cached item is cloned and set to null. After this the book
                        // has no selected order until the user picks one again.
                        QueryOB_Buy.Selection.Clear();
                        QueryOB_Sell.Selection.Clear();
                        headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false,
                                                                 true);
                        // PopulateOrderView receives the result of ObjectCopier.Clone, not the
                        // cached reference, because the cached reference is set to null on the
                        // next line.
                        objview.PopulateOrderView(ObjectCopier.Clone(CacheManager.TransactionLocalOrderBookSelectedItem), RequestType);
                        CacheManager.TransactionLocalOrderBookSelectedItem = null;
                    }
                    else if (RequestType == "MNU_QUERYORDERBOOK" || RequestType == "MNU_DEALERQUERYORDERBOOK" ||
                             RequestType == "MNU_QUERYORDERBOOK_MM")
                    {
                        QueryOB_Buy.Selection.Clear();
                        QueryOB_Sell.Selection.Clear();
                        headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false,
                                                                 true);
                        objview.PopulateOrderView(ObjectCopier.Clone(CacheManager.TransactionQueryOrderBookSelectedItem), RequestType);
                        CacheManager.TransactionQueryOrderBookSelectedItem = null;
                    }
                    // ShowDialog has to run on the thread that owns UIManagerForm. When called
                    // from another thread, Invoke marshals it there and blocks until the dialog
                    // closes.
                    if (CacheManager.UIManagerForm.InvokeRequired)
                        CacheManager.UIManagerForm.Invoke((MethodInvoker)(() => form.ShowDialog(CacheManager.UIManagerForm)));
                    else
                        form.ShowDialog(CacheManager.UIManagerForm);
                }
                else
                {
                    // Without preview, the order goes straight to the operationCompleted callback. If no handler
                    // is attached, nothing is sent, and the cached selection keeps its "R" status
                    // without being cleared.
                    if (operationCompleted != null)
                    {
                        // Starts as null and is only assigned in the two request-type branches
                        // below.
                        Orders objview = null;

                        if (RequestType == "MNU_LOCALORDERBOOK" || RequestType == "MNU_LOCALORDERBOOK_EQUITY" ||
                            RequestType == "MNU_LOCALORDERBOOK_DEBT")
                        {
                            QueryOB_Buy.Selection.Clear();
                            QueryOB_Sell.Selection.Clear();
                            headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false,true);
                            objview = ObjectCopier.Clone(CacheManager.TransactionLocalOrderBookSelectedItem);
                            CacheManager.TransactionLocalOrderBookSelectedItem = null;
                        }
                        else if (RequestType == "MNU_QUERYORDERBOOK" || RequestType == "MNU_DEALERQUERYORDERBOOK" ||
                                 RequestType == "MNU_QUERYORDERBOOK_MM")
                        {
                            QueryOB_Buy.Selection.Clear();
                            QueryOB_Sell.Selection.Clear();
                            headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false,true);
                            objview = ObjectCopier.Clone(CacheManager.TransactionQueryOrderBookSelectedItem);
                            CacheManager.TransactionQueryOrderBookSelectedItem = null;
                        }
                        // For any request type not listed, objview stays null and this line
                        // throws. The catch logs the exception.
                        if (objview.Product == "EQUITY")
                        {
                            // On reject, a Product of "EQUITY" is replaced with "5" before the
                            // order is passed on. Any other Product value is left as it is.
                            objview.Product = "5";
                        }
                        objview.ExchRemarks = "Order Rejected";
                        // The length field is kept in step with the remarks text. "Order Rejected"
                        // has 14 characters, so ExchRemarksLen becomes 14.
                        objview.ExchRemarksLen = (short)objview.ExchRemarks.Length;
                        // The assignee is cleared to the empty string on the order passed to the
                        // callback.
                        objview.AssignedTo = "";
                        objview.AROrderStatus = "R";
                        if (operationCompleted != null)
                        {
                            // The second argument is the text label the callback receives with the
                            // order. The accept path sends "AR Order Accepted" instead.
                            operationCompleted(objview, "AR Order Rejected");
                        }
                    }
                }
                // On the preview path ShowDialog is modal, so this runs after the dialog has
                // closed. On the direct path it runs straight after the callback.
                if (form != null)
                    ApplicationFocus.ProcessFormClosureFocus(form);
            }
            catch (Exception errorMessage)
            {
                // The full exception text, including the stack trace, is logged. The user sees no
                // message.
                Log4FenbeNor.LogError(errorMessage.ToString());
            }
        }

        /// <summary>
        /// Mirrors the reject handler with status "A" and the remarks "Order Accepted". Unlike
        /// reject, it leaves Product as it is. Exceptions are logged the same way.
        /// </summary>
        private void headerBookDetails1_OnAcceptClicked(object sender, EventArgs e)
        {
            try
            {
                // As with reject, the cached item is stamped before it is cloned, and a null
                // cached item throws into the catch before any form work.
                if (RequestType == "MNU_LOCALORDERBOOK" || RequestType == "MNU_LOCALORDERBOOK_EQUITY" ||
                    RequestType == "MNU_LOCALORDERBOOK_DEBT")
                {
                    CacheManager.TransactionLocalOrderBookSelectedItem.AROrderStatus = "A";
                }
                else if (RequestType == "MNU_QUERYORDERBOOK" || RequestType == "MNU_DEALERQUERYORDERBOOK" ||
                         RequestType == "MNU_QUERYORDERBOOK_MM")
                {
                    CacheManager.TransactionQueryOrderBookSelectedItem.AROrderStatus = "A";
                }
                var form = new TxForm();
                // Builds the same confirmation dialog as the reject path. The preview reports its
                // result through objview_OperationCompleted.
                if (CacheManager.ApplicationSettings.EnableOrderPreview)
                {
                    var objview = new AROrderPreview();
                    objview.OperationCompleted -= objview_OperationCompleted;
                    objview.OperationCompleted += objview_OperationCompleted;
                    form.Text = "Order Confirmation";
                    form.Size = new Size(objview.Width + 40, objview.Height + 40);
                    CacheManager.SetControlSize(form, "Order Preview");
                    form.Controls.Add(objview);
                    form.KeyPreview = true;
                    form.KeyUp += form_keyup;
                    form.FormBorderStyle = FormBorderStyle.FixedDialog;
                    form.MinimizeBox = false;
                    form.MaximizeBox = false;
                    form.StartPosition = FormStartPosition.CenterScreen;
                    form.ShowInTaskbar = false;

                    // Each of the two book families clears both grid selections, resets the header
                    // controls, populates the preview from a clone of its cached item, and then
                    // sets that cached item to null.
                    if (RequestType == "MNU_LOCALORDERBOOK" || RequestType == "MNU_LOCALORDERBOOK_EQUITY" ||
                        RequestType == "MNU_LOCALORDERBOOK_DEBT")
                    {
                        QueryOB_Buy.Selection.Clear();
                        QueryOB_Sell.Selection.Clear();
                        headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false,
                                                                 true);
                        objview.PopulateOrderView(ObjectCopier.Clone(CacheManager.TransactionLocalOrderBookSelectedItem), RequestType);
                        CacheManager.TransactionLocalOrderBookSelectedItem = null;
                    }
                    else if (RequestType == "MNU_QUERYORDERBOOK" || RequestType == "MNU_DEALERQUERYORDERBOOK" ||
                             RequestType == "MNU_QUERYORDERBOOK_MM")
                    {
                        QueryOB_Buy.Selection.Clear();
                        QueryOB_Sell.Selection.Clear();
                        headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false,
                                                                 true);
                        objview.PopulateOrderView(ObjectCopier.Clone(CacheManager.TransactionQueryOrderBookSelectedItem), RequestType);
                        CacheManager.TransactionQueryOrderBookSelectedItem = null;
                    }
                    // Shown modally on the thread that owns UIManagerForm, marshalled through
                    // Invoke when called from another thread.
                    if (CacheManager.UIManagerForm.InvokeRequired)
                        CacheManager.UIManagerForm.Invoke((MethodInvoker)(() => form.ShowDialog(CacheManager.UIManagerForm)));
                    else
                        form.ShowDialog(CacheManager.UIManagerForm);
                }
                else
                {
                    if (operationCompleted != null)
                    {
                        // Direct path with preview off. This only runs when a handler is attached.
                        // Otherwise nothing is sent and the cached item keeps its "A" status.
                        Orders objview = null;
                        if (RequestType == "MNU_LOCALORDERBOOK" || RequestType == "MNU_LOCALORDERBOOK_EQUITY" ||
                            RequestType == "MNU_LOCALORDERBOOK_DEBT")
                        {
                            QueryOB_Buy.Selection.Clear();
                            QueryOB_Sell.Selection.Clear();
                            headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false,true);
                            objview = ObjectCopier.Clone(CacheManager.TransactionLocalOrderBookSelectedItem);
                            CacheManager.TransactionLocalOrderBookSelectedItem = null;
                        }
                        else if (RequestType == "MNU_QUERYORDERBOOK" || RequestType == "MNU_DEALERQUERYORDERBOOK" ||
                                 RequestType == "MNU_QUERYORDERBOOK_MM")
                        {
                            QueryOB_Buy.Selection.Clear();
                            QueryOB_Sell.Selection.Clear();
                            headerBookDetails1.EnableDisableControls(false, false, false, false, false, false, false, false,true);

                            objview = ObjectCopier.Clone(CacheManager.TransactionQueryOrderBookSelectedItem);
                            CacheManager.TransactionQueryOrderBookSelectedItem = null;
                        }
                        // On accept the status is set before the remarks, while reject sets it
                        // last. Both orders end with the same fields filled.
                        objview.AROrderStatus = "A";
                        objview.ExchRemarks = "Order Accepted";
                        // "Order Accepted" is 14 characters, so ExchRemarksLen becomes 14, cast to
                        // short as the field requires.
                        objview.ExchRemarksLen = (short)objview.ExchRemarks.Length;
                        objview.AssignedTo = "";
                        if (operationCompleted != null)
                        {
                            // The callback receives the modified order together with the label "AR
                            // Order Accepted".
                            operationCompleted(objview, "AR Order Accepted");
                        }
                    }
                }
                // Runs once the modal dialog has closed, or at once on the direct path.
                if (form != null)
                    ApplicationFocus.ProcessFormClosureFocus(form);
            }
            catch (Exception errorMessage)
            {
                Log4FenbeNor.LogError(errorMessage.ToString());
            }
        }
        /// <summary>
        /// Forwards the preview's result to the same operationCompleted callback used by the direct path. Nothing
        /// is sent when no handler is attached.
        /// </summary>
        void objview_OperationCompleted(BaseObject Item, string Type)
        {
            if (operationCompleted != null)
            {
                operationCompleted(Item, Type);
            }
        }

        /// <summary>
        /// Attached to each confirmation form. It only reacts to Escape.
        /// </summary>
        private void form_keyup(object sender, KeyEventArgs e)
        {
            try
            {
                // The sender here is the confirmation form, which is handed to the focus helper.
                // Other keys are ignored.
                if (sender != null && e.KeyCode == Keys.Escape)
                {
                    ApplicationFocus.ProcessFormClosureFocus(sender);
                }
            }
            catch (Exception errorMessage)
            {
                Log4FenbeNor.LogError(errorMessage.ToString());
            }
        }

        /// <summary>
        /// Chooses the grid layout, header layout and gridType for the current RequestType, then
        /// applies settings shared by all three grids. Restoring the print and export layout is
        /// optional. It is called with true or false depending on the caller. Request types not
        /// listed below leave gridType and layoutfile null and skip straight to the shared
        /// settings.
        /// </summary>
        private void RestoreLayouts(bool RestorePrintLayout = false)
        {
            try
            {
                // Full path from CacheManager.GetLayoutFileName. It is only used when File.Exists
                // confirms the file is there.
                string layoutfile = null;
                string gridType = null;
                // Ordinary and MM query order books share the same grid layout file and gridType,
                // and differ only in which header layout they load.
                if (RequestType == "MNU_QUERYORDERBOOK" || RequestType == "MNU_QUERYORDERBOOK_MM")
                {
                    gridType = "QueryOrderBook";

                    if (RequestType == "MNU_QUERYORDERBOOK_MM")
                    {
                        layoutfile = CacheManager.GetLayoutFileName("RestoreQueryOrderBook.xml");
                        // _gridLayoutFile keeps the bare file name that was passed to
                        // GetLayoutFileName, not the resolved path in layoutfile.
                        _gridLayoutFile = "RestoreQueryOrderBook.xml";
                    }
                    else
                    {
                        layoutfile = CacheManager.GetLayoutFileName("RestoreQueryOrderBook.xml");
                        _gridLayoutFile = "RestoreQueryOrderBook.xml";
                    }

                    // All three grids (sell, buy, print) take the same layout file. For query
                    // order books the header layout is only restored when this grid file exists.
                    if (File.Exists(layoutfile))
                    {

                        QueryOB_Sell.RestoreLayout(layoutfile);
                        QueryOB_Buy.RestoreLayout(layoutfile);
                        QueryOB_Print.RestoreLayout(layoutfile);

                        // The AR header layout is chosen first for non-investors when EnableFixAR
                        // is on, so an MM query book only gets the MM header when that check
                        // fails.
                        if (!CacheManager.IsInvestor && CacheManager.ApplicationSettings.EnableFixAR)
                        {
                            if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\HeaderBookDetails_query_AR.xml"))
                            {
                                headerBookDetails1.RestoreLayout(Application.StartupPath +
                                                                 "\\CFG\\Layout\\HeaderBookDetails_query_AR.xml");
                                headerBookDetails1.ClearText();
                            }

                        }
                        else if (RequestType == "MNU_QUERYORDERBOOK_MM")
                        {
                            // Header layouts are read from CFG\Layout under the application
                            // startup folder, not through GetLayoutFileName. ClearText is only
                            // called after a header layout has actually been restored.
                            if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\HeaderBookDetails_MM.xml"))
                            {
                                headerBookDetails1.RestoreLayout(Application.StartupPath +
                                                                 "\\CFG\\Layout\\HeaderBookDetails_MM.xml");
                                headerBookDetails1.ClearText();
                            }
                        }
                        else
                        {

                            if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\HeaderBookDetails_query.xml"))
                            {
                                headerBookDetails1.RestoreLayout(Application.StartupPath +
                                                                 "\\CFG\\Layout\\HeaderBookDetails_query.xml");
                                headerBookDetails1.ClearText();
                            }

                        }



                    }
                    // The print and export layout is restored even when the grid layout file is
                    // missing.
                    if (RestorePrintLayout)
                        RestoreExportAndPrintLayout();
                }
                else if (RequestType == "MNU_QUERYTRADEBOOK" || RequestType == "MNU_TRADES_CANCELLATION" || RequestType == "MNU_QUERYTRADEBOOK_MM")
                {
                    // Trade cancellation uses its own grid file and gridType. Its header layout is
                    // restored whether or not the grid file exists.
                    if (RequestType == "MNU_TRADES_CANCELLATION")
                    {
                        gridType = "QueryTradeBookCancellation";
                        layoutfile = CacheManager.GetLayoutFileName("RestoreQueryTradeBookCancellation.xml");
                        _gridLayoutFile = "RestoreQueryTradeBookCancellation.xml";

                        if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\HeaderBookDetailsCancellation.xml"))
                        {
                            headerBookDetails1.RestoreLayout(Application.StartupPath + "\\CFG\\Layout\\HeaderBookDetailsCancellation.xml");
                            headerBookDetails1.ClearText();
                        }
                    }
                    else
                    {
                        gridType = "QueryTradeBook";
                        if (RequestType == "MNU_QUERYTRADEBOOK_MM")
                        {
                            layoutfile = CacheManager.GetLayoutFileName("RestoreQueryTradeBook.xml");
                            _gridLayoutFile = "RestoreQueryTradeBook.xml";
                        }
                        else
                        {
                            layoutfile = CacheManager.GetLayoutFileName("RestoreQueryTradeBook.xml");
                            _gridLayoutFile = "RestoreQueryTradeBook.xml";
                        }
                    }
                    // Plain and MM query trade books share the same grid file. The grids keep
                    // their current layout when the file is missing.
                    if (File.Exists(layoutfile))
                    {
                        QueryOB_Sell.RestoreLayout(layoutfile);
                        QueryOB_Buy.RestoreLayout(layoutfile);
                        QueryOB_Print.RestoreLayout(layoutfile);
                    }

                    // The trade summary source key is "MNU_TRADES_CANCELLATION" for cancellation.
                    // Both query trade book variants use "MNU_QUERYTRADEBOOK".
                    if (RequestType == "MNU_TRADES_CANCELLATION")
                    {
                        tradeSummary.SetDataSource("MNU_TRADES_CANCELLATION");
                    }
                    else if (RequestType == "MNU_QUERYTRADEBOOK" || RequestType == "MNU_QUERYTRADEBOOK_MM")
                    {
                        tradeSummary.SetDataSource("MNU_QUERYTRADEBOOK");
                    }

                    if (RestorePrintLayout)
                        RestoreExportAndPrintLayout();
                }

                else if (RequestType.Trim() == "MNU_QUERYSPREADORDERBOOK".Trim())
                {
                    // Reached only after the exact comparisons above. Trim here throws on a null
                    // RequestType, and that exception is caught and logged before any of the
                    // shared settings are applied.
                    gridType = "QuerySpreadOrderBook";
                    layoutfile = CacheManager.GetLayoutFileName("RestoreSpreadQueryOrderBook.xml");
                    _gridLayoutFile = "RestoreSpreadQueryOrderBook.xml";
                    if (File.Exists(layoutfile))
                    {
                        QueryOB_Sell.RestoreLayout(layoutfile);
                        QueryOB_Buy.RestoreLayout(layoutfile);
                        QueryOB_Print.RestoreLayout(layoutfile);
                        // The spread query header layout is restored without an existence check
                        // and without ClearText. If the file is missing, the exception skips the
                        // rest of the method.
                        headerBookDetails1.RestoreLayout(Application.StartupPath + "\\CFG\\Layout\\QUERY_OB_FUNCTIONS_LAYOUT.xml");
                        // Spread books pass true to RestoreExportAndPrintLayout. Here it only runs
                        // when the grid layout file exists.
                        if (RestorePrintLayout)
                            RestoreExportAndPrintLayout(true);
                    }
                }
                else if (RequestType == "MNU_LOCALORDERBOOK" || RequestType == "MNU_LOCALORDERBOOK_EQUITY" ||
                    RequestType == "MNU_LOCALORDERBOOK_DEBT")
                {
                    // All three local order book variants share one grid file and gridType. The AR
                    // header variant is chosen by the same investor and EnableFixAR test as the
                    // query books.
                    gridType = "LocalOrderBook";
                    layoutfile = CacheManager.GetLayoutFileName("RestoreLocalOrderBook.xml");
                    _gridLayoutFile = "RestoreLocalOrderBook.xml";
                    if (File.Exists(layoutfile))
                    {
                        QueryOB_Sell.RestoreLayout(layoutfile);
                        QueryOB_Buy.RestoreLayout(layoutfile);
                        QueryOB_Print.RestoreLayout(layoutfile);
                        if (!CacheManager.IsInvestor && CacheManager.ApplicationSettings.EnableFixAR)
                        {

                            if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\HeaderBookDetails_local_AR.xml"))
                            {
                                headerBookDetails1.RestoreLayout(Application.StartupPath +
                                                                 "\\CFG\\Layout\\HeaderBookDetails_local_AR.xml");
                                headerBookDetails1.ClearText();
                            }
                        }
                        else
                        {

                            if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\HeaderBookDetails_local.xml"))
                            {
                                headerBookDetails1.RestoreLayout(Application.StartupPath +
                                                                 "\\CFG\\Layout\\HeaderBookDetails_local.xml");
                                headerBookDetails1.ClearText();
                            }
                        }
                    }

                    // Local books apply their filter after the layouts have been restored.
                    ApplyFilter();
                    if (RestorePrintLayout)
                        RestoreExportAndPrintLayout();
                }
                else if (RequestType == "MNU_LOCALTRADEBOOK" || RequestType == "MNU_LOCALTRADEBOOK_EQUITY" ||
                    RequestType == "MNU_LOCALTRADEBOOK_DEBT")
                {
                    gridType = "LocalTradeBook";
                    // Non-investors get the AllTrade layout file and investors get the plain one.
                    // Both record the chosen name in _gridLayoutFile.
                    if (!CacheManager.IsInvestor)
                    {
                        layoutfile = CacheManager.GetLayoutFileName("RestoreLocalTradeBook_AllTrade.xml");
                        _gridLayoutFile = "RestoreLocalTradeBook_AllTrade.xml";
                    }
                    else
                    {
                        layoutfile = CacheManager.GetLayoutFileName("RestoreLocalTradeBook.xml");
                        _gridLayoutFile = "RestoreLocalTradeBook.xml";
                    }

                    if (File.Exists(layoutfile))
                    {
                        QueryOB_Sell.RestoreLayout(layoutfile);
                        QueryOB_Buy.RestoreLayout(layoutfile);
                        QueryOB_Print.RestoreLayout(layoutfile);
                    }
                    // Unlike the query trade books, the local trade summary is given the raw
                    // RequestType, so each of the three variants passes its own key.
                    tradeSummary.SetDataSource(RequestType);
                    ApplyFilter();
                    if (RestorePrintLayout)
                        RestoreExportAndPrintLayout();
                    // LayoutControl4 is hidden for all local trade book variants.
                    LayoutControl4.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }

                else if (RequestType.Trim() == "MNU_SPEADORDERBOOK".Trim())
                {
                    // The local spread order book has no header layout. It applies its filter and
                    // passes true for the print and export layout, as the spread query book does.
                    gridType = "LocalSpreadOrderBook";
                    layoutfile = CacheManager.GetLayoutFileName("RestoreLocalSpreadOrderBook.xml");
                    _gridLayoutFile = "RestoreLocalSpreadOrderBook.xml";
                    if (File.Exists(layoutfile))
                    {
                        QueryOB_Sell.RestoreLayout(layoutfile);
                        QueryOB_Buy.RestoreLayout(layoutfile);
                        QueryOB_Print.RestoreLayout(layoutfile);
                    }
                    ApplyFilter();
                    // For this book the print and export layout is restored whether or not the
                    // grid file exists.
                    if (RestorePrintLayout)
                        RestoreExportAndPrintLayout(true);
                }

                else if (RequestType == "MNU_DEALERQUERYORDERBOOK")
                {
                    // The dealer query order book is not handled in the first query branch,
                    // because that branch only tests the plain and MM query codes, so it falls
                    // through to here.
                    gridType = "DealerQueryOrderBook";
                    layoutfile = CacheManager.GetLayoutFileName("RestoreDealerQueryOrderBook.xml");
                    _gridLayoutFile = "RestoreDealerQueryOrderBook.xml";
                    if (File.Exists(layoutfile))
                    {
                        QueryOB_Sell.RestoreLayout(layoutfile);
                        QueryOB_Buy.RestoreLayout(layoutfile);
                        QueryOB_Print.RestoreLayout(layoutfile);
                        // Same header choice as the query order book: the AR layout for
                        // non-investors when EnableFixAR is on, and the plain query header
                        // otherwise, each only if its file exists.
                        if (!CacheManager.IsInvestor && CacheManager.ApplicationSettings.EnableFixAR)
                        {
                            if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\HeaderBookDetails_query_AR.xml"))
                            {
                                headerBookDetails1.RestoreLayout(Application.StartupPath + "\\CFG\\Layout\\HeaderBookDetails_query_AR.xml");
                                headerBookDetails1.ClearText();
                            }
                        }
                        else if(File.Exists(Application.StartupPath + "\\CFG\\Layout\\HeaderBookDetails_query.xml"))
                        {
                            headerBookDetails1.RestoreLayout(Application.StartupPath + "\\CFG\\Layout\\HeaderBookDetails_query.xml");
                            headerBookDetails1.ClearText();
                        }
                        
                    }
                    if (RestorePrintLayout)
                        RestoreExportAndPrintLayout();
                }

                // These defaults are set before ApplyGridSettings for every request type,
                // including unmatched ones, where gridType is still null.
                QueryOB_Sell.ShowZeroValue = true;
                QueryOB_Sell.ShowNegative = false;
                QueryOB_Sell.Selection.MultipleEnabled = false;
                // The final true is passed for all three grids. The settings are applied after the
                // layout restore, so they act on the restored columns.
                CacheManager.ApplyGridSettings(QueryOB_Sell, gridType, true);

                QueryOB_Buy.ShowZeroValue = true;
                QueryOB_Buy.ShowNegative = false;
                QueryOB_Buy.Selection.MultipleEnabled = false;
                CacheManager.ApplyGridSettings(QueryOB_Buy, gridType, true);

                QueryOB_Print.ShowZeroValue = true;
                QueryOB_Print.ShowNegative = false;
                QueryOB_Print.Selection.MultipleEnabled = false;
                CacheManager.ApplyGridSettings(QueryOB_Print, gridType, true);

                // MultipleEnabled is set to false again after ApplyGridSettings, so order book
                // grids end up single-select whatever those settings changed. Trade book grids
                // keep the value ApplyGridSettings left.
                if (RequestType == "MNU_QUERYORDERBOOK" ||
                    RequestType.Trim() == "MNU_QUERYSPREADORDERBOOK".Trim()
                     || RequestType == "MNU_LOCALORDERBOOK" ||
                    RequestType.Trim() == "MNU_SPEADORDERBOOK".Trim() ||
                    RequestType == "MNU_LOCALORDERBOOK_EQUITY" ||
                    RequestType == "MNU_LOCALORDERBOOK_DEBT"
                    || RequestType == "MNU_DEALERQUERYORDERBOOK" ||
                     RequestType == "MNU_QUERYORDERBOOK_MM")
                {
                    QueryOB_Sell.Selection.MultipleEnabled = false;
                    QueryOB_Buy.Selection.MultipleEnabled = false;
                }

                // The column panel height is 3.5 times the caption font size in points, with the
                // fraction dropped: a 9 pt font gives (int)31.5, which is 31.
                var bheader = QueryOB_Buy.Headers[0];
                if (bheader != null)
                    bheader.ColumnPanelHeight = (int)(bheader.Appearance.ColumnCaptionFont.SizeInPoints * 3.5);

                var sheader = QueryOB_Sell.Headers[0];
                if (sheader != null)
                    sheader.ColumnPanelHeight = (int)(sheader.Appearance.ColumnCaptionFont.SizeInPoints * 3.5);

                // LayoutChanged is cleared last, after every restore and settings step above, so
                // the grids start with it false whatever those steps set.
                AttachInPlaceEditor();
                QueryOB_Buy.LayoutChanged = false;
                QueryOB_Sell.LayoutChanged = false;
                QueryOB_Print.LayoutChanged = false;
                // Focus moves to the filter button only when it can take selection and focus.
                if (cmdFilter.CanSelect)
                    cmdFilter.Select();
                if (cmdFilter.CanFocus)
                    cmdFilter.Focus();
            }

            catch (Exception errorMessage)
            {
                // Logged only, so a failure part way through leaves whatever layout steps had
                // already run.
                Log4FenbeNor.LogError(errorMessage.ToString());
            }
        }
        /// <summary>
        /// Clears the applied-filter flag and shows that state before the grids re-filter. The
        /// print grid is not refreshed here.
        /// </summary>
        private void cmdFilter_Click(object sender, EventArgs e)
        {
            // The flag is cleared first, so UpdateFilterInfo and the refreshes below both see the
            // filter as removed.
            _isDataFilterApplied = false;
            UpdateFilterInfo(_isDataFilterApplied);
            QueryOB_Sell.FilterRefresh();
            QueryOB_Buy.FilterRefresh();
            // Records in the shared cache that the local order book filter has been closed.
            CacheManager.IsLocalOrderBookFilterClosed = true;
        }

        /// <summary>
        /// Sums the given column across the buy grid's rows and returns 0 for an empty grid. Double
        /// cells are added as they are, negatives included. Long cells below zero are skipped.
        /// Cells of any other field type add nothing.
        /// </summary>
        private double GetBuySummary(Column column)
        {
            double total = 0;
            try
            {
                // Null rows are skipped. Any other exception, such as casting a null cell value,
                // ends the loop, and the total gathered so far is returned.
                foreach (Row r in QueryOB_Buy.Rows)
                {
                    if (r == null) continue;
                    if (r[column.Id].DataField.FieldType.Equals(typeof(double)))
                        total += (double) r[column.Id].Value;
                    else if (r[column.Id].DataField.FieldType.Equals(typeof (long)))
                    {
                        var value = (long) r[column.Id].Value;
                        // Long values 5, -3 and 7 give 12, because -3 is skipped. Double values
                        // 2.5 and -1.0 give 1.5.
                        if (value < 0) continue;
                        total += value;
                    }
                }
            }
            catch
            {
                // ignored
            }
            // Returns the running total, which is partial if the loop stopped on an exception.
            return total;
        }
    }
}
