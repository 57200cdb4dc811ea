namespace FenbeNor.InvestmentBaseUI.IPO
{
    partial class AddressInformation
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
            this.txXtraVGridAddressInfo = new FenbeNor.BaseControls.Controls.TxXtraVGrid();
            this.ClientName = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.ApplicantName2 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.ApplicantName3 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.AddressLine1 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.AddressLine2 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.AddressLine3 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txXtraVGridAddressInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.txXtraVGridAddressInfo);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(642, 140);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // txXtraVGridAddressInfo
            // 
            this.txXtraVGridAddressInfo.Location = new System.Drawing.Point(2, 2);
            this.txXtraVGridAddressInfo.Name = "txXtraVGridAddressInfo";
            this.txXtraVGridAddressInfo.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.ClientName,
            this.ApplicantName2,
            this.ApplicantName3,
            this.AddressLine1,
            this.AddressLine2,
            this.AddressLine3});
            this.txXtraVGridAddressInfo.Size = new System.Drawing.Size(638, 136);
            this.txXtraVGridAddressInfo.TabIndex = 4;
            // 
            // ClientName
            // 
            this.ClientName.Name = "ClientName";
            this.ClientName.Properties.Caption = "Name";
            this.ClientName.Properties.FieldName = "ClientName";
            // 
            // ApplicantName2
            // 
            this.ApplicantName2.Name = "ApplicantName2";
            this.ApplicantName2.Properties.Caption = "Joint Name1";
            this.ApplicantName2.Properties.FieldName = "ApplicantName2";
            // 
            // ApplicantName3
            // 
            this.ApplicantName3.Name = "ApplicantName3";
            this.ApplicantName3.Properties.Caption = "Joint Name2";
            this.ApplicantName3.Properties.FieldName = "ApplicantName3";
            // 
            // AddressLine1
            // 
            this.AddressLine1.Name = "AddressLine1";
            this.AddressLine1.Properties.Caption = "Address1";
            this.AddressLine1.Properties.FieldName = "AddressLine1";
            // 
            // AddressLine2
            // 
            this.AddressLine2.Name = "AddressLine2";
            this.AddressLine2.Properties.Caption = "Address2";
            this.AddressLine2.Properties.FieldName = "AddressLine2";
            // 
            // AddressLine3
            // 
            this.AddressLine3.Name = "AddressLine3";
            this.AddressLine3.Properties.Caption = "Address3";
            this.AddressLine3.Properties.FieldName = "AddressLine3";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(642, 140);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.txXtraVGridAddressInfo;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(642, 140);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // AddressInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "AddressInformation";
            this.Size = new System.Drawing.Size(642, 140);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txXtraVGridAddressInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private FenbeNor.BaseControls.Controls.TxXtraVGrid txXtraVGridAddressInfo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow ClientName;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow ApplicantName2;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow ApplicantName3;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow AddressLine1;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow AddressLine2;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow AddressLine3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
