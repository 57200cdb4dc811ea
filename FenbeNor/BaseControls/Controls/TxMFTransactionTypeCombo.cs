/*
 * Drop-down editor that lists the cached MFTxnTypeStatus entries and exposes the chosen entry as
 * SelectedItem. BindControl must run before use: it adds a single column with its header hidden,
 * binds the cached list, forces initialisation and then selects the first row. The value member is
 * the display text, so EditValue holds that text and SelectedItem writes it back. Pressing Enter
 * moves focus to the next control unless EnableAutoFocus is turned off.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.Utilities;
using FenbeNor.CacheManager;
using System.ComponentModel;
using FenbeNor.ObjectFactory;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

namespace FenbeNor.BaseControls.Controls
{
    public partial class TxMFTransactionTypeCombo : LookUpEdit
    {
        /// <summary>
        /// Row matching the current EditValue, refreshed on every value change.
        /// </summary>
        private FenbenorEnum _selectedObject;
        bool m_EnableAutoFocus = true;

        #region  Constructor
        public TxMFTransactionTypeCombo()
        {
            //Default Bindings
            EditValue = null;
            //Set Null Text
            Properties.NullText = "";
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Unlike TxBasketPriceType there is no design-mode check here, so the cache is read
        /// whenever this runs.
        /// </summary>
        public void BindControl()
        {
            try
            {
                //Bind Edit Display part
                Properties.Columns.Clear();
                LookUpColumnInfo sDisplay = new LookUpColumnInfo(CacheManager.CacheManager.DisplayString, "Fill Type");
                Properties.Columns.Add(sDisplay);

                //Bind Data Source
                Properties.DataSource = CacheManager.CacheManager.EnumMasterDB.MFTxnTypeStatus;
                Properties.DisplayMember = CacheManager.CacheManager.DisplayString;
                Properties.ValueMember = CacheManager.CacheManager.DisplayString;
                Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
                Properties.PopupWidth = 0;
                Properties.ShowFooter = false;
                Properties.ShowHeader = false;
                Properties.AutoSearchColumnIndex = 0;

                //Force initialize lookupedit
                Properties.ForceInitialize();

                // Runs after ForceInitialize so the data source is ready, and makes row 0's
                // display text the default value.
                this.EditValue = this.Properties.GetDataSourceValue(this.Properties.ValueMember, 0);
            }
            catch(Exception Ex)
            {
                // Failures are logged and swallowed, which can leave the editor partly bound.
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }
        #endregion

        //On edit Value changed
        protected override void OnEditValueChanged()
        {
            try
            {
                //Get Selected Row
                _selectedObject = GetSelectedDataRow() as FenbenorEnum;
                // EditValueChanged reaches subscribers for every value, so clearing the selection
                // or entering an unmatched value leaves SelectedItem null and says so.
                base.OnEditValueChanged();
            }
            catch(Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public FenbenorEnum SelectedItem
        {
            get
            {
                return _selectedObject;
            }
            set
            {
                //Assigning selectedValue
                _selectedObject = value;
                // A null assignment clears the stored entry without changing EditValue.
                if (_selectedObject != null)
                {
                    EditValue = _selectedObject.DisplayString;
                }


            }
        }

        /// <summary>
        /// To View Or Hide Auto Forcus on Control
        /// </summary>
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
        //On key down
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                // Base key handling runs first, then Enter advances focus when enabled; any
                // exception here is ignored.
                base.OnKeyDown(e);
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
