using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory.Strategies;
using FenbeNor.Utilities;

namespace FenbeNor.Strategy.BaseUI
{
    using CacheManager = FenbeNor.Strategies.CacheManager.CacheManager;

    /// <summary>
    /// The strategy viewer screen: the strategies of the strategy master (CFG\Strategies, in
    /// Strategies.CacheManager.StrategiesDetails) listed by name, and beside the list the detail
    /// of the selected one (StrategyViewerDetails: payoff graph, trend, potentials, legs and help).
    /// A workspace saves and reopens it as the widget STRATEGYVIEWER.
    /// </summary>
    public class StrategyViewer : XtraUserControl, IPersistentWidget
    {
        private readonly ListBoxControl lstStrategies = new ListBoxControl();
        private readonly PanelControl pnlDetails = new PanelControl();
        private readonly List<long> _strategyIDs = new List<long>();

        public StrategyViewer()
        {
            this.Size = new System.Drawing.Size(700, 360);
            lstStrategies.Dock = DockStyle.Left;
            lstStrategies.Width = 200;
            lstStrategies.SelectedIndexChanged += new EventHandler(lstStrategies_SelectedIndexChanged);
            pnlDetails.Dock = DockStyle.Fill;
            this.Controls.Add(pnlDetails);
            this.Controls.Add(lstStrategies);
            InitializeControl();
        }

        private void lstStrategies_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                pnlDetails.Controls.Clear();
                int index = lstStrategies.SelectedIndex;
                if (index >= 0 && index < _strategyIDs.Count)
                {
                    StrategyViewerDetails details = new StrategyViewerDetails(_strategyIDs[index]);
                    details.Dock = DockStyle.Fill;
                    pnlDetails.Controls.Add(details);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #region IPersistentWidget

        /// <summary>
        /// Lists the strategies of the master again and shows the first.
        /// </summary>
        public void InitializeControl()
        {
            lstStrategies.BeginUpdate();
            try
            {
                lstStrategies.Items.Clear();
                _strategyIDs.Clear();
                foreach (StrategiesDetails strategy in CacheManager.GetStrategiesList("all", "all", "all"))
                {
                    _strategyIDs.Add(strategy.StrategyID);
                    lstStrategies.Items.Add(strategy.StrategyName);
                }
            }
            finally
            {
                lstStrategies.EndUpdate();
            }
            if (_strategyIDs.Count > 0)
            {
                lstStrategies.SelectedIndex = 0;
            }
        }

        public void ResetData()
        {
        }

        public void SaveIGridLayout()
        {
        }

        public void RestoreIDefaultGridLayout()
        {
        }

        public bool ShowGridLayoutContextMenu
        {
            get { return false; }
        }

        public string SaveInternalLayout()
        {
            return string.Empty;
        }

        public string SaveInternalLayout(params object[] Values)
        {
            return string.Empty;
        }

        public void LoadInternalLayout(string FileName)
        {
        }

        public void LoadInternalLayout(string FileName, params object[] Values)
        {
        }

        public string WorkspaceName { get; set; }

        public string WidgetClassName
        {
            get { return "STRATEGYVIEWER"; }
        }

        public string WidgetClassUSymbol
        {
            get { return string.Empty; }
        }

        public string UIMode { get; set; }

        public string SyncLink { get; set; }

        #endregion
    }
}
