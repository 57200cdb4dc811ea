/*
 * Shows an IndexData control in a form that fills it, set up for single-page use with quote
 * launching turned off. On load the form registers itself in the shared static dicOpen under one
 * fixed key. Each time it is activated it passes its workspace key to Commons and shows its title
 * in the status bar. On close it empties dicOpen, resets the status bar to "Start" and forces a
 * garbage collection.
 */
namespace FenbeNor.Graph.UI 
{
    using DevExpress.XtraEditors;
    using FenbeNor.Graph.Utilities;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class frmIndexData : XtraForm
    {
        private IContainer components;
        /// <summary>
        /// Dictionary to contain all currently opened forms
        /// </summary>
        public static Dictionary<string, Form> dicOpen = new Dictionary<string, Form>();
        private IndexData MyIndexData;
        private WsCharting.Charter _Charter;
        private string _WsKey;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmIndexData));
            this.MyIndexData = new IndexData();
            base.SuspendLayout();
            this.MyIndexData.Location = new System.Drawing.Point(0, 0);
            this.MyIndexData.Name = "MyIndexData";
            this.MyIndexData.Size = new System.Drawing.Size(400, 350);
            this.MyIndexData.TabIndex = 0;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(592, 366);
            base.Controls.Add(this.MyIndexData);
            base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            base.Name = "frmIndexData";
            this.Text = "Index";
            this.Activated += new EventHandler(this.frmIndexData_Activated);
            this.FormClosed += new FormClosedEventHandler(this.frmIndexData_FormClosed);
            this.Load += new EventHandler(this.frmIndexData_Load);
            this.Shown += new EventHandler(this.frmIndexData_Shown);
            this.Resize += new EventHandler(this.frmIndexData_Resize);
            base.ResumeLayout(false);
        }

        public string WsKey
        {
            get
            {
                return this._WsKey;
            }
            set
            {
                _WsKey = value;
                // _WsKey is stored even when SetWS returns false, and then _Charter keeps its
                // earlier value, which is null if it was never set.
                if (WsCharting.SetWS(_WsKey))
                {
                    _Charter = WsCharting.GetWS(_WsKey);
                }
            }
        }

        /// <summary>
        /// Contructor
        /// </summary>
        public frmIndexData()
        {
            InitializeComponent();
            // Docking is set after InitializeComponent, so the fixed 400x350 size is replaced and
            // the control fills the 592x366 client area.
            this.MyIndexData.Dock = DockStyle.Fill;
            MyIndexData.EnableLaunchQuote = false;
            MyIndexData.EnableSinglePage = true;
        }

        private void frmIndexData_Load(object sender, EventArgs e)
        {
            // Removing first keeps Add from throwing on a duplicate key, so a newer instance
            // replaces an older one under the fixed key.
            if (dicOpen.ContainsKey("frmIndexData"))
            {
                dicOpen.Remove("frmIndexData");
            }
            dicOpen.Add("frmIndexData", this);
        }

        private void frmIndexData_Resize(object sender, EventArgs e)
        {
        }

        private void frmIndexData_Shown(object sender, EventArgs e)
        {
        }

        private void frmIndexData_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clear empties the whole shared dictionary, including entries other forms may have
            // added, not only this form's key.
            dicOpen.Clear();
            Commons.UpdateStatusbar("Start", string.Empty, string.Empty, string.Empty);
            System.GC.Collect();
        }

        private void frmIndexData_Activated(object sender, EventArgs e)
        {
            // Runs on every activation, passing null chart arguments along with this form's
            // workspace key.
            Commons.SetActiveAxChart(null, null, null, null, this._WsKey);
            Commons.UpdateStatusbar(this.Text, string.Empty, string.Empty, string.Empty);
        }
    }
}
