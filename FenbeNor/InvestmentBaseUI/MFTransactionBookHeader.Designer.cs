namespace FenbeNor.InvestmentBaseUI
{
    partial class MFTransactionBookHeader
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                FenbeNor.CacheManager.CacheManager.ServerDataRecived -= new FenbeNor.ObjectFactory.ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
            }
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
            this.lcMain = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.cmdExport = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmdHistory = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmdRefresh = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmbTxnType = new FenbeNor.BaseControls.Controls.TxMFTransactionTypeCombo();
            this.lblInvestorName = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.cmbInvestor = new FenbeNor.BaseControls.Controls.InvestorCombo(this.components);
            this.cmbExchange = new FenbeNor.BaseControls.Controls.ExchangeCombo(this.components);
            this.dtToDate = new FenbeNor.BaseControls.Controls.TxDatePicker();
            this.dtFromDate = new FenbeNor.BaseControls.Controls.TxDatePicker();
            this.cmbStatus = new FenbeNor.BaseControls.Controls.TxMFOrderStatusCombo();
            this.cmbDeliveryMode = new FenbeNor.BaseControls.Controls.DeliveryMode(this.components);
            this.cmbPaymentMode = new FenbeNor.BaseControls.Controls.PaymentOptionCombo(this.components);
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcToDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcExchange = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcInvestor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcPaymentMode = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcDeliveryMode = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcStatus = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcTxnType = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcFromDate = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.lcMain)).BeginInit();
            this.lcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTxnType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFromDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFromDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDeliveryMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPaymentMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcToDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcExchange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcInvestor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcPaymentMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcDeliveryMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcTxnType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcFromDate)).BeginInit();
            this.SuspendLayout();
            // 
            // lcMain
            // 
            this.lcMain.AllowCustomizationMenu = false;
            this.lcMain.Controls.Add(this.cmdExport);
            this.lcMain.Controls.Add(this.cmdHistory);
            this.lcMain.Controls.Add(this.cmdRefresh);
            this.lcMain.Controls.Add(this.cmbTxnType);
            this.lcMain.Controls.Add(this.lblInvestorName);
            this.lcMain.Controls.Add(this.cmbInvestor);
            this.lcMain.Controls.Add(this.cmbExchange);
            this.lcMain.Controls.Add(this.dtToDate);
            this.lcMain.Controls.Add(this.dtFromDate);
            this.lcMain.Controls.Add(this.cmbStatus);
            this.lcMain.Controls.Add(this.cmbDeliveryMode);
            this.lcMain.Controls.Add(this.cmbPaymentMode);
            this.lcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcMain.Location = new System.Drawing.Point(0, 0);
            this.lcMain.Name = "lcMain";
            this.lcMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(241, 254, 250, 422);
            this.lcMain.OptionsFocus.EnableAutoTabOrder = false;
            this.lcMain.OptionsView.HighlightFocusedItem = true;
            this.lcMain.Root = this.layoutControlGroup1;
            this.lcMain.Size = new System.Drawing.Size(783, 59);
            this.lcMain.TabIndex = 0;
            this.lcMain.Text = "txLayoutControl1";
            // 
            // cmdExport
            // 
            this.cmdExport.Image = global::FenbeNor.InvestmentBaseUI.Properties.Resources.export;
            this.cmdExport.Location = new System.Drawing.Point(730, 18);
            this.cmdExport.Name = "cmdExport";
            this.cmdExport.Size = new System.Drawing.Size(26, 22);
            this.cmdExport.StyleController = this.lcMain;
            this.cmdExport.TabIndex = 3;
            // 
            // cmdHistory
            // 
            this.cmdHistory.Image = global::FenbeNor.InvestmentBaseUI.Properties.Resources.paper_plane__pencil;
            this.cmdHistory.Location = new System.Drawing.Point(704, 18);
            this.cmdHistory.Name = "cmdHistory";
            this.cmdHistory.Size = new System.Drawing.Size(26, 22);
            this.cmdHistory.StyleController = this.lcMain;
            this.cmdHistory.TabIndex = 2;
            // 
            // cmdRefresh
            // 
            this.cmdRefresh.Image = global::FenbeNor.InvestmentBaseUI.Properties.Resources.refresh;
            this.cmdRefresh.Location = new System.Drawing.Point(678, 18);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Size = new System.Drawing.Size(26, 22);
            this.cmdRefresh.StyleController = this.lcMain;
            this.cmdRefresh.TabIndex = 1;
            // 
            // cmbTxnType
            // 
            this.cmbTxnType.EnableAutoFocus = true;
            this.cmbTxnType.Location = new System.Drawing.Point(256, 18);
            this.cmbTxnType.Name = "cmbTxnType";
            this.cmbTxnType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTxnType.Properties.NullText = "";
            this.cmbTxnType.Size = new System.Drawing.Size(71, 20);
            this.cmbTxnType.StyleController = this.lcMain;
            this.cmbTxnType.TabIndex = 8;
            // 
            // lblInvestorName
            // 
            this.lblInvestorName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblInvestorName.Location = new System.Drawing.Point(586, 42);
            this.lblInvestorName.Name = "lblInvestorName";
            this.lblInvestorName.Size = new System.Drawing.Size(168, 13);
            this.lblInvestorName.StyleController = this.lcMain;
            this.lblInvestorName.TabIndex = 4;
            // 
            // cmbInvestor
            // 
            this.cmbInvestor.ActionObject = null;
            this.cmbInvestor.AllowNewInvestor = false;
            this.cmbInvestor.EnableAutoFocus = true;
            this.cmbInvestor.Location = new System.Drawing.Point(586, 18);
            this.cmbInvestor.Name = "cmbInvestor";
            this.cmbInvestor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbInvestor.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbInvestor.Properties.NullText = "";
            this.cmbInvestor.Size = new System.Drawing.Size(90, 20);
            this.cmbInvestor.StyleController = this.lcMain;
            this.cmbInvestor.TabIndex = 0;
            // 
            // cmbExchange
            // 
            this.cmbExchange.EnableAutoFocus = true;
            this.cmbExchange.Location = new System.Drawing.Point(511, 18);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbExchange.Properties.NullText = "";
            this.cmbExchange.Size = new System.Drawing.Size(71, 20);
            this.cmbExchange.StyleController = this.lcMain;
            this.cmbExchange.TabIndex = 11;
            // 
            // dtToDate
            // 
            this.dtToDate.EditValue = null;
            this.dtToDate.EnableAutoFocus = true;
            this.dtToDate.Location = new System.Drawing.Point(423, 18);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dtToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dtToDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtToDate.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dtToDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtToDate.Size = new System.Drawing.Size(84, 20);
            this.dtToDate.StyleController = this.lcMain;
            this.dtToDate.TabIndex = 10;
            // 
            // dtFromDate
            // 
            this.dtFromDate.EditValue = null;
            this.dtFromDate.EnableAutoFocus = true;
            this.dtFromDate.Location = new System.Drawing.Point(331, 18);
            this.dtFromDate.Name = "dtFromDate";
            this.dtFromDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dtFromDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFromDate.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dtFromDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtFromDate.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dtFromDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtFromDate.Size = new System.Drawing.Size(88, 20);
            this.dtFromDate.StyleController = this.lcMain;
            this.dtFromDate.TabIndex = 9;
            // 
            // cmbStatus
            // 
            this.cmbStatus.EnableAutoFocus = true;
            this.cmbStatus.Location = new System.Drawing.Point(171, 18);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbStatus.Properties.NullText = "";
            this.cmbStatus.Size = new System.Drawing.Size(81, 20);
            this.cmbStatus.StyleController = this.lcMain;
            this.cmbStatus.TabIndex = 7;
            // 
            // cmbDeliveryMode
            // 
            this.cmbDeliveryMode.EnableAutoFocus = true;
            this.cmbDeliveryMode.Location = new System.Drawing.Point(88, 18);
            this.cmbDeliveryMode.Name = "cmbDeliveryMode";
            this.cmbDeliveryMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbDeliveryMode.Properties.NullText = "";
            this.cmbDeliveryMode.Size = new System.Drawing.Size(79, 20);
            this.cmbDeliveryMode.StyleController = this.lcMain;
            this.cmbDeliveryMode.TabIndex = 6;
            // 
            // cmbPaymentMode
            // 
            this.cmbPaymentMode.EnableAutoFocus = true;
            this.cmbPaymentMode.Location = new System.Drawing.Point(2, 18);
            this.cmbPaymentMode.Name = "cmbPaymentMode";
            this.cmbPaymentMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPaymentMode.Properties.NullText = "";
            this.cmbPaymentMode.Size = new System.Drawing.Size(82, 20);
            this.cmbPaymentMode.StyleController = this.lcMain;
            this.cmbPaymentMode.TabIndex = 5;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcToDate,
            this.lcExchange,
            this.lcInvestor,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.emptySpaceItem2,
            this.emptySpaceItem3,
            this.emptySpaceItem4,
            this.emptySpaceItem1,
            this.layoutControlItem4,
            this.emptySpaceItem7,
            this.lcPaymentMode,
            this.lcDeliveryMode,
            this.lcStatus,
            this.lcTxnType,
            this.lcFromDate});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(783, 59);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lcToDate
            // 
            this.lcToDate.Control = this.dtToDate;
            this.lcToDate.CustomizationFormText = "To Date";
            this.lcToDate.Location = new System.Drawing.Point(421, 0);
            this.lcToDate.MaxSize = new System.Drawing.Size(88, 40);
            this.lcToDate.MinSize = new System.Drawing.Size(88, 40);
            this.lcToDate.Name = "lcToDate";
            this.lcToDate.Size = new System.Drawing.Size(88, 40);
            this.lcToDate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcToDate.Text = "To Date";
            this.lcToDate.TextLocation = DevExpress.Utils.Locations.Top;
            this.lcToDate.TextSize = new System.Drawing.Size(71, 13);
            // 
            // lcExchange
            // 
            this.lcExchange.Control = this.cmbExchange;
            this.lcExchange.CustomizationFormText = "Exchange";
            this.lcExchange.Location = new System.Drawing.Point(509, 0);
            this.lcExchange.MaxSize = new System.Drawing.Size(75, 40);
            this.lcExchange.MinSize = new System.Drawing.Size(75, 40);
            this.lcExchange.Name = "lcExchange";
            this.lcExchange.Size = new System.Drawing.Size(75, 40);
            this.lcExchange.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcExchange.Text = "Exchange";
            this.lcExchange.TextLocation = DevExpress.Utils.Locations.Top;
            this.lcExchange.TextSize = new System.Drawing.Size(71, 13);
            // 
            // lcInvestor
            // 
            this.lcInvestor.Control = this.cmbInvestor;
            this.lcInvestor.CustomizationFormText = "Investor ID";
            this.lcInvestor.Location = new System.Drawing.Point(584, 0);
            this.lcInvestor.Name = "lcInvestor";
            this.lcInvestor.Size = new System.Drawing.Size(94, 40);
            this.lcInvestor.Text = "Investor ID";
            this.lcInvestor.TextLocation = DevExpress.Utils.Locations.Top;
            this.lcInvestor.TextSize = new System.Drawing.Size(71, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cmdRefresh;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(678, 18);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(26, 22);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(26, 22);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Size = new System.Drawing.Size(26, 22);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.cmdHistory;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(704, 18);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(26, 22);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(26, 22);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem2.Size = new System.Drawing.Size(26, 22);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cmdExport;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(730, 18);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(26, 22);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(26, 22);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem3.Size = new System.Drawing.Size(26, 22);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(704, 0);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 18);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(10, 18);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(26, 18);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(678, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(26, 18);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(730, 0);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(26, 18);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(26, 18);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(26, 18);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 40);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(584, 19);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.lblInvestorName;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(584, 40);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(172, 19);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.CustomizationFormText = "emptySpaceItem7";
            this.emptySpaceItem7.Location = new System.Drawing.Point(756, 0);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(27, 59);
            this.emptySpaceItem7.Text = "emptySpaceItem7";
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcPaymentMode
            // 
            this.lcPaymentMode.Control = this.cmbPaymentMode;
            this.lcPaymentMode.CustomizationFormText = "Payment Mode";
            this.lcPaymentMode.Location = new System.Drawing.Point(0, 0);
            this.lcPaymentMode.MaxSize = new System.Drawing.Size(86, 40);
            this.lcPaymentMode.MinSize = new System.Drawing.Size(86, 40);
            this.lcPaymentMode.Name = "lcPaymentMode";
            this.lcPaymentMode.Size = new System.Drawing.Size(86, 40);
            this.lcPaymentMode.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcPaymentMode.Text = "Payment Mode";
            this.lcPaymentMode.TextLocation = DevExpress.Utils.Locations.Top;
            this.lcPaymentMode.TextSize = new System.Drawing.Size(71, 13);
            // 
            // lcDeliveryMode
            // 
            this.lcDeliveryMode.Control = this.cmbDeliveryMode;
            this.lcDeliveryMode.CustomizationFormText = "Delivery Mode";
            this.lcDeliveryMode.Location = new System.Drawing.Point(86, 0);
            this.lcDeliveryMode.MaxSize = new System.Drawing.Size(83, 40);
            this.lcDeliveryMode.MinSize = new System.Drawing.Size(83, 40);
            this.lcDeliveryMode.Name = "lcDeliveryMode";
            this.lcDeliveryMode.Size = new System.Drawing.Size(83, 40);
            this.lcDeliveryMode.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcDeliveryMode.Text = "Delivery Mode";
            this.lcDeliveryMode.TextLocation = DevExpress.Utils.Locations.Top;
            this.lcDeliveryMode.TextSize = new System.Drawing.Size(71, 13);
            // 
            // lcStatus
            // 
            this.lcStatus.Control = this.cmbStatus;
            this.lcStatus.CustomizationFormText = "Status";
            this.lcStatus.Location = new System.Drawing.Point(169, 0);
            this.lcStatus.MaxSize = new System.Drawing.Size(85, 40);
            this.lcStatus.MinSize = new System.Drawing.Size(85, 40);
            this.lcStatus.Name = "lcStatus";
            this.lcStatus.Size = new System.Drawing.Size(85, 40);
            this.lcStatus.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcStatus.Text = "Status";
            this.lcStatus.TextLocation = DevExpress.Utils.Locations.Top;
            this.lcStatus.TextSize = new System.Drawing.Size(71, 13);
            // 
            // lcTxnType
            // 
            this.lcTxnType.Control = this.cmbTxnType;
            this.lcTxnType.CustomizationFormText = "Txn Type";
            this.lcTxnType.Location = new System.Drawing.Point(254, 0);
            this.lcTxnType.MaxSize = new System.Drawing.Size(75, 40);
            this.lcTxnType.MinSize = new System.Drawing.Size(75, 40);
            this.lcTxnType.Name = "lcTxnType";
            this.lcTxnType.Size = new System.Drawing.Size(75, 40);
            this.lcTxnType.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcTxnType.Text = "Txn Type";
            this.lcTxnType.TextLocation = DevExpress.Utils.Locations.Top;
            this.lcTxnType.TextSize = new System.Drawing.Size(71, 13);
            // 
            // lcFromDate
            // 
            this.lcFromDate.Control = this.dtFromDate;
            this.lcFromDate.CustomizationFormText = "From Date";
            this.lcFromDate.Location = new System.Drawing.Point(329, 0);
            this.lcFromDate.MaxSize = new System.Drawing.Size(92, 40);
            this.lcFromDate.MinSize = new System.Drawing.Size(92, 40);
            this.lcFromDate.Name = "lcFromDate";
            this.lcFromDate.Size = new System.Drawing.Size(92, 40);
            this.lcFromDate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcFromDate.Text = "From Date";
            this.lcFromDate.TextLocation = DevExpress.Utils.Locations.Top;
            this.lcFromDate.TextSize = new System.Drawing.Size(71, 13);
            // 
            // MFTransactionBookHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lcMain);
            this.Name = "MFTransactionBookHeader";
            this.Size = new System.Drawing.Size(783, 59);
            ((System.ComponentModel.ISupportInitialize)(this.lcMain)).EndInit();
            this.lcMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbTxnType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFromDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFromDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDeliveryMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPaymentMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcToDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcExchange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcInvestor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcPaymentMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcDeliveryMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcTxnType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcFromDate)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl lcMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.PaymentOptionCombo cmbPaymentMode;
        private FenbeNor.BaseControls.Controls.DeliveryMode cmbDeliveryMode;
        private FenbeNor.BaseControls.Controls.TxMFOrderStatusCombo cmbStatus;
        private FenbeNor.BaseControls.Controls.TxDatePicker dtFromDate;
        private FenbeNor.BaseControls.Controls.ExchangeCombo cmbExchange;
        private FenbeNor.BaseControls.Controls.TxDatePicker dtToDate;
        private FenbeNor.BaseControls.Controls.InvestorCombo cmbInvestor;
        private FenbeNor.BaseControls.Controls.TxMFTransactionTypeCombo cmbTxnType;
        private FenbeNor.BaseControls.Controls.CommandButton cmdRefresh;
        private FenbeNor.BaseControls.Controls.CommandButton cmdHistory;
        private FenbeNor.BaseControls.Controls.CommandButton cmdExport;
        private DevExpress.XtraLayout.LayoutControlItem lcTxnType;
        private FenbeNor.BaseControls.Controls.Label lblInvestorName;
        private DevExpress.XtraLayout.LayoutControlItem lcPaymentMode;
        private DevExpress.XtraLayout.LayoutControlItem lcDeliveryMode;
        private DevExpress.XtraLayout.LayoutControlItem lcStatus;
        private DevExpress.XtraLayout.LayoutControlItem lcFromDate;
        private DevExpress.XtraLayout.LayoutControlItem lcToDate;
        private DevExpress.XtraLayout.LayoutControlItem lcExchange;
        private DevExpress.XtraLayout.LayoutControlItem lcInvestor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
    }
}
