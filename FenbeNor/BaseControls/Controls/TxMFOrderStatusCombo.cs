/*
 * Offers a lookup of mutual fund order statuses whose list comes from the cached enum master data,
 * with the selected entry exposed as a typed object. BindControl picks one of two status lists,
 * sets up a single display column and selects the first row. Each value change then maps the
 * EditValue back to its row in SelectedItem. Because display and value members are the same field,
 * EditValue holds the status's display string, which is what the SelectedItem setter writes. Enter
 * moves focus to the next control when auto focus is on.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Drawing;
using FenbeNor.UIFocusHelper;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;

namespace FenbeNor.BaseControls.Controls
{
    [ToolboxBitmap(typeof(ComboBoxEdit))]
    public class TxMFOrderStatusCombo : LookUpEdit
    {
        System.ComponentModel.IContainer components = null;
        #region Control Overwide Method
        /// <summary>
        /// Call base on dispose event.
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
        /// Initialize Control
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #region Global Variable Declaration
        /// <summary>
        /// Row matched to the current EditValue, set on each value change.
        /// </summary>
        FenbenorEnum _selectedObject;
        private bool m_EnableAutoFocus = true;

        #endregion

        #region Constructor
        public TxMFOrderStatusCombo()
        {
            this.EditValue = null;
            this.Properties.NullText = "";
        }
        #endregion

        #region Instance methods

        /// <summary>
        /// This method is used to bind controls.
        /// </summary>
        public void BindControl(string ControlType = "MNU_MFORDERBOOK")
        {
            try
            {
                this.Properties.Columns.Clear();
                // A single column shows the display field; its caption stays hidden because
                // ShowHeader is turned off below.
                this.Properties.Columns.Add(new LookUpColumnInfo(FenbeNor.CacheManager.CacheManager.DisplayString, "Fill Type"));
                // Only the default name selects the order-book status list; any other string
                // selects the system status list.
                if (ControlType == "MNU_MFORDERBOOK")
                {
                    this.Properties.DataSource = FenbeNor.CacheManager.CacheManager.EnumMasterDB.MFOrderStatus;
                }
                else
                {
                    this.Properties.DataSource = FenbeNor.CacheManager.CacheManager.EnumMasterDB.MFSysOrderStatus;
                }
                this.Properties.DisplayMember = FenbeNor.CacheManager.CacheManager.DisplayString;
                // Using the same field for display and value makes EditValue the display string,
                // so SelectedItem can be applied through DisplayString.
                this.Properties.ValueMember = FenbeNor.CacheManager.CacheManager.DisplayString;
                this.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                this.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
                this.Properties.PopupWidth = 0;
                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;
                this.Properties.AutoSearchColumnIndex = 0;
                // ForceInitialize loads the data source into the editor so the first row's value
                // can be read. Assigning it then runs OnEditValueChanged and fills SelectedItem.
                // Any failure in binding is logged rather than thrown to the caller.
                this.Properties.ForceInitialize();
                this.EditValue = this.Properties.GetDataSourceValue(this.Properties.ValueMember, 0);
            }
            catch (Exception e)
            {
                Log4FenbeNor.LogError(e.ToString());
            }
        }

        protected override void OnEditValueChanged()
        {
            try
            {
                // The base change notification is raised for every value, so clearing or setting an
                // unknown value leaves the selected object null and says so.
                _selectedObject = (FenbenorEnum)this.GetSelectedDataRow();
                base.OnEditValueChanged();
            }
            catch (Exception e)
            {
                Log4FenbeNor.LogError(e.ToString());
            }
        }
        #endregion

        #region "Properties"

        [System.ComponentModel.Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FenbenorEnum SelectedItem
        {
            get { return _selectedObject; }
            set
            {
                _selectedObject = value;
                // Assigning null clears the field but keeps the shown value. A non-null item
                // writes its DisplayString, and when that changes EditValue, the change handler
                // replaces _selectedObject with the matching row, or with null if the string is
                // not in the list.
                if (_selectedObject != null)
                {
                    this.EditValue = _selectedObject.DisplayString;
                }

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
                // The base editor handles the key first, then Enter moves focus on when auto focus
                // is enabled; errors are swallowed.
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
