/*
 * Shows one secondary board's rows in a market watch grid, a depth grid and two labels for the
 * selected row, and an embedded order entry form that double-clicks and the buy and sell calls
 * fill. The constructor runs InitializeComponent, then InitControl, which restores and styles both
 * grids from cached grid settings and the theme, and then wires the grid events. OnLoad binds the
 * grid to the shared cache list for _market and listens to its ListChanged, which raises
 * LoadScript for instruments that are not yet subscribed. Dispose sends the matching removal and
 * unsubscribe. Requests to the host, including forwarded order entry results and record requests,
 * go out through OperationCompleted. Grid and layout-control XML files live under a path built
 * from the startup folder, the user, the workspace and the watch name.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.ObjectFactory;
using FenbeNor.Interfaces;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory.Transactional;
using Dapfor.Net.Data;
using Dapfor.Net.Ui;
using System.Collections.Generic;
using System.Transactions;
using FenbeNor.ObjectFactory.DB_Layers;
using System.IO;
using FenbeNor.BaseControls.Controls;
using FenbeNor.BaseControls;

namespace FenbeNor.BaseUI.DALVEVIK.Common
{
    /// <summary>
    /// Docked panel for one secondary board: a market watch grid, a depth grid for the selected
    /// row, and an order entry form. It persists its layout per logged-in user and workspace, and
    /// it subscribes or releases instruments through LoadScript.
    /// </summary>
    public class OtherBoardMarketWatch : XtraUserControl, IPersistentWidget
    {
        #region Event Declaration
        /// <summary>
        /// Raised in two ways: by relaying the order entry form's own OperationCompleted, and by
        /// SendRequest and SendRemoveRequest with a UIManagerTransactions item. When it has no
        /// subscriber, those two requests are skipped entirely.
        /// </summary>
        public event OperationCompeled OperationCompleted;
        /// <summary>
        /// Raised only by ScripSubscription, with this control, a non-empty instrument list and the
        /// mode string "LoadWatch" or "UnloadLoadWatch". Handlers run synchronously on the thread
        /// that changed the list or disposed the control.
        /// </summary>
        public event MarketWatchScriptLoad LoadScript;
        /// <summary>
        /// Written by SelectionChanged with the InstrumentMaster found for the selected row. It
        /// stays null until a row is selected, and outside code can also overwrite it through the
        /// public setter.
        /// </summary>
        public InstrumentMaster OtherBoardMarketWatchSelectedRow { get; set; }
        #endregion

        #region Private Declaration

        /// <summary>
        /// Empty by default, which makes MarketwatchSave use the active workspace folder.
        /// SaveGridLayout returns early only on null, so this empty default still reaches
        /// GetSaveWSLayoutPath there.
        /// </summary>
        private string _workspaceName = string.Empty;
        /// <summary>
        /// Set from the market in the market constructor and used as the prefix of each per-watch
        /// file name. For a watch named M the grid file is "M_Marketwatch_Grid.xml". With the
        /// parameterless constructor it stays null, and string concatenation treats null as empty,
        /// so the names start with "_Marketwatch".
        /// </summary>
        private string _watchName;
        /// <summary>
        /// Key into the cache's OtherMarketDataSource, also sent as SubjectId after a cast to
        /// short. The parameterless constructor leaves it at the enum's default value.
        /// </summary>
        private OtherMarket _market;
        /// <summary>
        /// The row object behind the current market watch selection. Only SelectionChanged sets it,
        /// and the depth double-click and both Invoke order entry methods do nothing while it is
        /// null.
        /// </summary>
        private OtherMarketWatch _selectedRowData;
        private string _themeName = "Default";
        /// <summary>
        /// InitControl replaces this instance with the cached settings for the "OtherMarketWatch"
        /// key before any grid reads it.
        /// </summary>
        private GridSettingsMaster m_GridSettingMaster = new GridSettingsMaster();
        /// <summary>
        /// Set up in InitControl with one header and, when fixed columns are configured, two dummy
        /// columns. It is not added to Controls.
        /// </summary>
        private TxGrid _themeResetGrid = new TxGrid();

        #endregion

        #region Constructor

        /// <summary>
        /// The designer and the market constructor both come through here. Control creation,
        /// styling and event wiring have to happen in this order.
        /// </summary>
        public OtherBoardMarketWatch()
        {
            // Creates every grid, label and layout item that InitControl and the wiring below
            // touch, so it has to run first.
            InitializeComponent();
            // Runs before the column and appearance handlers are attached. As a result, its
            // RestoreLayout, StretchColumn and theme calls cannot set IsWorkSpaceChanged through
            // them.
            InitControl();
            // Each handler is removed before it is added, so running this wiring twice never
            // attaches a handler twice.
            this.otherBoardOrderEntry1.ScripChange -= new ButtonClick(otherBoardOrderEntry1_ScripChange);
            this.otherBoardOrderEntry1.ScripChange += new ButtonClick(otherBoardOrderEntry1_ScripChange);
            // SelectionChanged rebinds the depth grid and publishes the selected instrument.
            MarketWatchGrid.SelectionChanged -= new EventHandler<Dapfor.Net.Ui.GridRowEventArgs>(MarketWatchGrid_SelectionChanged);
            MarketWatchGrid.SelectionChanged += new EventHandler<Dapfor.Net.Ui.GridRowEventArgs>(MarketWatchGrid_SelectionChanged);
            // Double-clicks on either grid's price columns fill the order entry form.
            MarketWatchGrid.MouseDoubleClick -= new MouseEventHandler(MarketWatchGrid_MouseDoubleClick);
            MarketWatchGrid.MouseDoubleClick += new MouseEventHandler(MarketWatchGrid_MouseDoubleClick);
            // The added and removed handlers keep lblLTP equal to the depth grid's row count.
            grdDepth.RowAdded -= new EventHandler<Dapfor.Net.Ui.GridRowEventArgs>(grdDepth_RowAdded);
            grdDepth.RowAdded += new EventHandler<Dapfor.Net.Ui.GridRowEventArgs>(grdDepth_RowAdded);
            grdDepth.RowRemoved -= new EventHandler<Dapfor.Net.Ui.GridRowEventArgs>(grdDepth_RowRemoved);
            grdDepth.RowRemoved += new EventHandler<Dapfor.Net.Ui.GridRowEventArgs>(grdDepth_RowRemoved);
            grdDepth.MouseDoubleClick -= new MouseEventHandler(grdDepth_MouseDoubleClick);
            grdDepth.MouseDoubleClick += new MouseEventHandler(grdDepth_MouseDoubleClick);
            // These seven handlers only set the cache's workspace-changed flag.
            MarketWatchGrid.AppearanceChanged -= new EventHandler<EventArgs>(MarketWatchGrid_AppearanceChanged);
            MarketWatchGrid.AppearanceChanged += new EventHandler<EventArgs>(MarketWatchGrid_AppearanceChanged);
            MarketWatchGrid.ColumnAdded -= new EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(MarketWatchGrid_ColumnAdded);
            MarketWatchGrid.ColumnAdded += new EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(MarketWatchGrid_ColumnAdded);
            MarketWatchGrid.ColumnAppearanceChanged -= new EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(MarketWatchGrid_ColumnAppearanceChanged);
            MarketWatchGrid.ColumnAppearanceChanged += new EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(MarketWatchGrid_ColumnAppearanceChanged);
            MarketWatchGrid.ColumnMoved -= new EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(MarketWatchGrid_ColumnMoved);
            MarketWatchGrid.ColumnMoved += new EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(MarketWatchGrid_ColumnMoved);
            MarketWatchGrid.ColumnRemoved -= new EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(MarketWatchGrid_ColumnRemoved);
            MarketWatchGrid.ColumnRemoved += new EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(MarketWatchGrid_ColumnRemoved);
            MarketWatchGrid.ColumnVisibilityChanged -= new EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(MarketWatchGrid_ColumnVisibilityChanged);
            MarketWatchGrid.ColumnVisibilityChanged += new EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(MarketWatchGrid_ColumnVisibilityChanged);
            MarketWatchGrid.ColumnWidthChanged -= new EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(MarketWatchGrid_ColumnWidthChanged);
            MarketWatchGrid.ColumnWidthChanged += new EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(MarketWatchGrid_ColumnWidthChanged);
        }

        /// <summary>
        /// Saves the grid and layout-control XML only when the grid reports a layout change. When
        /// the panel is closing, the user is asked first, and answering anything but Yes rolls the
        /// grid back to its saved file.
        /// </summary>
        public void MarketwatchSave(bool ShowMsg = true, bool IsMarketWatchClosing = false)
        {
            try
            {
                // The grid's flag is the only gate. When it is false, nothing is written and no
                // prompt is shown, even when the panel is closing.
                if (MarketWatchGrid.LayoutChanged)
                {
                    string Msg = null;
                    // This first value points at the grid file in the active workspace, and only
                    // the rollback below uses it. The rollback therefore reads from ActiveWSName
                    // even when _workspaceName names another workspace.
                    string strLayoutFile = Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.CacheManager.LoggedInUser + "\\Marketwatches\\" + CacheManager.CacheManager.ActiveWSName + "\\" + _watchName + "_Marketwatch_Grid.xml";
                    if (IsMarketWatchClosing)
                    {
                        // The watch name is copied so that the ref call below can change the
                        // dialog title without touching _watchName.
                        string strMarketWatch = _watchName;
                        Msg = null;
                        // Replaces the watch name with the caption of the enclosing dock panel, if
                        // there is one, for the dialog title.
                        CacheManager.CacheManager.GetParentControlText(ref strMarketWatch, this, typeof(DevExpress.XtraBars.Docking.DockPanel));
                        Msg = CacheManager.CacheManager.LanguageResource.GetString("ALERTLAYOUTCHANGE");
                        // Fallback text used when the language resource has no entry for the key.
                        if (Msg == null)
                            Msg = "Layout changed. Do you want to save the current layout";
                        // The dialog has a null owner. Only Yes falls through to the save steps
                        // below.
                        if (CacheManager.CacheManager.CustomMessageBox.Show(null, Msg, strMarketWatch, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                        {
                            MarketWatchGrid.RestoreLayout(strLayoutFile);
                            // Clears the flag after the rollback so that the next save or close
                            // does not prompt again.
                            MarketWatchGrid.LayoutChanged = false;
                            return;
                        }
                    }

                    string strGridLayout;
                    // An empty workspace name means the active workspace is used. Otherwise the
                    // files go under the named workspace's folder.
                    if (string.IsNullOrEmpty(_workspaceName))
                    {
                        // Worked path: with startup folder S, user U, active workspace W and watch
                        // M, this gives
                        // S\CFG\Workspace\U\Marketwatches\W\M_Marketwatch_Layout.xml. The grid
                        // file sits beside it as M_Marketwatch_Grid.xml.
                        strLayoutFile = Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.CacheManager.LoggedInUser + "\\Marketwatches\\" + CacheManager.CacheManager.ActiveWSName + "\\" + _watchName + "_Marketwatch_Layout.xml";
                        strGridLayout = Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.CacheManager.LoggedInUser + "\\Marketwatches\\" + CacheManager.CacheManager.ActiveWSName + "\\" + _watchName + "_Marketwatch_Grid.xml";
                    }
                    else
                    {
                        // Same file names, but under the folder named by _workspaceName instead of
                        // the active one.
                        strLayoutFile = Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.CacheManager.LoggedInUser + "\\Marketwatches\\" + _workspaceName + "\\" + _watchName + "_Marketwatch_Layout.xml";
                        strGridLayout = Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.CacheManager.LoggedInUser + "\\Marketwatches\\" + _workspaceName + "\\" + _watchName + "_Marketwatch_Grid.xml";
                    }

                    MarketWatchGrid.SaveLayout(strGridLayout);

                    // The layout-control file needs its folder to exist before SaveLayoutToXml is
                    // called.
                    var MarketWatchDirectory = System.IO.Path.GetDirectoryName(strLayoutFile).ToString();
                    if (Directory.Exists(MarketWatchDirectory) == false)
                    {
                        Directory.CreateDirectory(MarketWatchDirectory);
                    }

                    this.txLayoutControl1.SaveLayoutToXml(strLayoutFile);
                    // Cleared only after both files are written. If either write throws, the flag
                    // stays set and a later save tries again.
                    MarketWatchGrid.LayoutChanged = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure, whether from the language resource, the dialog or the file system,
                // is only logged. The caller gets no sign that the save did not happen.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// All of the grid's column and appearance events only mark the workspace as changed.
        /// Saving happens elsewhere.
        /// </summary>
        private void MarketWatchGrid_ColumnWidthChanged(object sender, GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }

        /// <summary>
        /// Like its siblings, this ignores its arguments, so which column changed is not recorded.
        /// Only the global flag is set.
        /// </summary>
        private void MarketWatchGrid_ColumnVisibilityChanged(object sender, GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }

        private void MarketWatchGrid_ColumnRemoved(object sender, GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }

        private void MarketWatchGrid_ColumnMoved(object sender, GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }

        private void MarketWatchGrid_ColumnAppearanceChanged(object sender, GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }

        private void MarketWatchGrid_ColumnAdded(object sender, GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }

        private void MarketWatchGrid_AppearanceChanged(object sender, EventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }

        /// <summary>
        /// The watch name comes from the market value, so the file names and WidgetClassUSymbol
        /// follow the board.
        /// </summary>
        public OtherBoardMarketWatch(OtherMarket Market)
            : this()
        {
            // Must be set before OnLoad, which indexes OtherMarketDataSource with it.
            this._market = Market;
            // An enum's ToString gives the member name, or the number when the value has no named
            // member. That string becomes the watch name and, through WidgetClassUSymbol, the
            // widget key.
            this._watchName = Market.ToString();
        }

        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event before this control binds its data.
            base.OnLoad(e);
            // The grid binds to the shared cache list for this market. Other watches on the same
            // market see the same rows.
            this.MarketWatchGrid.DataSource = CacheManager.CacheManager.OtherMarketDataSource[_market];
            // The cache list outlives this control, so the handler is removed before it is added.
            // This keeps reloads from stacking subscriptions.
            CacheManager.CacheManager.OtherMarketDataSource[this._market].ListChanged -= new ListChangedEventHandler(OtherBoardMarketWatch_ListChanged);
            CacheManager.CacheManager.OtherMarketDataSource[this._market].ListChanged += new ListChangedEventHandler(OtherBoardMarketWatch_ListChanged);
            // Selects the first row so that the depth grid and the labels fill at once.
            // SelectionChanged does that work.
            if (this.MarketWatchGrid.Rows != null && this.MarketWatchGrid.Rows.Count > 0)
            {
                // Multiple selection is already off, but clearing first makes sure that row 0 is
                // the only selected row.
                MarketWatchGrid.Selection.Clear();
                this.MarketWatchGrid.Rows[0].Selected = true;
                this.MarketWatchGrid.Rows[0].Focused = true;
                // Scrolls row 0 into view in case the restored sort or layout placed the viewport
                // elsewhere.
                this.MarketWatchGrid.Rows[0].EnsureVisible();
            }

            // Called last, after the first row's selection has already filled the depth grid and
            // labels.
            this.otherBoardOrderEntry1.SetDefaultScript();
        }

        /// <summary>
        /// Initialize the OtherMarket Control to default
        /// </summary>
        private void InitControl()
        {
            try
            {
                // The theme key is the same for every board, so all secondary-board panels look
                // the same.
                _themeName = "OTHER MARKET THEME";

                // The settings key is also fixed, so every board shares one settings record.
                m_GridSettingMaster = CacheManager.CacheManager.GetGridSettings("OtherMarketWatch");


                // Zero values are always shown on this grid, whatever the settings say. Negative
                // display does come from the settings.
                MarketWatchGrid.ShowZeroValue = true;
                MarketWatchGrid.ShowNegative = m_GridSettingMaster.ShowNegative;
                // The saved column layout is restored first, so the settings that follow override
                // what the file holds.
                MarketWatchGrid.RestoreLayout(CacheManager.CacheManager.GetLayoutFileName(@"Grid_Watch_Oddlot.xml"));
                // Sorts ascending on the first column of the first header. This assumes the
                // restored layout has at least one column.
                MarketWatchGrid.Headers[0].Columns[0].SortDirection = SortDirection.Ascending;
                // This overrides the designer's value of true with the setting's value.
                MarketWatchGrid.EnableLayoutChangeNotification = m_GridSettingMaster.LayoutChangeWarning;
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
                // Single selection keeps _selectedRowData tied to exactly one row.
                MarketWatchGrid.Selection.MultipleEnabled = false;

                // One shared font object is applied to both grids' headers and to the depth
                // labels.
                Font fntWatchFont = new Font("Arial", (float)12, FontStyle.Bold);
                foreach (Header header in MarketWatchGrid.Headers)
                {
                    header.Appearance.RowFont = fntWatchFont;
                    header.Appearance.ColumnCaptionFont = fntWatchFont;
                }
                // The selection color comes from the application-wide color settings rather than
                // from the grid settings record.
                MarketWatchGrid.Selection.Color = CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;
                MarketWatchGrid.Highlighting.Color = m_GridSettingMaster.HighlightColor;
                MarketWatchGrid.NotifyRowChange = m_GridSettingMaster.NotifyRowChange;
                MarketWatchGrid.Appearance.HorizontalLines = true;
                MarketWatchGrid.Appearance.VerticalLines = true;
                MarketWatchGrid.Appearance.HorizontalLinesColor = Color.DarkGray;
                MarketWatchGrid.Appearance.VerticalLinesColor = Color.DarkGray;

                this.MarketWatchGrid.HeaderAutoStrech = m_GridSettingMaster.HeaderAutoStrech;
                this.MarketWatchGrid.TreatTabAsNextRowNavigation = true;
                // Called after every header-related property above is assigned, so that they all
                // take effect together.
                MarketWatchGrid.UpdateHeaderSettings();


                // Off-screen grid that is built only to carry the font and fixed-column shape. It
                // is never added to the layout.
                _themeResetGrid.Font = this.MarketWatchGrid.Font;
                Header header2 = new Header();
                _themeResetGrid.Headers.Add(header2);
                // With fixed columns set, the grid gets one fixed dummy column and one normal
                // dummy column. The fixed count is always 1, whatever the setting's value.
                if (m_GridSettingMaster.FixedColumns > 0)
                {
                    Column fixColumnDummy = new Column("DummyFixed", "Dummy");
                    header2.Columns.Add(fixColumnDummy);

                    Column headColumnDummy = new Column("DummyColumn", "Dummy Column");
                    header2.Columns.Add(headColumnDummy);
                    header2.FixedColumns.Count = 1;
                }
                header2.Appearance.ColumnCaptionFont = fntWatchFont;

                // Falls back to the "Default" name when the cache has no theme under this key, and
                // then no custom theme is applied.
                if (CacheManager.CacheManager.OtherMarketWatchThemes.ThemeMaster.ContainsKey(_themeName))
                {
                    // The theme is applied before the per-column overrides below, so those
                    // overrides win for the four named columns.
                    this.MarketWatchGrid.ApplyUserDefinedTheme(CacheManager.CacheManager.OtherMarketWatchThemes.ThemeMaster[_themeName]);
                    foreach (Header header3 in this.MarketWatchGrid.Headers)
                    {
                        foreach (Column column in header3.Columns)
                        {
                            // Column ids are matched exactly and with case, so a layout file whose
                            // ids differ in case gets no override.
                            if (column.Id.Equals("BuyEntryPx") || column.Id.Equals("SellEntryPx"))
                            {
                                // Buy and sell entry prices are drawn in the grid's back color, so
                                // they do not show as text in the cells.
                                column.Appearance.CellForeColor = CacheManager.CacheManager.OtherMarketWatchThemes.ThemeMaster[_themeName].GridBackColor;
                            }
                            else if (column.Id.Equals("MarketTradePrice") || column.Id.Equals("MarketTradeQty"))
                            {
                                // A transparent background on the trade price and quantity cells
                                // lets the row appearance show through.
                                column.Appearance.CellBackColor = Color.Transparent;
                            }
                        }
                    }
                }
                else
                    _themeName = "Default";
                // Stretching after the theme makes the columns fill the grid width.
                MarketWatchGrid.StretchColumn(ColumnStretchMode.All);
                // Applying the settings above raises layout events. Resetting the flag here stops
                // the first save or close from prompting over the start-up configuration.
                MarketWatchGrid.LayoutChanged = false;

                //Initialize Depth
                grdDepth.ShowZeroValue = true;
                // The depth grid repeats the market watch setup with the same settings. It does
                // not set layout-change notification, single selection, a sort, the theme or the
                // selection color, so those keep their designer values.
                grdDepth.ShowNegative = m_GridSettingMaster.ShowNegative;
                // The depth grid has its own default layout file, separate from the market watch
                // one.
                grdDepth.RestoreLayout(CacheManager.CacheManager.GetLayoutFileName(@"Grid_OtherWatch_Depth.xml"));
                grdDepth.PattrenHighlightSettings = m_GridSettingMaster.PattrenSettings;
                grdDepth.GridSettings = m_GridSettingMaster.GridHeaderSettings;
                grdDepth.ColumnSettings = m_GridSettingMaster.ColumnSettings;
                grdDepth.LayoutChangeWarningCaptionResID = m_GridSettingMaster.WarningMsgCaptionResID;
                grdDepth.LayoutChangeWarningResID = m_GridSettingMaster.WarningMsgResID;
                grdDepth.ToolTipFieldList = m_GridSettingMaster.TooltipFields;
                grdDepth.EnableToolTip = m_GridSettingMaster.EnableToolTip;
                grdDepth.EnableBaloonToolTip = m_GridSettingMaster.EnableBaloonToolTip;
                grdDepth.SearchField = m_GridSettingMaster.SearchField;
                grdDepth.SearchType = m_GridSettingMaster.SearchType;
                grdDepth.MatchType = m_GridSettingMaster.MatchType;
                foreach (Header header1 in grdDepth.Headers)
                {
                    header1.Appearance.RowFont = fntWatchFont;
                    header1.Appearance.ColumnCaptionFont = fntWatchFont;
                }
                grdDepth.NotifyRowChange = m_GridSettingMaster.NotifyRowChange;
                grdDepth.Appearance.HorizontalLines = true;
                grdDepth.Appearance.VerticalLines = true;
                grdDepth.Appearance.HorizontalLinesColor = Color.DarkGray;
                grdDepth.Appearance.VerticalLinesColor = Color.DarkGray;
                grdDepth.HeaderAutoStrech = m_GridSettingMaster.HeaderAutoStrech;
                this.grdDepth.TreatTabAsNextRowNavigation = true;
                grdDepth.UpdateHeaderSettings();
                grdDepth.StretchColumn(ColumnStretchMode.All);
                // Cleared for the same reason as the market watch flag above.
                grdDepth.LayoutChanged = false;
                // The caption items and the labels get the same bold 12-point font as the grid
                // headers, which replaces the designer's Tahoma fonts.
                layLTP.AppearanceItemCaption.Font = fntWatchFont;
                layQty.AppearanceItemCaption.Font = fntWatchFont;
                lblLTP.Font = fntWatchFont;
                lblQty.Font = fntWatchFont;

                //Order Entry Event
                this.otherBoardOrderEntry1.OperationCompleted += new OperationCompeled(otherBoardOrderEntry1_OperationCompleted);

                //Initialize depth header as Depth only.
                layLTP.Text = "Depth";
            }
            catch (Exception ex)
            {
                // A failure at any step leaves the remaining settings unapplied and is only
                // logged.
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
        private void otherBoardOrderEntry1_OperationCompleted(BaseObject Item, string Type)
        {
            // Passes the order entry form's item and type through unchanged to whoever listens on
            // this control.
            if (this.OperationCompleted != null)
                this.OperationCompleted(Item, Type);
        }

        /// <summary>
        /// Sends a record request for this market with sequence range 0 to 0 and the default mode.
        /// Nothing is sent when no listener is attached to OperationCompleted.
        /// </summary>
        public void SendRequest()
        {
            try
            {
                if (this.OperationCompleted != null)
                {
                    // Mode is the name of OtherMarketMode's zero value. Both sequence numbers are
                    // 0 and the date is the application's system date.
                    OtherMarketOrder otherMarketTransaction = new OtherMarketOrder()
                    {
                        SubjectId = (short)_market,
                        Mode = default(OtherMarketMode).ToString(),
                        StartSequnceNUM =0,
                        EndSequnceNUM =0,
                        Date = CacheManager.CacheManager.ApplicationCache.SystemDate
                    };
                    // Each request gets a fresh id from GetUniqueNumber, so repeated calls send
                    // distinct requests.
                    UIManagerTransactions request = new UIManagerTransactions()
                    {
                        RequestObject = otherMarketTransaction,
                        RequestType = "RECREQ",
                        UniqueRequestID = UtilitiesBase.GetUniqueNumber()
                    };
                    // The type argument repeats RequestType, so listeners can branch on either
                    // one.
                    this.OperationCompleted(request, "RECREQ");
                }
            }
            catch (Exception ex)
            {
                // The market name is prefixed to the log text, for example "M-" followed by the
                // exception, so failures can be traced to a board.
                Log4FenbeNor.LogError(_market.ToString() + "-" +ex.ToString());
            }
        }

        /// <summary>
        /// Counterpart of SendRequest, used at disposal to stop the feed for this market. Like
        /// SendRequest, it does nothing when no listener is attached.
        /// </summary>
        private void SendRemoveRequest()
        {
            try
            {
                if (this.OperationCompleted != null)
                {
                    // Only SubjectId is set. Mode, the sequence numbers and Date keep the defaults
                    // of OtherMarketOrder.
                    OtherMarketOrder otherMarketTransaction = new OtherMarketOrder()
                    {
                        SubjectId = (short)_market
                    };
                    UIManagerTransactions request = new UIManagerTransactions()
                    {
                        RequestObject = otherMarketTransaction,
                        RequestType = "UI_REMRECREQ",
                        UniqueRequestID = UtilitiesBase.GetUniqueNumber()
                    };
                    this.OperationCompleted(request, "UI_REMRECREQ");
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(_market.ToString() + "-" + ex.ToString());
            }
        }

        #endregion

        #region Public Properties

        public FenbeNor.BaseControls.Controls.TxLayoutControl LayoutControl
        {
            // MarketwatchSave and RestoreLayout both work through this field, so a replacement set
            // here is what they save and restore.
            get { return this.txLayoutControl1; }
            // The setter replaces only the field. The control already added to Controls by
            // InitializeComponent stays where it is.
            set { this.txLayoutControl1 = value; }
        }

        /// <summary>
        /// Depth rows can change from the data source off the UI thread, so the label update is
        /// marshalled with Invoke. The label always shows the current depth row count.
        /// </summary>
        private void grdDepth_RowAdded(object sender, GridRowEventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the raising thread until the UI thread has updated the label.
                this.Invoke(new MethodInvoker(() =>
                   {
                       this.lblLTP.Text = grdDepth.Rows.Count.ToString();
                   }
                 ));

            }
            else
            {
                this.lblLTP.Text = grdDepth.Rows.Count.ToString();
            }
        }
        private void grdDepth_RowRemoved(object sender, GridRowEventArgs e)
        {
            // Mirrors grdDepth_RowAdded, so the label follows the count in both directions.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.lblLTP.Text = grdDepth.Rows.Count.ToString();
                }
                 ));

            }
            else
            {
                this.lblLTP.Text = grdDepth.Rows.Count.ToString();
            }
        }

        /// <summary>
        /// Rebinds the depth grid to the new row's depth list. It also publishes the instrument as
        /// the selection in both the cache and this control.
        /// </summary>
        private void MarketWatchGrid_SelectionChanged(object sender, GridRowEventArgs e)
        {
            // The is check already rejects null, so rows whose data object is not an
            // OtherMarketWatch leave the selection state unchanged.
            if (e.Row.DataObject != null && e.Row.DataObject is OtherMarketWatch)
            {
                _selectedRowData = (e.Row.DataObject as OtherMarketWatch);
                // Each row carries its own depth list, so switching rows swaps the whole depth
                // grid content.
                grdDepth.DataSource = _selectedRowData.DepthDataSource;
                // The quantity label shows the selected row's Qty property.
                lblQty.Text = _selectedRowData.Qty.ToString();
                // The instrument key format is "ExDestination-Product-UniqueSymbol". Example:
                // "XSE-EQ-ABC".
                string keyValue = string.Format("{0}-{1}-{2}", _selectedRowData.ExDestination, _selectedRowData.Product, _selectedRowData.UniqueSymbol);
                // Read after rebinding, so it counts the new row's depth entries.
                lblLTP.Text = grdDepth.Rows.Count.ToString();

                // Uses the indexer, so the key has to exist in the instrument cache.
                InstrumentMaster selectedRow = CacheManager.CacheManager.GetInstrumentMaster[keyValue];
                // The cache copy is shared application-wide, while the property below is for
                // holders of this control.
                CacheManager.CacheManager.OtherMarketWatchSelectedItem = selectedRow;
                this.OtherBoardMarketWatchSelectedRow = selectedRow;
                // Marks this panel as the active market watch for application-level actions.
                CacheManager.CacheManager.ActiveMarketwatch = this;
            }
        }
        /// <summary>
        /// Double-clicking a price fills an order on the opposite side. A buy entry price prepares
        /// a SELL and a sell entry price prepares a BUY, with the row's quantity. Clicks on any
        /// other column do nothing.
        /// </summary>
        private void MarketWatchGrid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // RowTest returns null when the point is not over a data row, and the click is
                // then ignored.
                Row gridRow = this.MarketWatchGrid.HitTests.RowTest(e.Location);
                if (gridRow != null)
                {
                    Cell columnCell = this.MarketWatchGrid.HitTests.CellTest(e.Location);
                    if (columnCell != null)
                    {
                        string keyValue = null;
                        long Qty = 0;
                        double Price = 0;
                        // Example: a double-click on BuyEntryPx in a row with Qty 100 and
                        // BuyEntryPx 10.5 calls FillSelectedRow(key, 100, 10.5, "SELL").
                        if (columnCell.Column.Id.Equals("BuyEntryPx"))
                        {

                            // If the row's data object is not an OtherMarketWatch, each as-cast
                            // gives null and the property access throws, which the catch below
                            // only logs.
                            keyValue = string.Format("{0}-{1}-{2}", (gridRow.DataObject as OtherMarketWatch).ExDestination, (gridRow.DataObject as OtherMarketWatch).Product, (gridRow.DataObject as OtherMarketWatch).UniqueSymbol);
                            // Quantity and price are read from the grid cells by field name and
                            // converted by the cache helpers, not taken from the row object's
                            // properties.
                            Qty = CacheManager.CacheManager.GetLongValue(gridRow["Qty"].Value);
                            Price = CacheManager.CacheManager.GetDoubleValue(gridRow["BuyEntryPx"].Value);
                            otherBoardOrderEntry1.FillSelectedRow(keyValue, Qty, Price, "SELL");
                        }
                        else if (columnCell.Column.Id.Equals("SellEntryPx"))
                        {

                            keyValue = string.Format("{0}-{1}-{2}", (gridRow.DataObject as OtherMarketWatch).ExDestination, (gridRow.DataObject as OtherMarketWatch).Product, (gridRow.DataObject as OtherMarketWatch).UniqueSymbol);
                            Qty = CacheManager.CacheManager.GetLongValue(gridRow["Qty"].Value);
                            Price = CacheManager.CacheManager.GetDoubleValue(gridRow["SellEntryPx"].Value);
                            otherBoardOrderEntry1.FillSelectedRow(keyValue, Qty, Price, "BUY");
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
        /// Works like the market watch double-click, except the price and quantity come from the
        /// depth row. The instrument key always comes from the selected market watch row, and
        /// nothing happens until a row has been selected.
        /// </summary>
        private void grdDepth_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Depth rows do not carry the instrument key fields, so the selected market watch
                // row supplies them.
                if (_selectedRowData != null)
                {
                    Row gridRow = this.grdDepth.HitTests.RowTest(e.Location);
                    if (gridRow != null)
                    {
                        Cell columnCell = this.grdDepth.HitTests.CellTest(e.Location);
                        if (columnCell != null)
                        {
                            string keyValue = null;
                            long Qty = 0;
                            double Price = 0;
                            // The designer's own depth columns use ids "Column 1" to "Column 3",
                            // so a match here depends on the layout restored in InitControl.
                            if (columnCell.Column.Id.Equals("BuyEntryPx"))
                            {

                                keyValue = string.Format("{0}-{1}-{2}", _selectedRowData.ExDestination, _selectedRowData.Product, _selectedRowData.UniqueSymbol);
                                // The quantity comes from the depth row that was clicked, not from
                                // the market watch row.
                                Qty = CacheManager.CacheManager.GetLongValue(gridRow["Qty"].Value);
                                Price = CacheManager.CacheManager.GetDoubleValue(gridRow["BuyEntryPx"].Value);
                                otherBoardOrderEntry1.FillSelectedRow(keyValue, Qty, Price, "SELL");
                            }
                            else if (columnCell.Column.Id.Equals("SellEntryPx"))
                            {

                                keyValue = string.Format("{0}-{1}-{2}", _selectedRowData.ExDestination, _selectedRowData.Product, _selectedRowData.UniqueSymbol);
                                Qty = CacheManager.CacheManager.GetLongValue(gridRow["Qty"].Value);
                                Price = CacheManager.CacheManager.GetDoubleValue(gridRow["SellEntryPx"].Value);
                                otherBoardOrderEntry1.FillSelectedRow(keyValue, Qty, Price, "BUY");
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
        /// The scrip change can be raised off the UI thread. The group caption becomes the sender's
        /// string form.
        /// </summary>
        private void otherBoardOrderEntry1_ScripChange(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Marshalled to the UI thread because the caption belongs to a layout item.
                this.Invoke(new MethodInvoker(() =>
                {
                    SetOrderEntryHeaderCaption(sender);
                }
                 ));

            }
            else
            {
                SetOrderEntryHeaderCaption(sender);
            }
        }

        /// <summary>
        /// Locks the board and product choices to the given board and clears the foreign client
        /// flag. Only "FRNEG", compared without case, shows the foreign client and custodian items,
        /// and on that board the custodian stays disabled.
        /// </summary>
        public void SetActiveBoard(string Board)
        {
            try
            {
                // A null Board makes ToUpper throw here, before any control changes, and the catch
                // only logs it. Example: "frneg" becomes "FRNEG" and takes the first branch below.
                otherBoardOrderEntry1.cmbBoard.EditValue = Board.ToUpper();
                otherBoardOrderEntry1.cmbBoard.Enabled = false;
                otherBoardOrderEntry1.cmbProduct.Enabled = false;
                otherBoardOrderEntry1.chkForeignClient.Checked = false;
                // Recolors the buttons for the side currently shown in the side combo.
                this.otherBoardOrderEntry1.SetButtonBackColor(otherBoardOrderEntry1.cmbSide.Text);
                if (Board.ToUpper() == "FRNEG")
                {
                    otherBoardOrderEntry1.layChkForeignClient.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    otherBoardOrderEntry1.layCustodian.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    // On FRNEG the custodian item becomes visible but cannot be edited.
                    otherBoardOrderEntry1.cmbCustodian.Enabled = false;
                }
                else
                {
                    // Other boards hide both items and leave the custodian combo enabled.
                    otherBoardOrderEntry1.cmbCustodian.Enabled = true;
                    otherBoardOrderEntry1.layCustodian.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    otherBoardOrderEntry1.layChkForeignClient.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        public void SetOrderEntryHeaderCaption(object sender)
        {
            // A null sender makes ToString throw. There is no catch here, so the exception reaches
            // the caller.
            layGrpOrderEntry.Text = sender.ToString();
        }
        public string ThemeName
        {
            get
            {
                return _themeName;
            }
            set
            {
                // Only the field changes. The theme applied in InitControl is not applied again.
                _themeName = value;
            }
        }

        /// <summary>
        /// WatchName
        /// </summary>
        public string WatchName
        {
            get
            {
                return _watchName;
            }
            set
            {
                // Later saves and RestoreLayout use files under the new name. Files already
                // written under the old name stay, and WidgetClassUSymbol still follows _market.
                _watchName = value;
            }
        }

        /// <summary>
        /// Workspace Name
        /// </summary>
        public string WorkspaceName
        {
            get
            {
                return _workspaceName;
            }
            set
            {
                // A non-empty value sends MarketwatchSave's writes to that workspace's folder.
                // RestoreLayout ignores it.
                _workspaceName = value;
            }
        }


        /// <summary>
        /// Prepares a BUY at the selected row's sell entry price. Returns true when no row is
        /// selected and nothing was filled, and false when the form was filled.
        /// </summary>
        public bool InvokeBuyOrderEntry()
        {
            // Starts as true, so with no selection the caller gets true and the form is left
            // untouched.
            bool buyOrderPlace = true;
            if (_selectedRowData != null)
            {
                string keyValue = string.Format("{0}-{1}-{2}", _selectedRowData.ExDestination, _selectedRowData.Product, _selectedRowData.UniqueSymbol);
                // Reads the row object's properties rather than grid cells, unlike the
                // double-click handlers.
                otherBoardOrderEntry1.FillSelectedRow(keyValue, _selectedRowData.Qty, _selectedRowData.SellEntryPx, "BUY");
                buyOrderPlace = false;
            }
            return buyOrderPlace;
        }

        /// <summary>
        /// Prepares a SELL at the selected row's buy entry price. The return value follows the same
        /// inverted rule as InvokeBuyOrderEntry.
        /// </summary>
        public bool InvokeSellOrderEntry()
        {
            bool sellOrderPlace = true;
            if (_selectedRowData != null)
            {
                string keyValue = string.Format("{0}-{1}-{2}", _selectedRowData.ExDestination, _selectedRowData.Product, _selectedRowData.UniqueSymbol);
                // Mirror of the buy call: the row's buy entry price and the SELL side.
                otherBoardOrderEntry1.FillSelectedRow(keyValue, _selectedRowData.Qty, _selectedRowData.BuyEntryPx, "SELL");
                sellOrderPlace = false;
            }
            return sellOrderPlace;
        }

        #endregion

        #region Private Events
        /// <summary>
        /// Any change to the shared market list, including a single value update, runs the
        /// subscription pass again over the whole list.
        /// </summary>
        private void OtherBoardMarketWatch_ListChanged(object sender, ListChangedEventArgs e)
        {
            // The data source is cast to BindingList<OtherMarketWatch>. If the cache list is any
            // other type, the cast gives null and the pass does nothing.
            ScripSubscription(this.MarketWatchGrid.DataSource as BindingList<OtherMarketWatch>, "LoadWatch");
        }

        /// <summary>
        /// Subscription for Level1 through LoadWatch Interface
        /// </summary>
        private void ScripSubscription(BindingList<OtherMarketWatch> list, string mode)
        {
            try
            {
                // A null list raises nothing.
                if (list != null)
                {
                    Dictionary<string, string> dictList = new Dictionary<string, string>();
                    // Filled only after deduplication, from the cache's InstrumentMaster objects.
                    ThreadSafeBindingList<InstrumentMaster> loadItem = new ThreadSafeBindingList<InstrumentMaster>();
                    foreach (OtherMarketWatch subscription in list)
                    {
                        // Symbols missing from the instrument cache are skipped in both modes.
                        if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(subscription.GetStockUniqueSymbol))
                        {
                            // Example: list rows A (subscribed), B (not subscribed), B again and C
                            // (not in the cache). LoadWatch passes only B, once. UnloadLoadWatch
                            // passes only A.
                            if (mode == "LoadWatch" && !CacheManager.CacheManager.GetInstrumentMaster[subscription.GetStockUniqueSymbol].MarketItemData.TradeInfo.IsSubscribed)
                            {
                                // The dictionary removes duplicate symbols, so each instrument is
                                // passed once even if the list repeats it.
                                if (!dictList.ContainsKey(subscription.GetStockUniqueSymbol))
                                    dictList.Add(subscription.GetStockUniqueSymbol, subscription.GetStockUniqueSymbol);
                            }
                            else if (mode == "UnloadLoadWatch")
                            {
                                if (CacheManager.CacheManager.GetInstrumentMaster[subscription.GetStockUniqueSymbol].MarketItemData.TradeInfo.IsSubscribed && !dictList.ContainsKey(subscription.GetStockUniqueSymbol))
                                    dictList.Add(subscription.GetStockUniqueSymbol, subscription.GetStockUniqueSymbol);
                            }
                        }
                    }

                    // Keys and values are the same symbol, so either collection gives the lookup
                    // key.
                    foreach (string key in dictList.Values)
                    {
                        loadItem.Add(CacheManager.CacheManager.GetInstrumentMaster[key]);
                    }
                    // An empty result or no listener means nothing is raised.
                    if (loadItem.Count > 0 && LoadScript != null)
                    {
                        LoadScript(this, loadItem, mode);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception thrown by a LoadScript handler is caught and only logged here.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion

        #region IPersistentWidget Members

        /// <summary>
        /// These interface members have empty bodies. Grid and layout persistence go through the
        /// methods below.
        /// </summary>
        public void InitializeControl()
        {
        }

        /// <summary>
        /// Both overloads ignore their arguments and load nothing.
        /// </summary>
        public void LoadInternalLayout(string FileName, params object[] Values)
        {


        }

        public void LoadInternalLayout(string FileName)
        {


        }

        /// <summary>
        /// Prompts when the layout changed, and also on every first-time login. Yes saves the
        /// current layout. No clears the flag and reloads the grid's saved layout.
        /// </summary>
        public void ResetData()
        {
            //Reset data if Layout changed.
            if (MarketWatchGrid.LayoutChanged || CacheManager.CacheManager.IsFirstTimeLogin)
            {
                // The title stays "Market Watch" unless the ref call below replaces it with the
                // parent dock panel's caption.
                string strTitleCaption = "Market Watch";
                string Msg = null;
                CacheManager.CacheManager.GetParentControlText(ref strTitleCaption, this, typeof(DevExpress.XtraBars.Docking.DockPanel));
                Msg = CacheManager.CacheManager.LanguageResource.GetString("ALERTLAYOUTCHANGE");
                if (Msg == null)
                    Msg = "Layout changed. Do you want to save the current layout";

                var resetLayout = CacheManager.CacheManager.CustomMessageBox.Show(null, Msg, strTitleCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (resetLayout == System.Windows.Forms.DialogResult.Yes)
                {
                    // SaveGridLayout writes only while the flag is set or on first-time login, and
                    // on this path one of them is.
                    SaveGridLayout();
                }
                else
                {
                    MarketWatchGrid.LayoutChanged = false;
                    // No reloads the shared default layout file from GetLayoutFileName, not a
                    // per-workspace copy.
                    MarketWatchGrid.RestoreLayout(CacheManager.CacheManager.GetLayoutFileName(@"Grid_Watch_Oddlot.xml"));
                }
            }
        }
        public void SaveGridLayout()
        {
            try
            {
                // No workspace name means there is no folder to save into.
                if (this.WorkspaceName == null) return;

                if (MarketWatchGrid.LayoutChanged || CacheManager.CacheManager.IsFirstTimeLogin)
                {
                    // The path is fetched three times. Because the file name is appended directly,
                    // the returned path has to end with a separator.
                    if (Directory.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName)) == false)
                    {
                        Directory.CreateDirectory(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName));
                    }
                    MarketWatchGrid.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + @"Grid_Watch_Oddlot.xml");
                }
                // The flag is cleared even when no folder work was needed, so a later ResetData
                // does not prompt for this change.
                MarketWatchGrid.LayoutChanged = false;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Always reads from the active workspace, whatever WorkspaceName holds. A missing file
        /// leaves the current layout unchanged.
        /// </summary>
        public void RestoreLayout()
        {
            try
            {
                // Only the layout-control file is read. The grid file that MarketwatchSave writes
                // is not restored here.
                var strWatchLayoutFile = Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.CacheManager.LoggedInUser + "\\Marketwatches\\" + CacheManager.CacheManager.ActiveWSName + "\\" + _watchName + "_Marketwatch_Layout.xml";
                if (File.Exists(strWatchLayoutFile))
                {
                    txLayoutControl1.RestoreLayoutFromXml(strWatchLayoutFile);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        public void RestoreIDefaultGridLayout()
        {
        }

        public void SaveIGridLayout()
        {

            // Delegates fully, so the same null check and flag gate apply.
            SaveGridLayout();

        }


        public string SaveInternalLayout(params object[] Values)
        {


            // Returns null, so no internal layout text is stored for this widget.
            return null;
        }

        public string SaveInternalLayout()
        {


            return null;
        }

        public bool ShowGridLayoutContextMenu
        {
            get
            {
                // Always false, so the grid layout context menu is not offered for this widget.
                return false;
            }
        }

        public string WidgetClassName
        {
            get
            {


                // Fixed class key for this widget type. WidgetClassUSymbol adds the market, so
                // each board's panel is told apart.
                return "OTHERBOARDMARKETWATCH";

            }
        }

        public string WidgetClassUSymbol
        {

            // Example: a market enum value named M gives "M". This is the same string used as the
            // watch name in the market constructor.
            get { return this._market.ToString(); }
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

        /// <summary>
        /// Releases the market feed and unsubscribes the listed instruments before the grids are
        /// disposed, while the data source is still readable. This runs on every Dispose call,
        /// whatever the value of disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Runs first, while OperationCompleted still has its listeners, so the host can stop
            // the feed for this market.
            SendRemoveRequest();
            // Hands every subscribed instrument in the list to LoadScript with "UnloadLoadWatch".
            // Instruments that other watches still use are included too.
            ScripSubscription(this.MarketWatchGrid.DataSource as BindingList<OtherMarketWatch>, "UnloadLoadWatch");
            // The ListChanged handler is removed only on a disposing call and only when the grid
            // is still bound.
            if (disposing && this.MarketWatchGrid.DataSource != null)
                CacheManager.CacheManager.OtherMarketDataSource[this._market].ListChanged -= new ListChangedEventHandler(OtherBoardMarketWatch_ListChanged);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call comes last, because the steps above still need the grid and its data
            // source.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// The embedded order form that FillSelectedRow and SetActiveBoard act on.
        /// </summary>
        private OtherBoardOrderEntry otherBoardOrderEntry1;
        private FenbeNor.BaseControls.Controls.TxGrid MarketWatchGrid;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layGrpOrderEntry;
        private FenbeNor.BaseControls.Controls.TxGrid grdDepth;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        /// <summary>
        /// Shows the depth grid's row count, not a price. InitControl renames its caption item to
        /// "Depth".
        /// </summary>
        private FenbeNor.BaseControls.Controls.Label lblLTP;
        private DevExpress.XtraLayout.LayoutControlItem layLTP;
        /// <summary>
        /// Shows the selected market watch row's Qty.
        /// </summary>
        private FenbeNor.BaseControls.Controls.Label lblQty;
        private DevExpress.XtraLayout.LayoutControlItem layQty;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;

        /// <summary>
        /// Builds a root layout group of 883 by 566 that holds three parts. The market watch grid
        /// item (604 by 403) sits at the top left. The depth group sits to its right from x 604,
        /// with the two labels above the depth grid, and its width is held at 246 by equal minimum
        /// and maximum widths. The order entry group sits below from y 403, and its item's height
        /// is held at 110 by equal minimum and maximum heights.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Dapfor.Net.Ui.Header header1 = new Dapfor.Net.Ui.Header();
            Dapfor.Net.Ui.Column column1 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column2 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column3 = new Dapfor.Net.Ui.Column();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.lblQty = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblLTP = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.grdDepth = new FenbeNor.BaseControls.Controls.TxGrid();
            this.MarketWatchGrid = new FenbeNor.BaseControls.Controls.TxGrid();
            this.otherBoardOrderEntry1 = new OtherBoardOrderEntry(false);
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGrpOrderEntry = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layLTP = new DevExpress.XtraLayout.LayoutControlItem();
            this.layQty = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MarketWatchGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpOrderEntry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layLTP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layQty)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.lblQty);
            this.txLayoutControl1.Controls.Add(this.lblLTP);
            this.txLayoutControl1.Controls.Add(this.grdDepth);
            this.txLayoutControl1.Controls.Add(this.MarketWatchGrid);
            this.txLayoutControl1.Controls.Add(this.otherBoardOrderEntry1);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(483, 234, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(883, 566);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // lblQty
            // 
            this.lblQty.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblQty.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblQty.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblQty.Location = new System.Drawing.Point(785, 9);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(89, 19);
            this.lblQty.StyleController = this.txLayoutControl1;
            this.lblQty.TabIndex = 7;
            // 
            // lblLTP
            // 
            this.lblLTP.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblLTP.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblLTP.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblLTP.Location = new System.Drawing.Point(661, 9);
            this.lblLTP.Name = "lblLTP";
            this.lblLTP.Size = new System.Drawing.Size(91, 19);
            this.lblLTP.StyleController = this.txLayoutControl1;
            this.lblLTP.TabIndex = 1;
            // 
            // grdDepth
            // 
            this.grdDepth.Appearance.ColumnPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.LightYellow, System.Drawing.Color.FromArgb(58, 58, 58), true, System.Drawing.Color.FromArgb(104, 104, 104), Dapfor.Net.Ui.GradientDirection.Vertical);
            this.grdDepth.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(0, 0, 160));
            this.grdDepth.Appearance.GroupPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.LightYellow, System.Drawing.Color.FromArgb(58, 58, 58), true, System.Drawing.Color.FromArgb(104, 104, 104), Dapfor.Net.Ui.GradientDirection.Vertical);
            this.grdDepth.Appearance.GroupRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(29, 29, 29));
            this.grdDepth.Appearance.HorizontalLines = true;
            this.grdDepth.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(0, 0, 160));
            this.grdDepth.Appearance.VerticalLines = true;
            this.grdDepth.AutoAdjustRowHeight = true;
            this.grdDepth.BackColor = System.Drawing.Color.FromArgb(5, 5, 5);
            this.grdDepth.DataConnection.AllowEdit = false;
            this.grdDepth.DataConnection.AllowNew = false;
            this.grdDepth.EnableBaloonToolTip = true;
            this.grdDepth.EnableLayoutChangeNotification = false;
            this.grdDepth.EnableOneTimeSort = false;
            this.grdDepth.EnablePattrenNotification = false;
            this.grdDepth.EnableToolTip = false;
            this.grdDepth.ExportFieldDelimiter = ",";
            this.grdDepth.ExportFieldWrapper = "\"";
            this.grdDepth.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Row;
            this.grdDepth.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.grdDepth.HeaderAutoStrech = false;
            header1.ColumnPanelHeight = 25;
            column1.Appearance.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            column1.Appearance.CellFont = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            column1.Id = "Column 1";
            column1.Name = "Column 1";
            column1.Width = 75;
            column2.Appearance.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            column2.Appearance.CellFont = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            column2.Id = "Column 2";
            column2.Name = "Column 2";
            column2.Width = 101;
            column3.Appearance.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            column3.Appearance.CellFont = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            column3.Id = "Column 3";
            column3.Name = "Column 3";
            column3.Width = 98;
            header1.Columns.Add(column1);
            header1.Columns.Add(column2);
            header1.Columns.Add(column3);
            header1.Configurable = false;
            header1.StretchMode = Dapfor.Net.Ui.ColumnStretchMode.All;
            this.grdDepth.Headers.Add(header1);
            this.grdDepth.HideHeaderMenu = false;
            this.grdDepth.HideScroolBars = false;
            this.grdDepth.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.HideAlways;
            this.grdDepth.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Cell;
            this.grdDepth.Highlighting.Enabled = false;
            this.grdDepth.Highlighting.Fading = false;
            this.grdDepth.LayoutChanged = false;
            this.grdDepth.LayoutChangeWarningCaptionResID = null;
            this.grdDepth.LayoutChangeWarningResID = null;
            this.grdDepth.LayoutFilePath = null;
            this.grdDepth.Location = new System.Drawing.Point(632, 32);
            this.grdDepth.MatchType = FenbeNor.ObjectFactory.SearchMatchType.StartsWith;
            this.grdDepth.Name = "grdDepth";
            this.grdDepth.NotifyRowChange = false;
            this.grdDepth.RegularExpression = null;
            this.grdDepth.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.grdDepth.SearchField = null;
            this.grdDepth.ShowNegative = true;
            this.grdDepth.ShowZeroValue = true;
            this.grdDepth.Size = new System.Drawing.Size(242, 366);
            this.grdDepth.TabIndex = 4;
            this.grdDepth.TabStop = false;
            this.grdDepth.Text = "txGrid1";
            this.grdDepth.TreatTabAsNextRowNavigation = false;
            // 
            // MarketWatchGrid
            // 
            this.MarketWatchGrid.Appearance.HorizontalLines = true;
            this.MarketWatchGrid.Appearance.VerticalLines = true;
            this.MarketWatchGrid.AutoAdjustRowHeight = true;
            this.MarketWatchGrid.DataConnection.AllowNew = false;
            this.MarketWatchGrid.EnableBaloonToolTip = true;
            this.MarketWatchGrid.EnableLayoutChangeNotification = true;
            this.MarketWatchGrid.EnableOneTimeSort = false;
            this.MarketWatchGrid.EnablePattrenNotification = false;
            this.MarketWatchGrid.EnableToolTip = false;
            this.MarketWatchGrid.ExportFieldDelimiter = ",";
            this.MarketWatchGrid.ExportFieldWrapper = "\"";
            this.MarketWatchGrid.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Row;
            this.MarketWatchGrid.HeaderAutoStrech = false;
            this.MarketWatchGrid.HideHeaderMenu = false;
            this.MarketWatchGrid.HideScroolBars = false;
            this.MarketWatchGrid.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.HideAlways;
            this.MarketWatchGrid.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Cell;
            this.MarketWatchGrid.Highlighting.Enabled = false;
            this.MarketWatchGrid.Highlighting.Fading = false;
            this.MarketWatchGrid.LayoutChanged = false;
            this.MarketWatchGrid.LayoutChangeWarningCaptionResID = null;
            this.MarketWatchGrid.LayoutChangeWarningResID = null;
            this.MarketWatchGrid.LayoutFilePath = null;
            this.MarketWatchGrid.Location = new System.Drawing.Point(4, 4);
            this.MarketWatchGrid.MatchType = FenbeNor.ObjectFactory.SearchMatchType.StartsWith;
            this.MarketWatchGrid.Name = "MarketWatchGrid";
            this.MarketWatchGrid.NotifyRowChange = false;
            this.MarketWatchGrid.RegularExpression = null;
            this.MarketWatchGrid.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.MarketWatchGrid.SearchField = null;
            this.MarketWatchGrid.ShowNegative = true;
            this.MarketWatchGrid.ShowZeroValue = true;
            this.MarketWatchGrid.Size = new System.Drawing.Size(600, 399);
            this.MarketWatchGrid.TabIndex = 1;
            this.MarketWatchGrid.Text = "txGrid1";
            this.MarketWatchGrid.Tooltips.Orientation = System.Drawing.ContentAlignment.TopLeft;
            this.MarketWatchGrid.TreatTabAsNextRowNavigation = false;
            // 
            // otherBoardOrderEntry1
            // 
            this.otherBoardOrderEntry1.Appearance.BackColor = System.Drawing.Color.FromArgb(206, 203, 255);
            this.otherBoardOrderEntry1.Appearance.Options.UseBackColor = true;
            this.otherBoardOrderEntry1.IsOrderModifyMode = false;
            this.otherBoardOrderEntry1.Location = new System.Drawing.Point(9, 431);
            this.otherBoardOrderEntry1.Name = "otherBoardOrderEntry1";
            this.otherBoardOrderEntry1.Size = new System.Drawing.Size(865, 106);
            this.otherBoardOrderEntry1.TabIndex = 5;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layGrpOrderEntry,
            this.layoutControlGroup2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(883, 566);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.MarketWatchGrid;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(604, 403);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layGrpOrderEntry
            // 
            this.layGrpOrderEntry.CustomizationFormText = "Order Entry";
            this.layGrpOrderEntry.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layGrpOrderEntry.Location = new System.Drawing.Point(0, 403);
            this.layGrpOrderEntry.Name = "layGrpOrderEntry";
            this.layGrpOrderEntry.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layGrpOrderEntry.Size = new System.Drawing.Size(879, 139);
            this.layGrpOrderEntry.Text = "Order Entry";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.otherBoardOrderEntry1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 110);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(104, 110);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(869, 110);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AppearanceGroup.Options.UseTextOptions = true;
            this.layoutControlGroup2.AppearanceGroup.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutControlGroup2.CustomizationFormText = "layGrpDepth";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layLTP,
            this.layQty});
            this.layoutControlGroup2.Location = new System.Drawing.Point(604, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup2.Size = new System.Drawing.Size(275, 403);
            this.layoutControlGroup2.Text = "Depth";
            this.layoutControlGroup2.TextLocation = DevExpress.Utils.Locations.Top;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.grdDepth;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(246, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(246, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(246, 370);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layLTP
            // 
            this.layLTP.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.layLTP.AppearanceItemCaption.Options.UseFont = true;
            this.layLTP.Control = this.lblLTP;
            this.layLTP.CustomizationFormText = "LTP";
            this.layLTP.Location = new System.Drawing.Point(0, 0);
            this.layLTP.Name = "layLTP";
            this.layLTP.Size = new System.Drawing.Size(124, 23);
            this.layLTP.Text = "LTP";
            this.layLTP.TextSize = new System.Drawing.Size(25, 16);
            // 
            // layQty
            // 
            this.layQty.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.layQty.AppearanceItemCaption.Options.UseFont = true;
            this.layQty.Control = this.lblQty;
            this.layQty.CustomizationFormText = "QTY";
            this.layQty.Location = new System.Drawing.Point(124, 0);
            this.layQty.Name = "layQty";
            this.layQty.Size = new System.Drawing.Size(122, 23);
            this.layQty.Text = "QTY";
            this.layQty.TextSize = new System.Drawing.Size(25, 16);
            // 
            // OtherBoardMarketWatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "OtherBoardMarketWatch";
            this.Size = new System.Drawing.Size(883, 566);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MarketWatchGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpOrderEntry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layLTP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layQty)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }

}
