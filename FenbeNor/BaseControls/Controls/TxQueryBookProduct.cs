/*
 * Lookup editor that lists FenbenorEnum product entries by their DisplayString, which is also the
 * edit value. The text box is hidden, so a value is picked from the popup. Three BindControl
 * overloads fill m_ObjBind and bind it: from CacheManager.QueryBookProducts with at most three
 * popup rows, from a list the caller passes in, or from CacheManager.Product filtered to active
 * type "T" entries, with "MF" and optionally "IPO" removed. Choosing a row stores it as
 * SelectedItem and raises ProductSelected, and setting SelectedItem selects a row by its display
 * string.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;
using FenbeNor.CacheManager;
using Dapfor.Net.Data;

namespace FenbeNor.BaseControls.Controls
{
    [ToolboxBitmap(typeof(ComboBoxEdit))]
    public class TxQueryBookProduct : LookUpEdit
    {        
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Row last reported by OnEditValueChanged or set through SelectedItem.
        /// </summary>
        private FenbenorEnum m_ObjParam;
        /// <summary>
        /// List bound by the last BindControl call. The first overload keeps the cached instance;
        /// the other two hold the caller's list or a new filtered one.
        /// </summary>
        private BindingList<FenbenorEnum> m_ObjBind;
        
        public TxQueryBookProduct()
        {
            InitializeComponent();
            this.EditValue = null;
            // A null value with blank null text keeps the unbound control looking empty rather
            // than showing the editor's default placeholder.
            this.Properties.NullText = "";
        }

        public TxQueryBookProduct(System.ComponentModel.IContainer container)
        {
            // Adding to the container ties this control's disposal to that container.
            container.Add(this);
            InitializeComponent();
            this.EditValue = null;
            this.Properties.NullText = "";
        }

        #region Bind
        public void BindControl(string Exchange)
        {
            try
            {
                // Clearing first stops columns from an earlier bind being kept alongside the new
                // one.
                this.Properties.Columns.Clear();
                // Single column on the field named by CacheManager.DisplayString, captioned
                // "Product".
                LookUpColumnInfo objLookUp = new LookUpColumnInfo(CacheManager.CacheManager.DisplayString, "Product");
                this.Properties.Columns.Add(objLookUp);

                if (CacheManager.CacheManager.QueryBookProducts.ContainsKey(Exchange))
                {
                    m_ObjBind = CacheManager.CacheManager.QueryBookProducts[Exchange];
                }
                else
                {
                    // An unknown key binds an empty list, giving a popup with zero rows rather
                    // than an error.
                    m_ObjBind = new BindingList<FenbenorEnum>();
                }
                this.Properties.DataSource = m_ObjBind;

                this.Properties.DisplayMember = CacheManager.CacheManager.DisplayString;
                // Value and display member are the same field, so EditValue is the display string,
                // which is what the SelectedItem setter writes.
                this.Properties.ValueMember = CacheManager.CacheManager.DisplayString;

                this.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                this.Properties.PopupFormMinSize = new Size(10, 10);
                this.Properties.PopupWidth = 0;

                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;
                //show at most 3 rows in the dropdown
                if (m_ObjBind.Count > 3)
                {
                    // For example, 5 entries give 3 rows, 2 entries give 2 and an empty list gives
                    // 0. This overload does not use AppConstants.DEFAULTPOPUPCOUNT.
                    this.Properties.DropDownRows = 3;
                }
                else
                {
                    this.Properties.DropDownRows = m_ObjBind.Count;
                }
                
                this.Properties.SearchMode = SearchMode.AutoFilter;
                this.Properties.AutoSearchColumnIndex = 0;
                // Hiding the text editor means the user picks from the popup instead of typing
                // into the box.
                this.Properties.TextEditStyle = TextEditStyles.HideTextEditor;

                this.Properties.ForceInitialize();
                objLookUp = null;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Binds the caller's list directly, with no filtering, and leaves DropDownRows at the
        /// value from any earlier bind. A null list gives a null data source.
        /// </summary>
        public void BindControl(BindingList<FenbenorEnum> Data)
        {
            try
            {
                this.Properties.Columns.Clear();
                LookUpColumnInfo objLookUp = new LookUpColumnInfo(CacheManager.CacheManager.DisplayString, "Product");
                this.Properties.Columns.Add(objLookUp);

                
                m_ObjBind = Data;
                this.Properties.DataSource = m_ObjBind;

                this.Properties.DisplayMember = CacheManager.CacheManager.DisplayString;
                this.Properties.ValueMember = CacheManager.CacheManager.DisplayString;

                this.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                this.Properties.PopupFormMinSize = new Size(10, 10);
                this.Properties.PopupWidth = 0;

                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;               

                this.Properties.SearchMode = SearchMode.AutoFilter;
                this.Properties.AutoSearchColumnIndex = 0;
                this.Properties.TextEditStyle = TextEditStyles.HideTextEditor;

                this.Properties.ForceInitialize();
                objLookUp = null;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }  
        }

        /// <summary>
        /// Builds a new list from CacheManager.Product, so the cached list itself is not changed.
        /// </summary>
        public void BindControl(string Exchange, bool AllowIPO)
        {
            try
            {
                this.Properties.Columns.Clear();
                LookUpColumnInfo objLookUp = new LookUpColumnInfo(CacheManager.CacheManager.DisplayString, "Product");
                this.Properties.Columns.Add(objLookUp);

                if (CacheManager.CacheManager.Product.ContainsKey(Exchange))
                {
                    //Filter Out IPO and MF type for QueryBook
                    //SO it limits the displayed product types
                    BindingList<FenbenorEnum> objData = new BindingList<FenbenorEnum>();
                    foreach (FenbenorEnum objFenbenorEnum in CacheManager.CacheManager.Product[Exchange])
                    {
                        // An entry is kept only if Type is "T" and Active is true. "MF" is always
                        // dropped and "IPO" is dropped unless AllowIPO is true, with exact,
                        // case-sensitive comparisons. For entries A (T, active), IPO (T, active),
                        // MF (T, active) and B (T, inactive), false gives A, and true gives A and
                        // IPO.
                        if (!AllowIPO)
                        {
                            if (objFenbenorEnum.Type == "T" && objFenbenorEnum.DisplayString != "IPO" && objFenbenorEnum.DisplayString != "MF")
                                if (objFenbenorEnum.Active == true)
                                    objData.Add(objFenbenorEnum);
                        }
                        else
                        {
                            if (objFenbenorEnum.Type == "T" && objFenbenorEnum.DisplayString != "MF")
                                if (objFenbenorEnum.Active == true)
                                    objData.Add(objFenbenorEnum);
                        }
                    }
                    m_ObjBind = objData;
                }
                else
                {
                    // An unknown exchange binds an empty list.
                    m_ObjBind = new BindingList<FenbenorEnum>();
                }
                this.Properties.DataSource = m_ObjBind;

                this.Properties.DisplayMember = CacheManager.CacheManager.DisplayString;
                this.Properties.ValueMember = CacheManager.CacheManager.DisplayString;

                this.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                this.Properties.PopupFormMinSize = new Size(10, 10);
                this.Properties.PopupWidth = 0;

                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;

                this.Properties.SearchMode = SearchMode.AutoFilter;
                this.Properties.AutoSearchColumnIndex = 0;
                this.Properties.TextEditStyle = TextEditStyles.HideTextEditor;

                // Here the row count is capped at AppConstants.DEFAULTPOPUPCOUNT, not at 3.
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
                objLookUp = null;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion Bind

        /// <summary>
        /// Reads and writes the editor's data source directly, bypassing m_ObjBind, so setting it
        /// neither filters nor resizes the popup. The attributes keep it out of the property grid
        /// and designer-generated code.
        /// </summary>
        [Browsable (false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataSource
        {
            get { return this.Properties.DataSource;  }
            set { this.Properties.DataSource = value; }
        }
        public event OnEditValueChanged ProductSelected;
        
        /// <summary>
        /// Listeners get the row before base.OnEditValueChanged runs. An exception from the cast or
        /// from a listener is logged and skips the base call.
        /// </summary>
        protected override void OnEditValueChanged()
        {
            try
            {
                // The selected row is cast to FenbenorEnum; with no selection listeners receive
                // null.
                m_ObjParam = (FenbenorEnum)this.GetSelectedDataRow();

                //raise the event,if there are any listerners for the event.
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

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FenbenorEnum SelectedItem
        {
            get
            {
                return m_ObjParam;
            }
            set
            {
                // A null value leaves EditValue alone. Otherwise the display string is written,
                // and when that changes the value, OnEditValueChanged swaps in the matching bound
                // row and raises ProductSelected.
                m_ObjParam = value;
                if (m_ObjParam != null)
                {
                    this.EditValue = m_ObjParam.DisplayString;
                }
            }
        }

        #region Event OnEditValueChanged
        public bool EnableAutoFocus
        {
            get { return m_EnableAutoFocus; }
            set { m_EnableAutoFocus = value; }
        }

        bool m_EnableAutoFocus = true;

        /// <summary>
        /// Use to control forcus change
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                // Base handling runs first; then Enter moves focus to the next control when
                // EnableAutoFocus is true. Any exception is discarded.
                base.OnKeyDown(e);

                if (e.KeyCode == Keys.Enter)
                {
                    if (m_EnableAutoFocus)
                    {
                        TxProcessControlAutoFocus.ProcessSelectNextControl(this);
                    }
                }
            }
            catch 
            {
            }
        }
        #endregion Event OnEditValueChanged

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
