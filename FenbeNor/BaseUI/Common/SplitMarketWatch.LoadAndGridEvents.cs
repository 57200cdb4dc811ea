/*
 * Sets up the market watch grid and turns user actions on it into application events.
 * LoadMarketWatch builds the context menu, hooks the grid's key, mouse, row and print events, and
 * applies the cached grid settings, fonts, fixed columns and theme. Row add and remove events
 * refresh the script count label. Clicks, double-clicks and plus/minus keys are turned into named
 * menu items or quick order calls. The Delete key runs MarketwatchDelete, which asks for
 * confirmation, removes the instrument from ObjSymbol, announces the removal and then selects a
 * nearby row using the shared intRowSelected index.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Repository;
using DBLayer = FenbeNor.ObjectFactory.DB_Layers;
using DevExpress.XtraGrid;
using Dapfor.Net.Ui;
using Dapfor.Net.Data;
using Dapfor.Net.Theming;
using DevExpress.XtraBars;

using FenbeNor.CacheManager;
using DevExpress.Utils;
using FenbeNor.ObjectFactory;
using FenbeNor.ResourceManager;
using System.Xml.Xsl;
using System.Xml.XPath;
using FenbeNor.Utilities;
using FenbeNor.Interfaces;
using FenbeNor.BaseControls.Controls;
using FenbeNor.BaseControls;


namespace FenbeNor.BaseUI.Common
{
    #region UI COntrol

    /// <summary>
    /// MarketWatch Implementation
    /// </summary>
    public partial class SplitMarketWatch : XtraUserControl, IMarketwatch, IPersistentWidget
    {
        /// <summary>
        /// Delete the ScriptOption
        /// </summary>
        public void MarketwatchDelete()
        {
            // Errors are written to the log and not rethrown, so a failed delete leaves the grid
            // and ObjSymbol in whatever state they reached.
            try
            {
                // Nothing happens unless a grid row is selected and bound to a data item
                // (DataSourceIndex above -1); sector watches never delete.
                if (ObjGridSelected != null)
                {
                    if (ObjGridSelected.DataSourceIndex > -1)
                    {
                        if (!IsSectorWatch)
                        {
                            // The resource text holds the message and the caption separated by
                            // '~', and the literal is the fallback when the key is missing; a text
                            // without '~' makes lstMsg[1] throw, and the catch below logs it
                            // without deleting anything.
                            string strMsg = Convert.ToString(CacheManager.CacheManager.LanguageResource.GetString("MSGMWDELSCRIPT"));
                            if (strMsg == null) strMsg = "Do you want to delete the Scrip ?~Delete Scrip";
                            string[] lstMsg = strMsg.Split('~');
                            if (CacheManager.CacheManager.CustomMessageBox.Show(this, (lstMsg)[0], lstMsg[1], MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) ==
                                                     System.Windows.Forms.DialogResult.Yes)
                            {
                                // The instrument is removed and announced only while something
                                // listens on ProcessCompletedHandlers; the row reselection further
                                // down runs either way.
                                if (ProcessCompletedHandlers != null)
                                {
                                    InstrumentMaster selectedObj = (InstrumentMaster)ObjGridSelected.DataObject;
                                    if (selectedObj != null)
                                    {
                                        // Removing the last instrument also clears the shared
                                        // selected item and the split panel, so nothing keeps
                                        // showing the deleted scrip.
                                        ObjSymbol.Remove(selectedObj);
                                        if (ObjSymbol.Count <= 0)
                                        {
                                            CacheManager.CacheManager.MarketWatchSelectedItem = null;
                                            marketWatchSplit1.ClearScreen();
                                        }
                                        // Listeners get the instrument's unique symbol in
                                        // APITopic, tagged with the action name
                                        // "MarketwatchScriptRemove".
                                        BaseObject objB = new BaseObject();
                                        objB.APITopic = selectedObj.StockItemData.UniqueSymbol;
                                        ProcessCompletedHandlers.Invoke(objB, "MarketwatchScriptRemove");
                                    }
                                }
                               
                                // Once a row is gone, the same index points at the row that
                                // followed it. Example: with 5 rows, deleting index 2 leaves 4
                                // rows, and index 2 now holds the former fourth row.
                                if (intRowSelected > -1 && intRowSelected < MarketWatchGrid.Rows.Count)
                                {
                                    // intRowSelected is held at -1 while focus and selection
                                    // change, then set to the index actually chosen.
                                    int rowindex = intRowSelected;
                                    intRowSelected = -1;
                                    MarketWatchGrid.Rows[rowindex].Focused = true;
                                    MarketWatchGrid.Rows[rowindex].Selected = true;
                                    MarketWatchGrid.Rows[rowindex].EnsureVisible();
                                    intRowSelected = rowindex;
                                }
                                else if (intRowSelected > -1 && intRowSelected >= MarketWatchGrid.Rows.Count)
                                {
                                    // Deleting the last row moves the selection up by one.
                                    // Example: with 5 rows, deleting index 4 leaves 4 rows; 4 >=
                                    // 4, so index 3 is selected.
                                    int rowindex = intRowSelected - 1;
                                    intRowSelected = -1;
                                    MarketWatchGrid.Rows[rowindex].Focused = true;
                                    MarketWatchGrid.Rows[rowindex].Selected = true;
                                    MarketWatchGrid.Rows[rowindex].EnsureVisible();
                                    intRowSelected = rowindex;
                                }
                                else if (MarketWatchGrid.Rows.Count > 0)
                                {
                                    // With no remembered index, the first row is selected as long
                                    // as any rows remain.
                                    MarketWatchGrid.Rows[0].Focused = true;
                                    MarketWatchGrid.Rows[0].Selected = true;
                                    MarketWatchGrid.Rows[0].EnsureVisible();
                                }



                            }
                        }
                    }
                }


            }
            catch (Exception e)
            {
                Log4FenbeNor.LogError(e.ToString());
            }
        }


        /// <summary>
        /// Load the market watch
        /// </summary>
        public void LoadMarketWatch()
        {
            try
            {
                // This handler reads _themeName when the style change happens, not when it is
                // attached. At that point "Default" or empty means "follow the application theme",
                // and any other name only resets the helper grid.
                LookAndFeel.StyleChanged += delegate(object s, EventArgs e)
                            {
                                if ((_themeName == "Default") || (String.IsNullOrEmpty(_themeName)))
                                {
                                    if (CacheManager.CacheManager.CurrentTheme != null)
                                    {
                                        // The grid theme name is parsed without regard to case. An
                                        // unknown name throws inside this handler, outside the try
                                        // of LoadMarketWatch.
                                        KnownTheme eGridTheme = (KnownTheme)Enum.Parse(typeof(KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                                        MarketWatchGrid.Theme = Theme.FromKnownTheme(eGridTheme);
                                        _themeResetGrid.Theme = Theme.FromKnownTheme(eGridTheme);
                                    }
                                    else
                                    {
                                        MarketWatchGrid.Theme = Theme.YellowNight;
                                        _themeResetGrid.Theme = Theme.YellowNight;
                                    }
                                    //Reseting theme for fix column 
                                    MarketWatchGrid.ResetFixedColumnTheme();
                                }
                                else
                                {
                                    // A user-defined theme stays on the main grid; only the helper
                                    // grid that carries the fixed-column theme is reset.
                                    _themeResetGrid.Theme = Theme.YellowNight;
                                }
                            };

                
                // The right-click menu is built from the MARKETWATCHMENU entries of
                // MenuMaster.xml, found under the application's startup folder.
                ObjMenuManager = new TxBarManager();
                objPopupMenu = new PopupMenu();
                CacheManager.CacheManager.LoadMenuMasterDB(Application.StartupPath + "\\CFG\\DataSource\\MenuMaster.xml");
                Dictionary<string, FenbeNorMenuMaster> objMenuMaster = CacheManager.CacheManager.MenuDB.Menu["MARKETWATCHMENU"];
                CreateContextMenu(objMenuMaster, ObjMenuManager, MarketWatchGrid, objPopupMenu);
                PopupMenuCloseHelper helper = new PopupMenuCloseHelper(objPopupMenu);
                // Each handler is removed before it is added, so calling LoadMarketWatch again
                // does not make it fire twice.
                MarketWatchGrid.KeyUp -=MarketWatchGrid_KeyUp;
                MarketWatchGrid.KeyUp += MarketWatchGrid_KeyUp;
                MarketWatchGrid.RowAdded -= (MarketWatchGrid_RowAdded);
                MarketWatchGrid.RowAdded += (MarketWatchGrid_RowAdded);
                MarketWatchGrid.RowRemoved += (MarketWatchGrid_RowRemoved);
                MarketWatchGrid.RowRemoved += (MarketWatchGrid_RowRemoved);

                // All grid settings below are applied only when the English resource file exists
                // in CFG\Language.
                if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Language\\English.Resources"))
                {

                    // The settings are looked up by the grid name and hold only for the rest of
                    // this method, because the finally block clears them.
                    m_GridSettingMaster = CacheManager.CacheManager.GetGridSettings(_watchGridName);
                    MarketWatchGrid.ShowZeroValue = false; // Don't show Zero Value
                    MarketWatchGrid.ShowNegative = m_GridSettingMaster.ShowNegative;

                    FenbeNor.ResourceManager.Manager objResourceManager = new FenbeNor.ResourceManager.Manager();
                    // The English strings are loaded from the language folder before the layout
                    // and the settings that refer to resource IDs.
                    objResourceManager.ResourceManager(ResourceTypes.File, "English", "en-US", Application.StartupPath + "\\CFG\\Language\\");//Static Load

                    // The saved layout for this watch is restored first, and the settings
                    // assignments that follow are applied on top of it.
                    MarketWatchGrid.RestoreLayout(CacheManager.CacheManager.GetMarketwatchLayoutFileName(_watchName), null);

                    MarketWatchGrid.PattrenHighlightSettings = m_GridSettingMaster.PattrenSettings;
                    MarketWatchGrid.GridSettings = m_GridSettingMaster.GridHeaderSettings;
                    MarketWatchGrid.ColumnSettings = m_GridSettingMaster.ColumnSettings;
                    MarketWatchGrid.LayoutChangeWarningCaptionResID = m_GridSettingMaster.WarningMsgCaptionResID;
                    MarketWatchGrid.LayoutChangeWarningResID = m_GridSettingMaster.WarningMsgResID;

                    //Tooltip
                    MarketWatchGrid.ToolTipFieldList = m_GridSettingMaster.TooltipFields;
                    MarketWatchGrid.EnableToolTip = m_GridSettingMaster.EnableToolTip;
                    MarketWatchGrid.EnableBaloonToolTip = m_GridSettingMaster.EnableBaloonToolTip;

                    //SerchField
                    MarketWatchGrid.SearchField = m_GridSettingMaster.SearchField;
                    MarketWatchGrid.SearchType = m_GridSettingMaster.SearchType;
                    MarketWatchGrid.MatchType = m_GridSettingMaster.MatchType;

                    //Font
                    Font objAppFont = new System.Drawing.Font("Arial", 9f, FontStyle.Bold);
                    if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null && CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                    {
                        foreach (Header headerMW in MarketWatchGrid.Headers)
                        {
                            headerMW.Appearance.RowFont = objAppFont;
                            headerMW.Appearance.ColumnCaptionFont = objAppFont;
                        }
                    }
                    else
                    {
                        foreach (Header headerMW in MarketWatchGrid.Headers)
                        {
                            headerMW.Appearance.RowFont = objAppFont;
                            headerMW.Appearance.ColumnCaptionFont = objAppFont;
                        }
                    }
                    MarketWatchGrid.Selection.Color = CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;
                    MarketWatchGrid.Highlighting.Color = m_GridSettingMaster.HighlightColor;
                    MarketWatchGrid.NotifyRowChange = m_GridSettingMaster.NotifyRowChange;
                    MarketWatchGrid.Appearance.HorizontalLines = true;
                    MarketWatchGrid.Appearance.VerticalLines = true;
                    MarketWatchGrid.Appearance.HorizontalLinesColor = Color.DarkGray;
                    MarketWatchGrid.Appearance.VerticalLinesColor = Color.DarkGray;

                    MarketWatchGrid.HeaderAutoStrech = m_GridSettingMaster.HeaderAutoStrech;

                    //Handled for set tab as next row navigation
                    MarketWatchGrid.TreatTabAsNextRowNavigation = true;

                    // Header settings are pushed after all the properties above are assigned; the
                    // fixed column count is set per header afterwards.
                    MarketWatchGrid.UpdateHeaderSettings();

                    foreach (Header headerMW in MarketWatchGrid.Headers)
                    {
                        headerMW.FixedColumns.Count = m_GridSettingMaster.FixedColumns;
                    }

                    //Reseting theme for fix column 
                    _themeResetGrid.Font = MarketWatchGrid.Font;
                    // The helper grid gets a single header. When the settings ask for fixed
                    // columns, it gets two dummy columns with the first one fixed, so it too has a
                    // fixed column for theming.
                    Header _header = new Header();
                    _themeResetGrid.Headers.Add(_header);

                    if (m_GridSettingMaster.FixedColumns > 0)
                    {
                        Column _colFixed = new Column("DummyFixed", "Dummy");
                        _header.Columns.Add(_colFixed);
                        Column _col = new Column("DummyColumn", "Dummy Column");
                        _header.Columns.Add(_col);
                        _header.FixedColumns.Count = 1;
                    }

                    
                    // Each pass overwrites the last one, so the caption font of the final header
                    // stays until the settings header font replaces it just below.
                    foreach (Header headerMW in MarketWatchGrid.Headers)
                    {
                        _header.Appearance.ColumnCaptionFont = headerMW.Appearance.ColumnCaptionFont;
                    }

                    _themeResetGrid.Headers[0].Appearance.ColumnCaptionFont = (System.Drawing.Font)m_GridSettingMaster.GridHeaderFont;
                    _themeResetGrid.Headers[0].Appearance.RowFont = (System.Drawing.Font)m_GridSettingMaster.GridFont;
                }

                // Only one row can be selected at a time, and the selected item is cleared both
                // locally and in the shared cache before the user picks one.
                MarketWatchGrid.Selection.MultipleEnabled = false;
                CacheManager.CacheManager.MarketWatchSelectedItem = null;
                m_SelectedItem = null;

                MarketWatchGrid.MouseUp -= MarketWatchGrid_MouseUp;
                MarketWatchGrid.MouseUp += MarketWatchGrid_MouseUp;
                MarketWatchGrid.MouseDown -= MarketWatchGrid_MouseDown;
                MarketWatchGrid.MouseDown += MarketWatchGrid_MouseDown;

                MarketWatchGrid.MouseClick -= MarketWatchGrid_MouseClick;
                MarketWatchGrid.MouseClick += MarketWatchGrid_MouseClick;

                //START: R 2.4.20 Removed sort symbol list
                MarketWatchGrid.EnableOneTimeSort = false;
                //END
                MarketWatchGrid.DragAndDrop.Enabled = m_GridSettingMaster.DragAndDrop;
                // One settings flag drives both the grid's own drag and drop and the control's
                // AllowDrop.
                MarketWatchGrid.AllowDrop = m_GridSettingMaster.DragAndDrop;

                //Handled for print the grid if user clicked Print from Rightclick Menu
                MarketWatchGrid.PrintPage -= OnPrintPage;
                MarketWatchGrid.PrintPage += OnPrintPage;

                lblScriptCount.Text = "Script count ";
                // The named theme is applied if the theme master has it. Otherwise _themeName
                // falls back to "Default", which makes later style changes follow the application
                // theme.
                _themeName = "Intellect Classic";
                if (CacheManager.CacheManager.MarketWatchThemes.ThemeMaster.ContainsKey(_themeName))
                    MarketWatchGrid.ApplyUserDefinedTheme(CacheManager.CacheManager.MarketWatchThemes.ThemeMaster[_themeName]);
                else
                    _themeName = "Default";

                txLayoutControl1.GroupExpandChanged -= txLayoutControl1_GroupExpandChanged;
                txLayoutControl1.GroupExpandChanged += txLayoutControl1_GroupExpandChanged;

                // Localised captions are applied to the context menu after it has been built
                // above.
                AssignMutilingualtoRightClick();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                // The settings reference is dropped even after an error, so code outside this
                // method cannot rely on m_GridSettingMaster.
                m_GridSettingMaster = null;
            }
        }
        private void txLayoutControl1_GroupExpandChanged(object sender, DevExpress.XtraLayout.Utils.LayoutGroupEventArgs e)
        {
            try
            {
                // Only expanding the split group resizes it, to 35% of the control's width.
                // Example: a control 1000 pixels wide gives a 350-pixel group.
                if (e.Group.Name == "layGrpMWSplit" && e.Group.Expanded)
                {
                    layGrpMWSplit.Width = (int)(this.Size.Width * 0.35);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


        /// <summary>
        /// On mouse click raise the event
        /// </summary>
        ///<param name="sender"> object</param>
        ///<param name="e"> MouseEventArgs</param>
        private void MarketWatchGrid_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    // Only a left click on a cell whose value is exactly "+" acts. It raises the
                    // menu event with a made-up item named MNU_OPTIONCHAIN, as if that menu entry
                    // had been chosen.
                    Cell objCell = MarketWatchGrid.HitTests.CellTest(e.Location);
                    if (objCell != null && objCell.Value != null && (objCell.Value).Equals("+"))
                    {
                        if (MenuClickedHandlers != null)
                        {
                            BarButtonItem objBarButtonItem = new BarButtonItem();
                            ItemClickEventArgs objItemClickEventArgs = new ItemClickEventArgs(objBarButtonItem, null);
                            objItemClickEventArgs.Item.Name = "MNU_OPTIONCHAIN";
                            MenuClickedHandlers(sender, objItemClickEventArgs);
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
        /// On MouseDouble Click raise the event
        /// </summary>
        ///<param name="sender"> object</param>
        ///<param name="e"> MouseEventArgs</param>
        private void MarketWatchGrid_MouseDoubleClick(object sender, MouseEventArgs e)
        {



            // A double-click outside any row does nothing. This handler has no try, so an
            // exception from a listener passes out of it.
            Row objRow = MarketWatchGrid.HitTests.RowTest(e.Location);
            if (objRow != null)
            {
                BarButtonItem objBarButtonItem = new BarButtonItem();
                ItemClickEventArgs objItemClickEventArgs = new ItemClickEventArgs(objBarButtonItem, null);
                Cell objCell = MarketWatchGrid.HitTests.CellTest(e.Location);
                if (objCell != null)
                {

                    // Double-clicking a buy-side size or price column opens a sell order entry,
                    // and a sell-side column opens a buy entry.
                    if (objCell.Column.Id.Equals("BuyEntrySize") || objCell.Column.Id.Equals("BuyEntryPx"))
                    {
                        objItemClickEventArgs.Item.Name = "MNU_SELLORDERENTRY";

                    }
                    else if (objCell.Column.Id.Equals("SellEntrySize") || objCell.Column.Id.Equals("SellEntryPx"))
                    {
                        objItemClickEventArgs.Item.Name = "MNU_BUYORDERENTRY";
                    }
                    else if (objCell.Column.Id.Equals("DisplayName"))
                    {
                        // Double-clicking the name column opens market depth. Any other cell, or a
                        // spot inside a row with no cell, still raises the event with an item that
                        // has no name set.
                        objItemClickEventArgs.Item.Name = "MNU_MARKETDEPTH";
                    }
                }
                if (MenuClickedHandlers != null)
                {
                    MenuClickedHandlers(sender, objItemClickEventArgs);
                }
            }
        }



        /// <summary>
        /// On Row Removed from grid
        /// </summary>
        /// <param name="sender"> object</param>
        /// <param name="e">GridRowEventArgs</param>

        private void MarketWatchGrid_RowRemoved(object sender, GridRowEventArgs e)
        {
            // Marks the layout as changed and rebuilds the label as "<text> <rows> of <limit>".
            // Example: 12 rows and a cached script count of 50 give "Script count 12 of 50".
            MarketWatchGrid.LayoutChanged = true;
            string strLblText = null;
            strLblText = Convert.ToString(CacheManager.CacheManager.LanguageResource.GetString("SCRIPTCOUNT"));
            if (strLblText == null) strLblText = "Script count";
            lblScriptCount.Text = strLblText + " " + MarketWatchGrid.Rows.Count.ToString() + " of " + CacheManager.CacheManager.MarketwatchScriptCount.ToString();
        }

        /// <summary>
        /// On Row Added to grid
        /// </summary>
        /// <param name="sender"> object</param>
        /// <param name="e">GridRowEventArgs</param>
        private void MarketWatchGrid_RowAdded(object sender, GridRowEventArgs e)
        {
            MarketWatchGrid.LayoutChanged = true;
            string strLblText = null;
            strLblText = Convert.ToString(CacheManager.CacheManager.LanguageResource.GetString("SCRIPTCOUNT"));
            if (strLblText == null) strLblText = "Script count";
            // Scrolls the new row into view.
            e.Row.EnsureVisible(); //To narrow work done in index change
            if (IsSectorWatch)
            {
                // A sector watch has no separate limit, so the row count is shown on both sides,
                // e.g. "Script count 8 of 8".
                lblScriptCount.Text = strLblText + " " + (MarketWatchGrid.Rows.Count).ToString() + " of " + (MarketWatchGrid.Rows.Count).ToString();
            }
            else
            {

                lblScriptCount.Text = strLblText + " " + MarketWatchGrid.Rows.Count.ToString() + " of " + CacheManager.CacheManager.MarketwatchScriptCount.ToString();
            }
        }

        ///<summary>
        /// On keypress raise the event
        ///</summary> 
        ///<param name="sender"> object</param>
        ///<param name="e"> KeyEventArgs</param>

        private void MarketWatchGrid_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete with neither Ctrl nor Alt removes the selected scrip, but never in a sector
            // or volatile watch.
            if (e.KeyCode.Equals(Keys.Delete) && !e.Control && !e.Alt)
            {
                if (!IsSectorWatch && !_isVolatile)
                {
                    MarketwatchDelete();
                }
            }
            // Plus buys and minus sells the selected row's instrument in the quick order entry, as
            // the market watch's keys do (IPO never; the password is authenticated first).
            else if ((e.KeyCode == Keys.Add || e.KeyCode == Keys.Oemplus || e.KeyCode == Keys.Subtract || e.KeyCode == Keys.OemMinus)
                && OnQuickOrderEntry != null && m_SelectedItem != null && m_SelectedItem.StockItemData.Product != "IPO" && IsPasswordAuthenticated())
            {
                // The order side is saved to the shared cache before the quick order handler is
                // called with the selected instrument.
                bool buy = e.KeyCode == Keys.Add || e.KeyCode == Keys.Oemplus;
                CacheManager.CacheManager.OrderVerb = buy ? OrderVerb.BUY : OrderVerb.SELL;
                OnQuickOrderEntry(m_SelectedItem, buy ? "BUY" : "SELL", null, null);
            }
        }


    }
    #endregion
}
