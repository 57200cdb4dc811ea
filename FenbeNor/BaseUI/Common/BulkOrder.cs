/*
 * A WinForms control that holds a batch of orders in a bound grid and hands the batch to whatever
 * listens on OrderPlaced. Orders come from a quoted CSV file or are added one at a time through
 * the embedded entry panel. Loading parses each line into an Orders object, looks up its
 * instrument in the cached instrument master and flags rows that fail validation as ERROR. m_Bind
 * feeds the grid, lstOrders keeps the file's raw lines and lstOrderLines maps each order to its
 * line, so cache manager status events can rewrite the file with a sent row marked YES. Placing a
 * batch saves unsaved changes first, disables the control and re-enables it on COMPLETED.
 */
#region USING DIRECTIVES
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;

using Dapfor.Net.Data;
using Dapfor.Net.Ui;

using DevExpress.XtraEditors;
using DevExpress.XtraCharts;

using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory;
using FenbeNor.ResourceManager;
using FenbeNor.ObjectFactory.Transactional;
#endregion

namespace FenbeNor.BaseUI.Common
{
    /// <summary>
    /// Bulk order
    /// </summary>
    public class BulkOrder : DevExpress.XtraEditors.XtraUserControl
    {
        #region PRIVATE MEMBERS

        /// <summary>
        /// Orders shown in the grid, in batch order. The grid is bound to this list in Load and
        /// again after each reload, so adding or removing here adds or removes grid rows and fires
        /// RowAdded or RowRemoved. The same list object is passed to OrderPlaced subscribers.
        /// </summary>
        private ThreadSafeBindingList<Orders> m_Bind = new ThreadSafeBindingList<Orders>();

        /// <summary>
        /// Order behind the last grid row that SelectionChanged reported with a data object. Modify
        /// copies the entry panel's values into this instance, so the change shows in its existing
        /// grid row without re-adding it.
        /// </summary>
        private Orders ObjSelOrder;

        #endregion

        #region PRIVATE DICTONARIES

        /// <summary>
        /// Raw text lines of the current file, header first. Loaded lines keep their quotes, so
        /// SaveBatchUploadFile can find the ,"NO" or ,"N" marker and write the whole file back with
        /// only that row changed.
        /// </summary>
        private List<string> lstOrders = new List<string>();

        // Line in lstOrders for each order in m_Bind, by position
        private List<int> lstOrderLines = new List<int>();

        #endregion

        #region PUBLIC EVENTS

        /// <summary>
        /// Raised when the batch of orders is placed or stopped
        /// </summary>
        public event BatchUploadOperationCompeled OrderPlaced;

        #endregion

        #region Constructor
        /// <summary>
        /// Bulk Orders - Constructor
        /// </summary>
        public BulkOrder()
        {
            // Initializes Components
            InitializeComponent();

            // Events Subscriptions
            objBulkOrderEntry.OrderPlaced += new OperationCompeled(objBulkOrderEntry_OrderPlaced);
            // Both row events mark the batch unsaved, which makes OnPlaceOrderClick save again
            // before sending.
            txGrdOrders.RowAdded += new EventHandler<GridRowEventArgs>(txGrdOrders_RowAdded);
            txGrdOrders.RowRemoved += new EventHandler<GridRowEventArgs>(txGrdOrders_RowRemoved);
            objOEHeader.OnBrowsClick += new ButtonClick(objOEHeader_OnBrowsClick);
            objOEHeader.OnSaveClick += new ButtonClick(objOEHeader_OnSaveClick);
            objOEHeader.OnPlaceOrderClick += new ButtonClick(objOEHeader_OnPlaceOrderClick);
            objOEHeader.OnDeleteClick += new ButtonClick(objOEHeader_OnDeleteClick);
            objOEHeader.OnMidifyClick += new ButtonClick(objOEHeader_OnMidifyClick);
            objOEHeader.OnCloseClick += new ButtonClick(objOEHeader_OnCloseClick);
            objOEHeader.OnExpandClick += new ButtonClick(objOEHeader_OnExpandClick);
            txGrdOrders.MouseDoubleClick += new MouseEventHandler(txGrdOrders_MouseDoubleClick);
            txGrdOrders.SelectionChanged += new EventHandler<GridRowEventArgs>(txGrdOrders_SelectionChanged);
            // Subscribing to this static event keeps the control reachable from CacheManager until
            // UnsbscribeEvents removes the handler. Its status callbacks drive batch progress and
            // the file rewrite.
            CacheManager.CacheManager.BatchOrderStatusChanged += new BatchOrderConfirmed(CacheManager_BatchOrderStatusChanged);
            txLayoutControl1.GroupExpandChanged += new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(OnExpandChanged);
            txGrdOrders.KeyUp += new KeyEventHandler(txGrdOrders_KeyUp);

            //Restore the BulkUpload Grid Layout, If Exists
            string LayOutFileName = CacheManager.CacheManager.GetLayoutFileName("BULK_UPLOAD_GRID.xml");

            // A saved column layout is restored only when its file exists. ApplyGridSettings runs
            // after that step either way.
            if (File.Exists(LayOutFileName))
            {
                txGrdOrders.RestoreLayout(LayOutFileName, null);
            }

            CacheManager.CacheManager.ApplyGridSettings(txGrdOrders, "BulkUpload", true);

            // Set the Auto Strech
            this.txGrdOrders.Headers[0].StretchMode = ColumnStretchMode.All;

            // Set the Data Source.. Must be executed later in the pipe line
            this.Load += new EventHandler(BulkOrder_Load);
        }

        /// <summary>
        /// Runs when the control is first loaded. Later rebinding happens in OnBrowsClick and on
        /// COMPLETED, which set DataSource to null and back to m_Bind to reset the grid.
        /// </summary>
        void BulkOrder_Load(object sender, EventArgs e)
        {
            this.txGrdOrders.DataSource = m_Bind;
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Releases the resources used by the control
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Subscribers are told the batch has stopped on every Dispose call, before any child
            // control is disposed, and they receive the orders still in m_Bind.
            if (null != this.OrderPlaced)
                this.OrderPlaced(this.m_Bind, "BatchOrderStopped");
            
            // Child controls are disposed explicitly before the designer container. The finally
            // block disposes components and the base control even if one of these calls throws.
            try
            {
                this.txLayoutControl1.Dispose();
                this.txGrdOrders.Dispose();
                this.layGroupMain.Dispose();
                this.layGrid.Dispose();
                this.objOEHeader.Dispose();
                this.objBulkOrderEntry.Dispose();
                this.layGroupOrderEntry.Dispose();
                this.layOrderEntry.Dispose();
                this.layOrderEntryHeader.Dispose();
            }
            finally
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private FenbeNor.BaseControls.Controls.TxGrid txGrdOrders;
        private DevExpress.XtraLayout.LayoutControlGroup layGroupMain;
        private DevExpress.XtraLayout.LayoutControlItem layGrid;
        private BulkOrderHeader objOEHeader;
        private BulkOrderEntry objBulkOrderEntry;
        private DevExpress.XtraLayout.LayoutControlGroup layGroupOrderEntry;
        private DevExpress.XtraLayout.LayoutControlItem layOrderEntry;
        private DevExpress.XtraLayout.LayoutControlItem layOrderEntryHeader;

        /// <summary>
        /// Lays out the grid on top, the header bar below it and a collapsible Order Entry group
        /// holding the entry panel. The group starts collapsed, matching the header's initial "+"
        /// button. Each grid column Id names the Orders property that the column displays.
        /// </summary>
        private void InitializeComponent()
        {
            Dapfor.Net.Ui.Header header1 = new Dapfor.Net.Ui.Header();
            Dapfor.Net.Ui.Column colExchange = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column colSymbol = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column colSegment = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column colQty = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column colPrice = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column colClientId = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column colSide = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column colPriceType = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column colTriggerPrice = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column colStatus = new Dapfor.Net.Ui.Column();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.objBulkOrderEntry = new BulkOrderEntry();
            this.objOEHeader = new BulkOrderHeader();
            this.txGrdOrders = new FenbeNor.BaseControls.Controls.TxGrid();
            this.layGroupMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.layOrderEntryHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGroupOrderEntry = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layOrderEntry = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txGrdOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOrderEntryHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGroupOrderEntry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOrderEntry)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.objBulkOrderEntry);
            this.txLayoutControl1.Controls.Add(this.objOEHeader);
            this.txLayoutControl1.Controls.Add(this.txGrdOrders);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(476, 206, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayoutControl1.Root = this.layGroupMain;
            this.txLayoutControl1.Size = new System.Drawing.Size(684, 417);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // objBulkOrderEntry
            // 
            this.objBulkOrderEntry.IsModifyMode = false;
            this.objBulkOrderEntry.Location = new System.Drawing.Point(2, 391);
            this.objBulkOrderEntry.Name = "objBulkOrderEntry";
            this.objBulkOrderEntry.Size = new System.Drawing.Size(666, 113);
            this.objBulkOrderEntry.TabIndex = 2;
            // 
            // objOEHeader
            // 
            this.objOEHeader.ExpandButtonText = "+";
            this.objOEHeader.Location = new System.Drawing.Point(0, 363);
            this.objOEHeader.Name = "objOEHeader";
            this.objOEHeader.Size = new System.Drawing.Size(684, 26);
            this.objOEHeader.TabIndex = 1;
            // 
            // txGrdOrders
            // 
            this.txGrdOrders.Appearance.HorizontalLines = true;
            this.txGrdOrders.Appearance.VerticalLines = true;
            this.txGrdOrders.DataConnection.AllowNew = false;
            this.txGrdOrders.EnableBaloonToolTip = true;
            this.txGrdOrders.EnableLayoutChangeNotification = false;
            this.txGrdOrders.EnableOneTimeSort = false;
            this.txGrdOrders.EnablePattrenNotification = false;
            this.txGrdOrders.EnableToolTip = false;
            this.txGrdOrders.ExportFieldDelimiter = ",";
            this.txGrdOrders.ExportFieldWrapper = "\"";
            this.txGrdOrders.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Cell;
            this.txGrdOrders.HeaderAutoStrech = false;
            colExchange.Id = "ExDestinationDisplay";
            colExchange.Name = "Exchange";
            colExchange.Width = 54;
            colSymbol.Id = "DisplayName";
            colSymbol.Name = "Symbol";
            colSymbol.Width = 199;
            colSegment.Id = "CashMargin";
            colSegment.Name = "Segment";
            colSegment.Width = 60;
            colQty.Id = "OrderQty";
            colQty.Name = "Qty";
            colQty.Width = 60;
            colPrice.Id = "Price";
            colPrice.Name = "Price";
            colPrice.Width = 60;
            colClientId.Id = "ClientID";
            colClientId.Name = "Client ID";
            colClientId.Width = 60;
            colSide.Id = "Side";
            colSide.Name = "B/S";
            colSide.Width = 60;
            colPriceType.Id = "OrderType";
            colPriceType.Name = "Price Type";
            colPriceType.Width = 58;
            colTriggerPrice.Id = "StopPrice";
            colTriggerPrice.Name = "Trigger Price";
            colTriggerPrice.Width = 69;
            colStatus.Adjustable = false;
            colStatus.Configurable = false;
            colStatus.Id = "APIVersion";
            colStatus.Name = "Status";
            colStatus.Visible = false;
            colStatus.Width = 60;
            header1.Columns.Add(colExchange);
            header1.Columns.Add(colSymbol);
            header1.Columns.Add(colSegment);
            header1.Columns.Add(colQty);
            header1.Columns.Add(colPrice);
            header1.Columns.Add(colClientId);
            header1.Columns.Add(colSide);
            header1.Columns.Add(colPriceType);
            header1.Columns.Add(colTriggerPrice);
            header1.Columns.Add(colStatus);
            this.txGrdOrders.Headers.Add(header1);
            this.txGrdOrders.HideHeaderMenu = false;
            this.txGrdOrders.HideScroolBars = false;
            this.txGrdOrders.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.HideWhenNoChildren;
            this.txGrdOrders.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Cell;
            this.txGrdOrders.Highlighting.Enabled = false;
            this.txGrdOrders.Highlighting.Fading = false;
            this.txGrdOrders.LayoutChanged = false;
            this.txGrdOrders.LayoutChangeWarningCaptionResID = null;
            this.txGrdOrders.LayoutChangeWarningResID = null;
            this.txGrdOrders.LayoutFilePath = null;
            this.txGrdOrders.Location = new System.Drawing.Point(2, 2);
            this.txGrdOrders.MatchType = FenbeNor.ObjectFactory.SearchMatchType.StartsWith;
            this.txGrdOrders.Name = "txGrdOrders";
            this.txGrdOrders.NotifyRowChange = false;
            this.txGrdOrders.RegularExpression = null;
            this.txGrdOrders.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.txGrdOrders.SearchField = null;
            this.txGrdOrders.ShowNegative = true;
            this.txGrdOrders.ShowZeroValue = true;
            this.txGrdOrders.Size = new System.Drawing.Size(680, 359);
            this.txGrdOrders.TabIndex = 0;
            this.txGrdOrders.Text = "txGrid1";
            this.txGrdOrders.Threadsafety.AsynchronousUpdates = false;
            // 
            // layGroupMain
            // 
            this.layGroupMain.CustomizationFormText = "layGroupMain";
            this.layGroupMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layGroupMain.GroupBordersVisible = false;
            this.layGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layGrid,
            this.layOrderEntryHeader,
            this.layGroupOrderEntry});
            this.layGroupMain.Location = new System.Drawing.Point(0, 0);
            this.layGroupMain.Name = "layGroupMain";
            this.layGroupMain.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layGroupMain.Size = new System.Drawing.Size(684, 417);
            this.layGroupMain.Text = "layGroupMain";
            this.layGroupMain.TextVisible = false;
            // 
            // layGrid
            // 
            this.layGrid.Control = this.txGrdOrders;
            this.layGrid.CustomizationFormText = "layGrid";
            this.layGrid.Location = new System.Drawing.Point(0, 0);
            this.layGrid.Name = "layGrid";
            this.layGrid.Size = new System.Drawing.Size(684, 363);
            this.layGrid.Text = "layGrid";
            this.layGrid.TextSize = new System.Drawing.Size(0, 0);
            this.layGrid.TextToControlDistance = 0;
            this.layGrid.TextVisible = false;
            // 
            // layOrderEntryHeader
            // 
            this.layOrderEntryHeader.Control = this.objOEHeader;
            this.layOrderEntryHeader.CustomizationFormText = "layOrderEntryHeader";
            this.layOrderEntryHeader.Location = new System.Drawing.Point(0, 363);
            this.layOrderEntryHeader.MaxSize = new System.Drawing.Size(0, 26);
            this.layOrderEntryHeader.MinSize = new System.Drawing.Size(100, 26);
            this.layOrderEntryHeader.Name = "layOrderEntryHeader";
            this.layOrderEntryHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layOrderEntryHeader.Size = new System.Drawing.Size(684, 26);
            this.layOrderEntryHeader.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layOrderEntryHeader.Text = "layOrderEntryHeader";
            this.layOrderEntryHeader.TextSize = new System.Drawing.Size(0, 0);
            this.layOrderEntryHeader.TextToControlDistance = 0;
            this.layOrderEntryHeader.TextVisible = false;
            // 
            // layGroupOrderEntry
            // 
            this.layGroupOrderEntry.CustomizationFormText = "Order Entry";
            this.layGroupOrderEntry.ExpandButtonVisible = true;
            this.layGroupOrderEntry.Expanded = false;
            this.layGroupOrderEntry.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layOrderEntry});
            this.layGroupOrderEntry.Location = new System.Drawing.Point(0, 389);
            this.layGroupOrderEntry.Name = "layGroupOrderEntry";
            this.layGroupOrderEntry.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layGroupOrderEntry.Size = new System.Drawing.Size(684, 28);
            this.layGroupOrderEntry.Text = "Order Entry";
            // 
            // layOrderEntry
            // 
            this.layOrderEntry.Control = this.objBulkOrderEntry;
            this.layOrderEntry.CustomizationFormText = "layOrderEntry";
            this.layOrderEntry.Location = new System.Drawing.Point(0, 0);
            this.layOrderEntry.MaxSize = new System.Drawing.Size(0, 117);
            this.layOrderEntry.MinSize = new System.Drawing.Size(104, 117);
            this.layOrderEntry.Name = "layOrderEntry";
            this.layOrderEntry.Size = new System.Drawing.Size(670, 117);
            this.layOrderEntry.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layOrderEntry.Text = "layOrderEntry";
            this.layOrderEntry.TextSize = new System.Drawing.Size(0, 0);
            this.layOrderEntry.TextToControlDistance = 0;
            this.layOrderEntry.TextVisible = false;
            // 
            // BulkOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "BulkOrder";
            this.Size = new System.Drawing.Size(684, 417);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txGrdOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOrderEntryHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGroupOrderEntry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOrderEntry)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// Unsubscribes the events subscribed in the constructor
        /// </summary>
        public void UnsbscribeEvents()
        {
            // The -= calls build new delegates. Removal still works because delegates compare
            // equal when their target and method match. An exception is logged and skips the
            // removals after it.
            try
            {
                txGrdOrders.RowAdded -= new EventHandler<GridRowEventArgs>(txGrdOrders_RowAdded);
                txGrdOrders.RowRemoved -= new EventHandler<GridRowEventArgs>(txGrdOrders_RowRemoved);
                objOEHeader.OnBrowsClick -= new ButtonClick(objOEHeader_OnBrowsClick);
                objOEHeader.OnSaveClick -= new ButtonClick(objOEHeader_OnSaveClick);
                objOEHeader.OnPlaceOrderClick -= new ButtonClick(objOEHeader_OnPlaceOrderClick);
                objOEHeader.OnDeleteClick -= new ButtonClick(objOEHeader_OnDeleteClick);
                objOEHeader.OnMidifyClick -= new ButtonClick(objOEHeader_OnMidifyClick);
                objOEHeader.OnCloseClick -= new ButtonClick(objOEHeader_OnCloseClick);
                objOEHeader.OnExpandClick -= new ButtonClick(objOEHeader_OnExpandClick);
                txGrdOrders.MouseDoubleClick -= new MouseEventHandler(txGrdOrders_MouseDoubleClick);
                txGrdOrders.SelectionChanged -= new EventHandler<GridRowEventArgs>(txGrdOrders_SelectionChanged);
                CacheManager.CacheManager.BatchOrderStatusChanged -= new BatchOrderConfirmed(CacheManager_BatchOrderStatusChanged);
                txLayoutControl1.GroupExpandChanged -= new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(OnExpandChanged);
                txGrdOrders.KeyUp -= new KeyEventHandler(txGrdOrders_KeyUp);
                objBulkOrderEntry.OrderPlaced -= new OperationCompeled(objBulkOrderEntry_OrderPlaced);
                this.Load -= new EventHandler(BulkOrder_Load);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion

        #region EVENT HANDLERS

        #region TXGRID EVENTS
        /// <summary>
        /// Any removal from m_Bind, for example by delete or by a PLACED status, marks the batch
        /// unsaved.
        /// </summary>
        private void txGrdOrders_RowRemoved(object sender, GridRowEventArgs e)
        {
            _IsFileSaved = false;
        }

        /// <summary>
        /// Opens the selected order for modification in the same way as OnModifyClick. The hit test
        /// only checks that the click landed on a row; the order that is edited is ObjSelOrder from
        /// the last selection change.
        /// </summary>
        private void txGrdOrders_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Get The Selected Grid Row
                Row Row = txGrdOrders.HitTests.RowTest(e.Location);

                if (Row != null)
                {
                    if (txGrdOrders.Selection.Count > 0)
                    {
                        if (ObjSelOrder != null)
                        {
                            // Disables The Grid to Provide Data Binding..
                            txGrdOrders.Enabled = false;

                            // Order Entry Header...
                            objOEHeader.Enabled = false;

                            // Set the Modify Flag to "TRUE"
                            objBulkOrderEntry.IsModifyMode = true;
                            // The public flag mirrors the entry panel so callers can see that a
                            // modification is open. Every exit from modify mode copies the panel's
                            // flag back.
                            IsOrderModifyMode = objBulkOrderEntry.IsModifyMode;

                            // Iniitalize the Order Entry to show the selected order
                            objBulkOrderEntry.FillOrderEntry(ObjSelOrder);

                            // Expands the Order Entry
                            _isEditMode = true;

                            // _isEditMode is true only while Expanded is assigned. If
                            // OnExpandChanged runs during that assignment, it calls
                            // ChangeControlState(false) instead of true. When the group is already
                            // expanded, no change occurs and the flag has no effect.
                            if (!this.layGroupOrderEntry.Expanded)
                                this.layGroupOrderEntry.Expanded = true;

                            _isEditMode = false;
                        }
                    }
                    else
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "No Record is selected to Modify", "Modify Order", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex1)
            {
                Log4FenbeNor.LogError(ex1.ToString());
            }
        }

        #endregion

        #region BUTTON EVENTS

        /// <summary>
        /// Event Handler for Order Entry Process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void objOEHeader_OnExpandClick(object sender, EventArgs e)
        {
            // Expands or collapses the entry group from the header button. The button's Tag
            // decides the direction, not its text. A sender that isn't a CommandButton, or a Tag
            // other than "+" or "-", is ignored.
            if (sender is CommandButton)
            {
                CommandButton cb = sender as CommandButton;

                if (cb.Tag.Equals("+"))
                {
                    this.layGroupOrderEntry.Expanded = true;
                    this.objOEHeader.ExpandButtonText = "-";
                    return;
                }
                if (cb.Tag.Equals("-"))
                {
                    this.layGroupOrderEntry.Expanded = false;
                    this.objOEHeader.ExpandButtonText = "+";
                    return;
                }
            }
        }

        void objOEHeader_OnCloseClick(object sender, EventArgs e)
        {
            try
            {
                // A hosting TxForm is closed and any other parent is disposed. The type test is an
                // exact match, so a class derived from TxForm takes the Dispose branch. With no
                // parent, nothing happens.
                if (this.Parent != null)
                {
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
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Btn Order Entry - On Modify Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void objOEHeader_OnMidifyClick(object sender, EventArgs e)
        {
            // Guards against an empty batch before handing off to OnModifyClick, which in turn
            // requires a selected row.
            if (m_Bind.Count > 0)
            {
                this.OnModifyClick(sender,e);
            }
            else
            {
                FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "No Record is available to Modify", "Modify Order", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        void objOEHeader_OnDeleteClick(object sender, EventArgs e)
        {
            if (m_Bind.Count > 0)
            {
                ProcessOrderDelete();
            }
            else
            {
                FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "No Record is available to Delete", "Delete Order", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        void txGrdOrders_KeyUp(object sender, KeyEventArgs e)
        {
            // The Delete key goes straight to ProcessOrderDelete, which does its own empty-batch
            // and selection checks.
            if (e.KeyCode.Equals(Keys.Delete))
            {
                ProcessOrderDelete();
            }
        }

        /// <summary>
        /// Deletes the selected order after a Yes/No confirmation. The checks run in order: any
        /// orders, then any selection, then the confirmation. Each failed check shows its own
        /// message. The order that is removed is the one behind ObjGridSelected.
        /// </summary>
        private void ProcessOrderDelete()
        {
            try
            {
                if (m_Bind.Count > 0)
                {
                    if (txGrdOrders.Selection.Count > 0)
                    {
                        DialogResult dr = FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Do you want to delete the order ?", "Delete Order", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                        if (dr == DialogResult.Yes)
                        {
                            // ObjGridSelected stays null until SelectionChanged has reported a row
                            // with data. In that case nothing is deleted and no message is shown.
                            if (ObjGridSelected != null)
                            {
                                Orders OrderObject = (Orders)ObjGridSelected.DataObject;

                                // The selection is read before the order is removed, because
                                // removing it from the list also drops its grid row. The focus
                                // index is clamped to the last row after removal, so deleting the
                                // bottom row selects the one above.
                                List<Row> lstRows = new List<Row>(this.txGrdOrders.Selection);

                                int nRowVisible = ((lstRows.Count > 0) ? lstRows[0].VisibleIndex : -1);

                                // An Orders object is removed from m_Bind, which drops its bound
                                // row. A row whose data isn't an Orders is removed from the grid
                                // directly.
                                if (OrderObject != null)
                                {
                                    m_Bind.Remove(OrderObject);
                                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Record Deleted Successfully", "Delete Order", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else if (lstRows.Count > 0)
                                {
                                    lstRows[0].Remove();
                                }
                                // Worked case: with three rows, deleting the one at visible index
                                // 2 leaves two rows, and 2 is clamped to 1. Deleting the only row
                                // leaves zero rows and gives -1, which skips the focus step.
                                nRowVisible = ((nRowVisible < this.txGrdOrders.Rows.Count) ? nRowVisible : (this.txGrdOrders.Rows.Count - 1));

                                if (nRowVisible >= 0)
                                {
                                    this.txGrdOrders.Rows[nRowVisible].Focused = true;
                                    this.txGrdOrders.Rows[nRowVisible].Selected = true;
                                    this.txGrdOrders.Rows[nRowVisible].EnsureVisible();
                                }

                                // Clearing the raw lines and marking the batch unsaved makes the
                                // next place order run SaveFile. SaveFile rebuilds lstOrders and
                                // lstOrderLines from m_Bind, so the line indexes match the
                                // remaining orders.
                                lstOrders.Clear();
                                _IsFileSaved = false;
                            }
                        }
                    }
                    else
                    {
                        FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "No Record is selected to Delete", "Delete Order", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "No Record is available to Delete", "Delete Order", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

        #region XTRALAYOUTCONTROL EVENTS

        /// <summary>
        /// Keeps the header's +/- text in step with the group, whether it was toggled from the
        /// header button, from the group's own expand button or from code. Expanding calls
        /// ChangeControlState(true) unless a modify is opening (_isEditMode). Collapsing always
        /// calls it with true.
        /// </summary>
        private void OnExpandChanged(object sender, DevExpress.XtraLayout.Utils.LayoutGroupEventArgs e)
        {
            if ((e.Group as DevExpress.XtraLayout.BaseLayoutItem).Expanded == true)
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
                return;
            }
            else
            {
                _isEditMode = false;
                this.objBulkOrderEntry.ChangeControlState(true);
                this.objOEHeader.ExpandButtonText = "+";
                return;
            }
        }
        #endregion

        #region CACHE MANAGER EVENTS
        /// <summary>
        /// Tracks the progress of a placed batch. Index is the order's position in the batch, and
        /// Status is PLACED, SKIPPED or COMPLETED. Any other value only reaches the progress step
        /// below without counting.
        /// </summary>
        private void CacheManager_BatchOrderStatusChanged(int Index, string Status)
        {
            try
            {
                if (Status.Equals("PLACED"))
                {
                    // Skipped orders stay in m_Bind and are counted in _RemoveCount, so removal
                    // happens at that offset. Example: after two SKIPPED events, the next PLACED
                    // removes the entry at index 2 and leaves the two skipped ones at the front.
                    m_Bind.RemoveAt(_RemoveCount);
                    // lstOrderLines gives the line in lstOrders for each batch index; the first
                    // entry of lstOrders is the header line. The whole file is rewritten with that
                    // row marked sent.
                    SaveBatchUploadFile(lstOrders, (Index < lstOrderLines.Count) ? lstOrderLines[Index] : Index + 1, FileName, string.Empty);
                }

                // COMPLETED ends the batch. Controls are re-enabled, and the raw lines and
                // _sFileName are dropped, so the next save asks for a path. The grid is rebound to
                // whatever orders remain in m_Bind.
                if (Status.Equals("COMPLETED"))
                {
                    ActivateControls(true);
                    lstOrders.Clear();
                    _IsFileSaved = false;
                    _sFileName = null;
                    this.txGrdOrders.Rows.Clear();
                    this.txGrdOrders.DataSource = null;
                    this.txGrdOrders.DataSource = m_Bind;
                }

                // SKIPPED only advances the removal offset and doesn't count toward the progress
                // label.
                if (Status.Equals("SKIPPED"))
                {
                    _RemoveCount++;
                }

                // Counts the file's data lines without the header, including rows loaded as
                // already sent. After COMPLETED, lstOrders is empty, so this is -1 and the label
                // isn't updated for that event.
                long lCount = lstOrders.Count - 1;

                if (Status.Equals("PLACED") || Status.Equals("COMPLETED"))
                {
                    // Example: with five data lines, the third PLACED shows "Bulk Order Sent 3 of
                    // 5". COMPLETED also increments the count.
                    ExecutedCount++;

                    if (lCount > 0)
                        objOEHeader.DoUpdateLabel("Bulk Order Sent " + ExecutedCount + " of " + lCount);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

        #endregion Event Handlers

        #region PRIVATE FUNCTIONS

        #region OTHER EVENTS
        /// <summary>
        /// Event Handler for Order Entry Process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void objOEHeader_OnPlaceOrderClick(object sender, EventArgs e)
        {
            // Sends the batch only when something subscribes to OrderPlaced; without a subscriber,
            // the click does nothing and shows no message. Unsaved changes are saved first, and
            // cancelling the save dialog stops the send. This makes lstOrders and lstOrderLines
            // reflect m_Bind before the batch starts.
            try
            {
                if (this.OrderPlaced != null)
                {
                    if (m_Bind.Count > 0)
                    {
                        if (IsFileSaved == false)
                        {
                            if (SaveFile() == false)
                                return;
                        }

                        // Counters restart for each batch. ExecutedCount feeds the progress label,
                        // and _RemoveCount is the removal offset used on PLACED.
                        ExecutedCount = 0;
                        _RemoveCount = 0;

                        //Collapse the Order Entry -- Bulk Upload
                        this.layGroupOrderEntry.Expanded = false;
                        this.objOEHeader.ExpandButtonText = "+";
                        // The entry panel is cleared, and the control stays disabled until the
                        // COMPLETED status re-enables it.
                        objBulkOrderEntry.ClearData();

                        // Disabled The Controls
                        ActivateControls(false);

                        //Place The Order
                        this.OrderPlaced(m_Bind, "BatchOrderPlaced");
                    }
                    else
                    {
                        FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "No Records To Place Order", "Place Order", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Only rows that carry a data object update these fields. When the selection empties, both
        /// fields keep the last order.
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
        /// <para>Modify Row</para>
        /// <para>Show the corresponding row in modification enabled order entry copy</para>
        /// </summary>        
        private void OnModifyClick(object sender, EventArgs e)
        {
            #region Modify Row in Order Entry
            // Puts the entry panel in modify mode for ObjSelOrder. The panel is filled from the
            // order and the entry group is expanded. The grid and header stay disabled until
            // objBulkOrderEntry_OrderPlaced, AbortModification or SaveOrdersOnAbort re-enables
            // them.
            try
            {
                if (txGrdOrders.Selection.Count > 0)
                {
                    if (ObjSelOrder != null)
                    {
                        // Disables The Grid to Provide Data Binding..
                        txGrdOrders.Enabled = false;

                        // Order Entry Header...
                        objOEHeader.Enabled = false;

                        // Set the Modify Flag to "TRUE"
                        objBulkOrderEntry.IsModifyMode = true;
                        IsOrderModifyMode = objBulkOrderEntry.IsModifyMode;

                        // Iniitalize the Order Entry to show the selected order
                        objBulkOrderEntry.FillOrderEntry(ObjSelOrder);

                        // Expands the Order Entry
                        _isEditMode = true;

                        if (!this.layGroupOrderEntry.Expanded)
                            this.layGroupOrderEntry.Expanded = true;
                        
                        _isEditMode = false;
                    }
                }
                else
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "No Record is selected to Modify", "Modify Order", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex1)
            {
                Log4FenbeNor.LogError(ex1.ToString());
            }
            #endregion
        }

        /// <summary>
        /// Event Handler for Order Entry Process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void objOEHeader_OnSaveClick(object sender, EventArgs e)
        {
            // The save result becomes IsFileSaved, so a cancelled dialog leaves the batch marked
            // unsaved.
            if (m_Bind.Count > 0)
            {
                IsFileSaved = SaveFile();
            }
            else
            {
                FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "No Records To Save", "Save Order", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
       
        }

        /// <summary>
        /// Event Handler for Order Entry Process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void objOEHeader_OnBrowsClick(object sender, EventArgs e)
        {
            // Replaces the batch with the orders in a chosen CSV file; cancelling the dialog
            // changes nothing. Every line is kept in lstOrders. Lines containing "Exch" are
            // treated as the header and are not parsed.
            try
            {
                OpenFileDialog openDlg = new OpenFileDialog();
                openDlg.Title = "Select the Order File";
                openDlg.Filter = "Text CSV (*.csv) | *.csv";
                openDlg.FilterIndex = 0;
                openDlg.FileName = null;

                DialogResult Res = openDlg.ShowDialog(this);

                if (Res.Equals(DialogResult.OK))
                {
                    // Both fields point at the loaded file. A later SaveFile writes back to it
                    // without a dialog, and PLACED events rewrite it.
                    FileName = openDlg.FileName;
                    _sFileName = FileName;
                    if (!string.IsNullOrEmpty(FileName))
                    {
                        // All state is reset before reading, and the grid is rebound to the
                        // emptied list so no earlier rows remain.
                        lstOrders.Clear();
                        lstOrderLines.Clear();
                        m_Bind.Clear();
                        this.txGrdOrders.Rows.Clear();
                        this.txGrdOrders.DataSource = null;
                        this.txGrdOrders.DataSource = m_Bind;
                        using (FileStream _fs = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                        {
                            using (StreamReader _sr = new StreamReader(_fs))
                            {
                                string data = null;
                                m_Bind.Clear();
                                while (true)
                                {
                                    data = _sr.ReadLine();
                                    if (data == null) break;
                                    if (data != null)
                                    {
                                        lstOrders.Add(data);

                                        // Quotes are stripped and the line is split on every
                                        // comma, so field values can't contain commas. A line with
                                        // fewer than 12 fields stops the load with an error and
                                        // clears m_Bind. The lines read so far stay in lstOrders.
                                        if (!data.Contains("Exch"))
                                        {
                                            string[] dataPoint = data.Replace("\"", string.Empty).Split(',');

                                            if (dataPoint.Length > 11)
                                            {
                                                // PopulateObjectData returns true only when it added
                                                // an order, and then lstOrderLines gets this line's
                                                // index for that order. Rows already marked sent
                                                // stay in lstOrders but get no entry.
                                                if (PopulateObjectData(dataPoint))
                                                    lstOrderLines.Add(lstOrders.Count - 1);
                                            }
                                            else
                                            {
                                                FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Invalid File Format", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                m_Bind.Clear();
                                                return;
                                            }
                                        }
                                    }
                                }

                                // Adding each order fired RowAdded, which cleared the flag. The
                                // file just read matches the grid, so the flag is set back here.
                                _IsFileSaved = true;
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
        /// Styles each new grid row. An order flagged ERROR by validation gets red cells with white
        /// text. Every new row is sized, selected and scrolled into view, and the batch is marked
        /// unsaved.
        /// </summary>
        private void txGrdOrders_RowAdded(object sender, GridRowEventArgs e)
        {
            try
            {
                Orders row = e.Row.DataObject as Orders;

                bool setColor = false;

                if (row != null)
                    setColor = row.BulkOrderFlag.Equals("ERROR");

                if (setColor)
                {
                    for (int i = 0; i < e.Row.DataAccessor.Count; i++)
                    {
                        if (e.Row[i] != null && e.Row[i].Appearance != null)
                        {
                            e.Row[i].Appearance.BackColor = Color.Red;
                            e.Row[i].Appearance.ForeColor = Color.White;
                        }
                    }
                }

                if (e.Row.Parent != null)
                    e.Row.Parent.Invalidate();

                e.Row.Adjust();
                e.Row.Selected = true;
                e.Row.EnsureVisible();

                _IsFileSaved = false;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Event Handler for Order Entry Process
        /// </summary>
        private void objBulkOrderEntry_OrderPlaced(BaseObject Item, string Type)
        {
            // Receives the entry panel's result. In modify mode, the panel's values are copied
            // onto ObjSelOrder; otherwise Item is appended to m_Bind as a new order, which adds a
            // grid row. In both cases the grid and header are re-enabled, modify mode ends and
            // focus returns to the Price field.
            try
            {
                if (this.objBulkOrderEntry.IsModifyMode)
                {
                    if (ObjSelOrder != null)
                    {
                        // Values are copied by reflection. Each public property of Item that has a
                        // setter in SetterDictonary under the selected order's type name is
                        // written into ObjSelOrder. Properties without an entry are left alone.
                        // Nothing is copied when Item's type name has no entry.
                        if (CacheManager.CacheManager.SetterDictonary.ContainsKey(Item.GetType().Name))
                        {
                            // Type 
                            Type type = Item.GetType();

                            // Get the Propeties
                            PropertyInfo[] cPropInfo = type.GetProperties();
                            string sName = ObjSelOrder.GetType().Name;
                            object value = null;

                            // Loop the Dictionary - SELECTED ITEM
                            foreach (PropertyInfo cPropertyInfo in cPropInfo)
                            {
                                if (FenbeNor.CacheManager.CacheManager.SetterDictonary.ContainsKey(sName))
                                {
                                    value = cPropertyInfo.GetValue(Item, null);

                                    if (CacheManager.CacheManager.SetterDictonary[sName].ContainsKey(cPropertyInfo.Name))
                                    {
                                        CacheManager.CacheManager.SetterDictonary[sName][cPropertyInfo.Name].SetValue(ObjSelOrder, value);
                                    }
                                }
                            }

                            type = null;
                            value = null;
                            _IsFileSaved = false;
                        }
                    }
                    this.objBulkOrderEntry.ChangeControlState(true);
                }
                else
                {
                    m_Bind.Add((Orders)Item);
                }

                this.txGrdOrders.Enabled = true;
                this.objOEHeader.Enabled = true;
                this.objBulkOrderEntry.IsModifyMode = false;
                IsOrderModifyMode = objBulkOrderEntry.IsModifyMode;
                this.objBulkOrderEntry.Price.Select();
                this.objBulkOrderEntry.Price.Focus();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Finds an active instrument (Status "A") by exchange, product, series and symbol. The
        /// symbol may match either the exchange symbol or the display name. Returns the first match
        /// in the cache's enumeration order; no match or an exception gives null.
        /// </summary>
        private InstrumentMaster GetInstrumentObject(string Exchange, string Product, string Symbol,string InstrumentGroup)
        {
            InstrumentMaster InstObj = null;

            try
            {
                // An empty series becomes null, so it matches instruments whose InstrumentGroup is
                // null rather than an empty string.
                if (string.IsNullOrEmpty(InstrumentGroup))
                    InstrumentGroup = null;

                var InstObjs = CacheManager.CacheManager.GetInstrumentMaster.Values.Where(_i =>
                    _i.StockItemData.ExDestination == Exchange &&
                    _i.StockItemData.Product == Product &&
                    (_i.StockItemData.ExchangeSymbol == Symbol || _i.StockItemData.DisplayName == Symbol) &&
                    _i.StockItemData.InstrumentGroup == InstrumentGroup &&
                    _i.StockItemData.Status == "A");

                if (InstObjs != null && InstObjs.Count() > 0)
                {
                    InstObj = InstObjs.ElementAt(0);
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }

            return InstObj;
        }

        /// <summary>
        /// Builds an Orders object from one split CSV line and appends it to m_Bind. Columns by
        /// position: 0 exchange, 1 product, 2 symbol, 3 series, 4 segment, 5 quantity, 6 price, 7
        /// client, 8 side, 9 price type, 10 trigger price, 11 sent flag. Lines whose flag isn't NO
        /// or N return false without adding an order.
        /// </summary>
        private bool PopulateObjectData(string[] sArrData)
        {
            bool blnRetVal = false;

            try
            {
                // The flag is lowercased but not trimmed, so NO, no and N are all accepted, while
                // a value with surrounding spaces is not.
                if (sArrData[11].ToLower().Equals("no") || sArrData[11].ToLower().Equals("n"))
                {
                    Orders orderObj = new Orders();
                    orderObj.ExDestination = sArrData[0].Trim();
                    orderObj.ExDestinationDisplay = sArrData[0].Trim();
                    orderObj.DummyProduct = sArrData[1].Trim();
                    // A "<product>-" prefix is dropped before the lookup. For example, product FUT
                    // with symbol FUT-ABC gives ABC.
                    orderObj.DisplaySymbol = sArrData[2].Trim().Replace((orderObj.DummyProduct + "-"), string.Empty);
                    orderObj.InstrumentGroup = sArrData[3].Trim();
                    orderObj.CashMargin = sArrData[4].Trim();
                    orderObj.OrderQty = FenbeNor.CacheManager.CacheManager.GetLongValue(sArrData[5].Trim());
                    orderObj.Price = FenbeNor.CacheManager.CacheManager.GetDoubleValue(sArrData[6].Trim());
                    orderObj.ClientID = sArrData[7].Trim();
                    orderObj.Side = sArrData[8].Trim();
                    orderObj.OrderType = sArrData[9].Trim();
                    // The file's STPMKT and STPLMT spellings are stored as STOPMKT and STOPLMT;
                    // ValidateOrder accepts both forms.
                    if (orderObj.OrderType == "STPMKT")
                        orderObj.OrderType = "STOPMKT";

                    if (orderObj.OrderType == "STPLMT")
                        orderObj.OrderType = "STOPLMT";

                    orderObj.StopPrice = FenbeNor.CacheManager.CacheManager.GetDoubleValue(sArrData[10].Trim());
                    orderObj.BulkOrderFlag = sArrData[11].Trim();
                    orderObj.TimeInForce = "GFD";

                    // When no instrument matches, Symbol, UniqueSymbol and the other instrument
                    // fields are not set here. ValidateOrder rejects an order whose UniqueSymbol
                    // is null or not in the master.
                    InstrumentMaster objInstrumentMaster = GetInstrumentObject(orderObj.ExDestination, orderObj.DummyProduct, orderObj.DisplaySymbol, orderObj.InstrumentGroup);

                    // Get The Product
                    FenbenorEnum objProduct = CacheManager.CacheManager.GetProduct(orderObj.ExDestination.Trim(), orderObj.DummyProduct.Trim());

                    if (objProduct != null)
                    {
                        // Product holds the API value for the exchange and product pair.
                        // DummyProduct keeps the file's text, and SaveFile writes that text back.
                        orderObj.Product = objProduct.APIValue;
                    }

                    orderObj.ClientOrderID = "BULK";
                    orderObj.NoOfOrderLegs = 0;
                    orderObj.OrderLegNo = 0;

                    if (objInstrumentMaster != null)
                    {
                        // For Equity
                        if (orderObj.DummyProduct.Equals("EQUITY"))
                        {
                            orderObj.CiffCode = objInstrumentMaster.StockItemData.CIFFCode;
                        }
                        else
                        {
                            orderObj.CiffCode = "NA";
                        }

                        orderObj.Symbol = objInstrumentMaster.StockItemData.UniqueSymbolAPI;
                        orderObj.IsCurrency = objInstrumentMaster.StockItemData.IsCurrency;
                        // DisplaySymbol becomes the master's display name, which is the value
                        // ValidateOrder compares it with.
                        orderObj.DisplaySymbol = objInstrumentMaster.StockItemData.DisplayName;
                        orderObj.UniqueSymbol = objInstrumentMaster.StockItemData.UniqueSymbol;
                    }

                    orderObj.MaxFloor = 0;
                    orderObj.MinQty = 0;
                    orderObj.ExecInst = "";
                    orderObj.OrderCapacity = "I";

                    string sDate = null;

                    // Get The Expiry Date
                    sDate = DateTime.Parse(DateTime.Now.ToString()).ToString("yyyyMMdd");

                    // The expiry and transaction dates are today's date as an eight-digit yyyyMMdd
                    // number.
                    orderObj.ExpiryDate = long.Parse(sDate);
                    orderObj.ApplicationType = CacheManager.CacheManager.ApplicationSettings.ApplicationType;
                    orderObj.PriceViolateOverrideFlag = "N";
                    orderObj.MktProtectionPercent = 0;
                    
                    sDate = DateTime.Parse(DateTime.Now.ToString()).ToString("yyyyMMdd");
                    orderObj.TransactionDate = long.Parse(sDate); ;
                    orderObj.TransactionTime = 0;
                    orderObj.Commission = 0;

                    // Validate Order
                    if (ValidateOrder(orderObj) == false)
                        orderObj.BulkOrderFlag = "ERROR";

                    // Invalid orders are still added, flagged ERROR, so RowAdded colours them red.
                    // SaveFile then writes ERROR as their sent flag, and a later load skips those
                    // rows because only NO or N is loaded.
                    m_Bind.Add(orderObj);
                    blnRetVal = true;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            // An exception is logged and returns false, so the line stays in lstOrders without an
            // order or an lstOrderLines entry.
            return blnRetVal;
        }

        /// <summary>
        /// Marks one line of Item as sent and rewrites the whole file from Item. With an empty
        /// Mode, ,"NO" becomes ,"YES" and ,"N" becomes ,"Y"; any other Mode replaces either marker
        /// with its own text. Every occurrence in that line is replaced. An Index at or past the
        /// end of Item leaves the file untouched. Item is changed in place, so later rewrites keep
        /// the earlier marks.
        /// </summary>
        private void SaveBatchUploadFile(List<string> Item, int Index, string FileName, string Mode)
        {
            try
            {
                if (Item.Count > 0)
                {
                    if (Item.Count > Index)
                    {
                        if (string.IsNullOrEmpty(Mode))
                        {
                            Item[Index] = Item[Index].Replace(",\"NO\"", ",\"YES\"");
                            Item[Index] = Item[Index].Replace(",\"N\"", ",\"Y\"");
                        }
                        else
                        {
                            Item[Index] = Item[Index].Replace(",\"NO\"", ",\"" + Mode + "\"");
                            Item[Index] = Item[Index].Replace(",\"N\"", ",\"" + Mode + "\"");
                        }

                        // Create truncates the existing file, so no old tail bytes remain. Lines
                        // are joined with "\n" here but with "\r\n" in SaveFile.
                        using (FileStream fs = new FileStream(FileName, FileMode.Create, FileAccess.Write, FileShare.Write))
                        {
                            using (StreamWriter writer = new StreamWriter(fs))
                            {
                                writer.Write(string.Join("\n", Item.ToArray()));
                                writer.Flush();
                                writer.Close();
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Returns false on the first failed rule. If an exception occurs, it is logged and the
        /// order is treated as invalid.
        /// </summary>
        private bool ValidateOrder(Orders Order)
        {
            bool blnRetVal = true;

            try
        {
            bool bBroker = true;
                // Every check depends on the instrument master entry for UniqueSymbol, so an order
                // whose lookup failed at load is rejected at once.
                if (Order.UniqueSymbol != null)
                {
                    InstrumentMaster objMaster = null;
                    if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(Order.UniqueSymbol))
                    {
                        objMaster = CacheManager.CacheManager.GetInstrumentMaster[Order.UniqueSymbol];
                    }
                    else
                    {
                        return false;
                    }

                    // Only EQUITY orders must match the master's series; for other products the
                    // series is not compared.
                    if (Order.DummyProduct == "EQUITY" && !Order.InstrumentGroup.Equals(objMaster.StockItemData.InstrumentGroup))
                    {
                        return false;
                    }

                    if (!Order.DisplaySymbol.Equals(objMaster.StockItemData.DisplayName))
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

                    if (string.IsNullOrEmpty(Order.Side.Trim()))
                    {
                        return false;
                    }
                    else
                    {
                        // Side must be exactly BUY, SELL or SHORTSELL after trimming, and the
                        // comparison is case-sensitive.
                        if (!(Order.Side.Trim() == "BUY" || Order.Side.Trim() == "SELL" || Order.Side.Trim() == "SHORTSELL"))
                        {
                            return false;
                        }
                    }

                    if (string.IsNullOrEmpty(Order.OrderType.Trim()))
                    {
                        return false;
                    }
                    else
                    {
                        // Price types and segments are keyed by exchange and product joined with
                        // an underscore. For example, X and EQUITY give "X_EQUITY". The order's
                        // text must equal the DisplayString of one entry.
                        string sExProd = Order.ExDestination.Trim() + "_" + Order.DummyProduct.Trim();

                        if (!CacheManager.CacheManager.PriceType.ContainsKey(sExProd))
                        {
                            return false;
                        }

                        BindingList<FenbenorEnum> oPriceCollection = CacheManager.CacheManager.PriceType[sExProd];
                        foreach (FenbenorEnum priceType in oPriceCollection)
                        {
                            if (priceType.DisplayString == Order.OrderType.Trim())
                            {
                                bBroker = false;
                                break;
                            }
                        }

                        if (bBroker)
                        {
                            return false;
                        }

                        // bBroker is reused as a not-found flag and stays true until a matching
                        // segment is seen.
                        bBroker = true;
                        // This indexes Segment directly; a missing key throws and is caught below,
                        // which makes the order invalid.
                        BindingList<FenbenorEnum> SegmentCol = CacheManager.CacheManager.Segment[sExProd];
                        foreach (FenbenorEnum priceType in SegmentCol)
                        {
                            if (priceType.DisplayString == Order.CashMargin.Trim())
                            {
                                bBroker = false;
                                break;
                            }
                        }

                        if (bBroker)
                        {
                            return false;
                        }
                    }

                    if (string.IsNullOrEmpty(Order.TimeInForce.Trim()))
                    {
                        return false;
                    }


                    // The exchange must be known and must have product entries. The product must
                    // resolve to the same product as the master's, and the master's exchange must
                    // equal the order's.
                    if (!CacheManager.CacheManager.ExchangeDictonary.ContainsKey(Order.ExDestination.Trim()))
                    {
                        return false;
                    }

                    if (CacheManager.CacheManager.Product.ContainsKey(Order.ExDestination.Trim()))
                    {
                        // Get The Product Equivalent for 
                        FenbenorEnum enumProduct = CacheManager.CacheManager.GetProduct(Order.ExDestination.Trim(), Order.DummyProduct.Trim());

                        if (enumProduct == null)
                        {
                            return false;
                        }

                        if (!objMaster.StockItemData.Product.Equals(enumProduct.DisplayString.Trim()))
                        {
                            return false;
                        }
                        
                        if (!objMaster.StockItemData.ExDestination.Equals(Order.ExDestination.Trim()))
                        {
                            return false;
                        }

                        // Lot rule example: with a lot size of 50, a quantity of 125 leaves a
                        // remainder of 25 and is rejected, while 150 passes.
                        if (!IsValidQtyLot(Order))
                        {
                            return false;
                        }

                        // Market-style orders must carry a zero price; stop-market orders also
                        // need a positive trigger price. The STOP* names from load are compared
                        // as well as the enum names.
                        if (Order.OrderType.Equals(OrderType.MKT.ToString()) || Order.OrderType.Equals(OrderType.STPMKT.ToString()) || Order.OrderType.Equals("STOPMKT"))
                        {
                            // Validate Price for Market
                            if (Order.Price != 0)
                            {
                                return false;
                            }

                            if (Order.OrderType.Equals(OrderType.STPMKT.ToString()) || Order.OrderType.Equals("STOPMKT"))
                            {
                                if (Order.StopPrice <= 0)
                                {
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            if (!IsValidPrice(Order))
                            {
                                return false;
                            }
                        }

                        // Validate Price Vs StopPrice
                        if (Order.OrderType.Equals(OrderType.STPLMT.ToString()) || Order.OrderType.Equals("STOPLMT"))
                        {
                            // For stop-limit orders, a sell or short sell needs a trigger at least
                            // equal to the price, and a buy needs a trigger no higher than the
                            // price. Example: a buy at price 100 with trigger 101 is rejected, and
                            // trigger 99 passes.
                            if (Order.StopPrice <= 0)
                            {
                                return false;
                            }

                            if (Order.Side.Trim() == "SELL" || Order.Side.Trim() == "SHORTSELL")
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
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                blnRetVal = false;
                Log4FenbeNor.LogError(ex.ToString());
            }

            return blnRetVal;
        }

        /// <summary>
        /// <para>It is used to validate Price</para>
        /// </summary>
        /// <param name="Order">FenbeNor.ObjectFactory.Transactional.Orders</param>       
        public virtual bool IsValidPrice(FenbeNor.ObjectFactory.Transactional.Orders Order)
        {
            bool bValid = true;
            try
            {
                InstrumentMaster objMaster = null;

                // ValidateOrder calls this only after confirming that UniqueSymbol is in the
                // master.
                objMaster = CacheManager.CacheManager.GetInstrumentMaster[Order.UniqueSymbol];

                if (objMaster != null)
                {
                    // Ordinary contracts need a positive price, while spread contracts may carry
                    // zero or negative prices. Both are capped so that price × 10000 fits in an
                    // int, which allows at most 214748.3647.
                    if (!objMaster.StockItemData.IsSpreadContract)
                    {
                        if (Order.Price <= 0)
                        {
                            return false;
                        }

                        if ((Order.Price * 10000) > int.MaxValue)
                        {
                            return false;
                        }
                    }
                    else if ((Order.Price * 10000) > int.MaxValue)
                        {
                            return false;
                        }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            return bValid;
        }

        /// <summary>
        /// <para>This method is used to validate the Quantity Lot for Future, Option and CASH</para>
        /// </summary>
        /// <param name="Order">FenbeNor.ObjectFactory.Transactional.Orders</param>       
        public virtual bool IsValidQtyLot(FenbeNor.ObjectFactory.Transactional.Orders Order)
        {
            bool bValid = true;

            try
            {
                InstrumentMaster objMaster = null;

                // The quantity must be a nonzero multiple of the instrument's lot size. A lot size
                // of 0 or an instrument missing from the master fails.
                objMaster = CacheManager.CacheManager.GetInstrumentMaster[Order.UniqueSymbol];

                if (objMaster != null)
                {
                    if (objMaster.StockItemData.LotSize != 0)
                    {
                        long LotSize = 0;
                        long.TryParse(Order.OrderQty.ToString(), out LotSize);
                        if (LotSize != 0)
                        {
                            if (LotSize % objMaster.StockItemData.LotSize != 0)
                            {
                                bValid = false;
                            }
                        }
                        else
                        {
                            bValid = false;
                        }
                    }
                    else
                    {
                        bValid = false;
                    }
                }
                else
                {
                    bValid = false;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            return bValid;
        }

        /// <summary>
        /// Enables or disables this control by posting the change with BeginInvoke, so it takes
        /// effect once the UI thread processes its message queue. The parent is changed too, but
        /// only when InvokeRequired is true for it. Any exception is ignored.
        /// </summary>
        private void ActivateControls(bool Value)
        {
            try
            {
                //Check the Btn Parent Exists
                if (this.Parent != null)
                    if (this.Parent.InvokeRequired) this.Parent.BeginInvoke((MethodInvoker)delegate { this.Parent.Enabled = Value; });

                this.BeginInvoke((MethodInvoker)delegate { this.Enabled = Value; });
            }
            catch { }
        }

        /// <summary>
        /// Writes m_Bind to a CSV file and rebuilds lstOrders and lstOrderLines to match what was
        /// written. The save dialog appears only when no file is current; otherwise the current
        /// path is overwritten without asking. Returns true after writing, and false on cancel or
        /// error.
        /// </summary>
        private bool SaveFile()
        {
            bool bRtrVal = false;
            try
            {
                SaveFileDialog saveDlg = new SaveFileDialog();
                saveDlg.Title = "Select the Order File";
                saveDlg.Filter = "Text CSV (*.csv) | *.csv";
                saveDlg.FilterIndex = 0;
                saveDlg.FileName = null;
                DialogResult Res;

                if (_sFileName == null)
                {
                    Res = saveDlg.ShowDialog(this);
                }
                else
                {
                    Res = DialogResult.OK;
                    saveDlg.FileName = _sFileName;
                }

                if (Res.Equals(DialogResult.OK))
                {
                    FileName = saveDlg.FileName;
                    _sFileName = FileName;
                    if (!string.IsNullOrEmpty(FileName))
                    {
                        string data = null;

                        string sSymbol = string.Empty;
                        lstOrders.Clear();
                        lstOrderLines.Clear();

                        foreach (Orders Order in m_Bind)
                        {
                            // The symbol column prefers ExchangeSymbol. Otherwise it takes the
                            // DisplaySymbol text before the first "(". For example, "ABC (X)"
                            // gives "ABC".
                            if (string.IsNullOrEmpty(Order.ExchangeSymbol))
                            {
                                if (Order.DisplaySymbol.Contains("("))
                                {
                                    string[] Arr = Order.DisplaySymbol.Split("(".ToCharArray());

                                    sSymbol = Arr[0].Trim();
                                }
                                else
                                {
                                    sSymbol = Order.DisplaySymbol;
                                }
                            }
                            else
                            {
                                sSymbol = Order.ExchangeSymbol;
                            }

                            // The series is taken from the instrument master, or from the order
                            // itself when its UniqueSymbol is unknown.
                            data = "\"" + Order.ExDestination + "\",\"" + Order.DummyProduct + "\",\"" + sSymbol + "\",\"" + ((Order.UniqueSymbol != null && CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(Order.UniqueSymbol)) ? CacheManager.CacheManager.GetInstrumentMaster[Order.UniqueSymbol].StockItemData.InstrumentGroup : Order.InstrumentGroup) + "\",\"" + Order.CashMargin + "\",\"" + Order.OrderQty.ToString() + "\",\"" + Order.Price.ToString() + "\",\"" + Order.ClientID + "\",\"" + Order.Side + "\",\"" + Order.OrderType + "\",\"" + Order.StopPrice.ToString();
                            // Orders without a flag are written as not sent (NO); flagged orders,
                            // including ERROR, write their flag.
                            if (Order.BulkOrderFlag == string.Empty || Order.BulkOrderFlag == null)
                            {
                                data += "\",\"NO\"";
                            }
                            else
                            {
                                data = data + "\",\"" + Order.BulkOrderFlag + "\"";
                            }

                            if (data != null)
                            {
                                lstOrders.Add(data);
                                lstOrderLines.Add(lstOrders.Count);
                                data = null;
                            }
                        }

                        // A StreamWriter opened on a path overwrites any existing file.
                        using (StreamWriter writer = new StreamWriter(FileName))
                        {
                            // The header goes at index 0 so lstOrders lines up with file lines,
                            // which the PLACED handler relies on through lstOrderLines.
                            lstOrders.Insert(0,
                                   "\"Exch\"," +
                                   "\"Product\"," +
                                   "\"Symbol\"," +
                                   "\"Series\"," +
                                   "\"Segment Type\"," +
                                   "\"Qty\"," +
                                   "\"Price\"," +
                                   "\"Client Id\"," +
                                   "\"B/S\"," +
                                   "\"PriceType\"," +
                                   "\"Trigger Price\"," +
                                   "\"Sent\"");
                            writer.Write(string.Join("\r\n", lstOrders.ToArray()));
                            writer.Flush();
                            writer.Close();
                        }

                        _IsFileSaved = true;
                        string msg = "Grid Data saved to file: " + _sFileName + "\n\n" + string.Format("The data saved as comma-seperated-value (CSV) with:\n1. Fields seperated by Comma ({0})\n2. Texts delimitted by Double Qotes ({1})", ",", "\"");
                        FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, msg, "Save Order", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        bRtrVal = true;
                    }
                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }

            return bRtrVal;
        }

        /// <summary>
        /// Asks whether to abort the modification in progress and aborts it on confirmation
        /// </summary>
        /// <returns></returns>
        public bool AbortModification()
        {
            // Returns true only when the user confirms. On No, nothing changes and modify mode
            // stays on. On Yes, the entry panel aborts its work, and the grid, header and modify
            // flags are restored as after a finished modify.
            bool bVal = false;

            try
            {
                // Show the Warning Message
                if (FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Abort Modification is in Progress", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    // Abort the Process
                    this.objBulkOrderEntry.AbortProcess();

                    // Enable The Controls
                    this.txGrdOrders.Enabled = true;
                    this.objOEHeader.Enabled = true;

                    this.objBulkOrderEntry.IsModifyMode = false;
                    IsOrderModifyMode = objBulkOrderEntry.IsModifyMode;

                    // return the Result
                    bVal = true;
                }
            }
            catch (Exception Ex)
            {
                bVal = false;
                Log4FenbeNor.LogError(Ex.ToString());
            }

            return bVal;
        }

        /// <summary>
        /// Offers to save the orders in the grid and leaves modify mode
        /// </summary>
        public void SaveOrdersOnAbort()
        {
            // Offers a save only when the grid has rows, and the SaveFile result is ignored. The
            // grid, header and modify flags are restored whatever the answer.
            try
            {
                if (this.txGrdOrders.Rows != null)
                {
                    if (this.txGrdOrders.Rows.Count > 0)
                    {
                        if (FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Do you want to Save order(s) ?", "Save Order(s)", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            this.SaveFile();
                        }
                    }
                }

                // Enable The Controls
                this.txGrdOrders.Enabled = true;
                this.objOEHeader.Enabled = true;

                this.objBulkOrderEntry.IsModifyMode = false;
                IsOrderModifyMode = objBulkOrderEntry.IsModifyMode;
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }
        #endregion PRIVATE FUNCTIONS

        #region PRIVATE VARIABLES
        /// <summary>
        /// Path that PLACED events rewrite. Browse and save set it, and unlike _sFileName it isn't
        /// cleared on COMPLETED.
        /// </summary>
        private string FileName;
        /// <summary>
        /// Current file for SaveFile: while set, saving reuses it without a dialog. COMPLETED
        /// clears it.
        /// </summary>
        string _sFileName;
        /// <summary>
        /// Grid row of the last selection that had data; delete acts on it.
        /// </summary>
        private Row ObjGridSelected;
        /// <summary>
        /// True only while modify code expands the entry group, which tells OnExpandChanged which
        /// control state to apply.
        /// </summary>
        private bool _isEditMode = false;
        /// <summary>
        /// Each BulkOrder instance keeps its own skip counter; it is reset when a batch is placed.
        /// </summary>
        private int _RemoveCount;
        /// <summary>
        /// Orders counted as sent in the current batch; it feeds the progress label.
        /// </summary>
        private long ExecutedCount = 0;
        /// <summary>
        /// Cleared by any row add, remove, delete or modify, and set after a load or a successful
        /// save. Placing a batch saves first while it is false.
        /// </summary>
        private bool _IsFileSaved;
        private bool _IsOrderModifyMode;
        #endregion PRIVATE VARIABLES

        #region PUBLIC PROPERTIES
        /// <summary>
        /// Gets or sets the Is File Saved
        /// </summary>
        public bool IsFileSaved
        {
            get
            {
                return this._IsFileSaved;
            }
            set
            {
                this._IsFileSaved = value;
            }
        }

        /// <summary>
        /// Gets or sets the Is Order Modifyting
        /// </summary>
        public bool IsOrderModifyMode
        {
            get
            {
                return this._IsOrderModifyMode;
            }
            set
            {
                this._IsOrderModifyMode = value;
            }
        }
        #endregion
    }
}
