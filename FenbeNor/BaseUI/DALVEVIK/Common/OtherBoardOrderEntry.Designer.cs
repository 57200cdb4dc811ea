namespace FenbeNor.BaseUI.DALVEVIK.Common
{
    partial class OtherBoardOrderEntry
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
            this.chkATBGroup = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.cmbSettlement = new FenbeNor.BaseControls.Controls.SettlementType(this.components);
            this.txtHoldings = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.txtBuyingPower = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.cmbPriceType = new FenbeNor.BaseControls.Controls.PriceType(this.components);
            this.cmbProduct = new FenbeNor.BaseControls.Controls.ProductCombo(this.components);
            this.cmbExchange = new FenbeNor.BaseControls.Controls.ExchangeCombo(this.components);
            this.cmbSide = new FenbeNor.BaseControls.Controls.TxBuySellCombo();
            this.cmbCustodian = new FenbeNor.BaseControls.Controls.CustodianCombo(this.components);
            this.cmbInvestor = new FenbeNor.BaseControls.Controls.TxInvestorComboEx();
            this.txInvestorComboEx1View = new FenbeNor.BaseControls.Controls.TxGridControl();
            this.dtValidityDate = new FenbeNor.BaseControls.Controls.TxDatePicker();
            this.cmbFillType = new FenbeNor.BaseControls.Controls.FillType(this.components);
            this.cmdOrder = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.txtPrice = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.txtQuantity = new FenbeNor.BaseControls.Controls.QuantityTextBox(this.components);
            this.cmbScript = new FenbeNor.BaseControls.Controls.ScriptCombo();
            this.scriptCombo1View = new FenbeNor.BaseControls.Controls.TxGridControl();
            this.cmbBoard = new FenbeNor.BaseControls.Controls.BoardCombo(this.components);
            this.chkForeignClient = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.lblInvestorName = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.layExchange = new DevExpress.XtraLayout.LayoutControlItem();
            this.layPriceType = new DevExpress.XtraLayout.LayoutControlItem();
            this.layFillType = new DevExpress.XtraLayout.LayoutControlItem();
            this.layValidityDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.laySymbol = new DevExpress.XtraLayout.LayoutControlItem();
            this.layQty = new DevExpress.XtraLayout.LayoutControlItem();
            this.layPrice = new DevExpress.XtraLayout.LayoutControlItem();
            this.layChkForeignClient = new DevExpress.XtraLayout.LayoutControlItem();
            this.layCustodian = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layVerb = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layInvestorCombo = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layBuyingPower = new DevExpress.XtraLayout.LayoutControlItem();
            this.layHoldings = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layBoard = new DevExpress.XtraLayout.LayoutControlItem();
            this.layProduct = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySettlement = new DevExpress.XtraLayout.LayoutControlItem();
            this.chkSMEGroup = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.chkATBGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSettlement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPriceType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSide.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCustodian.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txInvestorComboEx1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtValidityDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtValidityDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFillType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuantity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScript.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scriptCombo1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkForeignClient.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExchange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPriceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layFillType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layValidityDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySymbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layChkForeignClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCustodian)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layVerb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layInvestorCombo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBuyingPower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layHoldings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBoard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySettlement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSMEGroup.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // chkATBGroup
            // 
            this.chkATBGroup.EnableAutoFocus = true;
            this.chkATBGroup.Location = new System.Drawing.Point(172, 146);
            this.chkATBGroup.Margin = new System.Windows.Forms.Padding(4);
            this.chkATBGroup.Name = "chkATBGroup";
            this.chkATBGroup.Properties.Caption = "ATB Group";
            this.chkATBGroup.Size = new System.Drawing.Size(142, 24);
            this.chkATBGroup.StyleController = this.txLayoutControl1;
            this.chkATBGroup.TabIndex = 14;
            this.chkATBGroup.CheckedChanged += new System.EventHandler(this.chkATBGroup_CheckedChanged);
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.cmbSettlement);
            this.txLayoutControl1.Controls.Add(this.txtHoldings);
            this.txLayoutControl1.Controls.Add(this.txtBuyingPower);
            this.txLayoutControl1.Controls.Add(this.cmbPriceType);
            this.txLayoutControl1.Controls.Add(this.cmbProduct);
            this.txLayoutControl1.Controls.Add(this.cmbExchange);
            this.txLayoutControl1.Controls.Add(this.cmbSide);
            this.txLayoutControl1.Controls.Add(this.cmbCustodian);
            this.txLayoutControl1.Controls.Add(this.cmbInvestor);
            this.txLayoutControl1.Controls.Add(this.dtValidityDate);
            this.txLayoutControl1.Controls.Add(this.cmbFillType);
            this.txLayoutControl1.Controls.Add(this.cmdOrder);
            this.txLayoutControl1.Controls.Add(this.txtPrice);
            this.txLayoutControl1.Controls.Add(this.txtQuantity);
            this.txLayoutControl1.Controls.Add(this.cmbScript);
            this.txLayoutControl1.Controls.Add(this.cmbBoard);
            this.txLayoutControl1.Controls.Add(this.chkForeignClient);
            this.txLayoutControl1.Controls.Add(this.lblInvestorName);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layExchange,
            this.layPriceType,
            this.layFillType,
            this.layValidityDate});
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Margin = new System.Windows.Forms.Padding(4);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1080, 374, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(806, 202);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // cmbSettlement
            // 
            this.cmbSettlement.EnableAutoFocus = true;
            this.cmbSettlement.Location = new System.Drawing.Point(242, 26);
            this.cmbSettlement.Name = "cmbSettlement";
            this.cmbSettlement.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSettlement.Properties.NullText = "";
            this.cmbSettlement.Size = new System.Drawing.Size(115, 26);
            this.cmbSettlement.StyleController = this.txLayoutControl1;
            this.cmbSettlement.TabIndex = 3;
            // 
            // txtHoldings
            // 
            this.txtHoldings.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.txtHoldings.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.txtHoldings.Location = new System.Drawing.Point(571, 96);
            this.txtHoldings.Margin = new System.Windows.Forms.Padding(4);
            this.txtHoldings.Name = "txtHoldings";
            this.txtHoldings.Size = new System.Drawing.Size(180, 102);
            this.txtHoldings.StyleController = this.txLayoutControl1;
            this.txtHoldings.TabIndex = 18;
            this.txtHoldings.Text = "0";
            // 
            // txtBuyingPower
            // 
            this.txtBuyingPower.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.txtBuyingPower.Location = new System.Drawing.Point(358, 96);
            this.txtBuyingPower.Margin = new System.Windows.Forms.Padding(4);
            this.txtBuyingPower.Name = "txtBuyingPower";
            this.txtBuyingPower.Size = new System.Drawing.Size(142, 102);
            this.txtBuyingPower.StyleController = this.txLayoutControl1;
            this.txtBuyingPower.TabIndex = 17;
            this.txtBuyingPower.Text = "0.00";
            // 
            // cmbPriceType
            // 
            this.cmbPriceType.EnableAutoFocus = true;
            this.cmbPriceType.Location = new System.Drawing.Point(862, 29);
            this.cmbPriceType.Margin = new System.Windows.Forms.Padding(4);
            this.cmbPriceType.Name = "cmbPriceType";
            this.cmbPriceType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPriceType.Properties.NullText = "";
            this.cmbPriceType.Size = new System.Drawing.Size(116, 26);
            this.cmbPriceType.StyleController = this.txLayoutControl1;
            this.cmbPriceType.TabIndex = 16;
            // 
            // cmbProduct
            // 
            this.cmbProduct.EnableAutoFocus = true;
            this.cmbProduct.Location = new System.Drawing.Point(4, 26);
            this.cmbProduct.Margin = new System.Windows.Forms.Padding(4);
            this.cmbProduct.Name = "cmbProduct";
            this.cmbProduct.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbProduct.Properties.NullText = "";
            this.cmbProduct.Size = new System.Drawing.Size(115, 26);
            this.cmbProduct.StyleController = this.txLayoutControl1;
            this.cmbProduct.TabIndex = 1;
            this.cmbProduct.EditValueChanged += new System.EventHandler(this.cmbProduct_EditValueChanged);
            // 
            // cmbExchange
            // 
            this.cmbExchange.EnableAutoFocus = true;
            this.cmbExchange.Location = new System.Drawing.Point(6, 29);
            this.cmbExchange.Margin = new System.Windows.Forms.Padding(4);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbExchange.Properties.NullText = "";
            this.cmbExchange.Size = new System.Drawing.Size(140, 26);
            this.cmbExchange.StyleController = this.txLayoutControl1;
            this.cmbExchange.TabIndex = 0;
            // 
            // cmbSide
            // 
            this.cmbSide.EditValue = "BUY";
            this.cmbSide.EnableAutoFocus = true;
            this.cmbSide.Location = new System.Drawing.Point(361, 26);
            this.cmbSide.Margin = new System.Windows.Forms.Padding(4);
            this.cmbSide.Name = "cmbSide";
            this.cmbSide.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.cmbSide.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSide.Properties.DropDownRows = 2;
            this.cmbSide.Properties.NullText = "";
            this.cmbSide.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
            this.cmbSide.Properties.ShowFooter = false;
            this.cmbSide.Properties.ShowHeader = false;
            this.cmbSide.Size = new System.Drawing.Size(77, 26);
            this.cmbSide.StyleController = this.txLayoutControl1;
            this.cmbSide.TabIndex = 4;
            // 
            // cmbCustodian
            // 
            this.cmbCustodian.AllowNewEntry = false;
            this.cmbCustodian.EnableAutoFocus = true;
            this.cmbCustodian.Location = new System.Drawing.Point(327, 78);
            this.cmbCustodian.Margin = new System.Windows.Forms.Padding(4);
            this.cmbCustodian.Name = "cmbCustodian";
            this.cmbCustodian.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCustodian.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbCustodian.Properties.NullText = "";
            this.cmbCustodian.Size = new System.Drawing.Size(271, 26);
            this.cmbCustodian.StyleController = this.txLayoutControl1;
            this.cmbCustodian.TabIndex = 11;
            // 
            // cmbInvestor
            // 
            this.cmbInvestor.ActionObject = null;
            this.cmbInvestor.AllowNewInvestor = false;
            this.cmbInvestor.EnableAutoFocus = true;
            this.cmbInvestor.Location = new System.Drawing.Point(4, 78);
            this.cmbInvestor.Margin = new System.Windows.Forms.Padding(4);
            this.cmbInvestor.Name = "cmbInvestor";
            this.cmbInvestor.Properties.AutoComplete = false;
            this.cmbInvestor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbInvestor.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbInvestor.Properties.NullText = "";
            this.cmbInvestor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbInvestor.Properties.View = this.txInvestorComboEx1View;
            this.cmbInvestor.Size = new System.Drawing.Size(102, 26);
            this.cmbInvestor.StyleController = this.txLayoutControl1;
            this.cmbInvestor.TabIndex = 8;
            // 
            // txInvestorComboEx1View
            // 
            this.txInvestorComboEx1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.txInvestorComboEx1View.Name = "txInvestorComboEx1View";
            this.txInvestorComboEx1View.OptionsFilter.AllowColumnMRUFilterList = false;
            this.txInvestorComboEx1View.OptionsFilter.AllowFilterEditor = false;
            this.txInvestorComboEx1View.OptionsFilter.AllowMRUFilterList = false;
            this.txInvestorComboEx1View.OptionsMenu.EnableColumnMenu = false;
            this.txInvestorComboEx1View.OptionsMenu.EnableFooterMenu = false;
            this.txInvestorComboEx1View.OptionsMenu.EnableGroupPanelMenu = false;
            this.txInvestorComboEx1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.txInvestorComboEx1View.OptionsView.ShowGroupPanel = false;
            // 
            // dtValidityDate
            // 
            this.dtValidityDate.EditValue = null;
            this.dtValidityDate.EnableAutoFocus = true;
            this.dtValidityDate.Location = new System.Drawing.Point(6, 88);
            this.dtValidityDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtValidityDate.Name = "DtValidityDate";
            this.dtValidityDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dtValidityDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtValidityDate.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dtValidityDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtValidityDate.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dtValidityDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtValidityDate.Size = new System.Drawing.Size(150, 26);
            this.dtValidityDate.StyleController = this.txLayoutControl1;
            this.dtValidityDate.TabIndex = 8;
            // 
            // cmbFillType
            // 
            this.cmbFillType.EnableAutoFocus = true;
            this.cmbFillType.Location = new System.Drawing.Point(6, 88);
            this.cmbFillType.Margin = new System.Windows.Forms.Padding(4);
            this.cmbFillType.Name = "cmbFillType";
            this.cmbFillType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbFillType.Properties.NullText = "";
            this.cmbFillType.Size = new System.Drawing.Size(171, 26);
            this.cmbFillType.StyleController = this.txLayoutControl1;
            this.cmbFillType.TabIndex = 7;
            // 
            // cmdOrder
            // 
            this.cmdOrder.Location = new System.Drawing.Point(688, 56);
            this.cmdOrder.Margin = new System.Windows.Forms.Padding(4);
            this.cmdOrder.Name = "cmdOrder";
            this.cmdOrder.Size = new System.Drawing.Size(114, 36);
            this.cmdOrder.StyleController = this.txLayoutControl1;
            this.cmdOrder.TabIndex = 12;
            this.cmdOrder.Text = "Buy";
            // 
            // txtPrice
            // 
            this.txtPrice.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPrice.EnableAutoFocus = true;
            this.txtPrice.Location = new System.Drawing.Point(684, 26);
            this.txtPrice.Margin = new System.Windows.Forms.Padding(4);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtPrice.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.txtPrice.Properties.MaxValue = new decimal(new int[] {
            1410065407,
            0,
            0,
            0});
            this.txtPrice.Size = new System.Drawing.Size(118, 26);
            this.txtPrice.StyleController = this.txLayoutControl1;
            this.txtPrice.TabIndex = 7;
            // 
            // txtQuantity
            // 
            this.txtQuantity.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtQuantity.EnableAutoFocus = true;
            this.txtQuantity.Location = new System.Drawing.Point(603, 26);
            this.txtQuantity.Margin = new System.Windows.Forms.Padding(4);
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtQuantity.Properties.MaxLength = 10;
            this.txtQuantity.Properties.MaxValue = new decimal(new int[] {
            1410065407,
            0,
            0,
            0});
            this.txtQuantity.Size = new System.Drawing.Size(77, 26);
            this.txtQuantity.StyleController = this.txLayoutControl1;
            this.txtQuantity.TabIndex = 6;
            // 
            // cmbScript
            // 
            this.cmbScript.EnableAutoFocus = true;
            this.cmbScript.Exchange = null;
            this.cmbScript.Location = new System.Drawing.Point(442, 26);
            this.cmbScript.Margin = new System.Windows.Forms.Padding(4);
            this.cmbScript.Name = "cmbScript";
            this.cmbScript.Properties.AutoComplete = false;
            this.cmbScript.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbScript.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbScript.Properties.NullText = "";
            this.cmbScript.Properties.PopupFormSize = new System.Drawing.Size(156, 20);
            this.cmbScript.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbScript.Properties.View = this.scriptCombo1View;
            this.cmbScript.Size = new System.Drawing.Size(157, 26);
            this.cmbScript.StyleController = this.txLayoutControl1;
            this.cmbScript.TabIndex = 5;
            // 
            // scriptCombo1View
            // 
            this.scriptCombo1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.scriptCombo1View.Name = "scriptCombo1View";
            this.scriptCombo1View.OptionsFilter.AllowColumnMRUFilterList = false;
            this.scriptCombo1View.OptionsFilter.AllowFilterEditor = false;
            this.scriptCombo1View.OptionsFilter.AllowMRUFilterList = false;
            this.scriptCombo1View.OptionsMenu.EnableColumnMenu = false;
            this.scriptCombo1View.OptionsMenu.EnableFooterMenu = false;
            this.scriptCombo1View.OptionsMenu.EnableGroupPanelMenu = false;
            this.scriptCombo1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.scriptCombo1View.OptionsView.ShowGroupPanel = false;
            // 
            // cmbBoard
            // 
            this.cmbBoard.EnableAutoFocus = true;
            this.cmbBoard.Location = new System.Drawing.Point(123, 26);
            this.cmbBoard.Margin = new System.Windows.Forms.Padding(4);
            this.cmbBoard.Name = "cmbBoard";
            this.cmbBoard.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBoard.Properties.NullText = "";
            this.cmbBoard.Size = new System.Drawing.Size(115, 26);
            this.cmbBoard.StyleController = this.txLayoutControl1;
            this.cmbBoard.TabIndex = 2;
            // 
            // chkForeignClient
            // 
            this.chkForeignClient.EnableAutoFocus = true;
            this.chkForeignClient.Location = new System.Drawing.Point(110, 66);
            this.chkForeignClient.Margin = new System.Windows.Forms.Padding(4);
            this.chkForeignClient.Name = "chkForeignClient";
            this.chkForeignClient.Properties.Caption = "Foreign / Negotiated Client";
            this.chkForeignClient.Size = new System.Drawing.Size(213, 24);
            this.chkForeignClient.StyleController = this.txLayoutControl1;
            this.chkForeignClient.TabIndex = 10;
            // 
            // lblInvestorName
            // 
            this.lblInvestorName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblInvestorName.Location = new System.Drawing.Point(41, 96);
            this.lblInvestorName.Margin = new System.Windows.Forms.Padding(4);
            this.lblInvestorName.Name = "lblInvestorName";
            this.lblInvestorName.Size = new System.Drawing.Size(211, 19);
            this.lblInvestorName.StyleController = this.txLayoutControl1;
            this.lblInvestorName.TabIndex = 15;
            // 
            // layExchange
            // 
            this.layExchange.Control = this.cmbExchange;
            this.layExchange.CustomizationFormText = "Exchange";
            this.layExchange.Location = new System.Drawing.Point(0, 0);
            this.layExchange.Name = "layExchange";
            this.layExchange.Size = new System.Drawing.Size(97, 41);
            this.layExchange.Text = "Exchange";
            this.layExchange.TextLocation = DevExpress.Utils.Locations.Top;
            this.layExchange.TextSize = new System.Drawing.Size(50, 20);
            this.layExchange.TextToControlDistance = 5;
            // 
            // layPriceType
            // 
            this.layPriceType.Control = this.cmbPriceType;
            this.layPriceType.CustomizationFormText = "Price Type";
            this.layPriceType.Location = new System.Drawing.Point(571, 0);
            this.layPriceType.Name = "layPriceType";
            this.layPriceType.Size = new System.Drawing.Size(81, 40);
            this.layPriceType.Text = "Price Type";
            this.layPriceType.TextLocation = DevExpress.Utils.Locations.Top;
            this.layPriceType.TextSize = new System.Drawing.Size(50, 20);
            this.layPriceType.TextToControlDistance = 5;
            // 
            // layFillType
            // 
            this.layFillType.Control = this.cmbFillType;
            this.layFillType.CustomizationFormText = "Fill Type";
            this.layFillType.Location = new System.Drawing.Point(0, 40);
            this.layFillType.MaxSize = new System.Drawing.Size(118, 40);
            this.layFillType.MinSize = new System.Drawing.Size(118, 40);
            this.layFillType.Name = "layFillType";
            this.layFillType.Size = new System.Drawing.Size(118, 40);
            this.layFillType.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layFillType.Text = "Fill Type";
            this.layFillType.TextLocation = DevExpress.Utils.Locations.Top;
            this.layFillType.TextSize = new System.Drawing.Size(77, 13);
            this.layFillType.TextToControlDistance = 5;
            // 
            // layValidityDate
            // 
            this.layValidityDate.Control = this.dtValidityDate;
            this.layValidityDate.CustomizationFormText = "Validity Date";
            this.layValidityDate.Location = new System.Drawing.Point(0, 40);
            this.layValidityDate.MaxSize = new System.Drawing.Size(104, 40);
            this.layValidityDate.MinSize = new System.Drawing.Size(104, 40);
            this.layValidityDate.Name = "layValidityDate";
            this.layValidityDate.Size = new System.Drawing.Size(104, 40);
            this.layValidityDate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layValidityDate.Text = "Validity Date";
            this.layValidityDate.TextLocation = DevExpress.Utils.Locations.Top;
            this.layValidityDate.TextSize = new System.Drawing.Size(77, 13);
            this.layValidityDate.TextToControlDistance = 5;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.laySymbol,
            this.layQty,
            this.layPrice,
            this.layChkForeignClient,
            this.layCustodian,
            this.layoutControlItem1,
            this.layVerb,
            this.layoutControlItem2,
            this.emptySpaceItem1,
            this.emptySpaceItem6,
            this.layInvestorCombo,
            this.emptySpaceItem3,
            this.layBuyingPower,
            this.layHoldings,
            this.emptySpaceItem2,
            this.layBoard,
            this.layProduct,
            this.laySettlement});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(806, 202);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // laySymbol
            // 
            this.laySymbol.Control = this.cmbScript;
            this.laySymbol.CustomizationFormText = "Symbol";
            this.laySymbol.Location = new System.Drawing.Point(438, 0);
            this.laySymbol.MaxSize = new System.Drawing.Size(161, 40);
            this.laySymbol.MinSize = new System.Drawing.Size(161, 40);
            this.laySymbol.Name = "laySymbol";
            this.laySymbol.Size = new System.Drawing.Size(161, 52);
            this.laySymbol.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.laySymbol.Text = "Symbol";
            this.laySymbol.TextLocation = DevExpress.Utils.Locations.Top;
            this.laySymbol.TextSize = new System.Drawing.Size(115, 19);
            // 
            // layQty
            // 
            this.layQty.Control = this.txtQuantity;
            this.layQty.CustomizationFormText = "Qty";
            this.layQty.Location = new System.Drawing.Point(599, 0);
            this.layQty.MaxSize = new System.Drawing.Size(81, 40);
            this.layQty.MinSize = new System.Drawing.Size(81, 40);
            this.layQty.Name = "layQty";
            this.layQty.Size = new System.Drawing.Size(81, 52);
            this.layQty.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layQty.Text = "Qty";
            this.layQty.TextLocation = DevExpress.Utils.Locations.Top;
            this.layQty.TextSize = new System.Drawing.Size(115, 19);
            // 
            // layPrice
            // 
            this.layPrice.Control = this.txtPrice;
            this.layPrice.CustomizationFormText = "Price";
            this.layPrice.Location = new System.Drawing.Point(680, 0);
            this.layPrice.MaxSize = new System.Drawing.Size(0, 40);
            this.layPrice.MinSize = new System.Drawing.Size(81, 40);
            this.layPrice.Name = "layPrice";
            this.layPrice.Size = new System.Drawing.Size(122, 52);
            this.layPrice.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layPrice.Text = "Price";
            this.layPrice.TextLocation = DevExpress.Utils.Locations.Top;
            this.layPrice.TextSize = new System.Drawing.Size(115, 19);
            // 
            // layChkForeignClient
            // 
            this.layChkForeignClient.Control = this.chkForeignClient;
            this.layChkForeignClient.CustomizationFormText = "Foreign Client";
            this.layChkForeignClient.Location = new System.Drawing.Point(106, 62);
            this.layChkForeignClient.MinSize = new System.Drawing.Size(217, 28);
            this.layChkForeignClient.Name = "layChkForeignClient";
            this.layChkForeignClient.Size = new System.Drawing.Size(217, 30);
            this.layChkForeignClient.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layChkForeignClient.Text = "Foreign Client";
            this.layChkForeignClient.TextSize = new System.Drawing.Size(0, 0);
            this.layChkForeignClient.TextToControlDistance = 0;
            this.layChkForeignClient.TextVisible = false;
            // 
            // layCustodian
            // 
            this.layCustodian.Control = this.cmbCustodian;
            this.layCustodian.CustomizationFormText = "layCustodian";
            this.layCustodian.Location = new System.Drawing.Point(323, 52);
            this.layCustodian.MinSize = new System.Drawing.Size(81, 40);
            this.layCustodian.Name = "layCustodian";
            this.layCustodian.Size = new System.Drawing.Size(275, 40);
            this.layCustodian.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layCustodian.Text = "Custodian";
            this.layCustodian.TextLocation = DevExpress.Utils.Locations.Top;
            this.layCustodian.TextSize = new System.Drawing.Size(115, 19);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cmdOrder;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(684, 52);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(118, 40);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(118, 40);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(118, 40);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layVerb
            // 
            this.layVerb.Control = this.cmbSide;
            this.layVerb.CustomizationFormText = "Verb";
            this.layVerb.Location = new System.Drawing.Point(357, 0);
            this.layVerb.MaxSize = new System.Drawing.Size(81, 40);
            this.layVerb.MinSize = new System.Drawing.Size(81, 40);
            this.layVerb.Name = "layVerb";
            this.layVerb.Size = new System.Drawing.Size(81, 52);
            this.layVerb.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layVerb.Text = "Verb";
            this.layVerb.TextLocation = DevExpress.Utils.Locations.Top;
            this.layVerb.TextSize = new System.Drawing.Size(115, 19);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.lblInvestorName;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(37, 92);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(215, 106);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 92);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(37, 106);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
            this.emptySpaceItem6.Location = new System.Drawing.Point(106, 52);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(217, 10);
            this.emptySpaceItem6.Text = "emptySpaceItem6";
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layInvestorCombo
            // 
            this.layInvestorCombo.Control = this.cmbInvestor;
            this.layInvestorCombo.CustomizationFormText = "Investor Combo";
            this.layInvestorCombo.Location = new System.Drawing.Point(0, 52);
            this.layInvestorCombo.MaxSize = new System.Drawing.Size(106, 40);
            this.layInvestorCombo.MinSize = new System.Drawing.Size(106, 40);
            this.layInvestorCombo.Name = "layInvestorCombo";
            this.layInvestorCombo.Size = new System.Drawing.Size(106, 40);
            this.layInvestorCombo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layInvestorCombo.Text = "Investor Combo";
            this.layInvestorCombo.TextLocation = DevExpress.Utils.Locations.Top;
            this.layInvestorCombo.TextSize = new System.Drawing.Size(115, 19);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(751, 92);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(51, 0);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(51, 10);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(51, 106);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layBuyingPower
            // 
            this.layBuyingPower.Control = this.txtBuyingPower;
            this.layBuyingPower.CustomizationFormText = "Buying Power";
            this.layBuyingPower.Location = new System.Drawing.Point(252, 92);
            this.layBuyingPower.MinSize = new System.Drawing.Size(98, 17);
            this.layBuyingPower.Name = "layBuyingPower";
            this.layBuyingPower.Size = new System.Drawing.Size(248, 106);
            this.layBuyingPower.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layBuyingPower.Text = "Buying Power";
            this.layBuyingPower.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layBuyingPower.TextSize = new System.Drawing.Size(97, 19);
            this.layBuyingPower.TextToControlDistance = 5;
            // 
            // layHoldings
            // 
            this.layHoldings.Control = this.txtHoldings;
            this.layHoldings.CustomizationFormText = "Holdings";
            this.layHoldings.Location = new System.Drawing.Point(500, 92);
            this.layHoldings.MinSize = new System.Drawing.Size(56, 17);
            this.layHoldings.Name = "layHoldings";
            this.layHoldings.Size = new System.Drawing.Size(251, 106);
            this.layHoldings.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layHoldings.Text = "Holdings";
            this.layHoldings.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layHoldings.TextSize = new System.Drawing.Size(62, 19);
            this.layHoldings.TextToControlDistance = 5;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(598, 52);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(86, 0);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(86, 10);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(86, 40);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layBoard
            // 
            this.layBoard.Control = this.cmbBoard;
            this.layBoard.CustomizationFormText = "Board";
            this.layBoard.Location = new System.Drawing.Point(119, 0);
            this.layBoard.Name = "layBoard";
            this.layBoard.Size = new System.Drawing.Size(119, 52);
            this.layBoard.Text = "Board";
            this.layBoard.TextLocation = DevExpress.Utils.Locations.Top;
            this.layBoard.TextSize = new System.Drawing.Size(115, 19);
            // 
            // layProduct
            // 
            this.layProduct.Control = this.cmbProduct;
            this.layProduct.CustomizationFormText = "Product";
            this.layProduct.Location = new System.Drawing.Point(0, 0);
            this.layProduct.Name = "layProduct";
            this.layProduct.Size = new System.Drawing.Size(119, 52);
            this.layProduct.Text = "Product";
            this.layProduct.TextLocation = DevExpress.Utils.Locations.Top;
            this.layProduct.TextSize = new System.Drawing.Size(115, 19);
            // 
            // laySettlement
            // 
            this.laySettlement.Control = this.cmbSettlement;
            this.laySettlement.CustomizationFormText = "Settlement Type";
            this.laySettlement.Location = new System.Drawing.Point(238, 0);
            this.laySettlement.Name = "laySettlement";
            this.laySettlement.Size = new System.Drawing.Size(119, 52);
            this.laySettlement.Text = "Settlement Type";
            this.laySettlement.TextLocation = DevExpress.Utils.Locations.Top;
            this.laySettlement.TextSize = new System.Drawing.Size(115, 19);
            // 
            // chkSMEGroup
            // 
            this.chkSMEGroup.EnableAutoFocus = true;
            this.chkSMEGroup.Location = new System.Drawing.Point(30, 146);
            this.chkSMEGroup.Margin = new System.Windows.Forms.Padding(4);
            this.chkSMEGroup.Name = "chkSMEGroup";
            this.chkSMEGroup.Properties.Caption = "SME Group";
            this.chkSMEGroup.Size = new System.Drawing.Size(142, 24);
            this.chkSMEGroup.StyleController = this.txLayoutControl1;
            this.chkSMEGroup.TabIndex = 13;
            this.chkSMEGroup.CheckedChanged += new System.EventHandler(this.chkSMEGroup_CheckedChanged);
            // 
            // OtherBoardOrderEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkATBGroup);
            this.Controls.Add(this.chkSMEGroup);
            this.Controls.Add(this.txLayoutControl1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "OtherBoardOrderEntry";
            this.Size = new System.Drawing.Size(806, 202);
            ((System.ComponentModel.ISupportInitialize)(this.chkATBGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbSettlement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPriceType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSide.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCustodian.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txInvestorComboEx1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtValidityDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtValidityDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFillType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuantity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScript.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scriptCombo1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkForeignClient.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExchange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPriceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layFillType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layValidityDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySymbol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layChkForeignClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCustodian)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layVerb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layInvestorCombo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBuyingPower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layHoldings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBoard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySettlement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSMEGroup.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        public FenbeNor.BaseControls.Controls.BoardCombo cmbBoard;
        public DevExpress.XtraLayout.LayoutControlItem layBoard;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private FenbeNor.BaseControls.Controls.ScriptCombo cmbScript;
        private FenbeNor.BaseControls.Controls.TxGridControl scriptCombo1View;
        private DevExpress.XtraLayout.LayoutControlItem laySymbol;
        private FenbeNor.BaseControls.Controls.QuantityTextBox txtQuantity;
        private DevExpress.XtraLayout.LayoutControlItem layQty;
        private FenbeNor.BaseControls.Controls.PriceTextBox txtPrice;
        private DevExpress.XtraLayout.LayoutControlItem layPrice;
        private FenbeNor.BaseControls.Controls.FillType cmbFillType;
        private DevExpress.XtraLayout.LayoutControlItem layFillType;
        private FenbeNor.BaseControls.Controls.TxDatePicker dtValidityDate;
        private DevExpress.XtraLayout.LayoutControlItem layValidityDate;
        public FenbeNor.BaseControls.Controls.CheckBox chkForeignClient;
        private FenbeNor.BaseControls.Controls.TxInvestorComboEx cmbInvestor;
        private FenbeNor.BaseControls.Controls.TxGridControl txInvestorComboEx1View;
        private DevExpress.XtraLayout.LayoutControlItem layInvestorCombo;
        public DevExpress.XtraLayout.LayoutControlItem layChkForeignClient;
        private FenbeNor.BaseControls.Controls.CommandButton cmdOrder;
        public FenbeNor.BaseControls.Controls.CustodianCombo cmbCustodian;
        public DevExpress.XtraLayout.LayoutControlItem layCustodian;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private FenbeNor.BaseControls.Controls.Label lblInvestorName;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        public FenbeNor.BaseControls.Controls.TxBuySellCombo cmbSide;
        private DevExpress.XtraLayout.LayoutControlItem layVerb;
        private FenbeNor.BaseControls.Controls.ExchangeCombo cmbExchange;
        private DevExpress.XtraLayout.LayoutControlItem layExchange;
        public FenbeNor.BaseControls.Controls.ProductCombo cmbProduct;
        private DevExpress.XtraLayout.LayoutControlItem layProduct;
        private FenbeNor.BaseControls.Controls.PriceType cmbPriceType;
        private DevExpress.XtraLayout.LayoutControlItem layPriceType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        public FenbeNor.BaseControls.Controls.CheckBox chkSMEGroup;
        public FenbeNor.BaseControls.Controls.CheckBox chkATBGroup;
        private FenbeNor.BaseControls.Controls.Label txtHoldings;
        private FenbeNor.BaseControls.Controls.Label txtBuyingPower;
        private DevExpress.XtraLayout.LayoutControlItem layBuyingPower;
        private DevExpress.XtraLayout.LayoutControlItem layHoldings;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private FenbeNor.BaseControls.Controls.SettlementType cmbSettlement;
        private DevExpress.XtraLayout.LayoutControlItem laySettlement;
    }
}
