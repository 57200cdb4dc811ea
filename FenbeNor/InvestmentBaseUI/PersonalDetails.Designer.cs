namespace FenbeNor.InvestmentBaseUI
{
    partial class PersonalDetails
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
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            this.layMain = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.txtNationality = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtFAXNo = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtResTelNo = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtOfficeTelNo = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtContactNumber = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtEmailId = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtOccupation = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.dtDateOfBirth = new FenbeNor.BaseControls.Controls.TxDatePicker();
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
            this.layDateofBirth = new DevExpress.XtraLayout.LayoutControlItem();
            this.layContactNo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layOccupation = new DevExpress.XtraLayout.LayoutControlItem();
            this.layOfficeTelNo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layState = new DevExpress.XtraLayout.LayoutControlItem();
            this.layPinCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.layResTelNo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layFaxNo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layNationality = new DevExpress.XtraLayout.LayoutControlItem();
            this.layEmailID = new DevExpress.XtraLayout.LayoutControlItem();

            ((System.ComponentModel.ISupportInitialize)(this.layMain)).BeginInit();
            this.layMain.SuspendLayout();

            ((System.ComponentModel.ISupportInitialize)(this.txtNationality.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFAXNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResTelNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOfficeTelNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOccupation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateOfBirth.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateOfBirth.Properties)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.layDateofBirth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layContactNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOccupation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOfficeTelNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPinCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layResTelNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layFaxNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layNationality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layEmailID)).BeginInit();
            this.SuspendLayout();

            // 
            // layMain
            // 
            this.layMain.AllowCustomizationMenu = false;
            this.layMain.Controls.Add(this.txtNationality);
            this.layMain.Controls.Add(this.txtFAXNo);
            this.layMain.Controls.Add(this.txtResTelNo);
            this.layMain.Controls.Add(this.txtOfficeTelNo);
            this.layMain.Controls.Add(this.txtContactNumber);
            this.layMain.Controls.Add(this.txtEmailId);
            this.layMain.Controls.Add(this.txtOccupation);
            this.layMain.Controls.Add(this.dtDateOfBirth);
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
            this.layMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(920, 229, 250, 350);
            this.layMain.OptionsFocus.EnableAutoTabOrder = false;
            this.layMain.OptionsView.HighlightFocusedItem = true;
            this.layMain.Root = this.layGrpMain;
            this.layMain.Size = new System.Drawing.Size(581, 298);
            this.layMain.TabIndex = 0;
            this.layMain.Text = "txLayoutControl1";
            // 
            // txtNationality
            // 
            this.txtNationality.EnableAutoFocus = true;
            this.txtNationality.Location = new System.Drawing.Point(419, 241);
            this.txtNationality.Name = "txtNationality";
            this.txtNationality.Properties.ReadOnly = true;
            this.txtNationality.Size = new System.Drawing.Size(156, 20);
            this.txtNationality.StyleController = this.layMain;
            this.txtNationality.TabIndex = 23;
            this.txtNationality.TabStop = false;
            // 
            // txtFAXNo
            // 
            this.txtFAXNo.EnableAutoFocus = true;
            this.txtFAXNo.Location = new System.Drawing.Point(146, 241);
            this.txtFAXNo.Name = "txtFAXNo";
            this.txtFAXNo.Properties.ReadOnly = true;
            this.txtFAXNo.Size = new System.Drawing.Size(164, 20);
            this.txtFAXNo.StyleController = this.layMain;
            this.txtFAXNo.TabIndex = 22;
            this.txtFAXNo.TabStop = false;
            // 
            // txtResTelNo
            // 
            this.txtResTelNo.EnableAutoFocus = true;
            this.txtResTelNo.Location = new System.Drawing.Point(419, 217);
            this.txtResTelNo.Name = "txtResTelNo";
            this.txtResTelNo.Properties.ReadOnly = true;
            this.txtResTelNo.Size = new System.Drawing.Size(156, 20);
            this.txtResTelNo.StyleController = this.layMain;
            this.txtResTelNo.TabIndex = 21;
            this.txtResTelNo.TabStop = false;
            // 
            // txtOfficeTelNo
            // 
            this.txtOfficeTelNo.EnableAutoFocus = true;
            this.txtOfficeTelNo.Location = new System.Drawing.Point(146, 217);
            this.txtOfficeTelNo.Name = "txtOfficeTelNo";
            this.txtOfficeTelNo.Properties.ReadOnly = true;
            this.txtOfficeTelNo.Size = new System.Drawing.Size(164, 20);
            this.txtOfficeTelNo.StyleController = this.layMain;
            this.txtOfficeTelNo.TabIndex = 19;
            this.txtOfficeTelNo.TabStop = false;
            // 
            // txtContactNumber
            // 
            this.txtContactNumber.EnableAutoFocus = true;
            this.txtContactNumber.Location = new System.Drawing.Point(146, 193);
            this.txtContactNumber.Name = "txtContactNumber";
            this.txtContactNumber.Properties.ReadOnly = true;
            this.txtContactNumber.Size = new System.Drawing.Size(164, 20);
            this.txtContactNumber.StyleController = this.layMain;
            this.txtContactNumber.TabIndex = 17;
            this.txtContactNumber.TabStop = false;
            // 
            // txtEmailId
            // 
            this.txtEmailId.EnableAutoFocus = true;
            this.txtEmailId.Location = new System.Drawing.Point(419, 265);
            this.txtEmailId.Name = "txtEmailId";
            this.txtEmailId.Properties.MaxLength = 50;
            this.txtEmailId.Properties.ReadOnly = true;
            this.txtEmailId.Size = new System.Drawing.Size(156, 20);
            this.txtEmailId.StyleController = this.layMain;
            this.txtEmailId.TabIndex = 16;
            this.txtEmailId.TabStop = false;
            // 
            // txtOccupation
            // 
            this.txtOccupation.EnableAutoFocus = true;
            this.txtOccupation.Location = new System.Drawing.Point(419, 193);
            this.txtOccupation.Name = "txtOccupation";
            this.txtOccupation.Properties.MaxLength = 10;
            this.txtOccupation.Properties.ReadOnly = true;
            this.txtOccupation.Size = new System.Drawing.Size(156, 20);
            this.txtOccupation.StyleController = this.layMain;
            this.txtOccupation.TabIndex = 15;
            this.txtOccupation.TabStop = false;
            // 
            // dtDateOfBirth
            // 
            this.dtDateOfBirth.EditValue = null;
            this.dtDateOfBirth.EnableAutoFocus = true;
            this.dtDateOfBirth.Location = new System.Drawing.Point(146, 265);
            this.dtDateOfBirth.Name = "dtDateOfBirth";
            this.dtDateOfBirth.Properties.AllowNullInput =  DevExpress.Utils.DefaultBoolean.False;
            this.dtDateOfBirth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, false, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject15, "", null, null, true)});
            this.dtDateOfBirth.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dtDateOfBirth.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtDateOfBirth.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dtDateOfBirth.Properties.ReadOnly = true;
            this.dtDateOfBirth.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtDateOfBirth.Size = new System.Drawing.Size(164, 20);
            this.dtDateOfBirth.StyleController = this.layMain;
            this.dtDateOfBirth.TabIndex = 14;
            this.dtDateOfBirth.TabStop = false;
            // 
            // txtPinCode
            // 
            this.txtPinCode.EnableAutoFocus = true;
            this.txtPinCode.Location = new System.Drawing.Point(419, 169);
            this.txtPinCode.Name = "txtPinCode";
            this.txtPinCode.Properties.MaxLength = 6;
            this.txtPinCode.Properties.ReadOnly = true;
            this.txtPinCode.Size = new System.Drawing.Size(156, 20);
            this.txtPinCode.StyleController = this.layMain;
            this.txtPinCode.TabIndex = 13;
            this.txtPinCode.TabStop = false;
            // 
            // txtState
            // 
            this.txtState.EnableAutoFocus = true;
            this.txtState.Location = new System.Drawing.Point(146, 169);
            this.txtState.Name = "txtState";
            this.txtState.Properties.MaxLength = 15;
            this.txtState.Properties.ReadOnly = true;
            this.txtState.Size = new System.Drawing.Size(164, 20);
            this.txtState.StyleController = this.layMain;
            this.txtState.TabIndex = 12;
            this.txtState.TabStop = false;
            // 
            // txtCountry
            // 
            this.txtCountry.EnableAutoFocus = true;
            this.txtCountry.Location = new System.Drawing.Point(419, 145);
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.Properties.MaxLength = 15;
            this.txtCountry.Properties.ReadOnly = true;
            this.txtCountry.Size = new System.Drawing.Size(156, 20);
            this.txtCountry.StyleController = this.layMain;
            this.txtCountry.TabIndex = 11;
            this.txtCountry.TabStop = false;
            // 
            // txtCity
            // 
            this.txtCity.EnableAutoFocus = true;
            this.txtCity.Location = new System.Drawing.Point(146, 145);
            this.txtCity.Name = "txtCity";
            this.txtCity.Properties.MaxLength = 10;
            this.txtCity.Properties.ReadOnly = true;
            this.txtCity.Size = new System.Drawing.Size(164, 20);
            this.txtCity.StyleController = this.layMain;
            this.txtCity.TabIndex = 10;
            this.txtCity.TabStop = false;
            // 
            // txtAddress3
            // 
            this.txtAddress3.EnableAutoFocus = true;
            this.txtAddress3.Location = new System.Drawing.Point(146, 121);
            this.txtAddress3.Name = "txtAddress3";
            this.txtAddress3.Properties.MaxLength = 50;
            this.txtAddress3.Properties.ReadOnly = true;
            this.txtAddress3.Size = new System.Drawing.Size(429, 20);
            this.txtAddress3.StyleController = this.layMain;
            this.txtAddress3.TabIndex = 9;
            this.txtAddress3.TabStop = false;
            // 
            // txtAddress2
            // 
            this.txtAddress2.EnableAutoFocus = true;
            this.txtAddress2.Location = new System.Drawing.Point(146, 97);
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Properties.MaxLength = 50;
            this.txtAddress2.Properties.ReadOnly = true;
            this.txtAddress2.Size = new System.Drawing.Size(429, 20);
            this.txtAddress2.StyleController = this.layMain;
            this.txtAddress2.TabIndex = 8;
            this.txtAddress2.TabStop = false;
            // 
            // txtAddress1
            // 
            this.txtAddress1.EnableAutoFocus = true;
            this.txtAddress1.Location = new System.Drawing.Point(146, 73);
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Properties.MaxLength = 50;
            this.txtAddress1.Properties.ReadOnly = true;
            this.txtAddress1.Size = new System.Drawing.Size(429, 20);
            this.txtAddress1.StyleController = this.layMain;
            this.txtAddress1.TabIndex = 7;
            this.txtAddress1.TabStop = false;
            // 
            // txtFatherName
            // 
            this.txtFatherName.EnableAutoFocus = true;
            this.txtFatherName.Location = new System.Drawing.Point(146, 49);
            this.txtFatherName.Name = "txtFatherName";
            this.txtFatherName.Properties.MaxLength = 10;
            this.txtFatherName.Properties.ReadOnly = true;
            this.txtFatherName.Size = new System.Drawing.Size(429, 20);
            this.txtFatherName.StyleController = this.layMain;
            this.txtFatherName.TabIndex = 6;
            this.txtFatherName.TabStop = false;
            // 
            // txtLastName
            // 
            this.txtLastName.EnableAutoFocus = true;
            this.txtLastName.Location = new System.Drawing.Point(440, 25);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Properties.MaxLength = 10;
            this.txtLastName.Properties.ReadOnly = true;
            this.txtLastName.Size = new System.Drawing.Size(135, 20);
            this.txtLastName.StyleController = this.layMain;
            this.txtLastName.TabIndex = 5;
            this.txtLastName.TabStop = false;
            // 
            // txtMiddleName
            // 
            this.txtMiddleName.EnableAutoFocus = true;
            this.txtMiddleName.Location = new System.Drawing.Point(146, 25);
            this.txtMiddleName.Name = "txtMiddleName";
            this.txtMiddleName.Properties.MaxLength = 12;
            this.txtMiddleName.Properties.ReadOnly = true;
            this.txtMiddleName.Size = new System.Drawing.Size(235, 20);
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
            this.layGrpPersonelDetails});
            this.layGrpMain.Location = new System.Drawing.Point(0, 0);
            this.layGrpMain.Name = "Root";
            this.layGrpMain.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layGrpMain.Size = new System.Drawing.Size(581, 298);
            this.layGrpMain.Text = "Root";
            this.layGrpMain.TextVisible = false;
            // 
            // layGrpPersonelDetails
            // 
            this.layGrpPersonelDetails.CustomizationFormText = "Personel Details";
            this.layGrpPersonelDetails.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layMiddleName,
            this.layLastName,
            this.layFatherName,
            this.layAddressOne,
            this.layAddressTwo,
            this.layAddress3,
            this.layCity,
            this.layCountry,
            this.layDateofBirth,
            this.layContactNo,
            this.layOccupation,
            this.layOfficeTelNo,
            this.layState,
            this.layPinCode,
            this.layResTelNo,
            this.layFaxNo,
            this.layNationality,
            this.layEmailID});
            this.layGrpPersonelDetails.Location = new System.Drawing.Point(0, 0);
            this.layGrpPersonelDetails.Name = "layGrpPersonelDetails";
            this.layGrpPersonelDetails.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layGrpPersonelDetails.Size = new System.Drawing.Size(581, 298);
            this.layGrpPersonelDetails.Text = "Personal Details";
            // 
            // layMiddleName
            // 
            this.layMiddleName.Control = this.txtMiddleName;
            this.layMiddleName.CustomizationFormText = "Middle Name";
            this.layMiddleName.Location = new System.Drawing.Point(0, 0);
            this.layMiddleName.Name = "layMiddleName";
            this.layMiddleName.Size = new System.Drawing.Size(379, 24);
            this.layMiddleName.Text = "Middle Name";
            this.layMiddleName.TextSize = new System.Drawing.Size(136, 13);
            // 
            // layLastName
            // 
            this.layLastName.Control = this.txtLastName;
            this.layLastName.CustomizationFormText = "Last Name";
            this.layLastName.Location = new System.Drawing.Point(379, 0);
            this.layLastName.Name = "layLastName";
            this.layLastName.Size = new System.Drawing.Size(194, 24);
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
            this.layFatherName.Size = new System.Drawing.Size(573, 24);
            this.layFatherName.Text = "Father / Husband Name";
            this.layFatherName.TextSize = new System.Drawing.Size(136, 13);
            // 
            // layAddressOne
            // 
            this.layAddressOne.Control = this.txtAddress1;
            this.layAddressOne.CustomizationFormText = "Address 1";
            this.layAddressOne.Location = new System.Drawing.Point(0, 48);
            this.layAddressOne.Name = "layAddressOne";
            this.layAddressOne.Size = new System.Drawing.Size(573, 24);
            this.layAddressOne.Text = "Address 1";
            this.layAddressOne.TextSize = new System.Drawing.Size(136, 13);
            // 
            // layAddressTwo
            // 
            this.layAddressTwo.Control = this.txtAddress2;
            this.layAddressTwo.CustomizationFormText = "Address 2";
            this.layAddressTwo.Location = new System.Drawing.Point(0, 72);
            this.layAddressTwo.Name = "layAddressTwo";
            this.layAddressTwo.Size = new System.Drawing.Size(573, 24);
            this.layAddressTwo.Text = "Address 2";
            this.layAddressTwo.TextSize = new System.Drawing.Size(136, 13);
            // 
            // layAddress3
            // 
            this.layAddress3.Control = this.txtAddress3;
            this.layAddress3.CustomizationFormText = "Address 3";
            this.layAddress3.Location = new System.Drawing.Point(0, 96);
            this.layAddress3.Name = "layAddress3";
            this.layAddress3.Size = new System.Drawing.Size(573, 24);
            this.layAddress3.Text = "Address 3";
            this.layAddress3.TextSize = new System.Drawing.Size(136, 13);
            // 
            // layCity
            // 
            this.layCity.Control = this.txtCity;
            this.layCity.CustomizationFormText = "City";
            this.layCity.Location = new System.Drawing.Point(0, 120);
            this.layCity.Name = "layCity";
            this.layCity.Size = new System.Drawing.Size(308, 24);
            this.layCity.Text = "City";
            this.layCity.TextSize = new System.Drawing.Size(136, 13);
            // 
            // layCountry
            // 
            this.layCountry.Control = this.txtCountry;
            this.layCountry.CustomizationFormText = "Country";
            this.layCountry.Location = new System.Drawing.Point(308, 120);
            this.layCountry.Name = "layCountry";
            this.layCountry.Size = new System.Drawing.Size(265, 24);
            this.layCountry.Text = "Country";
            this.layCountry.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layCountry.TextSize = new System.Drawing.Size(100, 13);
            this.layCountry.TextToControlDistance = 5;
            // 
            // layDateofBirth
            // 
            this.layDateofBirth.Control = this.dtDateOfBirth;
            this.layDateofBirth.CustomizationFormText = "Date Of Birth (MM/DD/YYYY)";
            this.layDateofBirth.Location = new System.Drawing.Point(0, 240);
            this.layDateofBirth.MaxSize = new System.Drawing.Size(308, 24);
            this.layDateofBirth.MinSize = new System.Drawing.Size(308, 24);
            this.layDateofBirth.Name = "layDateofBirth";
            this.layDateofBirth.Size = new System.Drawing.Size(308, 31);
            this.layDateofBirth.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layDateofBirth.Text = "Date Of Birth (MM/DD/YYYY)";
            this.layDateofBirth.TextSize = new System.Drawing.Size(136, 13);
            // 
            // layContactNo
            // 
            this.layContactNo.Control = this.txtContactNumber;
            this.layContactNo.CustomizationFormText = "layoutControlItem1";
            this.layContactNo.Location = new System.Drawing.Point(0, 168);
            this.layContactNo.Name = "layContactNo";
            this.layContactNo.Size = new System.Drawing.Size(308, 24);
            this.layContactNo.Text = "Contact No";
            this.layContactNo.TextSize = new System.Drawing.Size(136, 13);
            // 
            // layOccupation
            // 
            this.layOccupation.Control = this.txtOccupation;
            this.layOccupation.CustomizationFormText = "Occupation";
            this.layOccupation.Location = new System.Drawing.Point(308, 168);
            this.layOccupation.Name = "layOccupation";
            this.layOccupation.Size = new System.Drawing.Size(265, 24);
            this.layOccupation.Text = "Occupation";
            this.layOccupation.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layOccupation.TextSize = new System.Drawing.Size(100, 13);
            this.layOccupation.TextToControlDistance = 5;
            // 
            // layOfficeTelNo
            // 
            this.layOfficeTelNo.Control = this.txtOfficeTelNo;
            this.layOfficeTelNo.CustomizationFormText = "layoutControlItem3";
            this.layOfficeTelNo.Location = new System.Drawing.Point(0, 192);
            this.layOfficeTelNo.Name = "layOfficeTelNo";
            this.layOfficeTelNo.Size = new System.Drawing.Size(308, 24);
            this.layOfficeTelNo.Text = "Office Tele. No";
            this.layOfficeTelNo.TextSize = new System.Drawing.Size(136, 13);
            // 
            // layState
            // 
            this.layState.Control = this.txtState;
            this.layState.CustomizationFormText = "State";
            this.layState.Location = new System.Drawing.Point(0, 144);
            this.layState.Name = "layState";
            this.layState.Size = new System.Drawing.Size(308, 24);
            this.layState.Text = "State";
            this.layState.TextSize = new System.Drawing.Size(136, 13);
            // 
            // layPinCode
            // 
            this.layPinCode.Control = this.txtPinCode;
            this.layPinCode.CustomizationFormText = "Pin Code";
            this.layPinCode.Location = new System.Drawing.Point(308, 144);
            this.layPinCode.Name = "layPinCode";
            this.layPinCode.Size = new System.Drawing.Size(265, 24);
            this.layPinCode.Text = "Pin Code";
            this.layPinCode.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layPinCode.TextSize = new System.Drawing.Size(100, 13);
            this.layPinCode.TextToControlDistance = 5;
            // 
            // layResTelNo
            // 
            this.layResTelNo.Control = this.txtResTelNo;
            this.layResTelNo.CustomizationFormText = "layoutControlItem5";
            this.layResTelNo.Location = new System.Drawing.Point(308, 192);
            this.layResTelNo.Name = "layResTelNo";
            this.layResTelNo.Size = new System.Drawing.Size(265, 24);
            this.layResTelNo.Text = "Res Tele. No";
            this.layResTelNo.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layResTelNo.TextSize = new System.Drawing.Size(100, 13);
            this.layResTelNo.TextToControlDistance = 5;
            // 
            // layFaxNo
            // 
            this.layFaxNo.Control = this.txtFAXNo;
            this.layFaxNo.CustomizationFormText = "FAX No";
            this.layFaxNo.Location = new System.Drawing.Point(0, 216);
            this.layFaxNo.Name = "layFaxNo";
            this.layFaxNo.Size = new System.Drawing.Size(308, 24);
            this.layFaxNo.Text = "FAX No";
            this.layFaxNo.TextSize = new System.Drawing.Size(136, 13);
            // 
            // layNationality
            // 
            this.layNationality.Control = this.txtNationality;
            this.layNationality.CustomizationFormText = "Nationality";
            this.layNationality.Location = new System.Drawing.Point(308, 216);
            this.layNationality.Name = "layNationality";
            this.layNationality.Size = new System.Drawing.Size(265, 24);
            this.layNationality.Text = "Nationality";
            this.layNationality.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layNationality.TextSize = new System.Drawing.Size(100, 13);
            this.layNationality.TextToControlDistance = 5;
            // 
            // layEmailID
            // 
            this.layEmailID.Control = this.txtEmailId;
            this.layEmailID.CustomizationFormText = "Email Id";
            this.layEmailID.Location = new System.Drawing.Point(308, 240);
            this.layEmailID.Name = "layEmailID";
            this.layEmailID.Size = new System.Drawing.Size(265, 31);
            this.layEmailID.Text = "Email Id";
            this.layEmailID.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layEmailID.TextSize = new System.Drawing.Size(100, 13);
            this.layEmailID.TextToControlDistance = 5;

            // 
            // this
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layMain);
            this.Name = "PersonalDetails";
            this.Size = new System.Drawing.Size(581, 298);
            
            ((System.ComponentModel.ISupportInitialize)(this.layMain)).EndInit();
            this.layMain.ResumeLayout(false);

            ((System.ComponentModel.ISupportInitialize)(this.txtNationality.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFAXNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResTelNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOfficeTelNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOccupation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateOfBirth.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateOfBirth.Properties)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.layDateofBirth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layContactNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOccupation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOfficeTelNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPinCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layResTelNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layFaxNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layNationality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layEmailID)).EndInit();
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
        private FenbeNor.BaseControls.Controls.TxDatePicker dtDateOfBirth;
        private DevExpress.XtraLayout.LayoutControlItem layDateofBirth;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtOccupation;
        private DevExpress.XtraLayout.LayoutControlItem layOccupation;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtEmailId;
        private DevExpress.XtraLayout.LayoutControlItem layEmailID;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtNationality;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtFAXNo;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtResTelNo;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtOfficeTelNo;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtContactNumber;
        private DevExpress.XtraLayout.LayoutControlItem layContactNo;
        private DevExpress.XtraLayout.LayoutControlItem layOfficeTelNo;
        private DevExpress.XtraLayout.LayoutControlItem layResTelNo;
        private DevExpress.XtraLayout.LayoutControlItem layFaxNo;
        private DevExpress.XtraLayout.LayoutControlItem layNationality;
    }
}
