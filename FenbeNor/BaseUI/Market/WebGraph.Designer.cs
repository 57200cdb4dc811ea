using System;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.ComponentModel;

using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking;

using Dapfor.Net.Data;
using STOCKCHARTXLib;

using FenbeNor.BaseControls.Controls;
using FenbeNor.BaseUI.Common;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.StockMasters;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.Interfaces;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUI.Market
{
    using CacheManager = global::FenbeNor.CacheManager.CacheManager;

    /// <summary>
    /// Stock Graph
    /// </summary>
    public class WebGraph : XtraUserControl, IPersistentWidget
    {
        private const Int32 MAX_CHARTS = 100;
        System.ComponentModel.IContainer components;
        TxLayoutControl txLayoutControl1;
        LayoutControlGroup layoutControlGroup1;
        LayoutControlItem lciScrip;
        FenbeNor.BaseControls.Controls.Label lblPcp;
        FenbeNor.BaseControls.Controls.Label lblChange;
        FenbeNor.BaseControls.Controls.Label lblLtp;
        CommandButton cmdScriptSelect;
        FenbeNor.BaseControls.Controls.Label lblDate;
        LayoutControlItem lciIndex;
        LayoutControlItem lciDate;
        LayoutControlItem layScriptSelect;
        LayoutControlItem lciLtp;
        LayoutControlItem lciChange;
        LayoutControlItem lciPcp;
        TxIndexCombo MyIndexSearch;

        TxScriptSearch MyScriptSearch;
        private TxPanelControl txPanelControl1;
        private LayoutControlItem layoutControlItem1;
        private FenbeNor.BaseControls.Controls.Label lblStatus;
        private LayoutControlItem lciStatus;

        TxTabStripControl tabStripStockGraph;
        XtraTabPage pageDefault;
        private LayoutControlItem layoutControlItem2;
        CommandButton cmdRemoveAll;
        private LayoutControlItem layoutControlItem3;
        private FenbeNor.BaseControls.Controls.Label lblLegend;
        private LayoutControlItem lciLegend;
        private CommandButton cmdEntireDayGraph;
        private LayoutControlItem layEntireDayGraph;
        TxWebBrowser MyBrowser;
        #region Web Graph Variables

        private string strProduct = String.Empty;
        private string strExchange = String.Empty;
        private SeriesType _userChartType = SeriesType.stLineChart;

        private String _uid;
        private BindingList<BaseObject> m_DataBind;
        bool _isInInitProcess = false;

        #endregion Web Graph Variables

        #region Events
        public event OperationCompeled OperationCompleted;
        #endregion Events

        public event ScriptOperations ScriptEvent;
        public event MarketWatchScriptLoad UnLoadScripts;
        public event FenbeNor.ObjectFactory.ButtonClick EntireDayGraph;
        public event FenbeNor.ObjectFactory.ButtonClick EntireDayIndexGraph;

        #region Chart Variables
        String MAX_CHART_MSG = "You have exceeded maximum Charts allowed (" + MAX_CHARTS.ToString() + ")";
        String MAX_CHART_MSG_TITLE = "Price Graph";
        String MAX_IDX_CHART_MSG_TITLE = "Index Graph";
        private String strPriceType = "LTP = ";
        FenbeNor.ObjectFactory.ChartType MyChartType;
        InstrumentMaster ObjSymbolSelected;
        double dblLtp;
        double dblPercChange;
        double dblPrevClosePrice;

        string _UniqueSymbol;
        string _caption;
        string _UniqueIndex;
        string _index;
        System.Random random = new System.Random();

        Boolean blnUpdateRequest = false;
        Boolean blnRequestInProgress = false;

        Boolean blnGrcMouseDown = false;
        int intRecordIndex = 0;

        string chartStatus = "";

        double dblTradePrice;
        double dblTradeTime;
        double dblTradeVolume;
        double dblTradeQuantity;
        double dblPrevTradeTime;
        DateTime dtTradeTime;

        double dblTradeIndex;
        double dblPrevIndexTime;

        Boolean IsScriptChartSubscribed = false;
        Boolean IsIndexChartSubscribed = false;

        Boolean _IsCurrency = false;
        Boolean IsHistoryDataRead = false;
        private Boolean _isStockGraph = false;

        string _LegendText = String.Empty;
        #endregion

        DateTime dtArgument;
        double dblValue;

        InstrumentMaster _insItem;

        #region Other Methods
        delegate void delegatePlotting();

        private String _infoPanelKey = "InfoPanel";
        #endregion Other Methods

        private string URL;

        #region override Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

        #region component designer generated code
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.cmdEntireDayGraph = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.lblLegend = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.tabStripStockGraph = new FenbeNor.BaseControls.Controls.TxTabStripControl();
            this.pageDefault = new DevExpress.XtraTab.XtraTabPage();
            this.lblStatus = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.txPanelControl1 = new FenbeNor.BaseControls.Controls.TxPanelControl();
            this.MyBrowser = new FenbeNor.BaseControls.Controls.TxWebBrowser();
            this.lblPcp = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblChange = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblLtp = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.cmdScriptSelect = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmdRemoveAll = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.lblDate = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.MyIndexSearch = new FenbeNor.BaseControls.Controls.TxIndexCombo();
            this.MyScriptSearch = new FenbeNor.BaseControls.Controls.TxScriptSearch();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciScrip = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciIndex = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layScriptSelect = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLtp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciChange = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPcp = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciStatus = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLegend = new DevExpress.XtraLayout.LayoutControlItem();
            this.layEntireDayGraph = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabStripStockGraph)).BeginInit();
            this.tabStripStockGraph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txPanelControl1)).BeginInit();
            this.txPanelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MyIndexSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciScrip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layScriptSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLtp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPcp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLegend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layEntireDayGraph)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.cmdEntireDayGraph);
            this.txLayoutControl1.Controls.Add(this.lblLegend);
            this.txLayoutControl1.Controls.Add(this.tabStripStockGraph);
            this.txLayoutControl1.Controls.Add(this.lblStatus);
            this.txLayoutControl1.Controls.Add(this.txPanelControl1);
            this.txLayoutControl1.Controls.Add(this.lblPcp);
            this.txLayoutControl1.Controls.Add(this.lblChange);
            this.txLayoutControl1.Controls.Add(this.lblLtp);
            this.txLayoutControl1.Controls.Add(this.cmdScriptSelect);
            this.txLayoutControl1.Controls.Add(this.cmdRemoveAll);
            this.txLayoutControl1.Controls.Add(this.lblDate);
            this.txLayoutControl1.Controls.Add(this.MyIndexSearch);
            this.txLayoutControl1.Controls.Add(this.MyScriptSearch);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(659, 191, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(707, 357);
            this.txLayoutControl1.TabIndex = 1;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // cmdEntireDayGraph
            // 
            this.cmdEntireDayGraph.Image = global::FenbeNor.BaseUI.Properties.Resources.statistics;
            this.cmdEntireDayGraph.Location = new System.Drawing.Point(679, 2);
            this.cmdEntireDayGraph.Name = "cmdEntireDayGraph";
            this.cmdEntireDayGraph.Size = new System.Drawing.Size(26, 29);
            this.cmdEntireDayGraph.StyleController = this.txLayoutControl1;
            this.cmdEntireDayGraph.TabIndex = 4;
            this.cmdEntireDayGraph.ToolTip = "Entire Day Graph";
            // 
            // lblLegend
            // 
            this.lblLegend.Location = new System.Drawing.Point(5, 297);
            this.lblLegend.Name = "lblLegend";
            this.lblLegend.Size = new System.Drawing.Size(39, 13);
            this.lblLegend.StyleController = this.txLayoutControl1;
            this.lblLegend.TabIndex = 6;
            this.lblLegend.Text = "Legend:";
            // 
            // tabStripStockGraph
            // 
            this.tabStripStockGraph.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InAllTabPageHeaders;
            this.tabStripStockGraph.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
            this.tabStripStockGraph.Link = null;
            this.tabStripStockGraph.Location = new System.Drawing.Point(2, 331);
            this.tabStripStockGraph.Name = "tabStripWebGraph";
            this.tabStripStockGraph.SelectedTabPage = this.pageDefault;
            this.tabStripStockGraph.Size = new System.Drawing.Size(703, 24);
            this.tabStripStockGraph.TabIndex = 8;
            this.tabStripStockGraph.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageDefault});
            this.tabStripStockGraph.USymbol = null;
            // 
            // pageDefault
            // 
            this.pageDefault.Name = "pageDefault";
            this.pageDefault.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
            this.pageDefault.Size = new System.Drawing.Size(697, 0);
            this.pageDefault.Text = "Default";
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(5, 314);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(700, 13);
            this.lblStatus.StyleController = this.txLayoutControl1;
            this.lblStatus.TabIndex = 6;
            this.lblStatus.Text = "Status:";
            // 
            // txPanelControl1
            // 
            this.txPanelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txPanelControl1.Appearance.Options.UseBackColor = true;
            this.txPanelControl1.Controls.Add(this.MyBrowser);
            this.txPanelControl1.Location = new System.Drawing.Point(2, 58);
            this.txPanelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txPanelControl1.LookAndFeel.UseWindowsXPTheme = true;
            this.txPanelControl1.Name = "txPanelControl1";
            this.txPanelControl1.Size = new System.Drawing.Size(703, 235);
            this.txPanelControl1.TabIndex = 2;
            // 
            // MyBrowser
            // 
            this.MyBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MyBrowser.Location = new System.Drawing.Point(2, 2);
            this.MyBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.MyBrowser.Name = "MyBrowser";
            this.MyBrowser.Size = new System.Drawing.Size(699, 231);
            this.MyBrowser.TabIndex = 2;
            // 
            // lblPcp
            // 
            this.lblPcp.Location = new System.Drawing.Point(138, 38);
            this.lblPcp.Name = "lblPcp";
            this.lblPcp.Size = new System.Drawing.Size(23, 13);
            this.lblPcp.StyleController = this.txLayoutControl1;
            this.lblPcp.TabIndex = 7;
            this.lblPcp.Text = "PCP:";
            // 
            // lblChange
            // 
            this.lblChange.Location = new System.Drawing.Point(73, 38);
            this.lblChange.Name = "lblChange";
            this.lblChange.Size = new System.Drawing.Size(55, 13);
            this.lblChange.StyleController = this.txLayoutControl1;
            this.lblChange.TabIndex = 7;
            this.lblChange.Text = "% Change:";
            // 
            // lblLtp
            // 
            this.lblLtp.Location = new System.Drawing.Point(42, 38);
            this.lblLtp.Name = "lblLtp";
            this.lblLtp.Size = new System.Drawing.Size(21, 13);
            this.lblLtp.StyleController = this.txLayoutControl1;
            this.lblLtp.TabIndex = 6;
            this.lblLtp.Text = "LTP:";
            // 
            // cmdScriptSelect
            // 
            this.cmdScriptSelect.Image = global::FenbeNor.BaseUI.Properties.Resources.taskbar;
            this.cmdScriptSelect.Location = new System.Drawing.Point(366, 2);
            this.cmdScriptSelect.Name = "cmdScriptSelect";
            this.cmdScriptSelect.Size = new System.Drawing.Size(26, 29);
            this.cmdScriptSelect.StyleController = this.txLayoutControl1;
            this.cmdScriptSelect.TabIndex = 1;
            // 
            // cmdRemoveAll
            // 
            this.cmdRemoveAll.Image = global::FenbeNor.BaseUI.Properties.Resources.Close_all;
            this.cmdRemoveAll.Location = new System.Drawing.Point(649, 2);
            this.cmdRemoveAll.Name = "cmdRemoveAll";
            this.cmdRemoveAll.Size = new System.Drawing.Size(26, 29);
            this.cmdRemoveAll.StyleController = this.txLayoutControl1;
            this.cmdRemoveAll.TabIndex = 3;
            this.cmdRemoveAll.ToolTip = "Remove All";
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(5, 38);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(27, 13);
            this.lblDate.StyleController = this.txLayoutControl1;
            this.lblDate.TabIndex = 4;
            this.lblDate.Text = "Date:";
            // 
            // MyIndexSearch
            // 
            this.MyIndexSearch.EnableAutoFocus = true;
            this.MyIndexSearch.Location = new System.Drawing.Point(434, 2);
            this.MyIndexSearch.Name = "MyIndexSearch";
            this.MyIndexSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.MyIndexSearch.Properties.NullText = "";
            this.MyIndexSearch.Size = new System.Drawing.Size(211, 20);
            this.MyIndexSearch.StyleController = this.txLayoutControl1;
            this.MyIndexSearch.TabIndex = 2;
            // 
            // MyScriptSearch
            // 
            this.MyScriptSearch.EnableAutoFocus = false;
            this.MyScriptSearch.EnableAutoFocusOverride = false;
            this.MyScriptSearch.Location = new System.Drawing.Point(40, 2);
            this.MyScriptSearch.Margin = new System.Windows.Forms.Padding(0);
            this.MyScriptSearch.Name = "MyScriptSearch";
            this.MyScriptSearch.Size = new System.Drawing.Size(322, 29);
            this.MyScriptSearch.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciScrip,
            this.lciIndex,
            this.lciDate,
            this.layScriptSelect,
            this.lciLtp,
            this.lciChange,
            this.lciPcp,
            this.layoutControlItem1,
            this.lciStatus,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.lciLegend,
            this.layEntireDayGraph});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(707, 357);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciScrip
            // 
            this.lciScrip.Control = this.MyScriptSearch;
            this.lciScrip.CustomizationFormText = "lciScrip";
            this.lciScrip.Location = new System.Drawing.Point(0, 0);
            this.lciScrip.MaxSize = new System.Drawing.Size(0, 33);
            this.lciScrip.MinSize = new System.Drawing.Size(142, 33);
            this.lciScrip.Name = "lciScrip";
            this.lciScrip.Size = new System.Drawing.Size(364, 33);
            this.lciScrip.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciScrip.Text = "Symbol";
            this.lciScrip.TextSize = new System.Drawing.Size(34, 13);
            // 
            // lciIndex
            // 
            this.lciIndex.Control = this.MyIndexSearch;
            this.lciIndex.CustomizationFormText = "Index";
            this.lciIndex.Location = new System.Drawing.Point(394, 0);
            this.lciIndex.MinSize = new System.Drawing.Size(92, 24);
            this.lciIndex.Name = "lciIndex";
            this.lciIndex.Size = new System.Drawing.Size(253, 33);
            this.lciIndex.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciIndex.Text = "Index";
            this.lciIndex.TextSize = new System.Drawing.Size(34, 13);
            // 
            // lciDate
            // 
            this.lciDate.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lciDate.AppearanceItemCaption.Options.UseFont = true;
            this.lciDate.Control = this.lblDate;
            this.lciDate.CustomizationFormText = "lciInfo";
            this.lciDate.Location = new System.Drawing.Point(0, 33);
            this.lciDate.Name = "lciDate";
            this.lciDate.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.lciDate.Size = new System.Drawing.Size(37, 23);
            this.lciDate.Text = "lciDate";
            this.lciDate.TextSize = new System.Drawing.Size(0, 0);
            this.lciDate.TextToControlDistance = 0;
            this.lciDate.TextVisible = false;
            // 
            // layScriptSelect
            // 
            this.layScriptSelect.Control = this.cmdScriptSelect;
            this.layScriptSelect.CustomizationFormText = "layScriptSelect";
            this.layScriptSelect.Location = new System.Drawing.Point(364, 0);
            this.layScriptSelect.MaxSize = new System.Drawing.Size(30, 33);
            this.layScriptSelect.MinSize = new System.Drawing.Size(30, 33);
            this.layScriptSelect.Name = "layScriptSelect";
            this.layScriptSelect.Size = new System.Drawing.Size(30, 33);
            this.layScriptSelect.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layScriptSelect.Text = "layScriptSelect";
            this.layScriptSelect.TextSize = new System.Drawing.Size(0, 0);
            this.layScriptSelect.TextToControlDistance = 0;
            this.layScriptSelect.TextVisible = false;
            // 
            // lciLtp
            // 
            this.lciLtp.Control = this.lblLtp;
            this.lciLtp.CustomizationFormText = "lciLtp";
            this.lciLtp.Location = new System.Drawing.Point(37, 33);
            this.lciLtp.Name = "lciLtp";
            this.lciLtp.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.lciLtp.Size = new System.Drawing.Size(31, 23);
            this.lciLtp.Text = "lciLtp";
            this.lciLtp.TextSize = new System.Drawing.Size(0, 0);
            this.lciLtp.TextToControlDistance = 0;
            this.lciLtp.TextVisible = false;
            // 
            // lciChange
            // 
            this.lciChange.Control = this.lblChange;
            this.lciChange.CustomizationFormText = "lciChange";
            this.lciChange.Location = new System.Drawing.Point(68, 33);
            this.lciChange.Name = "lciChange";
            this.lciChange.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.lciChange.Size = new System.Drawing.Size(65, 23);
            this.lciChange.Text = "lciChange";
            this.lciChange.TextSize = new System.Drawing.Size(0, 0);
            this.lciChange.TextToControlDistance = 0;
            this.lciChange.TextVisible = false;
            // 
            // lciPcp
            // 
            this.lciPcp.Control = this.lblPcp;
            this.lciPcp.CustomizationFormText = "lciPcp";
            this.lciPcp.Location = new System.Drawing.Point(133, 33);
            this.lciPcp.Name = "lciPcp";
            this.lciPcp.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.lciPcp.Size = new System.Drawing.Size(574, 23);
            this.lciPcp.Text = "lciPcp";
            this.lciPcp.TextSize = new System.Drawing.Size(0, 0);
            this.lciPcp.TextToControlDistance = 0;
            this.lciPcp.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.txPanelControl1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 56);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(707, 239);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // lciStatus
            // 
            this.lciStatus.Control = this.lblStatus;
            this.lciStatus.CustomizationFormText = "lciStatus";
            this.lciStatus.Location = new System.Drawing.Point(0, 312);
            this.lciStatus.MaxSize = new System.Drawing.Size(0, 17);
            this.lciStatus.MinSize = new System.Drawing.Size(39, 17);
            this.lciStatus.Name = "lciStatus";
            this.lciStatus.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 2, 2);
            this.lciStatus.Size = new System.Drawing.Size(707, 17);
            this.lciStatus.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciStatus.Text = "lciStatus";
            this.lciStatus.TextSize = new System.Drawing.Size(0, 0);
            this.lciStatus.TextToControlDistance = 0;
            this.lciStatus.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.tabStripStockGraph;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 329);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 28);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(104, 28);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(707, 28);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cmdRemoveAll;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(647, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(30, 33);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(30, 33);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(30, 33);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // lciLegend
            // 
            this.lciLegend.Control = this.lblLegend;
            this.lciLegend.CustomizationFormText = "lciLegend";
            this.lciLegend.Location = new System.Drawing.Point(0, 295);
            this.lciLegend.Name = "lciLegend";
            this.lciLegend.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 2, 2);
            this.lciLegend.Size = new System.Drawing.Size(707, 17);
            this.lciLegend.Text = "lciLegend";
            this.lciLegend.TextSize = new System.Drawing.Size(0, 0);
            this.lciLegend.TextToControlDistance = 0;
            this.lciLegend.TextVisible = false;
            // 
            // layEntireDayGraph
            // 
            this.layEntireDayGraph.Control = this.cmdEntireDayGraph;
            this.layEntireDayGraph.CustomizationFormText = "layoutControlItem4";
            this.layEntireDayGraph.Location = new System.Drawing.Point(677, 0);
            this.layEntireDayGraph.MaxSize = new System.Drawing.Size(30, 33);
            this.layEntireDayGraph.MinSize = new System.Drawing.Size(30, 33);
            this.layEntireDayGraph.Name = "layEntireDayGraph";
            this.layEntireDayGraph.Size = new System.Drawing.Size(30, 33);
            this.layEntireDayGraph.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layEntireDayGraph.Text = "layEntireDayGraph";
            this.layEntireDayGraph.TextSize = new System.Drawing.Size(0, 0);
            this.layEntireDayGraph.TextToControlDistance = 0;
            this.layEntireDayGraph.TextVisible = false;
            // 
            // WebGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "WebGraph";
            this.Size = new System.Drawing.Size(707, 357);
            this.Load += new System.EventHandler(this.WebGraph_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabStripStockGraph)).EndInit();
            this.tabStripStockGraph.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txPanelControl1)).EndInit();
            this.txPanelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MyIndexSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciScrip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layScriptSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLtp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPcp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLegend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layEntireDayGraph)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Constructor

        #region [WebGraphControl]
        /// <summary>
        /// [WebGraphControl]
        /// </summary>
        public WebGraph()
        {
            InitializeComponent();
        }
        #endregion

        #region [WebGraphControl]
        string _uiMode;
        string _syncLink;
        /// <summary>
        /// [WebGraphControl]
        /// </summary>
        public WebGraph(Boolean ShowScrips = true, Boolean ShowIndexs = true)
            : this()
        {
            MyScriptSearch.BindControl(true, AppConstants.SCRIPTCOMBODEFAULTBOARDTYPE, "NR");
            MyIndexSearch.BindControl();

            if (!ShowScrips)
            {
                lciScrip.Visibility = LayoutVisibility.Never;
            }

            if (!ShowIndexs)
            {
                lciIndex.Visibility = LayoutVisibility.Never;
            }

            _isStockGraph = ShowScrips;

            cmdScriptSelect.Click -= new EventHandler(cmdScriptSelect_Click);
            cmdScriptSelect.Click += new EventHandler(cmdScriptSelect_Click);

            cmdEntireDayGraph.Click -= new EventHandler(cmdEntireDayGraph_Click);
            cmdEntireDayGraph.Click += new EventHandler(cmdEntireDayGraph_Click);
            if (CacheManager.PriceGraphInitialDataSource == "TIMEINSALES")
            {
                layEntireDayGraph.Visibility = LayoutVisibility.Never;
            }

            if (!_isStockGraph)
            {
                layScriptSelect.Visibility = LayoutVisibility.Never;
            }

            ShowHideInfoLabel(false);
            lciLegend.Visibility = LayoutVisibility.Never;
            lciStatus.Visibility = LayoutVisibility.Never;

            MyScriptSearch.EditValueChanged += new EventHandler(MyScriptSearch_EditValueChanged);
            MyIndexSearch.EditValueChanged += new EventHandler(MyIndexSearch_EditValueChanged);

            tabStripStockGraph.SelectedPageChanged -= new TabPageChangedEventHandler(tabStripWebGraph_SelectedPageChanged);
            tabStripStockGraph.SelectedPageChanged += new TabPageChangedEventHandler(tabStripWebGraph_SelectedPageChanged);

            tabStripStockGraph.CloseButtonClick -= new EventHandler(tabStripWebGraph_CloseButtonClick);
            tabStripStockGraph.CloseButtonClick += new EventHandler(tabStripWebGraph_CloseButtonClick);

            cmdRemoveAll.Click -= new EventHandler(cmdRemoveAll_Click);
            cmdRemoveAll.Click += new EventHandler(cmdRemoveAll_Click);

            tabStripStockGraph.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InActiveTabPageHeader;

            if (ShowIndexs)
            {
                IsIndexChartSubscribed = true;
                if (CacheManager.IndexCacheDict != null && CacheManager.MarketWatchSelectedItem != null &&
                    CacheManager.IndexCacheDict.ContainsKey(CacheManager.MarketWatchSelectedItem.StockItemData.UniqueSymbol))
                {
                    MyIndexSearch.EditValue = CacheManager.MarketWatchSelectedItem.StockItemData.UniqueSymbol;
                }
                else if (CacheManager.ApplicationSettings.IndexSettings.IndexOne != null)
                {
                    MyIndexSearch.EditValue = CacheManager.ApplicationSettings.IndexSettings.IndexOne;
                }
            }

            cmdScriptSelect.Image = FenbeNor.BaseUI.Properties.Resources.Add_Script;

            EnableDisableRemoveAllButton();

            if (MyScriptSearch.Visible)
            {
                ActiveControl = MyScriptSearch;
                MyScriptSearch.Focus();
            }
            else if (MyIndexSearch.Visible)
            {
                ActiveControl = MyIndexSearch;
                MyIndexSearch.Focus();
            }

            if (CacheManager.Exchange != null && CacheManager.Exchange.Count > 0 &&
                string.Equals(CacheManager.Exchange[0].DisplayString, "CSE"))
            {
                layEntireDayGraph.Visibility = LayoutVisibility.Never;
            }
        }
        #endregion
        #endregion

        private void cmdRemoveAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (CacheManager.CustomMessageBox.Show(this, "Do you want to remove all un-selected tab(s)", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    int Count = tabStripStockGraph.TabPages.Count;
                    int Selected_Tab = 0;
                    int i_Selected_Tab = tabStripStockGraph.SelectedTabPageIndex;
                    for (int i = 0; i < Count - 1; i++)
                    {
                        if (i == i_Selected_Tab)
                        {
                            Selected_Tab++;
                        }
                        tabStripStockGraph.TabPages.RemoveAt(Selected_Tab);
                    }
                    if (tabStripStockGraph.TabPages.Count == 1)
                    {
                        tabStripStockGraph.TabPages[0].ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            EnableDisableRemoveAllButton();
        }
        private void ProcessRemoveTab()
        {
            try
            {
                tabStripStockGraph.BeginUpdate();
                if (tabStripStockGraph.TabPages.Count > 1)
                {
                    XtraTabPage SelectedTabPage = tabStripStockGraph.SelectedTabPage;
                    int SelectedTabPageIndex = tabStripStockGraph.TabPages.IndexOf(SelectedTabPage);

                    if (tabStripStockGraph.TabPages.Count - 1 < SelectedTabPageIndex)
                    {
                        tabStripStockGraph.SelectedTabPage = tabStripStockGraph.TabPages[tabStripStockGraph.TabPages.Count - 1];
                    }
                    else
                    {
                        if (SelectedTabPageIndex == 0)
                        {
                            SelectedTabPageIndex = 2;
                        }
                        tabStripStockGraph.SelectedTabPage = tabStripStockGraph.TabPages[SelectedTabPageIndex - 1];
                    }
                    tabStripStockGraph.TabPages.Remove(SelectedTabPage);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                tabStripStockGraph.EndUpdate();
            }
        }
        private void tabStripWebGraph_CloseButtonClick(object sender, EventArgs e)
        {
            try
            {
                if (tabStripStockGraph.InvokeRequired)
                {
                    tabStripStockGraph.Invoke(new InvokeProcessCallback(ProcessRemoveTab));
                }
                else
                {
                    ProcessRemoveTab();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        private void tabStripWebGraph_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            txLayoutControl1.BeginUpdate();
            try
            {
                UpdateTabSelection();
            }
            catch
            {

            }
            finally
            {
                txLayoutControl1.EndUpdate();
            }
        }
        public void UpdateTabSelection()
        {
            EnableDisableRemoveAllButton();

            try
            {
                if (tabStripStockGraph.SelectedTabPage != null && tabStripStockGraph.SelectedTabPage.Tag != null)
                {
                    string Usymbol = string.Empty;

                    if (tabStripStockGraph.USymbol == null)
                    {
                        string[] USymbols = tabStripStockGraph.SelectedTabPage.Tag.ToString().Split(new Char[] { '|' });

                        Usymbol = USymbols[0];
                    }
                    else
                    {
                        Usymbol = tabStripStockGraph.USymbol;
                    }

                    if (CacheManager.GetInstrumentMaster.ContainsKey(Usymbol))
                    {
                        _insItem = CacheManager.GetInstrumentMaster[Usymbol];
                    }
                    else if (CacheManager.GetInstrumentMaster.ContainsKey("IDX_" + Usymbol))
                    {
                        _insItem = CacheManager.GetInstrumentMaster["IDX_" + Usymbol];
                    }

                    if (tabStripStockGraph.TabPages.Count == 1)
                    {
                        tabStripStockGraph.TabPages[0].ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
                    }
                    else if (tabStripStockGraph.TabPages.Count > 1)
                    {
                        tabStripStockGraph.SelectedTabPage.ShowCloseButton = DevExpress.Utils.DefaultBoolean.True;
                    }

                    FenbenorEnum ExchangeItem = null;
                    if (_insItem != null)
                    {
                        ExchangeItem = CacheManager.GetExchangeByAPIValue(_insItem.StockItemData.ExDestination);
                    }
                    
                    if (IsIndexChartSubscribed)
                    {
                        if (MyIndexSearch.EditValue.ToString() != Usymbol)
                        {
                            MyIndexSearch.EditValue = Usymbol;
                        }

                        if (ExchangeItem != null)
                        {
                            if (Parent != null && Parent.Parent != null)
                            {
                                Parent.Parent.Text = MAX_IDX_CHART_MSG_TITLE + " - " + _insItem.StockItemData.DisplayName.Replace("IDX_", string.Empty) + " [" + ExchangeItem.DisplayString + "]";
                            }
                        }
                        else
                        {
                            if (Parent != null && Parent.Parent != null)
                            {
                                Parent.Parent.Text = MAX_IDX_CHART_MSG_TITLE + " - " + _insItem.StockItemData.DisplayName.Replace("IDX_", string.Empty) + " [" + _insItem.StockItemData.ExDestination + "]";
                            }
                        }
                    }
                    else
                    {
                        if (MyScriptSearch.EditValue.ToString() != _insItem.StockItemData.UniqueSymbol)
                        {
                            MyScriptSearch.EditValue = _insItem.StockItemData.UniqueSymbol;
                        }

                        if (ExchangeItem != null)
                        {
                            if (Parent != null && Parent.Parent != null)
                            {
                                Parent.Parent.Text = MAX_CHART_MSG_TITLE + " - " + _insItem.StockItemData.DisplayName + " [" + ExchangeItem.DisplayString + "]";
                            }
                        }
                        else
                        {
                            if (Parent != null && Parent.Parent != null)
                            {
                                Parent.Parent.Text = MAX_CHART_MSG_TITLE + " - " + _insItem.StockItemData.DisplayName + " [" + _insItem.StockItemData.ExDestination + "]";
                            }
                        }
                    }

                    ShowInfo();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        private void cmdEntireDayGraph_Click(object sender, EventArgs e)
        {
            if (_isStockGraph)
            {
                if (EntireDayGraph != null)
                {
                    InstrumentMaster ObjInsMaster = new InstrumentMaster();
                    ObjInsMaster = MyScriptSearch.GetSelectedRow();
                    if (ObjInsMaster != null)
                    {
                        EntireDayGraph.Invoke(new object[]{
                                                            null,
                                                            (ObjInsMaster.StockItemData.Product != "EQUITY") ? ObjInsMaster.StockItemData.Product + "-" + ObjInsMaster.StockItemData.DisplayName : ObjInsMaster.StockItemData.ExchangeSymbol,
                                                            null,
                                                            ObjInsMaster.StockItemData.ExDestination,
                                                            null
                                                        }, EventArgs.Empty);
                    }
                }
            }
            else
            {
                if (EntireDayIndexGraph != null && MyIndexSearch.EditValue != null && FenbeNor.CacheManager.CacheManager.IndexCacheDict.ContainsKey(MyIndexSearch.EditValue.ToString()))
                {
                    IndexStatDetailInfo _Item = FenbeNor.CacheManager.CacheManager.IndexCacheDict[MyIndexSearch.EditValue.ToString()];
                    EntireDayIndexGraph.Invoke(new object[]{
                                                        null,
                                                        _Item.IndexName.ToLower(),
                                                        null,
                                                        _Item.ExDestination,
                                                        null
                                                    }, EventArgs.Empty);
                }
            }
        }
        private void WebGraph_Load(object sender, EventArgs e)
        {

        }

        #region public methods

        public void SetScript(InstrumentMaster ObjInsMaster, Boolean IsInInitProcess = true)
        {
            try
            {
                _isInInitProcess = IsInInitProcess;
                ShowHideInfoLabel(false);
                lciLegend.Visibility = LayoutVisibility.Never;
                lciStatus.Visibility = LayoutVisibility.Never;

                if (ObjInsMaster != null)
                {
                    MyScriptSearch.EditValue = ObjInsMaster.StockItemData.UniqueSymbol;
                    _UniqueSymbol = ObjInsMaster.StockItemData.UniqueSymbol;

                    dblLtp = ObjInsMaster.MarketItemData.TradeInfo.MarketTradePrice;
                    dblPercChange = ObjInsMaster.MarketItemData.TradeInfo.MarketNetChangePercentage;
                    dblPrevClosePrice = ObjInsMaster.MarketItemData.CloseInfo.PreviousClosePrice;

                    IsScriptChartSubscribed = true;
                    IsIndexChartSubscribed = false;
                    _IsCurrency = ObjInsMaster.StockItemData.IsCurrency;
                    ShowInfo();
                }
            }
            catch
            {
            }
            finally
            {
                _isInInitProcess = false;
            }
        }
        public void SetDefaultScript()
        {
            try
            {
                StockInfo DefaultItem = (MyScriptSearch.DataSource as IList)[0] as StockInfo;
                if (DefaultItem != null)
                {
                    MyScriptSearch.EditValue = DefaultItem.UniqueSymbol;
                }
            }
            catch (Exception EX)
            {
                Log4FenbeNor.LogError(EX.ToString());
            }
        }
        public void SetIndex(string IndexName)
        {
            try
            {
                ShowHideInfoLabel(false);
                lciLegend.Visibility = LayoutVisibility.Never;
                lciStatus.Visibility = LayoutVisibility.Never;

                if (IndexName.Trim() != string.Empty)
                {
                    SubscribeIndexData(IndexName);
                }
            }
            catch
            {

            }
        }
        private void SubscribeIndexData(string IndexName)
        {
            try
            {
                string proper_caption = GetProperCaption(IndexName);

                IndexStatDetailInfo objIndexMaster = null;
                if (CacheManager.IndexCacheDict.ContainsKey(IndexName))
                {
                    objIndexMaster = CacheManager.IndexCacheDict[IndexName];

                    if (string.IsNullOrEmpty(proper_caption))
                    {
                        proper_caption = objIndexMaster.DisplayName;
                    }
                }
                else if (CacheManager.IndexCacheDict.ContainsKey("IDX_" + IndexName))
                {
                    proper_caption = "IDX_" + IndexName;

                    objIndexMaster = CacheManager.IndexCacheDict["IDX_" + IndexName];
                }
                
                InitIndex(IndexName);
                this.ThreadSafeEnableDisable(true);

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion public methods

        #region event handlers
        /// <summary>
        /// when we select the Script from  combo
        /// </summary>
        private void MyScriptSearch_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                ShowHideInfoLabel(false);
                InstrumentMaster ObjSymbol = new InstrumentMaster();

                ObjSymbol = MyScriptSearch.GetSelectedRow();
                _UniqueSymbol = ObjSymbol.StockItemData.UniqueSymbol;
                _caption = ObjSymbol.StockItemData.DisplayName;
                
                if (ObjSymbol != null)
                {
                    _insItem = ObjSymbol;
                    this.ThreadSafeEnableDisable(false);
                    InitGraph(_insItem);
                    this.ThreadSafeEnableDisable(true);
                }

                if (ScriptEvent != null && _isStockGraph)
                {
                    ScriptEvent(ObjSymbol.StockItemData.UniqueSymbol, "MarketwatchScriptAdd");
                }

                Boolean blnFoundTheTab = true;

                foreach (XtraTabPage page in tabStripStockGraph.TabPages)
                {
                    if (page != null)
                    { 
                        if (page.Text.Equals(@"Default"))
                        {
                            tabStripStockGraph.TabPages.Remove(page);
                            tabStripStockGraph.SelectedTabPage = tabStripStockGraph.AddTab(_UniqueSymbol, "None", _caption);
                            
                            pageDefault.ShowCloseButton = DefaultBoolean.False;

                            if (tabStripStockGraph.TabPages.Count == 1)
                            {
                                tabStripStockGraph.SelectedTabPage.ShowCloseButton = DefaultBoolean.False;
                            }

                            if (tabStripStockGraph.Tag != null)
                            {
                                tabStripStockGraph.SelectedTabPage.Tag = tabStripStockGraph.Tag;
                            }
                            else
                            {
                                tabStripStockGraph.SelectedTabPage.Tag = _UniqueSymbol + "|";
                            }
                            blnFoundTheTab = false;
                            break;
                        }
                        else
                        {
                            string[] USymbols = page.Tag.ToString().Split(new Char[] { '|' });

                            if (USymbols.Length > 0 && USymbols[0].Equals(ObjSymbol.StockItemData.UniqueSymbol))
                            {
                                tabStripStockGraph.SelectedTabPage = page;
                                blnFoundTheTab = false;
                                break;
                            }
                        }
                    }
                }

                if (blnFoundTheTab)
                {
                    if (tabStripStockGraph.TabPages.Count >= MAX_CHARTS)
                    {
                        CacheManager.CustomMessageBox.Show(this, MAX_CHART_MSG, MAX_CHART_MSG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    tabStripStockGraph.SelectedTabPage = tabStripStockGraph.AddTab(_UniqueSymbol, "None", _caption);
                    if (tabStripStockGraph.TabPages.Count > 1)
                    {
                        tabStripStockGraph.SelectedTabPage.ShowCloseButton = DefaultBoolean.True;
                        pageDefault.ShowCloseButton = DefaultBoolean.True;
                    }
                    else
                    {
                        tabStripStockGraph.SelectedTabPage.ShowCloseButton = DefaultBoolean.False;
                        pageDefault.ShowCloseButton = DefaultBoolean.False;
                    }
                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("WebGraph: GraphSymbolSearch >> " + ex.ToString());
            }
            finally
            {
                if (MyScriptSearch.CanFocus)
                {
                    MyScriptSearch.SetFocusToScript();
                    MyScriptSearch.SelectAll();
                }
            }
        }
        private void MyIndexSearch_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                SubscribeIndexData(MyIndexSearch.EditValue.ToString());
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("WebGraph: MyIndexSearch_EditValueChanged >> " + ex.ToString());
            }
        }
        #endregion Event Handlers

        #region Other Methods
        #region public methods
        private void InitGraph(InstrumentMaster ObjSymbol = null)
        {
            try
            {
                ShowHideInfoLabel(false);
                ObjSymbolSelected = ObjSymbol;

                _IsCurrency = ObjSymbol.StockItemData.IsCurrency;
                dblLtp = ObjSymbol.MarketItemData.TradeInfo.MarketTradePrice;
                dblPercChange = ObjSymbol.MarketItemData.TradeInfo.MarketNetChangePercentage;
                dblPrevClosePrice = ObjSymbol.MarketItemData.CloseInfo.PreviousClosePrice;

                dblTradeTime = ObjSymbol.MarketItemData.TradeInfo.MarketLastTradeTime;

                dtTradeTime = CacheManager.ConvertServerTimeToLocal((long)dblTradeTime);

                NavigateChart("PRICEGRAPHWEB", ObjSymbol.StockItemData.UnderlyingSymbol, ObjSymbol.StockItemData.ExDestination);
                if (ObjSymbol != null)
                {
                    dblPrevClosePrice = ObjSymbol.MarketItemData.CloseInfo.PreviousClosePrice;
                    dblLtp = ObjSymbol.MarketItemData.TradeInfo.MarketTradePrice;
                    dblPercChange = ObjSymbol.MarketItemData.TradeInfo.MarketNetChangePercentage;
                    dblPrevClosePrice = ObjSymbol.MarketItemData.CloseInfo.PreviousClosePrice;
                    dtTradeTime = CacheManager.ConvertServerTimeToLocal((long)ObjSymbol.MarketItemData.TradeInfo.MarketLastTradeTime);
                }

                IsScriptChartSubscribed = true;
                IsIndexChartSubscribed = false;

                _IsCurrency = ObjSymbol.StockItemData.IsCurrency;
                ShowInfo();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("WebGraph: InitGraph >> " + ex.ToString());
            }
            finally
            {
                CloaseProcessSpashForm();
            }
        }
        private void InitIndex(string IndexName)
        {
            try
            {
                IsIndexChartSubscribed = true;

                ShowHideInfoLabel(false);

                #region Tabs 
                try
                {
                    Boolean blnFoundTheTab = true;
                    _UniqueIndex = UtilitiesBase.GetUniqueNumber();
                    _index = IndexName;

                    string proper_caption = GetProperCaption(_index);
                    if (string.IsNullOrEmpty(proper_caption) == true)
                    {
                        if (CacheManager.IndexCacheDict.ContainsKey(IndexName) == true)
                        {
                            proper_caption = CacheManager.IndexCacheDict[IndexName].DisplayName;
                        }
                        else
                        {
                            return;
                        }
                    }

                    foreach (XtraTabPage page in tabStripStockGraph.TabPages)
                    {
                        if (page != null)
                        {
                            if (page.Text.Equals(@"Default") || string.IsNullOrEmpty(page.Text))
                            {
                                tabStripStockGraph.TabPages.Remove(page);
                                tabStripStockGraph.SelectedTabPage = tabStripStockGraph.AddTab(_index, "None", proper_caption);

                                if (tabStripStockGraph.TabPages.Count > 1)
                                {
                                    pageDefault.ShowCloseButton = DefaultBoolean.True;
                                    tabStripStockGraph.SelectedTabPage.ShowCloseButton = DefaultBoolean.True;
                                }
                                else
                                {
                                    pageDefault.ShowCloseButton = DefaultBoolean.False;
                                    tabStripStockGraph.SelectedTabPage.ShowCloseButton = DefaultBoolean.False;
                                }

                                if (tabStripStockGraph.Tag != null)
                                {
                                    page.Tag = tabStripStockGraph.Tag;
                                }
                                else
                                {
                                    page.Tag = _UniqueIndex + "|";
                                }
                                blnFoundTheTab = false;
                                break;
                            }
                            else
                            {
                                string[] USymbols = page.Tag.ToString().Split(new Char[] { '|' });
                                if (USymbols.Length > 0 && USymbols[0].Equals(_index))
                                {
                                    tabStripStockGraph.SelectedTabPage = page;
                                    blnFoundTheTab = false;
                                    break;
                                }
                            }
                        }
                    }

                    if (blnFoundTheTab)
                    {
                        tabStripStockGraph.SelectedTabPage = tabStripStockGraph.AddTab(_index, "None", proper_caption);
                        if (tabStripStockGraph.TabPages.Count > 1)
                        {
                            pageDefault.ShowCloseButton = DefaultBoolean.True;
                        }
                        else
                        {
                            pageDefault.ShowCloseButton = DefaultBoolean.False;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(ex.ToString());
                }
                #endregion Tabs
                
                {
                    IndexStatDetailInfo objIndexMaster = null;
                    if (CacheManager.IndexCacheDict.ContainsKey(IndexName))
                    {
                        objIndexMaster = CacheManager.IndexCacheDict[IndexName];
                    }
                    else if (CacheManager.IndexCacheDict.ContainsKey("IDX_" + IndexName))
                    {
                        objIndexMaster = CacheManager.IndexCacheDict["IDX_" + IndexName];
                    }

                    NavigateChart("INDEXGRAPHWEB", objIndexMaster.IndexName, objIndexMaster.ExDestination);
                    if (objIndexMaster != null)
                    {
                        dblLtp = objIndexMaster.IndexValue;
                        dblPercChange = objIndexMaster.NetChangePercentage;
                        dblPrevClosePrice = objIndexMaster.CloseIndexValue;
                        dtTradeTime = CacheManager.ConvertServerTimeToLocal(objIndexMaster.LastTransTime);

                        _IsCurrency = false;
                        ShowInfo();
                    }
                    else
                    {
                        dblLtp = 0;
                        dblPercChange = 0;
                        dblPrevClosePrice = 0;
                        _IsCurrency = false;
                        dtTradeTime = DateTime.Now;

                        ShowInfo();
                    }

                    IsIndexChartSubscribed = true;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("WebGraph: InitIndex >> " + ex.ToString());
            }
            finally
            {
                CloaseProcessSpashForm();
            }
        }
        private void UpdateTabForIndex()
        {
            try
            {
                Boolean blnFoundTheTab = true;
                _index = MyIndexSearch.EditValue.ToString();
                if (string.IsNullOrEmpty(_index) == true)
                {
                    return;
                }

                string proper_caption = GetProperCaption(_index);

                foreach (XtraTabPage page in tabStripStockGraph.TabPages)
                {
                    if (page != null)
                    {
                        if (page.Text.Equals(@"Default"))
                        {
                            tabStripStockGraph.TabPages.Remove(page);
                            tabStripStockGraph.SelectedTabPage = tabStripStockGraph.AddTab(_index, "None", proper_caption);

                            if (tabStripStockGraph.TabPages.Count > 1)
                            {
                                pageDefault.ShowCloseButton = DefaultBoolean.True;
                                tabStripStockGraph.SelectedTabPage.ShowCloseButton = DefaultBoolean.True;
                            }
                            else
                            {
                                pageDefault.ShowCloseButton = DefaultBoolean.False;
                                tabStripStockGraph.SelectedTabPage.ShowCloseButton = DefaultBoolean.False;
                            }

                            if (tabStripStockGraph.Tag != null)
                            {
                                page.Tag = tabStripStockGraph.Tag;
                            }
                            else
                            {
                                page.Tag = _UniqueIndex + "|";
                            }
                            blnFoundTheTab = false;
                            break;
                        }
                        else
                        {
                            string[] USymbols = page.Tag.ToString().Split(new Char[] { '|' });

                            if (USymbols.Length > 0 && USymbols[0].Equals(_index))
                            {
                                tabStripStockGraph.SelectedTabPage = page;
                                blnFoundTheTab = false;
                                break;
                            }
                        }
                    }
                }

                if (blnFoundTheTab)
                {
                    tabStripStockGraph.SelectedTabPage = tabStripStockGraph.AddTab(_index, "None", proper_caption);
                    if (tabStripStockGraph.TabPages.Count > 1)
                    {
                        pageDefault.ShowCloseButton = DefaultBoolean.True;
                    }
                    else
                    {
                        pageDefault.ShowCloseButton = DefaultBoolean.False;
                    }
                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

        #region utilities
        private delegate void DoShowHideInfoLabel(bool Show);
        private void ShowHideInfoLabel(Boolean Show)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new InvokeThreadSafeBoolean(ShowHideInfoLabel), new Object[] { Show });
            }
            else
            {
                var _visible = LayoutVisibility.Never;
                if (Show)
                {
                    _visible = LayoutVisibility.Always;
                }

                lciDate.BeginInit();
                lciDate.Visibility = _visible;
                lciDate.EndInit();

                lciLtp.BeginInit();
                lciLtp.Visibility = _visible;
                lciLtp.EndInit();

                lciChange.BeginInit();
                lciChange.Visibility = _visible;
                lciChange.EndInit();

                lciPcp.BeginInit();
                lciPcp.Visibility = _visible;
                lciPcp.EndInit();
            }
        }
        private delegate void DoShowInfo();
        private void ShowInfo()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DoShowInfo(ShowInfo));
            }
            else
            {
                lciLegend.Visibility = LayoutVisibility.Always;
                lciDate.Visibility = LayoutVisibility.Always;
                lblDate.Text = string.Format("Date: {0}", dtTradeTime.ToString("dd/MM/yyyy HH:mm:ss"));

                lciLtp.Visibility = LayoutVisibility.Always;
                if (_IsCurrency)
                {
                    lblLtp.Text = string.Format("LTP: {0:#,#0.0000}", dblLtp);
                }
                else
                {
                    lblLtp.Text = string.Format("LTP: {0:#,#0.00}", dblLtp);
                }

                lciChange.Visibility = LayoutVisibility.Always;
                lblChange.Text = string.Format("% Change: {0:#,#0.00}", dblPercChange);

                lciPcp.Visibility = LayoutVisibility.Always;
                if (_IsCurrency)
                {
                    lblPcp.Text = string.Format("PCP: {0:#,#0.0000}", dblPrevClosePrice);
                }
                else
                {
                    lblPcp.Text = string.Format("PCP: {0:#,#0.00}", dblPrevClosePrice);
                }

                if (dblPercChange < 0)
                {
                    lblChange.ForeColor = Color.Red;
                }
                else if (dblPercChange > 0)
                {
                    lblChange.ForeColor = Color.Blue;
                }
                else
                {
                    lblChange.ForeColor = Color.Black;
                }

                string strScript = MyScriptSearch.Text;
                string strIndex = MyIndexSearch.Text;

                string str_temp_script = string.Empty;
                string str_temp_index = string.Empty;
                string str_temp_time = string.Empty;

                if (ObjSymbolSelected == null)
                {
                    if (MyScriptSearch.Text.Trim() != string.Empty)
                    {
                        if (_userChartType == SeriesType.stLineChart)
                        {
                            str_temp_script = "Line : " + MyScriptSearch.Text;
                        }
                        else
                        {
                            str_temp_script = "Bar : " + MyScriptSearch.Text;
                        }
                    }

                    if (MyIndexSearch.Text.Trim() != string.Empty)
                    {
                        if (_userChartType == SeriesType.stLineChart)
                        {
                            str_temp_index = "Line : " + MyIndexSearch.Text;
                        }
                        else
                        {
                            str_temp_index = "Bar : " + MyIndexSearch.Text;
                        }
                    }
                }
                else
                {
                    if (MyScriptSearch.Text.Trim() != string.Empty)
                    {
                        if (_userChartType == SeriesType.stLineChart)
                        {
                            str_temp_script = "Line : " + MyScriptSearch.Text + ", " + ObjSymbolSelected.StockItemData.ExDestination;
                        }
                        else
                        {
                            str_temp_script = "Bar : " + MyScriptSearch.Text + ", " + ObjSymbolSelected.StockItemData.ExDestination;
                        }
                    }

                    if (MyIndexSearch.Text.Trim() != string.Empty)
                    {
                        if (_userChartType == SeriesType.stLineChart)
                        {
                            str_temp_index = "Line : " + MyIndexSearch.Text;
                        }
                        else
                        {
                            str_temp_index = "Bar : " + MyIndexSearch.Text;
                        }
                    }
                }

                if (MyScriptSearch.Text.Trim() != string.Empty && MyIndexSearch.Text.Trim() != string.Empty)
                {
                    lblLegend.Text = str_temp_script.Replace("&", "&&");
                }
                else if (MyScriptSearch.Text.Trim() != string.Empty && MyIndexSearch.Text.Trim() == string.Empty)
                {
                    lblLegend.Text = str_temp_script.Replace("&", "&&");
                }
                else if (MyScriptSearch.Text.Trim() == string.Empty && MyIndexSearch.Text.Trim() != string.Empty)
                {
                    lblLegend.Text = str_temp_index.Replace("&", "&&");
                }

                lblStatus.Text = chartStatus;

                _LegendText = lblLegend.Text;
            }
        }
        private void NavigateChart(string _key, string _symbol, string _exchange)
        {
            this.URL = CacheManager.GetURL(_key, new object[] { null, _symbol, null, _exchange });
            if (URL != null)
            {
                if (_isStockGraph)
                {
                    Log4FenbeNor.LogInformation(string.Format("WebGraph PriceGraph {0}", this.URL));
                }
                else
                {
                    Log4FenbeNor.LogInformation(string.Format("WebGraph IndexGraph {0}", this.URL));
                }
                MyBrowser.Navigate(this.URL);
            }
        }
        #endregion

        #region [Script Search]
        /// <summary>
        /// [Script Search]
        /// </summary>
        private void cmdScriptSelect_Click(object sender, EventArgs e)
        {
            InstrumentSelect InstrumentSelectGridPanel;
            try
            {
                InstrumentSelectGridPanel = new InstrumentSelect(InstrumentSelectionSource.Graph);
                InstrumentSelectGridPanel.ScriptSelctionCompleted -= new InstrumentSelected(InstrumentScriptSelctionCompleted);
                InstrumentSelectGridPanel.ScriptSelctionCompleted += new InstrumentSelected(InstrumentScriptSelctionCompleted);
                TxForm ObjForm = new TxForm();

                InstrumentSelectGridPanel.Width = InstrumentSelectGridPanel.Width + MAX_CHARTS;
                
                ObjForm.Size = new System.Drawing.Size(InstrumentSelectGridPanel.Width, InstrumentSelectGridPanel.Height);
                ObjForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                ObjForm.MinimizeBox = false;
                ObjForm.MaximizeBox = false;
                ObjForm.Controls.Add(InstrumentSelectGridPanel);
                InstrumentSelectGridPanel.Dock = DockStyle.Fill;
                ObjForm.KeyPreview = true;
                ObjForm.KeyUp += new KeyEventHandler(ObjForm_KeyUp);

                ObjForm.StartPosition = FormStartPosition.CenterScreen;
                ObjForm.ShowInTaskbar = false;
                ObjForm.Text = "Instrument Add";
                CenterToScreen(ObjForm);
                if (this.InvokeRequired == true)
                {
                    this.Invoke(new MethodInvoker(delegate { ObjForm.ShowDialog(this); }));
                }
                else
                {
                    ObjForm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        private void InstrumentScriptSelctionCompleted(IList<InstrumentMaster> Items)
        {
            try
            {
                if ((tabStripStockGraph.TabPages.Count + Items.Count) > MAX_CHARTS)
                {
                    CacheManager.CustomMessageBox.Show(this, "Maximum of " + MAX_CHARTS.ToString() + " Symbols can be added\n\nYou have added : " + tabStripStockGraph.TabPages.Count.ToString() + "\nYou have selected : " + Items.Count.ToString(), "Warning", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }

                if (Items.Count > 0)
                {
                    InstrumentMaster ObjItem;
                    for (int i = 0; i < Items.Count; i++)
                    {
                        ObjItem = Items[i];
                        if (!ScriptAlreadyFound(ObjItem.StockItemData.UniqueSymbol))
                        {
                            tabStripStockGraph.AddTab(ObjItem.StockItemData.UniqueSymbol, "", ObjItem.StockItemData.DisplayName);
                            if (tabStripStockGraph.TabPages.Count > 1)
                            {
                                tabStripStockGraph.SelectedTabPage.ShowCloseButton = DefaultBoolean.True;
                            }
                            else
                            {
                                tabStripStockGraph.SelectedTabPage.ShowCloseButton = DefaultBoolean.False;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        private Boolean ScriptAlreadyFound(string UniqueSymbol)
        {
            Boolean Result = false;

            try
            {
                string[] USymbols;
                foreach (XtraTabPage page in tabStripStockGraph.TabPages)
                {
                    if (page.Tag != null)
                    {
                        USymbols = page.Tag.ToString().Split(new Char[] { '|' });
                        if (USymbols.Length > 0 && USymbols[0].Equals(UniqueSymbol))
                        {
                            Result = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return Result;
        }
        private void CenterToScreen(System.Windows.Forms.Form Item)
        {
            Item.Location = new System.Drawing.Point(Screen.PrimaryScreen.WorkingArea.Width / 2 - Item.Width / 2, Screen.PrimaryScreen.WorkingArea.Height / 2 - Item.Height / 2);
        }
        private void ObjForm_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender != null && e.KeyCode == Keys.Escape)
                {
                    FenbeNor.UIFocusHelper.ApplicationFocus.ProcessFormClosureFocus(sender);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion [Script Search]

        public string WidgetClassName
        {
            get
            {
                if (_isStockGraph)
                {
                    return "PRICEGRAPH";
                }
                else
                {
                    return "INDEXGRAPH";
                }
            }
        }
        public string WidgetClassUSymbol
        {
            get
            {
                return tabStripStockGraph.USymbolList;
            }
        }

        public void RestoreIDefaultGridLayout()
        {
        }

        public void SaveIGridLayout()
        {
        }

        public bool ShowGridLayoutContextMenu
        {
            get { return false; }
        }


        public void ResetData()
        {
            try
            {
                if (_insItem != null)
                {
                }
            }
            catch
            {
            }
        }

        #region IWidget Members
        public String WorkspaceName { get; set; }
        #endregion

        public void CreateStockGraphStrip(string UsymbolList)
        {
            try
            {
                string[] UsymbolArray = UsymbolList.Split(new Char[] { ',' });
                tabStripStockGraph.TabPages.Clear();
                ClearChart();
                string _caption = "";
                foreach (var usymbol in UsymbolArray)
                {
                    if (usymbol.Contains("~") == true)
                    {
                        String[] usindexpair = usymbol.Split(new Char[] { '~' });

                        if (CacheManager.GetInstrumentMaster.ContainsKey(usindexpair[0]))
                        {
                            if (_isStockGraph)
                            {
                                _caption = CacheManager.GetInstrumentMaster[usindexpair[0]].StockItemData.DisplayName;
                            }
                            else
                            {
                                _caption = GetProperCaption(CacheManager.GetInstrumentMaster[usindexpair[0]].StockItemData.DisplayName, CacheManager.GetInstrumentMaster[usindexpair[0]].StockItemData.ExDestination);
                            }

                            var page = tabStripStockGraph.AddTab(usindexpair[0], "None", _caption.Replace("&", "&&"));
                            if (!_isStockGraph)
                            {
                                MyIndexSearch.EditValue = usindexpair[1];
                                var iPage = tabStripStockGraph.TabPages.IndexOf(page);
                                if (iPage == 0)
                                {
                                    UpdateTabSelection();
                                }
                            }
                        }
                        else if (CacheManager.GetInstrumentMaster.ContainsKey("IDX_" + usindexpair[0]))
                        {
                            _caption = GetProperCaption(CacheManager.GetInstrumentMaster["IDX_" + usindexpair[0]].StockItemData.DisplayName, CacheManager.GetInstrumentMaster["IDX_" + usindexpair[0]].StockItemData.ExDestination);
                            tabStripStockGraph.AddTab(usindexpair[0], "None", _caption.Replace("IDX_", string.Empty));
                        }
                        else if (!_isStockGraph)
                        {
                            if (CacheManager.IndexCacheDict.ContainsKey(usindexpair[0]))
                            {
                                _caption = GetProperCaption(CacheManager.IndexCacheDict[usindexpair[0]].DisplayName, CacheManager.IndexCacheDict[usindexpair[0]].ExDestination);
                                tabStripStockGraph.AddTab(usindexpair[0], "None", _caption.Replace("IDX_", string.Empty));
                            }
                            else
                            {
                                _caption = GetProperCaption(usindexpair[0]);
                                tabStripStockGraph.AddTab(usindexpair[0], "None", _caption.Replace("IDX_", string.Empty));
                            }
                        }

                        {

                            if (CacheManager.GetInstrumentMaster.ContainsKey(usindexpair[1]))
                            {
                                if (ScriptEvent != null && _isStockGraph)
                                {
                                    ScriptEvent(usindexpair[1], "MarketwatchScriptAdd");
                                }

                                if (_isStockGraph)
                                {
                                    _caption = CacheManager.GetInstrumentMaster[usindexpair[1]].StockItemData.DisplayName;
                                }
                                else
                                {
                                    _caption = GetProperCaption(CacheManager.GetInstrumentMaster[usindexpair[1]].StockItemData.DisplayName, CacheManager.GetInstrumentMaster[usindexpair[1]].StockItemData.ExDestination);
                                }

                                foreach (XtraTabPage page in tabStripStockGraph.TabPages)
                                {
                                    if (page.Text.Equals(_caption))
                                    {
                                        tabStripStockGraph.SelectedTabPage = page;

                                        if (_isStockGraph)
                                        {
                                            MyScriptSearch.EditValue = usindexpair[1];
                                        }

                                        var iPage = tabStripStockGraph.TabPages.IndexOf(page);
                                        if (iPage == 0)
                                        {
                                            UpdateTabSelection();
                                        }
                                        break;
                                    }
                                }
                                continue;
                            }
                            else if (CacheManager.GetInstrumentMaster.ContainsKey("IDX_" + usindexpair[1]))
                            {
                                _caption = GetProperCaption(CacheManager.GetInstrumentMaster["IDX_" + usindexpair[1]].StockItemData.DisplayName, CacheManager.GetInstrumentMaster["IDX_" + usindexpair[1]].StockItemData.ExDestination);
                                foreach (XtraTabPage page in tabStripStockGraph.TabPages)
                                {
                                    if (page.Text.Equals(_caption))
                                    {
                                        tabStripStockGraph.SelectedTabPage = page;
                                        MyIndexSearch.EditValue = usindexpair[1];
                                        var iPage = tabStripStockGraph.TabPages.IndexOf(page);
                                        if (iPage == 0)
                                        {
                                            UpdateTabSelection();
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (CacheManager.GetInstrumentMaster.ContainsKey(usymbol))
                        {
                            if (_isStockGraph)
                            {
                                _caption = CacheManager.GetInstrumentMaster[usymbol].StockItemData.DisplayName;
                            }
                            else
                            {
                                _caption = GetProperCaption(CacheManager.GetInstrumentMaster[usymbol].StockItemData.DisplayName, CacheManager.GetInstrumentMaster[usymbol].StockItemData.ExDestination);
                            }

                            tabStripStockGraph.AddTab(usymbol, "None", _caption);
                        }
                        else if (CacheManager.GetInstrumentMaster.ContainsKey("IDX_" + usymbol))
                        {
                            _caption = GetProperCaption(CacheManager.GetInstrumentMaster["IDX_" + usymbol].StockItemData.DisplayName, CacheManager.GetInstrumentMaster["IDX_" + usymbol].StockItemData.ExDestination);
                            tabStripStockGraph.AddTab(usymbol, "None", _caption.Replace("IDX_", string.Empty));
                        }
                        else if (!_isStockGraph)
                        {
                            if (CacheManager.IndexCacheDict.ContainsKey(usymbol))
                            {
                                _caption = GetProperCaption(CacheManager.IndexCacheDict[usymbol].DisplayName, CacheManager.IndexCacheDict[usymbol].ExDestination);
                                tabStripStockGraph.AddTab(usymbol, "None", _caption.Replace("IDX_", string.Empty));
                            }
                            else
                            {
                                _caption = GetProperCaption(usymbol);
                                tabStripStockGraph.AddTab(usymbol, "None", _caption.Replace("IDX_", string.Empty));
                            }
                        }
                    }
                }
            }
            catch (Exception EX)
            {
                Log4FenbeNor.LogError(EX.ToString());
            }
        }
        private void EnableDisableRemoveAllButton()
        {
            try
            {
                if (tabStripStockGraph.TabPages.Count > 1)
                {
                    cmdRemoveAll.Enabled = true;
                }
                else
                {
                    cmdRemoveAll.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        public void InitializeControl()
        {

        }
        public void LoadInternalLayout(string FileName)
        {
        }

        public string SaveInternalLayout()
        {
            return "";
        }

        public void LoadInternalLayout(string FileName, params object[] Values)
        {
        }

        public string SaveInternalLayout(params object[] Values)
        {
            return "";
        }

        public string UIMode
        {
            get
            {
                return _uiMode;
            }
            set
            {
                _uiMode = value;
            }
        }

        public string SyncLink
        {
            get
            {
                return _syncLink;
            }
            set
            {
                _syncLink = value;
            }
        }

        #region Support Functions
        private DateTime GetTimestampForDateTimeString(String strDate, String strTime, Boolean blnMsec = false)
        {
            DateTime dtTimestamp = DateTime.Now;
            if (!blnMsec)
            {
                if (strDate.Length == 8 && strTime.Length >= 5)
                {
                    //---------------------------------------------------------------------
                    // xxyyzz  -  HH:mm:ss
                    // 070000  -  07:00:00
                    // 160000  -  16:00:00
                    //---------------------------------------------------------------------
                    if (strTime.Length == 5)
                    {
                        strTime = "0" + strTime;
                    }

                    try
                    {
                        dtTimestamp = new DateTime(
                                            Int32.Parse(strDate.Substring(0, 4)),
                                            Int32.Parse(strDate.Substring(4, 2)),
                                            Int32.Parse(strDate.Substring(6, 2)),
                                            Int32.Parse(strTime.Substring(0, 2)),
                                            Int32.Parse(strTime.Substring(2, 2)),
                                            Int32.Parse(strTime.Substring(4, 2)))
                            ;
                    }
                    catch (Exception e)
                    {
                        Log4FenbeNor.LogError(String.Format("GetTimestampFromDateTimeString: blnMsec={0}:{1}{2}", blnMsec, e.Message, e.StackTrace));
                    }
                }
                else
                {
                    Log4FenbeNor.LogInformation(String.Format("GetTimestampFromDateTimeString: Invalid strDate={0}, strTime={1}, blnMsec={2}", strDate, strTime, blnMsec));
                }
            }
            else
            {
                //---------------------------------------------------------------------
                // xxyyzz000  -  HH:mm:ss:mmm
                // 070000000  -  07:00:00:000
                // 160000000  -  16:00:00:000
                //---------------------------------------------------------------------
                if (strDate.Length == 8 && strTime.Length >= 8)
                {
                    if (strTime.Length == 8)
                    {
                        strTime = "0" + strTime;
                    }

                    try
                    {
                        dtTimestamp = new DateTime(
                                            Int32.Parse(strDate.Substring(0, 4)),
                                            Int32.Parse(strDate.Substring(4, 2)),
                                            Int32.Parse(strDate.Substring(6, 2)),
                                            Int32.Parse(strTime.Substring(0, 2)),
                                            Int32.Parse(strTime.Substring(2, 2)),
                                            Int32.Parse(strTime.Substring(4, 2)),
                                            Int32.Parse(strTime.Substring(6, 3)))
                            ;
                    }
                    catch (Exception e)
                    {
                        Log4FenbeNor.LogError(String.Format("GetTimestampFromDateTimeString: blnMsec={0}:{1}{2}", blnMsec, e.Message, e.StackTrace));
                    }
                }
                else
                {
                    Log4FenbeNor.LogInformation(String.Format("GetTimestampFromDateTimeString: Invalid strDate={0}, strTime={1}, blnMsec={2}", strDate, strTime, blnMsec));
                }
            }

            return dtTimestamp;
        }
        #endregion

        #region Support Methods

        void ClearChart()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new InvokeProcessCallback(ClearChart));
            }
        }
        #endregion

        #region Waiting Form

        TxSplashScreenManager _processSplashForm;
        private void ShowProcessSpashForm()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new InvokeProcessCallback(ShowProcessSpashForm));
                return;
            }

            if (_processSplashForm != null && _processSplashForm.IsSplashFormVisible) return;

            if (!this.Visible) return;

            if (this.Parent != null && this.Parent.Parent != null)
            {
                var form = new TxWaitForm();
                if ((this.Parent.Parent as DockPanel).FloatForm != null)
                {
                    _processSplashForm = new TxSplashScreenManager((this.Parent.Parent as DockPanel).FloatForm, form.GetType(), false, false);
                }
                else
                {
                    _processSplashForm = new TxSplashScreenManager(CacheManager.UIManagerForm, form.GetType(), false, false);
                }
                _processSplashForm.ShowWaitForm();
            }
        }

        private void CloaseProcessSpashForm()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new InvokeProcessCallback(CloaseProcessSpashForm));
                return;
            }

            if (_processSplashForm != null && _processSplashForm.IsSplashFormVisible)
            {
                _processSplashForm.CloseWaitForm();
            }
        }
        #endregion

        public string GetParentCaption
        {
            get
            {
                string strCaption = String.Empty;
                IndexStatDetailInfo _idxInfo = null;
                FenbenorEnum ExchangeItem = null;
                if (_insItem != null)
                {
                    ExchangeItem = CacheManager.GetExchangeByAPIValue(_insItem.StockItemData.ExDestination);
                }

                if (IsIndexChartSubscribed)
                {
                    strCaption = MAX_IDX_CHART_MSG_TITLE;
                    if (ExchangeItem != null)
                    {
                        if (_insItem != null)
                        {
                            strCaption = MAX_IDX_CHART_MSG_TITLE + " - " + _insItem.StockItemData.DisplayName.Replace("IDX_", string.Empty) + " [" + ExchangeItem.DisplayString + "]";
                        }
                        else
                        {
                            _idxInfo = GetIndexObject(MyIndexSearch.EditValue.ToString());
                            if (_idxInfo != null)
                            {
                                strCaption = MAX_IDX_CHART_MSG_TITLE + " - " + _idxInfo.DisplayName.Replace("IDX_", string.Empty) + " [" + _idxInfo.ExDestinationDisplay + "]";
                            }
                            else
                            {
                                strCaption = MAX_IDX_CHART_MSG_TITLE + " - " + MyIndexSearch.Text.Replace("IDX_", string.Empty);
                            }
                        }
                    }
                    else
                    {
                        if (_insItem != null)
                        {
                            strCaption = MAX_IDX_CHART_MSG_TITLE + " - " + _insItem.StockItemData.DisplayName.Replace("IDX_", string.Empty) + " [" + _insItem.StockItemData.ExDestination + "]";
                        }
                        else
                        {
                            _idxInfo = GetIndexObject(MyIndexSearch.EditValue.ToString());
                            if (_idxInfo != null)
                            {
                                strCaption = MAX_IDX_CHART_MSG_TITLE + " - " + _idxInfo.DisplayName.Replace("IDX_", string.Empty) + " [" + _idxInfo.ExDestinationDisplay + "]";
                            }
                            else
                            {
                                strCaption = MAX_IDX_CHART_MSG_TITLE + " - " + MyIndexSearch.Text.Replace("IDX_", string.Empty);
                            }
                        }
                    }
                }
                else
                {
                    strCaption = MAX_CHART_MSG_TITLE;
                    if (ExchangeItem != null)
                    {
                        strCaption = MAX_CHART_MSG_TITLE + " - " + _insItem.StockItemData.DisplayName + " [" + ExchangeItem.DisplayString + "]";
                    }
                    else if (_insItem != null)
                    {
                        strCaption = MAX_CHART_MSG_TITLE + " - " + _insItem.StockItemData.DisplayName + " [" + _insItem.StockItemData.ExDestination + "]";
                    }
                }
                return strCaption;
            }
        }
        private IndexStatDetailInfo GetIndexObject(string IndexName)
        {
            IndexStatDetailInfo _idxInfo = null;
            if (CacheManager.IndexCacheDict.ContainsKey(IndexName))
            {
                _idxInfo = CacheManager.IndexCacheDict[IndexName];
            }
            else if (CacheManager.IndexCacheDict.ContainsKey("IDX_" + IndexName))
            {
                _idxInfo = CacheManager.IndexCacheDict["IDX_" + IndexName];
            }
            return _idxInfo;
        }
        public string GetActiveSymbol()
        {
            string ActiveSymbol = null;

            if (tabStripStockGraph != null)
            {
                ActiveSymbol = tabStripStockGraph.USymbol;
                if (ActiveSymbol == null && tabStripStockGraph.SelectedTabPage.Tag != null)
                {
                    string[] USymbols = tabStripStockGraph.SelectedTabPage.Tag.ToString().Split(new Char[] { '|' });

                    if (USymbols.Length > 0)
                    {
                        ActiveSymbol = USymbols[0];
                    }
                }
            }

            return ActiveSymbol;
        }
        private string GetProperCaption(string symbol, string exchange)
        {
            string caption = null;

            FenbenorEnum ExchangeItem = null;
            if (!string.IsNullOrEmpty(exchange))
            {
                ExchangeItem = CacheManager.GetExchangeByAPIValue(exchange);
            }

            if (ExchangeItem != null)
            {
                caption = (symbol + " - [" + ExchangeItem.DisplayString + "]").Replace("&", "&&");
            }
            return caption;
        }

        private string GetProperCaption(string symbol_exchange)
        {
            string caption = null;

            string symbol_str = null;
            string exchange_str = null;

            string[] symbols = symbol_exchange.Replace("IDX_", string.Empty).Split(new char[] { '_' });

            if (symbols.Length > 1)
            {
                symbol_str = symbols[0];
                exchange_str = symbols[1];
            }
            else if (symbols.Length == 1)
            {
                symbol_str = symbols[0];
                exchange_str = null;
            }


            caption = GetProperCaption(symbol_str, exchange_str);
            return caption;
        }
        #endregion
    }
}
