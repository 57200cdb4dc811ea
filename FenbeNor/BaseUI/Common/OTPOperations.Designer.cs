namespace FenbeNor.BaseUI.Common
{
    partial class OTPOperations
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
            this.lblInvestorName = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.edtPassword = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.cmbInvestor = new FenbeNor.BaseControls.Controls.InvestorCombo(this.components);
            this.investorCombo1View = new FenbeNor.BaseControls.Controls.TxGridControl();
            this.cmdExit = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.btnGenarateOTP = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.btnOK = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layOTP = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGenerate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.layExit = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.investorCombo1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOTP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGenerate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExit)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.lblInvestorName);
            this.txLayoutControl1.Controls.Add(this.edtPassword);
            this.txLayoutControl1.Controls.Add(this.cmbInvestor);
            this.txLayoutControl1.Controls.Add(this.cmdExit);
            this.txLayoutControl1.Controls.Add(this.btnGenarateOTP);
            this.txLayoutControl1.Controls.Add(this.btnOK);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(749, 193, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(256, 128);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // lblInvestorName
            // 
            this.lblInvestorName.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblInvestorName.Location = new System.Drawing.Point(2, 44);
            this.lblInvestorName.Name = "lblInvestorName";
            this.lblInvestorName.Size = new System.Drawing.Size(84, 13);
            this.lblInvestorName.StyleController = this.txLayoutControl1;
            this.lblInvestorName.TabIndex = 21;
            this.lblInvestorName.Text = "Investor Name";
            // 
            // edtPassword
            // 
            this.edtPassword.EditValue = "";
            this.edtPassword.EnableAutoFocus = true;
            this.edtPassword.Location = new System.Drawing.Point(2, 77);
            this.edtPassword.Name = "edtPassword";
            this.edtPassword.Properties.PasswordChar = '$';
            this.edtPassword.Size = new System.Drawing.Size(252, 20);
            this.edtPassword.StyleController = this.txLayoutControl1;
            this.edtPassword.TabIndex = 1;
            // 
            // cmbInvestor
            // 
            this.cmbInvestor.ActionObject = null;
            this.cmbInvestor.AllowNewInvestor = false;
            this.cmbInvestor.EnableAutoFocus = true;
            this.cmbInvestor.Location = new System.Drawing.Point(2, 18);
            this.cmbInvestor.Name = "cmbInvestor";
            this.cmbInvestor.Properties.AutoComplete = false;
            this.cmbInvestor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbInvestor.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbInvestor.Properties.NullText = "";
            this.cmbInvestor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbInvestor.Properties.View = this.investorCombo1View;
            this.cmbInvestor.Size = new System.Drawing.Size(252, 20);
            this.cmbInvestor.StyleController = this.txLayoutControl1;
            this.cmbInvestor.TabIndex = 0;
            // 
            // investorCombo1View
            // 
            this.investorCombo1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.investorCombo1View.Name = "investorCombo1View";
            this.investorCombo1View.OptionsFilter.AllowColumnMRUFilterList = false;
            this.investorCombo1View.OptionsFilter.AllowFilterEditor = false;
            this.investorCombo1View.OptionsFilter.AllowMRUFilterList = false;
            this.investorCombo1View.OptionsMenu.EnableColumnMenu = false;
            this.investorCombo1View.OptionsMenu.EnableFooterMenu = false;
            this.investorCombo1View.OptionsMenu.EnableGroupPanelMenu = false;
            this.investorCombo1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.investorCombo1View.OptionsView.ShowGroupPanel = false;
            // 
            // cmdExit
            // 
            this.cmdExit.Image = global::FenbeNor.BaseUI.Properties.Resources.Close_16x16;
            this.cmdExit.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.cmdExit.Location = new System.Drawing.Point(191, 103);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(63, 22);
            this.cmdExit.StyleController = this.txLayoutControl1;
            this.cmdExit.TabIndex = 4;
            this.cmdExit.Text = "&Close";
            // 
            // btnGenarateOTP
            // 
            this.btnGenarateOTP.Image = global::FenbeNor.BaseUI.Properties.Resources.Refresh_16x16;
            this.btnGenarateOTP.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnGenarateOTP.Location = new System.Drawing.Point(2, 103);
            this.btnGenarateOTP.Name = "btnGenarateOTP";
            this.btnGenarateOTP.Size = new System.Drawing.Size(82, 22);
            this.btnGenarateOTP.StyleController = this.txLayoutControl1;
            this.btnGenarateOTP.TabIndex = 2;
            this.btnGenarateOTP.Text = "&Generate";
            // 
            // btnOK
            // 
            this.btnOK.Image = global::FenbeNor.BaseUI.Properties.Resources.check;
            this.btnOK.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnOK.Location = new System.Drawing.Point(88, 103);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(99, 22);
            this.btnOK.StyleController = this.txLayoutControl1;
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "&Authenticate";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layOTP,
            this.layGenerate,
            this.layOK,
            this.layExit});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(256, 128);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cmbInvestor;
            this.layoutControlItem1.CustomizationFormText = "Investor ID";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(72, 42);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(256, 42);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Investor ID";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(68, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.lblInvestorName;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(256, 17);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layOTP
            // 
            this.layOTP.Control = this.edtPassword;
            this.layOTP.CustomizationFormText = "layoutControlItem4";
            this.layOTP.Location = new System.Drawing.Point(0, 59);
            this.layOTP.MaxSize = new System.Drawing.Size(0, 42);
            this.layOTP.MinSize = new System.Drawing.Size(72, 42);
            this.layOTP.Name = "layOTP";
            this.layOTP.Size = new System.Drawing.Size(256, 42);
            this.layOTP.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layOTP.Text = "Enter the OTP";
            this.layOTP.TextLocation = DevExpress.Utils.Locations.Top;
            this.layOTP.TextSize = new System.Drawing.Size(68, 13);
            // 
            // layGenerate
            // 
            this.layGenerate.Control = this.btnGenarateOTP;
            this.layGenerate.CustomizationFormText = "layoutControlItem2";
            this.layGenerate.Location = new System.Drawing.Point(0, 101);
            this.layGenerate.Name = "layGenerate";
            this.layGenerate.Size = new System.Drawing.Size(86, 27);
            this.layGenerate.Text = "layGenerate";
            this.layGenerate.TextSize = new System.Drawing.Size(0, 0);
            this.layGenerate.TextToControlDistance = 0;
            this.layGenerate.TextVisible = false;
            // 
            // layOK
            // 
            this.layOK.Control = this.btnOK;
            this.layOK.CustomizationFormText = "layoutControlItem5";
            this.layOK.Location = new System.Drawing.Point(86, 101);
            this.layOK.Name = "layOK";
            this.layOK.Size = new System.Drawing.Size(103, 27);
            this.layOK.Text = "layOK";
            this.layOK.TextSize = new System.Drawing.Size(0, 0);
            this.layOK.TextToControlDistance = 0;
            this.layOK.TextVisible = false;
            // 
            // layExit
            // 
            this.layExit.Control = this.cmdExit;
            this.layExit.CustomizationFormText = "layoutControlItem3";
            this.layExit.Location = new System.Drawing.Point(189, 101);
            this.layExit.Name = "layExit";
            this.layExit.Size = new System.Drawing.Size(67, 27);
            this.layExit.Text = "layExit";
            this.layExit.TextSize = new System.Drawing.Size(0, 0);
            this.layExit.TextToControlDistance = 0;
            this.layExit.TextVisible = false;
            // 
            // OTPOperations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "OTPOperations";
            this.Size = new System.Drawing.Size(256, 128);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.investorCombo1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOTP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGenerate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.InvestorCombo cmbInvestor;
        private FenbeNor.BaseControls.Controls.TxGridControl investorCombo1View;
        private FenbeNor.BaseControls.Controls.CommandButton btnGenarateOTP;
        private DevExpress.XtraLayout.LayoutControlItem layOTP;
        private DevExpress.XtraLayout.LayoutControlItem layOK;
        private FenbeNor.BaseControls.Controls.CommandButton cmdExit;
        private FenbeNor.BaseControls.Controls.RemarksTextBox edtPassword;
        private FenbeNor.BaseControls.Controls.CommandButton btnOK;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private FenbeNor.BaseControls.Controls.Label lblInvestorName;
        private DevExpress.XtraLayout.LayoutControlItem layGenerate;
        private DevExpress.XtraLayout.LayoutControlItem layExit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    }
}
