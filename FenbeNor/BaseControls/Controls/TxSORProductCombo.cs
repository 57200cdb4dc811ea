/*
 * A lookup combo lists trading products from the CacheManager caches and reports the one picked.
 * Each BindControl overload rebuilds a single "Product" column keyed on
 * CacheManager.DisplayString, fills m_ObjBind with the products it keeps, points the editor at
 * that list and applies the same popup settings. When the edit value changes, the selected row is
 * stored as the current product and ProductSelected is raised with it. SelectedItem reads that
 * stored product or selects one by its display string, and Enter can pass focus on to the next
 * control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using FenbeNor.CacheManager;
using FenbeNor.ResourceManager;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory;

namespace FenbeNor.BaseControls.Controls
{
    [ToolboxBitmap(typeof(ComboBoxEdit))]
    public class TxSORProductCombo : LookUpEdit
    {
        private FenbenorEnum m_ObjParam;
        /// <summary>
        /// List the popup is bound to; each BindControl call replaces it with a new list.
        /// </summary>
        private BindingList<FenbenorEnum> m_ObjBind;
        bool m_EnableAutoFocus = true;
        private IContainer components;

        public TxSORProductCombo()
            : base()
        {
            this.InitializeComponent();
            EditValue = null;
            // An empty NullText shows a blank editor when no product is chosen.
            Properties.NullText = "";
        }
        public TxSORProductCombo(IContainer container)
            : base()
        {
            // The container overload registers the control with its container first, so it is
            // disposed along with it.
            container.Add(this);
            this.InitializeComponent();
            EditValue = null;
            Properties.NullText = "";
        }
        /// <summary>
        /// Keeps products of the given exchange that have Type "T", are active and are not "MF";
        /// "IPO" is also dropped unless AllowIPO is true. An exchange missing from
        /// CacheManager.Product gives an empty list. Unlike the other overloads, this one does not
        /// pick a first row.
        /// </summary>
        public void BindControl(string Exchange, bool AllowIPO = false)
        {
            try
            {
                Properties.Columns.Clear();
                LookUpColumnInfo column = new LookUpColumnInfo(CacheManager.CacheManager.DisplayString, "Product");
                Properties.Columns.Add(column);
                if (CacheManager.CacheManager.Product.ContainsKey(Exchange))
                {
                    BindingList<FenbenorEnum> bind = new BindingList<FenbenorEnum>();
                    foreach (FenbenorEnum p in CacheManager.CacheManager.Product[Exchange])
                    {
                        if (AllowIPO == false)
                        {
                            if (p.Type == "T" && p.DisplayString != "IPO" && p.DisplayString != "MF" && p.Active == true)
                            {
                                bind.Add(p);
                            }
                        }
                        else
                        {
                            if (p.Type == "T" && p.DisplayString != "MF" && p.Active == true)
                            {
                                bind.Add(p);
                            }
                        }
                    }

                    m_ObjBind = bind;
                }
                else
                {
                    m_ObjBind = new BindingList<FenbenorEnum>();
                }

                Properties.DataSource = m_ObjBind;
                Properties.DisplayMember = CacheManager.CacheManager.DisplayString;
                // Value and display use the same DisplayString field, so EditValue holds the
                // product's display string, which is what SelectedItem assigns.
                Properties.ValueMember = CacheManager.CacheManager.DisplayString;
                Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                Properties.PopupFormMinSize = new Size(10, 10);
                Properties.PopupWidth = 0;
                Properties.ShowFooter = false;
                Properties.ShowHeader = false;
                Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
                Properties.AutoSearchColumnIndex = 0;
                // DisableTextEditor stops typing into the box, so a product can be picked only
                // from the list.
                Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                if (m_ObjBind != null)
                {
                    // Rows shown are the product count capped at AppConstants.DEFAULTPOPUPCOUNT;
                    // for example 3 products give 3 rows, and a count above the cap shows the cap.
                    if (m_ObjBind.Count <= AppConstants.DEFAULTPOPUPCOUNT)
                    {
                        Properties.DropDownRows = m_ObjBind.Count;
                    }
                    else
                    {
                        Properties.DropDownRows = AppConstants.DEFAULTPOPUPCOUNT;
                    }
                }
                // Applies the new data source and columns now rather than waiting for the editor
                // to load them.
                Properties.ForceInitialize();
                column = null;
            }
            catch (Exception ex)
            {
                // Any failure is only logged; the control keeps whatever settings were applied
                // before the exception.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Keeps only Type "T" items from the caller's list, with no Active or name filter, then
        /// selects the first row. A null list throws in the loop and the exception is logged.
        /// </summary>
        public void BindControl(BindingList<FenbenorEnum> Data)
        {
            try
            {
                Properties.Columns.Clear();
                LookUpColumnInfo column = new LookUpColumnInfo(CacheManager.CacheManager.DisplayString, "Product");
                Properties.Columns.Add(column);

                BindingList<FenbenorEnum> bind = new BindingList<FenbenorEnum>();
                foreach(FenbenorEnum p in Data)
                {
                    if (p.Type == "T")
                    {
                        bind.Add(p);
                    }
                }
                m_ObjBind = bind;
                Properties.DataSource = m_ObjBind;
                Properties.DisplayMember = CacheManager.CacheManager.DisplayString;
                Properties.ValueMember = CacheManager.CacheManager.DisplayString;
                Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                Properties.PopupFormMinSize = new Size(10, 10);
                Properties.PopupWidth = 0;
                Properties.ShowFooter = false;
                Properties.ShowHeader = false;
                Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
                Properties.AutoSearchColumnIndex = 0;
                Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                EditValue = Properties.GetDataSourceValue(Properties.ValueMember, 0);
                // DropDownRows changes only when the count is within DEFAULTPOPUPCOUNT; a longer
                // list keeps the row count set earlier.
                if (m_ObjBind != null && m_ObjBind.Count <= AppConstants.DEFAULTPOPUPCOUNT)
                {
                    Properties.DropDownRows = m_ObjBind.Count;
                }
                Properties.ForceInitialize();
                column = null;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Finds one product by name: the name is turned into its API value, the active
        /// exchange-product maps are searched for that value, and the first exchange whose product
        /// list holds a Type "T" entry with the same API value supplies it. The list therefore has
        /// at most one item, and is empty when nothing matches.
        /// </summary>
        public void BindControl(string product = "EQUITY")
        {
            try
            {
                bool isDone = false;
                string value = CacheManager.CacheManager.GetProductEnumAPIValue(product);
                Properties.Columns.Clear();
                LookUpColumnInfo column = new LookUpColumnInfo(CacheManager.CacheManager.DisplayString, "Product");
                Properties.Columns.Add(column);

                BindingList<FenbenorEnum> bind = new BindingList<FenbenorEnum>();
                foreach (ObjectFactory.DB_Layers.ProductMap map in CacheManager.CacheManager.ActiveExchangeProduct)
                {
                    if (map.Product == value)
                    {
                        // The product map names its exchange by an API value (DALVEVIK), the
                        // product lists are keyed by the exchange's display string (CSE).
                        string exchange = map.Exchange;
                        if (CacheManager.CacheManager.ExchangeDictonary != null && exchange != null
                            && CacheManager.CacheManager.ExchangeDictonary.ContainsKey(exchange))
                        {
                            exchange = CacheManager.CacheManager.ExchangeDictonary[exchange].DisplayString;
                        }
                        // Maps whose exchange is null or has no product list are skipped, and the
                        // search goes on with the next map.
                        if (exchange == null || !CacheManager.CacheManager.Product.ContainsKey(exchange))
                        {
                            continue;
                        }
                        foreach (FenbenorEnum p in CacheManager.CacheManager.Product[exchange])
                        {
                            if (p.Type == "T" && p.APIValue == value)
                            {
                                bind.Add(p);
                                isDone = true;
                                break;
                            }
                        }
                        // Stops at the first exchange that yielded a product; later maps for the
                        // same product are not read.
                        if (isDone == true)
                        {
                            break;
                        }
                    }
                }
                
                m_ObjBind = bind;
                Properties.DataSource = m_ObjBind;
                Properties.DisplayMember = CacheManager.CacheManager.DisplayString;
                Properties.ValueMember = CacheManager.CacheManager.DisplayString;
                Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                Properties.PopupFormMinSize = new Size(10, 10);
                Properties.PopupWidth = 0;
                Properties.ShowFooter = false;
                Properties.ShowHeader = false;
                Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
                Properties.AutoSearchColumnIndex = 0;
                Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                // Selects the first row, which is the single product found.
                EditValue = Properties.GetDataSourceValue(Properties.ValueMember, 0);
                if (m_ObjBind != null && m_ObjBind.Count <= AppConstants.DEFAULTPOPUPCOUNT)
                {
                    Properties.DropDownRows = m_ObjBind.Count;
                }
                Properties.ForceInitialize();
                column = null;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #region Ventor Define
        /// <summary>
        /// Passes straight through to Properties.DataSource; assigning it bypasses m_ObjBind and
        /// the product filtering done by BindControl.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataSource
        {
            get { return Properties.DataSource; }
            set { Properties.DataSource = value; }
        }

        /// <summary>
        /// ProductSelected handlers run ahead of the base handling, so they see the new product
        /// first. An exception from a handler is logged and also skips the base call.
        /// </summary>
        protected override void OnEditValueChanged()
        {
            try
            {
                // The cast throws when the selected row is not an FenbenorEnum. In that case neither
                // the ProductSelected event nor base.OnEditValueChanged runs.
                m_ObjParam = (FenbenorEnum)GetSelectedDataRow();
                if (ProductSelected != null)
                {
                    ProductSelected(this, new EventArgs(), m_ObjParam);

                }
                base.OnEditValueChanged();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        public event OnEditValueChanged ProductSelected;

        /// <summary>
        /// The getter returns the product stored at the last edit value change. The setter stores
        /// the value and, if it is not null, selects it by display string; when that changes the
        /// edit value, OnEditValueChanged stores the matching row again.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        public bool EnableAutoFocus
        {
            get { return m_EnableAutoFocus; }
            set { m_EnableAutoFocus = value; }
        }
        #endregion
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                // Enter hands focus to the next control through TxProcessControlAutoFocus unless
                // EnableAutoFocus is off; exceptions here are ignored without logging.
                if (e.KeyCode == Keys.Return && m_EnableAutoFocus)
                {
                    TxProcessControlAutoFocus.ProcessSelectNextControl(this);
                }
            }
            catch { }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

    }
}
