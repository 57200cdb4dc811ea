namespace FenbeNor.BaseUI.Common
{
    partial class DepthOrderEntry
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
            FenbeNor.CacheManager.CacheManager.ServerDataRecived -= new FenbeNor.ObjectFactory.ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
            FenbeNor.CacheManager.CacheManager.DisposeAllChilds(this);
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
            this.txtDisscQty = new FenbeNor.BaseControls.Controls.QuantityTextBox(this.components);
            this.chkShortSell = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.cmbSegment = new FenbeNor.BaseControls.Controls.SegmentCombo(this.components);
            this.cmbScript = new FenbeNor.BaseControls.Controls.ScriptCombo();
            this.cmbProduct = new FenbeNor.BaseControls.Controls.ProductCombo(this.components);
            this.cmbExchange = new FenbeNor.BaseControls.Controls.ExchangeCombo(this.components);
            this.btnDepthOrder = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.txtPrice = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.txtQuantity = new FenbeNor.BaseControls.Controls.QuantityTextBox(this.components);
            this.cmbinvestor = new FenbeNor.BaseControls.Controls.InvestorCombo(this.components);
            this.InvestorName = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layExchange = new DevExpress.XtraLayout.LayoutControlItem();
            this.layProduct = new DevExpress.XtraLayout.LayoutControlItem();
            this.layScript = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySegment = new DevExpress.XtraLayout.LayoutControlItem();
            this.layShortSell = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.oeDisscQty = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDisscQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShortSell.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScript.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuantity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbinvestor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExchange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layScript)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySegment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layShortSell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oeDisscQty)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.txtDisscQty);
            this.txLayoutControl1.Controls.Add(this.chkShortSell);
            this.txLayoutControl1.Controls.Add(this.cmbSegment);
            this.txLayoutControl1.Controls.Add(this.cmbScript);
            this.txLayoutControl1.Controls.Add(this.cmbProduct);
            this.txLayoutControl1.Controls.Add(this.cmbExchange);
            this.txLayoutControl1.Controls.Add(this.btnDepthOrder);
            this.txLayoutControl1.Controls.Add(this.txtPrice);
            this.txLayoutControl1.Controls.Add(this.txtQuantity);
            this.txLayoutControl1.Controls.Add(this.cmbinvestor);
            this.txLayoutControl1.Controls.Add(this.InvestorName);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(945, 56);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // txtDisscQty
            // 
            this.txtDisscQty.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtDisscQty.EnableAutoFocus = true;
            this.txtDisscQty.Location = new System.Drawing.Point(553, 18);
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
            this.txtDisscQty.Size = new System.Drawing.Size(55, 20);
            this.txtDisscQty.StyleController = this.txLayoutControl1;
            this.txtDisscQty.TabIndex = 6;
            // 
            // chkShortSell
            // 
            this.chkShortSell.EnableAutoFocus = true;
            this.chkShortSell.Location = new System.Drawing.Point(799, 19);
            this.chkShortSell.Name = "chkShortSell";
            this.chkShortSell.Properties.Caption = "Short Sell";
            this.chkShortSell.Size = new System.Drawing.Size(76, 19);
            this.chkShortSell.StyleController = this.txLayoutControl1;
            this.chkShortSell.TabIndex = 8;
            // 
            // cmbSegment
            // 
            this.cmbSegment.EnableAutoFocus = true;
            this.cmbSegment.Location = new System.Drawing.Point(295, 18);
            this.cmbSegment.Name = "cmbSegment";
            this.cmbSegment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSegment.Properties.NullText = "";
            this.cmbSegment.Size = new System.Drawing.Size(98, 20);
            this.cmbSegment.StyleController = this.txLayoutControl1;
            this.cmbSegment.TabIndex = 3;
            // 
            // cmbScript
            // 
            this.cmbScript.EnableAutoFocus = true;
            this.cmbScript.Exchange = null;
            this.cmbScript.Location = new System.Drawing.Point(155, 18);
            this.cmbScript.Name = "cmbScript";
            this.cmbScript.Properties.AutoComplete = false;
            this.cmbScript.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbScript.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbScript.Properties.NullText = "";
            this.cmbScript.Properties.PopupFormSize = new System.Drawing.Size(135, 20);
            this.cmbScript.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbScript.Size = new System.Drawing.Size(136, 20);
            this.cmbScript.StyleController = this.txLayoutControl1;
            this.cmbScript.TabIndex = 2;
            // 
            // cmbProduct
            // 
            this.cmbProduct.EnableAutoFocus = true;
            this.cmbProduct.Location = new System.Drawing.Point(75, 18);
            this.cmbProduct.Name = "cmbProduct";
            this.cmbProduct.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbProduct.Properties.NullText = "";
            this.cmbProduct.Size = new System.Drawing.Size(76, 20);
            this.cmbProduct.StyleController = this.txLayoutControl1;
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
            this.cmbExchange.Size = new System.Drawing.Size(69, 20);
            this.cmbExchange.StyleController = this.txLayoutControl1;
            this.cmbExchange.TabIndex = 0;
            // 
            // btnDepthOrder
            // 
            this.btnDepthOrder.Location = new System.Drawing.Point(879, 18);
            this.btnDepthOrder.Name = "btnDepthOrder";
            this.btnDepthOrder.Size = new System.Drawing.Size(64, 20);
            this.btnDepthOrder.StyleController = this.txLayoutControl1;
            this.btnDepthOrder.TabIndex = 9;
            // 
            // txtPrice
            // 
            this.txtPrice.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPrice.EnableAutoFocus = true;
            this.txtPrice.Location = new System.Drawing.Point(494, 18);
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
            this.txtPrice.Size = new System.Drawing.Size(55, 20);
            this.txtPrice.StyleController = this.txLayoutControl1;
            this.txtPrice.TabIndex = 5;
            // 
            // txtQuantity
            // 
            this.txtQuantity.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtQuantity.EnableAutoFocus = true;
            this.txtQuantity.Location = new System.Drawing.Point(397, 18);
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtQuantity.Properties.Mask.EditMask = "##,##,##,###";
            this.txtQuantity.Properties.MaxLength = 10;
            this.txtQuantity.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.txtQuantity.Size = new System.Drawing.Size(93, 20);
            this.txtQuantity.StyleController = this.txLayoutControl1;
            this.txtQuantity.TabIndex = 4;
            // 
            // cmbinvestor
            // 
            this.cmbinvestor.ActionObject = null;
            this.cmbinvestor.AllowNewInvestor = false;
            this.cmbinvestor.EnableAutoFocus = true;
            this.cmbinvestor.Location = new System.Drawing.Point(612, 18);
            this.cmbinvestor.Name = "cmbinvestor";
            this.cmbinvestor.Properties.AutoComplete = false;
            this.cmbinvestor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbinvestor.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbinvestor.Properties.NullText = "";
            this.cmbinvestor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbinvestor.Size = new System.Drawing.Size(183, 20);
            this.cmbinvestor.StyleController = this.txLayoutControl1;
            this.cmbinvestor.TabIndex = 7;
            // 
            // InvestorName
            // 
            this.InvestorName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.InvestorName.Location = new System.Drawing.Point(0, 40);
            this.InvestorName.Name = "InvestorName";
            this.InvestorName.Size = new System.Drawing.Size(797, 16);
            this.InvestorName.StyleController = this.txLayoutControl1;
            this.InvestorName.TabIndex = 10;
            this.InvestorName.Text = "Name :";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem5,
            this.layoutControlItem4,
            this.layoutControlItem1,
            this.layExchange,
            this.layProduct,
            this.layScript,
            this.laySegment,
            this.layShortSell,
            this.emptySpaceItem3,
            this.emptySpaceItem1,
            this.emptySpaceItem4,
            this.oeDisscQty});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(945, 56);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.txtQuantity;
            this.layoutControlItem2.CustomizationFormText = "Quantity";
            this.layoutControlItem2.Location = new System.Drawing.Point(395, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(97, 40);
            this.layoutControlItem2.Text = "Quantity";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(55, 13);
            this.layoutControlItem2.TextToControlDistance = 3;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.txtPrice;
            this.layoutControlItem3.CustomizationFormText = "Price";
            this.layoutControlItem3.Location = new System.Drawing.Point(492, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(59, 40);
            this.layoutControlItem3.Text = "Price";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(55, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.btnDepthOrder;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(877, 16);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(68, 24);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.InvestorName;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(1, 13);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem4.Size = new System.Drawing.Size(797, 16);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cmbinvestor;
            this.layoutControlItem1.CustomizationFormText = "Investor ID";
            this.layoutControlItem1.Location = new System.Drawing.Point(610, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(187, 40);
            this.layoutControlItem1.Text = "Investor ID";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(55, 13);
            this.layoutControlItem1.TextToControlDistance = 3;
            // 
            // layExchange
            // 
            this.layExchange.Control = this.cmbExchange;
            this.layExchange.CustomizationFormText = "Exchange";
            this.layExchange.Location = new System.Drawing.Point(0, 0);
            this.layExchange.MaxSize = new System.Drawing.Size(73, 40);
            this.layExchange.MinSize = new System.Drawing.Size(73, 40);
            this.layExchange.Name = "layExchange";
            this.layExchange.Size = new System.Drawing.Size(73, 40);
            this.layExchange.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layExchange.Text = "Exchange";
            this.layExchange.TextLocation = DevExpress.Utils.Locations.Top;
            this.layExchange.TextSize = new System.Drawing.Size(55, 13);
            // 
            // layProduct
            // 
            this.layProduct.Control = this.cmbProduct;
            this.layProduct.CustomizationFormText = "Product";
            this.layProduct.Location = new System.Drawing.Point(73, 0);
            this.layProduct.MaxSize = new System.Drawing.Size(80, 40);
            this.layProduct.MinSize = new System.Drawing.Size(80, 40);
            this.layProduct.Name = "layProduct";
            this.layProduct.Size = new System.Drawing.Size(80, 40);
            this.layProduct.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layProduct.Text = "Product";
            this.layProduct.TextLocation = DevExpress.Utils.Locations.Top;
            this.layProduct.TextSize = new System.Drawing.Size(55, 13);
            // 
            // layScript
            // 
            this.layScript.Control = this.cmbScript;
            this.layScript.CustomizationFormText = "Symbol";
            this.layScript.Location = new System.Drawing.Point(153, 0);
            this.layScript.Name = "layScript";
            this.layScript.Size = new System.Drawing.Size(140, 40);
            this.layScript.Text = "Symbol";
            this.layScript.TextLocation = DevExpress.Utils.Locations.Top;
            this.layScript.TextSize = new System.Drawing.Size(55, 13);
            // 
            // laySegment
            // 
            this.laySegment.Control = this.cmbSegment;
            this.laySegment.CustomizationFormText = "Segment";
            this.laySegment.Location = new System.Drawing.Point(293, 0);
            this.laySegment.MaxSize = new System.Drawing.Size(102, 40);
            this.laySegment.MinSize = new System.Drawing.Size(102, 40);
            this.laySegment.Name = "laySegment";
            this.laySegment.Size = new System.Drawing.Size(102, 40);
            this.laySegment.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.laySegment.Text = "Segment";
            this.laySegment.TextLocation = DevExpress.Utils.Locations.Top;
            this.laySegment.TextSize = new System.Drawing.Size(55, 13);
            // 
            // layShortSell
            // 
            this.layShortSell.Control = this.chkShortSell;
            this.layShortSell.CustomizationFormText = "layShortSell";
            this.layShortSell.Location = new System.Drawing.Point(797, 17);
            this.layShortSell.MaxSize = new System.Drawing.Size(80, 23);
            this.layShortSell.MinSize = new System.Drawing.Size(80, 23);
            this.layShortSell.Name = "layShortSell";
            this.layShortSell.Size = new System.Drawing.Size(80, 23);
            this.layShortSell.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layShortSell.Text = "layShortSell";
            this.layShortSell.TextSize = new System.Drawing.Size(0, 0);
            this.layShortSell.TextToControlDistance = 0;
            this.layShortSell.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(797, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(80, 17);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(877, 0);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(68, 16);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(68, 16);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(68, 16);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(797, 40);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(148, 0);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(148, 10);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(148, 16);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // oeDisscQty
            // 
            this.oeDisscQty.Control = this.txtDisscQty;
            this.oeDisscQty.CustomizationFormText = "Diss&c Qty";
            this.oeDisscQty.Location = new System.Drawing.Point(551, 0);
            this.oeDisscQty.Name = "oeDisscQty";
            this.oeDisscQty.Size = new System.Drawing.Size(59, 40);
            this.oeDisscQty.Text = "Diss&c Qty";
            this.oeDisscQty.TextLocation = DevExpress.Utils.Locations.Top;
            this.oeDisscQty.TextSize = new System.Drawing.Size(55, 13);
            // 
            // DepthOrderEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "DepthOrderEntry";
            this.Size = new System.Drawing.Size(945, 56);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtDisscQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShortSell.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScript.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuantity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbinvestor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExchange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layScript)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySegment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layShortSell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oeDisscQty)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.InvestorCombo cmbinvestor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private FenbeNor.BaseControls.Controls.PriceTextBox txtPrice;
        private FenbeNor.BaseControls.Controls.QuantityTextBox txtQuantity;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private FenbeNor.BaseControls.Controls.CommandButton btnDepthOrder;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private FenbeNor.BaseControls.Controls.Label InvestorName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private FenbeNor.BaseControls.Controls.ExchangeCombo cmbExchange;
        private DevExpress.XtraLayout.LayoutControlItem layExchange;
        private FenbeNor.BaseControls.Controls.ProductCombo cmbProduct;
        private DevExpress.XtraLayout.LayoutControlItem layProduct;
        private FenbeNor.BaseControls.Controls.ScriptCombo cmbScript;
        private DevExpress.XtraLayout.LayoutControlItem layScript;
        private FenbeNor.BaseControls.Controls.SegmentCombo cmbSegment;
        private DevExpress.XtraLayout.LayoutControlItem laySegment;
        private FenbeNor.BaseControls.Controls.CheckBox chkShortSell;
        private DevExpress.XtraLayout.LayoutControlItem layShortSell;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private FenbeNor.BaseControls.Controls.QuantityTextBox txtDisscQty;
        private DevExpress.XtraLayout.LayoutControlItem oeDisscQty;


    }
}
