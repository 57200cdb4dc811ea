namespace FenbeNor.InvestmentBaseUI
{
    partial class ApplicantDetails
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.layMain = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.dtDateOfBirth = new FenbeNor.BaseControls.Controls.TxDatePicker();
            this.cmdCancel = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmdOk = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.txtPAN3 = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtPAN2 = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtApplicant3Name = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtApplicant2Name = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.cmbApplicant3Salutation = new FenbeNor.BaseControls.Controls.TxComboBox(this.components);
            this.cmbApplicant2Salutation = new FenbeNor.BaseControls.Controls.TxComboBox(this.components);
            this.txtEmailId = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtOccupation = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtPinCode = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtState = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtCountry = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtCity = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtAddress3 = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtAddress2 = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtAddress1 = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtFatherName = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtLastName = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtMiddleName = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.layGrpMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layGrpPersonelDetails = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layMiddleName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layLastName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layFatherName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layAddressOne = new DevExpress.XtraLayout.LayoutControlItem();
            this.layAddressTwo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layAddress3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layCity = new DevExpress.XtraLayout.LayoutControlItem();
            this.layCountry = new DevExpress.XtraLayout.LayoutControlItem();
            this.layState = new DevExpress.XtraLayout.LayoutControlItem();
            this.layPinCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.layOccupation = new DevExpress.XtraLayout.LayoutControlItem();
            this.layEmailID = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGrpJoinApplicantDetails = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layApplicant2Salutation = new DevExpress.XtraLayout.LayoutControlItem();
            this.layApplicant3Salutation = new DevExpress.XtraLayout.LayoutControlItem();
            this.layApplicant2Name = new DevExpress.XtraLayout.LayoutControlItem();
            this.layApplicant3Name = new DevExpress.XtraLayout.LayoutControlItem();
            this.layPAN2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layPAN3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.layCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layMain)).BeginInit();
            this.layMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateOfBirth.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateOfBirth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPAN3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPAN2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApplicant3Name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApplicant2Name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbApplicant3Salutation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbApplicant2Salutation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOccupation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPinCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFatherName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMiddleName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpPersonelDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layMiddleName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layLastName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layFatherName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAddressOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAddressTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAddress3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPinCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOccupation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layEmailID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpJoinApplicantDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layApplicant2Salutation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layApplicant3Salutation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layApplicant2Name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layApplicant3Name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPAN2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPAN3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layMain
            // 
            this.layMain.AllowCustomizationMenu = false;
            this.layMain.Controls.Add(this.dtDateOfBirth);
            this.layMain.Controls.Add(this.cmdCancel);
            this.layMain.Controls.Add(this.cmdOk);
            this.layMain.Controls.Add(this.txtPAN3);
            this.layMain.Controls.Add(this.txtPAN2);
            this.layMain.Controls.Add(this.txtApplicant3Name);
            this.layMain.Controls.Add(this.txtApplicant2Name);
            this.layMain.Controls.Add(this.cmbApplicant3Salutation);
            this.layMain.Controls.Add(this.cmbApplicant2Salutation);
            this.layMain.Controls.Add(this.txtEmailId);
            this.layMain.Controls.Add(this.txtOccupation);
            this.layMain.Controls.Add(this.txtPinCode);
            this.layMain.Controls.Add(this.txtState);
            this.layMain.Controls.Add(this.txtCountry);
            this.layMain.Controls.Add(this.txtCity);
            this.layMain.Controls.Add(this.txtAddress3);
            this.layMain.Controls.Add(this.txtAddress2);
            this.layMain.Controls.Add(this.txtAddress1);
            this.layMain.Controls.Add(this.txtFatherName);
            this.layMain.Controls.Add(this.txtLastName);
            this.layMain.Controls.Add(this.txtMiddleName);
            this.layMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layMain.Location = new System.Drawing.Point(0, 0);
            this.layMain.Name = "layMain";
            this.layMain.OptionsFocus.EnableAutoTabOrder = false;
            this.layMain.OptionsView.HighlightFocusedItem = true;
            this.layMain.Root = this.layGrpMain;
            this.layMain.Size = new System.Drawing.Size(600, 381);
            this.layMain.TabIndex = 0;
            this.layMain.Text = "txLayoutControl1";
            // 
            // dtDateOfBirth
            // 
            this.dtDateOfBirth.EditValue = null;
            this.dtDateOfBirth.EnableAutoFocus = true;
            this.dtDateOfBirth.Enabled = false;
            this.dtDateOfBirth.Location = new System.Drawing.Point(139, 193);
            this.dtDateOfBirth.Name = "dtDateOfBirth";
            this.dtDateOfBirth.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dtDateOfBirth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, false, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.dtDateOfBirth.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dtDateOfBirth.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtDateOfBirth.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dtDateOfBirth.Properties.ReadOnly = true;
            this.dtDateOfBirth.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtDateOfBirth.Size = new System.Drawing.Size(164, 20);
            this.dtDateOfBirth.StyleController = this.layMain;
            this.dtDateOfBirth.TabIndex = 26;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(538, 344);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(60, 22);
            this.cmdCancel.StyleController = this.layMain;
            this.cmdCancel.TabIndex = 24;
            this.cmdCancel.Text = "Cancel";
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(465, 344);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(69, 22);
            this.cmdOk.StyleController = this.layMain;
            this.cmdOk.TabIndex = 23;
            this.cmdOk.Text = "&Ok";
            // 
            // txtPAN3
            // 
            this.txtPAN3.EnableAutoFocus = true;
            this.txtPAN3.Location = new System.Drawing.Point(442, 316);
            this.txtPAN3.Name = "txtPAN3";
            this.txtPAN3.Properties.MaxLength = 10;
            this.txtPAN3.Size = new System.Drawing.Size(152, 20);
            this.txtPAN3.StyleController = this.layMain;
            this.txtPAN3.TabIndex = 22;
            // 
            // txtPAN2
            // 
            this.txtPAN2.EnableAutoFocus = true;
            this.txtPAN2.Location = new System.Drawing.Point(139, 316);
            this.txtPAN2.Name = "txtPAN2";
            this.txtPAN2.Properties.MaxLength = 10;
            this.txtPAN2.Size = new System.Drawing.Size(166, 20);
            this.txtPAN2.StyleController = this.layMain;
            this.txtPAN2.TabIndex = 21;
            // 
            // txtApplicant3Name
            // 
            this.txtApplicant3Name.EnableAutoFocus = true;
            this.txtApplicant3Name.Location = new System.Drawing.Point(442, 292);
            this.txtApplicant3Name.Name = "txtApplicant3Name";
            this.txtApplicant3Name.Properties.MaxLength = 20;
            this.txtApplicant3Name.Size = new System.Drawing.Size(152, 20);
            this.txtApplicant3Name.StyleController = this.layMain;
            this.txtApplicant3Name.TabIndex = 20;
            // 
            // txtApplicant2Name
            // 
            this.txtApplicant2Name.EnableAutoFocus = true;
            this.txtApplicant2Name.Location = new System.Drawing.Point(139, 292);
            this.txtApplicant2Name.Name = "txtApplicant2Name";
            this.txtApplicant2Name.Properties.MaxLength = 20;
            this.txtApplicant2Name.Size = new System.Drawing.Size(166, 20);
            this.txtApplicant2Name.StyleController = this.layMain;
            this.txtApplicant2Name.TabIndex = 19;
            // 
            // cmbApplicant3Salutation
            // 
            this.cmbApplicant3Salutation.Location = new System.Drawing.Point(442, 268);
            this.cmbApplicant3Salutation.Name = "cmbApplicant3Salutation";
            this.cmbApplicant3Salutation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbApplicant3Salutation.Size = new System.Drawing.Size(152, 20);
            this.cmbApplicant3Salutation.StyleController = this.layMain;
            this.cmbApplicant3Salutation.TabIndex = 18;
            // 
            // cmbApplicant2Salutation
            // 
            this.cmbApplicant2Salutation.Location = new System.Drawing.Point(139, 268);
            this.cmbApplicant2Salutation.Name = "cmbApplicant2Salutation";
            this.cmbApplicant2Salutation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbApplicant2Salutation.Size = new System.Drawing.Size(166, 20);
            this.cmbApplicant2Salutation.StyleController = this.layMain;
            this.cmbApplicant2Salutation.TabIndex = 17;
            // 
            // txtEmailId
            // 
            this.txtEmailId.EnableAutoFocus = true;
            this.txtEmailId.Location = new System.Drawing.Point(139, 217);
            this.txtEmailId.Name = "txtEmailId";
            this.txtEmailId.Properties.MaxLength = 50;
            this.txtEmailId.Properties.ReadOnly = true;
            this.txtEmailId.Size = new System.Drawing.Size(455, 20);
            this.txtEmailId.StyleController = this.layMain;
            this.txtEmailId.TabIndex = 16;
            this.txtEmailId.TabStop = false;
            // 
            // txtOccupation
            // 
            this.txtOccupation.EnableAutoFocus = true;
            this.txtOccupation.Location = new System.Drawing.Point(440, 193);
            this.txtOccupation.Name = "txtOccupation";
            this.txtOccupation.Properties.MaxLength = 10;
            this.txtOccupation.Properties.ReadOnly = true;
            this.txtOccupation.Size = new System.Drawing.Size(154, 20);
            this.txtOccupation.StyleController = this.layMain;
            this.txtOccupation.TabIndex = 15;
            this.txtOccupation.TabStop = false;
            // 
            // txtPinCode
            // 
            this.txtPinCode.EnableAutoFocus = true;
            this.txtPinCode.Location = new System.Drawing.Point(539, 169);
            this.txtPinCode.Name = "txtPinCode";
            this.txtPinCode.Properties.MaxLength = 6;
            this.txtPinCode.Properties.ReadOnly = true;
            this.txtPinCode.Size = new System.Drawing.Size(55, 20);
            this.txtPinCode.StyleController = this.layMain;
            this.txtPinCode.TabIndex = 13;
            this.txtPinCode.TabStop = false;
            // 
            // txtState
            // 
            this.txtState.EnableAutoFocus = true;
            this.txtState.Location = new System.Drawing.Point(139, 169);
            this.txtState.Name = "txtState";
            this.txtState.Properties.MaxLength = 15;
            this.txtState.Properties.ReadOnly = true;
            this.txtState.Size = new System.Drawing.Size(263, 20);
            this.txtState.StyleController = this.layMain;
            this.txtState.TabIndex = 12;
            this.txtState.TabStop = false;
            // 
            // txtCountry
            // 
            this.txtCountry.EnableAutoFocus = true;
            this.txtCountry.Location = new System.Drawing.Point(539, 145);
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.Properties.MaxLength = 15;
            this.txtCountry.Properties.ReadOnly = true;
            this.txtCountry.Size = new System.Drawing.Size(55, 20);
            this.txtCountry.StyleController = this.layMain;
            this.txtCountry.TabIndex = 11;
            this.txtCountry.TabStop = false;
            // 
            // txtCity
            // 
            this.txtCity.EnableAutoFocus = true;
            this.txtCity.Location = new System.Drawing.Point(139, 145);
            this.txtCity.Name = "txtCity";
            this.txtCity.Properties.MaxLength = 10;
            this.txtCity.Properties.ReadOnly = true;
            this.txtCity.Size = new System.Drawing.Size(263, 20);
            this.txtCity.StyleController = this.layMain;
            this.txtCity.TabIndex = 10;
            this.txtCity.TabStop = false;
            // 
            // txtAddress3
            // 
            this.txtAddress3.EnableAutoFocus = true;
            this.txtAddress3.Location = new System.Drawing.Point(139, 121);
            this.txtAddress3.Name = "txtAddress3";
            this.txtAddress3.Properties.MaxLength = 50;
            this.txtAddress3.Properties.ReadOnly = true;
            this.txtAddress3.Size = new System.Drawing.Size(455, 20);
            this.txtAddress3.StyleController = this.layMain;
            this.txtAddress3.TabIndex = 9;
            this.txtAddress3.TabStop = false;
            // 
            // txtAddress2
            // 
            this.txtAddress2.EnableAutoFocus = true;
            this.txtAddress2.Location = new System.Drawing.Point(139, 97);
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Properties.MaxLength = 50;
            this.txtAddress2.Properties.ReadOnly = true;
            this.txtAddress2.Size = new System.Drawing.Size(455, 20);
            this.txtAddress2.StyleController = this.layMain;
            this.txtAddress2.TabIndex = 8;
            this.txtAddress2.TabStop = false;
            // 
            // txtAddress1
            // 
            this.txtAddress1.EnableAutoFocus = true;
            this.txtAddress1.Location = new System.Drawing.Point(139, 73);
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Properties.MaxLength = 50;
            this.txtAddress1.Properties.ReadOnly = true;
            this.txtAddress1.Size = new System.Drawing.Size(455, 20);
            this.txtAddress1.StyleController = this.layMain;
            this.txtAddress1.TabIndex = 7;
            this.txtAddress1.TabStop = false;
            // 
            // txtFatherName
            // 
            this.txtFatherName.EnableAutoFocus = true;
            this.txtFatherName.Location = new System.Drawing.Point(139, 49);
            this.txtFatherName.Name = "txtFatherName";
            this.txtFatherName.Properties.MaxLength = 10;
            this.txtFatherName.Properties.ReadOnly = true;
            this.txtFatherName.Size = new System.Drawing.Size(455, 20);
            this.txtFatherName.StyleController = this.layMain;
            this.txtFatherName.TabIndex = 6;
            this.txtFatherName.TabStop = false;
            // 
            // txtLastName
            // 
            this.txtLastName.EnableAutoFocus = true;
            this.txtLastName.Location = new System.Drawing.Point(503, 25);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Properties.MaxLength = 10;
            this.txtLastName.Properties.ReadOnly = true;
            this.txtLastName.Size = new System.Drawing.Size(91, 20);
            this.txtLastName.StyleController = this.layMain;
            this.txtLastName.TabIndex = 5;
            this.txtLastName.TabStop = false;
            // 
            // txtMiddleName
            // 
            this.txtMiddleName.EnableAutoFocus = true;
            this.txtMiddleName.Location = new System.Drawing.Point(139, 25);
            this.txtMiddleName.Name = "txtMiddleName";
            this.txtMiddleName.Properties.MaxLength = 12;
            this.txtMiddleName.Properties.ReadOnly = true;
            this.txtMiddleName.Size = new System.Drawing.Size(305, 20);
            this.txtMiddleName.StyleController = this.layMain;
            this.txtMiddleName.TabIndex = 4;
            this.txtMiddleName.TabStop = false;
            // 
            // layGrpMain
            // 
            this.layGrpMain.CustomizationFormText = "layGrpMain";
            this.layGrpMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layGrpMain.GroupBordersVisible = false;
            this.layGrpMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layGrpPersonelDetails,
            this.layGrpJoinApplicantDetails,
            this.emptySpaceItem1,
            this.layOk,
            this.layCancel,
            this.emptySpaceItem2});
            this.layGrpMain.Location = new System.Drawing.Point(0, 0);
            this.layGrpMain.Name = "layGrpMain";
            this.layGrpMain.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layGrpMain.Size = new System.Drawing.Size(600, 381);
            this.layGrpMain.Text = "layGrpMain";
            this.layGrpMain.TextVisible = false;
            // 
            // layGrpPersonelDetails
            // 
            this.layGrpPersonelDetails.CustomizationFormText = "Personal Details";
            this.layGrpPersonelDetails.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layMiddleName,
            this.layLastName,
            this.layFatherName,
            this.layAddressOne,
            this.layAddressTwo,
            this.layAddress3,
            this.layCity,
            this.layCountry,
            this.layState,
            this.layPinCode,
            this.layOccupation,
            this.layEmailID,
            this.layoutControlItem1});
            this.layGrpPersonelDetails.Location = new System.Drawing.Point(0, 0);
            this.layGrpPersonelDetails.Name = "layGrpPersonelDetails";
            this.layGrpPersonelDetails.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layGrpPersonelDetails.Size = new System.Drawing.Size(600, 243);
            this.layGrpPersonelDetails.Text = "Personal Details";
            // 
            // layMiddleName
            // 
            this.layMiddleName.Control = this.txtMiddleName;
            this.layMiddleName.CustomizationFormText = "Middle Name";
            this.layMiddleName.Location = new System.Drawing.Point(0, 0);
            this.layMiddleName.Name = "layMiddleName";
            this.layMiddleName.Size = new System.Drawing.Size(442, 24);
            this.layMiddleName.Text = "Middle Name";
            this.layMiddleName.TextSize = new System.Drawing.Size(129, 13);
            // 
            // layLastName
            // 
            this.layLastName.Control = this.txtLastName;
            this.layLastName.CustomizationFormText = "Last Name";
            this.layLastName.Location = new System.Drawing.Point(442, 0);
            this.layLastName.Name = "layLastName";
            this.layLastName.Size = new System.Drawing.Size(150, 24);
            this.layLastName.Text = "Last Name";
            this.layLastName.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layLastName.TextSize = new System.Drawing.Size(50, 13);
            this.layLastName.TextToControlDistance = 5;
            // 
            // layFatherName
            // 
            this.layFatherName.Control = this.txtFatherName;
            this.layFatherName.CustomizationFormText = "Father / Husband Name";
            this.layFatherName.Location = new System.Drawing.Point(0, 24);
            this.layFatherName.Name = "layFatherName";
            this.layFatherName.Size = new System.Drawing.Size(592, 24);
            this.layFatherName.Text = "Father / Husband Name";
            this.layFatherName.TextSize = new System.Drawing.Size(129, 13);
            // 
            // layAddressOne
            // 
            this.layAddressOne.Control = this.txtAddress1;
            this.layAddressOne.CustomizationFormText = "Address 1";
            this.layAddressOne.Location = new System.Drawing.Point(0, 48);
            this.layAddressOne.Name = "layAddressOne";
            this.layAddressOne.Size = new System.Drawing.Size(592, 24);
            this.layAddressOne.Text = "Address 1";
            this.layAddressOne.TextSize = new System.Drawing.Size(129, 13);
            // 
            // layAddressTwo
            // 
            this.layAddressTwo.Control = this.txtAddress2;
            this.layAddressTwo.CustomizationFormText = "Address 2";
            this.layAddressTwo.Location = new System.Drawing.Point(0, 72);
            this.layAddressTwo.Name = "layAddressTwo";
            this.layAddressTwo.Size = new System.Drawing.Size(592, 24);
            this.layAddressTwo.Text = "Address 2";
            this.layAddressTwo.TextSize = new System.Drawing.Size(129, 13);
            // 
            // layAddress3
            // 
            this.layAddress3.Control = this.txtAddress3;
            this.layAddress3.CustomizationFormText = "Address 3";
            this.layAddress3.Location = new System.Drawing.Point(0, 96);
            this.layAddress3.Name = "layAddress3";
            this.layAddress3.Size = new System.Drawing.Size(592, 24);
            this.layAddress3.Text = "Address 3";
            this.layAddress3.TextSize = new System.Drawing.Size(129, 13);
            // 
            // layCity
            // 
            this.layCity.Control = this.txtCity;
            this.layCity.CustomizationFormText = "City";
            this.layCity.Location = new System.Drawing.Point(0, 120);
            this.layCity.Name = "layCity";
            this.layCity.Size = new System.Drawing.Size(400, 24);
            this.layCity.Text = "City";
            this.layCity.TextSize = new System.Drawing.Size(129, 13);
            // 
            // layCountry
            // 
            this.layCountry.Control = this.txtCountry;
            this.layCountry.CustomizationFormText = "Country";
            this.layCountry.Location = new System.Drawing.Point(400, 120);
            this.layCountry.Name = "layCountry";
            this.layCountry.Size = new System.Drawing.Size(192, 24);
            this.layCountry.Text = "Country";
            this.layCountry.TextSize = new System.Drawing.Size(129, 13);
            // 
            // layState
            // 
            this.layState.Control = this.txtState;
            this.layState.CustomizationFormText = "State";
            this.layState.Location = new System.Drawing.Point(0, 144);
            this.layState.Name = "layState";
            this.layState.Size = new System.Drawing.Size(400, 24);
            this.layState.Text = "State";
            this.layState.TextSize = new System.Drawing.Size(129, 13);
            // 
            // layPinCode
            // 
            this.layPinCode.Control = this.txtPinCode;
            this.layPinCode.CustomizationFormText = "Pin Code";
            this.layPinCode.Location = new System.Drawing.Point(400, 144);
            this.layPinCode.Name = "layPinCode";
            this.layPinCode.Size = new System.Drawing.Size(192, 24);
            this.layPinCode.Text = "Pin Code";
            this.layPinCode.TextSize = new System.Drawing.Size(129, 13);
            // 
            // layOccupation
            // 
            this.layOccupation.Control = this.txtOccupation;
            this.layOccupation.CustomizationFormText = "Occupation";
            this.layOccupation.Location = new System.Drawing.Point(301, 168);
            this.layOccupation.Name = "layOccupation";
            this.layOccupation.Size = new System.Drawing.Size(291, 24);
            this.layOccupation.Text = "Occupation";
            this.layOccupation.TextSize = new System.Drawing.Size(129, 13);
            // 
            // layEmailID
            // 
            this.layEmailID.Control = this.txtEmailId;
            this.layEmailID.CustomizationFormText = "Email Id";
            this.layEmailID.Location = new System.Drawing.Point(0, 192);
            this.layEmailID.Name = "layEmailID";
            this.layEmailID.Size = new System.Drawing.Size(592, 24);
            this.layEmailID.Text = "Email Id";
            this.layEmailID.TextSize = new System.Drawing.Size(129, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.dtDateOfBirth;
            this.layoutControlItem1.CustomizationFormText = "Date of Birth(dd/mm/yyyy)";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(301, 24);
            this.layoutControlItem1.Text = "Date of Birth(dd/mm/yyyy)";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(129, 13);
            // 
            // layGrpJoinApplicantDetails
            // 
            this.layGrpJoinApplicantDetails.CustomizationFormText = "Joint Applicant Details";
            this.layGrpJoinApplicantDetails.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layApplicant2Salutation,
            this.layApplicant3Salutation,
            this.layApplicant2Name,
            this.layApplicant3Name,
            this.layPAN2,
            this.layPAN3});
            this.layGrpJoinApplicantDetails.Location = new System.Drawing.Point(0, 243);
            this.layGrpJoinApplicantDetails.Name = "layGrpJoinApplicantDetails";
            this.layGrpJoinApplicantDetails.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layGrpJoinApplicantDetails.Size = new System.Drawing.Size(600, 99);
            this.layGrpJoinApplicantDetails.Text = "Joint Applicant Details";
            // 
            // layApplicant2Salutation
            // 
            this.layApplicant2Salutation.Control = this.cmbApplicant2Salutation;
            this.layApplicant2Salutation.CustomizationFormText = "Applicant 2 Salutation";
            this.layApplicant2Salutation.Location = new System.Drawing.Point(0, 0);
            this.layApplicant2Salutation.Name = "layApplicant2Salutation";
            this.layApplicant2Salutation.Size = new System.Drawing.Size(303, 24);
            this.layApplicant2Salutation.Text = "Applicant 2 Salutation";
            this.layApplicant2Salutation.TextSize = new System.Drawing.Size(129, 13);
            // 
            // layApplicant3Salutation
            // 
            this.layApplicant3Salutation.Control = this.cmbApplicant3Salutation;
            this.layApplicant3Salutation.CustomizationFormText = "Applicant 3 Salutation";
            this.layApplicant3Salutation.Location = new System.Drawing.Point(303, 0);
            this.layApplicant3Salutation.Name = "layApplicant3Salutation";
            this.layApplicant3Salutation.Size = new System.Drawing.Size(289, 24);
            this.layApplicant3Salutation.Text = "Applicant 3 Salutation";
            this.layApplicant3Salutation.TextSize = new System.Drawing.Size(129, 13);
            // 
            // layApplicant2Name
            // 
            this.layApplicant2Name.Control = this.txtApplicant2Name;
            this.layApplicant2Name.CustomizationFormText = "Applicant 2 Name";
            this.layApplicant2Name.Location = new System.Drawing.Point(0, 24);
            this.layApplicant2Name.Name = "layApplicant2Name";
            this.layApplicant2Name.Size = new System.Drawing.Size(303, 24);
            this.layApplicant2Name.Text = "Applicant 2 Name";
            this.layApplicant2Name.TextSize = new System.Drawing.Size(129, 13);
            // 
            // layApplicant3Name
            // 
            this.layApplicant3Name.Control = this.txtApplicant3Name;
            this.layApplicant3Name.CustomizationFormText = "Applicant 3 Name";
            this.layApplicant3Name.Location = new System.Drawing.Point(303, 24);
            this.layApplicant3Name.Name = "layApplicant3Name";
            this.layApplicant3Name.Size = new System.Drawing.Size(289, 24);
            this.layApplicant3Name.Text = "Applicant 3 Name";
            this.layApplicant3Name.TextSize = new System.Drawing.Size(129, 13);
            // 
            // layPAN2
            // 
            this.layPAN2.Control = this.txtPAN2;
            this.layPAN2.CustomizationFormText = "PAN";
            this.layPAN2.Location = new System.Drawing.Point(0, 48);
            this.layPAN2.Name = "layPAN2";
            this.layPAN2.Size = new System.Drawing.Size(303, 24);
            this.layPAN2.Text = "PAN";
            this.layPAN2.TextSize = new System.Drawing.Size(129, 13);
            // 
            // layPAN3
            // 
            this.layPAN3.Control = this.txtPAN3;
            this.layPAN3.CustomizationFormText = "PAN";
            this.layPAN3.Location = new System.Drawing.Point(303, 48);
            this.layPAN3.Name = "layPAN3";
            this.layPAN3.Size = new System.Drawing.Size(289, 24);
            this.layPAN3.Text = "PAN";
            this.layPAN3.TextSize = new System.Drawing.Size(129, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 368);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(600, 13);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layOk
            // 
            this.layOk.Control = this.cmdOk;
            this.layOk.CustomizationFormText = "layOk";
            this.layOk.Location = new System.Drawing.Point(463, 342);
            this.layOk.MaxSize = new System.Drawing.Size(73, 26);
            this.layOk.MinSize = new System.Drawing.Size(73, 26);
            this.layOk.Name = "layOk";
            this.layOk.Size = new System.Drawing.Size(73, 26);
            this.layOk.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layOk.Text = "layOk";
            this.layOk.TextSize = new System.Drawing.Size(0, 0);
            this.layOk.TextToControlDistance = 0;
            this.layOk.TextVisible = false;
            // 
            // layCancel
            // 
            this.layCancel.Control = this.cmdCancel;
            this.layCancel.CustomizationFormText = "layCancel";
            this.layCancel.Location = new System.Drawing.Point(536, 342);
            this.layCancel.MaxSize = new System.Drawing.Size(64, 26);
            this.layCancel.MinSize = new System.Drawing.Size(64, 26);
            this.layCancel.Name = "layCancel";
            this.layCancel.Size = new System.Drawing.Size(64, 26);
            this.layCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layCancel.Text = "layCancel";
            this.layCancel.TextSize = new System.Drawing.Size(0, 0);
            this.layCancel.TextToControlDistance = 0;
            this.layCancel.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 342);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(463, 26);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ApplicantDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layMain);
            this.Name = "ApplicantDetails";
            this.Size = new System.Drawing.Size(600, 381);
            ((System.ComponentModel.ISupportInitialize)(this.layMain)).EndInit();
            this.layMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtDateOfBirth.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateOfBirth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPAN3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPAN2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApplicant3Name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApplicant2Name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbApplicant3Salutation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbApplicant2Salutation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOccupation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPinCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFatherName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMiddleName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpPersonelDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layMiddleName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layLastName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layFatherName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAddressOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAddressTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAddress3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPinCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOccupation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layEmailID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpJoinApplicantDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layApplicant2Salutation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layApplicant3Salutation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layApplicant2Name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layApplicant3Name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPAN2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPAN3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl layMain;
        private DevExpress.XtraLayout.LayoutControlGroup layGrpMain;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtMiddleName;
        private DevExpress.XtraLayout.LayoutControlItem layMiddleName;
        private DevExpress.XtraLayout.LayoutControlGroup layGrpPersonelDetails;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtLastName;
        private DevExpress.XtraLayout.LayoutControlItem layLastName;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtFatherName;
        private DevExpress.XtraLayout.LayoutControlItem layFatherName;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtAddress1;
        private DevExpress.XtraLayout.LayoutControlItem layAddressOne;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtAddress2;
        private DevExpress.XtraLayout.LayoutControlItem layAddressTwo;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtAddress3;
        private DevExpress.XtraLayout.LayoutControlItem layAddress3;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtCity;
        private DevExpress.XtraLayout.LayoutControlItem layCity;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtCountry;
        private DevExpress.XtraLayout.LayoutControlItem layCountry;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtState;
        private DevExpress.XtraLayout.LayoutControlItem layState;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtPinCode;
        private DevExpress.XtraLayout.LayoutControlItem layPinCode;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtOccupation;
        private DevExpress.XtraLayout.LayoutControlItem layOccupation;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtEmailId;
        private DevExpress.XtraLayout.LayoutControlItem layEmailID;
        private FenbeNor.BaseControls.Controls.TxComboBox cmbApplicant2Salutation;
        private DevExpress.XtraLayout.LayoutControlGroup layGrpJoinApplicantDetails;
        private DevExpress.XtraLayout.LayoutControlItem layApplicant2Salutation;
        private FenbeNor.BaseControls.Controls.TxComboBox cmbApplicant3Salutation;
        private DevExpress.XtraLayout.LayoutControlItem layApplicant3Salutation;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtApplicant2Name;
        private DevExpress.XtraLayout.LayoutControlItem layApplicant2Name;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtApplicant3Name;
        private DevExpress.XtraLayout.LayoutControlItem layApplicant3Name;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtPAN2;
        private DevExpress.XtraLayout.LayoutControlItem layPAN2;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtPAN3;
        private DevExpress.XtraLayout.LayoutControlItem layPAN3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private FenbeNor.BaseControls.Controls.CommandButton cmdCancel;
        private FenbeNor.BaseControls.Controls.CommandButton cmdOk;
        private DevExpress.XtraLayout.LayoutControlItem layOk;
        private DevExpress.XtraLayout.LayoutControlItem layCancel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private FenbeNor.BaseControls.Controls.TxDatePicker dtDateOfBirth;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
