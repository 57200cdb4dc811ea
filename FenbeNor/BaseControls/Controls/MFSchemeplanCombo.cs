/*
 * Provides a lookup editor that offers the plan choices for one mutual fund scheme.
 * BindControl(string) reads the scheme's plan list from CacheManager and looks up the instrument
 * master for the first plan. It turns that master's DivReInvflag into one or two entries from
 * CacheManager.MFSeries, which become the data source. The parameterless BindControl instead
 * rebinds whatever string list m_ObjBind holds from the last keyed call. AllowNewObject attaches
 * or detaches the new-value handler, and EnableAutoFocus decides whether Enter moves focus to the
 * next control.
 */
#region using directives

using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using DevExpress.XtraEditors.Controls;

using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory.InvestmentMaster;

using Dapfor.Net.Data;
using FenbeNor.ObjectFactory.StockMasters;

#endregion

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// Customized ComboBoxEdit for Instruments Selection 
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(DevExpress.XtraEditors.ComboBoxEdit))]
    public class MFSchemeplanCombo : DevExpress.XtraEditors.LookUpEdit
    {

        /// <summary>
        /// Created by InitializeComponent and disposed along with the control in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #region Member Fields

        /// <summary>
        /// Plan strings returned by the cache for the last scheme key passed to
        /// BindControl(string); the parameterless BindControl binds this list directly, and it is
        /// null until a keyed call succeeds.
        /// </summary>
        private ThreadSafeBindingList<string> m_ObjBind;
        /// <summary>
        /// Result of a second lookup with the same scheme key, read only for its first plan when
        /// choosing the instrument master.
        /// </summary>
        private ThreadSafeBindingList<string> m_ObjBindSeries;
        /// <summary>
        /// Series entries shown in the popup; each BindControl(string) call creates a new list, so
        /// entries from an earlier scheme do not carry over.
        /// </summary>
        private BindingList<FenbenorEnum> m_ObjBinding;
        private string m_sExchange;

        /// <summary>
        /// Starts false, so no new-value handler is attached until AllowNewObject is set to true.
        /// </summary>
        private bool m_IsAllowNewObject = false; 
        #endregion Member Fields

        #region Dispose Method
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed parts are released only on an explicit Dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion Dispose

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion Component Designer generated code

        #region Constructors (Default & Parametrized)
        /// <summary>
        /// Defaults to true, so Enter moves focus onward unless EnableAutoFocus is turned off.
        /// </summary>
        private bool m_EnableAutoFocus = true;

        public MFSchemeplanCombo()
        {
            InitializeComponent();
            // An empty NullText keeps the editor blank while no value is selected.
            Properties.NullText = "";
        }

        public MFSchemeplanCombo(System.ComponentModel.IContainer container)
        {
            // Adding the control to the container ties its disposal to the container's owner.
            container.Add(this);

            InitializeComponent();
            Properties.NullText = "";
        }

        #endregion Constructors (Default & Parametrized)

        #region Public Methods

        /// <summary>
        /// Loads the ComboBoxEdit With needed items
        /// </summary>
        public virtual void BindControl()
        {
            try
            {
                // Any columns left by a previous BindControl(string) call are dropped before the
                // string list is bound.
                Properties.Columns.Clear();
                Properties.DataSource = m_ObjBind;
                Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFit;
                Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
                Properties.PopupWidth = 0;
                Properties.ShowFooter = false;
                Properties.ShowHeader = false;
                Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoSearch;
                Properties.AutoSearchColumnIndex = 0;
                // With no list yet, the row count stays as it was; otherwise a list shorter than
                // AppConstants.DEFAULTPOPUPCOUNT shows one row per item, and a longer one is
                // limited to that many rows.
                if (m_ObjBind != null)
                {
                    if (m_ObjBind.Count <= AppConstants.DEFAULTPOPUPCOUNT)
                    {
                        Properties.DropDownRows = m_ObjBind.Count;
                    }
                    else
                    {
                        Properties.DropDownRows = AppConstants.DEFAULTPOPUPCOUNT;
                    }
                }
                // Applies the new data source and settings at once rather than waiting for the
                // control to initialize itself.
                Properties.ForceInitialize();

            }
            catch (Exception exception)
            {
                // Failures are logged and swallowed, leaving the control with whatever settings
                // were applied before the exception.
                Log4FenbeNor.LogError(exception.ToString());
            }
        }
        /// <summary>
        /// Loads the ComboBoxEdit With needed items
        /// </summary>
        /// <param name="Exchange_Fund_Scheme"></param>
        public virtual void BindControl(string Exchange_Fund_Scheme)
        {
            try
            {
                // Clearing first keeps a repeated call from stacking a second display column onto
                // the one added below.
                Properties.Columns.Clear();

                m_ObjBinding = new BindingList<FenbenorEnum>();
                string Plan = null;
                MFInstrumentMaster InstMaster=null;
                //Load allowed Master Data from Cache
                m_ObjBind = CacheManager.CacheManager.GetMFExchAMCSchemeItems(Exchange_Fund_Scheme);
                // The same scheme key is looked up a second time; this result is used only to read
                // the first plan.
                m_ObjBindSeries = CacheManager.CacheManager.GetMFExchAMCSchemeItems(Exchange_Fund_Scheme);
                // If either lookup returns null, the control is emptied and no series entries are
                // built.
                if (m_ObjBind == null || m_ObjBindSeries == null)
                {
                    Properties.DataSource = null;
                    Properties.ForceInitialize();
                    return;
                }
                // The first plan decides the series; an empty plan list makes ElementAt throw,
                // which the catch below logs, with the columns already cleared.
                Plan=m_ObjBindSeries.ElementAt(0);
                // Instrument keys join the scheme key and plan with an underscore, so scheme "A"
                // with plan "B" is looked up as "A_B"; without a match InstMaster stays null and
                // no entry is offered.
                if (CacheManager.CacheManager.ExchangeAMCSymbolPlanDictonary.ContainsKey(Exchange_Fund_Scheme+ "_" +Plan) && CacheManager.CacheManager.ExchangeAMCSymbolPlanDictonary.ContainsKey(Exchange_Fund_Scheme + "_" + Plan) )
                {

                    InstMaster = CacheManager.CacheManager.GetMFInsrumentMaster[CacheManager.CacheManager.ExchangeAMCSymbolPlanDictonary[Exchange_Fund_Scheme + "_" + Plan]];

                }
                FenbenorEnum seriesEntry=null ;
                // Clears Active on the first three MFSeries entries before the flag switches some
                // back on; the code expects at least three entries and changes them in place as
                // the cache returns them.
                for (int i = 0; i < 3; i++)
                {
                    seriesEntry = CacheManager.CacheManager.MFSeries[i];
                    seriesEntry.Active = false;
                }
                // Each flag maps to fixed MFSeries positions: "N" to 0, "R" to 1, "Z" to 2, and
                // "Y" to both 0 and 1.
                if (InstMaster != null && InstMaster.MFItemData != null)
                {
                    if (InstMaster.MFItemData.DivReInvflag == "R")
                    {

                        seriesEntry = CacheManager.CacheManager.MFSeries[1];
                        seriesEntry.Active = true;

                    }
                    if (InstMaster.MFItemData.DivReInvflag == "N")
                    {
                        seriesEntry = CacheManager.CacheManager.MFSeries[0];
                        seriesEntry.Active = true;
                    }
                    if (InstMaster.MFItemData.DivReInvflag == "Z")
                    {
                        seriesEntry = CacheManager.CacheManager.MFSeries[2];
                        seriesEntry.Active = true;
                    }
                    if (InstMaster.MFItemData.DivReInvflag == "Y")
                    {
                        seriesEntry = CacheManager.CacheManager.MFSeries[0];
                        seriesEntry.Active = true;
                        // For "Y" the first entry is added here and the second is left in
                        // seriesEntry for the add below, so a "Y" scheme ends with entries 0 and 1
                        // and two popup rows.
                        m_ObjBinding.Add(seriesEntry);
                        seriesEntry = new FenbenorEnum();
                        seriesEntry = CacheManager.CacheManager.MFSeries[1];
                        seriesEntry.Active = true;
                    }
                }
                // seriesEntry holds the last entry touched. When no flag matched, it is entry 2 with
                // Active false from the reset loop, so nothing is added and the list stays empty.
                if (seriesEntry.Active)
                {
                    m_ObjBinding.Add(seriesEntry);
                   
                }
                // The column, display member and value member all use the property named by
                // CacheManager.DisplayString, so the editor's value is the same text the user
                // sees.
                LookUpColumnInfo lkInfo = new LookUpColumnInfo(CacheManager.CacheManager.DisplayString, CacheManager.CacheManager.DisplayString);
                this.Properties.Columns.Add(lkInfo);  
                Properties.DataSource = m_ObjBinding;
                Properties.DisplayMember = CacheManager.CacheManager.DisplayString;
                Properties.ValueMember = CacheManager.CacheManager.DisplayString;
                Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFit;
                Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
                Properties.PopupWidth = 0;
                Properties.ShowFooter = false;
                Properties.ShowHeader = false;
                // Popup height matches the entry count exactly: two rows for "Y", one for "N", "R"
                // or "Z", and zero when nothing was added.
                Properties.DropDownRows = m_ObjBinding.Count;
                Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoSearch;
                Properties.AutoSearchColumnIndex = 0;
                Properties.ForceInitialize();
                

            }
            catch (Exception exception)
            {
                // Any exception, including a missing cache key or fewer than three series entries,
                // is logged and the method returns with the control partly configured.
                Log4FenbeNor.LogError(exception.ToString());
            }
        }

        public override object GetSelectedDataRow()
        {
            BaseObject objInstMaster = null;
            try
            {
                MFInstrumentMaster selectedRow = (MFInstrumentMaster)(base.GetSelectedDataRow());
            }
            catch
            {
            }
            return objInstMaster;
        }
        #endregion Public Methods

        #region Private Methods

        private void RegisterNewValueProcess()
        {
            // As in the scheme picker, the handler is detached before it is attached again, so
            // repeated true assignments keep a single subscription and a false one leaves none.
            this.ProcessNewValue -= new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(this.Script_ProcessNewValue);
            if (this.m_IsAllowNewObject == true)
            {
                this.ProcessNewValue += new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(this.Script_ProcessNewValue);
            }
        }
        /// <summary>
        /// Each assignment re-runs the handler registration, so the change takes effect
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
        private void Script_ProcessNewValue(object sender, DevExpress.XtraEditors.Controls.ProcessNewValueEventArgs e)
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
        /// Read by OnKeyDown on each key press, so it can be toggled at any time.
        /// </summary>
        public bool EnableAutoFocus
        {
            get { return m_EnableAutoFocus; }
            set { m_EnableAutoFocus = value; }
        }

        /// <summary>
        /// The base handler runs before the focus move, and any exception from either is discarded.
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
    }
}
