namespace FenbeNor.BaseUI.Common
{
    partial class BasketOrder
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BasketOrder));
            Dapfor.Net.Ui.Header header1 = new Dapfor.Net.Ui.Header();
            Dapfor.Net.Ui.Column column1 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column2 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column3 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column4 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column5 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column6 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column7 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column8 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column9 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column10 = new Dapfor.Net.Ui.Column();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.btnSubmit = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.btnCompute = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.btnLoad = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.txtSettlorID = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.barSaveFileMenuManager = new FenbeNor.BaseControls.Controls.TxBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mnuSaveALLBasketItems = new DevExpress.XtraBars.BarButtonItem();
            this.mnuSaveUnsubmittedBasketItems = new DevExpress.XtraBars.BarButtonItem();
            this.mnuSaveSubmittedBasketItems = new DevExpress.XtraBars.BarButtonItem();
            this.cmdExport = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmbBasketInvestor = new FenbeNor.BaseControls.Controls.InvestorCombo(this.components);
            this.txGridControl1 = new FenbeNor.BaseControls.Controls.TxGridControl();
            this.txBuySell = new FenbeNor.BaseControls.Controls.TxBuySellCombo();
            this.cmbFillType = new FenbeNor.BaseControls.Controls.TxBasketFillType();
            this.cmbBasketSegment = new FenbeNor.BaseControls.Controls.TxBasketSegment();
            this.cmbPriceType = new FenbeNor.BaseControls.Controls.TxBasketPriceType();
            this.txtAmount = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.btnCheckMargin = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.txtShortOfMargin = new FenbeNor.BaseControls.Controls.TxLabelNumericControl();
            this.txtRequiredMargin = new FenbeNor.BaseControls.Controls.TxLabelNumericControl();
            this.txtAvailableMargin = new FenbeNor.BaseControls.Controls.TxLabelNumericControl();
            this.grdOrders = new FenbeNor.BaseControls.Controls.TxGrid();
            this.btnAdd = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmbInvestorID = new FenbeNor.BaseControls.Controls.InvestorCombo(this.components);
            this.investorCombo1View = new FenbeNor.BaseControls.Controls.TxGridControl();
            this.cmbSegment = new FenbeNor.BaseControls.Controls.SegmentCombo(this.components);
            this.txtWeightage = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.cmbBuySell = new FenbeNor.BaseControls.Controls.TxBuySellCombo();
            this.cmbScript = new FenbeNor.BaseControls.Controls.ScriptCombo();
            this.scriptCombo1View = new FenbeNor.BaseControls.Controls.TxGridControl();
            this.cmbProduct = new FenbeNor.BaseControls.Controls.ProductCombo(this.components);
            this.cmbExchange = new FenbeNor.BaseControls.Controls.ExchangeCombo(this.components);
            this.btnSelectAll = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.dropDownButton1 = new DevExpress.XtraEditors.DropDownButton();
            this.mnuFileSaveOptions = new FenbeNor.BaseControls.Controls.TxPopupMenu(this.components);
            this.cmbBasketList = new FenbeNor.BaseControls.Controls.TxLookUpEdit(this.components);
            this.cmbBasketType = new FenbeNor.BaseControls.Controls.BasketTypes();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGroupOrderEntry = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layExchange = new DevExpress.XtraLayout.LayoutControlItem();
            this.layProduct = new DevExpress.XtraLayout.LayoutControlItem();
            this.layScript = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySide = new DevExpress.XtraLayout.LayoutControlItem();
            this.layWeightage = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySegment = new DevExpress.XtraLayout.LayoutControlItem();
            this.layInvestorID = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layBasketType = new DevExpress.XtraLayout.LayoutControlItem();
            this.layBaskets = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layMarginSummary = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layAvailableMargin = new DevExpress.XtraLayout.LayoutControlItem();
            this.layRequiredMargin = new DevExpress.XtraLayout.LayoutControlItem();
            this.layShortOfMargin = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layAmount = new DevExpress.XtraLayout.LayoutControlItem();
            this.layExport = new DevExpress.XtraLayout.LayoutControlItem();
            this.layLoad = new DevExpress.XtraLayout.LayoutControlItem();
            this.layCompute = new DevExpress.XtraLayout.LayoutControlItem();
            this.layBuySell = new DevExpress.XtraLayout.LayoutControlItem();
            this.layBasketInvestor = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySettlorID = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySubmit = new DevExpress.XtraLayout.LayoutControlItem();
            this.layPriceType = new DevExpress.XtraLayout.LayoutControlItem();
            this.layBasketSegment = new DevExpress.XtraLayout.LayoutControlItem();
            this.layFillType = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem10 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lblMinStockLimit = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSettlorID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barSaveFileMenuManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBasketInvestor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txBuySell.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFillType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBasketSegment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPriceType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestorID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.investorCombo1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeightage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBuySell.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScript.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scriptCombo1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuFileSaveOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBasketList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBasketType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGroupOrderEntry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExchange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layScript)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySide)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layWeightage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySegment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layInvestorID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBasketType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBaskets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layMarginSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAvailableMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layRequiredMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layShortOfMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layLoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCompute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBuySell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBasketInvestor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySettlorID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySubmit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPriceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBasketSegment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layFillType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMinStockLimit)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.btnSubmit);
            this.txLayoutControl1.Controls.Add(this.btnCompute);
            this.txLayoutControl1.Controls.Add(this.btnLoad);
            this.txLayoutControl1.Controls.Add(this.txtSettlorID);
            this.txLayoutControl1.Controls.Add(this.cmdExport);
            this.txLayoutControl1.Controls.Add(this.cmbBasketInvestor);
            this.txLayoutControl1.Controls.Add(this.txBuySell);
            this.txLayoutControl1.Controls.Add(this.cmbFillType);
            this.txLayoutControl1.Controls.Add(this.cmbBasketSegment);
            this.txLayoutControl1.Controls.Add(this.cmbPriceType);
            this.txLayoutControl1.Controls.Add(this.txtAmount);
            this.txLayoutControl1.Controls.Add(this.btnCheckMargin);
            this.txLayoutControl1.Controls.Add(this.txtShortOfMargin);
            this.txLayoutControl1.Controls.Add(this.txtRequiredMargin);
            this.txLayoutControl1.Controls.Add(this.txtAvailableMargin);
            this.txLayoutControl1.Controls.Add(this.grdOrders);
            this.txLayoutControl1.Controls.Add(this.btnAdd);
            this.txLayoutControl1.Controls.Add(this.cmbInvestorID);
            this.txLayoutControl1.Controls.Add(this.cmbSegment);
            this.txLayoutControl1.Controls.Add(this.txtWeightage);
            this.txLayoutControl1.Controls.Add(this.cmbBuySell);
            this.txLayoutControl1.Controls.Add(this.cmbScript);
            this.txLayoutControl1.Controls.Add(this.cmbProduct);
            this.txLayoutControl1.Controls.Add(this.cmbExchange);
            this.txLayoutControl1.Controls.Add(this.btnSelectAll);
            this.txLayoutControl1.Controls.Add(this.dropDownButton1);
            this.txLayoutControl1.Controls.Add(this.cmbBasketList);
            this.txLayoutControl1.Controls.Add(this.cmbBasketType);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layGroupOrderEntry,
            this.layoutControlItem2});
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1186, 158, 272, 424);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(1000, 450);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(918, 38);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(80, 22);
            this.btnSubmit.StyleController = this.txLayoutControl1;
            this.btnSubmit.TabIndex = 12;
            this.btnSubmit.Text = "S&ubmit";
            // 
            // btnCompute
            // 
            this.btnCompute.Location = new System.Drawing.Point(516, 2);
            this.btnCompute.Name = "btnCompute";
            this.btnCompute.Size = new System.Drawing.Size(70, 22);
            this.btnCompute.StyleController = this.txLayoutControl1;
            this.btnCompute.TabIndex = 4;
            this.btnCompute.Text = "&Compute";
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(299, 2);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(70, 22);
            this.btnLoad.StyleController = this.txLayoutControl1;
            this.btnLoad.TabIndex = 2;
            this.btnLoad.Text = "&Load";
            // 
            // txtSettlorID
            // 
            this.txtSettlorID.EditValue = "";
            this.txtSettlorID.EnableAutoFocus = true;
            this.txtSettlorID.Location = new System.Drawing.Point(820, 38);
            this.txtSettlorID.MenuManager = this.barSaveFileMenuManager;
            this.txtSettlorID.Name = "txtSettlorID";
            this.txtSettlorID.Properties.Appearance.Options.UseTextOptions = true;
            this.txtSettlorID.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtSettlorID.Size = new System.Drawing.Size(94, 20);
            this.txtSettlorID.StyleController = this.txLayoutControl1;
            this.txtSettlorID.TabIndex = 11;
            // 
            // barSaveFileMenuManager
            // 
            this.barSaveFileMenuManager.DockControls.Add(this.barDockControlTop);
            this.barSaveFileMenuManager.DockControls.Add(this.barDockControlBottom);
            this.barSaveFileMenuManager.DockControls.Add(this.barDockControlLeft);
            this.barSaveFileMenuManager.DockControls.Add(this.barDockControlRight);
            this.barSaveFileMenuManager.Form = this;
            this.barSaveFileMenuManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mnuSaveALLBasketItems,
            this.mnuSaveUnsubmittedBasketItems,
            this.mnuSaveSubmittedBasketItems});
            this.barSaveFileMenuManager.MaxItemId = 3;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1000, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 450);
            this.barDockControlBottom.Size = new System.Drawing.Size(1000, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 450);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1000, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 450);
            // 
            // mnuSaveALLBasketItems
            // 
            this.mnuSaveALLBasketItems.Caption = "Save ALL Basket Items";
            this.mnuSaveALLBasketItems.Id = 0;
            this.mnuSaveALLBasketItems.Name = "mnuSaveALLBasketItems";
            // 
            // mnuSaveUnsubmittedBasketItems
            // 
            this.mnuSaveUnsubmittedBasketItems.Caption = "Save Unsubmitted Basket Items";
            this.mnuSaveUnsubmittedBasketItems.Id = 1;
            this.mnuSaveUnsubmittedBasketItems.Name = "mnuSaveUnsubmittedBasketItems";
            // 
            // mnuSaveSubmittedBasketItems
            // 
            this.mnuSaveSubmittedBasketItems.Caption = "Save Submitted Basket Items";
            this.mnuSaveSubmittedBasketItems.Id = 2;
            this.mnuSaveSubmittedBasketItems.Name = "mnuSaveSubmittedBasketItems";
            // 
            // cmdExport
            // 
            this.cmdExport.Image = global::FenbeNor.BaseUI.Properties.Resources.export;
            this.cmdExport.Location = new System.Drawing.Point(610, 2);
            this.cmdExport.MaximumSize = new System.Drawing.Size(20, 20);
            this.cmdExport.MinimumSize = new System.Drawing.Size(25, 20);
            this.cmdExport.Name = "cmdExport";
            this.cmdExport.Size = new System.Drawing.Size(25, 20);
            this.cmdExport.StyleController = this.txLayoutControl1;
            this.cmdExport.TabIndex = 5;
            // 
            // cmbBasketInvestor
            // 
            this.cmbBasketInvestor.ActionObject = null;
            this.cmbBasketInvestor.AllowNewInvestor = false;
            this.cmbBasketInvestor.EnableAutoFocus = true;
            this.cmbBasketInvestor.Location = new System.Drawing.Point(656, 38);
            this.cmbBasketInvestor.MenuManager = this.barSaveFileMenuManager;
            this.cmbBasketInvestor.Name = "cmbBasketInvestor";
            this.cmbBasketInvestor.Properties.AutoComplete = false;
            this.cmbBasketInvestor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBasketInvestor.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbBasketInvestor.Properties.NullText = "";
            this.cmbBasketInvestor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbBasketInvestor.Properties.View = this.txGridControl1;
            this.cmbBasketInvestor.Size = new System.Drawing.Size(109, 20);
            this.cmbBasketInvestor.StyleController = this.txLayoutControl1;
            this.cmbBasketInvestor.TabIndex = 10;
            // 
            // txGridControl1
            // 
            this.txGridControl1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.txGridControl1.Name = "txGridControl1";
            this.txGridControl1.OptionsFilter.AllowColumnMRUFilterList = false;
            this.txGridControl1.OptionsFilter.AllowFilterEditor = false;
            this.txGridControl1.OptionsFilter.AllowMRUFilterList = false;
            this.txGridControl1.OptionsMenu.EnableColumnMenu = false;
            this.txGridControl1.OptionsMenu.EnableFooterMenu = false;
            this.txGridControl1.OptionsMenu.EnableGroupPanelMenu = false;
            this.txGridControl1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.txGridControl1.OptionsView.ShowGroupPanel = false;
            // 
            // txBuySell
            // 
            this.txBuySell.EditValue = "BUY";
            this.txBuySell.EnableAutoFocus = true;
            this.txBuySell.Location = new System.Drawing.Point(67, 38);
            this.txBuySell.MenuManager = this.barSaveFileMenuManager;
            this.txBuySell.Name = "txBuySell";
            this.txBuySell.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.txBuySell.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txBuySell.Properties.DataSource = resources.GetObject("txBuySell.Properties.DataSource");
            this.txBuySell.Properties.DropDownRows = 2;
            this.txBuySell.Properties.NullText = "";
            this.txBuySell.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
            this.txBuySell.Properties.ShowFooter = false;
            this.txBuySell.Properties.ShowHeader = false;
            this.txBuySell.Size = new System.Drawing.Size(80, 20);
            this.txBuySell.StyleController = this.txLayoutControl1;
            this.txBuySell.TabIndex = 6;
            // 
            // cmbFillType
            // 
            this.cmbFillType.EnableAutoFocus = true;
            this.cmbFillType.Location = new System.Drawing.Point(492, 38);
            this.cmbFillType.MenuManager = this.barSaveFileMenuManager;
            this.cmbFillType.Name = "cmbFillType";
            this.cmbFillType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbFillType.Properties.NullText = "";
            this.cmbFillType.Size = new System.Drawing.Size(100, 20);
            this.cmbFillType.StyleController = this.txLayoutControl1;
            this.cmbFillType.TabIndex = 9;
            // 
            // cmbBasketSegment
            // 
            this.cmbBasketSegment.Location = new System.Drawing.Point(346, 38);
            this.cmbBasketSegment.MenuManager = this.barSaveFileMenuManager;
            this.cmbBasketSegment.Name = "cmbBasketSegment";
            this.cmbBasketSegment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBasketSegment.Properties.NullText = "";
            this.cmbBasketSegment.Size = new System.Drawing.Size(98, 20);
            this.cmbBasketSegment.StyleController = this.txLayoutControl1;
            this.cmbBasketSegment.TabIndex = 8;
            // 
            // cmbPriceType
            // 
            this.cmbPriceType.EnableAutoFocus = true;
            this.cmbPriceType.Location = new System.Drawing.Point(206, 38);
            this.cmbPriceType.MenuManager = this.barSaveFileMenuManager;
            this.cmbPriceType.Name = "cmbPriceType";
            this.cmbPriceType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPriceType.Properties.NullText = "";
            this.cmbPriceType.Size = new System.Drawing.Size(89, 20);
            this.cmbPriceType.StyleController = this.txLayoutControl1;
            this.cmbPriceType.TabIndex = 7;
            // 
            // txtAmount
            // 
            this.txtAmount.EditValue = "";
            this.txtAmount.EnableAutoFocus = true;
            this.txtAmount.Location = new System.Drawing.Point(425, 2);
            this.txtAmount.MenuManager = this.barSaveFileMenuManager;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtAmount.Size = new System.Drawing.Size(87, 20);
            this.txtAmount.StyleController = this.txLayoutControl1;
            this.txtAmount.TabIndex = 3;
            // 
            // btnCheckMargin
            // 
            this.btnCheckMargin.Location = new System.Drawing.Point(528, 425);
            this.btnCheckMargin.Name = "btnCheckMargin";
            this.btnCheckMargin.Size = new System.Drawing.Size(106, 22);
            this.btnCheckMargin.StyleController = this.txLayoutControl1;
            this.btnCheckMargin.TabIndex = 13;
            this.btnCheckMargin.Text = "&Check Margin";
            // 
            // txtShortOfMargin
            // 
            this.txtShortOfMargin.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtShortOfMargin.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.txtShortOfMargin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.txtShortOfMargin.FormatString = "{0:#,#0.00}";
            this.txtShortOfMargin.Location = new System.Drawing.Point(333, 427);
            this.txtShortOfMargin.Name = "txtShortOfMargin";
            this.txtShortOfMargin.ShowZeroValue = true;
            this.txtShortOfMargin.Size = new System.Drawing.Size(161, 20);
            this.txtShortOfMargin.StyleController = this.txLayoutControl1;
            this.txtShortOfMargin.TabIndex = 18;
            this.txtShortOfMargin.Text = "0.00";
            // 
            // txtRequiredMargin
            // 
            this.txtRequiredMargin.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtRequiredMargin.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.txtRequiredMargin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.txtRequiredMargin.FormatString = "{0:#,#0.00}";
            this.txtRequiredMargin.Location = new System.Drawing.Point(168, 427);
            this.txtRequiredMargin.Name = "txtRequiredMargin";
            this.txtRequiredMargin.ShowZeroValue = true;
            this.txtRequiredMargin.Size = new System.Drawing.Size(161, 20);
            this.txtRequiredMargin.StyleController = this.txLayoutControl1;
            this.txtRequiredMargin.TabIndex = 17;
            this.txtRequiredMargin.Text = "0.00";
            // 
            // txtAvailableMargin
            // 
            this.txtAvailableMargin.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtAvailableMargin.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.txtAvailableMargin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.txtAvailableMargin.FormatString = "{0:#,#0.00}";
            this.txtAvailableMargin.Location = new System.Drawing.Point(3, 427);
            this.txtAvailableMargin.Name = "txtAvailableMargin";
            this.txtAvailableMargin.ShowZeroValue = true;
            this.txtAvailableMargin.Size = new System.Drawing.Size(161, 20);
            this.txtAvailableMargin.StyleController = this.txLayoutControl1;
            this.txtAvailableMargin.TabIndex = 16;
            this.txtAvailableMargin.Text = "0.00";
            // 
            // grdOrders
            // 
            this.grdOrders.Appearance.HorizontalLines = true;
            this.grdOrders.Appearance.VerticalLines = true;
            this.grdOrders.AutoAdjustRowHeight = true;
            this.grdOrders.DataConnection.AllowNew = false;
            this.grdOrders.EnableBaloonToolTip = true;
            this.grdOrders.EnableLayoutChangeNotification = false;
            this.grdOrders.EnableOneTimeSort = false;
            this.grdOrders.EnablePattrenNotification = false;
            this.grdOrders.EnableToolTip = false;
            this.grdOrders.ExportFieldDelimiter = ",";
            this.grdOrders.ExportFieldWrapper = "\"";
            this.grdOrders.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.FocusToGrid;
            this.grdOrders.HeaderAutoStrech = false;
            column1.Id = "Active";
            column1.Name = "Active";
            column1.Width = 45;
            column2.Id = "ExDestination";
            column2.Name = "Exchange";
            column2.Width = 58;
            column3.Id = "DisplaySymbol";
            column3.Name = "Symbol";
            column3.Width = 139;
            column4.Id = "Side";
            column4.Name = "Side";
            column4.Width = 60;
            column5.Id = "Weightage";
            column5.Name = "Weightage";
            column5.Width = 78;
            column6.Id = "LTP";
            column6.Name = "LTP";
            column6.Width = 93;
            column7.Id = "OrderQty";
            column7.Name = "Quantity";
            column7.Width = 86;
            column8.Id = "OrderValue";
            column8.Name = "Order Value";
            column8.Width = 109;
            column9.Id = "Status";
            column9.Name = "Status";
            column9.Width = 96;
            column10.Id = "Action";
            column10.Name = "Delete";
            column10.Width = 41;
            header1.Columns.Add(column1);
            header1.Columns.Add(column2);
            header1.Columns.Add(column3);
            header1.Columns.Add(column4);
            header1.Columns.Add(column5);
            header1.Columns.Add(column6);
            header1.Columns.Add(column7);
            header1.Columns.Add(column8);
            header1.Columns.Add(column9);
            header1.Columns.Add(column10);
            header1.Configurable = false;
            this.grdOrders.Headers.Add(header1);
            this.grdOrders.HideHeaderMenu = false;
            this.grdOrders.HideScroolBars = false;
            this.grdOrders.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.ClickToSelectRow;
            this.grdOrders.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.None;
            this.grdOrders.Highlighting.Enabled = false;
            this.grdOrders.Highlighting.Fading = false;
            this.grdOrders.LayoutChanged = false;
            this.grdOrders.LayoutChangeWarningCaptionResID = null;
            this.grdOrders.LayoutChangeWarningResID = null;
            this.grdOrders.LayoutFilePath = null;
            this.grdOrders.Location = new System.Drawing.Point(2, 64);
            this.grdOrders.MatchType = FenbeNor.ObjectFactory.SearchMatchType.StartWithPattern;
            this.grdOrders.Name = "grdOrders";
            this.grdOrders.NotifyRowChange = false;
            this.grdOrders.RegularExpression = null;
            this.grdOrders.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.grdOrders.SearchField = null;
            this.grdOrders.ShowNegative = true;
            this.grdOrders.ShowZeroValue = true;
            this.grdOrders.Size = new System.Drawing.Size(996, 323);
            this.grdOrders.TabIndex = 13;
            this.grdOrders.Text = "txGrid1";
            this.grdOrders.TreatTabAsNextRowNavigation = false;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(726, 78);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(48, 22);
            this.btnAdd.StyleController = this.txLayoutControl1;
            this.btnAdd.TabIndex = 14;
            this.btnAdd.Text = "&Add";
            // 
            // cmbInvestorID
            // 
            this.cmbInvestorID.ActionObject = null;
            this.cmbInvestorID.AllowNewInvestor = false;
            this.cmbInvestorID.EnableAutoFocus = true;
            this.cmbInvestorID.Location = new System.Drawing.Point(580, 80);
            this.cmbInvestorID.Name = "cmbInvestorID";
            this.cmbInvestorID.Properties.AutoComplete = false;
            this.cmbInvestorID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbInvestorID.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbInvestorID.Properties.NullText = "";
            this.cmbInvestorID.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbInvestorID.Properties.View = this.investorCombo1View;
            this.cmbInvestorID.Size = new System.Drawing.Size(142, 20);
            this.cmbInvestorID.StyleController = this.txLayoutControl1;
            this.cmbInvestorID.TabIndex = 13;
            // 
            // investorCombo1View
            // 
            this.investorCombo1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.investorCombo1View.Name = "investorCombo1View";
            this.investorCombo1View.OptionsFilter.AllowColumnMRUFilterList = false;
            this.investorCombo1View.OptionsFilter.AllowFilterEditor = false;
            this.investorCombo1View.OptionsFilter.AllowMRUFilterList = false;
            this.investorCombo1View.OptionsMenu.EnableColumnMenu = false;
            this.investorCombo1View.OptionsMenu.EnableFooterMenu = false;
            this.investorCombo1View.OptionsMenu.EnableGroupPanelMenu = false;
            this.investorCombo1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.investorCombo1View.OptionsView.ShowGroupPanel = false;
            // 
            // cmbSegment
            // 
            this.cmbSegment.EnableAutoFocus = true;
            this.cmbSegment.Location = new System.Drawing.Point(471, 80);
            this.cmbSegment.Name = "cmbSegment";
            this.cmbSegment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSegment.Properties.NullText = "";
            this.cmbSegment.Size = new System.Drawing.Size(105, 20);
            this.cmbSegment.StyleController = this.txLayoutControl1;
            this.cmbSegment.TabIndex = 12;
            // 
            // txtWeightage
            // 
            this.txtWeightage.EnableAutoFocus = true;
            this.txtWeightage.Location = new System.Drawing.Point(392, 80);
            this.txtWeightage.Name = "txtWeightage";
            this.txtWeightage.Size = new System.Drawing.Size(75, 20);
            this.txtWeightage.StyleController = this.txLayoutControl1;
            this.txtWeightage.TabIndex = 11;
            // 
            // cmbBuySell
            // 
            this.cmbBuySell.EditValue = "BUY";
            this.cmbBuySell.EnableAutoFocus = true;
            this.cmbBuySell.Location = new System.Drawing.Point(314, 80);
            this.cmbBuySell.Name = "cmbBuySell";
            this.cmbBuySell.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.cmbBuySell.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBuySell.Properties.DataSource = resources.GetObject("cmbBuySell.Properties.DataSource");
            this.cmbBuySell.Properties.DropDownRows = 2;
            this.cmbBuySell.Properties.NullText = "";
            this.cmbBuySell.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
            this.cmbBuySell.Properties.ShowFooter = false;
            this.cmbBuySell.Properties.ShowHeader = false;
            this.cmbBuySell.Size = new System.Drawing.Size(74, 20);
            this.cmbBuySell.StyleController = this.txLayoutControl1;
            this.cmbBuySell.TabIndex = 10;
            // 
            // cmbScript
            // 
            this.cmbScript.EnableAutoFocus = true;
            this.cmbScript.Exchange = null;
            this.cmbScript.Location = new System.Drawing.Point(179, 80);
            this.cmbScript.Name = "cmbScript";
            this.cmbScript.Properties.AutoComplete = false;
            this.cmbScript.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbScript.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbScript.Properties.NullText = "";
            this.cmbScript.Properties.PopupFormSize = new System.Drawing.Size(130, 20);
            this.cmbScript.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbScript.Properties.View = this.scriptCombo1View;
            this.cmbScript.Size = new System.Drawing.Size(131, 20);
            this.cmbScript.StyleController = this.txLayoutControl1;
            this.cmbScript.TabIndex = 9;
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
            // cmbProduct
            // 
            this.cmbProduct.EnableAutoFocus = true;
            this.cmbProduct.Location = new System.Drawing.Point(83, 80);
            this.cmbProduct.Name = "cmbProduct";
            this.cmbProduct.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbProduct.Properties.NullText = "";
            this.cmbProduct.Size = new System.Drawing.Size(92, 20);
            this.cmbProduct.StyleController = this.txLayoutControl1;
            this.cmbProduct.TabIndex = 8;
            // 
            // cmbExchange
            // 
            this.cmbExchange.EnableAutoFocus = true;
            this.cmbExchange.Location = new System.Drawing.Point(5, 80);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbExchange.Properties.NullText = "";
            this.cmbExchange.Size = new System.Drawing.Size(74, 20);
            this.cmbExchange.StyleController = this.txLayoutControl1;
            this.cmbExchange.TabIndex = 7;
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(544, 16);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(112, 22);
            this.btnSelectAll.StyleController = this.txLayoutControl1;
            this.btnSelectAll.TabIndex = 5;
            this.btnSelectAll.Text = "Select &All";
            // 
            // dropDownButton1
            // 
            this.dropDownButton1.DropDownControl = this.mnuFileSaveOptions;
            this.dropDownButton1.Location = new System.Drawing.Point(509, 16);
            this.dropDownButton1.Name = "dropDownButton1";
            this.dropDownButton1.Size = new System.Drawing.Size(91, 22);
            this.dropDownButton1.StyleController = this.txLayoutControl1;
            this.dropDownButton1.TabIndex = 4;
            this.dropDownButton1.Text = "&Save Basket";
            // 
            // mnuFileSaveOptions
            // 
            this.mnuFileSaveOptions.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuSaveALLBasketItems),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuSaveUnsubmittedBasketItems, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuSaveSubmittedBasketItems, true)});
            this.mnuFileSaveOptions.Manager = this.barSaveFileMenuManager;
            this.mnuFileSaveOptions.Name = "mnuFileSaveOptions";
            // 
            // cmbBasketList
            // 
            this.cmbBasketList.AllowNew = false;
            this.cmbBasketList.EnableAutoFocus = true;
            this.cmbBasketList.Location = new System.Drawing.Point(207, 2);
            this.cmbBasketList.Name = "cmbBasketList";
            this.cmbBasketList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBasketList.Properties.NullText = "";
            this.cmbBasketList.Size = new System.Drawing.Size(88, 20);
            this.cmbBasketList.StyleController = this.txLayoutControl1;
            this.cmbBasketList.TabIndex = 1;
            // 
            // cmbBasketType
            // 
            this.cmbBasketType.Location = new System.Drawing.Point(66, 2);
            this.cmbBasketType.Name = "cmbBasketType";
            this.cmbBasketType.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.cmbBasketType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBasketType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("BasketType", "BasketType"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("BasketType", "BasketType"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("BasketType", "BasketType"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("BasketType", "BasketType"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("BasketType", "BasketType"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("BasketType", "BasketType"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("BasketType", "BasketType"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("BasketType", "BasketType"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("BasketType", "BasketType"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("BasketType", "BasketType"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("BasketType", "BasketType"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("BasketType", "BasketType"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("BasketType", "BasketType"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("BasketType", "BasketType"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("BasketType", "BasketType"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("BasketType", "BasketType")});
            this.cmbBasketType.Properties.DataSource = resources.GetObject("cmbBasketType.Properties.DataSource");
            this.cmbBasketType.Properties.DisplayMember = "BasketType";
            this.cmbBasketType.Properties.DropDownRows = 1;
            this.cmbBasketType.Properties.NullText = "Select Type";
            this.cmbBasketType.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
            this.cmbBasketType.Properties.ShowFooter = false;
            this.cmbBasketType.Properties.ShowHeader = false;
            this.cmbBasketType.Properties.ValueMember = "BasketType";
            this.cmbBasketType.Size = new System.Drawing.Size(81, 20);
            this.cmbBasketType.StyleController = this.txLayoutControl1;
            this.cmbBasketType.TabIndex = 0;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.dropDownButton1;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(507, 14);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(95, 26);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layGroupOrderEntry
            // 
            this.layGroupOrderEntry.CustomizationFormText = "Order Entry";
            this.layGroupOrderEntry.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layExchange,
            this.layProduct,
            this.layScript,
            this.laySide,
            this.layWeightage,
            this.laySegment,
            this.layInvestorID,
            this.layoutControlItem5,
            this.emptySpaceItem1});
            this.layGroupOrderEntry.Location = new System.Drawing.Point(0, 40);
            this.layGroupOrderEntry.Name = "layGroupOrderEntry";
            this.layGroupOrderEntry.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layGroupOrderEntry.Size = new System.Drawing.Size(779, 65);
            this.layGroupOrderEntry.Text = "Order Entry";
            // 
            // layExchange
            // 
            this.layExchange.Control = this.cmbExchange;
            this.layExchange.CustomizationFormText = "Exchange";
            this.layExchange.Location = new System.Drawing.Point(0, 0);
            this.layExchange.MaxSize = new System.Drawing.Size(78, 40);
            this.layExchange.MinSize = new System.Drawing.Size(78, 40);
            this.layExchange.Name = "layExchange";
            this.layExchange.Size = new System.Drawing.Size(78, 40);
            this.layExchange.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layExchange.Text = "Exchange";
            this.layExchange.TextLocation = DevExpress.Utils.Locations.Top;
            this.layExchange.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layProduct
            // 
            this.layProduct.Control = this.cmbProduct;
            this.layProduct.CustomizationFormText = "Product";
            this.layProduct.Location = new System.Drawing.Point(78, 0);
            this.layProduct.MaxSize = new System.Drawing.Size(96, 40);
            this.layProduct.MinSize = new System.Drawing.Size(96, 40);
            this.layProduct.Name = "layProduct";
            this.layProduct.Size = new System.Drawing.Size(96, 40);
            this.layProduct.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layProduct.Text = "Product";
            this.layProduct.TextLocation = DevExpress.Utils.Locations.Top;
            this.layProduct.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layScript
            // 
            this.layScript.Control = this.cmbScript;
            this.layScript.CustomizationFormText = "Script";
            this.layScript.Location = new System.Drawing.Point(174, 0);
            this.layScript.Name = "layScript";
            this.layScript.Size = new System.Drawing.Size(135, 40);
            this.layScript.Text = "Script";
            this.layScript.TextLocation = DevExpress.Utils.Locations.Top;
            this.layScript.TextSize = new System.Drawing.Size(74, 13);
            // 
            // laySide
            // 
            this.laySide.Control = this.cmbBuySell;
            this.laySide.CustomizationFormText = "Side";
            this.laySide.Location = new System.Drawing.Point(309, 0);
            this.laySide.MaxSize = new System.Drawing.Size(78, 40);
            this.laySide.MinSize = new System.Drawing.Size(78, 40);
            this.laySide.Name = "laySide";
            this.laySide.Size = new System.Drawing.Size(78, 40);
            this.laySide.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.laySide.Text = "Side";
            this.laySide.TextLocation = DevExpress.Utils.Locations.Top;
            this.laySide.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layWeightage
            // 
            this.layWeightage.Control = this.txtWeightage;
            this.layWeightage.CustomizationFormText = "Weightage (%)";
            this.layWeightage.Location = new System.Drawing.Point(387, 0);
            this.layWeightage.MaxSize = new System.Drawing.Size(79, 40);
            this.layWeightage.MinSize = new System.Drawing.Size(79, 40);
            this.layWeightage.Name = "layWeightage";
            this.layWeightage.Size = new System.Drawing.Size(79, 40);
            this.layWeightage.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layWeightage.Text = "Weightage (%)";
            this.layWeightage.TextLocation = DevExpress.Utils.Locations.Top;
            this.layWeightage.TextSize = new System.Drawing.Size(74, 13);
            // 
            // laySegment
            // 
            this.laySegment.Control = this.cmbSegment;
            this.laySegment.CustomizationFormText = "Segment";
            this.laySegment.Location = new System.Drawing.Point(466, 0);
            this.laySegment.MaxSize = new System.Drawing.Size(109, 40);
            this.laySegment.MinSize = new System.Drawing.Size(109, 40);
            this.laySegment.Name = "laySegment";
            this.laySegment.Size = new System.Drawing.Size(109, 40);
            this.laySegment.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.laySegment.Text = "Segment";
            this.laySegment.TextLocation = DevExpress.Utils.Locations.Top;
            this.laySegment.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layInvestorID
            // 
            this.layInvestorID.Control = this.cmbInvestorID;
            this.layInvestorID.CustomizationFormText = "Investor ID";
            this.layInvestorID.Location = new System.Drawing.Point(575, 0);
            this.layInvestorID.Name = "layInvestorID";
            this.layInvestorID.Size = new System.Drawing.Size(146, 40);
            this.layInvestorID.Text = "Investor ID";
            this.layInvestorID.TextLocation = DevExpress.Utils.Locations.Top;
            this.layInvestorID.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.btnAdd;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(721, 14);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(52, 26);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(721, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(52, 14);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btnSelectAll;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(542, 14);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(116, 26);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layBasketType,
            this.layBaskets,
            this.layoutControlItem6,
            this.emptySpaceItem3,
            this.layMarginSummary,
            this.layAmount,
            this.layExport,
            this.layLoad,
            this.layCompute,
            this.layBuySell,
            this.layBasketInvestor,
            this.laySettlorID,
            this.laySubmit,
            this.layPriceType,
            this.layBasketSegment,
            this.layFillType,
            this.emptySpaceItem2,
            this.emptySpaceItem4,
            this.emptySpaceItem8,
            this.emptySpaceItem10,
            this.lblMinStockLimit});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1000, 450);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layBasketType
            // 
            this.layBasketType.Control = this.cmbBasketType;
            this.layBasketType.CustomizationFormText = "Basket Type";
            this.layBasketType.Location = new System.Drawing.Point(0, 0);
            this.layBasketType.Name = "layBasketType";
            this.layBasketType.Size = new System.Drawing.Size(149, 26);
            this.layBasketType.Text = "Basket Type";
            this.layBasketType.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layBasketType.TextSize = new System.Drawing.Size(59, 13);
            this.layBasketType.TextToControlDistance = 5;
            // 
            // layBaskets
            // 
            this.layBaskets.Control = this.cmbBasketList;
            this.layBaskets.CustomizationFormText = "Basket List";
            this.layBaskets.Location = new System.Drawing.Point(149, 0);
            this.layBaskets.Name = "layBaskets";
            this.layBaskets.Size = new System.Drawing.Size(148, 26);
            this.layBaskets.Text = "Basket List";
            this.layBaskets.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layBaskets.TextSize = new System.Drawing.Size(51, 13);
            this.layBaskets.TextToControlDistance = 5;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.grdOrders;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 62);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(1000, 327);
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(638, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(362, 26);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layMarginSummary
            // 
            this.layMarginSummary.AppearanceGroup.Options.UseTextOptions = true;
            this.layMarginSummary.AppearanceGroup.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layMarginSummary.CustomizationFormText = "Margin Summary";
            this.layMarginSummary.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layAvailableMargin,
            this.layRequiredMargin,
            this.layShortOfMargin,
            this.layoutControlItem8,
            this.emptySpaceItem5,
            this.emptySpaceItem6});
            this.layMarginSummary.Location = new System.Drawing.Point(0, 389);
            this.layMarginSummary.Name = "layMarginSummary";
            this.layMarginSummary.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layMarginSummary.Size = new System.Drawing.Size(637, 61);
            this.layMarginSummary.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layMarginSummary.Text = "Margin Summary";
            // 
            // layAvailableMargin
            // 
            this.layAvailableMargin.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layAvailableMargin.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layAvailableMargin.Control = this.txtAvailableMargin;
            this.layAvailableMargin.CustomizationFormText = "Available Margin";
            this.layAvailableMargin.Location = new System.Drawing.Point(0, 0);
            this.layAvailableMargin.MaxSize = new System.Drawing.Size(165, 40);
            this.layAvailableMargin.MinSize = new System.Drawing.Size(165, 40);
            this.layAvailableMargin.Name = "layAvailableMargin";
            this.layAvailableMargin.Size = new System.Drawing.Size(165, 40);
            this.layAvailableMargin.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layAvailableMargin.Text = "Available Margin";
            this.layAvailableMargin.TextLocation = DevExpress.Utils.Locations.Top;
            this.layAvailableMargin.TextSize = new System.Drawing.Size(78, 13);
            // 
            // layRequiredMargin
            // 
            this.layRequiredMargin.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layRequiredMargin.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layRequiredMargin.Control = this.txtRequiredMargin;
            this.layRequiredMargin.CustomizationFormText = "Required Margin";
            this.layRequiredMargin.Location = new System.Drawing.Point(165, 0);
            this.layRequiredMargin.MaxSize = new System.Drawing.Size(165, 40);
            this.layRequiredMargin.MinSize = new System.Drawing.Size(165, 40);
            this.layRequiredMargin.Name = "layRequiredMargin";
            this.layRequiredMargin.Size = new System.Drawing.Size(165, 40);
            this.layRequiredMargin.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layRequiredMargin.Text = "Required Margin";
            this.layRequiredMargin.TextLocation = DevExpress.Utils.Locations.Top;
            this.layRequiredMargin.TextSize = new System.Drawing.Size(78, 13);
            // 
            // layShortOfMargin
            // 
            this.layShortOfMargin.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layShortOfMargin.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layShortOfMargin.Control = this.txtShortOfMargin;
            this.layShortOfMargin.CustomizationFormText = "Short Of Margin";
            this.layShortOfMargin.Location = new System.Drawing.Point(330, 0);
            this.layShortOfMargin.MaxSize = new System.Drawing.Size(165, 40);
            this.layShortOfMargin.MinSize = new System.Drawing.Size(165, 40);
            this.layShortOfMargin.Name = "layShortOfMargin";
            this.layShortOfMargin.Size = new System.Drawing.Size(165, 40);
            this.layShortOfMargin.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layShortOfMargin.Text = "Short Of Margin";
            this.layShortOfMargin.TextLocation = DevExpress.Utils.Locations.Top;
            this.layShortOfMargin.TextSize = new System.Drawing.Size(78, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.btnCheckMargin;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(525, 14);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(110, 26);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "layoutControlItem8";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextToControlDistance = 0;
            this.layoutControlItem8.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem5.Location = new System.Drawing.Point(525, 0);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(110, 14);
            this.emptySpaceItem5.Text = "emptySpaceItem5";
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
            this.emptySpaceItem6.Location = new System.Drawing.Point(495, 0);
            this.emptySpaceItem6.MaxSize = new System.Drawing.Size(30, 40);
            this.emptySpaceItem6.MinSize = new System.Drawing.Size(30, 40);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(30, 40);
            this.emptySpaceItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem6.Text = "emptySpaceItem6";
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layAmount
            // 
            this.layAmount.Control = this.txtAmount;
            this.layAmount.CustomizationFormText = "Amount";
            this.layAmount.Location = new System.Drawing.Point(381, 0);
            this.layAmount.Name = "layAmount";
            this.layAmount.Size = new System.Drawing.Size(133, 26);
            this.layAmount.Text = "Amount";
            this.layAmount.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layAmount.TextSize = new System.Drawing.Size(37, 13);
            this.layAmount.TextToControlDistance = 5;
            // 
            // layExport
            // 
            this.layExport.Control = this.cmdExport;
            this.layExport.CustomizationFormText = "layoutControlItem9";
            this.layExport.Location = new System.Drawing.Point(608, 0);
            this.layExport.Name = "layExport";
            this.layExport.Size = new System.Drawing.Size(30, 26);
            this.layExport.Text = "layExport";
            this.layExport.TextSize = new System.Drawing.Size(0, 0);
            this.layExport.TextToControlDistance = 0;
            this.layExport.TextVisible = false;
            // 
            // layLoad
            // 
            this.layLoad.Control = this.btnLoad;
            this.layLoad.CustomizationFormText = "layLoad";
            this.layLoad.Location = new System.Drawing.Point(297, 0);
            this.layLoad.Name = "layLoad";
            this.layLoad.Size = new System.Drawing.Size(74, 26);
            this.layLoad.Text = "layLoad";
            this.layLoad.TextSize = new System.Drawing.Size(0, 0);
            this.layLoad.TextToControlDistance = 0;
            this.layLoad.TextVisible = false;
            // 
            // layCompute
            // 
            this.layCompute.Control = this.btnCompute;
            this.layCompute.CustomizationFormText = "layCompute";
            this.layCompute.Location = new System.Drawing.Point(514, 0);
            this.layCompute.Name = "layCompute";
            this.layCompute.Size = new System.Drawing.Size(74, 26);
            this.layCompute.Text = "layCompute";
            this.layCompute.TextSize = new System.Drawing.Size(0, 0);
            this.layCompute.TextToControlDistance = 0;
            this.layCompute.TextVisible = false;
            // 
            // layBuySell
            // 
            this.layBuySell.Control = this.txBuySell;
            this.layBuySell.CustomizationFormText = "Verb";
            this.layBuySell.Location = new System.Drawing.Point(0, 36);
            this.layBuySell.Name = "layBuySell";
            this.layBuySell.Size = new System.Drawing.Size(149, 26);
            this.layBuySell.Text = "Verb";
            this.layBuySell.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layBuySell.TextSize = new System.Drawing.Size(60, 20);
            this.layBuySell.TextToControlDistance = 5;
            // 
            // layBasketInvestor
            // 
            this.layBasketInvestor.Control = this.cmbBasketInvestor;
            this.layBasketInvestor.CustomizationFormText = "Investor ID";
            this.layBasketInvestor.Location = new System.Drawing.Point(594, 36);
            this.layBasketInvestor.Name = "layBasketInvestor";
            this.layBasketInvestor.Size = new System.Drawing.Size(173, 26);
            this.layBasketInvestor.Text = "Investor ID";
            this.layBasketInvestor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layBasketInvestor.TextSize = new System.Drawing.Size(55, 13);
            this.layBasketInvestor.TextToControlDistance = 5;
            // 
            // laySettlorID
            // 
            this.laySettlorID.Control = this.txtSettlorID;
            this.laySettlorID.CustomizationFormText = "Settlor ID";
            this.laySettlorID.Location = new System.Drawing.Point(767, 36);
            this.laySettlorID.Name = "laySettlorID";
            this.laySettlorID.Size = new System.Drawing.Size(149, 26);
            this.laySettlorID.Text = "Settlor ID";
            this.laySettlorID.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.laySettlorID.TextSize = new System.Drawing.Size(46, 13);
            this.laySettlorID.TextToControlDistance = 5;
            // 
            // laySubmit
            // 
            this.laySubmit.Control = this.btnSubmit;
            this.laySubmit.CustomizationFormText = "laySubmit";
            this.laySubmit.Location = new System.Drawing.Point(916, 36);
            this.laySubmit.Name = "laySubmit";
            this.laySubmit.Size = new System.Drawing.Size(84, 26);
            this.laySubmit.Text = "laySubmit";
            this.laySubmit.TextSize = new System.Drawing.Size(0, 0);
            this.laySubmit.TextToControlDistance = 0;
            this.laySubmit.TextVisible = false;
            // 
            // layPriceType
            // 
            this.layPriceType.Control = this.cmbPriceType;
            this.layPriceType.CustomizationFormText = "Price Type";
            this.layPriceType.Location = new System.Drawing.Point(149, 36);
            this.layPriceType.Name = "layPriceType";
            this.layPriceType.Size = new System.Drawing.Size(148, 26);
            this.layPriceType.Text = "Price Type";
            this.layPriceType.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layPriceType.TextSize = new System.Drawing.Size(50, 13);
            this.layPriceType.TextToControlDistance = 5;
            // 
            // layBasketSegment
            // 
            this.layBasketSegment.Control = this.cmbBasketSegment;
            this.layBasketSegment.CustomizationFormText = "layoutControlItem9";
            this.layBasketSegment.Location = new System.Drawing.Point(297, 36);
            this.layBasketSegment.Name = "layBasketSegment";
            this.layBasketSegment.Size = new System.Drawing.Size(149, 26);
            this.layBasketSegment.Text = "Segment";
            this.layBasketSegment.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layBasketSegment.TextSize = new System.Drawing.Size(42, 13);
            this.layBasketSegment.TextToControlDistance = 5;
            // 
            // layFillType
            // 
            this.layFillType.Control = this.cmbFillType;
            this.layFillType.CustomizationFormText = "Fill Type";
            this.layFillType.Location = new System.Drawing.Point(446, 36);
            this.layFillType.Name = "layFillType";
            this.layFillType.Size = new System.Drawing.Size(148, 26);
            this.layFillType.Text = "Fill Type";
            this.layFillType.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layFillType.TextSize = new System.Drawing.Size(39, 13);
            this.layFillType.TextToControlDistance = 5;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(371, 0);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(10, 0);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(10, 26);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(588, 0);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(20, 0);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(20, 10);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(20, 26);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.CustomizationFormText = "emptySpaceItem8";
            this.emptySpaceItem8.Location = new System.Drawing.Point(0, 26);
            this.emptySpaceItem8.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem8.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(1000, 10);
            this.emptySpaceItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem8.Text = "emptySpaceItem8";
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem10
            // 
            this.emptySpaceItem10.AllowHotTrack = false;
            this.emptySpaceItem10.CustomizationFormText = "emptySpaceItem10";
            this.emptySpaceItem10.Location = new System.Drawing.Point(637, 389);
            this.emptySpaceItem10.Name = "emptySpaceItem10";
            this.emptySpaceItem10.Size = new System.Drawing.Size(20, 61);
            this.emptySpaceItem10.Text = "emptySpaceItem10";
            this.emptySpaceItem10.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lblMinStockLimit
            // 
            this.lblMinStockLimit.AllowHotTrack = false;
            this.lblMinStockLimit.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lblMinStockLimit.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblMinStockLimit.CustomizationFormText = "emptySpaceItem4";
            this.lblMinStockLimit.Location = new System.Drawing.Point(657, 389);
            this.lblMinStockLimit.Name = "lblInfo";
            this.lblMinStockLimit.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.lblMinStockLimit.Size = new System.Drawing.Size(343, 61);
            this.lblMinStockLimit.Text = "[info]";
            this.lblMinStockLimit.TextSize = new System.Drawing.Size(78, 0);
            this.lblMinStockLimit.TextVisible = true;
            // 
            // BasketOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "BasketOrder";
            this.Size = new System.Drawing.Size(1000, 450);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtSettlorID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barSaveFileMenuManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBasketInvestor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txBuySell.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFillType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBasketSegment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPriceType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestorID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.investorCombo1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeightage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBuySell.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScript.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scriptCombo1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuFileSaveOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBasketList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBasketType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGroupOrderEntry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExchange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layScript)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layWeightage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySegment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layInvestorID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBasketType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBaskets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layMarginSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAvailableMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layRequiredMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layShortOfMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCompute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBuySell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBasketInvestor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySettlorID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySubmit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPriceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBasketSegment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layFillType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMinStockLimit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
