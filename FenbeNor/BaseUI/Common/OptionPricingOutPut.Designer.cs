namespace FenbeNor.BaseUI.Common
{
    partial class OptionPricingOutPut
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
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.edtPutRho = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.edtPutTheta = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.edtPutVega = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.edtPutGamma = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.edtPutDelta = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.edtCallRho = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.edtCallTheta = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.edtCallVega = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.edtCallGamma = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.edtCallDelta = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.edtPutPrice = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.edtCallPrice = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.layOptionPricingOutput = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layGrpCalloption = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layCallPrice = new DevExpress.XtraLayout.LayoutControlItem();
            this.layCallDelta = new DevExpress.XtraLayout.LayoutControlItem();
            this.layCallGamma = new DevExpress.XtraLayout.LayoutControlItem();
            this.layCallVega = new DevExpress.XtraLayout.LayoutControlItem();
            this.layCallTheta = new DevExpress.XtraLayout.LayoutControlItem();
            this.layCallRho = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGrpPutOption = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layPutPrice = new DevExpress.XtraLayout.LayoutControlItem();
            this.layPutGamma = new DevExpress.XtraLayout.LayoutControlItem();
            this.layPutDelta = new DevExpress.XtraLayout.LayoutControlItem();
            this.layPutVega = new DevExpress.XtraLayout.LayoutControlItem();
            this.layPutTheta = new DevExpress.XtraLayout.LayoutControlItem();
            this.layPutRho = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtPutRho.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPutTheta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPutVega.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPutGamma.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPutDelta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCallRho.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCallTheta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCallVega.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCallGamma.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCallDelta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPutPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCallPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOptionPricingOutput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpCalloption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCallPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCallDelta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCallGamma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCallVega)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCallTheta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCallRho)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpPutOption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPutPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPutGamma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPutDelta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPutVega)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPutTheta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPutRho)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.edtPutRho);
            this.txLayoutControl1.Controls.Add(this.edtPutTheta);
            this.txLayoutControl1.Controls.Add(this.edtPutVega);
            this.txLayoutControl1.Controls.Add(this.edtPutGamma);
            this.txLayoutControl1.Controls.Add(this.edtPutDelta);
            this.txLayoutControl1.Controls.Add(this.edtCallRho);
            this.txLayoutControl1.Controls.Add(this.edtCallTheta);
            this.txLayoutControl1.Controls.Add(this.edtCallVega);
            this.txLayoutControl1.Controls.Add(this.edtCallGamma);
            this.txLayoutControl1.Controls.Add(this.edtCallDelta);
            this.txLayoutControl1.Controls.Add(this.edtPutPrice);
            this.txLayoutControl1.Controls.Add(this.edtCallPrice);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(940, 151, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layOptionPricingOutput;
            this.txLayoutControl1.Size = new System.Drawing.Size(290, 183);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // edtPutRho
            // 
            this.edtPutRho.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtPutRho.EnableAutoFocus = true;
            this.edtPutRho.Location = new System.Drawing.Point(177, 146);
            this.edtPutRho.Name = "edtPutRho";
            this.edtPutRho.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtPutRho.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.edtPutRho.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.edtPutRho.Size = new System.Drawing.Size(106, 20);
            this.edtPutRho.StyleController = this.txLayoutControl1;
            this.edtPutRho.TabIndex = 11;
            // 
            // edtPutTheta
            // 
            this.edtPutTheta.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtPutTheta.EnableAutoFocus = true;
            this.edtPutTheta.Location = new System.Drawing.Point(177, 122);
            this.edtPutTheta.Name = "edtPutTheta";
            this.edtPutTheta.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtPutTheta.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.edtPutTheta.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.edtPutTheta.Size = new System.Drawing.Size(106, 20);
            this.edtPutTheta.StyleController = this.txLayoutControl1;
            this.edtPutTheta.TabIndex = 10;
            // 
            // edtPutVega
            // 
            this.edtPutVega.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtPutVega.EnableAutoFocus = true;
            this.edtPutVega.Location = new System.Drawing.Point(177, 98);
            this.edtPutVega.Name = "edtPutVega";
            this.edtPutVega.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtPutVega.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.edtPutVega.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.edtPutVega.Size = new System.Drawing.Size(106, 20);
            this.edtPutVega.StyleController = this.txLayoutControl1;
            this.edtPutVega.TabIndex = 9;
            // 
            // edtPutGamma
            // 
            this.edtPutGamma.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtPutGamma.EnableAutoFocus = true;
            this.edtPutGamma.Location = new System.Drawing.Point(177, 74);
            this.edtPutGamma.Name = "edtPutGamma";
            this.edtPutGamma.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtPutGamma.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.edtPutGamma.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.edtPutGamma.Size = new System.Drawing.Size(106, 20);
            this.edtPutGamma.StyleController = this.txLayoutControl1;
            this.edtPutGamma.TabIndex = 8;
            // 
            // edtPutDelta
            // 
            this.edtPutDelta.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtPutDelta.EnableAutoFocus = true;
            this.edtPutDelta.Location = new System.Drawing.Point(177, 50);
            this.edtPutDelta.Name = "edtPutDelta";
            this.edtPutDelta.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtPutDelta.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.edtPutDelta.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.edtPutDelta.Size = new System.Drawing.Size(106, 20);
            this.edtPutDelta.StyleController = this.txLayoutControl1;
            this.edtPutDelta.TabIndex = 7;
            // 
            // edtCallRho
            // 
            this.edtCallRho.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtCallRho.EnableAutoFocus = true;
            this.edtCallRho.Location = new System.Drawing.Point(62, 146);
            this.edtCallRho.Name = "edtCallRho";
            this.edtCallRho.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtCallRho.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.edtCallRho.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.edtCallRho.Size = new System.Drawing.Size(105, 20);
            this.edtCallRho.StyleController = this.txLayoutControl1;
            this.edtCallRho.TabIndex = 5;
            // 
            // edtCallTheta
            // 
            this.edtCallTheta.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtCallTheta.EnableAutoFocus = true;
            this.edtCallTheta.Location = new System.Drawing.Point(62, 122);
            this.edtCallTheta.Name = "edtCallTheta";
            this.edtCallTheta.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtCallTheta.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.edtCallTheta.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.edtCallTheta.Size = new System.Drawing.Size(105, 20);
            this.edtCallTheta.StyleController = this.txLayoutControl1;
            this.edtCallTheta.TabIndex = 4;
            // 
            // edtCallVega
            // 
            this.edtCallVega.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtCallVega.EnableAutoFocus = true;
            this.edtCallVega.Location = new System.Drawing.Point(62, 98);
            this.edtCallVega.Name = "edtCallVega";
            this.edtCallVega.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtCallVega.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.edtCallVega.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.edtCallVega.Size = new System.Drawing.Size(105, 20);
            this.edtCallVega.StyleController = this.txLayoutControl1;
            this.edtCallVega.TabIndex = 3;
            // 
            // edtCallGamma
            // 
            this.edtCallGamma.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtCallGamma.EnableAutoFocus = true;
            this.edtCallGamma.Location = new System.Drawing.Point(62, 74);
            this.edtCallGamma.Name = "edtCallGamma";
            this.edtCallGamma.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtCallGamma.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.edtCallGamma.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.edtCallGamma.Size = new System.Drawing.Size(105, 20);
            this.edtCallGamma.StyleController = this.txLayoutControl1;
            this.edtCallGamma.TabIndex = 2;
            // 
            // edtCallDelta
            // 
            this.edtCallDelta.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtCallDelta.EnableAutoFocus = true;
            this.edtCallDelta.Location = new System.Drawing.Point(62, 50);
            this.edtCallDelta.Name = "edtCallDelta";
            this.edtCallDelta.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtCallDelta.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.edtCallDelta.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.edtCallDelta.Size = new System.Drawing.Size(105, 20);
            this.edtCallDelta.StyleController = this.txLayoutControl1;
            this.edtCallDelta.TabIndex = 1;
            // 
            // edtPutPrice
            // 
            this.edtPutPrice.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtPutPrice.EnableAutoFocus = true;
            this.edtPutPrice.Location = new System.Drawing.Point(177, 26);
            this.edtPutPrice.Name = "edtPutPrice";
            this.edtPutPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtPutPrice.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.edtPutPrice.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.edtPutPrice.Size = new System.Drawing.Size(106, 20);
            this.edtPutPrice.StyleController = this.txLayoutControl1;
            this.edtPutPrice.TabIndex = 6;
            // 
            // edtCallPrice
            // 
            this.edtCallPrice.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.edtCallPrice.EnableAutoFocus = true;
            this.edtCallPrice.Location = new System.Drawing.Point(62, 26);
            this.edtCallPrice.Name = "edtCallPrice";
            this.edtCallPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtCallPrice.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.edtCallPrice.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.edtCallPrice.Size = new System.Drawing.Size(105, 20);
            this.edtCallPrice.StyleController = this.txLayoutControl1;
            this.edtCallPrice.TabIndex = 0;
            // 
            // layOptionPricingOutput
            // 
            this.layOptionPricingOutput.CustomizationFormText = "Root";
            this.layOptionPricingOutput.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layOptionPricingOutput.GroupBordersVisible = false;
            this.layOptionPricingOutput.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem2,
            this.layGrpCalloption,
            this.layGrpPutOption});
            this.layOptionPricingOutput.Location = new System.Drawing.Point(0, 0);
            this.layOptionPricingOutput.Name = "layOptionPricingOutput";
            this.layOptionPricingOutput.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layOptionPricingOutput.Size = new System.Drawing.Size(290, 183);
            this.layOptionPricingOutput.Text = "layOptionPricingOutput";
            this.layOptionPricingOutput.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 169);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(286, 10);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            //
            // layGrpCalloption
            // 
            this.layGrpCalloption.AppearanceGroup.Options.UseTextOptions = true;
            this.layGrpCalloption.AppearanceGroup.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layGrpCalloption.CustomizationFormText = "Call Option";
            this.layGrpCalloption.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layCallPrice,
            this.layCallDelta,
            this.layCallGamma,
            this.layCallVega,
            this.layCallTheta,
            this.layCallRho});
            this.layGrpCalloption.Location = new System.Drawing.Point(0, 0);
            this.layGrpCalloption.Name = "layGrpCalloption";
            this.layGrpCalloption.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layGrpCalloption.Size = new System.Drawing.Size(170, 169);
            this.layGrpCalloption.Text = "Call Option";
            // 
            // layCallPrice
            // 
            this.layCallPrice.Control = this.edtCallPrice;
            this.layCallPrice.CustomizationFormText = "layoutControlItem1";
            this.layCallPrice.Location = new System.Drawing.Point(0, 0);
            this.layCallPrice.Name = "layCallPrice";
            this.layCallPrice.Size = new System.Drawing.Size(164, 24);
            this.layCallPrice.Text = "Price";
            this.layCallPrice.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layCallPrice.TextSize = new System.Drawing.Size(50, 13);
            this.layCallPrice.TextToControlDistance = 5;
            // 
            // layCallDelta
            // 
            this.layCallDelta.Control = this.edtCallDelta;
            this.layCallDelta.CustomizationFormText = "layoutControlItem3";
            this.layCallDelta.Location = new System.Drawing.Point(0, 24);
            this.layCallDelta.Name = "layCallDelta";
            this.layCallDelta.Size = new System.Drawing.Size(164, 24);
            this.layCallDelta.Text = "Delta";
            this.layCallDelta.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layCallDelta.TextSize = new System.Drawing.Size(50, 13);
            this.layCallDelta.TextToControlDistance = 5;
            // 
            // layCallGamma
            // 
            this.layCallGamma.Control = this.edtCallGamma;
            this.layCallGamma.CustomizationFormText = "Gamma";
            this.layCallGamma.Location = new System.Drawing.Point(0, 48);
            this.layCallGamma.Name = "layCallGamma";
            this.layCallGamma.Size = new System.Drawing.Size(164, 24);
            this.layCallGamma.Text = "Gamma";
            this.layCallGamma.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layCallGamma.TextSize = new System.Drawing.Size(50, 13);
            this.layCallGamma.TextToControlDistance = 5;
            // 
            // layCallVega
            // 
            this.layCallVega.Control = this.edtCallVega;
            this.layCallVega.CustomizationFormText = "Vega";
            this.layCallVega.Location = new System.Drawing.Point(0, 72);
            this.layCallVega.Name = "layCallVega";
            this.layCallVega.Size = new System.Drawing.Size(164, 24);
            this.layCallVega.Text = "Vega";
            this.layCallVega.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layCallVega.TextSize = new System.Drawing.Size(50, 13);
            this.layCallVega.TextToControlDistance = 5;
            // 
            // layCallTheta
            // 
            this.layCallTheta.Control = this.edtCallTheta;
            this.layCallTheta.CustomizationFormText = "Theta";
            this.layCallTheta.Location = new System.Drawing.Point(0, 96);
            this.layCallTheta.Name = "layCallTheta";
            this.layCallTheta.Size = new System.Drawing.Size(164, 24);
            this.layCallTheta.Text = "Theta";
            this.layCallTheta.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layCallTheta.TextSize = new System.Drawing.Size(50, 13);
            this.layCallTheta.TextToControlDistance = 5;
            // 
            // layCallRho
            // 
            this.layCallRho.Control = this.edtCallRho;
            this.layCallRho.CustomizationFormText = "Rho";
            this.layCallRho.Location = new System.Drawing.Point(0, 120);
            this.layCallRho.Name = "layCallRho";
            this.layCallRho.Size = new System.Drawing.Size(164, 24);
            this.layCallRho.Text = "Rho";
            this.layCallRho.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layCallRho.TextSize = new System.Drawing.Size(50, 13);
            this.layCallRho.TextToControlDistance = 5;
            // 
            // layGrpPutOption
            // 
            this.layGrpPutOption.AppearanceGroup.Options.UseTextOptions = true;
            this.layGrpPutOption.AppearanceGroup.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layGrpPutOption.CustomizationFormText = "Put Option";
            this.layGrpPutOption.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layPutPrice,
            this.layPutGamma,
            this.layPutDelta,
            this.layPutVega,
            this.layPutTheta,
            this.layPutRho});
            this.layGrpPutOption.Location = new System.Drawing.Point(170, 0);
            this.layGrpPutOption.Name = "layGrpPutOption";
            this.layGrpPutOption.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layGrpPutOption.Size = new System.Drawing.Size(116, 169);
            this.layGrpPutOption.Text = "Put Option";
            // 
            // layPutPrice
            // 
            this.layPutPrice.Control = this.edtPutPrice;
            this.layPutPrice.CustomizationFormText = "layoutControlItem2";
            this.layPutPrice.Location = new System.Drawing.Point(0, 0);
            this.layPutPrice.Name = "layPutPrice";
            this.layPutPrice.Size = new System.Drawing.Size(110, 24);
            this.layPutPrice.Text = "Price";
            this.layPutPrice.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layPutPrice.TextSize = new System.Drawing.Size(0, 0);
            this.layPutPrice.TextToControlDistance = 0;
            this.layPutPrice.TextVisible = false;
            // 
            // layPutGamma
            // 
            this.layPutGamma.Control = this.edtPutGamma;
            this.layPutGamma.CustomizationFormText = "Gamma";
            this.layPutGamma.Location = new System.Drawing.Point(0, 48);
            this.layPutGamma.Name = "layPutGamma";
            this.layPutGamma.Size = new System.Drawing.Size(110, 24);
            this.layPutGamma.Text = "Gamma";
            this.layPutGamma.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layPutGamma.TextSize = new System.Drawing.Size(0, 0);
            this.layPutGamma.TextToControlDistance = 0;
            this.layPutGamma.TextVisible = false;
            // 
            // layPutDelta
            // 
            this.layPutDelta.Control = this.edtPutDelta;
            this.layPutDelta.CustomizationFormText = "Delta";
            this.layPutDelta.Location = new System.Drawing.Point(0, 24);
            this.layPutDelta.Name = "layPutDelta";
            this.layPutDelta.Size = new System.Drawing.Size(110, 24);
            this.layPutDelta.Text = "Delta";
            this.layPutDelta.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layPutDelta.TextSize = new System.Drawing.Size(0, 0);
            this.layPutDelta.TextToControlDistance = 0;
            this.layPutDelta.TextVisible = false;
            // 
            // layPutVega
            // 
            this.layPutVega.Control = this.edtPutVega;
            this.layPutVega.CustomizationFormText = "Vega";
            this.layPutVega.Location = new System.Drawing.Point(0, 72);
            this.layPutVega.Name = "layPutVega";
            this.layPutVega.Size = new System.Drawing.Size(110, 24);
            this.layPutVega.Text = "Vega";
            this.layPutVega.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layPutVega.TextSize = new System.Drawing.Size(0, 0);
            this.layPutVega.TextToControlDistance = 0;
            this.layPutVega.TextVisible = false;
            // 
            // layPutTheta
            // 
            this.layPutTheta.Control = this.edtPutTheta;
            this.layPutTheta.CustomizationFormText = "Theta";
            this.layPutTheta.Location = new System.Drawing.Point(0, 96);
            this.layPutTheta.Name = "layPutTheta";
            this.layPutTheta.Size = new System.Drawing.Size(110, 24);
            this.layPutTheta.Text = "Theta";
            this.layPutTheta.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layPutTheta.TextSize = new System.Drawing.Size(0, 0);
            this.layPutTheta.TextToControlDistance = 0;
            this.layPutTheta.TextVisible = false;
            // 
            // layPutRho
            // 
            this.layPutRho.Control = this.edtPutRho;
            this.layPutRho.CustomizationFormText = "Rho";
            this.layPutRho.Location = new System.Drawing.Point(0, 120);
            this.layPutRho.Name = "layPutRho";
            this.layPutRho.Size = new System.Drawing.Size(110, 24);
            this.layPutRho.Text = "Rho";
            this.layPutRho.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layPutRho.TextSize = new System.Drawing.Size(0, 0);
            this.layPutRho.TextToControlDistance = 0;
            this.layPutRho.TextVisible = false;
            //
            // OptionPricingOutPut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "OptionPricingOutPut";
            this.Size = new System.Drawing.Size(290, 183);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtPutRho.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPutTheta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPutVega.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPutGamma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPutDelta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCallRho.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCallTheta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCallVega.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCallGamma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCallDelta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPutPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCallPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOptionPricingOutput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpCalloption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCallPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCallDelta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCallGamma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCallVega)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCallTheta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCallRho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpPutOption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPutPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPutGamma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPutDelta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPutVega)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPutTheta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPutRho)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layOptionPricingOutput;
        private FenbeNor.BaseControls.Controls.PriceTextBox edtPutRho;
        private FenbeNor.BaseControls.Controls.PriceTextBox edtPutTheta;
        private FenbeNor.BaseControls.Controls.PriceTextBox edtPutVega;
        private FenbeNor.BaseControls.Controls.PriceTextBox edtPutGamma;
        private FenbeNor.BaseControls.Controls.PriceTextBox edtPutDelta;
        private FenbeNor.BaseControls.Controls.PriceTextBox edtCallRho;
        private FenbeNor.BaseControls.Controls.PriceTextBox edtCallTheta;
        private FenbeNor.BaseControls.Controls.PriceTextBox edtCallVega;
        private FenbeNor.BaseControls.Controls.PriceTextBox edtCallGamma;
        private FenbeNor.BaseControls.Controls.PriceTextBox edtCallDelta;
        private FenbeNor.BaseControls.Controls.PriceTextBox edtPutPrice;
        private FenbeNor.BaseControls.Controls.PriceTextBox edtCallPrice;
        private DevExpress.XtraLayout.LayoutControlGroup layGrpCalloption;
        private DevExpress.XtraLayout.LayoutControlItem layCallPrice;
        private DevExpress.XtraLayout.LayoutControlItem layCallDelta;
        private DevExpress.XtraLayout.LayoutControlItem layCallGamma;
        private DevExpress.XtraLayout.LayoutControlItem layCallVega;
        private DevExpress.XtraLayout.LayoutControlItem layCallTheta;
        private DevExpress.XtraLayout.LayoutControlItem layCallRho;
        private DevExpress.XtraLayout.LayoutControlGroup layGrpPutOption;
        private DevExpress.XtraLayout.LayoutControlItem layPutPrice;
        private DevExpress.XtraLayout.LayoutControlItem layPutGamma;
        private DevExpress.XtraLayout.LayoutControlItem layPutDelta;
        private DevExpress.XtraLayout.LayoutControlItem layPutVega;
        private DevExpress.XtraLayout.LayoutControlItem layPutTheta;
        private DevExpress.XtraLayout.LayoutControlItem layPutRho;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;

    }
}
