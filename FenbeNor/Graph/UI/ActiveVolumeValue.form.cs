/*
 * Hosts a single ActiveVolumeValue control that fills the form, with charts and single-page mode
 * switched on. Load records the instance in a static dictionary under a fixed key, and FormClosed
 * empties that dictionary and resets the status bar. Activation passes the workspace key to the
 * shared chart utilities, so WsKey must be set before the form is first activated.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenbeNor.Graph.UI
{
    public partial class frmActiveVolumeValue : DevExpress.XtraEditors.XtraForm
    {
        #region Variables

        /// <summary>
        /// Shared by every instance of this form and keyed by the form's type name, so it holds at
        /// most one entry.
        /// </summary>
        public static Dictionary<string, Form> dicOpen = new Dictionary<string, Form>();      

        private WsCharting.Charter _Charter;
        private String _WsKey;
        /// <summary>
        /// Setting the key registers it with WsCharting. The charter is cached only when SetWS
        /// reports success; otherwise the previously cached charter is kept.
        /// </summary>
        public String WsKey
        {
            get { return _WsKey; }
            set
            {
                _WsKey = value;
                if (UI.WsCharting.SetWS(_WsKey))
                {
                    _Charter = UI.WsCharting.GetWS(_WsKey);
                }
            }
        }

        #endregion

        public frmActiveVolumeValue()
        {
            InitializeComponent();
            this.MyActiveVolumeValue.Dock = DockStyle.Fill;

            // These assignments override the false values set in InitializeComponent, so they must
            // run after it.
            this.MyActiveVolumeValue.EnableCharts = true;
            this.MyActiveVolumeValue.EnableSinglePage = true;            
        }        

        #region UI specific functions

        private void frmActiveVolumeValue_Load(object sender, EventArgs e)
        {
            // Removing first lets Add succeed when a second instance loads; Add alone would throw
            // on the duplicate key.
            if (dicOpen.ContainsKey("frmActiveVolumeValue"))
            {
                dicOpen.Remove("frmActiveVolumeValue");
            }
            dicOpen.Add("frmActiveVolumeValue", this);
        }

        private void frmActiveVolumeValue_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clear removes every entry, not only this form's.
            dicOpen.Clear();
            Utilities.Commons.UpdateStatusbar("Start", string.Empty, string.Empty, string.Empty);
            GC.Collect();
        }

        private void frmActiveVolumeValue_Resize(object sender, EventArgs e)
        {

        }

        private void frmActiveVolumeValue_Shown(object sender, EventArgs e)
        {
        }        

        private void frmActiveVolumeValue_Activated(object sender, EventArgs e)
        {
            // The chart arguments are null because this form hosts no chart; only the workspace
            // key is passed on.
            Utilities.Commons.SetActiveAxChart(null, null, null, null, _WsKey);
            Utilities.Commons.UpdateStatusbar(this.Text, string.Empty, string.Empty, string.Empty);
        }

        private void gridViewVolume_DoubleClick(object sender, EventArgs e)
        {

        }

        private void gridViewValue_DoubleClick(object sender, EventArgs e)
        {

        }

        #endregion        
    }
}
