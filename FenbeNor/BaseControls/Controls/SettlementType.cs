/*
 * A lookup editor over CacheManager.SettlementData, a list of FenbenorEnum rows whose display
 * string is both the shown text and the value. BindControl lists every row, while
 * BindControl(filter) lists all rows except those whose DisplayString equals the filter. Each
 * EditValue change reads the selected row into m_ObjParam and raises ProductSelected before base
 * handling. SelectedItem selects a row by its DisplayString, and when EnableAutoFocus is on, Enter
 * moves focus to the next control of a recognised parent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenbeNor.Utilities;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;


namespace FenbeNor.BaseControls.Controls
{
    #region Events and Delegates
    /// <summary>
    /// e1 is the selected FenbenorEnum row, or null when nothing is selected.
    /// </summary>
    public delegate void OnEditValueChanged(object sender, EventArgs e, FenbenorEnum e1);
    #endregion

    #region SettlementType
    [ToolboxBitmap(typeof(ComboBoxEdit))]
    public class SettlementType : LookUpEdit
    {
        #region EVENTS
        public event OnEditValueChanged ProductSelected;
        #endregion
        private bool m_EnableAutoFocus = true;
        #region CONSTRUCTORS
        public SettlementType()
        {
            // Starts with no value and an empty NullText, so the box stays blank until a
            // settlement is chosen.
            InitializeComponent();
            EditValue = null;
            this.Properties.NullText = "";
        }
        public SettlementType(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            EditValue = null;
            this.Properties.NullText = "";
        }
        #endregion

        #region Methods

        /// <summary>
        /// This method binds the Combo with the date from Settlement Data from CacheManager 
        /// </summary>
        public void BindControl()
        {
            try
            {
                Properties.Columns.Clear();
                // CacheManager.DisplayString names the field used for the column, the display
                // member and the value member alike, so EditValue holds the display text itself.
                LookUpColumnInfo lc = new LookUpColumnInfo(CacheManager.CacheManager.DisplayString,"Settlement");
                Properties.Columns.Add(lc);
                m_ObjBind = CacheManager.CacheManager.SettlementData;
                Properties.DataSource = m_ObjBind;
                Properties.DisplayMember = CacheManager.CacheManager.DisplayString;
                Properties.ValueMember = CacheManager.CacheManager.DisplayString;
                Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
                Properties.PopupFormMinSize = new Size(10, 10);
                Properties.PopupWidth = 0;
                // With header and footer hidden, the popup shows only the single column, and
                // AutoComplete search completes typing against it.
                Properties.ShowFooter = false;
                Properties.ShowHeader = false;
                Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
                Properties.AutoSearchColumnIndex = 0;
                // DropDownRows is the row count capped at DEFAULTPOPUPCOUNT; with a null list it
                // is left unchanged.
                if (m_ObjBind != null)
                {
                    if (m_ObjBind.Count <= FenbeNor.CacheManager.AppConstants.DEFAULTPOPUPCOUNT)
                    {
                        Properties.DropDownRows = m_ObjBind.Count;
                    }
                    else
                    {
                        Properties.DropDownRows = FenbeNor.CacheManager.AppConstants.DEFAULTPOPUPCOUNT;
                    }
                }
                Properties.ForceInitialize();
                lc = null;
            }
            catch (Exception err)
            {
                // Failures are logged, leaving the control partly configured.
                FenbeNor.Utilities.Log4FenbeNor.LogError(err.ToString());
            }

        }
        /// <summary>
        /// Builds a new list instead of changing the cached one, so SettlementData keeps every row.
        /// Rows whose DisplayString equals filter, ignoring case, are left out: with filter "abc",
        /// a row "ABC" is skipped. A null filter matches no row, so all rows are kept. A null
        /// SettlementData throws on Count, and the error is logged.
        /// </summary>
        public void BindControl(string filter)
        {
            try
            {
                Properties.Columns.Clear();
                LookUpColumnInfo lc = new LookUpColumnInfo(CacheManager.CacheManager.DisplayString, "Settlement");
                Properties.Columns.Add(lc);
                BindingList<FenbenorEnum> objHoldingList = new BindingList<FenbenorEnum>();
                BindingList<FenbenorEnum> objOriginalList = CacheManager.CacheManager.SettlementData;
                for (int i = 0; i < objOriginalList.Count; i++)
                {
                    if (objOriginalList[i].DisplayString.Equals(filter, StringComparison.InvariantCultureIgnoreCase) == false)
                    {
                        objHoldingList.Add(objOriginalList[i]);
                    }
                }

                m_ObjBind = objHoldingList;
                Properties.DataSource =m_ObjBind
                    ;
                Properties.DisplayMember = CacheManager.CacheManager.DisplayString;
                Properties.ValueMember = CacheManager.CacheManager.DisplayString;
                // Clearing these locals leaves m_ObjBind, and so the bound data source, holding
                // the filtered list.
                objHoldingList = null;
                objOriginalList = null;
                Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
                Properties.PopupFormMinSize = new Size(10, 10);
                Properties.PopupWidth = 0;
                Properties.ShowFooter = false;
                Properties.ShowHeader = false;
                Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
                Properties.AutoSearchColumnIndex = 0;
                if (m_ObjBind != null)
                {
                    if (m_ObjBind.Count <= FenbeNor.CacheManager.AppConstants.DEFAULTPOPUPCOUNT)
                    {
                        Properties.DropDownRows = m_ObjBind.Count;
                    }
                    else
                    {
                        Properties.DropDownRows = FenbeNor.CacheManager.AppConstants.DEFAULTPOPUPCOUNT;
                    }
                }
                Properties.ForceInitialize();
                lc = null;
            }
            catch (Exception err)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(err.ToString());
            }

        }
        protected override void OnEditValueChanged()
        {
            try
            {
               
                // A row that is not an FenbenorEnum throws here; the error is logged and
                // base.OnEditValueChanged is skipped.
                m_ObjParam = (FenbenorEnum)GetSelectedDataRow();
                // Handlers get m_ObjParam before base handling raises the editor's own change
                // event.
                if (ProductSelected != null)
                {
                    ProductSelected(this, new EventArgs(), m_ObjParam);
                }
                base.OnEditValueChanged();
            }
            catch (Exception err)
            {
                Log4FenbeNor.LogError(err.ToString());
            }
        }

        #endregion

        #region Properties
        /// <summary>
        /// THis property can be used to get selected item from the control(GotEnum)
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public FenbenorEnum SelectedItem
        {
            get { return m_ObjParam; }
            set
            {
                // Setting a row writes its DisplayString to EditValue, matching the value member
                // chosen in BindControl, so the lookup can find that row and OnEditValueChanged
                // then reads it back into m_ObjParam. Setting null only clears the field.
                m_ObjParam = value;
                if (m_ObjParam != null)
                {
                    EditValue = m_ObjParam.DisplayString;
                }
            }
        }

        public bool EnableAutoFocus
        {
            get { return m_EnableAutoFocus; }
            set { m_EnableAutoFocus = value; }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                if (e.KeyCode == Keys.Return && m_EnableAutoFocus)
                {
                    // Parent types are compared exactly, so a subclass of these four types, or any
                    // other parent, matches no branch, and Enter leaves focus where it is. Each
                    // branch asks the parent to move forward to the next tab stop after its active
                    // control, looking into nested controls and wrapping at the end.
                    if (this.Parent.GetType().Equals(typeof(TxLayoutControl)))
                    {
                        (this.Parent as TxLayoutControl).SelectNextControl((this.Parent as TxLayoutControl).ActiveControl, true, true, true, true);
                    }
                    else if (this.Parent.GetType().Equals(typeof(DevExpress.XtraBars.Docking.DockPanel)))
                    {
                        (this.Parent as DevExpress.XtraBars.Docking.DockPanel).SelectNextControl((this.Parent as DevExpress.XtraBars.Docking.DockPanel).ActiveControl, true, true, true, true);
                    }
                    else if (this.Parent.GetType().Equals(typeof(DevExpress.XtraEditors.XtraForm)))
                    {
                        (this.Parent as DevExpress.XtraEditors.XtraForm).SelectNextControl((this.Parent as DevExpress.XtraEditors.XtraForm).ActiveControl, true, true, true, true);
                    }
                    else if (this.Parent.GetType().Equals(typeof(DevExpress.XtraEditors.XtraUserControl)))
                    {
                        (this.Parent as DevExpress.XtraEditors.XtraUserControl).SelectNextControl((this.Parent as DevExpress.XtraEditors.XtraUserControl).ActiveControl, true, true, true, true);
                    }
                }
            }
            catch { }
        }
        #endregion

        #region Component Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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

        #region Variable Declration
        /// <summary>
        /// The row last read from the selection, shared by OnEditValueChanged, SelectedItem and the
        /// ProductSelected handlers.
        /// </summary>
        private FenbenorEnum m_ObjParam;
        private System.ComponentModel.BindingList<FenbenorEnum> m_ObjBind;
        private System.ComponentModel.IContainer components;
        #endregion

    }
    #endregion
}
