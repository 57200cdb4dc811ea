using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraLayout;

using Dapfor.Net.Data;
using Dapfor.Net.Theming;
using Dapfor.Net.Ui;

using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.DataLayer;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.Utilities;
using FenbeNor.BaseUI.Properties;

using TxLayoutControl = FenbeNor.BaseControls.Controls.TxLayoutControl;
using UserLookAndFeel = DevExpress.LookAndFeel.UserLookAndFeel;

namespace FenbeNor.BaseUI.Common
{
    public partial class CseDseMarketDepth
    {

        #region Fields


        private IContainer components;
        private TxLayoutControl txLayoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private TxNSEBSEScriptSearch ScriptSearch;
        private string strExchange;
        private string strTradingCode;
        private InstrumentMaster ObjSelected;
        private InstrumentMaster _currentItem;
        private CommandButton cmdRefresh;
        private DevExpress.XtraGrid.Views.Grid.GridView ScriptSearchView;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private TxGrid grdNseBuy;
        private TxGrid grdNseSell;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private TxGrid grdBseBuy;
        private LayoutControlGroup layoutControlGroup3;
        private LayoutControlItem layoutControlItem6;
        private TxGrid grdBseSell;
        private LayoutControlItem layoutControlItem7;
        private SplitterItem splitterItem1;
        private SplitterItem splitterItem2;
        private LayoutControlGroup lciNseDepthDetails;
        private LayoutControlGroup lciBseDepthDetails;
        private SplitterItem splitterItem3;
        private SplitterItem splitterItem4;
        private SplitterItem splitterItem5;
        private MarketDepthDetails NSEDepthDetails;
        private LayoutControlItem layoutControlItem8;
        private MarketDepthDetails BSEDepthDetails;
        private LayoutControlItem layoutControlItem9;

        #endregion
        #region Component Designer generated code


        protected override void Dispose(bool disposing)
        {
            try
            {
                InstrumentMaster ObjSelected = ScriptSearch.GetSelectedRow();

                if (ObjSelected != null && ObjSelected.StockItemData.TradingCode != null)
                {
                    UnsuscribeScript(ObjSelected.StockItemData.TradingCode);
                }
                CacheManager.CacheManager.DisposeAllChilds(this);
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
            finally
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
        }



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
            Dapfor.Net.Ui.Header header2 = new Dapfor.Net.Ui.Header();
            Dapfor.Net.Ui.Column column4 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column5 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column6 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Header header3 = new Dapfor.Net.Ui.Header();
            Dapfor.Net.Ui.Column column7 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column8 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column9 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Header header4 = new Dapfor.Net.Ui.Header();
            Dapfor.Net.Ui.Column column10 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column11 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column12 = new Dapfor.Net.Ui.Column();
            this.txLayoutControl1 = new TxLayoutControl();
            this.BSEDepthDetails = new MarketDepthDetails();
            this.NSEDepthDetails = new MarketDepthDetails();
            this.grdBseSell = new TxGrid();
            this.grdBseBuy = new TxGrid();
            this.grdNseSell = new TxGrid();
            this.grdNseBuy = new TxGrid();
            this.cmdRefresh = new CommandButton(this.components);
            this.ScriptSearch = new FenbeNor.BaseControls.Controls.TxNSEBSEScriptSearch();
            this.ScriptSearchView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlGroup2 = new LayoutControlGroup();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.splitterItem1 = new SplitterItem();
            this.layoutControlGroup3 = new LayoutControlGroup();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.splitterItem2 = new SplitterItem();
            this.lciNseDepthDetails = new LayoutControlGroup();
            this.layoutControlItem8 = new LayoutControlItem();
            this.lciBseDepthDetails = new LayoutControlGroup();
            this.layoutControlItem9 = new LayoutControlItem();
            this.splitterItem3 = new SplitterItem();
            this.splitterItem4 = new SplitterItem();
            this.splitterItem5 = new SplitterItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdBseSell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdBseBuy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdNseSell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdNseBuy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScriptSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScriptSearchView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNseDepthDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBseDepthDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.BSEDepthDetails);
            this.txLayoutControl1.Controls.Add(this.NSEDepthDetails);
            this.txLayoutControl1.Controls.Add(this.grdBseSell);
            this.txLayoutControl1.Controls.Add(this.grdBseBuy);
            this.txLayoutControl1.Controls.Add(this.grdNseSell);
            this.txLayoutControl1.Controls.Add(this.grdNseBuy);
            this.txLayoutControl1.Controls.Add(this.cmdRefresh);
            this.txLayoutControl1.Controls.Add(this.ScriptSearch);
            this.txLayoutControl1.Dock = DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(207, 361, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(1017, 400);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // BSEDepthDetails
            // 
            this.BSEDepthDetails.Location = new System.Drawing.Point(510, 239);
            this.BSEDepthDetails.Name = "BSEDepthDetails";
            this.BSEDepthDetails.Size = new System.Drawing.Size(502, 156);
            this.BSEDepthDetails.TabIndex = 10;
            // 
            // NSEDepthDetails
            // 
            this.NSEDepthDetails.Location = new System.Drawing.Point(5, 239);
            this.NSEDepthDetails.Name = "NSEDepthDetails";
            this.NSEDepthDetails.Size = new System.Drawing.Size(490, 156);
            this.NSEDepthDetails.TabIndex = 9;
            // 
            // grdBseSell
            // 
            this.grdBseSell.Appearance.ColumnPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.LightYellow, System.Drawing.Color.FromArgb(58, 58, 58), true, System.Drawing.Color.FromArgb(104, 104, 104), Dapfor.Net.Ui.GradientDirection.Vertical);
            this.grdBseSell.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(254, 10, 16));
            this.grdBseSell.Appearance.GroupPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.LightYellow, System.Drawing.Color.FromArgb(58, 58, 58), true, System.Drawing.Color.FromArgb(104, 104, 104), Dapfor.Net.Ui.GradientDirection.Vertical);
            this.grdBseSell.Appearance.GroupRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(29, 29, 29));
            this.grdBseSell.Appearance.HorizontalLines = true;
            this.grdBseSell.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(255, 15, 21));
            this.grdBseSell.Appearance.VerticalLines = true;
            this.grdBseSell.DataConnection.AllowEdit = false;
            this.grdBseSell.DataConnection.AllowNew = false;
            this.grdBseSell.EnableBaloonToolTip = true;
            this.grdBseSell.EnableLayoutChangeNotification = false;
            this.grdBseSell.EnableOneTimeSort = false;
            this.grdBseSell.EnablePattrenNotification = false;
            this.grdBseSell.EnableToolTip = false;
            this.grdBseSell.ExportFieldDelimiter = ",";
            this.grdBseSell.ExportFieldWrapper = "\"";
            this.grdBseSell.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Row;
            this.grdBseSell.HeaderAutoStrech = false;
            column1.Id = "Column 1";
            column1.Name = "Column 1";
            column1.Width = 100;
            column2.Id = "Column 2";
            column2.Name = "Column 2";
            column2.Width = 100;
            column3.Id = "Column 3";
            column3.Name = "Column 3";
            column3.Width = 67;
            header1.Columns.Add(column1);
            header1.Columns.Add(column2);
            header1.Columns.Add(column3);
            header1.Configurable = false;
            this.grdBseSell.Headers.Add(header1);
            this.grdBseSell.HideHeaderMenu = false;
            this.grdBseSell.HideScroolBars = false;
            this.grdBseSell.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.HideAlways;
            this.grdBseSell.HighlighMode = NotifyMode.Cell;
            this.grdBseSell.Highlighting.Enabled = false;
            this.grdBseSell.Highlighting.Fading = false;
            this.grdBseSell.LayoutChanged = false;
            this.grdBseSell.LayoutChangeWarningCaptionResID = null;
            this.grdBseSell.LayoutChangeWarningResID = null;
            this.grdBseSell.LayoutFilePath = null;
            this.grdBseSell.Location = new System.Drawing.Point(774, 50);
            this.grdBseSell.MatchType = SearchMatchType.Contains;
            this.grdBseSell.Name = "grdBseSell";
            this.grdBseSell.NotifyRowChange = false;
            this.grdBseSell.RegularExpression = null;
            this.grdBseSell.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.grdBseSell.SearchField = null;
            this.grdBseSell.ShowNegative = true;
            this.grdBseSell.ShowZeroValue = true;
            this.grdBseSell.Size = new System.Drawing.Size(238, 155);
            this.grdBseSell.TabIndex = 8;
            this.grdBseSell.TabStop = false;
            this.grdBseSell.Text = "txGrid2";
            this.grdBseSell.Threadsafety.AsynchronousUpdates = false;
            // 
            // grdBseBuy
            // 
            this.grdBseBuy.Appearance.ColumnPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.LightYellow, System.Drawing.Color.FromArgb(58, 58, 58), true, System.Drawing.Color.FromArgb(104, 104, 104), Dapfor.Net.Ui.GradientDirection.Vertical);
            this.grdBseBuy.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(128, 0, 255));
            this.grdBseBuy.Appearance.GroupPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.LightYellow, System.Drawing.Color.FromArgb(58, 58, 58), true, System.Drawing.Color.FromArgb(104, 104, 104), Dapfor.Net.Ui.GradientDirection.Vertical);
            this.grdBseBuy.Appearance.GroupRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(29, 29, 29));
            this.grdBseBuy.Appearance.HorizontalLines = true;
            this.grdBseBuy.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(128, 0, 255));
            this.grdBseBuy.Appearance.VerticalLines = true;
            this.grdBseBuy.BackColor = System.Drawing.Color.FromArgb(5, 5, 5);
            this.grdBseBuy.DataConnection.AllowEdit = false;
            this.grdBseBuy.DataConnection.AllowNew = false;
            this.grdBseBuy.EnableBaloonToolTip = true;
            this.grdBseBuy.EnableLayoutChangeNotification = false;
            this.grdBseBuy.EnableOneTimeSort = false;
            this.grdBseBuy.EnablePattrenNotification = false;
            this.grdBseBuy.EnableToolTip = false;
            this.grdBseBuy.ExportFieldDelimiter = ",";
            this.grdBseBuy.ExportFieldWrapper = "\"";
            this.grdBseBuy.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Row;
            this.grdBseBuy.HeaderAutoStrech = false;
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
            header2.Configurable = false;
            this.grdBseBuy.Headers.Add(header2);
            this.grdBseBuy.HideHeaderMenu = false;
            this.grdBseBuy.HideScroolBars = false;
            this.grdBseBuy.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.HideAlways;
            this.grdBseBuy.HighlighMode = NotifyMode.Cell;
            this.grdBseBuy.Highlighting.Enabled = false;
            this.grdBseBuy.Highlighting.Fading = false;
            this.grdBseBuy.LayoutChanged = false;
            this.grdBseBuy.LayoutChangeWarningCaptionResID = null;
            this.grdBseBuy.LayoutChangeWarningResID = null;
            this.grdBseBuy.LayoutFilePath = null;
            this.grdBseBuy.Location = new System.Drawing.Point(510, 50);
            this.grdBseBuy.MatchType = SearchMatchType.Contains;
            this.grdBseBuy.Name = "grdBseBuy";
            this.grdBseBuy.NotifyRowChange = false;
            this.grdBseBuy.RegularExpression = null;
            this.grdBseBuy.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.grdBseBuy.SearchField = null;
            this.grdBseBuy.ShowNegative = true;
            this.grdBseBuy.ShowZeroValue = true;
            this.grdBseBuy.Size = new System.Drawing.Size(255, 155);
            this.grdBseBuy.TabIndex = 7;
            this.grdBseBuy.TabStop = false;
            this.grdBseBuy.Text = "txGrid1";
            this.grdBseBuy.Threadsafety.AsynchronousUpdates = false;
            // 
            // grdNseSell
            // 
            this.grdNseSell.Appearance.ColumnPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.LightYellow, System.Drawing.Color.FromArgb(58, 58, 58), true, System.Drawing.Color.FromArgb(104, 104, 104), Dapfor.Net.Ui.GradientDirection.Vertical);
            this.grdNseSell.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(254, 10, 16));
            this.grdNseSell.Appearance.GroupPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.LightYellow, System.Drawing.Color.FromArgb(58, 58, 58), true, System.Drawing.Color.FromArgb(104, 104, 104), Dapfor.Net.Ui.GradientDirection.Vertical);
            this.grdNseSell.Appearance.GroupRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(29, 29, 29));
            this.grdNseSell.Appearance.HorizontalLines = true;
            this.grdNseSell.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(255, 15, 21));
            this.grdNseSell.Appearance.VerticalLines = true;
            this.grdNseSell.DataConnection.AllowEdit = false;
            this.grdNseSell.DataConnection.AllowNew = false;
            this.grdNseSell.EnableBaloonToolTip = true;
            this.grdNseSell.EnableLayoutChangeNotification = false;
            this.grdNseSell.EnableOneTimeSort = false;
            this.grdNseSell.EnablePattrenNotification = false;
            this.grdNseSell.EnableToolTip = false;
            this.grdNseSell.ExportFieldDelimiter = ",";
            this.grdNseSell.ExportFieldWrapper = "\"";
            this.grdNseSell.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Row;
            this.grdNseSell.HeaderAutoStrech = false;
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
            header3.Configurable = false;
            this.grdNseSell.Headers.Add(header3);
            this.grdNseSell.HideHeaderMenu = false;
            this.grdNseSell.HideScroolBars = false;
            this.grdNseSell.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.HideAlways;
            this.grdNseSell.HighlighMode = NotifyMode.Cell;
            this.grdNseSell.Highlighting.Enabled = false;
            this.grdNseSell.Highlighting.Fading = false;
            this.grdNseSell.LayoutChanged = false;
            this.grdNseSell.LayoutChangeWarningCaptionResID = null;
            this.grdNseSell.LayoutChangeWarningResID = null;
            this.grdNseSell.LayoutFilePath = null;
            this.grdNseSell.Location = new System.Drawing.Point(260, 50);
            this.grdNseSell.MatchType = SearchMatchType.Contains;
            this.grdNseSell.Name = "grdNseSell";
            this.grdNseSell.NotifyRowChange = false;
            this.grdNseSell.RegularExpression = null;
            this.grdNseSell.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.grdNseSell.SearchField = null;
            this.grdNseSell.ShowNegative = true;
            this.grdNseSell.ShowZeroValue = true;
            this.grdNseSell.Size = new System.Drawing.Size(235, 155);
            this.grdNseSell.TabIndex = 4;
            this.grdNseSell.TabStop = false;
            this.grdNseSell.Text = "txGrid2";
            this.grdNseSell.Threadsafety.AsynchronousUpdates = false;
            // 
            // grdNseBuy
            // 
            this.grdNseBuy.Appearance.ColumnPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.LightYellow, System.Drawing.Color.FromArgb(58, 58, 58), true, System.Drawing.Color.FromArgb(104, 104, 104), Dapfor.Net.Ui.GradientDirection.Vertical);
            this.grdNseBuy.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(128, 0, 255));
            this.grdNseBuy.Appearance.GroupPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.LightYellow, System.Drawing.Color.FromArgb(58, 58, 58), true, System.Drawing.Color.FromArgb(104, 104, 104), Dapfor.Net.Ui.GradientDirection.Vertical);
            this.grdNseBuy.Appearance.GroupRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(29, 29, 29));
            this.grdNseBuy.Appearance.HorizontalLines = true;
            this.grdNseBuy.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(128, 0, 255));
            this.grdNseBuy.Appearance.VerticalLines = true;
            this.grdNseBuy.BackColor = System.Drawing.Color.FromArgb(5, 5, 5);
            this.grdNseBuy.DataConnection.AllowEdit = false;
            this.grdNseBuy.DataConnection.AllowNew = false;
            this.grdNseBuy.EnableBaloonToolTip = true;
            this.grdNseBuy.EnableLayoutChangeNotification = false;
            this.grdNseBuy.EnableOneTimeSort = false;
            this.grdNseBuy.EnablePattrenNotification = false;
            this.grdNseBuy.EnableToolTip = false;
            this.grdNseBuy.ExportFieldDelimiter = ",";
            this.grdNseBuy.ExportFieldWrapper = "\"";
            this.grdNseBuy.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Row;
            this.grdNseBuy.HeaderAutoStrech = false;
            column10.Id = "Column 1";
            column10.Name = "Column 1";
            column10.Width = 100;
            column11.Id = "Column 2";
            column11.Name = "Column 2";
            column11.Width = 100;
            column12.Id = "Column 3";
            column12.Name = "Column 3";
            column12.Width = 74;
            header4.Columns.Add(column10);
            header4.Columns.Add(column11);
            header4.Columns.Add(column12);
            header4.Configurable = false;
            this.grdNseBuy.Headers.Add(header4);
            this.grdNseBuy.HideHeaderMenu = false;
            this.grdNseBuy.HideScroolBars = false;
            this.grdNseBuy.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.HideAlways;
            this.grdNseBuy.HighlighMode = NotifyMode.Cell;
            this.grdNseBuy.Highlighting.Enabled = false;
            this.grdNseBuy.Highlighting.Fading = false;
            this.grdNseBuy.LayoutChanged = false;
            this.grdNseBuy.LayoutChangeWarningCaptionResID = null;
            this.grdNseBuy.LayoutChangeWarningResID = null;
            this.grdNseBuy.LayoutFilePath = null;
            this.grdNseBuy.Location = new System.Drawing.Point(5, 50);
            this.grdNseBuy.MatchType = SearchMatchType.Contains;
            this.grdNseBuy.Name = "grdNseBuy";
            this.grdNseBuy.NotifyRowChange = false;
            this.grdNseBuy.RegularExpression = null;
            this.grdNseBuy.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.grdNseBuy.SearchField = null;
            this.grdNseBuy.ShowNegative = true;
            this.grdNseBuy.ShowZeroValue = true;
            this.grdNseBuy.Size = new System.Drawing.Size(246, 155);
            this.grdNseBuy.TabIndex = 3;
            this.grdNseBuy.TabStop = false;
            this.grdNseBuy.Text = "txGrid1";
            this.grdNseBuy.Threadsafety.AsynchronousUpdates = false;
            // 
            // cmdRefresh
            // 
            this.cmdRefresh.Image = Resources.refresh;
            this.cmdRefresh.Location = new System.Drawing.Point(989, 2);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Size = new System.Drawing.Size(26, 22);
            this.cmdRefresh.StyleController = this.txLayoutControl1;
            this.cmdRefresh.TabIndex = 1;
            this.cmdRefresh.Click += new EventHandler(this.cmdRefresh_Click);
            // 
            // ScriptSearch
            // 
            this.ScriptSearch.EnableAutoFocus = true;
            this.ScriptSearch.Location = new System.Drawing.Point(69, 2);
            this.ScriptSearch.Name = "ScriptSearch";
            this.ScriptSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ScriptSearch.Properties.NullText = "";
            this.ScriptSearch.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            this.ScriptSearch.Properties.PopupFormSize = new System.Drawing.Size(916, 0);
            this.ScriptSearch.Properties.ShowClearButton = false;
            this.ScriptSearch.Properties.View = this.ScriptSearchView;
            this.ScriptSearch.Size = new System.Drawing.Size(916, 20);
            this.ScriptSearch.StyleController = this.txLayoutControl1;
            this.ScriptSearch.TabIndex = 0;
            this.ScriptSearch.EditValueChanged += new EventHandler(this.ScriptSearch_EditValueChanged);
            // 
            // ScriptSearchView
            // 
            this.ScriptSearchView.FixedLineWidth = 1;
            this.ScriptSearchView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.ScriptSearchView.GroupCount = 1;
            this.ScriptSearchView.Name = "ScriptSearchView";
            this.ScriptSearchView.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.True;
            this.ScriptSearchView.OptionsBehavior.AutoExpandAllGroups = true;
            this.ScriptSearchView.OptionsBehavior.Editable = false;
            this.ScriptSearchView.OptionsCustomization.AllowColumnMoving = false;
            this.ScriptSearchView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ScriptSearchView.OptionsView.ShowGroupPanel = false;
            this.ScriptSearchView.OptionsView.ShowIndicator = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlGroup2,
            this.layoutControlGroup3,
            this.lciNseDepthDetails,
            this.lciBseDepthDetails,
            this.splitterItem3,
            this.splitterItem4,
            this.splitterItem5});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1017, 400);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.ScriptSearch;
            this.layoutControlItem1.CustomizationFormText = "ScriptSearch";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(987, 26);
            this.layoutControlItem1.Text = "Script Search";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.cmdRefresh;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(987, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem2.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "CSE";
            this.layoutControlGroup2.ExpandButtonVisible = true;
            this.layoutControlGroup2.Items.AddRange(new LayoutControlItem[] {
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.splitterItem1});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 26);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(500, 184);
            this.layoutControlGroup2.Text = "CSE";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.grdNseBuy;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(250, 159);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.grdNseSell;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(255, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(239, 159);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.CustomizationFormText = "splitterItem1";
            this.splitterItem1.Location = new System.Drawing.Point(250, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(5, 159);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "DSE";
            this.layoutControlGroup3.ExpandButtonVisible = true;
            this.layoutControlGroup3.Items.AddRange(new LayoutControlItem[] {
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.splitterItem2});
            this.layoutControlGroup3.Location = new System.Drawing.Point(505, 26);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(512, 184);
            this.layoutControlGroup3.Text = "DSE";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.grdBseBuy;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(259, 159);
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.grdBseSell;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(264, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(242, 159);
            this.layoutControlItem7.Text = "layoutControlItem7";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // splitterItem2
            // 
            this.splitterItem2.AllowHotTrack = true;
            this.splitterItem2.CustomizationFormText = "splitterItem2";
            this.splitterItem2.Location = new System.Drawing.Point(259, 0);
            this.splitterItem2.Name = "splitterItem2";
            this.splitterItem2.Size = new System.Drawing.Size(5, 159);
            // 
            // lciNseDepthDetails
            // 
            this.lciNseDepthDetails.CustomizationFormText = "layoutControlGroup4";
            this.lciNseDepthDetails.ExpandButtonVisible = true;
            this.lciNseDepthDetails.Items.AddRange(new LayoutControlItem[] {
            this.layoutControlItem8});
            this.lciNseDepthDetails.Location = new System.Drawing.Point(0, 215);
            this.lciNseDepthDetails.Name = "lciNseDepthDetails";
            this.lciNseDepthDetails.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lciNseDepthDetails.Size = new System.Drawing.Size(500, 185);
            this.lciNseDepthDetails.Text = "Details";
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.NSEDepthDetails;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(494, 160);
            this.layoutControlItem8.Text = "layoutControlItem8";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextToControlDistance = 0;
            this.layoutControlItem8.TextVisible = false;
            // 
            // lciBseDepthDetails
            // 
            this.lciBseDepthDetails.CustomizationFormText = "layoutControlGroup5";
            this.lciBseDepthDetails.ExpandButtonVisible = true;
            this.lciBseDepthDetails.Items.AddRange(new LayoutControlItem[] {
            this.layoutControlItem9});
            this.lciBseDepthDetails.Location = new System.Drawing.Point(505, 215);
            this.lciBseDepthDetails.Name = "lciBseDepthDetails";
            this.lciBseDepthDetails.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lciBseDepthDetails.Size = new System.Drawing.Size(512, 185);
            this.lciBseDepthDetails.Text = "Details";
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.BSEDepthDetails;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(506, 160);
            this.layoutControlItem9.Text = "layoutControlItem9";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextToControlDistance = 0;
            this.layoutControlItem9.TextVisible = false;
            // 
            // splitterItem3
            // 
            this.splitterItem3.AllowHotTrack = true;
            this.splitterItem3.CustomizationFormText = "splitterItem3";
            this.splitterItem3.Location = new System.Drawing.Point(500, 26);
            this.splitterItem3.Name = "splitterItem3";
            this.splitterItem3.Size = new System.Drawing.Size(5, 374);
            // 
            // splitterItem4
            // 
            this.splitterItem4.AllowHotTrack = true;
            this.splitterItem4.CustomizationFormText = "splitterItem4";
            this.splitterItem4.Location = new System.Drawing.Point(0, 210);
            this.splitterItem4.Name = "splitterItem4";
            this.splitterItem4.Size = new System.Drawing.Size(500, 5);
            // 
            // splitterItem5
            // 
            this.splitterItem5.AllowHotTrack = true;
            this.splitterItem5.CustomizationFormText = "splitterItem5";
            this.splitterItem5.Location = new System.Drawing.Point(505, 210);
            this.splitterItem5.Name = "splitterItem5";
            this.splitterItem5.Size = new System.Drawing.Size(512, 5);
            // 
            // NseBseMarketDepth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "NseBseMarketDepth";
            this.Size = new System.Drawing.Size(1017, 400);
            this.Load += new EventHandler(this.CseDseMarketDepth_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdBseSell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdBseBuy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdNseSell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdNseBuy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScriptSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScriptSearchView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNseDepthDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBseDepthDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem5)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
