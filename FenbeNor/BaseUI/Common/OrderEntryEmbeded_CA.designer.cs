namespace FenbeNor.BaseUI.Common
{
    public partial class OrderEntryEmbeded_CA : DevExpress.XtraEditors.XtraUserControl, FenbeNor.Interfaces.IOrderEntry
    {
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
            this.txtBrokerRef = new DevExpress.XtraEditors.TextEdit();
            this.txtContraBrokerID = new DevExpress.XtraEditors.TextEdit();
            this.txtMinFill = new FenbeNor.BaseControls.Controls.QuantityTextBox(this.components);
            this.txtDisscQty = new FenbeNor.BaseControls.Controls.QuantityTextBox(this.components);
            this.btnPlaceOrder = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.rtbRemarks = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.cmbEffectiveYield = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.cmbYield = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.cmbCommission = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.cmbCseFees = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.cmbBrokerClient = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbInvestor = new FenbeNor.BaseControls.Controls.InvestorCombo(this.components);
            this.cmbSegment = new FenbeNor.BaseControls.Controls.SegmentCombo(this.components);
            this.txtTriggerPrice = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.cmbPriceType = new FenbeNor.BaseControls.Controls.PriceType(this.components);
            this.dtValidityDate = new FenbeNor.BaseControls.Controls.TxDatePicker();
            this.cmbFillType = new FenbeNor.BaseControls.Controls.FillType(this.components);
            this.txtValue = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtPrice = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.txtQty = new FenbeNor.BaseControls.Controls.QuantityTextBox(this.components);
            this.cmbScript = new FenbeNor.BaseControls.Controls.ScriptCombo();
            this.cmbSettlement = new FenbeNor.BaseControls.Controls.SettlementType(this.components);
            this.cmbBoard = new FenbeNor.BaseControls.Controls.BoardCombo(this.components);
            this.cmbProduct = new FenbeNor.BaseControls.Controls.ProductCombo(this.components);
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcicmbProduct = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcicmbBoard = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcicmbSettlement = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcicmbScript = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcitxtQty = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcitxtPrice = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcitxtValue = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcicmbFillType = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcidtValidityDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcicmbPriceType = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcitxtTriggerPrice = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcicmbSegment = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcicmbInvestor = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcicmbCseFees = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcicmbCommision = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcicmbYield = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcicmbEffectiveYield = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcicmbBrokerClient = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcirtbRemarks = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcibtnPlaceOrder = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcitxtDisscQty = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcitxtMinFill = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcitxtContraBrokerID = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBrokerRef = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciInvestorName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lnkTradingHolidays = new FenbeNor.BaseControls.Controls.LinkLabel(this.components);
            this.chkPrice = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.chkYield = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.chkEffectYield = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.cmbExchange = new FenbeNor.BaseControls.Controls.ExchangeCombo(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBrokerRef.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContraBrokerID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinFill.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDisscQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtbRemarks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEffectiveYield.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbYield.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCommission.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCseFees.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBrokerClient.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTriggerPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPriceType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtValidityDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtValidityDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFillType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScript.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSettlement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcicmbProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcicmbBoard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcicmbSettlement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcicmbScript)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcitxtQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcitxtPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcitxtValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcicmbFillType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcidtValidityDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcicmbPriceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcitxtTriggerPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcicmbSegment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcicmbInvestor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcicmbCseFees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcicmbCommision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcicmbYield)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcicmbEffectiveYield)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcicmbBrokerClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcirtbRemarks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcibtnPlaceOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcitxtDisscQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcitxtMinFill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcitxtContraBrokerID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBrokerRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInvestorName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkYield.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEffectYield.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.lblInvestorName);
            this.txLayoutControl1.Controls.Add(this.txtBrokerRef);
            this.txLayoutControl1.Controls.Add(this.txtContraBrokerID);
            this.txLayoutControl1.Controls.Add(this.txtMinFill);
            this.txLayoutControl1.Controls.Add(this.txtDisscQty);
            this.txLayoutControl1.Controls.Add(this.btnPlaceOrder);
            this.txLayoutControl1.Controls.Add(this.rtbRemarks);
            this.txLayoutControl1.Controls.Add(this.cmbEffectiveYield);
            this.txLayoutControl1.Controls.Add(this.cmbYield);
            this.txLayoutControl1.Controls.Add(this.cmbCommission);
            this.txLayoutControl1.Controls.Add(this.cmbCseFees);
            this.txLayoutControl1.Controls.Add(this.cmbBrokerClient);
            this.txLayoutControl1.Controls.Add(this.cmbInvestor);
            this.txLayoutControl1.Controls.Add(this.cmbSegment);
            this.txLayoutControl1.Controls.Add(this.txtTriggerPrice);
            this.txLayoutControl1.Controls.Add(this.cmbPriceType);
            this.txLayoutControl1.Controls.Add(this.dtValidityDate);
            this.txLayoutControl1.Controls.Add(this.cmbFillType);
            this.txLayoutControl1.Controls.Add(this.txtValue);
            this.txLayoutControl1.Controls.Add(this.txtPrice);
            this.txLayoutControl1.Controls.Add(this.txtQty);
            this.txLayoutControl1.Controls.Add(this.cmbScript);
            this.txLayoutControl1.Controls.Add(this.cmbSettlement);
            this.txLayoutControl1.Controls.Add(this.cmbBoard);
            this.txLayoutControl1.Controls.Add(this.cmbProduct);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1026, 93, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(300, 330);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // lblInvestorName
            // 
            this.lblInvestorName.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblInvestorName.Location = new System.Drawing.Point(195, 162);
            this.lblInvestorName.Name = "lblInvestorName";
            this.lblInvestorName.Size = new System.Drawing.Size(103, 13);
            this.lblInvestorName.StyleController = this.txLayoutControl1;
            this.lblInvestorName.TabIndex = 14;
            this.lblInvestorName.Text = "Investor ID/Name";
            // 
            // txtBrokerRef
            // 
            this.txtBrokerRef.Location = new System.Drawing.Point(227, 275);
            this.txtBrokerRef.Name = "txtBrokerRef";
            this.txtBrokerRef.Size = new System.Drawing.Size(71, 20);
            this.txtBrokerRef.StyleController = this.txLayoutControl1;
            this.txtBrokerRef.TabIndex = 24;
            // 
            // txtContraBrokerID
            // 
            this.txtContraBrokerID.Location = new System.Drawing.Point(152, 275);
            this.txtContraBrokerID.Name = "txtContraBrokerID";
            this.txtContraBrokerID.Size = new System.Drawing.Size(71, 20);
            this.txtContraBrokerID.StyleController = this.txLayoutControl1;
            this.txtContraBrokerID.TabIndex = 23;
            // 
            // txtMinFill
            // 
            this.txtMinFill.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMinFill.EnableAutoFocus = true;
            this.txtMinFill.Location = new System.Drawing.Point(77, 275);
            this.txtMinFill.Name = "txtMinFill";
            this.txtMinFill.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtMinFill.Properties.Mask.EditMask = "##,##,##,###";
            this.txtMinFill.Properties.MaxLength = 7;
            this.txtMinFill.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.txtMinFill.Size = new System.Drawing.Size(71, 20);
            this.txtMinFill.StyleController = this.txLayoutControl1;
            this.txtMinFill.TabIndex = 22;
            // 
            // txtDisscQty
            // 
            this.txtDisscQty.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtDisscQty.EnableAutoFocus = true;
            this.txtDisscQty.Location = new System.Drawing.Point(2, 275);
            this.txtDisscQty.Name = "txtDisscQty";
            this.txtDisscQty.Properties.Increment = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtDisscQty.Properties.Mask.BeepOnError = true;
            this.txtDisscQty.Properties.Mask.EditMask = "##,##,##,###";
            this.txtDisscQty.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtDisscQty.Properties.MaxLength = 7;
            this.txtDisscQty.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.txtDisscQty.Size = new System.Drawing.Size(71, 20);
            this.txtDisscQty.StyleController = this.txLayoutControl1;
            this.txtDisscQty.TabIndex = 21;
            // 
            // btnPlaceOrder
            // 
            this.btnPlaceOrder.Location = new System.Drawing.Point(237, 233);
            this.btnPlaceOrder.Name = "btnPlaceOrder";
            this.btnPlaceOrder.Size = new System.Drawing.Size(61, 22);
            this.btnPlaceOrder.StyleController = this.txLayoutControl1;
            this.btnPlaceOrder.TabIndex = 25;
            this.btnPlaceOrder.Text = "&Submit";
            // 
            // rtbRemarks
            // 
            this.rtbRemarks.EnableAutoFocus = true;
            this.rtbRemarks.Location = new System.Drawing.Point(77, 235);
            this.rtbRemarks.Name = "rtbRemarks";
            this.rtbRemarks.Size = new System.Drawing.Size(146, 20);
            this.rtbRemarks.StyleController = this.txLayoutControl1;
            this.rtbRemarks.TabIndex = 20;
            // 
            // cmbEffectiveYield
            // 
            this.cmbEffectiveYield.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cmbEffectiveYield.EnableAutoFocus = true;
            this.cmbEffectiveYield.Location = new System.Drawing.Point(227, 195);
            this.cmbEffectiveYield.Margin = new System.Windows.Forms.Padding(0);
            this.cmbEffectiveYield.Name = "cmbEffectiveYield";
            this.cmbEffectiveYield.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cmbEffectiveYield.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.cmbEffectiveYield.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.cmbEffectiveYield.Size = new System.Drawing.Size(71, 20);
            this.cmbEffectiveYield.StyleController = this.txLayoutControl1;
            this.cmbEffectiveYield.TabIndex = 18;
            // 
            // cmbYield
            // 
            this.cmbYield.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cmbYield.EnableAutoFocus = true;
            this.cmbYield.Location = new System.Drawing.Point(152, 195);
            this.cmbYield.Name = "cmbYield";
            this.cmbYield.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cmbYield.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.cmbYield.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.cmbYield.Size = new System.Drawing.Size(71, 20);
            this.cmbYield.StyleController = this.txLayoutControl1;
            this.cmbYield.TabIndex = 17;
            // 
            // cmbCommission
            // 
            this.cmbCommission.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cmbCommission.EnableAutoFocus = true;
            this.cmbCommission.Location = new System.Drawing.Point(77, 195);
            this.cmbCommission.Name = "cmbCommission";
            this.cmbCommission.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cmbCommission.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.cmbCommission.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.cmbCommission.Size = new System.Drawing.Size(71, 20);
            this.cmbCommission.StyleController = this.txLayoutControl1;
            this.cmbCommission.TabIndex = 16;
            // 
            // cmbCseFees
            // 
            this.cmbCseFees.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cmbCseFees.EnableAutoFocus = true;
            this.cmbCseFees.Location = new System.Drawing.Point(2, 195);
            this.cmbCseFees.Name = "cmbCseFees";
            this.cmbCseFees.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cmbCseFees.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.cmbCseFees.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.cmbCseFees.Size = new System.Drawing.Size(71, 20);
            this.cmbCseFees.StyleController = this.txLayoutControl1;
            this.cmbCseFees.TabIndex = 15;
            // 
            // cmbBrokerClient
            // 
            this.cmbBrokerClient.EditValue = "Local-Local";
            this.cmbBrokerClient.Location = new System.Drawing.Point(2, 235);
            this.cmbBrokerClient.Name = "cmbBrokerClient";
            this.cmbBrokerClient.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBrokerClient.Properties.Items.AddRange(new object[] {
            "Local-Local",
            "Local-Foreign",
            "Foreign-Foreign"});
            this.cmbBrokerClient.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbBrokerClient.Size = new System.Drawing.Size(71, 20);
            this.cmbBrokerClient.StyleController = this.txLayoutControl1;
            this.cmbBrokerClient.TabIndex = 19;
            // 
            // cmbInvestor
            // 
            this.cmbInvestor.ActionObject = null;
            this.cmbInvestor.AllowNewInvestor = false;
            this.cmbInvestor.EnableAutoFocus = true;
            this.cmbInvestor.Location = new System.Drawing.Point(169, 138);
            this.cmbInvestor.Name = "cmbInvestor";
            this.cmbInvestor.Properties.AutoComplete = false;
            this.cmbInvestor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbInvestor.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbInvestor.Properties.NullText = "";
            this.cmbInvestor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbInvestor.Size = new System.Drawing.Size(129, 20);
            this.cmbInvestor.StyleController = this.txLayoutControl1;
            this.cmbInvestor.TabIndex = 13;
            // 
            // cmbSegment
            // 
            this.cmbSegment.EnableAutoFocus = true;
            this.cmbSegment.Location = new System.Drawing.Point(97, 138);
            this.cmbSegment.Name = "cmbSegment";
            this.cmbSegment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSegment.Properties.NullText = "";
            this.cmbSegment.Size = new System.Drawing.Size(68, 20);
            this.cmbSegment.StyleController = this.txLayoutControl1;
            this.cmbSegment.TabIndex = 12;
            // 
            // txtTriggerPrice
            // 
            this.txtTriggerPrice.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTriggerPrice.EnableAutoFocus = true;
            this.txtTriggerPrice.Location = new System.Drawing.Point(2, 138);
            this.txtTriggerPrice.Name = "txtTriggerPrice";
            this.txtTriggerPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtTriggerPrice.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.txtTriggerPrice.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.txtTriggerPrice.Size = new System.Drawing.Size(91, 20);
            this.txtTriggerPrice.StyleController = this.txLayoutControl1;
            this.txtTriggerPrice.TabIndex = 11;
            // 
            // cmbPriceType
            // 
            this.cmbPriceType.EnableAutoFocus = true;
            this.cmbPriceType.Location = new System.Drawing.Point(197, 98);
            this.cmbPriceType.Name = "cmbPriceType";
            this.cmbPriceType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPriceType.Properties.NullText = "";
            this.cmbPriceType.Size = new System.Drawing.Size(101, 20);
            this.cmbPriceType.StyleController = this.txLayoutControl1;
            this.cmbPriceType.TabIndex = 10;
            // 
            // dtValidityDate
            // 
            this.dtValidityDate.EditValue = null;
            this.dtValidityDate.EnableAutoFocus = true;
            this.dtValidityDate.Location = new System.Drawing.Point(97, 98);
            this.dtValidityDate.Name = "dtValidityDate";
            this.dtValidityDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dtValidityDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtValidityDate.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dtValidityDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtValidityDate.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dtValidityDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtValidityDate.Size = new System.Drawing.Size(96, 20);
            this.dtValidityDate.StyleController = this.txLayoutControl1;
            this.dtValidityDate.TabIndex = 9;
            // 
            // cmbFillType
            // 
            this.cmbFillType.EnableAutoFocus = true;
            this.cmbFillType.Location = new System.Drawing.Point(2, 98);
            this.cmbFillType.Name = "cmbFillType";
            this.cmbFillType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbFillType.Properties.NullText = "";
            this.cmbFillType.Size = new System.Drawing.Size(91, 20);
            this.cmbFillType.StyleController = this.txLayoutControl1;
            this.cmbFillType.TabIndex = 8;
            // 
            // txtValue
            // 
            this.txtValue.EnableAutoFocus = true;
            this.txtValue.Location = new System.Drawing.Point(197, 58);
            this.txtValue.Name = "txtValue";
            this.txtValue.Properties.DisplayFormat.FormatString = "#,#0.00";
            this.txtValue.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtValue.Size = new System.Drawing.Size(101, 20);
            this.txtValue.StyleController = this.txLayoutControl1;
            this.txtValue.TabIndex = 7;
            // 
            // txtPrice
            // 
            this.txtPrice.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPrice.EnableAutoFocus = true;
            this.txtPrice.Location = new System.Drawing.Point(97, 58);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtPrice.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.txtPrice.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.txtPrice.Size = new System.Drawing.Size(96, 20);
            this.txtPrice.StyleController = this.txLayoutControl1;
            this.txtPrice.TabIndex = 6;
            // 
            // txtQty
            // 
            this.txtQty.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtQty.EnableAutoFocus = true;
            this.txtQty.Location = new System.Drawing.Point(2, 58);
            this.txtQty.Name = "txtQty";
            this.txtQty.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtQty.Properties.MaxLength = 10;
            this.txtQty.Properties.MaxValue = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.txtQty.Size = new System.Drawing.Size(91, 20);
            this.txtQty.StyleController = this.txLayoutControl1;
            this.txtQty.TabIndex = 5;
            // 
            // cmbScript
            // 
            this.cmbScript.EnableAutoFocus = true;
            this.cmbScript.Exchange = null;
            this.cmbScript.Location = new System.Drawing.Point(218, 18);
            this.cmbScript.Name = "cmbScript";
            this.cmbScript.Properties.AutoComplete = false;
            this.cmbScript.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbScript.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbScript.Properties.NullText = "";
            this.cmbScript.Properties.PopupFormSize = new System.Drawing.Size(79, 20);
            this.cmbScript.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbScript.Size = new System.Drawing.Size(80, 20);
            this.cmbScript.StyleController = this.txLayoutControl1;
            this.cmbScript.TabIndex = 4;
            // 
            // cmbSettlement
            // 
            this.cmbSettlement.EnableAutoFocus = true;
            this.cmbSettlement.Location = new System.Drawing.Point(146, 18);
            this.cmbSettlement.Name = "cmbSettlement";
            this.cmbSettlement.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSettlement.Properties.NullText = "";
            this.cmbSettlement.Size = new System.Drawing.Size(68, 20);
            this.cmbSettlement.StyleController = this.txLayoutControl1;
            this.cmbSettlement.TabIndex = 3;
            // 
            // cmbBoard
            // 
            this.cmbBoard.EnableAutoFocus = true;
            this.cmbBoard.Location = new System.Drawing.Point(74, 18);
            this.cmbBoard.Name = "cmbBoard";
            this.cmbBoard.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBoard.Properties.NullText = "";
            this.cmbBoard.Size = new System.Drawing.Size(68, 20);
            this.cmbBoard.StyleController = this.txLayoutControl1;
            this.cmbBoard.TabIndex = 2;
            // 
            // cmbProduct
            // 
            this.cmbProduct.EnableAutoFocus = true;
            this.cmbProduct.Location = new System.Drawing.Point(2, 18);
            this.cmbProduct.Name = "cmbProduct";
            this.cmbProduct.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbProduct.Properties.NullText = "";
            this.cmbProduct.Size = new System.Drawing.Size(68, 20);
            this.cmbProduct.StyleController = this.txLayoutControl1;
            this.cmbProduct.TabIndex = 1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcicmbProduct,
            this.lcicmbBoard,
            this.lcicmbSettlement,
            this.lcicmbScript,
            this.lcitxtQty,
            this.lcitxtPrice,
            this.lcitxtValue,
            this.emptySpaceItem1,
            this.lcicmbFillType,
            this.lcidtValidityDate,
            this.lcicmbPriceType,
            this.lcitxtTriggerPrice,
            this.lcicmbSegment,
            this.lcicmbInvestor,
            this.lcicmbCseFees,
            this.lcicmbCommision,
            this.lcicmbYield,
            this.lcicmbEffectiveYield,
            this.lcicmbBrokerClient,
            this.lcirtbRemarks,
            this.lcibtnPlaceOrder,
            this.emptySpaceItem4,
            this.emptySpaceItem5,
            this.lcitxtDisscQty,
            this.lcitxtMinFill,
            this.lcitxtContraBrokerID,
            this.lciBrokerRef,
            this.emptySpaceItem2,
            this.lciInvestorName});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(300, 330);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lcicmbProduct
            // 
            this.lcicmbProduct.Control = this.cmbProduct;
            this.lcicmbProduct.CustomizationFormText = "Product";
            this.lcicmbProduct.Location = new System.Drawing.Point(0, 0);
            this.lcicmbProduct.Name = "lcicmbProduct";
            this.lcicmbProduct.Size = new System.Drawing.Size(72, 40);
            this.lcicmbProduct.Text = "Product";
            this.lcicmbProduct.TextLocation = DevExpress.Utils.Locations.Top;
            this.lcicmbProduct.TextSize = new System.Drawing.Size(67, 13);
            // 
            // lcicmbBoard
            // 
            this.lcicmbBoard.Control = this.cmbBoard;
            this.lcicmbBoard.CustomizationFormText = "Board";
            this.lcicmbBoard.Location = new System.Drawing.Point(72, 0);
            this.lcicmbBoard.Name = "lcicmbBoard";
            this.lcicmbBoard.Size = new System.Drawing.Size(72, 40);
            this.lcicmbBoard.Text = "Board";
            this.lcicmbBoard.TextLocation = DevExpress.Utils.Locations.Top;
            this.lcicmbBoard.TextSize = new System.Drawing.Size(67, 13);
            // 
            // lcicmbSettlement
            // 
            this.lcicmbSettlement.Control = this.cmbSettlement;
            this.lcicmbSettlement.CustomizationFormText = "Settlement Type";
            this.lcicmbSettlement.Location = new System.Drawing.Point(144, 0);
            this.lcicmbSettlement.Name = "lcicmbSettlement";
            this.lcicmbSettlement.Size = new System.Drawing.Size(72, 40);
            this.lcicmbSettlement.Text = "Settlement";
            this.lcicmbSettlement.TextLocation = DevExpress.Utils.Locations.Top;
            this.lcicmbSettlement.TextSize = new System.Drawing.Size(67, 13);
            // 
            // lcicmbScript
            // 
            this.lcicmbScript.Control = this.cmbScript;
            this.lcicmbScript.CustomizationFormText = "Symbol";
            this.lcicmbScript.Location = new System.Drawing.Point(216, 0);
            this.lcicmbScript.Name = "lcicmbScript";
            this.lcicmbScript.Size = new System.Drawing.Size(84, 40);
            this.lcicmbScript.Text = "Symbol";
            this.lcicmbScript.TextLocation = DevExpress.Utils.Locations.Top;
            this.lcicmbScript.TextSize = new System.Drawing.Size(67, 13);
            // 
            // lcitxtQty
            // 
            this.lcitxtQty.Control = this.txtQty;
            this.lcitxtQty.CustomizationFormText = "Qty";
            this.lcitxtQty.Location = new System.Drawing.Point(0, 40);
            this.lcitxtQty.Name = "lcitxtQty";
            this.lcitxtQty.Size = new System.Drawing.Size(95, 40);
            this.lcitxtQty.Text = "Qty";
            this.lcitxtQty.TextLocation = DevExpress.Utils.Locations.Top;
            this.lcitxtQty.TextSize = new System.Drawing.Size(67, 13);
            // 
            // lcitxtPrice
            // 
            this.lcitxtPrice.Control = this.txtPrice;
            this.lcitxtPrice.CustomizationFormText = "Price";
            this.lcitxtPrice.Location = new System.Drawing.Point(95, 40);
            this.lcitxtPrice.Name = "lcitxtPrice";
            this.lcitxtPrice.Size = new System.Drawing.Size(100, 40);
            this.lcitxtPrice.Text = "Price";
            this.lcitxtPrice.TextLocation = DevExpress.Utils.Locations.Top;
            this.lcitxtPrice.TextSize = new System.Drawing.Size(67, 13);
            // 
            // lcitxtValue
            // 
            this.lcitxtValue.Control = this.txtValue;
            this.lcitxtValue.CustomizationFormText = "Value";
            this.lcitxtValue.Location = new System.Drawing.Point(195, 40);
            this.lcitxtValue.Name = "lcitxtValue";
            this.lcitxtValue.Size = new System.Drawing.Size(105, 40);
            this.lcitxtValue.Text = "Value";
            this.lcitxtValue.TextLocation = DevExpress.Utils.Locations.Top;
            this.lcitxtValue.TextSize = new System.Drawing.Size(67, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 160);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(193, 17);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcicmbFillType
            // 
            this.lcicmbFillType.Control = this.cmbFillType;
            this.lcicmbFillType.CustomizationFormText = "Fill Type";
            this.lcicmbFillType.Location = new System.Drawing.Point(0, 80);
            this.lcicmbFillType.Name = "lcicmbFillType";
            this.lcicmbFillType.Size = new System.Drawing.Size(95, 40);
            this.lcicmbFillType.Text = "Fill Type";
            this.lcicmbFillType.TextLocation = DevExpress.Utils.Locations.Top;
            this.lcicmbFillType.TextSize = new System.Drawing.Size(67, 13);
            // 
            // lcidtValidityDate
            // 
            this.lcidtValidityDate.Control = this.dtValidityDate;
            this.lcidtValidityDate.CustomizationFormText = "Validity Date";
            this.lcidtValidityDate.Location = new System.Drawing.Point(95, 80);
            this.lcidtValidityDate.Name = "lcidtValidityDate";
            this.lcidtValidityDate.Size = new System.Drawing.Size(100, 40);
            this.lcidtValidityDate.Text = "Validity Date";
            this.lcidtValidityDate.TextLocation = DevExpress.Utils.Locations.Top;
            this.lcidtValidityDate.TextSize = new System.Drawing.Size(67, 13);
            // 
            // lcicmbPriceType
            // 
            this.lcicmbPriceType.Control = this.cmbPriceType;
            this.lcicmbPriceType.CustomizationFormText = "Price Type";
            this.lcicmbPriceType.Location = new System.Drawing.Point(195, 80);
            this.lcicmbPriceType.Name = "lcicmbPriceType";
            this.lcicmbPriceType.Size = new System.Drawing.Size(105, 40);
            this.lcicmbPriceType.Text = "Price Type";
            this.lcicmbPriceType.TextLocation = DevExpress.Utils.Locations.Top;
            this.lcicmbPriceType.TextSize = new System.Drawing.Size(67, 13);
            // 
            // lcitxtTriggerPrice
            // 
            this.lcitxtTriggerPrice.Control = this.txtTriggerPrice;
            this.lcitxtTriggerPrice.CustomizationFormText = "Trigger Price";
            this.lcitxtTriggerPrice.Location = new System.Drawing.Point(0, 120);
            this.lcitxtTriggerPrice.Name = "lcitxtTriggerPrice";
            this.lcitxtTriggerPrice.Size = new System.Drawing.Size(95, 40);
            this.lcitxtTriggerPrice.Text = "Trigger Price";
            this.lcitxtTriggerPrice.TextLocation = DevExpress.Utils.Locations.Top;
            this.lcitxtTriggerPrice.TextSize = new System.Drawing.Size(67, 13);
            // 
            // lcicmbSegment
            // 
            this.lcicmbSegment.Control = this.cmbSegment;
            this.lcicmbSegment.CustomizationFormText = "Segment";
            this.lcicmbSegment.Location = new System.Drawing.Point(95, 120);
            this.lcicmbSegment.Name = "lcicmbSegment";
            this.lcicmbSegment.Size = new System.Drawing.Size(72, 40);
            this.lcicmbSegment.Text = "Segment";
            this.lcicmbSegment.TextLocation = DevExpress.Utils.Locations.Top;
            this.lcicmbSegment.TextSize = new System.Drawing.Size(67, 13);
            // 
            // lcicmbInvestor
            // 
            this.lcicmbInvestor.Control = this.cmbInvestor;
            this.lcicmbInvestor.CustomizationFormText = "Inv. ID/Name";
            this.lcicmbInvestor.Location = new System.Drawing.Point(167, 120);
            this.lcicmbInvestor.Name = "lcicmbInvestor";
            this.lcicmbInvestor.Size = new System.Drawing.Size(133, 40);
            this.lcicmbInvestor.Text = "Inv. ID/Name";
            this.lcicmbInvestor.TextLocation = DevExpress.Utils.Locations.Top;
            this.lcicmbInvestor.TextSize = new System.Drawing.Size(67, 13);
            // 
            // lcicmbCseFees
            // 
            this.lcicmbCseFees.Control = this.cmbCseFees;
            this.lcicmbCseFees.CustomizationFormText = "Cse Fees";
            this.lcicmbCseFees.Location = new System.Drawing.Point(0, 177);
            this.lcicmbCseFees.Name = "lcicmbCseFees";
            this.lcicmbCseFees.Size = new System.Drawing.Size(75, 40);
            this.lcicmbCseFees.Text = "Cse Fees";
            this.lcicmbCseFees.TextLocation = DevExpress.Utils.Locations.Top;
            this.lcicmbCseFees.TextSize = new System.Drawing.Size(67, 13);
            // 
            // lcicmbCommision
            // 
            this.lcicmbCommision.Control = this.cmbCommission;
            this.lcicmbCommision.CustomizationFormText = "Commission";
            this.lcicmbCommision.Location = new System.Drawing.Point(75, 177);
            this.lcicmbCommision.Name = "lcicmbCommision";
            this.lcicmbCommision.Size = new System.Drawing.Size(75, 40);
            this.lcicmbCommision.Text = "Commission";
            this.lcicmbCommision.TextLocation = DevExpress.Utils.Locations.Top;
            this.lcicmbCommision.TextSize = new System.Drawing.Size(67, 13);
            // 
            // lcicmbYield
            // 
            this.lcicmbYield.Control = this.cmbYield;
            this.lcicmbYield.CustomizationFormText = "Yield";
            this.lcicmbYield.Location = new System.Drawing.Point(150, 177);
            this.lcicmbYield.Name = "lcicmbYield";
            this.lcicmbYield.Size = new System.Drawing.Size(75, 40);
            this.lcicmbYield.Text = "Yield";
            this.lcicmbYield.TextLocation = DevExpress.Utils.Locations.Top;
            this.lcicmbYield.TextSize = new System.Drawing.Size(67, 13);
            // 
            // lcicmbEffectiveYield
            // 
            this.lcicmbEffectiveYield.Control = this.cmbEffectiveYield;
            this.lcicmbEffectiveYield.CustomizationFormText = " Eff Yield";
            this.lcicmbEffectiveYield.Location = new System.Drawing.Point(225, 177);
            this.lcicmbEffectiveYield.Name = "lcicmbEffectiveYield";
            this.lcicmbEffectiveYield.Size = new System.Drawing.Size(75, 40);
            this.lcicmbEffectiveYield.Text = " Eff Yield";
            this.lcicmbEffectiveYield.TextLocation = DevExpress.Utils.Locations.Top;
            this.lcicmbEffectiveYield.TextSize = new System.Drawing.Size(67, 13);
            // 
            // lcicmbBrokerClient
            // 
            this.lcicmbBrokerClient.Control = this.cmbBrokerClient;
            this.lcicmbBrokerClient.CustomizationFormText = "Broker Client";
            this.lcicmbBrokerClient.Location = new System.Drawing.Point(0, 217);
            this.lcicmbBrokerClient.Name = "lcicmbBrokerClient";
            this.lcicmbBrokerClient.Size = new System.Drawing.Size(75, 40);
            this.lcicmbBrokerClient.Text = "Broker Client";
            this.lcicmbBrokerClient.TextLocation = DevExpress.Utils.Locations.Top;
            this.lcicmbBrokerClient.TextSize = new System.Drawing.Size(67, 13);
            // 
            // lcirtbRemarks
            // 
            this.lcirtbRemarks.Control = this.rtbRemarks;
            this.lcirtbRemarks.CustomizationFormText = "Remarks";
            this.lcirtbRemarks.Location = new System.Drawing.Point(75, 217);
            this.lcirtbRemarks.Name = "lcirtbRemarks";
            this.lcirtbRemarks.Size = new System.Drawing.Size(150, 40);
            this.lcirtbRemarks.Text = "Remarks";
            this.lcirtbRemarks.TextLocation = DevExpress.Utils.Locations.Top;
            this.lcirtbRemarks.TextSize = new System.Drawing.Size(67, 13);
            // 
            // lcibtnPlaceOrder
            // 
            this.lcibtnPlaceOrder.Control = this.btnPlaceOrder;
            this.lcibtnPlaceOrder.CustomizationFormText = "layoutControlItem20";
            this.lcibtnPlaceOrder.Location = new System.Drawing.Point(235, 231);
            this.lcibtnPlaceOrder.MinSize = new System.Drawing.Size(54, 26);
            this.lcibtnPlaceOrder.Name = "lcibtnPlaceOrder";
            this.lcibtnPlaceOrder.Size = new System.Drawing.Size(65, 26);
            this.lcibtnPlaceOrder.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcibtnPlaceOrder.Text = "lcibtnPlaceOrder";
            this.lcibtnPlaceOrder.TextSize = new System.Drawing.Size(0, 0);
            this.lcibtnPlaceOrder.TextToControlDistance = 0;
            this.lcibtnPlaceOrder.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(225, 217);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(10, 40);
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem5.Location = new System.Drawing.Point(235, 217);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(65, 14);
            this.emptySpaceItem5.Text = "emptySpaceItem5";
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcitxtDisscQty
            // 
            this.lcitxtDisscQty.Control = this.txtDisscQty;
            this.lcitxtDisscQty.CustomizationFormText = "Dissclose Qty";
            this.lcitxtDisscQty.Location = new System.Drawing.Point(0, 257);
            this.lcitxtDisscQty.Name = "lcitxtDisscQty";
            this.lcitxtDisscQty.Size = new System.Drawing.Size(75, 40);
            this.lcitxtDisscQty.Text = "Dissclose Qty";
            this.lcitxtDisscQty.TextLocation = DevExpress.Utils.Locations.Top;
            this.lcitxtDisscQty.TextSize = new System.Drawing.Size(67, 13);
            // 
            // lcitxtMinFill
            // 
            this.lcitxtMinFill.Control = this.txtMinFill;
            this.lcitxtMinFill.CustomizationFormText = "Minimum Fill";
            this.lcitxtMinFill.Location = new System.Drawing.Point(75, 257);
            this.lcitxtMinFill.Name = "lcitxtMinFill";
            this.lcitxtMinFill.Size = new System.Drawing.Size(75, 40);
            this.lcitxtMinFill.Text = "Minimum Fill";
            this.lcitxtMinFill.TextLocation = DevExpress.Utils.Locations.Top;
            this.lcitxtMinFill.TextSize = new System.Drawing.Size(67, 13);
            // 
            // lcitxtContraBrokerID
            // 
            this.lcitxtContraBrokerID.Control = this.txtContraBrokerID;
            this.lcitxtContraBrokerID.CustomizationFormText = "Contra Broker ID";
            this.lcitxtContraBrokerID.Location = new System.Drawing.Point(150, 257);
            this.lcitxtContraBrokerID.Name = "lcitxtContraBrokerID";
            this.lcitxtContraBrokerID.Size = new System.Drawing.Size(75, 40);
            this.lcitxtContraBrokerID.Text = "Contra Broker";
            this.lcitxtContraBrokerID.TextLocation = DevExpress.Utils.Locations.Top;
            this.lcitxtContraBrokerID.TextSize = new System.Drawing.Size(67, 13);
            // 
            // lciBrokerRef
            // 
            this.lciBrokerRef.Control = this.txtBrokerRef;
            this.lciBrokerRef.CustomizationFormText = "Broker Ref.";
            this.lciBrokerRef.Location = new System.Drawing.Point(225, 257);
            this.lciBrokerRef.Name = "lciBrokerRef";
            this.lciBrokerRef.Size = new System.Drawing.Size(75, 40);
            this.lciBrokerRef.Text = "Broker Ref.";
            this.lciBrokerRef.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciBrokerRef.TextSize = new System.Drawing.Size(67, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 297);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(300, 33);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciInvestorName
            // 
            this.lciInvestorName.Control = this.lblInvestorName;
            this.lciInvestorName.CustomizationFormText = "layoutControlItem25";
            this.lciInvestorName.Location = new System.Drawing.Point(193, 160);
            this.lciInvestorName.Name = "lciInvestorName";
            this.lciInvestorName.Size = new System.Drawing.Size(107, 17);
            this.lciInvestorName.Text = "lciInvestorName";
            this.lciInvestorName.TextSize = new System.Drawing.Size(0, 0);
            this.lciInvestorName.TextToControlDistance = 0;
            this.lciInvestorName.TextVisible = false;
            // 
            // lnkTradingHolidays
            // 
            this.lnkTradingHolidays.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lnkTradingHolidays.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lnkTradingHolidays.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkTradingHolidays.Link = null;
            this.lnkTradingHolidays.Location = new System.Drawing.Point(7, 304);
            this.lnkTradingHolidays.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(211)))));
            this.lnkTradingHolidays.Name = "lnkTradingHolidays";
            this.lnkTradingHolidays.OpenInAppBrowser = false;
            this.lnkTradingHolidays.Size = new System.Drawing.Size(15, 13);
            this.lnkTradingHolidays.TabIndex = 30;
            this.lnkTradingHolidays.Text = "TH";
            this.lnkTradingHolidays.TextAsLink = false;
            // 
            // chkPrice
            // 
            this.chkPrice.EnableAutoFocus = true;
            this.chkPrice.Location = new System.Drawing.Point(33, 304);
            this.chkPrice.Margin = new System.Windows.Forms.Padding(0);
            this.chkPrice.Name = "chkPrice";
            this.chkPrice.Properties.Caption = "";
            this.chkPrice.Size = new System.Drawing.Size(23, 19);
            this.chkPrice.StyleController = this.txLayoutControl1;
            this.chkPrice.TabIndex = 31;
            this.chkPrice.TabStop = false;
            this.chkPrice.Visible = false;
            // 
            // chkYield
            // 
            this.chkYield.EnableAutoFocus = true;
            this.chkYield.Location = new System.Drawing.Point(62, 304);
            this.chkYield.Margin = new System.Windows.Forms.Padding(0);
            this.chkYield.Name = "chkYield";
            this.chkYield.Properties.Caption = "";
            this.chkYield.Size = new System.Drawing.Size(23, 19);
            this.chkYield.StyleController = this.txLayoutControl1;
            this.chkYield.TabIndex = 32;
            this.chkYield.TabStop = false;
            this.chkYield.Visible = false;
            // 
            // chkEffectYield
            // 
            this.chkEffectYield.EnableAutoFocus = true;
            this.chkEffectYield.Location = new System.Drawing.Point(91, 304);
            this.chkEffectYield.Margin = new System.Windows.Forms.Padding(0);
            this.chkEffectYield.Name = "chkEffectYield";
            this.chkEffectYield.Properties.Caption = "";
            this.chkEffectYield.Size = new System.Drawing.Size(24, 19);
            this.chkEffectYield.StyleController = this.txLayoutControl1;
            this.chkEffectYield.TabIndex = 33;
            this.chkEffectYield.TabStop = false;
            this.chkEffectYield.Visible = false;
            // 
            // cmbExchange
            // 
            this.cmbExchange.EnableAutoFocus = true;
            this.cmbExchange.Location = new System.Drawing.Point(125, 304);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbExchange.Properties.NullText = "";
            this.cmbExchange.Size = new System.Drawing.Size(100, 20);
            this.cmbExchange.TabIndex = 34;
            this.cmbExchange.TabStop = false;
            this.cmbExchange.Visible = false;
            // 
            // OrderEntryEmbeded_CA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbExchange);
            this.Controls.Add(this.chkEffectYield);
            this.Controls.Add(this.chkYield);
            this.Controls.Add(this.chkPrice);
            this.Controls.Add(this.lnkTradingHolidays);
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "OrderEntryEmbeded_CA";
            this.Size = new System.Drawing.Size(300, 330);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtBrokerRef.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContraBrokerID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinFill.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDisscQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtbRemarks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEffectiveYield.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbYield.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCommission.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCseFees.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBrokerClient.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTriggerPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPriceType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtValidityDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtValidityDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFillType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScript.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSettlement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcicmbProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcicmbBoard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcicmbSettlement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcicmbScript)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcitxtQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcitxtPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcitxtValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcicmbFillType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcidtValidityDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcicmbPriceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcitxtTriggerPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcicmbSegment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcicmbInvestor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcicmbCseFees)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcicmbCommision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcicmbYield)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcicmbEffectiveYield)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcicmbBrokerClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcirtbRemarks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcibtnPlaceOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcitxtDisscQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcitxtMinFill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcitxtContraBrokerID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBrokerRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInvestorName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkYield.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEffectYield.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
