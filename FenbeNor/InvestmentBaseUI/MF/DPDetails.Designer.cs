namespace FenbeNor.InvestmentBaseUI.MF
{
    partial class DPDetails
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
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.txtMOH = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.cmbBankAccount = new FenbeNor.BaseControls.Controls.TxLookUpEdit(this.components);
            this.cmbDPNO = new FenbeNor.BaseControls.Controls.TxLookUpEdit(this.components);
            this.cmbFolioAcNo = new FenbeNor.BaseControls.Controls.TxLookUpEdit(this.components);
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layFolioAcNo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layDPDetails = new DevExpress.XtraLayout.LayoutControlItem();
            this.layBankAccount = new DevExpress.XtraLayout.LayoutControlItem();
            this.layMOH = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMOH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBankAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDPNO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFolioAcNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layFolioAcNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDPDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBankAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layMOH)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.txtMOH);
            this.txLayoutControl1.Controls.Add(this.cmbBankAccount);
            this.txLayoutControl1.Controls.Add(this.cmbDPNO);
            this.txLayoutControl1.Controls.Add(this.cmbFolioAcNo);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(766, 40);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // txtMOH
            // 
            this.txtMOH.EnableAutoFocus = true;
            this.txtMOH.Location = new System.Drawing.Point(681, 18);
            this.txtMOH.Name = "txtMOH";
            this.txtMOH.Size = new System.Drawing.Size(83, 20);
            this.txtMOH.StyleController = this.txLayoutControl1;
            this.txtMOH.TabIndex = 7;
            // 
            // cmbBankAccount
            // 
            this.cmbBankAccount.AllowNew = false;
            this.cmbBankAccount.EnableAutoFocus = true;
            this.cmbBankAccount.Location = new System.Drawing.Point(406, 18);
            this.cmbBankAccount.Name = "cmbBankAccount";
            this.cmbBankAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBankAccount.Size = new System.Drawing.Size(271, 20);
            this.cmbBankAccount.StyleController = this.txLayoutControl1;
            this.cmbBankAccount.TabIndex = 6;
            // 
            // cmbDPNO
            // 
            this.cmbDPNO.AllowNew = false;
            this.cmbDPNO.EnableAutoFocus = true;
            this.cmbDPNO.Location = new System.Drawing.Point(111, 18);
            this.cmbDPNO.Name = "cmbDPNO";
            this.cmbDPNO.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbDPNO.Size = new System.Drawing.Size(291, 20);
            this.cmbDPNO.StyleController = this.txLayoutControl1;
            this.cmbDPNO.TabIndex = 5;
            // 
            // cmbFolioAcNo
            // 
            this.cmbFolioAcNo.AllowNew = false;
            this.cmbFolioAcNo.EnableAutoFocus = true;
            this.cmbFolioAcNo.Location = new System.Drawing.Point(2, 18);
            this.cmbFolioAcNo.Name = "cmbFolioAcNo";
            this.cmbFolioAcNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbFolioAcNo.Size = new System.Drawing.Size(105, 20);
            this.cmbFolioAcNo.StyleController = this.txLayoutControl1;
            this.cmbFolioAcNo.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layFolioAcNo,
            this.layDPDetails,
            this.layBankAccount,
            this.layMOH});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(766, 40);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layFolioAcNo
            // 
            this.layFolioAcNo.Control = this.cmbFolioAcNo;
            this.layFolioAcNo.CustomizationFormText = "Folio A/C Number";
            this.layFolioAcNo.Location = new System.Drawing.Point(0, 0);
            this.layFolioAcNo.Name = "layFolioAcNo";
            this.layFolioAcNo.Size = new System.Drawing.Size(109, 40);
            this.layFolioAcNo.Text = "Folio A/C Number";
            this.layFolioAcNo.TextLocation = DevExpress.Utils.Locations.Top;
            this.layFolioAcNo.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layDPDetails
            // 
            this.layDPDetails.Control = this.cmbDPNO;
            this.layDPDetails.CustomizationFormText = "DP Details";
            this.layDPDetails.Location = new System.Drawing.Point(109, 0);
            this.layDPDetails.Name = "layDPDetails";
            this.layDPDetails.Size = new System.Drawing.Size(295, 40);
            this.layDPDetails.Text = "DP Details";
            this.layDPDetails.TextLocation = DevExpress.Utils.Locations.Top;
            this.layDPDetails.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layBankAccount
            // 
            this.layBankAccount.Control = this.cmbBankAccount;
            this.layBankAccount.CustomizationFormText = "Bank Account";
            this.layBankAccount.Location = new System.Drawing.Point(404, 0);
            this.layBankAccount.Name = "layBankAccount";
            this.layBankAccount.Size = new System.Drawing.Size(275, 40);
            this.layBankAccount.Text = "Bank Account";
            this.layBankAccount.TextLocation = DevExpress.Utils.Locations.Top;
            this.layBankAccount.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layMOH
            // 
            this.layMOH.Control = this.txtMOH;
            this.layMOH.CustomizationFormText = "MOH";
            this.layMOH.Location = new System.Drawing.Point(679, 0);
            this.layMOH.Name = "layMOH";
            this.layMOH.Size = new System.Drawing.Size(87, 40);
            this.layMOH.Text = "MOH";
            this.layMOH.TextLocation = DevExpress.Utils.Locations.Top;
            this.layMOH.TextSize = new System.Drawing.Size(83, 13);
            // 
            // DPDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "DPDetails";
            this.Size = new System.Drawing.Size(766, 40);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtMOH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBankAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDPNO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFolioAcNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layFolioAcNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDPDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBankAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layMOH)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtMOH;
        private FenbeNor.BaseControls.Controls.TxLookUpEdit cmbBankAccount;
        private FenbeNor.BaseControls.Controls.TxLookUpEdit cmbDPNO;
        private FenbeNor.BaseControls.Controls.TxLookUpEdit cmbFolioAcNo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layFolioAcNo;
        private DevExpress.XtraLayout.LayoutControlItem layDPDetails;
        private DevExpress.XtraLayout.LayoutControlItem layBankAccount;
        private DevExpress.XtraLayout.LayoutControlItem layMOH;
        private FenbeNor.ObjectFactory.InvestorInfo.InvestorDetailInfo ObjInvInfo;
    }
}
