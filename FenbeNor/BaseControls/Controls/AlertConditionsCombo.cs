using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;

#pragma warning disable 1591

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// Control For displaying Flags for Searching
    /// </summary>
    [ToolboxBitmap(typeof(DevExpress.XtraEditors.ComboBoxEdit))]
	public partial class AlertConditionsCombo : LookUpEdit
	{
        #region [ Private Member Variables...]

        private FenbenorEnum m_ObjParam = null;
        private BindingList<FenbenorEnum> m_ObjBind = new BindingList<FenbenorEnum>();
        private bool m_EnableAutoFocus = true;

        #endregion

        #region [ Constructor ]
        /// <summary>
        /// Constructor for the Flag Combo
        /// </summary>
		public AlertConditionsCombo()
		{
                this.EditValue = null;
                this.Properties.NullText = string.Empty;
        }

        #endregion

        #region [ Public Methods ]
        /// <summary>
        /// Method for binding the control
        /// </summary>
        public void BindControl()
        {
            try
            {
                this.Properties.Columns.Clear();

                DevExpress.XtraEditors.Controls.LookUpColumnInfo aliasLookUpColumnInfo = new DevExpress.XtraEditors.Controls.LookUpColumnInfo(CacheManager.CacheManager.DisplayString, "Options");
                this.Properties.Columns.Add(aliasLookUpColumnInfo);

                m_ObjBind = CacheManager.CacheManager.EnumMasterDB.AlertConditions;

                this.Properties.DataSource = m_ObjBind;

                this.Properties.DisplayMember = CacheManager.CacheManager.DisplayString;
                this.Properties.ValueMember = CacheManager.CacheManager.DisplayString;

                this.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
                this.Properties.PopupFormMinSize = new Size(10, 10);
                this.Properties.PopupWidth = 0;
                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;
                this.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
                this.Properties.AutoSearchColumnIndex = 0;
                this.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;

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
                aliasLookUpColumnInfo = null;

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

        #region [ Protected Methods ]
        /// <summary>
        /// EditValueChanging Event for Flags Combo
        /// </summary>
        protected override void OnEditValueChanged()
        {
            try
            {
				m_ObjParam = (FenbenorEnum)this.GetSelectedDataRow();					
				base.OnEditValueChanged();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion 

        #region [ Public Properties ]
        /// <summary>
        /// Used for getting the selected item and also for setting. ( Selcts the item from the list)
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public FenbenorEnum SelectedItem
        {
            get
            {
                return m_ObjParam;
            }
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
        /// For Enable / Disable auto focus.
        /// </summary>
        public bool EnableAutoFocus
        {
            get { return m_EnableAutoFocus; }
            set { m_EnableAutoFocus=value; }
        }
        #endregion [ Public Properties ]

        #region [ On Key Down ]
        /// <summary>
        /// For Processing KeyDown
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                if (e.KeyCode == Keys.Return && m_EnableAutoFocus)
                {
                    // Enter Key used normal focus
                    TxProcessControlAutoFocus.ProcessSelectNextControl(this); 
                }
            }
            catch
            {

            }
        }
        #endregion
    }
}

#pragma warning restore 1591
