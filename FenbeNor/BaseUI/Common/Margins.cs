/*
 * Shows a margins view in one of two modes, equity or debt, chosen by the name of the menu item
 * passed to the constructor. The view has a header for investor, product and refresh, a print and
 * export bar, a main margins grid and a collapsible short-sell grid. A refresh raises
 * OperationCompleted with a request that carries the two lists the grids are already bound to, so
 * returned rows fill the grids in place. Column captions show a bold total for each numeric
 * column, and these totals are redrawn when rows change. Layout edits set a shared
 * workspace-changed flag, and grid layouts are saved per workspace and restored from layout files
 * on creation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraBars.Docking;
using Dapfor.Net.Ui;
using FenbeNor.ObjectFactory;
using FenbeNor.BaseControls.Controls;
using FenbeNor.Utilities;
using FenbeNor.Interfaces;

namespace FenbeNor.BaseUI.Common
{
    public partial class Margins : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        /// <summary>
        /// Rows for the main grid, grdMargins. The full constructor replaces this list with the
        /// caller's DataSource, so the caller and this control share the same list.
        /// </summary>
        BindingList<BaseObject> m_DataBind = new BindingList<BaseObject>();
        /// <summary>
        /// Rows for the short-sell grid, grdSSMargins, used in both equity and debt mode. A refresh
        /// clears it and hands it to the request through DataSourceList.
        /// </summary>
        BindingList<BaseObject> EQMarginSSView = new BindingList<BaseObject>();
        /// <summary>
        /// Menu item name that selects the mode. Only "MNU_EQUITYMARGINS" and "MNU_DEBTMARGINS" are
        /// acted on, and anything else leaves both the layout restore and the refresh doing
        /// nothing.
        /// </summary>
        private string m_sRequestType;
        /// <summary>
        /// Request object from the caller. It is given to the header and copied into each refresh
        /// request.
        /// </summary>
        private BaseObject m_RequestObj;

        /// <summary>
        /// Raised on refresh with a UIManagerTransactions request as sender and a short status
        /// text. A refresh does nothing unless something has subscribed.
        /// </summary>
        public event OperationCompeled OperationCompleted;

        public string RequestType
        {
            get { return m_sRequestType; }
            set { m_sRequestType = value; }
        }
        public BaseObject RequestObject
        {
            get { return m_RequestObj; }
            set { m_RequestObj = value; }
        }

        /// <summary>
        /// Exposes the root layout control so callers can restore or save the arrangement of
        /// header, settings bar and grids.
        /// </summary>
        public TxLayoutControl Layoutcontrol
        {
            get { return txLayoutControl1; }
            set { txLayoutControl1 = value; }
        }

        /// <summary>
        /// Holds the collapsible "Short Sell View" group, assigned from laySSMarginView in
        /// InitControl, so callers can expand or collapse it.
        /// </summary>
        LayoutControlGroup _SSMarginView;

        public LayoutControlGroup SSMarginView
        {
            get { return _SSMarginView; }
            set { _SSMarginView = value; }
        }

        /// <summary>
        /// Forwards the client ID to the header control; this control keeps no copy.
        /// </summary>
        public void SetClientID(string _ClientID)
        {
            ObjmarginsHeader.ClientID = _ClientID;
        }

        /// <summary>
        /// Passes the refresh request on to the header control, which owns the refresh button.
        /// </summary>
        public void PerformRefreshClick()
        {
            ObjmarginsHeader.PerformRefreshClick();
        }

        /// <summary>
        /// The investor combo inside the header. Its Text is used for the print title and the CSV
        /// export, and its EditValue is set by the PreSet methods.
        /// </summary>
        public InvestorCombo GetInvestorObject
        {
            get
            {
                return ObjmarginsHeader.GetInvestorObject;
            }
        }

        /// <summary>
        /// Bold copy of the control's font at the same point size, used only to draw the
        /// column-caption totals.
        /// </summary>
        private readonly Font _summaryFont;

        /// <summary>
        /// Builds the control with no request type. RequestType stays null until a caller sets it,
        /// and RestoreLayouts reads it during InitControl.
        /// </summary>
        public Margins()
        {
            InitControl();
            _summaryFont = new Font(this.Font.FontFamily, Font.SizeInPoints, FontStyle.Bold);
        }

        /// <summary>
        /// Builds the control for a given menu item. The mode comes from e.Item.Name, the grids
        /// bind to DataSource and to the internal short-sell list, and the header gets the request
        /// object and a book type. Any exception is logged and leaves the control partly set up.
        /// </summary>
        public Margins(BindingList<BaseObject> DataSource, BaseObject RequestObject, ItemClickEventArgs e)
        {
            try
            {
                // Must run before InitControl, because InitControl calls RestoreLayouts, and that
                // method picks the layout files from RequestType.
                m_sRequestType = e.Item.Name;
                InitControl();
                _summaryFont = new Font(this.Font.FontFamily, this.Font.SizeInPoints, FontStyle.Bold);
                m_DataBind = DataSource;
                m_RequestObj = RequestObject;
                ObjmarginsHeader.RequestObject = m_RequestObj;
                // Binding the caller's list means rows the caller adds later show up in grdMargins
                // without another assignment.
                grdMargins.DataSource = m_DataBind;

                // Equity mode binds the short-sell grid and tells the header to request the EQMRGS
                // book. Only these two branches bind grdSSMargins, so any other request type
                // leaves it with no data source.
                if (m_sRequestType == "MNU_EQUITYMARGINS")
                {
                    grdSSMargins.DataSource = EQMarginSSView;
                    ObjmarginsHeader.RequestBoookType = BookType.EQMRGS;
                }
                // Debt mode uses the same short-sell list as equity; only the header's book type
                // is different.
                if (m_sRequestType == "MNU_DEBTMARGINS")
                {
                    grdSSMargins.DataSource = EQMarginSSView;
                    ObjmarginsHeader.RequestBoookType = BookType.DEBTMRGS;
                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Preselects an investor in the header. A null value is ignored, so the current selection
        /// stays as it is.
        /// </summary>
        public void PreSetInvestorID(object InvestorID)
        {
            if (InvestorID != null)
            {
                ObjmarginsHeader.GetInvestorObject.EditValue = InvestorID;
            }
        }

        /// <summary>
        /// Sets the investor and the product independently. Each one is written only when its
        /// argument is not null, so one of them can be changed without touching the other.
        /// </summary>
        public void PreSetInvAndProduct(object InvestorID, object Product)
        {
            if (InvestorID != null)
            {
                ObjmarginsHeader.GetInvestorObject.EditValue = InvestorID;
            }
            if (Product != null)
            {
                ObjmarginsHeader.SetProductObject.EditValue = Product;
            }
        }

        /// <summary>
        /// Forwards to the header's AutoRefresh and returns its result unchanged.
        /// </summary>
        public bool InvokeAutoRefresh()
        {
            return ObjmarginsHeader.AutoRefresh();
        }

        /// <summary>
        /// Adjusts a newly added row. InitControl only removes this handler and never adds it, so
        /// it has no effect while that stays so.
        /// </summary>
        void grdMargins_RowAdded(object sender, GridRowEventArgs e)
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
        /// Restores the header's own layout control from an XML file. Failures such as a missing or
        /// malformed file are logged and not rethrown.
        /// </summary>
        public void RestoreRefreshHeaderLayout(string FileName)
        {
            try
            {
                ObjmarginsHeader.LayoutControl.RestoreLayoutFromXml(FileName);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Same as RestoreRefreshHeaderLayout, but for the print and export settings bar.
        /// </summary>
        public void RestorePrintSettingHeaderLayout(string FileName)
        {
            try
            {
                headerOrderBookSettings1.LayoutControl.RestoreLayoutFromXml(FileName);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Restores the outer layout (header, settings bar, grids, short-sell group) from XML,
        /// logging any failure.
        /// </summary>
        public void RestoreMarginsLayout(string FileName)
        {
            try
            {
                Layoutcontrol.RestoreLayoutFromXml(FileName);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #region Private Methods

        /// <summary>
        /// Runs the designer setup, restores the saved grid layouts, then wires the events. All
        /// setup is inside one try, so an exception stops the remaining wiring and is only logged.
        /// </summary>
        private void InitControl()
        {
            try
            {
                // Must come first, because every control used below is created here.
                InitializeComponent();
                grdMargins.RowAdded -= new EventHandler<GridRowEventArgs>(grdMargins_RowAdded);
                RestoreLayouts();
                // Each named handler is removed before it is added, so the handler stays attached
                // once even if this wiring runs more than once. The lambdas below are added
                // without a matching removal.
                this.ObjmarginsHeader.OnRefreshClicked -= new ButtonClick(ObjmarginsHeader_OnRefreshClicked);
                this.ObjmarginsHeader.OnRefreshClicked += new ButtonClick(ObjmarginsHeader_OnRefreshClicked);
                this.grdMargins.PaintColumnCaption -= new EventHandler<PaintColumnCaptionEventArgs>(grdMargins_PaintColumnCaption);
                this.grdMargins.PaintColumnCaption += new EventHandler<PaintColumnCaptionEventArgs>(grdMargins_PaintColumnCaption);
                this.grdSSMargins.PaintColumnCaption -= new EventHandler<PaintColumnCaptionEventArgs>(grdSSMargins_PaintColumnCaption);
                this.grdSSMargins.PaintColumnCaption += new EventHandler<PaintColumnCaptionEventArgs>(grdSSMargins_PaintColumnCaption);
                this.headerOrderBookSettings1.OnExportButtonClicked -= new ButtonClick(headerOrderBookSettings1_OnExportButtonClicked);
                this.headerOrderBookSettings1.OnExportButtonClicked += new ButtonClick(headerOrderBookSettings1_OnExportButtonClicked);
                this.headerOrderBookSettings1.OnPrintButtonClicked -= new ButtonClick(headerOrderBookSettings1_OnPrintButtonClicked);
                this.headerOrderBookSettings1.OnPrintButtonClicked += new ButtonClick(headerOrderBookSettings1_OnPrintButtonClicked);
                grdMargins.PrintPage -= new EventHandler<PrintGridPageEventArgs>(OnPrintPage);
                grdMargins.PrintPage += new EventHandler<PrintGridPageEventArgs>(OnPrintPage);
                grdSSMargins.PrintPage -= new EventHandler<PrintGridPageEventArgs>(OnPrintPage);
                grdSSMargins.PrintPage += new EventHandler<PrintGridPageEventArgs>(OnPrintPage);
                // Publishes the designer's collapsible group through SSMarginView.
                _SSMarginView = laySSMarginView;
                // On add, remove, update or visibility change of a short-sell row, each summed
                // column is invalidated. This makes its caption repaint, and
                // grdSSMargins_PaintColumnCaption then works out the total again from the current
                // rows.
                grdSSMargins.RowAdded += (sender, e) =>
                {

                    // A grid with no header yet has no columns to refresh.
                    if (e.Grid.Headers.Count > 0)
                    {
                        foreach (Column column in e.Grid.Headers[0].Columns)
                        {
                            // These four text columns get no total in the caption handler, so they
                            // are left alone. The list has to match the filter in
                            // grdSSMargins_PaintColumnCaption.
                            if (column.Id != "ExDestination" && column.Id != "Series" && column.Id != "Segment" && column.Id != "DisplaySymbol")
                            {
                                column.Invalidate();
                            }
                        }
                    }
                };
                grdSSMargins.RowRemoving += (sender, e) =>
                {

                    if (e.Grid.Headers.Count > 0)
                    {
                        foreach (Column column in e.Grid.Headers[0].Columns)
                        {
                            if (column.Id != "ExDestination" && column.Id != "Series" && column.Id != "Segment" && column.Id != "DisplaySymbol")
                            {
                                column.Invalidate();
                            }
                        }
                    }
                };
                grdSSMargins.RowUpdated += (sender, e) =>
                {

                    if (e.Grid.Headers.Count > 0)
                    {
                        foreach (Column column in e.Grid.Headers[0].Columns)
                        {
                            if (column.Id != "ExDestination" && column.Id != "Series" && column.Id != "Segment" && column.Id != "DisplaySymbol")
                            {
                                column.Invalidate();
                            }
                        }
                    }
                };
                grdSSMargins.RowVisibilityChanged += (sender, e) =>
                {

                    if (e.Grid.Headers.Count > 0)
                    {
                        foreach (Column column in e.Grid.Headers[0].Columns)
                        {
                            if (column.Id != "ExDestination" && column.Id != "Series" && column.Id != "Segment" && column.Id != "DisplaySymbol")
                            {
                                column.Invalidate();
                            }
                        }
                    }
                };
                // The same refresh for the main grid. Here "Settlement" is also skipped, which
                // matches the extra exclusion in the summary branch of
                // grdMargins_PaintColumnCaption.
                grdMargins.RowAdded += (sender, e) =>
                {

                    if (e.Grid.Headers.Count > 0)
                    {
                        foreach (Column column in e.Grid.Headers[0].Columns)
                        {
                            if (column.Id != "ExDestination" && column.Id != "Series" && column.Id != "Segment" && column.Id != "DisplaySymbol" && column.Id != "Settlement")
                            {
                                column.Invalidate();
                            }
                        }
                    }
                };
                grdMargins.RowRemoving += (sender, e) =>
                {

                    if (e.Grid.Headers.Count > 0)
                    {
                        foreach (Column column in e.Grid.Headers[0].Columns)
                        {
                            if (column.Id != "ExDestination" && column.Id != "Series" && column.Id != "Segment" && column.Id != "DisplaySymbol" && column.Id != "Settlement")
                            {
                                column.Invalidate();
                            }
                        }
                    }
                };
                grdMargins.RowUpdated += (sender, e) =>
                {

                    if (e.Grid.Headers.Count > 0)
                    {
                        foreach (Column column in e.Grid.Headers[0].Columns)
                        {
                            if (column.Id != "ExDestination" && column.Id != "Series" && column.Id != "Segment" && column.Id != "DisplaySymbol" && column.Id != "Settlement")
                            {
                                column.Invalidate();
                            }
                        }
                    }
                };
                grdMargins.RowVisibilityChanged += (sender, e) =>
                {

                    if (e.Grid.Headers.Count > 0)
                    {
                        foreach (Column column in e.Grid.Headers[0].Columns)
                        {
                            if (column.Id != "ExDestination" && column.Id != "Series" && column.Id != "Segment" && column.Id != "DisplaySymbol" && column.Id != "Settlement")
                            {
                                column.Invalidate();
                            }
                        }
                    }
                };

                // Any appearance or column change on the main grid (added, moved, removed,
                // resized, shown or hidden, restyled) goes to a handler that only sets the shared
                // workspace-changed flag.
                grdMargins.AppearanceChanged -= new EventHandler<EventArgs>(grdMargins_AppearanceChanged);
                grdMargins.AppearanceChanged += new EventHandler<EventArgs>(grdMargins_AppearanceChanged);
                grdMargins.ColumnAdded -= new EventHandler<GridColumnEventArgs>(grdMargins_ColumnAdded);
                grdMargins.ColumnAdded += new EventHandler<GridColumnEventArgs>(grdMargins_ColumnAdded);
                grdMargins.ColumnAppearanceChanged -= new EventHandler<GridColumnEventArgs>(grdMargins_ColumnAppearanceChanged);
                grdMargins.ColumnAppearanceChanged += new EventHandler<GridColumnEventArgs>(grdMargins_ColumnAppearanceChanged);
                grdMargins.ColumnMoved -= new EventHandler<GridColumnEventArgs>(grdMargins_ColumnMoved);
                grdMargins.ColumnMoved += new EventHandler<GridColumnEventArgs>(grdMargins_ColumnMoved);
                grdMargins.ColumnRemoved -= new EventHandler<GridColumnEventArgs>(grdMargins_ColumnRemoved);
                grdMargins.ColumnRemoved += new EventHandler<GridColumnEventArgs>(grdMargins_ColumnRemoved);
                grdMargins.ColumnVisibilityChanged -= new EventHandler<GridColumnEventArgs>(grdMargins_ColumnVisibilityChanged);
                grdMargins.ColumnVisibilityChanged += new EventHandler<GridColumnEventArgs>(grdMargins_ColumnVisibilityChanged);
                grdMargins.ColumnWidthChanged -= new EventHandler<GridColumnEventArgs>(grdMargins_ColumnWidthChanged);
                grdMargins.ColumnWidthChanged += new EventHandler<GridColumnEventArgs>(grdMargins_ColumnWidthChanged);

                // The same set of change notifications for the short-sell grid, each one also only
                // setting the flag.
                grdSSMargins.AppearanceChanged -= new EventHandler<EventArgs>(grdSSMargins_AppearanceChanged);
                grdSSMargins.AppearanceChanged += new EventHandler<EventArgs>(grdSSMargins_AppearanceChanged);
                grdSSMargins.ColumnAdded -= new EventHandler<GridColumnEventArgs>(grdSSMargins_ColumnAdded);
                grdSSMargins.ColumnAdded += new EventHandler<GridColumnEventArgs>(grdSSMargins_ColumnAdded);
                grdSSMargins.ColumnAppearanceChanged -= new EventHandler<GridColumnEventArgs>(grdSSMargins_ColumnAppearanceChanged);
                grdSSMargins.ColumnAppearanceChanged += new EventHandler<GridColumnEventArgs>(grdSSMargins_ColumnAppearanceChanged);
                grdSSMargins.ColumnMoved -= new EventHandler<GridColumnEventArgs>(grdSSMargins_ColumnMoved);
                grdSSMargins.ColumnMoved += new EventHandler<GridColumnEventArgs>(grdSSMargins_ColumnMoved);
                grdSSMargins.ColumnRemoved -= new EventHandler<GridColumnEventArgs>(grdSSMargins_ColumnRemoved);
                grdSSMargins.ColumnRemoved += new EventHandler<GridColumnEventArgs>(grdSSMargins_ColumnRemoved);
                grdSSMargins.ColumnVisibilityChanged -= new EventHandler<GridColumnEventArgs>(grdSSMargins_ColumnVisibilityChanged);
                grdSSMargins.ColumnVisibilityChanged += new EventHandler<GridColumnEventArgs>(grdSSMargins_ColumnVisibilityChanged);
                grdSSMargins.ColumnWidthChanged -= new EventHandler<GridColumnEventArgs>(grdSSMargins_ColumnWidthChanged);
                grdSSMargins.ColumnWidthChanged += new EventHandler<GridColumnEventArgs>(grdSSMargins_ColumnWidthChanged);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Sets the process-wide CacheManager flag that marks the workspace as edited. It does not
        /// save anything itself, and every handler down to grdMargins_AppearanceChanged does the
        /// same.
        /// </summary>
        void grdSSMargins_ColumnWidthChanged(object sender, GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }

        void grdSSMargins_ColumnVisibilityChanged(object sender, GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }

        void grdSSMargins_ColumnRemoved(object sender, GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }

        void grdSSMargins_ColumnMoved(object sender, GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }

        void grdSSMargins_ColumnAppearanceChanged(object sender, GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }

        void grdSSMargins_ColumnAdded(object sender, GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }

        void grdSSMargins_AppearanceChanged(object sender, EventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }

        void grdMargins_ColumnWidthChanged(object sender, GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }

        void grdMargins_ColumnVisibilityChanged(object sender, GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }

        void grdMargins_ColumnRemoved(object sender, GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }

        void grdMargins_ColumnMoved(object sender, GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }

        void grdMargins_ColumnAppearanceChanged(object sender, GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }

        void grdMargins_ColumnAdded(object sender, GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }

        void grdMargins_AppearanceChanged(object sender, EventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }

        /// <summary>
        /// Loads each grid's saved layout for the current mode, then makes both column header
        /// panels tall enough for a caption line and a total line. Each grid is restored only if
        /// its layout file exists; otherwise it keeps the designer layout.
        /// </summary>
        private void RestoreLayouts()
        {
            try
            {
                String fileName;
                // RequestType is trimmed here, while the constructor and the refresh handler
                // compare m_sRequestType without trimming.
                if (RequestType.Trim() == "MNU_EQUITYMARGINS")
                {
                    fileName = CacheManager.CacheManager.GetLayoutFileName("EquityMarginsHeader.xml");
                    if (System.IO.File.Exists(fileName))
                    {
                        // After the file is loaded, ShowNegative is forced to false, replacing the
                        // designer's true. Named settings for the grid are then applied, and
                        // finally the merged columns are rebuilt.
                        grdMargins.RestoreLayout(fileName);
                        grdMargins.ShowZeroValue = true;
                        grdMargins.ShowNegative = false;
                        CacheManager.CacheManager.ApplyGridSettings(grdMargins, "EquityMargins", true);
                        // Building the merged columns also clears LayoutChanged, so changes made
                        // by loading the file are not reported as user edits.
                        CreateEQMarginMergeColumn();
                    }

                    fileName = CacheManager.CacheManager.GetLayoutFileName("EquityMarginsSSHeader.xml");
                    if (System.IO.File.Exists(fileName))
                    {
                        grdSSMargins.RestoreLayout(fileName);
                        grdSSMargins.ShowZeroValue = true;
                        grdSSMargins.ShowNegative = false;
                        CacheManager.CacheManager.ApplyGridSettings(grdSSMargins, "EquitySSMargins", true);
                        CreateEQMarginSSMergeColumn();
                    }

                }


                // Debt mode reads its own main-grid file, DebtMarginsHeader.xml, but takes the
                // short-sell layout from the same EquityMarginsSSHeader.xml and "EquitySSMargins"
                // settings that equity mode uses.
                if (RequestType.Trim() == "MNU_DEBTMARGINS")
                {
                    fileName = CacheManager.CacheManager.GetLayoutFileName("DebtMarginsHeader.xml");
                    if (System.IO.File.Exists(fileName))
                    {
                        grdMargins.RestoreLayout(fileName);
                        grdMargins.ShowZeroValue = true;
                        grdMargins.ShowNegative = false;
                        CacheManager.CacheManager.ApplyGridSettings(grdMargins, "DebtMargins", true);
                        CreateDEBTMarginMergeColumn();
                    }

                    fileName = CacheManager.CacheManager.GetLayoutFileName("EquityMarginsSSHeader.xml");
                    if (System.IO.File.Exists(fileName))
                    {
                        grdSSMargins.RestoreLayout(fileName);
                        grdSSMargins.ShowZeroValue = true;
                        grdSSMargins.ShowNegative = false;
                        CacheManager.CacheManager.ApplyGridSettings(grdSSMargins, "EquitySSMargins", true);
                        CreateEQMarginSSMergeColumn();
                    }
                }

                 // The header panel height is 5.5 times the caption font size in points, cut to an
                 // int. For example, 8.25 pt gives 45.375, which becomes 45 px, and the caption
                 // handlers split this height into a caption half and a total half.
                 Header header = grdMargins.Headers[0];
                 if (header != null)
                 {
                    header.ColumnPanelHeight = (int)(header.Appearance.ColumnCaptionFont.SizeInPoints * 5.5);
                 }

                 header = grdSSMargins.Headers[0];
                if (header != null)
                {
                    header.ColumnPanelHeight = (int)(header.Appearance.ColumnCaptionFont.SizeInPoints * 5.5);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #region Summary

        /// <summary>
        /// Gets the margins summary.
        /// </summary>
        /// <param name="column">The column.</param>
        /// <returns></returns>
        private double GetMarginsSummary(Column column)
        {
            // Adds up one column over every row of grdMargins. An empty grid returns 0.
            double sum = 0;
            try
            {
                foreach (Row row in grdMargins.Rows)
                {
                    if (row != null)
                    {
                        // Only double and long fields are added up; rows whose field has another
                        // type count as nothing. For example, rows holding 1.5 (double) and 2
                        // (long) give 3.5.
                        if (row[column.Id].DataField.FieldType.Equals(typeof(double)))
                        {
                            sum += (double)row[column.Id].Value;
                        }
                        else if (row[column.Id].DataField.FieldType.Equals(typeof(long)))
                        {
                            sum += (long)row[column.Id].Value;
                        }
                    }
                }
            }
            catch
            {
            }
            // The empty catch wraps the whole loop, so the first failing row, for example a null
            // Value that cannot be unboxed, ends the sum early. The total up to that row is
            // returned.
            return sum;
        }

        /// <summary>
        /// Gets the SS margins summary.
        /// </summary>
        /// <param name="column">The column.</param>
        /// <returns></returns>
        private double GetSSMarginSummary(Column column)
        {
            // Same totalling as GetMarginsSummary, but over grdSSMargins rows, with the same early
            // stop on the first exception.
            double sum = 0;
            try
            {
                foreach (Row row in grdSSMargins.Rows)
                {
                    if (row != null)
                    {
                        if (row[column.Id].DataField.FieldType.Equals(typeof(double)))
                        {
                            sum += (double)row[column.Id].Value;
                        }
                        else if (row[column.Id].DataField.FieldType.Equals(typeof(long)))
                        {
                            sum += (long)row[column.Id].Value;
                        }
                    }
                }
            }
            catch
            {
            }
            return sum;
        }

        #endregion

        /// <summary>
        /// Draws a short-sell column caption in two parts: the normal caption painted at the top,
        /// and the column's bold total drawn right-aligned in the lower half.
        /// </summary>
        void grdSSMargins_PaintColumnCaption(object sender, PaintColumnCaptionEventArgs e)
        {
            try
            {
                // The column is found by hit-testing the bottom-left corner of the caption's
                // visible bounds. No column there gives null, and then only the default painting
                // runs.
                Column column = grdSSMargins.HitTests.ColumnTest(new Point(e.VisibleBounds.X, e.VisibleBounds.Bottom));
                if ((column != null) && (column.Id != "ExDestination" && column.Id != "Series" && column.Id != "Segment" && column.Id != "DisplaySymbol"))
                {
                    // Moving the caption text to the top center keeps it clear of the total drawn
                    // in the lower half. The change stays on the column, so later paints keep it.
                    column.Appearance.CaptionTextAlignment = ContentAlignment.TopCenter;
                }
                // The default painting runs first and Handled is then set, so the total is drawn
                // over it and the grid does not paint the caption again.
                e.PaintAll();
                e.Handled = true;
                // prepare settings for a summary we wish to show.
                Rectangle rect = e.VirtualBounds;
                // Takes the lower half of the caption area. For example, VirtualBounds with Y=0
                // and Height=45 give Y=21 and Height=22; the width is cut by 5 px so the
                // right-aligned text does not touch the edge.
                rect.Y += rect.Height / 2 - 1;
                rect.Height /= 2;

                rect.Width = rect.Width - 5;
                double _sum = 0;

                // Text columns get no total. The four Ids here match the ones skipped in the
                // short-sell row lambdas.
                if ((column != null) && (column.Id != "ExDestination" && column.Id != "Series" && column.Id != "Segment" && column.Id != "DisplaySymbol"))
                {
                    _sum = GetSSMarginSummary(column);
                    using (StringFormat format = new StringFormat())
                    {
                        format.Alignment = StringAlignment.Far;
                        format.FormatFlags = StringFormatFlags.NoWrap;
                        using (SolidBrush brush = new SolidBrush(column.Appearance.CaptionColor.ForeColor))
                        {
                            // A column with a TxCustomDataFormat uses that format's FormatString.
                            // Any other column falls back to the number format of the active
                            // language.
                            TxCustomDataFormat format1 = column.Format as TxCustomDataFormat;

                            if (format1 != null)
                            {
                                // A percent column whose total is exactly 0 shows a plain "0"
                                // instead of the formatted value.
                                if (format1.DataType == FenbeNorDataTypes.Percent && _sum == 0)
                                {
                                    e.Graphics.DrawString(string.Format("{0}", "0"), this._summaryFont, brush, rect, format);// Draw a summary.
                                }
                                else
                                {
                                    e.Graphics.DrawString(string.Format("{0}", _sum.ToString(format1.FormatString)), this._summaryFont, brush, rect, format);// Draw a summary.
                                }
                            }
                            else
                            {
                                e.Graphics.DrawString(string.Format("{0}", _sum.ToString(CacheManager.CacheManager.ActiveLanguage.NumberFormat)), this._summaryFont, brush, rect, format);// Draw a summary.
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
        /// Handles the PaintColumnCaption event of the grdMargins control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Dapfor.Net.Ui.PaintColumnCaptionEventArgs"/> instance containing the event data.</param>
        void grdMargins_PaintColumnCaption(object sender, PaintColumnCaptionEventArgs e)
        {
            try
            {
                // Same two-part caption painting for the main grid. Every column except the four
                // text Ids gets the top-center caption, but "Settlement" is also left without a
                // total, as the summary condition below shows.
                Column column = grdMargins.HitTests.ColumnTest(new Point(e.VisibleBounds.X, e.VisibleBounds.Bottom));
                if ((column != null) && (column.Id != "ExDestination" && column.Id != "Series" && column.Id != "Segment" && column.Id != "DisplaySymbol"))
                {
                    column.Appearance.CaptionTextAlignment = ContentAlignment.TopCenter;
                }
                e.PaintAll();
                e.Handled = true;
                // prepare settings for a summary we wish to show.
                Rectangle rect = e.VirtualBounds;
                rect.Y += rect.Height / 2 - 1;
                rect.Height /= 2;

                rect.Width = rect.Width - 5;
                double _sum = 0;

                // This extra "Settlement" exclusion matches the one in the grdMargins row lambdas.
                if ((column != null) && (column.Id != "ExDestination" && column.Id != "Series" && column.Id != "Segment" && column.Id != "DisplaySymbol" && column.Id != "Settlement"))
                {
                    _sum = GetMarginsSummary(column);
                    using (StringFormat format = new StringFormat())
                    {
                        format.Alignment = StringAlignment.Far;
                        format.FormatFlags = StringFormatFlags.NoWrap;
                        using (SolidBrush brush = new SolidBrush(column.Appearance.CaptionColor.ForeColor))
                        {
                            TxCustomDataFormat format1 = column.Format as TxCustomDataFormat;

                            if (format1 != null)
                            {
                                if (format1.DataType == FenbeNorDataTypes.Percent && _sum == 0)
                                {
                                    e.Graphics.DrawString(string.Format("{0}", "0"), this._summaryFont, brush, rect, format);// Draw a summary.
                                }
                                else
                                {
                                    e.Graphics.DrawString(string.Format("{0}", _sum.ToString(format1.FormatString)), this._summaryFont, brush, rect, format);// Draw a summary.
                                }
                            }
                            else
                            {
                                e.Graphics.DrawString(string.Format("{0}", _sum.ToString(CacheManager.CacheManager.ActiveLanguage.NumberFormat)), this._summaryFont, brush, rect, format);// Draw a summary.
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
        /// Empties both bound lists, rebinds the grids to them, and then, if either grid layout was
        /// edited, asks the user whether to keep the change.
        /// </summary>
        public void ResetData()
        {
            // Clearing in place keeps the same list objects. These are the objects the next
            // refresh passes on, and m_DataBind is also the caller's DataSource list.
            m_DataBind.Clear();
            grdMargins.DataSource = m_DataBind;
            EQMarginSSView.Clear();
            grdSSMargins.DataSource = EQMarginSSView;

            if (grdSSMargins.LayoutChanged || grdMargins.LayoutChanged)
            {
                String strCaption = "";

                // Any request type other than equity is titled "Debt Margins".
                if (m_sRequestType == "MNU_EQUITYMARGINS")
                {
                    strCaption = "Equity Margins";
                }
                else
                {
                    strCaption = "Debt Margins";
                }

                // The caption is passed by ref, so the helper may replace it with the text of an
                // enclosing DockPanel.
                CacheManager.CacheManager.GetParentControlText(ref strCaption, this, typeof(DockPanel));

                 String strAlert = null;
                 strAlert = CacheManager.CacheManager.LanguageResource.GetString("ALERTLAYOUTCHANGE");
                 // A fixed English prompt is used when the language resource has no
                 // ALERTLAYOUTCHANGE entry.
                 if (strAlert == null)
                 {
                     strAlert = "Layout changed. Do you want to save the current layout";
                 }

                 // Yes saves the edited layouts to the workspace. No reloads the saved layouts and
                 // clears both flags, so the question is not asked again for the same edits.
                 if (CacheManager.CacheManager.CustomMessageBox.Show(null, strAlert,  strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                 {
                     SaveGridLayout();
                 }
                 else
                 {
                     RestoreLayouts();
                     grdMargins.LayoutChanged = false;
                     grdSSMargins.LayoutChanged = false;
                 }
            }
        }

        /// <summary>
        /// Lets the CacheManager handle keeping the investor code in the header's investor combo.
        /// </summary>
        public void InitializeControl()
        {
            CacheManager.CacheManager.ProcessRetainInvesterCode(ObjmarginsHeader.GetInvestorObject);

        }

        /// <summary>
        /// The IPersistentWidget internal-layout members do nothing here. They return an empty
        /// string or ignore their arguments, and the grid layouts go through SaveGridLayout and
        /// RestoreLayouts.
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
        }

        public string SaveInternalLayout(params object[] Values)
        {
            return string.Empty;
        }

        private string _uiMode;
        public string UIMode
        {
            get
            {
                return _uiMode;
            }
            set
            {
                _uiMode = value;
            }
        }

        private string _syncLink;
        public string SyncLink
        {
            get
            {
                return _syncLink;
            }
            set
            {
                _syncLink = value;
            }
        }
        #endregion

        #region Grid Merge Columns

        /// <summary>
        /// Applies the "EquityMargin" merged-column set to the main grid's first header. It then
        /// clears LayoutChanged so that this change, made by the program, is not offered for
        /// saving.
        /// </summary>
        private void CreateEQMarginMergeColumn()
        {
            try
            {
                Header header = grdMargins.Headers[0];
                CacheManager.CacheManager.ApplyMergedColumn(header, "EquityMargin");
                grdMargins.LayoutChanged = false;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Debt version of CreateEQMarginMergeColumn, using the "DebtMargin" set.
        /// </summary>
        private void CreateDEBTMarginMergeColumn()
        {
            try
            {
                Header header = grdMargins.Headers[0];
                CacheManager.CacheManager.ApplyMergedColumn(header, "DebtMargin");
                grdMargins.LayoutChanged = false;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Applies the "EquityMarginShortSell" set to the short-sell grid in both modes and clears
        /// that grid's LayoutChanged.
        /// </summary>
        private void CreateEQMarginSSMergeColumn()
        {
            try
            {
                Header header = grdSSMargins.Headers[0];
                CacheManager.CacheManager.ApplyMergedColumn(header, "EquityMarginShortSell");
                grdSSMargins.LayoutChanged = false;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

        #region Button Click

        /// <summary>
        /// Sets up both grids for landscape printing with the column header repeated on each page
        /// and no row selector, then shows a print preview for each visible grid.
        /// </summary>
        void headerOrderBookSettings1_OnPrintButtonClicked(object sender, EventArgs e)
        {
            try
            {
                this.grdMargins.PrintSettings.PageSettings.Landscape = true;
                this.grdMargins.PrintSettings.PrintHeader = true;
                this.grdMargins.PrintSettings.RepeatHeader = true;
                this.grdMargins.PrintSettings.PrintRowSelector = false;
                this.grdMargins.PrintSettings.RepeatRowSelector = false;

                this.grdSSMargins.PrintSettings.PageSettings.Landscape = true;
                this.grdSSMargins.PrintSettings.PrintHeader = true;
                this.grdSSMargins.PrintSettings.RepeatHeader = true;
                this.grdSSMargins.PrintSettings.PrintRowSelector = false;
                this.grdSSMargins.PrintSettings.RepeatRowSelector = false;

                // One dialog is shown up to twice: the main grid first, then the short-sell grid.
                // The second preview opens only after the first has been closed.
                using (PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog())
                {
                    // Only grids whose Visible is true get a preview, so when neither is visible
                    // no dialog appears.
                    if (grdMargins.Visible)
                    {
                        printPreviewDialog.Document = grdMargins.PrintDocument;
                        printPreviewDialog.ShowDialog(this);
                    }

                    if (grdSSMargins.Visible)
                    {
                        printPreviewDialog.Document = grdSSMargins.PrintDocument;
                        printPreviewDialog.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Page decoration for both grids. It draws a title in the top margin and the trader, time
        /// and page count in the bottom margin, in grey menu-font text.
        /// </summary>
        private void OnPrintPage(object sender, PrintGridPageEventArgs e)
        {
            // The title band runs from the top of the page down to the top margin, across the
            // margin width.
            Rectangle rect = new Rectangle(e.MarginBounds.X, e.PageBounds.Y, e.MarginBounds.Width,
                e.MarginBounds.Y - e.PageBounds.Y);

            using (StringFormat format = new StringFormat())
            {
                // Inflate(0, -10) takes 10 px off both the top and the bottom. With Far line
                // alignment, the title then sits 10 px above the printed area.
                rect.Inflate(0, -10);
                format.LineAlignment = StringAlignment.Far;
                format.Alignment = StringAlignment.Center;
                String sParent = Parent.Parent != null ? Parent.Parent.Text : string.Empty;
                // The title is the grandparent's text followed by "Statement for" and the investor
                // text. When the investor text equals the user's office ID, the name is left out.
                sParent = string.Concat(sParent, " ", string.Format("Statement for {0}", ((GetInvestorObject.Text == CacheManager.CacheManager.UserContext.OfficeID) ? string.Empty : GetInvestorObject.Text)));
                e.Graphics.DrawString(sParent, SystemFonts.MenuFont, SystemBrushes.GrayText, rect, format);
            }
            // The footer band runs from the bottom margin to the bottom of the page. It is also
            // inset 10 px, and its text is aligned to the top of the band.
            Rectangle rect1 = new Rectangle(e.MarginBounds.X, e.MarginBounds.Bottom, e.MarginBounds.Width,
                                       e.PageBounds.Bottom - e.MarginBounds.Bottom);
            using (StringFormat format = new StringFormat())
            {
                rect1.Inflate(0, -10);
                format.LineAlignment = StringAlignment.Near;
                format.Alignment = StringAlignment.Center;
                // Three lines: the user code, the current local time and "Page n of m", all taken
                // from the print event.
                e.Graphics.DrawString(string.Format("Trader ID : {0}\nDateTime : {1}\nPage {2} of {3}",
                    CacheManager.CacheManager.UserContext.UserCode, DateTime.Now.ToString(), e.PageNumber, e.PagesCount),
                    SystemFonts.MenuFont, SystemBrushes.GrayText, rect1, format);
            }
        }

        /// <summary>
        /// Exports the main grid only to a CSV file chosen by the user. The short-sell grid is not
        /// exported.
        /// </summary>
        void headerOrderBookSettings1_OnExportButtonClicked(object sender, EventArgs e)
        {
            try
            {
                string filename = null;
                string DocName = CacheManager.CacheManager.LanguageResource.GetString("STOCKTRANSFEREXPORT");
                SaveFileDialog diag = new SaveFileDialog();
                diag.Title = DocName;
                diag.Filter = "Text CSV (*.CSV)|*.csv";
                diag.FilterIndex = 0;
                // The flag stays set while the modal dialog is open and is cleared right after it
                // closes.
                CacheManager.CacheManager.IsDockPanelPopupMenuShown = true;
                diag.ShowDialog(this);
                CacheManager.CacheManager.IsDockPanelPopupMenuShown = false;
                // A cancelled dialog leaves FileName empty, so the check below skips the export.
                filename = diag.FileName.ToString();

                if (!string.IsNullOrEmpty(filename))
                {
                    // The name is lower-cased and searched for ".csv" anywhere in it. For example,
                    // "report" becomes "report.csv", while "a.csv.bak" is left as it is.
                    if (!filename.ToLower().Contains(".csv"))
                        filename += ".csv";
                    // The last export argument is the investor text when the combo is visible, and
                    // otherwise the logged-in user code.
                    if (GetInvestorObject.Visible)
                        grdMargins.ExportToCSV(filename, true, true, GetInvestorObject.Text);
                    else
                        grdMargins.ExportToCSV(filename, true, true, CacheManager.CacheManager.UserContext.UserCode);
                }


            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Builds a margin request for the current mode and hands it to OperationCompleted
        /// subscribers. With no subscriber, or with an unknown request type, nothing happens, and
        /// the bound lists are not cleared either.
        /// </summary>
        void ObjmarginsHeader_OnRefreshClicked(object sender, EventArgs e)
        {
            try
            {
                if (OperationCompleted != null)
                {
                    if (m_sRequestType == "MNU_EQUITYMARGINS")
                    {
                        UIManagerTransactions Requtst = new UIManagerTransactions();
                        Requtst.RequestObject = m_RequestObj;
                        // Both lists are cleared before being handed over, so the grids empty at
                        // once and then fill as the request writes results into the same bound
                        // lists.
                        m_DataBind.Clear();
                        EQMarginSSView.Clear();
                        Requtst.DataBinding = m_DataBind;
                        Requtst.RequestType = m_sRequestType;
                        // The short-sell list goes through DataSourceList, while the main list
                        // goes through DataBinding.
                        Requtst.DataSourceList.Add(EQMarginSSView);
                        // Each refresh gets a new unique number from UtilitiesBase, so replies can
                        // be matched to this request.
                        Requtst.UniqueRequestID = Utilities.UtilitiesBase.GetUniqueNumber();
                        // The request itself is passed as the event's sender argument.
                        OperationCompleted(Requtst, "Equity Margin Requested");
                    }
                    // The debt branch builds the same request as the equity branch; only the
                    // status text it raises is different.
                    if (m_sRequestType == "MNU_DEBTMARGINS")
                    {
                        UIManagerTransactions Requtst = new UIManagerTransactions();
                        Requtst.RequestObject = m_RequestObj;
                        m_DataBind.Clear();
                        EQMarginSSView.Clear();
                        Requtst.DataBinding = m_DataBind;
                        Requtst.RequestType = m_sRequestType;
                        Requtst.DataSourceList.Add(EQMarginSSView);
                        Requtst.UniqueRequestID = Utilities.UtilitiesBase.GetUniqueNumber();
                        OperationCompleted(Requtst, "Debt Margin Requested");
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion

        #region IPersistent Members


        public string WorkspaceName
        {
            get;
            set;
        }

        /// <summary>
        /// The widget class name is the menu item name, so the equity and debt views are told apart
        /// as two widget classes.
        /// </summary>
        public string WidgetClassName
        {
            get { return m_sRequestType; }
        }


        /// <summary>
        /// Returns an empty string; this widget has no symbol.
        /// </summary>
        public string WidgetClassUSymbol
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// IPersistentWidget entry point that just calls RestoreDefaultGridLayout.
        /// </summary>
        public void RestoreIDefaultGridLayout()
        {
            RestoreDefaultGridLayout();
        }

        /// <summary>
        /// Deletes both grids' saved layout files from the active workspace, reloads the layouts,
        /// and closes the hosting DockPanel.
        /// </summary>
        public void RestoreDefaultGridLayout()
        {
            try
            {
                // The file path is the active workspace layout folder joined directly to the
                // grid's LayoutFilePath, with no separator added.
                if (System.IO.File.Exists(CacheManager.CacheManager.GetActiveWSLayoutPath + grdMargins.LayoutFilePath))
                {
                    File.Delete(CacheManager.CacheManager.GetActiveWSLayoutPath + grdMargins.LayoutFilePath);
                }

                if (System.IO.File.Exists(CacheManager.CacheManager.GetActiveWSLayoutPath + grdSSMargins.LayoutFilePath))
                {
                    File.Delete(CacheManager.CacheManager.GetActiveWSLayoutPath + grdSSMargins.LayoutFilePath);
                }

                // With the workspace files gone, RestoreLayouts reads the files given by
                // GetLayoutFileName.
                RestoreLayouts();

                // The panel is closed only when the grandparent's type is exactly DockPanel; a
                // subclass does not match the Equals check.
                if (Parent.Parent != null && Parent.Parent.GetType().Equals(typeof(DockPanel)))
                {
                    (Parent.Parent as DockPanel).Close();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// IPersistentWidget entry point that just calls SaveGridLayout.
        /// </summary>
        public void SaveIGridLayout()
        {
            SaveGridLayout();
        }

        /// <summary>
        /// Writes each edited grid layout into the current workspace's layout folder, then clears
        /// both LayoutChanged flags.
        /// </summary>
        public void SaveGridLayout()
        {
            try
            {
                // With no workspace name, the method returns before clearing the flags, so the
                // edits still count as unsaved.
                if (WorkspaceName == null)
                {
                    return;
                }

                // The folder is created only when at least one grid has something to save.
                if (grdSSMargins.LayoutChanged || grdMargins.LayoutChanged)
                {
                    if (!Directory.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName)))
                    {
                        Directory.CreateDirectory(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName));
                    }
                }

                if (grdMargins.LayoutChanged)
                {
                    grdMargins.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) +
                                          grdMargins.LayoutFilePath);
                }
                // The flag is cleared whether or not a save happened. A SaveLayout exception skips
                // this line, because the catch ends the method.
                grdMargins.LayoutChanged = false;


                if (grdSSMargins.LayoutChanged)
                {
                    grdSSMargins.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) +
                                            grdSSMargins.LayoutFilePath);
                }
                grdSSMargins.LayoutChanged = false;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Always true, so the grid layout context menu is offered for this widget.
        /// </summary>
        public bool ShowGridLayoutContextMenu
        {
            get { return true; }
        }

        #endregion
    }
}
