/*
 * A DevExpress lookup editor that offers the fill types cached under the key passed as
 * Exch_Prod_PType and reports each selection. BindControl looks that key up in
 * CacheManager.FillType, binds the result or an empty list, sizes the popup and selects the first
 * row when nothing is shown. Value changes store the matched row and raise FillTypeSelected before
 * the base handler; Enter can move focus on.
 */
namespace FenbeNor.BaseControls.Controls
{
    #region Using Directives

    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using DevExpress.XtraEditors.Controls;
    using FenbeNor.CacheManager;
    using FenbeNor.ObjectFactory;
    using FenbeNor.Utilities;

    #endregion

    [ToolboxBitmap(typeof(DevExpress.XtraEditors.ComboBoxEdit))]
    public class FillType : DevExpress.XtraEditors.LookUpEdit
    {
        #region Data Members

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Row matched by the current edit value or set through SelectedItem; null when nothing
        /// matches.
        /// </summary>
        private FenbenorEnum m_ObjParam;
        private BindingList<FenbenorEnum> m_ObjBind;

        #endregion
        #region " Form Control Event Area "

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

        #region OnEditValueChanged Event


        /// <summary>
        /// Handlers receive the sender, an empty EventArgs and the selected row.
        /// </summary>
        public event OnEditValueChanged FillTypeSelected;

        #endregion

        /// <summary>
        /// A Constructor Used When Initializing from IDE.
        /// </summary>
        public FillType()
        {
            this.InitializeComponent();
            this.EditValue = null;
            this.Properties.NullText = "";
        }

        /// <summary>
        /// Constructor with Container
        /// </summary>
        /// <param name="container"></param>
        public FillType(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
            this.EditValue = null;
            this.Properties.NullText = "";
        }

        public void BindControl(string Exch_Prod_PType)
        {
            try
            {
                this.Properties.Columns.Clear();
                LookUpColumnInfo lookupFillType = new LookUpColumnInfo(CacheManager.DisplayString,
                                                                       "Fill Type");
                this.Properties.Columns.Add(lookupFillType);
                // A null, empty or unknown key binds an empty list instead of failing on the
                // dictionary lookup.
                if (!string.IsNullOrEmpty(Exch_Prod_PType) && CacheManager.FillType.ContainsKey(Exch_Prod_PType))
                {
                    m_ObjBind = CacheManager.FillType[Exch_Prod_PType];
                }
                else
                {
                    m_ObjBind = new BindingList<FenbenorEnum>();
                }
                this.Properties.DataSource = m_ObjBind;
                this.Properties.DisplayMember = CacheManager.DisplayString;
                // Display and value share one field, so EditValue is the row's display text.
                this.Properties.ValueMember = CacheManager.DisplayString;
                this.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                this.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
                // DropDownRows is not preset here; the count check below sets it.
                this.Properties.PopupWidth = 0;
                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;
                this.Properties.AutoSearchColumnIndex = 0;
                
                if( m_ObjBind != null)
                {
                    // Popup rows track the item count up to DEFAULTPOPUPCOUNT; an empty list
                    // yields zero rows.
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
                // Only an empty editor is given the first row's value, so rebinding keeps a choice
                // already shown; changing EditValue here can run OnEditValueChanged and raise
                // FillTypeSelected.
                if (string.IsNullOrEmpty(this.Text))
                {
                    this.EditValue = this.Properties.GetDataSourceValue(this.Properties.ValueMember, 0);
                }
                lookupFillType = null;
            }
            catch (Exception exp)
            {

                // Errors during binding are only logged; the control keeps whatever was set before
                // the failure.
                Log4FenbeNor.LogError(exp.ToString());
            }
        }

        protected override void OnEditValueChanged()
        {
            try
            {
                m_ObjParam = (FenbenorEnum)this.GetSelectedDataRow();
                if (FillTypeSelected != null)
                    FillTypeSelected(this, new EventArgs(), m_ObjParam);
                base.OnEditValueChanged();
            }
            catch( Exception exp)
            {
                Log4FenbeNor.LogError(exp.ToString());
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]

        public FenbenorEnum SelectedItem
        {
            get
            {
                return m_ObjParam;
            }
            set
            {
                // A null value is stored but leaves the displayed value unchanged.
                m_ObjParam = value;
                if (m_ObjParam != null)
                {
                    EditValue = m_ObjParam.DisplayString;
                }
            }
        }

        private bool m_EnableAutoFocus = true;
        public bool EnableAutoFocus
        {
            set { m_EnableAutoFocus = value; }

            get { return m_EnableAutoFocus; }
        }


        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                // After normal key handling, Enter moves focus on unless EnableAutoFocus is false;
                // exceptions are swallowed.
                if (e.KeyCode == Keys.Return && m_EnableAutoFocus)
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
