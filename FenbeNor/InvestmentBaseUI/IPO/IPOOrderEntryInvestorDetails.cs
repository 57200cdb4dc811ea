/*
 * Holds an investor's application and depository account fields, with lookups for tax status,
 * depository name and DP ID-account. Callers set the mode with SetClientType, store the investor
 * with PopulateInvestorDetails or InvInfo, and then call PopulateDPDetails. That call binds the DP
 * ID-account list and the depository names and copies the first DP entry into the DP text boxes.
 * Changing the depository name rebinds or clears the DP fields according to the stored mode, and
 * choosing a DP ID-account row copies its holder name, DP number and account number into the
 * boxes. The Check DP & PAN button packs the DP and PAN values into an item tag and raises
 * MNUCHECKDPPAN; the applicant-details link opens a modal dialog whose refresh result is read back
 * through JointDpInfo, and key handlers filter what can be typed into each text box.
 */
using System;
using System.Windows.Forms;
using FenbeNor.ObjectFactory;
using System.ComponentModel;
using FenbeNor.ObjectFactory.InvestorInfo;
using FenbeNor.ObjectFactory.Investments.Transactional;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using FenbeNor.CacheManager;
using FenbeNor.UIFocusHelper;
using FenbeNor.BaseControls.Controls;
using FenbeNor.Utilities;
using TxForm = FenbeNor.BaseControls.Controls.TxForm;
namespace FenbeNor.InvestmentBaseUI.IPO
{
    public partial class IPOOrderEntryInvestorDetails : DevExpress.XtraEditors.XtraUserControl
    {
        #region Global Variables
        /// <summary>
        /// This is the handler for the event which contains CheckDP&PANNO Button through MNU Click
        /// </summary>
        public event ItemClickEventHandler MNUCHECKDPPAN;
        /// <summary>
        /// Written only by SetClientType and read by cmbParticipantDPName_EditValueChanged. Until
        /// SetClientType runs it holds the enum's default value, so a name change before then
        /// follows whichever branch that default selects.
        /// </summary>
        private IPOOrderEntryMode _mode;
        /// <summary>
        /// Its NSDL and CDSL DP lists feed BindDPAccountName and BindParticipantDPIDAccount, and it
        /// is passed to the applicant-details dialog. BindParticipantDPIDAccount reads the lists
        /// without a null check when CDSL or NSDL is selected, so a null investor ends that call in
        /// its logged catch.
        /// </summary>
        private InvestorDetailInfo ObjInvInfo;
        /// <summary>
        /// Set by the applicant-details dialog's refresh callback or by the JointDpInfo setter;
        /// within this control only the JointDpInfo getter reads it.
        /// </summary>
        private JointDPDetailInfo ObjDpInfo;
        /// <summary>
        /// Starts as the designer's DP ID-account layout item. The setter can replace it, but the
        /// depository-name handler toggles layParticipantDPIDAccount directly, so a replacement
        /// does not change what that handler shows or hides.
        /// </summary>
        private LayoutControlItem _participantDPIDAccount;
        #endregion
        #region Properties
        public JointDPDetailInfo JointDpInfo
        {
            get
            {
                return ObjDpInfo;
            }
            set
            {
                ObjDpInfo = value;
            }
        }
        public InvestorDetailInfo InvInfo
        {
            get
            {
                return ObjInvInfo;
            }
            set
            {
                ObjInvInfo = value;
            }
        }
        /// <summary>
        /// These getters hand out the controls themselves rather than their values, so callers read
        /// and change Text, EditValue or Enabled on them directly.
        /// </summary>
        public RemarksTextBox ApplicationNo
        {
            get
            {
                return this.txtApplicationNumber;
            }
        }
        public RemarksTextBox ApplicantName
        {
            get
            {
                return this.txtApplicantName;
            }
        }
        public RemarksTextBox ContactNo
        {
            get
            {
                return this.txtContactNumber;
            }
        }
        /// <summary>
        /// Its list is the fixed set of codes bound by BindTaxStatus; PopulateInvestorDetails does
        /// not change it.
        /// </summary>
        public TxLookUpEdit TaxStatus
        {
            get
            {
                return this.cmbTaxStatus;
            }
        }
        public RemarksTextBox PANNUMBER
        {
            get
            {
                return this.txtPanNumber;
            }
        }
        public TxLookUpEdit ParticipantDPName
        {
            get
            {
                return this.cmbParticipantDPName;
            }
        }
        /// <summary>
        /// Returns the DP ID-account lookup; its EditValue is the selected row's DisplayMFDpId text
        /// as set up by BindParticipantDPIDAccount.
        /// </summary>
        public TxLookUpEdit ParticipantDPID
        {
            get
            {
                return this.cmbParticipantDPIDAccount;
            }
        }
        public RemarksTextBox DPName
        {
            get
            {
                return this.txtDPName;
            }
        }
        public RemarksTextBox DPID
        {
            get
            {
                return this.txtDPID;
            }
        }
        public RemarksTextBox DPAccountNumber
        {
            get
            {
                return this.txtDPAccountNumber;
            }
        }
        public FenbeNor.BaseControls.Controls.LinkLabel ApplicantDetails
        {
            get
            {
                return this.lblApplicantDetails;
            }

        }
        /// <summary>
        /// The designer creates this button disabled and nothing in this class enables it, so a
        /// caller has to set Enabled through this property before a click can raise MNUCHECKDPPAN.
        /// </summary>
        public CommandButton CheckDP
        {
            get
            {
                return this.cmdCheckDP;
            }
        }
        public LayoutControlItem ParticipantDPIDAccount { get { return _participantDPIDAccount; } set { _participantDPIDAccount = value; } }
        #endregion
        #region Constructor
        public IPOOrderEntryInvestorDetails()
        {
            // Captions are localised right after the controls exist. The tax-status list is bound
            // and given its default before any caller sees the control, and
            // EnableDisableControls(false) leaves the fields in the non-offline state until
            // SetClientType is called.
            InitializeComponent();
            ProcessResources();
            // Clears any selection before a DP list is bound, so the lookup shows blank rather
            // than a stale value.
            cmbParticipantDPIDAccount.EditValue = null;
            cmbParticipantDPIDAccount.Properties.NullText = "";
            BindTaxStatus();
            // The link is wired here rather than in the designer; its click opens the modal
            // applicant-details dialog built from ObjInvInfo.
            this.lblApplicantDetails.Click += new System.EventHandler(ApplicantDetails_Click);
            EnableDisableControls(false);
            // Each -= before += removes nothing on a new instance and leaves exactly one
            // subscription, so each handler runs once per key press. Numeric filtering goes to the
            // application number, contact number, DP ID and DP account number boxes, letters-only
            // to the applicant name and DP name, and letters-or-digits to the PAN.
            this.txtApplicationNumber.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(IsNumeric_KeyPress);
            this.txtApplicationNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(IsNumeric_KeyPress);
            this.txtPanNumber.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(IsAlphaNumeric_KeyPress);
            this.txtPanNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(IsAlphaNumeric_KeyPress);
            this.txtApplicantName.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(IsAlpha_KeyPress);
            this.txtApplicantName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(IsAlpha_KeyPress);
            this.txtContactNumber.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(IsNumeric_KeyPress);
            this.txtContactNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(IsNumeric_KeyPress);
            this.txtDPName.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(IsAlpha_KeyPress);
            this.txtDPName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(IsAlpha_KeyPress);
            this.txtDPID.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(IsNumeric_KeyPress);
            this.txtDPID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(IsNumeric_KeyPress);
            this.txtDPAccountNumber.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(IsNumeric_KeyPress);
            this.txtDPAccountNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(IsNumeric_KeyPress);
            // Picking a DP ID-account row copies its details into the three DP text boxes; the
            // depository-name lookup's handler is wired in the designer instead.
            this.cmbParticipantDPIDAccount.EditValueChanged -= new System.EventHandler(cmbParticipantDPIDAccount_EditValueChanged);
            this.cmbParticipantDPIDAccount.EditValueChanged += new System.EventHandler(cmbParticipantDPIDAccount_EditValueChanged);
            this.cmdCheckDP.Click -= new System.EventHandler(cmdCheckDP_Click);
            this.cmdCheckDP.Click += new System.EventHandler(cmdCheckDP_Click);
            // Gives the ParticipantDPIDAccount property a value from construction on.
            _participantDPIDAccount = this.layParticipantDPIDAccount;
        }
        #endregion
        #region Events
        /// <summary>
        /// return from hirarchy to main form for checkdp_pan number
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdCheckDP_Click(object sender, EventArgs e)
        {
            // The values travel in a new BarButtonItem wrapped in ItemClickEventArgs, matching the
            // ItemClickEventHandler signature of MNUCHECKDPPAN. Only the item's Name and Tag are
            // filled in, and the link argument is null.
            BarButtonItem item = new BarButtonItem();
            ItemClickEventArgs CustomDataBuild = new ItemClickEventArgs(item, null);
            DPIDandName ObjDpPan = new DPIDandName();
            // The four values are the raw Text of the boxes at click time, with no trimming or
            // emptiness check. A subscriber gets whatever is shown, including an empty string or
            // the "IN" that the name handler can pre-fill.
            ObjDpPan.DPID = this.txtDPID.Text;
            ObjDpPan.DPNAME = this.txtDPName.Text;
            ObjDpPan.DPAccNo = this.txtDPAccountNumber.Text;
            ObjDpPan.PANID = this.txtPanNumber.Text;
            // Subscribers can tell this request apart by this item name and read the DPIDandName
            // object back from Tag.
            CustomDataBuild.Item.Name = "MNU_CHECK_DP_PAN";
            CustomDataBuild.Item.Tag = ObjDpPan;
            // With no subscriber the click does nothing. The sender passed on is the button, not
            // this control.
            if (MNUCHECKDPPAN != null)
            {
                MNUCHECKDPPAN(sender, CustomDataBuild);
            }
        }
        public virtual void SetDPName(string  Caption)
        {
            DPDetailInfo dpDetail = (DPDetailInfo)cmbParticipantDPIDAccount.GetSelectedDataRow();
            if (dpDetail != null) {
            }
        }
        private void cmbParticipantDPIDAccount_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The as-cast yields null when nothing is selected or the row is another type,
                // which leaves the three boxes unchanged rather than clearing them. This handler
                // also runs when BindParticipantDPIDAccount selects the first row in code, so
                // binding a list fills the boxes from that row.
                DPDetailInfo dpDetail = cmbParticipantDPIDAccount.GetSelectedDataRow() as DPDetailInfo;
                if (dpDetail != null)
                {
                    this.txtDPName.Text = dpDetail.InvPrimAccHoldName;
                    this.txtDPID.Text = dpDetail.DpNo;
                    this.txtDPAccountNumber.Text = dpDetail.InvDpAccNo;
                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        private void ApplicantDetails_Click(object sender, EventArgs e)
        {
            // A new dialog and host form are built on every click. The dialog gets ObjInvInfo as
            // it is at click time, which is null if no investor has been stored.
            ApplicantDetails ObjApplicantDetails;
            try
            {
                ObjApplicantDetails = new ApplicantDetails(ObjInvInfo);
                // The -= on a freshly created dialog removes nothing. What matters is that a
                // refresh inside the dialog writes its JointDPDetailInfo back into ObjDpInfo.
                ObjApplicantDetails.OnRefreshClicked -= new ButtonClick(ObjApplicantDetails_OnRefreshClicked);
                ObjApplicantDetails.OnRefreshClicked += new ButtonClick(ObjApplicantDetails_OnRefreshClicked);
                TxForm ObjForm = new TxForm();
                ObjForm.Size = new System.Drawing.Size(650, 450);
                ObjForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                ObjForm.MinimizeBox = false;
                ObjForm.MaximizeBox = false;
                ObjForm.Controls.Add(ObjApplicantDetails);
                ObjApplicantDetails.Dock = DockStyle.Fill;
                // KeyPreview lets the form see Escape in ObjForm_KeyUp even when a child control
                // has focus.
                ObjForm.KeyPreview = true;
                ObjForm.KeyUp += new KeyEventHandler(ObjForm_KeyUp);
                ObjForm.StartPosition = FormStartPosition.CenterScreen;
                ObjForm.ShowInTaskbar = false;
                ObjForm.Text = "IPO";
                // The location is set by hand from the primary screen in addition to StartPosition
                // being CenterScreen.
                CenterToScreen(ObjForm);
                // ShowDialog blocks until the dialog closes and makes this control its owner. When
                // the click arrives off the thread that owns this control, the call is marshalled
                // through Invoke onto that thread.
                if (base.InvokeRequired)
                {
                    base.Invoke((MethodInvoker)(() =>
                    {
                        ObjForm.ShowDialog(this);
                        return;
                    }));
                }
                else
                {
                    ObjForm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        private void ObjApplicantDetails_OnRefreshClicked(object sender, EventArgs e)
        {
            // The dialog raises its refresh event with the JointDPDetailInfo as sender; a sender
            // of any other type makes this cast throw, and nothing here catches it.
            ObjDpInfo = (JointDPDetailInfo)sender;
        }
        /// <summary>
        /// Form Closure ESC Key Processing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ObjForm_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Escape with a non-null sender is acted on, and the form itself is handed to
                // ApplicationFocus.ProcessFormClosureFocus.
                if (sender != null && e.KeyCode == Keys.Escape)
                {
                    ApplicationFocus.ProcessFormClosureFocus(sender);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());

            }
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Centers the form on the primary screen's working area.
        /// </summary>
        private void CenterToScreen(Form Item)
        {
            // Integer division centres the form on the primary screen's working area, whichever
            // screen the owner is on. Example: a 1920×1040 working area and the 650×450 dialog
            // give x = 960 − 325 = 635 and y = 520 − 225 = 295.
            Item.Location = new System.Drawing.Point(
            (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width / 2) - (Item.Width / 2),
            (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height / 2) - (Item.Height / 2));
        }
        /// <summary>
        /// Binds the dp data.
        /// </summary>
        public void BindDPAccountName(string TxnType = null)
        {
            // A non-null TxnType takes only the first branch: "UnRegistered" offers both names,
            // and any other value leaves the list empty even when the investor has DP entries.
            // With a null TxnType each name is offered only when the investor has at least one
            // entry of that kind. For example, two NSDL entries and an empty CDSL list give
            // ["NSDL"]. With no investor stored the list stays empty.
            BindingList<string> ObjBind = new BindingList<string>();
            if (TxnType != null)
            {
                if (TxnType == "UnRegistered")
                {
                    ObjBind.Add("NSDL");
                    ObjBind.Add("CDSL");
                }
            }
            else if (ObjInvInfo != null)
            {
                if (ObjInvInfo.InvNSDLDPDetailsList != null && ObjInvInfo.InvNSDLDPDetailsList.Count > 0)
                {
                    ObjBind.Add("NSDL");
                }
                if (ObjInvInfo.InvCDSLDPDetailsList != null && ObjInvInfo.InvCDSLDPDetailsList.Count > 0)
                {
                    ObjBind.Add("CDSL");
                }
            }

            // Replacing the data source drops whatever list was bound before, so each call
            // reflects only the current TxnType and investor.
            this.cmbParticipantDPName.Properties.DataSource = ObjBind;
            this.cmbParticipantDPName.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.cmbParticipantDPName.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
            this.cmbParticipantDPName.Properties.PopupWidth = 0;
            this.cmbParticipantDPName.Properties.ShowFooter = false;
            this.cmbParticipantDPName.Properties.ShowHeader = false;
            this.cmbParticipantDPName.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
            this.cmbParticipantDPName.Properties.AutoSearchColumnIndex = 0;
            this.cmbParticipantDPName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // Two rows is the most this list can ever hold.
            this.cmbParticipantDPName.Properties.DropDownRows = 2;
            this.cmbParticipantDPName.Properties.ForceInitialize();
            // Selects the first name in the list. If that differs from the current value,
            // cmbParticipantDPName_EditValueChanged runs and rebinds or clears the DP fields
            // according to _mode.
            this.cmbParticipantDPName.EditValue = cmbParticipantDPName.Properties.GetDataSourceValue(this.cmbParticipantDPName.Properties.ValueMember, 0);
            // The link is shown by default and hidden only in the "UnRegistered" case. In that
            // case CDSL is forced as the name, which fires the name handler again if the value
            // changes.
            this.layApplicantDetails.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            if (TxnType != null && TxnType == "UnRegistered")
            {
                cmbParticipantDPName.EditValue = "CDSL";
                this.layApplicantDetails.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }
        /// <summary>
        /// Binds the tax status.
        /// </summary>
        public void BindTaxStatus()
        {
            // Sixteen fixed codes are offered in this order, and ORES is selected by default; the
            // list does not depend on the investor.
            BindingList<string> BindObj = new BindingList<string>();
            BindObj.Add("ORES");
            BindObj.Add("PART");
            BindObj.Add("IND");
            BindObj.Add("FION");
            BindObj.Add("HUFY");
            BindObj.Add("PROP");
            BindObj.Add("OTHR");
            BindObj.Add("NRIN");
            BindObj.Add("NRIR");
            BindObj.Add("TRST");
            BindObj.Add("PUBC");
            BindObj.Add("PVTL");
            BindObj.Add("FIIN");
            BindObj.Add("PIOX");
            BindObj.Add("OCBX");
            BindObj.Add("MINR");
            this.cmbTaxStatus.Properties.DataSource = BindObj;
            this.cmbTaxStatus.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.cmbTaxStatus.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
            this.cmbTaxStatus.Properties.PopupWidth = 0;
            this.cmbTaxStatus.Properties.ShowFooter = false;
            this.cmbTaxStatus.Properties.ShowHeader = false;
            this.cmbTaxStatus.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
            this.cmbTaxStatus.Properties.AutoSearchColumnIndex = 0;
            // With the text editor hidden the user picks a code from the list instead of typing
            // one.
            this.cmbTaxStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // Ten visible rows means the popup scrolls to reach all sixteen codes.
            this.cmbTaxStatus.Properties.DropDownRows = 10;
            this.cmbTaxStatus.Properties.ForceInitialize();
            this.cmbTaxStatus.EditValue = "ORES";
        }
        /// <summary>
        /// process resources.
        /// </summary>
        private void ProcessResources()
        {
            // Each caption is replaced only when the lookup returns a value, so a missing key
            // keeps the designer text, and with no language resource loaded every caption stays as
            // designed. An exception from a lookup is logged and stops the remaining captions,
            // leaving the earlier ones already replaced.
            try
            {
                string strValue = null;
                if (CacheManager.CacheManager.LanguageResource != null)
                {
                    strValue = CacheManager.CacheManager.LanguageResource.GetString("IPOAPPDETAILS");
                    if (strValue != null)
                    {
                        this.layGrpApplicationDetails.Text = strValue;
                    }
                    strValue = CacheManager.CacheManager.LanguageResource.GetString("IPOAPPNO");
                    if (strValue != null)
                    {
                        this.layApplicationNumber.Text = strValue;
                    }
                    strValue = CacheManager.CacheManager.LanguageResource.GetString("IPOAPPNAME");
                    if (strValue != null)
                    {
                        this.layApplicantName.Text = strValue;
                    }
                    strValue = CacheManager.CacheManager.LanguageResource.GetString("IPOCONTACTNO");
                    if (strValue != null)
                    {
                        this.layContactNumber.Text = strValue;
                    }
                    strValue = CacheManager.CacheManager.LanguageResource.GetString("IPOTAXSTATUS");
                    if (strValue != null)
                    {
                        this.layTaxStatus.Text = strValue;
                    }
                    strValue = CacheManager.CacheManager.LanguageResource.GetString("IPOPANNUMBER");
                    if (strValue != null)
                    {
                        this.layPanNumber.Text = strValue;
                    }
                    strValue = CacheManager.CacheManager.LanguageResource.GetString("IPOAPPLICANTDDETAILS");
                    if (strValue != null)
                    {
                        this.lblApplicantDetails.Text = strValue;
                    }
                    strValue = CacheManager.CacheManager.LanguageResource.GetString("IPOBIDDERS");
                    if (strValue != null)
                    {
                        this.layGrpBidderDepositoryACDetails.Text = strValue;
                    }
                    strValue = CacheManager.CacheManager.LanguageResource.GetString("IPOPATICIPANTDPNAME");
                    if (strValue != null)
                    {
                        this.layParticipantDPName.Text = strValue;
                    }
                    strValue = CacheManager.CacheManager.LanguageResource.GetString("IPODPIDAC");
                    if (strValue != null)
                    {
                        this.layParticipantDPIDAccount.Text = strValue;
                    }
                    // layDPName, layDPID and layDPAccountNumber have TextVisible turned off in the
                    // designer, so these three strings are not displayed. The captions shown
                    // beside those boxes come from separate labels that keep their designer text.
                    strValue = CacheManager.CacheManager.LanguageResource.GetString("IPODPNAME");
                    if (strValue != null)
                    {
                        this.layDPName.Text = strValue;
                    }
                    strValue = CacheManager.CacheManager.LanguageResource.GetString("IPODPID");
                    if (strValue != null)
                    {
                        this.layDPID.Text = strValue;
                    }
                    strValue = CacheManager.CacheManager.LanguageResource.GetString("IPODPACNO");
                    if (strValue != null)
                    {
                        this.layDPAccountNumber.Text = strValue;
                    }
                    strValue = CacheManager.CacheManager.LanguageResource.GetString("IPOCHKDP_PAN");
                    if (strValue != null)
                    {
                        this.cmdCheckDP.Text = strValue;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Sets the type of the client.
        /// </summary>
        /// <param name="Mode">The mode.</param>
        public void SetClientType(IPOOrderEntryMode Mode)
        {
            // Any mode other than OFFLINE takes the same path. Call this before the DP lists are
            // bound, because the name handler reads _mode when BindDPAccountName changes the
            // selection.
            _mode = Mode;
            if (_mode == IPOOrderEntryMode.OFFLINE)
            {
                EnableDisableControls(true);
            }
            else
            {
                EnableDisableControls(false);
            }
        }
        /// <summary>
        /// enable disable controls.
        /// </summary>
        /// <param name="State"></param>
        private void EnableDisableControls(bool State)
        {
            // The same flag goes to ReadOnly on the applicant fields, the DP fields and tax
            // status, and to Enabled on the three DP text boxes. Thus true, used for OFFLINE,
            // gives read-only boxes with the DP boxes enabled, while false leaves the boxes
            // writable with the DP ones disabled. The application number box is not touched here.
            this.txtApplicantName.Properties.ReadOnly = State;
            this.txtContactNumber.Properties.ReadOnly = State;
            this.txtPanNumber.Properties.ReadOnly = State;
            this.txtDPName.Properties.ReadOnly = State;
            this.txtDPAccountNumber.Properties.ReadOnly = State;
            this.txtDPID.Properties.ReadOnly = State;
            this.txtDPID.Enabled = State;
            // TabStop copies the Enabled value just set on the DP ID box.
            this.txtDPID.TabStop = this.txtDPID.Enabled;
            this.txtDPAccountNumber.Enabled = State;
            this.txtDPName.Enabled = State;
            this.cmbTaxStatus.Properties.ReadOnly = State;
        }
        /// <summary>
        /// populate applicant details.
        /// </summary>
        /// <param name="ObjInvestorInfo"></param>
        public void PopulateInvestorDetails(InvestorDetailInfo ObjInvestorInfo)
        {
            try
            {
                // The investor is stored before the fields are filled. A null field is shown
                // as blank text.
                ObjInvInfo = ObjInvestorInfo;

                // With a null argument ObjInvInfo has already been set to null when this line
                // throws. The exception is logged, and the three boxes keep their previous text.
                this.txtApplicantName.Text = Convert.ToString(ObjInvestorInfo.FirstApplicantName);
                this.txtContactNumber.Text = Convert.ToString(ObjInvestorInfo.ContactNumber);
                this.txtPanNumber.Text = Convert.ToString(ObjInvestorInfo.PanNumber);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// populate dp details.
        /// </summary>
        /// <param name="ObjInfo"></param>
        public void PopulateDPDetails(BindingList<DPDetailInfo> ObjInfo)
        {
            try
            {
                // Order matters here. The DP ID-account list is bound first, using whichever
                // depository name was selected before this call. BindDPAccountName then selects
                // the first name, which can fire the name handler and rebind, clear or pre-fill
                // the DP boxes according to _mode. Copying entry 0 last keeps those handler writes
                // from overriding it.
                this.cmbParticipantDPName.Enabled = true;
                this.cmbParticipantDPIDAccount.Enabled = true;
                BindParticipantDPIDAccount(ObjInfo);
                BindDPAccountName();
                // An empty or null list throws here after both lookups are already bound; the
                // exception is logged and the DP boxes keep whatever the handlers left. Entry 0 of
                // ObjInfo need not be the row selected in the DP ID-account lookup, whose source
                // can be the investor's own list.
                this.txtDPID.Text = ObjInfo[0].DpNo;
                this.txtDPAccountNumber.Text = ObjInfo[0].InvDpAccNo;
                this.txtDPName.Text = ObjInfo[0].InvPrimAccHoldName;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Bind Participant DP ID & Account
        /// </summary>
        public void BindParticipantDPIDAccount(BindingList<DPDetailInfo> m_ObjBind)
        {
            try
            {
                // Clearing first means repeated calls leave a single "Acc No" column that shows
                // DisplayMFDpId.
                this.cmbParticipantDPIDAccount.Properties.Columns.Clear();
                DevExpress.XtraEditors.Controls.LookUpColumnInfo m_Columns = new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayMFDpId", "Acc No");
                this.cmbParticipantDPIDAccount.Properties.Columns.Add(m_Columns);
                // When the name is CDSL or NSDL, the list comes from ObjInvInfo and m_ObjBind is
                // ignored. m_ObjBind is used for any other name, and when no name is selected.
                if (Convert.ToString(this.cmbParticipantDPName.EditValue) == "CDSL")
                {
                    // If ObjInvInfo is null this line throws; the logged exception leaves the
                    // previous list bound with its columns already cleared.
                    this.cmbParticipantDPIDAccount.Properties.DataSource = ObjInvInfo.InvCDSLDPDetailsList;
                }
                else if (Convert.ToString(this.cmbParticipantDPName.EditValue) == "NSDL")
                {
                    this.cmbParticipantDPIDAccount.Properties.DataSource = ObjInvInfo.InvNSDLDPDetailsList;
                }
                else
                {
                    this.cmbParticipantDPIDAccount.Properties.DataSource = m_ObjBind;
                }
                // Display and value are the same property, so EditValue is the DisplayMFDpId text,
                // and two rows with equal text cannot be told apart by value.
                this.cmbParticipantDPIDAccount.Properties.DisplayMember = "DisplayMFDpId";
                this.cmbParticipantDPIDAccount.Properties.ValueMember = "DisplayMFDpId";
                this.cmbParticipantDPIDAccount.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
                this.cmbParticipantDPIDAccount.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
                this.cmbParticipantDPIDAccount.Properties.PopupWidth = 0;
                this.cmbParticipantDPIDAccount.Properties.ShowFooter = false;
                this.cmbParticipantDPIDAccount.Properties.ShowHeader = false;
                this.cmbParticipantDPIDAccount.Properties.AutoSearchColumnIndex = 0;
                this.cmbParticipantDPIDAccount.Properties.ForceInitialize();
                // Selects the first row. When the value changes,
                // cmbParticipantDPIDAccount_EditValueChanged copies that row into the DP boxes.
                this.cmbParticipantDPIDAccount.EditValue = cmbParticipantDPIDAccount.Properties.GetDataSourceValue(this.cmbParticipantDPIDAccount.Properties.ValueMember, 0);
                m_Columns = null;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Validation Condition
        /// only Alphabets and Numbers are Allowed, converted to upper case
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IsAlphaNumeric_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Letters, Unicode numerals and character codes 8 and 17 pass; anything else is
                // swallowed by setting Handled. Accepted letters are upper-cased in place, so
                // typing "a" enters "A" and "7" stays "7". char.IsNumber also accepts non-ASCII
                // numerals such as "½".
                if (!char.IsLetter(e.KeyChar) &&
                    !char.IsNumber(e.KeyChar) &&
                        e.KeyChar != (Char)8 && e.KeyChar != (Char)17)
                {
                    e.Handled = true;
                }
                else
                {
                    e.KeyChar = Char.ToUpper(e.KeyChar);
                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Validation Condition
        /// only Numbers are Allowed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IsNumeric_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Only numerals and codes 8 and 17 get through. For example "5" is kept, while
                // "-", "." or a space are dropped, so signs, decimals and spacing cannot be typed.
                // Text set in code, such as the "IN" pre-fill on the DP ID box, does not pass
                // through this filter.
                if (!char.IsNumber(e.KeyChar) && e.KeyChar != (Char)8 && e.KeyChar != (Char)17)
                {
                    e.Handled = true;
                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Validation Condition
        /// only Alphabets and spaces are Allowed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IsAlpha_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Letters, the space character (32) and codes 8 and 17 pass. Digits, hyphens and
                // apostrophes are dropped, and unlike the PAN filter the case is left as typed.
                if (!char.IsLetter(e.KeyChar) &&
                       e.KeyChar != (Char)8 && e.KeyChar != (Char)32 && e.KeyChar != (Char)17)
                {
                    e.Handled = true;
                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Combobox value change
        /// Binding the data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbParticipantDPName_EditValueChanged(object sender, EventArgs e)
        {
            // Runs on every change of the depository name, including the changes BindDPAccountName
            // makes in code. In OFFLINE mode the DP ID-account lookup is shown and rebound with a
            // null list, so its rows come from the investor's list for CDSL or NSDL, and any other
            // name leaves it with no source. The DP ID box is disabled only for CDSL.
            if (_mode == IPOOrderEntryMode.OFFLINE)
            {
                this.layParticipantDPIDAccount.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                if (Convert.ToString(this.cmbParticipantDPName.EditValue) == "CDSL")
                {
                    this.DPID.Enabled = false;
                }
                else
                {
                    this.DPID.Enabled = true;
                }
                BindParticipantDPIDAccount(null);
            }
            else
            {
                // In any other mode the lookup is hidden and the DP boxes are reset. CDSL clears
                // and disables DP ID, any other name enables it and pre-fills "IN", and in this
                // branch the DP name and account number are blanked whichever name is chosen.
                this.layParticipantDPIDAccount.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                if (Convert.ToString(this.cmbParticipantDPName.EditValue) == "CDSL")
                {
                    this.DPID.Text = "";
                    this.DPID.Enabled = false;
                }
                else
                {
                    this.DPID.Enabled = true;
                    this.DPID.Text = "IN";
                }
                this.DPName.Text = "";
                this.DPAccountNumber.Text = "";
            }

        }
        #endregion
    }
}
