/*
 * A DevExpress grid lookup editor for picking an investor code from the investor lists held in
 * CacheManager. Typed codes that are not in the list can be added as new entries. BindControl
 * chooses the data source and builds the ID and name columns. It also sets the length limit, wires
 * the new-value and filter handlers, and pre-selects a code from the user context or from retained
 * settings. When typed text is not in the list, the new-value handler first looks it up in the
 * shared InvestorDetails dictionary. If that fails, it checks length and digits, adds a
 * placeholder entry and asks CacheManager for details. The repository item class registers the
 * custom editor name so the editor and its properties object pair up, and the popup form class
 * sizes itself from PopupFormHeight.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Popup;
using System.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Registrator;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.ViewInfo;
using System.ComponentModel;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;

namespace FenbeNor.BaseControls.Controls
{
    /// <summary>
    /// These attributes make the editor appear in the designer toolbox under the display name, with
    /// the GridLookUpEdit icon.
    /// </summary>
    [ToolboxItem(true), ToolboxBitmap(typeof(GridLookUpEdit)), Description("Custom toolbox item from package FenbeNor.BaseControls"), DisplayName("Tx InvestorCombo Extended")]
    public class TxInvestorComboEx : GridLookUpEdit
    {
        /// <summary>
        /// Registers the custom editor name before any instance exists, so the properties object
        /// the base creates for EditorTypeName is a TxRepositoryItemGridLookUpEditEx; otherwise the
        /// Properties getter's cast would give null.
        /// </summary>
        static TxInvestorComboEx()
        {
            TxRepositoryItemGridLookUpEditEx.RegisterCustomGridLookUpEdit();
        }

        /// <summary>
        /// Written only by the SelectedItem setter; the SelectedItem getter reads the selected grid
        /// row instead of this field.
        /// </summary>
        EQInvesterDetails m_ObjParam;
        //Bool to allow add new investor
        bool m_IsAllowNewInvestor = false;
        //bool to enabled focus event 
        bool m_EnableAutoFocus = true;
        //Action object for open form  etc from this control object
        CommandButton _actionObject;

        /// <summary>
        /// When true, BindControl skips restoring the retained account code for non-investor
        /// logins.
        /// </summary>
        public bool OverrideRetainUserCode = false;
        /// <summary>
        /// When true, BindControl skips adding and selecting the retained office code.
        /// </summary>
        public bool OverrideRetainOfficeCode = false;
        /// <summary>
        /// When true, QueryPopUp widens the popup's minimum width to the editor's current width.
        /// </summary>
        public bool EnableAutoPopupWidth = true;

        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public TxInvestorComboEx()
        {

            EditValue = null;
            // An empty NullText makes a null EditValue show as a blank box.
            Properties.NullText = "";
            // Upper casing matches the ToUpper applied to typed values before they are used as
            // cache keys.
            Properties.CharacterCasing = CharacterCasing.Upper;
            // Runtime-only wiring that reads CacheManager is skipped in the designer.
            if (!this.IsDesignMode)
            {
                
                Properties.ContextMenu = new ContextMenu();
                // At construction m_IsAllowNewInvestor is still false, so this subscribes nothing;
                // the handler is attached later by the AllowNewInvestor setter or by BindControl.
                RegisterNewValueProcess();
                RegisterAutoCompleteMode();
                // Takes the global default, which SendUserNameRequest can later override for this
                // instance.
                _sendUserNameRequest = CacheManager.CacheManager.InvestorComboSendUserNameRequest;
                QueryPopUp += new System.ComponentModel.CancelEventHandler(TxInvestorComboEx_QueryPopUp);
                
            }
        }

        /// <summary>
        /// Runs before each popup opens; any exception is swallowed so the popup still opens.
        /// </summary>
        void TxInvestorComboEx_QueryPopUp(object sender, CancelEventArgs e)
        {
            try
            {
                if (EnableAutoPopupWidth)
                {
                    GridLookUpEdit objEdit = (GridLookUpEdit)sender;
                    // Keeps the current minimum height and sets only the width, so an editor 180
                    // pixels wide gets a popup at least 180 pixels wide.
                    objEdit.Properties.PopupFormMinSize = new Size(objEdit.Width, objEdit.Properties.PopupFormMinSize.Height);
                }
                // The UserCode column exists only after BindControl adds it; until then the lookup
                // by field name gives null.
                if (this.Properties.View.Columns["UserCode"] != null)
                {
                    // Sets the ID column's minimum width to its best-fit width so investor IDs are
                    // not cut off in the popup.
                    this.Properties.View.Columns["UserCode"].MinWidth = this.Properties.View.CalcColumnBestWidth(this.Properties.View.Columns["UserCode"]);
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Hides the base Properties with the custom type; it gives null if the registration in the
        /// static constructor has not taken effect.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new TxRepositoryItemGridLookUpEditEx Properties
        {
            get
            {
                return base.Properties as TxRepositoryItemGridLookUpEditEx;
            }
        }

        /// <summary>
        /// Gets the editor type for TxInvestorComboEx
        /// </summary>
        public override string EditorTypeName
        {
            get
            {
                // This name must match the one registered in RegisterCustomGridLookUpEdit, so that
                // DevExpress creates the matching repository item.
                return TxRepositoryItemGridLookUpEditEx.CustomGridLookUpEditName;
            }
        }

        /// <summary>
        /// overide onkeyUp for popup visualibity on user delete
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            // The base runs first so the text already reflects the deletion when the popup is
            // reopened.
            base.OnKeyUp(e);

            if (this.CanShowPopup == true)
            {
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                {
                    // After Backspace or Delete, this reopens a closed popup so that the filtered
                    // list shows again; an open popup is left alone.
                    if (this.IsPopupOpen == false)
                    {
                        this.ShowPopup();
                    }
                }
            }

        }

        
        /// <summary>
        /// onKeyDown
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                // In design mode even the base key handling is skipped.
                if (!this.IsDesignMode)
                {
                    base.OnKeyDown(e);
                    // On Enter, focus moves to the next control only when
                    // EnableAutoFocus is true.
                    if (e.KeyValue == (int)Keys.Enter && m_EnableAutoFocus == true)
                    {
                        TxProcessControlAutoFocus.ProcessSelectNextControl(this);
                    }
                }

            }
            catch
            {

            }
        }


        /// <summary>
        /// base.OnKeyPress
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            try
            {
                // Trims the text before the base handles the key, so a value typed as " AB12"
                // becomes "AB12".
                this.Text= this.Text.Trim();
                base.OnKeyPress(e);
                //if enter key pressed 
                if (e.KeyChar == Convert.ToChar(Keys.Enter) || e.KeyChar == '\r')
                {

                    // The action button is clicked only when the control is visible and holds a
                    // non-empty value, so pressing Enter in an empty box does nothing.
                    if (_actionObject != null && (EditValue != null && Visible && !String.IsNullOrEmpty(EditValue.ToString())))
                    {
                        _actionObject.PerformClick();

                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// onenter
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(EventArgs e)
        {
            try
            {
                if (this.IsDesignMode)
                    return;
                base.OnGotFocus(e);
                // When office-code retention is on and the box still shows that office code, the
                // caret goes to the end with nothing selected, so the user can keep typing after
                // it.
                if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainOfficeCode == true)
                {
                    if (this.Text == CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode)
                    {
                        this.Select(this.Text.Length, 0);
                        return;
                    }
                }
                // In every other case all the text is selected, so the first key typed replaces
                // it.
                this.Select(0, this.Text.Length);


            }
            catch 
            {
            }
        }

        /// <summary>
        /// OnEditValueChanged
        /// </summary>
        protected override void OnEditValueChanged()
        {

            try
            {
                base.OnEditValueChanged();
                String strValue = EditValue.ToString();
                strValue = strValue.Trim();
                if (this.Text.Trim() != null && strValue != null)
                {
                    // For non-investor logins with account-code retention on, the value is stored
                    // in RetainedUser, which BindControl reads to restore the selection next time.
                    if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainAccountCode == true)
                    {
                        if (CacheManager.CacheManager.IsInvestor == false)
                            CacheManager.CacheManager.RetainedUser.UserCode = strValue;
                    }
                }
            }
            catch
            {
            }
        }

        protected override void OnEditValueChanging(ChangingEventArgs e)
        {
            try
            {
                // A one-shot flag: the first change routed here after IsInInvestorMaster sets
                // _invFound is cancelled, and the flag is cleared.
                if(_invFound)
                {
                    e.Cancel = true;
                    _invFound = false;
                }
                base.OnEditValueChanging(e);
            }
            catch { }
        }

        #region Methods
        private void RegisterNewValueProcess()
        {
            if (m_IsAllowNewInvestor)
            {
                // Removing before adding keeps a single subscription even though the constructor,
                // the AllowNewInvestor setter and BindControl all call this method.
                ProcessNewValue -=  new ProcessNewValueEventHandler(InvertorCombo_ProcessNewValue);
                ProcessNewValue += new ProcessNewValueEventHandler(InvertorCombo_ProcessNewValue);
            }
        }

        private void RegisterAutoCompleteMode()
        {
            // Uses the same remove-then-add pattern, and only when auto-complete is enabled in
            // application settings.
            if (CacheManager.CacheManager.ApplicationSettings.EnableAutoComplete)
            {
                Properties.View.ColumnFilterChanged -= new EventHandler(View_ColumnFilterChanged);
                Properties.View.ColumnFilterChanged += new EventHandler(View_ColumnFilterChanged);
            }
        }
        void View_ColumnFilterChanged(object sender, EventArgs e)
        {
            GridView view = sender as GridView;
            // BeginInvoke delays focusing row 0 until the current message has been processed,
            // after the filter has been applied, so the first matching row ends up highlighted.
            BeginInvoke(new Action(() =>
            {
                view.FocusedRowHandle = 0;
            }));
        }


        private bool IsInvestorValid(string strInvestorName)
        {
            bool IsValid = false;
            strInvestorName = strInvestorName.Trim();
            // Rejects text longer than INV_CODE_LENGTH or text with no digit; for example "ABC"
            // fails, and "AB12" passes if it is within the length.
            if (strInvestorName.Length > CacheManager.CacheManager.INV_CODE_LENGTH || StringContainsNumber(strInvestorName) == false)
            {
                // On rejection the value and text are cleared before the message box is shown.
                this.EditValue = null;
                this.ResetText();
                CacheManager.CacheManager.CustomMessageBox.Show(CacheManager.CacheManager.UIManagerForm
                    , "Invalid Investor ID [ " + strInvestorName + " ]", "Investor ID", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                IsValid = false;
            }
            else
                IsValid = true;

            return IsValid;
        }
        private bool IsInvestorNameValid(string strInvestorName)
        {
            bool IsValid = false;
            strInvestorName = strInvestorName.Trim();
            // Applies the same rules against INV_NAME_LENGTH; on failure it clears the text and
            // value and raises OnEditValueChanged itself.
            if (strInvestorName.Length > CacheManager.CacheManager.INV_NAME_LENGTH || StringContainsNumber(strInvestorName) == false)
            {
                
                this.Text = string.Empty;
                this.EditValue = null;
                this.OnEditValueChanged();
                CacheManager.CacheManager.CustomMessageBox.Show(CacheManager.CacheManager.UIManagerForm
                    , "Invalid Investor Name or ID [ " + strInvestorName + " ]", "Investor Name/ID", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                
                IsValid = false;
            }
            else
                IsValid = true;

            return IsValid;
        }

        /// <summary>
        /// Returns true at the first character that char.IsNumber accepts, which includes Unicode
        /// numerals beyond 0–9; an empty string gives false.
        /// </summary>
        bool StringContainsNumber(string strVal)
        {
            bool IsValid = false;
            foreach (char ch in strVal)
            {
                if (char.IsNumber(ch) == true)
                {
                    IsValid = true;
                    break;
                }
            }
            return IsValid;
        }
        /// <summary>
        /// Set by IsInInvestorMaster and consumed by OnEditValueChanging.
        /// </summary>
        bool _invFound = false;

        private bool IsInInvestorMaster(string strInvestorName, ProcessNewValueEventArgs e)
        {
            bool bFind = false;
            strInvestorName = strInvestorName.Trim();
            // The match is exact on the trimmed text; the caller has already upper-cased it.
            if (CacheManager.CacheManager.InvestorDetails.ContainsKey(strInvestorName))
            {
                EQInvesterDetails objTemp = CacheManager.CacheManager.InvestorDetails[strInvestorName];
                //It is found the edit value will be set on edit value changed event
                _invFound = true;
                // When a match is found, the entry's UserCode becomes the value and e.Handled
                // tells the editor the typed text has been dealt with.
                this.EditValue = objTemp.UserCode;
                bFind = true;
                e.Handled = true;
            }

            return bFind;
        }

        private void InvertorCombo_ProcessNewValue(object sender, ProcessNewValueEventArgs e)
        {
            try
            {
                // The typed text is upper-cased and trimmed before every lookup, so it matches the
                // upper-case keys.
                string strInvestorName = e.DisplayValue.ToString().ToUpper();
                strInvestorName = strInvestorName.Trim();
                if (!string.IsNullOrEmpty(strInvestorName))
                {
                    //if it's found in investor collection in cachemanager the e.displayvalue will be set on editvaluechanging event
                    if (IsInInvestorMaster(strInvestorName, e))
                    {
                        e.DisplayValue = strInvestorName; ;
                        return;
                    }
                    // The entry is not in the cache, so the text is validated; valid text is added
                    // as a placeholder and a details request is sent, while IsInvestorValid has
                    // already cleared invalid text.
                    if (IsInvestorValid(strInvestorName))
                    {

                        e.DisplayValue = strInvestorName;
                        AddInvestor(strInvestorName);
                        NewValueRequest(strInvestorName);
                    }
                }
                // Handled is set for empty and invalid input as well, once the cases above have
                // run.
                e.Handled = true;

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

        }

        /// <summary>
        /// Sends a request only when new investors are allowed and SendUserNameRequest is true; an
        /// empty SearchID falls back to the editor's trimmed text.
        /// </summary>
        private void NewValueRequest(string SearchID = "")
        {
            if (m_IsAllowNewInvestor)
            {
                if (_sendUserNameRequest)
                {
                    SearchID = SearchID.Trim();
                    if (!string.IsNullOrEmpty(SearchID))
                    {
                        // Records this combo as ActiveInvestorCombo before the request is sent.
                        CacheManager.CacheManager.ActiveInvestorCombo = this;
                        CacheManager.CacheManager.NewInvestorRequest(SearchID.ToUpper(), "CSE", "5");

                    }
                    //No SearchId found so try with org code
                    else if (!string.IsNullOrEmpty(this.Text.Trim()))
                    {
                        CacheManager.CacheManager.ActiveInvestorCombo = this;
                        CacheManager.CacheManager.NewInvestorRequest(this.Text.Trim().ToUpper(), "CSE", "5");
                    }
                }
            }

        }

        /// <summary>
        /// Adds a placeholder entry that uses the code as both UserCode and UserID, so the name
        /// column shows the code until it is updated.
        /// </summary>
        private void AddInvestor(string InvId)
        {
            if (!string.IsNullOrEmpty(InvId))
            {
                InvId = InvId.Trim();
                // Investor Code.
                EQInvesterDetails objTemp = new EQInvesterDetails();
                objTemp.UserCode = InvId;
                objTemp.UserID = InvId;
                // A code already present is skipped, so Dictionary.Add cannot throw and the
                // dictionary and the binding list stay in step; LastAddedUser changes only when
                // something is actually added.
                if (!CacheManager.CacheManager.InvestorDetails.ContainsKey(objTemp.UserCode))
                {
                    CacheManager.CacheManager.InvestorDetails.Add(objTemp.UserCode, objTemp);
                    CacheManager.CacheManager.InvestorDetailsBinding.Add(objTemp);
                    //Set the last added user
                    CacheManager.CacheManager.LastAddedUser = objTemp;

                }

            }
        }



        #endregion

        #region Properties


        /// <summary>
        /// Starts as true but is overwritten at runtime in the constructor from CacheManager.
        /// </summary>
        private bool _sendUserNameRequest = true;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool SendUserNameRequest
        {
            get { return _sendUserNameRequest; }
            set { _sendUserNameRequest = value; }
        }
        /// <summary>
        /// Allow to add new investor
        /// </summary>
        public bool AllowNewInvestor
        {
            get { return m_IsAllowNewInvestor; }
            set
            {
                m_IsAllowNewInvestor = value;
                // Setting true subscribes the new-value handler; when false
                // RegisterNewValueProcess does nothing, so a subscription made earlier stays in
                // place.
                RegisterNewValueProcess();
            }
        }
        /// <summary>
        /// Set the action command button object
        /// </summary>
        public CommandButton ActionObject
        {
            // The button clicked by OnKeyPress when Enter is pressed on a non-empty value.
            get { return _actionObject; }
            set { _actionObject = value; }
        }
        /// <summary>
        /// Enable or disable auto focus for this control on enter key press
        /// </summary>
        public bool EnableAutoFocus
        {
            get
            {
                return m_EnableAutoFocus;
            }
            set
            {
                m_EnableAutoFocus = value;
            }
        }

        /// <summary>
        /// Returns the selcted value of investor combo
        /// </summary>
        
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EQInvesterDetails SelectedItem
        {
            get
            {
                // Gives the grid row matching EditValue, or null when no row matches or the row is
                // not an EQInvesterDetails.
                return GetSelectedDataRow() as EQInvesterDetails;
            }
            set
            {
                // Sets the trimmed code as EditValue; because ValueMember is UserCode, the getter
                // then finds the matching row.
                EditValue = value.UserCode.Trim();
                m_ObjParam = value;
            }
        }

        #endregion

        #region Generated Code
        
        /// <summary>
        /// Binds the grid
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void BindControl()
        {
            int DataSourceCount = 0;
            Properties.View.Columns.Clear();
            // Turning off auto-population makes the two columns added below the only ones shown.
            Properties.View.OptionsBehavior.AutoPopulateColumns = false;

            // Investor logins use the UGM binding when it has rows; every other case uses the
            // general InvestorDetailsBinding.
            if (CacheManager.CacheManager.IsInvestor
                && CacheManager.CacheManager.UGMInvestorDetailsBinding.Count > 0)
            {
                Properties.DataSource = CacheManager.CacheManager.UGMInvestorDetailsBinding;
                DataSourceCount = CacheManager.CacheManager.UGMInvestorDetailsBinding.Count;
            }
            else
            {
                Properties.DataSource = CacheManager.CacheManager.InvestorDetailsBinding;
                DataSourceCount = CacheManager.CacheManager.InvestorDetailsBinding.Count;
            }

            //First Structure
            GridColumn objFirstCol = Properties.View.Columns.AddField("UserCode");
            objFirstCol.OptionsFilter.AllowFilter = false;
            objFirstCol.VisibleIndex = 0;
            objFirstCol.Caption = "Investor ID";

            //Second Structure
            GridColumn objSecCol = Properties.View.Columns.AddField("UserID");
            objSecCol.OptionsFilter.AllowFilter = false;
            objSecCol.VisibleIndex = 1;
            objSecCol.Caption = "Investor Name";

            Properties.View.BestFitColumns();
            //maximum row should not be less than 10
            Properties.View.BestFitMaxRowCount = DataSourceCount > 10 ? DataSourceCount : 10;
            Properties.PopupFormSize = new Size(this.Width, 20);
            this.Properties.AutoComplete = false;
            Properties.BestFitMode = BestFitMode.BestFit;
            Properties.ShowFooter = false;

            Properties.View.OptionsView.ShowIndicator = false;
            Properties.View.OptionsCustomization.AllowColumnMoving = false;

            // With the investor cache on and SearchByNameOrID set, input is limited to the code
            // length; otherwise it is limited to the name length. Both display and value use
            // UserCode in either case.
            if (CacheManager.CacheManager.IsInvestorCacheEnabled == true)
            {
                if (CacheManager.CacheManager.ApplicationSettings.SearchByNameOrID)
                {
                    Properties.MaxLength = CacheManager.CacheManager.INV_CODE_LENGTH;
                }
                else
                {
                    Properties.MaxLength = CacheManager.CacheManager.INV_NAME_LENGTH;
                }
                Properties.DisplayMember = "UserCode";
                Properties.ValueMember = "UserCode";
            }
            else
            {
                Properties.DisplayMember = "UserCode";
                Properties.ValueMember = "UserCode";
                Properties.MaxLength = CacheManager.CacheManager.INV_NAME_LENGTH;
            }
            // Re-registering is harmless because both methods remove the handler before adding it.
            RegisterNewValueProcess();
            RegisterAutoCompleteMode();
            if (CacheManager.CacheManager.IsInvestor == true)
            {
                // An investor login pre-selects its own code; if the code is not cached yet, a
                // placeholder is added to both collections and a details request goes out, subject
                // to NewValueRequest's checks.
                if (CacheManager.CacheManager.InvestorDetails.ContainsKey(CacheManager.CacheManager.UserContext.UserCode))
                    EditValue = CacheManager.CacheManager.UserContext.UserCode;
                else
                {
                    EQInvesterDetails objTemp = new EQInvesterDetails();
                    objTemp.UserCode = CacheManager.CacheManager.UserContext.UserCode;
                    CacheManager.CacheManager.InvestorDetails.Add(objTemp.UserCode, objTemp);
                    CacheManager.CacheManager.InvestorDetailsBinding.Add(objTemp);
                    EditValue = objTemp.UserCode;
                    NewValueRequest(objTemp.UserCode);
                    objTemp = null;
                }
                // An investor login with no UGM rows gets a disabled combo, after its own code has
                // been selected.
                if (CacheManager.CacheManager.UGMInvestorDetailsBinding.Count == 0)
                {
                    this.Enabled = false;
                }
            }
            if (CacheManager.CacheManager.IsInvestor == false)
            {
                if (this.OverrideRetainUserCode == false)
                {
                    if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainAccountCode == true)
                    {
                        //ForRetain Last User
                        if (CacheManager.CacheManager.RetainedUser != null)
                            EditValue = CacheManager.CacheManager.RetainedUser.UserCode.Trim();
                    }
                }
            }

            // This runs after the account-code restore, so when both retention settings are on the
            // office code is the value that remains.
            if (CacheManager.CacheManager.IsInvestor == false)
            {
                //Added to retain office code
                if (this.OverrideRetainOfficeCode == false)
                {
                    if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainOfficeCode == true)
                    {
                        // AddInvestor makes sure the office code has a row before it is selected.
                        AddInvestor(CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode);
                        EditValue = CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only when disposing and when it was created, then lets the
            // base release the editor.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        #region InitializeComponent
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        #endregion


    }

    #region TxRepositoryItemGridLookUpEditEx

    /// <summary>
    /// Makes this repository item available under the name TxInvestorComboEx.
    /// </summary>
    [UserRepositoryItem("TxInvestorComboEx")]
    public class TxRepositoryItemGridLookUpEditEx : RepositoryItemGridLookUpEdit
    {
        public const string CustomGridLookUpEditName = "CustomGridLookUpEdit";
        /// <summary>
        /// Registers the editor as well, so the registration happens even when this type is used
        /// before TxInvestorComboEx.
        /// </summary>
        static TxRepositoryItemGridLookUpEditEx()
        {
            RegisterCustomGridLookUpEdit();
        }
        public TxRepositoryItemGridLookUpEditEx()
        {
            // Standard style allows free typing, which the new-value handling of the combo needs.
            this.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.AutoComplete = false;
        }

        /// <summary>
        /// Hidden from the property grid but passes straight through to the base.
        /// </summary>
        [Browsable(false)]
        public override DevExpress.XtraEditors.Controls.TextEditStyles TextEditStyle
        {
            get { return base.TextEditStyle; }
            set { base.TextEditStyle = value; }
        }

        public override string EditorTypeName { get { return TxRepositoryItemGridLookUpEditEx.CustomGridLookUpEditName; } }


        static public void RegisterCustomGridLookUpEdit()
        {
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(TxRepositoryItemGridLookUpEditEx.CustomGridLookUpEditName,
                typeof(TxInvestorComboEx),
                typeof(TxRepositoryItemGridLookUpEditEx),
                typeof(GridLookUpEditBaseViewInfo),
                new DevExpress.XtraEditors.Drawing.ButtonEditPainter(), true));
        }

        /// <summary>
        /// The popup's view is a TxGridControl instance, which must derive from GridView to satisfy
        /// the return type.
        /// </summary>
        protected override DevExpress.XtraGrid.Views.Grid.GridView CreateViewInstance()
        {
            return new TxGridControl();
        }
        /// <summary>
        /// The popup's grid control is a CustomGridControl.
        /// </summary>
        protected override DevExpress.XtraGrid.GridControl CreateGrid()
        {
            return new CustomGridControl();
        }

        int _popupFormHeight = 0;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), DefaultValue(0)]
        public int PopupFormHeight
        {
            get { return _popupFormHeight; }
            set
            {
                // Values below 10 are stored as 0, which the popup form treats as unset: 5 becomes
                // 0, while 10 stays 10.
                this._popupFormHeight = value < 10 ? 0 : value;
            }
        }

        /// <summary>
        /// Copies the base settings and then the custom height inside BeginUpdate/EndUpdate; a
        /// source of another type gives only the base settings.
        /// </summary>
        public override void Assign(RepositoryItem item)
        {
            this.BeginUpdate();
            try
            {
                base.Assign(item);

                TxRepositoryItemGridLookUpEditEx source = item as TxRepositoryItemGridLookUpEditEx;
                if (source == null) return;

                this._popupFormHeight = source._popupFormHeight;
            }
            finally
            {
                this.EndUpdate();
            }
        }
    }

    #endregion TxRepositoryItemGridLookUpEditEx

    #region TxGridLookUpEditForm

    public class TxGridLookUpEditForm : PopupGridLookUpEditForm
    {
        public TxGridLookUpEditForm(TxInvestorComboEx edit) : base(edit) { }

        public virtual int MinFormHeight
        {
            get
            {
                // Uses PopupFormHeight when it is set, and 100 pixels otherwise.
                int h = (this.Properties as TxRepositoryItemGridLookUpEditEx).PopupFormHeight;
                if (h != 0) return h;

                return 100;
            }
        }

        protected override System.Drawing.Size MinFormSize
        {
            get
            {
                // The minimum width follows PopupFormWidth and the minimum height follows
                // MinFormHeight.
                return new Size(this.Properties.PopupFormWidth, this.MinFormHeight);
            }
        }

        protected override Size DefaultBlobFormSize
        {
            get
            {
                TxRepositoryItemGridLookUpEditEx item = this.Properties as TxRepositoryItemGridLookUpEditEx;
                // A width or height of 0 falls back to 300 before the content size is turned into
                // a form size; for example width 250 and height 0 give content of 250 by 300.
                return this.ViewInfo.CalcSizeByContentSize(new Size(
                    (item.PopupFormWidth == 0 ? 300 : item.PopupFormWidth), (item.PopupFormHeight == 0 ? 300 : item.PopupFormHeight)));
            }
        }
    }

    #endregion TxGridLookUpEditForm
}
