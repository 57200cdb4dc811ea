/*
 * Disposes a market page user control: when called with disposing true, it disposes each layout
 * control, nav bar, button, radio button, grid and chart held in its fields, then empties six
 * static CacheManager collections. The fields form five parallel panels, Gainer, Looser, Volume,
 * Value and Trade. Each panel has its own layout control, grid and chart buttons, Index and All
 * radio buttons, a TxGrid, a TxXtraChart and the layout items that place them, plus a few
 * generically named controls. All disposal and cache steps share one try block, so an exception
 * stops the rest of that block. The finally block then disposes the components container and calls
 * the base Dispose.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using FenbeNor.CacheManager;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.BaseControls;
using DevExpress.XtraLayout;
using FenbeNor.BaseControls.Controls;
using System.ComponentModel.Design;
using FenbeNor.ResourceManager;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUI.Market
{
    public partial class TopNpage : DevExpress.XtraEditors.XtraUserControl
    {

        #region Field Region

        FenbeNor.ObjectFactory.ButtonClick hk;

        /// <summary>
        /// Container for non-visual components. It is the one member released in the finally block,
        /// so it is disposed even when a disposal inside the try block throws.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Root layout control, disposed first. Its child controls and layout items are still
        /// disposed one by one afterwards rather than left to it.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutMain;
        /// <summary>
        /// First of two TxNavBar controls. Each is paired with the NavBarGroup and
        /// NavBarGroupControlContainer declared with the same number, and each pair is disposed
        /// together in that order.
        /// </summary>
        private FenbeNor.BaseControls.Controls.TxNavBar navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        /// <summary>
        /// Second nav bar set. Its group container is disposed just before layoutControlItem2,
        /// matching the order in which these fields are declared.
        /// </summary>
        private FenbeNor.BaseControls.Controls.TxNavBar navBarControl2;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup2;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        /// <summary>
        /// Four splitter items are declared, named for Volume, Value, Trade and Looser. None is
        /// named for Gainer, so code that expects one per panel must not assume a splitterGainer
        /// exists.
        /// </summary>
        private DevExpress.XtraLayout.SplitterItem splitterVolume;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        /// <summary>
        /// Trade panel layout control. Value, Volume, Looser and Gainer each declare the same set:
        /// a layout control, grid and chart buttons, a layout group, one layout item per button and
        /// a simple label item.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutTrade;
        private DevExpress.XtraEditors.SimpleButton btnTradeGrid;
        private DevExpress.XtraEditors.SimpleButton btnTradeChart;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup9;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnTradeChart;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnTradeGrid;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem6;
        /// <summary>
        /// Value panel layout control, following the Trade set's shape with layoutControlGroup7 and
        /// simpleLabelItem4.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutValue;
        private DevExpress.XtraEditors.SimpleButton btnValueGrid;
        private DevExpress.XtraEditors.SimpleButton btnValueChart;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnValueChart;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnValueGrid;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem4;
        /// <summary>
        /// Volume panel layout control, following the same shape with layoutControlGroup6 and
        /// simpleLabelItem3.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutVolume;
        private DevExpress.XtraEditors.SimpleButton btnVolumeGrid;
        private DevExpress.XtraEditors.SimpleButton btnVolumeChart;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnVolumeChart;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnVolumeGrid;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem3;
        /// <summary>
        /// lciVolumeGroup, lciValueGroup and lciTradeGroup below are the items named for three
        /// panels. The Gainer and Looser counterparts are declared further down next to
        /// layoutControlGroup3.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem lciVolumeGroup;
        private DevExpress.XtraLayout.LayoutControlItem lciValueGroup;
        private DevExpress.XtraLayout.SplitterItem splitterValue;
        private DevExpress.XtraLayout.LayoutControlItem lciTradeGroup;
        private DevExpress.XtraLayout.SplitterItem splitterTrade;
        /// <summary>
        /// layoutControl4 and the members up to simpleLabelItem5 use plain DevExpress ChartControl
        /// and GridControl types, not the TxXtraChart and TxGrid types that the five named panels
        /// use.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraCharts.ChartControl chartControl2;
        private DevExpress.XtraGrid.GridControl gridControl2;
        /// <summary>
        /// GridView field, disposed right after gridControl2 and kept as its own field so it can be
        /// disposed separately.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem5;
        private DevExpress.XtraLayout.LayoutControlItem lciLooser;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        /// <summary>
        /// Looser panel layout control, with the same button, group and label item set as the Trade
        /// panel.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutLooser;
        private DevExpress.XtraEditors.SimpleButton btnLooserGrid;
        private DevExpress.XtraEditors.SimpleButton btnLooserChart;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnLooserChart;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnLooserGrid;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem2;
        /// <summary>
        /// Gainer panel layout control, the last of the five per-panel layout controls.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutGainer;
        private DevExpress.XtraEditors.SimpleButton btnGainerGrid;
        private DevExpress.XtraEditors.SimpleButton btnGainerChart;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnGainerChart;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnGainerGrid;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem lciGainerGroup;
        private DevExpress.XtraLayout.LayoutControlItem lciLooserGroup;
        private DevExpress.XtraLayout.SplitterItem splitterLooser;
        /// <summary>
        /// The ten TxXtraChart and TxGrid fields start here, one pair per panel. Each pair has a
        /// grid layout item and a chart layout item, and Dispose releases them in exactly this
        /// declared order.
        /// </summary>
        private FenbeNor.BaseControls.Controls.TxXtraChart chartGainer;
        private FenbeNor.BaseControls.Controls.TxGrid gridGainer;
        private DevExpress.XtraLayout.LayoutControlItem lciGainerGrid;
        private DevExpress.XtraLayout.LayoutControlItem lciGainerChart;
        /// <summary>
        /// In the Looser pair the grid is declared before the chart, the reverse of the Gainer
        /// pair. Dispose follows this same order.
        /// </summary>
        private FenbeNor.BaseControls.Controls.TxGrid gridLooser;
        private FenbeNor.BaseControls.Controls.TxXtraChart chartLooser;
        private DevExpress.XtraLayout.LayoutControlItem lciLooserChart;
        private DevExpress.XtraLayout.LayoutControlItem lciLooserGrid;
        private FenbeNor.BaseControls.Controls.TxXtraChart chartVolume;
        private FenbeNor.BaseControls.Controls.TxGrid gridVolume;
        private DevExpress.XtraLayout.LayoutControlItem lciVolumeGrid;
        private DevExpress.XtraLayout.LayoutControlItem lciVolumeChart;
        private FenbeNor.BaseControls.Controls.TxXtraChart chartValue;
        private FenbeNor.BaseControls.Controls.TxGrid gridValue;
        private DevExpress.XtraLayout.LayoutControlItem lciValueGrid;
        private DevExpress.XtraLayout.LayoutControlItem lciValueChart;
        private FenbeNor.BaseControls.Controls.TxXtraChart chartTrade;
        private FenbeNor.BaseControls.Controls.TxGrid gridTrade;
        private DevExpress.XtraLayout.LayoutControlItem lciTradeGrid;
        private DevExpress.XtraLayout.LayoutControlItem lciTradeChart;
        /// <summary>
        /// Each panel also has an Index and an All radio button of the FenbeNor RadioButton type,
        /// each with its own layout item. These twenty fields are the last controls disposed before
        /// the caches are cleared.
        /// </summary>
        private FenbeNor.BaseControls.Controls.RadioButton rbtnGainerIndex;
        private FenbeNor.BaseControls.Controls.RadioButton rbtnGainerAll;
        private DevExpress.XtraLayout.LayoutControlItem lciRbtnGainerAll;
        private DevExpress.XtraLayout.LayoutControlItem lciRbtnGainerIndex;
        private FenbeNor.BaseControls.Controls.RadioButton rbtnLooserIndex;
        private FenbeNor.BaseControls.Controls.RadioButton rbtnLooserAll;
        private DevExpress.XtraLayout.LayoutControlItem lciRbtnLooserAll;
        private DevExpress.XtraLayout.LayoutControlItem lciRbtnLooserIndex;
        private FenbeNor.BaseControls.Controls.RadioButton rbtnVolumeIndex;
        private FenbeNor.BaseControls.Controls.RadioButton rbtnVolumeAll;
        private DevExpress.XtraLayout.LayoutControlItem lciRbtnVolumeAll;
        private DevExpress.XtraLayout.LayoutControlItem lciRbtnVolumeIndex;
        private FenbeNor.BaseControls.Controls.RadioButton rbtnValueIndex;
        private FenbeNor.BaseControls.Controls.RadioButton rbtnValueAll;
        private DevExpress.XtraLayout.LayoutControlItem lciRbtnValueAll;
        private DevExpress.XtraLayout.LayoutControlItem lciRbtnValueIndex;
        private FenbeNor.BaseControls.Controls.RadioButton rbtnTradeIndex;
        private FenbeNor.BaseControls.Controls.RadioButton rbtnTradeAll;
        private DevExpress.XtraLayout.LayoutControlItem lciRbtnTradeAll;
        /// <summary>
        /// Last declared field. Its Dispose call is the final control disposal before the cache
        /// clears run.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem lciRbtnTradeIndex;

        #endregion
        /// <summary>
        /// Runs on every Dispose call, whether disposing is true or false. The control disposal,
        /// cache clearing and components container disposal below run only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Any exception thrown by a Dispose or Clear call is swallowed by the empty catch
            // below. Every call after the failing one in this block, including the cache clears,
            // is then skipped, but the finally block still runs.
            try {
                // Disposal follows the field declaration order one for one. If any field here is
                // null, its Dispose call throws, and the catch ends the rest of the block, so a
                // new field should be both declared and disposed. When disposing is false, none of
                // these managed objects are touched.
                if (disposing) {
                // layoutMain
                layoutMain.Dispose();
                // navBarControl1
                navBarControl1.Dispose();
                // navBarGroup1
                navBarGroup1.Dispose();
                // layoutControlGroup1
                layoutControlGroup1.Dispose();
                // layoutControlItem1
                layoutControlItem1.Dispose();
                // navBarGroupControlContainer1
                navBarGroupControlContainer1.Dispose();
                // navBarControl2
                navBarControl2.Dispose();
                // navBarGroup2
                navBarGroup2.Dispose();
                // navBarGroupControlContainer2
                navBarGroupControlContainer2.Dispose();
                // layoutControlItem2
                layoutControlItem2.Dispose();
                // splitterVolume
                splitterVolume.Dispose();
                // layoutControl2
                layoutControl2.Dispose();
                // layoutTrade
                layoutTrade.Dispose();
                // btnTradeGrid
                btnTradeGrid.Dispose();
                // btnTradeChart
                btnTradeChart.Dispose();
                // layoutControlGroup9
                layoutControlGroup9.Dispose();
                // lciBtnTradeChart
                lciBtnTradeChart.Dispose();
                // lciBtnTradeGrid
                lciBtnTradeGrid.Dispose();
                // simpleLabelItem6
                simpleLabelItem6.Dispose();
                // layoutValue
                layoutValue.Dispose();
                // btnValueGrid
                btnValueGrid.Dispose();
                // btnValueChart
                btnValueChart.Dispose();
                // layoutControlGroup7
                layoutControlGroup7.Dispose();
                // lciBtnValueChart
                lciBtnValueChart.Dispose();
                // lciBtnValueGrid
                lciBtnValueGrid.Dispose();
                // simpleLabelItem4
                simpleLabelItem4.Dispose();
                // layoutVolume
                layoutVolume.Dispose();
                // btnVolumeGrid
                btnVolumeGrid.Dispose();
                // btnVolumeChart
                btnVolumeChart.Dispose();
                // layoutControlGroup6
                layoutControlGroup6.Dispose();
                // lciBtnVolumeChart
                lciBtnVolumeChart.Dispose();
                // lciBtnVolumeGrid
                lciBtnVolumeGrid.Dispose();
                // simpleLabelItem3
                simpleLabelItem3.Dispose();
                // layoutControlGroup2
                layoutControlGroup2.Dispose();
                // lciVolumeGroup
                lciVolumeGroup.Dispose();
                // lciValueGroup
                lciValueGroup.Dispose();
                // splitterValue
                splitterValue.Dispose();
                // lciTradeGroup
                lciTradeGroup.Dispose();
                // splitterTrade
                splitterTrade.Dispose();
                // layoutControl4
                layoutControl4.Dispose();
                // simpleButton3
                simpleButton3.Dispose();
                // simpleButton4
                simpleButton4.Dispose();
                // chartControl2
                chartControl2.Dispose();
                // gridControl2
                gridControl2.Dispose();
                // gridView2
                gridView2.Dispose();
                // layoutControlGroup8
                layoutControlGroup8.Dispose();
                // layoutControlItem11
                layoutControlItem11.Dispose();
                // layoutControlItem12
                layoutControlItem12.Dispose();
                // layoutControlItem13
                layoutControlItem13.Dispose();
                // layoutControlItem14
                layoutControlItem14.Dispose();
                // simpleLabelItem5
                simpleLabelItem5.Dispose();
                // lciLooser
                lciLooser.Dispose();
                // layoutControl1
                layoutControl1.Dispose();
                // layoutLooser
                layoutLooser.Dispose();
                // btnLooserGrid
                btnLooserGrid.Dispose();
                // btnLooserChart
                btnLooserChart.Dispose();
                // layoutControlGroup5
                layoutControlGroup5.Dispose();
                // lciBtnLooserChart
                lciBtnLooserChart.Dispose();
                // lciBtnLooserGrid
                lciBtnLooserGrid.Dispose();
                // simpleLabelItem2
                simpleLabelItem2.Dispose();
                // layoutGainer
                layoutGainer.Dispose();
                // btnGainerGrid
                btnGainerGrid.Dispose();
                // btnGainerChart
                btnGainerChart.Dispose();
                // layoutControlGroup4
                layoutControlGroup4.Dispose();
                // lciBtnGainerChart
                lciBtnGainerChart.Dispose();
                // lciBtnGainerGrid
                lciBtnGainerGrid.Dispose();
                // simpleLabelItem1
                simpleLabelItem1.Dispose();
                // layoutControlGroup3
                layoutControlGroup3.Dispose();
                // lciGainerGroup
                lciGainerGroup.Dispose();
                // lciLooserGroup
                lciLooserGroup.Dispose();
                // splitterLooser
                splitterLooser.Dispose();
                // chartGainer
                chartGainer.Dispose();
                // gridGainer
                gridGainer.Dispose();
                // lciGainerGrid
                lciGainerGrid.Dispose();
                // lciGainerChart
                lciGainerChart.Dispose();
                // gridLooser
                gridLooser.Dispose();
                // chartLooser
                chartLooser.Dispose();
                // lciLooserChart
                lciLooserChart.Dispose();
                // lciLooserGrid
                lciLooserGrid.Dispose();
                // chartVolume
                chartVolume.Dispose();
                // gridVolume
                gridVolume.Dispose();
                // lciVolumeGrid
                lciVolumeGrid.Dispose();
                // lciVolumeChart
                lciVolumeChart.Dispose();
                // chartValue
                chartValue.Dispose();
                // gridValue
                gridValue.Dispose();
                // lciValueGrid
                lciValueGrid.Dispose();
                // lciValueChart
                lciValueChart.Dispose();
                // chartTrade
                chartTrade.Dispose();
                // gridTrade
                gridTrade.Dispose();
                // lciTradeGrid
                lciTradeGrid.Dispose();
                // lciTradeChart
                lciTradeChart.Dispose();
                // rbtnGainerIndex
                rbtnGainerIndex.Dispose();
                // rbtnGainerAll
                rbtnGainerAll.Dispose();
                // lciRbtnGainerAll
                lciRbtnGainerAll.Dispose();
                // lciRbtnGainerIndex
                lciRbtnGainerIndex.Dispose();
                // rbtnLooserIndex
                rbtnLooserIndex.Dispose();
                // rbtnLooserAll
                rbtnLooserAll.Dispose();
                // lciRbtnLooserAll
                lciRbtnLooserAll.Dispose();
                // lciRbtnLooserIndex
                lciRbtnLooserIndex.Dispose();
                // rbtnVolumeIndex
                rbtnVolumeIndex.Dispose();
                // rbtnVolumeAll
                rbtnVolumeAll.Dispose();
                // lciRbtnVolumeAll
                lciRbtnVolumeAll.Dispose();
                // lciRbtnVolumeIndex
                lciRbtnVolumeIndex.Dispose();
                // rbtnValueIndex
                rbtnValueIndex.Dispose();
                // rbtnValueAll
                rbtnValueAll.Dispose();
                // lciRbtnValueAll
                lciRbtnValueAll.Dispose();
                // lciRbtnValueIndex
                lciRbtnValueIndex.Dispose();
                // rbtnTradeIndex
                rbtnTradeIndex.Dispose();
                // rbtnTradeAll
                rbtnTradeAll.Dispose();
                // lciRbtnTradeAll
                lciRbtnTradeAll.Dispose();
                // lciRbtnTradeIndex
                lciRbtnTradeIndex.Dispose();
                #region Kill Cache
                ///Will be kill all the Data from Static Variable
                FenbeNor.CacheManager.CacheManager.TopGainers.Clear();
                // These collections are static members reached through the CacheManager class
                // name. Clearing them empties the data for every reader of CacheManager, not only
                // this control, and a page that reads them after this point sees them empty.
                FenbeNor.CacheManager.CacheManager.TopLosers.Clear();
                // Cleared along with the five per-panel lists. Because it sits after TopLosers, an
                // exception from an earlier Clear would leave it and the lists after it uncleared.
                FenbeNor.CacheManager.CacheManager.TopTenGLVProductList.Clear();
                // Trade list, cleared in the same step as the other top lists.
                FenbeNor.CacheManager.CacheManager.TopTrade.Clear();
                // Value list. Its Clear runs only when every disposal and Clear before it
                // succeeded.
                FenbeNor.CacheManager.CacheManager.TopValue.Clear();
                // Volume list, the last Clear in the try block. If it throws, only the catch and
                // finally remain.
                FenbeNor.CacheManager.CacheManager.TopVolume.Clear();
                #endregion
                }

            } catch {
                // When have exception we wiill be catch on the this event
            } finally {
                // The null check keeps a container that was never assigned from throwing here.
                // Testing disposing first skips the container when Dispose runs from a finalizer,
                // where other managed objects should not be touched.
                if (disposing && components != null) {
                    // Runs even after an exception in the try block, so the container's components
                    // are released whether or not the control disposals completed.
                    components.Dispose();
                }
                // Called in the finally block so the base control teardown, including releasing
                // its window handle, happens on every path through this method, including after a
                // swallowed exception.
                base.Dispose(disposing);
            }
        }
    }
}
