namespace FenbeNor.BaseUI.Common
{
    partial class AlertSettings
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
            FenbeNor.CacheManager.CacheManager.DisposeAllChilds(this);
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
            this.layoutMain = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.cmbSettlement = new FenbeNor.BaseControls.Controls.SettlementType(this.components);
            this.cmbIndex = new FenbeNor.BaseControls.Controls.TxIndexCombo();
            this.cmdOk = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.grdSettings = new FenbeNor.BaseControls.Controls.TxGrid();
            this.txtValue = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.cmbCondition = new FenbeNor.BaseControls.Controls.AlertConditionsCombo();
            this.cmbFactor = new FenbeNor.BaseControls.Controls.AlertFactorCombo();
            this.cmbScript = new FenbeNor.BaseControls.Controls.ScriptCombo();
            this.cmbAlerType = new FenbeNor.BaseControls.Controls.AlertTypeCombo();
            this.cmbProduct = new FenbeNor.BaseControls.Controls.ProductCombo(this.components);
            this.cmbExchange = new FenbeNor.BaseControls.Controls.ExchangeCombo(this.components);
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layExchange = new DevExpress.XtraLayout.LayoutControlItem();
            this.layProduct = new DevExpress.XtraLayout.LayoutControlItem();
            this.layAlertType = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySymbol = new DevExpress.XtraLayout.LayoutControlItem();
            this.layFactor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layCondition = new DevExpress.XtraLayout.LayoutControlItem();
            this.layValue = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layIndex = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.laySettlementType = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutMain)).BeginInit();
            this.layoutMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSettlement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCondition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFactor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScript.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAlerType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExchange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAlertType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySymbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCondition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySettlementType)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutMain
            // 
            this.layoutMain.AllowCustomizationMenu = false;
            this.layoutMain.Controls.Add(this.cmbSettlement);
            this.layoutMain.Controls.Add(this.cmbIndex);
            this.layoutMain.Controls.Add(this.cmdOk);
            this.layoutMain.Controls.Add(this.grdSettings);
            this.layoutMain.Controls.Add(this.txtValue);
            this.layoutMain.Controls.Add(this.cmbCondition);
            this.layoutMain.Controls.Add(this.cmbFactor);
            this.layoutMain.Controls.Add(this.cmbScript);
            this.layoutMain.Controls.Add(this.cmbAlerType);
            this.layoutMain.Controls.Add(this.cmbProduct);
            this.layoutMain.Controls.Add(this.cmbExchange);
            this.layoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutMain.Location = new System.Drawing.Point(0, 0);
            this.layoutMain.Name = "layoutMain";
            this.layoutMain.OptionsFocus.EnableAutoTabOrder = false;
            this.layoutMain.OptionsView.HighlightFocusedItem = true;
            this.layoutMain.Root = this.layoutControlGroup1;
            this.layoutMain.Size = new System.Drawing.Size(857, 202);
            this.layoutMain.TabIndex = 0;
            this.layoutMain.Text = "txLayoutControl1";
            // 
            // cmbSettlement
            // 
            this.cmbSettlement.EnableAutoFocus = true;
            this.cmbSettlement.Location = new System.Drawing.Point(163, 18);
            this.cmbSettlement.Name = "cmbSettlement";
            this.cmbSettlement.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSettlement.Properties.NullText = "";
            this.cmbSettlement.Size = new System.Drawing.Size(79, 20);
            this.cmbSettlement.StyleController = this.layoutMain;
            this.cmbSettlement.TabIndex = 3;
            this.cmbSettlement.EditValueChanged += new System.EventHandler(this.cmbSettlement_EditValueChanged);
            // 
            // cmbIndex
            // 
            this.cmbIndex.EnableAutoFocus = true;
            this.cmbIndex.Location = new System.Drawing.Point(381, 18);
            this.cmbIndex.Name = "cmbIndex";
            this.cmbIndex.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbIndex.Properties.NullText = "";
            this.cmbIndex.Size = new System.Drawing.Size(79, 20);
            this.cmbIndex.StyleController = this.layoutMain;
            this.cmbIndex.TabIndex = 4;
            // 
            // cmdOk
            // 
            this.cmdOk.Image = global::FenbeNor.BaseUI.Properties.Resources.check;
            this.cmdOk.Location = new System.Drawing.Point(829, 16);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(26, 22);
            this.cmdOk.StyleController = this.layoutMain;
            this.cmdOk.TabIndex = 8;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click_1);
            // 
            // grdSettings
            // 
            this.grdSettings.Appearance.HorizontalLines = true;
            this.grdSettings.Appearance.VerticalLines = true;
            this.grdSettings.DataConnection.AllowNew = false;
            this.grdSettings.EnableBaloonToolTip = true;
            this.grdSettings.EnableLayoutChangeNotification = false;
            this.grdSettings.EnableOneTimeSort = false;
            this.grdSettings.EnablePattrenNotification = false;
            this.grdSettings.EnableToolTip = false;
            this.grdSettings.ExportFieldDelimiter = ",";
            this.grdSettings.ExportFieldWrapper = "\"";
            this.grdSettings.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Cell;
            this.grdSettings.HeaderAutoStrech = false;
            column1.Id = "AlertType";
            column1.Name = "Alert Type";
            column1.Width = 105;
            column2.Id = "Exchange";
            column2.Name = "Exchange";
            column2.Width = 99;
            column3.Id = "Symbol";
            column3.Name = "Symbol";
            column3.Width = 197;
            column4.Id = "AlertCondition";
            column4.Name = "Condition";
            column4.Width = 116;
            column5.Id = "AlertValue";
            column5.Name = "Trigger Value";
            column5.Width = 81;
            column6.Id = "Validity";
            column6.Name = "Validity";
            column6.Width = 91;
            column7.Id = "IsRepetive";
            column7.Name = "Repetive";
            column7.Width = 49;
            column8.Id = "Cancel";
            column8.Name = "Cancel";
            column8.Width = 48;
            column9.Id = "Modify";
            column9.Name = "Modify";
            column9.Width = 47;
            header1.Columns.Add(column1);
            header1.Columns.Add(column2);
            header1.Columns.Add(column3);
            header1.Columns.Add(column4);
            header1.Columns.Add(column5);
            header1.Columns.Add(column6);
            header1.Columns.Add(column7);
            header1.Columns.Add(column8);
            header1.Columns.Add(column9);
            header1.Configurable = false;
            this.grdSettings.Headers.Add(header1);
            this.grdSettings.HideHeaderMenu = false;
            this.grdSettings.HideScroolBars = false;
            this.grdSettings.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.HideAlways;
            this.grdSettings.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Cell;
            this.grdSettings.Highlighting.Enabled = false;
            this.grdSettings.Highlighting.Fading = false;
            this.grdSettings.LayoutChanged = false;
            this.grdSettings.LayoutChangeWarningCaptionResID = null;
            this.grdSettings.LayoutChangeWarningResID = null;
            this.grdSettings.LayoutFilePath = null;
            this.grdSettings.Location = new System.Drawing.Point(2, 52);
            this.grdSettings.MatchType = FenbeNor.ObjectFactory.SearchMatchType.StartsWith;
            this.grdSettings.Name = "grdSettings";
            this.grdSettings.NotifyRowChange = false;
            this.grdSettings.RegularExpression = null;
            this.grdSettings.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.grdSettings.SearchField = null;
            this.grdSettings.ShowNegative = true;
            this.grdSettings.ShowZeroValue = true;
            this.grdSettings.Size = new System.Drawing.Size(853, 148);
            this.grdSettings.TabIndex = 9;
            this.grdSettings.TreatTabAsNextRowNavigation = false;
            // 
            // txtValue
            // 
            this.txtValue.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtValue.EnableAutoFocus = true;
            this.txtValue.Location = new System.Drawing.Point(729, 18);
            this.txtValue.Name = "txtValue";
            this.txtValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtValue.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.txtValue.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.txtValue.Size = new System.Drawing.Size(96, 20);
            this.txtValue.StyleController = this.layoutMain;
            this.txtValue.TabIndex = 7;
            // 
            // cmbCondition
            // 
            this.cmbCondition.EnableAutoFocus = true;
            this.cmbCondition.Location = new System.Drawing.Point(571, 18);
            this.cmbCondition.Name = "cmbCondition";
            this.cmbCondition.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.cmbCondition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCondition.Properties.DropDownRows = 1;
            this.cmbCondition.Properties.NullText = "";
            this.cmbCondition.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
            this.cmbCondition.Properties.ShowFooter = false;
            this.cmbCondition.Properties.ShowHeader = false;
            this.cmbCondition.Size = new System.Drawing.Size(154, 20);
            this.cmbCondition.StyleController = this.layoutMain;
            this.cmbCondition.TabIndex = 6;
            // 
            // cmbFactor
            // 
            this.cmbFactor.EnableAutoFocus = true;
            this.cmbFactor.Location = new System.Drawing.Point(464, 18);
            this.cmbFactor.Name = "cmbFactor";
            this.cmbFactor.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.cmbFactor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbFactor.Properties.DropDownRows = 1;
            this.cmbFactor.Properties.NullText = "";
            this.cmbFactor.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
            this.cmbFactor.Properties.ShowFooter = false;
            this.cmbFactor.Properties.ShowHeader = false;
            this.cmbFactor.Size = new System.Drawing.Size(103, 20);
            this.cmbFactor.StyleController = this.layoutMain;
            this.cmbFactor.TabIndex = 5;
            // 
            // cmbScript
            // 
            this.cmbScript.AllowNewObject = false;
            this.cmbScript.DataSource = null;
            this.cmbScript.EnableAutoFocus = true;
            this.cmbScript.Exchange = null;
            this.cmbScript.Location = new System.Drawing.Point(324, 18);
            this.cmbScript.Name = "cmbScript";
            this.cmbScript.Properties.AutoComplete = false;
            this.cmbScript.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbScript.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbScript.Properties.NullText = "";
            this.cmbScript.Properties.PopupFormSize = new System.Drawing.Size(52, 20);
            this.cmbScript.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbScript.Size = new System.Drawing.Size(53, 20);
            this.cmbScript.StyleController = this.layoutMain;
            this.cmbScript.TabIndex = 3;
            // 
            // cmbAlerType
            // 
            this.cmbAlerType.EnableAutoFocus = true;
            this.cmbAlerType.Location = new System.Drawing.Point(246, 18);
            this.cmbAlerType.Name = "cmbAlerType";
            this.cmbAlerType.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.cmbAlerType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbAlerType.Properties.DropDownRows = 1;
            this.cmbAlerType.Properties.NullText = "";
            this.cmbAlerType.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
            this.cmbAlerType.Properties.ShowFooter = false;
            this.cmbAlerType.Properties.ShowHeader = false;
            this.cmbAlerType.Size = new System.Drawing.Size(74, 20);
            this.cmbAlerType.StyleController = this.layoutMain;
            this.cmbAlerType.TabIndex = 2;
            // 
            // cmbProduct
            // 
            this.cmbProduct.EnableAutoFocus = true;
            this.cmbProduct.Location = new System.Drawing.Point(83, 18);
            this.cmbProduct.Name = "cmbProduct";
            this.cmbProduct.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbProduct.Properties.NullText = "";
            this.cmbProduct.Size = new System.Drawing.Size(76, 20);
            this.cmbProduct.StyleController = this.layoutMain;
            this.cmbProduct.TabIndex = 1;
            // 
            // cmbExchange
            // 
            this.cmbExchange.EnableAutoFocus = true;
            this.cmbExchange.Location = new System.Drawing.Point(2, 18);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbExchange.Properties.NullText = "";
            this.cmbExchange.Size = new System.Drawing.Size(77, 20);
            this.cmbExchange.StyleController = this.layoutMain;
            this.cmbExchange.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layExchange,
            this.layProduct,
            this.layAlertType,
            this.laySymbol,
            this.layFactor,
            this.layCondition,
            this.layValue,
            this.layGrid,
            this.layoutControlItem1,
            this.emptySpaceItem1,
            this.layIndex,
            this.emptySpaceItem2,
            this.laySettlementType});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(857, 202);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layExchange
            // 
            this.layExchange.Control = this.cmbExchange;
            this.layExchange.CustomizationFormText = "Exchange";
            this.layExchange.Location = new System.Drawing.Point(0, 0);
            this.layExchange.MaxSize = new System.Drawing.Size(81, 40);
            this.layExchange.MinSize = new System.Drawing.Size(81, 40);
            this.layExchange.Name = "layExchange";
            this.layExchange.Size = new System.Drawing.Size(81, 40);
            this.layExchange.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layExchange.Text = "Exchange";
            this.layExchange.TextLocation = DevExpress.Utils.Locations.Top;
            this.layExchange.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layProduct
            // 
            this.layProduct.Control = this.cmbProduct;
            this.layProduct.CustomizationFormText = "Product";
            this.layProduct.Location = new System.Drawing.Point(81, 0);
            this.layProduct.MaxSize = new System.Drawing.Size(80, 40);
            this.layProduct.MinSize = new System.Drawing.Size(80, 40);
            this.layProduct.Name = "layProduct";
            this.layProduct.Size = new System.Drawing.Size(80, 40);
            this.layProduct.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layProduct.Text = "Product";
            this.layProduct.TextLocation = DevExpress.Utils.Locations.Top;
            this.layProduct.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layAlertType
            // 
            this.layAlertType.Control = this.cmbAlerType;
            this.layAlertType.CustomizationFormText = "Alert Type";
            this.layAlertType.Location = new System.Drawing.Point(244, 0);
            this.layAlertType.MaxSize = new System.Drawing.Size(78, 40);
            this.layAlertType.MinSize = new System.Drawing.Size(78, 40);
            this.layAlertType.Name = "layAlertType";
            this.layAlertType.Size = new System.Drawing.Size(78, 40);
            this.layAlertType.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layAlertType.Text = "Alert Type";
            this.layAlertType.TextLocation = DevExpress.Utils.Locations.Top;
            this.layAlertType.TextSize = new System.Drawing.Size(79, 13);
            // 
            // laySymbol
            // 
            this.laySymbol.Control = this.cmbScript;
            this.laySymbol.CustomizationFormText = "Script";
            this.laySymbol.Location = new System.Drawing.Point(322, 0);
            this.laySymbol.MaxSize = new System.Drawing.Size(0, 40);
            this.laySymbol.MinSize = new System.Drawing.Size(54, 40);
            this.laySymbol.Name = "laySymbol";
            this.laySymbol.Size = new System.Drawing.Size(57, 40);
            this.laySymbol.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.laySymbol.Text = "Symbol";
            this.laySymbol.TextLocation = DevExpress.Utils.Locations.Top;
            this.laySymbol.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layFactor
            // 
            this.layFactor.Control = this.cmbFactor;
            this.layFactor.CustomizationFormText = "Factor";
            this.layFactor.Location = new System.Drawing.Point(462, 0);
            this.layFactor.MaxSize = new System.Drawing.Size(107, 40);
            this.layFactor.MinSize = new System.Drawing.Size(107, 40);
            this.layFactor.Name = "layFactor";
            this.layFactor.Size = new System.Drawing.Size(107, 40);
            this.layFactor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layFactor.Text = "Factor";
            this.layFactor.TextLocation = DevExpress.Utils.Locations.Top;
            this.layFactor.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layCondition
            // 
            this.layCondition.Control = this.cmbCondition;
            this.layCondition.CustomizationFormText = "Condition";
            this.layCondition.Location = new System.Drawing.Point(569, 0);
            this.layCondition.MaxSize = new System.Drawing.Size(158, 40);
            this.layCondition.MinSize = new System.Drawing.Size(158, 40);
            this.layCondition.Name = "layCondition";
            this.layCondition.Size = new System.Drawing.Size(158, 40);
            this.layCondition.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layCondition.Text = "Condition";
            this.layCondition.TextLocation = DevExpress.Utils.Locations.Top;
            this.layCondition.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layValue
            // 
            this.layValue.Control = this.txtValue;
            this.layValue.CustomizationFormText = "Value";
            this.layValue.Location = new System.Drawing.Point(727, 0);
            this.layValue.MaxSize = new System.Drawing.Size(100, 40);
            this.layValue.MinSize = new System.Drawing.Size(100, 40);
            this.layValue.Name = "layValue";
            this.layValue.Size = new System.Drawing.Size(100, 40);
            this.layValue.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layValue.Text = "Value";
            this.layValue.TextLocation = DevExpress.Utils.Locations.Top;
            this.layValue.TextSize = new System.Drawing.Size(79, 13);
            // 
            // layGrid
            // 
            this.layGrid.Control = this.grdSettings;
            this.layGrid.CustomizationFormText = "layGrid";
            this.layGrid.Location = new System.Drawing.Point(0, 50);
            this.layGrid.Name = "layGrid";
            this.layGrid.Size = new System.Drawing.Size(857, 152);
            this.layGrid.Text = "layGrid";
            this.layGrid.TextSize = new System.Drawing.Size(0, 0);
            this.layGrid.TextToControlDistance = 0;
            this.layGrid.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cmdOk;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(827, 14);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(827, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(30, 14);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layIndex
            // 
            this.layIndex.Control = this.cmbIndex;
            this.layIndex.CustomizationFormText = "Index";
            this.layIndex.Location = new System.Drawing.Point(379, 0);
            this.layIndex.Name = "layIndex";
            this.layIndex.Size = new System.Drawing.Size(83, 40);
            this.layIndex.Text = "Index";
            this.layIndex.TextLocation = DevExpress.Utils.Locations.Top;
            this.layIndex.TextSize = new System.Drawing.Size(79, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 40);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(857, 10);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // laySettlementType
            // 
            this.laySettlementType.Control = this.cmbSettlement;
            this.laySettlementType.CustomizationFormText = "Settlement Type";
            this.laySettlementType.Location = new System.Drawing.Point(161, 0);
            this.laySettlementType.Name = "laySettlementType";
            this.laySettlementType.Size = new System.Drawing.Size(83, 40);
            this.laySettlementType.Text = "Settlement Type";
            this.laySettlementType.TextLocation = DevExpress.Utils.Locations.Top;
            this.laySettlementType.TextSize = new System.Drawing.Size(79, 13);
            // 
            // AlertSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutMain);
            this.Name = "AlertSettings";
            this.Size = new System.Drawing.Size(857, 202);
            ((System.ComponentModel.ISupportInitialize)(this.layoutMain)).EndInit();
            this.layoutMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbSettlement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCondition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFactor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScript.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAlerType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExchange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAlertType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySymbol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCondition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySettlementType)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl layoutMain;
        private FenbeNor.BaseControls.Controls.ProductCombo cmbProduct;
        private FenbeNor.BaseControls.Controls.ExchangeCombo cmbExchange;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layExchange;
        private DevExpress.XtraLayout.LayoutControlItem layProduct;
        private FenbeNor.BaseControls.Controls.ScriptCombo cmbScript;
        private FenbeNor.BaseControls.Controls.AlertTypeCombo cmbAlerType;
        private DevExpress.XtraLayout.LayoutControlItem layAlertType;
        private DevExpress.XtraLayout.LayoutControlItem laySymbol;
        private FenbeNor.BaseControls.Controls.PriceTextBox txtValue;
        private FenbeNor.BaseControls.Controls.AlertConditionsCombo cmbCondition;
        private FenbeNor.BaseControls.Controls.AlertFactorCombo cmbFactor;
        private DevExpress.XtraLayout.LayoutControlItem layFactor;
        private DevExpress.XtraLayout.LayoutControlItem layCondition;
        private DevExpress.XtraLayout.LayoutControlItem layValue;
        private FenbeNor.BaseControls.Controls.TxGrid grdSettings;
        private DevExpress.XtraLayout.LayoutControlItem layGrid;
        private FenbeNor.BaseControls.Controls.CommandButton cmdOk;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private FenbeNor.BaseControls.Controls.TxIndexCombo cmbIndex;
        private DevExpress.XtraLayout.LayoutControlItem layIndex;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private FenbeNor.BaseControls.Controls.SettlementType cmbSettlement;
        private DevExpress.XtraLayout.LayoutControlItem laySettlementType;
    }
}
