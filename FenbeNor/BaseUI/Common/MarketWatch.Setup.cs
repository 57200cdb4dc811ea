/*
 * Part of the MarketWatch control that owns the instrument list bound to MarketWatchGrid and sets
 * the control up through its constructors. Every constructor runs InitializeComponent and
 * LoadMarketWatch, and the list-taking ones go through InitControls, which also collapses the
 * order-entry layout and wires the header, grid and layout handlers. The theme editor dialog
 * reports back through three handlers that rewrite _themeName and the grid theme, and may then
 * save the active market watch. Plus/minus keys and double clicks on buy or sell cells set the
 * global order verb and raise OnQuickOrderEntry for the selected instrument, while a double click
 * on the name column raises MarketWatchMenuClicked.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.XtraEditors;
using Dapfor.Net.Data;
using Dapfor.Net.Ui;
using DevExpress.XtraBars;
using FenbeNor.ObjectFactory;

namespace FenbeNor.BaseUI.Common
{
    public partial class MarketWatch
    {
        #region Variable Declaration
        /// <summary>
        /// Instrument rows shown in the grid; the same instance is passed to the theme editor and
        /// to the load-script callback, so replacing it needs the grid rebound (see SetDataSource
        /// and OpenMW).
        /// </summary>
        ThreadSafeBindingList<InstrumentMaster> ObjSymbol = new ThreadSafeBindingList<InstrumentMaster>();
        private string _workspaceName = string.Empty;
        /// <summary>
        /// Grid name stored with the watch; it defaults to "MarketWatch" until WatchGridName is
        /// assigned.
        /// </summary>
        private string _watchGridName = "MarketWatch"; 
        GridSettingsMaster m_GridSettingMaster = new GridSettingsMaster();
        int intRowSelected = -1;
        /// <summary>
        /// The literal "Default" marks "no user-defined theme"; every handler below compares
        /// against it and falls back to it when a named theme cannot be found.
        /// </summary>
        string _themeName = "Default";
        /// <summary>
        /// A grid that is never placed on the form; it only carries a theme object that is handed
        /// to ResetCustomTheme when defaults are restored.
        /// </summary>
        FenbeNor.BaseControls.Controls.TxGrid _themeResetGrid = new FenbeNor.BaseControls.Controls.TxGrid();
        #endregion
        #region Events
        /// <summary>
        /// Process at the time of completion
        /// </summary>
        public event FenbeNor.ObjectFactory.OperationCompeled ProcessCompleted
        {
            // Each of these events stores subscribers in a private delegate field that the class
            // invokes itself, e.g. _onQuickOrderEntry from Grid_KeyUp and the double-click
            // handler.
            add { _processCompleted += value; }
            remove { _processCompleted -= value; }
        }
        public event FenbeNor.ObjectFactory.OperationCompeled LinkWindow
        {
            add { _linkWindow += value; }
            remove { _linkWindow -= value; }
        }
        /// <summary>
        /// Marketwatch menu opening event
        /// </summary>
        public event ItemClickEventHandler MarketWatchMenuClicked
        {
            // Raised from the double-click handler with a synthetic menu item, so subscribers see
            // a name-column double click as a menu choice.
            add { _marketWatchMenuClicked += value; }
            remove { _marketWatchMenuClicked -= value; }
        }
        /// <summary>
        /// Event to handle peripheral process
        /// </summary>
        public event ObjectFactory.QuickOrderEntryProcess OnQuickOrderEntry
        {
            add { _onQuickOrderEntry += value; }
            remove { _onQuickOrderEntry -= value; }
        }
        /// <summary>
        /// Opens the theme editor
        /// </summary>
        public void ShowThemEditor()
        {
            try
            {
                string strThemeEditor=null;
                // A null resource string selects the hard-coded English title further down.
                strThemeEditor = CacheManager.CacheManager.LanguageResource.GetString("TITLE_THEMEEDITOR");
                // The editor receives the current theme name and the live instrument list rather
                // than a copy of either.
                MarketWatchSettings themeEditor = new MarketWatchSettings(_themeName, ObjSymbol);
                // Removing before adding keeps each handler attached at most once to this editor
                // instance.
                themeEditor.OnApplyButtonClicked -= new FenbeNor.ObjectFactory.ButtonClick(this._settings_OnApplyButtonClicked);
                themeEditor.OnRestoreDefaultClicked -= new FenbeNor.ObjectFactory.ButtonClick(this._settings_OnRestoreDefaultClicked);
                themeEditor.OnDefaultThemeChanged -= new FenbeNor.ObjectFactory.ButtonClick(this._settings_OnDefaultThemeChanged);
                themeEditor.OnApplyButtonClicked += new FenbeNor.ObjectFactory.ButtonClick(this._settings_OnApplyButtonClicked);
                themeEditor.OnRestoreDefaultClicked += new FenbeNor.ObjectFactory.ButtonClick(this._settings_OnRestoreDefaultClicked);
                themeEditor.OnDefaultThemeChanged+=new FenbeNor.ObjectFactory.ButtonClick(_settings_OnDefaultThemeChanged);

                FenbeNor.BaseControls.Controls.TxForm frmThemeEditor = new FenbeNor.BaseControls.Controls.TxForm();
                // The host form is 25 pixels larger in each direction than the editor so the
                // docked control fits inside the dialog border.
                frmThemeEditor.Size = new System.Drawing.Size(themeEditor.Size.Width + 25, themeEditor.Size.Height + 25);
                frmThemeEditor.Controls.Add(themeEditor);
                themeEditor.Dock = System.Windows.Forms.DockStyle.Fill;
                frmThemeEditor.KeyPreview = true;
                // KeyPreview lets the form see Escape before the focused child control does.
                frmThemeEditor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(_themEditorForm_KeyPress);
                frmThemeEditor.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                frmThemeEditor.MinimizeBox = false;
                frmThemeEditor.MaximizeBox = false;
                frmThemeEditor.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                frmThemeEditor.ShowInTaskbar = false;
                if (strThemeEditor != null)
                {
                    frmThemeEditor.Text = strThemeEditor;
                }
                else
                {
                    frmThemeEditor.Text = "Theme Editor";
                }
                frmThemeEditor.Icon = BaseUI.Properties.Resources.ThemeIcon;
                // Modal with this control as owner, so the method returns only after the dialog
                // closes; any exception on the way is logged, not thrown.
                frmThemeEditor.ShowDialog(this);
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Default theme changed in theme editor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _settings_OnDefaultThemeChanged(object sender, EventArgs e)
        {
            try
            {
                // The editor passes the theme object itself as the sender; a sender of any other
                // type yields null here.
                ObjectFactory.DB_Layers.MarketWatchTheme themeObj = sender as ObjectFactory.DB_Layers.MarketWatchTheme;
                // A default-theme change only affects this grid while it is still on the default
                // theme; a grid using a named theme is left as it is.
                if (this._themeName == "Default" && !string.IsNullOrEmpty(this._themeName))
                {
                    this.MarketWatchGrid.ApplyDefaultTheme(themeObj);
                    // The save goes to whichever market watch is globally active, which need not
                    // be this instance.
                    if (CacheManager.CacheManager.ActiveMarketwatch is MarketWatch)
                    {
                        (CacheManager.CacheManager.ActiveMarketwatch as MarketWatch).MarketwatchSave(false,false);
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
        void _themEditorForm_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                // Escape hands the dialog form to the focus helper, which deals with closing it
                // and restoring focus.
                if (sender != null && e.KeyChar == (char)System.Windows.Forms.Keys.Escape)
                {
                    if (sender != null)
                    {
                        UIFocusHelper.ApplicationFocus.ProcessFormClosureFocus(sender);
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Restore default in theme editor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _settings_OnRestoreDefaultClicked(object sender, EventArgs e)
        {
            // BeginUpdate suspends grid repaints; the matching EndUpdate sits in finally so
            // repainting resumes even when the theme lookup throws.
            this.MarketWatchGrid.BeginUpdate();
            try
            {
                // Restoring is skipped when the grid is already on "Default", so repeated clicks
                // do nothing.
                if (this._themeName != "Default")
                {
                    this._themeName = "Default";
                    if (CacheManager.CacheManager.CurrentTheme != null)
                    {
                        // The global theme's grid theme name is matched case-insensitively against
                        // KnownTheme; a name with no match makes Enum.Parse throw, which is logged
                        // after _themeName has already become "Default".
                        Dapfor.Net.Theming.KnownTheme theme = (Dapfor.Net.Theming.KnownTheme)Enum.Parse(typeof(Dapfor.Net.Theming.KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                        // Clearing Theme first makes the grid drop the current theme before the
                        // fresh one is set.
                        this.MarketWatchGrid.Theme = null;
                        this.MarketWatchGrid.Theme = Dapfor.Net.Theming.Theme.FromKnownTheme(theme);
                        this._themeResetGrid.Theme = Dapfor.Net.Theming.Theme.FromKnownTheme(theme);
                        // The helper grid carries the same known theme, so ResetCustomTheme can
                        // reset the grid's custom settings from it.
                        MarketWatchGrid.ResetCustomTheme(_themeResetGrid);
                    }
                    else
                    {
                        // Without a global theme the grid falls back to YellowNight, and
                        // ResetCustomTheme is not called on this path.
                        this.MarketWatchGrid.Theme = Dapfor.Net.Theming.Theme.YellowNight;
                        this._themeResetGrid.Theme = Dapfor.Net.Theming.Theme.YellowNight;
                    }
                  
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                this.MarketWatchGrid.EndUpdate();
            }

        }
        /// <summary>
        /// Apply changes to the theme editor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _settings_OnApplyButtonClicked(object sender, EventArgs e)
        {
            // The editor sends the chosen theme name as the sender, so its ToString is the name.
            string themeName = sender.ToString();
            this._themeName = themeName;
            // Choosing "Default" only records the name here; no theme is applied to the grid by
            // this handler.
            if (this._themeName != "Default" && !string.IsNullOrEmpty(this._themeName))
            {
                // Only themes present in the cached ThemeMaster dictionary can be applied; after
                // applying, the active market watch is saved.
                if (CacheManager.CacheManager.MarketWatchThemes.ThemeMaster.ContainsKey(this._themeName))
                {
                    MarketWatchGrid.ApplyUserDefinedTheme(CacheManager.CacheManager.MarketWatchThemes.ThemeMaster[this._themeName]);
                    if (CacheManager.CacheManager.ActiveMarketwatch is MarketWatch)
                    {
                        (CacheManager.CacheManager.ActiveMarketwatch as MarketWatch).MarketwatchSave(false,false);
                    }
                }
                else
                {
                    // An unknown name is not applied; the grid keeps its current look while the
                    // recorded name returns to "Default".
                    this._themeName = "Default";
                }
            }

        }
        public string ThemeName
        {
            get { return this._themeName; }
            set
            {
                // Only the name is stored; the grid is not re-themed until a handler or OpenMW
                // applies it.
                this._themeName = value;
            }
        }
        /// <summary>
        /// DataSource at factory layer
        /// </summary>
        public Dapfor.Net.Data.ThreadSafeBindingList<FenbeNor.ObjectFactory.InstrumentMaster> DataSource
        {
            // Unlike SetDataSource, assigning here swaps the list without rebinding the grid or
            // calling the load-script callback.
            get { return ObjSymbol; }
            set { ObjSymbol = value; }
        }
        public Dapfor.Net.Data.ThreadSafeBindingList<FenbeNor.ObjectFactory.InstrumentMaster> SetDataSource
        {
            get { return ObjSymbol; }
            set
            {
                // The callback first gets the outgoing list with "UnloadLoadWatch", then the new
                // list with "LoadWatch" once the grid shows it.
                if (_loadScript != null)
                {
                    _loadScript(this, ObjSymbol, "UnloadLoadWatch");
                }

                ObjSymbol = value;
                MarketWatchGrid.DataSource = ObjSymbol;

                if (_loadScript != null)
                {
                    _loadScript(this, ObjSymbol, "LoadWatch");
                }
            }
        }
        /// <summary>
        /// Watchname
        /// </summary>
        public string WatchName
        {
            get { return _watchName; }
            set
            {
                _watchName = value;
            }
        }
        public string WorkspaceName
        {
            get { return this._workspaceName; }
            set
            {
                _workspaceName = value;
            }
        }
        public string WatchGridName
        {
            get { return this._watchGridName; }
            set
            {
                _watchGridName = value;
            }
        }
        /// <summary>
        /// Static, so one value is shared by every MarketWatch instance.
        /// </summary>
        public static FenbeNor.ObjectFactory.InstrumentMaster SelectedItem
        {
            get; set;
        }
        public bool IsVolatile
        {
            get
            {
                return _isVolatile;
            }
            set
            {
                // Any assignment, true or false, sets the watch type to Volatile and turns off
                // dropping and drag-and-drop on the grid.
                this._isVolatile = value;
                this._watchType = CustomisedWatchType.Volatile;
                this.MarketWatchGrid.AllowDrop = false;
                this.MarketWatchGrid.DragAndDrop.Enabled = false;
            }
        }

        public CustomisedWatchType WatchType
        {
            get
            {
                return _watchType;
            }
            set
            {
                // Assigning here changes only the recorded type; IsVolatile is the setter that
                // also disables dragging.
                this._watchType = value;
            }
        }
        #endregion
        #region Constructors
        public MarketWatch()
        {
            // Goes through InitializeComponent directly rather than InitControls, so the header
            // and layout handlers wired there are not attached by this constructor.
            InitializeComponent();
            LoadMarketWatch();
            MarketWatchGrid.DataSource = ObjSymbol;
            // The selection handler is attached here after the grid is bound to ObjSymbol.
            MarketWatchGrid.SelectionChanged += new EventHandler<GridRowEventArgs>(MarketWatchGrid_SelectionChanged);
            IntRatings();
        }
        /// <summary>
        /// Unlike the default constructor, this one does not call IntRatings.
        /// </summary>
        public MarketWatch(string WatchName)
        {
            try
            {
                // Set before InitializeComponent so the name is already in place when
                // LoadMarketWatch runs.
                _watchName = WatchName;
                InitializeComponent();
                LoadMarketWatch();
                MarketWatchGrid.DataSource = ObjSymbol;
                MarketWatchGrid.SelectionChanged += new EventHandler<GridRowEventArgs>(MarketWatchGrid_SelectionChanged);
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }

        }

        public MarketWatch(ThreadSafeBindingList<FenbeNor.ObjectFactory.InstrumentMaster> ObjItems,string sFileName, string sFilepath)
        {
            try
            {
                _watchName = string.Empty;
                // The file name goes to sMarketwatchName and the path to sMarketwatchFileName,
                // while _watchName stays empty.
                sMarketwatchName = sFileName;
                sMarketwatchFileName = sFilepath;
                if (ObjItems != null)
                {
                    // Unlike the next constructor, the supplied list replaces ObjSymbol before
                    // InitControls runs, and the grid is not bound again afterwards.
                    ObjSymbol = ObjItems;
                }
                InitControls();
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        public MarketWatch(ThreadSafeBindingList<FenbeNor.ObjectFactory.InstrumentMaster> ObjItems,string WatchName)
        {
            try
            {
                // ObjSymbol is replaced only after InitControls has run, and the grid is then
                // bound to it. A null ObjItems keeps the list created in the field initializer.
                _watchName = WatchName;

                InitControls();

                if (ObjItems != null)
                {
                    ObjSymbol = ObjItems;
                }
                MarketWatchGrid.DataSource = ObjSymbol;
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
        private void InitControls()
        {
            try
            {
                // InitializeComponent runs here, so a constructor that calls InitControls must not
                // also call it.
                InitializeComponent();
                // The order-entry group starts collapsed with its title and expand button hidden;
                // LayoutControl_GroupExpandChanged shows them again when it expands.
                OrderEntry.TextVisible = false;
                OrderEntry.Expanded = false;
                layGroupOEHeader.Expanded = false;
                OrderEntry.ExpandButtonVisible = false;
                // Script, options and script-count layout items are hidden for watches built
                // through this path.
                layScript.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layOptions.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layScriptCount.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                // LoadMarketWatch and IntRatings run only after the layout has been adjusted
                // above.
                LoadMarketWatch();
                this.IntRatings();

                // Each handler is removed before it is added, so a second InitControls call on the
                // same instance does not attach it twice.
                marketWatchHeader1.OnAddButtonClicked -= new FenbeNor.ObjectFactory.AddButtonClick(this.Header_OnAddButtonClicked);
                marketWatchHeader1.OnAddButtonClicked += new FenbeNor.ObjectFactory.AddButtonClick(this.Header_OnAddButtonClicked);
                marketWatchHeader1.OnDeleteButtonClicked -= new FenbeNor.ObjectFactory.ButtonClick(Header_OnDeleteButtonClicked);
                marketWatchHeader1.OnDeleteButtonClicked += new FenbeNor.ObjectFactory.ButtonClick(Header_OnDeleteButtonClicked);
                marketWatchHeader1.OnSaveButtonClicked -= new FenbeNor.ObjectFactory.ButtonClick(Header_OnSaveButtonClicked);
                marketWatchHeader1.OnSaveButtonClicked += new FenbeNor.ObjectFactory.ButtonClick(Header_OnSaveButtonClicked);
                marketWatchHeader1.OnLoadButtonClicked -= new FenbeNor.ObjectFactory.ButtonClick(Header_OnLoadButtonClicked);
                marketWatchHeader1.OnLoadButtonClicked += new FenbeNor.ObjectFactory.ButtonClick(Header_OnLoadButtonClicked);
                marketWatchHeader1.OnBuyButtonClicked -= new FenbeNor.ObjectFactory.ButtonClick(Header_OnBuyButtonClicked);
                marketWatchHeader1.OnBuyButtonClicked += new FenbeNor.ObjectFactory.ButtonClick(Header_OnBuyButtonClicked);
                marketWatchHeader1.OnSellButtonClicked -= new FenbeNor.ObjectFactory.ButtonClick(Header_OnSellButtonClicked);
                marketWatchHeader1.OnSellButtonClicked += new FenbeNor.ObjectFactory.ButtonClick(Header_OnSellButtonClicked);

                headerOrderBookSettings1.OnExportButtonClicked -= new FenbeNor.ObjectFactory.ButtonClick(this.OrderBookSettings_OnExportButtonClicked);
                headerOrderBookSettings1.OnExportButtonClicked += new FenbeNor.ObjectFactory.ButtonClick(this.OrderBookSettings_OnExportButtonClicked);
                headerOrderBookSettings1.OnPrintButtonClicked -= new FenbeNor.ObjectFactory.ButtonClick(this.OrderBookSettings_OnPrintButtonClicked);
                headerOrderBookSettings1.OnPrintButtonClicked += new FenbeNor.ObjectFactory.ButtonClick(this.OrderBookSettings_OnPrintButtonClicked);

                MarketWatchGrid.SelectionChanged -= new EventHandler<GridRowEventArgs>(MarketWatchGrid_SelectionChanged);
                MarketWatchGrid.SelectionChanged += new EventHandler<GridRowEventArgs>(MarketWatchGrid_SelectionChanged);
                txLayoutControl1.GroupExpandChanged -= new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(this.LayoutControl_GroupExpandChanged);
                txLayoutControl1.GroupExpandChanged += new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(this.LayoutControl_GroupExpandChanged);

                this.MarketWatchGrid.MouseDoubleClick -= new System.Windows.Forms.MouseEventHandler(MarketWatchGrid_MouseDoubleClick);
                this.MarketWatchGrid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(MarketWatchGrid_MouseDoubleClick);


                this.MarketWatchGrid.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.MarketWatchGrid_MouseMove);
                this.MarketWatchGrid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MarketWatchGrid_MouseMove);

                // The script count label text is reset to this fixed text here.
                this.lblScriptCount.Text = "Script count ";

                // Tab order of the surrounding controls follows order-entry visibility through
                // this handler.
                this.orderEntry1.VisibleChanged -= new EventHandler(this.orderEntry1_VisibleChanged);
                this.orderEntry1.VisibleChanged += new EventHandler(this.orderEntry1_VisibleChanged);
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        void orderEntry1_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // While order entry is visible, the header, grid and settings header leave the tab
                // order so Tab moves only through the order-entry fields; hiding it restores them.
                if (this.orderEntry1.Visible)
                {
                    this.marketWatchHeader1.TabStop = false;
                    this.MarketWatchGrid.TabStop = false;
                    this.headerOrderBookSettings1.TabStop = false;
                }
                else
                {
                    this.marketWatchHeader1.TabStop = true;
                    this.MarketWatchGrid.TabStop = true;
                    this.headerOrderBookSettings1.TabStop = true;
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        public void ProcessShowQuickScriptAdd()
        {
        }
        public void ProcessQuickOrderEntry(System.Windows.Forms.KeyEventArgs Mode)
        {
            // Uses the globally selected item, not this control's m_SelectedItem; no selection or
            // the "DUMMYLINE" placeholder row does nothing.
            if (CacheManager.CacheManager.MarketWatchSelectedItem != null)
            {
                if (CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.UniqueSymbol != "DUMMYLINE")
                {
                    // Passes the caller's key arguments straight to Grid_KeyUp with a null sender,
                    // so plus/minus keys pressed elsewhere act like keys on the grid.
                    Grid_KeyUp(null, Mode);
                }
            }
        }

        private void SetHeaderInfo(ObjectFactory.InstrumentMaster Item, string Side)
        {
            
            // The method returns early while the layout control is being disposed.
            if (this.txLayoutControl1.Disposing)
            {
                return;
            }

            layGroupOEHeader.BeginUpdate();
            try
            {
                // Only spread contracts expand the header and show spread details for the given
                // side; a null item or a plain contract collapses it.
                if (Item != null && Item.StockItemData.IsSpreadContract)
                {
                    orderEntryHeader.SetSpreadInfo(Item.StockItemData.UniqueSymbol, Side);
                    layGroupOEHeader.Expanded = true;
                }
                else
                {
                    layGroupOEHeader.Expanded = false;
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                layGroupOEHeader.EndUpdate();
            }
        }

        private void Grid_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            string t_Title=null;
            string[] t_Messages;

            // Instruments whose group is "SPOT" take no quick order entry from keys; the same test
            // guards the double-click handler.
            if (CacheManager.CacheManager.MarketWatchSelectedItem != null)
            {
                if (CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.InstrumentGroup != null)
                {
                    if (CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.InstrumentGroup.Equals("SPOT"))
                    {
                        return;
                    }
                }
            }

            // Both the numeric-keypad plus and the main-keyboard plus key mean buy; the minus pair
            // below means sell.
            if (e.KeyCode == System.Windows.Forms.Keys.Add || e.KeyCode == System.Windows.Forms.Keys.Oemplus)
            {
                // No order entry or message happens unless the password check passes.
                if (IsPasswordAuthenticated())
                {
                    // The order uses this control's m_SelectedItem, while the SPOT test above used
                    // the global selection.
                    if (m_SelectedItem != null)
                    {
                        // IPO products are skipped here without any message.
                        if (m_SelectedItem.StockItemData.Product != "IPO")
                        {


                            // The global order verb is set before the event is raised, so
                            // subscribers can read the side from CacheManager as well as from the
                            // argument.
                            CacheManager.CacheManager.OrderVerb = ObjectFactory.OrderVerb.BUY;



                            if (_onQuickOrderEntry != null)
                            {
                                _onQuickOrderEntry(m_SelectedItem, "BUY", null, null);
                            }
                        }
                    }
                    else
                    {
                        // The resource holds message and caption joined by '~' and must contain
                        // one, because both parts are read: the fallback splits into the text
                        // "Select Row From Marketwatch" and the caption "Marketwatch Selection".
                        t_Title = CacheManager.CacheManager.LanguageResource.GetString("MSGMWSELECTION");
                        if (t_Title == null)
                        {
                            t_Title = "Select Row From Marketwatch~Marketwatch Selection";
                        }

                        t_Messages = t_Title.Split('~');

                        CacheManager.CacheManager.CustomMessageBox.Show(this, t_Messages[0], t_Messages[1],
                                         System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                        return;


                    }
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Subtract || e.KeyCode == System.Windows.Forms.Keys.OemMinus)
            {
                // Mirrors the buy branch with the SELL verb and side string.
                if (IsPasswordAuthenticated())
                {
                    if (m_SelectedItem != null)
                    {
                        if (m_SelectedItem.StockItemData.Product != "IPO")
                        {


                            CacheManager.CacheManager.OrderVerb = ObjectFactory.OrderVerb.SELL;

                            if (_onQuickOrderEntry != null)
                            {
                                _onQuickOrderEntry(m_SelectedItem, "SELL", null, null);
                            }
                        }
                    }
                    else
                    {
                        t_Title = CacheManager.CacheManager.LanguageResource.GetString("MSGMWSELECTION");
                        if (t_Title == null)
                        {
                            t_Title = "Select Row From Marketwatch~Marketwatch Selection";
                        }

                        t_Messages = t_Title.Split('~');
                        CacheManager.CacheManager.CustomMessageBox.Show(this, t_Messages[0], t_Messages[1],
                                 System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                    }

                }
            }
        }
        public void OpenMW(string FileName)
        {
            try
            {
                // Clears the list currently bound before loading, so on a failed load the grid is
                // rebound to an empty list; any other holder of this same list instance sees it
                // emptied too.
                ObjSymbol.Clear();
                sMarketwatchFileName = FileName;
                // A null result keeps the cleared list and the current theme name unchanged.
                FenbeNor.ObjectFactory.DB_Layers.MarketWatchDataWrapper temp = CacheManager.CacheManager.LoadMarketWatchFile(FileName);
                if (temp != null)
                {
                    // The loaded file's list and theme name replace the current ones; a theme not
                    // found in ThemeMaster falls back to "Default" without being applied.
                    ObjSymbol = temp.ScriptListToLoad;
                    _themeName = temp.ThemeName;
                    if (_themeName != "Default" && !string.IsNullOrEmpty(_themeName))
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
                }

                // The grid is rebound because ObjSymbol may now be a different list instance.
                MarketWatchGrid.DataSource = ObjSymbol;

                // Only "LoadWatch" is sent; unlike SetDataSource, no unload call is made for the
                // previous list.
                if (_loadScript != null)
                {
                    _loadScript(this, ObjSymbol, "LoadWatch");
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion Constructors
        #region Grid DoubleClick Event
        private void MarketWatchGrid_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (CacheManager.CacheManager.MarketWatchSelectedItem != null)
            {
                if (CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.InstrumentGroup != null)
                {
                    if (CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.InstrumentGroup.Equals("SPOT"))
                    {
                        return;
                    }
                }
            }

            // The hit test maps the mouse position to a cell; a double click outside any cell, or
            // on a cell without a column id, does nothing.
            Cell CellClick = MarketWatchGrid.HitTests.CellTest(e.Location);
            if (CellClick != null && CellClick.Column != null)
            {
            
                if (CellClick.Column.Id != null)
                {
                    // The column id decides the action: buy price/size cells start a BUY entry,
                    // sell price/size cells a SELL entry, and the name column opens market depth.
                    if (CellClick.Column.Id.Equals("BuyEntryPx") || CellClick.Column.Id.Equals("BuyEntrySize"))
                    {
                        // Same rules as the plus key, without the password check: a selected item
                        // is required and IPO products are skipped.
                        if (m_SelectedItem != null && m_SelectedItem.StockItemData.Product != "IPO")
                        {
                            CacheManager.CacheManager.OrderVerb = ObjectFactory.OrderVerb.BUY;

                            if (_onQuickOrderEntry != null)
                            {
                                _onQuickOrderEntry(m_SelectedItem, "BUY", null, null);
                            }

                        }
                    }
                    else if (CellClick.Column.Id.Equals("SellEntryPx") || CellClick.Column.Id.Equals("SellEntrySize"))
                    {

                        if (m_SelectedItem != null && m_SelectedItem.StockItemData.Product != "IPO")
                        {
                            CacheManager.CacheManager.OrderVerb = ObjectFactory.OrderVerb.SELL;

                            if (_onQuickOrderEntry != null)
                            {
                                _onQuickOrderEntry(m_SelectedItem, "SELL", null, null);
                            }

                        }
                    }
                    else if (CellClick.Column.Id.Equals("DisplayName"))
                    {
                        // A throwaway bar item is built so the double click can be passed to
                        // subscribers in the same form as a menu click.
                        BarButtonItem item = new BarButtonItem();
                        ItemClickEventArgs e1 = new ItemClickEventArgs(item, null);

                        if (m_SelectedItem != null)
                        {
                            if (m_SelectedItem.StockItemData.Product == "IPO")
                            {
                                // IPO items ask for the IPO depth view, tagged "MW" so the handler
                                // knows where the request came from; all other items use the
                                // regular market depth menu name.
                                e1.Item.Name = "IPO_MARKETDEPTH";
                                e1.Item.Tag = "MW";
                            }
                            else
                            {
                                e1.Item.Name = "MNU_MARKETDEPTH";
                            }

                            // Nothing is raised when no item is selected or nobody subscribes.
                            if (_marketWatchMenuClicked != null)
                            {
                                _marketWatchMenuClicked(sender, e1);
                            }
                        }
                    }
                    
                }
            }

        }
        #endregion Grid DoubleClick Event

        #region Layout Group Events
        private void LayoutControl_GroupExpandChanged(object sender, DevExpress.XtraLayout.Utils.LayoutGroupEventArgs e)
        {
            try
            {
                // Only the "OrderEntry" group reacts: its title and expand button are visible
                // exactly while it is expanded, matching the hidden, collapsed start set in
                // InitControls.
                if (e.Group.Name == "OrderEntry")
                {
                    if (e.Group.Expanded)
                    {
                        OrderEntry.TextVisible = true;
                        OrderEntry.ExpandButtonVisible = true;
                    }
                    else
                    {
                        OrderEntry.TextVisible = false;
                        OrderEntry.ExpandButtonVisible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion Layout Group Events
    }
}
