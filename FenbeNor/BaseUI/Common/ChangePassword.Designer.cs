namespace FenbeNor.BaseUI.Common
{
    partial class ChangePassword
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            FenbeNor.CacheManager.CacheManager.DisposeAllChilds(this);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.ChgpwdImage = new FenbeNor.Strategy.BaseControls.TxPictureEdit(this.components);
            this.cmdCancel = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.edtConfirmPassword = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.edtNewPassword = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.edtOldPassWord = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.cmdOk = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChgpwdImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtConfirmPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtNewPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtOldPassWord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.ChgpwdImage);
            this.txLayoutControl1.Controls.Add(this.cmdCancel);
            this.txLayoutControl1.Controls.Add(this.edtConfirmPassword);
            this.txLayoutControl1.Controls.Add(this.edtNewPassword);
            this.txLayoutControl1.Controls.Add(this.edtOldPassWord);
            this.txLayoutControl1.Controls.Add(this.cmdOk);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(193, 219);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // ChgpwdImage
            // 
            this.ChgpwdImage.EditValue = global::FenbeNor.BaseUI.Properties.Resources.ChangePWD;
            this.ChgpwdImage.Location = new System.Drawing.Point(38, 18);
            this.ChgpwdImage.Name = "ChgpwdImage";
            this.ChgpwdImage.Properties.AllowFocused = false;
            this.ChgpwdImage.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ChgpwdImage.Properties.Appearance.Options.UseBackColor = true;
            this.ChgpwdImage.Properties.ShowMenu = false;
            this.ChgpwdImage.Size = new System.Drawing.Size(114, 77);
            this.ChgpwdImage.StyleController = this.txLayoutControl1;
            this.ChgpwdImage.TabIndex = 15;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmdCancel.Appearance.Options.UseFont = true;
            this.cmdCancel.Location = new System.Drawing.Point(95, 194);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(96, 23);
            this.cmdCancel.StyleController = this.txLayoutControl1;
            this.cmdCancel.TabIndex = 11;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // edtConfirmPassword
            // 
            this.edtConfirmPassword.EnableAutoFocus = true;
            this.edtConfirmPassword.Location = new System.Drawing.Point(2, 170);
            this.edtConfirmPassword.Name = "edtConfirmPassword";
            this.edtConfirmPassword.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edtConfirmPassword.Properties.PasswordChar = '*';
            this.edtConfirmPassword.Size = new System.Drawing.Size(189, 20);
            this.edtConfirmPassword.StyleController = this.txLayoutControl1;
            this.edtConfirmPassword.TabIndex = 9;
            this.edtConfirmPassword.Enter += new System.EventHandler(this.edtConfirmPassword_Enter);
            this.edtConfirmPassword.Leave += new System.EventHandler(this.edtConfirmPassword_Leave);
            // 
            // edtNewPassword
            // 
            this.edtNewPassword.EnableAutoFocus = true;
            this.edtNewPassword.Location = new System.Drawing.Point(2, 146);
            this.edtNewPassword.Name = "edtNewPassword";
            this.edtNewPassword.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edtNewPassword.Properties.PasswordChar = '*';
            this.edtNewPassword.Size = new System.Drawing.Size(189, 20);
            this.edtNewPassword.StyleController = this.txLayoutControl1;
            this.edtNewPassword.TabIndex = 7;
            this.edtNewPassword.Enter += new System.EventHandler(this.edtNewPassword_Enter);
            this.edtNewPassword.Leave += new System.EventHandler(this.edtNewPassword_Leave);
            // 
            // edtOldPassWord
            // 
            this.edtOldPassWord.EditValue = "";
            this.edtOldPassWord.EnableAutoFocus = true;
            this.edtOldPassWord.Location = new System.Drawing.Point(2, 122);
            this.edtOldPassWord.Name = "edtOldPassWord";
            this.edtOldPassWord.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edtOldPassWord.Properties.PasswordChar = '*';
            this.edtOldPassWord.Size = new System.Drawing.Size(189, 20);
            this.edtOldPassWord.StyleController = this.txLayoutControl1;
            this.edtOldPassWord.TabIndex = 5;
            this.edtOldPassWord.EditValueChanged += new System.EventHandler(this.edtOldPassWord_EditValueChanged);
            this.edtOldPassWord.Enter += new System.EventHandler(this.edtOldPassWord_Enter);
            this.edtOldPassWord.Leave += new System.EventHandler(this.edtOldPassWord_Leave);
            // 
            // cmdOk
            // 
            this.cmdOk.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmdOk.Appearance.Options.UseFont = true;
            this.cmdOk.Location = new System.Drawing.Point(2, 194);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(89, 23);
            this.cmdOk.StyleController = this.txLayoutControl1;
            this.cmdOk.TabIndex = 10;
            this.cmdOk.Text = "Ok";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.emptySpaceItem1,
            this.emptySpaceItem3,
            this.layoutControlItem1,
            this.emptySpaceItem6,
            this.emptySpaceItem4});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(193, 219);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.edtOldPassWord;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(193, 24);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.edtNewPassword;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(193, 24);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.edtConfirmPassword;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(193, 24);
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.cmdOk;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(93, 27);
            this.layoutControlItem7.Text = "layoutControlItem7";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.cmdCancel;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(93, 192);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(100, 27);
            this.layoutControlItem8.Text = "layoutControlItem8";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextToControlDistance = 0;
            this.layoutControlItem8.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 16);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(36, 81);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 97);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(193, 23);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.ChgpwdImage;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(36, 16);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(118, 81);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
            this.emptySpaceItem6.Location = new System.Drawing.Point(154, 16);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(39, 81);
            this.emptySpaceItem6.Text = "emptySpaceItem6";
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(193, 16);
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ChangePassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "ChangePassword";
            this.Size = new System.Drawing.Size(193, 219);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChgpwdImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtConfirmPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtNewPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtOldPassWord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private  FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private  FenbeNor.BaseControls.Controls.RemarksTextBox edtOldPassWord;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private  FenbeNor.BaseControls.Controls.CommandButton cmdCancel;
        private  FenbeNor.BaseControls.Controls.CommandButton cmdOk;
        private  FenbeNor.BaseControls.Controls.RemarksTextBox edtConfirmPassword;
        private  FenbeNor.BaseControls.Controls.RemarksTextBox edtNewPassword;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private  FenbeNor.Strategy.BaseControls.TxPictureEdit ChgpwdImage;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        #region Declare Local Variables

        private System.Drawing.Image m_ObjChgPwdCaption;
        private System.Drawing.Image m_ObjChgPwd;
        private System.String m_strLanguagePath;
        private System.String m_strEnglish;
        private System.String m_strENUS;
        private System.String m_strOldpwd;
        private System.String m_strNewPwd;
        private System.String m_strConfirmPwd;
        private System.String m_strOK;
        private System.String m_strCancel;
        private System.String m_strPwdMinlength;
        private System.String m_strPwdMaxLength;
        private System.String m_strPwdValid;
        private System.String m_strRetypepwd;
        private System.String m_strValidSplCharacter;
        private System.String m_strValidOldPwd;
        private System.String m_strPwdFieldEmptyValid;
        private System.String m_strSlpoldpwd6chrreq;
        private System.String m_strSlpnewpwd6chrreq;
        private System.String m_strSlpconpwd6chrreq;
        private System.String m_strAlphanumeric;

        #endregion
        private System.Drawing.Image chgPwdImage;
        #region Declare Object Factory
        FenbeNor.ObjectFactory.UserContext m_ChgPwdObj;
        FenbeNor.ObjectFactory.SLPContext _slpData;
        #endregion
    }
}
