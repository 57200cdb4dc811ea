/*
 * Lets an operator pick an investor, ask for a one-time password for them, and submit a typed
 * password for checking. The control checks nothing against any store: each button first validates
 * the form, then builds a fresh UserContext and passes it as the sender of GenerateOTPClicked or
 * OTPValidateClicked. That context holds the selected investor's code and the logged-in user's
 * code as OnBehalfOfSubID. The subscriber does the real work. Choosing an investor shows its
 * UserID in the label under the combo. Close hands focus handling to the enclosing TxForm.
 */
#region Using namespaces

using System;
using System.Drawing;
using System.Windows.Forms;
using FenbeNor.ObjectFactory;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using FenbeNor.UIFocusHelper;

#endregion

namespace FenbeNor.BaseUI.Common
{
    public partial class OTPOperations : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Raised only after an investor and a password are present, and only when something has
        /// subscribed; with no subscriber the click ends silently after validation.
        /// </summary>
        public event ButtonClick OTPValidateClicked;
        public event ButtonClick GenerateOTPClicked;
        /// <summary>
        /// Holds the UserContext built by the most recent button click; each click replaces it with
        /// a new instance.
        /// </summary>
        private UserContext _otpData;

        public OTPOperations(bool ShowOTP = false)
            : this()
        {            
        }
        public OTPOperations()
        {
            InitializeComponent();
            // These settings must follow InitializeComponent, because the designer sets
            // AllowNewInvestor to false and would otherwise win; BindControl runs after the flag
            // is set.
            this.cmbInvestor.AllowNewInvestor = true;
            this.cmbInvestor.BindControl();
            // Removing each handler before adding it keeps exactly one subscription per event,
            // even if this wiring runs again.
            btnOK.Click -= new EventHandler(btnOK_Click);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnGenarateOTP.Click -=new EventHandler(btnGenarateOTP_Click);
            btnGenarateOTP.Click += new EventHandler(btnGenarateOTP_Click);
            cmdExit.Click -= new EventHandler(cmdExit_Click);
            cmdExit.Click += new EventHandler(cmdExit_Click);
            this.cmbInvestor.EditValueChanged += new EventHandler(cmbInvestor_EditValueChanged);
            this.edtPassword.Properties.NullValuePrompt = "Password Authentication";
            this.edtPassword.Properties.NullValuePromptShowForEmptyValue = true;
            // Replaces the designer's '$' mask character, and caps input at 15 characters.
            this.edtPassword.Properties.PasswordChar='<';
            this.edtPassword.Properties.MaxLength = 15;
            edtPassword.Enter -= new EventHandler(edtPassword_Enter);
            edtPassword.Enter += new EventHandler(edtPassword_Enter);
            edtPassword.Leave -= new EventHandler(edtPassword_Leave);
            edtPassword.Leave += new EventHandler(edtPassword_Leave);
            edtPassword.KeyDown -= edtPassword_KeyDown;
            edtPassword.KeyDown += new KeyEventHandler(edtPassword_KeyDown);

            edtPassword.KeyPress -= edtPassword_KeyPress;
            edtPassword.KeyPress += new KeyPressEventHandler(edtPassword_KeyPress);
        }

        void edtPassword_Enter(object sender, EventArgs e)
        {
            // The masked characters are drawn in a small Webdings font while the box has focus.
            edtPassword.Font = new Font("Webdings", 7.25f);
        }
        void edtPassword_Leave(object sender, EventArgs e)
        {
            // When the box is left empty, the normal appearance font returns so the null prompt
            // reads as text; otherwise the masking font stays.
            if (edtPassword.Text == null || string.IsNullOrEmpty(edtPassword.Text))
            {
                edtPassword.Font = Appearance.Font;
            }
            else
            {
                edtPassword.Font = new Font("Webdings", 7.25f);
            }
        }
        void edtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typed spaces are swallowed, so the password cannot contain them from the keyboard.
            if (e.KeyChar == ' ')
            {
                e.Handled = true;
            }
        }
        void edtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Pressing Enter runs the same validation and event path as clicking Authenticate.
                btnOK.PerformClick();
            }
        }
        private void cmbInvestor_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbInvestor.SelectedItem != null)
                {
                    // Long IDs are shortened for the label: an 85-character UserID shows its first
                    // 70 characters plus "...", and the full ID goes in the tooltip. An ID of 70
                    // characters or fewer shows whole, with no tooltip.
                    if (this.cmbInvestor.SelectedItem.UserID.Length > 70)
                    {
                        this.lblInvestorName.ToolTip = this.cmbInvestor.SelectedItem.UserID;
                        this.lblInvestorName.Text = string.Format("{0}...", this.cmbInvestor.SelectedItem.UserID.Substring(0, 70));
                    }
                    else
                    {
                        this.lblInvestorName.ToolTip = null;
                        this.lblInvestorName.Text = this.cmbInvestor.SelectedItem.UserID;
                    }
                }
                else
                {
                    // With no selected item the label is blanked.
                    this.lblInvestorName.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged; the user sees nothing.
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Both a selected item and non-empty combo text are required, so clearing the text
                // fails validation even if the selection object is still set.
                if (cmbInvestor.SelectedItem == null || string.IsNullOrEmpty(cmbInvestor.Text))
                {
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this,
                        "Select the valid Investor to Authenticate the OTP",
                        "OTP",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    cmbInvestor.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(edtPassword.Text))
                {
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this,
                                          "Enter the valid Investor OTP",
                                          "OTP",
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Warning);
                    edtPassword.Focus();
                    return;
                }
                if (OTPValidateClicked != null)
                {
                    // The entered OTP travels in Password, and NewPassword is a single-space
                    // placeholder.
                    _otpData= new UserContext();
                    _otpData.UserCode = cmbInvestor.SelectedItem.UserCode;
                    _otpData.OnBehalfOfSubID = FenbeNor.CacheManager.CacheManager.UserContext.UserCode;
                    _otpData.Password = edtPassword.Text;
                    _otpData.NewPassword = " ";                    
                    OTPValidateClicked(_otpData, e);
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void btnGenarateOTP_Click(object sender, EventArgs e)
        {
            try
            {
                // Generation needs only an investor; no password is checked here.
                if (cmbInvestor.SelectedItem == null || string.IsNullOrEmpty(cmbInvestor.Text))
                {
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this,
                        "Select the valid Investor to Generate the OTP",
                        "OTP",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    cmbInvestor.Focus();
                    return;
                }
                if (this.GenerateOTPClicked != null)
                {
                    _otpData = new UserContext();
                    _otpData.UserCode = cmbInvestor.SelectedItem.UserCode;
                    _otpData.OnBehalfOfSubID = FenbeNor.CacheManager.CacheManager.UserContext.UserCode;
                    // No OTP exists yet, so both password fields carry a single space.
                    _otpData.Password = " ";
                    _otpData.NewPassword = " ";
                    GenerateOTPClicked(_otpData, e);
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            try
            {
                // Walks up the parent chain to the enclosing TxForm; when the control is hosted
                // outside one, Close does nothing.
                Control txPaymentControl = CacheManager.CacheManager.FindControlParent(this, typeof(TxForm));
                if (txPaymentControl != null)
                {
                    TxForm parentForm = txPaymentControl as TxForm;
                    ApplicationFocus.ProcessFormClosureFocus(parentForm);
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }
    }
}
