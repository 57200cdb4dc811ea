/*
 * Shows a cash statement: a property grid with the cash summary, a detail grid grouped by section
 * status, and a statement header where the user picks a client and triggers refreshes. A header
 * refresh clears both bound lists and raises ProcessCompleted with a UIManagerTransactions object
 * that carries m_DataBind and _cashStatement, so the subscriber can fill them. Any change to
 * m_DataBind takes its first item as the summary: its dates rewrite three row captions and it
 * becomes the property grid's selection, switched onto the UI thread. Only the constructor that
 * takes a data source wires all of this up, while the parameterless one just builds the designer
 * controls. The detail grid layout is read from configuration at construction and saved per
 * workspace through the IPersistentWidget members.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Accounting;
using FenbeNor.Utilities;
using FenbeNor.CacheManager;
using FenbeNor.Interfaces;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using FenbeNor.BaseControls.Controls;
using Dapfor.Net.Ui;

namespace FenbeNor.BaseUI.Common
{
    public partial class CashStatement : DevExpress.XtraEditors.XtraUserControl,IPersistentWidget
    {
        /// <summary>
        /// Detail rows for grdCashDetails; the same list is handed to the request as ParamObject,
        /// so the grid shows whatever the request handler adds to it.
        /// </summary>
        private BindingList<BaseObject> _cashStatement = new BindingList<BaseObject>();
        /// <summary>
        /// Row captions read from the restored summary layout in InitGrids, before DoUpdateDate
        /// replaces them with dated text.
        /// </summary>
        private string strPreSettlementDate = string.Empty;
        private string strOpeningClearedCashDate = string.Empty;
        private string strClosingClearedCashDate = string.Empty;
        /// <summary>
        /// Filled on each header refresh with the client ID and the group combo text, then sent as
        /// the Tag of the withdrawal link raised from the free cash row.
        /// </summary>
        AccoutingQueryRequest AccQryReq = new AccoutingQueryRequest();

        /// <summary>
        /// Signature used to re-invoke DoUpdateDate on the UI thread.
        /// </summary>
        private delegate void UpdateDate(CashStament ObjData);
        /// <summary>
        /// Raised on refresh with the request transaction; ProgressPercentage carries the header's
        /// RequestObjectType cast to int.
        /// </summary>
        public event System.ComponentModel.ProgressChangedEventHandler ProcessCompleted;
        public event ItemClickEventHandler CashLinkClicked;
        /// <summary>
        /// Summary list supplied by the caller; only its first item is read, and it is expected to
        /// be a CashStament.
        /// </summary>
        private BindingList<BaseObject> m_DataBind = null;
        private BaseObject m_RequestObj = null;
        private string m_sRequestType;
        /// <summary>
        /// Set to true once a request goes out; while false, CustomDrawRowValueCell blanks zero
        /// values so an empty summary shows no zeros.
        /// </summary>
        private bool _IsReqSent = false;
        private readonly System.Drawing.Font _summaryFont;

        public bool IsReqSent
        {
            get
            {
                return _IsReqSent;
            }
            set
            {
                _IsReqSent = value;
            }
        }

        public string RequestType
        {
            get
            {
                return m_sRequestType;
            }
            set
            {
                m_sRequestType = value;
            }
        }

        /// <summary>
        /// Restores the header's inner layout from the XML file; unlike RestoreLayout it has no
        /// try/catch, so a bad file throws to the caller.
        /// </summary>
        public void StatementHeaderSettings(string FileName)
        {
            statementHeader1.LayoutControl.RestoreLayoutFromXml(FileName);
        }

        #region Constructor

        public CashStatement()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Restores the outer layout from XML; any failure is logged and the current layout stays.
        /// </summary>
        public void RestoreLayout(string FileName)
        {
            try
            {
                txLayoutControl1.RestoreLayoutFromXml(FileName);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// The order matters: the request type is read from e before the controls exist, InitGrids
        /// needs the designer controls, and the header events are wired last. Any exception,
        /// including one from a null e, is logged and leaves the control partly set up.
        /// </summary>
        public CashStatement(BindingList<BaseObject> DataSource, BaseObject RequestObject, ItemClickEventArgs e)
        {
            try
            {
                _IsReqSent = false;
                m_sRequestType = e.Item.Name;

                InitializeComponent();

                InitGrids();
                ProcessResources();

                // Removing each handler before adding it keeps exactly one subscription per event.
                statementHeader1.OnRefreshClicked -= new ButtonClick(statementHeader1_OnRefreshClicked);
                statementHeader1.OnRefreshClicked += new ButtonClick(statementHeader1_OnRefreshClicked);
                statementHeader1.RefreshButtonClicked -= new ButtonClick(statementHeader1_RefreshButtonClicked);
                statementHeader1.RefreshButtonClicked += new ButtonClick(statementHeader1_RefreshButtonClicked);

                // For MNU_CASH the caller's lists are stored and the summary shows an empty
                // CashStament, so its rows are visible before any data arrives.
                if (e.Item.Name == "MNU_CASH")
                {
                    _cashStatement.Clear();
                    m_RequestObj = RequestObject;
                    m_DataBind = DataSource;
                    grdCashDetails.DataSource = _cashStatement;
                    propGrdCashSummary.SelectedObject = null;
                    propGrdCashSummary.SelectedObject = new CashStament();
                    statementHeader1.RequestObjectType = BookType.CASHSTATEMENT;
                }

                // Same remove-then-add pattern, so one change to the list triggers one summary
                // update.
                m_DataBind.ListChanged -= new System.ComponentModel.ListChangedEventHandler(m_DataBind_ListChanged);
                m_DataBind.ListChanged += new System.ComponentModel.ListChangedEventHandler(m_DataBind_ListChanged);
                // With wrapping and vertical auto-size, a long disclaimer grows the label's height
                // instead of being cut off.
                lblDisclaimer.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                lblDisclaimer.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion

        #region Invoke Request

        /// <summary>
        /// Returns whatever the header's AutoRefresh reports.
        /// </summary>
        public bool InvokeAutoRefresh()
        {
            return statementHeader1.AutoRefresh();
        }

        #endregion

        /// <summary>
        /// With no investor selected the summary is cleared first; the full reset runs in every
        /// case.
        /// </summary>
        private void statementHeader1_RefreshButtonClicked(object sender, EventArgs e)
        {
            if (statementHeader1.GetInvestorObject.EditValue == null)
            {
                SetDataObject(null);
            }

            ResetData();
        }

        #region Process Requests

        /// <summary>
        /// Sets up both grids from configuration files and cached grid settings. If the English
        /// resource file is missing it returns after only the margin button and theme handler are
        /// set, leaving the detail grid without its settings, grouping and group painting.
        /// </summary>
        private void InitGrids()
        {
            GridSettingsMaster objGridSettings = new GridSettingsMaster();
            try
            {
                statementHeader1.ShowMarginButton(false);
                LookAndFeel.StyleChanged += new EventHandler(LookAndFeel_StyleChanged);
                
                if (!System.IO.File.Exists(Application.StartupPath + "\\CFG\\Language\\English.Resources"))
                    return;

                if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\CFG\\Layout\\" + "\\" + "Grid_CashSummary.xml"))
                {
                    propGrdCashSummary.RestoreLayoutFromXml(System.Windows.Forms.Application.StartupPath + "\\CFG\\Layout\\" + "\\" + "Grid_CashSummary.xml");
                    propGrdCashSummary.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
                    propGrdCashSummary.OptionsBehavior.Editable = false;
                }

                // The named rows exist only when a layout was restored, so the captions are read
                // only in that case.
                if (propGrdCashSummary.Rows.Count > 0)
                {
                    // Image 0 of the shared collection marks the free cash row, which is the row
                    // MouseClick treats as a link.
                    propGrdCashSummary.ImageList = this.MySharedImageCollection;
                    propGrdCashSummary.Rows["rowFreeCash"].Properties.ImageIndex = 0;

                    strPreSettlementDate = propGrdCashSummary.Rows["rowPreSettlement"].Properties.Caption;
                    strOpeningClearedCashDate = propGrdCashSummary.Rows["rowOpeningClearedCash"].Properties.Caption;
                    strClosingClearedCashDate = propGrdCashSummary.Rows["rowClosingClearedCash"].Properties.Caption;
                }

                propGrdCashSummary.CustomDrawRowValueCell -= new DevExpress.XtraVerticalGrid.Events.CustomDrawRowValueCellEventHandler(propGrdCashSummary_CustomDrawRowValueCell);
                propGrdCashSummary.CustomDrawRowValueCell += new DevExpress.XtraVerticalGrid.Events.CustomDrawRowValueCellEventHandler(propGrdCashSummary_CustomDrawRowValueCell);
                
                    // Cached settings are applied after the saved layout is restored, and merged
                    // columns are applied only when that layout file exists.
                    objGridSettings = CacheManager.CacheManager.GetGridSettings("Grid_CashDetails");
                    string lstQueueFile = CacheManager.CacheManager.GetLayoutFileName("Grid_CashDetails.xml");
                    if (File.Exists(lstQueueFile))
                    {
                        grdCashDetails.RestoreLayout(lstQueueFile, null);
                        CreateMergeGridColumn();
                    }

                    grdCashDetails.ColumnSettings = objGridSettings.ColumnSettings;
                    grdCashDetails.GridSettings = objGridSettings.GridHeaderSettings;
                    grdCashDetails.PattrenHighlightSettings = objGridSettings.PattrenSettings;
                    grdCashDetails.ShowZeroValue = true;
                    grdCashDetails.ShowNegative = objGridSettings.ShowNegative;
                    grdCashDetails.HeaderAutoStrech = objGridSettings.HeaderAutoStrech;
                    grdCashDetails.UpdateHeaderSettings();

                    // The application-wide fonts win only when both are set; otherwise both fonts
                    // come from the grid settings.
                    if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null && CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                    {
                        foreach (Header head in grdCashDetails.Headers)
                        {
                            head.Appearance.RowFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                            head.Appearance.ColumnCaptionFont = CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                        }
                    }
                    else
                    {
                        foreach (Header head in grdCashDetails.Headers)
                        {
                            head.Appearance.RowFont = objGridSettings.GridFont;
                            head.Appearance.ColumnCaptionFont = objGridSettings.GridHeaderFont;
                        }
                    }

                    // Rows are grouped by SectionStatus in ascending order. The group panel has
                    // zero height and the column cannot be re-sorted, so the grouping stays fixed;
                    // PaintGroupRow then draws a total on each group row.
                    grdCashDetails.Headers[0].AdjustColumns(true, true);
                    grdCashDetails.Headers[0].Configurable = false;
                    grdCashDetails.RowAdded += new EventHandler<GridRowEventArgs>(OnGrid_RowAdded);
                    grdCashDetails.Headers[0].GroupingEnabled = true;
                    grdCashDetails.Headers[0].GroupPanelHeight = 0;
                    grdCashDetails.Headers[0]["SectionStatus"].Grouped = true;
                    grdCashDetails.Headers[0]["SectionStatus"].SortDirection = SortDirection.Ascending;
                    grdCashDetails.Headers[0]["SectionStatus"].Sortable = false;
                    grdCashDetails.PaintGroupRow -= new System.EventHandler<Dapfor.Net.Ui.PaintGroupRowEventArgs>(grdCashDetails_PaintGroupRow);
                    grdCashDetails.PaintGroupRow += new System.EventHandler<Dapfor.Net.Ui.PaintGroupRowEventArgs>(grdCashDetails_PaintGroupRow);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                objGridSettings = null;
            }
        }

        /// <summary>
        /// Parses the current theme's grid theme name case-insensitively into a known grid theme. A
        /// name that is not in the enum makes Enum.Parse throw, which is logged and leaves the
        /// theme unchanged; with no current theme YellowNight is used.
        /// </summary>
        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            try
            {
                if (CacheManager.CacheManager.CurrentTheme != null)
                {
                    Dapfor.Net.Theming.KnownTheme objKnownTheme = (Dapfor.Net.Theming.KnownTheme)Enum.Parse(typeof(Dapfor.Net.Theming.KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                    grdCashDetails.Theme = Dapfor.Net.Theming.Theme.FromKnownTheme(objKnownTheme);
                }
                else
                    grdCashDetails.Theme = Dapfor.Net.Theming.Theme.YellowNight;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Each added row can widen content, so every column is re-fitted, but only while the grid
        /// is visible.
        /// </summary>
        private void OnGrid_RowAdded(object sender, Dapfor.Net.Ui.GridRowEventArgs e)
        {
            try
            {
                if (grdCashDetails.Visible)
                {
                    foreach (Dapfor.Net.Ui.Column col in grdCashDetails.Headers[0].Columns)
                    {
                        col.Adjust(true, true);
                    }
                }
            }

            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Fires on any change to the list, including the Clear done on refresh. When the first
        /// item is not a CashStament, objDt is null: the captions stay unchanged and
        /// SetDataObject(null) empties the summary.
        /// </summary>
        private void m_DataBind_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            try
            {
                if (m_DataBind.Count > 0)
                {
                    object objData = m_DataBind[0];

                    if (objData != null)
                    {
                        CashStament objDt = objData as CashStament;

                        DoUpdateDate(objDt);

                        SetDataObject(objDt);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Invoke is synchronous, so when this returns on a worker thread the captions are already
        /// updated on the UI thread.
        /// </summary>
        private void DoUpdateDate(CashStament ObjData)
        {
            if (InvokeRequired)
            {
                Invoke(new UpdateDate(DoUpdateDate), new object[] { ObjData });
                return;
            }

            if (ObjData != null)
            {
                // Server dates are converted to local time and shown as dd/MM/yyyy; pre-settlement
                // uses PreviousSYPDate, while both cleared-cash rows use CurrentSYPDate.
                propGrdCashSummary.Rows["rowPreSettlement"].Properties.Caption = "Pre-Settlement Balance as on date " + CacheManager.CacheManager.ConvertServerDateToLocal(ObjData.PreviousSYPDate, null).ToString("dd/MM/yyyy");
                propGrdCashSummary.Rows["rowOpeningClearedCash"].Properties.Caption = "Opening Cleared Cash as of date " + CacheManager.CacheManager.ConvertServerDateToLocal(ObjData.CurrentSYPDate, null).ToString("dd/MM/yyyy");
                propGrdCashSummary.Rows["rowClosingClearedCash"].Properties.Caption = "Closing Cleared Cash as of date " + CacheManager.CacheManager.ConvertServerDateToLocal(ObjData.CurrentSYPDate, null).ToString("dd/MM/yyyy");
            }
        }

        /// <summary>
        /// Assigns the property grid's selection, marshalled to the UI thread when called from
        /// another thread, then fits the columns; null clears the summary.
        /// </summary>
        private void SetDataObject(object Data)
        {
            MethodInvoker mi = null;

            try
            {
                if (InvokeRequired)
                {
                    if (mi == null)
                    {
                        mi = delegate()
                        {
                            propGrdCashSummary.SelectedObject = Data;
                        };
                    }
                    Invoke(mi);
                }
                else
                {
                    propGrdCashSummary.SelectedObject = Data;
                }

                propGrdCashSummary.BestFit();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Works only when something handles ProcessCompleted, and sender must be an
        /// AccoutingQueryRequest or the cast throws and the error is logged. Both lists are cleared
        /// before they are handed over, so the handler fills them from empty. Setting _IsReqSent
        /// makes zero values visible from then on.
        /// </summary>
        private void statementHeader1_OnRefreshClicked(object sender, EventArgs e)
        {
            try
            {
                SetDataObject(null);

                if (ProcessCompleted != null)
                {
                    _IsReqSent = true;
                    FenbeNor.ObjectFactory.UIManagerTransactions objUM = new UIManagerTransactions();
                    objUM.RequestObject = (AccoutingQueryRequest)sender;
                    m_DataBind.Clear();
                    _cashStatement.Clear();
                    objUM.DataBinding = m_DataBind;
                    objUM.RequestType = m_sRequestType;
                    objUM.ParamObject = _cashStatement;
                    objUM.UniqueRequestID = UtilitiesBase.GetUniqueNumber();

                    // Kept for the free cash link, which forwards this object as its Tag.
                    AccQryReq.ClientID = (sender as FenbeNor.ObjectFactory.Accounting.AccoutingQueryRequest).ClientID;
                    AccQryReq.APITopic = statementHeader1.GroupCombo.Text;
                    ProcessCompleted(objUM, new System.ComponentModel.ProgressChangedEventArgs((int)statementHeader1.RequestObjectType, new object()));
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion

        /// <summary>
        /// A left click on the row named rowFreeCash (compared without case) raises CashLinkClicked
        /// with a new bar item named MNU_CASHWITHDRAWAL tagged with AccQryReq. If the investor box
        /// is blank, an error message is shown instead.
        /// </summary>
        private void propGrdCashSummary_MouseClick(object sender, MouseEventArgs e)
        {
            bool bSetValue = true;
            if (statementHeader1.GetInvestorObject.Text.Trim() == string.Empty)
                bSetValue = false;
            if (e.Button == MouseButtons.Left)
            {
                DevExpress.XtraVerticalGrid.Rows.BaseRow objRow = propGrdCashSummary.CalcHitInfo(new System.Drawing.Point(e.X, e.Y)).Row;
                if (objRow != null && objRow.Name.ToLower() == "rowFreeCash".ToLower())
                {
                    if (bSetValue)
                    {
                        BarButtonItem barItem = new BarButtonItem();
                        ItemClickEventArgs itmClkArs = new ItemClickEventArgs(barItem, null);
                        itmClkArs.Item.Name = "MNU_CASHWITHDRAWAL";
                        itmClkArs.Item.Tag = AccQryReq;
                        CashLinkClicked(sender, itmClkArs);
                    }
                    else
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Please Enter the Investor ID", "Investor ID", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Applies the merged-column settings stored under CashStatement, then clears LayoutChanged
        /// so this setup is not treated as a user change that SaveGridLayout would write.
        /// </summary>
        private void CreateMergeGridColumn()
        {
            Header HeaderInformation = grdCashDetails.Headers[0];
            CacheManager.CacheManager.ApplyMergedColumn(HeaderInformation, "CashStatement");
            grdCashDetails.LayoutChanged = false;
        }

        /// <summary>
        /// Paints the group row as usual, then draws the sum of NetReceiveOrPay over the group's
        /// children, centred in that column's cell. Each child value must be a boxed double for the
        /// cast. For children 1500.5 and -200 it draws 1,300.50; nothing is drawn when the cell has
        /// no visible area.
        /// </summary>
        private void grdCashDetails_PaintGroupRow(object sender, Dapfor.Net.Ui.PaintGroupRowEventArgs e)
        {
            string strNetOfCashField = "NetReceiveOrPay";
            
            if (e != null)
            {
                e.Text = e.Value.ToString();
            }

            e.PaintAll();
            e.Handled = true;
            Cell objCell = e.Row[strNetOfCashField];
            System.Drawing.Rectangle objRect = objCell.VirtualBounds;
            if (objRect.Width > 0 && objRect.Height > 0)
            {
                double sumOfValue = 0;
                foreach (Row item in e.Row.Children)
                {
                    double itemValue = (double)item[strNetOfCashField].Value;
                    sumOfValue = sumOfValue + itemValue;
                }


                using (System.Drawing.StringFormat strFormat = new System.Drawing.StringFormat())
                {
                    strFormat.Alignment = System.Drawing.StringAlignment.Center;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                    using (System.Drawing.Brush forceBrush = new System.Drawing.SolidBrush(e.Appearance.ForeColor))
                    {
                        e.Graphics.DrawString(string.Format("{0:#,#0.00}", sumOfValue), e.Font, forceBrush, objCell.VirtualBounds, strFormat);
                    }
                }
            }
        }

        /// <summary>
        /// Takes the disclaimer from the CASH_DISCLAIM resource and uses built-in text when that
        /// key is missing. With no language resource loaded, the designer's placeholder text stays.
        /// </summary>
        private void ProcessResources()
        {
            try
            {
                string strString = null;
                if (CacheManager.CacheManager.LanguageResource != null)
                {
                    strString = CacheManager.CacheManager.LanguageResource.GetString("CASH_DISCLAIM");
                    if (strString != null)
                    {
                        lblDisclaimer.Text = strString;
                    }
                    else
                    {
                        lblDisclaimer.Text = "***Balances reflected may not be correct when End of the Day process is running." +
                             "\nKindly refer to News panel for schedule of EOD process.";
                    }
                }         
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Before a request is sent, values that parse to zero, or do not parse at all (TryParse
        /// leaves 0), are drawn blank; for example 0.00 shows as empty. After a request, zeros are
        /// shown.
        /// </summary>
        private void propGrdCashSummary_CustomDrawRowValueCell(object sender, DevExpress.XtraVerticalGrid.Events.CustomDrawRowValueCellEventArgs e)
        {
            try
            {
                if (e.CellValue == null)
                    return;
                if (!_IsReqSent)
                {
                    double dbCellValue = 0;
                    double.TryParse(e.CellValue.ToString(), out dbCellValue);
                    if (dbCellValue == 0)
                        e.CellText = string.Empty;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Does nothing without a workspace. The layout is written to the workspace layout folder
        /// plus LayoutFilePath only when it changed, creating the folder if needed, and the change
        /// flag is cleared either way.
        /// </summary>
        public void SaveGridLayout()
        {
            try
            {
                if (WorkspaceName == null)
                    return;

                if (grdCashDetails.LayoutChanged)
                {
                    if (!System.IO.Directory.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName)))
                    {
                        System.IO.Directory.CreateDirectory(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName));
                    }

                    grdCashDetails.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + grdCashDetails.LayoutFilePath);
                }

                grdCashDetails.LayoutChanged = false;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Deletes the saved workspace layout file, then closes the hosting dock panel when the
        /// grandparent is exactly a DockPanel. Errors, such as a missing parent, are logged.
        /// </summary>
        public void RestoreDefaultGridLayout()
        {
            try
            {
                if (WorkspaceName == null)
                    return;

                if (System.IO.File.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + grdCashDetails.LayoutFilePath))
                {
                    System.IO.File.Delete(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + grdCashDetails.LayoutFilePath);
                }

                if (this.Parent.Parent != null && this.Parent.Parent.GetType().Equals(typeof(DevExpress.XtraBars.Docking.DockPanel)))
                    (this.Parent.Parent as DevExpress.XtraBars.Docking.DockPanel).Close();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        public string WorkspaceName { get; set; }

        #region IPersistentWidget Members

        /// <summary>
        /// The request type taken from the menu item that opened the control.
        /// </summary>
        public string WidgetClassName
        {
            get { return m_sRequestType; }
        }

        public string WidgetClassUSymbol 
        {
            get { return string.Empty; }
        }

        public void RestoreIDefaultGridLayout()
        {
            RestoreDefaultGridLayout();
        }

        public void SaveIGridLayout()
        {
            SaveGridLayout();
        }

        public bool ShowGridLayoutContextMenu
        {
            get { return false; }
        }

        #endregion


        /// <summary>
        /// Returns the control to its empty state: zeros are blanked again, the detail list is
        /// emptied and rebound, and the summary is cleared.
        /// </summary>
        public void ResetData()
        {
            _IsReqSent = false;
            _cashStatement.Clear();
            grdCashDetails.DataSource = _cashStatement;
            SetDataObject(null);
            grdCashDetails.LayoutChanged = false;
            if (grdCashDetails.LayoutChanged)
            {
                string strParentText = "Cash Statement";
                CacheManager.CacheManager.GetParentControlText(ref strParentText, this, typeof(DevExpress.XtraBars.Docking.DockPanel));
                if (CacheManager.CacheManager.CustomMessageBox.Show(this, "Layout changed. Do you want to save the current layout", strParentText, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    SaveGridLayout();
                }
                else
                    grdCashDetails.LayoutChanged = false;
            }
        }

        /// <summary>
        /// Passes the header's investor editor to the cache manager's ProcessRetainInvesterCode.
        /// </summary>
        public void InitializeControl()
        {
            FenbeNor.CacheManager.CacheManager.ProcessRetainInvesterCode(statementHeader1.GetInvestorObject);
        }

        #region IPersistentWidget Members


        /// <summary>
        /// The internal layout members keep no state: the save overloads return an empty string and
        /// the load overloads do nothing.
        /// </summary>
        public string SaveInternalLayout()
        {
            return string.Empty;
        }

        public void LoadInternalLayout(string FileName)
        {
           
        }
        #endregion

        public string UIMode { get; set; }

        public string SyncLink { get; set; }

        public void LoadInternalLayout(string FileName, params object[] Values)
        {
           
        }

        public string SaveInternalLayout(params object[] Values)
        {
            return string.Empty;
        }
    }
}
