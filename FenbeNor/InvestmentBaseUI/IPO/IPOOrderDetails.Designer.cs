namespace FenbeNor.InvestmentBaseUI.IPO
{
    partial class IPOOrderDetails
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
            this.txtBid3 = new FenbeNor.BaseControls.Controls.QuantityTextBox(this.components);
            this.txtAdditionalAmount = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtApplicationNumber = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtOrderStatus3 = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtOrderStatus2 = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtBid2 = new FenbeNor.BaseControls.Controls.QuantityTextBox(this.components);
            this.txtOrderStatus1 = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.cmdClearBids = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.txtValue3 = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtPrice3 = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtBid1 = new FenbeNor.BaseControls.Controls.QuantityTextBox(this.components);
            this.chkOrder3 = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.txtOrderValue = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtValue2 = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtPrice2 = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.chkOrder2 = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.txtValue1 = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtPrice1 = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.chkCutoffPrice = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.chkOrder1 = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.layGrpMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layCutOffPrice = new DevExpress.XtraLayout.LayoutControlItem();
            this.layPrice1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layValue1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.laychkOrder1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.laychkOrder2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layPrice2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layValue2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.laychkOrder3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layPrice3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layValue3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layOrderStatus1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layOrderStatus2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layOrderStatus3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layQty1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layQty2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layQty3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layAdditionalAmount = new DevExpress.XtraLayout.LayoutControlItem();
            this.layOrderValue = new DevExpress.XtraLayout.LayoutControlItem();
            this.layApplicationNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.layClearBids = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layMain)).BeginInit();
            this.layMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBid3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdditionalAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApplicationNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderStatus3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderStatus2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBid2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderStatus1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBid1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOrder3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOrder2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCutoffPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOrder1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCutOffPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPrice1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layValue1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laychkOrder1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laychkOrder2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPrice2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layValue2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laychkOrder3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPrice3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layValue3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOrderStatus1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOrderStatus2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOrderStatus3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layQty1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layQty2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layQty3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAdditionalAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOrderValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layApplicationNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layClearBids)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layMain
            // 
            this.layMain.AllowCustomizationMenu = false;
            this.layMain.Controls.Add(this.txtBid3);
            this.layMain.Controls.Add(this.txtAdditionalAmount);
            this.layMain.Controls.Add(this.txtApplicationNumber);
            this.layMain.Controls.Add(this.txtOrderStatus3);
            this.layMain.Controls.Add(this.txtOrderStatus2);
            this.layMain.Controls.Add(this.txtBid2);
            this.layMain.Controls.Add(this.txtOrderStatus1);
            this.layMain.Controls.Add(this.cmdClearBids);
            this.layMain.Controls.Add(this.txtValue3);
            this.layMain.Controls.Add(this.txtPrice3);
            this.layMain.Controls.Add(this.txtBid1);
            this.layMain.Controls.Add(this.chkOrder3);
            this.layMain.Controls.Add(this.txtOrderValue);
            this.layMain.Controls.Add(this.txtValue2);
            this.layMain.Controls.Add(this.txtPrice2);
            this.layMain.Controls.Add(this.chkOrder2);
            this.layMain.Controls.Add(this.txtValue1);
            this.layMain.Controls.Add(this.txtPrice1);
            this.layMain.Controls.Add(this.chkCutoffPrice);
            this.layMain.Controls.Add(this.chkOrder1);
            this.layMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layMain.Location = new System.Drawing.Point(0, 0);
            this.layMain.Name = "layMain";
            this.layMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(588, 148, 250, 350);
            this.layMain.OptionsFocus.EnableAutoTabOrder = false;
            this.layMain.OptionsView.HighlightFocusedItem = true;
            this.layMain.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layMain.Root = this.layGrpMain;
            this.layMain.Size = new System.Drawing.Size(535, 155);
            this.layMain.TabIndex = 0;
            this.layMain.Text = "txLayoutControl1";
            // 
            // txtBid3
            // 
            this.txtBid3.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtBid3.EnableAutoFocus = true;
            this.txtBid3.Location = new System.Drawing.Point(34, 73);
            this.txtBid3.Name = "txtBid3";
            this.txtBid3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtBid3.Properties.MaxLength = 7;
            this.txtBid3.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.txtBid3.Size = new System.Drawing.Size(55, 20);
            this.txtBid3.StyleController = this.layMain;
            this.txtBid3.TabIndex = 7;
            // 
            // txtAdditionalAmount
            // 
            this.txtAdditionalAmount.EnableAutoFocus = true;
            this.txtAdditionalAmount.Location = new System.Drawing.Point(93, 123);
            this.txtAdditionalAmount.Name = "txtAdditionalAmount";
            this.txtAdditionalAmount.Properties.ReadOnly = true;
            this.txtAdditionalAmount.Size = new System.Drawing.Size(111, 20);
            this.txtAdditionalAmount.StyleController = this.layMain;
            this.txtAdditionalAmount.TabIndex = 18;
            // 
            // txtApplicationNumber
            // 
            this.txtApplicationNumber.EnableAutoFocus = true;
            this.txtApplicationNumber.Location = new System.Drawing.Point(309, 123);
            this.txtApplicationNumber.Name = "txtApplicationNumber";
            this.txtApplicationNumber.Properties.ReadOnly = true;
            this.txtApplicationNumber.Size = new System.Drawing.Size(127, 20);
            this.txtApplicationNumber.StyleController = this.layMain;
            this.txtApplicationNumber.TabIndex = 17;
            this.txtApplicationNumber.TabStop = false;
            // 
            // txtOrderStatus3
            // 
            this.txtOrderStatus3.EnableAutoFocus = true;
            this.txtOrderStatus3.Location = new System.Drawing.Point(346, 73);
            this.txtOrderStatus3.Name = "txtOrderStatus3";
            this.txtOrderStatus3.Properties.ReadOnly = true;
            this.txtOrderStatus3.Size = new System.Drawing.Size(187, 20);
            this.txtOrderStatus3.StyleController = this.layMain;
            this.txtOrderStatus3.TabIndex = 16;
            this.txtOrderStatus3.TabStop = false;
            // 
            // txtOrderStatus2
            // 
            this.txtOrderStatus2.EnableAutoFocus = true;
            this.txtOrderStatus2.Location = new System.Drawing.Point(346, 49);
            this.txtOrderStatus2.Name = "txtOrderStatus2";
            this.txtOrderStatus2.Properties.ReadOnly = true;
            this.txtOrderStatus2.Size = new System.Drawing.Size(187, 20);
            this.txtOrderStatus2.StyleController = this.layMain;
            this.txtOrderStatus2.TabIndex = 15;
            this.txtOrderStatus2.TabStop = false;
            // 
            // txtBid2
            // 
            this.txtBid2.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtBid2.EnableAutoFocus = true;
            this.txtBid2.Location = new System.Drawing.Point(34, 49);
            this.txtBid2.Name = "txtBid2";
            this.txtBid2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtBid2.Properties.MaxLength = 7;
            this.txtBid2.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.txtBid2.Size = new System.Drawing.Size(55, 20);
            this.txtBid2.StyleController = this.layMain;
            this.txtBid2.TabIndex = 4;
            // 
            // txtOrderStatus1
            // 
            this.txtOrderStatus1.EnableAutoFocus = true;
            this.txtOrderStatus1.Location = new System.Drawing.Point(346, 25);
            this.txtOrderStatus1.Name = "txtOrderStatus1";
            this.txtOrderStatus1.Properties.ReadOnly = true;
            this.txtOrderStatus1.Size = new System.Drawing.Size(187, 20);
            this.txtOrderStatus1.StyleController = this.layMain;
            this.txtOrderStatus1.TabIndex = 14;
            this.txtOrderStatus1.TabStop = false;
            // 
            // cmdClearBids
            // 
            this.cmdClearBids.Location = new System.Drawing.Point(440, 121);
            this.cmdClearBids.Name = "cmdClearBids";
            this.cmdClearBids.Size = new System.Drawing.Size(93, 22);
            this.cmdClearBids.StyleController = this.layMain;
            this.cmdClearBids.TabIndex = 13;
            this.cmdClearBids.Text = "Clear Bids";
            // 
            // txtValue3
            // 
            this.txtValue3.EnableAutoFocus = true;
            this.txtValue3.Location = new System.Drawing.Point(242, 73);
            this.txtValue3.Name = "txtValue3";
            this.txtValue3.Properties.MaxLength = 12;
            this.txtValue3.Properties.ReadOnly = true;
            this.txtValue3.Size = new System.Drawing.Size(64, 20);
            this.txtValue3.StyleController = this.layMain;
            this.txtValue3.TabIndex = 9;
            // 
            // txtPrice3
            // 
            this.txtPrice3.EnableAutoFocus = true;
            this.txtPrice3.Location = new System.Drawing.Point(154, 73);
            this.txtPrice3.Name = "txtPrice3";
            this.txtPrice3.Properties.MaxLength = 8;
            this.txtPrice3.Size = new System.Drawing.Size(53, 20);
            this.txtPrice3.StyleController = this.layMain;
            this.txtPrice3.TabIndex = 8;
            // 
            // txtBid1
            // 
            this.txtBid1.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtBid1.EnableAutoFocus = true;
            this.txtBid1.Location = new System.Drawing.Point(34, 25);
            this.txtBid1.Name = "txtBid1";
            this.txtBid1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtBid1.Properties.MaxLength = 7;
            this.txtBid1.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.txtBid1.Size = new System.Drawing.Size(55, 20);
            this.txtBid1.StyleController = this.layMain;
            this.txtBid1.TabIndex = 1;
            // 
            // chkOrder3
            // 
            this.chkOrder3.EnableAutoFocus = true;
            this.chkOrder3.Location = new System.Drawing.Point(93, 71);
            this.chkOrder3.Margin = new System.Windows.Forms.Padding(0);
            this.chkOrder3.Name = "chkOrder3";
            this.chkOrder3.Properties.Caption = "";
            this.chkOrder3.Size = new System.Drawing.Size(20, 19);
            this.chkOrder3.StyleController = this.layMain;
            this.chkOrder3.TabIndex = 9;
            // 
            // txtOrderValue
            // 
            this.txtOrderValue.EnableAutoFocus = true;
            this.txtOrderValue.Location = new System.Drawing.Point(208, 123);
            this.txtOrderValue.Name = "txtOrderValue";
            this.txtOrderValue.Properties.ReadOnly = true;
            this.txtOrderValue.Size = new System.Drawing.Size(97, 20);
            this.txtOrderValue.StyleController = this.layMain;
            this.txtOrderValue.TabIndex = 10;
            // 
            // txtValue2
            // 
            this.txtValue2.EnableAutoFocus = true;
            this.txtValue2.Location = new System.Drawing.Point(242, 49);
            this.txtValue2.Name = "txtValue2";
            this.txtValue2.Properties.MaxLength = 12;
            this.txtValue2.Properties.ReadOnly = true;
            this.txtValue2.Size = new System.Drawing.Size(64, 20);
            this.txtValue2.StyleController = this.layMain;
            this.txtValue2.TabIndex = 6;
            // 
            // txtPrice2
            // 
            this.txtPrice2.EnableAutoFocus = true;
            this.txtPrice2.Location = new System.Drawing.Point(154, 49);
            this.txtPrice2.Name = "txtPrice2";
            this.txtPrice2.Properties.MaxLength = 8;
            this.txtPrice2.Size = new System.Drawing.Size(53, 20);
            this.txtPrice2.StyleController = this.layMain;
            this.txtPrice2.TabIndex = 5;
            // 
            // chkOrder2
            // 
            this.chkOrder2.EnableAutoFocus = true;
            this.chkOrder2.Location = new System.Drawing.Point(93, 48);
            this.chkOrder2.Margin = new System.Windows.Forms.Padding(0);
            this.chkOrder2.Name = "chkOrder2";
            this.chkOrder2.Properties.Caption = "";
            this.chkOrder2.Size = new System.Drawing.Size(20, 19);
            this.chkOrder2.StyleController = this.layMain;
            this.chkOrder2.TabIndex = 5;
            // 
            // txtValue1
            // 
            this.txtValue1.EnableAutoFocus = true;
            this.txtValue1.Location = new System.Drawing.Point(242, 25);
            this.txtValue1.Name = "txtValue1";
            this.txtValue1.Properties.MaxLength = 12;
            this.txtValue1.Properties.ReadOnly = true;
            this.txtValue1.Size = new System.Drawing.Size(64, 20);
            this.txtValue1.StyleController = this.layMain;
            this.txtValue1.TabIndex = 3;
            // 
            // txtPrice1
            // 
            this.txtPrice1.EnableAutoFocus = true;
            this.txtPrice1.Location = new System.Drawing.Point(154, 25);
            this.txtPrice1.Name = "txtPrice1";
            this.txtPrice1.Properties.MaxLength = 8;
            this.txtPrice1.Size = new System.Drawing.Size(53, 20);
            this.txtPrice1.StyleController = this.layMain;
            this.txtPrice1.TabIndex = 2;
            // 
            // chkCutoffPrice
            // 
            this.chkCutoffPrice.EnableAutoFocus = true;
            this.chkCutoffPrice.Location = new System.Drawing.Point(2, 2);
            this.chkCutoffPrice.Name = "chkCutoffPrice";
            this.chkCutoffPrice.Properties.Caption = "Cut-Off Price";
            this.chkCutoffPrice.Size = new System.Drawing.Size(531, 19);
            this.chkCutoffPrice.StyleController = this.layMain;
            this.chkCutoffPrice.TabIndex = 0;
            this.chkCutoffPrice.CheckedChanged += new System.EventHandler(this.chkCutoffPrice_CheckedChanged);
            // 
            // chkOrder1
            // 
            this.chkOrder1.EnableAutoFocus = true;
            this.chkOrder1.Location = new System.Drawing.Point(93, 25);
            this.chkOrder1.Margin = new System.Windows.Forms.Padding(0);
            this.chkOrder1.Name = "chkOrder1";
            this.chkOrder1.Properties.Caption = "";
            this.chkOrder1.Size = new System.Drawing.Size(20, 19);
            this.chkOrder1.StyleController = this.layMain;
            this.chkOrder1.TabIndex = 1;
            // 
            // layGrpMain
            // 
            this.layGrpMain.CustomizationFormText = "layGrpMain";
            this.layGrpMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layGrpMain.GroupBordersVisible = false;
            this.layGrpMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layCutOffPrice,
            this.layPrice1,
            this.layValue1,
            this.laychkOrder1,
            this.laychkOrder2,
            this.layPrice2,
            this.layValue2,
            this.laychkOrder3,
            this.layPrice3,
            this.layValue3,
            this.layOrderStatus1,
            this.layOrderStatus2,
            this.layOrderStatus3,
            this.layQty1,
            this.layQty2,
            this.layQty3,
            this.emptySpaceItem1,
            this.layAdditionalAmount,
            this.layOrderValue,
            this.layApplicationNumber,
            this.layClearBids,
            this.emptySpaceItem3,
            this.emptySpaceItem4,
            this.emptySpaceItem2});
            this.layGrpMain.Location = new System.Drawing.Point(0, 0);
            this.layGrpMain.Name = "layGrpMain";
            this.layGrpMain.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layGrpMain.Size = new System.Drawing.Size(535, 155);
            this.layGrpMain.Text = "layGrpMain";
            this.layGrpMain.TextVisible = false;
            // 
            // layCutOffPrice
            // 
            this.layCutOffPrice.Control = this.chkCutoffPrice;
            this.layCutOffPrice.CustomizationFormText = "layCutOffPrice";
            this.layCutOffPrice.Location = new System.Drawing.Point(0, 0);
            this.layCutOffPrice.Name = "layCutOffPrice";
            this.layCutOffPrice.Size = new System.Drawing.Size(535, 23);
            this.layCutOffPrice.Text = "layCutOffPrice";
            this.layCutOffPrice.TextSize = new System.Drawing.Size(0, 0);
            this.layCutOffPrice.TextToControlDistance = 0;
            this.layCutOffPrice.TextVisible = false;
            // 
            // layPrice1
            // 
            this.layPrice1.Control = this.txtPrice1;
            this.layPrice1.CustomizationFormText = "Price 1";
            this.layPrice1.Location = new System.Drawing.Point(115, 23);
            this.layPrice1.Name = "layPrice1";
            this.layPrice1.Size = new System.Drawing.Size(94, 24);
            this.layPrice1.Text = "Price 1";
            this.layPrice1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layPrice1.TextSize = new System.Drawing.Size(32, 13);
            this.layPrice1.TextToControlDistance = 5;
            // 
            // layValue1
            // 
            this.layValue1.Control = this.txtValue1;
            this.layValue1.CustomizationFormText = "Value";
            this.layValue1.Location = new System.Drawing.Point(209, 23);
            this.layValue1.MinSize = new System.Drawing.Size(85, 24);
            this.layValue1.Name = "layValue1";
            this.layValue1.Size = new System.Drawing.Size(99, 24);
            this.layValue1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layValue1.Text = "Value";
            this.layValue1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layValue1.TextSize = new System.Drawing.Size(26, 13);
            this.layValue1.TextToControlDistance = 5;
            // 
            // laychkOrder1
            // 
            this.laychkOrder1.Control = this.chkOrder1;
            this.laychkOrder1.CustomizationFormText = "layOrder1";
            this.laychkOrder1.Location = new System.Drawing.Point(91, 23);
            this.laychkOrder1.Name = "laychkOrder1";
            this.laychkOrder1.Size = new System.Drawing.Size(24, 23);
            this.laychkOrder1.Text = "laychkOrder1";
            this.laychkOrder1.TextSize = new System.Drawing.Size(0, 0);
            this.laychkOrder1.TextToControlDistance = 0;
            this.laychkOrder1.TextVisible = false;
            this.laychkOrder1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // laychkOrder2
            // 
            this.laychkOrder2.Control = this.chkOrder2;
            this.laychkOrder2.CustomizationFormText = "layOrder2";
            this.laychkOrder2.Location = new System.Drawing.Point(91, 46);
            this.laychkOrder2.Name = "laychkOrder2";
            this.laychkOrder2.Size = new System.Drawing.Size(24, 23);
            this.laychkOrder2.Text = "laychkOrder2";
            this.laychkOrder2.TextSize = new System.Drawing.Size(0, 0);
            this.laychkOrder2.TextToControlDistance = 0;
            this.laychkOrder2.TextVisible = false;
            this.laychkOrder2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layPrice2
            // 
            this.layPrice2.Control = this.txtPrice2;
            this.layPrice2.CustomizationFormText = "Price 2";
            this.layPrice2.Location = new System.Drawing.Point(115, 47);
            this.layPrice2.Name = "layPrice2";
            this.layPrice2.Size = new System.Drawing.Size(94, 24);
            this.layPrice2.Text = "Price 2";
            this.layPrice2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layPrice2.TextSize = new System.Drawing.Size(32, 13);
            this.layPrice2.TextToControlDistance = 5;
            this.layPrice2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layValue2
            // 
            this.layValue2.Control = this.txtValue2;
            this.layValue2.CustomizationFormText = "Value";
            this.layValue2.Location = new System.Drawing.Point(209, 47);
            this.layValue2.Name = "layValue2";
            this.layValue2.Size = new System.Drawing.Size(99, 24);
            this.layValue2.Text = "Value";
            this.layValue2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layValue2.TextSize = new System.Drawing.Size(26, 13);
            this.layValue2.TextToControlDistance = 5;
            this.layValue2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // laychkOrder3
            // 
            this.laychkOrder3.Control = this.chkOrder3;
            this.laychkOrder3.CustomizationFormText = "layOrder3";
            this.laychkOrder3.Location = new System.Drawing.Point(91, 69);
            this.laychkOrder3.Name = "laychkOrder3";
            this.laychkOrder3.Size = new System.Drawing.Size(24, 26);
            this.laychkOrder3.Text = "laychkOrder3";
            this.laychkOrder3.TextSize = new System.Drawing.Size(0, 0);
            this.laychkOrder3.TextToControlDistance = 0;
            this.laychkOrder3.TextVisible = false;
            this.laychkOrder3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layPrice3
            // 
            this.layPrice3.Control = this.txtPrice3;
            this.layPrice3.CustomizationFormText = "Price 3";
            this.layPrice3.Location = new System.Drawing.Point(115, 71);
            this.layPrice3.Name = "layPrice3";
            this.layPrice3.Size = new System.Drawing.Size(94, 24);
            this.layPrice3.Text = "Price 3";
            this.layPrice3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layPrice3.TextSize = new System.Drawing.Size(32, 13);
            this.layPrice3.TextToControlDistance = 5;
            this.layPrice3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layValue3
            // 
            this.layValue3.Control = this.txtValue3;
            this.layValue3.CustomizationFormText = "Value";
            this.layValue3.Location = new System.Drawing.Point(209, 71);
            this.layValue3.Name = "layValue3";
            this.layValue3.Size = new System.Drawing.Size(99, 24);
            this.layValue3.Text = "Value";
            this.layValue3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layValue3.TextSize = new System.Drawing.Size(26, 13);
            this.layValue3.TextToControlDistance = 5;
            this.layValue3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layOrderStatus1
            // 
            this.layOrderStatus1.Control = this.txtOrderStatus1;
            this.layOrderStatus1.CustomizationFormText = "Status";
            this.layOrderStatus1.Location = new System.Drawing.Point(308, 23);
            this.layOrderStatus1.Name = "layOrderStatus1";
            this.layOrderStatus1.Size = new System.Drawing.Size(227, 24);
            this.layOrderStatus1.Text = "Status";
            this.layOrderStatus1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layOrderStatus1.TextSize = new System.Drawing.Size(31, 13);
            this.layOrderStatus1.TextToControlDistance = 5;
            this.layOrderStatus1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layOrderStatus2
            // 
            this.layOrderStatus2.Control = this.txtOrderStatus2;
            this.layOrderStatus2.CustomizationFormText = "Status";
            this.layOrderStatus2.Location = new System.Drawing.Point(308, 47);
            this.layOrderStatus2.Name = "layOrderStatus2";
            this.layOrderStatus2.Size = new System.Drawing.Size(227, 24);
            this.layOrderStatus2.Text = "Status";
            this.layOrderStatus2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layOrderStatus2.TextSize = new System.Drawing.Size(31, 13);
            this.layOrderStatus2.TextToControlDistance = 5;
            this.layOrderStatus2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layOrderStatus3
            // 
            this.layOrderStatus3.Control = this.txtOrderStatus3;
            this.layOrderStatus3.CustomizationFormText = "Status";
            this.layOrderStatus3.Location = new System.Drawing.Point(308, 71);
            this.layOrderStatus3.Name = "layOrderStatus3";
            this.layOrderStatus3.Size = new System.Drawing.Size(227, 24);
            this.layOrderStatus3.Text = "Status";
            this.layOrderStatus3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layOrderStatus3.TextSize = new System.Drawing.Size(31, 13);
            this.layOrderStatus3.TextToControlDistance = 5;
            this.layOrderStatus3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layQty1
            // 
            this.layQty1.Control = this.txtBid1;
            this.layQty1.CustomizationFormText = "layoutControlItem1";
            this.layQty1.Location = new System.Drawing.Point(0, 23);
            this.layQty1.Name = "layQty1";
            this.layQty1.Size = new System.Drawing.Size(91, 24);
            this.layQty1.Text = "Qty 1";
            this.layQty1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layQty1.TextSize = new System.Drawing.Size(27, 13);
            this.layQty1.TextToControlDistance = 5;
            // 
            // layQty2
            // 
            this.layQty2.Control = this.txtBid2;
            this.layQty2.CustomizationFormText = "Qty 2";
            this.layQty2.Location = new System.Drawing.Point(0, 47);
            this.layQty2.Name = "layQty2";
            this.layQty2.Size = new System.Drawing.Size(91, 24);
            this.layQty2.Text = "Qty 2";
            this.layQty2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layQty2.TextSize = new System.Drawing.Size(27, 13);
            this.layQty2.TextToControlDistance = 5;
            this.layQty2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layQty3
            // 
            this.layQty3.Control = this.txtBid3;
            this.layQty3.CustomizationFormText = "Qty 3";
            this.layQty3.Location = new System.Drawing.Point(0, 71);
            this.layQty3.Name = "layQty3";
            this.layQty3.Size = new System.Drawing.Size(91, 24);
            this.layQty3.Text = "Qty 3";
            this.layQty3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layQty3.TextSize = new System.Drawing.Size(27, 13);
            this.layQty3.TextToControlDistance = 5;
            this.layQty3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 105);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(91, 40);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layAdditionalAmount
            // 
            this.layAdditionalAmount.Control = this.txtAdditionalAmount;
            this.layAdditionalAmount.CustomizationFormText = "Additional Amount";
            this.layAdditionalAmount.Location = new System.Drawing.Point(91, 105);
            this.layAdditionalAmount.Name = "layAdditionalAmount";
            this.layAdditionalAmount.Size = new System.Drawing.Size(115, 40);
            this.layAdditionalAmount.Text = "Additional Amount";
            this.layAdditionalAmount.TextLocation = DevExpress.Utils.Locations.Top;
            this.layAdditionalAmount.TextSize = new System.Drawing.Size(92, 13);
            this.layAdditionalAmount.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layOrderValue
            // 
            this.layOrderValue.Control = this.txtOrderValue;
            this.layOrderValue.CustomizationFormText = "Order Value";
            this.layOrderValue.Location = new System.Drawing.Point(206, 105);
            this.layOrderValue.MaxSize = new System.Drawing.Size(101, 40);
            this.layOrderValue.MinSize = new System.Drawing.Size(101, 40);
            this.layOrderValue.Name = "layOrderValue";
            this.layOrderValue.Size = new System.Drawing.Size(101, 40);
            this.layOrderValue.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layOrderValue.Text = "Order Value";
            this.layOrderValue.TextLocation = DevExpress.Utils.Locations.Top;
            this.layOrderValue.TextSize = new System.Drawing.Size(92, 13);
            // 
            // layApplicationNumber
            // 
            this.layApplicationNumber.Control = this.txtApplicationNumber;
            this.layApplicationNumber.CustomizationFormText = "Application Number";
            this.layApplicationNumber.Location = new System.Drawing.Point(307, 105);
            this.layApplicationNumber.Name = "layApplicationNumber";
            this.layApplicationNumber.Size = new System.Drawing.Size(131, 40);
            this.layApplicationNumber.Text = "Application Number";
            this.layApplicationNumber.TextLocation = DevExpress.Utils.Locations.Top;
            this.layApplicationNumber.TextSize = new System.Drawing.Size(92, 13);
            this.layApplicationNumber.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layClearBids
            // 
            this.layClearBids.Control = this.cmdClearBids;
            this.layClearBids.CustomizationFormText = "layClearBids";
            this.layClearBids.Location = new System.Drawing.Point(438, 119);
            this.layClearBids.MaxSize = new System.Drawing.Size(97, 26);
            this.layClearBids.MinSize = new System.Drawing.Size(97, 26);
            this.layClearBids.Name = "layClearBids";
            this.layClearBids.Size = new System.Drawing.Size(97, 26);
            this.layClearBids.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layClearBids.Text = "layClearBids";
            this.layClearBids.TextSize = new System.Drawing.Size(0, 0);
            this.layClearBids.TextToControlDistance = 0;
            this.layClearBids.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(438, 105);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(97, 14);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 145);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(535, 10);
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 95);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(535, 10);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // IPOOrderDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layMain);
            this.Name = "IPOOrderDetails";
            this.Size = new System.Drawing.Size(535, 155);
            ((System.ComponentModel.ISupportInitialize)(this.layMain)).EndInit();
            this.layMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtBid3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdditionalAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApplicationNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderStatus3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderStatus2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBid2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderStatus1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBid1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOrder3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOrder2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCutoffPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOrder1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCutOffPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPrice1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layValue1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laychkOrder1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laychkOrder2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPrice2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layValue2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laychkOrder3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPrice3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layValue3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOrderStatus1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOrderStatus2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOrderStatus3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layQty1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layQty2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layQty3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAdditionalAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOrderValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layApplicationNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layClearBids)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl layMain;
        private DevExpress.XtraLayout.LayoutControlGroup layGrpMain;
        private FenbeNor.BaseControls.Controls.CheckBox chkCutoffPrice;
        private DevExpress.XtraLayout.LayoutControlItem layCutOffPrice;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtPrice1;
        private DevExpress.XtraLayout.LayoutControlItem layPrice1;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtValue1;
        private DevExpress.XtraLayout.LayoutControlItem layValue1;
        private FenbeNor.BaseControls.Controls.CheckBox chkOrder1;
        private DevExpress.XtraLayout.LayoutControlItem laychkOrder1;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtPrice2;
        private FenbeNor.BaseControls.Controls.CheckBox chkOrder2;
        private DevExpress.XtraLayout.LayoutControlItem laychkOrder2;
        private DevExpress.XtraLayout.LayoutControlItem layPrice2;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtValue2;
        private DevExpress.XtraLayout.LayoutControlItem layValue2;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtValue3;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtPrice3;
        private FenbeNor.BaseControls.Controls.CheckBox chkOrder3;
        private DevExpress.XtraLayout.LayoutControlItem layPrice3;
        private DevExpress.XtraLayout.LayoutControlItem layValue3;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtOrderValue;
        private DevExpress.XtraLayout.LayoutControlItem layOrderValue;
        private FenbeNor.BaseControls.Controls.CommandButton cmdClearBids;
        private DevExpress.XtraLayout.LayoutControlItem layClearBids;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtOrderStatus1;
        private DevExpress.XtraLayout.LayoutControlItem layOrderStatus1;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtOrderStatus2;
        private DevExpress.XtraLayout.LayoutControlItem layOrderStatus2;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtOrderStatus3;
        private DevExpress.XtraLayout.LayoutControlItem layOrderStatus3;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtApplicationNumber;
        private DevExpress.XtraLayout.LayoutControlItem layApplicationNumber;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtAdditionalAmount;
        private DevExpress.XtraLayout.LayoutControlItem layAdditionalAmount;
        private FenbeNor.BaseControls.Controls.QuantityTextBox txtBid1;
        private DevExpress.XtraLayout.LayoutControlItem layQty1;
        private FenbeNor.BaseControls.Controls.QuantityTextBox txtBid3;
        private FenbeNor.BaseControls.Controls.QuantityTextBox txtBid2;
        private DevExpress.XtraLayout.LayoutControlItem layQty2;
        private DevExpress.XtraLayout.LayoutControlItem layQty3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem laychkOrder3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    }
}
