#pragma warning disable 1591

namespace FenbeNor.BaseUI.Common
{
    partial class MarketDepth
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
            Dapfor.Net.Ui.Header header1 = new Dapfor.Net.Ui.Header();
            Dapfor.Net.Ui.Column column1 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column2 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column3 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Header header2 = new Dapfor.Net.Ui.Header();
            Dapfor.Net.Ui.Column column4 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column5 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column6 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Header header3 = new Dapfor.Net.Ui.Header();
            Dapfor.Net.Ui.Column column7 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column8 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column9 = new Dapfor.Net.Ui.Column();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.txGrid3 = new FenbeNor.BaseControls.Controls.TxGrid();
            this.DepthGrid_Buy = new FenbeNor.BaseControls.Controls.TxGrid();
            this.DepthGrid_Sell = new FenbeNor.BaseControls.Controls.TxGrid();
            this.depthOrderEntry1 = new FenbeNor.BaseUI.Common.DepthOrderEntry();
            this.marketDepthHeader1 = new FenbeNor.BaseUI.Common.MarketDepthHeader();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.DepthHeader = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.TradeHistory = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lytDepthOrderEntry = new DevExpress.XtraLayout.LayoutControlGroup();
            this.OrderEntry = new DevExpress.XtraLayout.LayoutControlItem();
            this.grpDepth = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txGrid3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DepthGrid_Buy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DepthGrid_Sell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DepthHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TradeHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytDepthOrderEntry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderEntry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.txGrid3);
            this.txLayoutControl1.Controls.Add(this.DepthGrid_Buy);
            this.txLayoutControl1.Controls.Add(this.DepthGrid_Sell);
            this.txLayoutControl1.Controls.Add(this.depthOrderEntry1);
            this.txLayoutControl1.Controls.Add(this.marketDepthHeader1);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1060, 191, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(730, 320);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            this.txLayoutControl1.GroupExpandChanged += new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(this.txLayoutControl1_GroupExpandChanged);
            // 
            // txGrid3
            // 
            this.txGrid3.Appearance.ColumnPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.LightYellow, System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58))))), true, System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104))))), Dapfor.Net.Ui.GradientDirection.Vertical);
            this.txGrid3.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(29)))), ((int)(((byte)(29))))));
            this.txGrid3.Appearance.GroupPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.LightYellow, System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58))))), true, System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104))))), Dapfor.Net.Ui.GradientDirection.Vertical);
            this.txGrid3.Appearance.GroupRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(29)))), ((int)(((byte)(29))))));
            this.txGrid3.Appearance.HorizontalLines = true;
            this.txGrid3.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(52)))), ((int)(((byte)(52))))));
            this.txGrid3.Appearance.VerticalLines = true;
            this.txGrid3.DataConnection.AllowEdit = false;
            this.txGrid3.DataConnection.AllowNew = false;
            this.txGrid3.EnableBaloonToolTip = true;
            this.txGrid3.EnableLayoutChangeNotification = false;
            this.txGrid3.EnableOneTimeSort = false;
            this.txGrid3.EnablePattrenNotification = false;
            this.txGrid3.EnableToolTip = false;
            this.txGrid3.ExportFieldDelimiter = ",";
            this.txGrid3.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Cell;
            column1.Configurable = false;
            column1.Groupable = false;
            column1.Id = "LTPHistory";
            column1.Name = "LTP";
            column1.Sortable = false;
            column1.Width = 58;
            column2.Configurable = false;
            column2.Groupable = false;
            column2.Id = "LTQHistory";
            column2.Name = "LTQ";
            column2.Sortable = false;
            column2.Width = 58;
            column3.Configurable = false;
            column3.Editable = true;
            column3.Groupable = false;
            column3.Id = "SNo";
            column3.Name = "SNo";
            column3.Resizable = false;
            column3.Sortable = false;
            column3.Visible = false;
            column3.Width = 10;
            header1.Columns.Add(column1);
            header1.Columns.Add(column2);
            header1.Columns.Add(column3);
            this.txGrid3.Headers.Add(header1);
            this.txGrid3.HideHeaderMenu = false;
            this.txGrid3.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.None;
            this.txGrid3.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Row;
            this.txGrid3.Highlighting.Enabled = false;
            this.txGrid3.Highlighting.Fading = false;
            this.txGrid3.LayoutChanged = false;
            this.txGrid3.LayoutChangeWarningCaptionResID = null;
            this.txGrid3.LayoutChangeWarningResID = null;
            this.txGrid3.LayoutFilePath = null;
            this.txGrid3.Location = new System.Drawing.Point(562, 5);
            this.txGrid3.MatchType = FenbeNor.ObjectFactory.SearchMatchType.Wildcard;
            this.txGrid3.Name = "txGrid3";
            this.txGrid3.NotifyRowChange = false;
            this.txGrid3.RegularExpression = null;
            this.txGrid3.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.txGrid3.SearchField = null;
            this.txGrid3.ShowNegative = true;
            this.txGrid3.ShowZeroValue = true;
            this.txGrid3.Size = new System.Drawing.Size(144, 310);
            this.txGrid3.TabIndex = 7;
            this.txGrid3.TabStop = false;
            this.txGrid3.Text = "txGrid3";
            this.txGrid3.Threadsafety.AsynchronousUpdates = false;
            // 
            // DepthGrid_Buy
            // 
            this.DepthGrid_Buy.Appearance.ColumnPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.LightYellow, System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58))))), true, System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104))))), Dapfor.Net.Ui.GradientDirection.Vertical);
            this.DepthGrid_Buy.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(255))))));
            this.DepthGrid_Buy.Appearance.GroupPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.LightYellow, System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58))))), true, System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104))))), Dapfor.Net.Ui.GradientDirection.Vertical);
            this.DepthGrid_Buy.Appearance.GroupRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(29)))), ((int)(((byte)(29))))));
            this.DepthGrid_Buy.Appearance.HorizontalLines = true;
            this.DepthGrid_Buy.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(255))))));
            this.DepthGrid_Buy.Appearance.VerticalLines = true;
            this.DepthGrid_Buy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(5)))), ((int)(((byte)(5)))));
            this.DepthGrid_Buy.DataConnection.AllowEdit = false;
            this.DepthGrid_Buy.DataConnection.AllowNew = false;
            this.DepthGrid_Buy.EnableBaloonToolTip = true;
            this.DepthGrid_Buy.EnableLayoutChangeNotification = false;
            this.DepthGrid_Buy.EnableOneTimeSort = false;
            this.DepthGrid_Buy.EnablePattrenNotification = false;
            this.DepthGrid_Buy.EnableToolTip = false;
            this.DepthGrid_Buy.ExportFieldDelimiter = ",";
            this.DepthGrid_Buy.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Cell;
            column4.Id = "Column 1";
            column4.Name = "Column 1";
            column4.Width = 100;
            column5.Id = "Column 2";
            column5.Name = "Column 2";
            column5.Width = 100;
            column6.Id = "Column 3";
            column6.Name = "Column 3";
            column6.Width = 74;
            header2.Columns.Add(column4);
            header2.Columns.Add(column5);
            header2.Columns.Add(column6);
            this.DepthGrid_Buy.Headers.Add(header2);
            this.DepthGrid_Buy.HideHeaderMenu = false;
            this.DepthGrid_Buy.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.None;
            this.DepthGrid_Buy.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Row;
            this.DepthGrid_Buy.Highlighting.Enabled = false;
            this.DepthGrid_Buy.Highlighting.Fading = false;
            this.DepthGrid_Buy.LayoutChanged = false;
            this.DepthGrid_Buy.LayoutChangeWarningCaptionResID = null;
            this.DepthGrid_Buy.LayoutChangeWarningResID = null;
            this.DepthGrid_Buy.LayoutFilePath = null;
            this.DepthGrid_Buy.Location = new System.Drawing.Point(7, 139);
            this.DepthGrid_Buy.MatchType = FenbeNor.ObjectFactory.SearchMatchType.Wildcard;
            this.DepthGrid_Buy.Name = "DepthGrid_Buy";
            this.DepthGrid_Buy.NotifyRowChange = false;
            this.DepthGrid_Buy.RegularExpression = null;
            this.DepthGrid_Buy.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.DepthGrid_Buy.SearchField = null;
            this.DepthGrid_Buy.ShowNegative = true;
            this.DepthGrid_Buy.ShowZeroValue = true;
            this.DepthGrid_Buy.Size = new System.Drawing.Size(276, 86);
            this.DepthGrid_Buy.TabIndex = 1;
            this.DepthGrid_Buy.TabStop = false;
            this.DepthGrid_Buy.Text = "txGrid1";
            this.DepthGrid_Buy.Threadsafety.AsynchronousUpdates = false;
            this.DepthGrid_Buy.SelectionChanged += new System.EventHandler<Dapfor.Net.Ui.GridRowEventArgs>(this.DepthGrid_Buy_SelectionChanged);
            this.DepthGrid_Buy.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DepthGrid_Buy_MouseDown);
            // 
            // DepthGrid_Sell
            // 
            this.DepthGrid_Sell.Appearance.ColumnPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.LightYellow, System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58))))), true, System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104))))), Dapfor.Net.Ui.GradientDirection.Vertical);
            this.DepthGrid_Sell.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(10)))), ((int)(((byte)(16))))));
            this.DepthGrid_Sell.Appearance.GroupPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.LightYellow, System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58))))), true, System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104))))), Dapfor.Net.Ui.GradientDirection.Vertical);
            this.DepthGrid_Sell.Appearance.GroupRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(29)))), ((int)(((byte)(29))))));
            this.DepthGrid_Sell.Appearance.HorizontalLines = true;
            this.DepthGrid_Sell.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(15)))), ((int)(((byte)(21))))));
            this.DepthGrid_Sell.Appearance.VerticalLines = true;
            this.DepthGrid_Sell.DataConnection.AllowEdit = false;
            this.DepthGrid_Sell.DataConnection.AllowNew = false;
            this.DepthGrid_Sell.EnableBaloonToolTip = true;
            this.DepthGrid_Sell.EnableLayoutChangeNotification = false;
            this.DepthGrid_Sell.EnableOneTimeSort = false;
            this.DepthGrid_Sell.EnablePattrenNotification = false;
            this.DepthGrid_Sell.EnableToolTip = false;
            this.DepthGrid_Sell.ExportFieldDelimiter = ",";
            this.DepthGrid_Sell.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Cell;
            column7.Id = "Column 1";
            column7.Name = "Column 1";
            column7.Width = 100;
            column8.Id = "Column 2";
            column8.Name = "Column 2";
            column8.Width = 100;
            column9.Id = "Column 3";
            column9.Name = "Column 3";
            column9.Width = 67;
            header3.Columns.Add(column7);
            header3.Columns.Add(column8);
            header3.Columns.Add(column9);
            this.DepthGrid_Sell.Headers.Add(header3);
            this.DepthGrid_Sell.HideHeaderMenu = false;
            this.DepthGrid_Sell.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.None;
            this.DepthGrid_Sell.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Row;
            this.DepthGrid_Sell.Highlighting.Enabled = false;
            this.DepthGrid_Sell.Highlighting.Fading = false;
            this.DepthGrid_Sell.LayoutChanged = false;
            this.DepthGrid_Sell.LayoutChangeWarningCaptionResID = null;
            this.DepthGrid_Sell.LayoutChangeWarningResID = null;
            this.DepthGrid_Sell.LayoutFilePath = null;
            this.DepthGrid_Sell.Location = new System.Drawing.Point(287, 139);
            this.DepthGrid_Sell.MatchType = FenbeNor.ObjectFactory.SearchMatchType.Wildcard;
            this.DepthGrid_Sell.Name = "DepthGrid_Sell";
            this.DepthGrid_Sell.NotifyRowChange = false;
            this.DepthGrid_Sell.RegularExpression = null;
            this.DepthGrid_Sell.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.DepthGrid_Sell.SearchField = null;
            this.DepthGrid_Sell.ShowNegative = true;
            this.DepthGrid_Sell.ShowZeroValue = true;
            this.DepthGrid_Sell.Size = new System.Drawing.Size(267, 86);
            this.DepthGrid_Sell.TabIndex = 6;
            this.DepthGrid_Sell.TabStop = false;
            this.DepthGrid_Sell.Text = "txGrid2";
            this.DepthGrid_Sell.Threadsafety.AsynchronousUpdates = false;
            this.DepthGrid_Sell.SelectionChanged += new System.EventHandler<Dapfor.Net.Ui.GridRowEventArgs>(this.DepthGrid_Sell_SelectionChanged);
            this.DepthGrid_Sell.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DepthGrid_Sell_MouseDown);
            // 
            // depthOrderEntry1
            // 
            this.depthOrderEntry1.Location = new System.Drawing.Point(7, 254);
            this.depthOrderEntry1.Name = "depthOrderEntry1";
            this.depthOrderEntry1.RequestOrderObject = null;
            this.depthOrderEntry1.Size = new System.Drawing.Size(547, 59);
            this.depthOrderEntry1.TabIndex = 10;
            // 
            // marketDepthHeader1
            // 
            this.marketDepthHeader1.Location = new System.Drawing.Point(5, 24);
            this.marketDepthHeader1.m_DepthData = null;
            this.marketDepthHeader1.Name = "marketDepthHeader1";
            this.marketDepthHeader1.Size = new System.Drawing.Size(551, 88);
            this.marketDepthHeader1.TabIndex = 9;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.DepthHeader,
            this.TradeHistory,
            this.lytDepthOrderEntry,
            this.grpDepth});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(730, 320);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // DepthHeader
            // 
            this.DepthHeader.CustomizationFormText = "layoutControlGroup3";
            this.DepthHeader.ExpandButtonVisible = true;
            this.DepthHeader.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.DepthHeader.Location = new System.Drawing.Point(0, 0);
            this.DepthHeader.Name = "DepthHeader";
            this.DepthHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.DepthHeader.Size = new System.Drawing.Size(557, 113);
            this.DepthHeader.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.DepthHeader.Text = "Market Depth";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.marketDepthHeader1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(555, 92);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(555, 92);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(555, 92);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // TradeHistory
            // 
            this.TradeHistory.CustomizationFormText = "Trade History";
            this.TradeHistory.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5});
            this.TradeHistory.Location = new System.Drawing.Point(557, 0);
            this.TradeHistory.Name = "TradeHistory";
            this.TradeHistory.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.TradeHistory.Size = new System.Drawing.Size(169, 316);
            this.TradeHistory.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.TradeHistory.Text = "Trade History";
            this.TradeHistory.TextLocation = DevExpress.Utils.Locations.Top;
            this.TradeHistory.Hiding += new System.EventHandler(this.TradeHistory_Hiding);
            this.TradeHistory.Shown += new System.EventHandler(this.TradeHistory_Shown);
            this.TradeHistory.Hidden += new System.EventHandler(this.TradeHistory_Hidden);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.txGrid3;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(148, 314);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(148, 314);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(148, 314);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // lytDepthOrderEntry
            // 
            this.lytDepthOrderEntry.CustomizationFormText = "Order Entry";
            this.lytDepthOrderEntry.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.OrderEntry});
            this.lytDepthOrderEntry.Location = new System.Drawing.Point(0, 228);
            this.lytDepthOrderEntry.Name = "lytDepthOrderEntry";
            this.lytDepthOrderEntry.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lytDepthOrderEntry.Size = new System.Drawing.Size(557, 88);
            this.lytDepthOrderEntry.Text = "Order Entry";
            // 
            // OrderEntry
            // 
            this.OrderEntry.Control = this.depthOrderEntry1;
            this.OrderEntry.CustomizationFormText = "OrderEntry";
            this.OrderEntry.Location = new System.Drawing.Point(0, 0);
            this.OrderEntry.MaxSize = new System.Drawing.Size(551, 63);
            this.OrderEntry.MinSize = new System.Drawing.Size(551, 63);
            this.OrderEntry.Name = "OrderEntry";
            this.OrderEntry.Size = new System.Drawing.Size(551, 63);
            this.OrderEntry.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.OrderEntry.Text = "OrderEntry";
            this.OrderEntry.TextSize = new System.Drawing.Size(0, 0);
            this.OrderEntry.TextToControlDistance = 0;
            this.OrderEntry.TextVisible = false;
            // 
            // grpDepth
            // 
            this.grpDepth.CustomizationFormText = "Depth";
            this.grpDepth.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4});
            this.grpDepth.Location = new System.Drawing.Point(0, 113);
            this.grpDepth.Name = "grpDepth";
            this.grpDepth.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.grpDepth.Size = new System.Drawing.Size(557, 115);
            this.grpDepth.Text = "Depth";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.DepthGrid_Buy;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(280, 90);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.DepthGrid_Sell;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(280, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(271, 90);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // MarketDepth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "MarketDepth";
            this.Size = new System.Drawing.Size(730, 320);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txGrid3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DepthGrid_Buy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DepthGrid_Sell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DepthHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TradeHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytDepthOrderEntry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderEntry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.TxGrid txGrid3;
        private FenbeNor.BaseControls.Controls.TxGrid DepthGrid_Sell;
        private FenbeNor.BaseControls.Controls.TxGrid DepthGrid_Buy;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private MarketDepthHeader marketDepthHeader1;
        private DevExpress.XtraLayout.LayoutControlGroup DepthHeader;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup TradeHistory;
        private DepthOrderEntry depthOrderEntry1;
        private DevExpress.XtraLayout.LayoutControlItem OrderEntry;
        private DevExpress.XtraLayout.LayoutControlGroup lytDepthOrderEntry;
        private DevExpress.XtraLayout.LayoutControlGroup grpDepth;
    }
}
#pragma warning restore 1591
