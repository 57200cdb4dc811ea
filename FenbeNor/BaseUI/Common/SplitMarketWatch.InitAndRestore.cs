/*
 * Sets up and restores a split market-watch control. InitControls builds the designer components,
 * loads the watch, prepares the rating column and attaches the header, grid, layout and
 * split-panel handlers. OpenMW fills the symbol list either from a sector's trade items or from a
 * saved watch file with its theme and layout, then binds it to the grid and raises
 * LoadScriptHandlers. Grid column and appearance changes set dirty flags in CacheManager and on
 * the grid so the workspace can be saved. Header buy and sell requests pass
 * IsPasswordAuthenticated and a selected-row check before a synthetic menu click goes out through
 * MenuClickedHandlers, while the local book buttons forward the click directly.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using Dapfor.Net.Data;
using System.IO;
using DevExpress.XtraCharts;
using System.Drawing;
using Dapfor.Net.Ui;
using DevExpress.XtraBars;
using DevExpress.Skins;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraGrid;
using FenbeNor.Utilities;
using DevExpress.XtraGrid.Views.Grid;
using FenbeNor.CacheManager;
using FenbeNor.BaseControls.Controls;
namespace FenbeNor.BaseUI.Common
{
    public partial class SplitMarketWatch : DevExpress.XtraEditors.XtraUserControl, FenbeNor.Interfaces.IMarketwatch,IPersistentWidget
    {
        /// <summary>
        /// Runs the designer setup first, since the later steps touch controls it creates. It then
        /// collapses the order-entry group and hides its caption and expand button, loads the watch
        /// and prepares the rating column before any events are wired.
        /// </summary>
        private void InitControls()
        {
            try
            {
                InitializeComponent();
                // The order-entry group starts collapsed with no caption or expand button;
                // LayoutControl_GroupExpandChanged shows both again only while the group is
                // expanded.
                OrderEntry.TextVisible = false;
                OrderEntry.Expanded = false;
                OrderEntry.ExpandButtonVisible = false;
                LoadMarketWatch();
                IntRatings();
                // Each handler is removed before it is added, so running InitControls again still
                // leaves one subscription per event; removing a handler that is not attached does
                // nothing.
                marketWatchHeader1.OnAddButtonClicked -= new AddButtonClick(Header_OnAddButtonClicked);
                marketWatchHeader1.OnAddButtonClicked += new AddButtonClick(Header_OnAddButtonClicked);

                marketWatchHeader1.OnDeleteButtonClicked -= new ButtonClick(Header_OnDeleteButtonClicked);
                marketWatchHeader1.OnDeleteButtonClicked += new ButtonClick(Header_OnDeleteButtonClicked);

                marketWatchHeader1.OnSaveButtonClicked -= new ButtonClick(Header_OnSaveButtonClicked);
                marketWatchHeader1.OnSaveButtonClicked += new ButtonClick(Header_OnSaveButtonClicked);

                marketWatchHeader1.OnLoadButtonClicked -= new ButtonClick(Header_OnLoadButtonClicked);
                marketWatchHeader1.OnLoadButtonClicked += new ButtonClick(Header_OnLoadButtonClicked);

                marketWatchHeader1.OnBuyButtonClicked -= new ButtonClick(Header_OnBuyButtonClicked);
                marketWatchHeader1.OnBuyButtonClicked += new ButtonClick(Header_OnBuyButtonClicked);

                marketWatchHeader1.OnSellButtonClicked -= new ButtonClick(Header_OnSellButtonClicked);
                marketWatchHeader1.OnSellButtonClicked += new ButtonClick(Header_OnSellButtonClicked);

                marketWatchHeader1.OnLocalOrderBookButtonClicked -= new ButtonClick(Header_OnLocalOrderBookButtonClicked);
                marketWatchHeader1.OnLocalOrderBookButtonClicked += new ButtonClick(Header_OnLocalOrderBookButtonClicked);

                marketWatchHeader1.OnLocalTradeBookButtonClicked -= new ButtonClick(Header_OnLocalTradeBookButtonClicked);
                marketWatchHeader1.OnLocalTradeBookButtonClicked += new ButtonClick(Header_OnLocalTradeBookButtonClicked);

                headerOrderBookSettings1.OnExportButtonClicked -= new ButtonClick(OrderBookSettings_OnExportButtonClicked);
                headerOrderBookSettings1.OnExportButtonClicked += new ButtonClick(OrderBookSettings_OnExportButtonClicked);

                headerOrderBookSettings1.OnPrintButtonClicked -= new ButtonClick(OrderBookSettings_OnPrintButtonClicked);
                headerOrderBookSettings1.OnPrintButtonClicked += new ButtonClick(OrderBookSettings_OnPrintButtonClicked);

                MarketWatchGrid.SelectionChanged -= new EventHandler<GridRowEventArgs>(MarketWatchGrid_SelectionChanged);
                MarketWatchGrid.SelectionChanged += new EventHandler<GridRowEventArgs>(MarketWatchGrid_SelectionChanged);

                txLayoutControl1.GroupExpandChanged -= new LayoutGroupEventHandler(LayoutControl_GroupExpandChanged);
                txLayoutControl1.GroupExpandChanged += new LayoutGroupEventHandler(LayoutControl_GroupExpandChanged);

                MarketWatchGrid.MouseDoubleClick -= new System.Windows.Forms.MouseEventHandler(MarketWatchGrid_MouseDoubleClick);
                MarketWatchGrid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(MarketWatchGrid_MouseDoubleClick);

                MarketWatchGrid.MouseMove -= new MouseEventHandler(MarketWatchGrid_MouseMove);
                MarketWatchGrid.MouseMove += new MouseEventHandler(MarketWatchGrid_MouseMove);

                MarketWatchGrid.PaintCell -= new EventHandler<PaintCellEventArgs>(MarketWatchGrid_PaintCell);
                MarketWatchGrid.PaintCell += new EventHandler<PaintCellEventArgs>(MarketWatchGrid_PaintCell);

                // Resets the label to its prefix text only; no count is appended here.
                lblScriptCount.Text = "Script count ";

                marketWatchSplit1.OperationCompleted -= new OperationCompeled(marketWatchSplit1_OperationCompleted);
                marketWatchSplit1.OperationCompleted += new OperationCompeled(marketWatchSplit1_OperationCompleted);

                marketWatchSplit1.TransactionOrderClicked -= new ItemClickEventHandler(marketWatchSplit1_TransactionOrderClicked);
                marketWatchSplit1.TransactionOrderClicked+=new ItemClickEventHandler(marketWatchSplit1_TransactionOrderClicked);

                // The appearance and column events below all go to handlers that only mark the
                // workspace and the grid layout as changed.
                MarketWatchGrid.AppearanceChanged -= new EventHandler<EventArgs>(MarketWatchGrid_AppearanceChanged);
                MarketWatchGrid.AppearanceChanged += new EventHandler<EventArgs>(MarketWatchGrid_AppearanceChanged);

                MarketWatchGrid.ColumnAdded -= new EventHandler<GridColumnEventArgs>(MarketWatchGrid_ColumnAdded);
                MarketWatchGrid.ColumnAdded += new EventHandler<GridColumnEventArgs>(MarketWatchGrid_ColumnAdded);

                MarketWatchGrid.ColumnAppearanceChanged -= new EventHandler<GridColumnEventArgs>(MarketWatchGrid_ColumnAppearanceChanged);
                MarketWatchGrid.ColumnAppearanceChanged += new EventHandler<GridColumnEventArgs>(MarketWatchGrid_ColumnAppearanceChanged);

                MarketWatchGrid.ColumnMoved -= new EventHandler<GridColumnEventArgs>(MarketWatchGrid_ColumnMoved);
                MarketWatchGrid.ColumnMoved += new EventHandler<GridColumnEventArgs>(MarketWatchGrid_ColumnMoved);

                MarketWatchGrid.ColumnRemoved -= new EventHandler<GridColumnEventArgs>(MarketWatchGrid_ColumnRemoved);
                MarketWatchGrid.ColumnRemoved += new EventHandler<GridColumnEventArgs>(MarketWatchGrid_ColumnRemoved);

                MarketWatchGrid.ColumnVisibilityChanged -= new EventHandler<GridColumnEventArgs>(MarketWatchGrid_ColumnVisibilityChanged);
                MarketWatchGrid.ColumnVisibilityChanged += new EventHandler<GridColumnEventArgs>(MarketWatchGrid_ColumnVisibilityChanged);

                MarketWatchGrid.ColumnWidthChanged -= new EventHandler<GridColumnEventArgs>(MarketWatchGrid_ColumnWidthChanged);
                MarketWatchGrid.ColumnWidthChanged += new EventHandler<GridColumnEventArgs>(MarketWatchGrid_ColumnWidthChanged);
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, so the steps after the failing line do
                // not run and the control is left partly wired.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Like the six handlers below it, this only raises two dirty flags: the global
        /// IsWorkSpaceChanged for the whole workspace and the grid's own LayoutChanged. Neither
        /// flag is cleared in this code, so they stay set until something else resets them.
        /// </summary>
        void MarketWatchGrid_ColumnWidthChanged(object sender, GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
            MarketWatchGrid.LayoutChanged = true;
        }

        void MarketWatchGrid_ColumnVisibilityChanged(object sender, GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
            MarketWatchGrid.LayoutChanged = true;
        }

        void MarketWatchGrid_ColumnRemoved(object sender, GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
            MarketWatchGrid.LayoutChanged = true;
        }

        void MarketWatchGrid_ColumnMoved(object sender, GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
            MarketWatchGrid.LayoutChanged = true;
        }

        void MarketWatchGrid_ColumnAppearanceChanged(object sender, GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
            MarketWatchGrid.LayoutChanged = true;
        }

        void MarketWatchGrid_ColumnAdded(object sender, GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
            MarketWatchGrid.LayoutChanged = true;
        }

        void MarketWatchGrid_AppearanceChanged(object sender, EventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
            MarketWatchGrid.LayoutChanged = true;
        }

        public void ProcessShowQuickScriptAdd()
        {
        }

        /// <summary>
        /// WatchName picks the source. A name found in SectorDetails builds the list live from that
        /// sector's items, and any other name reads the saved watch from FileName. FileName is
        /// stored in sMarketwatchFileName in both cases, though the sector branch does not read it.
        /// </summary>
        public void OpenMW(string FileName, string WatchName)
        {
            try
            {
                ObjSymbol.Clear();
                sMarketwatchFileName = FileName;
                if (CacheManager.CacheManager.SectorDetails.ContainsKey(WatchName))
                {
                    IsSectorWatch = true;
                    SectorDetails objSector = CacheManager.CacheManager.SectorDetails[WatchName];
                    IList<string> ExchangeScripts = CacheManager.CacheManager.ExchangeProdTradeItems[objSector.SectorID];
                    // Only items that exist in the instrument master and pass the status and
                    // board-type test are added; items unknown to the master are skipped silently.
                    foreach (string item in ExchangeScripts)
                    {
                        if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(item))
                        {
                            InstrumentMaster objInstrumentMaster = CacheManager.CacheManager.GetInstrumentMaster[item];
                            if (objInstrumentMaster.StockItemData.Status == "A" && (objInstrumentMaster.StockItemData.BoardType == "NR" || objInstrumentMaster.StockItemData.BoardType == "CR"))
                            {
                                ObjSymbol.Add(objInstrumentMaster);
                            }
                        }
                    }
                }
                else
                {
                    if (ObjSymbol != null)
                        ObjSymbol.Clear();
                    else
                        ObjSymbol = new ThreadSafeBindingList<InstrumentMaster>();
                    // If the file loads, its script list replaces ObjSymbol outright, so the list
                    // cleared just above is dropped. If it returns null, the grid is bound to that
                    // empty list.
                    FenbeNor.ObjectFactory.DB_Layers.MarketWatchDataWrapper objData = CacheManager.CacheManager.LoadMarketWatchFile(FileName);
                    if (objData != null)
                    {
                        ObjSymbol = objData.ScriptListToLoad;
                        _themeName = objData.ThemeName;
                        // Only a named theme other than Default is applied. A name missing from
                        // ThemeMaster falls back to Default, while a null or empty name is kept as
                        // it is and no theme is applied.
                        if (_themeName != "Default" && !String.IsNullOrEmpty(_themeName))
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
                        if (!string.IsNullOrEmpty(objData.InternalLayoutFile))
                        {
                            // InternalLayoutFile holds three comma-separated parts: layout file
                            // name, split width and fixed split width. For "W1_Layout.xml,250,80",
                            // _splitWidth becomes 250 and _splitWidthFix becomes 80; any other
                            // part count skips both the widths and the layout.
                            String[] strValues = objData.InternalLayoutFile.Split(new Char[] { ',' });
                            if (strValues.Length == 3)
                            {
                                // TryParse writes 0 when a part is not a whole number, so a bad
                                // width becomes 0 rather than keeping the previous value.
                                Int32.TryParse(strValues[1], out _splitWidth);
                                Int32.TryParse(strValues[2], out _splitWidthFix);
                                // The layout file is looked up under the logged-in user's active
                                // workspace. A missing file leaves the current layout in place but
                                // keeps the widths parsed above.
                                string sLayout = System.Windows.Forms.Application.StartupPath + @"\CFG\Workspace\" + CacheManager.CacheManager.LoggedInUser + @"\Marketwatches\" + CacheManager.CacheManager.ActiveWSName + @"\" + strValues[0];
                                if (System.IO.File.Exists(sLayout))
                                {
                                    txLayoutControl1.RestoreLayoutFromXml(sLayout);
                                }
                            }
                        }
                    }
                }
                // Binding comes after both branches so the grid shows whichever list was just
                // built. LoadScriptHandlers is raised with the "LoadWatch" tag only when something
                // subscribes.
                MarketWatchGrid.DataSource =ObjSymbol;
                if (LoadScriptHandlers != null)
                {
                    LoadScriptHandlers(this, ObjSymbol, "LoadWatch");
                }

            }
            catch (Exception ex)
            {
                // An exception before the binding leaves the grid on its previous data source, and
                // listeners are not told about the load.
                Log4FenbeNor.LogError(ex.ToString());
            }


        }

        /// <summary>
        /// Builds the layout path from _watchName, where an empty strWorkspaceName means the active
        /// workspace. With _watchName "Watch1" and workspace "WS2", it reads
        /// ...\Marketwatches\WS2\Watch1_Marketwatch_Layout.xml under the user's folder. A missing
        /// file leaves the layout unchanged, and unlike OpenMW no split widths are read here.
        /// </summary>
        public void RestoreLayout(string strWorkspaceName="")
        {
            string sLayout = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(strWorkspaceName))
                {
                    sLayout = System.Windows.Forms.Application.StartupPath + @"\CFG\Workspace\" + CacheManager.CacheManager.LoggedInUser + @"\Marketwatches\" + CacheManager.CacheManager.ActiveWSName + @"\" + _watchName + @"_Marketwatch_Layout.xml";
                }
                else
                {
                    sLayout = System.Windows.Forms.Application.StartupPath + @"\CFG\Workspace\" + CacheManager.CacheManager.LoggedInUser + @"\Marketwatches\" + strWorkspaceName + @"\" + _watchName + @"_Marketwatch_Layout.xml";
                }
                if (System.IO.File.Exists(sLayout))
                {
                    txLayoutControl1.RestoreLayoutFromXml(sLayout);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Reacts only to the group named "OrderEntry"; expand changes on other groups pass through
        /// untouched. The caption and expand button follow the expanded state, matching the
        /// collapsed, hidden start set in InitControls.
        /// </summary>
        void LayoutControl_GroupExpandChanged(object sender, LayoutGroupEventArgs e)
        {
            try
            {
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
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// The password check comes first, so a rejected investor never reaches the row check. The
        /// selection decides only whether the request is sent. The request is a fresh BarButtonItem
        /// that only carries the menu name and the header as Tag, for the MenuClickedHandlers subscriber to act on.
        /// </summary>
        void Header_OnSellButtonClicked(object sender, EventArgs e)
        {
            try
            {
                if (IsPasswordAuthenticated())
                {

                    if (m_SelectedItem != null)
                    {
                        // The BarButtonItem is not placed on any bar here. It only gives
                        // ItemClickEventArgs an item whose Name tells the subscriber which order
                        // entry to open.
                        BarButtonItem menuButton = new BarButtonItem();
                        ItemClickEventArgs menuArgs = new ItemClickEventArgs(menuButton, null);
                        menuArgs.Item.Name = "MNU_SELLORDERENTRY";
                        menuArgs.Item.Tag = this.marketWatchHeader1;
                        MenuClickedHandlers(sender, menuArgs);
                    }
                    else
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Select Row From Marketwatch", "Marketwatch Selection", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Mirrors the sell handler but uses the name MNU_BUYORDERENTRY. The password check runs
        /// first, a selected row is required, and the header travels as Tag to the subscriber.
        /// </summary>
        void Header_OnBuyButtonClicked(object sender, EventArgs e)
        {
            try
            {
                if (IsPasswordAuthenticated())
                {

                    if (m_SelectedItem != null)
                    {
                        BarButtonItem menuButton = new BarButtonItem();
                        ItemClickEventArgs menuArgs = new ItemClickEventArgs(menuButton, null);
                        menuArgs.Item.Name = "MNU_BUYORDERENTRY";
                        menuArgs.Item.Tag = this.marketWatchHeader1;
                        MenuClickedHandlers(sender, menuArgs);
                    }
                    else
                    {
                        // With no row selected, the user sees this prompt and no request is
                        // raised.
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Select Row From Marketwatch", "Marketwatch Selection", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Needs neither a password nor a selected row, and sets no Tag. Nothing happens when MenuClickedHandlers
        /// has no subscriber.
        /// </summary>
        void Header_OnLocalOrderBookButtonClicked(object sender, EventArgs e)
        {
            try
            {
                if (MenuClickedHandlers != null)
                {
                    BarButtonItem menuButton = new BarButtonItem();
                    ItemClickEventArgs menuArgs = new ItemClickEventArgs(menuButton, null);
                    menuArgs.Item.Name = "MNU_LOCALORDERBOOK";
                    MenuClickedHandlers(sender, menuArgs);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Works like the local order book handler but uses the name MNU_LOCALTRADEBOOK. No
        /// password, selected row or Tag is involved, and the null check means nothing happens when
        /// there is no subscriber.
        /// </summary>
        void Header_OnLocalTradeBookButtonClicked(object sender, EventArgs e)
        {
            try
            {
                if (MenuClickedHandlers != null)
                {
                    BarButtonItem menuButton = new BarButtonItem();
                    ItemClickEventArgs menuArgs = new ItemClickEventArgs(menuButton, null);
                    menuArgs.Item.Name = "MNU_LOCALTRADEBOOK";
                    MenuClickedHandlers(sender, menuArgs);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Only an investor who is not yet authenticated is prompted. Any other user, and an
        /// investor already authenticated, gets true without a dialog. The result comes from the
        /// shared IsAuthenticated flag read after the modal form closes, not from the dialog's
        /// return value.
        /// </summary>
        private bool IsPasswordAuthenticated()
        {

            if (CacheManager.CacheManager.IsAuthenticated == false && CacheManager.CacheManager.IsInvestor == true)
            {
                String sResult = null;
                string[] strArr = null;

                FenbeNor.BaseControls.Controls.TxForm passwordForm = new FenbeNor.BaseControls.Controls.TxForm();
                passwordForm.FormBorderStyle = FormBorderStyle.None;
                PasswordAuthentication Pwd = new PasswordAuthentication();
                passwordForm.Controls.Add(Pwd);
                Pwd.Dock = DockStyle.Fill;
                passwordForm.ControlBox = false;
                // The form is sized around the hosted control, 40 pixels wider than it and a fixed
                // 90 high; a control 300 wide gives a 340 x 90 form.
                passwordForm.Size = new Size(Pwd.Width + 40, 90);
                passwordForm.StartPosition = FormStartPosition.CenterScreen;
                passwordForm.ShowDialog();

                if (CacheManager.CacheManager.IsAuthenticated == true)
                {
                    return true;
                }
                else
                {
                    // The message text and caption share one resource string split on '~'. The
                    // fallback gives "Authorization Required To View This Screen" as the text and
                    // "Password Authentication" as the caption.
                    sResult = CacheManager.CacheManager.LanguageResource.GetString("PWD_AUTHENTICATION");
                    if (sResult == null)
                        sResult = "Authorization Required To View This Screen~Password Authentication";

                    strArr = sResult.Split(new Char[] { '~' });
                    CacheManager.CacheManager.CustomMessageBox.Show(this, strArr[0], strArr[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Subscribes to the order-entry panel's completion event outside the try block, so a
        /// failure there reaches InitControls' catch instead of the one here. Inside the try, it
        /// caches the arrow and star images in fields and gives the rating column its editor.
        /// </summary>
        private void IntRatings()
        {

            orderEntry1.OperationCompleted += new OperationCompeled(ObjBSEOrderEntry_OperationCompleted);
            try
            {
                m_ArrowUpGreen = CacheManager.CacheManager.GridImageResource.GetImage("arrow_up_green");
                m_ArrowDownRed = CacheManager.CacheManager.GridImageResource.GetImage("arrow_down_red");

                FenbeNor.BaseControls.Controls.TxRatingEditor ObjEditor = new FenbeNor.BaseControls.Controls.TxRatingEditor();
                ObjEditor.InitRatings();

                MarketWatchGrid.EditInPlace.Enabled = false;
                // A header whose StockRating column comes back null is skipped. The one editor
                // instance created above is shared by every header that has the column.
                foreach (Header column in MarketWatchGrid.Headers)
                {
                    if (column["StockRating"] != null)
                        column["StockRating"].Editor = ObjEditor;
                }

                m_StartGray = CacheManager.CacheManager.GridImageResource.GetImage("star_grey");
                m_StartYellow = CacheManager.CacheManager.GridImageResource.GetImage("star_yellow");

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

        }

        /// <summary>
        /// Loads the historical chart and about captions from the language resource. A key with no
        /// entry falls back to English text, so a missing key still leaves a usable caption.
        /// </summary>
        private void AssignMutilingualtoRightClick()
        {
            try
            {
                m_HistoricalChart = CacheManager.CacheManager.LanguageResource.GetString("MNU_TITLEHISTORICALCHART");
                m_About = CacheManager.CacheManager.LanguageResource.GetString("MNU_TITLEABOUT");
                if(m_About==null)
                    m_About = "About"; 
                if (m_HistoricalChart == null)
                    m_HistoricalChart = "Historical Chart";
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

    }
}
