/*
 * Provides a lookup editor for picking a mutual fund scheme under an exchange and fund key.
 * BindControl(string) fetches MFMaster rows from CacheManager with one of two queries. The
 * CacheManager.MFSchemeSearch flag picks both the query and the property, SchemeName or
 * NameSearch, used as column, display text and value. The parameterless BindControl instead binds
 * m_ObjBind through a DisplayName column. AllowNewObject attaches or detaches the new-value
 * handler, and EnableAutoFocus decides whether Enter moves focus to the next control.
 */
#region using directives

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using DevExpress.XtraEditors.Controls;

using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory.StockMasters;
using FenbeNor.ObjectFactory.InvestmentMaster;

using Dapfor.Net.Data;

#endregion
namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// Customized ComboBoxEdit with LookupEdit for Script Selection
    /// </summary>
    [ToolboxBitmapAttribute(typeof(DevExpress.XtraEditors.ComboBoxEdit))]
    public class MFScriptCombo : DevExpress.XtraEditors.LookUpEdit
    {

        /// <summary>
        /// String list bound by the parameterless BindControl.
        /// </summary>
        private ThreadSafeBindingList<string> m_ObjBind;
        /// <summary>
        /// Scheme rows from the last BindControl(string) call with a non-null key; a later null key
        /// leaves the old list here but unbound.
        /// </summary>
        private ThreadSafeBindingList<MFMaster> m_ObjInsBind;

        private string m_sExchange;


        /// <summary>
        /// Starts false, so the new-value handler is not attached until AllowNewObject is set to
        /// true.
        /// </summary>
        private bool m_IsAllowNewObject=false;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Defaults to true; OnKeyDown checks it on each Enter.
        /// </summary>
        private bool m_EnableAutoFocus = true;

        #region Constructor(s) 
        public MFScriptCombo()
        {
            InitializeComponent();
            Properties.NullText = "";
        }
        public MFScriptCombo(System.ComponentModel.IContainer container)
		{
			// Registering with the container lets it dispose this control along with its owner.
			container.Add(this);

			InitializeComponent();
            Properties.NullText = "";
        } 
        #endregion Constructors

        #region Public Methods 
        /// <summary>
        /// Loads the ComboBoxEdit With needed items
        /// </summary>
        public virtual void BindControl()
        {
           
            try
            {
                Properties.Columns.Clear();

                // Rows are shown by their DisplayName property, and DisplayMember below names the
                // same property so the shown text matches the column.
                LookUpColumnInfo lkInfo = new LookUpColumnInfo("DisplayName", "Display Name");
                this.Properties.Columns.Add(lkInfo);
                Properties.DataSource = m_ObjBind;
                Properties.DisplayMember = "DisplayName";
                Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFit;
                Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
                Properties.PopupWidth = 0;
                Properties.ShowFooter = false;
                Properties.ShowHeader = false;
                Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoSearch;
                Properties.AutoSearchColumnIndex = 0;
                Properties.ForceInitialize();

                lkInfo = null;
            }
            catch (Exception exception)
            {
                // Errors are logged and swallowed; the control keeps whatever was set before the
                // failure.
                Log4FenbeNor.LogError(exception.ToString());
            }
        }
        /// <summary>
        /// Loads the ComboBoxEdit With needed items
        /// </summary>
        /// <param name="Exchange_Fund"></param>
        public virtual void BindControl(string Exchange_Fund)
        {

            try
            {
                // Clearing first keeps repeated calls from stacking columns, since one column is
                // added on each call.
                Properties.Columns.Clear();
               
           
                // Rows are fetched only for a non-null key: the scheme query when MFSchemeSearch
                // is true, otherwise the name-search query.
                if (Exchange_Fund != null)
                {
                   
                   if (CacheManager.CacheManager.MFSchemeSearch)
                   {
                       m_ObjInsBind = CacheManager.CacheManager.GetMFExchAMCandSchemeItems(Exchange_Fund);
                   }
                   else
                   {
                       m_ObjInsBind = CacheManager.CacheManager.GetMFExchAMCandNameSchemeItems(Exchange_Fund);
                   }
                }

                LookUpColumnInfo lkInfo = null;
                // The same flag picks the column's field, so the popup column matches the display
                // and value members set below, for example SchemeName when the flag is true.
                if (CacheManager.CacheManager.MFSchemeSearch)
                {
                   lkInfo = new LookUpColumnInfo("SchemeName", "SchemeName");
                }
                else
                {
                    lkInfo = new LookUpColumnInfo("NameSearch", "NameSearch");
                }
                this.Properties.Columns.Add(lkInfo);
                // A null key unbinds the list even though m_ObjInsBind may still hold rows from an
                // earlier call.
                if (Exchange_Fund != null)
                {
                    
                    Properties.DataSource = m_ObjInsBind;
                }
                else
                {
                    Properties.DataSource = null;
                }
                // Display and value use the same property, so the editor's value is the shown
                // text, such as the SchemeName string when MFSchemeSearch is true.
                if (CacheManager.CacheManager.MFSchemeSearch)
                {
                    Properties.DisplayMember = "SchemeName";
                    Properties.ValueMember = "SchemeName";
                }
                else
                {
                    Properties.DisplayMember = "NameSearch";
                    Properties.ValueMember = "NameSearch";
                }
                Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFit;
                Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
                Properties.PopupWidth = 0;
                Properties.ShowFooter = false;
                Properties.ShowHeader = false;
                Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoSearch;
                Properties.AutoSearchColumnIndex = 0;
                // Applies the new columns, data source and members at once.
                Properties.ForceInitialize();

                
            }
            catch (Exception exception)
            {
                Log4FenbeNor.LogError(exception.ToString());
            }
        }
        #endregion Public Methods

        #region Private Methods 

        private void RegisterNewValueProcess()
        {
            // The handler is removed before it is added, so setting AllowNewObject to true several
            // times still attaches it only once, and setting it to false leaves none.
            this.ProcessNewValue -= new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(this.Script_ProcessNewValue);
            if (this.m_IsAllowNewObject == true)
            {
                this.ProcessNewValue += new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(this.Script_ProcessNewValue);
            }
        }
        /// <summary>
        /// Each assignment re-runs the registration, so the handler is attached or removed
        /// immediately.
        /// </summary>
        public bool AllowNewObject
        {
            get { return m_IsAllowNewObject; }
            set
            {
                m_IsAllowNewObject = value;
                RegisterNewValueProcess();
            }
        }
        /// <summary>
        /// A null DisplayValue throws before Handled is set; the exception is logged and the event
        /// stays unhandled.
        /// </summary>
        private void Script_ProcessNewValue( object sender, DevExpress.XtraEditors.Controls.ProcessNewValueEventArgs e)
        {
            try
            {
                StockInfo objInfo = new StockInfo();
                objInfo.DisplayName = e.DisplayValue.ToString();
                e.Handled = true;
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Sets the word width
        /// </summary>
        /// <param name="text"></param>
        /// <param name="f"></param>
        /// <returns></returns>
        private int TextWidth(string text, Font f)
        {
            Bitmap bmp = new Bitmap(1, 1);
            Graphics graphics = Graphics.FromImage(bmp);
            return (int)graphics.MeasureString(text, f).Width;
        }

        #endregion Private Methods


        /// <summary>
        /// Checked by OnKeyDown on every key press, so a change applies to the next Enter.
        /// </summary>
        public bool EnableAutoFocus
        {
            get { return m_EnableAutoFocus; }
            set { m_EnableAutoFocus = value; }
        }

        /// <summary>
        /// The base handler runs before the focus move, and exceptions from either are silently
        /// discarded.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                if (e.KeyCode == Keys.Enter && m_EnableAutoFocus == true)
                {
                    // When Enter key is pressed within a combo control, focus is shifted to next control.
                    TxProcessControlAutoFocus.ProcessSelectNextControl(this);
                }
            }
            catch { }

        }

        #region Component Designer generated code 

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose, not from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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

        #endregion Component Designer generated code 
    }
}
