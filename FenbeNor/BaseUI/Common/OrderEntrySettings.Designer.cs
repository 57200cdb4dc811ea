namespace FenbeNor.BaseUI.Common
{
    partial class OrderEntrySettings
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderEntrySettings));
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.txPanelControl1 = new FenbeNor.BaseControls.Controls.TxPanelControl();
            this.txLayoutControl5 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.txPictureEdit1 = new FenbeNor.Strategy.BaseControls.TxPictureEdit(this.components);
            this.label2 = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.cmdApply = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.grpCtrlQTY_LOT = new DevExpress.XtraEditors.GroupControl();
            this.layLots_Qtys = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.txtAlertPrice = new FenbeNor.BaseControls.Controls.TxSpinEdit();
            this.txtAlertQty = new FenbeNor.BaseControls.Controls.TxSpinEdit();
            this.txtEquityOrderQty = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtIncrementQty = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtDerivateOrderLot = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layIncrementQty = new DevExpress.XtraLayout.LayoutControlItem();
            this.layEquityOrderQty = new DevExpress.XtraLayout.LayoutControlItem();
            this.layDerivateLots = new DevExpress.XtraLayout.LayoutControlItem();
            this.grpSettings = new DevExpress.XtraEditors.GroupControl();
            this.txLayoutControl2 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.cmbShortcutFiles = new FenbeNor.BaseControls.Controls.TxSORTypeCombo(this.components);
            this.grpDefaultSettings = new DevExpress.XtraEditors.GroupControl();
            this.layDefaultSettings = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.cmbBrokerClient = new FenbeNor.BaseControls.Controls.TxComboBox(this.components);
            this.cmbBoard = new FenbeNor.BaseControls.Controls.BoardCombo(this.components);
            this.label4 = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.label1 = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.cmdOEApply = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmbSegment = new FenbeNor.BaseControls.Controls.SegmentCombo(this.components);
            this.cmbFillType = new FenbeNor.BaseControls.Controls.FillType(this.components);
            this.cmbPriceType = new FenbeNor.BaseControls.Controls.PriceType(this.components);
            this.txPictureEdit4 = new FenbeNor.Strategy.BaseControls.TxPictureEdit(this.components);
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layPriceType = new DevExpress.XtraLayout.LayoutControlItem();
            this.layFillType = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySegment = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layAlertAnimation = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layBoard = new DevExpress.XtraLayout.LayoutControlItem();
            this.layBrokerClient = new DevExpress.XtraLayout.LayoutControlItem();
            this.cmbProduct = new FenbeNor.BaseControls.Controls.ProductCombo(this.components);
            this.cmbExchange = new FenbeNor.BaseControls.Controls.ExchangeCombo(this.components);
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.layOtherSettings = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.cmbDepthUpDown = new FenbeNor.BaseControls.Controls.DepthUpDownFlag(this.components);
            this.txPictureEdit3 = new FenbeNor.Strategy.BaseControls.TxPictureEdit(this.components);
            this.chkShowExchnageSymbol = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.txPictureEdit2 = new FenbeNor.Strategy.BaseControls.TxPictureEdit(this.components);
            this.cmdQuantityShortcut = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.clrBookBuyColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.chkBUYSELLColor = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.chkOrderPreview = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.clrBookSellColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.chkSettlorID = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.item0 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.laySettlorID = new DevExpress.XtraLayout.LayoutControlItem();
            this.layOrderPreview = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layBuyColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySellColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.Exchange = new DevExpress.XtraLayout.LayoutControlItem();
            this.layProduct = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.grpRetains = new DevExpress.XtraEditors.GroupControl();
            this.layRetainInfo = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.chkRetainEQPrice = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.txtOfficeCode = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.chkRetainEQQty = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.chkRetainSymbol = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.chkRetainAccountCode = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.chkCumulativeQty = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.chkRetainOfficeCode = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.lcgRetainInfo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layRertainOfficeCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.layRetainAccountCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.layRetainSymbol = new DevExpress.XtraLayout.LayoutControlItem();
            this.layRetainEQOrderQty = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem10 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.label3 = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.qtyShortcuts = new QuantityShortcuts();
            this.cmdClose = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.commandButton1 = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.chkClosePanelOnEscapeKey = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txPanelControl1)).BeginInit();
            this.txPanelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl5)).BeginInit();
            this.txLayoutControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txPictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCtrlQTY_LOT)).BeginInit();
            this.grpCtrlQTY_LOT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layLots_Qtys)).BeginInit();
            this.layLots_Qtys.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAlertPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAlertQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEquityOrderQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIncrementQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDerivateOrderLot.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layIncrementQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layEquityOrderQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDerivateLots)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSettings)).BeginInit();
            this.grpSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl2)).BeginInit();
            this.txLayoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbShortcutFiles.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDefaultSettings)).BeginInit();
            this.grpDefaultSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layDefaultSettings)).BeginInit();
            this.layDefaultSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBrokerClient.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFillType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPriceType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txPictureEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPriceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layFillType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySegment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAlertAnimation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBoard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBrokerClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layOtherSettings)).BeginInit();
            this.layOtherSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDepthUpDown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txPictureEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowExchnageSymbol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txPictureEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrBookBuyColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBUYSELLColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOrderPreview.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrBookSellColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSettlorID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.item0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySettlorID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOrderPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBuyColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySellColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Exchange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpRetains)).BeginInit();
            this.grpRetains.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layRetainInfo)).BeginInit();
            this.layRetainInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkRetainEQPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOfficeCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRetainEQQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRetainSymbol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRetainAccountCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCumulativeQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRetainOfficeCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgRetainInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layRertainOfficeCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layRetainAccountCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layRetainSymbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layRetainEQOrderQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            this.qtyShortcuts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClosePanelOnEscapeKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.txPanelControl1);
            this.txLayoutControl1.Controls.Add(this.grpCtrlQTY_LOT);
            this.txLayoutControl1.Controls.Add(this.grpSettings);
            this.txLayoutControl1.Controls.Add(this.grpRetains);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(535, 122, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(489, 360);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // txPanelControl1
            // 
            this.txPanelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txPanelControl1.Appearance.Options.UseBackColor = true;
            this.txPanelControl1.Controls.Add(this.txLayoutControl5);
            this.txPanelControl1.Location = new System.Drawing.Point(261, 297);
            this.txPanelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txPanelControl1.LookAndFeel.UseWindowsXPTheme = true;
            this.txPanelControl1.Name = "txPanelControl1";
            this.txPanelControl1.Size = new System.Drawing.Size(226, 61);
            this.txPanelControl1.TabIndex = 10;
            // 
            // txLayoutControl5
            // 
            this.txLayoutControl5.AllowCustomizationMenu = false;
            this.txLayoutControl5.Controls.Add(this.txPictureEdit1);
            this.txLayoutControl5.Controls.Add(this.label2);
            this.txLayoutControl5.Controls.Add(this.cmdApply);
            this.txLayoutControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl5.Location = new System.Drawing.Point(4, 4);
            this.txLayoutControl5.Name = "txLayoutControl5";
            this.txLayoutControl5.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl5.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl5.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayoutControl5.Root = this.layoutControlGroup6;
            this.txLayoutControl5.Size = new System.Drawing.Size(218, 52);
            this.txLayoutControl5.TabIndex = 0;
            this.txLayoutControl5.Text = "txLayoutControl5";
            // 
            // txPictureEdit1
            // 
            this.txPictureEdit1.EditValue = global::FenbeNor.BaseUI.Properties.Resources.asterisk_orange;
            this.txPictureEdit1.Location = new System.Drawing.Point(3, 3);
            this.txPictureEdit1.Name = "txPictureEdit1";
            this.txPictureEdit1.Properties.AllowFocused = false;
            this.txPictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txPictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.txPictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txPictureEdit1.Properties.NullText = " ";
            this.txPictureEdit1.Properties.ShowMenu = false;
            this.txPictureEdit1.Size = new System.Drawing.Size(22, 46);
            this.txPictureEdit1.StyleController = this.txLayoutControl5;
            this.txPictureEdit1.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.Appearance.Font = new System.Drawing.Font("Tahoma", 7.5F);
            this.label2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.label2.Location = new System.Drawing.Point(29, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 36);
            this.label2.StyleController = this.txLayoutControl5;
            this.label2.TabIndex = 6;
            this.label2.Text = "Changes will take effect after restart / re-open of book(s).";
            // 
            // cmdApply
            // 
            this.cmdApply.Image = global::FenbeNor.BaseUI.Properties.Resources.asterisk_orange;
            this.cmdApply.Location = new System.Drawing.Point(146, 3);
            this.cmdApply.Name = "cmdApply";
            this.cmdApply.Size = new System.Drawing.Size(69, 28);
            this.cmdApply.StyleController = this.txLayoutControl5;
            this.cmdApply.TabIndex = 20;
            this.cmdApply.Text = "&Apply";
            this.cmdApply.Click += new System.EventHandler(this.cmdApply_Click);
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.CustomizationFormText = "layoutControlGroup4";
            this.layoutControlGroup6.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup6.GroupBordersVisible = false;
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem14,
            this.layoutControlItem17,
            this.layoutControlItem18});
            this.layoutControlGroup6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup6.Name = "layoutControlGroup4";
            this.layoutControlGroup6.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup6.Size = new System.Drawing.Size(218, 52);
            this.layoutControlGroup6.Text = "layoutControlGroup4";
            this.layoutControlGroup6.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.cmdApply;
            this.layoutControlItem14.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItem14.CustomizationFormText = "layoutControlItem14";
            this.layoutControlItem14.Location = new System.Drawing.Point(143, 0);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(73, 32);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(73, 32);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(73, 50);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.Text = "layoutControlItem14";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextToControlDistance = 0;
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.label2;
            this.layoutControlItem17.CustomizationFormText = "layoutControlItem17";
            this.layoutControlItem17.Location = new System.Drawing.Point(26, 0);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(117, 50);
            this.layoutControlItem17.Text = "layoutControlItem17";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextToControlDistance = 0;
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.txPictureEdit1;
            this.layoutControlItem18.CustomizationFormText = "layoutControlItem18";
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(26, 50);
            this.layoutControlItem18.Text = "layoutControlItem18";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextToControlDistance = 0;
            this.layoutControlItem18.TextVisible = false;
            // 
            // grpCtrlQTY_LOT
            // 
            this.grpCtrlQTY_LOT.Controls.Add(this.layLots_Qtys);
            this.grpCtrlQTY_LOT.Location = new System.Drawing.Point(261, 2);
            this.grpCtrlQTY_LOT.Name = "grpCtrlQTY_LOT";
            this.grpCtrlQTY_LOT.Size = new System.Drawing.Size(226, 111);
            this.grpCtrlQTY_LOT.TabIndex = 6;
            this.grpCtrlQTY_LOT.Text = "Lots && Quantity";
            // 
            // layLots_Qtys
            // 
            this.layLots_Qtys.AllowCustomizationMenu = false;
            this.layLots_Qtys.Controls.Add(this.txtAlertPrice);
            this.layLots_Qtys.Controls.Add(this.txtAlertQty);
            this.layLots_Qtys.Controls.Add(this.txtEquityOrderQty);
            this.layLots_Qtys.Controls.Add(this.txtIncrementQty);
            this.layLots_Qtys.Controls.Add(this.txtDerivateOrderLot);
            this.layLots_Qtys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layLots_Qtys.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem25,
            this.layoutControlItem26});
            this.layLots_Qtys.Location = new System.Drawing.Point(2, 21);
            this.layLots_Qtys.Name = "layLots_Qtys";
            this.layLots_Qtys.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(530, 173, 250, 350);
            this.layLots_Qtys.OptionsFocus.EnableAutoTabOrder = false;
            this.layLots_Qtys.OptionsView.HighlightFocusedItem = true;
            this.layLots_Qtys.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layLots_Qtys.Root = this.layoutControlGroup4;
            this.layLots_Qtys.Size = new System.Drawing.Size(222, 88);
            this.layLots_Qtys.TabIndex = 0;
            this.layLots_Qtys.Text = "txLayoutControl2";
            // 
            // txtAlertPrice
            // 
            this.txtAlertPrice.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAlertPrice.Location = new System.Drawing.Point(106, 76);
            this.txtAlertPrice.Name = "txtAlertPrice";
            this.txtAlertPrice.Properties.Mask.EditMask = "###";
            this.txtAlertPrice.Size = new System.Drawing.Size(112, 20);
            this.txtAlertPrice.StyleController = this.layLots_Qtys;
            this.txtAlertPrice.TabIndex = 13;
            // 
            // txtAlertQty
            // 
            this.txtAlertQty.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAlertQty.Location = new System.Drawing.Point(106, 76);
            this.txtAlertQty.Name = "txtAlertQty";
            this.txtAlertQty.Properties.Mask.EditMask = "###";
            this.txtAlertQty.Size = new System.Drawing.Size(112, 20);
            this.txtAlertQty.StyleController = this.layLots_Qtys;
            this.txtAlertQty.TabIndex = 12;
            // 
            // txtEquityOrderQty
            // 
            this.txtEquityOrderQty.EnableAutoFocus = true;
            this.txtEquityOrderQty.Location = new System.Drawing.Point(106, 52);
            this.txtEquityOrderQty.Name = "txtEquityOrderQty";
            this.txtEquityOrderQty.Properties.Mask.EditMask = "#####";
            this.txtEquityOrderQty.Size = new System.Drawing.Size(112, 20);
            this.txtEquityOrderQty.StyleController = this.layLots_Qtys;
            this.txtEquityOrderQty.TabIndex = 12;
            // 
            // txtIncrementQty
            // 
            this.txtIncrementQty.EnableAutoFocus = true;
            this.txtIncrementQty.Location = new System.Drawing.Point(106, 28);
            this.txtIncrementQty.Name = "txtIncrementQty";
            this.txtIncrementQty.Properties.Mask.EditMask = "#####";
            this.txtIncrementQty.Size = new System.Drawing.Size(112, 20);
            this.txtIncrementQty.StyleController = this.layLots_Qtys;
            this.txtIncrementQty.TabIndex = 11;
            // 
            // txtDerivateOrderLot
            // 
            this.txtDerivateOrderLot.EnableAutoFocus = true;
            this.txtDerivateOrderLot.Location = new System.Drawing.Point(106, 4);
            this.txtDerivateOrderLot.Name = "txtDerivateOrderLot";
            this.txtDerivateOrderLot.Properties.Mask.EditMask = "#####";
            this.txtDerivateOrderLot.Size = new System.Drawing.Size(112, 20);
            this.txtDerivateOrderLot.StyleController = this.layLots_Qtys;
            this.txtDerivateOrderLot.TabIndex = 10;
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.txtAlertQty;
            this.layoutControlItem25.CustomizationFormText = "Alert Qty";
            this.layoutControlItem25.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(218, 24);
            this.layoutControlItem25.Text = "Alert Qty";
            this.layoutControlItem25.TextSize = new System.Drawing.Size(98, 13);
            this.layoutControlItem25.TextToControlDistance = 5;
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.txtAlertPrice;
            this.layoutControlItem26.CustomizationFormText = "Alert Price";
            this.layoutControlItem26.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(218, 48);
            this.layoutControlItem26.Text = "Alert Price";
            this.layoutControlItem26.TextSize = new System.Drawing.Size(98, 13);
            this.layoutControlItem26.TextToControlDistance = 5;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "layoutControlGroup3";
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layIncrementQty,
            this.layEquityOrderQty,
            this.layDerivateLots});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "Root";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup4.Size = new System.Drawing.Size(222, 88);
            this.layoutControlGroup4.Text = "Root";
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layIncrementQty
            // 
            this.layIncrementQty.Control = this.txtIncrementQty;
            this.layIncrementQty.CustomizationFormText = "Increment Qty";
            this.layIncrementQty.Location = new System.Drawing.Point(0, 24);
            this.layIncrementQty.Name = "layIncrementQty";
            this.layIncrementQty.Size = new System.Drawing.Size(218, 24);
            this.layIncrementQty.Text = "Increment Qty";
            this.layIncrementQty.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layEquityOrderQty
            // 
            this.layEquityOrderQty.Control = this.txtEquityOrderQty;
            this.layEquityOrderQty.CustomizationFormText = "Equity Order Qty";
            this.layEquityOrderQty.Location = new System.Drawing.Point(0, 48);
            this.layEquityOrderQty.Name = "layEquityOrderQty";
            this.layEquityOrderQty.Size = new System.Drawing.Size(218, 36);
            this.layEquityOrderQty.Text = "Equity Order Qty";
            this.layEquityOrderQty.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layDerivateLots
            // 
            this.layDerivateLots.Control = this.txtDerivateOrderLot;
            this.layDerivateLots.CustomizationFormText = "Derivative Order Lot";
            this.layDerivateLots.Location = new System.Drawing.Point(0, 0);
            this.layDerivateLots.Name = "layDerivateLots";
            this.layDerivateLots.Size = new System.Drawing.Size(218, 24);
            this.layDerivateLots.Text = "Derivative Order Lot";
            this.layDerivateLots.TextSize = new System.Drawing.Size(98, 13);
            // 
            // grpSettings
            // 
            this.grpSettings.Controls.Add(this.txLayoutControl2);
            this.grpSettings.Location = new System.Drawing.Point(2, 2);
            this.grpSettings.Name = "grpSettings";
            this.grpSettings.Size = new System.Drawing.Size(255, 356);
            this.grpSettings.TabIndex = 4;
            this.grpSettings.Text = "Settings";
            // 
            // txLayoutControl2
            // 
            this.txLayoutControl2.AllowCustomizationMenu = false;
            this.txLayoutControl2.Controls.Add(this.cmbShortcutFiles);
            this.txLayoutControl2.Controls.Add(this.grpDefaultSettings);
            this.txLayoutControl2.Controls.Add(this.cmbProduct);
            this.txLayoutControl2.Controls.Add(this.cmbExchange);
            this.txLayoutControl2.Controls.Add(this.groupControl2);
            this.txLayoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl2.Location = new System.Drawing.Point(2, 21);
            this.txLayoutControl2.Name = "txLayoutControl2";
            this.txLayoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(642, 144, 250, 350);
            this.txLayoutControl2.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl2.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl2.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayoutControl2.Root = this.layoutControlGroup2;
            this.txLayoutControl2.Size = new System.Drawing.Size(251, 333);
            this.txLayoutControl2.TabIndex = 0;
            this.txLayoutControl2.Text = "txLayoutControl2";
            // 
            // cmbShortcutFiles
            // 
            this.cmbShortcutFiles.EnableAutoFocus = true;
            this.cmbShortcutFiles.Location = new System.Drawing.Point(40, 308);
            this.cmbShortcutFiles.Name = "cmbShortcutFiles";
            this.cmbShortcutFiles.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbShortcutFiles.Properties.NullText = "";
            this.cmbShortcutFiles.Size = new System.Drawing.Size(206, 20);
            this.cmbShortcutFiles.StyleController = this.txLayoutControl2;
            this.cmbShortcutFiles.TabIndex = 4;
            // 
            // grpDefaultSettings
            // 
            this.grpDefaultSettings.Controls.Add(this.layDefaultSettings);
            this.grpDefaultSettings.Location = new System.Drawing.Point(2, 26);
            this.grpDefaultSettings.Name = "grpDefaultSettings";
            this.grpDefaultSettings.Size = new System.Drawing.Size(247, 150);
            this.grpDefaultSettings.TabIndex = 6;
            this.grpDefaultSettings.Text = "Default Settings";
            // 
            // layDefaultSettings
            // 
            this.layDefaultSettings.AllowCustomizationMenu = false;
            this.layDefaultSettings.Controls.Add(this.cmbBrokerClient);
            this.layDefaultSettings.Controls.Add(this.cmbBoard);
            this.layDefaultSettings.Controls.Add(this.label4);
            this.layDefaultSettings.Controls.Add(this.label1);
            this.layDefaultSettings.Controls.Add(this.cmdOEApply);
            this.layDefaultSettings.Controls.Add(this.cmbSegment);
            this.layDefaultSettings.Controls.Add(this.cmbFillType);
            this.layDefaultSettings.Controls.Add(this.cmbPriceType);
            this.layDefaultSettings.Controls.Add(this.txPictureEdit4);
            this.layDefaultSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layDefaultSettings.Location = new System.Drawing.Point(2, 21);
            this.layDefaultSettings.Name = "layDefaultSettings";
            this.layDefaultSettings.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(488, 141, 250, 516);
            this.layDefaultSettings.OptionsFocus.EnableAutoTabOrder = false;
            this.layDefaultSettings.OptionsView.HighlightFocusedItem = true;
            this.layDefaultSettings.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layDefaultSettings.Root = this.layoutControlGroup3;
            this.layDefaultSettings.Size = new System.Drawing.Size(243, 127);
            this.layDefaultSettings.TabIndex = 0;
            this.layDefaultSettings.Text = "txLayoutControl3";
            // 
            // cmbBrokerClient
            // 
            this.cmbBrokerClient.EditValue = "Local-Local";
            this.cmbBrokerClient.EnableAutoFocus = true;
            this.cmbBrokerClient.Location = new System.Drawing.Point(69, 98);
            this.cmbBrokerClient.Name = "cmbBrokerClient";
            this.cmbBrokerClient.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBrokerClient.Properties.Items.AddRange(new object[] {
            "Local-Local",
            "Local-Foreign",
            "Foreign-Foreign"});
            this.cmbBrokerClient.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbBrokerClient.Size = new System.Drawing.Size(155, 20);
            this.cmbBrokerClient.StyleController = this.layDefaultSettings;
            this.cmbBrokerClient.TabIndex = 6;
            // 
            // cmbBoard
            // 
            this.cmbBoard.EnableAutoFocus = true;
            this.cmbBoard.Location = new System.Drawing.Point(69, 74);
            this.cmbBoard.Name = "cmbBoard";
            this.cmbBoard.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBoard.Properties.NullText = "";
            this.cmbBoard.Size = new System.Drawing.Size(155, 20);
            this.cmbBoard.StyleController = this.layDefaultSettings;
            this.cmbBoard.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(52, 139);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 13);
            this.label4.StyleController = this.layDefaultSettings;
            this.label4.TabIndex = 10;
            this.label4.Text = "Apply";
            // 
            // label1
            // 
            this.label1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.label1.Location = new System.Drawing.Point(52, 122);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(142, 13);
            this.label1.StyleController = this.layDefaultSettings;
            this.label1.TabIndex = 9;
            this.label1.Text = "To reflect changes, click Save";
            // 
            // cmdOEApply
            // 
            this.cmdOEApply.Image = global::FenbeNor.BaseUI.Properties.Resources.Save_16x16;
            this.cmdOEApply.Location = new System.Drawing.Point(198, 122);
            this.cmdOEApply.MaximumSize = new System.Drawing.Size(26, 25);
            this.cmdOEApply.Name = "cmdOEApply";
            this.cmdOEApply.Size = new System.Drawing.Size(26, 25);
            this.cmdOEApply.StyleController = this.layDefaultSettings;
            this.cmdOEApply.TabIndex = 7;
            this.cmdOEApply.Click += new System.EventHandler(this.cmdOEApply_Click);
            // 
            // cmbSegment
            // 
            this.cmbSegment.EnableAutoFocus = true;
            this.cmbSegment.Location = new System.Drawing.Point(69, 50);
            this.cmbSegment.Name = "cmbSegment";
            this.cmbSegment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSegment.Properties.NullText = "";
            this.cmbSegment.Size = new System.Drawing.Size(155, 20);
            this.cmbSegment.StyleController = this.layDefaultSettings;
            this.cmbSegment.TabIndex = 4;
            // 
            // cmbFillType
            // 
            this.cmbFillType.EnableAutoFocus = true;
            this.cmbFillType.Location = new System.Drawing.Point(69, 26);
            this.cmbFillType.Name = "cmbFillType";
            this.cmbFillType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbFillType.Properties.NullText = "";
            this.cmbFillType.Size = new System.Drawing.Size(155, 20);
            this.cmbFillType.StyleController = this.layDefaultSettings;
            this.cmbFillType.TabIndex = 3;
            // 
            // cmbPriceType
            // 
            this.cmbPriceType.EnableAutoFocus = true;
            this.cmbPriceType.Location = new System.Drawing.Point(69, 2);
            this.cmbPriceType.Name = "cmbPriceType";
            this.cmbPriceType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPriceType.Properties.NullText = "";
            this.cmbPriceType.Size = new System.Drawing.Size(155, 20);
            this.cmbPriceType.StyleController = this.layDefaultSettings;
            this.cmbPriceType.TabIndex = 2;
            // 
            // txPictureEdit4
            // 
            this.txPictureEdit4.EditValue = global::FenbeNor.BaseUI.Properties.Resources.wave2;
            this.txPictureEdit4.Location = new System.Drawing.Point(2, 122);
            this.txPictureEdit4.Name = "txPictureEdit4";
            this.txPictureEdit4.Properties.AllowFocused = false;
            this.txPictureEdit4.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txPictureEdit4.Properties.Appearance.Options.UseBackColor = true;
            this.txPictureEdit4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txPictureEdit4.Properties.NullText = " ";
            this.txPictureEdit4.Properties.ShowMenu = false;
            this.txPictureEdit4.Size = new System.Drawing.Size(34, 38);
            this.txPictureEdit4.StyleController = this.layDefaultSettings;
            this.txPictureEdit4.TabIndex = 8;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "layoutControlGroup3";
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layPriceType,
            this.layFillType,
            this.laySegment,
            this.layoutControlItem16,
            this.layAlertAnimation,
            this.layoutControlItem21,
            this.emptySpaceItem2,
            this.emptySpaceItem3,
            this.layoutControlItem23,
            this.layBoard,
            this.layBrokerClient});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(226, 162);
            this.layoutControlGroup3.Text = "layoutControlGroup3";
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layPriceType
            // 
            this.layPriceType.Control = this.cmbPriceType;
            this.layPriceType.CustomizationFormText = "Price Type";
            this.layPriceType.Location = new System.Drawing.Point(0, 0);
            this.layPriceType.Name = "layPriceType";
            this.layPriceType.Size = new System.Drawing.Size(226, 24);
            this.layPriceType.Text = "Price Type";
            this.layPriceType.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layFillType
            // 
            this.layFillType.Control = this.cmbFillType;
            this.layFillType.CustomizationFormText = "Time In force";
            this.layFillType.Location = new System.Drawing.Point(0, 24);
            this.layFillType.Name = "layFillType";
            this.layFillType.Size = new System.Drawing.Size(226, 24);
            this.layFillType.Text = "Time In force";
            this.layFillType.TextSize = new System.Drawing.Size(63, 13);
            // 
            // laySegment
            // 
            this.laySegment.Control = this.cmbSegment;
            this.laySegment.CustomizationFormText = "Segment";
            this.laySegment.Location = new System.Drawing.Point(0, 48);
            this.laySegment.Name = "laySegment";
            this.laySegment.Size = new System.Drawing.Size(226, 24);
            this.laySegment.Text = "Segment";
            this.laySegment.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.cmdOEApply;
            this.layoutControlItem16.CustomizationFormText = "layoutControlItem16";
            this.layoutControlItem16.Location = new System.Drawing.Point(196, 120);
            this.layoutControlItem16.MaxSize = new System.Drawing.Size(30, 29);
            this.layoutControlItem16.MinSize = new System.Drawing.Size(30, 29);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(30, 29);
            this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem16.Text = "layoutControlItem16";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextToControlDistance = 0;
            this.layoutControlItem16.TextVisible = false;
            // 
            // layAlertAnimation
            // 
            this.layAlertAnimation.Control = this.txPictureEdit4;
            this.layAlertAnimation.CustomizationFormText = "layoutControlItem21";
            this.layAlertAnimation.Location = new System.Drawing.Point(0, 120);
            this.layAlertAnimation.MaxSize = new System.Drawing.Size(38, 42);
            this.layAlertAnimation.MinSize = new System.Drawing.Size(38, 42);
            this.layAlertAnimation.Name = "layAlertAnimation";
            this.layAlertAnimation.Size = new System.Drawing.Size(38, 42);
            this.layAlertAnimation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layAlertAnimation.Text = "layAlertAnimation";
            this.layAlertAnimation.TextSize = new System.Drawing.Size(0, 0);
            this.layAlertAnimation.TextToControlDistance = 0;
            this.layAlertAnimation.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.label1;
            this.layoutControlItem21.CustomizationFormText = "layoutControlItem21";
            this.layoutControlItem21.Location = new System.Drawing.Point(50, 120);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(146, 17);
            this.layoutControlItem21.Text = "layoutControlItem21";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextToControlDistance = 0;
            this.layoutControlItem21.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(38, 120);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(12, 42);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(196, 149);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(30, 13);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.label4;
            this.layoutControlItem23.CustomizationFormText = "layoutControlItem23";
            this.layoutControlItem23.Location = new System.Drawing.Point(50, 137);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(146, 25);
            this.layoutControlItem23.Text = "layoutControlItem23";
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextToControlDistance = 0;
            this.layoutControlItem23.TextVisible = false;
            // 
            // layBoard
            // 
            this.layBoard.Control = this.cmbBoard;
            this.layBoard.CustomizationFormText = "Board";
            this.layBoard.Location = new System.Drawing.Point(0, 72);
            this.layBoard.Name = "layBoard";
            this.layBoard.Size = new System.Drawing.Size(226, 24);
            this.layBoard.Text = "Board";
            this.layBoard.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layBrokerClient
            // 
            this.layBrokerClient.Control = this.cmbBrokerClient;
            this.layBrokerClient.CustomizationFormText = "Broker Client";
            this.layBrokerClient.Location = new System.Drawing.Point(0, 96);
            this.layBrokerClient.Name = "layBrokerClient";
            this.layBrokerClient.Size = new System.Drawing.Size(226, 24);
            this.layBrokerClient.Text = "Broker Client";
            this.layBrokerClient.TextSize = new System.Drawing.Size(63, 13);
            // 
            // cmbProduct
            // 
            this.cmbProduct.EnableAutoFocus = true;
            this.cmbProduct.Location = new System.Drawing.Point(185, 2);
            this.cmbProduct.Name = "cmbProduct";
            this.cmbProduct.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbProduct.Properties.NullText = "";
            this.cmbProduct.Size = new System.Drawing.Size(64, 20);
            this.cmbProduct.StyleController = this.txLayoutControl2;
            this.cmbProduct.TabIndex = 1;
            // 
            // cmbExchange
            // 
            this.cmbExchange.EnableAutoFocus = true;
            this.cmbExchange.Location = new System.Drawing.Point(53, 2);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbExchange.Properties.NullText = "";
            this.cmbExchange.Size = new System.Drawing.Size(77, 20);
            this.cmbExchange.StyleController = this.txLayoutControl2;
            this.cmbExchange.TabIndex = 0;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.layOtherSettings);
            this.groupControl2.Location = new System.Drawing.Point(2, 180);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(247, 96);
            this.groupControl2.TabIndex = 9;
            this.groupControl2.Text = "Other Settings";
            // 
            // layOtherSettings
            // 
            this.layOtherSettings.AllowCustomizationMenu = false;
            this.layOtherSettings.Controls.Add(this.chkClosePanelOnEscapeKey);
            this.layOtherSettings.Controls.Add(this.cmbDepthUpDown);
            this.layOtherSettings.Controls.Add(this.txPictureEdit3);
            this.layOtherSettings.Controls.Add(this.chkShowExchnageSymbol);
            this.layOtherSettings.Controls.Add(this.txPictureEdit2);
            this.layOtherSettings.Controls.Add(this.cmdQuantityShortcut);
            this.layOtherSettings.Controls.Add(this.clrBookBuyColor);
            this.layOtherSettings.Controls.Add(this.chkBUYSELLColor);
            this.layOtherSettings.Controls.Add(this.chkOrderPreview);
            this.layOtherSettings.Controls.Add(this.clrBookSellColor);
            this.layOtherSettings.Controls.Add(this.chkSettlorID);
            this.layOtherSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layOtherSettings.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem19,
            this.item0,
            this.layoutControlItem27});
            this.layOtherSettings.Location = new System.Drawing.Point(2, 21);
            this.layOtherSettings.Name = "layOtherSettings";
            this.layOtherSettings.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(638, 152, 443, 545);
            this.layOtherSettings.OptionsFocus.EnableAutoTabOrder = false;
            this.layOtherSettings.OptionsView.HighlightFocusedItem = true;
            this.layOtherSettings.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layOtherSettings.Root = this.layoutControlGroup7;
            this.layOtherSettings.Size = new System.Drawing.Size(243, 73);
            this.layOtherSettings.TabIndex = 0;
            this.layOtherSettings.Text = "txLayoutControl4";
            // 
            // cmbDepthUpDown
            // 
            this.cmbDepthUpDown.EnableAutoFocus = true;
            this.cmbDepthUpDown.Location = new System.Drawing.Point(104, 102);
            this.cmbDepthUpDown.Name = "cmbDepthUpDown";
            this.cmbDepthUpDown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbDepthUpDown.Properties.NullText = "";
            this.cmbDepthUpDown.Properties.NullValuePrompt = "Select any location";
            this.cmbDepthUpDown.Properties.NullValuePromptShowForEmptyValue = true;
            this.cmbDepthUpDown.Size = new System.Drawing.Size(135, 20);
            this.cmbDepthUpDown.StyleController = this.layOtherSettings;
            this.cmbDepthUpDown.TabIndex = 7;
            // 
            // txPictureEdit3
            // 
            this.txPictureEdit3.EditValue = global::FenbeNor.BaseUI.Properties.Resources.asterisk_orange;
            this.txPictureEdit3.Location = new System.Drawing.Point(4, -3);
            this.txPictureEdit3.Name = "txPictureEdit3";
            this.txPictureEdit3.Properties.AllowFocused = false;
            this.txPictureEdit3.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txPictureEdit3.Properties.Appearance.Options.UseBackColor = true;
            this.txPictureEdit3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txPictureEdit3.Properties.NullText = " ";
            this.txPictureEdit3.Properties.ShowMenu = false;
            this.txPictureEdit3.Size = new System.Drawing.Size(22, 22);
            this.txPictureEdit3.StyleController = this.layOtherSettings;
            this.txPictureEdit3.TabIndex = 8;
            // 
            // chkShowExchnageSymbol
            // 
            this.chkShowExchnageSymbol.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.chkShowExchnageSymbol.EnableAutoFocus = true;
            this.chkShowExchnageSymbol.Location = new System.Drawing.Point(30, 4);
            this.chkShowExchnageSymbol.Name = "chkShowExchnageSymbol";
            this.chkShowExchnageSymbol.Properties.Caption = "Show Exchange Symbol";
            this.chkShowExchnageSymbol.Size = new System.Drawing.Size(207, 19);
            this.chkShowExchnageSymbol.StyleController = this.layOtherSettings;
            this.chkShowExchnageSymbol.TabIndex = 13;
            // 
            // txPictureEdit2
            // 
            this.txPictureEdit2.EditValue = global::FenbeNor.BaseUI.Properties.Resources.warning;
            this.txPictureEdit2.Location = new System.Drawing.Point(4, 4);
            this.txPictureEdit2.Name = "txPictureEdit2";
            this.txPictureEdit2.Properties.AllowFocused = false;
            this.txPictureEdit2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txPictureEdit2.Properties.Appearance.Options.UseBackColor = true;
            this.txPictureEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txPictureEdit2.Properties.NullText = " ";
            this.txPictureEdit2.Properties.ShowMenu = false;
            this.txPictureEdit2.Size = new System.Drawing.Size(22, 20);
            this.txPictureEdit2.StyleController = this.layOtherSettings;
            this.txPictureEdit2.TabIndex = 8;
            // 
            // cmdQuantityShortcut
            // 
            this.cmdQuantityShortcut.Location = new System.Drawing.Point(128, -29);
            this.cmdQuantityShortcut.Name = "cmdQuantityShortcut";
            this.cmdQuantityShortcut.Size = new System.Drawing.Size(109, 22);
            this.cmdQuantityShortcut.StyleController = this.layOtherSettings;
            this.cmdQuantityShortcut.TabIndex = 16;
            this.cmdQuantityShortcut.Text = "Quantity Shortcuts";
            this.cmdQuantityShortcut.Click += new System.EventHandler(this.cmdQuantityShortcut_Click);
            // 
            // clrBookBuyColor
            // 
            this.clrBookBuyColor.EditValue = System.Drawing.Color.Empty;
            this.clrBookBuyColor.Location = new System.Drawing.Point(129, -3);
            this.clrBookBuyColor.Name = "clrBookBuyColor";
            this.clrBookBuyColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrBookBuyColor.Size = new System.Drawing.Size(54, 20);
            this.clrBookBuyColor.StyleController = this.layOtherSettings;
            this.clrBookBuyColor.TabIndex = 18;
            // 
            // chkBUYSELLColor
            // 
            this.chkBUYSELLColor.EnableAutoFocus = true;
            this.chkBUYSELLColor.Location = new System.Drawing.Point(30, -3);
            this.chkBUYSELLColor.Name = "chkBUYSELLColor";
            this.chkBUYSELLColor.Properties.Caption = "Buy / Sell Color";
            this.chkBUYSELLColor.Size = new System.Drawing.Size(95, 19);
            this.chkBUYSELLColor.StyleController = this.layOtherSettings;
            this.chkBUYSELLColor.TabIndex = 17;
            // 
            // chkOrderPreview
            // 
            this.chkOrderPreview.EnableAutoFocus = true;
            this.chkOrderPreview.Location = new System.Drawing.Point(30, -29);
            this.chkOrderPreview.Name = "chkOrderPreview";
            this.chkOrderPreview.Properties.Caption = "Order Preview";
            this.chkOrderPreview.Size = new System.Drawing.Size(94, 19);
            this.chkOrderPreview.StyleController = this.layOtherSettings;
            this.chkOrderPreview.TabIndex = 15;
            // 
            // clrBookSellColor
            // 
            this.clrBookSellColor.EditValue = System.Drawing.Color.Empty;
            this.clrBookSellColor.Location = new System.Drawing.Point(187, -3);
            this.clrBookSellColor.Name = "clrBookSellColor";
            this.clrBookSellColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrBookSellColor.Size = new System.Drawing.Size(50, 20);
            this.clrBookSellColor.StyleController = this.layOtherSettings;
            this.clrBookSellColor.TabIndex = 19;
            // 
            // chkSettlorID
            // 
            this.chkSettlorID.EnableAutoFocus = true;
            this.chkSettlorID.Location = new System.Drawing.Point(30, -52);
            this.chkSettlorID.Name = "chkSettlorID";
            this.chkSettlorID.Properties.Caption = "Settlor ID";
            this.chkSettlorID.Size = new System.Drawing.Size(207, 19);
            this.chkSettlorID.StyleController = this.layOtherSettings;
            this.chkSettlorID.TabIndex = 14;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.txPictureEdit2;
            this.layoutControlItem19.CustomizationFormText = "layoutControlItem19";
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(26, 24);
            this.layoutControlItem19.Text = "layoutControlItem19";
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextToControlDistance = 0;
            this.layoutControlItem19.TextVisible = false;
            // 
            // item0
            // 
            this.item0.Control = this.chkShowExchnageSymbol;
            this.item0.CustomizationFormText = "layoutControlItem8";
            this.item0.Location = new System.Drawing.Point(26, 0);
            this.item0.Name = "item0";
            this.item0.Size = new System.Drawing.Size(213, 23);
            this.item0.Text = "item0";
            this.item0.TextSize = new System.Drawing.Size(0, 0);
            this.item0.TextToControlDistance = 0;
            this.item0.TextVisible = false;
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.cmbDepthUpDown;
            this.layoutControlItem27.CustomizationFormText = "Depth Up Down flag";
            this.layoutControlItem27.Location = new System.Drawing.Point(0, 98);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(239, 24);
            this.layoutControlItem27.Text = "Depth Up Down flag";
            this.layoutControlItem27.TextSize = new System.Drawing.Size(96, 13);
            this.layoutControlItem27.TextToControlDistance = 5;
            // 
            // layoutControlGroup7
            // 
            this.layoutControlGroup7.CustomizationFormText = "layoutControlGroup4";
            this.layoutControlGroup7.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup7.GroupBordersVisible = false;
            this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.laySettlorID,
            this.layOrderPreview,
            this.layoutControlItem8,
            this.layBuyColor,
            this.laySellColor,
            this.layoutControlItem15,
            this.emptySpaceItem1,
            this.layoutControlItem20,
            this.emptySpaceItem9,
            this.emptySpaceItem8,
            this.emptySpaceItem4,
            this.layoutControlItem11});
            this.layoutControlGroup7.Location = new System.Drawing.Point(0, -56);
            this.layoutControlGroup7.Name = "layoutControlGroup7";
            this.layoutControlGroup7.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup7.Size = new System.Drawing.Size(241, 112);
            this.layoutControlGroup7.Text = "layoutControlGroup7";
            this.layoutControlGroup7.TextVisible = false;
            // 
            // laySettlorID
            // 
            this.laySettlorID.Control = this.chkSettlorID;
            this.laySettlorID.CustomizationFormText = "laySettlorID";
            this.laySettlorID.Location = new System.Drawing.Point(26, 0);
            this.laySettlorID.Name = "laySettlorID";
            this.laySettlorID.Size = new System.Drawing.Size(211, 23);
            this.laySettlorID.Text = "laySettlorID";
            this.laySettlorID.TextSize = new System.Drawing.Size(0, 0);
            this.laySettlorID.TextToControlDistance = 0;
            this.laySettlorID.TextVisible = false;
            // 
            // layOrderPreview
            // 
            this.layOrderPreview.Control = this.chkOrderPreview;
            this.layOrderPreview.CustomizationFormText = "layOrderPreview";
            this.layOrderPreview.Location = new System.Drawing.Point(26, 23);
            this.layOrderPreview.Name = "layOrderPreview";
            this.layOrderPreview.Size = new System.Drawing.Size(98, 26);
            this.layOrderPreview.Text = "layOrderPreview";
            this.layOrderPreview.TextSize = new System.Drawing.Size(0, 0);
            this.layOrderPreview.TextToControlDistance = 0;
            this.layOrderPreview.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.chkBUYSELLColor;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem8.Location = new System.Drawing.Point(26, 49);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(99, 26);
            this.layoutControlItem8.Text = "layoutControlItem8";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextToControlDistance = 0;
            this.layoutControlItem8.TextVisible = false;
            // 
            // layBuyColor
            // 
            this.layBuyColor.Control = this.clrBookBuyColor;
            this.layBuyColor.CustomizationFormText = "layBuyColor";
            this.layBuyColor.Location = new System.Drawing.Point(125, 49);
            this.layBuyColor.MaxSize = new System.Drawing.Size(58, 26);
            this.layBuyColor.MinSize = new System.Drawing.Size(58, 26);
            this.layBuyColor.Name = "layBuyColor";
            this.layBuyColor.Size = new System.Drawing.Size(58, 26);
            this.layBuyColor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layBuyColor.Text = "layBuyColor";
            this.layBuyColor.TextSize = new System.Drawing.Size(0, 0);
            this.layBuyColor.TextToControlDistance = 0;
            this.layBuyColor.TextVisible = false;
            // 
            // laySellColor
            // 
            this.laySellColor.Control = this.clrBookSellColor;
            this.laySellColor.CustomizationFormText = "laySellColor";
            this.laySellColor.Location = new System.Drawing.Point(183, 49);
            this.laySellColor.MaxSize = new System.Drawing.Size(54, 26);
            this.laySellColor.MinSize = new System.Drawing.Size(54, 26);
            this.laySellColor.Name = "laySellColor";
            this.laySellColor.Size = new System.Drawing.Size(54, 26);
            this.laySellColor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.laySellColor.Text = "laySellColor";
            this.laySellColor.TextSize = new System.Drawing.Size(0, 0);
            this.laySellColor.TextToControlDistance = 0;
            this.laySellColor.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.cmdQuantityShortcut;
            this.layoutControlItem15.CustomizationFormText = "layoutControlItem15";
            this.layoutControlItem15.Location = new System.Drawing.Point(124, 23);
            this.layoutControlItem15.MaxSize = new System.Drawing.Size(113, 26);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(113, 26);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(113, 26);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.Text = "layoutControlItem15";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextToControlDistance = 0;
            this.layoutControlItem15.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 75);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(26, 23);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.txPictureEdit3;
            this.layoutControlItem20.CustomizationFormText = "layoutControlItem20";
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 49);
            this.layoutControlItem20.MaxSize = new System.Drawing.Size(26, 26);
            this.layoutControlItem20.MinSize = new System.Drawing.Size(26, 26);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(26, 26);
            this.layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem20.Text = "layoutControlItem20";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextToControlDistance = 0;
            this.layoutControlItem20.TextVisible = false;
            // 
            // emptySpaceItem9
            // 
            this.emptySpaceItem9.AllowHotTrack = false;
            this.emptySpaceItem9.CustomizationFormText = "emptySpaceItem9";
            this.emptySpaceItem9.Location = new System.Drawing.Point(0, 23);
            this.emptySpaceItem9.MaxSize = new System.Drawing.Size(26, 26);
            this.emptySpaceItem9.MinSize = new System.Drawing.Size(26, 26);
            this.emptySpaceItem9.Name = "emptySpaceItem9";
            this.emptySpaceItem9.Size = new System.Drawing.Size(26, 26);
            this.emptySpaceItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem9.Text = "emptySpaceItem9";
            this.emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.CustomizationFormText = "emptySpaceItem8";
            this.emptySpaceItem8.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem8.MaxSize = new System.Drawing.Size(26, 23);
            this.emptySpaceItem8.MinSize = new System.Drawing.Size(26, 23);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(26, 23);
            this.emptySpaceItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem8.Text = "emptySpaceItem8";
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.Exchange,
            this.layProduct,
            this.layoutControlItem2,
            this.layoutControlItem5,
            this.layoutControlGroup5});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(251, 333);
            this.layoutControlGroup2.Text = "Root";
            this.layoutControlGroup2.TextVisible = false;
            // 
            // Exchange
            // 
            this.Exchange.Control = this.cmbExchange;
            this.Exchange.CustomizationFormText = "Exchange";
            this.Exchange.Location = new System.Drawing.Point(0, 0);
            this.Exchange.MaxSize = new System.Drawing.Size(132, 24);
            this.Exchange.MinSize = new System.Drawing.Size(132, 24);
            this.Exchange.Name = "Exchange";
            this.Exchange.Size = new System.Drawing.Size(132, 24);
            this.Exchange.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.Exchange.Text = "Exchange";
            this.Exchange.TextSize = new System.Drawing.Size(47, 13);
            // 
            // layProduct
            // 
            this.layProduct.Control = this.cmbProduct;
            this.layProduct.CustomizationFormText = "Product";
            this.layProduct.Location = new System.Drawing.Point(132, 0);
            this.layProduct.Name = "layProduct";
            this.layProduct.Size = new System.Drawing.Size(119, 24);
            this.layProduct.Text = "Product";
            this.layProduct.TextSize = new System.Drawing.Size(47, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.grpDefaultSettings;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(251, 154);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.groupControl2;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 178);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(251, 100);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.CaptionImage = global::FenbeNor.BaseUI.Properties.Resources.asterisk_orange;
            this.layoutControlGroup5.CustomizationFormText = "Shortcut";
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 278);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup5.Size = new System.Drawing.Size(251, 55);
            this.layoutControlGroup5.Text = "Shortcut";
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.cmbShortcutFiles;
            this.layoutControlItem10.CustomizationFormText = "File";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(245, 24);
            this.layoutControlItem10.Text = "Profile";
            this.layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(30, 13);
            this.layoutControlItem10.TextToControlDistance = 5;
            // 
            // grpRetains
            // 
            this.grpRetains.CaptionImage = global::FenbeNor.BaseUI.Properties.Resources.asterisk_orange;
            this.grpRetains.Controls.Add(this.layRetainInfo);
            this.grpRetains.Location = new System.Drawing.Point(261, 117);
            this.grpRetains.Name = "grpRetains";
            this.grpRetains.Size = new System.Drawing.Size(226, 176);
            this.grpRetains.TabIndex = 8;
            this.grpRetains.Text = "Retain informations";
            // 
            // layRetainInfo
            // 
            this.layRetainInfo.AllowCustomizationMenu = false;
            this.layRetainInfo.Controls.Add(this.chkRetainEQPrice);
            this.layRetainInfo.Controls.Add(this.txtOfficeCode);
            this.layRetainInfo.Controls.Add(this.chkRetainEQQty);
            this.layRetainInfo.Controls.Add(this.chkRetainSymbol);
            this.layRetainInfo.Controls.Add(this.chkRetainAccountCode);
            this.layRetainInfo.Controls.Add(this.chkCumulativeQty);
            this.layRetainInfo.Controls.Add(this.chkRetainOfficeCode);
            this.layRetainInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layRetainInfo.Location = new System.Drawing.Point(2, 24);
            this.layRetainInfo.Name = "layRetainInfo";
            this.layRetainInfo.OptionsFocus.EnableAutoTabOrder = false;
            this.layRetainInfo.OptionsView.HighlightFocusedItem = true;
            this.layRetainInfo.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layRetainInfo.Root = this.lcgRetainInfo;
            this.layRetainInfo.Size = new System.Drawing.Size(222, 150);
            this.layRetainInfo.TabIndex = 0;
            this.layRetainInfo.Text = "txLayoutControl3";
            // 
            // chkRetainEQPrice
            // 
            this.chkRetainEQPrice.EnableAutoFocus = true;
            this.chkRetainEQPrice.Location = new System.Drawing.Point(4, 97);
            this.chkRetainEQPrice.Name = "chkRetainEQPrice";
            this.chkRetainEQPrice.Properties.Caption = "Retain EQ Order Price";
            this.chkRetainEQPrice.Size = new System.Drawing.Size(214, 19);
            this.chkRetainEQPrice.StyleController = this.layRetainInfo;
            this.chkRetainEQPrice.TabIndex = 10;
            // 
            // txtOfficeCode
            // 
            this.txtOfficeCode.EnableAutoFocus = true;
            this.txtOfficeCode.Location = new System.Drawing.Point(132, 4);
            this.txtOfficeCode.Name = "txtOfficeCode";
            this.txtOfficeCode.Properties.MaxLength = 10;
            this.txtOfficeCode.Size = new System.Drawing.Size(86, 20);
            this.txtOfficeCode.StyleController = this.layRetainInfo;
            this.txtOfficeCode.TabIndex = 6;
            this.txtOfficeCode.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtOfficeCode_KeyUp);
            // 
            // chkRetainEQQty
            // 
            this.chkRetainEQQty.EnableAutoFocus = true;
            this.chkRetainEQQty.Location = new System.Drawing.Point(4, 74);
            this.chkRetainEQQty.Name = "chkRetainEQQty";
            this.chkRetainEQQty.Properties.Caption = "Retain EQ Order Qty";
            this.chkRetainEQQty.Size = new System.Drawing.Size(214, 19);
            this.chkRetainEQQty.StyleController = this.layRetainInfo;
            this.chkRetainEQQty.TabIndex = 9;
            // 
            // chkRetainSymbol
            // 
            this.chkRetainSymbol.EnableAutoFocus = true;
            this.chkRetainSymbol.Location = new System.Drawing.Point(4, 51);
            this.chkRetainSymbol.Name = "chkRetainSymbol";
            this.chkRetainSymbol.Properties.Caption = "Retain Symbol";
            this.chkRetainSymbol.Size = new System.Drawing.Size(214, 19);
            this.chkRetainSymbol.StyleController = this.layRetainInfo;
            this.chkRetainSymbol.TabIndex = 8;
            // 
            // chkRetainAccountCode
            // 
            this.chkRetainAccountCode.EnableAutoFocus = true;
            this.chkRetainAccountCode.Location = new System.Drawing.Point(4, 28);
            this.chkRetainAccountCode.Name = "chkRetainAccountCode";
            this.chkRetainAccountCode.Properties.Caption = "Retain Account Code";
            this.chkRetainAccountCode.Size = new System.Drawing.Size(214, 19);
            this.chkRetainAccountCode.StyleController = this.layRetainInfo;
            this.chkRetainAccountCode.TabIndex = 7;
            this.chkRetainAccountCode.CheckedChanged += new System.EventHandler(this.chkRetainAccountCode_CheckedChanged);
            // 
            // chkCumulativeQty
            // 
            this.chkCumulativeQty.EnableAutoFocus = true;
            this.chkCumulativeQty.Location = new System.Drawing.Point(4, 120);
            this.chkCumulativeQty.Name = "chkCumulativeQty";
            this.chkCumulativeQty.Properties.Caption = "Cumulative Qty";
            this.chkCumulativeQty.Size = new System.Drawing.Size(214, 19);
            this.chkCumulativeQty.StyleController = this.layRetainInfo;
            this.chkCumulativeQty.TabIndex = 13;
            // 
            // chkRetainOfficeCode
            // 
            this.chkRetainOfficeCode.EnableAutoFocus = true;
            this.chkRetainOfficeCode.Location = new System.Drawing.Point(4, 4);
            this.chkRetainOfficeCode.Name = "chkRetainOfficeCode";
            this.chkRetainOfficeCode.Properties.Caption = "Retain Office Code";
            this.chkRetainOfficeCode.Size = new System.Drawing.Size(124, 19);
            this.chkRetainOfficeCode.StyleController = this.layRetainInfo;
            this.chkRetainOfficeCode.TabIndex = 5;
            this.chkRetainOfficeCode.CheckedChanged += new System.EventHandler(this.chkRetainOfficeCode_CheckedChanged);
            // 
            // lcgRetainInfo
            // 
            this.lcgRetainInfo.CustomizationFormText = "layoutControlGroup5";
            this.lcgRetainInfo.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgRetainInfo.GroupBordersVisible = false;
            this.lcgRetainInfo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layRertainOfficeCode,
            this.layRetainAccountCode,
            this.layRetainSymbol,
            this.layRetainEQOrderQty,
            this.layoutControlItem7,
            this.layoutControlItem24,
            this.layoutControlItem9});
            this.lcgRetainInfo.Location = new System.Drawing.Point(0, 0);
            this.lcgRetainInfo.Name = "lcgRetainInfo";
            this.lcgRetainInfo.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.lcgRetainInfo.Size = new System.Drawing.Size(222, 150);
            this.lcgRetainInfo.Text = "lcgRetainInfo";
            this.lcgRetainInfo.TextVisible = false;
            // 
            // layRertainOfficeCode
            // 
            this.layRertainOfficeCode.Control = this.chkRetainOfficeCode;
            this.layRertainOfficeCode.CustomizationFormText = "layRertainOfficeCode";
            this.layRertainOfficeCode.Location = new System.Drawing.Point(0, 0);
            this.layRertainOfficeCode.Name = "layRertainOfficeCode";
            this.layRertainOfficeCode.Size = new System.Drawing.Size(128, 24);
            this.layRertainOfficeCode.Text = "layRertainOfficeCode";
            this.layRertainOfficeCode.TextSize = new System.Drawing.Size(0, 0);
            this.layRertainOfficeCode.TextToControlDistance = 0;
            this.layRertainOfficeCode.TextVisible = false;
            // 
            // layRetainAccountCode
            // 
            this.layRetainAccountCode.Control = this.chkRetainAccountCode;
            this.layRetainAccountCode.CustomizationFormText = "layRetainAccountCode";
            this.layRetainAccountCode.Location = new System.Drawing.Point(0, 24);
            this.layRetainAccountCode.Name = "layRetainAccountCode";
            this.layRetainAccountCode.Size = new System.Drawing.Size(218, 23);
            this.layRetainAccountCode.Text = "layRetainAccountCode";
            this.layRetainAccountCode.TextSize = new System.Drawing.Size(0, 0);
            this.layRetainAccountCode.TextToControlDistance = 0;
            this.layRetainAccountCode.TextVisible = false;
            // 
            // layRetainSymbol
            // 
            this.layRetainSymbol.Control = this.chkRetainSymbol;
            this.layRetainSymbol.CustomizationFormText = "layRetainSymbol";
            this.layRetainSymbol.Location = new System.Drawing.Point(0, 47);
            this.layRetainSymbol.Name = "layRetainSymbol";
            this.layRetainSymbol.Size = new System.Drawing.Size(218, 23);
            this.layRetainSymbol.Text = "layRetainSymbol";
            this.layRetainSymbol.TextSize = new System.Drawing.Size(0, 0);
            this.layRetainSymbol.TextToControlDistance = 0;
            this.layRetainSymbol.TextVisible = false;
            // 
            // layRetainEQOrderQty
            // 
            this.layRetainEQOrderQty.Control = this.chkRetainEQQty;
            this.layRetainEQOrderQty.CustomizationFormText = "layRetainEQOrderQty";
            this.layRetainEQOrderQty.Location = new System.Drawing.Point(0, 70);
            this.layRetainEQOrderQty.Name = "layRetainEQOrderQty";
            this.layRetainEQOrderQty.Size = new System.Drawing.Size(218, 23);
            this.layRetainEQOrderQty.Text = "layRetainEQOrderQty";
            this.layRetainEQOrderQty.TextSize = new System.Drawing.Size(0, 0);
            this.layRetainEQOrderQty.TextToControlDistance = 0;
            this.layRetainEQOrderQty.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.txtOfficeCode;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(128, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(90, 24);
            this.layoutControlItem7.Text = "layoutControlItem7";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.chkCumulativeQty;
            this.layoutControlItem24.CustomizationFormText = "layoutControlItem24";
            this.layoutControlItem24.Location = new System.Drawing.Point(0, 116);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(218, 30);
            this.layoutControlItem24.Text = "layoutControlItem24";
            this.layoutControlItem24.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem24.TextToControlDistance = 0;
            this.layoutControlItem24.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.chkRetainEQPrice;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 93);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(218, 23);
            this.layoutControlItem9.Text = "layoutControlItem9";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextToControlDistance = 0;
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem4,
            this.layoutControlItem6,
            this.layoutControlItem3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(489, 360);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.grpSettings;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(259, 360);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.grpCtrlQTY_LOT;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(259, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(230, 115);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.txPanelControl1;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(259, 295);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(230, 65);
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.grpRetains;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(259, 115);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(230, 180);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem10
            // 
            this.emptySpaceItem10.AllowHotTrack = false;
            this.emptySpaceItem10.CustomizationFormText = "emptySpaceItem10";
            this.emptySpaceItem10.Location = new System.Drawing.Point(38, 101);
            this.emptySpaceItem10.Name = "emptySpaceItem10";
            this.emptySpaceItem10.Size = new System.Drawing.Size(206, 13);
            this.emptySpaceItem10.Text = "emptySpaceItem10";
            this.emptySpaceItem10.TextSize = new System.Drawing.Size(0, 0);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 14);
            this.label3.TabIndex = 0;
            this.label3.Text = "label3";
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.CustomizationFormText = "layoutControlItem22";
            this.layoutControlItem22.Location = new System.Drawing.Point(71, 86);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(143, 15);
            this.layoutControlItem22.Text = "layoutControlItem22";
            this.layoutControlItem22.TextSize = new System.Drawing.Size(50, 20);
            this.layoutControlItem22.TextToControlDistance = 5;
            // 
            // qtyShortcuts
            // 
            this.qtyShortcuts.Controls.Add(this.cmdClose);
            this.qtyShortcuts.Controls.Add(this.commandButton1);
            this.qtyShortcuts.Location = new System.Drawing.Point(135, 73);
            this.qtyShortcuts.Name = "qtyShortcuts";
            this.qtyShortcuts.Size = new System.Drawing.Size(201, 99);
            this.qtyShortcuts.TabIndex = 3;
            // 
            // cmdClose
            // 
            this.cmdClose.Image = ((System.Drawing.Image)(resources.GetObject("cmdClose.Image")));
            this.cmdClose.Location = new System.Drawing.Point(175, 2);
            this.cmdClose.Margin = new System.Windows.Forms.Padding(1);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(23, 21);
            this.cmdClose.TabIndex = 2;
            // 
            // commandButton1
            // 
            this.commandButton1.Location = new System.Drawing.Point(175, 2);
            this.commandButton1.Margin = new System.Windows.Forms.Padding(1);
            this.commandButton1.Name = "commandButton1";
            this.commandButton1.Size = new System.Drawing.Size(23, 21);
            this.commandButton1.TabIndex = 2;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 98);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(237, 10);
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // chkClosePanelOnEscapeKey
            // 
            this.chkClosePanelOnEscapeKey.EnableAutoFocus = true;
            this.chkClosePanelOnEscapeKey.Location = new System.Drawing.Point(30, 23);
            this.chkClosePanelOnEscapeKey.Name = "chkClosePanelOnEscapeKey";
            this.chkClosePanelOnEscapeKey.Properties.Caption = "Close Panel On Escape Key";
            this.chkClosePanelOnEscapeKey.Size = new System.Drawing.Size(207, 19);
            this.chkClosePanelOnEscapeKey.StyleController = this.layOtherSettings;
            this.chkClosePanelOnEscapeKey.TabIndex = 15;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.chkClosePanelOnEscapeKey;
            this.layoutControlItem11.CustomizationFormText = "layoutControlItem11";
            this.layoutControlItem11.Location = new System.Drawing.Point(26, 75);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(211, 23);
            this.layoutControlItem11.Text = "layoutControlItem11";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextToControlDistance = 0;
            this.layoutControlItem11.TextVisible = false;
            // 
            // OrderEntrySettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.qtyShortcuts);
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "OrderEntrySettings";
            this.Size = new System.Drawing.Size(489, 360);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txPanelControl1)).EndInit();
            this.txPanelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl5)).EndInit();
            this.txLayoutControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txPictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCtrlQTY_LOT)).EndInit();
            this.grpCtrlQTY_LOT.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layLots_Qtys)).EndInit();
            this.layLots_Qtys.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtAlertPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAlertQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEquityOrderQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIncrementQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDerivateOrderLot.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layIncrementQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layEquityOrderQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDerivateLots)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSettings)).EndInit();
            this.grpSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl2)).EndInit();
            this.txLayoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbShortcutFiles.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDefaultSettings)).EndInit();
            this.grpDefaultSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layDefaultSettings)).EndInit();
            this.layDefaultSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbBrokerClient.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFillType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPriceType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txPictureEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPriceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layFillType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySegment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAlertAnimation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBoard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBrokerClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layOtherSettings)).EndInit();
            this.layOtherSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbDepthUpDown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txPictureEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowExchnageSymbol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txPictureEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrBookBuyColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBUYSELLColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOrderPreview.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrBookSellColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSettlorID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.item0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySettlorID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOrderPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBuyColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySellColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Exchange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpRetains)).EndInit();
            this.grpRetains.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layRetainInfo)).EndInit();
            this.layRetainInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkRetainEQPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOfficeCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRetainEQQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRetainSymbol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRetainAccountCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCumulativeQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRetainOfficeCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgRetainInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layRertainOfficeCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layRetainAccountCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layRetainSymbol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layRetainEQOrderQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            this.qtyShortcuts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkClosePanelOnEscapeKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private FenbeNor.BaseControls.Controls.TxPanelControl txPanelControl1;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl5;
        private FenbeNor.Strategy.BaseControls.TxPictureEdit txPictureEdit1;
        private FenbeNor.BaseControls.Controls.Label label2;
        private FenbeNor.BaseControls.Controls.CommandButton cmdApply;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.GroupControl grpCtrlQTY_LOT;
        private FenbeNor.BaseControls.Controls.TxLayoutControl layLots_Qtys;
        private FenbeNor.BaseControls.Controls.TxSpinEdit txtAlertPrice;
        private FenbeNor.BaseControls.Controls.TxSpinEdit txtAlertQty;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtEquityOrderQty;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtIncrementQty;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtDerivateOrderLot;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layIncrementQty;
        private DevExpress.XtraLayout.LayoutControlItem layEquityOrderQty;
        private DevExpress.XtraLayout.LayoutControlItem layDerivateLots;
        private DevExpress.XtraEditors.GroupControl grpSettings;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl2;
        private FenbeNor.BaseControls.Controls.TxSORTypeCombo cmbShortcutFiles;
        private DevExpress.XtraEditors.GroupControl grpDefaultSettings;
        private FenbeNor.BaseControls.Controls.TxLayoutControl layDefaultSettings;
        private FenbeNor.BaseControls.Controls.TxComboBox cmbBrokerClient;
        private FenbeNor.BaseControls.Controls.BoardCombo cmbBoard;
        private FenbeNor.BaseControls.Controls.Label label4;
        private FenbeNor.BaseControls.Controls.Label label1;
        private FenbeNor.BaseControls.Controls.CommandButton cmdOEApply;
        private FenbeNor.BaseControls.Controls.SegmentCombo cmbSegment;
        private FenbeNor.BaseControls.Controls.FillType cmbFillType;
        private FenbeNor.BaseControls.Controls.PriceType cmbPriceType;
        private FenbeNor.Strategy.BaseControls.TxPictureEdit txPictureEdit4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layPriceType;
        private DevExpress.XtraLayout.LayoutControlItem layFillType;
        private DevExpress.XtraLayout.LayoutControlItem laySegment;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layAlertAnimation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layBoard;
        private DevExpress.XtraLayout.LayoutControlItem layBrokerClient;
        private FenbeNor.BaseControls.Controls.ProductCombo cmbProduct;
        private FenbeNor.BaseControls.Controls.ExchangeCombo cmbExchange;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private FenbeNor.BaseControls.Controls.TxLayoutControl layOtherSettings;
        private FenbeNor.BaseControls.Controls.DepthUpDownFlag cmbDepthUpDown;
        private FenbeNor.Strategy.BaseControls.TxPictureEdit txPictureEdit3;
        private FenbeNor.BaseControls.Controls.CheckBox chkShowExchnageSymbol;
        private FenbeNor.Strategy.BaseControls.TxPictureEdit txPictureEdit2;
        private FenbeNor.BaseControls.Controls.CommandButton cmdQuantityShortcut;
        private DevExpress.XtraEditors.ColorPickEdit clrBookBuyColor;
        private FenbeNor.BaseControls.Controls.CheckBox chkBUYSELLColor;
        private FenbeNor.BaseControls.Controls.CheckBox chkOrderPreview;
        private DevExpress.XtraEditors.ColorPickEdit clrBookSellColor;
        private FenbeNor.BaseControls.Controls.CheckBox chkSettlorID;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem item0;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlItem laySettlorID;
        private DevExpress.XtraLayout.LayoutControlItem layOrderPreview;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layBuyColor;
        private DevExpress.XtraLayout.LayoutControlItem laySellColor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem Exchange;
        private DevExpress.XtraLayout.LayoutControlItem layProduct;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.GroupControl grpRetains;
        private FenbeNor.BaseControls.Controls.TxLayoutControl layRetainInfo;
        private FenbeNor.BaseControls.Controls.CheckBox chkRetainEQPrice;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtOfficeCode;
        private FenbeNor.BaseControls.Controls.CheckBox chkRetainEQQty;
        private FenbeNor.BaseControls.Controls.CheckBox chkRetainSymbol;
        private FenbeNor.BaseControls.Controls.CheckBox chkRetainAccountCode;
        private FenbeNor.BaseControls.Controls.CheckBox chkCumulativeQty;
        private FenbeNor.BaseControls.Controls.CheckBox chkRetainOfficeCode;
        private DevExpress.XtraLayout.LayoutControlGroup lcgRetainInfo;
        private DevExpress.XtraLayout.LayoutControlItem layRertainOfficeCode;
        private DevExpress.XtraLayout.LayoutControlItem layRetainAccountCode;
        private DevExpress.XtraLayout.LayoutControlItem layRetainSymbol;
        private DevExpress.XtraLayout.LayoutControlItem layRetainEQOrderQty;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
        private FenbeNor.BaseControls.Controls.Label label3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private QuantityShortcuts qtyShortcuts;
        private FenbeNor.BaseControls.Controls.CommandButton cmdClose;
        private FenbeNor.BaseControls.Controls.CommandButton commandButton1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private FenbeNor.BaseControls.Controls.CheckBox chkClosePanelOnEscapeKey;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
    }
}
