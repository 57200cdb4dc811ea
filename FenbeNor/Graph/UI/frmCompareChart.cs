using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.Graph.Utilities;

namespace FenbeNor.Graph.UI
{
    /// <summary>
    /// The window of a compare chart that a historical chart opens when it has no external host:
    /// it hosts one AxCompareGraph, as frmGraphForm hosts an AxGraph.
    /// </summary>
    public class frmCompareChart : XtraForm
    {
        public static Dictionary<string, Form> dicOpen = new Dictionary<string, Form>();

        private AxCompareGraph MyAxCompareGraph;
        private string _WsKey;

        public frmCompareChart()
        {
            MyAxCompareGraph = new AxCompareGraph();
            MyAxCompareGraph.Dock = DockStyle.Fill;
            Controls.Add(MyAxCompareGraph);
            ClientSize = new System.Drawing.Size(600, 400);
            Name = "frmCompareChart";
            Text = "Compare Chart";
            Load += new EventHandler(frmCompareChart_Load);
            Activated += new EventHandler(frmCompareChart_Activated);
            FormClosed += new FormClosedEventHandler(frmCompareChart_FormClosed);
        }

        /// <summary>
        /// The key of the caller's WsCompareCharting.Charter, handed on to the hosted chart.
        /// </summary>
        public string WsKey
        {
            get { return _WsKey; }
            set
            {
                _WsKey = value;
                MyAxCompareGraph.WsKey = value;
            }
        }

        private void frmCompareChart_Load(object sender, EventArgs e)
        {
            if (dicOpen.ContainsKey("frmCompareChart"))
                dicOpen.Remove("frmCompareChart");
            dicOpen.Add("frmCompareChart", this);
        }

        private void frmCompareChart_Activated(object sender, EventArgs e)
        {
            MyAxCompareGraph.OnActivated(_WsKey);
        }

        private void frmCompareChart_FormClosed(object sender, FormClosedEventArgs e)
        {
            dicOpen.Clear();
            Commons.UpdateStatusbar("Start", string.Empty, string.Empty, string.Empty);
            Commons.UpdateStatusbar(MyAxCompareGraph.DicStatusbar, "Start", string.Empty, string.Empty, string.Empty);
            // Unregisters the chart and marks the comparison done, so another compare can start.
            MyAxCompareGraph.SaveInternalLayout();
            GC.Collect();
        }
    }
}
