/*
 * A DevExpress user control that shows a Dapfor grid bound to a thread-safe list of
 * InstrumentMaster rows, along with a header holding a script combo and add/delete buttons, an
 * order-entry panel and a split panel. The constructors build the child controls and bind the grid
 * to ObjSymbol. SetDataSource swaps that list, telling LoadScript subscribers first to unload the
 * old one and then to load the new one, and it locks the header controls according to the watch
 * type. ShowThemEditor opens a modal settings dialog that shares the same list. That dialog's
 * apply and restore callbacks look up named themes in the cache, fall back to "Default" for
 * unknown names, and repaint the grid.
 */
using System;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using System.Configuration;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Linq.Expressions;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraLayout;

using Dapfor.Net.Data;

using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.BaseUI.Properties;
using FenbeNor.ResourceManager;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using FenbeNor.UIFocusHelper;
using FenbeNor.Interfaces;
using FenbeNor.BaseControls.Controls;
using Dapfor.Net.Ui;


namespace FenbeNor.BaseUI.Common
{
    public partial class SplitMarketWatch : DevExpress.XtraEditors.XtraUserControl, IMarketwatch, IPersistentWidget
    {
        private const string SUB_ITEM = "BarSubItem";
        private const string BUTTON_ITEM = "BarButtonItem";

        /// <summary>
        /// The list shared by the grid binding, the theme settings dialog and the public DataSource
        /// properties. Replacing it through DataSource does not rebind the grid; only SetDataSource
        /// and the constructors assign it to MarketWatchGrid.DataSource.
        /// </summary>
        private Dapfor.Net.Data.ThreadSafeBindingList<InstrumentMaster> ObjSymbol = new Dapfor.Net.Data.ThreadSafeBindingList<InstrumentMaster>();

        private Image m_StartGray;
        private Image m_StartYellow;
        private Image m_ArrowUpGreen;
        private Image m_ArrowDownRed;

        #region Events
        public event FenbeNor.ObjectFactory.ScriptOperations ScriptEvent;

        public event FenbeNor.ObjectFactory.MarketWatchScriptLoad LoadScript;
        public event FenbeNor.ObjectFactory.GridSelectionChanged SelectionChanged;
        public event FenbeNor.ObjectFactory.OperationCompeled ProcessCompleted;
        public event FenbeNor.ObjectFactory.OperationCompeled LinkWindow;
        public event DevExpress.XtraBars.ItemClickEventHandler MarketWatchMenuClicked;
        public event FenbeNor.ObjectFactory.QuickOrderEntryProcess OnQuickOrderEntry;
        /// <summary>
        /// These private getters return the current delegate behind each event, so code inside the
        /// class can read or invoke the invocation list; each returns null when nothing is
        /// subscribed.
        /// </summary>
        private FenbeNor.ObjectFactory.ScriptOperations ScriptEventHandlers { get { return ScriptEvent; } }
        private FenbeNor.ObjectFactory.MarketWatchScriptLoad LoadScriptHandlers { get { return LoadScript; } }
        private FenbeNor.ObjectFactory.GridSelectionChanged SelectionChangedHandlers { get { return SelectionChanged; } }
        private FenbeNor.ObjectFactory.OperationCompeled ProcessCompletedHandlers { get { return ProcessCompleted; } }
        private FenbeNor.ObjectFactory.OperationCompeled LinkWindowHandlers { get { return LinkWindow; } }
        private DevExpress.XtraBars.ItemClickEventHandler MenuClickedHandlers { get { return MarketWatchMenuClicked; } }
        /// <summary>
        /// Subscriptions are passed straight to marketWatchSplit1, so this control stores no
        /// handler itself. The event can only be used after InitializeComponent has created that
        /// child.
        /// </summary>
        public event DevExpress.XtraBars.ItemClickEventHandler TransactionOrderClicked
        {
            add { marketWatchSplit1.TransactionOrderClicked += value; }
            remove { marketWatchSplit1.TransactionOrderClicked -= value; }
        }
        #endregion

        private Dapfor.Net.Ui.Row ObjGridSelected;

        private DevExpress.Utils.ImageCollection m_ImgSmall = new DevExpress.Utils.ImageCollection(true);
        private string sMarketwatchName;
        private string sMarketwatchFileName;
        private string _watchName;
        private string _workspaceName = string.Empty;
        private string _watchGridName = "MarketWatch";

        private string m_HistoricalChart;
        private string m_About;

        private GridSettingsMaster m_GridSettingMaster = new GridSettingsMaster();

        public FenbeNor.ObjectFactory.InstrumentMaster MarketWatchSelectedRow
        {
            get;
            set;
        }

        private InstrumentMaster m_SelectedItem;
        /// <summary>
        /// Static, so one value is shared by every SplitMarketWatch instance, unlike the instance
        /// field m_SelectedItem and the MarketWatchSelectedRow property.
        /// </summary>
        public static InstrumentMaster SelectedItem { get; set; }

        #region Theme Related
        /// <summary>
        /// Builds a MarketWatchSettings control from the current theme name and the live ObjSymbol
        /// list, wires its apply and restore callbacks, and hosts it in a fixed, non-resizable
        /// dialog shown modally with this control as owner. Any exception is logged and the dialog
        /// is not shown.
        /// </summary>
        public void ShowThemEditor()
        {
            try
            {
                string sThemeEditorTitle = null;

                // A missing resource gives null, which the branch below replaces with the literal
                // title.
                sThemeEditorTitle = CacheManager.CacheManager.LanguageResource.GetString("TITLE_THEMEEDITOR");

                MarketWatchSettings objMarketWatchSettings = new MarketWatchSettings(_themeName, ObjSymbol);
                objMarketWatchSettings.OnApplyButtonClicked += _settings_OnApplyButtonClicked;
                objMarketWatchSettings.OnRestoreDefaultClicked += _settings_OnRestoreDefaultClicked;

                Form objForm = new TxForm();
                // The form is made 25 pixels larger in each direction than the settings control,
                // so a 400×300 control gives a 425×325 form.
                objForm.Size = new Size(objMarketWatchSettings.Size.Width + 25, objMarketWatchSettings.Size.Height + 25);
                objForm.Controls.Add(objMarketWatchSettings);
                objMarketWatchSettings.Dock = DockStyle.Fill;

                // KeyPreview lets the form see key presses before its child editors do, so Escape
                // reaches _themEditorForm_KeyPress wherever focus is.
                objForm.KeyPreview = true;
                objForm.KeyPress += _themEditorForm_KeyPress;

                objForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                objForm.MinimizeBox = false;
                objForm.MaximizeBox = false;
                objForm.StartPosition = FormStartPosition.CenterScreen;
                objForm.ShowInTaskbar = false;

                if (sThemeEditorTitle != null)
                {
                    objForm.Text = sThemeEditorTitle;
                }
                else
                {
                    objForm.Text = "Theme Editor";
                }

                objForm.Icon = Resources.ThemeIcon;
                objForm.ShowDialog(this);
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Reapplies the stored definition of the current theme. The grid is wrapped in
        /// BeginUpdate/EndUpdate so it repaints once, and the finally block ends the update even
        /// when applying throws. When the name is "Default", nothing changes.
        /// </summary>
        private void _settings_OnRestoreDefaultClicked(object sender, EventArgs e)
        {
            MarketWatchGrid.BeginUpdate();
            try
            {
                if (_themeName != "Default")
                {
                    // When the cache has a current theme, the named theme is reapplied if it still
                    // exists, and otherwise only the name drops back to "Default" without
                    // repainting. With no current theme, both this grid and _themeResetGrid get
                    // the built-in YellowNight theme.
                    if (CacheManager.CacheManager.CurrentTheme != null)
                    {
                        if (CacheManager.CacheManager.MarketWatchThemes.ThemeMaster.ContainsKey(_themeName))
                        {
                            MarketWatchGrid.ApplyUserDefinedTheme(CacheManager.CacheManager.MarketWatchThemes.ThemeMaster[_themeName]);
                        }
                        else
                        {
                            _themeName = "Default";
                        }
                    }
                    else
                    {
                        MarketWatchGrid.Theme = Dapfor.Net.Theming.Theme.YellowNight;
                        _themeResetGrid.Theme = Dapfor.Net.Theming.Theme.YellowNight;
                    }

                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
            finally
            {
                MarketWatchGrid.EndUpdate();
            }
        }

        /// <summary>
        /// The dialog passes the chosen theme name as the sender, which is read with ToString. The
        /// name is stored before it is checked, so an empty name stays stored as empty, and an
        /// unknown non-default name is reset to "Default" without changing the grid.
        /// </summary>
        private void _settings_OnApplyButtonClicked(object sender, EventArgs e)
        {

            string sThemeName = sender.ToString();
            _themeName = sThemeName;
            if (_themeName != "Default" && !string.IsNullOrEmpty(_themeName))
            {
                if (CacheManager.CacheManager.MarketWatchThemes.ThemeMaster.ContainsKey(_themeName))
                {
                    MarketWatchGrid.ApplyUserDefinedTheme(CacheManager.CacheManager.MarketWatchThemes.ThemeMaster[_themeName]);

                    // The save goes to whichever market watch the cache marks as active, which
                    // need not be this instance, and only if that one is a SplitMarketWatch.
                    if (CacheManager.CacheManager.ActiveMarketwatch is SplitMarketWatch)
                    {
                        (CacheManager.CacheManager.ActiveMarketwatch as SplitMarketWatch).MarketwatchSave(false, false);
                    }
                }
                else
                {
                    _themeName = "Default";
                }
            }
        }

        private void _themEditorForm_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender != null && e.KeyCode == Keys.Escape)
                {
                    ApplicationFocus.ProcessFormClosureFocus(sender);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

        }

        /// <summary>
        /// (char)Keys.Escape is character 27, the Escape character, so this closes the dialog
        /// through the focus helper when Escape is typed.
        /// </summary>
        private void _themEditorForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (sender != null && e.KeyChar == (char)Keys.Escape)
                {
                    ApplicationFocus.ProcessFormClosureFocus(sender);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

        }

        /// <summary>
        /// The setter only stores the name; the grid's look changes only through the theme dialog
        /// callbacks.
        /// </summary>
        public string ThemeName
        {
            get { return _themeName; }
            set { _themeName = value; }
        }

        #endregion


        public string WatchName { get { return _watchName; } set { _watchName = value; } }

        public string WorkspaceName
        {
            get { return _workspaceName; }
            set { _workspaceName = value; }
        }


        public string WatchGridName
        {
            get { return _watchGridName; }
            set { _watchGridName = value; }
        }

        private int intRowSelected = -1;
        private int intInstrumentSelected = 0;
        private int intInstrumentFound = 0;
        /// <summary>
        /// A public field rather than a property, so it carries no change logic.
        /// </summary>
        public bool IsSectorWatch = false;
        private string _themeName = "Default";
        /// <summary>
        /// A separate grid that is never placed on screen here; the restore handler sets its theme
        /// together with MarketWatchGrid's.
        /// </summary>
        private TxGrid _themeResetGrid = new TxGrid();
        #region Marketwatch
        /// <summary>
        /// InitializeComponent must run first because the lines after it use MarketWatchGrid. There
        /// is no try/catch here, so a failure propagates to the caller, unlike in the other
        /// constructors.
        /// </summary>
        public SplitMarketWatch()
        {
            InitializeComponent();
            LoadMarketWatch();
            MarketWatchGrid.DataSource = ObjSymbol;
            MarketWatchGrid.SelectionChanged += new EventHandler<Dapfor.Net.Ui.GridRowEventArgs>(MarketWatchGrid_SelectionChanged);
            IntRatings();
        }

        /// <summary>
        /// The setter only replaces the field: the grid keeps showing the previous list, and
        /// LoadScript is not raised. Use SetDataSource to rebind.
        /// </summary>
        public Dapfor.Net.Data.ThreadSafeBindingList<FenbeNor.ObjectFactory.InstrumentMaster> DataSource
        {
            get
            {
                return ObjSymbol;
            }
            set
            {
                ObjSymbol = value;
            }
        }

        #region Setting DataSouce for Grid
        /// <summary>
        /// The setter runs in a fixed order: notify unload with the old list, replace and rebind,
        /// notify load with the new list, then adjust the header for the watch type.
        /// </summary>
        public Dapfor.Net.Data.ThreadSafeBindingList<FenbeNor.ObjectFactory.InstrumentMaster> SetDataSource
        {
            get
            {
                return ObjSymbol;
            }
            set
            {
                if (LoadScript != null)
                {
                    // Raised with the list that is about to be replaced, so subscribers can detach
                    // from it before the swap.
                    LoadScript(this, ObjSymbol, "UnloadLoadWatch");
                }

                ObjSymbol = value;
                MarketWatchGrid.DataSource = ObjSymbol;
                if (LoadScript != null)
                {
                    LoadScript(this, ObjSymbol, "LoadWatch");
                }
                // For these two types, the script combo is filled from the first item's
                // Exchange_Product and BoardType with "A", and the combo and both buttons are
                // disabled. With a null or empty list, the combo keeps its items and the controls
                // keep their current state.
                if (_watchType == CustomisedWatchType.OptimumFutures || _watchType == CustomisedWatchType.COMFUT)
                {
                    if (ObjSymbol != null && ObjSymbol.Count > 0)
                    {
                        marketWatchHeader1.ScriptCombo.DataSource = CacheManager.CacheManager.GetStockBindingItems(ObjSymbol[0].StockItemData.Exchange_Product, "A", ObjSymbol[0].StockItemData.BoardType);
                        marketWatchHeader1.ScriptCombo.ThreadSafeEnableDisable(false);
                        marketWatchHeader1.AddButton.ThreadSafeEnableDisable(false);
                        marketWatchHeader1.DeleteButton.ThreadSafeEnableDisable(false);
                    }
                }
                else if (_watchType == CustomisedWatchType.OptimumOptions)
                {
                    if (ObjSymbol != null && ObjSymbol.Count > 0)
                    {
                        marketWatchHeader1.ScriptCombo.DataSource = CacheManager.CacheManager.GetStockBindingItems(ObjSymbol[0].StockItemData.Exchange_Product, "A", ObjSymbol[0].StockItemData.BoardType);
                    }
                }

                // Watchlists lock the combo and both buttons whatever the list holds.
                if (_watchType == CustomisedWatchType.Watchlist)
                {
                    marketWatchHeader1.ScriptCombo.ThreadSafeEnableDisable(false);
                    marketWatchHeader1.AddButton.ThreadSafeEnableDisable(false);
                    marketWatchHeader1.DeleteButton.ThreadSafeEnableDisable(false);
                }
                
            }
        }

        private bool _onShowAlert = false;

        #endregion

        private TxSplashScreenManager _processSplashForm = null;

        private bool _isVolatile = false;
        /// <summary>
        /// Setting any value, including false, forces the watch type to Volatile and turns off drag
        /// and drop, and setting false does not undo this.
        /// </summary>
        public bool IsVolatile
        {
            get { return _isVolatile; }
            set
            {
                _isVolatile = value;
                _watchType = CustomisedWatchType.Volatile;
                MarketWatchGrid.AllowDrop = false;
                MarketWatchGrid.DragAndDrop.Enabled = false;
            }
        }

        /// <summary>
        /// Starts at the enum's zero value until WatchType, IsVolatile or a caller sets it.
        /// SetDataSource reads it to decide how to lock the header.
        /// </summary>
        private CustomisedWatchType _watchType = 0;

        public CustomisedWatchType WatchType
        {
            get { return _watchType; }
            set { _watchType = value; }
        }



        /// <summary>
        /// The name is stored before the controls are built. Unlike the parameterless constructor,
        /// this one does not call IntRatings, and any failure is logged, leaving a partly built
        /// control.
        /// </summary>
        public SplitMarketWatch(string WatchName)
        {
            try
            {
                _watchName = WatchName;
                InitializeComponent();
                LoadMarketWatch();
                MarketWatchGrid.DataSource = ObjSymbol;
                MarketWatchGrid.SelectionChanged += new EventHandler<Dapfor.Net.Ui.GridRowEventArgs>(MarketWatchGrid_SelectionChanged);
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// The caller's list replaces the default empty list only when it is not null, and
        /// InitControls runs afterwards. This constructor does not assign the grid's DataSource
        /// itself.
        /// </summary>
        public SplitMarketWatch(Dapfor.Net.Data.ThreadSafeBindingList<FenbeNor.ObjectFactory.InstrumentMaster> ObjItems, string sFileName, string sFilepath)
        {
            try
            {
                _watchName = string.Empty;
                sMarketwatchName = sFileName;
                sMarketwatchFileName = sFilepath;

                if (ObjItems != null)
                {
                    ObjSymbol = ObjItems;
                }
                InitControls();
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// The grid's controls are built before the caller's list is stored, and the grid is then
        /// bound to it. A null item list keeps the empty list created with the field.
        /// </summary>
        public SplitMarketWatch(Dapfor.Net.Data.ThreadSafeBindingList<FenbeNor.ObjectFactory.InstrumentMaster> ObjItems, string WatchName)
        {
            // Exceptions are logged rather than rethrown, so a failed build still returns an
            // instance.
            try
            {
                _watchName = WatchName;

                InitControls();

                if (ObjItems != null)
                {
                    ObjSymbol = ObjItems;
                }
                MarketWatchGrid.DataSource = ObjSymbol;
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }
        #endregion

        private int _splitWidth = 373;
        private int _splitWidthFix = 247;

        string _syncLink;
        private string _uiMode;
        private IContainer components;

        private TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// The grid bound to ObjSymbol; both theme callbacks and SetDataSource act on it.
        /// </summary>
        private TxGrid MarketWatchGrid;
        private HeaderOrderBookSettings headerOrderBookSettings1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        /// <summary>
        /// The header whose ScriptCombo, AddButton and DeleteButton are filled or disabled by
        /// SetDataSource.
        /// </summary>
        private MarketWatchHeader marketWatchHeader1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private OrderEntry orderEntry1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup OrderEntry;
        private FenbeNor.BaseControls.Controls.Label lblScriptCount;
        private DevExpress.XtraLayout.LayoutControlItem layScriptCount;
        private TxBarManager ObjMenuManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu objPopupMenu;
        /// <summary>
        /// The split panel that owns the TransactionOrderClicked event exposed above.
        /// </summary>
        private MarketWatchSplit marketWatchSplit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layGrpMWSplit;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
