/*
 * Collects cheque or demand-draft payment details (mode, bank, branch, number, date, amount and
 * two check boxes) and lets a host read them through read-only properties that return the editor
 * controls themselves. The constructor builds the controls, replaces captions with localized text,
 * fills the mode lookup, sets the date to today and attaches keystroke filters to the text boxes.
 * A host then reads and writes values through those editors. It calls SetPaymentType to show or
 * hide the read-only payment-mode row for the kind of request being handled.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;


namespace FenbeNor.InvestmentBaseUI.IPO
{
    public partial class IPOPaymentDetails : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Holds the ReqType from the last SetPaymentType call; it stays null until that method
        /// runs.
        /// </summary>
        string lReqType;

        public IPOPaymentDetails()
        {
            // InitializeComponent must run first because every later step touches controls it
            // creates; ProcessResources then overwrites the designer captions.
            InitializeComponent();
            ProcessResources();
            BindPaymentMode();
            
            dtChequeDate.EditValue = DateTime.Now;
            // Each handler is detached before it is attached so the filter runs once per key even
            // if this wiring runs again; detaching a handler that is not attached does nothing.
            txtChequeDDNo.KeyPress -= IsNumeric_KeyPress;
            txtChequeDDNo.KeyPress += IsNumeric_KeyPress;

            txtDrawnOnBank.KeyPress -= IsAlpha_KeyPress;
            txtDrawnOnBank.KeyPress += IsAlpha_KeyPress;

            txtBankBranchName.KeyPress -= IsAlpha_KeyPress;
            txtBankBranchName.KeyPress += IsAlpha_KeyPress;

            txtChequeAmount.KeyPress -= IsNumeric_KeyPress;
            txtChequeAmount.KeyPress += IsNumeric_KeyPress;

            chkPartPayment.Click -= new System.EventHandler(chkPartPayment_Click);
            chkPartPayment.Click += new System.EventHandler(chkPartPayment_Click);            
        }

        /// <summary>
        /// Each of these properties returns the live editor rather than its value, so a caller can
        /// read, set or restyle the control directly.
        /// </summary>
        public FenbeNor.BaseControls.Controls.TxLookUpEdit PaymentMode
        {
            get { return cmbPaymentMode; }
        }

        public FenbeNor.BaseControls.Controls.TxDatePicker ChequeDate
        {
            get { return dtChequeDate; }
        }

        public FenbeNor.BaseControls.Controls.RemarksTextBox ChequeDDNo
        {
            get { return txtChequeDDNo; }
        }

        public FenbeNor.BaseControls.Controls.RemarksTextBox DrawnOnBank
        {
            get { return txtDrawnOnBank; }
        }

        public FenbeNor.BaseControls.Controls.RemarksTextBox BranchName
        {
            get { return txtBankBranchName; }
        }

        public FenbeNor.BaseControls.Controls.RemarksTextBox ChequeAmount
        {
            get { return txtChequeAmount; }
        }

        public FenbeNor.BaseControls.Controls.CheckBox PartPayment
        {
            get { return chkPartPayment; }
        }

        public FenbeNor.BaseControls.Controls.CheckBox OutStationCheque
        {
            get { return chkOutstationCheque; }
        }

        private void chkPartPayment_Click(object sender, EventArgs e)
        {
        }

        private void BindPaymentMode()
        {
            // The list holds exactly two entries, which is why DropDownRows is 2 below.
            BindingList<string> lsource = new BindingList<string>();
            lsource.Add("Cheque");
            lsource.Add("DD");

            cmbPaymentMode.Properties.DataSource = lsource;
            cmbPaymentMode.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            cmbPaymentMode.Properties.PopupFormMinSize = new Size(10, 10);
            cmbPaymentMode.Properties.PopupWidth = 0;
            cmbPaymentMode.Properties.ShowFooter = false;
            cmbPaymentMode.Properties.ShowHeader = false;
            cmbPaymentMode.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
            cmbPaymentMode.Properties.AutoSearchColumnIndex = 0;
            // With the text editor hidden the user can only pick from the list and cannot type a
            // free value.
            cmbPaymentMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            cmbPaymentMode.Properties.DropDownRows = 2;
            // ForceInitialize is called before EditValue is assigned, so the lookup's data source
            // is set up when "Cheque" becomes the default selection.
            cmbPaymentMode.Properties.ForceInitialize();
            cmbPaymentMode.EditValue = "Cheque";
        }

        private void ProcessResources()
        {
            try
            {
                string lReturn = null;
                // With no language resource loaded, every caption keeps the text set in the
                // designer.
                if (CacheManager.CacheManager.LanguageResource != null)
                {
                    lReturn = CacheManager.CacheManager.LanguageResource.GetString("IPOCHEQUEDD");
                    // A missing key returns null and leaves that caption unchanged, so a partial
                    // resource file localizes only the keys it contains.
                    if (lReturn != null)
                    {
                        layPaymentMode.Text = lReturn;
                    }

                    lReturn = CacheManager.CacheManager.LanguageResource.GetString("IPODRAWNONBANK");
                    if (lReturn != null)
                    {
                        layDrawnBankName.Text = lReturn;
                    }

                    lReturn = CacheManager.CacheManager.LanguageResource.GetString("IPOCHEQUEDDNO");
                    if (lReturn != null)
                    {
                        layChequeDDNo.Text = lReturn;
                    }

                    lReturn = CacheManager.CacheManager.LanguageResource.GetString("IPOBANKBRANCHNAME");
                    if (lReturn != null)
                    {
                        layBankBranchName.Text = lReturn;
                    }

                    lReturn = CacheManager.CacheManager.LanguageResource.GetString("IPOCHEQUEDDDATE");
                    if (lReturn != null)
                    {
                        layChequeDate.Text = lReturn;
                    }

                    lReturn = CacheManager.CacheManager.LanguageResource.GetString("IPOCHEQUEDDAMOUNT");
                    if (lReturn != null)
                    {
                        layAmount.Text = lReturn;
                    }
                    
                    lReturn = CacheManager.CacheManager.LanguageResource.GetString("IPOPAYMENTMODE");
                    if (lReturn != null)
                    {
                        // This sets the caption of the payment-mode row, which the designer hides
                        // until SetPaymentType makes it visible.
                        layPaymentType.Text = lReturn;
                    }

                    lReturn = CacheManager.CacheManager.LanguageResource.GetString("IPOPARTPAYMENT");
                    if (lReturn != null)
                    {
                        chkPartPayment.Text = lReturn;
                    }

                    lReturn = CacheManager.CacheManager.LanguageResource.GetString("IPOOUTSTATIONCHEQUE");
                    if (lReturn != null)
                    {
                        chkOutstationCheque.Text = lReturn;
                    }
                }
            }
            catch (Exception eLog)
            {
                Log4FenbeNor.LogError(eLog.ToString());
            }
        }

        private void IsAlphaNumeric_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!(char.IsLetter(e.KeyChar) || char.IsNumber(e.KeyChar) || e.KeyChar == (char)Keys.Back))
                {
                    e.Handled = true;
                }
            }
            catch (Exception eLog)
            {
                Log4FenbeNor.LogError(eLog.ToString());
            }
        }

        /// <summary>
        /// Attached to the cheque/DD number and amount boxes. Setting Handled drops the key, so a
        /// decimal point or minus sign cannot be typed: an amount such as 1500.50 can only be
        /// entered as 150050.
        /// </summary>
        private void IsNumeric_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Backspace must pass, or typed text could not be deleted.
                // char.IsNumber also accepts non-ASCII numeric characters, not only 0–9.
                if (!(char.IsNumber(e.KeyChar) || e.KeyChar == (char)Keys.Back))
                {
                    e.Handled = true;
                }
            }
            catch (Exception eLog)
            {
                Log4FenbeNor.LogError(eLog.ToString());
            }
        }

        /// <summary>
        /// Attached to the bank and branch boxes. It accepts letters, space and backspace and
        /// rejects digits and punctuation. Accepted keys are rewritten to upper case, so typing "a
        /// b" shows "A B".
        /// </summary>
        private void IsAlpha_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!(char.IsLetter(e.KeyChar) || e.KeyChar == (char)Keys.Back || e.KeyChar == ' '))
                {
                    e.Handled = true;
                }
                else
                {
                    e.KeyChar = char.ToUpper(e.KeyChar);
                }
            }
            catch (Exception eLog)
            {
                Log4FenbeNor.LogError(eLog.ToString());
            }
        }

        private void PopuplateBankDetails(object ObjBankDetailInfo)
        {
            
        }

        /// <summary>
        /// Show only chooses between Always and Never for the payment-mode row. The comparisons are
        /// case-sensitive, and a ReqType other than "ADD", "MOD" or "CAN" leaves the row and label
        /// untouched, only storing the value. For example, SetPaymentType("DD", "MOD") shows the
        /// row with the label "DD".
        /// </summary>
        public void SetPaymentType(string Mode, string ReqType, bool Show = true)
        {
            try
            {
                DevExpress.XtraLayout.Utils.LayoutVisibility lShow = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lReqType = ReqType;
                if (Show == false)
                {
                    lShow = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }

                if (ReqType == "ADD")
                {
                    // For a new request the row may be shown, but its label is blanked because no
                    // mode has been recorded yet.
                    layPaymentType.Visibility = lShow;
                    lblPaymentMode.Text = "";
                }
                else if (ReqType == "MOD" || ReqType == "CAN")
                {
                    layPaymentType.Visibility = lShow;
                    // For modify or cancel the label shows the Mode passed in, such as "Cheque",
                    // not the lookup's current selection.
                    lblPaymentMode.Text = Mode;
                }
            }
            catch(Exception eLog)
            {
                Log4FenbeNor.LogError(eLog.ToString());
            }
        }
    }
}
