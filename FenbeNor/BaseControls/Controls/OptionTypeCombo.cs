using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using FenbeNor.Utilities;

using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// This class inherits the standard LookUpEdit control.
    /// The control level styling applied here is specific to the base Workstation Client.
    /// Further inheritance to this class would introduce intermediate layers, for Industries inherited product capabilities.
    /// </summary>
    /// <remarks>
    /// Hierarchy :
    /// Custom Validator for other clients
    /// (in case of Workstation Collaboration, custom will be Workstation custom styling)
    /// Generic Custom
    /// BaseControls custom
    /// </remarks>
    [ToolboxBitmap(typeof(DevExpress.XtraEditors.ComboBoxEdit))]
    public class OptionTypeCombo : LookUpEdit
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// This starting list is replaced by the shared cache list on binding; until then the
        /// control is empty.
        /// </summary>
        private BindingList<FenbenorEnum> m_ObjBind = new BindingList<FenbenorEnum>();
        private bool m_EnableAutoFocus = true;

        public OptionTypeCombo()
        {
            this.EditValue = null;
            //Modify the null-text to default empty
            this.Properties.NullText = "";
        }       

        /// <summary>
        /// No default value is chosen here, so the control stays blank until the user or the code
        /// sets a value.
        /// </summary>
        public void BindControl()
        {
            try
            {
                this.Properties.Columns.Clear();

                LookUpColumnInfo objlookupcolumn = new LookUpColumnInfo(CacheManager.CacheManager.DisplayString, "Options");
                this.Properties.Columns.Add(objlookupcolumn);
                m_ObjBind = CacheManager.CacheManager.EnumMasterDB.OptionTypes;

                this.Properties.DataSource = m_ObjBind;
                this.Properties.DisplayMember = CacheManager.CacheManager.DisplayString;
                this.Properties.ValueMember = CacheManager.CacheManager.DisplayString;
                this.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
                this.Properties.PopupFormMinSize = new Size(10, 10);
                this.Properties.PopupWidth = 0;
                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;
                this.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
                this.Properties.AutoSearchColumnIndex = 0;


                // Disabling the text editor means the auto-filter search set above only acts on
                // key navigation, not on typed text.
                this.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                if (m_ObjBind != null)
                {
                    // Popup rows equal the item count capped at DEFAULTPOPUPCOUNT.
                    if (m_ObjBind.Count <= AppConstants.DEFAULTPOPUPCOUNT)
                        this.Properties.DropDownRows = m_ObjBind.Count;
                    else
                        this.Properties.DropDownRows = AppConstants.DEFAULTPOPUPCOUNT;                    
                }
                this.Properties.ForceInitialize();
                objlookupcolumn = null;

            }
            catch (Exception ex) { Log4FenbeNor.LogError(ex.ToString()); }
        }

        protected override void OnEditValueChanged()
        {
            try
            {
                // The row lookup assumes the rows are FenbenorEnum; any failure is logged and skips
                // base processing.
                m_ObjParam = (FenbenorEnum)this.GetSelectedDataRow();
                base.OnEditValueChanged();
            }
            catch (Exception ex) { Log4FenbeNor.LogError(ex.ToString()); }
        }

        private FenbenorEnum m_ObjParam;
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FenbenorEnum SelectedItem
        {
            get { return m_ObjParam; }
            // The value member is the display string, so the enum object's display string is
            // assigned.
            set
            {
                m_ObjParam = value;
                if (m_ObjParam != null)
                {
                    this.EditValue = m_ObjParam.DisplayString;
                }

            }
        }

        public bool EnableAutoFocus
        {
            get { return m_EnableAutoFocus; }
            set { m_EnableAutoFocus = value; }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                if (e.KeyCode == Keys.Enter && m_EnableAutoFocus) TxProcessControlAutoFocus.ProcessSelectNextControl(this);
            }
            catch { }
        }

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
