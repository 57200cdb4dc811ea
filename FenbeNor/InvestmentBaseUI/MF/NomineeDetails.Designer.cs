namespace FenbeNor.InvestmentBaseUI.MF
{
    partial class NomineeDetails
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
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.txXtraVGrid3 = new FenbeNor.BaseControls.Controls.TxXtraVGrid();
            this.row9 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.row10 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.row11 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.row12 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.row13 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.row14 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.row15 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.row16 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.row17 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.txXtraVGrid2 = new FenbeNor.BaseControls.Controls.TxXtraVGrid();
            this.row = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.row1 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.row2 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.row3 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.row4 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.row5 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.row6 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.row7 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.row8 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.txXtraVGrid1 = new FenbeNor.BaseControls.Controls.TxXtraVGrid();
            this.NomineName = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.NomineDateOfBirth = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.NomineAddressLine1 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.NomineAddressLine2 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.NomineCityName = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.NomineStateName = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.NominePinCode = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.NomineCountry = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.NominePAN = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layNomineeDetails = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layNomGaurdianDetails = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGaurdianDetails = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txXtraVGrid3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txXtraVGrid2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txXtraVGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layNomineeDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layNomGaurdianDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGaurdianDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.txXtraVGrid3);
            this.txLayoutControl1.Controls.Add(this.txXtraVGrid2);
            this.txLayoutControl1.Controls.Add(this.txXtraVGrid1);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(518, 486);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // txXtraVGrid3
            // 
            this.txXtraVGrid3.Location = new System.Drawing.Point(14, 388);
            this.txXtraVGrid3.Name = "txXtraVGrid3";
            this.txXtraVGrid3.RecordWidth = 145;
            this.txXtraVGrid3.RowHeaderWidth = 199;
            this.txXtraVGrid3.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.row9,
            this.row10,
            this.row11,
            this.row12,
            this.row13,
            this.row14,
            this.row15,
            this.row16,
            this.row17});
            this.txXtraVGrid3.Size = new System.Drawing.Size(490, 84);
            this.txXtraVGrid3.TabIndex = 6;
            // 
            // row9
            // 
            this.row9.Name = "row9";
            this.row9.Properties.Caption = "NomineName";
            this.row9.Properties.FieldName = "NomineName";
            // 
            // row10
            // 
            this.row10.Name = "row10";
            this.row10.Properties.Caption = "Nomine DOB";
            this.row10.Properties.FieldName = "NomineDateOfBirth";
            // 
            // row11
            // 
            this.row11.Name = "row11";
            this.row11.Properties.Caption = "AddressLine1";
            this.row11.Properties.FieldName = "NomineAddressLine1";
            // 
            // row12
            // 
            this.row12.Name = "row12";
            this.row12.Properties.Caption = "AddressLine2";
            this.row12.Properties.FieldName = "NomineAddressLine2";
            // 
            // row13
            // 
            this.row13.Name = "row13";
            this.row13.Properties.Caption = "City";
            this.row13.Properties.FieldName = "NomineCityName";
            // 
            // row14
            // 
            this.row14.Name = "row14";
            this.row14.Properties.Caption = "State";
            this.row14.Properties.FieldName = "NomineStateName";
            // 
            // row15
            // 
            this.row15.Name = "row15";
            this.row15.Properties.Caption = "PinCode";
            this.row15.Properties.FieldName = "NominePinCode";
            // 
            // row16
            // 
            this.row16.Name = "row16";
            this.row16.Properties.Caption = "Country";
            this.row16.Properties.FieldName = "NomineCountry";
            // 
            // row17
            // 
            this.row17.Name = "row17";
            this.row17.Properties.Caption = "PAN";
            this.row17.Properties.FieldName = "NominePAN";
            // 
            // txXtraVGrid2
            // 
            this.txXtraVGrid2.Location = new System.Drawing.Point(14, 258);
            this.txXtraVGrid2.Name = "txXtraVGrid2";
            this.txXtraVGrid2.RecordWidth = 145;
            this.txXtraVGrid2.RowHeaderWidth = 199;
            this.txXtraVGrid2.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.row,
            this.row1,
            this.row2,
            this.row3,
            this.row4,
            this.row5,
            this.row6,
            this.row7,
            this.row8});
            this.txXtraVGrid2.Size = new System.Drawing.Size(490, 83);
            this.txXtraVGrid2.TabIndex = 5;
            // 
            // row
            // 
            this.row.Name = "row";
            this.row.Properties.Caption = "NomineName";
            this.row.Properties.FieldName = "NomineName";
            // 
            // row1
            // 
            this.row1.Height = 17;
            this.row1.Name = "row1";
            this.row1.Properties.Caption = "Nomine DOB";
            this.row1.Properties.FieldName = "NomineDateOfBirth";
            // 
            // row2
            // 
            this.row2.Name = "row2";
            this.row2.Properties.Caption = "AddressLine1";
            this.row2.Properties.FieldName = "NomineAddressLine1";
            // 
            // row3
            // 
            this.row3.Name = "row3";
            this.row3.Properties.Caption = "AddressLine2";
            this.row3.Properties.FieldName = "NomineAddressLine2";
            // 
            // row4
            // 
            this.row4.Name = "row4";
            this.row4.Properties.Caption = "City";
            this.row4.Properties.FieldName = "NomineCityName";
            // 
            // row5
            // 
            this.row5.Name = "row5";
            this.row5.Properties.Caption = "State";
            this.row5.Properties.FieldName = "NomineStateName";
            // 
            // row6
            // 
            this.row6.Name = "row6";
            this.row6.Properties.Caption = "PinCode";
            this.row6.Properties.FieldName = "NominePinCode";
            // 
            // row7
            // 
            this.row7.Name = "row7";
            this.row7.Properties.Caption = "Country";
            this.row7.Properties.FieldName = "NomineCountry";
            // 
            // row8
            // 
            this.row8.Name = "row8";
            this.row8.Properties.Caption = "PAN";
            this.row8.Properties.FieldName = "NominePAN";
            // 
            // txXtraVGrid1
            // 
            this.txXtraVGrid1.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.SingleRecordView;
            this.txXtraVGrid1.Location = new System.Drawing.Point(14, 33);
            this.txXtraVGrid1.Name = "txXtraVGrid1";
            this.txXtraVGrid1.RecordWidth = 119;
            this.txXtraVGrid1.RowHeaderWidth = 81;
            this.txXtraVGrid1.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.NomineName,
            this.NomineDateOfBirth,
            this.NomineAddressLine1,
            this.NomineAddressLine2,
            this.NomineCityName,
            this.NomineStateName,
            this.NominePinCode,
            this.NomineCountry,
            this.NominePAN});
            this.txXtraVGrid1.Size = new System.Drawing.Size(490, 178);
            this.txXtraVGrid1.TabIndex = 4;
            // 
            // NomineName
            // 
            this.NomineName.Name = "NomineName";
            this.NomineName.Properties.Caption = "NomineName";
            this.NomineName.Properties.FieldName = "NomineName";
            // 
            // NomineDateOfBirth
            // 
            this.NomineDateOfBirth.Name = "NomineDateOfBirth";
            this.NomineDateOfBirth.Properties.Caption = "Nomine DOB";
            this.NomineDateOfBirth.Properties.FieldName = "NomineDateOfBirth";
            // 
            // NomineAddressLine1
            // 
            this.NomineAddressLine1.Name = "NomineAddressLine1";
            this.NomineAddressLine1.Properties.Caption = "AddressLine1";
            this.NomineAddressLine1.Properties.FieldName = "NomineAddressLine1";
            // 
            // NomineAddressLine2
            // 
            this.NomineAddressLine2.Name = "NomineAddressLine2";
            this.NomineAddressLine2.Properties.Caption = "AddressLine2";
            this.NomineAddressLine2.Properties.FieldName = "NomineAddressLine2";
            // 
            // NomineCityName
            // 
            this.NomineCityName.Name = "NomineCityName";
            this.NomineCityName.Properties.Caption = "City";
            this.NomineCityName.Properties.FieldName = "NomineCityName";
            // 
            // NomineStateName
            // 
            this.NomineStateName.Name = "NomineStateName";
            this.NomineStateName.Properties.Caption = "State";
            this.NomineStateName.Properties.FieldName = "NomineStateName";
            // 
            // NominePinCode
            // 
            this.NominePinCode.Name = "NominePinCode";
            this.NominePinCode.Properties.Caption = "PinCode";
            this.NominePinCode.Properties.FieldName = "NominePinCode";
            // 
            // NomineCountry
            // 
            this.NomineCountry.Name = "NomineCountry";
            this.NomineCountry.Properties.Caption = "Country";
            this.NomineCountry.Properties.FieldName = "NomineCountry";
            // 
            // NominePAN
            // 
            this.NominePAN.Name = "NominePAN";
            this.NominePAN.Properties.Caption = "PAN";
            this.NominePAN.Properties.FieldName = "NominePAN";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layNomineeDetails,
            this.layNomGaurdianDetails,
            this.layGaurdianDetails});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(518, 486);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layNomineeDetails
            // 
            this.layNomineeDetails.CustomizationFormText = "layoutControlGroup2";
            this.layNomineeDetails.ExpandButtonVisible = true;
            this.layNomineeDetails.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layNomineeDetails.Location = new System.Drawing.Point(0, 0);
            this.layNomineeDetails.Name = "layNomineeDetails";
            this.layNomineeDetails.Size = new System.Drawing.Size(518, 225);
            this.layNomineeDetails.Text = "Nominee Details";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.txXtraVGrid1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 182);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 182);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(494, 182);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layNomGaurdianDetails
            // 
            this.layNomGaurdianDetails.CustomizationFormText = "Nominee Gaurdian Details";
            this.layNomGaurdianDetails.ExpandButtonVisible = true;
            this.layNomGaurdianDetails.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layNomGaurdianDetails.Location = new System.Drawing.Point(0, 225);
            this.layNomGaurdianDetails.Name = "layNomGaurdianDetails";
            this.layNomGaurdianDetails.Size = new System.Drawing.Size(518, 130);
            this.layNomGaurdianDetails.Text = "Nominee Guardian Details";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.txXtraVGrid2;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(494, 87);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layGaurdianDetails
            // 
            this.layGaurdianDetails.CustomizationFormText = "Guardian Details";
            this.layGaurdianDetails.ExpandButtonVisible = true;
            this.layGaurdianDetails.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.layGaurdianDetails.Location = new System.Drawing.Point(0, 355);
            this.layGaurdianDetails.Name = "layGaurdianDetails";
            this.layGaurdianDetails.Size = new System.Drawing.Size(518, 131);
            this.layGaurdianDetails.Text = "Guardian Details";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.txXtraVGrid3;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(494, 88);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // NomineeDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "NomineeDetails";
            this.Size = new System.Drawing.Size(518, 486);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txXtraVGrid3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txXtraVGrid2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txXtraVGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layNomineeDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layNomGaurdianDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGaurdianDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.TxXtraVGrid txXtraVGrid1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private FenbeNor.BaseControls.Controls.TxXtraVGrid txXtraVGrid3;
        private FenbeNor.BaseControls.Controls.TxXtraVGrid txXtraVGrid2;
        private DevExpress.XtraLayout.LayoutControlGroup layNomineeDetails;
        private DevExpress.XtraLayout.LayoutControlGroup layNomGaurdianDetails;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layGaurdianDetails;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow NomineName;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow NomineDateOfBirth;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow NomineAddressLine1;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow NomineAddressLine2;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow NomineCityName;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow NomineStateName;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow NominePinCode;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow NomineCountry;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow NominePAN;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow row9;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow row10;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow row11;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow row12;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow row13;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow row14;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow row15;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow row16;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow row17;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow row;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow row1;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow row2;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow row3;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow row4;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow row5;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow row6;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow row7;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow row8;
    }
}
