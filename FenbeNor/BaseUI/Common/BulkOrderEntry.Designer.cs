namespace FenbeNor.BaseUI.Common
{
    partial class BulkOrderEntry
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
            try
            {
                layControl.Dispose();
                layMainGroup.Dispose();
                cmbExchange.Dispose();
                layExchange.Dispose();
                cmbScript.Dispose();
                cmbProduct.Dispose();
                layProduct.Dispose();
                laySymbol.Dispose();
                cmbPriceType.Dispose();
                layPriceType.Dispose();
                cmbSegment.Dispose();
                laySegment.Dispose();
                txtQty.Dispose();
                layQty.Dispose();
                txtTriggerPrice.Dispose();
                layTriggerPrice.Dispose();
                cmbInvestor.Dispose();
                layInvestorId.Dispose();
                chkShorSell.Dispose();
                layShortSell.Dispose();
                cmdSubmit.Dispose();
                laySubmit.Dispose();
                lblInvestorName.Dispose();
                emptySpaceItem1.Dispose();
                layoutControlItem3.Dispose();
                emptySpaceItem2.Dispose();
                cmbBuySell.Dispose();
                layBuySell.Dispose();
                txtPrice.Dispose();
                layPrice.Dispose();
                emptySpaceItem3.Dispose(); 
            }
            finally
            {
                CacheManager.CacheManager.ServerDataRecived -= new FenbeNor.ObjectFactory.ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BulkOrderEntry));
            this.layControl = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.txtPrice = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.cmbBuySell = new FenbeNor.BaseControls.Controls.TxBuySellCombo();
            this.cmdSubmit = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.chkShorSell = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.cmbInvestor = new FenbeNor.BaseControls.Controls.InvestorCombo(this.components);
            this.txtTriggerPrice = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.txtQty = new FenbeNor.BaseControls.Controls.QuantityTextBox(this.components);
            this.lblInvestorName = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.cmbSegment = new FenbeNor.BaseControls.Controls.SegmentCombo(this.components);
            this.cmbPriceType = new FenbeNor.BaseControls.Controls.PriceType(this.components);
            this.cmbScript = new FenbeNor.BaseControls.Controls.ScriptCombo();
            this.cmbProduct = new FenbeNor.BaseControls.Controls.ProductCombo(this.components);
            this.cmbExchange = new FenbeNor.BaseControls.Controls.ExchangeCombo(this.components);
            this.layMainGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layExchange = new DevExpress.XtraLayout.LayoutControlItem();
            this.layProduct = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySymbol = new DevExpress.XtraLayout.LayoutControlItem();
            this.layPriceType = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySegment = new DevExpress.XtraLayout.LayoutControlItem();
            this.layQty = new DevExpress.XtraLayout.LayoutControlItem();
            this.layTriggerPrice = new DevExpress.XtraLayout.LayoutControlItem();
            this.layInvestorId = new DevExpress.XtraLayout.LayoutControlItem();
            this.layShortSell = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySubmit = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layBuySell = new DevExpress.XtraLayout.LayoutControlItem();
            this.layPrice = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layControl)).BeginInit();
            this.layControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBuySell.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShorSell.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTriggerPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPriceType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScript.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layMainGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExchange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySymbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPriceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySegment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layTriggerPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layInvestorId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layShortSell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySubmit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBuySell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // layControl
            // 
            this.layControl.AllowCustomizationMenu = false;
            this.layControl.Controls.Add(this.txtPrice);
            this.layControl.Controls.Add(this.cmbBuySell);
            this.layControl.Controls.Add(this.cmdSubmit);
            this.layControl.Controls.Add(this.chkShorSell);
            this.layControl.Controls.Add(this.cmbInvestor);
            this.layControl.Controls.Add(this.txtTriggerPrice);
            this.layControl.Controls.Add(this.txtQty);
            this.layControl.Controls.Add(this.lblInvestorName);
            this.layControl.Controls.Add(this.cmbSegment);
            this.layControl.Controls.Add(this.cmbPriceType);
            this.layControl.Controls.Add(this.cmbScript);
            this.layControl.Controls.Add(this.cmbProduct);
            this.layControl.Controls.Add(this.cmbExchange);
            this.layControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layControl.Location = new System.Drawing.Point(0, 0);
            this.layControl.Name = "layControl";
            this.layControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(490, 450, 250, 350);
            this.layControl.OptionsFocus.EnableAutoTabOrder = false;
            this.layControl.OptionsView.HighlightFocusedItem = true;
            this.layControl.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layControl.Root = this.layMainGroup;
            this.layControl.Size = new System.Drawing.Size(790, 101);
            this.layControl.TabIndex = 0;
            this.layControl.Text = "txLayoutControl1";
            // 
            // txtPrice
            // 
            this.txtPrice.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPrice.EnableAutoFocus = true;
            this.txtPrice.Location = new System.Drawing.Point(115, 58);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtPrice.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.txtPrice.Size = new System.Drawing.Size(93, 20);
            this.txtPrice.StyleController = this.layControl;
            this.txtPrice.TabIndex = 7;
            // 
            // cmbBuySell
            // 
            this.cmbBuySell.EditValue = "BUY";
            this.cmbBuySell.EnableAutoFocus = true;
            this.cmbBuySell.Location = new System.Drawing.Point(461, 18);
            this.cmbBuySell.Name = "cmbBuySell";
            this.cmbBuySell.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFit;
            this.cmbBuySell.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBuySell.Properties.DataSource = resources.GetObject("cmbBuySell.Properties.DataSource");
            this.cmbBuySell.Properties.NullText = "";
            this.cmbBuySell.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
            this.cmbBuySell.Properties.ShowFooter = false;
            this.cmbBuySell.Properties.ShowHeader = false;
            this.cmbBuySell.Size = new System.Drawing.Size(73, 20);
            this.cmbBuySell.StyleController = this.layControl;
            this.cmbBuySell.TabIndex = 3;
            // 
            // cmdSubmit
            // 
            this.cmdSubmit.Location = new System.Drawing.Point(714, 56);
            this.cmdSubmit.Name = "cmdSubmit";
            this.cmdSubmit.Size = new System.Drawing.Size(74, 22);
            this.cmdSubmit.StyleController = this.layControl;
            this.cmdSubmit.TabIndex = 11;
            this.cmdSubmit.Text = "&Submit";
            // 
            // chkShorSell
            // 
            this.chkShorSell.EnableAutoFocus = true;
            this.chkShorSell.Location = new System.Drawing.Point(620, 56);
            this.chkShorSell.Name = "chkShorSell";
            this.chkShorSell.Properties.Caption = "Short Sell";
            this.chkShorSell.Size = new System.Drawing.Size(90, 19);
            this.chkShorSell.StyleController = this.layControl;
            this.chkShorSell.TabIndex = 10;
            // 
            // cmbInvestor
            // 
            this.cmbInvestor.AllowNewInvestor = false;
            this.cmbInvestor.EnableAutoFocus = true;
            this.cmbInvestor.Location = new System.Drawing.Point(304, 58);
            this.cmbInvestor.Name = "cmbInvestor";
            this.cmbInvestor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbInvestor.Properties.NullText = "";
            this.cmbInvestor.Size = new System.Drawing.Size(312, 20);
            this.cmbInvestor.StyleController = this.layControl;
            this.cmbInvestor.TabIndex = 9;
            // 
            // txtTriggerPrice
            // 
            this.txtTriggerPrice.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTriggerPrice.EnableAutoFocus = true;
            this.txtTriggerPrice.Location = new System.Drawing.Point(212, 58);
            this.txtTriggerPrice.Name = "txtTriggerPrice";
            this.txtTriggerPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtTriggerPrice.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.txtTriggerPrice.Size = new System.Drawing.Size(88, 20);
            this.txtTriggerPrice.StyleController = this.layControl;
            this.txtTriggerPrice.TabIndex = 8;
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
            this.txtQty.Properties.Mask.EditMask = "##,##,##,###";
            this.txtQty.Properties.MaxLength = 7;
            this.txtQty.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.txtQty.Size = new System.Drawing.Size(109, 20);
            this.txtQty.StyleController = this.layControl;
            this.txtQty.TabIndex = 6;
            // 
            // lblInvestorName
            // 
            this.lblInvestorName.Location = new System.Drawing.Point(544, 82);
            this.lblInvestorName.Name = "lblInvestorName";
            this.lblInvestorName.Size = new System.Drawing.Size(71, 13);
            this.lblInvestorName.StyleController = this.layControl;
            this.lblInvestorName.TabIndex = 18;
            this.lblInvestorName.Text = "Investor Name";
            // 
            // cmbSegment
            // 
            this.cmbSegment.EnableAutoFocus = true;
            this.cmbSegment.Location = new System.Drawing.Point(652, 18);
            this.cmbSegment.Name = "cmbSegment";
            this.cmbSegment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSegment.Properties.NullText = "";
            this.cmbSegment.Size = new System.Drawing.Size(136, 20);
            this.cmbSegment.StyleController = this.layControl;
            this.cmbSegment.TabIndex = 5;
            // 
            // cmbPriceType
            // 
            this.cmbPriceType.EnableAutoFocus = true;
            this.cmbPriceType.Location = new System.Drawing.Point(538, 18);
            this.cmbPriceType.Name = "cmbPriceType";
            this.cmbPriceType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPriceType.Properties.NullText = "";
            this.cmbPriceType.Size = new System.Drawing.Size(110, 20);
            this.cmbPriceType.StyleController = this.layControl;
            this.cmbPriceType.TabIndex = 4;
            // 
            // cmbScript
            // 
            this.cmbScript.AllowNewObject = false;
            this.cmbScript.DataSource = null;
            this.cmbScript.EnableAutoFocus = true;
            this.cmbScript.Exchange = null;
            this.cmbScript.Location = new System.Drawing.Point(191, 18);
            this.cmbScript.Name = "cmbScript";
            this.cmbScript.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbScript.Properties.NullText = "";
            this.cmbScript.Size = new System.Drawing.Size(266, 20);
            this.cmbScript.StyleController = this.layControl;
            this.cmbScript.TabIndex = 2;
            // 
            // cmbProduct
            // 
            this.cmbProduct.EnableAutoFocus = true;
            this.cmbProduct.Location = new System.Drawing.Point(93, 18);
            this.cmbProduct.Name = "cmbProduct";
            this.cmbProduct.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbProduct.Properties.NullText = "";
            this.cmbProduct.Size = new System.Drawing.Size(94, 20);
            this.cmbProduct.StyleController = this.layControl;
            this.cmbProduct.TabIndex = 1;
            // 
            // cmbExchange
            // 
            this.cmbExchange.EnableAutoFocus = true;
            this.cmbExchange.Location = new System.Drawing.Point(2, 18);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbExchange.Properties.NullText = "";
            this.cmbExchange.Size = new System.Drawing.Size(87, 20);
            this.cmbExchange.StyleController = this.layControl;
            this.cmbExchange.TabIndex = 0;
            // 
            // layMainGroup
            // 
            this.layMainGroup.CustomizationFormText = "layMainGroup";
            this.layMainGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layMainGroup.GroupBordersVisible = false;
            this.layMainGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layExchange,
            this.layProduct,
            this.laySymbol,
            this.layPriceType,
            this.laySegment,
            this.layQty,
            this.layTriggerPrice,
            this.layInvestorId,
            this.layShortSell,
            this.laySubmit,
            this.emptySpaceItem1,
            this.layoutControlItem3,
            this.emptySpaceItem2,
            this.layBuySell,
            this.layPrice,
            this.emptySpaceItem3});
            this.layMainGroup.Location = new System.Drawing.Point(0, 0);
            this.layMainGroup.Name = "Root";
            this.layMainGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layMainGroup.Size = new System.Drawing.Size(790, 101);
            this.layMainGroup.Text = "Root";
            this.layMainGroup.TextVisible = false;
            // 
            // layExchange
            // 
            this.layExchange.Control = this.cmbExchange;
            this.layExchange.CustomizationFormText = "Exchange";
            this.layExchange.Location = new System.Drawing.Point(0, 0);
            this.layExchange.Name = "layExchange";
            this.layExchange.Size = new System.Drawing.Size(91, 40);
            this.layExchange.Text = "Exchange";
            this.layExchange.TextLocation = DevExpress.Utils.Locations.Top;
            this.layExchange.TextSize = new System.Drawing.Size(60, 13);
            // 
            // layProduct
            // 
            this.layProduct.Control = this.cmbProduct;
            this.layProduct.CustomizationFormText = "Product";
            this.layProduct.Location = new System.Drawing.Point(91, 0);
            this.layProduct.Name = "layProduct";
            this.layProduct.Size = new System.Drawing.Size(98, 40);
            this.layProduct.Text = "Product";
            this.layProduct.TextLocation = DevExpress.Utils.Locations.Top;
            this.layProduct.TextSize = new System.Drawing.Size(60, 13);
            // 
            // laySymbol
            // 
            this.laySymbol.Control = this.cmbScript;
            this.laySymbol.CustomizationFormText = "Symbol";
            this.laySymbol.Location = new System.Drawing.Point(189, 0);
            this.laySymbol.Name = "laySymbol";
            this.laySymbol.Size = new System.Drawing.Size(270, 40);
            this.laySymbol.Text = "Symbol";
            this.laySymbol.TextLocation = DevExpress.Utils.Locations.Top;
            this.laySymbol.TextSize = new System.Drawing.Size(60, 13);
            // 
            // layPriceType
            // 
            this.layPriceType.Control = this.cmbPriceType;
            this.layPriceType.CustomizationFormText = "Price Type";
            this.layPriceType.Location = new System.Drawing.Point(536, 0);
            this.layPriceType.Name = "layPriceType";
            this.layPriceType.Size = new System.Drawing.Size(114, 40);
            this.layPriceType.Text = "Price Type";
            this.layPriceType.TextLocation = DevExpress.Utils.Locations.Top;
            this.layPriceType.TextSize = new System.Drawing.Size(60, 13);
            // 
            // laySegment
            // 
            this.laySegment.Control = this.cmbSegment;
            this.laySegment.CustomizationFormText = "Segment";
            this.laySegment.Location = new System.Drawing.Point(650, 0);
            this.laySegment.Name = "laySegment";
            this.laySegment.Size = new System.Drawing.Size(140, 40);
            this.laySegment.Text = "Segment";
            this.laySegment.TextLocation = DevExpress.Utils.Locations.Top;
            this.laySegment.TextSize = new System.Drawing.Size(60, 13);
            // 
            // layQty
            // 
            this.layQty.Control = this.txtQty;
            this.layQty.CustomizationFormText = "Qty";
            this.layQty.Location = new System.Drawing.Point(0, 40);
            this.layQty.Name = "layQty";
            this.layQty.Size = new System.Drawing.Size(113, 40);
            this.layQty.Text = "Qty";
            this.layQty.TextLocation = DevExpress.Utils.Locations.Top;
            this.layQty.TextSize = new System.Drawing.Size(60, 13);
            // 
            // layTriggerPrice
            // 
            this.layTriggerPrice.Control = this.txtTriggerPrice;
            this.layTriggerPrice.CustomizationFormText = "Trigger Price";
            this.layTriggerPrice.Location = new System.Drawing.Point(210, 40);
            this.layTriggerPrice.Name = "layTriggerPrice";
            this.layTriggerPrice.Size = new System.Drawing.Size(92, 40);
            this.layTriggerPrice.Text = "Trigger Price";
            this.layTriggerPrice.TextLocation = DevExpress.Utils.Locations.Top;
            this.layTriggerPrice.TextSize = new System.Drawing.Size(60, 13);
            // 
            // layInvestorId
            // 
            this.layInvestorId.Control = this.cmbInvestor;
            this.layInvestorId.CustomizationFormText = "Investor ID";
            this.layInvestorId.Location = new System.Drawing.Point(302, 40);
            this.layInvestorId.Name = "layInvestorId";
            this.layInvestorId.Size = new System.Drawing.Size(316, 40);
            this.layInvestorId.Text = "Investor ID";
            this.layInvestorId.TextLocation = DevExpress.Utils.Locations.Top;
            this.layInvestorId.TextSize = new System.Drawing.Size(60, 13);
            // 
            // layShortSell
            // 
            this.layShortSell.Control = this.chkShorSell;
            this.layShortSell.CustomizationFormText = "layoutControlItem2";
            this.layShortSell.Location = new System.Drawing.Point(618, 54);
            this.layShortSell.MaxSize = new System.Drawing.Size(94, 23);
            this.layShortSell.MinSize = new System.Drawing.Size(94, 23);
            this.layShortSell.Name = "layShortSell";
            this.layShortSell.Size = new System.Drawing.Size(94, 26);
            this.layShortSell.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layShortSell.Text = "layShortSell";
            this.layShortSell.TextSize = new System.Drawing.Size(0, 0);
            this.layShortSell.TextToControlDistance = 0;
            this.layShortSell.TextVisible = false;
            // 
            // laySubmit
            // 
            this.laySubmit.Control = this.cmdSubmit;
            this.laySubmit.CustomizationFormText = "Submit";
            this.laySubmit.Location = new System.Drawing.Point(712, 54);
            this.laySubmit.Name = "laySubmit";
            this.laySubmit.Size = new System.Drawing.Size(78, 26);
            this.laySubmit.Text = "Submit";
            this.laySubmit.TextSize = new System.Drawing.Size(0, 0);
            this.laySubmit.TextToControlDistance = 0;
            this.laySubmit.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 80);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(542, 21);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.lblInvestorName;
            this.layoutControlItem3.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItem3.CustomizationFormText = "Investor Name";
            this.layoutControlItem3.Location = new System.Drawing.Point(542, 80);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(75, 21);
            this.layoutControlItem3.Text = "Investor Name";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(617, 80);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(173, 21);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(173, 21);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(173, 21);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layBuySell
            // 
            this.layBuySell.Control = this.cmbBuySell;
            this.layBuySell.CustomizationFormText = "B/S";
            this.layBuySell.Location = new System.Drawing.Point(459, 0);
            this.layBuySell.Name = "layBuySell";
            this.layBuySell.Size = new System.Drawing.Size(77, 40);
            this.layBuySell.Text = "B/S";
            this.layBuySell.TextLocation = DevExpress.Utils.Locations.Top;
            this.layBuySell.TextSize = new System.Drawing.Size(60, 13);
            // 
            // layPrice
            // 
            this.layPrice.Control = this.txtPrice;
            this.layPrice.CustomizationFormText = "Price";
            this.layPrice.Location = new System.Drawing.Point(113, 40);
            this.layPrice.Name = "layPrice";
            this.layPrice.Size = new System.Drawing.Size(97, 40);
            this.layPrice.Text = "Price";
            this.layPrice.TextLocation = DevExpress.Utils.Locations.Top;
            this.layPrice.TextSize = new System.Drawing.Size(60, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(618, 40);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(172, 0);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(172, 10);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(172, 14);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // BulkOrderEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layControl);
            this.Name = "BulkOrderEntry";
            this.Size = new System.Drawing.Size(790, 101);
            ((System.ComponentModel.ISupportInitialize)(this.layControl)).EndInit();
            this.layControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBuySell.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShorSell.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTriggerPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPriceType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScript.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layMainGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExchange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySymbol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPriceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySegment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layTriggerPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layInvestorId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layShortSell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySubmit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBuySell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BaseControls.Controls.TxLayoutControl layControl;
        private DevExpress.XtraLayout.LayoutControlGroup layMainGroup;
        private BaseControls.Controls.ExchangeCombo cmbExchange;
        private DevExpress.XtraLayout.LayoutControlItem layExchange;
        private BaseControls.Controls.ScriptCombo cmbScript;
        private BaseControls.Controls.ProductCombo cmbProduct;
        private DevExpress.XtraLayout.LayoutControlItem layProduct;
        private DevExpress.XtraLayout.LayoutControlItem laySymbol;
        private BaseControls.Controls.PriceType cmbPriceType;
        private DevExpress.XtraLayout.LayoutControlItem layPriceType;
        private BaseControls.Controls.SegmentCombo cmbSegment;
        private DevExpress.XtraLayout.LayoutControlItem laySegment;
        private BaseControls.Controls.QuantityTextBox txtQty;
        private DevExpress.XtraLayout.LayoutControlItem layQty;
        private BaseControls.Controls.PriceTextBox txtTriggerPrice;
        private DevExpress.XtraLayout.LayoutControlItem layTriggerPrice;
        private BaseControls.Controls.InvestorCombo cmbInvestor;
        private DevExpress.XtraLayout.LayoutControlItem layInvestorId;
        private BaseControls.Controls.CheckBox chkShorSell;
        private DevExpress.XtraLayout.LayoutControlItem layShortSell;
        private BaseControls.Controls.CommandButton cmdSubmit;
        private DevExpress.XtraLayout.LayoutControlItem laySubmit;
        private BaseControls.Controls.Label lblInvestorName;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private BaseControls.Controls.TxBuySellCombo cmbBuySell;
        private DevExpress.XtraLayout.LayoutControlItem layBuySell;
        private BaseControls.Controls.PriceTextBox txtPrice;
        private DevExpress.XtraLayout.LayoutControlItem layPrice;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
    }
}
