/*
 * A DevExpress lookup editor that lists tradable products, each a FenbenorEnum shown and keyed by
 * its DisplayString column. One of three BindControl overloads fills the list: from the
 * CacheManager.Product entry for an exchange, from a caller's list, or from an exchange filtered
 * by name prefixes, the last passing its result to the list overload. When the edit value changes,
 * the matching data row becomes SelectedItem and is passed to ProductSelected subscribers; setting
 * SelectedItem goes the other way by setting the edit value. Pressing Enter can move focus to the
 * next control.
 */
namespace FenbeNor.BaseControls.Controls
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using FenbeNor.CacheManager;
    using FenbeNor.ObjectFactory;
    using FenbeNor.Utilities;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    [ToolboxBitmap(typeof(ComboBoxEdit))]
    public class ProductCombo : LookUpEdit
    {
        private IContainer components;
        /// <summary>
        /// Backing delegate for ProductSelected; null while no handler is attached.
        /// </summary>
        private OnEditValueChanged ProductSelectedEvent;
        private FenbenorEnum m_ObjParam; 
        private BindingList<FenbenorEnum> m_ObjBind;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
        }

        /// <summary>
        /// Add and remove use a compare-and-swap loop: the combined or reduced delegate is stored
        /// only if the field still holds the delegate that was read, otherwise the loop retries
        /// with the newer value, so concurrent subscriptions are not lost.
        /// </summary>
        public event OnEditValueChanged ProductSelected
        {
            add
            {
                OnEditValueChanged currentHandler = this.ProductSelectedEvent;
                while (true)
                {
                    OnEditValueChanged oldHandler = currentHandler;
                    OnEditValueChanged newHandler = (OnEditValueChanged)Delegate.Combine(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange<OnEditValueChanged>(ref this.ProductSelectedEvent, newHandler, oldHandler);
                    if (ReferenceEquals(currentHandler, oldHandler))
                    {
                        return;
                    }
                }
            }
            remove
            {
                OnEditValueChanged currentHandler = this.ProductSelectedEvent;
                while (true)
                {
                    OnEditValueChanged oldHandler = currentHandler;
                    OnEditValueChanged newHandler = (OnEditValueChanged)Delegate.Remove(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange<OnEditValueChanged>(ref this.ProductSelectedEvent, newHandler, oldHandler);
                    if (ReferenceEquals(currentHandler, oldHandler))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// On by default; when true, Enter moves focus onward in OnKeyDown.
        /// </summary>
        private bool m_EnableAutoFocus = true;

        public ProductCombo()
        {
            this.InitializeComponent();
            // Starting with no value and an empty NullText makes the editor appear blank until an
            // item is chosen or bound.
            this.EditValue = null;
            this.Properties.NullText = "";
        }

        public ProductCombo(IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
            this.EditValue = null;
            this.Properties.NullText = "";
        }

        /// <summary>
        /// Rebuilds the single Product column and binds a new list copied from the exchange's
        /// cached products, keeping only active items of Type "T" other than "MF", and other than
        /// "IPO" unless AllowIPO is true. An exchange missing from the cache yields an empty list.
        /// No item is selected. Any exception is logged and swallowed, leaving whatever settings
        /// were applied before it.
        /// </summary>
        public void BindControl(string Exchange, bool AllowIPO = false)
        {
            try
            {
                this.Properties.Columns.Clear();
                LookUpColumnInfo item = new LookUpColumnInfo(CacheManager.DisplayString, "Product");
                this.Properties.Columns.Add(item);
                if (CacheManager.Product.ContainsKey(Exchange))
                {
                    BindingList<FenbenorEnum> list = new BindingList<FenbenorEnum>();

                    foreach (var Data in CacheManager.Product[Exchange])
                    {
                        if (!AllowIPO)
                        {
                            if (Data.Type == "T" && Data.DisplayString != "IPO" && Data.DisplayString != "MF" && Data.Active)
                            {
                                list.Add(Data);
                            }
                        }
                        else
                        {
                            if (Data.Type == "T" && Data.DisplayString != "MF" && Data.Active)
                            {
                                list.Add(Data);
                            }
                        }
                    }
                    this.m_ObjBind = list;
                }
                else
                {
                    this.m_ObjBind = new BindingList<FenbenorEnum>();
                }
                this.Properties.DataSource = this.m_ObjBind;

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

                if (this.m_ObjBind != null)
                {
                    // Popup height is the item count capped at AppConstants.DEFAULTPOPUPCOUNT; for
                    // example 3 products show 3 rows, while more products than the cap show
                    // exactly the cap.
                    if (this.m_ObjBind.Count <= AppConstants.DEFAULTPOPUPCOUNT)
                    {
                        this.Properties.DropDownRows = this.m_ObjBind.Count;
                    }
                    else
                    {
                        this.Properties.DropDownRows = AppConstants.DEFAULTPOPUPCOUNT;
                    }
                }

                this.Properties.ForceInitialize();
                item = null;
            }
            catch (Exception se)
            {
                Log4FenbeNor.LogError(se.ToString());
            }
        }

        /// <summary>
        /// Binds only the items of Type "T" from the caller's list, without the Active, "IPO" or
        /// "MF" checks of the exchange overload, and then selects the first row's DisplayString as
        /// the edit value. A null list throws inside the loop and is logged after the columns have
        /// already been cleared.
        /// </summary>
        public void BindControl(BindingList<FenbenorEnum> Data)
        {
            try
            {
                this.Properties.Columns.Clear();
                LookUpColumnInfo item = new LookUpColumnInfo(CacheManager.DisplayString, "Product");
                this.Properties.Columns.Add(item);
                BindingList<FenbenorEnum> temp = new BindingList<FenbenorEnum>();
                foreach (FenbenorEnum o in Data)
                {
                    if (o.Type == "T")
                    {
                        temp.Add(o);
                    }
                }
                this.m_ObjBind = temp;
                this.Properties.DataSource = this.m_ObjBind;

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
                // If this changes the edit value, OnEditValueChanged runs and ProductSelected
                // fires during binding.
                this.EditValue = this.Properties.GetDataSourceValue(this.Properties.ValueMember, 0);

                // Unlike the exchange overload, a list longer than AppConstants.DEFAULTPOPUPCOUNT
                // leaves DropDownRows at its previous value.
                if (this.m_ObjBind != null && this.m_ObjBind.Count <= AppConstants.DEFAULTPOPUPCOUNT)
                {
                    this.Properties.DropDownRows = this.m_ObjBind.Count;
                }

                this.Properties.ForceInitialize();
                item = null;
            }
            catch (Exception se)
            {
                Log4FenbeNor.LogError(se.ToString());
            }
        }
        /// <summary>
        /// Keeps cached products whose DisplayString starts with any filter entry, compared after
        /// lower-casing both, then applies the same Type, Active, "MF" and "IPO" rules as the first
        /// overload. For example a filter of {"eq"} accepts "EQ" and "eqx" but not "xeq". The
        /// result goes through the list overload, so the first match becomes the edit value.
        /// </summary>
        public void BindControl(string exchange, string[] filter, bool allowIPO = false)
        {
            try
            {
                BindingList<FenbenorEnum> currentProducts = new BindingList<FenbenorEnum>();

                if (CacheManager.Product.ContainsKey(exchange))
                {
                    foreach (var product in CacheManager.Product[exchange])
                    {
                        foreach (var f in filter)
                        {
                            if (product.DisplayString.ToLower().StartsWith(f.ToLower()))
                            {
                                if (!allowIPO)
                                {
                                    if (product.Type == "T" && product.DisplayString != "IPO" && product.DisplayString != "MF" && product.Active)
                                    {
                                        currentProducts.Add(product);
                                    }
                                }
                                else
                                {
                                    if (product.Type == "T" && product.DisplayString != "MF" && product.Active)
                                    {
                                        currentProducts.Add(product);
                                    }
                                }
                                // Stops at the first matching prefix so a product fitting several
                                // filters is considered, and added, at most once.
                                break;
                            }
                        }
                    }
                    this.BindControl(currentProducts);
                }
                else
                {
                    // An unknown exchange still rebinds, leaving the editor with an empty list.
                    this.BindControl(new BindingList<FenbenorEnum>());
                }

            }
            catch (Exception se)
            {
                Log4FenbeNor.LogError(se.ToString());
            }
        }

        /// <summary>
        /// Hides the inherited DataSource and forwards to Properties.DataSource; the attributes
        /// keep it out of the property grid and designer-generated code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new object DataSource
        {
            get
            {
                return this.Properties.DataSource;
            }
            set
            {
                this.Properties.DataSource = value;
            }
        }

        /// <summary>
        /// Reads the row matching the new edit value, stores it as SelectedItem and raises
        /// ProductSelected with it before the base notification. If the row is not a FenbenorEnum
        /// the cast throws, the exception is logged, and neither the event nor the base handler
        /// runs.
        /// </summary>
        protected override void OnEditValueChanged()
        {
            try
            {
                this.m_ObjParam = (FenbenorEnum)this.GetSelectedDataRow();

                if (this.ProductSelectedEvent != null)
                {
                    this.ProductSelectedEvent(this, new EventArgs(), this.m_ObjParam);
                }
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
            get
            {
                return this.m_ObjParam;
            }
            set
            {
                this.m_ObjParam = value;
                // Assigning null clears SelectedItem but leaves the editor's value and text
                // unchanged. A non-null item sets EditValue, which, when it changes the value,
                // reruns OnEditValueChanged and replaces the stored item with the matching
                // data-source row.
                if (this.m_ObjParam != null)
                {
                    this.EditValue = this.m_ObjParam.DisplayString;
                }
            }
        }

        public bool EnableAutoFocus
        {
            get
            {
                return this.m_EnableAutoFocus;
            }
            set
            {
                this.m_EnableAutoFocus = value;
            }
        }

        /// <summary>
        /// The base handler runs first so the editor handles the key before focus moves; any
        /// exception from either step is swallowed without logging.
        /// </summary>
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
