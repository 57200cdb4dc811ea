namespace FenbeNor.Strategy.BaseUI
{
    partial class OrderPreview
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
            this.btnCancel = new FenbeNor.BaseControls.Controls.CommandButton();
            this.btnConfirm = new FenbeNor.BaseControls.Controls.CommandButton();
            this.grdOrders = new FenbeNor.BaseControls.Controls.TxXtraGrid();
            this.grdViewOrders = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cmbInvestor = new FenbeNor.Strategy.BaseControls.TxInvestorCombo();
            this.txtOrderDate = new FenbeNor.Strategy.BaseControls.TxTextEdit();
            this.txtScript = new FenbeNor.Strategy.BaseControls.TxTextEdit();
            this.txtOrderType = new FenbeNor.Strategy.BaseControls.TxTextEdit();
            this.txtExchange = new FenbeNor.Strategy.BaseControls.TxTextEdit();
            this.txtStrategy = new FenbeNor.Strategy.BaseControls.TxTextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layNetValue = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layInvestorName = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScript.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExchange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStrategy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layNetValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layInvestorName)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.Controls.Add(this.btnCancel);
            this.txLayoutControl1.Controls.Add(this.btnConfirm);
            this.txLayoutControl1.Controls.Add(this.grdOrders);
            this.txLayoutControl1.Controls.Add(this.cmbInvestor);
            this.txLayoutControl1.Controls.Add(this.txtOrderDate);
            this.txLayoutControl1.Controls.Add(this.txtScript);
            this.txLayoutControl1.Controls.Add(this.txtOrderType);
            this.txLayoutControl1.Controls.Add(this.txtExchange);
            this.txLayoutControl1.Controls.Add(this.txtStrategy);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(599, 299);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // btnCancel
            // 
            this.btnCancel.EnableAutoFocus = true;
            this.btnCancel.Location = new System.Drawing.Point(511, 272);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(83, 22);
            this.btnCancel.StyleController = this.txLayoutControl1;
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "C&ancel\r\n";
            // 
            // btnConfirm
            // 
            this.btnConfirm.EnableAutoFocus = true;
            this.btnConfirm.Location = new System.Drawing.Point(416, 272);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(91, 22);
            this.btnConfirm.StyleController = this.txLayoutControl1;
            this.btnConfirm.TabIndex = 7;
            this.btnConfirm.Text = "&Confirm";
            // 
            // grdOrders
            // 
            this.grdOrders.Location = new System.Drawing.Point(5, 119);
            this.grdOrders.MainView = this.grdViewOrders;
            this.grdOrders.Name = "grdOrders";
            this.grdOrders.Size = new System.Drawing.Size(589, 126);
            this.grdOrders.TabIndex = 6;
            this.grdOrders.TabStop = false;
            this.grdOrders.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdViewOrders});
            // 
            // grdViewOrders
            // 
            this.grdViewOrders.GridControl = this.grdOrders;
            this.grdViewOrders.Name = "grdViewOrders";
            // 
            // cmbInvestor
            // 
            this.cmbInvestor.AllowNewInvestor = false;
            this.cmbInvestor.EnableAutoFocus = true;
            this.cmbInvestor.Location = new System.Drawing.Point(232, 50);
            this.cmbInvestor.Name = "cmbInvestor";
            this.cmbInvestor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbInvestor.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbInvestor.Properties.NullText = "";
            this.cmbInvestor.Size = new System.Drawing.Size(365, 20);
            this.cmbInvestor.StyleController = this.txLayoutControl1;
            this.cmbInvestor.TabIndex = 5;
            // 
            // txtOrderDate
            // 
            this.txtOrderDate.EnableAutoFocus = true;
            this.txtOrderDate.Location = new System.Drawing.Point(61, 50);
            this.txtOrderDate.Name = "txtOrderDate";
            this.txtOrderDate.Properties.ReadOnly = true;
            this.txtOrderDate.Size = new System.Drawing.Size(108, 20);
            this.txtOrderDate.StyleController = this.txLayoutControl1;
            this.txtOrderDate.TabIndex = 4;
            this.txtOrderDate.TabStop = false;
            // 
            // txtScript
            // 
            this.txtScript.EnableAutoFocus = true;
            this.txtScript.Location = new System.Drawing.Point(232, 26);
            this.txtScript.Name = "txtScript";
            this.txtScript.Properties.ReadOnly = true;
            this.txtScript.Size = new System.Drawing.Size(365, 20);
            this.txtScript.StyleController = this.txLayoutControl1;
            this.txtScript.TabIndex = 3;
            this.txtScript.TabStop = false;
            // 
            // txtOrderType
            // 
            this.txtOrderType.EnableAutoFocus = true;
            this.txtOrderType.Location = new System.Drawing.Point(61, 26);
            this.txtOrderType.Name = "txtOrderType";
            this.txtOrderType.Properties.ReadOnly = true;
            this.txtOrderType.Size = new System.Drawing.Size(108, 20);
            this.txtOrderType.StyleController = this.txLayoutControl1;
            this.txtOrderType.TabIndex = 2;
            this.txtOrderType.TabStop = false;
            // 
            // txtExchange
            // 
            this.txtExchange.EnableAutoFocus = true;
            this.txtExchange.Location = new System.Drawing.Point(61, 2);
            this.txtExchange.Name = "txtExchange";
            this.txtExchange.Properties.ReadOnly = true;
            this.txtExchange.Size = new System.Drawing.Size(108, 20);
            this.txtExchange.StyleController = this.txLayoutControl1;
            this.txtExchange.TabIndex = 0;
            this.txtExchange.TabStop = false;
            // 
            // txtStrategy
            // 
            this.txtStrategy.EnableAutoFocus = true;
            this.txtStrategy.Location = new System.Drawing.Point(232, 2);
            this.txtStrategy.Name = "txtStrategy";
            this.txtStrategy.Properties.ReadOnly = true;
            this.txtStrategy.Size = new System.Drawing.Size(365, 20);
            this.txtStrategy.StyleController = this.txLayoutControl1;
            this.txtStrategy.TabIndex = 1;
            this.txtStrategy.TabStop = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem2,
            this.layoutControlGroup2,
            this.layInvestorName});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(599, 299);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.txtStrategy;
            this.layoutControlItem1.CustomizationFormText = "Strategy";
            this.layoutControlItem1.Location = new System.Drawing.Point(171, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(428, 24);
            this.layoutControlItem1.Text = "Strategy";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(55, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.txtOrderType;
            this.layoutControlItem3.CustomizationFormText = "Order Type\r\n";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(171, 24);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(171, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(171, 24);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Order Type\r\n";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(55, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.txtScript;
            this.layoutControlItem4.CustomizationFormText = "Underlying";
            this.layoutControlItem4.Location = new System.Drawing.Point(171, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(428, 24);
            this.layoutControlItem4.Text = "Underlying";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(55, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.txtOrderDate;
            this.layoutControlItem5.CustomizationFormText = "Order Date\r\n";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(171, 24);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(171, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(171, 24);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "Order Date\r\n";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(55, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.cmbInvestor;
            this.layoutControlItem6.CustomizationFormText = "Client ID\r\n";
            this.layoutControlItem6.Location = new System.Drawing.Point(171, 48);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(428, 24);
            this.layoutControlItem6.Text = "Client ID\r\n";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(55, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.txtExchange;
            this.layoutControlItem2.CustomizationFormText = "Exchange\r\n";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(171, 24);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(171, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(171, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Exchange\r\n";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(55, 13);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AppearanceGroup.Options.UseTextOptions = true;
            this.layoutControlGroup2.AppearanceGroup.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutControlGroup2.CustomizationFormText = "Order Details";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.emptySpaceItem1,
            this.layNetValue});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 95);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(599, 204);
            this.layoutControlGroup2.Text = "Order Details";
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.grdOrders;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(593, 130);
            this.layoutControlItem8.Text = "layoutControlItem8";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextToControlDistance = 0;
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.btnConfirm;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(411, 153);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(95, 26);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(95, 26);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(95, 26);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "layoutControlItem9";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextToControlDistance = 0;
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.btnCancel;
            this.layoutControlItem10.CustomizationFormText = "layoutControlItem10";
            this.layoutControlItem10.Location = new System.Drawing.Point(506, 153);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(87, 26);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(87, 26);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(87, 26);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.Text = "layoutControlItem10";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextToControlDistance = 0;
            this.layoutControlItem10.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 153);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(411, 26);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layNetValue
            // 
            this.layNetValue.AllowHotTrack = false;
            this.layNetValue.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layNetValue.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layNetValue.CustomizationFormText = "Net Value :";
            this.layNetValue.Location = new System.Drawing.Point(0, 130);
            this.layNetValue.MaxSize = new System.Drawing.Size(0, 23);
            this.layNetValue.MinSize = new System.Drawing.Size(10, 23);
            this.layNetValue.Name = "layNetValue";
            this.layNetValue.Size = new System.Drawing.Size(593, 23);
            this.layNetValue.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layNetValue.Text = "Net Value :";
            this.layNetValue.TextSize = new System.Drawing.Size(55, 0);
            this.layNetValue.TextVisible = true;
            // 
            // layInvestorName
            // 
            this.layInvestorName.AllowHotTrack = false;
            this.layInvestorName.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layInvestorName.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layInvestorName.CustomizationFormText = "Investor Name :";
            this.layInvestorName.Location = new System.Drawing.Point(0, 72);
            this.layInvestorName.MaxSize = new System.Drawing.Size(0, 23);
            this.layInvestorName.MinSize = new System.Drawing.Size(10, 23);
            this.layInvestorName.Name = "layInvestorName";
            this.layInvestorName.Size = new System.Drawing.Size(599, 23);
            this.layInvestorName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layInvestorName.Text = "Investor Name :";
            this.layInvestorName.TextSize = new System.Drawing.Size(55, 0);
            this.layInvestorName.TextVisible = true;
            // 
            // OrderPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "OrderPreview";
            this.Size = new System.Drawing.Size(599, 299);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScript.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExchange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStrategy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layNetValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layInvestorName)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private FenbeNor.Strategy.BaseControls.TxInvestorCombo cmbInvestor;
        private FenbeNor.Strategy.BaseControls.TxTextEdit txtOrderDate;
        private FenbeNor.Strategy.BaseControls.TxTextEdit txtScript;
        private FenbeNor.Strategy.BaseControls.TxTextEdit txtOrderType;
        private FenbeNor.Strategy.BaseControls.TxTextEdit txtExchange;
        private FenbeNor.Strategy.BaseControls.TxTextEdit txtStrategy;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private FenbeNor.BaseControls.Controls.TxXtraGrid grdOrders;
        private DevExpress.XtraGrid.Views.Grid.GridView grdViewOrders;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private FenbeNor.BaseControls.Controls.CommandButton btnCancel;
        private FenbeNor.BaseControls.Controls.CommandButton btnConfirm;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem layNetValue;
        private DevExpress.XtraLayout.EmptySpaceItem layInvestorName;
    }
}
