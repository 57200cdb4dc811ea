/*
 * A DevExpress lookup editor for custodians: rows are matched by ID and shown by name. It is
 * filled either from every cached custodian or from the list cached for one settler ID. Input is
 * forced to upper case and limited to letters and digits. With AllowNewEntry set, the combo swaps
 * in an empty list and accepts typed IDs through ProcessNewValue, adding each as a custodian whose
 * name equals its ID. It also listens to the cache's ServerDataRecived event, where a
 * SETTLORIDERROR topic drops the last typed entry. Each change of EditValue hands the selected
 * CustodianMaster to CustodianSelected subscribers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.UIFocusHelper;
using FenbeNor.Utilities;
using DevExpress.XtraLayout;
namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// e1 is the selected CustodianMaster row, or null when nothing is selected.
    /// </summary>
    public delegate void CustodianEditValueChanged(object sender, EventArgs e, CustodianMaster e1);

    /// <summary>
    /// this is control class for Custodian Combo
    /// </summary>
    [ToolboxItem(true), ToolboxBitmap(typeof(ComboBoxEdit))]
    public class CustodianCombo : LookUpEdit
    {
        /// <summary>
        /// control Component is declared here
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// variable for EditValue Changed Events...
        /// </summary>
        private event CustodianEditValueChanged m_CustodianSelected;

        /// <summary>
        /// variable for Selected Custodiance class to return...
        /// </summary>
        private CustodianMaster m_ObjParam = null;

        /// <summary>
        /// variable for Live binding class of Custodiance
        /// </summary>
        private BindingList<CustodianMaster> m_ObjBind = null;

        /// <summary>
        /// Shared by every instance. Set once any combo that allows new entries has subscribed to
        /// ServerDataRecived; each such instance subscribes its own handler.
        /// </summary>
        private static bool _isServerDataRecivedEventRegistered = false;
        /// <summary>
        /// The entry most recently typed into any instance. A SETTLORIDERROR reply removes it from
        /// the list that holds it, then forgets it.
        /// </summary>
        private static CustodianMaster _lastAddedUser;
        /// <summary>
        /// this method will dispose the control and save the memory usage
        /// </summary>
        /// <param name="disposing">yes or no</param>
        protected override void Dispose(bool disposing)
        {
            // The handler is removed whether or not this instance subscribed, since removing an
            // absent handler has no effect. A disposed combo then no longer reacts to server
            // replies.
            CacheManager.CacheManager.ServerDataRecived -= CacheManager_ServerDataRecived;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method will initialize the component
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        ///  Eventhandler for while value change in EditValue..
        /// </summary>
        public event CustodianEditValueChanged CustodianSelected
        {
            // Handlers are kept in m_CustodianSelected and invoked from OnEditValueChanged with
            // the selected row.
            add { m_CustodianSelected = (CustodianEditValueChanged)System.Delegate.Combine(m_CustodianSelected, value); }
            remove { m_CustodianSelected = (CustodianEditValueChanged)System.Delegate.Remove(m_CustodianSelected, value); }
        }
        /// <summary>
        /// This starts false, so the constructors' call to RegisterNewValueProcess only detaches
        /// ProcessNewData. Typed values are accepted only after AllowNewEntry is set to true.
        /// </summary>
        private bool m_IsAllowNewEntry = false;

        /// <summary>
        /// constructor of csutodian combo
        /// </summary>
        public CustodianCombo()
        {
            InitializeComponent();
            this.EditValue = null;
            this.Properties.NullText = "";
            // Upper casing plus a letters-and-digits RegEx mask means typed text such as "ab12"
            // arrives as "AB12". The mask is not used as the display format, so bound names are
            // shown as stored.
            this.Properties.CharacterCasing = CharacterCasing.Upper;
            this.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.Properties.Mask.EditMask = @"[a-zA-Z0-9]*";
            this.Properties.Mask.UseMaskAsDisplayFormat = false;
            this.RegisterNewValueProcess();
        }
        public CustodianCombo(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
            this.EditValue = null;
            this.Properties.NullText = "";
            this.Properties.CharacterCasing = CharacterCasing.Upper;
            this.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.Properties.Mask.EditMask = @"[a-zA-Z0-9]*";
            this.Properties.Mask.UseMaskAsDisplayFormat = false;
            this.RegisterNewValueProcess();
        }


        /// <summary>
        /// For new Entry
        /// </summary>
        private void RegisterNewValueProcess()
        {
            // Each handler is removed before being added, so setting AllowNewEntry to true several
            // times attaches it only once per instance.
            if (m_IsAllowNewEntry)
            {
                // Enabling new entries replaces any bound list with an empty one. After a later
                // BindControl, typed entries go into whichever list BindControl bound.
                m_ObjBind = new BindingList<CustodianMaster>();
                this.Properties.DataSource = m_ObjBind;
                this.ProcessNewValue -= ProcessNewData;
                this.ProcessNewValue += ProcessNewData;
                _isServerDataRecivedEventRegistered = true;
                CacheManager.CacheManager.ServerDataRecived -= CacheManager_ServerDataRecived;
                CacheManager.CacheManager.ServerDataRecived += CacheManager_ServerDataRecived;
            }
            else
            {
                // Turning new entries off only detaches ProcessNewData. The ServerDataRecived
                // subscription and the static flag stay as they were.
                this.ProcessNewValue -= ProcessNewData;
            }
        }

        /// <summary>
        /// The parameters default to null, and a call without a topic does nothing. SETTLORIDERROR
        /// is the only topic acted on.
        /// </summary>
        private void CacheManager_ServerDataRecived(object Data = null, string Topic = null, string UID = null)
        {
            if (Topic != null)
            {
                if (Topic == "SETTLORIDERROR")
                {
                    // Remove returns false when this instance's list does not hold the entry, and
                    // _lastAddedUser is then kept. Among several subscribed combos, the one whose
                    // list holds it clears it.
                    if (m_ObjBind.Remove(_lastAddedUser))
                        _lastAddedUser = null;
                }
            }
        }
        /// <summary>
        /// Each set reruns RegisterNewValueProcess even when the value is unchanged, so setting
        /// true again resets the list to empty.
        /// </summary>
        public bool AllowNewEntry { get { return m_IsAllowNewEntry; } set { m_IsAllowNewEntry = value; RegisterNewValueProcess(); } }

        private void ProcessNewData(object sender, ProcessNewValueEventArgs e)
        {
            try
            {
                // A disabled combo leaves e.Handled false, so the typed value is not taken into
                // the list.
                if (this.Enabled)
                {
                    CustodianMaster m = new CustodianMaster();
                    // The typed text is upper-cased and trimmed and used as both ID and name, so
                    // "x1" becomes a custodian with ID and name "X1".
                    m.CustodianID = e.DisplayValue.ToString().ToUpper().Trim();
                    m.CustodianName = m.CustodianID;
                    // Contains uses CustodianMaster's equality. When a match is found, nothing is
                    // added and _lastAddedUser is left as it was, but the value is still marked
                    // handled.
                    if (!m_ObjBind.Contains(m))
                    {
                        m_ObjBind.Add(m);
                        _lastAddedUser = m;
                    }
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// this method will return the custodian details
        /// </summary>
        public void BindControl()
        {
            try
            {
                // Columns are cleared so that repeated binding keeps a single Custodian ID column.
                this.Properties.Columns.Clear();
                LookUpColumnInfo colData;
                colData = new LookUpColumnInfo("CustodianID", "Custodian ID");
                this.Properties.Columns.Add(colData);

                // The cached custodians are copied into a new list, so rows added or removed here
                // do not change the CustodianDetails dictionary.
                m_ObjBind = new BindingList<CustodianMaster>(
                    CacheManager.CacheManager.CustodianDetails.Values.ToList<CustodianMaster>());

                this.Properties.DataSource = m_ObjBind;
                this.Properties.DisplayMember = "CustodianName";
                this.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                this.Properties.PopupFormMinSize = new Size(10, 10);
                this.Properties.PopupWidth = 0;
                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;
                // Rows are matched by CustodianID while CustodianName is shown. SelectedItem sets
                // EditValue from CustodianID to fit this.
                this.Properties.ValueMember = "CustodianID";
                this.Properties.AutoSearchColumnIndex = 0;
                // Standard style keeps the typing area, which the mask, the casing and the
                // ProcessNewValue path need.
                this.Properties.TextEditStyle = TextEditStyles.Standard;
                // Typed text is limited to 15 characters when the investor cache is enabled and to
                // 12 otherwise.
                if (CacheManager.CacheManager.IsInvestorCacheEnabled)
                {
                    this.Properties.MaxLength = 15;
                }
                else
                {
                    this.Properties.MaxLength = 12;
                }

                if (m_ObjBind != null)
                {
                    // Popup height follows the list size up to DEFAULTPOPUPCOUNT, so a list of 2
                    // gives 2 rows and a longer list gives the cap.
                    if ((m_ObjBind.Count <= CacheManager.AppConstants.DEFAULTPOPUPCOUNT))
                    {
                        this.Properties.DropDownRows = m_ObjBind.Count;
                    }
                    else
                    {
                        this.Properties.DropDownRows = CacheManager.AppConstants.DEFAULTPOPUPCOUNT;
                    }
                }
                this.Properties.ForceInitialize();
                colData = null;
                // The combo is enabled only after a bind that does not throw, and being enabled is
                // what lets ProcessNewData accept typed values.
                this.Enabled = true;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        ///  this method will return the custodian accoroding to serttler id
        /// </summary>
        /// <param name="SettlerID">settler id</param>
        public void BindControl(string SettlerID)
        {
            try
            {
                this.Properties.Columns.Clear();
                LookUpColumnInfo colData;
                colData = new LookUpColumnInfo("CustodianID", "Custodian ID");
                this.Properties.Columns.Add(colData);
                // An unknown settler ID binds a new empty list. A known one binds the cached
                // SettlerList object itself, so entries typed with AllowNewEntry on are added to
                // that shared list.
                if (CacheManager.CacheManager.SettlerListDict.ContainsKey(SettlerID))
                {
                    m_ObjBind = CacheManager.CacheManager.SettlerListDict[SettlerID].SettlerList;
                }
                else
                {
                    m_ObjBind = new BindingList<CustodianMaster>();
                }

                this.Properties.DataSource = m_ObjBind;
                this.Properties.DisplayMember = "CustodianName";
                this.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                this.Properties.PopupFormMinSize = new Size(10, 10);
                this.Properties.PopupWidth = 0;
                this.Properties.ShowFooter = false;
                this.Properties.ShowHeader = false;
                this.Properties.ValueMember = "CustodianID";
                this.Properties.AutoSearchColumnIndex = 0;

                this.Properties.TextEditStyle = TextEditStyles.Standard;
                if (CacheManager.CacheManager.IsInvestorCacheEnabled)
                {
                    this.Properties.MaxLength = 15;
                }
                else
                {
                    this.Properties.MaxLength = 12;
                }

                if (m_ObjBind != null)
                {
                    if ((m_ObjBind.Count <= CacheManager.AppConstants.DEFAULTPOPUPCOUNT))
                    {
                        this.Properties.DropDownRows = m_ObjBind.Count;
                    }
                    else
                    {
                        this.Properties.DropDownRows = CacheManager.AppConstants.DEFAULTPOPUPCOUNT;
                    }
                }
                this.Properties.ForceInitialize();
                colData = null;
                this.Enabled = true;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// property for check values changed or not in EditValue
        /// </summary>
        protected override void OnEditValueChanged()
        {
            try
            {
                // The row matching EditValue is stored and handed to subscribers; it is null when
                // the value was cleared or matches no row. If a subscriber throws, the exception
                // is logged and the base notification below is skipped.
                m_ObjParam = (CustodianMaster)this.GetSelectedDataRow();
                if (m_CustodianSelected != null)
                {
                    m_CustodianSelected(this, new EventArgs(), m_ObjParam);
                }
                // Base listeners are notified on every change, including the value being cleared.
                base.OnEditValueChanged();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// return slected custodiance  class to the caller
        /// </summary>
        [Browsable(false), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CustodianMaster SelectedItem
        {
            get { return m_ObjParam; }
            // Setting EditValue from CustodianID runs OnEditValueChanged, which replaces
            // m_ObjParam with the bound row of that ID, or with null if none matches. Null leaves
            // EditValue as it was.
            set { m_ObjParam = value; if (m_ObjParam != null) this.EditValue = m_ObjParam.CustodianID; }
        }

        /// <summary>
        /// Read in OnKeyDown: while true, Enter moves focus to the next control.
        /// </summary>
        bool m_EnableAutoFocus = true;

        public bool EnableAutoFocus
        {
            get { return m_EnableAutoFocus; }
            set { m_EnableAutoFocus = value; }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                // Exceptions from the base handler or from moving focus are swallowed without
                // logging.
                base.OnKeyDown(e);
                if (e.KeyCode == Keys.Enter && m_EnableAutoFocus)
                {
                    TxProcessControlAutoFocus.ProcessSelectNextControl(this);
                    return;
                }
            }
            catch { }
        }

        /// <summary>
        /// Recomputes DropDownRows from the current data source's count, capped at
        /// DEFAULTPOPUPCOUNT. ProcessNewData does not call this, so after entries are typed the row
        /// count stays as last set until this runs. If the data source is not a
        /// BindingList&lt;CustodianMaster&gt;, the cast yields null and the exception it causes is
        /// swallowed.
        /// </summary>
        public void AdjustDropDownRows()
        {
            try
            {
                if (this.Properties.DataSource != null)
                {
                    if ((this.Properties.DataSource as BindingList<CustodianMaster>).Count <= CacheManager.AppConstants.DEFAULTPOPUPCOUNT)
                    {
                        this.Properties.DropDownRows = (this.Properties.DataSource as BindingList<CustodianMaster>).Count;
                    }
                    else
                    {
                        this.Properties.DropDownRows = CacheManager.AppConstants.DEFAULTPOPUPCOUNT;
                    }
                }
            }
            catch {  }
        }
    }
}
