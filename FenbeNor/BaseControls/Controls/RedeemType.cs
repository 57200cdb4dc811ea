/*
 * Lookup editor over CacheManager.MFModifyType, a list of FenbenorEnum rows that it both shows and
 * keys by their display string. BindControl loads the list, sets up the popup and selects the
 * first row's value. Each change of EditValue resolves the selected row, stores it for
 * SelectedItem, raises RedeemTypeSelected with it and then runs base processing. Assigning
 * SelectedItem writes its display string back to EditValue, so it goes through that same change
 * path.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;

using FenbeNor.Utilities;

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
    public class RedeemType : LookUpEdit
    {
        private System.ComponentModel.IContainer components;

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

        /// <summary>
        /// Subscribers receive the sender, empty EventArgs and the newly selected FenbenorEnum,
        /// which can be null.
        /// </summary>
        public event OnEditValueChanged RedeemTypeSelected;
        private bool m_EnableAutoFocus = true;

        public RedeemType()
        {
            InitializeComponent();
            // Starting with a null EditValue and empty null text leaves the box blank until
            // BindControl selects a row.
            this.EditValue = null;
            //Modify the null-text to default empty
            this.Properties.NullText = "";

        }
        
        /// <summary>
        /// Same setup as the parameterless constructor, plus registration with the given container.
        /// </summary>
        public RedeemType(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            this.EditValue = null;
            //Modify the null-text to default empty
            this.Properties.NullText = "";           
        }

        /// <summary>
        /// Display and value members are both the display-string member, so EditValue holds a
        /// string, not the enum object.
        /// </summary>
        public void BindControl()
        {
            try
            {
                this.Properties.Columns.Clear();
                LookUpColumnInfo objlookupcolumn = new LookUpColumnInfo(CacheManager.CacheManager.DisplayString, "MFModifyType");
                this.Properties.Columns.Add(objlookupcolumn);

                m_ObjBind = CacheManager.CacheManager.MFModifyType;
                    
                this.Properties.DataSource = m_ObjBind;
                this.Properties.DisplayMember = CacheManager.CacheManager.DisplayString;
                this.Properties.ValueMember = CacheManager.CacheManager.DisplayString;
                this.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
                this.Properties.PopupFormMinSize = new Size(10, 10);
                this.Properties.PopupWidth = 0;
                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;
                this.Properties.AutoSearchColumnIndex = 0;


                // DropDownRows is set only when the list fits within DEFAULTPOPUPCOUNT. A longer
                // list keeps the editor's existing row count rather than capping it.
                if (m_ObjBind != null && m_ObjBind.Count <= AppConstants.DEFAULTPOPUPCOUNT)
                {
                    this.Properties.DropDownRows = m_ObjBind.Count;
                }               

                this.Properties.ForceInitialize();
                // Selects row 0's value-member string. The resulting EditValue change raises
                // RedeemTypeSelected for the first item during binding.
                this.EditValue = this.Properties.GetDataSourceValue(this.Properties.ValueMember, 0);
                objlookupcolumn = null;
            }
            catch (Exception ex) { Log4FenbeNor.LogError(ex.ToString()); }
        }

        /// <summary>
        /// A row that is not a FenbenorEnum throws InvalidCastException. That is logged, and the
        /// event and base processing are skipped. No matching row gives null.
        /// </summary>
        protected override void OnEditValueChanged()
        {
            try
            {
                m_ObjParam = (FenbenorEnum)this.GetSelectedDataRow();
                if (RedeemTypeSelected != null)
                {
                    RedeemTypeSelected(this, new EventArgs(), m_ObjParam);
                }
                base.OnEditValueChanged();
            }
            catch (Exception ex) { Log4FenbeNor.LogError(ex.ToString()); }
        }

        private FenbenorEnum m_ObjParam;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FenbenorEnum SelectedItem
        {
            get { return m_ObjParam; }
            // A null value only clears the stored item and leaves EditValue as it was.
            set
            {
                m_ObjParam = value;
                if (m_ObjParam != null)
                {
                    // This assignment triggers OnEditValueChanged, which re-reads m_ObjParam from
                    // the row matching that display string.
                    this.EditValue = m_ObjParam.DisplayString;
                }

            }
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
        /// Rows of the current binding, replaced on each BindControl call.
        /// </summary>
        private BindingList<FenbenorEnum> m_ObjBind;
    }
}
