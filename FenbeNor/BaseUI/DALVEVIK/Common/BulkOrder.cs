/*
 * Builds a batch of orders in a grid, from a CSV file or from the embedded entry control, lets the
 * user modify, delete and save them, and passes the whole bound list to OrderPlaced subscribers to
 * send. Each loaded order is validated against cache data and flagged ERROR when it fails. The
 * file's lines are kept in lstOrders, and lstOrderLines maps each bound order to its line, so
 * status callbacks from the cache can remove placed orders and rewrite their line as sent. A batch
 * starts only from a saved list, and disposal raises OrderPlaced with BatchOrderStopped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Timers;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using DevExpress.XtraLayout;

using Dapfor.Net.Ui;
using Dapfor.Net.Data;

using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUI.DALVEVIK.Common
{
    public partial class BulkOrder : DevExpress.XtraEditors.XtraUserControl
    {
        #region Variables
        /// <summary>
        /// Bound to the grid in the constructor and handed as a whole to OrderPlaced subscribers;
        /// the grid shows its orders through that binding.
        /// </summary>
        private ThreadSafeBindingList<Orders> m_Bind = new ThreadSafeBindingList<Orders>();
        /// <summary>
        /// Order of the row last reported by SelectionChanged; modify actions edit this object in
        /// place, so the grid row keeps the same instance.
        /// </summary>
        private Orders ObjSelOrder = null;
        /// <summary>
        /// Row last reported by SelectionChanged; ProcessOrderDelete removes its data object from
        /// the list.
        /// </summary>
        private Row ObjGridSelected = null;
        /// <summary>
        /// Path that the status handler rewrites as orders are sent; set by browsing or saving.
        /// </summary>
        private string FileName;
        /// <summary>
        /// Remembered path for SaveFile: while it is non-null, saving skips the dialog and
        /// overwrites this file. Cleared when a batch completes.
        /// </summary>
        private string _sFileName;
        /// <summary>
        /// True only while a modify action expands the entry group, so OnExpandChanged can tell an
        /// edit from a plain expand.
        /// </summary>
        private bool _isEditMode;
        /// <summary>
        /// Text lines of the current file, element 0 being the header once saved; lines are
        /// rewritten one by one as orders are sent.
        /// </summary>
        private List<string> lstOrders = new List<string>();
        /// <summary>
        /// For each order in m_Bind, in list order, the index of its line in lstOrders.
        /// </summary>
        private List<int> lstOrderLines = new List<int>();
        /// <summary>
        /// One-second timer enabled when a batch starts and stopped on COMPLETED.
        /// </summary>
        private System.Timers.Timer _ObjTimer = null;
        private int _IdealCount = 0;
        /// <summary>
        /// Number of SKIPPED statuses in the running batch; skipped orders stay at the front of
        /// m_Bind, so the next PLACED order is removed at this index.
        /// </summary>
        private int _RemoveCount = 0;
        /// <summary>
        /// Backing delegate of OrderPlaced; raised with BatchOrderPlaced when sending starts and
        /// with BatchOrderStopped on dispose.
        /// </summary>
        private BatchUploadOperationCompeled _OrderPlaced;
        /// <summary>
        /// Whether the file on disk matches the list; placing a batch saves first while this is
        /// false.
        /// </summary>
        private bool _IsFileSaved = false;
        private bool _IsOrderModifyMode = false;
        /// <summary>
        /// PLACED and COMPLETED statuses counted since the last place, shown in the header progress
        /// label.
        /// </summary>
        private long ExecutedCount;
        #endregion

        #region Events

        /// <summary>
        /// The accessors combine and remove handlers on the backing field; the Synchronized
        /// attribute locks the instance, so two concurrent subscriptions cannot overwrite each
        /// other's result.
        /// </summary>
        public event BatchUploadOperationCompeled OrderPlaced
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _OrderPlaced = (BatchUploadOperationCompeled)Delegate.Combine(_OrderPlaced, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _OrderPlaced = (BatchUploadOperationCompeled)Delegate.Remove(_OrderPlaced, value);
            }
        }

        #endregion

        #region Properties
        public bool IsFileSaved
        {
            get { return _IsFileSaved; }
            set { _IsFileSaved = value; }
        }

        /// <summary>
        /// Mirrors objBulkOrderEntry.IsModifyMode; each place in this class that changes the
        /// entry's mode copies it here right after.
        /// </summary>
        public bool IsOrderModifyMode
        {
            get { return _IsOrderModifyMode; }
            set { _IsOrderModifyMode = value; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Wires the header buttons, grid and entry control to this control's handlers, binds the
        /// grid to m_Bind and restores the saved grid layout; none of this runs when DesignMode is
        /// true.
        /// </summary>
        public BulkOrder()
        {
            InitializeComponent();
            if (!this.DesignMode)
            {
                objBulkOrderEntry.OrderPlaced += new OperationCompeled(objBulkOrderEntry_OrderPlaced);
                txGrdOrders.DataSource = m_Bind;
                txGrdOrders.RowAdded += new EventHandler<GridRowEventArgs>(txGrdOrders_RowAdded);

                objOEHeader.OnBrowsClick += new ButtonClick(objOEHeader_OnBrowsClick);
                objOEHeader.OnSaveClick += new ButtonClick(objOEHeader_OnSaveClick);
                objOEHeader.OnPlaceOrderClick += new ButtonClick(objOEHeader_OnPlaceOrderClick);
                objOEHeader.OnDeleteClick += new ButtonClick(objOEHeader_OnDeleteClick);
                objOEHeader.OnMidifyClick += new ButtonClick(objOEHeader_OnMidifyClick);
                objOEHeader.OnCloseClick += new ButtonClick(objOEHeader_OnCloseClick);
                objOEHeader.OnExpandClick += new ButtonClick(objOEHeader_OnExpandClick);
                txGrdOrders.MouseDoubleClick += new MouseEventHandler(txGrdOrders_MouseDoubleClick);
                txGrdOrders.SelectionChanged += new EventHandler<GridRowEventArgs>(txGrdOrders_SelectionChanged);
                txGrdOrders.PaintCell += new EventHandler<PaintCellEventArgs>(txGrdOrders_PaintCell);
                // A static event keeps a reference to this control until UnsbscribeEvents runs.
                CacheManager.CacheManager.BatchOrderStatusChanged += new BatchOrderConfirmed(CacheManager_BatchOrderStatusChanged);

                // Raised for any group of the layout; OnExpandChanged reacts to the expand state
                // of whichever group changed.
                txLayoutControl1.GroupExpandChanged += new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(OnExpandChanged);

                _ObjTimer = new System.Timers.Timer(1000);
                _ObjTimer.Elapsed += new ElapsedEventHandler(ProcessTimerEvent);
                txGrdOrders.KeyUp += new KeyEventHandler(txGrdOrders_KeyUp);

                // The layout file is optional: when none exists the designer columns stay as
                // defined.
                string strFileName = CacheManager.CacheManager.GetLayoutFileName("BULK_UPLOAD_GRID.xml");
                if (File.Exists(strFileName))
                {
                    txGrdOrders.RestoreLayout(strFileName, null);
                }

                CacheManager.CacheManager.ApplyGridSettings(this.txGrdOrders, "BulkUpload", true);
                // Set after the layout and grid settings are applied, so all columns stretch
                // whatever those contained.
                this.txGrdOrders.Headers[0].StretchMode = ColumnStretchMode.All;

                objBulkOrderEntry.SetDefaultScript();
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Double-click opens the entry control on the selected order for editing, in the same way
        /// as OnModifyClick. The hit test only checks that the click landed on a row; the edited
        /// object is ObjSelOrder.
        /// </summary>
        void txGrdOrders_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                Row row = txGrdOrders.HitTests.RowTest(e.Location);
                if (row != null)
                {
                    if (txGrdOrders.Selection.Count > 0)
                    {
                        if (this.ObjSelOrder != null)
                        {
                            // Grid and header stay disabled until the edit is submitted or
                            // aborted, so the selected order cannot change under the entry
                            // control.
                            txGrdOrders.Enabled = false;
                            this.objOEHeader.Enabled = false;
                            this.objBulkOrderEntry.IsModifyMode = true;
                            this.IsOrderModifyMode = this.objBulkOrderEntry.IsModifyMode;
                            this.objBulkOrderEntry.FillOrderEntry(ObjSelOrder);
                            // Set only around the expand so OnExpandChanged sees an edit; if the
                            // group is already expanded, no expand event fires and the flag just
                            // resets.
                            _isEditMode = true;
                            if (!layGroupOrderEntry.Expanded)
                            {
                                layGroupOrderEntry.Expanded = true;
                            }
                            _isEditMode = false;
                        }
                    }
                    else
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "No Record is selected to Modify", "Modify Order", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// The button's Tag holds its current text: + expands the entry group and flips the text to
        /// -, and - collapses it and flips it back. Any other sender or Tag is ignored.
        /// </summary>
        void objOEHeader_OnExpandClick(object sender, EventArgs e)
        {
            if (sender is CommandButton)
            {
                CommandButton objExpandButton = sender as CommandButton;
                if (objExpandButton.Tag.Equals("+"))
                {
                    layGroupOrderEntry.Expanded = true;
                    objOEHeader.ExpandButtonText = "-";
                }
                else if (objExpandButton.Tag.Equals("-"))
                {
                    layGroupOrderEntry.Expanded = false;
                    objOEHeader.ExpandButtonText = "+";
                }
            }
        }

        void objOEHeader_OnCloseClick(object sender, EventArgs e)
        {
            try
            {
                if (this.Parent != null)
                {
                    // Exact type comparison: a form derived from TxForm is not closed here but
                    // disposed through the else branch.
                    if (this.Parent.GetType().Equals(typeof(TxForm)))
                    {
                        (this.Parent as TxForm).Close();
                    }
                    else
                    {
                        this.Parent.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Modify needs at least one order in the list; the selection itself is checked in
        /// OnModifyClick.
        /// </summary>
        void objOEHeader_OnMidifyClick(object sender, EventArgs e)
        {
            if (m_Bind.Count > 0)
            {
                OnModifyClick(sender, e);
            }
            else
            {
                CacheManager.CacheManager.CustomMessageBox.Show(this, "No Record is available to Modify", "Modify Order", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Guards on an empty list before ProcessOrderDelete, which repeats the check when reached
        /// from the Delete key.
        /// </summary>
        void objOEHeader_OnDeleteClick(object sender, EventArgs e)
        {
            if (m_Bind.Count > 0)
            {
                ProcessOrderDelete();
            }
            else
            {
                CacheManager.CacheManager.CustomMessageBox.Show(this, "No Record is available to Delete", "Delete Order", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The Delete key removes the selected order, with the same confirmation as the header
        /// button.
        /// </summary>
        void txGrdOrders_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.Delete))
            {
                ProcessOrderDelete();
            }
        }

        /// <summary>
        /// Removes the order behind ObjGridSelected after confirmation, then selects the row now at
        /// the same visible position. Because the list no longer matches the file, the line mapping
        /// is dropped and the list is marked unsaved, so placing the batch writes the file again
        /// first.
        /// </summary>
        void ProcessOrderDelete()
        {
            try
            {
                if (m_Bind.Count > 0)
                {
                    if (txGrdOrders.Selection.Count > 0)
                    {
                        if (CacheManager.CacheManager.CustomMessageBox.Show(this, "Do you want to delete the order ?", "Delete Order", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            if (ObjGridSelected != null)
                            {
                                Orders Obj = (Orders)ObjGridSelected.DataObject;

                                List<Row> lstRow = new List<Row>(txGrdOrders.Selection);
                                // Position of the first selected row, captured before removal to
                                // reselect afterwards; -1 when nothing is selected.
                                int iVisibleIndex = lstRow.Count > 0 ? lstRow[0].VisibleIndex : -1;

                                if (Obj != null)
                                {
                                    this.m_Bind.Remove(Obj);
                                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Record Deleted Successfully", "Delete Order", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else if (lstRow.Count > 0)
                                {
                                    // When the row has no data object, the grid row itself is
                                    // removed.
                                    lstRow[0].Remove();
                                }

                                // Clamped to the last row: with five rows, deleting at index 4
                                // leaves four rows and focuses index 3; deleting the only row
                                // gives -1 and nothing is focused.
                                iVisibleIndex = iVisibleIndex < txGrdOrders.Rows.Count ? iVisibleIndex : txGrdOrders.Rows.Count - 1;
                                if (iVisibleIndex >= 0)
                                {
                                    txGrdOrders.Rows[iVisibleIndex].Focused = true;
                                    txGrdOrders.Rows[iVisibleIndex].Selected = true;
                                    txGrdOrders.Rows[iVisibleIndex].EnsureVisible();
                                }

                                _IdealCount = 0;
                                lstOrders.Clear();
                                lstOrderLines.Clear();
                                _IsFileSaved = false;
                            }
                        }
                    }
                    else
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "No Record is selected to Delete", "Delete Order", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "No Record is available to Delete", "Delete Order", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        void ProcessTimerEvent(object sender, ElapsedEventArgs e)
        {
        }

        /// <summary>
        /// Keeps the entry control state and the header button text in step with the group, whether
        /// it was expanded by the header button, a modify action or the group's own button. Only an
        /// expand during an edit passes false to ChangeControlState; every other expand and every
        /// collapse passes true and clears the edit flag.
        /// </summary>
        void OnExpandChanged(object sender, DevExpress.XtraLayout.Utils.LayoutGroupEventArgs e)
        {
            if (e.Group.Expanded)
            {
                if (_isEditMode)
                {
                    this.objBulkOrderEntry.ChangeControlState(false);
                }
                else
                {
                    _isEditMode = false;
                    this.objBulkOrderEntry.ChangeControlState(true);
                }
                this.objOEHeader.ExpandButtonText = "-";
            }
            else
            {
                _isEditMode = false;
                this.objBulkOrderEntry.ChangeControlState(true);
                this.objOEHeader.ExpandButtonText = "+";
            }
        }

        /// <summary>
        /// Called by the cache for each order of a running batch with its index in the batch and a
        /// status text. Statuses are compared exactly; other texts are only logged.
        /// </summary>
        void CacheManager_BatchOrderStatusChanged(int Index, string Status)
        {
            try
            {

                if (Status.Equals("PLACED"))
                {
                    _IdealCount = 0;
                    // Skipped orders stay at the front, so the next placed one sits at
                    // _RemoveCount: with [A,B,C] and A skipped, B placed removes index 1 and
                    // leaves [A,C]. This holds only when statuses arrive in list order.
                    m_Bind.RemoveAt(_RemoveCount);
                    // lstOrderLines maps each batch entry to its line in lstOrders, where element 0
                    // is the CSV header line and sent lines stay in place. Unmapped entries use
                    // file line Index + 1.
                    int iLine = Index < lstOrderLines.Count ? lstOrderLines[Index] : (Index + 1);
                    // Marks the order's line as sent and rewrites the whole file, so the line no
                    // longer has NO in its Sent column and loading the file again skips it.
                    this.SaveBatchUploadFile(this.lstOrders, iLine, this.FileName, "MODE");
                }

                if (Status.Equals("COMPLETED"))
                {
                    // Batch end: re-enables the screen and clears the file state; _sFileName is
                    // nulled so the next save asks for a path.
                    this.ActivateControls(true);
                    _ObjTimer.Enabled = false;
                    _ObjTimer.Stop();
                    _IdealCount = 0;
                    lstOrders.Clear();
                    lstOrderLines.Clear();
                    _IsFileSaved = false;
                    this._sFileName = null;
                }

                if (Status.Equals("SKIPPED"))
                {
                    _IdealCount = 0;
                    _RemoveCount++;
                }

                // Lines minus the header. After COMPLETED has cleared lstOrders this is -1 and the
                // label stays unchanged; with a header and three orders, the second PLACED shows
                // Bulk Order Sent 2 of 3.
                long Total = this.lstOrders.Count - 1;
                if (Status.Equals("PLACED") || Status.Equals("COMPLETED"))
                {
                    ExecutedCount++;
                    if (Total > 0)
                    {
                        objOEHeader.DoUpdateLabel("Bulk Order Sent " + this.ExecutedCount + " of " + Total);
                    }
                }

                Log4FenbeNor.LogInformation("Batch Order Status : " + Index.ToString() + ", " + Status + " Total Count : " + this.lstOrders.Count);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Starts a batch: needs an OrderPlaced subscriber and at least one order, saves first when
        /// the list differs from disk, and stops if that save is cancelled or fails. The screen
        /// stays disabled until COMPLETED arrives.
        /// </summary>
        void objOEHeader_OnPlaceOrderClick(object sender, EventArgs e)
        {
            try
            {
                if (this._OrderPlaced != null)
                {
                    if (m_Bind.Count > 0)
                    {
                        if (!_IsFileSaved)
                        {
                            if (!this.SaveFile())
                            {
                                return;
                            }
                        }

                        // Counters restart for each batch because status handling indexes into the
                        // list from its front.
                        this.ExecutedCount = 0;
                        _RemoveCount = 0;
                        layGroupOrderEntry.Expanded = false;
                        this.objOEHeader.ExpandButtonText = "+";
                        objBulkOrderEntry.ClearData();
                        this.ActivateControls(false);
                        // Subscribers receive the bound list itself, from which PLACED statuses
                        // later remove orders.
                        _OrderPlaced(this.m_Bind, "BatchOrderPlaced");
                        _IdealCount = 0;
                        _ObjTimer.Enabled = true;
                        _ObjTimer.Start();
                    }
                    else
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "No Records To Place Order", "Place Order", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Rows without a data object are ignored, leaving the previous selection in place.
        /// </summary>
        void txGrdOrders_SelectionChanged(object sender, GridRowEventArgs e)
        {
            if (e.Row != null && e.Row.DataObject != null)
            {
                ObjGridSelected = e.Row;
                ObjSelOrder = ObjGridSelected.DataObject as Orders;
            }
        }

        /// <summary>
        /// Switches the entry control to modify mode on ObjSelOrder; the edit ends in
        /// objBulkOrderEntry_OrderPlaced, AbortModification or SaveOrdersOnAbort.
        /// </summary>
        void OnModifyClick(object sender, EventArgs e)
        {
            try
            {
                if (txGrdOrders.Selection.Count > 0)
                {
                    if (this.ObjSelOrder != null)
                    {
                        txGrdOrders.Enabled = false;
                        this.objOEHeader.Enabled = false;
                        this.objBulkOrderEntry.IsModifyMode = true;
                        this.IsOrderModifyMode = this.objBulkOrderEntry.IsModifyMode;
                        this.objBulkOrderEntry.FillOrderEntry(ObjSelOrder);
                        _isEditMode = true;
                        if (!layGroupOrderEntry.Expanded)
                        {
                            layGroupOrderEntry.Expanded = true;
                        }
                        _isEditMode = false;
                    }
                }
                else
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "No Record is selected to Modify", "Modify Order", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// A cancelled or failed save leaves the list marked unsaved.
        /// </summary>
        void objOEHeader_OnSaveClick(object sender, EventArgs e)
        {
            if (m_Bind.Count > 0)
            {
                _IsFileSaved = this.SaveFile();
            }
            else
            {
                CacheManager.CacheManager.CustomMessageBox.Show(this, "No Records To Save", "Save Order", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Loads a CSV chosen by the user, replacing the list, grid and line mapping. Every line is
        /// kept in lstOrders; lines containing Exch count as the header, and every other line must
        /// have more than 14 fields after quotes are stripped, or loading stops with an error.
        /// </summary>
        void objOEHeader_OnBrowsClick(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog objOpenfileDlg = new OpenFileDialog();
                objOpenfileDlg.Title = "Select the Order File";
                objOpenfileDlg.Filter = "Text CSV (*.csv) | *.csv";
                objOpenfileDlg.FilterIndex = 0;
                objOpenfileDlg.FileName = null;
                DialogResult dlgre = objOpenfileDlg.ShowDialog(this);
                if (dlgre.Equals(DialogResult.OK))
                {
                    FileName = objOpenfileDlg.FileName;
                    _sFileName = FileName;

                    if (!string.IsNullOrEmpty(FileName))
                    {
                        lstOrders.Clear();
                        lstOrderLines.Clear();
                        txGrdOrders.Rows.Clear();
                        m_Bind.Clear();

                        using (FileStream fsReader = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                        {
                            using (StreamReader srReader = new StreamReader(fsReader))
                            {
                                string sLine = null;
                                this.m_Bind.Clear();

                                while ((sLine = srReader.ReadLine()) != null)
                                {
                                    if (sLine != null)
                                    {
                                        this.lstOrders.Add(sLine);

                                        // Substring test: any line containing Exch anywhere,
                                        // including the header written by SaveFile, is not parsed.
                                        if (!sLine.Contains("Exch"))
                                        {
                                            // Quotes are removed before splitting, so fields are
                                            // simply the text between commas.
                                            string[] arrData = sLine.Replace("\"", string.Empty).Split(new char[] { ',' });

                                            if (arrData.Length > 14)
                                            {
                                                // Only lines that produced an order get a mapping
                                                // entry: for a header, a YES line and a NO line,
                                                // lstOrderLines holds just 2.
                                                if (this.PopulateObjectData(arrData))
                                                {
                                                    lstOrderLines.Add(lstOrders.Count - 1);
                                                }
                                            }
                                            else
                                            {
                                                CacheManager.CacheManager.CustomMessageBox.Show(this, "Invalid File Format", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                // Orders read so far are dropped; the lines already
                                                // read remain in lstOrders.
                                                this.m_Bind.Clear();
                                                return;
                                            }
                                        }
                                    }
                                }

                                // The list was just read from this file, so placing needs no save.
                                _IsFileSaved = true;
                                bool anyValidRow = false;

                                foreach (var obj in this.m_Bind)
                                {
                                    if (obj.BulkOrderFlag != "ERROR")
                                    {
                                        anyValidRow = true;
                                        break;
                                    }
                                }
                                // Place Order is enabled only if at least one loaded order passed
                                // validation.
                                objOEHeader.EnableDisablePlaceOrder(anyValidRow);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Method to color row based based on the validation. 
        /// Based on the Item DataValobject BulkUpload Flag, the row is colored red. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void txGrdOrders_RowAdded(object sender, GridRowEventArgs e)
        {
            try
            {
                Orders objData = e.Row.DataObject as Orders;
                bool isError = false;
                if (objData != null)
                {
                    // Only the exact text ERROR counts; PopulateObjectData sets it when validation
                    // fails.
                    isError = objData.BulkOrderFlag.Equals("ERROR");
                }

                if (isError)
                {
                    for (int iColIterator = 0; iColIterator < e.Row.DataAccessor.Count; iColIterator++)
                    {
                        if (e.Row[iColIterator] != null)
                        {
                            e.Row[iColIterator].Appearance.BackColor = Color.Red;
                            e.Row[iColIterator].Appearance.ForeColor = Color.White;
                        }
                    }
                }

                if (e.Row.Parent != null)
                {
                    e.Row.Parent.Invalidate();
                }

                // Each added row is then adjusted, selected and scrolled into view, so the newest
                // order becomes the visible selection.
                e.Row.Adjust();

                e.Row.Selected = true;
                e.Row.EnsureVisible();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        void txGrdOrders_PaintCell(object sender, PaintCellEventArgs e)
        {
        }

        /// <summary>
        /// Receives the order submitted by the entry control. In modify mode the submitted values
        /// are copied onto ObjSelOrder; otherwise the item is added as a new order. Either way the
        /// grid and header are re-enabled, modify mode ends and focus returns to the entry's Price
        /// box.
        /// </summary>
        void objBulkOrderEntry_OrderPlaced(BaseObject Item, string Type)
        {
            try
            {
                if (this.objBulkOrderEntry.IsModifyMode)
                {
                    if (this.ObjSelOrder != null && CacheManager.CacheManager.SetterDictonary.ContainsKey(Item.GetType().Name))
                    {
                        System.Type t1 = Item.GetType();
                        PropertyInfo[] pi = t1.GetProperties();
                        string sKey = this.ObjSelOrder.GetType().Name;
                        object objSetValue = null;
                        // Only properties that have a cached setter for the selected order's type
                        // are copied; all others keep their old values.
                        foreach (PropertyInfo p in pi)
                        {
                            #region Reflection Section
                            if (CacheManager.CacheManager.SetterDictonary.ContainsKey(sKey))
                            {
                                objSetValue = p.GetValue(Item, null);
                                if (CacheManager.CacheManager.SetterDictonary[sKey].ContainsKey(p.Name))
                                {
                                    CacheManager.CacheManager.SetterDictonary[sKey][p.Name].SetValue(ObjSelOrder, objSetValue);
                                }
                            }
                            #endregion
                        }
                        t1 = null;
                        objSetValue = null;
                        // The edited order no longer matches the file.
                        _IsFileSaved = false;
                    }

                    this.objBulkOrderEntry.ChangeControlState(true);
                }
                else
                {
                    // New entries take the board from the instrument master when the entry control
                    // left it empty, which needs the symbol to be there.
                    if (string.IsNullOrEmpty((Item as Orders).BoardID))
                    {
                        (Item as Orders).BoardID = CacheManager.CacheManager.GetInstrumentMaster[(Item as Orders).UniqueSymbol].StockItemData.BoardType;
                    }

                    this.objOEHeader.EnableDisablePlaceOrder(true);
                    this.m_Bind.Add((Orders)Item);
                }
                this.txGrdOrders.Enabled = true;
                this.objOEHeader.Enabled = true;
                this.objBulkOrderEntry.IsModifyMode = false;
                this.IsOrderModifyMode = this.objBulkOrderEntry.IsModifyMode;
                this.objBulkOrderEntry.Price.Select();
                this.objBulkOrderEntry.Price.Focus();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Turns one split CSV line into an order and appends it to m_Bind. Only lines whose column
        /// 14 is no or n, in any case, are taken, so lines already marked sent return false.
        /// Columns 0 to 13 map in order to exchange, product, display symbol, unique symbol,
        /// series, segment, quantity, price, client, side, price type, fill type, expiry and
        /// trigger price.
        /// </summary>
        private bool PopulateObjectData(string[] sArrData)
        {
            bool blnRet = false;

            try
            {
                if (sArrData[14].ToLower().Equals("no") || sArrData[14].ToLower().Equals("n"))
                {
                    Orders ord = new Orders();				//Create a new order object.
                    ord.ExDestination = sArrData[0].Trim();
                    ord.ExDestinationDisplay = sArrData[0].Trim();
                    ord.DummyProduct = sArrData[1].Trim();
                    ord.DisplaySymbol = sArrData[2].Trim();
                    ord.UniqueSymbol = sArrData[3].Trim();
                    ord.InstrumentGroup = sArrData[4].Trim();
                    ord.CashMargin = sArrData[5].Trim();
                    ord.OrderQty = CacheManager.CacheManager.GetLongValue(sArrData[6].Trim());
                    ord.Price = CacheManager.CacheManager.GetDoubleValue(sArrData[7].Trim());
                    ord.ClientID = sArrData[8].Trim();
                    ord.Side = sArrData[9].Trim();
                    ord.OrderType = sArrData[10].Trim();
                    ord.TimeInForceDisplay = sArrData[11].Trim();
                    // Fill types are keyed as exchange_product_pricetype; the display text is then
                    // turned into its enum value.
                    BindingList<FenbenorEnum> lstType = CacheManager.CacheManager.FillType[ord.ExDestination + "_" + ord.DummyProduct + "_" + ord.OrderType];
                    ord.TimeInForce = CacheManager.CacheManager.GetEnumValue(lstType, ord.TimeInForceDisplay);
                    // A non-numeric expiry throws, which the catch turns into a skipped line
                    // returning false.
                    ord.ExpiryDate = long.Parse(sArrData[12].Trim());
                    ord.StopPrice = CacheManager.CacheManager.GetDoubleValue(sArrData[13].Trim());
                    ord.BulkOrderFlag = sArrData[14].Trim();

                    InstrumentMaster objIM = null;
                    FenbenorEnum gEnum = CacheManager.CacheManager.GetProduct(ord.ExDestination.Trim(), ord.DummyProduct.Trim());
                    if (gEnum != null)
                    {
                        ord.Product = gEnum.APIValue;
                    }

                    if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(ord.UniqueSymbol))
                    {
                        objIM = CacheManager.CacheManager.GetInstrumentMaster[ord.UniqueSymbol];
                    }

                    ord.ClientOrderID = "Test";

                    ord.NoOfOrderLegs = 0;
                    ord.OrderLegNo = 0;

                    if (objIM != null)
                    {
                        // Product API values 5 and 9 carry the instrument's CIFF code; all other
                        // products get NA.
                        if (ord.Product == "5" || ord.Product == "9")
                        {
                            ord.CiffCode = objIM.StockItemData.CIFFCode;
                        }
                        else
                        {
                            ord.CiffCode = "NA";
                        }
                        ord.Symbol = objIM.StockItemData.UniqueSymbolAPI;
                        ord.IsCurrency = objIM.StockItemData.IsCurrency;
                    }

                    ord.MaxFloor = 0;
                    ord.MinQty = 0;
                    ord.ExecInst = "";
                    ord.OrderCapacity = "I";
                    string sDate = null;
                    ord.ApplicationType = CacheManager.CacheManager.ApplicationSettings.ApplicationType;
                    ord.PriceViolateOverrideFlag = "N";
                    ord.MktProtectionPercent = 0;
                    // Today's date formatted yyyyMMdd, parsed into an eight-digit number.
                    sDate = DateTime.Parse(DateTime.Now.ToString()).ToString("yyyyMMdd");
                    ord.TransactionDate = long.Parse(sDate);
                    ord.TransactionTime = 0;
                    ord.SettlorID = "";
                    ord.ReferenceID = "";
                    ord.Commission = 0;

                    // Invalid orders are still added, flagged ERROR, so the grid paints them red
                    // and they do not count toward enabling Place Order.
                    if (!this.ValidateOrder(ord))
                    {
                        ord.BulkOrderFlag = "ERROR";
                    }

                    if (string.IsNullOrEmpty(ord.BoardID))
                    {
                        ord.BoardID = CacheManager.CacheManager.GetInstrumentMaster[ord.UniqueSymbol].StockItemData.BoardType;
                    }
                    m_Bind.Add(ord);
                    blnRet = true;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            return blnRet;
        }

        /// <summary>
        /// Marks the line at Index as sent by turning a quoted NO or N field into YES or Y, then
        /// overwrites FileName with all lines joined by a line feed. An Index outside the list
        /// leaves the file untouched. The commas on both sides of the match keep it from hitting a
        /// field that merely contains those letters.
        /// </summary>
        private void SaveBatchUploadFile(List<string> Item, int Index, string FileName, string Mode)
        {
            try
            {
                if (Item.Count > 0 && Item.Count > Index)
                {
                    Item[Index] = Item[Index].Replace(",\"NO\",", ",\"YES\",");
                    Item[Index] = Item[Index].Replace(",\"N\",", ",\"Y\",");

                    using (FileStream fsWriter = new FileStream(FileName, FileMode.Create, FileAccess.Write, FileShare.Write))
                    {
                        using (StreamWriter srWriter = new StreamWriter(fsWriter))
                        {
                            srWriter.Write(string.Join("\n", Item.ToArray()));
                            srWriter.Flush();
                            srWriter.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #region Validate GRID DATA !
        /// <summary>
        /// Checks an order against the cached instrument, client, price type, segment, exchange and
        /// product data, stopping at the first failure; an exception also counts as failure. The
        /// instrument's display name, product and exchange must all agree with the order's.
        /// </summary>
        private bool ValidateOrder(Orders Order)
        {
            bool blnRet = true;
            try
            {
                bool blnFlag = true;
                BindingList<FenbenorEnum> lstEnum;
                InstrumentMaster obj = null;

                if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(Order.UniqueSymbol))
                {
                    obj = CacheManager.CacheManager.GetInstrumentMaster[Order.UniqueSymbol];
                }
                else
                {
                    return false;
                }

                if (obj != null)
                {
                    if (!Order.DisplaySymbol.Equals(obj.StockItemData.DisplayName))
                    {
                        return false;
                    }
                    if (string.IsNullOrEmpty(Order.ExDestination.Trim()))
                    {
                        return false;
                    }

                    if (string.IsNullOrEmpty(Order.DummyProduct.Trim()))
                    {
                        return false;
                    }

                    if (string.IsNullOrEmpty(Order.DisplaySymbol.Trim()))
                    {
                        return false;
                    }

                    if (string.IsNullOrEmpty(Order.Symbol.Trim()))
                    {
                        return false;
                    }

                    if (string.IsNullOrEmpty(Order.CashMargin.Trim()))
                    {
                        return false;
                    }

                    if (string.IsNullOrEmpty(Order.ClientID.Trim()))
                    {
                        return false;
                    }

                    if (!CacheManager.CacheManager.InvestorDetails.ContainsKey(Order.ClientID.Trim()))
                    {
                        return false;
                    }

                    if (string.IsNullOrEmpty(Order.Side.Trim()))
                    {
                        return false;
                    }

                    // Side must be exactly BUY or SELL after trimming; case matters.
                    if (!(Order.Side.Trim() == "BUY" || Order.Side.Trim() == "SELL"))
                    {
                        return false;
                    }

                    if (string.IsNullOrEmpty(Order.OrderType.Trim()))
                    {
                        return false;
                    }

                    // Exchange and product form the key for both the price type and the segment
                    // lists.
                    string sKey = Order.ExDestination.Trim() + "_" + Order.DummyProduct.Trim();

                    #region OrderType
                    if (!CacheManager.CacheManager.PriceType.ContainsKey(sKey))
                    {
                        return false;
                    }
                    lstEnum = CacheManager.CacheManager.PriceType[sKey];

                    foreach (FenbenorEnum enm in lstEnum)
                    {
                        if (enm.DisplayString == Order.OrderType.Trim())
                        {
                            blnFlag = false;
                            break;
                        }
                    }

                    if (blnFlag)
                    {
                        return false;
                    }
                    #endregion

                    #region CashMargin
                    blnFlag = true;
                    // Segment text must equal one of the display strings listed for this exchange
                    // and product.
                    lstEnum = CacheManager.CacheManager.Segment[sKey];

                    foreach (FenbenorEnum enm in lstEnum)
                    {
                        if (enm.DisplayString == Order.CashMargin.Trim())
                        {
                            blnFlag = false;
                            break;
                        }
                    }

                    if (blnFlag)
                    {
                        return false;
                    }
                    #endregion

                    if (string.IsNullOrEmpty(Order.TimeInForce.Trim()))
                    {
                        return false;
                    }

                    if (!CacheManager.CacheManager.ExchangeDictonary.ContainsKey(Order.ExDestination.Trim()))
                    {
                        return false;
                    }

                    #region ProductType
                    if (!CacheManager.CacheManager.Product.ContainsKey(Order.ExDestination.Trim()))
                    {
                        return false;
                    }

                    FenbenorEnum gEnum = CacheManager.CacheManager.GetProduct(Order.ExDestination.Trim(), Order.DummyProduct.Trim());
                    if (gEnum == null)
                    {
                        return false;
                    }

                    if (!obj.StockItemData.Product.Equals(gEnum.DisplayString.Trim()))
                    {
                        return false;
                    }

                    if (!obj.StockItemData.ExDestination.Equals(Order.ExDestination.Trim()))
                    {
                        return false;
                    }
                    #endregion

                    #region Qty Lot
                    if (!this.IsValidQtyLot(Order))
                    {
                        return false;
                    }
                    #endregion

                    #region Price

                    // Price rules by type: MarketToLimit needs both prices zero, Stop (by enum
                    // name or STOP) needs a zero price and a positive trigger, and every other
                    // type goes through IsValidPrice.
                    if (Order.OrderType.Equals(OrderType.MarketToLimit.ToString()))
                    {
                        if (Order.Price != 0)
                        {
                            return false;
                        }

                        if (Order.StopPrice != 0)
                        {
                            return false;
                        }
                    }
                    else if ((Order.OrderType == OrderType.Stop.ToString()) || Order.OrderType == "STOP")
                    {
                        if (Order.Price != 0)
                        {
                            return false;
                        }

                        if (Order.StopPrice <= 0)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (!IsValidPrice(Order))
                        {
                            return false;
                        }
                    }

                    // Stop-limit trigger must sit on the correct side of the limit: a BUY with
                    // price 100 and trigger 105 fails while trigger 95 passes; a SELL needs the
                    // trigger at or above the price.
                    if (Order.OrderType.Equals(OrderType.StopLimit.ToString()))
                    {
                        if (Order.StopPrice < 0)
                        {
                            return false;
                        }

                        if (Order.Side.Trim() == "SELL")
                        {
                            if (Order.StopPrice < Order.Price)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            if (Order.StopPrice > Order.Price)
                            {
                                return false;
                            }
                        }
                    }
                    #endregion
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                blnRet = false;
                Log4FenbeNor.LogError(ex.ToString());
            }

            return blnRet;
        }

        /// <summary>
        /// Spread contracts accept any price, including zero or negative, while others need a
        /// positive price; both reject a price that, scaled by 10000, exceeds long.MaxValue, which
        /// is about 9.22e14 or more. An instrument that resolves to null passes.
        /// </summary>
        public virtual bool IsValidPrice(Orders Order)
        {
            bool blnRet = true;
            try
            {
                InstrumentMaster objInstrumentMaster = null;
                objInstrumentMaster = CacheManager.CacheManager.GetInstrumentMaster[Order.UniqueSymbol];

                if (objInstrumentMaster != null)
                {
                    if (objInstrumentMaster.StockItemData.IsSpreadContract)
                    {
                        if ((Order.Price * 10000) > long.MaxValue)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (Order.Price <= 0)
                        {
                            return false;
                        }
                        else
                        {
                            if ((Order.Price * 10000) > long.MaxValue)
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return blnRet;
        }

        /// <summary>
        /// Quantity must be non-zero and a whole number of lots: with lot size 50, 150 passes and
        /// 120 fails since 120 % 50 is 20. A lot size of zero or a null instrument fails. The
        /// quantity is read back through its string form.
        /// </summary>
        public virtual bool IsValidQtyLot(Orders Order)
        {
            bool blnRet = true;
            try
            {
                InstrumentMaster objInstrumentMaster = null;
                objInstrumentMaster = CacheManager.CacheManager.GetInstrumentMaster[Order.UniqueSymbol];

                if (objInstrumentMaster != null)
                {
                    if (objInstrumentMaster.StockItemData.LotSize != 0)
                    {
                        long lngQty = 0;
                        long.TryParse(Order.OrderQty.ToString(), out lngQty);
                        if (lngQty != 0)
                        {
                            if ((lngQty % objInstrumentMaster.StockItemData.LotSize) != 0)
                            {
                                blnRet = false;
                            }
                        }
                        else
                        {
                            blnRet = false;
                        }
                    }
                    else
                    {
                        blnRet = false;
                    }
                }
                else
                {
                    blnRet = false;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return blnRet;
        }
        #endregion

        /// <summary>
        /// Enables or disables the screen from whatever thread reports batch status. The parent is
        /// changed only when called off its thread, and both changes are queued with BeginInvoke,
        /// so they take effect after this returns; any exception, such as having no window handle
        /// yet, is swallowed.
        /// </summary>
        private void ActivateControls(bool Value)
        {
            try
            {
                if (this.Parent != null)
                {
                    if (this.Parent.InvokeRequired)
                    {
                        this.Parent.BeginInvoke(new MethodInvoker(() => this.Parent.Enabled = Value));
                    }
                }

                this.BeginInvoke(new MethodInvoker(() => this.Enabled = Value));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the list as CSV and rebuilds lstOrders and lstOrderLines to match. A dialog
        /// appears only when no path is remembered; otherwise the loaded or last path is
        /// overwritten without asking. Returns true only when the file was written.
        /// </summary>
        private bool SaveFile()
        {
            bool blnRet = false;
            try
            {
                SaveFileDialog objSaveFileDlg = new SaveFileDialog();
                objSaveFileDlg.Title = "Select the Order File";
                objSaveFileDlg.Filter = "Text CSV (*.csv) | *.csv";
                objSaveFileDlg.FilterIndex = 0;
                objSaveFileDlg.FileName = null;
                DialogResult dlgre;

                // Null before the first browse or save and again after a batch completes.
                if (this._sFileName == null)
                {
                    dlgre = objSaveFileDlg.ShowDialog(this);
                }
                else
                {
                    dlgre = DialogResult.OK;
                    objSaveFileDlg.FileName = _sFileName;
                }

                if (dlgre.Equals(DialogResult.OK))
                {
                    FileName = objSaveFileDlg.FileName;
                    _sFileName = FileName;
                    if (!string.IsNullOrEmpty(FileName))
                    {
                        string sLine = null;
                        // The old mapping is discarded because the file is rebuilt from the
                        // current list order.
                        lstOrders.Clear();
                        lstOrderLines.Clear();

                        foreach (Orders Ord in m_Bind)
                        {
                            // The series column is read from the instrument master, not from the
                            // order.
                            sLine = "\"" + Ord.ExDestination + "\",\"" + Ord.DummyProduct + "\",\"" + Ord.DisplaySymbol + "\",\"" + Ord.UniqueSymbol + "\",\"" + CacheManager.CacheManager.GetInstrumentMaster[Ord.UniqueSymbol].StockItemData.InstrumentGroup + "\",\"" + Ord.CashMargin + "\",\"" + Ord.OrderQty.ToString() + "\",\"" + Ord.Price.ToString() + "\",\"" + Ord.ClientID + "\",\"" + Ord.Side + "\",\"" + Ord.OrderType + "\",\"" + Ord.TimeInForceDisplay + "\",\"" + Ord.ExpiryDate + "\",\"" + Ord.StopPrice.ToString();

                            // An empty or missing flag is saved as NO; ERROR and other flags are
                            // written as they are, so a line saved with ERROR is skipped when the
                            // file is loaded again.
                            if (Ord.BulkOrderFlag == string.Empty || Ord.BulkOrderFlag == null)
                            {
                                sLine += "\",\"NO\",\"N/A\"";
                            }
                            else
                            {
                                sLine += "\",\"" + Ord.BulkOrderFlag + "\",\"N/A\"";
                            }
                            if (sLine != null)
                            {
                                lstOrders.Add(sLine);
                                // Recorded before the header is inserted, so the count equals the
                                // line index afterwards: the first order gets 1, which is its line
                                // once the header takes 0.
                                lstOrderLines.Add(lstOrders.Count);
                                sLine = null;
                            }
                        }

                        using (StreamWriter sWriter = new StreamWriter(FileName))
                        {
                            // This header contains Exch, which is how loading recognises and skips
                            // it.
                            lstOrders.Insert(0, "\"Exch\",\"Product\",\"Symbol\",\"USymbol\",\"Series\",\"Segment Type\",\"Qty\",\"Price\",\"Client Id\",\"B/S\",\"PriceType\",\"FillType\",\"ExpiryDate\",\"Trigger Price\",\"Sent\",\"NA\"");
                            // Lines are joined with CRLF here, whereas SaveBatchUploadFile joins
                            // them with a bare line feed.
                            sWriter.Write(string.Join("\r\n", lstOrders.ToArray()));
                            sWriter.Flush();
                            sWriter.Close();
                        }

                        _IsFileSaved = true;
                        string sSaveMsg = "Grid Data saved to file: " + _sFileName + "\n\n" + String.Format("The data saved as comma-seperated-value (CSV) with:\n1. Fields seperated by Comma ({0})\n2. Texts delimitted by Double Qotes ({1})", ",", "\"");
                        CacheManager.CacheManager.CustomMessageBox.Show(this, sSaveMsg, "Save Order", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        blnRet = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return blnRet;
        }

        /// <summary>
        /// Asks the user and, on Yes, aborts the entry control's edit and restores the grid and
        /// header; returns false on No or on an exception.
        /// </summary>
        public bool AbortModification()
        {
            bool blnRet = false;
            try
            {
                if (CacheManager.CacheManager.CustomMessageBox.Show(this, "Abort Modification is in Progress", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    this.objBulkOrderEntry.AbortProcess();
                    this.txGrdOrders.Enabled = true;
                    this.objOEHeader.Enabled = true;
                    this.objBulkOrderEntry.IsModifyMode = false;
                    this.IsOrderModifyMode = this.objBulkOrderEntry.IsModifyMode;
                    blnRet = true;
                }
            }
            catch (Exception ex)
            {
                blnRet = false;
                Log4FenbeNor.LogError(ex.ToString());
            }

            return blnRet;
        }

        /// <summary>
        /// Offers to save when the grid has rows, then always leaves modify mode and re-enables the
        /// grid and header, whether or not the save went through.
        /// </summary>
        public void SaveOrdersOnAbort()
        {
            try
            {
                if (this.txGrdOrders.Rows != null)
                {
                    if (this.txGrdOrders.Rows.Count > 0)
                    {
                        if (CacheManager.CacheManager.CustomMessageBox.Show(this, "Do you want to Save order(s) ?", "Save Order(s)", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            this.SaveFile();
                        }
                    }
                }
                this.txGrdOrders.Enabled = true;
                this.objOEHeader.Enabled = true;
                this.objBulkOrderEntry.IsModifyMode = false;
                this.IsOrderModifyMode = this.objBulkOrderEntry.IsModifyMode;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// The cache's batch status is a static event: the closed screen no longer follows it.
        /// </summary>
        public void UnsbscribeEvents()
        {
            // A new delegate for the same method and instance compares equal to the subscribed
            // one, so this removes it.
            CacheManager.CacheManager.BatchOrderStatusChanged -= new BatchOrderConfirmed(CacheManager_BatchOrderStatusChanged);
        }
        #endregion
    }
}
