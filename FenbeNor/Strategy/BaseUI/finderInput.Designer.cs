namespace FenbeNor.Strategy.BaseUI
{
    partial class finderInput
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
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.cmdSubmit = new FenbeNor.BaseControls.Controls.CommandButton();
            this.cmbExpiryEndDate = new FenbeNor.Strategy.BaseControls.TxDateCombo();
            this.cmbExpiryStartDate = new FenbeNor.Strategy.BaseControls.TxDateCombo();
            this.cmbSortOn = new FenbeNor.Strategy.BaseControls.TxComboBoxEdit();
            this.txtTargetProfit = new FenbeNor.Strategy.BaseControls.TxTextEdit();
            this.txtInvestmentAmount = new FenbeNor.Strategy.BaseControls.TxTextEdit();
            this.cmbRiskPotential = new FenbeNor.Strategy.BaseControls.TxPotentialCombo();
            this.cmbProfitPotential = new FenbeNor.Strategy.BaseControls.TxPotentialCombo();
            this.cmbExchange = new FenbeNor.Strategy.BaseControls.TxExchangeCombo();
            this.cmbStrategy = new FenbeNor.Strategy.BaseControls.TxStrategyCombo();
            this.cmbTrend = new FenbeNor.Strategy.BaseControls.TxMarketTypeCombo();
            this.cmbUnderlying = new FenbeNor.Strategy.BaseControls.TxScriptCombo();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExpiryEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExpiryStartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSortOn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTargetProfit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvestmentAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRiskPotential.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProfitPotential.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStrategy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTrend.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUnderlying.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.cmdSubmit);
            this.txLayoutControl1.Controls.Add(this.cmbExpiryEndDate);
            this.txLayoutControl1.Controls.Add(this.cmbExpiryStartDate);
            this.txLayoutControl1.Controls.Add(this.cmbSortOn);
            this.txLayoutControl1.Controls.Add(this.txtTargetProfit);
            this.txLayoutControl1.Controls.Add(this.txtInvestmentAmount);
            this.txLayoutControl1.Controls.Add(this.cmbRiskPotential);
            this.txLayoutControl1.Controls.Add(this.cmbProfitPotential);
            this.txLayoutControl1.Controls.Add(this.cmbExchange);
            this.txLayoutControl1.Controls.Add(this.cmbStrategy);
            this.txLayoutControl1.Controls.Add(this.cmbTrend);
            this.txLayoutControl1.Controls.Add(this.cmbUnderlying);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(42, 136, 250, 350);
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(600, 115);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // cmdSubmit
            // 
            this.cmdSubmit.EnableAutoFocus = true;
            this.cmdSubmit.Location = new System.Drawing.Point(407, 88);
            this.cmdSubmit.Name = "cmdSubmit";
            this.cmdSubmit.Size = new System.Drawing.Size(92, 22);
            this.cmdSubmit.StyleController = this.txLayoutControl1;
            this.cmdSubmit.TabIndex = 11;
            this.cmdSubmit.Text = "Submit";
            // 
            // cmbExpiryEndDate
            // 
            this.cmbExpiryEndDate.EnableAutoFocus = true;
            this.cmbExpiryEndDate.Location = new System.Drawing.Point(302, 88);
            this.cmbExpiryEndDate.Name = "cmbExpiryEndDate";
            this.cmbExpiryEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbExpiryEndDate.Properties.NullText = "";
            this.cmbExpiryEndDate.Size = new System.Drawing.Size(95, 20);
            this.cmbExpiryEndDate.StyleController = this.txLayoutControl1;
            this.cmbExpiryEndDate.TabIndex = 10;
            // 
            // cmbExpiryStartDate
            // 
            this.cmbExpiryStartDate.EnableAutoFocus = true;
            this.cmbExpiryStartDate.Location = new System.Drawing.Point(105, 88);
            this.cmbExpiryStartDate.Name = "cmbExpiryStartDate";
            this.cmbExpiryStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbExpiryStartDate.Properties.NullText = "";
            this.cmbExpiryStartDate.Size = new System.Drawing.Size(86, 20);
            this.cmbExpiryStartDate.StyleController = this.txLayoutControl1;
            this.cmbExpiryStartDate.TabIndex = 9;
            // 
            // cmbSortOn
            // 
            this.cmbSortOn.EnableAutoFocus = true;
            this.cmbSortOn.Location = new System.Drawing.Point(508, 60);
            this.cmbSortOn.Name = "cmbSortOn";
            this.cmbSortOn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSortOn.Size = new System.Drawing.Size(86, 20);
            this.cmbSortOn.StyleController = this.txLayoutControl1;
            this.cmbSortOn.TabIndex = 8;
            // 
            // txtTargetProfit
            // 
            this.txtTargetProfit.EnableAutoFocus = true;
            this.txtTargetProfit.Location = new System.Drawing.Point(302, 60);
            this.txtTargetProfit.Name = "txtTargetProfit";
            this.txtTargetProfit.Size = new System.Drawing.Size(95, 20);
            this.txtTargetProfit.StyleController = this.txLayoutControl1;
            this.txtTargetProfit.TabIndex = 7;
            // 
            // txtInvestmentAmount
            // 
            this.txtInvestmentAmount.EnableAutoFocus = true;
            this.txtInvestmentAmount.Location = new System.Drawing.Point(105, 60);
            this.txtInvestmentAmount.Name = "txtInvestmentAmount";
            this.txtInvestmentAmount.Size = new System.Drawing.Size(86, 20);
            this.txtInvestmentAmount.StyleController = this.txLayoutControl1;
            this.txtInvestmentAmount.TabIndex = 6;
            // 
            // cmbRiskPotential
            // 
            this.cmbRiskPotential.EnableAutoFocus = true;
            this.cmbRiskPotential.Location = new System.Drawing.Point(508, 32);
            this.cmbRiskPotential.Name = "cmbRiskPotential";
            this.cmbRiskPotential.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbRiskPotential.Properties.NullText = "";
            this.cmbRiskPotential.Size = new System.Drawing.Size(86, 20);
            this.cmbRiskPotential.StyleController = this.txLayoutControl1;
            this.cmbRiskPotential.TabIndex = 5;
            // 
            // cmbProfitPotential
            // 
            this.cmbProfitPotential.EnableAutoFocus = true;
            this.cmbProfitPotential.Location = new System.Drawing.Point(302, 32);
            this.cmbProfitPotential.Name = "cmbProfitPotential";
            this.cmbProfitPotential.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbProfitPotential.Properties.NullText = "";
            this.cmbProfitPotential.Size = new System.Drawing.Size(95, 20);
            this.cmbProfitPotential.StyleController = this.txLayoutControl1;
            this.cmbProfitPotential.TabIndex = 4;
            // 
            // cmbExchange
            // 
            this.cmbExchange.EnableAutoFocus = true;
            this.cmbExchange.Location = new System.Drawing.Point(105, 32);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbExchange.Properties.NullText = "";
            this.cmbExchange.Size = new System.Drawing.Size(86, 20);
            this.cmbExchange.StyleController = this.txLayoutControl1;
            this.cmbExchange.TabIndex = 3;
            // 
            // cmbStrategy
            // 
            this.cmbStrategy.EnableAutoFocus = true;
            this.cmbStrategy.Location = new System.Drawing.Point(508, 4);
            this.cmbStrategy.Name = "cmbStrategy";
            this.cmbStrategy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbStrategy.Properties.NullText = "";
            this.cmbStrategy.Size = new System.Drawing.Size(86, 20);
            this.cmbStrategy.StyleController = this.txLayoutControl1;
            this.cmbStrategy.TabIndex = 2;
            // 
            // cmbTrend
            // 
            this.cmbTrend.EnableAutoFocus = true;
            this.cmbTrend.Location = new System.Drawing.Point(302, 4);
            this.cmbTrend.Name = "cmbTrend";
            this.cmbTrend.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTrend.Properties.NullText = "";
            this.cmbTrend.Size = new System.Drawing.Size(95, 20);
            this.cmbTrend.StyleController = this.txLayoutControl1;
            this.cmbTrend.TabIndex = 1;
            // 
            // cmbUnderlying
            // 
            this.cmbUnderlying.EnableAutoFocus = true;
            this.cmbUnderlying.Location = new System.Drawing.Point(105, 4);
            this.cmbUnderlying.Name = "cmbUnderlying";
            this.cmbUnderlying.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbUnderlying.Properties.NullText = "";
            this.cmbUnderlying.Size = new System.Drawing.Size(86, 20);
            this.cmbUnderlying.StyleController = this.txLayoutControl1;
            this.cmbUnderlying.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem4,
            this.layoutControlItem8,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(600, 115);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cmbUnderlying;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(197, 28);
            this.layoutControlItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(4, 4, 2, 2);
            this.layoutControlItem1.Text = "Underlying";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.cmbTrend;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(197, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(206, 28);
            this.layoutControlItem2.Spacing = new DevExpress.XtraLayout.Utils.Padding(4, 4, 2, 2);
            this.layoutControlItem2.Text = "Trend";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cmbStrategy;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(403, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(197, 28);
            this.layoutControlItem3.Spacing = new DevExpress.XtraLayout.Utils.Padding(4, 4, 2, 2);
            this.layoutControlItem3.Text = "Strategy";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.cmbExchange;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 28);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(197, 28);
            this.layoutControlItem5.Spacing = new DevExpress.XtraLayout.Utils.Padding(4, 4, 2, 2);
            this.layoutControlItem5.Text = "Exchange";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.cmbProfitPotential;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(197, 28);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(206, 28);
            this.layoutControlItem6.Spacing = new DevExpress.XtraLayout.Utils.Padding(4, 4, 2, 2);
            this.layoutControlItem6.Text = "Profit Potential";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.cmbRiskPotential;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(403, 28);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(197, 28);
            this.layoutControlItem7.Spacing = new DevExpress.XtraLayout.Utils.Padding(4, 4, 2, 2);
            this.layoutControlItem7.Text = "Risk Potential";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.txtInvestmentAmount;
            this.layoutControlItem9.CustomizationFormText = "Investment Amount";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 56);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(197, 28);
            this.layoutControlItem9.Spacing = new DevExpress.XtraLayout.Utils.Padding(4, 4, 2, 2);
            this.layoutControlItem9.Text = "Investment Amount";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.txtTargetProfit;
            this.layoutControlItem10.CustomizationFormText = "Target Profit %";
            this.layoutControlItem10.Location = new System.Drawing.Point(197, 56);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(206, 28);
            this.layoutControlItem10.Spacing = new DevExpress.XtraLayout.Utils.Padding(4, 4, 2, 2);
            this.layoutControlItem10.Text = "Target Profit %";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.cmbSortOn;
            this.layoutControlItem4.CustomizationFormText = "Sort On";
            this.layoutControlItem4.Location = new System.Drawing.Point(403, 56);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(197, 28);
            this.layoutControlItem4.Spacing = new DevExpress.XtraLayout.Utils.Padding(4, 4, 2, 2);
            this.layoutControlItem4.Text = "No. of Price Points";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.cmbExpiryStartDate;
            this.layoutControlItem8.CustomizationFormText = "Expiry Start Data";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(197, 31);
            this.layoutControlItem8.Spacing = new DevExpress.XtraLayout.Utils.Padding(4, 4, 2, 2);
            this.layoutControlItem8.Text = "Expiry Start Date";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.cmbExpiryEndDate;
            this.layoutControlItem11.CustomizationFormText = "Expiry End Date";
            this.layoutControlItem11.Location = new System.Drawing.Point(197, 84);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(206, 31);
            this.layoutControlItem11.Spacing = new DevExpress.XtraLayout.Utils.Padding(4, 4, 2, 2);
            this.layoutControlItem11.Text = "Expiry End Date";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.cmdSubmit;
            this.layoutControlItem12.CustomizationFormText = "layoutControlItem12";
            this.layoutControlItem12.Location = new System.Drawing.Point(403, 84);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(100, 30);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(100, 30);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlItem12.Size = new System.Drawing.Size(100, 31);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.Text = "layoutControlItem12";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextToControlDistance = 0;
            this.layoutControlItem12.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(503, 84);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(97, 31);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // finderInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "finderInput";
            this.Size = new System.Drawing.Size(600, 115);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbExpiryEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExpiryStartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSortOn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTargetProfit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvestmentAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRiskPotential.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProfitPotential.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStrategy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTrend.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUnderlying.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.CommandButton cmdSubmit;
        private FenbeNor.Strategy.BaseControls.TxDateCombo cmbExpiryEndDate;
        private FenbeNor.Strategy.BaseControls.TxDateCombo cmbExpiryStartDate;
        private FenbeNor.Strategy.BaseControls.TxComboBoxEdit cmbSortOn;
        private FenbeNor.Strategy.BaseControls.TxTextEdit txtTargetProfit;
        private FenbeNor.Strategy.BaseControls.TxTextEdit txtInvestmentAmount;
        private FenbeNor.Strategy.BaseControls.TxPotentialCombo cmbRiskPotential;
        private FenbeNor.Strategy.BaseControls.TxPotentialCombo cmbProfitPotential;
        private FenbeNor.Strategy.BaseControls.TxExchangeCombo cmbExchange;
        private FenbeNor.Strategy.BaseControls.TxStrategyCombo cmbStrategy;
        private FenbeNor.Strategy.BaseControls.TxMarketTypeCombo cmbTrend;
        private FenbeNor.Strategy.BaseControls.TxScriptCombo cmbUnderlying;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
