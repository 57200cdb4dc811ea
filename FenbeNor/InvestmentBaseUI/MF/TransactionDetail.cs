/*
 * Lays out one row of editors for investor, transaction type, delivery mode, SIP frequency and
 * date, amount, cheque count and units, and exposes each editor through read-only properties so a
 * host form can read and set them. Changing the transaction type enables, disables and clears the
 * dependent editors. Changing the frequency fills the date list from the matching slash-separated
 * sip string, so the host must assign those strings before a frequency is chosen. Amount and units
 * clear each other whenever one changes. The Get Details click and delivery-mode changes are
 * passed to the host through the two public events.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using FenbeNor.BaseControls.Controls;
using DevExpress.XtraEditors.Mask;
using FenbeNor.Utilities;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraLayout;

// ReSharper disable once CheckNamespace
namespace FenbeNor.InvestmentBaseUI.MF {

    public partial class TransactionDetail : XtraUserControl {
        #region "Private Member Data"
        /// <summary>
        /// Puts the cheque mask back each time the box gets focus; txtCheques_Enter does the same
        /// when the box is entered.
        /// </summary>
        private void txtCheques_GotFocus(object sender, EventArgs e) {
            this.txtCheques.Properties.Mask.EditMask = _mfNoofCheques;
        }

        /// <summary>
        /// Each holds the date choices for one frequency, separated by '/', and is split as-is by
        /// cmbFrequency_EditValueChanged. A string must be assigned before its frequency is picked.
        /// </summary>
        public string sipDaily;
        public string sipWeekly;
        public string sipQuarterly;
        public string sipMonthly;
        public string sipYearly;

        /// <summary>
        /// Chooses the sip string by the frequency's display text. Any text other than the five
        /// names leaves orders null, so the date list is left as it was. For example, Monthly with
        /// sipMonthly "5/10/20" gives the items "5", "10" and "20", and "5" is selected.
        /// </summary>
        void cmbFrequency_EditValueChanged(object sender, EventArgs e) {
            string[] orders = null;
            if (this.cmbFrequency.Text == "Daily") {
                orders = sipDaily.Split('/');
            } else if (this.cmbFrequency.Text == "Weekly") {
                orders = sipWeekly.Split('/');
            } else if (this.cmbFrequency.Text == "Monthly") {
                orders = sipMonthly.Split('/');
            } else if (this.cmbFrequency.Text == "Quarterly") {
                orders = sipQuarterly.Split('/');
            } else if (this.cmbFrequency.Text == "Yearly") {
                orders = sipYearly.Split('/');
            }
            if (orders != null && orders.Length > 0) {
                this.cmbDate.Properties.Items.Clear();
                for (int i = 0; i < orders.Length; i++) {
                    this.cmbDate.Properties.Items.Add(orders[i]);
                }
                if (this.cmbDate.Properties.Items.Count > 0)
                    this.cmbDate.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// OnGetDetailsClick fires from the Get Details button. OnTransactionChange fires when the
        /// delivery mode changes.
        /// </summary>
        public event FenbeNor.ObjectFactory.ButtonClick OnGetDetailsClick;
        public event FenbeNor.ObjectFactory.ButtonClick OnTransactionChange;
        
        private void txtUnits_GotFocus(object sender, EventArgs e) {
            this.txtUnits.Properties.Mask.EditMask = _mfUnitMask;
        }  

        object _ScriptData;     
        /// <summary>
        /// The unit mask allows four decimal places. The cheque mask allows no decimals.
        /// </summary>
        private const string _mfUnitMask = "##,###,#0.0000;";
        private const string _mfNoofCheques = "##;";
    
        #endregion

        #region "Public Member Data"

        /// <summary>
        /// Holds any object the host stores here. Nothing in this control reads it.
        /// </summary>
        public object ScriptData {
            get { return _ScriptData; }
            set { _ScriptData = value; }
        }

        DPDetails _DPDetails;
        public DPDetails DPDetails {
            get { return _DPDetails; }
            set { _DPDetails = value; }
        }

        public InvestorCombo ClientID {
            get { return cmbInvestor; }
        }

        public MFTransactionType ObjTxnType {
            get { return cmbTxnType; }
        }
        
        
        public ClientTypeCombo ObjDeliveryMode {
            get { return cmbDeliveryMode; }
        }

        public QuantityTextBox ObjAmount {
            get { return txtAmount; }
        }

        public QuantityTextBox ObjUnits {
            get { return txtUnits; }
        }
        
        public MFFrequency ObjFrequency
        {
            get { return cmbFrequency; }
        }

        public TxComboBox ObjDate
        {
            get { return cmbDate; }
        }

        public QuantityTextBox objNoofCheques {
            get { return txtCheques; }
        }
        public InvestorCombo InvesterCombo {
            get { return cmbInvestor; }
        }
        #endregion


        #region "Constructor"

        /// <summary>
        /// The combos are bound to their data before row 0 of each data source is chosen as the
        /// starting value. Setting cmbTxnType.EditValue runs cmbTxnType_EditValueChanged, which is
        /// wired in InitializeComponent, so the starting enabled states follow the first
        /// transaction type. Units are disabled after that.
        /// </summary>
        public TransactionDetail() {
            InitializeComponent();

            this.cmbInvestor.EditValueChanged += new EventHandler(cmbInvestor_EditValueChanged);
            // Each handler is removed before it is added, so it is subscribed only once.
            this.txtUnits.GotFocus -= new EventHandler(txtUnits_GotFocus);
            this.txtUnits.GotFocus += new EventHandler(txtUnits_GotFocus);
            this.txtCheques.GotFocus -= new EventHandler(txtCheques_GotFocus);
            this.txtCheques.GotFocus += new EventHandler(txtCheques_GotFocus);
                      
            cmbInvestor.BindControl();
            cmbInvestor.AllowNewInvestor = true;
            cmbDeliveryMode.BindControl("MFOrderEntry");
            cmbDeliveryMode.EditValue = cmbDeliveryMode.Properties.GetDataSourceValue(cmbDeliveryMode.Properties.ValueMember, 0);
            cmbTxnType.BindControl();
            cmbTxnType.EditValue = cmbTxnType.Properties.GetDataSourceValue(cmbTxnType.Properties.ValueMember, 0);

            this.cmbFrequency.EditValueChanged -= new EventHandler(cmbFrequency_EditValueChanged);
            this.cmbFrequency.EditValueChanged += new EventHandler(cmbFrequency_EditValueChanged);
            this.txtCheques.Properties.Mask.EditMask = _mfNoofCheques;  
            this.txtUnits.Properties.Mask.EditMask=_mfUnitMask;
            this.txtUnits.Enabled = false;
        }
        

        
        #endregion

        #region Order related Events handelr

        /// <summary>
        /// Passes the button's own sender and args on to the host. If no handler is attached,
        /// nothing happens.
        /// </summary>
        void cmdGetDetails_Click(object sender, EventArgs e) {
            if (this.OnGetDetailsClick != null)
            {
                OnGetDetailsClick(sender, e);
            }
        }

        /// <summary>
        /// This method will enable / diable moneys controls
        /// </summary>
        void cmbTxnType_EditValueChanged(object sender, EventArgs e) {
            cmbDeliveryMode.Enabled = true;
            // The text must match "Reedem" exactly. This branch is the only one that enables
            // units. It raises the units length limit to 10, and the other branches do not set it
            // back.
            if (cmbTxnType.Text == "Reedem") {
                 
                txtUnits.Text = "";
                txtUnits.Enabled = true;
                cmbFrequency.Enabled = false;
                cmbDate.Text = "";
                cmbDate.Enabled = false;
                txtCheques.Text = "";
                txtCheques.Enabled = false;

                txtUnits.Properties.MaxLength = 10;

            } else if (cmbTxnType.Text == "SIP") {
                cmbFrequency.Enabled = true;
                cmbDate.Text = "";
                cmbDate.Enabled = true;
                txtUnits.Text = "";
                txtUnits.Enabled = false;
                txtCheques.Text = "";
                txtCheques.Enabled = true;
                cmbDeliveryMode.Text = "Demat";
                cmbDeliveryMode.Enabled = false;
                if (cmbDeliveryMode.IsPopupOpen)
                    cmbDeliveryMode.ClosePopup();
            }
            else
            {
                // Any other type turns off and clears the SIP fields and units, leaving amount as
                // the only quantity.
                cmbFrequency.Enabled = false;
                cmbDate.Text = "";
                cmbDate.Enabled = false;
                txtUnits.Text = "";
                txtUnits.Enabled = false;
                txtCheques.Text = "";
                txtCheques.Enabled = false;
            }
        }

        /// <summary>
        /// Raises OnTransactionChange with the selected delivery mode
        /// </summary>
        void cmbDeliveryMode_EditValueChanged(object sender, EventArgs e)
        {
            // The sender passed to OnTransactionChange is the delivery mode's display text as a
            // string, not the combo, so handlers must treat it that way.
            Object selectedMode = cmbDeliveryMode.Text.ToString();
            if (OnTransactionChange != null)
            {
                OnTransactionChange(selectedMode, e);
            }
        }

        /// <summary>
        /// Shows the selected investor's UserID beside the picker, or clears the label when nothing
        /// is selected.
        /// </summary>
        void cmbInvestor_EditValueChanged(object sender, EventArgs e) {
            if (cmbInvestor.SelectedItem == null) { 
                this.lblInvestorName.Text = string.Empty;
            } else { 
                this.lblInvestorName.Text = cmbInvestor.SelectedItem.UserID;
            }
        }
      
        /// <summary>
        /// Amount and units clear each other, so the user enters only one of the two at a time.
        /// </summary>
        void txtUnits_TextChanged(object sender, EventArgs e) {           
           this.txtAmount.EditValue = "";
        }

        void txtAmount_TextChanged(object sender, EventArgs e) {
            this.txtUnits.EditValue = "";
        }

        #endregion

        /// <summary>
        /// Both this handler and the GotFocus handler set the unit mask again, so the mask is in
        /// place however the box gains focus.
        /// </summary>
        void txtUnits_Enter(object sender, EventArgs e)
        {
            this.txtUnits.Properties.Mask.EditMask = _mfUnitMask;
        }

        void txtCheques_Enter(object sender, EventArgs e)
        {
            this.txtCheques.Properties.Mask.EditMask = _mfNoofCheques; 
        }
    }
}
