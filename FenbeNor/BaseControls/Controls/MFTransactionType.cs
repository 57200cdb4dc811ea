/*
 * Shows the cached transaction types as a single-column lookup captioned "Fill Type", with the
 * display string as value member so EditValue is text. BindControl must be called to fill it: it
 * keeps only active entries, selects the first, and sizes the popup to the row count up to
 * DEFAULTPOPUPCOUNT. Each edit-value change stores the selected row and raises
 * MFTransactionTypeSelected with it before the base handler runs, and SelectedItem reads that row
 * or selects one by display string. Enter moves focus onward while EnableAutoFocus is true.
 */
using DevExpress.XtraEditors;
using FenbeNor.CacheManager;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using System.Drawing;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;

namespace FenbeNor.BaseControls.Controls
{
    [ToolboxBitmap(typeof(ComboBoxEdit))]
    public class MFTransactionType : LookUpEdit
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #endregion

        #region Delegate Events
        /// <summary>
        /// Raised after every edit-value change with the selected row, or null when no row matches
        /// the text.
        /// </summary>
        public event OnEditValueChanged MFTransactionTypeSelected;
        #endregion

        #region Private Variables
        /// <summary>
        /// Last selected row, kept in step by OnEditValueChanged and the SelectedItem setter.
        /// </summary>
        FenbenorEnum m_ObjParam;
        private BindingList<FenbenorEnum> m_ObjBind;
        private bool m_EnableAutoFocus = true;

        #endregion

        #region Constructor
        public MFTransactionType()
        {            
            InitializeComponent();
            EditValue = null;
            this.Properties.NullText = "";
        }
        #endregion

        #region Constructor
        public MFTransactionType(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
            EditValue = null;
            this.Properties.NullText = "";
        }
        #endregion

        #region Methods
        /// <summary>
        /// Each call clears the columns and builds a fresh list, so calling it again after the
        /// cache changes rebinds the current active entries.
        /// </summary>
        public void BindControl()
        {
            try
            {
                Properties.Columns.Clear();
                LookUpColumnInfo columnInfo = new LookUpColumnInfo(CacheManager.CacheManager.DisplayString, "Fill Type");
                m_ObjBind = new BindingList<FenbenorEnum>();
                Properties.Columns.Add(columnInfo);

                // Every cached entry is read, and inactive ones are dropped.
                foreach (FenbenorEnum cachedVal in CacheManager.CacheManager.MFTransactionType)
                {
                    FenbenorEnum paramVal = null;
                    paramVal = cachedVal;
                    // Entries whose Active is anything other than true are left out of the popup.
                    if (paramVal.Active == true)
                    {
                        m_ObjBind.Add(paramVal);
                    }
                }

                Properties.DataSource = m_ObjBind;

                Properties.DisplayMember = CacheManager.CacheManager.DisplayString;
                Properties.ValueMember = CacheManager.CacheManager.DisplayString;
                Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
                Properties.PopupFormMinSize = new Size(10, 10);
                Properties.PopupWidth = 0;                
                Properties.ShowFooter = false;
                Properties.ShowHeader = false;
                Properties.AutoSearchColumnIndex = 0;
                // Preselects row 0, which raises MFTransactionTypeSelected through
                // OnEditValueChanged when the value changes.
                this.EditValue = Properties.GetDataSourceValue(Properties.ValueMember, 0);
                if ((m_ObjBind != null) )
                {
                    // Caps popup rows: with a cap of 8, 3 entries show 3 rows and 20 entries show
                    // 8.
                    if (m_ObjBind.Count <= AppConstants.DEFAULTPOPUPCOUNT)
                    {
                        Properties.DropDownRows = m_ObjBind.Count;
                    }
                    else
                    {
                        Properties.DropDownRows = AppConstants.DEFAULTPOPUPCOUNT;
                    }
                }
                Properties.ForceInitialize();
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so callers get no signal that binding failed.
                Log4FenbeNor.LogError(ex.ToString());
            }

        }

        protected override void OnEditValueChanged()
        {
            try
            {
                // A row that isn't a FenbenorEnum throws here; the error is logged and
                // base.OnEditValueChanged is not reached.
                this.m_ObjParam = (FenbenorEnum)this.GetSelectedDataRow();
                if (MFTransactionTypeSelected != null)
                {
                    MFTransactionTypeSelected(this, new EventArgs(), this.m_ObjParam);
                }
                base.OnEditValueChanged();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

        #region Properties
        [System.ComponentModel.Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public FenbenorEnum SelectedItem
        {
            get { return m_ObjParam; }
            set
            {
                // A non-null value is selected by display string, and the resulting edit-value
                // change overwrites m_ObjParam with the matching list row.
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
        #endregion

        #region Events

        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);

                // Enter moves focus to the next control unless EnableAutoFocus is false;
                // exceptions from this are swallowed.
                if ((e.KeyCode == Keys.Return) && (m_EnableAutoFocus))
                {
                    TxProcessControlAutoFocus.ProcessSelectNextControl(this);
                }
            }
            catch (Exception ex)
            {
                //Care blank as there is no key handling from previous segment control
            }
        }
        #endregion
    }
}
