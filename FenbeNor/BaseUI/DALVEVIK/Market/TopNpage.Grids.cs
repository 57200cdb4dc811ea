/*
 * Sets up the five ranking grids (gainers, losers, volume, value and trade) and wires the buttons,
 * radio buttons and theme events around them. InitGrids first hooks control events through
 * SubscribeEvents. Then, for each grid in turn, it reads saved settings and a layout file from
 * CacheManager, applies fonts and binds the grid to the matching CacheManager collection.
 * LookAndFeel_StyleChanged gives all five grids the same theme, and OnGrid_RowAdded refits the
 * columns of all five when any of them gains a row. The radio handlers copy an All or Index choice
 * onto the other groups and then raise OnFilter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.ObjectFactory;
using DevExpress.XtraEditors.Controls;
using Dapfor.Net.Theming;
using Dapfor.Net.Ui;
using FenbeNor.Utilities;
using DevExpress.XtraGrid.Columns;
using FenbeNor.CacheManager;
using FenbeNor.Interfaces;
using DevExpress.XtraCharts;
using DevExpress.XtraBars;
namespace FenbeNor.BaseUI.DALVEVIK.Market
{
    public partial class TopNpage : XtraUserControl , IPersistentWidget
    {
        /// <summary>
        /// Configures the five grids one after another, each with the same sequence: settings,
        /// layout, fonts, row hook, data source and header refresh. Everything runs inside one try
        /// block. An exception partway through is only logged, so the grids after the failing step
        /// stay unconfigured.
        /// </summary>
        private void InitGrids()
        {
            // The instance is replaced by the first GetGridSettings result before it is read.
            GridSettingsMaster gridSettings = new GridSettingsMaster();
            // restoring grid layout
            try
            {
                // Events are wired before the resource-file check, so the buttons, radio buttons,
                // group expansion and theme changes stay hooked even if that check returns early.
                SubscribeEvents();

                // Subscribe Event
                layoutMain.GroupExpandChanged += new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(layoutMain_GroupExpandChanged);
                // Grid themes are applied only when the look-and-feel style changes; nothing in
                // this method calls LookAndFeel_StyleChanged directly.
                LookAndFeel.StyleChanged += new System.EventHandler(LookAndFeel_StyleChanged);

                // Grid Gainer Settings

                if (!System.IO.File.Exists(Application.StartupPath + "\\CFG\\Language\\English.Resources"))
                {
                    return;
                }

                // Each grid has its own settings key and layout file name ("Grid_Gainer" here),
                // and both lookups go through CacheManager.
                gridSettings = CacheManager.CacheManager.GetGridSettings("Grid_Gainer");
                string layoutFile = null;
                layoutFile = CacheManager.CacheManager.GetLayoutFileName("Grid_Gainer.xml");

                // The saved layout is restored first; the column, header and highlight settings
                // assigned next are set on top of it.
                gridGainer.RestoreLayout(layoutFile, null);
                gridGainer.ColumnSettings = gridSettings.ColumnSettings;
                gridGainer.GridSettings = gridSettings.GridHeaderSettings;
                gridGainer.PattrenHighlightSettings = gridSettings.PattrenSettings;
                // ShowZeroValue is turned off on every grid, so zero values are not shown in the
                // cells.
                gridGainer.ShowZeroValue = false;

                // Both application-wide fonts must be set before either is used. For example, if
                // ApplicationFont is set but GridHeaderFont is null, the else branch applies both
                // fonts from the grid's own settings, and ApplicationFont is ignored for this
                // grid.
                if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null
                    && CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                {
                    // The fonts are applied to every header of the grid, not only the first.
                    foreach (Header header in gridGainer.Headers)
                    {
                        header.Appearance.RowFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                        header.Appearance.ColumnCaptionFont = CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                    }
                }
                else
                {
                    foreach (Header header in gridGainer.Headers)
                    {
                        header.Appearance.RowFont = gridSettings.GridFont;
                        header.Appearance.ColumnCaptionFont = gridSettings.GridHeaderFont;
                    }
                }



                // Headers[0] assumes the grid has at least one header; if it has none, the indexer
                // throws and control jumps to the catch below, skipping the remaining grids.
                gridGainer.Headers[0].AdjustColumns(true, true);
                // Removing the handler before adding it leaves the gainer grid with exactly one
                // RowAdded subscription, even if InitGrids runs again.
                gridGainer.RowAdded -= new EventHandler<GridRowEventArgs>(OnGrid_RowAdded);
                gridGainer.RowAdded += new EventHandler<GridRowEventArgs>(OnGrid_RowAdded);

                // The grid shows the CacheManager collection directly, so whatever fills
                // TopGainers drives what appears here.
                gridGainer.DataSource = CacheManager.CacheManager.TopGainers;
                gridGainer.HeaderAutoStrech = gridSettings.HeaderAutoStrech;
                // UpdateHeaderSettings runs after HeaderAutoStrech is assigned, so the new stretch
                // setting takes effect in this refresh.
                gridGainer.UpdateHeaderSettings();


                // Grid Looser Settings
                gridSettings = CacheManager.CacheManager.GetGridSettings("Grid_Losers");
                // The losers grid repeats the gainer sequence with the "Grid_Losers" key and
                // layout file, bound to TopLosers.
                layoutFile = CacheManager.CacheManager.GetLayoutFileName("Grid_Losers.xml");
                gridLooser.RestoreLayout(layoutFile, null);
                gridLooser.ColumnSettings = gridSettings.ColumnSettings;
                gridLooser.GridSettings = gridSettings.GridHeaderSettings;
                gridLooser.PattrenHighlightSettings = gridSettings.PattrenSettings;
                gridLooser.ShowZeroValue = false;

                if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null
                    && CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                {
                    foreach (Header header in gridLooser.Headers)
                    {
                        header.Appearance.RowFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                        header.Appearance.ColumnCaptionFont = CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                    }
                }
                else
                {
                    foreach (Header header in gridLooser.Headers)
                    {
                        header.Appearance.RowFont = gridSettings.GridFont;
                        header.Appearance.ColumnCaptionFont = gridSettings.GridHeaderFont;
                    }
                }
                gridLooser.Headers[0].AdjustColumns(true, true);
                // Every grid routes RowAdded to the same handler, which refits the columns of all
                // five grids, not just the sender.
                gridLooser.RowAdded += new EventHandler<GridRowEventArgs>(OnGrid_RowAdded);

                gridLooser.DataSource = CacheManager.CacheManager.TopLosers;
                gridLooser.HeaderAutoStrech = gridSettings.HeaderAutoStrech;
                gridLooser.UpdateHeaderSettings();



                // Grid Volume Settings
                gridSettings = CacheManager.CacheManager.GetGridSettings("Grid_Volume_Topper");
                // The volume grid follows the same sequence with its own key and layout file,
                // bound to TopVolume.
                layoutFile = CacheManager.CacheManager.GetLayoutFileName("Grid_Volume_Topper.xml");
                gridVolume.RestoreLayout(layoutFile, null);
                gridVolume.ColumnSettings = gridSettings.ColumnSettings;
                gridVolume.GridSettings = gridSettings.GridHeaderSettings;
                gridVolume.PattrenHighlightSettings = gridSettings.PattrenSettings;
                gridVolume.ShowZeroValue = false;

                if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null
                    && CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                {
                    foreach (Header header in gridVolume.Headers)
                    {
                        header.Appearance.RowFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                        header.Appearance.ColumnCaptionFont = CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                    }
                }
                else
                {
                    foreach (Header header in gridVolume.Headers)
                    {
                        header.Appearance.RowFont = gridSettings.GridFont;
                        header.Appearance.ColumnCaptionFont = gridSettings.GridHeaderFont;
                    }
                }
                gridVolume.Headers[0].AdjustColumns(true, true);
                gridVolume.RowAdded += new EventHandler<GridRowEventArgs>(OnGrid_RowAdded);
                gridVolume.DataSource = CacheManager.CacheManager.TopVolume;
                gridVolume.HeaderAutoStrech = gridSettings.HeaderAutoStrech;
                gridVolume.UpdateHeaderSettings();


                // Grid Value Settings
                gridSettings = CacheManager.CacheManager.GetGridSettings("Grid_Value_Topper");
                // The value grid gets the same settings, but here HeaderAutoStrech and
                // UpdateHeaderSettings run before the fonts are assigned rather than after the
                // data source.
                layoutFile = CacheManager.CacheManager.GetLayoutFileName("Grid_Value_Topper.xml");
                gridValue.RestoreLayout(layoutFile, null);
                gridValue.ColumnSettings = gridSettings.ColumnSettings;
                gridValue.GridSettings = gridSettings.GridHeaderSettings;
                gridValue.PattrenHighlightSettings = gridSettings.PattrenSettings;
                gridValue.ShowZeroValue = false;
                gridValue.HeaderAutoStrech = gridSettings.HeaderAutoStrech;
                gridValue.UpdateHeaderSettings();
                if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null
                    && CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                {
                    foreach (Header header in gridValue.Headers)
                    {
                        header.Appearance.RowFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                        header.Appearance.ColumnCaptionFont = CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                    }
                }
                else
                {
                    foreach (Header header in gridValue.Headers)
                    {
                        header.Appearance.RowFont = gridSettings.GridFont;
                        header.Appearance.ColumnCaptionFont = gridSettings.GridHeaderFont;
                    }
                }
                gridValue.Headers[0].AdjustColumns(true, true);
                gridValue.RowAdded += new EventHandler<GridRowEventArgs>(OnGrid_RowAdded);
                gridValue.DataSource = CacheManager.CacheManager.TopValue;

                // Grid Trade Settings
                gridSettings = CacheManager.CacheManager.GetGridSettings("Grid_Trade_Topper");
                // The trade grid uses the same order as the value grid: header refresh first, then
                // fonts, AdjustColumns, the row hook and finally the TopTrade binding.
                layoutFile = CacheManager.CacheManager.GetLayoutFileName("Grid_Trade_Topper.xml");
                gridTrade.RestoreLayout(layoutFile, null);
                gridTrade.ColumnSettings = gridSettings.ColumnSettings;
                gridTrade.GridSettings = gridSettings.GridHeaderSettings;
                gridTrade.PattrenHighlightSettings = gridSettings.PattrenSettings;
                gridTrade.ShowZeroValue = false;
                gridTrade.HeaderAutoStrech = gridSettings.HeaderAutoStrech;
                gridTrade.UpdateHeaderSettings();
                if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null
                    && CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                {
                    foreach (Header header in gridTrade.Headers)
                    {
                        header.Appearance.RowFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                        header.Appearance.ColumnCaptionFont = CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                    }
                }
                else
                {
                    foreach (Header header in gridTrade.Headers)
                    {
                        header.Appearance.RowFont = gridSettings.GridFont;
                        header.Appearance.ColumnCaptionFont = gridSettings.GridHeaderFont;
                    }
                }
                gridTrade.Headers[0].AdjustColumns(true, true);
                gridTrade.RowAdded += new EventHandler<GridRowEventArgs>(OnGrid_RowAdded);
                gridTrade.DataSource = CacheManager.CacheManager.TopTrade;

                //set column stretch mode to all
                gridGainer.Headers[0].StretchMode = ColumnStretchMode.All;
                // Like the gainer line above, the first header of each grid is set to
                // ColumnStretchMode.All after all data sources are bound.
                gridLooser.Headers[0].StretchMode = ColumnStretchMode.All;
                gridVolume.Headers[0].StretchMode = ColumnStretchMode.All;
                gridValue.Headers[0].StretchMode = ColumnStretchMode.All;
                gridTrade.Headers[0].StretchMode = ColumnStretchMode.All;

                // Hide the index filter

                lciRbtnGainerIndex.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                // The Index radio button items are hidden for all five groups. The Index handlers
                // and their CheckedChanged subscriptions remain, so they run only if code changes
                // those buttons.
                lciRbtnLooserIndex.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciRbtnVolumeIndex.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciRbtnValueIndex.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciRbtnTradeIndex.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                // Removing and then adding OnPrintPage keeps a single print handler per grid
                // across repeated InitGrids calls.
                gridGainer.PrintPage -= OnPrintPage;
                gridGainer.PrintPage += OnPrintPage;
                gridLooser.PrintPage -= OnPrintPage;
                gridLooser.PrintPage += OnPrintPage;
                gridVolume.PrintPage -= OnPrintPage;
                gridVolume.PrintPage += OnPrintPage;
                gridValue.PrintPage -= OnPrintPage;
                gridValue.PrintPage += OnPrintPage;
                gridTrade.PrintPage -= OnPrintPage;
                gridTrade.PrintPage += OnPrintPage;
            }
            catch (Exception ex)
            {
                // The full exception text, including the stack trace, is logged and not rethrown,
                // so the control still loads with whatever was configured before the failure.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Each handler is removed before it is added, so calling this more than once still leaves
        /// a single subscription per event. In C#, removing a delegate that was never added has no
        /// effect, so the first call is harmless too.
        /// </summary>
        private void SubscribeEvents()
        {
            // Each of the five groups has a Chart and a Grid button with its own click handler.
            btnGainerChart.Click -= new System.EventHandler(btnGainerChart_Click);
            btnGainerChart.Click += new System.EventHandler(this.btnGainerChart_Click);

            btnGainerGrid.Click -= new System.EventHandler(btnGainerGrid_Click);
            btnGainerGrid.Click += new System.EventHandler(this.btnGainerGrid_Click);

            btnLooserChart.Click -= new System.EventHandler(btnLooserChart_Click);
            btnLooserChart.Click += new System.EventHandler(this.btnLooserChart_Click);

            btnLooserGrid.Click -= new System.EventHandler(btnLooserGrid_Click);
            btnLooserGrid.Click += new System.EventHandler(this.btnLooserGrid_Click);

            btnVolumeChart.Click -= new System.EventHandler(btnVolumeChart_Click);
            btnVolumeChart.Click += new System.EventHandler(this.btnVolumeChart_Click);

            btnVolumeGrid.Click -= new System.EventHandler(btnVolumeGrid_Click);
            btnVolumeGrid.Click += new System.EventHandler(this.btnVolumeGrid_Click);

            btnValueChart.Click -= new System.EventHandler(btnValueChart_Click);
            btnValueChart.Click += new System.EventHandler(this.btnValueChart_Click);

            btnValueGrid.Click -= new System.EventHandler(btnValueGrid_Click);
            btnValueGrid.Click += new System.EventHandler(this.btnValueGrid_Click);

            btnTradeChart.Click -= new System.EventHandler(btnTradeChart_Click);
            btnTradeChart.Click += new System.EventHandler(this.btnTradeChart_Click);

            btnTradeGrid.Click -= new System.EventHandler(btnTradeGrid_Click);
            btnTradeGrid.Click += new System.EventHandler(this.btnTradeGrid_Click);
            #region Radio Buttons

            rbtnGainerAll.CheckedChanged -= new System.EventHandler(rbtnGainerAll_CheckedChanged);
            rbtnGainerAll.CheckedChanged += new System.EventHandler(rbtnGainerAll_CheckedChanged);

            rbtnGainerIndex.CheckedChanged -= new EventHandler(rbtnGainerIndex_CheckedChanged);
            rbtnGainerIndex.CheckedChanged += new EventHandler(rbtnGainerIndex_CheckedChanged);

            rbtnLooserAll.CheckedChanged -= new EventHandler(rbtnLooserAll_CheckedChanged);
            rbtnLooserAll.CheckedChanged += new EventHandler(rbtnLooserAll_CheckedChanged);

            rbtnLooserIndex.CheckedChanged -= new EventHandler(rbtnLooserIndex_CheckedChanged);
            rbtnLooserIndex.CheckedChanged += new EventHandler(rbtnLooserIndex_CheckedChanged);

            rbtnVolumeAll.CheckedChanged -= new EventHandler(rbtnVolumeAll_CheckedChanged);
            rbtnVolumeAll.CheckedChanged += new EventHandler(rbtnVolumeAll_CheckedChanged);

            rbtnVolumeIndex.CheckedChanged -= new EventHandler(rbtnVolumeIndex_CheckedChanged);
            rbtnVolumeIndex.CheckedChanged += new EventHandler(rbtnVolumeIndex_CheckedChanged);

            rbtnValueAll.CheckedChanged -= new EventHandler(rbtnValueAll_CheckedChanged);
            rbtnValueAll.CheckedChanged += new EventHandler(rbtnValueAll_CheckedChanged);

            rbtnValueIndex.CheckedChanged -= new EventHandler(rbtnValueIndex_CheckedChanged);
            rbtnValueIndex.CheckedChanged += new EventHandler(rbtnValueIndex_CheckedChanged);

            rbtnTradeAll.CheckedChanged -= new EventHandler(rbtnTradeAll_CheckedChanged);
            rbtnTradeAll.CheckedChanged += new EventHandler(rbtnTradeAll_CheckedChanged);

            rbtnTradeIndex.CheckedChanged -= new EventHandler(rbtnTradeIndex_CheckedChanged);
            rbtnTradeIndex.CheckedChanged += new EventHandler(rbtnTradeIndex_CheckedChanged);
            #endregion

            // All five refresh buttons share one Refresh_Click handler, which can tell them apart
            // only by its sender argument.
            btnGainerRefresh.Click -= new System.EventHandler(Refresh_Click);
            btnGainerRefresh.Click += new System.EventHandler(this.Refresh_Click);

            btnLooserRefresh.Click -= new System.EventHandler(Refresh_Click);
            btnLooserRefresh.Click += new System.EventHandler(this.Refresh_Click);

            btnVolumeRefresh.Click -= new System.EventHandler(Refresh_Click);
            btnVolumeRefresh.Click += new System.EventHandler(this.Refresh_Click);

            btnValueRefresh.Click -= new System.EventHandler(Refresh_Click);
            btnValueRefresh.Click += new System.EventHandler(this.Refresh_Click);

            btnTradeRefresh.Click -= new System.EventHandler(Refresh_Click);
            btnTradeRefresh.Click += new System.EventHandler(this.Refresh_Click);
        }

        /// <summary>
        /// Gives all five grids the same theme whenever the look-and-feel style changes. It uses
        /// the cached theme's grid theme name if a theme is cached, and otherwise the fixed
        /// YellowNight theme.
        /// </summary>
        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            try
            {
                if (CacheManager.CacheManager.CurrentTheme != null)
                {
                    // The theme name is parsed with ignoreCase true, so a name that differs from a
                    // KnownTheme member only in letter case still parses. A name that matches no
                    // member makes Enum.Parse throw ArgumentException, which the catch logs, and
                    // the grids keep their previous themes.
                    KnownTheme thems = (KnownTheme)Enum.Parse(typeof(KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                    // The five grids receive separate results of Theme.FromKnownTheme but the same
                    // KnownTheme value, so they look the same.
                    gridGainer.Theme = Theme.FromKnownTheme(thems);
                    gridLooser.Theme = Theme.FromKnownTheme(thems);
                    gridVolume.Theme = Theme.FromKnownTheme(thems);
                    gridValue.Theme = Theme.FromKnownTheme(thems);
                    gridTrade.Theme = Theme.FromKnownTheme(thems);
                }
                else
                {
                    gridGainer.Theme = Theme.YellowNight;
                    gridLooser.Theme = Theme.YellowNight;
                    gridVolume.Theme = Theme.YellowNight;
                    gridValue.Theme = Theme.YellowNight;
                    gridTrade.Theme = Theme.YellowNight;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a bad theme name never breaks the style
                // change for the rest of the form.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Runs for a row added to any of the five grids and refits every column in the first
        /// header of all five. For example, with six columns per grid, one new row leads to thirty
        /// Adjust calls.
        /// </summary>
        void OnGrid_RowAdded(object sender, GridRowEventArgs e)
        {
            try
            {
                // Only Headers[0] is refitted; columns under any further headers are left as they
                // are.
                foreach (Column clm in gridGainer.Headers[0].Columns)
                    clm.Adjust(true, true);
                foreach (Column clm in gridLooser.Headers[0].Columns)
                    clm.Adjust(true, true);
                foreach (Column clm in gridVolume.Headers[0].Columns)
                    clm.Adjust(true, true);
                foreach (Column clm in gridValue.Headers[0].Columns)
                    clm.Adjust(true, true);
                foreach (Column clm in gridTrade.Headers[0].Columns)
                    clm.Adjust(true, true);
            }
            catch (Exception ex)
            {
                // If a grid has no header, Headers[0] throws and the grids after it are not
                // refitted for this row; the error is only logged.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #region Radio Button for Gainers
        /// <summary>
        /// Keeps the All choice the same across groups: when Gainer All becomes checked, the All
        /// button of every other group is checked as well.
        /// </summary>
        private void rbtnGainerAll_CheckedChanged(object sender, EventArgs e)
        {
            // The mirroring runs only on checking. When this button is unchecked because its
            // group's other button was chosen, the other groups are left alone, but OnFilter still
            // fires.
            if (rbtnGainerAll.Checked)
            {
                // Checking the other All buttons can raise their own CheckedChanged handlers,
                // which set Gainer All back to true. The cascade ends only if assigning an
                // unchanged Checked value raises no further event.
                rbtnLooserAll.Checked = true;
                rbtnVolumeAll.Checked = true;
                rbtnValueAll.Checked = true;
                rbtnTradeAll.Checked = true;
            }

            // OnFilter is raised on every CheckedChanged, checking or unchecking, and receives the
            // original sender. One user click can therefore raise it several times as the other
            // groups follow.
            if (OnFilter != null)
                OnFilter(sender, e);
        }

        /// <summary>
        /// Mirrors an Index choice from the gainer group onto the Index buttons of the other four
        /// groups, then raises OnFilter.
        /// </summary>
        private void rbtnGainerIndex_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnGainerIndex.Checked)
            {
                rbtnLooserIndex.Checked = true;
                rbtnVolumeIndex.Checked = true;
                rbtnValueIndex.Checked = true;
                rbtnTradeIndex.Checked = true;
            }
            if (OnFilter != null)
                OnFilter(sender, e);
        }
        #endregion

        #region Radio Button for Looser
        /// <summary>
        /// Mirrors Looser All onto the All buttons of the gainer, volume, value and trade groups,
        /// in the same way as the gainer handler.
        /// </summary>
        private void rbtnLooserAll_CheckedChanged(object sender, EventArgs e)
        {

            // If the gainer handler started this change, rbtnGainerAll is already checked, so
            // setting it again here changes nothing.
            if (rbtnLooserAll.Checked)
            {
                rbtnGainerAll.Checked = true;
                rbtnVolumeAll.Checked = true;
                rbtnValueAll.Checked = true;
                rbtnTradeAll.Checked = true;
            }

            if (OnFilter != null)
                OnFilter(sender, e);
        }

        /// <summary>
        /// Copies an Index choice from the looser group to the Index buttons of the other groups
        /// before filtering.
        /// </summary>
        private void rbtnLooserIndex_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnLooserIndex.Checked)
            {
                rbtnGainerIndex.Checked = true;
                rbtnVolumeIndex.Checked = true;
                rbtnValueIndex.Checked = true;
                rbtnTradeIndex.Checked = true;
            }

            // As in the other radio handlers, OnFilter runs only if a subscriber exists and is
            // called with this button's sender and event arguments.
            if (OnFilter != null)
                OnFilter(sender, e);
        }
        #endregion
    }
}
