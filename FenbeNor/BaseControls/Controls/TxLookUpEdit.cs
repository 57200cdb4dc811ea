/*
 * Extends the lookup editor with an opt-in mode that accepts typed text not found in the data
 * source, a cached copy of the selected data row, and an Enter key that moves focus to the next
 * control. Setting AllowNew attaches or detaches the new-value handler. Each edit-value change
 * refreshes the cached row, which SelectedItem reads back. Assigning SelectedItem feeds into that
 * same change path.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FenbeNor.UIFocusHelper;
using FenbeNor.Utilities;

namespace FenbeNor.BaseControls.Controls
{
    public class TxLookUpEdit : LookUpEdit
    {
        #region Component Designer generated code
        /// <summary>
        /// component container generate by designer
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Override dispose event to check general IDisposable method state.
        /// </summary>
        /// <param name="disposing">disposing</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize control components
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #region Global variable Declaration
        /// <summary>
        /// Whether typed text outside the data source is accepted; RegisterNewValueProcess reads it
        /// to decide the handler subscription.
        /// </summary>
        bool m_IsAllowNewData;
        /// <summary>
        /// Data row matched to the current EditValue, refreshed on each value change and exposed as
        /// SelectedItem.
        /// </summary>
        object m_ObjParam;
        /// <summary>
        /// When true, pressing Enter moves focus to the next control; on by default.
        /// </summary>
        private bool m_EnableAutoFocus = true;

        #endregion

        #region "Constructor Method"

        public TxLookUpEdit()
        {
            InitializeComponent();
            this.EditValue = null;
            this.Properties.NullText = "";
            // m_IsAllowNewData is still false here, so this only makes sure no new-value handler
            // is attached.
            RegisterNewValueProcess();
        }
        public TxLookUpEdit(IContainer container)
        {
            // Adding the editor to the container lets the container dispose it along with its
            // other components.
            container.Add(this);
            InitializeComponent();
            this.EditValue = null;
            this.Properties.NullText = "";
            RegisterNewValueProcess();
        }
        #endregion

        #region "Instance Methods"
        private void RegisterNewValueProcess()
        {
            // Removing before adding keeps exactly one subscription, so setting AllowNew to true
            // twice does not make the handler run twice; removing a handler that is not attached
            // does nothing.
            if (m_IsAllowNewData)
            {
                this.ProcessNewValue -= new ProcessNewValueEventHandler(TxLookUpEdit_ProcessNewValue);
                this.ProcessNewValue += new ProcessNewValueEventHandler(TxLookUpEdit_ProcessNewValue);
            }
            else
            {
                this.ProcessNewValue -= new ProcessNewValueEventHandler(TxLookUpEdit_ProcessNewValue);
            }
        }
        /// <summary>
        /// This methid is used to deal with new data entry.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxLookUpEdit_ProcessNewValue(object sender, ProcessNewValueEventArgs e)
        {
            // Text that matched no row becomes both the shown text and the EditValue as a string;
            // for example, typing "XYZ" gives EditValue "XYZ". Setting Handled tells the editor
            // the value was processed.
            this.Text = e.DisplayValue.ToString();
            this.EditValue = e.DisplayValue.ToString();
            e.Handled = true;
        }
        #endregion

        #region "Properties"
        /// <summary>
        /// This propery is used to enable
        /// user to enter new values
        /// which are not in the datasource
        /// </summary>
        public bool AllowNew
        {
            get { return m_IsAllowNewData; }
            set
            {
                m_IsAllowNewData = value;
                RegisterNewValueProcess();
            }
        }
        /// <summary>
        /// Call base onEditValueChanged event.
        /// </summary>
        protected override void OnEditValueChanged()
        {
            try
            {
                // The row is read before the base call raises EditValueChanged, so handlers
                // already see the new SelectedItem. If the lookup throws, the error is logged and
                // the base notification is skipped.
                m_ObjParam = this.GetSelectedDataRow();
                base.OnEditValueChanged();
            }
            catch (Exception e)
            {
                Log4FenbeNor.LogError(e.ToString());
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public Object SelectedItem
        {
            get { return m_ObjParam; }
            set
            {
                m_ObjParam = value;
                // A null assignment only clears the cached row and leaves EditValue as it is.
                // Otherwise the object itself becomes EditValue, and the change handler then
                // overwrites m_ObjParam with the row found for that value.
                if (m_ObjParam != null)
                    this.EditValue =m_ObjParam ;
            }
        }

        /// <summary>
        /// enable AutoFocus Property
        /// </summary>
        public bool EnableAutoFocus
        {
            get { return m_EnableAutoFocus; }
            set { m_EnableAutoFocus = value; }
        }
        #endregion

        #region Control Event
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                // The base editor handles the key first; only then does Enter with auto focus move
                // focus on, and any error in either step is swallowed.
                base.OnKeyDown(e);
                if ((e.KeyCode == Keys.Enter) && m_EnableAutoFocus)
                {
                    TxProcessControlAutoFocus.ProcessSelectNextControl(this);
                }
            }
            catch { }
        }
        #endregion
    }
}
