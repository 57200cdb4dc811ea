/*
 * Provides an uppercase investor-code picker built on a DevExpress LookUpEdit, whose rows come
 * from CacheManager's investor lists. BindControl must run before use: it reads the CacheManager
 * flags for the investor cache, local cache and search-by-name-or-ID, and from them sets the popup
 * column, data source, display and value members and length limits. When the local cache is on, an
 * extra Plus/OK button switches the popup between the cached list and the full investor list.
 * Typed codes that are not in the list go through ProcessNewValue, are checked, added to
 * CacheManager's dictionaries and binding lists, and may be passed to
 * CacheManager.NewInvestorRequest. Each edit value change raises InvestorSelected with the
 * selected row, runs the same cache-adding logic used on leave, and updates the retained account
 * code.
 */
namespace FenbeNor.Strategy.BaseControls
{
    #region Using Directives

    using FenbeNor.BaseControls;
    using DevExpress.XtraEditors.Controls;
    using System.Windows.Forms;
    using FenbeNor.CacheManager;
    using System;
    using System.Drawing;
    using System.Threading;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Drawing;
    using System.ComponentModel;
    using DevExpress.XtraEditors.Repository;
    using FenbeNor.ObjectFactory;
    using FenbeNor.BaseControls.Controls;

    #endregion

    /// <summary>
    /// e1 is the selected EQInvesterDetails row, or null when the value has no row in the list.
    /// </summary>
    public delegate void InvestorEditValueChanged(object sender, EventArgs e, EQInvesterDetails e1);

    /// <summary>
    /// Uses LookUpEdit for displaying Combo
    /// </summary>
    [ToolboxItem(true), ToolboxBitmap(typeof(ComboBoxEdit))]
    public class TxInvestorCombo:LookUpEdit
    {
        /// <summary>
        /// Maximum investor code length: the MaxLength when the investor cache is off, and the
        /// longest code IsInvestorValid accepts when it is on.
        /// </summary>
        private const int INV_CODE_LENGTH = 12;
        private IContainer components;
        /// <summary>
        /// Backing delegate for InvestorSelected; OnEditValueChanged invokes it only when it is
        /// non-null.
        /// </summary>
        private InvestorEditValueChanged m_InvestorSelected;
        /// <summary>
        /// Row captured by the last OnEditValueChanged (null if the value had no row); SelectedItem
        /// reads and writes it directly.
        /// </summary>
        EQInvesterDetails m_ObjParam;
        /// <summary>
        /// Gates both hooking the ProcessNewValue handler and sending NewValueRequest calls.
        /// </summary>
        bool m_IsAllowNewInvestor = false;
        /// <summary>
        /// When true, BindControl does not restore CacheManager's retained account code into this
        /// control.
        /// </summary>
        public bool OverrideRetainUserCode = false;
        /// <summary>
        /// When true, BindControl does not restore the retained office code into this control.
        /// </summary>
        public bool OverrideRetainOfficeCode = false;

        #region Event Declaration

        /// <summary>
        /// Handlers are added and removed without a lock, using an Interlocked compare-and-swap
        /// loop on m_InvestorSelected.
        /// </summary>
        public event InvestorEditValueChanged InvestorSelected
        {
            add
            {
                InvestorEditValueChanged expectedHandlers;
                InvestorEditValueChanged currentHandlers = m_InvestorSelected;

                // Combine builds a new delegate from the snapshot, and CompareExchange installs it
                // only if the field still holds that snapshot. If another thread changed the field
                // in between, the newer value is returned and the loop recombines from it, so no
                // concurrent add is lost.
                do
                {
                    expectedHandlers = currentHandlers;
                    InvestorEditValueChanged newHandlers = (InvestorEditValueChanged)Delegate.Combine(expectedHandlers, value);
                    currentHandlers = Interlocked.CompareExchange(ref m_InvestorSelected, newHandlers, expectedHandlers);

                } while ((object)currentHandlers != (object)expectedHandlers);
            }
            // Same retry loop as add. When the last handler is removed, Delegate.Remove yields
            // null, and OnEditValueChanged's null check then skips raising the event.
            remove
            {
                InvestorEditValueChanged expectedHandlers;
                InvestorEditValueChanged currentHandlers = m_InvestorSelected;
                do
                {
                    expectedHandlers = currentHandlers;
                    InvestorEditValueChanged newHandlers =
                        (InvestorEditValueChanged)Delegate.Remove(expectedHandlers, value);
                    currentHandlers = Interlocked.CompareExchange(ref m_InvestorSelected, newHandlers, expectedHandlers);

                } while ((object)currentHandlers != (object)expectedHandlers);
            }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public TxInvestorCombo()
        {
            // Starts with no value and empty null text, and forces typed characters to uppercase.
            this.EditValue = null;
            this.Properties.NullText = "";
            this.Properties.CharacterCasing = CharacterCasing.Upper;

            // Everything below touches CacheManager, so it is skipped in the designer.
            if (!this.IsDesignMode)
            {
                // Without the investor cache, the regex mask allows only ASCII letters and digits
                // as the user types. The mask is not used to format the displayed value.
                if (!CacheManager.IsInvestorCacheEnabled)
                {
                    this.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                    this.Properties.Mask.EditMask = "[a-zA-Z0-9]*";
                    this.Properties.Mask.UseMaskAsDisplayFormat = false;
                }

                // An empty context menu is assigned, so right-clicking offers no commands.
                this.Properties.ContextMenu = new ContextMenu();
                // m_IsAllowNewInvestor is still false at this point, so this hooks nothing. The
                // handler is attached only after AllowNewInvestor is set true, or when BindControl
                // runs with it true.
                RegisterNewValueProcess();
            }
        }
        #endregion

        #region Properties

        public bool AllowNewInvestor
        {
            get
            {
                return m_IsAllowNewInvestor;
            }
            set
            {
                // The field is set first so that RegisterNewValueProcess sees the new value. Its
                // remove-then-add keeps a single subscription no matter how often the property is
                // set.
                m_IsAllowNewInvestor = value;
                RegisterNewValueProcess();
            }
        }

        public bool IsControlCreated = false;
        /// <summary>
        /// Prevents CreateEditorButton from adding a second Plus button; RemoveEditorButton clears
        /// it.
        /// </summary>
        public bool IsEditorButtonCreated = false;

        /// <summary>
        /// Binds the Data for the Lookup Edit
        /// </summary>
        public void BindControl()
        {
            // Call this after CacheManager's investor data and settings are loaded. It is safe to
            // call again: columns are cleared, the ListChanged subscription is de-duplicated and
            // the handler registration is re-run.
            try
            {
                if (!this.IsDesignMode)
                {
                    // Resolves the mode. With the cache on and a non-investor user,
                    // LocalInvestorCache decides whether the extra button exists. Investor logins
                    // and cache-off setups instead write false into both shared settings, so the
                    // rest of this method, and anything else reading ApplicationSettings, sees
                    // both off.
                    if (CacheManager.IsInvestorCacheEnabled)
                    {
                        if (!CacheManager.IsInvestor)
                        {
                            if (CacheManager.ApplicationSettings.LocalInvestorCache)
                            {
                                CreateEditorButton();
                            }
                            else
                            {
                                RemoveEditorButton();
                            }
                        }
                        else
                        {
                            CacheManager.ApplicationSettings.SearchByNameOrID = false;
                            CacheManager.ApplicationSettings.LocalInvestorCache = false;
                            RemoveEditorButton();
                        }
                    }
                    else
                    {
                        CacheManager.ApplicationSettings.SearchByNameOrID = false;
                        CacheManager.ApplicationSettings.LocalInvestorCache = false;
                    }

                    // The popup shows a single column captioned "Name": UserID in
                    // search-by-name-or-ID mode, otherwise UserCode.
                    this.Properties.Columns.Clear();
                    LookUpColumnInfo lookupColumn;

                    if (CacheManager.ApplicationSettings.SearchByNameOrID)
                    {
                        lookupColumn = new LookUpColumnInfo("UserID", "Name");
                    }
                    else
                    {
                        lookupColumn = new LookUpColumnInfo("UserCode", "Name");
                    }

                    this.Properties.Columns.Add(lookupColumn);

                    // Keep Monitoring the Changes to the Investor List
                    CacheManager.InvestorDetailsBinding.ListChanged -= new ListChangedEventHandler(InvestorDetailsBinding_ListChanged);
                    // Removing before adding leaves exactly one subscription per control, even
                    // across repeated BindControl calls; Dispose removes it.
                    CacheManager.InvestorDetailsBinding.ListChanged += new ListChangedEventHandler(InvestorDetailsBinding_ListChanged);

                    // Bind the Source
                    if (CacheManager.ApplicationSettings.LocalInvestorCache)
                    {
                        this.Properties.DataSource = CacheManager.InvestorDetailsCachedBinding;
                    }
                    else
                    {
                        this.Properties.DataSource = CacheManager.InvestorDetailsBinding;
                    }

                    // ValueMember is always UserCode, so EditValue always holds a code. In search
                    // mode a row with UserCode X and UserID Y shows Y as text while EditValue is
                    // X.
                    if (CacheManager.ApplicationSettings.SearchByNameOrID)
                    {
                        this.Properties.DisplayMember = "UserID";
                        this.Properties.ValueMember = "UserCode";
                    }
                    else
                    {
                        this.Properties.DisplayMember = "UserCode";
                        this.Properties.ValueMember = "UserCode";
                    }

                    // The popup is sized to its content, shows no header or footer, and
                    // auto-searches on column 0, which is the only column. ForceInitialize applies
                    // these settings now rather than later.
                    this.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                    this.Properties.PopupFormMinSize = new Size(10, 10);
                    this.Properties.PopupWidth = 0;
                    this.Properties.ShowFooter = false;
                    this.Properties.ShowHeader = false;
                    this.Properties.AutoSearchColumnIndex = 0;
                    this.Properties.TextEditStyle = TextEditStyles.Standard;
                    this.Properties.ForceInitialize();
                    // With the cache on the editor accepts up to 15 characters. IsInvestorValid
                    // still rejects anything over 12, so a typed 13-character code is refused with
                    // a message.
                    if (CacheManager.IsInvestorCacheEnabled)
                    {
                        this.Properties.MaxLength = 15;
                    }
                    else
                    {
                        this.Properties.MaxLength = INV_CODE_LENGTH;
                    }
                    // Hooks ProcessNewValue if AllowNewInvestor was set true before binding.
                    RegisterNewValueProcess();

                    // An investor login is pinned to its own code and the control is disabled.
                    if (CacheManager.IsInvestor)
                    {
                        if (CacheManager.InvestorDetails.ContainsKey(CacheManager.UserContext.UserCode))
                        {
                            this.EditValue = CacheManager.UserContext.UserCode;
                        }
                        else
                        {
                            // If the own code is missing, a stub row holding only UserCode is
                            // added to the dictionary and the binding list so the lookup can show
                            // it. Adding to InvestorDetailsBinding fires ListChanged, which
                            // rebinds the full list.
                            EQInvesterDetails objInvestor = new EQInvesterDetails();
                            objInvestor.UserCode = CacheManager.UserContext.UserCode;
                            CacheManager.InvestorDetails.Add(objInvestor.UserCode, objInvestor);
                            CacheManager.InvestorDetailsBinding.Add(objInvestor);
                            this.EditValue = objInvestor.UserCode;
                            objInvestor = null;
                        }

                        this.Enabled = false;
                    }

                    // Restores the retained account code. OnEditValueChanged is then called
                    // directly so subscribers receive the restored row.
                    if (!CacheManager.IsInvestor && !OverrideRetainUserCode)
                    {
                        if (CacheManager.ApplicationSettings.RetainInformation.RetainAccountCode && CacheManager.RetainedUser != null)
                        {
                            this.EditValue = CacheManager.RetainedUser.UserCode;
                            OnEditValueChanged();
                        }
                    }
                    
                    // This runs after the account-code restore, so when both retain flags are on,
                    // the office code replaces the account code just set.
                    if(!CacheManager.IsInvestor  && !OverrideRetainOfficeCode)
                    {
                        if (CacheManager.ApplicationSettings.RetainInformation.RetainOfficeCode)
                        {
                            this.EditValue = CacheManager.ApplicationSettings.RetainInformation.OfficeCode;
                        }
                    }
                }
            }
            catch (Exception onLeaveEx)
            {
                throw onLeaveEx;
            }
        }

        /// <summary>
        /// Acts only in local-cache mode. The Plus button is added once; Width -1 lets both buttons
        /// size automatically.
        /// </summary>
        public void CreateEditorButton()
        {
            if (CacheManager.IsInvestorCacheEnabled && CacheManager.ApplicationSettings.LocalInvestorCache)
            {
                if (!IsEditorButtonCreated)
                {
                    EditorButton button = new EditorButton(ButtonPredefines.Plus);
                    button.Width = -1;
                    button.ToolTip = "Click here to show the investor list";
                    this.Properties.Buttons[0].Width = -1;
                    this.Properties.Buttons.Add(button);
                    IsEditorButtonCreated = true;
                }

                // Binds the cached list only while a Plus button exists. After a click turns it
                // into OK, no Plus is found and the current (full) list stays bound.
                if (this.Properties.Buttons.Count > 1)
                {
                    for (int count = 0; count < this.Properties.Buttons.Count; count++)
                    {
                        if (this.Properties.Buttons[count].Kind == ButtonPredefines.Plus)
                        {
                            this.Properties.DataSource = CacheManager.InvestorDetailsCachedBinding;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Acts only when the cache is on, local caching is off and extra buttons exist. Every
        /// non-Combo button is removed, the full list is bound and the created flag is reset.
        /// OnGotFocus and OnLeave call this before CreateEditorButton, so each time the buttons are
        /// brought back in line with the current setting.
        /// </summary>
        public void RemoveEditorButton()
        {
            if (CacheManager.IsInvestorCacheEnabled && !CacheManager.ApplicationSettings.LocalInvestorCache && this.Properties.Buttons.Count > 1)
            {
                for (int count = 0; count < this.Properties.Buttons.Count; count++)
                {
                    if (this.Properties.Buttons[count].Kind != ButtonPredefines.Combo)
                    {
                        this.Properties.Buttons.RemoveAt(count);
                    }
                }
                OnDemandBind();
                IsEditorButtonCreated = false;
            }
        }

        /// <summary>
        /// Binds the full investor list; BindControl, RemoveEditorButton and a Plus click all use
        /// it.
        /// </summary>
        public void OnDemandBind()
        {
            try
            {
                this.Properties.DataSource = CacheManager.InvestorDetailsBinding;
            }
            catch (Exception onDemandBindEx)
            {
                throw onDemandBindEx;
            }
        }

        /// <summary>
        /// Binding List for Investor Master and the Cache
        /// </summary>
        private void InvestorDetailsBinding_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Whenever the full list changes and the cache is on, the full list is rebound. This
            // also replaces the cached list if that was bound. Any exception here is swallowed.
            try
            {
                if (CacheManager.IsInvestorCacheEnabled)
                {
                    this.Properties.DataSource = CacheManager.InvestorDetailsBinding;
                }
            }
            catch { }
        }

        /// <summary>
        /// Steps in order: capture the selected row (null if the value has no row), raise
        /// InvestorSelected, run OnLeaveNewValue, update the retained account code, then call base.
        /// </summary>
        protected override void OnEditValueChanged()
        {
            try
            {
                m_ObjParam = (EQInvesterDetails)this.GetSelectedDataRow();

                if (m_InvestorSelected != null)
                {
                    m_InvestorSelected(this, new EventArgs(), m_ObjParam);
                }

                // OnLeaveNewValue runs only for non-blank value and text, and not when the last
                // key value from OnKeyDown was 38 or 40.
                if (this.EditValue != null && this.EditValue.ToString().Trim() != string.Empty &&
                    this.Text.Trim() != string.Empty && intKeyValue !=38 && intKeyValue!=40)
                {
                    OnLeaveNewValue();
                }

                if (this.Text.Trim() != null)
                {
                    // CacheManager.RetainedUser is dereferenced here and must be non-null when
                    // account-code retention is on.
                    if (CacheManager.ApplicationSettings.RetainInformation.RetainAccountCode && !CacheManager.IsInvestor && this.EditValue != null)
                    {
                        CacheManager.RetainedUser.UserCode = this.EditValue.ToString();
                    }
                }

                // All exceptions in this method are swallowed. If an earlier step throws,
                // base.OnEditValueChanged does not run for that change.
                base.OnEditValueChanged();
            }
            catch{}
        }

        /// <summary>
        /// Calls Remove then Create to bring the extra button in line with the current settings
        /// before focus handling continues.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            if (!this.IsDesignMode)
            {
                RemoveEditorButton();
                CreateEditorButton();

                base.OnGotFocus(e);

                // When the text equals the retained office code, the caret is placed after it
                // instead of selecting it, so typing extends the code rather than replacing it.
                if (CacheManager.ApplicationSettings.RetainInformation.RetainOfficeCode)
                {
                    if (Text == CacheManager.ApplicationSettings.RetainInformation.OfficeCode)
                    {
                        Select(Text.Length, 0);
                    }
                    else
                    {
                        SelectAll();
                    }
                }
                else
                {
                    SelectAll();
                }
            }
        }

        /// <summary>
        /// The cache-adding logic runs on leave before the base leave handling, even if the value
        /// did not change.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            if (!this.IsDesignMode)
            {
                RemoveEditorButton();
                CreateEditorButton();

                OnLeaveNewValue();
                base.OnLeave(e);
            }
        }

        /// <summary>
        /// Adds the selected investor to the caches or requests its details, depending on the mode.
        /// </summary>
        private void OnLeaveNewValue()
        {
            try
            {
                if (!this.IsDesignMode)
                {
                    // Cache on and searching by code. In local mode, a copy holding the selected
                    // row's UserCode and UserID becomes LastAddedUser. A code found in the master
                    // dictionary but not in the cached set is added to the cached list and
                    // dictionary, persisted through InsertInvestorCache, and the cached list is
                    // rebound.
                    if (CacheManager.IsInvestorCacheEnabled && !CacheManager.ApplicationSettings.SearchByNameOrID)
                    {
                        if (CacheManager.ApplicationSettings.LocalInvestorCache)
                        {
                            if (SelectedItem != null)
                            {
                                EQInvesterDetails objInvestor = new EQInvesterDetails();
                                objInvestor.UserCode = SelectedItem.UserCode;
                                objInvestor.UserID = SelectedItem.UserID;
                                CacheManager.LastAddedUser = new EQInvesterDetails();
                                CacheManager.LastAddedUser = objInvestor;

                                if (CacheManager.InvestorDetails.ContainsKey(CacheManager.LastAddedUser.UserCode))
                                {
                                    if (!CacheManager.InvestorCachedDetails.ContainsKey(CacheManager.LastAddedUser.UserCode))
                                    {
                                        CacheManager.InvestorDetailsCachedBinding.Add(CacheManager.LastAddedUser);
                                        CacheManager.InvestorCachedDetails.Add(objInvestor.UserCode, objInvestor);
                                        CacheManager.InsertInvestorCache(objInvestor);
                                        this.Properties.DataSource = CacheManager.InvestorDetailsCachedBinding;
                                    }
                                }
                                else
                                {
                                    // A code missing from the master dictionary is requested by
                                    // its UserID, and only if that UserID is non-empty.
                                    if (!string.IsNullOrEmpty(objInvestor.UserID))
                                    {
                                        NewValueRequest(objInvestor.UserID);
                                    }
                                }
                            }

                            // Runs in local mode whether or not a row is selected, turning an OK
                            // button back into Plus.
                            SetButtonKindToPlus();
                        }
                    }
                    else
                    {
                        // Cache off, or searching by name or ID: a selected row whose non-empty
                        // UserCode is not in InvestorDetails is requested by that code.
                        if (SelectedItem != null)
                        {
                            if (!string.IsNullOrEmpty(SelectedItem.UserCode))
                            {
                                if (!CacheManager.InvestorDetails.ContainsKey(SelectedItem.UserCode))
                                {
                                    EQInvesterDetails objInvestor = new EQInvesterDetails();
                                    objInvestor.UserCode = SelectedItem.UserCode;
                                    objInvestor.UserID = SelectedItem.UserID;
                                    CacheManager.LastAddedUser = new EQInvesterDetails();
                                    CacheManager.LastAddedUser = objInvestor;

                                    if (!string.IsNullOrEmpty(objInvestor.UserCode))
                                    {
                                        NewValueRequest(objInvestor.UserCode);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception onLeaveEx)
            {
                throw onLeaveEx;
            }
        }

        /// <summary>
        /// Requests the details of a new investor by its SearchID
        /// </summary>
        /// <param name="SearchID"></param>
        private void NewValueRequest(string SearchID = "")
        {
            if (m_IsAllowNewInvestor)
            {
                if (!String.IsNullOrEmpty(SearchID.Trim()))
                {
                    CacheManager.NewInvestorRequest(SearchID.Trim().ToUpper(), "CSE", "5");
                }
                else
                {
                    if (!String.IsNullOrEmpty(this.Text.Trim()))
                    {
                        CacheManager.NewInvestorRequest(this.Text.Trim().ToUpper(), "CSE", "5");
                    }
                }
            }
        }

        /// <summary>
        /// Selected investor details
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public EQInvesterDetails SelectedItem
        {
            // Returns the row captured at the last edit value change; it is not re-read from the
            // list.
            get
            {
                return m_ObjParam;
            }
            set
            {
                // A non-null row also sets EditValue to its uppercased UserCode, which must not be
                // null. Setting null clears the stored row and leaves EditValue as it is.
                m_ObjParam = value;

                if (m_ObjParam != null)
                {
                    this.EditValue = m_ObjParam.UserCode.ToUpper();
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Exact key combinations; Ctrl+Shift+C, for example, is a different keyData and is not
        /// matched.
        /// </summary>
        private const Keys CopyKeys = Keys.C | Keys.Control;
        private const Keys PasteKeys = Keys.V | Keys.Control;



        /// <summary>
        /// Returning true consumes Ctrl+C and Ctrl+V before the editor sees them. All other keys go
        /// to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if(keyData == CopyKeys || keyData == PasteKeys)
            {
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Removing before adding avoids a double subscription. When AllowNewInvestor is false
        /// nothing is unhooked, so an existing handler stays attached.
        /// </summary>
        private void RegisterNewValueProcess()
        {
            if (m_IsAllowNewInvestor)
            {
                this.ProcessNewValue -= new ProcessNewValueEventHandler(InvertorCombo_ProcessNewValue);
                this.ProcessNewValue += new ProcessNewValueEventHandler(InvertorCombo_ProcessNewValue);
            }
        }

        /// <summary>
        /// Builds a row with UserCode set to InvId, and also UserID in search mode. The row is
        /// added to the master dictionary and binding list if absent, and with the cache on also to
        /// the cached set and persisted. LastAddedUser changes only when a row was actually added.
        /// InvId must not be null, because Trim is called on it.
        /// </summary>
        private void AddInvestor(string InvId)
        {
            if (!String.IsNullOrEmpty(InvId.Trim()))
            {
                EQInvesterDetails objInvestor = new EQInvesterDetails();
                objInvestor.UserCode = InvId;

                if (CacheManager.ApplicationSettings.SearchByNameOrID)
                {
                    objInvestor.UserID = InvId;
                }

                if (!CacheManager.InvestorDetails.ContainsKey(objInvestor.UserCode))
                {
                    CacheManager.InvestorDetails.Add(objInvestor.UserCode, objInvestor);
                    CacheManager.InvestorDetailsBinding.Add(objInvestor);
                    CacheManager.LastAddedUser = objInvestor;
                }

                if (CacheManager.IsInvestorCacheEnabled)
                {
                    if (!CacheManager.InvestorCachedDetails.ContainsKey(objInvestor.UserCode))
                    {
                        CacheManager.InvestorDetailsCachedBinding.Add(objInvestor);
                        CacheManager.InvestorCachedDetails.Add(objInvestor.UserCode, objInvestor);
                        CacheManager.InsertInvestorCache(objInvestor);
                        CacheManager.LastAddedUser = objInvestor;
                    }

                    if (CacheManager.ApplicationSettings.LocalInvestorCache)
                    {
                        // In local mode the cached list is rebound so the new row appears in the
                        // popup.
                        this.Properties.DataSource = CacheManager.InvestorDetailsCachedBinding;
                    }
                }
            }
        }

        /// <summary>
        /// LookUpEdit raises ProcessNewValue for typed text that has no row in the list. The text
        /// is trimmed and uppercased. e.Handled is set to true on every normal exit, including when
        /// the value is rejected.
        /// </summary>
        private void InvertorCombo_ProcessNewValue(object sender, ProcessNewValueEventArgs e)
        {
            try
            {
                string strID = e.DisplayValue.ToString().ToUpper().Trim();
                if (!String.IsNullOrEmpty(strID))
                {

                    if (CacheManager.IsInvestorCacheEnabled)
                    {
                        // In name/ID mode, text that already matches a master key is selected by
                        // IsInInvestorMaster and goes no further. Otherwise it must pass
                        // IsInvestorValid.
                        if (CacheManager.ApplicationSettings.SearchByNameOrID) // Search By Name
                        {
                            if (IsInInvestorMaster(strID))
                            {
                                e.Handled = true;
                                return;
                            }

                            if (!IsInvestorValid(strID))
                            {
                                e.Handled = true;
                                return;
                            }
                        }
                        else
                        {
                            if (!IsInvestorValid(strID))
                            {
                                e.Handled = true;
                                return;
                            }
                        }

                        // Valid text is added to the lists first and then requested, for example
                        // "AB12" is added and then sent as "AB12".
                        AddInvestor(strID);

                        if (CacheManager.IsInvestorCacheEnabled)
                        {
                            NewValueRequest(strID);
                        }
                    }
                    else
                    {
                        // With the cache off there is no validation: the text is added and
                        // requested as typed (uppercased and trimmed).
                        AddInvestor(e.DisplayValue.ToString().ToUpper().Trim());
                        NewValueRequest(e.DisplayValue.ToString().ToUpper().Trim());
                    }
                }

                e.Handled = true;
            }
            catch (Exception NewValueEx)
            {
                throw NewValueEx;
            }
        }

        /// <summary>
        /// Looks the text up as a key of InvestorDetails, which the Add calls above key by
        /// UserCode. In local mode a found row is copied into the cache and persisted, and the
        /// cached list is bound. In search mode the text is set to the row's UserID and EditValue
        /// to its UserCode. Returns true only when the key exists.
        /// </summary>
        private bool IsInInvestorMaster(string strInvestorName)
        {
            bool isFoundFree = false;

            if (CacheManager.InvestorDetails.ContainsKey(strInvestorName))
            {
                EQInvesterDetails objInvestor = (EQInvesterDetails)CacheManager.InvestorDetails[strInvestorName];


                if (CacheManager.ApplicationSettings.LocalInvestorCache)
                {
                    if (!CacheManager.InvestorCachedDetails.ContainsKey(strInvestorName))
                    {
                        CacheManager.InvestorDetailsCachedBinding.Add(objInvestor);
                        CacheManager.InvestorCachedDetails.Add(objInvestor.UserCode, objInvestor);
                        CacheManager.InsertInvestorCache(objInvestor);
                        SetButtonKindToPlus();
                        this.Properties.DataSource = CacheManager.InvestorDetailsCachedBinding;
                    }
                }

                if (CacheManager.ApplicationSettings.SearchByNameOrID)
                {
                    this.Text = string.Empty;
                    this.Text = objInvestor.UserID;
                    this.EditValue = objInvestor.UserCode;
                }

                isFoundFree = true;

            }

            return isFoundFree;
        }

        /// <summary>
        /// A code is valid when it has at most 12 characters and at least one digit. "AB12" passes;
        /// "ABCD" fails for having no digit; a 13-character code fails on length. A failure shows a
        /// message box and turns an OK button back into Plus.
        /// </summary>
        private bool IsInvestorValid(string strInvestorName)
        {
            bool isInvestorValid = false;

            if (strInvestorName.Length > INV_CODE_LENGTH || !StringContainsNumber(strInvestorName))
            {
                XtraMessageBox.Show("Invalid Investor ID", "Investor ID", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                SetButtonKindToPlus();
                isInvestorValid = false;
            }
            else
            {
                isInvestorValid = true;
            }

            return isInvestorValid;
        }

        private bool m_EnableAutoFocus = true;

        /// <summary>
        /// When true, pressing Enter moves focus to the next control, as done in OnKeyDown.
        /// </summary>
        public bool EnableAutoFocus
        {
            get { return m_EnableAutoFocus; }
            set { m_EnableAutoFocus = value; }
        }

        /// <summary>
        /// Last key value pressed, recorded in OnKeyDown and compared against 38 and 40 in
        /// OnEditValueChanged.
        /// </summary>
        private int intKeyValue;
        /// <summary>
        /// Focus moves only when the parent's exact runtime type is one of the four listed.
        /// GetType().Equals does not match subclasses, so a parent derived from XtraForm is not
        /// handled. Any exception, including one from a null Parent, is swallowed.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                if (!IsDesignMode)
                {
                    intKeyValue = e.KeyValue;
                    base.OnKeyDown(e);

                    if (e.KeyCode == Keys.Enter)
                    {
                        if (m_EnableAutoFocus)
                        {
                            if (Parent.GetType().Equals(typeof(TxLayoutControl)))
                            {
                                (Parent as TxLayoutControl).SelectNextControl((Parent as TxLayoutControl).ActiveControl,
                                                       true, true, true, true);
                            }
                            else if (Parent.GetType().Equals(typeof(DevExpress.XtraBars.Docking.DockPanel)))
                            {
                                (Parent as DevExpress.XtraBars.Docking.DockPanel).SelectNextControl((Parent as DevExpress.XtraBars.Docking.DockPanel).ActiveControl,
                                                       true, true, true, true);
                            }
                            else if (Parent.GetType().Equals(typeof(DevExpress.XtraEditors.XtraForm)))
                            {
                                (Parent as DevExpress.XtraEditors.XtraForm).SelectNextControl((Parent as DevExpress.XtraEditors.XtraForm).ActiveControl,
                                                       true, true, true, true);
                            }
                            else if (Parent.GetType().Equals(typeof(DevExpress.XtraEditors.XtraUserControl)))
                            {
                                (Parent as DevExpress.XtraEditors.XtraUserControl).SelectNextControl((Parent as DevExpress.XtraEditors.XtraUserControl).ActiveControl,
                                                       true, true, true, true);
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Pressing Escape does not close the popup: ProcessPopupAutoSearchValue is called and the
        /// base close is skipped. Other close modes close normally, and nothing happens if the
        /// popup is not open.
        /// </summary>
        protected override void DoClosePopup(PopupCloseMode closeMode)
        {
            if (!IsPopupOpen)
            {
                return;
            }
            if (closeMode == PopupCloseMode.Escape)
            {
                ProcessPopupAutoSearchValue();
                return;
            }
            base.DoClosePopup(closeMode);
        }

        private bool IsButtonsKindOK()
        {
            bool isButton = false;

            if (this.Properties.Buttons.Count > 1)
            {
                for (int count = 0; count < this.Properties.Buttons.Count; count++)
                {
                    if (this.Properties.Buttons[count].Kind == ButtonPredefines.OK)
                    {
                        isButton = true;
                        break;
                    }
                }
            }

            return isButton;
        }

        private bool IsButtonsKindPlus()
        {
            bool isButton = false;

            if (this.Properties.Buttons.Count > 1)
            {
                for (int count = 0; count < this.Properties.Buttons.Count; count++)
                {
                    if (this.Properties.Buttons[count].Kind == ButtonPredefines.Plus)
                    {
                        isButton = true;
                        break;
                    }
                }
            }

            return isButton;
        }

        /// <summary>
        /// Turns every OK button back into Plus. With one button or none, nothing changes.
        /// </summary>
        private void SetButtonKindToPlus()
        {
            if (this.Properties.Buttons.Count > 1)
            {
                for (int count = 0; count < this.Properties.Buttons.Count; count++)
                {
                    if (this.Properties.Buttons[count].Kind == ButtonPredefines.OK)
                    {
                        this.Properties.Buttons[count].Kind = ButtonPredefines.Plus;
                    }
                }
            }
        }
        /// <summary>
        /// Acts only when the investor cache is on, and only for Plus and OK buttons.
        /// </summary>
        protected override void OnClickButton(EditorButtonObjectInfoArgs buttonInfo)
        {
            try
            {
                if (CacheManager.IsInvestorCacheEnabled)
                {
                    // Plus becomes OK and the full list is bound, so any investor can be picked.
                    if (buttonInfo.Button.Kind == ButtonPredefines.Plus)
                    {
                        this.Properties.TextEditStyle = TextEditStyles.Standard;

                        buttonInfo.Button.Kind = ButtonPredefines.OK;
                        buttonInfo.Button.ToolTip = "Click here to save the investor cache";
                        OnDemandBind();
                    }
                    else if (buttonInfo.Button.Kind == ButtonPredefines.OK)
                    {
                        buttonInfo.Button.Kind = ButtonPredefines.Plus;
                        buttonInfo.Button.ToolTip = "Click here to show the investor list";
                        this.Properties.DataSource = CacheManager.InvestorDetailsCachedBinding;

                        if (this.EditValue != null && SelectedItem != null)
                        {
                            EQInvesterDetails objInvestor = new EQInvesterDetails();
                            objInvestor.UserCode = SelectedItem.UserCode;
                            objInvestor.UserID = SelectedItem.UserID;
                            CacheManager.LastAddedUser = new EQInvesterDetails();
                            CacheManager.LastAddedUser = objInvestor;

                            if (!CacheManager.InvestorCachedDetails.ContainsKey(CacheManager.LastAddedUser.UserCode))
                            {
                                CacheManager.InvestorDetailsCachedBinding.Add(CacheManager.LastAddedUser);
                                CacheManager.InvestorCachedDetails.Add(objInvestor.UserCode, objInvestor);
                                CacheManager.InsertInvestorCache(objInvestor);
                            }

                            this.Properties.DataSource = CacheManager.InvestorDetailsCachedBinding;
                            buttonInfo.Button.Kind = ButtonPredefines.Plus;
                        }
                    }
                }
            }
            catch (Exception clickButtonEx)
            {
                throw clickButtonEx;
            }
            
            // The base click runs after this handling for every button, so the Combo button still
            // opens the popup. It is skipped if the handling above throws.
            base.OnClickButton(buttonInfo);
        }
        #region String Functions

        /// <summary>
        /// Returns true at the first character Char.IsNumber accepts, which includes non-ASCII
        /// numerals. An empty string returns false.
        /// </summary>
        private bool StringContainsNumber(string strVal)
        {
            bool isIncludes = false;

            foreach (char chVal in strVal)
            {
                if (Char.IsNumber(chVal))
                {
                    isIncludes = true;
                    break;
                }
            }

            return isIncludes;
        }

        #endregion
 
        #region Dispose resources

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The shared CacheManager binding list would otherwise keep a reference to this
            // control and keep calling its handler after disposal.
            if (disposing && !this.IsDesignMode)
            {
                CacheManager.InvestorDetailsBinding.ListChanged -= new ListChangedEventHandler(InvestorDetailsBinding_ListChanged);
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }

        #endregion

        #endregion
    }
}
