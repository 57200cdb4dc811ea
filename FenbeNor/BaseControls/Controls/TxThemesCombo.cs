/*
 * Drop-down of theme names, taken from the keys of CacheManager.MarketWatchThemes.ThemeMaster and
 * copied into the control's own string list. BindControl refills and rebinds that list and selects
 * the first name. It has no try/catch, so a failing cache lookup reaches the caller. The
 * DataSource property exposes the editor's data source directly, and Enter moves focus while
 * EnableAutoFocus is on.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;

namespace FenbeNor.BaseControls.Controls
{
    public class TxThemesCombo : LookUpEdit
    {
        public TxThemesCombo()
        {
            Properties.NullText = string.Empty;

        }

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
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
        #region BindControl
        public void BindControl()
        {
            
            // Clearing first keeps repeated calls from duplicating names.
            ObjBind.Clear();
            // Names appear in the key order of ThemeMaster.
            foreach (string str in CacheManager.CacheManager.MarketWatchThemes.ThemeMaster.Keys)
            {
                ObjBind.Add(str);
            }
            
            // No display or value member is set; the rows are plain strings.
            this.Properties.DataSource = ObjBind;

            this.Properties.BestFitMode = BestFitMode.BestFitResizePopup;

            this.Properties.PopupFormMinSize = new Size(10, 10);
            this.Properties.PopupWidth = 0;

            this.Properties.ShowFooter = false;
            this.Properties.ShowHeader = false;
            this.Properties.SearchMode = SearchMode.AutoFilter;
            this.Properties.AutoSearchColumnIndex = 0;

            this.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            // Fixed at 3 rows whatever the count, so further themes scroll.
            this.Properties.DropDownRows = 3;

            this.Properties.ForceInitialize();
            // With no themes, EditValue is left unchanged.
            if (ObjBind.Count > 0)
            {
                this.EditValue = ObjBind[0];
            }



        }

        #endregion
        #region Instance Members




        /// <summary>
        /// binding list that hold the theme names 
        /// </summary>
        private BindingList<string> ObjBind = new BindingList<string>();

        #endregion

        #region DataSource
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataSource
        {
            get { return this.Properties.DataSource; }
            // Assigning here replaces the bound list until the next BindControl rebinds ObjBind.
            set { this.Properties.DataSource = value; }
        } 
        #endregion
        #region EnableAutoFocus
        private bool m_EnableAutoFocus = true;

        public bool EnableAutoFocus
        {
            get { return m_EnableAutoFocus; }
            set { m_EnableAutoFocus = value; }
        } 
        #endregion

        #region OnKeyDown Event
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                // Base key handling runs first; any exception from it or from the focus move is
                // swallowed.
                if (e.KeyCode == Keys.Enter && m_EnableAutoFocus)
                {
                    TxProcessControlAutoFocus.ProcessSelectNextControl(this);
                }

            }
            catch { }
        }
        #endregion
    }
}
