namespace FenbeNor.BaseUI.Common
{
    partial class MarketWatchSplit
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Dapfor.Net.Ui.Header header2 = new Dapfor.Net.Ui.Header();
            Dapfor.Net.Ui.Column column4 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column5 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column6 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Header header3 = new Dapfor.Net.Ui.Header();
            Dapfor.Net.Ui.Column column7 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column8 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column9 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Header header1 = new Dapfor.Net.Ui.Header();
            Dapfor.Net.Ui.Column column1 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column2 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column10 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column11 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column12 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column13 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column14 = new Dapfor.Net.Ui.Column();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.oeEmbeded_CA = new FenbeNor.BaseUI.Common.OrderEntryEmbeded_CA();
            this.vGrdDepthDetails = new FenbeNor.BaseControls.Controls.TxXtraVGrid();
            this.nMarketDepthHeader = new FenbeNor.BaseUI.Common.nMarketDepthHeader();
            this.grdSell = new FenbeNor.BaseControls.Controls.TxGrid();
            this.grdBuy = new FenbeNor.BaseControls.Controls.TxGrid();
            this.lciDepthHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.layMarketWatchSplit = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgOE = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgDetails = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.grdDepthDetails = new FenbeNor.BaseControls.Controls.TxGrid();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vGrdDepthDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdBuy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDepthHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layMarketWatchSplit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgOE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDepthDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.oeEmbeded_CA);
            this.txLayoutControl1.Controls.Add(this.vGrdDepthDetails);
            this.txLayoutControl1.Controls.Add(this.nMarketDepthHeader);
            this.txLayoutControl1.Controls.Add(this.grdSell);
            this.txLayoutControl1.Controls.Add(this.grdBuy);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciDepthHeader});
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(612, 130, 250, 354);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layMarketWatchSplit;
            this.txLayoutControl1.Size = new System.Drawing.Size(220, 365);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // oeEmbeded_CA
            // 
            this.oeEmbeded_CA.Location = new System.Drawing.Point(7, 26);
            this.oeEmbeded_CA.Name = "oeEmbeded_CA";
            this.oeEmbeded_CA.Size = new System.Drawing.Size(206, 151);
            this.oeEmbeded_CA.TabIndex = 10;
            // 
            // vGrdDepthDetails
            // 
            this.vGrdDepthDetails.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.SingleRecordView;
            this.vGrdDepthDetails.Location = new System.Drawing.Point(7, 206);
            this.vGrdDepthDetails.Name = "vGrdDepthDetails";
            this.vGrdDepthDetails.OptionsView.AutoScaleBands = true;
            this.vGrdDepthDetails.ScrollVisibility = DevExpress.XtraVerticalGrid.ScrollVisibility.Auto;
            this.vGrdDepthDetails.Size = new System.Drawing.Size(206, 76);
            this.vGrdDepthDetails.TabIndex = 9;
            // 
            // nMarketDepthHeader
            // 
            this.nMarketDepthHeader.FireRefreshEvent = true;
            this.nMarketDepthHeader.Location = new System.Drawing.Point(4, 4);
            this.nMarketDepthHeader.Name = "nMarketDepthHeader";
            this.nMarketDepthHeader.Size = new System.Drawing.Size(204, 39);
            this.nMarketDepthHeader.TabIndex = 4;
            this.nMarketDepthHeader.Visible = false;
            // 
            // grdSell
            // 
            this.grdSell.Appearance.ColumnPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.LightYellow, System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))))
            , true, System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104))))), Dapfor.Net.Ui.GradientDirection.Vertical);
            this.grdSell.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(10)))), ((int)(((byte)(16))))));
            this.grdSell.Appearance.GroupPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.LightYellow, System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))))
            , true, System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104))))), Dapfor.Net.Ui.GradientDirection.Vertical);
            this.grdSell.Appearance.GroupRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(29)))), ((int)(((byte)(29))))));
            this.grdSell.Appearance.HorizontalLines = true;
            this.grdSell.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(15)))), ((int)(((byte)(21))))));
            this.grdSell.Appearance.VerticalLines = true;
            this.grdSell.AutoAdjustRowHeight = true;
            this.grdSell.DataConnection.AllowEdit = false;
            this.grdSell.DataConnection.AllowNew = false;
            this.grdSell.EnableBaloonToolTip = true;
            this.grdSell.EnableLayoutChangeNotification = false;
            this.grdSell.EnableOneTimeSort = false;
            this.grdSell.EnablePattrenNotification = false;
            this.grdSell.EnableToolTip = false;
            this.grdSell.ExportFieldDelimiter = ",";
            this.grdSell.ExportFieldWrapper = "\"";
            this.grdSell.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.CellSelectMode;
            this.grdSell.HeaderAutoStrech = false;
            column4.Id = "Column 1";
            column4.Name = "Column 1";
            column4.Width = 100;
            column5.Id = "Column 2";
            column5.Name = "Column 2";
            column5.Width = 100;
            column6.Id = "Column 3";
            column6.Name = "Column 3";
            column6.Width = 67;
            header2.Columns.Add(column4);
            header2.Columns.Add(column5);
            header2.Columns.Add(column6);
            header2.Configurable = false;
            header2.StretchMode = Dapfor.Net.Ui.ColumnStretchMode.All;
            this.grdSell.Headers.Add(header2);
            this.grdSell.HideHeaderMenu = false;
            this.grdSell.HideScroolBars = false;
            this.grdSell.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.ExpandCollapseButtonClick;
            this.grdSell.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Cell;
            this.grdSell.Highlighting.Enabled = false;
            this.grdSell.Highlighting.Fading = false;
            this.grdSell.LayoutChanged = false;
            this.grdSell.LayoutChangeWarningCaptionResID = null;
            this.grdSell.LayoutChangeWarningResID = null;
            this.grdSell.LayoutFilePath = null;
            this.grdSell.Location = new System.Drawing.Point(112, 286);
            this.grdSell.MatchType = FenbeNor.ObjectFactory.SearchMatchType.Start;
            this.grdSell.Name = "grdSell";
            this.grdSell.NotifyRowChange = false;
            this.grdSell.RegularExpression = null;
            this.grdSell.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.grdSell.SearchField = null;
            this.grdSell.ShowNegative = true;
            this.grdSell.ShowZeroValue = true;
            this.grdSell.Size = new System.Drawing.Size(101, 72);
            this.grdSell.TabIndex = 3;
            this.grdSell.TabStop = false;
            this.grdSell.Text = "txGrid2";
            this.grdSell.TreatTabAsNextRowNavigation = false;
            // 
            // grdBuy
            // 
            this.grdBuy.Appearance.ColumnPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.LightYellow, System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))))
            , true, System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104))))), Dapfor.Net.Ui.GradientDirection.Vertical);
            this.grdBuy.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(160))))));
            this.grdBuy.Appearance.GroupPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.LightYellow, System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))))
            , true, System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104))))), Dapfor.Net.Ui.GradientDirection.Vertical);
            this.grdBuy.Appearance.GroupRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(29)))), ((int)(((byte)(29))))));
            this.grdBuy.Appearance.HorizontalLines = true;
            this.grdBuy.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(160))))));
            this.grdBuy.Appearance.VerticalLines = true;
            this.grdBuy.AutoAdjustRowHeight = true;
            this.grdBuy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(5)))), ((int)(((byte)(5)))));
            this.grdBuy.DataConnection.AllowEdit = false;
            this.grdBuy.DataConnection.AllowNew = false;
            this.grdBuy.EnableBaloonToolTip = true;
            this.grdBuy.EnableLayoutChangeNotification = false;
            this.grdBuy.EnableOneTimeSort = false;
            this.grdBuy.EnablePattrenNotification = false;
            this.grdBuy.EnableToolTip = false;
            this.grdBuy.ExportFieldDelimiter = ",";
            this.grdBuy.ExportFieldWrapper = "\"";
            this.grdBuy.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.CellSelectMode;
            this.grdBuy.HeaderAutoStrech = false;
            column7.Id = "Column 1";
            column7.Name = "Column 1";
            column7.Width = 100;
            column8.Id = "Column 2";
            column8.Name = "Column 2";
            column8.Width = 100;
            column9.Id = "Column 3";
            column9.Name = "Column 3";
            column9.Width = 74;
            header3.Columns.Add(column7);
            header3.Columns.Add(column8);
            header3.Columns.Add(column9);
            header3.Configurable = false;
            header3.StretchMode = Dapfor.Net.Ui.ColumnStretchMode.All;
            this.grdBuy.Headers.Add(header3);
            this.grdBuy.HideHeaderMenu = false;
            this.grdBuy.HideScroolBars = false;
            this.grdBuy.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.ExpandCollapseButtonClick;
            this.grdBuy.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Cell;
            this.grdBuy.Highlighting.Enabled = false;
            this.grdBuy.Highlighting.Fading = false;
            this.grdBuy.LayoutChanged = false;
            this.grdBuy.LayoutChangeWarningCaptionResID = null;
            this.grdBuy.LayoutChangeWarningResID = null;
            this.grdBuy.LayoutFilePath = null;
            this.grdBuy.Location = new System.Drawing.Point(7, 286);
            this.grdBuy.MatchType = FenbeNor.ObjectFactory.SearchMatchType.Start;
            this.grdBuy.Name = "grdBuy";
            this.grdBuy.NotifyRowChange = false;
            this.grdBuy.RegularExpression = null;
            this.grdBuy.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.grdBuy.SearchField = null;
            this.grdBuy.ShowNegative = true;
            this.grdBuy.ShowZeroValue = true;
            this.grdBuy.Size = new System.Drawing.Size(101, 72);
            this.grdBuy.TabIndex = 2;
            this.grdBuy.TabStop = false;
            this.grdBuy.Text = "txGrid1";
            this.grdBuy.TreatTabAsNextRowNavigation = false;
            // 
            // lciDepthHeader
            // 
            this.lciDepthHeader.Control = this.nMarketDepthHeader;
            this.lciDepthHeader.CustomizationFormText = "lciDepthHeader";
            this.lciDepthHeader.Location = new System.Drawing.Point(0, 0);
            this.lciDepthHeader.MinSize = new System.Drawing.Size(104, 24);
            this.lciDepthHeader.Name = "lciDepthHeader";
            this.lciDepthHeader.Size = new System.Drawing.Size(208, 43);
            this.lciDepthHeader.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciDepthHeader.Text = "lciDepthHeader";
            this.lciDepthHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciDepthHeader.TextToControlDistance = 0;
            this.lciDepthHeader.TextVisible = false;
            this.lciDepthHeader.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layMarketWatchSplit
            // 
            this.layMarketWatchSplit.CustomizationFormText = "layMarketWatchSplit";
            this.layMarketWatchSplit.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layMarketWatchSplit.GroupBordersVisible = false;
            this.layMarketWatchSplit.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgOE,
            this.lcgDetails});
            this.layMarketWatchSplit.Location = new System.Drawing.Point(0, 0);
            this.layMarketWatchSplit.Name = "layMarketWatchSplit";
            this.layMarketWatchSplit.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layMarketWatchSplit.Size = new System.Drawing.Size(220, 365);
            this.layMarketWatchSplit.Text = "layMarketWatchSplit";
            this.layMarketWatchSplit.TextVisible = false;
            // 
            // lcgOE
            // 
            this.lcgOE.CustomizationFormText = "Order Entry";
            this.lcgOE.ExpandButtonVisible = true;
            this.lcgOE.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.lcgOE.Location = new System.Drawing.Point(0, 0);
            this.lcgOE.Name = "lcgOE";
            this.lcgOE.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgOE.Size = new System.Drawing.Size(216, 180);
            this.lcgOE.Text = "Order Entry";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.oeEmbeded_CA;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(210, 155);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // lcgDetails
            // 
            this.lcgDetails.CustomizationFormText = "Details";
            this.lcgDetails.ExpandButtonVisible = true;
            this.lcgDetails.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem2,
            this.layoutControlItem4});
            this.lcgDetails.Location = new System.Drawing.Point(0, 180);
            this.lcgDetails.Name = "lcgDetails";
            this.lcgDetails.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgDetails.Size = new System.Drawing.Size(216, 181);
            this.lcgDetails.Text = "Details";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.grdSell;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(105, 80);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(104, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(105, 76);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.grdBuy;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 80);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(104, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(105, 76);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.vGrdDepthDetails;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(104, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(210, 80);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // grdDepthDetails
            // 
            this.grdDepthDetails.Appearance.HorizontalLines = true;
            this.grdDepthDetails.Appearance.VerticalLines = true;
            this.grdDepthDetails.AutoAdjustRowHeight = true;
            this.grdDepthDetails.DataConnection.AllowEdit = false;
            this.grdDepthDetails.DataConnection.AllowNew = false;
            this.grdDepthDetails.EnableBaloonToolTip = true;
            this.grdDepthDetails.EnableLayoutChangeNotification = false;
            this.grdDepthDetails.EnableOneTimeSort = false;
            this.grdDepthDetails.EnablePattrenNotification = false;
            this.grdDepthDetails.EnableToolTip = false;
            this.grdDepthDetails.ExportFieldDelimiter = ",";
            this.grdDepthDetails.ExportFieldWrapper = "\"";
            this.grdDepthDetails.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.CellSelectMode;
            this.grdDepthDetails.HeaderAutoStrech = false;
            column10.Id = "Column 1";
            column10.Name = "Column 1";
            column10.Width = 60;
            column11.Id = "Column 2";
            column11.Name = "Column 2";
            column11.Width = 60;
            column12.Id = "Column 3";
            column12.Name = "Column 3";
            column12.Width = 60;
            column13.Id = "Column 4";
            column13.Name = "Column 4";
            column13.Width = 60;
            column14.Id = "Column 5";
            column14.Name = "Column 5";
            column14.Width = 60;
            column1.Id = "Column 6";
            column1.Name = "Column 6";
            column1.Width = 60;
            column2.Id = "Column 7";
            column2.Name = "Column 7";
            column2.Width = 60;
            header1.Columns.Add(column10);
            header1.Columns.Add(column11);
            header1.Columns.Add(column12);
            header1.Columns.Add(column13);
            header1.Columns.Add(column14);
            header1.Columns.Add(column1);
            header1.Columns.Add(column2);
            header1.Configurable = false;
            this.grdDepthDetails.Headers.Add(header1);
            this.grdDepthDetails.HideHeaderMenu = false;
            this.grdDepthDetails.HideScroolBars = false;
            this.grdDepthDetails.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.ExpandCollapseButtonClick;
            this.grdDepthDetails.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Cell;
            this.grdDepthDetails.Highlighting.Enabled = false;
            this.grdDepthDetails.Highlighting.Fading = false;
            this.grdDepthDetails.LayoutChanged = false;
            this.grdDepthDetails.LayoutChangeWarningCaptionResID = null;
            this.grdDepthDetails.LayoutChangeWarningResID = null;
            this.grdDepthDetails.LayoutFilePath = null;
            this.grdDepthDetails.Location = new System.Drawing.Point(-104, 363);
            this.grdDepthDetails.MatchType = FenbeNor.ObjectFactory.SearchMatchType.Start;
            this.grdDepthDetails.Name = "grdDepthDetails";
            this.grdDepthDetails.NotifyRowChange = false;
            this.grdDepthDetails.RegularExpression = null;
            this.grdDepthDetails.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.grdDepthDetails.SearchField = null;
            this.grdDepthDetails.ShowNegative = true;
            this.grdDepthDetails.ShowZeroValue = true;
            this.grdDepthDetails.Size = new System.Drawing.Size(421, 53);
            this.grdDepthDetails.TabIndex = 8;
            this.grdDepthDetails.Text = "txGrid1";
            this.grdDepthDetails.TreatTabAsNextRowNavigation = false;
            // 
            // MarketWatchSplit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdDepthDetails);
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "MarketWatchSplit";
            this.Size = new System.Drawing.Size(220, 365);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vGrdDepthDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdBuy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDepthHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layMarketWatchSplit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgOE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDepthDetails)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layMarketWatchSplit;
        private FenbeNor.BaseControls.Controls.TxGrid grdBuy;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private FenbeNor.BaseControls.Controls.TxGrid grdSell;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private nMarketDepthHeader nMarketDepthHeader;
        private DevExpress.XtraLayout.LayoutControlItem lciDepthHeader;
        private FenbeNor.BaseControls.Controls.TxGrid grdDepthDetails;
        private FenbeNor.BaseControls.Controls.TxXtraVGrid vGrdDepthDetails;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private OrderEntryEmbeded_CA oeEmbeded_CA;
        private DevExpress.XtraLayout.LayoutControlGroup lcgOE;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup lcgDetails;
    }
}
