/*
 * Shows market news in a grid, with a read-only memo for the selected item's text, and builds news
 * requests from start and end dates, a cut-off time, a Market or participant type and an optional
 * linked symbol. The full constructor runs InitControl, which creates the controls and wires
 * events, and then ProcessResources, which applies stored grid settings and fonts. Only a menu
 * item named MNU_MARKETNEWS binds the passed list to the grid. Refresh fills a request object,
 * clears the bound list and hands both to the ProcessCompleted handler, so results arrive in the
 * list the grid already shows. Selecting a row publishes its news item through the shared
 * CacheManager, and layout edits raise flags that SaveGridLayout and ResetData act on.
 */
#region Using Directives
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

using FenbeNor.Utilities;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using MarketDetails = FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;

using System.IO;

using Dapfor.Net.Ui;

#endregion

namespace FenbeNor.BaseUI.Query
{
    public class MarketNews : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        private System.ComponentModel.IContainer components;
        private TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.TxLookUpEdit LookUpType;
        private FenbeNor.BaseControls.Controls.TxDatePicker dTEndDate;
        private FenbeNor.BaseControls.Controls.CommandButton cmdRefresh;
        private FenbeNor.BaseControls.Controls.TxDatePicker dtStartDate;
        private FenbeNor.BaseControls.Controls.TxTimePicker dTTimePicker;
        private FenbeNor.BaseControls.Controls.TxGrid GridMktNews;
        private FenbeNor.BaseControls.Controls.TxMemoEdit edtMktNews;
        private DevExpress.XtraLayout.LayoutControlItem item0;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private FenbeNor.BaseControls.Controls.CommandButton btnPrint;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private FenbeNor.BaseControls.Controls.TxLinkControl cmbLinkColor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private FenbeNor.BaseControls.Controls.CommandButton btnExport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        /// <summary>
        /// Last request built by Refresh, or the object passed to the constructor for
        /// MNU_MARKETNEWS; it is what gets sent through ProcessCompleted.
        /// </summary>
        private BaseObject m_RequestObj;
        /// <summary>
        /// Sent as the integer progress value of ProgressChangedEventArgs on Refresh; the
        /// constructor sets it to BookType.News only in the MNU_MARKETNEWS branch.
        /// </summary>
        private BookType m_BookType;
        /// <summary>
        /// Name of the menu item that opened this view, copied into each outgoing request's
        /// RequestType.
        /// </summary>
        private string m_sRequestType;


        #region protected Variables
        /// <summary>
        /// CacheManager.DisposeAllChilds runs first and on every call, including when disposing is
        /// false; only the designer container is limited to the disposing path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {            
            CacheManager.CacheManager.DisposeAllChilds(this);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer generated code

        /// <summary>
        /// Lays out the grid across the top 224 pixels, the memo in a 50-pixel band below it, and a
        /// bottom row of start date, end date, time, type, Refresh, export and print. The link
        /// colour combo and item0 sit in HiddenItems rather than in the root group.
        /// </summary>
        private void InitializeComponent()
        {

            this.components = new System.ComponentModel.Container();

            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.btnExport = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmbLinkColor = new FenbeNor.BaseControls.Controls.TxLinkControl();
            this.btnPrint = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.GridMktNews = new FenbeNor.BaseControls.Controls.TxGrid();
            this.dTTimePicker = new FenbeNor.BaseControls.Controls.TxTimePicker();
            this.LookUpType = new FenbeNor.BaseControls.Controls.TxLookUpEdit(this.components);
            this.edtMktNews = new FenbeNor.BaseControls.Controls.TxMemoEdit();
            this.cmdRefresh = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.dtStartDate = new FenbeNor.BaseControls.Controls.TxDatePicker();
            this.dTEndDate = new FenbeNor.BaseControls.Controls.TxDatePicker();

            this.item0 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLinkColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridMktNews)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dTTimePicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LookUpType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMktNews.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dTEndDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dTEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.item0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            this.SuspendLayout();

            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.btnExport);
            this.txLayoutControl1.Controls.Add(this.cmbLinkColor);
            this.txLayoutControl1.Controls.Add(this.btnPrint);
            this.txLayoutControl1.Controls.Add(this.GridMktNews);
            this.txLayoutControl1.Controls.Add(this.dTTimePicker);
            this.txLayoutControl1.Controls.Add(this.LookUpType);
            this.txLayoutControl1.Controls.Add(this.edtMktNews);
            this.txLayoutControl1.Controls.Add(this.cmdRefresh);
            this.txLayoutControl1.Controls.Add(this.dtStartDate);
            this.txLayoutControl1.Controls.Add(this.dTEndDate);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.item0,
            this.layoutControlItem4});
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(335, 216, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(810, 300);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // btnExport
            // 
            this.btnExport.Image = FenbeNor.BaseUI.Properties.Resources.export;
            this.btnExport.Location = new System.Drawing.Point(752, 276);
            this.btnExport.MaximumSize = new System.Drawing.Size(20, 20);
            this.btnExport.MinimumSize = new System.Drawing.Size(25, 20);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(25, 20);
            this.btnExport.StyleController = this.txLayoutControl1;
            this.btnExport.TabIndex = 5;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // cmbLinkColor
            // 
            this.cmbLinkColor.EditValue = System.Drawing.Color.Empty;
            this.cmbLinkColor.Location = new System.Drawing.Point(2, 276);
            this.cmbLinkColor.Name = "cmbLinkColor";
            this.cmbLinkColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbLinkColor.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            this.cmbLinkColor.Properties.ShowColorDialog = false;
            this.cmbLinkColor.Properties.ShowCustomColors = false;
            this.cmbLinkColor.Properties.ShowSystemColors = false;
            this.cmbLinkColor.Size = new System.Drawing.Size(50, 20);
            this.cmbLinkColor.StyleController = this.txLayoutControl1;
            this.cmbLinkColor.TabIndex = 28;
            this.cmbLinkColor.TabStop = false;
            // 
            // btnPrint
            // 
            this.btnPrint.Image = FenbeNor.BaseUI.Properties.Resources.print;
            this.btnPrint.Location = new System.Drawing.Point(782, 276);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(26, 22);
            this.btnPrint.StyleController = this.txLayoutControl1;
            this.btnPrint.TabIndex = 6;
            this.btnPrint.ToolTip = "Print Market News";
            this.btnPrint.ToolTipTitle = "Print Market News";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // GridMktNews
            // 
            this.GridMktNews.Appearance.HorizontalLines = true;
            this.GridMktNews.Appearance.VerticalLines = true;
            this.GridMktNews.AutoAdjustRowHeight = true;
            this.GridMktNews.DataConnection.AllowNew = false;
            this.GridMktNews.EnableBaloonToolTip = true;
            this.GridMktNews.EnableLayoutChangeNotification = false;
            this.GridMktNews.EnableOneTimeSort = false;
            this.GridMktNews.EnablePattrenNotification = false;
            this.GridMktNews.EnableToolTip = false;
            this.GridMktNews.ExportFieldDelimiter = ",";
            this.GridMktNews.ExportFieldWrapper = "\"";
            this.GridMktNews.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Row;
            this.GridMktNews.HeaderAutoStrech = false;
            this.GridMktNews.HideHeaderMenu = false;
            this.GridMktNews.HideScroolBars = false;
            this.GridMktNews.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.ShowLinkedToAscendants;
            this.GridMktNews.HighlighMode = NotifyMode.Off;
            this.GridMktNews.Highlighting.Enabled = false;
            this.GridMktNews.Highlighting.Fading = false;
            this.GridMktNews.LayoutChanged = false;
            this.GridMktNews.LayoutChangeWarningCaptionResID = null;
            this.GridMktNews.LayoutChangeWarningResID = null;
            this.GridMktNews.LayoutFilePath = null;
            this.GridMktNews.Location = new System.Drawing.Point(2, 2);
            this.GridMktNews.MatchType = FenbeNor.ObjectFactory.SearchMatchType.CaseInsensitive;
            this.GridMktNews.Name = "GridMktNews";
            this.GridMktNews.NotifyRowChange = false;
            this.GridMktNews.RegularExpression = null;
            this.GridMktNews.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.GridMktNews.SearchField = null;
            this.GridMktNews.ShowNegative = true;
            this.GridMktNews.ShowZeroValue = false;
            this.GridMktNews.Size = new System.Drawing.Size(806, 220);
            this.GridMktNews.TabIndex = 7;
            this.GridMktNews.TabStop = false;
            this.GridMktNews.Text = "txGrid1";
            this.GridMktNews.TreatTabAsNextRowNavigation = false;
            // 
            // dTTimePicker
            // 
            this.dTTimePicker.EditValue = new System.DateTime(2012, 11, 26, 0, 0, 0, 0);
            this.dTTimePicker.EnableAutoFocus = true;
            this.dTTimePicker.Location = new System.Drawing.Point(426, 276);
            this.dTTimePicker.Name = "dTTimePicker";
            this.dTTimePicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dTTimePicker.Size = new System.Drawing.Size(106, 20);
            this.dTTimePicker.StyleController = this.txLayoutControl1;
            this.dTTimePicker.TabIndex = 2;
            // 
            // LookUpType
            // 
            this.LookUpType.AllowNew = false;
            this.LookUpType.EnableAutoFocus = true;
            this.LookUpType.Location = new System.Drawing.Point(568, 276);
            this.LookUpType.Name = "LookUpType";
            this.LookUpType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.LookUpType.Properties.NullText = "";
            this.LookUpType.Size = new System.Drawing.Size(98, 20);
            this.LookUpType.StyleController = this.txLayoutControl1;
            this.LookUpType.TabIndex = 3;
            // 
            // edtMktNews
            // 
            this.edtMktNews.EditValue = "";
            this.edtMktNews.EnableAutoFocus = false;
            this.edtMktNews.Location = new System.Drawing.Point(2, 226);
            this.edtMktNews.Name = "edtMktNews";
            this.edtMktNews.Size = new System.Drawing.Size(806, 46);
            this.edtMktNews.StyleController = this.txLayoutControl1;
            this.edtMktNews.TabIndex = 6;
            // 
            // cmdRefresh
            // 
            this.cmdRefresh.Location = new System.Drawing.Point(672, 276);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Size = new System.Drawing.Size(76, 22);
            this.cmdRefresh.StyleController = this.txLayoutControl1;
            this.cmdRefresh.TabIndex = 4;
            this.cmdRefresh.Text = "Refresh";
            this.cmdRefresh.Click += new System.EventHandler(this.cmdRefresh_Click);
            // 
            // dtStartDate
            // 
            this.dtStartDate.EditValue = null;
            this.dtStartDate.EnableAutoFocus = true;
            this.dtStartDate.Location = new System.Drawing.Point(58, 276);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dtStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtStartDate.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dtStartDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtStartDate.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dtStartDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtStartDate.Size = new System.Drawing.Size(136, 20);
            this.dtStartDate.StyleController = this.txLayoutControl1;
            this.dtStartDate.TabIndex = 0;
            // 
            // dTEndDate
            // 
            this.dTEndDate.EditValue = null;
            this.dTEndDate.EnableAutoFocus = true;
            this.dTEndDate.Location = new System.Drawing.Point(250, 276);
            this.dTEndDate.Name = "dTEndDate";
            this.dTEndDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dTEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dTEndDate.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dTEndDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dTEndDate.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dTEndDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dTEndDate.Size = new System.Drawing.Size(142, 20);
            this.dTEndDate.StyleController = this.txLayoutControl1;
            this.dTEndDate.TabIndex = 1;
            // 
            // item0
            // 
            this.item0.CustomizationFormText = "item0";
            this.item0.Location = new System.Drawing.Point(589, 274);
            this.item0.MinSize = new System.Drawing.Size(1, 1);
            this.item0.Name = "item0";
            this.item0.Size = new System.Drawing.Size(117, 26);
            this.item0.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.item0.Text = "item0";
            this.item0.TextSize = new System.Drawing.Size(0, 0);
            this.item0.TextToControlDistance = 0;
            this.item0.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.cmbLinkColor;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 274);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(54, 26);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem7,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem9,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem6});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(810, 300);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.dtStartDate;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 274);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 2, 2);
            this.layoutControlItem5.Size = new System.Drawing.Size(198, 26);
            this.layoutControlItem5.Text = "Start Date";
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(50, 13);
            this.layoutControlItem5.TextToControlDistance = 4;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.dTEndDate;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(198, 274);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 2, 2);
            this.layoutControlItem7.Size = new System.Drawing.Size(198, 26);
            this.layoutControlItem7.Text = "End Date";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(44, 13);
            this.layoutControlItem7.TextToControlDistance = 4;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.LookUpType;
            this.layoutControlItem11.CustomizationFormText = "layoutControlItem11";
            this.layoutControlItem11.Location = new System.Drawing.Point(536, 274);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 2, 2);
            this.layoutControlItem11.Size = new System.Drawing.Size(134, 26);
            this.layoutControlItem11.Text = "Type";
            this.layoutControlItem11.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(24, 13);
            this.layoutControlItem11.TextToControlDistance = 4;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.cmdRefresh;
            this.layoutControlItem12.CustomizationFormText = "layoutControlItem12";
            this.layoutControlItem12.Location = new System.Drawing.Point(670, 274);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(80, 26);
            this.layoutControlItem12.Text = "layoutControlItem12";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextToControlDistance = 0;
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.dTTimePicker;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(396, 274);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 2, 2);
            this.layoutControlItem9.Size = new System.Drawing.Size(140, 26);
            this.layoutControlItem9.Text = "Time";
            this.layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(22, 13);
            this.layoutControlItem9.TextToControlDistance = 4;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.edtMktNews;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 224);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(810, 50);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.GridMktNews;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(810, 224);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.btnPrint;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(780, 274);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.btnExport;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(750, 274);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // MarketNews
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "MarketNews";
            this.Size = new System.Drawing.Size(810, 300);
            
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbLinkColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridMktNews)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dTTimePicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LookUpType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMktNews.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dTEndDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dTEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.item0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        /// <summary>
        /// Set to null in ProcessResources' finally block; the settings it applies come from a
        /// local lookup instead.
        /// </summary>
        GridSettingsMaster m_GridSettingMaster = new GridSettingsMaster();
        /// <summary>
        /// Holds the two choices of the type lookup, "Market" and the trimmed participant ID;
        /// Refresh treats any value other than "Market" as the participant choice.
        /// </summary>
        BindingList<string> ObjNewsTypeBind = new BindingList<string>();
        /// <summary>
        /// Bound to the grid. The constructor swaps in the caller's list, and Refresh clears this
        /// same instance before handing it to the request, so the grid keeps showing whatever the
        /// handler adds.
        /// </summary>
        BindingList<BaseObject> m_MarketNewsBind = new BindingList<BaseObject>();

        /// <summary>
        /// Event to indicate ProgressChange
        /// </summary>
        public event System.ComponentModel.ProgressChangedEventHandler ProcessCompleted;

        public event OperationCompeled OperationCompleted;

        /// <summary>
        /// Layoutcontrol
        /// </summary>
        public TxLayoutControl Layoutcontrol
        {
            get
            {
                return txLayoutControl1;
            }
            set
            {
                txLayoutControl1 = value;
            }
        }

        /// <summary>
        /// DTTimePicker
        /// </summary>
        public TxTimePicker DTTimePicker
        {
            get
            {
                return dTTimePicker;
            }
            set
            {
                dTTimePicker = value;
            }
        }
        /// <summary>
        /// Request Type
        /// </summary>
        public string RequestType
        {
            // Changing this affects only the next Refresh, which copies it into the request's
            // RequestType.
            get
            {
                return m_sRequestType;
            }
            set
            {
                m_sRequestType = value;
            }
        }
        /// <summary>
        /// Stays empty until ApplySyncLinkFilter stores a linked instrument's symbol. While a link
        /// is chosen, Refresh sends this symbol instead of "ALL".
        /// </summary>
        string strLinkedUniqueSymbol = string.Empty;
        /// <summary>
        /// Request object type
        /// </summary>
        public BookType RequestObjectType
        {
            get
            {
                return m_BookType;
            }
            set
            {
                m_BookType = value;
            }
        }

        #region Construtors
        /// <summary>
        /// Only builds the controls: unlike the other constructor, it wires no events, fills no
        /// type list and applies no grid settings.
        /// </summary>
        public MarketNews()
        {
            InitializeComponent();                        
        }
        /// <summary>
        /// constructor to initialize mkt news data
        /// </summary>
        /// <param name="DataSource"></param>
        /// <param name="RequestObject"></param>
        /// <param name="e"></param>
        public MarketNews(BindingList<BaseObject> DataSource, BaseObject RequestObject, ItemClickEventArgs e)
        {
            // Reads e.Item before anything else, so a null e or e.Item throws before any control
            // exists.
            m_sRequestType = e.Item.Name;

            // InitControl must run before ProcessResources because it calls InitializeComponent,
            // which creates the grid that ProcessResources configures.
            this.InitControl();

            this.ProcessResources();

            // For any other item name the grid keeps no data source and RequestObjectType keeps
            // its default value.
            if (e.Item.Name == "MNU_MARKETNEWS")
            {
                m_RequestObj = RequestObject;
                m_MarketNewsBind = DataSource;
                GridMktNews.DataSource = m_MarketNewsBind;
                RequestObjectType = BookType.News;
                // Fixes the first header's stretch mode and stops users from configuring it, after
                // ProcessResources has already restored any saved layout.
                GridMktNews.Headers[0].StretchMode = (Dapfor.Net.Ui.ColumnStretchMode.Single);
                GridMktNews.Headers[0].Configurable = false;
            }
        }
        #endregion

        /// <summary>
        /// Every handler except RowAdded and RowUpdated is removed before it is added, so calling
        /// this more than once still leaves one subscription each. Any exception is logged, and
        /// setup stops at the failing step.
        /// </summary>
        private void InitControl()
        {
            try
            {
                InitializeComponent();

                GridMktNews.Click -= new EventHandler(MKTNews_Click);
                GridMktNews.Click += new EventHandler(MKTNews_Click);

                GridMktNews.KeyDown -= new System.Windows.Forms.KeyEventHandler(MKTNews_Down);
                GridMktNews.KeyDown += new System.Windows.Forms.KeyEventHandler(MKTNews_Down);

                GridMktNews.SelectionChanged -= new EventHandler<GridRowEventArgs>(MKTNews_SelectionChanged);
                GridMktNews.SelectionChanged += new EventHandler<GridRowEventArgs>(MKTNews_SelectionChanged);

                ObjNewsTypeBind.Add("Market");
                // The second choice is the current user's participant ID; a null UserContext or
                // ParticipantID throws here and is caught by the handler below.
                ObjNewsTypeBind.Add(CacheManager.CacheManager.UserContext.ParticipantID.Trim());

                //Fill the ComboList With News Type
                LookUpType.Properties.ShowFooter = false;
                // Hiding header and footer and limiting the popup to two rows fits the list's
                // fixed two entries.
                LookUpType.Properties.ShowHeader = false;
                LookUpType.Properties.DataSource = ObjNewsTypeBind;
                LookUpType.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
                LookUpType.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
                LookUpType.Properties.PopupWidth = 0;
                LookUpType.Properties.DropDownRows = 2;
                // Preselects "Market", so a Refresh without user input requests market routing.
                LookUpType.EditValue = ObjNewsTypeBind[0];

                // Both dates default to the current moment; Refresh keeps only their yyyyMMdd
                // part.
                dtStartDate.EditValue = System.DateTime.Now;
                dTEndDate.EditValue = System.DateTime.Now;

                //By default Time Picker value 
                dTTimePicker.EditValue = new System.DateTime(1, 1, 1, 0, 0, 0);
                // Refresh splits this control's text on ':' and needs exactly the three HH, mm and
                // ss parts this mask produces.
                dTTimePicker.Properties.EditMask = "HH:mm:ss";
                // Opens the shared gate that cmdRefresh_Click checks, so the first Refresh after
                // this view is built can send a request.
                CacheManager.CacheManager.SuccessDownload = true;
                // The memo only mirrors the selected news item's text, set by
                // UpdateSelectOrderObject.
                edtMktNews.Properties.ReadOnly = true;

                GridMktNews.PrintPage -= new EventHandler<Dapfor.Net.Ui.PrintGridPageEventArgs>(GridMktNews_PrintPage);
                GridMktNews.PrintPage += new EventHandler<Dapfor.Net.Ui.PrintGridPageEventArgs>(GridMktNews_PrintPage);

                cmbLinkColor.ToolTip = "Script Synchronize Link";
                cmbLinkColor.EditValueChanged -= new EventHandler(cmbLinkColor_EditValueChanged);
                cmbLinkColor.EditValueChanged += new EventHandler(cmbLinkColor_EditValueChanged);

                // Subscribed with += only, unlike the surrounding handlers, so a second
                // InitControl call would adjust each row twice.
                GridMktNews.RowAdded += new EventHandler<GridRowEventArgs>(GridMktNews_RowAdded);
                GridMktNews.RowUpdated += new EventHandler<GridRowUpdateEventArgs>(GridMktNews_RowUpdated);

                // An image from the shared resource cache replaces the designer image only when
                // one named "Export" exists.
                Image imgExport = CacheManager.CacheManager.GridImageResource.GetImage("Export");
                if (imgExport != null)
                {
                    btnExport.Image = imgExport;
                }
                btnExport.ShowToolTips = true;
                btnExport.ToolTip = "Export";
                btnExport.Text = string.Empty;
                btnPrint.ShowToolTips = true;
                btnPrint.ToolTip = "Print";
                btnPrint.Text = string.Empty;
                // The subscription is on a static event, so this control receives every server
                // topic; the handler reacts only to one of them.
                CacheManager.CacheManager.ServerDataRecived -= new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
                CacheManager.CacheManager.ServerDataRecived += new ServerDataRecivedCompleted(CacheManager_ServerDataRecived);

                GridMktNews.AppearanceChanged -= new EventHandler<EventArgs>(GridMktNews_AppearanceChanged);
                GridMktNews.AppearanceChanged += new EventHandler<EventArgs>(GridMktNews_AppearanceChanged);

                // Each column change below sets CacheManager.IsWorkSpaceChanged, a flag shared
                // with the rest of the application rather than kept on this control.
                this.GridMktNews.ColumnAdded -= new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(this.GridMktNews_ColumnAdded);
                this.GridMktNews.ColumnAdded += new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(this.GridMktNews_ColumnAdded);
                this.GridMktNews.ColumnAppearanceChanged -= new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(this.GridMktNews_ColumnAppearanceChanged);
                this.GridMktNews.ColumnAppearanceChanged += new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(this.GridMktNews_ColumnAppearanceChanged);
                this.GridMktNews.ColumnMoved -= new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(this.GridMktNews_ColumnMoved);
                this.GridMktNews.ColumnMoved += new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(this.GridMktNews_ColumnMoved);
                this.GridMktNews.ColumnRemoved -= new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(this.GridMktNews_ColumnRemoved);
                this.GridMktNews.ColumnRemoved += new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(this.GridMktNews_ColumnRemoved);
                this.GridMktNews.ColumnVisibilityChanged -= new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(this.GridMktNews_ColumnVisibilityChanged);
                this.GridMktNews.ColumnVisibilityChanged += new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(this.GridMktNews_ColumnVisibilityChanged);
                this.GridMktNews.ColumnWidthChanged -= new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(this.GridMktNews_ColumnWidthChanged);
                this.GridMktNews.ColumnWidthChanged += new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(this.GridMktNews_ColumnWidthChanged);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Marks the shared workspace as changed; it does not touch GridMktNews.LayoutChanged,
        /// which SaveGridLayout checks.
        /// </summary>
        private void GridMktNews_ColumnWidthChanged(object sender, Dapfor.Net.Ui.GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }
        private void GridMktNews_ColumnVisibilityChanged(object sender, Dapfor.Net.Ui.GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }
        private void GridMktNews_ColumnRemoved(object sender, Dapfor.Net.Ui.GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }
        private void GridMktNews_ColumnMoved(object sender, Dapfor.Net.Ui.GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }
        private void GridMktNews_ColumnAppearanceChanged(object sender, Dapfor.Net.Ui.GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }
        private void GridMktNews_ColumnAdded(object sender, Dapfor.Net.Ui.GridColumnEventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }
        private void GridMktNews_AppearanceChanged(object sender, EventArgs e)
        {
            CacheManager.CacheManager.IsWorkSpaceChanged = true;
        }
        /// <summary>
        /// Equalises row heights after data for the matching topic arrives. For example, rows of
        /// height 20, 34 and 28 all end at 34. The first loop finds the tallest row; the second
        /// re-adjusts each row, forces it to that height and adjusts it again only if it is on
        /// screen.
        /// </summary>
        void CacheManager_ServerDataRecived(object Data = null, string Topic = null, string UID = null)
        {
            try
            {
                // Server data can arrive after the control is gone, so the disposal check guards
                // against touching a disposed grid.
                if (Topic == "GMSGDLRP" && GridMktNews != null && !GridMktNews.IsDisposed)
                {
                    // Column widths are refit before row heights are measured, because wrapped
                    // text height depends on column width.
                    GridMktNews.Headers[0].AdjustColumns(true, false);
                    if (GridMktNews.Rows != null && GridMktNews.Rows.Count > 0)
                    {
                        int RowHeight = 0;
                        foreach (Dapfor.Net.Ui.Row systemrow in GridMktNews.Rows)
                        {
                            RowHeight = systemrow.Height > RowHeight ? systemrow.Height : RowHeight;
                        }
                        foreach (Dapfor.Net.Ui.Row systemrow in GridMktNews.Rows)
                        {
                            systemrow.Adjust();
                            systemrow.Height = RowHeight;
                            if (systemrow.IsInVisibleBounds)
                            {
                                systemrow.Adjust();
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

        /// <summary>
        /// Changing the link colour drops any symbol filter and shows all rows again;
        /// strLinkedUniqueSymbol is not reset.
        /// </summary>
        void cmbLinkColor_EditValueChanged(object sender, EventArgs e)
        {
            GridMktNews.Filter = null;
            GridMktNews.FilterRefresh();
        }

        /// <summary>
        /// Function which allws Date Selection
        /// </summary>
        /// <param name="_enable">boolean condition</param>
        public void EnableDateSelection(bool _enable)
        {
            dtStartDate.Enabled = _enable;
            dTEndDate.Enabled = _enable;
        }

        /// <summary>
        /// Function which allws Time Selection
        /// </summary>
        /// <param name="_enable">boolean condition</param>
        public void EnableTimeSelection(bool _enable)
        {
            dTTimePicker.Enabled = _enable;
        }

        /// <summary>
        /// Sizes each new row to its content as it arrives; CacheManager_ServerDataRecived later
        /// equalises heights across rows.
        /// </summary>
        void GridMktNews_RowAdded(object sender, Dapfor.Net.Ui.GridRowEventArgs e)
        {
            e.Row.Adjust();
        }

        /// <summary>
        /// Only updates to the Subject or Message field refit their column; changes to other fields
        /// are ignored.
        /// </summary>
        void GridMktNews_RowUpdated(object sender, Dapfor.Net.Ui.GridRowUpdateEventArgs e)
        {
            if (e.DataField != null && e.DataField.Id != null)
                if (e.DataField.Id == "Subject")
                {
                    GridMktNews.Headers[0]["Subject"].Adjust(true, true);
                }
                else if (e.DataField.Id == "Message")
                {
                    GridMktNews.Headers[0]["Message"].Adjust(true, true);
                }
        }

        /// <summary>
        /// Uses only the first selected row. ProcessResources turns off multiple selection, so
        /// there is at most one.
        /// </summary>
        void MKTNews_Click(object sender, EventArgs e)
        {
            List<Dapfor.Net.Ui.Row> _row = new List<Dapfor.Net.Ui.Row>(GridMktNews.Selection);
            if (_row.Count > 0)
            {
                UpdateSelectOrderObject(_row[0]);
            }
            _row = null;
        }

        /// <summary>
        /// Mirrors MKTNews_Click for key presses: the current selection, not the key, decides what
        /// is shown.
        /// </summary>
        void MKTNews_Down(object sender, EventArgs e)
        {
            List<Dapfor.Net.Ui.Row> _row = new List<Dapfor.Net.Ui.Row>(GridMktNews.Selection);
            if (_row.Count > 0)
            {
                UpdateSelectOrderObject(_row[0]);
            }
            _row = null;
        }

        void MKTNews_SelectionChanged(object sender, GridRowEventArgs e)
        {
            UpdateSelectOrderObject(e.Row);
        }

        /// <summary>
        /// Last row handed to UpdateSelectOrderObject, which may be null.
        /// </summary>
        Dapfor.Net.Ui.Row Objselecteditem;

        /// <summary>
        /// Publishes the row's data object as the application-wide selected news item and shows its
        /// Message in the memo, or its Subject when Message is null. A null row keeps the previous
        /// shared item and shows it again. A data object of any type other than NewsInfo makes the
        /// cast throw InvalidCastException.
        /// </summary>
        private void UpdateSelectOrderObject(Dapfor.Net.Ui.Row item)
        {
            Objselecteditem = item;
            if (Objselecteditem != null)
            {
                CacheManager.CacheManager.MarketNewsSelectedItem = (MarketDetails.NewsInfo)Objselecteditem.DataObject;
            }

            if (CacheManager.CacheManager.MarketNewsSelectedItem.Message != null)
            {
                edtMktNews.Text = CacheManager.CacheManager.MarketNewsSelectedItem.Message;
            }
            else
            {
                edtMktNews.Text = CacheManager.CacheManager.MarketNewsSelectedItem.Subject;
            }
        }

        /// <summary>
        /// Any exception here is caught without logging, so the settings that were applied before
        /// the failure stay in place and the remaining steps are skipped.
        /// </summary>
        private void ProcessResources()
        {
            try
            {
                GridSettingsMaster gridMaster = CacheManager.CacheManager.GetGridSettings("MarketNews");
                // The layout file under the application folder is restored before the shared
                // settings, so the settings that follow override matching parts of that layout.
                if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\MarketNews.xml"))
                {
                    GridMktNews.RestoreLayout(Application.StartupPath + "\\CFG\\Layout\\MarketNews.xml", null);
                }
                GridMktNews.PattrenHighlightSettings = gridMaster.PattrenSettings;
                GridMktNews.GridSettings = gridMaster.GridHeaderSettings;
                GridMktNews.ColumnSettings = gridMaster.ColumnSettings;

                GridMktNews.LayoutChanged = gridMaster.LayoutChangeWarning;
                GridMktNews.LayoutFilePath = gridMaster.LayoutFileName;
                GridMktNews.LayoutChangeWarningCaptionResID = gridMaster.WarningMsgCaptionResID;
                GridMktNews.LayoutChangeWarningResID = gridMaster.WarningMsgResID;

                GridMktNews.ToolTipFieldList = gridMaster.TooltipFields;
                GridMktNews.EnableToolTip = gridMaster.EnableToolTip;
                GridMktNews.EnableBaloonToolTip = gridMaster.EnableBaloonToolTip;
                GridMktNews.SearchField = gridMaster.SearchField;
                GridMktNews.SearchType = gridMaster.SearchType;
                GridMktNews.MatchType = gridMaster.MatchType;

                GridMktNews.Selection.MultipleEnabled = false;

                // Application-wide fonts are used only when both the row font and the header font
                // are set; otherwise both fonts come from the grid settings.
                if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null && CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
                {
                    foreach (Dapfor.Net.Ui.Header systemheader in
                            GridMktNews.Headers)
                    {
                        systemheader.Appearance.RowFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                        systemheader.Appearance.ColumnCaptionFont = CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                    }
                }
                else
                {
                    foreach (Dapfor.Net.Ui.Header systemheader in
                            GridMktNews.Headers)
                    {
                        systemheader.Appearance.RowFont = gridMaster.GridFont;
                        systemheader.Appearance.ColumnCaptionFont = gridMaster.GridHeaderFont;
                    }
                }

                GridMktNews.Selection.Color = gridMaster.HighlightColor;

                GridMktNews.ShowNegative = gridMaster.ShowNegative;
                GridMktNews.HeaderAutoStrech = gridMaster.HeaderAutoStrech;
                // Header settings are pushed to the grid before the Subject and Message columns
                // are looked up, so the wrapping set below applies to the updated columns.
                GridMktNews.UpdateHeaderSettings();
                // Subject and Message wrap their text and are fitted; either column is skipped if
                // the current layout lacks it.
                Dapfor.Net.Ui.Column headerColumn = GridMktNews.Headers[0]["Subject"];
                if (headerColumn != null)
                {
                    headerColumn.Appearance.CellTextSettings.Wrapping = true;
                    headerColumn.Adjust(false, true);
                }
                headerColumn = GridMktNews.Headers[0]["Message"];
                if (headerColumn != null)
                {
                    headerColumn.Appearance.CellTextSettings.Wrapping = true;
                    headerColumn.Adjust(false, true);
                }
            }
            catch
            {
            }
            finally
            {
                m_GridSettingMaster = null;
            }
        }

        #region Event Handlers

        /// <summary>
        /// Refresh the contents of the grid
        /// </summary>        
        private void cmdRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Acts as a one-request gate: the flag is cleared here, so later clicks do nothing
                // until the flag is set true again.
                if (CacheManager.CacheManager.SuccessDownload == true)
                {
                    CacheManager.CacheManager.SuccessDownload = false;
                    MarketDetails.NewsInfo ObjNews = new MarketDetails.NewsInfo();
                    if (ObjNews != null)
                    {
                        ObjNews.ParticipantId = CacheManager.CacheManager.UserContext.ParticipantID;
                        // "Market" maps to routing type "1"; the participant choice, or anything
                        // else, maps to "5".
                        if (LookUpType.EditValue.ToString() == "Market")
                        {
                            ObjNews.RoutingType = "1";
                        }
                        else
                        {
                            ObjNews.RoutingType = "5";
                        }

                        // Each date's text is parsed back to a DateTime and reduced to yyyyMMdd
                        // before GetLongValue turns it into a number, so the time of day in the
                        // picker is dropped.
                        string striFromDate = (DateTime.Parse(dtStartDate.EditValue.ToString())).ToString("yyyyMMdd");
                        ObjNews.StartDate = CacheManager.CacheManager.GetLongValue(striFromDate);

                        string striToDate = (DateTime.Parse(dTEndDate.EditValue.ToString())).ToString("yyyyMMdd");
                        ObjNews.EndDate = CacheManager.CacheManager.GetLongValue(striToDate);

                        // For example, a time of 09:15:30 splits into "09", "15" and "30" and
                        // becomes "091530000", with three trailing zeros added in the milliseconds
                        // position. Text with fewer than two ':' separators throws
                        // IndexOutOfRangeException, which the handler below logs.
                        string[] strTotalTimeHour = dTTimePicker.Text.Split(':');

                        string strTime = strTotalTimeHour[0] + strTotalTimeHour[1] + strTotalTimeHour[2] + "000";
                        long tillTimer = CacheManager.CacheManager.GetLongValue(strTime);

                        ObjNews.EndTime = tillTimer;

                        // Publish date and time are zeroed so that only the date range and end
                        // time shape the request.
                        ObjNews.PublishDate = 0;
                        ObjNews.PublishTime = 0;

                        m_RequestObj = ObjNews;

                        // The linked symbol is sent only when a real link colour is chosen and
                        // ApplySyncLinkFilter has stored a symbol; otherwise "ALL" requests news
                        // for every symbol.
                        if (!string.IsNullOrEmpty(cmbLinkColor.Text) && cmbLinkColor.Text != "None" && !string.IsNullOrEmpty(strLinkedUniqueSymbol) && !string.IsNullOrWhiteSpace(strLinkedUniqueSymbol))
                        {
                            ObjNews.ExchangeSymbol = strLinkedUniqueSymbol;
                        }
                        else
                        {
                            ObjNews.ExchangeSymbol = "ALL";
                        }

                        // Without a subscriber no request leaves this control, yet the download
                        // gate stays closed from the earlier step.
                        if (ProcessCompleted != null)
                        {
                            UIManagerTransactions _stubObject = new UIManagerTransactions();
                            _stubObject.RequestObject = m_RequestObj;
                            // Clearing the bound list before handing it over empties the grid at
                            // once, so rows from the previous request are not mixed with new
                            // results.
                            m_MarketNewsBind.Clear();
                            _stubObject.DataBinding = m_MarketNewsBind;
                            _stubObject.RequestType = m_sRequestType;
                            // Each request gets a fresh unique ID from UtilitiesBase, so repeated
                            // refreshes are told apart.
                            _stubObject.UniqueRequestID = FenbeNor.Utilities.UtilitiesBase.GetUniqueNumber();
                            ProcessCompleted((object)_stubObject, new ProgressChangedEventArgs((int)RequestObjectType, new object()));
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Log4FenbeNor.LogError(exp.ToString());
            }
        }




        #endregion

        #region IPersistantWidget Members

        public string WorkspaceName { get; set; }

        /// <summary>
        /// Method which allows to store the user experience
        /// </summary>  
        public void SaveGridLayout()
        {
            try
            {
                // Without a workspace name there is no folder to save into, so nothing is written.
                if (WorkspaceName == null)
                {
                    return;
                }
                // Saves only after a layout change and then clears the flag, so an unchanged grid
                // is never rewritten. The file path is the workspace folder followed directly by
                // LayoutFilePath from the grid settings.
                if (GridMktNews.LayoutChanged)
                {
                    if (!Directory.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName)))
                    {
                        Directory.CreateDirectory(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName));
                    }

                    GridMktNews.SaveLayout(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + GridMktNews.LayoutFilePath);
                    GridMktNews.LayoutChanged = false;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Method which allows to restore the default layout of Market News
        /// </summary>        
        public void RestoreDefaultGridLayout()
        {
            try
            {
                if (WorkspaceName == null)
                {
                    return;
                }
                // Deleting the saved workspace layout means the next load falls back to
                // ProcessResources' startup layout and the shared settings.
                if (File.Exists(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + GridMktNews.LayoutFilePath))
                {
                    File.Delete(CacheManager.CacheManager.GetSaveWSLayoutPath(WorkspaceName) + GridMktNews.LayoutFilePath);
                }
                // Closes the hosting panel only when the grandparent's exact type is DockPanel;
                // subclasses of DockPanel fail the Equals check and stay open.
                if (this.Parent.Parent != null && this.Parent.Parent.GetType().Equals(typeof(DevExpress.XtraBars.Docking.DockPanel)))
                {
                    (this.Parent.Parent as DevExpress.XtraBars.Docking.DockPanel).Close();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Interface entry point that delegates to RestoreDefaultGridLayout.
        /// </summary>
        public void RestoreIDefaultGridLayout()
        {
            this.RestoreDefaultGridLayout();
        }

        /// <summary>
        /// Method which allows to store the user experience
        /// </summary>        
        public void SaveIGridLayout()
        {
            SaveGridLayout();
        }

        /// <summary>
        /// Whether the context menu needs to be shown or not
        /// </summary>
        public bool ShowGridLayoutContextMenu
        {
            // Always false, so no layout context menu is offered for this grid.
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Widget Class Name
        /// </summary>
        public string WidgetClassName
        {
            get
            {
                // Matches the menu item name the constructor checks before binding data.
                return "MNU_MARKETNEWS";
            }
        }

        /// <summary>
        /// Widget Class Unique Symbol
        /// </summary>
        public string WidgetClassUSymbol
        {
            get
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Clear data and reset
        /// </summary>
        public void ResetData()
        {
            // Prompts only when the layout has changed and change notification is on. Yes saves
            // through SaveGridLayout; No clears the flag, so the question is not asked again until
            // the next change.
            if (GridMktNews.LayoutChanged)
            {
                if (GridMktNews.EnableLayoutChangeNotification)
                {
                    string strHeaderText = "Market News";
                    string strDisplay = null;
                    //To get the Dock Panel Name
                    CacheManager.CacheManager.GetParentControlText(ref strHeaderText, this, typeof(DevExpress.XtraBars.Docking.DockPanel));

                    // Falls back to built-in English text when the language resource has no entry
                    // for the key.
                    strDisplay = CacheManager.CacheManager.LanguageResource.GetString("ALERTLAYOUTCHANGE");
                    if (strDisplay == null)
                        strDisplay = "Layout changed. Do you want to save the current layout";
                    if (CacheManager.CacheManager.CustomMessageBox.Show(null, strDisplay, strHeaderText, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        SaveGridLayout();
                    }
                    else
                        GridMktNews.LayoutChanged = false;
                }
            }
        }
        #endregion
        /// <summary>
        /// Set by btnPrint_Click before the preview opens, because GridMktNews_PrintPage reads it
        /// for every page header.
        /// </summary>
        string _printTitle;
        private void btnPrint_Click(object sender, EventArgs e)
        {
            _printTitle = "MARKET NEWS";
            try
            {
                // Prints landscape with the column header repeated on each page and no row
                // selector.
                GridMktNews.PrintSettings.PageSettings.Landscape = true;
                GridMktNews.PrintSettings.PrintHeader = true;
                GridMktNews.PrintSettings.RepeatHeader = true;
                GridMktNews.PrintSettings.PrintRowSelector = false;
                GridMktNews.PrintSettings.RepeatRowSelector = false;
                using (PrintPreviewDialog dialog = new PrintPreviewDialog())
                {
                    dialog.Document = GridMktNews.PrintDocument;
                    dialog.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Draws a title in the top margin and a footer in the bottom margin of each page. For
        /// example, with the page top at 0 and the margin top at 100, the header box is 100 high;
        /// Inflate(0, -10) trims 10 from top and bottom, and the title is bottom-aligned and
        /// centred in the remaining 80.
        /// </summary>
        void GridMktNews_PrintPage(object sender, Dapfor.Net.Ui.PrintGridPageEventArgs e)
        {
            Rectangle headerBounds = new Rectangle(e.MarginBounds.X, e.PageBounds.Y, e.MarginBounds.Width, e.MarginBounds.Y - e.PageBounds.Y);
            using (StringFormat format = new StringFormat())
            {
                headerBounds.Inflate(0, -10);
                format.LineAlignment = StringAlignment.Far;
                format.Alignment = StringAlignment.Center;

                // The title is the fixed print title followed by the grandparent control's text,
                // such as a dock panel caption, or by nothing when there is no grandparent.
                string title = (this.Parent.Parent != null ? this.Parent.Parent.Text : string.Empty);
                title = string.Format("{0} {1}", _printTitle, title);

                e.Graphics.DrawString(title, SystemFonts.MenuFont, SystemBrushes.GrayText, headerBounds, format);
            }

            // The footer box runs from the bottom margin to the page bottom. Its three lines give
            // the user code, the current time and the page number out of the total.
            Rectangle footerBounds = new Rectangle(e.MarginBounds.X, e.MarginBounds.Bottom, e.MarginBounds.Width, e.PageBounds.Bottom - e.MarginBounds.Bottom);
            using (StringFormat format = new StringFormat())
            {
                footerBounds.Inflate(0, -10);
                format.LineAlignment = StringAlignment.Near;
                format.Alignment = StringAlignment.Center;
                e.Graphics.DrawString(string.Format("Trader ID : {0}\nDateTime : {1}\nPage {2} of {3}", CacheManager.CacheManager.UserContext.UserCode, System.DateTime.Now.ToString(), e.PageNumber, e.PagesCount), SystemFonts.MenuFont, SystemBrushes.GrayText, footerBounds, format);
            }
        }

        /// <summary>
        /// Exports the grid to CSV under the chosen file name, passing the selected type text to
        /// ExportToCSV.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                string strFileName = null;
                string MarketExport = CacheManager.CacheManager.LanguageResource.GetString("ANNOUNCEMENTSEXPORT");
                // FileName is read without checking the dialog result; a cancelled dialog leaves
                // it empty, so nothing is exported.
                SaveFileDialog SFD = new SaveFileDialog();
                SFD.Title = MarketExport;
                SFD.Filter = "Text CSV (*.csv) | *.csv";
                SFD.FilterIndex = 0;
                SFD.ShowDialog(this);
                strFileName = SFD.FileName.ToString();
                if (!string.IsNullOrEmpty(strFileName))
                {
                    // Appends ".csv" only when the name has no ".csv" anywhere, in any case. For
                    // example, "news" becomes "news.csv", while "report.CSV" is kept as it is.
                    if (!strFileName.ToLower().Contains(".csv"))
                    {
                        strFileName = strFileName + ".csv";
                    }
                    GridMktNews.ExportToCSV(strFileName, true, true, LookUpType.Text);
                }
            }
            catch (Exception exp)
            {
                Log4FenbeNor.LogError(exp.ToString());
            }
        }

        /// <summary>
        /// Reacts only when the link name is a real colour, not "None", matches this control's
        /// chosen link and comes with an instrument. It stores the instrument's API symbol for the
        /// next Refresh and replaces any filter with one whose predicate is true for rows with no
        /// ExchangeSymbol or a different one.
        /// </summary>
        public void ApplySyncLinkFilter(InstrumentMaster ObjInsMaster, string LinkName)
        {
            if (!string.IsNullOrEmpty(LinkName) && LinkName != "None" && cmbLinkColor.Text == LinkName && ObjInsMaster != null)
            {
                strLinkedUniqueSymbol = ObjInsMaster.StockItemData.UniqueSymbolAPI;
                // The old filter is cleared before the new one is assigned.
                GridMktNews.Filter = null;
                GridMktNews.Filter = new Dapfor.Net.Ui.Filter(row => ((row["ExchangeSymbol"].Value == null) || !(row["ExchangeSymbol"].Value).Equals(ObjInsMaster.StockItemData.ExchangeSymbol)));
            }
        }

        public void InitializeControl()
        { }


        public void LoadInternalLayout(string FileName)
        { }

        public string SaveInternalLayout()
        { return string.Empty; }

        public void LoadInternalLayout(string FileName, params object[] Values)
        { }

        public string SaveInternalLayout(params object[] Values)
        { return string.Empty; }
        string _uiMode;
        public string UIMode
        {
            get { return _uiMode; }
            set
            {
                _uiMode = value;
            }
        }
        string _syncLink;
        public string SyncLink
        {
            get
            {
                // Always reads the link combo's current text, so the stored field only mirrors it.
                _syncLink = cmbLinkColor.Text;
                return _syncLink;
            }
            set
            {
                // Writes the value into the link combo as well, so a saved link is shown again on
                // load.
                _syncLink = value;
                cmbLinkColor.Text = _syncLink;
            }
        }

    }
}
