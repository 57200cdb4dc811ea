/*
 * Hosts the header strip of an option chain view: a symbol search box, an expiry date lookup, a
 * refresh button and a grid that shows the chosen instrument. Choosing a symbol refills the expiry
 * list from the cached option chain map and selects its first entry. It then raises events that
 * carry an "exchange product~unique symbol" key and the expiry as yyyyMMdd. Changing the expiry or
 * pressing refresh raises the same refresh event, and before that OnValueChange gets the search
 * box's previous value. ObjSelected is shared scratch state that each handler re-reads from the
 * search box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using Dapfor.Net.Ui;
using Dapfor.Net.Theming;
using Dapfor.Net.Data;
using FenbeNor.Utilities;

using FenbeNor.BaseControls.Controls;

using FenbeNor.VersionControler;
using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using FenbeNor.ResourceManager;
namespace FenbeNor.BaseUI.Common
{
    /// <summary>
    /// This user control class is the header of the option chain:
    /// it lets the user pick a symbol and an expiry date and shows the selected instrument
    /// </summary>
    public partial class OptionChainHeader : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// BindingsList Grid data
        /// </summary>
        private ThreadSafeBindingList<InstrumentMaster> ObjSymbol = new ThreadSafeBindingList<InstrumentMaster>();
        /// <summary>
        /// Display strings for the ExpDate lookup. PopulateExpDateDeatils fills the list,
        /// SetExpDate binds it, and ClearHeaderGrid empties this same instance, so a list assigned
        /// through the setter is the one later cleared and refilled.
        /// </summary>
        private BindingList<string> m_ExpDateList = new BindingList<string>();
        public BindingList<string> ExpDateList
        {
            get { return m_ExpDateList; }
            set { m_ExpDateList = value; }
        }
        /// <summary>
        /// Replaces whatever list the grid held, including the one-element list that the refresh
        /// path builds.
        /// </summary>
        public void SetDataSource(ThreadSafeBindingList<InstrumentMaster> objInst)
        {
            OptionChainHeaderGrid.DataSource = objInst;
        }
        /// <summary>
        /// Called before every expiry refill, and when the search box has no selected row.
        /// </summary>
        public void ClearHeaderGrid()
        {
            OptionChainHeaderGrid.DataSource = null;
            m_ExpDateList.Clear();
        }
        /// <summary>
        /// Reapplies the popup settings, binds the list and selects its first entry. When EditValue
        /// changes, ExpDate_EditValueChanged runs and may raise OnValueChange and
        /// OnRefreshButtonClicked. With an empty list, EditValue is left as it was.
        /// </summary>
        public void SetExpDate()
        {
            BindControl();
            ExpDate.Properties.DataSource = m_ExpDateList;
            if (m_ExpDateList.Count > 0)
            {
                ExpDate.EditValue = m_ExpDateList[0];
            }
        }
        /// <summary>
        /// Setting EditValue runs ScriptSearch_EditValueChanged if the value differs. The refresh
        /// path below then runs directly, even when the symbol was already selected.
        /// </summary>
        public void SetInstDeatils(InstrumentMaster InstDetails)
        {
            ScriptSearch.EditValue = InstDetails.StockItemData.UniqueSymbol;
            Depth_Refresh_Click(new object(), EventArgs.Empty);
        }

        BindingList<InstrumentMaster> DepthData = new BindingList<InstrumentMaster>(); 
        #region Constructor
        public OptionChainHeader()
        {
            // Any failure during construction is caught without logging, so the control can end up
            // only partly set up.
            try
            {
                InitializeComponent();
                // Everything below runs only outside design mode: loading the grid layout and
                // settings, binding the search box and setting up the refresh button image.
                if (!this.DesignMode)
                {
                    LoadHeader();
                    // Binds the search box with the field names "DisplayName" and "UniqueSymbol";
                    // SetInstDeatils writes a UniqueSymbol value into its EditValue.
                    this.ScriptSearch.BindControl("DisplayName", "UniqueSymbol");

                    Image bmpRefresh;
                    bmpRefresh = CacheManager.CacheManager.GridImageResource.GetImage("refresh");
                    Depth_Refresh.ShowToolTips = true;
                    Depth_Refresh.ToolTip = "Refresh";
                    Depth_Refresh.Image = bmpRefresh;
                    Depth_Refresh.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
                    Depth_Refresh.Text = "";

                    Image bmSubscribeAll, bmpUnSubscribeAll;
                    bmSubscribeAll = CacheManager.CacheManager.GridImageResource.GetImage("nav_redo_green");
                    bmpUnSubscribeAll = CacheManager.CacheManager.GridImageResource.GetImage("nav_up_red");

                    // Removing the handler before adding it keeps exactly one subscription if this
                    // code runs again.
                    OptionChainHeaderGrid.SelectionChanged -= new EventHandler<GridRowEventArgs>(DepthHeaderGrid_SelectionChanged);
                    OptionChainHeaderGrid.SelectionChanged += new EventHandler<GridRowEventArgs>(DepthHeaderGrid_SelectionChanged);
                }
            }
            catch 
            {
            }
        }
        #endregion

        #region Grid Header Settings
        /// <summary>
        /// To set the grid header caption and other properties such as font , fore and back colors for 
        /// cells and columns
        /// </summary>
        private void LoadHeader()
        {
            try
            {
                // If the English resource file is absent, the whole load is skipped and the
                // designer defaults stay.
                if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\CFG\\Language\\English.Resources"))
                {
                    Manager r = new Manager();
                    r.ResourceManager(ResourceTypes.ResourceTable, "English", "en-US", System.Windows.Forms.Application.StartupPath + "\\CFG\\Language\\");
                    // The saved column layout is restored first, and the cached settings below are
                    // applied after it.
                    OptionChainHeaderGrid.RestoreLayout(System.Windows.Forms.Application.StartupPath + "\\CFG\\Layout\\OptionChainHeaderGrid.xml", null);


                    m_GridSettingMaster = CacheManager.CacheManager.GetGridSettings("OptionChain_Header");

                    // Set after RestoreLayout, so the header stays non-configurable whatever the
                    // layout file held.
                    OptionChainHeaderGrid.Headers[0].Configurable = false;

                    OptionChainHeaderGrid.PattrenHighlightSettings = m_GridSettingMaster.PattrenSettings;
                    OptionChainHeaderGrid.GridSettings = m_GridSettingMaster.GridHeaderSettings;
                    OptionChainHeaderGrid.ColumnSettings = m_GridSettingMaster.ColumnSettings;
                    OptionChainHeaderGrid.LayoutChanged = m_GridSettingMaster.LayoutChangeWarning;
                    OptionChainHeaderGrid.LayoutFilePath = m_GridSettingMaster.LayoutFileName;

                    OptionChainHeaderGrid.LayoutChangeWarningCaptionResID = m_GridSettingMaster.WarningMsgCaptionResID;
                    OptionChainHeaderGrid.LayoutChangeWarningResID = m_GridSettingMaster.WarningMsgResID;
                    OptionChainHeaderGrid.ToolTipFieldList = m_GridSettingMaster.TooltipFields;
                    OptionChainHeaderGrid.EnableToolTip = m_GridSettingMaster.EnableToolTip;
                    OptionChainHeaderGrid.EnableBaloonToolTip = m_GridSettingMaster.EnableBaloonToolTip;

                    OptionChainHeaderGrid.SearchField = m_GridSettingMaster.SearchField;
                    OptionChainHeaderGrid.SearchType = m_GridSettingMaster.SearchType;
                    OptionChainHeaderGrid.MatchType = m_GridSettingMaster.MatchType;
                    OptionChainHeaderGrid.Headers[0].StretchMode = ColumnStretchMode.Sum;

                    // Application-wide fonts are used only when both the row font and the header
                    // font are set. Otherwise every header takes its fonts from the cached grid
                    // settings.
                    if (FenbeNor.CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null && FenbeNor.CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                    {
                        foreach (Header pheader in OptionChainHeaderGrid.Headers)
                        {
                            pheader.Appearance.RowFont = (Font)FenbeNor.CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                            pheader.Appearance.ColumnCaptionFont = (Font)FenbeNor.CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                        }                        
                    }
                    else
                    {
                        foreach (Header pheader in this.OptionChainHeaderGrid.Headers)
                        {
                            pheader.Appearance.RowFont = (Font)this.m_GridSettingMaster.GridFont;
                            pheader.Appearance.ColumnCaptionFont = (Font)this.m_GridSettingMaster.GridHeaderFont;
                        }
                    }


                    // The grid's own font always comes from the grid settings. Zero values are
                    // hidden here, whatever ShowZeroValue the designer set.
                    this.OptionChainHeaderGrid.Font = (Font)this.m_GridSettingMaster.GridFont;
                    this.OptionChainHeaderGrid.Selection.Color = this.m_GridSettingMaster.HighlightColor;
                    this.OptionChainHeaderGrid.ShowZeroValue = false;
                    this.OptionChainHeaderGrid.ShowNegative = this.m_GridSettingMaster.ShowNegative;
                    this.OptionChainHeaderGrid.HeaderAutoStrech = this.m_GridSettingMaster.HeaderAutoStrech;
                    // Called only after every property above has been assigned.
                    this.OptionChainHeaderGrid.UpdateHeaderSettings();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                // The settings object is dropped even on failure. A null result from
                // GetGridSettings surfaces as an exception that the catch above logs.
                m_GridSettingMaster = null;
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// ObjSelected is re-read from the search box at the start of each handler. ObjIdxSelected
        /// holds the instrument cached under the exchange symbol of an "IDF" row.
        /// </summary>
        InstrumentMaster ObjSelected, ObjIdxSelected;
        void cmbSymbol_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                ObjSelected = ScriptSearch.GetSelectedRow();
                if (ObjSelected != null)
                {
                    if (OnScriptComboSelctChanged != null)
                        OnScriptComboSelctChanged(ObjSelected, e);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Builds a new one-element list from the cache entry for the selected unique symbol, so
        /// the grid shows the cached instrument rather than the search row. It then raises the
        /// refresh event. Nothing happens when the search box has no selected row.
        /// </summary>
        private void Depth_Refresh_Click(object sender, System.EventArgs e)
        {
            try
            {
                ObjSelected = ScriptSearch.GetSelectedRow();
                if (ObjSelected != null)
                {
                    if (ObjSymbol != null)
                    {
                        ObjSymbol = new ThreadSafeBindingList<InstrumentMaster>();
                        ObjSymbol.Add(CacheManager.CacheManager.GetInstrumentMaster[ObjSelected.StockItemData.UniqueSymbol]);
                        OptionChainHeaderGrid.DataSource = ObjSymbol;
                    }
                    if (OnRefreshButtonClicked != null)
                    {
                        // For example, a product "A" with a symbol "B" gives the key "A~B".
                        string strExDateParam = ObjSelected.StockItemData.Exchange_Product + "~" + ObjSelected.StockItemData.UniqueSymbol;
                        string strExDate = null;
                        if (ExpDate.EditValue != null)
                        {
                            // The dd-MMM-yyyy display text is parsed with the current culture and
                            // rewritten as yyyyMMdd.
                            strExDate = Convert.ToDateTime(ExpDate.EditValue.ToString()).ToString("yyyyMMdd");
                        }
                        else
                        {
                            // With no expiry selected, today's date is sent in the same yyyyMMdd
                            // form.
                            strExDate = DateTime.Parse(DateTime.Now.ToString()).ToString("yyyyMMdd");
                        }
                        OnRefreshButtonClicked(strExDateParam, strExDate);
                    }
                }
            }
            catch(Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

       /// <summary>
       /// If the symbol has no entry in the option chain map, the method returns after clearing,
       /// leaving the list empty and ExpDate's value untouched. Each inner key that parses to a
       /// nonzero number is treated as a server date: it is converted to local time and shown as
       /// dd-MMM-yyyy. Keys that don't parse, or are "0", are added as they stand. The map's
       /// enumeration order decides which entry SetExpDate selects first.
       /// </summary>
       public void PopulateExpDateDeatils(InstrumentMaster piSelectedInstrument)
        {
            ClearHeaderGrid();

            if (!CacheManager.CacheManager.OptionChainMap.ContainsKey(piSelectedInstrument.StockItemData.UniqueSymbol))
                return;

            foreach (var ExpDate in CacheManager.CacheManager.OptionChainMap[piSelectedInstrument.StockItemData.UniqueSymbol])
            {
                long ExpDateTime = 0;
                long.TryParse(ExpDate.Key, out ExpDateTime);
                if (ExpDateTime != 0)
                    m_ExpDateList.Add(CacheManager.CacheManager.ConvertServerDateToLocal(ExpDateTime, "yyyyMMdd").ToString("dd-MMM-yyyy"));
                else
                    m_ExpDateList.Add(ExpDate.Key);
            }
            SetExpDate();
        }
        public void FillSelectedRow(InstrumentMaster ObjInsMaster)
        {
            // Copies the market watch's cached selection into the search text; nothing changes
            // when there is none.
            if (CacheManager.CacheManager.MarketWatchSelectedItem != null)
                ScriptSearch.Text = CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.ExchangeSymbol;
        }

        /// <summary>
        /// Runs when the search selection changes. The order matters: first the owner is notified,
        /// then OnValueChange gets the previous search value with the expiry still shown, and only
        /// then are the expiries reloaded for the new symbol.
        /// </summary>
        void ScriptSearch_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                ObjSelected = ScriptSearch.GetSelectedRow();
                if (ObjSelected != null)
                {                    
                    if (OnScriptSearchEditValueChanged != null)
                    {
                        OnScriptSearchEditValueChanged(sender, e);
                    }
                    // Worked out before the reload, so it reflects the previous symbol's selected
                    // expiry.
                    string strExDate = null;
                    if (ExpDate.EditValue != null)
                    {
                        strExDate = Convert.ToDateTime(ExpDate.EditValue.ToString()).ToString("yyyyMMdd");
                    }
                    else
                    {
                        strExDate = DateTime.Parse(DateTime.Now.ToString()).ToString("yyyyMMdd");
                    }
                    if (ScriptSearch.OldEditValue != null && OnValueChange != null && ScriptSearch.OldEditValue != null)
                    {
                        OnValueChange(ScriptSearch.OldEditValue.ToString(), strExDate);
                    }                    
                    // Through SetExpDate this can also run ExpDate_EditValueChanged, which raises
                    // events with the new symbol already selected.
                    PopulateExpDateDeatils(ObjSelected);
                    // Worked out again after the reload, so it is now the new list's first expiry,
                    // or today's date if the list is empty.
                    if (ExpDate.EditValue != null)
                    {
                        strExDate = Convert.ToDateTime(ExpDate.EditValue.ToString()).ToString("yyyyMMdd");
                    }
                    else
                    {
                        strExDate = DateTime.Parse(DateTime.Now.ToString()).ToString("yyyyMMdd");
                    }
                    if (OnRefreshButtonClicked != null)
                    {
                        // For "IDF" rows, expiries come from the instrument cached under the row's
                        // ExchangeSymbol. The search box then switches to that symbol, and this
                        // handler runs again if the value differs.
                        if (ObjSelected.StockItemData.DerivativeType == "IDF")
                        {
                            ObjIdxSelected = CacheManager.CacheManager.GetInstrumentMaster[ObjSelected.StockItemData.ExchangeSymbol];
                            PopulateExpDateDeatils(ObjIdxSelected);
                            ScriptSearch.EditValue = ObjSelected.StockItemData.ExchangeSymbol;
                        }
                        else
                        {
                            PopulateExpDateDeatils(ObjSelected);
                        }
                        // The key uses ObjSelected, the row read at entry, and strExDate is the
                        // one worked out before this branch.
                        string strExDateParam = ObjSelected.StockItemData.Exchange_Product + "~" + ObjSelected.StockItemData.UniqueSymbol;                      
                        OnRefreshButtonClicked(strExDateParam, strExDate);
                    }
                    
                    
                }
                else
                {
                    // With no selected row, the grid and expiry list are emptied and the owner is
                    // told through OnClearGridData.
                    ClearHeaderGrid();
                    if (OnClearGridData != null)
                    {
                        OnClearGridData(null, EventArgs.Empty);
                    }
                }
                // Cleared after every run; the other handlers don't depend on it, since each reads
                // it again first.
                ObjSelected = null;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

        }


        /// <summary>
        /// Sets up the expiry popup with no header or footer, a hidden text editor so values are
        /// picked only from the popup, and popup search on column 0. ForceInitialize applies these
        /// settings immediately.
        /// </summary>
        public void BindControl()
        {
            ExpDate.Properties.NullText = string.Empty;
            ExpDate.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            ExpDate.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
            ExpDate.Properties.PopupWidth = 0;
            ExpDate.Properties.ShowFooter = false;
            ExpDate.Properties.ShowHeader = false;
            ExpDate.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
            ExpDate.Properties.AutoSearchColumnIndex = 0;
            ExpDate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            ExpDate.Properties.ForceInitialize();
        }
        /// <summary>
        /// Stores the selected row's object in CacheManager.DepthSelectedItem. The cast assumes the
        /// grid is bound to InstrumentMaster rows, and nothing here catches a failure.
        /// </summary>
        private void DepthHeaderGrid_SelectionChanged(object sender, GridRowEventArgs e)
        {
            Row obRow = null;
            obRow = e.Row;
            CacheManager.CacheManager.DepthSelectedItem = ((InstrumentMaster)obRow.DataObject);
        }

        #endregion

        #region to create events

        /// <summary>
        /// Receives the "product~symbol" key and the expiry as yyyyMMdd.
        /// </summary>
        public event AddButtonClick OnRefreshButtonClicked;
        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            if (CacheManager.CacheManager.CurrentTheme != null)
            {
                if (this.OptionChainHeaderGrid.Theme.Name != CacheManager.CacheManager.CurrentTheme.GridThemeName)
                {
                    KnownTheme theme = (KnownTheme)Enum.Parse(typeof(KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                    this.OptionChainHeaderGrid.Theme = Theme.FromKnownTheme(theme);
                }
            }
            else
            {
                this.OptionChainHeaderGrid.Theme = Theme.YellowNight;
            }
        }

        /// <summary>
        /// Receives the search box's previous value and an expiry. Dispose passes the expiry's
        /// display text instead, without converting it.
        /// </summary>
        public event AddButtonClick OnValueChange;
        public event ButtonClick OnScriptComboSelctChanged;
        public event ButtonClick OnScriptSearchEditValueChanged;
        public event ButtonClick OnClearGridData;

        /// <summary>
        /// Acts only when both a symbol and an expiry are selected. It raises OnValueChange with
        /// the previous search value, then the refresh event with the current symbol's key and the
        /// new expiry.
        /// </summary>
        void ExpDate_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                ObjSelected = ScriptSearch.GetSelectedRow();
                if (ObjSelected != null && ExpDate.EditValue != null)
                {
                    string strExDate = null;
                    if (ExpDate.EditValue != null)
                    {
                        strExDate = Convert.ToDateTime(ExpDate.EditValue.ToString()).ToString("yyyyMMdd");
                    }
                    else
                    {
                        strExDate = DateTime.Parse(DateTime.Now.ToString()).ToString("YYYYMMdd");
                    }
                    if (ScriptSearch.OldEditValue != null && OnValueChange != null)
                    {
                        OnValueChange(ScriptSearch.OldEditValue.ToString(), strExDate);
                    }
                    if (OnRefreshButtonClicked != null)
                    {
                        string strExDateParam = ObjSelected.StockItemData.Exchange_Product + "~" + ObjSelected.StockItemData.UniqueSymbol;
                        OnRefreshButtonClicked(strExDateParam, strExDate);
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
        /// Filled and used only while LoadHeader runs, and reset to null when it ends.
        /// </summary>
        GridSettingsMaster m_GridSettingMaster = null;

        /// <summary>
        /// OnValueChange is raised first, while the controls still hold values. The finally block
        /// disposes components and the base class even if a child's Dispose throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (OnValueChange != null && ScriptSearch.EditValue != null && ExpDate.EditValue != null)         
                OnValueChange(ScriptSearch.EditValue.ToString(), ExpDate.EditValue.ToString());
            try
            {
                txLayoutControl1.Dispose();
                layoutControlGroup1.Dispose();
                OptionChainHeaderGrid.Dispose();
                layoutControlItem2.Dispose();
                Depth_Refresh.Dispose();
                layoutControlItem3.Dispose();
                ScriptSearch.Dispose();
                layoutControlItem1.Dispose();
                ScriptSearchView.Dispose();
                ExpDate.Dispose();
                layoutControlItem5.Dispose();
            }
            finally
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
           
        }
    }
}
