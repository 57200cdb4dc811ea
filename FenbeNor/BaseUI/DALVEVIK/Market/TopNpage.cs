/*
 * A market summary control that lays out up to five ranked panels (gainers, losers, volume, value,
 * trade), each able to show its data either as a grid or as a chart. The constructor hides the
 * panel groups whose flags are false and decides which panels keep their All/Index radio items. It
 * then calls InitGrids and hides grouping columns in every grid. The click handlers swap each
 * panel between grid and chart by flipping the visibility of the controls and their layout items,
 * starting from the state the Load handler sets.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using FenbeNor.BaseControls;
using FenbeNor.Utilities;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;


namespace FenbeNor.BaseUI.DALVEVIK.Market
{
    public partial class TopNpage : DevExpress.XtraEditors.XtraUserControl, FenbeNor.Interfaces.IPersistentWidget
    {
        

        /// <summary>
        /// Builds the visible layout from the flags in a fixed order: hide the disabled groups,
        /// trim radio items, call InitGrids, then hide columns. The column steps read Headers[0]
        /// after InitGrids, so they act on whatever headers the grids have by then.
        /// </summary>
        public TopNpage(bool blnShowGainer, bool blnShowLooser, bool blnShowVolume, bool blnShowValue, bool blnShowTrade,bool blnExpanded = true,bool IsEQProduct = false)
        {
            InitializeComponent();

            // Each disabled panel's whole layout group is set to Never, so it takes no space in
            // the layout.
            if (!blnShowGainer)
                layGrpGainer.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            if (!blnShowLooser)
                layGrpLoser.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // When both the gainer and loser groups are hidden, layoutControlItem1 is hidden as
            // well, so it leaves no empty slot.
            if (!blnShowGainer && !blnShowLooser)
                layoutControlItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            if (!blnShowVolume)
                layGrpVolume.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            if (!blnShowValue)
                layGrpValue.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            if (!blnShowTrade)
                layGrpTrade.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // The same rule applies to the volume/value/trade set: layoutControlItem2 is hidden
            // only when all three of those groups are off.
            if (!blnShowVolume && !blnShowValue && !blnShowTrade)
                layoutControlItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            string strTitile = "";
            if (blnShowVolume)
                strTitile = strTitile + "Volume, ";
            if (blnShowValue)
                strTitile = strTitile + "Value, ";
            if (blnShowTrade)
                strTitile = strTitile + "Trade, ";

            strTitile = strTitile.TrimEnd(' ', ',');

            // The four blocks below cascade in the order gainer, looser, volume, value, and each
            // one hides the All/Index radio items of every later panel. A panel keeps its pair
            // only if no earlier panel is enabled. Example: volume and trade on, gainer and looser
            // off leaves the volume pair and hides both value and trade pairs.
            if (blnShowGainer)
            {
                lciRbtnLooserAll.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciRbtnLooserIndex.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciRbtnVolumeAll.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciRbtnVolumeIndex.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciRbtnValueAll.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciRbtnValueIndex.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciRbtnTradeAll.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciRbtnTradeIndex.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                // With the gainer group shown, its expand button is removed, so the user cannot
                // collapse that group.
                layGrpGainer.ExpandButtonVisible = false;
              

            }

            // Applies only when the looser group is shown. It hides the pairs for volume, value
            // and trade, not the looser's own pair.
            if (blnShowLooser)
            {

                lciRbtnVolumeAll.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciRbtnVolumeIndex.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciRbtnValueAll.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciRbtnValueIndex.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciRbtnTradeAll.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciRbtnTradeIndex.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
               

            }
            // Volume hides the value and trade pairs. The trade pair may already be hidden by an
            // earlier block, and setting Never again has no further effect.
            if (blnShowVolume)
            {

                lciRbtnValueAll.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciRbtnValueIndex.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciRbtnTradeAll.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciRbtnTradeIndex.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
               

            }
            // This is the last step of the cascade. The trade pair stays visible only when none of
            // gainer, looser, volume or value is enabled.
            if (blnShowValue)
            {

                lciRbtnTradeAll.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciRbtnTradeIndex.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            }

            

            this.EnableLayoutCustomisation(false);
            InitGrids();

            Dapfor.Net.Ui.Column tempColumn;

            // InstrumentGroup is kept only when gainer, looser and volume are all enabled. Any
            // other combination hides it and locks it in all five grids.
            if (blnShowGainer && blnShowLooser && blnShowVolume) { }
            else
            {
                tempColumn = null;
                // Each grid has its own try so a failure on one grid does not stop the rest. If
                // the lookup returns null, setting Visible throws NullReferenceException, which
                // the empty catch swallows.
                try
                {
                    tempColumn = gridGainer.Headers[0]["InstrumentGroup"];
                    tempColumn.Visible = false;
                    // Configurable = false is set along with Visible = false.
                    tempColumn.Configurable = false;
                }
                catch { }

                try
                {
                    tempColumn = gridLooser.Headers[0]["InstrumentGroup"];
                    tempColumn.Visible = false;
                    tempColumn.Configurable = false;
                }
                catch { }

                try
                {
                    tempColumn = gridVolume.Headers[0]["InstrumentGroup"];
                    tempColumn.Visible = false;
                    tempColumn.Configurable = false;
                }
                catch { }

                try
                {
                    tempColumn = gridValue.Headers[0]["InstrumentGroup"];
                    tempColumn.Visible = false;
                    tempColumn.Configurable = false;
                }
                catch { }

                try
                {
                    tempColumn = gridTrade.Headers[0]["InstrumentGroup"];
                    tempColumn.Visible = false;
                    tempColumn.Configurable = false;
                }
                catch { }
            }


            // Selects the second column to hide. Example: with IsEQProduct false this is
            // InstrumentGroup, so that column ends up hidden in every grid whatever the panel
            // flags were. With IsEQProduct true, PProduct is hidden instead.
            string strColName = string.Empty;
            if (!IsEQProduct)
                strColName = "InstrumentGroup";
            else
                strColName = "PProduct";

            Dapfor.Net.Ui.Column headerColumn = null;


            try
            {
                // Unlike the first pass, a null column is checked explicitly and skipped. The
                // catch still covers exceptions thrown while reading Headers[0] or the column.
                headerColumn = gridGainer.Headers[0][strColName];
                if (headerColumn != null)
                {
                    headerColumn.Visible = false;
                    headerColumn.Configurable = false;
                }
            }
            catch { }

            // This repeats the same lookup, null check and catch for the looser grid, and the
            // blocks below do it for the volume, value and trade grids.
            try
            {
                headerColumn = gridLooser.Headers[0][strColName];
                if (headerColumn != null)
                {
                    headerColumn.Visible = false;
                    headerColumn.Configurable = false;
                }
            }
            catch { }

            try
            {
                headerColumn = gridVolume.Headers[0][strColName];
                if (headerColumn != null)
                {
                    headerColumn.Visible = false;
                    headerColumn.Configurable = false;
                }
            }
            catch { }

            try
            {
                headerColumn = gridValue.Headers[0][strColName];
                if (headerColumn != null)
                {
                    headerColumn.Visible = false;
                    headerColumn.Configurable = false;
                }
            }
            catch { }

            try
            {
                headerColumn = gridTrade.Headers[0][strColName];
                if (headerColumn != null)
                {
                    headerColumn.Visible = false;
                    headerColumn.Configurable = false;
                }
            }
            catch { }
        }

        #region Gainer
        /// <summary>
        /// Switches the gainer panel to chart view. The grid and its layout item are hidden and the
        /// chart shown, and the chart button gives way to the grid button. Only the button that
        /// changes the view is ever offered.
        /// </summary>
        private void btnGainerChart_Click(object sender, EventArgs e)
        {
            gridGainer.Visible = false;
            lciBtnGainerChart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciGainerGrid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            chartGainer.Visible = true;
            lciBtnGainerGrid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lciGainerChart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;


        }

        /// <summary>
        /// This is the exact reverse of btnGainerChart_Click, so repeated clicks just alternate
        /// between the two states.
        /// </summary>
        private void btnGainerGrid_Click(object sender, EventArgs e)
        {
            gridGainer.Visible = true;
            lciBtnGainerChart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lciGainerGrid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            chartGainer.Visible = false;
            lciBtnGainerGrid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciGainerChart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;


        }
        #endregion

        #region Looser


        /// <summary>
        /// The looser panel uses the same grid-to-chart swap as the gainer panel, with its own
        /// controls and layout items. No other panel is affected.
        /// </summary>
        private void btnLooserChart_Click(object sender, EventArgs e)
        {
            gridLooser.Visible = false;
            lciBtnLooserChart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciLooserGrid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            chartLooser.Visible = true;
            lciBtnLooserGrid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lciLooserChart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;


        }

        /// <summary>
        /// Restores the looser grid and chart button, and hides the chart and grid button again.
        /// </summary>
        private void btnLooserGrid_Click(object sender, EventArgs e)
        {
            gridLooser.Visible = true;
            lciBtnLooserChart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lciLooserGrid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            chartLooser.Visible = false;
            lciBtnLooserGrid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciLooserChart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }
        #endregion

        #region Volume
        /// <summary>
        /// Switches the volume panel to chart view by hiding gridVolume and its layout item, and
        /// showing chartVolume with the grid button.
        /// </summary>
        private void btnVolumeChart_Click(object sender, EventArgs e)
        {
            gridVolume.Visible = false;
            lciBtnVolumeChart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciVolumeGrid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            chartVolume.Visible = true;
            lciBtnVolumeGrid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lciVolumeChart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;


        }

        /// <summary>
        /// Returns the volume panel to grid view. Its six assignments mirror btnVolumeChart_Click
        /// exactly.
        /// </summary>
        private void btnVolumeGrid_Click(object sender, EventArgs e)
        {
            gridVolume.Visible = true;
            lciBtnVolumeChart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lciVolumeGrid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            chartVolume.Visible = false;
            lciBtnVolumeGrid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciVolumeChart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }
        #endregion

        #region Value
        /// <summary>
        /// Switches the value panel to chart view using the same six-step pattern as the other
        /// panels.
        /// </summary>
        private void btnValueChart_Click(object sender, EventArgs e)
        {
            gridValue.Visible = false;
            lciBtnValueChart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciValueGrid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            chartValue.Visible = true;
            lciBtnValueGrid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lciValueChart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;


        }

        /// <summary>
        /// Returns the value panel to grid view.
        /// </summary>
        private void btnValueGrid_Click(object sender, EventArgs e)
        {
            gridValue.Visible = true;
            lciBtnValueChart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lciValueGrid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            chartValue.Visible = false;
            lciBtnValueGrid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciValueChart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }
        #endregion

        #region Trade
        /// <summary>
        /// Switches the trade panel to chart view, so the trade grid and chart button are hidden.
        /// </summary>
        private void btnTradeChart_Click(object sender, EventArgs e)
        {
            gridTrade.Visible = false;
            lciBtnTradeChart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciTradeGrid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            chartTrade.Visible = true;
            lciBtnTradeGrid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lciTradeChart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;


        }

        /// <summary>
        /// Returns the trade panel to grid view and offers the chart button again.
        /// </summary>
        private void btnTradeGrid_Click(object sender, EventArgs e)
        {
            gridTrade.Visible = true;
            lciBtnTradeChart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lciTradeGrid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            chartTrade.Visible = false;
            lciBtnTradeGrid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciTradeChart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }
        #endregion

        /// <summary>
        /// Sets the starting state the toggle handlers expect: every grid button and every chart
        /// layout item is hidden, so each panel opens on its grid with only the chart button
        /// available. Only layout items change here. The grid and chart controls keep their own
        /// Visible values.
        /// </summary>
        private void TxTopNpage_Load(object sender, EventArgs e)
        {
            lciBtnGainerGrid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciBtnLooserGrid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciBtnVolumeGrid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciBtnValueGrid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciBtnTradeGrid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            lciGainerChart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciLooserChart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciVolumeChart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciValueChart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciTradeChart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        

    }
}
