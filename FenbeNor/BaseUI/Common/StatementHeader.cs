/*
 * Turns the investor, group, hierarchy, office ID and symbol selections into an
 * AccoutingQueryRequest and hands it to whoever handles OnRefreshClicked. The constructor wires
 * the combos into a cascade: a new exchange rebinds the products and picks the first one, and a
 * new product rebinds the symbol list. A new investor locks or unlocks the filter combos and
 * raises RefreshButtonClicked. Refresh requests are gated by the static
 * CacheManager.SuccessDownload flag, which the constructor sets and each successful refresh
 * clears. The static cache event subscriptions made in the constructor are removed again in
 * Dispose.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Accounting;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenbeNor.BaseUI.Common
{
    public partial class StatementHeader : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Raised with the built AccoutingQueryRequest as the sender argument, not the button, so
        /// handlers must cast sender to read the request.
        /// </summary>
        public event ButtonClick OnRefreshClicked;
        public event ButtonClick OnShowMarginClicked;
        public event ButtonClick OnShowLimitClicked;
        /// <summary>
        /// Raised only when the group combo's data source holds more than one entry.
        /// </summary>
        public event ButtonClick GroupNameEditValueChanged;
        /// <summary>
        /// Raised from investor and symbol changes and from a refresh that fails the
        /// symbol/investor check; the sender is the control or button that caused it, and no
        /// request is passed.
        /// </summary>
        public event ButtonClick RefreshButtonClicked;

        private BaseObject m_RequestObject;
        /// <summary>
        /// Picks the branch of the switch in btnRefresh_Click; RequestBookType and
        /// RequestObjectType both read and write this field.
        /// </summary>
        private BookType m_BookType;
        /// <summary>
        /// Overwritten during a refresh with the group cache's MarginGroupNo for every book type
        /// except ACCOUNNT_OTC and QUERY_MARGIN_REQUIRED_LIVE.
        /// </summary>
        private int _marginGroupNo = 0;

        public int MarginGroupNo
        {
            get { return _marginGroupNo; }
            set { _marginGroupNo = value; }
        }

        /// <summary>
        /// Cleared on every investor change and set to the selected investor's UserCode; a refresh
        /// then overwrites it with the request's ClientID, or empties it when a symbol drives the
        /// query.
        /// </summary>
        private string _ClientID = string.Empty;
  
        public string ClientID
        {
            get
            {
                return _ClientID;
            }
            set
            {
                _ClientID = value;
            }
        }

        /// <summary>
        /// Set by a refresh to the group combo text when the investor drives the query, and emptied
        /// when a symbol does.
        /// </summary>
        private string _GroupID = string.Empty;

        public string GroupID
        {
            get
            {
                return _GroupID;
            }
            set
            {
                _GroupID = value;
            }
        }

        /// <summary>
        /// Moves the group item into the layout's hidden list; btnRefresh_Click tests
        /// cmbGroupName.Visible, so a hidden group combo skips the group check.
        /// </summary>
        public void HideGroupCombo()
        {
            this.layGroup.HideToCustomization();
        }

        /// <summary>
        /// Runs the same validation and request building as a real click on the refresh button.
        /// </summary>
        public void PerformRefreshClick()
        {
            btnRefresh_Click(btnRefresh, EventArgs.Empty);
        }

        /// <summary>
        /// The button text doubles as the mode: btnRefresh_Click and cmdShowLimit_Click compare it
        /// with "Show Margin" and "Show Limit", so any other text makes both skip their mode
        /// events.
        /// </summary>
        public string StatementMode
        {
            get { return cmdShowLimit.Text; }
            set { cmdShowLimit.Text = value; }
        }

        /// <summary>
        /// Calls the toggle handler of cmdShowLimit, not btnShowMargin_Click, so each call flips
        /// the mode and raises the event for the new mode.
        /// </summary>
        public void PerformShowMarginClick()
        {
            cmdShowLimit_Click(cmdShowLimit, EventArgs.Empty);
        }

        /// <summary>
        /// Investor Combo object
        /// </summary>
        public BaseControls.Controls.InvestorCombo GetInvestorObject
        {
            get
            {
                return this.cmbInvestor;
            }
        }

        /// <summary>
        /// Group Combo object
        /// </summary>
        public BaseControls.Controls.TxMarginGroupCombo GetGroupObject
        {
            get
            {
                return this.cmbGroupName;
            }
        }

        public BaseControls.Controls.TxQueryBookProduct ProductCombo
        {
            get
            {
                return this.cmbProduct;
            }
        }

        public BaseControls.Controls.Label GetInvestorName
        {
            get
            {
                return this.lblInvestorName;
            }
        }

        /// <summary>
        /// Only a false argument has an effect; passing true leaves the item as it is.
        /// </summary>
        public void ShowMarginButton(bool blnVisible)
        {
            if (!blnVisible)
            {
                layoutControlItem3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        public BookType RequestBookType
        {
            get
            {
                return m_BookType;
            }
            set
            {
                this.m_BookType = value;
            }
        }

        /// <summary>
        /// Shares m_BookType with RequestBookType, so setting either one changes both.
        /// </summary>
        public BookType RequestObjectType
        {
            get
            {
                return m_BookType;
            }
            set
            {
                m_BookType = value;
            }
        }

        public BaseObject RequestObject
        {
            get
            {
                return m_RequestObject;
            }
            set
            {
                m_RequestObject = value;
            }
        }

        /// <summary>
        /// The group must be set before the refresh runs, because btnRefresh_Click reads the group
        /// text. Setting the investor may also raise RefreshButtonClicked through
        /// cmbInvestor_EditValueChanged before the refresh itself runs.
        /// </summary>
        public void SetHeaderValues(object InvestorValue, object GroupValue)
        {
            cmbInvestor.EditValue = InvestorValue;
            cmbGroupName.EditValue = GroupValue;
            this.btnRefresh_Click(btnRefresh, EventArgs.Empty);
        }
        
        /// <summary>
        /// Clears the name label as soon as the investor text is empty, before the new value is
        /// committed.
        /// </summary>
        private void Investor_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (string.IsNullOrEmpty(cmbInvestor.Text))
            {
                lblInvestorName.Text = string.Empty;
            }
        }

        public StatementHeader()
        {
            InitializeComponent();
            if (!this.DesignMode)
            {
                // Removing a delegate that was never added does nothing, so each remove-then-add
                // pair leaves exactly one subscription per handler.
                this.cmbInvestor.EditValueChanging -= new DevExpress.XtraEditors.Controls.ChangingEventHandler(Investor_EditValueChanging);
                this.cmbInvestor.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(Investor_EditValueChanging);
                this.cmbInvestor.EditValueChanged -= new EventHandler(cmbInvestor_EditValueChanged);
                this.cmbInvestor.EditValueChanged += new EventHandler(cmbInvestor_EditValueChanged);
                this.cmbExchange.EditValueChanged -= new EventHandler(cmbExchange_EditValueChanged);
                this.cmbExchange.EditValueChanged += new EventHandler(cmbExchange_EditValueChanged);
                this.cmbProduct.EditValueChanged -= new EventHandler(cmbProduct_EditValueChanged);
                this.cmbProduct.EditValueChanged += new EventHandler(cmbProduct_EditValueChanged);
                // This is a static event, so the cache keeps a reference to this header until
                // Dispose removes it.
                CacheManager.CacheManager.BindInvestorCache -= new FenbeNor.ObjectFactory.BindInvestorCache(CacheManager_BindInvestorCache);
                CacheManager.CacheManager.BindInvestorCache += new FenbeNor.ObjectFactory.BindInvestorCache(CacheManager_BindInvestorCache);
                this.cmbScript.EditValueChanged -= new EventHandler(cmbScript_EditValueChanged);
                this.cmbScript.EditValueChanged += new EventHandler(cmbScript_EditValueChanged);
                this.cmbHierarchy.EditValueChanged -= new EventHandler(cmbHierarchy_EditValueChanged);
                this.cmbHierarchy.EditValueChanged += new EventHandler(cmbHierarchy_EditValueChanged);
                // Replaces the designer text "SM" so the mode comparisons in the refresh and
                // toggle handlers can match.
                this.cmdShowLimit.Text = "Show Margin";
                this.cmbInvestor.AllowNewInvestor = true;
                // The investor list is bound after AllowNewInvestor is set, and the refresh button
                // is then handed to the combo as its ActionObject.
                this.cmbInvestor.BindControl();
                this.cmbInvestor.ActionObject = this.btnRefresh;
                this.cmbInvestor.EnableAutoFocus = false;
                this.cmbGroupName.BindControl();
                // Setting the flag here lets the first refresh through, since btnRefresh_Click
                // does nothing while it is false.
                CacheManager.CacheManager.SuccessDownload = true;
                FenbeNor.CacheManager.CacheManager.ServerDataRecived -= new FenbeNor.ObjectFactory.ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
                FenbeNor.CacheManager.CacheManager.ServerDataRecived += new FenbeNor.ObjectFactory.ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
                // Runs after the exchange handler is attached, so choosing the first exchange also
                // cascades to the product and symbol lists.
                this.BindControls(true);
            }
        }

        /// <summary>
        /// With BindExchange true, the exchange list is rebound and its first data-source row
        /// selected. The product list is always rebound for the current exchange text. The
        /// hierarchy list is rebound only when the cache holds entries; otherwise it keeps its
        /// earlier contents.
        /// </summary>
        private void BindControls(bool BindExchange = false)
        {
            if (BindExchange)
            {
                this.cmbExchange.BindControl();
                this.cmbExchange.EditValue = this.cmbExchange.Properties.GetDataSourceValue(this.cmbExchange.Properties.ValueMember, 0);
            }

            this.cmbProduct.BindControl(this.cmbExchange.Text, false);
            if (FenbeNor.CacheManager.CacheManager.Hierarchy.Count > 0)
                cmbHierarchy.BindControl(FenbeNor.CacheManager.CacheManager.Hierarchy);
        }

        /// <summary>
        /// Handles only the "USERNAMP" topic. The reply updates the name label only when the combo
        /// text matches its UserCode or UserID, so a reply for an investor no longer shown is
        /// ignored. Data that is not EQInvesterDetails becomes null, throws on dereference, and is
        /// logged by the catch.
        /// </summary>
        private void CacheManager_ServerDataRecived(object Data = null, string Topic = null, string UID = null)
        {
            try
            {
                if (Topic != null)
                {
                    if (Topic == "USERNAMP")
                    {
                        if (Data != null)
                        {
                            EQInvesterDetails objInvestor = Data as EQInvesterDetails;
                            if (cmbInvestor.Text == objInvestor.UserCode || cmbInvestor.Text == objInvestor.UserID)
                                CacheManager.CacheManager.SetInvestorName(this.cmbInvestor, this.lblInvestorName, Data as EQInvesterDetails);

                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                Utilities.Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// The investor list is rebound only while the header is hidden; a visible header keeps its
        /// current list.
        /// </summary>
        private void CacheManager_BindInvestorCache()
        {
            try
            {
                if (!this.Visible)
                    this.cmbInvestor.BindControl();
            }
            catch (Exception Ex)
            {
                Utilities.Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        public BaseControls.Controls.TxLayoutControl LayoutControl
        {
            get
            {
                return this.txLayoutControl1;
            }
            set
            {
                this.txLayoutControl1 = value;
            }
        }

        /// <summary>
        /// Resets the label, tooltip and client ID first, so they are empty whenever no investor is
        /// selected.
        /// </summary>
        private void cmbInvestor_EditValueChanged(object sender, EventArgs e)
        {
            this.lblInvestorName.Text = string.Empty;
            this.lblInvestorName.ToolTip = null;
            this._ClientID = string.Empty;
            if (this.cmbInvestor.SelectedItem != null)
            {
                string Name = CacheManager.CacheManager.GetDisplayValue(this.cmbInvestor.SelectedItem);
                // Long names are cut to 50 characters with the full name in the tooltip; a
                // 60-character name shows its first 50 characters plus "...".
                if (Name != null && Name.Length > 50)
                {
                    this.lblInvestorName.ToolTip = Name;
                    this.lblInvestorName.Text = string.Format("{0}...", Name.Substring(0, 50));
                }
                else
                {
                    this.lblInvestorName.Text = Name;
                }

                this._ClientID = this.cmbInvestor.SelectedItem.UserCode;
            }

            // With no investor selected, the filter combos unlock, and the office ID box opens
            // only when the hierarchy's APIValue is "2".
            if (this.cmbInvestor.SelectedItem == null)
            {
                this.cmbExchange.Enabled = true;
                this.cmbProduct.Enabled = true;
                this.cmbScript.Enabled = true;
                this.cmbHierarchy.Enabled = true;
                if (cmbHierarchy.SelectedItem != null && cmbHierarchy.SelectedItem.APIValue == "2")
                {
                    this.txtOrderID.Enabled = true;
                }
                else
                {
                    this.txtOrderID.Enabled = false;
                }
            }
            else
            {
                // With an investor selected, the filters are locked and the hierarchy is reset to
                // its first data-source row. Office ID entry is closed, so btnRefresh_Click sends
                // an empty OfficeID.
                this.cmbExchange.Enabled = false;
                this.cmbProduct.Enabled = false;
                this.cmbScript.Enabled = false;
                this.cmbHierarchy.EditValue = this.cmbHierarchy.Properties.GetDataSourceValue(this.cmbHierarchy.Properties.ValueMember, 0);
                this.cmbHierarchy.Enabled = false;
                this.txtOrderID.Enabled = false;
            }
            // When the symbol combo is visible, the event fires if neither investor nor symbol is
            // selected, or if an investor is selected. Nothing fires when only a symbol is
            // selected. A hidden symbol combo always lets the event fire.
            if (this.cmbScript.Visible)
            {
                if (this.cmbInvestor.SelectedItem == null && this.cmbScript.SelectedItem == null)
                {
                    if (RefreshButtonClicked != null)
                        RefreshButtonClicked(sender, e);
                }
                else
                {
                    if (this.cmbInvestor.SelectedItem != null)
                    {
                        // Clearing the symbol can raise cmbScript_EditValueChanged, so subscribers
                        // may receive RefreshButtonClicked twice for one investor change.
                        this.cmbScript.EditValue = null;
                        if (RefreshButtonClicked != null)
                            RefreshButtonClicked(sender, e);
                    }
                }
            }
            else if (RefreshButtonClicked != null)
                RefreshButtonClicked(sender, e);
        }

        /// <summary>
        /// Any symbol change, including clearing it, is forwarded with no request built.
        /// </summary>
        private void cmbScript_EditValueChanged(object sender, EventArgs e)
        {
            if (RefreshButtonClicked != null)
                RefreshButtonClicked(sender, e);
        }

        /// <summary>
        /// A selection change always empties the office ID and limits it to 6 upper-case
        /// characters; entry is enabled only for APIValue "2". A null selection leaves the box
        /// unchanged.
        /// </summary>
        private void cmbHierarchy_EditValueChanged(object sender, EventArgs e)
        {
            if (this.cmbHierarchy.SelectedItem != null)
            {
                this.txtOrderID.Text = string.Empty;
                txtOrderID.Properties.MaxLength = 6;
                txtOrderID.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
                
                if (cmbHierarchy.SelectedItem.APIValue == "2")
                {
                    this.txtOrderID.Enabled = true;
                }
                else
                {
                    this.txtOrderID.Enabled = false;
                }
            }
        }

        public BaseControls.Controls.TxMarginGroupCombo GroupCombo
        {
            get
            {
                return cmbGroupName;
            }
        }

        /// <summary>
        /// Rebinds the products for the new exchange text and selects the first product. That
        /// selection can raise cmbProduct_EditValueChanged, so BindScript may run twice.
        /// </summary>
        private void cmbExchange_EditValueChanged(object sender, EventArgs e)
        {
            this.BindControls();
            this.cmbProduct.EditValue = this.cmbProduct.Properties.GetDataSourceValue(this.cmbProduct.Properties.ValueMember, 0);
            this.BindScript();
        }

        private void cmbProduct_EditValueChanged(object sender, EventArgs e)
        {
            this.BindScript();
        }

        /// <summary>
        /// Checks run in a fixed order: symbol or investor, then group, then office ID. Each
        /// failure shows a message and returns without building a request. Every exception is
        /// logged and swallowed, so a failure never reaches the caller.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // While SuccessDownload is false, the click does nothing at all: no message and no
                // events.
                if (CacheManager.CacheManager.SuccessDownload)
                {
                    bool IsValid = false;
                    AccoutingQueryRequest objRequest = new AccoutingQueryRequest();
                    // A selected symbol in a visible, enabled combo takes precedence over the
                    // investor, and both the client and group IDs are blanked.
                    if (this.cmbScript.Visible && this.cmbScript.Enabled && this.cmbScript.SelectedItem != null)
                    {
                        objRequest.ClientID = "";
                        ClientID = "";
                        GroupID = "";
                        IsValid = true;
                    }
                    else
                        if (this.cmbInvestor.Text != null && this.cmbInvestor.Text.Trim() != "" && this.cmbInvestor.Text.Trim() != CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode)
                        {
                            // Reached when the trimmed investor text is neither empty nor the
                            // office code. The selected item's UserCode wins over the typed text,
                            // so a typed ID with no match is sent as typed, after trimming.
                            objRequest.ClientID = this.cmbInvestor.SelectedItem != null ? this.cmbInvestor.SelectedItem.UserCode : this.cmbInvestor.Text.Trim();
                            ClientID = objRequest.ClientID;
                            GroupID = this.cmbGroupName.Text;
                            IsValid = true;
                        }

                    if (!IsValid)
                    {
                        // On this failure RefreshButtonClicked is still raised before returning,
                        // while OnRefreshClicked is not.
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Please Enter the Symbol / InvestorID", "Symbol / InvestorID", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.cmbInvestor.Focus();
                        if (RefreshButtonClicked != null)
                            RefreshButtonClicked(sender, e);
                        return;
                    }

                    if (this.cmbGroupName.Visible)
                    {
                        // The group text is used as a key into MarginGroupInfoCacheDict; empty
                        // text stops the refresh. The number set here can be replaced later by the
                        // switch or the block before OnRefreshClicked.
                        if (this.cmbGroupName.Text != null && this.cmbGroupName.Text.Trim() != "")
                            objRequest.MarginGroupNo = CacheManager.CacheManager.ApplicationCache.MarginGroupInfoCacheDict[this.cmbGroupName.Text].MarginGroupNo;
                        else
                        {
                            CacheManager.CacheManager.CustomMessageBox.Show(this, "Please Select the Group", "Group", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.cmbGroupName.Focus();
                            return;
                        }
                    }
                    // The office ID is checked only while its box is enabled, which requires
                    // hierarchy APIValue "2" and no selected investor. It must be non-empty and
                    // pass IsSpecialCharInString; when the box is disabled, an empty OfficeID is
                    // sent.
                    if (this.txtOrderID.Enabled)
                    {
                        if (this.txtOrderID.Text.Trim().Length > 0)
                        {
                            if (CacheManager.CacheManager.IsSpecialCharInString(this.txtOrderID.Text))
                            {
                                CacheManager.CacheManager.CustomMessageBox.Show(this, "Please Enter valid alphanumeric Office ID", "Office ID", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.txtOrderID.Focus();
                                return;
                            }
                                objRequest.OfficeID = this.txtOrderID.Text.Trim();
                        }
                        else
                        {
                            CacheManager.CacheManager.CustomMessageBox.Show(this, "Please Enter valid Office ID", "Office ID", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.txtOrderID.Focus();
                            return;
                        }
                    }
                    else
                    {
                        objRequest.OfficeID = "";
                    }
                    objRequest.UniqueSymbolAPI = "";
                    // Needs a selected hierarchy item; with none, this throws and the catch logs
                    // it, so no request is raised.
                    objRequest.HierarchyLevel = this.cmbHierarchy.SelectedItem.APIValue;
                    objRequest.LastClientID = "";
                    // The symbol's trading code is sent only on the symbol path; on the investor
                    // path it stays empty.
                    if (this.cmbScript.Visible && this.cmbScript.Enabled && this.cmbScript.SelectedItem != null)
                    {
                        if (this.cmbScript.SelectedItem != null)
                        {
                            objRequest.UniqueSymbolAPI = this.cmbScript.SelectedItem.StockItemData.TradingCode;
                        }
                        Utilities.Log4FenbeNor.LogInformation(String.Format("StatementHeader > {0} UniqueSymbolAPI {1} HierarchyLevel {2} OfficeID {3}", this.m_BookType, objRequest.UniqueSymbolAPI, objRequest.HierarchyLevel, objRequest.OfficeID));
                    }

                    // The book type sets the query type, currency, view and destination.
                    // MARGIN_REQUIRED_PENDING_EOD and any type not listed keep the defaults of a
                    // new request.
                    switch (m_BookType)
                    {
                        case BookType.QUERY_NOTIONAL_BILLOUTSTANDING://B
                            {
                                objRequest.AccountQueryType = "B";
                                objRequest.LastAccountQryReq = "B";
                                objRequest.Currency = "INS";
                                objRequest.ViewType = "D";
                                objRequest.ExDestination = "";
                                break;
                            }
                        case BookType.QUERY_MTM_OUTSTANDING_NOTIONAL://M
                            {
                                objRequest.AccountQueryType = "M";
                                objRequest.LastAccountQryReq = " ";
                                objRequest.Currency = "INS";
                                objRequest.ViewType = "D";
                                objRequest.ExDestination = "";
                                break;
                            }
                        case BookType.QUERY_ACCOUNT_STATEMENT:
                            {
                                objRequest.AccountQueryType = "A";
                                objRequest.ExDestination = "ALL";
                                objRequest.Currency = "INR";
                                objRequest.ViewType = "D";
                                objRequest.LastSettlementType = "6";
                                objRequest.LastAccountQryReq = " ";
                                break;
                            }
                        case BookType.QUERY_EXPOSURE:
                            {
                                objRequest.AccountQueryType = " ";
                                objRequest.ViewType = " ";
                                objRequest.ExDestination = " ";
                                objRequest.Currency = "INS";
                                objRequest.LastSettlementType = "6";
                                objRequest.LastAccountQryReq = " ";
                                objRequest.LastInsKey = " ";
                                break;
                            }
                        case BookType.QUERY_MARGIN_REQUIRED_LIVE://I
                            {
                                objRequest.AccountQueryType = "I";
                                objRequest.ViewType = "S";
                                objRequest.ExDestination = "ALL";
                                objRequest.Currency = "INR";
                               
                                objRequest.LastAccountQryReq = " ";
                                objRequest.MarginGroupNo = 1;
                                break;
                            }
                        case BookType.ACCOUNNT_OTC:
                            {
                                objRequest.AccountQueryType = "O";
                                objRequest.ViewType = "D";
                                objRequest.ExDestination = "";
                                objRequest.NoOfRecords = 0;
                                objRequest.Date = 0;
                                objRequest.Currency = "INS";
                                objRequest.LastAccountQryReq = " ";
                                objRequest.MarginGroupNo = 0;
                                break;
                            }
                        case BookType.MARGIN_REQUIRED_PENDING_EOD:
                            {
                                break;
                            }
                        // The statements of the account view name theirs by AccountQueryType:
                        // CashStmt 0, MrgnLmtStmt 1, StockStmt 2, StkPayInOut 8, MFstock 14 (the DP holdings).
                        case BookType.CASHSTATEMENT:
                            objRequest.AccountQueryType = "0";
                            break;
                        case BookType.MarginLimitOrder:
                            objRequest.AccountQueryType = "1";
                            break;
                        case BookType.BookStockStmt:
                            objRequest.AccountQueryType = "2";
                            break;
                        case BookType.BookPayInPayOut:
                            objRequest.AccountQueryType = "8";
                            break;
                        case BookType.BookMyHoldings:
                            objRequest.AccountQueryType = "14";
                            break;
                    }

                    // These paging fields are reset after the switch for every book type. For
                    // example, QUERY_EXPOSURE's LastInsKey " " is replaced by an empty string.
                    objRequest.LastKey = 0;
                    objRequest.LastInsKey = "";
                    objRequest.NoOfRecords = 0;
                    objRequest.Date = 0;
                    objRequest.LastSettlementType = "6";
                    objRequest.LastAccountingHead = "OPEP";
                    objRequest.LastDate = 0;
                    objRequest.LastExDestination = "";
                    // Cleared before the events are raised, so later clicks do nothing until the
                    // flag is set true again. It is cleared even when no handler is attached.
                    CacheManager.CacheManager.SuccessDownload = false;
                    if (OnRefreshClicked != null)
                    {
                        // For book types other than OTC and live margin, a group text found in the
                        // cache overrides the margin group number. OTC keeps 0 and live margin
                        // keeps 1 from their cases.
                        if (m_BookType != BookType.ACCOUNNT_OTC && m_BookType != BookType.QUERY_MARGIN_REQUIRED_LIVE
                            && CacheManager.CacheManager.ApplicationCache.MarginGroupInfoCacheDict.ContainsKey(this.cmbGroupName.Text))
                        {
                            _marginGroupNo = (int)CacheManager.CacheManager.ApplicationCache.MarginGroupInfoCacheDict[this.cmbGroupName.Text].MarginGroupNo;
                            objRequest.MarginGroupNo = _marginGroupNo;
                        }
                      
                        OnRefreshClicked(objRequest, e);

                        // After the request is raised, the event for the current mode follows, and
                        // the button text is left unchanged.
                        if (cmdShowLimit.Text == "Show Margin")
                        {
                            if (OnShowMarginClicked != null)
                                OnShowMarginClicked(sender, e);
                        }
                        else if (cmdShowLimit.Text == "Show Limit")
                        {
                            if (OnShowLimitClicked != null)
                                OnShowLimitClicked(sender, e);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                Utilities.Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Builds a request from constant values only, ignoring the combos and SuccessDownload, and
        /// passes it to OnShowMarginClicked as the sender.
        /// </summary>
        private void btnShowMargin_Click(object sender, EventArgs e)
        {
            try
            {
                AccoutingQueryRequest objRequest = new AccoutingQueryRequest();
                objRequest.ClientID = "100000001";
                objRequest.AccountQueryType = "B";
                objRequest.ViewType = "D";
                objRequest.ExDestination = "";
                objRequest.LastKey = 0;
                objRequest.LastInsKey = "";
                objRequest.NoOfRecords = 0;
                objRequest.Date = 0;
                objRequest.Currency = "INS";
                objRequest.LastSettlementType = "6";
                objRequest.LastAccountingHead = "OPEP";
                objRequest.LastDate = 0;
                objRequest.LastExDestination = "";
                objRequest.LastAccountQryReq = "B";
                objRequest.MarginGroupNo = 2;

                if (OnShowMarginClicked != null)
                    OnShowMarginClicked(objRequest, e);
            }
            catch (Exception Ex)
            {
                Utilities.Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Flips the button text and raises the event for the mode just entered; with any other
        /// text, nothing happens.
        /// </summary>
        private void cmdShowLimit_Click(object sender, EventArgs e)
        {
            if (cmdShowLimit.Text == "Show Margin")
            {
                this.cmdShowLimit.Text = "Show Limit";
                if (OnShowLimitClicked != null)
                    OnShowLimitClicked(sender, e);
            }
            else if (cmdShowLimit.Text == "Show Limit")
            {
                this.cmdShowLimit.Text = "Show Margin";
                if (OnShowMarginClicked != null)
                    OnShowMarginClicked(sender, e);
            }
        }

        private void cmbGroupName_EditValueChanged(object sender, EventArgs e)
        {
            // Assumes the group combo's DataSource is an IList; the event fires only when it holds
            // more than one entry.
            if (GroupNameEditValueChanged != null && (cmbGroupName.Properties.DataSource as System.Collections.IList).Count > 1)
                GroupNameEditValueChanged(sender, e);
        }

        /// <summary>
        /// The key is the exchange display text and the product text joined by "_", for example
        /// "X_EQUITY". Any product other than EQUITY, BILL, ZBOND or CORPBOND leaves the symbol
        /// list as it was.
        /// </summary>
        public void BindScript()
        {
            if (this.cmbProduct.EditValue != null && this.cmbProduct.EditValue.ToString() == "EQUITY")
            {
                this.cmbScript.BindControl(this.GetExchangeProdAPIKey(), "A", "NR");
            }
            else if (this.cmbProduct.Text.Equals("BILL") || this.cmbProduct.Text.Equals("ZBOND") || this.cmbProduct.Text.Equals("CORPBOND"))
            {
                this.cmbScript.BindControl(this.GetExchangeProdAPIKey(), this.GetSecurityTypeKey(), "A", "NR", "DN");
            }
        }

        /// <summary>
        /// Maps BILL to "BL", ZBOND to "BD", CORPBOND to "BC" and any other selected product to
        /// "EQ". With no product selected, it returns "BL".
        /// </summary>
        private string GetSecurityTypeKey()
        {
            if (this.cmbProduct.SelectedItem != null)
            {
                if (this.cmbProduct.Text.Equals("BILL"))
                    return "BL";
                else if (this.cmbProduct.Text.Equals("ZBOND"))
                    return "BD";
                else if (this.cmbProduct.Text.Equals("CORPBOND"))
                    return "BC";
                else
                    return "EQ";
            }
            return "BL";
        }
        
        /// <summary>
        /// Returns an empty key unless both an exchange and a product are selected.
        /// </summary>
        private string GetExchangeProdAPIKey()
        {
            if (this.cmbExchange.SelectedItem != null && this.cmbProduct.SelectedItem != null)
                return (this.cmbExchange.SelectedItem.DisplayString + "_" + this.cmbProduct.Text).ToString();

            return "";
        }

        /// <summary>
        /// Returns true whenever the refresh handler was called, even if that handler then stopped
        /// on validation or on the SuccessDownload gate.
        /// </summary>
        public bool AutoRefresh()
        {
            bool blnRefresh = false;
            try
            {
                bool refresh = !string.IsNullOrEmpty(this.cmbInvestor.Text.Trim());
                if (refresh && this.cmbInvestor.Text.Trim() != CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode)
                {
                    this.btnRefresh_Click(btnRefresh, EventArgs.Empty);
                    blnRefresh = true;
                }
            }
            catch (Exception Ex)
            {
                Utilities.Log4FenbeNor.LogError(Ex.ToString());
            }

            return blnRefresh;
        }

        protected override void Dispose(bool disposing)
        {
            // Detaches from the static cache events so the cache does not keep calling into a
            // disposed header.
            FenbeNor.CacheManager.CacheManager.ServerDataRecived -= new FenbeNor.ObjectFactory.ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
            CacheManager.CacheManager.BindInvestorCache -= new FenbeNor.ObjectFactory.BindInvestorCache(CacheManager_BindInvestorCache);
            FenbeNor.CacheManager.CacheManager.DisposeAllChilds(this);
            // The designer's component container is disposed only on explicit disposal, after the
            // cache cleanup above.
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
