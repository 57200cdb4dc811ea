/*
 * Shows one row of investment account choices: a folio lookup, a DP ID lookup, a bank account
 * lookup and a mode-of-holding text box. The constructor blanks the three lookups and seeds the
 * folio lookup with a single "NEW" row. The hosting form then fills the DP and bank lookups
 * through PopulateJointDetails and PopulateBankDetails, and can rebind the folio lookup to the
 * cached holdings. Every bind method sets the column, data source and popup, then selects row 0.
 * PerformDeliveryChange switches which lookups are enabled by delivery mode, and each public
 * method catches and logs its own exceptions instead of throwing.
 */
#region NameSpaces
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using FenbeNor.BaseControls.Controls;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.InvestorInfo;
using FenbeNor.UIFocusHelper;
using FenbeNor.Utilities;
using FenbeNor.CacheManager;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
#endregion

namespace FenbeNor.InvestmentBaseUI.MF
{
    public partial class DPDetails : XtraUserControl
    {

        /// <summary>
        /// Returns the inner editor itself, so the hosting form can read its EditValue or attach
        /// handlers to it directly.
        /// </summary>
        public TxLookUpEdit ObjFolioAcNo
        {
            get
            {
                return this.cmbFolioAcNo;
            }
        }

        public TxLookUpEdit ObjDPNO
        {
            get
            {
                return this.cmbDPNO;
            }
        }

        public TxLookUpEdit ObjBankAccount
        {
            get
            {
                return this.cmbBankAccount;
            }
        }

        public RemarksTextBox ObjMOH
        {
            get
            {
                return this.txtMOH;
            }
        }

        /// <summary>
        /// Wraps the ObjInvInfo field declared in the designer part; PopulateJointDetails reads its
        /// own parameter of the same name, not this field.
        /// </summary>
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
        public string SecontaryInvName="";
        public DPDetails()
        {
            InitializeComponent();
            // An EditValue of null with empty NullText leaves the lookups blank, not showing the
            // editor's default null text, until a bind method selects a row.
            cmbDPNO.EditValue = null;
            cmbDPNO.Properties.NullText = "";

            cmbBankAccount.EditValue = null;
            cmbBankAccount.Properties.NullText = "";

            cmbFolioAcNo.EditValue = null;
            cmbFolioAcNo.Properties.NullText = "";

            // Gives the folio lookup one row before any holdings are bound.
            BindFolioNo();

        }

        /// <summary>
        /// Display and value member are both DisplayMFDpId, so EditValue holds the shown DP string
        /// itself, not a separate key.
        /// </summary>
        public void BindParticipantDPIDAccount(BindingList<DPDetailInfo> m_ObjBind)
        {
            try
            {
                cmbDPNO.Properties.Columns.Clear();
                LookUpColumnInfo LkpCol1 = new LookUpColumnInfo("DisplayMFDpId", "DPID");
                this.cmbDPNO.Properties.Columns.Add(LkpCol1);

                cmbDPNO.Properties.DataSource = m_ObjBind;
                this.cmbDPNO.Properties.DisplayMember = "DisplayMFDpId";
                this.cmbDPNO.Properties.ValueMember = "DisplayMFDpId";

                // Popup settings repeated in all four bind methods: the popup is sized to its
                // content (width 0 leaves sizing to best fit), has no header or footer, and
                // type-ahead searches the only column.
                cmbDPNO.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                this.cmbDPNO.Properties.PopupFormMinSize = new Size(10, 10);
                this.cmbDPNO.Properties.PopupWidth = 0;
                this.cmbDPNO.Properties.ShowFooter = false;
                this.cmbDPNO.Properties.ShowHeader = false;
                this.cmbDPNO.Properties.AutoSearchColumnIndex = 0;
                // Makes the editor take up the new DataSource and settings now, before the next
                // line reads row 0 from it.
                this.cmbDPNO.Properties.ForceInitialize();

                this.cmbDPNO.EditValue = this.cmbDPNO.Properties.GetDataSourceValue(this.cmbDPNO.Properties.ValueMember, 0);

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


        /// <summary>
        /// Changes the caller's list: a list of 2 banks becomes 3 rows with the "Select a New Bank"
        /// placeholder at index 0. Passing the same list again inserts another placeholder.
        /// </summary>
        public void BindBankAccount(BindingList<BankDetailInfo> m_ObjBind)
        {
            try
            {
                BankDetailInfo ObjBank = new BankDetailInfo();
                ObjBank.DisplayBankName = "Select a New Bank";
                m_ObjBind.Insert(0, ObjBank);

                cmbBankAccount.Properties.Columns.Clear();
                LookUpColumnInfo LkpCol1 = new LookUpColumnInfo("DisplayBankName", "Bank Name");
                this.cmbBankAccount.Properties.Columns.Add(LkpCol1);

                cmbBankAccount.Properties.DataSource = m_ObjBind;
                this.cmbBankAccount.Properties.DisplayMember = "DisplayBankName";
                this.cmbBankAccount.Properties.ValueMember = "DisplayBankName";

                cmbBankAccount.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                this.cmbBankAccount.Properties.PopupFormMinSize = new Size(10, 10);
                this.cmbBankAccount.Properties.PopupWidth = 0;
                this.cmbBankAccount.Properties.ShowFooter = false;
                this.cmbBankAccount.Properties.ShowHeader = false;
                this.cmbBankAccount.Properties.AutoSearchColumnIndex = 0;
                this.cmbBankAccount.Properties.ForceInitialize();

                // Because the placeholder sits at index 0, the first selection is "Select a New
                // Bank", not a real account.
                this.cmbBankAccount.EditValue = this.cmbBankAccount.Properties.GetDataSourceValue(this.cmbBankAccount.Properties.ValueMember, 0);

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Builds a fresh one-row list that uses a BankDetailInfo only to carry the text "NEW"; its
        /// "Bank Name" caption is never seen, since ShowHeader is false.
        /// </summary>
        public void BindFolioNo()
        {
            try
            {
                BindingList<BankDetailInfo> m_ObjBankList = null;
                m_ObjBankList = new BindingList<BankDetailInfo>();
              
                BankDetailInfo ObjBank = new BankDetailInfo();
                ObjBank.DisplayBankName = "NEW";
                m_ObjBankList.Insert(0, ObjBank);

                cmbFolioAcNo.Properties.Columns.Clear();
                LookUpColumnInfo LkpCol1 = new LookUpColumnInfo("DisplayBankName", "Bank Name");
                this.cmbFolioAcNo.Properties.Columns.Add(LkpCol1);

                cmbFolioAcNo.Properties.DataSource = m_ObjBankList;
                this.cmbFolioAcNo.Properties.DisplayMember = "DisplayBankName";
                this.cmbFolioAcNo.Properties.ValueMember = "DisplayBankName";

                cmbFolioAcNo.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                this.cmbFolioAcNo.Properties.PopupFormMinSize = new Size(10, 10);
                this.cmbFolioAcNo.Properties.PopupWidth = 0;
                this.cmbFolioAcNo.Properties.ShowFooter = false;
                this.cmbFolioAcNo.Properties.ShowHeader = false;
                this.cmbFolioAcNo.Properties.AutoSearchColumnIndex = 0;
                this.cmbFolioAcNo.Properties.ForceInitialize();

                this.cmbFolioAcNo.EditValue = this.cmbFolioAcNo.Properties.GetDataSourceValue(this.cmbFolioAcNo.Properties.ValueMember, 0);

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Binds the folio lookup to CacheManager.CurrentHoldings, shown and valued by AccountNo,
        /// replacing the "NEW" row from the parameterless overload.
        /// </summary>
        public void BindFolioNo(System.ComponentModel.BindingList<FenbeNor.ObjectFactory.BaseObject> m_ObjBind)
        {
            try
            {
                cmbFolioAcNo.Properties.DataSource = null;
                cmbFolioAcNo.Properties.Columns.Clear();
                LookUpColumnInfo LkpCol1 = new LookUpColumnInfo("AccountNo", "AccountNo");
                this.cmbFolioAcNo.Properties.Columns.Add(LkpCol1);

                cmbFolioAcNo.Properties.DataSource = FenbeNor.CacheManager.CacheManager.CurrentHoldings;
                this.cmbFolioAcNo.Properties.DisplayMember = "AccountNo";
                this.cmbFolioAcNo.Properties.ValueMember = "AccountNo";

                cmbFolioAcNo.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
                this.cmbFolioAcNo.Properties.PopupFormMinSize = new Size(10, 10);
                this.cmbFolioAcNo.Properties.PopupWidth = 0;
                this.cmbFolioAcNo.Properties.ShowFooter = false;
                this.cmbFolioAcNo.Properties.ShowHeader = false;
                this.cmbFolioAcNo.Properties.AutoSearchColumnIndex = 0;
                this.cmbFolioAcNo.Properties.ForceInitialize();
                this.cmbFolioAcNo.EditValue = this.cmbFolioAcNo.Properties.GetDataSourceValue(this.cmbFolioAcNo.Properties.ValueMember, 0);

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Rebinds the DP list, then fills MOH read-only. More than one joint applicant writes
        /// "Joint", otherwise "Single". A null ObjInvInfo or list throws, and that
        /// exception is caught and logged.
        /// </summary>
        public void PopulateJointDetails(BindingList<DPDetailInfo> ObjInfo,InvestorDetailInfo ObjInvInfo)
        {
            try
            {
                // BindParticipantDPIDAccount catches and logs its own errors, so a failed bind
                // still lets the MOH text be set below.
                this.BindParticipantDPIDAccount(ObjInfo);
                // A count of 0 or 1 gives "Single" and a count of 2 or more gives "Joint".
                if (ObjInvInfo.InvJointApplicantDetailsList.Count > 1)
                {
                    this.txtMOH.Text = "Joint";
                }
                else
                {
                    this.txtMOH.Text = "Single";
                }
                // MOH is derived from the applicant count, so the box is disabled to keep it from
                // being edited by hand.
                this.txtMOH.Enabled = false;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// BindBankAccount inserts its placeholder row into this same list, so the caller's list
        /// grows by one.
        /// </summary>
        public void PopulateBankDetails(BindingList<BankDetailInfo> ObjBankInfo)
        {
            try
            {
                this.BindBankAccount(ObjBankInfo);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Has the shape of an event handler, with the delivery mode passed in as the sender. Only
        /// an exact, case-sensitive "Demat" enables just the DP lookup; any other value enables the
        /// folio and bank lookups instead. A null mode throws in ToString, which is logged, and the
        /// enabled states stay as they were.
        /// </summary>
        public void PerformDeliveryChange(object DeliveryMode, EventArgs e)
        {
            try
            {
                if (DeliveryMode.ToString() == "Demat")
                {
                    cmbFolioAcNo.Enabled = false;
                    cmbDPNO.Enabled = true;
                    cmbBankAccount.Enabled = false;
                }
                else
                {
                    cmbFolioAcNo.Enabled = true;
                    cmbDPNO.Enabled = false;
                    cmbBankAccount.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
    }
}
