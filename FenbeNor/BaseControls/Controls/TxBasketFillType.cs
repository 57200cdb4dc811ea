/*
 * Lookup editor whose rows come from the BasketFillType dictionary in EnumMasterDB, chosen by a
 * string key passed to BindControl. A missing key binds an empty list. Otherwise the first row's
 * display string is selected, and the popup is sized to the row count. Each EditValue change
 * resolves the selected FenbenorEnum, stores it for SelectedItem and raises FillTypeSelected
 * before base processing. Enter moves focus on when EnableAutoFocus is true.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FenbeNor.Interfaces;

using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;



namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// This class inherits the standard LookUpEdit control.
    /// The control level styling applied here is specific to the base Workstation Client.
    /// Further inheritance to this class would introduce intermediate layers, for Industries inherited product capabilities.
    /// </summary>
    /// <remarks>
    /// Hierarchy :
    /// Custom Validator for other clients
    /// (in case of Workstation Collaboration, custom will be Workstation custom styling)
    /// Generic Custom
    /// BaseControls custom
    /// </remarks>
    [ToolboxBitmap(typeof(DevExpress.XtraEditors.ComboBoxEdit))]
    public class TxBasketFillType : LookUpEdit
    {
        /// <summary>
        /// Raised on every EditValue change, including the one BindControl causes when it selects
        /// the first row.
        /// </summary>
        public event OnEditValueChanged FillTypeSelected;
        private bool m_EnableAutoFocus = true;

        public TxBasketFillType()
        {
            this.EditValue = null;
            //Modify the null-text to default empty
            this.Properties.NullText = "";    
        
        }

        /// <summary>
        /// The argument is the dictionary key. Binding is skipped in design mode, so the designer
        /// never touches the cache.
        /// </summary>
        public void BindControl(string BasketPriceType_BasketSegment)
        {
            try
            {
                if (this.IsDesignMode)
                    return;

                this.Properties.Columns.Clear();
                LookUpColumnInfo objlookupcolumn = new LookUpColumnInfo(CacheManager.CacheManager.DisplayString, "Fill Type");
                this.Properties.Columns.Add(objlookupcolumn);

                // Checking ContainsKey first avoids the KeyNotFoundException the indexer would
                // throw for an unknown key.
                if (CacheManager.CacheManager.EnumMasterDB.BasketFillType.ContainsKey(BasketPriceType_BasketSegment))
                {
                    m_ObjBind = CacheManager.CacheManager.EnumMasterDB.BasketFillType[BasketPriceType_BasketSegment];
                }
                else
                {
                    // An unknown key binds a new empty list, so the popup opens with zero rows and
                    // nothing is selected.
                    m_ObjBind = new BindingList<FenbenorEnum>();
                }
               
                this.Properties.DataSource = m_ObjBind;
                this.Properties.DisplayMember = CacheManager.CacheManager.DisplayString;
                this.Properties.ValueMember = CacheManager.CacheManager.DisplayString;
                this.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
                this.Properties.PopupFormMinSize = new Size(10, 10);
                this.Properties.PopupWidth = 0;
                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;                
                this.Properties.AutoSearchColumnIndex = 0;

                
                // With a limit of 10, for example, 4 rows give 4 dropdown rows and 30 give 10.
                if (m_ObjBind != null)
                {
                    if (m_ObjBind.Count <= AppConstants.DEFAULTPOPUPCOUNT)
                        this.Properties.DropDownRows = m_ObjBind.Count;
                    else
                        this.Properties.DropDownRows = AppConstants.DEFAULTPOPUPCOUNT;

                    // Only a non-empty list auto-selects. That assignment fires FillTypeSelected
                    // with row 0, while an empty list leaves the previous EditValue.
                    if (m_ObjBind.Count > 0)
                    {
                        this.EditValue = m_ObjBind[0].DisplayString;
                    }
                }
                // ForceInitialize runs after EditValue is set here.
                this.Properties.ForceInitialize();
                objlookupcolumn = null;
                
            }
            catch (Exception ex) { Log4FenbeNor.LogError(ex.ToString()); }
        }

        /// <summary>
        /// Runs for every EditValue change, from user picks, BindControl or the SelectedItem
        /// setter.
        /// </summary>
        protected override void OnEditValueChanged()
        {
            try
            {
                // This cast assumes the bound rows are FenbenorEnum; with no match the row is null
                // and subscribers receive null.
                m_ObjParam = (FenbenorEnum)this.GetSelectedDataRow();
                if (FillTypeSelected != null)
                {
                    // Subscribers run before base.OnEditValueChanged. An exception in a subscriber
                    // is logged and skips the base call.
                    FillTypeSelected(this, new EventArgs(), m_ObjParam);
                }
                base.OnEditValueChanged();
            }
            catch (Exception ex) { Log4FenbeNor.LogError(ex.ToString()); }
        }
        private FenbenorEnum m_ObjParam;
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FenbenorEnum SelectedItem
        {
            get { return m_ObjParam; }
            // A null value clears the stored item without changing EditValue. A non-null value
            // sets EditValue to its display string, which re-enters OnEditValueChanged.
            set
            {
                m_ObjParam = value;
                if (m_ObjParam != null)
                {
                    this.EditValue = m_ObjParam.DisplayString;
                }

            }
        }
        /// <summary>
        /// Defaults to true. When false, Enter stays in this control.
        /// </summary>
        public bool EnableAutoFocus
        {
            get { return m_EnableAutoFocus; }
            set { m_EnableAutoFocus = value; }
        }

        /// <summary>
        /// Exceptions from base handling or focus moving are ignored.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                if (e.KeyCode == Keys.Enter && m_EnableAutoFocus) TxProcessControlAutoFocus.ProcessSelectNextControl(this);
            }
            catch { }
        }

        /// <summary>
        /// Rows of the current key's list, replaced on each bind.
        /// </summary>
        private BindingList<FenbenorEnum> m_ObjBind;
    }
}
