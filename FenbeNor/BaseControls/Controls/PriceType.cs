/*
 * Lookup editor that lists the FenbenorEnum entries cached in CacheManager.PriceType under a given
 * key, showing and returning their DisplayString. BindControl picks the list, using an empty one
 * when the key is missing, and sizes the popup. Selecting a row updates SelectedItem and raises
 * ExchangeSelected with that row, and setting SelectedItem selects a row by its display string.
 * Enter moves focus onward unless EnableAutoFocus is off.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using Dapfor.Net.Data;
using FenbeNor.Utilities;
using DevExpress.XtraEditors.Controls;

namespace FenbeNor.BaseControls.Controls
{
    [ToolboxBitmap(typeof(ComboBoxEdit))]
    public class PriceType : LookUpEdit
    {
        private System.ComponentModel.IContainer components = null;
        
        public PriceType()
        {
            InitializeComponent();
            this.EditValue = null;
            // Starting with a null value and blank null text makes the unbound control show empty
            // text rather than the editor's default placeholder.
            this.Properties.NullText = "";           
        }

        public PriceType(System.ComponentModel.IContainer container)
        {
            // Adding to the container ties this control's disposal to that container.
            container.Add(this);
            InitializeComponent();
            this.EditValue = null;
            this.Properties.NullText = "";            
        }
        
        #region Bind
        
        public void BindControl(string Exchange_Product)
        {
            try
            {
                this.Properties.Columns.Clear();
                // One column on the field named by CacheManager.DisplayString, captioned "Price
                // Type".
                LookUpColumnInfo objLookUp = new LookUpColumnInfo(CacheManager.CacheManager.DisplayString, "Price Type");
                this.Properties.Columns.Add(objLookUp);

                if(CacheManager.CacheManager.PriceType.ContainsKey(Exchange_Product))
                {
                    m_ObjBind = CacheManager.CacheManager.PriceType[Exchange_Product];
                }
                else
                {
                    // A missing key binds an empty list instead of failing, which leaves the popup
                    // with zero rows.
                    m_ObjBind = new BindingList<FenbenorEnum>();
                }
                this.Properties.DataSource = m_ObjBind;

                this.Properties.DisplayMember = CacheManager.CacheManager.DisplayString;
                // Display and value member are the same field, so EditValue holds the display
                // string. SelectedItem's setter relies on this when it writes DisplayString into
                // EditValue.
                this.Properties.ValueMember = CacheManager.CacheManager.DisplayString;

                this.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                this.Properties.PopupFormMinSize = new Size(10, 10);
                this.Properties.PopupWidth = 0;

                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;

                this.Properties.AutoSearchColumnIndex = 0;

                // Rows are the list count capped at AppConstants.DEFAULTPOPUPCOUNT; for example, 2
                // entries give 2 rows. m_ObjBind is null here only if the cache stored a null list
                // under the key.
                if (m_ObjBind != null )
                {
                    if (m_ObjBind.Count <= AppConstants.DEFAULTPOPUPCOUNT )
                    { 
                        this.Properties.DropDownRows = m_ObjBind.Count;
                    }
                    else 
                    {
                        this.Properties.DropDownRows = AppConstants.DEFAULTPOPUPCOUNT ;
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

        #region Event OnEditValueChanged
        /// <summary>
        /// OnEditValueChanged
        /// </summary>
        public event OnEditValueChanged ExchangeSelected;  
        /// <summary>
        /// Listeners run before base.OnEditValueChanged. An exception from the cast or from a
        /// listener is logged and skips the base call.
        /// </summary>
        protected override void OnEditValueChanged()
        {
            try
            {
                // The selected row is cast to FenbenorEnum; when nothing is selected the handler
                // receives null.
                m_ObjParam = (FenbenorEnum)this.GetSelectedDataRow();

                //raise the event,if there are any listerners for the event.
                if (ExchangeSelected != null)
                {
                    ExchangeSelected(this, new EventArgs(), m_ObjParam);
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
                // A null value only clears m_ObjParam and leaves EditValue as it was. Otherwise
                // the display string is written to EditValue. If that changes the value,
                // OnEditValueChanged replaces m_ObjParam with the matching row from the bound list
                // and raises ExchangeSelected.
                m_ObjParam = value;
                if (m_ObjParam != null)
                {
                    this.EditValue = m_ObjParam.DisplayString;
                }
            }
        }
        #endregion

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
                // Base handling runs first. An Enter then moves focus to the next control when
                // EnableAutoFocus is true, and any exception is discarded.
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
        
        private FenbenorEnum m_ObjParam;
        /// <summary>
        /// Holds the list object stored in the cache under the bound key, not a copy, or a new
        /// empty list for an unknown key.
        /// </summary>
        private BindingList<FenbenorEnum> m_ObjBind; 
    }
}
