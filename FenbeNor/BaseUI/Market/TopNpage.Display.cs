using System;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using FenbeNor.ObjectFactory;

namespace FenbeNor.BaseUI.Market
{
    public partial class TopNpage
    {
        /// <summary>
        /// Raised when one of the All/Index options changes, so the owner requests the lists again.
        /// </summary>
        public event ButtonClick OnOptionChanged
        {
            add { hk += value; }
            remove { hk -= value; }
        }

        /// <summary>
        /// A page showing the gainer, loser, volume, value and trade lists that the exchange
        /// gives; showAll and showIndex offer the All and the Index option of each list.
        /// </summary>
        public TopNpage(bool showGainer, bool showLooser, bool showVolume, bool showValue, bool showTrade, bool showAll, bool showIndex)
        {
            InitializeComponent();
            SetVisible(lciGainerGroup, showGainer);
            SetVisible(lciLooserGroup, showLooser);
            SetVisible(lciVolumeGroup, showVolume);
            SetVisible(lciValueGroup, showValue);
            SetVisible(lciTradeGroup, showTrade);
            // A navigation group with none of its lists shown is hidden too.
            SetVisible(layoutControlItem1, showGainer || showLooser);
            SetVisible(layoutControlItem2, showVolume || showValue || showTrade);
            foreach (LayoutControlItem item in new LayoutControlItem[] { lciRbtnGainerAll, lciRbtnLooserAll, lciRbtnVolumeAll, lciRbtnValueAll, lciRbtnTradeAll })
                SetVisible(item, showAll);
            foreach (LayoutControlItem item in new LayoutControlItem[] { lciRbtnGainerIndex, lciRbtnLooserIndex, lciRbtnVolumeIndex, lciRbtnValueIndex, lciRbtnTradeIndex })
                SetVisible(item, showIndex);
        }

        private static void SetVisible(LayoutControlItem item, bool visible)
        {
            item.Visibility = visible ? LayoutVisibility.Always : LayoutVisibility.Never;
        }

        private void TxTopNpage_Load(object sender, EventArgs e)
        {
            EnableLayoutCustomisation(false);
            InitGrids();
        }

        /// <summary>
        /// The Grid and Chart buttons of a list show its grid or its chart in the list's slot.
        /// </summary>
        private static void ShowGrid(LayoutControlItem grid, LayoutControlItem chart, bool showGrid)
        {
            SetVisible(grid, showGrid);
            SetVisible(chart, !showGrid);
        }

        private void btnGainerGrid_Click(object sender, EventArgs e) { ShowGrid(lciGainerGrid, lciGainerChart, true); }
        private void btnGainerChart_Click(object sender, EventArgs e) { ShowGrid(lciGainerGrid, lciGainerChart, false); }
        private void btnLooserGrid_Click(object sender, EventArgs e) { ShowGrid(lciLooserGrid, lciLooserChart, true); }
        private void btnLooserChart_Click(object sender, EventArgs e) { ShowGrid(lciLooserGrid, lciLooserChart, false); }
        private void btnVolumeGrid_Click(object sender, EventArgs e) { ShowGrid(lciVolumeGrid, lciVolumeChart, true); }
        private void btnVolumeChart_Click(object sender, EventArgs e) { ShowGrid(lciVolumeGrid, lciVolumeChart, false); }
        private void btnValueGrid_Click(object sender, EventArgs e) { ShowGrid(lciValueGrid, lciValueChart, true); }
        private void btnValueChart_Click(object sender, EventArgs e) { ShowGrid(lciValueGrid, lciValueChart, false); }
        private void btnTradeGrid_Click(object sender, EventArgs e) { ShowGrid(lciTradeGrid, lciTradeChart, true); }
        private void btnTradeChart_Click(object sender, EventArgs e) { ShowGrid(lciTradeGrid, lciTradeChart, false); }
    }
}
