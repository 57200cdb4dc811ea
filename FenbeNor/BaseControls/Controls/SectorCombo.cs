/*
 * A lookup editor that lists the sectors cached in CacheManager.SectorList, showing SectorName and
 * holding SectorID as its value. BindControl fills the columns and data source. After that, each
 * EditValue change reads the selected SectorDetails row into m_ObjParam, raises SectorSelected
 * with it and then runs base handling. SelectedItem returns that row or selects a sector by its
 * SectorID, and Enter moves focus on through TxProcessControlAutoFocus when EnableAutoFocus is on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenbeNor.Utilities;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository ;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;


namespace FenbeNor.BaseControls.Controls
{
    #region Events and Delegates
    public delegate void SectorEditValueChanged(object sender, EventArgs e, SectorDetails e1);
    #endregion

    #region SectorCombo
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(ComboBoxEdit))]
    public class SectorCombo : LookUpEdit
    {
        #region EVENTS
        public event SectorEditValueChanged SectorSelected;
        #endregion
        private bool m_EnableAutoFocus = true;
        #region CONSTRUCTORS
        public SectorCombo()
        {
            // Starts with no value and an empty NullText, so the box stays blank until a sector is
            // chosen.
            InitializeComponent();
            EditValue = null;
            Properties.NullText = "";
        }
        public SectorCombo(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            EditValue = null;
            Properties.NullText = "";
        }
        #endregion

        #region Methods

        /// <summary>
        /// This method binds the Combo with the date from SectorList from CacheManager 
        /// </summary>
        public void BindControl()
        {
            try
            {
                // Columns are cleared first, so calling BindControl again does not add duplicate
                // columns.
                Properties.Columns.Clear();

                LookUpColumnInfo lc = new LookUpColumnInfo("SectorID", "Sector ID");

                Properties.Columns.Add(lc);
                lc = new LookUpColumnInfo("SectorName", "Sector Name");
                Properties.Columns.Add(lc);
                lc = new LookUpColumnInfo("SectorDescription", "Sector Description");
                Properties.Columns.Add(lc);

                m_ObjBind = CacheManager.CacheManager.SectorList;
                Properties.DataSource = m_ObjBind;
                Properties.DisplayMember = "SectorName";
                Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
                Properties.PopupFormMinSize = new Size(10, 10);
                Properties.PopupWidth = 0;
                Properties.ValueMember = "SectorID";
                // Index 0 is the SectorID column, the first one added.
                Properties.AutoSearchColumnIndex = 0;
                // DropDownRows is set to the list size only when the list holds no more than
                // DEFAULTPOPUPCOUNT rows; a longer or null list keeps the existing row count.
                if (m_ObjBind != null && m_ObjBind.Count <= FenbeNor.CacheManager.AppConstants.DEFAULTPOPUPCOUNT)
                {
                    Properties.DropDownRows = m_ObjBind.Count;
                }
                // Hides the text box, so a sector can only be picked from the list, not typed.
                Properties.TextEditStyle = TextEditStyles.HideTextEditor;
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
               
                // The cast throws if the row is not a SectorDetails; the error is logged, and both
                // SectorSelected and base handling are skipped. Handlers receive m_ObjParam as
                // read here, which may be null when no row is selected.
                m_ObjParam =(SectorDetails) GetSelectedDataRow();
                if (SectorSelected != null)
                {
                    SectorSelected(this, new EventArgs(), m_ObjParam);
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
        /// THis property can be used to get selected item from the control
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public SectorDetails SelectedItem
        {
            get { return m_ObjParam; }
            // Setting a sector writes its SectorID to EditValue, which, when the value changes,
            // runs OnEditValueChanged and raises SectorSelected. Setting null only clears the
            // field and leaves EditValue as it was.
            set
            {
                m_ObjParam = value;
                if (m_ObjParam != null)
                {
                    EditValue = m_ObjParam.SectorID;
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
                // With EnableAutoFocus off, Enter is left to base handling alone.
                if (e.KeyCode == Keys.Return && m_EnableAutoFocus)
                {
                    TxProcessControlAutoFocus.ProcessSelectNextControl(this);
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
        /// SectorSelected handlers.
        /// </summary>
        private SectorDetails m_ObjParam;
        private System.ComponentModel.BindingList<SectorDetails> m_ObjBind;
        private System.ComponentModel.IContainer components;
        #endregion

    }
    #endregion
}
