using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenbeNor.BaseControls.Controls;
using DevExpress.XtraEditors;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.ObjectFactory.StockMasters;
using Dapfor.Net.Ui;
using Dapfor.Net.Theming;
using Dapfor.Net.Data;
using FenbeNor.Utilities;
using DevExpress.XtraLayout.Utils;

namespace FenbeNor.BaseUI.Common
{
    public class nMarketDepth : DevExpress.XtraEditors.XtraUserControl, FenbeNor.Interfaces.IPersistentWidget
    {

        #region Designer

	        protected override void Dispose(bool disposing)
	        {
		        CacheManager.CacheManager.DisposeAllChilds(this);
		        if (disposing && components != null) {
			        components.Dispose();
		        }
		        base.Dispose(disposing);
	        }

	        private System.ComponentModel.IContainer components = null;

	        #region Designer Generated Code

	        /// <summary> 
	        /// Required method for Designer support - do not modify 
	        /// the contents of this method with the code editor.
	        /// </summary>
	        private void InitializeComponent()
	        {
		        Dapfor.Net.Ui.Header header8 = new Dapfor.Net.Ui.Header();
		        Dapfor.Net.Ui.Column column36 = new Dapfor.Net.Ui.Column();
		        Dapfor.Net.Ui.Column column37 = new Dapfor.Net.Ui.Column();
		        Dapfor.Net.Ui.Column column38 = new Dapfor.Net.Ui.Column();
		        Dapfor.Net.Ui.Header header9 = new Dapfor.Net.Ui.Header();
		        Dapfor.Net.Ui.Column column39 = new Dapfor.Net.Ui.Column();
		        Dapfor.Net.Ui.Column column40 = new Dapfor.Net.Ui.Column();
		        Dapfor.Net.Ui.Column column41 = new Dapfor.Net.Ui.Column();
		        Dapfor.Net.Ui.Header header10 = new Dapfor.Net.Ui.Header();
		        Dapfor.Net.Ui.Column column42 = new Dapfor.Net.Ui.Column();
		        Dapfor.Net.Ui.Column column43 = new Dapfor.Net.Ui.Column();
		        Dapfor.Net.Ui.Column column44 = new Dapfor.Net.Ui.Column();
		        Dapfor.Net.Ui.Header header = new Dapfor.Net.Ui.Header();
		        Dapfor.Net.Ui.Column column = new Dapfor.Net.Ui.Column();
		        Dapfor.Net.Ui.Column column2 = new Dapfor.Net.Ui.Column();
		        Dapfor.Net.Ui.Column column3 = new Dapfor.Net.Ui.Column();
		        Dapfor.Net.Ui.Column column4 = new Dapfor.Net.Ui.Column();
		        Dapfor.Net.Ui.Column column5 = new Dapfor.Net.Ui.Column();
		        Dapfor.Net.Ui.Column column6 = new Dapfor.Net.Ui.Column();
		        Dapfor.Net.Ui.Column column7 = new Dapfor.Net.Ui.Column();
		        this.txLayoutControl = new FenbeNor.BaseControls.Controls.TxLayoutControl();
		        this.grdSell = new FenbeNor.BaseControls.Controls.TxGrid();
		        this.txNavBar = new FenbeNor.BaseControls.Controls.TxNavBar();
		        this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
		        this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
		        this.grdHistroy = new FenbeNor.BaseControls.Controls.TxGrid();
		        this.grdBuy = new FenbeNor.BaseControls.Controls.TxGrid();
		        this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
		        this.vGrdSpotDetails = new FenbeNor.BaseControls.Controls.TxXtraVGrid();
		        this.vGrdDepthDetails = new FenbeNor.BaseControls.Controls.TxXtraVGrid();
		        this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
		        this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
		        this.lcivSpotDetails = new DevExpress.XtraLayout.LayoutControlItem();
		        this.depthOrderEntry = new DepthOrderEntry();
		        this.nMarketDepthHeader = new nMarketDepthHeader();
		        this.lciTradeHistory = new DevExpress.XtraLayout.LayoutControlItem();
		        this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
		        this.lciDepthHeader = new DevExpress.XtraLayout.LayoutControlItem();
		        this.lciDepthDetails = new DevExpress.XtraLayout.LayoutControlGroup();
		        this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
		        this.splitterItem3 = new DevExpress.XtraLayout.SplitterItem();
		        this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
		        this.lciDepthBuySide = new DevExpress.XtraLayout.LayoutControlItem();
		        this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
		        this.splitterItem4 = new DevExpress.XtraLayout.SplitterItem();
		        this.lciOrderEntry = new DevExpress.XtraLayout.LayoutControlGroup();
		        this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
		        this.grdDepthDetails = new FenbeNor.BaseControls.Controls.TxGrid();
		        ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl)).BeginInit();
		        this.txLayoutControl.SuspendLayout();
		        ((System.ComponentModel.ISupportInitialize)(this.grdSell)).BeginInit();
		        ((System.ComponentModel.ISupportInitialize)(this.txNavBar)).BeginInit();
		        this.txNavBar.SuspendLayout();
		        this.navBarGroupControlContainer1.SuspendLayout();
		        ((System.ComponentModel.ISupportInitialize)(this.grdHistroy)).BeginInit();
		        ((System.ComponentModel.ISupportInitialize)(this.grdBuy)).BeginInit();
		        ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
		        this.txLayoutControl1.SuspendLayout();
		        ((System.ComponentModel.ISupportInitialize)(this.vGrdSpotDetails)).BeginInit();
		        ((System.ComponentModel.ISupportInitialize)(this.vGrdDepthDetails)).BeginInit();
		        ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
		        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
		        ((System.ComponentModel.ISupportInitialize)(this.lcivSpotDetails)).BeginInit();
		        ((System.ComponentModel.ISupportInitialize)(this.lciTradeHistory)).BeginInit();
		        ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
		        ((System.ComponentModel.ISupportInitialize)(this.lciDepthHeader)).BeginInit();
		        ((System.ComponentModel.ISupportInitialize)(this.lciDepthDetails)).BeginInit();
		        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
		        ((System.ComponentModel.ISupportInitialize)(this.splitterItem3)).BeginInit();
		        ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
		        ((System.ComponentModel.ISupportInitialize)(this.lciDepthBuySide)).BeginInit();
		        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
		        ((System.ComponentModel.ISupportInitialize)(this.splitterItem4)).BeginInit();
		        ((System.ComponentModel.ISupportInitialize)(this.lciOrderEntry)).BeginInit();
		        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
		        ((System.ComponentModel.ISupportInitialize)(this.grdDepthDetails)).BeginInit();
		        this.SuspendLayout();
		        // 
		        // txLayoutControl
		        // 
		        this.txLayoutControl.AllowCustomizationMenu = false;
		        this.txLayoutControl.Controls.Add(this.grdSell);
		        this.txLayoutControl.Controls.Add(this.txNavBar);
		        this.txLayoutControl.Controls.Add(this.grdBuy);
		        this.txLayoutControl.Controls.Add(this.txLayoutControl1);
		        this.txLayoutControl.Controls.Add(this.depthOrderEntry);
		        this.txLayoutControl.Controls.Add(this.nMarketDepthHeader);
		        this.txLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
		        this.txLayoutControl.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciTradeHistory});
		        this.txLayoutControl.Location = new System.Drawing.Point(0, 0);
		        this.txLayoutControl.Name = "txLayoutControl";
		        this.txLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(634, 195, 250, 350);
		        this.txLayoutControl.OptionsFocus.EnableAutoTabOrder = false;
		        this.txLayoutControl.OptionsView.HighlightFocusedItem = true;
		        this.txLayoutControl.OptionsView.UseDefaultDragAndDropRendering = false;
		        this.txLayoutControl.Root = this.layoutControlGroup1;
		        this.txLayoutControl.Size = new System.Drawing.Size(579, 226);
		        this.txLayoutControl.TabIndex = 0;
		        this.txLayoutControl.Text = "txLayoutControl1";
		        // 
		        // grdSell
		        // 
		        this.grdSell.Appearance.ColumnPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.LightYellow, System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))))
                        , true, System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))))
                        , Dapfor.Net.Ui.GradientDirection.OrientedLeft);
		        this.grdSell.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(10)))), ((int)(((byte)(16))))));
		        this.grdSell.Appearance.GroupPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.LightYellow, System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))))
                        , true, System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))))
                        , Dapfor.Net.Ui.GradientDirection.OrientedLeft);
		        this.grdSell.Appearance.GroupRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(29)))), ((int)(((byte)(29))))));
		        this.grdSell.Appearance.HorizontalLines = true;
		        this.grdSell.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(15)))), ((int)(((byte)(21))))));
		        this.grdSell.Appearance.VerticalLines = true;
		        this.grdSell.DataConnection.AllowEdit = false;
		        this.grdSell.DataConnection.AllowNew = false;
		        this.grdSell.EnableBaloonToolTip = true;
		        this.grdSell.EnableLayoutChangeNotification = false;
		        this.grdSell.EnableOneTimeSort = false;
		        this.grdSell.EnablePattrenNotification = false;
		        this.grdSell.EnableToolTip = false;
		        this.grdSell.ExportFieldDelimiter = ",";
		        this.grdSell.ExportFieldWrapper = "\"";
		        this.grdSell.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Row;
		        column36.Id = "Column 1";
		        column36.Name = "Column 1";
		        column36.Width = 100;
		        column37.Id = "Column 2";
		        column37.Name = "Column 2";
		        column37.Width = 100;
		        column38.Id = "Column 3";
		        column38.Name = "Column 3";
		        column38.Width = 67;
		        header8.Columns.Add(column36);
		        header8.Columns.Add(column37);
		        header8.Columns.Add(column38);
		        header8.Configurable = false;
		        this.grdSell.Headers.Add(header8);
		        this.grdSell.HideHeaderMenu = false;
		        this.grdSell.HideScroolBars = false;
		        this.grdSell.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.ActOnRow;
		        this.grdSell.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Row;
		        this.grdSell.Highlighting.Enabled = false;
		        this.grdSell.Highlighting.Fading = false;
		        this.grdSell.LayoutChanged = false;
		        this.grdSell.LayoutChangeWarningCaptionResID = null;
		        this.grdSell.LayoutChangeWarningResID = null;
		        this.grdSell.LayoutFilePath = null;
		        this.grdSell.Location = new System.Drawing.Point(296, 52);
		        this.grdSell.MatchType = FenbeNor.ObjectFactory.SearchMatchType.StartWith;
		        this.grdSell.Name = "grdSell";
		        this.grdSell.NotifyRowChange = false;
		        this.grdSell.RegularExpression = null;
		        this.grdSell.RowChangeNotifyColor = System.Drawing.Color.Empty;
		        this.grdSell.SearchField = null;
		        this.grdSell.ShowNegative = true;
		        this.grdSell.ShowZeroValue = true;
		        this.grdSell.Size = new System.Drawing.Size(280, 93);
		        this.grdSell.TabIndex = 2;
		        this.grdSell.TabStop = false;
		        this.grdSell.Text = "txGrid2";
		        this.grdSell.Threadsafety.AsynchronousUpdates = false;
		        // 
		        // txNavBar
		        // 
		        this.txNavBar.ActiveGroup = this.navBarGroup1;
		        this.txNavBar.Controls.Add(this.navBarGroupControlContainer1);
		        this.txNavBar.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1});
		        this.txNavBar.Location = new System.Drawing.Point(563, 2);
		        this.txNavBar.Name = "txNavBar";
		        this.txNavBar.OptionsNavPane.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
		        this.txNavBar.OptionsNavPane.ExpandedWidth = 160;
		        this.txNavBar.OptionsNavPane.ShowOverflowButton = false;
		        this.txNavBar.OptionsNavPane.ShowOverflowPanel = false;
		        this.txNavBar.OptionsNavPane.ShowSplitter = false;
		        this.txNavBar.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
		        this.txNavBar.Size = new System.Drawing.Size(160, 290);
		        this.txNavBar.TabIndex = 3;
		        this.txNavBar.Text = "txNavBar1";
		        // 
		        // navBarGroup1
		        // 
		        this.navBarGroup1.Caption = "Trade History";
		        this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer1;
		        this.navBarGroup1.Expanded = true;
		        this.navBarGroup1.GroupClientHeight = 80;
		        this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
		        this.navBarGroup1.Name = "navBarGroup1";
		        this.navBarGroup1.NavigationPaneVisible = false;
		        // 
		        // navBarGroupControlContainer1
		        // 
		        this.navBarGroupControlContainer1.Controls.Add(this.grdHistroy);
		        this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
		        this.navBarGroupControlContainer1.Size = new System.Drawing.Size(160, 257);
		        this.navBarGroupControlContainer1.TabIndex = 0;
		        // 
		        // grdHistroy
		        // 
		        this.grdHistroy.Appearance.ColumnPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.LightYellow, System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))))
                        , true, System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))))
                        , Dapfor.Net.Ui.GradientDirection.OrientedLeft);
		        this.grdHistroy.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(29)))), ((int)(((byte)(29))))));
		        this.grdHistroy.Appearance.GroupPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.LightYellow, System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))))
                        , true, System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))))
                        , Dapfor.Net.Ui.GradientDirection.OrientedLeft);
		        this.grdHistroy.Appearance.GroupRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(29)))), ((int)(((byte)(29))))));
		        this.grdHistroy.Appearance.HorizontalLines = true;
		        this.grdHistroy.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(52)))), ((int)(((byte)(52))))));
		        this.grdHistroy.Appearance.VerticalLines = true;
		        this.grdHistroy.DataConnection.AllowEdit = false;
		        this.grdHistroy.DataConnection.AllowNew = false;
		        this.grdHistroy.Dock = System.Windows.Forms.DockStyle.Fill;
		        this.grdHistroy.EnableBaloonToolTip = true;
		        this.grdHistroy.EnableLayoutChangeNotification = false;
		        this.grdHistroy.EnableOneTimeSort = false;
		        this.grdHistroy.EnablePattrenNotification = false;
		        this.grdHistroy.EnableToolTip = false;
		        this.grdHistroy.ExportFieldDelimiter = ",";
		        this.grdHistroy.ExportFieldWrapper = "\"";
		        this.grdHistroy.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Row;
		        column39.Configurable = false;
		        column39.Groupable = false;
		        column39.Id = "LTPHistory";
		        column39.Name = "LTP";
		        column39.Sortable = false;
		        column39.Width = 58;
		        column40.Configurable = false;
		        column40.Groupable = false;
		        column40.Id = "LTQHistory";
		        column40.Name = "LTQ";
		        column40.Sortable = false;
		        column40.Width = 58;
		        column41.Configurable = false;
		        column41.Editable = true;
		        column41.Groupable = false;
		        column41.Id = "SNo";
		        column41.Name = "SNo";
		        column41.Resizable = false;
		        column41.Sortable = false;
		        column41.Visible = false;
		        column41.Width = 10;
		        header9.Columns.Add(column39);
		        header9.Columns.Add(column40);
		        header9.Columns.Add(column41);
		        header9.Configurable = false;
		        this.grdHistroy.Headers.Add(header9);
		        this.grdHistroy.HideHeaderMenu = false;
		        this.grdHistroy.HideScroolBars = false;
		        this.grdHistroy.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.ActOnRow;
		        this.grdHistroy.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Row;
		        this.grdHistroy.Highlighting.Enabled = false;
		        this.grdHistroy.Highlighting.Fading = false;
		        this.grdHistroy.LayoutChanged = false;
		        this.grdHistroy.LayoutChangeWarningCaptionResID = null;
		        this.grdHistroy.LayoutChangeWarningResID = null;
		        this.grdHistroy.LayoutFilePath = null;
		        this.grdHistroy.Location = new System.Drawing.Point(0, 0);
		        this.grdHistroy.MatchType = FenbeNor.ObjectFactory.SearchMatchType.StartWith;
		        this.grdHistroy.Name = "grdHistroy";
		        this.grdHistroy.NotifyRowChange = false;
		        this.grdHistroy.RegularExpression = null;
		        this.grdHistroy.RowChangeNotifyColor = System.Drawing.Color.Empty;
		        this.grdHistroy.SearchField = null;
		        this.grdHistroy.ShowNegative = true;
		        this.grdHistroy.ShowZeroValue = true;
		        this.grdHistroy.Size = new System.Drawing.Size(160, 257);
		        this.grdHistroy.TabIndex = 6;
		        this.grdHistroy.TabStop = false;
		        this.grdHistroy.Text = "txGrid3";
		        this.grdHistroy.Threadsafety.AsynchronousUpdates = false;
		        // 
		        // grdBuy
		        // 
		        this.grdBuy.Appearance.ColumnPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.LightYellow, System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))))
                        , true, System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))))
                        , Dapfor.Net.Ui.GradientDirection.OrientedLeft);
		        this.grdBuy.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(160))))));
		        this.grdBuy.Appearance.GroupPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.LightYellow, System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))))
                        , true, System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))))
                        , Dapfor.Net.Ui.GradientDirection.OrientedLeft);
		        this.grdBuy.Appearance.GroupRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(29)))), ((int)(((byte)(29))))));
		        this.grdBuy.Appearance.HorizontalLines = true;
		        this.grdBuy.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(160))))));
		        this.grdBuy.Appearance.VerticalLines = true;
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
		        this.grdBuy.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Row;
		        column42.Id = "Column 1";
		        column42.Name = "Column 1";
		        column42.Width = 100;
		        column43.Id = "Column 2";
		        column43.Name = "Column 2";
		        column43.Width = 100;
		        column44.Id = "Column 3";
		        column44.Name = "Column 3";
		        column44.Width = 74;
		        header10.Columns.Add(column42);
		        header10.Columns.Add(column43);
		        header10.Columns.Add(column44);
		        header10.Configurable = false;
		        this.grdBuy.Headers.Add(header10);
		        this.grdBuy.HideHeaderMenu = false;
		        this.grdBuy.HideScroolBars = false;
		        this.grdBuy.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.ActOnRow;
		        this.grdBuy.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Row;
		        this.grdBuy.Highlighting.Enabled = false;
		        this.grdBuy.Highlighting.Fading = false;
		        this.grdBuy.LayoutChanged = false;
		        this.grdBuy.LayoutChangeWarningCaptionResID = null;
		        this.grdBuy.LayoutChangeWarningResID = null;
		        this.grdBuy.LayoutFilePath = null;
		        this.grdBuy.Location = new System.Drawing.Point(3, 52);
		        this.grdBuy.MatchType = FenbeNor.ObjectFactory.SearchMatchType.StartWith;
		        this.grdBuy.Name = "grdBuy";
		        this.grdBuy.NotifyRowChange = false;
		        this.grdBuy.RegularExpression = null;
		        this.grdBuy.RowChangeNotifyColor = System.Drawing.Color.Empty;
		        this.grdBuy.SearchField = null;
		        this.grdBuy.ShowNegative = true;
		        this.grdBuy.ShowZeroValue = true;
		        this.grdBuy.Size = new System.Drawing.Size(288, 93);
		        this.grdBuy.TabIndex = 1;
		        this.grdBuy.TabStop = false;
		        this.grdBuy.Text = "txGrid1";
		        this.grdBuy.Threadsafety.AsynchronousUpdates = false;
		        // 
		        // txLayoutControl1
		        // 
		        this.txLayoutControl1.AllowCustomizationMenu = false;
		        this.txLayoutControl1.Controls.Add(this.vGrdSpotDetails);
		        this.txLayoutControl1.Controls.Add(this.vGrdDepthDetails);
		        this.txLayoutControl1.Location = new System.Drawing.Point(3, 175);
		        this.txLayoutControl1.Name = "txLayoutControl1";
		        this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
		        this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
		        this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
		        this.txLayoutControl1.Root = this.Root;
		        this.txLayoutControl1.Size = new System.Drawing.Size(573, 45);
		        this.txLayoutControl1.TabIndex = 12;
		        this.txLayoutControl1.Text = "txLayoutControl1";
		        // 
		        // vGrdSpotDetails
		        // 
		        this.vGrdSpotDetails.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.BandsView;
		        this.vGrdSpotDetails.Location = new System.Drawing.Point(0, 22);
		        this.vGrdSpotDetails.Name = "vGrdSpotDetails";
		        this.vGrdSpotDetails.OptionsView.AutoScaleBands = true;
		        this.vGrdSpotDetails.Size = new System.Drawing.Size(573, 23);
		        this.vGrdSpotDetails.TabIndex = 5;
		        this.vGrdSpotDetails.Visible = false;
		        // 
		        // vGrdDepthDetails
		        // 
		        this.vGrdDepthDetails.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.BandsView;
		        this.vGrdDepthDetails.Location = new System.Drawing.Point(0, 0);
		        this.vGrdDepthDetails.Name = "vGrdDepthDetails";
		        this.vGrdDepthDetails.OptionsView.AutoScaleBands = true;
		        this.vGrdDepthDetails.Size = new System.Drawing.Size(573, 20);
		        this.vGrdDepthDetails.TabIndex = 4;
		        // 
		        // Root
		        // 
		        this.Root.CustomizationFormText = "Root";
		        this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
		        this.Root.GroupBordersVisible = false;
		        this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.lcivSpotDetails});
		        this.Root.Location = new System.Drawing.Point(0, 0);
		        this.Root.Name = "Root";
		        this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
		        this.Root.Size = new System.Drawing.Size(573, 45);
		        this.Root.Text = "Root";
		        this.Root.TextVisible = false;
		        // 
		        // layoutControlItem2
		        // 
		        this.layoutControlItem2.Control = this.vGrdDepthDetails;
		        this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
		        this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
		        this.layoutControlItem2.Name = "layoutControlItem2";
		        this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
		        this.layoutControlItem2.Size = new System.Drawing.Size(573, 20);
		        this.layoutControlItem2.Text = "layoutControlItem2";
		        this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
		        this.layoutControlItem2.TextToControlDistance = 0;
		        this.layoutControlItem2.TextVisible = false;
		        // 
		        // lcivSpotDetails
		        // 
		        this.lcivSpotDetails.Control = this.vGrdSpotDetails;
		        this.lcivSpotDetails.CustomizationFormText = "lcivSpotDetails";
		        this.lcivSpotDetails.Location = new System.Drawing.Point(0, 20);
		        this.lcivSpotDetails.MaxSize = new System.Drawing.Size(0, 25);
		        this.lcivSpotDetails.MinSize = new System.Drawing.Size(104, 25);
		        this.lcivSpotDetails.Name = "lcivSpotDetails";
		        this.lcivSpotDetails.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 0);
		        this.lcivSpotDetails.Size = new System.Drawing.Size(573, 25);
		        this.lcivSpotDetails.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
		        this.lcivSpotDetails.Text = "lcivSpotDetails";
		        this.lcivSpotDetails.TextSize = new System.Drawing.Size(0, 0);
		        this.lcivSpotDetails.TextToControlDistance = 0;
		        this.lcivSpotDetails.TextVisible = false;
		        this.lcivSpotDetails.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
		        // 
		        // depthOrderEntry
		        // 
		        this.depthOrderEntry.Location = new System.Drawing.Point(2, 223);
		        this.depthOrderEntry.Name = "depthOrderEntry";
		        this.depthOrderEntry.RequestOrderObject = null;
		        this.depthOrderEntry.Size = new System.Drawing.Size(546, 67);
		        this.depthOrderEntry.TabIndex = 3;
		        // 
		        // nMarketDepthHeader
		        // 
		        this.nMarketDepthHeader.Location = new System.Drawing.Point(2, 2);
		        this.nMarketDepthHeader.Name = "nMarketDepthHeader";
		        this.nMarketDepthHeader.Size = new System.Drawing.Size(575, 26);
		        this.nMarketDepthHeader.TabIndex = 0;
		        // 
		        // lciTradeHistory
		        // 
		        this.lciTradeHistory.Control = this.txNavBar;
		        this.lciTradeHistory.CustomizationFormText = "layoutControlItem1";
		        this.lciTradeHistory.Location = new System.Drawing.Point(561, 0);
		        this.lciTradeHistory.Name = "lciTradeHistory";
		        this.lciTradeHistory.Size = new System.Drawing.Size(164, 294);
		        this.lciTradeHistory.Text = "lciTradeHistory";
		        this.lciTradeHistory.TextSize = new System.Drawing.Size(0, 0);
		        this.lciTradeHistory.TextToControlDistance = 0;
		        this.lciTradeHistory.TextVisible = false;
		        // 
		        // layoutControlGroup1
		        // 
		        this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
		        this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
		        this.layoutControlGroup1.GroupBordersVisible = false;
		        this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciDepthHeader,
            this.lciDepthDetails,
            this.splitterItem3,
            this.layoutControlGroup2,
            this.lciOrderEntry});
		        this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
		        this.layoutControlGroup1.Name = "Root";
		        this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
		        this.layoutControlGroup1.Size = new System.Drawing.Size(579, 226);
		        this.layoutControlGroup1.Text = "Root";
		        this.layoutControlGroup1.TextVisible = false;
		        // 
		        // lciDepthHeader
		        // 
		        this.lciDepthHeader.Control = this.nMarketDepthHeader;
		        this.lciDepthHeader.CustomizationFormText = "layoutControlItem1";
		        this.lciDepthHeader.Location = new System.Drawing.Point(0, 0);
		        this.lciDepthHeader.MaxSize = new System.Drawing.Size(0, 30);
		        this.lciDepthHeader.MinSize = new System.Drawing.Size(104, 30);
		        this.lciDepthHeader.Name = "lciDepthHeader";
		        this.lciDepthHeader.Size = new System.Drawing.Size(579, 30);
		        this.lciDepthHeader.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
		        this.lciDepthHeader.Text = "lciDepthHeader";
		        this.lciDepthHeader.TextSize = new System.Drawing.Size(0, 0);
		        this.lciDepthHeader.TextToControlDistance = 0;
		        this.lciDepthHeader.TextVisible = false;
		        // 
		        // lciDepthDetails
		        // 
		        this.lciDepthDetails.CustomizationFormText = "Depth Details";
		        this.lciDepthDetails.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
		        this.lciDepthDetails.ExpandButtonVisible = true;
		        this.lciDepthDetails.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
		        this.lciDepthDetails.Location = new System.Drawing.Point(0, 153);
		        this.lciDepthDetails.Name = "lciDepthDetails";
		        this.lciDepthDetails.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
		        this.lciDepthDetails.Size = new System.Drawing.Size(579, 70);
		        this.lciDepthDetails.Text = "Depth Details";
		        // 
		        // layoutControlItem1
		        // 
		        this.layoutControlItem1.Control = this.txLayoutControl1;
		        this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
		        this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
		        this.layoutControlItem1.Name = "layoutControlItem1";
		        this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
		        this.layoutControlItem1.Size = new System.Drawing.Size(573, 45);
		        this.layoutControlItem1.Text = "layoutControlItem1";
		        this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
		        this.layoutControlItem1.TextToControlDistance = 0;
		        this.layoutControlItem1.TextVisible = false;
		        // 
		        // splitterItem3
		        // 
		        this.splitterItem3.AllowHotTrack = true;
		        this.splitterItem3.CustomizationFormText = "splitterItem3";
		        this.splitterItem3.Location = new System.Drawing.Point(0, 148);
		        this.splitterItem3.Name = "splitterItem3";
		        this.splitterItem3.Size = new System.Drawing.Size(579, 5);
		        // 
		        // layoutControlGroup2
		        // 
		        this.layoutControlGroup2.CustomizationFormText = "Depth Levels";
		        this.layoutControlGroup2.ExpandButtonVisible = true;
		        this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciDepthBuySide,
            this.layoutControlItem3,
            this.splitterItem4});
		        this.layoutControlGroup2.Location = new System.Drawing.Point(0, 30);
		        this.layoutControlGroup2.Name = "layoutControlGroup2";
		        this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
		        this.layoutControlGroup2.Size = new System.Drawing.Size(579, 118);
		        this.layoutControlGroup2.Text = "Depth Levels";
		        // 
		        // lciDepthBuySide
		        // 
		        this.lciDepthBuySide.Control = this.grdBuy;
		        this.lciDepthBuySide.CustomizationFormText = "layoutControlItem3";
		        this.lciDepthBuySide.Location = new System.Drawing.Point(0, 0);
		        this.lciDepthBuySide.Name = "lciDepthBuySide";
		        this.lciDepthBuySide.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
		        this.lciDepthBuySide.Size = new System.Drawing.Size(288, 93);
		        this.lciDepthBuySide.Text = "lciDepthBuySide";
		        this.lciDepthBuySide.TextSize = new System.Drawing.Size(0, 0);
		        this.lciDepthBuySide.TextToControlDistance = 0;
		        this.lciDepthBuySide.TextVisible = false;
		        // 
		        // layoutControlItem3
		        // 
		        this.layoutControlItem3.Control = this.grdSell;
		        this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
		        this.layoutControlItem3.Location = new System.Drawing.Point(293, 0);
		        this.layoutControlItem3.Name = "layoutControlItem3";
		        this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
		        this.layoutControlItem3.Size = new System.Drawing.Size(280, 93);
		        this.layoutControlItem3.Text = "layoutControlItem3";
		        this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
		        this.layoutControlItem3.TextToControlDistance = 0;
		        this.layoutControlItem3.TextVisible = false;
		        // 
		        // splitterItem4
		        // 
		        this.splitterItem4.AllowHotTrack = true;
		        this.splitterItem4.CustomizationFormText = "splitterItem4";
		        this.splitterItem4.Location = new System.Drawing.Point(288, 0);
		        this.splitterItem4.Name = "splitterItem4";
		        this.splitterItem4.Size = new System.Drawing.Size(5, 93);
		        // 
		        // lciOrderEntry
		        // 
		        this.lciOrderEntry.CustomizationFormText = "Order Entry";
		        this.lciOrderEntry.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
		        this.lciOrderEntry.ExpandButtonVisible = true;
		        this.lciOrderEntry.Expanded = false;
		        this.lciOrderEntry.GroupBordersVisible = false;
		        this.lciOrderEntry.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6});
		        this.lciOrderEntry.Location = new System.Drawing.Point(0, 223);
		        this.lciOrderEntry.Name = "lciOrderEntry";
		        this.lciOrderEntry.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
		        this.lciOrderEntry.Size = new System.Drawing.Size(579, 3);
		        this.lciOrderEntry.Text = "Order Entry";
		        // 
		        // layoutControlItem6
		        // 
		        this.layoutControlItem6.Control = this.depthOrderEntry;
		        this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
		        this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
		        this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 67);
		        this.layoutControlItem6.MinSize = new System.Drawing.Size(104, 67);
		        this.layoutControlItem6.Name = "layoutControlItem6";
		        this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 0);
		        this.layoutControlItem6.Size = new System.Drawing.Size(550, 67);
		        this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
		        this.layoutControlItem6.Text = "layoutControlItem6";
		        this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
		        this.layoutControlItem6.TextToControlDistance = 0;
		        this.layoutControlItem6.TextVisible = false;
		        // 
		        // grdDepthDetails
		        // 
		        this.grdDepthDetails.Appearance.HorizontalLines = true;
		        this.grdDepthDetails.Appearance.VerticalLines = true;
		        this.grdDepthDetails.DataConnection.AllowEdit = false;
		        this.grdDepthDetails.DataConnection.AllowNew = false;
		        this.grdDepthDetails.EnableBaloonToolTip = true;
		        this.grdDepthDetails.EnableLayoutChangeNotification = false;
		        this.grdDepthDetails.EnableOneTimeSort = false;
		        this.grdDepthDetails.EnablePattrenNotification = false;
		        this.grdDepthDetails.EnableToolTip = false;
		        this.grdDepthDetails.ExportFieldDelimiter = ",";
		        this.grdDepthDetails.ExportFieldWrapper = "\"";
		        this.grdDepthDetails.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Row;
		        column.Id = "Column 1";
		        column.Name = "Column 1";
		        column.Width = 60;
		        column2.Id = "Column 2";
		        column2.Name = "Column 2";
		        column2.Width = 60;
		        column3.Id = "Column 3";
		        column3.Name = "Column 3";
		        column3.Width = 60;
		        column4.Id = "Column 4";
		        column4.Name = "Column 4";
		        column4.Width = 60;
		        column5.Id = "Column 5";
		        column5.Name = "Column 5";
		        column5.Width = 60;
		        column6.Id = "Column 6";
		        column6.Name = "Column 6";
		        column6.Width = 60;
		        column7.Id = "Column 7";
		        column7.Name = "Column 7";
		        column7.Width = 60;
		        header.Columns.Add(column);
		        header.Columns.Add(column2);
		        header.Columns.Add(column3);
		        header.Columns.Add(column4);
		        header.Columns.Add(column5);
		        header.Columns.Add(column6);
		        header.Columns.Add(column7);
		        header.Configurable = false;
		        this.grdDepthDetails.Headers.Add(header);
		        this.grdDepthDetails.HideHeaderMenu = false;
		        this.grdDepthDetails.HideScroolBars = false;
		        this.grdDepthDetails.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.ActOnRow;
		        this.grdDepthDetails.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Row;
		        this.grdDepthDetails.Highlighting.Enabled = false;
		        this.grdDepthDetails.Highlighting.Fading = false;
		        this.grdDepthDetails.LayoutChanged = false;
		        this.grdDepthDetails.LayoutChangeWarningCaptionResID = null;
		        this.grdDepthDetails.LayoutChangeWarningResID = null;
		        this.grdDepthDetails.LayoutFilePath = null;
		        this.grdDepthDetails.Location = new System.Drawing.Point(117, 280);
		        this.grdDepthDetails.MatchType = FenbeNor.ObjectFactory.SearchMatchType.StartWith;
		        this.grdDepthDetails.Name = "grdDepthDetails";
		        this.grdDepthDetails.NotifyRowChange = false;
		        this.grdDepthDetails.RegularExpression = null;
		        this.grdDepthDetails.RowChangeNotifyColor = System.Drawing.Color.Empty;
		        this.grdDepthDetails.SearchField = null;
		        this.grdDepthDetails.ShowNegative = true;
		        this.grdDepthDetails.ShowZeroValue = true;
		        this.grdDepthDetails.Size = new System.Drawing.Size(421, 53);
		        this.grdDepthDetails.TabIndex = 7;
		        this.grdDepthDetails.Text = "txGrid1";
		        this.grdDepthDetails.Threadsafety.AsynchronousUpdates = false;
		        // 
		        // nMarketDepth
		        // 
		        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		        this.Controls.Add(this.grdDepthDetails);
		        this.Controls.Add(this.txLayoutControl);
		        this.Name = "nMarketDepth";
		        this.Size = new System.Drawing.Size(579, 226);
		        this.Load += new System.EventHandler(this.nMarketDepth_Load);
		        ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl)).EndInit();
		        this.txLayoutControl.ResumeLayout(false);
		        ((System.ComponentModel.ISupportInitialize)(this.grdSell)).EndInit();
		        ((System.ComponentModel.ISupportInitialize)(this.txNavBar)).EndInit();
		        this.txNavBar.ResumeLayout(false);
		        this.navBarGroupControlContainer1.ResumeLayout(false);
		        ((System.ComponentModel.ISupportInitialize)(this.grdHistroy)).EndInit();
		        ((System.ComponentModel.ISupportInitialize)(this.grdBuy)).EndInit();
		        ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
		        this.txLayoutControl1.ResumeLayout(false);
		        ((System.ComponentModel.ISupportInitialize)(this.vGrdSpotDetails)).EndInit();
		        ((System.ComponentModel.ISupportInitialize)(this.vGrdDepthDetails)).EndInit();
		        ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
		        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
		        ((System.ComponentModel.ISupportInitialize)(this.lcivSpotDetails)).EndInit();
		        ((System.ComponentModel.ISupportInitialize)(this.lciTradeHistory)).EndInit();
		        ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
		        ((System.ComponentModel.ISupportInitialize)(this.lciDepthHeader)).EndInit();
		        ((System.ComponentModel.ISupportInitialize)(this.lciDepthDetails)).EndInit();
		        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
		        ((System.ComponentModel.ISupportInitialize)(this.splitterItem3)).EndInit();
		        ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
		        ((System.ComponentModel.ISupportInitialize)(this.lciDepthBuySide)).EndInit();
		        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
		        ((System.ComponentModel.ISupportInitialize)(this.splitterItem4)).EndInit();
		        ((System.ComponentModel.ISupportInitialize)(this.lciOrderEntry)).EndInit();
		        ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
		        ((System.ComponentModel.ISupportInitialize)(this.grdDepthDetails)).EndInit();
		        this.ResumeLayout(false);
	        }

		        #endregion

	        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl;
	        private nMarketDepthHeader nMarketDepthHeader;
	        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
	        private DevExpress.XtraLayout.LayoutControlItem lciDepthHeader;
	        private FenbeNor.BaseControls.Controls.TxGrid grdBuy;
	        private DevExpress.XtraLayout.LayoutControlItem lciDepthBuySide;
	        private DepthOrderEntry depthOrderEntry;
	        private DevExpress.XtraLayout.LayoutControlGroup lciOrderEntry;
	        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
	        private DevExpress.XtraLayout.LayoutControlGroup lciDepthDetails;
	        private FenbeNor.BaseControls.Controls.TxGrid grdDepthDetails;
	        private DevExpress.XtraLayout.SplitterItem splitterItem3;
	        private FenbeNor.BaseControls.Controls.TxNavBar txNavBar;
	        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
	        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
	        private FenbeNor.BaseControls.Controls.TxGrid grdHistroy;
	        private DevExpress.XtraLayout.LayoutControlItem lciTradeHistory;
	        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
	        private FenbeNor.BaseControls.Controls.TxXtraVGrid vGrdSpotDetails;
	        private FenbeNor.BaseControls.Controls.TxXtraVGrid vGrdDepthDetails;
	        private DevExpress.XtraLayout.LayoutControlGroup Root;
	        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
	        private DevExpress.XtraLayout.LayoutControlItem lcivSpotDetails;
	        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
	        private FenbeNor.BaseControls.Controls.TxGrid grdSell;
	        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
	        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
	        private DevExpress.XtraLayout.SplitterItem splitterItem4;

        #endregion

        private GridSettingsMaster m_GridSettingMaster = new GridSettingsMaster();

        public string Side { get; set; }

        private FenbeNor.ObjectFactory.OperationCompeled OperationCompletedEvent;
        public event FenbeNor.ObjectFactory.OperationCompeled OperationCompleted
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                OperationCompletedEvent = (FenbeNor.ObjectFactory.OperationCompeled)System.Delegate.Combine(OperationCompletedEvent, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                OperationCompletedEvent = (FenbeNor.ObjectFactory.OperationCompeled)System.Delegate.Remove(OperationCompletedEvent, value);
            }
        }

        private FenbeNor.ObjectFactory.ScriptOperations ScriptOperationEvent;
        public event FenbeNor.ObjectFactory.ScriptOperations ScriptEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                ScriptOperationEvent = (FenbeNor.ObjectFactory.ScriptOperations)System.Delegate.Combine(ScriptOperationEvent, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                ScriptOperationEvent = (FenbeNor.ObjectFactory.ScriptOperations)System.Delegate.Remove(ScriptOperationEvent, value);
            }
        }
        private FenbeNor.ObjectFactory.ScriptRootOperations DepthAddEvent;
        public event FenbeNor.ObjectFactory.ScriptRootOperations AddTabbedDepth
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                DepthAddEvent = (FenbeNor.ObjectFactory.ScriptRootOperations)System.Delegate.Combine(DepthAddEvent, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                DepthAddEvent = (FenbeNor.ObjectFactory.ScriptRootOperations)System.Delegate.Remove(DepthAddEvent, value);
            }
        }

        private DevExpress.XtraBars.ItemClickEventHandler InstrumentDetailsClicked;
        public event DevExpress.XtraBars.ItemClickEventHandler DepthInstrumentDetailsClicked
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                InstrumentDetailsClicked = (DevExpress.XtraBars.ItemClickEventHandler)System.Delegate.Combine(InstrumentDetailsClicked, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                InstrumentDetailsClicked = (DevExpress.XtraBars.ItemClickEventHandler)System.Delegate.Remove(InstrumentDetailsClicked, value);
            }
        }
        #region " Variable Decalration "

        private string Exchange;
	        private string Symbol;
	        private FenbeNor.ObjectFactory.StockMasters.StockInfo ObjSelected;
	        private FenbeNor.ObjectFactory.Transactional.Orders m_Orders;

	        private Dapfor.Net.Ui.Row ObjRowSelectedItem;
	        private ThreadSafeBindingList<FenbeNor.ObjectFactory.MarketDetails.BidPriceInfo> BidInfo = new ThreadSafeBindingList<FenbeNor.ObjectFactory.MarketDetails.BidPriceInfo>();
	        private	ThreadSafeBindingList<FenbeNor.ObjectFactory.MarketDetails.OfferPriceInfo> OfferInfo = new ThreadSafeBindingList<FenbeNor.ObjectFactory.MarketDetails.OfferPriceInfo>();
	        private	System.ComponentModel.BindingList<FenbeNor.ObjectFactory.MarketDetails.TradeInfo> ObjHistory = new System.ComponentModel.BindingList<FenbeNor.ObjectFactory.MarketDetails.TradeInfo>();
	        private bool blSelected;

        private int lngFormWidth;
        private int lngNavBarWidth;

        private bool _fireRefreshEvent=true;
	        #endregion

        #region " ConstructorPart "

        public nMarketDepth()
        {
	        //This call is required by the Windows Form Designer.
	        InitializeComponent();

            LoadDepthGrids();
	        //Add any initialization after the InitializeComponent() call
        }

        public nMarketDepth(FenbeNor.ObjectFactory.InstrumentMaster ObjItems)
                    : this()
        {
	        if (!ReferenceEquals(ObjItems, null)) {
                if (ObjItems.StockItemData.IsSpreadContract)
                {
                    ApplyDepthDetailsLayoutXml("");
                }
                else
                {
                    ApplyDepthDetailsLayoutXml("");
                }
		        grdBuy.DataSource = null;
		        grdSell.DataSource = null;
		        grdDepthDetails.DataSource = null;
		        Exchange = ObjItems.StockItemData.Exchange_Product;
		        Symbol = ObjItems.StockItemData.UniqueSymbol;
                Tag = Symbol;
		        FenbeNor.ObjectFactory.InstrumentMaster ObjInstMaster = FenbeNor.CacheManager.CacheManager.GetInstrumentMasterItem(Exchange, Symbol);
		        BidInfo = ObjInstMaster.MarketItemData.BidInfo.m_BidInfoList;
		        OfferInfo = ObjInstMaster.MarketItemData.OfferInfo.m_OfferInfoList;
		        grdBuy.DataSource = BidInfo;
		        grdSell.DataSource = OfferInfo;
		        ObjHistory.Add(ObjItems.MarketItemData.TradeInfo);
		        grdHistroy.DataSource = ObjItems.MarketItemData.TradeInfo.DepthLevelBinding;
		        System.ComponentModel.BindingList<FenbeNor.ObjectFactory.InstrumentMaster> ObjInsDetails = new System.ComponentModel.BindingList<FenbeNor.ObjectFactory.InstrumentMaster>();
		        grdDepthDetails.DataSource = ObjInsDetails;
		        ObjInsDetails.Add(ObjInstMaster);
                _fireRefreshEvent = false;
		        nMarketDepthHeader.ScriptCombo.EditValue = ObjItems.StockItemData.UniqueSymbol;
                _fireRefreshEvent = true;
	        }

        }

        public void InitMarketDepth(FenbeNor.ObjectFactory.InstrumentMaster ObjItems)
        {
            if (!ReferenceEquals(ObjItems, null))
            {
                if (ObjItems.StockItemData.IsSpreadContract)
                {
                    ApplyDepthDetailsLayoutXml("");
                }
                else
                {
                    ApplyDepthDetailsLayoutXml("");
                }
                grdBuy.DataSource = null;
                grdSell.DataSource = null;
                grdDepthDetails.DataSource = null;
                Exchange = ObjItems.StockItemData.Exchange_Product;
                Symbol = ObjItems.StockItemData.UniqueSymbol;
                Tag = Symbol;
                FenbeNor.ObjectFactory.InstrumentMaster ObjInstMaster = FenbeNor.CacheManager.CacheManager.GetInstrumentMasterItem(Exchange, Symbol);
                BidInfo = ObjInstMaster.MarketItemData.BidInfo.m_BidInfoList;
                OfferInfo = ObjInstMaster.MarketItemData.OfferInfo.m_OfferInfoList;
                grdBuy.DataSource = BidInfo;
                grdSell.DataSource = OfferInfo;
                ObjHistory.Add(ObjItems.MarketItemData.TradeInfo);
                grdHistroy.DataSource = ObjItems.MarketItemData.TradeInfo.DepthLevelBinding;
                System.ComponentModel.BindingList<FenbeNor.ObjectFactory.InstrumentMaster> ObjInsDetails = new System.ComponentModel.BindingList<FenbeNor.ObjectFactory.InstrumentMaster>();
                grdDepthDetails.DataSource = ObjInsDetails;
                ObjInsDetails.Add(ObjInstMaster);
                _fireRefreshEvent = false;
                nMarketDepthHeader.ScriptCombo.EditValue = ObjItems.StockItemData.UniqueSymbol;
                _fireRefreshEvent = true;
            }
        }

        public FenbeNor.ObjectFactory.Transactional.Orders RequestOrderObject
        {
	        get { return m_Orders; }
            set { m_Orders = value; }
        }

        #endregion

        #region Mouse Double Click

        private void grdBuy_MouseDoubleClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
	        try {
                blSelected = true;
                Dapfor.Net.Ui.Row ObjRow = grdBuy.HitTests.RowTest(e.Location);
                if (ReferenceEquals(ObjRow, null)) {
                    lciOrderEntry.Expanded = false;
                    lciOrderEntry.ExpandButtonVisible = false;
                }
                blSelected = false;
            } catch (Exception ex) {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void grdSell_MouseDoubleClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
	        try {
                blSelected = true;
                Dapfor.Net.Ui.Row ObjRow = grdSell.HitTests.RowTest(e.Location);
                if (ReferenceEquals(ObjRow, null)) {
                    lciOrderEntry.Expanded = false;
                    lciOrderEntry.ExpandButtonVisible = false;
                }
                blSelected = false;
            }
	        catch (Exception ex) {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

        #region " Internal Event Handlers "
        #region "Load Event"

        #region " LoadMarketDepthGrids"

	    /// <summary>
	    /// Buy Details
	    /// </summary>
	    /// <remarks></remarks>
        private System.ComponentModel.BindingList<RecordDetails> blDetails = new System.ComponentModel.BindingList<RecordDetails>();
        private RecordDetails rdDetails = new RecordDetails();
        private class RecordDetails : System.ComponentModel.INotifyPropertyChanged
        {
	        #region "Variable"
		        private double _TotalBuyQty;
		        private double _HighPrice;
		        private double _OpenPrice;
		        private double _WeekHigh52;
		        private double _CircuitHigh;
		        private double _TotalSellQty;
		        private double _LowPrice;
		        private double _ClosePrice;
		        private double _WeekLow52;
		        private double _CircuitLow;
		        private double _LastTradeQty;
		        private double _LastTradePrice;
		        private double _AverageTradePrice;
		        private string _LastTradeTime;
		        private double _NetChangeValue;
		        private double _NetChangePercentage;
		        private long _TotalTradeQty;
	        #endregion
        #region "Property"
            #region " Total Buy Quatity"

        public double TotalBuyQty {
		        get { return _TotalBuyQty; }
		        set {
			        _TotalBuyQty = value;
			        NotifyPropertyChanged("TotalBuyQty");
		        }
	        }

        #endregion

            #region " High Price"

        public double HighPrice {
		        get { return _HighPrice; }
		        set {
			        _HighPrice = value;
			        NotifyPropertyChanged("HighPrice");
		        }
	        }

        #endregion

            #region " Open Price"

        public double OpenPrice {
		        get { return _OpenPrice; }
		        set {
			        _OpenPrice = value;
			        NotifyPropertyChanged("OpenPrice");
		        }
	        }

        #endregion

            #region " Week High 52"

        public double WeekHigh52 {
		        get { return _WeekHigh52; }
		        set {
			        _WeekHigh52 = value;
			        NotifyPropertyChanged("WeekHigh52");
		        }
	        }

        #endregion

            #region " Circuit High Price"

        public double CircuitHigh {
		        get { return _CircuitHigh; }
		        set {
			        _CircuitHigh = value;
			        NotifyPropertyChanged("CircuitHigh");
		        }
	        }

        #endregion

            #region " Total Sell Quatity"

        public double TotalSellQty {
		        get { return _TotalSellQty; }
		        set {
			        _TotalSellQty = value;
			        NotifyPropertyChanged("TotalSellQty");
		        }
	        }

        #endregion

            #region " Low Price"

        public double LowPrice {
		        get { return _LowPrice; }
		        set {
			        _LowPrice = value;
			        NotifyPropertyChanged("LowPrice");
		        }
	        }

        #endregion

            #region " Close Price"

        public double ClosePrice {
		        get { return _ClosePrice; }
		        set {
			        _ClosePrice = value;
			        NotifyPropertyChanged("ClosePrice");
		        }
	        }

        #endregion

            #region " Week Low 52"

        public double WeekLow52 {
		        get { return _WeekLow52; }
		        set {
			        _WeekLow52 = value;
			        NotifyPropertyChanged("WeekLow52");
		        }
	        }

        #endregion

            #region " Circuit Low Price"

        public double CircuitLow {
		        get { return _CircuitLow; }
		        set {
			        _CircuitLow = value;
			        NotifyPropertyChanged("CircuitLow");
		        }
	        }

        #endregion

            #region " Last Trade Qty"

        public double LastTradeQty {
		        get { return _LastTradeQty; }
		        set {
			        _LastTradeQty = value;
			        NotifyPropertyChanged("LastTradeQty");
		        }
	        }

        #endregion

            #region " Last Trade Price"

        public double LastTradePrice {
		        get { return _LastTradePrice; }
		        set {
			        _LastTradePrice = value;
			        NotifyPropertyChanged("LastTradePrice");
		        }
	        }

        #endregion

            #region " Average Trade Price"

        public double AverageTradePrice {
		        get { return _AverageTradePrice; }
		        set {
			        _AverageTradePrice = value;
			        NotifyPropertyChanged("AverageTradePrice");
		        }
	        }

        #endregion

            #region " Last Trade Time"

        public string LastTradeTime {
		        get { return _LastTradeTime; }
		        set {
			        _LastTradeTime = value;
			        NotifyPropertyChanged("LastTradeTime");
		        }
	        }

        #endregion

            #region " Net Change Value"

        public double NetChangeValue {
		        get { return _NetChangeValue; }
		        set {
			        _NetChangeValue = value;
			        NotifyPropertyChanged("NetChangeValue");
		        }
	        }

        #endregion

            #region " Net Change Percentage"

        public double NetChangePercentage {
		        get { return _NetChangePercentage; }
		        set {
			        _NetChangePercentage = value;
			        NotifyPropertyChanged("NetChangePercentage");
		        }
	        }

        #endregion

            #region " Total Trade Quatity"

        public long TotalTradeQty {
		        get { return _TotalTradeQty; }
		        set {
			        _TotalTradeQty = value;
			        NotifyPropertyChanged("TotalTradeQty");
		        }
	        }
        #endregion
        #endregion
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
	        public void NotifyPropertyChanged(string propertyName)
	        {
		        if (PropertyChanged != null) {
			        try {
				        this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			        }
			        catch (Exception ex) {
				        Log4FenbeNor.LogError("MarketDepth > NotifyPropertyChanged : " + ex.ToString());
			        }
		        }
	        }
        }

        private void LoadDepthGrids()
        {
	        try {

                LookAndFeel.StyleChanged += delegate
                    {
                        if (CacheManager.CacheManager.CurrentTheme != null)
                        {
                            Dapfor.Net.Theming.KnownTheme theme = (Dapfor.Net.Theming.KnownTheme)Enum.Parse(typeof(Dapfor.Net.Theming.KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                            grdSell.Theme = Dapfor.Net.Theming.Theme.FromKnownTheme(theme);
                            grdBuy.Theme = Dapfor.Net.Theming.Theme.FromKnownTheme(theme);
                            grdHistroy.Theme = Dapfor.Net.Theming.Theme.FromKnownTheme(theme);
                        }
                        else
                        {
                            grdSell.Theme = Dapfor.Net.Theming.Theme.YellowNight;
                            grdBuy.Theme = Dapfor.Net.Theming.Theme.YellowNight;
                            grdHistroy.Theme = Dapfor.Net.Theming.Theme.YellowNight;
                        }
                    };
                this.m_GridSettingMaster = CacheManager.CacheManager.GetGridSettings("Depth_Buy");
				        CacheManager.CacheManager.GetLayoutFileName("Depth_Buy.xml");
				        string xmlPath = Application.StartupPath + "\\CFG\\Layout\\Depth_Buy.xml";
				        grdBuy.RestoreLayout(xmlPath,null);
				        grdBuy.Headers[0].Configurable = false;

				        CacheManager.CacheManager.GetLayoutFileName("Depth_Sell.xml");
				        xmlPath = Application.StartupPath + "\\CFG\\Layout\\Depth_Sell.xml";
				        grdSell.RestoreLayout(xmlPath,null);
				        grdSell.Headers[0].Configurable = false;

                CacheManager.CacheManager.GetLayoutFileName("TradeHistory.xml");
                xmlPath = Application.StartupPath + "\\CFG\\Layout\\TradeHistory.xml";
                grdHistroy.RestoreLayout(xmlPath, null);
                grdHistroy.Headers[0].Configurable = false;

				        this.grdBuy.PattrenHighlightSettings = this.m_GridSettingMaster.PattrenSettings;
				        this.grdBuy.GridSettings = m_GridSettingMaster.GridHeaderSettings;
				        this.grdBuy.ColumnSettings = this.m_GridSettingMaster.ColumnSettings;
				        this.grdBuy.EnableLayoutChangeNotification = this.m_GridSettingMaster.LayoutChangeWarning;
				        this.grdBuy.LayoutChangeWarningCaptionResID = this.m_GridSettingMaster.WarningMsgCaptionResID;
				        this.grdBuy.LayoutChangeWarningResID = this.m_GridSettingMaster.WarningMsgResID;
				        this.grdBuy.ToolTipFieldList = this.m_GridSettingMaster.TooltipFields;
				        this.grdBuy.EnableToolTip = this.m_GridSettingMaster.EnableToolTip;
				        this.grdBuy.EnableBaloonToolTip = this.m_GridSettingMaster.EnableBaloonToolTip;
				        this.grdBuy.SearchField = this.m_GridSettingMaster.SearchField;
				        this.grdBuy.SearchType = this.m_GridSettingMaster.SearchType;
				        this.grdBuy.MatchType = this.m_GridSettingMaster.MatchType;
				        grdBuy.Selection.MultipleEnabled = false;
				        grdBuy.ShowNegative = this.m_GridSettingMaster.ShowNegative;

                        if (!ReferenceEquals(CacheManager.CacheManager.ApplicationSettings.ApplicationFont, null) && !ReferenceEquals(CacheManager.CacheManager.ApplicationSettings.GridHeaderFont, null)){
                            foreach (Header h in grdBuy.Headers){
                                h.Appearance.RowFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                                h.Appearance.ColumnCaptionFont = CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                            }
                        } else
                        {
                            foreach (Header h in grdBuy.Headers) {
                                h.Appearance.RowFont = this.m_GridSettingMaster.GridFont;
                                h.Appearance.ColumnCaptionFont = this.m_GridSettingMaster.GridHeaderFont;
                            }
                        }
				        grdBuy.ShowZeroValue = false;
				        grdBuy.Selection.Color = CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;
				        grdBuy.HeaderAutoStrech = this.m_GridSettingMaster.HeaderAutoStrech;
				        grdBuy.UpdateHeaderSettings();

				        this.m_GridSettingMaster = CacheManager.CacheManager.GetGridSettings("Depth_Sell");
				        this.grdSell.PattrenHighlightSettings = this.m_GridSettingMaster.PattrenSettings;
				        this.grdSell.GridSettings = m_GridSettingMaster.GridHeaderSettings;
				        this.grdSell.ColumnSettings = this.m_GridSettingMaster.ColumnSettings;
				        this.grdSell.EnableLayoutChangeNotification = this.m_GridSettingMaster.LayoutChangeWarning;
				        this.grdSell.LayoutChangeWarningCaptionResID = this.m_GridSettingMaster.WarningMsgCaptionResID;
				        this.grdSell.LayoutChangeWarningResID = this.m_GridSettingMaster.WarningMsgResID;
				        this.grdSell.ToolTipFieldList = this.m_GridSettingMaster.TooltipFields;
				        this.grdSell.EnableToolTip = this.m_GridSettingMaster.EnableToolTip;
				        this.grdSell.EnableBaloonToolTip = this.m_GridSettingMaster.EnableBaloonToolTip;
				        this.grdSell.SearchField = this.m_GridSettingMaster.SearchField;
				        this.grdSell.SearchType = this.m_GridSettingMaster.SearchType;
				        this.grdSell.MatchType = this.m_GridSettingMaster.MatchType;
				        grdSell.Selection.MultipleEnabled = false;

                        if (!ReferenceEquals(CacheManager.CacheManager.ApplicationSettings.ApplicationFont, null) && !ReferenceEquals(CacheManager.CacheManager.ApplicationSettings.GridHeaderFont, null)) {
                            foreach (Header h in grdSell.Headers) {
                                h.Appearance.RowFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                                h.Appearance.ColumnCaptionFont = CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                            }
                        }
                        else
                        {
                            foreach (Header h in grdSell.Headers) {
                                h.Appearance.RowFont = this.m_GridSettingMaster.GridFont;
                                h.Appearance.ColumnCaptionFont = this.m_GridSettingMaster.GridHeaderFont;
                            }
                        }
				        grdSell.Font = this.m_GridSettingMaster.GridFont;
				        grdSell.Selection.Color = CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;
				        grdSell.ShowZeroValue = false;
				        grdSell.ShowNegative = this.m_GridSettingMaster.ShowNegative;
				        grdSell.HeaderAutoStrech = this.m_GridSettingMaster.HeaderAutoStrech;
				        grdSell.UpdateHeaderSettings();

				        this.m_GridSettingMaster = CacheManager.CacheManager.GetGridSettings("TradeHistory");
				        this.grdHistroy.PattrenHighlightSettings = this.m_GridSettingMaster.PattrenSettings;
				        this.grdHistroy.GridSettings = m_GridSettingMaster.GridHeaderSettings;
				        this.grdHistroy.ColumnSettings = this.m_GridSettingMaster.ColumnSettings;
				        this.grdHistroy.EnableLayoutChangeNotification = this.m_GridSettingMaster.LayoutChangeWarning;
				        this.grdHistroy.LayoutChangeWarningCaptionResID = this.m_GridSettingMaster.WarningMsgCaptionResID;
				        this.grdHistroy.LayoutChangeWarningResID = this.m_GridSettingMaster.WarningMsgResID;
				        this.grdHistroy.ToolTipFieldList = this.m_GridSettingMaster.TooltipFields;
				        this.grdHistroy.EnableToolTip = this.m_GridSettingMaster.EnableToolTip;
				        this.grdHistroy.EnableBaloonToolTip = this.m_GridSettingMaster.EnableBaloonToolTip;
				        this.grdHistroy.SearchField = this.m_GridSettingMaster.SearchField;
				        this.grdHistroy.SearchType = this.m_GridSettingMaster.SearchType;
				        this.grdHistroy.MatchType = this.m_GridSettingMaster.MatchType;
				        grdHistroy.Selection.MultipleEnabled = false;

                        if (!ReferenceEquals(CacheManager.CacheManager.ApplicationSettings.ApplicationFont, null) && !ReferenceEquals(CacheManager.CacheManager.ApplicationSettings.GridHeaderFont, null)) {
                            foreach (Header h in grdHistroy.Headers) {
                                h.Appearance.RowFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                                h.Appearance.ColumnCaptionFont = CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                            }
                        }
                        else
                        {
                            foreach (Header h in grdHistroy.Headers) {
                                h.Appearance.RowFont = this.m_GridSettingMaster.GridFont;
                                h.Appearance.ColumnCaptionFont = this.m_GridSettingMaster.GridHeaderFont;
                            }
                        }
                        grdHistroy.Selection.Color = CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;
                        grdHistroy.ShowZeroValue = false;
                        grdHistroy.ShowNegative = this.m_GridSettingMaster.ShowNegative;
                        grdHistroy.HeaderAutoStrech = this.m_GridSettingMaster.HeaderAutoStrech;
                        grdHistroy.UpdateHeaderSettings();
                        grdHistroy.Headers[0]["SNo"].SortDirection = SortDirection.Descending;

                        if (CacheManager.CacheManager.ViewDepthOnly)
                        {
                            lciDepthDetails.Visibility = LayoutVisibility.Never;
                            lciTradeHistory.Visibility = LayoutVisibility.Never;
                        }

                        this.grdBuy.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.ColorTranslator.FromHtml("Blue"));
                        this.grdBuy.Appearance.HorizontalLines = true;
                        this.grdBuy.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.ColorTranslator.FromHtml("Blue"));
                        this.grdBuy.Appearance.VerticalLines = true;
                        this.grdBuy.BackColor = System.Drawing.ColorTranslator.FromHtml("Blue");

                        this.grdSell.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.ColorTranslator.FromHtml("Red"));
                        this.grdSell.Appearance.HorizontalLines = true;
                        this.grdSell.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.ColorTranslator.FromHtml("Red"));
                        this.grdSell.Appearance.VerticalLines = true;
                        this.grdSell.BackColor = System.Drawing.ColorTranslator.FromHtml("Red");

                        if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Language\\English.Resources")){
                            this.grdDepthDetails.RestoreLayout(Application.StartupPath + "\\CFG\\Layout\\\\Grid_NseBseDetails_Dapfor.xml", null);
					        m_GridSettingMaster = CacheManager.CacheManager.GetGridSettings("DepthHeaderGrid");
                            grdDepthDetails.Headers[0].Configurable = false;
					        this.grdDepthDetails.PattrenHighlightSettings = this.m_GridSettingMaster.PattrenSettings;
					        this.grdDepthDetails.GridSettings = this.m_GridSettingMaster.GridHeaderSettings;
					        this.grdDepthDetails.ColumnSettings = this.m_GridSettingMaster.ColumnSettings;
					        this.grdDepthDetails.EnableLayoutChangeNotification = this.m_GridSettingMaster.LayoutChangeWarning;
					        this.grdDepthDetails.LayoutChangeWarningCaptionResID = this.m_GridSettingMaster.WarningMsgCaptionResID;
					        this.grdDepthDetails.LayoutChangeWarningResID = this.m_GridSettingMaster.WarningMsgResID;
					        this.grdDepthDetails.ToolTipFieldList = this.m_GridSettingMaster.TooltipFields;
					        this.grdDepthDetails.EnableToolTip = this.m_GridSettingMaster.EnableToolTip;
					        this.grdDepthDetails.EnableBaloonToolTip = this.m_GridSettingMaster.EnableBaloonToolTip;
					        this.grdDepthDetails.SearchField = this.m_GridSettingMaster.SearchField;
					        this.grdDepthDetails.SearchType = this.m_GridSettingMaster.SearchType;
					        this.grdDepthDetails.MatchType = this.m_GridSettingMaster.MatchType;

                           if (!ReferenceEquals(CacheManager.CacheManager.ApplicationSettings.ApplicationFont, null) && !ReferenceEquals(CacheManager.CacheManager.ApplicationSettings.GridHeaderFont, null)) {
                            foreach (Header h in grdDepthDetails.Headers) {
                                h.Appearance.RowFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                                h.Appearance.ColumnCaptionFont = CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                            }
                        }
                        else
                        {
                            foreach (Header h in grdDepthDetails.Headers) {
                                h.Appearance.RowFont = this.m_GridSettingMaster.GridFont;
                                h.Appearance.ColumnCaptionFont = this.m_GridSettingMaster.GridHeaderFont;
                            }
                        }
                        grdDepthDetails.Font = this.m_GridSettingMaster.GridFont;
				        grdDepthDetails.Selection.Color = CacheManager.CacheManager.ApplicationSettings.ColorSettings.GridSelectionColor;
				        grdDepthDetails.ShowZeroValue = false;
				        grdDepthDetails.ShowNegative = this.m_GridSettingMaster.ShowNegative;
				        grdDepthDetails.HeaderAutoStrech = this.m_GridSettingMaster.HeaderAutoStrech;
				        grdDepthDetails.UpdateHeaderSettings();
                    }

                if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Layout\\\\Grid_DepthDetails.xml"))
                        {
					        vGrdDepthDetails.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\\\Grid_DepthDetails.xml");
					        vGrdDepthDetails.OptionsBehavior.Editable = false;
                    vGrdDepthDetails.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.BandsView;
					        vGrdDepthDetails.OptionsView.AutoScaleBands = true;
                    vGrdDepthDetails.ScrollVisibility = DevExpress.XtraVerticalGrid.ScrollVisibility.Never;
                }
                if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Layout\\\\Grid_SpotDetails.xml")) {
					        vGrdSpotDetails.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\\\Grid_SpotDetails.xml");
					        vGrdSpotDetails.OptionsBehavior.Editable = false;
                    vGrdSpotDetails.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.BandsView;
                    vGrdSpotDetails.OptionsView.AutoScaleBands = true;
                    vGrdSpotDetails.ScrollVisibility = DevExpress.XtraVerticalGrid.ScrollVisibility.Never;
                }
                lcivSpotDetails.Visibility = LayoutVisibility.Never;
                lciTradeHistory.Visibility = LayoutVisibility.Never;
                lciDepthDetails.Expanded = false;
                blDetails.Add(this.rdDetails);
				        vGrdDepthDetails.DataSource = blDetails;
                grdDepthDetails.Visible = false;
				        grdDepthDetails.RowAdded -= this.grdDepthDetails_RowAdded;
				        grdDepthDetails.RowAdded += this.grdDepthDetails_RowAdded;
				        grdDepthDetails.RowUpdated -= this.grdDepthDetails_RowUpdated;
				        grdDepthDetails.RowUpdated += this.grdDepthDetails_RowUpdated;

				        this.nMarketDepthHeader.OnRefreshButtonClicked -= this.nMarketDepthHeader_OnRefreshButtonClicked;
				        this.nMarketDepthHeader.OnRefreshButtonClicked += this.nMarketDepthHeader_OnRefreshButtonClicked;
				        this.nMarketDepthHeader.OnBuyButtonClicked -= this.nMarketDepthHeader_OnBuyButtonClicked;
				        this.nMarketDepthHeader.OnBuyButtonClicked += this.nMarketDepthHeader_OnBuyButtonClicked;
				        this.nMarketDepthHeader.OnSellButtonClicked -= this.nMarketDepthHeader_OnSellButtonClicked;
				        this.nMarketDepthHeader.OnSellButtonClicked += this.nMarketDepthHeader_OnSellButtonClicked;
				        this.nMarketDepthHeader.OperationCompleted -= this.nMarketDepthHeader_OperationCompleted;
                this.nMarketDepthHeader.OperationCompleted += this.nMarketDepthHeader_OperationCompleted;
                this.nMarketDepthHeader.InstrumentDetailsClicked -= this.nMarketDepthHeader_InstrumentDetailsClicked;
                this.nMarketDepthHeader.InstrumentDetailsClicked += this.nMarketDepthHeader_InstrumentDetailsClicked;
                grdBuy.SelectionChanged -= this.grdBuy_SelectionChanged;
				        grdBuy.SelectionChanged += this.grdBuy_SelectionChanged;
				        grdBuy.MouseDown -= this.grdBuy_MouseDown;
                grdBuy.MouseDown += this.grdBuy_MouseDown;
                grdSell.SelectionChanged -= this.grdSell_SelectionChanged;
				        grdSell.SelectionChanged += this.grdSell_SelectionChanged;
				        grdSell.MouseDown -= this.grdSell_MouseDown;
                grdSell.MouseDown += this.grdSell_MouseDown;
				        depthOrderEntry.OnDepthOrderClicked -= this.depthOrderEntry_OnDepthOrderClicked;
				        depthOrderEntry.OnDepthOrderClicked += this.depthOrderEntry_OnDepthOrderClicked;
				        txLayoutControl.GroupExpandChanged -= this.txLayoutControl_GroupExpandChanged;
				        txLayoutControl.GroupExpandChanged += this.txLayoutControl_GroupExpandChanged;

				        grdBuy.RowAdded -= this.ColumndAutoAdjust;
                grdBuy.RowAdded += this.ColumndAutoAdjust;
                grdBuy.SelectionChanged -= this.grdBuy_SelectionChanged;
                grdBuy.SelectionChanged += this.grdBuy_SelectionChanged;
                grdBuy.MouseDown -= this.grdBuy_MouseDown;
                grdBuy.MouseDown += this.grdBuy_MouseDown;
				        grdBuy.MouseDoubleClick -= this.grdBuy_MouseDoubleClick;
				        grdBuy.MouseDoubleClick += this.grdBuy_MouseDoubleClick;

				        grdSell.RowAdded -= this.ColumndAutoAdjust;
                grdSell.RowAdded += this.ColumndAutoAdjust;
				        grdSell.SelectionChanged -= this.grdSell_SelectionChanged;
				        grdSell.SelectionChanged += this.grdSell_SelectionChanged;
				        grdSell.MouseDown -= this.grdSell_MouseDown;
				        grdSell.MouseDown += this.grdSell_MouseDown;
				        grdSell.MouseDoubleClick -= this.grdSell_MouseDoubleClick;
				        grdSell.MouseDoubleClick += this.grdSell_MouseDoubleClick;

				        lciOrderEntry.Expanded = false;
                        lciOrderEntry.ExpandButtonVisible = false;

				        txNavBar.MouseUp -= this.txNavBar_MouseUp;
				        txNavBar.MouseUp += this.txNavBar_MouseUp;
				        lciOrderEntry.MouseUp -= this.lciOrderEntry_MouseUp;
                lciOrderEntry.MouseUp += this.lciOrderEntry_MouseUp;

				        grdBuy.Headers[0].StretchMode = ColumnStretchMode.MixedCompressibleFixed;
                grdSell.Headers[0].StretchMode = ColumnStretchMode.MixedCompressibleFixed;
                grdHistroy.Headers[0].StretchMode = ColumnStretchMode.MixedCompressibleFixed;

                DevExpress.XtraLayout.Utils.Padding padding = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
                lciDepthDetails.CaptionImageLocation = DevExpress.Utils.GroupElementLocation.AfterText;
                lciDepthDetails.CaptionImagePadding = padding;

            }
	        catch (Exception ex) {
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally{
				        this.m_GridSettingMaster = null;
			        }
        }
        #endregion

        #region " Operation Completed "
        private void nMarketDepthHeader_OperationCompleted(FenbeNor.ObjectFactory.BaseObject Item, string Type)
        {
	        if (!ReferenceEquals(OperationCompletedEvent, null)) {
		        OperationCompletedEvent(Item, "MarketwatchScriptRemove");
	        }
        }
        #endregion
        private void ColumndAutoAdjust(object sender, Dapfor.Net.Ui.GridRowEventArgs e)
        {
        }
        #endregion

        #region " Refresh Button Clicked "
        private void nMarketDepthHeader_OnRefreshButtonClicked(string Exchnage, string UniqueSymbol)
        {
	        try {
				        if ((this.Parent == null)) { return; }
				        if ((this.Parent.Parent == null)) { return; }
				        if ((this.Parent.Parent.Text == null)) { return; }
				        string[] Title = this.Parent.Parent.Text.Split('-');
				        string[] aTitle = Title[1].Split('[');
				        if (Title.Length > 0 && aTitle[0].Trim().ToLower() != (this.nMarketDepthHeader.ScriptCombo.Text.ToLower()) && _fireRefreshEvent) {

					        Exchange = Exchnage;
					        Symbol = UniqueSymbol;
					        if (!ReferenceEquals(ScriptOperationEvent, null)) {
						        ScriptOperationEvent(UniqueSymbol, "MarketwatchScriptAdd");
					        }

					        if (!ReferenceEquals(DepthAddEvent, null)) {
						        DepthAddEvent(UniqueSymbol, "ADD", this);
					        }
				        }
			        }
			        catch (Exception ex) {
				        Log4FenbeNor.LogError(ex.ToString());
			        }
        }
        #endregion

        #region " Buy Side Event "
        private void nMarketDepthHeader_OnBuyButtonClicked(object sender, string Mode)
        {
                    if (!ReferenceEquals(CacheManager.CacheManager.MarketDepthOfferItem, null)) {
                        lciOrderEntry.Expanded = true;
                        lciOrderEntry.ExpandButtonVisible = false;
                    } else {
                lciOrderEntry.Expanded = false;
                lciOrderEntry.ExpandButtonVisible = false;
                CacheManager.CacheManager.CustomMessageBox.Show(this, "Please select the Depth Level", "Depth Selection", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion

        #region " Sell Side Event "
        private void nMarketDepthHeader_OnSellButtonClicked(object sender, string Mode)
        {
            if (!ReferenceEquals(CacheManager.CacheManager.MarketDepthBidItem, null))
            {
                lciOrderEntry.Expanded = true;
                lciOrderEntry.ExpandButtonVisible = false;
            }
            else
            {
                lciOrderEntry.Expanded = false;
                lciOrderEntry.ExpandButtonVisible = false;
                CacheManager.CacheManager.CustomMessageBox.Show(this, "Please select the Depth Level", "Depth Selection", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion

        #region "Excetue Event"
        private void depthOrderEntry_OnDepthOrderClicked(object sender, FenbeNor.ObjectFactory.Transactional.Orders Item)
        {
	        lciOrderEntry.Expanded = false;
            lciOrderEntry.ExpandButtonVisible = false;
                if (!ReferenceEquals(OperationCompletedEvent, null)){
		        OperationCompletedEvent(Item, "Order Requested ");
	        }
        }
        #endregion

        #region "Grid Events"

        private void grdBuy_SelectionChanged(object sender, Dapfor.Net.Ui.GridRowEventArgs e)
        {
	        try {
		        if ((!blSelected)) {
			        blSelected = true;
			        grdSell.Selection.Clear();
			        if ((!ReferenceEquals(grdSell.Rows[e.Row.VisibleIndex], null))) {
				        grdSell.Rows[e.Row.VisibleIndex].Selected = true;
				        grdSell.Rows[e.Row.VisibleIndex].Focused = true;
				        grdSell.Rows[e.Row.VisibleIndex].EnsureVisible();
			        }
			        blSelected = false;
		        }

		        if ((!ReferenceEquals(e.Row.DataObject, null))) {
			        CacheManager.CacheManager.MarketDepthBidItem = (FenbeNor.ObjectFactory.MarketDetails.BidPriceInfo)e.Row.DataObject;
		        }

		        else {
			        CacheManager.CacheManager.MarketDepthBidItem = null;
		        }
		        if ((!ReferenceEquals(grdDepthDetails.Rows[0], null))) {
			        if ((!ReferenceEquals(grdDepthDetails.Rows[0].DataObject, null))) {
                        CacheManager.CacheManager.DepthSelectedItem = (FenbeNor.ObjectFactory.InstrumentMaster)grdDepthDetails.Rows[0].DataObject;
			        }
			        else {
				        CacheManager.CacheManager.DepthSelectedItem = null;
			        }
		        }
	        }
	        catch (Exception ex) {
		        FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
	        }
        }
        private void grdSell_SelectionChanged(object sender, Dapfor.Net.Ui.GridRowEventArgs e)
        {
	        try {
		        if ((!blSelected)) {
			        blSelected = true;
			        grdBuy.Selection.Clear();
			        if ((!ReferenceEquals(grdBuy.Rows[e.Row.VisibleIndex], null))) {
				        grdBuy.Rows[e.Row.VisibleIndex].Selected = true;
				        grdBuy.Rows[e.Row.VisibleIndex].Focused = true;
				        grdBuy.Rows[e.Row.VisibleIndex].EnsureVisible();
			        }
			        blSelected = false;
		        }
		        if ((!ReferenceEquals(e.Row.DataObject, null))) {
			        CacheManager.CacheManager.MarketDepthOfferItem = (FenbeNor.ObjectFactory.MarketDetails.OfferPriceInfo)e.Row.DataObject;
		        }

		        else {
			        CacheManager.CacheManager.MarketDepthOfferItem = null;
		        }

		        if ((!ReferenceEquals(grdDepthDetails.Rows[0], null))) {
			        if ((!ReferenceEquals(grdDepthDetails.Rows[0].DataObject, null))) {
                        CacheManager.CacheManager.DepthSelectedItem = (FenbeNor.ObjectFactory.InstrumentMaster)grdDepthDetails.Rows[0].DataObject;

			        }
			        else {
				        CacheManager.CacheManager.DepthSelectedItem = null;

			        }
		        }
	        }
	        catch (Exception ex) {
		        FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
	        }
        }
        private void grdBuy_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
	        try {
                blSelected = true;
                Dapfor.Net.Ui.Row ObjRow = grdBuy.HitTests.RowTest(e.Location);
                if (ReferenceEquals(ObjRow, null)) {
                    grdSell.Selection.Clear();
                }

		        blSelected = false;
	        }
	        catch (Exception ex) {
		        FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
	        }
        }
        private void grdSell_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
	        try {
                blSelected = true;
                Dapfor.Net.Ui.Row ObjRow =grdSell.HitTests.RowTest(e.Location);
                if (ReferenceEquals(ObjRow, null)) {
                    grdBuy.Selection.Clear();
                }

		        blSelected = false;
	        }
	        catch (Exception ex) {
		        FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
	        }
        }
        #endregion

        #region " Load Within Market Depth "

        /// <summary>
        /// This function will be called from set Base when selecting a Item from the QuickView
        /// </summary>
        /// <param name="ObjInsMaster"></param>
        /// <remarks></remarks>
        public void FillSelectedRow(FenbeNor.ObjectFactory.InstrumentMaster ObjInsMaster)
        {
	        if (!ReferenceEquals(CacheManager.CacheManager.MarketWatchSelectedItem, null)) {
                if (ObjInsMaster.StockItemData.IsSpreadContract)
                {
                    ApplyDepthDetailsLayoutXml("");
                }
                else
                {
                    ApplyDepthDetailsLayoutXml("");
                }
		        BidInfo = ObjInsMaster.MarketItemData.BidInfo.m_BidInfoList;
		        OfferInfo = ObjInsMaster.MarketItemData.OfferInfo.m_OfferInfoList;
		        grdBuy.DataSource = BidInfo;
		        grdSell.DataSource = OfferInfo;
		        ObjHistory.Add(ObjInsMaster.MarketItemData.TradeInfo);
		        grdHistroy.DataSource = ObjInsMaster.MarketItemData.TradeInfo.DepthLevelBinding;
		        System.ComponentModel.BindingList<FenbeNor.ObjectFactory.InstrumentMaster> ObjInsDetails = new System.ComponentModel.BindingList<FenbeNor.ObjectFactory.InstrumentMaster>();
		        grdDepthDetails.DataSource = ObjInsDetails;
		        ObjInsDetails.Add(ObjInsMaster);
	        }
        }
        /// <summary>
        /// This function will be called from set Base when selecting a Item from the QuickView
        /// </summary>
        /// <param name="ObjInsMaster"></param>
        /// <remarks></remarks>
        public void FillSelectedRow(FenbeNor.ObjectFactory.InstrumentMaster ObjInsMaster, string LinkName)
        {
            if (!string.IsNullOrEmpty(LinkName))
            {
                if (LinkName != "None")
                {
                    if (!ReferenceEquals(ObjInsMaster, null))
                    {
                        if (LinkName == this.nMarketDepthHeader.LinkWindows.Text)
                        {
                            if (ObjInsMaster.StockItemData.IsSpreadContract)
                            {
                                ApplyDepthDetailsLayoutXml("");
                            }
                            else
                            {
                                ApplyDepthDetailsLayoutXml("");
                            }
                            BidInfo = ObjInsMaster.MarketItemData.BidInfo.m_BidInfoList;
                            OfferInfo = ObjInsMaster.MarketItemData.OfferInfo.m_OfferInfoList;
                            grdBuy.DataSource = BidInfo;
                            grdSell.DataSource = OfferInfo;
                            ObjHistory.Add(ObjInsMaster.MarketItemData.TradeInfo);
                            grdHistroy.DataSource = ObjInsMaster.MarketItemData.TradeInfo.DepthLevelBinding;
                            System.ComponentModel.BindingList<FenbeNor.ObjectFactory.InstrumentMaster> ObjInsDetails = new System.ComponentModel.BindingList<FenbeNor.ObjectFactory.InstrumentMaster>();
                            grdDepthDetails.DataSource = ObjInsDetails;
                            this.Parent.Parent.Text = "Normal Order Book - " + ObjInsMaster.StockItemData.DisplayName + " [" + ObjInsMaster.StockItemData.ExDestination + "]";
                            nMarketDepthHeader.FireRefreshEvent = false;
                            nMarketDepthHeader.ScriptCombo.EditValue = ObjInsMaster.StockItemData.UniqueSymbol;
                            nMarketDepthHeader.FireRefreshEvent = true;
                            ObjInsDetails.Add(ObjInsMaster);
                        }
                    }
                }
            }
        }
        #endregion

        #region " Toggle Event "
        private void txLayoutControl_GroupExpandChanged(object sender, DevExpress.XtraLayout.Utils.LayoutGroupEventArgs e)
        {

            switch (e.Group.Name)
            {
                case "lciDepthDetails":
		                if ((e.Group.Expanded)) {
                            this.Parent.Parent.Parent.Height += 120;
			                layoutControlGroup2.Height = 130;
		                }
		                else {
			                this.Parent.Parent.Parent.Height -= 120;
		                }
                        break;
                default:
                        break;
            }

        }

        private void txNavBar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }
        private void lciOrderEntry_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }
        #endregion
        #region "Size Event"
        private void nMarketDepth_Load(object sender, System.EventArgs e)
        {

            try
            {
		        lngFormWidth = this.Parent.Parent.Parent.Width;
		        lngNavBarWidth = this.txNavBar.Width + 128;
            }
            catch
            {

            }

        }
        #endregion
        #endregion

        #region " Vertical Information Grid "
        /// <summary>
        /// This method will add the Market Details to the grid having many details
        /// </summary>
        /// <remarks></remarks>
        private void grdDepthDetails_RowAdded(object sender, Dapfor.Net.Ui.GridRowEventArgs e)
        {
	        if ((!ReferenceEquals(e.Row.DataObject, null))) {

		        Row row = this.grdDepthDetails.Rows[0];
		        if ((!ReferenceEquals(row, null))) {
			        try {
                        FenbeNor.ObjectFactory.InstrumentMaster ObjItem = this.grdDepthDetails.Rows[0].DataObject as FenbeNor.ObjectFactory.InstrumentMaster;
                        rdDetails.TotalBuyQty = ObjItem.MarketItemData.VolumeInfo.TotalBuyQty;
				        rdDetails.HighPrice = ObjItem.MarketItemData.HighInfo.HighPrice;
				        rdDetails.OpenPrice = ObjItem.MarketItemData.OpenInfo.OpenPrice;
				        rdDetails.WeekHigh52 = ObjItem.MarketItemData.YearHighLowInfo.WeeksHigh52;
				        rdDetails.CircuitHigh = ObjItem.MarketItemData.CircutFilter.UpperCktLimit;
				        rdDetails.TotalSellQty = ObjItem.MarketItemData.VolumeInfo.TotalSellQty;
				        rdDetails.LowPrice = ObjItem.MarketItemData.LowInfo.LowPrice;
				        rdDetails.ClosePrice = ObjItem.MarketItemData.CloseInfo.ClosePrice;
				        rdDetails.WeekLow52 = ObjItem.MarketItemData.YearHighLowInfo.WeeksLow52;
				        rdDetails.CircuitLow = ObjItem.MarketItemData.CircutFilter.LowerCktLimit;
				        rdDetails.LastTradeQty = ObjItem.MarketItemData.TradeInfo.MarketTradeQty;
				        rdDetails.LastTradePrice = ObjItem.MarketItemData.TradeInfo.MarketTradePrice;
				        rdDetails.AverageTradePrice = ObjItem.MarketItemData.VWAPInfo.VWAPPrice;
				        rdDetails.LastTradeTime = CacheManager.CacheManager.ConvertServerTimeToLocal((long)ObjItem.MarketItemData.TradeInfo.MarketLastTradeTime).ToString("HH:mm:ss");
				        rdDetails.NetChangeValue = ObjItem.MarketItemData.TradeInfo.MarketNetChangeValue;
				        rdDetails.NetChangePercentage = ObjItem.MarketItemData.TradeInfo.MarketNetChangePercentage;
				        rdDetails.TotalTradeQty = ObjItem.MarketItemData.VolumeInfo.TotalTradeQty;
				        DoUpdateIndicatorImage(rdDetails.LastTradePrice - rdDetails.OpenPrice);
			        }
			        catch (Exception ex) {
				        FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
			        }
		        }
	        }
        }
            /// <summary>
            /// THis method will Update the Values if any Changes abopu ccurred in the caller..
            /// </summary>
            /// <remarks></remarks>
        private void grdDepthDetails_RowUpdated(object sender, Dapfor.Net.Ui.GridRowUpdateEventArgs e)
        {
	        if ((!ReferenceEquals(e.DataField, null) && (!ReferenceEquals(e.DataField.Id, null) && (!ReferenceEquals(e.Row.DataObject, null))))) {
		        Row row = this.grdDepthDetails.Rows[0];
		        if ((!ReferenceEquals(row, null))) {
			        try {
				        bool IsUpdate = false;
                        FenbeNor.ObjectFactory.InstrumentMaster ObjItem = this.grdDepthDetails.Rows[0].DataObject as FenbeNor.ObjectFactory.InstrumentMaster;
				        if (e.DataField.Id.Equals("TotalBuyQty")) {
					        rdDetails.TotalBuyQty = ObjItem.MarketItemData.VolumeInfo.TotalBuyQty;
				        }
				        if (e.DataField.Id.Equals("HighPrice")) {
					        rdDetails.HighPrice = ObjItem.MarketItemData.HighInfo.HighPrice;
				        }
				        if (e.DataField.Id.Equals("OpenPrice")) {
					        rdDetails.OpenPrice = ObjItem.MarketItemData.OpenInfo.OpenPrice;
					        IsUpdate = true;
				        }
				        if (e.DataField.Id.Equals("WeeksHigh52")) {
					        rdDetails.WeekHigh52 = ObjItem.MarketItemData.YearHighLowInfo.WeeksHigh52;
				        }
				        if (e.DataField.Id.Equals("UpperCktLimit")) {
					        rdDetails.CircuitHigh = ObjItem.MarketItemData.CircutFilter.UpperCktLimit;
				        }
				        if (e.DataField.Id.Equals("TotalSellQty")) {
					        rdDetails.TotalSellQty = ObjItem.MarketItemData.VolumeInfo.TotalSellQty;
				        }
				        if (e.DataField.Id.Equals("LowPrice")) {
					        rdDetails.LowPrice = ObjItem.MarketItemData.LowInfo.LowPrice;
				        }
				        if (e.DataField.Id.Equals("ClosePrice")) {
					        rdDetails.ClosePrice = ObjItem.MarketItemData.CloseInfo.ClosePrice;
				        }
				        if (e.DataField.Id.Equals("WeeksLow52")) {
					        rdDetails.WeekLow52 = ObjItem.MarketItemData.YearHighLowInfo.WeeksLow52;
				        }
				        if (e.DataField.Id.Equals("LowerCktLimit")) {
					        rdDetails.CircuitLow = ObjItem.MarketItemData.CircutFilter.LowerCktLimit;
				        }
				        if (e.DataField.Id.Equals("MarketTradeQty")) {
					        rdDetails.LastTradeQty = ObjItem.MarketItemData.TradeInfo.MarketTradeQty;
				        }
				        if (e.DataField.Id.Equals("MarketTradePrice")) {
					        rdDetails.LastTradePrice = ObjItem.MarketItemData.TradeInfo.MarketTradePrice;
					        IsUpdate = true;
				        }
				        if (e.DataField.Id.Equals("VWAPPrice")) {
					        rdDetails.AverageTradePrice = ObjItem.MarketItemData.VWAPInfo.VWAPPrice;
				        }
				        if (e.DataField.Id.Equals("MarketLastTradeTime")) {
					        rdDetails.LastTradeTime = CacheManager.CacheManager.ConvertServerTimeToLocal((long)ObjItem.MarketItemData.TradeInfo.MarketLastTradeTime).ToString("HH:mm:ss");
				        }
				        if (e.DataField.Id.Equals("MarketNetChangeValue")) {
					        rdDetails.NetChangeValue = ObjItem.MarketItemData.TradeInfo.MarketNetChangeValue;
				        }
				        if (e.DataField.Id.Equals("MarketNetChangePercentage")) {
					        rdDetails.NetChangePercentage = ObjItem.MarketItemData.TradeInfo.MarketNetChangePercentage;
				        }
				        if (e.DataField.Id.Equals("TotalTradeQty")) {
					        rdDetails.TotalTradeQty = ObjItem.MarketItemData.VolumeInfo.TotalTradeQty;
				        }
				        if (IsUpdate) {
					        DoUpdateIndicatorImage(rdDetails.LastTradePrice - rdDetails.OpenPrice);
				        }
			        }
			        catch (Exception ex) {
				        FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
			        }
		        }
	        }
        }
        private delegate void UpdateIndicatorImage(double dblNetChangeValue);

        private void DoUpdateIndicatorImage(double dblNetChangeValue)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateIndicatorImage(DoUpdateIndicatorImage), dblNetChangeValue);
            }
            else
            {
                if (dblNetChangeValue < 0)
                {
                    this.lciDepthDetails.CaptionImage = Properties.Resources.arrow_down_red;
                }
                else if (dblNetChangeValue > 0)
                {
                    this.lciDepthDetails.CaptionImage = Properties.Resources.arrow_up_green;
                }
                else
                {
                    this.lciDepthDetails.CaptionImage = Properties.Resources.arrow_resize;
                }
            }
        }

        #endregion

        #region " Vertical Grid Loading By Xml"

        private void ApplyDepthDetailsLayoutXml(string DetailType = "")
        {
            if ((DetailType.ToLower() == "Spread".ToLower()))
            {
                if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Layout\\\\Grid_DepthDetailsSpread.xml"))
                {
                    vGrdDepthDetails.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\\\Grid_DepthDetailsSpread.xml");
                }
            }
            else
            {
                if (System.IO.File.Exists(Application.StartupPath + "\\CFG\\Layout\\\\Grid_DepthDetails.xml"))
                {
                    vGrdDepthDetails.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\\\Grid_DepthDetails.xml");
                }
            }
					        vGrdDepthDetails.OptionsBehavior.Editable = false;
            vGrdDepthDetails.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.BandsView;
					        vGrdDepthDetails.OptionsView.AutoScaleBands = true;
            vGrdDepthDetails.ScrollVisibility = DevExpress.XtraVerticalGrid.ScrollVisibility.Never;
        }

        #endregion


        #region "Parent Events"

        private void nMarketDepthHeader_InstrumentDetailsClicked(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
	        if (!ReferenceEquals(InstrumentDetailsClicked, null)) {
		        InstrumentDetailsClicked(sender, e);
	        }
        }

            #endregion


            #region " IPersistWidget"

            #region " Save Grid Layout "

            public string WorkspaceName { get; set; }

        public void SaveGridLayout()
	        {
		        try {
			        if (WorkspaceName == null) {
				        return;
			        }
			        if (!(System.IO.Directory.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(this.WorkspaceName)))) {
				        System.IO.Directory.CreateDirectory(CacheManager.CacheManager.GetSaveWSLayoutPath(this.WorkspaceName));
			        }
			        grdBuy.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(this.WorkspaceName) + grdBuy.LayoutFilePath);
			        grdBuy.LayoutChanged = false;
			        grdSell.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(this.WorkspaceName) + grdSell.LayoutFilePath);
			        grdSell.LayoutChanged = false;
			        grdHistroy.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(this.WorkspaceName) + grdHistroy.LayoutFilePath);
			        grdHistroy.LayoutChanged = false;
		        }
		        catch (Exception ex) {
                    Log4FenbeNor.LogError(ex.ToString());
                }
	        }

            #endregion

            #region " Restore Default Grid Layout "

            public void RestoreDefaultGridLayout()
	        {
		        try {
			        if (WorkspaceName == null) {
                            return;
			        }
			        if (System.IO.File.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(this.WorkspaceName) + grdBuy.LayoutFilePath)) {
				        System.IO.File.Delete(CacheManager.CacheManager.GetSaveWSLayoutPath(this.WorkspaceName) + grdBuy.LayoutFilePath);
			        }

			        if (System.IO.File.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(this.WorkspaceName) + grdSell.LayoutFilePath)) {
				        System.IO.File.Delete(CacheManager.CacheManager.GetSaveWSLayoutPath(this.WorkspaceName) + grdSell.LayoutFilePath);
			        }
			        if (System.IO.File.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(this.WorkspaceName) + grdHistroy.LayoutFilePath)) {
				        System.IO.File.Delete(CacheManager.CacheManager.GetSaveWSLayoutPath(this.WorkspaceName) + grdHistroy.LayoutFilePath);
			        }

			        if ((!ReferenceEquals(this.Parent.Parent, null) && this.Parent.Parent.GetType().Equals(typeof(DevExpress.XtraBars.Docking.DockPanel)))) {
				        ((DevExpress.XtraBars.Docking.DockPanel)this.Parent.Parent).Close();
			        }
		        }
		        catch (Exception ex) {
                    Log4FenbeNor.LogError(ex.ToString());
                }

	        }

            #endregion
        #region " IPersistentWidget "

        public string WidgetClassName
        {
            get { return "MARKETDEPTH"; }
        }

        public string WidgetClassUSymbol
        {
            get
            {
                string strReturn = string.Empty;
                if ((this.Tag != null))
                {
                    strReturn = this.Tag.ToString();
                }
                return strReturn;
            }
        }
        public void RestoreIDefaultGridLayout()
        {
            this.RestoreDefaultGridLayout();
        }

        public void SaveIGridLayout()
        {
            this.SaveGridLayout();
        }
        public bool ShowGridLayoutContextMenu
        {
            get { return true; }
        }
        public void ResetData()
        {

        }
        public void InitializeControl()
        {

        }

        public void LoadInternalLayout(string FileName)
        {

        }
        public string SaveInternalLayout()
        {
            return string.Empty;
        }

        public void LoadInternalLayout(string FileName, params object[] Values)
        {

        }
        public string SaveInternalLayout(params object[] Values)
        {
            return string.Empty;
        }
        private string _uiMode;
        public string UIMode
        {
            get { return this._uiMode; }
            set { this._uiMode = value; }
        }

        private string _syncLink;
        public string SyncLink
        {
            get { return this._syncLink; }
            set { this._syncLink = value; }
        }
        #endregion
        #endregion
    }
}
