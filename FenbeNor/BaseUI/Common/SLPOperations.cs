/*
 * A user control collects a user ID, registered mobile, email, PAN, login password and a six-digit
 * second level password entered twice, checks them, and hands them to whoever subscribes to
 * SLPOperation. The constructor replaces designer captions with localized strings, sets input
 * masks and password characters, builds the "Why?" tooltip and wires the handlers. On Load the
 * user ID is filled from the cached user context and locked. Pressing the OK button runs
 * ValidateInput, which stops at the first bad field. Only when that passes and a subscriber exists
 * is an SLPContext built and the event raised. Close walks up to the hosting TxForm and hands it
 * to the focus helper.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraBars;
using DevExpress.Utils;

using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;
using FenbeNor.UIFocusHelper;

namespace FenbeNor.BaseUI.Common
{
    public partial class SLPOperations : XtraUserControl
    {
        /// <summary>
        /// Rebuilt on every successful OK click. It holds the values last sent through
        /// SLPOperation.
        /// </summary>
        private SLPContext _slpData;
        /// <summary>
        /// Localized captions read once in the constructor. A null lookup leaves the designer text
        /// in place.
        /// </summary>
        private string _lblUsrId;
        private string _lblMobile;
        private string _lblEmail;
        private string _lblPan;
        private string _lblLoginPwd;
        private string _lblSlpPwd;
        private string _lblRtSlpPwd;
        private string _lblBtnOk;
        private string _lblBtnExt;
        private string _lblLnkWhy;

        /// <summary>
        /// Raised only from btnOK_Click, after validation passes, with the filled SLPContext as the
        /// first argument.
        /// </summary>
        public event ButtonClick SLPOperation;
        public SLPOperations()
        {
            InitializeComponent();

            // Each lookup may return null. The checks below fall back to the captions set in
            // InitializeComponent, so a missing resource key never blanks a label.
            _lblUsrId = CacheManager.CacheManager.LanguageResource.GetString("LBLUSERID");
            _lblMobile = CacheManager.CacheManager.LanguageResource.GetString("LBLMOBILE");
            _lblEmail = CacheManager.CacheManager.LanguageResource.GetString("LBLEMAIL");
            _lblPan = CacheManager.CacheManager.LanguageResource.GetString("LBLPAN");
            _lblLoginPwd = CacheManager.CacheManager.LanguageResource.GetString("LBLLOGINPWD");
            _lblSlpPwd = CacheManager.CacheManager.LanguageResource.GetString("LBLSLPWD");
            _lblRtSlpPwd = CacheManager.CacheManager.LanguageResource.GetString("LBLRETYPESLPWD");
            _lblBtnOk = CacheManager.CacheManager.LanguageResource.GetString("LBLBTNOK");
            _lblBtnExt = CacheManager.CacheManager.LanguageResource.GetString("LBLCMDEXIT");
            _lblLnkWhy = CacheManager.CacheManager.LanguageResource.GetString("LBLLNKWHY");

            if (_lblUsrId != null) this.layoutControlItem1.Text = _lblUsrId;
            if (_lblMobile != null) this.layoutControlItem2.Text = _lblMobile;
            if (_lblEmail != null) this.layoutControlItem3.Text = _lblEmail;
            if (_lblPan != null) this.layoutControlItem4.Text = _lblPan;
            if (_lblLoginPwd != null) this.layoutControlItem5.Text = _lblLoginPwd;
            if (_lblSlpPwd != null) this.layoutControlItem6.Text = _lblSlpPwd;
            if (_lblRtSlpPwd != null) this.layoutControlItem7.Text = _lblRtSlpPwd;
            if (_lblBtnOk != null) this.btnOK.Text = _lblBtnOk;
            if (_lblBtnExt != null) this.cmdExit.Text = _lblBtnExt;
            if (_lblLnkWhy != null) this.lblWhy.Text = _lblLnkWhy;

            // The mask restricts typing to at most 15 letters or digits. ValidateInput only
            // requires the field to be non-empty.
            this.txtUserID.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtUserID.Properties.Mask.EditMask = "[a-zA-Z0-9]{0,15}";
            this.txtUserID.Properties.Mask.UseMaskAsDisplayFormat = true;

            // Typing is limited to up to 10 digits, while ValidateInput demands exactly 10, so a
            // shorter number is accepted by the mask but rejected on OK.
            this.txtMobile.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtMobile.Properties.Mask.EditMask = @"\d{0,10}";
            this.txtMobile.Properties.Mask.UseMaskAsDisplayFormat = true;

            // Only uppercase letters and digits, up to 10, can be typed. Validation then requires
            // exactly 10 characters containing at least one letter and one digit.
            this.txtPAN.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtPAN.Properties.Mask.EditMask = "[A-Z0-9]{0,10}";
            this.txtPAN.Properties.Mask.UseMaskAsDisplayFormat = true;

            this.txtLoginPwd.Properties.PasswordChar = Convert.ToChar("<");

            // Both second level password boxes accept only digits, up to six. ValidateInput
            // requires exactly six and that the two boxes match.
            this.txtSLPwd.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtSLPwd.Properties.Mask.EditMask = @"\d{0,6}";
            this.txtSLPwd.Properties.Mask.UseMaskAsDisplayFormat = false;
            this.txtSLPwd.Properties.PasswordChar = Convert.ToChar("<");

            this.txtReEnterSLPwd.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtReEnterSLPwd.Properties.Mask.EditMask = @"\d{0,6}";
            this.txtReEnterSLPwd.Properties.Mask.UseMaskAsDisplayFormat = false;
            this.txtReEnterSLPwd.Properties.PasswordChar = Convert.ToChar("<");
            // Called after the captions are set, so the tooltip is attached to the already
            // localized lblWhy.
            CreateSuperTip();

            txtLoginPwd.Enter += new EventHandler(txtLoginPwd_Enter);
            txtSLPwd.Enter += new EventHandler(txtSLPwd_Enter);
            txtReEnterSLPwd.Enter += new EventHandler(txtReEnterSLPwd_Enter);

            btnOK.Click += new EventHandler(btnOK_Click);
            cmdExit.Click += new EventHandler(cmdExit_Click);

            lblWhy.Click += new EventHandler(lblWhy_Click);
        }

        private void SLPOperations_Load(object sender, EventArgs e)
        {
            // Runs on the Load event wired in InitializeComponent. The user ID comes from the
            // cached context, and disabling the box keeps the user from changing whose record is
            // submitted.
            this.txtUserID.Text = CacheManager.CacheManager.UserContext.UserCode;
            this.txtUserID.Enabled = false;
        }

        /// <summary>
        /// Checks fields in screen order and stops at the first failure. It shows a warning, moves
        /// focus to the offending box and returns false. Any exception is logged and also yields
        /// false, so btnOK_Click never raises the event on an error.
        /// </summary>
        private bool ValidateInput()
        {
            bool result = false;
            string[] splitedmsg = null;
            string msg;
            try
            {
                if (txtUserID.Text.Length == 0)
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Pleae enter UserID!", "SLP", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtUserID.Focus(); 
                    return false;
                }

                // Exactly ten characters are required. With the digit-only mask, "98765" fails
                // here and "9876543210" passes.
                if (txtMobile.Text.Length != 10)
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Please enter valid Mobile number!", "SLP", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtMobile.Focus();
                    return false;
                }

                if (txtEmail.Text.Length == 0)
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Please enter Email!", "SLP", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtEmail.Focus();
                    return false;
                }
                
                // The length checks run before the pattern. An empty or over-30-character address
                // is reported with its own message rather than the generic invalid-email one.
                if (txtEmail.Text.Length > 30)
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Please enter valid Email of 30 characters!", "SLP", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtEmail.Focus();
                    return false;
                }
                Regex objNotEmailPattern = new Regex("^[a-zA-Z]+(\\w|[\\.\\-])+@(\\w|[\\-]+\\.)*(\\w|[\\-]){2,63}\\.[a-zA-Z]{2,4}");
                if (!objNotEmailPattern.IsMatch(txtEmail.Text))
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Please enter valid Email!", "SLP", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtEmail.Focus();
                    return false;
                }
                
                // For example, "ABCDE1234F" has length 10 and contains both letters and digits, so
                // it passes. "ABCDEFGHIJ" has no digit and is rejected.
                if (txtPAN.Text.Length != 10 || !IsAlphaNumericString(txtPAN.Text))
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Please enter valid PAN!", "SLP", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtPAN.Focus();
                    return false;
                }

                // An empty password counts as alphanumeric here, so it falls through to the length
                // check and gets the at-least-6 message. "abcdef" has no digit and gets the
                // alphanumeric message instead.
                if (IsAlphaNumericString(txtLoginPwd.Text))
                {
                    if (txtLoginPwd.Text.Length < 6)
                    {
                        msg = "Password must be atleast 6 characters ~ SLP";
                        // The text is split on '~' into message and caption. The spaces around '~'
                        // stay, so the body ends with a space and the caption starts with one.
                        splitedmsg = msg.Split(new char[] { '~' });
                        CacheManager.CacheManager.CustomMessageBox.Show(this, splitedmsg[0], splitedmsg[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txtLoginPwd.Focus();
                        return false; 
                    }
                    if (txtLoginPwd.Text.Length > 12)
                    {
                        msg = "Password can be atmost 12 characters ~ SLP";
                        splitedmsg = msg.Split(new char[] { '~' });
                        CacheManager.CacheManager.CustomMessageBox.Show(this, splitedmsg[0], splitedmsg[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txtLoginPwd.Focus();
                        return false; 
                    }
                }
                else
                {
                    msg = "Password must contain atleast one Alphanumeric Character ~ SLP";
                    splitedmsg = msg.Split(new char[] { '~' });
                    CacheManager.CacheManager.CustomMessageBox.Show(this, splitedmsg[0], splitedmsg[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtLoginPwd.Focus();
                    return false;
                }

                if (txtSLPwd.Text.Length != 6)
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Please enter valid Second Level Password!", "SLP", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtSLPwd.Focus();
                    return false;
                }

                if (txtReEnterSLPwd.Text.Length != 6)
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Please Re-enter valid Second Level Password!", "SLP", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtReEnterSLPwd.Focus();
                    return false;
                }

                // Both boxes are already known to hold six digits, so this comparison only decides
                // whether the two entries are identical.
                if ((txtSLPwd.Text != txtReEnterSLPwd.Text))
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Second Level Passwords do not match!", "SLP", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtSLPwd.Focus();
                    return false;
                }

                if (txtSLPwd.Text == txtLoginPwd.Text)
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Please enter a different Password!", "SLP", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtSLPwd.Focus();
                    return false;
                }

                result = true;
            }
            catch (Exception ex)
            {
                result = false;
                Log4FenbeNor.LogError(ex.ToString());
            }
            return result;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // ValidateInput runs first and shows its own messages. With no subscriber, nothing
                // is built or sent even when the input is valid.
                if ((ValidateInput()) && (SLPOperation != null))
                {
                    _slpData = new SLPContext();
                    // The request type is fixed to "A" for this control. The retyped password is
                    // not copied, since validation already proved it equals NewPassword.
                    _slpData.UserRequestType = "A";
                    _slpData.UserCode = txtUserID.Text;
                    _slpData.RegisteredMobile = txtMobile.Text;
                    _slpData.RegisteredEmail = txtEmail.Text;
                    _slpData.RegisteredPAN = txtPAN.Text;
                    _slpData.LoginPassword = txtLoginPwd.Text;
                    _slpData.NewPassword = txtSLPwd.Text;
                    // The original click EventArgs are passed on unchanged alongside the context.
                    SLPOperation(_slpData, e);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            try
            {
                // Searches up the parent chain for a TxForm. When the control is not hosted in
                // one, parent is null and the click does nothing.
                Control parent = CacheManager.CacheManager.FindControlParent(this, typeof(TxForm));
                if (parent != null)
                {
                    TxForm frm = parent as TxForm ;
                    ApplicationFocus.ProcessFormClosureFocus(frm);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            } 
        }

        private void txtEmail_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (txtEmail.Text.Length > 30 && e.KeyChar != '\r' && e.KeyChar != '\b' && e.KeyChar != '\t')
            {
                e.Handled = true;    
            }
        }

        private void txtLoginPwd_Enter(object sender, EventArgs e)
        {
            // Each password box switches to the Webdings font at 7.25 points when it gains focus.
            // The same setting is used for all three boxes.
            txtLoginPwd.Font = new System.Drawing.Font("Webdings", 7.25F);
        }

        private void txtSLPwd_Enter(object sender, EventArgs e)
        {
            txtSLPwd.Font = new System.Drawing.Font("Webdings", 7.25F);
        }

        private void txtReEnterSLPwd_Enter(object sender, EventArgs e)
        {
            txtReEnterSLPwd.Font = new System.Drawing.Font("Webdings", 7.25F);
        }

        /// <summary>
        /// Returns true for an empty string. Otherwise it returns true only when the text holds at
        /// least one letter and at least one digit. For example, "abc123" gives true, while
        /// "abcdef" and "123456" both give false.
        /// </summary>
        private bool IsAlphaNumericString(string s)
        {
            bool IsNumber = false;
            bool IsAlpha = false;
            bool IsAlphaNumeric;

            if (s == string.Empty) return true; // Consider empty string as valid  
            foreach (char c in s.ToCharArray())
            {
                if (char.IsLetter(c)) IsAlpha = true;
            }
            foreach (char c in s.ToCharArray())
            {
                if (char.IsNumber(c)) IsNumber = true;
            }
            if (IsAlpha && IsNumber != false) IsAlphaNumeric = true;
            else
                IsAlphaNumeric = false;

            return IsAlphaNumeric;
        }

        /// <summary>
        /// Returns true when the string contains any character other than ASCII letters and digits.
        /// For example, "ab1" gives false and "ab_1" gives true. An empty string matches the
        /// pattern, so it gives false.
        /// </summary>
        public bool IsSpecialCharInString(string s)
        {
            Regex objPattern = new Regex(@"^[a-zA-Z0-9]*$");
            if (!objPattern.IsMatch(s))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Styles lblWhy as a clickable link and attaches a localized rich tooltip. Any failure,
        /// such as a missing resource, is swallowed so construction carries on without the tooltip.
        /// </summary>
        private void CreateSuperTip()
        {
            try
            {
                this.lblWhy.Cursor = Cursors.Hand;
                this.lblWhy.Appearance.ForeColor = Color.Navy;
                this.lblWhy.Font = new Font(this.lblWhy.Font.FontFamily, this.lblWhy.Font.Size, FontStyle.Underline);

                SuperToolTip superToolTip1 = new SuperToolTip();
                SuperToolTipSetupArgs superTipSetupArgs = new SuperToolTipSetupArgs();
                superTipSetupArgs.Title.Text = CacheManager.CacheManager.LanguageResource.GetString("WHYSUBJECT");
                // The body is three localized lines. The footer joins the first two parts with a
                // space and puts the third on a new line.
                superTipSetupArgs.Contents.Text = string.Format("{0}\n{1}\n{2}",
                    CacheManager.CacheManager.LanguageResource.GetString("WHYMSG1"),
                    CacheManager.CacheManager.LanguageResource.GetString("WHYMSG2"),
                    CacheManager.CacheManager.LanguageResource.GetString("WHYMSG3"));
                superTipSetupArgs.ShowFooterSeparator = true;
                superTipSetupArgs.Footer.Text = string.Format("{0} {1}\n{2}", CacheManager.CacheManager.LanguageResource.GetString("WHYMSGF1"),                   
                                    CacheManager.CacheManager.LanguageResource.GetString("WHYMSGF2"),
                                    CacheManager.CacheManager.LanguageResource.GetString("WHYMSGF3"));

                superToolTip1.Setup(superTipSetupArgs);
                superToolTip1.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
                lblWhy.SuperTip = superToolTip1;

                // Each control gets its own controller so the 10000 ms auto-pop delay, ten
                // seconds, applies only to this label's tooltip.
                ToolTipController toolTipController = new ToolTipController();
                toolTipController.AutoPopDelay = 10000;
                lblWhy.ToolTipController = toolTipController;
            }
            catch { }
        }
        
        private void lblWhy_Click(object sender, EventArgs e)
        {
        }
    }
}
