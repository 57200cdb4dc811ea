/*
 * Shows the instruments of the cached "NSE_IPO" watch list in a grid, with a collapsible details
 * panel and Apply/Cancel buttons, and turns user actions into menu requests for a hosting form.
 * The constructor calls LoadMarketWatch, which applies cached grid settings and a saved layout
 * when a language resource file exists, then binds the cached list. Selecting a row stores its
 * InstrumentMaster in both the cache's IPOMarketWatchSelectedItem and m_SelectedItem, and fills
 * the details panel. Clicks on link columns, double-clicks on the company column and Apply raise
 * MarketWatchMenuClicked with a new BarButtonItem whose Name, and sometimes Tag, tells the
 * subscriber what to open.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Drawing;

using Dapfor.Net.Ui;
using Dapfor.Net.Theming;
using Dapfor.Net.Data;

using FenbeNor.Interfaces;
using FenbeNor.Utilities;
using FenbeNor.BaseControls.Controls;

using System.ComponentModel;
using FenbeNor.ResourceManager;
using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;



namespace FenbeNor.InvestmentBaseUI.IPO
{
    public partial class IPOWatch : XtraUserControl, IPersistentWidget
    {

        #region Regions

        #region variables
        private const string SUB_ITEM = "BarSubItem";
        private const string BUTTON_ITEM = "BarButtonItem";

        private string _watchName;
        private string _workspaceName = string.Empty;
        /// <summary>
        /// Last row reported by SelectionChanged; its DataObject is the selected instrument.
        /// </summary>
        private Row ObjGridSelected;
        private string sMarketwatchName;
        private string sMarketwatchFileName;

        private Image m_StartGray;
        private Image m_StartYellow;
        private Image m_ArrowUpGreen;
        private Image m_ArrowDownRed;

        /// <summary>
        /// Instrument of the selected row, null until a row is selected and reset to null by
        /// LoadMarketWatch; Apply and the double-click handler both read it.
        /// </summary>
        private InstrumentMaster m_SelectedItem;
        /// <summary>
        /// Starts as an empty list and is replaced by the cached list in LoadMarketWatch, so the
        /// grid still has a list to bind if loading fails before that point.
        /// </summary>
        private ThreadSafeBindingList<InstrumentMaster> ObjSymbol = new ThreadSafeBindingList<InstrumentMaster>();
        private ImageCollection m_ImgSmall = new ImageCollection(true);
        private TxPopupMenu objPopupMenu;
        private TxBarManager ObjMenuManager;

        #region Managed Grid Variables
        /// <summary>
        /// Replaced by the cached "IPOWatch" settings inside LoadMarketWatch and set to null in its
        /// finally block, so after one load this field holds null.
        /// </summary>
        private GridSettingsMaster m_GridSettingMaster = new GridSettingsMaster();

        #endregion Managed Grid Variables

        #endregion variables

        #region Public Methods

        public event ItemClickEventHandler MarketWatchMenuClicked;
        public event WebPageRequested IPOLinksClicked;
        /// <summary>
        /// Raised only by LoadIPOScrip, with the current list and the tag "LoadWatch".
        /// </summary>
        public event MarketWatchScriptLoad LoadScript;

        #endregion

        #region Properties

        public string WatchName
        {
            set
            {
                _watchName = value;
            }
            get
            {
                return _watchName;
            }
        }

        public string WorkspaceName
        {
            set
            {
                _workspaceName = value;
            }
            get
            {
                return _workspaceName;
            }
        }

        public static FenbeNor.ObjectFactory.InstrumentMaster SelectedItem { get; set; }

        #endregion

        #endregion Regions

        /// <summary>
        /// InitializeComponent must run first so the grid and buttons exist before LoadMarketWatch
        /// configures them and the handlers are attached.
        /// </summary>
        public IPOWatch()
        {
            InitializeComponent();
            LoadMarketWatch();

            // Binds again after LoadMarketWatch; if loading threw before binding, this still
            // attaches the initial empty list.
            MarketWatchGrid.DataSource = ObjSymbol;

            // Removing before adding leaves exactly one subscription per handler even if this
            // wiring runs more than once; on a new instance the removal does nothing.
            MarketWatchGrid.MouseClick -= new MouseEventHandler(MarketWatchGrid_MouseClick);
            MarketWatchGrid.MouseClick += new MouseEventHandler(MarketWatchGrid_MouseClick);

            MarketWatchGrid.MouseDoubleClick -= new MouseEventHandler(MarketWatchGrid_MouseDoubleClick);
            MarketWatchGrid.MouseDoubleClick += new MouseEventHandler(MarketWatchGrid_MouseDoubleClick);

            MarketWatchGrid.MouseMove -= new MouseEventHandler(MarketWatchGrid_MouseMove);
            MarketWatchGrid.MouseMove += new MouseEventHandler(MarketWatchGrid_MouseMove);

            MarketWatchGrid.PaintCell -= new EventHandler<PaintCellEventArgs>(MarketWatchGrid_PaintCell);
            MarketWatchGrid.PaintCell += new EventHandler<PaintCellEventArgs>(MarketWatchGrid_PaintCell);

            cmdApply.Click -= new EventHandler(cmdApply_Click);
            cmdApply.Click += new EventHandler(cmdApply_Click);

            cmdCancel.Click -= new EventHandler(cmdCancel_Click);
            cmdCancel.Click += new EventHandler(cmdCancel_Click);

            // Select and Focus are only attempted when the button reports it can take them, which
            // it may not before the control is shown.
            if (cmdApply.CanSelect)
                cmdApply.Select();
            if (cmdApply.CanFocus)
                cmdApply.Focus();
        }

        /// <summary>
        /// Reacts only to a double-click on a non-empty cell of the "IPOCoyName" column; the
        /// requested item is "IPO_MARKETDEPTH" with Tag "IPO" only for products equal to "IPO",
        /// otherwise the event carries an unnamed item.
        /// </summary>
        private void MarketWatchGrid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                Cell cell = MarketWatchGrid.HitTests.CellTest(e.Location);
                if (cell != null && cell.Value != null && cell.Column.Id.Equals("IPOCoyName"))
                {
                    DevExpress.XtraBars.BarButtonItem objBarItem = new DevExpress.XtraBars.BarButtonItem();
                    DevExpress.XtraBars.ItemClickEventArgs objEvent = new DevExpress.XtraBars.ItemClickEventArgs(objBarItem, null);
                    // If no row has been selected, m_SelectedItem is null, the access throws, the
                    // catch logs it and no event is raised.
                    if (m_SelectedItem.StockItemData.Product == "IPO")
                    {
                        objEvent.Item.Name = "IPO_MARKETDEPTH";
                        objEvent.Item.Tag = "IPO";
                    }
                    if (MarketWatchMenuClicked != null)
                    {
                        MarketWatchMenuClicked(sender, objEvent);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// On first load the grid takes focus and, when it has rows, the first row is selected,
        /// scrolled into view and focused.
        /// </summary>
        protected override void OnFirstLoad()
        {
            base.OnFirstLoad();
            MarketWatchGrid.Select();
            MarketWatchGrid.Focus();

            if (MarketWatchGrid.Rows.Count > 0)
            {
                MarketWatchGrid.Rows[0].Selected = true;
                MarketWatchGrid.Rows[0].EnsureVisible();
                MarketWatchGrid.Rows[0].Focused = true;
            }
        }

        /// <summary>
        /// Shows a hand cursor over the three columns that act as links; over a missing or empty
        /// cell the cursor is left as it was.
        /// </summary>
        private void MarketWatchGrid_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                Row objGridRow = MarketWatchGrid.HitTests.RowTest(e.Location);
                Cell cell = MarketWatchGrid.HitTests.CellTest(e.Location);

                if (cell != null && objGridRow != null && cell.Value != null)
                {
                    if (cell.Column.Id.Equals("IPOIpoType") || cell.Column.Id.Equals("IPOResearch_recomLink") || cell.Column.Id.Equals("IPOURL"))
                        MarketWatchGrid.Cursor = Cursors.Hand;
                    else
                        MarketWatchGrid.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Link columns are drawn in the same blue that the hand cursor marks as clickable; an
        /// empty "BuyEntryPx" cell is painted as "ATO", changing only the drawn text.
        /// </summary>
        private void MarketWatchGrid_PaintCell(object sender, PaintCellEventArgs e)
        {
            if (e.Cell.Row != null && e.Cell.Column != null)
            {
                try
                {
                    if (e.Cell.Column.Id.Equals("IPOIpoType") || e.Cell.Column.Id.Equals("IPOResearch_recomLink") || e.Cell.Column.Id.Equals("IPOURL"))
                        e.Cell.Appearance.ForeColor = Color.FromArgb(31, 71, 163);
                    else if (
                    e.Cell.Column.Id.Equals("BuyEntryPx") && e.Cell.Text.Equals(""))
                        e.Text = "ATO";
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Unlike double-click, this does not check the cell value, so an empty cell in a link
        /// column still raises a request.
        /// </summary>
        private void MarketWatchGrid_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                Cell cell = MarketWatchGrid.HitTests.CellTest(e.Location);
                if (cell != null && cell.Column != null)
                {
                    if (cell.Column.Id.Equals("IPOResearch_recomLink") || cell.Column.Id.Equals("IPOURL"))
                    {
                        DevExpress.XtraBars.BarButtonItem objBarItem = new DevExpress.XtraBars.BarButtonItem();
                        DevExpress.XtraBars.ItemClickEventArgs objEvent = new DevExpress.XtraBars.ItemClickEventArgs(objBarItem, null);
                        objEvent.Item.Name = "MNU_IPO_RESEARCH";
                        // The subscriber receives the link text as shown in the cell through Tag.
                        objEvent.Item.Tag = cell.Text;
                        if (MarketWatchMenuClicked != null)
                        {
                            MarketWatchMenuClicked(sender, objEvent);
                        }
                    }
                    if (cell.Column.Id.Equals("IPOIpoType"))
                    {
                        DevExpress.XtraBars.BarButtonItem objBarItem = new DevExpress.XtraBars.BarButtonItem();
                        DevExpress.XtraBars.ItemClickEventArgs objEvent = new DevExpress.XtraBars.ItemClickEventArgs(objBarItem, null);
                        // Issue-code requests carry no Tag; the name alone identifies them.
                        objEvent.Item.Name = "MNU_IPOISSUECODES";
                        if (MarketWatchMenuClicked != null)
                        {
                            MarketWatchMenuClicked(sender, objEvent);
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
        /// The setter only replaces the field; the grid keeps whatever list was last assigned to
        /// its own DataSource.
        /// </summary>
        public ThreadSafeBindingList<InstrumentMaster> DataSource
        {
            set
            {
                ObjSymbol = value;
            }
            get
            {
                return ObjSymbol;
            }
        }

        private void InitControls()
        {
            try
            {
                InitializeComponent();
                LoadMarketWatch();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Centres on the primary screen's working area with integer division; for a 1920x1040 area
        /// and a 400x300 form the location is (960-200, 520-150) = (760, 370).
        /// </summary>
        private void CenterToScreen(System.Windows.Forms.Form Item)
        {
            Item.Location = new Point(((Screen.PrimaryScreen.WorkingArea.Width / 2)) - ((Item.Width) / 2),
                     ((Screen.PrimaryScreen.WorkingArea.Height / 2)) - ((Item.Height) / 2));
        }

        /// <summary>
        /// Escape hands the sender to the application focus helper; other keys are ignored.
        /// </summary>
        private void ObjForm_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender != null && e.KeyCode == Keys.Escape)
                {
                    FenbeNor.UIFocusHelper.ApplicationFocus.ProcessFormClosureFocus(sender);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        //Method for loading the Market Watch Control
        public void LoadMarketWatch()
        {
            // Applies settings, wires theme and row events, clears any previous selection and
            // binds the cached watch list; any exception is logged and the settings field is
            // cleared regardless.
            FenbeNor.ResourceManager.Manager objIResource;
            string sWatchListName;
            try
            {

                // An anonymous handler cannot be removed, so each call adds another subscription;
                // Enum.Parse matches the theme name case-insensitively and throws if it names no
                // KnownTheme, and this handler runs later on a style change, outside this method's
                // try.
                LookAndFeel.StyleChanged +=

                    delegate(object s, EventArgs e)
                {
                    if (CacheManager.CacheManager.CurrentTheme != null)
                    {
                        KnownTheme objTheme = ((KnownTheme)Enum.Parse(typeof(KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true));
                        MarketWatchGrid.Theme = Theme.FromKnownTheme(objTheme);
                    }
                    else
                    {
                        MarketWatchGrid.Theme = Theme.YellowNight;
                    }
                };

                MarketWatchGrid.RowAdded -= new EventHandler<GridRowEventArgs>(MarketWatchGrid_RowAdded);
                MarketWatchGrid.RowAdded += new EventHandler<GridRowEventArgs>(MarketWatchGrid_RowAdded);

                // Settings and the saved layout are applied only when English.Resources exists
                // under CFG\Language; without it the grid keeps its designer values.
                if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Language\\" + "English.Resources"))
                {
                    m_GridSettingMaster = CacheManager.CacheManager.GetGridSettings("IPOWatch");

                    // Zero values are hidden here whatever the settings say, while negatives
                    // follow the settings.
                    MarketWatchGrid.ShowZeroValue = false;
                    MarketWatchGrid.ShowNegative = m_GridSettingMaster.ShowNegative;

                    objIResource = new FenbeNor.ResourceManager.Manager();
                    objIResource.ResourceManager(ResourceTypes.File, "English", "en-US", Application.StartupPath + "\\CFG\\Language\\");

                    // The saved column layout is restored before the settings below, so those
                    // settings take precedence over anything the layout file sets for the same
                    // properties.
                    MarketWatchGrid.RestoreLayout(Application.StartupPath + "\\CFG\\Layout\\" + "IPOwatch_Grid.XML", null);
                    MarketWatchGrid.PattrenHighlightSettings = m_GridSettingMaster.PattrenSettings;
                    MarketWatchGrid.GridSettings = m_GridSettingMaster.GridHeaderSettings;
                    MarketWatchGrid.ColumnSettings = m_GridSettingMaster.ColumnSettings;
                    MarketWatchGrid.LayoutChangeWarningCaptionResID = m_GridSettingMaster.WarningMsgCaptionResID;
                    MarketWatchGrid.LayoutChangeWarningResID = m_GridSettingMaster.WarningMsgResID;
                    MarketWatchGrid.ToolTipFieldList = m_GridSettingMaster.TooltipFields;
                    MarketWatchGrid.EnableToolTip = m_GridSettingMaster.EnableToolTip;
                    MarketWatchGrid.EnableBaloonToolTip = m_GridSettingMaster.EnableBaloonToolTip;
                    MarketWatchGrid.SearchField = m_GridSettingMaster.SearchField;
                    MarketWatchGrid.SearchType = m_GridSettingMaster.SearchType;
                    MarketWatchGrid.MatchType = m_GridSettingMaster.MatchType;
                    MarketWatchGrid.Selection.Color = CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;
                    MarketWatchGrid.Highlighting.Color = m_GridSettingMaster.HighlightColor;
                    MarketWatchGrid.NotifyRowChange = m_GridSettingMaster.NotifyRowChange;

                    MarketWatchGrid.Appearance.HorizontalLines = true;
                    MarketWatchGrid.Appearance.VerticalLines = true;
                    MarketWatchGrid.Appearance.HorizontalLinesColor = System.Drawing.Color.DarkGray;
                    MarketWatchGrid.Appearance.VerticalLinesColor = System.Drawing.Color.DarkGray;

                    MarketWatchGrid.HeaderAutoStrech = m_GridSettingMaster.HeaderAutoStrech;
                    MarketWatchGrid.UpdateHeaderSettings();
                    // Headers[0] is the top header level; its frozen column count comes from the
                    // settings after header settings have been applied.
                    MarketWatchGrid.Headers[0].FixedColumns.Count = m_GridSettingMaster.FixedColumns;
                }
                // Single selection keeps exactly one instrument in m_SelectedItem; both that field
                // and the cache entry are cleared so Apply refuses until a row is chosen again.
                MarketWatchGrid.Selection.MultipleEnabled = false;
                CacheManager.CacheManager.IPOMarketWatchSelectedItem = null;
                m_SelectedItem = null;

                // Runs even when the resource file was missing, in which case these values come
                // from the field's own GridSettingsMaster instance.
                MarketWatchGrid.EnableOneTimeSort = m_GridSettingMaster.EnableOneTimeSort;
                MarketWatchGrid.DragAndDrop.Enabled = m_GridSettingMaster.DragAndDrop;
                MarketWatchGrid.AllowDrop = m_GridSettingMaster.DragAndDrop;
                sWatchListName = "NSE_IPO";
                // The list comes from the cache by watch-list name, so other users of the same
                // cached list see the same items.
                ObjSymbol = CacheManager.CacheManager.GetInstrumentBindingItems(sWatchListName);
                MarketWatchGrid.DataSource = ObjSymbol;
                MarketWatchGrid.TabIndex = 0;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                m_GridSettingMaster = null;
            }
        }
        /// <summary>
        /// Hands the current list to LoadScript subscribers with the tag "LoadWatch"; does nothing
        /// when there are none.
        /// </summary>
        public void LoadIPOScrip()
        {
            try
            {
                if (LoadScript != null)
                    LoadScript(this, ObjSymbol, "LoadWatch");
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Scrolls each newly added row into view.
        /// </summary>
        private void MarketWatchGrid_RowAdded(object sender, GridRowEventArgs e)
        {
            e.Row.EnsureVisible();
        }

        #region Interface members
        public FenbeNor.BaseControls.Controls.TxLayoutControl Layoutcontrol
        {
            get
            {
                return txLayoutControl1;
            }
            set
            {
                txLayoutControl1 = value;
            }
        }

        /// <summary>
        /// Like OnFirstLoad, but focus moves to the grid only when it has rows, and the first row
        /// is selected without being marked focused.
        /// </summary>
        public void ActivateControls()
        {
            try
            {
                if (MarketWatchGrid.Rows.Count > 0)
                {
                    MarketWatchGrid.Rows[0].Selected = true;
                    MarketWatchGrid.Rows[0].EnsureVisible();
                    MarketWatchGrid.Select();
                    MarketWatchGrid.Focus();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// The cache entry and m_SelectedItem end up holding the same InstrumentMaster reference,
        /// which is then shown in the details panel.
        /// </summary>
        private void MarketWatchGrid_SelectionChanged(object sender, GridRowEventArgs e)
        {
            ObjGridSelected = e.Row;
            CacheManager.CacheManager.IPOMarketWatchSelectedItem = (InstrumentMaster)ObjGridSelected.DataObject;
            m_SelectedItem = CacheManager.CacheManager.IPOMarketWatchSelectedItem;


            ipoDetails1.FillSelectedRow(m_SelectedItem);
        }

        /// <summary>
        /// Closes only when the control sits three parent levels inside a floating dock form;
        /// docked elsewhere it does nothing, and a missing intermediate parent throws an exception
        /// that is caught and logged.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (Parent.Parent.Parent != null && Parent.Parent.Parent is DevExpress.XtraBars.Docking.FloatForm)
                {
                    (Parent.Parent.Parent as DevExpress.XtraBars.Docking.FloatForm).Close();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Without a selected row the user is told to pick one and no request is raised.
        /// </summary>
        private void cmdApply_Click(object sender, EventArgs e)
        {
            if (m_SelectedItem == null)
            {
                XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, "Please Select a grid row to view IPO Order Entry", "IPO",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DevExpress.XtraBars.BarButtonItem objBarItem = new DevExpress.XtraBars.BarButtonItem();
            DevExpress.XtraBars.ItemClickEventArgs objEvent = new DevExpress.XtraBars.ItemClickEventArgs(objBarItem, null);
            // The request carries only the name; the chosen instrument is the one stored in the
            // cache's IPOMarketWatchSelectedItem when the row was selected.
            objEvent.Item.Name = "MNU_IPOORDERADD";
            if (MarketWatchMenuClicked != null)
            {
                MarketWatchMenuClicked(sender, objEvent);
            }
        }

        /// <summary>
        /// These interface members have no behaviour here: nothing is reset, and grid layouts are
        /// neither saved nor restored.
        /// </summary>
        public void ResetData()
        {
        }

        public void RestoreIDefaultGridLayout()
        {
        }

        public void SaveIGridLayout()
        {
        }

        public string UIMode { get; set; }

        public string SyncLink { get; set; }

        /// <summary>
        /// The grid layout context menu is never offered for this widget.
        /// </summary>
        public bool ShowGridLayoutContextMenu
        {
            get
            {
                return false;
            }
        }
        #endregion

        #region IGridEvents

        /// <summary>
        /// A fixed identifier in the same MNU_ form as the menu names this control raises.
        /// </summary>
        public string WidgetClassName
        {
            get { return "MNU_IPOWATCH"; }
        }

        public string WidgetClassUSymbol
        {
            get { return string.Empty; }
        }

        #endregion

        #region IPersist Members

        /// <summary>
        /// Persistence hooks do nothing; both SaveInternalLayout overloads return an empty string
        /// and the load overloads ignore their arguments.
        /// </summary>
        public void InitializeControl()
        { }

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

        #endregion

        private void ipoDetails1_Load(object sender, EventArgs e)
        {
           
        }
    }
}
