/*
 * Shows, in a lookup editor, the string items that CacheManager.GetMFFundItems returns for an
 * exchange. Setting Exchange, or calling BindControl(string), fetches that list into m_ObjBind and
 * sets up the popup. The parameterless BindControl only rebinds whatever list m_ObjBind already
 * holds, and the DataSource setter can replace that list. Both constructors blank the null text.
 * Pressing Enter passes focus on to the next control while EnableAutoFocus is true.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using FenbeNor.Utilities;

using FenbeNor.CacheManager;
using Dapfor.Net.Data;

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// This class inherits the standard LookUpEdit control.
    /// The control level styling applied here is specific to the base Workstation Client.
    /// Further inheritance to this class would introduce intermediate layers, for Industries inherited product capabilities.
    /// </summary>
    /// <remarks>
    /// Hierarchy :
    /// Custom Validator for other clients
    /// (in case of Workstation Collaboration, custom will be Workstation custom styling)
    /// Generic Custom
    /// BaseControls custom
    /// </remarks>
    [ToolboxBitmap(typeof(DevExpress.XtraEditors.ComboBoxEdit))]
    public class MFFundCombo : LookUpEdit
    {
        private object m_ObjParam;
        /// <summary>
        /// Thread-safe list behind the popup. Both BindControl overloads, the Exchange setter and
        /// DataSource read or replace it, and it stays null until one of them assigns it.
        /// </summary>
        private ThreadSafeBindingList<string> m_ObjBind;
        public MFFundCombo()
        {
            InitializeComponent();
            //Modify the null-text to default empty
            this.Properties.NullText = "";

        }
        /// <summary>
        /// Registering with the container ties this control's lifetime to it. A null container
        /// throws NullReferenceException before InitializeComponent runs.
        /// </summary>
        public MFFundCombo(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            //Modify the null-text to default empty
            this.Properties.NullText = "";

        }
        /// <summary>
        /// Rebinds the list already held, without fetching. Clearing Columns first keeps repeated
        /// calls from stacking a second DisplayName column.
        /// </summary>
        public virtual void BindControl()
        {
            try
            {
                this.Properties.Columns.Clear();

                LookUpColumnInfo objlookupcolumn = new LookUpColumnInfo("DisplayName", "Display Name");
                this.Properties.Columns.Add(objlookupcolumn);


                this.Properties.DataSource = m_ObjBind;
                this.Properties.DisplayMember = "DisplayName";
                this.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
                this.Properties.PopupFormMinSize = new Size(10, 10);
                this.Properties.PopupWidth = 0;
                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;
                this.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
                this.Properties.AutoSearchColumnIndex = 0;


                // DropDownRows becomes the smaller of the item count and DEFAULTPOPUPCOUNT. With a
                // limit of 10, for example, 3 items give 3 rows and 25 items give 10. A null list
                // leaves DropDownRows unchanged.
                if (m_ObjBind != null)
                {
                    if (m_ObjBind.Count <= AppConstants.DEFAULTPOPUPCOUNT)
                        this.Properties.DropDownRows = m_ObjBind.Count;
                    else
                        this.Properties.DropDownRows = AppConstants.DEFAULTPOPUPCOUNT;
                }
                // PopulateColumns builds columns from the bound data after ForceInitialize. The
                // first column is then sorted ascending and its visible index becomes
                // SortColumnIndex. With no columns, Columns[0] throws and the catch below logs it.
                this.Properties.ForceInitialize();
                this.Properties.PopulateColumns();
                var tcol = this.Properties.Columns[0];
                tcol.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                int iSortIndex = this.Properties.Columns.VisibleIndexOf(tcol);
                this.Properties.SortColumnIndex = iSortIndex;
            }
            catch (Exception ex)
            {
                // Any failure is only logged, so the control can be left half configured.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private string m_sExchange;
        private bool m_IsAllowNewObject;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Fetches a fresh list for the exchange and binds it, but sets no DisplayMember or manual
        /// column and leaves DropDownRows as it was.
        /// </summary>
        public virtual void BindControl(string Exchange)
        {
            try
            {
                m_sExchange = Exchange;
                m_ObjBind = CacheManager.CacheManager.GetMFFundItems(Exchange);
                this.Properties.Columns.Clear();
                this.Properties.DataSource = m_ObjBind;
                this.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
                this.Properties.PopupFormMinSize = new Size(10, 10);
                this.Properties.PopupWidth = 0;
                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;
                this.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
                this.Properties.AutoSearchColumnIndex = 0;

                this.Properties.ForceInitialize();
                this.Properties.PopulateColumns();
                var tcol = this.Properties.Columns[0];
                tcol.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                int iSortIndex = this.Properties.Columns.VisibleIndexOf(tcol);
                this.Properties.SortColumnIndex = iSortIndex;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// A null value is stored without rebinding. Any other value fetches that exchange's list
        /// and runs the parameterless BindControl, which adds the DisplayName column and sizes the
        /// popup.
        /// </summary>
        public virtual string Exchange
        {
            get { return m_sExchange; }
            set
            {
                m_sExchange = value;
                if (m_sExchange != null)
                {
                    m_ObjBind = CacheManager.CacheManager.GetMFFundItems(m_sExchange);
                    this.BindControl();
                }
            }
        }

        /// <summary>
        /// The setter casts to ThreadSafeBindingList&lt;string&gt;, so any other type throws
        /// InvalidCastException, while null is accepted. Nothing is rebound until BindControl is
        /// called.
        /// </summary>
        public virtual object DataSource
        {
            get { return m_ObjBind; }
            set { m_ObjBind = (ThreadSafeBindingList<string>)value; }
        }

        public bool EnableAutoFocus
        {
            get { return m_EnableAutoFocus; }
            set { m_EnableAutoFocus = value; }
        }

        /// <summary>
        /// Base key handling runs first. Enter then moves focus on when auto focus is enabled, and
        /// any exception from either step is ignored.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                if (e.KeyCode == Keys.Enter && m_EnableAutoFocus) TxProcessControlAutoFocus.ProcessSelectNextControl(this);
            }
            catch { }
        }

        #region "Private Methos"

        private int TextWidth(string text, System.Drawing.Font f)
        {
            System.Drawing.Bitmap Bm = new System.Drawing.Bitmap(1, 1);
            System.Drawing.Graphics Grp = System.Drawing.Graphics.FromImage(Bm);
            return (int)Grp.MeasureString(text, f).Width;
        }

        #endregion

        /// <summary>
        /// Disposes the container that InitializeComponent creates, then the base editor.
        /// </summary>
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
            components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Auto focus on Enter is on by default.
        /// </summary>
        private bool m_EnableAutoFocus = true;
    }
}
