/*
 * Shows one chosen security in a one-row grid, with a security picker, Refresh, Buy, Sell and a
 * link-colour selector. Picking a security or pressing Refresh reads the picker's selected row and
 * looks it up in the CacheManager instrument cache by UniqueSymbol. It then binds a new one-row
 * list to the grid and raises OnRefreshButtonClicked with the row's exchange product and symbol.
 * Buy, Sell and grid selection all write into the shared CacheManager.DepthSelectedItem, while the
 * Buy and Sell events themselves carry only the sender and "BUY" or "SELL". The _fireRefreshEvent
 * flag is shared by the picker handler and the code that writes an old picker value back.
 */
using DevExpress.LookAndFeel;
using DevExpress.Tutorials;
using DevExpress.XtraEditors;
using Dapfor.Net.Data;
using Dapfor.Net.Theming;
using FenbeNor.BaseUI;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using FenbeNor.ResourceManager;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenbeNor.ObjectFactory;
using Dapfor.Net.Ui;
using System.IO;

using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;


namespace FenbeNor.BaseUI.Common
{
    /// <summary>
    /// All child controls sit inside txLayoutControl1. Layout items 1 and 3 wrap the picker and the
    /// Refresh button, which cmbLinkColor_EditValueChanged enables or disables as a pair.
    /// </summary>
    public class MarketDepthHeader : XtraUserControl
    {

        /// <summary>
        /// Holds the picker row being processed, read from ScriptSearch.GetSelectedRow by the
        /// picker and Refresh handlers.
        /// </summary>
        private InstrumentMaster ObjSelected;
        /// <summary>
        /// The list bound to the grid after a picker change or Refresh; m_DepthData binds a
        /// separate list, DepthData, so whichever was assigned last is what the grid shows.
        /// </summary>
        private ThreadSafeBindingList<InstrumentMaster> ObjSymbol = new ThreadSafeBindingList<InstrumentMaster>();
        private ThreadSafeBindingList<FenbeNor.ObjectFactory.StockMasters.StockInfo> ObjCmbSymbol = new ThreadSafeBindingList<FenbeNor.ObjectFactory.StockMasters.StockInfo>();
        /// <summary>
        /// Gives a host direct access to the picker; setting its EditValue runs
        /// ScriptSearch_EditValueChanged just as a user pick does.
        /// </summary>
        public TxScriptSearch ScriptCombo
        {
            get { return ScriptSearch; }
        }
        /// <summary>
        /// Filled only while LoadHeader runs, so any read of this field after construction sees
        /// null.
        /// </summary>
        private GridSettingsMaster m_GridSettingMaster = new GridSettingsMaster();
        /// <summary>
        /// Stays null until m_DepthData is set, so the constructor binds the grid to null and it
        /// starts empty.
        /// </summary>
        private BindingList<InstrumentMaster> DepthData;
        private string DEPTH_MSG_TITLE = FenbeNor.CacheManager.CacheManager.GetPanelTile("MarketDepth");

        private System.ComponentModel.IContainer components;
        private TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private TxGrid DepthHeaderGrid;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private CommandButton Depth_Refresh;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private TxScriptSearch ScriptSearch;
        private DevExpress.XtraGrid.Views.Grid.GridView txScriptSearch1View;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private TxLinkControl cmbLinkColor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private CommandButton btnDepthSell;
        private CommandButton btnDepthBuy;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;

        /// <summary>
        /// The order matters here: InitializeComponent creates the grid and buttons that LoadHeader
        /// and the rest of this constructor then configure.
        /// </summary>
        public MarketDepthHeader()
        {
            InitializeComponent();
            // DesignMode is still false inside a constructor, so this block runs in the designer
            // as well.
            if (!DesignMode)
            {
                LoadHeader();
                // The grid follows the application's look and feel: the grid theme is parsed from
                // the cached theme name, ignoring case, and falls back to YellowNight when no
                // theme is cached. A name that is not a KnownTheme throws inside this handler.
                this.LookAndFeel.StyleChanged += (s, e) =>
                {
                    if (FenbeNor.CacheManager.CacheManager.CurrentTheme != null)
                    {
                        KnownTheme kTheme = (KnownTheme)Enum.Parse(typeof(KnownTheme), FenbeNor.CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                        DepthHeaderGrid.Theme = Theme.FromKnownTheme(kTheme);
                    }
                    else
                    {
                        DepthHeaderGrid.Theme = Theme.YellowNight;
                    }
                };

                // This field is assigned here but is not read anywhere in this class.
                ObjCmbSymbol = FenbeNor.CacheManager.CacheManager.GetStockBindingItems("NSE_EQUITY", "A", "NR");
                // UniqueSymbol is also the key that the picker and Refresh handlers use for the
                // instrument cache lookup.
                ScriptSearch.BindControl("DisplayName", "UniqueSymbol");

                DepthHeaderGrid.DataSource = DepthData;
                Image imageRefresh = null, btn_Buy = null, btn_Sell = null;
                // Each button shows an icon from the grid image resource, and its caption is
                // cleared, so the action is named only in the tooltip.
                imageRefresh = FenbeNor.CacheManager.CacheManager.GridImageResource.GetImage("refresh");
                Depth_Refresh.ShowToolTips = true;
                Depth_Refresh.ToolTip = "Refresh";
                Depth_Refresh.Image = imageRefresh;
                Depth_Refresh.ImageLocation = ImageLocation.MiddleCenter;
                Depth_Refresh.Text = "";

                btn_Buy = FenbeNor.CacheManager.CacheManager.GridImageResource.GetImage("nav_redo_green");
                btnDepthBuy.ShowToolTips = true;
                btnDepthBuy.ToolTip = "Buy";
                btnDepthBuy.Image = btn_Buy;
                btnDepthBuy.ImageLocation = ImageLocation.MiddleCenter;
                btnDepthBuy.Text = "";

                btn_Sell = FenbeNor.CacheManager.CacheManager.GridImageResource.GetImage("nav_up_red");
                btnDepthSell.ShowToolTips = true;
                btnDepthSell.ToolTip = "Sell";
                btnDepthSell.Image = btn_Sell;
                btnDepthSell.ImageLocation = ImageLocation.MiddleCenter;
                btnDepthSell.Text = "";

                // Removing each handler before adding it keeps a single subscription, even if this
                // code runs more than once.
                DepthHeaderGrid.SelectionChanged -= new EventHandler<GridRowEventArgs>(DepthHeaderGrid_SelectionChanged);
                DepthHeaderGrid.SelectionChanged += new EventHandler<GridRowEventArgs>(DepthHeaderGrid_SelectionChanged);

                btnDepthBuy.Click -= new EventHandler(btnDepthBuy_Click);
                btnDepthBuy.Click += new EventHandler(btnDepthBuy_Click);

                btnDepthSell.Click -= new EventHandler(btnDepthSell_Click);
                btnDepthSell.Click += new EventHandler(btnDepthSell_Click);
            }
        }

        /// <summary>
        /// Setting this property rebinds the grid, replacing whatever list Refresh or a picker
        /// change last bound to it.
        /// </summary>
        public BindingList<InstrumentMaster> m_DepthData
        {
            get { return DepthData; }
            set
            {
                DepthData = value;
                DepthHeaderGrid.DataSource = DepthData;
            }
        }

        /// <summary>
        /// Raised both by Refresh and by a picker change, with the chosen row's Exchange_Product
        /// and UniqueSymbol as arguments.
        /// </summary>
        public event AddButtonClick OnRefreshButtonClicked;
        public event ButtonClick OnScriptComboSelctChanged;
        public event FillDepthDataSelecteditem OnFillSeletedDepthData;
        /// <summary>
        /// Buy and Sell share one delegate type, and only the second argument, "BUY" or "SELL",
        /// tells them apart.
        /// </summary>
        public event BuySellButtonClicked OnBuyButtonClicked;
        public event BuySellButtonClicked OnSellButtonClicked;

        /// <summary>
        /// Layout, fonts and grid settings are applied only when the English resource file exists
        /// under CFG\Language; otherwise the grid keeps its designer defaults. Any error is logged
        /// rather than thrown, so the control is still constructed.
        /// </summary>
        private void LoadHeader()
        {
            try
            {
                // Every path in this method is built from Application.StartupPath, so the files
                // are read from the executable's folder, not from the working directory.
                if (File.Exists(Application.StartupPath + @"\CFG\Language\English.Resources"))
                {
                    FenbeNor.ResourceManager.Manager ObjLang = new FenbeNor.ResourceManager.Manager();
                    ObjLang.ResourceManager(ResourceTypes.Application, "English", "en-US", Application.StartupPath + @"\CFG\Language\");

                    // The saved layout is read only inside the English-resources check, so if that
                    // resource file is absent, DepthHeaderGrid.xml is not read at all.
                    DepthHeaderGrid.RestoreLayout(Application.StartupPath + @"\CFG\Layout\DepthHeaderGrid.xml", null);

                    // Settings are looked up by the grid's name. If this returns null, the first
                    // property read below throws, the catch logs it, and no further settings are
                    // applied.
                    m_GridSettingMaster = FenbeNor.CacheManager.CacheManager.GetGridSettings("DepthHeaderGrid");
                    // Header 0 is the one header created in InitializeComponent.
                    DepthHeaderGrid.Headers[0].Configurable = false;
                    DepthHeaderGrid.PattrenHighlightSettings = m_GridSettingMaster.PattrenSettings;
                    DepthHeaderGrid.GridSettings = m_GridSettingMaster.GridHeaderSettings;
                    DepthHeaderGrid.ColumnSettings = m_GridSettingMaster.ColumnSettings;
                    DepthHeaderGrid.EnableLayoutChangeNotification = m_GridSettingMaster.LayoutChangeWarning;
                    DepthHeaderGrid.LayoutChangeWarningCaptionResID = m_GridSettingMaster.WarningMsgCaptionResID;
                    DepthHeaderGrid.LayoutChangeWarningResID = m_GridSettingMaster.WarningMsgResID;
                    DepthHeaderGrid.ToolTipFieldList = m_GridSettingMaster.TooltipFields;
                    DepthHeaderGrid.EnableToolTip = m_GridSettingMaster.EnableToolTip;
                    DepthHeaderGrid.EnableBaloonToolTip = m_GridSettingMaster.EnableBaloonToolTip;
                    DepthHeaderGrid.SearchField = m_GridSettingMaster.SearchField;
                    DepthHeaderGrid.SearchType = m_GridSettingMaster.SearchType;
                    DepthHeaderGrid.MatchType = m_GridSettingMaster.MatchType;

                    // Application-wide fonts are used only when both the row font and the header
                    // font are set; otherwise both fonts come from this grid's own settings.
                    if (FenbeNor.CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null && FenbeNor.CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                    {
                        foreach (var Header in this.DepthHeaderGrid.Headers)
                        {
                            Header.Appearance.RowFont = FenbeNor.CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                            Header.Appearance.ColumnCaptionFont = FenbeNor.CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                        }
                    }
                    else
                    {
                        foreach (var Header in this.DepthHeaderGrid.Headers)
                        {
                            Header.Appearance.RowFont = m_GridSettingMaster.GridFont;
                            Header.Appearance.ColumnCaptionFont = m_GridSettingMaster.GridHeaderFont;
                        }
                    }
                    // The grid's own font always comes from the grid settings, even when the
                    // headers took the application-wide fonts above.
                    this.DepthHeaderGrid.Font = m_GridSettingMaster.GridFont;
                    // The selection colour is application-wide, taken from the cached colour
                    // settings rather than from this grid's settings.
                    this.DepthHeaderGrid.Selection.Color = FenbeNor.CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;
                    // This overrides the designer value of true, so zero values are hidden in this
                    // grid.
                    DepthHeaderGrid.ShowZeroValue = false;
                    DepthHeaderGrid.ShowNegative = m_GridSettingMaster.ShowNegative;
                    DepthHeaderGrid.HeaderAutoStrech = m_GridSettingMaster.HeaderAutoStrech;
                    // UpdateHeaderSettings runs last, after every header and grid value above has
                    // been assigned.
                    DepthHeaderGrid.UpdateHeaderSettings();
                }
            }
            catch (Exception ex)
            {
                // A failure is only logged, so the grid keeps whatever settings were assigned
                // before the line that threw.
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                // Every setting has already been copied onto the grid by this point, so the master
                // is released even when loading fails partway.
                m_GridSettingMaster = null;
            }
        }

        private void Depth_Refresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Refresh reads the picker's current row rather than a stored one, so with nothing
                // picked it changes nothing and raises no event.
                ObjSelected = ScriptSearch.GetSelectedRow();
                if (ObjSelected != null)
                {
                    if (ObjSymbol != null)
                    {
                        // A new list is built on every load, so the grid always holds at most one
                        // row: the instrument that was last loaded.
                        ObjSymbol = new ThreadSafeBindingList<InstrumentMaster>();
                        // Refresh looks the instrument up by UniqueSymbol, as a picker change
                        // does, so both paths put the same row in the grid for the same pick.
                        // A key missing from GetInstrumentMaster throws, and the catch below
                        // only logs it.
                        ObjSymbol.Add(FenbeNor.CacheManager.CacheManager.GetInstrumentMaster[ObjSelected.StockItemData.UniqueSymbol]);
                        // Binding ObjSymbol replaces any list set through m_DepthData, until that
                        // property is assigned again.
                        DepthHeaderGrid.DataSource = ObjSymbol;
                    }

                    if (OnRefreshButtonClicked != null)
                    {
                        // The event is raised after the grid is rebound, so the new row is already
                        // in place when listeners run.
                        OnRefreshButtonClicked.Invoke(ObjSelected.StockItemData.Exchange_Product, ObjSelected.StockItemData.UniqueSymbol);
                    }

                    if (ScriptSearch.OldEditValue != null)
                    {
                        // The same guard as in ScriptSearch_EditValueChanged: writing EditValue
                        // re-enters that handler, and the flag keeps it from reloading the grid
                        // and raising OnRefreshButtonClicked again.
                        _fireRefreshEvent = false;
                        ScriptSearch.EditValue = ScriptSearch.OldEditValue;
                        _fireRefreshEvent = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed lookup ends up here, so OnRefreshButtonClicked is not raised and the
                // old picker value is not written back.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// The argument is not used; the picker text is taken from
        /// CacheManager.MarketWatchSelectedItem. When that value is null, nothing changes.
        /// </summary>
        public void FillSelectedRow(InstrumentMaster ObjInsMaster)
        {
            if (FenbeNor.CacheManager.CacheManager.MarketWatchSelectedItem != null)
            {
                // The picker text is set from ExchangeSymbol, while loads are keyed by the
                // UniqueSymbol of the picker's selected row.
                ScriptSearch.Text = FenbeNor.CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.ExchangeSymbol;
            }
        }

        /// <summary>
        /// Stays true except during the short write-backs in this handler and in
        /// Depth_Refresh_Click. While it is false, a picker change neither reloads the grid nor
        /// raises OnRefreshButtonClicked.
        /// </summary>
        bool _fireRefreshEvent = true;
        private void ScriptSearch_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (_fireRefreshEvent)
                {
                    ObjSelected = ScriptSearch.GetSelectedRow();
                    if (ObjSelected != null)
                    {
                        if (ObjSymbol != null)
                        {
                            ObjSymbol = new ThreadSafeBindingList<InstrumentMaster>();
                            // This lookup is keyed by UniqueSymbol. A missing key throws, and the
                            // catch only logs it, so the grid keeps its old row and the event
                            // below is not raised.
                            ObjSymbol.Add(FenbeNor.CacheManager.CacheManager.GetInstrumentMaster[ObjSelected.StockItemData.UniqueSymbol]);
                            DepthHeaderGrid.DataSource = ObjSymbol;
                        }

                        if (OnRefreshButtonClicked != null)
                        {
                            OnRefreshButtonClicked.Invoke(ObjSelected.StockItemData.Exchange_Product, ObjSelected.StockItemData.UniqueSymbol);
                        }
                    }
                    // ObjSelected is cleared after each picker change, so it holds a value only
                    // briefly, during this handler or Depth_Refresh_Click.
                    ObjSelected = null;
                }
                // Only a change that clears the picker (new value null, old value set) is undone,
                // so the picker never stays empty once a security has been shown.
                if (ScriptSearch.OldEditValue != null && ScriptSearch.EditValue == null && ScriptSearch.OldEditValue != ScriptSearch.EditValue)
                {
                    // The flag is lowered around the write-back because it re-enters this handler;
                    // without it, restoring the old value would reload the grid and raise
                    // OnRefreshButtonClicked a second time.
                    _fireRefreshEvent = false;
                    // Trace: the picker held X and the user clears it, so EditValue is null and
                    // OldEditValue is X. Writing X back re-enters this handler with the flag
                    // false, which skips the load, and the restore check fails there because
                    // EditValue is X again.
                    ScriptSearch.EditValue = ScriptSearch.OldEditValue;
                    _fireRefreshEvent = true;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// A null row 0 shows the scrip message; a row whose DataObject is null shows the
        /// depth-level message. In both cases no event is raised.
        /// </summary>
        private void btnDepthBuy_Click(object sender, EventArgs e)
        {
            // Only row 0 is read, because the grid is given one instrument at a time.
            // DepthSelectedItem is overwritten with that row here, so a row chosen earlier through
            // SelectionChanged does not carry over.
            if (DepthHeaderGrid.Rows[0] != null)
            {
                // The cast expects an InstrumentMaster, which is what the lists bound by this
                // control hold.
                FenbeNor.CacheManager.CacheManager.DepthSelectedItem = (InstrumentMaster)DepthHeaderGrid.Rows[0].DataObject;
                if (FenbeNor.CacheManager.CacheManager.DepthSelectedItem != null)
                {
                    if (OnBuyButtonClicked != null)
                    {
                        // The Buy button is forwarded as the sender as it is, not this control.
                        OnBuyButtonClicked.Invoke(sender, "BUY");
                    }
                }
                else
                {
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Please select the Depth Level", "Depth Selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Please select The Scrip", "Market Depth", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDepthSell_Click(object sender, EventArgs e)
        {
            // This mirrors btnDepthBuy_Click: row 0 becomes DepthSelectedItem, and
            // OnSellButtonClicked is raised with "SELL".
            if (DepthHeaderGrid.Rows[0] != null)
            {
                FenbeNor.CacheManager.CacheManager.DepthSelectedItem = (InstrumentMaster)DepthHeaderGrid.Rows[0].DataObject;
                if (FenbeNor.CacheManager.CacheManager.DepthSelectedItem != null)
                {
                    if (OnSellButtonClicked != null)
                    {
                        OnSellButtonClicked.Invoke(sender, "SELL");
                    }
                }
                else
                {
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Please select the Depth Level", "Depth Selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, "Please select The Scrip", "Market Depth", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes to the same shared DepthSelectedItem that Buy and Sell later overwrite with row
        /// 0.
        /// </summary>
        private void DepthHeaderGrid_SelectionChanged(object sender, GridRowEventArgs e)
        {
            Row tmp = null;
            tmp = e.Row;
            // e.Row is dereferenced without a check, so this handler relies on the grid always
            // passing a row.
            FenbeNor.CacheManager.CacheManager.DepthSelectedItem = (InstrumentMaster)tmp.DataObject;
        }

        private void cmbLinkColor_EditValueChanged(object sender, EventArgs e)
        {
            // When a link colour other than "None" is chosen, the security picker and Refresh are
            // disabled, so the shown security is then set only from outside, through
            // FillSelectedRow or m_DepthData.
            if (string.IsNullOrEmpty(LinkWindows.Text) || LinkWindows.Text == "None")
            {
                // Item 1 wraps ScriptSearch and item 3 wraps Depth_Refresh, as set in
                // InitializeComponent. LinkWindows is cmbLinkColor, so the text tested above is
                // the link editor's own display text.
                layoutControlItem1.Control.Enabled = true;
                layoutControlItem3.Control.Enabled = true;
            }
            else
            {
                layoutControlItem1.Control.Enabled = false;
                layoutControlItem3.Control.Enabled = false;
            }
        }

        /// <summary>
        /// Returns cmbLinkColor itself, so a host that sets its value drives the enable and disable
        /// logic in cmbLinkColor_EditValueChanged.
        /// </summary>
        public TxLinkControl LinkWindows
        {
            get { return cmbLinkColor; }
        }

        /// <summary>
        /// CacheManager.DisposeAllChilds runs on every call, including the finalizer path where
        /// disposing is false, before the designer components are disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            FenbeNor.CacheManager.CacheManager.DisposeAllChilds(this);
            // The three CommandButtons are constructed with components, the designer container
            // that is disposed here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer code: builds one grid header with seven placeholder columns, each 60 pixels
        /// wide. It lays out the picker, Refresh, Buy, Sell and the link-colour editor in one row
        /// above the grid. It wires the picker, Refresh and link-colour events here, while Buy,
        /// Sell and SelectionChanged are wired in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Dapfor.Net.Ui.Header header1 = new Dapfor.Net.Ui.Header();
            Dapfor.Net.Ui.Column column1 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column2 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column3 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column4 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column5 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column6 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column7 = new Dapfor.Net.Ui.Column();
            this.txLayoutControl1 = new TxLayoutControl();
            this.btnDepthSell = new CommandButton(this.components);
            this.btnDepthBuy = new CommandButton(this.components);
            this.cmbLinkColor = new TxLinkControl();
            this.ScriptSearch = new TxScriptSearch();
            this.Depth_Refresh = new CommandButton(this.components);
            this.DepthHeaderGrid = new TxGrid();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLinkColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DepthHeaderGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.btnDepthSell);
            this.txLayoutControl1.Controls.Add(this.btnDepthBuy);
            this.txLayoutControl1.Controls.Add(this.cmbLinkColor);
            this.txLayoutControl1.Controls.Add(this.ScriptSearch);
            this.txLayoutControl1.Controls.Add(this.Depth_Refresh);
            this.txLayoutControl1.Controls.Add(this.DepthHeaderGrid);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(314, 136, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(425, 83);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // btnDepthSell
            // 
            this.btnDepthSell.Location = new System.Drawing.Point(345, 2);
            this.btnDepthSell.Name = "btnDepthSell";
            this.btnDepthSell.Size = new System.Drawing.Size(24, 20);
            this.btnDepthSell.StyleController = this.txLayoutControl1;
            this.btnDepthSell.TabIndex = 9;
            // 
            // btnDepthBuy
            // 
            this.btnDepthBuy.Location = new System.Drawing.Point(319, 2);
            this.btnDepthBuy.Name = "btnDepthBuy";
            this.btnDepthBuy.Size = new System.Drawing.Size(22, 20);
            this.btnDepthBuy.StyleController = this.txLayoutControl1;
            this.btnDepthBuy.TabIndex = 8;
            // 
            // cmbLinkColor
            // 
            this.cmbLinkColor.EditValue = System.Drawing.Color.White;
            this.cmbLinkColor.Location = new System.Drawing.Point(373, 2);
            this.cmbLinkColor.Name = "cmbLinkColor";
            this.cmbLinkColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbLinkColor.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            this.cmbLinkColor.Properties.ShowColorDialog = false;
            this.cmbLinkColor.Properties.ShowCustomColors = false;
            this.cmbLinkColor.Properties.ShowSystemColors = false;
            this.cmbLinkColor.Size = new System.Drawing.Size(50, 20);
            this.cmbLinkColor.StyleController = this.txLayoutControl1;
            this.cmbLinkColor.TabIndex = 7;
            this.cmbLinkColor.EditValueChanged += new System.EventHandler(this.cmbLinkColor_EditValueChanged);
            // 
            // ScriptSearch
            // 
            this.ScriptSearch.EnableAutoFocus = true;
            this.ScriptSearch.Location = new System.Drawing.Point(72, 2);
            this.ScriptSearch.Name = "ScriptSearch";
            this.ScriptSearch.Size = new System.Drawing.Size(190, 20);
            this.ScriptSearch.StyleController = this.txLayoutControl1;
            this.ScriptSearch.TabIndex = 6;
            this.ScriptSearch.EditValueChanged += new System.EventHandler(this.ScriptSearch_EditValueChanged);
            // 
            // Depth_Refresh
            // 
            this.Depth_Refresh.Location = new System.Drawing.Point(266, 2);
            this.Depth_Refresh.Name = "Depth_Refresh";
            this.Depth_Refresh.Size = new System.Drawing.Size(49, 22);
            this.Depth_Refresh.StyleController = this.txLayoutControl1;
            this.Depth_Refresh.TabIndex = 5;
            this.Depth_Refresh.Text = "Refresh";
            this.Depth_Refresh.Click += new System.EventHandler(this.Depth_Refresh_Click);
            // 
            // DepthHeaderGrid
            // 
            this.DepthHeaderGrid.Appearance.HorizontalLines = true;
            this.DepthHeaderGrid.Appearance.VerticalLines = true;
            this.DepthHeaderGrid.DataConnection.AllowEdit = false;
            this.DepthHeaderGrid.DataConnection.AllowNew = false;
            this.DepthHeaderGrid.EnableBaloonToolTip = true;
            this.DepthHeaderGrid.EnableLayoutChangeNotification = false;
            this.DepthHeaderGrid.EnableOneTimeSort = false;
            this.DepthHeaderGrid.EnablePattrenNotification = false;
            this.DepthHeaderGrid.EnableToolTip = false;
            this.DepthHeaderGrid.ExportFieldDelimiter = ",";
            this.DepthHeaderGrid.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Row;
            column1.Id = "Column 1";
            column1.Name = "Column 1";
            column1.Width = 60;
            column2.Id = "Column 2";
            column2.Name = "Column 2";
            column2.Width = 60;
            column3.Id = "Column 3";
            column3.Name = "Column 3";
            column3.Width = 60;
            column4.Id = "Column 4";
            column4.Name = "Column 4";
            column4.Width = 60;
            column5.Id = "Column 5";
            column5.Name = "Column 5";
            column5.Width = 60;
            column6.Id = "Column 6";
            column6.Name = "Column 6";
            column6.Width = 60;
            column7.Id = "Column 7";
            column7.Name = "Column 7";
            column7.Width = 60;
            header1.Columns.Add(column1);
            header1.Columns.Add(column2);
            header1.Columns.Add(column3);
            header1.Columns.Add(column4);
            header1.Columns.Add(column5);
            header1.Columns.Add(column6);
            header1.Columns.Add(column7);
            this.DepthHeaderGrid.Headers.Add(header1);
            this.DepthHeaderGrid.HideHeaderMenu = false;
            this.DepthHeaderGrid.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.HideAlways;
            this.DepthHeaderGrid.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Row;
            this.DepthHeaderGrid.Highlighting.Enabled = false;
            this.DepthHeaderGrid.Highlighting.Fading = false;
            this.DepthHeaderGrid.LayoutChanged = false;
            this.DepthHeaderGrid.LayoutChangeWarningCaptionResID = null;
            this.DepthHeaderGrid.LayoutChangeWarningResID = null;
            this.DepthHeaderGrid.LayoutFilePath = null;
            this.DepthHeaderGrid.Location = new System.Drawing.Point(2, 28);
            this.DepthHeaderGrid.MatchType = FenbeNor.ObjectFactory.SearchMatchType.StartsWith;
            this.DepthHeaderGrid.Name = "DepthHeaderGrid";
            this.DepthHeaderGrid.NotifyRowChange = false;
            this.DepthHeaderGrid.RegularExpression = null;
            this.DepthHeaderGrid.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.DepthHeaderGrid.SearchField = null;
            this.DepthHeaderGrid.ShowNegative = true;
            this.DepthHeaderGrid.ShowZeroValue = true;
            this.DepthHeaderGrid.Size = new System.Drawing.Size(421, 53);
            this.DepthHeaderGrid.TabIndex = 1;
            this.DepthHeaderGrid.Text = "txGrid1";
            this.DepthHeaderGrid.Threadsafety.AsynchronousUpdates = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem1,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(425, 83);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.DepthHeaderGrid;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(425, 57);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.Depth_Refresh;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(264, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(53, 26);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.ScriptSearch;
            this.layoutControlItem1.CustomizationFormText = "Select Symbol";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(264, 26);
            this.layoutControlItem1.Text = "Select Symbol";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(66, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.cmbLinkColor;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(371, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(54, 26);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.btnDepthBuy;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(317, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(26, 26);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.btnDepthSell;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(343, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(28, 26);
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // MarketDepthHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "MarketDepthHeader";
            this.Size = new System.Drawing.Size(425, 83);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbLinkColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DepthHeaderGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
