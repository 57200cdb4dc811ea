namespace FenbeNor.BaseControls.Controls
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using FenbeNor.CacheManager;
    using FenbeNor.ObjectFactory;
    using FenbeNor.Utilities;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Lookup editor over a list of enum rows: the cached SOR (smart order routing) types, or any
    /// list a caller binds (hierarchy levels, shortcut files). EditValue is the row's display
    /// string and SelectedItem the chosen row.
    /// </summary>
    [ToolboxBitmap(typeof(ComboBoxEdit))]
    public class TxSORTypeCombo : LookUpEdit
    {
        private FenbenorEnum m_SelectedObject;
        private bool m_EnableAutoFocus = true;

        public TxSORTypeCombo()
        {
            this.EditValue = null;
            this.Properties.NullText = "";
        }

        public TxSORTypeCombo(IContainer container)
            : this()
        {
            container.Add(this);
        }

        /// <summary>
        /// Binds the cached SOR types, leaving out those whose display string is in Exclude
        /// (for example "ALL", which only a book filter offers).
        /// </summary>
        public void BindControl(string[] Exclude)
        {
            BindingList<FenbenorEnum> list = new BindingList<FenbenorEnum>();
            if (CacheManager.SORType != null)
            {
                foreach (FenbenorEnum item in CacheManager.SORType)
                {
                    if (Exclude == null || Array.IndexOf(Exclude, item.DisplayString) < 0)
                    {
                        list.Add(item);
                    }
                }
            }
            BindControl(list);
        }

        /// <summary>
        /// Binds the rows given and, when nothing is chosen yet, selects the first (the hierarchy
        /// of a statement or book header is read at its refresh); a failure is logged and leaves
        /// the previous binding.
        /// </summary>
        public void BindControl(BindingList<FenbenorEnum> Data)
        {
            try
            {
                this.Properties.Columns.Clear();
                this.Properties.Columns.Add(new LookUpColumnInfo(CacheManager.DisplayString, "Type"));
                this.Properties.DataSource = Data;
                this.Properties.DisplayMember = CacheManager.DisplayString;
                this.Properties.ValueMember = CacheManager.DisplayString;
                this.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                this.Properties.PopupFormMinSize = new Size(10, 10);
                this.Properties.PopupWidth = 0;
                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;
                this.Properties.AutoSearchColumnIndex = 0;
                this.Properties.ForceInitialize();
                if (this.EditValue == null && Data != null && Data.Count > 0)
                {
                    SetDefaultValue();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Selects the first row of the bound list.
        /// </summary>
        public void SetDefaultValue()
        {
            this.EditValue = this.Properties.GetDataSourceValue(this.Properties.ValueMember, 0);
        }

        protected override void OnEditValueChanged()
        {
            try
            {
                m_SelectedObject = this.GetSelectedDataRow() as FenbenorEnum;
                base.OnEditValueChanged();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FenbenorEnum SelectedItem
        {
            get { return m_SelectedObject; }
            set
            {
                m_SelectedObject = value;
                if (m_SelectedObject != null)
                {
                    this.EditValue = m_SelectedObject.DisplayString;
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
                    TxProcessControlAutoFocus.ProcessSelectNextControl(this);
                }
            }
            catch { }
        }
    }
}
