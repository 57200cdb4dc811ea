namespace FenbeNor.BaseUI.Common
{
    partial class TransactionBooks
    {

        private void InitializeComponent()
        {
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.cmbLinkColor = new FenbeNor.BaseControls.Controls.TxLinkControl();
            this.lblFilterInfo = new FenbeNor.BaseControls.Controls.Label();
            this.cmdFilter = new FenbeNor.BaseControls.Controls.CommandButton();
            this.QueryOB_Print = new FenbeNor.BaseControls.Controls.TxGrid();
            this.commandButton1 = new FenbeNor.BaseControls.Controls.CommandButton();
            this.tradeSummary = new FenbeNor.BaseUI.Common.TradeSummary();
            this.orderEntry1 = new FenbeNor.BaseUI.Common.OrderEntry();
            this.headerBookDetails1 = new FenbeNor.BaseUI.Common.HeaderBookDetails();
            this.headerOrderBookSettings1 = new FenbeNor.BaseUI.Common.HeaderOrderBookSettings();
            this.orderBookHeader1 = new FenbeNor.BaseUI.Common.OrderBookHeader();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.QueryOB_Buy = new FenbeNor.BaseControls.Controls.TxGrid();
            this.QueryOB_Sell = new FenbeNor.BaseControls.Controls.TxGrid();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutControl4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layFilterInfo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layFilterButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.OrderEntry = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGrpTradeSummary = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layTradeSummary = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitTradeSummary = new DevExpress.XtraLayout.SplitterItem();
            this.splitOrderEntry = new DevExpress.XtraLayout.SplitterItem();
            this.LayoutControl3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLinkColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.QueryOB_Print)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.QueryOB_Buy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.QueryOB_Sell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layFilterInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layFilterButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderEntry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpTradeSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layTradeSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitTradeSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitOrderEntry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.cmbLinkColor);
            this.txLayoutControl1.Controls.Add(this.lblFilterInfo);
            this.txLayoutControl1.Controls.Add(this.cmdFilter);
            this.txLayoutControl1.Controls.Add(this.QueryOB_Print);
            this.txLayoutControl1.Controls.Add(this.commandButton1);
            this.txLayoutControl1.Controls.Add(this.tradeSummary);
            this.txLayoutControl1.Controls.Add(this.headerBookDetails1);
            this.txLayoutControl1.Controls.Add(this.orderEntry1);
            this.txLayoutControl1.Controls.Add(this.headerOrderBookSettings1);
            this.txLayoutControl1.Controls.Add(this.orderBookHeader1);
            this.txLayoutControl1.Controls.Add(this.splitContainerControl1);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layFilterInfo,
            this.layFilterButton,
            this.layoutControlItem2,
            this.layoutControlItem4});
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(423, 224, 391, 446);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.AutoSizeModeInLayoutControl = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayoutControl1.Root = this.LayoutGroup;
            this.txLayoutControl1.Size = new System.Drawing.Size(1106, 362);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // cmbLinkColor
            // 
            this.cmbLinkColor.EditValue = System.Drawing.Color.Empty;
            this.cmbLinkColor.Location = new System.Drawing.Point(811, 5);
            this.cmbLinkColor.Name = "cmbLinkColor";
            this.cmbLinkColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbLinkColor.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            this.cmbLinkColor.Properties.ShowColorDialog = false;
            this.cmbLinkColor.Properties.ShowCustomColors = false;
            this.cmbLinkColor.Properties.ShowSystemColors = false;
            this.cmbLinkColor.Size = new System.Drawing.Size(50, 20);
            this.cmbLinkColor.StyleController = this.txLayoutControl1;
            this.cmbLinkColor.TabIndex = 27;
            this.cmbLinkColor.TabStop = false;
            // 
            // lblFilterInfo
            // 
            this.lblFilterInfo.Location = new System.Drawing.Point(32, 2);
            this.lblFilterInfo.Name = "lblFilterInfo";
            this.lblFilterInfo.Size = new System.Drawing.Size(47, 13);
            this.lblFilterInfo.StyleController = this.txLayoutControl1;
            this.lblFilterInfo.TabIndex = 16;
            this.lblFilterInfo.Text = "Filter Info";
            // 
            // cmdFilter
            // 
            this.cmdFilter.Image = global::FenbeNor.BaseUI.Properties.Resources.Close_16x16;
            this.cmdFilter.Location = new System.Drawing.Point(2, 2);
            this.cmdFilter.Name = "cmdFilter";
            this.cmdFilter.Size = new System.Drawing.Size(26, 22);
            this.cmdFilter.StyleController = this.txLayoutControl1;
            this.cmdFilter.TabIndex = 15;
            // 
            // QueryOB_Print
            // 
            this.QueryOB_Print.Appearance.HorizontalLines = true;
            this.QueryOB_Print.Appearance.VerticalLines = true;
            this.QueryOB_Print.AutoAdjustRowHeight = true;
            this.QueryOB_Print.DataConnection.AllowEdit = false;
            this.QueryOB_Print.DataConnection.AllowNew = false;
            this.QueryOB_Print.EnableBaloonToolTip = true;
            this.QueryOB_Print.EnableLayoutChangeNotification = true;
            this.QueryOB_Print.EnableOneTimeSort = false;
            this.QueryOB_Print.EnablePattrenNotification = false;
            this.QueryOB_Print.EnableToolTip = false;
            this.QueryOB_Print.ExportFieldDelimiter = ",";
            this.QueryOB_Print.ExportFieldWrapper = "\"";
            this.QueryOB_Print.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.FocusCellOnTab;
            this.QueryOB_Print.HeaderAutoStrech = false;
            this.QueryOB_Print.HideHeaderMenu = false;
            this.QueryOB_Print.HideScroolBars = false;
            this.QueryOB_Print.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.CellClick;
            this.QueryOB_Print.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.VersionControl;
            this.QueryOB_Print.Highlighting.Enabled = false;
            this.QueryOB_Print.Highlighting.Fading = false;
            this.QueryOB_Print.LayoutChanged = false;
            this.QueryOB_Print.LayoutChangeWarningCaptionResID = null;
            this.QueryOB_Print.LayoutChangeWarningResID = null;
            this.QueryOB_Print.LayoutFilePath = null;
            this.QueryOB_Print.Location = new System.Drawing.Point(12, 139);
            this.QueryOB_Print.MatchType = FenbeNor.ObjectFactory.SearchMatchType.Full;
            this.QueryOB_Print.Name = "QueryOB_Print";
            this.QueryOB_Print.NotifyRowChange = false;
            this.QueryOB_Print.RegularExpression = null;
            this.QueryOB_Print.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.QueryOB_Print.SearchField = null;
            this.QueryOB_Print.ShowNegative = true;
            this.QueryOB_Print.ShowZeroValue = true;
            this.QueryOB_Print.Size = new System.Drawing.Size(865, 89);
            this.QueryOB_Print.TabIndex = 13;
            this.QueryOB_Print.Text = "txGrid1";
            this.QueryOB_Print.TreatTabAsNextRowNavigation = false;
            // 
            // commandButton1
            // 
            this.commandButton1.Location = new System.Drawing.Point(2, 547);
            this.commandButton1.Name = "commandButton1";
            this.commandButton1.Size = new System.Drawing.Size(1079, 22);
            this.commandButton1.StyleController = this.txLayoutControl1;
            this.commandButton1.TabIndex = 14;
            this.commandButton1.Text = "commandButton1";
            // 
            // tradeSummary
            // 
            this.tradeSummary.Location = new System.Drawing.Point(3, 226);
            this.tradeSummary.Name = "tradeSummary";
            this.tradeSummary.Size = new System.Drawing.Size(1100, 100);
            this.tradeSummary.SyncLink = null;
            this.tradeSummary.TabIndex = 5;
            this.tradeSummary.UIMode = null;
            this.tradeSummary.WorkspaceName = null;
            // 
            // orderEntry1
            // 
            this.orderEntry1.Appearance.BackColor = System.Drawing.SystemColors.ControlDark;
            this.orderEntry1.Appearance.ForeColor = System.Drawing.Color.White;
            this.orderEntry1.Appearance.Options.UseBackColor = true;
            this.orderEntry1.Appearance.Options.UseForeColor = true;
            this.orderEntry1.Location = new System.Drawing.Point(2, 336);
            this.orderEntry1.LookAndFeel.UseWindowsXPTheme = true;
            this.orderEntry1.Name = "orderEntry1";
            this.orderEntry1.RequestOrderObject = null;
            this.orderEntry1.Size = new System.Drawing.Size(1041, 186);
            this.orderEntry1.TabIndex = 6;
            this.orderEntry1.TabStop = false;
            // 
            // headerBookDetails1
            // 
            this.headerBookDetails1.Location = new System.Drawing.Point(756, 2);
            this.headerBookDetails1.Name = "headerBookDetails1";
            this.headerBookDetails1.Size = new System.Drawing.Size(128, 50);
            this.headerBookDetails1.TabIndex = 1;
            // 
            // headerOrderBookSettings1
            // 
            this.headerOrderBookSettings1.Location = new System.Drawing.Point(808, 2);
            this.headerOrderBookSettings1.MinimumSize = new System.Drawing.Size(178, 27);
            this.headerOrderBookSettings1.Name = "headerOrderBookSettings1";
            this.headerOrderBookSettings1.Size = new System.Drawing.Size(296, 56);
            this.headerOrderBookSettings1.TabIndex = 2;
            // 
            // orderBookHeader1
            // 
            this.orderBookHeader1.Location = new System.Drawing.Point(2, 2);
            this.orderBookHeader1.Name = "orderBookHeader1";
            this.orderBookHeader1.RequestObject = null;
            this.orderBookHeader1.RequestObjectType = FenbeNor.ObjectFactory.BookType.BROKER;
            this.orderBookHeader1.Size = new System.Drawing.Size(802, 56);
            this.orderBookHeader1.SymbolFilterEnabled = false;
            this.orderBookHeader1.TabIndex = 0;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Location = new System.Drawing.Point(2, 62);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.QueryOB_Buy);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.QueryOB_Sell);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(1102, 135);
            this.splitContainerControl1.SplitterPosition = 503;
            this.splitContainerControl1.TabIndex = 3;
            this.splitContainerControl1.TabStop = true;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // QueryOB_Buy
            // 
            this.QueryOB_Buy.Appearance.HorizontalLines = true;
            this.QueryOB_Buy.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Black, System.Drawing.Color.White);
            this.QueryOB_Buy.Appearance.VerticalLines = true;
            this.QueryOB_Buy.AutoAdjustRowHeight = true;
            this.QueryOB_Buy.BackColor = System.Drawing.Color.Empty;
            this.QueryOB_Buy.DataConnection.AllowEdit = false;
            this.QueryOB_Buy.DataConnection.AllowNew = false;
            this.QueryOB_Buy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QueryOB_Buy.EnableBaloonToolTip = true;
            this.QueryOB_Buy.EnableLayoutChangeNotification = true;
            this.QueryOB_Buy.EnableOneTimeSort = false;
            this.QueryOB_Buy.EnablePattrenNotification = false;
            this.QueryOB_Buy.EnableToolTip = false;
            this.QueryOB_Buy.ExportFieldDelimiter = ",";
            this.QueryOB_Buy.ExportFieldWrapper = "\"";
            this.QueryOB_Buy.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.FocusCellOnTab;
            this.QueryOB_Buy.HeaderAutoStrech = false;
            this.QueryOB_Buy.HideHeaderMenu = false;
            this.QueryOB_Buy.HideScroolBars = false;
            this.QueryOB_Buy.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.CellClick;
            this.QueryOB_Buy.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.VersionControl;
            this.QueryOB_Buy.Highlighting.Enabled = false;
            this.QueryOB_Buy.Highlighting.Fading = false;
            this.QueryOB_Buy.LayoutChanged = false;
            this.QueryOB_Buy.LayoutChangeWarningCaptionResID = null;
            this.QueryOB_Buy.LayoutChangeWarningResID = null;
            this.QueryOB_Buy.LayoutFilePath = null;
            this.QueryOB_Buy.Location = new System.Drawing.Point(0, 0);
            this.QueryOB_Buy.MatchType = FenbeNor.ObjectFactory.SearchMatchType.Full;
            this.QueryOB_Buy.Name = "QueryOB_Buy";
            this.QueryOB_Buy.NotifyRowChange = false;
            this.QueryOB_Buy.RegularExpression = null;
            this.QueryOB_Buy.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.QueryOB_Buy.SearchField = null;
            this.QueryOB_Buy.ShowNegative = true;
            this.QueryOB_Buy.ShowZeroValue = true;
            this.QueryOB_Buy.Size = new System.Drawing.Size(503, 135);
            this.QueryOB_Buy.TabIndex = 3;
            this.QueryOB_Buy.Text = "txGrid1";
            this.QueryOB_Buy.TreatTabAsNextRowNavigation = false;
            // 
            // QueryOB_Sell
            // 
            this.QueryOB_Sell.Appearance.HorizontalLines = true;
            this.QueryOB_Sell.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Black, System.Drawing.Color.White);
            this.QueryOB_Sell.Appearance.VerticalLines = true;
            this.QueryOB_Sell.AutoAdjustRowHeight = true;
            this.QueryOB_Sell.DataConnection.AllowEdit = false;
            this.QueryOB_Sell.DataConnection.AllowNew = false;
            this.QueryOB_Sell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QueryOB_Sell.EnableBaloonToolTip = true;
            this.QueryOB_Sell.EnableLayoutChangeNotification = true;
            this.QueryOB_Sell.EnableOneTimeSort = false;
            this.QueryOB_Sell.EnablePattrenNotification = false;
            this.QueryOB_Sell.EnableToolTip = false;
            this.QueryOB_Sell.ExportFieldDelimiter = ",";
            this.QueryOB_Sell.ExportFieldWrapper = "\"";
            this.QueryOB_Sell.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.FocusCellOnTab;
            this.QueryOB_Sell.HeaderAutoStrech = false;
            this.QueryOB_Sell.HideHeaderMenu = false;
            this.QueryOB_Sell.HideScroolBars = false;
            this.QueryOB_Sell.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.CellClick;
            this.QueryOB_Sell.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.VersionControl;
            this.QueryOB_Sell.Highlighting.Enabled = false;
            this.QueryOB_Sell.Highlighting.Fading = false;
            this.QueryOB_Sell.LayoutChanged = false;
            this.QueryOB_Sell.LayoutChangeWarningCaptionResID = null;
            this.QueryOB_Sell.LayoutChangeWarningResID = null;
            this.QueryOB_Sell.LayoutFilePath = null;
            this.QueryOB_Sell.Location = new System.Drawing.Point(0, 0);
            this.QueryOB_Sell.MatchType = FenbeNor.ObjectFactory.SearchMatchType.Full;
            this.QueryOB_Sell.Name = "QueryOB_Sell";
            this.QueryOB_Sell.NotifyRowChange = false;
            this.QueryOB_Sell.RegularExpression = null;
            this.QueryOB_Sell.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.QueryOB_Sell.SearchField = null;
            this.QueryOB_Sell.ShowNegative = true;
            this.QueryOB_Sell.ShowZeroValue = true;
            this.QueryOB_Sell.Size = new System.Drawing.Size(594, 135);
            this.QueryOB_Sell.TabIndex = 4;
            this.QueryOB_Sell.Text = "txGrid2";
            this.QueryOB_Sell.TreatTabAsNextRowNavigation = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.QueryOB_Print;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 173);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(869, 24);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // LayoutControl4
            // 
            this.LayoutControl4.Control = this.headerBookDetails1;
            this.LayoutControl4.CustomizationFormText = "layoutControlItem4";
            this.LayoutControl4.Location = new System.Drawing.Point(613, 0);
            this.LayoutControl4.MaxSize = new System.Drawing.Size(0, 60);
            this.LayoutControl4.MinSize = new System.Drawing.Size(112, 60);
            this.LayoutControl4.Name = "LayoutControl4";
            this.LayoutControl4.Size = new System.Drawing.Size(193, 60);
            this.LayoutControl4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.LayoutControl4.Text = "LayoutControl4";
            this.LayoutControl4.TextSize = new System.Drawing.Size(0, 0);
            this.LayoutControl4.TextToControlDistance = 0;
            this.LayoutControl4.TextVisible = false;
            // 
            // layFilterInfo
            // 
            this.layFilterInfo.Control = this.lblFilterInfo;
            this.layFilterInfo.CustomizationFormText = "layFilterInfo";
            this.layFilterInfo.Location = new System.Drawing.Point(30, 336);
            this.layFilterInfo.MinSize = new System.Drawing.Size(1, 1);
            this.layFilterInfo.Name = "layFilterInfo";
            this.layFilterInfo.Size = new System.Drawing.Size(938, 26);
            this.layFilterInfo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layFilterInfo.Text = "layFilterInfo";
            this.layFilterInfo.TextSize = new System.Drawing.Size(0, 0);
            this.layFilterInfo.TextToControlDistance = 0;
            this.layFilterInfo.TextVisible = false;
            // 
            // layFilterButton
            // 
            this.layFilterButton.Control = this.cmdFilter;
            this.layFilterButton.CustomizationFormText = "layFilterButton";
            this.layFilterButton.Location = new System.Drawing.Point(0, 336);
            this.layFilterButton.MinSize = new System.Drawing.Size(1, 1);
            this.layFilterButton.Name = "layFilterButton";
            this.layFilterButton.Size = new System.Drawing.Size(968, 26);
            this.layFilterButton.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layFilterButton.Text = "layFilterButton";
            this.layFilterButton.TextSize = new System.Drawing.Size(0, 0);
            this.layFilterButton.TextToControlDistance = 0;
            this.layFilterButton.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.commandButton1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 211);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1083, 26);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // LayoutGroup
            // 
            this.LayoutGroup.CustomizationFormText = "layoutControlGroup1";
            this.LayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.LayoutGroup.GroupBordersVisible = false;
            this.LayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControl1,
            this.OrderEntry,
            this.layoutControlItem3,
            this.layGrpTradeSummary,
            this.splitTradeSummary,
            this.splitOrderEntry,
            this.LayoutControl3,
            this.LayoutControl4});
            this.LayoutGroup.Location = new System.Drawing.Point(0, 0);
            this.LayoutGroup.Name = "Root";
            this.LayoutGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.LayoutGroup.Size = new System.Drawing.Size(1106, 362);
            this.LayoutGroup.Text = "Root";
            this.LayoutGroup.TextVisible = false;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Control = this.splitContainerControl1;
            this.layoutControl1.CustomizationFormText = "layoutControlItem1";
            this.layoutControl1.Location = new System.Drawing.Point(0, 60);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Size = new System.Drawing.Size(1106, 139);
            this.layoutControl1.Text = "layoutControl1";
            this.layoutControl1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControl1.TextToControlDistance = 0;
            this.layoutControl1.TextVisible = false;
            // 
            // OrderEntry
            // 
            this.OrderEntry.CustomizationFormText = "Order Entry";
            this.OrderEntry.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
            this.OrderEntry.ExpandButtonVisible = true;
            this.OrderEntry.Expanded = false;
            this.OrderEntry.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5});
            this.OrderEntry.Location = new System.Drawing.Point(0, 334);
            this.OrderEntry.Name = "OrderEntry";
            this.OrderEntry.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.OrderEntry.Size = new System.Drawing.Size(1106, 28);
            this.OrderEntry.Text = "Order Modify";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.orderEntry1;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 190);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(104, 190);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(1045, 190);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.orderBookHeader1;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 60);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(104, 60);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(613, 60);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layGrpTradeSummary
            // 
            this.layGrpTradeSummary.CustomizationFormText = "Trade Summary";
            this.layGrpTradeSummary.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
            this.layGrpTradeSummary.ExpandButtonVisible = true;
            this.layGrpTradeSummary.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layTradeSummary});
            this.layGrpTradeSummary.Location = new System.Drawing.Point(0, 204);
            this.layGrpTradeSummary.Name = "layGrpTradeSummary";
            this.layGrpTradeSummary.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layGrpTradeSummary.Size = new System.Drawing.Size(1106, 125);
            this.layGrpTradeSummary.Text = "Trade Summary";
            // 
            // layTradeSummary
            // 
            this.layTradeSummary.Control = this.tradeSummary;
            this.layTradeSummary.CustomizationFormText = "layTradeSummary";
            this.layTradeSummary.Location = new System.Drawing.Point(0, 0);
            this.layTradeSummary.MinSize = new System.Drawing.Size(100, 100);
            this.layTradeSummary.Name = "layTradeSummary";
            this.layTradeSummary.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layTradeSummary.Size = new System.Drawing.Size(1100, 100);
            this.layTradeSummary.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layTradeSummary.Text = "layTradeSummary";
            this.layTradeSummary.TextSize = new System.Drawing.Size(0, 0);
            this.layTradeSummary.TextToControlDistance = 0;
            this.layTradeSummary.TextVisible = false;
            // 
            // splitTradeSummary
            // 
            this.splitTradeSummary.AllowHotTrack = true;
            this.splitTradeSummary.CustomizationFormText = "splitTradeSummary";
            this.splitTradeSummary.Location = new System.Drawing.Point(0, 329);
            this.splitTradeSummary.Name = "splitTradeSummary";
            this.splitTradeSummary.Size = new System.Drawing.Size(1106, 5);
            // 
            // splitOrderEntry
            // 
            this.splitOrderEntry.AllowHotTrack = true;
            this.splitOrderEntry.CustomizationFormText = "splitOrderEntry";
            this.splitOrderEntry.Location = new System.Drawing.Point(0, 199);
            this.splitOrderEntry.Name = "splitOrderEntry";
            this.splitOrderEntry.Size = new System.Drawing.Size(1106, 5);
            // 
            // LayoutControl3
            // 
            this.LayoutControl3.Control = this.headerOrderBookSettings1;
            this.LayoutControl3.CustomizationFormText = "layoutControlItem3";
            this.LayoutControl3.Location = new System.Drawing.Point(806, 0);
            this.LayoutControl3.MaxSize = new System.Drawing.Size(0, 60);
            this.LayoutControl3.MinSize = new System.Drawing.Size(182, 60);
            this.LayoutControl3.Name = "LayoutControl3";
            this.LayoutControl3.Size = new System.Drawing.Size(300, 60);
            this.LayoutControl3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.LayoutControl3.Text = "LayoutControl3";
            this.LayoutControl3.TextSize = new System.Drawing.Size(0, 0);
            this.LayoutControl3.TextToControlDistance = 0;
            this.LayoutControl3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.cmbLinkColor;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(806, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem4.Size = new System.Drawing.Size(60, 60);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // TransactionBooks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "TransactionBooks";
            this.Size = new System.Drawing.Size(1106, 362);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbLinkColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.QueryOB_Print)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.QueryOB_Buy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.QueryOB_Sell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layFilterInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layFilterButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderEntry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpTradeSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layTradeSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitTradeSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitOrderEntry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
