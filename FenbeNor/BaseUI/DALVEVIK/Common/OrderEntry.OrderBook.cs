/*
 * Drives the order book part of the order entry control: it colours grid rows by buy or sell side,
 * draws running totals under the captions of the quantity and value columns, filters rows by side
 * and exports the grid to CSV. Selecting a row of the local order book stores the order in a
 * shared cache slot and in _selectedOrder, and enables or disables the book's action buttons by
 * order status and substatus. Cancel, Cancel All, Modify and History then act on that stored
 * selection. Cancel requests, history requests and bulk-delete results all leave the control
 * through the OperationCompleted event. Expanding or collapsing layout groups grows or shrinks the
 * hosting form by fixed heights.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.BaseControls.Controls;
using FenbeNor.Utilities;
using FenbeNor.CacheManager;

using Dapfor.Net.Ui;
using FenbeNor.BaseUI.Common;
using System.ComponentModel;

using FenbeNor.Interfaces;
using FenbeNor.UIFocusHelper;


namespace FenbeNor.BaseUI.DALVEVIK.Common
{
    public partial class OrderEntry : XtraUserControl, IOrderEntry
    {
        #region EventHandler

        /// <summary>
        /// When buy/sell colouring is on, highlights the changed cell of an Orders row with the
        /// sell or buy colour from application settings, for a span of one day. Rows whose
        /// DataObject is not Orders, or updates without a field id, are left alone.
        /// </summary>
        private void txGrid_RowUpdated(object sender, GridRowUpdateEventArgs e)
        {
            if (CacheManager.CacheManager.ColorTemplate.EnableBuySellColor)
            {
                if (e.Row.DataObject != null && e.DataField != null && e.DataField.Id != null)
                {
                    if (e.Row.DataObject as Orders != null)
                    {
                        Orders item = e.Row.DataObject as Orders;

                        // Equals is an exact, case-sensitive match, so a side such as "Sell" or
                        // "SELL " matches neither branch and the cell gets no highlight.
                        if (item.Side.Equals("SELL"))
                        {
                            e.Row[e.DataField.Id].Highlight(TimeSpan.FromDays(1), CacheManager.CacheManager.ApplicationSettings.SellColor);

                        }
                        else if (item.Side.Equals("BUY"))
                        {
                            e.Row[e.DataField.Id].Highlight(TimeSpan.FromDays(1), CacheManager.CacheManager.ApplicationSettings.BuyColor);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Colours the whole row once, when it is added, using the colour template's book text and
        /// background colours. Unlike the update handler, this uses Contains, so any side
        /// containing "SELL" is sell-coloured and every other side, including an empty one, gets
        /// the buy colours.
        /// </summary>
        private void txGrid_RowAdded(object sender, GridRowEventArgs e)
        {
            if (CacheManager.CacheManager.ColorTemplate.EnableBuySellColor && e.Row != null)
            {
                Orders objOrderbook = e.Row.DataObject as Orders;

                if (objOrderbook.Side.Contains("SELL"))
                {
                    e.Row.Appearance.ForeColor = CacheManager.CacheManager.ColorTemplate.ColorBookSellText;
                    e.Row.Appearance.BackColor = CacheManager.CacheManager.ColorTemplate.ColorBookSellBG;
                }
                else
                {
                    e.Row.Appearance.ForeColor = CacheManager.CacheManager.ColorTemplate.ColorBookBuyText;
                    e.Row.Appearance.BackColor = CacheManager.CacheManager.ColorTemplate.ColorBookBuyBG;
                }
            }
        }

        /// <summary>
        /// Adds up one column over every grid row, taking only double and long fields; cells of any
        /// other type add nothing. For example, OrderQty values 100, 250 and 0 give 350. The catch
        /// sits outside the loop, so an exception on one row (such as a null value being unboxed)
        /// ends the loop and returns the total gathered up to that row, not zero.
        /// </summary>
        private double GetSummary(Column column)
        {
            double summary = 0;
            try
            {
                foreach (Row item in txGrid.Rows)
                {
                    if (item != null)
                    {

                        // The type check is made on each row's own cell field type, so rows are
                        // summed according to the type their field declares.
                        if (item[column.Id].DataField.FieldType.Equals(typeof(double)))
                        {
                            summary = summary + (double)item[column.Id].Value;
                        }
                        else if (item[column.Id].DataField.FieldType.Equals(typeof(long)))
                        {
                            summary = summary + (long)item[column.Id].Value;
                        }
                    }
                }

            }
            catch { }
            return summary;
        }

        /// <summary>
        /// Draws the default caption and then writes the column total into its lower half, for the
        /// OrderQty, TradedQty, OrderValue and TradeValue columns only. Their caption text is moved
        /// to the top centre so that the title and the total do not overlap. Errors are logged,
        /// which can leave a caption drawn without its total.
        /// </summary>
        private void txGrid_PaintColumnCaption(object sender, PaintColumnCaptionEventArgs e)
        {
            try
            {
                // The column is found by hit-testing the bottom-left corner of the caption's
                // visible bounds. A null result skips both the alignment change and the total.
                Column column = txGrid.HitTests.ColumnTest(new Point(e.VisibleBounds.X, e.VisibleBounds.Bottom));
                if (column != null)
                {
                    if (column.Id == "OrderQty" || column.Id == "TradedQty" || column.Id == "OrderValue" || column.Id == "TradeValue")
                    {
                        column.Appearance.CaptionTextAlignment = System.Drawing.ContentAlignment.TopCenter;
                    }
                }
        
                // PaintAll draws the standard caption first. Setting Handled stops the grid from
                // painting the caption again over the total drawn below.
                e.PaintAll();
                e.Handled = true;

                // Takes the lower half of the caption with a 5 px right margin. For example, Y=0,
                // Height=40 and Width=100 become Y=19, Height=20 and Width=95.
                Rectangle bounds = e.VirtualBounds;
                bounds.Y += bounds.Height / 2 - 1;
                bounds.Height /= 2;
                bounds.Width = bounds.Width - 5;

                double result = 0;

                if (column != null)
                {
                    if(column.Id == "OrderQty" || column.Id == "TradedQty" || column.Id == "OrderValue" || column.Id == "TradeValue")
                    {
                        // The total is recomputed by scanning every row on each caption paint, so
                        // the cost grows with the number of rows.
                        result = GetSummary(column);
                        
                        using (var format = new StringFormat())
                        {
                            // Far alignment right-aligns the total inside the bounds, and NoWrap
                            // keeps it on one line even when the column is narrow.
                            format.Alignment = StringAlignment.Far;
                            format.FormatFlags = StringFormatFlags.NoWrap;

                            using (var brush = new SolidBrush(column.Appearance.CaptionColor.ForeColor))
                            {
                                // A TxCustomDataFormat on the column supplies the format string.
                                // Without one, the active language's NumberFormat is used.
                                TxCustomDataFormat obj = column.Format as TxCustomDataFormat;
                                if (obj != null)
                                {
                                    // A user-quantity column whose total is exactly zero shows a
                                    // plain "0" rather than zero run through the column's format
                                    // string.
                                    if (obj.DataType == FenbeNorDataTypes.UserQuantity && result == 0)
                                    {
                                        e.Graphics.DrawString(string.Format("{0}", "0"),
                                        _summaryFont, brush, bounds, format);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(string.Format("{0}", result.ToString(obj.FormatString)),
                                        _summaryFont, brush, bounds, format);
                                    }
                                }
                                else
                                {
                                    e.Graphics.DrawString(string.Format("{0}", result.ToString(CacheManager.CacheManager.ActiveLanguage.NumberFormat)),
                                       _summaryFont, brush, bounds, format);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception er)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(er.ToString());
            }
        }


        /// <summary>
        /// Replaces any existing grid filter with one whose delegate returns true for rows whose
        /// Side cell equals val exactly. The grid then applies its own filter rule to that result.
        /// </summary>
        public void CreateFilter(Grid grid, string val)
        {
            grid.Filter = new Filter(delegate(Row row)
            {
                if ((string)row["Side"].Value == val)
                    return true;
                return false;
            });
        }

        /// <summary>
        /// Same as the single-value overload, except that the delegate returns true when Side
        /// equals either val or Val1.
        /// </summary>
        public void CreateFilter(Grid grid, string val, string Val1)
        {
            grid.Filter = new Filter(delegate(Row row)
            {
                if ((string)row["Side"].Value == val || (string)row["Side"].Value == Val1)
                    return true;
                return false;
            });
        }


        /// <summary>
        /// A double-click that lands on a row opens the history of the order held in the cache's
        /// local order book selection. The row under the cursor only confirms that the click hit a
        /// row; it is not the order that is used.
        /// </summary>
        private void txGrid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Row objrow = txGrid.HitTests.RowTest(e.Location);
            if (objrow != null)
            {
                if (RequestType == "MNU_LOCALORDERBOOK")
                {
                    CreateOrderHistory(CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem,
                        CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.CiffCode);
                }
            }
        }

        /// <summary>
        /// Fills the shared m_RequestObj with the order's product API value, CIFF code and order
        /// ids, then builds an OrderHistory control bound to m_HistoryDataBind. It sends the
        /// request through OperationCompleted and shows the control in a modal dialog. The request
        /// object is reused, so each call overwrites the fields set by the previous call. A null
        /// order does nothing.
        /// </summary>
        public void CreateOrderHistory(Orders ObjOrderHistory, string CiffCode)
        {
            try
            {
                FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest reqobj = (FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest)m_RequestObj;
                FenbenorEnum ExchProduct;

                if (ObjOrderHistory != null)
                {
                    // The product is resolved from the order's exchange destination together with
                    // its product name, and the request carries the resulting API value.
                    ExchProduct = CacheManager.CacheManager.GetProduct(ObjOrderHistory.ExDestination, ObjOrderHistory.Product);
                    reqobj.Product = ExchProduct.APIValue;

                    reqobj.CiffCode = CiffCode;
                    reqobj.OrderID = ObjOrderHistory.OrderID;
                    reqobj.SecondaryOrderID = ObjOrderHistory.SecondaryOrderID;
                    // Both last-modified fields are reset to 0 so that no value from an earlier
                    // request stays on the shared object.
                    reqobj.LastModifiedDate = 0;
                    reqobj.LastModifiedTime = 0;

                    // The history control is created before the request is built so that it can
                    // travel with the request as ParamObject.
                    OrderHistory OrderHistoryControl = new OrderHistory(m_HistoryDataBind, ObjOrderHistory);

                    // History data is requested only when ProcessCompleted is set; the dialog is still shown
                    // either way, bound to the cleared history list.
                    if (ProcessCompleted != null)
                    {
                        UIManagerTransactions objtran = new UIManagerTransactions();
                        objtran.RequestObject = m_RequestObj;
                        // The binding list is cleared before it is attached, so rows from an
                        // earlier history request do not appear in the new dialog.
                        m_HistoryDataBind.Clear();
                        objtran.DataBinding = m_HistoryDataBind;
                        objtran.RequestType = this.m_sRequestType;
                        // Each history request gets a fresh unique number from UtilitiesBase.
                        objtran.UniqueRequestID = UtilitiesBase.GetUniqueNumber();
                        objtran.ParamObject = OrderHistoryControl;

                        if (OperationCompleted != null)
                        {
                            // ProcessCompleted only gates this block; the request itself leaves
                            // through OperationCompleted, so with no listener on that event
                            // nothing is sent.
                            OperationCompleted.Invoke(objtran, "Order History Requested");
                        }
                    }
                    TxForm xtraFrm = new TxForm();
                    xtraFrm.Controls.Add(OrderHistoryControl);
                    OrderHistoryControl.Dock = DockStyle.Fill;
                    // KeyPreview lets the form receive key events before its child controls, which
                    // is what lets the Escape handler below see the key.
                    xtraFrm.KeyPreview = true;
                    xtraFrm.Size = new System.Drawing.Size(750, 150);
                    xtraFrm.FormBorderStyle = FormBorderStyle.Sizable;
                    xtraFrm.MinimizeBox = false;
                    xtraFrm.MaximizeBox = false;
                    xtraFrm.StartPosition = FormStartPosition.CenterScreen;
                    xtraFrm.ShowInTaskbar = false;
                    xtraFrm.Text = "History of Order: " + ObjOrderHistory.OrderID + " (" + ObjOrderHistory.ExchangeSymbol + ")";
                    // Removing the handler before adding it keeps exactly one subscription.
                    xtraFrm.KeyUp -= new KeyEventHandler(xtraFrm_KeyUp);
                    xtraFrm.KeyUp += new KeyEventHandler(xtraFrm_KeyUp);

                    // When called off the UI thread, ShowDialog is marshalled onto the
                    // UIManagerForm thread. In either path the call blocks until the dialog
                    // closes.
                    if (CacheManager.CacheManager.UIManagerForm.InvokeRequired)
                    {
                        CacheManager.CacheManager.UIManagerForm.Invoke(new MethodInvoker(() =>
                            {
                                xtraFrm.ShowDialog(this);
                            }));
                    }
                    else
                    {
                        xtraFrm.ShowDialog(this);
                    }
                }

            }
            catch (Exception er)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(er.ToString());
            }
        }


        /// <summary>
        /// On Escape, passes the history form to ApplicationFocus.ProcessFormClosureFocus; other
        /// keys are ignored.
        /// </summary>
        void xtraFrm_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                        ApplicationFocus.ProcessFormClosureFocus(sender);
                }
            }
            catch (Exception er)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(er.ToString());
            }
        }

        /// <summary>
        /// To Update The Selected Order object
        /// </summary>
        /// <param name="item"></param>
        private void UpdateSelectOrderObject(Row item)
        {
            try
            {
                // Stores the row and its order for the Cancel handler. In the local order book, it
                // also places the order in the cache slot read by the Modify, History and Cancel
                // All handlers, and sets the action buttons.
                Objselecteditem = item;
                _selectedOrder = (Orders)Objselecteditem.DataObject;
                if (RequestType == "MNU_LOCALORDERBOOK")
                {
                    CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem = (Orders)Objselecteditem.DataObject;
                    // EnableDisableControls takes nine flags; every call here sets the first and
                    // last to true. An order whose product is not in the product combo gets only
                    // those two.
                    if (!ValidateFromProductList(CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.Product))
                    {
                        BookDetails.EnableDisableControls(true, false, false, false, false, false, false, false, true);
                    }
                    else
                    {
                        // Statuses are compared exactly and are case-sensitive. AMO turns on flags
                        // 1–3 and 9. REQUESTED at CSE-SL turns on flags 1, 3, 4 and 9, while
                        // REQUESTED at any other destination makes no call, so the buttons keep
                        // their previous state. "Waiting for Approval" turns on flags 1, 5–7 and
                        // 9, and any other status turns on only flags 1 and 9.
                        if (CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.OrderStatus != "PENDING" &&
                            CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.OrderStatus != "PARTIALLY EXECUTED")
                        {
                            if (CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.OrderStatus == "AMO")
                            {
                                BookDetails.EnableDisableControls(true, true, true, false, false, false, false, false, true);
                            }
                            else if (CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.OrderStatus == "REQUESTED")
                            {
                                if (CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.ExDestination == "CSE-SL")
                                {
                                    BookDetails.EnableDisableControls(true, false, true, true, false, false, false, false, true);
                                }
                            }
                            else if (CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.OrderStatus == "Waiting for Approval")
                            {
                                BookDetails.EnableDisableControls(true, false, false, false, true, true, true, false, true);
                            }
                            else
                            {
                                BookDetails.EnableDisableControls(true, false, false, false, false, false, false, false, true);
                            }
                        }
                        else
                        {
                            // PENDING or PARTIALLY EXECUTED orders enable the whole panel. A
                            // pending cancel or modify substatus limits them to flags 1 and 9;
                            // otherwise flags 1–4 and 9 are turned on.
                            BookDetails.Enabled = true;
                            if (CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.OrderSubStatus == "CANCEL REQUESTED" ||
                                CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.OrderSubStatus == "MODIFY REQUESTED")
                            {
                                BookDetails.EnableDisableControls(true, false, false, false, false, false, false, false, true);
                            }
                            else if (CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.OrderStatus == "REQUESTED")
                            {

                                if (CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.ExDestination == "CSE-SL")
                                {
                                    BookDetails.EnableDisableControls(true, false, true, true, false, false, false, false, true);
                                }
                            }
                            else
                            {
                                BookDetails.EnableDisableControls(true, true, true, true, false, false, false, false, true);
                            }
                        }
                    }

                }

            }
            catch (Exception er)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(er.ToString());
            }
        }


        /// <summary>
        /// Returns true only when some entry in the product combo's list has a DisplayString
        /// exactly equal to Product. A null data source gives false.
        /// </summary>
        private bool ValidateFromProductList(string Product)
        {
            bool Valid=false;
            try
            {
                if (cmbProduct.DataSource != null)
                {
                    // If the data source is not a BindingList of FenbenorEnum, the cast yields null
                    // and the loop throws; the catch logs it and the product is treated as
                    // invalid.
                    BindingList<FenbenorEnum> ProductList = cmbProduct.DataSource as BindingList<FenbenorEnum>;
                    foreach (FenbenorEnum objproduct in ProductList)
                    {
                        if (objproduct.DisplayString.Equals(Product))
                        {
                            Valid = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception er)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(er.ToString());
            }

            return Valid;
        }


        /// <summary>
        /// Asks whether to abort the modification in progress. Yes leaves modify mode, marks the
        /// modification as aborted, clears the entry through OnClear and returns true. No keeps
        /// modify mode and returns false. If the message box throws, the previous value of
        /// blnModifyAborted is returned.
        /// </summary>
        public bool AbortModification()
        {
            try
            {
                if (FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Abort Modification is in Progress",
                        "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    IsOrderModifyMode = false;
                    blnModifyAborted = true;
                    OnClear();
                }
                else
                {
                    IsOrderModifyMode = true;
                    blnModifyAborted = false;
                }
            }
            catch (Exception er)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(er.ToString());
            }
            return blnModifyAborted;
        }

        #endregion

        #region TransactionsBlotter

        private void ExpandMore()
        {

        }

        #endregion

        #region eventHandling

        #region ExpandCollapse

        /// <summary>
        /// Grows or shrinks the hosting TxForm by _MoreHeight for the lcgMore group and by
        /// _TranHeight for the lcgTransactions group. For example, a 400 px form with _MoreHeight
        /// 120 becomes 520 px on expand and returns to 400 px on collapse. Without a TxForm
        /// ancestor nothing changes. BeginUpdate, with EndUpdate in the finally block, holds off
        /// layout recalculation until every change is made, even when one of them throws.
        /// </summary>
        private void txLayoutControl1_GroupExpandChanged(object sender, LayoutGroupEventArgs e)
        {
            txLayoutControl1.BeginUpdate();
            try
            {
                Control frm = CacheManager.CacheManager.FindControlParent(this, typeof(TxForm));
                if (frm != null)
                {
                    if (e.Group.Name == "lcgMore")
                    {
                        if (e.Group.Expanded)
                            frm.Height = frm.Height + _MoreHeight;
                        else
                            frm.Height = frm.Height - _MoreHeight;
                    }
                    else if (e.Group.Name == "lcgTransactions")
                    {
                        if (e.Group.Expanded)
                        {
                            frm.Height = frm.Height + _TranHeight;
                            // While transactions are expanded the spacer item is hidden so that
                            // the group uses the added height; collapsing shows the spacer again.
                            emptySpaceItem12.Visibility = LayoutVisibility.Never;
                        }
                        else
                        {
                            frm.Height = frm.Height - _TranHeight;
                            emptySpaceItem12.Visibility = LayoutVisibility.Always;

                        }
                    }
                    // The form height is recorded for any group name, including groups that did
                    // not change it.
                    _parentHeight = frm.Height;
                }
            }

            catch (Exception er)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(er.ToString());
            }
            finally
            {
                txLayoutControl1.EndUpdate();
            }
        }

        #endregion

        #region Orderbook

        /// <summary>
        /// Cancel All opens the bulk-delete form seeded with the selected local order, but only
        /// when that order is PENDING or PARTIALLY EXECUTED. Other statuses, or no selection, do
        /// nothing, and any exception is swallowed without logging.
        /// </summary>
        private void BookDetails_OnCancelAllClicked(object sender, EventArgs e)
        {
            try
            {
                if (RequestType == "MNU_LOCALORDERBOOK")
                {
                    if (CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem == null)
                    {
                        return;
                    }
                    if (CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.OrderStatus.Equals
                        ("PENDING") ||
                        CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.OrderStatus.Equals
                        ("PARTIALLY EXECUTED"))
                    {
                        CreateBulkDelete(CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Accepts PENDING, PARTIALLY EXECUTED and AMO orders and asks for confirmation before
        /// building the cancel. Any other status does nothing and shows no message. With no
        /// selected order, an error message is shown.
        /// </summary>
        private void BookDetails_OnCancelClicked(object sender, EventArgs e)
        {
            try
            {
                if (_selectedOrder != null)
                {
                    if (_selectedOrder.OrderStatus == "PENDING" ||
                        _selectedOrder.OrderStatus == "PARTIALLY EXECUTED" ||
                        _selectedOrder.OrderStatus == "AMO")
                    {
                        DialogResult result = CacheManager.CacheManager.CustomMessageBox.Show(this, "Are you Sure to Cancel the selected Order ?",
                          "Order Cancel", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                       
                        if(result == DialogResult.Yes)
                        {
                            InstrumentMaster objInstMaster = null;
                            // The order's UniqueSymbol must be in the instrument master; otherwise
                            // an error box is shown and no cancel is built.
                            if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(_selectedOrder.UniqueSymbol))
                            {
                                objInstMaster = CacheManager.CacheManager.GetInstrumentMaster[_selectedOrder.UniqueSymbol];
                                Orders objcan = new Orders();
                                objcan.OrderID = _selectedOrder.OrderID.Trim();
                                objcan.OriginalOrderID = "OrigClOrdId";

                                objcan.ClientOrderID = "Test";
                                objcan.ClientID = _selectedOrder.ClientID;
                                objcan.NoOfOrderLegs = 0;
                                objcan.OrderLegNo = 0;

                                objcan.ApplicationType = CacheManager.CacheManager.ApplicationSettings.ApplicationType;
                                // When the order has no positive transaction date, today's date
                                // formatted as yyyyMMdd is parsed into a long and used instead.
                                if (_selectedOrder.TransactionDate <= 0)
                                {
                                    string _dt;
                                    _dt=null;
                                    _dt = DateTime.Now.ToString("yyyyMMdd");
                                    long _tranDate = 0;
                                    if (_dt != null)
                                    {
                                        long.TryParse(_dt, out _tranDate);
                                       
                                    }
                                    if (_tranDate > 0)
                                    {
                                        objcan.TransactionDate = _tranDate;
                                    }
                                    else
                                    {
                                        objcan.TransactionDate = 20120731;
                                    }
                                }
                                else
                                {
                                    objcan.TransactionDate = _selectedOrder.TransactionDate;
                                }

                                objcan.TransactionTime = _selectedOrder.TransactionTime;

                                if (objInstMaster != null)
                                {
                                    // The dictionary indexer throws if the destination is missing,
                                    // and the catch below logs it without sending a cancel. If the
                                    // exchange or product resolves to null, the product and symbol
                                    // fields are left unset and the cancel is still raised.
                                    FenbenorEnum exchange = CacheManager.CacheManager.ExchangeDictonary[objInstMaster.StockItemData.ExDestination];
                                    if (exchange != null)
                                    {
                                        FenbenorEnum product = CacheManager.CacheManager.GetProduct(exchange.DisplayString, objInstMaster.StockItemData.Product);

                                        if (product != null)
                                        {
                                            objcan.Product = product.APIValue;
                                            objcan.IsSpreadContract = objInstMaster.StockItemData.IsSpreadContract;
                                            objcan.Symbol = objInstMaster.StockItemData.UniqueSymbolAPI;
                                            objcan.UniqueSymbol = objInstMaster.StockItemData.UniqueSymbol;
                                            objcan.IsCurrency = objInstMaster.StockItemData.IsCurrency;
                                        }
                                    }
                                }
                                objcan.OrderType = _selectedOrder.OrderType;
                                objcan.CashMargin = _selectedOrder.CashMargin;
                                objcan.ExchangeSymbol = _selectedOrder.ExchangeSymbol;
                                objcan.ExDestination = _selectedOrder.ExDestination;
                                objcan.Side = _selectedOrder.Side;
                                objcan.TimeInForce = _selectedOrder.TimeInForce;
                                objcan.ClientID = _selectedOrder.ClientID;
                                // The board id is converted to its API value through the cache
                                // before sending.
                                objcan.BoardID = CacheManager.CacheManager.GetBoardEnumAPIValue(_selectedOrder.BoardID);

                                // The cancel is handed to OperationCompleted; if it has no listener the user
                                // has confirmed but no request is sent and no message is shown.
                                if (OperationCompleted != null)
                                {
                                    OperationCompleted.Invoke(objcan, "Order Cancellation Requested ");
                                }
                            }
                            else
                            {
                                CacheManager.CacheManager.CustomMessageBox.Show(this, "Error Processing Cancel Request, " +
                                    "kindly contact your vendor for further details", "Error",
                                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
                else
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Please Select The order to Cancel", "Order Book",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception el)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(el.ToString());
            }

        }

        /// <summary>
        /// Opens the order history for the local order book selection. Without a selection, it
        /// shows an error and returns.
        /// </summary>
        private void BookDetails_OnHistoryClicked(object sender, EventArgs e)
        {
            try
            {
                if (RequestType == "MNU_LOCALORDERBOOK")
                {
                    if (CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem == null)
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Please Select the order to view Order History",
                            "Order Book",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    CreateOrderHistory(CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem,
                        CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.CiffCode);
                }
            }
            catch (Exception er)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(er.ToString());
            }
        }
        /// <summary>
        /// To Modify Order 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BookDetails_OnModifyClicked(object sender, EventArgs e)
        {
            // Modify is allowed only for PENDING, PARTIALLY EXECUTED and AMO orders. If the
            // order's trimmed client id is not a known investor, a minimal investor entry carrying
            // only that id is added to the cache and its binding list, and the investor combo is
            // rebound. The entry form is then filled from the order in modify mode. This handler
            // has no try/catch, so exceptions reach the caller.
            if (RequestType == "MNU_LOCALORDERBOOK")
            {
                if (CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem != null)
                {
                    if (CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.OrderStatus == "PENDING" ||
                        CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.OrderStatus == "PARTIALLY EXECUTED" ||
                        CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.OrderStatus == "AMO")
                    {
                        if (!CacheManager.CacheManager.InvestorDetails.ContainsKey(CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.ClientID.Trim()))
                        {
                            EQInvesterDetails objInvt = new EQInvesterDetails();
                            objInvt.UserID = CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.ClientID.Trim();
                            CacheManager.CacheManager.InvestorDetails.Add(objInvt.UserID, objInvt);
                            CacheManager.CacheManager.InvestorDetailsBinding.Add(objInvt);
                            cmbInvestor.BindControl();

                        }
                        IsOrderModifyMode = true;
                        FillTransactionalSelectedRow(CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem,
                        CacheManager.CacheManager.TransactionLocalOrderBookSelectedItem.Side, false, false);
                    }
                    else
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Order Cannot be modified",
                            "Order Book",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                else
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Please Select The order to Modify", "Order Book",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #endregion

        #region Orderbook - Cancel all

        /// <summary>
        /// To create a New Bulk delete form
        /// </summary>
        /// <param name="Item"></param>
        private void CreateBulkDelete(BaseObject Item)
        {
            // Keeps at most one bulk-delete form. While ObjBulkDeleteForm is set, further calls do
            // nothing; the field is cleared on Disposed or on Escape. The form is shown modeless,
            // with 50 px added to the control's height, and is marshalled through this.Invoke when
            // called off the UI thread.
            try
            {
                if (ObjBulkDeleteForm == null)
                {
                    BulkDelete BulkDeleteControl = new BulkDelete();
                    BulkDeleteControl.SetObject(Item as Orders);
                    ObjBulkDeleteForm = new TxForm();
                    ObjBulkDeleteForm.Text = "Bulk Delete";
                    ObjBulkDeleteForm.Size = new Size(BulkDeleteControl.Width, BulkDeleteControl.Height + 50);
                    ObjBulkDeleteForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                    ObjBulkDeleteForm.MinimizeBox = false;
                    ObjBulkDeleteForm.MaximizeBox = false;
                    ObjBulkDeleteForm.Controls.Add(BulkDeleteControl);
                    BulkDeleteControl.Dock = DockStyle.Fill;
                    ObjBulkDeleteForm.KeyPreview = true;
                    ObjBulkDeleteForm.StartPosition = FormStartPosition.CenterScreen;
                    ObjBulkDeleteForm.ShowInTaskbar = false;
                    // Each handler is removed before it is added so that exactly one subscription
                    // exists.
                    BulkDeleteControl.OnOperationCompleted -= new OperationCompeled(BulkDelete_OnOperationCompleted);
                    BulkDeleteControl.OnOperationCompleted += new OperationCompeled( BulkDelete_OnOperationCompleted);
                    ObjBulkDeleteForm.Disposed -= new EventHandler(ObjBulkDeleteForm_Disposed);
                    ObjBulkDeleteForm.Disposed += new EventHandler(ObjBulkDeleteForm_Disposed);
                    ObjBulkDeleteForm.KeyUp -= new KeyEventHandler(BulkDeleteForm_KeyUp);
                    ObjBulkDeleteForm.KeyUp += new KeyEventHandler(BulkDeleteForm_KeyUp);

                    if (this.InvokeRequired)
                    {
                        MethodInvoker m = new MethodInvoker(() =>
                        {
                            ObjBulkDeleteForm.Show();
                        });
                        this.Invoke(m);
                    }
                    else
                    {
                        ObjBulkDeleteForm.Show();
                    }
                }
            }
            catch (Exception er)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(er.ToString());
            }
        }

        /// <summary>
        /// To Nullify the bulk delete 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ObjBulkDeleteForm_Disposed(object sender, EventArgs e)
        {
            try
            {
                // Clearing the reference lets the next Cancel All build a new form.
                ObjBulkDeleteForm = null;
            }
            catch { }
        }

        /// <summary>
        /// To Complete the bulk delete operation
        /// </summary>
        /// <param name="Item"></param>
        /// <param name="Type"></param>
        private void BulkDelete_OnOperationCompleted(BaseObject Item, string Type)
        {
            // Each completed bulk-delete item is passed on through OperationCompleted, with the operation type
            // used as the message.
            if (OperationCompleted != null)
            {
                OperationCompleted.Invoke(Item, Type);
            }
        }

        void BulkDeleteForm_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    // On Escape, the reference is cleared straight away, so a new bulk-delete form
                    // can be created even before the old one's Disposed event fires.
                    if (e.KeyCode == Keys.Escape)
                    {
                        ApplicationFocus.ProcessFormClosureFocus(sender);
                        ObjBulkDeleteForm = null;
                    }
                }
            }
            catch (Exception er)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(er.ToString());
            }
        }

        #endregion

        /// <summary>
        /// Asks for a file name and exports the grid to CSV. The dialog result is not checked:
        /// exporting is skipped only when the returned file name is empty.
        /// </summary>
        private void BookSettings_OnExportButtonClicked(object sender, EventArgs e)
        {
            string file_name = null;
            string dialog = CacheManager.CacheManager.LanguageResource.GetString("BOOKEXPORT");
            SaveFileDialog savefile = new SaveFileDialog();
            savefile.Title = dialog;
            savefile.Filter = "Text CSV (*.csv) | *.csv";
            savefile.FilterIndex = 0;
            savefile.ShowDialog(this);
            file_name = savefile.FileName.ToString();
            if (!(string.IsNullOrEmpty(file_name)))
            {
                // The extension is added only when ".csv" appears nowhere in the name, ignoring
                // case. So "book" becomes "book.csv", while "book.csv.bak" is kept as it is.
                if (!(file_name.ToLower().Contains(".csv")))
                {
                    file_name = file_name + ".csv";
                }
                txGrid.ExportToCSV(file_name, true, true);
                
            }
        }

        #endregion
}
}
