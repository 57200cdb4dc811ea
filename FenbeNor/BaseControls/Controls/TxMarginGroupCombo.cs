/*
 * Lookup editor listing the trimmed keys of the cached margin-group dictionary as plain strings.
 * BindControl fills the list, sets up the popup, selects the first key and caps the dropdown rows.
 * Enter moves focus on while EnableAutoFocus is true.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using FenbeNor.Utilities;
using FenbeNor.ObjectFactory;

using FenbeNor.ResourceManager;

using FenbeNor.CacheManager;

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// This class inherits the standard LookUpEdit control.
    /// The control level styling applied here is specific to the base Workstation Client.
    /// Further inheritance to this class would introduce intermediate layers, for Industries inherited product capabilities
    /// Custom Validator for other clients
    /// (in case of Workstation Collaboration, custom will be Workstation custom styling)
    /// Generic Custom
    /// BaseControls custom
    /// </summary>
    public class TxMarginGroupCombo : LookUpEdit
    {
        private System.ComponentModel.IContainer components;
        private bool m_EnableAutoFocus = true;
        public TxMarginGroupCombo()
        {
            this.EditValue = null;
            //Modify the null-text to default empty
            this.Properties.NullText = "";            
        }

        /// <summary>
        /// Builds a new list on every call from the dictionary's current keys, in the dictionary's
        /// enumeration order.
        /// </summary>
        public void BindControl()
        {
            try
            {
                BindingList<string> objBind = new BindingList<string>();
                // The list is bound before it is filled. BindingList raises ListChanged for each
                // Add, so the editor sees the items.
                this.Properties.DataSource = objBind;
                foreach (string varEnum in CacheManager.CacheManager.ApplicationCache.MarginGroupInfoCacheDict.Keys)
                {
                    // Keys are trimmed for display, so two keys that differ only in surrounding
                    // spaces appear as duplicates.
                    objBind.Add(varEnum.Trim());
                }
                this.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
                this.Properties.PopupFormMinSize = new Size(10, 10);
                this.Properties.PopupWidth = 0;
                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;
                this.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
                this.Properties.AutoSearchColumnIndex = 0;

                this.Properties.ForceInitialize();
                if (objBind.Count > 0)
                {
                    // With no ValueMember set, EditValue is the key string itself. An empty
                    // dictionary leaves EditValue as it was.
                    this.EditValue = objBind[0];
                }            
                // With a limit of 10, for example, 6 keys give 6 rows and 40 keys give 10.
                if (objBind != null)
                {
                    if (objBind.Count <= AppConstants.DEFAULTPOPUPCOUNT)
                        this.Properties.DropDownRows = objBind.Count;
                    else
                        this.Properties.DropDownRows = AppConstants.DEFAULTPOPUPCOUNT;
                }
            }
            catch (Exception ex) { Log4FenbeNor.LogError(ex.ToString()); }
        }

        public bool EnableAutoFocus
        {
            get { return m_EnableAutoFocus; }
            set { m_EnableAutoFocus = value; }
        }

        /// <summary>
        /// Enter moves focus on after base handling when auto focus is enabled. Exceptions are
        /// ignored.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                if (e.KeyCode == Keys.Enter && m_EnableAutoFocus) TxProcessControlAutoFocus.ProcessSelectNextControl(this);
            }
            catch { }
        }

        /// <summary>
        /// The components container is disposed only when it is not null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
