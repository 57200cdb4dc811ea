/*
 * Shows IPO bid rows in a grid bound to a BindingList of OrdersDetailInfo and opens an
 * order-history popup when a filled ExchangeRefNo cell is clicked. The click fills the shared
 * request object as an InvOrders query with the row's ExchangeRefNo. If OperationCompleted has
 * subscribers, it raises the event with a UIManagerTransactions that carries a new BindingList. It
 * then shows a modal form hosting IPOBidHistory bound to that list. The OrderValue column header
 * is custom-drawn with a box and a high value read from CacheManager.IPOOrderBookSelectedItem, and
 * grid layouts are saved, restored and deleted through CacheManager paths as part of
 * IPersistentWidget.
 */
#region Using

using System;
using System.Windows.Forms;
using System.ComponentModel;

using Dapfor.Net.Ui;

using FenbeNor.Interfaces;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory;
using FenbeNor.UIFocusHelper;
using FenbeNor.CacheManager;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ObjectFactory.Investments.Transactional;
using System.Drawing;

#endregion

namespace FenbeNor.InvestmentBaseUI.IPO
{
    using CacheManager = FenbeNor.CacheManager.CacheManager;

    public class IPOBidDetail : DevExpress.XtraEditors.XtraUserControl,
                                        IPersistentWidget
    {
        #region Class level variables

        /// <summary>
        /// Set from the clicked bar item's name in the data constructor; it is returned as
        /// WidgetClassName and passed as RequestType on history requests.
        /// </summary>
        private string m_sRequestType;
        /// <summary>
        /// CreateIPOOrderHistory casts this to InvOrders and overwrites its query fields on each
        /// click, so the same object is reused across history requests.
        /// </summary>
        private BaseObject m_RequestObj;

        /// <summary>
        /// Replaced with a fresh list on each history request that has event subscribers; the
        /// history popup binds to whatever this field holds at that moment.
        /// </summary>
        System.ComponentModel.BindingList<BaseObject> m_OrderHistoryDataBind;
        /// <summary>
        /// Bold copy of the control's font, built once in InitControl and used to draw the high
        /// value inside the OrderValue header.
        /// </summary>
        Font _summaryFont;

        private System.ComponentModel.IContainer components = null;
        private TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private TxGrid grdIPOBidDetails;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        #endregion
        #region Events
        /// <summary>
        /// Backing delegate; CreateIPOOrderHistory tests and invokes it directly instead of going
        /// through the public event.
        /// </summary>
        event OperationCompeled m_OperationCompleted;
        public event OperationCompeled OperationCompleted
        {
            add { m_OperationCompleted += value; }
            remove { m_OperationCompleted -= value; }
        }
        #endregion Events

        #region properties

        /// <summary>
        /// Gets the Request Type
        /// </summary>
        public string RequestType
        {
            get { return m_sRequestType; }
            set { m_sRequestType = value; }
        }


        /// <summary>
        /// Gets the Action Object, having both Request and Response Object
        /// </summary>
        public BaseObject RequestObject
        {
            get { return m_RequestObj; }
            set { m_RequestObj = value; }
        }
        /// <summary>
        ///  Gets the Layout Control
        /// </summary>
        public TxLayoutControl Layoutcontrol
        {
            get { return this.txLayoutControl1; }
            set { this.txLayoutControl1 = value; }
        }




        /// <summary>
        /// Gets the DataBind Object
        /// </summary>
        /// 
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BindingList<OrdersDetailInfo> DataBind
        {
            get { return m_DataBind; }
            set { m_DataBind = value; }
        }

        #endregion

        /// <summary>
        /// The initializer runs before either constructor body, so the default constructor leaves
        /// an empty list that is never bound to the grid; the data constructor replaces it with the
        /// caller's list.
        /// </summary>
        BindingList<OrdersDetailInfo> m_DataBind = new BindingList<OrdersDetailInfo>();

        /// <summary>
        /// Intialize the <see cref="System.Windows.Forms.UserControl"/> component.
        /// </summary>

        public IPOBidDetail()
        {
            // Only InitControl runs here, so the grid gets no data source and the event gets no
            // handler.
            InitControl();
            this.m_RequestObj = new BaseObject();
        }


        public TxGrid IPOBidDetails
        {
            get { return grdIPOBidDetails; }
            set { grdIPOBidDetails = value; }
        }

        /// <summary>
        /// Initialize the UI Component
        /// </summary>
        private void InitControl()
        {
            // Any exception during setup is logged and swallowed, so the control can be left
            // partly configured without the caller knowing.
            try
            {
                InitializeComponent();
                _summaryFont = new Font(Font.FontFamily, Font.SizeInPoints, FontStyle.Bold);
                if (!DesignMode)
                {

                    grdIPOBidDetails.RowAdded -= new EventHandler<GridRowEventArgs>(grdMargins_RowAdded);
                    // The saved layout is restored only if the file exists; ShowNegative=false and
                    // the CacheManager grid settings are applied only in that branch, otherwise
                    // the designer values (ShowNegative true) stay.
                    string filepath = CacheManager.GetLayoutFileName("IPOBidDetails.xml");
                    if (System.IO.File.Exists(filepath))
                    {
                        grdIPOBidDetails.RestoreLayout(filepath, null);
                        this.grdIPOBidDetails.ShowZeroValue = true;
                        this.grdIPOBidDetails.ShowNegative = false;
                        CacheManager.ApplyGridSettings(this.grdIPOBidDetails, "IPOBidDetails", true);
                    }
                    // Unsubscribing before subscribing keeps each handler attached once even if
                    // InitControl runs more than once.
                    grdIPOBidDetails.PaintColumnCaption -= new EventHandler<PaintColumnCaptionEventArgs>(grdIPOBidDetails_PaintColumnCaption);
                    grdIPOBidDetails.PaintColumnCaption += new EventHandler<PaintColumnCaptionEventArgs>(grdIPOBidDetails_PaintColumnCaption);
                    grdIPOBidDetails.MouseClick -= new System.Windows.Forms.MouseEventHandler(this.grdIPOBidDetails_MouseClick);
                    grdIPOBidDetails.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grdIPOBidDetails_MouseClick);

                    // The first header's ExchangeRefNo column is made bold, underlined and blue to
                    // match the click and hand-cursor handling; the height of 36 leaves room for a
                    // caption plus the value drawn below it.
                    Header HDR1 = this.grdIPOBidDetails.Headers[0];
                    System.Drawing.Font NewFont = new System.Drawing.Font(HDR1["ExchangeRefNo"].Appearance.CellFont.Name, HDR1["ExchangeRefNo"].Appearance.CellFont.SizeInPoints, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
                    HDR1["ExchangeRefNo"].Appearance.CellFont = NewFont;
                    HDR1["ExchangeRefNo"].Appearance.CellForeColor = Color.Blue;
                    HDR1.ColumnPanelHeight = 36;


                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void grdIPOBidDetails_PaintColumnCaption(object sender, PaintColumnCaptionEventArgs e)
        {
            try
            {
                // Hit-testing at the bottom-left corner of the caption's visible bounds finds
                // which column is being painted.
                Grid.GridHitTests HT = this.grdIPOBidDetails.HitTests;

                Column C = HT.ColumnTest(new Point(e.VisibleBounds.X, e.VisibleBounds.Bottom));
                if (C != null)
                {
                    if (C.Id == "OrderValue")
                    {
                        C.Appearance.CaptionTextAlignment = ContentAlignment.TopCenter;
                    }
                }
                // Default painting runs first and Handled stops the grid from painting again, so
                // the box and value below are drawn over the normal caption.
                e.PaintAll();
                e.Handled = true;

                // Both rectangles cover the lower half of the caption. For bounds at Y=0 with
                // height 36 and width 100: rect has Y=15, height 18, X+5 and width 90 (the box),
                // and rect1 has Y=16, height 18 and width 95 (the text).
                Rectangle rect = e.VirtualBounds;
                rect.Y += rect.Height / 2 - 3;
                rect.Height = rect.Height / 2;
                rect.X = rect.X + 5;
                rect.Width = rect.Width - 10;

                Rectangle rect1 = e.VirtualBounds;
                rect1.Y += rect1.Height / 2 - 2;
                rect1.Height = rect1.Height / 2;
                rect1.Width = rect1.Width - 5;


                if (C != null)
                {
                    if (C.Id == "OrderValue")
                    {
                        // Inset alignment keeps the 1-pixel border inside rect so it does not
                        // bleed into neighbouring captions.
                        using (Pen Pen = new Pen(C.Appearance.CaptionColor.ForeColor, 1.0f))
                        {

                            Pen.Alignment = System.Drawing.Drawing2D.PenAlignment.Inset;
                            e.Graphics.DrawRectangle(Pen, rect);
                        }
                    }
                }

                // Stays 0 for other columns, but a value is only drawn for OrderValue.
                double highValue = 0;

                if (C != null)
                {
                    if (C.Id == "OrderValue")
                    {
                        // Read from the shared cache on every paint, so the header shows the
                        // order-book item selected when the repaint happens.
                        highValue = CacheManager.IPOOrderBookSelectedItem.HighValue;

                        using (StringFormat flags = new StringFormat())
                        {
                            // Far alignment right-aligns the number inside rect1, and NoWrap keeps
                            // it on one line.
                            flags.Alignment = StringAlignment.Far;
                            flags.FormatFlags = StringFormatFlags.NoWrap;

                            using (SolidBrush b = new SolidBrush(C.Appearance.CaptionColor.ForeColor))
                            {
                                TxCustomDataFormat Format = C.Format as TxCustomDataFormat;
                                if (Format != null)
                                {
                                    // A Float column with a zero value shows a plain "0" instead
                                    // of a formatted zero; with FormatString "N2" the other branch
                                    // would print "0.00".
                                    if (Format.DataType == FenbeNorDataTypes.Float && highValue == 0)
                                        e.Graphics.DrawString(string.Format("{0}", "0"), _summaryFont, b, rect1, flags);
                                    else
                                        e.Graphics.DrawString(string.Format("{0}", highValue.ToString(Format.FormatString)), _summaryFont, b, rect1, flags);
                                }
                                else
                                {
                                    // Without a TxCustomDataFormat, the active language's
                                    // QtyFormat is used.
                                    e.Graphics.DrawString(string.Format("{0}", highValue.ToString(CacheManager.ActiveLanguage.QtyFormat)), _summaryFont, b, rect1, flags);
                                }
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
        /// Binds the caller's list object itself, so changes to that list show in the grid. The
        /// request type is read from e.Item.Name before InitControl, and any failure here is logged
        /// rather than thrown.
        /// </summary>
        public IPOBidDetail(BindingList<OrdersDetailInfo> DataSource, BaseObject RequestObject, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                m_sRequestType = e.Item.Name;
                InitControl();
                if (!this.DesignMode)
                {

                    m_DataBind = DataSource;
                    m_RequestObj = RequestObject;
                    this.grdIPOBidDetails.DataSource = m_DataBind;

                    // Registering the empty handler gives OperationCompleted at least one
                    // subscriber, which CreateIPOOrderHistory requires before it builds and raises
                    // a history request.
                    this.OperationCompleted -= new OperationCompeled(this.IPOBidDetail_OperationCompleted);
                    this.OperationCompleted += new OperationCompeled(this.IPOBidDetail_OperationCompleted);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

        }

        private void grdIPOBidDetails_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {

                // Clicks that miss every cell return null and do nothing.
                Dapfor.Net.Ui.Cell CellClicked = this.grdIPOBidDetails.HitTests.CellTest(e.Location);

                if (CellClicked != null)
                {
                    // The row's DataObject is cast before the column is checked, so this cast runs
                    // on any cell click; a failed cast is logged. Only a non-empty ExchangeRefNo
                    // cell opens the history.
                    LegRecord TradeOrder = (LegRecord)CellClicked.Row.DataObject;
                    if (CellClicked.Column.Id == "ExchangeRefNo" && CellClicked.Text != "")
                    {
                        CreateIPOOrderHistory(TradeOrder);
                    }

                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Intentionally empty: it exists so m_OperationCompleted is non-null for controls built
        /// with the data constructor.
        /// </summary>
        private void IPOBidDetail_OperationCompleted(BaseObject Item, string Type)
        {

        }

        /// <summary>
        /// Calls Row.Adjust on the added row; errors are logged.
        /// </summary>
        private void grdMargins_RowAdded(object sender, GridRowEventArgs e)
        {
            try
            {
                e.Row.Adjust();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }



        /// <summary>
        /// Restores the layout control's arrangement, not the grid's, from the given XML file.
        /// </summary>
        public void RestoreMarginsLayout(string FileName)
        {
            try
            {
                this.Layoutcontrol.RestoreLayoutFromXml(FileName);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Writes only when the grid reports a changed layout. The path is the workspace layout
        /// path and the grid's LayoutFilePath joined by plain concatenation with no separator
        /// added. The flag is cleared afterwards so repeated calls do not rewrite the file.
        /// </summary>
        public void SaveGridLayout()
        {
            try
            {
                if (this.grdIPOBidDetails.LayoutChanged)
                {
                    if (!System.IO.Directory.Exists(CacheManager.GetActiveWSLayoutPath))
                        System.IO.Directory.CreateDirectory(CacheManager.GetActiveWSLayoutPath);

                    this.grdIPOBidDetails.SaveLayout(CacheManager.GetActiveWSLayoutPath + this.grdIPOBidDetails.LayoutFilePath);
                    this.grdIPOBidDetails.LayoutChanged = false;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Deletes the saved grid layout file, then closes the hosting DockPanel if the
        /// grandparent's type is exactly DockPanel; a subclass does not match. A missing Parent
        /// throws, and that is caught and logged.
        /// </summary>
        public void RestoreDefaultGridLayout()
        {
            try
            {
                if (System.IO.File.Exists(CacheManager.GetActiveWSLayoutPath + this.grdIPOBidDetails.LayoutFilePath))
                    System.IO.File.Delete(CacheManager.GetActiveWSLayoutPath + this.grdIPOBidDetails.LayoutFilePath);

                if (this.Parent.Parent != null && this.Parent.Parent.GetType().Equals(typeof(DevExpress.XtraBars.Docking.DockPanel)))
                {
                    ((DevExpress.XtraBars.Docking.DockPanel)this.Parent.Parent).Close();
                }
            }
            catch (Exception ex)
            {

                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Returns the request type taken from the bar item that created this control.
        /// </summary>
        public string WidgetClassName
        {

            get { return m_sRequestType; }
        }

        public string WidgetClassUSymbol
        {
            get { return String.Empty; }
        }

        /// <summary>
        /// Interface entry point that delegates to RestoreDefaultGridLayout.
        /// </summary>
        public void RestoreIDefaultGridLayout()
        {
            RestoreDefaultGridLayout();
        }

        /// <summary>
        /// Interface entry point that delegates to SaveGridLayout.
        /// </summary>
        public void SaveIGridLayout()
        {
            SaveGridLayout();
        }

        public void ResetData()
        {
        }

        public string UIMode { get; set; }

        public string SyncLink { get; set; }

        /// <summary>
        /// Always true, so the grid layout context menu is always offered for this widget.
        /// </summary>
        public bool ShowGridLayoutContextMenu
        {
            get
            {
                return true;
            }
        }

        private void grdChequeDD_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the hand cursor over an ExchangeRefNo cell with a non-null value and the default
        /// cursor over a null one; outside that column the cursor is not changed. The click handler
        /// tests Text != "" rather than Value.
        /// </summary>
        private void grdIPOBidDetails_MouseMove(object sender, MouseEventArgs e)
        {
            Row hitRow = this.grdIPOBidDetails.HitTests.RowTest(e.Location);
            Cell hitCell = this.grdIPOBidDetails.HitTests.CellTest(e.Location);
            if (hitCell != null && hitRow != null && hitCell.Column != null && (hitCell.Column.Id != null && hitCell.Column.Id.Equals("ExchangeRefNo")))
            {
                if (hitCell.Value != null)
                {
                    this.grdIPOBidDetails.Cursor = System.Windows.Forms.Cursors.Hand;
                }
                else
                {
                    this.grdIPOBidDetails.Cursor = System.Windows.Forms.Cursors.Default;
                }


            }
        }

        /// <summary>
        /// A null leg does nothing. Otherwise the request object is filled in place: ClientID is
        /// copied from UserCode, ExchangeRefNo comes from the clicked row, and the other fields get
        /// fixed query values with topic IPOQRYRQ. A request goes out only when the event has
        /// subscribers. The popup is modal and owned by CacheManager.UIManagerForm, so this call
        /// blocks until the popup closes.
        /// </summary>
        public void CreateIPOOrderHistory(LegRecord lLegOrderObj)
        {
            try
            {
                if (lLegOrderObj != null)
                {
                    InvOrders inv = (InvOrders)this.m_RequestObj;
                    inv.QueryType = "B";
                    inv.DescriptionRequiredFlag = "Y";
                    inv.OrderCode = inv.OrderCode;
                    inv.ClientID = inv.UserCode;
                    inv.CIFFCode = "IPO";
                    inv.fenbeNorUniqueSymbol = "  ";
                    inv.FundLength = 2;
                    inv.FundValue = "  ";
                    inv.SchemeLength = 0;
                    inv.SchemeValue = "";
                    inv.StartDate = 0;
                    inv.EndDate = 0;
                    inv.IPOStatus = "1";
                    inv.DPID = "";
                    inv.DPAccountNo = "";
                    inv.MkiNo = 0;
                    inv.LastTransactionDate = 0;
                    inv.LastTransactionTime = 0;
                    inv.ExchangeRefNo = lLegOrderObj.ExchangeRefNo;
                    inv.IpoMfModel = "1";
                    inv.ClientType = "1";
                    inv.ZeroHoldFlag = " ";
                    inv.APITopic = "IPOQRYRQ";
                    inv.ExDestination = "ALL";
                    inv.SettlementType = " ";


                    // Subscribers receive the UIManagerTransactions as the BaseObject item and the
                    // literal text as the type; the unique ID from UtilitiesBase tags this
                    // request.
                    if (m_OperationCompleted != null)
                    {
                        UIManagerTransactions uiManager_Account = new UIManagerTransactions();
                        uiManager_Account.RequestObject = (BaseObject)inv;
                        m_OrderHistoryDataBind = new BindingList<BaseObject>();
                        uiManager_Account.DataBinding = m_OrderHistoryDataBind;
                        uiManager_Account.RequestType = m_sRequestType;
                        uiManager_Account.UniqueRequestID = UtilitiesBase.GetUniqueNumber();
                        if (m_OperationCompleted != null)
                        {
                            m_OperationCompleted(uiManager_Account, "IPO Order History Requested");
                        }
                    }
                    // The popup is bound to the same list handed to the request, so rows added to
                    // that list later appear in the open popup.
                    IPOBidHistory lIPOOrderHistory = new IPOBidHistory(m_OrderHistoryDataBind);
                    System.Windows.Forms.Form xtrafrm = new TxForm();
                    xtrafrm.Controls.Add(lIPOOrderHistory);
                    lIPOOrderHistory.Dock = System.Windows.Forms.DockStyle.Fill;
                    // KeyPreview lets the form see key events before its child controls, so
                    // xtrafrm_KeyUp can catch Escape.
                    xtrafrm.KeyPreview = true;
                    xtrafrm.Size = new System.Drawing.Size(750, 250);
                    xtrafrm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
                    xtrafrm.MinimizeBox = false;
                    xtrafrm.MaximizeBox = false;
                    xtrafrm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                    xtrafrm.ShowInTaskbar = false;
                    xtrafrm.Text = "IPO Order History Details : ";
                    xtrafrm.KeyUp -= new System.Windows.Forms.KeyEventHandler(xtrafrm_KeyUp);
                    xtrafrm.KeyUp += new System.Windows.Forms.KeyEventHandler(xtrafrm_KeyUp);

                    // Invoke runs ShowDialog on the owner form's UI thread and waits for it, so
                    // callers on other threads still get a modal popup owned by that form.
                    if (CacheManager.UIManagerForm.InvokeRequired)
                    {
                        CacheManager.UIManagerForm.Invoke(new MethodInvoker(delegate { xtrafrm.ShowDialog(CacheManager.UIManagerForm); }));
                    }
                    else
                    {
                        xtrafrm.ShowDialog(CacheManager.UIManagerForm);
                    }

                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Escape on the popup hands the form to ApplicationFocus.ProcessFormClosureFocus; other
        /// keys are ignored.
        /// </summary>
        private void xtrafrm_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                System.Windows.Forms.Form MyPopup = (System.Windows.Forms.Form)sender;
                if (MyPopup != null)
                {
                    if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                    {
                        ApplicationFocus.ProcessFormClosureFocus(MyPopup);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// No-op member of IPersistentWidget; the control needs no extra initialization here.
        /// </summary>
        public void InitializeControl()
        {
        }

        /// <summary>
        /// No internal layout to save, so an empty string is returned.
        /// </summary>
        public string SaveInternalLayout()
        {
            return String.Empty;
        }

        /// <summary>
        /// No-op; the file name is ignored.
        /// </summary>
        public void LoadInternalLayout(string FileName)
        {
        }

        /// <summary>
        /// No-op; both the file name and the values are ignored.
        /// </summary>
        public void LoadInternalLayout(string FileName, params object[] Values)
        {
        }

        /// <summary>
        /// Empty string, as in the overload without values.
        /// </summary>
        public string SaveInternalLayout(params object[] Values)
        {
            return string.Empty;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer components container is released here; other objects created by
            // this control, such as _summaryFont, are not disposed in this method.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.txLayoutControl1 = new TxLayoutControl();
            this.grdIPOBidDetails = new TxGrid();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdIPOBidDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.grdIPOBidDetails);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(42, 139, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(826, 279);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // grdIPOBidDetails
            // 
            this.grdIPOBidDetails.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Black, System.Drawing.Color.White);
            this.grdIPOBidDetails.Appearance.HorizontalLines = true;
            this.grdIPOBidDetails.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Black, System.Drawing.Color.White);
            this.grdIPOBidDetails.Appearance.VerticalLines = true;
            this.grdIPOBidDetails.DataConnection.AllowNew = false;
            this.grdIPOBidDetails.EnableBaloonToolTip = true;
            this.grdIPOBidDetails.EnableLayoutChangeNotification = false;
            this.grdIPOBidDetails.EnableOneTimeSort = false;
            this.grdIPOBidDetails.EnablePattrenNotification = false;
            this.grdIPOBidDetails.EnableToolTip = false;
            this.grdIPOBidDetails.ExportFieldDelimiter = ",";
            this.grdIPOBidDetails.ExportFieldWrapper = "\"";
            this.grdIPOBidDetails.FocusSettings.Mode = (Dapfor.Net.Ui.FocusMode)1;
            this.grdIPOBidDetails.HeaderAutoStrech = false;
            this.grdIPOBidDetails.HideHeaderMenu = false;
            this.grdIPOBidDetails.HideScroolBars = false;
            this.grdIPOBidDetails.Hierarchy.ButtonBehaviour = (Dapfor.Net.Ui.ExpansionButtonBehaviour)2;
            this.grdIPOBidDetails.HighlighMode = NotifyMode.Row;
            this.grdIPOBidDetails.Highlighting.Enabled = false;
            this.grdIPOBidDetails.Highlighting.Fading = false;
            this.grdIPOBidDetails.LayoutChanged = false;
            this.grdIPOBidDetails.LayoutChangeWarningCaptionResID = null;
            this.grdIPOBidDetails.LayoutChangeWarningResID = null;
            this.grdIPOBidDetails.LayoutFilePath = null;
            this.grdIPOBidDetails.Location = new System.Drawing.Point(2, 2);
            this.grdIPOBidDetails.MatchType = SearchMatchType.StartsWith;
            this.grdIPOBidDetails.Name = "grdIPOBidDetails";
            this.grdIPOBidDetails.NotifyRowChange = false;
            this.grdIPOBidDetails.RegularExpression = null;
            this.grdIPOBidDetails.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.grdIPOBidDetails.SearchField = null;
            this.grdIPOBidDetails.ShowNegative = true;
            this.grdIPOBidDetails.ShowZeroValue = true;
            this.grdIPOBidDetails.Size = new System.Drawing.Size(822, 275);
            this.grdIPOBidDetails.TabIndex = 2;
            this.grdIPOBidDetails.TabStop = false;
            this.grdIPOBidDetails.Text = "txGrid1";
            this.grdIPOBidDetails.Threadsafety.AsynchronousUpdates = false;
            this.grdIPOBidDetails.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdIPOBidDetails_MouseMove);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(826, 279);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.grdIPOBidDetails;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(826, 279);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.ExpandButtonVisible = true;
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 334);
            this.layoutControlGroup2.Name = "layOnline";
            this.layoutControlGroup2.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup2.Size = new System.Drawing.Size(1068, 47);
            this.layoutControlGroup2.Text = "Payment Details - Online";
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup3.ExpandButtonVisible = true;
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 334);
            this.layoutControlGroup3.Name = "layOnline";
            this.layoutControlGroup3.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup3.Size = new System.Drawing.Size(1068, 47);
            this.layoutControlGroup3.Text = "Payment Details - Online";
            // 
            // IPOBidDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "IPOBidDetail";
            this.Size = new System.Drawing.Size(826, 279);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdIPOBidDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
