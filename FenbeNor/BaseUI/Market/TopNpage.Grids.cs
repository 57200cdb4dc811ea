/*
 * Configures the five market "top" grids on this control (gainers, losers, volume, value, trade)
 * and wires their events, keeping them in step with each other. InitGrids builds each grid from
 * cached settings, a saved layout file and a cached data source, and subscribes the theme and
 * row-added handlers. LookAndFeel_StyleChanged re-themes all five grids together, and
 * OnGrid_RowAdded re-fits the columns of every visible grid whenever any grid gains a row. The
 * paired radio-button handlers keep the five All/Index choices matched and pass each change on to
 * hk. EnableLayoutCustomisation switches the customisation menu on or off for the main layout and
 * the five per-grid layouts at once.
 */
using System;
using System.IO;
using System.Windows.Forms;
using FenbeNor.Utilities;
using Dapfor.Net.Theming;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using DevExpress.XtraLayout;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid;
using Dapfor.Net.Ui;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ResourceManager;


namespace FenbeNor.BaseUI.Market
{
    /// <summary>
    /// Class used to define the user interface of Top N rows of stocks.
    /// </summary>
    public partial class TopNpage : XtraUserControl
    {
        /// <summary>
        /// Handle the initial grids's appearance settings.
        /// </summary>
        private void InitGrids()
        {
            // The local starts with a fresh settings object but is replaced by the cached one for
            // each grid in turn, so it only ever holds the settings of the grid being built.
            GridSettingsMaster objGridSetting = new GridSettingsMaster();
            try
            {
                // The theme handler is attached before the resource-file check, so it is
                // subscribed even when the method returns early and leaves the grids unconfigured.
                LookAndFeel.StyleChanged += LookAndFeel_StyleChanged;
                //Base required resource file should be there for further handling.
                if (!File.Exists(Application.StartupPath + "\\CFG\\Language\\English.Resources"))
                {
                    // Returning here skips all five grid sections, including data binding, so the
                    // grids stay empty until something else configures them.
                    return;
                }

                #region Top Gainer Grid Settings
                // Settings are looked up by a per-grid key; the same key with an ".xml" suffix
                // names the layout file below, so renaming a grid means changing both strings
                // together.
                objGridSetting = CacheManager.CacheManager.
                                                        GetGridSettings("Grid_Gainer");
                string strFile = null;
                // strFile is reused by every grid section and reassigned before each RestoreLayout
                // call, so the order of the regions does not matter for it.
                strFile = CacheManager.CacheManager.
                                                GetLayoutFileName("Grid_Gainer.xml");
                // The saved layout is restored first, and the cached column, header and pattern
                // settings are assigned after it.
                gridGainer.RestoreLayout(strFile, null);
                gridGainer.ColumnSettings = objGridSetting.ColumnSettings;
                gridGainer.GridSettings = objGridSetting.GridHeaderSettings;
                gridGainer.PattrenHighlightSettings = objGridSetting.PattrenSettings;
                // Zero values are hidden in this grid, and the same setting is applied to all five
                // grids.
                gridGainer.ShowZeroValue = false;
                // Assigning rows specific settings to grid's rows. 
                if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null &&
                  CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                {
                    // Application-wide fonts are used only when both the row font and the header
                    // font are set. If either is null, for example when ApplicationFont is set but
                    // GridHeaderFont is not, both fonts come from this grid's own settings
                    // instead.
                    foreach (Header hdr in gridGainer.Headers)
                    {
                        hdr.Appearance.RowFont =
                            CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                        hdr.Appearance.ColumnCaptionFont =
                                CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                    }
                }
                else
                {
                    // Fallback branch: each header takes its row and caption fonts from the cached
                    // grid settings. Every header is updated, not just the first.
                    foreach (Header hdr in gridGainer.Headers)
                    {
                        hdr.Appearance.RowFont = objGridSetting.GridFont;
                        hdr.Appearance.ColumnCaptionFont =
                                objGridSetting.GridHeaderFont;
                    }
                }
                // Creating grid.
                gridGainer.Headers[0].AdjustColumns(true, true);
                // Headers[0] assumes the restored layout has at least one header. Without one, the
                // exception is caught and logged, and this grid and every grid after it are left
                // partly configured.
                gridGainer.Headers[0].Configurable = false;
                // The handler is attached before DataSource is assigned, so rows added while the
                // source is bound also reach OnGrid_RowAdded. All five grids share this one
                // handler.
                gridGainer.RowAdded += OnGrid_RowAdded;
                // Each grid binds to its own cached collection: TopGainers here, then TopLosers,
                // TopVolume, TopValue and TopTrade in the sections below.
                gridGainer.DataSource = CacheManager.CacheManager.TopGainers;
                gridGainer.HideHeaderMenu = true;
                gridGainer.HeaderAutoStrech = objGridSetting.HeaderAutoStrech;
                // Header settings are pushed to the grid only after the cached settings, fonts,
                // handler and data source have been assigned.
                gridGainer.UpdateHeaderSettings();
                #endregion

                #region Top Looser Grid Settings
                // Same sequence as the gainer grid, keyed by "Grid_Losers" for both the settings
                // and the layout file.
                objGridSetting = CacheManager.CacheManager.
                                                        GetGridSettings("Grid_Losers");
                strFile = CacheManager.CacheManager.
                                                GetLayoutFileName("Grid_Losers.xml");
                // The layout file name is taken from the cache for the losers key. Any failure
                // here stops the method before the volume, value and trade grids are built.
                gridLooser.RestoreLayout(strFile, null);
                gridLooser.ColumnSettings = objGridSetting.ColumnSettings;
                gridLooser.GridSettings = objGridSetting.GridHeaderSettings;
                gridLooser.PattrenHighlightSettings = objGridSetting.PattrenSettings;
                gridLooser.ShowZeroValue = false;
                // Assigning rows specific settings to grid's rows. 
                if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null &&
                  CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                {
                    foreach (Header hdr in gridLooser.Headers)
                    {
                        hdr.Appearance.RowFont =
                            CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                        hdr.Appearance.ColumnCaptionFont =
                                CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                    }
                }
                else
                {
                    foreach (Header hdr in gridLooser.Headers)
                    {
                        hdr.Appearance.RowFont = objGridSetting.GridFont;
                        hdr.Appearance.ColumnCaptionFont =
                                objGridSetting.GridHeaderFont;
                    }
                }
                // Creating grid.
                gridLooser.Headers[0].AdjustColumns(true, true);
                gridLooser.Headers[0].Configurable = false;
                gridLooser.RowAdded += OnGrid_RowAdded;
                // Binds the losers grid to the cached TopLosers collection after the RowAdded
                // handler is attached.
                gridLooser.DataSource = CacheManager.CacheManager.TopLosers;
                gridLooser.HideHeaderMenu = true;
                gridLooser.HeaderAutoStrech = objGridSetting.HeaderAutoStrech;
                gridLooser.UpdateHeaderSettings();
                #endregion

                #region Top Volume Grid Settings
                // Volume grid, keyed by "Grid_Volume_Topper". It follows the same steps as the two
                // grids above.
                objGridSetting = CacheManager.CacheManager.
                                                        GetGridSettings("Grid_Volume_Topper");
                strFile = CacheManager.CacheManager.
                                                GetLayoutFileName("Grid_Volume_Topper.xml");
                gridVolume.RestoreLayout(strFile, null);
                gridVolume.ColumnSettings = objGridSetting.ColumnSettings;
                gridVolume.GridSettings = objGridSetting.GridHeaderSettings;
                gridVolume.PattrenHighlightSettings = objGridSetting.PattrenSettings;
                gridVolume.ShowZeroValue = false;
                // Assigning rows specific settings to grid's rows. 
                if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null &&
                  CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                {
                    foreach (Header hdr in gridVolume.Headers)
                    {
                        hdr.Appearance.RowFont =
                            CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                        hdr.Appearance.ColumnCaptionFont =
                                CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                    }
                }
                else
                {
                    foreach (Header hdr in gridVolume.Headers)
                    {
                        hdr.Appearance.RowFont = objGridSetting.GridFont;
                        hdr.Appearance.ColumnCaptionFont =
                                objGridSetting.GridHeaderFont;
                    }
                }
                // Creating grid.
                gridVolume.Headers[0].AdjustColumns(true, true);
                gridVolume.Headers[0].Configurable = false;
                gridVolume.RowAdded += OnGrid_RowAdded;
                // Binds the volume grid to TopVolume, again after OnGrid_RowAdded is attached.
                gridVolume.DataSource = CacheManager.CacheManager.TopVolume;
                gridVolume.HideHeaderMenu = true;
                gridVolume.HeaderAutoStrech = objGridSetting.HeaderAutoStrech;
                gridVolume.UpdateHeaderSettings();
                #endregion

                #region Top Value Grid Settings
                objGridSetting = CacheManager.CacheManager.
                                                        GetGridSettings("Grid_Value_Topper");
                strFile = CacheManager.CacheManager.
                                                GetLayoutFileName("Grid_Value_Topper.xml");
                // In the value grid, HeaderAutoStrech and UpdateHeaderSettings run straight after
                // the settings are assigned, before fonts and data binding, unlike the first three
                // grids.
                gridValue.RestoreLayout(strFile, null);
                gridValue.ColumnSettings = objGridSetting.ColumnSettings;
                gridValue.GridSettings = objGridSetting.GridHeaderSettings;
                gridValue.PattrenHighlightSettings = objGridSetting.PattrenSettings;
                gridValue.ShowZeroValue = false;
                // Header settings are pushed here, before the fonts below are assigned to the
                // headers.
                gridValue.HeaderAutoStrech = objGridSetting.HeaderAutoStrech;
                gridValue.UpdateHeaderSettings();
                // Assigning rows specific settings to grid's rows. 
                if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null &&
                  CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                {
                    foreach (Header hdr in gridValue.Headers)
                    {
                        hdr.Appearance.RowFont =
                            CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                        hdr.Appearance.ColumnCaptionFont =
                                CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                    }
                }
                else
                {
                    foreach (Header hdr in gridValue.Headers)
                    {
                        hdr.Appearance.RowFont = objGridSetting.GridFont;
                        hdr.Appearance.ColumnCaptionFont =
                                objGridSetting.GridHeaderFont;
                    }
                }
                // Creating grid.
                gridValue.Headers[0].AdjustColumns(true, true);
                gridValue.Headers[0].Configurable = false;
                gridValue.RowAdded += OnGrid_RowAdded;
                // Binds the value grid to TopValue. No further UpdateHeaderSettings call follows
                // in this section.
                gridValue.DataSource = CacheManager.CacheManager.TopValue;
                gridValue.HideHeaderMenu = true;
                #endregion

                #region Top Trade Grid Settings
                objGridSetting = CacheManager.CacheManager.
                                                        GetGridSettings("Grid_Trade_Topper");
                strFile = CacheManager.CacheManager.
                                                GetLayoutFileName("Grid_Trade_Topper.xml");
                // Trade grid, keyed by "Grid_Trade_Topper", built in the same order as the value
                // grid: header settings first, then fonts, handler and data source.
                gridTrade.RestoreLayout(strFile, null);
                gridTrade.ColumnSettings = objGridSetting.ColumnSettings;
                gridTrade.GridSettings = objGridSetting.GridHeaderSettings;
                gridTrade.PattrenHighlightSettings = objGridSetting.PattrenSettings;
                gridTrade.ShowZeroValue = false;
                gridTrade.HeaderAutoStrech = objGridSetting.HeaderAutoStrech;
                gridTrade.UpdateHeaderSettings();
                // Assigning rows specific settings to grid's rows. 
                if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null &&
                  CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                {
                    foreach (Header hdr in gridTrade.Headers)
                    {
                        hdr.Appearance.RowFont =
                            CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                        hdr.Appearance.ColumnCaptionFont =
                                CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                    }
                }
                else
                {
                    foreach (Header hdr in gridTrade.Headers)
                    {
                        hdr.Appearance.RowFont = objGridSetting.GridFont;
                        hdr.Appearance.ColumnCaptionFont =
                                objGridSetting.GridHeaderFont;
                    }
                }
                // Creating grid.
                gridTrade.Headers[0].AdjustColumns(true, true);
                gridTrade.Headers[0].Configurable = false;
                gridTrade.RowAdded += OnGrid_RowAdded;
                // Binds the trade grid to TopTrade, which completes the fifth grid.
                gridTrade.DataSource = CacheManager.CacheManager.TopTrade;
                gridTrade.HideHeaderMenu = true;
                #endregion

                // The stretch mode of every grid's first header is set only here, after all five
                // grids are built. An exception in any section therefore leaves all five at their
                // previous stretch mode.
                gridGainer.Headers[0].StretchMode = ColumnStretchMode.Reverse;
                gridLooser.Headers[0].StretchMode = ColumnStretchMode.Reverse;
                gridVolume.Headers[0].StretchMode = ColumnStretchMode.Reverse;
                gridValue.Headers[0].StretchMode = ColumnStretchMode.Reverse;
                gridTrade.Headers[0].StretchMode = ColumnStretchMode.Reverse;
            }
            catch (Exception ex)
            {
                // Any failure while building the grids is logged and swallowed, so the control
                // still loads with whichever grids were finished before the error.
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                // Only the local reference is cleared. The cached settings object it pointed to is
                // not touched.
                objGridSetting = null;
            }
        }


        /// <summary>
        /// Event raise when user change the current Theme. 
        /// </summary>
        /// <param name="sender">Theme requested by the user</param>
        /// <param name="e">Contains current event state information.</param>
        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            try
            {
                // Without a current theme every grid falls back to YellowNight. With one, the grid
                // theme is taken from its GridThemeName.
                if (CacheManager.CacheManager.CurrentTheme != null)
                {
                    // The theme name is matched against KnownTheme member names ignoring case, so
                    // a name that differs only in letter case still parses. A name that matches no
                    // member makes Enum.Parse throw, so no grid is re-themed and the error is
                    // logged.
                    KnownTheme grdTheme = (KnownTheme)Enum.Parse(typeof(KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true);

                    gridGainer.Theme = Dapfor.Net.Theming.Theme.FromKnownTheme(grdTheme);
                    gridLooser.Theme = Dapfor.Net.Theming.Theme.FromKnownTheme(grdTheme);
                    gridVolume.Theme = Dapfor.Net.Theming.Theme.FromKnownTheme(grdTheme);
                    gridValue.Theme = Dapfor.Net.Theming.Theme.FromKnownTheme(grdTheme);
                    gridTrade.Theme = Dapfor.Net.Theming.Theme.FromKnownTheme(grdTheme);
                }
                else
                {
                    // Fallback: all five grids get the same built-in YellowNight theme, which
                    // keeps them consistent when no theme is cached.
                    gridGainer.Theme = Dapfor.Net.Theming.Theme.YellowNight;
                    gridLooser.Theme = Dapfor.Net.Theming.Theme.YellowNight;
                    gridVolume.Theme = Dapfor.Net.Theming.Theme.YellowNight;
                    gridValue.Theme = Dapfor.Net.Theming.Theme.YellowNight;
                    gridTrade.Theme = Dapfor.Net.Theming.Theme.YellowNight;
                }
            }
            catch (Exception ex)
            {
                // Theme errors are logged and not rethrown, so a bad theme name leaves the grids
                // on their previous theme.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


        /// <summary>
        /// Event raise when some new row is added to the Grid.
        /// </summary>
        /// <param name="sender">It contains information about the Grid.</param>
        /// <param name="e">Contains current row state information.</param>
        private void OnGrid_RowAdded(object sender, GridRowEventArgs e)
        {
            try
            {
                // The sender is ignored: a row added to any grid re-fits the columns of every
                // visible grid. Hidden grids are skipped until a later row arrives while they are
                // visible.
                if (gridGainer.Visible == true)
                {
                    // Only the columns of the first header are adjusted; any other headers keep
                    // their widths.
                    foreach (Column col in gridGainer.Headers[0].Columns)
                    {
                        col.Adjust(true, true);
                    }
                }
                if (gridLooser.Visible == true)
                {
                    foreach (Column col in gridLooser.Headers[0].Columns)
                    {
                        col.Adjust(true, true);
                    }
                }
                if (gridVolume.Visible == true)
                {
                    foreach (Column col in gridVolume.Headers[0].Columns)
                    {
                        col.Adjust(true, true);
                    }
                }
                if (gridValue.Visible == true)
                {
                    foreach (Column col in gridValue.Headers[0].Columns)
                    {
                        col.Adjust(true, true);
                    }
                }
                if (gridTrade.Visible == true)
                {
                    foreach (Column col in gridTrade.Headers[0].Columns)
                    {
                        col.Adjust(true, true);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Event raised when user click ;Gainers ; ALL option redio button.
        /// </summary>
        /// <param name="sender">sender contains target object: a default radio button.</param>
        /// <param name="e">Contains current event state information.</param>
        private void rbtnGainerAll_CheckedChanged(object sender, EventArgs e)
        {
            // When All is checked on the gainer panel, All is checked on the other four panels
            // too. If these controls raise CheckedChanged only when the value actually changes, as
            // WinForms radio buttons do, the cascade stops once all five are checked.
            if (rbtnGainerAll.Checked == true)
            {
                // Each of these assignments can raise that button's own handler, which sets the
                // remaining buttons and calls hk again. One click can therefore reach hk several
                // times.
                rbtnLooserAll.Checked = true;
                rbtnVolumeAll.Checked = true;
                rbtnValueAll.Checked = true;
                rbtnTradeAll.Checked = true;
            }
            // hk is called on every state change, including when a button becomes unchecked. Both
            // the button losing its check and the one gaining it end up here.
            if (hk != null)
            {
                hk(sender, e);
            }
        }

        /// <summary>
        /// Event raised when user click ;Gainers ; Index option redio button.
        /// </summary>
        /// <param name="sender">sender contains target object: a default radio button.</param>
        /// <param name="e">Contains current event state information.</param>
        private void rbtnGainerIndex_CheckedChanged(object sender, EventArgs e)
        {
            // Index mirror of the All handler: checking Index here checks Index on the other four
            // panels, and hk is called for each change the cascade raises.
            if (rbtnGainerIndex.Checked == true)
            {
                rbtnLooserIndex.Checked = true;
                rbtnVolumeIndex.Checked = true;
                rbtnValueIndex.Checked = true;
                rbtnTradeIndex.Checked = true;
            }
            if (hk != null)
            {
                hk(sender, e);
            }
        }

        /// <summary>
        /// Event raised when user click ;Losers ; ALL option redio button.
        /// </summary>
        /// <param name="sender">sender contains target object: a default radio button.</param>
        /// <param name="e">Contains current event state information.</param>
        private void rbtnLooserAll_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule from the losers panel: All is propagated to gainer, volume, value and
            // trade, so all five panels always end on the same choice.
            if (rbtnLooserAll.Checked == true)
            {
                rbtnGainerAll.Checked = true;
                rbtnVolumeAll.Checked = true;
                rbtnValueAll.Checked = true;
                rbtnTradeAll.Checked = true;
            }
            if (hk != null)
            {
                hk(sender, e);
            }
        }

        /// <summary>
        /// Event raised when user click ;Losers ; Index option redio button.
        /// </summary>
        /// <param name="sender">sender contains target object: a default radio button.</param>
        /// <param name="e">Contains current event state information.</param>
        private void rbtnLooserIndex_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnLooserIndex.Checked == true)
            {
                rbtnGainerIndex.Checked = true;
                rbtnVolumeIndex.Checked = true;
                rbtnValueIndex.Checked = true;
                rbtnTradeIndex.Checked = true;
            }
            if (hk != null)
            {
                hk(sender, e);
            }
        }

        /// <summary>
        /// Event raised when user click ;Volume ; ALL option redio button.
        /// </summary>
        /// <param name="sender">sender contains target object: a default radio button.</param>
        /// <param name="e">Contains current event state information.</param>
        private void rbtnVolumeAll_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnVolumeAll.Checked == true)
            {
                rbtnGainerAll.Checked = true;
                rbtnLooserAll.Checked = true;
                rbtnValueAll.Checked = true;
                rbtnTradeAll.Checked = true;
            }
            if (hk != null)
            {
                hk(sender, e);
            }
        }

        /// <summary>
        /// Event raised when user click ;Volume ; Index option redio button.
        /// </summary>
        /// <param name="sender">sender contains target object: a default radio button.</param>
        /// <param name="e">Contains current event state information.</param>
        private void rbtnVolumeIndex_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnVolumeIndex.Checked == true)
            {
                rbtnGainerIndex.Checked = true;
                rbtnLooserIndex.Checked = true;
                rbtnValueIndex.Checked = true;
                rbtnTradeIndex.Checked = true;
            }
            if (hk != null)
            {
                hk(sender, e);
            }
        }

        /// <summary>
        /// Event raised when user click ;Value ; ALL option redio button.
        /// </summary>
        /// <param name="sender">sender contains target object: a default radio button.</param>
        /// <param name="e">Contains current event state information.</param>
        private void rbtnValueAll_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnValueAll.Checked == true)
            {
                rbtnGainerAll.Checked = true;
                rbtnLooserAll.Checked = true;
                rbtnVolumeAll.Checked = true;
                rbtnTradeAll.Checked = true;
            }
            if (hk != null)
            {
                hk(sender, e);
            }
        }

        /// <summary>
        /// Event raised when user click ;Value ; Index option redio button.
        /// </summary>
        /// <param name="sender">sender contains target object: a default radio button.</param>
        /// <param name="e">Contains current event state information.</param>
        private void rbtnValueIndex_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnValueIndex.Checked == true)
            {
                rbtnGainerIndex.Checked = true;
                rbtnLooserIndex.Checked = true;
                rbtnVolumeIndex.Checked = true;
                rbtnTradeIndex.Checked = true;
            }
            if (hk != null)
            {
                hk(sender, e);
            }
        }

        /// <summary>
        /// Event raised when user click ;Trade ; ALL option redio button.
        /// </summary>
        /// <param name="sender">sender contains target object: a default radio button.</param>
        /// <param name="e">Contains current event state information.</param>
        private void rbtnTradeAll_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnTradeAll.Checked == true)
            {
                rbtnGainerAll.Checked = true;
                rbtnLooserAll.Checked = true;
                rbtnVolumeAll.Checked = true;
                rbtnValueAll.Checked = true;
            }
            if (hk != null)
            {
                hk(sender, e);
            }
        }

        /// <summary>
        /// Event raised when user click ;Trade ; Index option redio button.
        /// </summary>
        /// <param name="sender">sender contains target object: a default radio button.</param>
        /// <param name="e">Contains current event state information.</param>
        private void rbtnTradeIndex_CheckedChanged(object sender, EventArgs e)
        {
            // The last of the ten paired handlers. Each handler sets the same button on the four
            // panels other than its own, so the change does not depend on which panel the user
            // clicks.
            if (rbtnTradeIndex.Checked == true)
            {
                rbtnGainerIndex.Checked = true;
                rbtnLooserIndex.Checked = true;
                rbtnVolumeIndex.Checked = true;
                rbtnValueIndex.Checked = true;
            }
            if (hk != null)
            {
                hk(sender, e);
            }
        }

        #region Layout Options
        /// <summary>
        /// Enable/disable Layout Customisation Option.
        /// </summary>
        /// <param name="blnEnable">True to enable layout customisation</param>
        private void EnableLayoutCustomisation(bool blnEnable)
        {
            // The main layout and the five per-grid layouts always receive the same flag, so
            // customisation is either on for all six or off for all six.
            layoutMain.AllowCustomizationMenu = blnEnable;

            layoutGainer.AllowCustomizationMenu = blnEnable;

            layoutLooser.AllowCustomizationMenu = blnEnable;

            layoutVolume.AllowCustomizationMenu = blnEnable;

            layoutValue.AllowCustomizationMenu = blnEnable;

            layoutTrade.AllowCustomizationMenu = blnEnable;
        }
        #endregion
    }
}
