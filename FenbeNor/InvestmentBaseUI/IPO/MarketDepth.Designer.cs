namespace FenbeNor.InvestmentBaseUI.IPO
{
    partial class MarketDepth
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// ---------------------------------------------------------------------------------------
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"> true if managed resources 
        /// should be disposed; otherwise, false.</param>
        /// ---------------------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        /// ---------------------------------------------------------------------------------------
        #region Component Designer generated code

        /// ---------------------------------------------------------------------------------------
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.lblCutOffTime = new FenbeNor.BaseControls.Controls.TxLabelDateTimeControl();
            this.lblRetailMaxValue = new FenbeNor.BaseControls.Controls.TxLabelNumericControl();
            this.lblMinQty = new FenbeNor.BaseControls.Controls.TxLabelNumericControl();
            this.lblCapPrice = new FenbeNor.BaseControls.Controls.TxLabelNumericControl();
            this.lblFloorPrice = new FenbeNor.BaseControls.Controls.TxLabelNumericControl();
            this.lblLotSize = new FenbeNor.BaseControls.Controls.TxLabelNumericControl();
            this.lblEndDate = new FenbeNor.BaseControls.Controls.TxLabelDateTimeControl();
            this.lblStartDate = new FenbeNor.BaseControls.Controls.TxLabelDateTimeControl();
            this.lblIssueSize = new FenbeNor.BaseControls.Controls.TxLabelNumericControl();
            this.lblTotalBuyQty = new FenbeNor.BaseControls.Controls.TxLabelNumericControl();
            this.grdDepth = new FenbeNor.BaseControls.Controls.TxGrid();
            this.cmbSymbol = new FenbeNor.BaseControls.Controls.ScriptCombo();
            this.lblIssueType = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.cmbProduct = new FenbeNor.BaseControls.Controls.ProductCombo(this.components);
            this.cmbExchange = new FenbeNor.BaseControls.Controls.ExchangeCombo(this.components);
            this.btnRefresh = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layHeader = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layExchange = new DevExpress.XtraLayout.LayoutControlItem();
            this.layProduct = new DevExpress.XtraLayout.LayoutControlItem();
            this.layScript = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySubmit = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layDetails = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layIssueSize = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layStartDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layEndDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layLotSize = new DevExpress.XtraLayout.LayoutControlItem();
            this.layFloorPrice = new DevExpress.XtraLayout.LayoutControlItem();
            this.layCAPPrice = new DevExpress.XtraLayout.LayoutControlItem();
            this.layMinQty = new DevExpress.XtraLayout.LayoutControlItem();
            this.layRetailMaxValue = new DevExpress.XtraLayout.LayoutControlItem();
            this.layCutOffTime = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSymbol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExchange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layScript)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySubmit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layIssueSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layLotSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layFloorPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCAPPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layMinQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layRetailMaxValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCutOffTime)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.lblCutOffTime);
            this.txLayoutControl1.Controls.Add(this.lblRetailMaxValue);
            this.txLayoutControl1.Controls.Add(this.lblMinQty);
            this.txLayoutControl1.Controls.Add(this.lblCapPrice);
            this.txLayoutControl1.Controls.Add(this.lblFloorPrice);
            this.txLayoutControl1.Controls.Add(this.lblLotSize);
            this.txLayoutControl1.Controls.Add(this.lblEndDate);
            this.txLayoutControl1.Controls.Add(this.lblStartDate);
            this.txLayoutControl1.Controls.Add(this.lblIssueSize);
            this.txLayoutControl1.Controls.Add(this.lblTotalBuyQty);
            this.txLayoutControl1.Controls.Add(this.grdDepth);
            this.txLayoutControl1.Controls.Add(this.cmbSymbol);
            this.txLayoutControl1.Controls.Add(this.lblIssueType);
            this.txLayoutControl1.Controls.Add(this.cmbProduct);
            this.txLayoutControl1.Controls.Add(this.cmbExchange);
            this.txLayoutControl1.Controls.Add(this.btnRefresh);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(459, 233);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // lblCutOffTime
            // 
            this.lblCutOffTime.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCutOffTime.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblCutOffTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCutOffTime.FormatString = "HH:mm:ss";
            this.lblCutOffTime.Location = new System.Drawing.Point(236, 215);
            this.lblCutOffTime.Name = "lblCutOffTime";
            this.lblCutOffTime.Size = new System.Drawing.Size(218, 13);
            this.lblCutOffTime.StyleController = this.txLayoutControl1;
            this.lblCutOffTime.TabIndex = 19;
            this.lblCutOffTime.UseFormater = true;
            // 
            // lblRetailMaxValue
            // 
            this.lblRetailMaxValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblRetailMaxValue.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblRetailMaxValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblRetailMaxValue.FormatString = "{0:#,#0}";
            this.lblRetailMaxValue.Location = new System.Drawing.Point(89, 215);
            this.lblRetailMaxValue.Name = "lblRetailMaxValue";
            this.lblRetailMaxValue.ShowZeroValue = true;
            this.lblRetailMaxValue.Size = new System.Drawing.Size(76, 13);
            this.lblRetailMaxValue.StyleController = this.txLayoutControl1;
            this.lblRetailMaxValue.TabIndex = 18;
            this.lblRetailMaxValue.Text = "0";
            // 
            // lblMinQty
            // 
            this.lblMinQty.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblMinQty.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblMinQty.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMinQty.FormatString = "{0:#,#0}";
            this.lblMinQty.Location = new System.Drawing.Point(351, 198);
            this.lblMinQty.Name = "lblMinQty";
            this.lblMinQty.ShowZeroValue = true;
            this.lblMinQty.Size = new System.Drawing.Size(103, 13);
            this.lblMinQty.StyleController = this.txLayoutControl1;
            this.lblMinQty.TabIndex = 17;
            this.lblMinQty.Text = "0";
            // 
            // lblCapPrice
            // 
            this.lblCapPrice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCapPrice.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblCapPrice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCapPrice.FormatString = "{0:#,#0}";
            this.lblCapPrice.Location = new System.Drawing.Point(219, 198);
            this.lblCapPrice.Name = "lblCapPrice";
            this.lblCapPrice.ShowZeroValue = true;
            this.lblCapPrice.Size = new System.Drawing.Size(86, 13);
            this.lblCapPrice.StyleController = this.txLayoutControl1;
            this.lblCapPrice.TabIndex = 16;
            this.lblCapPrice.Text = "0";
            // 
            // lblFloorPrice
            // 
            this.lblFloorPrice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblFloorPrice.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblFloorPrice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblFloorPrice.FormatString = "{0:#,#0}";
            this.lblFloorPrice.Location = new System.Drawing.Point(60, 198);
            this.lblFloorPrice.Name = "lblFloorPrice";
            this.lblFloorPrice.ShowZeroValue = true;
            this.lblFloorPrice.Size = new System.Drawing.Size(105, 13);
            this.lblFloorPrice.StyleController = this.txLayoutControl1;
            this.lblFloorPrice.TabIndex = 15;
            this.lblFloorPrice.Text = "0";
            // 
            // lblLotSize
            // 
            this.lblLotSize.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblLotSize.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblLotSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblLotSize.FormatString = "{0:#,#0}";
            this.lblLotSize.Location = new System.Drawing.Point(351, 181);
            this.lblLotSize.Name = "lblLotSize";
            this.lblLotSize.ShowZeroValue = true;
            this.lblLotSize.Size = new System.Drawing.Size(103, 13);
            this.lblLotSize.StyleController = this.txLayoutControl1;
            this.lblLotSize.TabIndex = 14;
            this.lblLotSize.Text = "0";
            // 
            // lblEndDate
            // 
            this.lblEndDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblEndDate.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblEndDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblEndDate.FormatString = "HH:mm:ss";
            this.lblEndDate.Location = new System.Drawing.Point(218, 181);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(87, 13);
            this.lblEndDate.StyleController = this.txLayoutControl1;
            this.lblEndDate.TabIndex = 13;
            this.lblEndDate.UseFormater = true;
            // 
            // lblStartDate
            // 
            this.lblStartDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblStartDate.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblStartDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblStartDate.FormatString = "HH:mm:ss";
            this.lblStartDate.Location = new System.Drawing.Point(60, 181);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(105, 13);
            this.lblStartDate.StyleController = this.txLayoutControl1;
            this.lblStartDate.TabIndex = 12;
            this.lblStartDate.UseFormater = true;
            // 
            // lblIssueSize
            // 
            this.lblIssueSize.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblIssueSize.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblIssueSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblIssueSize.FormatString = "{0:#,#0}";
            this.lblIssueSize.Location = new System.Drawing.Point(222, 164);
            this.lblIssueSize.Name = "lblIssueSize";
            this.lblIssueSize.ShowZeroValue = true;
            this.lblIssueSize.Size = new System.Drawing.Size(83, 13);
            this.lblIssueSize.StyleController = this.txLayoutControl1;
            this.lblIssueSize.TabIndex = 10;
            this.lblIssueSize.Text = "0";
            // 
            // lblTotalBuyQty
            // 
            this.lblTotalBuyQty.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTotalBuyQty.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblTotalBuyQty.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTotalBuyQty.FormatString = "{0:#,#0}";
            this.lblTotalBuyQty.Location = new System.Drawing.Point(76, 164);
            this.lblTotalBuyQty.Name = "lblTotalBuyQty";
            this.lblTotalBuyQty.ShowZeroValue = true;
            this.lblTotalBuyQty.Size = new System.Drawing.Size(89, 13);
            this.lblTotalBuyQty.StyleController = this.txLayoutControl1;
            this.lblTotalBuyQty.TabIndex = 9;
            this.lblTotalBuyQty.Text = "0";
            // 
            // grdDepth
            // 
            this.grdDepth.Appearance.HorizontalLines = true;
            this.grdDepth.Appearance.VerticalLines = true;
            this.grdDepth.DataConnection.AllowNew = false;
            this.grdDepth.EnableBaloonToolTip = true;
            this.grdDepth.EnableLayoutChangeNotification = false;
            this.grdDepth.EnableOneTimeSort = false;
            this.grdDepth.EnablePattrenNotification = false;
            this.grdDepth.EnableToolTip = false;
            this.grdDepth.ExportFieldDelimiter = ",";
            this.grdDepth.ExportFieldWrapper = "\"";
            this.grdDepth.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.None;
            this.grdDepth.HeaderAutoStrech = false;
            this.grdDepth.HideHeaderMenu = false;
            this.grdDepth.HideScroolBars = false;
            this.grdDepth.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.SingleRow;
            this.grdDepth.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.None;
            this.grdDepth.Highlighting.Enabled = false;
            this.grdDepth.Highlighting.Fading = false;
            this.grdDepth.LayoutChanged = false;
            this.grdDepth.LayoutChangeWarningCaptionResID = null;
            this.grdDepth.LayoutChangeWarningResID = null;
            this.grdDepth.LayoutFilePath = null;
            this.grdDepth.Location = new System.Drawing.Point(2, 63);
            this.grdDepth.MatchType = FenbeNor.ObjectFactory.SearchMatchType.StartsWith;
            this.grdDepth.Name = "grdDepth";
            this.grdDepth.NotifyRowChange = false;
            this.grdDepth.RegularExpression = null;
            this.grdDepth.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.grdDepth.SearchField = null;
            this.grdDepth.ShowNegative = true;
            this.grdDepth.ShowZeroValue = true;
            this.grdDepth.Size = new System.Drawing.Size(455, 75);
            this.grdDepth.TabIndex = 8;
            this.grdDepth.Text = "txGrid1";
            this.grdDepth.Threadsafety.AsynchronousUpdates = false;
            this.grdDepth.TreatTabAsNextRowNavigation = false;
            // 
            // cmbSymbol
            // 
            this.cmbSymbol.EnableAutoFocus = true;
            this.cmbSymbol.Exchange = null;
            this.cmbSymbol.Location = new System.Drawing.Point(156, 38);
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.cmbSymbol.Properties.NullText = "";
            this.cmbSymbol.Size = new System.Drawing.Size(270, 20);
            this.cmbSymbol.StyleController = this.txLayoutControl1;
            this.cmbSymbol.TabIndex = 6;
            // 
            // lblIssueType
            // 
            this.lblIssueType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblIssueType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblIssueType.Location = new System.Drawing.Point(367, 164);
            this.lblIssueType.Name = "lblIssueType";
            this.lblIssueType.Size = new System.Drawing.Size(87, 13);
            this.lblIssueType.StyleController = this.txLayoutControl1;
            this.lblIssueType.TabIndex = 11;
            this.lblIssueType.Text = "Book Building";
            // 
            // cmbProduct
            // 
            this.cmbProduct.EnableAutoFocus = true;
            this.cmbProduct.Location = new System.Drawing.Point(75, 38);
            this.cmbProduct.Name = "cmbProduct";
            this.cmbProduct.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.cmbProduct.Properties.NullText = "";
            this.cmbProduct.Size = new System.Drawing.Size(77, 20);
            this.cmbProduct.StyleController = this.txLayoutControl1;
            this.cmbProduct.TabIndex = 5;
            // 
            // cmbExchange
            // 
            this.cmbExchange.EnableAutoFocus = true;
            this.cmbExchange.Location = new System.Drawing.Point(3, 38);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.cmbExchange.Properties.NullText = "";
            this.cmbExchange.Size = new System.Drawing.Size(68, 20);
            this.cmbExchange.StyleController = this.txLayoutControl1;
            this.cmbExchange.TabIndex = 4;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = global::FenbeNor.InvestmentBaseUI.Properties.Resources.refresh;
            this.btnRefresh.Location = new System.Drawing.Point(430, 36);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(26, 22);
            this.btnRefresh.StyleController = this.txLayoutControl1;
            this.btnRefresh.TabIndex = 7;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layHeader,
            this.layDetails});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(459, 233);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.grdDepth;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 61);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(459, 79);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layHeader
            // 
            this.layHeader.CustomizationFormText = " ";
            this.layHeader.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layHeader.ExpandButtonVisible = true;
            this.layHeader.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layExchange,
            this.layProduct,
            this.layScript,
            this.laySubmit,
            this.emptySpaceItem1});
            this.layHeader.Location = new System.Drawing.Point(0, 0);
            this.layHeader.Name = "layHeader";
            this.layHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layHeader.Size = new System.Drawing.Size(459, 61);
            this.layHeader.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layHeader.Text = "Search";
            // 
            // layExchange
            // 
            this.layExchange.Control = this.cmbExchange;
            this.layExchange.CustomizationFormText = "Exchange";
            this.layExchange.Location = new System.Drawing.Point(0, 0);
            this.layExchange.MaxSize = new System.Drawing.Size(72, 40);
            this.layExchange.MinSize = new System.Drawing.Size(72, 40);
            this.layExchange.Name = "layExchange";
            this.layExchange.Size = new System.Drawing.Size(72, 40);
            this.layExchange.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layExchange.Text = "Exchange";
            this.layExchange.TextLocation = DevExpress.Utils.Locations.Top;
            this.layExchange.TextSize = new System.Drawing.Size(47, 13);
            // 
            // layProduct
            // 
            this.layProduct.Control = this.cmbProduct;
            this.layProduct.CustomizationFormText = "Product";
            this.layProduct.Location = new System.Drawing.Point(72, 0);
            this.layProduct.MaxSize = new System.Drawing.Size(81, 40);
            this.layProduct.MinSize = new System.Drawing.Size(81, 40);
            this.layProduct.Name = "layProduct";
            this.layProduct.Size = new System.Drawing.Size(81, 40);
            this.layProduct.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layProduct.Text = "Product";
            this.layProduct.TextLocation = DevExpress.Utils.Locations.Top;
            this.layProduct.TextSize = new System.Drawing.Size(47, 13);
            // 
            // layScript
            // 
            this.layScript.Control = this.cmbSymbol;
            this.layScript.CustomizationFormText = "Symbol";
            this.layScript.Location = new System.Drawing.Point(153, 0);
            this.layScript.MaxSize = new System.Drawing.Size(0, 40);
            this.layScript.MinSize = new System.Drawing.Size(54, 40);
            this.layScript.Name = "layScript";
            this.layScript.Size = new System.Drawing.Size(274, 40);
            this.layScript.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layScript.Text = "Symbol";
            this.layScript.TextLocation = DevExpress.Utils.Locations.Top;
            this.layScript.TextSize = new System.Drawing.Size(47, 13);
            // 
            // laySubmit
            // 
            this.laySubmit.Control = this.btnRefresh;
            this.laySubmit.CustomizationFormText = "laySubmit";
            this.laySubmit.Location = new System.Drawing.Point(427, 14);
            this.laySubmit.MaxSize = new System.Drawing.Size(30, 26);
            this.laySubmit.MinSize = new System.Drawing.Size(30, 26);
            this.laySubmit.Name = "laySubmit";
            this.laySubmit.Size = new System.Drawing.Size(30, 26);
            this.laySubmit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.laySubmit.Text = "laySubmit";
            this.laySubmit.TextSize = new System.Drawing.Size(0, 0);
            this.laySubmit.TextToControlDistance = 0;
            this.laySubmit.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(427, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(30, 14);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layDetails
            // 
            this.layDetails.CustomizationFormText = "Details";
            this.layDetails.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layDetails.ExpandButtonVisible = true;
            this.layDetails.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layIssueSize,
            this.layoutControlItem3,
            this.layStartDate,
            this.layEndDate,
            this.layLotSize,
            this.layFloorPrice,
            this.layCAPPrice,
            this.layMinQty,
            this.layRetailMaxValue,
            this.layCutOffTime});
            this.layDetails.Location = new System.Drawing.Point(0, 140);
            this.layDetails.Name = "layDetails";
            this.layDetails.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layDetails.Size = new System.Drawing.Size(459, 93);
            this.layDetails.Text = "Details";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.lblTotalBuyQty;
            this.layoutControlItem2.CustomizationFormText = "Total Buy Qty";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(164, 17);
            this.layoutControlItem2.Text = "Total Buy Qty";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(66, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // layIssueSize
            // 
            this.layIssueSize.Control = this.lblIssueSize;
            this.layIssueSize.CustomizationFormText = "Issue Size";
            this.layIssueSize.Location = new System.Drawing.Point(164, 0);
            this.layIssueSize.Name = "layIssueSize";
            this.layIssueSize.Size = new System.Drawing.Size(140, 17);
            this.layIssueSize.Text = "Issue Size";
            this.layIssueSize.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layIssueSize.TextSize = new System.Drawing.Size(48, 13);
            this.layIssueSize.TextToControlDistance = 5;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.lblIssueType;
            this.layoutControlItem3.CustomizationFormText = "Issue Type";
            this.layoutControlItem3.Location = new System.Drawing.Point(304, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(149, 17);
            this.layoutControlItem3.Text = "Issue Type";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(53, 13);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // layStartDate
            // 
            this.layStartDate.Control = this.lblStartDate;
            this.layStartDate.CustomizationFormText = "Start Date";
            this.layStartDate.Location = new System.Drawing.Point(0, 17);
            this.layStartDate.Name = "layStartDate";
            this.layStartDate.Size = new System.Drawing.Size(164, 17);
            this.layStartDate.Text = "Start Date";
            this.layStartDate.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layStartDate.TextSize = new System.Drawing.Size(50, 13);
            this.layStartDate.TextToControlDistance = 5;
            // 
            // layEndDate
            // 
            this.layEndDate.Control = this.lblEndDate;
            this.layEndDate.CustomizationFormText = "End Date";
            this.layEndDate.Location = new System.Drawing.Point(164, 17);
            this.layEndDate.Name = "layEndDate";
            this.layEndDate.Size = new System.Drawing.Size(140, 17);
            this.layEndDate.Text = "End Date";
            this.layEndDate.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layEndDate.TextSize = new System.Drawing.Size(44, 13);
            this.layEndDate.TextToControlDistance = 5;
            // 
            // layLotSize
            // 
            this.layLotSize.Control = this.lblLotSize;
            this.layLotSize.CustomizationFormText = "Lot Size";
            this.layLotSize.Location = new System.Drawing.Point(304, 17);
            this.layLotSize.Name = "layLotSize";
            this.layLotSize.Size = new System.Drawing.Size(149, 17);
            this.layLotSize.Text = "Lot Size";
            this.layLotSize.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layLotSize.TextSize = new System.Drawing.Size(37, 13);
            this.layLotSize.TextToControlDistance = 5;
            // 
            // layFloorPrice
            // 
            this.layFloorPrice.Control = this.lblFloorPrice;
            this.layFloorPrice.CustomizationFormText = "Floor Price";
            this.layFloorPrice.Location = new System.Drawing.Point(0, 34);
            this.layFloorPrice.Name = "layFloorPrice";
            this.layFloorPrice.Size = new System.Drawing.Size(164, 17);
            this.layFloorPrice.Text = "Floor Price";
            this.layFloorPrice.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layFloorPrice.TextSize = new System.Drawing.Size(50, 13);
            this.layFloorPrice.TextToControlDistance = 5;
            // 
            // layCAPPrice
            // 
            this.layCAPPrice.Control = this.lblCapPrice;
            this.layCAPPrice.CustomizationFormText = "Cap Price";
            this.layCAPPrice.Location = new System.Drawing.Point(164, 34);
            this.layCAPPrice.Name = "layCAPPrice";
            this.layCAPPrice.Size = new System.Drawing.Size(140, 17);
            this.layCAPPrice.Text = "Cap Price";
            this.layCAPPrice.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layCAPPrice.TextSize = new System.Drawing.Size(45, 13);
            this.layCAPPrice.TextToControlDistance = 5;
            // 
            // layMinQty
            // 
            this.layMinQty.Control = this.lblMinQty;
            this.layMinQty.CustomizationFormText = "Min Qty";
            this.layMinQty.Location = new System.Drawing.Point(304, 34);
            this.layMinQty.Name = "layMinQty";
            this.layMinQty.Size = new System.Drawing.Size(149, 17);
            this.layMinQty.Text = "Min Qty";
            this.layMinQty.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layMinQty.TextSize = new System.Drawing.Size(37, 13);
            this.layMinQty.TextToControlDistance = 5;
            // 
            // layRetailMaxValue
            // 
            this.layRetailMaxValue.Control = this.lblRetailMaxValue;
            this.layRetailMaxValue.CustomizationFormText = "Retail Max Value";
            this.layRetailMaxValue.Location = new System.Drawing.Point(0, 51);
            this.layRetailMaxValue.Name = "layRetailMaxValue";
            this.layRetailMaxValue.Size = new System.Drawing.Size(164, 17);
            this.layRetailMaxValue.Text = "Retail Max Value";
            this.layRetailMaxValue.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layRetailMaxValue.TextSize = new System.Drawing.Size(79, 13);
            this.layRetailMaxValue.TextToControlDistance = 5;
            // 
            // layCutOffTime
            // 
            this.layCutOffTime.Control = this.lblCutOffTime;
            this.layCutOffTime.CustomizationFormText = "Cut-Off Time";
            this.layCutOffTime.Location = new System.Drawing.Point(164, 51);
            this.layCutOffTime.Name = "layCutOffTime";
            this.layCutOffTime.Size = new System.Drawing.Size(289, 17);
            this.layCutOffTime.Text = "Cut-Off Time";
            this.layCutOffTime.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layCutOffTime.TextSize = new System.Drawing.Size(62, 13);
            this.layCutOffTime.TextToControlDistance = 5;
            // 
            // MarketDepth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "MarketDepth";
            this.Size = new System.Drawing.Size(459, 233);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSymbol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExchange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layScript)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySubmit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layIssueSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layLotSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layFloorPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCAPPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layMinQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layRetailMaxValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCutOffTime)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.CommandButton btnRefresh;
        private FenbeNor.BaseControls.Controls.ScriptCombo cmbSymbol;
        private FenbeNor.BaseControls.Controls.ProductCombo cmbProduct;
        private FenbeNor.BaseControls.Controls.ExchangeCombo cmbExchange;
        private DevExpress.XtraLayout.LayoutControlItem layExchange;
        private DevExpress.XtraLayout.LayoutControlItem layProduct;
        private DevExpress.XtraLayout.LayoutControlItem layScript;
        private DevExpress.XtraLayout.LayoutControlItem laySubmit;
        private FenbeNor.BaseControls.Controls.TxGrid grdDepth;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layHeader;
        private FenbeNor.BaseControls.Controls.TxLabelNumericControl lblTotalBuyQty;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layDetails;
        private FenbeNor.BaseControls.Controls.TxLabelNumericControl lblIssueSize;
        private DevExpress.XtraLayout.LayoutControlItem layIssueSize;
        private FenbeNor.BaseControls.Controls.Label lblIssueType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private FenbeNor.BaseControls.Controls.TxLabelNumericControl lblLotSize;
        private FenbeNor.BaseControls.Controls.TxLabelDateTimeControl lblEndDate;
        private FenbeNor.BaseControls.Controls.TxLabelDateTimeControl lblStartDate;
        private DevExpress.XtraLayout.LayoutControlItem layStartDate;
        private DevExpress.XtraLayout.LayoutControlItem layEndDate;
        private DevExpress.XtraLayout.LayoutControlItem layLotSize;
        private FenbeNor.BaseControls.Controls.TxLabelNumericControl lblCapPrice;
        private FenbeNor.BaseControls.Controls.TxLabelNumericControl lblFloorPrice;
        private DevExpress.XtraLayout.LayoutControlItem layFloorPrice;
        private DevExpress.XtraLayout.LayoutControlItem layCAPPrice;
        private FenbeNor.BaseControls.Controls.TxLabelDateTimeControl lblCutOffTime;
        private FenbeNor.BaseControls.Controls.TxLabelNumericControl lblRetailMaxValue;
        private FenbeNor.BaseControls.Controls.TxLabelNumericControl lblMinQty;
        private DevExpress.XtraLayout.LayoutControlItem layMinQty;
        private DevExpress.XtraLayout.LayoutControlItem layRetailMaxValue;
        private DevExpress.XtraLayout.LayoutControlItem layCutOffTime;

    }
}
