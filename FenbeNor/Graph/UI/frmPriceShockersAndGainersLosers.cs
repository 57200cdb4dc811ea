/*
 * Two WinForms windows each host one panel control that is docked to fill the form. On load, each
 * form registers itself under a fixed key in a static dictionary owned by its own class. On close,
 * it empties that dictionary, resets the status bar to "Start" and forces a garbage collection. On
 * activation, it passes its workspace key to Commons and shows its title in the status bar.
 * Setting WsKey stores the key and caches a Charter only when WsCharting.SetWS returns true.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using FenbeNor.Graph.Utilities;
using FenbeNor.Interfaces;
using FenbeNor.DataLayer;

namespace FenbeNor.Graph.UI
{
    public class frmPriceShockers : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Static, so it is shared by every frmPriceShockers instance but kept apart from
        /// frmGainersLosers.dicOpen; the code shown only ever writes the single key
        /// "frmPriceShockers".
        /// </summary>
        public static Dictionary<string, Form> dicOpen = new Dictionary<string, Form>();
        WsCharting.Charter _Charter;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTab.XtraTabPage xtpNse;
        private DevExpress.XtraTab.XtraTabPage xtpBse;
        private DevExpress.XtraGrid.GridControl gridBse;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewBse;
        private PriceShockers priceShockers1;

        #region FormEvents
        public frmPriceShockers()
        {
            InitializeComponent();
            // Set after InitializeComponent because the designer places the panel at 150x150;
            // filling the form makes it follow the window size.
            priceShockers1.Dock = DockStyle.Fill;
            priceShockers1.EnableSinglePage = true;
        }

        private void frmPriceShockers_Load(object sender, EventArgs e)
        {
            // Removing first prevents the ArgumentException that Dictionary.Add throws on a
            // duplicate key, so a newer instance replaces the older entry.
            if (dicOpen.ContainsKey("frmPriceShockers"))
            {
                dicOpen.Remove("frmPriceShockers");
            }
            dicOpen.Add("frmPriceShockers", this);
        }

        private void frmPriceShockers_Resize(object sender, EventArgs e)
        {
        }

        private void frmPriceShockers_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clear empties the whole dictionary rather than removing only this form's key, so
            // closing any instance drops the entry even if another instance registered later.
            dicOpen.Clear();
            Commons.UpdateStatusbar("Start", string.Empty, string.Empty, string.Empty);
            GC.Collect();
        }

        private void frmPriceShockers_Shown(object sender, EventArgs e)
        {
        }

        private void frmPriceShockers_Activated(object sender, EventArgs e)
        {
            // Passes _WsKey as it stands, which is null if WsKey was never assigned before the
            // form is activated.
            Commons.SetActiveAxChart(null, null, null, null, _WsKey);
            Commons.UpdateStatusbar(this.Text, string.Empty, string.Empty, string.Empty);
        }

        private string _WsKey;
        public string WsKey
        {
            set
            {
                // The key is kept even when SetWS returns false; in that case _Charter keeps its
                // previous value, which is null on a new form.
                _WsKey = value;
                if (WsCharting.SetWS(_WsKey) == true)
                {
                    _Charter = WsCharting.GetWS(_WsKey);
                }
            }
            get
            {
                return _WsKey;
            }
        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPriceShockers));
            this.xtpBse = new DevExpress.XtraTab.XtraTabPage();
            this.gridBse = new DevExpress.XtraGrid.GridControl();
            this.gridViewBse = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.priceShockers1 = new PriceShockers();
            this.xtpBse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBse)).BeginInit();
            this.SuspendLayout();
            // 
            // xtpBse
            // 
            this.xtpBse.Controls.Add(this.gridBse);
            this.xtpBse.Name = "xtpBse";
            this.xtpBse.Size = new System.Drawing.Size(562, 311);
            // 
            // gridBse
            // 
            this.gridBse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBse.Location = new System.Drawing.Point(0, 0);
            this.gridBse.MainView = this.gridViewBse;
            this.gridBse.Name = "gridBse";
            this.gridBse.Size = new System.Drawing.Size(562, 311);
            this.gridBse.TabIndex = 32;
            this.gridBse.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewBse});
            // 
            // gridViewBse
            // 
            this.gridViewBse.GridControl = this.gridBse;
            this.gridViewBse.Name = "gridViewBse";
            // 
            // priceShockers1
            // 
            this.priceShockers1.EnableLaunchQuote = true;
            this.priceShockers1.Location = new System.Drawing.Point(12, 12);
            this.priceShockers1.Name = "priceShockers1";
            this.priceShockers1.Size = new System.Drawing.Size(150, 150);
            this.priceShockers1.TabIndex = 0;
            this.priceShockers1.WorkspaceName = null;
            // 
            // frmPriceShockers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 366);
            this.Controls.Add(this.priceShockers1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPriceShockers";
            this.Text = "Price Shockers";
            this.Activated += new System.EventHandler(this.frmPriceShockers_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPriceShockers_FormClosed);
            this.Load += new System.EventHandler(this.frmPriceShockers_Load);
            this.Shown += new System.EventHandler(this.frmPriceShockers_Shown);
            this.Resize += new System.EventHandler(this.frmPriceShockers_Resize);
            this.xtpBse.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridBse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBse)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }

    public class frmGainersLosers : DevExpress.XtraEditors.XtraForm
    {
        public static Dictionary<string, Form> dicOpen = new Dictionary<string, Form>();
        WsCharting.Charter _Charter;

        private System.ComponentModel.IContainer components = null;
        private GainersLosers MyGainersLosers;

        #region FormEvents
        public frmGainersLosers()
        {
            InitializeComponent();
            MyGainersLosers.Dock = DockStyle.Fill;
            // Replaces the EnableCharts = false written in InitializeComponent, so at runtime the
            // panel always starts with charts enabled.
            MyGainersLosers.EnableCharts = true;
        }

        private void frmGainersLosers_Load(object sender, EventArgs e)
        {
            if (dicOpen.ContainsKey("frmGainersLosers"))
            {
                dicOpen.Remove("frmGainersLosers");
            }
            // Same replace-then-add pattern as the price shockers form, keyed "frmGainersLosers"
            // in this class's own dictionary.
            dicOpen.Add("frmGainersLosers", this);
        }

        private void frmGainersLosers_Resize(object sender, EventArgs e)
        {
        }

        private void frmGainersLosers_FormClosed(object sender, FormClosedEventArgs e)
        {
            dicOpen.Clear();
            Commons.UpdateStatusbar("Start", string.Empty, string.Empty, string.Empty);
            GC.Collect();
        }

        private void frmGainersLosers_Shown(object sender, EventArgs e)
        {
        }

        private void frmGainersLosers_Activated(object sender, EventArgs e)
        {
            Commons.SetActiveAxChart(null, null, null, null, _WsKey);
            Commons.UpdateStatusbar(this.Text, string.Empty, string.Empty, string.Empty);
        }

        private string _WsKey;
        public string WsKey
        {
            set
            {
                // As in the other form, the key is stored before SetWS runs, so the getter returns
                // it even when no Charter was obtained.
                _WsKey = value;
                if (WsCharting.SetWS(_WsKey) == true)
                {
                    _Charter = WsCharting.GetWS(_WsKey);
                }
            }
            get
            {
                return _WsKey;
            }
        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGainersLosers));
            this.MyGainersLosers = new GainersLosers();
            this.SuspendLayout();
            // 
            // MyGainersLosers
            // 
            this.MyGainersLosers.EnableCharts = false;
            this.MyGainersLosers.Location = new System.Drawing.Point(0, 0);
            this.MyGainersLosers.Name = "MyGainersLosers";
            this.MyGainersLosers.Size = new System.Drawing.Size(400, 350);
            this.MyGainersLosers.TabIndex = 0;
            this.MyGainersLosers.WorkspaceName = null;
            // 
            // frmGainersLosers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 373);
            this.Controls.Add(this.MyGainersLosers);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmGainersLosers";
            this.Text = "Gainers and Losers";
            this.Activated += new System.EventHandler(this.frmGainersLosers_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmGainersLosers_FormClosed);
            this.Load += new System.EventHandler(this.frmGainersLosers_Load);
            this.Shown += new System.EventHandler(this.frmGainersLosers_Shown);
            this.Resize += new System.EventHandler(this.frmGainersLosers_Resize);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
