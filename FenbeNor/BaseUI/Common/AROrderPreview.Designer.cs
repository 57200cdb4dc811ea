namespace FenbeNor.BaseUI.Common
{
    partial class AROrderPreview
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.txtAssign = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.lblPrice = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblTPrice = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblQty = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblTOrderQty = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblSymbol = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblTSymbol = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.cmdConvertToAlgo = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmdConvertToSOR = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmdConvertToCOR = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.commandButton2 = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmdAccept = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.lblOrderStatus = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblOrderLegNo = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblOrderCode = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblTStatus = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblTOrderLegNo = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblTFenbenorOrderCode = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.txtRemarks = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layAROrderPreview = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layRemarks = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.laybtnCOR = new DevExpress.XtraLayout.LayoutControlItem();
            this.laybtnSOR = new DevExpress.XtraLayout.LayoutControlItem();
            this.laybtnAlgo = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layAssign = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAssign.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemarks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAROrderPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layRemarks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laybtnCOR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laybtnSOR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laybtnAlgo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAssign)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.txtAssign);
            this.txLayoutControl1.Controls.Add(this.lblPrice);
            this.txLayoutControl1.Controls.Add(this.lblTPrice);
            this.txLayoutControl1.Controls.Add(this.lblQty);
            this.txLayoutControl1.Controls.Add(this.lblTOrderQty);
            this.txLayoutControl1.Controls.Add(this.lblSymbol);
            this.txLayoutControl1.Controls.Add(this.lblTSymbol);
            this.txLayoutControl1.Controls.Add(this.cmdConvertToAlgo);
            this.txLayoutControl1.Controls.Add(this.cmdConvertToSOR);
            this.txLayoutControl1.Controls.Add(this.cmdConvertToCOR);
            this.txLayoutControl1.Controls.Add(this.commandButton2);
            this.txLayoutControl1.Controls.Add(this.cmdAccept);
            this.txLayoutControl1.Controls.Add(this.lblOrderStatus);
            this.txLayoutControl1.Controls.Add(this.lblOrderLegNo);
            this.txLayoutControl1.Controls.Add(this.lblOrderCode);
            this.txLayoutControl1.Controls.Add(this.lblTStatus);
            this.txLayoutControl1.Controls.Add(this.lblTOrderLegNo);
            this.txLayoutControl1.Controls.Add(this.lblTFenbenorOrderCode);
            this.txLayoutControl1.Controls.Add(this.txtRemarks);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem2});
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layAROrderPreview;
            this.txLayoutControl1.Size = new System.Drawing.Size(439, 227);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // txtAssign
            // 
            this.txtAssign.EnableAutoFocus = true;
            this.txtAssign.Location = new System.Drawing.Point(122, 111);
            this.txtAssign.Name = "txtAssign";
            this.txtAssign.Size = new System.Drawing.Size(315, 20);
            this.txtAssign.StyleController = this.txLayoutControl1;
            this.txtAssign.TabIndex = 1;
            // 
            // lblPrice
            // 
            this.lblPrice.Location = new System.Drawing.Point(135, 53);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(302, 13);
            this.lblPrice.StyleController = this.txLayoutControl1;
            this.lblPrice.TabIndex = 21;
            // 
            // lblTPrice
            // 
            this.lblTPrice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTPrice.Location = new System.Drawing.Point(2, 53);
            this.lblTPrice.Name = "lblTPrice";
            this.lblTPrice.Size = new System.Drawing.Size(119, 13);
            this.lblTPrice.StyleController = this.txLayoutControl1;
            this.lblTPrice.TabIndex = 20;
            this.lblTPrice.Text = "Price";
            // 
            // lblQty
            // 
            this.lblQty.Location = new System.Drawing.Point(135, 36);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(302, 13);
            this.lblQty.StyleController = this.txLayoutControl1;
            this.lblQty.TabIndex = 19;
            // 
            // lblTOrderQty
            // 
            this.lblTOrderQty.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTOrderQty.Location = new System.Drawing.Point(2, 36);
            this.lblTOrderQty.Name = "lblTOrderQty";
            this.lblTOrderQty.Size = new System.Drawing.Size(119, 13);
            this.lblTOrderQty.StyleController = this.txLayoutControl1;
            this.lblTOrderQty.TabIndex = 18;
            this.lblTOrderQty.Text = "Qty";
            // 
            // lblSymbol
            // 
            this.lblSymbol.Location = new System.Drawing.Point(135, 19);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(302, 13);
            this.lblSymbol.StyleController = this.txLayoutControl1;
            this.lblSymbol.TabIndex = 17;
            // 
            // lblTSymbol
            // 
            this.lblTSymbol.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTSymbol.Location = new System.Drawing.Point(2, 19);
            this.lblTSymbol.Name = "lblTSymbol";
            this.lblTSymbol.Size = new System.Drawing.Size(119, 13);
            this.lblTSymbol.StyleController = this.txLayoutControl1;
            this.lblTSymbol.TabIndex = 16;
            this.lblTSymbol.Text = "Symbol";
            // 
            // cmdConvertToAlgo
            // 
            this.cmdConvertToAlgo.Location = new System.Drawing.Point(268, 161);
            this.cmdConvertToAlgo.Name = "cmdConvertToAlgo";
            this.cmdConvertToAlgo.Size = new System.Drawing.Size(98, 22);
            this.cmdConvertToAlgo.StyleController = this.txLayoutControl1;
            this.cmdConvertToAlgo.TabIndex = 6;
            this.cmdConvertToAlgo.Text = "Convert To ALGO";
            this.cmdConvertToAlgo.Click += new System.EventHandler(this.cmdConvertToAlgo_Click);
            // 
            // cmdConvertToSOR
            // 
            this.cmdConvertToSOR.Location = new System.Drawing.Point(154, 161);
            this.cmdConvertToSOR.Name = "cmdConvertToSOR";
            this.cmdConvertToSOR.Size = new System.Drawing.Size(110, 22);
            this.cmdConvertToSOR.StyleController = this.txLayoutControl1;
            this.cmdConvertToSOR.TabIndex = 5;
            this.cmdConvertToSOR.Text = "Convert To SOR";
            this.cmdConvertToSOR.Click += new System.EventHandler(this.cmdConvertToSOR_Click);
            // 
            // cmdConvertToCOR
            // 
            this.cmdConvertToCOR.Location = new System.Drawing.Point(36, 161);
            this.cmdConvertToCOR.Name = "cmdConvertToCOR";
            this.cmdConvertToCOR.Size = new System.Drawing.Size(114, 22);
            this.cmdConvertToCOR.StyleController = this.txLayoutControl1;
            this.cmdConvertToCOR.TabIndex = 4;
            this.cmdConvertToCOR.Text = "Convert To COR";
            this.cmdConvertToCOR.Click += new System.EventHandler(this.cmdConvertToCOR_Click);
            // 
            // commandButton2
            // 
            this.commandButton2.Location = new System.Drawing.Point(201, 135);
            this.commandButton2.Name = "commandButton2";
            this.commandButton2.Size = new System.Drawing.Size(84, 22);
            this.commandButton2.StyleController = this.txLayoutControl1;
            this.commandButton2.TabIndex = 3;
            this.commandButton2.Text = "Cancel";
            this.commandButton2.Click += new System.EventHandler(this.commandButton2_Click);
            // 
            // cmdAccept
            // 
            this.cmdAccept.Location = new System.Drawing.Point(123, 135);
            this.cmdAccept.Name = "cmdAccept";
            this.cmdAccept.Size = new System.Drawing.Size(74, 22);
            this.cmdAccept.StyleController = this.txLayoutControl1;
            this.cmdAccept.TabIndex = 2;
            this.cmdAccept.Text = "Submit";
            // 
            // lblOrderStatus
            // 
            this.lblOrderStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblOrderStatus.Location = new System.Drawing.Point(135, 70);
            this.lblOrderStatus.Name = "lblOrderStatus";
            this.lblOrderStatus.Size = new System.Drawing.Size(302, 13);
            this.lblOrderStatus.StyleController = this.txLayoutControl1;
            this.lblOrderStatus.TabIndex = 10;
            // 
            // lblOrderLegNo
            // 
            this.lblOrderLegNo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblOrderLegNo.Location = new System.Drawing.Point(135, 19);
            this.lblOrderLegNo.Name = "lblOrderLegNo";
            this.lblOrderLegNo.Size = new System.Drawing.Size(302, 13);
            this.lblOrderLegNo.StyleController = this.txLayoutControl1;
            this.lblOrderLegNo.TabIndex = 9;
            // 
            // lblOrderCode
            // 
            this.lblOrderCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblOrderCode.Location = new System.Drawing.Point(135, 2);
            this.lblOrderCode.Name = "lblOrderCode";
            this.lblOrderCode.Size = new System.Drawing.Size(302, 13);
            this.lblOrderCode.StyleController = this.txLayoutControl1;
            this.lblOrderCode.TabIndex = 8;
            // 
            // lblTStatus
            // 
            this.lblTStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTStatus.Location = new System.Drawing.Point(2, 70);
            this.lblTStatus.Name = "lblTStatus";
            this.lblTStatus.Size = new System.Drawing.Size(119, 13);
            this.lblTStatus.StyleController = this.txLayoutControl1;
            this.lblTStatus.TabIndex = 7;
            this.lblTStatus.Text = "Order Status";
            // 
            // lblTOrderLegNo
            // 
            this.lblTOrderLegNo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTOrderLegNo.Location = new System.Drawing.Point(2, 19);
            this.lblTOrderLegNo.Name = "lblTOrderLegNo";
            this.lblTOrderLegNo.Size = new System.Drawing.Size(119, 13);
            this.lblTOrderLegNo.StyleController = this.txLayoutControl1;
            this.lblTOrderLegNo.TabIndex = 5;
            this.lblTOrderLegNo.Text = "Order Leg No";
            // 
            // lblTFenbenorOrderCode
            // 
            this.lblTFenbenorOrderCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTFenbenorOrderCode.Location = new System.Drawing.Point(2, 2);
            this.lblTFenbenorOrderCode.Name = "lblTFenbenorOrderCode";
            this.lblTFenbenorOrderCode.Size = new System.Drawing.Size(119, 13);
            this.lblTFenbenorOrderCode.StyleController = this.txLayoutControl1;
            this.lblTFenbenorOrderCode.TabIndex = 10;
            this.lblTFenbenorOrderCode.Text = "Order Code";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Location = new System.Drawing.Point(122, 87);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(315, 20);
            this.txtRemarks.StyleController = this.txLayoutControl1;
            this.txtRemarks.TabIndex = 0;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.lblOrderLegNo;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(133, 17);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(306, 17);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.lblTOrderLegNo;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 17);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(123, 17);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(123, 17);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(123, 17);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layAROrderPreview
            // 
            this.layAROrderPreview.CustomizationFormText = "layAROrderPreview";
            this.layAROrderPreview.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layAROrderPreview.GroupBordersVisible = false;
            this.layAROrderPreview.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.emptySpaceItem1,
            this.layoutControlItem4,
            this.layoutControlItem6,
            this.layRemarks,
            this.emptySpaceItem3,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.emptySpaceItem4,
            this.emptySpaceItem5,
            this.laybtnCOR,
            this.laybtnSOR,
            this.laybtnAlgo,
            this.emptySpaceItem2,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.emptySpaceItem6,
            this.layAssign});
            this.layAROrderPreview.Location = new System.Drawing.Point(0, 0);
            this.layAROrderPreview.Name = "layAROrderPreview";
            this.layAROrderPreview.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layAROrderPreview.Size = new System.Drawing.Size(439, 227);
            this.layAROrderPreview.Text = "layAROrderPreview";
            this.layAROrderPreview.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lblTFenbenorOrderCode;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(123, 17);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(123, 17);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(123, 17);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.lblTStatus;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 68);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(123, 17);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(123, 17);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(123, 17);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(123, 0);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(10, 0);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(10, 85);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.lblOrderCode;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(133, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(306, 17);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.lblOrderStatus;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(133, 68);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(306, 17);
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layRemarks
            // 
            this.layRemarks.Control = this.txtRemarks;
            this.layRemarks.CustomizationFormText = "Remarks";
            this.layRemarks.Location = new System.Drawing.Point(0, 85);
            this.layRemarks.Name = "layRemarks";
            this.layRemarks.Size = new System.Drawing.Size(439, 24);
            this.layRemarks.Text = "Remarks";
            this.layRemarks.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layRemarks.TextSize = new System.Drawing.Size(50, 20);
            this.layRemarks.TextToControlDistance = 70;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 133);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(121, 26);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.cmdAccept;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(121, 133);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(78, 26);
            this.layoutControlItem7.Text = "layoutControlItem7";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.commandButton2;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(199, 133);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(88, 26);
            this.layoutControlItem8.Text = "layoutControlItem8";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextToControlDistance = 0;
            this.layoutControlItem8.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(287, 133);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(152, 26);
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem5.Location = new System.Drawing.Point(368, 159);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(71, 26);
            this.emptySpaceItem5.Text = "emptySpaceItem5";
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // laybtnCOR
            // 
            this.laybtnCOR.Control = this.cmdConvertToCOR;
            this.laybtnCOR.CustomizationFormText = "layoutControlItem9";
            this.laybtnCOR.Location = new System.Drawing.Point(34, 159);
            this.laybtnCOR.Name = "laybtnCOR";
            this.laybtnCOR.Size = new System.Drawing.Size(118, 26);
            this.laybtnCOR.Text = "laybtnCOR";
            this.laybtnCOR.TextSize = new System.Drawing.Size(0, 0);
            this.laybtnCOR.TextToControlDistance = 0;
            this.laybtnCOR.TextVisible = false;
            // 
            // laybtnSOR
            // 
            this.laybtnSOR.Control = this.cmdConvertToSOR;
            this.laybtnSOR.CustomizationFormText = "layoutControlItem10";
            this.laybtnSOR.Location = new System.Drawing.Point(152, 159);
            this.laybtnSOR.Name = "laybtnSOR";
            this.laybtnSOR.Size = new System.Drawing.Size(114, 26);
            this.laybtnSOR.Text = "laybtnSOR";
            this.laybtnSOR.TextSize = new System.Drawing.Size(0, 0);
            this.laybtnSOR.TextToControlDistance = 0;
            this.laybtnSOR.TextVisible = false;
            // 
            // laybtnAlgo
            // 
            this.laybtnAlgo.Control = this.cmdConvertToAlgo;
            this.laybtnAlgo.CustomizationFormText = "layoutControlItem11";
            this.laybtnAlgo.Location = new System.Drawing.Point(266, 159);
            this.laybtnAlgo.Name = "laybtnAlgo";
            this.laybtnAlgo.Size = new System.Drawing.Size(102, 26);
            this.laybtnAlgo.Text = "laybtnAlgo";
            this.laybtnAlgo.TextSize = new System.Drawing.Size(0, 0);
            this.laybtnAlgo.TextToControlDistance = 0;
            this.laybtnAlgo.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 159);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(34, 26);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.lblTSymbol;
            this.layoutControlItem12.CustomizationFormText = "layoutControlItem12";
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 17);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(123, 17);
            this.layoutControlItem12.Text = "layoutControlItem12";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextToControlDistance = 0;
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.lblSymbol;
            this.layoutControlItem13.CustomizationFormText = "layoutControlItem13";
            this.layoutControlItem13.Location = new System.Drawing.Point(133, 17);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(306, 17);
            this.layoutControlItem13.Text = "layoutControlItem13";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextToControlDistance = 0;
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.lblTOrderQty;
            this.layoutControlItem14.CustomizationFormText = "layoutControlItem14";
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 34);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(123, 17);
            this.layoutControlItem14.Text = "layoutControlItem14";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextToControlDistance = 0;
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.lblQty;
            this.layoutControlItem15.CustomizationFormText = "layoutControlItem15";
            this.layoutControlItem15.Location = new System.Drawing.Point(133, 34);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(306, 17);
            this.layoutControlItem15.Text = "layoutControlItem15";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextToControlDistance = 0;
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.lblTPrice;
            this.layoutControlItem16.CustomizationFormText = "layoutControlItem16";
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 51);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(123, 17);
            this.layoutControlItem16.Text = "layoutControlItem16";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextToControlDistance = 0;
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.lblPrice;
            this.layoutControlItem17.CustomizationFormText = "layoutControlItem17";
            this.layoutControlItem17.Location = new System.Drawing.Point(133, 51);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(306, 17);
            this.layoutControlItem17.Text = "layoutControlItem17";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextToControlDistance = 0;
            this.layoutControlItem17.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 185);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(439, 42);
            this.emptySpaceItem6.Text = "emptySpaceItem6";
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layAssign
            // 
            this.layAssign.Control = this.txtAssign;
            this.layAssign.CustomizationFormText = "Assigned To";
            this.layAssign.Location = new System.Drawing.Point(0, 109);
            this.layAssign.Name = "layAssign";
            this.layAssign.Size = new System.Drawing.Size(439, 24);
            this.layAssign.Text = "Assigned To";
            this.layAssign.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layAssign.TextSize = new System.Drawing.Size(70, 20);
            this.layAssign.TextToControlDistance = 50;
            // 
            // AROrderPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "AROrderPreview";
            this.Size = new System.Drawing.Size(439, 227);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtAssign.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemarks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAROrderPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layRemarks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laybtnCOR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laybtnSOR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laybtnAlgo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAssign)).EndInit();
            this.ResumeLayout(false);

        }

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layAROrderPreview;
        private FenbeNor.BaseControls.Controls.Label lblOrderStatus;
        private FenbeNor.BaseControls.Controls.Label lblOrderLegNo;
        private FenbeNor.BaseControls.Controls.Label lblOrderCode;
        private FenbeNor.BaseControls.Controls.Label lblTStatus;
        private FenbeNor.BaseControls.Controls.Label lblTOrderLegNo;
        private FenbeNor.BaseControls.Controls.Label lblTFenbenorOrderCode;
        private DevExpress.XtraEditors.TextEdit txtRemarks;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layRemarks;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private FenbeNor.BaseControls.Controls.CommandButton commandButton2;
        private FenbeNor.BaseControls.Controls.CommandButton cmdAccept;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private FenbeNor.BaseControls.Controls.Label lblPrice;
        private FenbeNor.BaseControls.Controls.Label lblTPrice;
        private FenbeNor.BaseControls.Controls.Label lblQty;
        private FenbeNor.BaseControls.Controls.Label lblTOrderQty;
        private FenbeNor.BaseControls.Controls.Label lblSymbol;
        private FenbeNor.BaseControls.Controls.Label lblTSymbol;
        private FenbeNor.BaseControls.Controls.CommandButton cmdConvertToAlgo;
        private FenbeNor.BaseControls.Controls.CommandButton cmdConvertToSOR;
        private FenbeNor.BaseControls.Controls.CommandButton cmdConvertToCOR;
        private DevExpress.XtraLayout.LayoutControlItem laybtnCOR;
        private DevExpress.XtraLayout.LayoutControlItem laybtnSOR;
        private DevExpress.XtraLayout.LayoutControlItem laybtnAlgo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtAssign;
        private DevExpress.XtraLayout.LayoutControlItem layAssign;
    }
}
