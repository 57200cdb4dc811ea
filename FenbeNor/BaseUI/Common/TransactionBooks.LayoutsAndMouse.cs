/*
 * Manages a transaction book control that has three grids (buy, sell and print) and a "MakeSelect"
 * check-box column for picking orders to act on as a batch. ResetData and InitializeControl form a
 * pair: ResetData clears the bound data, returns the filter flags to their closed state and offers
 * to save a changed grid layout, and InitializeControl reapplies the side filters and marks the
 * book open. InitMakeSelect turns the check-box feature on, subscribes the mouse and batch-status
 * handlers, and records the width and height of the check-box header cell. The MouseMove and
 * MouseClick handlers use that width and height to treat the top-left header cell as a "select
 * all" toggle, while MouseDown toggles one row and moves the selection. ProcessPanelClosure and
 * the batch-status handler share the _isInOrdersCancel flag to decide when the control may close
 * or be enabled again.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using FenbeNor.Interfaces;
using Dapfor.Net.Ui;
using Dapfor.Net.Data;
using System.ComponentModel;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.Utilities;
using Dapfor.Net.Editors;
using System.Drawing;
using FenbeNor.CacheManager;
using FenbeNor.DataLayer;
using System.Data;
using FenbeNor.BaseControls.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace FenbeNor.BaseUI.Common
{
    public partial class TransactionBooks : XtraUserControl,IPersistentWidget
    {
        #region IWidgetUIManager Members

        /// <summary>
        /// Gives the split-mode flag as text, so it is "True" or "False".
        /// </summary>
        public string WidgetClassUSymbol
        {
            get { return _isInSplitMode.ToString (); }
        }

        /// <summary>
        /// Passes straight through to RestoreDefaultGridLayout.
        /// </summary>
        public void RestoreIDefaultGridLayout()
        {
            RestoreDefaultGridLayout();
        }

        /// <summary>
        /// Passes straight through to SaveGridLayout.
        /// </summary>
        public void SaveIGridLayout()
        {
            SaveGridLayout();
        }

        public bool ShowGridLayoutContextMenu
        {
            get { return true; }
        }

        /// <summary>
        /// Returns the control to its empty starting state before reuse. Query request types lose
        /// their rows and have their header inputs reset. Filtered books go back to the closed,
        /// first-level filter state that InitializeControl expects. A changed grid layout is
        /// offered for saving before the state is dropped.
        /// </summary>
        public void ResetData()
        {
            // Any request type that contains "query" in any letter case counts here, while the
            // exact, case-sensitive checks below pick the trade-summary source.
            if (this.m_sRequestType.ToLower().Contains("query"))
            {
                // One new list is shared by all three grids, so they all show the same empty
                // collection until new data is bound.
                this.m_DataBind = new BindingList<BaseObject>();
                this.QueryOB_Buy.DataSource = this.m_DataBind;
                this.QueryOB_Sell.DataSource = this.m_DataBind;
                this.QueryOB_Print.DataSource = this.m_DataBind;
                //Reset the Ui
                orderBookHeader1.dateFrom = DateTime.Now;
                orderBookHeader1.dateTo = DateTime.Now;
                // Index 0 picks the value-member value of the first entry in the hierarchy combo's
                // data source.
                orderBookHeader1.HierarchyCombo.EditValue = orderBookHeader1.HierarchyCombo.Properties.GetDataSourceValue
                    (orderBookHeader1.HierarchyCombo.Properties.ValueMember,0);
                // The market-maker variant uses the same summary source as the plain trade book.
                // Any other query type leaves the trade summary as it is.
                if (m_sRequestType == "MNU_QUERYTRADEBOOK" || m_sRequestType == "MNU_QUERYTRADEBOOK_MM")
                    tradeSummary.SetDataSource("MNU_QUERYTRADEBOOK");
                else if (m_sRequestType == "MNU_TRADES_CANCELLATION")
                    tradeSummary.SetDataSource("MNU_TRADES_CANCELLATION");
            
            }
            // Sets the flags to not applied, first level, not second level and closed.
            // InitializeControl reads _isBookClosed and _isInFirstLevelFilter, so these values
            // decide whether the first-level filter survives the next initialization.
            if (this._isFilteredBook)
            {
                this._isDataFilterApplied = false;
                this._isInFirstLevelFilter = true;
                this._isInSecondLevelFilter = false;
                this._isBookClosed = true;
                this.UpdateFilterInfo(this._isDataFilterApplied);
                // The grids re-evaluate their filters so that rows hidden by the old filter state
                // show again.
                this.QueryOB_Sell.FilterRefresh();
                this.QueryOB_Buy.FilterRefresh();
            }
            // A change in any one of the three grids is enough to raise the prompt.
            if (this.QueryOB_Buy.LayoutChanged || this.QueryOB_Sell.LayoutChanged || this.QueryOB_Print.LayoutChanged)
            {
                string sCaption = "Transaction Books";
                string sMessage = null;

                // The caption starts as "Transaction Books" and is passed by reference, so the
                // text of the enclosing dock panel can replace it.
                CacheManager.CacheManager.GetParentControlText
                    (ref sCaption, this, typeof(DevExpress.XtraBars.Docking.DockPanel));

                // Uses the localized prompt, with the English text as the fallback when the
                // resource key is missing.
                sMessage = CacheManager.CacheManager.LanguageResource.GetString("ALERTLAYOUTCHANGE");
                if (sMessage == null)
                    sMessage = "Layout changed. Do you want to save the current layout";

                if (CacheManager.CacheManager.CustomMessageBox.Show(null,
                        sMessage , sCaption ,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) 
                            == DialogResult.Yes)
                {
                    this.SaveGridLayout();
                    
                }
                else
                {
                    // Declining discards the change: the changed flags of all three grids are
                    // cleared and RestoreLayouts(false) is applied.
                    this.QueryOB_Buy.LayoutChanged = false;
                    this.QueryOB_Sell.LayoutChanged = false;
                    this.QueryOB_Print.LayoutChanged = false;
                    this.RestoreLayouts(false);
                }
            }
            // The filter object is dropped on every path, including when the method is not a query
            // or filtered book.
            this._filterObject = null;
        }

        /// <summary>
        /// Prepares the control after it is shown or reset. For a filtered book, a book that was
        /// still open loses its first-level filter flag. For example, after ResetData the flags are
        /// closed and first level, so the first level stays, but a second call without a reset
        /// clears it. The side filter key is "BUY"/"SELL" in split mode and "0" for both grids
        /// otherwise.
        /// </summary>
        public void InitializeControl()
        {
            // The investor combo is always processed for a retained investor code first, whether
            // or not the book is filtered.
            CacheManager.CacheManager.ProcessRetainInvesterCode(orderBookHeader1.InvesterCombo);
            //Check whether the form is filtered for direct access
            if (this._isFilteredBook)
            {
                this._isDataFilterApplied = true;
                if (!this._isBookClosed)
                {
                    if (this._isInFirstLevelFilter)
                    {
                        this._isInFirstLevelFilter = false;
                    }
                }
                if (this._isInSplitMode)
                {
                    this.CreateGridFilter(this.QueryOB_Buy, "BUY");
                    this.CreateGridFilter(this.QueryOB_Sell, "SELL");
                }
                else
                {
                    this.CreateGridFilter(this.QueryOB_Buy, "0");
                    this.CreateGridFilter(this.QueryOB_Sell, "0");
                } 
                this.UpdateFilterInfo(this._isDataFilterApplied);
            }
            else
            {
                // A book that is not filtered still refreshes its filter display, shown as not
                // applied.
                this.UpdateFilterInfo(false);
            }
            // The book is marked open on every path, so a later call made without ResetData takes
            // the "still open" branch above.
            this._isBookClosed = false;
        }

        #endregion

        #region ILayoutSupport Members

        public string SaveInternalLayout()
        {
            return string.Empty;
        }

        public void LoadInternalLayout(string FileName)
        {

        }

        public void LoadInternalLayout(string FileName,params object[] Values)
        {
        }

        public string SaveInternalLayout(params object[] Values)
        {
            return string.Empty;
        }

        public string UIMode
        {
            get { return this._uiMode; }
            set { this._uiMode = value; }
        }

        /// <summary>
        /// The getter reads the combo text again on every call, so the field always follows what
        /// the user last picked. The setter writes the value back into the combo.
        /// </summary>
        public string SyncLink
        {
            get 
            {
                this._syncLink = this.cmbLinkColor.Text;
                return this._syncLink;
            }
            set
            {
                this._syncLink = value;
                this.cmbLinkColor.Text = this._syncLink;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Row paint handler that marks special orders with an icon in the OrderID cell. Only rows
        /// whose header has an OrderID column and whose data object is an Orders are affected.
        /// "BAS" gets the cart image and "Waiting for Approval" gets the album image. Right
        /// alignment is set on the column appearance, not on the single cell, and other
        /// ClientOrderID values leave the cell image unchanged.
        /// </summary>
        private void PaintObject(object sender,GridRowEventArgs e)
        {
            Column objColumn = null;
            objColumn = e.Row.Header["OrderID"];
            if(objColumn != null)
            {
                Orders objOrders = e.Row.DataObject as Orders;
                if(objOrders != null)
                {
                    if(objOrders.ClientOrderID == "BAS")
                    {
                        objColumn.Appearance.CellImageSettings.Alignment = ContentAlignment.MiddleRight;
                        e.Row["OrderID"].Image = FenbeNor.BaseUI.Properties.Resources.cart;
                    }
                    else if(objOrders.ClientOrderID == "Waiting for Approval")
                    {
                        objColumn.Appearance.CellImageSettings.Alignment = ContentAlignment.MiddleRight;
                        e.Row["OrderID"].Image = FenbeNor.BaseUI.Properties.Resources.NewAlbum_16x16;
                    }
                }
            }
        }

        #endregion

        #region - Make Select -

        /// <summary>
        /// Turns on the check-box feature only when both the buy and sell headers contain a
        /// MakeSelect column. The print grid is not checked. Any exception is logged and swallowed,
        /// so a failure partway through can leave the flag set while the limits keep their earlier
        /// values.
        /// </summary>
        private void InitMakeSelect()
        {
            try
            {
                if (this.QueryOB_Buy.Headers[0]["MakeSelect"] != null && this.QueryOB_Sell.Headers[0]["MakeSelect"] != null)
                {
                    this._isMakeSelectEnabled = true;
                    if (this.RequestType == "MNU_LOCALORDERBOOK" || this.RequestType == "MNU_LOCALORDERBOOK_EQUITY" || this.RequestType == "MNU_LOCALORDERBOOK_DEBT")
                    {
                        // Each handler is removed before it is added. Removing an equal delegate
                        // first means repeated calls do not subscribe the same handler twice and
                        // fire it more than once.
                        CacheManager.CacheManager.BatchOrderStatusChanged -= new BatchOrderConfirmed(CacheManager_BatchOrderStatusChanged);
                        CacheManager.CacheManager.BatchOrderStatusChanged += new BatchOrderConfirmed(CacheManager_BatchOrderStatusChanged);

                        this.QueryOB_Buy.MouseMove -= new MouseEventHandler(this.QueryOB_Buy_MouseMove);
                        this.QueryOB_Buy.MouseMove += new MouseEventHandler(this.QueryOB_Buy_MouseMove);

                        this.QueryOB_Sell.MouseMove -= new MouseEventHandler(this.QueryOB_Sell_MouseMove);
                        this.QueryOB_Sell.MouseMove += new MouseEventHandler(this.QueryOB_Sell_MouseMove);

                        this.QueryOB_Buy.MouseClick -= new MouseEventHandler(this.QueryOB_Buy_MouseClick);
                        this.QueryOB_Buy.MouseClick += new MouseEventHandler(this.QueryOB_Buy_MouseClick);

                        this.QueryOB_Sell.MouseClick -= new MouseEventHandler(this.QueryOB_Sell_MouseClick);
                        this.QueryOB_Sell.MouseClick += new MouseEventHandler(this.QueryOB_Sell_MouseClick);
                    }
                    Log4FenbeNor.LogInformation(string.Format("MakeSelect Enabled for : {0}",this.RequestType));
                    if (this.QueryOB_Buy.Headers[0]["MakeSelect"] != null)
                        this._xLimit = this.QueryOB_Buy.Headers[0]["MakeSelect"].Width;
                    this._yLimit = this.QueryOB_Buy.Headers[0].Height;
                }
            }
            catch (Exception err) { Log4FenbeNor.LogError(err.ToString()); }
        }

        /// <summary>
        /// Sets up the check-box column in both grids: a check-box editor, first position, visible,
        /// and locked against sorting, moving and user configuration, so its screen position
        /// matches the limits that InitMakeSelect records. The localized cancel-request labels load
        /// even when the column is missing, each falling back to an English default.
        /// </summary>
        private void AttachInPlaceEditor()
        {
            try
            {
                if (QueryOB_Buy.Headers[0]["MakeSelect"] != null
                    && QueryOB_Sell.Headers[0]["MakeSelect"] != null)
                {
                    // Buy Grid - Select Check Box
                    QueryOB_Buy.Headers[0]["MakeSelect"].Editor = new CheckBoxEditor();
                    QueryOB_Buy.Headers[0]["MakeSelect"].VisibleIndex = 0;
                    QueryOB_Buy.Headers[0]["MakeSelect"].Visible = true;
                    QueryOB_Buy.Headers[0]["MakeSelect"].Sortable = false;
                    QueryOB_Buy.Headers[0]["MakeSelect"].Movable = false;
                    QueryOB_Buy.Headers[0]["MakeSelect"].Configurable = false;

                    // Sell Grid - Select Check Box
                    QueryOB_Sell.Headers[0]["MakeSelect"].Editor = new CheckBoxEditor();
                    QueryOB_Sell.Headers[0]["MakeSelect"].VisibleIndex = 0;
                    QueryOB_Sell.Headers[0]["MakeSelect"].Visible = true;
                    QueryOB_Sell.Headers[0]["MakeSelect"].Sortable = false;
                    QueryOB_Sell.Headers[0]["MakeSelect"].Movable = false;
                    QueryOB_Sell.Headers[0]["MakeSelect"].Configurable = false;

                    // These setup changes would otherwise count as user layout edits and cause
                    // ResetData to prompt for a save.
                    this.QueryOB_Buy.LayoutChanged = false;
                    this.QueryOB_Sell.LayoutChanged = false;
                    this.QueryOB_Print.LayoutChanged = false;
                }
                _trdcanreqyes = CacheManager.CacheManager.LanguageResource.GetString("TRDCANREQYES");
                if (_trdcanreqyes == null) _trdcanreqyes = "Cancel Requested";
                _trdcanreqno = CacheManager.CacheManager.LanguageResource.GetString("TRDCANREQNO");
                if (_trdcanreqno == null) _trdcanreqno = "Pending";
                _trdcanreqgen = CacheManager.CacheManager.LanguageResource.GetString("TRDCANREQGEN");
                if (_trdcanreqgen == null) _trdcanreqgen = "Batched";
            }
            catch (System.Exception err) { Log4FenbeNor.LogError(err.ToString()); }
        }

        /// <summary>
        /// Handles a mouse press in the buy grid. A press on the MakeSelect column toggles the
        /// first row of the grid's current selection, which is not necessarily the row under the
        /// pointer. The row under the pointer is then made the only selected, focused row and is
        /// passed to UpdateSelectOrderObject.
        /// </summary>
        private void QueryOB_Buy_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                //Hide the Popup Menu If Already It is Visible

                if (this.objPopupMenu != null)
                    this.objPopupMenu.HidePopup();

                if (this._isMakeSelectEnabled)
                {
                    Column objColumn = this.QueryOB_Buy.HitTests.ColumnTest(e.Location);
                    if (objColumn != null && objColumn.Id.Equals("MakeSelect"))
                    {
                        List<Row> orderRows = new List<Row>(this.QueryOB_Buy.Selection);
                        if (orderRows.Count > 0)
                        {
                            // The cast assumes every row holds an Orders object. Another type
                            // throws, and the exception is caught and logged below.
                            Orders objOrders = (Orders)orderRows[0].DataObject;
                            if (this.RequestType == "MNU_LOCALORDERBOOK" || this.RequestType == "MNU_LOCALORDERBOOK_EQUITY" || this.RequestType == "MNU_LOCALORDERBOOK_DEBT")
                            {
                                // On local order books, a row may toggle only while it is PENDING,
                                // PARTIALLY EXECUTED, AMO or REQUESTED and has no cancel or modify
                                // request open. Any other row is forced to unchecked. For example,
                                // PENDING with CANCEL REQUESTED becomes false.
                                if (objOrders.OrderStatus == "PENDING" || objOrders.OrderStatus == "PARTIALLY EXECUTED" || objOrders.OrderStatus == "AMO" || objOrders.OrderStatus == "REQUESTED")
                                {
                                    if (objOrders.OrderSubStatus != "CANCEL REQUESTED" && objOrders.OrderSubStatus != "MODIFY REQUESTED")
                                        objOrders.MakeSelect = !objOrders.MakeSelect;
                                    else
                                        objOrders.MakeSelect = false;
                                }
                                else
                                    objOrders.MakeSelect = false;
                            }
                            else if (this.RequestType == "MNU_TRADES_CANCELLATION")
                            {
                                //no need to cancel the trade which request is in pending for approval state
                                if ((objOrders.TrdCanReqState != null && !(objOrders.TrdCanReqState.Equals("G"))))
                                {
                                    // On the trade-cancellation book, rows with a null state or
                                    // state "G" are left as they are. Other request types never
                                    // change the check box here.
                                    objOrders.MakeSelect = !objOrders.MakeSelect;
                                }
                            }
                        }
                    }
                }

                // The row under the pointer is kept in a field so that it outlives this handler. A
                // press on empty space keeps the previous selection.
                this._rowMenuOrderEntry = this.QueryOB_Buy.HitTests.RowTest(e.Location);
                if (this._rowMenuOrderEntry != null)
                {
                    this.QueryOB_Buy.Selection.Clear();
                    this._rowMenuOrderEntry.Selected = true;
                    this._rowMenuOrderEntry.Focused = true;
                    this._rowMenuOrderEntry.EnsureVisible();
                    this.UpdateSelectOrderObject(this._rowMenuOrderEntry);
                    // A right-click on a local order book also calls ForceChecked on the pressed
                    // row.
                    if (e.Button == MouseButtons.Right)
                    {
                        if (RequestType == "MNU_LOCALORDERBOOK" || RequestType == "MNU_LOCALORDERBOOK_EQUITY" || RequestType == "MNU_LOCALORDERBOOK_DEBT")
                            ForceChecked(_rowMenuOrderEntry);
                    }
                }
            }
            catch (Exception er) { Log4FenbeNor.LogError(er.ToString()); }
        }
        
        /// <summary>
        /// Works like the buy-grid handler but on the sell grid, with the same status rules and the
        /// same shared _rowMenuOrderEntry field.
        /// </summary>
        private void QueryOB_Sell_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                //Hide the Popup Menu If Already It is Visible

                if (this.objPopupMenu != null)
                    this.objPopupMenu.HidePopup();

                if (this._isMakeSelectEnabled)
                {
                    Column objColumn = this.QueryOB_Sell.HitTests.ColumnTest(e.Location);
                    if (objColumn != null && objColumn.Id.Equals("MakeSelect"))
                    {
                        List<Row> orderRows = new List<Row>(this.QueryOB_Sell.Selection);
                        if (orderRows.Count > 0)
                        {
                            Orders objOrders = (Orders)orderRows[0].DataObject;
                            if (this.RequestType == "MNU_LOCALORDERBOOK" || this.RequestType == "MNU_LOCALORDERBOOK_EQUITY" || this.RequestType == "MNU_LOCALORDERBOOK_DEBT")
                            {
                                if (objOrders.OrderStatus == "PENDING" || objOrders.OrderStatus == "PARTIALLY EXECUTED" || objOrders.OrderStatus == "AMO" || objOrders.OrderStatus == "REQUESTED")
                                {
                                    if (objOrders.OrderSubStatus != "CANCEL REQUESTED" && objOrders.OrderSubStatus != "MODIFY REQUESTED")
                                        objOrders.MakeSelect = !objOrders.MakeSelect;
                                    else
                                        objOrders.MakeSelect = false;
                                }
                                else
                                    objOrders.MakeSelect = false;
                            }
                            else if (this.RequestType == "MNU_TRADES_CANCELLATION")
                            {
                                //no need to cancel the trade which request is in pending for approval state
                                if ((objOrders.TrdCanReqState != null && !(objOrders.TrdCanReqState.Equals("G"))))
                                {
                                    objOrders.MakeSelect = !objOrders.MakeSelect;
                                }
                            }
                        }
                    }
                }
                
                this._rowMenuOrderEntry = this.QueryOB_Sell.HitTests.RowTest(e.Location);
                if (this._rowMenuOrderEntry != null)
                {
                    this.QueryOB_Sell.Selection.Clear();
                    this._rowMenuOrderEntry.Selected = true;
                    this._rowMenuOrderEntry.Focused = true;
                    this._rowMenuOrderEntry.EnsureVisible();
                    this.UpdateSelectOrderObject(this._rowMenuOrderEntry);
                    if (e.Button == MouseButtons.Right)
                    {
                        if (RequestType == "MNU_LOCALORDERBOOK" || RequestType == "MNU_LOCALORDERBOOK_EQUITY" || RequestType == "MNU_LOCALORDERBOOK_DEBT")
                            ForceChecked(_rowMenuOrderEntry);
                    }
                }
            }
            catch (Exception err) { Log4FenbeNor.LogError(err.ToString()); }
        }

        /// <summary>
        /// Unchecks every row in all three grids by writing false through the MakeSelect cell's
        /// data field. Rows without a data field are skipped, and nothing happens when the feature
        /// is off.
        /// </summary>
        private void ClearCheckedRows()
        {
            try
            {
                if (this._isMakeSelectEnabled)
                {
                    foreach (Row objRow in this.QueryOB_Buy.Rows)
                    {
                        if (objRow != null && objRow["MakeSelect"].DataField != null)
                            objRow["MakeSelect"].DataField.Value = false;
                    }
                    foreach (Row objRow in this.QueryOB_Sell.Rows)
                    {
                        if (objRow != null && objRow["MakeSelect"].DataField != null)
                            objRow["MakeSelect"].DataField.Value = false;
                    }
                    foreach (Row objRow in this.QueryOB_Print.Rows)
                    {
                        if (objRow != null && objRow["MakeSelect"].DataField != null)
                            objRow["MakeSelect"].DataField.Value = false;
                    }
                }
            }
            catch (Exception err) { Log4FenbeNor.LogError(err.ToString()); }
        }

        /// <summary>
        /// Returns whether the panel may close. Non-local request types always may. A local book
        /// with no batch cancel running clears its check boxes and may close. While a batch cancel
        /// is running, the user must confirm the abort: "No" returns false and leaves everything
        /// unchanged. An exception also returns false, because the result is set only at the end of
        /// each branch.
        /// </summary>
        public bool ProcessPanelClosure()
        {
            bool bRetVal = false;
            DialogResult aRes;
            try
            {
                //Hide the Popup Menu If Already It is Visible

                if (this.objPopupMenu != null)
                    this.objPopupMenu.HidePopup();

                if (this.RequestType == "MNU_LOCALORDERBOOK" || this.RequestType == "MNU_LOCALORDERBOOK_EQUITY" || this.RequestType == "MNU_LOCALORDERBOOK_DEBT")
                {
                    if (this._isInOrdersCancel)
                    {
                        aRes = DialogResult.No;
                        aRes = CacheManager.CacheManager.CustomMessageBox.Show(this,
                            "Do you want to quit pending Batch orders cancel operation processing ?", 
                            "Abort Batch Order Cancel",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
                        if (aRes == DialogResult.Yes)
                        {
                            // Subscribers to ordersCancel are told the batch cancel was stopped,
                            // with a null first argument.
                            if (this.ordersCancel != null)
                            {
                                if (this.RequestType == "MNU_LOCALORDERBOOK" || this.RequestType == "MNU_LOCALORDERBOOK_EQUITY" || this.RequestType == "MNU_LOCALORDERBOOK_DEBT")
                                    this.ordersCancel(null, "LOBBatchOrdersCancelStopped");
                            }

                            MethodInvoker UnlockUIMethod = null;
                            // Enabled must be set on the control's own thread, so a call from
                            // another thread goes through Invoke, which waits until the delegate
                            // has run.
                            if (this.InvokeRequired)
                            {
                                if (UnlockUIMethod == null)
                                    UnlockUIMethod = delegate {
                                        this.Enabled = true;
                                    };
                                this.Invoke(UnlockUIMethod);
                            }
                            else
                            {
                                this.Enabled = true;
                            }
                            this.ClearCheckedRows();
                            this._isInOrdersCancel = false;
                            bRetVal = true;
                        }
                    }
                    else
                    {
                        this.ClearCheckedRows();
                        bRetVal = true;
                    }
                }
                else
                {
                    bRetVal = true;
                }
            }
            catch (Exception er) { Log4FenbeNor.LogError(er.ToString()); }
            return bRetVal;
        }

        /// <summary>
        /// Receives batch status changes from CacheManager through the subscription made in
        /// InitMakeSelect. Only the completed-cancel status acts: it ends the in-progress state and
        /// enables the control on its own thread. Index is logged as Index+1, so Index 4 logs "5
        /// Batch Orders Cancel Completed".
        /// </summary>
        private void CacheManager_BatchOrderStatusChanged(int Index, string Status)
        {
            MethodInvoker UnlockUIMethod = null;
            if (Status.Equals("LOBBATCHORDERSCANCELCOMPLETED"))
            {
                this._isInOrdersCancel = false;
                if (this.InvokeRequired)
                {
                    if (UnlockUIMethod == null)
                        UnlockUIMethod = delegate
                        {
                            this.Enabled = true;
                        };
                    this.Invoke(UnlockUIMethod);
                }
                else
                {
                    this.Enabled = true;
                }
                Log4FenbeNor.LogInformation
                    (this.RequestType + " : " + (Index + 1) + " Batch Orders Cancel Completed");
            }
        }

        /// <summary>
        /// Shows a hand cursor while the pointer is inside the check-box header cell of a local
        /// order book, and the default cursor outside it. With limits of 20 and 22, point (10,5)
        /// shows a hand and point (25,5) shows an arrow. Nothing changes when the grid has no rows.
        /// </summary>
        private void QueryOB_Buy_MouseMove(object sender, MouseEventArgs e)
        {
            if ((this.QueryOB_Buy.Headers[0]["MakeSelect"] != null) && this.QueryOB_Buy.Headers.Count > 0 && this.QueryOB_Buy.Rows.Count > 0)
            {
                if ((e.X >= 0 && e.X <= this._xLimit) && e.Y >= 0 && e.Y <= this._yLimit)
                {
                    if (RequestType == "MNU_LOCALORDERBOOK" || RequestType == "MNU_LOCALORDERBOOK_EQUITY" || RequestType == "MNU_LOCALORDERBOOK_DEBT")
                        this.QueryOB_Buy.Cursor = Cursors.Hand;
                }
                else
                {
                    if (RequestType == "MNU_LOCALORDERBOOK" || RequestType == "MNU_LOCALORDERBOOK_EQUITY" || RequestType == "MNU_LOCALORDERBOOK_DEBT")
                        this.QueryOB_Buy.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Works like the buy-grid handler for the sell grid, using the same _xLimit and _yLimit.
        /// </summary>
        private void QueryOB_Sell_MouseMove(object sender, MouseEventArgs e)
        {
            if ((this.QueryOB_Sell.Headers[0]["MakeSelect"] != null) && this.QueryOB_Sell.Headers.Count > 0 && this.QueryOB_Sell.Rows.Count > 0)
            {
                if ((e.X >= 0 && e.X <= this._xLimit) && e.Y >= 0 && e.Y <= this._yLimit)
                {
                    if (RequestType == "MNU_LOCALORDERBOOK" || RequestType == "MNU_LOCALORDERBOOK_EQUITY" || RequestType == "MNU_LOCALORDERBOOK_DEBT")
                        this.QueryOB_Sell.Cursor = Cursors.Hand;
                }
                else
                {
                    if (RequestType == "MNU_LOCALORDERBOOK" || RequestType == "MNU_LOCALORDERBOOK_EQUITY" || RequestType == "MNU_LOCALORDERBOOK_DEBT")
                        this.QueryOB_Sell.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// A left click inside the check-box header cell of a local order book acts as "select all"
        /// for the buy grid. Each click flips _buyCheckedAll and copies it to every eligible row.
        /// For example, the first click checks them all and the second unchecks them all. The flag
        /// is kept apart from the rows' own check boxes, so single-row toggles do not change it.
        /// </summary>
        private void QueryOB_Buy_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if ((this.QueryOB_Buy.Headers[0]["MakeSelect"] != null) && e.Button == MouseButtons.Left)
                {
                    if (this.RequestType == "MNU_LOCALORDERBOOK" || this.RequestType == "MNU_LOCALORDERBOOK_EQUITY" || this.RequestType == "MNU_LOCALORDERBOOK_DEBT")
                    {
                        if ((this.QueryOB_Buy.Headers.Count > 0) && (e.X >= 0 && e.X <= this._xLimit && e.Y >= 0 && e.Y <= this._yLimit))
                        {
                            this._buyCheckedAll = !this._buyCheckedAll; //set or unset

                            Orders aOrder = null;
                            foreach (Row objRow in this.QueryOB_Buy.Rows)
                            {
                                aOrder = (Orders)objRow.DataObject;
                                // A row is eligible only with a null TrdCanReqState and the same
                                // status and sub-status rules as a single-row toggle. Ineligible
                                // rows keep their current value.
                                if (aOrder.TrdCanReqState == null)
                                {
                                    if (aOrder.OrderStatus == "PENDING" ||
                                        aOrder.OrderStatus == "PARTIALLY EXECUTED" || aOrder.OrderStatus == "AMO"
                                        || aOrder.OrderStatus == "REQUESTED")
                                    {
                                        if (aOrder.OrderSubStatus != "CANCEL REQUESTED" && aOrder.OrderSubStatus != "MODIFY REQUESTED")
                                            aOrder.MakeSelect = this._buyCheckedAll;
                                    }
                                }
                            }
                            // After the toggle, the first row is selected if nothing was, so
                            // UpdateSelectOrderObject always gets a row whenever the grid has any.
                            if (this.QueryOB_Buy.Selection != null)
                            {
                                if (this.QueryOB_Buy.Selection.Count == 0 && this.QueryOB_Buy.Rows.Count > 0)
                                    this.QueryOB_Buy.Rows[0].Selected = true;
                                if (this.QueryOB_Buy.Selection.Count > 0)
                                    this.UpdateSelectOrderObject(this.QueryOB_Buy.Selection[0]);
                            }
                        }
                    }
                }
            }
            catch (Exception err) { Log4FenbeNor.LogError(err.ToString()); }
        }

        /// <summary>
        /// Works like the buy-grid "select all" handler for the sell grid. It keeps its own
        /// _sellCheckedAll flag, so the two grids toggle independently.
        /// </summary>
        private void QueryOB_Sell_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if ((this.QueryOB_Sell.Headers[0]["MakeSelect"] != null) && e.Button == MouseButtons.Left)
                {
                    if (this.RequestType == "MNU_LOCALORDERBOOK" || this.RequestType == "MNU_LOCALORDERBOOK_EQUITY" || this.RequestType == "MNU_LOCALORDERBOOK_DEBT")
                    {
                        if ((this.QueryOB_Sell.Headers.Count > 0) && (e.X >= 0 && e.X <= this._xLimit && e.Y >= 0 && e.Y <= this._yLimit))
                        {
                            this._sellCheckedAll = !this._sellCheckedAll; //set or unset

                            Orders aOrder = null;
                            foreach (Row objRow in this.QueryOB_Sell.Rows)
                            {
                                aOrder = (Orders)objRow.DataObject;
                                if (aOrder.TrdCanReqState == null)
                                {
                                    if (aOrder.OrderStatus == "PENDING" ||
                                        aOrder.OrderStatus == "PARTIALLY EXECUTED" || aOrder.OrderStatus == "AMO"
                                        || aOrder.OrderStatus == "REQUESTED")
                                    {
                                        if (aOrder.OrderSubStatus != "CANCEL REQUESTED" &&
                                            aOrder.OrderSubStatus != "MODIFY REQUESTED")
                                            aOrder.MakeSelect = this._sellCheckedAll;
                                    }
                                }
                            }
                            if (this.QueryOB_Sell.Selection != null)
                            {
                                if (this.QueryOB_Sell.Selection.Count == 0 && this.QueryOB_Sell.Rows.Count > 0)
                                    this.QueryOB_Sell.Rows[0].Selected = true;
                                if (this.QueryOB_Sell.Selection.Count > 0)
                                    this.UpdateSelectOrderObject(this.QueryOB_Sell.Selection[0]);
                            }
                        }
                    }
                }
            }
            catch (Exception err) { Log4FenbeNor.LogError(err.ToString()); }
        }
        #endregion - Make Select -
        
    }
}
