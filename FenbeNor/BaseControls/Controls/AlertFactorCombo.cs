/*
 * Wraps a DevExpress lookup editor as a single-column drop-down over the alert factor list in
 * CacheManager.EnumMasterDB. BindControl must run before use: it rebuilds the column, attaches the
 * cached list and sizes the popup. DisplayMember and ValueMember both name the display string, so
 * EditValue is a string. OnEditValueChanged maps that string back to its FenbenorEnum row in
 * m_ObjParam, which SelectedItem reads and can set. Pressing Enter can move focus to the next
 * control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;
using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using FenbeNor.Interfaces;


namespace FenbeNor.BaseControls.Controls
{
    using CacheManager = FenbeNor.CacheManager.CacheManager;

    /// <summary>
    /// AlertFactorCombo
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(DevExpress.XtraEditors.ComboBoxEdit))]
    public class AlertFactorCombo : DevExpress.XtraEditors.LookUpEdit
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion


        /// <summary>
        /// Holds the last selected row; it is refreshed on every edit-value change and read through
        /// SelectedItem.
        /// </summary>
        private FenbenorEnum m_ObjParam;
        /// <summary>
        /// BindControl replaces this with the cached list, so the empty list is only held before
        /// binding.
        /// </summary>
        private BindingList<FenbenorEnum> m_ObjBind = new BindingList<FenbenorEnum>();
        private bool m_EnableAutoFocus = true;

        public AlertFactorCombo()
        {
            this.EditValue = null;
            // An empty NullText makes a null EditValue show as a blank box.
            this.Properties.NullText = "";
        }


        /// <summary>
        /// Set up Repository
        /// </summary>
        /// 
        public void BindControl()
        {
            try
            {

                //Clear the already existing Repository Columns
                this.Properties.Columns.Clear();

                // Clearing the columns first keeps a repeat call from stacking a second column;
                // the caption is never seen because ShowHeader is turned off below.
                DevExpress.XtraEditors.Controls.LookUpColumnInfo objLookCol = null;

                //Add one combolight in repository                
               objLookCol = new DevExpress.XtraEditors.Controls.LookUpColumnInfo(CacheManager.DisplayString, "Options");
                Properties.Columns.Add(objLookCol);


               m_ObjBind = CacheManager.EnumMasterDB.AlertFactors;
                this.Properties.DataSource = m_ObjBind;
                this.Properties.DisplayMember = CacheManager.DisplayString;
                // Value and display members are the same field, so EditValue holds the shown
                // string and a lookup succeeds only for a string matching some row's display
                // value.
                this.Properties.ValueMember = CacheManager.DisplayString;

                // A popup width of 0 with BestFitResizePopup sizes the popup to its content, and
                // the 10x10 minimum lets it shrink for a short list.
                this.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
                this.Properties.PopupFormMinSize = new Size(10, 10);
                this.Properties.PopupWidth = 0;

                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;
                this.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
                // With the text editor hidden, the user cannot type free text into the box and
                // picks values from the list.
                this.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                this.Properties.AutoSearchColumnIndex = 0;

                // DropDownRows is the list count capped at AppConstants.DEFAULTPOPUPCOUNT: with a
                // cap of 10, 4 items give 4 rows and 30 give 10, an empty list gives 0, and a null
                // list leaves the setting untouched.
                if (m_ObjBind != null)
                {
                    if (m_ObjBind.Count <= AppConstants.DEFAULTPOPUPCOUNT)
                    {
                        this.Properties.DropDownRows = m_ObjBind.Count;
                    }
                    else
                    {
                        this.Properties.DropDownRows = AppConstants.DEFAULTPOPUPCOUNT;
                    }
                }

                this.Properties.ForceInitialize();


                objLookCol = null;
            }
            catch (Exception ex)
            {
                // Binding failures are logged and not rethrown, so the control stays unbound while
                // the caller carries on.
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }


        /// <summary>
        /// Occurs when the value of the Edit property is changed.
        /// </summary>
        protected override void OnEditValueChanged()
        {
            try
            {
                // When no row matches EditValue, the null that comes back stays null through the
                // cast. If the cast throws, the catch logs it and base.OnEditValueChanged is
                // skipped for that change.
                m_ObjParam = (FenbenorEnum )base.GetSelectedDataRow();               

                base.OnEditValueChanged();
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
        

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)]
        public FenbenorEnum SelectedItem
        {
            get
            {
                return m_ObjParam;
            }
            set
            {
                // Writing EditValue re-runs OnEditValueChanged when the value changes, which
                // replaces m_ObjParam with the row whose display string matches. A null value
                // clears m_ObjParam but leaves the shown value as it was.
                m_ObjParam = value;
                if (m_ObjParam != null)
                {
                    this.EditValue = m_ObjParam.DisplayString;
                }
            }
        }

        public bool EnableAutoFocus
        {
            get
            {
                return m_EnableAutoFocus;
            }
            set
            {
                m_EnableAutoFocus = value;
            }
        }

        /// <summary>
        /// OnKeyDown
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                // The base handler runs first. Focus moves on Enter only while EnableAutoFocus is
                // true, and any exception here is swallowed without logging.
                base.OnKeyDown(e);

                if (e.KeyCode == Keys.Enter && m_EnableAutoFocus == true)
                {
                    TxProcessControlAutoFocus.ProcessSelectNextControl(this);
                }
            }
            catch
            {
            }
        }
    }
}
