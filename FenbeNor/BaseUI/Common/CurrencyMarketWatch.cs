/*
 * A user control that lists instruments in a grid grouped by destination and display name, with a
 * collapsible quick order panel and a context menu built from a menu table. The constructor runs
 * InitControls, which restores layout and grid settings, wires grid events and builds the menu,
 * and then fills the bound list and makes it the data source. A selection change stores the chosen
 * InstrumentMaster in m_SelectedItem and in shared CacheManager state, and marks this control as
 * the active watch. Double-clicks and menu clicks read that selection to fill the order panel or
 * to raise MarketWatchMenuClicked with a menu name, and sometimes a symbol in Tag. Most handlers
 * with a body run inside TryExecute or their own try blocks, so exceptions are logged and
 * swallowed.
 */
using Dapfor.Net.Data;
using Dapfor.Net.Theming;
using Dapfor.Net.Ui;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ResourceManager;
using FenbeNor.Utilities;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FenbeNor.BaseUI.Common
{
    public partial class CurrencyMarketWatch : XtraUserControl
    {

        /// <summary>
        /// Compared with GetType().Name of menu objects in CreateContextMenu and AssignShortcut, so
        /// only an object whose exact runtime type is BarSubItem matches; a derived type has
        /// another name and falls through.
        /// </summary>
        private const string SUB_ITEM = "BarSubItem";
        /// <summary>
        /// Matched the same way against the exact runtime type name in AssignShortcut; any other
        /// button type gets no shortcut there.
        /// </summary>
        private const string BUTTON_ITEM = "BarButtonItem";
        /// <summary>
        /// The instrument behind the selected row. SelectionChanged and ActivateControls set it,
        /// always together with CacheManager.MarketWatchSelectedItem, and the double-click and menu
        /// handlers read it to fill orders or set Tag.
        /// </summary>
        private InstrumentMaster m_SelectedItem;
        /// <summary>
        /// The grid row whose DataObject was last taken as the selection; set by SelectionChanged
        /// and ActivateControls.
        /// </summary>
        private Row ObjGridSelected;



        #region Field

        /// <summary>
        /// The list bound to grdWatch as DataSource. The constructor fills it, the empty-row menu
        /// inserts placeholders into it, and the theme editor receives it.
        /// </summary>
        ThreadSafeBindingList<InstrumentMaster> ObjSymbol = new ThreadSafeBindingList<InstrumentMaster>();
        /// <summary>
        /// "Default" marks that no user theme is chosen: StyleChanged then follows the application
        /// theme, and ShowThemEditor falls back to it when the applied name is not among the known
        /// themes.
        /// </summary>
        private string _themeName = "Default";
        /// <summary>
        /// A second grid given the same theme, font and caption font as grdWatch in
        /// LoadMarketWatch, with dummy columns that copy the fixed-column setting.
        /// </summary>
        private TxGrid _themeResetGrid = new TxGrid();
        /// <summary>
        /// Source of HeaderAutoStrech, FixedColumns, EnableOneTimeSort and DragAndDrop, which
        /// LoadMarketWatch copies onto grdWatch.
        /// </summary>
        private GridSettingsMaster m_GridSettingMaster = new GridSettingsMaster();
        /// <summary>
        /// Key handed to GetMarketwatchLayoutFileName when the layout is restored.
        /// </summary>
        private string _watchName = "DEFAULT_CURRENCY_WATCH";
        private string _workspaceName = string.Empty;
        /// <summary>
        /// Visible index of the last selected row, written by SelectionChanged; -1 until a
        /// selection happens.
        /// </summary>
        private int intRowSelected = -1;
        private ImageCollection m_ImgSmall = new ImageCollection(true);

        #endregion
        public CurrencyMarketWatch()
        {
            // Designer controls must exist before InitControls, because it reads grdWatch, layMain
            // and the layout groups.
            InitializeComponent();
            if (!DesignMode)
            {
                // Runs before the grouping lines below, so the settings made here win over any
                // restored layout for the two grouped columns.
                InitControls();
                // A group panel height of 0 keeps grouping active while showing no panel where the
                // user could drag headers to regroup.
                grdWatch.Headers[0].GroupingEnabled = true;
                grdWatch.Headers[0].GroupPanelHeight = 0;

                grdWatch.Headers[0]["ExDestination"].Groupable = true;
                grdWatch.Headers[0]["DisplayName"].Groupable = true;
                

                // Rows are grouped first by ExDestination and then by DisplayName, and both
                // columns are hidden, so their values appear only as group headings.
                grdWatch.Headers[0]["ExDestination"].Grouped = true;
                grdWatch.Headers[0]["ExDestination"].Visible = false;

                grdWatch.Headers[0]["DisplayName"].Grouped = true;
                grdWatch.Headers[0]["DisplayName"].Visible = false;
                // Takes the binding items for these fixed arguments and resolves each to its
                // InstrumentMaster through the cache indexer keyed by UniqueSymbol; a symbol
                // absent from that cache makes the indexer act on a missing key.
                foreach (var item in CacheManager.CacheManager.GetStockBindingItems("NSE_EQUITY", "A", "NR", false))
                {
                    ObjSymbol.Add(CacheManager.CacheManager.GetInstrumentMaster[item.UniqueSymbol]);
                }
                // Binding happens after the list is filled, so the grid builds its rows from the
                // complete list in one step.
                grdWatch.DataSource = ObjSymbol;
                // Clears the layout-changed flag that the layout and grouping changes above may
                // have raised, so a freshly built watch is not reported as changed.
                grdWatch.LayoutChanged = false;
            }
        }


        #region Properties
        /// <summary>
        /// The constructor has already restored the layout for the value in force during
        /// construction, so assigning a new name later does not reload the layout by itself.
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

        #endregion


        #region Method


        #region Private Methods

        /// <summary>
        /// Opens the MarketWatch
        /// </summary>
        public void OpenWatch()
        {
        }


        /// <summary>
        /// Initializes the MarketWatch Controls
        /// </summary>
        private void InitControls()
        {
            // Each step inside runs under one try, so a failure in, say, layout loading stops the
            // later steps (event wiring, menu building) and is only logged.
            TryExecute(() =>
            {
                // The order panel starts collapsed and is never shown by the layout; the
                // double-click handler expands it in code.
                layGrpMain.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
                grpOrderEntry.Expanded = false;
                grpOrderEntry.Visibility = LayoutVisibility.Never;

                //Intialize Marketwatch
                LoadMarketWatch();

                // Wired after LoadMarketWatch, so selection and layout changes made while loading
                // reach no handler of this control.
                SubscribeEvents();

                // Reads the menu definitions from CFG\DataSource\MenuMaster.xml under the
                // application's startup folder on each construction; the MARKETWATCHMENU table
                // must exist in the result, otherwise the indexer fails and the menu is not built.
                CacheManager.CacheManager.LoadMenuMasterDB(Application.StartupPath + "\\CFG\\DataSource\\MenuMaster.xml");
                // Keys are menu IDs; CreateContextMenu looks up parents in this same dictionary,
                // so each entry's parent has to come before it in enumeration order.
                Dictionary<string, FenbeNorMenuMaster> MarketWatchMenu  = CacheManager.CacheManager.MenuDB.Menu["MARKETWATCHMENU"];
                CreateContextMenu(MarketWatchMenu, txBarManager, grdWatch, txContextMenu);
            });
        }

        /// <summary>
        /// Subscribes the events.
        /// </summary>
        private void SubscribeEvents()
        {

            // The handlers whose removal is paired with adding are detached first, so calling this
            // method again does not attach them twice; the three additions before them and
            // SortChanged have no such removal.
            grdWatch.KeyUp += new KeyEventHandler(grdWatch_KeyUp);
            grdWatch.RowAdded += new EventHandler<GridRowEventArgs>(grdWatch_RowAdded);
            grdWatch.RowRemoved += new EventHandler<GridRowEventArgs>(grdWatch_RowRemoved);
            grdWatch.MouseUp -= grdWatch_MouseUp;
            grdWatch.MouseUp += grdWatch_MouseUp;

            grdWatch.MouseDown -= grdWatch_MouseDown;
            grdWatch.MouseDown += grdWatch_MouseDown;

            grdWatch.MouseClick -= grdWatch_MouseClick;
            grdWatch.MouseClick += grdWatch_MouseClick;

            grdWatch.PrintPage -= grdWatch_PrintPage;
            grdWatch.PrintPage += grdWatch_PrintPage;

            grdWatch.SortChanged += grdWatch_SortChanged;

            grdWatch.SelectionChanged -= grdWatch_SelectionChanged;
            grdWatch.SelectionChanged += grdWatch_SelectionChanged;

            layMain.GroupExpandChanged -= layMain_GroupExpandChanged;
            layMain.GroupExpandChanged += layMain_GroupExpandChanged;
            grdWatch.MouseDoubleClick -= grdWatch_MouseDoubleClick;
            grdWatch.MouseDoubleClick += grdWatch_MouseDoubleClick;
            grdWatch.MouseMove -= grdWatch_MouseMove;
            grdWatch.MouseMove += grdWatch_MouseMove;
        }
        /// <summary>
        /// Kept as a hook; subscribed in SubscribeEvents but does nothing.
        /// </summary>
        private void grdWatch_MouseMove(object sender, MouseEventArgs e)
        {


        }

        private void grdWatch_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Ignored when the shared selection's InstrumentGroup is "SPOT", the same rule
            // ContextMenuItemClick applies to order and depth items.
            TryExecute(() =>
            {
                if (CacheManager.CacheManager.MarketWatchSelectedItem != null
                  && (CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.InstrumentGroup != null)
                  && (CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.InstrumentGroup.Equals("SPOT")))
                {
                    return;
                }
                // Hit-testing the click point picks the column, so the same double-click means
                // buy, sell or market depth depending on where it lands; a point outside any cell
                // gives null and nothing happens.
                Cell hitTestCell = grdWatch.HitTests.CellTest(e.Location);
                if (hitTestCell != null)
                {
                    if ((hitTestCell.Column != null) && (hitTestCell.Column.Id != null))
                    {
                        // A double-click on either buy column expands the order panel, stores BUY
                        // as the shared order verb and fills the panel from the selected
                        // instrument; instruments whose Product is "IPO" are skipped.
                        if (hitTestCell.Column.Id.Equals("BuyEntryPx")
                              || hitTestCell.Column.Id.Equals("BuyEntrySize"))
                        {
                            if (m_SelectedItem != null)
                            {
                                if (m_SelectedItem.StockItemData.Product != "IPO")
                                {
                                    grpOrderEntry.TextVisible = true;
                                    grpOrderEntry.Expanded = true;
                                    CacheManager.CacheManager.OrderVerb = OrderVerb.BUY;

                                    QuickOrderEntry.FillOrderEntry(m_SelectedItem, "BUY");
                                    QuickOrderEntry.Focus();
                                }
                            }
                        }
                        else if (hitTestCell.Column.Id.Equals("SellEntryPx")
                              || hitTestCell.Column.Id.Equals("SellEntrySize"))
                        {
                            // Same as the buy branch with SELL, with the null and IPO checks
                            // combined in one condition.
                            if (m_SelectedItem != null && m_SelectedItem.StockItemData.Product != "IPO")
                            {
                                grpOrderEntry.TextVisible = true;
                                grpOrderEntry.Expanded = true;

                                CacheManager.CacheManager.OrderVerb = OrderVerb.SELL;


                                QuickOrderEntry.FillOrderEntry(m_SelectedItem, "SELL");
                                QuickOrderEntry.Focus();
                            }
                        }
                        else if (hitTestCell.Column.Id.Equals("DisplayName"))
                        {

                            // A double-click on the name column raises the menu event as if a menu
                            // item named MNU_MARKETDEPTH had been clicked, using a throwaway
                            // BarButtonItem; the sender passed on is the grid, not a menu item.
                            var item = new BarButtonItem();
                            var args = new ItemClickEventArgs(item, null);
                            args.Item.Name = "MNU_MARKETDEPTH";
                            // Check if something is listening to the event before triggering it 
                            if (MarketWatchMenuClicked != null)
                            {
                                MarketWatchMenuClicked(sender, args);
                            }
                        }


                    }
                }
            });
        }

        /// <summary>
        /// Handles the GroupExpandChanged event of the layMain control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraLayout.Utils.LayoutGroupEventArgs"/> instance containing the event data.</param>
        private void layMain_GroupExpandChanged(object sender, DevExpress.XtraLayout.Utils.LayoutGroupEventArgs e)
        {
            TryExecute(() =>
            {
                // Only the order entry group is handled; its caption and expand button are shown
                // while expanded and hidden when collapsed, so a collapsed panel is reopened by
                // code setting Expanded, as the double-click handler does.
                if (e.Group.Name == "grpOrderEntry")
                {
                    if (e.Group.Expanded)
                    {
                        grpOrderEntry.TextVisible = true;
                        grpOrderEntry.ExpandButtonVisible = true;

                    }
                    else
                    {
                        grpOrderEntry.TextVisible = false;
                        grpOrderEntry.ExpandButtonVisible = false;
                    }
                }
            });
        }

        /// <summary>
        /// Handles the SelectionChanged event of the grdWatch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Dapfor.Net.Ui.GridRowEventArgs"/> instance containing the event data.</param>
        private void grdWatch_SelectionChanged(object sender, GridRowEventArgs e)
        {
            TryExecute(() =>
            {
                // The cast on the row's DataObject throws if the row is not an InstrumentMaster,
                // which TryExecute logs, leaving the earlier fields updated and the rest
                // unchanged.
                intRowSelected = e.Row.VisibleIndex;
                ObjGridSelected = e.Row;
                CacheManager.CacheManager.MarketWatchSelectedItem = (InstrumentMaster)ObjGridSelected.DataObject;
                // Marks this watch as the active one in the shared cache, so code reading
                // CacheManager sees the selection of the watch the user last used.
                CacheManager.CacheManager.ActiveMarketwatch = this;
                m_SelectedItem = (InstrumentMaster)ObjGridSelected.DataObject;
                // While the order panel is visible it follows the selection; focus goes back to
                // the grid afterwards so arrow-key navigation continues without an extra click.
                if (QuickOrderEntry.Visible)
                {
                    QuickOrderEntry.FillOrderEntry(m_SelectedItem);
                    grdWatch.Focus();
                }
            });
        }

        /// <summary>
        /// Handles the SortChanged event of the grdWatch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void grdWatch_SortChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles the PrintPage event of the grdWatch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Dapfor.Net.Ui.PrintGridPageEventArgs"/> instance containing the event data.</param>
        private void grdWatch_PrintPage(object sender, PrintGridPageEventArgs e)
        {
        }

        /// <summary>
        /// Handles the MouseClick event of the grdWatch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void grdWatch_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Handles the MouseDown event of the grdWatch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void grdWatch_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Handles the MouseUp event of the grdWatch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void grdWatch_MouseUp(object sender, MouseEventArgs e)
        {
            
        }

        /// <summary>
        /// Handles the RowRemoved event of the grdWatch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Dapfor.Net.Ui.GridRowEventArgs"/> instance containing the event data.</param>
        private void grdWatch_RowRemoved(object sender, GridRowEventArgs e)
        {
        }

        /// <summary>
        /// Handles the RowAdded event of the grdWatch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Dapfor.Net.Ui.GridRowEventArgs"/> instance containing the event data.</param>
        private void grdWatch_RowAdded(object sender, GridRowEventArgs e)
        {
        }
        /// <summary>
        /// Handles the KeyUp event of the grdWatch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void grdWatch_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Loads and Initializes all the dependencies
        /// </summary>
        private void LoadMarketWatch()
        {
            // Errors here are logged and the method returns; InitControls then goes on to wire
            // events and build the menu.
            try
            {



                // The lambda runs on each later style change, outside this try. With no user theme
                // it maps the application's GridThemeName to a KnownTheme, ignoring case, and
                // applies it to both grids; a name matching no member makes Enum.Parse throw. With
                // no current theme both grids get YellowNight.
                LookAndFeel.StyleChanged += (s, e) =>
                {
                    if (_themeName == "Default" || String.IsNullOrEmpty(_themeName))
                    {
                        if (CacheManager.CacheManager.CurrentTheme != null)
                        {
                            KnownTheme knownTheme = (KnownTheme)Enum.Parse(typeof(KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                            grdWatch.Theme = Theme.FromKnownTheme(knownTheme);
                            _themeResetGrid.Theme = Theme.FromKnownTheme(knownTheme);
                        }
                        else
                        {
                            grdWatch.Theme = Theme.YellowNight;
                            _themeResetGrid.Theme = Theme.YellowNight;
                        }
                    }
                    else
                    {
                        // With a user theme chosen, only the helper grid is reset to YellowNight;
                        // grdWatch keeps the user theme.
                        _themeResetGrid.Theme = Theme.YellowNight;
                    }
                };

                
                //Load MarketWatch Layout
                grdWatch.RestoreLayout(CacheManager.CacheManager.GetMarketwatchLayoutFileName(_watchName));

                //Load Marketwatch Grid Settings from the Xml
                CacheManager.CacheManager.ApplyGridSettings(grdWatch, "MarketWatch");

                // Hide Zero Values in Marketwatch
                grdWatch.ShowZeroValue = false;

                // Show vertical and horizontal lines
                grdWatch.Appearance.HorizontalLines = true;
                // These values are set after RestoreLayout and ApplyGridSettings, so they override
                // whatever the saved layout or settings file held.
                grdWatch.Appearance.VerticalLines = true;
                grdWatch.Appearance.HorizontalLinesColor = System.Drawing.Color.DarkGray;
                grdWatch.Appearance.VerticalLinesColor = System.Drawing.Color.DarkGray;


                // Set the HeaderAutoStrech
                grdWatch.HeaderAutoStrech = m_GridSettingMaster.HeaderAutoStrech;

                // Set the TreatTabAsNextRowNavigation to true
                grdWatch.TreatTabAsNextRowNavigation = true;

                // Pushes the header options set just above into the grid before the fixed column
                // count is set on header 0.
                grdWatch.UpdateHeaderSettings();

                // Set the fixed Column counts
                grdWatch.Headers[0].FixedColumns.Count = m_GridSettingMaster.FixedColumns;

                //Prepare _themeResetGrid header
                _themeResetGrid.Font = grdWatch.Font;
                // The helper grid gets one header; when grdWatch has fixed columns it gets two
                // dummy columns with the first fixed, and it copies the caption font.
                Header hd = new Header();
                _themeResetGrid.Headers.Add(hd);
                if (m_GridSettingMaster.FixedColumns > 0)
                {
                    Column colFix = new Column("DummyFixed", "Dummy");
                    hd.Columns.Add(colFix);
                    colFix = new Column("DummyColumn", "Dummy Column");
                    hd.Columns.Add(colFix);
                    hd.FixedColumns.Count = 1;
                }
                hd.Appearance.ColumnCaptionFont = grdWatch.Headers[0].Appearance.ColumnCaptionFont;

                //Set Multiple Selection as False
                grdWatch.Selection.MultipleEnabled = false;

                // Clears the selection in this control and in the shared cache until the first
                // SelectionChanged, so no stale instrument is used before a row is picked.
                CacheManager.CacheManager.MarketWatchSelectedItem = null;
                m_SelectedItem = null;

                grdWatch.EnableOneTimeSort = m_GridSettingMaster.EnableOneTimeSort;

                // Drag-and-drop is enabled on the grid and as a drop target from the same setting,
                // so both stay in step.
                grdWatch.DragAndDrop.Enabled = m_GridSettingMaster.DragAndDrop;
                grdWatch.AllowDrop = m_GridSettingMaster.DragAndDrop;


                //Assign Starting message in status bar
                lblScriptCount.Text = "Script count ";
            }
            catch (Exception exc)
            {
                // Logs the full exception text including the stack trace.
                Log4FenbeNor.LogError(exc.ToString());
            }
        }

        /// <summary>
        /// Method to execute the private methods with try and catch.
        /// </summary>
        /// <param name="code"></param>
        protected void TryExecute(Action code)
        {
            // Runs the delegate and swallows any exception after logging it, so callers carry on
            // as if the action had finished; any state the action changed before the failure stays
            // changed.
            try
            {
                code();
            }
            catch (Exception exc)
            {
                Log4FenbeNor.LogError(exc.ToString());
            }
        }
        #region Context Menu
        /// <summary>
        /// Raised for menu items and the name-column double-click. Subscribers tell requests apart
        /// by e.Item.Name, and for some names the symbol is passed in e.Item.Tag.
        /// </summary>
        public event ItemClickEventHandler MarketWatchMenuClicked;
        /// <summary>
        /// Creates the context menu.
        /// </summary>
        /// <param name="MenuItem">The menu item.</param>
        /// <param name="MenuManager">The menu manager.</param>
        /// <param name="CForm">The control.</param>
        /// <param name="Menu">The menu.</param>
    
        public void CreateContextMenu(Dictionary<String, FenbeNorMenuMaster> MenuItem, BarManager MenuManager, System.Windows.Forms.Control CForm, DevExpress.XtraBars.PopupMenu Menu)
        {
            // The outer try covers setup; each menu entry also has its own try, so one bad entry
            // is logged and skipped while the others are still built.
            try
            {
                //Clear All
                MenuManager.Items.Clear();
                // Both the manager's items and the popup's links are cleared first, so calling
                // this again rebuilds the menu instead of adding to it.
                Menu.ItemLinks.Clear();

                string strMenuCaption = null;
                object Item = null;

                // The manager is bound to the control passed in and the popup to that manager,
                // tying the menu to that control.
                MenuManager.Form = CForm;
                Menu.Manager = MenuManager;
                Manager lg = CacheManager.CacheManager.LanguageResource;
                object oParent = "";
                string strParentType = "";

                MenuManager.Images = CacheManager.CacheManager.SmallIcons;


                foreach (KeyValuePair<String, FenbeNorMenuMaster> kp in MenuItem)
                {
                    try
                    {
                        // Separator and PlusMinus entries are accepted but build nothing; only
                        // MenuItem and MenuSubFolder create bar items.
                        switch (kp.Value.MenuType)
                        {
                            case MenuTypes.MenuItem:
                                BarButtonItem btn = new BarButtonItem();


                                //Set Caption
                                strMenuCaption = lg.GetString(kp.Value.MenuID);
                                // When no translated caption exists for the menu ID, the entry's
                                // own Text stays as the caption; a translation found is written
                                // back into the shared menu entry.
                                if (strMenuCaption == null)
                                {
                                }
                                else
                                {
                                    kp.Value.Text = strMenuCaption;
                                }
                                //


                                //Set Paint Style
                                btn.PaintStyle = BarItemPaintStyle.CaptionGlyph;

                                //Set Id
                                btn.Id = MenuManager.GetNewItemId();


                                //Set Name
                                btn.Name = kp.Value.MenuID;

                                // Set Caption
                                btn.Caption = kp.Value.Text;

                                //Set Description
                                strMenuCaption = lg.GetString(kp.Value.MenuID + "_DES");
                                // Looks up the description under the menu ID plus "_DES", e.g.
                                // MNU_EXPORT_DES, keeping the entry's own description when none is
                                // found; it becomes both hint and description.
                                if (strMenuCaption == null)
                                {
                                }
                                else
                                {
                                    kp.Value.Decription = strMenuCaption;
                                }

                                btn.Hint = kp.Value.Decription;
                                btn.Description = kp.Value.Decription;

                                btn.ImageIndex = kp.Value.ImageIndex;
                                btn.ImageIndexDisabled = kp.Value.ImageIndexDisabled;

                                btn.LargeImageIndex = kp.Value.LargeImageIndex;
                                btn.LargeImageIndexDisabled = kp.Value.LargeImageIndexDisabled;

                                // AssignShortcut takes the item as an object by ref and picks the
                                // cast from its runtime type name.
                                Item = btn;
                                // Set Shortcut

                                AssignShortcut(kp.Value.Shortcut, kp.Value.MenuID, ref Item);

                                // Set Visibility
                                if (kp.Value.Visible)
                                {
                                    btn.Visibility = BarItemVisibility.Always;
                                }
                                else
                                {
                                    // Hidden entries are also disabled, so their shortcut does not
                                    // fire either.
                                    btn.Visibility = BarItemVisibility.Never;
                                    btn.Enabled = false;
                                }

                                // Storing the created item on the shared entry lets later children
                                // find it as their parent.
                                kp.Value.Item = btn;

                                //Add the Menu
                                strParentType = "";
                                // A parent ID is looked up exactly as written, with no
                                // upper-casing. A parent that was not built yet, or is missing,
                                // makes this lookup fail and the entry is skipped by the inner
                                // catch.
                                if (kp.Value.ParentMenuID != null)
                                {
                                    // Render the Menu
                                    oParent = MenuItem[kp.Value.ParentMenuID].Item;
                                    strParentType = oParent.GetType().Name;

                                }

                                // Under a BarSubItem parent the button is nested in that submenu;
                                // with no parent, or a parent of any other type, it goes straight
                                // onto the popup, starting a new group when PageBeginGrp is set.
                                if (strParentType.Equals(SUB_ITEM))
                                {
                                    BarSubItem subItem = (BarSubItem)oParent;

                                    subItem.LinksPersistInfo.Add(new LinkPersistInfo((BarButtonItem)kp.Value.Item));
                                }
                                else
                                {
                                    Menu.ItemLinks.Add((BarButtonItem)kp.Value.Item, kp.Value.PageBeginGrp, btn.Description);
                                }

                                // Every built button routes its click to ContextMenuItemClick,
                                // which dispatches on the item's Name.
                                btn.ItemClick += new ItemClickEventHandler(ContextMenuItemClick);
                                break;
                            // A folder follows the same caption, ID, shortcut and visibility steps
                            // as a button, but becomes a BarSubItem that children can nest under.
                            case MenuTypes.MenuSubFolder:
                                BarSubItem sub = new BarSubItem();

                                //Set Caption
                                strMenuCaption = lg.GetString(kp.Value.MenuID);
                                if (strMenuCaption == null)
                                {
                                }
                                else
                                {
                                    kp.Value.Text = strMenuCaption;
                                }


                                //Set Id
                                sub.Id = MenuManager.GetNewItemId();
                                //Set Name
                                sub.Name = kp.Value.MenuID;

                                //Set Description
                                sub.Description = kp.Value.Decription;

                                Item = sub;
                                // Set Shortcut
                                AssignShortcut(kp.Value.Shortcut, kp.Value.MenuID, ref Item);


                                // Set Visibility
                                if (kp.Value.Visible)
                                {
                                    sub.Visibility = BarItemVisibility.Always;
                                }
                                else
                                {
                                    sub.Visibility = BarItemVisibility.Never;
                                    sub.Enabled = false;
                                }

                                sub.ImageIndex = kp.Value.ImageIndex;

                                sub.ImageIndexDisabled = kp.Value.ImageIndexDisabled;

                                sub.LargeImageIndex = kp.Value.LargeImageIndex;
                                sub.LargeImageIndexDisabled = kp.Value.LargeImageIndexDisabled;

                                //Set Caption
                                sub.Caption = kp.Value.Text;

                                //Set Description
                                strMenuCaption = lg.GetString(kp.Value.MenuID + "_DES");
                                if (strMenuCaption == null)
                                {
                                }
                                else
                                {
                                    kp.Value.Decription = strMenuCaption;
                                }

                                sub.Hint = kp.Value.Decription;
                                kp.Value.Item = sub;

                                // Removing before adding keeps one click handler on this item even
                                // if the line runs twice for it.
                                sub.ItemClick -= new ItemClickEventHandler(ContextMenuItemClick);
                                sub.ItemClick += new ItemClickEventHandler(ContextMenuItemClick);

                                //Add the Menu
                                if (kp.Value.ParentMenuID == null)
                                {
                                    // A folder with no parent goes on the popup; otherwise the
                                    // parent ID is upper-cased and looked up, and a folder whose
                                    // parent is not found is built but not attached anywhere.
                                    Menu.ItemLinks.Add(sub, kp.Value.PageBeginGrp, sub.Description);
                                }
                                else if (MenuItem.ContainsKey(kp.Value.ParentMenuID.ToUpper()))
                                {
                                    // Render the Menu
                                    oParent = MenuItem[kp.Value.ParentMenuID.ToUpper()].Item;
                                    strParentType = oParent.GetType().Name;
                                    if (strParentType.Equals(SUB_ITEM))
                                    {
                                        BarSubItem subItem = (BarSubItem)oParent;
                                        subItem.LinksPersistInfo.Add(new LinkPersistInfo((BarSubItem)kp.Value.Item));
                                    }
                                    else
                                    {
                                        Menu.ItemLinks.Add((BarItem)kp.Value.Item, kp.Value.PageBeginGrp, sub.Description);
                                    }
                                }
                                break;

                            case MenuTypes.PlusMinus:

                                break;
                            case MenuTypes.Separator:

                                break;
                        }
                    }
                    catch (Exception exc)
                    {
                        Log4FenbeNor.LogError(exc.ToString());
                    }

                }

            }
            catch (Exception exc)
            {
                // Logs failures of the setup steps before the loop, such as clearing or binding
                // the manager.
                Log4FenbeNor.LogError(exc.ToString());
            }
        }

        /// <summary>
        /// Makes the current row in the <see cref="MarketWatch"/> as current ObjGridSelected.
        /// </summary>
        public void ActivateControls()
        {
            try
            {
                
                // With rows present, the first selected row is kept, or row 0 is selected when
                // none is; either way the row is scrolled into view and the grid takes focus.
                if (grdWatch.Rows.Count > 0)
                {
                    List<Row> selRow = new List<Row>(grdWatch.Selection);
                    if (selRow.Count <= 0)
                    {
                        grdWatch.Selection.Clear();
                        grdWatch.Rows[0].Selected = true;
                        grdWatch.Rows[0].EnsureVisible();
                        grdWatch.Select();
                        grdWatch.Focus();
                        ObjGridSelected = grdWatch.Rows[0];
                    }
                    else
                    {
                        // Selected is switched off and on again on the kept row rather than left
                        // as it is.
                        selRow[0].Selected = false;
                        selRow[0].Selected = true;
                        selRow[0].EnsureVisible();
                        grdWatch.Select();
                        grdWatch.Focus();

                        ObjGridSelected = selRow[0];
                    }

                    // The chosen row's instrument goes into both the shared cache and this
                    // control, as SelectionChanged does.
                    CacheManager.CacheManager.MarketWatchSelectedItem = (InstrumentMaster)ObjGridSelected.DataObject;
                    m_SelectedItem = (InstrumentMaster)ObjGridSelected.DataObject;

                }
                else
                {
                    // With an empty grid both selections are cleared, so the menu and double-click
                    // handlers see no instrument.
                    CacheManager.CacheManager.MarketWatchSelectedItem = null;
                    m_SelectedItem = CacheManager.CacheManager.MarketWatchSelectedItem;
                }
                // Runs in both cases, so activating an empty watch still makes it the active one.
                CacheManager.CacheManager.ActiveMarketwatch = this;
            }
            catch (Exception exc)
            {
                Log4FenbeNor.LogError(exc.ToString());
            }
        }

        /// <summary>
        /// Builds a visible caption-and-glyph button with a new ID from this control's bar manager
        /// and wires it to ContextMenuItemClick; the default ImageIndex -1 means no image. A
        /// failure is logged and the partly set button is still returned.
        /// </summary>
        private BarButtonItem CreateBarButtonItem(string Name, string Description, string Caption, int ImageIndex = -1)
        {
            BarButtonItem btn = new BarButtonItem();

            try
            {
                //Set Paint Style
                btn.PaintStyle = BarItemPaintStyle.CaptionGlyph;
                btn.Id = this.txBarManager.GetNewItemId();
                btn.Name = Name;
                btn.Caption = Caption;
                btn.Description = Description;
                btn.ImageIndex = ImageIndex;
                btn.Visibility = BarItemVisibility.Always;
                btn.ItemClick += new ItemClickEventHandler(ContextMenuItemClick);
            }
            catch (Exception exc)
            {
                Log4FenbeNor.LogError(exc.ToString());
            }
            return btn;
        }

        /// <summary>
        /// Assigns the shortcut.
        /// </summary>
        /// <param name="Shortcut">The shortcut.</param>
        /// <param name="menuName">The menu name.</param>
        /// <param name="Item">The object item.</param>
        private void AssignShortcut(string Shortcut, string menuName, ref object Item)
        {
            // Assigns nothing when the configured shortcut is null or empty, even if the shortcut
            // dictionary has an entry for this menu.
            try
            {
                // Set Shortcut
                if ((Shortcut != null) && (!string.IsNullOrEmpty(Shortcut)))
                {
                    KeysConverter kc = new KeysConverter();
                    Keys keys = Keys.None;
                    // Normalizes the text before parsing: spaces removed, commas become plus signs
                    // and "0+" is dropped, e.g. "Ctrl, S" gives "Ctrl+S" and "0+F5" gives "F5".
                    Shortcut = Shortcut.Replace(" ", "").Replace(",", "+").Replace("0+", "");
                    // A user entry in the shortcut dictionary for this menu name replaces the
                    // configured text entirely, including the normalized value.
                    if (CacheManager.CacheManager.ShortcutDictonary.ContainsKey(menuName))
                    {
                        CacheManager.CacheManager.ShortcutDictonary.TryGetValue(menuName, out Shortcut);
                    }
                    // An empty result leaves keys as Keys.None; text KeysConverter cannot read
                    // throws, is logged, and no shortcut is assigned.
                    if (!string.IsNullOrEmpty(Shortcut))
                    {
                        keys = (Keys)kc.ConvertFromString(Shortcut);
                    }


                    // Only BarButtonItem and BarSubItem, matched by exact type name, get the
                    // shortcut; other types are ignored.
                    switch (Item.GetType().Name)
                    {
                        case BUTTON_ITEM:
                            ((BarButtonItem)Item).ItemShortcut = new BarShortcut(keys);
                            break;
                        case SUB_ITEM:
                            ((BarSubItem)Item).ItemShortcut = new BarShortcut(keys);
                            break;
                    }




                    kc = null;
                }
            }
            catch (Exception exc)
            {
                Log4FenbeNor.LogError(exc.ToString());
            }
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// Context menu item click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void ContextMenuItemClick(object sender, ItemClickEventArgs e)
        {
            // The checks are independent ifs, not else-ifs, so each one is tested in turn; a
            // branch that rewrites Name to another value would let a later check match it as well.
            try
            {

                // Export, statistics, index graph, theme editor and empty row come before the SPOT
                // check, so they work whatever instrument is selected.
                if (e.Item.Name == "MNU_EXPORT")
                {
                    MarketwatchExport();

                }

                if (e.Item.Name == "MNU_MARKETSTATISTICS")
                {
                    // Check if something is listening to the event before triggering it 
                    if (MarketWatchMenuClicked != null)
                    {
                        e.Item.Name = "MNU_MARKETSTATISTICS";
                        MarketWatchMenuClicked(sender, e);
                    }
                }
                if (e.Item.Name == "MNU_INDEXGRAPH")
                {
                    // Check if something is listening to the event before triggering it 
                    if (MarketWatchMenuClicked != null)
                    {
                        e.Item.Name = "MNU_INDEXGRAPH";
                        MarketWatchMenuClicked(sender, e);
                    }
                }
                // The theme editor is opened on this watch.
                if (e.Item.Name == "MNU_THEMEEDITOR")
                {
                    ShowThemEditor();

                }
                if (e.Item.Name == "MNU_EMPTYROW")
                {
                    // The placeholder is inserted into the source list at the selected row's
                    // visible index, which matches list order only while no column is sorted, so a
                    // sorted grid is refused with a warning.
                    if (IsGridSorted())
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Clear the sorting on the grid and then try again", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        List<Row> selRow = new List<Row>(grdWatch.Selection);
                        if (selRow.Count > 0)
                        {
                            // Inserts a placeholder InstrumentMaster marked by symbol DUMMYLINE
                            // above the selected row; with visible index 3 it goes to list
                            // position 3, the old row moves to 4, and row 3, now the placeholder,
                            // is selected and scrolled into view.
                            InstrumentMaster ItmDummy = new InstrumentMaster();
                            ItmDummy.StockItemData.UniqueSymbol = "DUMMYLINE";
                            ItmDummy.StockItemData.Exchange_Product = "DUMMY_DUMMY";
                            ObjSymbol.Insert(selRow[0].VisibleIndex, ItmDummy);
                            grdWatch.Rows[selRow[0].VisibleIndex].Selected = true;
                            grdWatch.Rows[selRow[0].VisibleIndex].EnsureVisible();

                        }
                    }
                }
                //Logic for disabling the Market Depth Entry for SPOT
                if ((CacheManager.CacheManager.MarketWatchSelectedItem != null
                  && (CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.InstrumentGroup != null)
                  && (CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.InstrumentGroup.Equals("SPOT"))))
                {
                    // When the shared selection is a SPOT instrument, every item checked below
                    // (depth, order entry, graphs, details, about, movement) is ignored.
                    return;
                }
                if (e.Item.Name == "MNU_MARKETDEPTH")
                {
                    // Check if something is listening to the event before triggering it 
                    if (MarketWatchMenuClicked != null)
                    {
                        e.Item.Name = "MNU_MARKETDEPTH";
                        MarketWatchMenuClicked(sender, e);
                    }
                }
                // Both buy names are handed on as MNU_BUYORDERENTRY. The item's own Name is
                // rewritten, not a copy, so subscribers see one name for both, and later clicks on
                // that item arrive under the new name.
                if ((e.Item.Name == "MNU_BUY")
                    || e.Item.Name == "MNU_BUYORDERENTRY")
                {

                    if (MarketWatchMenuClicked != null)
                    {
                        e.Item.Name = "MNU_BUYORDERENTRY";
                        MarketWatchMenuClicked(sender, e);
                    }
                }



                // Both sell names are handed on as MNU_SELLORDERENTRY, rewriting the item's Name
                // the same way as for buy.
                if (e.Item.Name == "MNU_SELL" || e.Item.Name == "MNU_SELLORDERENTRY")
                {

                    if (MarketWatchMenuClicked != null)
                    {
                        e.Item.Name = "MNU_SELLORDERENTRY";
                        MarketWatchMenuClicked(sender, e);
                    }
                }

                if (e.Item.Name == "MNU_PRICEGRAPH")
                {
                    // Check if something is listening to the event before triggering it 
                    if (MarketWatchMenuClicked != null)
                    {
                        e.Item.Name = "MNU_PRICEGRAPH";
                        MarketWatchMenuClicked(sender, e);
                    }
                }

                // The exchange symbol of the selected instrument travels in Tag; with no selection
                // Tag keeps whatever it held before.
                if (e.Item.Name == "NSE_HISTORICALCHART")
                {
                    // Check if something is listening to the event before triggering it 
                    if (MarketWatchMenuClicked != null)
                    {
                        e.Item.Name = "NSE_HISTORICALCHART";
                        if (m_SelectedItem != null)
                        {
                            e.Item.Tag = m_SelectedItem.StockItemData.ExchangeSymbol;
                        }
                        MarketWatchMenuClicked(sender, e);
                    }
                }
                if (e.Item.Name == "MNU_INSTRUMENTDETAILS")
                {
                    // Check if something is listening to the event before triggering it 
                    if (MarketWatchMenuClicked != null)
                    {
                        e.Item.Name = "MNU_INSTRUMENTDETAILS";
                        MarketWatchMenuClicked(sender, e);
                    }
                }
                // For this item Tag carries UniqueSymbolAPI rather than the exchange symbol used
                // by the other items.
                if (e.Item.Name == "BSE_ABOUT")
                {
                    // Check if something is listening to the event before triggering it 
                    if (MarketWatchMenuClicked != null)
                    {
                        e.Item.Name = "BSE_ABOUT";
                        if (m_SelectedItem != null)
                        {
                            e.Item.Tag = m_SelectedItem.StockItemData.UniqueSymbolAPI;
                        }
                        MarketWatchMenuClicked(sender, e);
                    }
                }
                if (e.Item.Name == "NSE_ABOUT")
                {
                    // Check if something is listening to the event before triggering it 
                    if (MarketWatchMenuClicked != null)
                    {
                        e.Item.Name = "NSE_ABOUT";
                        if (m_SelectedItem != null)
                        {
                            e.Item.Tag = m_SelectedItem.StockItemData.ExchangeSymbol;
                        }
                        MarketWatchMenuClicked(sender, e);
                    }
                }
                // Tag joins the symbol and destination with a pipe, e.g. symbol ABC on destination
                // XYZ gives "ABC|XYZ", for the subscriber to split.
                if (e.Item.Name == "MNU_MARKETMOVEMENT")
                {
                    // Check if something is listening to the event before triggering it 
                    if (MarketWatchMenuClicked != null)
                    {
                        e.Item.Name = "MNU_MARKETMOVEMENT";
                        if (m_SelectedItem != null)
                        {
                            e.Item.Tag = m_SelectedItem.StockItemData.ExchangeSymbol + "|" +m_SelectedItem.StockItemData.ExDestination;
                        }
                        MarketWatchMenuClicked(sender, e);
                    }
                }


            }
            catch (Exception exc)
            {
                Log4FenbeNor.LogError(exc.ToString());
            }
        }

        /// <summary>
        /// Asks for a target file and writes the grid's contents to it as CSV; a cancelled dialog
        /// leaves FileName empty and nothing is written.
        /// </summary>
        private void MarketwatchExport()
        {
            try
            {
                string fileName = null;
                string Caption = FenbeNor.CacheManager.CacheManager.LanguageResource.GetString("MWExport_Header");
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Title = Caption;
                dialog.Filter = "Text CSV (*.csv) | *.csv";
                dialog.FilterIndex = 0;

                // The flag is raised only while the modal save dialog is open, so shared code
                // reading it knows a popup is showing; an exception inside ShowDialog would skip
                // the reset and leave it set.
                FenbeNor.CacheManager.CacheManager.IsDockPanelPopupMenuShown = true;
                dialog.ShowDialog(this);
                FenbeNor.CacheManager.CacheManager.IsDockPanelPopupMenuShown = false;
                fileName = dialog.FileName.ToString();

                if (!string.IsNullOrEmpty(fileName))
                {
                    // The extension is added only when ".csv" appears nowhere in the name,
                    // ignoring case: "quotes" becomes "quotes.csv", while "Quotes.CSV" is kept as
                    // it is.
                    if (!fileName.ToLower().Contains(".csv"))
                    {
                        fileName += ".csv";
                    }

                    this.grdWatch.ExportToCSV(fileName);
                }
            }
            catch (Exception exc)
            {
                Log4FenbeNor.LogError(exc.ToString());
            }
        }

        /// <summary>
        /// Opens the theme editor modally; a user theme applied there is put on grdWatch, and any
        /// other name is kept as "Default".
        /// </summary>
        private void ShowThemEditor()
        {
            // The editor gets the current theme name and the bound list; its apply callback passes
            // the chosen theme name as the sender.
            MarketWatchSettings themeEditor = new MarketWatchSettings(_themeName, ObjSymbol);
            themeEditor.OnApplyButtonClicked += (s, e) =>
            {
                // A name not found in ThemeMaster resets the choice to "Default", which leaves
                // grdWatch's current theme in place until the next style change applies the
                // application theme.
                _themeName = CacheManager.CacheManager.MarketWatchThemes.ThemeMaster.ContainsKey(s.ToString()) ? s.ToString() : "Default";
                if (_themeName != "Default")
                    grdWatch.ApplyUserDefinedTheme(CacheManager.CacheManager.MarketWatchThemes.ThemeMaster[_themeName]);
            };
            // The host form is 25 pixels larger than the editor in each dimension, fixed-size and
            // centred, and the editor fills it.
            Form objForm = new TxForm();
            objForm.Size = new Size(themeEditor.Size.Width + 25, themeEditor.Size.Height + 25);
            objForm.Controls.Add(themeEditor);
            themeEditor.Dock = DockStyle.Fill;
            objForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            objForm.StartPosition = FormStartPosition.CenterScreen;
            // Falls back to the literal "Theme Editor" when no translated title is found.
            objForm.Text = CacheManager.CacheManager.LanguageResource.GetString("TITLE_THEMEEDITOR") ?? "Theme Editor";
            // Modal, so the menu click that opened the editor returns only after the form closes.
            objForm.ShowDialog(this);
        }

        /// <summary>
        /// Checks whether the grid is sorted
        /// </summary>
        /// <returns></returns>
        private bool IsGridSorted()
        {
            bool isGridSorted = false;
            try
            {
                // Only the first header's columns are checked; the loop stops at the first column
                // with any sort direction.
                foreach (Column col in grdWatch.Headers[0])
                {
                    if (col.SortDirection != SortDirection.None)
                    {
                        isGridSorted = true;
                        break;
                    }
                }
            }
            catch (Exception exc)
            {
                // An exception is logged and the method reports the grid as not sorted.
                Log4FenbeNor.LogError(exc.ToString());
            }

            return isGridSorted;
        }
        #endregion
      

        #endregion

        #endregion
    }
}
