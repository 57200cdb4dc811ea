/*
 * Provides a user control that collects an old password, a new password and its confirmation,
 * checks them, and hands a request object to whoever handles PasswordChanged. In the default mode
 * the old password must equal the cached local password, and the new one must hold a letter, a
 * digit and a character outside ASCII letters and digits, with 6 to 12 characters. In the
 * "MNU_SLPCHGPWD" mode an input mask limits every field to digits, and each field must hold
 * exactly six. Pressing OK runs the empty check, then Validations, then PopulateObjectData, and
 * only then raises the event. Cancel either exits the application or closes the host.
 */
using System;
using System.Windows.Forms;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;
using System.Drawing;
using FenbeNor.CacheManager;
using System.Text;
using System.Text.RegularExpressions;

namespace FenbeNor.BaseUI.Common
{
    public partial class ChangePassword : DevExpress.XtraEditors.XtraUserControl
    {
         #region Constructor

        /// <summary>
        /// Default Constructor of ChangePassword
        /// </summary>
        public  ChangePassword()
        {
            // Runs first so that the designer-created editors exist before the lines below change
            // their prompts, masks and handlers.
            InitializeComponent();

            #region Load Images
            m_strLanguagePath = "\\CFG\\Language\\";
            m_strEnglish = "English";
            m_strENUS = "en-US";

            // Each language lookup may return null. Every place that uses one of these strings
            // checks for null and falls back to built-in English text, so a missing resource key
            // still shows a message.
            m_strOldpwd = CacheManager.CacheManager.LanguageResource.GetString("OldPassword");
            m_strNewPwd = CacheManager.CacheManager.LanguageResource.GetString("NewPassword");
            m_strConfirmPwd = CacheManager.CacheManager.LanguageResource.GetString("ConfirmPassword");

            m_strOK = CacheManager.CacheManager.LanguageResource.GetString("Ok");
            m_strCancel = CacheManager.CacheManager.LanguageResource.GetString("Cancel");
            // Message resources hold the text and the dialog caption in one string, split on '~'.
            // For example, "Password must be atleast 6 characters ~ Invalid Password" shows the
            // first part as the body and the second as the caption.
            m_strPwdMinlength = CacheManager.CacheManager.LanguageResource.GetString("PWD_ATLEAST_6CHAR");
            m_strPwdMaxLength = CacheManager.CacheManager.LanguageResource.GetString("PWD_ATMOST_12CHARS");
            m_strPwdValid = CacheManager.CacheManager.LanguageResource.GetString("ENTER_DIFFERENT_PWD");
            m_strRetypepwd = CacheManager.CacheManager.LanguageResource.GetString("PWD_MISMATCH");
            //Change for validation of New Password contains at least one special character.
            m_strValidSplCharacter = CacheManager.CacheManager.LanguageResource.GetString("ENTER_ONE_SPLCHAR");
            m_strValidOldPwd = CacheManager.CacheManager.LanguageResource.GetString("OLD_PWD_INCORRECT");
            m_ObjChgPwdCaption = CacheManager.CacheManager.ImageResource.GetImage("ChgPwd_Caption");
            m_ObjChgPwd = CacheManager.CacheManager.ImageResource.GetImage("ChgPwd");
            m_strPwdFieldEmptyValid = CacheManager.CacheManager.LanguageResource.GetString("ENTER_ALLFIELDS");
            m_strSlpoldpwd6chrreq = CacheManager.CacheManager.LanguageResource.GetString("SLPOLDPWD6CHRREQ");
            m_strSlpnewpwd6chrreq = CacheManager.CacheManager.LanguageResource.GetString("SLPNEWPWD6CHRREQ");
            m_strSlpconpwd6chrreq = CacheManager.CacheManager.LanguageResource.GetString("SLPCONPWD6CHRREQ");
            m_strAlphanumeric = CacheManager.CacheManager.LanguageResource.GetString("NEW_PWD_ONEPALPHANUMERIC");
            #endregion

            // The null-value prompt shows the localized field name inside an empty editor, because
            // the designer layout has no label items.
            edtOldPassWord.Properties.NullValuePrompt = m_strOldpwd;
            edtOldPassWord.Properties.NullValuePromptShowForEmptyValue = true;
            // Caps typing at 15 characters. That is above the 12-character maximum checked in
            // Validations, so lengths 13 to 15 can be typed and are then rejected with the
            // max-length message.
            edtOldPassWord.Properties.MaxLength = 15;


            edtNewPassword.Properties.NullValuePrompt = m_strNewPwd;
            edtNewPassword.Properties.NullValuePromptShowForEmptyValue = true;
            edtNewPassword.Properties.MaxLength = 15;

            edtConfirmPassword.Properties.NullValuePrompt = m_strConfirmPwd;            
            edtConfirmPassword.Properties.NullValuePromptShowForEmptyValue = true;
            edtConfirmPassword.Properties.MaxLength = 15;
            // Overrides the '*' mask character set by the designer. It works together with the
            // font switch in the Enter handlers below.
            edtOldPassWord.Properties.PasswordChar = '<';
            edtOldPassWord.Properties.MaxLength = 15;
            edtNewPassword.Properties.PasswordChar = '<';
            edtNewPassword.Properties.MaxLength = 15;
            edtConfirmPassword.Properties.PasswordChar = '<';
            edtConfirmPassword.Properties.MaxLength = 15;

            // Removing the handler before adding it keeps exactly one _KeyPress subscription per
            // editor, even if this block runs again on the same control.
            edtOldPassWord.KeyPress -= new KeyPressEventHandler(_KeyPress);
            edtOldPassWord.KeyPress += new KeyPressEventHandler(_KeyPress);
            edtNewPassword.KeyPress -= new KeyPressEventHandler(_KeyPress);
            edtNewPassword.KeyPress += new KeyPressEventHandler(_KeyPress);
            edtConfirmPassword.KeyPress -= new KeyPressEventHandler(_KeyPress);
            edtConfirmPassword.KeyPress += new KeyPressEventHandler(_KeyPress);

            // The designer's "Ok" and "Cancel" captions stay in place when the language resource
            // has no entry.
            if (m_strOK != null) cmdOk.Text = m_strOK;
            if (m_strCancel != null) cmdCancel.Text = m_strCancel;
        }

        /// <summary>
        /// The parameterless constructor runs first, so the mask settings below are applied on top
        /// of the common setup. Any mode other than "MNU_SLPCHGPWD" keeps the default validation
        /// path.
        /// </summary>
        public ChangePassword(string mode):this()
        {
            _mode = mode;

            if (_mode == "MNU_SLPCHGPWD")
            {
                // The RegEx mask "\d{0,6}" lets the user type only up to six digits.
                // SLPValidations then requires exactly six, so "12345" is accepted by the mask but
                // rejected on OK.
                edtOldPassWord.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                edtOldPassWord.Properties.Mask.EditMask = "\\d{0,6}";
                // With this off, the mask only limits typing and does not reformat the stored
                // text.
                edtOldPassWord.Properties.Mask.UseMaskAsDisplayFormat = false;

                edtNewPassword.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                edtNewPassword.Properties.Mask.EditMask = "\\d{0,6}";
                edtNewPassword.Properties.Mask.UseMaskAsDisplayFormat = false;

                edtConfirmPassword.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                edtConfirmPassword.Properties.Mask.EditMask = "\\d{0,6}";
                edtConfirmPassword.Properties.Mask.UseMaskAsDisplayFormat = false;
            }
        }

        /// <summary>
        /// Swallows the space key in all three editors, so no password typed here can contain
        /// spaces.
        /// </summary>
        void _KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ')
                e.Handled = true;
        }

        #endregion

        /// <summary>
        /// Starts as Ignore and is changed only by Cancel, to Cancel. The OK path leaves it as
        /// Ignore.
        /// </summary>
        public DialogResult m_Result = DialogResult.Ignore;
        /// <summary>
        /// Holds "PWD" unless the string constructor replaces it. Every branch tests only for
        /// "MNU_SLPCHGPWD".
        /// </summary>
        private readonly String _mode = "PWD";
        #region Declare Request Object

        /// <summary>
        /// In the default mode PopulateObjectData creates a new UserContext on each successful OK.
        /// A value assigned through this setter is therefore replaced before the event fires.
        /// </summary>
        public FenbeNor.ObjectFactory.UserContext RequestOrderObject
        {
            get { return m_ChgPwdObj; }
            set
            {
                m_ChgPwdObj = value;
            }
        }

        #endregion

        /// <summary>
        /// Returns true when any of the three fields is blank or whitespace-only after trimming,
        /// which means the form is incomplete. cmdOk_Click stops on true.
        /// </summary>
        private bool EmptyStringIsValid()
        {
            if (edtOldPassWord.Text.Trim() == string.Empty || edtNewPassword.Text.Trim() == string.Empty || edtConfirmPassword.Text.Trim() == string.Empty)
                return true;

            return false;

        }

        /// <summary>
        /// Click event of ok button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdOk_Click(object sender, EventArgs e)
        {

            // The empty check runs before the mode-specific validation, so both modes show the
            // same "enter all fields" message first.
            bool _blIsEmptyPasswordStringExists=EmptyStringIsValid();
            string[] sep=null;
            if (_blIsEmptyPasswordStringExists)
            {
                if (m_strPwdFieldEmptyValid == null) m_strPwdFieldEmptyValid = "Password fields cannot be empty~Change Password";
                sep = m_strPwdFieldEmptyValid.Split('~');
                FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, sep[0],sep[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }


            // Short-circuit order matters: PopulateObjectData builds the request object only after
            // every validation has passed.
            if (Validations() && PopulateObjectData())
            {
                if (PasswordChanged != null)
                {
                    // Records this control in the shared cache before raising the event, so
                    // handlers can find which control started the change.
                    FenbeNor.CacheManager.CacheManager.TargetControl = this;
                    // The request object is passed as the event's sender: an SLPContext in SLP
                    // mode, otherwise a UserContext.
                    if (_mode == "MNU_SLPCHGPWD")
                        PasswordChanged(_slpData, e);
                    else
                        PasswordChanged(m_ChgPwdObj, e);
                }
            }
        }

        /// <summary>
        /// Delegate event required for clicking ok button
        /// </summary>
        public event OnPasswordChanged PasswordChanged;

        /// <summary>
        /// To populate the objects of Request Object
        /// </summary>
        /// <returns></returns>
        private bool PopulateObjectData()
        {
            // Returns false when an exception is thrown while the object is built. The exception
            // is logged and not rethrown, and cmdOk_Click then raises nothing.
            bool result = false;
            try
            {
                if (_mode == "MNU_SLPCHGPWD")
                {
                    _slpData = new FenbeNor.ObjectFactory.SLPContext();
                    // The user code comes from the cached session, not from the form. The three
                    // registration fields are filled with a single space, not left empty.
                    _slpData.UserRequestType = "C";
                    _slpData.UserCode = CacheManager.CacheManager.UserContext.UserCode;
                    _slpData.LoginPassword = edtOldPassWord.Text;
                    _slpData.NewPassword = edtNewPassword.Text;
                    _slpData.RegisteredMobile = " ";
                    _slpData.RegisteredEmail = " ";
                    _slpData.RegisteredPAN = " ";
                    result = true;
                }
                else
                {
                    m_ChgPwdObj = new FenbeNor.ObjectFactory.UserContext();
                    if (m_ChgPwdObj != null)
                    {
                        // Password carries the old password as typed; it is not trimmed, but
                        // spaces cannot be typed anyway.
                        m_ChgPwdObj.UserName = FenbeNor.CacheManager.CacheManager.UserContext.UserName;
                        m_ChgPwdObj.Password = edtOldPassWord.Text;
                        m_ChgPwdObj.NewPassword = edtNewPassword.Text;
                        result = true;

                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// Click event of Cancel Button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Set before any branch, so callers reading m_Result after Cancel always see
            // DialogResult.Cancel.
            m_Result = DialogResult.Cancel;
            // When the cached password has expired, Cancel sets the cached cancel flag and ends
            // the whole application instead of closing only this control.
            if (FenbeNor.CacheManager.CacheManager.IsPasswordExpired)
            {
                FenbeNor.CacheManager.CacheManager.blCXLButtonPressed = true;

                Application.Exit();
            }
            else
            {
                if (Parent != null)
                {
                    // Compares exact types, so a host derived from TxForm is disposed through the
                    // else branch rather than closed.
                    if (Parent.GetType().Equals(typeof(FenbeNor.BaseControls.Controls.TxForm)))
                        (Parent as FenbeNor.BaseControls.Controls.TxForm).Close();
                    else
                        Parent.Dispose();

                }
            }
        }

        /// <summary>
        /// To validate a new password
        /// </summary>
        /// <returns></returns>
        public virtual bool Validations()
        {
            // Checks run in a fixed order and stop at the first failure. Each failure shows a
            // message, moves focus to the field at fault and returns false.
            bool result = false;
            string oldpassword=edtOldPassWord.Text;
            string newpassword = edtNewPassword.Text;
            // The cached local password is trimmed, but the typed old password is compared as
            // typed.
            string pd = CacheManager.CacheManager.LocalPassword.Trim();            
            string[] sep = null;

            try
            {
                if (_mode != "MNU_SLPCHGPWD")
                {
                    // Default mode only. On a mismatch, the message shown is the fixed English
                    // text assigned here, not the resource string loaded in the constructor.
                    if ((pd != null && pd != edtOldPassWord.Text))
                    {
                        m_strValidOldPwd = "Old password incorrect Retry";
                        FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, m_strValidOldPwd, "Change Password", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        edtOldPassWord.Focus();
                        return result;               
                    }

                    // Example: "abcdef" has no digit and fails here. "abc123" passes here but
                    // fails the next check, because it has no special character.
                    if (!IsAlphaNumericString(newpassword))
                    {
                        if (m_strAlphanumeric == null) m_strAlphanumeric = "New Password must contain atleast one Alphanumeric Character ~ Password";
                        sep = m_strAlphanumeric.Split('~');
                        FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, sep[0], sep[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        edtNewPassword.Focus();
                        return result;
                    }
                    if (!IsSpecialCharInString(newpassword))
                    {
                        if (m_strValidSplCharacter == null) m_strValidSplCharacter = "Enter atleast one Special Character ~ Change Password";
                        sep = m_strValidSplCharacter.Split('~');
                        FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, sep[0], sep[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        edtNewPassword.Focus();
                        return result;
                    }
                    // Length is checked after character content, so "a1!" gets the
                    // special-character checks passed and is then rejected as shorter than 6.
                    if (newpassword.Length < 6)
                    {
                        if (m_strPwdMinlength == null) m_strPwdMinlength = "Password must be atleast 6 characters ~ Invalid Password";
                        sep = m_strPwdMinlength.Split('~');
                        FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, sep[0], sep[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        edtNewPassword.Focus();
                        return result;
                    }
                    if (newpassword.Length > 12)
                    {
                        if (m_strPwdMaxLength == null) m_strPwdMaxLength = "Password can be atmost 12 characters ~ Invalid Password";
                        sep = m_strPwdMaxLength.Split('~');
                        FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, sep[0], sep[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);                        
                        edtNewPassword.Focus();
                        return result;
                    }
                }
                else
                {
                    // In SLP mode the three six-digit checks replace all of the default-mode
                    // rules, including the old-password comparison.
                    if (!SLPValidations()) return result;
                }
                // Both modes finish with these two checks. The new password must differ from the
                // old one, and the confirmation must match the new password exactly, case
                // included.
                if (oldpassword == newpassword)
                {
                    if (m_strPwdValid == null) m_strPwdValid = "Please enter a different password~Error";
                    sep = m_strPwdValid.Split('~');
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this,sep[0],sep[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    edtNewPassword.Focus();
                    return result;
                }
               if (edtNewPassword.Text != edtConfirmPassword.Text)
                {                    
                    if (m_strRetypepwd == null) m_strRetypepwd = "Passwords mismatch. Retype new password~Error";
                    sep = m_strRetypepwd.Split('~');
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, sep[0], sep[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    edtConfirmPassword.Focus();
                    return result;
                }
                result = true;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// Checks each field for exactly six characters, old then new then confirm, stopping at the
        /// first failure. The input mask has already restricted the characters to digits.
        /// </summary>
        public virtual bool SLPValidations()
        {
           
            bool result = false;
            string[] sep = null;
            try
            { 
                if (edtOldPassWord.Text.Length!=6)
                {
                    if (m_strSlpoldpwd6chrreq == null) m_strSlpoldpwd6chrreq = "Please enter 6 Numeric characters for Old Password!~Invalid Password";
                    sep = m_strSlpoldpwd6chrreq.Split('~');
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, sep[0], sep[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    edtOldPassWord.Focus();
                    return false;
                }
                if (edtNewPassword.Text.Length != 6)
                {
                    if (m_strSlpnewpwd6chrreq == null) m_strSlpnewpwd6chrreq = "Please enter 6 Numeric characters for Password!~Invalid Password";
                    sep = m_strSlpnewpwd6chrreq.Split('~');
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, sep[0], sep[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    edtNewPassword.Focus();
                    return false;
                }
                if (edtConfirmPassword.Text.Length != 6)
                {
                    if (m_strSlpconpwd6chrreq == null) m_strSlpconpwd6chrreq = "Please enter 6 Numeric characters for Confirm Password!~Invalid Password";
                    sep = m_strSlpconpwd6chrreq.Split('~');
                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(this, sep[0], sep[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);                    
                    edtConfirmPassword.Focus();
                    return false;
                }
           
                result = true;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return result;
        }


        /// <summary>
        /// Returns true only when the string has at least one letter and at least one digit. The
        /// empty string returns true, but cmdOk_Click already stops on empty fields before this is
        /// reached.
        /// </summary>
        private bool IsAlphaNumericString(string s)
        {
            //It contains atleast a number
            bool hasNum = false;

            //It contains atleast a Alphabet
            bool hasAlphabet = false;

            bool IsAlphaNumeric = false;
            //To avoid ""
            if (s== string.Empty)
                return true;

            //Checks for atleast a Alphabet
            foreach (char c in s.ToCharArray())
            {
                // char.IsLetter and char.IsNumber accept non-ASCII letters and digits as well.
                // "pässw1", for example, passes this test.
                if (char.IsLetter(c))
                    hasAlphabet = true;
            }

            //Checks for atleast a Num
            foreach (char c in s.ToCharArray())
            {
                if (char.IsNumber(c))
                    hasNum = true;
            }
            //If Contains atleast one Alpha and Num then it shoulfd return True else false
           if(hasAlphabet && hasNum != false)
               IsAlphaNumeric = true;
           else
               IsAlphaNumeric = false;

           return IsAlphaNumeric;
        }

        /// <summary>
        /// Check whether a string contains special character or not
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public bool IsSpecialCharInString(string s)
        {
            // Any character outside ASCII letters and digits makes the pattern fail, which counts
            // as a special character. So "pässw1" also passes this check because of 'ä'.
            Regex rgx = new Regex("^[a-zA-Z0-9]*$");
            if(!rgx.IsMatch(s))
                return true;
            else
                return false;
        }
        
        #region FocusEvents
        private void edtOldPassWord_Enter(object sender, EventArgs e)
        {
            // Entering any password field switches it to Webdings at 7.25 points. This font
            // applies to the characters typed while the field has focus.
            edtOldPassWord.Font = new System.Drawing.Font("Webdings", 7.25F);
        }

        private void edtOldPassWord_Leave(object sender, EventArgs e)
        {
            // The Tahoma font is restored only when the field is left empty, so the null-value
            // prompt shows in a readable font. A field with text keeps the Enter font.
            if (edtOldPassWord.Text == null || string.IsNullOrEmpty(edtOldPassWord.Text))
            {
                edtOldPassWord.Font = new System.Drawing.Font("Tahoma", 8.25F);
            }
        }

        private void edtNewPassword_Enter(object sender, EventArgs e)
        {

            edtNewPassword.Font = new System.Drawing.Font("Webdings", 7.25F);
        }

        private void edtNewPassword_Leave(object sender, EventArgs e)
        {
            if (edtNewPassword.Text == null || string.IsNullOrEmpty(edtNewPassword.Text))
            {
                edtNewPassword.Font = new System.Drawing.Font("Tahoma", 8.25F);
            }
        }

        private void edtConfirmPassword_Enter(object sender, EventArgs e)
        {

            edtConfirmPassword.Font = new System.Drawing.Font("Webdings", 7.25F);
        }

        private void edtConfirmPassword_Leave(object sender, EventArgs e)
        {
            if (edtConfirmPassword.Text == null || string.IsNullOrEmpty(edtConfirmPassword.Text))
            {
                edtConfirmPassword.Font = new System.Drawing.Font("Tahoma", 8.25F);
            }
        }
        #endregion

        /// <summary>
        /// Wired to EditValueChanged by the designer; it has no body.
        /// </summary>
        private void edtOldPassWord_EditValueChanged(object sender, EventArgs e)
        {

        }
    }
}
