// ReSharper disable once CheckNamespace
namespace FenbeNor.InvestmentBaseUI.MF {
    partial class TransactionDetail {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.txtCheques = new FenbeNor.BaseControls.Controls.QuantityTextBox(this.components);
            this.cmbFrequency = new FenbeNor.BaseControls.Controls.MFFrequency(this.components);
            this.cmbDate = new FenbeNor.BaseControls.Controls.TxComboBox(this.components);
            this.lblInvestorName = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.cmbTxnType = new FenbeNor.BaseControls.Controls.MFTransactionType(this.components);
            this.cmdGetDetails = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.txtUnits = new FenbeNor.BaseControls.Controls.QuantityTextBox(this.components);
            this.txtAmount = new FenbeNor.BaseControls.Controls.QuantityTextBox(this.components);
            this.cmbDeliveryMode = new FenbeNor.BaseControls.Controls.ClientTypeCombo(this.components);
            this.cmbInvestor = new FenbeNor.BaseControls.Controls.InvestorCombo(this.components);
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layClientID = new DevExpress.XtraLayout.LayoutControlItem();
            this.layDeliveryMode = new DevExpress.XtraLayout.LayoutControlItem();
            this.layAmount = new DevExpress.XtraLayout.LayoutControlItem();
            this.layUnits = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.laycmbTxnType = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layFrequency = new DevExpress.XtraLayout.LayoutControlItem();
            this.layCheques = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCheques.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFrequency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTxnType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDeliveryMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layClientID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDeliveryMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycmbTxnType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layFrequency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCheques)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.txtCheques);
            this.txLayoutControl1.Controls.Add(this.cmbFrequency);
            this.txLayoutControl1.Controls.Add(this.cmbDate);
            this.txLayoutControl1.Controls.Add(this.lblInvestorName);
            this.txLayoutControl1.Controls.Add(this.cmbTxnType);
            this.txLayoutControl1.Controls.Add(this.cmdGetDetails);
            this.txLayoutControl1.Controls.Add(this.txtUnits);
            this.txLayoutControl1.Controls.Add(this.txtAmount);
            this.txLayoutControl1.Controls.Add(this.cmbDeliveryMode);
            this.txLayoutControl1.Controls.Add(this.cmbInvestor);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(235, 252, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(767, 58);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // txtCheques
            // 
            this.txtCheques.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCheques.EnableAutoFocus = true;
            this.txtCheques.Location = new System.Drawing.Point(528, 18);
            this.txtCheques.Name = "txtCheques";
            this.txtCheques.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtCheques.Properties.MaxLength = 7;
            this.txtCheques.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.txtCheques.Size = new System.Drawing.Size(83, 20);
            this.txtCheques.StyleController = this.txLayoutControl1;
            this.txtCheques.TabIndex = 10;
            this.txtCheques.Enter += new System.EventHandler(this.txtCheques_Enter);
            // 
            // cmbFrequency
            // 
            this.cmbFrequency.EnableAutoFocus = true;
            this.cmbFrequency.Location = new System.Drawing.Point(267, 18);
            this.cmbFrequency.Name = "cmbFrequency";
            this.cmbFrequency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbFrequency.Properties.NullText = "";
            this.cmbFrequency.Size = new System.Drawing.Size(83, 20);
            this.cmbFrequency.StyleController = this.txLayoutControl1;
            this.cmbFrequency.TabIndex = 7;
            // 
            // cmbDate
            // 
            this.cmbDate.Location = new System.Drawing.Point(354, 18);
            this.cmbDate.Name = "cmbDate";
            this.cmbDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbDate.Size = new System.Drawing.Size(83, 20);
            this.cmbDate.StyleController = this.txLayoutControl1;
            this.cmbDate.TabIndex = 8;
            // 
            // lblInvestorName
            // 
            this.lblInvestorName.Location = new System.Drawing.Point(300, 43);
            this.lblInvestorName.Name = "lblInvestorName";
            this.lblInvestorName.Size = new System.Drawing.Size(465, 13);
            this.lblInvestorName.StyleController = this.txLayoutControl1;
            this.lblInvestorName.TabIndex = 1;
            // 
            // cmbTxnType
            // 
            this.cmbTxnType.EnableAutoFocus = true;
            this.cmbTxnType.Location = new System.Drawing.Point(93, 18);
            this.cmbTxnType.Name = "cmbTxnType";
            this.cmbTxnType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTxnType.Properties.NullText = "";
            this.cmbTxnType.Size = new System.Drawing.Size(83, 20);
            this.cmbTxnType.StyleController = this.txLayoutControl1;
            this.cmbTxnType.TabIndex = 5;
            this.cmbTxnType.EditValueChanged += new System.EventHandler(this.cmbTxnType_EditValueChanged);
            // 
            // cmdGetDetails
            // 
            this.cmdGetDetails.Location = new System.Drawing.Point(702, 17);
            this.cmdGetDetails.Name = "cmdGetDetails";
            this.cmdGetDetails.Size = new System.Drawing.Size(63, 22);
            this.cmdGetDetails.StyleController = this.txLayoutControl1;
            this.cmdGetDetails.TabIndex = 12;
            this.cmdGetDetails.Text = "Get Details";
            this.cmdGetDetails.Click += new System.EventHandler(this.cmdGetDetails_Click);
            // 
            // txtUnits
            // 
            this.txtUnits.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtUnits.EnableAutoFocus = true;
            this.txtUnits.Location = new System.Drawing.Point(615, 18);
            this.txtUnits.Name = "txtUnits";
            this.txtUnits.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtUnits.Properties.MaxLength = 7;
            this.txtUnits.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.txtUnits.Size = new System.Drawing.Size(83, 20);
            this.txtUnits.StyleController = this.txLayoutControl1;
            this.txtUnits.TabIndex = 11;
            this.txtUnits.TextChanged += new System.EventHandler(this.txtUnits_TextChanged);
            this.txtUnits.Enter += new System.EventHandler(this.txtUnits_Enter);
            // 
            // txtAmount
            // 
            this.txtAmount.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAmount.EnableAutoFocus = true;
            this.txtAmount.Location = new System.Drawing.Point(441, 18);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtAmount.Properties.MaxLength = 10;
            this.txtAmount.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.txtAmount.Size = new System.Drawing.Size(83, 20);
            this.txtAmount.StyleController = this.txLayoutControl1;
            this.txtAmount.TabIndex = 9;
            this.txtAmount.TextChanged += new System.EventHandler(this.txtAmount_TextChanged);
            // 
            // cmbDeliveryMode
            // 
            this.cmbDeliveryMode.EnableAutoFocus = true;
            this.cmbDeliveryMode.Location = new System.Drawing.Point(180, 18);
            this.cmbDeliveryMode.Name = "cmbDeliveryMode";
            this.cmbDeliveryMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbDeliveryMode.Properties.NullText = "";
            this.cmbDeliveryMode.Size = new System.Drawing.Size(83, 20);
            this.cmbDeliveryMode.StyleController = this.txLayoutControl1;
            this.cmbDeliveryMode.TabIndex = 6;
            this.cmbDeliveryMode.EditValueChanged += new System.EventHandler(this.cmbDeliveryMode_EditValueChanged);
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
            this.cmbInvestor.Size = new System.Drawing.Size(87, 20);
            this.cmbInvestor.StyleController = this.txLayoutControl1;
            this.cmbInvestor.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layClientID,
            this.layDeliveryMode,
            this.layAmount,
            this.layUnits,
            this.layoutControlItem6,
            this.emptySpaceItem1,
            this.laycmbTxnType,
            this.layoutControlItem1,
            this.emptySpaceItem2,
            this.layDate,
            this.layFrequency,
            this.layCheques});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(767, 58);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layClientID
            // 
            this.layClientID.Control = this.cmbInvestor;
            this.layClientID.CustomizationFormText = "layoutControlItem1";
            this.layClientID.Location = new System.Drawing.Point(0, 0);
            this.layClientID.MaxSize = new System.Drawing.Size(0, 41);
            this.layClientID.MinSize = new System.Drawing.Size(87, 41);
            this.layClientID.Name = "layClientID";
            this.layClientID.Size = new System.Drawing.Size(91, 41);
            this.layClientID.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layClientID.Text = "Investor ID";
            this.layClientID.TextLocation = DevExpress.Utils.Locations.Top;
            this.layClientID.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layDeliveryMode
            // 
            this.layDeliveryMode.Control = this.cmbDeliveryMode;
            this.layDeliveryMode.CustomizationFormText = "layoutControlItem3";
            this.layDeliveryMode.Location = new System.Drawing.Point(178, 0);
            this.layDeliveryMode.MaxSize = new System.Drawing.Size(0, 41);
            this.layDeliveryMode.MinSize = new System.Drawing.Size(87, 41);
            this.layDeliveryMode.Name = "layDeliveryMode";
            this.layDeliveryMode.Size = new System.Drawing.Size(87, 41);
            this.layDeliveryMode.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layDeliveryMode.Text = "Delivery Mode";
            this.layDeliveryMode.TextLocation = DevExpress.Utils.Locations.Top;
            this.layDeliveryMode.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layAmount
            // 
            this.layAmount.Control = this.txtAmount;
            this.layAmount.CustomizationFormText = "layoutControlItem4";
            this.layAmount.Location = new System.Drawing.Point(439, 0);
            this.layAmount.MaxSize = new System.Drawing.Size(0, 41);
            this.layAmount.MinSize = new System.Drawing.Size(87, 41);
            this.layAmount.Name = "layAmount";
            this.layAmount.Size = new System.Drawing.Size(87, 41);
            this.layAmount.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layAmount.Text = "Amount";
            this.layAmount.TextLocation = DevExpress.Utils.Locations.Top;
            this.layAmount.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layUnits
            // 
            this.layUnits.Control = this.txtUnits;
            this.layUnits.CustomizationFormText = "layoutControlItem5";
            this.layUnits.Location = new System.Drawing.Point(613, 0);
            this.layUnits.MaxSize = new System.Drawing.Size(0, 41);
            this.layUnits.MinSize = new System.Drawing.Size(87, 41);
            this.layUnits.Name = "layUnits";
            this.layUnits.Size = new System.Drawing.Size(87, 41);
            this.layUnits.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layUnits.Text = "Units";
            this.layUnits.TextLocation = DevExpress.Utils.Locations.Top;
            this.layUnits.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.cmdGetDetails;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(700, 15);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(67, 26);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(67, 26);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(700, 0);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 15);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 15);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(67, 15);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // laycmbTxnType
            // 
            this.laycmbTxnType.Control = this.cmbTxnType;
            this.laycmbTxnType.CustomizationFormText = "Transaction Type";
            this.laycmbTxnType.Location = new System.Drawing.Point(91, 0);
            this.laycmbTxnType.Name = "laycmbTxnType";
            this.laycmbTxnType.Size = new System.Drawing.Size(87, 41);
            this.laycmbTxnType.Text = "Transaction Type";
            this.laycmbTxnType.TextLocation = DevExpress.Utils.Locations.Top;
            this.laycmbTxnType.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lblInvestorName;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(298, 41);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(469, 17);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(469, 17);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(469, 17);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 41);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(298, 17);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layDate
            // 
            this.layDate.Control = this.cmbDate;
            this.layDate.CustomizationFormText = "Date";
            this.layDate.Location = new System.Drawing.Point(352, 0);
            this.layDate.Name = "layDate";
            this.layDate.Size = new System.Drawing.Size(87, 41);
            this.layDate.Text = "Date";
            this.layDate.TextLocation = DevExpress.Utils.Locations.Top;
            this.layDate.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layFrequency
            // 
            this.layFrequency.Control = this.cmbFrequency;
            this.layFrequency.CustomizationFormText = "Frequency";
            this.layFrequency.Location = new System.Drawing.Point(265, 0);
            this.layFrequency.Name = "layFrequency";
            this.layFrequency.Size = new System.Drawing.Size(87, 41);
            this.layFrequency.Text = "Frequency";
            this.layFrequency.TextLocation = DevExpress.Utils.Locations.Top;
            this.layFrequency.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layCheques
            // 
            this.layCheques.Control = this.txtCheques;
            this.layCheques.CustomizationFormText = "Qty";
            this.layCheques.Location = new System.Drawing.Point(526, 0);
            this.layCheques.Name = "layCheques";
            this.layCheques.Size = new System.Drawing.Size(87, 41);
            this.layCheques.Text = "No Of Cheques";
            this.layCheques.TextLocation = DevExpress.Utils.Locations.Top;
            this.layCheques.TextSize = new System.Drawing.Size(83, 13);
            // 
            // TransactionDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "TransactionDetail";
            this.Size = new System.Drawing.Size(767, 58);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtCheques.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFrequency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTxnType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDeliveryMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layClientID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDeliveryMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laycmbTxnType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layFrequency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCheques)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.CommandButton cmdGetDetails;
        private FenbeNor.BaseControls.Controls.QuantityTextBox txtUnits;
        private FenbeNor.BaseControls.Controls.QuantityTextBox txtAmount;
        private FenbeNor.BaseControls.Controls.ClientTypeCombo cmbDeliveryMode;
        private FenbeNor.BaseControls.Controls.InvestorCombo cmbInvestor;
        private DevExpress.XtraLayout.LayoutControlItem layClientID;
        private DevExpress.XtraLayout.LayoutControlItem layDeliveryMode;
        private DevExpress.XtraLayout.LayoutControlItem layAmount;
        private DevExpress.XtraLayout.LayoutControlItem layUnits;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private FenbeNor.BaseControls.Controls.MFTransactionType cmbTxnType;
        private DevExpress.XtraLayout.LayoutControlItem laycmbTxnType;
        private FenbeNor.BaseControls.Controls.Label lblInvestorName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private FenbeNor.BaseControls.Controls.TxComboBox cmbDate;
        private DevExpress.XtraLayout.LayoutControlItem layDate;
        private FenbeNor.BaseControls.Controls.MFFrequency cmbFrequency;
        private DevExpress.XtraLayout.LayoutControlItem layFrequency;
        private FenbeNor.BaseControls.Controls.QuantityTextBox txtCheques;
        private DevExpress.XtraLayout.LayoutControlItem layCheques;
    }
}
