namespace FenbeNor.InvestmentBaseUI.IPO
{
    partial class IPOOrderEntryInvestorDetails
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
            this.layMain = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.label2 = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.label1 = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblDPName = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.cmdCheckDP = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.txtDPAccountNumber = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtDPID = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtDPName = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.cmbParticipantDPIDAccount = new FenbeNor.BaseControls.Controls.TxLookUpEdit(this.components);
            this.cmbParticipantDPName = new FenbeNor.BaseControls.Controls.TxLookUpEdit(this.components);
            this.lblApplicantDetails = new FenbeNor.BaseControls.Controls.LinkLabel(this.components);
            this.txtPanNumber = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.cmbTaxStatus = new FenbeNor.BaseControls.Controls.TxLookUpEdit(this.components);
            this.txtContactNumber = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtApplicantName = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtApplicationNumber = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layGrpApplicationDetails = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layApplicationNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.layApplicantName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layContactNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.layTaxStatus = new DevExpress.XtraLayout.LayoutControlItem();
            this.layPanNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.layApplicantDetails = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layGrpBidderDepositoryACDetails = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layParticipantDPName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layParticipantDPIDAccount = new DevExpress.XtraLayout.LayoutControlItem();
            this.layDPName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layDPID = new DevExpress.XtraLayout.LayoutControlItem();
            this.layDPAccountNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.layCheckDP = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            ((System.ComponentModel.ISupportInitialize)(this.layMain)).BeginInit();
            this.layMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDPAccountNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDPID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDPName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbParticipantDPIDAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbParticipantDPName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPanNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTaxStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApplicantName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApplicationNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpApplicationDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layApplicationNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layApplicantName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layContactNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layTaxStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPanNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layApplicantDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpBidderDepositoryACDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layParticipantDPName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layParticipantDPIDAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDPName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDPID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDPAccountNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCheckDP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layMain
            // 
            this.layMain.AllowCustomizationMenu = false;
            this.layMain.Controls.Add(this.label2);
            this.layMain.Controls.Add(this.label1);
            this.layMain.Controls.Add(this.lblDPName);
            this.layMain.Controls.Add(this.cmdCheckDP);
            this.layMain.Controls.Add(this.txtDPAccountNumber);
            this.layMain.Controls.Add(this.txtDPID);
            this.layMain.Controls.Add(this.txtDPName);
            this.layMain.Controls.Add(this.cmbParticipantDPIDAccount);
            this.layMain.Controls.Add(this.cmbParticipantDPName);
            this.layMain.Controls.Add(this.lblApplicantDetails);
            this.layMain.Controls.Add(this.txtPanNumber);
            this.layMain.Controls.Add(this.cmbTaxStatus);
            this.layMain.Controls.Add(this.txtContactNumber);
            this.layMain.Controls.Add(this.txtApplicantName);
            this.layMain.Controls.Add(this.txtApplicationNumber);
            this.layMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layMain.Location = new System.Drawing.Point(0, 0);
            this.layMain.Name = "layMain";
            this.layMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(868, 320, 250, 350);
            this.layMain.OptionsFocus.EnableAutoTabOrder = false;
            this.layMain.OptionsView.HighlightFocusedItem = true;
            this.layMain.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layMain.Root = this.layoutControlGroup1;
            this.layMain.Size = new System.Drawing.Size(755, 128);
            this.layMain.TabIndex = 0;
            this.layMain.Text = "txLayoutControl1";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(516, 89);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.StyleController = this.layMain;
            this.label2.TabIndex = 18;
            this.label2.Text = "DP A/C No";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(389, 89);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 22);
            this.label1.StyleController = this.layMain;
            this.label1.TabIndex = 17;
            this.label1.Text = "DP ID";
            // 
            // lblDPName
            // 
            this.lblDPName.Location = new System.Drawing.Point(389, 65);
            this.lblDPName.Name = "lblDPName";
            this.lblDPName.Size = new System.Drawing.Size(54, 20);
            this.lblDPName.StyleController = this.layMain;
            this.lblDPName.TabIndex = 16;
            this.lblDPName.Text = "DP Name";
            // 
            // cmdCheckDP
            // 
            this.cmdCheckDP.Enabled = false;
            this.cmdCheckDP.Location = new System.Drawing.Point(651, 89);
            this.cmdCheckDP.Name = "cmdCheckDP";
            this.cmdCheckDP.Size = new System.Drawing.Size(98, 22);
            this.cmdCheckDP.StyleController = this.layMain;
            this.cmdCheckDP.TabIndex = 15;
            this.cmdCheckDP.Text = "Check DP && PAN";
            // 
            // txtDPAccountNumber
            // 
            this.txtDPAccountNumber.EnableAutoFocus = true;
            this.txtDPAccountNumber.Location = new System.Drawing.Point(570, 89);
            this.txtDPAccountNumber.Name = "txtDPAccountNumber";
            this.txtDPAccountNumber.Properties.MaxLength = 16;
            this.txtDPAccountNumber.Properties.ReadOnly = true;
            this.txtDPAccountNumber.Size = new System.Drawing.Size(77, 20);
            this.txtDPAccountNumber.StyleController = this.layMain;
            this.txtDPAccountNumber.TabIndex = 14;
            // 
            // txtDPID
            // 
            this.txtDPID.EnableAutoFocus = true;
            this.txtDPID.Location = new System.Drawing.Point(447, 89);
            this.txtDPID.Name = "txtDPID";
            this.txtDPID.Properties.MaxLength = 8;
            this.txtDPID.Properties.ReadOnly = true;
            this.txtDPID.Size = new System.Drawing.Size(65, 20);
            this.txtDPID.StyleController = this.layMain;
            this.txtDPID.TabIndex = 13;
            // 
            // txtDPName
            // 
            this.txtDPName.EnableAutoFocus = true;
            this.txtDPName.Location = new System.Drawing.Point(447, 65);
            this.txtDPName.Name = "txtDPName";
            this.txtDPName.Properties.MaxLength = 50;
            this.txtDPName.Properties.ReadOnly = true;
            this.txtDPName.Size = new System.Drawing.Size(302, 20);
            this.txtDPName.StyleController = this.layMain;
            this.txtDPName.TabIndex = 12;
            // 
            // cmbParticipantDPIDAccount
            // 
            this.cmbParticipantDPIDAccount.AllowNew = false;
            this.cmbParticipantDPIDAccount.EnableAutoFocus = true;
            this.cmbParticipantDPIDAccount.Location = new System.Drawing.Point(507, 41);
            this.cmbParticipantDPIDAccount.Name = "cmbParticipantDPIDAccount";
            this.cmbParticipantDPIDAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbParticipantDPIDAccount.Properties.NullText = "";
            this.cmbParticipantDPIDAccount.Size = new System.Drawing.Size(242, 20);
            this.cmbParticipantDPIDAccount.StyleController = this.layMain;
            this.cmbParticipantDPIDAccount.TabIndex = 11;
            // 
            // cmbParticipantDPName
            // 
            this.cmbParticipantDPName.AllowNew = false;
            this.cmbParticipantDPName.EnableAutoFocus = true;
            this.cmbParticipantDPName.Location = new System.Drawing.Point(389, 41);
            this.cmbParticipantDPName.Name = "cmbParticipantDPName";
            this.cmbParticipantDPName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbParticipantDPName.Properties.NullText = "";
            this.cmbParticipantDPName.Size = new System.Drawing.Size(114, 20);
            this.cmbParticipantDPName.StyleController = this.layMain;
            this.cmbParticipantDPName.TabIndex = 10;
            this.cmbParticipantDPName.EditValueChanged += new System.EventHandler(this.cmbParticipantDPName_EditValueChanged);
            // 
            // lblApplicantDetails
            // 
            this.lblApplicantDetails.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.lblApplicantDetails.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.lblApplicantDetails.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblApplicantDetails.Link = null;
            this.lblApplicantDetails.Location = new System.Drawing.Point(277, 105);
            this.lblApplicantDetails.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(211)))));
            this.lblApplicantDetails.Name = "lblApplicantDetails";
            this.lblApplicantDetails.OpenInAppBrowser = false;
            this.lblApplicantDetails.Size = new System.Drawing.Size(95, 13);
            this.lblApplicantDetails.StyleController = this.layMain;
            this.lblApplicantDetails.TabIndex = 9;
            this.lblApplicantDetails.Text = "Applicant Details";
            this.lblApplicantDetails.TextAsLink = false;
            // 
            // txtPanNumber
            // 
            this.txtPanNumber.EnableAutoFocus = true;
            this.txtPanNumber.Location = new System.Drawing.Point(247, 81);
            this.txtPanNumber.Name = "txtPanNumber";
            this.txtPanNumber.Properties.MaxLength = 10;
            this.txtPanNumber.Properties.ReadOnly = true;
            this.txtPanNumber.Size = new System.Drawing.Size(125, 20);
            this.txtPanNumber.StyleController = this.layMain;
            this.txtPanNumber.TabIndex = 8;
            // 
            // cmbTaxStatus
            // 
            this.cmbTaxStatus.AllowNew = false;
            this.cmbTaxStatus.EnableAutoFocus = true;
            this.cmbTaxStatus.Location = new System.Drawing.Point(115, 81);
            this.cmbTaxStatus.Name = "cmbTaxStatus";
            this.cmbTaxStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTaxStatus.Properties.NullText = "";
            this.cmbTaxStatus.Properties.ReadOnly = true;
            this.cmbTaxStatus.Size = new System.Drawing.Size(128, 20);
            this.cmbTaxStatus.StyleController = this.layMain;
            this.cmbTaxStatus.TabIndex = 7;
            // 
            // txtContactNumber
            // 
            this.txtContactNumber.EnableAutoFocus = true;
            this.txtContactNumber.Location = new System.Drawing.Point(6, 81);
            this.txtContactNumber.Name = "txtContactNumber";
            this.txtContactNumber.Properties.MaxLength = 14;
            this.txtContactNumber.Properties.ReadOnly = true;
            this.txtContactNumber.Size = new System.Drawing.Size(105, 20);
            this.txtContactNumber.StyleController = this.layMain;
            this.txtContactNumber.TabIndex = 6;
            // 
            // txtApplicantName
            // 
            this.txtApplicantName.EnableAutoFocus = true;
            this.txtApplicantName.Location = new System.Drawing.Point(115, 41);
            this.txtApplicantName.Name = "txtApplicantName";
            this.txtApplicantName.Properties.MaxLength = 20;
            this.txtApplicantName.Properties.ReadOnly = true;
            this.txtApplicantName.Size = new System.Drawing.Size(257, 20);
            this.txtApplicantName.StyleController = this.layMain;
            this.txtApplicantName.TabIndex = 5;
            // 
            // txtApplicationNumber
            // 
            this.txtApplicationNumber.EnableAutoFocus = true;
            this.txtApplicationNumber.Location = new System.Drawing.Point(6, 41);
            this.txtApplicationNumber.Name = "txtApplicationNumber";
            this.txtApplicationNumber.Properties.MaxLength = 9;
            this.txtApplicationNumber.Size = new System.Drawing.Size(105, 20);
            this.txtApplicationNumber.StyleController = this.layMain;
            this.txtApplicationNumber.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layGrpApplicationDetails,
            this.layGrpBidderDepositoryACDetails,
            this.splitterItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(755, 128);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layGrpApplicationDetails
            // 
            this.layGrpApplicationDetails.CustomizationFormText = "Application Details";
            this.layGrpApplicationDetails.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layApplicationNumber,
            this.layApplicantName,
            this.layContactNumber,
            this.layTaxStatus,
            this.layPanNumber,
            this.layApplicantDetails,
            this.emptySpaceItem1});
            this.layGrpApplicationDetails.Location = new System.Drawing.Point(0, 0);
            this.layGrpApplicationDetails.Name = "layGrpApplicationDetails";
            this.layGrpApplicationDetails.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layGrpApplicationDetails.Size = new System.Drawing.Size(378, 128);
            this.layGrpApplicationDetails.Text = "Application Details";
            // 
            // layApplicationNumber
            // 
            this.layApplicationNumber.Control = this.txtApplicationNumber;
            this.layApplicationNumber.CustomizationFormText = "Application Number";
            this.layApplicationNumber.Location = new System.Drawing.Point(0, 0);
            this.layApplicationNumber.Name = "layApplicationNumber";
            this.layApplicationNumber.Size = new System.Drawing.Size(109, 40);
            this.layApplicationNumber.Text = "Application Number";
            this.layApplicationNumber.TextLocation = DevExpress.Utils.Locations.Top;
            this.layApplicationNumber.TextSize = new System.Drawing.Size(97, 13);
            // 
            // layApplicantName
            // 
            this.layApplicantName.Control = this.txtApplicantName;
            this.layApplicantName.CustomizationFormText = "Applicant Name";
            this.layApplicantName.Location = new System.Drawing.Point(109, 0);
            this.layApplicantName.Name = "layApplicantName";
            this.layApplicantName.Size = new System.Drawing.Size(261, 40);
            this.layApplicantName.Text = "Applicant Name";
            this.layApplicantName.TextLocation = DevExpress.Utils.Locations.Top;
            this.layApplicantName.TextSize = new System.Drawing.Size(97, 13);
            // 
            // layContactNumber
            // 
            this.layContactNumber.Control = this.txtContactNumber;
            this.layContactNumber.CustomizationFormText = "Contact No";
            this.layContactNumber.Location = new System.Drawing.Point(0, 40);
            this.layContactNumber.Name = "layContactNumber";
            this.layContactNumber.Size = new System.Drawing.Size(109, 40);
            this.layContactNumber.Text = "Contact No";
            this.layContactNumber.TextLocation = DevExpress.Utils.Locations.Top;
            this.layContactNumber.TextSize = new System.Drawing.Size(97, 13);
            // 
            // layTaxStatus
            // 
            this.layTaxStatus.Control = this.cmbTaxStatus;
            this.layTaxStatus.CustomizationFormText = "Tax Status";
            this.layTaxStatus.Location = new System.Drawing.Point(109, 40);
            this.layTaxStatus.Name = "layTaxStatus";
            this.layTaxStatus.Size = new System.Drawing.Size(132, 40);
            this.layTaxStatus.Text = "Tax Status";
            this.layTaxStatus.TextLocation = DevExpress.Utils.Locations.Top;
            this.layTaxStatus.TextSize = new System.Drawing.Size(97, 13);
            // 
            // layPanNumber
            // 
            this.layPanNumber.Control = this.txtPanNumber;
            this.layPanNumber.CustomizationFormText = "PAN Number";
            this.layPanNumber.Location = new System.Drawing.Point(241, 40);
            this.layPanNumber.Name = "layPanNumber";
            this.layPanNumber.Size = new System.Drawing.Size(129, 40);
            this.layPanNumber.Text = "PAN Number";
            this.layPanNumber.TextLocation = DevExpress.Utils.Locations.Top;
            this.layPanNumber.TextSize = new System.Drawing.Size(97, 13);
            // 
            // layApplicantDetails
            // 
            this.layApplicantDetails.Control = this.lblApplicantDetails;
            this.layApplicantDetails.CustomizationFormText = "layApplicantDetails";
            this.layApplicantDetails.Location = new System.Drawing.Point(271, 80);
            this.layApplicantDetails.Name = "layApplicantDetails";
            this.layApplicantDetails.Size = new System.Drawing.Size(99, 21);
            this.layApplicantDetails.Text = "layApplicantDetails";
            this.layApplicantDetails.TextSize = new System.Drawing.Size(0, 0);
            this.layApplicantDetails.TextToControlDistance = 0;
            this.layApplicantDetails.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 80);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(271, 21);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layGrpBidderDepositoryACDetails
            // 
            this.layGrpBidderDepositoryACDetails.CustomizationFormText = "Bidders Depository Account Details";
            this.layGrpBidderDepositoryACDetails.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layParticipantDPName,
            this.layParticipantDPIDAccount,
            this.layDPName,
            this.layDPID,
            this.layDPAccountNumber,
            this.layCheckDP,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.emptySpaceItem2});
            this.layGrpBidderDepositoryACDetails.Location = new System.Drawing.Point(383, 0);
            this.layGrpBidderDepositoryACDetails.Name = "layGrpBidderDepositoryACDetails";
            this.layGrpBidderDepositoryACDetails.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layGrpBidderDepositoryACDetails.Size = new System.Drawing.Size(372, 128);
            this.layGrpBidderDepositoryACDetails.Text = "Bidders Depository Account Details";
            // 
            // layParticipantDPName
            // 
            this.layParticipantDPName.Control = this.cmbParticipantDPName;
            this.layParticipantDPName.CustomizationFormText = "Participant DP Name";
            this.layParticipantDPName.Location = new System.Drawing.Point(0, 0);
            this.layParticipantDPName.Name = "layParticipantDPName";
            this.layParticipantDPName.Size = new System.Drawing.Size(118, 40);
            this.layParticipantDPName.Text = "Participant DP Name";
            this.layParticipantDPName.TextLocation = DevExpress.Utils.Locations.Top;
            this.layParticipantDPName.TextSize = new System.Drawing.Size(97, 13);
            // 
            // layParticipantDPIDAccount
            // 
            this.layParticipantDPIDAccount.Control = this.cmbParticipantDPIDAccount;
            this.layParticipantDPIDAccount.CustomizationFormText = "DP ID - Account";
            this.layParticipantDPIDAccount.Location = new System.Drawing.Point(118, 0);
            this.layParticipantDPIDAccount.Name = "layParticipantDPIDAccount";
            this.layParticipantDPIDAccount.Size = new System.Drawing.Size(246, 40);
            this.layParticipantDPIDAccount.Text = "DP ID - Account";
            this.layParticipantDPIDAccount.TextLocation = DevExpress.Utils.Locations.Top;
            this.layParticipantDPIDAccount.TextSize = new System.Drawing.Size(97, 13);
            // 
            // layDPName
            // 
            this.layDPName.Control = this.txtDPName;
            this.layDPName.CustomizationFormText = "DP Name";
            this.layDPName.Location = new System.Drawing.Point(58, 40);
            this.layDPName.Name = "layDPName";
            this.layDPName.Size = new System.Drawing.Size(306, 24);
            this.layDPName.Text = "layDPName";
            this.layDPName.TextSize = new System.Drawing.Size(0, 0);
            this.layDPName.TextToControlDistance = 0;
            this.layDPName.TextVisible = false;
            // 
            // layDPID
            // 
            this.layDPID.Control = this.txtDPID;
            this.layDPID.CustomizationFormText = "DP ID";
            this.layDPID.Location = new System.Drawing.Point(58, 64);
            this.layDPID.MaxSize = new System.Drawing.Size(69, 0);
            this.layDPID.MinSize = new System.Drawing.Size(69, 24);
            this.layDPID.Name = "layDPID";
            this.layDPID.Size = new System.Drawing.Size(69, 26);
            this.layDPID.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layDPID.Text = "layDPID";
            this.layDPID.TextSize = new System.Drawing.Size(0, 0);
            this.layDPID.TextToControlDistance = 0;
            this.layDPID.TextVisible = false;
            // 
            // layDPAccountNumber
            // 
            this.layDPAccountNumber.Control = this.txtDPAccountNumber;
            this.layDPAccountNumber.CustomizationFormText = "DP A/C No";
            this.layDPAccountNumber.Location = new System.Drawing.Point(181, 64);
            this.layDPAccountNumber.Name = "layDPAccountNumber";
            this.layDPAccountNumber.Size = new System.Drawing.Size(81, 26);
            this.layDPAccountNumber.Text = "layDPAccountNumber";
            this.layDPAccountNumber.TextLocation = DevExpress.Utils.Locations.Top;
            this.layDPAccountNumber.TextSize = new System.Drawing.Size(0, 0);
            this.layDPAccountNumber.TextToControlDistance = 0;
            this.layDPAccountNumber.TextVisible = false;
            // 
            // layCheckDP
            // 
            this.layCheckDP.Control = this.cmdCheckDP;
            this.layCheckDP.CustomizationFormText = "layCheckDP";
            this.layCheckDP.Location = new System.Drawing.Point(262, 64);
            this.layCheckDP.MaxSize = new System.Drawing.Size(102, 26);
            this.layCheckDP.MinSize = new System.Drawing.Size(102, 26);
            this.layCheckDP.Name = "layCheckDP";
            this.layCheckDP.Size = new System.Drawing.Size(102, 26);
            this.layCheckDP.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layCheckDP.Text = "layCheckDP";
            this.layCheckDP.TextSize = new System.Drawing.Size(0, 0);
            this.layCheckDP.TextToControlDistance = 0;
            this.layCheckDP.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lblDPName;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(58, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(58, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(58, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.label1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 64);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(58, 26);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(58, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(58, 26);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.label2;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(127, 64);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(54, 26);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 90);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(364, 11);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.CustomizationFormText = "splitterItem1";
            this.splitterItem1.Location = new System.Drawing.Point(378, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(5, 128);
            // 
            // IPOOrderEntryInvestorDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layMain);
            this.Name = "IPOOrderEntryInvestorDetails";
            this.Size = new System.Drawing.Size(755, 128);
            ((System.ComponentModel.ISupportInitialize)(this.layMain)).EndInit();
            this.layMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtDPAccountNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDPID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDPName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbParticipantDPIDAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbParticipantDPName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPanNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTaxStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApplicantName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApplicationNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpApplicationDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layApplicationNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layApplicantName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layContactNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layTaxStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPanNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layApplicantDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpBidderDepositoryACDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layParticipantDPName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layParticipantDPIDAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDPName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDPID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDPAccountNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCheckDP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl layMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtApplicationNumber;
        private DevExpress.XtraLayout.LayoutControlItem layApplicationNumber;
        private DevExpress.XtraLayout.LayoutControlGroup layGrpApplicationDetails;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtApplicantName;
        private DevExpress.XtraLayout.LayoutControlItem layApplicantName;
        private FenbeNor.BaseControls.Controls.TxLookUpEdit cmbTaxStatus;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtContactNumber;
        private DevExpress.XtraLayout.LayoutControlItem layContactNumber;
        private DevExpress.XtraLayout.LayoutControlItem layTaxStatus;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtPanNumber;
        private DevExpress.XtraLayout.LayoutControlItem layPanNumber;
        private FenbeNor.BaseControls.Controls.LinkLabel lblApplicantDetails;
        private DevExpress.XtraLayout.LayoutControlItem layApplicantDetails;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private FenbeNor.BaseControls.Controls.TxLookUpEdit cmbParticipantDPName;
        private DevExpress.XtraLayout.LayoutControlGroup layGrpBidderDepositoryACDetails;
        private DevExpress.XtraLayout.LayoutControlItem layParticipantDPName;
        private FenbeNor.BaseControls.Controls.TxLookUpEdit cmbParticipantDPIDAccount;
        private DevExpress.XtraLayout.LayoutControlItem layParticipantDPIDAccount;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtDPName;
        private DevExpress.XtraLayout.LayoutControlItem layDPName;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtDPID;
        private DevExpress.XtraLayout.LayoutControlItem layDPID;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtDPAccountNumber;
        private DevExpress.XtraLayout.LayoutControlItem layDPAccountNumber;
        private FenbeNor.BaseControls.Controls.CommandButton cmdCheckDP;
        private DevExpress.XtraLayout.LayoutControlItem layCheckDP;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private FenbeNor.BaseControls.Controls.Label lblDPName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private FenbeNor.BaseControls.Controls.Label label2;
        private FenbeNor.BaseControls.Controls.Label label1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    }
}
