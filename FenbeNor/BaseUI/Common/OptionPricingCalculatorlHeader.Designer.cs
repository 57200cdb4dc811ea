namespace FenbeNor.BaseUI.Common
{
    partial class OptionPricingCalculatorlHeader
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.cmbPrice = new FenbeNor.BaseControls.Controls.TxLookUpEdit(this.components);
            this.cmbType = new FenbeNor.BaseControls.Controls.TxLookUpEdit(this.components);
            this.cmbSymbol = new FenbeNor.BaseControls.Controls.ScriptCombo();
            this.cmbExpiryDate = new FenbeNor.BaseControls.Controls.TxLookUpEdit(this.components);
            this.cmbProduct = new FenbeNor.BaseControls.Controls.ProductCombo(this.components);
            this.cmbExchange = new FenbeNor.BaseControls.Controls.ExchangeCombo(this.components);
            this.cmdRefresh = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.layType = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layExchange = new DevExpress.XtraLayout.LayoutControlItem();
            this.layProduct = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySymbol = new DevExpress.XtraLayout.LayoutControlItem();
            this.layExpiryDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layStrikePrice = new DevExpress.XtraLayout.LayoutControlItem();
            this.layRefresh = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.scriptCombo1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSymbol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExpiryDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExchange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySymbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExpiryDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layStrikePrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layRefresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scriptCombo1View)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.cmbPrice);
            this.txLayoutControl1.Controls.Add(this.cmbType);
            this.txLayoutControl1.Controls.Add(this.cmbSymbol);
            this.txLayoutControl1.Controls.Add(this.cmbExpiryDate);
            this.txLayoutControl1.Controls.Add(this.cmbProduct);
            this.txLayoutControl1.Controls.Add(this.cmbExchange);
            this.txLayoutControl1.Controls.Add(this.cmdRefresh);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layType});
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(519, 164, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(379, 95);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // cmbPrice
            // 
            this.cmbPrice.AllowNew = false;
            this.cmbPrice.EnableAutoFocus = true;
            this.cmbPrice.Location = new System.Drawing.Point(99, 60);
            this.cmbPrice.Name = "cmbPrice";
            this.cmbPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPrice.Properties.NullText = "";
            this.cmbPrice.Size = new System.Drawing.Size(91, 20);
            this.cmbPrice.StyleController = this.txLayoutControl1;
            this.cmbPrice.TabIndex = 4;
            // 
            // cmbType
            // 
            this.cmbType.AllowNew = false;
            this.cmbType.EnableAutoFocus = true;
            this.cmbType.Location = new System.Drawing.Point(385, 28);
            this.cmbType.Name = "cmbType";
            this.cmbType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbType.Properties.NullText = "";
            this.cmbType.Size = new System.Drawing.Size(32, 20);
            this.cmbType.StyleController = this.txLayoutControl1;
            this.cmbType.TabIndex = 8;
            // 
            // cmbSymbol
            // 
            this.cmbSymbol.EnableAutoFocus = true;
            this.cmbSymbol.Exchange = null;
            this.cmbSymbol.Location = new System.Drawing.Point(194, 20);
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Properties.AutoComplete = false;
            this.cmbSymbol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSymbol.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbSymbol.Properties.NullText = "";
            this.cmbSymbol.Properties.PopupFormSize = new System.Drawing.Size(180, 20);
            this.cmbSymbol.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbSymbol.Size = new System.Drawing.Size(181, 20);
            this.cmbSymbol.StyleController = this.txLayoutControl1;
            this.cmbSymbol.TabIndex = 2;
            // 
            // cmbExpiryDate
            // 
            this.cmbExpiryDate.AllowNew = false;
            this.cmbExpiryDate.EnableAutoFocus = true;
            this.cmbExpiryDate.Location = new System.Drawing.Point(4, 60);
            this.cmbExpiryDate.Name = "cmbExpiryDate";
            this.cmbExpiryDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbExpiryDate.Properties.NullText = "";
            this.cmbExpiryDate.Size = new System.Drawing.Size(91, 20);
            this.cmbExpiryDate.StyleController = this.txLayoutControl1;
            this.cmbExpiryDate.TabIndex = 3;
            // 
            // cmbProduct
            // 
            this.cmbProduct.EnableAutoFocus = true;
            this.cmbProduct.Location = new System.Drawing.Point(99, 20);
            this.cmbProduct.Name = "cmbProduct";
            this.cmbProduct.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbProduct.Properties.NullText = "";
            this.cmbProduct.Size = new System.Drawing.Size(91, 20);
            this.cmbProduct.StyleController = this.txLayoutControl1;
            this.cmbProduct.TabIndex = 1;
            // 
            // cmbExchange
            // 
            this.cmbExchange.EnableAutoFocus = true;
            this.cmbExchange.Location = new System.Drawing.Point(4, 20);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbExchange.Properties.NullText = "";
            this.cmbExchange.Size = new System.Drawing.Size(91, 20);
            this.cmbExchange.StyleController = this.txLayoutControl1;
            this.cmbExchange.TabIndex = 0;
            // 
            // cmdRefresh
            // 
            this.cmdRefresh.Image = global::FenbeNor.BaseUI.Properties.Resources.refresh;
            this.cmdRefresh.Location = new System.Drawing.Point(194, 58);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Size = new System.Drawing.Size(26, 22);
            this.cmdRefresh.StyleController = this.txLayoutControl1;
            this.cmdRefresh.TabIndex = 6;
            // 
            // layType
            // 
            this.layType.Control = this.cmbType;
            this.layType.CustomizationFormText = "Type";
            this.layType.Location = new System.Drawing.Point(454, 0);
            this.layType.Name = "layType";
            this.layType.Size = new System.Drawing.Size(60, 46);
            this.layType.Text = "Type";
            this.layType.TextLocation = DevExpress.Utils.Locations.Top;
            this.layType.TextSize = new System.Drawing.Size(50, 20);
            this.layType.TextToControlDistance = 5;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layExchange,
            this.layProduct,
            this.laySymbol,
            this.layExpiryDate,
            this.layStrikePrice,
            this.layRefresh,
            this.emptySpaceItem1,
            this.emptySpaceItem3,
            this.emptySpaceItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(379, 95);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layExchange
            // 
            this.layExchange.Control = this.cmbExchange;
            this.layExchange.CustomizationFormText = "Exchange";
            this.layExchange.Location = new System.Drawing.Point(0, 0);
            this.layExchange.Name = "layExchange";
            this.layExchange.Size = new System.Drawing.Size(95, 40);
            this.layExchange.Text = "Exchange";
            this.layExchange.TextLocation = DevExpress.Utils.Locations.Top;
            this.layExchange.TextSize = new System.Drawing.Size(56, 13);
            // 
            // layProduct
            // 
            this.layProduct.Control = this.cmbProduct;
            this.layProduct.CustomizationFormText = "Product";
            this.layProduct.Location = new System.Drawing.Point(95, 0);
            this.layProduct.Name = "layProduct";
            this.layProduct.Size = new System.Drawing.Size(95, 40);
            this.layProduct.Text = "Product";
            this.layProduct.TextLocation = DevExpress.Utils.Locations.Top;
            this.layProduct.TextSize = new System.Drawing.Size(56, 13);
            // 
            // laySymbol
            // 
            this.laySymbol.Control = this.cmbSymbol;
            this.laySymbol.CustomizationFormText = "Symbol";
            this.laySymbol.Location = new System.Drawing.Point(190, 0);
            this.laySymbol.Name = "laySymbol";
            this.laySymbol.Size = new System.Drawing.Size(185, 40);
            this.laySymbol.Text = "Symbol";
            this.laySymbol.TextLocation = DevExpress.Utils.Locations.Top;
            this.laySymbol.TextSize = new System.Drawing.Size(56, 13);
            // 
            // layExpiryDate
            // 
            this.layExpiryDate.Control = this.cmbExpiryDate;
            this.layExpiryDate.CustomizationFormText = "Expiry Date";
            this.layExpiryDate.Location = new System.Drawing.Point(0, 40);
            this.layExpiryDate.Name = "layExpiryDate";
            this.layExpiryDate.Size = new System.Drawing.Size(95, 40);
            this.layExpiryDate.Text = "Expiry Date";
            this.layExpiryDate.TextLocation = DevExpress.Utils.Locations.Top;
            this.layExpiryDate.TextSize = new System.Drawing.Size(56, 13);
            // 
            // layStrikePrice
            // 
            this.layStrikePrice.Control = this.cmbPrice;
            this.layStrikePrice.CustomizationFormText = "Strike Price";
            this.layStrikePrice.Location = new System.Drawing.Point(95, 40);
            this.layStrikePrice.Name = "layStrikePrice";
            this.layStrikePrice.Size = new System.Drawing.Size(95, 40);
            this.layStrikePrice.Text = "Strike Price";
            this.layStrikePrice.TextLocation = DevExpress.Utils.Locations.Top;
            this.layStrikePrice.TextSize = new System.Drawing.Size(56, 13);
            // 
            // layRefresh
            // 
            this.layRefresh.Control = this.cmdRefresh;
            this.layRefresh.CustomizationFormText = "layoutControlItem1";
            this.layRefresh.Location = new System.Drawing.Point(190, 54);
            this.layRefresh.MaxSize = new System.Drawing.Size(30, 26);
            this.layRefresh.MinSize = new System.Drawing.Size(30, 26);
            this.layRefresh.Name = "layRefresh";
            this.layRefresh.Size = new System.Drawing.Size(30, 26);
            this.layRefresh.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layRefresh.Text = "layRefresh";
            this.layRefresh.TextSize = new System.Drawing.Size(0, 0);
            this.layRefresh.TextToControlDistance = 0;
            this.layRefresh.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(190, 40);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(30, 14);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(220, 40);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(155, 40);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 80);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(375, 11);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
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
            // OptionPricingCalculatorlHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "OptionPricingCalculatorlHeader";
            this.Size = new System.Drawing.Size(379, 95);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSymbol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExpiryDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExchange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySymbol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExpiryDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layStrikePrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layRefresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scriptCombo1View)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private FenbeNor.BaseControls.Controls.ProductCombo cmbProduct;
        private FenbeNor.BaseControls.Controls.ExchangeCombo cmbExchange;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layExchange;
        private DevExpress.XtraLayout.LayoutControlItem layProduct;
        private DevExpress.XtraGrid.Views.Grid.GridView scriptCombo1View;
        private FenbeNor.BaseControls.Controls.TxLookUpEdit cmbExpiryDate;
        private DevExpress.XtraLayout.LayoutControlItem layExpiryDate;
        private FenbeNor.BaseControls.Controls.ScriptCombo cmbSymbol;
        private DevExpress.XtraLayout.LayoutControlItem laySymbol;
        private FenbeNor.BaseControls.Controls.TxLookUpEdit cmbType;
        private DevExpress.XtraLayout.LayoutControlItem layType;
        private FenbeNor.BaseControls.Controls.CommandButton cmdRefresh;
        private DevExpress.XtraLayout.LayoutControlItem layRefresh;
        private FenbeNor.BaseControls.Controls.TxLookUpEdit cmbPrice;
        private DevExpress.XtraLayout.LayoutControlItem layStrikePrice;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    }
}
