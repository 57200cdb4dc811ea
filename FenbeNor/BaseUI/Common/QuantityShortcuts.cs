/*
 * Shows the keys of the shared CacheManager.MappingQty dictionary in a lookup and puts the
 * quantity stored for the chosen key into a read-only box. The key list is a BindingList rebuilt
 * from the dictionary keys. The plus button switches the lookup and the quantity box into edit
 * mode and turns itself into OK. Pressing OK stores the upper-cased key with the quantity, saves
 * and reloads the dictionary, rebuilds the list and restores read-only mode.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Controls;

using FenbeNor.CacheManager;
using FenbeNor.BaseControls.Controls;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;

#endregion

namespace FenbeNor.BaseUI.Common
{
    public partial class QuantityShortcuts : DevExpress.XtraEditors.XtraUserControl
    {
        #region Constructor

        public QuantityShortcuts()
        {
            InitializeComponent();

            cmbKey.EditValue = null;
            cmbKey.Properties.NullText = "";

            // Attached before BindControl runs, so BindControl's default key already loads its
            // quantity.
            cmbKey.EditValueChanged += new EventHandler(cmbKey_EditValueChanged);
            

            PopulateDataSource();
            BindControl();
            // Removing the handler before adding it keeps it subscribed exactly once.
            cmbKey.ProcessNewValue -= new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(cmbKey_ProcessNewValue);
            cmbKey.ProcessNewValue += new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(cmbKey_ProcessNewValue);
        }

        private void cmbKey_ProcessNewValue(object sender, DevExpress.XtraEditors.Controls.ProcessNewValueEventArgs e)
        {
            // The list gets the upper-cased text while EditValue keeps the typed case; lookups
            // upper-case it anyway, so typing "sell" lists "SELL" and still matches a "SELL"
            // entry.
            _dataSource.Add(e.DisplayValue.ToString().ToUpper());
            cmbKey.Text = e.DisplayValue.ToString();
            cmbKey.EditValue = e.DisplayValue.ToString();
            // Marks the typed value as taken care of by this handler.
            e.Handled = true;
        }

        void cmbKey_EditValueChanged(object sender, EventArgs e)
        {
            // Keys are compared upper-cased; a key with no entry leaves the quantity box
            // unchanged.
            if (cmbKey.EditValue != null && CacheManager.CacheManager.MappingQty.ContainsKey(cmbKey.EditValue.ToString().ToUpper()))
            {
                txtQty.EditValue = CacheManager.CacheManager.MappingQty[cmbKey.EditValue.ToString().ToUpper()];
            }
        }


        #endregion

        #region DataBindings

        public void BindControl()
        {
            cmbKey.Properties.DataSource = _dataSource;
            cmbKey.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
            cmbKey.Properties.PopupFormMinSize = new Size(10, 10);

            cmbKey.Properties.PopupWidth = 0;
            cmbKey.Properties.ShowFooter = false;
            cmbKey.Properties.ShowHeader = false;

            cmbKey.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            cmbKey.Properties.AutoSearchColumnIndex = 0;
            cmbKey.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            // Applies the settings above before the default key is assigned.
            cmbKey.Properties.ForceInitialize();

            // Fires EditValueChanged, which fills the quantity if "BUY" is a dictionary key.
            cmbKey.EditValue = "BUY";
        }

        private void cmbKey_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The button's Kind is the only record of the mode: Plus means viewing, OK means
            // editing.
            if (e.Button.Kind == ButtonPredefines.Plus)
            {
                cmbKey.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
                e.Button.Kind = ButtonPredefines.OK;
                txtQty.Properties.ReadOnly = false;
            }
            else if (e.Button.Kind == ButtonPredefines.OK)
            {
                // With no key selected nothing is saved, but the mode is still reverted below.
                if (cmbKey.EditValue != null)
                {
                    if (CacheManager.CacheManager.MappingQty.ContainsKey(cmbKey.EditValue.ToString().ToUpper()))
                    {
                        CacheManager.CacheManager.MappingQty[cmbKey.EditValue.ToString().ToUpper()] = txtQty.EditValue.ToString();
                    }
                    else
                    {
                        CacheManager.CacheManager.MappingQty.Add(cmbKey.EditValue.ToString().ToUpper(), txtQty.EditValue.ToString());
                    }
                    CacheManager.CacheManager.SaveMappingQtyDB();
                    // The list is rebuilt from the reloaded keys, so added keys that were not
                    // saved are dropped from it.
                    CacheManager.CacheManager.LoadMappingQtyDB();

                    PopulateDataSource();
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Quantity shortcut key change saved", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Revert back
                cmbKey.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                e.Button.Kind = ButtonPredefines.Plus;
                txtQty.Properties.ReadOnly = true;

            }
        }

        #endregion

        

        #region OnClose

        private void cmdClose_Click(object sender, EventArgs e)
        {
            // The panel is hidden before OnClose fires, so handlers already see it as not visible.
            this.Visible = false;
            if (OnClose != null)
            {
                OnClose(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// On close Event
        /// </summary>
        public event EventHandler OnClose;

        #endregion

        // List of String Data Sources
        #region Data Source

        private BindingList<string> _dataSource = new BindingList<string>();

        private void PopulateDataSource()
        {
            // The same list instance is refilled, so the lookup stays bound to it.
            _dataSource.Clear();
            foreach (string key in CacheManager.CacheManager.MappingQty.Keys)
            {
                _dataSource.Add(key);
            }
            cmbKey.Properties.DataSource = _dataSource;
        }

        #endregion
    }
}
