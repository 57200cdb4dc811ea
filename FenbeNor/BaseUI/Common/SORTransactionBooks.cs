/*
 * A book widget for smart-order-routing order or trade queries. It shows one bound list of rows in
 * a buy grid and a sell grid, plus a hidden third grid used only for printing. The menu item name
 * given to the constructor picks the book kind, and that choice steers layout files, button rules,
 * caption totals and double-click history everywhere below. Refresh, cancel, history and
 * market-snapshot requests are built as UIManagerTransactions or SorOrders objects and sent out
 * through the ProcessCompleted and OperationCompleted events, whose subscribers fill the bound
 * lists that feed back into the grids. Row filtering is a small state machine of private flags
 * (split mode, data filter, first or second level) that IsRowMatched evaluates per row, while row
 * selection drives the action buttons through UpdateSelectOrderObject.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;



using FenbeNor.BaseControls.Controls;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory;
using FenbeNor.Interfaces;
using Dapfor.Net.Ui;
using Dapfor.Net.Theming;
using Column = Dapfor.Net.Ui.Column;
using FenbeNor.ObjectFactory.Transactional;
using System.Web.Script.Serialization;
using FenbeNor.CacheManager;

using DevExpress.XtraTab;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Docking;
using FenbeNor.UIFocusHelper;
using Brush = System.Drawing.SolidBrush;
using TranscationsQueryRequest = FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest;

namespace FenbeNor.BaseUI.Common
{
    /// <summary>
    /// Implements IPersistentWidget, so a workspace host can initialize, reset, save and restore
    /// this widget through the members in the last region.
    /// </summary>
    public class SORTransactionBooks : XtraUserControl, IPersistentWidget
    {
        public event DevExpress.XtraBars.ItemClickEventHandler TransactionOrderClicked;
        /// <summary>
        /// Raised by the refresh handler with a UIManagerTransactions sender and the book type in
        /// ProgressPercentage. CreateOrderHistory and CreateMarketSnapshot check only that this
        /// event has a subscriber before raising OperationCompleted, so without a ProcessCompleted
        /// handler no history or snapshot request goes out.
        /// </summary>
        public event ProgressChangedEventHandler ProcessCompleted;
        /// <summary>
        /// Carries outgoing actions with a tag string: the cancel request SorOrders with
        /// "SORORDCQ", and the history and snapshot service objects with "Order History Requested"
        /// and "Market Snapshot Requested".
        /// </summary>
        public event OperationCompeled OperationCompleted;

        #region Property
       /// <summary>
       /// Only stores the flag. The panels and buy/sell filters are switched in
       /// headerOrderBookSettings1_OnCheckStatusChanged, which sets the same field itself.
       /// </summary>
       public bool IsInSplitMode
        {
             get { return _isInSplitMode; }
             set { _isInSplitMode = value; }
         }

        /// <summary>
        /// This method is used to check Buy Sell Split Grid or Single at Chart Time
        /// </summary>
        /// <param name="CheckState"></param>
        public void ChangeCheckStatus(bool CheckState)
        {
            // Only sets the settings strip's check box. The split layout is applied by
            // headerOrderBookSettings1_OnCheckStatusChanged, which InitControl attaches to that
            // strip's OnCheckStatusChanged, not by this method.
            this.headerOrderBookSettings1.ChkSplit.Checked = CheckState;
        }

        /// <summary>
        /// Exposes the layout control that hosts the three header strips and the split grids. The
        /// cancel handler reads its ActiveControl so focus can be put back after the dialogs.
        /// </summary>
        public TxLayoutControl Layoutcontrol { get { return txLayout; } set { txLayout = value; } }

        /// <summary>
        /// When true, ApplyFilter clears _isFilteredBook and returns before changing any filter
        /// state or grid filter.
        /// </summary>
        public bool IsFilterDisabled
        {
            get { return _isFilterDisabled; }
            set { _isFilterDisabled = value; }
        }

        /// <summary>
        /// The constructor gives this same request object to the header strip. CreateOrderHistory
        /// casts it to TranscationsQueryRequest and overwrites its product, order and last-modified
        /// fields before sending the history request.
        /// </summary>
        public BaseObject RequestObject
        {
            get { return m_RequestObj; }
            set { m_RequestObj = value; }
        }

        public bool IsOrderModifyMode { get; set; }

        /// <summary>
        /// Holds the menu item name, "MNU_SOR_QUERYORDERBOOK" or "MNU_SOR_QUERYTRADEBOOK", that
        /// selects the book kind. The setter only stores the text and does not redo the bindings or
        /// layouts that were chosen from it at construction.
        /// </summary>
        public string RequestType
        {
            get { return m_sRequestType; }
            set { m_sRequestType = value; }
        }

        /// <summary>
        /// Both properties forward to the header strip's date range. ResetData sets both back to
        /// the current time.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime SORBookDateFrom { get { return sorBookHeader1.dateFrom; } set { sorBookHeader1.dateFrom = value; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime SORBookDateTo { get { return sorBookHeader1.dateTo; } set { sorBookHeader1.dateTo = value; } }
        #endregion




        #region Data Binding Object
        /// <summary>
        /// Both visible grids bind to this list. The refresh handler clears it and hands it to the
        /// service object as DataBinding, so results arrive by being added here.
        /// </summary>
        private BindingList<BaseObject> m_DataBind = new BindingList<BaseObject>();
        /// <summary>
        /// Filled by the market snapshot request. Its ListChanged handler creates, rebinds and
        /// opens the snapshot window.
        /// </summary>
        private BindingList<BaseObject> m_SnapshotDataBind = new BindingList<BaseObject>();
        /// <summary>
        /// Receives order history rows. The same list is passed to the OrderHistory control that is
        /// shown in the history window.
        /// </summary>
        private BindingList<BaseObject> m_HistoryDataBind = new BindingList<BaseObject>();
        #endregion

        #region Private variable
        /// <summary>
        /// Format for caption totals of columns that are not NUMERIC. It starts as the language's
        /// number format and becomes the currency format after a refresh with product "4".
        /// </summary>
        private string _sumFormat = string.Empty;
        BaseObject m_RequestObj;
        /// <summary>
        /// Last row passed to UpdateSelectOrderObject.
        /// </summary>
        Dapfor.Net.Ui.Row Objselecteditem;
        /// <summary>
        /// After selecting an Orders row only _selectedOrder is set, and after a SorOrders row only
        /// _selectedSorOrder is set. A row holding any other object leaves both unchanged.
        /// </summary>
        Orders _selectedOrder;
        SorOrders _selectedSorOrder;
        /// <summary>
        /// Layout file name chosen in RestoreLayouts. It is appended to the workspace path when the
        /// layout is saved and when the saved layout is deleted.
        /// </summary>
        string _gridLayoutFile;
        string _wsName;
        string m_sRequestType;
        bool _isInSplitMode;
        /// <summary>
        /// _isDataFilterApplied switches IsRowMatched from side-only filtering to instrument and
        /// status filtering. The two level flags pick which criteria apply. _isBookClosed is set by
        /// ResetData and cleared by InitializeControl, and while it is set the next ApplyFilter
        /// restarts at the first level.
        /// </summary>
        bool _isDataFilterApplied;
        /// <summary>
        /// Set once ApplyFilter has run, unless filtering is disabled. InitializeControl and
        /// ResetData touch the filter state only when it is true.
        /// </summary>
        bool _isFilteredBook;
        bool _isInFirstLevelFilter;
        bool _isInSecondLevelFilter;
        bool _isBookClosed;
        bool _isFilterDisabled;
        bool _isIntegratedOrderEntry;
        /// <summary>
        /// Grid of the last selected row. ActivateGrid focuses this grid in preference to the
        /// control saved before a dialog.
        /// </summary>
        System.Windows.Forms.Control _activeGrid;
        System.Windows.Forms.Control _activeControl;
        
        /// <summary>
        /// Column whose cell font, underlined, is copied onto the _DETAILS2 column in order books.
        /// </summary>
        private readonly string _DETAILS = "Symbol";
        /// <summary>
        /// Column whose non-blank cells act as links: clicking one requests a market snapshot, and
        /// hovering over one shows a hand cursor.
        /// </summary>
        private readonly string _DETAILS2 = "MktSnapshotID";
        /// <summary>
        /// Bold copy of the control font used to draw caption totals. Only the parameterized
        /// constructor assigns it.
        /// </summary>
        private readonly Font _summaryFont;
        /// <summary>
        /// Width and height of the hot area at the grid's top-left corner; a click there expands or
        /// collapses all rows. For order books RestoreLayouts sets the height to the first header's
        /// height.
        /// </summary>
        private int _xLimit = 10;
        private int _yLimit = 10;
        /// <summary>
        /// Track the expand state that the corner click toggles and that export forces to true.
        /// Both start false, so the first corner click expands.
        /// </summary>
        bool _isBuyGridExpanded, _isSellGridExpanded;
        /// <summary>
        /// When not empty, InitControl turns on hierarchical fields and in-grid expansion buttons.
        /// Defaults to "Symbol".
        /// </summary>
        string _groupByColumn;
        /// <summary>
        /// Instrument whose ExDestination and DisplayName the data filter compares against each
        /// row. ResetData clears it.
        /// </summary>
        InstrumentMaster _filterObject;
        /// <summary>
        /// True while a snapshot window is open for the current request. CreateMarketSnapshot
        /// resets it so the next response opens a fresh window, and pressing Escape in that window
        /// resets it too.
        /// </summary>
        bool IsSnapShotShown;
        SORMarketSnapshot snapShot;

        #endregion

        #region Constructor
        /// <summary>
        /// Builds the child controls only, with no bindings, handlers, theme wiring or
        /// _summaryFont.
        /// </summary>
        public SORTransactionBooks()
        {
            InitializeComponent();
        }
       
        public SORTransactionBooks(BindingList<BaseObject> dataSource, BaseObject RequestObject, DevExpress.XtraBars.ItemClickEventArgs e, string groupByColumn = "Symbol")
            : this()
        {
            // The clicked menu item's name becomes the request type that every later branch tests.
            this.m_sRequestType = e.Item.Name;
            _groupByColumn = groupByColumn;
            _summaryFont = new Font(this.Font.FontFamily, this.Font.SizeInPoints, FontStyle.Bold);
            // Wires events, themes and hierarchy, and restores layouts. RestoreLayouts inside it
            // reads m_sRequestType, so the assignment above must come first.
            InitControl();
            // With buy/sell colouring off in the application settings, even and odd rows get new
            // plain appearances built from their current colours, and both grids draw horizontal
            // and vertical lines.
            if (!CacheManager.CacheManager.ApplicationSettings.EnableBuySellColor)
            {
                this.QueryOB_Buy.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(QueryOB_Buy.Appearance.EvenRows.ForeColor, QueryOB_Buy.Appearance.EvenRows.BackColor); this.QueryOB_Buy.Appearance.HorizontalLines = true;
                this.QueryOB_Buy.Appearance.OddRows =  new Dapfor.Net.Ui.Appearance(QueryOB_Buy.Appearance.OddRows.ForeColor, QueryOB_Buy.Appearance.OddRows.BackColor); this.QueryOB_Buy.Appearance.VerticalLines = true;
                this.QueryOB_Buy.BackColor = this.QueryOB_Buy.BackColor;

                this.QueryOB_Sell.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(QueryOB_Sell.Appearance.EvenRows.ForeColor, QueryOB_Sell.Appearance.EvenRows.BackColor); this.QueryOB_Sell.Appearance.HorizontalLines = true;
                this.QueryOB_Sell.Appearance.OddRows =  new Dapfor.Net.Ui.Appearance(QueryOB_Sell.Appearance.OddRows.ForeColor, QueryOB_Sell.Appearance.OddRows.BackColor); this.QueryOB_Sell.Appearance.VerticalLines = true;
                this.QueryOB_Sell.BackColor = this.QueryOB_Sell.BackColor;
            }

            // Both book kinds bind the buy and sell grids to the same list. Which rows each grid
            // shows is decided later by the grid filters.
            if (e.Item.Name == "MNU_SOR_QUERYORDERBOOK")
            {
                m_DataBind = dataSource;
                this.m_RequestObj = RequestObject;
                this.sorBookHeader1.RequestObject = this.m_RequestObj;
                QueryOB_Buy.DataSource = m_DataBind;
                QueryOB_Sell.DataSource = m_DataBind;
                // Book type for the header strip. The refresh handler passes it on as the
                // ProgressPercentage of ProcessCompleted.
                this.sorBookHeader1.RequestObjectType = BookType.OB;
                this.splitContainerControl1.TabStop = false;
            }
            else if (e.Item.Name == "MNU_SOR_QUERYTRADEBOOK") /* QUERYTRADEBOOK  */
            {
                m_DataBind = dataSource;
                this.m_RequestObj = RequestObject;
                QueryOB_Buy.DataSource = m_DataBind;
                QueryOB_Sell.DataSource = m_DataBind;
                this.sorBookHeader1.RequestObject = this.m_RequestObj;
                this.sorBookHeader1.RequestObjectType = BookType.TB;
                this.splitContainerControl1.TabStop = false;
            }
        }
      
        #endregion

         #region Public method
          public bool InvokeAutoRefresh()
          {
              // Delegates to the header strip and returns whatever its auto-refresh reports.
              return sorBookHeader1.AutoRefresh();
          }
         #endregion

        #region Private method

          private void SORTransactionBooks_Load(object sender, EventArgs e)
          {
              try
              {
                  // Order books only: columns the restored layout hides (VisibleIndex -1) are
                  // removed at the same header and column index from all three grids. This relies
                  // on the grids sharing one layout file, which RestoreLayouts applies to each of
                  // them.
                  if (this.m_sRequestType == "MNU_SOR_QUERYORDERBOOK")
                  {
                      for (int h = 0; h < QueryOB_Buy.Headers.Count; h++)
                      {
                          for (int i = 0; i < QueryOB_Buy.Headers[h].Columns.Count; i++)
                          {
                              if (QueryOB_Buy.Headers[h].Columns[i].VisibleIndex == -1)
                              {
                                  QueryOB_Buy.Headers[h].Remove(this.QueryOB_Buy.Headers[h].Columns[i]);
                                  QueryOB_Sell.Headers[h].Remove(this.QueryOB_Sell.Headers[h].Columns[i]);
                                  QueryOB_Print.Headers[h].Remove(this.QueryOB_Print.Headers[h].Columns[i]);
                              }
                          }
                      }
                      // Level-1 header colours are applied here once the columns are removed;
                      // InitControl reapplies them on every skin change.
                      this.ApplyHeaderLevelColorScheme();
                  }
              }
              catch (Exception ex)
              {
                  Log4FenbeNor.LogError(ex.ToString());
              }
          }

        private void InitControl()
        {

            // The active language's number format is the starting totals format. This step is
            // skipped in the designer or when no language is active.
            if (!this.DesignMode && CacheManager.CacheManager.ActiveLanguage != null)
            {
                _sumFormat = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
            }

            // On every skin change, the grid theme is parsed case-insensitively as a KnownTheme
            // from the current theme's GridThemeName, or YellowNight is used when there is no
            // current theme. Header colours are reapplied afterwards so they sit on top of the new
            // theme.
            LookAndFeel.StyleChanged += (s, e) =>
            {
                if (CacheManager.CacheManager.CurrentTheme != null)
                {
                    Dapfor.Net.Theming.KnownTheme theme = (KnownTheme)System.Enum.Parse(typeof(KnownTheme), FenbeNor.CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                    this.QueryOB_Sell.Theme = Theme.FromKnownTheme(theme);
                    this.QueryOB_Buy.Theme = Theme.FromKnownTheme(theme);
                    this.QueryOB_Print.Theme = Theme.FromKnownTheme(theme);
                }
                else
                {
                    this.QueryOB_Sell.Theme = Theme.YellowNight;
                    this.QueryOB_Buy.Theme = Theme.YellowNight;
                    this.QueryOB_Print.Theme = Theme.YellowNight;
                }
                ApplyHeaderLevelColorScheme();

            };
            // All action buttons start disabled until data arrives or a row is selected.
            headerBookDetails1.EnableDisableControls(EnableHistory: false, EnableModify: false, EnableCancel: false, EnableCancelAll: false, EnableAccept: false, EnableReject: false, EnableAssign: false, EnableReturn: false, EnableCopy: false);
            if (m_DataBind != null)
            {
                // Each subscription here and below removes the handler before adding it, so
                // repeated calls leave one handler attached, not two.
                m_DataBind.RaiseListChangedEvents = true;
                m_DataBind.ListChanged -= new System.ComponentModel.ListChangedEventHandler(m_DataBind_ListChanged);
                m_DataBind.ListChanged += new System.ComponentModel.ListChangedEventHandler(m_DataBind_ListChanged);
            }
            m_SnapshotDataBind.RaiseListChangedEvents = true;
            m_SnapshotDataBind.ListChanged -= new System.ComponentModel.ListChangedEventHandler(m_SnapshotDataBind_ListChanged);
            m_SnapshotDataBind.ListChanged += new System.ComponentModel.ListChangedEventHandler(m_SnapshotDataBind_ListChanged);
            // Starts in single-grid mode, with only the buy grid's panel visible.
            splitContainerControl1.PanelVisibility = SplitPanelVisibility.Panel1;
            IsOrderModifyMode = false;

            QueryOB_Sell.Click -= new EventHandler(QueryOB_Sell_Click);
            QueryOB_Buy.Click -= new EventHandler(QueryOB_Buy_Click);
            QueryOB_Sell.DoubleClick -= new EventHandler(QueryOB_Sell_DoubleClick);
            QueryOB_Buy.DoubleClick -= new EventHandler(QueryOB_Buy_DoubleClick);
            QueryOB_Sell.Click += new EventHandler(QueryOB_Sell_Click);
            QueryOB_Buy.Click += new EventHandler(QueryOB_Buy_Click);
            QueryOB_Sell.DoubleClick += new EventHandler(QueryOB_Sell_DoubleClick);
            QueryOB_Buy.DoubleClick += new EventHandler(QueryOB_Buy_DoubleClick);

            // Layout restore and all header, selection, painting, mouse and print handlers are
            // wired only when the English resource file exists under the startup folder. Without
            // that file the grids keep their designer settings and the header buttons have no
            // handlers here.
            if (System.IO.File.Exists(Application.StartupPath + @"\CFG\Language\English.Resources"))
            {
                // Passing true also restores the export/print strip layout.
                RestoreLayouts(true);
                sorBookHeader1.OnRefreshClicked -= new ButtonClick(sorBookHeader1_OnRefreshClicked);
                sorBookHeader1.OnRefreshClicked += new ButtonClick(sorBookHeader1_OnRefreshClicked);
                headerOrderBookSettings1.OnCheckStatusChanged -= new CheckStatChanged(headerOrderBookSettings1_OnCheckStatusChanged);
                headerOrderBookSettings1.OnCheckStatusChanged += new CheckStatChanged(headerOrderBookSettings1_OnCheckStatusChanged);
                headerBookDetails1.OnHistoryClicked -= new ButtonClick(headerBookDetails1_OnHistoryClicked);
                headerBookDetails1.OnHistoryClicked += new ButtonClick(headerBookDetails1_OnHistoryClicked);
                headerBookDetails1.OnModifyClicked -= new ButtonClick(headerBookDetails1_OnModifyClicked);
                headerBookDetails1.OnModifyClicked += new ButtonClick(headerBookDetails1_OnModifyClicked);
                headerBookDetails1.OnCancelClicked -= new ButtonClick(headerBookDetails1_OnCancelClicked);
                headerBookDetails1.OnCancelClicked += new ButtonClick(headerBookDetails1_OnCancelClicked);
                headerBookDetails1.OnCancelAllClicked -= new ButtonClick(headerBookDetails1_OnCancelAllClicked);
                headerBookDetails1.OnCancelAllClicked += new ButtonClick(headerBookDetails1_OnCancelAllClicked);
                headerOrderBookSettings1.OnExportButtonClicked -= new ButtonClick(headerOrderBookSettings1_OnExportButtonClicked);
                headerOrderBookSettings1.OnExportButtonClicked += new ButtonClick(headerOrderBookSettings1_OnExportButtonClicked);
                headerOrderBookSettings1.OnPrintButtonClicked -= new ButtonClick(headerOrderBookSettings1_OnPrintButtonClicked);
                headerOrderBookSettings1.OnPrintButtonClicked += new ButtonClick(headerOrderBookSettings1_OnPrintButtonClicked);
                QueryOB_Buy.SelectionChanged -= new EventHandler<Dapfor.Net.Ui.GridRowEventArgs>(QueryOB_Buy_SelectionChanged);
                QueryOB_Buy.SelectionChanged += new EventHandler<Dapfor.Net.Ui.GridRowEventArgs>(QueryOB_Buy_SelectionChanged);
                QueryOB_Buy.PaintColumnCaption -= new EventHandler<PaintColumnCaptionEventArgs>(QueryOB_Buy_PaintColumnCaption);
                QueryOB_Buy.PaintColumnCaption += new EventHandler<PaintColumnCaptionEventArgs>(QueryOB_Buy_PaintColumnCaption);
                QueryOB_Sell.PaintColumnCaption -= new EventHandler<PaintColumnCaptionEventArgs>(QueryOB_Sell_PaintColumnCaption);
                QueryOB_Sell.PaintColumnCaption += new EventHandler<PaintColumnCaptionEventArgs>(QueryOB_Sell_PaintColumnCaption);
                QueryOB_Sell.SelectionChanged -= new EventHandler<Dapfor.Net.Ui.GridRowEventArgs>(QueryOB_Sell_SelectionChanged);
                QueryOB_Sell.SelectionChanged += new EventHandler<Dapfor.Net.Ui.GridRowEventArgs>(QueryOB_Sell_SelectionChanged);
                QueryOB_Buy.PaintCell -= QueryOB_Buy_PaintCell;
                QueryOB_Buy.PaintCell += QueryOB_Buy_PaintCell;
                QueryOB_Sell.PaintCell -= QueryOB_Sell_PaintCell;
                QueryOB_Sell.PaintCell += QueryOB_Sell_PaintCell;
                QueryOB_Buy.MouseClick -= QueryOB_Buy_MouseClick;
                QueryOB_Buy.MouseClick += QueryOB_Buy_MouseClick;
                QueryOB_Buy.MouseDoubleClick -= QueryOB_Buy_MouseDoubleClick;
                QueryOB_Buy.MouseDoubleClick += QueryOB_Buy_MouseDoubleClick;
                QueryOB_Sell.MouseClick -= QueryOB_Sell_MouseClick;
                QueryOB_Sell.MouseClick += QueryOB_Sell_MouseClick;
                QueryOB_Sell.MouseDoubleClick -= QueryOB_Sell_MouseDoubleClick;
                QueryOB_Sell.MouseDoubleClick += QueryOB_Sell_MouseDoubleClick;
                QueryOB_Buy.MouseMove -= QueryOB_Buy_MouseMove;
                QueryOB_Buy.MouseMove += QueryOB_Buy_MouseMove;
                QueryOB_Sell.MouseMove -= QueryOB_Sell_MouseMove;
                QueryOB_Sell.MouseMove += QueryOB_Sell_MouseMove;
                QueryOB_Print.PrintPage -= new EventHandler<PrintGridPageEventArgs>(OnPrintPage);
                QueryOB_Print.PrintPage += new EventHandler<PrintGridPageEventArgs>(OnPrintPage);
                // Puts keyboard focus on the buy grid and scrolls its first row into view, if it
                // has one.
                if (this.QueryOB_Buy.Visible)
                {
                    this.QueryOB_Buy.Select();
                    this.QueryOB_Buy.Focus();
                    if (QueryOB_Buy.Rows.Count > 0)
                    {
                        QueryOB_Buy.Rows[0].EnsureVisible();
                    }
                }
            }

            // With a grouping column, all three grids show hierarchical rows with expansion
            // buttons inside the grid. Without one, hierarchy is off and the buttons are hidden.
            if (!string.IsNullOrEmpty(_groupByColumn))
            {
                QueryOB_Buy.Hierarchy.EnableHierarchicalFields = true;
                this.QueryOB_Sell.Hierarchy.EnableHierarchicalFields = true;
                this.QueryOB_Print.Hierarchy.EnableHierarchicalFields = true;
                this.QueryOB_Buy.Hierarchy.ButtonBehaviour = ExpansionButtonBehaviour.InForm;
                this.QueryOB_Sell.Hierarchy.ButtonBehaviour = ExpansionButtonBehaviour.InForm;
                this.QueryOB_Print.Hierarchy.ButtonBehaviour = ExpansionButtonBehaviour.InForm;
            }
            else
            {
                this.QueryOB_Buy.Hierarchy.EnableHierarchicalFields = false;
                this.QueryOB_Sell.Hierarchy.EnableHierarchicalFields = false;
                this.QueryOB_Print.Hierarchy.EnableHierarchicalFields = false;
                this.QueryOB_Buy.Hierarchy.ButtonBehaviour = ExpansionButtonBehaviour.Hidden;
                this.QueryOB_Sell.Hierarchy.ButtonBehaviour = ExpansionButtonBehaviour.Hidden;
                this.QueryOB_Print.Hierarchy.ButtonBehaviour = ExpansionButtonBehaviour.Hidden;
            }

            // For each added buy row, ColumnAutoAdjust handles the first-row selection and side
            // colouring. Then the four total columns are invalidated so that those columns, whose
            // captions carry running totals in trade books, are redrawn. A column missing from the
            // layout is skipped.
            QueryOB_Buy.RowAdded+=(object sender,GridRowEventArgs e)=>
            {
                try
                {
                    ColumnAutoAdjust(sender,e);
                    Column column = null;
                    column = e.Row.Header["OrderQty"];
                    if (column != null)
                    {
                        column.Invalidate();
                    }
                    column = e.Row.Header["TradedQty"];
                    if (column != null)
                    {
                        column.Invalidate();
                    }
                    column = e.Row.Header["OrderValue"];
                    if (column != null)
                    {
                        column.Invalidate();
                    }
                    column = e.Row.Header["TradeValue"];
                    if (column != null)
                    {
                        column.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError("QueryOB_Buy.RowAdded :: " + ex.ToString());
                }
            };

            // The same four columns are invalidated when a row is about to be removed, so the
            // totals reflect the loss.
            QueryOB_Buy.RowRemoving+=(object sender,GridRowEventArgs e)=>
            {
                try
                {
                    Column column = null;
                    column = e.Row.Header["OrderQty"];
                    if (column != null)
                    {
                        column.Invalidate();
                    }
                    column = e.Row.Header["TradedQty"];
                    if (column != null)
                    {
                        column.Invalidate();
                    }
                    column = e.Row.Header["OrderValue"];
                    if (column != null)
                    {
                        column.Invalidate();
                    }
                    column = e.Row.Header["TradeValue"];
                    if (column != null)
                    {
                        column.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError("QueryOB_Buy.RowRemoving :: " + ex.ToString());
                }
            };

            // The same invalidation runs after a row's values change, because quantities and
            // values feed the totals.
            QueryOB_Buy.RowUpdated+=(object sender,GridRowUpdateEventArgs e)=>
            {
                try
                {
                    Column column = null;
                    column = e.Row.Header["OrderQty"];
                    if (column != null)
                    {
                        column.Invalidate();
                    }
                    column = e.Row.Header["TradedQty"];
                    if (column != null)
                    {
                        column.Invalidate();
                    }
                    column = e.Row.Header["OrderValue"];
                    if (column != null)
                    {
                        column.Invalidate();
                    }
                    column = e.Row.Header["TradeValue"];
                    if (column != null)
                    {
                        column.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError("QueryOB_Buy.RowUpdated :: " + ex.ToString());
                }
            };

            // The same invalidation runs when a row is shown or hidden, for example by a filter
            // change.
            QueryOB_Buy.RowVisibilityChanged+=(object sender,GridRowEventArgs e)=>
            {
                try
                {
                    Column column = null;
                    column = e.Row.Header["OrderQty"];
                    if (column != null)
                    {
                        column.Invalidate();
                    }
                    column = e.Row.Header["TradedQty"];
                    if (column != null)
                    {
                        column.Invalidate();
                    }
                    column = e.Row.Header["OrderValue"];
                    if (column != null)
                    {
                        column.Invalidate();
                    }
                    column = e.Row.Header["TradeValue"];
                    if (column != null)
                    {
                        column.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError("QueryOB_Buy.RowVisibilityChanged :: " + ex.ToString());
                }
            };

            // Sell-grid counterpart of the buy RowAdded handler, with the same column set.
            QueryOB_Sell.RowAdded+=(object sender,GridRowEventArgs e)=>
            {
                try
                {
                    ColumnAutoAdjust(sender,e);
                    Column column = null;
                    column = e.Row.Header["OrderQty"];
                    if (column != null)
                    {
                        column.Invalidate();
                    }
                    column = e.Row.Header["TradedQty"];
                    if (column != null)
                    {
                        column.Invalidate();
                    }
                    column = e.Row.Header["OrderValue"];
                    if (column != null)
                    {
                        column.Invalidate();
                    }
                    column = e.Row.Header["TradeValue"];
                    if (column != null)
                    {
                        column.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError("QueryOB_Sell.RowAdded :: " + ex.ToString());
                }
            };

            // Sell-grid counterpart of the buy RowRemoving handler.
            QueryOB_Sell.RowRemoving+=(object sender,GridRowEventArgs e)=>
            {
                try
                {
                    Column column = null;
                    column = e.Row.Header["OrderQty"];
                    if (column != null)
                    {
                        column.Invalidate();
                    }
                    column = e.Row.Header["TradedQty"];
                    if (column != null)
                    {
                        column.Invalidate();
                    }
                    column = e.Row.Header["OrderValue"];
                    if (column != null)
                    {
                        column.Invalidate();
                    }
                    column = e.Row.Header["TradeValue"];
                    if (column != null)
                    {
                        column.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError("QueryOB_Sell.RowRemoving :: " + ex.ToString());
                }
            };

            // Sell-grid counterpart of the buy RowUpdated handler.
            QueryOB_Sell.RowUpdated+=(object sender,GridRowUpdateEventArgs e)=>
            {
                try
                {
                    Column column = null;
                    column = e.Row.Header["OrderQty"];
                    if (column != null)
                    {
                        column.Invalidate();
                    }
                    column = e.Row.Header["TradedQty"];
                    if (column != null)
                    {
                        column.Invalidate();
                    }
                    column = e.Row.Header["OrderValue"];
                    if (column != null)
                    {
                        column.Invalidate();
                    }
                    column = e.Row.Header["TradeValue"];
                    if (column != null)
                    {
                        column.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError("QueryOB_Sell.RowUpdated :: " + ex.ToString());
                }
            };

            // Sell-grid counterpart of the buy RowVisibilityChanged handler.
            QueryOB_Sell.RowVisibilityChanged+=(object sender,GridRowEventArgs e)=>
            {
                try
                {
                    Column column = null;
                    column = e.Row.Header["OrderQty"];
                    if (column != null)
                    {
                        column.Invalidate();
                    }
                    column = e.Row.Header["TradedQty"];
                    if (column != null)
                    {
                        column.Invalidate();
                    }
                    column = e.Row.Header["OrderValue"];
                    if (column != null)
                    {
                        column.Invalidate();
                    }
                    column = e.Row.Header["TradeValue"];
                    if (column != null)
                    {
                        column.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError("QueryOB_Sell.RowVisibilityChanged :: " + ex.ToString());
                }
            };

            // This subscription is on a static event. Dispose removes it so the cache no longer
            // calls into this control after disposal.
            FenbeNor.CacheManager.CacheManager.ServerDataRecived -= new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
            FenbeNor.CacheManager.CacheManager.ServerDataRecived += new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
        }

        /// <summary>
        /// Called by CacheManager for server data on any topic. Only the download-complete topic is
        /// handled: it clears each grid's selection, selects that grid's first row and scrolls it
        /// into view, for each grid that has rows.
        /// </summary>
        private void CacheManager_ServerDataRecived(object Data = null, string Topic = null, string UID = null)
        {
            try
            {
                if (Topic != null && Topic.Equals("ORBQRDOWNLOADCOMPLETED"))
                {
                    if (QueryOB_Buy.Rows.Count > 0)
                    {
                        QueryOB_Buy.Selection.Clear();
                        QueryOB_Buy.Rows[0].Selected = true;
                        QueryOB_Buy.Rows[0].EnsureVisible();
                    }
                    if (QueryOB_Sell.Rows.Count > 0)
                    {
                        QueryOB_Sell.Selection.Clear();
                        QueryOB_Sell.Rows[0].Selected = true;
                        QueryOB_Sell.Rows[0].EnsureVisible();
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("CacheManager.ServerDataRecived :: " + ex.ToString());
            }
        }

        /// <summary>
        /// Styles the second header level gray on white with a silver gradient in all three grids.
        /// </summary>
        private void ApplyHeaderLevelColorScheme()
        {
            try
            {
                // Headers[1] exists only with a second hierarchy level. The sell and print grids
                // are indexed the same way because they restore the same layout file as the buy
                // grid.
                if (QueryOB_Buy.Headers.Count > 1)
                {
                    QueryOB_Buy.Headers[1].Appearance.ColumnPanel.BackColor = Color.Gray;
                    QueryOB_Buy.Headers[1].Appearance.ColumnPanel.ForeColor = Color.White;
                    QueryOB_Buy.Headers[1].Appearance.ColumnPanel.GradientEndBackColor = Color.Silver;

                    QueryOB_Sell.Headers[1].Appearance.ColumnPanel.BackColor = Color.Gray;
                    QueryOB_Sell.Headers[1].Appearance.ColumnPanel.ForeColor = Color.White;
                    QueryOB_Sell.Headers[1].Appearance.ColumnPanel.GradientEndBackColor = Color.Silver;

                    QueryOB_Print.Headers[1].Appearance.ColumnPanel.BackColor = Color.Gray;
                    QueryOB_Print.Headers[1].Appearance.ColumnPanel.ForeColor = Color.White;
                    QueryOB_Print.Headers[1].Appearance.ColumnPanel.GradientEndBackColor = Color.Silver;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        
        private void sorBookHeader1_OnRefreshClicked(object sender, EventArgs e)
        {
            // Nothing is requested when no one handles ProcessCompleted.
            if (ProcessCompleted != null)
            {
                TranscationsQueryRequest obj = null;
                if (sorBookHeader1.RequestObject != null)
                {
                    obj = sorBookHeader1.RequestObject as TranscationsQueryRequest;
                }
                if (obj != null)
                {
                    // Product "4" switches caption totals to the currency format. Any other
                    // product uses the number format. A request object that is not a
                    // TranscationsQueryRequest leaves the format unchanged.
                    if (obj.Product == "4")
                    {
                        _sumFormat = CacheManager.CacheManager.ActiveLanguage.CurrencyFormat;
                    }
                    else
                    {
                        _sumFormat = CacheManager.CacheManager.ActiveLanguage.NumberFormat;
                    }
                }
                // The service object carries the header's request, the cleared bound list to fill,
                // the request type and a new unique ID. Clearing first makes the grids empty at
                // once, so only the new results appear.
                UIManagerTransactions srv = new UIManagerTransactions();
                srv.RequestObject = sorBookHeader1.RequestObject;
                m_DataBind.Clear();
                srv.DataBinding = m_DataBind;
                headerBookDetails1.EnableDisableControls(EnableHistory: false, EnableModify: false, EnableCancel: false, EnableCancelAll: false, EnableAccept: false, EnableReject: false, EnableAssign: false, EnableReturn: false, EnableCopy: false);
                srv.RequestType = m_sRequestType;
                srv.UniqueRequestID = Utilities.UtilitiesBase.GetUniqueNumber();
                // The book type, OB or TB, travels as the ProgressPercentage; UserState is a new
                // plain object.
                ProcessCompleted(srv, new ProgressChangedEventArgs((int)sorBookHeader1.RequestObjectType, new object()));
            }
        }

        /// <summary>
        /// Created helper function to manage Layout related task
        /// </summary>
        /// <param name="RestorePrintLayout"></param>
        void RestoreLayouts(bool RestorePrintLayout = false)
        {
            try
            {
                string layoutFilePath = null;
                string gridName = null;
                // Each book kind has its own grid-settings name and layout file. The one file is
                // restored into all three grids, so buy, sell and print share their columns.
                if (this.m_sRequestType == "MNU_SOR_QUERYORDERBOOK")
                {
                    gridName = "SORQueryOrderBook";
                    layoutFilePath = CacheManager.CacheManager.GetLayoutFileName("RestoreSORQueryOrderBook.xml");
                    this._gridLayoutFile = "RestoreSORQueryOrderBook.xml";
                    if (File.Exists(layoutFilePath))
                    {
                        QueryOB_Sell.RestoreLayout(layoutFilePath);
                        QueryOB_Buy.RestoreLayout(layoutFilePath);
                        QueryOB_Print.RestoreLayout(layoutFilePath);
                    }
                    if (RestorePrintLayout)
                    {
                        RestoreExportAndPrintLayout();
                    }
                }
                else if (this.m_sRequestType == "MNU_SOR_QUERYTRADEBOOK")
                {
                    gridName = "SORQueryTradeBook";
                    layoutFilePath = CacheManager.CacheManager.GetLayoutFileName("RestoreSORQueryTradeBook.xml");
                    this._gridLayoutFile = "RestoreSORQueryTradeBook.xml";
                    if (File.Exists(layoutFilePath))
                    {
                        QueryOB_Sell.RestoreLayout(layoutFilePath);
                        QueryOB_Buy.RestoreLayout(layoutFilePath);
                        QueryOB_Print.RestoreLayout(layoutFilePath);
                    }

                    // Trade books also restore a status-less layout for the action strip.
                    if (File.Exists(Application.StartupPath + @"\CFG\Layout\" + "SOR_Book_Header_StatusLess.xml"))
                    {
                        headerBookDetails1.RestoreLayout(Application.StartupPath + @"\CFG\Layout\" + "SOR_Book_Header_StatusLess.xml");
                    }
                    if (RestorePrintLayout)
                    {
                        RestoreExportAndPrintLayout();
                    }
                }
               
                // Restored after any book-specific strip layout, so it is applied on top of it.
                if (File.Exists(Application.StartupPath + @"\CFG\Layout\" + "SOR_HeaderBookDetails.xml"))
                {
                    this.headerBookDetails1.RestoreLayout(Application.StartupPath + @"\CFG\Layout\" + "SOR_HeaderBookDetails.xml");
                }

                /* Common Settings for All layouts. This is to configure the normal requirements.
                 * The Developers can change this section as per new requirement. 
                 * Please see to that you update documents regarding the Requirements
                 * */

                QueryOB_Sell.ShowZeroValue = true;
                // Together with ShowZeroValue just above: negatives hidden and single-row
                // selection. ApplyGridSettings runs after these assignments, so whatever it sets
                // for this grid name comes last. The buy and print grids below get the same
                // treatment.
                QueryOB_Sell.ShowNegative = false;
                QueryOB_Sell.Selection.MultipleEnabled = false;

                CacheManager.CacheManager.ApplyGridSettings(QueryOB_Sell, gridName, true);


                QueryOB_Buy.ShowZeroValue = true;
                QueryOB_Buy.ShowNegative = false;
                QueryOB_Buy.Selection.MultipleEnabled = false;


                CacheManager.CacheManager.ApplyGridSettings(QueryOB_Buy, gridName, true);


                QueryOB_Print.ShowZeroValue = true;
                QueryOB_Print.ShowNegative = false;
                QueryOB_Print.Selection.MultipleEnabled = false;
                CacheManager.CacheManager.ApplyGridSettings(QueryOB_Print, gridName, true);
                // Trade-book caption panels are made 3.5 times the caption font size tall, so the
                // caption painters can put the column name in the top half and a total in the
                // bottom half. For example, a 9 pt caption font gives a height of 31.
                if (m_sRequestType == "MNU_SOR_QUERYTRADEBOOK")
                {
                    if (this.QueryOB_Buy.Headers.Count > 0)
                    {
                        Header H1 = this.QueryOB_Buy.Headers[0];
                        if (H1 != null)
                        {
                            H1.ColumnPanelHeight = (int)(H1.Appearance.ColumnCaptionFont.SizeInPoints * 3.5);
                        }
                    }
                    if (this.QueryOB_Sell.Headers.Count > 0)
                    {
                        Header H0 = this.QueryOB_Sell.Headers[0];
                        if (H0 != null)
                        {
                            H0.ColumnPanelHeight = (int)(H0.Appearance.ColumnCaptionFont.SizeInPoints * 3.5);
                        }
                    }
                }
                // Order books: single selection again, and the snapshot ID column in both header
                // levels gets an underlined copy of the Symbol cell font so it looks like a link.
                if (m_sRequestType == "MNU_SOR_QUERYORDERBOOK")
                {

                    QueryOB_Sell.Selection.MultipleEnabled = false;

                    QueryOB_Buy.Selection.MultipleEnabled = false;

                    Font fontFormat = null;

                    if (QueryOB_Buy.Headers[0][_DETAILS] != null)
                    {
                        fontFormat = new Font(QueryOB_Buy.Headers[0][_DETAILS].Appearance.CellFont.Name, QueryOB_Buy.Headers[0][_DETAILS].Appearance.CellFont.SizeInPoints, FontStyle.Underline);
                    }

                    if (QueryOB_Sell.Headers.Count > 0)
                    {
                        if (QueryOB_Sell.Headers[0][_DETAILS2] != null)
                        {
                            QueryOB_Sell.Headers[0][_DETAILS2].Appearance.CellFont = fontFormat;
                        }
                        if (QueryOB_Sell.Headers[1][_DETAILS2] != null)
                        {
                            QueryOB_Sell.Headers[1][_DETAILS2].Appearance.CellFont = fontFormat;
                        }
                    }
                    if (QueryOB_Buy.Headers.Count > 0)
                    {
                        if (QueryOB_Buy.Headers[0][_DETAILS2] != null)
                        {
                            QueryOB_Buy.Headers[0][_DETAILS2].Appearance.CellFont = fontFormat;
                        }
                        if (QueryOB_Buy.Headers[1][_DETAILS2] != null)
                        {
                            QueryOB_Buy.Headers[1][_DETAILS2].Appearance.CellFont = fontFormat;
                        }
                        // Corner toggle area: 10 px wide and as tall as the first header.
                        _xLimit = 10;
                        _yLimit = QueryOB_Buy.Headers[0].Height;
                    }
                }

                // Cleared last so the programmatic restore is not reported as a user layout
                // change, which would make ResetData prompt and SaveIGridLayout write a file.
                QueryOB_Buy.LayoutChanged = false;
                QueryOB_Sell.LayoutChanged = false;
                QueryOB_Print.LayoutChanged = false;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

        }
        void m_DataBind_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Any change that leaves rows in the list enables only History. A list that becomes
            // empty leaves the buttons as they were.
            if (m_DataBind.Count > 0)
            {
                headerBookDetails1.EnableDisableControls(EnableHistory: true, EnableModify: false, EnableCancel: false, EnableCancelAll: false, EnableAccept: false, EnableReject: false, EnableAssign: false, EnableReturn: false, EnableCopy: false);

            }
        }
      
        private void QueryOB_Buy_Click(object sender, EventArgs e)
        {
            // Only one side keeps a selection: clicking the buy grid clears the sell grid's
            // selection. Selection is single, so the first selected row decides the buttons.
            this.QueryOB_Sell.Selection.Clear();
            List<Row> rows = new List<Row>(QueryOB_Buy.Selection);
            if (rows.Count > 0)
            {
                UpdateSelectOrderObject(rows[0]);
              
            }
            rows = null;
        }

        private void QueryOB_Sell_Click(object sender, EventArgs e)
        {
            // Mirror of the buy click: clears the buy selection and handles the first selected
            // sell row.
            this.QueryOB_Buy.Selection.Clear();
            List<Row> rows = new List<Row>(QueryOB_Sell.Selection);
            if (rows.Count > 0)
            {
                UpdateSelectOrderObject(rows[0]);
            }
            rows = null;
        }

        private void QueryOB_Buy_DoubleClick(object sender, EventArgs e)
        {
            // A double click runs the same selection handling as a single click. The history
            // window is opened separately by the MouseDoubleClick handler.
            this.QueryOB_Sell.Selection.Clear();
            List<Row> rows = new List<Row>(QueryOB_Buy.Selection);
            if (rows.Count > 0)
            {
                UpdateSelectOrderObject(rows[0]);
            }
            rows = null;
        }

        private void QueryOB_Sell_DoubleClick(object sender, EventArgs e)
        {
            // Sell-grid counterpart of the buy double-click handling.
            this.QueryOB_Buy.Selection.Clear();
            List<Row> rows = new List<Row>(QueryOB_Sell.Selection);
            if (rows.Count > 0)
            {
                UpdateSelectOrderObject(rows[0]);
            }
            rows = null;
        }

        /// <summary>
        /// Runs for each added row, on either grid. It selects the buy grid's first row whenever
        /// the buy grid has rows but nothing is selected. When the colour template enables buy/sell
        /// colours, it sets the book buy or sell colours on non-group Orders and SorOrders rows,
        /// chosen by whether Side contains SELL (tested first) or BUY.
        /// </summary>
        private void ColumnAutoAdjust(object sender, GridRowEventArgs e)
        {
            try
            {
                if (QueryOB_Buy.Rows.Count > 0)
                {
                    List<Row> rows = new List<Row>(QueryOB_Buy.Selection);
                    if (rows.Count <= 0)
                    {
                        QueryOB_Buy.Rows[0].Selected = true;
                        QueryOB_Buy.Rows[0].EnsureVisible();
                    }
                    rows = null;
                }

                // This flag comes from the colour template, unlike the ApplicationSettings flag
                // checked in the constructor.
                if (CacheManager.CacheManager.ColorTemplate.EnableBuySellColor)
                {
                    if (e.Row != null && !e.Row.IsGroup)
                    {
                        e.Row.Appearance.GradientEnabled = false;
                        SorOrders orderObj = e.Row.DataObject as SorOrders;
                        Orders odmObj = e.Row.DataObject as Orders;
                        if (odmObj != null && odmObj.Side.Contains("SELL"))
                        {
                            e.Row.Appearance.BackColor = CacheManager.CacheManager.ColorTemplate.ColorBookSellText;
                            e.Row.Appearance.ForeColor = CacheManager.CacheManager.ColorTemplate.ColorBookSellBG;
                        }
                        else if (odmObj != null && odmObj.Side.Contains("BUY"))
                        {
                            e.Row.Appearance.BackColor = CacheManager.CacheManager.ColorTemplate.ColorBookBuyText;
                            e.Row.Appearance.ForeColor = CacheManager.CacheManager.ColorTemplate.ColorBookBuyBG;
                        }

                        if (orderObj != null && orderObj.Side.Contains("SELL"))
                        {
                            e.Row.Appearance.ForeColor = CacheManager.CacheManager.ColorTemplate.ColorBookSellText;
                            e.Row.Appearance.BackColor = CacheManager.CacheManager.ColorTemplate.ColorBookSellBG;
                        }
                        else if (orderObj != null && orderObj.Side.Contains("BUY"))
                        {
                            e.Row.Appearance.ForeColor = CacheManager.CacheManager.ColorTemplate.ColorBookBuyText;
                            e.Row.Appearance.BackColor = CacheManager.CacheManager.ColorTemplate.ColorBookBuyBG;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("ColumnAutoAdjust :: " + ex.ToString());
            }

        }

        /// <summary>
        /// Called from clicks, selection changes and CreateGridFilter. It remembers the row and its
        /// grid for ActivateGrid, records the selected order object and, for order books, sets the
        /// action buttons from the SOR order's status.
        /// </summary>
        private void UpdateSelectOrderObject(Dapfor.Net.Ui.Row item)
        {
            try
            {
                Objselecteditem = item;
                _activeGrid = item.Grid;
                if (Objselecteditem.DataObject is Orders)
                {
                    _selectedOrder = (Orders)Objselecteditem.DataObject;
                    // Orders rows are published through CacheManager. Selecting a SorOrders row
                    // publishes null there.
                    CacheManager.CacheManager.SORTransOrderQueryBookSelectedItem = _selectedOrder;
                    _selectedSorOrder = null;
                }
                else if (Objselecteditem.DataObject is SorOrders)
                {
                    _selectedOrder = null;
                    CacheManager.CacheManager.SORTransOrderQueryBookSelectedItem = _selectedOrder;
                    _selectedSorOrder = (SorOrders)Objselecteditem.DataObject;
                }
                // Trade books leave the buttons as they were set elsewhere.
                if (m_sRequestType == "MNU_SOR_QUERYORDERBOOK")
                {
                    if (Objselecteditem.DataObject is SorOrders)
                    {
                        // Status other than PENDING or PARTIALLY EXECUTED: History only, plus
                        // Cancel when the status is AMO. PENDING or PARTIALLY EXECUTED with a
                        // cancel or modify already requested: History only. Otherwise History,
                        // Modify, Cancel and Cancel All are enabled.
                        if (_selectedSorOrder.OrderStatus != "PENDING" && _selectedSorOrder.OrderStatus != "PARTIALLY EXECUTED")
                        {
                            if (_selectedSorOrder.OrderStatus == "AMO")
                            {
                                headerBookDetails1.EnableDisableControls(EnableHistory: true, EnableModify: false, EnableCancel: true, EnableCancelAll: false, EnableAccept: false, EnableReject: false, EnableAssign: false, EnableReturn: false, EnableCopy: false);
                            }
                            else
                            {
                                headerBookDetails1.EnableDisableControls(EnableHistory: true, EnableModify: false, EnableCancel: false, EnableCancelAll: false, EnableAccept: false, EnableReject: false, EnableAssign: false, EnableReturn: false, EnableCopy: false);
                            }
                        }
                        else if (_selectedSorOrder.OrderSubStatus == "CANCEL REQUESTED" || _selectedSorOrder.OrderSubStatus == "MODIFY REQUESTED" )
                        {
                            headerBookDetails1.EnableDisableControls(EnableHistory: true, EnableModify: false, EnableCancel: false, EnableCancelAll: false, EnableAccept: false, EnableReject: false, EnableAssign: false, EnableReturn: false, EnableCopy: false);
                        }
                        else
                        {
                            headerBookDetails1.EnableDisableControls(EnableHistory: true, EnableModify: true, EnableCancel: true, EnableCancelAll: true, EnableAccept: false, EnableReject: false, EnableAssign: false, EnableReturn: false, EnableCopy: false);
                        }
                    }
                    else
                    {
                        // Any row whose object is not a SorOrders, such as a group row, disables
                        // every button.
                        headerBookDetails1.EnableDisableControls(EnableHistory: false, EnableModify: false, EnableCancel: false, EnableCancelAll: false, EnableAccept: false, EnableReject: false, EnableAssign: false, EnableReturn: false, EnableCopy: false);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #region "Controll Events"

        /// <summary>
        /// This method is invoked on Buy Sell Split Grid Chart Time
        /// </summary>
        /// <param name="CheckState"></param>
        void headerOrderBookSettings1_OnCheckStatusChanged(bool CheckState)
        {
            // Split on: both panels are visible, and the buy grid keeps rows whose Side contains
            // BUY while the sell grid keeps SELL rows. If a data filter is applied, the instrument
            // and status criteria are added as well.
            if (CheckState)
            {
                splitContainerControl1.PanelVisibility = SplitPanelVisibility.Both;
                this._isInSplitMode = true;
                CreateGridFilter(QueryOB_Buy, "BUY");
                CreateGridFilter(QueryOB_Sell, "SELL");
            }
            // Split off: only the buy panel is shown. With a data filter active the filters are
            // rebuilt, but outside split mode IsRowMatched ignores the side, so the BUY and SELL
            // arguments no longer narrow rows. Without a data filter both filters are removed and
            // refreshed, so every row shows.
            if (!CheckState)
            {
                splitContainerControl1.PanelVisibility = SplitPanelVisibility.Panel1;
                this._isInSplitMode = false;

                if (this._isDataFilterApplied)
                {
                    QueryOB_Buy.Filter = null;
                    QueryOB_Sell.Filter = null;
                    CreateGridFilter(QueryOB_Buy, "BUY");
                    CreateGridFilter(QueryOB_Sell, "SELL");
                }
                else
                {
                    QueryOB_Buy.Filter = null;
                    QueryOB_Sell.Filter = null;
                    QueryOB_Buy.FilterRefresh();
                    QueryOB_Sell.FilterRefresh();
                }
            }
        }

        void headerBookDetails1_OnHistoryClicked(object sender, EventArgs e)
        {

        }

        void headerBookDetails1_OnModifyClicked(object sender, EventArgs e)
        {
 

        }

        /// <summary>
        /// Cancel: only SOR orders that are PENDING, PARTIALLY EXECUTED or AMO get a Yes/No prompt.
        /// Other statuses, or no SOR order selected, get an error box. Every path then returns
        /// focus through ActivateGrid.
        /// </summary>
        void headerBookDetails1_OnCancelClicked(object sender, EventArgs e)
        {
            string[] cnlReq = null;
            try
            {
                // Saved before any dialog takes focus, as the fallback target for ActivateGrid.
                this._activeControl = txLayout.ActiveControl;
                if (_selectedSorOrder != null)
                {
                    if (_selectedSorOrder.OrderStatus == "PENDING" || _selectedSorOrder.OrderStatus == "PARTIALLY EXECUTED" || _selectedSorOrder.OrderStatus == "AMO")
                    {
                        // UserMessage returns the message in [0] and the caption in [1]; the
                        // default text separates the two with "~".
                        cnlReq = CacheManager.CacheManager.UserMessage("ORDER_CANCEL_REQUEST", "Are you Sure to Cancel the selected Order ?~Order Cancel");
                        DialogResult res = CacheManager.CacheManager.CustomMessageBox.Show(this, cnlReq[0], cnlReq[1],
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (res == DialogResult.Yes)
                        {
                            // A new SorOrders carries only the parent ID, client, leg numbers,
                            // application type, product and last-modified stamp. The stamp is
                            // copied from the FenbeNor date and time fields into the Exch fields.
                            SorOrders objSORQueryOB = new SorOrders();
                            objSORQueryOB.ParentOrderID = _selectedSorOrder.ParentOrderID;
                            objSORQueryOB.ClientID = _selectedSorOrder.ClientID;
                            objSORQueryOB.NoOfOrderLegs = _selectedSorOrder.NoOfOrderLegs;
                            objSORQueryOB.OrderLegNo = _selectedSorOrder.OrderLegNo;
                            objSORQueryOB.ApplicationType = CacheManager.CacheManager.ApplicationSettings.ApplicationType;
                            objSORQueryOB.ExchLMDate = _selectedSorOrder.FenbeNorLMDate;
                            objSORQueryOB.ExchLMTime = _selectedSorOrder.FenbeNorLMTime;
                            objSORQueryOB.Product = _selectedSorOrder.Product;
                            if (OperationCompleted != null)
                            {
                                // The "SORORDCQ" tag marks this as a cancel request for the
                                // subscriber.
                                OperationCompleted(objSORQueryOB, "SORORDCQ");
                            }
                            ActivateGrid(_activeControl);
                        }
                        else
                        {
                            ActivateGrid(_activeControl);
                        }
                    }
                    else
                    {
                        cnlReq = CacheManager.CacheManager.UserMessage("ORDER_CANCEL_REQUEST_ERROR", "Error Processing Cancel Request, kindly contact your vendor for further details~Error");
                        CacheManager.CacheManager.CustomMessageBox.Show(this, cnlReq[0], cnlReq[1],
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ActivateGrid(_activeControl);
                    }
                }
                else
                {
                    cnlReq = CacheManager.CacheManager.UserMessage("ORDER_CANCEL_SELECT", "Please Select The order to Cancel~Order Book");
                    CacheManager.CacheManager.CustomMessageBox.Show(this, cnlReq[0], cnlReq[1],
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ActivateGrid(_activeControl);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        void headerBookDetails1_OnCancelAllClicked(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This method is called to perform the button actions
        /// </summary>
        void headerOrderBookSettings1_OnExportButtonClicked(object sender, EventArgs e)
        {
            // Export writes the buy grid only, to a CSV file the user picks.
            try
            {
                string filename = null;
                string selectCSV = CacheManager.CacheManager.LanguageResource.GetString("BOOKEXPORT");
                SaveFileDialog savefileDialog = new SaveFileDialog();
                savefileDialog.Title = selectCSV;
                savefileDialog.Filter = "Text CSV (*.csv) | *.csv";
                savefileDialog.FilterIndex = 0;
                // Raised while the modal save dialog is open and lowered right after it closes.
                FenbeNor.CacheManager.CacheManager.IsDockPanelPopupMenuShown = true;
                savefileDialog.ShowDialog(this);
                FenbeNor.CacheManager.CacheManager.IsDockPanelPopupMenuShown = false;
                // A cancelled dialog gives an empty name, and the export is skipped.
                filename = savefileDialog.FileName.ToString();
                if (!string.IsNullOrEmpty(filename))
                {
                    // Adds ".csv" when the name contains ".csv" nowhere, ignoring case. For
                    // example, "book" becomes "book.csv" and "Book.CSV" stays as it is.
                    if (!filename.ToLower().Contains(".csv"))
                    {
                        filename += ".csv";
                    }
                    // Hierarchical grids are fully expanded first so child rows are exported. The
                    // expanded flags are set so the next corner click collapses.
                    if (QueryOB_Buy.Headers.Count > 1)
                    {
                        _isBuyGridExpanded = true;
                        QueryOB_Buy.BeginUpdate();
                        QueryOB_Buy.Rows.ExpandAll();
                        QueryOB_Buy.EndUpdate();

                        _isSellGridExpanded = true;
                        QueryOB_Sell.BeginUpdate();
                        QueryOB_Sell.Rows.ExpandAll();
                        QueryOB_Sell.EndUpdate();
                    }
                    // The last argument is the investor combo's text when the combo is visible,
                    // otherwise the logged-in user code.
                    if (sorBookHeader1.InvesterCombo.Visible)
                    {
                        this.QueryOB_Buy.ExportToCSV(filename, true, true, this.sorBookHeader1.InvesterCombo.Text);
                    }
                    else
                    {
                        this.QueryOB_Buy.ExportToCSV(filename, true, true, CacheManager.CacheManager.UserContext.UserCode);
                    }
                    
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// The hidden print grid is refilled on every print with the rows of the buy grid followed,
        /// in split mode, by the sell grid. The page therefore shows both sides even in split mode.
        /// </summary>
        void headerOrderBookSettings1_OnPrintButtonClicked(object sender, EventArgs e)
        {
            // Landscape pages, header printed and repeated on each page, no row selector.
            QueryOB_Print.PrintSettings.PageSettings.Landscape = true;
            QueryOB_Print.PrintSettings.PrintHeader = true;
            QueryOB_Print.PrintSettings.RepeatHeader = true;
            QueryOB_Print.PrintSettings.PrintRowSelector = false;
            QueryOB_Print.PrintSettings.RepeatRowSelector = false;
            // Cleared first so repeated prints do not accumulate rows from earlier prints.
            QueryOB_Print.Rows.Clear();
            foreach (Dapfor.Net.Ui.Row r in QueryOB_Buy.Rows)
            {
                QueryOB_Print.Rows.Add(r.DataAccessor);
            }
            if (this._isInSplitMode)
            {
                foreach (Dapfor.Net.Ui.Row r in QueryOB_Sell.Rows)
                {
                    QueryOB_Print.Rows.Add(r.DataAccessor);
                }
            }
            // The preview dialog is disposed when it closes. OnPrintPage adds the header and
            // footer to each page.
            using (PrintPreviewDialog printDialog = new PrintPreviewDialog())
            {
                printDialog.Document = QueryOB_Print.PrintDocument;
                printDialog.ShowDialog(this);
            }
        }
        #endregion

        #region "Grid Event"
        /// <summary>
        /// Focuses the grid of the last selected row. The passed control is used only when no row
        /// has been selected yet.
        /// </summary>
        void ActivateGrid(System.Windows.Forms.Control Active)
        {
            if (_activeGrid != null)
            { _activeGrid.Focus(); }
            else if (Active != null)
            { Active.Focus(); }
        }

        void QueryOB_Sell_SelectionChanged(object sender, GridRowEventArgs e)
        {
            // Selection changes go through the same handling as clicks.
            UpdateSelectOrderObject(e.Row);
        }

        void QueryOB_Buy_SelectionChanged(object sender, GridRowEventArgs e)
        {
            UpdateSelectOrderObject(e.Row);
        }

        void QueryOB_Buy_PaintColumnCaption(object sender, PaintColumnCaptionEventArgs e)
        {
            // Order books keep the grid's own caption painting; only trade books draw totals under
            // the captions.
            if (this.m_sRequestType == "MNU_SOR_QUERYORDERBOOK")
            {
                return;
            }
            PaintBuyColumnCaption(sender as TxGrid, e);
        }

        void QueryOB_Sell_PaintColumnCaption(object sender, PaintColumnCaptionEventArgs e)
        {
            // Same order-book exclusion for the sell grid.
            if (this.m_sRequestType == "MNU_SOR_QUERYORDERBOOK")
            {
                return;
            }
            PaintSellColumnCaption(sender as TxGrid, e);
        }

        #region Paint Method
        /// <summary>
        /// Totals one column over the grid's non-group rows. Double values are added as they are,
        /// long values only when zero or more, and other types are skipped. For example, long
        /// values 100, -1 and 50 give 150. Any exception ends the loop and returns the sum reached
        /// so far.
        /// </summary>
        double GetBuySummary(Column column, Dapfor.Net.Ui.Grid grid)
        {
            double result = 0;
            try
            {
                foreach (Row row in grid.Rows)
                {
                    if (row != null && !row.IsGroup)
                    {
                        if (row[column.Id].DataField.FieldType.Equals(typeof(double)))
                        {
                            result += (double)(row[column.Id].Value);
                        }
                        else if (row[column.Id].DataField.FieldType.Equals(typeof(long)))
                        {
                            if ((long)(row[column.Id].Value) >= 0)
                            {
                                result += (long)(row[column.Id].Value);
                            }
                        }
                    }
                }
            }
            catch
            {}
            return result;
        }

        /// <summary>
        /// Same calculation as GetBuySummary, used for the sell grid's captions.
        /// </summary>
        double GetSellSummary(Column column, Dapfor.Net.Ui.Grid grid)
        {
            double result = 0;
            try
            {
                foreach (Row row in grid.Rows)
                {
                    if (row != null && !row.IsGroup)
                    {
                        if (row[column.Id].DataField.FieldType.Equals(typeof(double)))
                        {
                            result += (double)(row[column.Id].Value);
                        }
                        else if (row[column.Id].DataField.FieldType.Equals(typeof(long)))
                        {
                            if ((long)(row[column.Id].Value) >= 0)
                            {
                                result += (long)(row[column.Id].Value);
                            }
                        }
                    }
                }
            }
            catch
            {}
            return result;
        }

        /// <summary>
        /// Sums a column over the visible, top-docked children of the given row's parent, which
        /// includes the row itself, with the same type rules as GetBuySummary. No row, or a row
        /// without a parent, gives 0.
        /// </summary>
        double GetBuyChildSummary(Column column, Row row)
        {
            double result = 0;
            try
            {
                Row parent = row != null ? row.Parent : null;
                if (parent != null)
                {
                    foreach (Row r in parent.Children)
                    {
                        if (r.Dock == RowDockStyle.Top && r.Visible)
                        {
                            if (r[column.Id].DataField.FieldType.Equals(typeof(double)))
                            {
                                result += (double)(r[column.Id].Value);
                            }
                            else if (r[column.Id].DataField.FieldType.Equals(typeof(long)))
                            {
                                if ((long)(r[column.Id].Value) >= 0)
                                {
                                    result += (long)(r[column.Id].Value);
                                }
                            }
                        }
                    }
                }
            }
            catch 
            {}
            return result;
        }

        /// <summary>
        /// Same calculation as GetBuyChildSummary.
        /// </summary>
        double GetSellChildSummary(Column column, Row row)
        {
            double result = 0;
            try
            {
                Row parent = row != null ? row.Parent : null;
                if (parent != null)
                {
                    foreach (Row r in parent.Children)
                    {
                        if (r.Dock == RowDockStyle.Top && r.Visible)
                        {
                            if (r[column.Id].DataField.FieldType.Equals(typeof(double)))
                            {
                                result += (double)(r[column.Id].Value);
                            }
                            else if (r[column.Id].DataField.FieldType.Equals(typeof(long)))
                            {
                                if ((long)(r[column.Id].Value) >= 0)
                                {
                                    result += (long)(r[column.Id].Value);
                                }
                            }
                        }
                    }
                }
            }
            catch 
            {}
            return result;
        }

        /// <summary>
        /// Paints a trade-book caption, adding the grid total under the caption of the four total
        /// columns.
        /// </summary>
        void PaintBuyColumnCaption(Dapfor.Net.Ui.Grid grid, PaintColumnCaptionEventArgs e)
        {
            try
            {
                Dapfor.Net.Ui.Grid.GridHitTests hit = grid.HitTests;
                // The column is found by hit-testing the caption's bottom-left corner instead of
                // being taken from the event.
                Column column = hit.ColumnTest(new Point(e.VisibleBounds.X, e.VisibleBounds.Bottom));
                if (column != null)
                {
                    // Total columns put their name at the top centre to leave the bottom half free
                    // for the sum.
                    if (column.Id == "OrderQty" || column.Id == "TradedQty" || column.Id == "OrderValue" || column.Id == "TradeValue")
                    {
                        column.Appearance.CaptionTextAlignment = ContentAlignment.TopCenter;
                    }
                }
                // The default caption is drawn first and the event marked handled, then the total
                // is drawn over it.
                e.PaintAll();
                e.Handled = true;

                // The total goes in the lower half, 5 px narrower. For example, bounds with Y 0,
                // height 32 and width 80 give Y 15, height 16 and width 75.
                Rectangle gridBounds = e.VirtualBounds;
                gridBounds.Y += (gridBounds.Height / 2) - 1;
                gridBounds.Height = gridBounds.Height / 2;
                gridBounds.Width = gridBounds.Width - 5;
                double sum = 0;
                if (column != null)
                {
                    if (column.Id == "OrderQty" || column.Id == "TradedQty" || column.Id == "OrderValue" || column.Id == "TradeValue")
                    {
                        sum = GetBuySummary(column, grid);
                        using (StringFormat fmt = new StringFormat())
                        {
                            fmt.Alignment = StringAlignment.Far;
                            fmt.FormatFlags = StringFormatFlags.NoWrap;
                            // Brush here is the SolidBrush alias, in the caption's fore colour,
                            // and it is disposed after drawing.
                            using (Brush brush = new Brush(column.Appearance.CaptionColor.ForeColor))
                            {
                                TxCustomDataFormat dataFormat = column.Format as TxCustomDataFormat;
                                if (dataFormat != null)
                                {
                                    // NUMERIC columns show "0" for a zero total and use the
                                    // language's QtyFormat otherwise. Other data types, and
                                    // columns without a TxCustomDataFormat, use _sumFormat.
                                    if (dataFormat.DataType == FenbeNorDataTypes.NUMERIC && sum == 0)
                                    {
                                        e.Graphics.DrawString(string.Format("{0}", "0"), _summaryFont, brush, gridBounds, fmt);
                                    }
                                    else if (dataFormat.DataType == FenbeNorDataTypes.NUMERIC)
                                    {
                                        e.Graphics.DrawString(string.Format("{0}", sum.ToString(CacheManager.CacheManager.ActiveLanguage.QtyFormat)), _summaryFont, brush, gridBounds, fmt);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(string.Format("{0}", sum.ToString(_sumFormat)), _summaryFont, brush, gridBounds, fmt);
                                    }
                                }
                                else
                                {
                                    e.Graphics.DrawString(string.Format("{0}", sum.ToString(_sumFormat)), _summaryFont, brush, gridBounds, fmt);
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
        /// Sell-grid copy of PaintBuyColumnCaption, totalling with GetSellSummary.
        /// </summary>
        void PaintSellColumnCaption(Dapfor.Net.Ui.Grid grid, PaintColumnCaptionEventArgs e)
        {
            try
            {
                Dapfor.Net.Ui.Grid.GridHitTests hit = grid.HitTests;
                Column column = hit.ColumnTest(new Point(e.VisibleBounds.X, e.VisibleBounds.Bottom));
                if (column != null)
                {
                    if (column.Id == "OrderQty" || column.Id == "TradedQty" || column.Id == "OrderValue" || column.Id == "TradeValue")
                    {
                        column.Appearance.CaptionTextAlignment = ContentAlignment.TopCenter;
                    }
                }
                e.PaintAll();
                e.Handled = true;

                Rectangle gridBounds = e.VirtualBounds;
                gridBounds.Y += (gridBounds.Height / 2) - 1;
                gridBounds.Height = gridBounds.Height / 2;
                gridBounds.Width = gridBounds.Width - 5;
                double sum = 0;
                if (column != null)
                {
                    if (column.Id == "OrderQty" || column.Id == "TradedQty" || column.Id == "OrderValue" || column.Id == "TradeValue")
                    {
                        sum = GetSellSummary(column, grid);
                        using (StringFormat fmt = new StringFormat())
                        {
                            fmt.Alignment = StringAlignment.Far;
                            fmt.FormatFlags = StringFormatFlags.NoWrap;
                            using (Brush brush = new Brush(column.Appearance.CaptionColor.ForeColor))
                            {
                                TxCustomDataFormat dataFormat = column.Format as TxCustomDataFormat;
                                if (dataFormat != null)
                                {
                                    if (dataFormat.DataType == FenbeNorDataTypes.NUMERIC && sum == 0)
                                    {
                                        e.Graphics.DrawString(string.Format("{0}", "0"), _summaryFont, brush, gridBounds, fmt);
                                    }
                                    else if (dataFormat.DataType == FenbeNorDataTypes.NUMERIC)
                                    {
                                        e.Graphics.DrawString(string.Format("{0}", sum.ToString(CacheManager.CacheManager.ActiveLanguage.QtyFormat)), _summaryFont, brush, gridBounds, fmt);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(string.Format("{0}", sum.ToString(_sumFormat)), _summaryFont, brush, gridBounds, fmt);
                                    }
                                }
                                else
                                {
                                    e.Graphics.DrawString(string.Format("{0}", sum.ToString(_sumFormat)), _summaryFont, brush, gridBounds, fmt);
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
        /// Variant for header levels above 0. The total covers only the children of the parent of
        /// the row hit at the caption's bottom-left corner. Level-0 captions are left to the grid.
        /// </summary>
        void PaintBuyChildrenColumnCaption(Dapfor.Net.Ui.Grid grid, PaintColumnCaptionEventArgs e)
        {
            try
            {
                if (e.Column.Header.Level > 0)
                {
                    Dapfor.Net.Ui.Grid.GridHitTests hit = grid.HitTests;
                    Row row = hit.RowTest(new Point(e.VisibleBounds.X, e.VisibleBounds.Bottom));
                    Column column = hit.ColumnTest(new Point(e.VisibleBounds.X, e.VisibleBounds.Bottom));
                    if (column != null)
                    {
                        if (column.Id == "OrderQty" || column.Id == "TradedQty" || column.Id == "OrderValue" || column.Id == "TradeValue")
                        {
                            column.Appearance.CaptionTextAlignment = ContentAlignment.TopCenter;
                        }
                    }
                    e.PaintAll();
                    e.Handled = true;

                    Rectangle gridBounds = e.VirtualBounds;
                    gridBounds.Y += (gridBounds.Height / 2) - 1;
                    gridBounds.Height = gridBounds.Height / 2;
                    gridBounds.Width = gridBounds.Width - 5;
                    double sum = 0;
                    if (column != null)
                    {
                        if (column.Id == "OrderQty" || column.Id == "TradedQty" || column.Id == "OrderValue" || column.Id == "TradeValue")
                        {
                            sum = GetBuyChildSummary(column, row);
                            using (StringFormat fmt = new StringFormat())
                            {
                                fmt.Alignment = StringAlignment.Far;
                                fmt.FormatFlags = StringFormatFlags.NoWrap;
                                using (Brush brush = new Brush(column.Appearance.CaptionColor.ForeColor))
                                {
                                    TxCustomDataFormat dataFormat = column.Format as TxCustomDataFormat;
                                    if (dataFormat != null)
                                    {
                                        if (dataFormat.DataType == FenbeNorDataTypes.NUMERIC && sum == 0)
                                        {
                                            e.Graphics.DrawString(string.Format("{0}", "0"), _summaryFont, brush, gridBounds, fmt);
                                        }
                                        else if (dataFormat.DataType == FenbeNorDataTypes.NUMERIC)
                                        {
                                            e.Graphics.DrawString(string.Format("{0}", sum.ToString(CacheManager.CacheManager.ActiveLanguage.QtyFormat)), _summaryFont, brush, gridBounds, fmt);
                                        }
                                        else
                                        {
                                            e.Graphics.DrawString(string.Format("{0}", sum.ToString(_sumFormat)), _summaryFont, brush, gridBounds, fmt);
                                        }
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(string.Format("{0}", sum.ToString(_sumFormat)), _summaryFont, brush, gridBounds, fmt);
                                    }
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
        /// Sell-grid copy of PaintBuyChildrenColumnCaption, totalling with GetSellChildSummary.
        /// </summary>
        void PaintSellChildrenColumnCaption(Dapfor.Net.Ui.Grid grid, PaintColumnCaptionEventArgs e)
        {
            try
            {
                if (e.Column.Header.Level > 0)
                {
                    Dapfor.Net.Ui.Grid.GridHitTests hit = grid.HitTests;
                    Row row = hit.RowTest(new Point(e.VisibleBounds.X, e.VisibleBounds.Bottom));
                    Column column = hit.ColumnTest(new Point(e.VisibleBounds.X, e.VisibleBounds.Bottom));
                    if (column != null)
                    {
                        if (column.Id == "OrderQty" || column.Id == "TradedQty" || column.Id == "OrderValue" || column.Id == "TradeValue")
                        {
                            column.Appearance.CaptionTextAlignment = ContentAlignment.TopCenter;
                        }
                    }
                    e.PaintAll();
                    e.Handled = true;

                    Rectangle gridBounds = e.VirtualBounds;
                    gridBounds.Y += (gridBounds.Height / 2) - 1;
                    gridBounds.Height = gridBounds.Height / 2;
                    gridBounds.Width = gridBounds.Width - 5;
                    double sum = 0;
                    if (column != null)
                    {
                        if (column.Id == "OrderQty" || column.Id == "TradedQty" || column.Id == "OrderValue" || column.Id == "TradeValue")
                        {
                            sum = GetSellChildSummary(column, row);
                            using (StringFormat fmt = new StringFormat())
                            {
                                fmt.Alignment = StringAlignment.Far;
                                fmt.FormatFlags = StringFormatFlags.NoWrap;
                                using (Brush brush = new Brush(column.Appearance.CaptionColor.ForeColor))
                                {
                                    TxCustomDataFormat dataFormat = column.Format as TxCustomDataFormat;
                                    if (dataFormat != null)
                                    {
                                        if (dataFormat.DataType == FenbeNorDataTypes.NUMERIC && sum == 0)
                                        {
                                            e.Graphics.DrawString(string.Format("{0}", "0"), _summaryFont, brush, gridBounds, fmt);
                                        }
                                        else if (dataFormat.DataType == FenbeNorDataTypes.NUMERIC)
                                        {
                                            e.Graphics.DrawString(string.Format("{0}", sum.ToString(CacheManager.CacheManager.ActiveLanguage.QtyFormat)), _summaryFont, brush, gridBounds, fmt);
                                        }
                                        else
                                        {
                                            e.Graphics.DrawString(string.Format("{0}", sum.ToString(_sumFormat)), _summaryFont, brush, gridBounds, fmt);
                                        }
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(string.Format("{0}", sum.ToString(_sumFormat)), _summaryFont, brush, gridBounds, fmt);
                                    }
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
        #endregion
        #region PaintCell
        void QueryOB_Sell_PaintCell(object sender, PaintCellEventArgs e)
        {
            // Display only: a Price cell whose text is "0" reads "MKT", and the underlying value
            // is unchanged.
            if (e.Cell.Row != null && e.Cell.Column != null)
                if (e.Cell.Column.Id.Equals("Price") && e.Cell.Text.Equals("0"))
                {
                    e.Cell.Text = "MKT";
                }
        }

        void QueryOB_Buy_PaintCell(object sender, PaintCellEventArgs e)
        {
            // Same "MKT" display rule for the buy grid.
            if (e.Cell.Row != null && e.Cell.Column != null)
                if (e.Cell.Column.Id.Equals("Price") && e.Cell.Text.Equals("0"))
                {
                    e.Cell.Text = "MKT";
                }
        }
        #endregion 
        /// <summary>
        /// A left click on a non-blank snapshot ID cell of a data row requests the market snapshot.
        /// A left click in the corner area of a hierarchical grid expands or collapses all rows.
        /// </summary>
        void QueryOB_Buy_MouseClick(object sender, MouseEventArgs e)
        {
            Row row = QueryOB_Buy.HitTests.RowTest(e.Location);
            Cell cell = QueryOB_Buy.HitTests.CellTest(e.Location);
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (row != null && !row.IsGroup)
                {
                    // The request is built from _selectedSorOrder, that is, whichever SOR order
                    // the selection handling last recorded.
                    if (cell != null && cell.Value != null && cell.Column.Id.Equals(this._DETAILS2) && cell.Value.ToString().Trim().Length > 0)
                    {
                        //open snapshot form

                        CreateMarketSnapshot();

                    }
                }
                if (QueryOB_Buy.Headers.Count > 1)
                {
                    // The corner area runs from 0 to _xLimit across and from 0 to _yLimit down,
                    // for example 0 to 10 by 0 to the first header's height.
                    if (e.X >= 0 && e.X <= _xLimit && e.Y >= 0 && e.Y <= _yLimit)
                    {
                        if (_isBuyGridExpanded)
                        {
                            _isBuyGridExpanded = false;
                            QueryOB_Buy.BeginUpdate();
                            QueryOB_Buy.Rows.CollapseAll();
                            QueryOB_Buy.EndUpdate();
                        }
                        else
                        {
                            _isBuyGridExpanded = true;
                            QueryOB_Buy.BeginUpdate();
                            QueryOB_Buy.Rows.ExpandAll();
                            QueryOB_Buy.EndUpdate();
                        }
                    }
                }
            }
            cell = null;
            row = null;
        }

        /// <summary>
        /// Sell-grid copy of QueryOB_Buy_MouseClick, toggling _isSellGridExpanded.
        /// </summary>
        void QueryOB_Sell_MouseClick(object sender, MouseEventArgs e)
        {
            Row row = QueryOB_Sell.HitTests.RowTest(e.Location);
            Cell cell = QueryOB_Sell.HitTests.CellTest(e.Location);
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (row != null && !row.IsGroup)
                {

                    if (cell != null && cell.Value != null && cell.Column.Id.Equals(this._DETAILS2) && cell.Value.ToString().Trim().Length > 0)
                    {
                        //open snapshot form

                        CreateMarketSnapshot();

                    }
                }
                

                if (QueryOB_Sell.Headers.Count > 1)
                {
                    if (e.X >= 0 && e.X <= _xLimit && e.Y >= 0 && e.Y <= _yLimit)
                    {
                        if (_isSellGridExpanded)
                        {
                            _isSellGridExpanded = false;
                            QueryOB_Sell.BeginUpdate();
                            QueryOB_Sell.Rows.CollapseAll();
                            QueryOB_Sell.EndUpdate();
                        }
                        else
                        {
                            _isSellGridExpanded = true;
                            QueryOB_Sell.BeginUpdate();
                            QueryOB_Sell.Rows.ExpandAll();
                            QueryOB_Sell.EndUpdate();
                        }
                    }
                }
            }
            cell = null;
            row = null;
        }

        void QueryOB_Buy_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Row row = this.QueryOB_Buy.HitTests.RowTest(e.Location);
            // Order books: a double click on any row opens history for _selectedOrder.
            // CreateOrderHistory does nothing unless that is an Orders object with an OrderID.
            if (row != null && RequestType == "MNU_SOR_QUERYORDERBOOK")
            {
                CreateOrderHistory(_selectedOrder);
            }
            row = null;
        }

        void QueryOB_Sell_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Row row = this.QueryOB_Sell.HitTests.RowTest(e.Location);
            // Same history behaviour for the sell grid.
            if (row != null && RequestType == "MNU_SOR_QUERYORDERBOOK")
            {
                CreateOrderHistory(_selectedOrder);
            }
            row = null;
        }

        void QueryOB_Buy_MouseMove(object sender, MouseEventArgs e)
        {
            // Shows a hand cursor over the corner toggle in hierarchical grids and over non-blank
            // snapshot ID cells. The cell check runs second, so over any cell with a value it
            // decides the cursor.
            if (QueryOB_Buy.Headers.Count > 1)
            {
                if (e.X >= 0 && e.X <= _xLimit && e.Y >= 0 && e.Y <= _yLimit)
                {
                    QueryOB_Buy.Cursor = Cursors.Hand;
                }
                else
                {
                    QueryOB_Buy.Cursor = Cursors.Default;
                }
            }
            Row row = QueryOB_Buy.HitTests.RowTest(e.Location);
            Cell cell = QueryOB_Buy.HitTests.CellTest(e.Location);
            if (cell != null && row != null)
            {
                if (cell.Value != null)
                {
                    if (cell.Column.Id.Equals(this._DETAILS2) && cell.Value.ToString().Trim().Length>0)
                    {
                        QueryOB_Buy.Cursor = Cursors.Hand;
                    }
                    else
                    {
                        QueryOB_Buy.Cursor = Cursors.Default;
                    }
                }
            }
        }

        void QueryOB_Sell_MouseMove(object sender, MouseEventArgs e)
        {
            // Sell-grid copy of the buy cursor logic.
            if (QueryOB_Sell.Headers.Count > 1)
            {
                if (e.X >= 0 && e.X <= _xLimit && e.Y >= 0 && e.Y <= _yLimit)
                {
                    QueryOB_Sell.Cursor = Cursors.Hand;
                }
                else
                {
                    QueryOB_Sell.Cursor = Cursors.Default;
                }
            }
            Row row = QueryOB_Sell.HitTests.RowTest(e.Location);
            Cell cell = QueryOB_Sell.HitTests.CellTest(e.Location);
            if (cell != null && row != null)
            {
                if (cell.Value != null)
                {
                    if (cell.Column.Id.Equals(this._DETAILS2) && cell.Value.ToString().Trim().Length > 0)
                    {
                        QueryOB_Sell.Cursor = Cursors.Hand;
                    }
                    else
                    {
                        QueryOB_Sell.Cursor = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// Adds a header and footer to each page printed from the print grid.
        /// </summary>
        void OnPrintPage(object sender, PrintGridPageEventArgs e)
        {
            // Print the grid's print page header
            Rectangle rect = new Rectangle(e.MarginBounds.X, e.PageBounds.Y, e.MarginBounds.Width,
                e.MarginBounds.Y - e.PageBounds.Y);
            using (StringFormat format = new StringFormat())
            {
                // The header band spans the margin width between the page top and the top margin.
                // It is shrunk by 10 px at top and bottom, with the text centred and
                // bottom-aligned.
                rect.Inflate(0, -10);
                format.LineAlignment = StringAlignment.Far;
                format.Alignment = StringAlignment.Center;
                // The title is the grandparent control's text followed by "Statement for" and the
                // investor; the investor part is empty when the combo shows the user's office ID.
                string headerText = this.Parent.Parent != null ? this.Parent.Parent.Text : string.Empty;
                headerText = string.Format("{0} {1}", headerText, string.Format("Statement for {0}",
                    this.sorBookHeader1.InvesterCombo.Text == CacheManager.CacheManager.UserContext.OfficeID ? string.Empty : this.sorBookHeader1.InvesterCombo.Text));
                e.Graphics.DrawString(headerText, SystemFonts.MenuFont, SystemBrushes.GrayText, rect, format);
            }

            // Print the grid's print page footer
            rect = new Rectangle(e.MarginBounds.X, e.MarginBounds.Bottom, e.MarginBounds.Width,
                e.PageBounds.Bottom - e.MarginBounds.Bottom);
            using (StringFormat format = new StringFormat())
            {
                // The footer band sits below the bottom margin, with the text top-aligned: trader
                // code, current date and time, and a page line such as "Page 2 of 5".
                rect.Inflate(0, -10);
                format.LineAlignment = StringAlignment.Near;
                format.Alignment = StringAlignment.Center;
                e.Graphics.DrawString("Trader ID : " + CacheManager.CacheManager.UserContext.UserCode +
                    "\nDateTime : " + DateTime.Now.ToString() + "\nPage " + e.PageNumber + " of " + e.PagesCount,
                    SystemFonts.MenuFont, SystemBrushes.GrayText, rect, format);
            }
        }

        #endregion

        #region "Store and Retrieve Layouts"

        public void RestoreBookDetails(string FileName)
        {
            // Restores the whole layout control from the given XML file.
            this.txLayout.RestoreLayoutFromXml(FileName);
        }


        public void RestoreOrderBookHeader(string FileName)
        {
            // Restores the header strip's own layout control from the given XML file.
            this.sorBookHeader1.LayoutControl.RestoreLayoutFromXml(FileName);
        }

        public void HeaderBookDetails(string FileName)
        {
            // Restores the action strip's layout control from the given XML file.
            this.headerBookDetails1.LayoutControl.RestoreLayoutFromXml(FileName);
        }

        public void HeaderorderBookSettings(string FileName)
        {
            // Restores the settings strip's layout control from the given XML file.
            this.headerOrderBookSettings1.LayoutControl.RestoreLayoutFromXml(FileName);
        }
        /// <summary>
        /// Called only without arguments in this class, so the transaction-book export/print layout
        /// is used; the spread-book file applies only when true is passed. A missing file changes
        /// nothing.
        /// </summary>
        private void RestoreExportAndPrintLayout(bool IsSpreadBook = false)
        {
            string _HeaderOrderbookLayout = null;
            if (IsSpreadBook)
            {
                _HeaderOrderbookLayout = Application.StartupPath + @"\CFG\Layout\Exp_Prt_Header_Layout.xml";
            }
            else
            {
                _HeaderOrderbookLayout = Application.StartupPath + @"\CFG\Layout\Trans_Book_Ex_Prn_Layout.xml";
            }

            if (File.Exists(_HeaderOrderbookLayout))
            {
                this.headerOrderBookSettings1.LayoutControl.RestoreLayoutFromXml(_HeaderOrderbookLayout);
            }
        }
        #endregion

        #region "Filter Book Management"

        /// <summary>
        /// Use this method to initiate or end the filter. This is being called from outside.
        /// </summary>
        public void ApplyFilter()
        {
            // Disabled filtering marks the book as unfiltered and leaves the grid filters
            // untouched.
            if (this._isFilterDisabled)
            {
                this._isFilteredBook = false;
                return;
            }
            // Level steps: from neither level the call enters the first, from the first it moves
            // to the second, and in the second it stays. A closed book sets the first level. For
            // example, three calls on a fresh book give first, second, second. Without a filter
            // object no flags change and no filters are installed.
            if (this._filterObject != null)
            {
                this._isDataFilterApplied = true;
                if (!this._isBookClosed)
                {
                    if (this._isInFirstLevelFilter && !this._isInSecondLevelFilter)
                    {
                        this._isInSecondLevelFilter = true;
                        this._isInFirstLevelFilter = false;
                    }
                    else if (!this._isInSecondLevelFilter)
                        this._isInFirstLevelFilter = true;
                }
                else
                {
                    this._isInFirstLevelFilter = true;
                }
                // Split mode keeps the BUY/SELL restriction. Otherwise "0" is passed, which
                // IsRowMatched does not use outside split mode.
                if (this._isInSplitMode)
                {
                    CreateGridFilter(this.QueryOB_Buy, "BUY");
                    CreateGridFilter(this.QueryOB_Sell, "SELL");
                }
                else
                {
                    CreateGridFilter(this.QueryOB_Buy, "0");
                    CreateGridFilter(this.QueryOB_Sell, "0");
                }
            }
            // Set even when there is no filter object, so InitializeControl and ResetData will
            // still treat the book as filtered.
            this._isFilteredBook = true;
        }

        public void ApplyFilter(InstrumentMaster FilterObject)
        {
            // Stores the instrument and then runs the level steps of ApplyFilter().
            this._filterObject = FilterObject;
            ApplyFilter();
        }

        /// <summary>
        /// Installs a new filter whose delegate calls IsRowMatched with this SplitFilter for each
        /// row. A true result excludes the row.
        /// </summary>
        void CreateGridFilter(Dapfor.Net.Ui.Grid grid, string SplitFilter = "0")
        {
            grid.Filter = new Dapfor.Net.Ui.Filter(delegate(Row row)
            {
                return IsRowMatched(row, SplitFilter);
            });

            // For the buy grid, the first row's order decides the buttons, or all buttons are
            // disabled when the grid has no rows.
            if (SplitFilter == "BUY")
            {
                if (grid.Rows.Count > 0)
                {
                    UpdateSelectOrderObject(grid.Rows[0]);
                }
                else
                {
                    this.headerBookDetails1.EnableDisableControls(EnableHistory: false, EnableModify: false, EnableCancel: false, EnableCancelAll: false, EnableAccept: false, EnableReject: false, EnableAssign: false, EnableReturn: false, EnableCopy: false);
                }
                
            }
        }

        /// <summary>
        /// Check if the specified row is matching filter criterias set.
        /// </summary>
        /// <param name="row"></param>
        /// <param name="SplitFilter"></param>
        /// <returns></returns>
        bool IsRowMatched(Row row,string SplitFilter)
        {
            // Returns true for rows to hide. Split mode with a data filter hides rows unless
            // IsCompositeDataFiltered matches. Split mode alone uses the side test. A data filter
            // alone uses IsDataFiltered. With neither, every row shows. An exception leaves true,
            // so the row is hidden.
            bool result = true;
            try
            {
                if (this._isInSplitMode && this._isDataFilterApplied)
                {
                    if (IsCompositeDataFiltered(row, SplitFilter))
                    {
                        result = false;
                    }
                }
                else if (this._isInSplitMode && !this._isDataFilterApplied)
                {
                    result = IsSplitBookFiltered(row, SplitFilter);
                }
                else if (this._isDataFilterApplied)
                {
                    result = IsDataFiltered(row);
                }
                else
                {
                    result = false;
                }
            }
            catch
            { }
            return result;
        }

        /// <summary>
        /// Keeps a row (returns false) when its Side text contains the filter, so "BUY" matches any
        /// Side containing BUY. Every other row, including one whose Side cannot be read, is
        /// hidden.
        /// </summary>
        bool IsSplitBookFiltered(Row row, string SplitFilter)
        {
            bool result = true;
            try
            {
                if (row["Side"].Value.ToString().Contains(SplitFilter))
                {
                    result = false;
                }
            }
            catch
            { }
            return result;
        }

        /// <summary>
        /// Returns true for rows to keep; with no filter object every row matches. First level:
        /// same destination and symbol as the filter instrument, status PENDING, REQUESTED or
        /// containing PARTIALLY EXECUTED, and Side containing SplitFilter. Later level: status
        /// PENDING, RemainingQty above 0 and matching side, for any instrument. Any read error
        /// gives false.
        /// </summary>
        bool IsCompositeDataFiltered(Row row, string SplitFilter)
        {
            bool result = false;
            try
            {
                if (this._filterObject != null)
                {
                    if (this._isInFirstLevelFilter)
                    {
                        if (
                            (string)(row["ExDestination"].Value) == this._filterObject.StockItemData.ExDestination &&
                            (string)(row["ExchangeSymbol"].Value) == this._filterObject.StockItemData.DisplayName &&
                            ((string)(row["OrderStatus"].Value) == "PENDING" || (string)(row["OrderStatus"].Value) == "REQUESTED" || ((string)(row["OrderStatus"].Value)).Contains("PARTIALLY EXECUTED"))
                            && (row["Side"].Value.ToString().Contains(SplitFilter)))
                        {
                            result = true;
                        }
                    }
                    else if ((string)(row["OrderStatus"].Value) == "PENDING")
                    {
                        long remQty = 0;
                        // A remaining quantity that cannot be parsed stays 0 and fails the test.
                        long.TryParse(row["RemainingQty"].Value.ToString(), out remQty);
                        if (remQty > 0 && row["Side"].Value.ToString().Contains(SplitFilter))
                        {
                            result = true;
                        }
                    }
                }
                else
                {
                    return true;
                }
            }
            catch
            { }
            return result;
        }

        /// <summary>
        /// Non-split counterpart that returns true for rows to hide. It uses the same level
        /// criteria without the side test, keeping rows that match and hiding the rest. With no
        /// filter object every row shows.
        /// </summary>
        bool IsDataFiltered(Row row)
        {
            bool result = true;
            try
            {
                if (this._filterObject != null)
                {
                    if (this._isInFirstLevelFilter)
                    {
                        if (
                            (string)(row["ExDestination"].Value) == this._filterObject.StockItemData.ExDestination &&
                            (string)(row["ExchangeSymbol"].Value) == this._filterObject.StockItemData.DisplayName &&
                            ((string)(row["OrderStatus"].Value) == "PENDING" || (string)(row["OrderStatus"].Value) == "REQUESTED" || ((string)(row["OrderStatus"].Value)).Contains("PARTIALLY EXECUTED")))
                        {
                            result = false;
                        }
                    }
                    else if ((string)(row["OrderStatus"].Value) == "PENDING")
                    {
                        long remQty = 0;
                        long.TryParse(row["RemainingQty"].Value.ToString(), out remQty);
                        if (remQty > 0)
                        {
                            result = false;
                        }
                    }
                }
                else
                {
                    return false;
                }
            }
            catch
            { }
            return result;
        }

        #endregion


        #region Order History

        /// <summary>
        /// Sends an order history request for an Orders row and shows the result in a modal window.
        /// A null object, or one without an OrderID, does nothing.
        /// </summary>
        void CreateOrderHistory(Orders objHist)
        {
            try
            {
                // The book's own request object is reused, and its fields are overwritten below.
                TranscationsQueryRequest requestObj = (TranscationsQueryRequest)this.m_RequestObj;
                if (objHist != null && !string.IsNullOrEmpty(objHist.OrderID))
                {
                    // Product code is the APIValue of the product looked up by destination and
                    // product name. Failing that, it is the integer of the Product enum member
                    // with that name, as text. An unknown name makes Enum.Parse throw, and the
                    // error is logged.
                    FenbenorEnum product = CacheManager.CacheManager.GetProduct(objHist.ExDestination, objHist.Product);
                    if (product != null)
                    {
                        requestObj.Product = product.APIValue;
                    }
                    else
                    {
                        object tmpProduct = null;
                        tmpProduct = (int)Enum.Parse(typeof(Product), objHist.Product);
                        if (tmpProduct != null)
                        {
                            requestObj.Product = tmpProduct.ToString();
                        }
                    }
                    requestObj.CiffCode = objHist.CiffCode;
                    requestObj.OrderID = objHist.OrderID;
                    requestObj.SecondaryOrderID = objHist.SecondaryOrderID;
                    // Zero last-modified stamps in the request.
                    requestObj.LastModifiedDate = 0;
                    requestObj.LastModifiedTime = 0;
                    // The history control is bound to m_HistoryDataBind, which is cleared below
                    // and handed to the service, so the results land in the control.
                    OrderHistory history = new OrderHistory(this.m_HistoryDataBind,objHist);
                    // The request goes out only when both events have subscribers, but the window
                    // opens either way.
                    if (ProcessCompleted != null)
                    {
                        UIManagerTransactions srv = new UIManagerTransactions();
                        srv.RequestObject = this.m_RequestObj;
                        
                        m_HistoryDataBind.Clear();
                        srv.DataBinding = m_HistoryDataBind;
                        srv.RequestType =  this.m_sRequestType;
                        srv.UniqueRequestID = Utilities.UtilitiesBase.GetUniqueNumber();
                        srv.ParamObject = history;
                        if (OperationCompleted != null)
                        {
                            OperationCompleted(srv, "Order History Requested");
                        }
                    }

                    var xtrafrm = new TxForm();
                    xtrafrm.Controls.Add(history);
                    history.Dock = DockStyle.Fill;
                    xtrafrm.KeyPreview = true;
                    xtrafrm.KeyUp -= new KeyEventHandler(xtrafrm_KeyUp);
                    xtrafrm.KeyUp += new KeyEventHandler(xtrafrm_KeyUp);
                    // The window is 750 by 150, resizable, centred, without taskbar entry or
                    // minimize/maximize boxes. KeyPreview lets xtrafrm_KeyUp see Escape.
                    xtrafrm.Size = new Size(750, 150);
                    xtrafrm.FormBorderStyle = FormBorderStyle.Sizable;
                    xtrafrm.MinimizeBox = false;
                    xtrafrm.MaximizeBox = false;
                    xtrafrm.StartPosition = FormStartPosition.CenterScreen;
                    xtrafrm.ShowInTaskbar = false;
                    xtrafrm.Text = string.Format("History of Order: {0} ({1})", objHist.OrderID, objHist.ExchangeSymbol);
                    // Shown modally; when called off the UI thread, the dialog is marshalled onto
                    // the UI manager form's thread.
                    if (CacheManager.CacheManager.UIManagerForm.InvokeRequired)
                    {
                        CacheManager.CacheManager.UIManagerForm.Invoke(new MethodInvoker(() => xtrafrm.ShowDialog(this)));
                    }
                    else
                    {
                        xtrafrm.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion


        #region Market Snapshot
        /// <summary>
        /// To Open Market Snapshot on click of snapshot ID
        /// </summary>
        void CreateMarketSnapshot()
        {
            // Requests the snapshot of the selected SOR parent order for the header's client. The
            // response arrives in m_SnapshotDataBind and is shown by its ListChanged handler.
            try
            {

                if (ProcessCompleted != null)
                {
                    // Reset so that the next non-empty response opens a new window.
                    IsSnapShotShown = false;
                    TranscationsQueryRequest requestObj = new TranscationsQueryRequest();
                    // Without a selected SOR order, a request with no parent order or client is
                    // sent.
                    if (_selectedSorOrder != null)
                    {
                        requestObj.ParentOrderID = _selectedSorOrder.ParentOrderID;
                        requestObj.ClientID = (this.sorBookHeader1.RequestObject as TranscationsQueryRequest).ClientID;
                    }
                    UIManagerTransactions srv = new UIManagerTransactions();
                    srv.RequestObject = requestObj;

                    // Clearing raises ListChanged on an empty list, which the handler ignores.
                    m_SnapshotDataBind.Clear();
                    srv.DataBinding = m_SnapshotDataBind;
                    srv.RequestType = "Market Snapshot Requested";
                    srv.UniqueRequestID = Utilities.UtilitiesBase.GetUniqueNumber();
                    if (OperationCompleted != null)
                    {
                        OperationCompleted(srv, "Market Snapshot Requested");
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Runs on every change of the snapshot list. Once the first item holds snapshot info with
        /// at least one entry, the control is created if no window is shown and rebound on each
        /// change. The window opens once per request.
        /// </summary>
        void m_SnapshotDataBind_ListChanged(object sender, ListChangedEventArgs e)
        {
            try
            {
                int SnapshotCount = 0;
                // The first item must be a SorMarketSnapshotParent with at least one Snapshot
                // entry; anything else throws, and the error is logged.
                if (m_SnapshotDataBind.Count > 0 && (m_SnapshotDataBind[0] as SorMarketSnapshotParent).Snapshot[0].SnapshotInfo != null)
                {
                    SnapshotCount = (m_SnapshotDataBind[0] as SorMarketSnapshotParent).Snapshot[0].SnapshotInfo.Count;

                    if (SnapshotCount > 0)
                    {
                        if (!this.IsSnapShotShown)
                        {
                            this.snapShot = new SORMarketSnapshot();
                        }
                        this.snapShot.SetDataSource(m_SnapshotDataBind);
                        

                        if (!this.IsSnapShotShown)
                        {
                            this.IsSnapShotShown = true;
                            var xtrafrm = new TxForm();
                            xtrafrm.Controls.Add(snapShot);
                            snapShot.Dock = DockStyle.Fill;
                            xtrafrm.KeyPreview = true;
                            xtrafrm.KeyUp -= new KeyEventHandler(xtrafrm_KeyUp);
                            xtrafrm.KeyUp += new KeyEventHandler(xtrafrm_KeyUp);
                            xtrafrm.FormBorderStyle = FormBorderStyle.FixedSingle;
                            xtrafrm.MinimizeBox = false;
                            xtrafrm.MaximizeBox = false;
                            xtrafrm.StartPosition = FormStartPosition.CenterScreen;
                            xtrafrm.ShowInTaskbar = false;
                            // The title uses the server date and time converted to local, in short
                            // formats.
                            long sDate = (long)(m_SnapshotDataBind[0] as SorMarketSnapshotParent).SnapshotDate;
                            long sTime = (long)(m_SnapshotDataBind[0] as SorMarketSnapshotParent).SnapshotTime;
                            xtrafrm.Text = string.Format("{0} {1} {2}", "Snapshot: ", CacheManager.CacheManager.ConvertServerDateToLocal(sDate).ToShortDateString(), CacheManager.CacheManager.ConvertServerTimeToLocal(sTime).ToShortTimeString());
                            Size size = FenbeNor.CacheManager.CacheManager.GetControlSize("SORMarketSnapshot");
                            // No size is recorded for the snapshot (the window masters keep none): one
                            // market's grid then takes its designed size.
                            if (size.IsEmpty)
                            {
                                size = new Size(200, 220);
                            }
                            // Width gives one recorded width per snapshot entry plus 35, and
                            // height adds 60. With the default 200 by 220 and 3 entries, the
                            // window is 635 by 280.
                            xtrafrm.Width = (size.Width * SnapshotCount) + 35;
                            xtrafrm.Height = size.Height + 60;
                            // Modal and owned by the UI manager form, marshalled to its thread
                            // when needed.
                            if (CacheManager.CacheManager.UIManagerForm.InvokeRequired)
                            {
                                CacheManager.CacheManager.UIManagerForm.Invoke(new MethodInvoker(() => xtrafrm.ShowDialog(FenbeNor.CacheManager.CacheManager.UIManagerForm)));
                            }
                            else
                            {
                                xtrafrm.ShowDialog(FenbeNor.CacheManager.CacheManager.UIManagerForm);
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
        void xtrafrm_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape in a history or snapshot window marks no snapshot as shown and passes the
                // form to the focus helper's closure handling.
                if (sender != null && e.KeyCode == Keys.Escape)
                {
                    this.IsSnapShotShown = false;
                    FenbeNor.UIFocusHelper.ApplicationFocus.ProcessFormClosureFocus(sender);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion
        #endregion


        #region "IPersistentWidget"
        /// <summary>
        /// Gets or sets the Worksapce Name
        /// </summary>
        public string WorkspaceName
        {
            // Workspace key for saved layouts, whose file is GetSaveWSLayoutPath(WorkspaceName) +
            // _gridLayoutFile; save and default restore do nothing while it is null.
            get { return _wsName; }
            set { _wsName = value; }
        }

        /// <summary>
        /// Initializes the Control
        /// </summary>
        public void InitializeControl()
        {
            // Called when the widget is opened. It restores the investor code into the header
            // combo, reinstalls filters for a filtered book, and marks the book open.
            CacheManager.CacheManager.ProcessRetainInvesterCode(sorBookHeader1.InvesterCombo);
            if (_isFilteredBook)
            {
                // Reopening a filtered book that was not closed drops the first-level flag and
                // leaves the second unchanged. A closed book keeps the first level that ResetData
                // set.
                this._isDataFilterApplied = true;
                if (!this._isBookClosed)
                {
                    if (this._isInFirstLevelFilter)
                        this._isInFirstLevelFilter = false;
                }
                if (this._isInSplitMode)
                {
                    CreateGridFilter(this.QueryOB_Buy, "BUY");
                    CreateGridFilter(this.QueryOB_Sell, "SELL");
                }
                else
                {
                    CreateGridFilter(this.QueryOB_Buy, "0");
                    CreateGridFilter(this.QueryOB_Sell, "0");
                }
            }
            // Cleared last so that the next ApplyFilter follows the normal level steps.
            this._isBookClosed = false;
        }

        public void LoadInternalLayout(string FileName, params Object[] Values)
        {
            // No internal layout is read here; grid layouts come from RestoreLayouts.
            return;
        }

        public void LoadInternalLayout(string FileName)
        {
            return;
        }

        /// <summary>
        /// Resets the Data in the Widget
        /// </summary>
        public void ResetData()
        {
            // Both book request types contain "QUERY". A new empty list is bound to all three
            // grids, and the date range resets to now.
            if (m_sRequestType.ToUpper().Contains("QUERY"))
            {
                m_DataBind = new BindingList<BaseObject>();
                QueryOB_Buy.DataSource = m_DataBind;
                QueryOB_Sell.DataSource = m_DataBind;
                QueryOB_Print.DataSource = m_DataBind;
                sorBookHeader1.dateFrom = DateTime.Now;
                sorBookHeader1.dateTo = DateTime.Now;
            }
            // For a filtered book, the filter flags go back to the first level with no data
            // filter, the book is marked closed, and both grids refilter.
            if (_isFilteredBook)
            {
                this._isDataFilterApplied = false;
                this._isInFirstLevelFilter = true;
                this._isInSecondLevelFilter = false;
                this._isBookClosed = true;
                this.QueryOB_Sell.FilterRefresh();
                this.QueryOB_Buy.FilterRefresh();
            }
            //Prompt to save layout changes
            if (QueryOB_Buy.LayoutChanged || QueryOB_Sell.LayoutChanged || QueryOB_Print.LayoutChanged)
            {
                // The caption defaults to "Transaction Books" and may be replaced with the text of
                // the parent DockPanel.
                string Caption = "Transaction Books";
                CacheManager.CacheManager.GetParentControlText(ref Caption, this, typeof(DockPanel));
                string OpenMessage = CacheManager.CacheManager.LanguageResource.GetString("ALERTLAYOUTCHANGE");
                if (OpenMessage == null)
                {
                    OpenMessage = "Layout changed. Do you want to save the current layout";
                }
                // Yes saves the current layout. No clears the change flags and reloads the layouts
                // from file.
                if (CacheManager.CacheManager.CustomMessageBox.Show(null, OpenMessage, Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    SaveIGridLayout();
                }
                else
                {
                    QueryOB_Buy.LayoutChanged = false;
                    QueryOB_Sell.LayoutChanged = false;
                    QueryOB_Print.LayoutChanged = false;
                    RestoreLayouts();
                }
            }
            // The filter instrument is cleared on every reset, after the layout prompt.
            _filterObject = null;
        }

        /// <summary>
        /// Restore the default "Grid Layout"
        /// </summary>
        public void RestoreIDefaultGridLayout()
        {
            try
            {
                // Deletes this book's saved workspace layout, reloads the layouts, then closes the
                // hosting DockPanel when the grandparent is exactly that type. Nothing happens
                // without a workspace name.
                if (WorkspaceName != null)
                {
                    if (File.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + _gridLayoutFile))
                    {
                        File.Delete(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + _gridLayoutFile);
                    }
                    RestoreLayouts();
                    //To Close the dockPanel when the close button is clicked when we uncheck any control

                    if (this.Parent.Parent != null && this.Parent.Parent.GetType().Equals(typeof(DockPanel)))
                    {
                        (this.Parent.Parent as DockPanel).Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Saves the Current Layout in the WorkSpace Folder
        /// </summary>
        public void SaveIGridLayout()
        {
            try
            {
                if (WorkspaceName != null)
                {
                    // Only the buy grid's layout is written, because RestoreLayouts applies the
                    // same file to the buy, sell and print grids. The workspace folder is created
                    // if it is missing.
                    if (QueryOB_Buy.LayoutChanged || QueryOB_Sell.LayoutChanged || QueryOB_Print.LayoutChanged)
                    {
                        if (!Directory.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName)))
                        {
                            Directory.CreateDirectory(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName));
                        }
                        QueryOB_Buy.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + _gridLayoutFile);
                    }
                    // Flags are cleared even when nothing was written, so ResetData will not
                    // prompt.
                    QueryOB_Buy.LayoutChanged = false;
                    QueryOB_Sell.LayoutChanged = false;
                    QueryOB_Print.LayoutChanged = false;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        public string SaveInternalLayout(params Object[] Values)
        {
            // No internal layout text is kept, so the empty string is returned.
            return string.Empty;
        }

        public string SaveInternalLayout()
        {
            return string.Empty;
        }

        /// <summary>
        /// ShowGridLayoutContextMenu
        /// </summary>
        public bool ShowGridLayoutContextMenu { get { return true; } }

        /// <summary>
        /// WidgetClassName
        /// </summary>
        public string WidgetClassName
        {
            // The request type identifies this kind of widget.
            get { return this.m_sRequestType; }
        }
        /// <summary>
        /// WidgetClassUSymbol
        /// </summary>
        public string WidgetClassUSymbol
        {
            // Split mode as the text "True" or "False".
            get { return this._isInSplitMode.ToString(); }
        }
        private string _uiMode;
        public string UIMode
        {
            get { return _uiMode; }
            set
            {
                _uiMode = value;
            }
        }
        private string _syncLink;
        public string SyncLink
        {
            get { return _syncLink; }
            set
            {
                _syncLink = value;
            }
        }

        #endregion

        /// <summary>
        /// Removes the static cache subscription before disposing the child components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            FenbeNor.CacheManager.CacheManager.ServerDataRecived -= new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the layout control that hosts the header strip, action strip, settings strip and
        /// a split container, with the buy grid in panel 1 and the sell grid in panel 2. The print
        /// grid sits outside the layout and stays hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.txLayout = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.headerOrderBookSettings1 = new HeaderOrderBookSettings();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.QueryOB_Buy = new FenbeNor.BaseControls.Controls.TxGrid();
            this.QueryOB_Sell = new FenbeNor.BaseControls.Controls.TxGrid();
            this.headerBookDetails1 = new HeaderBookDetails();
            this.sorBookHeader1 = new OrderBookHeader();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.QueryOB_Print = new FenbeNor.BaseControls.Controls.TxGrid();
            ((System.ComponentModel.ISupportInitialize)(this.txLayout)).BeginInit();
            this.txLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.QueryOB_Buy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.QueryOB_Sell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.QueryOB_Print)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayout
            // 
            this.txLayout.AllowCustomizationMenu = false;
            this.txLayout.Controls.Add(this.headerOrderBookSettings1);
            this.txLayout.Controls.Add(this.splitContainerControl1);
            this.txLayout.Controls.Add(this.headerBookDetails1);
            this.txLayout.Controls.Add(this.sorBookHeader1);
            this.txLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayout.Location = new System.Drawing.Point(0, 0);
            this.txLayout.Name = "txLayout";
            this.txLayout.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(42, 136, 250, 350);
            this.txLayout.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayout.OptionsView.HighlightFocusedItem = true;
            this.txLayout.Root = this.layoutControlGroup1;
            this.txLayout.Size = new System.Drawing.Size(950, 200);
            this.txLayout.TabIndex = 0;
            this.txLayout.Text = "txLayoutControl1";
            // 
            // headerOrderBookSettings1
            // 
            this.headerOrderBookSettings1.Location = new System.Drawing.Point(827, 2);
            this.headerOrderBookSettings1.MinimumSize = new System.Drawing.Size(121, 26);
            this.headerOrderBookSettings1.Name = "headerOrderBookSettings1";
            this.headerOrderBookSettings1.Size = new System.Drawing.Size(121, 43);
            this.headerOrderBookSettings1.TabIndex = 15;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Location = new System.Drawing.Point(2, 49);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.QueryOB_Buy);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.QueryOB_Sell);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(946, 149);
            this.splitContainerControl1.SplitterPosition = 471;
            this.splitContainerControl1.TabIndex = 15;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // QueryOB_Buy
            // 
            this.QueryOB_Buy.Appearance.HorizontalLines = true;
            this.QueryOB_Buy.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Black, System.Drawing.Color.White);
            this.QueryOB_Buy.Appearance.VerticalLines = true;
            this.QueryOB_Buy.AutoAdjustRowHeight = true;
            this.QueryOB_Buy.BackColor = System.Drawing.Color.Empty;
            this.QueryOB_Buy.DataConnection.AllowEdit = false;
            this.QueryOB_Buy.DataConnection.AllowNew = false;
            this.QueryOB_Buy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QueryOB_Buy.EnableBaloonToolTip = true;
            this.QueryOB_Buy.EnableLayoutChangeNotification = true;
            this.QueryOB_Buy.EnableOneTimeSort = false;
            this.QueryOB_Buy.EnablePattrenNotification = false;
            this.QueryOB_Buy.EnableToolTip = false;
            this.QueryOB_Buy.ExportFieldDelimiter = ",";
            this.QueryOB_Buy.ExportFieldWrapper = "\"";
            this.QueryOB_Buy.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Row;
            this.QueryOB_Buy.HeaderAutoStrech = false;
            this.QueryOB_Buy.HideHeaderMenu = false;
            this.QueryOB_Buy.HideScroolBars = false;
            this.QueryOB_Buy.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.Hidden;
            this.QueryOB_Buy.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.STANDARD;
            this.QueryOB_Buy.Highlighting.Enabled = false;
            this.QueryOB_Buy.Highlighting.Fading = false;
            this.QueryOB_Buy.LayoutChanged = false;
            this.QueryOB_Buy.LayoutChangeWarningCaptionResID = null;
            this.QueryOB_Buy.LayoutChangeWarningResID = null;
            this.QueryOB_Buy.LayoutFilePath = null;
            this.QueryOB_Buy.Location = new System.Drawing.Point(0, 0);
            this.QueryOB_Buy.MatchType = FenbeNor.ObjectFactory.SearchMatchType.Contains;
            this.QueryOB_Buy.Name = "QueryOB_Buy";
            this.QueryOB_Buy.NotifyRowChange = false;
            this.QueryOB_Buy.RegularExpression = null;
            this.QueryOB_Buy.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.QueryOB_Buy.SearchField = null;
            this.QueryOB_Buy.ShowNegative = true;
            this.QueryOB_Buy.ShowZeroValue = true;
            this.QueryOB_Buy.Size = new System.Drawing.Size(471, 149);
            this.QueryOB_Buy.TabIndex = 15;
            this.QueryOB_Buy.Text = "txGrid1";
            this.QueryOB_Buy.TreatTabAsNextRowNavigation = false;
            // 
            // QueryOB_Sell
            // 
            this.QueryOB_Sell.Appearance.HorizontalLines = true;
            this.QueryOB_Sell.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Black, System.Drawing.Color.White);
            this.QueryOB_Sell.Appearance.VerticalLines = true;
            this.QueryOB_Sell.AutoAdjustRowHeight = true;
            this.QueryOB_Sell.DataConnection.AllowEdit = false;
            this.QueryOB_Sell.DataConnection.AllowNew = false;
            this.QueryOB_Sell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QueryOB_Sell.EnableBaloonToolTip = true;
            this.QueryOB_Sell.EnableLayoutChangeNotification = true;
            this.QueryOB_Sell.EnableOneTimeSort = false;
            this.QueryOB_Sell.EnablePattrenNotification = false;
            this.QueryOB_Sell.EnableToolTip = false;
            this.QueryOB_Sell.ExportFieldDelimiter = ",";
            this.QueryOB_Sell.ExportFieldWrapper = "\"";
            this.QueryOB_Sell.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Row;
            this.QueryOB_Sell.HeaderAutoStrech = false;
            this.QueryOB_Sell.HideHeaderMenu = false;
            this.QueryOB_Sell.HideScroolBars = false;
            this.QueryOB_Sell.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.Hidden;
            this.QueryOB_Sell.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.STANDARD;
            this.QueryOB_Sell.Highlighting.Enabled = false;
            this.QueryOB_Sell.Highlighting.Fading = false;
            this.QueryOB_Sell.LayoutChanged = false;
            this.QueryOB_Sell.LayoutChangeWarningCaptionResID = null;
            this.QueryOB_Sell.LayoutChangeWarningResID = null;
            this.QueryOB_Sell.LayoutFilePath = null;
            this.QueryOB_Sell.Location = new System.Drawing.Point(0, 0);
            this.QueryOB_Sell.MatchType = FenbeNor.ObjectFactory.SearchMatchType.Contains;
            this.QueryOB_Sell.Name = "QueryOB_Sell";
            this.QueryOB_Sell.NotifyRowChange = false;
            this.QueryOB_Sell.RegularExpression = null;
            this.QueryOB_Sell.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.QueryOB_Sell.SearchField = null;
            this.QueryOB_Sell.ShowNegative = true;
            this.QueryOB_Sell.ShowZeroValue = true;
            this.QueryOB_Sell.Size = new System.Drawing.Size(470, 149);
            this.QueryOB_Sell.TabIndex = 15;
            this.QueryOB_Sell.TabStop = false;
            this.QueryOB_Sell.Text = "txGrid2";
            this.QueryOB_Sell.TreatTabAsNextRowNavigation = false;
            // 
            // headerBookDetails1
            // 
            this.headerBookDetails1.Location = new System.Drawing.Point(718, 2);
            this.headerBookDetails1.Name = "headerBookDetails1";
            this.headerBookDetails1.Size = new System.Drawing.Size(105, 43);
            this.headerBookDetails1.TabIndex = 2;
            // 
            // sorBookHeader1
            // 
            this.sorBookHeader1.Location = new System.Drawing.Point(2, 2);
            this.sorBookHeader1.Name = "sorBookHeader1";
            this.sorBookHeader1.RequestObject = null;
            this.sorBookHeader1.RequestObjectType = default(FenbeNor.ObjectFactory.BookType);
            this.sorBookHeader1.Size = new System.Drawing.Size(712, 43);
            this.sorBookHeader1.TabIndex = 1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(950, 200);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.sorBookHeader1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 47);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 47);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(716, 47);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.headerBookDetails1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(716, 0);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(104, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(109, 47);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.splitContainerControl1;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 47);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(950, 153);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.headerOrderBookSettings1;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(825, 0);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(125, 30);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(125, 47);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // QueryOB_Print
            // 
            this.QueryOB_Print.Appearance.HorizontalLines = true;
            this.QueryOB_Print.Appearance.VerticalLines = true;
            this.QueryOB_Print.AutoAdjustRowHeight = true;
            this.QueryOB_Print.DataConnection.AllowEdit = false;
            this.QueryOB_Print.DataConnection.AllowNew = false;
            this.QueryOB_Print.EnableBaloonToolTip = true;
            this.QueryOB_Print.EnableLayoutChangeNotification = true;
            this.QueryOB_Print.EnableOneTimeSort = false;
            this.QueryOB_Print.EnablePattrenNotification = false;
            this.QueryOB_Print.EnableToolTip = false;
            this.QueryOB_Print.ExportFieldDelimiter = ",";
            this.QueryOB_Print.ExportFieldWrapper = "\"";
            this.QueryOB_Print.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Row;
            this.QueryOB_Print.HeaderAutoStrech = false;
            this.QueryOB_Print.HideHeaderMenu = false;
            this.QueryOB_Print.HideScroolBars = false;
            this.QueryOB_Print.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.Hidden;
            this.QueryOB_Print.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.STANDARD;
            this.QueryOB_Print.Highlighting.Enabled = false;
            this.QueryOB_Print.Highlighting.Fading = false;
            this.QueryOB_Print.LayoutChanged = false;
            this.QueryOB_Print.LayoutChangeWarningCaptionResID = null;
            this.QueryOB_Print.LayoutChangeWarningResID = null;
            this.QueryOB_Print.LayoutFilePath = null;
            this.QueryOB_Print.Location = new System.Drawing.Point(241, 76);
            this.QueryOB_Print.MatchType = FenbeNor.ObjectFactory.SearchMatchType.Contains;
            this.QueryOB_Print.Name = "QueryOB_Print";
            this.QueryOB_Print.NotifyRowChange = false;
            this.QueryOB_Print.RegularExpression = null;
            this.QueryOB_Print.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.QueryOB_Print.SearchField = null;
            this.QueryOB_Print.ShowNegative = true;
            this.QueryOB_Print.ShowZeroValue = true;
            this.QueryOB_Print.Size = new System.Drawing.Size(417, 89);
            this.QueryOB_Print.TabIndex = 14;
            this.QueryOB_Print.Text = "txGrid1";
            this.QueryOB_Print.TreatTabAsNextRowNavigation = false;
            this.QueryOB_Print.Visible = false;
            // 
            // SORTransactionBooks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayout);
            this.Controls.Add(this.QueryOB_Print);
            this.Name = "SORTransactionBooks";
            this.Size = new System.Drawing.Size(950, 200);
            this.Load += new System.EventHandler(this.SORTransactionBooks_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txLayout)).EndInit();
            this.txLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.QueryOB_Buy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.QueryOB_Sell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.QueryOB_Print)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayout;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private OrderBookHeader sorBookHeader1;
        private HeaderBookDetails headerBookDetails1;
        private FenbeNor.BaseControls.Controls.TxGrid QueryOB_Print;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private FenbeNor.BaseControls.Controls.TxGrid QueryOB_Buy;
        private FenbeNor.BaseControls.Controls.TxGrid QueryOB_Sell;
        private HeaderOrderBookSettings headerOrderBookSettings1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;

    }

}
