/*
 * Lists market segments in a lookup that filters as the user types, with one display column. Rows
 * come either from the segment cache keyed by exchange-product or from any data source a caller
 * supplies, and each bind resets columns, popup settings and row count before ForceInitialize.
 * Unlike the frequency and transaction-type lookups, binding does not select a row, so EditValue
 * keeps its prior value. Each edit-value change stores the selected segment and raises
 * SegmentSelected with it, and Enter moves focus onward unless EnableAutoFocus is false.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using System.Drawing;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory;

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// Lookup of market segments for one exchange-product. The value member is the display string,
    /// so EditValue holds text rather than the FenbenorEnum item.
    /// </summary>
    [ToolboxBitmap(typeof(ComboBoxEdit))]
    public class SegmentCombo : LookUpEdit
    {
        #region Delegate Events
        /// <summary>
        /// Raised on every edit-value change with the selected segment, or null when none matches.
        /// </summary>
        public event OnEditValueChanged SegmentSelected;
        #endregion

        #region Private Variables
        /// <summary>
        /// Selected segment, set by OnEditValueChanged and by SelectedItem.
        /// </summary>
        FenbenorEnum m_ObjParam;
        /// <summary>
        /// Segment list from the last keyed BindControl call; the object overload reads it but
        /// never sets it.
        /// </summary>
        private BindingList<FenbenorEnum> m_ObjBind;
        private bool m_EnableAutoFocus = true;
        #endregion

        #region Constructor
        public SegmentCombo()
        {
            InitializeComponent();
            EditValue = null;
            this.Properties.NullText = "";
        }
        #endregion

        #region Constructor
        public SegmentCombo(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
            EditValue = null;
            this.Properties.NullText = "";
        }
        #endregion

        #region Methods
        /// <summary>
        /// Binds the cached list object for Exchange_Product itself rather than building a new one;
        /// an unknown key binds an empty list.
        /// </summary>
        public void BindControl(string Exchange_Product)
        {
            try
            {
                Properties.Columns.Clear();
                LookUpColumnInfo columnInfo = new LookUpColumnInfo(CacheManager.CacheManager.DisplayString, "Segment");
                Properties.Columns.Add(columnInfo);

                if (CacheManager.CacheManager.Segment.ContainsKey(Exchange_Product))
                {
                    // The cached entry must be a BindingList of FenbenorEnum. Any other type throws
                    // here, the error is only logged, and the previous data source stays bound.
                    m_ObjBind = (BindingList<FenbenorEnum>)CacheManager.CacheManager.Segment[Exchange_Product];
                }
                else
                {
                    m_ObjBind = new BindingList<FenbenorEnum>();
                }

                Properties.DataSource = m_ObjBind;

                Properties.DisplayMember = CacheManager.CacheManager.DisplayString;
                Properties.ValueMember = CacheManager.CacheManager.DisplayString;
                Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                Properties.PopupFormMinSize = new Size(10, 10);
                Properties.PopupWidth = 0;
                // Starts at 2 rows; the check below replaces this only when the list fits within
                // DEFAULTPOPUPCOUNT.
                Properties.DropDownRows = 2;
                Properties.ShowFooter = false;
                Properties.ShowHeader = false;
                // AutoFilter narrows the popup to rows matching the typed text.
                Properties.SearchMode = SearchMode.AutoFilter;
                Properties.AutoSearchColumnIndex = 0;

                // With a limit of 8, 5 segments give 5 rows and an empty list gives 0, but 12
                // segments keep the 2 set above, so long lists scroll in a two-row popup.
                if ((m_ObjBind != null) && (m_ObjBind.Count <= AppConstants.DEFAULTPOPUPCOUNT))
                {
                    Properties.DropDownRows = m_ObjBind.Count;
                }
                Properties.ForceInitialize();
                columnInfo = null;
            }
            catch (Exception ex)
            {
                // Nothing is rethrown, so callers cannot tell that a bind failed.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Binds any caller-supplied source with the same column and popup settings. The row count
        /// is taken from m_ObjBind, the list of the last keyed bind, not from DataSource; before
        /// any keyed bind it stays at 2.
        /// </summary>
        public void BindControl(object DataSource)
        {
            try
            {
                Properties.Columns.Clear();
                LookUpColumnInfo columnInfo = new LookUpColumnInfo(CacheManager.CacheManager.DisplayString, "Segment");
                Properties.Columns.Add(columnInfo);

                Properties.DataSource = DataSource;

                Properties.DisplayMember = CacheManager.CacheManager.DisplayString;
                Properties.ValueMember = CacheManager.CacheManager.DisplayString;
                Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                Properties.PopupFormMinSize = new Size(10, 10);
                Properties.PopupWidth = 0;
                Properties.DropDownRows = 2;
                Properties.ShowFooter = false;
                Properties.ShowHeader = false;
                Properties.SearchMode = SearchMode.AutoFilter;
                Properties.AutoSearchColumnIndex = 0;

                if ((m_ObjBind != null) && (m_ObjBind.Count <= AppConstants.DEFAULTPOPUPCOUNT))
                {
                    Properties.DropDownRows = m_ObjBind.Count;
                }
                Properties.ForceInitialize();
                columnInfo = null;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        [System.ComponentModel.Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public object DataSource
        {
            get { return base.Properties.DataSource; }
            set { base.Properties.DataSource = value; }
        }
        protected override void OnEditValueChanged()
        {
            try
            {
                // The as-cast yields null for rows of other types, so a caller-supplied source
                // without FenbenorEnum rows raises SegmentSelected with null rather than throwing.
                this.m_ObjParam = this.GetSelectedDataRow() as FenbenorEnum;
                if (SegmentSelected != null)
                {
                    SegmentSelected(this, new EventArgs(), this.m_ObjParam);
                }
                base.OnEditValueChanged();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

        #region Properties
        [System.ComponentModel.Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public FenbenorEnum SelectedItem
        {
            get { return m_ObjParam; }
            set
            {
                // Non-null items are selected by display string; the following edit-value change
                // replaces m_ObjParam with the matching row of the bound source, or null when it
                // has no such text.
                m_ObjParam = value;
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

        #region Events
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);

                // Enter moves focus to the next control unless EnableAutoFocus is false; errors
                // here are discarded.
                if ((e.KeyCode == Keys.Return) && (m_EnableAutoFocus))
                {
                    TxProcessControlAutoFocus.ProcessSelectNextControl(this);
                }
            }
            catch (Exception ex)
            {
                //Care blank as there is no key handling from previous segment control
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer container, created by InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
