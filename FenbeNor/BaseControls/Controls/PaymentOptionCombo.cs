/*
 * Offers the cached payment options as a single-column drop-down and reports each selection as an
 * FenbenorEnum. BindControl loads CacheManager.PaymentOption, sizes the popup and then selects the
 * first row. On every value change, OnEditValueChanged caches the selected row and raises
 * OrderStatusSelected with it. Only after that does it raise the base EditValueChanged, so both
 * kinds of subscriber see the same SelectedItem. The SelectedItem setter feeds the display string
 * back into EditValue, and Enter advances focus while EnableAutoFocus is on.
 */
#region UsingDirectives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;
using FenbeNor.CacheManager;

#endregion


namespace FenbeNor.BaseControls.Controls
{
    [ToolboxBitmap(typeof(ComboBoxEdit))]
    [ToolboxItem(true)]
    public class PaymentOptionCombo : LookUpEdit
    {
        /// <summary>
        /// Raised with the control, an empty EventArgs and the newly selected item, before the
        /// standard EditValueChanged event.
        /// </summary>
        public event OnEditValueChanged OrderStatusSelected;

        #region Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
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
        #endregion

        #region Instance Members

        /// <summary>
        /// m_ObjParam hold the Selected item from the control
        /// </summary>
        private FenbenorEnum m_ObjParam;

        /// <summary>
        /// Constructor of the class
        /// </summary>
        public PaymentOptionCombo()
        {
            // Creates the container that Dispose releases.
            InitializeComponent();
            this.EditValue = null;
            this.Properties.NullText = "";
        }

        /// <summary>
        /// Constructor of the class
        /// </summary>
        /// <param name="container"></param>
        public PaymentOptionCombo(IContainer container)
        {
            // Registering with the container means disposing that container also disposes this
            // control.
            container.Add(this);
            InitializeComponent();
            this.EditValue = null;
            this.Properties.NullText = "";
        }

        #region  Bind the control
        public void BindControl()
        {
            try
            {
                #region Initializing LookUpColumn

                this.Properties.Columns.Clear();
                LookUpColumnInfo column = new LookUpColumnInfo(CacheManager.CacheManager.DisplayString, "Status");
                this.Properties.Columns.Add(column);

                #endregion
                // m_ObjBind stays null until this runs; a null cache result leaves the editor
                // without a data source.
                m_ObjBind = CacheManager.CacheManager.PaymentOption;

                this.Properties.DataSource = m_ObjBind;
                this.Properties.DisplayMember = CacheManager.CacheManager.DisplayString;
                this.Properties.ValueMember = CacheManager.CacheManager.DisplayString;
                this.Properties.BestFitMode = BestFitMode.BestFitResizePopup;

                this.Properties.PopupFormMinSize = new Size(10, 10);
                // Fallback of 3 rows; the capped count below replaces it whenever the list is not
                // null.
                this.Properties.DropDownRows = 3;
                this.Properties.PopupWidth = 0;
                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;

                this.Properties.AutoSearchColumnIndex = 0;

                if (m_ObjBind != null)
                {
                    // Example: 2 options with a cap of 8 give 2 rows; 10 options give 8.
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

                // Selects the first option's value once bound, so the control does not start
                // blank.
                this.EditValue = this.Properties.GetDataSourceValue(this.Properties.ValueMember, 0);

                column = null;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion


        #region OnEditValueChanged Event




        /// <summary>
        /// Raise the Associated Events.
        /// </summary>
        protected override void OnEditValueChanged()
        {
            try
            {
                // A row that is not an FenbenorEnum throws, and the exception is logged; the
                // subscriber then gets no notification and base raises no event.
                m_ObjParam = (FenbenorEnum)this.GetSelectedDataRow();
                // With no subscriber the call is skipped, but the cached item and the base event
                // still update.
                if (OrderStatusSelected != null)
                {
                    OrderStatusSelected(this, new EventArgs(), m_ObjParam);
                }
                base.OnEditValueChanged();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion

        #region SelectedItem
        /// <summary>
        /// Sets or gets the m_ObjParam
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FenbenorEnum SelectedItem
        {
            get
            {
                // Holds whatever the last selection change or setter stored; it is not re-read
                // from EditValue.
                return this.m_ObjParam;
            }
            set
            {
                m_ObjParam = value;

                // A null value is stored, but EditValue is left as it was, so the previous option
                // stays shown.
                if (m_ObjParam != null)
                {
                    this.EditValue = m_ObjParam.DisplayString;
                }

            }
        }
        #endregion

        #region EnableAutoFocus
        /// <summary>
        /// Defaults to true, as in AlertTypeCombo.
        /// </summary>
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
                // Focus moves only after the base handler has run; errors from either step are
                // swallowed, so the key press never throws out of the control.
                if (e.KeyCode == Keys.Enter && m_EnableAutoFocus)
                {
                    TxProcessControlAutoFocus.ProcessSelectNextControl(this);
                }

            }
            catch { }
        }
        #endregion
        #endregion

        #region Instance Members

        /// <summary>
        /// binding list that hold the payment options 
        /// </summary>
        private BindingList<FenbenorEnum> m_ObjBind;

        #endregion
    }
}
