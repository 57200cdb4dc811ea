namespace FenbeNor.InvestmentBaseUI.IPO
{
    partial class IPOPaymentDetails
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
            this.lblPartPaymentVal = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblTPartPaymentVal = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblPaymentMode = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.chkPartPayment = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.txtChequeAmount = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.dtChequeDate = new FenbeNor.BaseControls.Controls.TxDatePicker();
            this.txtBankBranchName = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtChequeDDNo = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtDrawnOnBank = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.cmbPaymentMode = new FenbeNor.BaseControls.Controls.TxLookUpEdit(this.components);
            this.chkOutstationCheque = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.layGrpMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layPaymentMode = new DevExpress.XtraLayout.LayoutControlItem();
            this.layDrawnBankName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layChequeDDNo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layBankBranchName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layChequeDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layAmount = new DevExpress.XtraLayout.LayoutControlItem();
            this.layPartPayment = new DevExpress.XtraLayout.LayoutControlItem();
            this.layOutstationCheque = new DevExpress.XtraLayout.LayoutControlItem();
            this.layPaymentType = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layMain)).BeginInit();
            this.layMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPartPayment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChequeAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtChequeDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtChequeDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBankBranchName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChequeDDNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDrawnOnBank.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPaymentMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOutstationCheque.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPaymentMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDrawnBankName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layChequeDDNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBankBranchName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layChequeDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPartPayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOutstationCheque)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPaymentType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layMain
            // 
            this.layMain.AllowCustomizationMenu = false;
            this.layMain.Controls.Add(this.lblPartPaymentVal);
            this.layMain.Controls.Add(this.lblPaymentMode);
            this.layMain.Controls.Add(this.chkPartPayment);
            this.layMain.Controls.Add(this.txtChequeAmount);
            this.layMain.Controls.Add(this.dtChequeDate);
            this.layMain.Controls.Add(this.lblTPartPaymentVal);
            this.layMain.Controls.Add(this.txtBankBranchName);
            this.layMain.Controls.Add(this.txtChequeDDNo);
            this.layMain.Controls.Add(this.txtDrawnOnBank);
            this.layMain.Controls.Add(this.cmbPaymentMode);
            this.layMain.Controls.Add(this.chkOutstationCheque);
            this.layMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layMain.Location = new System.Drawing.Point(0, 0);
            this.layMain.Name = "layMain";
            this.layMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(42, 136, 250, 350);
            this.layMain.OptionsFocus.EnableAutoTabOrder = false;
            this.layMain.OptionsView.HighlightFocusedItem = true;
            this.layMain.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layMain.Root = this.layGrpMain;
            this.layMain.Size = new System.Drawing.Size(429, 166);
            this.layMain.TabIndex = 0;
            this.layMain.Text = "txLayoutControl1";
            // 
            // lblPartPaymentVal
            // 
            this.lblPartPaymentVal.Location = new System.Drawing.Point(165, 145);
            this.lblPartPaymentVal.Name = "lblPartPaymentVal";
            this.lblPartPaymentVal.Size = new System.Drawing.Size(111, 13);
            this.lblPartPaymentVal.StyleController = this.layMain;
            this.lblPartPaymentVal.TabIndex = 14;
            // 
            // lblTPartPaymentVal
            // 
            this.lblTPartPaymentVal.Location = new System.Drawing.Point(165, 122);
            this.lblTPartPaymentVal.Name = "lblTPartPaymentVal";
            this.lblTPartPaymentVal.Size = new System.Drawing.Size(111, 13);
            this.lblTPartPaymentVal.StyleController = this.layMain;
            this.lblTPartPaymentVal.TabIndex = 13;
            // 
            // lblPaymentMode
            // 
            this.lblPaymentMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPaymentMode.Location = new System.Drawing.Point(2, 145);
            this.lblPaymentMode.Name = "lblPaymentMode";
            this.lblPaymentMode.Size = new System.Drawing.Size(159, 19);
            this.lblPaymentMode.StyleController = this.layMain;
            this.lblPaymentMode.TabIndex = 12;
            this.lblPaymentMode.Text = "Payment Mode";
            // 
            // chkPartPayment
            // 
            this.chkPartPayment.EnableAutoFocus = true;
            this.chkPartPayment.Enabled = false;
            this.chkPartPayment.Location = new System.Drawing.Point(280, 122);
            this.chkPartPayment.Name = "chkPartPayment";
            this.chkPartPayment.Properties.Caption = "Part Payment";
            this.chkPartPayment.Size = new System.Drawing.Size(147, 19);
            this.chkPartPayment.StyleController = this.layMain;
            this.chkPartPayment.TabIndex = 10;
            // 
            // txtChequeAmount
            // 
            this.txtChequeAmount.EnableAutoFocus = true;
            this.txtChequeAmount.Location = new System.Drawing.Point(165, 98);
            this.txtChequeAmount.Name = "txtChequeAmount";
            this.txtChequeAmount.Properties.MaxLength = 20;
            this.txtChequeAmount.Size = new System.Drawing.Size(262, 20);
            this.txtChequeAmount.StyleController = this.layMain;
            this.txtChequeAmount.TabIndex = 9;
            // 
            // dtChequeDate
            // 
            this.dtChequeDate.EditValue = null;
            this.dtChequeDate.EnableAutoFocus = true;
            this.dtChequeDate.Location = new System.Drawing.Point(2, 98);
            this.dtChequeDate.Name = "dtChequeDate";
            this.dtChequeDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dtChequeDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtChequeDate.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dtChequeDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtChequeDate.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dtChequeDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtChequeDate.Size = new System.Drawing.Size(159, 20);
            this.dtChequeDate.StyleController = this.layMain;
            this.dtChequeDate.TabIndex = 8;
            // 
            // txtBankBranchName
            // 
            this.txtBankBranchName.EnableAutoFocus = true;
            this.txtBankBranchName.Location = new System.Drawing.Point(165, 58);
            this.txtBankBranchName.Name = "txtBankBranchName";
            this.txtBankBranchName.Properties.MaxLength = 20;
            this.txtBankBranchName.Size = new System.Drawing.Size(262, 20);
            this.txtBankBranchName.StyleController = this.layMain;
            this.txtBankBranchName.TabIndex = 7;
            // 
            // txtChequeDDNo
            // 
            this.txtChequeDDNo.EnableAutoFocus = true;
            this.txtChequeDDNo.Location = new System.Drawing.Point(2, 58);
            this.txtChequeDDNo.Name = "txtChequeDDNo";
            this.txtChequeDDNo.Properties.MaxLength = 10;
            this.txtChequeDDNo.Size = new System.Drawing.Size(159, 20);
            this.txtChequeDDNo.StyleController = this.layMain;
            this.txtChequeDDNo.TabIndex = 6;
            // 
            // txtDrawnOnBank
            // 
            this.txtDrawnOnBank.EnableAutoFocus = true;
            this.txtDrawnOnBank.Location = new System.Drawing.Point(165, 18);
            this.txtDrawnOnBank.Name = "txtDrawnOnBank";
            this.txtDrawnOnBank.Properties.MaxLength = 20;
            this.txtDrawnOnBank.Size = new System.Drawing.Size(262, 20);
            this.txtDrawnOnBank.StyleController = this.layMain;
            this.txtDrawnOnBank.TabIndex = 5;
            // 
            // cmbPaymentMode
            // 
            this.cmbPaymentMode.AllowNew = false;
            this.cmbPaymentMode.EnableAutoFocus = true;
            this.cmbPaymentMode.Location = new System.Drawing.Point(2, 18);
            this.cmbPaymentMode.Name = "cmbPaymentMode";
            this.cmbPaymentMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPaymentMode.Properties.NullText = "";
            this.cmbPaymentMode.Size = new System.Drawing.Size(159, 20);
            this.cmbPaymentMode.StyleController = this.layMain;
            this.cmbPaymentMode.TabIndex = 4;
            // 
            // chkOutstationCheque
            // 
            this.chkOutstationCheque.EnableAutoFocus = true;
            this.chkOutstationCheque.Location = new System.Drawing.Point(280, 145);
            this.chkOutstationCheque.Name = "chkOutstationCheque";
            this.chkOutstationCheque.Properties.Caption = "Outstation Cheque";
            this.chkOutstationCheque.Size = new System.Drawing.Size(147, 19);
            this.chkOutstationCheque.StyleController = this.layMain;
            this.chkOutstationCheque.TabIndex = 11;
            // 
            // layGrpMain
            // 
            this.layGrpMain.CustomizationFormText = "layGrpMain";
            this.layGrpMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layGrpMain.GroupBordersVisible = false;
            this.layGrpMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layPaymentMode,
            this.layDrawnBankName,
            this.layChequeDDNo,
            this.layBankBranchName,
            this.layChequeDate,
            this.layAmount,
            this.layPartPayment,
            this.layOutstationCheque,
            this.layPaymentType,
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layGrpMain.Location = new System.Drawing.Point(0, 0);
            this.layGrpMain.Name = "layGrpMain";
            this.layGrpMain.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layGrpMain.Size = new System.Drawing.Size(429, 166);
            this.layGrpMain.Text = "layGrpMain";
            this.layGrpMain.TextVisible = false;
            // 
            // layPaymentMode
            // 
            this.layPaymentMode.Control = this.cmbPaymentMode;
            this.layPaymentMode.CustomizationFormText = "Cheque/DD";
            this.layPaymentMode.Location = new System.Drawing.Point(0, 0);
            this.layPaymentMode.MaxSize = new System.Drawing.Size(163, 40);
            this.layPaymentMode.MinSize = new System.Drawing.Size(163, 40);
            this.layPaymentMode.Name = "layPaymentMode";
            this.layPaymentMode.Size = new System.Drawing.Size(163, 40);
            this.layPaymentMode.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layPaymentMode.Text = "Cheque/DD";
            this.layPaymentMode.TextLocation = DevExpress.Utils.Locations.Top;
            this.layPaymentMode.TextSize = new System.Drawing.Size(154, 13);
            // 
            // layDrawnBankName
            // 
            this.layDrawnBankName.Control = this.txtDrawnOnBank;
            this.layDrawnBankName.CustomizationFormText = "Drawn On Bank";
            this.layDrawnBankName.Location = new System.Drawing.Point(163, 0);
            this.layDrawnBankName.MinSize = new System.Drawing.Size(158, 40);
            this.layDrawnBankName.Name = "layDrawnBankName";
            this.layDrawnBankName.Size = new System.Drawing.Size(266, 40);
            this.layDrawnBankName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layDrawnBankName.Text = "Drawn On Bank";
            this.layDrawnBankName.TextLocation = DevExpress.Utils.Locations.Top;
            this.layDrawnBankName.TextSize = new System.Drawing.Size(154, 13);
            // 
            // layChequeDDNo
            // 
            this.layChequeDDNo.Control = this.txtChequeDDNo;
            this.layChequeDDNo.CustomizationFormText = "Cheque/DD No";
            this.layChequeDDNo.Location = new System.Drawing.Point(0, 40);
            this.layChequeDDNo.MaxSize = new System.Drawing.Size(163, 40);
            this.layChequeDDNo.MinSize = new System.Drawing.Size(163, 40);
            this.layChequeDDNo.Name = "layChequeDDNo";
            this.layChequeDDNo.Size = new System.Drawing.Size(163, 40);
            this.layChequeDDNo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layChequeDDNo.Text = "Cheque/DD No";
            this.layChequeDDNo.TextLocation = DevExpress.Utils.Locations.Top;
            this.layChequeDDNo.TextSize = new System.Drawing.Size(154, 13);
            // 
            // layBankBranchName
            // 
            this.layBankBranchName.Control = this.txtBankBranchName;
            this.layBankBranchName.CustomizationFormText = "Bank Branch Name";
            this.layBankBranchName.Location = new System.Drawing.Point(163, 40);
            this.layBankBranchName.Name = "layBankBranchName";
            this.layBankBranchName.Size = new System.Drawing.Size(266, 40);
            this.layBankBranchName.Text = "Bank Branch Name";
            this.layBankBranchName.TextLocation = DevExpress.Utils.Locations.Top;
            this.layBankBranchName.TextSize = new System.Drawing.Size(154, 13);
            // 
            // layChequeDate
            // 
            this.layChequeDate.Control = this.dtChequeDate;
            this.layChequeDate.CustomizationFormText = "Cheque/DD Date (MM/DD/YYYY)";
            this.layChequeDate.Location = new System.Drawing.Point(0, 80);
            this.layChequeDate.MaxSize = new System.Drawing.Size(163, 40);
            this.layChequeDate.MinSize = new System.Drawing.Size(163, 40);
            this.layChequeDate.Name = "layChequeDate";
            this.layChequeDate.Size = new System.Drawing.Size(163, 40);
            this.layChequeDate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layChequeDate.Text = "Cheque/DD Date (MM/DD/YYYY)";
            this.layChequeDate.TextLocation = DevExpress.Utils.Locations.Top;
            this.layChequeDate.TextSize = new System.Drawing.Size(154, 13);
            // 
            // layAmount
            // 
            this.layAmount.Control = this.txtChequeAmount;
            this.layAmount.CustomizationFormText = "Cheque/DD Amount";
            this.layAmount.Location = new System.Drawing.Point(163, 80);
            this.layAmount.Name = "layAmount";
            this.layAmount.Size = new System.Drawing.Size(266, 40);
            this.layAmount.Text = "Cheque/DD Amount";
            this.layAmount.TextLocation = DevExpress.Utils.Locations.Top;
            this.layAmount.TextSize = new System.Drawing.Size(154, 13);
            // 
            // layPartPayment
            // 
            this.layPartPayment.Control = this.chkPartPayment;
            this.layPartPayment.CustomizationFormText = "layPartPayment";
            this.layPartPayment.Location = new System.Drawing.Point(278, 120);
            this.layPartPayment.MaxSize = new System.Drawing.Size(151, 23);
            this.layPartPayment.MinSize = new System.Drawing.Size(151, 23);
            this.layPartPayment.Name = "layPartPayment";
            this.layPartPayment.Size = new System.Drawing.Size(151, 23);
            this.layPartPayment.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layPartPayment.Text = "layPartPayment";
            this.layPartPayment.TextSize = new System.Drawing.Size(0, 0);
            this.layPartPayment.TextToControlDistance = 0;
            this.layPartPayment.TextVisible = false;
            // 
            // layOutstationCheque
            // 
            this.layOutstationCheque.Control = this.chkOutstationCheque;
            this.layOutstationCheque.CustomizationFormText = "layOutstationCheque";
            this.layOutstationCheque.Location = new System.Drawing.Point(278, 143);
            this.layOutstationCheque.MaxSize = new System.Drawing.Size(151, 23);
            this.layOutstationCheque.MinSize = new System.Drawing.Size(151, 23);
            this.layOutstationCheque.Name = "layOutstationCheque";
            this.layOutstationCheque.Size = new System.Drawing.Size(151, 23);
            this.layOutstationCheque.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layOutstationCheque.Text = "layOutstationCheque";
            this.layOutstationCheque.TextSize = new System.Drawing.Size(0, 0);
            this.layOutstationCheque.TextToControlDistance = 0;
            this.layOutstationCheque.TextVisible = false;
            // 
            // layPaymentType
            // 
            this.layPaymentType.Control = this.lblPaymentMode;
            this.layPaymentType.CustomizationFormText = "layoutControlItem1";
            this.layPaymentType.Location = new System.Drawing.Point(0, 120);
            this.layPaymentType.MaxSize = new System.Drawing.Size(163, 46);
            this.layPaymentType.MinSize = new System.Drawing.Size(163, 46);
            this.layPaymentType.Name = "layPaymentType";
            this.layPaymentType.Size = new System.Drawing.Size(163, 46);
            this.layPaymentType.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layPaymentType.Text = "Payment Mode";
            this.layPaymentType.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layPaymentType.TextLocation = DevExpress.Utils.Locations.Top;
            this.layPaymentType.TextSize = new System.Drawing.Size(100, 13);
            this.layPaymentType.TextToControlDistance = 10;
            this.layPaymentType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lblTPartPaymentVal;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(163, 120);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(115, 23);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.lblPartPaymentVal;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(163, 143);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(115, 23);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // IPOPaymentDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layMain);
            this.Name = "IPOPaymentDetails";
            this.Size = new System.Drawing.Size(429, 166);
            ((System.ComponentModel.ISupportInitialize)(this.layMain)).EndInit();
            this.layMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkPartPayment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChequeAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtChequeDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtChequeDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBankBranchName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChequeDDNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDrawnOnBank.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPaymentMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOutstationCheque.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPaymentMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDrawnBankName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layChequeDDNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBankBranchName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layChequeDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPartPayment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOutstationCheque)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPaymentType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private FenbeNor.BaseControls.Controls.TxLayoutControl layMain;
        private DevExpress.XtraLayout.LayoutControlGroup layGrpMain;
        private FenbeNor.BaseControls.Controls.TxLookUpEdit cmbPaymentMode;
        private DevExpress.XtraLayout.LayoutControlItem layPaymentMode;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtDrawnOnBank;
        private DevExpress.XtraLayout.LayoutControlItem layDrawnBankName;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtChequeDDNo;
        private DevExpress.XtraLayout.LayoutControlItem layChequeDDNo;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtBankBranchName;
        private DevExpress.XtraLayout.LayoutControlItem layBankBranchName;
        private FenbeNor.BaseControls.Controls.TxDatePicker dtChequeDate;
        private DevExpress.XtraLayout.LayoutControlItem layChequeDate;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtChequeAmount;
        private DevExpress.XtraLayout.LayoutControlItem layAmount;
        private FenbeNor.BaseControls.Controls.CheckBox chkPartPayment;
        private DevExpress.XtraLayout.LayoutControlItem layPartPayment;
        private FenbeNor.BaseControls.Controls.CheckBox chkOutstationCheque;
        private DevExpress.XtraLayout.LayoutControlItem layOutstationCheque;
        private FenbeNor.BaseControls.Controls.Label lblPaymentMode;
        private DevExpress.XtraLayout.LayoutControlItem layPaymentType;
        private FenbeNor.BaseControls.Controls.Label lblPartPaymentVal;
        private FenbeNor.BaseControls.Controls.Label lblTPartPaymentVal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    }
}
