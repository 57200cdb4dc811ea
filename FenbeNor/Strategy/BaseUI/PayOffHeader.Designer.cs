namespace FenbeNor.Strategy.BaseUI
{
    partial class PayOffHeader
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
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.btnStratDetail = new FenbeNor.BaseControls.Controls.CommandButton();
            this.txtInfo = new DevExpress.XtraEditors.MemoEdit();
            this.btnSubmit = new FenbeNor.BaseControls.Controls.CommandButton();
            this.cmbExpDate = new FenbeNor.Strategy.BaseControls.TxDateCombo();
            this.cmbScript = new FenbeNor.Strategy.BaseControls.TxScriptCombo();
            this.cmbStrategys = new FenbeNor.Strategy.BaseControls.TxStrategyCombo();
            this.cmbExchange = new FenbeNor.Strategy.BaseControls.TxExchangeCombo();
            this.cmbMarketType = new FenbeNor.Strategy.BaseControls.TxMarketTypeCombo();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layTrend = new DevExpress.XtraLayout.LayoutControlItem();
            this.layStrategyName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layExpiryDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layUnderlyingPrice = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layExchange = new DevExpress.XtraLayout.LayoutControlItem();
            this.layUnderlying = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExpDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScript.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStrategys.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMarketType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layTrend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layStrategyName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExpiryDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layUnderlyingPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExchange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layUnderlying)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.btnStratDetail);
            this.txLayoutControl1.Controls.Add(this.txtInfo);
            this.txLayoutControl1.Controls.Add(this.btnSubmit);
            this.txLayoutControl1.Controls.Add(this.cmbExpDate);
            this.txLayoutControl1.Controls.Add(this.cmbScript);
            this.txLayoutControl1.Controls.Add(this.cmbStrategys);
            this.txLayoutControl1.Controls.Add(this.cmbExchange);
            this.txLayoutControl1.Controls.Add(this.cmbMarketType);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(42, 136, 250, 350);
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(794, 96);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // btnStratDetail
            // 
            this.btnStratDetail.EnableAutoFocus = true;
            this.btnStratDetail.Location = new System.Drawing.Point(633, 20);
            this.btnStratDetail.Name = "btnStratDetail";
            this.btnStratDetail.Size = new System.Drawing.Size(23, 20);
            this.btnStratDetail.StyleController = this.txLayoutControl1;
            this.btnStratDetail.TabIndex = 4;
            this.btnStratDetail.Tag = "";
            this.btnStratDetail.ToolTip = "Show Strategy Detail";
            // 
            // txtInfo
            // 
            this.txtInfo.Location = new System.Drawing.Point(2, 44);
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.Properties.ReadOnly = true;
            this.txtInfo.Size = new System.Drawing.Size(790, 24);
            this.txtInfo.StyleController = this.txLayoutControl1;
            this.txtInfo.TabIndex = 10;
            // 
            // btnSubmit
            // 
            this.btnSubmit.EnableAutoFocus = true;
            this.btnSubmit.Location = new System.Drawing.Point(694, 72);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(98, 22);
            this.btnSubmit.StyleController = this.txLayoutControl1;
            this.btnSubmit.TabIndex = 6;
            this.btnSubmit.Text = "Submit";
            // 
            // cmbExpDate
            // 
            this.cmbExpDate.EnableAutoFocus = true;
            this.cmbExpDate.Enabled = false;
            this.cmbExpDate.Location = new System.Drawing.Point(660, 20);
            this.cmbExpDate.Name = "cmbExpDate";
            this.cmbExpDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbExpDate.Properties.NullText = "";
            this.cmbExpDate.Size = new System.Drawing.Size(132, 20);
            this.cmbExpDate.StyleController = this.txLayoutControl1;
            this.cmbExpDate.TabIndex = 5;
            // 
            // cmbScript
            // 
            this.cmbScript.EnableAutoFocus = true;
            this.cmbScript.Location = new System.Drawing.Point(85, 20);
            this.cmbScript.Name = "cmbScript";
            this.cmbScript.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbScript.Properties.NullText = "";
            this.cmbScript.Size = new System.Drawing.Size(216, 20);
            this.cmbScript.StyleController = this.txLayoutControl1;
            this.cmbScript.TabIndex = 1;
            // 
            // cmbStrategys
            // 
            this.cmbStrategys.EnableAutoFocus = true;
            this.cmbStrategys.Location = new System.Drawing.Point(440, 20);
            this.cmbStrategys.Name = "cmbStrategys";
            this.cmbStrategys.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbStrategys.Properties.NullText = "";
            this.cmbStrategys.Size = new System.Drawing.Size(189, 20);
            this.cmbStrategys.StyleController = this.txLayoutControl1;
            this.cmbStrategys.TabIndex = 3;
            // 
            // cmbExchange
            // 
            this.cmbExchange.EnableAutoFocus = true;
            this.cmbExchange.Location = new System.Drawing.Point(2, 20);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbExchange.Properties.NullText = "";
            this.cmbExchange.Size = new System.Drawing.Size(79, 20);
            this.cmbExchange.StyleController = this.txLayoutControl1;
            this.cmbExchange.TabIndex = 0;
            // 
            // cmbMarketType
            // 
            this.cmbMarketType.EnableAutoFocus = true;
            this.cmbMarketType.Location = new System.Drawing.Point(305, 20);
            this.cmbMarketType.Name = "cmbMarketType";
            this.cmbMarketType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbMarketType.Properties.NullText = "";
            this.cmbMarketType.Size = new System.Drawing.Size(131, 20);
            this.cmbMarketType.StyleController = this.txLayoutControl1;
            this.cmbMarketType.TabIndex = 2;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layTrend,
            this.layStrategyName,
            this.layExpiryDate,
            this.layoutControlItem1,
            this.layUnderlyingPrice,
            this.layExchange,
            this.layUnderlying,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(794, 96);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layTrend
            // 
            this.layTrend.Control = this.cmbMarketType;
            this.layTrend.CustomizationFormText = "Market Trend";
            this.layTrend.Location = new System.Drawing.Point(303, 0);
            this.layTrend.MaxSize = new System.Drawing.Size(135, 42);
            this.layTrend.MinSize = new System.Drawing.Size(135, 42);
            this.layTrend.Name = "layTrend";
            this.layTrend.Size = new System.Drawing.Size(135, 42);
            this.layTrend.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layTrend.Text = "Market Trend";
            this.layTrend.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layTrend.TextLocation = DevExpress.Utils.Locations.Top;
            this.layTrend.TextSize = new System.Drawing.Size(64, 13);
            this.layTrend.TextToControlDistance = 5;
            // 
            // layStrategyName
            // 
            this.layStrategyName.Control = this.cmbStrategys;
            this.layStrategyName.CustomizationFormText = "Strategy Name\r\n";
            this.layStrategyName.Location = new System.Drawing.Point(438, 0);
            this.layStrategyName.Name = "layStrategyName";
            this.layStrategyName.Size = new System.Drawing.Size(193, 42);
            this.layStrategyName.Text = "Strategy Name\r\n";
            this.layStrategyName.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layStrategyName.TextLocation = DevExpress.Utils.Locations.Top;
            this.layStrategyName.TextSize = new System.Drawing.Size(72, 13);
            this.layStrategyName.TextToControlDistance = 5;
            // 
            // layExpiryDate
            // 
            this.layExpiryDate.Control = this.cmbExpDate;
            this.layExpiryDate.CustomizationFormText = "Expiry Date";
            this.layExpiryDate.Location = new System.Drawing.Point(658, 0);
            this.layExpiryDate.MaxSize = new System.Drawing.Size(136, 42);
            this.layExpiryDate.MinSize = new System.Drawing.Size(136, 42);
            this.layExpiryDate.Name = "layExpiryDate";
            this.layExpiryDate.Size = new System.Drawing.Size(136, 42);
            this.layExpiryDate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layExpiryDate.Text = "Expiry Date";
            this.layExpiryDate.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layExpiryDate.TextLocation = DevExpress.Utils.Locations.Top;
            this.layExpiryDate.TextSize = new System.Drawing.Size(56, 13);
            this.layExpiryDate.TextToControlDistance = 5;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnSubmit;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(692, 70);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(102, 26);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(102, 26);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(102, 26);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layUnderlyingPrice
            // 
            this.layUnderlyingPrice.AllowHotTrack = false;
            this.layUnderlyingPrice.CustomizationFormText = "Underlying Price :";
            this.layUnderlyingPrice.Location = new System.Drawing.Point(0, 70);
            this.layUnderlyingPrice.Name = "layUnderlyingPrice";
            this.layUnderlyingPrice.Size = new System.Drawing.Size(692, 26);
            this.layUnderlyingPrice.Text = "Underlying Price :";
            this.layUnderlyingPrice.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layExchange
            // 
            this.layExchange.Control = this.cmbExchange;
            this.layExchange.CustomizationFormText = "Exchange";
            this.layExchange.Location = new System.Drawing.Point(0, 0);
            this.layExchange.MaxSize = new System.Drawing.Size(83, 42);
            this.layExchange.MinSize = new System.Drawing.Size(83, 42);
            this.layExchange.Name = "layExchange";
            this.layExchange.Size = new System.Drawing.Size(83, 42);
            this.layExchange.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layExchange.Text = "Exchange";
            this.layExchange.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layExchange.TextLocation = DevExpress.Utils.Locations.Top;
            this.layExchange.TextSize = new System.Drawing.Size(47, 13);
            this.layExchange.TextToControlDistance = 5;
            // 
            // layUnderlying
            // 
            this.layUnderlying.Control = this.cmbScript;
            this.layUnderlying.CustomizationFormText = "Underlying";
            this.layUnderlying.Location = new System.Drawing.Point(83, 0);
            this.layUnderlying.Name = "layUnderlying";
            this.layUnderlying.Size = new System.Drawing.Size(220, 42);
            this.layUnderlying.Text = "Underlying";
            this.layUnderlying.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layUnderlying.TextLocation = DevExpress.Utils.Locations.Top;
            this.layUnderlying.TextSize = new System.Drawing.Size(51, 13);
            this.layUnderlying.TextToControlDistance = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.txtInfo;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(794, 28);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.btnStratDetail;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(631, 18);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(27, 24);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(27, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(27, 24);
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
            this.emptySpaceItem1.Location = new System.Drawing.Point(631, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(27, 18);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // PayOffHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "PayOffHeader";
            this.Size = new System.Drawing.Size(794, 96);
            this.Load += new System.EventHandler(this.PayOffHeader_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExpDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScript.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStrategys.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMarketType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layTrend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layStrategyName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExpiryDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layUnderlyingPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExchange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layUnderlying)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.Strategy.BaseControls.TxScriptCombo cmbScript;
        private FenbeNor.Strategy.BaseControls.TxStrategyCombo cmbStrategys;
        private FenbeNor.Strategy.BaseControls.TxExchangeCombo cmbExchange;
        private FenbeNor.Strategy.BaseControls.TxMarketTypeCombo cmbMarketType;
        private DevExpress.XtraLayout.LayoutControlItem layTrend;
        private DevExpress.XtraLayout.LayoutControlItem layExchange;
        private DevExpress.XtraLayout.LayoutControlItem layStrategyName;
        private DevExpress.XtraLayout.LayoutControlItem layUnderlying;
        private FenbeNor.Strategy.BaseControls.TxDateCombo cmbExpDate;
        private DevExpress.XtraLayout.LayoutControlItem layExpiryDate;
        private FenbeNor.BaseControls.Controls.CommandButton btnSubmit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem layUnderlyingPrice;
        private DevExpress.XtraEditors.MemoEdit txtInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private FenbeNor.BaseControls.Controls.CommandButton btnStratDetail;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
