/*
 * Saves a market watch's grid layout and instrument list to per-user workspace XML files, either
 * under its own name or under a new name, and deletes confirmed rows. It also does the one-time
 * wiring of the grid's settings, context menu, theme and event handlers. On a save, the grid rows
 * pass through GetInstrumentList into a MarketWatchDataWrapper together with _themeName, and
 * CacheManager.SaveMarketwatch writes that wrapper, while MarketWatchGrid.SaveLayout writes the
 * layout beside it. When _isVolatile is set, no files are written and neither the Delete key nor
 * the header button deletes rows. Blank "DUMMYLINE" separator rows are tracked in
 * _isDummyLineInserted, which RowAdded, MarketwatchDelete and SortChanged all read or update.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory;
using FenbeNor.BaseControls;
using FenbeNor.ResourceManager;
using System.IO;
using FenbeNor.CacheManager;
using Dapfor.Net.Ui;
using FenbeNor.BaseControls.Controls;
using FenbeNor.Interfaces;
using Dapfor.Net.Theming;
using Dapfor.Net.Data;
using FenbeNor.ObjectFactory.DB_Layers;
using DevExpress.XtraSplashScreen;
using DevExpress.Utils.Menu;
using DevExpress.LookAndFeel;

namespace FenbeNor.BaseUI.Common
{
    using CacheManager = FenbeNor.CacheManager.CacheManager;

    public partial class MarketWatch : DevExpress.XtraEditors.XtraUserControl, IMarketwatch, IPersistentWidget
    {
        /// <summary>
        /// Asks for a new watch name, checks it, writes the layout and data files under that name
        /// in the active workspace, and then raises _marketWatchMenuClicked so its handler can pick
        /// up the new watch. Every failure, including one inside a message box, ends in the catch,
        /// which only logs it.
        /// </summary>
        public void MarketwatchSaveAs()
        {
            try
            {
                string defaultMSG = null;
                string[] messageParts = null;

                defaultMSG = CacheManager.LanguageResource.GetString("MSGENTERMWNAME");

                if (defaultMSG == null)
                {
                    defaultMSG = "Enter the Watch Name~Enter the New Market watch Name";
                }

                // Resource strings are stored as "text~caption", so [0] is the prompt and [1] the
                // caption. A localized value with no '~' makes messageParts[1] throw, and the save
                // is abandoned through the catch.
                messageParts = defaultMSG.Split(new Char[] { '~' });

                InputBox dlg = new InputBox(messageParts[0], messageParts[1]);
                dlg.ShowDialog();
                dlg.MaxLength = 15;

                // A null Data ends the method without any message, before the dialog result is
                // even checked.
                if (dlg.Data == null)
                {
                    return;
                }

                // Upper-casing makes names case-insensitive both for the duplicate check and for
                // the file names, so "nifty" and "NIFTY" refer to the same watch.
                string wathName = dlg.Data.ToUpper();

                bool canSave = false;
                // Only an OK result goes on; any other result drops through to the end of the
                // method with nothing saved and nothing shown.
                if (dlg.m_MWResult == DialogResult.OK)
                {
                    if (UtilitiesBase.IsValidFilename(wathName))
                    {
                        // The length is checked after the name has passed the filename check, so a
                        // 16-character valid name still gets the maximum-length error and is not
                        // saved.
                        if (wathName.Length > 15)
                        {
                            defaultMSG = CacheManager.LanguageResource.GetString("MSGMWMAXLENTH");

                            if (defaultMSG == null)
                            {
                                defaultMSG = "Maximum length should be 15 characters only~New Watch";
                            }

                            messageParts = defaultMSG.Split(new Char[] { '~' });

                            CacheManager.CustomMessageBox.Show(this, messageParts[0], messageParts[1], MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            // When the logged-in user has no entry in WorkspacesManager, the
                            // duplicate check is skipped and the save is allowed.
                            if (CacheManager.WorkspacesManager.ContainsKey(CacheManager.LoggedInUser))
                            {
                                // The duplicate check looks in the ActiveWSName workspace, the
                                // same workspace the files below are written under.
                                if (!CacheManager.WorkspacesManager[CacheManager.LoggedInUser][CacheManager.ActiveWSName].WorkspaceControls.ContainsKey(wathName))
                                {
                                    canSave = true;
                                }
                                else
                                {
                                    defaultMSG = CacheManager.LanguageResource.GetString("MSGMWEXIST");
                                    if (defaultMSG == null)
                                    {
                                        defaultMSG = "Watch already found~New Watch";
                                    }
                                    messageParts = defaultMSG.Split(new Char[] { '~' });
                                    CacheManager.CustomMessageBox.Show(this, messageParts[0], messageParts[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            else
                            {
                                canSave = true;
                            }
                            if (canSave)
                            {
                                string dataFileName = Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.LoggedInUser + "\\Marketwatches\\" + CacheManager.ActiveWSName + "\\" + wathName + "_Marketwatch_Grid.xml";
                                string marketWatchDataFile = Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.LoggedInUser + "\\Marketwatches\\" + CacheManager.ActiveWSName + "\\" + wathName + "_DATA.xml";

                                // A volatile watch writes neither file, but the event below is
                                // still raised and carries the data file path.
                                if (!_isVolatile)
                                {
                                    MarketWatchGrid.SaveLayout(dataFileName);
                                    MarketWatchDataWrapper marketWatchDataWrapper = new MarketWatchDataWrapper();
                                    marketWatchDataWrapper.ScriptListToSave = GetInstrumentList();
                                    marketWatchDataWrapper.ThemeName = _themeName;
                                    CacheManager.SaveMarketwatch(marketWatchDataFile, marketWatchDataWrapper);
                                }
                                // A throwaway BarButtonItem carries the name, caption and tag, so
                                // the handler of _marketWatchMenuClicked can treat this exactly like a menu click.
                                BarButtonItem aBarButtonItem = new BarButtonItem();
                                ItemClickEventArgs clickEvent = new ItemClickEventArgs(aBarButtonItem, null);
                                clickEvent.Item.Name = "MARKETWATCH_SAVEAS";
                                clickEvent.Item.Caption = wathName;
                                clickEvent.Item.Tag = marketWatchDataFile;
                                // The event is raised only when someone has subscribed; without a
                                // subscriber the files are written but nothing else learns of the
                                // new name.
                                if (_marketWatchMenuClicked != null)
                                {
                                    _marketWatchMenuClicked(this, clickEvent);
                                }
                            }
                        }
                    }
                    else
                    {
                        defaultMSG = CacheManager.LanguageResource.GetString("MSGVALIDWATCH");
                        if (defaultMSG == null)
                        {
                            defaultMSG = "Please enter a valid Market watch Name~Warning";
                        }

                        messageParts = defaultMSG.Split(new Char[] { '~' });

                        CacheManager.CustomMessageBox.Show(this, messageParts[0], messageParts[1], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }

        /// <summary>
        /// Builds the list of instruments to persist by walking the grid's rows in their current
        /// display order, so the saved order follows the grid, including any sort in effect.
        /// </summary>
        private BindingList<InstrumentMaster> GetInstrumentList()
        {
            BindingList<InstrumentMaster> _b = new BindingList<InstrumentMaster>();
            try
            {
                InstrumentMaster aInstrumentMaster = null;
                foreach (Dapfor.Net.Ui.Row row in MarketWatchGrid.Rows)
                {
                    // The as-cast skips rows whose DataObject is not an InstrumentMaster.
                    // "DUMMYLINE" separator rows are InstrumentMaster objects, so they are kept
                    // and saved with the rest.
                    aInstrumentMaster = row.DataObject as InstrumentMaster;
                    if (aInstrumentMaster != null)
                    {
                        _b.Add(aInstrumentMaster);
                    }
                }
            }
            catch (Exception er)
            {
                // If the walk throws, the rows gathered so far are still returned and saved, so a
                // partial list can reach the data file.
                Log4FenbeNor.LogError(er.ToString());
            }
            return _b;
        }

        /// <summary>
        /// Saves the watch under its current name, but only when the grid reports a layout change.
        /// ShowMsg controls the confirmation message. IsMarketWatchClosing adds a yes/no prompt,
        /// and declining it reverts the layout.
        /// </summary>
        public void MarketwatchSave(bool ShowMsg = true, bool IsMarketWatchClosing = false)
        {
            try
            {
                // Everything is gated on LayoutChanged. An unchanged layout means the instrument
                // list is not written either, and no message appears.
                if (MarketWatchGrid.LayoutChanged)
                {
                    string defaultMSG = null;
                    string[] messageParts = null;

                    if (IsMarketWatchClosing)
                    {
                        // This default is passed by ref, so GetParentControlText may replace it
                        // with the text of the enclosing dock panel before it is used as the
                        // prompt caption.
                        string aCaption = "Transaction Books";
                        defaultMSG = null;
                        CacheManager.GetParentControlText(ref aCaption, this, typeof(DevExpress.XtraBars.Docking.DockPanel));
                        defaultMSG = CacheManager.LanguageResource.GetString("ALERTLAYOUTCHANGE");

                        if (defaultMSG == null)
                        {
                            defaultMSG = "Layout changed. Do you want to save the current layout";
                        }

                        // Any answer other than Yes reloads the grid from its stored layout file
                        // for _watchName and clears LayoutChanged, so the prompt is not repeated.
                        // The method then returns without writing anything.
                        if (CacheManager.CustomMessageBox.Show(null, defaultMSG, aCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                        {
                            MarketWatchGrid.RestoreLayout(CacheManager.GetMarketwatchLayoutFileName(_watchName), null);
                            MarketWatchGrid.LayoutChanged = false;
                            return;
                        }
                    }

                    string dataFileName = null;
                    string marketWatchDataFile = null;
                    // A watch with no _workspaceName of its own is saved under the active
                    // workspace folder; otherwise it is saved under its own workspace folder, even
                    // when another workspace is active.
                    if (string.IsNullOrEmpty(_workspaceName))
                    {
                        dataFileName = Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.LoggedInUser + "\\Marketwatches\\" + CacheManager.ActiveWSName + "\\" + _watchName + "_Marketwatch_Grid.xml";
                        marketWatchDataFile = Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.LoggedInUser + "\\Marketwatches\\" + CacheManager.ActiveWSName + "\\" + _watchName + "_DATA.xml";
                    }
                    else
                    {
                        dataFileName = Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.LoggedInUser + "\\Marketwatches\\" + _workspaceName + "\\" + _watchName + "_Marketwatch_Grid.xml";
                        marketWatchDataFile = Application.StartupPath + "\\CFG\\Workspace\\" + CacheManager.LoggedInUser + "\\Marketwatches\\" + _workspaceName + "\\" + _watchName + "_DATA.xml";
                    }
                    if (!_isVolatile)
                    {
                        MarketWatchGrid.SaveLayout(dataFileName);
                        MarketWatchDataWrapper marketWatchDataWrapper = new MarketWatchDataWrapper();
                        marketWatchDataWrapper.ScriptListToSave = GetInstrumentList();
                        marketWatchDataWrapper.ThemeName = _themeName;
                        CacheManager.SaveMarketwatch(marketWatchDataFile, marketWatchDataWrapper);
                    }
                    // The message text has the full data file path appended, for example
                    // "Marketwatch Saved
                    // to<StartupPath>\CFG\Workspace\<user>\Marketwatches\WS1\NIFTY_DATA.xml". No
                    // separator is inserted between the text and the path.
                    if (ShowMsg)
                    {
                        defaultMSG = CacheManager.LanguageResource.GetString("MWSaveTo");
                        if (defaultMSG == null)
                        {
                            defaultMSG = "Marketwatch Saved to~Information";
                        }

                        messageParts = defaultMSG.Split(new Char[] { '~' });

                        CacheManager.CustomMessageBox.Show(this, messageParts[0] + marketWatchDataFile, messageParts[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // The flag is cleared even for a volatile watch where nothing was written, so
                    // a later call does nothing until the layout changes again.
                    MarketWatchGrid.LayoutChanged = false;
                }
               
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }
        /// <summary>
        /// Deletion from the header button is offered only to non-volatile watches, which matches
        /// the Delete-key check in MarketWatchGrid_KeyUp.
        /// </summary>
        private void Header_OnDeleteButtonClicked(object sender, EventArgs e)
        {
            if (!_isVolatile)
            {
                MarketwatchDelete();
            }
        }
        /// <summary>
        /// Deletes the selected row after a yes/no confirmation, then moves the focus and selection
        /// to a neighbouring row so that keyboard deletion can continue.
        /// </summary>
        public void MarketwatchDelete()
        {
            try
            {
                string defaultMSG = null;
                string[] messageParts = null;
                // A row must be selected and backed by a data source item (DataSourceIndex not
                // -1); otherwise the method does nothing and shows no message.
                if (ObjGridSelected != null && ObjGridSelected.DataSourceIndex > -1)
                {
                    InstrumentMaster deleteItem = (InstrumentMaster)ObjGridSelected.DataObject;
                    // "DUMMYLINE" rows are blank separator rows. Removing one only asks for
                    // confirmation and recomputes the flag, and does not notify _processCompleted because no
                    // subscription belongs to it.
                    if (deleteItem != null && deleteItem.StockItemData.UniqueSymbol == "DUMMYLINE")
                    {
                        defaultMSG = CacheManager.LanguageResource.GetString("MSGMEDELEMPTYROW");
                        if (defaultMSG == null)
                        {
                            defaultMSG = "Do you want to delete the Empty Row?~Delete Scrip";
                        }

                        messageParts = defaultMSG.Split(new Char[] { '~' });
                        if (CacheManager.CustomMessageBox.Show(this, messageParts[0], messageParts[1], MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            ObjSymbol.Remove(deleteItem);
                            // The flag is recomputed rather than simply cleared, because other
                            // separator rows may still remain after this one is removed.
                            _isDummyLineInserted = IsDummyLineFound();
                        }
                        return;
                    }
                    else
                    {
                        defaultMSG = CacheManager.LanguageResource.GetString("MSGMWDELSCRIPT");
                        if (defaultMSG == null)
                        {
                            defaultMSG = "Do you want to delete the Scrip ?~Delete Scrip";
                        }

                        messageParts = defaultMSG.Split(new Char[] { '~' });
                        if (CacheManager.CustomMessageBox.Show(this, messageParts[0], messageParts[1], MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            // Without a _processCompleted listener, nothing is removed here at all, although the
                            // selection is still moved below.
                            if (_processCompleted != null)
                            {
                                InstrumentMaster removeItem = (InstrumentMaster)ObjGridSelected.DataObject;
                                if (removeItem != null)
                                {
                                    ObjSymbol.Remove(removeItem);
                                    // When the last instrument is removed, the shared selected
                                    // item is cleared so nothing keeps pointing at a removed row.
                                    if (ObjSymbol.Count <= 0)
                                    {
                                        CacheManager.MarketWatchSelectedItem = null;
                                    }
                                    // Listeners receive the removed instrument's UniqueSymbol as
                                    // APITopic, under the action string "MarketwatchScriptRemove".
                                    BaseObject removeNotification = new BaseObject();
                                    removeNotification.APITopic = removeItem.StockItemData.UniqueSymbol;
                                    _processCompleted(removeNotification, "MarketwatchScriptRemove");
                                }
                            }
                            // This reselects the same index, which after the removal holds the row
                            // that moved up. For example, deleting row 2 of 5 leaves 4 rows, and
                            // row 2 (formerly row 3) becomes selected.
                            if (intRowSelected > -1 && intRowSelected < MarketWatchGrid.Rows.Count)
                            {
                                int arTempIntRowSelected = intRowSelected;
                                // intRowSelected reads -1 while focus and selection change, so any
                                // handler that runs during these three calls sees no stored
                                // selection; the index is restored afterwards.
                                intRowSelected = -1;
                                MarketWatchGrid.Rows[arTempIntRowSelected].Focused = true;
                                MarketWatchGrid.Rows[arTempIntRowSelected].Selected = true;
                                MarketWatchGrid.Rows[arTempIntRowSelected].EnsureVisible();
                                intRowSelected = arTempIntRowSelected;
                            }
                            else if (intRowSelected > -1 && intRowSelected >= MarketWatchGrid.Rows.Count)
                            {
                                // When the stored index is now past the end, the previous row is
                                // used instead. For example, deleting row 4 of 5 leaves Count 4,
                                // and row 3 becomes selected.
                                int arTempIntRowSelected = intRowSelected - 1;
                                intRowSelected = -1;
                                MarketWatchGrid.Rows[arTempIntRowSelected].Focused = true;
                                MarketWatchGrid.Rows[arTempIntRowSelected].Selected = true;
                                MarketWatchGrid.Rows[arTempIntRowSelected].EnsureVisible();
                                intRowSelected = arTempIntRowSelected;
                            }
                            else if (MarketWatchGrid.Rows.Count > 0)
                            {
                                // Without a stored index, the first row gets the focus whenever
                                // any rows remain.
                                MarketWatchGrid.Rows[0].Focused = true;
                                MarketWatchGrid.Rows[0].Selected = true;
                                MarketWatchGrid.Rows[0].EnsureVisible();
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
        /// Wires the grid once the control is set up: theme following, context menu, grid settings
        /// and fonts, the hidden _themeResetGrid, and the mouse, key, row, sort and print handlers.
        /// </summary>
        public void LoadMarketWatch()
        {
            try
            {
                // This handler runs later, whenever the look-and-feel style changes, and therefore
                // outside this try block. A GridThemeName that doesn't parse as a KnownTheme
                // throws there, not into the catch below.
                LookAndFeel.StyleChanged += (s, e) =>
                    {
                        // A watch with the "Default" theme or no theme follows the application's
                        // current grid theme, falling back to YellowNight. A watch with its own
                        // theme keeps it, and only the reset grid is changed.
                        if (_themeName == "Default" || string.IsNullOrEmpty(_themeName))
                        {
                            if (CacheManager.CurrentTheme != null)
                            {
                                KnownTheme aKnownTheme = (KnownTheme)Enum.Parse(typeof(KnownTheme), CacheManager.CurrentTheme.GridThemeName, true);
                                MarketWatchGrid.Theme = Theme.FromKnownTheme(aKnownTheme);
                                _themeResetGrid.Theme = Theme.FromKnownTheme(aKnownTheme);
                            }
                            else
                            {
                                MarketWatchGrid.Theme = Theme.YellowNight;
                                _themeResetGrid.Theme = Theme.YellowNight;
                            }
                            // After the main grid's theme changes, the fixed-column theme is
                            // reset.
                            MarketWatchGrid.ResetFixedColumnTheme();
                        }
                        else
                        {
                            _themeResetGrid.Theme = Theme.YellowNight;
                        }
                    };
                //Bar manager instance created in code.
                ObjMenuManager = new FenbeNor.BaseControls.Controls.TxBarManager(components);

                objPopupMenu = new PopupMenu(ObjMenuManager);
                CacheManager.LoadMenuMasterDB(Application.StartupPath + "\\CFG\\DataSource\\MenuMaster.xml");
                // Only the "MARKETWATCHMENU" entries of the freshly loaded menu master are turned
                // into the grid's right-click menu.
                Dictionary<string, FenbeNorMenuMaster> menuMaster = CacheManager.MenuDB.Menu["MARKETWATCHMENU"];


                CreateContextMenu(menuMaster, ObjMenuManager, MarketWatchGrid, objPopupMenu);

                PopupMenuCloseHelper helper = new PopupMenuCloseHelper(objPopupMenu);
                // Each handler is removed before it is added, so that repeated calls to this
                // method leave exactly one subscription and one call per event.
                MarketWatchGrid.KeyUp -= new KeyEventHandler(MarketWatchGrid_KeyUp);
                MarketWatchGrid.KeyUp += new KeyEventHandler(MarketWatchGrid_KeyUp);

                MarketWatchGrid.RowAdded -= new EventHandler<GridRowEventArgs>(MarketWatchGrid_RowAdded);
                MarketWatchGrid.RowAdded += new EventHandler<GridRowEventArgs>(MarketWatchGrid_RowAdded);
                MarketWatchGrid.RowRemoved += new EventHandler<GridRowEventArgs>(MarketWatchGrid_RowRemoved);
                MarketWatchGrid.RowRemoved += new EventHandler<GridRowEventArgs>(MarketWatchGrid_RowRemoved);
                // Grid settings, the layout restore and the fonts are applied only when the
                // English resource file exists. Otherwise m_GridSettingMaster is not loaded in
                // this call.
                if (File.Exists(Application.StartupPath + "\\CFG\\Language\\English.Resources"))
                {
                    m_GridSettingMaster = CacheManager.GetGridSettings(_watchGridName);
                    MarketWatchGrid.ShowZeroValue = false;
                    MarketWatchGrid.ShowNegative = m_GridSettingMaster.ShowNegative;
                    Manager aManagerResource = new Manager();
                    aManagerResource.ResourceManager(ResourceTypes.XML, "English", "en-US", Application.StartupPath + "\\CFG\\Language\\");
                    // The layout comes from the file named by _watchName, the same file
                    // MarketwatchSave reloads when a change is declined on closing.
                    MarketWatchGrid.RestoreLayout(CacheManager.GetMarketwatchLayoutFileName(_watchName), null);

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
                    // Application-wide fonts take precedence only when both the row font and the
                    // header font are set; otherwise both come from the grid settings.
                    if (CacheManager.ApplicationSettings.ApplicationFont != null && CacheManager.ApplicationSettings.GridHeaderFont != null)
                    {
                        foreach (Header aHeader in MarketWatchGrid.Headers)
                        {
                            aHeader.Appearance.RowFont = CacheManager.ApplicationSettings.ApplicationFont;
                            aHeader.Appearance.ColumnCaptionFont = CacheManager.ApplicationSettings.GridHeaderFont;
                        }
                    }
                    else
                    {
                        foreach (Header aHeader in MarketWatchGrid.Headers)
                        {
                            aHeader.Appearance.RowFont = m_GridSettingMaster.GridFont;
                            aHeader.Appearance.ColumnCaptionFont = m_GridSettingMaster.GridHeaderFont;
                        }
                    }

                    // The selection colour comes from the application colour settings, while the
                    // highlight colour comes from this grid's own settings.
                    MarketWatchGrid.Selection.Color = CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;
                    MarketWatchGrid.Highlighting.Color = m_GridSettingMaster.HighlightColor;
                    MarketWatchGrid.NotifyRowChange = m_GridSettingMaster.NotifyRowChange;
                    MarketWatchGrid.Appearance.HorizontalLines = true;
                    MarketWatchGrid.Appearance.VerticalLines = true;
                    MarketWatchGrid.Appearance.HorizontalLinesColor = Color.DarkGray;
                    MarketWatchGrid.Appearance.VerticalLinesColor = Color.DarkGray;

                    MarketWatchGrid.HeaderAutoStrech = m_GridSettingMaster.HeaderAutoStrech;
                    MarketWatchGrid.TreatTabAsNextRowNavigation = true;
                    MarketWatchGrid.UpdateHeaderSettings();

                    foreach (Header aHeader in MarketWatchGrid.Headers)
                    {
                        // The same fixed-column count is applied to every header of the grid.
                        aHeader.FixedColumns.Count = m_GridSettingMaster.FixedColumns;
                    }

                    _themeResetGrid.Font = MarketWatchGrid.Font;
                    // _themeResetGrid gets a dummy header. When the main grid has any fixed
                    // columns, the dummy header gets two columns and exactly one fixed column,
                    // whatever the configured count.
                    Header aDummyHeader = new Header();
                    _themeResetGrid.Headers.Add(aDummyHeader);
                    if (m_GridSettingMaster.FixedColumns > 0)
                    {
                        Column aDummyColumnFixed = new Column("DummyFixed", "Dummy");
                        aDummyHeader.Columns.Add(aDummyColumnFixed);
                        aDummyColumnFixed = new Column("DummyColumn", "Dummy Column");
                        aDummyHeader.Columns.Add(aDummyColumnFixed);
                        aDummyHeader.FixedColumns.Count = 1;
                    }
                    // Each pass overwrites the caption font, so the dummy header ends with the
                    // last header's font. The next lines then set the caption and row fonts of
                    // _themeResetGrid's first header from the grid settings.
                    foreach (Header aHeader in MarketWatchGrid.Headers)
                    {
                        aDummyHeader.Appearance.ColumnCaptionFont = aHeader.Appearance.ColumnCaptionFont;
                    }

                    _themeResetGrid.Headers[0].Appearance.ColumnCaptionFont = m_GridSettingMaster.GridHeaderFont;
                    _themeResetGrid.Headers[0].Appearance.RowFont = m_GridSettingMaster.GridFont;
                }

                MarketWatchGrid.Selection.MultipleEnabled = false;
                CacheManager.MarketWatchSelectedItem = null;
                m_SelectedItem = null;
                MarketWatchGrid.MouseUp -= new MouseEventHandler(MarketWatchGrid_MouseUp);
                MarketWatchGrid.MouseUp += new MouseEventHandler(MarketWatchGrid_MouseUp);
                MarketWatchGrid.MouseDown -= new MouseEventHandler(MarketWatchGrid_MouseDown);
                MarketWatchGrid.MouseDown += new MouseEventHandler(MarketWatchGrid_MouseDown);
                MarketWatchGrid.MouseClick -= new MouseEventHandler(MarketWatchGrid_MouseClick);
                MarketWatchGrid.MouseClick += new MouseEventHandler(MarketWatchGrid_MouseClick);
                // These settings are read outside the English-resource branch, so they depend on
                // m_GridSettingMaster having been loaded above. Without it the call ends in the
                // catch, and the remaining handlers and menu texts are not set up.
                MarketWatchGrid.EnableOneTimeSort = m_GridSettingMaster.EnableOneTimeSort;
                MarketWatchGrid.DragAndDrop.Enabled = m_GridSettingMaster.DragAndDrop;
                MarketWatchGrid.AllowDrop = m_GridSettingMaster.DragAndDrop;
                MarketWatchGrid.PrintPage -= new EventHandler<PrintGridPageEventArgs>(OnPrintPage);
                MarketWatchGrid.PrintPage += new EventHandler<PrintGridPageEventArgs>(OnPrintPage);
                // This is only a placeholder; the row added and removed handlers replace it with
                // the real count.
                lblScriptCount.Text = "Script count ";
                MarketWatchGrid.SortChanged += new EventHandler<EventArgs>(MarketWatchGrid_SortChanged);
                AssignMutilingualtoRightClick();

            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
            finally
            {
                // The settings object is dropped once set-up finishes, so it is only valid inside
                // this method.
                m_GridSettingMaster = null;
            }
        }

        /// <summary>
        /// Any sort removes every "DUMMYLINE" separator row from ObjSymbol. _isDummyLineInserted is
        /// not changed here.
        /// </summary>
        void MarketWatchGrid_SortChanged(object sender, EventArgs e)
        {
            try
            {
                if (_isDummyLineInserted)
                {
                    List<InstrumentMaster> aDummyItems = new List<InstrumentMaster>();
                    // Separator rows are collected first and removed in a second pass, because
                    // removing them inside the index loop would shift the indices and skip the row
                    // that follows each removed one.
                    for (int i = 0; i < ObjSymbol.Count; i++)
                    {
                        if (ObjSymbol[i].StockItemData.UniqueSymbol == "DUMMYLINE")
                        {
                            aDummyItems.Add(ObjSymbol[i]);
                        }
                    }
                    foreach (InstrumentMaster item in aDummyItems)
                    {
                        ObjSymbol.Remove(item);
                    }
                }
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }

        /// <summary>
        /// A left click on a cell whose value equals the string "+" is forwarded as a synthetic
        /// "MNU_OPTIONCHAIN" menu click, with the grid as sender. Clicks on any other cell do
        /// nothing.
        /// </summary>
        void MarketWatchGrid_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    Cell aCell = MarketWatchGrid.HitTests.CellTest(e.Location);
                    if (aCell != null && aCell.Value != null && aCell.Value.Equals("+"))
                    {
                        if (_marketWatchMenuClicked != null)
                        {
                            BarButtonItem aBarButtonItem = new BarButtonItem();
                            ItemClickEventArgs clickEvent = new ItemClickEventArgs(aBarButtonItem, null);
                            clickEvent.Item.Name = "MNU_OPTIONCHAIN";
                            _marketWatchMenuClicked(sender, clickEvent);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }

        void MarketWatchGrid_RowRemoved(object sender, GridRowEventArgs e)
        {
            string countCaption = null;
            countCaption = CacheManager.LanguageResource.GetString("SCRIPTCOUNT");
            if (countCaption == null)
            {
                countCaption = "Script count";
            }
            // Separator rows are left out of the count. For example, 12 rows including 2 dummy
            // lines, with a MarketwatchScriptCount of 50, show "Script count 10 of 50".
            lblScriptCount.Text = countCaption + " " + (this.MarketWatchGrid.Rows.Count - GetDummyLineCount()).ToString() +
                " of " + CacheManager.MarketwatchScriptCount.ToString();
        }

        void MarketWatchGrid_RowAdded(object sender, GridRowEventArgs e)
        {
            // Each new row is scrolled into view, so a newly added instrument is visible at once.
            e.Row.EnsureVisible();
            string countCaption = null;
            countCaption = CacheManager.LanguageResource.GetString("SCRIPTCOUNT");
            if (countCaption == null)
            {
                countCaption = "Script count";
            }
            InstrumentMaster aDummyInstrument = e.Row.DataObject as InstrumentMaster;
            // Separator rows are painted black and set the flag that MarketWatchGrid_SortChanged
            // checks before removing them.
            if (aDummyInstrument != null && aDummyInstrument.StockItemData.UniqueSymbol == "DUMMYLINE")
            {
                e.Row.Appearance.BackColor = Color.Black;
                _isDummyLineInserted = true;
            }
            lblScriptCount.Text = countCaption + " " + (this.MarketWatchGrid.Rows.Count - GetDummyLineCount()).ToString() +
                " of " + CacheManager.MarketwatchScriptCount.ToString();
        }

        void MarketWatchGrid_KeyUp(object sender, KeyEventArgs e)
        {
            // The plain Delete key, pressed without Ctrl or Alt, deletes the selected row, but
            // only on a non-volatile watch.
            if (e.KeyCode.Equals(Keys.Delete) && e.Control == false && e.Alt == false && _isVolatile==false)
            {
                MarketwatchDelete();
            }
        }
    }
}
