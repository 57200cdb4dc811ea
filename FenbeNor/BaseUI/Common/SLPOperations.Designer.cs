namespace FenbeNor.BaseUI.Common
{
    partial class SLPOperations
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.lblWhy = new DevExpress.XtraEditors.LabelControl();
            this.cmdExit = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.btnOK = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.txtReEnterSLPwd = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtSLPwd = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtLoginPwd = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtPAN = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtEmail = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtMobile = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtUserID = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgSLP = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReEnterSLPwd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSLPwd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoginPwd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPAN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSLP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.lblWhy);
            this.txLayoutControl1.Controls.Add(this.cmdExit);
            this.txLayoutControl1.Controls.Add(this.btnOK);
            this.txLayoutControl1.Controls.Add(this.txtReEnterSLPwd);
            this.txLayoutControl1.Controls.Add(this.txtSLPwd);
            this.txLayoutControl1.Controls.Add(this.txtLoginPwd);
            this.txLayoutControl1.Controls.Add(this.txtPAN);
            this.txLayoutControl1.Controls.Add(this.txtEmail);
            this.txLayoutControl1.Controls.Add(this.txtMobile);
            this.txLayoutControl1.Controls.Add(this.txtUserID);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(495, 6, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(256, 220);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // lblWhy
            // 
            this.lblWhy.Location = new System.Drawing.Point(227, 199);
            this.lblWhy.Name = "lblWhy";
            this.lblWhy.Size = new System.Drawing.Size(27, 13);
            this.lblWhy.StyleController = this.txLayoutControl1;
            this.lblWhy.TabIndex = 10;
            this.lblWhy.Text = "Why?";
            // 
            // cmdExit
            // 
            this.cmdExit.Image = global::FenbeNor.BaseUI.Properties.Resources.Close_16x16;
            this.cmdExit.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.cmdExit.Location = new System.Drawing.Point(147, 195);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(66, 23);
            this.cmdExit.StyleController = this.txLayoutControl1;
            this.cmdExit.TabIndex = 9;
            this.cmdExit.Text = "&Close";
            // 
            // btnOK
            // 
            this.btnOK.Image = global::FenbeNor.BaseUI.Properties.Resources.check;
            this.btnOK.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(42, 195);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(101, 23);
            this.btnOK.StyleController = this.txLayoutControl1;
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "&Authenticate";
            // 
            // txtReEnterSLPwd
            // 
            this.txtReEnterSLPwd.EnableAutoFocus = true;
            this.txtReEnterSLPwd.Location = new System.Drawing.Point(104, 168);
            this.txtReEnterSLPwd.Name = "txtReEnterSLPwd";
            this.txtReEnterSLPwd.Size = new System.Drawing.Size(147, 20);
            this.txtReEnterSLPwd.StyleController = this.txLayoutControl1;
            this.txtReEnterSLPwd.TabIndex = 6;
            // 
            // txtSLPwd
            // 
            this.txtSLPwd.EnableAutoFocus = true;
            this.txtSLPwd.Location = new System.Drawing.Point(104, 144);
            this.txtSLPwd.Name = "txtSLPwd";
            this.txtSLPwd.Size = new System.Drawing.Size(147, 20);
            this.txtSLPwd.StyleController = this.txLayoutControl1;
            this.txtSLPwd.TabIndex = 5;
            // 
            // txtLoginPwd
            // 
            this.txtLoginPwd.EnableAutoFocus = true;
            this.txtLoginPwd.Location = new System.Drawing.Point(101, 98);
            this.txtLoginPwd.Name = "txtLoginPwd";
            this.txtLoginPwd.Size = new System.Drawing.Size(153, 20);
            this.txtLoginPwd.StyleController = this.txLayoutControl1;
            this.txtLoginPwd.TabIndex = 4;
            // 
            // txtPAN
            // 
            this.txtPAN.EnableAutoFocus = true;
            this.txtPAN.Location = new System.Drawing.Point(101, 74);
            this.txtPAN.Name = "txtPAN";
            this.txtPAN.Size = new System.Drawing.Size(153, 20);
            this.txtPAN.StyleController = this.txLayoutControl1;
            this.txtPAN.TabIndex = 3;
            // 
            // txtEmail
            // 
            this.txtEmail.EnableAutoFocus = true;
            this.txtEmail.Location = new System.Drawing.Point(101, 50);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(153, 20);
            this.txtEmail.StyleController = this.txLayoutControl1;
            this.txtEmail.TabIndex = 2;
            // 
            // txtMobile
            // 
            this.txtMobile.EnableAutoFocus = true;
            this.txtMobile.Location = new System.Drawing.Point(101, 26);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(153, 20);
            this.txtMobile.StyleController = this.txLayoutControl1;
            this.txtMobile.TabIndex = 1;
            // 
            // txtUserID
            // 
            this.txtUserID.EnableAutoFocus = true;
            this.txtUserID.Location = new System.Drawing.Point(101, 2);
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Size = new System.Drawing.Size(153, 20);
            this.txtUserID.StyleController = this.txLayoutControl1;
            this.txtUserID.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.lcgSLP,
            this.layoutControlItem12,
            this.emptySpaceItem1,
            this.emptySpaceItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(256, 220);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.txtUserID;
            this.layoutControlItem1.CustomizationFormText = "User ID";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(256, 24);
            this.layoutControlItem1.Text = "User ID";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.txtMobile;
            this.layoutControlItem2.CustomizationFormText = "Registered Mobile";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(256, 24);
            this.layoutControlItem2.Text = "Registered Mobile";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.txtEmail;
            this.layoutControlItem3.CustomizationFormText = "Registered Email";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(256, 24);
            this.layoutControlItem3.Text = "Registered Email";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.txtPAN;
            this.layoutControlItem4.CustomizationFormText = "PAN";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(256, 24);
            this.layoutControlItem4.Text = "PAN";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.txtLoginPwd;
            this.layoutControlItem5.CustomizationFormText = "Login Password";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(256, 24);
            this.layoutControlItem5.Text = "Login Password";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.btnOK;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(40, 193);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(105, 27);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(105, 27);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(105, 27);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "layoutControlItem9";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextToControlDistance = 0;
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.cmdExit;
            this.layoutControlItem10.CustomizationFormText = "layoutControlItem10";
            this.layoutControlItem10.Location = new System.Drawing.Point(145, 193);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(70, 27);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(70, 27);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(70, 27);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.Text = "layoutControlItem10";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextToControlDistance = 0;
            this.layoutControlItem10.TextVisible = false;
            // 
            // lcgSLP
            // 
            this.lcgSLP.CustomizationFormText = " ";
            this.lcgSLP.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem7});
            this.lcgSLP.Location = new System.Drawing.Point(0, 120);
            this.lcgSLP.Name = "lcgSLP";
            this.lcgSLP.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgSLP.Size = new System.Drawing.Size(256, 73);
            this.lcgSLP.Text = " ";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.txtSLPwd;
            this.layoutControlItem6.CustomizationFormText = "2nd Level Password";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(250, 24);
            this.layoutControlItem6.Text = "2nd Level Password";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.txtReEnterSLPwd;
            this.layoutControlItem7.CustomizationFormText = "Re Enter Password";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(250, 24);
            this.layoutControlItem7.Text = "Re Enter Password";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.lblWhy;
            this.layoutControlItem12.CustomizationFormText = "layoutControlItem12";
            this.layoutControlItem12.Location = new System.Drawing.Point(225, 193);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 6, 2);
            this.layoutControlItem12.Size = new System.Drawing.Size(31, 27);
            this.layoutControlItem12.Text = "layoutControlItem12";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextToControlDistance = 0;
            this.layoutControlItem12.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(215, 193);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(10, 27);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 193);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(40, 27);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // SLPOperations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "SLPOperations";
            this.Size = new System.Drawing.Size(256, 220);
            this.Load += new System.EventHandler(this.SLPOperations_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtReEnterSLPwd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSLPwd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoginPwd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPAN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSLP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);
        }

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtPAN;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtEmail;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtMobile;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtUserID;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtReEnterSLPwd;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtSLPwd;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtLoginPwd;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private FenbeNor.BaseControls.Controls.CommandButton btnOK;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private FenbeNor.BaseControls.Controls.CommandButton cmdExit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlGroup lcgSLP;
        private DevExpress.XtraEditors.LabelControl lblWhy;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    }
}
