namespace FenbeNor.InvestmentBaseUI.IPO
{
    partial class IPOOrderEntryHeader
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
            this.components = new System.ComponentModel.Container();
            Dapfor.Net.Ui.Header header1 = new Dapfor.Net.Ui.Header();
            this.layMain = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.txtAddressTwo = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtJointName2 = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtAddressOne = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtJointName1 = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtAddress = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtName = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.cmdGetDetails = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmbPaymentMode = new FenbeNor.BaseControls.Controls.TxLookUpEdit(this.components);
            this.IPOWatchGrid = new FenbeNor.BaseControls.Controls.TxGrid();
            this.cmbInvestor = new FenbeNor.BaseControls.Controls.InvestorCombo(this.components);
            this.cmbClientType = new FenbeNor.BaseControls.Controls.TxLookUpEdit(this.components);
            this.lblCutOffTime = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblRetailValue = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblMinQty = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblDiscount = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblLotSize = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblCapPrice = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblFloorPrice = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblEndDate = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblStartDate = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblIssueType = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblIssueName = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.layIssueName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layIssueType = new DevExpress.XtraLayout.LayoutControlItem();
            this.layStartDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layEndDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layFloorPrice = new DevExpress.XtraLayout.LayoutControlItem();
            this.layCapPrice = new DevExpress.XtraLayout.LayoutControlItem();
            this.layLotSize = new DevExpress.XtraLayout.LayoutControlItem();
            this.layDiscount = new DevExpress.XtraLayout.LayoutControlItem();
            this.layMinQty = new DevExpress.XtraLayout.LayoutControlItem();
            this.layRetailValue = new DevExpress.XtraLayout.LayoutControlItem();
            this.layEndCutOffTime = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGrpMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layGrpOEDetails = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layClientType = new DevExpress.XtraLayout.LayoutControlItem();
            this.layInvestor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layPaymentMode = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGetDetails = new DevExpress.XtraLayout.LayoutControlItem();
            this.layAddressInformations = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layAddress = new DevExpress.XtraLayout.LayoutControlItem();
            this.layJointName1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layAddressOne = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layJointName2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layAddressTwo = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitAddress = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layMain)).BeginInit();
            this.layMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressTwo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJointName2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressOne.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJointName1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPaymentMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IPOWatchGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbClientType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layIssueName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layIssueType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layFloorPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCapPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layLotSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDiscount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layMinQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layRetailValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layEndCutOffTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpOEDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layClientType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layInvestor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPaymentMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGetDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAddressInformations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layJointName1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAddressOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layJointName2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAddressTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layMain
            // 
            this.layMain.AllowCustomizationMenu = false;
            this.layMain.Controls.Add(this.txtAddressTwo);
            this.layMain.Controls.Add(this.txtJointName2);
            this.layMain.Controls.Add(this.txtAddressOne);
            this.layMain.Controls.Add(this.txtJointName1);
            this.layMain.Controls.Add(this.txtAddress);
            this.layMain.Controls.Add(this.txtName);
            this.layMain.Controls.Add(this.cmdGetDetails);
            this.layMain.Controls.Add(this.cmbPaymentMode);
            this.layMain.Controls.Add(this.IPOWatchGrid);
            this.layMain.Controls.Add(this.cmbInvestor);
            this.layMain.Controls.Add(this.cmbClientType);
            this.layMain.Controls.Add(this.lblCutOffTime);
            this.layMain.Controls.Add(this.lblRetailValue);
            this.layMain.Controls.Add(this.lblMinQty);
            this.layMain.Controls.Add(this.lblDiscount);
            this.layMain.Controls.Add(this.lblLotSize);
            this.layMain.Controls.Add(this.lblCapPrice);
            this.layMain.Controls.Add(this.lblFloorPrice);
            this.layMain.Controls.Add(this.lblEndDate);
            this.layMain.Controls.Add(this.lblStartDate);
            this.layMain.Controls.Add(this.lblIssueType);
            this.layMain.Controls.Add(this.lblIssueName);
            this.layMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layMain.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layIssueName,
            this.layIssueType,
            this.layStartDate,
            this.layEndDate,
            this.layFloorPrice,
            this.layCapPrice,
            this.layLotSize,
            this.layDiscount,
            this.layMinQty,
            this.layRetailValue,
            this.layEndCutOffTime});
            this.layMain.Location = new System.Drawing.Point(0, 0);
            this.layMain.Name = "layMain";
            this.layMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(578, 430, 250, 350);
            this.layMain.OptionsFocus.EnableAutoTabOrder = false;
            this.layMain.OptionsView.HighlightFocusedItem = true;
            this.layMain.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layMain.Root = this.layGrpMain;
            this.layMain.Size = new System.Drawing.Size(700, 226);
            this.layMain.TabIndex = 0;
            this.layMain.Text = "txLayoutControl1";
            // 
            // txtAddressTwo
            // 
            this.txtAddressTwo.EnableAutoFocus = true;
            this.txtAddressTwo.Location = new System.Drawing.Point(609, 199);
            this.txtAddressTwo.Name = "txtAddressTwo";
            this.txtAddressTwo.Properties.ReadOnly = true;
            this.txtAddressTwo.Size = new System.Drawing.Size(84, 20);
            this.txtAddressTwo.StyleController = this.layMain;
            this.txtAddressTwo.TabIndex = 9;
            // 
            // txtJointName2
            // 
            this.txtJointName2.EnableAutoFocus = true;
            this.txtJointName2.Location = new System.Drawing.Point(82, 189);
            this.txtJointName2.Name = "txtJointName2";
            this.txtJointName2.Properties.ReadOnly = true;
            this.txtJointName2.Size = new System.Drawing.Size(523, 20);
            this.txtJointName2.StyleController = this.layMain;
            this.txtJointName2.TabIndex = 8;
            // 
            // txtAddressOne
            // 
            this.txtAddressOne.EnableAutoFocus = true;
            this.txtAddressOne.Location = new System.Drawing.Point(609, 165);
            this.txtAddressOne.Name = "txtAddressOne";
            this.txtAddressOne.Properties.ReadOnly = true;
            this.txtAddressOne.Size = new System.Drawing.Size(84, 20);
            this.txtAddressOne.StyleController = this.layMain;
            this.txtAddressOne.TabIndex = 7;
            // 
            // txtJointName1
            // 
            this.txtJointName1.EnableAutoFocus = true;
            this.txtJointName1.Location = new System.Drawing.Point(82, 165);
            this.txtJointName1.Name = "txtJointName1";
            this.txtJointName1.Properties.ReadOnly = true;
            this.txtJointName1.Size = new System.Drawing.Size(523, 20);
            this.txtJointName1.StyleController = this.layMain;
            this.txtJointName1.TabIndex = 6;
            // 
            // txtAddress
            // 
            this.txtAddress.EnableAutoFocus = true;
            this.txtAddress.Location = new System.Drawing.Point(279, 141);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Properties.ReadOnly = true;
            this.txtAddress.Size = new System.Drawing.Size(414, 20);
            this.txtAddress.StyleController = this.layMain;
            this.txtAddress.TabIndex = 5;
            // 
            // txtName
            // 
            this.txtName.EnableAutoFocus = true;
            this.txtName.Location = new System.Drawing.Point(82, 141);
            this.txtName.Name = "txtName";
            this.txtName.Properties.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(118, 20);
            this.txtName.StyleController = this.layMain;
            this.txtName.TabIndex = 4;
            // 
            // cmdGetDetails
            // 
            this.cmdGetDetails.Location = new System.Drawing.Point(597, 83);
            this.cmdGetDetails.Name = "cmdGetDetails";
            this.cmdGetDetails.Size = new System.Drawing.Size(96, 22);
            this.cmdGetDetails.StyleController = this.layMain;
            this.cmdGetDetails.TabIndex = 3;
            this.cmdGetDetails.Text = "&Get Details";
            // 
            // cmbPaymentMode
            // 
            this.cmbPaymentMode.AllowNew = false;
            this.cmbPaymentMode.EnableAutoFocus = true;
            this.cmbPaymentMode.Location = new System.Drawing.Point(457, 83);
            this.cmbPaymentMode.Name = "cmbPaymentMode";
            this.cmbPaymentMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPaymentMode.Properties.NullText = "";
            this.cmbPaymentMode.Size = new System.Drawing.Size(136, 20);
            this.cmbPaymentMode.StyleController = this.layMain;
            this.cmbPaymentMode.TabIndex = 2;
            // 
            // IPOWatchGrid
            // 
            this.IPOWatchGrid.Appearance.HorizontalLines = true;
            this.IPOWatchGrid.Appearance.VerticalLines = true;
            this.IPOWatchGrid.AutoAdjustRowHeight = true;
            this.IPOWatchGrid.DataConnection.AllowNew = false;
            this.IPOWatchGrid.EnableBaloonToolTip = true;
            this.IPOWatchGrid.EnableLayoutChangeNotification = true;
            this.IPOWatchGrid.EnableOneTimeSort = false;
            this.IPOWatchGrid.EnablePattrenNotification = false;
            this.IPOWatchGrid.EnableToolTip = false;
            this.IPOWatchGrid.ExportFieldDelimiter = ",";
            this.IPOWatchGrid.ExportFieldWrapper = "\"";
            this.IPOWatchGrid.FocusSettings.Mode = (Dapfor.Net.Ui.FocusMode)1;
            this.IPOWatchGrid.HeaderAutoStrech = false;
            header1.Configurable = false;
            header1.StretchMode = (Dapfor.Net.Ui.ColumnStretchMode)1;
            this.IPOWatchGrid.Headers.Add(header1);
            this.IPOWatchGrid.HideHeaderMenu = false;
            this.IPOWatchGrid.HideScroolBars = false;
            this.IPOWatchGrid.Hierarchy.ButtonBehaviour = (Dapfor.Net.Ui.ExpansionButtonBehaviour)2;
            this.IPOWatchGrid.HighlighMode = (FenbeNor.ObjectFactory.NotifyMode)1;
            this.IPOWatchGrid.Highlighting.Enabled = false;
            this.IPOWatchGrid.Highlighting.Fading = false;
            this.IPOWatchGrid.LayoutChanged = false;
            this.IPOWatchGrid.LayoutChangeWarningCaptionResID = null;
            this.IPOWatchGrid.LayoutChangeWarningResID = null;
            this.IPOWatchGrid.LayoutFilePath = null;
            this.IPOWatchGrid.Location = new System.Drawing.Point(3, 3);
            this.IPOWatchGrid.MatchType = (FenbeNor.ObjectFactory.SearchMatchType)1;
            this.IPOWatchGrid.Name = "IPOWatchGrid";
            this.IPOWatchGrid.NotifyRowChange = false;
            this.IPOWatchGrid.RegularExpression = null;
            this.IPOWatchGrid.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.IPOWatchGrid.SearchField = null;
            this.IPOWatchGrid.ShowNegative = true;
            this.IPOWatchGrid.ShowZeroValue = true;
            this.IPOWatchGrid.Size = new System.Drawing.Size(694, 53);
            this.IPOWatchGrid.TabIndex = 10;
            this.IPOWatchGrid.TabStop = false;
            this.IPOWatchGrid.Text = "txGrid1";
            this.IPOWatchGrid.Tooltips.Orientation = System.Drawing.ContentAlignment.TopLeft;
            this.IPOWatchGrid.TreatTabAsNextRowNavigation = false;
            // 
            // cmbInvestor
            // 
            this.cmbInvestor.ActionObject = null;
            this.cmbInvestor.AllowNewInvestor = false;
            this.cmbInvestor.EnableAutoFocus = true;
            this.cmbInvestor.Location = new System.Drawing.Point(282, 83);
            this.cmbInvestor.Name = "cmbInvestor";
            this.cmbInvestor.Properties.AutoComplete = false;
            this.cmbInvestor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbInvestor.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbInvestor.Properties.NullText = "";
            this.cmbInvestor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbInvestor.Size = new System.Drawing.Size(96, 20);
            this.cmbInvestor.StyleController = this.layMain;
            this.cmbInvestor.TabIndex = 1;
            // 
            // cmbClientType
            // 
            this.cmbClientType.AllowNew = false;
            this.cmbClientType.EnableAutoFocus = true;
            this.cmbClientType.Location = new System.Drawing.Point(82, 83);
            this.cmbClientType.Name = "cmbClientType";
            this.cmbClientType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbClientType.Properties.NullText = "";
            this.cmbClientType.Size = new System.Drawing.Size(121, 20);
            this.cmbClientType.StyleController = this.layMain;
            this.cmbClientType.TabIndex = 0;
            // 
            // lblCutOffTime
            // 
            this.lblCutOffTime.Location = new System.Drawing.Point(3, 19);
            this.lblCutOffTime.Name = "lblCutOffTime";
            this.lblCutOffTime.Size = new System.Drawing.Size(93, 13);
            this.lblCutOffTime.StyleController = this.layMain;
            this.lblCutOffTime.TabIndex = 14;
            this.lblCutOffTime.Text = "End Cut-off Time";
            // 
            // lblRetailValue
            // 
            this.lblRetailValue.Location = new System.Drawing.Point(3, 19);
            this.lblRetailValue.Name = "lblRetailValue";
            this.lblRetailValue.Size = new System.Drawing.Size(93, 13);
            this.lblRetailValue.StyleController = this.layMain;
            this.lblRetailValue.TabIndex = 13;
            this.lblRetailValue.Text = "Retail Value";
            // 
            // lblMinQty
            // 
            this.lblMinQty.Location = new System.Drawing.Point(3, 19);
            this.lblMinQty.Name = "lblMinQty";
            this.lblMinQty.Size = new System.Drawing.Size(93, 13);
            this.lblMinQty.StyleController = this.layMain;
            this.lblMinQty.TabIndex = 12;
            this.lblMinQty.Text = "Min Qty";
            // 
            // lblDiscount
            // 
            this.lblDiscount.Location = new System.Drawing.Point(3, 3);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new System.Drawing.Size(41, 13);
            this.lblDiscount.StyleController = this.layMain;
            this.lblDiscount.TabIndex = 11;
            this.lblDiscount.Text = "Discount";
            // 
            // lblLotSize
            // 
            this.lblLotSize.Location = new System.Drawing.Point(3, 3);
            this.lblLotSize.Name = "lblLotSize";
            this.lblLotSize.Size = new System.Drawing.Size(37, 13);
            this.lblLotSize.StyleController = this.layMain;
            this.lblLotSize.TabIndex = 10;
            this.lblLotSize.Text = "Lot Size";
            // 
            // lblCapPrice
            // 
            this.lblCapPrice.Location = new System.Drawing.Point(3, 3);
            this.lblCapPrice.Name = "lblCapPrice";
            this.lblCapPrice.Size = new System.Drawing.Size(45, 13);
            this.lblCapPrice.StyleController = this.layMain;
            this.lblCapPrice.TabIndex = 9;
            this.lblCapPrice.Text = "Cap Price";
            // 
            // lblFloorPrice
            // 
            this.lblFloorPrice.Location = new System.Drawing.Point(3, 3);
            this.lblFloorPrice.Name = "lblFloorPrice";
            this.lblFloorPrice.Size = new System.Drawing.Size(50, 13);
            this.lblFloorPrice.StyleController = this.layMain;
            this.lblFloorPrice.TabIndex = 8;
            this.lblFloorPrice.Text = "Floor Price";
            // 
            // lblEndDate
            // 
            this.lblEndDate.Location = new System.Drawing.Point(3, 19);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(93, 13);
            this.lblEndDate.StyleController = this.layMain;
            this.lblEndDate.TabIndex = 7;
            this.lblEndDate.Text = "End Date";
            // 
            // lblStartDate
            // 
            this.lblStartDate.Location = new System.Drawing.Point(3, 19);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(93, 13);
            this.lblStartDate.StyleController = this.layMain;
            this.lblStartDate.TabIndex = 6;
            this.lblStartDate.Text = "Start Date";
            // 
            // lblIssueType
            // 
            this.lblIssueType.Location = new System.Drawing.Point(3, 19);
            this.lblIssueType.Name = "lblIssueType";
            this.lblIssueType.Size = new System.Drawing.Size(93, 13);
            this.lblIssueType.StyleController = this.layMain;
            this.lblIssueType.TabIndex = 5;
            this.lblIssueType.Text = "Issue Type";
            // 
            // lblIssueName
            // 
            this.lblIssueName.Location = new System.Drawing.Point(3, 19);
            this.lblIssueName.Name = "lblIssueName";
            this.lblIssueName.Size = new System.Drawing.Size(93, 13);
            this.lblIssueName.StyleController = this.layMain;
            this.lblIssueName.TabIndex = 4;
            this.lblIssueName.Text = "Issue Name";
            // 
            // layIssueName
            // 
            this.layIssueName.Control = this.lblIssueName;
            this.layIssueName.CustomizationFormText = "Issue Name";
            this.layIssueName.Location = new System.Drawing.Point(0, 0);
            this.layIssueName.Name = "layIssueName";
            this.layIssueName.Size = new System.Drawing.Size(97, 33);
            this.layIssueName.Text = "Issue Name";
            this.layIssueName.TextLocation = DevExpress.Utils.Locations.Top;
            this.layIssueName.TextSize = new System.Drawing.Size(81, 13);
            this.layIssueName.TextToControlDistance = 5;
            // 
            // layIssueType
            // 
            this.layIssueType.Control = this.lblIssueType;
            this.layIssueType.CustomizationFormText = "Issue Type";
            this.layIssueType.Location = new System.Drawing.Point(0, 0);
            this.layIssueType.Name = "layIssueType";
            this.layIssueType.Size = new System.Drawing.Size(97, 33);
            this.layIssueType.Text = "Issue Type";
            this.layIssueType.TextLocation = DevExpress.Utils.Locations.Top;
            this.layIssueType.TextSize = new System.Drawing.Size(81, 13);
            this.layIssueType.TextToControlDistance = 5;
            // 
            // layStartDate
            // 
            this.layStartDate.Control = this.lblStartDate;
            this.layStartDate.CustomizationFormText = "Start Date";
            this.layStartDate.Location = new System.Drawing.Point(0, 0);
            this.layStartDate.Name = "layStartDate";
            this.layStartDate.Size = new System.Drawing.Size(97, 33);
            this.layStartDate.Text = "Start Date";
            this.layStartDate.TextLocation = DevExpress.Utils.Locations.Top;
            this.layStartDate.TextSize = new System.Drawing.Size(81, 13);
            this.layStartDate.TextToControlDistance = 5;
            // 
            // layEndDate
            // 
            this.layEndDate.Control = this.lblEndDate;
            this.layEndDate.CustomizationFormText = "End Date";
            this.layEndDate.Location = new System.Drawing.Point(0, 0);
            this.layEndDate.Name = "layEndDate";
            this.layEndDate.Size = new System.Drawing.Size(97, 33);
            this.layEndDate.Text = "End Date";
            this.layEndDate.TextLocation = DevExpress.Utils.Locations.Top;
            this.layEndDate.TextSize = new System.Drawing.Size(81, 13);
            this.layEndDate.TextToControlDistance = 5;
            // 
            // layFloorPrice
            // 
            this.layFloorPrice.Control = this.lblFloorPrice;
            this.layFloorPrice.CustomizationFormText = "Floor Price";
            this.layFloorPrice.Location = new System.Drawing.Point(0, 0);
            this.layFloorPrice.Name = "layFloorPrice";
            this.layFloorPrice.Size = new System.Drawing.Size(54, 33);
            this.layFloorPrice.Text = "Floor Price";
            this.layFloorPrice.TextLocation = DevExpress.Utils.Locations.Top;
            this.layFloorPrice.TextSize = new System.Drawing.Size(0, 0);
            this.layFloorPrice.TextToControlDistance = 0;
            this.layFloorPrice.TextVisible = false;
            // 
            // layCapPrice
            // 
            this.layCapPrice.Control = this.lblCapPrice;
            this.layCapPrice.CustomizationFormText = "Cap Price";
            this.layCapPrice.Location = new System.Drawing.Point(0, 0);
            this.layCapPrice.Name = "layCapPrice";
            this.layCapPrice.Size = new System.Drawing.Size(49, 33);
            this.layCapPrice.Text = "Cap Price";
            this.layCapPrice.TextLocation = DevExpress.Utils.Locations.Top;
            this.layCapPrice.TextSize = new System.Drawing.Size(0, 0);
            this.layCapPrice.TextToControlDistance = 0;
            this.layCapPrice.TextVisible = false;
            // 
            // layLotSize
            // 
            this.layLotSize.Control = this.lblLotSize;
            this.layLotSize.CustomizationFormText = "Lot Size";
            this.layLotSize.Location = new System.Drawing.Point(0, 0);
            this.layLotSize.Name = "layLotSize";
            this.layLotSize.Size = new System.Drawing.Size(41, 33);
            this.layLotSize.Text = "Lot Size";
            this.layLotSize.TextLocation = DevExpress.Utils.Locations.Top;
            this.layLotSize.TextSize = new System.Drawing.Size(0, 0);
            this.layLotSize.TextToControlDistance = 0;
            this.layLotSize.TextVisible = false;
            // 
            // layDiscount
            // 
            this.layDiscount.Control = this.lblDiscount;
            this.layDiscount.CustomizationFormText = "Discount";
            this.layDiscount.Location = new System.Drawing.Point(0, 0);
            this.layDiscount.Name = "layDiscount";
            this.layDiscount.Size = new System.Drawing.Size(45, 33);
            this.layDiscount.Text = "Discount";
            this.layDiscount.TextLocation = DevExpress.Utils.Locations.Top;
            this.layDiscount.TextSize = new System.Drawing.Size(0, 0);
            this.layDiscount.TextToControlDistance = 0;
            this.layDiscount.TextVisible = false;
            // 
            // layMinQty
            // 
            this.layMinQty.Control = this.lblMinQty;
            this.layMinQty.CustomizationFormText = "Min Qty";
            this.layMinQty.Location = new System.Drawing.Point(0, 0);
            this.layMinQty.Name = "layMinQty";
            this.layMinQty.Size = new System.Drawing.Size(97, 33);
            this.layMinQty.Text = "Min Qty";
            this.layMinQty.TextLocation = DevExpress.Utils.Locations.Top;
            this.layMinQty.TextSize = new System.Drawing.Size(81, 13);
            this.layMinQty.TextToControlDistance = 5;
            // 
            // layRetailValue
            // 
            this.layRetailValue.Control = this.lblRetailValue;
            this.layRetailValue.CustomizationFormText = "Retail Value";
            this.layRetailValue.Location = new System.Drawing.Point(0, 0);
            this.layRetailValue.Name = "layRetailValue";
            this.layRetailValue.Size = new System.Drawing.Size(97, 33);
            this.layRetailValue.Text = "Retail Value";
            this.layRetailValue.TextLocation = DevExpress.Utils.Locations.Top;
            this.layRetailValue.TextSize = new System.Drawing.Size(81, 13);
            this.layRetailValue.TextToControlDistance = 5;
            // 
            // layEndCutOffTime
            // 
            this.layEndCutOffTime.Control = this.lblCutOffTime;
            this.layEndCutOffTime.CustomizationFormText = "End Cut-off Time";
            this.layEndCutOffTime.Location = new System.Drawing.Point(0, 0);
            this.layEndCutOffTime.Name = "layEndCutOffTime";
            this.layEndCutOffTime.Size = new System.Drawing.Size(1093, 33);
            this.layEndCutOffTime.Text = "End Cut-off Time";
            this.layEndCutOffTime.TextLocation = DevExpress.Utils.Locations.Top;
            this.layEndCutOffTime.TextSize = new System.Drawing.Size(81, 13);
            this.layEndCutOffTime.TextToControlDistance = 5;
            // 
            // layGrpMain
            // 
            this.layGrpMain.CustomizationFormText = "layGrpMain";
            this.layGrpMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layGrpMain.GroupBordersVisible = false;
            this.layGrpMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layGrpOEDetails,
            this.layAddressInformations,
            this.splitAddress,
            this.layoutControlItem1});
            this.layGrpMain.Location = new System.Drawing.Point(0, 0);
            this.layGrpMain.Name = "Root";
            this.layGrpMain.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layGrpMain.Size = new System.Drawing.Size(700, 226);
            this.layGrpMain.Text = "Root";
            this.layGrpMain.TextVisible = false;
            // 
            // layGrpOEDetails
            // 
            this.layGrpOEDetails.CustomizationFormText = " ";
            this.layGrpOEDetails.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layClientType,
            this.layInvestor,
            this.layPaymentMode,
            this.layGetDetails});
            this.layGrpOEDetails.Location = new System.Drawing.Point(0, 57);
            this.layGrpOEDetails.Name = "layGrpOEDetails";
            this.layGrpOEDetails.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layGrpOEDetails.Size = new System.Drawing.Size(698, 53);
            this.layGrpOEDetails.Text = " ";
            // 
            // layClientType
            // 
            this.layClientType.Control = this.cmbClientType;
            this.layClientType.CustomizationFormText = "Client Type";
            this.layClientType.Location = new System.Drawing.Point(0, 0);
            this.layClientType.Name = "layClientType";
            this.layClientType.Size = new System.Drawing.Size(200, 26);
            this.layClientType.Text = "Client Type";
            this.layClientType.TextSize = new System.Drawing.Size(71, 13);
            // 
            // layInvestor
            // 
            this.layInvestor.Control = this.cmbInvestor;
            this.layInvestor.CustomizationFormText = "Investor ID";
            this.layInvestor.Location = new System.Drawing.Point(200, 0);
            this.layInvestor.Name = "layInvestor";
            this.layInvestor.Size = new System.Drawing.Size(175, 26);
            this.layInvestor.Text = "Investor ID";
            this.layInvestor.TextSize = new System.Drawing.Size(71, 13);
            // 
            // layPaymentMode
            // 
            this.layPaymentMode.Control = this.cmbPaymentMode;
            this.layPaymentMode.CustomizationFormText = "Payment Mode";
            this.layPaymentMode.Location = new System.Drawing.Point(375, 0);
            this.layPaymentMode.Name = "layPaymentMode";
            this.layPaymentMode.Size = new System.Drawing.Size(215, 26);
            this.layPaymentMode.Text = "Payment Mode";
            this.layPaymentMode.TextSize = new System.Drawing.Size(71, 13);
            // 
            // layGetDetails
            // 
            this.layGetDetails.Control = this.cmdGetDetails;
            this.layGetDetails.CustomizationFormText = "Get Details";
            this.layGetDetails.Location = new System.Drawing.Point(590, 0);
            this.layGetDetails.MaxSize = new System.Drawing.Size(100, 26);
            this.layGetDetails.MinSize = new System.Drawing.Size(100, 26);
            this.layGetDetails.Name = "layGetDetails";
            this.layGetDetails.Size = new System.Drawing.Size(100, 26);
            this.layGetDetails.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layGetDetails.Text = "Get Details";
            this.layGetDetails.TextSize = new System.Drawing.Size(0, 0);
            this.layGetDetails.TextToControlDistance = 0;
            this.layGetDetails.TextVisible = false;
            // 
            // layAddressInformations
            // 
            this.layAddressInformations.CustomizationFormText = "Address Informations";
            this.layAddressInformations.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layName,
            this.layAddress,
            this.layJointName1,
            this.layAddressOne,
            this.emptySpaceItem2,
            this.layJointName2,
            this.layAddressTwo});
            this.layAddressInformations.Location = new System.Drawing.Point(0, 115);
            this.layAddressInformations.Name = "layAddressInformations";
            this.layAddressInformations.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layAddressInformations.Size = new System.Drawing.Size(698, 109);
            this.layAddressInformations.Text = "Address Informations";
            this.layAddressInformations.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layName
            // 
            this.layName.Control = this.txtName;
            this.layName.CustomizationFormText = "Name";
            this.layName.Location = new System.Drawing.Point(0, 0);
            this.layName.Name = "layName";
            this.layName.Size = new System.Drawing.Size(197, 24);
            this.layName.Text = "Name";
            this.layName.TextSize = new System.Drawing.Size(71, 13);
            // 
            // layAddress
            // 
            this.layAddress.Control = this.txtAddress;
            this.layAddress.CustomizationFormText = "Address";
            this.layAddress.Location = new System.Drawing.Point(197, 0);
            this.layAddress.Name = "layAddress";
            this.layAddress.Size = new System.Drawing.Size(493, 24);
            this.layAddress.Text = "Address";
            this.layAddress.TextSize = new System.Drawing.Size(71, 13);
            // 
            // layJointName1
            // 
            this.layJointName1.Control = this.txtJointName1;
            this.layJointName1.CustomizationFormText = "Joint Name 1";
            this.layJointName1.Location = new System.Drawing.Point(0, 24);
            this.layJointName1.Name = "layJointName1";
            this.layJointName1.Size = new System.Drawing.Size(602, 24);
            this.layJointName1.Text = "Joint Name 1";
            this.layJointName1.TextSize = new System.Drawing.Size(71, 13);
            // 
            // layAddressOne
            // 
            this.layAddressOne.Control = this.txtAddressOne;
            this.layAddressOne.CustomizationFormText = "layAddressOne";
            this.layAddressOne.Location = new System.Drawing.Point(602, 24);
            this.layAddressOne.Name = "layAddressOne";
            this.layAddressOne.Size = new System.Drawing.Size(88, 24);
            this.layAddressOne.Text = "layAddressOne";
            this.layAddressOne.TextSize = new System.Drawing.Size(0, 0);
            this.layAddressOne.TextToControlDistance = 0;
            this.layAddressOne.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(602, 48);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(88, 0);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(88, 10);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(88, 10);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layJointName2
            // 
            this.layJointName2.Control = this.txtJointName2;
            this.layJointName2.CustomizationFormText = "Joint Name 2";
            this.layJointName2.Location = new System.Drawing.Point(0, 48);
            this.layJointName2.Name = "layJointName2";
            this.layJointName2.Size = new System.Drawing.Size(602, 34);
            this.layJointName2.Text = "Joint Name 2";
            this.layJointName2.TextSize = new System.Drawing.Size(71, 13);
            // 
            // layAddressTwo
            // 
            this.layAddressTwo.Control = this.txtAddressTwo;
            this.layAddressTwo.CustomizationFormText = "layAddressTwo";
            this.layAddressTwo.Location = new System.Drawing.Point(602, 58);
            this.layAddressTwo.Name = "layAddressTwo";
            this.layAddressTwo.Size = new System.Drawing.Size(88, 24);
            this.layAddressTwo.Text = "layAddressTwo";
            this.layAddressTwo.TextSize = new System.Drawing.Size(0, 0);
            this.layAddressTwo.TextToControlDistance = 0;
            this.layAddressTwo.TextVisible = false;
            // 
            // splitAddress
            // 
            this.splitAddress.AllowHotTrack = true;
            this.splitAddress.CustomizationFormText = "splitAddress";
            this.splitAddress.Location = new System.Drawing.Point(0, 110);
            this.splitAddress.Name = "splitAddress";
            this.splitAddress.Size = new System.Drawing.Size(698, 5);
            this.splitAddress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.IPOWatchGrid;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 57);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 57);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(698, 57);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // IPOOrderEntryHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layMain);
            this.Name = "IPOOrderEntryHeader";
            this.Size = new System.Drawing.Size(700, 226);
            ((System.ComponentModel.ISupportInitialize)(this.layMain)).EndInit();
            this.layMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressTwo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJointName2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressOne.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJointName1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPaymentMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IPOWatchGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbClientType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layIssueName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layIssueType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layFloorPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCapPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layLotSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDiscount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layMinQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layRetailValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layEndCutOffTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpOEDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layClientType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layInvestor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPaymentMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGetDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAddressInformations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layJointName1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAddressOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layJointName2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAddressTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl layMain;
        private DevExpress.XtraLayout.LayoutControlGroup layGrpMain;
        private FenbeNor.BaseControls.Controls.Label lblIssueType;
        private FenbeNor.BaseControls.Controls.Label lblIssueName;
        private DevExpress.XtraLayout.LayoutControlItem layIssueName;
        private DevExpress.XtraLayout.LayoutControlItem layIssueType;
        private FenbeNor.BaseControls.Controls.Label lblStartDate;
        private DevExpress.XtraLayout.LayoutControlItem layStartDate;
        private FenbeNor.BaseControls.Controls.Label lblEndDate;
        private DevExpress.XtraLayout.LayoutControlItem layEndDate;
        private FenbeNor.BaseControls.Controls.Label lblFloorPrice;
        private DevExpress.XtraLayout.LayoutControlItem layFloorPrice;
        private FenbeNor.BaseControls.Controls.Label lblCapPrice;
        private DevExpress.XtraLayout.LayoutControlItem layCapPrice;
        private FenbeNor.BaseControls.Controls.Label lblLotSize;
        private DevExpress.XtraLayout.LayoutControlItem layLotSize;
        private FenbeNor.BaseControls.Controls.Label lblDiscount;
        private DevExpress.XtraLayout.LayoutControlItem layDiscount;
        private FenbeNor.BaseControls.Controls.Label lblMinQty;
        private DevExpress.XtraLayout.LayoutControlItem layMinQty;
        private FenbeNor.BaseControls.Controls.Label lblRetailValue;
        private DevExpress.XtraLayout.LayoutControlItem layRetailValue;
        private FenbeNor.BaseControls.Controls.Label lblCutOffTime;
        private DevExpress.XtraLayout.LayoutControlItem layEndCutOffTime;
        private FenbeNor.BaseControls.Controls.TxLookUpEdit cmbClientType;
        private DevExpress.XtraLayout.LayoutControlItem layClientType;
        private FenbeNor.BaseControls.Controls.InvestorCombo cmbInvestor;
        private DevExpress.XtraLayout.LayoutControlItem layInvestor;
        private FenbeNor.BaseControls.Controls.TxLookUpEdit cmbPaymentMode;
        private DevExpress.XtraLayout.LayoutControlItem layPaymentMode;
        private FenbeNor.BaseControls.Controls.CommandButton cmdGetDetails;
        private DevExpress.XtraLayout.LayoutControlItem layGetDetails;
        private DevExpress.XtraLayout.LayoutControlGroup layGrpOEDetails;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtName;
        private DevExpress.XtraLayout.LayoutControlGroup layAddressInformations;
        private DevExpress.XtraLayout.LayoutControlItem layName;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtAddress;
        private DevExpress.XtraLayout.LayoutControlItem layAddress;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtAddressOne;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtJointName1;
        private DevExpress.XtraLayout.LayoutControlItem layJointName1;
        private DevExpress.XtraLayout.LayoutControlItem layAddressOne;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtJointName2;
        private DevExpress.XtraLayout.LayoutControlItem layJointName2;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtAddressTwo;
        private DevExpress.XtraLayout.LayoutControlItem layAddressTwo;
        private DevExpress.XtraLayout.SplitterItem splitAddress;
        private FenbeNor.BaseControls.Controls.TxGrid IPOWatchGrid;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
