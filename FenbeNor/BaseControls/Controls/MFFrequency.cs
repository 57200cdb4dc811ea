/*
 * Presents frequency entries from the cache as a single-column lookup whose value member is the
 * display string, so EditValue holds text. BindControl has to run before the list shows anything:
 * it rebuilds the column, keeps active entries plus any forced by API value, sizes the popup and
 * selects the first row. Every edit-value change stores the matching row in m_ObjParam and raises
 * FrequencySelected with it before the base handler runs, and SelectedItem reads that row or
 * selects one by display string. Enter moves focus onward unless EnableAutoFocus is off, and
 * Backspace or Delete reopen the popup.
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
    public class MFFrequency : LookUpEdit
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
        /// Raised on each edit-value change with the selected row, which is null when the text
        /// matches no row.
        /// </summary>
        public event OnEditValueChanged FrequencySelected;
        #endregion

        #region Private Variables
        /// <summary>
        /// Row picked last, written by OnEditValueChanged and by the SelectedItem setter.
        /// </summary>
        FenbenorEnum m_ObjParam;
        /// <summary>
        /// List built by the latest BindControl call and bound as the data source.
        /// </summary>
        private BindingList<FenbenorEnum> m_ObjBind;
        private bool m_EnableAutoFocus = true;

        #endregion

        #region Constructor
        public MFFrequency()
        {            
            InitializeComponent();
            EditValue = null;
            this.Properties.NullText = "";
        }
        #endregion

        #region Constructor
        public MFFrequency(System.ComponentModel.IContainer container)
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
        /// Rebuilds the list on each call, replacing any earlier data source. An entry is kept when
        /// its Active flag is true, or when forceActive holds a non-empty string equal to its
        /// APIValue; for example an inactive entry whose APIValue is "W" is kept when forceActive
        /// is {"W"}. A null forceActive keeps only active entries.
        /// </summary>
        public void BindControl(string[] forceActive=null)
        {
            try
            {
                Properties.Columns.Clear();
                LookUpColumnInfo columnInfo = new LookUpColumnInfo(CacheManager.CacheManager.DisplayString, "MFFrequency");
                m_ObjBind = new BindingList<FenbenorEnum>();
                Properties.Columns.Add(columnInfo);

                for (int count = 0; count < CacheManager.CacheManager.MFFrequency.Count; count++)
                {
                    FenbenorEnum paramVal = null;
                    paramVal = CacheManager.CacheManager.MFFrequency[count];
                    bool isActive = paramVal.Active == true;
                    if (forceActive != null)
                    {
                        foreach (string activeFrequency in forceActive)
                        {
                            if ((!string.IsNullOrEmpty(activeFrequency)) && (paramVal.APIValue.Equals(activeFrequency)))
                            {
                                isActive = true;
                                // One match is enough, so the rest of forceActive is not scanned
                                // for this entry.
                                break;
                            }
                        }
                    }
                    if (isActive)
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
                // Selects the first bound row by its display string, which in turn sets m_ObjParam
                // and raises FrequencySelected when the value changes.
                this.EditValue = Properties.GetDataSourceValue(Properties.ValueMember, 0);
                if ((m_ObjBind != null) )
                {
                    // Popup height is the row count capped by DEFAULTPOPUPCOUNT: with a cap of 8,
                    // 5 rows give 5 and 12 rows give 8.
                    if (m_ObjBind.Count <= AppConstants.DEFAULTPOPUPCOUNT)
                    {
                        Properties.DropDownRows = m_ObjBind.Count;
                    }
                    else
                    {
                        Properties.DropDownRows = AppConstants.DEFAULTPOPUPCOUNT;
                    }
                }
                // Applies the new settings now instead of waiting for the editor's next layout.
                Properties.ForceInitialize();
            }
            catch (Exception ex)
            {
                // Any failure is only logged and not rethrown, so the caller gets no signal that
                // binding stopped partway.
                Log4FenbeNor.LogError(ex.ToString());
            }

        }

        protected override void OnEditValueChanged()
        {
            try
            {
                // The direct cast throws for a row of another type; that exception is logged and
                // the base handler is then not reached.
                this.m_ObjParam = (FenbenorEnum)this.GetSelectedDataRow();
                if (FrequencySelected != null)
                {
                    FrequencySelected(this, new EventArgs(), this.m_ObjParam);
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
            // Setting a non-null item selects it through its display string, which runs
            // OnEditValueChanged and replaces m_ObjParam with the row found in the list; setting
            // null only clears the stored item and leaves the shown value.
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
        #endregion

        #region Events
        /// <summary>
        /// After Backspace or Delete the popup reopens, so the user can pick from the list again
        /// once text is removed; nothing happens while CanShowPopup is false.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (CanShowPopup)
            {
                if ((e.KeyCode == Keys.Back) || (e.KeyCode == Keys.Delete))
                {
                    ShowPopup();
                }
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);

                // Enter hands focus to the next control through TxProcessControlAutoFocus unless
                // EnableAutoFocus is false; errors in key handling are dropped without logging.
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
