namespace FenbeNor.BaseUI.Common
{
    public partial class OrderEntry
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layOrderEntry = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.layOrderEntryGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.oeExchange = new DevExpress.XtraLayout.LayoutControlItem();
            this.oeProduct = new DevExpress.XtraLayout.LayoutControlItem();
            this.oeSymbol = new DevExpress.XtraLayout.LayoutControlItem();
            this.oePriceType = new DevExpress.XtraLayout.LayoutControlItem();
            this.oeSegment = new DevExpress.XtraLayout.LayoutControlItem();
            this.oeQuantity = new DevExpress.XtraLayout.LayoutControlItem();
            this.oePrice = new DevExpress.XtraLayout.LayoutControlItem();
            this.oeFillType = new DevExpress.XtraLayout.LayoutControlItem();
            this.oeValidityDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.oeDisscQty = new DevExpress.XtraLayout.LayoutControlItem();
            this.oeTriggerPrice = new DevExpress.XtraLayout.LayoutControlItem();
            this.oeInvestorID = new DevExpress.XtraLayout.LayoutControlItem();
            this.oeSettlorID = new DevExpress.XtraLayout.LayoutControlItem();
            this.OrderRequest = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.InvestorName = new DevExpress.XtraLayout.LayoutControlItem();
            this.oeProtectPercent = new DevExpress.XtraLayout.LayoutControlItem();
            this.layOrderEntryHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layInvestorSearch = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layIndicativeMargin = new DevExpress.XtraLayout.LayoutControlItem();
            this.layStockGrouping = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layShortSellLayer = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lblIndicativeMargin = new FenbeNor.BaseControls.Controls.LinkLabel(this.components);
            this.lblInvestorSearch = new FenbeNor.BaseControls.Controls.LinkLabel(this.components);
            this.txtProtectPercent = new FenbeNor.BaseControls.Controls.QuantityTextBox(this.components);
            this.btnPlaceOrder = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.lblStockGrouping = new FenbeNor.BaseControls.Controls.LinkLabel(this.components);
            this.cmbSettlorID = new FenbeNor.BaseControls.Controls.CustodianCombo(this.components);
            this.cmbInvestor = new FenbeNor.BaseControls.Controls.InvestorCombo(this.components);
            this.oechkShortSell = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.txtTriggerPrice = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.txtDisscQty = new FenbeNor.BaseControls.Controls.QuantityTextBox(this.components);
            this.dtValidityDate = new FenbeNor.BaseControls.Controls.TxDatePicker();
            this.cmbFillType = new FenbeNor.BaseControls.Controls.FillType(this.components);
            this.txtPrice = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.txtQty = new FenbeNor.BaseControls.Controls.QuantityTextBox(this.components);
            this.cmbSegment = new FenbeNor.BaseControls.Controls.SegmentCombo(this.components);
            this.cmbPriceType = new FenbeNor.BaseControls.Controls.PriceType(this.components);
            this.cmbScript = new FenbeNor.BaseControls.Controls.ScriptCombo();
            this.cmbProduct = new FenbeNor.BaseControls.Controls.ProductCombo(this.components);
            this.cmbExchange = new FenbeNor.BaseControls.Controls.ExchangeCombo(this.components);
            this.lblInvestorName = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.ctrlOrderEntryHeader = new FenbeNor.BaseUI.Common.OrderEntryHeader();
            ((System.ComponentModel.ISupportInitialize)(this.layOrderEntry)).BeginInit();
            this.layOrderEntry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProtectPercent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSettlorID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oechkShortSell.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTriggerPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDisscQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtValidityDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtValidityDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFillType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPriceType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScript.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOrderEntryGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oeExchange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oeProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oeSymbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oePriceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oeSegment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oeQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oePrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oeFillType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oeValidityDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oeDisscQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oeTriggerPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oeInvestorID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oeSettlorID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderRequest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InvestorName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oeProtectPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOrderEntryHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layInvestorSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layIndicativeMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layStockGrouping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layShortSellLayer)).BeginInit();
            this.SuspendLayout();
            // 
            // layOrderEntry
            // 
            this.layOrderEntry.AllowCustomizationMenu = false;
            this.layOrderEntry.Controls.Add(this.lblIndicativeMargin);
            this.layOrderEntry.Controls.Add(this.lblInvestorSearch);
            this.layOrderEntry.Controls.Add(this.txtProtectPercent);
            this.layOrderEntry.Controls.Add(this.btnPlaceOrder);
            this.layOrderEntry.Controls.Add(this.lblStockGrouping);
            this.layOrderEntry.Controls.Add(this.cmbSettlorID);
            this.layOrderEntry.Controls.Add(this.cmbInvestor);
            this.layOrderEntry.Controls.Add(this.oechkShortSell);
            this.layOrderEntry.Controls.Add(this.txtTriggerPrice);
            this.layOrderEntry.Controls.Add(this.txtDisscQty);
            this.layOrderEntry.Controls.Add(this.dtValidityDate);
            this.layOrderEntry.Controls.Add(this.cmbFillType);
            this.layOrderEntry.Controls.Add(this.txtPrice);
            this.layOrderEntry.Controls.Add(this.txtQty);
            this.layOrderEntry.Controls.Add(this.cmbSegment);
            this.layOrderEntry.Controls.Add(this.cmbPriceType);
            this.layOrderEntry.Controls.Add(this.cmbScript);
            this.layOrderEntry.Controls.Add(this.cmbProduct);
            this.layOrderEntry.Controls.Add(this.cmbExchange);
            this.layOrderEntry.Controls.Add(this.lblInvestorName);
            this.layOrderEntry.Controls.Add(this.ctrlOrderEntryHeader);
            this.layOrderEntry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layOrderEntry.Location = new System.Drawing.Point(0, 0);
            this.layOrderEntry.Name = "layOrderEntry";
            this.layOrderEntry.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(474, 164, 303, 608);
            this.layOrderEntry.OptionsFocus.AllowFocusControlOnLabelClick = true;
            this.layOrderEntry.OptionsFocus.EnableAutoTabOrder = false;
            this.layOrderEntry.OptionsView.HighlightFocusedItem = true;
            this.layOrderEntry.Root = this.layOrderEntryGroup;
            this.layOrderEntry.Size = new System.Drawing.Size(853, 171);
            this.layOrderEntry.TabIndex = 0;
            this.layOrderEntry.Text = "Order Entry";
            // 
            // lblIndicativeMargin
            // 
            this.lblIndicativeMargin.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblIndicativeMargin.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblIndicativeMargin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblIndicativeMargin.Link = null;
            this.lblIndicativeMargin.Location = new System.Drawing.Point(219, 141);
            this.lblIndicativeMargin.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(211)))));
            this.lblIndicativeMargin.Name = "lblIndicativeMargin";
            this.lblIndicativeMargin.OpenInAppBrowser = false;
            this.lblIndicativeMargin.Size = new System.Drawing.Size(99, 13);
            this.lblIndicativeMargin.StyleController = this.layOrderEntry;
            this.lblIndicativeMargin.TabIndex = 22;
            this.lblIndicativeMargin.Text = "Indicative Margin";
            this.lblIndicativeMargin.TextAsLink = false;
            this.lblIndicativeMargin.Click += new System.EventHandler(this.lblIndicativeMargin_Click);
            // 
            // lblInvestorSearch
            // 
            this.lblInvestorSearch.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblInvestorSearch.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblInvestorSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblInvestorSearch.Link = null;
            this.lblInvestorSearch.Location = new System.Drawing.Point(86, 141);
            this.lblInvestorSearch.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(211)))));
            this.lblInvestorSearch.Name = "lblInvestorSearch";
            this.lblInvestorSearch.OpenInAppBrowser = false;
            this.lblInvestorSearch.Size = new System.Drawing.Size(91, 13);
            this.lblInvestorSearch.StyleController = this.layOrderEntry;
            this.lblInvestorSearch.TabIndex = 21;
            this.lblInvestorSearch.Text = "Investor Search";
            this.lblInvestorSearch.TextAsLink = false;
            this.lblInvestorSearch.Click += new System.EventHandler(this.lblInvestorSearch_Click);
            // 
            // txtProtectPercent
            // 
            this.txtProtectPercent.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtProtectPercent.EnableAutoFocus = true;
            this.txtProtectPercent.Location = new System.Drawing.Point(272, 104);
            this.txtProtectPercent.Name = "txtProtectPercent";
            this.txtProtectPercent.Properties.Mask.EditMask = "##,##,##,###";
            this.txtProtectPercent.Properties.MaxLength = 7;
            this.txtProtectPercent.Properties.MaxValue = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            0});
            this.txtProtectPercent.Size = new System.Drawing.Size(148, 20);
            this.txtProtectPercent.StyleController = this.layOrderEntry;
            this.txtProtectPercent.TabIndex = 11;
            // 
            // btnPlaceOrder
            // 
            this.btnPlaceOrder.Appearance.BackColor = System.Drawing.Color.Red;
            this.btnPlaceOrder.Appearance.BackColor2 = System.Drawing.Color.Red;
            this.btnPlaceOrder.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPlaceOrder.Appearance.Options.UseBackColor = true;
            this.btnPlaceOrder.Appearance.Options.UseForeColor = true;
            this.btnPlaceOrder.Location = new System.Drawing.Point(780, 102);
            this.btnPlaceOrder.Name = "btnPlaceOrder";
            this.btnPlaceOrder.Size = new System.Drawing.Size(71, 22);
            this.btnPlaceOrder.StyleController = this.layOrderEntry;
            this.btnPlaceOrder.TabIndex = 15;
            this.btnPlaceOrder.Text = "Buy";
            this.btnPlaceOrder.Click += new System.EventHandler(this.OrderClick);
            // 
            // lblStockGrouping
            // 
            this.lblStockGrouping.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblStockGrouping.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblStockGrouping.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStockGrouping.Link = null;
            this.lblStockGrouping.Location = new System.Drawing.Point(765, 141);
            this.lblStockGrouping.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(211)))));
            this.lblStockGrouping.Name = "lblStockGrouping";
            this.lblStockGrouping.OpenInAppBrowser = false;
            this.lblStockGrouping.Size = new System.Drawing.Size(86, 13);
            this.lblStockGrouping.StyleController = this.layOrderEntry;
            this.lblStockGrouping.TabIndex = 23;
            this.lblStockGrouping.Text = "Stock Grouping";
            this.lblStockGrouping.TextAsLink = false;
            this.lblStockGrouping.Click += new System.EventHandler(this.lblStockGrouping_Click);
            // 
            // cmbSettlorID
            // 
            this.cmbSettlorID.AllowNewEntry = false;
            this.cmbSettlorID.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbSettlorID.EnableAutoFocus = true;
            this.cmbSettlorID.Location = new System.Drawing.Point(581, 104);
            this.cmbSettlorID.Name = "cmbSettlorID";
            this.cmbSettlorID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSettlorID.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbSettlorID.Properties.NullText = "";
            this.cmbSettlorID.Size = new System.Drawing.Size(79, 20);
            this.cmbSettlorID.StyleController = this.layOrderEntry;
            this.cmbSettlorID.TabIndex = 13;
            // 
            // cmbInvestor
            // 
            this.cmbInvestor.ActionObject = null;
            this.cmbInvestor.AllowNewInvestor = false;
            this.cmbInvestor.EnableAutoFocus = true;
            this.cmbInvestor.Location = new System.Drawing.Point(424, 104);
            this.cmbInvestor.Name = "cmbInvestor";
            this.cmbInvestor.Properties.AutoComplete = false;
            this.cmbInvestor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbInvestor.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbInvestor.Properties.NullText = "";
            this.cmbInvestor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbInvestor.Size = new System.Drawing.Size(153, 20);
            this.cmbInvestor.StyleController = this.layOrderEntry;
            this.cmbInvestor.TabIndex = 12;
            this.cmbInvestor.EditValueChanged += new System.EventHandler(this.cmbInvestor_EditValueChanged);
            // 
            // oechkShortSell
            // 
            this.oechkShortSell.EnableAutoFocus = true;
            this.oechkShortSell.Location = new System.Drawing.Point(674, 102);
            this.oechkShortSell.Name = "oechkShortSell";
            this.oechkShortSell.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.oechkShortSell.Properties.Appearance.Options.UseForeColor = true;
            this.oechkShortSell.Properties.Caption = "S&hort Sell";
            this.oechkShortSell.Size = new System.Drawing.Size(102, 19);
            this.oechkShortSell.StyleController = this.layOrderEntry;
            this.oechkShortSell.TabIndex = 14;
            // 
            // txtTriggerPrice
            // 
            this.txtTriggerPrice.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTriggerPrice.EnableAutoFocus = true;
            this.txtTriggerPrice.Location = new System.Drawing.Point(174, 104);
            this.txtTriggerPrice.Name = "txtTriggerPrice";
            this.txtTriggerPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtTriggerPrice.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.txtTriggerPrice.Properties.MaxValue = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            0});
            this.txtTriggerPrice.Size = new System.Drawing.Size(94, 20);
            this.txtTriggerPrice.StyleController = this.layOrderEntry;
            this.txtTriggerPrice.TabIndex = 10;
            // 
            // txtDisscQty
            // 
            this.txtDisscQty.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtDisscQty.EnableAutoFocus = true;
            this.txtDisscQty.Location = new System.Drawing.Point(86, 104);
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
            int.MaxValue,
            0,
            0,
            0});
            this.txtDisscQty.Size = new System.Drawing.Size(84, 20);
            this.txtDisscQty.StyleController = this.layOrderEntry;
            this.txtDisscQty.TabIndex = 9;
            // 
            // dtValidityDate
            // 
            this.dtValidityDate.EditValue = null;
            this.dtValidityDate.EnableAutoFocus = true;
            this.dtValidityDate.Location = new System.Drawing.Point(2, 104);
            this.dtValidityDate.Name = "dtValidityDate";
            this.dtValidityDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dtValidityDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtValidityDate.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dtValidityDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtValidityDate.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dtValidityDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtValidityDate.Size = new System.Drawing.Size(80, 20);
            this.dtValidityDate.StyleController = this.layOrderEntry;
            this.dtValidityDate.TabIndex = 8;
            // 
            // cmbFillType
            // 
            this.cmbFillType.EnableAutoFocus = true;
            this.cmbFillType.Location = new System.Drawing.Point(753, 64);
            this.cmbFillType.Name = "cmbFillType";
            this.cmbFillType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbFillType.Properties.NullText = "";
            this.cmbFillType.Size = new System.Drawing.Size(98, 20);
            this.cmbFillType.StyleController = this.layOrderEntry;
            this.cmbFillType.TabIndex = 7;
            this.cmbFillType.EditValueChanged += new System.EventHandler(this.cmbFillType_EditValueChanged);
            // 
            // txtPrice
            // 
            this.txtPrice.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPrice.EnableAutoFocus = true;
            this.txtPrice.Location = new System.Drawing.Point(664, 64);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtPrice.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.txtPrice.Properties.MaxValue = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            0});
            this.txtPrice.Size = new System.Drawing.Size(85, 20);
            this.txtPrice.StyleController = this.layOrderEntry;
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
            this.txtQty.Location = new System.Drawing.Point(581, 64);
            this.txtQty.Name = "txtQty";
            this.txtQty.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtQty.Properties.Mask.EditMask = "##,##,##,###";
            this.txtQty.Properties.MaxLength = 10;
            this.txtQty.Properties.MaxValue = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            0});
            this.txtQty.Size = new System.Drawing.Size(79, 20);
            this.txtQty.StyleController = this.layOrderEntry;
            this.txtQty.TabIndex = 5;
            // 
            // cmbSegment
            // 
            this.cmbSegment.EnableAutoFocus = true;
            this.cmbSegment.Location = new System.Drawing.Point(492, 64);
            this.cmbSegment.Name = "cmbSegment";
            this.cmbSegment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSegment.Properties.NullText = "";
            this.cmbSegment.Size = new System.Drawing.Size(85, 20);
            this.cmbSegment.StyleController = this.layOrderEntry;
            this.cmbSegment.TabIndex = 4;
            this.cmbSegment.EditValueChanged += new System.EventHandler(this.cmbSegment_EditValueChanged);
            // 
            // cmbPriceType
            // 
            this.cmbPriceType.EnableAutoFocus = true;
            this.cmbPriceType.Location = new System.Drawing.Point(403, 64);
            this.cmbPriceType.Name = "cmbPriceType";
            this.cmbPriceType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPriceType.Properties.NullText = "";
            this.cmbPriceType.Size = new System.Drawing.Size(85, 20);
            this.cmbPriceType.StyleController = this.layOrderEntry;
            this.cmbPriceType.TabIndex = 3;
            this.cmbPriceType.EditValueChanged += new System.EventHandler(this.cmbPriceType_EditValueChanged);
            // 
            // cmbScript
            // 
            this.cmbScript.EnableAutoFocus = true;
            this.cmbScript.Exchange = null;
            this.cmbScript.Location = new System.Drawing.Point(168, 64);
            this.cmbScript.Name = "cmbScript";
            this.cmbScript.Properties.AutoComplete = false;
            this.cmbScript.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbScript.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbScript.Properties.NullText = "";
            this.cmbScript.Properties.PopupFormSize = new System.Drawing.Size(230, 20);
            this.cmbScript.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbScript.Size = new System.Drawing.Size(231, 20);
            this.cmbScript.StyleController = this.layOrderEntry;
            this.cmbScript.TabIndex = 2;
            this.cmbScript.EditValueChanged += new System.EventHandler(this.cmbScript_EditValueChanged);
            // 
            // cmbProduct
            // 
            this.cmbProduct.EnableAutoFocus = true;
            this.cmbProduct.Location = new System.Drawing.Point(86, 64);
            this.cmbProduct.Name = "cmbProduct";
            this.cmbProduct.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbProduct.Properties.NullText = "";
            this.cmbProduct.Size = new System.Drawing.Size(78, 20);
            this.cmbProduct.StyleController = this.layOrderEntry;
            this.cmbProduct.TabIndex = 1;
            this.cmbProduct.EditValueChanged += new System.EventHandler(this.cmbProduct_EditValueChanged);
            // 
            // cmbExchange
            // 
            this.cmbExchange.EnableAutoFocus = true;
            this.cmbExchange.Location = new System.Drawing.Point(2, 64);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbExchange.Properties.NullText = "";
            this.cmbExchange.Size = new System.Drawing.Size(80, 20);
            this.cmbExchange.StyleController = this.layOrderEntry;
            this.cmbExchange.TabIndex = 0;
            this.cmbExchange.EditValueChanged += new System.EventHandler(this.cmbExchange_EditValueChanged);
            // 
            // lblInvestorName
            // 
            this.lblInvestorName.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblInvestorName.Location = new System.Drawing.Point(493, 128);
            this.lblInvestorName.Name = "lblInvestorName";
            this.lblInvestorName.Size = new System.Drawing.Size(84, 13);
            this.lblInvestorName.StyleController = this.layOrderEntry;
            this.lblInvestorName.TabIndex = 20;
            this.lblInvestorName.Text = "Investor Name";
            // 
            // ctrlOrderEntryHeader
            // 
            this.ctrlOrderEntryHeader.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ctrlOrderEntryHeader.Appearance.ForeColor = System.Drawing.Color.White;
            this.ctrlOrderEntryHeader.Appearance.Options.UseBackColor = true;
            this.ctrlOrderEntryHeader.Appearance.Options.UseForeColor = true;
            this.ctrlOrderEntryHeader.Location = new System.Drawing.Point(2, 2);
            this.ctrlOrderEntryHeader.Name = "ctrlOrderEntryHeader";
            this.ctrlOrderEntryHeader.Size = new System.Drawing.Size(849, 42);
            this.ctrlOrderEntryHeader.TabIndex = 16;
            this.ctrlOrderEntryHeader.TabStop = false;
            // 
            // layOrderEntryGroup
            // 
            this.layOrderEntryGroup.AppearanceItemCaption.ForeColor = System.Drawing.Color.White;
            this.layOrderEntryGroup.AppearanceItemCaption.Options.UseForeColor = true;
            this.layOrderEntryGroup.CustomizationFormText = "Order Entry Group";
            this.layOrderEntryGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layOrderEntryGroup.GroupBordersVisible = false;
            this.layOrderEntryGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.oeExchange,
            this.oeProduct,
            this.oeSymbol,
            this.oePriceType,
            this.oeSegment,
            this.oeQuantity,
            this.oePrice,
            this.oeFillType,
            this.oeValidityDate,
            this.oeDisscQty,
            this.oeTriggerPrice,
            this.oeInvestorID,
            this.oeSettlorID,
            this.OrderRequest,
            this.emptySpaceItem1,
            this.emptySpaceItem3,
            this.InvestorName,
            this.oeProtectPercent,
            this.layOrderEntryHeader,
            this.layoutControlItem2,
            this.layInvestorSearch,
            this.emptySpaceItem5,
            this.layIndicativeMargin,
            this.layStockGrouping,
            this.emptySpaceItem6,
            this.emptySpaceItem7,
            this.emptySpaceItem8,
            this.emptySpaceItem9,
            this.emptySpaceItem2,
            this.layShortSellLayer});
            this.layOrderEntryGroup.Location = new System.Drawing.Point(0, 0);
            this.layOrderEntryGroup.Name = "layOrderEntryGroup";
            this.layOrderEntryGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layOrderEntryGroup.Size = new System.Drawing.Size(853, 171);
            this.layOrderEntryGroup.Text = "layOrderEntryGroup";
            this.layOrderEntryGroup.TextVisible = false;
            // 
            // oeExchange
            // 
            this.oeExchange.Control = this.cmbExchange;
            this.oeExchange.CustomizationFormText = "Exchange";
            this.oeExchange.Location = new System.Drawing.Point(0, 46);
            this.oeExchange.Name = "oeExchange";
            this.oeExchange.Size = new System.Drawing.Size(84, 40);
            this.oeExchange.Text = "E&xchange";
            this.oeExchange.TextLocation = DevExpress.Utils.Locations.Top;
            this.oeExchange.TextSize = new System.Drawing.Size(75, 13);
            // 
            // oeProduct
            // 
            this.oeProduct.Control = this.cmbProduct;
            this.oeProduct.CustomizationFormText = "Product";
            this.oeProduct.Location = new System.Drawing.Point(84, 46);
            this.oeProduct.MaxSize = new System.Drawing.Size(82, 40);
            this.oeProduct.MinSize = new System.Drawing.Size(82, 40);
            this.oeProduct.Name = "oeProduct";
            this.oeProduct.Size = new System.Drawing.Size(82, 40);
            this.oeProduct.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.oeProduct.Text = "Pro&duct";
            this.oeProduct.TextLocation = DevExpress.Utils.Locations.Top;
            this.oeProduct.TextSize = new System.Drawing.Size(75, 13);
            // 
            // oeSymbol
            // 
            this.oeSymbol.AppearanceItemCaption.ForeColor = System.Drawing.Color.White;
            this.oeSymbol.AppearanceItemCaption.Options.UseForeColor = true;
            this.oeSymbol.Control = this.cmbScript;
            this.oeSymbol.CustomizationFormText = "Symbol";
            this.oeSymbol.Location = new System.Drawing.Point(166, 46);
            this.oeSymbol.Name = "oeSymbol";
            this.oeSymbol.Size = new System.Drawing.Size(235, 40);
            this.oeSymbol.Text = "Sy&mbol";
            this.oeSymbol.TextLocation = DevExpress.Utils.Locations.Top;
            this.oeSymbol.TextSize = new System.Drawing.Size(75, 13);
            // 
            // oePriceType
            // 
            this.oePriceType.Control = this.cmbPriceType;
            this.oePriceType.CustomizationFormText = "Price Type";
            this.oePriceType.Location = new System.Drawing.Point(401, 46);
            this.oePriceType.Name = "oePriceType";
            this.oePriceType.Size = new System.Drawing.Size(89, 40);
            this.oePriceType.Text = "Price &Type";
            this.oePriceType.TextLocation = DevExpress.Utils.Locations.Top;
            this.oePriceType.TextSize = new System.Drawing.Size(75, 13);
            // 
            // oeSegment
            // 
            this.oeSegment.Control = this.cmbSegment;
            this.oeSegment.CustomizationFormText = "Segment";
            this.oeSegment.Location = new System.Drawing.Point(490, 46);
            this.oeSegment.Name = "oeSegment";
            this.oeSegment.Size = new System.Drawing.Size(89, 40);
            this.oeSegment.Text = "Segme&nt";
            this.oeSegment.TextLocation = DevExpress.Utils.Locations.Top;
            this.oeSegment.TextSize = new System.Drawing.Size(75, 13);
            // 
            // oeQuantity
            // 
            this.oeQuantity.Control = this.txtQty;
            this.oeQuantity.CustomizationFormText = "Quantity";
            this.oeQuantity.Location = new System.Drawing.Point(579, 46);
            this.oeQuantity.Name = "oeQuantity";
            this.oeQuantity.Size = new System.Drawing.Size(83, 40);
            this.oeQuantity.Text = "&Quantity";
            this.oeQuantity.TextLocation = DevExpress.Utils.Locations.Top;
            this.oeQuantity.TextSize = new System.Drawing.Size(75, 13);
            // 
            // oePrice
            // 
            this.oePrice.Control = this.txtPrice;
            this.oePrice.CustomizationFormText = "Price";
            this.oePrice.Location = new System.Drawing.Point(662, 46);
            this.oePrice.Name = "oePrice";
            this.oePrice.Size = new System.Drawing.Size(89, 40);
            this.oePrice.Text = "P&rice";
            this.oePrice.TextLocation = DevExpress.Utils.Locations.Top;
            this.oePrice.TextSize = new System.Drawing.Size(75, 13);
            // 
            // oeFillType
            // 
            this.oeFillType.Control = this.cmbFillType;
            this.oeFillType.CustomizationFormText = "Fill Type";
            this.oeFillType.Location = new System.Drawing.Point(751, 46);
            this.oeFillType.Name = "oeFillType";
            this.oeFillType.Size = new System.Drawing.Size(102, 40);
            this.oeFillType.Text = "&Fill Type";
            this.oeFillType.TextLocation = DevExpress.Utils.Locations.Top;
            this.oeFillType.TextSize = new System.Drawing.Size(75, 13);
            // 
            // oeValidityDate
            // 
            this.oeValidityDate.Control = this.dtValidityDate;
            this.oeValidityDate.CustomizationFormText = "Validity Date";
            this.oeValidityDate.Location = new System.Drawing.Point(0, 86);
            this.oeValidityDate.Name = "oeValidityDate";
            this.oeValidityDate.Size = new System.Drawing.Size(84, 40);
            this.oeValidityDate.Text = "&Validity Date";
            this.oeValidityDate.TextLocation = DevExpress.Utils.Locations.Top;
            this.oeValidityDate.TextSize = new System.Drawing.Size(75, 13);
            // 
            // oeDisscQty
            // 
            this.oeDisscQty.Control = this.txtDisscQty;
            this.oeDisscQty.CustomizationFormText = "Dissc Qty";
            this.oeDisscQty.Location = new System.Drawing.Point(84, 86);
            this.oeDisscQty.Name = "oeDisscQty";
            this.oeDisscQty.Size = new System.Drawing.Size(88, 40);
            this.oeDisscQty.Text = "Diss&c Qty";
            this.oeDisscQty.TextLocation = DevExpress.Utils.Locations.Top;
            this.oeDisscQty.TextSize = new System.Drawing.Size(75, 13);
            // 
            // oeTriggerPrice
            // 
            this.oeTriggerPrice.Control = this.txtTriggerPrice;
            this.oeTriggerPrice.CustomizationFormText = "Trigger Price";
            this.oeTriggerPrice.Location = new System.Drawing.Point(172, 86);
            this.oeTriggerPrice.Name = "oeTriggerPrice";
            this.oeTriggerPrice.Size = new System.Drawing.Size(98, 40);
            this.oeTriggerPrice.Text = "Tri&gger Price";
            this.oeTriggerPrice.TextLocation = DevExpress.Utils.Locations.Top;
            this.oeTriggerPrice.TextSize = new System.Drawing.Size(75, 13);
            // 
            // oeInvestorID
            // 
            this.oeInvestorID.Control = this.cmbInvestor;
            this.oeInvestorID.CustomizationFormText = "Investor ID";
            this.oeInvestorID.Location = new System.Drawing.Point(422, 86);
            this.oeInvestorID.MaxSize = new System.Drawing.Size(157, 40);
            this.oeInvestorID.MinSize = new System.Drawing.Size(157, 40);
            this.oeInvestorID.Name = "oeInvestorID";
            this.oeInvestorID.Size = new System.Drawing.Size(157, 40);
            this.oeInvestorID.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.oeInvestorID.Text = "&Investor ID";
            this.oeInvestorID.TextLocation = DevExpress.Utils.Locations.Top;
            this.oeInvestorID.TextSize = new System.Drawing.Size(75, 13);
            // 
            // oeSettlorID
            // 
            this.oeSettlorID.Control = this.cmbSettlorID;
            this.oeSettlorID.CustomizationFormText = "Settlor ID";
            this.oeSettlorID.Location = new System.Drawing.Point(579, 86);
            this.oeSettlorID.Name = "oeSettlorID";
            this.oeSettlorID.Size = new System.Drawing.Size(83, 40);
            this.oeSettlorID.Text = "Sett&lor ID";
            this.oeSettlorID.TextLocation = DevExpress.Utils.Locations.Top;
            this.oeSettlorID.TextSize = new System.Drawing.Size(75, 13);
            // 
            // OrderRequest
            // 
            this.OrderRequest.Control = this.btnPlaceOrder;
            this.OrderRequest.ControlAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.OrderRequest.CustomizationFormText = "OrderRequest";
            this.OrderRequest.Location = new System.Drawing.Point(778, 100);
            this.OrderRequest.MaxSize = new System.Drawing.Size(75, 26);
            this.OrderRequest.MinSize = new System.Drawing.Size(75, 26);
            this.OrderRequest.Name = "OrderRequest";
            this.OrderRequest.Size = new System.Drawing.Size(75, 26);
            this.OrderRequest.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.OrderRequest.Text = "OrderRequest";
            this.OrderRequest.TextSize = new System.Drawing.Size(0, 0);
            this.OrderRequest.TextToControlDistance = 0;
            this.OrderRequest.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(579, 126);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(184, 0);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(184, 10);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(184, 45);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(320, 126);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(171, 45);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // InvestorName
            // 
            this.InvestorName.Control = this.lblInvestorName;
            this.InvestorName.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.InvestorName.CustomizationFormText = "InvestorName";
            this.InvestorName.Location = new System.Drawing.Point(491, 126);
            this.InvestorName.Name = "InvestorName";
            this.InvestorName.Size = new System.Drawing.Size(88, 45);
            this.InvestorName.Text = "InvestorName";
            this.InvestorName.TextSize = new System.Drawing.Size(0, 0);
            this.InvestorName.TextToControlDistance = 0;
            this.InvestorName.TextVisible = false;
            // 
            // oeProtectPercent
            // 
            this.oeProtectPercent.Control = this.txtProtectPercent;
            this.oeProtectPercent.CustomizationFormText = "Protect percent";
            this.oeProtectPercent.Location = new System.Drawing.Point(270, 86);
            this.oeProtectPercent.Name = "oeProtectPercent";
            this.oeProtectPercent.Size = new System.Drawing.Size(152, 40);
            this.oeProtectPercent.Text = "&Protect percent";
            this.oeProtectPercent.TextLocation = DevExpress.Utils.Locations.Top;
            this.oeProtectPercent.TextSize = new System.Drawing.Size(75, 13);
            // 
            // layOrderEntryHeader
            // 
            this.layOrderEntryHeader.Control = this.ctrlOrderEntryHeader;
            this.layOrderEntryHeader.CustomizationFormText = "Order Entry Header";
            this.layOrderEntryHeader.Location = new System.Drawing.Point(0, 0);
            this.layOrderEntryHeader.MaxSize = new System.Drawing.Size(0, 46);
            this.layOrderEntryHeader.MinSize = new System.Drawing.Size(104, 46);
            this.layOrderEntryHeader.Name = "layOrderEntryHeader";
            this.layOrderEntryHeader.Size = new System.Drawing.Size(853, 46);
            this.layOrderEntryHeader.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layOrderEntryHeader.Text = "Order Entry";
            this.layOrderEntryHeader.TextSize = new System.Drawing.Size(0, 0);
            this.layOrderEntryHeader.TextToControlDistance = 0;
            this.layOrderEntryHeader.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.oechkShortSell;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(672, 100);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(106, 26);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layInvestorSearch
            // 
            this.layInvestorSearch.Control = this.lblInvestorSearch;
            this.layInvestorSearch.CustomizationFormText = "layoutControlItem3";
            this.layInvestorSearch.Location = new System.Drawing.Point(84, 139);
            this.layInvestorSearch.Name = "layInvestorSearch";
            this.layInvestorSearch.Size = new System.Drawing.Size(95, 32);
            this.layInvestorSearch.Text = "layInvestorSearch";
            this.layInvestorSearch.TextSize = new System.Drawing.Size(0, 0);
            this.layInvestorSearch.TextToControlDistance = 0;
            this.layInvestorSearch.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 126);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(84, 45);
            this.emptySpaceItem5.Text = "emptySpaceItem5";
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layIndicativeMargin
            // 
            this.layIndicativeMargin.Control = this.lblIndicativeMargin;
            this.layIndicativeMargin.CustomizationFormText = "layoutControlItem4";
            this.layIndicativeMargin.Location = new System.Drawing.Point(217, 139);
            this.layIndicativeMargin.Name = "layIndicativeMargin";
            this.layIndicativeMargin.Size = new System.Drawing.Size(103, 32);
            this.layIndicativeMargin.Text = "layIndicativeMargin";
            this.layIndicativeMargin.TextSize = new System.Drawing.Size(0, 0);
            this.layIndicativeMargin.TextToControlDistance = 0;
            this.layIndicativeMargin.TextVisible = false;
            // 
            // layStockGrouping
            // 
            this.layStockGrouping.Control = this.lblStockGrouping;
            this.layStockGrouping.CustomizationFormText = "layoutControlItem5";
            this.layStockGrouping.Location = new System.Drawing.Point(763, 139);
            this.layStockGrouping.Name = "layStockGrouping";
            this.layStockGrouping.Size = new System.Drawing.Size(90, 32);
            this.layStockGrouping.Text = "layStockGrouping";
            this.layStockGrouping.TextSize = new System.Drawing.Size(0, 0);
            this.layStockGrouping.TextToControlDistance = 0;
            this.layStockGrouping.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
            this.emptySpaceItem6.Location = new System.Drawing.Point(763, 126);
            this.emptySpaceItem6.MaxSize = new System.Drawing.Size(0, 13);
            this.emptySpaceItem6.MinSize = new System.Drawing.Size(10, 13);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(90, 13);
            this.emptySpaceItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem6.Text = "emptySpaceItem6";
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.CustomizationFormText = "emptySpaceItem7";
            this.emptySpaceItem7.Location = new System.Drawing.Point(217, 126);
            this.emptySpaceItem7.MaxSize = new System.Drawing.Size(0, 13);
            this.emptySpaceItem7.MinSize = new System.Drawing.Size(10, 13);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(103, 13);
            this.emptySpaceItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem7.Text = "emptySpaceItem7";
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.CustomizationFormText = "emptySpaceItem8";
            this.emptySpaceItem8.Location = new System.Drawing.Point(84, 126);
            this.emptySpaceItem8.MaxSize = new System.Drawing.Size(0, 13);
            this.emptySpaceItem8.MinSize = new System.Drawing.Size(10, 13);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(95, 13);
            this.emptySpaceItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem8.Text = "emptySpaceItem8";
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem9
            // 
            this.emptySpaceItem9.AllowHotTrack = false;
            this.emptySpaceItem9.CustomizationFormText = "emptySpaceItem9";
            this.emptySpaceItem9.Location = new System.Drawing.Point(179, 126);
            this.emptySpaceItem9.Name = "emptySpaceItem9";
            this.emptySpaceItem9.Size = new System.Drawing.Size(38, 45);
            this.emptySpaceItem9.Text = "emptySpaceItem9";
            this.emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(672, 86);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(181, 14);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layShortSellLayer
            // 
            this.layShortSellLayer.AllowHotTrack = false;
            this.layShortSellLayer.CustomizationFormText = "emptySpaceItem4";
            this.layShortSellLayer.Location = new System.Drawing.Point(662, 86);
            this.layShortSellLayer.MaxSize = new System.Drawing.Size(10, 0);
            this.layShortSellLayer.MinSize = new System.Drawing.Size(10, 10);
            this.layShortSellLayer.Name = "layShortSellLayer";
            this.layShortSellLayer.Size = new System.Drawing.Size(10, 40);
            this.layShortSellLayer.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layShortSellLayer.Text = "layShortSellLayer";
            this.layShortSellLayer.TextSize = new System.Drawing.Size(0, 0);
            // 
            // OrderEntry
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.ControlDark;
            this.Appearance.ForeColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layOrderEntry);
            this.Name = "OrderEntry";
            this.Size = new System.Drawing.Size(853, 171);
            ((System.ComponentModel.ISupportInitialize)(this.layOrderEntry)).EndInit();
            this.layOrderEntry.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtProtectPercent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSettlorID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oechkShortSell.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTriggerPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDisscQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtValidityDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtValidityDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFillType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPriceType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScript.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOrderEntryGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oeExchange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oeProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oeSymbol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oePriceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oeSegment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oeQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oePrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oeFillType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oeValidityDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oeDisscQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oeTriggerPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oeInvestorID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oeSettlorID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderRequest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InvestorName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oeProtectPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOrderEntryHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layInvestorSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layIndicativeMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layStockGrouping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layShortSellLayer)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
