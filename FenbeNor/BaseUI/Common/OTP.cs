/*
 * A user control that collects a one-time code: an edit box plus three fixed-size buttons for
 * submit, regenerate and exit, laid out in a DevExpress layout control. Load pulls localized
 * strings and images from CacheManager into fields that the status methods and click handlers read
 * later. Until Load has run those fields are null, so the status methods would set null label
 * text. ShowHideGenerateOTP, SetOTPAttributes and SetSLPAttributes switch label text and button
 * visibility on CacheManager.CacheManager.UserContext.OTPResponseStatus. Submitting checks the box
 * is non-empty, builds a fresh UserContext in m_OTPPwdObj and passes it as the first argument of
 * OnLogonClicked; regenerating raises OnGenerateOTPClicked the same way.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using DevExpress.Utils;
namespace FenbeNor.BaseUI.Common
{
   
    public class OTP : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// CacheManager's DisposeAllChilds runs first on every call, whatever the disposing flag,
        /// before the designer container and the base class are disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            CacheManager.CacheManager.DisposeAllChilds(this);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds a 235x72 layout in rows: the title at y 0, the prompt label at y 17, then the
        /// edit box (145 wide) followed by three 30x26 fixed buttons at x 145, 175 and 205, then a
        /// 12-pixel spacer. Auto tab order is off, so TabIndex sets the order: edit box 0, OK 1,
        /// regenerate 2, exit 3. The '$' password char set here is replaced in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.label2 = new FenbeNor.BaseControls.Controls.Label();
            this.cmdExit = new FenbeNor.BaseControls.Controls.CommandButton();
            this.label1 = new FenbeNor.BaseControls.Controls.Label();
            this.btnOK = new FenbeNor.BaseControls.Controls.CommandButton();
            this.edtPassword = new FenbeNor.BaseControls.Controls.RemarksTextBox();
            this.btnGenarateOTP = new FenbeNor.BaseControls.Controls.CommandButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.PasswordAuth = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGenerateOTP = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PasswordAuth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGenerateOTP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.label2);
            this.txLayoutControl1.Controls.Add(this.cmdExit);
            this.txLayoutControl1.Controls.Add(this.label1);
            this.txLayoutControl1.Controls.Add(this.btnOK);
            this.txLayoutControl1.Controls.Add(this.edtPassword);
            this.txLayoutControl1.Controls.Add(this.btnGenarateOTP);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(235, 72);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // label2
            // 
            this.label2.Appearance.ForeColor = System.Drawing.Color.White;
            this.label2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label2.Location = new System.Drawing.Point(2, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(231, 13);
            this.label2.StyleController = this.txLayoutControl1;
            this.label2.TabIndex = 9;
            this.label2.Text = "Two Factor Authentication";
            // 
            // cmdExit
            // 
            this.cmdExit.Image = FenbeNor.BaseUI.Properties.Resources.Close_16x16;
            this.cmdExit.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.cmdExit.Location = new System.Drawing.Point(207, 36);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(26, 22);
            this.cmdExit.StyleController = this.txLayoutControl1;
            this.cmdExit.TabIndex = 3;
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // label1
            // 
            this.label1.Appearance.ForeColor = System.Drawing.Color.White;
            this.label1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label1.Location = new System.Drawing.Point(2, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(141, 13);
            this.label1.StyleController = this.txLayoutControl1;
            this.label1.TabIndex = 8;
            this.label1.Text = "Enter Your OTP";
            // 
            // btnOK
            // 
            this.btnOK.Image = FenbeNor.BaseUI.Properties.Resources.check;
            this.btnOK.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnOK.Location = new System.Drawing.Point(147, 36);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(26, 22);
            this.btnOK.StyleController = this.txLayoutControl1;
            this.btnOK.TabIndex = 1;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // edtPassword
            // 
            this.edtPassword.EditValue = "";
            this.edtPassword.EnableAutoFocus = true;
            this.edtPassword.Location = new System.Drawing.Point(2, 36);
            this.edtPassword.Name = "edtPassword";
            this.edtPassword.Properties.PasswordChar = '$';
            this.edtPassword.Size = new System.Drawing.Size(141, 20);
            this.edtPassword.StyleController = this.txLayoutControl1;
            this.edtPassword.TabIndex = 0;
            // 
            // btnGenarateOTP
            // 
            this.btnGenarateOTP.Image = FenbeNor.BaseUI.Properties.Resources.Refresh_16x16;
            this.btnGenarateOTP.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnGenarateOTP.Location = new System.Drawing.Point(177, 36);
            this.btnGenarateOTP.Name = "btnGenarateOTP";
            this.btnGenarateOTP.Size = new System.Drawing.Size(26, 22);
            this.btnGenarateOTP.StyleController = this.txLayoutControl1;
            this.btnGenarateOTP.TabIndex = 2;
            this.btnGenarateOTP.Click += new System.EventHandler(this.btnGenarateOTP_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.PasswordAuth,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem1,
            this.layGenerateOTP,
            this.layoutControlItem3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(235, 72);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // PasswordAuth
            // 
            this.PasswordAuth.Control = this.edtPassword;
            this.PasswordAuth.CustomizationFormText = "layoutControlItem1";
            this.PasswordAuth.Location = new System.Drawing.Point(0, 34);
            this.PasswordAuth.Name = "PasswordAuth";
            this.PasswordAuth.Size = new System.Drawing.Size(145, 26);
            this.PasswordAuth.Text = "Enter Password";
            this.PasswordAuth.TextSize = new System.Drawing.Size(0, 0);
            this.PasswordAuth.TextToControlDistance = 0;
            this.PasswordAuth.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(145, 17);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(90, 17);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 60);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(235, 12);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btnOK;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(145, 34);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.label1;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 17);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(145, 17);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cmdExit;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(205, 34);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layGenerateOTP
            // 
            this.layGenerateOTP.Control = this.btnGenarateOTP;
            this.layGenerateOTP.CustomizationFormText = "layoutControlItem5";
            this.layGenerateOTP.Location = new System.Drawing.Point(175, 34);
            this.layGenerateOTP.MaxSize = new System.Drawing.Size(30, 26);
            this.layGenerateOTP.MinSize = new System.Drawing.Size(30, 26);
            this.layGenerateOTP.Name = "layGenerateOTP";
            this.layGenerateOTP.Size = new System.Drawing.Size(30, 26);
            this.layGenerateOTP.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layGenerateOTP.Text = "layGenerateOTP";
            this.layGenerateOTP.TextSize = new System.Drawing.Size(0, 0);
            this.layGenerateOTP.TextToControlDistance = 0;
            this.layGenerateOTP.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.label2;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(235, 17);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // OTP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "OTP";
            this.Size = new System.Drawing.Size(235, 72);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PasswordAuth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGenerateOTP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.RemarksTextBox edtPassword;
        private DevExpress.XtraLayout.LayoutControlItem PasswordAuth;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private FenbeNor.BaseControls.Controls.CommandButton btnOK;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private FenbeNor.BaseControls.Controls.Label label1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private FenbeNor.BaseControls.Controls.CommandButton btnGenarateOTP;
        private DevExpress.XtraLayout.LayoutControlItem layGenerateOTP;
        private FenbeNor.BaseControls.Controls.CommandButton cmdExit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private FenbeNor.BaseControls.Controls.Label label2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
       
        /// <summary>
        /// Starts as Ignore and changes only through WindowResponse; nothing in this control reads
        /// it.
        /// </summary>
        private System.Windows.Forms.DialogResult PasswordAuth_DialogResult = System.Windows.Forms.DialogResult.Ignore;
       
        /// <summary>
        /// Each handler is detached before it is attached, so running this wiring twice still
        /// leaves one subscription, because removing a new delegate for the same method and target
        /// matches the existing one. The box shows its prompt when empty and accepts at most 15
        /// characters.
        /// </summary>
        public OTP()
        {
            InitializeComponent();
               
                this.edtPassword.Properties.NullValuePrompt = "Password Authentication";
                this.edtPassword.Properties.NullValuePromptShowForEmptyValue = true;
                this.edtPassword.Properties.PasswordChar = '<';
                this.edtPassword.Properties.MaxLength = 15;
                this.edtPassword.Enter -= new EventHandler(edtPassword_Enter);
                this.edtPassword.Enter += new EventHandler(edtPassword_Enter);

                this.edtPassword.Leave -= new EventHandler(edtPassword_Leave);
                this.edtPassword.Leave += new EventHandler(edtPassword_Leave);

                this.edtPassword.KeyDown -= new System.Windows.Forms.KeyEventHandler(edtPassword_KeyDown);
                this.edtPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(edtPassword_KeyDown);

                this.edtPassword.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(edtPassword_KeyPress);
                this.edtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(edtPassword_KeyPress);

                this.Load -= new System.EventHandler(this.OTP_Load);
                this.Load += new System.EventHandler(this.OTP_Load);
            
        }

        /// <summary>
        /// Skipped in the designer. Any exception is logged and swallowed, so a failed lookup
        /// leaves that field and every later one null. btnOK first gets the localized "Authorise"
        /// tooltip, but the literal "Log On" assigned right after is what shows.
        /// </summary>
        void OTP_Load(object sender, EventArgs e)
        {
            try
            {
                if (!this.DesignMode)
                {
                    ImageOK = FenbeNor.CacheManager.CacheManager.GridImageResource.GetImage("check");
                    ImageCancel = FenbeNor.CacheManager.CacheManager.GridImageResource.GetImage("fatal");
                    btnOKText = CacheManager.CacheManager.LanguageResource.GetString("Authorise");
                    edtPasswordText = CacheManager.CacheManager.LanguageResource.GetString("Password Authentication");
                    m_Password_error = CacheManager.CacheManager.LanguageResource.GetString("PASSWORD_ERROR");
                    m_Password_panerror = CacheManager.CacheManager.LanguageResource.GetString("PAN_ERROR");
                    m_Password_smserror = CacheManager.CacheManager.LanguageResource.GetString("SMS_ERROR");
                    m_Password_panempty = CacheManager.CacheManager.LanguageResource.GetString("OTP_EMPTYPAN");
                    m_Password_smsempty = CacheManager.CacheManager.LanguageResource.GetString("OTP_EMPTYSMS");
                    m_Password_slperror = CacheManager.CacheManager.LanguageResource.GetString("SLP_ERROR");
                    m_Password_slpempty= CacheManager.CacheManager.LanguageResource.GetString("OTP_EMPTYSLP");

                    this.btnOK.Image = ImageOK;
                    this.btnOK.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
                    this.btnOK.Text = "";
                    this.btnOK.ShowToolTips = true;
                    this.btnOK.ToolTip = btnOKText;
                    this.btnOK.ToolTip = "Log On";
                    this.btnGenarateOTP.ToolTip = "Generate OTP";
                    this.cmdExit.ToolTip = "Exit";
                     


                }
            }
            catch (Exception exp)
            {
                Log4FenbeNor.LogError(exp.ToString());
            }
        }
        /// <summary>
        /// Localized texts filled only by OTP_Load; they stay null until then.
        /// </summary>
        string btnOKText;
        string edtPasswordText;
        string m_Password_error;
        string m_Password_panerror;
        string m_Password_smserror;
        string m_Password_panempty;
        string m_Password_smsempty;
        string m_Password_slperror;
        string m_Password_slpempty;
        Image ImageOK;
        Image ImageCancel;

        /// <summary>
        /// The logon and generate events receive m_OTPPwdObj as their first argument; the exit
        /// event receives the clicked button.
        /// </summary>
        public event ButtonClick OnLogonClicked;
        public event ButtonClick OnGenerateOTPClicked;
        public event ButtonClick OnExitClicked;

        

        /// <summary>
        /// Status "P" hides the regenerate button and shows the empty-"P" prompt; "S" and "T" show
        /// the button with their own prompts. Any other status leaves both visibility and text
        /// unchanged.
        /// </summary>
        public void ShowHideGenerateOTP()
        {
            if (CacheManager.CacheManager.UserContext.OTPResponseStatus == "P")
            {
                layGenerateOTP.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                label1.Text = m_Password_panempty;
                
            }
            else if (CacheManager.CacheManager.UserContext.OTPResponseStatus == "S")
            {
                layGenerateOTP.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                label1.Text = m_Password_smsempty;
                
            }
            else if (CacheManager.CacheManager.UserContext.OTPResponseStatus == "T")
            {
                layGenerateOTP.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                label1.Text = m_Password_slpempty;
            }
        }
        /// <summary>
        /// Request object passed to subscribers; each submit or regenerate replaces it with a new
        /// instance rather than changing the old one.
        /// </summary>
        UserContext m_OTPPwdObj;
       
        /// <summary>
        /// Copies the current user code and the typed text unchanged into a new request. Returns
        /// true once filled; false only when an exception was logged.
        /// </summary>
        bool PopulateObjectData()
        {
            bool bRetStatus = false;
            try
            {
                m_OTPPwdObj = new UserContext();
                if (m_OTPPwdObj != null)
                {
                    m_OTPPwdObj.UserCode = CacheManager.CacheManager.UserContext.UserCode;
                    m_OTPPwdObj.Password = edtPassword.Text;

                    bRetStatus = true;
                }
            }
            catch (Exception exp)
            {
                Log4FenbeNor.LogError(exp.ToString());
            }
            return bRetStatus;
        }

        /// <summary>
        /// Same as PopulateObjectData, but Password and NewPassword are each a single space instead
        /// of typed input.
        /// </summary>
        bool PopulateGenerateOTPData()
        {
            bool bRetStatus = false;
            try
            {
                m_OTPPwdObj = new UserContext();
                if (m_OTPPwdObj != null)
                {
                    m_OTPPwdObj.UserCode = CacheManager.CacheManager.UserContext.UserCode;
                    m_OTPPwdObj.Password = " ";
                    m_OTPPwdObj.NewPassword = " ";
                    

                    bRetStatus = true;
                }
            }
            catch (Exception exp)
            {
                Log4FenbeNor.LogError(exp.ToString());
            }
            return bRetStatus;
        }

        /// <summary>
        /// Marks the space character as handled, so typing a space adds nothing to the code.
        /// </summary>
        private void edtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Only Enter acts. An empty box shows the generic error with an "Authorization" caption
        /// and returns focus to the box. Otherwise, when a logon subscriber exists, the request is
        /// raised and the whole control is then disabled, even if building the request failed; the
        /// button path leaves it enabled. With no subscriber nothing happens.
        /// </summary>
        private void edtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {

                if (this.edtPassword.EditValue == null || this.edtPassword.Text == null || this.edtPassword.Text == String.Empty)
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, m_Password_error, "Authorization", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    edtPassword.Select();
                    edtPassword.Focus();
                    return;
                }
                else
                {
                    if (OnLogonClicked != null)
                    {
                        if (this.PopulateObjectData())
                        {
                            if (OnLogonClicked != null)
                            {
                                this.OnLogonClicked(m_OTPPwdObj, e);
                            }
                        }
                        this.Enabled = false;
                    }
                }
            }
        } 

        /// <summary>
        /// Plain get and set over PasswordAuth_DialogResult, which defaults to Ignore.
        /// </summary>
        public DialogResult WindowResponse
        {
            get
            {
                return PasswordAuth_DialogResult;
            }
            set
            {
                PasswordAuth_DialogResult = value;
            }

        }

        /// <summary>
        /// When called off the UI thread the work is marshalled with Invoke; both branches do the
        /// same thing. After clearing, Text is empty, so the font normally falls back to the
        /// control's Appearance font.
        /// </summary>
        public void ClearPassword()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.edtPassword.EditValue = string.Empty;
                    if (this.edtPassword.Text == null || string.IsNullOrEmpty(this.edtPassword.Text))
                    {
                        edtPassword.Font = this.Appearance.Font;
                    }
                    else
                    {
                        edtPassword.Font = new System.Drawing.Font("Webdings", 7.25F, FontStyle.Regular);
                    }
                }));
            }
            else
            {
                this.edtPassword.EditValue = string.Empty;
                if (this.edtPassword.Text == null || string.IsNullOrEmpty(this.edtPassword.Text))
                {
                    edtPassword.Font = this.Appearance.Font;
                }
                else
                {
                    edtPassword.Font = new System.Drawing.Font("Webdings", 7.25F, FontStyle.Regular);
                }
            }

            
        }

        /// <summary>
        /// An empty box goes back to the Appearance font so the prompt renders normally; a box with
        /// text keeps the 7.25pt Webdings font.
        /// </summary>
        private void edtPassword_Leave(object sender, EventArgs e)
        {
            if (this.edtPassword.Text == null || string.IsNullOrEmpty(this.edtPassword.Text))
            {
                edtPassword.Font = this.Appearance.Font;
            }
            else
            {
                edtPassword.Font = new System.Drawing.Font("Webdings", 7.25F, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Switches to the Webdings font on every focus, even when empty; each call creates a new
        /// Font object.
        /// </summary>
        private void edtPassword_Enter(object sender, EventArgs e)
        {
            edtPassword.Font = new System.Drawing.Font("Webdings", 7.25F, FontStyle.Regular);
        }

        /// <summary>
        /// Public way for the host to apply the same font that Enter applies.
        /// </summary>
        public void SetPwdFont()
        {
            edtPassword.Font = new System.Drawing.Font("Webdings", 7.25F, FontStyle.Regular);
        }

        #region Events

        /// <summary>
        /// For an empty box the message depends on status: "P", "S" and "T" each show their own
        /// text with the generic error as caption. Any other status shows nothing but still
        /// refocuses the box and returns. With text present the request is raised and the control
        /// stays enabled.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {


            if (this.edtPassword.EditValue == null || this.edtPassword.Text == null || this.edtPassword.Text == String.Empty)
            {
                if (CacheManager.CacheManager.UserContext.OTPResponseStatus == "P")
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, m_Password_panerror, m_Password_error, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (CacheManager.CacheManager.UserContext.OTPResponseStatus == "S")
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, m_Password_smserror, m_Password_error, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (CacheManager.CacheManager.UserContext.OTPResponseStatus == "T")
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, m_Password_slperror, m_Password_error, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                
                edtPassword.Select();
                edtPassword.Focus();
                
                return;
            }
            else
            {
               
                if (this.OnLogonClicked != null)
                {
                    if (this.PopulateObjectData())
                    {
                        if (OnLogonClicked != null)
                        {
                            OnLogonClicked(m_OTPPwdObj, e);
                           
                        }
                    }
                   
                }
            }
        }

        /// <summary>
        /// The request is built only when OnLogonClicked has a subscriber, and raised only when
        /// OnGenerateOTPClicked also has one.
        /// </summary>
        private void btnGenarateOTP_Click(object sender, EventArgs e)
        {
            if (this.OnLogonClicked != null)
            {
                if (this.PopulateGenerateOTPData())
                {
                    if (OnGenerateOTPClicked != null)
                    {
                        OnGenerateOTPClicked(m_OTPPwdObj, e);
                    }
                }

            }
        }

        /// <summary>
        /// Forwards the button and its event args unchanged.
        /// </summary>
        private void cmdExit_Click(object sender, EventArgs e)
        {
            if (OnExitClicked != null)
            {
                OnExitClicked(sender, e);
            }
        }

        /// <summary>
        /// Replaces the title, the prompt and the regenerate tooltip from the "SLP" resource keys,
        /// overriding the "Generate OTP" tooltip set in Load.
        /// </summary>
        public void SetSLPAttributes()
        {
            this.label2.Text = CacheManager.CacheManager.LanguageResource.GetString("OTPSLPSUB");
            this.label1.Text = CacheManager.CacheManager.LanguageResource.GetString("OTPSLPMSG");
            this.btnGenarateOTP.ToolTip = CacheManager.CacheManager.LanguageResource.GetString("OTPSLPGENMSG");
        }
        /// <summary>
        /// Sets the title and regenerate tooltip from the two-factor resource keys. The prompt
        /// changes only for status "P" or "S"; for any other status label1 keeps its current text.
        /// </summary>
        public void SetOTPAttributes()
        {
            this.label2.Text = CacheManager.CacheManager.LanguageResource.GetString("OTPTFASUB");
            if (CacheManager.CacheManager.UserContext.OTPResponseStatus == "P")
            {
                label1.Text = m_Password_panempty;
            }
            else if (CacheManager.CacheManager.UserContext.OTPResponseStatus == "S")
            {
                label1.Text = m_Password_smsempty;
            }
            this.btnGenarateOTP.ToolTip = CacheManager.CacheManager.LanguageResource.GetString("OTPTFAGENMSG");
        }

        #endregion
    }
}
