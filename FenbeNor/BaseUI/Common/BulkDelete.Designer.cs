namespace FenbeNor.BaseUI.Common
{
    partial class BulkDelete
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
            // Calling this method releases all the child controls as well
            CacheManager.CacheManager.DisposeAllChilds(this);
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
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.chkAll_Investors = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.cmbSettlementType = new FenbeNor.BaseControls.Controls.SettlementType(this.components);
            this.cmbScript = new FenbeNor.BaseControls.Controls.ScriptCombo();
            this.scriptCombo1View = new FenbeNor.BaseControls.Controls.TxGridControl();
            this.cmbBoard = new FenbeNor.BaseControls.Controls.BoardCombo(this.components);
            this.cmdCancel = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmdDelete = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmbOrderType = new FenbeNor.BaseControls.Controls.TxLookUpEdit(this.components);
            this.chkAllSymbols = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.cmbSegment = new FenbeNor.BaseControls.Controls.SegmentCombo(this.components);
            this.cmbProduct = new FenbeNor.BaseControls.Controls.TxQueryBookProduct(this.components);
            this.cmbExchange = new FenbeNor.BaseControls.Controls.ExchangeCombo(this.components);
            this.cmbInvestor = new FenbeNor.BaseControls.Controls.InvestorCombo(this.components);
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layInvestor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layExchange = new DevExpress.XtraLayout.LayoutControlItem();
            this.layProduct = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySegment = new DevExpress.XtraLayout.LayoutControlItem();
            this.layOrderType = new DevExpress.XtraLayout.LayoutControlItem();
            this.layDelete = new DevExpress.XtraLayout.LayoutControlItem();
            this.layCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layBoard = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySymbol = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySettlement = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAll_Investors.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScript.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scriptCombo1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOrderType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllSymbols.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layInvestor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExchange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySegment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOrderType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBoard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySymbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSettlementType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySettlement)).BeginInit();
            this.SuspendLayout();
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.cmbSettlementType);
            this.txLayoutControl1.Controls.Add(this.chkAll_Investors);
            this.txLayoutControl1.Controls.Add(this.cmbScript);
            this.txLayoutControl1.Controls.Add(this.cmbBoard);
            this.txLayoutControl1.Controls.Add(this.cmdCancel);
            this.txLayoutControl1.Controls.Add(this.cmdDelete);
            this.txLayoutControl1.Controls.Add(this.cmbOrderType);
            this.txLayoutControl1.Controls.Add(this.chkAllSymbols);
            this.txLayoutControl1.Controls.Add(this.cmbSegment);
            this.txLayoutControl1.Controls.Add(this.cmbProduct);
            this.txLayoutControl1.Controls.Add(this.cmbExchange);
            this.txLayoutControl1.Controls.Add(this.cmbInvestor);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(701, 367, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(584, 234);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // chkAll_Investors
            // 
            this.chkAll_Investors.EnableAutoFocus = true;
            this.chkAll_Investors.Location = new System.Drawing.Point(400, 94);
            this.chkAll_Investors.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkAll_Investors.Name = "chkAll_Investors";
            this.chkAll_Investors.Properties.Caption = "";
            this.chkAll_Investors.Size = new System.Drawing.Size(44, 19);
            this.chkAll_Investors.StyleController = this.txLayoutControl1;
            this.chkAll_Investors.TabIndex = 10;
            this.chkAll_Investors.CheckedChanged += new System.EventHandler(this.chkAll_Investors_CheckedChanged);
            // 
            // cmbSettlementType
            // 
            this.cmbSettlementType.EnableAutoFocus = true;
            this.cmbSettlementType.Location = new System.Drawing.Point(88, 94);
            this.cmbSettlementType.Name = "cmbSettlementType";
            this.cmbSettlementType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSettlementType.Properties.NullText = "";
            this.cmbSettlementType.Size = new System.Drawing.Size(214, 26);
            this.cmbSettlementType.StyleController = this.txLayoutControl1;
            this.cmbSettlementType.TabIndex = 11;
            // 
            // cmbScript
            // 
            this.cmbScript.EnableAutoFocus = true;
            this.cmbScript.Exchange = null;
            this.cmbScript.Location = new System.Drawing.Point(88, 124);
            this.cmbScript.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmbScript.Name = "cmbScript";
            this.cmbScript.Properties.AutoComplete = false;
            this.cmbScript.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbScript.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbScript.Properties.NullText = "";
            this.cmbScript.Properties.PopupFormSize = new System.Drawing.Size(491, 20);
            this.cmbScript.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbScript.Properties.View = this.scriptCombo1View;
            this.cmbScript.Size = new System.Drawing.Size(492, 26);
            this.cmbScript.StyleController = this.txLayoutControl1;
            this.cmbScript.TabIndex = 6;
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
            // cmbBoard
            // 
            this.cmbBoard.EnableAutoFocus = true;
            this.cmbBoard.Location = new System.Drawing.Point(88, 64);
            this.cmbBoard.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmbBoard.Name = "cmbBoard";
            this.cmbBoard.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBoard.Properties.NullText = "";
            this.cmbBoard.Size = new System.Drawing.Size(213, 26);
            this.cmbBoard.StyleController = this.txLayoutControl1;
            this.cmbBoard.TabIndex = 7;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(507, 154);
            this.cmdCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(73, 22);
            this.cmdCancel.StyleController = this.txLayoutControl1;
            this.cmdCancel.TabIndex = 9;
            this.cmdCancel.Text = "&Cancel";
            // 
            // cmdDelete
            // 
            this.cmdDelete.Location = new System.Drawing.Point(425, 154);
            this.cmdDelete.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(78, 22);
            this.cmdDelete.StyleController = this.txLayoutControl1;
            this.cmdDelete.TabIndex = 8;
            this.cmdDelete.Text = "&Delete";
            // 
            // cmbOrderType
            // 
            this.cmbOrderType.AllowNew = false;
            this.cmbOrderType.EnableAutoFocus = true;
            this.cmbOrderType.Location = new System.Drawing.Point(389, 64);
            this.cmbOrderType.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmbOrderType.Name = "cmbOrderType";
            this.cmbOrderType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbOrderType.Properties.NullText = "";
            this.cmbOrderType.Size = new System.Drawing.Size(191, 26);
            this.cmbOrderType.StyleController = this.txLayoutControl1;
            this.cmbOrderType.TabIndex = 4;
            // 
            // chkAllSymbols
            // 
            this.chkAllSymbols.EnableAutoFocus = true;
            this.chkAllSymbols.EnterMoveNextControl = true;
            this.chkAllSymbols.Location = new System.Drawing.Point(448, 94);
            this.chkAllSymbols.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkAllSymbols.Name = "chkAllSymbols";
            this.chkAllSymbols.Properties.Caption = "&All Symbols";
            this.chkAllSymbols.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkAllSymbols.Size = new System.Drawing.Size(132, 24);
            this.chkAllSymbols.StyleController = this.txLayoutControl1;
            this.chkAllSymbols.TabIndex = 5;
            // 
            // cmbSegment
            // 
            this.cmbSegment.EnableAutoFocus = true;
            this.cmbSegment.Location = new System.Drawing.Point(389, 34);
            this.cmbSegment.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmbSegment.Name = "cmbSegment";
            this.cmbSegment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSegment.Properties.NullText = "";
            this.cmbSegment.Size = new System.Drawing.Size(191, 26);
            this.cmbSegment.StyleController = this.txLayoutControl1;
            this.cmbSegment.TabIndex = 3;
            // 
            // cmbProduct
            // 
            this.cmbProduct.EnableAutoFocus = true;
            this.cmbProduct.Location = new System.Drawing.Point(88, 34);
            this.cmbProduct.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmbProduct.Name = "cmbProduct";
            this.cmbProduct.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbProduct.Properties.NullText = "";
            this.cmbProduct.Size = new System.Drawing.Size(213, 26);
            this.cmbProduct.StyleController = this.txLayoutControl1;
            this.cmbProduct.TabIndex = 2;
            // 
            // cmbExchange
            // 
            this.cmbExchange.EnableAutoFocus = true;
            this.cmbExchange.Location = new System.Drawing.Point(389, 4);
            this.cmbExchange.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbExchange.Properties.NullText = "";
            this.cmbExchange.Size = new System.Drawing.Size(191, 26);
            this.cmbExchange.StyleController = this.txLayoutControl1;
            this.cmbExchange.TabIndex = 1;
            this.cmbExchange.EditValueChanged += new System.EventHandler(this.cmbExchange_EditValueChanged);
            // 
            // cmbInvestor
            // 
            this.cmbInvestor.ActionObject = null;
            this.cmbInvestor.AllowNewInvestor = false;
            this.cmbInvestor.EnableAutoFocus = true;
            this.cmbInvestor.Location = new System.Drawing.Point(88, 4);
            this.cmbInvestor.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmbInvestor.Name = "cmbInvestor";
            this.cmbInvestor.Properties.AutoComplete = false;
            this.cmbInvestor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbInvestor.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbInvestor.Properties.NullText = "";
            this.cmbInvestor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbInvestor.Size = new System.Drawing.Size(213, 26);
            this.cmbInvestor.StyleController = this.txLayoutControl1;
            this.cmbInvestor.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layInvestor,
            this.layExchange,
            this.layProduct,
            this.laySegment,
            this.layOrderType,
            this.layDelete,
            this.layCancel,
            this.emptySpaceItem2,
            this.layBoard,
            this.layoutControlItem1,
            this.laySymbol,
            this.layoutControlItem2,
            this.laySettlement});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(584, 234);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layInvestor
            // 
            this.layInvestor.Control = this.cmbInvestor;
            this.layInvestor.CustomizationFormText = "Investor ID";
            this.layInvestor.Location = new System.Drawing.Point(0, 0);
            this.layInvestor.Name = "layInvestor";
            this.layInvestor.Size = new System.Drawing.Size(301, 30);
            this.layInvestor.Text = "Investor ID";
            this.layInvestor.TextSize = new System.Drawing.Size(81, 19);
            // 
            // layExchange
            // 
            this.layExchange.Control = this.cmbExchange;
            this.layExchange.CustomizationFormText = "Exchnage";
            this.layExchange.Location = new System.Drawing.Point(301, 0);
            this.layExchange.Name = "layExchange";
            this.layExchange.Size = new System.Drawing.Size(279, 30);
            this.layExchange.Text = "Exchange";
            this.layExchange.TextSize = new System.Drawing.Size(81, 19);
            // 
            // layProduct
            // 
            this.layProduct.Control = this.cmbProduct;
            this.layProduct.CustomizationFormText = "Product";
            this.layProduct.Location = new System.Drawing.Point(0, 30);
            this.layProduct.Name = "layProduct";
            this.layProduct.Size = new System.Drawing.Size(301, 30);
            this.layProduct.Text = "Product";
            this.layProduct.TextSize = new System.Drawing.Size(81, 19);
            // 
            // laySegment
            // 
            this.laySegment.Control = this.cmbSegment;
            this.laySegment.CustomizationFormText = "Segment";
            this.laySegment.Location = new System.Drawing.Point(301, 30);
            this.laySegment.Name = "laySegment";
            this.laySegment.Size = new System.Drawing.Size(279, 30);
            this.laySegment.Text = "Segment";
            this.laySegment.TextSize = new System.Drawing.Size(81, 19);
            // 
            // layOrderType
            // 
            this.layOrderType.Control = this.cmbOrderType;
            this.layOrderType.CustomizationFormText = "Order Type";
            this.layOrderType.Location = new System.Drawing.Point(301, 60);
            this.layOrderType.Name = "layOrderType";
            this.layOrderType.Size = new System.Drawing.Size(279, 30);
            this.layOrderType.Text = "Order Type";
            this.layOrderType.TextSize = new System.Drawing.Size(81, 19);
            // 
            // layDelete
            // 
            this.layDelete.Control = this.cmdDelete;
            this.layDelete.CustomizationFormText = "layDelete";
            this.layDelete.Location = new System.Drawing.Point(421, 150);
            this.layDelete.MaxSize = new System.Drawing.Size(82, 26);
            this.layDelete.MinSize = new System.Drawing.Size(82, 26);
            this.layDelete.Name = "layDelete";
            this.layDelete.Size = new System.Drawing.Size(82, 80);
            this.layDelete.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layDelete.Text = "layDelete";
            this.layDelete.TextSize = new System.Drawing.Size(0, 0);
            this.layDelete.TextToControlDistance = 0;
            this.layDelete.TextVisible = false;
            // 
            // layCancel
            // 
            this.layCancel.Control = this.cmdCancel;
            this.layCancel.CustomizationFormText = "Cancel";
            this.layCancel.Location = new System.Drawing.Point(503, 150);
            this.layCancel.MaxSize = new System.Drawing.Size(77, 26);
            this.layCancel.MinSize = new System.Drawing.Size(77, 26);
            this.layCancel.Name = "layCancel";
            this.layCancel.Size = new System.Drawing.Size(77, 80);
            this.layCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layCancel.Text = "Cancel";
            this.layCancel.TextSize = new System.Drawing.Size(0, 0);
            this.layCancel.TextToControlDistance = 0;
            this.layCancel.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 150);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(421, 80);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layBoard
            // 
            this.layBoard.Control = this.cmbBoard;
            this.layBoard.CustomizationFormText = "Board";
            this.layBoard.Location = new System.Drawing.Point(0, 60);
            this.layBoard.Name = "layBoard";
            this.layBoard.Size = new System.Drawing.Size(301, 30);
            this.layBoard.Text = "Board";
            this.layBoard.TextSize = new System.Drawing.Size(81, 19);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.chkAllSymbols;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(444, 90);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(136, 30);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // laySymbol
            // 
            this.laySymbol.Control = this.cmbScript;
            this.laySymbol.CustomizationFormText = "layoutControlItem2";
            this.laySymbol.Location = new System.Drawing.Point(0, 120);
            this.laySymbol.Name = "laySymbol";
            this.laySymbol.Size = new System.Drawing.Size(580, 30);
            this.laySymbol.Text = "Symbol";
            this.laySymbol.TextSize = new System.Drawing.Size(81, 19);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.chkAll_Investors;
            this.layoutControlItem2.CustomizationFormText = "All Investors";
            this.layoutControlItem2.Location = new System.Drawing.Point(302, 90);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(142, 30);
            this.layoutControlItem2.Text = "All Investors";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(89, 19);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // laySettlement
            // 
            this.laySettlement.Control = this.cmbSettlementType;
            this.laySettlement.CustomizationFormText = "Settlement";
            this.laySettlement.Location = new System.Drawing.Point(0, 90);
            this.laySettlement.Name = "laySettlement";
            this.laySettlement.Size = new System.Drawing.Size(302, 30);
            this.laySettlement.Text = "Settlement";
            this.laySettlement.TextSize = new System.Drawing.Size(81, 19);
            // 
            // BulkDelete
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "BulkDelete";
            this.Size = new System.Drawing.Size(584, 234);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkAll_Investors.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScript.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scriptCombo1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOrderType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllSymbols.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layInvestor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExchange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySegment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOrderType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBoard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySymbol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSettlementType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySettlement)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private BaseControls.Controls.InvestorCombo cmbInvestor;
        private DevExpress.XtraLayout.LayoutControlItem layInvestor;
        private BaseControls.Controls.ExchangeCombo cmbExchange;
        private DevExpress.XtraLayout.LayoutControlItem layExchange;
        private BaseControls.Controls.TxQueryBookProduct cmbProduct;
        private DevExpress.XtraLayout.LayoutControlItem layProduct;
        private BaseControls.Controls.SegmentCombo cmbSegment;
        private DevExpress.XtraLayout.LayoutControlItem laySegment;
        private BaseControls.Controls.TxLookUpEdit cmbOrderType;
        private DevExpress.XtraLayout.LayoutControlItem layOrderType;
        private FenbeNor.BaseControls.Controls.CommandButton cmdCancel;
        private FenbeNor.BaseControls.Controls.CommandButton cmdDelete;
        private DevExpress.XtraLayout.LayoutControlItem layDelete;
        private DevExpress.XtraLayout.LayoutControlItem layCancel;
        private FenbeNor.BaseControls.Controls.BoardCombo cmbBoard;
        private DevExpress.XtraLayout.LayoutControlItem layBoard;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private BaseControls.Controls.CheckBox chkAllSymbols;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private BaseControls.Controls.ScriptCombo cmbScript;
        private DevExpress.XtraLayout.LayoutControlItem laySymbol;
        private BaseControls.Controls.CheckBox chkAll_Investors;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private BaseControls.Controls.SettlementType cmbSettlementType;
        private DevExpress.XtraLayout.LayoutControlItem laySettlement;
        private BaseControls.Controls.TxGridControl scriptCombo1View;
    }
}
