/*
 * Hosts a graph control whose inner stock chart is exposed through AxGraphChart. Setting WsKey
 * resolves a charter through WsCharting. On load the form registers itself in the shared dicOpen,
 * passes the key to MyAxGraph and hides the legend. On close it clears the registry, resets both
 * status bars and removes its chart from the charter. WsKey should be set before the form loads,
 * since Load reads it and closing relies on the charter it resolves.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FenbeNor.Graph.Utilities;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraCharts;
using AxSTOCKCHARTXLib;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using System.Web;
using System.Web.Script.Serialization;

namespace FenbeNor.Graph.UI
{
    public partial class frmGraphForm : XtraForm
    {
        /// <summary>
        /// Static, so it is shared by all instances; this form only uses the key "frmGraphForm", so
        /// the last one loaded is the one kept.
        /// </summary>
        public static Dictionary<string, Form> dicOpen = new Dictionary<string, Form>();

        #region PROPERTIES
        private AxSTOCKCHARTXLib.AxStockChartX _AxGraphChart;
        public AxSTOCKCHARTXLib.AxStockChartX AxGraphChart
        {
            get
            {
                return _AxGraphChart;
            }
            set { _AxGraphChart = value; }
        }

        private WsCharting.Charter _Charter;
        private string _WsKey;
        public string WsKey
        {
            get { return _WsKey; }
            set 
            { 
                _WsKey = value;
                // If SetWS returns false, _Charter keeps its previous value.
                if (WsCharting.SetWS(_WsKey))
                {
                    _Charter = WsCharting.GetWS(_WsKey);
                }
            }
        }

        #endregion

        public frmGraphForm()
        {
            InitializeComponent();
            // MyAxGraph exists only after InitializeComponent, so this must come after it.
            _AxGraphChart = MyAxGraph.AxChart;
            MyAxGraph.Dock = DockStyle.Fill;

        }

        #region Event Hanlding
        private void frmGraphForm_Load(object sender, EventArgs e)
        {
            // Remove before Add because Dictionary.Add throws on a duplicate key.
            if (dicOpen.ContainsKey("frmGraphForm"))
            {
                dicOpen.Remove("frmGraphForm");
            }
            dicOpen.Add("frmGraphForm", this);

            // The key is copied once here; a later change to WsKey does not reach MyAxGraph.
            MyAxGraph.WsKey = _WsKey;

            grcLegend.Visible = false;
        }

        private void frmGraphForm_Activated(object sender, EventArgs e)
        {
            MyAxGraph.OnActivated(_WsKey, true);
        }

        private void frmGraphForm_Shown(object sender, EventArgs e)
        {
        }

        private void frmGraphForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void frmGraphForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removes every entry, not just this form's.
            dicOpen.Clear();

            Commons.UpdateStatusbar("Start", string.Empty, string.Empty, string.Empty);
            Commons.UpdateStatusbar(MyAxGraph.DicStatusbar, "Start", string.Empty, string.Empty, string.Empty);

            // The chart is looked up by the form's Name, which the designer sets to
            // "frmGraphForm".
            _Charter.RemoveChart(this.Name);

            System.GC.Collect();
        }
        #endregion
    }
}
