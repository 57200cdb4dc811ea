/*
 * Shows a statement grid in one of three modes, chosen by the menu item name passed to the main
 * constructor: stock holdings (all, equity or debt), pay-in/pay-out grouped by exchange and
 * settlement, or depository holdings. The constructor stores that name as RequestType, calls
 * InitControl to build the children and wire events, then sets the header's request object and
 * book type and loads the mode's layout. A header refresh clears the bound list and raises
 * ProcessCompleted with a UIManagerTransactions holding that same list, which the listener fills.
 * Four money columns draw running totals inside their captions, and SELL or BUY cells raise
 * StockSellClicked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using DevExpress.XtraEditors;
using Dapfor.Net.Ui;
using FenbeNor.BaseControls.Controls;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraNavBar;
using System.Drawing.Printing;
using Dapfor.Net.Theming;
using FenbeNor.ObjectFactory.Accounting;
using DevExpress.XtraBars;
using System.IO;

namespace FenbeNor.BaseUI.Common
{
    public partial class StockStatement : XtraUserControl, IPersistentWidget
    {
        /// <summary>
        /// Designer-only constructor. It never sets _summaryFont or RequestType, so column totals
        /// and InitControl rely on the other constructor.
        /// </summary>
        public StockStatement()
        {
            InitializeComponent();
        }

        #region Private Member Variables

        /// <summary>
        /// The list the grid is bound to. Each of the three known modes replaces it with the
        /// caller's DataSource. The refresh handlers and ResetData clear it and rebind it, and the
        /// refresh hands the same instance to the request manager to fill, so the grid and the
        /// request share one list.
        /// </summary>
        BindingList<BaseObject> m_DataBind = new BindingList<BaseObject>();
        /// <summary>
        /// Holds the settings only while ApplySettings copies them onto the grid. That method sets
        /// it back to null at the end, so nothing else may read it afterwards.
        /// </summary>
        GridSettingsMaster m_GridSettingMaster = new GridSettingsMaster();
        /// <summary>
        /// The request passed to the main constructor and forwarded to the statement header. Later
        /// changes through RequestObject do not reach the header.
        /// </summary>
        private BaseObject m_RequestObj = null;
        /// <summary>
        /// The menu item name, for example "MNU_STOCK". The constructor, the refresh and
        /// ProcessInvokeOrderEntry compare it exactly. InitControl, RestoreLayouts and
        /// ShowGridLayoutContextMenu trim it first. It also serves as WidgetClassName.
        /// </summary>
        private string m_sRequestType = null;
        private Row Objselecteditem = null;
        /// <summary>
        /// A bold copy of the control font, used only to draw the caption totals. Only the main
        /// constructor creates it.
        /// </summary>
        private readonly Font _summaryFont;
        /// <summary>
        /// False means the next "STOCKSTMT" server push autosizes the columns. That push sets it to
        /// true, so later pushes skip the autosize until a refresh or ResetData clears it again.
        /// </summary>
        private bool _adjustRows;
        private string _uiMode;
        private string _syncLink;
        /// <summary>
        /// Column id of the market value total. The row-change handlers look it up upper-cased,
        /// while CacheManager_ServerDataRecived uses it as written.
        /// </summary>
        private string SummField = "BalanceMktValue";
        /// <summary>
        /// Column id of the unsettled-bought total, looked up upper-cased by the row-change
        /// handlers.
        /// </summary>
        private string SummField_BalanceUnderStlBought = "BalanceUnderStlBought";
        /// <summary>
        /// "EQUITY" or "DEBT" for the equity and debt menus, empty otherwise. While it is empty,
        /// each refresh clears the grid filter and the caption suffix through CreateFilter(null).
        /// </summary>
        private string _getProductFilterEnabled = string.Empty;
        #endregion

        #region Public Member Variables

        /// <summary>
        /// Raised by the header refresh with a UIManagerTransactions as sender. If nothing is
        /// attached, the refresh does not even clear the grid.
        /// </summary>
        public event ProgressChangedEventHandler ProcessCompleted;

        /// <summary>
        /// It will raised when the Full request come.
        /// </summary>
        public event OperationCompeled OperationCompleted;

        /// <summary>
        /// Raised with a new BarButtonItem whose Name is MNU_STOCKSELLORDERENTRY or
        /// MNU_STOCKBUYORDERENTRY and whose Tag is a StockStatementOE. A cell click passes the grid
        /// as sender, while ProcessInvokeOrderEntry passes this control.
        /// </summary>
        public event ItemClickEventHandler StockSellClicked;

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Properties

        /// <summary>
        /// Reads and writes only the field. It does not update statementHeader1.RequestObject,
        /// which keeps the value set in the constructor.
        /// </summary>
        public BaseObject RequestObject
        {
            get { return m_RequestObj; }
            set { m_RequestObj = value; }
        }

        /// <summary>
        /// Setting it does not rerun InitControl or any layout code. Only later calls such as
        /// RestoreLayouts or ShowGridLayoutContextMenu see the new value.
        /// </summary>
        public string RequestType
        {
            get { return m_sRequestType; }
            set { m_sRequestType = value; }
        }

        public string GetProductFilterEnabled
        {
            get { return _getProductFilterEnabled; }
            set { _getProductFilterEnabled = value; }
        }

        #endregion

        /// <summary>
        /// Restores the outer layout control from an XML file. The investor name label is set back
        /// to horizontal autosize after the restore, so the restored XML cannot leave it in another
        /// mode. Failures are logged and not thrown.
        /// </summary>
        public void RestoreLayout(string FileName)
        {
            try
            {
                txLayCont_StockStatement.RestoreLayoutFromXml(FileName);
                statementHeader1.GetInvestorName.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// A null id leaves the investor box as it is. Any other value is written to its EditValue.
        /// </summary>
        public void PreSetInvestorID(object InvestorID)
        {
            if (InvestorID != null)
            {
                statementHeader1.GetInvestorObject.EditValue = InvestorID;
            }
        }

        #region Initialize Controls

        /// <summary>
        /// Builds the child controls and wires all grid and header events. RequestType must be set
        /// before this runs: on null, Trim throws, and the catch logs the error and skips all of
        /// the wiring below it.
        /// </summary>
        void InitControl()
        {
            try
            {
                //Common UI Operations
                InitializeComponent();

                // The pay-in/pay-out layout groups rows by exchange, settlement date and
                // settlement number. The exchange column is grouped but hidden and locked, so it
                // shows only as group rows.
                if (RequestType.Trim() == "MNU_PAYINPAYOUT")
                {
                    string _GridLayoutFilePath = null;

                    _GridLayoutFilePath = @"PayInPayOutGridColumns.xml";
                    // The bare file name is resolved to a full path through GetLayoutFileName
                    // before the grid restores from it.
                    _GridLayoutFilePath = CacheManager.CacheManager.GetLayoutFileName(_GridLayoutFilePath);

                    this.txGridStockStatement.RestoreLayout(_GridLayoutFilePath);

                    // The grouping set here must come after the layout restore, because restoring
                    // the layout could replace the header settings.
                    this.txGridStockStatement.Headers[0].GroupingEnabled = true;
                    // A group panel height of zero keeps the grouping fixed by code, because the
                    // user has no panel to drag columns into or out of.
                    this.txGridStockStatement.Headers[0].GroupPanelHeight = 0;

                    this.txGridStockStatement.Headers[0]["ExDestination"].Grouped = true;
                    this.txGridStockStatement.Headers[0]["ExDestination"].Configurable = false;
                    this.txGridStockStatement.Headers[0]["ExDestination"].Visible = false;

                    this.txGridStockStatement.Headers[0]["SettleDateFormatted"].Grouped = true;
                    this.txGridStockStatement.Headers[0]["SettlementNo"].Grouped = true;

                    this.txGridStockStatement.Appearance.HorizontalLines = true;
                    this.txGridStockStatement.Appearance.HorizontalFullSizeLines = true;

                    // Each handler is removed before it is added, so running this setup again does
                    // not attach a second copy.
                    txGridStockStatement.RowExpansionChanging -= new EventHandler<GridRowExpansionEventArgs>(txGridStockStatement_RowExpansionChanging);
                    txGridStockStatement.RowExpansionChanging += new EventHandler<GridRowExpansionEventArgs>(txGridStockStatement_RowExpansionChanging);
                }

                // Holdings mode only restores its column layout here. The group combo, grid
                // settings and merged band are applied later by the constructor and by
                // RestoreLayouts.
                if (RequestType.Trim() == "MNU_MFDPHOLDINGSBOOK")
                {
                    string _GridLayoutFilePath = null;

                    _GridLayoutFilePath = @"MFDPHoldings.xml";
                    _GridLayoutFilePath = CacheManager.CacheManager.GetLayoutFileName(_GridLayoutFilePath);

                    this.txGridStockStatement.RestoreLayout(_GridLayoutFilePath);

                }

                // All columns are stretched to fill the grid width. Both modes above and the plain
                // stock mode reach this step.
                if (this.txGridStockStatement.Headers[0] != null)
                    this.txGridStockStatement.Headers[0].StretchMode = ColumnStretchMode.All;

                //Common Header Operations
                statementHeader1.OnRefreshClicked -= new ButtonClick(statementHeader1_OnRefreshClicked);
                // The header raises two refresh events. This one builds and sends the request. The
                // RefreshButtonClicked handler below only empties the grid.
                statementHeader1.OnRefreshClicked += new ButtonClick(statementHeader1_OnRefreshClicked);

                statementHeader1.RefreshButtonClicked -= new FenbeNor.ObjectFactory.ButtonClick(statementHeader1_RefreshButtonClicked);
                statementHeader1.RefreshButtonClicked += new FenbeNor.ObjectFactory.ButtonClick(statementHeader1_RefreshButtonClicked);

                //Common Export Operations
                headerOrderBookSettings1.OnExportButtonClicked -= new ButtonClick(headerOrderBookSettings1_OnExportButtonClicked);
                // The export and print buttons on the settings header lead to the CSV export and
                // print preview handlers further down.
                headerOrderBookSettings1.OnExportButtonClicked += new ButtonClick(headerOrderBookSettings1_OnExportButtonClicked);

                headerOrderBookSettings1.OnPrintButtonClicked -= new ButtonClick(headerOrderBookSettings1_OnPrintButtonClicked);
                headerOrderBookSettings1.OnPrintButtonClicked += new ButtonClick(headerOrderBookSettings1_OnPrintButtonClicked);

                this.txGridStockStatement.PaintGroupRow -= new EventHandler<PaintGroupRowEventArgs>(txGridStockStatement_PaintGroupRow);
                // Group rows for NSE and BSE are painted with a gradient, and column captions get
                // totals. OnPrintPage draws each printed page's title and footer.
                this.txGridStockStatement.PaintGroupRow += new EventHandler<PaintGroupRowEventArgs>(txGridStockStatement_PaintGroupRow);

                this.txGridStockStatement.PaintColumnCaption -= new EventHandler<PaintColumnCaptionEventArgs>(txGridStockStatement_PaintColumnCaption);
                this.txGridStockStatement.PaintColumnCaption += new EventHandler<PaintColumnCaptionEventArgs>(txGridStockStatement_PaintColumnCaption);

                this.txGridStockStatement.PrintPage -= new EventHandler<PrintGridPageEventArgs>(OnPrintPage);
                this.txGridStockStatement.PrintPage += new EventHandler<PrintGridPageEventArgs>(OnPrintPage);

                // These two handlers have no matching removal, so running InitControl again
                // attaches them twice.
                this.txGridStockStatement.MouseClick += new MouseEventHandler(txGridStockStatement_MouseClick);
                this.txGridStockStatement.MouseMove += new MouseEventHandler(txGridStockStatement_MouseMove);

                // Header captions show column totals (see PaintColumnCaption). Any row change
                // invalidates the total columns so the sums are redrawn. The SummField lookups use
                // upper-case ids, the others use mixed case, and missing columns are skipped.
                this.txGridStockStatement.RowAdded += (sender, e) =>
                {
                    Column col = null;
                    col = e.Row.Header[SummField_BalanceUnderStlBought.ToUpper()];
                    if (col != null)
                        col.Invalidate();
                    col = e.Row.Header[SummField.ToUpper()];
                    if (col != null)
                        col.Invalidate();
                    col = e.Row.Header["RealisedProfitLoss"];
                    if (col != null)
                        col.Invalidate();
                    col = e.Row.Header["BalanceMktValue"];
                    if (col != null)
                        col.Invalidate();
                    col = e.Row.Header["UnRealisedProfitLoss"];
                    if (col != null)
                        col.Invalidate();

                };

                // The same invalidation as for added rows. It runs while a row is about to be
                // removed, and the total is recalculated at the next caption paint.
                this.txGridStockStatement.RowRemoving += (sender, e) =>
                {
                    Column col = null;
                    col = e.Row.Header[SummField_BalanceUnderStlBought.ToUpper()];
                    if (col != null)
                        col.Invalidate();
                    col = e.Row.Header[SummField.ToUpper()];
                    if (col != null)
                        col.Invalidate();
                    col = e.Row.Header["RealisedProfitLoss"];
                    if (col != null)
                        col.Invalidate();
                    col = e.Row.Header["BalanceMktValue"];
                    if (col != null)
                        col.Invalidate();
                    col = e.Row.Header["UnRealisedProfitLoss"];
                    if (col != null)
                        col.Invalidate();

                };

                // The same invalidation, for changes to row values, so the totals follow live
                // updates.
                this.txGridStockStatement.RowUpdated += (sender, e) =>
                {
                    Column col = null;

                    col = e.Row.Header[SummField_BalanceUnderStlBought.ToUpper()];
                    if (col != null)
                        col.Invalidate();
                    col = e.Row.Header[SummField.ToUpper()];
                    if (col != null)
                        col.Invalidate();
                    col = e.Row.Header["RealisedProfitLoss"];
                    if (col != null)
                        col.Invalidate();
                    col = e.Row.Header["BalanceMktValue"];
                    if (col != null)
                        col.Invalidate();
                    col = e.Row.Header["UnRealisedProfitLoss"];
                    if (col != null)
                        col.Invalidate();
                };

                // The same invalidation when a row is shown or hidden, for example when a product
                // filter is applied or cleared.
                this.txGridStockStatement.RowVisibilityChanged += (sender, e) =>
                {
                    Column col = null;

                    col = e.Row.Header[SummField_BalanceUnderStlBought.ToUpper()];
                    if (col != null)
                        col.Invalidate();
                    col = e.Row.Header[SummField.ToUpper()];
                    if (col != null)
                        col.Invalidate();
                    col = e.Row.Header["RealisedProfitLoss"];
                    if (col != null)
                        col.Invalidate();
                    col = e.Row.Header["BalanceMktValue"];
                    if (col != null)
                        col.Invalidate();
                    col = e.Row.Header["UnRealisedProfitLoss"];
                    if (col != null)
                        col.Invalidate();
                };

                // Grid themes are parsed by name, ignoring case. An unknown theme name throws
                // inside this handler, which has no catch of its own.
                this.LookAndFeel.StyleChanged += new EventHandler((s, e) =>
                {
                    // Without a current theme, the grid falls back to YellowNight.
                    if (CacheManager.CacheManager.CurrentTheme != null)
                    {
                        KnownTheme theme = (KnownTheme)Enum.Parse(typeof(KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                        txGridStockStatement.Theme = Theme.FromKnownTheme(theme);
                    }
                    else
                    {
                        txGridStockStatement.Theme = Theme.YellowNight;
                    }

                });
                //Apperance Change Events
                txGridStockStatement.AppearanceChanged -= new EventHandler<EventArgs>(txGridStockStatement_AppearanceChanged);
                // Each appearance and column event below only marks the workspace as changed.
                // Wiring them after the layouts are restored keeps the startup setup from marking
                // it.
                txGridStockStatement.AppearanceChanged += new EventHandler<EventArgs>(txGridStockStatement_AppearanceChanged);

                txGridStockStatement.ColumnAdded -= new EventHandler<GridColumnEventArgs>(txGridStockStatement_ColumnAdded);
                txGridStockStatement.ColumnAdded += new EventHandler<GridColumnEventArgs>(txGridStockStatement_ColumnAdded);

                txGridStockStatement.ColumnAppearanceChanged -= new EventHandler<GridColumnEventArgs>(txGridStockStatement_ColumnAppearanceChanged);
                txGridStockStatement.ColumnAppearanceChanged += new EventHandler<GridColumnEventArgs>(txGridStockStatement_ColumnAppearanceChanged);

                txGridStockStatement.ColumnMoved -= new EventHandler<GridColumnEventArgs>(txGridStockStatement_ColumnMoved);
                txGridStockStatement.ColumnMoved += new EventHandler<GridColumnEventArgs>(txGridStockStatement_ColumnMoved);

                txGridStockStatement.ColumnRemoved -= new EventHandler<GridColumnEventArgs>(txGridStockStatement_ColumnRemoved);
                txGridStockStatement.ColumnRemoved += new EventHandler<GridColumnEventArgs>(txGridStockStatement_ColumnRemoved);

                txGridStockStatement.ColumnVisibilityChanged -= new EventHandler<GridColumnEventArgs>(txGridStockStatement_ColumnVisibilityChanged);
                txGridStockStatement.ColumnVisibilityChanged += new EventHandler<GridColumnEventArgs>(txGridStockStatement_ColumnVisibilityChanged);

                txGridStockStatement.ColumnWidthChanged -= new EventHandler<GridColumnEventArgs>(txGridStockStatement_ColumnWidthChanged);
                txGridStockStatement.ColumnWidthChanged += new EventHandler<GridColumnEventArgs>(txGridStockStatement_ColumnWidthChanged);

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Any column or appearance change marks the workspace as changed, so the user is asked to
        /// save.
        /// </summary>
        private void txGridStockStatement_ColumnWidthChanged(object sender, GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }

        /// <summary>
        /// Sets the same workspace flag as the width handler above.
        /// </summary>
        private void txGridStockStatement_ColumnVisibilityChanged(object sender, GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }

        private void txGridStockStatement_ColumnRemoved(object sender, GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }

        private void txGridStockStatement_ColumnMoved(object sender, GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }

        private void txGridStockStatement_ColumnAppearanceChanged(object sender, GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }

        private void txGridStockStatement_ColumnAdded(object sender, GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }

        private void txGridStockStatement_AppearanceChanged(object sender, EventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }

        /// <summary>
        /// Empties the bound list and the grid rows before a new request, so old rows do not mix
        /// with the reply.
        /// </summary>
        void statementHeader1_RefreshButtonClicked(object sender, EventArgs e)
        {
            m_DataBind.Clear();
            this.txGridStockStatement.DataSource = m_DataBind;
            this.txGridStockStatement.Rows.Clear();
        }

        /// <summary>
        /// Stops group rows from collapsing; only expanding is allowed.
        /// </summary>
        void txGridStockStatement_RowExpansionChanging(object sender, GridRowExpansionEventArgs e)
        {
            if (e.NewValue == false)
            {
                e.Cancel = true;
            }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Main constructor. The menu item name becomes the request type and picks the mode: stock
        /// (all, equity or debt), pay-in/pay-out, or depository holdings. The summary font must be
        /// created here because the field is readonly.
        /// </summary>
        public StockStatement(BindingList<BaseObject> DataSource, BaseObject RequestObject, ItemClickEventArgs e)
        {
            try
            {
                // Read before InitControl runs, so the bold font copies the family and size the
                // control has at construction, not any font applied later.
                _summaryFont = new Font(this.Font.FontFamily, this.Font.SizeInPoints, FontStyle.Bold);
                // This must be assigned before InitControl, which reads RequestType.
                m_sRequestType = e.Item.Name;

                // InitControl also calls InitializeComponent. The child controls used below, such
                // as statementHeader1 and the grid, exist only after this call.
                InitControl();
                // The three stock menus share one setup. Only the equity and debt menus add a
                // product filter afterwards.
                if ((e.Item.Name == "MNU_STOCK") || (e.Item.Name == "MNU_STOCK_EQUITY") || (e.Item.Name == "MNU_STOCK_DEBT"))
                {
                    m_DataBind = DataSource;
                    m_RequestObj = RequestObject;

                    //Set the RequestObject to the statement header.
                    statementHeader1.RequestObject = m_RequestObj;

                    //Assign the BookType for StockStatement
                    statementHeader1.RequestBookType = BookType.BookStockStmt;


                    m_DataBind = DataSource;

                    // ApplySettings loads the default stock layout and the disclaimers are filled.
                    // RestoreLayouts then runs ApplySettings and ProcessResources a second time
                    // for "MNU_STOCK", while for equity and debt it only sets the stretch mode.
                    ApplySettings();
                    ProcessResources();
                    RestoreLayouts();

                    // The server-data event is static on CacheManager. It is removed before it is
                    // added, and removed again in Dispose, so a closed view is not called back.
                    CacheManager.CacheManager.ServerDataRecived -= new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
                    CacheManager.CacheManager.ServerDataRecived += new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);

                    // The equity menu keeps only the "EQUITY" product in the combo. The debt menu
                    // removes "EQUITY" and keeps every other product.
                    if (e.Item.Name == "MNU_STOCK_EQUITY")
                    {
                        // The equity menu filters the grid on Product "EQUITY" and keeps only the
                        // EQUITY combo entry. The debt menu filters on "DEBT" and removes EQUITY
                        // from the combo.
                        _getProductFilterEnabled = "EQUITY";
                        ApplyFilter(_getProductFilterEnabled);
                        FilterProductCombo("EQUITY", false);
                    }
                    else if (e.Item.Name == "MNU_STOCK_DEBT")
                    {
                        _getProductFilterEnabled = "DEBT";
                        ApplyFilter(_getProductFilterEnabled);
                        FilterProductCombo("EQUITY", true);
                    }
                }
                else if (e.Item.Name == "MNU_PAYINPAYOUT")
                {
                    // Pay-in/pay-out mode does not subscribe to ServerDataRecived, so the autosize
                    // after the first push applies only in the stock modes.
                    m_DataBind = DataSource;
                    m_RequestObj = RequestObject;

                    //Set the RequestObject to the statement header.
                    statementHeader1.RequestObject = m_RequestObj;

                    //Assign the BookType for PayInPayOut
                    statementHeader1.RequestBookType = BookType.BookPayInPayOut;
                }
                else if (e.Item.Name == "MNU_MFDPHOLDINGSBOOK")
                {
                    m_DataBind = DataSource;
                    m_RequestObj = RequestObject;

                    //Set the RequestObject to the statement header.
                    statementHeader1.RequestObject = m_RequestObj;

                    //Assign the BookType for myHoldings
                    statementHeader1.RequestBookType = BookType.BookMyHoldings;

                    // Hiding the group combo here and in RestoreLayouts keeps it hidden after a
                    // layout reset.
                    statementHeader1.HideGroupCombo();
                    // Holdings mode hides the group combo and loads its grid settings and merged
                    // band under the "DPHoldings" key.
                    CacheManager.CacheManager.ApplyGridSettings(txGridStockStatement, "DPHoldings", true);

                    ApplyDPBand();
                }

                //Common Operations to Be done

                this.txGridStockStatement.Headers[0].StretchMode = ColumnStretchMode.All;//Set All Columns stretch mode
            }
            catch (Exception ex)
            {
                // A failure anywhere in the constructor is logged, and the control stays as far as
                // it was set up.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion
        #region Private Functions
        /// <summary>
        /// To Filter ProductCombo based on Filter Key
        /// </summary>
        /// <param name="Key">Key for filtering</param>
        /// <param name="FilterKey">whether to filter based on the Key specified.
        /// true for filtering based on the Key specified(removes the key specified from the ProductCombo)
        /// false for filtering based on the everything other than the Key specified(will retain the Key specified in the ProductCombo)</param>
        private void FilterProductCombo(string Key, bool FilterKey)
        {
            try
            {
                BindingList<FenbenorEnum> _ProductCombo = new BindingList<FenbenorEnum>();

                // The combo list is copied with ObjectCopier.Clone, so removing entries leaves the
                // header's original list untouched until the copy is assigned below.
                _ProductCombo = ObjectCopier.Clone<BindingList<FenbenorEnum>>(statementHeader1.ProductCombo.Properties.DataSource as BindingList<FenbenorEnum>);

                if (FilterKey)
                {
                    // Removes only the first entry whose DisplayString equals Key. The comparison
                    // is exact and case-sensitive. For example, {ALL, EQUITY, MF} with Key EQUITY
                    // becomes {ALL, MF}, and MF is then selected.
                    for (int i = 0; i < _ProductCombo.Count; i++)
                    {
                        if (_ProductCombo[i].DisplayString.Equals(Key))
                        {
                            _ProductCombo.RemoveAt(i);
                            break;
                        }
                    }
                }
                else
                {
                    // Keeps only the entries equal to Key. For example, {ALL, EQUITY, MF} with Key
                    // EQUITY becomes {EQUITY}, which is selected as the only entry.
                    for (int i = 0; i < _ProductCombo.Count; i++)
                    {
                        if (!_ProductCombo[i].DisplayString.Equals(Key))
                        {
                            _ProductCombo.RemoveAt(i);
                            // Steps back after RemoveAt, because the next item has moved into
                            // index i and would otherwise be skipped.
                            i--;
                        }
                    }
                }

                //Set the Datasource to Productcombo => Look Productcombo's initial settings in statementheader.cs => GetStatementHeaderDetails() function
                if (_ProductCombo.Count > 0)
                {
                    // Reached only when at least one entry is left. An empty result keeps the
                    // original list and selection.
                    statementHeader1.ProductCombo.Properties.DataSource = _ProductCombo;
                    // With more than one entry the second one is selected, otherwise the only one.
                    // For example, entries {ALL, A, B} select A.
                    if (_ProductCombo.Count > 1)
                        statementHeader1.ProductCombo.EditValue = statementHeader1.ProductCombo.Properties.GetDataSourceValue(statementHeader1.ProductCombo.Properties.ValueMember, 1);
                    else
                        statementHeader1.ProductCombo.EditValue = statementHeader1.ProductCombo.Properties.GetDataSourceValue(statementHeader1.ProductCombo.Properties.ValueMember, 0);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion

        /// <summary>
        /// Returns whatever the header's AutoRefresh reports.
        /// </summary>
        public bool InvokeAutoRefresh()
        {
            return statementHeader1.AutoRefresh();
        }

        /// <summary>
        /// The column autosize runs only for the first "STOCKSTMT" push after each refresh.
        /// _adjustRows is cleared again in the refresh handler and in ResetData.
        /// </summary>
        void CacheManager_ServerDataRecived(object Data = null, string Topic = null, string UID = null)
        {
            try
            {
                if (Topic != null)
                {
                    // The event is static and shared, so it fires for every topic. Only
                    // "STOCKSTMT" is handled here, and Data and UID are not read.
                    if (Topic == "STOCKSTMT" && !_adjustRows)
                    {
                        _adjustRows = true;

                        Column col = this.txGridStockStatement.Headers[0][SummField];
                        if (col != null)
                            col.Invalidate();

                        // The same DisAllowAdjustColumns setting also stops the refresh from
                        // reloading layouts.
                        if (!CacheManager.CacheManager.ApplicationSettings.DisAllowAdjustColumns)
                            this.txGridStockStatement.Headers[0].AdjustColumns(true);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Applies the merged band columns for holdings, then clears LayoutChanged so this setup is
        /// not seen as a user change to be saved.
        /// </summary>
        public void ApplyDPBand()
        {
            try
            {
                // Merged band columns go onto the root header, the first of the grid's headers.
                Header RootHeader = txGridStockStatement.Headers[0];
                CacheManager.CacheManager.ApplyMergedColumn(RootHeader, "StockStatementDPBand");

                txGridStockStatement.LayoutChanged = false;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Reapplies the mode-specific layout. The equity and debt request types fall through to
        /// only the stretch-mode step at the end.
        /// </summary>
        private void RestoreLayouts()
        {
            try
            {
                // Holdings reset repeats the setup of InitControl and the constructor: layout
                // file, hidden group combo, "DPHoldings" settings, then the merged band.
                if (RequestType.Trim() == "MNU_MFDPHOLDINGSBOOK")
                {
                    string _GridLayoutFilePath = null;

                    _GridLayoutFilePath = @"MFDPHoldings.xml";
                    _GridLayoutFilePath = CacheManager.CacheManager.GetLayoutFileName(_GridLayoutFilePath);

                    this.txGridStockStatement.RestoreLayout(_GridLayoutFilePath);

                    statementHeader1.HideGroupCombo();

                    CacheManager.CacheManager.ApplyGridSettings(txGridStockStatement, "DPHoldings", true);

                    ApplyDPBand();

                }
                else if (RequestType.Trim() == "MNU_STOCK")
                {
                    // Always uses the default layout with ShowInvestorID false, so a reset
                    // replaces an investor layout loaded by an earlier refresh.
                    ApplySettings();
                    ProcessResources();
                }
                else if (RequestType.Trim() == "MNU_PAYINPAYOUT")
                {
                    // Repeats the pay-in/pay-out grouping from InitControl. The expansion handler
                    // that blocks collapsing is not rewired here, because it stays attached from
                    // InitControl.
                    string _GridLayoutFilePath = null;

                    _GridLayoutFilePath = @"PayInPayOutGridColumns.xml";
                    _GridLayoutFilePath = CacheManager.CacheManager.GetLayoutFileName(_GridLayoutFilePath);

                    this.txGridStockStatement.RestoreLayout(_GridLayoutFilePath);

                    this.txGridStockStatement.Headers[0].GroupingEnabled = true;
                    this.txGridStockStatement.Headers[0].GroupPanelHeight = 0;

                    this.txGridStockStatement.Headers[0]["ExDestination"].Grouped = true;
                    this.txGridStockStatement.Headers[0]["ExDestination"].Configurable = false;
                    this.txGridStockStatement.Headers[0]["ExDestination"].Visible = false;

                    this.txGridStockStatement.Headers[0]["SettleDateFormatted"].Grouped = true;
                    this.txGridStockStatement.Headers[0]["SettlementNo"].Grouped = true;

                    this.txGridStockStatement.Appearance.HorizontalLines = true;
                    this.txGridStockStatement.Appearance.HorizontalFullSizeLines = true;
                }
                if (this.txGridStockStatement.Headers[0] != null)
                    this.txGridStockStatement.Headers[0].StretchMode = ColumnStretchMode.All;                
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Loads the stock grid layout and settings. ShowInvestorID picks the layout and settings
        /// keyed "StockStatementInvID" instead of "StockStatement".
        /// </summary>
        public void ApplySettings(bool ShowInvestorID = false)
        {
            string _GridLayoutFilePath = null;

            // The layout file is restored only when the English resource file exists under
            // CFG\Language. Otherwise the grid keeps its current columns.
            if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Language\\English.Resources"))
            {
                if (ShowInvestorID)
                {
                    _GridLayoutFilePath = @"StockStatementInvID.xml";
                    _GridLayoutFilePath = CacheManager.CacheManager.GetLayoutFileName(_GridLayoutFilePath);
                }
                else
                {
                    _GridLayoutFilePath = @"StockStatement.xml";
                    _GridLayoutFilePath = CacheManager.CacheManager.GetLayoutFileName(_GridLayoutFilePath);
                }

                this.txGridStockStatement.RestoreLayout(_GridLayoutFilePath);

            }

            // The root header. The Options column, the merged columns and the caption height are
            // all applied to it.
            Header BalanceHeader = this.txGridStockStatement.Headers[0];

            this.txGridStockStatement.Hierarchy.ButtonBehaviour = ExpansionButtonBehaviour.ShowOnCurrentRow;

            // ShowInvestorID selects the settings key as well as the layout file, so the two
            // always match.
            if (ShowInvestorID)
            {
                m_GridSettingMaster = CacheManager.CacheManager.GetGridSettings("StockStatementInvID");
            }
            else
            {
                m_GridSettingMaster = CacheManager.CacheManager.GetGridSettings("StockStatement");
            }

            // Every property below is copied from the loaded settings before UpdateHeaderSettings
            // is called further down.
            this.txGridStockStatement.PattrenHighlightSettings = m_GridSettingMaster.PattrenSettings;
            this.txGridStockStatement.GridSettings = m_GridSettingMaster.GridHeaderSettings;
            this.txGridStockStatement.ColumnSettings = m_GridSettingMaster.ColumnSettings;
            this.txGridStockStatement.EnableLayoutChangeNotification = m_GridSettingMaster.LayoutChangeWarning;
            this.txGridStockStatement.LayoutChangeWarningCaptionResID = m_GridSettingMaster.WarningMsgCaptionResID;
            this.txGridStockStatement.LayoutChangeWarningResID = m_GridSettingMaster.WarningMsgResID;
            this.txGridStockStatement.ToolTipFieldList = m_GridSettingMaster.TooltipFields;
            txGridStockStatement.EnableToolTip = m_GridSettingMaster.EnableToolTip;
            txGridStockStatement.EnableBaloonToolTip = m_GridSettingMaster.EnableBaloonToolTip;
            txGridStockStatement.SearchField = m_GridSettingMaster.SearchField;
            txGridStockStatement.SearchType = m_GridSettingMaster.SearchType;
            txGridStockStatement.MatchType = m_GridSettingMaster.MatchType;
            // With single selection, ProcessInvokeOrderEntry works from one selected row at most.
            this.txGridStockStatement.Selection.MultipleEnabled = false;
            // The application fonts are used only when both of them are set. If either is null,
            // both fonts come from the grid settings.
            if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null &&
                CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
            {
                foreach (Header hdr in this.txGridStockStatement.Headers)
                {
                    hdr.Appearance.RowFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                    hdr.Appearance.ColumnCaptionFont = CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                }
            }
            else
            {
                foreach (Header hdr in this.txGridStockStatement.Headers)
                {
                    hdr.Appearance.RowFont = m_GridSettingMaster.GridFont;
                    hdr.Appearance.ColumnCaptionFont = m_GridSettingMaster.GridHeaderFont;
                }
            }

            // The Options cell is drawn bold, underlined and blue to look like a link. Clicking a
            // SELL or BUY value in it opens order entry.
            Font OptColumFont = new Font(BalanceHeader["Options"].Appearance.CellFont.Name, BalanceHeader["Options"].Appearance.CellFont.SizeInPoints, FontStyle.Bold | FontStyle.Underline);

            // Options is read without a check, so any layout loaded here needs an Options column.
            // Otherwise the method throws to its caller, and both the constructor and the refresh
            // log it.
            BalanceHeader["Options"].Appearance.CellFont = OptColumFont;
            BalanceHeader["Options"].Appearance.CellForeColor = Color.Blue;

            // OptionsBuy is optional. When present, it copies the Options link look.
            if (BalanceHeader["OptionsBuy"] != null)
            {
                BalanceHeader["OptionsBuy"].Appearance.CellFont = BalanceHeader["Options"].Appearance.CellFont;
                BalanceHeader["OptionsBuy"].Appearance.CellForeColor = BalanceHeader["Options"].Appearance.CellForeColor;
            }

            // The selection colour comes from the application colour settings, not from the grid
            // settings.
            this.txGridStockStatement.Selection.Color = CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;
            this.txGridStockStatement.HeaderAutoStrech = m_GridSettingMaster.HeaderAutoStrech;
            this.txGridStockStatement.ShowNegative = false;
            txGridStockStatement.UpdateHeaderSettings();
            // The merged columns are always applied under the "StockStatement" key, even when the
            // investor layout was loaded.
            CacheManager.CacheManager.ApplyMergedColumn(BalanceHeader, "StockStatement");
            // Cleared after the programmatic setup so that loading settings is not treated as a
            // layout the user changed.
            txGridStockStatement.LayoutChanged = false;
            // The settings object is only needed while applying; it is dropped here.
            m_GridSettingMaster = null;
            if (BalanceHeader != null)
            {
                // The caption row is 5.5 times the caption font size, leaving room for the title
                // and the total below it. For example, a 9pt font gives (int)49.5 = 49.
                BalanceHeader.ColumnPanelHeight = (int)((BalanceHeader.Appearance.ColumnCaptionFont.SizeInPoints) * 5.5);
            }
        }

        private void txGridStockStatement_RowAdded(object sender, GridRowEventArgs e)
        {
            try
            {
                this.txGridStockStatement.Headers[0].AdjustColumns(true);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #region Public Operations

        /// <summary>
        /// Restores the layout from specified XmlFile for HeaderOrderBookSettings.
        /// </summary>
        /// <param name="FileName"></param>
        public void HeaderorderBookSettings(string FileName)
        {
            // No catch here, so a bad file throws to the caller.
            headerOrderBookSettings1.LayoutControl.RestoreLayoutFromXml(FileName);
        }

        /// <summary>
        /// Restores the layout from specified XmlFile for StatementHeader.
        /// </summary>
        /// <param name="FileName"></param>
        public void StatementHeaderSettings(string FileName)
        {
            statementHeader1.LayoutControl.RestoreLayoutFromXml(FileName);
        }

        /// <summary>
        /// Get or Set the layout control of the user control
        /// </summary>
        public TxLayoutControl Layoutcontrol
        {
            // The setter only swaps the field. The control already placed in the form stays where
            // it is.
            get { return this.txLayCont_StockStatement; }
            set { this.txLayCont_StockStatement = value; }
        }
        #endregion Public Methods


        #region Common Printing

        /// <summary>
        /// To print the Stock Statement report 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void headerOrderBookSettings1_OnPrintButtonClicked(object sender, EventArgs e)
        {
            try
            {
                //Page Settings
                this.txGridStockStatement.PrintSettings.PageSettings.Landscape = true;
                this.txGridStockStatement.PrintSettings.PrintHeader = true;
                this.txGridStockStatement.PrintSettings.RepeatHeader = true;
                // Row selectors are left out of the printout.
                this.txGridStockStatement.PrintSettings.PrintRowSelector = false;
                this.txGridStockStatement.PrintSettings.RepeatRowSelector = false;


                // Printing always goes through a preview dialog, in landscape, with the column
                // header repeated on every page.
                using (PrintPreviewDialog printDialog = new PrintPreviewDialog())
                {
                    // The preview pulls pages from the grid's PrintDocument, and each page raises
                    // PrintPage, which OnPrintPage handles.
                    printDialog.Document = txGridStockStatement.PrintDocument;
                    printDialog.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


        #region Print Helper

        /// <summary>
        /// Draws the title in the top margin strip and the investor, time and page count in the
        /// bottom strip. Inflate(0, -10) trims 10 units from both the top and bottom of each strip.
        /// </summary>
        private void OnPrintPage(object sender, PrintGridPageEventArgs e)
        {
            // Draw Header
            Rectangle pageHeader = new Rectangle(e.MarginBounds.X, e.PageBounds.Y,
                e.MarginBounds.Width, e.MarginBounds.Y - e.PageBounds.Y);

            using (StringFormat format = new StringFormat())
            {
                pageHeader.Inflate(0, -10);

                format.LineAlignment = StringAlignment.Far;
                format.Alignment = StringAlignment.Center;

                // The title starts with the grandparent's text, the same caption SetTitle edits. A
                // filter suffix is printed too, for example "Stock Statement [EQUITY] Statement
                // for A1".
                string strTitle = Parent.Parent != null ? Parent.Parent.Text : string.Empty;

                // When the investor text equals the office ID, the title reads "Statement for "
                // with no name.
                strTitle = string.Format("{0} {1}", strTitle, string.Format("Statement for {0}", statementHeader1.GetInvestorObject.Text == CacheManager.CacheManager.UserContext.OfficeID ? string.Empty : statementHeader1.GetInvestorObject.Text));

                e.Graphics.DrawString(strTitle, SystemFonts.MenuFont, SystemBrushes.GrayText, pageHeader, format);
            }

            // Draw Footer
            Rectangle pageFooter = new Rectangle(e.MarginBounds.X, e.MarginBounds.Bottom,
                e.MarginBounds.Width, e.PageBounds.Bottom - e.MarginBounds.Bottom);

            using (StringFormat format = new StringFormat())
            {
                pageFooter.Inflate(0, -10);

                format.LineAlignment = StringAlignment.Near;
                format.Alignment = StringAlignment.Center;

                // The footer uses the current local time in the default string format, and the
                // page numbers come from the grid's print event.
                e.Graphics.DrawString(string.Format("Investor ID : {0}\nDateTime : {1}\nPage {2} of {3}",
                    statementHeader1.GetInvestorObject.Text, DateTime.Now.ToString(),
                    e.PageNumber, e.PagesCount), SystemFonts.MenuFont, SystemBrushes.GrayText, pageFooter, format);
            }
        }
        #endregion

        #endregion

        #region Common Export



        /// <summary>
        /// To Export the Stock Statement report to Excel/CSV
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void headerOrderBookSettings1_OnExportButtonClicked(object sender, EventArgs e)
        {
            try
            {
                string _sExportPath = null;
                // The dialog title comes from the language resource "STOCKSTATEMENTEXPORT".
                string _sExportTitle = CacheManager.CacheManager.LanguageResource.GetString("STOCKSTATEMENTEXPORT");
                SaveFileDialog _FileDialog = new SaveFileDialog();
                _FileDialog.Title = _sExportTitle;
                _FileDialog.Filter = "Text CSV (*.csv) | *.csv";
                _FileDialog.FilterIndex = 0;

                // The dialog result is not checked. Only the returned file name decides whether
                // anything is written.
                _FileDialog.ShowDialog(this);
                // A cancelled dialog leaves FileName empty, so nothing is exported.
                _sExportPath = _FileDialog.FileName.ToString();

                if (!string.IsNullOrEmpty(_sExportPath))
                {

                    // ".csv" is appended only when the path contains ".csv" nowhere, in any letter
                    // case.
                    if (!_sExportPath.ToLower().Contains(".csv"))
                    {
                        // For example, "report" becomes "report.csv", while "old.csv.txt" is kept
                        // as typed.
                        _sExportPath = _sExportPath + ".csv";
                    }

                    // The investor text goes into the export when the investor box is visible,
                    // otherwise the logged-in user code.
                    if (statementHeader1.GetInvestorObject.Visible)
                    {

                        txGridStockStatement.ExportToCSV(_sExportPath, true, true, statementHeader1.GetInvestorObject.Text);

                    }
                    else
                    {
                        txGridStockStatement.ExportToCSV(_sExportPath, true, true, CacheManager.CacheManager.UserContext.UserCode);
                    }
                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Refresh runs only when a ProcessCompleted listener exists. sender must be an
        /// AccoutingQueryRequest; it is cast and passed on as the request.
        /// </summary>
        private void statementHeader1_OnRefreshClicked(object sender, EventArgs e)
        {
            try
            {

                // With no fixed product filter, any earlier filter is cleared and the bracketed
                // title suffix is removed.
                if (string.IsNullOrEmpty(_getProductFilterEnabled))
                {
                    CreateFilter(null);
                }

                // Without a ProcessCompleted listener, nothing below runs, and the old rows stay
                // in the grid.
                if (ProcessCompleted != null)
                {
                    m_DataBind.Clear();

                    this.txGridStockStatement.DataSource = m_DataBind;
                    this.txGridStockStatement.Rows.Clear();

                    if (!CacheManager.CacheManager.ApplicationSettings.DisAllowAdjustColumns)
                    {
                        // Only the stock modes reload settings here. The request's UniqueSymbolAPI
                        // decides which: null or empty loads the "StockStatement" layout, and any
                        // other value loads "StockStatementInvID".
                        if ((m_sRequestType.Equals("MNU_STOCK")) || (m_sRequestType.Equals("MNU_STOCK_EQUITY")) || (m_sRequestType.Equals("MNU_STOCK_DEBT")))
                        {
                            //Apply DefaultSetting if Equity Or Debt Menu loads otherwise apply GetByInvestorSetting on Investor ID is passed
                            if (string.IsNullOrEmpty((sender as AccoutingQueryRequest).UniqueSymbolAPI))
                            {
                                ApplySettings(false);
                            }
                            else
                            {
                                ApplySettings(true);
                            }
                        }
                    }
                    // Cleared so that the first "STOCKSTMT" push after this request autosizes the
                    // columns again.
                    _adjustRows = false;

                    UIManagerTransactions _UIMananger = new UIManagerTransactions();

                    _UIMananger.RequestObject = (AccoutingQueryRequest)sender;
                    _UIMananger.DataBinding = m_DataBind;
                    _UIMananger.RequestType = m_sRequestType;
                    // Each refresh gets a new unique id. The data list is the bound list cleared
                    // above, so the reply fills the grid directly.
                    _UIMananger.UniqueRequestID = UtilitiesBase.GetUniqueNumber();
                    // The book type travels as the progress percentage, so the listener can tell
                    // which book to load.
                    ProcessCompleted(_UIMananger, new ProgressChangedEventArgs((int)statementHeader1.RequestBookType, new object()));
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


        private void ProcessResources()
        {
            try
            {
                // Fills both disclaimer labels from the language resources. A missing resource
                // object or key leaves a label's current text.
                string m_sResourceValue = null;
                if (CacheManager.CacheManager.LanguageResource != null)
                {
                    m_sResourceValue = CacheManager.CacheManager.LanguageResource.GetString("STMTDISCMSGFIRST");
                    if (m_sResourceValue != null)
                    {
                        lblDisclaimer1.Text = m_sResourceValue;
                    }
                    m_sResourceValue = CacheManager.CacheManager.LanguageResource.GetString("STMTDISCMSGSECOND");
                    if (m_sResourceValue != null)
                    {
                        lblDisclaimer2.Text = m_sResourceValue;

                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// A click on a SELL or BUY cell raises StockSellClicked with a synthetic menu item. Its
        /// Name selects sell or buy entry, and its Tag carries the client ID and the clicked row's
        /// data.
        /// </summary>
        private void txGridStockStatement_MouseClick(object sender, MouseEventArgs e)
        {
            // The click counts on any cell whose value is exactly "SELL" or "BUY", not only in the
            // Options column. A click outside a cell does nothing.
            Row row = this.txGridStockStatement.HitTests.RowTest(e.Location);
            Cell cell = this.txGridStockStatement.HitTests.CellTest(e.Location);

            if (cell != null && row != null)
            {
                if (cell.Value != null)
                {
                    if ((cell.Value.Equals("SELL")) || (cell.Value.Equals("BUY")))
                    {

                        // The client id comes from the header. A row whose data is not a
                        // StockStatementDetailInfo gives null detail info.
                        StockStatementOE _OEObject = new StockStatementOE();
                        _OEObject.Key = statementHeader1.ClientID;
                        _OEObject.StockStatementDetailInfo = row.DataObject as StockStatementDetailInfo;

                        //Fill the ItemClickEventArgs from the StockStatementOE

                        BarButtonItem barItem = new BarButtonItem();
                        // A new BarButtonItem with no link stands in as a menu click, so the
                        // listener can treat it like a menu command.
                        ItemClickEventArgs e1 = new ItemClickEventArgs(barItem, null);

                        if (cell.Value.Equals("SELL"))
                        {
                            e1.Item.Name = "MNU_STOCKSELLORDERENTRY";

                        }
                        else if (cell.Value.Equals("BUY"))
                        {
                            e1.Item.Name = "MNU_STOCKBUYORDERENTRY";

                        }

                        e1.Item.Tag = _OEObject;

                        if (StockSellClicked != null)
                            StockSellClicked(sender, e1);

                    }
                }
            }
        }


        /// <summary>
        /// While this is null, SaveGridLayout and RestoreDefaultGridLayout return at once.
        /// </summary>
        public string WorkspaceName { get; set; }

        /// <summary>
        /// Saves only when the layout changed and a workspace name is set. The file goes under the
        /// workspace layout folder, which is created when missing.
        /// </summary>
        public void SaveGridLayout()
        {
            try
            {
                if (WorkspaceName == null)
                    return;

                if (txGridStockStatement.LayoutChanged)
                {
                    // The workspace folder path and the grid's LayoutFilePath are joined by plain
                    // concatenation, with no separator added.
                    if (!Directory.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName)))
                    {
                        Directory.CreateDirectory(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName));
                    }

                    txGridStockStatement.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + txGridStockStatement.LayoutFilePath);
                    // Cleared so a second save or a reset prompt does not repeat the work.
                    txGridStockStatement.LayoutChanged = false;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


        #region Grid Events
        /// <summary>
        /// Exchange group rows for NSE and BSE get a semi-transparent blue gradient (alpha 180).
        /// </summary>
        private void txGridStockStatement_PaintGroupRow(object sender, PaintGroupRowEventArgs e)
        {
            int rowsCount = e.Row.Children.Count;
            int chidrenCount = e.Row.VisibleChildren.Count;

            if (e.Value != null)
            {
                // The value is compared through ToString, exactly and case-sensitively. Group rows
                // for other exchanges or settlement values keep the default look.
                if ((e.Value.ToString()) == "NSE" || (e.Value.ToString() == "BSE"))
                {
                    e.Appearance.GradientEnabled = true;
                    e.Appearance.GradientDirection = GradientDirection.LeftToRight;
                    e.Appearance.BackColor = Color.FromArgb(180, Color.Blue);
                }
            }
        }

        private void txGridStockStatement_PaintColumnCaption(object sender, PaintColumnCaptionEventArgs e)
        {
            try
            {
                Grid.GridHitTests hitTest = this.txGridStockStatement.HitTests;
                // The column is found by hit-testing the bottom-left corner of the caption being
                // painted.
                Column column = hitTest.ColumnTest(new Point(e.VisibleBounds.X, e.VisibleBounds.Bottom));

                double cColValue = 0;

                if (column != null)
                {
                    // Only these four columns show a total. Each is drawn bold, right-aligned, in
                    // the lower half of the caption.
                    if (column.Id == "BalanceMktValue" || column.Id == "RealisedProfitLoss" || column.Id == "UnRealisedProfitLoss" || column.Id == "BalanceUnderStlBought")
                    {
                        // The caption is first painted in full with its title at the top, then
                        // Handled stops the grid's own painting, and the total is drawn over the
                        // lower part.
                        column.Appearance.CaptionTextAlignment = ContentAlignment.TopCenter;
                        e.PaintAll();
                        e.Handled = true;

                        Rectangle rect = e.VirtualBounds;
                        // The lower half is used: for example, a 40-unit caption starts at Y+19
                        // with height 20, and 5 units are cut from the right edge.
                        rect.Y = rect.Y + (rect.Height / 2) - 1;
                        rect.Height = rect.Height / 2;
                        rect.Width = rect.Width - 5;
                        // The total is recomputed over all rows on each paint of these captions.
                        cColValue = GetSummary(column);
                        using (StringFormat format = new StringFormat())
                        {
                            format.Alignment = StringAlignment.Far;
                            format.FormatFlags = StringFormatFlags.NoWrap;
                            using (SolidBrush brush = new SolidBrush(column.Appearance.CaptionColor.ForeColor))
                            {
                                // Columns with a custom format use its format string. Other
                                // columns use the active language's NumberFormat.
                                if (column.Format is TxCustomDataFormat)
                                {
                                    TxCustomDataFormat TxFormat = column.Format as TxCustomDataFormat;
                                    // A zero decimal total prints as "0", not in the column's
                                    // format string.
                                    if (TxFormat.DataType == FenbeNorDataTypes.GTDecimal && cColValue == 0)
                                    {
                                        e.Graphics.DrawString(string.Format("{0}", "0"), _summaryFont, brush, rect, format);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(string.Format("{0}", cColValue.ToString(TxFormat.FormatString)), _summaryFont, brush, rect, format);
                                    }
                                }
                                else
                                {
                                    e.Graphics.DrawString(string.Format("{0}", cColValue.ToString(CacheManager.CacheManager.ActiveLanguage.NumberFormat)), _summaryFont, brush, rect, format);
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
        /// Sums the column over the grid rows. Each double is rounded to 2 places before it is
        /// added, and long values are added as they are; other field types add nothing. For
        /// example, 1.005 + 2.004 adds 1.0 (or 1.01, depending on the binary value) plus 2.0.
        /// </summary>
        private double GetSummary(Column column)
        {
            double _Count = 0;
            try
            {
                foreach (var row in this.txGridStockStatement.Rows)
                {
                    if (row != null)
                    {
                        if (row[column.Id].DataField.FieldType.Equals(typeof(double)))
                        {
                            _Count = _Count + Math.Round((double)row[column.Id].Value, 2);

                        }
                        else if (row[column.Id].DataField.FieldType.Equals(typeof(long)))
                        {
                            _Count = _Count + (long)row[column.Id].Value;
                        }
                    }
                }
            }
            catch
            {

            }
            // Any exception, such as a null cell value on the cast, ends the loop, and the sum
            // gathered so far is returned.
            return _Count;

        }
        #endregion

        /// <summary>
        /// Opens order entry from the first selected row, only in plain "MNU_STOCK" mode and only
        /// when there is a listener. It returns true whenever a row was selected, even if Options
        /// is neither SELL nor BUY.
        /// </summary>
        public bool ProcessInvokeOrderEntry(OrderVerb Side = OrderVerb.Invalid)
        {
            bool ISorderentrySuccess = false;
            try
            {
                // The comparison is exact and untrimmed, so the equity and debt menus always
                // return false here.
                if ((RequestType == "MNU_STOCK") && (StockSellClicked != null))
                {
                    List<Row> _Items = new List<Row>(txGridStockStatement.Selection);
                    if (_Items.Count > 0)
                    {
                        StockStatementOE _OEObject = new StockStatementOE();
                        _OEObject.Key = statementHeader1.ClientID;
                        _OEObject.StockStatementDetailInfo = new StockStatementDetailInfo();
                        _OEObject.StockStatementDetailInfo = _Items[0].DataObject as StockStatementDetailInfo;
                        //Fill the ItemClickEventArgs from the StockStatementOE

                        BarButtonItem barItem = new BarButtonItem();
                        ItemClickEventArgs aa = new ItemClickEventArgs(barItem, null);

                        // The selected row must hold a StockStatementDetailInfo. Otherwise reading
                        // Options throws, the error is logged, and the method returns false. When
                        // Options is neither value, the item keeps its default Name and no Tag.
                        if (_OEObject.StockStatementDetailInfo.Options == "SELL")
                        {
                            aa.Item.Name = "MNU_STOCKSELLORDERENTRY";
                            aa.Item.Tag = _OEObject;

                        }
                        else if (_OEObject.StockStatementDetailInfo.Options == "BUY")
                        {
                            aa.Item.Name = "MNU_STOCKBUYORDERENTRY";
                            aa.Item.Tag = _OEObject;
                        }

                        StockSellClicked(this, aa);
                        ISorderentrySuccess = true;
                    }
                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());

            }
            return ISorderentrySuccess;
        }

        /// <summary>
        /// Deletes the saved workspace layout, reapplies the built-in layout, then closes the
        /// hosting dock panel if there is one.
        /// </summary>
        public void RestoreDefaultGridLayout()
        {
            try
            {
                if (WorkspaceName == null)
                    return;
                // Only the saved workspace copy is deleted. RestoreLayouts then reloads the
                // built-in layout for the current mode.
                if (System.IO.File.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + txGridStockStatement.LayoutFilePath))
                {
                    System.IO.File.Delete(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + txGridStockStatement.LayoutFilePath);
                }
                RestoreLayouts();

                if (this.Parent.Parent != null)
                {
                    // The type must match DockPanel exactly, so a subclass of it is not closed.
                    if (this.Parent.Parent.GetType().Equals(typeof(DevExpress.XtraBars.Docking.DockPanel)))
                    {
                        (this.Parent.Parent as DevExpress.XtraBars.Docking.DockPanel).Close();
                    }

                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #region IPersistentWidget Members


        /// <summary>
        /// The request type identifies the widget, so views of different modes are told apart.
        /// </summary>
        public string WidgetClassName
        {
            get { return m_sRequestType; }
        }

        public string WidgetClassUSymbol
        {
            get { return string.Empty; }
        }

        #endregion

        /// <summary>
        /// Interface entry that forwards to RestoreDefaultGridLayout.
        /// </summary>
        public void RestoreIDefaultGridLayout()
        {
            RestoreDefaultGridLayout();
        }

        /// <summary>
        /// Interface entry that forwards to SaveGridLayout.
        /// </summary>
        public void SaveIGridLayout()
        {
            SaveGridLayout();
        }

        public bool ShowGridLayoutContextMenu
        {
            get
            {
                // Pay-in/pay-out hides the layout context menu, because its grouping is fixed in
                // code.
                if (RequestType.Trim() == "MNU_PAYINPAYOUT")
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Shows a hand cursor over SELL and BUY cells. Cells with a null value leave the cursor as
        /// it was.
        /// </summary>
        private void txGridStockStatement_MouseMove(object sender, MouseEventArgs e)
        {
            Row row = this.txGridStockStatement.HitTests.RowTest(e.Location);
            Cell cell = this.txGridStockStatement.HitTests.CellTest(e.Location);

            if (cell != null && row != null)
            {
                if (cell.Value != null)
                {
                    // Any other non-null value resets the cursor to the default.
                    if ((cell.Value.Equals("SELL")) || (cell.Value.Equals("BUY")))
                    {
                        this.txGridStockStatement.Cursor = Cursors.Hand;
                    }
                    else
                    {
                        this.txGridStockStatement.Cursor = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// Resetting workspace call this method
        /// </summary>
        public void ResetData()
        {
            string caption = null;
            // The data is cleared before the prompt, so answering it never brings old rows back.
            m_DataBind.Clear();

            this.txGridStockStatement.DataSource = m_DataBind;
            this.txGridStockStatement.Rows.Clear();

            if (txGridStockStatement.LayoutChanged)
            {
                string strTitle = "Stock statement";
                CacheManager.CacheManager.GetParentControlText(ref strTitle, this, typeof(DevExpress.XtraBars.Docking.DockPanel));

                caption = CacheManager.CacheManager.LanguageResource.GetString("ALERTLAYOUTCHANGE");
                if (caption == null)
                {
                    // Used when the language resource has no "ALERTLAYOUTCHANGE" entry.
                    caption = "Layout changed. Do you want to save the current layout";
                }

                // Yes saves through SaveGridLayout, which does nothing when WorkspaceName is null.
                // No reloads the mode's built-in layout but keeps any saved workspace file, then
                // clears the flag.
                if (CacheManager.CacheManager.CustomMessageBox.Show(null, caption, strTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    SaveGridLayout();
                }
                else
                {
                    RestoreLayouts();
                    txGridStockStatement.LayoutChanged = false;
                }
            }
            _adjustRows = false;
        }

        /// <summary>
        /// Initialize Control
        /// </summary>
        public void InitializeControl()
        {
            // Passes the investor box to the cache manager, which handles keeping the investor
            // code.
            CacheManager.CacheManager.ProcessRetainInvesterCode(statementHeader1.GetInvestorObject);
        }

        /// <summary>
        /// These internal layout members store and load nothing. The grid layout is kept through
        /// SaveGridLayout and the restore methods instead.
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

        /// <summary>
        /// Stored for the widget host. Nothing in this control reads it.
        /// </summary>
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

        /// <summary>
        /// Apply Filter
        /// </summary>
        /// <param name="filter"></param>
        public void ApplyFilter(string filter)
        {

            // An empty filter clears the grid filter and refreshes it. A non-empty filter installs
            // a delegate that is true for each row whose Product differs from the value, and
            // FilterRefresh is not called on this path. The caption is left unchanged.
            try
            {
                if (string.IsNullOrEmpty(filter))
                {
                    this.txGridStockStatement.Filter = null;
                    this.txGridStockStatement.FilterRefresh();
                    return;
                }
                else
                {
                    this.txGridStockStatement.Filter = new Filter(delegate(Row row) { return (!(row["Product"].Value.Equals(filter))); });
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Create Filter and Sets the Title
        /// </summary>
        /// <param name="filter">Filter string</param>
        public void CreateFilter(string filter)
        {
            // Works like ApplyFilter, but also updates the window caption through SetTitle.
            try
            {
                if (string.IsNullOrEmpty(filter))
                {
                    this.txGridStockStatement.Filter = null;
                    this.txGridStockStatement.FilterRefresh();
                    SetTitle(filter);
                }
                else
                {
                    this.txGridStockStatement.Filter = new Filter(delegate(Row row) { return (!(row["Product"].Value.Equals(filter))); });
                    SetTitle(filter);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

        }

        /// <summary>
        /// Sets the Title for Read-Only Mode
        /// </summary>
        /// <param name="filter"></param>
        public void SetTitle(string filter)
        {
            // An unbracketed caption gets the filter appended, for example "Stock Statement" with
            // EQUITY becomes "Stock Statement [EQUITY]". A caption that already has a bracket only
            // loses its suffix, whatever filter is passed.
            try
            {
                if (this.Parent != null && this.Parent.Parent != null && this.Parent.Parent.Text != null)
                {
                    string[] CaptionParse = this.Parent.Parent.Text.Split('[');
                    if (CaptionParse.Length == 1 && filter != null)
                    {
                        this.Parent.Parent.Text = string.Format("{0} [{1}]", CaptionParse[0].Trim(), filter);
                    }
                    else if (CaptionParse.Length > 1)
                    {
                        this.Parent.Parent.Text = CaptionParse[0].Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }



        protected override void Dispose(bool disposing)
        {
            // The static event is detached first so a disposed control is never called back.
            CacheManager.CacheManager.ServerDataRecived -= new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
            // The cache manager disposes the child controls before the designer components and the
            // base control.
            CacheManager.CacheManager.DisposeAllChilds(this);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region  Component Designer generated code

        /// <summary>
        /// Designer-created children. They exist only after InitializeComponent runs, which the
        /// main constructor does through InitControl.
        /// </summary>
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayCont_StockStatement;
        private DevExpress.XtraLayout.LayoutControlGroup layGroupStockStatement;
        private FenbeNor.BaseControls.Controls.Label lblDisclaimer2;
        private FenbeNor.BaseControls.Controls.Label lblDisclaimer1;
        private FenbeNor.BaseControls.Controls.TxGrid txGridStockStatement;
        private DevExpress.XtraLayout.LayoutControlItem layContDisclaimer1;
        private DevExpress.XtraLayout.LayoutControlItem layContDisclaimer2;
        private DevExpress.XtraLayout.LayoutControlItem layContStockDetails;
        private StatementHeader statementHeader1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private HeaderOrderBookSettings headerOrderBookSettings1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txLayCont_StockStatement = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.lblDisclaimer2 = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblDisclaimer1 = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.txGridStockStatement = new FenbeNor.BaseControls.Controls.TxGrid();
            this.layGroupStockStatement = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layContDisclaimer1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layContDisclaimer2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layContStockDetails = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.headerOrderBookSettings1 = new FenbeNor.BaseUI.Common.HeaderOrderBookSettings();
            this.statementHeader1 = new FenbeNor.BaseUI.Common.StatementHeader();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayCont_StockStatement)).BeginInit();
            this.txLayCont_StockStatement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txGridStockStatement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGroupStockStatement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layContDisclaimer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layContDisclaimer2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layContStockDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayCont_StockStatement
            // 
            this.txLayCont_StockStatement.AllowCustomizationMenu = false;
            this.txLayCont_StockStatement.Controls.Add(this.headerOrderBookSettings1);
            this.txLayCont_StockStatement.Controls.Add(this.statementHeader1);
            this.txLayCont_StockStatement.Controls.Add(this.lblDisclaimer2);
            this.txLayCont_StockStatement.Controls.Add(this.lblDisclaimer1);
            this.txLayCont_StockStatement.Controls.Add(this.txGridStockStatement);
            this.txLayCont_StockStatement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayCont_StockStatement.Location = new System.Drawing.Point(0, 0);
            this.txLayCont_StockStatement.Name = "txLayCont_StockStatement";
            this.txLayCont_StockStatement.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(464, 229, 250, 350);
            this.txLayCont_StockStatement.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayCont_StockStatement.OptionsView.HighlightFocusedItem = true;
            this.txLayCont_StockStatement.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayCont_StockStatement.Root = this.layGroupStockStatement;
            this.txLayCont_StockStatement.Size = new System.Drawing.Size(900, 389);
            this.txLayCont_StockStatement.TabIndex = 0;
            this.txLayCont_StockStatement.Text = "txLayoutControl1";
            // 
            // lblDisclaimer2
            // 
            this.lblDisclaimer2.Location = new System.Drawing.Point(4, 372);
            this.lblDisclaimer2.Name = "lblDisclaimer2";
            this.lblDisclaimer2.Size = new System.Drawing.Size(892, 13);
            this.lblDisclaimer2.StyleController = this.txLayCont_StockStatement;
            this.lblDisclaimer2.TabIndex = 6;
            // 
            // lblDisclaimer1
            // 
            this.lblDisclaimer1.Location = new System.Drawing.Point(4, 355);
            this.lblDisclaimer1.Name = "lblDisclaimer1";
            this.lblDisclaimer1.Size = new System.Drawing.Size(892, 13);
            this.lblDisclaimer1.StyleController = this.txLayCont_StockStatement;
            this.lblDisclaimer1.TabIndex = 5;
            // 
            // txGridStockStatement
            // 
            this.txGridStockStatement.Appearance.HorizontalLines = true;
            this.txGridStockStatement.Appearance.VerticalLines = true;
            this.txGridStockStatement.DataConnection.AllowNew = false;
            this.txGridStockStatement.EnableBaloonToolTip = true;
            this.txGridStockStatement.EnableLayoutChangeNotification = false;
            this.txGridStockStatement.EnableOneTimeSort = false;
            this.txGridStockStatement.EnablePattrenNotification = false;
            this.txGridStockStatement.EnableToolTip = false;
            this.txGridStockStatement.ExportFieldDelimiter = ",";
            this.txGridStockStatement.ExportFieldWrapper = "\"";
            this.txGridStockStatement.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Cell;
            this.txGridStockStatement.HeaderAutoStrech = false;
            this.txGridStockStatement.HideHeaderMenu = false;
            this.txGridStockStatement.HideScroolBars = false;
            this.txGridStockStatement.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.ShowOnCurrentRow;
            this.txGridStockStatement.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Row;
            this.txGridStockStatement.Highlighting.Enabled = false;
            this.txGridStockStatement.Highlighting.Fading = false;
            this.txGridStockStatement.LayoutChanged = false;
            this.txGridStockStatement.LayoutChangeWarningCaptionResID = null;
            this.txGridStockStatement.LayoutChangeWarningResID = null;
            this.txGridStockStatement.LayoutFilePath = null;
            this.txGridStockStatement.Location = new System.Drawing.Point(4, 82);
            this.txGridStockStatement.MatchType = FenbeNor.ObjectFactory.SearchMatchType.Partial;
            this.txGridStockStatement.Name = "txGridStockStatement";
            this.txGridStockStatement.NotifyRowChange = false;
            this.txGridStockStatement.RegularExpression = null;
            this.txGridStockStatement.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.txGridStockStatement.SearchField = null;
            this.txGridStockStatement.ShowNegative = true;
            this.txGridStockStatement.ShowZeroValue = true;
            this.txGridStockStatement.Size = new System.Drawing.Size(892, 269);
            this.txGridStockStatement.TabIndex = 2;
            this.txGridStockStatement.TabStop = false;
            this.txGridStockStatement.Text = "txGrid1";
            this.txGridStockStatement.Threadsafety.AsynchronousUpdates = false;
            // 
            // layGroupStockStatement
            // 
            this.layGroupStockStatement.CustomizationFormText = "layGroupStockStatement";
            this.layGroupStockStatement.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layGroupStockStatement.GroupBordersVisible = false;
            this.layGroupStockStatement.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layContDisclaimer1,
            this.layContDisclaimer2,
            this.layContStockDetails,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.emptySpaceItem1});
            this.layGroupStockStatement.Location = new System.Drawing.Point(0, 0);
            this.layGroupStockStatement.Name = "Root";
            this.layGroupStockStatement.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layGroupStockStatement.Size = new System.Drawing.Size(900, 389);
            this.layGroupStockStatement.Text = "Root";
            this.layGroupStockStatement.TextVisible = false;
            // 
            // layContDisclaimer1
            // 
            this.layContDisclaimer1.Control = this.lblDisclaimer1;
            this.layContDisclaimer1.CustomizationFormText = "layContDisclaimer1";
            this.layContDisclaimer1.Location = new System.Drawing.Point(0, 351);
            this.layContDisclaimer1.Name = "layContDisclaimer1";
            this.layContDisclaimer1.Size = new System.Drawing.Size(896, 17);
            this.layContDisclaimer1.Text = "layContDisclaimer1";
            this.layContDisclaimer1.TextSize = new System.Drawing.Size(0, 0);
            this.layContDisclaimer1.TextToControlDistance = 0;
            this.layContDisclaimer1.TextVisible = false;
            // 
            // layContDisclaimer2
            // 
            this.layContDisclaimer2.Control = this.lblDisclaimer2;
            this.layContDisclaimer2.CustomizationFormText = "layContDisclaimer2";
            this.layContDisclaimer2.Location = new System.Drawing.Point(0, 368);
            this.layContDisclaimer2.Name = "layContDisclaimer2";
            this.layContDisclaimer2.Size = new System.Drawing.Size(896, 17);
            this.layContDisclaimer2.Text = "layContDisclaimer2";
            this.layContDisclaimer2.TextSize = new System.Drawing.Size(0, 0);
            this.layContDisclaimer2.TextToControlDistance = 0;
            this.layContDisclaimer2.TextVisible = false;
            // 
            // layContStockDetails
            // 
            this.layContStockDetails.Control = this.txGridStockStatement;
            this.layContStockDetails.CustomizationFormText = "layContStockDetails";
            this.layContStockDetails.Location = new System.Drawing.Point(0, 78);
            this.layContStockDetails.Name = "layContStockDetails";
            this.layContStockDetails.Size = new System.Drawing.Size(896, 273);
            this.layContStockDetails.Text = "layContStockDetails";
            this.layContStockDetails.TextSize = new System.Drawing.Size(0, 0);
            this.layContStockDetails.TextToControlDistance = 0;
            this.layContStockDetails.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(450, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(446, 17);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // headerOrderBookSettings1
            // 
            this.headerOrderBookSettings1.Location = new System.Drawing.Point(454, 21);
            this.headerOrderBookSettings1.MinimumSize = new System.Drawing.Size(121, 26);
            this.headerOrderBookSettings1.Name = "headerOrderBookSettings1";
            this.headerOrderBookSettings1.Size = new System.Drawing.Size(442, 57);
            this.headerOrderBookSettings1.TabIndex = 1;
            // 
            // statementHeader1
            // 
            this.statementHeader1.ClientID = "";
            this.statementHeader1.GroupID = "";
            this.statementHeader1.Location = new System.Drawing.Point(4, 4);
            this.statementHeader1.MarginGroupNo = 0;
            this.statementHeader1.Name = "statementHeader1";
            this.statementHeader1.RequestBookType = FenbeNor.ObjectFactory.BookType.BookUnknown;
            this.statementHeader1.RequestObject = null;
            this.statementHeader1.RequestObjectType = FenbeNor.ObjectFactory.BookType.BookUnknown;
            this.statementHeader1.Size = new System.Drawing.Size(446, 74);
            this.statementHeader1.TabIndex = 0;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.statementHeader1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 78);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 78);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(450, 78);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.headerOrderBookSettings1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(450, 17);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(446, 61);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // StockStatement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayCont_StockStatement);
            this.Name = "StockStatement";
            this.Size = new System.Drawing.Size(900, 389);
            ((System.ComponentModel.ISupportInitialize)(this.txLayCont_StockStatement)).EndInit();
            this.txLayCont_StockStatement.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txGridStockStatement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGroupStockStatement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layContDisclaimer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layContDisclaimer2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layContStockDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion


       
    }
}
