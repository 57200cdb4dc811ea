/*
 * Shows a client's stock holdings in a grid, with Demat and Collateral column bands, and lets the
 * user ask to move a quantity of one symbol between those two pools or withdraw it to another DP
 * account. The control never queries or submits anything itself. Refresh and Submit each build a
 * request object, wrap it in a UIManagerTransactions and raise ProcessCompleted, and the
 * subscribing host carries it out; for queries the host fills m_DataBind, the same list the grid
 * displays. Selecting a grid row fills in the symbol and quantity fields, and the From and To
 * combos rebuild each other and switch the DP lookups on or off. Grid layout comes from a layout
 * file plus cached grid settings, and the IPersistentWidget members save or reset it per
 * workspace; the header buttons export the grid to CSV or print it with a title and footer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using Dapfor.Net.Ui;
using FenbeNor.BaseControls.Controls;
using FenbeNor.Interfaces;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory.Accounting;
namespace FenbeNor.BaseUI.Common
{
    /// <summary>
    /// Implements IPersistentWidget so the host can save, reset and reload the grid layout per
    /// workspace; the internal-layout members of that interface return empty values here.
    /// </summary>
    public class StockTransfer : XtraUserControl, IPersistentWidget
    {
        #region Local Variables and Constants
        /// <summary>
        /// The list the grid displays and the list handed to the host on refresh. The main
        /// constructor replaces this empty instance with the host's list, so rows the host adds
        /// appear in the grid; the parameterless constructor keeps the empty one.
        /// </summary>
        BindingList<BaseObject> m_DataBind = new BindingList<BaseObject>();
        /// <summary>
        /// Holds a value only while RestoreLayouts applies the cached settings, and is nulled again
        /// in its finally block.
        /// </summary>
        GridSettingsMaster m_GridSettingMaster = new GridSettingsMaster();
        /// <summary>
        /// These strings serve as combo item text, as the captions of the two merged column bands
        /// (DEMAT and COLLATERAL), and as the values compared against cmbFrom.Text and cmbTo.Text;
        /// renaming one changes both what is shown and which branch runs.
        /// </summary>
        private const string DEMAT = "Demat";
        private const string COLLATERAL = "Collateral";
        private const string OTHER_DP_ACC = "Other DP ACC";
        /// <summary>
        /// Set only by the MNU_STOCKTRANSFER branch of the constructor or through RequestObject;
        /// the constructor is the only place that passes it on to StatementHeader.
        /// </summary>
        private BaseObject m_RequestObj;
        /// <summary>
        /// The name of the menu item that opened the control, copied into the RequestType of every
        /// transaction raised from refresh and submit.
        /// </summary>
        private string m_sRequestType = null;

        /// <summary>
        /// Backing fields for SyncLink and UIMode; this class only stores them for the host and
        /// does not read them.
        /// </summary>
        string _syncLink;
        string _uiMode;
        /// <summary>
        /// Transaction type codes: __POATOBNTR is sent for Demat to Collateral and __BNTOPOATR for
        /// Collateral to Demat. The two withdrawal codes are written inline in btnSubmit_Click.
        /// </summary>
        private const string __POATOBNTR = "POATOBNTR";
        private const string __BNTOPOATR = "BNTOPOATR";

        /// <summary>
        /// Designer container for the editors created with it; Dispose releases it only when
        /// disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private FenbeNor.BaseControls.Controls.Label lblTitle;
        private FenbeNor.BaseControls.Controls.TxGrid txGridStockTransfer;
        /// <summary>
        /// Supplies ClientID, GroupID, the investor editor and the book type that refresh, submit,
        /// export and print read.
        /// </summary>
        private StatementHeader StatementHeader;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layHeader;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layTitle;
        private FenbeNor.BaseControls.Controls.TxLookUpEdit cmbDPAccNo;
        private FenbeNor.BaseControls.Controls.TxLookUpEdit cmbDPId;
        private FenbeNor.BaseControls.Controls.TxComboBox cmbTo;
        private FenbeNor.BaseControls.Controls.TxComboBox cmbFrom;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtSymbol;
        private FenbeNor.BaseControls.Controls.QuantityTextBox qtbQty;
        private DevExpress.XtraLayout.LayoutControlItem layQty;
        private DevExpress.XtraLayout.LayoutControlItem laySymbol;
        private DevExpress.XtraLayout.LayoutControlItem layFrom;
        private DevExpress.XtraLayout.LayoutControlItem layTo;
        private DevExpress.XtraLayout.LayoutControlItem layDPId;
        private DevExpress.XtraLayout.LayoutControlItem layDPAccNo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        /// <summary>
        /// Raises the Export and Print button events that the constructor wires to this control's
        /// handlers.
        /// </summary>
        private HeaderOrderBookSettings headerOrderBookSettings1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private FenbeNor.BaseControls.Controls.CommandButton btnSubmit;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;

        #endregion

        #region Public Events
        /// <summary>
        /// The only channel to the host. The sender is the UIManagerTransactions, and
        /// ProgressPercentage carries a BookType value that tells a query apart from a transfer.
        /// </summary>
        public event ProgressChangedEventHandler ProcessCompleted;
        public event OperationCompeled OnOperationCompleted;

        /// <summary>
        /// Setting this after construction only stores the value; StatementHeader keeps the object
        /// it was given in the constructor.
        /// </summary>
        public BaseObject RequestObject
        {
            get { return m_RequestObj; }
            set { m_RequestObj = value; }
        }
        /// <summary>
        /// Changing this changes the RequestType stamped on later refresh and submit transactions.
        /// </summary>
        public string RequestType
        {
            get { return m_sRequestType; }
            set { m_sRequestType = value; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Builds only the designer controls. No title resource, grid layout, header handlers,
        /// combo items or DP lookups are set up, so From and To start empty, and only the
        /// designer-wired combo, Submit and Load handlers are attached.
        /// </summary>
        public StockTransfer()
        {
            InitializeComponent();
        }
        /// <summary>
        /// DataSource becomes the shared grid list, RequestObject reaches the header only for the
        /// MNU_STOCKTRANSFER menu item, and e supplies the menu item name kept as the request type.
        /// An exception at any step skips every step after it, and it is only logged.
        /// </summary>
        public StockTransfer(BindingList<BaseObject> DataSource, BaseObject RequestObject,
            ItemClickEventArgs e)
        {
            try
            {
                // e.Item.Name is read before any setup, so a null e throws here and the catch
                // leaves the control without its handlers and combo items.
                m_sRequestType = e.Item.Name;

                // Must run first, because ProcessResources sets lblTitle and RestoreLayouts
                // configures the grid, and both are created here.
                InitializeComponent();
                ProcessResources();
                if (e.Item.Name == "MNU_STOCKTRANSFER")
                {
                    m_DataBind = DataSource;
                    m_RequestObj = RequestObject;
                    StatementHeader.RequestObject = m_RequestObj;
                    StatementHeader.RequestBookType = BookType.SERIES_SEARCH;
                }
                // The data source is assigned for every menu item; only MNU_STOCKTRANSFER also
                // passes the request object to the header.
                m_DataBind = DataSource;

                // The layout is restored before any handler is attached, so the grid settings are
                // in place before the first selection or print event can arrive.
                RestoreLayouts();
                // Each handler is removed before it is added, so repeated setup cannot attach it
                // twice and fire it twice.
                StatementHeader.OnRefreshClicked -= new ButtonClick(StatementHeader_OnRefreshClicked);
                StatementHeader.OnRefreshClicked += new ButtonClick(StatementHeader_OnRefreshClicked);
                headerOrderBookSettings1.OnExportButtonClicked -= new ButtonClick(headerOrderBookSettings1_OnExportButtonClicked);
                headerOrderBookSettings1.OnExportButtonClicked += new ButtonClick(headerOrderBookSettings1_OnExportButtonClicked);
                headerOrderBookSettings1.OnPrintButtonClicked -= new ButtonClick(headerOrderBookSettings1_OnPrintButtonClicked);
                headerOrderBookSettings1.OnPrintButtonClicked += new ButtonClick(headerOrderBookSettings1_OnPrintButtonClicked);
                // These items are added after InitializeComponent has wired SelectedIndexChanged,
                // so selecting Demat here runs cmbFrom_SelectedIndexChanged, which clears and
                // refills cmbTo. The explicit cmbTo setup below then repeats that result.
                cmbFrom.Properties.Items.Add(DEMAT);
                cmbFrom.Properties.Items.Add(COLLATERAL);
                cmbFrom.SelectedItem = DEMAT;
                cmbTo.Properties.Items.Clear();
                cmbTo.Properties.Items.Add(COLLATERAL);
                cmbTo.Properties.Items.Add(OTHER_DP_ACC);
                cmbTo.SelectedItem = COLLATERAL;
                // Attached after From is set to Demat, so a row selected before the user changes
                // From fills in the quantity from AvlWithDrawPOA.
                txGridStockTransfer.SelectionChanged -= new System.EventHandler<GridRowEventArgs>(txGridStockTransfer_SelectionChanged);
                txGridStockTransfer.SelectionChanged += new System.EventHandler<GridRowEventArgs>(txGridStockTransfer_SelectionChanged);
                // The symbol can come only from the selected grid row, so Submit rejects an empty
                // symbol until a row has been picked.
                txtSymbol.Enabled = false;
                // The grid raises this for each printed page, whether in preview or on paper, so
                // OnPrintPage draws the title and footer on every page.
                txGridStockTransfer.PrintPage -= OnPrintPage;
                txGridStockTransfer.PrintPage += OnPrintPage;
                // Both DP lookups are bound to cache lists that the cache manager fills.
                BindControlDPInfo(cmbDPId, CacheManager.CacheManager.StockTransferDPIDList);
                // The DP account list is bound in the same way as the DP ID list; the two lookups
                // are chosen separately, and nothing ties one value to the other.
                BindControlDPInfo(cmbDPAccNo, CacheManager.CacheManager.StockTransferDPAccountList);
            }
            catch (Exception ex) { Log4FenbeNor.LogError(ex.ToString()); }

        }


        /// <summary>
        /// Lets the host start the header's auto refresh; the flag it returns comes straight from
        /// StatementHeader.AutoRefresh.
        /// </summary>
        public bool InvokeAutoRefresh()
        {
            return StatementHeader.AutoRefresh();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Called by the constructor, by RestoreIDefaultGridLayout and by ResetData when the user
        /// declines to save. It reloads the layout file first and then reapplies the cached
        /// settings and fonts on top of it. A failure at any step is logged, and the steps after it
        /// are skipped.
        /// </summary>
        private void RestoreLayouts()
        {
            try
            {
                Header header;
                // Always reads the layout file named StockTransfer.xml through the cache manager,
                // not the per-workspace file that SaveIGridLayout writes.
                string _layoutDir = CacheManager.CacheManager.GetLayoutFileName("StockTransfer.xml");
                txGridStockTransfer.RestoreLayout(_layoutDir, null);
                // The first header is captured here and reused both for the caption height and for
                // the merged column bands at the end.
                header = txGridStockTransfer.Headers[0];
                // Column caption height scales with the caption font: a 9 pt font gives (int)(9 *
                // 5.5) = 49. The height is computed from the font in effect before the font loop
                // below replaces it.
                header.ColumnPanelHeight = (int)(header.Appearance.ColumnCaptionFont.SizeInPoints * 5.5);
                txGridStockTransfer.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.Fixed;
                m_GridSettingMaster = CacheManager.CacheManager.GetGridSettings("StockTransfer");
                txGridStockTransfer.PattrenHighlightSettings = m_GridSettingMaster.PattrenSettings;
                txGridStockTransfer.GridSettings = m_GridSettingMaster.GridHeaderSettings;
                txGridStockTransfer.ColumnSettings = m_GridSettingMaster.ColumnSettings;
                txGridStockTransfer.LayoutChangeWarningCaptionResID = m_GridSettingMaster.WarningMsgCaptionResID;
                txGridStockTransfer.LayoutChangeWarningResID = m_GridSettingMaster.WarningMsgResID;
                txGridStockTransfer.ToolTipFieldList = m_GridSettingMaster.TooltipFields;
                txGridStockTransfer.EnableToolTip = m_GridSettingMaster.EnableToolTip;
                txGridStockTransfer.EnableBaloonToolTip = m_GridSettingMaster.EnableBaloonToolTip;
                txGridStockTransfer.SearchField = m_GridSettingMaster.SearchField;
                txGridStockTransfer.SearchType = m_GridSettingMaster.SearchType;
                txGridStockTransfer.MatchType = m_GridSettingMaster.MatchType;
                // Allows only one selected row, so txGridStockTransfer_SelectionChanged fills the
                // fields from a single row.
                txGridStockTransfer.Selection.MultipleEnabled = false;
                txGridStockTransfer.ShowZeroValue = true;
                // Overrides the designer value of true, so negative values are not shown in this
                // grid.
                txGridStockTransfer.ShowNegative = false;


                // Application-wide fonts are used only when both the row font and the header font
                // are set; otherwise both come from this grid's own settings, so the two are never
                // mixed.
                if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null &&
                     CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                {
                    foreach (Header _header in txGridStockTransfer.Headers)
                    {
                        _header.Appearance.RowFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                        _header.Appearance.ColumnCaptionFont = CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                    }
                }
                else
                {
                    foreach (Header _header in txGridStockTransfer.Headers)
                    {
                        _header.Appearance.RowFont = m_GridSettingMaster.GridFont;
                        _header.Appearance.ColumnCaptionFont = m_GridSettingMaster.GridHeaderFont;
                    }
                }
                // Stretch and fonts are assigned before UpdateHeaderSettings is called, so that
                // call sees the final values.
                txGridStockTransfer.HeaderAutoStrech = m_GridSettingMaster.HeaderAutoStrech;
                txGridStockTransfer.UpdateHeaderSettings();


                // Groups the five depository columns and the five collateral columns under two
                // captioned bands, each 30 high. The names must match the grid's field names;
                // header is the first header, taken right after RestoreLayout.
                MergedColumn mcMerge = header.MergedColums.CreateNew(DEMAT);
                mcMerge.Height = 30;
                mcMerge.Add(header["POAOPeningQty"]);
                mcMerge.Add(header["InwardTransfer"]);
                mcMerge.Add(header["OutwardTrnsORWithDrawals"]);
                mcMerge.Add(header["BlockForSalePOA"]);
                mcMerge.Add(header["AvlWithDrawPOA"]);
                mcMerge = header.MergedColums.CreateNew(COLLATERAL);
                mcMerge.Height = 30;
                mcMerge.Add(header["PoolOpeningQty"]);
                mcMerge.Add(header["PoolInwardTrans"]);
                mcMerge.Add(header["PoolOutwardTrnsORWithDrawals"]);
                mcMerge.Add(header["BlockForSaleBEN"]);
                mcMerge.Add(header["AvlWithDrawBEN"]);

            }
            catch (Exception ex) { Log4FenbeNor.LogError(ex.ToString()); }
            finally
            {
                // m_GridSettingMaster is only needed while applying settings, so the field is
                // nulled even after a failure; every call to RestoreLayouts fetches it again.
                m_GridSettingMaster = null;
            }
        }
        /// <summary>
        /// Lets the host restore the layout of the export and print button strip from an XML file
        /// it names.
        /// </summary>
        public void HeaderorderBookSettings(string FileName)
        {
            headerOrderBookSettings1.LayoutControl.RestoreLayoutFromXml(FileName);
        }

        /// <summary>
        /// Does the same for the statement header's layout, using a separate file.
        /// </summary>
        public void StatementHeaderSettings(string FileName)
        {
            StatementHeader.LayoutControl.RestoreLayoutFromXml(FileName);
        }

        /// <summary>
        /// Print settings are applied again on every click, so landscape, a repeated header and no
        /// row selector hold whatever earlier code changed. The preview renders through the grid's
        /// PrintDocument, which raises PrintPage for each page.
        /// </summary>
        void headerOrderBookSettings1_OnPrintButtonClicked(object sender, EventArgs e)
        {
            try
            {
                txGridStockTransfer.PrintSettings.PageSettings.Landscape = true;
                txGridStockTransfer.PrintSettings.PrintHeader = true;
                txGridStockTransfer.PrintSettings.RepeatHeader = true;
                txGridStockTransfer.PrintSettings.PrintRowSelector = false;
                txGridStockTransfer.PrintSettings.RepeatRowSelector = false;

                // The using block disposes the preview dialog as soon as the modal preview closes.
                using (PrintPreviewDialog ppd = new PrintPreviewDialog())
                {
                    ppd.Document = txGridStockTransfer.PrintDocument;
                    ppd.ShowDialog(this);
                }
            }
            catch (Exception ex) { Log4FenbeNor.LogError(ex.ToString()); }

        }

        /// <summary>
        /// Draws a title in the top margin band and a footer in the bottom margin band. For
        /// example, with PageBounds.Y at 0 and MarginBounds.Y at 100, the header band is 100 high;
        /// the inflate below shrinks it to y 10 with height 80.
        /// </summary>
        void OnPrintPage(object sender, PrintGridPageEventArgs e)
        {
            // do main header
            Rectangle rcHeader = new Rectangle(e.MarginBounds.X,
                                 e.PageBounds.Y,
                                 e.MarginBounds.Width,
                                 e.MarginBounds.Y - e.PageBounds.Y);

            using (StringFormat sfHeader = new StringFormat())
            {
                // Keeps a 10-unit gap above and below the title inside the top margin; the footer
                // uses the same gap in the bottom margin.
                rcHeader.Inflate(0, -10);

                // Far line alignment puts the title at the bottom of its band, just above the
                // grid, and Center centres it across the margin width.
                sfHeader.LineAlignment = StringAlignment.Far;
                sfHeader.Alignment = StringAlignment.Center;
                // The header is titled with the text of the grandparent container, for example a
                // dock panel caption, and Parent must be non-null while printing. The client ID is
                // left out when it equals the office ID.
                string currentControlName = Parent.Parent != null ? Parent.Parent.Text : string.Empty;
                // For example, with a parent text of Stock Transfer and a ClientID of C1, the
                // title is "Stock Transfer Statement for C1". When ClientID equals the office ID,
                // the title ends with "Statement for ".
                string headerText = string.Format("{0} {1}", currentControlName, string.Format("Statement for {0}", (StatementHeader.ClientID == CacheManager.CacheManager.UserContext.OfficeID ? string.Empty : StatementHeader.ClientID)));
                e.Graphics.DrawString(headerText, SystemFonts.MenuFont, SystemBrushes.GrayText,
                                               rcHeader, sfHeader);
            }

            // do footer
            Rectangle rcFooter = new Rectangle(e.MarginBounds.X,
                                               e.MarginBounds.Bottom,
                                               e.MarginBounds.Width,
                                               e.PageBounds.Bottom - e.MarginBounds.Bottom);

            using (StringFormat sfFooter = new StringFormat())
            {
                rcFooter.Inflate(0, -10);

                // Near alignment keeps the three footer lines at the top of the band, directly
                // under the grid.
                sfFooter.LineAlignment = StringAlignment.Near;
                sfFooter.Alignment = StringAlignment.Center;
                // DateTime.Now is read each time a page is drawn, so a long print job can show
                // different times on different pages; the page number and page count come from the
                // event.
                e.Graphics.DrawString(String.Format("Trader ID : {0}\nDateTime : {1}\nPage {2} of {3}", CacheManager.CacheManager.UserContext.UserCode, DateTime.Now.ToString(), e.PageNumber, e.PagesCount), SystemFonts.MenuFont,
                                      SystemBrushes.GrayText, rcFooter, sfFooter);
            }
        }
        /// <summary>
        /// Asks for a CSV path, adds the extension when needed, and exports the grid tagged with
        /// either the client or the user. Failures, including file errors from the export, are only
        /// logged.
        /// </summary>
        private void headerOrderBookSettings1_OnExportButtonClicked(object sender, EventArgs e)
        {
            try
            {
                string _fileName = null;
                string _caption = CacheManager.CacheManager.LanguageResource.GetString("STOCKTRANSFEREXPORT");
                using (SaveFileDialog _fileDialog = new SaveFileDialog())
                {
                    _fileDialog.Title = _caption;
                    _fileDialog.Filter = "Text CSV (*.CSV)|*.csv";
                    _fileDialog.FilterIndex = 0;

                    // This flag is set while the save dialog is open, so other code can tell a
                    // modal popup is showing.
                    CacheManager.CacheManager.IsDockPanelPopupMenuShown = true;

                    _fileDialog.ShowDialog(this);

                    // The flag is reset right after ShowDialog returns, whichever button the user
                    // pressed.
                    CacheManager.CacheManager.IsDockPanelPopupMenuShown = false;

                    // FileName is empty when the dialog is cancelled, and the check below then
                    // skips the export.
                    _fileName = _fileDialog.FileName.ToString();
                }
                if (!string.IsNullOrEmpty(_fileName))
                {
                    // This checks whether ".csv" appears anywhere in the name, not only as the
                    // extension, so "a.csv.txt" gets no extension added.
                    if (!_fileName.ToLower().Contains(".csv"))
                    {
                        _fileName += ".csv";
                    }
                    // When the investor selector is visible the file is tagged with the selected
                    // client ID, otherwise with the logged-in user code.
                    if (StatementHeader.GetInvestorObject.Visible)
                    {
                        txGridStockTransfer.ExportToCSV(_fileName, true, true, StatementHeader.ClientID);
                    }
                    else
                    {
                        txGridStockTransfer.ExportToCSV(_fileName, true, true, CacheManager.CacheManager.UserContext.UserCode);
                    }

                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// The title is replaced only when the language resource exists and returns text for the
        /// key; otherwise the designer text "Transfer / Withdraw Shares" stays.
        /// </summary>
        private void ProcessResources()
        {
            try
            {
                string _text = null;
                if (CacheManager.CacheManager.LanguageResource != null)
                {
                    _text = CacheManager.CacheManager.LanguageResource.GetString("STOCKTRASFERTITLE");
                    if (_text != null)
                        lblTitle.Text = _text;
                }
            }
            catch (Exception ex) { Log4FenbeNor.LogError(ex.ToString()); }
        }

        /// <summary>
        /// The designer wires this to Load, but it does nothing; all setup happens in the
        /// constructor.
        /// </summary>
        private void StockTransfer_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// If From holds neither Demat nor Collateral, for example while it is still empty, To is
        /// left with no items and no selection.
        /// </summary>
        private void cmbFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // To is rebuilt each time From changes, and its default is the other pool.
                // Selecting it raises cmbTo_SelectedIndexChanged, which disables and clears the DP
                // fields.
                this.cmbTo.Properties.Items.Clear();
                if (cmbFrom.Text == DEMAT)
                {
                    cmbTo.Properties.Items.Add(COLLATERAL);
                    cmbTo.Properties.Items.Add(OTHER_DP_ACC);
                    cmbTo.SelectedItem = COLLATERAL;
                }
                else if (cmbFrom.Text == COLLATERAL)
                {
                    cmbTo.Properties.Items.Add(DEMAT);
                    cmbTo.Properties.Items.Add(OTHER_DP_ACC);
                    cmbTo.SelectedItem = DEMAT;
                }
            }
            catch (Exception ex) { Log4FenbeNor.LogError(ex.ToString()); }
        }

        /// <summary>
        /// The Enabled state set here on the DP lookups is what btnSubmit_Click later checks to
        /// decide whether a DP ID and account are required.
        /// </summary>
        private void cmbTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbTo.Text == OTHER_DP_ACC)
                {
                    this.cmbDPId.Enabled = true;
                    this.cmbDPAccNo.Enabled = true;
                }
                else
                {
                    // Clearing both DP values when leaving "Other DP ACC" keeps a hidden choice
                    // from being sent with a later withdrawal to another DP.
                    this.cmbDPId.Enabled = false;
                    this.cmbDPAccNo.Enabled = false;
                    this.cmbDPId.EditValue = null;
                    this.cmbDPAccNo.EditValue = null;
                }
            }
            catch (Exception ex) { Log4FenbeNor.LogError(ex.ToString()); }

        }

        /// <summary>
        /// Sends a holdings query for the header's client and margin group. The host answers by
        /// filling m_DataBind, which the grid displays.
        /// </summary>
        private void StatementHeader_OnRefreshClicked(object sender, EventArgs e)
        {
            try
            {
                // Nothing is cleared or requested unless a host has subscribed to
                // ProcessCompleted, because the host carries out the query and fills m_DataBind.
                if (ProcessCompleted != null)
                {
                    // The list is cleared before the request is built. If the cache lookup below
                    // throws, the grid is left empty with no request in flight.
                    m_DataBind.Clear();
                    AccoutingQueryRequest _accountReqObj = new AccoutingQueryRequest();
                    _accountReqObj.ClientID = StatementHeader.ClientID;
                    _accountReqObj.LastInsKey = " ";
                    // Throws KeyNotFoundException when the header's GroupID is not in the margin
                    // group cache (it starts as ""). The catch below logs it, and no request is
                    // sent.
                    _accountReqObj.MarginGroupNo = CacheManager.CacheManager.ApplicationCache.MarginGroupInfoCacheDict[StatementHeader.GroupID].MarginGroupNo;
                    _accountReqObj.APITopic = "STOCQRYQ";
                    // The same BindingList instance is handed to the grid and to the transaction,
                    // so rows the host adds to DataBinding show up in the grid.
                    txGridStockTransfer.DataSource = m_DataBind;
                    UIManagerTransactions transaction = new UIManagerTransactions();
                    transaction.RequestObject = _accountReqObj;
                    transaction.DataBinding = m_DataBind;
                    transaction.RequestType = m_sRequestType;
                    transaction.UniqueRequestID = UtilitiesBase.GetUniqueNumber();
                    // The progress value carries the header's book type, which is SERIES_SEARCH
                    // unless the host changes it, and tells the handler which kind of request this
                    // is.
                    ProcessCompleted(transaction, new ProgressChangedEventArgs((int)StatementHeader.RequestBookType, new object()));
                }
            }
            catch (Exception ex) { Log4FenbeNor.LogError(ex.ToString()); }
        }
        /// <summary>
        /// Checks investor, group, symbol, quantity and the DP fields in that order; the first
        /// failed check shows a warning, moves focus and returns without sending. The request type
        /// follows from the From and To pair, and the transfer is raised only after the user
        /// confirms.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                FenbeNor.ObjectFactory.Transfers.Transfers _transferObj = new FenbeNor.ObjectFactory.Transfers.Transfers();

                if ((StatementHeader.GetInvestorObject.Text == null || StatementHeader.GetInvestorObject.Text == string.Empty))
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Select the Investor", CacheManager.AppConstants.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    StatementHeader.GetInvestorObject.Focus();
                    return;
                }
                // A missing group also puts focus on the investor editor, since that control is in
                // the same header.
                if ((StatementHeader.GroupID == null || StatementHeader.GroupID == string.Empty))
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Select the Group", CacheManager.AppConstants.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    StatementHeader.GetInvestorObject.Focus();
                    return;
                }

                if (txtSymbol.Text == string.Empty)
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Select a valid Symbol", CacheManager.AppConstants.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txGridStockTransfer.Focus();
                    return;
                }

                if (qtbQty.Text == string.Empty)
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Enter a valid Quantity (greater than zero)", CacheManager.AppConstants.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    qtbQty.Focus();
                    return;
                }

                // cmbDPId and cmbDPAccNo are enabled only when To is "Other DP ACC", so these
                // checks apply only to that destination.
                if (cmbDPId.Enabled && cmbDPId.Text.Trim() == string.Empty)
                {

                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Select a valid DP Id", CacheManager.AppConstants.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbDPId.Focus();
                    return;
                }
                if (cmbDPAccNo.Enabled && cmbDPAccNo.Text.Trim() == string.Empty)
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Select a valid DP Account Numnber", CacheManager.AppConstants.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbDPAccNo.Focus();
                    return;
                }
                // The four From/To branches are independent ifs; at most one matches because From
                // and To never hold the same pool. With any other pair, TransactionType stays
                // unset.
                if (cmbFrom.Text == DEMAT && cmbTo.Text == COLLATERAL)
                {
                    // A single space, not an empty string, is sent for fields that do not apply to
                    // a move within the client's own pools; the same convention is used for
                    // LastInsKey and the broker account fields.
                    _transferObj.InvBankAccNo = " ";
                    _transferObj.DPID = " ";
                    _transferObj.TransactionType = __POATOBNTR;
                }
                if (cmbFrom.Text == COLLATERAL && cmbTo.Text == DEMAT)
                {
                    _transferObj.InvBankAccNo = " ";
                    _transferObj.DPID = " ";
                    _transferObj.TransactionType = __BNTOPOATR;
                }
                // Withdrawal to another DP from Demat is sent as WTDRFRBEN; from Collateral,
                // below, it is sent as WTDRFRPOA.
                if (cmbFrom.Text == DEMAT && cmbTo.Text == OTHER_DP_ACC)
                {
                    if (cmbDPId.Text == "")
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Choose a valid DP ID", CacheManager.AppConstants.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        cmbDPId.Focus();
                        return;
                    }
                    if (cmbDPAccNo.Text == "")
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Choose a valid DP Account No", CacheManager.AppConstants.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        cmbDPAccNo.Focus();
                        return;
                    }
                    _transferObj.InvDPAccNo = cmbDPAccNo.Text;
                    // The DP account number is sent in both InvDPAccNo and InvBankAccNo.
                    _transferObj.InvBankAccNo = cmbDPAccNo.Text;
                    _transferObj.DPID = cmbDPId.Text;
                    _transferObj.TransactionType = "WTDRFRBEN";
                }
                if (cmbFrom.Text == COLLATERAL && cmbTo.Text == OTHER_DP_ACC)
                {
                    if (cmbDPId.Text == "")
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Choose a valid DP ID", CacheManager.AppConstants.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        cmbDPId.Focus();
                        return;
                    }
                    if (cmbDPAccNo.Text == "")
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Choose a valid DP Account No", CacheManager.AppConstants.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        cmbDPAccNo.Focus();
                        return;
                    }
                    _transferObj.InvDPAccNo = cmbDPAccNo.Text;
                    _transferObj.InvBankAccNo = cmbDPAccNo.Text;
                    _transferObj.DPID = cmbDPId.Text;
                    _transferObj.TransactionType = "WTDRFRPOA";
                }

                long _result = 0;
                // TryParse leaves _result at 0 when EditValue does not parse as a whole number. A
                // decimal such as "12.5" also gives 0, and that zero is sent as the quantity.
                // EditValue must be non-null, or ToString throws and the catch only logs.
                long.TryParse(qtbQty.EditValue.ToString(), out _result);
                _transferObj.ClientID = StatementHeader.ClientID;
                // Broker account fields are never filled from this screen; they always carry the
                // single-space placeholder.
                _transferObj.BrokerBankAccNo = " ";
                _transferObj.BrokerDPAccNo = " ";
                _transferObj.TradingCode = txtSymbol.Text;
                _transferObj.Quantity = _result;
                // A new transfer starts with response code 0 and an empty message for the host to
                // fill in.
                _transferObj.ResponseCode = 0;
                _transferObj.ResponseMessage = "";
                // This uses the same cache lookup as refresh; an unknown GroupID throws here, and
                // the catch only logs, so no transfer is sent.
                _transferObj.GroupType = CacheManager.CacheManager.ApplicationCache.MarginGroupInfoCacheDict[StatementHeader.GroupID].MarginGroupNo;
                _transferObj.APITopic = "STOCKTRQ";
                UIManagerTransactions transaction = new UIManagerTransactions();
                transaction.RequestObject = _transferObj;
                // No list is passed for a transfer, so the host has no list to add rows to for
                // this request, and the grid keeps the rows from the last query.
                transaction.DataBinding = null;
                transaction.RequestType = m_sRequestType;
                transaction.UniqueRequestID = UtilitiesBase.GetUniqueNumber();
                // The request is fully built before confirmation, and nothing is sent unless the
                // user answers Yes. ProcessCompleted is raised without a null check, so with no
                // subscriber the resulting exception is only logged.
                if (CacheManager.CacheManager.CustomMessageBox.Show(this, "Are you sure you want to Transfer", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                {
                    // Uses BookType.STOCK_TRANSFER rather than the header's book type, which is
                    // how the host tells a submitted transfer from a refresh query.
                    ProcessCompleted(transaction, new ProgressChangedEventArgs((int)BookType.STOCK_TRANSFER, new object()));
                }

            }
            catch (Exception ex) { Log4FenbeNor.LogError(ex.ToString()); }
        }

        /// <summary>
        /// When e.Row is null, for example when the selection is cleared, nothing is changed, and
        /// the symbol and quantity keep their previous values.
        /// </summary>
        private void txGridStockTransfer_SelectionChanged(object sender, GridRowEventArgs e)
        {
            try
            {
                Row _row = e.Row;
                if (_row != null)
                {
                    // The INSCode cell text becomes the symbol, and Submit sends it as
                    // TradingCode.
                    txtSymbol.Text = _row["INSCode"].Text;
                    // The prefilled quantity is the amount available to withdraw from the pool
                    // currently chosen in From: AvlWithDrawBEN for Collateral, AvlWithDrawPOA for
                    // Demat. Changing From later does not update it until the selection changes
                    // again.
                    if (cmbFrom.Text.ToLower() == COLLATERAL.ToLower())
                    {
                        if (_row["AvlWithDrawBEN"].Value != null)
                        {
                            // GetDecimalValue turns the cell value into a decimal. qtbQty then
                            // holds it, and on submit it is parsed back to a long.
                            _selQty = CacheManager.CacheManager.GetDecimalValue(_row["AvlWithDrawBEN"].Value);
                            this.qtbQty.EditValue = _selQty;
                        }
                    }
                    else if (cmbFrom.Text.ToLower() == DEMAT.ToLower() && _row["AvlWithDrawPOA"].Value != null)
                    {
                        _selQty = CacheManager.CacheManager.GetDecimalValue(_row["AvlWithDrawPOA"].Value);
                        this.qtbQty.EditValue = _selQty;
                    }

                }

            }
            catch (Exception ex) { Log4FenbeNor.LogError(ex.ToString()); }
        }
        /// <summary>
        /// The last quantity filled in from a row; it is written only by the selection handler.
        /// </summary>
        private decimal _selQty;
        /// <summary>
        /// Called by the constructor for both DP lookups with cache manager lists; it is public, so
        /// the host can rebind either lookup to another list.
        /// </summary>
        public void BindControlDPInfo(TxLookUpEdit control, object DataSource)
        {

            // Sets up a search-as-you-type lookup with no header or footer. The popup is sized to
            // its content (PopupWidth 0 with BestFitResizePopup), and the edit box is hidden so
            // only listed values can be chosen. ForceInitialize applies these settings right away.
            control.Properties.NullText = string.Empty;
            control.Properties.DataSource = DataSource;
            control.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            control.Properties.PopupFormMinSize = new Size(10, 10);
            control.Properties.PopupWidth = 0;
            control.Properties.ShowFooter = false;
            control.Properties.ShowHeader = false;
            control.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
            control.Properties.AutoSearchColumnIndex = 0;
            control.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            control.Properties.ForceInitialize();
        }
        #endregion
        #region IPersistentWidget Members

        /// <summary>
        /// Deletes the per-workspace layout file, reloads the default layout and closes the hosting
        /// dock panel.
        /// </summary>
        public void RestoreIDefaultGridLayout()
        {
            try
            {
                // Without a workspace there is no per-workspace layout path, so both reset and
                // save do nothing.
                if (WorkspaceName == null)
                    return;
                // Deletes the saved workspace layout, then restores from the default layout file.
                // The hosting dock panel is closed so it reopens with the default layout.
                if (System.IO.File.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + txGridStockTransfer.LayoutFilePath))
                    System.IO.File.Delete(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + txGridStockTransfer.LayoutFilePath);
                // Reloads from StockTransfer.xml, not from the workspace file that was just
                // deleted.
                RestoreLayouts();
                // The type test is exact, so a panel of a class derived from DockPanel is not
                // closed. this.Parent must be non-null, or the access throws after the file is
                // already deleted and the layout reloaded, and the catch logs it.
                if (this.Parent.Parent != null && this.Parent.Parent.GetType().Equals(typeof(DockPanel)))
                    (this.Parent.Parent as DockPanel).Close();
            }
            catch (Exception ex) { Log4FenbeNor.LogError(ex.ToString()); }

        }

        /// <summary>
        /// Set by the host; while it is null, both SaveIGridLayout and RestoreIDefaultGridLayout
        /// return without doing anything.
        /// </summary>
        public string WorkspaceName
        { get; set; }

        /// <summary>
        /// Writes the grid layout to the workspace folder, creating the folder the first time.
        /// </summary>
        public void SaveIGridLayout()
        {
            try
            {
                if (WorkspaceName == null)
                    return;
                // Only a layout the user changed is written, and the flag is cleared afterwards so
                // the same layout is not saved or prompted for again.
                if (txGridStockTransfer.LayoutChanged)
                {
                    if (!Directory.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName)))
                        Directory.CreateDirectory(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName));

                    txGridStockTransfer.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + txGridStockTransfer.LayoutFilePath);
                    txGridStockTransfer.LayoutChanged = false;
                }
            }
            catch (Exception ex) { Log4FenbeNor.LogError(ex.ToString()); }
        }

        /// <summary>
        /// Always true for this control.
        /// </summary>
        public bool ShowGridLayoutContextMenu
        {
            get { return true; }
        }

        /// <summary>
        /// A fixed name the host can use to identify this widget type.
        /// </summary>
        public string WidgetClassName
        {
            get { return "STOCKTRANSFER"; }
        }

        /// <summary>
        /// This control has no symbol of its own to report, so it returns an empty string.
        /// </summary>
        public string WidgetClassUSymbol
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Rows are cleared before any prompt about the layout. Answering No rolls the grid back to
        /// the stored layout and drops the change.
        /// </summary>
        public void ResetData()
        {
            m_DataBind.Clear();
            txGridStockTransfer.DataSource = m_DataBind;
            if (txGridStockTransfer.LayoutChanged)
            {
                string caption = "Stock Transfer";
                // caption is passed by ref, so the helper can replace the default "Stock Transfer"
                // with text taken from the enclosing DockPanel.
                CacheManager.CacheManager.GetParentControlText(ref caption, this, typeof(DockPanel));

                string layoutText = CacheManager.CacheManager.LanguageResource.GetString("ALERTLAYOUTCHANGE");
                // This is the fallback text used when the resource key is missing.
                if (layoutText == null) layoutText = "Layout changed. Do you want to save the current layout";
                if (CacheManager.CacheManager.CustomMessageBox.Show(null, layoutText, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                {
                    // When WorkspaceName is null, SaveIGridLayout returns at once, so
                    // LayoutChanged stays true and the same prompt appears again on the next
                    // reset.
                    SaveIGridLayout();
                }
                else
                {
                    // Reloading from the layout file throws away the user's unsaved column changes
                    // before the flag is cleared.
                    this.RestoreLayouts();
                    txGridStockTransfer.LayoutChanged = false;
                }
            }
        }

        /// <summary>
        /// Hands the header's investor editor to the cache manager's retain routine for investor
        /// codes.
        /// </summary>
        public void InitializeControl()
        {
            CacheManager.CacheManager.ProcessRetainInvesterCode(StatementHeader.GetInvestorObject);
        }
        #region Internal Layout Operations
        public string UIMode
        {
            get { return _uiMode; }
            set { _uiMode = value; }
        }

        public string SyncLink
        {
            get { return _syncLink; }
            set { _syncLink = value; }
        }

        /// <summary>
        /// Internal layout is not persisted by this control; both SaveInternalLayout overloads
        /// return an empty string, and both LoadInternalLayout overloads do nothing.
        /// </summary>
        public string SaveInternalLayout()
        {
            return string.Empty;
        }

        public void LoadInternalLayout(string FileName)
        {

        }

        public void LoadInternalLayout(string FileName, params object[] Values)
        {
            return;
        }

        public string SaveInternalLayout(params object[] Values)
        {
            return string.Empty;
        }
        #endregion
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// DisposeAllChilds runs on every call, including when disposing is false, while the
        /// designer container is released only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child controls are released through the cache manager before the designer components
            // and the base class are disposed.
            CacheManager.CacheManager.DisposeAllChilds(this);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. It wires only the From and To SelectedIndexChanged handlers, Submit's
        /// Click and Load; the refresh, export, print, selection and print-page handlers are
        /// attached in the main constructor. qtbQty starts at 0 and accepts at most 7 characters,
        /// with a maximum value of Int32.MaxValue.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.cmbDPAccNo = new FenbeNor.BaseControls.Controls.TxLookUpEdit(this.components);
            this.cmbDPId = new FenbeNor.BaseControls.Controls.TxLookUpEdit(this.components);
            this.cmbTo = new FenbeNor.BaseControls.Controls.TxComboBox(this.components);
            this.cmbFrom = new FenbeNor.BaseControls.Controls.TxComboBox(this.components);
            this.headerOrderBookSettings1 = new FenbeNor.BaseUI.Common.HeaderOrderBookSettings();
            this.btnSubmit = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.txtSymbol = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.qtbQty = new FenbeNor.BaseControls.Controls.QuantityTextBox(this.components);
            this.lblTitle = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.txGridStockTransfer = new FenbeNor.BaseControls.Controls.TxGrid();
            this.StatementHeader = new FenbeNor.BaseUI.Common.StatementHeader();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layTitle = new DevExpress.XtraLayout.LayoutControlItem();
            this.layQty = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySymbol = new DevExpress.XtraLayout.LayoutControlItem();
            this.layFrom = new DevExpress.XtraLayout.LayoutControlItem();
            this.layTo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layDPId = new DevExpress.XtraLayout.LayoutControlItem();
            this.layDPAccNo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDPAccNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDPId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSymbol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.qtbQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txGridStockTransfer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySymbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDPId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDPAccNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.cmbDPAccNo);
            this.txLayoutControl1.Controls.Add(this.cmbDPId);
            this.txLayoutControl1.Controls.Add(this.cmbTo);
            this.txLayoutControl1.Controls.Add(this.cmbFrom);
            this.txLayoutControl1.Controls.Add(this.headerOrderBookSettings1);
            this.txLayoutControl1.Controls.Add(this.txtSymbol);
            this.txLayoutControl1.Controls.Add(this.qtbQty);
            this.txLayoutControl1.Controls.Add(this.lblTitle);
            this.txLayoutControl1.Controls.Add(this.txGridStockTransfer);
            this.txLayoutControl1.Controls.Add(this.StatementHeader);
            this.txLayoutControl1.Controls.Add(this.btnSubmit);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(678, 165, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(900, 400);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // cmbDPAccNo
            // 
            this.cmbDPAccNo.AllowNew = false;
            this.cmbDPAccNo.EnableAutoFocus = true;
            this.cmbDPAccNo.Location = new System.Drawing.Point(656, 363);
            this.cmbDPAccNo.Name = "cmbDPAccNo";
            this.cmbDPAccNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbDPAccNo.Properties.NullText = "";
            this.cmbDPAccNo.Size = new System.Drawing.Size(189, 20);
            this.cmbDPAccNo.StyleController = this.txLayoutControl1;
            this.cmbDPAccNo.TabIndex = 8;
            // 
            // cmbDPId
            // 
            this.cmbDPId.AllowNew = false;
            this.cmbDPId.EnableAutoFocus = true;
            this.cmbDPId.Location = new System.Drawing.Point(517, 363);
            this.cmbDPId.Name = "cmbDPId";
            this.cmbDPId.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbDPId.Properties.NullText = "";
            this.cmbDPId.Size = new System.Drawing.Size(135, 20);
            this.cmbDPId.StyleController = this.txLayoutControl1;
            this.cmbDPId.TabIndex = 7;
            // 
            // cmbTo
            // 
            this.cmbTo.Location = new System.Drawing.Point(404, 363);
            this.cmbTo.Name = "cmbTo";
            this.cmbTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbTo.Size = new System.Drawing.Size(109, 20);
            this.cmbTo.StyleController = this.txLayoutControl1;
            this.cmbTo.TabIndex = 6;
            this.cmbTo.SelectedIndexChanged += new System.EventHandler(this.cmbTo_SelectedIndexChanged);
            // 
            // cmbFrom
            // 
            this.cmbFrom.Location = new System.Drawing.Point(275, 363);
            this.cmbFrom.Name = "cmbFrom";
            this.cmbFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbFrom.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbFrom.Size = new System.Drawing.Size(125, 20);
            this.cmbFrom.StyleController = this.txLayoutControl1;
            this.cmbFrom.TabIndex = 5;
            this.cmbFrom.SelectedIndexChanged += new System.EventHandler(this.cmbFrom_SelectedIndexChanged);
            // 
            // headerOrderBookSettings1
            // 
            this.headerOrderBookSettings1.Location = new System.Drawing.Point(354, 21);
            this.headerOrderBookSettings1.MinimumSize = new System.Drawing.Size(121, 26);
            this.headerOrderBookSettings1.Name = "headerOrderBookSettings1";
            this.headerOrderBookSettings1.Size = new System.Drawing.Size(542, 50);
            this.headerOrderBookSettings1.TabIndex = 1;
            this.headerOrderBookSettings1.TabStop = false;
            // 
            // btnSubmit
            // 
            this.btnSubmit.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.btnSubmit.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.False;
            this.btnSubmit.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.False;
            this.btnSubmit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSubmit.Location = new System.Drawing.Point(849, 357);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(47, 26);
            this.btnSubmit.StyleController = this.txLayoutControl1;
            this.btnSubmit.TabIndex = 9;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // txtSymbol
            // 
            this.txtSymbol.EnableAutoFocus = true;
            this.txtSymbol.Location = new System.Drawing.Point(4, 363);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(171, 20);
            this.txtSymbol.StyleController = this.txLayoutControl1;
            this.txtSymbol.TabIndex = 3;
            // 
            // qtbQty
            // 
            this.qtbQty.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.qtbQty.EnableAutoFocus = true;
            this.qtbQty.Location = new System.Drawing.Point(179, 363);
            this.qtbQty.Name = "qtbQty";
            this.qtbQty.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.qtbQty.Properties.MaxLength = 7;
            this.qtbQty.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.qtbQty.Size = new System.Drawing.Size(92, 20);
            this.qtbQty.StyleController = this.txLayoutControl1;
            this.qtbQty.TabIndex = 4;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(4, 330);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(133, 13);
            this.lblTitle.StyleController = this.txLayoutControl1;
            this.lblTitle.TabIndex = 6;
            this.lblTitle.Text = "Transfer / Withdraw Shares";
            // 
            // txGridStockTransfer
            // 
            this.txGridStockTransfer.Appearance.HorizontalLines = true;
            this.txGridStockTransfer.Appearance.VerticalLines = true;
            this.txGridStockTransfer.DataConnection.AllowNew = false;
            this.txGridStockTransfer.EnableBaloonToolTip = true;
            this.txGridStockTransfer.EnableLayoutChangeNotification = false;
            this.txGridStockTransfer.EnableOneTimeSort = false;
            this.txGridStockTransfer.EnablePattrenNotification = false;
            this.txGridStockTransfer.EnableToolTip = false;
            this.txGridStockTransfer.ExportFieldDelimiter = ",";
            this.txGridStockTransfer.ExportFieldWrapper = "\"";
            this.txGridStockTransfer.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.ColumnSelect;
            this.txGridStockTransfer.HeaderAutoStrech = false;
            this.txGridStockTransfer.HideHeaderMenu = false;
            this.txGridStockTransfer.HideScroolBars = false;
            this.txGridStockTransfer.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.Fixed;
            this.txGridStockTransfer.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Color;
            this.txGridStockTransfer.Highlighting.Enabled = false;
            this.txGridStockTransfer.Highlighting.Fading = false;
            this.txGridStockTransfer.LayoutChanged = false;
            this.txGridStockTransfer.LayoutChangeWarningCaptionResID = null;
            this.txGridStockTransfer.LayoutChangeWarningResID = null;
            this.txGridStockTransfer.LayoutFilePath = null;
            this.txGridStockTransfer.Location = new System.Drawing.Point(4, 75);
            this.txGridStockTransfer.MatchType = FenbeNor.ObjectFactory.SearchMatchType.StartsWith;
            this.txGridStockTransfer.Name = "txGridStockTransfer";
            this.txGridStockTransfer.NotifyRowChange = false;
            this.txGridStockTransfer.RegularExpression = null;
            this.txGridStockTransfer.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.txGridStockTransfer.SearchField = null;
            this.txGridStockTransfer.ShowNegative = true;
            this.txGridStockTransfer.ShowZeroValue = true;
            this.txGridStockTransfer.Size = new System.Drawing.Size(892, 251);
            this.txGridStockTransfer.TabIndex = 2;
            this.txGridStockTransfer.Text = "txGrid1";
            this.txGridStockTransfer.Threadsafety.AsynchronousUpdates = false;
            this.txGridStockTransfer.TreatTabAsNextRowNavigation = false;
            // 
            // StatementHeader
            // 
            this.StatementHeader.ClientID = "";
            this.StatementHeader.GroupID = "";
            this.StatementHeader.Location = new System.Drawing.Point(4, 4);
            this.StatementHeader.MarginGroupNo = 0;
            this.StatementHeader.Name = "StatementHeader";
            this.StatementHeader.RequestBookType = FenbeNor.ObjectFactory.BookType.SERIES_SEARCH;
            this.StatementHeader.RequestObject = null;
            this.StatementHeader.RequestObjectType = FenbeNor.ObjectFactory.BookType.SERIES_SEARCH;
            this.StatementHeader.Size = new System.Drawing.Size(346, 67);
            this.StatementHeader.StatementMode = "Show Margin";
            this.StatementHeader.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layHeader,
            this.layoutControlItem2,
            this.layTitle,
            this.layQty,
            this.laySymbol,
            this.layFrom,
            this.layTo,
            this.layDPId,
            this.layDPAccNo,
            this.emptySpaceItem2,
            this.layoutControlItem1,
            this.emptySpaceItem4,
            this.emptySpaceItem5,
            this.layoutControlItem9});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(900, 400);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layHeader
            // 
            this.layHeader.Control = this.StatementHeader;
            this.layHeader.CustomizationFormText = "layHeader";
            this.layHeader.Location = new System.Drawing.Point(0, 0);
            this.layHeader.MaxSize = new System.Drawing.Size(350, 71);
            this.layHeader.MinSize = new System.Drawing.Size(350, 71);
            this.layHeader.Name = "layHeader";
            this.layHeader.Size = new System.Drawing.Size(350, 71);
            this.layHeader.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layHeader.Text = "layHeader";
            this.layHeader.TextSize = new System.Drawing.Size(0, 0);
            this.layHeader.TextToControlDistance = 0;
            this.layHeader.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.txGridStockTransfer;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 71);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(896, 255);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layTitle
            // 
            this.layTitle.Control = this.lblTitle;
            this.layTitle.CustomizationFormText = "layTitle";
            this.layTitle.Location = new System.Drawing.Point(0, 326);
            this.layTitle.Name = "layTitle";
            this.layTitle.Size = new System.Drawing.Size(896, 17);
            this.layTitle.Text = "layTitle";
            this.layTitle.TextSize = new System.Drawing.Size(0, 0);
            this.layTitle.TextToControlDistance = 0;
            this.layTitle.TextVisible = false;
            // 
            // layQty
            // 
            this.layQty.Control = this.qtbQty;
            this.layQty.CustomizationFormText = "Qty";
            this.layQty.Location = new System.Drawing.Point(175, 343);
            this.layQty.MaxSize = new System.Drawing.Size(96, 40);
            this.layQty.MinSize = new System.Drawing.Size(96, 40);
            this.layQty.Name = "layQty";
            this.layQty.Size = new System.Drawing.Size(96, 40);
            this.layQty.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layQty.Text = "Qty";
            this.layQty.TextLocation = DevExpress.Utils.Locations.Top;
            this.layQty.TextSize = new System.Drawing.Size(71, 13);
            // 
            // laySymbol
            // 
            this.laySymbol.Control = this.txtSymbol;
            this.laySymbol.CustomizationFormText = "Symbol";
            this.laySymbol.Location = new System.Drawing.Point(0, 343);
            this.laySymbol.MaxSize = new System.Drawing.Size(175, 40);
            this.laySymbol.MinSize = new System.Drawing.Size(175, 40);
            this.laySymbol.Name = "laySymbol";
            this.laySymbol.Size = new System.Drawing.Size(175, 40);
            this.laySymbol.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.laySymbol.Text = "Symbol";
            this.laySymbol.TextLocation = DevExpress.Utils.Locations.Top;
            this.laySymbol.TextSize = new System.Drawing.Size(71, 13);
            // 
            // layFrom
            // 
            this.layFrom.Control = this.cmbFrom;
            this.layFrom.CustomizationFormText = "From";
            this.layFrom.Location = new System.Drawing.Point(271, 343);
            this.layFrom.MaxSize = new System.Drawing.Size(129, 40);
            this.layFrom.MinSize = new System.Drawing.Size(129, 40);
            this.layFrom.Name = "layFrom";
            this.layFrom.Size = new System.Drawing.Size(129, 40);
            this.layFrom.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layFrom.Text = "From";
            this.layFrom.TextLocation = DevExpress.Utils.Locations.Top;
            this.layFrom.TextSize = new System.Drawing.Size(71, 13);
            // 
            // layTo
            // 
            this.layTo.Control = this.cmbTo;
            this.layTo.CustomizationFormText = "To";
            this.layTo.Location = new System.Drawing.Point(400, 343);
            this.layTo.MaxSize = new System.Drawing.Size(113, 40);
            this.layTo.MinSize = new System.Drawing.Size(113, 40);
            this.layTo.Name = "layTo";
            this.layTo.Size = new System.Drawing.Size(113, 40);
            this.layTo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layTo.Text = "To";
            this.layTo.TextLocation = DevExpress.Utils.Locations.Top;
            this.layTo.TextSize = new System.Drawing.Size(71, 13);
            // 
            // layDPId
            // 
            this.layDPId.Control = this.cmbDPId;
            this.layDPId.CustomizationFormText = "DP Id";
            this.layDPId.Location = new System.Drawing.Point(513, 343);
            this.layDPId.MaxSize = new System.Drawing.Size(139, 40);
            this.layDPId.MinSize = new System.Drawing.Size(139, 40);
            this.layDPId.Name = "layDPId";
            this.layDPId.Size = new System.Drawing.Size(139, 40);
            this.layDPId.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layDPId.Text = "DP Id";
            this.layDPId.TextLocation = DevExpress.Utils.Locations.Top;
            this.layDPId.TextSize = new System.Drawing.Size(71, 13);
            // 
            // layDPAccNo
            // 
            this.layDPAccNo.Control = this.cmbDPAccNo;
            this.layDPAccNo.CustomizationFormText = "DP Account No";
            this.layDPAccNo.Location = new System.Drawing.Point(652, 343);
            this.layDPAccNo.MaxSize = new System.Drawing.Size(193, 40);
            this.layDPAccNo.MinSize = new System.Drawing.Size(193, 40);
            this.layDPAccNo.Name = "layDPAccNo";
            this.layDPAccNo.Size = new System.Drawing.Size(193, 40);
            this.layDPAccNo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layDPAccNo.Text = "DP Account No";
            this.layDPAccNo.TextLocation = DevExpress.Utils.Locations.Top;
            this.layDPAccNo.TextSize = new System.Drawing.Size(71, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.btnSubmit;
            this.layoutControlItem9.ControlAlignment = System.Drawing.ContentAlignment.BottomLeft;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(845, 353);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(1, 1);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(51, 30);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "layoutControlItem9";
            this.layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextToControlDistance = 0;
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.headerOrderBookSettings1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(350, 17);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(546, 54);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(350, 0);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(546, 17);
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 383);
            this.emptySpaceItem5.MaxSize = new System.Drawing.Size(0, 13);
            this.emptySpaceItem5.MinSize = new System.Drawing.Size(10, 13);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(896, 13);
            this.emptySpaceItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem5.Text = "emptySpaceItem5";
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(845, 343);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(51, 10);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // StockTransfer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "StockTransfer";
            this.Size = new System.Drawing.Size(900, 400);
            this.Load += new System.EventHandler(this.StockTransfer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbDPAccNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDPId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSymbol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.qtbQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txGridStockTransfer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySymbol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDPId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDPAccNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
