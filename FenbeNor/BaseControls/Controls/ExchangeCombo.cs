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
    /// Lookup editor over the cached exchanges. EditValue is the exchange's display string and
    /// SelectedItem the chosen row.
    /// </summary>
    [ToolboxBitmap(typeof(ComboBoxEdit))]
    public class ExchangeCombo : LookUpEdit
    {
        private FenbenorEnum m_ObjParam;
        private bool m_EnableAutoFocus = true;

        public ExchangeCombo()
        {
            this.EditValue = null;
            this.Properties.NullText = "";
        }

        public ExchangeCombo(IContainer container)
            : this()
        {
            container.Add(this);
        }

        /// <summary>
        /// Binds the list given, or, without one, the active exchanges of the cache. Failures are
        /// logged and the previous binding stays.
        /// </summary>
        public void BindControl(BindingList<FenbenorEnum> actualDataSource = null)
        {
            try
            {
                BindingList<FenbenorEnum> list = actualDataSource;
                if (list == null)
                {
                    list = new BindingList<FenbenorEnum>();
                    if (CacheManager.Exchange != null)
                    {
                        foreach (FenbenorEnum item in CacheManager.Exchange)
                        {
                            if (item.Active)
                            {
                                list.Add(item);
                            }
                        }
                    }
                }
                Bind(list);
            }
            catch (Exception se)
            {
                Log4FenbeNor.LogError(se.ToString());
            }
        }

        /// <summary>
        /// Binds the active cached exchanges whose display string is one of those given.
        /// </summary>
        public void BindControl(string[] exchanges)
        {
            try
            {
                BindingList<FenbenorEnum> list = new BindingList<FenbenorEnum>();
                if (CacheManager.Exchange != null && exchanges != null)
                {
                    foreach (FenbenorEnum item in CacheManager.Exchange)
                    {
                        if (item.Active && Array.IndexOf(exchanges, item.DisplayString) >= 0)
                        {
                            list.Add(item);
                        }
                    }
                }
                Bind(list);
            }
            catch (Exception se)
            {
                Log4FenbeNor.LogError(se.ToString());
            }
        }

        /// <summary>
        /// Binds the active cached exchanges that offer at least one of the products given
        /// (matched on the product's display string, ignoring case).
        /// </summary>
        public void BindControlProductBased(string[] products)
        {
            try
            {
                BindingList<FenbenorEnum> list = new BindingList<FenbenorEnum>();
                if (CacheManager.Exchange != null && CacheManager.Product != null && products != null)
                {
                    foreach (FenbenorEnum item in CacheManager.Exchange)
                    {
                        if (!item.Active || !CacheManager.Product.ContainsKey(item.DisplayString))
                        {
                            continue;
                        }
                        foreach (FenbenorEnum product in CacheManager.Product[item.DisplayString])
                        {
                            if (product.Active && Array.Exists(products, p => string.Equals(p, product.DisplayString, StringComparison.OrdinalIgnoreCase)))
                            {
                                list.Add(item);
                                break;
                            }
                        }
                    }
                }
                Bind(list);
            }
            catch (Exception se)
            {
                Log4FenbeNor.LogError(se.ToString());
            }
        }

        private void Bind(BindingList<FenbenorEnum> list)
        {
            this.Properties.Columns.Clear();
            this.Properties.Columns.Add(new LookUpColumnInfo(CacheManager.DisplayString, "Exchange"));
            this.Properties.DataSource = list;
            this.Properties.DisplayMember = CacheManager.DisplayString;
            this.Properties.ValueMember = CacheManager.DisplayString;
            this.Properties.BestFitMode = BestFitMode.BestFit;
            this.Properties.PopupFormMinSize = new Size(10, 10);
            this.Properties.PopupWidth = 0;
            this.Properties.ShowFooter = false;
            this.Properties.ShowHeader = false;
            this.Properties.SearchMode = SearchMode.AutoComplete;
            this.Properties.AutoSearchColumnIndex = 0;
            this.Properties.TextEditStyle = TextEditStyles.Standard;
            this.Properties.DropDownRows = Math.Max(1, Math.Min(list.Count, AppConstants.DEFAULTPOPUPCOUNT));
            this.Properties.ForceInitialize();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public object DataSource
        {
            get { return this.Properties.DataSource; }
            set { this.Properties.DataSource = value; }
        }

        /// <summary>
        /// The selected row is stored before the change is announced, so handlers reading
        /// SelectedItem see the new exchange.
        /// </summary>
        protected override void OnEditValueChanged()
        {
            try
            {
                this.m_ObjParam = this.GetSelectedDataRow() as FenbenorEnum;
                base.OnEditValueChanged();
            }
            catch (Exception se)
            {
                Log4FenbeNor.LogError(se.ToString());
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FenbenorEnum SelectedItem
        {
            get { return this.m_ObjParam; }
            set
            {
                this.m_ObjParam = value;
                if (this.m_ObjParam != null)
                {
                    this.EditValue = this.m_ObjParam.DisplayString;
                }
            }
        }

        public bool EnableAutoFocus
        {
            get { return this.m_EnableAutoFocus; }
            set { this.m_EnableAutoFocus = value; }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                if (e.KeyCode == Keys.Return && this.m_EnableAutoFocus)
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
