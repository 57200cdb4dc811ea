/*
 * Shows the cached depth up/down entries as a one-column DevExpress lookup and reports each choice
 * as a typed object. BindControl has to run before the list has any items. Each edit-value change
 * reads the matching row into m_ObjParam and raises DepthUpDownFlagSelected before the base
 * handler runs. The SelectedItem setter goes the other way, writing the item's text into
 * EditValue. Return moves focus onward while EnableAutoFocus is true.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;
using FenbeNor.CacheManager;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace FenbeNor.BaseControls.Controls
{
    [System.Drawing.ToolboxBitmap(typeof(DevExpress.XtraEditors.ComboBoxEdit))]
    public partial class DepthUpDownFlag : DevExpress.XtraEditors.LookUpEdit
    {
        public event OnEditValueChanged DepthUpDownFlagSelected;
        private bool m_EnableAutoFocus = true;

        #region Public Constructors

        public DepthUpDownFlag()
        {
            InitializeComponent();
           
            // Starting with a null value and an empty NullText makes an unselected editor show
            // blank text instead of the DevExpress default null text.
            this.EditValue = null;
            this.Properties.NullText = "";
        }
        public DepthUpDownFlag(IContainer container)
        {
            // Registering with the container first lets it dispose this control together with the
            // form's other components.
            container.Add(this);
            InitializeComponent();
           
            this.EditValue = null;
            this.Properties.NullText = "";
        }
        private FenbenorEnum m_ObjParam;
        private BindingList<FenbenorEnum> m_ObjBind;
        public void BindControl()
        {
            try
            {
                // Columns are cleared first so that calling BindControl again does not add a
                // second copy of the column.
                this.Properties.Columns.Clear();
                LookUpColumnInfo cl = new LookUpColumnInfo(CacheManager.CacheManager.DisplayString, "Depth UpDown");
                this.Properties.Columns.Add(cl);
                this.m_ObjBind = CacheManager.CacheManager.DepthUpDownFlag;
                this.Properties.DataSource = this.m_ObjBind;
                this.Properties.DisplayMember = CacheManager.CacheManager.DisplayString;
                // Value and display use the same field, so EditValue is the shown text; the
                // SelectedItem setter depends on this to find the row.
                this.Properties.ValueMember = CacheManager.CacheManager.DisplayString;
                this.Properties.BestFitMode = BestFitMode.BestFitResizePopup;

                this.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
                this.Properties.PopupWidth = 0;

                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;
                this.Properties.AutoSearchColumnIndex = 0;
                if (this.m_ObjBind != null)
                {
                    // Rows are capped at DEFAULTPOPUPCOUNT. If it were 10, 4 items would give 4
                    // rows and 25 items would give 10 rows with scrolling. A null list leaves
                    // DropDownRows as it was.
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
                cl = null;
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, leaving whatever settings were applied
                // before the failing step.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

        protected override void OnEditValueChanged()
        {
            try
            {
                // GetSelectedDataRow gives the bound row for the current EditValue, or null when
                // no row matches, so subscribers can receive null.
                this.m_ObjParam = (FenbenorEnum)this.GetSelectedDataRow();
                if (this.DepthUpDownFlagSelected != null)
                {
                    // Subscribers run before base.OnEditValueChanged; if one throws, the base call
                    // is skipped and the exception is only logged.
                    this.DepthUpDownFlagSelected(this, new EventArgs(), this.m_ObjParam);
                }
                base.OnEditValueChanged();
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }

        }
        #region Public Properties
        /// <summary>
        /// This Property Returns the Selected Object.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public FenbenorEnum SelectedItem
        {

            get
            {
                return m_ObjParam;
            }
            set
            {
                // A null value is stored but leaves EditValue as it was, so the editor keeps
                // showing the previous text.
                this.m_ObjParam = value;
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

        #region Public Methods
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);

                if (e.KeyCode == Keys.Return)
                {
                    if (m_EnableAutoFocus)
                    {
                        TxProcessControlAutoFocus.ProcessSelectNextControl(this);

                    }
                }
            }
            catch
            { }

        }
        #endregion
    }
}
