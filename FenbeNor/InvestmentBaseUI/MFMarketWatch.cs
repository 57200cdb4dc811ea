/*
 * Shows mutual fund instruments in a grid bound to a thread-safe binding list, with a header strip
 * above it that chooses which funds are listed. Each constructor runs InitControls, which builds
 * the designer controls and wires the header and grid events; most overloads then bind ObjSymbol
 * to the grid and call LoadMarketWatch to restore the saved layout and apply grid settings. The
 * header's add button rebuilds ObjSymbol from the cached fund category maps. A single click on a
 * cell stores an item-click argument that the header's transaction button later raises through
 * MarketWatchMenuClicked, while a double click on the fund name column raises it at once. Many of
 * the persistent widget members are empty or return fixed values.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using FenbeNor.Interfaces;
using Dapfor.Net.Ui;
using DevExpress.LookAndFeel;
using Dapfor.Net.Theming;
using Dapfor.Net.Data;
using FenbeNor.Utilities;
using FenbeNor.ResourceManager;
using FenbeNor.UIFocusHelper;
using FenbeNor.ObjectFactory;
using DevExpress.Utils;

namespace FenbeNor.InvestmentBaseUI
{
    public partial class MFMarketWatch : XtraUserControl, IPersistentWidget
    {
        private string sMarketwatchName = null;
        private string sMarketwatchFileName = null;
        /// <summary>
        /// The list the grid shows. It is replaced as a whole rather than edited by the DataSource
        /// setter, some constructors and the header filter, and in the exact-key filter branch it
        /// becomes the very list object held in the cache map.
        /// </summary>
        private ThreadSafeBindingList<MFInstrumentMaster> ObjSymbol = new ThreadSafeBindingList<MFInstrumentMaster>();        
        private ImageCollection m_ImgSmall = new ImageCollection(true);        
        private const string SUB_ITEM = "BarSubItem";        
        private const string BUTTON_ITEM = "BarButtonItem";     
        string _workspaceName = string.Empty;
        private string _watchName = null;
        /// <summary>
        /// Filled by LoadMarketWatch and set to null in that method's finally block, so it holds
        /// settings only while that call runs; on the first call, if the language resource file is
        /// missing, the lines after the settings block read this initial empty instance.
        /// </summary>
        private GridSettingsMaster m_GridSettingMaster = new GridSettingsMaster(); 
        /// <summary>
        /// Written by a single click on a cell and read by the header's transaction button; it
        /// stays null until a cell is clicked, so that button passes null arguments before then.
        /// </summary>
        private ItemClickEventArgs objMFitemclick;

        /// <summary>
        /// Raised with a BarButtonItem whose Name is "MNU_MFWATCHORDERENTRY" and whose Tag is the
        /// clicked row's data object.
        /// </summary>
        public event ItemClickEventHandler MarketWatchMenuClicked;

        #region Constructor
        /// <summary>
        /// With no watch name, _watchName is still null when LoadMarketWatch asks the cache for the
        /// layout file name.
        /// </summary>
        public MFMarketWatch()
        {
            InitControls();
            MarketWatchGrid.DataSource = ObjSymbol;
            LoadMarketWatch();
            MarketWatchGrid.SelectionChanged += new EventHandler<GridRowEventArgs>(MarketWatchGrid_SelectionChanged);
        }
        /// <summary>
        /// Setting this swaps in a new list and rebinds the grid to it, without reloading the
        /// layout.
        /// </summary>
        public ThreadSafeBindingList<MFInstrumentMaster> DataSource
        {
            get { return ObjSymbol; }
            // Replacing the list here rebinds the grid.
            set { ObjSymbol = value; MarketWatchGrid.DataSource = ObjSymbol; }
        }
        /// <summary>
        /// This overload builds the controls through InitControls, so header buttons and grid
        /// clicks are wired, and it stores WatchName and loads that watch's saved layout.
        /// </summary>
        public MFMarketWatch(string WatchName)
        {
            try
            {
                _watchName = WatchName;
                InitControls();

                MarketWatchGrid.DataSource = ObjSymbol;
                LoadMarketWatch();
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so a constructor that fails part-way
                // still returns a control, which may be partly initialised.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Unlike the other overloads, this one neither sets the grid's DataSource nor calls
        /// LoadMarketWatch, so ObjItems is kept in ObjSymbol but the grid is not bound to it until
        /// DataSource is assigned.
        /// </summary>
        public MFMarketWatch(ThreadSafeBindingList<MFInstrumentMaster> ObjItems, string sFileName, string sFilepath)
        {
            try
            {
                _watchName = string.Empty;

                sMarketwatchName = sFileName;
                sMarketwatchFileName = sFilepath;
                ObjSymbol = ObjItems;
                InitControls();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        public MFMarketWatch(ThreadSafeBindingList<MFInstrumentMaster> ObjItems, string WatchName)
        {
            try
            {
                _watchName = WatchName;
                // InitControls runs before ObjItems is stored; the grid is then bound to ObjItems
                // and the saved layout of this watch is loaded.
                InitControls();
                ObjSymbol = ObjItems;
                MarketWatchGrid.DataSource = ObjSymbol;
                LoadMarketWatch();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }       
        #endregion
        #region Function
        /// <summary>
        /// InitializeComponent has to run first because every handler below attaches to controls it
        /// creates. Removing each handler before adding it keeps a single subscription; the
        /// designer code already adds SelectionChanged, and the -= followed by += still leaves just
        /// one from this method.
        /// </summary>
        private void InitControls()
        {
            try
            {
                InitializeComponent();

                //To pass the selected index to popup window

                mfWatchHeader1.OnAddButtonClicked -= new AddButtonClick(mfWatchHeader1_OnAddButtonClicked);
                mfWatchHeader1.OnAddButtonClicked += new AddButtonClick(mfWatchHeader1_OnAddButtonClicked);

                mfWatchHeader1.OnTransactionClicked -= new ButtonClick(mfWatchHeader1_OnTransactionClicked);
                mfWatchHeader1.OnTransactionClicked += new ButtonClick(mfWatchHeader1_OnTransactionClicked);

                MarketWatchGrid.SelectionChanged -= new EventHandler<GridRowEventArgs>(MarketWatchGrid_SelectionChanged);
                MarketWatchGrid.SelectionChanged += new EventHandler<GridRowEventArgs>(MarketWatchGrid_SelectionChanged);


                MarketWatchGrid.MouseDoubleClick -= new MouseEventHandler(MarketWatchGrid_MouseDoubleClick);
                MarketWatchGrid.MouseDoubleClick += new MouseEventHandler(MarketWatchGrid_MouseDoubleClick);

                MarketWatchGrid.MouseClick -= new MouseEventHandler(MarketWatchGrid_MouseClick);
                MarketWatchGrid.MouseClick += new MouseEventHandler(MarketWatchGrid_MouseClick);
                
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Acts only when both hit tests succeed, so a click on a cell and not on a header, blank
        /// area or scroll bar. It builds the argument for the transaction button without raising
        /// any event itself.
        /// </summary>
        private void MarketWatchGrid_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                Column column = MarketWatchGrid.HitTests.ColumnTest(e.Location);
                if (column != null)
                {
                    Row row = MarketWatchGrid.HitTests.RowTest(e.Location);
                    if (row != null)
                    {
                        BarButtonItem obj = new BarButtonItem();
                        objMFitemclick = new ItemClickEventArgs(obj, null);
                        // The row's bound object travels in the item's Tag, so whoever handles
                        // MarketWatchMenuClicked reads the fund from there.
                        objMFitemclick.Item.Tag = row.DataObject;
                        objMFitemclick.Item.Name = "MNU_MFWATCHORDERENTRY";
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Forwards the header's sender together with the argument from the last clicked cell.
        /// Clicking different rows only replaces which fund is sent.
        /// </summary>
        void mfWatchHeader1_OnTransactionClicked(object sender, EventArgs e)
        {
            if (MarketWatchMenuClicked != null)
            {
                MarketWatchMenuClicked(sender, objMFitemclick);
            }
        }

        /// <summary>
        /// Both arguments are split on '_', and indexes 0 and 1 are read without checks, so each
        /// needs at least one underscore. With Exchange "X_Y_Z", UniqueSymbol "ALL_ALL" gathers
        /// every category list whose key starts with "X_Y_", while "P_ALL" narrows that to
        /// "X_Y_P_". Any other UniqueSymbol uses Exchange as an exact key. When none of the three
        /// conditions holds, nothing changes.
        /// </summary>
        void mfWatchHeader1_OnAddButtonClicked(string Exchange, string UniqueSymbol)
        {

            string[] sidSplit = UniqueSymbol.Split('_');
            string[] sExchSplit = Exchange.Split('_');

            if (sidSplit[0] == "ALL" && sidSplit[1] == "ALL")
            {
                // A new list is built here, so adding funds never alters the lists stored in the
                // cache maps.
                ObjSymbol = new ThreadSafeBindingList<MFInstrumentMaster>();
                // The recommend check box picks RecommendedFundCategoryMap over FundCategoryMap;
                // the key prefix test is the same for both.
                if (mfWatchHeader1.Recommendcheck.Checked)
                {
                    foreach (string categoryKey in CacheManager.CacheManager.RecommendedFundCategoryMap.Keys)
                    {
                        if (categoryKey.StartsWith(sExchSplit[0] + "_" + sExchSplit[1] + "_"))
                        {
                            ThreadSafeBindingList<MFInstrumentMaster> categoryFunds = CacheManager.CacheManager.RecommendedFundCategoryMap[categoryKey];
                            foreach (MFInstrumentMaster fund in categoryFunds)
                            {
                                ObjSymbol.Add(fund);
                            }
                        }
                    }
                }
                else
                {
                    foreach (string categoryKey in CacheManager.CacheManager.FundCategoryMap.Keys)
                    {
                        if (categoryKey.StartsWith(sExchSplit[0] + "_" + sExchSplit[1] + "_"))
                        {
                            ThreadSafeBindingList<MFInstrumentMaster> categoryFunds = CacheManager.CacheManager.FundCategoryMap[categoryKey];
                            foreach (MFInstrumentMaster fund in categoryFunds)
                            {
                                ObjSymbol.Add(fund);
                            }
                        }
                    }
                }

                MarketWatchGrid.Rows.Clear();
                MarketWatchGrid.DataSource = ObjSymbol;

            }
            else if (sidSplit[0] != "ALL" && sidSplit[1] == "ALL")
            {
                ObjSymbol = new ThreadSafeBindingList<MFInstrumentMaster>();
                if (mfWatchHeader1.Recommendcheck.Checked)
                {
                    foreach (string categoryKey in CacheManager.CacheManager.RecommendedFundCategoryMap.Keys)
                    {
                        // The prefix adds the first UniqueSymbol part, so with Exchange "X_Y_Z"
                        // and UniqueSymbol "P_ALL" only keys starting with "X_Y_P_" match.
                        if (categoryKey.StartsWith(sExchSplit[0] + "_" + sExchSplit[1] + "_" + sidSplit[0] + "_"))
                        {
                            ThreadSafeBindingList<MFInstrumentMaster> categoryFunds = CacheManager.CacheManager.RecommendedFundCategoryMap[categoryKey];
                            foreach (MFInstrumentMaster fund in categoryFunds)
                            {
                                ObjSymbol.Add(fund);
                            }
                        }
                    }
                }
                else
                {
                    foreach (string categoryKey in CacheManager.CacheManager.FundCategoryMap.Keys)
                    {
                        if (categoryKey.StartsWith(sExchSplit[0] + "_" + sExchSplit[1] + "_" + sidSplit[0] + "_"))
                        {
                            ThreadSafeBindingList<MFInstrumentMaster> categoryFunds = CacheManager.CacheManager.FundCategoryMap[categoryKey];
                            foreach (MFInstrumentMaster fund in categoryFunds)
                            {
                                ObjSymbol.Add(fund);
                            }
                        }
                    }
                }
                MarketWatchGrid.Rows.Clear();
                MarketWatchGrid.DataSource = ObjSymbol;
            }
            else if (CacheManager.CacheManager.FundCategoryMap.ContainsKey(Exchange))
            {
                // This branch is entered only when FundCategoryMap holds Exchange as an exact key,
                // even if only the recommended map is used below.
                if (mfWatchHeader1.Recommendcheck.Checked)
                {
                    if (CacheManager.CacheManager.RecommendedFundCategoryMap.ContainsKey(Exchange))
                    {
                        // The grid is bound to the cached list object itself, not to a copy.
                        ObjSymbol = CacheManager.CacheManager.RecommendedFundCategoryMap[Exchange];
                        MarketWatchGrid.DataSource = ObjSymbol;
                    }
                    else
                    {
                        // No recommended list exists for this key, so a fresh empty list is bound
                        // and the grid shows no rows.
                        ObjSymbol = new ThreadSafeBindingList<MFInstrumentMaster>();
                        MarketWatchGrid.Rows.Clear();
                        MarketWatchGrid.DataSource = ObjSymbol;
                    }
                }
                else
                {
                    if (CacheManager.CacheManager.FundCategoryMap.ContainsKey(Exchange))
                    {
                        ObjSymbol = CacheManager.CacheManager.FundCategoryMap[Exchange];
                        MarketWatchGrid.DataSource = ObjSymbol;
                    }
                    else
                    {
                        ObjSymbol.Clear();
                        MarketWatchGrid.Rows.Clear();
                        MarketWatchGrid.DataSource = ObjSymbol;
                    }
                }
            }
        }

        /// <summary>
        /// Only a double click on a row cell in the column with Id "Fund_Name" counts. It builds a
        /// new argument and raises the event at once, leaving objMFitemclick as it was.
        /// </summary>
        private void MarketWatchGrid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Column column = MarketWatchGrid.HitTests.ColumnTest(e.Location);
            if (column != null && column.Id == "Fund_Name")
            {
                Row row = MarketWatchGrid.HitTests.RowTest(e.Location);
                if (row != null)
                {
                    BarButtonItem obj = new BarButtonItem();
                    ItemClickEventArgs objmfitemclick = new ItemClickEventArgs(obj, null);
                    objmfitemclick.Item.Tag = row.DataObject;
                    objmfitemclick.Item.Name = "MNU_MFWATCHORDERENTRY";
                    if (MarketWatchMenuClicked!=null)
                    {
                        MarketWatchMenuClicked(sender, objmfitemclick);
                    }

                }

            }
        }

        /// <summary>
        /// Centers on the primary screen's working area whatever screen the form is on; a 400 by
        /// 300 form in a 1920 by 1040 area goes to (960 - 200, 520 - 150) = (760, 370).
        /// </summary>
        private void CenterToScreen(Form Item)
        {
            Item.Location = new Point(
            (Screen.PrimaryScreen.WorkingArea.Width / 2) - (Item.Width / 2),
            (Screen.PrimaryScreen.WorkingArea.Height / 2) - (Item.Height / 2));

        }
        /// <summary>
        /// On Escape, the sender is passed to ApplicationFocus.ProcessFormClosureFocus; other keys
        /// do nothing.
        /// </summary>
        private void ObjForm_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    if (e.KeyCode == Keys.Escape)
                    {
                        ApplicationFocus.ProcessFormClosureFocus(sender);
                    }

                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }       
        public void LoadMarketWatch()
        {
            try
            {

                // The anonymous handler reapplies the grid theme each time the look and feel style
                // changes: the cached GridThemeName is parsed, ignoring case, as a KnownTheme, or
                // YellowNight is used when no theme is cached. Because it is anonymous, each call
                // to LoadMarketWatch adds one more handler.
                LookAndFeel.StyleChanged += delegate
                {
                    if (CacheManager.CacheManager.CurrentTheme != null)
                    {
                        KnownTheme theme = (KnownTheme)Enum.Parse(typeof(KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                        MarketWatchGrid.Theme = Theme.FromKnownTheme(theme);
                    }
                    else
                        MarketWatchGrid.Theme = Theme.YellowNight;
                };

                MarketWatchGrid.RowAdded -= new EventHandler<GridRowEventArgs>(MarketWatchGrid_RowAdded);
                MarketWatchGrid.RowAdded += new EventHandler<GridRowEventArgs>(MarketWatchGrid_RowAdded);
               

                // The grid settings below are applied only when the English resource file exists;
                // otherwise the grid keeps its designer values.
                if (File.Exists(Application.StartupPath + "\\CFG\\Language\\" + "English.Resources"))
                {
                    m_GridSettingMaster = CacheManager.CacheManager.GetGridSettings("MFMarketWatch");

                    // Zero values are always hidden here, whatever the settings master holds,
                    // overriding the designer's true.
                    this.MarketWatchGrid.ShowZeroValue = false;
                    this.MarketWatchGrid.ShowNegative = m_GridSettingMaster.ShowNegative;

                    // Set Grid Layout 
                    FenbeNor.ResourceManager.Manager objManager = new FenbeNor.ResourceManager.Manager();
                    objManager.ResourceManager(FenbeNor.ResourceManager.ResourceTypes.Desktop, "English", "en-US", Application.StartupPath + "\\CFG\\Language\\");

                    // The layout is restored first, so the settings assigned after it replace
                    // anything the restored layout set for those same properties.
                    this.MarketWatchGrid.RestoreLayout(CacheManager.CacheManager.GetMFMarketwatchLayoutFileName(_watchName), null);

                    this.MarketWatchGrid.PattrenHighlightSettings = m_GridSettingMaster.PattrenSettings;
                    this.MarketWatchGrid.GridSettings = m_GridSettingMaster.GridHeaderSettings;
                    this.MarketWatchGrid.ColumnSettings = m_GridSettingMaster.ColumnSettings;
                    this.MarketWatchGrid.LayoutChangeWarningCaptionResID = m_GridSettingMaster.WarningMsgCaptionResID;
                    this.MarketWatchGrid.LayoutChangeWarningResID = m_GridSettingMaster.WarningMsgResID;
                    this.MarketWatchGrid.ToolTipFieldList = m_GridSettingMaster.TooltipFields;
                    this.MarketWatchGrid.EnableToolTip = m_GridSettingMaster.EnableToolTip;
                    this.MarketWatchGrid.EnableBaloonToolTip = m_GridSettingMaster.EnableBaloonToolTip;
                    this.MarketWatchGrid.SearchField = m_GridSettingMaster.SearchField;
                    this.MarketWatchGrid.SearchType = m_GridSettingMaster.SearchType;
                    this.MarketWatchGrid.MatchType = m_GridSettingMaster.MatchType;
                    foreach (Header h in this.MarketWatchGrid.Headers)
                    {
                        h.Appearance.RowFont = m_GridSettingMaster.GridFont;
                        h.Appearance.ColumnCaptionFont = m_GridSettingMaster.GridHeaderFont;
                    }


                    this.MarketWatchGrid.Selection.Color = CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;
                    this.MarketWatchGrid.Highlighting.Color = m_GridSettingMaster.HighlightColor;
                    MarketWatchGrid.NotifyRowChange = m_GridSettingMaster.NotifyRowChange;

                    this.MarketWatchGrid.Appearance.HorizontalLines = true;
                    this.MarketWatchGrid.Appearance.VerticalLines = true;

                    this.MarketWatchGrid.Appearance.HorizontalLinesColor = Color.DarkGray;
                    this.MarketWatchGrid.Appearance.VerticalLinesColor = Color.DarkGray;
                    this.MarketWatchGrid.HeaderAutoStrech = m_GridSettingMaster.HeaderAutoStrech;
                    // Runs after HeaderAutoStrech is set so the header reflects it; the next line
                    // expects at least one header, and if there is none the exception skips every
                    // remaining line up to the catch.
                    this.MarketWatchGrid.UpdateHeaderSettings();
                    MarketWatchGrid.Headers[0].FixedColumns.Count = m_GridSettingMaster.FixedColumns;
                }

                // Only one row can be selected, which keeps m_SelectedItem a single fund; it is
                // cleared until the next selection change.
                MarketWatchGrid.Selection.MultipleEnabled = false;
                m_SelectedItem = null;

                // These lines run whether or not the resource file existed, reading whichever
                // settings instance the field holds at that point.
                this.MarketWatchGrid.EnableOneTimeSort = m_GridSettingMaster.EnableOneTimeSort;

                this.MarketWatchGrid.DragAndDrop.Enabled = m_GridSettingMaster.DragAndDrop;
                this.MarketWatchGrid.AllowDrop = m_GridSettingMaster.DragAndDrop;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally { m_GridSettingMaster = null; }

        }

        /// <summary>
        /// Scrolls each row added to the grid into view.
        /// </summary>
        void MarketWatchGrid_RowAdded(object sender, GridRowEventArgs e)
        {
            e.Row.EnsureVisible();
        }
        /// <summary>
        /// Set by SelectionChanged and cleared by LoadMarketWatch.
        /// </summary>
        private FenbeNor.ObjectFactory.MFInstrumentMaster m_SelectedItem;

        /// <summary>
        /// Static, so one value is shared by every MFMarketWatch instance.
        /// </summary>
        public static FenbeNor.ObjectFactory.InstrumentMaster SelectedItem { get; set; }

        Row ObjGridSelected;
        private void MarketWatchGrid_SelectionChanged(object sender, GridRowEventArgs e)
        {
            ObjGridSelected = e.Row;
            // A direct cast, so a row whose data object is not an MFInstrumentMaster throws here.
            m_SelectedItem = (MFInstrumentMaster)ObjGridSelected.DataObject;
        }

        #endregion

        #region ActivateControls
        /// <summary>
        /// Selects, scrolls to and focuses the first row; an empty grid is left alone.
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
        #endregion


        #region IPermenentWidget implementation
        /// <summary>
        /// This and the layout members below do nothing; in this class only LoadMarketWatch
        /// restores a grid layout.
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

        public bool ShowGridLayoutContextMenu
        {
            get { return false; }
        }
        public string WidgetClassName
        {
            get { return "MNU_NAVWATCH"; }
        }
        public string WidgetClassUSymbol
        {
            get { return string.Empty; }
        }
        public void InitializeControl()
        {
        }
        /// <summary>
        /// Setting this does not reload anything; LoadMarketWatch reads _watchName when it is next
        /// called.
        /// </summary>
        public string WatchName
        {
            get { return _watchName; }
            set { _watchName = value; }
        }
        public string WorkspaceName
        {
            get { return _workspaceName; }
            set { _workspaceName = value; }
        }
        /// <summary>
        /// Returns an empty string, so no internal layout is saved for this widget.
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
        #endregion
    }
}
