/*
 * Wraps a DevExpress lookup editor as a single-column drop-down over CacheManager.DeliveryMode and
 * preselects its first entry once bound. BindControl must run first: it rebuilds the column,
 * attaches the cached list, sizes the popup and then sets EditValue to row 0. Because EditValue
 * holds the display string, OnEditValueChanged maps it back to its FenbenorEnum row and stores it
 * in m_ObjParam. It also raises DeliveryModeSelected with that row, so the preselection inside
 * BindControl already notifies subscribers. SelectedItem reads or sets the row, and Enter can move
 * focus onward.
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
    ///DeliveryModeCtrl
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(DevExpress.XtraEditors.ComboBoxEdit))]
    public class DeliveryMode : DevExpress.XtraEditors.LookUpEdit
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
        /// Raised on each edit-value change with the sender, an empty EventArgs and the newly
        /// selected row, which may be null.
        /// </summary>
        public event OnEditValueChanged DeliveryModeSelected;

        private FenbenorEnum m_ObjParam;
        private BindingList<FenbenorEnum> m_ObjBind;
        private bool m_EnableAutoFocus = true;

        public DeliveryMode()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // A blank NullText shows a null EditValue as an empty box.
            this.EditValue = null;
            this.Properties.NullText = "";
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="container"></param>
        public DeliveryMode(System.ComponentModel.IContainer container)
        {
            // Adding the control to the container ties its disposal to the container's.
            container.Add(this);

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.EditValue = null;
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

                // Clearing columns first keeps repeated BindControl calls at one column; its
                // caption stays hidden because ShowHeader is false below.
                DevExpress.XtraEditors.Controls.LookUpColumnInfo objLookCol = null;

                //Add one combolight in repository                
                objLookCol = new DevExpress.XtraEditors.Controls.LookUpColumnInfo(CacheManager.DisplayString, "Fill Type");
                Properties.Columns.Add(objLookCol);


                m_ObjBind = CacheManager.DeliveryMode;
                this.Properties.DataSource = m_ObjBind;
                this.Properties.DisplayMember = CacheManager.DisplayString;
                // Value and display members match, so EditValue is the display string, and the
                // SelectedItem setter selects a row by writing that string.
                this.Properties.ValueMember = CacheManager.DisplayString;

                this.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
                this.Properties.PopupFormMinSize = new Size(10, 10);
                this.Properties.PopupWidth = 0;

                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;
                // SearchMode and TextEditStyle are not set here, so both keep the editor's
                // defaults.
                this.Properties.AutoSearchColumnIndex = 0;

                // DropDownRows is the count capped at AppConstants.DEFAULTPOPUPCOUNT: with a cap
                // of 10, 3 items give 3 rows and 40 give 10, while a null list leaves the setting
                // unchanged.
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

                // Preselects row 0 by its value member. This has to follow the DataSource
                // assignment and ForceInitialize so the row can be found. When the value changes
                // it fires OnEditValueChanged and DeliveryModeSelected during binding.
                this.EditValue = this.Properties.GetDataSourceValue(this.Properties.ValueMember, 0);


                objLookCol = null;
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the control may stay unbound or
                // unselected.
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
                // A value matching no row gives a null row, which the cast keeps as null and
                // subscribers receive as such.
                m_ObjParam = (FenbenorEnum)base.GetSelectedDataRow();               

                //When property is Changed      
                if (DeliveryModeSelected != null)
                {
                    // Subscribers run before base.OnEditValueChanged. If one throws, the catch
                    // logs it and the base notification is skipped for this change.
                    DeliveryModeSelected(this, new EventArgs(), m_ObjParam);
                }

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
                // Writing EditValue triggers OnEditValueChanged when the value changes, which
                // re-reads m_ObjParam from the matching row and raises DeliveryModeSelected. A
                // null value clears m_ObjParam without changing the shown value.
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
                // The base handler runs first. Enter moves focus only while EnableAutoFocus is
                // true, and exceptions here are dropped without logging.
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
