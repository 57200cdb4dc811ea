/*
 * A DevExpress lookup editor that lists cached FenbenorEnum items and reports each selection. A
 * caller chooses the list by calling one of the BindControl overloads: the client types, or a
 * filtered set of delivery modes. Each call rebuilds the single visible column, sets the data
 * source and sizes the popup. When the edit value changes, the matching row is stored as the
 * selected item and passed to OrderStatusSelected subscribers before the base handler runs. Enter
 * moves focus to the next control while auto-focus is on.
 */
namespace FenbeNor.BaseControls.Controls
{
    #region Using Directives

    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors.Controls;
    using FenbeNor.CacheManager;
    using FenbeNor.ObjectFactory;
    using System.ComponentModel;
    using FenbeNor.Utilities;

    #endregion

    [ToolboxBitmap(typeof(DevExpress.XtraEditors.ComboBoxEdit))]
    [ToolboxItem(true)]
    public class ClientTypeCombo : DevExpress.XtraEditors.LookUpEdit
    {
        #region Data Members

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Last row matched by the editor or assigned through SelectedItem; null until one of these
        /// happens, or when the edit value matches no row.
        /// </summary>
        private FenbenorEnum m_ObjParam;
        /// <summary>
        /// The list currently bound as the data source, replaced on every BindControl call.
        /// </summary>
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
        /// Raised from OnEditValueChanged with the newly selected row, which is null when the edit
        /// value matches no row.
        /// </summary>
        public event OnEditValueChanged OrderStatusSelected;

        #endregion

        /// <summary>
        /// A Constructor Used When Initializing from IDE.
        /// </summary>
        public ClientTypeCombo()
        {
            this.InitializeComponent();
            // Starting with no value and an empty NullText leaves the editor blank until a row is
            // chosen.
            this.EditValue = null;
            this.Properties.NullText = "";
        }

        /// <summary>
        /// Constructor with Container
        /// </summary>
        /// <param name="container"></param>
        public ClientTypeCombo(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
            this.EditValue = null;
            this.Properties.NullText = "";
        }

        public void BindControl()
        {
            try
            {
                // Clearing first keeps repeated BindControl calls from stacking duplicate columns.
                this.Properties.Columns.Clear();
                LookUpColumnInfo lookupOrderStatus = new LookUpColumnInfo(CacheManager.DisplayString,
                                                                       "Status");
                this.Properties.Columns.Add(lookupOrderStatus);

                // Client types come straight from CacheManager; a null list is allowed for by the
                // row-count check below.
                m_ObjBind = CacheManager.ClientType;

                this.Properties.DataSource = m_ObjBind;
                this.Properties.DisplayMember = CacheManager.DisplayString;
                // Value and display use the same field, so EditValue holds the shown text and
                // SelectedItem's setter can select a row by assigning DisplayString.
                this.Properties.ValueMember = CacheManager.DisplayString;
                this.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                this.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
                // This default is kept only when the list is null; otherwise the check below
                // replaces it.
                this.Properties.DropDownRows = 3;
                this.Properties.PopupWidth = 0;
                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;
                this.Properties.AutoSearchColumnIndex = 0;
                // Rows shown equal the item count up to DEFAULTPOPUPCOUNT: a list at or under the
                // limit shows every item with no spare rows, a longer one scrolls, and an empty
                // list gives zero rows.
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
                lookupOrderStatus = null;
            }
            catch (Exception exp)
            {

                // Any failure is logged and swallowed, so the editor keeps whatever settings were
                // applied before the error.
                Log4FenbeNor.LogError(exp.ToString());
            }
        }


        public void BindControl(string Type)
        {
            try
            {
                this.Properties.Columns.Clear();
                LookUpColumnInfo lookupOrderStatus = new LookUpColumnInfo(CacheManager.DisplayString,
                                                                       "Status");
                this.Properties.Columns.Add(lookupOrderStatus);

                // Starts from an empty list, so any non-null Type other than MFOrderEntry binds
                // nothing.
                m_ObjBind = new BindingList<FenbenorEnum>();
                if (Type != null)
                {
                    // The first cached delivery mode is left out of typed bindings; the shared
                    // cache itself is not changed.
                    if (Type == "MFOrderEntry")
                    {                        
                        // Only indexes 1 and 2 can be added, each only if Active, so the list ends
                        // with zero to two items.
                        for (int i = 0; i < 3; i++)
                        {
                            if (i > 0 && CacheManager.DeliveryMode[i].Active)
                            {
                                m_ObjBind.Add(CacheManager.DeliveryMode[i]);
                            }
                        }
                    }
                }
                else
                {
                    // A null Type binds the cached delivery-mode list with no Active filtering.
                    m_ObjBind = CacheManager.DeliveryMode;
                }

                this.Properties.DataSource = m_ObjBind;
                this.Properties.DisplayMember = CacheManager.DisplayString;
                this.Properties.ValueMember = CacheManager.DisplayString;
                this.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                this.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
                this.Properties.DropDownRows = 3;
                this.Properties.PopupWidth = 0;
                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;
                this.Properties.AutoSearchColumnIndex = 0;
                if( m_ObjBind != null)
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
                lookupOrderStatus = null;
            }
            catch (Exception exp)
            {

                Log4FenbeNor.LogError(exp.ToString());
            }
        }

        protected override void OnEditValueChanged()
        {
            try
            {
                // GetSelectedDataRow gives the data-source row for the current value; when none
                // matches, m_ObjParam becomes null.
                m_ObjParam = (FenbenorEnum)this.GetSelectedDataRow();
                if (OrderStatusSelected != null)
                    OrderStatusSelected(this, new EventArgs(), m_ObjParam);
                // Subscribers run before the base handler, so they see the new SelectedItem first;
                // an exception from a subscriber is logged and skips base.OnEditValueChanged.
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
                // A null value is stored but leaves EditValue as it was; a non-null one sets
                // EditValue to its DisplayString, which the editor matches against the ValueMember
                // field.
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
                // Enter passes focus on after the base handling unless EnableAutoFocus is false;
                // any exception here is dropped without logging.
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
