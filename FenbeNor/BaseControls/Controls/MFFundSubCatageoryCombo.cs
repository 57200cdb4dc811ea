/*
 * Drop-down lookup editor over a plain list of strings that the cache returns for a key. Setting
 * Exchange fetches that list into m_ObjBind and calls BindControl(), which binds m_ObjBind and
 * sizes the popup. BindControl(string) fetches by its own key and puts an "ALL" entry at the top.
 * BindControl(object) binds any source without touching m_ObjBind, and the DataSource property
 * only stores a list for a later parameterless BindControl call. Pressing Enter can move focus to
 * the next control, and typed values not in the list are handled when AllowNewObject is set.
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
    public class MFFundSubCatageoryCombo : LookUpEdit
    {
        public MFFundSubCatageoryCombo()
        {
            InitializeComponent();
            // Blank null text makes an empty control show no text rather than the editor's default
            // null placeholder.
            this.Properties.NullText = "";           
        }

        public MFFundSubCatageoryCombo(System.ComponentModel.IContainer container)
        {
            // Adding to the container first ties this control's disposal to that container.
            container.Add(this);
            InitializeComponent();
            this.Properties.NullText = "";           
        }  

        #region Bind

        //FUND Sub Category
        public virtual void BindControl()
        {
            // Any failure while binding is logged and not rethrown, so the control keeps whatever
            // settings were applied before the failure.
            try
            {
                // Clearing columns first keeps columns from an earlier binding out of this one.
                this.Properties.Columns.Clear();

                this.Properties.DataSource = m_ObjBind;
                // PopupWidth 0 with BestFitResizePopup lets the popup size follow its content,
                // down to the 10x10 minimum.
                this.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                this.Properties.PopupFormMinSize = new Size(10, 10);
                this.Properties.PopupWidth = 0;

                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;
                this.Properties.SearchMode = SearchMode.AutoFilter;
                this.Properties.AutoSearchColumnIndex  = 0;

                // DropDownRows is the list count capped at AppConstants.DEFAULTPOPUPCOUNT. A
                // 4-item list shows 4 rows when the constant is at least 4, a longer list shows
                // exactly the constant, and an empty list gives 0. With no list bound, the
                // previous row count stays.
                if (m_ObjBind != null)
                { 
                    if (m_ObjBind.Count <= AppConstants .DEFAULTPOPUPCOUNT )
                    { 
                        this.Properties.DropDownRows = m_ObjBind.Count;
                    }
                    else 
                    {
                        this.Properties.DropDownRows = AppConstants .DEFAULTPOPUPCOUNT ;
                    }                
                }   
                           
                this.Properties.ForceInitialize();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Linear, case-sensitive scan of m_ObjBind for the exact string "ALL". A null list makes
        /// the foreach throw, which the calling BindControl catches and logs.
        /// </summary>
        private bool IsALLEntryFound()
        {
            bool entry = false;
            foreach (string obj in m_ObjBind)
            {
                if (obj == "ALL")
                {
                    entry = true;
                    break;
                }
            }
            return entry;

        }

        #region MF
        /// <summary>
        /// Unlike BindControl(), this overload does not set DropDownRows, so the row count left by
        /// any earlier binding stays.
        /// </summary>
        public virtual void BindControl(string Exchange_FUND_Catageory)
        {
            try
            {
                m_sExchange = Exchange;
                // The cache result must be a ThreadSafeBindingList<string>; any other type makes
                // the cast throw, and the error is logged before the columns or data source are
                // touched.
                m_ObjBind = (Dapfor.Net.Data.ThreadSafeBindingList<string>)(CacheManager.CacheManager.GetMFFundSubCatageoryItems(Exchange_FUND_Catageory));
                this.Properties.Columns.Clear();

                this.Properties.DataSource = m_ObjBind;
                // The check stops a second "ALL" being inserted when the list already holds one,
                // for example when the same list instance is bound again. Otherwise "ALL" goes to
                // index 0 so it is the first row.
                if (!IsALLEntryFound())
                {
                    m_ObjBind.Insert(0, "ALL");
                }

                this.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                this.Properties.PopupFormMinSize = new Size(10, 10);
                this.Properties.PopupWidth = 0;

                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;
                this.Properties.SearchMode = SearchMode.AutoFilter;
                this.Properties.AutoSearchColumnIndex = 0;

                this.Properties.ForceInitialize();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion MF

        /// <summary>
        /// Binds the given source as is, without storing it in m_ObjBind and without setting
        /// DropDownRows, so the DataSource property and a later BindControl() still use the
        /// previous list.
        /// </summary>
        public virtual void BindControl(object DataSource)
        {
            try
            {
                this.Properties.Columns.Clear();

                this.Properties.DataSource = DataSource;
                this.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                this.Properties.PopupFormMinSize = new Size(10, 10);
                this.Properties.PopupWidth = 0;

                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;
                this.Properties.SearchMode = SearchMode.AutoFilter;
                this.Properties.AutoSearchColumnIndex = 0;

                this.Properties.ForceInitialize();
              
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        public virtual string Exchange
        {
            get
            {
                return m_sExchange;
            }
            set
            {
                m_sExchange = value;
                // A null value clears the stored key but keeps the current list and binding; any
                // other value refetches the list and rebinds through BindControl().
                if (m_sExchange != null)
                {
                    m_ObjBind = (Dapfor.Net.Data.ThreadSafeBindingList<string>)(CacheManager.CacheManager.GetMFFundSubCatageoryItems(m_sExchange));
                    BindControl();                    
                }
            }
        }

        public virtual object DataSource
        {
            get
            {
                return m_ObjBind;
            }
            set
            {
                // Only stores the list; nothing is rebound until BindControl() runs. Null is
                // accepted, and a value of any other type makes the cast throw.
                m_ObjBind = (Dapfor.Net.Data.ThreadSafeBindingList<string> )value;
            }
        }

        #endregion Bind

        /// <summary>
        /// Returns null whatever the current value is.
        /// </summary>
        public override object GetSelectedDataRow()
        {
            return null;
        }
        
        #region NewValue
        private void RegisterNewValueProcess()
        {
            // Removing before adding keeps the handler attached only once, however often
            // AllowNewObject is set to true. Setting it to false leaves an already attached
            // handler in place.
            if (m_IsAllowNewObject)
            {
                this.ProcessNewValue -= new ProcessNewValueEventHandler(Script_ProcessNewValue);
                this.ProcessNewValue += new ProcessNewValueEventHandler(Script_ProcessNewValue);
            }
        }

        public bool AllowNewObject
        {
            set
            {
                m_IsAllowNewObject = value;
                RegisterNewValueProcess();
            }
            get
            {
                return m_IsAllowNewObject;
            }
        }

        void Script_ProcessNewValue(object sender, ProcessNewValueEventArgs e)
        {
            try
            {
                // Marks the typed value as handled; it is not added to m_ObjBind.
                e.Handled = true;               
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion NewValue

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
                // Base handling runs first so the editor processes the key before focus may move.
                // Any exception from either step is discarded.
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

        private int TextWidth(string text, Font f)
        {
            Bitmap b = new Bitmap(1, 1);
            Graphics g = Graphics.FromImage(b as Image);

            return (int)g.MeasureString(text, f).Width;
        }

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
        
        /// <summary>
        /// Current list, shared by the Exchange setter, the DataSource property, BindControl() and
        /// the MF overload.
        /// </summary>
        private Dapfor.Net.Data.ThreadSafeBindingList<string> m_ObjBind;
        string m_sExchange;
        bool m_IsAllowNewObject;
        private System.ComponentModel.IContainer components = null;
    }
}
