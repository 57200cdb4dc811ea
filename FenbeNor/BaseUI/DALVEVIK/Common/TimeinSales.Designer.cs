namespace FenbeNor.BaseUI.DALVEVIK.Common
{
    partial class TimeinSales
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            //Cachemanager is an event collector. so we need to clear the event inoder to handle garbage collection.
            //we used an event called ServerDataRecived, and its result should be cleared here.
            FenbeNor.CacheManager.CacheManager.ServerDataRecived -= CacheManager_ServerDataRecived;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeinSales));
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.cmdExport = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.AxChart = new AxSTOCKCHARTXLib.AxStockChartX();
            this.cmdRemoveAll = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.tabStripTimeInSales = new FenbeNor.BaseControls.Controls.TxTabStripControl();
            this.pageDefault = new DevExpress.XtraTab.XtraTabPage();
            this.txgTradesHistory = new FenbeNor.BaseControls.Controls.TxGrid();
            this.ScriptSearch = new FenbeNor.BaseControls.Controls.TxScriptSearch();
            this.cmdRefresh = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmdScriptSelect = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.lcgChart = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciChart = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AxChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabStripTimeInSales)).BeginInit();
            this.tabStripTimeInSales.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txgTradesHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.cmdExport);
            this.txLayoutControl1.Controls.Add(this.AxChart);
            this.txLayoutControl1.Controls.Add(this.cmdRemoveAll);
            this.txLayoutControl1.Controls.Add(this.tabStripTimeInSales);
            this.txLayoutControl1.Controls.Add(this.txgTradesHistory);
            this.txLayoutControl1.Controls.Add(this.ScriptSearch);
            this.txLayoutControl1.Controls.Add(this.cmdRefresh);
            this.txLayoutControl1.Controls.Add(this.cmdScriptSelect);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgChart,
            this.layoutControlItem7});
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(727, 66, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(433, 231);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // cmdExport
            // 
            this.cmdExport.Image = global::FenbeNor.BaseUI.DALVEVIK.Properties.Resources.export;
            this.cmdExport.Location = new System.Drawing.Point(403, 4);
            this.cmdExport.MaximumSize = new System.Drawing.Size(20, 20);
            this.cmdExport.MinimumSize = new System.Drawing.Size(25, 20);
            this.cmdExport.Name = "cmdExport";
            this.cmdExport.Size = new System.Drawing.Size(25, 20);
            this.cmdExport.StyleController = this.txLayoutControl1;
            this.cmdExport.TabIndex = 5;
            this.cmdExport.Click += new System.EventHandler(this.cmdExport_Click);
            // 
            // AxChart
            // 
            this.AxChart.Enabled = true;
            this.AxChart.Location = new System.Drawing.Point(405, 4);
            this.AxChart.Name = "AxChart";
            this.AxChart.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("AxChart.OcxState")));
            this.AxChart.Size = new System.Drawing.Size(165, 217);
            this.AxChart.TabIndex = 7;
            // 
            // cmdRemoveAll
            // 
            this.cmdRemoveAll.Image = global::FenbeNor.BaseUI.DALVEVIK.Properties.Resources.Close_all;
            this.cmdRemoveAll.Location = new System.Drawing.Point(403, 4);
            this.cmdRemoveAll.Name = "cmdRemoveAll";
            this.cmdRemoveAll.Size = new System.Drawing.Size(26, 22);
            this.cmdRemoveAll.StyleController = this.txLayoutControl1;
            this.cmdRemoveAll.TabIndex = 4;
            this.cmdRemoveAll.ToolTip = "Remove All";
            // 
            // tabStripTimeInSales
            // 
            this.tabStripTimeInSales.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InAllTabPageHeaders;
            this.tabStripTimeInSales.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
            this.tabStripTimeInSales.Link = null;
            this.tabStripTimeInSales.Location = new System.Drawing.Point(4, 198);
            this.tabStripTimeInSales.Name = "tabStripTimeInSales";
            this.tabStripTimeInSales.SelectedTabPage = this.pageDefault;
            this.tabStripTimeInSales.Size = new System.Drawing.Size(425, 29);
            this.tabStripTimeInSales.TabIndex = 8;
            this.tabStripTimeInSales.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageDefault});
            this.tabStripTimeInSales.USymbol = null;
            // 
            // pageDefault
            // 
            this.pageDefault.Name = "pageDefault";
            this.pageDefault.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
            this.pageDefault.Size = new System.Drawing.Size(419, 1);
            this.pageDefault.Text = "Default";
            // 
            // txgTradesHistory
            // 
            this.txgTradesHistory.Appearance.HorizontalLines = true;
            this.txgTradesHistory.Appearance.VerticalLines = true;
            this.txgTradesHistory.AutoAdjustRowHeight = true;
            this.txgTradesHistory.DataConnection.AllowNew = false;
            this.txgTradesHistory.EnableBaloonToolTip = true;
            this.txgTradesHistory.EnableLayoutChangeNotification = false;
            this.txgTradesHistory.EnableOneTimeSort = false;
            this.txgTradesHistory.EnablePattrenNotification = false;
            this.txgTradesHistory.EnableToolTip = false;
            this.txgTradesHistory.ExportFieldDelimiter = ",";
            this.txgTradesHistory.ExportFieldWrapper = "\"";
            this.txgTradesHistory.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Row;
            this.txgTradesHistory.HeaderAutoStrech = false;
            this.txgTradesHistory.HideHeaderMenu = false;
            this.txgTradesHistory.HideScroolBars = false;
            this.txgTradesHistory.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.MouseDown;
            this.txgTradesHistory.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.NOTIFYALL;
            this.txgTradesHistory.Highlighting.Enabled = false;
            this.txgTradesHistory.Highlighting.Fading = false;
            this.txgTradesHistory.LayoutChanged = false;
            this.txgTradesHistory.LayoutChangeWarningCaptionResID = null;
            this.txgTradesHistory.LayoutChangeWarningResID = null;
            this.txgTradesHistory.LayoutFilePath = null;
            this.txgTradesHistory.Location = new System.Drawing.Point(4, 47);
            this.txgTradesHistory.MatchType = FenbeNor.ObjectFactory.SearchMatchType.ExactMatch;
            this.txgTradesHistory.Name = "txgTradesHistory";
            this.txgTradesHistory.NotifyRowChange = false;
            this.txgTradesHistory.RegularExpression = null;
            this.txgTradesHistory.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.txgTradesHistory.SearchField = null;
            this.txgTradesHistory.ShowNegative = true;
            this.txgTradesHistory.ShowZeroValue = true;
            this.txgTradesHistory.Size = new System.Drawing.Size(425, 147);
            this.txgTradesHistory.TabIndex = 6;
            this.txgTradesHistory.Text = "txGrid1";
            this.txgTradesHistory.Threadsafety.AsynchronousUpdates = true;
            this.txgTradesHistory.TreatTabAsNextRowNavigation = false;
            // 
            // ScriptSearch
            // 
            this.ScriptSearch.EnableAutoFocus = false;
            this.ScriptSearch.EnableAutoFocusOverride = false;
            this.ScriptSearch.Location = new System.Drawing.Point(42, 4);
            this.ScriptSearch.Margin = new System.Windows.Forms.Padding(0);
            this.ScriptSearch.Name = "ScriptSearch";
            this.ScriptSearch.Size = new System.Drawing.Size(297, 39);
            this.ScriptSearch.TabIndex = 1;
            // 
            // cmdRefresh
            // 
            this.cmdRefresh.Image = global::FenbeNor.BaseUI.DALVEVIK.Properties.Resources.arrow_circle_double_135;
            this.cmdRefresh.Location = new System.Drawing.Point(343, 4);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Size = new System.Drawing.Size(26, 22);
            this.cmdRefresh.StyleController = this.txLayoutControl1;
            this.cmdRefresh.TabIndex = 2;
            this.cmdRefresh.ToolTip = "Refresh";
            this.cmdRefresh.Click += new System.EventHandler(this.cmdRefresh_Click);
            // 
            // cmdScriptSelect
            // 
            this.cmdScriptSelect.Image = global::FenbeNor.BaseUI.DALVEVIK.Properties.Resources.Add_Script;
            this.cmdScriptSelect.Location = new System.Drawing.Point(373, 4);
            this.cmdScriptSelect.Name = "cmdScriptSelect";
            this.cmdScriptSelect.Size = new System.Drawing.Size(26, 22);
            this.cmdScriptSelect.StyleController = this.txLayoutControl1;
            this.cmdScriptSelect.TabIndex = 3;
            this.cmdScriptSelect.ToolTip = "Select All";
            // 
            // lcgChart
            // 
            this.lcgChart.CustomizationFormText = "Chart";
            this.lcgChart.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
            this.lcgChart.ExpandButtonVisible = true;
            this.lcgChart.Expanded = false;
            this.lcgChart.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciChart});
            this.lcgChart.Location = new System.Drawing.Point(401, 0);
            this.lcgChart.Name = "lcgChart";
            this.lcgChart.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgChart.Size = new System.Drawing.Size(28, 227);
            this.lcgChart.Text = "Chart";
            this.lcgChart.TextLocation = DevExpress.Utils.Locations.Left;
            // 
            // lciChart
            // 
            this.lciChart.Control = this.AxChart;
            this.lciChart.CustomizationFormText = "layoutControlItem7";
            this.lciChart.Location = new System.Drawing.Point(0, 0);
            this.lciChart.Name = "lciChart";
            this.lciChart.Size = new System.Drawing.Size(169, 221);
            this.lciChart.Text = "lciChart";
            this.lciChart.TextSize = new System.Drawing.Size(0, 0);
            this.lciChart.TextToControlDistance = 0;
            this.lciChart.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.cmdExport;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(399, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem7.Text = "layoutControlItem7";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem5,
            this.layoutControlItem4,
            this.layoutControlItem6,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(433, 231);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.ScriptSearch;
            this.layoutControlItem1.CustomizationFormText = "Symbol";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(339, 43);
            this.layoutControlItem1.Text = "Symbol";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(34, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.cmdRefresh;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(339, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.txgTradesHistory;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 43);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(429, 151);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.tabStripTimeInSales;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 194);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 33);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(104, 33);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(429, 33);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.cmdScriptSelect;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(369, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.cmdRemoveAll;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(399, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(339, 26);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(90, 17);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // TimeinSales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "TimeinSales";
            this.Size = new System.Drawing.Size(433, 231);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AxChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabStripTimeInSales)).EndInit();
            this.tabStripTimeInSales.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txgTradesHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.TxScriptSearch ScriptSearch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private FenbeNor.BaseControls.Controls.CommandButton cmdRefresh;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private FenbeNor.BaseControls.Controls.TxGrid txgTradesHistory;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private FenbeNor.BaseControls.Controls.TxTabStripControl tabStripTimeInSales;
        private DevExpress.XtraTab.XtraTabPage pageDefault;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private FenbeNor.BaseControls.Controls.CommandButton cmdScriptSelect;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private FenbeNor.BaseControls.Controls.CommandButton cmdRemoveAll;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private AxSTOCKCHARTXLib.AxStockChartX AxChart;
        private DevExpress.XtraLayout.LayoutControlItem lciChart;
        private DevExpress.XtraLayout.LayoutControlGroup lcgChart;
        private FenbeNor.BaseControls.Controls.CommandButton cmdExport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;

    }
}
